/*
 * Reads the objects on a page through the form collection calls (text, paths, images, characters
 * and fonts), and merges one page's objects onto another. Each test draws into a new document from
 * the shared server. Places are checked with ranges rather than exact numbers where glyph bounds
 * can differ. The merge tests use BaseAndStamp and read the order of the page text to tell whether
 * the stamp went over or under the base.
 */
using Dalranor;
using Grpc.Core;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium2
{
    /// <summary>
    /// The objects of a page read through the server, and pages' objects merged onto another page.
    /// </summary>
    [Collection("Server")]
    public class PageObjectRpcTests
    {
        private readonly ServerFixture _server;
        private readonly IronPdfService.IronPdfServiceClient _client;

        public PageObjectRpcTests(ServerFixture server)
        {
            _server = server;
            _client = server.Client;
        }

        [Fact]
        public void GetTextObjectCollectionGivesTheDrawnTextWithItsPlace()
        {
            var document = _server.NewDocument();
            // Drawn at y 600, so the bottom of the text is expected at or just below 600.
            _server.DrawText(document, "Hello", y: 600);

            var text = _client.Pdfium_Form_GetTextObjectCollection(new PdfiumGetTextObjectCollectionRequestP { Document = document }).Result.Value.Single();

            // The color is a hex RGBA string: black with full alpha.
            Assert.Equal(("Hello", "#000000FF"), (text.Contents, text.Color));
            Assert.InRange(text.Left, 71, 74);
            Assert.InRange(text.Bottom, 595, 601);
        }

        [Fact]
        public void GetPathObjectCollectionGivesTheBordersOfCombinedPages()
        {
            // One source page on a two-column grid fills only one cell, so a single border is
            // expected.
            var combined = _client.Pdfium_Form_PagenateDocument(new PdfiumPagenateDocumentRequestP
            {
                Document = _server.NewDocument(), NewWidth = 842, NewHeight = 595, Cols = 2, Rows = 1, DrawBorders = true
            }).Result;

            var paths = _client.Pdfium_Form_GetPathObjectCollection(new PdfiumGetPathObjectCollectionRequestP { Document = combined }).Result.Value;

            var border = Assert.Single(paths);
            Assert.True(border.IsStroked);
            // The first cell is half of 842 wide, so its border's right edge is near 421 and its
            // top is near the page height of 595.
            Assert.InRange(border.Right, 420, 422);
            Assert.InRange(border.Top, 594, 596);
        }

        [Fact]
        public void GetImageObjectCollectionStreamsTheImagesOfThePage()
        {
            // A 40 by 20 pixel image.
            var document = _server.ImageDocument(Png(40, 20));

            // The images come back as a server stream, and the first message holds the page's
            // images.
            using var call = _client.Pdfium_Form_GetImageObjectCollection(new PdfiumGetImageObjectCollectionRequestP { Document = document });
            Assert.True(call.ResponseStream.MoveNext().Result);
            var image = call.ResponseStream.Current.Result.Value.Single();

            // The image is expected to cover 30 by 15, three quarters of its pixel size, starting
            // at the page origin.
            Assert.Equal((0d, 0d, 30d, 15d), (image.Left, image.Bottom, image.Right, image.Top));
            using var bitmap = SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32>(image.ImageData.ToByteArray());
            // Pixels a few in from each side are sampled: red is expected on the left and blue on
            // the right.
            Assert.True(bitmap[2, 2].R > 200 && bitmap[bitmap.Width - 3, 2].B > 200);
        }

        [Fact]
        public void GetCharObjectCollectionGivesOneBoxPerCharacter()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Hi");

            var chars = _client.Pdfium_Form_GetCharObjectCollection(new PdfiumGetCharObjectCollectionRequestP { Document = document }).Result.Value;

            // Characters come in text order, and each box must end at or before the next one
            // begins, allowing 0.5 of slack.
            Assert.Equal(new[] { "H", "i" }, chars.Select(c => c.Contents));
            Assert.True(chars[0].Right <= chars[1].Left + 0.5 && chars[0].Left >= 71);
        }

        [Fact]
        public void GetFontInfoCollectionListsTheFontsTheTextUses()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "typed", "Courier");

            var fonts = _client.Pdfium_Form_GetFontInfoCollection(new PdfiumGetFontInfoCollectionRequestP { Document = document }).Result.Value;

            // Other fonts may be listed; Courier must appear once and, as a standard font, not
            // embedded.
            var courier = Assert.Single(fonts, f => f.Name == "Courier");
            Assert.False(courier.IsEmbedded);
            // A font stored in the file has a positive object number.
            Assert.True(courier.ObjNum > 0);
        }

        private (PdfDocumentP, PdfDocumentP) BaseAndStamp()
        {
            var document = _server.NewDocument();
            _server.DrawText(document, "Base");
            var stamp = _server.NewDocument();
            // The stamp text sits at y 300, apart from the base text.
            _server.DrawText(stamp, "Stamp", y: 300);
            return (document, stamp);
        }

        [Fact]
        public void MergePageObjectsAppendPutsTheObjectsOverThePage()
        {
            var (document, stamp) = BaseAndStamp();

            // Append places the stamp's objects after the page's own, so they are drawn on top and
            // the page text reads Base and then Stamp.
            Ok(_client.Pdfium_Page_MergePageObjectsAppend(new PdfiumMergePageObjectsAppendRequestP { SrcDocument = stamp, SrcPageIndex = 0, DestDocument = document, DestPageIndex = 0 }));

            // Read from a saved and reopened copy, so the merge must be in the file.
            Assert.StartsWith("BaseStamp", _server.PageText(_server.FromBytes(_server.GetBytes(document))));
        }

        [Fact]
        public void MergePageObjectsPrependPutsTheObjectsUnderThePage()
        {
            var (document, stamp) = BaseAndStamp();

            Ok(_client.Pdfium_Page_MergePageObjectsPrepend(new PdfiumMergePageObjectsPrependRequestP { SrcDocument = stamp, SrcPageIndex = 0, DestDocument = document, DestPageIndex = 0 }));

            // Prepend places the stamp's objects first, under the base, so the text reads Stamp
            // and then Base.
            Assert.Equal("StampBase", _server.PageText(document));
        }

        [Fact]
        public void MergingFromAPageTheSourceLacksIsReportedInTheReply()
        {
            var (document, stamp) = BaseAndStamp();

            // The stamp document has one page, so index 3 is out of range.
            var result = _client.Pdfium_Page_MergePageObjectsAppend(new PdfiumMergePageObjectsAppendRequestP { SrcDocument = stamp, SrcPageIndex = 3, DestDocument = document, DestPageIndex = 0 });

            Assert.NotNull(result.Exception);
            // The failed merge leaves the destination page as it was.
            Assert.Equal("Base", _server.PageText(document));
        }
    }
}
