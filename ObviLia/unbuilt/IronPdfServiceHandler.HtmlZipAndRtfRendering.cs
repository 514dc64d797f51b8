/*
 * Renders PDFs, or measures size, from HTML sent over client streams. The HTML can come as a zip
 * archive with a path inside it, as a set of HTML and asset files, as that same set rendered as
 * RTF, or as a set to measure. Each handler gathers the initial request's bytes and options,
 * writes the bytes out through HandlerExtensions.GetTempFileOfHandler, reads the chosen file as
 * text and hands it to ChromeClient. Rendered documents are stored in ObjectStore and returned as
 * proto ids. All work runs inside ExceptionConverter.ExecuteGracefullyAsync. Missing input gives a
 * NullResult, except when measuring, which throws.
 */
using System.Text;
using Grpc.Core;
using IronPdf;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Converters;
using ObviLia.Handlers;
using IronPdf.Pages;
using IronPdf.Engines.Chrome;
using IronSoftware;

using Dalranor;
using ExceptionConverter = IronPdf.GrpcLayer.Converters.ExceptionConverter;
using Logger = IronSoftware.Logger;
using Path = System.IO.Path;

namespace ObviLia;

public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
{
    public override async Task<PdfDocumentResultP> Chrome_Render_FromZipFile(IAsyncStreamReader<ChromeRenderPdfDocumentFromZipFileRequestStreamP> requestStream, ServerCallContext context)
    {
        return await IronPdf.GrpcLayer.Converters.ExceptionConverter.ExecuteGracefullyAsync(async () =>
        {
            // These default options stay in use if no initial request arrives before the path
            // request.
            var renderingOptions = new ChromePdfRenderOptions();
            var tempDirectoryPath = string.Empty;

            while (await requestStream.MoveNext())
            {
                var Request = requestStream.Current;
                if (Request.ChromeRenderPdfDocumentFromZipFileInitialRequest != null)
                {
                    var zipByteStringArray = Request.ChromeRenderPdfDocumentFromZipFileInitialRequest.ZipData.ToByteArray();
                    // The initial request must come first. It gives the zip bytes and file name to
                    // GetTempFileOfHandler, and later relative paths are joined to the directory
                    // path it returns.
                    tempDirectoryPath = await HandlerExtensions.GetTempFileOfHandler(zipByteStringArray, Request.ChromeRenderPdfDocumentFromZipFileInitialRequest.ZipFilename);
                    renderingOptions = IronPdf.GrpcLayer.Converters.RenderingConverter.FromProto(Request.ChromeRenderPdfDocumentFromZipFileInitialRequest.ChromeRenderOptions, PdfClientAccessor.PdfClient);
                    continue;
                }
                // The first message that is not an initial request ends the handler. Its
                // RelativePath is joined to the directory, one file is rendered and the method
                // returns, so later messages are never read.
                var path = Path.Combine(tempDirectoryPath, Request.ChromeRenderPdfDocumentFromZipFileRequest.RelativePath);
                // A path that names no file gives a NullResult rather than an exception.
                if (!File.Exists(path))
                {
                    return new PdfDocumentResultP
                    {
                        NullResult = new NullP(),
                    };
                }

                var html = File.ReadAllText(path);
                // The HTML is rendered with a null base URL and with the options from the initial
                // request.
                var pdfDocumentHtml = await ChromeClient.RenderHTMLAsPDFAsync(html, baseUrl: null, renderingOptions);
                var doc = ObjectStore.AddDocument(pdfDocumentHtml.ToDocument());
                return new PdfDocumentResultP
                {
                    Result = PdfDocumentApi.ToProto(doc),
                };
            }
            // Reached only when the stream ends without a path request, for example when it holds
            // only the initial request.
            return new PdfDocumentResultP
            {
                NullResult = new NullP(),
            };

        });
    }

    public override async Task<PdfDocumentResultP> Chrome_Render_FromHtml(IAsyncStreamReader<ChromeRenderPdfDocumentFromHtmlRequestStreamP> requestStream, ServerCallContext context)
    {
        return await IronPdf.GrpcLayer.Converters.ExceptionConverter.ExecuteGracefullyAsync(async () =>
        {
            var renderingOptions = new ChromePdfRenderOptions();
            // Asset bytes and file names are kept in two parallel lists, so the n-th name belongs
            // to the n-th byte array when GetTempFileOfHandler writes them.
            var htmlAndAssetsData = new List<byte[]>();
            var filenames = new List<string>();
            filenames.Capacity = 50;
            var baseUrl = "";
            while (await requestStream.MoveNext())
            {
                var Request = requestStream.Current;

                // Only initial requests carry data here; any other message is read and ignored.
                if (Request.ChromeRenderPdfDocumentFromHtmlInitialRequest != null)
                {
                    // Capacity is set to the asset count plus one, and setting Capacity below
                    // Count throws ArgumentOutOfRangeException. So a second initial request with 1
                    // asset after a first with 3 asks for Capacity 2 under Count 3, and the call
                    // fails.
                    htmlAndAssetsData.Capacity = Request.ChromeRenderPdfDocumentFromHtmlInitialRequest.HtmlAndAssets.Count + 1;
                    filenames.Capacity = Request.ChromeRenderPdfDocumentFromHtmlInitialRequest.HtmlAndAssets.Count + 1;
                    foreach (var data in Request.ChromeRenderPdfDocumentFromHtmlInitialRequest.HtmlAndAssets)
                    {
                        htmlAndAssetsData.Add(data.Data.ToByteArray());
                        filenames.Add(data.Filename);
                    }
                    renderingOptions = IronPdf.GrpcLayer.Converters.RenderingConverter.FromProto(Request.ChromeRenderPdfDocumentFromHtmlInitialRequest.ChromeRenderOptions, PdfClientAccessor.PdfClient);
                    // A later initial request replaces the options and base URL, while its assets
                    // are added to those already gathered.
                    baseUrl = Request.ChromeRenderPdfDocumentFromHtmlInitialRequest.BaseUrl;
                    continue;
                }
            }

            // With no initial request, or initial requests that list no assets, the handler
            // returns a NullResult before anything is written to disk.
            if (!htmlAndAssetsData.Any())
            {
                return new PdfDocumentResultP
                {
                    NullResult = new NullP(),
                };
            }
            var tempDirectoryPath = await HandlerExtensions.GetTempFileOfHandler(htmlAndAssetsData, filenames);
            // The page is the first name containing ".htm", which also matches ".html". With
            // ["style.css", "index.html"] it picks "index.html". If no name matches,
            // FirstOrDefault gives null and Path.Combine throws ArgumentNullException.
            var htmlFilePath = Path.Combine(tempDirectoryPath, filenames.FirstOrDefault(x => x.Contains(".htm") || x.Contains(".html")));
            var htmlString = File.ReadAllText(htmlFilePath);

            // The request's base URL is passed to the renderer together with the HTML text.
            var pdfDocumentHtml = await ChromeClient.RenderHTMLAsPDFAsync(htmlString, baseUrl, renderingOptions);
            var doc = ObjectStore.AddDocument(pdfDocumentHtml.ToDocument());
            return new PdfDocumentResultP
            {
                Result = PdfDocumentApi.ToProto(doc),
            };
        });
    }

    public override async Task<PdfDocumentResultP> Chrome_Render_RtfToPdf(IAsyncStreamReader<ChromeRenderPdfDocumentFromRtfStringRequestStreamP> requestStream, ServerCallContext context)
    {
        return await IronPdf.GrpcLayer.Converters.ExceptionConverter.ExecuteGracefullyAsync(async () =>
        {
            var renderingOptions = new ChromePdfRenderOptions();
            var htmlAndAssetsData = new List<byte[]>();
            var filenames = new List<string>();
            filenames.Capacity = 50;
            var baseUrl = "";
            while (await requestStream.MoveNext())
            {
                var Request = requestStream.Current;

                if (Request.ChromeRenderPdfDocumentFromRtfStringInitialRequest != null)
                {
                    htmlAndAssetsData.Capacity = Request.ChromeRenderPdfDocumentFromRtfStringInitialRequest.HtmlAndAssets.Count + 1;
                    filenames.Capacity = Request.ChromeRenderPdfDocumentFromRtfStringInitialRequest.HtmlAndAssets.Count + 1;
                    foreach (var data in Request.ChromeRenderPdfDocumentFromRtfStringInitialRequest.HtmlAndAssets)
                    {
                        htmlAndAssetsData.Add(data.Data.ToByteArray());
                        filenames.Add(data.Filename);
                    }
                    renderingOptions = IronPdf.GrpcLayer.Converters.RenderingConverter.FromProto(Request.ChromeRenderPdfDocumentFromRtfStringInitialRequest.ChromeRenderOptions, PdfClientAccessor.PdfClient);
                    baseUrl = Request.ChromeRenderPdfDocumentFromRtfStringInitialRequest.BaseUrl;
                    continue;
                }
            }

            // Gathers input as the HTML handler does; an empty set gives a NullResult.
            if (htmlAndAssetsData == null || htmlAndAssetsData.Count < 1)
            {
                return new PdfDocumentResultP
                {
                    NullResult = new NullP(),
                };
            }

            var tempDirectoryPath = await HandlerExtensions.GetTempFileOfHandler(htmlAndAssetsData, filenames);
            // The source is the first file named like HTML, as in the HTML handler, but its text
            // is treated as RTF below.
            var htmlFilePath = Path.Combine(tempDirectoryPath, filenames.FirstOrDefault(x => x.Contains(".htm") || x.Contains(".html")));
            var htmlString = File.ReadAllText(htmlFilePath);

            // File.ReadAllText decodes the file as UTF-8 unless a byte order mark says otherwise.
            // Encoding.ASCII then turns the text back into bytes, writing '?' for each character
            // outside ASCII.
            var pdfDocumentHtml = await ChromeClient.RenderRtfAsPdf(Encoding.ASCII.GetBytes(htmlString));
            var doc = ObjectStore.AddDocument(pdfDocumentHtml.ToDocument());
            return new PdfDocumentResultP
            {
                Result = PdfDocumentApi.ToProto(doc),
            };
        });
    }

    public override async Task<SizeResultP> Chrome_Render_MeasureHtml(IAsyncStreamReader<ChromeRenderMeasureHtmlRequestStreamP> requestStream, ServerCallContext context)
    {
        return await IronPdf.GrpcLayer.Converters.ExceptionConverter.ExecuteGracefullyAsync(async () =>
        {
            // Nothing in this handler replaces these default options, because the measure request
            // carries none, so measuring always uses the defaults.
            var renderingOptions = new ChromePdfRenderOptions();
            var htmlAndAssetsData = new List<byte[]>();
            var filenames = new List<string>();
            filenames.Capacity = 50;
            while (await requestStream.MoveNext())
            {
                var Request = requestStream.Current;

                if (Request.ChromeRenderMeasureHtmlRequest != null)
                {
                    htmlAndAssetsData.Capacity = Request.ChromeRenderMeasureHtmlRequest.HtmlAndAssets.Count + 1;
                    filenames.Capacity = Request.ChromeRenderMeasureHtmlRequest.HtmlAndAssets.Count + 1;
                    foreach (var data in Request.ChromeRenderMeasureHtmlRequest.HtmlAndAssets)
                    {
                        htmlAndAssetsData.Add(data.Data.ToByteArray());
                        filenames.Add(data.Filename);
                    }
                    continue;
                }
            }

            if (htmlAndAssetsData == null || htmlAndAssetsData.Count < 1)
            {
                // Unlike the rendering handlers, empty input throws here instead of returning a
                // NullResult.
                throw new ArgumentException("No HTML content was provided to measure.");
            }

            var tempDirectoryPath = await HandlerExtensions.GetTempFileOfHandler(htmlAndAssetsData, filenames);
            // SingleOrDefault allows at most one name containing ".htm". Two HTML files, such as
            // "a.html" and "b.htm", throw InvalidOperationException, and none gives null, which
            // makes Path.Combine throw.
            var htmlFilePath = Path.Combine(tempDirectoryPath, filenames.SingleOrDefault(x => x.Contains(".htm") || x.Contains(".html")));
            var htmlString = File.ReadAllText(htmlFilePath);

            // The size comes back in inches and is converted to proto form by SizeConverter.
            var resultSize = ChromeClient.MeasureHTMLSizeInInches(htmlString, renderingOptions);
            return new SizeResultP() { Size = SizeConverter.ToProto(resultSize) };

        });
    }
}
