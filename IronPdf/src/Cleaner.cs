using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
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
    /// opened (scripts, actions, attachments, form fields); scanning reports what a document holds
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
            "/EmbeddedFile", "/EmbeddedFiles", "/FileAttachment", "/RichMedia", "/XFA"
        };

        private static IPdfClient Client => new PdfClientAccessor().PdfClient;

        /// <summary>
        /// Each page, with its form fields and annotations as they look, drawn as a picture of
        /// itself (150 dpi) onto a new page of its size.
        /// </summary>
        public static PdfDocument SanitizeWithBitmap(PdfDocument pdf)
        {
            var pages = pdf.Pages.ToList();
            var images = Client.RenderPageImages(pdf, pages.Select(x => x.PageIndex), null, null, BitmapRenderOptions.None, 150, true);
            var result = NewDocument(pages);
            for (var i = 0; i < pages.Count; i++)
            {
                Client.DrawImage(result, images[i], i, 0, 0, pages[i].PrintWidth, pages[i].PrintHeight);
                images[i].Dispose();
            }
            return result.ToDocument();
        }

        /// <summary>
        /// Each page's drawing as vectors (text, paths and images), with its form fields and
        /// annotations as they look, onto a new page of its size.
        /// </summary>
        public static PdfDocument SanitizeWithSvg(PdfDocument pdf)
        {
            // The form fields and annotations are flattened into a copy's pages, so the source
            // stays unchanged.
            var pages = Enumerable.Range(0, Client.GetPageCount(pdf)).ToList();
            var flattened = Client.CopyPages(pdf, pages);
            Client.FlattenPages(flattened, pages, PdfFlattenStyles.Normal);
            var result = CopyPageObjects(flattened, false);
            Client.CloseDocument(flattened);
            return result;
        }

        /// <summary>
        /// The document made anew from its pages' drawing only: no annotations, form fields,
        /// attachments, scripts or actions.
        /// </summary>
        public static PdfDocument SanitizeByRecreatePdf(PdfDocument pdf)
        {
            return CopyPageObjects(pdf, false);
        }

        /// <summary>
        /// The document made anew from its pages' drawing with the plain annotations (notes, free
        /// text and web links) kept; the rest (scripts, actions, form fields, attachments) is left
        /// out.
        /// </summary>
        public static PdfDocument SanitizeByRemoveSomeElements(PdfDocument pdf)
        {
            return CopyPageObjects(pdf, true);
        }

        /// <summary>
        /// The risky entries the PDF holds, then the keywords of the keyword files (one keyword a
        /// line) that the PDF holds: those read from ruleFiles (paths) and those given as texts.
        /// Compressed streams are searched inflated.
        /// </summary>
        internal static CleanerScanResult InternalScan(Stream pdf, string[] ruleFiles, string[] texts)
        {
            using var ms = new MemoryStream();
            pdf.CopyTo(ms);
            var bytes = ms.ToArray();
            var content = Encoding.Latin1.GetString(bytes);
            content += string.Concat(Regex.Matches(content, @"stream\r?\n").Select(x => Inflate(bytes, x.Index + x.Length)));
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

        /// <summary>
        /// The zlib data starting at offset, inflated as far as it goes; empty when it is none.
        /// </summary>
        private static string Inflate(byte[] bytes, int offset)
        {
            using var inflated = new MemoryStream();
            try
            {
                using var zlib = new ZLibStream(new MemoryStream(bytes, offset, bytes.Length - offset), CompressionMode.Decompress);
                zlib.CopyTo(inflated);
            }
            catch (InvalidDataException)
            {
            }
            return Encoding.Latin1.GetString(inflated.ToArray());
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

        private static PdfDocument CopyPageObjects(IDocumentId pdf, bool copyAnnotations)
        {
            var pages = Client.GetPageInfo(pdf).ToList();
            var result = NewDocument(pages);
            for (var i = 0; i < pages.Count; i++)
            {
                Client.MergePageObjectsAppend(pdf, i, result, i, copyAnnotations);
            }
            return result.ToDocument();
        }
    }

    internal class CleanerScanResult
    {
        public List<string> Risks { get; set; }
    }
}
