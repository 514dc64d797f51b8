/*
 * Checks document lifetime on the server: how a document is created, loaded from uploaded bytes,
 * saved, copied, reference-counted and disposed, plus how revisions are read back. Copy and
 * IncrementReference add holders to a document that keeps a single id, and each Dispose drops one
 * holder. The document can no longer be reached only after the last holder is dropped. One test
 * drives the memory store directly to show that stale documents are closed when a later add takes
 * place.
 */
using Dalranor;
using Xunit;

namespace ObviLia.Tests.Server
{
    [Collection("Server")]
    public class DocumentJobTests
    {
        private readonly ServerFixture _server;

        public DocumentJobTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Fails the test if the reply carries an exception, so the width and height checks never
        /// run against a missing page.
        /// </summary>
        private PdfiumPageP Page(PdfDocumentP document, int index = 0)
        {
            var page = _server.Client.Pdfium_Page_GetPage(new PdfiumGetPageRequestP { Document = document, Index = index });
            Assert.Null(page.Exception);
            return page.Result;
        }

        private int PageCount(PdfDocumentP document)
        {
            return _server.Client.Pdfium_Page_GetPageCount(new PdfiumGetPageCountRequestP { Document = document }).Result;
        }

        [Fact]
        public void OpenNewDocumentMakesOnePageOfTheSize()
        {
            var document = _server.NewDocument(200, 100);

            Assert.Equal(1, PageCount(document));
            // The precision argument compares to one decimal place, which tolerates rounding in
            // the stored page size.
            Assert.Equal(200, Page(document).PrintWidth, 1);
            Assert.Equal(100, Page(document).PrintHeight, 1);
        }

        [Fact]
        public void FromBytesJoinsTheChunksIntoTheDocument()
        {
            var bytes = _server.GetBytes(_server.NewDocument(300, 400));

            // The reloaded page keeps the 300-point width only if the uploaded bytes were joined
            // back into the same file.
            var document = _server.FromBytes(bytes, 1000);

            Assert.Equal(300, Page(document).PrintWidth, 1);
        }

        [Fact]
        public void GetBinaryDataSavesTheDocumentWatermarkedWhenUnlicensed()
        {
            var bytes = _server.GetBytes(_server.NewDocument());

            var text = System.Text.Encoding.Latin1.GetString(bytes);
            Assert.StartsWith("%PDF-", text);
            // Without a license the saved file is expected to contain an image object, which is
            // the watermark the test name refers to.
            Assert.Contains("/Image", text);
        }

        [Fact]
        public void CopySharesTheDocumentUntilEachHolderDisposedIt()
        {
            var document = _server.NewDocument();

            // The copy keeps the same DocumentId, so disposing the original leaves it reachable
            // through the copy until the copy is disposed too.
            var copy = _server.Client.Pdfium_Copy(document).Result;
            _server.Client.Pdfium_Dispose(document);

            Assert.Equal(document.DocumentId, copy.DocumentId);
            Assert.Equal(1, PageCount(copy));
            _server.Client.Pdfium_Dispose(copy);
            // After the last holder is disposed, the page-count reply carries an exception instead
            // of a count.
            Assert.NotNull(_server.Client.Pdfium_Page_GetPageCount(new PdfiumGetPageCountRequestP { Document = copy }).Exception);
        }

        [Fact]
        public void IncrementReferenceKeepsTheDocumentForOneMoreDispose()
        {
            var document = _server.NewDocument();

            // A new document starts with one reference, so one increment returns 2. One Dispose
            // then leaves it readable.
            Assert.Equal(2, _server.Client.Pdfium_IncrementReference(document).Result);
            Assert.NotNull(_server.Client.Pdfium_Dispose(document).Result);
            Assert.Equal(1, PageCount(document));
        }

        [Fact]
        public void DisposeRemovesTheDocument()
        {
            var document = _server.NewDocument();

            Assert.NotNull(_server.Client.Pdfium_Dispose(document).Result);

            Assert.NotNull(_server.Client.Pdfium_Page_GetPageCount(new PdfiumGetPageCountRequestP { Document = document }).Exception);
        }

        [Fact]
        public void StoreClosesDocumentsLeftUntouchedWhenItDropsThem()
        {
            var engine = new IronPdf.Engines.Pdfium.LocalPdfClient();
            // Stale documents are dropped after 300 ms. With a Tick of zero, the next AddDocument
            // is where the store drops them.
            var store = new MemoryObjectStore(engine) { RemoveStaleObjects = TimeSpan.FromMilliseconds(300), Tick = TimeSpan.Zero };
            var stale = IronPdf.DocumentIdExtensions.ToDocument(engine.OpenEmptyDocument(612, 792));
            // The extra reference makes the count 2. The test shows that a document left untouched
            // past the limit is closed even so.
            store.IncrementReference(store.AddDocument(stale));
            // 500 ms exceeds the 300 ms limit, so the document is stale by the time the next
            // document is added.
            Thread.Sleep(500);

            store.AddDocument(IronPdf.DocumentIdExtensions.ToDocument(engine.OpenEmptyDocument(612, 792)));

            Assert.ThrowsAny<Exception>(() => engine.GetPageCount(stale));
        }

        [Fact]
        public void DocumentNotInTheStoreIsReportedAsRemoteException()
        {
            // A random id that no call has ever created.
            var unknown = new PdfDocumentP { DocumentId = Guid.NewGuid().ToString() };

            var result = _server.Client.Pdfium_GetRevisionCount(unknown);

            // The missing document is reported in the reply as a plain System.Exception whose
            // message names the id.
            Assert.Contains(unknown.DocumentId, result.Exception.Message);
            Assert.Equal("System.Exception", result.Exception.ExceptionType);
        }

        [Fact]
        public void RevisionsOfAnIncrementallySavedDocumentAreCountedAndReturned()
        {
            // Reloading from bytes first gives a file-backed document, so the incremental save has
            // a base revision to append to.
            var document = _server.FromBytes(_server.GetBytes(_server.NewDocument()));
            var saved = _server.FromBytes(_server.GetBytes(document, incremental: true));

            var count = _server.Client.Pdfium_GetRevisionCount(saved).Result;
            using var call = _server.Client.Pdfium_GetRevision(new PdfiumGetRevisionRequestP { Document = saved, Index = 0 });
            var revision = ServerFixture.ReadAll(call.ResponseStream);

            // One base revision plus one incremental save makes two. Revision 0 is still a
            // complete PDF on its own.
            Assert.Equal(2, count);
            Assert.StartsWith("%PDF-", System.Text.Encoding.Latin1.GetString(revision));
        }
    }
}
