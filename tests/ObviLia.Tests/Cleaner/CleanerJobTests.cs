/*
 * Drives the Cleaner_* rpcs against a hand-built one-page PDF that holds a web link, a script
 * link, an action run when the page opens, a script run on opening and an attached script. ScanPdf
 * is checked for the risk names it reports. Each sanitize rpc goes through Sanitized, which
 * requires a new document with the same 300 x 200 page that scans clean while the source keeps its
 * attachment. The sanitize tests differ only in what survives: text, link annotations and drawn
 * images.
 */
using System.Text;
using Dalranor;
using Google.Protobuf;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Cleaner
{
    /// <summary>
    /// The Cleaner rpcs over gRPC on a one-page document holding text and risky parts: sanitizing
    /// stores a new document with the page's look and none of them.
    /// </summary>
    [Collection("Server")]
    public class CleanerJobTests
    {
        private readonly ServerFixture _server;

        public CleanerJobTests(ServerFixture server)
        {
            _server = server;
        }

        private IronPdfService.IronPdfServiceClient Client => _server.Client;

        /// <summary>
        /// A page of text with a web link and a script link, a page action that launches a
        /// program, a script run on opening, and an attached script.
        /// </summary>
        private PdfDocumentP RiskyDocument()
        {
            // Latin1 maps each character to one byte, so the /Length of 48 matches "BT /F1 12 Tf
            // 20 100 Td (Quarterly figures) Tj ET" without its trailing newline. In C#, "\\("
            // gives "\(", so the parentheses inside the JavaScript are escaped and do not end the
            // PDF string. Object 1 is the catalog with the opening script, object 3 is the 300 x
            // 200 page with its page action and two links, and objects 6 and 7 are those links.
            var document = _server.FromBytes(Encoding.Latin1.GetBytes("%PDF-1.7\n"
                + "1 0 obj << /Type /Catalog /Pages 2 0 R /OpenAction << /S /JavaScript /JS (app.alert\\(1\\)) >> >> endobj\n"
                + "2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n"
                + "3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 300 200] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >>"
                + " /AA << /O << /S /Launch /F (calc.exe) >> >> /Annots [6 0 R 7 0 R] >> endobj\n"
                + "4 0 obj << /Length 48 >> stream\nBT /F1 12 Tf 20 100 Td (Quarterly figures) Tj ET\nendstream endobj\n"
                + "5 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> endobj\n"
                + "6 0 obj << /Type /Annot /Subtype /Link /Rect [20 20 70 40] /A << /S /URI /URI (https://example.com/) >> >> endobj\n"
                + "7 0 obj << /Type /Annot /Subtype /Link /Rect [80 20 130 40] /A << /S /JavaScript /JS (this.print\\(\\)) >> >> endobj\n"
                + "trailer << /Root 1 0 R >>\n%%EOF\n"));
            // AddPdfAttachment returns the new attachment's index, which the data stream's Info
            // must name.
            var index = Client.Pdfium_Attachment_AddPdfAttachment(new PdfiumAddPdfAttachmentRequestP { Document = document, Name = "run.js" }).Result;
            // The data goes as a client stream: Info first, then the script text as one chunk.
            Ok(Send(Client.Pdfium_Attachment_SetPdfAttachmentData(), new[]
            {
                new PdfiumSetPdfAttachmentDataRequestStreamP { Info = new() { Document = document, Index = index } },
                new PdfiumSetPdfAttachmentDataRequestStreamP { AttachmentChunk = ByteString.CopyFromUtf8("app.launchURL('http://attacker.test/');") }
            }));
            return document;
        }

        private List<string> Scan(PdfDocumentP document, params (int FileIndex, string Text)[] chunks)
        {
            // Each chunk carries its FileIndex, so pieces of several text files can interleave.
            // The Info naming the document is prepended so it goes first.
            var result = Send(Client.Cleaner_ScanPdf(), chunks.Select(chunk => new ScanPdfRequestStreamP { RawTextFileChunk = new() { FileIndex = chunk.FileIndex, TextChunk = chunk.Text } })
                .Prepend(new ScanPdfRequestStreamP { Info = new() { Document = document } }));
            Assert.Null(result.Exception?.Message);
            // The risk names are returned in the server's order and compared as an ordered list.
            return result.Risks.Risks.ToList();
        }

        private string Text(PdfDocumentP document)
        {
            // No page index is given and the result is trimmed, so a page without text compares
            // equal to "".
            return Client.Pdfium_Text_ExtractAllText(new PdfiumExtractAllTextRequestP { Document = document }).Result.Split("\n\n\n\n")[0].Trim();
        }

        /// <summary>
        /// The sanitized document (the source kept): a new one of the source's page size, free of
        /// risks, with its text, annotation and image counts.
        /// </summary>
        private (string Text, int Annotations, int Images) Sanitized(PdfDocumentP source, PdfDocumentResultP result)
        {
            Assert.Null(result.Exception?.Message);
            var document = result.Result;
            // A different id shows that a new document was stored and the source was not
            // rewritten.
            Assert.NotEqual(source.DocumentId, document.DocumentId);
            // The page keeps the source's MediaBox of 300 x 200.
            Assert.Equal((1, 300, 200), _server.Layout(document));
            // Scanning the result with no text files must report nothing.
            Assert.Empty(Scan(document));
            // The source still holds its one attachment after sanitizing.
            Assert.Equal(1, Client.Pdfium_Attachment_GetPdfAttachmentCount(new PdfiumGetPdfAttachmentCountRequestP { Document = source }).Result);
            return (Text(document), Client.Pdfium_Annotation_GetAnnotationCountRequestP(new PdfiumGetAnnotationCountRequestP { Document = document }).Result, _server.ImageCount(document));
        }

        [Fact]
        public void ScanPdfReportsTheRisksAndTheKeywordsOfTheTextFilesFound()
        {
            // Joined in order, file 0's chunks read "launch" + "URL\nmissing", and file 1's read
            // "eval(\n" + "unescape".
            var risks = Scan(RiskyDocument(), (0, "launch"), (1, "eval(\n"), (0, "URL\nmissing"), (1, "unescape"));

            // Assert.Equal compares in order, so the server's report order is part of what is
            // tested.
            Assert.Equal(new[] { "/JavaScript", "/JS", "/OpenAction", "/AA", "/Launch", "/EmbeddedFiles", "launchURL" }, risks);
            // A fresh document with no text files reports no risks.
            Assert.Empty(Scan(_server.NewDocument()));
        }

        [Fact]
        public void SanitizeWithBitmapDrawsEachPageAsAnImage()
        {
            var source = RiskyDocument();

            // Drawing the page as a bitmap leaves no extractable text and no annotations; the page
            // becomes the one image.
            Assert.Equal(("", 0, 1), Sanitized(source, Client.Cleaner_SanitizeWithBitmap(source)));
        }

        [Fact]
        public void SanitizeWithSvgKeepsThePagesDrawing()
        {
            var source = RiskyDocument();

            // The text survives, both links are dropped, and no image is added.
            Assert.Equal(("Quarterly figures", 0, 0), Sanitized(source, Client.Cleaner_SanitizeWithSvg(source)));
        }

        [Fact]
        public void SanitizeByRecreatePdfKeepsOnlyThePagesDrawing()
        {
            var source = RiskyDocument();

            Assert.Equal(("Quarterly figures", 0, 0), Sanitized(source, Client.Cleaner_SanitizeByRecreatePdf(source)));
        }

        [Fact]
        public void SanitizeByRemoveSomeElementsKeepsTheLinksWithoutTheirScripts()
        {
            var source = RiskyDocument();

            // Both link annotations remain along with the text, and the clean scan in Sanitized
            // shows their script actions are gone.
            Assert.Equal(("Quarterly figures", 2, 0), Sanitized(source, Client.Cleaner_SanitizeByRemoveSomeElements(source)));
        }
    }
}
