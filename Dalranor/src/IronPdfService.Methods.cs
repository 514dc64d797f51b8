#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using grpc = global::Grpc.Core;
namespace Dalranor {
#region Services
public static partial class IronPdfService {

  /// <summary>
  /// The call path the server routes on is "/" + this name + "/" + the method name, for example
  /// "/dalranor.IronPdfService/Handshake". The package prefix and casing must match the server's
  /// service definition exactly, or every call fails as unimplemented. This is a static readonly
  /// field, not a const, so it gets its value only when static initializers run. They run in
  /// declaration order within this file, so it must stay above every Method field that reads it; a
  /// Method built before it would capture null as its service name.
  /// </summary>
  static readonly string __ServiceName = "dalranor.IronPdfService";

  /// <summary>
  /// Request marshaller for the unary Chrome_HeaderFooter_AddHtmlHeaderFooter call; the lambda
  /// passes this type's Parser so incoming bytes are rebuilt as this exact message type and no
  /// other.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeAddHtmlHeaderFooterRequestP> __Marshaller_dalranor_ChromeAddHtmlHeaderFooterRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeAddHtmlHeaderFooterRequestP.Parser));
  /// <summary>
  /// Shared reply marshaller for every call here declared with EmptyResultP, both unary and
  /// client-streaming, from cookie and stamp calls through form edits to the license and debug
  /// setters; a change here affects all of them at once.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.EmptyResultP> __Marshaller_dalranor_EmptyResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.EmptyResultP.Parser));
  /// <summary>
  /// Marshaller for each message a client writes on the Chrome_Image_ImageToPdf request stream; the
  /// single instance built here is reused for every message of every such call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeImageToPdfRequestStreamP> __Marshaller_dalranor_ChromeImageToPdfRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeImageToPdfRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for all calls that return PdfDocumentResultP: the Chrome renders, merge, page
  /// copy, PDF/A conversion, loading from bytes, copy, pagination, opening a new document, setting
  /// security and the four Cleaner sanitize calls.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfDocumentResultP> __Marshaller_dalranor_PdfDocumentResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfDocumentResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Chrome_Image_ImageFilesToPdf; it is a separate message type from
  /// the ImageToPdf stream, so the two calls cannot share one marshaller.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeImageFilesToPdfRequestStreamP> __Marshaller_dalranor_ChromeImageFilesToPdfRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeImageFilesToPdfRequestStreamP.Parser));
  /// <summary>
  /// Request-stream marshaller for Chrome_Render_MeasureHtml, the one Chrome call whose reply is a
  /// size rather than a document.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP> __Marshaller_dalranor_ChromeRenderMeasureHtmlRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller used only by Chrome_Render_MeasureHtml; no other Method in this class names
  /// SizeResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.SizeResultP> __Marshaller_dalranor_SizeResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.SizeResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Chrome_Render_FromHtml; every message the caller writes on that
  /// stream is encoded through this instance.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP> __Marshaller_dalranor_ChromeRenderPdfDocumentFromHtmlRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP.Parser));
  /// <summary>
  /// Request-stream marshaller for Chrome_Render_FromZipFile, which shares the PdfDocumentResultP
  /// reply with the other Chrome render calls.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP> __Marshaller_dalranor_ChromeRenderPdfDocumentFromZipFileRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for Chrome_Render_FromUri; unlike the other render request types its name
  /// has no Stream suffix, matching that call being unary.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP> __Marshaller_dalranor_ChromeRenderPdfDocumentFromUriRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP.Parser));
  /// <summary>
  /// Request marshaller for the unary Chrome_Render_ClearCookies call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeClearCookiesRequestP> __Marshaller_dalranor_ChromeClearCookiesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeClearCookiesRequestP.Parser));
  /// <summary>
  /// Request marshaller for the unary Chrome_Render_ApplyCookies call; it is a different message
  /// type from the clear-cookies request, so each needs its own instance.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeApplyCookiesRequestP> __Marshaller_dalranor_ChromeApplyCookiesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeApplyCookiesRequestP.Parser));
  /// <summary>
  /// Request-stream marshaller for the call whose wire name is Chrome_Render_RtfToPdf, although the
  /// type itself is named after rendering from an RTF string.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP> __Marshaller_dalranor_ChromeRenderPdfDocumentFromRtfStringRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP.Parser));
  /// <summary>
  /// Request-stream marshaller for Chrome_Stamp_ApplyStamp, a client-streaming call whose reply is
  /// EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ChromeApplyStampRequestStreamP> __Marshaller_dalranor_ChromeApplyStampRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ChromeApplyStampRequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Annotation_AddTextAnnotation, the first of the Pdfium-prefixed
  /// calls.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddTextAnnotationRequestP> __Marshaller_dalranor_PdfiumAddTextAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddTextAnnotationRequestP.Parser));
  /// <summary>
  /// Shared reply marshaller for every call declared with IntResultP: adding or removing
  /// annotations, counting them, adding form fields or their annotations, incrementing a reference
  /// and counting revisions.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.IntResultP> __Marshaller_dalranor_IntResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.IntResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Annotation_EditTextAnnotation, which replies with EmptyResultP
  /// rather than the IntResultP returned when adding.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumEditTextAnnotationRequestP> __Marshaller_dalranor_PdfiumEditTextAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumEditTextAnnotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for the annotation-count call, whose wire name ends in this same type name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetAnnotationCountRequestP> __Marshaller_dalranor_PdfiumGetAnnotationCountRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetAnnotationCountRequestP.Parser));
  /// <summary>
  /// Request marshaller for the call that lists annotations; its reply uses the matching
  /// PdfiumGetAnnotationsResultP marshaller declared next.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetAnnotationsRequestP> __Marshaller_dalranor_PdfiumGetAnnotationsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetAnnotationsRequestP.Parser));
  /// <summary>
  /// Reply marshaller used only by the annotation-listing call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetAnnotationsResultP> __Marshaller_dalranor_PdfiumGetAnnotationsResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetAnnotationsResultP.Parser));
  /// <summary>
  /// Request marshaller used by the call whose wire name speaks of a text annotation, though this
  /// request type name does not contain Text.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetAnnotationRequestP> __Marshaller_dalranor_PdfiumGetAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetAnnotationRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the single-annotation lookup; it pairs with PdfiumGetAnnotationRequestP
  /// above, not with a request type of the same stem.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetTextAnnotationResultP> __Marshaller_dalranor_PdfiumGetTextAnnotationResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetTextAnnotationResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Annotation_RemoveAnnotation, which answers with IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveAnnotationRequestP> __Marshaller_dalranor_PdfiumRemoveAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveAnnotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Annotation_AddLinkAnnotation, whose reply is EmptyResultP rather
  /// than IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddLinkAnnotationRequestP> __Marshaller_dalranor_PdfiumAddLinkAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddLinkAnnotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for the attachment-count call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfAttachmentCountRequestP> __Marshaller_dalranor_PdfiumGetPdfAttachmentCountRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfAttachmentCountRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the attachment-count call; that count comes back in its own message type,
  /// not in the shared IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfAttachmentCountResultP> __Marshaller_dalranor_PdfiumGetPdfAttachmentCountResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfAttachmentCountResultP.Parser));
  /// <summary>
  /// Request marshaller for looking up an attachment's name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfAttachmentNameRequestP> __Marshaller_dalranor_PdfiumGetPdfAttachmentNameRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfAttachmentNameRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the attachment-name lookup.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfAttachmentNameResultP> __Marshaller_dalranor_PdfiumGetPdfAttachmentNameResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfAttachmentNameResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Attachment_GetPdfAttachmentData, the single message that opens
  /// that server-streaming call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfAttachmentDataRequestP> __Marshaller_dalranor_PdfiumGetPdfAttachmentDataRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfAttachmentDataRequestP.Parser));
  /// <summary>
  /// Marshaller for each message the server writes back on the attachment-data response stream; it
  /// decodes every item the caller reads from that stream.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfAttachmentDataResultStreamP> __Marshaller_dalranor_PdfiumGetPdfAttachmentDataResultStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfAttachmentDataResultStreamP.Parser));
  /// <summary>
  /// Request marshaller for the unary Pdfium_Attachment_AddPdfAttachment call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddPdfAttachmentRequestP> __Marshaller_dalranor_PdfiumAddPdfAttachmentRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddPdfAttachmentRequestP.Parser));
  /// <summary>
  /// Reply marshaller for adding an attachment, a dedicated type rather than EmptyResultP or
  /// IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddPdfAttachmentResultP> __Marshaller_dalranor_PdfiumAddPdfAttachmentResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddPdfAttachmentResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Attachment_RemovePdfAttachment.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemovePdfAttachmentRequestP> __Marshaller_dalranor_PdfiumRemovePdfAttachmentRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemovePdfAttachmentRequestP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Attachment_SetPdfAttachmentData, the only attachment call
  /// whose request side streams.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP> __Marshaller_dalranor_PdfiumSetPdfAttachmentDataRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_BackgroundForeground_AddBackgroundForeground.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddBackgroundForegroundRequestP> __Marshaller_dalranor_PdfiumAddBackgroundForegroundRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddBackgroundForegroundRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Bookmark_InsertBookmark.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumInsertBookmarkRequestP> __Marshaller_dalranor_PdfiumInsertBookmarkRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumInsertBookmarkRequestP.Parser));
  /// <summary>
  /// Request marshaller for reading the bookmark descriptor of a document.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetBookmarksDescriptorRequestP> __Marshaller_dalranor_PdfiumGetBookmarksDescriptorRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetBookmarksDescriptorRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the bookmark-descriptor call, used by no other Method here.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetBookmarksDescriptorResultP> __Marshaller_dalranor_PdfiumGetBookmarksDescriptorResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetBookmarksDescriptorResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Bookmark_RemoveBookmarks.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveBookmarksRequestP> __Marshaller_dalranor_PdfiumRemoveBookmarksRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveBookmarksRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Compress_CompressImages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumCompressImagesRequestP> __Marshaller_dalranor_PdfiumCompressImagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumCompressImagesRequestP.Parser));
  /// <summary>
  /// Request marshaller for the struct-tree removal call, which sits under the Compress prefix on
  /// the wire.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveStructTreeRequestP> __Marshaller_dalranor_PdfiumRemoveStructTreeRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveStructTreeRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_GetForm.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormRequestP> __Marshaller_dalranor_PdfiumGetFormRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormRequestP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_Form_GetForm.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormResultP> __Marshaller_dalranor_PdfiumGetFormResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormResultP.Parser));
  /// <summary>
  /// Request marshaller for reading a single form field's value.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormFieldValueRequestP> __Marshaller_dalranor_PdfiumGetFormFieldValueRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormFieldValueRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the field-value read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormFieldValueResultP> __Marshaller_dalranor_PdfiumGetFormFieldValueResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormFieldValueResultP.Parser));
  /// <summary>
  /// Request marshaller for reading whether a form field is read-only.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP> __Marshaller_dalranor_PdfiumGetFormFieldIsReadOnlyRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the read-only query, a dedicated type rather than the shared
  /// BooleanResultP used by the license checks.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP> __Marshaller_dalranor_PdfiumGetFormFieldIsReadOnlyResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP.Parser));
  /// <summary>
  /// Request marshaller for reading a combo box's selected index.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP> __Marshaller_dalranor_PdfiumGetComboboxSelectedIndexRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the selected-index call; it is not the shared IntResultP, so each needs
  /// its own decoder.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetComboboxSelectedIndexResultP> __Marshaller_dalranor_PdfiumGetComboboxSelectedIndexResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetComboboxSelectedIndexResultP.Parser));
  /// <summary>
  /// Request marshaller for listing combo box options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetComboboxOptionsRequestP> __Marshaller_dalranor_PdfiumGetComboboxOptionsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetComboboxOptionsRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the combo box options list.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetComboboxOptionsResultP> __Marshaller_dalranor_PdfiumGetComboboxOptionsResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetComboboxOptionsResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_RenameField; the request type says Field while its reply
  /// type below says FormField, and both names must be kept as they are.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRenameFieldRequestP> __Marshaller_dalranor_PdfiumRenameFieldRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRenameFieldRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the rename call, paired with PdfiumRenameFieldRequestP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRenameFormFieldResultP> __Marshaller_dalranor_PdfiumRenameFormFieldResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRenameFormFieldResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_SetFieldValue; it is a different type from the Value2
  /// request used by Pdfium_Form_SetFormFieldValue.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetFormFieldValueRequestP> __Marshaller_dalranor_PdfiumSetFormFieldValueRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetFormFieldValueRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_SetFieldFont, whose type name says FormField while the wire
  /// name says Field.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetFormFieldFontRequestP> __Marshaller_dalranor_PdfiumSetFormFieldFontRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetFormFieldFontRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_FlattenForm.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumFlattenFormRequestP> __Marshaller_dalranor_PdfiumFlattenFormRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumFlattenFormRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_SetFormFieldIsReadOnly.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP> __Marshaller_dalranor_PdfiumSetFormFieldIsReadOnlyRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_AddFormField, whose reply is IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFormFieldRequestP> __Marshaller_dalranor_PdfiumAddFormFieldRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFormFieldRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_AddFormFieldAnnotation, which also replies with IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFormFieldAnnotationRequestP> __Marshaller_dalranor_PdfiumAddFormFieldAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFormFieldAnnotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_RemoveFormField.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveFormFieldRequestP> __Marshaller_dalranor_PdfiumRemoveFormFieldRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveFormFieldRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_RemoveFormFieldAnnotation.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP> __Marshaller_dalranor_PdfiumRemoveFormFieldAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for the Value2 message that the Pdfium_Form_SetFormFieldValue call carries;
  /// swapping it with the plain SetFormFieldValue type would send the wrong layout to the server.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetFormFieldValue2RequestP> __Marshaller_dalranor_PdfiumSetFormFieldValue2RequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetFormFieldValue2RequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_UpdateFormField.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumUpdateFormFieldRequestP> __Marshaller_dalranor_PdfiumUpdateFormFieldRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumUpdateFormFieldRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_UpdateFormFieldAnnotation.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP> __Marshaller_dalranor_PdfiumUpdateFormFieldAnnotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for listing all form fields.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormFieldsRequestP> __Marshaller_dalranor_PdfiumGetFormFieldsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormFieldsRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the form-field list.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFormFieldsResultP> __Marshaller_dalranor_PdfiumGetFormFieldsResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFormFieldsResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Font_ResolveStandardFontName.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumResolveStandardFontNameRequestP> __Marshaller_dalranor_PdfiumResolveStandardFontNameRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumResolveStandardFontNameRequestP.Parser));
  /// <summary>
  /// Reply marshaller for resolving a standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumResolveStandardFontNameResultP> __Marshaller_dalranor_PdfiumResolveStandardFontNameResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumResolveStandardFontNameResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Font_GetStandardFontName.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetStandardFontNameRequestP> __Marshaller_dalranor_PdfiumGetStandardFontNameRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetStandardFontNameRequestP.Parser));
  /// <summary>
  /// Reply marshaller for getting a standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetStandardFontNameResultP> __Marshaller_dalranor_PdfiumGetStandardFontNameResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetStandardFontNameResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for the call whose wire name is Pdfium_Font_EmbedViaByteArray.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP> __Marshaller_dalranor_PdfiumEmbedFontViaByteArrayRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for the embed-font call; it is read once, after the request stream.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumEmbedFontViaByteArrayResultP> __Marshaller_dalranor_PdfiumEmbedFontViaByteArrayResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumEmbedFontViaByteArrayResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Font_GetFontInfoAt.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFontInfoAtRequestP> __Marshaller_dalranor_PdfiumGetFontInfoAtRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFontInfoAtRequestP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_Font_GetFontInfoAt.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFontInfoAtResultP> __Marshaller_dalranor_PdfiumGetFontInfoAtResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFontInfoAtResultP.Parser));
  /// <summary>
  /// Request marshaller for adding a font by standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP> __Marshaller_dalranor_PdfiumAddFontViaStandardFontNameRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP.Parser));
  /// <summary>
  /// Reply marshaller for adding a font by standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFontViaStandardFontNameResultP> __Marshaller_dalranor_PdfiumAddFontViaStandardFontNameResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFontViaStandardFontNameResultP.Parser));
  /// <summary>
  /// Request marshaller for adding a font by a standard-font enum value, a separate type from the
  /// by-name request.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP> __Marshaller_dalranor_PdfiumAddFontViaStandardFontEnumValRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP.Parser));
  /// <summary>
  /// Reply marshaller for adding a font by enum value.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP> __Marshaller_dalranor_PdfiumAddFontViaStandardFontEnumValResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Font_AddViaByteArray, the streaming variant of adding a
  /// font.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP> __Marshaller_dalranor_PdfiumAddFontViaByteArrayRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for adding a font from a byte array.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddFontViaByteArrayResultP> __Marshaller_dalranor_PdfiumAddFontViaByteArrayResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddFontViaByteArrayResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Font_FindFonts.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumFindFontsRequestP> __Marshaller_dalranor_PdfiumFindFontsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumFindFontsRequestP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_Font_FindFonts.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumFindFontsResultP> __Marshaller_dalranor_PdfiumFindFontsResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumFindFontsResultP.Parser));
  /// <summary>
  /// Request marshaller for removing an embedded font selected by a regular expression on its name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP> __Marshaller_dalranor_PdfiumUnEmbedFontViaRegexFontNameRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the regex-based un-embed call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP> __Marshaller_dalranor_PdfiumUnEmbedFontViaRegexFontNameResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP.Parser));
  /// <summary>
  /// Request marshaller for removing an embedded font selected by object number.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP> __Marshaller_dalranor_PdfiumUnEmbedFontViaObjNumRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the object-number un-embed call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP> __Marshaller_dalranor_PdfiumUnEmbedFontViaObjNumResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP.Parser));
  /// <summary>
  /// Request marshaller for replacing a font by standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP> __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontNameRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP.Parser));
  /// <summary>
  /// Reply marshaller for replacing a font by standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP> __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontNameResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP.Parser));
  /// <summary>
  /// Request marshaller for replacing a font by standard-font enum value.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP> __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontEnumValRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP.Parser));
  /// <summary>
  /// Reply marshaller for replacing a font by enum value.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP> __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontEnumValResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Font_ReplaceViaByteArray, the third client-streaming font
  /// call beside embed and add.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP> __Marshaller_dalranor_PdfiumReplaceFontViaByteArrayRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for replacing a font from a byte array.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceFontViaByteArrayResultP> __Marshaller_dalranor_PdfiumReplaceFontViaByteArrayResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceFontViaByteArrayResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_HeaderFooter_AddTextHeaderFooter, the Pdfium counterpart of the
  /// Chrome HTML header and footer call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddTextHeaderFooterRequestP> __Marshaller_dalranor_PdfiumAddTextHeaderFooterRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddTextHeaderFooterRequestP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Image_DrawBitmap, whose reply is EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumDrawBitmapRequestStreamP> __Marshaller_dalranor_PdfiumDrawBitmapRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumDrawBitmapRequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Image_ExtractAllImages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumExtractAllImagesRequestP> __Marshaller_dalranor_PdfiumExtractAllImagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumExtractAllImagesRequestP.Parser));
  /// <summary>
  /// Shared response-stream marshaller for three server-streaming calls: extracting all images,
  /// extracting all raw images and rendering pages to images.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ImagesResultStreamP> __Marshaller_dalranor_ImagesResultStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ImagesResultStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Image_ExtractAllRawImages, which streams back the same
  /// ImagesResultStreamP type as ExtractAllImages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumExtractAllRawImagesRequestP> __Marshaller_dalranor_PdfiumExtractAllRawImagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumExtractAllRawImagesRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Image_PdfToImages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPdfToImagesRequestP> __Marshaller_dalranor_PdfiumPdfToImagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPdfToImagesRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Image_PdfToMultiPageTiffImage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPdfToMultiPageTiffImageRequestP> __Marshaller_dalranor_PdfiumPdfToMultiPageTiffImageRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPdfToMultiPageTiffImageRequestP.Parser));
  /// <summary>
  /// Response-stream marshaller for the multi-page TIFF call only; ImageResultStreamP differs by
  /// one letter from the plural ImagesResultStreamP and is a distinct type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ImageResultStreamP> __Marshaller_dalranor_ImageResultStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ImageResultStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Metadata_GetMetadata.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetMetadataRequestP> __Marshaller_dalranor_PdfiumGetMetadataRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetMetadataRequestP.Parser));
  /// <summary>
  /// Reply marshaller for reading one metadata field.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumMetadataFieldResultP> __Marshaller_dalranor_PdfiumMetadataFieldResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumMetadataFieldResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Metadata_SetMetadata.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetMetadataRequestP> __Marshaller_dalranor_PdfiumSetMetadataRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetMetadataRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Metadata_RemoveMetadata.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveMetadataRequestP> __Marshaller_dalranor_PdfiumRemoveMetadataRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveMetadataRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Metadata_GetMetadataKeys.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetMetadataKeysRequestP> __Marshaller_dalranor_PdfiumGetMetadataKeysRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetMetadataKeysRequestP.Parser));
  /// <summary>
  /// Reply marshaller used only by the metadata-keys call; no other Method here names
  /// ListStringResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ListStringResultP> __Marshaller_dalranor_ListStringResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ListStringResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Metadata_GetMetadataDict.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetMetadataDictRequestP> __Marshaller_dalranor_PdfiumGetMetadataDictRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetMetadataDictRequestP.Parser));
  /// <summary>
  /// Reply marshaller used only by the metadata-dictionary call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.StringDictionaryResultP> __Marshaller_dalranor_StringDictionaryResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.StringDictionaryResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Metadata_SetMetadataDict.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetMetadataDictRequestP> __Marshaller_dalranor_PdfiumSetMetadataDictRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetMetadataDictRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_RemovePages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemovePagesRequestP> __Marshaller_dalranor_PdfiumRemovePagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemovePagesRequestP.Parser));
  /// <summary>
  /// Reply marshaller for removing pages; it is a dedicated type, whereas most other removal calls
  /// reply with EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemovePagesResultP> __Marshaller_dalranor_PdfiumRemovePagesResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemovePagesResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_Merge, which replies with PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPdfDocumentMergeRequestP> __Marshaller_dalranor_PdfiumPdfDocumentMergeRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPdfDocumentMergeRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_InsertPdf, which replies with EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPdfDocumentInsertRequestP> __Marshaller_dalranor_PdfiumPdfDocumentInsertRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPdfDocumentInsertRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_GetPageCount.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPageCountRequestP> __Marshaller_dalranor_PdfiumGetPageCountRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPageCountRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the page count, a dedicated type rather than the shared IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPageCountResultP> __Marshaller_dalranor_PdfiumGetPageCountResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPageCountResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_GetPages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPagesRequestP> __Marshaller_dalranor_PdfiumGetPagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPagesRequestP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_Page_GetPages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPagesResultP> __Marshaller_dalranor_PdfiumGetPagesResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPagesResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_GetPage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPageRequestP> __Marshaller_dalranor_PdfiumGetPageRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPageRequestP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_Page_GetPage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPageResultP> __Marshaller_dalranor_PdfiumGetPageResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPageResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_CopyPages, which replies with PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumCopyPagesRequestP> __Marshaller_dalranor_PdfiumCopyPagesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumCopyPagesRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_SetPagesRotation.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetPagesRotationRequestP> __Marshaller_dalranor_PdfiumSetPagesRotationRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetPagesRotationRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_ResizePage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumResizePageRequestP> __Marshaller_dalranor_PdfiumResizePageRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumResizePageRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_ExtendPage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumExtendPageRequestP> __Marshaller_dalranor_PdfiumExtendPageRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumExtendPageRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_GetPageBounds.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPageBoundsRequestP> __Marshaller_dalranor_PdfiumGetPageBoundsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPageBoundsRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the page-bounds call; its type name contains PResultP and must be spelled
  /// exactly so.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPageBoundsPResultP> __Marshaller_dalranor_PdfiumPageBoundsPResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPageBoundsPResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_MergePageObjectsAppend.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumMergePageObjectsAppendRequestP> __Marshaller_dalranor_PdfiumMergePageObjectsAppendRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumMergePageObjectsAppendRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_MergePageObjectsPrepend, a separate type from the append
  /// request.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumMergePageObjectsPrependRequestP> __Marshaller_dalranor_PdfiumMergePageObjectsPrependRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumMergePageObjectsPrependRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Page_TransformPage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumTransformPageRequestP> __Marshaller_dalranor_PdfiumTransformPageRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumTransformPageRequestP.Parser));
  /// <summary>
  /// Shared request marshaller for the calls that take a bare PdfDocumentP: Dispose,
  /// IncrementReference, Copy, GetRevisionCount and the four Cleaner sanitize calls.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfDocumentP> __Marshaller_dalranor_PdfDocumentP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfDocumentP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_ConvertToPdfA.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumConvertToPdfARequestStreamP> __Marshaller_dalranor_PdfiumConvertToPdfARequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumConvertToPdfARequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_ConvertToPdfUA; no Stream suffix, matching that call being
  /// unary.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumConvertToPdfUARequestP> __Marshaller_dalranor_PdfiumConvertToPdfUARequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumConvertToPdfUARequestP.Parser));
  /// <summary>
  /// Marshaller for each message the client writes on the duplex Pdfium_GetBinaryData call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetBinaryDataRequestStreamP> __Marshaller_dalranor_PdfiumGetBinaryDataRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetBinaryDataRequestStreamP.Parser));
  /// <summary>
  /// Shared response-stream marshaller for the duplex Pdfium_GetBinaryData and the server-streaming
  /// Pdfium_GetRevision.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.BytesResultStreamP> __Marshaller_dalranor_BytesResultStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.BytesResultStreamP.Parser));
  /// <summary>
  /// Request-stream marshaller for the call whose wire name is Pdfium_FromBytes.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPdfDocumentConstructorStreamP> __Marshaller_dalranor_PdfiumPdfDocumentConstructorStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPdfDocumentConstructorStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_GetRevision.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetRevisionRequestP> __Marshaller_dalranor_PdfiumGetRevisionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetRevisionRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_GetPaperSizePreset.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPaperSizePresetRequestP> __Marshaller_dalranor_PdfiumGetPaperSizePresetRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPaperSizePresetRequestP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_GetPaperSizePreset.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPaperSizePresetResultP> __Marshaller_dalranor_PdfiumGetPaperSizePresetResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPaperSizePresetResultP.Parser));
  /// <summary>
  /// Request marshaller for the font-info collection call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFontInfoCollectionRequestP> __Marshaller_dalranor_PdfiumGetFontInfoCollectionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFontInfoCollectionRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the font-info collection.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetFontInfoCollectionResultP> __Marshaller_dalranor_PdfiumGetFontInfoCollectionResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetFontInfoCollectionResultP.Parser));
  /// <summary>
  /// Request marshaller for the text-object collection call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetTextObjectCollectionRequestP> __Marshaller_dalranor_PdfiumGetTextObjectCollectionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetTextObjectCollectionRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the text-object collection.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetTextObjectCollectionResultP> __Marshaller_dalranor_PdfiumGetTextObjectCollectionResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetTextObjectCollectionResultP.Parser));
  /// <summary>
  /// Request marshaller for the image-object collection call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetImageObjectCollectionRequestP> __Marshaller_dalranor_PdfiumGetImageObjectCollectionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetImageObjectCollectionRequestP.Parser));
  /// <summary>
  /// Marshaller for each message on the image-object response stream; the result type has no Stream
  /// suffix even though that call is server-streaming.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetImageObjectCollectionResultP> __Marshaller_dalranor_PdfiumGetImageObjectCollectionResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetImageObjectCollectionResultP.Parser));
  /// <summary>
  /// Request marshaller for the path-object collection call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPathObjectCollectionRequestP> __Marshaller_dalranor_PdfiumGetPathObjectCollectionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPathObjectCollectionRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the path-object collection.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPathObjectCollectionResultP> __Marshaller_dalranor_PdfiumGetPathObjectCollectionResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPathObjectCollectionResultP.Parser));
  /// <summary>
  /// Request marshaller for the character-object collection call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetCharObjectCollectionRequestP> __Marshaller_dalranor_PdfiumGetCharObjectCollectionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetCharObjectCollectionRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the character-object collection.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetCharObjectCollectionResultP> __Marshaller_dalranor_PdfiumGetCharObjectCollectionResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetCharObjectCollectionResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Form_PagenateDocument; the spelling Pagenate is part of the type
  /// and wire names.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumPagenateDocumentRequestP> __Marshaller_dalranor_PdfiumPagenateDocumentRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumPagenateDocumentRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_OpenNewDocument; despite no Stream suffix it encodes each
  /// message of a client-streaming call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumOpenNewDocumentRequestP> __Marshaller_dalranor_PdfiumOpenNewDocumentRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumOpenNewDocumentRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Security_RemovePasswordsAndEncryption.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP> __Marshaller_dalranor_PdfiumRemovePasswordsAndEncryptionRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Security_SetPdfSecuritySettings, which replies with
  /// PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP> __Marshaller_dalranor_PdfiumSetPdfSecuritySettingsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Security_GetPdfSecuritySettings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP> __Marshaller_dalranor_PdfiumGetPdfSecuritySettingsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP.Parser));
  /// <summary>
  /// Reply marshaller for reading security settings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetPdfSecuritySettingsResultP> __Marshaller_dalranor_PdfiumGetPdfSecuritySettingsResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetPdfSecuritySettingsResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Signature_Sign.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSignRequestStreamP> __Marshaller_dalranor_PdfiumSignRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSignRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for Pdfium_Signature_Sign.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumSignResultP> __Marshaller_dalranor_PdfiumSignResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumSignResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Signature_GetVerifiedSignature.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP> __Marshaller_dalranor_PdfiumGetVerifiedSignatureRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for the verified-signature call; its type says Verify while the request type
  /// says Verified, and both names are used exactly as written.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetVerifySignatureResultP> __Marshaller_dalranor_PdfiumGetVerifySignatureResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetVerifySignatureResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Signature_RemoveSignatures.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRemoveSignaturesRequestP> __Marshaller_dalranor_PdfiumRemoveSignaturesRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRemoveSignaturesRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Signature_GetSignatureCount.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetSignatureCountRequestP> __Marshaller_dalranor_PdfiumGetSignatureCountRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetSignatureCountRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the signature count, a dedicated type rather than IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetSignatureCountResultP> __Marshaller_dalranor_PdfiumGetSignatureCountResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetSignatureCountResultP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Signature_AddSignatureImage.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumAddSignatureImageRequestStreamP> __Marshaller_dalranor_PdfiumAddSignatureImageRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumAddSignatureImageRequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Signature_GetSignatureByteRange.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumGetSignatureByteRangeRequestP> __Marshaller_dalranor_PdfiumGetSignatureByteRangeRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumGetSignatureByteRangeRequestP.Parser));
  /// <summary>
  /// Reply marshaller used only by the signature byte-range call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.IntListResultP> __Marshaller_dalranor_IntListResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.IntListResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Text_ExtractAllText.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumExtractAllTextRequestP> __Marshaller_dalranor_PdfiumExtractAllTextRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumExtractAllTextRequestP.Parser));
  /// <summary>
  /// Reply marshaller used only by Pdfium_Text_ExtractAllText.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.StringResultP> __Marshaller_dalranor_StringResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.StringResultP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Text_ReplaceText.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumReplaceTextRequestP> __Marshaller_dalranor_PdfiumReplaceTextRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumReplaceTextRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Text_DrawText.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumDrawTextRequestP> __Marshaller_dalranor_PdfiumDrawTextRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumDrawTextRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Text_RedactText.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRedactTextRequestP> __Marshaller_dalranor_PdfiumRedactTextRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRedactTextRequestP.Parser));
  /// <summary>
  /// Request marshaller for Pdfium_Text_RedactRegions, a separate type from the text-redaction
  /// request.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumRedactRegionsRequestP> __Marshaller_dalranor_PdfiumRedactRegionsRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumRedactRegionsRequestP.Parser));
  /// <summary>
  /// Request-stream marshaller for Pdfium_Stamp_StampBackgroundWatermark.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP> __Marshaller_dalranor_PdfiumStampBackgroundWatermarkRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP.Parser));
  /// <summary>
  /// Request-stream marshaller for the footer-watermark call, whose wire name repeats Stamp.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP> __Marshaller_dalranor_PdfiumStampFooterWatermarkRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP.Parser));
  /// <summary>
  /// Request marshaller for System_License_IsValidLicense.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.SystemIsValidLicenseRequestP> __Marshaller_dalranor_SystemIsValidLicenseRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.SystemIsValidLicenseRequestP.Parser));
  /// <summary>
  /// Shared reply marshaller for the two license checks, IsValidLicense and IsLicensed.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.BooleanResultP> __Marshaller_dalranor_BooleanResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.BooleanResultP.Parser));
  /// <summary>
  /// Request marshaller for System_License_IsLicensed.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.SystemIsLicensedRequestP> __Marshaller_dalranor_SystemIsLicensedRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.SystemIsLicensedRequestP.Parser));
  /// <summary>
  /// Request marshaller for System_License_SetLicenseKey.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.SystemSetLicenseKeyRequestP> __Marshaller_dalranor_SystemSetLicenseKeyRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.SystemSetLicenseKeyRequestP.Parser));
  /// <summary>
  /// Request marshaller for System_Logger_SetIsDebug.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.SystemSetIsDebugRequestP> __Marshaller_dalranor_SystemSetIsDebugRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.SystemSetIsDebugRequestP.Parser));
  /// <summary>
  /// Request marshaller for the Handshake call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.HandshakeRequestP> __Marshaller_dalranor_HandshakeRequestP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.HandshakeRequestP.Parser));
  /// <summary>
  /// Reply marshaller for the Handshake call, used by no other Method.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.HandshakeResponseP> __Marshaller_dalranor_HandshakeResponseP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.HandshakeResponseP.Parser));
  /// <summary>
  /// Request-stream marshaller for Cleaner_ScanPdf, the last marshaller; every Method below may use
  /// any marshaller declared above, since all of these are set before the first Method is built.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ScanPdfRequestStreamP> __Marshaller_dalranor_ScanPdfRequestStreamP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ScanPdfRequestStreamP.Parser));
  /// <summary>
  /// Reply marshaller for Cleaner_ScanPdf; any new message type must get its marshaller in this
  /// block, above the Method that reads it, or that Method would capture a null marshaller.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Marshaller<global::Dalranor.ScanResultP> __Marshaller_dalranor_ScanResultP = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Dalranor.ScanResultP.Parser));

  /// <summary>
  /// Unary descriptor: one ChromeAddHtmlHeaderFooterRequestP goes up and one EmptyResultP comes
  /// back; the C# field name is local, while only the string below is sent as the method name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeAddHtmlHeaderFooterRequestP, global::Dalranor.EmptyResultP> __Method_Chrome_HeaderFooter_AddHtmlHeaderFooter = new grpc::Method<global::Dalranor.ChromeAddHtmlHeaderFooterRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Chrome_HeaderFooter_AddHtmlHeaderFooter",
      __Marshaller_dalranor_ChromeAddHtmlHeaderFooterRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Client-streaming: the caller writes any number of request messages and gets a single
  /// PdfDocumentResultP, usually after it has completed its request stream.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeImageToPdfRequestStreamP, global::Dalranor.PdfDocumentResultP> __Method_Chrome_Image_ImageToPdf = new grpc::Method<global::Dalranor.ChromeImageToPdfRequestStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Image_ImageToPdf",
      __Marshaller_dalranor_ChromeImageToPdfRequestStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Same client-streaming shape and reply type as ImageToPdf, but its own request type and wire
  /// name, so the server dispatches it separately.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeImageFilesToPdfRequestStreamP, global::Dalranor.PdfDocumentResultP> __Method_Chrome_Image_ImageFilesToPdf = new grpc::Method<global::Dalranor.ChromeImageFilesToPdfRequestStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Image_ImageFilesToPdf",
      __Marshaller_dalranor_ChromeImageFilesToPdfRequestStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Client-streaming HTML measurement; the only call in this class that answers with SizeResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP, global::Dalranor.SizeResultP> __Method_Chrome_Render_MeasureHtml = new grpc::Method<global::Dalranor.ChromeRenderMeasureHtmlRequestStreamP, global::Dalranor.SizeResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Render_MeasureHtml",
      __Marshaller_dalranor_ChromeRenderMeasureHtmlRequestStreamP,
      __Marshaller_dalranor_SizeResultP);

  /// <summary>
  /// Client-streaming HTML render; streaming the request lets the caller send its input across
  /// several messages instead of one.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP, global::Dalranor.PdfDocumentResultP> __Method_Chrome_Render_FromHtml = new grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromHtmlRequestStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Render_FromHtml",
      __Marshaller_dalranor_ChromeRenderPdfDocumentFromHtmlRequestStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Client-streaming render from a zip file, answering with PdfDocumentResultP like the other
  /// Chrome renders.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP, global::Dalranor.PdfDocumentResultP> __Method_Chrome_Render_FromZipFile = new grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromZipFileRequestStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Render_FromZipFile",
      __Marshaller_dalranor_ChromeRenderPdfDocumentFromZipFileRequestStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Among the Chrome calls that return PdfDocumentResultP, this URI render is the only one that is
  /// unary.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP, global::Dalranor.PdfDocumentResultP> __Method_Chrome_Render_FromUri = new grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromUriRequestP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Chrome_Render_FromUri",
      __Marshaller_dalranor_ChromeRenderPdfDocumentFromUriRequestP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary cookie clearing with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeClearCookiesRequestP, global::Dalranor.EmptyResultP> __Method_Chrome_Render_ClearCookies = new grpc::Method<global::Dalranor.ChromeClearCookiesRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Chrome_Render_ClearCookies",
      __Marshaller_dalranor_ChromeClearCookiesRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary cookie application; it has its own request type and wire name, separate from clearing.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeApplyCookiesRequestP, global::Dalranor.EmptyResultP> __Method_Chrome_Render_ApplyCookies = new grpc::Method<global::Dalranor.ChromeApplyCookiesRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Chrome_Render_ApplyCookies",
      __Marshaller_dalranor_ChromeApplyCookiesRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// The field and wire name say RtfToPdf while the request type says FromRtfString; only the
  /// string Chrome_Render_RtfToPdf reaches the server.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP, global::Dalranor.PdfDocumentResultP> __Method_Chrome_Render_RtfToPdf = new grpc::Method<global::Dalranor.ChromeRenderPdfDocumentFromRtfStringRequestStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Render_RtfToPdf",
      __Marshaller_dalranor_ChromeRenderPdfDocumentFromRtfStringRequestStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Client-streaming stamp application with an EmptyResultP reply, the last of the Chrome-prefixed
  /// calls.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ChromeApplyStampRequestStreamP, global::Dalranor.EmptyResultP> __Method_Chrome_Stamp_ApplyStamp = new grpc::Method<global::Dalranor.ChromeApplyStampRequestStreamP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Chrome_Stamp_ApplyStamp",
      __Marshaller_dalranor_ChromeApplyStampRequestStreamP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary text-annotation add whose reply is IntResultP, the same reply type used by annotation
  /// removal and count.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddTextAnnotationRequestP, global::Dalranor.IntResultP> __Method_Pdfium_Annotation_AddTextAnnotation = new grpc::Method<global::Dalranor.PdfiumAddTextAnnotationRequestP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_AddTextAnnotation",
      __Marshaller_dalranor_PdfiumAddTextAnnotationRequestP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Unary text-annotation edit with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumEditTextAnnotationRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Annotation_EditTextAnnotation = new grpc::Method<global::Dalranor.PdfiumEditTextAnnotationRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_EditTextAnnotation",
      __Marshaller_dalranor_PdfiumEditTextAnnotationRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// The wire name ends in RequestP, like a type name; the server matches it character for
  /// character, so it must stay exactly as written.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetAnnotationCountRequestP, global::Dalranor.IntResultP> __Method_Pdfium_Annotation_GetAnnotationCountRequestP = new grpc::Method<global::Dalranor.PdfiumGetAnnotationCountRequestP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_GetAnnotationCountRequestP",
      __Marshaller_dalranor_PdfiumGetAnnotationCountRequestP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Annotation listing; its wire name also carries the RequestP suffix and must be kept unchanged.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetAnnotationsRequestP, global::Dalranor.PdfiumGetAnnotationsResultP> __Method_Pdfium_Annotation_GetAnnotationsRequestP = new grpc::Method<global::Dalranor.PdfiumGetAnnotationsRequestP, global::Dalranor.PdfiumGetAnnotationsResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_GetAnnotationsRequestP",
      __Marshaller_dalranor_PdfiumGetAnnotationsRequestP,
      __Marshaller_dalranor_PdfiumGetAnnotationsResultP);

  /// <summary>
  /// Wire name speaks of a text annotation and the reply type is a text-annotation result, but the
  /// request type is the general PdfiumGetAnnotationRequestP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetAnnotationRequestP, global::Dalranor.PdfiumGetTextAnnotationResultP> __Method_Pdfium_Annotation_GetTextAnnotationRequestP = new grpc::Method<global::Dalranor.PdfiumGetAnnotationRequestP, global::Dalranor.PdfiumGetTextAnnotationResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_GetTextAnnotationRequestP",
      __Marshaller_dalranor_PdfiumGetAnnotationRequestP,
      __Marshaller_dalranor_PdfiumGetTextAnnotationResultP);

  /// <summary>
  /// Unary annotation removal; its reply is IntResultP, whereas most other removal calls in this
  /// class reply with EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveAnnotationRequestP, global::Dalranor.IntResultP> __Method_Pdfium_Annotation_RemoveAnnotation = new grpc::Method<global::Dalranor.PdfiumRemoveAnnotationRequestP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_RemoveAnnotation",
      __Marshaller_dalranor_PdfiumRemoveAnnotationRequestP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Unary link-annotation add; unlike the text-annotation add, it replies with EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddLinkAnnotationRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Annotation_AddLinkAnnotation = new grpc::Method<global::Dalranor.PdfiumAddLinkAnnotationRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Annotation_AddLinkAnnotation",
      __Marshaller_dalranor_PdfiumAddLinkAnnotationRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary attachment count with a dedicated result type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPdfAttachmentCountRequestP, global::Dalranor.PdfiumGetPdfAttachmentCountResultP> __Method_Pdfium_Attachment_GetPdfAttachmentCount = new grpc::Method<global::Dalranor.PdfiumGetPdfAttachmentCountRequestP, global::Dalranor.PdfiumGetPdfAttachmentCountResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Attachment_GetPdfAttachmentCount",
      __Marshaller_dalranor_PdfiumGetPdfAttachmentCountRequestP,
      __Marshaller_dalranor_PdfiumGetPdfAttachmentCountResultP);

  /// <summary>
  /// Unary lookup of an attachment's name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPdfAttachmentNameRequestP, global::Dalranor.PdfiumGetPdfAttachmentNameResultP> __Method_Pdfium_Attachment_GetPdfAttachmentName = new grpc::Method<global::Dalranor.PdfiumGetPdfAttachmentNameRequestP, global::Dalranor.PdfiumGetPdfAttachmentNameResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Attachment_GetPdfAttachmentName",
      __Marshaller_dalranor_PdfiumGetPdfAttachmentNameRequestP,
      __Marshaller_dalranor_PdfiumGetPdfAttachmentNameResultP);

  /// <summary>
  /// Server-streaming: one request goes up and the caller reads result messages from the response
  /// stream until the server ends it.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPdfAttachmentDataRequestP, global::Dalranor.PdfiumGetPdfAttachmentDataResultStreamP> __Method_Pdfium_Attachment_GetPdfAttachmentData = new grpc::Method<global::Dalranor.PdfiumGetPdfAttachmentDataRequestP, global::Dalranor.PdfiumGetPdfAttachmentDataResultStreamP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_Attachment_GetPdfAttachmentData",
      __Marshaller_dalranor_PdfiumGetPdfAttachmentDataRequestP,
      __Marshaller_dalranor_PdfiumGetPdfAttachmentDataResultStreamP);

  /// <summary>
  /// Unary attachment add with a dedicated result type, while setting attachment data streams its
  /// request instead.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddPdfAttachmentRequestP, global::Dalranor.PdfiumAddPdfAttachmentResultP> __Method_Pdfium_Attachment_AddPdfAttachment = new grpc::Method<global::Dalranor.PdfiumAddPdfAttachmentRequestP, global::Dalranor.PdfiumAddPdfAttachmentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Attachment_AddPdfAttachment",
      __Marshaller_dalranor_PdfiumAddPdfAttachmentRequestP,
      __Marshaller_dalranor_PdfiumAddPdfAttachmentResultP);

  /// <summary>
  /// Unary attachment removal with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemovePdfAttachmentRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Attachment_RemovePdfAttachment = new grpc::Method<global::Dalranor.PdfiumRemovePdfAttachmentRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Attachment_RemovePdfAttachment",
      __Marshaller_dalranor_PdfiumRemovePdfAttachmentRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Client-streaming: the caller writes the attachment-data messages, then receives one
  /// EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP, global::Dalranor.EmptyResultP> __Method_Pdfium_Attachment_SetPdfAttachmentData = new grpc::Method<global::Dalranor.PdfiumSetPdfAttachmentDataRequestStreamP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Attachment_SetPdfAttachmentData",
      __Marshaller_dalranor_PdfiumSetPdfAttachmentDataRequestStreamP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary background/foreground call with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddBackgroundForegroundRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_BackgroundForeground_AddBackgroundForeground = new grpc::Method<global::Dalranor.PdfiumAddBackgroundForegroundRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_BackgroundForeground_AddBackgroundForeground",
      __Marshaller_dalranor_PdfiumAddBackgroundForegroundRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary bookmark insertion with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumInsertBookmarkRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Bookmark_InsertBookmark = new grpc::Method<global::Dalranor.PdfiumInsertBookmarkRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Bookmark_InsertBookmark",
      __Marshaller_dalranor_PdfiumInsertBookmarkRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary read of the bookmark descriptor.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetBookmarksDescriptorRequestP, global::Dalranor.PdfiumGetBookmarksDescriptorResultP> __Method_Pdfium_Bookmark_GetBookmarksDescriptor = new grpc::Method<global::Dalranor.PdfiumGetBookmarksDescriptorRequestP, global::Dalranor.PdfiumGetBookmarksDescriptorResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Bookmark_GetBookmarksDescriptor",
      __Marshaller_dalranor_PdfiumGetBookmarksDescriptorRequestP,
      __Marshaller_dalranor_PdfiumGetBookmarksDescriptorResultP);

  /// <summary>
  /// Unary bookmark removal with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveBookmarksRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Bookmark_RemoveBookmarks = new grpc::Method<global::Dalranor.PdfiumRemoveBookmarksRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Bookmark_RemoveBookmarks",
      __Marshaller_dalranor_PdfiumRemoveBookmarksRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary image compression with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumCompressImagesRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Compress_CompressImages = new grpc::Method<global::Dalranor.PdfiumCompressImagesRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Compress_CompressImages",
      __Marshaller_dalranor_PdfiumCompressImagesRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Struct-tree removal is routed under the Compress group on the wire, so its full name starts
  /// Pdfium_Compress_.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveStructTreeRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Compress_RemoveStructTree = new grpc::Method<global::Dalranor.PdfiumRemoveStructTreeRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Compress_RemoveStructTree",
      __Marshaller_dalranor_PdfiumRemoveStructTreeRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary form read with its own result type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetFormRequestP, global::Dalranor.PdfiumGetFormResultP> __Method_Pdfium_Form_GetForm = new grpc::Method<global::Dalranor.PdfiumGetFormRequestP, global::Dalranor.PdfiumGetFormResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetForm",
      __Marshaller_dalranor_PdfiumGetFormRequestP,
      __Marshaller_dalranor_PdfiumGetFormResultP);

  /// <summary>
  /// Unary single field-value read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetFormFieldValueRequestP, global::Dalranor.PdfiumGetFormFieldValueResultP> __Method_Pdfium_Form_GetFieldValue = new grpc::Method<global::Dalranor.PdfiumGetFormFieldValueRequestP, global::Dalranor.PdfiumGetFormFieldValueResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetFieldValue",
      __Marshaller_dalranor_PdfiumGetFormFieldValueRequestP,
      __Marshaller_dalranor_PdfiumGetFormFieldValueResultP);

  /// <summary>
  /// Unary read-only query; its wire name says Field, while the matching setter below says
  /// FormField.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP, global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP> __Method_Pdfium_Form_GetFieldIsReadOnly = new grpc::Method<global::Dalranor.PdfiumGetFormFieldIsReadOnlyRequestP, global::Dalranor.PdfiumGetFormFieldIsReadOnlyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetFieldIsReadOnly",
      __Marshaller_dalranor_PdfiumGetFormFieldIsReadOnlyRequestP,
      __Marshaller_dalranor_PdfiumGetFormFieldIsReadOnlyResultP);

  /// <summary>
  /// Unary read of a combo box's selected index.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP, global::Dalranor.PdfiumGetComboboxSelectedIndexResultP> __Method_Pdfium_Form_GetComboboxSelectedIndex = new grpc::Method<global::Dalranor.PdfiumGetComboboxSelectedIndexRequestP, global::Dalranor.PdfiumGetComboboxSelectedIndexResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetComboboxSelectedIndex",
      __Marshaller_dalranor_PdfiumGetComboboxSelectedIndexRequestP,
      __Marshaller_dalranor_PdfiumGetComboboxSelectedIndexResultP);

  /// <summary>
  /// Unary read of a combo box's options.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetComboboxOptionsRequestP, global::Dalranor.PdfiumGetComboboxOptionsResultP> __Method_Pdfium_Form_GetComboboxOptions = new grpc::Method<global::Dalranor.PdfiumGetComboboxOptionsRequestP, global::Dalranor.PdfiumGetComboboxOptionsResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetComboboxOptions",
      __Marshaller_dalranor_PdfiumGetComboboxOptionsRequestP,
      __Marshaller_dalranor_PdfiumGetComboboxOptionsResultP);

  /// <summary>
  /// Unary field rename; request type says Field and reply type says FormField, both used as they
  /// stand.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRenameFieldRequestP, global::Dalranor.PdfiumRenameFormFieldResultP> __Method_Pdfium_Form_RenameField = new grpc::Method<global::Dalranor.PdfiumRenameFieldRequestP, global::Dalranor.PdfiumRenameFormFieldResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_RenameField",
      __Marshaller_dalranor_PdfiumRenameFieldRequestP,
      __Marshaller_dalranor_PdfiumRenameFormFieldResultP);

  /// <summary>
  /// Pdfium_Form_SetFieldValue and Pdfium_Form_SetFormFieldValue are different calls with different
  /// request types; their wire names differ only by Form, so the exact string decides which one
  /// runs.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetFormFieldValueRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_SetFieldValue = new grpc::Method<global::Dalranor.PdfiumSetFormFieldValueRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_SetFieldValue",
      __Marshaller_dalranor_PdfiumSetFormFieldValueRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary field-font setter with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetFormFieldFontRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_SetFieldFont = new grpc::Method<global::Dalranor.PdfiumSetFormFieldFontRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_SetFieldFont",
      __Marshaller_dalranor_PdfiumSetFormFieldFontRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary form flattening with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumFlattenFormRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_FlattenForm = new grpc::Method<global::Dalranor.PdfiumFlattenFormRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_FlattenForm",
      __Marshaller_dalranor_PdfiumFlattenFormRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary read-only setter; the wire name includes FormField, unlike the GetFieldIsReadOnly
  /// getter.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_SetFormFieldIsReadOnly = new grpc::Method<global::Dalranor.PdfiumSetFormFieldIsReadOnlyRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_SetFormFieldIsReadOnly",
      __Marshaller_dalranor_PdfiumSetFormFieldIsReadOnlyRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary form-field add that replies with IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddFormFieldRequestP, global::Dalranor.IntResultP> __Method_Pdfium_Form_AddFormField = new grpc::Method<global::Dalranor.PdfiumAddFormFieldRequestP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_AddFormField",
      __Marshaller_dalranor_PdfiumAddFormFieldRequestP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Unary form-field annotation add that also replies with IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddFormFieldAnnotationRequestP, global::Dalranor.IntResultP> __Method_Pdfium_Form_AddFormFieldAnnotation = new grpc::Method<global::Dalranor.PdfiumAddFormFieldAnnotationRequestP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_AddFormFieldAnnotation",
      __Marshaller_dalranor_PdfiumAddFormFieldAnnotationRequestP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Unary form-field removal with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveFormFieldRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_RemoveFormField = new grpc::Method<global::Dalranor.PdfiumRemoveFormFieldRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_RemoveFormField",
      __Marshaller_dalranor_PdfiumRemoveFormFieldRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary removal of a form-field annotation.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_RemoveFormFieldAnnotation = new grpc::Method<global::Dalranor.PdfiumRemoveFormFieldAnnotationRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_RemoveFormFieldAnnotation",
      __Marshaller_dalranor_PdfiumRemoveFormFieldAnnotationRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Carries PdfiumSetFormFieldValue2RequestP under the name Pdfium_Form_SetFormFieldValue; it is
  /// not the Pdfium_Form_SetFieldValue call above.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetFormFieldValue2RequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_SetFormFieldValue = new grpc::Method<global::Dalranor.PdfiumSetFormFieldValue2RequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_SetFormFieldValue",
      __Marshaller_dalranor_PdfiumSetFormFieldValue2RequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary form-field update with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumUpdateFormFieldRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_UpdateFormField = new grpc::Method<global::Dalranor.PdfiumUpdateFormFieldRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_UpdateFormField",
      __Marshaller_dalranor_PdfiumUpdateFormFieldRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary update of a form-field annotation.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Form_UpdateFormFieldAnnotation = new grpc::Method<global::Dalranor.PdfiumUpdateFormFieldAnnotationRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_UpdateFormFieldAnnotation",
      __Marshaller_dalranor_PdfiumUpdateFormFieldAnnotationRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary listing of all form fields.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetFormFieldsRequestP, global::Dalranor.PdfiumGetFormFieldsResultP> __Method_Pdfium_Form_GetFormFields = new grpc::Method<global::Dalranor.PdfiumGetFormFieldsRequestP, global::Dalranor.PdfiumGetFormFieldsResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetFormFields",
      __Marshaller_dalranor_PdfiumGetFormFieldsRequestP,
      __Marshaller_dalranor_PdfiumGetFormFieldsResultP);

  /// <summary>
  /// Unary resolution of a standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumResolveStandardFontNameRequestP, global::Dalranor.PdfiumResolveStandardFontNameResultP> __Method_Pdfium_Font_ResolveStandardFontName = new grpc::Method<global::Dalranor.PdfiumResolveStandardFontNameRequestP, global::Dalranor.PdfiumResolveStandardFontNameResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_ResolveStandardFontName",
      __Marshaller_dalranor_PdfiumResolveStandardFontNameRequestP,
      __Marshaller_dalranor_PdfiumResolveStandardFontNameResultP);

  /// <summary>
  /// Unary read of a standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetStandardFontNameRequestP, global::Dalranor.PdfiumGetStandardFontNameResultP> __Method_Pdfium_Font_GetStandardFontName = new grpc::Method<global::Dalranor.PdfiumGetStandardFontNameRequestP, global::Dalranor.PdfiumGetStandardFontNameResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_GetStandardFontName",
      __Marshaller_dalranor_PdfiumGetStandardFontNameRequestP,
      __Marshaller_dalranor_PdfiumGetStandardFontNameResultP);

  /// <summary>
  /// Client-streaming font embed from a byte array; the wire name is EmbedViaByteArray, shorter
  /// than the request type's name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumEmbedFontViaByteArrayResultP> __Method_Pdfium_Font_EmbedViaByteArray = new grpc::Method<global::Dalranor.PdfiumEmbedFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumEmbedFontViaByteArrayResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Font_EmbedViaByteArray",
      __Marshaller_dalranor_PdfiumEmbedFontViaByteArrayRequestStreamP,
      __Marshaller_dalranor_PdfiumEmbedFontViaByteArrayResultP);

  /// <summary>
  /// Unary font info lookup.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetFontInfoAtRequestP, global::Dalranor.PdfiumGetFontInfoAtResultP> __Method_Pdfium_Font_GetFontInfoAt = new grpc::Method<global::Dalranor.PdfiumGetFontInfoAtRequestP, global::Dalranor.PdfiumGetFontInfoAtResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_GetFontInfoAt",
      __Marshaller_dalranor_PdfiumGetFontInfoAtRequestP,
      __Marshaller_dalranor_PdfiumGetFontInfoAtResultP);

  /// <summary>
  /// Unary font add by standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP, global::Dalranor.PdfiumAddFontViaStandardFontNameResultP> __Method_Pdfium_Font_AddViaStandardFontName = new grpc::Method<global::Dalranor.PdfiumAddFontViaStandardFontNameRequestP, global::Dalranor.PdfiumAddFontViaStandardFontNameResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_AddViaStandardFontName",
      __Marshaller_dalranor_PdfiumAddFontViaStandardFontNameRequestP,
      __Marshaller_dalranor_PdfiumAddFontViaStandardFontNameResultP);

  /// <summary>
  /// Unary font add by standard-font enum value.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP, global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP> __Method_Pdfium_Font_AddViaStandardFontEnumVal = new grpc::Method<global::Dalranor.PdfiumAddFontViaStandardFontEnumValRequestP, global::Dalranor.PdfiumAddFontViaStandardFontEnumValResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_AddViaStandardFontEnumVal",
      __Marshaller_dalranor_PdfiumAddFontViaStandardFontEnumValRequestP,
      __Marshaller_dalranor_PdfiumAddFontViaStandardFontEnumValResultP);

  /// <summary>
  /// Client-streaming font add from a byte array.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumAddFontViaByteArrayResultP> __Method_Pdfium_Font_AddViaByteArray = new grpc::Method<global::Dalranor.PdfiumAddFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumAddFontViaByteArrayResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Font_AddViaByteArray",
      __Marshaller_dalranor_PdfiumAddFontViaByteArrayRequestStreamP,
      __Marshaller_dalranor_PdfiumAddFontViaByteArrayResultP);

  /// <summary>
  /// Unary font search.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumFindFontsRequestP, global::Dalranor.PdfiumFindFontsResultP> __Method_Pdfium_Font_FindFonts = new grpc::Method<global::Dalranor.PdfiumFindFontsRequestP, global::Dalranor.PdfiumFindFontsResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_FindFonts",
      __Marshaller_dalranor_PdfiumFindFontsRequestP,
      __Marshaller_dalranor_PdfiumFindFontsResultP);

  /// <summary>
  /// Unary un-embed by regular expression on the font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP, global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP> __Method_Pdfium_Font_UnEmbedFontViaRegexFontName = new grpc::Method<global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameRequestP, global::Dalranor.PdfiumUnEmbedFontViaRegexFontNameResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_UnEmbedFontViaRegexFontName",
      __Marshaller_dalranor_PdfiumUnEmbedFontViaRegexFontNameRequestP,
      __Marshaller_dalranor_PdfiumUnEmbedFontViaRegexFontNameResultP);

  /// <summary>
  /// Unary un-embed by object number.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP, global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP> __Method_Pdfium_Font_UnEmbedFontViaObjNum = new grpc::Method<global::Dalranor.PdfiumUnEmbedFontViaObjNumRequestP, global::Dalranor.PdfiumUnEmbedFontViaObjNumResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_UnEmbedFontViaObjNum",
      __Marshaller_dalranor_PdfiumUnEmbedFontViaObjNumRequestP,
      __Marshaller_dalranor_PdfiumUnEmbedFontViaObjNumResultP);

  /// <summary>
  /// Unary font replacement by standard font name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP, global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP> __Method_Pdfium_Font_ReplaceViaStandardFontName = new grpc::Method<global::Dalranor.PdfiumReplaceFontViaStandardFontNameRequestP, global::Dalranor.PdfiumReplaceFontViaStandardFontNameResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_ReplaceViaStandardFontName",
      __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontNameRequestP,
      __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontNameResultP);

  /// <summary>
  /// Unary font replacement by standard-font enum value.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP, global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP> __Method_Pdfium_Font_ReplaceViaStandardFontEnumVal = new grpc::Method<global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValRequestP, global::Dalranor.PdfiumReplaceFontViaStandardFontEnumValResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Font_ReplaceViaStandardFontEnumVal",
      __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontEnumValRequestP,
      __Marshaller_dalranor_PdfiumReplaceFontViaStandardFontEnumValResultP);

  /// <summary>
  /// Client-streaming font replacement from a byte array, the last of the Font group.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumReplaceFontViaByteArrayResultP> __Method_Pdfium_Font_ReplaceViaByteArray = new grpc::Method<global::Dalranor.PdfiumReplaceFontViaByteArrayRequestStreamP, global::Dalranor.PdfiumReplaceFontViaByteArrayResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Font_ReplaceViaByteArray",
      __Marshaller_dalranor_PdfiumReplaceFontViaByteArrayRequestStreamP,
      __Marshaller_dalranor_PdfiumReplaceFontViaByteArrayResultP);

  /// <summary>
  /// Unary Pdfium text header/footer call, separate from the Chrome HTML header/footer call above.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddTextHeaderFooterRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_HeaderFooter_AddTextHeaderFooter = new grpc::Method<global::Dalranor.PdfiumAddTextHeaderFooterRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_HeaderFooter_AddTextHeaderFooter",
      __Marshaller_dalranor_PdfiumAddTextHeaderFooterRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Client-streaming bitmap drawing with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumDrawBitmapRequestStreamP, global::Dalranor.EmptyResultP> __Method_Pdfium_Image_DrawBitmap = new grpc::Method<global::Dalranor.PdfiumDrawBitmapRequestStreamP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Image_DrawBitmap",
      __Marshaller_dalranor_PdfiumDrawBitmapRequestStreamP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Server-streaming image extraction; each message read from the response stream is decoded by
  /// the shared ImagesResultStreamP marshaller.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumExtractAllImagesRequestP, global::Dalranor.ImagesResultStreamP> __Method_Pdfium_Image_ExtractAllImages = new grpc::Method<global::Dalranor.PdfiumExtractAllImagesRequestP, global::Dalranor.ImagesResultStreamP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_Image_ExtractAllImages",
      __Marshaller_dalranor_PdfiumExtractAllImagesRequestP,
      __Marshaller_dalranor_ImagesResultStreamP);

  /// <summary>
  /// Server-streaming raw image extraction, with the same response-stream type as ExtractAllImages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumExtractAllRawImagesRequestP, global::Dalranor.ImagesResultStreamP> __Method_Pdfium_Image_ExtractAllRawImages = new grpc::Method<global::Dalranor.PdfiumExtractAllRawImagesRequestP, global::Dalranor.ImagesResultStreamP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_Image_ExtractAllRawImages",
      __Marshaller_dalranor_PdfiumExtractAllRawImagesRequestP,
      __Marshaller_dalranor_ImagesResultStreamP);

  /// <summary>
  /// Server-streaming page-to-image rendering, the third call that shares ImagesResultStreamP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumPdfToImagesRequestP, global::Dalranor.ImagesResultStreamP> __Method_Pdfium_Image_PdfToImages = new grpc::Method<global::Dalranor.PdfiumPdfToImagesRequestP, global::Dalranor.ImagesResultStreamP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_Image_PdfToImages",
      __Marshaller_dalranor_PdfiumPdfToImagesRequestP,
      __Marshaller_dalranor_ImagesResultStreamP);

  /// <summary>
  /// Server-streaming multi-page TIFF output, using ImageResultStreamP, not the plural type the
  /// other image calls use.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumPdfToMultiPageTiffImageRequestP, global::Dalranor.ImageResultStreamP> __Method_Pdfium_Image_PdfToMultiPageTiffImage = new grpc::Method<global::Dalranor.PdfiumPdfToMultiPageTiffImageRequestP, global::Dalranor.ImageResultStreamP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_Image_PdfToMultiPageTiffImage",
      __Marshaller_dalranor_PdfiumPdfToMultiPageTiffImageRequestP,
      __Marshaller_dalranor_ImageResultStreamP);

  /// <summary>
  /// Unary read of one metadata field.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetMetadataRequestP, global::Dalranor.PdfiumMetadataFieldResultP> __Method_Pdfium_Metadata_GetMetadata = new grpc::Method<global::Dalranor.PdfiumGetMetadataRequestP, global::Dalranor.PdfiumMetadataFieldResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Metadata_GetMetadata",
      __Marshaller_dalranor_PdfiumGetMetadataRequestP,
      __Marshaller_dalranor_PdfiumMetadataFieldResultP);

  /// <summary>
  /// Unary write of one metadata field.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetMetadataRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Metadata_SetMetadata = new grpc::Method<global::Dalranor.PdfiumSetMetadataRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Metadata_SetMetadata",
      __Marshaller_dalranor_PdfiumSetMetadataRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary removal of a metadata entry.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveMetadataRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Metadata_RemoveMetadata = new grpc::Method<global::Dalranor.PdfiumRemoveMetadataRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Metadata_RemoveMetadata",
      __Marshaller_dalranor_PdfiumRemoveMetadataRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary listing of metadata keys.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetMetadataKeysRequestP, global::Dalranor.ListStringResultP> __Method_Pdfium_Metadata_GetMetadataKeys = new grpc::Method<global::Dalranor.PdfiumGetMetadataKeysRequestP, global::Dalranor.ListStringResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Metadata_GetMetadataKeys",
      __Marshaller_dalranor_PdfiumGetMetadataKeysRequestP,
      __Marshaller_dalranor_ListStringResultP);

  /// <summary>
  /// Unary read of the metadata as a string dictionary.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetMetadataDictRequestP, global::Dalranor.StringDictionaryResultP> __Method_Pdfium_Metadata_GetMetadataDict = new grpc::Method<global::Dalranor.PdfiumGetMetadataDictRequestP, global::Dalranor.StringDictionaryResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Metadata_GetMetadataDict",
      __Marshaller_dalranor_PdfiumGetMetadataDictRequestP,
      __Marshaller_dalranor_StringDictionaryResultP);

  /// <summary>
  /// Unary write of the metadata from a dictionary request.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetMetadataDictRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Metadata_SetMetadataDict = new grpc::Method<global::Dalranor.PdfiumSetMetadataDictRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Metadata_SetMetadataDict",
      __Marshaller_dalranor_PdfiumSetMetadataDictRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary page removal with its own result type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemovePagesRequestP, global::Dalranor.PdfiumRemovePagesResultP> __Method_Pdfium_Page_RemovePages = new grpc::Method<global::Dalranor.PdfiumRemovePagesRequestP, global::Dalranor.PdfiumRemovePagesResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_RemovePages",
      __Marshaller_dalranor_PdfiumRemovePagesRequestP,
      __Marshaller_dalranor_PdfiumRemovePagesResultP);

  /// <summary>
  /// Unary merge that answers with PdfDocumentResultP, unlike InsertPdf below.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumPdfDocumentMergeRequestP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_Page_Merge = new grpc::Method<global::Dalranor.PdfiumPdfDocumentMergeRequestP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_Merge",
      __Marshaller_dalranor_PdfiumPdfDocumentMergeRequestP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary PDF insertion with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumPdfDocumentInsertRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_InsertPdf = new grpc::Method<global::Dalranor.PdfiumPdfDocumentInsertRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_InsertPdf",
      __Marshaller_dalranor_PdfiumPdfDocumentInsertRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary page count with its own result type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPageCountRequestP, global::Dalranor.PdfiumGetPageCountResultP> __Method_Pdfium_Page_GetPageCount = new grpc::Method<global::Dalranor.PdfiumGetPageCountRequestP, global::Dalranor.PdfiumGetPageCountResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_GetPageCount",
      __Marshaller_dalranor_PdfiumGetPageCountRequestP,
      __Marshaller_dalranor_PdfiumGetPageCountResultP);

  /// <summary>
  /// Unary read of several pages.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPagesRequestP, global::Dalranor.PdfiumGetPagesResultP> __Method_Pdfium_Page_GetPages = new grpc::Method<global::Dalranor.PdfiumGetPagesRequestP, global::Dalranor.PdfiumGetPagesResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_GetPages",
      __Marshaller_dalranor_PdfiumGetPagesRequestP,
      __Marshaller_dalranor_PdfiumGetPagesResultP);

  /// <summary>
  /// Unary read of one page.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPageRequestP, global::Dalranor.PdfiumGetPageResultP> __Method_Pdfium_Page_GetPage = new grpc::Method<global::Dalranor.PdfiumGetPageRequestP, global::Dalranor.PdfiumGetPageResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_GetPage",
      __Marshaller_dalranor_PdfiumGetPageRequestP,
      __Marshaller_dalranor_PdfiumGetPageResultP);

  /// <summary>
  /// Unary page copy that answers with PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumCopyPagesRequestP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_Page_CopyPages = new grpc::Method<global::Dalranor.PdfiumCopyPagesRequestP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_CopyPages",
      __Marshaller_dalranor_PdfiumCopyPagesRequestP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary page-rotation setter.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetPagesRotationRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_SetPagesRotation = new grpc::Method<global::Dalranor.PdfiumSetPagesRotationRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_SetPagesRotation",
      __Marshaller_dalranor_PdfiumSetPagesRotationRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary page resize.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumResizePageRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_ResizePage = new grpc::Method<global::Dalranor.PdfiumResizePageRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_ResizePage",
      __Marshaller_dalranor_PdfiumResizePageRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary page extension.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumExtendPageRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_ExtendPage = new grpc::Method<global::Dalranor.PdfiumExtendPageRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_ExtendPage",
      __Marshaller_dalranor_PdfiumExtendPageRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary page-bounds read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPageBoundsRequestP, global::Dalranor.PdfiumPageBoundsPResultP> __Method_Pdfium_Page_GetPageBounds = new grpc::Method<global::Dalranor.PdfiumGetPageBoundsRequestP, global::Dalranor.PdfiumPageBoundsPResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_GetPageBounds",
      __Marshaller_dalranor_PdfiumGetPageBoundsRequestP,
      __Marshaller_dalranor_PdfiumPageBoundsPResultP);

  /// <summary>
  /// Unary merge of page objects, append form.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumMergePageObjectsAppendRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_MergePageObjectsAppend = new grpc::Method<global::Dalranor.PdfiumMergePageObjectsAppendRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_MergePageObjectsAppend",
      __Marshaller_dalranor_PdfiumMergePageObjectsAppendRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary merge of page objects, prepend form, with its own request type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumMergePageObjectsPrependRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_MergePageObjectsPrepend = new grpc::Method<global::Dalranor.PdfiumMergePageObjectsPrependRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_MergePageObjectsPrepend",
      __Marshaller_dalranor_PdfiumMergePageObjectsPrependRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary page transform, the last of the Page group.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumTransformPageRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Page_TransformPage = new grpc::Method<global::Dalranor.PdfiumTransformPageRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Page_TransformPage",
      __Marshaller_dalranor_PdfiumTransformPageRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary call that takes a bare PdfDocumentP and replies with EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.EmptyResultP> __Method_Pdfium_Dispose = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Dispose",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Client-streaming PDF/A conversion that answers with PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumConvertToPdfARequestStreamP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_ConvertToPdfA = new grpc::Method<global::Dalranor.PdfiumConvertToPdfARequestStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_ConvertToPdfA",
      __Marshaller_dalranor_PdfiumConvertToPdfARequestStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unlike the PDF/A conversion, the PDF/UA conversion is unary and replies with EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumConvertToPdfUARequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_ConvertToPdfUA = new grpc::Method<global::Dalranor.PdfiumConvertToPdfUARequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_ConvertToPdfUA",
      __Marshaller_dalranor_PdfiumConvertToPdfUARequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Duplex streaming: caller and server each send a stream, and the caller reads
  /// BytesResultStreamP messages while it can still write requests.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetBinaryDataRequestStreamP, global::Dalranor.BytesResultStreamP> __Method_Pdfium_GetBinaryData = new grpc::Method<global::Dalranor.PdfiumGetBinaryDataRequestStreamP, global::Dalranor.BytesResultStreamP>(
      grpc::MethodType.DuplexStreaming,
      __ServiceName,
      "Pdfium_GetBinaryData",
      __Marshaller_dalranor_PdfiumGetBinaryDataRequestStreamP,
      __Marshaller_dalranor_BytesResultStreamP);

  /// <summary>
  /// Client-streaming document construction from bytes, answering with PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumPdfDocumentConstructorStreamP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_FromBytes = new grpc::Method<global::Dalranor.PdfiumPdfDocumentConstructorStreamP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_FromBytes",
      __Marshaller_dalranor_PdfiumPdfDocumentConstructorStreamP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary call on a bare PdfDocumentP that replies with IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.IntResultP> __Method_Pdfium_IncrementReference = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_IncrementReference",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Unary copy of a document, answering with PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_Copy = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Copy",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary revision count that replies with IntResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.IntResultP> __Method_Pdfium_GetRevisionCount = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.IntResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_GetRevisionCount",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_IntResultP);

  /// <summary>
  /// Server-streaming revision read that shares BytesResultStreamP with the duplex GetBinaryData
  /// call.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetRevisionRequestP, global::Dalranor.BytesResultStreamP> __Method_Pdfium_GetRevision = new grpc::Method<global::Dalranor.PdfiumGetRevisionRequestP, global::Dalranor.BytesResultStreamP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_GetRevision",
      __Marshaller_dalranor_PdfiumGetRevisionRequestP,
      __Marshaller_dalranor_BytesResultStreamP);

  /// <summary>
  /// Unary paper-size preset lookup.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPaperSizePresetRequestP, global::Dalranor.PdfiumGetPaperSizePresetResultP> __Method_Pdfium_GetPaperSizePreset = new grpc::Method<global::Dalranor.PdfiumGetPaperSizePresetRequestP, global::Dalranor.PdfiumGetPaperSizePresetResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_GetPaperSizePreset",
      __Marshaller_dalranor_PdfiumGetPaperSizePresetRequestP,
      __Marshaller_dalranor_PdfiumGetPaperSizePresetResultP);

  /// <summary>
  /// Unary font-info collection read, routed under the Form group on the wire.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetFontInfoCollectionRequestP, global::Dalranor.PdfiumGetFontInfoCollectionResultP> __Method_Pdfium_Form_GetFontInfoCollection = new grpc::Method<global::Dalranor.PdfiumGetFontInfoCollectionRequestP, global::Dalranor.PdfiumGetFontInfoCollectionResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetFontInfoCollection",
      __Marshaller_dalranor_PdfiumGetFontInfoCollectionRequestP,
      __Marshaller_dalranor_PdfiumGetFontInfoCollectionResultP);

  /// <summary>
  /// Unary text-object collection read, also under the Form group.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetTextObjectCollectionRequestP, global::Dalranor.PdfiumGetTextObjectCollectionResultP> __Method_Pdfium_Form_GetTextObjectCollection = new grpc::Method<global::Dalranor.PdfiumGetTextObjectCollectionRequestP, global::Dalranor.PdfiumGetTextObjectCollectionResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetTextObjectCollection",
      __Marshaller_dalranor_PdfiumGetTextObjectCollectionRequestP,
      __Marshaller_dalranor_PdfiumGetTextObjectCollectionResultP);

  /// <summary>
  /// The image-object collection is server-streaming, unlike its unary font, text, path and
  /// character siblings.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetImageObjectCollectionRequestP, global::Dalranor.PdfiumGetImageObjectCollectionResultP> __Method_Pdfium_Form_GetImageObjectCollection = new grpc::Method<global::Dalranor.PdfiumGetImageObjectCollectionRequestP, global::Dalranor.PdfiumGetImageObjectCollectionResultP>(
      grpc::MethodType.ServerStreaming,
      __ServiceName,
      "Pdfium_Form_GetImageObjectCollection",
      __Marshaller_dalranor_PdfiumGetImageObjectCollectionRequestP,
      __Marshaller_dalranor_PdfiumGetImageObjectCollectionResultP);

  /// <summary>
  /// Unary path-object collection read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPathObjectCollectionRequestP, global::Dalranor.PdfiumGetPathObjectCollectionResultP> __Method_Pdfium_Form_GetPathObjectCollection = new grpc::Method<global::Dalranor.PdfiumGetPathObjectCollectionRequestP, global::Dalranor.PdfiumGetPathObjectCollectionResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetPathObjectCollection",
      __Marshaller_dalranor_PdfiumGetPathObjectCollectionRequestP,
      __Marshaller_dalranor_PdfiumGetPathObjectCollectionResultP);

  /// <summary>
  /// Unary character-object collection read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetCharObjectCollectionRequestP, global::Dalranor.PdfiumGetCharObjectCollectionResultP> __Method_Pdfium_Form_GetCharObjectCollection = new grpc::Method<global::Dalranor.PdfiumGetCharObjectCollectionRequestP, global::Dalranor.PdfiumGetCharObjectCollectionResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_GetCharObjectCollection",
      __Marshaller_dalranor_PdfiumGetCharObjectCollectionRequestP,
      __Marshaller_dalranor_PdfiumGetCharObjectCollectionResultP);

  /// <summary>
  /// Unary pagination that answers with PdfDocumentResultP; the spelling Pagenate is part of the
  /// wire name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumPagenateDocumentRequestP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_Form_PagenateDocument = new grpc::Method<global::Dalranor.PdfiumPagenateDocumentRequestP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Form_PagenateDocument",
      __Marshaller_dalranor_PdfiumPagenateDocumentRequestP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Client-streaming even though the request type has no Stream suffix; the caller writes request
  /// messages and receives one PdfDocumentResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumOpenNewDocumentRequestP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_OpenNewDocument = new grpc::Method<global::Dalranor.PdfiumOpenNewDocumentRequestP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_OpenNewDocument",
      __Marshaller_dalranor_PdfiumOpenNewDocumentRequestP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary removal of passwords and encryption with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Security_RemovePasswordsAndEncryption = new grpc::Method<global::Dalranor.PdfiumRemovePasswordsAndEncryptionRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Security_RemovePasswordsAndEncryption",
      __Marshaller_dalranor_PdfiumRemovePasswordsAndEncryptionRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary security-settings write that answers with PdfDocumentResultP, not EmptyResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP, global::Dalranor.PdfDocumentResultP> __Method_Pdfium_Security_SetPdfSecuritySettings = new grpc::Method<global::Dalranor.PdfiumSetPdfSecuritySettingsRequestP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Security_SetPdfSecuritySettings",
      __Marshaller_dalranor_PdfiumSetPdfSecuritySettingsRequestP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Unary security-settings read.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP, global::Dalranor.PdfiumGetPdfSecuritySettingsResultP> __Method_Pdfium_Security_GetPdfSecuritySettings = new grpc::Method<global::Dalranor.PdfiumGetPdfSecuritySettingsRequestP, global::Dalranor.PdfiumGetPdfSecuritySettingsResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Security_GetPdfSecuritySettings",
      __Marshaller_dalranor_PdfiumGetPdfSecuritySettingsRequestP,
      __Marshaller_dalranor_PdfiumGetPdfSecuritySettingsResultP);

  /// <summary>
  /// Client-streaming signing with its own result type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumSignRequestStreamP, global::Dalranor.PdfiumSignResultP> __Method_Pdfium_Signature_Sign = new grpc::Method<global::Dalranor.PdfiumSignRequestStreamP, global::Dalranor.PdfiumSignResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Signature_Sign",
      __Marshaller_dalranor_PdfiumSignRequestStreamP,
      __Marshaller_dalranor_PdfiumSignResultP);

  /// <summary>
  /// Client-streaming signature verification; the reply type says Verify while the request says
  /// Verified.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP, global::Dalranor.PdfiumGetVerifySignatureResultP> __Method_Pdfium_Signature_GetVerifiedSignature = new grpc::Method<global::Dalranor.PdfiumGetVerifiedSignatureRequestStreamP, global::Dalranor.PdfiumGetVerifySignatureResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Signature_GetVerifiedSignature",
      __Marshaller_dalranor_PdfiumGetVerifiedSignatureRequestStreamP,
      __Marshaller_dalranor_PdfiumGetVerifySignatureResultP);

  /// <summary>
  /// Unary signature removal with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRemoveSignaturesRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Signature_RemoveSignatures = new grpc::Method<global::Dalranor.PdfiumRemoveSignaturesRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Signature_RemoveSignatures",
      __Marshaller_dalranor_PdfiumRemoveSignaturesRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary signature count with its own result type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetSignatureCountRequestP, global::Dalranor.PdfiumGetSignatureCountResultP> __Method_Pdfium_Signature_GetSignatureCount = new grpc::Method<global::Dalranor.PdfiumGetSignatureCountRequestP, global::Dalranor.PdfiumGetSignatureCountResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Signature_GetSignatureCount",
      __Marshaller_dalranor_PdfiumGetSignatureCountRequestP,
      __Marshaller_dalranor_PdfiumGetSignatureCountResultP);

  /// <summary>
  /// Client-streaming signature image add with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumAddSignatureImageRequestStreamP, global::Dalranor.EmptyResultP> __Method_Pdfium_Signature_AddSignatureImage = new grpc::Method<global::Dalranor.PdfiumAddSignatureImageRequestStreamP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Signature_AddSignatureImage",
      __Marshaller_dalranor_PdfiumAddSignatureImageRequestStreamP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary signature byte-range read, the only call whose reply is IntListResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumGetSignatureByteRangeRequestP, global::Dalranor.IntListResultP> __Method_Pdfium_Signature_GetSignatureByteRange = new grpc::Method<global::Dalranor.PdfiumGetSignatureByteRangeRequestP, global::Dalranor.IntListResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Signature_GetSignatureByteRange",
      __Marshaller_dalranor_PdfiumGetSignatureByteRangeRequestP,
      __Marshaller_dalranor_IntListResultP);

  /// <summary>
  /// Unary text extraction, the only call whose reply is StringResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumExtractAllTextRequestP, global::Dalranor.StringResultP> __Method_Pdfium_Text_ExtractAllText = new grpc::Method<global::Dalranor.PdfiumExtractAllTextRequestP, global::Dalranor.StringResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Text_ExtractAllText",
      __Marshaller_dalranor_PdfiumExtractAllTextRequestP,
      __Marshaller_dalranor_StringResultP);

  /// <summary>
  /// Unary text replacement.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumReplaceTextRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Text_ReplaceText = new grpc::Method<global::Dalranor.PdfiumReplaceTextRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Text_ReplaceText",
      __Marshaller_dalranor_PdfiumReplaceTextRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary text drawing.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumDrawTextRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Text_DrawText = new grpc::Method<global::Dalranor.PdfiumDrawTextRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Text_DrawText",
      __Marshaller_dalranor_PdfiumDrawTextRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary text redaction.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRedactTextRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Text_RedactText = new grpc::Method<global::Dalranor.PdfiumRedactTextRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Text_RedactText",
      __Marshaller_dalranor_PdfiumRedactTextRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary region redaction with its own request type.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumRedactRegionsRequestP, global::Dalranor.EmptyResultP> __Method_Pdfium_Text_RedactRegions = new grpc::Method<global::Dalranor.PdfiumRedactRegionsRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Pdfium_Text_RedactRegions",
      __Marshaller_dalranor_PdfiumRedactRegionsRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Client-streaming background watermark with an EmptyResultP reply.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP, global::Dalranor.EmptyResultP> __Method_Pdfium_Stamp_StampBackgroundWatermark = new grpc::Method<global::Dalranor.PdfiumStampBackgroundWatermarkRequestStreamP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Stamp_StampBackgroundWatermark",
      __Marshaller_dalranor_PdfiumStampBackgroundWatermarkRequestStreamP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// The wire name reads Pdfium_Stamp_StampStampFooterWatermark, with Stamp twice; the server
  /// matches that exact string.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP, global::Dalranor.EmptyResultP> __Method_Pdfium_Stamp_StampStampFooterWatermark = new grpc::Method<global::Dalranor.PdfiumStampFooterWatermarkRequestStreamP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Pdfium_Stamp_StampStampFooterWatermark",
      __Marshaller_dalranor_PdfiumStampFooterWatermarkRequestStreamP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary license validity check replying with BooleanResultP.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.SystemIsValidLicenseRequestP, global::Dalranor.BooleanResultP> __Method_System_License_IsValidLicense = new grpc::Method<global::Dalranor.SystemIsValidLicenseRequestP, global::Dalranor.BooleanResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "System_License_IsValidLicense",
      __Marshaller_dalranor_SystemIsValidLicenseRequestP,
      __Marshaller_dalranor_BooleanResultP);

  /// <summary>
  /// Unary licensed-state check sharing BooleanResultP with the validity check.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.SystemIsLicensedRequestP, global::Dalranor.BooleanResultP> __Method_System_License_IsLicensed = new grpc::Method<global::Dalranor.SystemIsLicensedRequestP, global::Dalranor.BooleanResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "System_License_IsLicensed",
      __Marshaller_dalranor_SystemIsLicensedRequestP,
      __Marshaller_dalranor_BooleanResultP);

  /// <summary>
  /// Unary license-key setter.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.SystemSetLicenseKeyRequestP, global::Dalranor.EmptyResultP> __Method_System_License_SetLicenseKey = new grpc::Method<global::Dalranor.SystemSetLicenseKeyRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "System_License_SetLicenseKey",
      __Marshaller_dalranor_SystemSetLicenseKeyRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// Unary debug-flag setter under the Logger group.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.SystemSetIsDebugRequestP, global::Dalranor.EmptyResultP> __Method_System_Logger_SetIsDebug = new grpc::Method<global::Dalranor.SystemSetIsDebugRequestP, global::Dalranor.EmptyResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "System_Logger_SetIsDebug",
      __Marshaller_dalranor_SystemSetIsDebugRequestP,
      __Marshaller_dalranor_EmptyResultP);

  /// <summary>
  /// The only method whose wire name has no group prefix.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.HandshakeRequestP, global::Dalranor.HandshakeResponseP> __Method_Handshake = new grpc::Method<global::Dalranor.HandshakeRequestP, global::Dalranor.HandshakeResponseP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Handshake",
      __Marshaller_dalranor_HandshakeRequestP,
      __Marshaller_dalranor_HandshakeResponseP);

  /// <summary>
  /// Unary sanitize that takes PdfDocumentP and returns PdfDocumentResultP; the four
  /// Cleaner_Sanitize calls share both types and differ only by wire name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP> __Method_Cleaner_SanitizeWithSvg = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Cleaner_SanitizeWithSvg",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Bitmap variant of sanitize, same request and reply types as the SVG variant.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP> __Method_Cleaner_SanitizeWithBitmap = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Cleaner_SanitizeWithBitmap",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Element-removal variant of sanitize, same types as the other sanitize calls.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP> __Method_Cleaner_SanitizeByRemoveSomeElements = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Cleaner_SanitizeByRemoveSomeElements",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Recreation variant of sanitize, the last of the four.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP> __Method_Cleaner_SanitizeByRecreatePdf = new grpc::Method<global::Dalranor.PdfDocumentP, global::Dalranor.PdfDocumentResultP>(
      grpc::MethodType.Unary,
      __ServiceName,
      "Cleaner_SanitizeByRecreatePdf",
      __Marshaller_dalranor_PdfDocumentP,
      __Marshaller_dalranor_PdfDocumentResultP);

  /// <summary>
  /// Client-streaming scan that answers with ScanResultP; as the last Method it reads marshallers
  /// declared above, all of which are already set when it is built.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
  static readonly grpc::Method<global::Dalranor.ScanPdfRequestStreamP, global::Dalranor.ScanResultP> __Method_Cleaner_ScanPdf = new grpc::Method<global::Dalranor.ScanPdfRequestStreamP, global::Dalranor.ScanResultP>(
      grpc::MethodType.ClientStreaming,
      __ServiceName,
      "Cleaner_ScanPdf",
      __Marshaller_dalranor_ScanPdfRequestStreamP,
      __Marshaller_dalranor_ScanResultP);

}
#endregion
}

#endregion Designer generated code
