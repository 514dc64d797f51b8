// Build step of Dalranor: the contract's C# is generated from proto/ at build time, while the first
// commit's src/ already holds part of it. This tool copies each generated file into the output folder
// without the types and members that src/ defines, so that each class is built once, from src/ where
// src/ has it: a type that src/ declares without `partial` is dropped whole; for a partial one, only
// the members (and type attributes) that src/ already declares are dropped.
// Usage: ContractTrim <src folder> <output folder> <generated .cs>...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;

internal static class Program
{
    private sealed class TypeInfo
    {
        public bool IsPartial;
        public readonly HashSet<string> Members = new HashSet<string>();
        public readonly HashSet<string> Attributes = new HashSet<string>();
    }

    private static readonly Dictionary<string, TypeInfo> SourceTypes = new Dictionary<string, TypeInfo>();

    private static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("Usage: ContractTrim <src folder> <output folder> <generated .cs>...");
            return 1;
        }
        foreach (var file in Directory.GetFiles(args[0], "*.cs", SearchOption.AllDirectories))
        {
            var root = CSharpSyntaxTree.ParseText(File.ReadAllText(file)).GetCompilationUnitRoot();
            foreach (var type in root.DescendantNodes().OfType<BaseTypeDeclarationSyntax>())
            {
                var name = FullName(type);
                if (!SourceTypes.TryGetValue(name, out var info))
                    SourceTypes[name] = info = new TypeInfo();
                info.IsPartial |= type.Modifiers.Any(SyntaxKind.PartialKeyword);
                foreach (var attribute in type.AttributeLists.SelectMany(a => a.Attributes))
                    info.Attributes.Add(AttributeName(attribute));
                if (type is TypeDeclarationSyntax declaration)
                    foreach (var member in declaration.Members)
                        info.Members.UnionWith(MemberKeys(member));
            }
        }
        Directory.CreateDirectory(args[1]);
        foreach (var file in args.Skip(2))
        {
            var root = CSharpSyntaxTree.ParseText(File.ReadAllText(file)).GetCompilationUnitRoot();
            var removed = new List<SyntaxNode>();
            Collect(root, removed);
            root = root.RemoveNodes(removed, SyntaxRemoveOptions.KeepDirectives);
            File.WriteAllText(Path.Combine(args[1], Path.GetFileName(file)), root.ToFullString());
        }
        return 0;
    }

    private static string FullName(SyntaxNode node)
    {
        var parts = new List<string>();
        for (var n = node; n != null; n = n.Parent)
        {
            if (n is BaseTypeDeclarationSyntax t)
                parts.Insert(0, t.Identifier.Text);
            else if (n is BaseNamespaceDeclarationSyntax ns)
                parts.Insert(0, ns.Name.ToString());
        }
        return string.Join(".", parts);
    }

    private static string AttributeName(AttributeSyntax attribute)
    {
        var name = attribute.Name.ToString().Replace("global::", "");
        name = name.Substring(name.LastIndexOf('.') + 1);
        return name.EndsWith("Attribute") ? name.Substring(0, name.Length - "Attribute".Length) : name;
    }

    // Type names compare by their last segment, so `grpc::X`, `global::Grpc.Core.X` and `X` are one name.
    private static string Normalize(string text) =>
        Regex.Replace(new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray()), @"\b(\w+(::|\.))+", "");

    private static string Parameters(BaseParameterListSyntax list) =>
        string.Join(",", list.Parameters.Select(p => Normalize(p.Modifiers + " " + p.Type)));

    private static IEnumerable<string> MemberKeys(MemberDeclarationSyntax member)
    {
        switch (member)
        {
            case MethodDeclarationSyntax m:
                yield return m.ExplicitInterfaceSpecifier?.Name + m.Identifier.Text + m.TypeParameterList + "(" + Parameters(m.ParameterList) + ")";
                break;
            case ConstructorDeclarationSyntax c:
                yield return (c.Modifiers.Any(SyntaxKind.StaticKeyword) ? ".cctor(" : ".ctor(") + Parameters(c.ParameterList) + ")";
                break;
            case OperatorDeclarationSyntax o:
                yield return "op" + o.OperatorToken.Text + "(" + Parameters(o.ParameterList) + ")";
                break;
            case ConversionOperatorDeclarationSyntax co:
                yield return "conv" + Normalize(co.Type.ToString()) + "(" + Parameters(co.ParameterList) + ")";
                break;
            case PropertyDeclarationSyntax p:
                yield return p.ExplicitInterfaceSpecifier?.Name + p.Identifier.Text;
                break;
            case IndexerDeclarationSyntax i:
                yield return "this[" + Parameters(i.ParameterList) + "]";
                break;
            case EventDeclarationSyntax e:
                yield return e.Identifier.Text;
                break;
            case BaseFieldDeclarationSyntax f:
                foreach (var v in f.Declaration.Variables)
                    yield return v.Identifier.Text;
                break;
            case BaseTypeDeclarationSyntax t:
                yield return "type " + t.Identifier.Text;
                break;
        }
    }

    // Gathers what src/ already defines: whole types that src/ declares without `partial`, and inside
    // partial ones the members and type attributes that src/ declares too. Directives stay in place.
    private static void Collect(SyntaxNode node, List<SyntaxNode> removed)
    {
        foreach (var child in node.ChildNodes())
        {
            if (child is BaseTypeDeclarationSyntax type && SourceTypes.TryGetValue(FullName(type), out var info))
            {
                if (!info.IsPartial || type is EnumDeclarationSyntax)
                {
                    removed.Add(type);
                    continue;
                }
                removed.AddRange(type.AttributeLists.SelectMany(l => l.Attributes).Where(a => info.Attributes.Contains(AttributeName(a)))
                    .Select(a => a.Parent is AttributeListSyntax l && l.Attributes.Count == 1 ? (SyntaxNode)l : a));
                foreach (var member in ((TypeDeclarationSyntax)type).Members)
                    if (!(member is BaseTypeDeclarationSyntax) && MemberKeys(member).Any(info.Members.Contains))
                        removed.Add(member);
            }
            Collect(child, removed);
        }
    }
}
