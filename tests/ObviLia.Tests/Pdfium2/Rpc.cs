using Dalranor;
using Google.Protobuf;
using Grpc.Core;
using ObviLia.Tests.Server;
using Xunit;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// Calls the tests of this folder share: drawing onto a document made through the server, its
    /// text objects, and client streams of one info message and byte chunks.
    /// </summary>
    internal static class Rpc
    {
        public static void DrawText(this ServerFixture server, PdfDocumentP document, string text, string font = "Helvetica", double y = 700, int page = 0)
        {
            Ok(server.Client.Pdfium_Text_DrawText(new PdfiumDrawTextRequestP
            {
                Document = document, Text = text, FontName = font, FontSize = 20, PageIndex = page, X = 72, Y = y, Color = "#000000", Scale = 1
            }));
        }

        public static List<string> Texts(this ServerFixture server, PdfDocumentP document, int page = 0)
        {
            var result = server.Client.Pdfium_Form_GetTextObjectCollection(new PdfiumGetTextObjectCollectionRequestP { Document = document, PageIndex = page });
            Assert.Null(result.Exception);
            return result.Result.Value.Select(t => t.Contents).ToList();
        }

        /// <summary>
        /// The page's text as its characters give it (text in form XObjects included), without
        /// the line breaks between objects.
        /// </summary>
        public static string PageText(this ServerFixture server, PdfDocumentP document, int page = 0)
        {
            var result = server.Client.Pdfium_Form_GetCharObjectCollection(new PdfiumGetCharObjectCollectionRequestP { Document = document, PageIndex = page });
            Assert.Null(result.Exception);
            return string.Concat(result.Result.Value.Select(c => c.Contents)).Replace("\r\n", "");
        }

        public static void Ok(EmptyResultP result)
        {
            Assert.Null(result.Exception);
        }

        /// <summary>
        /// Sends the messages of a client stream and returns the reply.
        /// </summary>
        public static TResult Send<TRequest, TResult>(AsyncClientStreamingCall<TRequest, TResult> call, IEnumerable<TRequest> messages)
        {
            using (call)
            {
                foreach (var message in messages)
                {
                    call.RequestStream.WriteAsync(message).Wait();
                }
                call.RequestStream.CompleteAsync().Wait();
                return call.ResponseAsync.Result;
            }
        }

        public static IEnumerable<ByteString> Chunks(byte[] bytes, int size = 4096)
        {
            return bytes.Chunk(size).Select(ByteString.CopyFrom);
        }

        /// <summary>
        /// A document of one page the image's size (0.75 points a pixel) holding the image.
        /// </summary>
        public static PdfDocumentP ImageDocument(this ServerFixture server, byte[] png)
        {
            var result = Send(server.Client.Chrome_Image_ImageToPdf(), Chunks(png)
                .Select(c => new ChromeImageToPdfRequestStreamP { RawImagesChunk = new RawImageChunkWithIndexP { RawImageChunk = c } })
                .Prepend(new ChromeImageToPdfRequestStreamP { Info = new() { ImageBehavior = new() { EnumValue = 3 } } }));
            Assert.Null(result.Exception);
            return result.Result;
        }

        /// <summary>
        /// A PNG of a red left half and a blue right half.
        /// </summary>
        public static byte[] Png(int width = 40, int height = 20)
        {
            using var image = new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(width, height);
            for (var y = 0; y < height; y++)
                for (var x = 0; x < width; x++)
                    image[x, y] = x < width / 2 ? new SixLabors.ImageSharp.PixelFormats.Rgba32(255, 0, 0) : new SixLabors.ImageSharp.PixelFormats.Rgba32(0, 0, 255);
            using var stream = new MemoryStream();
            SixLabors.ImageSharp.ImageExtensions.SaveAsPng(image, stream);
            return stream.ToArray();
        }
    }
}
