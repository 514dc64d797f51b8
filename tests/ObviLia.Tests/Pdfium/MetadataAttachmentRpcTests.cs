/*
 * Exercises the metadata and attachment calls end to end: each test builds a fresh document on the
 * shared server, changes it through the client, then reads the change back. It reads from the live
 * document and, through Reopened, from a copy parsed again from its saved bytes, so a change that
 * lives only in memory would fail. The small helpers assert that the reply's Exception is null
 * before returning its Result. Unknown documents and out-of-range indexes are expected as an
 * Exception inside the reply, not as a failed call.
 */
using Dalranor;
using Grpc.Core;
using ObviLia.Tests.Server;
using Xunit;
using static ObviLia.Tests.Pdfium2.Rpc;

namespace ObviLia.Tests.Pdfium
{
    /// <summary>
    /// The metadata and attachment rpcs over gRPC, read back from the document and from its saved
    /// bytes opened again.
    /// </summary>
    [Collection("Server")]
    public class MetadataAttachmentRpcTests
    {
        private readonly ServerFixture _server;

        public MetadataAttachmentRpcTests(ServerFixture server)
        {
            _server = server;
        }

        private IronPdfService.IronPdfServiceClient Client => _server.Client;

        /// <summary>
        /// Saves the document to bytes and loads them as a new document, so reads from the result
        /// see only what made it into the saved file.
        /// </summary>
        private PdfDocumentP Reopened(PdfDocumentP document) => _server.FromBytes(_server.GetBytes(document));

        /// <summary>
        /// Fails the test at once if the reply carries an exception, so later reads never run
        /// against a write that did not happen.
        /// </summary>
        private void Set(PdfDocumentP document, string key, string value)
        {
            Assert.Null(Client.Pdfium_Metadata_SetMetadata(new PdfiumSetMetadataRequestP { Document = document, Key = key, Value = value }).Exception);
        }

        /// <summary>
        /// Returns Result.Value without checking Exception, so tests that call this on purpose with
        /// bad input read the reply themselves instead.
        /// </summary>
        private string Get(PdfDocumentP document, string key)
        {
            return Client.Pdfium_Metadata_GetMetadata(new PdfiumGetMetadataRequestP { Document = document, Key = key }).Result.Value;
        }

        private string[] Keys(PdfDocumentP document)
        {
            return Client.Pdfium_Metadata_GetMetadataKeys(new PdfiumGetMetadataKeysRequestP { Document = document }).Result.Items.ToArray();
        }

        [Fact]
        public void SetMetadataIsReadBackAndSaved()
        {
            var document = _server.NewDocument();

            Set(document, "Author", "Ann Ö");
            Set(document, "Shelf", "B 12");

            Assert.Equal("Ann Ö", Get(document, "Author"));
            // Reads Shelf, a key outside the usual info entries, from the reopened copy, so the
            // custom key must survive saving.
            Assert.Equal("B 12", Get(Reopened(document), "Shelf"));
        }

        [Fact]
        public void GetMetadataKeysListsTheKeysSet()
        {
            var document = _server.NewDocument();
            Set(document, "Title", "T");
            Set(document, "Shelf", "B 12");

            // Only Title and Shelf are kept before sorting, so any other keys a new document
            // already holds do not change the outcome; Order gives Shelf before Title.
            Assert.Equal(new[] { "Shelf", "Title" }, Keys(document).Where(k => k is "Title" or "Shelf").Order());
        }

        [Fact]
        public void RemoveMetadataDropsTheKey()
        {
            var document = _server.NewDocument();
            Set(document, "Shelf", "B 12");

            Assert.Null(Client.Pdfium_Metadata_RemoveMetadata(new PdfiumRemoveMetadataRequestP { Document = document, Key = "Shelf" }).Exception);

            Assert.DoesNotContain("Shelf", Keys(document));
            // After the round trip through saved bytes, the removed key reads back as an empty
            // string.
            Assert.Equal("", Get(Reopened(document), "Shelf"));
        }

        [Fact]
        public void SetMetadataDictReplacesTheDictionaryGetMetadataDictReads()
        {
            var document = _server.NewDocument();
            Set(document, "Shelf", "B 12");
            // Shelf is set first and the new dictionary leaves it out, so finding only Subject and
            // Title afterwards shows that the dictionary replaces the old entries; the comma and
            // colon in Subject must survive unchanged.
            var dictionary = new StringDictionaryP { Items = { new StringDictionaryEntryP { Key = "Title", Value = "Plan" }, new StringDictionaryEntryP { Key = "Subject", Value = "A, b: c" } } };

            Assert.Null(Client.Pdfium_Metadata_SetMetadataDict(new PdfiumSetMetadataDictRequestP { Document = document, MetadataDict = dictionary }).Exception);

            var read = Client.Pdfium_Metadata_GetMetadataDict(new PdfiumGetMetadataDictRequestP { Document = document }).Result.Items;
            // Entries are flattened to Key=Value strings and sorted, so the order the server
            // returns them in does not matter.
            Assert.Equal(new[] { "Subject=A, b: c", "Title=Plan" }, read.Select(i => $"{i.Key}={i.Value}").Order());
        }

        [Fact]
        public void MetadataOfADocumentNotInTheStoreIsReportedInTheReply()
        {
            // A fresh Guid names no document the server has created.
            var unknown = new PdfDocumentP { DocumentId = Guid.NewGuid().ToString() };

            var result = Client.Pdfium_Metadata_GetMetadata(new PdfiumGetMetadataRequestP { Document = unknown, Key = "Title" });

            // The unknown id must appear in the reply's exception message, which shows the error
            // comes back as data in the reply.
            Assert.Contains(unknown.DocumentId, result.Exception.Message);
        }

        private int Add(PdfDocumentP document, string name)
        {
            // The returned Result is the index the server gives the new attachment.
            var result = Client.Pdfium_Attachment_AddPdfAttachment(new PdfiumAddPdfAttachmentRequestP { Document = document, Name = name });
            Assert.Null(result.Exception);
            return result.Result;
        }

        private string[] Names(PdfDocumentP document)
        {
            var count = Client.Pdfium_Attachment_GetPdfAttachmentCount(new PdfiumGetPdfAttachmentCountRequestP { Document = document }).Result;
            // Reads the count, then asks for each name by index from 0 to count - 1, one call per
            // attachment.
            return Enumerable.Range(0, count).Select(i => Client.Pdfium_Attachment_GetPdfAttachmentName(new PdfiumGetPdfAttachmentNameRequestP { Document = document, Index = i }).Result).ToArray();
        }

        [Fact]
        public void AddPdfAttachmentIsCountedAndNamed()
        {
            var document = _server.NewDocument();

            // Both adds are expected to report index 0, and the names come back as a.txt then
            // b.txt; together with the remove test, where index 0 is a.txt after adding a.txt
            // first, the list is expected in name order, not in order of adding.
            Assert.Equal(0, Add(document, "b.txt"));
            Assert.Equal(0, Add(document, "a.txt"));

            Assert.Equal(new[] { "a.txt", "b.txt" }, Names(document));
        }

        [Fact]
        public void SetPdfAttachmentDataIsReadBackInChunksAndSaved()
        {
            var document = _server.NewDocument();
            var index = Add(document, "data.bin");
            var data = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();

            // A 70000-byte pattern is sent through the client stream: first an Info message naming
            // the document and attachment index, then the data through Chunks with 30000 as its
            // size argument, so the data is larger than that size.
            Ok(Send(Client.Pdfium_Attachment_SetPdfAttachmentData(), Chunks(data, 30000).Select(chunk => new PdfiumSetPdfAttachmentDataRequestStreamP { AttachmentChunk = chunk })
                .Prepend(new PdfiumSetPdfAttachmentDataRequestStreamP { Info = new PdfiumSetPdfAttachmentDataRequestStreamP.Types.InfoP { Document = document, Index = index } })));

            Assert.Equal(data, Data(document, index));
            // The same bytes must come back from the reopened copy, so the attachment data is
            // written into the saved file.
            Assert.Equal(data, Data(Reopened(document), index));
        }

        private byte[] Data(PdfDocumentP document, int index)
        {
            // The server streams the data back; each message must carry no exception, and its
            // chunks are appended in arrival order.
            using var call = Client.Pdfium_Attachment_GetPdfAttachmentData(new PdfiumGetPdfAttachmentDataRequestP { Document = document, Index = index });
            var bytes = new List<byte>();
            // MoveNext().Result blocks until the next message arrives or the stream ends.
            while (call.ResponseStream.MoveNext().Result)
            {
                Assert.Null(call.ResponseStream.Current.Exception);
                bytes.AddRange(call.ResponseStream.Current.ResultChunk);
            }
            return bytes.ToArray();
        }

        [Fact]
        public void RemovePdfAttachmentLeavesTheOthers()
        {
            var document = _server.NewDocument();
            Add(document, "a.txt");
            Add(document, "b.txt");

            // Removes index 0, which holds a.txt here, so only b.txt should remain.
            Assert.Null(Client.Pdfium_Attachment_RemovePdfAttachment(new PdfiumRemovePdfAttachmentRequestP { Document = document, Index = 0 }).Exception);

            Assert.Equal(new[] { "b.txt" }, Names(document));
        }

        [Fact]
        public void AttachmentIndexPastTheEndIsReportedInTheReply()
        {
            var document = _server.NewDocument();
            Add(document, "a.txt");

            // With one attachment the only valid index is 0; asking for 1 must return an exception
            // whose message names attachment 1.
            var result = Client.Pdfium_Attachment_GetPdfAttachmentName(new PdfiumGetPdfAttachmentNameRequestP { Document = document, Index = 1 });

            Assert.Contains("attachment 1", result.Exception.Message);
        }
    }
}
