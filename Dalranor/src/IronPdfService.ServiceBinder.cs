/*
 * Connects every remote operation of IronPdfService to a server implementation by handing each
 * method descriptor and a matching handler delegate to a gRPC ServiceBinderBase. BindService makes
 * 130 AddMethod calls, one per operation, in the order they are written, and leaves what
 * registration means to the binder. Each handler is a delegate bound to the matching virtual
 * method on the supplied IronPdfServiceBase, so a subclass's overrides are what the binder ends up
 * calling. When no implementation is passed, every descriptor is still registered, but with a null
 * handler. The delegate type on each line fixes the call shape: one request and one reply, a
 * request stream, a reply stream, or both.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Dalranor
{
  public static partial class IronPdfService
  {
    /// <summary>
    /// GeneratedCode names grpc_csharp_plugin as the producing tool and passes null for its
    /// version; analysis and coverage tools use this attribute to treat the method apart from
    /// hand-written code.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, global::Dalranor.IronPdfService.IronPdfServiceBase serviceImpl)
    {
      // Each line follows one pattern. The conditional is needed because building a delegate from
      // serviceImpl.Chrome_HeaderFooter_AddHtmlHeaderFooter would throw when serviceImpl is null.
      // Otherwise the delegate captures serviceImpl and resolves the virtual method to its
      // most-derived override when the delegate is created. UnaryServerMethod takes one
      // ChromeAddHtmlHeaderFooterRequestP plus a ServerCallContext and returns a Task of one
      // EmptyResultP. AddMethod is generic, so the delegate's request and response types must
      // equal the descriptor's type arguments or the line does not compile.
      serviceBinder.AddMethod(__Method_Chrome_HeaderFooter_AddHtmlHeaderFooter, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.ChromeAddHtmlHeaderFooterRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Chrome_HeaderFooter_AddHtmlHeaderFooter));
      // ClientStreamingServerMethod gives the handler an IAsyncStreamReader of
      // ChromeImageToPdfRequestStreamP and expects a Task of a single PdfDocumentResultP. For
      // example, a client that sends three messages has them read one by one from the reader, and
      // the one value the Task yields is the client's only reply.
      serviceBinder.AddMethod(__Method_Chrome_Image_ImageToPdf, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeImageToPdfRequestStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Chrome_Image_ImageToPdf));
      // This is the same client-streaming shape as the previous line, with its own descriptor and
      // request type. Both lines answer with PdfDocumentResultP, so their callers get the same
      // result message type back from either input form.
      serviceBinder.AddMethod(__Method_Chrome_Image_ImageFilesToPdf, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeImageFilesToPdfRequestStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Chrome_Image_ImageFilesToPdf));
      // This method is client-streaming like the render calls around it, but it answers with a
      // SizeResultP instead of a document result. Its handler must therefore produce a measurement
      // rather than a PdfDocumentResultP.
      serviceBinder.AddMethod(__Method_Chrome_Render_MeasureHtml, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP, global::Dalranor.SizeResultP>(serviceImpl.Chrome_Render_MeasureHtml));
      // The request arrives as a stream of ChromeRenderPdfDocumentFromHtmlRequestStreamP messages,
      // so the handler has to read the reader to its end before it has the whole input. The reply
      // is one PdfDocumentResultP.
      serviceBinder.AddMethod(__Method_Chrome_Render_FromHtml, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Chrome_Render_FromHtml));
      // This is the same client-streaming, single-document-result shape as the HTML render above.
      // Only the descriptor and the request message type set the two apart.
      serviceBinder.AddMethod(__Method_Chrome_Render_FromZipFile, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Chrome_Render_FromZipFile));
      // Unlike the render methods next to it, FromUri is unary. Its handler receives one complete
      // ChromeRenderPdfDocumentFromUriRequestP as an argument instead of a stream reader, and it
      // still returns a PdfDocumentResultP.
      serviceBinder.AddMethod(__Method_Chrome_Render_FromUri, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Chrome_Render_FromUri));
      // This call is unary and returns EmptyResultP, like the next line. The two cookie operations
      // therefore share a response type while keeping separate request types and descriptors.
      serviceBinder.AddMethod(__Method_Chrome_Render_ClearCookies, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.ChromeClearCookiesRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Chrome_Render_ClearCookies));
      // ApplyCookies is bound the same way as ClearCookies: one ChromeApplyCookiesRequestP in and
      // one EmptyResultP out through UnaryServerMethod.
      serviceBinder.AddMethod(__Method_Chrome_Render_ApplyCookies, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.ChromeApplyCookiesRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Chrome_Render_ApplyCookies));
      // RtfToPdf streams its request like the HTML and zip renders and answers with one
      // PdfDocumentResultP. A handler written for a unary call would not fit this delegate type.
      serviceBinder.AddMethod(__Method_Chrome_Render_RtfToPdf, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Chrome_Render_RtfToPdf));
      // ApplyStamp reads a request stream but returns EmptyResultP, not a document. A
      // client-streaming method can therefore end with a reply that carries no document.
      serviceBinder.AddMethod(__Method_Chrome_Stamp_ApplyStamp, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ChromeApplyStampRequestStreamP, global::Dalranor.EmptyResultP>(serviceImpl.Chrome_Stamp_ApplyStamp));
      // Annotation calls are unary. This one returns IntResultP, so its handler yields a single
      // integer result message rather than EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_AddTextAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddTextAnnotationRequestP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_Annotation_AddTextAnnotation));
      // Editing reuses the unary shape with EmptyResultP as the reply, unlike adding on the line
      // above, which returns IntResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_EditTextAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumEditTextAnnotationRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Annotation_EditTextAnnotation));
      // Both the descriptor field and the handler method here end in RequestP. They are separate
      // identifiers, so renaming one leaves the other unchanged, and this line must be updated to
      // keep them paired.
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_GetAnnotationCountRequestP, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetAnnotationCountRequestP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_Annotation_GetAnnotationCountRequestP));
      // The request type PdfiumGetAnnotationsRequestP and the response type
      // PdfiumGetAnnotationsResultP appear in both the descriptor and the delegate. Changing one
      // message type means changing both places for this line to compile.
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_GetAnnotationsRequestP, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetAnnotationsRequestP, global::Dalranor.PdfiumGetAnnotationsResultP>(serviceImpl.Pdfium_Annotation_GetAnnotationsRequestP));
      // The request type here is PdfiumGetAnnotationRequestP, while the response is
      // PdfiumGetTextAnnotationResultP. The delegate's type arguments follow the descriptor's
      // types, not the method name.
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_GetTextAnnotationRequestP, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetAnnotationRequestP, global::Dalranor.PdfiumGetTextAnnotationResultP>(serviceImpl.Pdfium_Annotation_GetTextAnnotationRequestP));
      // RemoveAnnotation answers with IntResultP, like AddTextAnnotation and
      // GetAnnotationCountRequestP above, instead of EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_RemoveAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveAnnotationRequestP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_Annotation_RemoveAnnotation));
      serviceBinder.AddMethod(__Method_Pdfium_Annotation_AddLinkAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddLinkAnnotationRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Annotation_AddLinkAnnotation));
      // Attachment count and name lookups are unary and each has its own result type. A client can
      // therefore call them in any order without holding a stream open.
      serviceBinder.AddMethod(__Method_Pdfium_Attachment_GetPdfAttachmentCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPdfAttachmentCountRequestP, global::Dalranor.PdfiumGetPdfAttachmentCountResultP>(serviceImpl.Pdfium_Attachment_GetPdfAttachmentCount));
      serviceBinder.AddMethod(__Method_Pdfium_Attachment_GetPdfAttachmentName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPdfAttachmentNameRequestP, global::Dalranor.PdfiumGetPdfAttachmentNameResultP>(serviceImpl.Pdfium_Attachment_GetPdfAttachmentName));
      // ServerStreamingServerMethod inverts the client-streaming shape. The handler gets one
      // PdfiumGetAnnotationsRequestP-style request, here PdfiumGetPdfAttachmentDataRequestP, and
      // an IServerStreamWriter of PdfiumGetPdfAttachmentDataResultStreamP. It writes any number of
      // reply messages, and its Task completing ends the stream.
      serviceBinder.AddMethod(__Method_Pdfium_Attachment_GetPdfAttachmentData, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumGetPdfAttachmentDataRequestP, global::Dalranor.PdfiumGetPdfAttachmentDataResultStreamP>(serviceImpl.Pdfium_Attachment_GetPdfAttachmentData));
      // Adding an attachment takes one unary request. The matching setter two lines below streams
      // its data instead, so adding and filling an attachment use different call shapes.
      serviceBinder.AddMethod(__Method_Pdfium_Attachment_AddPdfAttachment, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddPdfAttachmentRequestP, global::Dalranor.PdfiumAddPdfAttachmentResultP>(serviceImpl.Pdfium_Attachment_AddPdfAttachment));
      serviceBinder.AddMethod(__Method_Pdfium_Attachment_RemovePdfAttachment, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemovePdfAttachmentRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Attachment_RemovePdfAttachment));
      // SetPdfAttachmentData reads a stream of PdfiumSetPdfAttachmentDataRequestStreamP and
      // replies once with EmptyResultP. It mirrors the server-streamed read of attachment data
      // above.
      serviceBinder.AddMethod(__Method_Pdfium_Attachment_SetPdfAttachmentData, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Attachment_SetPdfAttachmentData));
      // This is a unary call with an EmptyResultP reply. The handler receives the whole
      // PdfiumAddBackgroundForegroundRequestP at once.
      serviceBinder.AddMethod(__Method_Pdfium_BackgroundForeground_AddBackgroundForeground, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddBackgroundForegroundRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_BackgroundForeground_AddBackgroundForeground));
      // The three bookmark operations that follow are all unary. Only GetBookmarksDescriptor
      // returns a dedicated result type; insert and remove reply with EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Bookmark_InsertBookmark, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumInsertBookmarkRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Bookmark_InsertBookmark));
      serviceBinder.AddMethod(__Method_Pdfium_Bookmark_GetBookmarksDescriptor, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetBookmarksDescriptorRequestP, global::Dalranor.PdfiumGetBookmarksDescriptorResultP>(serviceImpl.Pdfium_Bookmark_GetBookmarksDescriptor));
      serviceBinder.AddMethod(__Method_Pdfium_Bookmark_RemoveBookmarks, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveBookmarksRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Bookmark_RemoveBookmarks));
      // The two Compress operations share the unary, EmptyResultP shape and differ only in
      // descriptor and request type.
      serviceBinder.AddMethod(__Method_Pdfium_Compress_CompressImages, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumCompressImagesRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Compress_CompressImages));
      serviceBinder.AddMethod(__Method_Pdfium_Compress_RemoveStructTree, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveStructTreeRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Compress_RemoveStructTree));
      // Form operations from here through GetFormFields are all unary. Each handler gets one
      // request message and returns one response through UnaryServerMethod.
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetForm, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetFormRequestP, global::Dalranor.PdfiumGetFormResultP>(serviceImpl.Pdfium_Form_GetForm));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetFieldValue, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetFormFieldValueRequestP, global::Dalranor.PdfiumGetFormFieldValueResultP>(serviceImpl.Pdfium_Form_GetFieldValue));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetFieldIsReadOnly, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP, global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP>(serviceImpl.Pdfium_Form_GetFieldIsReadOnly));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetComboboxSelectedIndex, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP, global::Dalranor.PdfiumGetComboboxSelectedIndexResultP>(serviceImpl.Pdfium_Form_GetComboboxSelectedIndex));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetComboboxOptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetComboboxOptionsRequestP, global::Dalranor.PdfiumGetComboboxOptionsResultP>(serviceImpl.Pdfium_Form_GetComboboxOptions));
      serviceBinder.AddMethod(__Method_Pdfium_Form_RenameField, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRenameFieldRequestP, global::Dalranor.PdfiumRenameFormFieldResultP>(serviceImpl.Pdfium_Form_RenameField));
      // SetFieldValue uses PdfiumSetFormFieldValueRequestP. A separate method, SetFormFieldValue,
      // appears further down with PdfiumSetFormFieldValue2RequestP. The two are distinct
      // operations with distinct descriptors, and the binder tells them apart only by descriptor.
      serviceBinder.AddMethod(__Method_Pdfium_Form_SetFieldValue, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetFormFieldValueRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_SetFieldValue));
      serviceBinder.AddMethod(__Method_Pdfium_Form_SetFieldFont, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetFormFieldFontRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_SetFieldFont));
      serviceBinder.AddMethod(__Method_Pdfium_Form_FlattenForm, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumFlattenFormRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_FlattenForm));
      serviceBinder.AddMethod(__Method_Pdfium_Form_SetFormFieldIsReadOnly, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_SetFormFieldIsReadOnly));
      // AddFormField and AddFormFieldAnnotation both return IntResultP, while the matching Remove
      // and Update calls return EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Form_AddFormField, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddFormFieldRequestP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_Form_AddFormField));
      serviceBinder.AddMethod(__Method_Pdfium_Form_AddFormFieldAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddFormFieldAnnotationRequestP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_Form_AddFormFieldAnnotation));
      serviceBinder.AddMethod(__Method_Pdfium_Form_RemoveFormField, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveFormFieldRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_RemoveFormField));
      serviceBinder.AddMethod(__Method_Pdfium_Form_RemoveFormFieldAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_RemoveFormFieldAnnotation));
      // This handler is bound to the PdfiumSetFormFieldValue2RequestP descriptor, not the one used
      // by SetFieldValue earlier. Swapping the two handler names would fail to compile, because
      // their request types differ.
      serviceBinder.AddMethod(__Method_Pdfium_Form_SetFormFieldValue, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetFormFieldValue2RequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_SetFormFieldValue));
      serviceBinder.AddMethod(__Method_Pdfium_Form_UpdateFormField, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumUpdateFormFieldRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_UpdateFormField));
      serviceBinder.AddMethod(__Method_Pdfium_Form_UpdateFormFieldAnnotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Form_UpdateFormFieldAnnotation));
      // GetFormFields closes the unary form group with its own result type,
      // PdfiumGetFormFieldsResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetFormFields, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetFormFieldsRequestP, global::Dalranor.PdfiumGetFormFieldsResultP>(serviceImpl.Pdfium_Form_GetFormFields));
      // Font lookups by standard name are unary and use separate request and result types for
      // resolving a name and for getting one.
      serviceBinder.AddMethod(__Method_Pdfium_Font_ResolveStandardFontName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumResolveStandardFontNameRequestP, global::Dalranor.PdfiumResolveStandardFontNameResultP>(serviceImpl.Pdfium_Font_ResolveStandardFontName));
      serviceBinder.AddMethod(__Method_Pdfium_Font_GetStandardFontName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetStandardFontNameRequestP, global::Dalranor.PdfiumGetStandardFontNameResultP>(serviceImpl.Pdfium_Font_GetStandardFontName));
      // Embedding a font from a byte array streams the request as
      // PdfiumEmbedFontViaByteArrayRequestStreamP and replies once. The byte-array font operations
      // here and below all use client streaming.
      serviceBinder.AddMethod(__Method_Pdfium_Font_EmbedViaByteArray, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumEmbedFontViaByteArrayResultP>(serviceImpl.Pdfium_Font_EmbedViaByteArray));
      serviceBinder.AddMethod(__Method_Pdfium_Font_GetFontInfoAt, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetFontInfoAtRequestP, global::Dalranor.PdfiumGetFontInfoAtResultP>(serviceImpl.Pdfium_Font_GetFontInfoAt));
      serviceBinder.AddMethod(__Method_Pdfium_Font_AddViaStandardFontName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP, global::Dalranor.PdfiumAddFontViaStandardFontNameResultP>(serviceImpl.Pdfium_Font_AddViaStandardFontName));
      serviceBinder.AddMethod(__Method_Pdfium_Font_AddViaStandardFontEnumVal, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP, global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP>(serviceImpl.Pdfium_Font_AddViaStandardFontEnumVal));
      // AddViaByteArray is client-streaming, while the other two Add variants just above it are
      // unary. How a font is supplied decides the call shape.
      serviceBinder.AddMethod(__Method_Pdfium_Font_AddViaByteArray, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumAddFontViaByteArrayResultP>(serviceImpl.Pdfium_Font_AddViaByteArray));
      serviceBinder.AddMethod(__Method_Pdfium_Font_FindFonts, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumFindFontsRequestP, global::Dalranor.PdfiumFindFontsResultP>(serviceImpl.Pdfium_Font_FindFonts));
      // The two UnEmbed operations are unary. Each has its own request and result types, selected
      // by regex font name or by object number as their names state.
      serviceBinder.AddMethod(__Method_Pdfium_Font_UnEmbedFontViaRegexFontName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP, global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP>(serviceImpl.Pdfium_Font_UnEmbedFontViaRegexFontName));
      serviceBinder.AddMethod(__Method_Pdfium_Font_UnEmbedFontViaObjNum, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP, global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP>(serviceImpl.Pdfium_Font_UnEmbedFontViaObjNum));
      serviceBinder.AddMethod(__Method_Pdfium_Font_ReplaceViaStandardFontName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP, global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP>(serviceImpl.Pdfium_Font_ReplaceViaStandardFontName));
      serviceBinder.AddMethod(__Method_Pdfium_Font_ReplaceViaStandardFontEnumVal, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP, global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP>(serviceImpl.Pdfium_Font_ReplaceViaStandardFontEnumVal));
      // ReplaceViaByteArray matches AddViaByteArray and EmbedViaByteArray: a request stream in and
      // one dedicated result message out.
      serviceBinder.AddMethod(__Method_Pdfium_Font_ReplaceViaByteArray, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumReplaceFontViaByteArrayResultP>(serviceImpl.Pdfium_Font_ReplaceViaByteArray));
      // Text headers and footers are added through a unary call returning EmptyResultP, unlike the
      // client-streaming DrawBitmap on the next line.
      serviceBinder.AddMethod(__Method_Pdfium_HeaderFooter_AddTextHeaderFooter, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumAddTextHeaderFooterRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_HeaderFooter_AddTextHeaderFooter));
      serviceBinder.AddMethod(__Method_Pdfium_Image_DrawBitmap, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumDrawBitmapRequestStreamP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Image_DrawBitmap));
      serviceBinder.AddMethod(__Method_Pdfium_Image_ExtractAllImages, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumExtractAllImagesRequestP, global::Dalranor.ImagesResultStreamP>(serviceImpl.Pdfium_Image_ExtractAllImages));
      // The raw-image extraction uses the same response type, ImagesResultStreamP, as
      // ExtractAllImages. A client reading either stream handles the same message type.
      serviceBinder.AddMethod(__Method_Pdfium_Image_ExtractAllRawImages, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumExtractAllRawImagesRequestP, global::Dalranor.ImagesResultStreamP>(serviceImpl.Pdfium_Image_ExtractAllRawImages));
      // PdfToImages also writes ImagesResultStreamP, so three extraction and conversion methods
      // share that stream element type.
      serviceBinder.AddMethod(__Method_Pdfium_Image_PdfToImages, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumPdfToImagesRequestP, global::Dalranor.ImagesResultStreamP>(serviceImpl.Pdfium_Image_PdfToImages));
      // The TIFF conversion writes ImageResultStreamP, a different type from the
      // ImagesResultStreamP of the three methods above.
      serviceBinder.AddMethod(__Method_Pdfium_Image_PdfToMultiPageTiffImage, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumPdfToMultiPageTiffImageRequestP, global::Dalranor.ImageResultStreamP>(serviceImpl.Pdfium_Image_PdfToMultiPageTiffImage));
      // Metadata operations are all unary. GetMetadataKeys and GetMetadataDict reply with the
      // shared ListStringResultP and StringDictionaryResultP types instead of method-specific
      // results.
      serviceBinder.AddMethod(__Method_Pdfium_Metadata_GetMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetMetadataRequestP, global::Dalranor.PdfiumMetadataFieldResultP>(serviceImpl.Pdfium_Metadata_GetMetadata));
      serviceBinder.AddMethod(__Method_Pdfium_Metadata_SetMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetMetadataRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Metadata_SetMetadata));
      serviceBinder.AddMethod(__Method_Pdfium_Metadata_RemoveMetadata, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveMetadataRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Metadata_RemoveMetadata));
      serviceBinder.AddMethod(__Method_Pdfium_Metadata_GetMetadataKeys, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetMetadataKeysRequestP, global::Dalranor.ListStringResultP>(serviceImpl.Pdfium_Metadata_GetMetadataKeys));
      serviceBinder.AddMethod(__Method_Pdfium_Metadata_GetMetadataDict, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetMetadataDictRequestP, global::Dalranor.StringDictionaryResultP>(serviceImpl.Pdfium_Metadata_GetMetadataDict));
      serviceBinder.AddMethod(__Method_Pdfium_Metadata_SetMetadataDict, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetMetadataDictRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Metadata_SetMetadataDict));
      // Page operations from here through TransformPage are unary. Merge and CopyPages return
      // PdfDocumentResultP, while InsertPdf and the geometry changes return EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Page_RemovePages, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemovePagesRequestP, global::Dalranor.PdfiumRemovePagesResultP>(serviceImpl.Pdfium_Page_RemovePages));
      serviceBinder.AddMethod(__Method_Pdfium_Page_Merge, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumPdfDocumentMergeRequestP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_Page_Merge));
      serviceBinder.AddMethod(__Method_Pdfium_Page_InsertPdf, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumPdfDocumentInsertRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_InsertPdf));
      serviceBinder.AddMethod(__Method_Pdfium_Page_GetPageCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPageCountRequestP, global::Dalranor.PdfiumGetPageCountResultP>(serviceImpl.Pdfium_Page_GetPageCount));
      serviceBinder.AddMethod(__Method_Pdfium_Page_GetPages, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPagesRequestP, global::Dalranor.PdfiumGetPagesResultP>(serviceImpl.Pdfium_Page_GetPages));
      serviceBinder.AddMethod(__Method_Pdfium_Page_GetPage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPageRequestP, global::Dalranor.PdfiumGetPageResultP>(serviceImpl.Pdfium_Page_GetPage));
      serviceBinder.AddMethod(__Method_Pdfium_Page_CopyPages, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumCopyPagesRequestP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_Page_CopyPages));
      serviceBinder.AddMethod(__Method_Pdfium_Page_SetPagesRotation, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetPagesRotationRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_SetPagesRotation));
      serviceBinder.AddMethod(__Method_Pdfium_Page_ResizePage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumResizePageRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_ResizePage));
      serviceBinder.AddMethod(__Method_Pdfium_Page_ExtendPage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumExtendPageRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_ExtendPage));
      // GetPageBounds answers with PdfiumPageBoundsPResultP. The delegate must use that exact type
      // name to match the descriptor.
      serviceBinder.AddMethod(__Method_Pdfium_Page_GetPageBounds, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPageBoundsRequestP, global::Dalranor.PdfiumPageBoundsPResultP>(serviceImpl.Pdfium_Page_GetPageBounds));
      serviceBinder.AddMethod(__Method_Pdfium_Page_MergePageObjectsAppend, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumMergePageObjectsAppendRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_MergePageObjectsAppend));
      serviceBinder.AddMethod(__Method_Pdfium_Page_MergePageObjectsPrepend, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumMergePageObjectsPrependRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_MergePageObjectsPrepend));
      serviceBinder.AddMethod(__Method_Pdfium_Page_TransformPage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumTransformPageRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Page_TransformPage));
      // Dispose takes a bare PdfDocumentP as its request instead of a dedicated request message.
      // IncrementReference, Copy, GetRevisionCount and the four Cleaner sanitize methods take the
      // same type.
      serviceBinder.AddMethod(__Method_Pdfium_Dispose, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Dispose));
      // ConvertToPdfA is client-streaming and returns a new PdfDocumentResultP. ConvertToPdfUA on
      // the next line is unary and returns EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_ConvertToPdfA, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumConvertToPdfARequestStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_ConvertToPdfA));
      serviceBinder.AddMethod(__Method_Pdfium_ConvertToPdfUA, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumConvertToPdfUARequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_ConvertToPdfUA));
      // DuplexStreamingServerMethod gives the handler both an IAsyncStreamReader of
      // PdfiumGetBinaryDataRequestStreamP and an IServerStreamWriter of BytesResultStreamP.
      // Reading and writing can interleave, and the call ends when the handler's Task completes.
      // This is the only duplex registration in the method.
      serviceBinder.AddMethod(__Method_Pdfium_GetBinaryData, serviceImpl == null ? null : new grpc::DuplexStreamingServerMethod<global::Dalranor.PdfiumGetBinaryDataRequestStreamP, global::Dalranor.BytesResultStreamP>(serviceImpl.Pdfium_GetBinaryData));
      // FromBytes builds a document from a request stream of PdfiumPdfDocumentConstructorStreamP
      // and answers once with PdfDocumentResultP.
      serviceBinder.AddMethod(__Method_Pdfium_FromBytes, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumPdfDocumentConstructorStreamP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_FromBytes));
      // IncrementReference takes a PdfDocumentP and returns IntResultP. GetRevisionCount two lines
      // below has the same request and response types, and only the descriptor decides which
      // handler runs.
      serviceBinder.AddMethod(__Method_Pdfium_IncrementReference, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_IncrementReference));
      // Copy maps a PdfDocumentP to a PdfDocumentResultP in a single unary exchange.
      serviceBinder.AddMethod(__Method_Pdfium_Copy, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_Copy));
      serviceBinder.AddMethod(__Method_Pdfium_GetRevisionCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.IntResultP>(serviceImpl.Pdfium_GetRevisionCount));
      // GetRevision is server-streaming and writes BytesResultStreamP, the same element type the
      // duplex GetBinaryData writes.
      serviceBinder.AddMethod(__Method_Pdfium_GetRevision, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumGetRevisionRequestP, global::Dalranor.BytesResultStreamP>(serviceImpl.Pdfium_GetRevision));
      serviceBinder.AddMethod(__Method_Pdfium_GetPaperSizePreset, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPaperSizePresetRequestP, global::Dalranor.PdfiumGetPaperSizePresetResultP>(serviceImpl.Pdfium_GetPaperSizePreset));
      // The object-collection getters are unary except GetImageObjectCollection, two lines below,
      // which is server-streaming.
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetFontInfoCollection, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetFontInfoCollectionRequestP, global::Dalranor.PdfiumGetFontInfoCollectionResultP>(serviceImpl.Pdfium_Form_GetFontInfoCollection));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetTextObjectCollection, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetTextObjectCollectionRequestP, global::Dalranor.PdfiumGetTextObjectCollectionResultP>(serviceImpl.Pdfium_Form_GetTextObjectCollection));
      // GetImageObjectCollection writes PdfiumGetImageObjectCollectionResultP messages through a
      // stream writer. A handler written in the unary style of its neighbours would not match
      // ServerStreamingServerMethod.
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetImageObjectCollection, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Dalranor.PdfiumGetImageObjectCollectionRequestP, global::Dalranor.PdfiumGetImageObjectCollectionResultP>(serviceImpl.Pdfium_Form_GetImageObjectCollection));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetPathObjectCollection, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPathObjectCollectionRequestP, global::Dalranor.PdfiumGetPathObjectCollectionResultP>(serviceImpl.Pdfium_Form_GetPathObjectCollection));
      serviceBinder.AddMethod(__Method_Pdfium_Form_GetCharObjectCollection, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetCharObjectCollectionRequestP, global::Dalranor.PdfiumGetCharObjectCollectionResultP>(serviceImpl.Pdfium_Form_GetCharObjectCollection));
      // PagenateDocument is unary and returns PdfDocumentResultP, like Merge and CopyPages.
      serviceBinder.AddMethod(__Method_Pdfium_Form_PagenateDocument, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumPagenateDocumentRequestP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_Form_PagenateDocument));
      // OpenNewDocument is bound as client-streaming, so its handler reads
      // PdfiumOpenNewDocumentRequestP messages from a stream reader. Its request type name lacks
      // the StreamP suffix used by most streamed requests.
      serviceBinder.AddMethod(__Method_Pdfium_OpenNewDocument, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumOpenNewDocumentRequestP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_OpenNewDocument));
      // Among the security calls, removing passwords replies with EmptyResultP, while
      // SetPdfSecuritySettings replies with PdfDocumentResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Security_RemovePasswordsAndEncryption, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Security_RemovePasswordsAndEncryption));
      serviceBinder.AddMethod(__Method_Pdfium_Security_SetPdfSecuritySettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Pdfium_Security_SetPdfSecuritySettings));
      serviceBinder.AddMethod(__Method_Pdfium_Security_GetPdfSecuritySettings, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP, global::Dalranor.PdfiumGetPdfSecuritySettingsResultP>(serviceImpl.Pdfium_Security_GetPdfSecuritySettings));
      // Sign and GetVerifiedSignature both stream their requests and each answers with its own
      // result type.
      serviceBinder.AddMethod(__Method_Pdfium_Signature_Sign, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumSignRequestStreamP, global::Dalranor.PdfiumSignResultP>(serviceImpl.Pdfium_Signature_Sign));
      serviceBinder.AddMethod(__Method_Pdfium_Signature_GetVerifiedSignature, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP, global::Dalranor.PdfiumGetVerifySignatureResultP>(serviceImpl.Pdfium_Signature_GetVerifiedSignature));
      // RemoveSignatures, GetSignatureCount and GetSignatureByteRange are unary.
      // GetSignatureByteRange replies with IntListResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Signature_RemoveSignatures, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRemoveSignaturesRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Signature_RemoveSignatures));
      serviceBinder.AddMethod(__Method_Pdfium_Signature_GetSignatureCount, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetSignatureCountRequestP, global::Dalranor.PdfiumGetSignatureCountResultP>(serviceImpl.Pdfium_Signature_GetSignatureCount));
      // AddSignatureImage streams its request and replies with EmptyResultP, like ApplyStamp and
      // DrawBitmap.
      serviceBinder.AddMethod(__Method_Pdfium_Signature_AddSignatureImage, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumAddSignatureImageRequestStreamP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Signature_AddSignatureImage));
      serviceBinder.AddMethod(__Method_Pdfium_Signature_GetSignatureByteRange, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumGetSignatureByteRangeRequestP, global::Dalranor.IntListResultP>(serviceImpl.Pdfium_Signature_GetSignatureByteRange));
      // ExtractAllText is unary and returns a single StringResultP, not a stream, so the whole
      // extracted text comes back in one message.
      serviceBinder.AddMethod(__Method_Pdfium_Text_ExtractAllText, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumExtractAllTextRequestP, global::Dalranor.StringResultP>(serviceImpl.Pdfium_Text_ExtractAllText));
      // The remaining text operations are unary calls that reply with EmptyResultP.
      serviceBinder.AddMethod(__Method_Pdfium_Text_ReplaceText, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumReplaceTextRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Text_ReplaceText));
      serviceBinder.AddMethod(__Method_Pdfium_Text_DrawText, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumDrawTextRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Text_DrawText));
      serviceBinder.AddMethod(__Method_Pdfium_Text_RedactText, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRedactTextRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Text_RedactText));
      serviceBinder.AddMethod(__Method_Pdfium_Text_RedactRegions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfiumRedactRegionsRequestP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Text_RedactRegions));
      // Both Stamp watermark methods are client-streaming with EmptyResultP replies.
      serviceBinder.AddMethod(__Method_Pdfium_Stamp_StampBackgroundWatermark, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Stamp_StampBackgroundWatermark));
      serviceBinder.AddMethod(__Method_Pdfium_Stamp_StampStampFooterWatermark, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP, global::Dalranor.EmptyResultP>(serviceImpl.Pdfium_Stamp_StampStampFooterWatermark));
      // IsValidLicense and IsLicensed both return BooleanResultP. SetLicenseKey and SetIsDebug
      // return EmptyResultP.
      serviceBinder.AddMethod(__Method_System_License_IsValidLicense, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.SystemIsValidLicenseRequestP, global::Dalranor.BooleanResultP>(serviceImpl.System_License_IsValidLicense));
      serviceBinder.AddMethod(__Method_System_License_IsLicensed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.SystemIsLicensedRequestP, global::Dalranor.BooleanResultP>(serviceImpl.System_License_IsLicensed));
      serviceBinder.AddMethod(__Method_System_License_SetLicenseKey, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.SystemSetLicenseKeyRequestP, global::Dalranor.EmptyResultP>(serviceImpl.System_License_SetLicenseKey));
      serviceBinder.AddMethod(__Method_System_Logger_SetIsDebug, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.SystemSetIsDebugRequestP, global::Dalranor.EmptyResultP>(serviceImpl.System_Logger_SetIsDebug));
      // Handshake is unary with its own HandshakeRequestP and HandshakeResponseP types, separate
      // from the shared result messages used elsewhere.
      serviceBinder.AddMethod(__Method_Handshake, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.HandshakeRequestP, global::Dalranor.HandshakeResponseP>(serviceImpl.Handshake));
      // The four Cleaner sanitize methods all map PdfDocumentP to PdfDocumentResultP. Since their
      // delegate types are identical, swapping two handler names would still compile and only the
      // descriptor keeps each operation tied to the right handler.
      serviceBinder.AddMethod(__Method_Cleaner_SanitizeWithSvg, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Cleaner_SanitizeWithSvg));
      serviceBinder.AddMethod(__Method_Cleaner_SanitizeWithBitmap, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Cleaner_SanitizeWithBitmap));
      serviceBinder.AddMethod(__Method_Cleaner_SanitizeByRemoveSomeElements, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Cleaner_SanitizeByRemoveSomeElements));
      serviceBinder.AddMethod(__Method_Cleaner_SanitizeByRecreatePdf, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(serviceImpl.Cleaner_SanitizeByRecreatePdf));
      // ScanPdf, the last registration, streams ScanPdfRequestStreamP and answers once with
      // ScanResultP. After it, every descriptor in this method has been passed to the binder.
      serviceBinder.AddMethod(__Method_Cleaner_ScanPdf, serviceImpl == null ? null : new grpc::ClientStreamingServerMethod<global::Dalranor.ScanPdfRequestStreamP, global::Dalranor.ScanResultP>(serviceImpl.Cleaner_ScanPdf));
    }

  }
}
#endregion
