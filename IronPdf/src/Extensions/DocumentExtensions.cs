using System.Collections.Generic;
using System.Linq;
using IronPdf.Pages;
using IronPdf.Rendering;
using IronSoftware.Drawing;

namespace IronPdf.Extensions
{
    public static class DocumentExtensions
    {
        /// <summary>
        /// The indexes of the pages, grouped by the orientation the page has in the document
        /// (landscape when wider than high), each group in the given order.
        /// </summary>
        public static Dictionary<PdfPaperOrientation, List<int>> GroupPagesByOrientation(this PdfDocument document, IEnumerable<IPdfPage> pages)
        {
            var documentPages = document.Pages.ToList();
            return pages
                .Select(page => documentPages[page.PageIndex])
                .GroupBy(page => page.PrintWidth > page.PrintHeight ? PdfPaperOrientation.Landscape : PdfPaperOrientation.Portrait)
                .ToDictionary(group => group.Key, group => group.Select(page => page.PageIndex).ToList());
        }

        /// <summary>
        /// The image the bytes encode.
        /// </summary>
        public static AnyBitmap ToImage(this IEnumerable<byte> bytes)
        {
            return new AnyBitmap(bytes.ToArray());
        }
    }
}
