/*
 * Exercises the text and image calls end to end, mostly on a two-page document of 144 × 72 and 72
 * × 144 points. Text is drawn with Draw and checked through ExtractAllText, whose result starts
 * with the page text and then the Notice. Images go up as a client stream of PNG chunks after an
 * Info message, and come back as server streams that Images reassembles by image index. The
 * redaction tests check the text read back and also search the saved bytes, so content hidden only
 * from rendering or extraction would still be found.
 */
using Dalranor;
using Grpc.Core;
using ObviLia.Tests.Server;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium
{
    /// <summary>
    /// The text and image rpcs over gRPC. Unlicensed text extraction keeps the first 100
    /// characters and appends a notice after four newlines.
    /// </summary>
    [Collection("Server")]
    public class TextImageRpcTests
    {
        /// <summary>
        /// Each extraction result is expected to start with the kept text followed by this, so an
        /// empty page gives a result starting with Notice itself.
        /// </summary>
        private const string Notice = "\n\n\n\nTo extract all of the page text";

        private readonly ServerFixture _server;

        public TextImageRpcTests(ServerFixture server)
        {
            _server = server;
        }

        private IronPdfService.IronPdfServiceClient Client => _server.Client;

        private EmptyResultP Draw(PdfDocumentP document, string text, int page = 0, double y = 100)
        {
            // Draws 12-point black Helvetica at x 20 and y 100 by default; y counts up from the
            // bottom of the page.
            return Client.Pdfium_Text_DrawText(new PdfiumDrawTextRequestP { Document = document, Text = text, FontName = "Helvetica", FontSize = 12, PageIndex = page, X = 20, Y = y, Color = "#000000" });
        }

        private string Text(PdfDocumentP document, params int[] pages)
        {
            // An empty pages list asks for the whole document.
            var result = Client.Pdfium_Text_ExtractAllText(new PdfiumExtractAllTextRequestP { Document = document, PageIndexes = { pages } });
            Assert.Null(result.Exception);
            return result.Result;
        }

        /// <summary>
        /// The images of a stream, by image index.
        /// </summary>
        private static List<byte[]> Images(IAsyncStreamReader<ImagesResultStreamP> stream)
        {
            // A SortedDictionary keyed by ImageIndex lets chunks of one image be appended in
            // arrival order even if images are interleaved, and returns the images in index order.
            var images = new SortedDictionary<int, List<byte>>();
            while (stream.MoveNext().Result)
            {
                Assert.Null(stream.Current.Exception);
                var chunk = stream.Current.RawImagesChunk;
                (images.TryGetValue(chunk.ImageIndex, out var bytes) ? bytes : images[chunk.ImageIndex] = new List<byte>()).AddRange(chunk.RawImageChunk);
            }
            // Each image's chunks are joined into one byte array.
            return images.Values.Select(b => b.ToArray()).ToList();
        }

        /// <summary>
        /// A red 4 x 2 pixel PNG drawn at 10, 20 as 40 x 20 points on the given pages.
        /// </summary>
        private EmptyResultP DrawBitmap(PdfDocumentP document, params int[] pages)
        {
            // Every pixel of the 4 × 2 image is pure red, so any sampled pixel of it must read
            // red.
            using var image = new Image<Rgba32>(4, 2, new Rgba32(255, 0, 0));
            using var png = new MemoryStream();
            image.SaveAsPng(png);
            // The first stream message is Info, with the target pages, position and size in
            // points; the PNG bytes follow through Chunks with 50 as its size argument.
            return Send(Client.Pdfium_Image_DrawBitmap(), Chunks(png.ToArray(), 50).Select(chunk => new PdfiumDrawBitmapRequestStreamP { RawImageChunk = chunk })
                .Prepend(new PdfiumDrawBitmapRequestStreamP { Info = new PdfiumDrawBitmapRequestStreamP.Types.InfoP { Document = document, PageIndexes = { pages }, X = 10, Y = 20, DesiredWidth = 40, DesiredHeight = 20 } }));
        }

        private PdfDocumentP TwoPages()
        {
            // Page 0 is 144 wide and 72 high, page 1 is 72 wide and 144 high, which lets rendering
            // tests tell the pages apart by size.
            return Client.Pdfium_Page_Merge(new PdfiumPdfDocumentMergeRequestP { Documents = { _server.NewDocument(144, 72), _server.NewDocument(72, 144) } }).Result;
        }

        [Fact]
        public void DrawTextPutsTheTextOnTheGivenPage()
        {
            var document = TwoPages();

            Assert.Null(Draw(document, "Second page", page: 1, y: 50).Exception);

            // Nothing was drawn on page 0, so its text starts straight with the notice.
            Assert.StartsWith(Notice, Text(document, 0));
            Assert.StartsWith("Second page" + Notice, Text(document, 1));
        }

        [Fact]
        public void ExtractAllTextJoinsThePagesAndKeeps100CharactersWhenUnlicensed()
        {
            var document = TwoPages();
            Draw(document, "One", page: 0, y: 30);
            Draw(document, new string('x', 120), page: 1, y: 30);

            var text = Text(document);

            // The pages are joined by four newlines and the 100-character limit counts them: 3 for
            // One, 4 for the newlines and 93 x's make 100, so the last 27 of the 120 x's are cut.
            Assert.StartsWith("One\n\n\n\n" + new string('x', 93) + Notice, text);
        }

        [Fact]
        public void DrawTextOnAPagePastTheEndIsReportedInTheReply()
        {
            var result = Draw(_server.NewDocument(), "Nowhere", page: 1);

            // A new document has one page, so page 1 is past the end.
            Assert.Contains("Invalid page index of 1", result.Exception.Message);
        }

        [Fact]
        public void ReplaceTextSwapsEveryMatch()
        {
            var document = _server.NewDocument();
            Draw(document, "Hello world, bye world");

            Assert.Null(Client.Pdfium_Text_ReplaceText(new PdfiumReplaceTextRequestP { Document = document, PageIndex = 0, CurrentText = "world", NewText = "there" }).Exception);

            // Both occurrences of world are replaced, not only the first.
            Assert.StartsWith("Hello there, bye there" + Notice, Text(document));
        }

        [Fact]
        public void RedactTextReplacesEachCharacterOfTheMatchWithTheFiller()
        {
            var document = _server.NewDocument();
            Draw(document, "The Secret plan");

            // The search text is lowercase while the drawn text has Secret, so the match ignores
            // case.
            var result = Client.Pdfium_Text_RedactText(new PdfiumRedactTextRequestP { Document = document, PageIndex = 0, ReplaceText = "secret", ReplacementText = "*", IsDrawBoxes = true });

            Assert.Null(result.Exception);
            // Each of the six matched characters becomes one asterisk, so the text keeps its
            // length.
            Assert.StartsWith("The ****** plan" + Notice, Text(document));
        }

        [Fact]
        public void RedactRegionsRemovesTheTextInsideTheRegions()
        {
            var document = _server.NewDocument();
            Draw(document, "Keep", y: 300);
            Draw(document, "Drop", y: 100);

            // The region spans y 90 to 120, which holds the Drop text drawn at y 100 but not Keep
            // at y 300.
            var result = Client.Pdfium_Text_RedactRegions(new PdfiumRedactRegionsRequestP { Document = document, PageIndex = 0, Regions = { new Dalranor.Rectangle { X = 0, Y = 90, Width = 300, Height = 30 } } });

            Assert.Null(result.Exception);
            Assert.NotNull(result.Result);
            Assert.StartsWith("Keep" + Notice, Text(document));
        }

        [Fact]
        public void RedactRegionsRemovesTextAndImagesInsideFormObjectsFromTheSavedFile()
        {
            var stamp = _server.NewDocument();
            Draw(stamp, "Secret", y: 30);
            var document = _server.NewDocument();
            // The stamp's page content is appended to the document's page, and the bitmap is drawn
            // on top, so the region holds both merged text and an image.
            Assert.Null(Client.Pdfium_Page_MergePageObjectsAppend(new PdfiumMergePageObjectsAppendRequestP { SrcDocument = stamp, DestDocument = document }).Exception);
            DrawBitmap(document, 0);

            // The region from 0, 0 to 300, 60 covers the text at y 30 and the whole image from 10,
            // 20 to 50, 40.
            var result = Client.Pdfium_Text_RedactRegions(new PdfiumRedactRegionsRequestP { Document = document, PageIndex = 0, Regions = { new Dalranor.Rectangle { X = 0, Y = 0, Width = 300, Height = 60 } } });

            Assert.Null(result.Exception);
            var bytes = _server.GetBytes(document);
            var saved = _server.FromBytes(bytes);
            // 15, 25 was in the image (10, 20 to 50, 40); nothing of the text or the 4 x 2 image stays in the file.
            Assert.Equal(("", new Rgba32(255, 255, 255)), (_server.PageText(saved), _server.Render(saved)[15, 792 - 25]));
            // The search runs over the saved bytes as returned by Inflated, and must find neither
            // the literal string (Secret), the hex pattern, nor a /Width 4 entry like the 4 × 2
            // image would have.
            Assert.DoesNotMatch(@"536563726574|\(Secret\)|/Width 4\b", Inflated(bytes));
        }

        [Fact]
        public void RedactTextLeavesNoneOfTextMergedIntoAReadDocumentInTheSavedFile()
        {
            var stamp = _server.NewDocument();
            Draw(stamp, "Merged secret word");
            // The destination is saved and parsed again first, so the merge goes into a document
            // read from bytes, not one made in memory.
            var document = _server.FromBytes(_server.GetBytes(_server.NewDocument()));
            Assert.Null(Client.Pdfium_Page_MergePageObjectsAppend(new PdfiumMergePageObjectsAppendRequestP { SrcDocument = stamp, DestDocument = document }).Exception);

            Assert.Null(Client.Pdfium_Text_RedactText(new PdfiumRedactTextRequestP { Document = document, PageIndex = 0, ReplaceText = "secret", ReplacementText = "*" }).Exception);

            // (?i) makes the search ignore case, so no form of the word may stay in the saved
            // file, written as text or as hex.
            Assert.DoesNotMatch("(?i)736563726574|secret", Inflated(_server.GetBytes(document)));
        }

        [Fact]
        public void RedactRegionsLeavesTheKeptTextWhereItWas()
        {
            var document = _server.NewDocument();
            Draw(document, "Drop words");
            // Finds the left edge of the single w character of words, read from the page's
            // character objects.
            double WordsLeft() => Client.Pdfium_Form_GetCharObjectCollection(new PdfiumGetCharObjectCollectionRequestP { Document = document }).Result.Value.Single(c => c.Contents == "w").Left;
            var before = WordsLeft();

            // The region spans x 0 to 45 and y 90 to 120, meant to hold Drop while leaving words
            // outside it.
            Assert.Null(Client.Pdfium_Text_RedactRegions(new PdfiumRedactRegionsRequestP { Document = document, PageIndex = 0, Regions = { new Dalranor.Rectangle { X = 0, Y = 90, Width = 45, Height = 30 } } }).Exception);

            // Removing the text in the region must not shift the kept text; the w's left edge must
            // match to two decimal places.
            Assert.Equal(before, WordsLeft(), 2);
        }

        [Fact]
        public void DrawBitmapPlacesTheImageOnEachGivenPageAndExtractionReadsItBack()
        {
            var document = TwoPages();

            Assert.Null(DrawBitmap(document, 0, 1).Exception);

            using var call = Client.Pdfium_Image_ExtractAllImages(new PdfiumExtractAllImagesRequestP { Document = document });
            var images = Images(call.ResponseStream).Select(b => Image.Load<Rgba32>(b)).ToList();
            Assert.Equal(2, images.Count);
            // One image per page gives two extracted images, each decoded back to 4 × 2 with red
            // at its corner pixel 3, 1.
            Assert.All(images, i => Assert.Equal((4, 2, new Rgba32(255, 0, 0)), (i.Width, i.Height, i[3, 1])));
        }

        [Fact]
        public void ExtractAllRawImagesGivesEachImagesEncodedBytes()
        {
            var document = _server.NewDocument();
            DrawBitmap(document, 0);

            using var call = Client.Pdfium_Image_ExtractAllRawImages(new PdfiumExtractAllRawImagesRequestP { Document = document });
            var image = Image.Load<Rgba32>(Images(call.ResponseStream).Single());

            Assert.Equal((4, 2), (image.Width, image.Height));
        }

        [Fact]
        public void PdfToImagesRendersEachPageAtTheDpiWithinTheMaximum()
        {
            var document = TwoPages();
            DrawBitmap(document, 0);

            // At 144 dpi page 0 would be 288 × 144 pixels; MaxWidth 200 scales it to 200 × 100,
            // while page 1 at 144 × 288 is already under the maximum.
            using var call = Client.Pdfium_Image_PdfToImages(new PdfiumPdfToImagesRequestP { Document = document, Dpi = 144, MaxWidth = 200 });
            var images = Images(call.ResponseStream).Select(b => Image.Load<Rgba32>(b)).ToList();

            // Images come back in page order, so the first size belongs to page 0.
            Assert.Equal(new[] { (200, 100), (144, 288) }, images.Select(i => (i.Width, i.Height)));
            // The image's lower left corner is 10, 20 points from the page's: 200/144 pixels a point.
            Assert.Equal(new Rgba32(255, 0, 0), images[0][20, 100 - 30]);
            // Pixel 10, 10 is at about 7.2 points from the left, left of the image's x of 10
            // points, so it must be background white.
            Assert.Equal(new Rgba32(255, 255, 255), images[0][10, 10]);
        }

        [Fact]
        public void PdfToMultiPageTiffImageMakesOneFramePerPageOnTheLargestSize()
        {
            // At 72 dpi the pages are 144 × 72 and 72 × 144 pixels.
            using var call = Client.Pdfium_Image_PdfToMultiPageTiffImage(new PdfiumPdfToMultiPageTiffImageRequestP { Document = TwoPages(), Dpi = 72 });
            var bytes = new List<byte>();
            while (call.ResponseStream.MoveNext().Result)
            {
                Assert.Null(call.ResponseStream.Current.Exception);
                bytes.AddRange(call.ResponseStream.Current.RawImageChunk);
            }

            using var tiff = Image.Load<Rgba32>(bytes.ToArray());
            Assert.Equal(2, tiff.Frames.Count);
            // Every frame takes the largest width and the largest height over the pages, 144 × 144
            // here.
            Assert.Equal((144, 144), (tiff.Width, tiff.Height));
        }

        [Fact]
        public void RenderingAtADpiOutOfRangeIsReportedInTheStream()
        {
            // A dpi of 5 is rejected, and the error arrives as an exception in the first stream
            // message rather than as a failed call.
            using var call = Client.Pdfium_Image_PdfToImages(new PdfiumPdfToImagesRequestP { Document = _server.NewDocument(), Dpi = 5 });

            Assert.True(call.ResponseStream.MoveNext().Result);
            Assert.Contains("Invalid dpi (5)", call.ResponseStream.Current.Exception.Message);
        }
    }
}
