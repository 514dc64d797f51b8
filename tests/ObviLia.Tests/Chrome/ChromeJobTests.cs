/*
 * Exercises the Chrome_* rpcs of the shared server through its gRPC client. Each test builds
 * request messages, sends them, and checks the stored document's layout, its extracted text, its
 * image count or its metadata. Streaming rpcs take one Info message with the options first, then
 * content chunks, and FromHtml, FromZip and the inline request arrays all keep that order. Text
 * strips the notice that extraction appends, Zip builds archives in memory, and Site serves pages
 * on loopback so the URI and cookie rpcs have a real HTTP endpoint. Every test in the "Server"
 * collection shares the one fixture and its server state.
 */
using System.IO.Compression;
using System.Net;
using System.Text;
using Dalranor;
using Google.Protobuf;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;
using static ObviLia.Tests.Server.ServerFixture;

namespace ObviLia.Tests.Chrome
{
    /// <summary>
    /// The Chrome rpcs over gRPC, rendered by the renderer stand-in. Unlicensed text extraction
    /// keeps the first 100 characters of the pages asked for, so pages are kept short.
    /// </summary>
    [Collection("Server")]
    public class ChromeJobTests
    {
        /// <summary>
        /// Collection fixture injected by xUnit; one instance serves every class in the "Server"
        /// collection.
        /// </summary>
        private readonly ServerFixture _server;

        public ChromeJobTests(ServerFixture server)
        {
            _server = server;
        }

        private IronPdfService.IronPdfServiceClient Client => _server.Client;

        /// <summary>
        /// The page's text without the notice unlicensed extraction appends.
        /// </summary>
        private string Text(PdfDocumentP document, int page = 0)
        {
            // Only the one requested page index is extracted, so the 100-character limit covers
            // that page alone.
            var result = Client.Pdfium_Text_ExtractAllText(new PdfiumExtractAllTextRequestP { Document = document, PageIndexes = { page } });
            // A failed extraction fails the test here with the server's message instead of
            // surfacing later as a null result.
            Assert.Null(result.Exception?.Message);
            // The page text is the element before the first four-newline separator. If there is no
            // notice, Split returns the whole string as element 0.
            return result.Result.Split("\n\n\n\n")[0];
        }

        private PdfDocumentResultP FromHtml(string html, ChromePdfRenderOptionsP options)
        {
            // The Info message with the render options goes first, then the HTML in 7-character
            // pieces. Chunk(7) turns "<html><body>" into "<html><" and "body>...", so tags arrive
            // cut across messages.
            var requests = new[] { new ChromeRenderPdfDocumentFromHtmlRequestStreamP { Info = new() { RenderOptions = options } } }
                .Concat(html.Chunk(7).Select(chunk => new ChromeRenderPdfDocumentFromHtmlRequestStreamP { HtmlChunk = new string(chunk) }));
            return Send(Client.Chrome_Render_FromHtml(), requests);
        }

        private static byte[] Zip(params (string Name, byte[] Bytes)[] files)
        {
            using var stream = new MemoryStream();
            // The archive must be disposed before ToArray, because ZipArchive writes its central
            // directory on dispose.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (var file in files)
                {
                    // Each entry stream is closed before the next CreateEntry, because in Create
                    // mode only one entry may be open at a time.
                    using var entry = zip.CreateEntry(file.Name).Open();
                    entry.Write(file.Bytes);
                }
            }
            // Disposing the archive also closes the MemoryStream, but ToArray still returns the
            // buffer of a closed MemoryStream.
            return stream.ToArray();
        }

        private PdfDocumentResultP FromZip(byte[] zip, string mainFile)
        {
            // Every zip render uses the same paper size, which the tests expect as 420 x 595
            // points. MainFile names the archive entry to render, and the archive bytes follow in
            // 100-byte chunks.
            var requests = new[] { new ChromeRenderPdfDocumentFromZipFileRequestStreamP { Info = new() { MainFile = mainFile, RenderOptions = new() { PaperSize = new() { EnumValue = 4 } } } } }
                .Concat(zip.Chunk(100).Select(chunk => new ChromeRenderPdfDocumentFromZipFileRequestStreamP { ZipChunk = ByteString.CopyFrom(chunk) }));
            return Send(Client.Chrome_Render_FromZipFile(), requests);
        }

        /// <summary>
        /// Serves one page on a free loopback port; the page shows the Cookie header it was sent.
        /// "/images" is a page of the image "/dot.png".
        /// </summary>
        private sealed class Site : IDisposable
        {
            /// <summary>
            /// Listens on the single prefix taken from FreeLoopbackUrl and is closed by Dispose.
            /// </summary>
            private readonly HttpListener _listener = new HttpListener();

            public Site()
            {
                // HttpListener prefixes must end in "/". FromUriLoadsARootRelativeImageFromTheSite
                // appends "images" straight to Url, so Url serves as the site root.
                Url = FreeLoopbackUrl();
                _listener.Prefixes.Add(Url);
                _listener.Start();
                // The accept loop runs on the thread pool so the constructor returns at once. It
                // answers one request at a time until the listener stops.
                Task.Run(async () =>
                {
                    while (_listener.IsListening)
                    {
                        var context = await _listener.GetContextAsync();
                        var path = context.Request.Url.AbsolutePath;
                        // Routing by path: "/dot.png" answers with a 20 x 20 PNG, and "/images"
                        // with a page that loads that PNG by a root-relative src. Every other
                        // path, "/" included, gets the page that echoes the request's Cookie
                        // header, so the cookie tests can read the cookies that were sent from the
                        // PDF text.
                        var page = path == "/dot.png" ? Png(20, 20) : Encoding.UTF8.GetBytes(path == "/images" ? "<html><body><img src=\"/dot.png\"></body></html>"
                            : $"<html><body><p>Served page</p><p>Cookie: {context.Request.Headers["Cookie"]}</p></body></html>");
                        context.Response.OutputStream.Write(page);
                        context.Response.Close();
                    }
                });
            }

            public string Url { get; }

            /// <summary>
            /// Closing the listener makes IsListening false, which ends the accept loop. Each test
            /// disposes its Site with using.
            /// </summary>
            public void Dispose() => _listener.Close();
        }

        private PdfDocumentP FromUri(string url, ChromeHttpLoginCredentialsP login = null)
        {
            // HttpOptions carries the given login, or stays unset when login is null. Every URI
            // render uses the same paper size, which the tests expect as 612 x 1008 points.
            return Result(Client.Chrome_Render_FromUri(new ChromeRenderPdfDocumentFromUriRequestP
            {
                Uri = url,
                RenderOptions = new() { PaperSize = new() { EnumValue = 2 } },
                HttpOptions = login
            }));
        }

        [Fact]
        public void FromHtmlLaysTextAndImagesOutOnPagesOfTheOptions()
        {
            // The image is inlined as a data URI, so the HTML needs no fetch.
            var image = Convert.ToBase64String(Png(40, 20));
            var html = $"<html><head><title>Report</title></head><body><h1>Quarterly report</h1><img src=\"data:image/png;base64,{image}\">"
                + "<p>First</p><p>Second</p><p>Third</p><p>Fourth</p></body></html>";
            // Letter, landscape; the margins leave 26 mm of height: five lines, or four and the image.
            var options = new ChromePdfRenderOptionsP
            {
                PaperSize = new() { EnumValue = 1 },
                PaperOrientation = new() { EnumValue = 1 },
                MarginTop = 95,
                MarginBottom = 95,
                FirstPageNumber = 3,
                TextFooter = new() { CenterText = "page {page} of {total-pages}" }
            };

            var document = Result(FromHtml(html, options));

            // Letter landscape is 792 x 612 points. 612 pt is 215.9 mm, and 215.9 - 95 - 95 = 25.9
            // mm, the 26 mm above. The heading, the image and First to Third fill page one, which
            // leaves Fourth for page two.
            Assert.Equal((2, 792, 612), _server.Layout(document));
            // FirstPageNumber 3 starts the count at 3, and {total-pages} follows it: two pages
            // numbered from 3 give 3 + 2 - 1 = 4. So the footers read "page 3 of 4" and "page 4 of
            // 4".
            Assert.Matches(@"^Quarterly report\s+First\s+Second\s+Third\s+page 3 of 4$", Text(document, 0));
            Assert.Matches(@"^Fourth\s+page 4 of 4$", Text(document, 1));
            Assert.Equal(1, _server.ImageCount(document));
            // The <title> of the HTML becomes the document's Title metadata.
            Assert.Equal("Report", Client.Pdfium_Metadata_GetMetadata(new PdfiumGetMetadataRequestP { Document = document, Key = "Title" }).Result.Value);
        }

        [Fact]
        public void FromZipFileRendersTheNamedFileWithItsAssets()
        {
            var zip = Zip(("site/index.html", Encoding.UTF8.GetBytes("<html><body><p>Zipped page</p><img src='img/dot.png'></body></html>")),
                ("site/img/dot.png", Png(20, 20)));

            // The src "img/dot.png" resolves against the folder of "site/index.html", so the image
            // comes from "site/img/dot.png" inside the archive. The single image in the output
            // shows that it was found.
            var document = Result(FromZip(zip, "site/index.html"));

            Assert.Equal((1, 420, 595), _server.Layout(document));
            Assert.Equal("Zipped page", Text(document));
            Assert.Equal(1, _server.ImageCount(document));
        }

        [Fact]
        public void FromZipFileWithoutTheNamedFileAnswersWithAnException()
        {
            var zip = Zip(("index.html", Encoding.UTF8.GetBytes("<p>Zipped page</p>")));

            var result = FromZip(zip, "missing.html");

            // The call does not throw on the client. The failure comes back in result.Exception,
            // and its message names the missing entry.
            Assert.Contains("missing.html", result.Exception.Message);
        }

        [Fact]
        public void FromUriRendersTheServedPageSendingTheLoginCookies()
        {
            using var site = new Site();

            // The cookie travels in CustomCookies of the login options passed to this render.
            var document = FromUri(site.Url, new ChromeHttpLoginCredentialsP { CustomCookies = new() { Items = { new StringDictionaryEntryP { Key = "visit", Value = "first" } } } });

            Assert.Equal((1, 612, 1008), _server.Layout(document));
            // The served page prints the Cookie header it received, so "visit=first" in the PDF
            // text shows the cookie reached the site. The ".*" lets other cookies come first.
            Assert.Matches(@"^Served page\s+Cookie: .*visit=first", Text(document));
        }

        [Fact]
        public void FromUriLoadsARootRelativeImageFromTheSite()
        {
            using var site = new Site();

            // The base URL plus "images" is the "/images" path, whose page holds one root-relative
            // image. A count of one shows the renderer fetched "/dot.png" from the same site.
            Assert.Equal(1, _server.ImageCount(FromUri(site.Url + "images")));
        }

        [Fact]
        public void ApplyCookiesSendsTheCookiesWithLaterFetches()
        {
            using var site = new Site();

            // The cookie is applied for site.Url before any render, and the FromUri call below
            // passes no login options of its own.
            var applied = Client.Chrome_Render_ApplyCookies(new ChromeApplyCookiesRequestP { Url = site.Url, Cookies = new() { Items = { new StringDictionaryEntryP { Key = "flavour", Value = "oat" } } } });

            Assert.Null(applied.Exception?.Message);
            Assert.Contains("flavour=oat", Text(FromUri(site.Url)));
        }

        [Fact]
        public void ClearCookiesStopsSendingTheAppliedCookies()
        {
            using var site = new Site();
            // The apply result is not checked here; ApplyCookiesSendsTheCookiesWithLaterFetches
            // covers it.
            Client.Chrome_Render_ApplyCookies(new ChromeApplyCookiesRequestP { Url = site.Url, Cookies = new() { Items = { new StringDictionaryEntryP { Key = "flavour", Value = "oat" } } } });

            var cleared = Client.Chrome_Render_ClearCookies(new ChromeClearCookiesRequestP());

            Assert.Null(cleared.Exception?.Message);
            // The echoed Cookie header must no longer hold the flavour cookie once the cookies are
            // cleared.
            Assert.DoesNotContain("flavour", Text(FromUri(site.Url)));
        }

        [Fact]
        public void RtfToPdfRendersTheRtfText()
        {
            // The verbatim string passes the RTF control words' backslashes through as written.
            var rtf = @"{\rtf1\ansi{\fonttbl{\f0 Helvetica;}}\f0\pard Dear reader,\par This letter came as RTF.\par}";
            // Empty render options leave the page size to the server, which the test expects as
            // 595 x 842 points. The RTF follows in 10-character pieces.
            var requests = new[] { new ChromeRenderPdfDocumentFromRtfStringRequestStreamP { Info = new() { RenderOptions = new() } } }
                .Concat(rtf.Chunk(10).Select(chunk => new ChromeRenderPdfDocumentFromRtfStringRequestStreamP { RtfStringChunk = new string(chunk) }));

            var document = Result(Send(Client.Chrome_Render_RtfToPdf(), requests));

            Assert.Equal((1, 595, 842), _server.Layout(document));
            // Each \par ends a paragraph, so the extracted text has two lines.
            Assert.Matches(@"^Dear reader,\s+This letter came as RTF\.$", Text(document));
        }

        [Fact]
        public void MeasureHtmlGivesTheSizeOfTheLayoutInPixels()
        {
            // Render options go first, then two HTML chunks that join into three paragraphs.
            var requests = new[]
            {
                new ChromeRenderMeasureHtmlRequestStreamP { Info = new() { RenderOptions = new() { MarginLeft = 10, MarginRight = 10 } } },
                new ChromeRenderMeasureHtmlRequestStreamP { HtmlChunk = "<p>one</p><p>two</p>" },
                new ChromeRenderMeasureHtmlRequestStreamP { HtmlChunk = "<p>three</p>" }
            };

            var size = Send(Client.Chrome_Render_MeasureHtml(), requests);

            // A4 inside the margins: 190 mm = 718 px wide; three lines of 12 pt type at 1.2 spacing.
            Assert.Null(size.Exception?.Message);
            // Width: 190 mm / 25.4 x 96 = 718.1 px, reported as 718. Height: 12 pt is 16 px, times
            // 1.2 gives 19.2 px a line, and times 3 gives 57.6 px, reported as 58.
            Assert.Equal((718, 58), (size.Result.Width, size.Result.Height));
        }

        [Fact]
        public void ImageToPdfMakesOnePagePerImage()
        {
            // The 80 x 40 PNG is split at byte 50 over two chunks with the same ImageIndex, so the
            // chunks of one index must be joined in order before it can decode.
            var wide = Png(80, 40);
            var requests = new[]
            {
                new ChromeImageToPdfRequestStreamP { Info = new() { ImageBehavior = new() { EnumValue = 3 } } },
                new ChromeImageToPdfRequestStreamP { RawImagesChunk = new() { ImageIndex = 0, RawImageChunk = ByteString.CopyFrom(wide[..50]) } },
                new ChromeImageToPdfRequestStreamP { RawImagesChunk = new() { ImageIndex = 0, RawImageChunk = ByteString.CopyFrom(wide[50..]) } },
                new ChromeImageToPdfRequestStreamP { RawImagesChunk = new() { ImageIndex = 1, RawImageChunk = ByteString.CopyFrom(Png(40, 80)) } }
            };

            // Two image indexes give two pages. The layout checked is 60 x 30 points, the size of
            // the wide image.
            var document = Result(Send(Client.Chrome_Image_ImageToPdf(), requests));

            // CropPage: each page takes its image's size (80 x 40 px = 60 x 30 pt).
            Assert.Equal((2, 60, 30), _server.Layout(document));
            Assert.Equal(2, _server.ImageCount(document));
        }

        [Fact]
        public void ImageFilesToPdfPlacesTheImagesOnPagesOfTheOptions()
        {
            // One 30 x 30 PNG with FileType "png", on options whose paper size the test expects as
            // 420 x 595 points.
            var requests = new[]
            {
                new ChromeImageFilesToPdfRequestStreamP { Info = new() { ImageBehavior = new() { EnumValue = 1 }, RenderOptions = new() { PaperSize = new() { EnumValue = 4 } } } },
                new ChromeImageFilesToPdfRequestStreamP { RawImagesFileChunk = new() { ImageIndex = 0, FileType = "png", RawImageChunk = ByteString.CopyFrom(Png(30, 30)) } }
            };

            var document = Result(Send(Client.Chrome_Image_ImageFilesToPdf(), requests));

            // The page takes the paper size of the render options, not the image's own size as in
            // ImageToPdf.
            Assert.Equal((1, 420, 595), _server.Layout(document));
            Assert.Equal(1, _server.ImageCount(document));
        }

        [Fact]
        public void ImageFilesToPdfWithNoImageBehaviorTakesTheDefault()
        {
            // Info leaves ImageBehavior unset.
            var requests = new[]
            {
                new ChromeImageFilesToPdfRequestStreamP { Info = new() { RenderOptions = new() { PaperSize = new() { EnumValue = 4 } } } },
                new ChromeImageFilesToPdfRequestStreamP { RawImagesFileChunk = new() { ImageIndex = 0, FileType = "png", RawImageChunk = ByteString.CopyFrom(Png(30, 30)) } }
            };

            var document = Result(Send(Client.Chrome_Image_ImageFilesToPdf(), requests));

            // The same one-page layout is expected as in
            // ImageFilesToPdfPlacesTheImagesOnPagesOfTheOptions.
            Assert.Equal((1, 420, 595), _server.Layout(document));
        }

        [Fact]
        public void AddHtmlHeaderFooterDrawsTheFragmentsOntoThePages()
        {
            // The header and footer are added to this fixture document itself, so Text reads them
            // back from the same document.
            var document = _server.NewDocument();

            // {pdf-title} takes PdfTitle, and {page} counts from FirstPageNumber. So the first
            // page reads "Minutes of the meeting" and "Page 7", and the <b> and <i> tags do not
            // appear in the extracted text.
            var result = Client.Chrome_HeaderFooter_AddHtmlHeaderFooter(new ChromeAddHtmlHeaderFooterRequestP
            {
                Document = document,
                Options = new()
                {
                    FirstPageNumber = 7,
                    HtmlHeader = new() { HtmlFragment = "<b>Minutes</b> of {pdf-title}", DrawDividerLine = true },
                    HtmlFooter = new() { HtmlFragment = "<i>Page {page}</i>" }
                },
                PdfTitle = "the meeting"
            });

            Assert.Null(result.Exception?.Message);
            Assert.NotNull(result.Result);
            Assert.Matches(@"^Minutes of the meeting\s+Page 7$", Text(document));
        }

        [Fact]
        public void ApplyStampDrawsHtmlTextAndImageStamps()
        {
            var document = _server.NewDocument();
            // Three separate ApplyStamp streams, each an Info message naming the stamper kind
            // followed by its content. All three target the same document, so the stamps
            // accumulate on it.
            var stamps = new[]
            {
                new[] { new ChromeApplyStampRequestStreamP { Info = new() { Document = document, HtmlStamper = new(), VerticalAlignment = new() { EnumValue = 0 } } },
                    new ChromeApplyStampRequestStreamP { StampValue = "<h2>Approved</h2>" } },
                new[] { new ChromeApplyStampRequestStreamP { Info = new() { Document = document, TextStamper = new(), Rotation = 30, Opacity = 50 } },
                    new ChromeApplyStampRequestStreamP { StampValue = "Confi" }, new ChromeApplyStampRequestStreamP { StampValue = "dential" } },
                new[] { new ChromeApplyStampRequestStreamP { Info = new() { Document = document, ImageStamper = new(), VerticalAlignment = new() { EnumValue = 2 } } },
                    new ChromeApplyStampRequestStreamP { StampImageBytes = ByteString.CopyFrom(Png(30, 30)) } }
            };

            // The text stamp's value arrives in two chunks, "Confi" and "dential", which the check
            // below expects joined as "Confidential".
            foreach (var stamp in stamps)
            {
                var result = Send(Client.Chrome_Stamp_ApplyStamp(), stamp);
                Assert.Null(result.Exception?.Message);
                Assert.NotNull(result.Result);
            }

            // The HTML stamp's text comes before the text stamp's in the extracted page. The image
            // stamp adds the one image counted below.
            Assert.Matches(@"^Approved\s+Confidential$", Text(document));
            Assert.Equal(1, _server.ImageCount(document));
        }
    }
}
