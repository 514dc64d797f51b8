/*
 * Lists annotation kinds with explicit numbers 0 to 28. PdfAnnotation casts the native engine's
 * integer type straight to this enum, so changing a number changes which native type maps to that
 * name.
 */
namespace IronPdf.Annotations
{
    /// <summary>
    /// Types of PDF annotations.
    /// </summary>
    public enum PdfAnnotationType
    {
        Unknown = 0,
        Text = 1,
        Link = 2,
        FreeText = 3,
        Line = 4,
        Square = 5,
        Circle = 6,
        Polygon = 7,
        PolyLine = 8,
        Highlight = 9,
        Underline = 10,
        Squiggly = 11,
        StrikeOut = 12,
        Stamp = 13,
        Caret = 14,
        Ink = 15,
        Popup = 16,
        FileAttachment = 17,
        Sound = 18,
        Movie = 19,
        Widget = 20,
        Screen = 21,
        PrinterMark = 22,
        TrapNet = 23,
        Watermark = 24,
        ThreeD = 25,
        RichMedia = 26,
        XfaWidget = 27,
        Redact = 28
    }
}
