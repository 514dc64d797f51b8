/*
 * Handles client-streaming gRPC calls that build a PDF from streamed images, HTML or a ZIP
 * archive, or that measure HTML. Each handler reads the request stream to the end. Info messages
 * set the options, and if several arrive the last one wins. Content chunks are collected in
 * arrival order and then rebuilt into whole files or strings. The PDF-producing handlers put the
 * result in ObjectStore and return only its RemoteId. Any exception, including one raised while
 * reading the stream, is caught and returned in the result's Exception field, so the call itself
 * still finishes normally.
 */
using System.Linq;

using Grpc.Core;

using IronPdf;
using IronPdf.Editing;
using IronPdf.Imaging;
using IronPdf.Signing;
using IronPdf.GrpcLayer.Converters;
using IronSoftware.Drawing;

using Dalranor;

namespace ObviLia
{
    public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
    {
        /// <summary>
        /// Groups the raw chunks into files by ImageIndex, joins each file's bytes, and hands the
        /// byte arrays with their file types to ImageToPdfConverter. Info is optional here: without
        /// it the images are centered on the page and null render options are passed.
        /// </summary>
        public override async Task<PdfDocumentResultP> Chrome_Image_ImageFilesToPdf(IAsyncStreamReader<ChromeImageFilesToPdfRequestStreamP> requestStream, ServerCallContext context)
        {
            var images = new List<RawImageChunkWithIndexAndFileTypeP>();
            // Stays null if the client sends no Info message; the converter calls below check for
            // that case.
            ChromeImageFilesToPdfRequestStreamP.Types.InfoP? info = null;
            try
            {
                // Loops until the client completes its side of the stream, so all chunks are held
                // in memory before any conversion starts.
                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case ChromeImageFilesToPdfRequestStreamP.RequestOneofCase.RawImagesFileChunk:
                            images.Add(requestStream.Current.RawImagesFileChunk);
                            break;
                        default:
                            // A message with no oneof case set lands here; the exception is turned
                            // into a remote exception by the catch below.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // GroupBy keeps groups in order of each index's first appearance, not in index
                // order. Example: chunks arriving with indexes 1, 0, 1 give two files, index 1
                // first (chunks one and three joined), then index 0.
                var imagesGroup =
                    images
                        .GroupBy(x => x.ImageIndex)
                        .Select(file =>
                        {
                            var filebytes = file.SelectMany(c => c.RawImageChunk).ToArray();
                            // Only the first chunk's FileType is used, so later chunks of the same
                            // file may leave it unset.
                            var type = file.First()?.FileType;
                            return (filebytes, type);
                        });

                var pdf = ImageToPdfConverter.ImageByteToPdf(
                    imagesGroup,
                    info != null ? EnumConverter.FromProto(info.ImageBehavior) : ImageBehavior.CenteredOnPage,
                    info != null ? RenderingConverter.FromProto(info.RenderOptions, PdfClientAccessor.PdfClient, null) : null);

                // The document stays on the server; the client refers to it afterwards through the
                // RemoteId returned below.
                var documentId = ObjectStore.AddDocument(pdf);

                var response = new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = documentId.RemoteId
                    }
                };

                return response;
            }
            catch (Exception ex)
            {
                // Errors are returned in the response body rather than as a gRPC status, so
                // clients must check Exception before Result.
                return new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex),
                };
            }
        }

        /// <summary>
        /// Works like Chrome_Image_ImageFilesToPdf, but each joined byte array is loaded as an
        /// AnyBitmap. The bitmaps go through ImageHelpers and are rendered by ChromeClient instead
        /// of ImageToPdfConverter.
        /// </summary>
        public override async Task<PdfDocumentResultP> Chrome_Image_ImageToPdf(IAsyncStreamReader<ChromeImageToPdfRequestStreamP> requestStream, ServerCallContext context)
        {
            // Collects every MemoryStream created for a bitmap so they can all be disposed once
            // rendering has finished.
            List<MemoryStream> imageStreams = new();

            var imageChunks = new List<RawImageChunkWithIndexP>();
            ChromeImageToPdfRequestStreamP.Types.InfoP? info = null;
            try
            {
                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case ChromeImageToPdfRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case ChromeImageToPdfRequestStreamP.RequestOneofCase.RawImagesChunk:
                            imageChunks.Add(requestStream.Current.RawImagesChunk);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }


                // This query is deferred: the MemoryStreams and bitmaps are created only when
                // PrepareImageByteArraysWithFileFormats enumerates it. imageStreams is therefore
                // filled during that call, before the Dispose loop runs.
                var images =
                    imageChunks
                        .GroupBy(x => x.ImageIndex)
                        .ToList()
                        .Select(group =>
                        group
                        .SelectMany(x => x.RawImageChunk.ToByteArray())
                    .ToArray())
                        .Select(x =>
                        {
                            // The stream is not disposed here because the bitmap is built from it
                            // and is only used later, during rendering.
                            var ms = new MemoryStream(x);
                            imageStreams.Add(ms);

                            return new AnyBitmap(ms);
                        });

                var imagesWithFileFormats = ImageHelpers.PrepareImageByteArraysWithFileFormats(images);

                // The first argument is null and the images come only from imagesWithFileFormats;
                // the same Info defaults apply as in the files variant.
                var pdf = ChromeClient.RenderPDFFromImages(
                    null,
                    imagesWithFileFormats,
                    info != null ? EnumConverter.FromProto(info.ImageBehavior) : ImageBehavior.CenteredOnPage,
                    info != null ? RenderingConverter.FromProto(info.RenderOptions, PdfClientAccessor.PdfClient, null) : null);
                // Runs only after RenderPDFFromImages returns, so the bitmaps' streams stay open
                // for the whole render.
                imageStreams.ForEach(x => x.Dispose());

                var documentId = ObjectStore.AddDocument(pdf);

                var response = new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = documentId.RemoteId
                    }
                };

                return response;
            }
            catch (Exception ex)
            {
                return new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex),
                };
            }
        }

        /// <summary>
        /// Builds a PDF from HTML sent in string pieces. Unlike the image handlers, this one needs
        /// an Info message, because both its render and HTTP options are read without a null check.
        /// </summary>
        public override async Task<PdfDocumentResultP> Chrome_Render_FromHtml(IAsyncStreamReader<ChromeRenderPdfDocumentFromHtmlRequestStreamP> requestStream, ServerCallContext context)
        {
            var htmlChunks = new List<string>();
            // If no Info arrives, info! below dereferences null; the resulting exception is
            // returned through the catch.
            ChromeRenderPdfDocumentFromHtmlRequestStreamP.Types.InfoP? info = null;
            try
            {
                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case ChromeRenderPdfDocumentFromHtmlRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case ChromeRenderPdfDocumentFromHtmlRequestStreamP.RequestOneofCase.HtmlChunk:
                            htmlChunks.Add(requestStream.Current.HtmlChunk);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Joins with no separator, so a split anywhere gives back the exact text. Example:
                // "<p>He" and "llo</p>" become "<p>Hello</p>".
                var html = string.Join("", htmlChunks);

                var pdf = ChromeClient.RenderPDFFromHTML(
                        html,
                        null,
                        null,
                        RenderingConverter.FromProto(info!.RenderOptions, PdfClientAccessor.PdfClient, null),
                        RenderingConverter.FromProto(info.HttpOptions))
                    .ToDocument("", "");

                // Stored the same way as the image results, and referred to by RemoteId.
                var documentId = ObjectStore.AddDocument(pdf);

                var response = new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = documentId.RemoteId
                    }
                };
                return response;
            }
            catch (Exception ex)
            {
                return new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex),
                };
            }
        }

        /// <summary>
        /// Rebuilds a ZIP archive from byte chunks and renders it with ChromeClient, using
        /// info.MainFile and the converted render and HTTP options. Info is required here too.
        /// </summary>
        public override async Task<PdfDocumentResultP> Chrome_Render_FromZipFile(IAsyncStreamReader<ChromeRenderPdfDocumentFromZipFileRequestStreamP> requestStream, ServerCallContext context)
        {
            var zipArchiveChunks = new List<byte[]>();
            ChromeRenderPdfDocumentFromZipFileRequestStreamP.Types.InfoP? info = null;
            try
            {
                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case ChromeRenderPdfDocumentFromZipFileRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case ChromeRenderPdfDocumentFromZipFileRequestStreamP.RequestOneofCase.ZipChunk:
                            // Each protobuf ByteString is turned into its own byte array, because
                            // the chunks are flattened into one array after the stream ends.
                            zipArchiveChunks.Add(requestStream.Current.ZipChunk.ToByteArray());
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Concatenates in arrival order. Example: chunks of 3 and 2 bytes give a 5-byte
                // archive, so chunks must be sent in archive order.
                var zipArchiveBytes = zipArchiveChunks.SelectMany(x => x).ToArray();

                var pdf = ChromeClient.RenderPDFFromZIP(
                        zipArchiveBytes,
                        info!.MainFile,
                        RenderingConverter.FromProto(info.RenderOptions, PdfClientAccessor.PdfClient, null),
                        RenderingConverter.FromProto(info.HttpOptions))
                    .ToDocument("", "");

                // The rendered archive becomes a stored document like the other handlers' results.
                var documentId = ObjectStore.AddDocument(pdf);

                var response = new PdfDocumentResultP
                {
                    Result = new PdfDocumentP
                    {
                        DocumentId = documentId.RemoteId
                    }
                };
                return response;
            }
            catch (Exception ex)
            {
                return new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex),
                };
            }
        }

        /// <summary>
        /// Measures streamed HTML using the render and HTTP options from the required Info message.
        /// It returns a width and height instead of a document id.
        /// </summary>
        public override async Task<SizeResultP> Chrome_Render_MeasureHtml(IAsyncStreamReader<ChromeRenderMeasureHtmlRequestStreamP> requestStream, ServerCallContext context)
        {
            var htmlChunks = new List<string>();
            ChromeRenderMeasureHtmlRequestStreamP.Types.InfoP? info = null;
            try
            {
                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case ChromeRenderMeasureHtmlRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case ChromeRenderMeasureHtmlRequestStreamP.RequestOneofCase.HtmlChunk:
                            htmlChunks.Add(requestStream.Current.HtmlChunk);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Reassembles the HTML exactly as Chrome_Render_FromHtml does, so the same
                // chunking rules apply.
                var html = string.Join("", htmlChunks);

                // Nothing is added to ObjectStore, and only the width and height are returned.
                var size = ChromeClient.RenderMeasureHtml(
                        new IronPdf.Rendering.HtmlToMeasure() { Html = html },
                        RenderingConverter.FromProto(info!.RenderOptions, PdfClientAccessor.PdfClient, null),
                        RenderingConverter.FromProto(info.HttpOptions));

                // Copies only the width and height from the measured size into the reply.
                var response = new SizeResultP
                {
                    Result = new SizeP
                    {
                        Width = size.Width,
                        Height = size.Height
                    }
                };
                return response;
            }
            catch (Exception ex)
            {
                // Measurement failures are reported in the body the same way as the document
                // handlers' failures.
                return new SizeResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex),
                };
            }
        }
    }
}
