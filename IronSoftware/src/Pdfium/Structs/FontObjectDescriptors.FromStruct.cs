/*
 * Builds a managed font description from a FontObjectStruct value that another object's struct
 * embeds. Scalar fields are copied, and strings are read either without a length or with an
 * explicit length field. The font program is taken from whichever of three byte slots has data.
 * Descendant fonts are read recursively by the same constructor from one contiguous block, and the
 * CID width entries and the simple Widths array are copied into managed arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IronSoftware.Pdfium.Structs;

internal partial class FontObjectDescriptor
{
    /// <summary>
    /// Reads a font the engine returned, with the same string encodings GetStructure writes
    /// (narrow UTF-8 or wide by field). Descendant fonts and glyph widths follow each other in one
    /// block each. Nothing is freed here: the struct belongs to the object that embeds it.
    /// </summary>
    internal FontObjectDescriptor(IDocumentId id, FontObjectStruct structure)
    {
        DocumentId = id;
        ObjNum = structure.ObjNum;
        ParentObjNum = structure.ParentFontObjNum;
        // Strings without a length field use the single-argument overload; those that have one
        // pass it along.
        BaseFont = StringMarshaler.PointerToString(structure.BaseFont);
        Encoding = StringMarshaler.PointerToString(structure.Encoding);
        SubType = StringMarshaler.PointerToString(structure.SubType);
        ToUnicode = StringMarshaler.PointerToString(structure.ToUnicode);
        CidOrdering = StringMarshaler.PointerToString(structure.CidOrdering, structure.CidOrderingLength);
        CidRegistry = StringMarshaler.PointerToString(structure.CidRegistry, structure.CidRegistryLength);
        CidSuppliment = structure.CidSuppliment;
        DW = structure.DW;
        Name = StringMarshaler.PointerToString(structure.Name, structure.NameLength);
        IsEmbedded = structure.IsEmbedded != 0;
        IsCID = structure.IsCID != 0;
        Type = structure.Type;
        HasFontDescriptor = structure.HasFontDescriptor != 0;
        Ascent = structure.Ascent;
        CapHeight = structure.CapHeight;
        Descent = structure.Descent;
        Flags = structure.Flags;
        BBoxLeft = structure.BBoxLeft;
        BBoxBottom = structure.BBoxBottom;
        BBoxRight = structure.BBoxRight;
        BBoxTop = structure.BBoxTop;
        ItalicAngle = structure.ItalicAngle;
        StemV = structure.StemV;
        XHeight = structure.XHeight;
        CidToGidMap = StringMarshaler.PointerToString(structure.CidToGidMap);
        FontFileSubtype = StringMarshaler.PointerToString(structure.FontFileSubtype);
        // At most one of the three font program slots is filled.
        FontFile = ReadBytes(structure.FontFile, structure.FontFileLength)
                   ?? ReadBytes(structure.FontFile2, structure.FontFile2Length)
                   ?? ReadBytes(structure.FontFile3, structure.FontFile3Length);
        // FontData refers to the same array as FontFile.
        FontData = FontFile;
        CidSet = StringMarshaler.PointerToString(structure.CIDSet);
        FontName = StringMarshaler.PointerToString(structure.FontName);
        FontStretch = StringMarshaler.PointerToString(structure.FontStretch);
        FontFamily = StringMarshaler.PointerToString(structure.FontFamily, structure.FontFamilyLength);
        CharSet = StringMarshaler.PointerToString(structure.CharSet, structure.CharSetLength);

        var descendants = new List<IPdfFontObject>();
        var fontSize = Marshal.SizeOf<FontObjectStruct>();
        for (int ix = 0; ix < structure.DescendantFontCount; ix++)
        {
            // Descendant ix is read from DescendantFonts + ix * fontSize and is built by this
            // constructor, including its own descendants and widths.
            descendants.Add(new FontObjectDescriptor(id, Marshal.PtrToStructure<FontObjectStruct>(structure.DescendantFonts + ix * fontSize)));
        }
        DescendantFonts = descendants;

        var widths = new List<ICidGlyphWidths>();
        var widthSize = Marshal.SizeOf<CIDGlyphWidthStruct>();
        for (int ix = 0; ix < structure.WArrayCount; ix++)
        {
            var w = Marshal.PtrToStructure<CIDGlyphWidthStruct>(structure.WArray + ix * widthSize);
            // A count of 0 gives an empty array and no copy.
            var values = new float[w.ValueCount];
            if (w.ValueCount > 0)
            {
                Marshal.Copy(w.Values, values, 0, values.Length);
            }
            widths.Add(new GlyphWidthsEntry(values, w.IsArray != 0));
        }
        GlyphWidths = widths;

        FirstChar = structure.FirstChar;
        LastChar = structure.LastChar;
        // Math.Max turns a negative count into an empty array, so -1 gives length 0 and the copy
        // is skipped instead of the allocation throwing.
        Widths = new int[Math.Max(structure.WidthsCount, 0)];
        if (Widths.Length > 0)
        {
            Marshal.Copy(structure.Widths, Widths, 0, Widths.Length);
        }
        FontWeight = structure.FontWeight;
        HasPdfFields = structure.HasPdfFields != 0;
    }

    /// <summary>
    /// Null rather than an empty array marks an empty slot, which the ?? chain above relies on.
    /// </summary>
    private static byte[] ReadBytes(IntPtr pointer, int length)
    {
        return length > 0 ? (byte[])ByteArrayMarshaler.MarshalNativeToManaged(pointer, length) : null;
    }

    /// <summary>
    /// Read-only holder for one CID width entry; Values exposes the copied array as a read-only
    /// list.
    /// </summary>
    private class GlyphWidthsEntry : ICidGlyphWidths
    {
        public IReadOnlyList<float> Values { get; }
        public bool IsArray { get; }

        internal GlyphWidthsEntry(float[] values, bool isArray)
        {
            Values = values;
            IsArray = isArray;
        }
    }
}
