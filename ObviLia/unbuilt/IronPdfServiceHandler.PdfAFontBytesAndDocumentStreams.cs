using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Grpc.Core;
using Google.Protobuf;
using IronPdf;
using IronPdf.Bridge;
using IronPdf.Editing;
using IronPdf.Engine.Signing;
using IronPdf.Events;
using IronPdf.Exceptions;
using IronPdf.Forms;
using IronPdf.GrpcLayer;
using IronPdf.Services;
using IronPdf.GrpcLayer.Converters;
using IronPdf.Internal.Pooling;
using IronPdf.Security;
using IronPdf.Signing;
using IronSoftware;
using IronSoftware.Exceptions;
using IronSoftware.Forms;
using IronSoftware.Logging;
using IronSoftware.Pdfium;
using Dalranor;

namespace ObviLia
{
    public partial class IronPdfServiceHandler : IronPdfService.IronPdfServiceBase
    {
        /// <summary>
        /// Collects the streamed PDF bytes, then converts as soon as a conformance message arrives.
        /// Any chunks sent after that message are never read, so a client must send every data
        /// chunk first and the conformance level last.
        /// </summary>
        public override async Task<PdfDocumentResultP> Pdfium_ConvertToPdfA(IAsyncStreamReader<PdfiumConvertToPdfARequestStreamP> requestStream, ServerCallContext context)
        {
            List<byte> inputBytes = new List<byte>();

            while (await requestStream.MoveNext())
            {
                var chunk = requestStream.Current;

                // A message carrying neither a data chunk nor a conformance level falls to the
                // final else and ends the call with an error result. A stream with no messages at
                // all returns the "No data" error instead.
                if (chunk.RequestChunk != null)
                {
                    inputBytes.AddRange(chunk.RequestChunk.ToByteArray());
                }
                else if (chunk.Conformance != null)
                {
                    // Each oneof case maps one-to-one onto a Conformance value. A case added to
                    // the proto without a matching branch here throws ArgumentOutOfRangeException,
                    // and that exception is not turned into a result message.
                    Conformance conformanceModel = null;
                    switch (chunk.Conformance)
                    {
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_1A:
                            conformanceModel = Conformance.PDF_A_1A;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_1B:
                            conformanceModel = Conformance.PDF_A_1B;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_2A:
                            conformanceModel = Conformance.PDF_A_2A;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_2B:
                            conformanceModel = Conformance.PDF_A_2B;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_2U:
                            conformanceModel = Conformance.PDF_A_2U;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_3A:
                            conformanceModel = Conformance.PDF_A_3A;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_3B:
                            conformanceModel = Conformance.PDF_A_3B;
                            break;
                        case PdfiumConvertToPdfARequestStreamP.ConformanceOneofCase.PDFA_3U:
                            conformanceModel = Conformance.PDF_A_3U;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    var pdfDocument =
                        PdfClientAccessor.PdfClient.ConvertToPdfA(inputBytes.ToArray(), conformanceModel);
                    // The converted document gets one reference before it is stored, the same as
                    // in Pdfium_Copy, so a later Pdfium_Dispose has a reference to release.
                    PdfClientAccessor.PdfClient.IncrementReference(pdfDocument);
                    string pdfDocId = ObjectStore.StoreDocument(pdfDocument);
                    return new PdfDocumentResultP() { Result = new PdfDocumentP() { DocumentId = pdfDocId } };
                }
                else
                {
                    return new PdfDocumentResultP() { Exception = ExceptionConverter.CreateRemoteException(new ArgumentOutOfRangeException("No handler for request type.")) };
                }
            }

            return new PdfDocumentResultP() { Exception = ExceptionConverter.CreateRemoteException(new InvalidOperationException("No data returned from client.")) };
        }

        /// <summary>
        /// Every incoming message names one document. Its whole binary is streamed back in
        /// ChunkSize pieces before the next request message is read.
        /// </summary>
        public override async Task Pdfium_GetBinaryData(IAsyncStreamReader<PdfiumGetBinaryDataRequestStreamP> requestStream, IServerStreamWriter<BytesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                while (await requestStream.MoveNext())
                {
                    var chunk = requestStream.Current;

                    var doc = (PdfDocument)ObjectStore.FetchDocument(new IronSoftware.DocumentId(chunk.DocumentId));
                    var data = PdfClientAccessor.PdfClient.GetBinaryData(doc);

                    
                    // The last piece may be shorter than ChunkSize. For example, with a ChunkSize
                    // of 1000 and 2500 bytes, the client receives 1000, 1000 and 500 bytes.
                    for (int i = 0; i < data.Length; i += ChunkSize)
                    {
                        // Skip(i) walks the array from the start on every pass, so the total cost
                        // grows with the square of the document size.
                        BytesResultStreamP bytes = new BytesResultStreamP() { ResultChunk = ByteString.CopyFrom(data.Skip(i).Take(ChunkSize).ToArray()) };
                        await responseStream.WriteAsync(bytes);
                    }

                }
            }catch(Exception e)
            {
                        await responseStream.WriteAsync(new BytesResultStreamP() { Exception = ExceptionConverter.CreateRemoteException(e) });

            }
        }

        /// <summary>
        /// Reads every chunk before building the document. An empty stream passes an empty array to
        /// the PdfDocument constructor. Nothing here is wrapped in try/catch, so a parse failure
        /// ends the call rather than returning an Exception result.
        /// </summary>
        public override async Task<PdfDocumentResultP> Pdfium_FromBytes(IAsyncStreamReader<PdfiumPdfDocumentConstructorStreamP> requestStream, ServerCallContext context)
        {
            List<byte> inputBytes = new List<byte>();
            while(await requestStream.MoveNext()){
                var chunk = requestStream.Current;
                    inputBytes.AddRange(chunk.Value.ToByteArray());
                
            }
            var pdfDoc = new PdfDocument(inputBytes.ToArray());
            // Only the first element of the returned reference pair becomes the client's document
            // id.
            ObjectStore.StoreDocument(pdfDoc, out (string, string) docRef);
            return new PdfDocumentResultP { 
                Result = new PdfDocumentP { 
                        DocumentId =docRef.Item1
                } };
        }

        public override async Task<PdfiumEmbedFontViaByteArrayResultP> Pdfium_Font_EmbedViaByteArray(IAsyncStreamReader<PdfiumEmbedFontViaByteArrayRequestStreamP> requestStream, ServerCallContext context)
        {
            
            // operationIdentifier is read from the initial message but is not used afterwards.
            int operationIdentifier = 0;
            PdfDocumentP document = null;
            byte[] fontBytes = null;

            while (await requestStream.MoveNext())
            {
                var chunk = requestStream.Current;

                switch (chunk.RequestCase)
                {
                    case PdfiumEmbedFontViaByteArrayRequestStreamP.RequestOneofCase.InitialRequest:
                        operationIdentifier = chunk.InitialRequest.OperationIdentifier;
                        document = chunk.InitialRequest.Document;
                        break;
                    case PdfiumEmbedFontViaByteArrayRequestStreamP.RequestOneofCase.RequestChunk:
                        // Each chunk rebuilds the whole array, so the cost grows with the square
                        // of the font size. Chunks may arrive before or after the initial request,
                        // because they are only joined once the stream ends.
                        fontBytes = fontBytes != null ? fontBytes.Concat(chunk.RequestChunk.ToByteArray()).ToArray() : chunk.RequestChunk.ToByteArray();
                        break;
                    default:
                        // An unknown message type throws here, outside the try, so the client sees
                        // a failed call instead of an Exception result.
                        throw new ArgumentOutOfRangeException($"Unknown {nameof(fontBytes)}");
                }
            }

            try
            {
                // If no initial request arrived, document stays null. The resulting
                // NullReferenceException is caught and returned as an Exception result.
                IronSoftware.IDocumentId pdf = ObjectStore.FetchDocument(new IronSoftware.DocumentId(document.DocumentId));
                var font = IronPdf.Fonts.PdfFont.FromByteArray(PdfClientAccessor.PdfClient, fontBytes);
                var embedded = PdfClientAccessor.PdfClient.EmbedFont(pdf, font);

                return new PdfiumEmbedFontViaByteArrayResultP()
                {
                    Result = FontsConverter.ToProto(embedded)
                };
            }
            catch (Exception ex)
            {
                return new PdfiumEmbedFontViaByteArrayResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                };
            }
        }

        public override async Task<PdfiumAddFontViaByteArrayResultP> Pdfium_Font_AddViaByteArray(IAsyncStreamReader<PdfiumAddFontViaByteArrayRequestStreamP> requestStream, ServerCallContext context)
        {
            
            int operationIdentifier = 0;
            PdfDocumentP document = null;
            byte[] fontBytes = null;

            while (await requestStream.MoveNext())
            {
                var chunk = requestStream.Current;

                switch (chunk.RequestCase)
                {
                    case PdfiumAddFontViaByteArrayRequestStreamP.RequestOneofCase.InitialRequest:
                        operationIdentifier = chunk.InitialRequest.OperationIdentifier;
                        document = chunk.InitialRequest.Document;
                        break;
                    case PdfiumAddFontViaByteArrayRequestStreamP.RequestOneofCase.RequestChunk:
                        // Each chunk rebuilds the whole array, so the cost grows with the square
                        // of the font size.
                        fontBytes = fontBytes != null ? fontBytes.Concat(chunk.RequestChunk.ToByteArray()).ToArray() : chunk.RequestChunk.ToByteArray();
                        break;
                    default:
                        // An unknown message type throws here, outside the try, so the client sees
                        // a failed call instead of an Exception result.
                        throw new ArgumentOutOfRangeException($"Unknown {nameof(fontBytes)}");
                }
            }

            try
            {
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(document.DocumentId));
                var font = IronPdf.Fonts.PdfFont.FromByteArray(PdfClientAccessor.PdfClient, fontBytes);
                var added = PdfClientAccessor.PdfClient.AddFont(doc, font);

                return new PdfiumAddFontViaByteArrayResultP()
                {
                    Result = FontsConverter.ToProto(added)
                };
            }
            catch (Exception ex)
            {
                return new PdfiumAddFontViaByteArrayResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                };
            }
        }

        public override async Task<PdfiumReplaceFontViaByteArrayResultP> Pdfium_Font_ReplaceViaByteArray(IAsyncStreamReader<PdfiumReplaceFontViaByteArrayRequestStreamP> requestStream, ServerCallContext context)
        {
            PdfiumReplaceFontViaByteArrayRequestP operation = null;

            while(await requestStream.MoveNext()){
                var chunk = requestStream.Current;

                switch (chunk.RequestCase)
                {
                    case PdfiumReplaceFontViaByteArrayRequestStreamP.RequestOneofCase.InitialRequest:
                        // Font bytes received before a repeated initial request are kept. If the
                        // first message is a chunk rather than the initial request, operation is
                        // still null and the next line throws outside the try.
                        operation = new PdfiumReplaceFontViaByteArrayRequestP
                        {
                            Document = chunk.InitialRequest.Document,
                            OperationIdentifier = chunk.InitialRequest.OperationIdentifier,
                            FontObjNum = chunk.InitialRequest.FontObjNum,
                            FontBytes = operation?.FontBytes ?? Google.Protobuf.ByteString.Empty
                        };
                        break;
                    case PdfiumReplaceFontViaByteArrayRequestStreamP.RequestOneofCase.RequestChunk:
                        operation.FontBytes = Google.Protobuf.ByteString.CopyFrom(operation.FontBytes.Concat(chunk.RequestChunk).ToArray());
                        break;
                    default:
                        throw new ArgumentOutOfRangeException($"Unknown {nameof(operation)}");
                }
            }

            try
            {
                // A negative FontObjNum wraps around to a large unsigned value when cast.
                uint fontObjNum = (uint)operation.FontObjNum;
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(operation.Document.DocumentId));
                var font = IronPdf.Fonts.PdfFont.FromByteArray(PdfClientAccessor.PdfClient, operation.FontBytes.ToByteArray());
                var replaced = PdfClientAccessor.PdfClient.ReplaceFont(doc, fontObjNum, font);

                return new PdfiumReplaceFontViaByteArrayResultP()
                {
                    Result = replaced
                };
            }
            catch (Exception ex)
            {
                return new PdfiumReplaceFontViaByteArrayResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                };
            } 
        }
    }
}
