/*
 * Plain holder for one bookmark's text, page index, parent and hierarchy.
 */
namespace IronSoftware.Pdfium;

public class PdfiumBookmarkDescriptor
{
    public string Parent { get; set; }
    public string Hierarchy { get; set; }
    public int PageIndex { get; set; }
    public string Text { get; set; }
}
