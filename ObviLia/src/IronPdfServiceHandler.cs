/*
 * Serves the PDF-editing gRPC calls of IronPdfService. Each handler turns the request's document
 * reference into a DocumentId, fetches the live document from the shared IObjectStore and forwards
 * the call to the Pdfium client or the Cleaner. Unary handlers do their work synchronously and
 * return an already completed Task, while the attachment-data handler streams bytes in several
 * messages. Every handler catches any exception and sends it back inside the response's Exception
 * field, so failures reach the client as data rather than as a gRPC error status. Documents
 * created on the server, such as sanitized copies, are added to the store and only their remote id
 * travels back.
 */
using Google.Protobuf;
using Grpc.Core;
using IronPdf;
using IronPdf.Annotations;
using IronPdf.Bookmarks;
using IronPdf.Engines;
using IronPdf.Engines.Chrome;
using IronPdf.Fonts;
using IronPdf.GrpcLayer;
using IronPdf.GrpcLayer.Api;
using IronPdf.GrpcLayer.Converters;
using IronSoftware;
using IronSoftware.Pdfium;
using Dalranor;
using Ninject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EnumConverter = IronPdf.GrpcLayer.Converters.EnumConverter;

namespace ObviLia
{
    public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
    {
        #region Pdfium
        /// <summary>
        /// Adds a text annotation and returns the client's int result unchanged. The decoded
        /// documentId is kept in a local because it is used twice: once to fetch the stored
        /// document and once to let AnnotationConverter build the annotation for that same
        /// document.
        /// </summary>
        public override Task<IntResultP> Pdfium_Annotation_AddTextAnnotation(PdfiumAddTextAnnotationRequestP request, ServerCallContext context)
        {
            // Any exception thrown while decoding the request, fetching from the store or inside
            // the client lands in the catch below, which fills Exception instead of Result, so the
            // returned Task is never faulted by this method.
            try
            {
                var documentId = PdfDocumentApi.FromProto(request.Document);
                var resultValue = PdfClientAccessor.PdfClient.AddTextAnnotation(
                    id: ObjectStore.FetchDocument(documentId),
                    textAnnotation: AnnotationConverter.FromProto(request.Annotation, documentId));

                var result = new IntResultP() { Result = resultValue }; 
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                // CreateRemoteException turns the caught exception into the proto form carried in
                // the reply's Exception field; every other unary handler replies to failure the
                // same way.
                var result = new IntResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Unlike RemoveAnnotation, no page or annotation index is passed separately here; the
        /// client receives only the document and the converted annotation.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Annotation_EditTextAnnotation(PdfiumEditTextAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = PdfDocumentApi.FromProto(request.Document);
                PdfClientAccessor.PdfClient.EditTextAnnotation(
                    id: ObjectStore.FetchDocument(documentId),
                    annot: AnnotationConverter.FromProto(request.Annotation, documentId));

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Removes the annotation at AnnotIndex on page PageIndex. Both indices go to the client as
        /// sent, with no range check here, so out-of-range values are left to the client.
        /// </summary>
        public override Task<IntResultP> Pdfium_Annotation_RemoveAnnotation(PdfiumRemoveAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.RemoveAnnotation(
                    id: ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)),
                    pageIndex: request.PageIndex,
                    annotIndex: request.AnnotIndex);

                var result = new IntResultP() { Result = resultValue };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new IntResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Reads one text annotation by page and annotation index and turns it back into its proto
        /// form with AnnotationConverter.ToProto, the reverse of the FromProto used when adding.
        /// </summary>
        public override Task<PdfiumGetTextAnnotationResultP> Pdfium_Annotation_GetTextAnnotationRequestP(PdfiumGetAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.GetTextAnnotation(
                    id: ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)),
                    pageIndex: request.PageIndex,
                    annotationIndex: request.AnnotIndex);

                var result = new PdfiumGetTextAnnotationResultP() { Result = AnnotationConverter.ToProto(resultValue) };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetTextAnnotationResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Counts the annotations on a single page; the client's parameter is named index but
        /// receives the page index.
        /// </summary>
        public override Task<IntResultP> Pdfium_Annotation_GetAnnotationCountRequestP(PdfiumGetAnnotationCountRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.GetAnnotationCount(
                    id: ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)),
                    index: request.PageIndex);

                var result = new IntResultP() { Result = resultValue };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new IntResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Builds the link from plain request fields (name, url, page index and a rectangle given
        /// as X, Y, Width and Height) rather than from a converted annotation, and nothing here
        /// checks the url or the rectangle.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Annotation_AddLinkAnnotation(PdfiumAddLinkAnnotationRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = PdfDocumentApi.FromProto(request.Document);
                PdfClientAccessor.PdfClient.AddLinkAnnotation(
                    id: ObjectStore.FetchDocument(documentId),
                    name: request.Name,
                    url: request.Url,
                    pageIndex: request.PageIndex,
                    x: request.X,
                    y: request.Y,
                    width: request.Width,
                    height: request.Height);

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Returns all annotations on one page, converted to the proto result in a single call.
        /// </summary>
        public override Task<PdfiumGetAnnotationsResultP> Pdfium_Annotation_GetAnnotationsRequestP(PdfiumGetAnnotationsRequestP request, ServerCallContext context)
        {
            try
            {
                var documentId = PdfDocumentApi.FromProto(request.Document);
                var resultValue = PdfClientAccessor.PdfClient.GetAnnotations(
                    id: ObjectStore.FetchDocument(documentId),
                    pageIndex: request.PageIndex);

                var result = new PdfiumGetAnnotationsResultP() { Result = AnnotationConverter.ToProto(resultValue) };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetAnnotationsResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Largest number of bytes put in one streamed attachment message (64 KiB); only the
        /// attachment-data stream uses it.
        /// </summary>
        private const int ChunkSize = 65536;
        /// <summary>
        /// Assigned once in the constructor; every handler uses it to resolve ids to live
        /// documents, and the cleaner handlers also use it to register new ones.
        /// </summary>
        private readonly IObjectStore ObjectStore;

        /// <summary>
        /// The attachment and later handlers build DocumentId directly from the proto's DocumentId
        /// field instead of going through PdfDocumentApi.FromProto.
        /// </summary>
        public override Task<PdfiumGetPdfAttachmentNameResultP> Pdfium_Attachment_GetPdfAttachmentName(PdfiumGetPdfAttachmentNameRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.GetAttachmentName(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    index: request.Index);

                var result = new PdfiumGetPdfAttachmentNameResultP() { Result = resultValue };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetPdfAttachmentNameResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        public override Task<PdfiumGetPdfAttachmentCountResultP> Pdfium_Attachment_GetPdfAttachmentCount(PdfiumGetPdfAttachmentCountRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.GetAttachmentCount(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));

                var result = new PdfiumGetPdfAttachmentCountResultP() { Result = resultValue };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetPdfAttachmentCountResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Adds an attachment given only a name; this request carries no attachment bytes, and the
        /// client's result is returned as is.
        /// </summary>
        public override Task<PdfiumAddPdfAttachmentResultP> Pdfium_Attachment_AddPdfAttachment(PdfiumAddPdfAttachmentRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.AddAttachment(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    name: request.Name);

                var result = new PdfiumAddPdfAttachmentResultP() { Result = resultValue };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumAddPdfAttachmentResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Server-streaming: the attachment bytes are written as a sequence of messages of at most
        /// ChunkSize bytes each, which the client must join in the order received.
        /// </summary>
        public override async Task Pdfium_Attachment_GetPdfAttachmentData(PdfiumGetPdfAttachmentDataRequestP request, IServerStreamWriter<PdfiumGetPdfAttachmentDataResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.GetAttachmentData(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    index: request.Index);

                // Enumerable.Chunk splits the data into consecutive arrays of ChunkSize bytes,
                // with a shorter last one: 150,000 bytes give 65,536, 65,536 and 18,928. Empty
                // data yields no chunks, so the stream ends without any message. A null result
                // makes Chunk throw ArgumentNullException, which the catch turns into an exception
                // message.
                var chunks = resultValue!.Chunk(ChunkSize);
                foreach (var chunk in chunks)
                {
                    var responseChunk = new PdfiumGetPdfAttachmentDataResultStreamP() { ResultChunk = ByteString.CopyFrom(chunk) };
                    // Each write is awaited before the next one starts, which keeps the messages
                    // in order; the gRPC stream writer does not accept a new write while one is
                    // still pending.
                    await responseStream.WriteAsync(responseChunk);
                }
            }
            catch (Exception e)
            {
                // If the failure comes after some chunks were sent, the client receives those
                // chunks followed by this exception message, so a reader has to check every
                // message for Exception, not only the first.
                var responseException = new PdfiumGetPdfAttachmentDataResultStreamP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                await responseStream.WriteAsync(responseException);
            }
        }

        /// <summary>
        /// Removes the attachment at Index and replies with only the success marker.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Attachment_RemovePdfAttachment(PdfiumRemovePdfAttachmentRequestP request, ServerCallContext context)
        {
            try
            {
                PdfClientAccessor.PdfClient.RemoveAttachment(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    index: request.Index);

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Copies page content from a source document into pages of a destination document; both
        /// ids are fetched from the same store, so both must still be registered there.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_BackgroundForeground_AddBackgroundForeground(PdfiumAddBackgroundForegroundRequestP request, ServerCallContext context)
        {
            try
            {
                var destPdf = new DocumentId(request.DestinationPdf.DocumentId);
                var srcPdf = new DocumentId(request.SourcePdf.DocumentId);
                // DestPageIndices is passed as the whole repeated field, while the single
                // SrcPageIndex picks one source page; LayerMode is mapped from its proto enum by
                // EnumConverter.
                PdfClientAccessor.PdfClient.AddLayersFromAnotherPdf(
                    destId: ObjectStore.FetchDocument(destPdf),
                    layermode: EnumConverter.FromProto(request.LayerMode),
                    toPageIndexes: request.DestPageIndices,
                    srcId: ObjectStore.FetchDocument(srcPdf),
                    backgroundPdfPageIndex: request.SrcPageIndex);

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Each proto bookmark is converted, cast to IPdfBookmark and collected into a list; a
        /// converted value that is not an IPdfBookmark makes Cast throw InvalidCastException, which
        /// ends in the catch.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Bookmark_RemoveBookmarks(PdfiumRemoveBookmarksRequestP request, ServerCallContext context)
        {
            try
            {
                var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
                PdfClientAccessor.PdfClient.RemoveBookmarks(document,
                          request.Bookmarks.Bookmarks.Select(b => IronPdf.GrpcLayer.Converters.BookmarkConverter.FromProto(b)).Cast<IPdfBookmark>().ToList());

                // As in the other empty-result handlers, Result is set on success, so clients that
                // check which field of the result is set can tell that the call succeeded.
                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Returns the document's whole bookmark descriptor in one response.
        /// </summary>
        public override Task<PdfiumGetBookmarksDescriptorResultP> Pdfium_Bookmark_GetBookmarksDescriptor(PdfiumGetBookmarksDescriptorRequestP request, ServerCallContext context)
        {
            try
            {
                var resultValue = PdfClientAccessor.PdfClient.GetBookmarks(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));

                var result = new PdfiumGetBookmarksDescriptorResultP() { Result = BookmarkConverter.ToProto(resultValue) };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetBookmarksDescriptorResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// The position of the new bookmark is given by the ParentText and PreviousText strings,
        /// passed through untouched together with PageIndex; the matching itself happens in the
        /// client.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Bookmark_InsertBookmark(PdfiumInsertBookmarkRequestP request, ServerCallContext context)
        {
            try
            {
                PdfClientAccessor.PdfClient.AddBookmark(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    text: request.Text,
                    parentText: request.ParentText,
                    previousText: request.PreviousText,
                    pageIndex: request.PageIndex);

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }
        #endregion

        #region Cleaner
        /// <summary>
        /// Produces a sanitized copy. The stored document is turned into a standalone document and
        /// sanitized by the Cleaner, and the result is added to the store as a new entry whose
        /// remote id is returned; this handler does not remove or replace the source entry.
        /// </summary>
        public override Task<PdfDocumentResultP> Cleaner_SanitizeWithBitmap(PdfDocumentP request, ServerCallContext context)
        {
            try
            {
                var documentId = new DocumentId(request.DocumentId);
                // Builds a standalone document from the stored one, passing empty user and owner
                // passwords. The result is then given to the cleaner.
                var stored = ObjectStore.FetchDocument(documentId).ToDocument("", "");
                var result = Cleaner.SanitizeWithBitmap(stored);
                // Registering the result is what makes it reachable by later calls, since the
                // response carries only its RemoteId.
                var storedid = ObjectStore.AddDocument(result);

                var resultP = new PdfDocumentResultP() { Result = new PdfDocumentP { DocumentId = storedid.RemoteId } };
                return Task.FromResult(resultP);
            }
            catch (Exception e)
            {
                var result = new PdfDocumentResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Same flow as the bitmap variant, except that it calls Cleaner.SanitizeWithSvg.
        /// </summary>
        public override Task<PdfDocumentResultP> Cleaner_SanitizeWithSvg(PdfDocumentP request, ServerCallContext context)
        {
            try
            {
                var documentId = new DocumentId(request.DocumentId);
                var stored = ObjectStore.FetchDocument(documentId).ToDocument("", "");
                var result = Cleaner.SanitizeWithSvg(stored);
                var storedid = ObjectStore.AddDocument(result);

                var resultP = new PdfDocumentResultP() { Result = new PdfDocumentP { DocumentId = storedid.RemoteId } };
                return Task.FromResult(resultP);
            }
            catch (Exception e)
            {
                var result = new PdfDocumentResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        #endregion

        #region Pdfium

        /// <summary>
        /// Returns no new id, so callers keep using the same document id afterwards.
        /// ScaleToVisibleSize and UseHqSampling are passed on as the client's useVisible and
        /// useHighQualitySampling.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Compress_CompressImages(PdfiumCompressImagesRequestP request, ServerCallContext context)
        {
            try
            {
                PdfClientAccessor.PdfClient.CompressImages(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    quality: request.Quality,
                    useVisible: request.ScaleToVisibleSize,
                    useHighQualitySampling: request.UseHqSampling);

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Removes the structure tree of the stored document and, like the other edits with no
        /// result value, replies with only the success marker.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_Compress_RemoveStructTree(PdfiumRemoveStructTreeRequestP request, ServerCallContext context)
        {
            try
            {
                PdfClientAccessor.PdfClient.RemoveStructTree(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)));

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Goes to the store itself rather than the Pdfium client and returns the store's int
        /// result unchanged.
        /// </summary>
        public override Task<IntResultP> Pdfium_IncrementReference(PdfDocumentP request, ServerCallContext context)
        {
            try
            {
                var resultValue = ObjectStore.IncrementReference(new DocumentId(request.DocumentId));

                var result = new IntResultP() { Result = resultValue };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new IntResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        public override Task<PdfiumGetPaperSizePresetResultP> Pdfium_GetPaperSizePreset(PdfiumGetPaperSizePresetRequestP request, ServerCallContext context)
        {
            try
            {
                // The 0.0 starting values only satisfy the declarations. C# requires
                // GetPaperSizePreset to assign both out parameters before it returns normally, and
                // if it throws, the catch replies without them.
                var width = 0.0;
                var height = 0.0;
                PdfClientAccessor.PdfClient.GetPaperSizePreset(request.Name, out width, out height);

                var result = new PdfiumGetPaperSizePresetResultP { Result = new PdfiumPaperSizePresetP { Width = width, Height = height } };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetPaperSizePresetResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Passes the request's Lang string as the natural language for the PDF/UA conversion of
        /// the stored document.
        /// </summary>
        public override Task<EmptyResultP> Pdfium_ConvertToPdfUA(PdfiumConvertToPdfUARequestP request, ServerCallContext context)
        {
            try
            {
                PdfClientAccessor.PdfClient.ConvertToPdfUA(
                    id: ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId)),
                    naturalLanguage: request.Lang);

                var result = new EmptyResultP { Result = new EmptyP() };
                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new EmptyResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Creates a new PdfiumVersionFactory on every read and returns the file version it reports
        /// as expected. Being static, it needs no handler instance.
        /// </summary>
        public static Version PdfiumVersion
        {
            get
            {
                return new IronPdf.Engines.Pdfium.PdfiumVersionFactory().GetExpectedFileVersion();
            }
        }
        #endregion

        /// <summary>
        /// Filled from the Ninject kernel in the constructor.
        /// </summary>
        internal IronPdf.Engines.Chrome.IChromeClient ChromeClient { get; set; }

        /// <summary>
        /// Each read returns a new PdfClientAccessor, so every handler call that goes through
        /// PdfClientAccessor.PdfClient constructs a fresh accessor; nothing is cached here.
        /// </summary>
        internal PdfClientAccessor PdfClientAccessor
        {
            get => new PdfClientAccessor();
        }

        /// <summary>
        /// Each font info item returned by the client is converted by FontsConverter into the
        /// repeated Value field, so an empty collection gives a Result with no items rather than an
        /// Exception.
        /// </summary>
        public override Task<PdfiumGetFontInfoCollectionResultP> Pdfium_Form_GetFontInfoCollection(PdfiumGetFontInfoCollectionRequestP request, ServerCallContext context)
        {
            try
            {
                var document = ObjectStore.FetchDocument(new DocumentId(request.Document.DocumentId));
                var resultValue = PdfClientAccessor.PdfClient.GetFontInfo(id: document);

                // Result has to exist before AddRange, because the repeated Value field lives
                // inside it.
                var result = new PdfiumGetFontInfoCollectionResultP { Result = new PdfiumFontInfoCollectionP() };
                result.Result.Value.AddRange(
                    resultValue.Select(x => FontsConverter.ToProto(x)));

                return Task.FromResult(result);
            }
            catch (Exception e)
            {
                var result = new PdfiumGetFontInfoCollectionResultP() { Exception = ExceptionConverter.CreateRemoteException(e) };
                return Task.FromResult(result);
            }
        }
        /// <summary>
        /// The object store comes in through the constructor, while the Chrome client is pulled
        /// from the shared Ninject kernel.
        /// </summary>
        public IronPdfServiceHandler(IObjectStore store)
        {
            // This assigns a static setting, so it affects the whole process rather than this
            // instance, and it runs again for each handler constructed.
            IronPdf.GrpcLayer.Setting.Connection = null;
            ObjectStore = store;

            ChromeClient = NinjectKernelFactory.Kernel.Get<IChromeClient>();
        }
    }
}
