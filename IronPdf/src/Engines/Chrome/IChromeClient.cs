using System;
using System.Collections.Generic;
using IronPdf.Editing;
using IronPdf.Imaging;
using IronPdf.Rendering;
using IronSoftware;

namespace IronPdf.Engines.Chrome
{
    /// <summary>
    /// The HTML renderer. Rendered documents are open in the process's PDF client. Options given
    /// as null mean the defaults of ChromePdfRenderOptions, a null login sends no credentials.
    /// </summary>
    public interface IChromeClient
    {
        /// <summary>
        /// One or more pages per image, laid out as the behavior says; images come as files
        /// (imageFiles) or as encoded bytes with their file type ("png", "jpg", ...).
        /// </summary>
        PdfDocument RenderPDFFromImages(List<string> imageFiles, IEnumerable<(byte[] Bytes, string FileType)> images, ImageBehavior behavior, ChromePdfRenderOptions options);

        /// <summary>
        /// baseUrl resolves relative links of the HTML; htmlFilePath names the file the HTML came
        /// from, if any. Either may be null.
        /// </summary>
        IDocumentId RenderPDFFromHTML(string html, string baseUrl, string htmlFilePath, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login);

        /// <summary>
        /// Renders mainFile of the zip archive, its other files being the HTML's assets.
        /// </summary>
        IDocumentId RenderPDFFromZIP(byte[] zip, string mainFile, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login);

        IDocumentId RenderPDFFromURI(Uri uri, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login);

        /// <summary>
        /// The size the HTML takes when laid out with the options, in CSS pixels (96 per inch).
        /// </summary>
        System.Drawing.Size RenderMeasureHtml(HtmlToMeasure html, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login);

        /// <summary>
        /// Draws options.HtmlHeader and options.HtmlFooter onto the pages (indexes) of the document.
        /// </summary>
        void AddHtmlHeadersAndFooters(IDocumentId id, string ownerPassword, string userPassword, ChromePdfRenderOptions options, List<int> pages, string url, string htmlTitle, string pdfTitle);

        /// <summary>
        /// Draws the stamp onto the pages (indexes) of the document, all of one orientation.
        /// </summary>
        void AddStamp(IDocumentId id, string ownerPassword, string userPassword, Stamper stamper, List<int> pages);

        /// <summary>
        /// Cookies sent with every later request to the URL's site.
        /// </summary>
        void ApplyCookies(string url, Dictionary<string, string> cookies);

        void ClearCookies();
    }
}
