/*
 * Implements client-streaming gRPC handlers that receive a document id, some settings and a byte
 * payload split across many messages, rebuild the payload and run one PDF operation on it. Each
 * handler reads its request stream to the end, keeps the last Info message and appends every byte
 * chunk in arrival order, then joins the chunks and looks up the target document in the shared
 * ObjectStore by its remote id. Any exception, including a malformed stream message, is caught and
 * sent back as a remote exception inside the result message. Pdfium_FromBytes adds a new document
 * to the store and returns its id, while Pdfium_GetBinaryData streams the serialized document back
 * in chunks.
 */
using Google.Protobuf;
using Grpc.Core;
using Dalranor;
using IronSoftware.Drawing;
using IronPdf;
using IronPdf.GrpcLayer.Converters;
using IronPdf.GrpcLayer.Extensions;
using IronPdf.Fonts;
using IronPdf.Forms;
using IronPdf.Rendering;
using IronPdf.Signing;
using IronSoftware;
using IronSoftware.Async;
using IronSoftware.Extensions.Pdfium.Dto;
using IronSoftware.Licenses;
using IronSoftware.Logging;
using IronSoftware.Pdf;

namespace ObviLia
{
    public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
    {
        /// <summary>
        /// Reads an ICC profile and an Info message, then converts the stored document to PDF/A. It
        /// returns the same id it was given and adds nothing to the store.
        /// </summary>
        public override async Task<PdfDocumentResultP> Pdfium_ConvertToPdfA(IAsyncStreamReader<PdfiumConvertToPdfARequestStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                // Chunks are kept in arrival order, so the joined profile is only correct if the
                // client sends its pieces in sequence.
                var iccBytesChunks = new List<byte[]>();
                // If no Info message arrives this stays null, and reading info.Document below
                // throws. The catch then returns that error as the result. If several Info
                // messages arrive, the last one wins.
                PdfiumConvertToPdfARequestStreamP.Types.InfoP info = null;

                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case PdfiumConvertToPdfARequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.RequestOneofCase.IccBytesChunk:
                            iccBytesChunks.Add(requestStream.Current.IccBytesChunk.ToByteArray());
                            break;
                        case PdfiumConvertToPdfARequestStreamP.RequestOneofCase.None:
                        default:
                            // A message with no oneof case set ends the whole call at once. The
                            // catch turns it into an exception result, and any chunks already read
                            // are dropped.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Flattens the chunks in order. For example, chunks of 3 and 2 bytes give one
                // 5-byte array. If no chunks were sent, an empty array is passed on.
                byte[] iccBytes = iccBytesChunks.SelectMany(x => x).ToArray();

                var pdfDocument = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
                // ConvtVer and IsAVariant are passed through without any checks in this handler.
                PdfClientAccessor.PdfClient.ConvertToPdfA(pdfDocument, iccBytes, info.ConvtVer, info.IsAVariant);
                return new PdfDocumentResultP()
                {
                    Result = new PdfDocumentP()
                    {
                        DocumentId = info.Document.DocumentId
                    }
                };
            }
            catch (Exception e)
            {
                // The handler returns normally, so the call itself completes. Clients must check
                // the Exception field to see whether it failed.
                return new PdfDocumentResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                };
            }
        }

        /// <summary>
        /// Same stream protocol as the PDF/A handler, but the joined bytes are a font file added to
        /// the fetched document.
        /// </summary>
        public override async Task<PdfiumAddFontViaByteArrayResultP> Pdfium_Font_AddViaByteArray(IAsyncStreamReader<PdfiumAddFontViaByteArrayRequestStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                var fontBytesChunks = new List<byte[]>();
                PdfiumAddFontViaByteArrayRequestStreamP.Types.InfoP info = null;

                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case PdfiumAddFontViaByteArrayRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case PdfiumAddFontViaByteArrayRequestStreamP.RequestOneofCase.FontBytesChunk:
                            fontBytesChunks.Add(requestStream.Current.FontBytesChunk.ToByteArray());
                            break;
                        case PdfiumAddFontViaByteArrayRequestStreamP.RequestOneofCase.None:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                var fontBytes = fontBytesChunks.SelectMany(x => x).ToArray();

                var pdfDocument = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
                // The value AddFont returns is converted with ToProto before it is placed in the
                // result message.
                var response = PdfClientAccessor.PdfClient.AddFont(pdfDocument, fontBytes);
                return new PdfiumAddFontViaByteArrayResultP()
                {
                    Result = response.ToProto()
                };
            }
            catch (Exception exception)
            {
                return new PdfiumAddFontViaByteArrayResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(exception)
                };
            }
        }

        /// <summary>
        /// Embeds font bytes into an existing font object of a document, chosen by FontObjNum,
        /// using the font type sent in Info.
        /// </summary>
        public override async Task<PdfiumEmbedFontViaByteArrayResultP> Pdfium_Font_EmbedViaByteArray(IAsyncStreamReader<PdfiumEmbedFontViaByteArrayRequestStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                var fontBytesChunks = new List<byte[]>();
                PdfiumEmbedFontViaByteArrayRequestStreamP.Types.InfoP info = null;

                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case PdfiumEmbedFontViaByteArrayRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case PdfiumEmbedFontViaByteArrayRequestStreamP.RequestOneofCase.FontBytesChunk:
                            fontBytesChunks.Add(requestStream.Current.FontBytesChunk.ToByteArray());
                            break;
                        case PdfiumEmbedFontViaByteArrayRequestStreamP.RequestOneofCase.None:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                var fontBytes = fontBytesChunks.SelectMany(x => x).ToArray();

                var pdfDocument = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));
                // Any integer that is not a defined FontType member is rejected here. This check
                // runs after the document fetch, so a bad document id is reported before a bad
                // font type.
                if (!Enum.IsDefined(typeof(FontType), info.EmbedAsType))
                    throw new ArgumentException($"embedAsType value is invalid {info.EmbedAsType}");

                FontType fontType = (FontType)info.EmbedAsType;

                // Whatever EmbedFont returns is sent back as Success, with no further reading of
                // the value here.
                var result = PdfClientAccessor.PdfClient.EmbedFont(pdfDocument, info.FontObjNum, fontBytes, fontType);
                return new PdfiumEmbedFontViaByteArrayResultP()
                {
                    Success = result
                };
            }
            catch (Exception exception)
            {
                return new PdfiumEmbedFontViaByteArrayResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(exception)
                };
            }
        }

        /// <summary>
        /// Replaces the font object FontObjNum in a stored document with the streamed replacement
        /// bytes.
        /// </summary>
        public override async Task<PdfiumReplaceFontViaByteArrayResultP> Pdfium_Font_ReplaceViaByteArray(IAsyncStreamReader<PdfiumReplaceFontViaByteArrayRequestStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                var replacementFontBytesChunks = new List<byte[]>();
                PdfiumReplaceFontViaByteArrayRequestStreamP.Types.InfoP info = null;

                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case PdfiumReplaceFontViaByteArrayRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case PdfiumReplaceFontViaByteArrayRequestStreamP.RequestOneofCase.FontBytesChunk:
                            replacementFontBytesChunks.Add(requestStream.Current.FontBytesChunk.ToByteArray());
                            break;
                        case PdfiumReplaceFontViaByteArrayRequestStreamP.RequestOneofCase.None:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                var replacementFontBytes = replacementFontBytesChunks.SelectMany(x => x).ToArray();
                var pdfDocument = this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));

                // ReplaceAsType is cast to FontType without an Enum.IsDefined check, so any
                // integer sent by the client reaches ReplaceFont as it is.
                var result = PdfClientAccessor.PdfClient.ReplaceFont(pdfDocument, info.FontObjNum,
                    replacementFontBytes, (FontType)info.ReplaceAsType);
                return new PdfiumReplaceFontViaByteArrayResultP()
                {
                    Result = result
                };
            }
            catch (Exception exception)
            {
                return new PdfiumReplaceFontViaByteArrayResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(exception)
                };
            }
        }

        /// <summary>
        /// Builds a new IronPdf document from streamed PDF bytes and registers it in the
        /// ObjectStore. The other handlers can then address it by the returned id.
        /// </summary>
        public override async Task<PdfDocumentResultP> Pdfium_FromBytes(IAsyncStreamReader<PdfiumPdfDocumentConstructorStreamP> requestStream, ServerCallContext context)
        {
            try
            {
                var documentBytesChunks = new List<byte[]>();
                PdfiumPdfDocumentConstructorStreamP.Types.InfoP info = null;

                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case PdfiumPdfDocumentConstructorStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;

                            break;
                        case PdfiumPdfDocumentConstructorStreamP.RequestOneofCase.PdfBytesChunk:
                            documentBytesChunks.Add(requestStream.Current.PdfBytesChunk.ToByteArray());
                            break;
                        case PdfiumPdfDocumentConstructorStreamP.RequestOneofCase.None:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                var documentBytes = documentBytesChunks.SelectMany(x => x).ToArray();

                // This is the only handler here that allows a missing Info message. Without it,
                // both passwords fall back to empty strings and the change-tracking mode falls
                // back to 0 cast to ChangeTrackingModes.
                var document = new IronPdf.PdfDocument(documentBytes, 
                    info?.UserPassword ?? "", 
                    info?.OwnerPassword ?? "",
                    (ChangeTrackingModes)(info != null ? info.TrackChanges : 0));
                // AddDocument assigns the id. Its RemoteId is the value clients send back in
                // Info.Document.DocumentId on later calls.
                var documentId = this.ObjectStore.AddDocument(document);
                return new PdfDocumentResultP()
                {
                    Result = new PdfDocumentP()
                    {
                        DocumentId = documentId.RemoteId
                    }
                };
            }
            catch (Exception exception)
            {
                return new PdfDocumentResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(exception)
                };
            }
        }

        /// <summary>
        /// Reads the document id, the signature metadata and the raw signature chunks, serializes
        /// the document, and writes the bytes back as a stream of chunk messages.
        /// </summary>
        public override async Task Pdfium_GetBinaryData(IAsyncStreamReader<PdfiumGetBinaryDataRequestStreamP> requestStream, IServerStreamWriter<BytesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                // Each raw chunk carries a SignatureIndex, and the chunks are grouped by that
                // index further down.
                var rawSignatures = new List<PdfiumRawSignatureChunkWithIndexP>();
                PdfiumGetBinaryDataRequestStreamP.Types.InfoP info = null;
                // Signature metadata, where the last message wins. If none is sent it stays null
                // and is passed as null to ConvertToPdfSignature for each group.
                PdfiumPdfSignatureCollectionP signatures = null;
                while (await requestStream.MoveNext())
                {
                    switch (requestStream.Current.RequestCase)
                    {
                        case PdfiumGetBinaryDataRequestStreamP.RequestOneofCase.Info:
                            info = requestStream.Current.Info;
                            break;
                        case PdfiumGetBinaryDataRequestStreamP.RequestOneofCase.Signatures:
                            signatures = requestStream.Current.Signatures;
                            break;
                        case PdfiumGetBinaryDataRequestStreamP.RequestOneofCase.RawSignaturesChunk:
                            rawSignatures.Add(requestStream.Current.RawSignaturesChunk);
                            break;
                        case PdfiumGetBinaryDataRequestStreamP.RequestOneofCase.None:
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Each distinct SignatureIndex becomes one PdfSignature. For example, chunks with
                // indexes 0, 0 and 1 give two signatures. The query is deferred, so
                // ConvertToPdfSignature runs each time it is enumerated: once for Count in the log
                // line and again for ToList below.
                IEnumerable<PdfSignature>? pdfSignatures = rawSignatures.GroupBy(x => x.SignatureIndex)
                    .Select(group => ConvertToPdfSignature(group, signatures));

                Logger.Log($"Retrieving binary data for document {info.Document.DocumentId} with {pdfSignatures?.Count()} signatures", ConsoleColor.DarkYellow);
                // These license calls run before the document is fetched. Anything they throw
                // lands in the catch, and then no document bytes are written.
                License.AssertHasBeenTampered();                 
                var isDeveloperDebuggingInVisualStudio = LicenseManager.IsDeveloperDebuggingInVisualStudio();
                // stamp is true when the IronPdf product is not licensed. It is passed to GetBytes
                // together with the Visual Studio debugging flag.
                var stamp = !LicenseManager.IsLicensed(new IronPdf.Licensing.IronPdfLicensedProduct());

                License.AssertLicense();

                // The stored object is cast to IronPdf.PdfDocument, so a stored document of any
                // other type throws InvalidCastException here.
                var pdfDocument = (IronPdf.PdfDocument)this.ObjectStore.FetchDocument(new DocumentId(info.Document.DocumentId));

                // IsIncremental is passed through unchanged, and the signatures are turned into a
                // list at this point.
                var byteValues = PdfClientAccessor.PdfClient.GetBytes(pdfDocument, info.IsIncremental, stamp, isDeveloperDebuggingInVisualStudio, pdfSignatures != null ? pdfSignatures.ToList() : null);

                // Splits the bytes into ChunkSize pieces, with a shorter final piece if needed.
                // For example, 10 bytes with a chunk size of 4 give 4, 4 and 2. An empty array
                // gives no chunks, so nothing is written and the client sees an empty stream.
                var documentBytesChunked = byteValues.Chunk(ChunkSize);
                Logger.Log($"Chunking {byteValues.Length} document bytes into {documentBytesChunked.Count()} chunks", ConsoleColor.DarkYellow);

                foreach (var documentBytes in documentBytesChunked)
                {
                    // Each chunk is copied into its own ByteString message, and the messages are
                    // written in order so the client can join them back together.
                    await responseStream.WriteAsync(new BytesResultStreamP()
                    {
                        ResultChunk = ByteString.CopyFrom(documentBytes)
                    });
                }
            }
            catch (Exception e)
            {
                // If a failure happens after some chunks were sent, this exception message follows
                // them on the same stream. Clients must check every message for the Exception
                // case, not only the first.
                await responseStream.WriteAsync(new BytesResultStreamP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(e)
                });
            } 
        }
    }
}
