namespace IronPdf.Fonts
{
    /// <summary>
    ///     All the Standard Fonts specified in the PDF Spec:
    ///     Times-Roman, Helvetica,Courier,Symbol,Times-Bold,Helvetica-Bold,Courier-Bold,ZapfDingbats,Times-Italic,
    ///     Helvetica-Oblique,Courier-Oblique,Times-BoldItalic,Helvetica-BoldOblique,Courier-BoldOblique
    /// </summary>
    public enum StandardFont
    {
        /// <summary>
        /// All glyphs have the same fixed width.
        /// </summary>
        Courier = 0,

        /// <summary>
        /// Bold version of Courier.
        /// </summary>
        CourierBold = 1,

        /// <summary>
        /// Bold Oblique version of Courier.
        /// </summary>
        CourierBoldOblique = 2,

        /// <summary>
        /// Oblique version of Courier.
        /// </summary>
        CourierOblique = 3,

        /// <summary>
        /// Sans-serif typeface that is not a condensed or oblique.
        /// </summary>
        Helvetica = 4,

        /// <summary>
        /// Bold version of Helvetica.
        /// </summary>
        HelveticaBold = 5,

        /// <summary>
        /// Bold version of Helvetica Oblique.
        /// </summary>
        HelveticaBoldOblique = 6,

        /// <summary>
        /// Oblique version of Helvetica. 
        /// </summary>
        HelveticaOblique = 7,

        /// <summary>
        /// Default font stored with documents.
        /// </summary>
        Times = 8,

        /// <summary>
        /// Bold version of Times.
        /// </summary>
        TimesBold = 9,

        /// <summary>
        /// Bold version of Times Italic.
        /// </summary>
        TimesBoldOblique = 10,

        /// <summary>
        /// Italic version of Times.
        /// </summary>
        TimesOblique = 11,
        
        /// <summary>
        /// Symbol and Dingbats complete the fourteen standard fonts listed in the summary; their
        /// numbers continue the 0-11 sequence above and must not shift.
        /// </summary>
        Symbol = 12,
        Dingbats = 13
    }
}
