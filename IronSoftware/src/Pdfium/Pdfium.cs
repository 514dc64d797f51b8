using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using IronSoftware.Forms;
using IronSoftware.Drawing;
using IronPdf;
using IronPdf.Annotations;
using IronPdf.Bookmarks;
using IronPdf.Fonts;
using IronPdf.Pages;
using IronPdf.Rendering;
using IronPdf.Signing;
using IronPdf.Signing.Inspection;
using SixLabors.ImageSharp.PixelFormats;

namespace IronSoftware.Pdfium
{
    /// <summary>
    /// Bit flags passed to the native page renderer, so members may be OR-ed together. Each value
    /// must stay a distinct power of two (None excepted), because the native side tests individual
    /// bits and a shared bit would switch two behaviours at once.
    /// </summary>
    [Flags]
    public enum BitmapRenderOptions
    {
        /// <summary>
        /// No bits set: the renderer uses its defaults.
        /// </summary>
        None = 0,
        ShowAnnotations = 1,
        OptimizeTextForLcd = 2,
        DisableNativeText = 4,
        Grayscale = 8,
        /// <summary>
        /// Kept so the bit stays reserved; reusing 128 for a new option would change how existing
        /// callers that still pass it are rendered.
        /// </summary>
        EnableDebugInfo_OBSOLETE = 128,
        /// <summary>
        /// Kept for the same reason as EnableDebugInfo_OBSOLETE: 256 stays taken.
        /// </summary>
        DisableCatch_OBSOLETE = 256,
        LimitCacheSize = 512,
        ForceHalftoneImageStretching = 1024,
        RenderForPrinting = 2048,
        DisableTextAntialiasing = 4096,
        DisableImageAntialiasing = 8192,
        DisablePathAntialiasing = 16384,
        /// <summary>
        /// Declared out of numeric order; the value, not the position, is what reaches native code,
        /// so 16 must not be renumbered to follow 14.
        /// </summary>
        ReverseByteOrder = 16,
        /// <summary>
        /// 32 fills the gap between 16 and 128; any new flag must pick a bit not used above.
        /// </summary>
        StrokeFillPaths = 32
    }

    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void DefaultDelegate();

    /// <summary>
    /// The string is marshalled with the default rules, so native code receives a converted copy
    /// that is only valid for the duration of the call.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void StringDelegate(string text);

    /// <summary>
    /// A managed struct that can be copied to unmanaged memory for native calls. Disposing should
    /// release whatever GetPointer allocated.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public interface IMarshalableStruct : IDisposable
    {
        /// <summary>
        /// When ptr is given, the struct is written into that existing block instead of a new one;
        /// the caller then owns that block.
        /// </summary>
        IntPtr GetPointer(IntPtr? ptr = null);
        /// <summary>
        /// Releases the block created by GetPointer; call it once per allocation, after native code
        /// has finished with the pointer.
        /// </summary>
        void DeletePointer();
    }

    /// <summary>
    /// Hidden from designers and IntelliSense; this is an internal-facing contract even though it
    /// is public.
    /// </summary>
    [Browsable(false)]
    [Bindable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IPdfClient
    {
        /// <summary>
        /// Every document operation takes the IDocumentId returned by one of the OpenDocument calls
        /// and is invalid after CloseDocument has released it.
        /// </summary>
        int AddAttachment(IDocumentId id, string name);
        /// <summary>
        /// Placement of the new bookmark is described by the text of its parent and previous
        /// sibling, not by index, so duplicate titles make the target ambiguous.
        /// </summary>
        void AddBookmark(IDocumentId id, string text, string parentText, string previousText, int pageIndex);
        int AddFormField(IDocumentId id, IFormFieldObject form);
        int AddFormFieldAnnotation(IDocumentId id, IFormFieldObject form, IFormFieldAnnotation annot);
        void AddLinkAnnotation(IDocumentId id, string name, string url, int pageIndex, int x, int y, int width = 100, int height = 20);
        int AddPage(IDocumentId id, double width, double height);
        /// <summary>
        /// Returns an int index for the added signature; AddSignatureImage then refers to the same
        /// index through signatureIndex.
        /// </summary>
        int AddSignature(IDocumentId id, PdfSignature signature, int pageIndex, SignaturePermissions perms);
        void AddSignatureImage(IDocumentId id, SixLabors.ImageSharp.Image<Rgba32> bitmap, int pageIndex, int signatureIndex, double x, double y, double desiredWidth, double desiredHeight);
        int AddTextAnnotation(IDocumentId id, IAnnotation textAnnotation);
        void AddTextHeadersAndFooters(IDocumentId id, IHeaderFooter options, IEnumerable<int> pages, string url, string htmlTitle, string pdfTitle);
        void AddLayersFromAnotherPdf(IDocumentId destId, LayerMode layermode, IEnumerable<int> toPageIndexes, IDocumentId srcId, int backgroundPdfPageIndex = 0);
        /// <summary>
        /// Counterpart of IncrementReference: the returned int is the remaining reference count, so
        /// a document opened once and shared must be closed once per increment.
        /// </summary>
        int CloseDocument(IDocumentId id);
        void CompressImages(IDocumentId id, int quality, bool useVisible, bool useHighQualitySampling);
        void ConvertToPdfA(IDocumentId id, byte[] iccBytes, int convtVer, bool isAVariant);
        void ConvertToPdfUA(IDocumentId id, int naturalLanguage);
        /// <summary>
        /// Produces a new document that must itself be closed; the source stays open.
        /// </summary>
        IDocumentId CopyPages(IDocumentId srcId, IEnumerable<int> pageIndexes);
        void DrawImage(IDocumentId id, SixLabors.ImageSharp.Image<Rgba32> bitmap, int pageIndex, double x, double y, double desiredWidth, double desiredHeight, PixelFormat format = PixelFormat.Format32bppArgb);
        /// <summary>
        /// The lists are parallel: element i of each describes the i-th placement of the same
        /// bitmap, so all five must have equal length.
        /// </summary>
        void DrawImages(IDocumentId id, SixLabors.ImageSharp.Image<Rgba32> bitmap, List<int> pageIndices, List<double> xs, List<double> ys, List<double> desiredWidths, List<double> desiredHeights, PixelFormat format = PixelFormat.Format32bppArgb);
        void DrawLine(IDocumentId id, int page_index, PointF start, PointF end, double width, Color color);
        void DrawPath(IDocumentId id, int page_index, IDocumentPathObject path);
        void DrawRectangle(IDocumentId id, int page_index, RectangleF rect, Color line_color, Color fill_color, double width);
        void DrawText(IDocumentId id, string text, PdfFont pdfFont, double fontSize, int pageIndex, double x, double y, Color color, double scale, double rotation);
        void DrawText(IDocumentId id, int page_index, IDocumentTextObject text);
        void EditTextAnnotation(IDocumentId id, IAnnotation annot);
        void ExtendPageSize(IDocumentId id, int pageIndex, double left, double right, double top, double bottom);
        /// <summary>
        /// One result per page, in the order the pages were enumerated.
        /// </summary>
        List<PdfFlattenResults> FlattenPages(IDocumentId id, IEnumerable<int> pages, PdfFlattenStyles style);
        /// <summary>
        /// is_array must match how the memory was allocated natively; freeing an array as a single
        /// object, or the reverse, is undefined.
        /// </summary>
        void FreeBytes(IntPtr pointer, bool is_array);
        int GetAnnotationCount(IDocumentId id, int index);
        List<PdfAnnotation> GetAnnotations(IDocumentId id, int pageIndex);
        int GetAttachmentCount(IDocumentId id);
        byte[] GetAttachmentData(IDocumentId id, int index);
        string GetAttachmentName(IDocumentId id, int index);
        List<PdfiumBookmarkDescriptor> GetBookmarks(IDocumentId id);
        /// <summary>
        /// incremental appends changes after the original bytes instead of rewriting the file,
        /// which keeps the byte ranges of existing signatures intact.
        /// </summary>
        byte[] GetBytes(IDocumentId id, bool incremental, bool applyWatermark = false,
                        bool isDeveloperDebuggingInVisualStudio = false, List<PdfSignature> signatures = null);
        IDocumentCharCollection GetCharacters(IDocumentId id, int page_index);
        PdfFontCollection GetFontInfo(IDocumentId id);
        FormFieldCollection GetFormFields(IDocumentId id);
        ImageObjectCollection GetImageObjects(IDocumentId id, int page_index);
        string GetMetadata(IDocumentId id, string name);
        Dictionary<string, string> GetMetadataDict(IDocumentId id);
        List<string> GetMetadataKeys(IDocumentId id);
        int GetPageCount(IDocumentId id);
        string GetPageText(IDocumentId id, IEnumerable<int> pages, bool isLicensed = true, CancellationToken cancellationToken = default);
        PathObjectCollection GetPathObjects(IDocumentId id, int page_index);
        /// <summary>
        /// rects is filled in parallel with the returned list, one rectangle per image.
        /// </summary>
        List<byte[]> GetRawPageImages(IDocumentId id, IEnumerable<int> pages, PdfImageExtractionOptions options, out List<SixLabors.ImageSharp.RectangleF> rects);
        int GetRevisionCount(IDocumentId id);
        byte[] GetRevision(IDocumentId id, int index);
        /// <summary>
        /// rects and pageIndices are parallel to the returned images, so pageIndices[i] is the page
        /// the i-th image came from.
        /// </summary>
        List<SixLabors.ImageSharp.Image<Rgba32>> GetPageImages(IDocumentId id, IEnumerable<int> pages, PdfImageExtractionOptions options, out List<SixLabors.ImageSharp.RectangleF> rects, out List<int> pageIndices);
        IList<IPdfPage> GetPageInfo(IDocumentId id);
        IPdfPage GetPageInfo(IDocumentId id, int index);
        PdfPageRotation GetPageRotation(IDocumentId id, int pageIndex);
        void GetPaperSizePreset(string name, out double widthOut, out double heightOut);
        int[] GetSignatureByteRange(IDocumentId id, int index);
        int GetSignatureCount(IDocumentId id);
        IAnnotation GetTextAnnotation(IDocumentId id, int pageIndex, int annotationIndex);
        TextObjectCollection GetTextObjects(IDocumentId id, int page_index);
        List<VerifiedSignature> GetVerifiedSignatures(IDocumentId id, byte[] data);
        /// <summary>
        /// The four bounds are passed by ref, so callers must initialise them before the call.
        /// </summary>
        void GetPageBounds(IDocumentId id, int pageIndex, ref double left, ref double right, ref double top, ref double bottom);
        PdfDocumentPermissions GetPermissions(IDocumentId id);
        /// <summary>
        /// Shares an open document between owners; every increment needs a matching CloseDocument.
        /// </summary>
        int IncrementReference(IDocumentId id);
        void InsertPdf(IDocumentId destId, IDocumentId srcId, int atIndex = 0);
        /// <summary>
        /// Returns a new document; the inputs remain open and still need closing.
        /// </summary>
        IDocumentId Merge(IEnumerable<IDocumentId> pdfs);
        void MergePageObjectsAppend(IDocumentId srcId, int srcPageIndex, IDocumentId destId, int destPageIndex, bool copyAnnotations);
        void MergePageObjectsPrepend(IDocumentId srcId, int srcPageIndex, IDocumentId destId, int destPageIndex, bool copyAnnotations);
        /// <summary>
        /// Opening a file with a user password only yields restricted access; the owner password is
        /// needed to lift permission restrictions.
        /// </summary>
        IDocumentId OpenDocument(Stream stream, string password, string ownerPassword, ChangeTrackingModes trackChanges = ChangeTrackingModes.AutoChangeTracking);
        IDocumentId OpenDocument(ReadOnlySpan<byte> data, string password, string ownerPassword, ChangeTrackingModes trackChanges = ChangeTrackingModes.AutoChangeTracking);
        IDocumentId OpenDocumentFromJobResult(int job_id, string password, string owner_password);
        IDocumentId OpenDocumentFromJobResultWithoutForms(int jobId, string password);
        IDocumentId OpenEmptyDocument(double width, double height);
        IDocumentId OpenDocument(string path, string password, string ownerPassword, ChangeTrackingModes trackChanges = ChangeTrackingModes.AutoChangeTracking);
        IDocumentId CombinePages(IDocumentId id, double width, double height, int cols, int rows, bool draw_borders);
        void RemoveMetadataKey(IDocumentId id, string key);
        void RemovePasswordsAndEncryption(IDocumentId id);
        /// <summary>
        /// Returns a native pixel buffer that the caller must release with FreeBytes; byte_count,
        /// result_width and result_height describe it. The max sizes are optional, and a null value
        /// leaves that dimension unbounded.
        /// </summary>
        IntPtr RenderPageImage(IDocumentId id, int page_index, int? maxWidthPx, int? maxHeightPx, BitmapRenderOptions flags, int dpi,
                               out int result_width, out int result_height, out int byte_count, bool flatten);
        List<SixLabors.ImageSharp.Image<Rgba32>> RenderPageImages(IDocumentId id, IEnumerable<int> pages, int? maxWidthPx, int? maxHeightPx, BitmapRenderOptions flags, int dpi, bool flatten);
        void SetMetadata(IDocumentId id, string name, string value);
        void SetMetadataDict(IDocumentId id, Dictionary<string, string> metadataDict);
        void SetPageRotation(IDocumentId id, IEnumerable<int> pages, PdfPageRotation rotation);
        void RedactText(IDocumentId id, int pageIndex, string replaceText, bool isDrawBoxes, bool isMatchWholeWords, string filler_text, bool isCaseSensitive);
        void RedactRegions(IDocumentId id, int pageIndex, IEnumerable<RectangleF> regions, bool isDrawBoxes);
        /// <summary>
        /// Page indexes refer to the document before removal, and the return value is the resulting
        /// page count.
        /// </summary>
        int RemovePages(IDocumentId id, IEnumerable<int> pagesIn);
        void RemoveSignatures(IDocumentId id);
        void ReplaceText(IDocumentId id, int pageIndex, string oldText, string newText);
        void RemoveAttachment(IDocumentId id, int index);
        int RemoveAnnotation(IDocumentId id, int pageIndex, int annotIndex);
        void RemoveBookmark(IDocumentId id, IPdfBookmark bookmark);
        void RemoveBookmarks(IDocumentId id, List<IPdfBookmark> bookmarks);
        void RemoveFormField(IDocumentId id, IFormFieldObject form);
        void RemoveFormFieldAnnotation(IDocumentId id, IFormFieldObject form, IFormFieldAnnotation annot);
        void RemoveImageObject(IDocumentId id, IPdfImageObject image_object);
        void RemovePathObject(IDocumentId id, IDocumentPathObject path_object);
        void RemoveStructTree(IDocumentId id);
        void RemoveTextObject(IDocumentId id, IDocumentTextObject text_object);
        void ResizePage(IDocumentId id, int pageIndex, double width, double height);
        int SetAttachmentData(IDocumentId id, int index, ReadOnlySpan<byte> bytes);
        void SetFormFieldValue(IDocumentId id, IFormFieldObject form, string value);
        /// <summary>
        /// Returns a new document id, so the caller must switch to it and close both ids.
        /// </summary>
        IDocumentId SetPermissions(IDocumentId id, PdfDocumentPermissions permissions, string ownerPassword, string userPassword);
        void StampBackgroundWatermark(IDocumentId id, SixLabors.ImageSharp.Image<Rgba32> bitmap);
        /// <summary>
        /// licensingUrl may be null.
        /// </summary>
        void StampFooterWatermark(IDocumentId id, SixLabors.ImageSharp.Image<Rgba32> bitmap, string licensingUrl = null);
        void TransformPage(IDocumentId id, int page_index, double translate_x, double translate_y, double scale_x, double scale_y);
        void UpdateFormField(IDocumentId id, IFormFieldObject form);
        void UpdateFormFieldAnnotation(IDocumentId id, IFormFieldObject form, IFormFieldAnnotation annot);
        void UpdateImageObject(IDocumentId id, IPdfImageObject image_object);
        void UpdatePathObject(IDocumentId id, IDocumentPathObject path_object);
        void UpdateTextObject(IDocumentId id, IDocumentTextObject text_object);
        /// <summary>
        /// objNum is the PDF object number of the font, not a position in a list.
        /// </summary>
        PdfFont GetFontInfoAt(IDocumentId id, uint objNum);
        PdfFont AddFont(IDocumentId id, string standardFontName);
        PdfFont AddFont(IDocumentId id, byte[] fontData);
        bool EmbedFont(IDocumentId id, uint objNum, byte[] fontData, FontType embedAsType);
        /// <summary>
        /// Returns the object number of the font affected.
        /// </summary>
        uint RemoveFont(IDocumentId id, string fontName);
        uint ReplaceFont(IDocumentId id, uint objNum, string standardFontName);
        uint ReplaceFont(IDocumentId id, uint objNum, byte[] fontData, FontType replacingFontType = FontType.TrueType);
        uint UnEmbedFont(IDocumentId id, IDocumentFontObject font);
        PdfFontCollection FindFonts(IDocumentId id, string regex);
        string AddFontIntoPageResources(IDocumentId id, int pageIndex, PdfFont pdfFont, float fontSize);
    }

    /// <summary>
    /// Minimal metadata contract, limited to the document title.
    /// </summary>
    public interface IPdfMetaData
    {
        string Title { get; set; }
    }

    /// <summary>
    /// Specifies the PDF form field type.
    /// </summary>
    [Flags]
    public enum PdfFormFieldType
    {
        /// <summary>
        /// Unknown form field type
        /// </summary>
        Unknown,
        /// <summary>
        /// Push button
        /// </summary>
        Pushbutton,
        /// <summary>
        /// Checkbox form field
        /// </summary>
        Checkbox,
        /// <summary>
        /// Radio button
        /// </summary>
        Radiobutton,
        /// <summary>
        /// Combo box
        /// </summary>
        Combobox,
        /// <summary>
        /// List box
        /// </summary>
        Listbox,
        /// <summary>
        /// Text field
        /// </summary>
        Textfield,
        /// <summary>
        /// Signature form field
        /// </summary>
        Signature
    }

    /// <summary>
    /// Specifies flags for PDF form fields.
    /// </summary>
    [Flags]
    public enum PdfFormFieldFlags
    {
        /// <summary>
        /// No flags
        /// </summary>
        None,
        /// <summary>
        /// Read-Only
        /// </summary>
        ReadOnly = (1 << 0),
        /// <summary>
        /// Required flag
        /// </summary>
        Required = (1 << 1),
        /// <summary>
        /// No export flag
        /// </summary>
        NoExport = (1 << 2),
        /// <summary>
        /// Indicates whether field can contain multiple lines of text
        /// </summary>
        Multiline = (1 << 12),
        /// <summary>
        /// Indicates whether field is for password
        /// </summary>
        Password = (1 << 13),
        /// <summary>
        /// Indicates whether a combobox field requires selection.
        /// </summary>
        RequiresSelection = (1 << 14),
        /// <summary>
        /// Indicates if field is a radiobutton
        /// </summary>
        RadioButton = (1 << 15),
        /// <summary>
        /// Indicates if field is a pushbutton
        /// </summary>
        PushButton = (1 << 16),
        /// <summary>
        /// Indicates if field is a combobox
        /// </summary>
        ComboChoice = (1 << 17),
        /// <summary>
        /// Indicates whether an editable combo box, this flag is only meaningful when the Combobox field flag is Set.
        /// </summary>
        EditChoice = (1 << 18),
        /// <summary>
        /// Whether the combobox options are sorted.
        /// </summary>
        SortChoice = (1 << 19),
        /// <summary>
        /// Indicates whether this flag is used for a file-select field. The field’s contents is a path name that shall be treated as a file to be submitted when the form is submitted.
        /// </summary>
        FileSelect = (1 << 20),
        /// <summary>
        /// Indicates if listbox field allows multiple selection
        /// </summary>
        Multiselect = (1 << 21),
        /// <summary>
        /// Indicates whether spell check should occur.
        /// </summary>
        DoNotSpellCheck = (1 << 22),
        /// <summary>
        /// Indicates whether or not field should be scrolled. If this flag is set, the contents of a text field shall not be scrolled. A non scrollable field must fit its entire contents within its widget annotation.
        /// </summary>
        DoNotScroll = (1 << 23),
        /// <summary>
        /// Specifies whether combs should be drawn based on the annoation rect of the form field widget annotation.
        /// </summary>
        EnableCombs = (1 << 24),
        /// <summary>
        /// Indicates whether a text field supports rich text formatting.
        /// </summary>
        RichText = (1 << 25),
        /// <summary>
        /// Indicates that for combo box fields, adjusting the combo box option selection will cause the associated form action to be executed. For other field types, the flag is ignored.
        /// </summary>
        CommitOnSelect = (1 << 26)
    }

    /// <summary>
    /// Specifies flags for PDF annotations.
    /// </summary>
    [Flags]
    public enum PdfAnnotationFlags
    {
        /// <summary>
        /// No flags
        /// </summary>
        None,
        /// <summary>
        /// Invisible flag
        /// </summary>
        Invisible = (1 << 0),
        /// <summary>
        /// Hidden flag
        /// </summary>
        Hidden = (1 << 1),
        /// <summary>
        /// Print flag
        /// </summary>
        Print = (1 << 2),
        /// <summary>
        /// No zoom flag
        /// </summary>
        NoZoom = (1 << 3),
        /// <summary>
        /// No rotate flag
        /// </summary>
        NoRotate = (1 << 4),
        /// <summary>
        /// No view flag
        /// </summary>
        NoView = (1 << 5),
        /// <summary>
        /// Read only flag
        /// </summary>
        ReadOnly = (1 << 6),
        /// <summary>
        /// Locked flag
        /// </summary>
        Locked = (1 << 7),
        /// <summary>
        /// Toggle no view flag
        /// </summary>
        ToggleNoView = (1 << 8),
        /// <summary>
        /// Locked contents flag
        /// </summary>
        LockedContents = (1 << 9)
    }

    /// <summary>
    /// The permissions of the document
    /// </summary>
    [Flags]
    public enum PdfDocumentPermissions
    {
        /// <summary>
        /// No permissions
        /// </summary>
        None = -3904,
        /// <summary>
        /// Allow content copying (needed for accessibility options like screenreader). Note that if this permission is not set, some applications will open the document with a warning and no modification privileges.
        /// </summary>
        AllowAccessibilityExtractContent = 0x200,
        /// <summary>
        /// Allow commenting
        /// </summary>
        AllowAnnotations = 0x20,
        /// <summary>
        /// Allow insertion, rotation, or deletion of pages and the creation of document outline items (bookmarks), even if AllowModify is not enabled.
        /// </summary>
        AllowAssembleDocument = 0x400,
        /// <summary>
        /// Allow content copying
        /// </summary>
        AllowExtractContent = 0x10,
        /// <summary>
        /// Allow filling in existing forms. This flag is legal only if AllowModify is not set.
        /// </summary>
        AllowFillForms = 0x100,
        /// <summary>
        /// Allow high res printing.
        /// </summary>
        AllowPrintFullQuality = 0x800,
        /// <summary>
        /// Allow modifying of contents
        /// </summary>
        AllowModify = 0x8,
        /// <summary>
        /// Allow printing
        /// </summary>
        AllowPrint = 0x4,
        /// <summary>
        /// All flags granted
        /// </summary>
        AllowAll = -4
    }

    /// <summary>
    /// Per-page outcome of FlattenPages.
    /// </summary>
    public enum PdfFlattenResults
    {
        Failed = 0,
        Successful = 1,
        NoChange = 2
    }

    /// <summary>
    /// Chooses which appearance is used when flattening: the normal screen one or the print one.
    /// </summary>
    public enum PdfFlattenStyles
    {
        Normal = 0,
        Print = 1
    }

    /// <summary>
    /// Chooses between the raw embedded image bits and the image as drawn on the page.
    /// </summary>
    public enum PdfImageExtractionOptions
    {
        GetBitmap = 0,
        GetRenderedBitmap = 1
    }
}

namespace IronSoftware.Pdfium.Dom.Signing
{
    /// <summary>
    /// Supplies RFC 3161 timestamp tokens for signatures.
    /// </summary>
    internal interface ITsaClient
    {
        /// <summary>
        /// Get a valid TimeStampToken for a given message imprint.
        /// </summary>
        /// <param name="caller">The calling PdfPkcs7 object, so the lib can throw an exception
        /// if the TSA request failed.</param>
        /// <param name="imprint">The imprint, usually hash value of the signed content</param>
        /// <returns>Returns a valid TimeStampToken retrieved from the TSA server.</returns>
        byte[] GetTimeStampToken(PdfPkcs7 caller, byte[] imprint);
        /// <summary>
        /// Upper bound for the token size, used to reserve space in the signature before the real
        /// token exists; underestimating means the token will not fit.
        /// </summary>
        int GetTokenSizeEstimate();
    }
}

namespace IronSoftware.Pdfium.Deployment
{
    /// <summary>
    /// Identity of the native package deployed at run time; the managed bindings expect exactly
    /// this version.
    /// </summary>
    internal static class NuGetPackagesConstants
    {
        public const string PdfiumNuGetPackageName = "IronSoftware.Native.PdfModel";
        public const string PdfiumNuGetPackageVersion = "2024.10.39";
    }
}
