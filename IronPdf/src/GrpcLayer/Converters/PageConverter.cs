/*
 * Converts pages to and from Dalranor messages. Outgoing messages carry both size pairs and the
 * rotation as a number. Incoming messages use only the print sizes, rotation and index.
 */
using Dalranor;
using IronPdf.Pages;
using IronPdf.Rendering;

namespace IronPdf.GrpcLayer.Converters
{
    /// <summary>
    /// Width and Height in millimetres, PrintWidth and PrintHeight in points.
    /// </summary>
    public static class PageConverter
    {
        public static PdfiumPageP ToProto(IPdfPage page)
        {
            return new PdfiumPageP
            {
                PageIndex = page.PageIndex,
                Width = page.Width,
                Height = page.Height,
                PrintWidth = page.PrintWidth,
                PrintHeight = page.PrintHeight,
                PageRotation = new PdfiumPdfPageRotationP { EnumValue = (int)page.PageRotation }
            };
        }

        public static IPdfPage FromProto(this PdfiumPageP page)
        {
            // PdfPageDescriptor takes height before width, and a missing rotation message gives
            // rotation 0.
            return new PdfPageDescriptor(page.PrintHeight, page.PrintWidth, (PdfPageRotation)(page.PageRotation?.EnumValue ?? 0), page.PageIndex);
        }
    }
}
