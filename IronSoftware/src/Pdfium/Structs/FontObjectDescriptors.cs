/*
 * Describes a PDF font object in managed form and flattens it into the FontObjectStruct layout
 * that native code reads. A descriptor is built by copying from an IDocumentFontObject or another
 * IPdfFontObject. GetStructure then produces unmanaged copies of the strings, the font file bytes,
 * the width array, nested descendant fonts and CID glyph widths, and GetPointer writes the result
 * to a new or caller-supplied address. Descendant fonts recurse through the same path, each
 * written into a contiguous array slot. Lists tied to those nested arrays are kept in static
 * dictionaries keyed by GetHashCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using IronSoftware.Drawing;
using IronSoftware.Pdfium.Extensions;
using IronSoftware.Pdfium.Fpdf.NativeEntities;
using IronSoftware.Pdfium.Helpers;

namespace IronSoftware.Pdfium.Structs;

/// <summary>
/// Fields are marshaled in declaration order, since C# structs default to sequential layout, so
/// adding, removing or reordering fields changes what native code reads. Each pointer field is
/// paired with a length or count field, and booleans travel as the ints 0 or 1.
/// </summary>
internal struct FontObjectStruct
{
    internal uint ObjNum;
    internal uint ParentFontObjNum;

    internal int BaseFontLength;
    internal IntPtr BaseFont;
    internal int EncodingLength;
    internal IntPtr Encoding;
    internal int SubTypeLength;
    internal IntPtr SubType;
    internal int ToUnicodeLength;
    internal IntPtr ToUnicode;

    internal int CidOrderingLength;
    internal IntPtr CidOrdering;
    internal int CidRegistryLength;
    internal IntPtr CidRegistry;
    internal int CidSuppliment;
    internal int DW;
    internal int NameLength;
    internal IntPtr Name;

    internal int IsEmbedded;
    internal int IsCID;
    internal int Type;

    internal int HasFontDescriptor;
    internal float Ascent;
    internal float CapHeight;
    internal float Descent;
    internal int Flags;

    internal float BBoxLeft;
    internal float BBoxBottom;
    internal float BBoxRight;
    internal float BBoxTop;


    internal float ItalicAngle;
    internal float StemV;
    internal float XHeight;

    internal int CidToGidMapLength;
    internal IntPtr CidToGidMap;

    internal int FontFileSubtypeLength;
    internal IntPtr FontFileSubtype;

    internal int FontFileLength;
    internal IntPtr FontFile;
    internal int FontFile2Length;
    internal IntPtr FontFile2;
    internal int FontFile3Length;
    internal IntPtr FontFile3;
    internal int CIDSetLength;
    internal IntPtr CIDSet;
    internal int FontNameLength;
    internal IntPtr FontName;
    internal int FontStretchLength;
    internal IntPtr FontStretch;
    internal int FontFamilyLength;
    internal IntPtr FontFamily;
    internal int CharSetLength;
    internal IntPtr CharSet;

    internal int DescendantFontCount;
    internal IntPtr DescendantFonts;

    internal int WArrayCount;
    internal IntPtr WArray;

    internal int FirstChar;

    internal int LastChar;

    internal int WidthsCount;
    internal IntPtr Widths;

    internal int FontWeight;
    internal int HasPdfFields;
    internal int IsManagedMemory;
}


internal partial class FontObjectDescriptor :  IPdfFontObject, IMarshalableStruct
{
    #region Operator

    /// <summary>
    /// Each conversion runs GetPointer with no target, which builds and allocates a complete new
    /// structure.
    /// </summary>
    public static implicit operator IntPtr(FontObjectDescriptor settings)
    {
        return settings.GetPointer();
    }

    #endregion

    #region Properties

    public IPdfClient Client { get; set; }
    public uint ObjNum { get; set; }
    public IDocumentId DocumentId { get; set; }
    public byte[] FontData { get; }
    public float FontSize { get; set; }
    public bool IsEmbedded { get; }
    public bool IsCID { get; }
    public int Type { get; }
    public bool HasFontDescriptor { get; }
    public float Ascent { get; }
    public float CapHeight { get; }
    public float Descent { get; }
    public int Flags { get; }
    public float BBoxLeft { get; }
    public float BBoxBottom { get; }
    public float BBoxRight { get; }
    public float BBoxTop { get; }
    public float ItalicAngle { get; }
    public float StemV { get; }
    public float XHeight { get; }
    public string CidToGidMap { get; }
    public string FontFileSubtype { get; }
    public byte[] FontFile { get; }
    public string CidSet { get; }
    public string FontName { get; }
    public string FontStretch { get; }
    public string FontFamily { get; }
    public string CharSet { get; }
    /// <summary>
    /// These start as empty lists, but the copy constructor replaces them with the source's lists,
    /// which may be null. GetStructure and GetHashCode both handle null.
    /// </summary>
    public IReadOnlyList<IPdfFontObject> DescendantFonts { get; } = new List<IPdfFontObject>();
    public IReadOnlyList<ICidGlyphWidths> GlyphWidths { get; } = new List<ICidGlyphWidths>();
    public int FirstChar { get; }
    public int LastChar { get; }
    public int[] Widths { get; }
    public int FontWeight { get; }
    public uint ParentObjNum { get; }
    public string BaseFont { get; }
    public string Encoding { get; }
    public string SubType { get; }
    public string ToUnicode { get; }
    public string CidOrdering { get; }
    public string CidRegistry { get; }
    public int CidSuppliment { get; }
    public int DW { get; }
    public string Name { get; }
    public uint PageIndex { get; set; }

    public bool HasPdfFields { get; }

    #endregion
    #region Constructor
    /// <summary>
    /// Copies only the identity, data, embedding, name, page and size fields. Every other property
    /// keeps its default of false, zero, null or an empty list.
    /// </summary>
    internal FontObjectDescriptor(IDocumentFontObject value)
    {
        this.DocumentId = value.DocumentId;
        ObjNum = value.ObjNum;
        FontData = value.FontData;
        IsEmbedded = value.IsEmbedded;
        Name = value.Name;
        PageIndex = value.PageIndex;
        FontSize = value.FontSize;
    }

    /// <summary>
    /// Copies every property, including Client. Lists and arrays are shared by reference with the
    /// source, not duplicated.
    /// </summary>
    internal FontObjectDescriptor(IPdfFontObject value)
    {
        if (value == null)
            throw new ArgumentNullException(nameof(value), "Invalid font for copy constructor");
        DocumentId = value.DocumentId;
        ObjNum = value.ObjNum;
        FontData = value.FontData;
        IsEmbedded = value.IsEmbedded;
        Name = value.Name;
        PageIndex = value.PageIndex;
        FontSize = value.FontSize;
        Client = value.Client;
        IsCID = value.IsCID;
        Type = value.Type;
        HasFontDescriptor = value.HasFontDescriptor;
        Ascent = value.Ascent;
        CapHeight = value.CapHeight;
        Descent = value.Descent;
        Flags = value.Flags;
        BBoxLeft = value.BBoxLeft;
        BBoxBottom = value.BBoxBottom;
        BBoxRight = value.BBoxRight;
        BBoxTop = value.BBoxTop;
        ItalicAngle = value.ItalicAngle;
        StemV = value.StemV;
        XHeight = value.XHeight;
        CidToGidMap = value.CidToGidMap;
        FontFileSubtype = value.FontFileSubtype;
        FontFile = value.FontFile;
        CidSet = value.CidSet;
        FontName = value.FontName;
        FontStretch = value.FontStretch;
        FontFamily = value.FontFamily;
        CharSet = value.CharSet;
        DescendantFonts = value.DescendantFonts;
        GlyphWidths = value.GlyphWidths;
        FirstChar = value.FirstChar;
        LastChar = value.LastChar;
        Widths = value.Widths;
        FontWeight = value.FontWeight;
        ParentObjNum = value.ParentObjNum;
        BaseFont = value.BaseFont;
        Encoding = value.Encoding;
        SubType = value.SubType;
        ToUnicode = value.ToUnicode;
        CidOrdering = value.CidOrdering;
        CidRegistry = value.CidRegistry;
        CidSuppliment = value.CidSuppliment;
        DW = value.DW;
        HasPdfFields = value.HasPdfFields;
    }

    internal FontObjectDescriptor()
    {
    }

    #endregion


    #region Pointers

    private nint currentPointer = IntPtr.Zero;
    private bool skipFreeManagedPointer;
    private FontObjectStruct currentStruct;

    public void Dispose()
    {
        DeletePointer();
    }

    /// <summary>
    /// Builds and returns the struct without writing it anywhere. Nested arrays are allocated with
    /// Marshal.AllocHGlobal, and strings and font bytes go through StringMarshaler and
    /// ByteArrayMarshaler. To place the result in memory, callers pass it to a GetPointer overload.
    /// </summary>
    public FontObjectStruct GetStructure()
    {

        FontObjectStruct structure = new FontObjectStruct();
        structure.IsManagedMemory = 1;
        structure.ObjNum = ObjNum;

        structure.ParentFontObjNum = ParentObjNum;

        // Each StringMarshaler call fills the paired length field through its out parameter.
        // CidOrdering, CidRegistry, Name, FontFamily and CharSet use StringToWidePointer instead.
        structure.BaseFont = StringMarshaler.StringToPointer(BaseFont, out structure.BaseFontLength);
        structure.Encoding = StringMarshaler.StringToPointer(Encoding, out structure.EncodingLength);
        structure.SubType = StringMarshaler.StringToPointer(SubType, out structure.SubTypeLength);
        structure.ToUnicode = StringMarshaler.StringToPointer(ToUnicode, out structure.ToUnicodeLength);

        structure.CidOrdering = StringMarshaler.StringToWidePointer(CidOrdering, out structure.CidOrderingLength);
        structure.CidRegistry = StringMarshaler.StringToWidePointer(CidRegistry, out structure.CidRegistryLength);
        structure.CidSuppliment = CidSuppliment;
        structure.DW = DW;
        structure.Name = StringMarshaler.StringToWidePointer(Name, out structure.NameLength);

        structure.IsEmbedded = IsEmbedded ? 1 : 0;
        structure.IsCID = IsCID ? 1 : 0;
        structure.Type = Type;

        structure.HasFontDescriptor = HasFontDescriptor ? 1 : 0;
        structure.Ascent = Ascent;
        structure.CapHeight = CapHeight;
        structure.Descent = Descent;
        structure.Flags = Flags;

        structure.BBoxLeft = BBoxLeft;
        structure.BBoxBottom = BBoxBottom;
        structure.BBoxRight = BBoxRight;
        structure.BBoxTop = BBoxTop;


        structure.ItalicAngle = ItalicAngle;
        structure.StemV = StemV;
        structure.XHeight = XHeight;

        structure.CidToGidMap = StringMarshaler.StringToPointer(CidToGidMap, out structure.CidToGidMapLength);

        structure.FontFileSubtype = StringMarshaler.StringToPointer(FontFileSubtype, out structure.FontFileSubtypeLength);
        // All three font-file slots start empty, and at most one of them is filled below.
        structure.FontFile = IntPtr.Zero;
        structure.FontFileLength = 0;
        structure.FontFile2 = IntPtr.Zero;
        structure.FontFile2Length = 0;
        structure.FontFile3 = IntPtr.Zero;
        structure.FontFile3Length = 0;
        // The non-short-circuit & evaluates both sides, but the null-conditional operator keeps
        // the right side from throwing. A null or zero-length FontFile leaves every slot empty.
        if (FontFile is not null & FontFile?.Length != 0)
        {
            // Type 1 fills FontFile, Type 2 fills FontFile2, and any other value, including 0,
            // fills FontFile3.
            switch (Type)
            {
                case 1:
                    structure.FontFileLength = FontFile.Length;
                    structure.FontFile = ByteArrayMarshaler.ByteArrayToPointer(FontFile);
                    break;
                case 2:
                    structure.FontFile2Length = FontFile.Length;
                    structure.FontFile2 = ByteArrayMarshaler.ByteArrayToPointer(FontFile);
                    break;
                default:
                    structure.FontFile3Length = FontFile.Length;
                    structure.FontFile3 = ByteArrayMarshaler.ByteArrayToPointer(FontFile);
                    break;
            }
        }
        structure.CIDSet = StringMarshaler.StringToPointer(CidSet, out structure.CIDSetLength);
        structure.FontName = StringMarshaler.StringToPointer(FontName, out structure.FontNameLength);
        structure.FontStretch = StringMarshaler.StringToPointer(FontStretch, out structure.FontStretchLength);
        structure.FontFamily = StringMarshaler.StringToWidePointer(FontFamily, out structure.FontFamilyLength);
        structure.CharSet = StringMarshaler.StringToWidePointer(CharSet, out structure.CharSetLength);

        // Descendants are laid out as one contiguous FontObjectStruct array, where slot ix starts
        // at DescendantFonts + ix * size. With three descendants, the block holds 3 * size bytes
        // and the third slot starts at offset 2 * size.
        if (DescendantFonts is not null & DescendantFonts?.Count > 0)
        {
            int size = Marshal.SizeOf<FontObjectStruct>();

            structure.DescendantFonts = Marshal.AllocHGlobal(size * DescendantFonts.Count);
            List<FontObjectStruct> hold = new List<FontObjectStruct>();
            for (int ix = 0; ix < DescendantFonts.Count; ++ix)
            {
                var pointer = new IntPtr(structure.DescendantFonts.ToInt64() + (ix * size));
                // Each descendant is copied into a fresh descriptor and built recursively, so its
                // own descendants and widths get nested arrays as well.
                FontObjectDescriptor item = new FontObjectDescriptor(DescendantFonts[ix]);
                FontObjectStruct uItem = item.GetStructure();
                hold.Add(uItem);
                // This overload writes the struct that was just built, instead of running
                // GetStructure a second time for the same descendant.
                item.GetPointer(uItem, pointer);
            }
            // The list is stored under this descriptor's hash. Descriptors with equal hashes
            // therefore share one entry, and the later list replaces the earlier one.
            descendantFontsToCleanup[GetHashCode()] = hold;
            structure.DescendantFontCount = DescendantFonts.Count;
        }
        else
        {
            structure.DescendantFonts = IntPtr.Zero;
            structure.DescendantFontCount = 0;
        }

        // CID glyph widths use the same contiguous layout, with each CidGlyphWidthsDescriptor
        // writing its CIDGlyphWidthStruct straight into its slot.
        if (GlyphWidths is not null & GlyphWidths?.Count > 0)
        {
            int size = Marshal.SizeOf<CIDGlyphWidthStruct>();

            structure.WArray = Marshal.AllocHGlobal(size * GlyphWidths.Count);
            var hold = new List<CIDGlyphWidthStruct>();
            for (int ix = 0; ix < GlyphWidths.Count; ++ix)
            {
                var pointer = new IntPtr(structure.WArray.ToInt64() + (ix * size));
                var item = new CidGlyphWidthsDescriptor(GlyphWidths[ix]);
                item.GetPointer(pointer);
            }
            glyphWidthsToCleanup[GetHashCode()] = hold;
            structure.WArrayCount = GlyphWidths.Count;
        }
        else
        {
            structure.WArray = IntPtr.Zero;
            structure.WArrayCount = 0;
        }



        structure.FirstChar = FirstChar;
        structure.LastChar = LastChar;

        structure.Widths = IntPtr.Zero;
        // The count is set before the copy. An empty array gives a count of 0 and a zero pointer,
        // while a non-empty array is copied into a new int block.
        structure.WidthsCount = Widths == null ? 0 : Widths.Length;
        if (Widths is not null & Widths?.Length != 0)
        {
            structure.Widths = Marshal.AllocHGlobal(Marshal.SizeOf<int>() * Widths.Length);
			Marshal.Copy(Widths, 0, structure.Widths, Widths.Length);
		}

		structure.FontWeight = FontWeight;
        structure.HasPdfFields = HasPdfFields ? 1 : 0;

        structure.IsManagedMemory = 1;

        return structure;
    }

    /// <summary>
    /// Without a target, this allocates a block sized for FontObjectStruct and clears
    /// skipFreeManagedPointer; with a target, it writes into the caller's memory and sets the flag.
    /// StructureToPtr is called with fDeleteOld false, so whatever the target held is overwritten
    /// without being released.
    /// </summary>
    public IntPtr GetPointer(IntPtr? ptr = null)
    {
        if (ptr == null)
            DeletePointer();
        var structure = GetStructure();

        currentStruct = structure;
        skipFreeManagedPointer = ptr != null;
        if (ptr == null)
            ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structure));
        currentPointer = ptr.Value;
        Marshal.StructureToPtr(structure, ptr.Value, false);


        return ptr.Value;
    }

    /// <summary>
    /// Writes an already prepared struct into caller memory without allocating. Descendant slots
    /// use it, which is why the flag is always set.
    /// </summary>
    public IntPtr GetPointer(FontObjectStruct data, IntPtr ptr)
    {
        currentStruct = data;
        skipFreeManagedPointer = true;
        currentPointer = ptr;
        Marshal.StructureToPtr(data, ptr, false);
        return ptr;
    }

    public void DeletePointer()
    {



    }
    #endregion
    /// <summary>
    /// These dictionaries are static, so their entries outlive the descriptor that created them and
    /// are shared by every instance.
    /// </summary>
    private static Dictionary<int, IReadOnlyList<FontObjectStruct>> descendantFontsToCleanup = new();
    private static Dictionary<int, IReadOnlyList<CIDGlyphWidthStruct>> glyphWidthsToCleanup = new();

    /// <summary>
    /// Combines the numeric fields by addition and subtraction, which wraps silently in the default
    /// unchecked context. It then XORs in each string's Hash() value, or 1 when the string is null,
    /// followed by the hash of every glyph-width entry and descendant. Example: ObjNum 10, Ascent
    /// 800.5, BBox right 1000, bottom -200, left 0, top 900 gives 10 + 800 - 100 = 710. Then
    /// LastChar 255, Flags 32, FirstChar 32, CidSuppliment 0 and FontWeight 400 give 710 + 255 - 32
    /// - 32 + 0 - 400 = 501 before the XOR steps.
    /// </summary>
    public override int GetHashCode()
    {
        int hash = (int)this.ObjNum
            + (int)Ascent
            + (int)(BBoxRight + BBoxBottom - BBoxLeft - BBoxTop);

        hash += LastChar;
        hash -= Flags;
        hash -= FirstChar;
        hash += CidSuppliment;
        hash -= FontWeight;

        hash ^= Name?.Hash() ?? 1;
        hash ^= BaseFont?.Hash() ?? 1;
        hash ^= CharSet?.Hash() ?? 1;
        hash ^= CidRegistry?.Hash() ?? 1;
        hash ^= CidOrdering?.Hash() ?? 1;
        hash ^= FontFamily?.Hash() ?? 1;
        hash ^= FontName?.Hash() ?? 1;
        hash ^= CidToGidMap?.Hash() ?? 1;

        // XOR ignores order, so the same entries in a different order give the same hash, and an
        // entry that appears twice cancels itself out.
        foreach (var n in GlyphWidths?.Select(a => a.GetHashCode()) ?? Enumerable.Empty<int>())
            hash ^= n;
        foreach (var n in DescendantFonts?.Select(c => c.GetHashCode()) ?? Enumerable.Empty<int>())
            hash ^= n;
        return hash;
    }
}
