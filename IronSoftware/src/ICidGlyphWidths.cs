using System.Collections.Generic;

namespace IronSoftware
{
    /// <summary>
    /// Widths information from PDF page resources/font dictionary/DescendantFonts value and onward 
    /// If IsArray is true, array of character widths is specified.
    /// If IsArray is false, single number is specified for all character width.
    /// </summary>
    public interface ICidGlyphWidths
    {
        IReadOnlyList<float> Values { get; }
        /// <summary>
        /// Check IsArray before reading Values per character; otherwise one entry covers every
        /// glyph.
        /// </summary>
        bool IsArray { get; }
    }
}
