/*
 * Sends stamping, header and footer, layering, PDF/A and PDF/UA conversion, image compression and
 * structure-tree removal requests to the shared server, then checks the result in rendered pixels
 * or in the saved file's text. Each test makes its own document through the fixture and reads it
 * back through the same fixture, so the document ids in requests and reads always refer to one
 * server-side store. Streaming calls build a message sequence where the Info message carrying the
 * document goes first and the image chunks follow.
 */
using System.Text;
using Dalranor;
using ObviLia.Tests.Server;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// Watermarks, text headers and footers and layers stamped onto documents made through the
    /// server; PDF/A and PDF/UA conversion, image compression and removing the structure tree,
    /// checked in the saved bytes.
    /// </summary>
    [Collection("Server")]
    public class StampConversionRpcTests
    {
        private readonly ServerFixture _server;
        /// <summary>
        /// Taken from the fixture so that every call reaches the server that holds the fixture's
        /// documents.
        /// </summary>
        private readonly IronPdfService.IronPdfServiceClient _client;

        public StampConversionRpcTests(ServerFixture server)
        {
            _server = server;
            _client = server.Client;
        }

        /// <summary>
        /// Latin-1 maps each byte to exactly one char, so regexes and substring checks over the
        /// binary PDF match byte for byte.
        /// </summary>
        private string Saved(PdfDocumentP document) => Encoding.Latin1.GetString(_server.GetBytes(document));

        [Fact]
        public void StampBackgroundWatermarkTilesTheImageOverThePage()
        {
            var document = _server.NewDocument();

            // Prepend puts the Info message ahead of the image chunks, so the server learns the
            // target document before any image bytes arrive.
            Ok(Send(_client.Pdfium_Stamp_StampBackgroundWatermark(), Chunks(Png(), 100).Select(c => new PdfiumStampBackgroundWatermarkRequestStreamP { ImageBytes = c })
                .Prepend(new PdfiumStampBackgroundWatermarkRequestStreamP { Info = new() { Document = document } })));

            // Three tiles across, 204 x 102 points each, rows from the top down.
            using var page = _server.Render(document);
            // Only the red and blue channels are compared. x 254 lies in the second tile (204 to
            // 408), so the last check covers tiling beyond the first tile and near the page foot.
            Assert.Equal((255, 0), (page[50, 50].R, page[50, 50].B));
            Assert.Equal((0, 255), (page[150, 50].R, page[150, 50].B));
            Assert.Equal((255, 0), (page[254, 780].R, page[254, 780].B));
        }

        [Fact]
        public void StampStampFooterWatermarkPutsTheImageAndItsLinkAtTheFoot()
        {
            var document = _server.NewDocument();

            Ok(Send(_client.Pdfium_Stamp_StampStampFooterWatermark(), Chunks(Png(), 100).Select(c => new PdfiumStampFooterWatermarkRequestStreamP { ImageBytes = c })
                .Prepend(new PdfiumStampFooterWatermarkRequestStreamP { Info = new() { Document = document } })));

            // 60% of the page width, centred on the foot: x 122.4 to 489.6, 183.6 high.
            using var page = _server.Render(document);
            // x 130 is just inside the left edge at 122.4, and x 480 is just inside the right edge
            // at 489.6. The white pixel at x 100 falls left of the image, which shows it is not
            // stretched across the full width.
            Assert.Equal((255, 0), (page[130, 780].R, page[130, 780].B));
            Assert.Equal((0, 255), (page[480, 700].R, page[480, 700].B));
            Assert.Equal(new Rgba32(255, 255, 255), page[100, 780]);
            // The footer stamp also adds a link annotation, which can only be seen in the saved
            // bytes.
            Assert.Matches(@"/Subtype\s*/Link", Saved(document));
        }

        [Fact]
        public void AddTextHeaderFooterWritesTheTextsWithPageNumbersAndTheDividerLine()
        {
            var document = _server.NewDocument();
            // On a one-page document, the header placeholders should expand to page 1 and a total
            // of 1.
            var options = new ChromePdfRenderOptionsP
            {
                TextHeader = new ChromeTextHeaderFooterP { CenterText = "Page {page} of {total-pages}" },
                TextFooter = new ChromeTextHeaderFooterP { LeftText = "Foot", DrawDividerLine = true }
            };

            Ok(_client.Pdfium_HeaderFooter_AddTextHeaderFooter(new PdfiumAddTextHeaderFooterRequestP { Document = document, Options = options }));

            Assert.Equal(new[] { "Page 1 of 1", "Foot" }, _server.Texts(document));
            // The divider line is the only path drawn, so exactly one path object shows that the
            // footer line was added and the texts added no paths.
            Assert.Single(_client.Pdfium_Form_GetPathObjectCollection(new PdfiumGetPathObjectCollectionRequestP { Document = document }).Result.Value);
        }

        [Fact]
        public void AddBackgroundForegroundLaysTheSourcePageUnderOrOverThePages()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Base");
            var layer = _server.NewDocument();
            _server.DrawText(layer, "Layer", y: 300);

            // The same source page is layered twice with different modes. The expected text order,
            // with one copy before the base text and one after, shows that the two modes place the
            // layer on opposite sides of the existing content.
            Ok(_client.Pdfium_BackgroundForeground_AddBackgroundForeground(new PdfiumAddBackgroundForegroundRequestP
            {
                DestinationPdf = document, SourcePdf = layer, LayerMode = new PdfiumLayerModeP { EnumValue = 1 }, DestPageIndices = { 0 }
            }));
            Ok(_client.Pdfium_BackgroundForeground_AddBackgroundForeground(new PdfiumAddBackgroundForegroundRequestP
            {
                DestinationPdf = document, SourcePdf = layer, LayerMode = new PdfiumLayerModeP { EnumValue = 0 }, DestPageIndices = { 0 }
            }));

            Assert.Equal("LayerBaseLayer", _server.PageText(document));
        }

        /// <summary>
        /// The conversion is a streaming call that is given a single Info message. Its reply is
        /// returned so callers can inspect either the result or the exception.
        /// </summary>
        private PdfDocumentResultP ConvertToPdfA(PdfDocumentP document, int version) =>
            Send(_client.Pdfium_ConvertToPdfA(), new[] { new PdfiumConvertToPdfARequestStreamP { Info = new() { Document = document, ConvtVer = version } } });

        [Fact]
        public void ConvertToPdfAWritesTheConformanceMarks()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Archived");

            var result = ConvertToPdfA(document, 2);

            // An unchanged document id means the conversion altered the document in place rather
            // than making a new one.
            Assert.Equal(document.DocumentId, result.Result.DocumentId);
            var saved = Saved(document);
            Assert.Contains("<pdfaid:part>2</pdfaid:part>", saved);
            Assert.Contains("<pdfaid:conformance>B</pdfaid:conformance>", saved);
            Assert.Contains("/OutputIntents", saved);
        }

        [Fact]
        public void ConvertToAPdfAVersionThereIsNotIsReportedInTheReply()
        {
            // The unsupported version comes back as an exception in the reply; the call itself
            // does not throw.
            Assert.NotNull(ConvertToPdfA(_server.NewDocument(), 4).Exception);
        }

        [Fact]
        public void ConvertToPdfUAWritesTheLanguageStructureAndMark()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Accessible");

            Ok(_client.Pdfium_ConvertToPdfUA(new PdfiumConvertToPdfUARequestP { Document = document, Lang = 135 }));

            var saved = Saved(document);
            Assert.Contains("/Lang(en-US)", saved);
            Assert.Contains("/StructTreeRoot", saved);
            Assert.Contains("<pdfuaid:part>1</pdfuaid:part>", saved);
        }

        /// <summary>A 96 x 64 pixel PNG of gradients.</summary>
        private static byte[] Gradient()
        {
            // Every channel stays below 256, so the byte casts never wrap. For example, x 95 and y
            // 63 give 190, 189, and 5985 % 251 = 212.
            var image = new Image<Rgba32>(96, 64);
            for (var y = 0; y < 64; y++)
                for (var x = 0; x < 96; x++)
                    image[x, y] = new Rgba32((byte)(x * 2), (byte)(y * 3), (byte)(x * y % 251));
            using var png = new MemoryStream();
            image.SaveAsPng(png);
            return png.ToArray();
        }

        [Fact]
        public void CompressImagesRewritesTheImagesAsJpeg()
        {
            // Saving and reopening gives a document parsed from a file, so its image is stored as
            // it would be in a real PDF.
            var document = _server.FromBytes(_server.GetBytes(_server.ImageDocument(Gradient())));
            // This confirms no JPEG is present beforehand, so a DCTDecode found later can only
            // come from the compression.
            Assert.DoesNotContain("/DCTDecode", Saved(document));

            Ok(_client.Pdfium_Compress_CompressImages(new PdfiumCompressImagesRequestP { Document = document, Quality = 60 }));

            var saved = Saved(document);
            // [^>]* keeps each match inside a single dictionary, so the filter, height and width
            // must all belong to the 96 by 64 image.
            Assert.Matches(@"/DCTDecode[^>]*/Height 64[^>]*/Width 96", saved);
            Assert.DoesNotMatch(@"/FlateDecode[^>]*/Height 64[^>]*/Width 96", saved);
        }

        [Fact]
        public void CompressImagesRewritesAnImageDrawnInAFormObject()
        {
            var document = _server.NewDocument();
            // The desired size equals the bitmap's pixel size, so the regexes below can find the
            // image by its 96 by 64 dimensions.
            Ok(Send(_client.Pdfium_Image_DrawBitmap(), Chunks(Gradient()).Select(c => new PdfiumDrawBitmapRequestStreamP { RawImageChunk = c })
                .Prepend(new PdfiumDrawBitmapRequestStreamP { Info = new() { Document = document, PageIndexes = { 0 }, X = 10, Y = 20, DesiredWidth = 96, DesiredHeight = 64 } })));

            Ok(_client.Pdfium_Compress_CompressImages(new PdfiumCompressImagesRequestP { Document = document, Quality = 60 }));

            var saved = Saved(document);
            Assert.Matches(@"/DCTDecode[^>]*/Height 64[^>]*/Width 96", saved);
            Assert.DoesNotMatch(@"/FlateDecode[^>]*/Height 64[^>]*/Width 96", saved);
        }

        [Fact]
        public void RemoveStructTreeTakesTheStructureTreeOut()
        {
            var document = _server.NewDocument();
            // The PDF/UA conversion writes a StructTreeRoot first, so the removal has a tree to
            // take out.
            Ok(_client.Pdfium_ConvertToPdfUA(new PdfiumConvertToPdfUARequestP { Document = document, Lang = 7 }));

            Ok(_client.Pdfium_Compress_RemoveStructTree(new PdfiumRemoveStructTreeRequestP { Document = document }));

            Assert.DoesNotContain("/StructTreeRoot", Saved(document));
        }
    }
}
