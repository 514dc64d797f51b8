/*
 * Exposes the native PDF engine's exported functions to managed code as static methods on a single
 * class. Initialize stores one NativeLibrary, and after that each wrapper asks that library for a
 * delegate bound to a named export, calls it with its arguments, and returns the native int result
 * or fills out and ref parameters. The nested UnmanagedDelegates class declares the calling
 * convention, parameter order and marshalling of each export used here. Most strings cross through
 * custom marshalers named by type string. Native handles and buffers come back as IntPtr values,
 * and FreeBytes and FreeStruct are the release calls this class offers for them.
 */
using System;
using System.Buffers;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using IronPdf.Drawing;
using IronPdf.Fonts;
using IronSoftware.Logging;
using ColorStruct = IronSoftware.Pdfium.Marshalers.Color.ColorStruct;
using IronSoftware.Shared;
using NativeLibrary = IronSoftware.Deployment.NativeLibrary;

namespace IronSoftware.Pdfium
{
    /// <summary>
    /// A wrapper for interfacing with the core IronSoftware.IronPdf.Native assembly.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    class PdfiumInterop
    {
        /// <summary>
        /// Native library to invoke, initialized in LibraryLoader.
        /// </summary>
        internal static NativeLibrary _libInterop;

        /// <summary>
        /// Struct type codes for FreeStruct.
        /// </summary>
        internal static class Structure
        {
            /// <summary>
            /// These constants are compile-time copies of the native struct type enum values, so
            /// callers of FreeStruct can pass a plain int. If the enum numbering changes, these
            /// values change with it at build time, and the native side must use the same numbers.
            /// </summary>
            internal const int FormField = (int)Structs.NativeStructTypes.FormInfoStruct;
            internal const int ImageObject = (int)Structs.NativeStructTypes.ImageInfoStruct;
        }

        /// <summary>
        /// Every wrapper below dereferences _libInterop. Calling one before Initialize fails with a
        /// NullReferenceException, not a clear error.
        /// </summary>
        internal static bool IsInitialized()
        {
            // Only a non-null library counts as initialized. Initialize never stores null and this
            // class never clears the field, so once this returns true it stays true unless code
            // outside the class resets _libInterop.
            return _libInterop != null;
        }

        /// <summary>
        /// Used to inject the proper native library into the interop layer, done in the LibraryLoader when initializing
        /// the Pdfium engine.
        /// <param name="libInterop">The library to set as the backend for the interop</param>
        /// </summary>
        public static void Initialize(NativeLibrary libInterop)
        {
            // The first successful assignment wins. Later calls, even with null, are only logged,
            // and the existing library stays in place.
            if (IsInitialized())
            {
                Logger.Log("PdfiumInterop already initialized - library assignment", ConsoleColor.DarkYellow);
                return;
            }

            // A null library on the first call throws, so _libInterop is never set to null by this
            // method.
            _libInterop = libInterop ??
                          throw new ArgumentNullException(nameof(libInterop),
                                                          "Invalid interop library for Pdfium interop initialization");
        }

        /// <summary>
        /// Passes the document id and the attachment name, the name going through the custom string
        /// marshaler, and returns the native status unchanged. The name is not checked here, so a
        /// null name reaches the marshaler as it is.
        /// </summary>
        internal static int AddAttachment(int id, string name)
        {
            // Each wrapper looks up the native export by name on every call. The string must match
            // the exported symbol exactly, and the delegate type must match its signature.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddAttachment>("AddAttachment");
            return function(id, name);
        }

        /// <summary>
        /// The four box edges and zoom are ints, and pageIndex and type are forwarded unchanged.
        /// This is the only wrapper in the class that replaces null strings with empty ones before
        /// the native call.
        /// </summary>
        internal static int AddBookmark(int id, string title, string parent, string previous,
            int pageIndex, int type, int left, int right, int top, int bottom, int zoom)
        {
            // pdfium can't handle null values and will access violate on concat operations
            title ??= "";
            parent ??= "";
            previous ??= "";

            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddBookmark>("AddBookmark");
            // The strings are marshalled with the custom string marshaler. Argument order must
            // match the native signature, and the order of parent and previous here differs from
            // RemoveBookmark.
            return function(id, title, parent, previous, pageIndex, type, left, right, top, bottom, zoom);
        }

        /// <summary>
        /// form is a pointer to a native form-field structure supplied by the caller. Only the
        /// pointer value is passed, so the memory behind it must stay valid until the call returns.
        /// </summary>
        internal static int AddFormField(int id, IntPtr form)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddFormField>("AddFormField");
            return function(id, form);
        }

        /// <summary>
        /// Same shape as AddFormField with a second pointer, annot, passed after the form pointer.
        /// Neither pointer is inspected or released here.
        /// </summary>
        internal static int AddFormFieldAnnotation(int id, IntPtr form, IntPtr annot)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddFormFieldAnnotation>("AddFormFieldAnnotation");
            return function(id, form, annot);
        }

        /// <summary>
        /// Position and size are ints, so any fractional coordinates must be rounded by the caller
        /// before this call. name and url both go through the custom string marshaler.
        /// </summary>
        internal static int AddLinkAnnotation(int id, int pageIndex, string name, string url, int x, int y, int width, int height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddLinkAnnotation>("AddLinkAnnotation");
            return function(id, pageIndex, name, url, x, y, width, height);
        }

        /// <summary>
        /// width and height are doubles passed straight through to the export. The int result comes
        /// back from the native side with no translation.
        /// </summary>
        internal static int AddPage(int id, double width, double height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddPage>("AddPage");
            return function(id, width, height);
        }

        /// <summary>
        /// free is an int flag forwarded as given. name and contents go through the custom string
        /// marshaler, and the four box values are ints.
        /// </summary>
        internal static int AddTextAnnotation(int id, int pageIndex, string name, string contents, int x, int y, int width, int height, int free)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddTextAnnotation>("AddTextAnnotation");
            return function(id, pageIndex, name, contents, x, y, width, height, free);
        }

        /// <summary>
        /// contents and byteRange are raw buffers whose sizes travel in contentsLen and
        /// byteRangeLen. The pointers must remain valid until the call returns.
        /// </summary>
        internal static int AddSignature(int id, int pageIndex, string fieldName, string signName, string signContactInfo,
                                         string signDate, string signReason, string signLocation, string filter, string subFilter,
                                         IntPtr contents, int contentsLen, IntPtr byteRange, int byteRangeLen, int perms)
        {
            // Eight string arguments follow pageIndex in the order fixed by the delegate. All of
            // them are strings, so swapping two in this call still compiles but sends the wrong
            // values.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddSignature>("AddSignature");
            return function(id, pageIndex, fieldName, signName, signContactInfo, signDate, signReason, signLocation, filter, subFilter,
                            contents, contentsLen, byteRange, byteRangeLen, perms);
        }

        /// <summary>
        /// data and alpha are separate raw buffers, each followed by its own length. isJpeg is an
        /// int flag, and the six double geometry values are forwarded without change.
        /// </summary>
        internal static int AddSignatureImage(int id, int pageIndex, int signatureIndex, IntPtr data, int dataLength,
                                              double x, double y, double width, double height, double desiredWidth,
                                              double desiredHeight, int bytesPerPixel, int isJpeg, IntPtr alpha, int alphaLength)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.AddSignatureImage>("AddSignatureImage");
            return function(id, pageIndex, signatureIndex, data, dataLength, x, y, width, height, desiredWidth, desiredHeight,
                            bytesPerPixel, isJpeg, alpha, alphaLength);
        }

        /// <summary>
        /// fontBytes points to fontBytesCount bytes that must stay readable during the call. The
        /// language identifier goes through the custom string marshaler.
        /// </summary>
        internal static int ApplyPdfUACompliance(int id, IntPtr fontBytes, int fontBytesCount, string langIdentifier)
        {
            // The export name differs from the method name, so renaming either side needs the
            // other kept in step.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.ApplyPdfUACompliance>("PdfUACompliance");
            return function(id, fontBytes, fontBytesCount, langIdentifier);
        }
        
        /// <summary>
        /// Only the id is passed. The wrapper keeps no record of which ids are open, so what
        /// happens when the same id is closed twice is left to the native side.
        /// </summary>
        internal static int CloseDocument(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.CloseDocument>("CloseDocument");
            return function(id);
        }

        /// <summary>
        /// quality and the two flags are plain ints forwarded unchanged. No range check happens on
        /// this side, so any int value reaches the export.
        /// </summary>
        internal static int CompressImages(int id, int quality, int useVisible, int highQualitySampling)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.CompressImages>("CompressImages");
            return function(id, quality, useVisible, highQualitySampling);
        }
        
        /// <summary>
        /// pageIndices points to pageCount ints, and they must stay valid during the call.
        /// </summary>
        internal static int CopyDocumentPages(int id, IntPtr pageIndices, int pageCount)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.CopyDocumentPages>("CopyDocumentPages");
            return function(id, pageIndices, pageCount);
        }

        /// <summary>
        /// The delegate returns void, so this call has no status code. Callers have only the handle
        /// written into collection to judge the outcome.
        /// </summary>
        internal static void CreateJobResultCollection(out IntPtr collection)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.CreateJobResultCollection>("CreateJobResultCollection");
            // The native side writes the new collection handle into collection; the value it holds
            // before the call is ignored.
            function(out collection);
        }

        /// <summary>
        /// Same shape as CreateJobResultCollection: no status result, and the handle arrives only
        /// through the out parameter.
        /// </summary>
        internal static void CreateDocumentCollection(out IntPtr collection)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.CreateDocumentCollection>("CreateDocumentCollection");
            // The native side writes the new collection handle into collection; the value it holds
            // before the call is ignored.
            function(out collection);
        }

        /// <summary>
        /// r, g, b and a are separate ints here, unlike DrawLine and DrawRectangle, which take a
        /// ColorStruct. No clamping to a byte range is done before the call.
        /// </summary>
        internal static int DrawDividerLine(int id, int pageIndex, double height, double marginLeft, double marginRight, int r, int g, int b, int a)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawDividerLine>("DrawDividerLine");
            return function(id, pageIndex, height, marginLeft, marginRight, r, g, b, a);
        }

        /// <summary>
        /// dataLength tells the native side how many bytes data holds. bytesPerPixel is forwarded
        /// as given, so it must match the actual layout of the data buffer.
        /// </summary>
        internal static int DrawImage(int id, int pageIndex, IntPtr data, int dataLength, double x, double y, double width,
            double height, double desiredWidth, double desiredHeight, int bytesPerPixel)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawImage>("DrawImage");
            return function(id, pageIndex, data, dataLength, x, y, width, height, desiredWidth, desiredHeight, bytesPerPixel);
        }

        /// <summary>
        /// pageIndices, xs, ys, desiredWidths and desiredHeights are unmanaged arrays that are each
        /// read with count entries.
        /// </summary>
        internal static int DrawImages(int id, int count, IntPtr pageIndices, IntPtr data, int dataLength, IntPtr xs, IntPtr ys, double width, double height,
            IntPtr desiredWidths, IntPtr desiredHeights, int bytesPerPixel)
        {
            // A single width and height are shared by every image, while page index, position and
            // desired size come per entry from the unmanaged arrays. The image data buffer is also
            // shared.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawImages>("DrawImages");
            return function(id, count, pageIndices, data, dataLength, xs, ys, width, height, desiredWidths,
                            desiredHeights, bytesPerPixel);
        }

        /// <summary>
        /// color is a ColorStruct passed by value, so its managed layout must match the native
        /// struct field for field and in the same order.
        /// </summary>
        internal static int DrawLine(int id, int page_index, double x1, double y1, double x2, double y2, double width, ColorStruct color)
        {
            // The export carries the IRS_ prefix while the wrapper does not.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawLine>("IRS_DrawLine");
            return function(id, page_index, x1, y1, x2, y2, width, color);
        }

        /// <summary>
        /// path_obj is a native path object pointer forwarded without inspection. This wrapper
        /// neither copies nor releases it.
        /// </summary>
        internal static int DrawPath(int id, int page_index, IntPtr path_obj)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawPath>("DrawPath");
            return function(id, page_index, path_obj);
        }

        /// <summary>
        /// Two ColorStruct values are passed by value, the line color first and the fill color
        /// second, followed by the line width. Placement uses left and bottom plus a width and
        /// height, not four edges.
        /// </summary>
        internal static int DrawRectangle(int id, int page_index, double left, double bottom, double width, double height, ColorStruct line_color, ColorStruct fill_color, double line_width)
        {
            // The export carries the IRS_ prefix while the wrapper does not.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawRectangle>("IRS_DrawRectangle");
            return function(id, page_index, left, bottom, width, height, line_color, fill_color, line_width);
        }

        /// <summary>
        /// color is a raw pointer here rather than a ColorStruct, so whatever it points to must
        /// stay valid for the call. font is a string passed through the custom marshaler, unlike
        /// the IRS_…ViaFontInfo variants, which take a font structure pointer.
        /// </summary>
        internal static int DrawText(int id, int pageIndex, string text, double x, double y, string font, float fontSize,
            IntPtr color, double scale, double rotation)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawText>("DrawText");
            return function(id, pageIndex, text, x, y, font, fontSize, color, scale, rotation);
        }

        /// <summary>
        /// text is a pointer to a native text object. The wrapper forwards it and does not free it.
        /// </summary>
        internal static int DrawTextObject(int id, int page_index, IntPtr text)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.DrawTextObject>("DrawTextObject");
            return function(id, page_index, text);
        }

        /// <summary>
        /// annot_index picks the annotation on page_index, and both replacement strings go through
        /// the custom string marshaler.
        /// </summary>
        internal static int EditTextAnnotation(int id, int page_index, int annot_index, string new_name, string new_contents)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.EditTextAnnotation>("EditTextAnnotation");
            return function(id, page_index, annot_index, new_name, new_contents);
        }

        /// <summary>
        /// The four margins are doubles sent in left, right, top, bottom order. This differs from
        /// DrawRectangle, which places a box by left and bottom.
        /// </summary>
        internal static int ExtendPageSize(int id, int pageIndex, double left, double right, double top, double bottom)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.ExtendPageSize>("ExtendPageSize");
            return function(id, pageIndex, left, right, top, bottom);
        }

        /// <summary>
        /// isArray defaults to 1 when omitted. The flag is forwarded unchanged, and the native side
        /// decides what each value means.
        /// </summary>
        internal static void FreeBytes(IntPtr pointer, int isArray = 1)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.FreeBytes>("FreeBytes");
            function(pointer, isArray);
        }

        /// <summary>
        /// The pointer is passed by out, so the native side writes a value back into the caller's
        /// variable after releasing the struct.
        /// </summary>
        internal static void FreeStruct(out IntPtr pointer, int structType)
        {
            // structType should be one of the codes in Structure, such as Structure.ImageObject,
            // so that the native side can identify which kind of struct it is releasing.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.FreeStruct>("FreeStruct");
            function(out pointer, structType);
        }

        /// <summary>
        /// flags is forwarded unchanged as an int. Its bits are interpreted only on the native
        /// side.
        /// </summary>
        internal static int FlattenPage(int id, int pageIndex, int flags)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.FlattenPage>("FlattenPage");
            return function(id, pageIndex, flags);
        }

        /// <summary>
        /// Returns the native result for the id. This class keeps no reference count of its own.
        /// </summary>
        internal static int IncrementReference(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IncrementReference>("IncrementReference");
            return function(id);
        }

        /// <summary>
        /// Both collection handles passed here come from the Create… calls above.
        /// </summary>
        internal static int InitializePdfEngine(IntPtr collection, IntPtr doc_collection, string log_path)
        {
            // log_path goes through the custom string marshaler. The two handles are passed as raw
            // pointers.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.InitializePdfEngine>("InitializePdfEngine");
            return function(collection, doc_collection, log_path);
        }

        /// <summary>
        /// Parameter order is destination first, then source, then page index. All three are plain
        /// ints, and nothing here checks that the two ids differ.
        /// </summary>
        internal static int InsertPdf(int destId, int sourceId, int pageIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.InsertPdf>("InsertPdf");
            return function(destId, sourceId, pageIndex);
        }

        /// <summary>
        /// title and content come back as native pointers, each paired with its own length out
        /// value. A caller reads each one using its matching count.
        /// </summary>
        internal static int GetAnnotation(int id, int pageIndex, int annotIndex, out IntPtr title, out int titleLen, out IntPtr content, out int contentLen)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAnnotation>("GetAnnotation");
            return function(id, pageIndex, annotIndex, out title, out titleLen, out content, out contentLen);
        }

        /// <summary>
        /// bytes receives a native pointer. This wrapper leaves reading and releasing it to the
        /// caller, and FreeBytes is the release call this class provides.
        /// </summary>
        internal static int GetAnnotations(int id, int pageIndex, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAnnotations>("GetAnnotations");
            return function(id, pageIndex, out bytes);
        }

        /// <summary>
        /// Returns the count straight from the native side. An invalid id or page index produces
        /// whatever value the export returns; no exception is raised here.
        /// </summary>
        internal static int GetAnnotationCount(int id, int pageIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAnnotationCount>("GetAnnotationCount");
            return function(id, pageIndex);
        }

        /// <summary>
        /// Needs only the document id. The native result is returned unchanged.
        /// </summary>
        internal static int GetAttachmentCount(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAttachmentCount>("GetAttachmentCount");
            return function(id);
        }

        /// <summary>
        /// index selects the attachment, and the name comes back as a native pointer in bytes,
        /// unread by this method.
        /// </summary>
        internal static int GetAttachmentName(int id, int index, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAttachmentName>("GetAttachmentName");
            return function(id, index, out bytes);
        }

        /// <summary>
        /// Looks up an attachment by name through the custom string marshaler. The int result is
        /// passed back unchanged, so a not-found case shows up as whatever value the native side
        /// returns.
        /// </summary>
        internal static int GetAttachmentIndex(int id, string name)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAttachmentIndex>("GetAttachmentIndex");
            return function(id, name);
        }

        /// <summary>
        /// Same shape as GetAttachmentName, but bytes receives the attachment's data pointer
        /// instead of its name.
        /// </summary>
        internal static int GetAttachmentData(int id, int index, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetAttachmentData>("GetAttachmentData");
            return function(id, index, out bytes);
        }

        /// <summary>
        /// Returns the native bookmark count for the document. It takes no page argument.
        /// </summary>
        internal static int GetBookmarkCount(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetBookmarkCount>("GetBookmarkCount");
            return function(id);
        }

        /// <summary>
        /// Three strings come back as pointer and length pairs, for title, parent and chain, and
        /// dest is a plain int written by the native side.
        /// </summary>
        internal static int GetBookmark(int id, int index, out IntPtr title, out int titleLen, out IntPtr parent, out int parentLen, out IntPtr chain, out int chainLen, out int dest)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetBookmark>("GetBookmark");
            return function(id, index, out title, out titleLen, out parent, out parentLen, out chain, out chainLen, out dest);
        }

        /// <summary>
        /// bytes receives the native buffer pointer. The int result is passed back unchanged.
        /// </summary>
        internal static int GetDocumentBytes(int id, out IntPtr bytes, int incremental)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetDocumentBytes>("GetDocumentBytes");
            // incremental is passed as an int flag; the native side decides how nonzero values are
            // used.
            return function(id, out bytes, incremental);
        }

        /// <summary>
        /// The native side writes up to length characters into text, so the StringBuilder's
        /// capacity should be at least length.
        /// </summary>
        internal static void GetError(StringBuilder text, int length)
        {
            // The native call returns nothing, so the message is visible only through text after
            // the call.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetError>("GetError");
            function(text, length);
        }

        /// <summary>
        /// ascent and descent are ref, so the native side receives their current values and may
        /// overwrite both.
        /// </summary>
        internal static int GetFontHeight(int id, string font, float fontSize, ref double ascent, ref double descent)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetFontHeight>("GetFontHeight");
            return function(id, font, fontSize, ref ascent, ref descent);
        }

        /// <summary>
        /// fontInfoBuffer receives a native pointer covering the document's fonts. Its layout is
        /// decoded elsewhere.
        /// </summary>
        internal static int GetFontInfo(int id, out IntPtr fontInfoBuffer)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetFontInfo>("GetFontInfo");
            return function(id, out fontInfoBuffer);
        }

        /// <summary>
        /// forms receives a native pointer to the document's form data. Structure.FormField is the
        /// FreeStruct code that matches form-field structs.
        /// </summary>
        internal static int GetFormFields(int id, out IntPtr forms)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetFormFields>("GetFormFields");
            return function(id, out forms);
        }

        /// <summary>
        /// dictionary receives a native pointer. The wrapper adds no conversion.
        /// </summary>
        internal static int GetMetadataDict(int id, out IntPtr dictionary)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetMetadataDict>("GetMetadataDict");
            return function(id, out dictionary);
        }

        /// <summary>
        /// keys receives a native pointer to the metadata key list.
        /// </summary>
        internal static int GetMetadataKeys(int id, out IntPtr keys)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetMetadataKeys>("GetMetadataKeys");
            return function(id, out keys);
        }

        /// <summary>
        /// name goes through the custom string marshaler, and the property value comes back as a
        /// native pointer in bytes.
        /// </summary>
        internal static int GetMetadataProperty(int id, string name, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetMetadataProperty>("GetMetadataProperty");
            return function(id, name, out bytes);
        }

        /// <summary>
        /// All four bounds are ref doubles in left, right, top, bottom order. The native side
        /// writes them in place.
        /// </summary>
        internal static int GetPageBounds(int id, int pageIndex, ref double left, ref double right, ref double top, ref double bottom)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageBounds>("GetPageBounds");
            return function(id, pageIndex, ref left, ref right, ref top, ref bottom);
        }

        /// <summary>
        /// width and height are ref doubles written by the native call for the given page.
        /// </summary>
        internal static int GetPagePhysicalDimensions(int id, int pageIndex, ref double width, ref double height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPagePhysicalDimensions>("GetPagePhysicalDimensions");
            return function(id, pageIndex, ref width, ref height);
        }

        /// <summary>
        /// Returns the native page count unchanged. Page indices elsewhere in this class are ints
        /// passed as given.
        /// </summary>
        internal static int GetPageCount(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageCount>("GetPageCount");
            return function(id);
        }

        /// <summary>
        /// options is forwarded as is. The image's x, y, width and height come back through four
        /// out doubles alongside the bytes pointer.
        /// </summary>
        internal static int GetPageImage(int id, int pageIndex, int imageIndex, int options, out IntPtr bytes, out double x, out double y, out double width, out double height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageImage>("GetPageImage");
            return function(id, pageIndex, imageIndex, options, out bytes, out x, out y, out width, out height);
        }

        /// <summary>
        /// Returns the native image count for the page, which can be used to bound imageIndex in
        /// GetPageImage.
        /// </summary>
        internal static int GetPageImageCount(int id, int pageIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageImageCount>("GetPageImageCount");
            return function(id, pageIndex);
        }

        /// <summary>
        /// Returns the page rotation as the native int. SetPageRotation is the matching setter.
        /// </summary>
        internal static int GetPageRotation(int id, int pageIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageRotation>("GetPageRotation");
            return function(id, pageIndex);
        }

        /// <summary>
        /// bytes receives a native pointer to the page text.
        /// </summary>
        internal static int GetPageText(int id, int pageIndex, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageText>("GetPageText");
            return function(id, pageIndex, out bytes);
        }

        /// <summary>
        /// A separate call from GetPageText, so the length can be read without fetching the text.
        /// </summary>
        internal static int GetPageTextLength(int id, int pageIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPageTextLength>("GetPageTextLength");
            return function(id, pageIndex);
        }

        /// <summary>
        /// Takes no document id. A preset is looked up by name alone, through the custom string
        /// marshaler, and its size is written into width and height.
        /// </summary>
        internal static int GetPaperSizePreset(string name, ref double width, ref double height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPaperSizePreset>("GetPaperSizePreset");
            return function(name, ref width, ref height);
        }

        /// <summary>
        /// This method and the three Get…Info methods after it are declared public, unlike most
        /// wrappers here. The enclosing class has no access modifier, so it is internal and that
        /// visibility is limited by it.
        /// </summary>
        public static int GetCharInfo(int id, int page_index, out IntPtr objects)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetCharInfo>("GetCharInfo");
            return function(id, page_index, out objects);
        }

        /// <summary>
        /// Same shape as GetCharInfo: objects receives a native pointer for the page's path
        /// objects.
        /// </summary>
        public static int GetPathInfo(int id, int page_index, out IntPtr objects)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPathInfo>("GetPathInfo");
            return function(id, page_index, out objects);
        }

        /// <summary>
        /// Same shape again. Structure.ImageObject is the FreeStruct code that matches image info
        /// structs.
        /// </summary>
        public static int GetImageInfo(int id, int page_index, out IntPtr objects)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetImageInfo>("GetImageInfo");
            return function(id, page_index, out objects);
        }

        /// <summary>
        /// Same shape again for text objects on the page.
        /// </summary>
        public static int GetTextInfo(int id, int page_index, out IntPtr objects)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetTextInfo>("GetTextInfo");
            return function(id, page_index, out objects);
        }

        /// <summary>
        /// Returns the permission value as a native int. SetPermissionsAndPasswords is the matching
        /// setter.
        /// </summary>
        internal static int GetPermissions(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetPermissions>("GetPermissions");
            return function(id);
        }

        /// <summary>
        /// Returns the revision count unchanged. Together with GetRevision it allows iteration by
        /// index.
        /// </summary>
        internal static int GetRevisionCount(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetRevisionCount>("GetRevisionCount");
            return function(id);
        }

        /// <summary>
        /// index selects the revision, and bytes receives a native pointer to its data.
        /// </summary>
        internal static int GetRevision(int id, int index, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetRevision>("GetRevision");
            return function(id, index, out bytes);
        }

        /// <summary>
        /// byteRange receives a native pointer for the signature at index.
        /// </summary>
        internal static int GetSignatureByteRange(int id, int index, out IntPtr byteRange)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetSignatureByteRange>("GetSignatureByteRange");
            return function(id, index, out byteRange);
        }

        /// <summary>
        /// Each out pointer refers to native-owned memory filled during the call; the matching
        /// …Sizes pointers give the lengths of the related arrays.
        /// </summary>
        internal static int GetSignatures(int id, out IntPtr indices, out IntPtr contentSizes, out IntPtr contents, out IntPtr byteRangeSizes,
                                          out IntPtr bytesRanges, out IntPtr subFilterSizes, out IntPtr subFilters, out IntPtr reasonSizes,
                                          out IntPtr reasons, out IntPtr nameSizes, out IntPtr names, out IntPtr locationSizes, out IntPtr locations,
                                          out IntPtr timeSizes, out IntPtr times, out IntPtr permissions)
        {
            // Sixteen out pointers are filled in one call. Every one is an IntPtr, so their order
            // here must match the delegate exactly; a swap still compiles.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetSignatures>("GetSignatures");
            return function(id, out indices, out contentSizes, out contents, out byteRangeSizes, out bytesRanges, out subFilterSizes,
                            out subFilters, out reasonSizes, out reasons, out nameSizes, out names, out locationSizes, out locations,
                            out timeSizes, out times, out permissions);
        }

        /// <summary>
        /// width is a ref double written by the native side with the measured width of text in font
        /// at fontSize. Both strings go through the custom marshaler.
        /// </summary>
        internal static int GetStringWidth(int id, string font, string text, float fontSize, ref double width)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetStringWidth>("GetStringWidth");
            return function(id, font, text, fontSize, ref width);
        }

        /// <summary>
        /// Declared public, and it needs no document id. The four ref ints are overwritten by the
        /// native side.
        /// </summary>
        public static void GetVersions(ref int major, ref int minor, ref int revision, ref int build)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.GetVersions>("GetVersions");
             // The native function's int result is discarded; only the four ref values are
             // reported back.
             function(ref major, ref minor, ref revision, ref build);
        }

        /// <summary>
        /// ids points to count ints that the caller must keep valid for the duration of the call.
        /// </summary>
        internal static int MergeDocuments(IntPtr ids, int count)
        {
            // count tells the native side how many ints to read from ids.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.MergeDocuments>("MergeDocuments");
            return function(ids, count);
        }

        /// <summary>
        /// Append and Prepend share one parameter list: source id and page, destination id and
        /// page, then the copyAnnots int flag. Only the export differs.
        /// </summary>
        internal static int MergePageObjectsAppend(int srcId, int srcPg, int dstId, int dstPg, int copyAnnots)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.MergePageObjectsAppend>("MergePageObjectsAppend");
            return function(srcId, srcPg, dstId, dstPg, copyAnnots);
        }

        /// <summary>
        /// Same arguments as MergePageObjectsAppend. Only the export name selects prepending.
        /// </summary>
        internal static int MergePageObjectsPrepend(int srcId, int srcPg, int dstId, int dstPg, int copyAnnots)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.MergePageObjectsPrepend>("MergePageObjectsPrepend");
            return function(srcId, srcPg, dstId, dstPg, copyAnnots);
        }

        /// <summary>
        /// trackChanges is an int flag forwarded unchanged. path goes through the ordinary string
        /// marshaler and password through the password marshaler.
        /// </summary>
        internal static int OpenDocument(string path, string password, int trackChanges)
        {
            // This overload opens from a file path; the overload taking a pointer and length opens
            // from memory through a different export.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.OpenDocumentFromPath>("OpenDocumentFromPath");
            return function(path, password, trackChanges);
        }

        /// <summary>
        /// The job result is identified by an int id, and the password goes through the password
        /// marshaler.
        /// </summary>
        internal static int OpenDocumentFromJobResult(int id, string password)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.OpenDocumentFromJobResult>("OpenDocumentFromJobResult");
            return function(id, password);
        }

        /// <summary>
        /// Same arguments as OpenDocumentFromJobResult. Only the export name differs.
        /// </summary>
        internal static int OpenDocumentFromJobResultWithoutForms(int id, string password)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.OpenDocumentFromJobResultWithoutForms>("OpenDocumentFromJobResultWithoutForms");
            return function(id, password);
        }


        /// <summary>
        /// Creates a document without a file or buffer. width and height are doubles passed
        /// straight through.
        /// </summary>
        internal static int OpenEmptyDocument(double width, double height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.OpenEmptyDocument>("OpenEmptyDocument");
            return function(width, height);
        }

        /// <summary>
        /// convtVer is an int forwarded as is, and isAVariant stays a bool here and is marshalled
        /// as described on the delegate.
        /// </summary>
        internal static int PdfAConverter(int id, IntPtr fontBytes, int fontBytesCount, IntPtr colorProfileBytes, int colorProfileBytesCount, int convtVer, bool isAVariant)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.PdfAConverter>("PdfAConverter");
            return function(id, fontBytes, fontBytesCount, colorProfileBytes, colorProfileBytesCount, convtVer, isAVariant);
        }
        
        /// <summary>
        /// data must point to at least length readable bytes for the whole call. The password goes
        /// through the password marshaler, not the plain string one.
        /// </summary>
        internal static int OpenDocument(IntPtr data, int length, string password, int trackChanges)
        {
            // length is an int, so a single buffer larger than int.MaxValue bytes can't be
            // described by this overload.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.OpenDocumentFromBytes>("OpenDocumentFromBytes");
            return function(data, length, password, trackChanges);
        }

        /// <summary>
        /// draw_borders is an int flag. col_count and row_count are forwarded without checks, so
        /// zero or negative values reach the native side.
        /// </summary>
        internal static int CombinePages(int id, double new_width, double new_height, int col_count, int row_count, int draw_borders)
        {
            // The wrapper's name, the delegate's name and the export's name all differ; only the
            // string literal decides which native function runs.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.PagenateDocument>("PaginateDocument");
            return function(id, new_width, new_height, col_count, row_count, draw_borders);
        }

        /// <summary>
        /// annotIndex is an index within the page, so removing one annotation may shift the indices
        /// of those after it, depending on the native side.
        /// </summary>
        internal static int RemoveAnnotation(int id, int pageIndex, int annotIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveAnnotation>("RemoveAnnotation");
            return function(id, pageIndex, annotIndex);
        }

        /// <summary>
        /// Removes by index, not by name. GetAttachmentIndex can map a name to an index first.
        /// </summary>
        internal static int RemoveAttachment(int id, int index)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveAttachment>("RemoveAttachment");
            return function(id, index);
        }

        /// <summary>
        /// Unlike AddBookmark, null strings are not replaced with empty strings here before
        /// marshalling.
        /// </summary>
        internal static int RemoveBookmark(int id, string title, string previous, string parent)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveBookmark>("RemoveBookmark");
            // Argument order here is title, previous, parent. This differs from AddBookmark, which
            // takes parent before previous.
            return function(id, title, previous, parent);
        }

        /// <summary>
        /// Takes only the document id. The native result is returned unchanged.
        /// </summary>
        internal static int RemoveDocumentSecurity(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveDocumentSecurity>("RemoveDocumentSecurity");
            return function(id);
        }

        /// <summary>
        /// form is a native form-field pointer. Freeing it, if needed, is a separate FreeStruct
        /// call.
        /// </summary>
        internal static int RemoveFormField(int id, IntPtr form)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveFormField>("RemoveFormField");
            return function(id, form);
        }

        /// <summary>
        /// Mirrors AddFormFieldAnnotation with the same two pointers in the same order.
        /// </summary>
        internal static int RemoveFormFieldAnnotation(int id, IntPtr form, IntPtr annot)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveFormFieldAnnotation>("RemoveFormFieldAnnotation");
            return function(id, form, annot);
        }

        /// <summary>
        /// pageIndex is forwarded as given. Indices of later pages may change after removal,
        /// depending on the native side.
        /// </summary>
        internal static int RemovePage(int id, int pageIndex)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemovePage>("RemovePage");
            return function(id, pageIndex);
        }

        /// <summary>
        /// Takes only the document id.
        /// </summary>
        internal static int RemoveSignatures(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveSignatures>("RemoveSignatures");
            return function(id);
        }

        /// <summary>
        /// path_object is a native pointer. This wrapper forwards it and does not release it.
        /// </summary>
        internal static int RemovePathObject(int id, IntPtr path_object)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemovePathObject>("RemovePathObject");
            return function(id, path_object);
        }

        /// <summary>
        /// Same shape as RemovePathObject, for an image object pointer.
        /// </summary>
        internal static int RemoveImageObject(int id, IntPtr image_object)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveImageObject>("RemoveImageObject");
            return function(id, image_object);
        }

        /// <summary>
        /// Same shape, for a text object pointer.
        /// </summary>
        internal static int RemoveTextObject(int id, IntPtr text_object)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveTextObject>("RemoveTextObject");
            return function(id, text_object);
        }

        /// <summary>
        /// key goes through the custom string marshaler.
        /// </summary>
        internal static int RemoveMetadataKey(int id, string key)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveMetadataKey>("RemoveMetadataKey");
            return function(id, key);
        }

        /// <summary>
        /// Takes only the document id.
        /// </summary>
        internal static int RemoveStructTree(int id)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RemoveStructTree>("RemoveStructTree");
            return function(id);
        }

        /// <summary>
        /// width, height, rotation and flags are ints forwarded unchanged. The rendered bytes
        /// arrive through the out pointer.
        /// </summary>
        internal static int RenderPageBitmap(int id, int pageIndex, int width, int height, int rotation, int flags, out IntPtr bytes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RenderPageBitmap>("RenderPageBitmap");
            return function(id, pageIndex, width, height, rotation, flags, out bytes);
        }

        /// <summary>
        /// oldText and newText go through the custom string marshaler, and the replacement is
        /// limited to one page.
        /// </summary>
        internal static int ReplaceText(int id, int pageIndex, string oldText, string newText)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.ReplaceText>("ReplaceText");
            return function(id, pageIndex, oldText, newText);
        }

        /// <summary>
        /// width and height are doubles for the given page.
        /// </summary>
        internal static int ResizePage(int id, int pageIndex, double width, double height)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.ResizePage>("ResizePage");
            return function(id, pageIndex, width, height);
        }

        /// <summary>
        /// count bytes are read from bytes, which must stay valid for the call.
        /// </summary>
        internal static int SetAttachmentData(int id, int index, IntPtr bytes, int count)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetAttachmentData>("SetAttachmentData");
            return function(id, index, bytes, count);
        }

        /// <summary>
        /// value goes through the custom string marshaler, and form is a native form-field pointer.
        /// </summary>
        internal static int SetFormFieldValue(int id, IntPtr form, string value)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetFormFieldValue>("SetFormFieldValue");
            return function(id, form, value);
        }

        /// <summary>
        /// Native code keeps this callback to call later, so the caller must keep the delegate
        /// referenced for as long as native code may invoke it, or it can be collected.
        /// </summary>
        internal static int SetLogEvent(StringDelegate callback)
        {
            // The delegate here is a StringDelegate marshalled to a function pointer for native
            // code.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetLogEvent>("SetLogEvent");
            return function(callback);
        }

        /// <summary>
        /// metadataDict goes through the custom string marshaler as one string.
        /// </summary>
        internal static int SetMetadataDict(int id, string metadataDict)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetMetadataDict>("SetMetadataDict");
            return function(id, metadataDict);
        }

        /// <summary>
        /// Both name and value go through the custom string marshaler.
        /// </summary>
        internal static int SetMetadataProperty(int id, string name, string value)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetMetadataProperty>("SetMetadataProperty");
            return function(id, name, value);
        }

        /// <summary>
        /// rotation is an int forwarded unchanged, with no check on its value on this side.
        /// </summary>
        internal static int SetPageRotation(int id, int pageIndex, int rotation)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetPageRotation>("SetPageRotation");
            return function(id, pageIndex, rotation);
        }

        /// <summary>
        /// permissions is an int bit value, and both passwords go through the password marshaler.
        /// </summary>
        internal static int SetPermissionsAndPasswords(int id, int permissions, string upassword, string opassword)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.SetPermissionsAndPasswords>("SetPermissionsAndPasswords");
            return function(id, permissions, upassword, opassword);
        }

        /// <summary>
        /// Takes no arguments. _libInterop is not cleared afterward, so IsInitialized still returns
        /// true.
        /// </summary>
        internal static int Shutdown()
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.Shutdown>("Shutdown");
            return function();
        }

        /// <summary>
        /// Translation and scale are doubles forwarded in x, y order.
        /// </summary>
        internal static int TransformPage(int id, int page_index, double translate_x, double translate_y, double scale_x, double scale_y)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.TransformPage>("TransformPage");
            return function(id, page_index, translate_x, translate_y, scale_x, scale_y);
        }

        /// <summary>
        /// actions is an int forwarded unchanged. form is a native form-field pointer.
        /// </summary>
        internal static int UpdateFormField(int id, IntPtr form, int actions)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.UpdateFormField>("UpdateFormField");
            return function(id, form, actions);
        }

        /// <summary>
        /// Same pattern as UpdateFormField, with an annotation pointer between form and actions.
        /// </summary>
        internal static int UpdateFormFieldAnnotation(int id, IntPtr form, IntPtr annot, int actions)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.UpdateFormFieldAnnotation>("UpdateFormFieldAnnotation");
            return function(id, form, annot, actions);
        }

        /// <summary>
        /// Same update pattern for image objects.
        /// </summary>
        internal static int UpdateImageObject(int id, IntPtr image_object, int actions)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.UpdateImageObject>("UpdateImageObject");
            return function(id, image_object, actions);
        }

        /// <summary>
        /// Same update pattern for path objects.
        /// </summary>
        internal static int UpdatePathObject(int id, IntPtr path_object, int actions)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.UpdatePathObject>("UpdatePathObject");
            return function(id, path_object, actions);
        }

        /// <summary>
        /// Same update pattern for text objects.
        /// </summary>
        internal static int UpdateTextObject(int id, IntPtr text_object, int actions)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.UpdateTextObject>("UpdateTextObject");
            return function(id, text_object, actions);
        }

        /// <summary>
        /// Returns nothing. The resolved name arrives only as a native pointer in
        /// resolvedStockFontName.
        /// </summary>
        internal static void IRS_GetStockFontName(string fontName, out IntPtr resolvedStockFontName)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_GetStockFontName>("IRS_GetStockFontName");
            function(fontName, out resolvedStockFontName);
        }

        /// <summary>
        /// Same result shape as IRS_GetStockFontName, but the font is chosen by enum instead of by
        /// name.
        /// </summary>
        internal static void IRS_GetStockFontNameFromEStockFont(IronPdf.Fonts.StandardFont font, out IntPtr resolvedStockFontName)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_GetStockFontNameFromEStockFont>("IRS_GetStockFontNameFromEStockFont");
            // The enum value is narrowed to a byte to match the native parameter, so StandardFont
            // values must stay within 0–255 and agree with the native numbering.
            function((byte)font, out resolvedStockFontName);
        }

        /// <summary>
        /// objNum is an unsigned object number, and fontInfo receives a native pointer.
        /// </summary>
        internal static int IRS_GetFontInfoAt(int id, uint objNum, out IntPtr fontInfo)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_GetFontInfoAt>("IRS_GetFontInfoAt");
            return function(id, objNum, out fontInfo);
        }

        /// <summary>
        /// standardFontName goes through the custom string marshaler.
        /// </summary>
        internal static int IRS_AddFont(int id, string standardFontName, out IntPtr fontInfo)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_AddFont>("IRS_AddFont");
            return function(id, standardFontName, out fontInfo);
        }

        /// <summary>
        /// Adds a standard font chosen by enum rather than by name, with the same out pointer.
        /// </summary>
        internal static int IRS_AddFontViaNumeric(int id, IronPdf.Fonts.StandardFont stockFont, out IntPtr fontInfo)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_AddFontViaNumeric>("IRS_AddFontViaNumeric");
            // The enum value is narrowed to a byte to match the native parameter, so StandardFont
            // values must stay within 0–255 and agree with the native numbering.
            return function(id, (byte)stockFont, out fontInfo);
        }

        /// <summary>
        /// fontFilePath goes through the custom string marshaler.
        /// </summary>
        internal static int IRS_AddFontViaFilePath(int id, string fontFilePath, out IntPtr fontInfo)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_AddFontViaFilePath>("IRS_AddFontViaFilePath");
            return function(id, fontFilePath, out fontInfo);
        }

        /// <summary>
        /// A managed byte array is passed directly; size is sent separately and should not exceed
        /// fontData.Length.
        /// </summary>
        internal static int IRS_AddFontViaBytes(int id, byte[] fontData, uint size, out IntPtr fontInfo)
        {
            // Passing a size smaller than fontData.Length limits how much is read.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_AddFontViaBytes>("IRS_AddFontViaBytes");
            return function(id, fontData, size, out fontInfo);
        }

        /// <summary>
        /// fontData is marshalled as a byte array, and size tells the native side how many bytes to
        /// read.
        /// </summary>
        internal static int IRS_EmbedFont(int id, uint objNum, byte[] fontData, uint size, IronPdf.Fonts.FontType fontType)
        {
            // fontType is an enum passed at its declared underlying size, and objNum selects the
            // target font object.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_EmbedFont>("IRS_EmbedFont");
            return function(id, objNum, fontData, size, fontType);
        }

        /// <summary>
        /// removedObjNum receives the native object number for the removed font.
        /// </summary>
        internal static int IRS_RemoveFont(int id, string fontName, out uint removedObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_RemoveFont>("IRS_RemoveFont");
            return function(id, fontName, out removedObjNum);
        }

        /// <summary>
        /// fontName is passed to a delegate parameter with no custom marshaler, so the runtime's
        /// default string conversion applies here.
        /// </summary>
        internal static int IRS_ReplaceFontAuto(int id, uint objNum, string fontName, out uint removedObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_ReplaceFontAuto>("IRS_ReplaceFontAuto");
            return function(id, objNum, fontName, out removedObjNum);
        }

        internal static int IRS_ReplaceFontAutoViaNumeric(int id, uint objNum, IronPdf.Fonts.StandardFont font, out uint removedObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_ReplaceFontAutoViaNumeric>("IRS_ReplaceFontAutoViaNumeric");
            // Here the enum is passed as is and marshalled at its declared underlying size, unlike
            // the byte-narrowed variants above.
            return function(id, objNum, font, out removedObjNum);
        }

        /// <summary>
        /// replacingFontType is an enum, and fontFilePath goes through the custom string marshaler.
        /// </summary>
        internal static int IRS_ReplaceFontAutoViaFilePath(int id, uint objNum, string fontFilePath, IronPdf.Fonts.FontType replacingFontType, out uint removedObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_ReplaceFontAutoViaFilePath>("IRS_ReplaceFontAutoViaFilePath");
            return function(id, objNum, fontFilePath, replacingFontType, out removedObjNum);
        }

        /// <summary>
        /// size tells the native side how many bytes of fontData to read.
        /// </summary>
        internal static int IRS_ReplaceFontAutoViaBytes(int id, uint objNum, byte[] fontData, uint size, IronPdf.Fonts.FontType replacingFontType, out uint removedObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_ReplaceFontAutoViaBytes>("IRS_ReplaceFontAutoViaBytes");
            return function(id, objNum, fontData, size, replacingFontType, out removedObjNum);
        }

        /// <summary>
        /// Unembeds by name through the custom string marshaler, and resObjNum receives an object
        /// number.
        /// </summary>
        internal static int IRS_UnEmbedFont(int id, string fontName, out uint resObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_UnEmbedFont>("IRS_UnEmbedFont");
            return function(id, fontName, out resObjNum);
        }

        /// <summary>
        /// Same as IRS_UnEmbedFont, but targets the font by object number.
        /// </summary>
        internal static int IRS_UnEmbedFontViaObjNum(int id, uint objNum, out uint resObjNum)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_UnEmbedFontViaObjNum>("IRS_UnEmbedFontViaObjNum");
            return function(id, objNum, out resObjNum);
        }

        /// <summary>
        /// regex is passed to a delegate parameter with no custom marshaler, so the runtime's
        /// default string conversion applies.
        /// </summary>
        internal static int IRS_FindFonts(int id, string regex, out IntPtr fonts)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_FindFonts>("IRS_FindFonts");
            return function(id, regex, out fonts);
        }

        internal static int IRS_DrawTextViaFontInfo(int id, int page_index, string text, double x, double y,
                                                    IronPdf.Fonts.PdfFont pdfFont, float font_size, IntPtr color,
                                                    double scale, double rotation)
        {
            // color is forwarded as a raw pointer, as in DrawText. Only the font differs, sent as
            // a structure pointer instead of a name.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_DrawTextViaFontInfo>("IRS_DrawTextViaFontInfo");
            // fontPtr is disposed at the end of this method, so the pointer passed below is valid
            // only for the length of the native call.
            using var fontPtr = IronPdf.Fonts.PdfFont.CreateUnmanagedPointer(pdfFont);
            return function(id, page_index, text, x, y, fontPtr.Pointer, font_size, color, scale, rotation);
        }

        internal static int IRS_GetFontHeightViaFontInfo(int id, IronPdf.Fonts.PdfFont pdfFont,
                                                         float fontSize, ref double ascent, ref double descent)
        {
            // ascent and descent are ref doubles written by the native side.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_GetFontHeightViaFontInfo>("IRS_GetFontHeightViaFontInfo");
            // The unmanaged copy of the font lives only until this method returns.
            using var fontPtr = IronPdf.Fonts.PdfFont.CreateUnmanagedPointer(pdfFont);
            return function(id, fontPtr.Pointer, fontSize, ref ascent, ref descent);
        }

        internal static int IRS_GetStringWidthViaFontInfo(int id, IronPdf.Fonts.PdfFont pdfFont, string text, float fontSize, ref double width)
        {
            // text goes through the custom string marshaler, and width is written in place.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_GetStringWidthViaFontInfo>("IRS_GetStringWidthViaFontInfo");
            // The unmanaged copy of the font lives only until this method returns.
            using var fontPtr = IronPdf.Fonts.PdfFont.CreateUnmanagedPointer(pdfFont);
            return function(id, fontPtr.Pointer, text, fontSize, ref width);
        }

        internal static int IRS_AddFontInfoIntoPageResources(int id, int pageIndex, IronPdf.Fonts.PdfFont pdfFont,
                                                             float fontSize, out string outResName)
        {
            // outResName is an out string, so it is assigned on both branches below.
            var function = _libInterop.LoadFunction<UnmanagedDelegates.IRS_AddFontInfoIntoPageResources>("IRS_AddFontInfoIntoPageResources");
            // The native call writes a zero-terminated resource name into a caller buffer, and
            // this bound is the length passed to it.
            const int maxResourceNameLength = 16; // Ref:  https://github.com/pdfium/pdfium/blob/d8f20484e5148893fd3fb7f35e8cdb0df028952b/public/fpdf_edit.h#L1213-L1217
            // Rent may hand back an array longer than requested, so the true bound goes to the
            // native call as a separate argument rather than the array's length.
            var outResNameArr = ArrayPool<char>.Shared.Rent(maxResourceNameLength);
            // The unmanaged font copy is released when the method returns. The native side may
            // read it only during the call and must not keep the pointer.
            using var fontPtr = IronPdf.Fonts.PdfFont.CreateUnmanagedPointer(pdfFont);
            // The constant, not outResNameArr.Length, is sent as the buffer length, so the native
            // side is told to use only the first 16 slots even when the rented array is longer.
            var success = function(id, pageIndex, fontPtr.Pointer, fontSize, outResNameArr, maxResourceNameLength);
            // A result of -1 marks failure. Any other value counts as success and is returned to
            // the caller unchanged.
            if (success != -1)
            {
                // The name ends at the first NUL. For example, a buffer holding "F1\0…" gives
                // "F1". If no NUL is found, the whole array becomes the string.
                var trimIdx = Array.IndexOf(outResNameArr, '\0');
                // For example, with "F12" followed by a NUL, trimIdx is 3 and the string is "F12".
                // With a NUL in slot 0, trimIdx is 0 and the result is an empty string, not null.
                if (trimIdx == -1)
                    outResName = new string(outResNameArr, 0, outResNameArr.Length);
                else
                    outResName = new string(outResNameArr, 0, trimIdx);
            }
            else
            {
                // Callers get null, not an empty string, when the font could not be added to the
                // page resources.
                outResName = null;
            }
            // The string has already been copied out of the pooled array, so returning the array
            // here leaves outResName unaffected.
            ArrayPool<char>.Shared.Return(outResNameArr);
            // success is the raw native value, so callers can test it against -1 as this method
            // does.
            return success;
        }

        internal static int RedactText(int id, int pageIndex, string replaceText, bool isDrawBoxes,
                                       bool isMatchWholeWord, string fillerText, bool isCaseSensitive)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RedactText>("RedactText");
            // The native function takes ints for flags, so each bool becomes 1 for true and 0 for
            // false.
            return function(id, pageIndex, replaceText, isDrawBoxes ? 1 : 0,
                            isMatchWholeWord ? 1 : 0, fillerText, isCaseSensitive ? 1 : 0);
        }

        /// <summary>
        /// lefts, bottoms, rights and tops each hold regionCount values and together describe the
        /// region rectangles.
        /// </summary>
        internal static int RedactRegions(int id, int pageIndex, int regionCount, IntPtr lefts, IntPtr bottoms, IntPtr rights, IntPtr tops, bool isDrawBoxes)
        {
            var function = _libInterop.LoadFunction<UnmanagedDelegates.RedactRegions>("RedactRegions");
            // isDrawBoxes is converted to 1 or 0 because the native parameter is an int.
            return function(id, pageIndex, regionCount, lefts, bottoms, rights, tops, isDrawBoxes ? 1 : 0);
        }

        /// <summary>
        /// Each delegate mirrors one native export. Parameter order, types and marshalling must
        /// match the native function exactly, because a mismatch corrupts the stack or the
        /// arguments instead of raising an error.
        /// </summary>
        internal class UnmanagedDelegates
        {
            /// <summary>
            /// StringMarshaler is named by string, so renaming or moving that type breaks
            /// marshalling only at run time.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddAttachment(
                int id,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string name);

            /// <summary>
            /// parent comes before previous here, matching the AddBookmark wrapper's call. The
            /// RemoveBookmark delegate reverses that order.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddBookmark(
                int id,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string title,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string parent,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string previous,
                int pageIndex, int type, int left, int right, int top, int bottom, int zoom);

            /// <summary>
            /// CharSet has no effect on int and IntPtr parameters. Only the calling convention
            /// matters here.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddFormField(int id, IntPtr form);

            /// <summary>
            /// The annotation parameter is named differently from the wrapper's annot. Only
            /// position affects marshalling.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddFormFieldAnnotation(int id, IntPtr form, IntPtr annotation);

            /// <summary>
            /// Both strings use the custom marshaler, and the four box values that follow are ints.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddLinkAnnotation(
                int id, int pageIndex,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string name,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string url,
                int x, int y, int width, int height);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddPage(int id, double width, double height);

            /// <summary>
            /// The eight strings sit between pageIndex and the raw contents pointer, with lengths
            /// following their buffers.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddSignature(int id, int pageIndex,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string fieldName,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string signName,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string signContactInfo,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string signDate,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string signReason,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string signLocation,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string filter,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string subFilter,
                IntPtr contents, int contentsLen, IntPtr byteRange, int byteRangeLen, int perms);

            /// <summary>
            /// No CharSet is set, which is fine because every parameter is numeric or a pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int AddSignatureImage(int id, int pageIndex, int signatureIndex, IntPtr data, int dataLength,
                                                    double x, double y, double width, double height, double desiredWidth,
                                                    double desiredHeight, int bytesPerPixel, int isJpeg, IntPtr alpha, int alphaLength);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int AddTextAnnotation(
                int id, int pageIndex,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string name,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string contents,
                int x, int y, int width, int height, int free);

            /// <summary>
            /// Only langIdentifier uses the custom marshaler. fontBytes is a raw pointer with its
            /// count.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int ApplyPdfUACompliance(int id, IntPtr fontBytes, int fontBytesCount,
                                                       [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                       string langIdentifier);

            /// <summary>
            /// Cdecl is required by every declared delegate that has the attribute, so the caller
            /// cleans the stack after the call.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int CloseDocument(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int CompressImages(int id, int quality, int useVisible, int highQualitySampling);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int CopyDocumentPages(int id, IntPtr pageIndices, int pageCount);

            /// <summary>
            /// out IntPtr means the native side receives the address of a pointer-sized slot to
            /// write the handle into.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void CreateJobResultCollection(out IntPtr collection);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void CreateDocumentCollection(out IntPtr collection);

            /// <summary>
            /// Color channels are separate ints here rather than a ColorStruct.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int DrawDividerLine(int id, int pageIndex, double height, double marginLeft, double marginRight, int r, int g, int b, int a);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int DrawImage(int id, int pageIndex, IntPtr data, int dataLength, double x, double y, double width,
                                            double height, double desiredWidth, double desiredHeight, int bytesPerPixel);

            /// <summary>
            /// Seven of the parameters are IntPtr or int, so argument order must be matched
            /// carefully with the native export.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int DrawImages(int id, int count, IntPtr pageIndices, IntPtr data, int dataLength, IntPtr xs, IntPtr ys, double width,
                                             double height, IntPtr desiredWidths, IntPtr desiredHeights, int bytesPerPixel);

            /// <summary>
            /// ColorStruct is passed by value, which relies on its declared layout matching the
            /// native struct.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int DrawLine(int id, int pageIndex, double x1, double y1, double x2, double y2, double width, ColorStruct color);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int DrawPath(int id, int pageIndex, IntPtr path_obj);

            /// <summary>
            /// Two ColorStruct values are passed by value back to back.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int DrawRectangle(int id, int pageIndex, double left, double bottom, double width, double height, ColorStruct line_color, ColorStruct fill_color, double line_width);

            /// <summary>
            /// text and font both use the custom marshaler, and color is a raw pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int DrawText(int id, int pageIndex,
                                           [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                           string text,
                                           double x, double y,
                                           [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                           string font, float fontSize, IntPtr color, double scale, double rotation);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int DrawTextObject(int id, int page_index, IntPtr text);

            /// <summary>
            /// Both new strings use the custom marshaler, after three ints.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int EditTextAnnotation(
                int id,
                int page_index,
                int annot_index,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string new_name,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string new_contents);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ExtendPageSize(int id, int pageIndex, double left, double right, double top, double bottom);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int FlattenPage(int id, int pageIndex, int flags);

            /// <summary>
            /// Returns void, so a failed release is not reported.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void FreeBytes(IntPtr pointer, int isArray);

            /// <summary>
            /// pointer is an out parameter, so the native side can write into the caller's
            /// variable.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void FreeStruct(out IntPtr pointer, int structType);

            /// <summary>
            /// Each string comes back as a pointer with a separate int length.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetAnnotation(int id, int pageIndex, int annotIndex, out IntPtr title, out int titleLen, out IntPtr content, out int contentLen);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetAnnotationCount(int id, int pageIndex);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetAnnotations(int id, int pageIndex, out IntPtr bytes);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetAttachmentCount(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetAttachmentData(int id, int index, out IntPtr bytes);

            /// <summary>
            /// Only name uses the custom marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetAttachmentIndex(int id,
                                                     [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                     string name);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetAttachmentName(int id, int index, out IntPtr bytes);

            /// <summary>
            /// Three pointer and length pairs come back, then dest.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetBookmark(int id, int index, out IntPtr title, out int titleLen, out IntPtr parent, out int parentLen, out IntPtr chain, out int chainLen,
                                              out int dest);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetBookmarkCount(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetCharInfo(int id, int page_index, out IntPtr objects);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetDocumentBytes(int id, out IntPtr bytes, int incremental);

            /// <summary>
            /// With CharSet.Ansi, the StringBuilder is marshalled as a writable narrow-character
            /// buffer and copied back into the builder after the call.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate void GetError(StringBuilder text, int length);

            /// <summary>
            /// font uses the custom marshaler, while ascent and descent are passed by reference.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetFontHeight(int id,
                                                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                string font,
                                                float fontSize, ref double ascent, ref double descent);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetFontInfo(int id, out IntPtr fontInfoBuffer);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetFormFields(int id, out IntPtr forms);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetImageInfo(int id, int page_index, out IntPtr objects);

            internal delegate int
                GetMetadataDict(int id, out IntPtr dictionary);

            internal delegate int
                GetMetadataKeys(int id, out IntPtr keys);

            /// <summary>
            /// name uses the custom marshaler, and bytes is an out pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetMetadataProperty(int id,
                                                      [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                      string name, out IntPtr bytes);

            /// <summary>
            /// Four doubles passed by reference in left, right, top, bottom order.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPageBounds(int id, int pageIndex, ref double left, ref double right, ref double top, ref double bottom);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetPageCount(int id);

            /// <summary>
            /// One out pointer plus four out doubles for position and size.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPageImage(int id, int pageIndex, int imageIndex, int options, out IntPtr bytes, out double x, out double y, out double width, out double height);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPageImageCount(int id, int pageIndex);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPagePhysicalDimensions(int id, int pageIndex, ref double width, ref double height);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPageRotation(int id, int pageIndex);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetPageText(int id, int pageIndex, out IntPtr bytes);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetPageTextLength(int id, int pageIndex);

            /// <summary>
            /// The only delegate here whose first parameter is a string rather than an id or
            /// pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetPaperSizePreset(
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string name, ref double width, ref double height);


            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPathInfo(int id, int page_index, out IntPtr objects);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetPermissions(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetRevision(int id, int index, out IntPtr bytes);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetRevisionCount(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetSignatureByteRange(int id, int index, out IntPtr byteRange);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int GetSignatures(int id, out IntPtr indices, out IntPtr contentSizes, out IntPtr contents, out IntPtr byteRangeSizes,
                                                out IntPtr bytesRanges, out IntPtr subFilterSizes, out IntPtr subFilters, out IntPtr reasonSizes,
                                                out IntPtr reasons, out IntPtr nameSizes, out IntPtr names, out IntPtr locationSizes, out IntPtr locations,
                                                out IntPtr timeSizes, out IntPtr times, out IntPtr permissions);

            /// <summary>
            /// Two strings use the custom marshaler, font first and text second.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetStringWidth(int id,
                                                 [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                 string font,
                                                 [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                 string text, float fontSize, ref double width);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetTextInfo(int id, int page_index, out IntPtr objects);

            /// <summary>
            /// Returns an int that the GetVersions wrapper ignores.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int GetVersions(ref int major, ref int minor, ref int revision, ref int build);

            /// <summary>
            /// standardFontName uses the custom marshaler, and fontInfo is an out pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int IRS_AddFont(int id,
                                              [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                              string standardFontName, out IntPtr fontInfo);

            /// <summary>
            /// [Out] copies the characters written by native code back into the managed array after
            /// the call.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_AddFontInfoIntoPageResources(int id, int pageIndex, IntPtr font, float fontSize, [Out] char[] outResName, int resNameLen);

            /// <summary>
            /// A byte array is blittable, so the runtime passes a pointer to its data for the call,
            /// and size is sent separately.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_AddFontViaBytes(int id, byte[] fontData, uint size, out IntPtr fontInfo);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_AddFontViaFilePath(int id, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string fontFilePath, out IntPtr fontInfo);

            /// <summary>
            /// stockFont is a single byte, which is why callers narrow StandardFont before the
            /// call.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_AddFontViaNumeric(int id, byte stockFont, out IntPtr fontInfo);

            /// <summary>
            /// text uses the custom marshaler, while font and color are raw pointers.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_DrawTextViaFontInfo(int id, int page_index, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string text, double x, double y, IntPtr font, float font_size, IntPtr color, double scale, double rotation);

            /// <summary>
            /// fontType is an enum passed at its underlying size, after the byte array and its
            /// size.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_EmbedFont(int id, uint objNum, byte[] fontData, uint size, IronPdf.Fonts.FontType fontType);

            /// <summary>
            /// regex has no MarshalAs attribute, so it uses default string marshalling rather than
            /// the custom marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_FindFonts(int id, string regex, out IntPtr fonts);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_GetFontHeightViaFontInfo(int id, IntPtr font, float fontSize, ref double ascent, ref double descent);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_GetFontInfoAt(int id, uint objNum, out IntPtr fontInfo);

            /// <summary>
            /// Returns void, and the resolved name comes back only as a pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate void IRS_GetStockFontName([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string fontName, out IntPtr resolvedStockFontName);

            /// <summary>
            /// The byte parameter matches the narrowed enum sent by the wrapper.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate void IRS_GetStockFontNameFromEStockFont(byte font, out IntPtr resolvedStockFontName);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_GetStringWidthViaFontInfo(int id, IntPtr font, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string text, float fontSize, ref double width);

            /// <summary>
            /// fontName uses the custom marshaler, and removedObjNum is an out uint.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_RemoveFont(int id, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string fontName, out uint removedObjNum);

            /// <summary>
            /// stockFontName has no MarshalAs attribute, and the wrapper passes its fontName
            /// argument into this position.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_ReplaceFontAuto(int id, uint objNum, string stockFontName, out uint replacedObjNum);

            /// <summary>
            /// The byte array, its size and the enum appear in that order.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_ReplaceFontAutoViaBytes(int id, uint objNum, byte[] fontData, uint size, IronPdf.Fonts.FontType replacingFontType, out uint replacedObjNum);

            /// <summary>
            /// fontFilePath uses the custom marshaler, before the FontType enum.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_ReplaceFontAutoViaFilePath(int id, uint objNum, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string fontFilePath, IronPdf.Fonts.FontType replacingFontType, out uint replacedObjNum);

            /// <summary>
            /// StandardFont is passed as is here, not narrowed to a byte.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_ReplaceFontAutoViaNumeric(int id, uint objNum, IronPdf.Fonts.StandardFont font, out uint replacedObjNum);

            /// <summary>
            /// fontName uses the custom marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_UnEmbedFont(int id, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string fontName, out uint resObjNum);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IRS_UnEmbedFontViaObjNum(int id, uint targetObjNum, out uint resObjNum);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int IncrementReference(int id);

            /// <summary>
            /// Only logPath uses the custom marshaler, and the two handles are raw pointers.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int InitializePdfEngine(IntPtr collection, IntPtr doc_collection, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")] string logPath);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int InsertPdf(int destId, int sourceId, int pageIndex);

            /// <summary>
            /// ids is a raw pointer to count ints.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int MergeDocuments(IntPtr ids, int count);

            /// <summary>
            /// copyAnnots is an int flag, last in the list.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int MergePageObjectsAppend(int srcId, int srcPg, int dstId, int dstPg, int copyAnnots);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int MergePageObjectsPrepend(int srcId, int srcPg, int dstId, int dstPg, int copyAnnots);

            /// <summary>
            /// Passwords use a separate marshaler from ordinary strings. Keep that split when
            /// adding overloads.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int OpenDocumentFromBytes(IntPtr data, int size,
                                                        [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.PasswordStringMarshaler")]
                                                        string password, int trackChanges);
            
            /// <summary>
            /// The password uses the password marshaler, not the ordinary string one.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int OpenDocumentFromJobResult(int id,
                                                            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.PasswordStringMarshaler")]
                                                            string password);
            
            /// <summary>
            /// Same signature as OpenDocumentFromJobResult.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int OpenDocumentFromJobResultWithoutForms(int id,
                                                            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.PasswordStringMarshaler")]
                                                            string password);

            /// <summary>
            /// The path uses the ordinary string marshaler and the password uses the password
            /// marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int OpenDocumentFromPath(
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                string path,
                [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.PasswordStringMarshaler")]
                string password, int trackChanges);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int OpenEmptyDocument(double width, double height);

            /// <summary>
            /// The delegate name differs from both the wrapper name and the export string. Only the
            /// export string picks the native function.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int PagenateDocument(int id, double new_width, double new_height, int col_count, int row_count, int draw_borders);

            /// <summary>
            /// Without a MarshalAs attribute, isAVariant is marshalled as the default four-byte
            /// Win32 BOOL, not as a one-byte value.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int PdfAConverter(int id, IntPtr fontBytes, int fontBytesCount, IntPtr colorProfileBytes, int colorProfileBytesCount, int convtVer, bool isAVariant);

            /// <summary>
            /// isDrawBoxes is an int here, which is why the wrapper converts its bool.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RedactRegions(int id, int pageIndex, int regionCount, IntPtr lefts, IntPtr bottoms, IntPtr rights, IntPtr tops, int isDrawBoxes);

            /// <summary>
            /// The three flags are ints, interleaved with two custom-marshalled strings.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RedactText(int id, int pageIndex,
                                             [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                             string replaceText,
                                             int isDrawBoxes, int isMatchWholeWords,
                                             [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                             string fillerText, int isCaseSensitive);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RemoveAnnotation(int id, int pageIndex, int annotIndex);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RemoveAttachment(int id, int index);

            /// <summary>
            /// previous comes before parent here, the reverse of AddBookmark.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RemoveBookmark(int id,
                                                 [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                 string title,
                                                 [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                 string previous,
                                                 [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                 string parent);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RemoveDocumentSecurity(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RemoveFormField(int id, IntPtr form);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RemoveFormFieldAnnotation(int id, IntPtr form, IntPtr annotation);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RemoveImageObject(int id, IntPtr image_object);

            internal delegate int
                RemoveMetadataKey(int id,
                                  [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                  string key);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RemovePage(int id, int pageIndex);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RemovePathObject(int id, IntPtr path_object);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RemoveSignatures(int id);

            internal delegate int
                RemoveStructTree(int id);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int RemoveTextObject(int id, IntPtr text_object);

            /// <summary>
            /// bytes is an out pointer, written after rendering.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int RenderPageBitmap(int id, int pageIndex, int width, int height, int rotation, int flags, out IntPtr bytes);

            /// <summary>
            /// oldText and newText both use the custom marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int ReplaceText(int id, int pageIndex,
                                              [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                              string oldText,
                                              [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                              string newText);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int ResizePage(int id, int pageIndex, double width, double height);

            /// <summary>
            /// The length parameter is named differently from the wrapper's count. Only position
            /// matters.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int SetAttachmentData(int id, int index, IntPtr bytes, int length);

            /// <summary>
            /// value uses the custom marshaler after the form pointer.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int SetFormFieldValue(int id, IntPtr form,
                                                    [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                    string value);

            /// <summary>
            /// The callback delegate is marshalled to a function pointer that native code can keep
            /// beyond this call.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int SetLogEvent(StringDelegate callback);

            internal delegate int SetMetadataDict(int id,
                                                  [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                  string dictionary);

            /// <summary>
            /// name and value both use the custom marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int SetMetadataProperty(int id,
                                                      [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                      string name,
                                                      [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.StringMarshaler")]
                                                      string value);

            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            internal delegate int SetPageRotation(int id, int pageIndex, int rotation);

            /// <summary>
            /// Both the user and owner passwords go through the password marshaler.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int SetPermissionsAndPasswords(int id, int permissions,
                                                             [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.PasswordStringMarshaler")]
                                                             string upassword,
                                                             [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "IronSoftware.Pdfium.PasswordStringMarshaler")]
                                                             string opassword);

            /// <summary>
            /// Takes no arguments and returns an int status.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int Shutdown();

            /// <summary>
            /// Four doubles follow the id and page index.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int TransformPage(int id, int pageIndex, double translate_x, double translate_y, double scale_x, double scale_y);

            /// <summary>
            /// actions is an int passed last.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int UpdateFormField(int id, IntPtr form, int actions);

            /// <summary>
            /// Same update shape, with an annotation pointer added.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int UpdateFormFieldAnnotation(int id, IntPtr form, IntPtr annotation, int actions);

            /// <summary>
            /// Same update shape for image objects.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int UpdateImageObject(int id, IntPtr image_object, int actions);

            /// <summary>
            /// Same update shape for path objects.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int UpdatePathObject(int id, IntPtr path_object, int actions);

            /// <summary>
            /// Same update shape for text objects.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
            internal delegate int UpdateTextObject(int id, IntPtr text_object, int actions);
        }
    }
}
