/*
 * Implements remote calls for document lifetime, the version handshake, revisions, fonts and form
 * fields. Every call turns the request's document id into a stored document through ObjectStore,
 * asks the shared PdfClient to do the work and wraps the answer in its reply message. Any
 * exception is caught and returned in the reply's Exception field, so callers must check that
 * field rather than expect a failed call. The form calls fetch the whole field list each time and
 * pick one field by object number; most of them turn a missing field into a default value instead
 * of an error.
 */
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
        /// Releases the stored document for this id; the reply carries only an empty result or the
        /// converted error.
        /// </summary>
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
        /// Succeeds when version checking is off or when the client's expected version starts with
        /// "2024.10.8", ignoring case. Otherwise it replies with the required version instead of
        /// Success.
        /// </summary>
        public override Task<HandshakeResponseP> Handshake(HandshakeRequestP request, ServerCallContext context)
        {
            try
            {
                // Logs the whole request to the console before anything else.
                Console.WriteLine("Handshake" + request);
                // Set the programming language
                if (request.HasProgLang && !String.IsNullOrEmpty(request.ProgLang))
                {
                    Console.WriteLine($"Set ProgrammingLanguage to: {request}");
                    // The language goes into a process-wide setting, so it applies to every later
                    // call, not only to this client's.
                    IronPdfExternalSettings.ProgrammingLanguage = request.ProgLang;
                }

                // This is a prefix match, so any expected version that begins with "2024.10.8" is
                // accepted. A null ExpectedVersion makes ToLower throw, and that failure is
                // returned through the catch below.
                if (!AssertVersion || request.ExpectedVersion.ToLower().StartsWith("2024.10.8".ToLower()))
                    return Task.FromResult(new HandshakeResponseP { Success = new EmptyP() });

                // Reached only when checking is on and the prefix does not match; the reply names
                // the version the client must use.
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

                // The client receives the copy's remote id, which later calls must send to work on
                // the copy.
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
                // Only the count is returned; no revision data is transferred.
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
                // The stored document is cast to PdfDocument; a different stored type fails the
                // cast and is reported through the catch.
                var doc = (PdfDocument)ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                var revision = PdfClientAccessor.PdfClient.GetRevision(doc, request.Index);

                // The revision bytes go out in pieces of at most ChunkSize bytes, with the last
                // piece possibly shorter.
                foreach (var chunk in revision.Chunk(ChunkSize))
                {
                    // E.g. a 10-byte revision with a chunk size of 4 goes out as 4, 4 and 2 bytes.
                    await responseStream.WriteAsync(new BytesResultStreamP() { ResultChunk = ByteString.CopyFrom(chunk) });
                }
            }
            catch (Exception ex)
            {
                // An error ends the stream with one message carrying the exception, even after
                // some chunks have been sent, so the client must check every message.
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
                // The count is read from the document at call time.
                var pageCount = PdfClientAccessor.PdfClient.GetPageCount(doc);
                for (int i = 0; i < pageCount; i++)
                {
                    pageList.Add(i);
                }
            }
            else
            {
                // Supplied indexes keep their order, so {2, 0, 2} stays {2, 0, 2}.
                pageList.AddRange(pageIndexes);
            }

            return pageList;
        }


        public override Task<PdfiumGetFontInfoAtResultP> Pdfium_Font_GetFontInfoAt(PdfiumGetFontInfoAtRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc = ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                // FontObjNum picks the font by its object number.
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

        public override Task<PdfiumAddFontViaStandardFontNameResultP> Pdfium_Font_AddViaStandardFontName(PdfiumAddFontViaStandardFontNameRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc = ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                // The reply describes the font that was added, converted to its message form.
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

        public override Task<PdfiumUnEmbedFontViaObjNumResultP> Pdfium_Font_UnEmbedFontViaObjNum(PdfiumUnEmbedFontViaObjNumRequestP request, ServerCallContext context)
        {
            try
            {
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                // The font is looked up first, and the un-embed call receives that looked-up
                // object; the engine's result is returned unchanged.
                var result = PdfClientAccessor.PdfClient.UnEmbedFont(doc, PdfClientAccessor.PdfClient.GetFontInfoAt(doc, request.ObjNum));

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
                // The Regex text from the request is passed through; every matching font becomes
                // one entry of the reply list, in the order returned.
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
                IronSoftware.IDocumentId doc= ObjectStore.FetchDocument(new IronSoftware.DocumentId(request.Document.DocumentId));
                // The reply carries the engine's result for the replacement.
                var replaced = PdfClientAccessor.PdfClient.ReplaceFont(doc, request.FontObjNum, request.StandardFontName);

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

        //FormField
        public override Task<PdfiumGetComboboxSelectedIndexResultP> Pdfium_Form_GetComboboxSelectedIndex(PdfiumGetComboboxSelectedIndexRequestP request, ServerCallContext context)
        {
            try
            {
                // All fields are fetched on every call, and then one is picked.
                var fields = PdfClientAccessor.PdfClient.GetFormFields(ObjectStore.FetchDocument(PdfDocumentApi.FromProto(request.Document)));
                // The field is matched by object number, not by its position in the field list.
                var combobox = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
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
                // Matched the same way as the combobox index: AnnotationIndex against ObjNum.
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
                var combobox = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
                // A missing field produces an empty option list rather than an error.
                var comboOptions = combobox?.Choices ?? new List<string>();

                var pdfiumComboOptions = new PdfiumComboboxOptionsP();
                // The options keep the field's order.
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
                // Picked by object number, like the other form calls.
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
                // The whole field list is converted into one form message.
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
                PdfClientAccessor.PdfClient.FlattenPages(doc, GetPagesOrDefault(doc, request.PageIndexes), PdfFlattenStyles.Normal);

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
                // The document is fetched once and reused for the field lookup.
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
                    // The reply echoes the requested new name.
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
                // The fields are fetched fresh from the document for the lookup.
                var fields = PdfClientAccessor.PdfClient.GetFormFields(doc);
                // A missing field passes null into SetFormFieldValue, and whatever that call does
                // with null decides the outcome.
                var field = fields.FirstOrDefault(x => x.ObjNum == request.AnnotationIndex);
                PdfClientAccessor.PdfClient.SetFormFieldValue(doc, field, request.FormFieldValue);
                // Success means only that SetFormFieldValue returned without throwing.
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
