namespace IronPdf.Fonts
{
    /// <summary>
    ///     Specifies the type of a PDF font returned by <see cref="PdfFont.Type" />.
    /// </summary>
    public enum FontType
    {
        /// <summary>
        ///     An unrecognized font.
        /// </summary>
        Unknown,

        /// <summary>
        ///     <para>A Type 0 PDF font. This is a fonts defined by using the PostScript CID-keyed font technology.</para>
        /// </summary>
        Type0,

        /// <summary>
        ///     <para>A Type 1 PDF font. This is a fonts defined by using the PostScript type 1 font format.</para>
        /// </summary>
        Type1,

        /// <summary>
        ///     <para>A multiple master PDF font. Adobe Multiple Master font(MM fonts) for synthetic fonts.</para>
        /// </summary>
        MMType,

        /// <summary>
        ///     <para>A PDF Type 3 font. This font defines glyphs by using PDF operators.</para>
        /// </summary>
        Type3,

        /// <summary>
        ///     <para>A PDF TrueType font.</para>
        /// </summary>
        TrueType,

        /// <summary>
        ///     <para>Type 2 CIDFonts containing CFF charstrings.</para>
        /// </summary>
        CIDFontType0,

        /// <summary>
        ///     <para>Type 2 CIDFonts containing TrueType glyphs.</para>
        /// </summary>
        CIDFontType2
    }
}
