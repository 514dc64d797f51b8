// Stand-in for the Chrome renderer: the class behind IChromeClient. It has no browser engine. It lays
// the HTML's text and images out on new pages of the options' paper size, orientation and margins
// through the process's PDF client (HtmlTextLayout), draws headers, footers and stamps as text or
// images onto existing pages, fetches URLs with HttpClient, sending the cookies it was given, and
// extracts zip files to find the HTML.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using IronPdf.Editing;
using IronPdf.Imaging;
using IronPdf.Rendering;
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Pdfium;
using IronSoftware.Pdfium.Helpers;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using Color = IronSoftware.Drawing.Color;
using PointF = IronSoftware.Drawing.PointF;

namespace IronPdf.Engines.Chrome
{
    public class ChromeClient : IChromeClient
    {
        /// <summary>
        /// Font size of HTML headers and footers, in points.
        /// </summary>
        private const double HeaderFooterFontSize = 10;

        /// <summary>
        /// Cookies given by ApplyCookies (and, where a login enables cookies, set by the sites
        /// fetched), shared by every user of the renderer in this process.
        /// </summary>
        private static CookieContainer _cookies = new CookieContainer();

        private static IPdfClient Client => new PdfClientAccessor().PdfClient;

        public PdfDocument RenderPDFFromImages(List<string> imageFiles, IEnumerable<(byte[] Bytes, string FileType)> images, ImageBehavior behavior, ChromePdfRenderOptions options)
        {
            options ??= new ChromePdfRenderOptions();
            var all = (imageFiles ?? new List<string>()).Select(File.ReadAllBytes)
                .Concat((images ?? Enumerable.Empty<(byte[] Bytes, string FileType)>()).Select(image => image.Bytes));

            IDocumentId document = null;
            foreach (var bytes in all)
            {
                using var image = Image.Load<Rgba32>(bytes);
                var imageWidth = image.Width * HtmlTextLayout.PixelToPoint;
                var imageHeight = image.Height * HtmlTextLayout.PixelToPoint;
                var crop = behavior == ImageBehavior.CropPage;
                var (pageWidth, pageHeight) = crop ? (imageWidth, imageHeight) : PaperSize(options);
                if (document == null)
                {
                    document = Client.OpenEmptyDocument(pageWidth, pageHeight);
                }
                else
                {
                    Client.AddPage(document, pageWidth, pageHeight);
                }
                var page = Client.GetPageCount(document) - 1;

                // The printable area: the page inside the margins.
                var (areaWidth, areaHeight, left, _, bottom) = crop ? (pageWidth, pageHeight, 0, 0, 0) : ContentBox(options, pageWidth, pageHeight);
                var fit = Math.Min(areaWidth / imageWidth, areaHeight / imageHeight);
                var shrink = Math.Min(1, fit);

                var (x, y, width, height) = behavior switch
                {
                    ImageBehavior.FitToPage => (left, bottom, areaWidth, areaHeight),
                    ImageBehavior.FitToPageAndMaintainAspectRatio => (left + (areaWidth - imageWidth * fit) / 2, bottom + (areaHeight - imageHeight * fit) / 2, imageWidth * fit, imageHeight * fit),
                    ImageBehavior.CropPage => (0, 0, imageWidth, imageHeight),
                    ImageBehavior.TopLeftCornerOfPage => (left, bottom + areaHeight - imageHeight * shrink, imageWidth * shrink, imageHeight * shrink),
                    _ => ((pageWidth - imageWidth * shrink) / 2, (pageHeight - imageHeight * shrink) / 2, imageWidth * shrink, imageHeight * shrink)
                };
                Client.DrawImage(document, image, page, x, y, width, height);
            }

            if (document == null)
            {
                throw new ArgumentException("No image was given to convert to PDF", nameof(images));
            }
            Finish(document, options, "", "");
            return document.ToDocument();
        }

        public IDocumentId RenderPDFFromHTML(string html, string baseUrl, string htmlFilePath, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login)
        {
            var basePath = baseUrl ?? (htmlFilePath != null ? Path.GetDirectoryName(Path.GetFullPath(htmlFilePath)) : null);
            return Render(html, basePath, baseUrl ?? htmlFilePath ?? "", options, login);
        }

        public IDocumentId RenderPDFFromZIP(byte[] zip, string mainFile, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login)
        {
            var folder = Path.Combine(Path.GetTempPath(), "html-zip-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var archive = new ZipArchive(new MemoryStream(zip)))
                {
                    archive.ExtractToDirectory(folder);
                }
                var path = Path.Combine(folder, mainFile ?? "");
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException($"The zip file holds no file '{mainFile}' to render", mainFile);
                }
                return Render(File.ReadAllText(path), Path.GetDirectoryName(path), mainFile, options, login);
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        public IDocumentId RenderPDFFromURI(Uri uri, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login)
        {
            // The body is decoded as UTF-8 whatever charset the response or page declares, whereas
            // Chrome honours the declared encoding.
            var html = Encoding.UTF8.GetString(Fetch(uri, login));
            return Render(html, uri.AbsoluteUri, uri.AbsoluteUri, options, login);
        }

        public System.Drawing.Size RenderMeasureHtml(HtmlToMeasure html, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login)
        {
            options ??= new ChromePdfRenderOptions();
            var (pageWidth, pageHeight) = PaperSize(options);
            var (width, height, _, _, _) = ContentBox(options, pageWidth, pageHeight);
            var items = HtmlTextLayout.Layout(HtmlTextLayout.Parse(html?.Html, out _), width, height, src => LoadAsset(src, null, login));
            items.ForEach(item => item.Image?.Dispose());
            return new System.Drawing.Size(
                (int)Math.Round(width / HtmlTextLayout.PixelToPoint),
                (int)Math.Round(items.Sum(item => item.Height) / HtmlTextLayout.PixelToPoint));
        }

        public void AddHtmlHeadersAndFooters(IDocumentId id, string ownerPassword, string userPassword, ChromePdfRenderOptions options, List<int> pages, string url, string htmlTitle, string pdfTitle)
        {
            options ??= new ChromePdfRenderOptions();
            var count = Client.GetPageCount(id);
            foreach (var page in pages ?? Enumerable.Range(0, count).ToList())
            {
                var info = Client.GetPageInfo(id, page);
                DrawHeaderFooter(id, options, options.HtmlHeader, true, page, count, info.PrintWidth, info.PrintHeight, url, htmlTitle, pdfTitle);
                DrawHeaderFooter(id, options, options.HtmlFooter, false, page, count, info.PrintWidth, info.PrintHeight, url, htmlTitle, pdfTitle);
            }
        }

        public void AddStamp(IDocumentId id, string ownerPassword, string userPassword, Stamper stamper, List<int> pages)
        {
            var alpha = ((int)Math.Round(Math.Clamp(stamper.Opacity, 0, 100) * 2.55)).ToString("X2");
            // Every text, HTML and barcode stamp is drawn in black, with only the stamper's
            // opacity applied as alpha. IronPdf's TextStamper draws in its FontColor.
            var color = new Color("#000000" + alpha);
            foreach (var page in pages)
            {
                var info = Client.GetPageInfo(id, page);
                double x, y, width, height;
                if (stamper is ImageStamper imageStamper)
                {
                    using Image<Rgba32> image = imageStamper.Image;
                    image.Mutate(c => c.Rotate(stamper.Rotation).Opacity(stamper.Opacity / 100f));
                    width = image.Width * HtmlTextLayout.PixelToPoint * stamper.Scale / 100;
                    height = image.Height * HtmlTextLayout.PixelToPoint * stamper.Scale / 100;
                    var limit = Limit(stamper, width, height, info.PrintWidth, info.PrintHeight);
                    (width, height) = (width * limit, height * limit);
                    (x, y) = Place(stamper, width, height, info.PrintWidth, info.PrintHeight);
                    Client.DrawImage(id, image, page, x, y, width, height);
                }
                else
                {
                    // An HtmlStamper gives only its text lines in one plain font, where IronPdf
                    // renders the HTML with Chrome. A BarcodeStamper's value is written as text,
                    // where IronPdf draws an actual barcode.
                    var lines = stamper switch
                    {
                        HtmlStamper html => HtmlTextLayout.TextLines(html.Html),
                        TextStamper text => (text.Text ?? "").Split('\n').ToList(),
                        BarcodeStamper barcode => new List<string> { barcode.Value ?? "" },
                        _ => throw new ArgumentException($"Unknown stamper {stamper.GetType().Name}", nameof(stamper))
                    };
                    if (lines.Count == 0)
                    {
                        continue;
                    }
                    // Text size comes only from the layout's font size times Scale. A
                    // TextStamper's own FontSize, FontFamily and bold or italic settings are not
                    // read, unlike IronPdf.
                    var fontSize = HtmlTextLayout.FontSize * stamper.Scale / 100;
                    width = lines.Max(line => HtmlTextLayout.TextWidth(line, fontSize));
                    height = lines.Count * fontSize * HtmlTextLayout.LineSpacing;
                    var limit = Limit(stamper, width, height, info.PrintWidth, info.PrintHeight);
                    (width, height, fontSize) = (width * limit, height * limit, fontSize * limit);
                    (x, y) = Place(stamper, width, height, info.PrintWidth, info.PrintHeight);

                    // Each line turns with the stamp about the stamp's centre (clockwise degrees).
                    var angle = -stamper.Rotation * Math.PI / 180;
                    var (centreX, centreY) = (x + width / 2, y + height / 2);
                    for (var i = 0; i < lines.Count; i++)
                    {
                        var dx = x - centreX;
                        var dy = y + height - (i + 1) * fontSize * HtmlTextLayout.LineSpacing + 0.25 * fontSize - centreY;
                        Client.DrawText(id, lines[i], HtmlTextLayout.Font, fontSize, page,
                            Math.Max(0, centreX + dx * Math.Cos(angle) - dy * Math.Sin(angle)),
                            Math.Max(0, centreY + dx * Math.Sin(angle) + dy * Math.Cos(angle)),
                            color, 1, -stamper.Rotation);
                    }
                }

                if (!string.IsNullOrEmpty(stamper.Hyperlink))
                {
                    Client.AddLinkAnnotation(id, $"Stamp{page}", stamper.Hyperlink, page, (int)x, (int)y, (int)width, (int)height);
                }
            }
        }

        public void ApplyCookies(string url, Dictionary<string, string> cookies)
        {
            var uri = new Uri(url);
            foreach (var cookie in cookies)
            {
                _cookies.Add(uri, new Cookie(cookie.Key, cookie.Value));
            }
        }

        public void ClearCookies()
        {
            _cookies = new CookieContainer();
        }

        /// <summary>
        /// The HTML laid out on new pages; relative links resolve against basePath (a URL or a
        /// folder), url is what {url} stands for in headers and footers.
        /// </summary>
        private IDocumentId Render(string html, string basePath, string url, ChromePdfRenderOptions options, ChromeHttpLoginCredentials login)
        {
            options ??= new ChromePdfRenderOptions();
            var (pageWidth, pageHeight) = PaperSize(options);
            var (width, height, left, top, bottom) = ContentBox(options, pageWidth, pageHeight);
            var items = HtmlTextLayout.Layout(HtmlTextLayout.Parse(html, out var htmlTitle), width, height, src => LoadAsset(src, basePath, login));
            var document = HtmlTextLayout.Draw(Client, items, pageWidth, pageHeight, left, top, bottom);
            Finish(document, options, url, htmlTitle ?? "");
            return document;
        }

        /// <summary>
        /// What every rendering gets last: the title and the options' headers and footers.
        /// </summary>
        private void Finish(IDocumentId document, ChromePdfRenderOptions options, string url, string htmlTitle)
        {
            var title = options.Title ?? htmlTitle;
            if (!string.IsNullOrEmpty(title))
            {
                Client.SetMetadata(document, "Title", title);
            }
            if (options.TextHeader != null || options.TextFooter != null)
            {
                Client.AddTextHeadersAndFooters(document, options, null, url, htmlTitle, title);
            }
            if (options.HtmlHeader != null || options.HtmlFooter != null)
            {
                AddHtmlHeadersAndFooters(document, null, null, options, null, url, htmlTitle, title);
            }
        }

        /// <summary>
        /// The page size in points: the paper size, landscape when the orientation says so.
        /// </summary>
        private static (double Width, double Height) PaperSize(ChromePdfRenderOptions options)
        {
            double width, height;
            if (options.PaperSize == PdfPaperSize.Custom)
            {
                width = options.CustomPaperWidth.ConvertMMToPoint();
                height = options.CustomPaperHeight.ConvertMMToPoint();
            }
            else
            {
                Client.GetPaperSizePreset(options.PaperSize.ToString(), out width, out height);
            }
            return options.PaperOrientation == PdfPaperOrientation.Landscape
                ? (Math.Max(width, height), Math.Min(width, height))
                : (width, height);
        }

        /// <summary>
        /// The size of a page of the given size inside the margins and the margins, in points.
        /// </summary>
        private static (double Width, double Height, double Left, double Top, double Bottom) ContentBox(ChromePdfRenderOptions options, double pageWidth, double pageHeight)
        {
            var left = options.MarginLeft.ConvertMMToPoint();
            var top = options.MarginTop.ConvertMMToPoint();
            var bottom = options.MarginBottom.ConvertMMToPoint();
            return (pageWidth - left - options.MarginRight.ConvertMMToPoint(), pageHeight - top - bottom, left, top, bottom);
        }

        /// <summary>
        /// The header (in the top margin) or footer (in the bottom margin) of one page: the
        /// fragment's text, its tags for page numbers and titles filled in, centred in the margin
        /// and cut to the lines that fit in it (or in MaxHeight).
        /// </summary>
        private static void DrawHeaderFooter(IDocumentId id, ChromePdfRenderOptions options, HtmlHeaderFooter part, bool header, int page, int count,
            double pageWidth, double pageHeight, string url, string htmlTitle, string pdfTitle)
        {
            if (part == null)
            {
                return;
            }
            var left = options.MarginLeft.ConvertMMToPoint();
            var right = options.MarginRight.ConvertMMToPoint();
            var area = (header ? options.MarginTop : options.MarginBottom).ConvertMMToPoint();
            if (part.MaxHeight != null)
            {
                area = Math.Min(area, UnitConverter.ConvertMMToPoint(part.MaxHeight.Value));
            }

            var fragment = (part.HtmlFragment ?? "").ReplacePdfVariableText(count, options.FirstPageNumber, page, url ?? "", htmlTitle ?? "", pdfTitle ?? "");
            var lineHeight = HeaderFooterFontSize * HtmlTextLayout.LineSpacing;
            // The fragment's markup and styles are dropped, and its text is drawn left-aligned in
            // black at a fixed 10 points. IronPdf renders an HtmlHeaderFooter fragment as HTML
            // with its CSS.
            var lines = HtmlTextLayout.TextLines(fragment).SelectMany(line => HtmlTextLayout.Wrap(line, pageWidth - left - right, HeaderFooterFontSize))
                .Take(Math.Max(1, (int)(area / lineHeight))).ToList();
            var block = lines.Count * lineHeight;
            var blockTop = (header ? pageHeight : area) - Math.Max(0, (area - block) / 2);
            for (var i = 0; i < lines.Count; i++)
            {
                Client.DrawText(id, lines[i], HtmlTextLayout.Font, HeaderFooterFontSize, page, left,
                    Math.Max(0, blockTop - (i + 1) * lineHeight + 0.25 * HeaderFooterFontSize), Color.Black, 1, 0);
            }

            if (part.DrawDividerLine)
            {
                var y = (float)(header ? pageHeight - area : area);
                Client.DrawLine(id, page, new PointF((float)left, y), new PointF((float)(pageWidth - right), y), 1, part.DrawDividerLineColor);
            }
        }

        /// <summary>
        /// The factor that brings the stamp's size within its minimum and maximum sizes.
        /// </summary>
        private static double Limit(Stamper stamper, double width, double height, double pageWidth, double pageHeight)
        {
            var factor = 1.0;
            if (stamper.MinWidth != null) factor = Math.Max(factor, ToPoints(stamper.MinWidth, pageWidth) / width);
            if (stamper.MinHeight != null) factor = Math.Max(factor, ToPoints(stamper.MinHeight, pageHeight) / height);
            if (stamper.MaxWidth != null) factor = Math.Min(factor, ToPoints(stamper.MaxWidth, pageWidth) / width);
            if (stamper.MaxHeight != null) factor = Math.Min(factor, ToPoints(stamper.MaxHeight, pageHeight) / height);
            return factor;
        }

        /// <summary>
        /// The bottom-left corner of a stamp of the size on the page, by its alignments and offsets
        /// (horizontal to the right, vertical downwards).
        /// </summary>
        private static (double X, double Y) Place(Stamper stamper, double width, double height, double pageWidth, double pageHeight)
        {
            var x = stamper.HorizontalAlignment switch
            {
                HorizontalAlignment.Left => 0,
                HorizontalAlignment.Right => pageWidth - width,
                _ => (pageWidth - width) / 2
            } + ToPoints(stamper.HorizontalOffset, pageWidth);
            var top = stamper.VerticalAlignment switch
            {
                VerticalAlignment.Top => 0,
                VerticalAlignment.Bottom => pageHeight - height,
                _ => (pageHeight - height) / 2
            } + ToPoints(stamper.VerticalOffset, pageHeight);
            return (x, pageHeight - top - height);
        }

        private static double ToPoints(Length length, double whole)
        {
            if (length == null)
            {
                return 0;
            }
            return length.Unit switch
            {
                MeasurementUnit.Pixel => length.Value * HtmlTextLayout.PixelToPoint,
                MeasurementUnit.Millimeter => length.Value.ConvertMMToPoint(),
                MeasurementUnit.Inch => length.Value * 72,
                MeasurementUnit.Percentage => length.Value * whole / 100,
                _ => length.Value
            };
        }

        /// <summary>
        /// The bytes an img src names: a data: URL, or a URL or file, relative ones resolved
        /// against basePath (a URL or a folder).
        /// </summary>
        private static byte[] LoadAsset(string src, string basePath, ChromeHttpLoginCredentials login)
        {
            if (src.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
            {
                var comma = src.IndexOf(',');
                var data = src.Substring(comma + 1);
                return src.Substring(0, comma).EndsWith(";base64", StringComparison.OrdinalIgnoreCase)
                    ? Convert.FromBase64String(data)
                    : Encoding.UTF8.GetBytes(WebUtility.UrlDecode(data));
            }

            // A src with no scheme is relative, "/x.png" too (which .NET on Linux takes for a file path).
            if (src.StartsWith('/') || !Uri.TryCreate(src, UriKind.Absolute, out var uri))
            {
                if (basePath == null)
                {
                    return null;
                }
                var baseUri = Uri.TryCreate(basePath, UriKind.Absolute, out var b) && !b.IsFile ? b : new Uri(Path.GetFullPath(basePath).TrimEnd('/') + "/");
                uri = new Uri(baseUri, src);
            }
            return uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : Fetch(uri, login);
        }

        /// <summary>
        /// GETs the URL, sending the kept cookies for it, the login's own cookies and its network
        /// credentials; cookies the site sets are kept when the login enables cookies.
        /// </summary>
        private static byte[] Fetch(Uri uri, ChromeHttpLoginCredentials login)
        {
            using var handler = new HttpClientHandler { UseCookies = false };
            if (!string.IsNullOrEmpty(login?.NetworkUsername))
            {
                handler.Credentials = new NetworkCredential(login.NetworkUsername, login.NetworkPassword);
            }
            using var http = new HttpClient(handler);
            using var request = new HttpRequestMessage(HttpMethod.Get, uri);

            var cookies = new List<string>();
            var kept = _cookies.GetCookieHeader(uri);
            if (kept.Length > 0)
            {
                cookies.Add(kept);
            }
            cookies.AddRange((login?.CustomCookies ?? new Dictionary<string, string>()).Select(cookie => $"{cookie.Key}={cookie.Value}"));
            if (cookies.Count > 0)
            {
                request.Headers.Add("Cookie", string.Join("; ", cookies));
            }

            using var response = http.Send(request);
            response.EnsureSuccessStatusCode();
            if (login?.EnableCookies == true && response.Headers.TryGetValues("Set-Cookie", out var setCookies))
            {
                foreach (var setCookie in setCookies)
                {
                    _cookies.SetCookies(uri, setCookie);
                }
            }
            using var body = new MemoryStream();
            response.Content.ReadAsStream().CopyTo(body);
            return body.ToArray();
        }
    }
}
