using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IronSoftware
{
    /// <summary>
    /// Read-only view of one font dictionary; several members apply only to certain font types, as
    /// the regions below mark, and may be null or default for others.
    /// </summary>
    public interface IPdfFontObject: IPdfDocumentObject, IDocumentObject, IDocumentFontObject, IJsonSerializable
    {
        /// <summary>
        /// Font base name
        /// </summary>
        string BaseFont { get; }

        /// <summary>
        /// Character encoding name if <see langword="null" />, if unknown.
        /// </summary>
        string Encoding { get; }

        /// <summary>
        /// PDF object number of this font's parent
        /// </summary>
        uint ParentObjNum { get; }

        /// <summary>
        /// Subtype name if <see langword="null" />, if unknown.
        /// </summary>
        string SubType { get; }

        /// <summary>
        /// A stream object by which this font's unicode character-to-ID mapping
        /// Ref. PDF 32000-1:2008 9.7.5.2 CID 字型
        /// </summary>
        string ToUnicode { get; }


        #region CID
        /// <summary>
        /// Character collection entry <see langword="Ordering" /> if <see langword="null" />, if this font is not a CID.
        /// </summary>
        string CidOrdering { get; }

        /// <summary>
        /// Character collection entry <see langword="Registry" /> if <see langword="null" />, if this font is not a CID.
        /// </summary>
        string CidRegistry { get; }

        /// <summary>
        /// Character collection entry <see langword="Supplement" />, if this font is not a CID.
        /// </summary>
        int CidSuppliment { get; }

        /// <summary>
        /// Gets default heights for character. This description is taken from <see langword="DW" /> element or default value.
        /// Ref. PDF 32000-1:2008 9.7.4.3, Table 117 – Entries in a CIDFont dictionary
        /// </summary>
        /// <value>
        /// The DW values.
        /// </value>
        int DW { get; }

        /// <summary>
        /// <see langword="true" />, if this font is a CID.
        /// </summary>
        bool IsCID { get; }
        #endregion

        /// <summary>
        /// Type of the font.
        /// </summary>
        int Type { get; }


        #region TrueType, Type1 and Type3
        /// <summary>
        /// Indicates whether this instance has font descriptor.
        /// </summary>
        bool HasFontDescriptor { get; }


        #region Type CIDFontType2, TrueType and Type1
        /// <summary>
        /// The maximum height above the baseline reached by glyphs in this font.
        /// </summary>
        float Ascent { get; }

        /// <summary>
        /// The height above the baseline for characters in this font.
        /// </summary>
        float CapHeight { get; }

        /// <summary>
        /// The maximum depth below the baseline reached by glyphs in this font.
        /// </summary>
        float Descent { get; }

        /// <summary>
        /// A collection of flags defining various characteristics of the font.
        /// </summary>
        ///  Font flags
        ///  Ref. Pdf spec "Font Flags" - Pdf v1.7 + Appendix H (v1.7 only); Pdf v2.0 - Table 123
        int Flags { get; }

        /// <summary>
        /// A rectangle, expressed in the glyph coordinate system, specifying the font bounding box.
        /// Left edge
        /// </summary>
        float BBoxLeft { get; }

        /// <summary>
        /// A rectangle, expressed in the glyph coordinate system, specifying the font bounding box.
        /// Bottom edge
        /// </summary>
        float BBoxBottom { get; }

        /// <summary>
        /// A rectangle, expressed in the glyph coordinate system, specifying the font bounding box.
        /// Right edge
        /// </summary>
        float BBoxRight { get; }

        /// <summary>
        /// A rectangle, expressed in the glyph coordinate system, specifying the font bounding box.
        /// Top edge
        /// </summary>
        float BBoxTop { get; }

        /// <summary>
        /// The angle, expressed in degrees counterclockwise from the vertical, of the dominant vertical strokes of the font.
        /// </summary>
        float ItalicAngle { get; }

        /// <summary>
        /// The thickness, expressed in glyph space units, of the dominant vertical stems of glyphs in the font.
        /// </summary>
        float StemV { get; }

        /// <summary>
        /// The height, expressed in glyph space units, of glyphs in the font.
        /// </summary>
        float XHeight { get; }

        /// <summary>
        /// (Optional, Type 2 CIDFonts with embedded programs only) Permisses to map character codes to
        /// glyph indices in the <see langword="CIDFontType2" /> font program.
        /// </summary>
        string CidToGidMap { get; }

        /// <summary>
        /// Subype of the font, if specified
        /// </summary>
        string FontFileSubtype { get; }

        /// <summary>
        /// Binary representation of the font
        /// </summary>
        byte[] FontFile { get; }
        #endregion


        #region Type CIDFontType0, Type CIDFontType2, TrueType and Type1
        /// <summary>
        /// (Optional) A stream containing a character set definition of the glyphs present.
        /// See Pdf spec v2.0 -9.9.2.2 and Table 128
        /// </summary>
        string CidSet { get; }

        /// <summary>
        /// Name of the font.
        /// </summary>
        string FontName { get; }

        /// <summary>
        /// Font stretch type definition. Optional.
        /// Ref. PDF 32000-1:2008 9.8.2, Table 122 – Entries in the font descriptor 
        /// </summary>
        string FontStretch { get; }

        /// <summary>
        /// Family name of the font. Optional.
        /// Ref. PDF 32000-1:2008 9.8.2, Table 122 – Entries in the font descriptor 
        /// </summary>
        string FontFamily { get; }

        /// <summary>
        /// A string listing the character names defined in a font subset. Optional.
        /// Ref. PDF 32000-1:2008 9.6.2.2, Table 114 – Additional entries in a Type 1 font descriptor 
        /// Ref. PDF 32000-1:2008 9.9, Table 124 – Embedded Font Streams 
        /// </summary>
        string CharSet { get; }

        /// <summary>
        /// Only composite fonts have descendant fonts, so this list may be empty for simple fonts.
        /// </summary>
        IReadOnlyList<IPdfFontObject> DescendantFonts { get; }

        /// <summary>
        /// Per-glyph widths for CID fonts; the Widths array below serves simple fonts indexed from
        /// FirstChar.
        /// </summary>
        IReadOnlyList<ICidGlyphWidths> GlyphWidths { get; }

        /// <summary>
        /// Get the char code of the first character in the font.
        /// </summary>
        int FirstChar { get; }

        /// <summary>
        /// Get the char code of the last character in the font.
        /// </summary>
        int LastChar { get; }

        /// <summary>
        /// An array of (LastChar - FirstChar + 1) widths, each element being the glyph width for the
        /// character code that equals LastChar plus the array index. For character codes outside the
        /// range, the value of <see langword="Dw" /> is used. (<see langword="Dw" /> is optional and
        /// have a default value of 1000).
        /// </summary>
        int[] Widths { get; }
        #endregion
        #endregion


        /// <summary>
        /// The stroke thickness of the script.
        /// </summary>
        int FontWeight { get; }


        /// <summary>
        /// Indicates whether this instance has PDF form fields.
        /// </summary>
        bool HasPdfFields { get; }
    }

}
