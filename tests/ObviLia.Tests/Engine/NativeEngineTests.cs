/*
 * Covers core document operations through LocalPdfClient. These are opening from bytes or a path,
 * reference-counted closing, full and incremental saves, and copying, merging and inserting pages.
 * They also include resizing and rotation, reading characters and text objects, rendering, image
 * extraction, attachments, annotations, bookmarks, metadata and encryption. Test documents come
 * from MakeDocument or are written by hand as raw PDF text. Most results are read from a copy
 * reopened from saved bytes, and engine errors surface as IronSoftwareNativeException.
 */
using System.Text;
using IronPdf.Annotations;
using IronPdf.Bookmarks;
using IronPdf.Engines.Pdfium;
using IronPdf.Fonts;
using IronPdf.Rendering;
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Exceptions;
using IronSoftware.Pdfium;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// The native engine (stubs/pdfium-engine over PDFium) as the server drives it: through
    /// LocalPdfClient, on documents made here.
    /// </summary>
    public class NativeEngineTests
    {
        private static readonly LocalPdfClient Client = new LocalPdfClient();

        /// <summary>
        /// The annotation's rectangle is fixed at 50,600 and 40 by 30, which is what the read-back
        /// asserts.
        /// </summary>
        private class Note : IAnnotation
        {
            public int AnnotationIndex { get; set; }
            public IDocumentId DocumentId { get; set; }
            public int PageIndex { get; init; }
            public int X => 50;
            public int Y => 600;
            public int Width => 40;
            public int Height => 30;
            public string Contents { get; set; }
            public string Title { get; set; }
        }

        /// <summary>
        /// A US-letter document of two pages with "Hello World" on the first and "Page two" on
        /// the second.
        /// </summary>
        private static IDocumentId MakeDocument()
        {
            var id = Client.OpenEmptyDocument(612, 792);
            // AddPage returns the page count after adding, 2 here, so the empty document starts
            // with one page.
            Assert.Equal(2, Client.AddPage(id, 612, 792));
            Client.DrawText(id, "Hello World", new PdfFont("Helvetica"), 24, 0, 72, 700, Color.Black, 1, 0);
            Client.DrawText(id, "Page two", new PdfFont("Courier"), 12, 1, 72, 700, Color.Black, 1, 0);
            return id;
        }

        /// <summary>
        /// Saves fully by default and opens the bytes, passing password in the user password
        /// position.
        /// </summary>
        private static IDocumentId Reopen(IDocumentId id, bool incremental = false, string password = null)
        {
            return Client.OpenDocument(Client.GetBytes(id, incremental), password, null);
        }

        private static string Text(IDocumentId id, int page) => Client.GetPageText(id, new[] { page });

        [Fact]
        public void TheEngineIsLoadedThroughTheDeploymentAndReportsItsErrors()
        {
            Assert.True(PdfiumInterop.IsInitialized());
            // The engine's own error text is carried in the exception message.
            var e = Assert.Throws<IronSoftwareNativeException>(() => Client.OpenDocument(Encoding.ASCII.GetBytes("not a pdf"), null, null));
            Assert.Contains("not in PDF format", e.Message);
        }

        [Fact]
        public void AnEmptyDocumentWithPagesAndTextIsSavedAndReopened()
        {
            var id = Reopen(MakeDocument());

            Assert.Equal(2, Client.GetPageCount(id));
            Assert.Equal("Hello World", Text(id, 0));
            // A null page list reads every page, and the page texts are joined by four newlines.
            Assert.Equal("Hello World\n\n\n\nPage two", Client.GetPageText(id, null));
            // Page index 2 is past the end of a two-page document.
            Assert.Throws<IronSoftwareNativeException>(() => Text(id, 2));
        }

        [Fact]
        public void DocumentsOpenFromAPathAndCloseWhenTheLastReferenceGoes()
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, Client.GetBytes(MakeDocument(), false));
            var id = Client.OpenDocument(path, null, null);
            // The file is deleted straight after opening, and the document still reads afterwards.
            File.Delete(path);

            // IncrementReference returns the new count. Each CloseDocument returns the count that
            // is left, and once it reaches 0 the id no longer works.
            Assert.Equal(2, Client.IncrementReference(id));
            Assert.Equal(1, Client.CloseDocument(id));
            Assert.Equal("Hello World", Text(id, 0));
            Assert.Equal(0, Client.CloseDocument(id));
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetPageCount(id));
        }

        [Fact]
        public void AnIncrementalSaveAddsOneRevision()
        {
            var original = Client.GetBytes(MakeDocument(), false);
            var id = Client.OpenDocument(original, null, null);
            Client.DrawText(id, "Later", new PdfFont("Helvetica"), 12, 1, 72, 100, Color.Black, 1, 0);
            Client.SetMetadata(id, "Subject", "changed");

            var saved = Client.GetBytes(id, true);
            var reopened = Client.OpenDocument(saved, null, null);

            // The incremental save keeps the original bytes as a prefix, adding one revision whose
            // revision 0 is exactly those original bytes.
            Assert.Equal(original, saved.Take(original.Length));
            Assert.Equal(2, Client.GetRevisionCount(reopened));
            Assert.Equal(original, Client.GetRevision(reopened, 0));
            Assert.Equal("changed", Client.GetMetadata(reopened, "Subject"));
            Assert.Contains("Later", Text(reopened, 1));
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetRevision(reopened, 2));
        }

        [Fact]
        public void PagesAreCopiedMergedAndInserted()
        {
            var id = MakeDocument();
            var copy = Client.CopyPages(id, new[] { 1 });
            var merged = Client.Merge(new[] { id, copy });
            // Inserts id's two pages into copy at index 1, so copy becomes "Page two", "Hello
            // World", "Page two". The merge ran before this, so merged still has 2 + 1 = 3 pages.
            Client.InsertPdf(copy, id, 1);

            Assert.Equal("Page two", Client.GetPageText(copy, new[] { 0 }));
            Assert.Equal(3, Client.GetPageCount(merged));
            Assert.Equal("Page two", Text(merged, 2));
            Assert.Equal(new[] { "Page two", "Hello World", "Page two" }, Enumerable.Range(0, 3).Select(p => Text(copy, p)));
            // Insert position 9 is out of range, and so is page 5 for CopyPages.
            Assert.Throws<IronSoftwareNativeException>(() => Client.InsertPdf(copy, id, 9));
            Assert.Throws<IronSoftwareNativeException>(() => Client.CopyPages(id, new[] { 5 }));
        }

        [Fact]
        public void PageSizeRotationAndContentPlacementChange()
        {
            var id = MakeDocument();
            double left = 0, right = 0, top = 0, bottom = 0;

            Client.ResizePage(id, 1, 300, 400);
            // Starting from 300 by 400, extending by 10, 20, 30 and 40 gives left 0 - 10 = -10,
            // right 300 + 20 = 320, top 400 + 30 = 430 and bottom 0 - 40 = -40.
            Client.ExtendPageSize(id, 1, 10, 20, 30, 40);
            Client.GetPageBounds(id, 1, ref left, ref right, ref top, ref bottom);
            Assert.Equal((-10d, 320d, 430d, -40d), (left, right, top, bottom));

            Client.SetPageRotation(id, new[] { 0 }, PdfPageRotation.Clockwise90);
            Assert.Equal(PdfPageRotation.Clockwise90, Client.GetPageRotation(Reopen(id), 0));

            var before = Client.GetCharacters(id, 0)[0].Left;
            // The page content is scaled by 0.5 and shifted right by 100, so a glyph's left edge x
            // moves to x × 0.5 + 100. It is compared to one decimal place.
            Client.TransformPage(id, 0, 100, 0, 0.5, 0.5);
            Assert.Equal(before * 0.5 + 100, Client.GetCharacters(id, 0)[0].Left, 1);

            // RemovePages returns the page count that is left, so page index 1 no longer exists
            // afterwards.
            Assert.Equal(1, Client.RemovePages(id, new[] { 1 }));
            Client.GetPaperSizePreset("A4", out var width, out var height);
            // A4 is 595.3 by 841.9 points after rounding.
            Assert.Equal((595.3, 841.9), (Math.Round(width, 1), Math.Round(height, 1)));
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetPaperSizePreset("A99", out _, out _));
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetPageBounds(id, 1, ref left, ref right, ref top, ref bottom));
        }

        [Fact]
        public void CharactersAndTextObjectsAreRead()
        {
            var id = Reopen(MakeDocument());

            var chars = Client.GetCharacters(id, 0);
            Assert.Equal("Hello World", string.Concat(chars.Select(c => c.Contents)));
            // Spaces are skipped. Every other glyph's bottom lies between 695 and its own top,
            // close to the baseline at 700.
            Assert.All(chars.Where(c => c.Contents != " "), c => Assert.InRange(c.Bottom, 695, c.Top));
            // The second glyph starts no more than one point before the first one ends.
            Assert.True(chars[1].Left > chars[0].Right - 1);

            var text = Assert.Single(Client.GetTextObjects(id, 0));
            Assert.Equal("Hello World", text.Contents);
            Assert.Equal("Helvetica", text.Font.Name);
            // The effective size is FontSize times the matrix scale A, so the 24 may be split
            // between the two.
            Assert.Equal(24, text.FontSize * text.Matrix.A, 3);
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetCharacters(id, 3));
        }

        /// <summary>
        /// One page with a 2x1 image (red, blue) drawn at 10,20 in a 100x50 box.
        /// </summary>
        private static byte[] PdfWithImage()
        {
            // The cm operator maps the unit image square to 100 by 50 at 10,20 before /Im0 is
            // drawn.
            const string content = "q 100 0 0 50 10 20 cm /Im0 Do Q";
            const string pixels = "FF00000000FF>";
            // The text has no cross-reference table, so the test relies on the engine opening such
            // a file.
            var pdf = "%PDF-1.4\n1 0 obj <</Type/Catalog/Pages 2 0 R>> endobj\n" +
                      "2 0 obj <</Type/Pages/Kids[3 0 R]/Count 1>> endobj\n" +
                      "3 0 obj <</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]/Contents 4 0 R/Resources<</XObject<</Im0 5 0 R>>>>>> endobj\n" +
                      $"4 0 obj <</Length {content.Length}>> stream\n{content}\nendstream endobj\n" +
                      "5 0 obj <</Type/XObject/Subtype/Image/Width 2/Height 1/ColorSpace/DeviceRGB/BitsPerComponent 8" +
                      $"/Filter/ASCIIHexDecode/Length {pixels.Length}>> stream\n{pixels}\nendstream endobj\n" +
                      "trailer <</Root 1 0 R>>\n%%EOF\n";
            return Encoding.ASCII.GetBytes(pdf);
        }

        [Fact]
        public void PagesRenderAndTheirImagesAreExtracted()
        {
            // At 72 dpi the image is 612 by 792. Row 80 from the top is PDF y 712, inside the
            // 24-point text drawn at 700, so some low red values there mean dark glyph pixels.
            var page = Client.RenderPageImages(MakeDocument(), new[] { 0 }, null, null, BitmapRenderOptions.None, 72, false).Single();
            Assert.Equal((612, 792), (page.Width, page.Height));
            Assert.Contains(Enumerable.Range(60, 200).Select(x => page[x, 80].R), r => r < 100);

            var id = Client.OpenDocument(PdfWithImage(), null, null);
            var image = Client.GetPageImages(id, null, PdfImageExtractionOptions.GetBitmap, out var rects, out var pages).Single();
            Assert.Equal((2, 1), (image.Width, image.Height));
            Assert.Equal((255, 0, 0), (image[0, 0].R, image[0, 0].G, image[0, 0].B));
            Assert.Equal((0, 0, 255), (image[1, 0].R, image[1, 0].G, image[1, 0].B));
            // The image position comes from the cm matrix in the content stream.
            Assert.Equal((10f, 20f), (rects[0].X, rects[0].Y));
            Assert.Equal(new[] { 0 }, pages);
            // This document has only page 0.
            Assert.Throws<IronSoftwareNativeException>(() => Client.RenderPageImage(id, 1, null, null, BitmapRenderOptions.None, 72, out _, out _, out _, false));
        }

        [Fact]
        public void AttachmentsAreAddedFilledReadAndRemoved()
        {
            var id = MakeDocument();
            Client.AddAttachment(id, "b.txt");
            // AddAttachment returns the index used to set data. b.txt gets no data and reads back
            // empty.
            Client.SetAttachmentData(id, Client.AddAttachment(id, "a.txt"), Encoding.UTF8.GetBytes("data of a"));
            // A second attachment with the same name is refused.
            Assert.Throws<IronSoftwareNativeException>(() => Client.AddAttachment(id, "a.txt"));

            id = Reopen(id);
            Assert.Equal(2, Client.GetAttachmentCount(id));
            // The reopened copy lists a.txt first even though b.txt was added first.
            Assert.Equal(new[] { "a.txt", "b.txt" }, new[] { Client.GetAttachmentName(id, 0), Client.GetAttachmentName(id, 1) });
            Assert.Equal("data of a", Encoding.UTF8.GetString(Client.GetAttachmentData(id, 0)));
            Assert.Empty(Client.GetAttachmentData(id, 1));

            Client.RemoveAttachment(id, 0);
            Assert.Equal("b.txt", Client.GetAttachmentName(Reopen(id), 0));
            // After index 0 is removed only one attachment is left, so index 1 fails.
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetAttachmentData(id, 1));
        }

        [Fact]
        public void AnnotationsAreAddedEditedListedAndRemoved()
        {
            var id = MakeDocument();
            var note = new Note { PageIndex = 0, Title = "Author", Contents = "A note" };
            Assert.Equal(1, Client.AddTextAnnotation(id, note));
            Client.AddLinkAnnotation(id, "link", "https://example.com/", 0, 100, 100);
            note.Contents = "Edited";
            // The edit changes the stored contents while the title stays as it was, as the
            // read-back shows.
            Client.EditTextAnnotation(id, note);

            id = Reopen(id);
            Assert.Equal(2, Client.GetAnnotationCount(id, 0));
            var read = Client.GetTextAnnotation(id, 0, 0);
            Assert.Equal(("Author", "Edited"), (read.Title, read.Contents));
            var all = Client.GetAnnotations(id, 0);
            var text = Assert.IsType<PdfTextAnnotation>(all[0]);
            Assert.Equal((50d, 600d, 40d, 30d), (text.X, text.Y, text.Width, text.Height));
            // The link is the second annotation on the page, after the text note.
            Assert.Equal("https://example.com/", Assert.IsType<PdfLinkAnnotation>(all[1]).Dest);

            Client.RemoveAnnotation(id, 0, 0);
            Assert.Equal(1, Client.GetAnnotationCount(id, 0));
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetTextAnnotation(id, 0, 1));
        }

        [Fact]
        public void BookmarksAreAddedReadAndRemoved()
        {
            var id = MakeDocument();
            Client.AddBookmark(id, "Chapter 1", null, null, 0);
            // Chapter 2 goes after Chapter 1 at top level on page 1, and Section 1.1 becomes a
            // child of Chapter 1.
            Client.AddBookmark(id, "Chapter 2", null, "Chapter 1", 1);
            Client.AddBookmark(id, "Section 1.1", "Chapter 1", null, 1);
            Assert.Throws<IronSoftwareNativeException>(() => Client.AddBookmark(id, "Lost", "No such parent", null, 0));
            Assert.Throws<IronSoftwareNativeException>(() => Client.AddBookmark(id, "Far", null, null, 5));

            id = Reopen(id);
            var marks = Client.GetBookmarks(id);
            // Reading is depth-first, so a child follows its parent. A top-level bookmark reports
            // an empty parent.
            Assert.Equal(new[] { "Chapter 1", "Section 1.1", "Chapter 2" }, marks.Select(b => b.Text));
            Assert.Equal(new[] { "", "Chapter 1", "" }, marks.Select(b => b.Parent));
            Assert.Equal(new[] { 0, 1, 1 }, marks.Select(b => b.PageIndex));

            // The bookmark is identified by its text, parent and previous sibling. Removing
            // Chapter 1 also removes its child, which leaves only Chapter 2.
            Client.RemoveBookmark(id, new PdfBookmarkDescriptor { Text = "Chapter 1", ParentText = "", PreviousText = "" });
            Assert.Equal("Chapter 2", Assert.Single(Client.GetBookmarks(Reopen(id))).Text);
        }

        [Fact]
        public void MetadataIsSetReadListedAndRemoved()
        {
            var id = MakeDocument();
            Client.SetMetadata(id, "Title", "Grüße");
            Client.SetMetadata(id, "Project", "ObviLia");

            id = Reopen(id);
            Assert.Equal("Grüße", Client.GetMetadata(id, "Title"));
            Assert.Contains("Project", Client.GetMetadataKeys(id));
            Client.RemoveMetadataKey(id, "Project");
            // A removed key reads as an empty string, not null.
            Assert.Equal("", Client.GetMetadata(Reopen(id), "Project"));

            Client.SetMetadataDict(id, new Dictionary<string, string> { ["Author"] = "A", ["Keywords"] = "k" });
            Assert.Equal(new Dictionary<string, string> { ["Author"] = "A", ["Keywords"] = "k" }, Client.GetMetadataDict(Reopen(id)));
            Client.CloseDocument(id);
            // Once closed, the id is refused.
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetMetadata(id, "Title"));
        }

        [Fact]
        public void PasswordsAndPermissionsProtectTheSavedDocument()
        {
            var id = Client.SetPermissions(MakeDocument(), PdfDocumentPermissions.AllowPrint, "owner", "user");
            var bytes = Client.GetBytes(id, false);

            // The saved file needs the user password: no password and a wrong one both fail.
            Assert.Throws<IronSoftwareNativeException>(() => Client.OpenDocument(bytes, null, null));
            Assert.Throws<IronSoftwareNativeException>(() => Client.OpenDocument(bytes, "wrong", null));
            var opened = Client.OpenDocument(bytes, "user", null);
            Assert.Equal("Hello World", Text(opened, 0));
            var permissions = Client.GetPermissions(opened);
            Assert.True(permissions.HasFlag(PdfDocumentPermissions.AllowPrint));
            Assert.False(permissions.HasFlag(PdfDocumentPermissions.AllowModify));

            Client.SetMetadata(opened, "Title", "kept encrypted");
            // Editing the decrypted copy and saving it keeps the encryption.
            Assert.Throws<IronSoftwareNativeException>(() => Client.OpenDocument(Client.GetBytes(opened, false), null, null));

            // The owner password is passed in the third position.
            var owner = Client.OpenDocument(bytes, null, "owner");
            Client.RemovePasswordsAndEncryption(owner);
            var plain = Reopen(owner);
            // With passwords and encryption removed, the document opens freely with every
            // permission allowed.
            Assert.Equal(PdfDocumentPermissions.AllowAll, Client.GetPermissions(plain));
            Assert.Equal("Hello World", Text(plain, 0));
        }
    }
}
