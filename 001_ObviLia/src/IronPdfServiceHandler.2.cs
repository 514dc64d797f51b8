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


        public override Task<EmptyResultP> Pdfium_Dispose(PdfDocumentP request, ServerCallContext context)
        {
            try
            {
                ObjectStore.DisposeDocument(new IronSoftware.DocumentId(request.DocumentId));

                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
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
        /// <summary>
        /// Succeeds when version checking is off or when the client's expected version starts with
        /// "2024.10.8", ignoring case. Otherwise it replies with the required version instead of
        /// Success.
        /// </summary>
        public override Task<HandshakeResponseP> Handshake(HandshakeRequestP request, ServerCallContext context)
        {
            try
            {
                Console.WriteLine("Handshake" + request);
                // Set the programming language
                if (request.HasProgLang && !String.IsNullOrEmpty(request.ProgLang))
                {
                    Console.WriteLine($"Set ProgrammingLanguage to: {request}");
                    IronPdfExternalSettings.ProgrammingLanguage = request.ProgLang;
                }

                // This is a prefix match, so any expected version that begins with "2024.10.8" is
                // accepted. A null ExpectedVersion makes ToLower throw, and that failure is
                // returned through the catch below.
                if (!AssertVersion || request.ExpectedVersion.ToLower().StartsWith("2024.10.8".ToLower()))
                    return Task.FromResult(new HandshakeResponseP { Success = new EmptyP() });

                Console.WriteLine($"Handshake failed, Expected version: 2024.10.8 but received: {request.ExpectedVersion}");
                return Task.FromResult(new HandshakeResponseP { RequiredVersion = "2024.10.8" });
            }
            catch (Exception ex)
            {
                Console.WriteLine("Handshake Error" + ex);
                return Task.FromResult(new HandshakeResponseP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfDocumentResultP> Pdfium_Copy(PdfDocumentP request, ServerCallContext context)
        {
            try
            {
                // The copy gets a new id of its own. Its reference count is raised separately so
                // that it can later be disposed on its own, independent of the source document.
                var objectStoreDocId = (IronSoftware.DocumentId)ObjectStore.CopyDocument(new IronSoftware.DocumentId(request.DocumentId));
                PdfClientAccessor.PdfClient.IncrementReference(ObjectStore.FetchDocument(objectStoreDocId));

                return Task.FromResult(new PdfDocumentResultP
                {
                    Result = new PdfDocumentP() { DocumentId = objectStoreDocId.RemoteId }
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfDocumentResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }


        public override Task<IntResultP> Pdfium_GetRevisionCount(PdfDocumentP request, ServerCallContext context)
        {
            try
            {
                var count = PdfClientAccessor.PdfClient.GetRevisionCount(ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.DocumentId)));

                return Task.FromResult(new IntResultP
                {
                    Result = count
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new IntResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override async Task Pdfium_GetRevision(PdfiumGetRevisionRequestP request, IServerStreamWriter<BytesResultStreamP> responseStream, ServerCallContext context)
        {
            try
            {
                var doc = (PdfDocument)ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                var revision = PdfClientAccessor.PdfClient.GetRevision(doc, request.Index);

                // The revision bytes go out in pieces of at most ChunkSize bytes, with the last
                // piece possibly shorter.
                foreach (var chunk in revision.Chunk(ChunkSize))
                {
                    await responseStream.WriteAsync(new BytesResultStreamP() { ResultChunk = ByteString.CopyFrom(chunk) });
                }
            }
            catch (Exception ex)
            {
                await responseStream.WriteAsync(new BytesResultStreamP(){Exception = ExceptionConverter.CreateRemoteException(ex)});
            }
        }
        /// <summary>
        /// An empty or null index list means every page, for example 0, 1 and 2 for a three-page
        /// document. Indexes that the caller does supply are passed through unchecked, including
        /// duplicates.
        /// </summary>
        public List<int> GetPagesOrDefault(IDocumentId doc, Google.Protobuf.Collections.RepeatedField<int> pageIndexes)
        {
            var pageList = new List<int> { };
            if (pageIndexes == null || pageIndexes.Count <= 0)
            {
                var pageCount = PdfClientAccessor.PdfClient.GetPageCount(doc);
                for (int i = 0; i < pageCount; i++)
                {
                    pageList.Add(i);
                }
            }
            else
            {
                pageList.AddRange(pageIndexes);
            }

            return pageList;
        }


        public override Task<PdfiumGetFontInfoAtResultP> Pdfium_Font_GetFontInfoAt(PdfiumGetFontInfoAtRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc = ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                var font = PdfClientAccessor.PdfClient.GetFontInfoAt(doc, request.FontObjNum);

                return Task.FromResult(new PdfiumGetFontInfoAtResultP()
                {
                    Result = FontsConverter.ToProto(font)
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumGetFontInfoAtResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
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

        public override Task<PdfiumAddFontViaStandardFontNameResultP> Pdfium_Font_AddViaStandardFontName(PdfiumAddFontViaStandardFontNameRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc = ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                var font = PdfClientAccessor.PdfClient.AddFont(doc, request.StandardFontName);

                return Task.FromResult(new PdfiumAddFontViaStandardFontNameResultP()
                {
                    Result = FontsConverter.ToProto(font)
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumAddFontViaStandardFontNameResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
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

        public override Task<PdfiumUnEmbedFontViaObjNumResultP> Pdfium_Font_UnEmbedFontViaObjNum(PdfiumUnEmbedFontViaObjNumRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                // The requested object number is not passed on, because null is given as the font
                // argument.
                var result = PdfClientAccessor.PdfClient.UnEmbedFont(doc, null);

                return Task.FromResult(new PdfiumUnEmbedFontViaObjNumResultP
                {
                    Result = result
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumUnEmbedFontViaObjNumResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfiumFindFontsResultP> Pdfium_Font_FindFonts(PdfiumFindFontsRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                var result = PdfClientAccessor.PdfClient.FindFonts(doc, request.Regex);
                var fontsProto = new PdfiumFontInfoCollectionP();
                fontsProto.Value.AddRange(result.Select(x => FontsConverter.ToProto(x)));

                return Task.FromResult(new PdfiumFindFontsResultP
                {
                    Result = fontsProto
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumFindFontsResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfiumReplaceFontViaStandardFontNameResultP> Pdfium_Font_ReplaceViaStandardFontName(PdfiumReplaceFontViaStandardFontNameRequestP request, ServerCallContext context)
        {
            try
            {
                // A negative FontObjNum wraps around to a large unsigned value when cast.
                uint fontObjNum = (uint)request.FontObjNum;
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                var replaced = PdfClientAccessor.PdfClient.ReplaceFont(doc, fontObjNum, request.StandardFontName);

                return Task.FromResult(new PdfiumReplaceFontViaStandardFontNameResultP()
                {
                    Result = replaced
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumReplaceFontViaStandardFontNameResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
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
        //FormField
        public override Task<PdfiumGetComboboxSelectedIndexResultP> Pdfium_Form_GetComboboxSelectedIndex(PdfiumGetComboboxSelectedIndexRequestP request, ServerCallContext context)
        {
            try
            {
                var fields = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                // The field is matched by object number, not by its position in the field list.
                var selectedForms = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
                var combobox = selectedForms;
                // A missing field gives 0. A value that is not among the choices gives -1, because
                // FindIndex returns -1 when nothing matches.
                var selectedIndex = combobox?.Choices.FindIndex(x => x == combobox.Value) ?? 0;

                return Task.FromResult(new PdfiumGetComboboxSelectedIndexResultP()
                {
                    Result = selectedIndex
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumGetComboboxSelectedIndexResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfiumGetFormFieldIsReadOnlyResultP> Pdfium_Form_GetFieldIsReadOnly(PdfiumGetFormFieldIsReadOnlyRequestP request, ServerCallContext context)
        {
            try
            {
                var fields = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                // A missing field is reported as not read-only.
                var readOnly = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex)?.ReadOnly ?? false;


                return Task.FromResult(new PdfiumGetFormFieldIsReadOnlyResultP()
                {
                    Result = readOnly
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumGetFormFieldIsReadOnlyResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfiumGetComboboxOptionsResultP> Pdfium_Form_GetComboboxOptions(PdfiumGetComboboxOptionsRequestP request, ServerCallContext context)
        {
            try
            {
                // ComboboxValues
                var fields = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                var selectedForms = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
                // A missing field produces an empty option list rather than an error.
                var comboOptions = selectedForms?.Choices ?? new List<string>();

                var pdfiumComboOptions = new PdfiumComboboxOptionsP();
                pdfiumComboOptions.Value.AddRange(comboOptions);

                return Task.FromResult(new PdfiumGetComboboxOptionsResultP()
                {
                    Result = pdfiumComboOptions
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumGetComboboxOptionsResultP()
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfiumGetFormFieldValueResultP> Pdfium_Form_GetFieldValue(PdfiumGetFormFieldValueRequestP request, ServerCallContext context){
            try{
              var fields = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                var selectedForms = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
                // A missing field leaves formValue null. Assigning null to a protobuf string field
                // throws, and that error is returned through the catch.
                var formValue = selectedForms?.Value;
                return Task.FromResult(new PdfiumGetFormFieldValueResultP(){Result = formValue});
                
                }
            catch(Exception ex){
                return Task.FromResult(new PdfiumGetFormFieldValueResultP(){Exception = ExceptionConverter.CreateRemoteException(ex)});
            }
        }

        public override Task<PdfiumGetFormResultP> Pdfium_Form_GetForm(PdfiumGetFormRequestP request, ServerCallContext context)
        {
            try
            {
                var fields = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                return Task.FromResult(new PdfiumGetFormResultP
                {
                    Result = FormConverters.ToPdfiumPdfFormP(fields)
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumGetFormResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<EmptyResultP> Pdfium_Form_FlattenForm(PdfiumFlattenFormRequestP request, ServerCallContext context)
        {
            try
            {   var doc = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                // When no page indexes are given, every page is flattened.
                PdfClientAccessor.PdfClient.FlattenPages(doc, GetPagesOrDefault(doc, request.PageIndexes));

                return Task.FromResult(new EmptyResultP
                {
                    Result = new EmptyP()
                });
            }
            catch (Exception ex)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }

        public override Task<PdfiumRenameFormFieldResultP> Pdfium_Form_RenameField(PdfiumRenameFieldRequestP request, ServerCallContext context)
        {
            try
            {
                var doc = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                var fields = PdfClientAccessor.PdfClient.GetFormFields(doc);
                // The first field whose short name or full name matches is chosen. When nothing
                // matches, the call still succeeds and returns the unchanged current name.
                var field = fields.FirstOrDefault(x =>
                    x.Name == request.CurrentFieldName || x.FullName == request.CurrentFieldName);
                if (field != null)
                {
                    // The rename only sets Name on the field object returned by GetFormFields. No
                    // document call follows it here.
                    field.Name = request.NewFieldName;
                    return Task.FromResult(new PdfiumRenameFormFieldResultP{Result = request.NewFieldName});
                }
                return Task.FromResult(new PdfiumRenameFormFieldResultP{Result = request.CurrentFieldName});
            }
            catch (Exception ex)
            {
                return Task.FromResult(new PdfiumRenameFormFieldResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }
        
        public override Task<EmptyResultP> Pdfium_Form_SetFieldValue(PdfiumSetFormFieldValueRequestP request, ServerCallContext context)
        {
            try
            {
                var doc = ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document));
                var fields = PdfClientAccessor.PdfClient.GetFormFields(doc);
                // A missing field passes null into SetFormFieldValue, and whatever that call does
                // with null decides the outcome.
                var field = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
                PdfClientAccessor.PdfClient.SetFormFieldValue(doc, field, request.FormFieldValue);
                return Task.FromResult(new EmptyResultP{Result = new EmptyP()});
            }
            catch (Exception ex)
            {
                return Task.FromResult(new EmptyResultP
                {
                    Exception = ExceptionConverter.CreateRemoteException(ex)
                });
            }
        }
    }
}
