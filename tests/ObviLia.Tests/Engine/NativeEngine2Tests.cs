/*
 * Drives LocalPdfClient against documents built in memory. It covers drawing, watermarking, form
 * fields, fonts, header and footer text, page object edits, layering, redaction, signing, PDF/A
 * and PDF/UA marks, and JPEG recompression. Most tests change an open document, save it and open
 * the bytes again through Reopen, then assert on the reopened copy, so the checks cover what was
 * written out. Engine errors, including bad page or object indexes, surface as
 * IronSoftwareNativeException.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using IronPdf.Signing;
using IronPdf.Annotations;
using IronPdf.Engines.Pdfium;
using IronPdf.Fonts;
using IronSoftware;
using IronSoftware.Drawing;
using IronSoftware.Exceptions;
using IronSoftware.Forms;
using IronSoftware.Pdfium;
using SixLabors.ImageSharp;
using Color = IronSoftware.Drawing.Color;
using RectangleF = IronSoftware.Drawing.RectangleF;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace ObviLia.Tests.Engine
{
    /// <summary>
    /// The native engine's drawing, stamping, forms, fonts, page objects, redaction, signatures and
    /// conformance paths, through LocalPdfClient on documents made here (part 2 of the stand-in).
    /// </summary>
    public class NativeEngine2Tests
    {
        /// <summary>
        /// One client serves all tests. Each test works on document ids it creates itself.
        /// </summary>
        private static readonly LocalPdfClient Client = new LocalPdfClient();

        /// <summary>A one-page US-letter document with "Hello World" at 72, 700.</summary>
        private static IDocumentId MakeDocument()
        {
            // 612 by 792 points is US letter, 8.5 by 11 inches at 72 points per inch.
            var id = Client.OpenEmptyDocument(612, 792);
            Client.DrawText(id, "Hello World", new PdfFont("Helvetica"), 24, 0, 72, 700, Color.Black, 1, 0);
            return id;
        }

        /// <summary>
        /// Saves non-incrementally and opens the bytes with no passwords. The result is a new
        /// document id, and the old id stays open.
        /// </summary>
        private static IDocumentId Reopen(IDocumentId id) => Client.OpenDocument(Client.GetBytes(id, false), null, null);

        private static string Text(IDocumentId id, int page = 0) => Client.GetPageText(id, new[] { page });

        /// <summary>
        /// Rendering at 72 dpi makes one pixel one point, so a 612 by 792 page gives a 612 by 792
        /// image. Pixel rows count from the top, so a PDF y of 50 is row 792 - 50.
        /// </summary>
        private static Image<Rgba32> Render(IDocumentId id, int page = 0) =>
            Client.RenderPageImages(id, new[] { page }, null, null, BitmapRenderOptions.None, 72, false).Single();

        /// <summary>Two pixels, red then blue, half transparent blue.</summary>
        private static Image<Rgba32> RedBlue()
        {
            var image = new Image<Rgba32>(2, 1);
            image[0, 0] = new Rgba32(255, 0, 0, 255);
            image[1, 0] = new Rgba32(0, 0, 255, 255);
            return image;
        }

        [Fact]
        public void ImagesAreDrawnOnceOrStampedOnManyPages()
        {
            var id = MakeDocument();
            Client.AddPage(id, 612, 792);
            // A single placement on page 0 at 10,20, sized 100 by 50.
            Client.DrawImage(id, RedBlue(), 0, 10, 20, 100, 50);
            // The lists run in parallel, one entry per placement: page, x, y, width and height.
            // Page 0 gets a 20 by 10 copy at 300,300. Page 1 gets two 100 by 100 copies, at 0,0
            // and at 200,0.
            Client.DrawImages(id, RedBlue(), new List<int> { 0, 1, 1 }, new List<double> { 300, 0, 200 },
                              new List<double> { 300, 0, 0 }, new List<double> { 20, 100, 100 }, new List<double> { 10, 100, 100 });

            id = Reopen(id);
            // Page 0 holds two images, and the rects come back in drawing order, which is why
            // rects[1] is the one at 300,300.
            var image = Client.GetPageImages(id, new[] { 0 }, PdfImageExtractionOptions.GetBitmap, out var rects, out _)[0];
            Assert.Equal((255, 0, 0, 0, 0, 255), (image[0, 0].R, image[0, 0].G, image[0, 0].B, image[1, 0].R, image[1, 0].G, image[1, 0].B));
            Assert.Equal((2, 10f, 20f, 300f, 300f), (rects.Count, rects[0].X, rects[0].Y, rects[1].X, rects[1].Y));
            var page = Render(id, 1);
            // The 2 by 1 image is stretched to 100 by 100, so its left half is red and its right
            // half blue. At PDF y 50, x 20 is red in the copy at 0, x 280 is blue in the copy
            // spanning 200 to 300, and x 150 lies between the copies and is white.
            Assert.Equal(new Rgba32(255, 0, 0), page[20, 792 - 50]);
            Assert.Equal(new Rgba32(0, 0, 255), page[280, 792 - 50]);
            Assert.Equal(new Rgba32(255, 255, 255), page[150, 792 - 50]);
            // Page index 3 does not exist in this two-page document.
            Assert.Throws<IronSoftwareNativeException>(() => Client.DrawImages(id, RedBlue(), new List<int> { 3 }, new List<double> { 0 },
                                                                               new List<double> { 0 }, new List<double> { 1 }, new List<double> { 1 }));
        }

        [Fact]
        public void AnUnlicensedSaveStampsTheWatermarksAndTheirLink()
        {
            var id = MakeDocument();
            var bytes = Client.GetBytes(id, false, applyWatermark: true);

            var stamped = Client.OpenDocument(bytes, null, null);
            // The watermark adds exactly one annotation, a link.
            var link = Assert.IsType<PdfLinkAnnotation>(Assert.Single(Client.GetAnnotations(stamped, 0)));
            Assert.Contains("licensing", link.Dest);
            var page = Render(stamped);
            // Range(130, 350) scans x from 130 to 479 on row 785, seven points below the top edge,
            // and passes if any pixel there is not white.
            Assert.Contains(Enumerable.Range(130, 350).Select(x => page[x, 785]), p => p != new Rgba32(255, 255, 255));
            // The page text is unchanged, so the watermark adds no extractable text.
            Assert.Equal("Hello World", Text(stamped));
        }

        /// <summary>
        /// Each field gets one widget on page 0 at y 500, 120 by 20 points. The type string, "Tx"
        /// or "Btn", is passed as given.
        /// </summary>
        private static FormFieldDescriptor Field(string type, string name, string value, int x, PdfFormFieldFlags flags = 0)
        {
            var field = new FormFieldDescriptor { Name = name, FormType = type, Value = value, FormFlags = flags };
            field.Annotations.Add(new FormFieldAnnotation { PageIndex = 0, X = x, Y = 500, Width = 120, Height = 20 });
            return field;
        }

        [Fact]
        public void FormFieldsAreAddedFilledLockedAndFlattened()
        {
            var id = MakeDocument();
            Client.AddFormField(id, Field("Tx", "name", "", 72));
            Client.AddFormField(id, Field("Btn", "agree", "Off", 300));
            // A "Btn" field with the RadioButton flag becomes a radio group, and this widget is
            // its first button.
            var size = Field("Btn", "size", "", 450, PdfFormFieldFlags.RadioButton);
            Client.AddFormField(id, size);
            var fields = Client.GetFormFields(id);
            // The second widget's OnAppearance of "L" adds a choice. Choices list the first
            // widget's state "Yes" and then "L", in widget order.
            Client.AddFormFieldAnnotation(id, fields.FindFormField("size"), new FormFieldAnnotation { PageIndex = 0, X = 500, Y = 500, Width = 20, Height = 20, OnAppearance = "L" });
            fields = Client.GetFormFields(id);
            Assert.Equal(new[] { "Yes", "L" }, fields.FindFormField("size").Choices);
            ((RadioFormField)fields.FindFormField("size")).Select(1);
            // These setters change the document directly: no save call follows them, and the
            // reopened copy shows the new values.
            fields.FindFormField("name").Value = "Jane Roe";
            fields.FindFormField("agree").Value = "Yes";
            fields.FindFormField("name").ReadOnly = true;
            // A field that is not in the document is refused.
            Assert.Throws<IronSoftwareNativeException>(() => Client.SetFormFieldValue(id, Field("Tx", "nope", "", 0), "x"));
            // The checkbox takes "Yes" but refuses "Maybe".
            Assert.Throws<IronSoftwareNativeException>(() => fields.FindFormField("agree").Value = "Maybe");

            id = Reopen(id);
            fields = Client.GetFormFields(id);
            var name = Assert.IsType<TextFormField>(fields.FindFormField("name"));
            Assert.Equal(("Jane Roe", true), (name.Value, name.ReadOnly));
            Assert.Equal((72d, 500d, 120d), (name.Annotations[0].X, name.Annotations[0].Y, name.Annotations[0].Width));
            Assert.Equal("Yes", Assert.IsType<CheckboxFormField>(fields.FindFormField("agree")).Value);
            Assert.Equal("L", Assert.IsType<RadioFormField>(fields.FindFormField("size")).Value);

            // One result comes back for the document's single page.
            Assert.Equal(new[] { PdfFlattenResults.Successful }, Client.FlattenPages(id, null, PdfFlattenStyles.Normal));
            // After flattening, the text field's value is plain page text and no form fields
            // remain.
            Assert.Contains("Jane Roe", Text(Reopen(id)));
            Assert.Empty(Client.GetFormFields(id));
        }

        /// <summary>
        /// A minimal text header or footer. Clone is a memberwise copy, so clones share the same
        /// Font object.
        /// </summary>
        private class TextLine : IronPdf.ITextHeaderFooter
        {
            public string CenterText { get; set; }
            public bool DrawDividerLine { get; set; }
            public Color DrawDividerLineColor { get; set; } = Color.Black;
            public PdfFont Font { get; set; } = new PdfFont("Helvetica");
            public double FontSize { get; set; } = 10;
            public string LeftText { get; set; }
            public string RightText { get; set; }
            public object Clone() => MemberwiseClone();
        }

        private class HeaderFooter : IronPdf.IHeaderFooter
        {
            public int FirstPageNumber { get; set; } = 1;
            public IronPdf.ITextHeaderFooter TextFooter { get; set; }
            public IronPdf.ITextHeaderFooter TextHeader { get; set; }
            public double MarginBottom { get; set; } = 10;
            public double MarginLeft { get; set; } = 10;
            public double MarginRight { get; set; } = 10;
            public double MarginTop { get; set; } = 10;
        }

        [Fact]
        public void FontsAreAddedDrawnWithListedUnembeddedAndFound()
        {
            var id = MakeDocument();
            // This font comes from file data, while Courier is added by its standard name. Only
            // the first is reported as embedded.
            var file = Client.AddFont(id, Pdfium2.Rpc.FontFile());
            var courier = Client.AddFont(id, "Courier");
            Assert.True(file.IsEmbedded && !courier.IsEmbedded);
            Client.DrawText(id, "Grüße", file, 20, 0, 72, 600, Color.Black, 1, 0);
            Client.DrawText(id, "typed", courier, 20, 0, 72, 500, Color.Black, 1, 0);
            // The placeholders are filled in per page, so on this one-page document the header
            // reads "Head 1 of 1". The footer uses the embedded font.
            Client.AddTextHeadersAndFooters(id, new HeaderFooter
            {
                TextHeader = new TextLine { CenterText = "Head {page} of {total-pages}", DrawDividerLine = true },
                TextFooter = new TextLine { RightText = "Foot", Font = file, DrawDividerLine = true },
            }, null, "", "", "");

            id = Reopen(id);
            var text = Text(id);
            Assert.Contains("Grüße", text);
            Assert.Contains("typed", text);
            Assert.Contains("Head 1 of 1", text);
            Assert.Contains("Foot", text);
            var fonts = Client.GetFontInfo(id);
            Assert.Contains(fonts, f => f.Name == "Courier");
            // FindFonts takes a pattern, and anchoring it with ^ and $ asks for the exact name.
            Assert.Contains(Client.FindFonts(id, "^" + file.Name + "$"), f => f.ObjNum == file.ObjNum);
            Client.UnEmbedFont(id, file);
            Assert.False(Client.GetFontInfoAt(id, file.ObjNum).IsEmbedded);
            // Asking for object number 1 returns null rather than throwing.
            Assert.Null(Client.GetFontInfoAt(id, 1));
            Assert.Throws<IronSoftwareNativeException>(() => Client.RemoveFont(id, "NoSuchFont"));
        }

        [Fact]
        public void ShapesAndPageObjectsAreDrawnReadUpdatedAndRemoved()
        {
            var id = MakeDocument();
            Client.DrawLine(id, 0, new IronSoftware.Drawing.PointF(10, 10), new IronSoftware.Drawing.PointF(200, 10), 2, new Color("red"));
            Client.DrawRectangle(id, 0, new RectangleF(300, 300, 50, 40), Color.Black, new Color("blue"), 0);
            Client.DrawImage(id, RedBlue(), 0, 10, 20, 100, 50);

            // The line and the rectangle come back as two path objects in drawing order. The image
            // and the text are not included.
            var paths = Client.GetPathObjects(id, 0);
            Assert.Equal(2, paths.Count);
            var rect = (PathObjectDescriptor)paths[1];
            // RectangleF(300, 300, 50, 40) has Top 340, that is y plus height, so the bounding box
            // uses PDF coordinates with y growing upward.
            Assert.Equal((300f, 340f), (rect.BoundingBox.Left, rect.BoundingBox.Top));
            // The descriptor is changed locally and written back with UpdatePathObject. paths[0]
            // is removed after that through its own descriptor.
            rect.FillColor = System.Drawing.Color.Lime;
            Client.UpdatePathObject(id, rect);
            Client.RemovePathObject(id, paths[0]);
            var text = (TextObjectDescriptor)Client.GetTextObjects(id, 0).Single();
            text.Contents = "Changed";
            Client.UpdateTextObject(id, text);
            Client.RemoveImageObject(id, Client.GetImageObjects(id, 0).Single());

            id = Reopen(id);
            Assert.Equal(System.Drawing.Color.Lime.ToArgb(), Client.GetPathObjects(id, 0).Single().FillColor.ToArgb());
            Assert.Equal("Changed", Text(id));
            Assert.Empty(Client.GetImageObjects(id, 0));
            // An object number that is not on the page makes removal throw.
            text.ObjNum = 99;
            Assert.Throws<IronSoftwareNativeException>(() => Client.RemoveTextObject(id, text));
        }

        [Fact]
        public void PagesAreLayeredAndCombined()
        {
            var id = MakeDocument();
            Client.AddPage(id, 612, 792);
            Client.DrawText(id, "Second", new PdfFont("Courier"), 12, 1, 72, 600, Color.Black, 1, 0);
            var stamp = Client.OpenEmptyDocument(612, 792);
            Client.DrawText(stamp, "Stamp", new PdfFont("Helvetica"), 30, 0, 300, 300, Color.Black, 1, 0);

            // Page 0 of the stamp document goes over page 0 as a foreground layer and behind page
            // 1 as a background layer.
            Client.AddLayersFromAnotherPdf(id, IronPdf.LayerMode.Foreground, new[] { 0 }, stamp);
            Client.AddLayersFromAnotherPdf(id, IronPdf.LayerMode.Background, new[] { 1 }, stamp);
            // Both pages are placed on one 842 by 595 page, A4 landscape in points. The returned
            // document has a single page holding both pages' text.
            var combined = Client.CombinePages(id, 842, 595, 2, 1, true);

            Assert.Contains("Stamp", Text(Reopen(id), 1));
            Assert.Equal(1, Client.GetPageCount(combined));
            var text = Text(Reopen(combined));
            Assert.Contains("Hello World", text);
            Assert.Contains("Second", text);
            Assert.Equal(2, Client.GetPathObjects(combined, 0).Count);
            // The stamp document has no page 3.
            Assert.Throws<IronSoftwareNativeException>(() => Client.MergePageObjectsAppend(stamp, 3, id, 0, false));
        }

        [Fact]
        public void TextIsReplacedAndRedacted()
        {
            var id = MakeDocument();
            Client.DrawText(id, "secret code 42", new PdfFont("Helvetica"), 12, 0, 72, 600, Color.Black, 1, 0);
            Client.DrawText(id, "erase me", new PdfFont("Helvetica"), 12, 0, 72, 400, Color.Black, 1, 0);

            Client.ReplaceText(id, 0, "World", "There");
            // "SECRET" matches "secret", and each of its six characters becomes one "*", which
            // gives "****** code 42".
            Client.RedactText(id, 0, "SECRET", true, true, "*", false);
            // The region spans x 60 to 260 and y 390 to 420, covering the text drawn at y 400.
            Client.RedactRegions(id, 0, new[] { new RectangleF(60, 390, 200, 30) }, true);

            id = Reopen(id);
            var text = Text(id);
            Assert.Contains("Hello There", text);
            Assert.Contains("****** code 42", text);
            Assert.DoesNotContain("erase", text);
            // The page starts with no path objects, so both of these come from the redaction
            // calls.
            Assert.Equal(2, Client.GetPathObjects(id, 0).Count);
            // Page 4 does not exist.
            Assert.Throws<IronSoftwareNativeException>(() => Client.ReplaceText(id, 4, "a", "b"));
        }

        [Fact]
        public void ASignatureOverTheSavedBytesVerifiesAndIsRemoved()
        {
            // The certificate is valid from a day before now until a day after, so it is in its
            // validity period throughout the test.
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest("CN=ObviLia Test Signer", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
            var signature = new PdfSignature(certificate.Export(X509ContentType.Pfx, "pw"), "pw") { SigningReason = "Approval" };
            var original = Client.GetBytes(MakeDocument(), false);
            var id = Client.OpenDocument(original, null, null);

            // The returned index is kept on the signature object, which is then passed to
            // GetBytes.
            signature.InternalIndex = Client.AddSignature(id, signature, 0, SignaturePermissions.NoChangesAllowed);
            var bytes = Client.GetBytes(id, true, signatures: new List<PdfSignature> { signature });

            // The signing save is incremental: the unsigned bytes are kept as an exact prefix and
            // the signature is appended after them.
            Assert.Equal(original, bytes.Take(original.Length));
            var signed = Client.OpenDocument(bytes, null, null);
            Assert.Equal(1, Client.GetSignatureCount(signed));
            var verified = Assert.Single(Client.GetVerifiedSignatures(signed, bytes));
            Assert.True(verified.Valid);
            Assert.Equal("Approval", verified.SigningReason);
            // Flipping one bit in a byte near the end of the file makes the same signature fail
            // verification.
            bytes[^20] ^= 1;
            Assert.False(Client.GetVerifiedSignatures(signed, bytes).Single().Valid);
            // No signature exists at index 3.
            Assert.Throws<IronSoftwareNativeException>(() => Client.GetSignatureByteRange(signed, 3));

            Client.RemoveSignatures(signed);
            Assert.Equal(0, Client.GetSignatureCount(Reopen(signed)));
        }

        [Fact]
        public void ConformanceMarksAreWrittenAndTheStructureTreeRemoved()
        {
            var id = MakeDocument();
            Client.SetMetadata(id, "Title", "Report");
            Client.ConvertToPdfA(id, null, 2, false);
            Client.ConvertToPdfUA(id, 135);
            // Latin-1 maps every byte to one character, so the raw file can be searched for
            // markers without decoding errors.
            var bytes = Encoding.Latin1.GetString(Client.GetBytes(id, false));

            Assert.Contains("<pdfaid:part>2</pdfaid:part>", bytes);
            // GTS_PDFA1 is the output intent subtype that PDF/A files carry.
            Assert.Contains("GTS_PDFA1", bytes);
            Assert.Contains("/StructTreeRoot", bytes);
            Assert.Contains("/Lang(en-US)", bytes);
            Assert.Contains("<pdfuaid:part>1</pdfuaid:part>", bytes);
            // After the conversion every font is embedded, including the standard Helvetica that
            // MakeDocument used.
            Assert.All(Client.GetFontInfo(Reopen(id)), f => Assert.True(f.IsEmbedded));
            Assert.Equal("Hello World", Text(Reopen(id)));
            // PDF/A part 4 is refused.
            Assert.Throws<IronSoftwareNativeException>(() => Client.ConvertToPdfA(id, null, 4, false));

            Client.RemoveStructTree(id);
            // RemoveStructTree drops the structure tree that the PDF/UA conversion wrote.
            Assert.DoesNotContain("/StructTreeRoot", Encoding.Latin1.GetString(Client.GetBytes(id, false)));
        }

        [Fact]
        public void AJobResultThatWasNeverLeftIsRefused()
        {
            // Job id 12345 was never produced by any job, so opening it is refused.
            Assert.Throws<IronSoftwareNativeException>(() => Client.OpenDocumentFromJobResult(12345, null, null));
        }

        [Fact]
        public void ImagesAreRecompressedAsJpeg()
        {
            // A gradient where each channel depends on position. At pixel (50, 20): R = 100, G =
            // 60 and B = (50 × 20) % 251 = 247. The later range checks allow for JPEG loss around
            // the first two values.
            var image = new Image<Rgba32>(96, 64);
            for (var y = 0; y < 64; y++)
                for (var x = 0; x < 96; x++)
                    image[x, y] = new Rgba32((byte)(x * 2), (byte)(y * 3), (byte)((x * y) % 251), 255);
            var id = MakeDocument();
            Client.DrawImage(id, image, 0, 100, 100, 96, 64);
            var before = Client.GetBytes(id, false);

            id = Client.OpenDocument(before, null, null);
            // Recompresses at quality 60. The smaller output and the /DCTDecode filter show the
            // image is now stored as JPEG.
            Client.CompressImages(id, 60, false, false);
            var after = Client.GetBytes(id, false);

            Assert.True(after.Length < before.Length);
            Assert.Contains("/DCTDecode", Encoding.Latin1.GetString(after));
            var pixel = Client.GetPageImages(Client.OpenDocument(after, null, null), null, PdfImageExtractionOptions.GetBitmap, out _, out _).Single()[50, 20];
            Assert.InRange(pixel.R, 90, 110);
            Assert.InRange(pixel.G, 50, 70);
            // Quality 0 is refused.
            Assert.Throws<IronSoftwareNativeException>(() => Client.CompressImages(id, 0, false, false));
        }
    }
}
