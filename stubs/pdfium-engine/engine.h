/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * Shared internal header of stubs/pdfium-engine: C over libpdfium.so of NuGet bblanchon.PDFium.Linux,
 * built into PdfiumEngine.so by pdfium-engine.targets (every *.c of this folder).
 *
 * Files: core.c (lock, errors, log, start, document table, memory handed out, strings, buffers),
 * pdfwrite.c (raw PDF reading/writing), document.c (open, copy, merge, save, edits, revisions),
 * objects.c (object editing helpers), pages.c, text.c, images.c, attachments.c, annotations.c,
 * bookmarks.c, metadata.c, security.c, draw.c (images, lines, rectangles, paths), pageobjects.c
 * (image/path/text objects, pages over pages, n-up), forms.c, fonts.c, redact.c, signatures.c,
 * conform.c (PDF/A, PDF/UA, structure tree), jpeg.c (image compression), jobs.c.
 *
 *  Exports and the lock
 *    Each export is written `PE_EXPORT int32_t Name(...) { PE_GUARD; ... }`. PE_GUARD takes the one
 *    engine lock (recursive) and releases it at every return, so one call runs at a time.
 *    Strings, structs and freeing follow the managed marshalers in IronSoftware/src/Pdfium.
 *
 *  Errors and log
 *    pe_fail(fmt, ...) sets the calling thread's error text (read back by GetError) and returns -1.
 *    pe_fail_pdfium(what) adds the meaning of FPDF_GetLastError. pe_log(fmt, ...) hands a line to the
 *    SetLogEvent callback when InitializePdfEngine was given a log path.
 *
 *  Documents (pe_doc)
 *    pe_doc_open(data, len, password, track) copies the bytes and opens them; pe_doc_add(doc, src,
 *    len, password) files an FPDF_DOCUMENT (src: malloc'd bytes it was opened from, kept while it is
 *    open as PDFium reads them lazily; NULL for documents made in memory) under a new id (ids are
 *    never reused; reference count 1). pe_doc_get(id) returns the entry or NULL with the error set.
 *    pe_doc_reload(d, bytes, len, password) swaps in a document opened from new bytes (same id,
 *    state dropped). pe_ready() fails unless InitializePdfEngine ran. keep = the leading bytes of
 *    src the caller gave (0 for documents made in memory): revisions and incremental saves keep
 *    them as a prefix.
 *    Edits: what PDFium's API cannot change (form fields, signatures, font dictionaries, catalog
 *    entries) is changed by pe_doc_edit(d, fn, ctx): fn puts objects into a pe_pdfw over a full
 *    save, the result is appended after the given bytes (else written whole) and the document
 *    reopened from it (pe_doc_swap keeps the state). Updates after keep are squashed into one
 *    when the document is saved incrementally (pe_pdf_squash). Objects nothing refers to are
 *    dropped when PDFium saves a document it read (one is reopened from its bytes before it is
 *    saved whole, as PDFium writes all it made in memory), so edits anchor what they add.
 *    Per-document state of what PDFium cannot write lives in slots: pe_slot(d, PE_SLOT_x, size,
 *    free_fn) returns the slot's zeroed block (made on first use; free_fn NULL = free()),
 *    pe_slot_peek(d, slot) returns it or NULL. Slots are freed before the document is closed.
 *    Job results (the "jobs" collection): pe_job_add(bytes) -> job id, pe_job_get(id, &data, &len).
 *
 *  Pages
 *    pe_page(d, index) loads a page or fails with "page index out of range"; close with FPDF_ClosePage,
 *    or with pe_page_finish (FPDFPage_GenerateContent first) when page objects changed. Page objects are addressed as
 *    ObjNum = 1-based index in the page's object list (FPDFPage_GetObject(page, ObjNum - 1)), as
 *    GetTextInfo hands them out.
 *
 *  Memory handed to the managed side
 *    pe_out(size) allocates a zeroed root block; pe_out_sub(root, size) a block owned by that root.
 *    FreeBytes and FreeStruct release a root together with everything it owns (the struct type is
 *    not needed), so a struct with strings/arrays is one root plus sub-blocks, and a record array
 *    (GetAnnotations) is one root. Pointers the engine did not hand out are left alone.
 *
 *  Strings
 *    In: UTF-8 (StringMarshaler) or ISO-8859-1 (passwords), valid during the call only.
 *    pe_u16(utf8) -> malloc'd UTF-16LE for FPDF_WIDESTRING; pe_utf8(u16, n) -> malloc'd UTF-8.
 *    Out "wide" strings (out pointer + byte length): pe_out_wide(u16, n, &len) / pe_out_wide8(utf8,
 *    &len) give wchar_t text (UTF-32LE on Linux) with a terminator, len = bytes incl. terminator;
 *    the _sub variants put it in a sub-block of a root (struct fields).
 *    pe_out_str(root, utf8) copies a UTF-8 string into a sub-block (NULL root: own root).
 *    pe_get_u16 / pe_get_utf8 read PDFium's "buffer + length in bytes" UTF-16 getters.
 *
 *  Growable bytes (pe_buf), saving
 *    pe_buf_put / pe_buf_puts / pe_buf_printf / pe_buf_out (copy into a root);
 *    pe_save_pdfium(doc, flags, &buf) = FPDF_SaveAsCopy. pe_doc_save(d, incremental, &buf) is the
 *    document's save: PDFium's bytes plus what the engine's state adds. Each pe_writer (pe_writers
 *    in document.c) says whether it has state to write and adds its objects
 *    to a pe_pdfw built on a full save; the result is appended to PDFium's incremental save or
 *    written as a whole new file, encrypted like the document (pe_security_crypt); a signature's
 *    /Contents stays plain. GetDocumentBytes then writes the signatures' byte ranges
 *    (pe_signatures_patch).
 *
 *  Raw PDF (pdfwrite.c)
 *    pe_pdf parses a saved file (cross-reference tables, trailer) to read objects by number
 *    (pe_pdf_body) and trailer entries; pe_dict_find/pe_dict_ref/pe_dict_set/pe_dict_each work on
 *    dictionary text; pe_buf_pdf_text writes a PDF text string. pe_pdfw adds new (pe_pdfw_add) or
 *    replaced (pe_pdfw_put) objects and trailer keys; pe_pdfw_page_num gives a page's object
 *    number. Writers put plain text: strings and streams are encrypted when written.
 */
#ifndef PE_ENGINE_H
#define PE_ENGINE_H

#include <stddef.h>
#include <stdint.h>
#include <stdarg.h>

#define PE_EXPORT __attribute__((visibility("default")))

/* ---------------------------------------------------------------- PDFium declarations */
/* The package ships no headers: the prototypes the engine calls, as in PDFium's public API. */

typedef void* FPDF_DOCUMENT;
typedef void* FPDF_PAGE;
typedef void* FPDF_TEXTPAGE;
typedef void* FPDF_PAGEOBJECT;
typedef void* FPDF_BITMAP;
typedef void* FPDF_ANNOTATION;
typedef void* FPDF_ATTACHMENT;
typedef void* FPDF_BOOKMARK;
typedef void* FPDF_DEST;
typedef void* FPDF_ACTION;
typedef void* FPDF_LINK;
typedef void* FPDF_FONT;
typedef int FPDF_BOOL;
typedef unsigned long FPDF_DWORD;
typedef unsigned short FPDF_WCHAR;
typedef const unsigned short* FPDF_WIDESTRING;
typedef const char* FPDF_BYTESTRING;

typedef struct { float left, top, right, bottom; } FS_RECTF;
typedef struct { float width, height; } FS_SIZEF;
typedef struct { float a, b, c, d, e, f; } FS_MATRIX;

typedef struct FPDF_FILEWRITE_ {
    int version;
    int (*WriteBlock)(struct FPDF_FILEWRITE_* self, const void* data, unsigned long size);
} FPDF_FILEWRITE;

#define FPDF_INCREMENTAL 1
#define FPDF_NO_INCREMENTAL 2
#define FPDF_REMOVE_SECURITY 3

#define FPDF_ERR_SUCCESS 0
#define FPDF_ERR_PASSWORD 4

#define FPDF_PAGEOBJ_TEXT 1
#define FPDF_PAGEOBJ_PATH 2
#define FPDF_PAGEOBJ_IMAGE 3
#define FPDF_PAGEOBJ_FORM 5

#define FPDF_ANNOT_TEXT 1
#define FPDF_ANNOT_LINK 2
#define FPDF_ANNOT_FREETEXT 3

#define PDFACTION_GOTO 1
#define PDFACTION_URI 3

#define FPDFBitmap_Gray 1
#define FPDFBitmap_BGR 2
#define FPDFBitmap_BGRx 3
#define FPDFBitmap_BGRA 4

#define FPDF_REVERSE_BYTE_ORDER 0x10

void FPDF_InitLibrary(void);
void FPDF_DestroyLibrary(void);
unsigned long FPDF_GetLastError(void);
FPDF_DOCUMENT FPDF_CreateNewDocument(void);
FPDF_DOCUMENT FPDF_LoadMemDocument64(const void* data, size_t size, FPDF_BYTESTRING password);
void FPDF_CloseDocument(FPDF_DOCUMENT doc);
FPDF_BOOL FPDF_SaveAsCopy(FPDF_DOCUMENT doc, FPDF_FILEWRITE* writer, FPDF_DWORD flags);
int FPDF_GetPageCount(FPDF_DOCUMENT doc);
FPDF_BOOL FPDF_GetPageSizeByIndexF(FPDF_DOCUMENT doc, int index, FS_SIZEF* size);
FPDF_PAGE FPDF_LoadPage(FPDF_DOCUMENT doc, int index);
void FPDF_ClosePage(FPDF_PAGE page);
FPDF_BOOL FPDF_ImportPagesByIndex(FPDF_DOCUMENT dest, FPDF_DOCUMENT src, const int* indices, unsigned long length, int index);
FPDF_BOOL FPDF_CopyViewerPreferences(FPDF_DOCUMENT dest, FPDF_DOCUMENT src);
unsigned long FPDF_GetMetaText(FPDF_DOCUMENT doc, FPDF_BYTESTRING tag, void* buffer, unsigned long buflen);
unsigned long FPDF_GetDocUserPermissions(FPDF_DOCUMENT doc);
int FPDF_GetSecurityHandlerRevision(FPDF_DOCUMENT doc);
unsigned long FPDF_GetTrailerEnds(FPDF_DOCUMENT doc, unsigned int* buffer, unsigned long length);
void FPDF_RenderPageBitmap(FPDF_BITMAP bitmap, FPDF_PAGE page, int x, int y, int w, int h, int rotate, int flags);

FPDF_PAGE FPDFPage_New(FPDF_DOCUMENT doc, int index, double width, double height);
void FPDFPage_Delete(FPDF_DOCUMENT doc, int index);
int FPDFPage_GetRotation(FPDF_PAGE page);
void FPDFPage_SetRotation(FPDF_PAGE page, int rotate);
FPDF_BOOL FPDFPage_GetMediaBox(FPDF_PAGE page, float* left, float* bottom, float* right, float* top);
FPDF_BOOL FPDFPage_GetCropBox(FPDF_PAGE page, float* left, float* bottom, float* right, float* top);
FPDF_BOOL FPDF_GetPageBoundingBox(FPDF_PAGE page, FS_RECTF* rect);
void FPDFPage_SetMediaBox(FPDF_PAGE page, float left, float bottom, float right, float top);
void FPDFPage_SetCropBox(FPDF_PAGE page, float left, float bottom, float right, float top);
FPDF_BOOL FPDFPage_TransFormWithClip(FPDF_PAGE page, const FS_MATRIX* matrix, const FS_RECTF* clip);
void FPDFPage_TransformAnnots(FPDF_PAGE page, double a, double b, double c, double d, double e, double f);
int FPDFPage_CountObjects(FPDF_PAGE page);
FPDF_PAGEOBJECT FPDFPage_GetObject(FPDF_PAGE page, int index);
void FPDFPage_InsertObject(FPDF_PAGE page, FPDF_PAGEOBJECT obj);
FPDF_BOOL FPDFPage_GenerateContent(FPDF_PAGE page);

int FPDFPageObj_GetType(FPDF_PAGEOBJECT obj);
FPDF_BOOL FPDFPageObj_GetBounds(FPDF_PAGEOBJECT obj, float* left, float* bottom, float* right, float* top);
FPDF_BOOL FPDFPageObj_GetMatrix(FPDF_PAGEOBJECT obj, FS_MATRIX* matrix);
FPDF_BOOL FPDFPageObj_GetFillColor(FPDF_PAGEOBJECT obj, unsigned int* r, unsigned int* g, unsigned int* b, unsigned int* a);
FPDF_BOOL FPDFPageObj_GetStrokeColor(FPDF_PAGEOBJECT obj, unsigned int* r, unsigned int* g, unsigned int* b, unsigned int* a);
FPDF_BOOL FPDFPageObj_SetFillColor(FPDF_PAGEOBJECT obj, unsigned int r, unsigned int g, unsigned int b, unsigned int a);
void FPDFPageObj_Transform(FPDF_PAGEOBJECT obj, double a, double b, double c, double d, double e, double f);
FPDF_PAGEOBJECT FPDFPageObj_NewTextObj(FPDF_DOCUMENT doc, FPDF_BYTESTRING font, float size);
void FPDFPageObj_Destroy(FPDF_PAGEOBJECT obj);
FPDF_BOOL FPDFText_SetText(FPDF_PAGEOBJECT obj, FPDF_WIDESTRING text);
unsigned long FPDFTextObj_GetText(FPDF_PAGEOBJECT obj, FPDF_TEXTPAGE tp, FPDF_WCHAR* buffer, unsigned long length);
FPDF_BOOL FPDFTextObj_GetFontSize(FPDF_PAGEOBJECT obj, float* size);
int FPDFTextObj_GetTextRenderMode(FPDF_PAGEOBJECT obj);
FPDF_FONT FPDFTextObj_GetFont(FPDF_PAGEOBJECT obj);
size_t FPDFFont_GetBaseFontName(FPDF_FONT font, char* buffer, size_t length);
size_t FPDFFont_GetFamilyName(FPDF_FONT font, char* buffer, size_t length);
int FPDFFont_GetIsEmbedded(FPDF_FONT font);
int FPDFFont_GetFlags(FPDF_FONT font);
int FPDFFont_GetWeight(FPDF_FONT font);
FPDF_BOOL FPDFFont_GetItalicAngle(FPDF_FONT font, int* angle);
FPDF_BOOL FPDFFont_GetAscent(FPDF_FONT font, float size, float* ascent);
FPDF_BOOL FPDFFont_GetDescent(FPDF_FONT font, float size, float* descent);

FPDF_TEXTPAGE FPDFText_LoadPage(FPDF_PAGE page);
void FPDFText_ClosePage(FPDF_TEXTPAGE tp);
int FPDFText_CountChars(FPDF_TEXTPAGE tp);
int FPDFText_GetText(FPDF_TEXTPAGE tp, int start, int count, unsigned short* result);
unsigned int FPDFText_GetUnicode(FPDF_TEXTPAGE tp, int index);
FPDF_BOOL FPDFText_GetCharBox(FPDF_TEXTPAGE tp, int index, double* left, double* right, double* bottom, double* top);
FPDF_BOOL FPDFText_GetLooseCharBox(FPDF_TEXTPAGE tp, int index, FS_RECTF* rect);
float FPDFText_GetCharAngle(FPDF_TEXTPAGE tp, int index);

FPDF_BITMAP FPDFBitmap_Create(int width, int height, int alpha);
void FPDFBitmap_Destroy(FPDF_BITMAP bitmap);
int FPDFBitmap_GetFormat(FPDF_BITMAP bitmap);
int FPDFBitmap_GetWidth(FPDF_BITMAP bitmap);
int FPDFBitmap_GetHeight(FPDF_BITMAP bitmap);
int FPDFBitmap_GetStride(FPDF_BITMAP bitmap);
void* FPDFBitmap_GetBuffer(FPDF_BITMAP bitmap);
FPDF_BOOL FPDFBitmap_FillRect(FPDF_BITMAP bitmap, int left, int top, int width, int height, FPDF_DWORD color);
FPDF_BITMAP FPDFImageObj_GetBitmap(FPDF_PAGEOBJECT obj);
FPDF_BITMAP FPDFImageObj_GetRenderedBitmap(FPDF_DOCUMENT doc, FPDF_PAGE page, FPDF_PAGEOBJECT obj);

int FPDFPage_GetAnnotCount(FPDF_PAGE page);
FPDF_ANNOTATION FPDFPage_GetAnnot(FPDF_PAGE page, int index);
FPDF_ANNOTATION FPDFPage_CreateAnnot(FPDF_PAGE page, int subtype);
int FPDFPage_GetAnnotIndex(FPDF_PAGE page, FPDF_ANNOTATION annot);
void FPDFPage_CloseAnnot(FPDF_ANNOTATION annot);
FPDF_BOOL FPDFPage_RemoveAnnot(FPDF_PAGE page, int index);
int FPDFAnnot_GetSubtype(FPDF_ANNOTATION annot);
FPDF_BOOL FPDFAnnot_SetRect(FPDF_ANNOTATION annot, const FS_RECTF* rect);
FPDF_BOOL FPDFAnnot_GetRect(FPDF_ANNOTATION annot, FS_RECTF* rect);
FPDF_BOOL FPDFAnnot_SetStringValue(FPDF_ANNOTATION annot, FPDF_BYTESTRING key, FPDF_WIDESTRING value);
unsigned long FPDFAnnot_GetStringValue(FPDF_ANNOTATION annot, FPDF_BYTESTRING key, FPDF_WCHAR* buffer, unsigned long buflen);
FPDF_BOOL FPDFAnnot_SetURI(FPDF_ANNOTATION annot, const char* uri);
FPDF_LINK FPDFAnnot_GetLink(FPDF_ANNOTATION annot);
FPDF_ACTION FPDFLink_GetAction(FPDF_LINK link);
FPDF_DEST FPDFLink_GetDest(FPDF_DOCUMENT doc, FPDF_LINK link);
unsigned long FPDFAction_GetType(FPDF_ACTION action);
FPDF_DEST FPDFAction_GetDest(FPDF_DOCUMENT doc, FPDF_ACTION action);
unsigned long FPDFAction_GetURIPath(FPDF_DOCUMENT doc, FPDF_ACTION action, void* buffer, unsigned long buflen);
int FPDFDest_GetDestPageIndex(FPDF_DOCUMENT doc, FPDF_DEST dest);

int FPDFDoc_GetAttachmentCount(FPDF_DOCUMENT doc);
FPDF_ATTACHMENT FPDFDoc_AddAttachment(FPDF_DOCUMENT doc, FPDF_WIDESTRING name);
FPDF_ATTACHMENT FPDFDoc_GetAttachment(FPDF_DOCUMENT doc, int index);
FPDF_BOOL FPDFDoc_DeleteAttachment(FPDF_DOCUMENT doc, int index);
unsigned long FPDFAttachment_GetName(FPDF_ATTACHMENT att, FPDF_WCHAR* buffer, unsigned long buflen);
FPDF_BOOL FPDFAttachment_SetFile(FPDF_ATTACHMENT att, FPDF_DOCUMENT doc, const void* contents, unsigned long len);
FPDF_BOOL FPDFAttachment_GetFile(FPDF_ATTACHMENT att, void* buffer, unsigned long buflen, unsigned long* out_buflen);

FPDF_BOOKMARK FPDFBookmark_GetFirstChild(FPDF_DOCUMENT doc, FPDF_BOOKMARK bookmark);
FPDF_BOOKMARK FPDFBookmark_GetNextSibling(FPDF_DOCUMENT doc, FPDF_BOOKMARK bookmark);
unsigned long FPDFBookmark_GetTitle(FPDF_BOOKMARK bookmark, void* buffer, unsigned long buflen);
FPDF_DEST FPDFBookmark_GetDest(FPDF_DOCUMENT doc, FPDF_BOOKMARK bookmark);
FPDF_ACTION FPDFBookmark_GetAction(FPDF_BOOKMARK bookmark);

/* ---------------------------------------------------------------- structs shared with the managed side */
/* LP64 layouts (linux-x64 and linux-arm64) of the structs the managed code marshals; sizes checked
 * below. Strings marked wide are wchar_t text with a byte length that counts the terminator. */

typedef struct pe_annotation {       /* IronPdf.Annotations.PdfAnnotationStruct (UTF-8 strings) */
    int32_t Type;                    /* FPDF_ANNOT_* subtype */
    double X, Y, Width, Height;
    char* Contents;
    char* Name;
    char* Dest;
    char* Appearance;
    char* State;
} pe_annotation;

typedef struct pe_font_object {      /* IronSoftware.Pdfium.Structs.FontObjectStruct */
    uint32_t ObjNum, ParentFontObjNum;
    int32_t BaseFontLength; char* BaseFont;           /* UTF-8 */
    int32_t EncodingLength; char* Encoding;           /* UTF-8 */
    int32_t SubTypeLength; char* SubType;             /* UTF-8 */
    int32_t ToUnicodeLength; char* ToUnicode;         /* UTF-8 */
    int32_t CidOrderingLength; void* CidOrdering;     /* wide */
    int32_t CidRegistryLength; void* CidRegistry;     /* wide */
    int32_t CidSuppliment, DW;
    int32_t NameLength; void* Name;                   /* wide */
    int32_t IsEmbedded, IsCID, Type, HasFontDescriptor;
    float Ascent, CapHeight, Descent;
    int32_t Flags;
    float BBoxLeft, BBoxBottom, BBoxRight, BBoxTop, ItalicAngle, StemV, XHeight;
    int32_t CidToGidMapLength; void* CidToGidMap;     /* UTF-8 */
    int32_t FontFileSubtypeLength; void* FontFileSubtype; /* UTF-8 */
    int32_t FontFileLength; void* FontFile;           /* bytes */
    int32_t FontFile2Length; void* FontFile2;
    int32_t FontFile3Length; void* FontFile3;
    int32_t CIDSetLength; void* CIDSet;               /* UTF-8 */
    int32_t FontNameLength; void* FontName;           /* UTF-8 */
    int32_t FontStretchLength; void* FontStretch;     /* UTF-8 */
    int32_t FontFamilyLength; void* FontFamily;       /* wide */
    int32_t CharSetLength; void* CharSet;             /* wide */
    int32_t DescendantFontCount; void* DescendantFonts; /* pe_font_object[] */
    int32_t WArrayCount; void* WArray;                /* CIDGlyphWidthStruct[] */
    int32_t FirstChar, LastChar;
    int32_t WidthsCount; int32_t* Widths;
    int32_t FontWeight, HasPdfFields, IsManagedMemory;
} pe_font_object;

typedef struct pe_text_object {      /* IronSoftware.TextObjectStruct */
    uint32_t PageIndex, ObjNum;      /* ObjNum: 1-based index in the page's object list */
    int32_t ContentLength; void* Content;             /* wide */
    double Left, Right, Top, Bottom, ScaleX, ScaleY, TranslateX, TranslateY;
    double MatrixA, MatrixB, MatrixC, MatrixD, MatrixE, MatrixF;
    uint32_t FillR, FillG, FillB, FillA, StrokeR, StrokeG, StrokeB, StrokeA;
    int32_t RenderMode;
    float FontSize;
    pe_font_object Font;
    int32_t IsManagedMemory;
} pe_text_object;

typedef struct pe_char_object {      /* IronSoftware.CharObjectStruct (GetCharInfo: array of count) */
    double Left, Right, Top, Bottom;
    double LooseLeft, LooseRight, LooseTop, LooseBottom;
    double Angle;                    /* radians */
    uint32_t Unicode;
} pe_char_object;

typedef struct pe_path_segment {     /* IronSoftware.PathSegmentStruct */
    int32_t Type;                    /* FPDF_SEGMENT_*: 0 LineTo, 1 BezierTo, 2 MoveTo */
    int32_t Close;
    float X, Y;
    int32_t IsManagedMemory;
} pe_path_segment;

typedef struct pe_path_object {      /* IronSoftware.PathObjectStruct */
    uint32_t PageIndex, ObjNum;      /* ObjNum as for text objects */
    double Left, Right, Top, Bottom, ScaleX, ScaleY, TranslateX, TranslateY;
    double MatrixA, MatrixB, MatrixC, MatrixD, MatrixE, MatrixF;
    uint32_t FillR, FillG, FillB, FillA;
    int32_t FillMode;                /* 0 none, 1 alternate, 2 winding */
    uint32_t StrokeR, StrokeG, StrokeB, StrokeA;
    int32_t IsStroked, SegmentCount;
    pe_path_segment* Segments;
    int32_t IsManagedMemory;
} pe_path_object;

typedef struct pe_image_object {     /* IronSoftware.ImageObjectStruct */
    uint32_t PageIndex, ObjNum;
    int32_t ContentLength; void* Content;                /* an encoded image file */
    double Left, Right, Top, Bottom, ScaleX, ScaleY, TranslateX, TranslateY;
    double MatrixA, MatrixB, MatrixC, MatrixD, MatrixE, MatrixF;
    int32_t ImageWidth, ImageHeight, BitsPerPixel, NumComponents, ImageFormat, ImageChanged, IsManagedMemory;
} pe_image_object;

_Static_assert(sizeof(pe_path_segment) == 20, "PathSegmentStruct");
_Static_assert(sizeof(pe_path_object) == 184, "PathObjectStruct");
_Static_assert(sizeof(pe_image_object) == 168, "ImageObjectStruct");
_Static_assert(sizeof(pe_annotation) == 80, "PdfAnnotationStruct");
_Static_assert(sizeof(pe_font_object) == 416, "FontObjectStruct");
_Static_assert(sizeof(pe_text_object) == 600, "TextObjectStruct");
_Static_assert(sizeof(pe_char_object) == 80, "CharObjectStruct");

/* ---------------------------------------------------------------- lock, errors, log */

int pe_lock(void);
void pe_unlock_guard(int* guard);
#define PE_GUARD __attribute__((cleanup(pe_unlock_guard), unused)) int pe_guard_ = pe_lock()

int pe_fail(const char* fmt, ...) __attribute__((format(printf, 1, 2)));
int pe_fail_pdfium(const char* what);
void pe_log(const char* fmt, ...) __attribute__((format(printf, 1, 2)));

/* ---------------------------------------------------------------- memory handed out */

void* pe_out(size_t size);
void* pe_out_sub(void* root, size_t size);
void pe_out_free(void* p);

/* ---------------------------------------------------------------- strings */

uint16_t* pe_u16(const char* utf8);                       /* malloc'd, NUL-terminated UTF-16LE */
char* pe_utf8(const uint16_t* u16, size_t n);              /* malloc'd UTF-8 of n UTF-16 units */
char* pe_strdup(const char* s);                            /* NULL -> "" */
size_t pe_u16len(const uint16_t* s);
void* pe_out_wide(const uint16_t* u16, size_t n, int32_t* byte_len);
void* pe_out_wide8(const char* utf8, int32_t* byte_len);
void* pe_out_wide_sub(void* root, const uint16_t* u16, size_t n, int32_t* byte_len); /* owned by root */
void* pe_out_wide8_sub(void* root, const char* utf8, int32_t* byte_len);
char* pe_out_str(void* root, const char* utf8);
/* PDFium getters of the form f(..., buffer, buflen_bytes) -> bytes needed (UTF-16LE incl. NUL). */
typedef unsigned long (*pe_u16_getter)(void* ctx, void* buffer, unsigned long buflen);
uint16_t* pe_get_u16(pe_u16_getter fn, void* ctx, size_t* n); /* malloc'd, n = units w/o NUL */
char* pe_get_utf8(pe_u16_getter fn, void* ctx);                /* malloc'd UTF-8 ("" if none) */

/* ---------------------------------------------------------------- growable bytes */

typedef struct pe_buf {
    unsigned char* data;
    size_t len, cap;
} pe_buf;

int pe_buf_put(pe_buf* b, const void* p, size_t n);
int pe_buf_puts(pe_buf* b, const char* s);
int pe_buf_printf(pe_buf* b, const char* fmt, ...) __attribute__((format(printf, 2, 3)));
void pe_buf_free(pe_buf* b);
void* pe_buf_out(pe_buf* b, int32_t* len);                 /* copy into a pe_out root */

/* ---------------------------------------------------------------- documents */

enum {
    PE_SLOT_INFO,       /* metadata.c: the Info dictionary */
    PE_SLOT_OUTLINE,    /* bookmarks.c: the outline tree */
    PE_SLOT_SECURITY,   /* security.c: encryption the engine wrote */
    PE_SLOT_FONTS,      /* fonts.c: font handles loaded into this document */
    PE_SLOT_SIGNATURES, /* signatures.c: signatures added, their byte ranges in the last save */
    PE_SLOT_COUNT = 16
};

typedef struct pe_doc {
    int id;
    int refs;
    FPDF_DOCUMENT doc;
    unsigned char* src;      /* bytes the document was opened from (kept while open), or NULL */
    size_t src_len;
    size_t keep;             /* leading bytes of src that were given (revisions, incremental saves);
                                0 for documents made in memory. Edits append after them. */
    char* password;          /* password it was opened with ("" if none) */
    int track;               /* ChangeTrackingModes given at open */
    void* slot[PE_SLOT_COUNT];
    void (*slot_free[PE_SLOT_COUNT])(void*);
} pe_doc;

int pe_ready(void);                                                        /* engine started? */
int pe_doc_add(FPDF_DOCUMENT doc, unsigned char* src, size_t src_len, const char* password);
pe_doc* pe_doc_get(int id);
int pe_doc_open(const void* data, size_t len, const char* password, int track); /* copies data */
int pe_doc_reload(pe_doc* d, const unsigned char* data, size_t len, const char* password);
/* As pe_doc_reload, keeping password, keep and the slots not in drop_mask (bits 1 << slot). */
int pe_doc_swap(pe_doc* d, const unsigned char* data, size_t len, unsigned drop_mask);
void* pe_slot(pe_doc* d, int slot, size_t size, void (*free_fn)(void*));
/* Job results (the "jobs" collection): PDF bytes another engine leaves, read back by id. */
int pe_job_add(const void* data, size_t len);                              /* copies -> job id */
int pe_job_get(int id, const unsigned char** data, size_t* len);
void* pe_slot_peek(pe_doc* d, int slot);
FPDF_PAGE pe_page(pe_doc* d, int index);
int pe_page_finish(FPDF_PAGE page);                 /* writes the page content, closes the page */
int pe_read_file(const char* path, pe_buf* out);    /* document.c: the whole file appended to out */

int pe_save_pdfium(FPDF_DOCUMENT doc, FPDF_DWORD flags, pe_buf* out);
int pe_doc_save(pe_doc* d, int incremental, pe_buf* out);
typedef struct pe_crypt pe_crypt;   /* security.c */
typedef struct pe_pdf pe_pdf;
struct pe_pdfw;
int pe_doc_save_ex(pe_doc* d, int incremental, const pe_crypt* crypt, int set_crypt, pe_buf* out);
/* Object edits PDFium's API cannot make: edit() puts new or replaced objects into a pe_pdfw over
 * a full save (with what the writers add); the result is appended as an update when the document
 * has given bytes (else written whole) and the document reopened from it (pe_doc_swap). */
typedef int (*pe_edit_fn)(pe_doc* d, struct pe_pdfw* w, void* ctx);
int pe_doc_edit(pe_doc* d, pe_edit_fn edit, void* ctx);
/* A full save (unencrypted) parsed for reading objects; free both after. */
int pe_doc_parse(pe_doc* d, pe_buf* full, pe_pdf* p);

/* ---------------------------------------------------------------- raw PDF (pdfwrite.c) */

struct pe_pdf {
    const unsigned char* buf;
    size_t len;
    size_t* off;             /* offset of object n ("n g obj"), 0 if absent */
    int* gen;
    int count;               /* object numbers 0..count-1 */
    const char* trailer;     /* last trailer dictionary "<<...>>" */
    size_t trailer_len;
    size_t startxref;        /* offset of the last cross-reference section */
};

int pe_pdf_parse(pe_pdf* p, const unsigned char* buf, size_t len);
int pe_pdf_parse_trailer(pe_pdf* p, const unsigned char* buf, size_t len); /* last section only */
void pe_pdf_free(pe_pdf* p);
int pe_pdf_body(const pe_pdf* p, int num, const char** body, size_t* len); /* text after "obj" */
int pe_pdf_trailer_ref(const pe_pdf* p, const char* key);                  /* "/Root" -> objnum */
int pe_pdf_size(const pe_pdf* p);                                          /* trailer /Size */

const char* pe_skip_ws(const char* s, const char* e);
const char* pe_skip_obj(const char* s, const char* e);
int pe_dict_find(const char* d, size_t n, const char* key, const char** v, size_t* vlen);
int pe_dict_ref(const char* d, size_t n, const char* key);                 /* "n g R" -> n, else -1 */
int pe_value_ref(const char* v, size_t vlen);                              /* "n g R" -> n, else -1 */
char* pe_dict_set(const char* d, size_t n, const char* key, const char* value, size_t* out_len);
typedef int (*pe_dict_fn)(const char* key, size_t klen, const char* v, size_t vlen, void* ctx);
int pe_dict_each(const char* d, size_t n, pe_dict_fn fn, void* ctx);      /* top-level entries */
int pe_buf_pdf_text(pe_buf* b, const char* utf8);                          /* PDF text string */
const char* pe_pdf_string(const char* s, const char* e, pe_buf* bytes);    /* string's bytes */

void pe_crypt_data(const pe_crypt* c, int num, int gen, unsigned char* data, size_t n);
const char* pe_crypt_dict(const pe_crypt* c);   /* encryption dictionary text */
const char* pe_crypt_id(const pe_crypt* c);     /* "[<..><..>]" */

typedef struct pe_pdfw_obj {
    int num;
    char* body;
    size_t len;
} pe_pdfw_obj;

typedef struct pe_pdfw {
    pe_pdf* base;            /* full save of the document (classic xref, plain objects) */
    pe_pdfw_obj* objs;
    int count, cap;
    int next_num;
    char* tkeys[8];
    char* tvals[8];
    int tcount;
} pe_pdfw;

void pe_pdfw_init(pe_pdfw* w, pe_pdf* base);
void pe_pdfw_free(pe_pdfw* w);
int pe_pdfw_add(pe_pdfw* w, const char* body, size_t len);                 /* new object -> num */
int pe_pdfw_put(pe_pdfw* w, int num, const char* body, size_t len);        /* replace object */
int pe_pdfw_get(pe_pdfw* w, int num, const char** body, size_t* len);     /* current body */
void pe_pdfw_trailer(pe_pdfw* w, const char* key, const char* value);     /* NULL value removes */
int pe_pdfw_page_num(pe_pdfw* w, int index);                               /* page object number */
int pe_pdfw_append(pe_pdfw* w, const unsigned char* prev, size_t prev_len, size_t keep, const pe_crypt* crypt,
                   pe_buf* out);
int pe_pdfw_rewrite(pe_pdfw* w, const pe_crypt* crypt, pe_buf* out);
/* out = its first keep bytes plus one update holding every object the updates after them
 * (classic cross-reference sections) define last. */
int pe_pdf_squash(pe_buf* out, size_t keep);

/* Save writers (document.c calls each: dirty() says whether it has state to write, write() adds
 * its objects). */
typedef struct pe_writer {
    int (*dirty)(pe_doc* d);
    int (*write)(pe_doc* d, pe_pdfw* w);
} pe_writer;

/* ---------------------------------------------------------------- object editing (objects.c) */

/* The value of key in dictionary d, following a reference to its object; -1 when absent. */
int pe_pdfw_value(pe_pdfw* w, const char* d, size_t n, const char* key, const char** v, size_t* vlen);
long pe_dict_long(pe_pdfw* w, const char* d, size_t n, const char* key, long fallback);
char* pe_pdf_text(const char* v, size_t vlen);           /* text string or name -> malloc'd UTF-8 */
void pe_buf_pdf_name(pe_buf* b, const char* utf8);
char* pe_wide_utf8(const void* p, int32_t bytes);         /* wide struct field in -> malloc'd UTF-8 */
int pe_ref_array(const char* v, size_t vlen, int** nums); /* references of an array -> count */
int pe_pdfw_set(pe_pdfw* w, int num, const char* key, const char* value); /* NULL value removes */
/* Adds add and/or removes remove ("n 0 R") in the array under key of object num (made if absent;
 * an array object of its own is changed in place). */
int pe_pdfw_array_ref(pe_pdfw* w, int num, const char* key, int add, int remove);
int pe_pdfw_root(pe_pdfw* w);                                              /* catalog object */
int pe_pdfw_page_index(pe_pdfw* w, int objnum, int pages);                 /* page object -> index */
int pe_pdfw_stream(pe_pdfw* w, const char* dict_entries, const void* data, size_t len); /* new stream */
int pe_pdfw_dict_obj(pe_pdfw* w, int num, const char* key, int make);     /* dictionary value as object */

int pe_info_dirty(pe_doc* d);
int pe_info_write(pe_doc* d, pe_pdfw* w);
int pe_outline_dirty(pe_doc* d);
int pe_outline_write(pe_doc* d, pe_pdfw* w);
const pe_crypt* pe_security_crypt(pe_doc* d);   /* encryption the engine wrote for d, or NULL */
void pe_fonts_release(pe_doc* d);               /* fonts.c: closes the font handles PDFium lent */
void pe_signatures_patch(pe_doc* d, pe_buf* out); /* signatures.c: byte ranges into saved bytes */
/* fonts.c: a text object in font object objnum, else in the standard font name stands for. */
FPDF_PAGEOBJECT pe_font_text(pe_doc* d, uint32_t objnum, const char* name, float size);
/* fonts.c: the standard font a default appearance names ("/Courier 12 Tf 0 g") goes into the
 * default resources of form acro under that name, unless they have a font of that name. */
int pe_form_da_font(pe_pdfw* w, int acro, const char* da);
/* text.c: sets obj's text, colour (RGBA, may be NULL) and placement, puts it on the page and
 * finishes the page (pe_page_finish). */
int pe_text_draw(FPDF_PAGE page, FPDF_PAGEOBJECT obj, const char* text, double x, double y, const uint8_t* color,
                 double scale, double rotation);
int pe_png(FPDF_BITMAP bmp, int rgba_order, pe_buf* out);      /* images.c: bitmap -> PNG file */
/* images.c: the page's n-th image (form objects included; -1 counts them into *count), and the
 * matrix from its form space to the page. */
FPDF_PAGEOBJECT pe_nth_image(FPDF_PAGE page, int n, int* count, FS_MATRIX* within);
/* images.c: the matrix of f, then m; the box of an object's corners on the page, m taking its
 * space to the page's (0 when it has no bounds). */
FS_MATRIX pe_matrix_mul(FS_MATRIX f, FS_MATRIX m);
int pe_obj_box(FPDF_PAGEOBJECT obj, FS_MATRIX m, double* left, double* bottom, double* right, double* top);
/* pageobjects.c: g = the 14 doubles Left, Right, Top, Bottom, ScaleX, ScaleY, TranslateX, TranslateY,
 * MatrixA..MatrixF that the text, path and image object structs hold in that order: obj's bounds
 * and matrix. */
void pe_obj_geometry(FPDF_PAGEOBJECT obj, double* g);
/* redact.c: puts the objects of a form object taken off the page (drawn there with m) onto the
 * page at index at, and frees it: PDFium writes no change to a form object's objects. */
void pe_unform(FPDF_PAGE page, FPDF_PAGEOBJECT form, FS_MATRIX m, int at);
FPDF_PAGEOBJECT pe_path_make(const pe_path_object* p);         /* draw.c: path object of the struct */

#endif
