/*
 * Exercises the page calls on multi-page documents built by merging one-page documents of distinct
 * widths, so page order can be read back from the widths. Widths, Bounds and the Ink pixel scan
 * turn each reply or rendering into plain numbers, and each test compares those numbers with
 * values worked out from its inputs. Calls such as RemovePages, InsertPdf and ExtendPage change
 * the given document in place and are checked by reading it again. One test parses a handwritten
 * PDF whose only page takes its MediaBox from its parent node.
 */
using Dalranor;
using ObviLia.Tests.Pdfium2;
using ObviLia.Tests.Server;
using Xunit;

namespace ObviLia.Tests.Pdfium
{
    /// <summary>
    /// The page rpcs over gRPC, on documents of pages of distinct widths made by the server.
    /// </summary>
    [Collection("Server")]
    public class PageRpcTests
    {
        private readonly ServerFixture _server;

        public PageRpcTests(ServerFixture server)
        {
            _server = server;
        }

        private IronPdfService.IronPdfServiceClient Client => _server.Client;

        /// <summary>
        /// One page per width, each 400 points high, joined by Merge.
        /// </summary>
        private PdfDocumentP Pages(params double[] widths)
        {
            // Each width becomes its own 400-point-high document, and Merge returns a new document
            // with their pages in the order of the widths.
            var merged = Client.Pdfium_Page_Merge(new PdfiumPdfDocumentMergeRequestP { Documents = { widths.Select(w => _server.NewDocument(w, 400)) } });
            Assert.Null(merged.Exception);
            return merged.Result;
        }

        private double[] Widths(PdfDocumentP document)
        {
            var pages = Client.Pdfium_Page_GetPages(new PdfiumGetPagesRequestP { Document = document });
            Assert.Null(pages.Exception);
            // Rounding PrintWidth lets the exact page widths in points be compared without float
            // noise.
            return pages.Result.Pages.Select(p => Math.Round(p.PrintWidth)).ToArray();
        }

        private PdfiumPageBoundsP Bounds(PdfDocumentP document, int page = 0)
        {
            var bounds = Client.Pdfium_Page_GetPageBounds(new PdfiumGetPageBoundsRequestP { Document = document, PageIndex = page });
            Assert.Null(bounds.Exception);
            return bounds.Result;
        }

        [Fact]
        public void MergeJoinsThePagesInOrderAndGetPagesDescribesEach()
        {
            var document = Pages(100, 200, 300);

            var pages = Client.Pdfium_Page_GetPages(new PdfiumGetPagesRequestP { Document = document }).Result.Pages;

            Assert.Equal(new double[] { 100, 200, 300 }, Widths(document));
            Assert.Equal(new[] { 0, 1, 2 }, pages.Select(p => p.PageIndex));
            // Width is PrintWidth in millimetres: 200 points × 25.4 / 72 ≈ 70.56, checked to one
            // decimal place.
            Assert.Equal(200 * 25.4 / 72, pages[1].Width, 1);
            // PrintHeight stays in points, 400 as built by Pages.
            Assert.Equal(400, pages[1].PrintHeight, 1);
        }

        [Fact]
        public void GetPageCountCountsThePages()
        {
            Assert.Equal(3, Client.Pdfium_Page_GetPageCount(new PdfiumGetPageCountRequestP { Document = Pages(100, 200, 300) }).Result);
        }

        [Fact]
        public void GetPageReadsThePageAtTheIndex()
        {
            var page = Client.Pdfium_Page_GetPage(new PdfiumGetPageRequestP { Document = Pages(100, 200), Index = 1 }).Result;

            Assert.Equal(1, page.PageIndex);
            Assert.Equal(200, page.PrintWidth, 1);
        }

        [Fact]
        public void PageIndexPastTheEndIsReportedInTheReply()
        {
            // Two pages have indexes 0 and 1, so index 2 is one past the end and must come back as
            // an exception naming page 2.
            var page = Client.Pdfium_Page_GetPage(new PdfiumGetPageRequestP { Document = Pages(100, 200), Index = 2 });

            Assert.NotNull(page.Exception);
            Assert.Contains("page 2", page.Exception.Message);
        }

        [Fact]
        public void CopyPagesMakesANewDocumentOfThePickedPages()
        {
            var document = Pages(100, 200, 300);

            // Indexes are given out of order as 2, 0, and the copy keeps that order, giving widths
            // 300 then 100.
            var copy = Client.Pdfium_Page_CopyPages(new PdfiumCopyPagesRequestP { Document = document, PageIndexes = { 2, 0 } }).Result;

            Assert.NotEqual(document.DocumentId, copy.DocumentId);
            Assert.Equal(new double[] { 300, 100 }, Widths(copy));
            // The source still has three pages, so copying does not take pages out of it.
            Assert.Equal(3, Widths(document).Length);
        }

        [Fact]
        public void RemovePagesReturnsTheCountLeft()
        {
            var document = Pages(100, 200, 300, 400);

            // The indexes are neither sorted nor contiguous; removing pages 3, 0 and 2 of four
            // leaves only the 200-wide page, and the reply is the number of pages left.
            var left = Client.Pdfium_Page_RemovePages(new PdfiumRemovePagesRequestP { Document = document, PageIndexes = { 3, 0, 2 } });

            Assert.Equal(1, left.Result);
            Assert.Equal(new double[] { 200 }, Widths(document));
        }

        [Fact]
        public void InsertPdfPutsTheOtherDocumentsPagesAtTheIndex()
        {
            var document = Pages(100, 200);

            // InsertionIndex 1 puts the inserted pages between the first and second pages of the
            // main document.
            var result = Client.Pdfium_Page_InsertPdf(new PdfiumPdfDocumentInsertRequestP { MainDocument = document, InsertedDocument = Pages(300, 400), InsertionIndex = 1 });

            Assert.Null(result.Exception);
            // The main document is changed in place: 100, then 300 and 400 from the inserted
            // document, then the original second page 200.
            Assert.Equal(new double[] { 100, 300, 400, 200 }, Widths(document));
        }

        [Fact]
        public void SetPagesRotationTurnsOnlyTheGivenPages()
        {
            var document = Pages(100, 200);

            // Only page 1 gets rotation value 3; page 0 must keep value 0.
            Client.Pdfium_Page_SetPagesRotation(new PdfiumSetPagesRotationRequestP { Document = document, PageIndexes = { 1 }, PageRotation = new PdfiumPdfPageRotationP { EnumValue = 3 } });

            var pages = Client.Pdfium_Page_GetPages(new PdfiumGetPagesRequestP { Document = document }).Result.Pages;
            Assert.Equal(new[] { 0, 3 }, pages.Select(p => p.PageRotation.EnumValue));
        }

        [Fact]
        public void ResizePageSetsTheBoundsToTheSize()
        {
            var document = _server.NewDocument(100, 400);

            // The page starts at 100 × 400 points and is resized to 300 × 150, read back as the
            // bounds' width and height.
            Client.Pdfium_Page_ResizePage(new PdfiumResizePageRequestP { Document = document, PageIndex = 0, PageWidth = 300, PageHeight = 150 });

            var bounds = Bounds(document);
            Assert.Equal(300, bounds.Right - bounds.Left, 1);
            Assert.Equal(150, bounds.Top - bounds.Bottom, 1);
        }

        [Fact]
        public void ExtendPageMovesEachEdgeOutward()
        {
            var document = _server.NewDocument(100, 400);

            // Each Ext value moves one edge outward from the 0, 0, 100, 400 box: left 0 - 10 =
            // -10, right 100 + 20 = 120, top 400 + 30 = 430, bottom 0 - 40 = -40.
            Client.Pdfium_Page_ExtendPage(new PdfiumExtendPageRequestP { Document = document, PageIndex = 0, ExtLeft = 10, ExtRight = 20, ExtTop = 30, ExtBot = 40 });

            var bounds = Bounds(document);
            Assert.Equal(new double[] { -10, 120, 430, -40 }, new[] { bounds.Left, bounds.Right, bounds.Top, bounds.Bottom }.Select(v => Math.Round(v)));
        }

        [Fact]
        public void APageTakesTheMediaBoxItInheritsFromThePagesNode()
        {
            // The page object has no MediaBox of its own; only its parent Pages node gives 595 ×
            // 842, so the bounds must come from that inherited box.
            var document = _server.FromBytes(System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj <</Type/Catalog/Pages 2 0 R>> endobj\n" +
                "2 0 obj <</Type/Pages/Kids[3 0 R]/Count 1/MediaBox[0 0 595 842]>> endobj\n3 0 obj <</Type/Page/Parent 2 0 R>> endobj\n" +
                "trailer <</Root 1 0 R>>\n%%EOF\n"));
            Assert.Equal((595d, 842d), (Bounds(document).Right, Bounds(document).Top));

            Client.Pdfium_Page_ExtendPage(new PdfiumExtendPageRequestP { Document = document, PageIndex = 0, ExtRight = 10 });

            // Extending the right edge by 10 moves it from 595 to 605 and leaves the top at 842,
            // so the inherited box is used as the starting point.
            Assert.Equal((605d, 842d), (Bounds(document).Right, Bounds(document).Top));
        }

        [Fact]
        public void TransformPageScalesThenMovesTheContentAndAnnotations()
        {
            var document = _server.NewDocument(300, 300);
            Client.Pdfium_Text_DrawText(new PdfiumDrawTextRequestP { Document = document, Text = "MMM", FontName = "Helvetica", FontSize = 10, X = 10, Y = 20, Color = "#000000" });
            Client.Pdfium_Annotation_AddLinkAnnotation(new PdfiumAddLinkAnnotationRequestP { Document = document, Url = "https://example.com/", X = 10, Y = 20, Width = 30, Height = 40 });

            // Scale 2 then translate 50, 60 maps each point (x, y) to (2x + 50, 2y + 60).
            var result = Client.Pdfium_Page_TransformPage(new PdfiumTransformPageRequestP { Document = document, PageIndex = 0, TranslateX = 50, TranslateY = 60, ScaleX = 2, ScaleY = 2 });

            Assert.Null(result.Exception);
            var annotation = Client.Pdfium_Annotation_GetAnnotationsRequestP(new PdfiumGetAnnotationsRequestP { Document = document }).Result.Annotations.Single();
            // The link at 10, 20 sized 30 × 40 becomes x 2 × 10 + 50 = 70, y 2 × 20 + 60 = 100,
            // width 60 and height 80.
            Assert.Equal(new double[] { 70, 100, 60, 80 }, new[] { annotation.X, annotation.Y, annotation.Width, annotation.Height }.Select(v => Math.Round(v)));
            // Ink from x 70 (2 * 10 + 50) and up from y 100 (2 * 20 + 60): rows above 300 - 100 in the image.
            var ink = Ink(document);
            // The ranges allow for glyph side bearings and antialiasing around the worked
            // position.
            Assert.InRange(ink.Left, 68, 75);
            Assert.InRange(ink.Bottom, 190, 202);
        }

        /// <summary>
        /// The box of the dark pixels of the first page rendered at 72 dpi (one pixel a point).
        /// </summary>
        private SixLabors.ImageSharp.Rectangle Ink(PdfDocumentP document)
        {
            using var image = _server.Render(document);
            // The box starts inverted, left and top at the far edge and right and bottom at 0, so
            // the first dark pixel sets all four sides.
            int left = image.Width, top = image.Height, right = 0, bottom = 0;
            for (var y = 0; y < image.Height; y++)
            {
                for (var x = 0; x < image.Width; x++)
                {
                    // A red channel below 128 counts as ink; white background has 255.
                    if (image[x, y].R < 128)
                    {
                        (left, top, right, bottom) = (Math.Min(left, x), Math.Min(top, y), Math.Max(right, x + 1), Math.Max(bottom, y + 1));
                    }
                }
            }
            // Right and bottom are exclusive, one past the last dark pixel; a render with no dark
            // pixel returns the inverted starting box.
            return SixLabors.ImageSharp.Rectangle.FromLTRB(left, top, right, bottom);
        }

        [Fact]
        public void GetPaperSizePresetGivesTheSizeInPoints()
        {
            var a4 = Client.Pdfium_GetPaperSizePreset(new PdfiumGetPaperSizePresetRequestP { Name = "A4" }).Result;
            var unknown = Client.Pdfium_GetPaperSizePreset(new PdfiumGetPaperSizePresetRequestP { Name = "Napkin" });

            // A4 comes back in points and rounds to 595 × 842.
            Assert.Equal(new double[] { 595, 842 }, new[] { a4.Width, a4.Height }.Select(v => Math.Round(v)));
            // An unknown preset name returns no size but an exception whose message repeats the
            // name.
            Assert.Contains("Napkin", unknown.Exception.Message);
        }
    }
}
