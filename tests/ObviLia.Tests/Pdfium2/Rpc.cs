using Dalranor;
using Google.Protobuf;
using Grpc.Core;
using ObviLia.Tests.Server;
using Xunit;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// Calls the server tests share: drawing onto a document made through the server, its text
    /// objects, images, layout and rendering, client streams of one info message and byte chunks, and
    /// the test files they send.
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

        /// <summary>
        /// The page count and the first page's size in points, rounded.
        /// </summary>
        public static (int Pages, double Width, double Height) Layout(this ServerFixture server, PdfDocumentP document)
        {
            var bounds = server.Client.Pdfium_Page_GetPageBounds(new PdfiumGetPageBoundsRequestP { Document = document }).Result;
            return (server.Client.Pdfium_Page_GetPageCount(new PdfiumGetPageCountRequestP { Document = document }).Result,
                Math.Round(bounds.Right - bounds.Left), Math.Round(bounds.Top - bounds.Bottom));
        }

        public static int ImageCount(this ServerFixture server, PdfDocumentP document)
        {
            using var call = server.Client.Pdfium_Image_ExtractAllImages(new PdfiumExtractAllImagesRequestP { Document = document });
            var images = new HashSet<int>();
            while (call.ResponseStream.MoveNext().Result)
            {
                Assert.Null(call.ResponseStream.Current.Exception?.Message);
                images.Add(call.ResponseStream.Current.RawImagesChunk.ImageIndex);
            }
            return images.Count;
        }

        /// <summary>The first page rendered at 72 dpi (one pixel a point).</summary>
        public static SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32> Render(this ServerFixture server, PdfDocumentP document)
        {
            using var call = server.Client.Pdfium_Image_PdfToImages(new PdfiumPdfToImagesRequestP { Document = document, PageIndexes = { 0 }, Dpi = 72 });
            var bytes = new List<byte>();
            while (call.ResponseStream.MoveNext().Result)
            {
                Assert.Null(call.ResponseStream.Current.Exception);
                bytes.AddRange(call.ResponseStream.Current.RawImagesChunk.RawImageChunk);
            }
            return SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32>(bytes.ToArray());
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

        /// <summary>The saved file's text with its Flate streams inflated in place.</summary>
        public static string Inflated(byte[] pdf) =>
            System.Text.RegularExpressions.Regex.Replace(System.Text.Encoding.Latin1.GetString(pdf), @"(?s)stream\r?\n(.*?)endstream", m =>
            {
                try
                {
                    using var zlib = new System.IO.Compression.ZLibStream(new MemoryStream(System.Text.Encoding.Latin1.GetBytes(m.Groups[1].Value)), System.IO.Compression.CompressionMode.Decompress);
                    return new StreamReader(zlib, System.Text.Encoding.Latin1).ReadToEnd();
                }
                catch (InvalidDataException)
                {
                    return m.Value;
                }
            });

        public static byte[] FontFile()
        {
            using var stream = IronSoftware.Pdfium.Extensions.Util.GetEmbeddingFontFile();
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return copy.ToArray();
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
