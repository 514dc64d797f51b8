using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using IronPdf.Engines;
using IronSoftware;
using IronSoftware.Pdfium;

namespace IronPdf
{
    /// <summary>
    /// Sanitizing makes a new document of the source's pages without what could act when it is
    /// opened (scripts, actions, attachments, annotations); scanning reports what a document holds
    /// of those.
    /// </summary>
    public static class Cleaner
    {
        /// <summary>
        /// Names of PDF entries that run, launch, submit or carry something.
        /// </summary>
        private static readonly string[] RiskyNames =
        {
            "/JavaScript", "/JS", "/OpenAction", "/AA", "/Launch", "/SubmitForm", "/ImportData",
            "/EmbeddedFile", "/RichMedia", "/XFA"
        };

        private static IPdfClient Client => new PdfClientAccessor().PdfClient;

        /// <summary>
        /// Each page drawn as a picture of itself (150 dpi) onto a new page of its size.
        /// </summary>
        public static PdfDocument SanitizeWithBitmap(PdfDocument pdf)
        {
            var pages = pdf.Pages.ToList();
            var images = Client.RenderPageImages(pdf, pages.Select(x => x.PageIndex), null, null, BitmapRenderOptions.None, 150, true);
            var result = NewDocument(pages);
            for (var i = 0; i < pages.Count; i++)
            {
                Client.DrawImage(result, images[i], i, 0, 0, pages[i].PrintWidth, pages[i].PrintHeight);
            }
            return result.ToDocument();
        }

        /// <summary>
        /// Each page's drawing (text, paths and images, as vectors) copied onto a new page of its
        /// size.
        /// </summary>
        public static PdfDocument SanitizeWithSvg(PdfDocument pdf)
        {
            return CopyPageObjects(pdf);
        }

        /// <summary>
        /// The document made anew from its pages' drawing, as SanitizeWithSvg.
        /// </summary>
        public static PdfDocument SanitizeByRecreatePdf(PdfDocument pdf)
        {
            return CopyPageObjects(pdf);
        }

        /// <summary>
        /// A copy of the pages (without the document's attachments, scripts and actions) with
        /// their annotations removed.
        /// </summary>
        public static PdfDocument SanitizeByRemoveSomeElements(PdfDocument pdf)
        {
            var result = Client.CopyPages(pdf, null);
            var pageCount = Client.GetPageCount(result);
            for (var i = 0; i < pageCount; i++)
            {
                for (var count = Client.GetAnnotationCount(result, i); count > 0; count--)
                {
                    Client.RemoveAnnotation(result, i, count - 1);
                }
            }
            return result.ToDocument();
        }

        /// <summary>
        /// The risky entries the PDF holds, then the keywords it holds of the keyword files (one
        /// keyword a line): those read from ruleFiles (paths) and those given as texts.
        /// </summary>
        internal static CleanerScanResult InternalScan(Stream pdf, string[] ruleFiles, string[] texts)
        {
            using var ms = new MemoryStream();
            pdf.CopyTo(ms);
            var content = Encoding.Latin1.GetString(ms.ToArray());
            var keywords = (ruleFiles ?? new string[0]).Select(File.ReadAllText).Concat(texts ?? new string[0])
                .SelectMany(x => x.Split('\n'))
                .Select(x => x.Trim())
                .Where(x => x.Length > 0);
            var risks = RiskyNames.Where(x => Regex.IsMatch(content, Regex.Escape(x) + "(?![A-Za-z0-9])"))
                .Concat(keywords.Where(x => content.Contains(x)))
                .Distinct()
                .ToList();
            return new CleanerScanResult { Risks = risks };
        }

        private static IDocumentId NewDocument(List<Pages.IPdfPage> pages)
        {
            var result = Client.OpenEmptyDocument(pages[0].PrintWidth, pages[0].PrintHeight);
            foreach (var page in pages.Skip(1))
            {
                Client.AddPage(result, page.PrintWidth, page.PrintHeight);
            }
            return result;
        }

        private static PdfDocument CopyPageObjects(PdfDocument pdf)
        {
            var pages = pdf.Pages.ToList();
            var result = NewDocument(pages);
            for (var i = 0; i < pages.Count; i++)
            {
                Client.MergePageObjectsAppend(pdf, i, result, i, false);
            }
            return result.ToDocument();
        }
    }

    internal class CleanerScanResult
    {
        public List<string> Risks { get; set; }
    }
}
