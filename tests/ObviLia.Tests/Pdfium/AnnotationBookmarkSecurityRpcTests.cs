/*
 * Drives the annotation, bookmark and security rpcs through the shared ServerFixture, which makes
 * new documents, saves them to bytes and loads them back. Failures come back in each reply's
 * Exception field rather than as a thrown RpcException, so tests assert on that field. Several
 * tests save and reload a document to show that a change reaches the saved bytes, not just the
 * open document. NewDocument gives a single page, so the bookmark tests merge two documents to get
 * a second page.
 */
using Dalranor;
using Google.Protobuf;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium
{
    /// <summary>
    /// The annotation, bookmark and security rpcs over gRPC.
    /// </summary>
    [Collection("Server")]
    public class AnnotationBookmarkSecurityRpcTests
    {
        /// <summary>
        /// Shared through the Server collection, so these tests run one at a time against the same
        /// server and document store.
        /// </summary>
        private readonly ServerFixture _server;

        public AnnotationBookmarkSecurityRpcTests(ServerFixture server)
        {
            _server = server;
        }

        private IronPdfService.IronPdfServiceClient Client => _server.Client;

        /// <summary>
        /// Every note uses the same rectangle at 10, 20, sized 30 by 40. The reply's Result is 1
        /// for the first note on page 0 and 2 for the second.
        /// </summary>
        private IntResultP AddNote(PdfDocumentP document, string title, string contents)
        {
            return Client.Pdfium_Annotation_AddTextAnnotation(new PdfiumAddTextAnnotationRequestP { Document = document, Annotation = new PdfiumTextAnnotationP { Title = title, Contents = contents, X = 10, Y = 20, Width = 30, Height = 40 } });
        }

        private PdfiumTextAnnotationP Note(PdfDocumentP document, int index)
        {
            // Asserts that no remote exception came back, so a failed read shows up at the call
            // site and not as a null result later.
            var result = Client.Pdfium_Annotation_GetTextAnnotationRequestP(new PdfiumGetAnnotationRequestP { Document = document, PageIndex = 0, AnnotIndex = index });
            Assert.Null(result.Exception);
            return result.Result;
        }

        private int Count(PdfDocumentP document)
        {
            return Client.Pdfium_Annotation_GetAnnotationCountRequestP(new PdfiumGetAnnotationCountRequestP { Document = document, PageIndex = 0 }).Result;
        }

        [Fact]
        public void AddTextAnnotationReturnsItsPositionAndIsReadBack()
        {
            var document = _server.NewDocument();

            Assert.Equal(1, AddNote(document, "Ann", "First").Result);
            Assert.Equal(2, AddNote(document, "Bob", "Second").Result);

            // Adding returned 2, yet reading the same note takes index 1: the add reply is one
            // more than the zero-based read index.
            Assert.Equal(("Bob", "Second", 1), (Note(document, 1).Title, Note(document, 1).Contents, Note(document, 1).AnnotationIndex));
        }

        [Fact]
        public void EditTextAnnotationChangesTitleAndContents()
        {
            var document = _server.NewDocument();
            AddNote(document, "Ann", "Draft");

            var result = Client.Pdfium_Annotation_EditTextAnnotation(new PdfiumEditTextAnnotationRequestP { Document = document, Annotation = new PdfiumTextAnnotationP { AnnotationIndex = 0, Title = "Ann", Contents = "Final" } });

            Assert.Null(result.Exception);
            // Saves and reloads before reading, so the edit is proven to be in the document's
            // bytes.
            Assert.Equal("Final", Note(_server.FromBytes(_server.GetBytes(document)), 0).Contents);
        }

        [Fact]
        public void GetAnnotationCountCountsThePagesAnnotations()
        {
            var document = _server.NewDocument();
            AddNote(document, "Ann", "One");
            AddNote(document, "Ann", "Two");

            Assert.Equal(2, Count(document));
        }

        [Fact]
        public void AddLinkAnnotationAndGetAnnotationsListEachWithItsTarget()
        {
            var document = _server.NewDocument();
            AddNote(document, "Ann", "Note");

            Assert.Null(Client.Pdfium_Annotation_AddLinkAnnotation(new PdfiumAddLinkAnnotationRequestP { Document = document, Name = "home", Url = "https://example.com/a", PageIndex = 0, X = 50, Y = 60, Width = 100, Height = 20 }).Exception);

            var annotations = Client.Pdfium_Annotation_GetAnnotationsRequestP(new PdfiumGetAnnotationsRequestP { Document = document, PageIndex = 0 }).Result.Annotations;
            Assert.Equal(new[] { "1 Ann Note  10 20", "2 home  https://example.com/a 50 60" }, annotations.Select(a => $"{a.Type} {a.Name} {a.Contents} {a.Dest} {a.X} {a.Y}"));
            Assert.Equal((100, 20), (annotations[1].Width, annotations[1].Height));
        }

        [Fact]
        public void RemoveAnnotationLeavesTheOthers()
        {
            var document = _server.NewDocument();
            AddNote(document, "Ann", "One");
            AddNote(document, "Ann", "Two");

            // Removing index 0 moves the second note down to index 0.
            Assert.Null(Client.Pdfium_Annotation_RemoveAnnotation(new PdfiumRemoveAnnotationRequestP { Document = document, PageIndex = 0, AnnotIndex = 0 }).Exception);

            Assert.Equal(1, Count(document));
            Assert.Equal("Two", Note(document, 0).Contents);
        }

        [Fact]
        public void AnnotationIndexPastTheEndIsReportedInTheReply()
        {
            var document = _server.NewDocument();
            AddNote(document, "Ann", "One");

            var result = Client.Pdfium_Annotation_GetTextAnnotationRequestP(new PdfiumGetAnnotationRequestP { Document = document, PageIndex = 0, AnnotIndex = 1 });

            // An index past the last annotation comes back as a message in the reply, naming the
            // index that was asked for.
            Assert.Contains("annotation index 1 out of range", result.Exception.Message);
        }

        private PdfDocumentP TwoPages()
        {
            // Merging two one-page documents gives a document with pages 0 and 1.
            return Client.Pdfium_Page_Merge(new PdfiumPdfDocumentMergeRequestP { Documents = { _server.NewDocument(), _server.NewDocument() } }).Result;
        }

        /// <summary>
        /// Empty parent and previous strings mean top level and first place. Here "One", inserted
        /// without a previous, ends up before the earlier "Two".
        /// </summary>
        private EmptyResultP Insert(PdfDocumentP document, string text, int page, string parent = "", string previous = "")
        {
            return Client.Pdfium_Bookmark_InsertBookmark(new PdfiumInsertBookmarkRequestP { Document = document, Text = text, ParentText = parent, PreviousText = previous, PageIndex = page });
        }

        private string[] Bookmarks(PdfDocumentP document)
        {
            var result = Client.Pdfium_Bookmark_GetBookmarksDescriptor(new PdfiumGetBookmarksDescriptorRequestP { Document = document });
            Assert.Null(result.Exception);
            // Each bookmark is shown as text<parent@page, with an empty parent for top level, e.g.
            // "One<@0" and "One.a<One@0".
            return result.Result.Bookmarks.Select(b => $"{b.Text}<{b.ParentText}@{b.PageIndex}").ToArray();
        }

        [Fact]
        public void InsertBookmarkPlacesItUnderItsParentAfterItsPrevious()
        {
            var document = TwoPages();

            Insert(document, "Two", 1);
            Insert(document, "One", 0);
            Insert(document, "Three", 1, previous: "Two");
            Insert(document, "One.a", 0, parent: "One");

            var expected = new[] { "One<@0", "One.a<One@0", "Two<@1", "Three<@1" };
            Assert.Equal(expected, Bookmarks(document));
            // The same tree comes back after saving and reloading, so the order and nesting are
            // written into the document.
            Assert.Equal(expected, Bookmarks(_server.FromBytes(_server.GetBytes(document))));
        }

        [Fact]
        public void RemoveBookmarksRemovesThemWithTheirChildren()
        {
            var document = TwoPages();
            Insert(document, "One", 0);
            Insert(document, "One.a", 0, parent: "One");
            Insert(document, "Two", 1, previous: "One");

            // The descriptor names only the text "One". Its child "One.a" goes too, and the
            // sibling "Two" stays.
            var result = Client.Pdfium_Bookmark_RemoveBookmarks(new PdfiumRemoveBookmarksRequestP { Document = document, Bookmarks = new PdfiumBookmarkDescriptorCollectionP { Bookmarks = { new PdfiumBookmarkDescriptorP { Text = "One" } } } });

            Assert.Null(result.Exception);
            Assert.NotNull(result.Result);
            Assert.Equal(new[] { "Two<@1" }, Bookmarks(document));
        }

        [Fact]
        public void RemoveBookmarksRemovesTheDescribedOneOfARepeatedTitle()
        {
            var document = TwoPages();
            Insert(document, "Ch A", 0);
            Insert(document, "Summary", 0, parent: "Ch A");
            Insert(document, "Ch B", 1, previous: "Ch A");
            Insert(document, "Intro B", 1, parent: "Ch B");
            Insert(document, "Summary", 1, parent: "Ch B", previous: "Intro B");
            // The listing runs depth first, as the expected arrays show, so its last entry is the
            // "Summary" under "Ch B".
            var summaryOfB = Client.Pdfium_Bookmark_GetBookmarksDescriptor(new PdfiumGetBookmarksDescriptorRequestP { Document = document }).Result.Bookmarks.Last();

            // Passing the whole descriptor, not just the title, picks which of the two "Summary"
            // bookmarks goes; the one under "Ch A" is kept.
            Assert.Null(Client.Pdfium_Bookmark_RemoveBookmarks(new PdfiumRemoveBookmarksRequestP { Document = document, Bookmarks = new() { Bookmarks = { summaryOfB } } }).Exception);

            Assert.Equal(new[] { "Ch A<@0", "Summary<Ch A@0", "Ch B<@1", "Intro B<Ch B@1" }, Bookmarks(document));
        }

        [Fact]
        public void BookmarkToAPagePastTheEndIsReportedInTheReply()
        {
            // A new document has only page 0, so page 1 is rejected with a message in the reply.
            var result = Insert(_server.NewDocument(), "Nowhere", 1);

            Assert.Contains("page index 1 out of range", result.Exception.Message);
        }

        private int Permissions(PdfDocumentP document)
        {
            var result = Client.Pdfium_Security_GetPdfSecuritySettings(new PdfiumGetPdfSecuritySettingsRequestP { Document = document });
            Assert.Null(result.Exception);
            return result.SecuritySettings.Permissions.EnumValue;
        }

        /// <summary>
        /// Sets owner and user passwords together with the permissions 0x4 | 0x10. The reply is a
        /// separate document, and the test at 538 shows the input is left as it was.
        /// </summary>
        private PdfDocumentP Secured(PdfDocumentP document)
        {
            var result = Client.Pdfium_Security_SetPdfSecuritySettings(new PdfiumSetPdfSecuritySettingsRequestP { Document = document, Settings = new PdfiumPdfSecuritySettingsP { Permissions = new PdfiumPdfDocumentPermissionsP { EnumValue = 0x4 | 0x10 }, OwnerPassword = "owner", UserPassword = "user" } });
            Assert.Null(result.Exception);
            return result.Result;
        }

        /// <summary>
        /// The exception opening the bytes without a password gives, if any.
        /// </summary>
        private RemoteExceptionP OpenWithoutPassword(byte[] pdf)
        {
            // Streams an Info message with no password first, then the whole PDF as one chunk. The
            // reply's Exception is null only if the bytes open.
            return Send(Client.Pdfium_FromBytes(), new[]
            {
                new PdfiumPdfDocumentConstructorStreamP { Info = new PdfiumPdfDocumentConstructorStreamP.Types.InfoP() },
                new PdfiumPdfDocumentConstructorStreamP { PdfBytesChunk = ByteString.CopyFrom(pdf) }
            }).Exception;
        }

        [Fact]
        public void GetPdfSecuritySettingsGrantsAllOnAnUnencryptedDocument()
        {
            // An unencrypted document reports -4.
            Assert.Equal(-4, Permissions(_server.NewDocument()));
        }

        [Fact]
        public void SetPdfSecuritySettingsMakesAnEncryptedDocumentWithThePermissions()
        {
            var document = _server.NewDocument();

            var secured = Secured(document);

            Assert.NotEqual(document.DocumentId, secured.DocumentId);
            // The secured copy reports -3904 with the two requested bits added, -3884 in all,
            // while the original still reports -4.
            Assert.Equal(-3904 | 0x4 | 0x10, Permissions(secured));
            Assert.Equal(-4, Permissions(document));
            Assert.NotNull(OpenWithoutPassword(_server.GetBytes(secured)));
        }

        [Fact]
        public void RemovePasswordsAndEncryptionLeavesAnOpenDocument()
        {
            var secured = Secured(_server.NewDocument());

            Assert.Null(Client.Pdfium_Security_RemovePasswordsAndEncryption(new PdfiumRemovePasswordsAndEncryptionRequestP { Document = secured }).Exception);

            // Unlike setting security, removal changes the document it is given: the same handle
            // then reports -4 and its saved bytes open without a password.
            Assert.Equal(-4, Permissions(secured));
            Assert.Null(OpenWithoutPassword(_server.GetBytes(secured)));
        }

        [Fact]
        public void SecurityOfADocumentNotInTheStoreIsReportedInTheReply()
        {
            var unknown = new PdfDocumentP { DocumentId = Guid.NewGuid().ToString() };

            var result = Client.Pdfium_Security_GetPdfSecuritySettings(new PdfiumGetPdfSecuritySettingsRequestP { Document = unknown });

            // An id with no document in the store is named in the reply's exception message.
            Assert.Contains(unknown.DocumentId, result.Exception.Message);
        }
    }
}
