/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * pageobjects.c: the image and path objects of a page, read, updated and removed (and text
 * objects updated, removed and drawn from a struct) through PDFium's page object API; one page
 * drawn over or under another (form XObjects); pages put n-up on new pages.
 */
#include "engine.h"

#include <math.h>
#include <stdlib.h>
#include <string.h>

typedef void* FPDF_XOBJECT;
typedef void* FPDF_PATHSEGMENT;

typedef struct {
    unsigned int width, height;
    float horizontal_dpi, vertical_dpi;
    unsigned int bits_per_pixel;
    int colorspace, marked_content_id;
} FPDF_IMAGEOBJ_METADATA;

typedef struct {
    unsigned long m_FileLen;
    int (*m_GetBlock)(void* param, unsigned long position, unsigned char* buf, unsigned long size);
    void* m_Param;
} FPDF_FILEACCESS;

int FPDFPath_CountSegments(FPDF_PAGEOBJECT path);
FPDF_PATHSEGMENT FPDFPath_GetPathSegment(FPDF_PAGEOBJECT path, int index);
FPDF_BOOL FPDFPathSegment_GetPoint(FPDF_PATHSEGMENT segment, float* x, float* y);
int FPDFPathSegment_GetType(FPDF_PATHSEGMENT segment);
FPDF_BOOL FPDFPathSegment_GetClose(FPDF_PATHSEGMENT segment);
FPDF_BOOL FPDFPath_GetDrawMode(FPDF_PAGEOBJECT path, int* fillmode, FPDF_BOOL* stroke);
FPDF_BOOL FPDFImageObj_GetImageMetadata(FPDF_PAGEOBJECT image, FPDF_PAGE page, FPDF_IMAGEOBJ_METADATA* metadata);
FPDF_BOOL FPDFImageObj_LoadJpegFileInline(FPDF_PAGE* pages, int count, FPDF_PAGEOBJECT image, FPDF_FILEACCESS* file);
FPDF_BOOL FPDFPage_RemoveObject(FPDF_PAGE page, FPDF_PAGEOBJECT obj);
FPDF_BOOL FPDFPage_InsertObjectAtIndex(FPDF_PAGE page, FPDF_PAGEOBJECT obj, size_t index);
FPDF_BOOL FPDFPageObj_SetMatrix(FPDF_PAGEOBJECT obj, const FS_MATRIX* matrix);
FPDF_BOOL FPDFPageObj_SetStrokeColor(FPDF_PAGEOBJECT obj, unsigned int r, unsigned int g, unsigned int b, unsigned int a);
FPDF_BOOL FPDFTextObj_SetTextRenderMode(FPDF_PAGEOBJECT text, int render_mode);
FPDF_BOOL FPDFTextObj_SetFontSize(FPDF_PAGEOBJECT text, float font_size);
FPDF_FONT FPDFText_LoadFont(FPDF_DOCUMENT doc, const uint8_t* data, uint32_t size, int font_type, FPDF_BOOL cid);
void FPDFFont_Close(FPDF_FONT font);
FPDF_PAGEOBJECT FPDFPageObj_CreateTextObj(FPDF_DOCUMENT doc, FPDF_FONT font, float size);
FPDF_XOBJECT FPDF_NewXObjectFromPage(FPDF_DOCUMENT dest, FPDF_DOCUMENT src, int src_page_index);
void FPDF_CloseXObject(FPDF_XOBJECT xobject);
FPDF_PAGEOBJECT FPDF_NewFormObjectFromXObject(FPDF_XOBJECT xobject);
FPDF_DOCUMENT FPDF_ImportNPagesToOne(FPDF_DOCUMENT src, float width, float height, size_t cols, size_t rows);
FPDF_PAGEOBJECT FPDFPageObj_CreateNewRect(float x, float y, float w, float h);
FPDF_BOOL FPDFPath_SetDrawMode(FPDF_PAGEOBJECT path, int fillmode, FPDF_BOOL stroke);
FPDF_BOOL FPDFPageObj_SetStrokeWidth(FPDF_PAGEOBJECT obj, float width);
FPDF_LINK FPDFAnnot_GetLink(FPDF_ANNOTATION annot);

/* The page objects of one type, with the page they are on. */
typedef struct {
    pe_doc* d;
    FPDF_PAGE page;
} page_ref;

static int open_page(int32_t id, int32_t pageIndex, page_ref* p)
{
    p->d = pe_doc_get(id);
    p->page = p->d ? pe_page(p->d, pageIndex) : NULL;
    return p->page ? 0 : -1;
}

void pe_obj_geometry(FPDF_PAGEOBJECT obj, double* g)
{
    float l = 0, b = 0, r = 0, t = 0;
    FPDFPageObj_GetBounds(obj, &l, &b, &r, &t);
    FS_MATRIX m = { 1, 0, 0, 1, 0, 0 };
    FPDFPageObj_GetMatrix(obj, &m);
    double v[14] = { l, r, t, b, hypot(m.a, m.b), hypot(m.c, m.d), m.e, m.f, m.a, m.b, m.c, m.d, m.e, m.f };
    memcpy(g, v, sizeof v);
}

/* Out: array of count pointers to structs made by fill for each object of the type (each its own
 * block; the array released with FreeBytes); returns count. */
typedef void* (*fill_fn)(page_ref* p, FPDF_PAGEOBJECT obj, int pageIndex, int objnum);

static int list_objects(int32_t id, int32_t pageIndex, int type, fill_fn fill, void** objects)
{
    *objects = NULL;
    page_ref p;
    if (open_page(id, pageIndex, &p) < 0)
        return -1;
    int total = FPDFPage_CountObjects(p.page), n = 0;
    for (int i = 0; i < total; i++)
        n += FPDFPageObj_GetType(FPDFPage_GetObject(p.page, i)) == type;
    void** list = pe_out((size_t)n * sizeof *list);
    int k = 0;
    for (int i = 0; list && i < total && k < n; i++) {
        FPDF_PAGEOBJECT obj = FPDFPage_GetObject(p.page, i);
        if (FPDFPageObj_GetType(obj) == type && (list[k] = fill(&p, obj, pageIndex, i + 1)))
            k++;
    }
    FPDF_ClosePage(p.page);
    if (!list)
        return pe_fail("out of memory");
    *objects = list;
    return k;
}

static void* fill_image(page_ref* p, FPDF_PAGEOBJECT obj, int pageIndex, int objnum)
{
    pe_image_object* o = pe_out(sizeof *o);
    if (!o)
        return NULL;
    o->PageIndex = (uint32_t)pageIndex;
    o->ObjNum = (uint32_t)objnum;
    pe_obj_geometry(obj, &o->Left);
    FPDF_IMAGEOBJ_METADATA meta;
    memset(&meta, 0, sizeof meta);
    if (FPDFImageObj_GetImageMetadata(obj, p->page, &meta)) {
        o->ImageWidth = (int32_t)meta.width;
        o->ImageHeight = (int32_t)meta.height;
        o->BitsPerPixel = (int32_t)meta.bits_per_pixel;
        o->NumComponents = meta.bits_per_pixel >= 24 ? 3 : 1;
    }
    FPDF_BITMAP bmp = FPDFImageObj_GetBitmap(obj);
    pe_buf png = { 0 };
    if (bmp && pe_png(bmp, 0, &png) == 0 && (o->Content = pe_out_sub(o, png.len))) {
        memcpy(o->Content, png.data, png.len);
        o->ContentLength = (int32_t)png.len;
    }
    if (bmp)
        FPDFBitmap_Destroy(bmp);
    pe_buf_free(&png);
    return o;
}

static void* fill_path(page_ref* p, FPDF_PAGEOBJECT obj, int pageIndex, int objnum)
{
    (void)p;
    pe_path_object* o = pe_out(sizeof *o);
    if (!o)
        return NULL;
    o->PageIndex = (uint32_t)pageIndex;
    o->ObjNum = (uint32_t)objnum;
    pe_obj_geometry(obj, &o->Left);
    FPDFPageObj_GetFillColor(obj, &o->FillR, &o->FillG, &o->FillB, &o->FillA);
    FPDFPageObj_GetStrokeColor(obj, &o->StrokeR, &o->StrokeG, &o->StrokeB, &o->StrokeA);
    int mode = 0;
    FPDF_BOOL stroke = 0;
    FPDFPath_GetDrawMode(obj, &mode, &stroke);
    o->FillMode = mode;
    o->IsStroked = stroke != 0;
    int n = FPDFPath_CountSegments(obj);
    o->Segments = n > 0 ? pe_out_sub(o, (size_t)n * sizeof *o->Segments) : NULL;
    for (int i = 0; o->Segments && i < n; i++) {
        FPDF_PATHSEGMENT s = FPDFPath_GetPathSegment(obj, i);
        pe_path_segment* g = &o->Segments[o->SegmentCount++];
        FPDFPathSegment_GetPoint(s, &g->X, &g->Y);
        g->Type = FPDFPathSegment_GetType(s);
        g->Close = FPDFPathSegment_GetClose(s) != 0;
    }
    return o;
}

PE_EXPORT int32_t GetImageInfo(int32_t id, int32_t page_index, void** objects)
{
    PE_GUARD;
    return list_objects(id, page_index, FPDF_PAGEOBJ_IMAGE, fill_image, objects);
}

PE_EXPORT int32_t GetPathInfo(int32_t id, int32_t page_index, void** objects)
{
    PE_GUARD;
    return list_objects(id, page_index, FPDF_PAGEOBJ_PATH, fill_path, objects);
}

/* ---------------------------------------------------------------- update and remove */

/* The page object a struct names (PageIndex, ObjNum = 1-based position), of the given type. */
static FPDF_PAGEOBJECT find_object(int32_t id, uint32_t pageIndex, uint32_t objNum, int type, page_ref* p)
{
    if (open_page(id, (int32_t)pageIndex, p) < 0)
        return NULL;
    int total = FPDFPage_CountObjects(p->page);
    FPDF_PAGEOBJECT obj = objNum >= 1 && (int)objNum <= total ? FPDFPage_GetObject(p->page, (int)objNum - 1) : NULL;
    if (!obj || FPDFPageObj_GetType(obj) != type) {
        FPDF_ClosePage(p->page);
        pe_fail("page %u has no %s object %u", pageIndex, type == FPDF_PAGEOBJ_TEXT ? "text" : type == FPDF_PAGEOBJ_PATH ? "path" : "image", objNum);
        return NULL;
    }
    return obj;
}

static int finish(page_ref* p)
{
    return pe_page_finish(p->page) < 0 ? -1 : 1;
}

static int remove_object(int32_t id, uint32_t pageIndex, uint32_t objNum, int type)
{
    page_ref p;
    FPDF_PAGEOBJECT obj = find_object(id, pageIndex, objNum, type, &p);
    if (!obj)
        return -1;
    FPDFPage_RemoveObject(p.page, obj);
    FPDFPageObj_Destroy(obj);
    return finish(&p);
}

static void set_matrix(FPDF_PAGEOBJECT obj, double a, double b, double c, double d, double e, double f)
{
    if (a || b || c || d) {
        FS_MATRIX m = { (float)a, (float)b, (float)c, (float)d, (float)e, (float)f };
        FPDFPageObj_SetMatrix(obj, &m);
    }
}

/* Returns 1 (as every update and removal). */
PE_EXPORT int32_t RemoveTextObject(int32_t id, const pe_text_object* text_object)
{
    PE_GUARD;
    return text_object ? remove_object(id, text_object->PageIndex, text_object->ObjNum, FPDF_PAGEOBJ_TEXT) : pe_fail("no object given");
}

PE_EXPORT int32_t RemovePathObject(int32_t id, const pe_path_object* path_object)
{
    PE_GUARD;
    return path_object ? remove_object(id, path_object->PageIndex, path_object->ObjNum, FPDF_PAGEOBJ_PATH) : pe_fail("no object given");
}

PE_EXPORT int32_t RemoveImageObject(int32_t id, const pe_image_object* image_object)
{
    PE_GUARD;
    return image_object ? remove_object(id, image_object->PageIndex, image_object->ObjNum, FPDF_PAGEOBJ_IMAGE) : pe_fail("no object given");
}

/* Text, colours, size, render mode and matrix as given. */
PE_EXPORT int32_t UpdateTextObject(int32_t id, const pe_text_object* t, int32_t actions)
{
    PE_GUARD;
    (void)actions;
    page_ref p;
    FPDF_PAGEOBJECT obj = t ? find_object(id, t->PageIndex, t->ObjNum, FPDF_PAGEOBJ_TEXT, &p) : NULL;
    if (!obj)
        return t ? -1 : pe_fail("no object given");
    char* text = pe_wide_utf8(t->Content, t->ContentLength);
    uint16_t* u = pe_u16(text);
    FPDFText_SetText(obj, u);
    free(u);
    free(text);
    if (t->FontSize > 0)
        FPDFTextObj_SetFontSize(obj, t->FontSize);
    if (t->RenderMode >= 0 && t->RenderMode <= 7)
        FPDFTextObj_SetTextRenderMode(obj, t->RenderMode);
    FPDFPageObj_SetFillColor(obj, t->FillR, t->FillG, t->FillB, t->FillA);
    FPDFPageObj_SetStrokeColor(obj, t->StrokeR, t->StrokeG, t->StrokeB, t->StrokeA);
    set_matrix(obj, t->MatrixA, t->MatrixB, t->MatrixC, t->MatrixD, t->MatrixE, t->MatrixF);
    return finish(&p);
}

/* The path is made again from the struct in the same place of the page's object list. */
PE_EXPORT int32_t UpdatePathObject(int32_t id, const pe_path_object* path_object, int32_t actions)
{
    PE_GUARD;
    (void)actions;
    page_ref p;
    FPDF_PAGEOBJECT obj = path_object ? find_object(id, path_object->PageIndex, path_object->ObjNum, FPDF_PAGEOBJ_PATH, &p) : NULL;
    if (!obj)
        return path_object ? -1 : pe_fail("no object given");
    FPDF_PAGEOBJECT path = pe_path_make(path_object);
    if (!path) {
        FPDF_ClosePage(p.page);
        return -1;
    }
    FPDFPage_RemoveObject(p.page, obj);
    FPDFPageObj_Destroy(obj);
    FPDFPage_InsertObjectAtIndex(p.page, path, path_object->ObjNum - 1);
    return finish(&p);
}

typedef struct {
    const unsigned char* data;
    unsigned long len;
} mem_file;

static int get_block(void* param, unsigned long position, unsigned char* buf, unsigned long size)
{
    mem_file* f = param;
    if (position > f->len || size > f->len - position)
        return 0;
    memcpy(buf, f->data + position, size);
    return 1;
}

/* Loads JPEG bytes into an image object (kept encoded). */
int pe_image_load_jpeg(FPDF_PAGE page, FPDF_PAGEOBJECT obj, const void* data, size_t len)
{
    mem_file f = { data, (unsigned long)len };
    FPDF_FILEACCESS access = { (unsigned long)len, get_block, &f };
    return FPDFImageObj_LoadJpegFileInline(page ? &page : NULL, page ? 1 : 0, obj, &access) ? 0 : pe_fail("the image is no JPEG file PDFium reads");
}

/* The new image (JPEG content, when ImageChanged) and matrix as given. */
PE_EXPORT int32_t UpdateImageObject(int32_t id, const pe_image_object* image_object, int32_t actions)
{
    PE_GUARD;
    (void)actions;
    const pe_image_object* o = image_object;
    page_ref p;
    FPDF_PAGEOBJECT obj = o ? find_object(id, o->PageIndex, o->ObjNum, FPDF_PAGEOBJ_IMAGE, &p) : NULL;
    if (!obj)
        return o ? -1 : pe_fail("no object given");
    if (o->ImageChanged && o->Content && o->ContentLength > 0 &&
        pe_image_load_jpeg(p.page, obj, o->Content, (size_t)o->ContentLength) < 0) {
        FPDF_ClosePage(p.page);
        return -1;
    }
    set_matrix(obj, o->MatrixA, o->MatrixB, o->MatrixC, o->MatrixD, o->MatrixE, o->MatrixF);
    return finish(&p);
}

/* Draws the struct's text in its font (a font object of the document, a font file it carries,
 * or a standard font by name; Helvetica otherwise) with its matrix, colours and render mode. */
PE_EXPORT int32_t DrawTextObject(int32_t id, int32_t page_index, const pe_text_object* t)
{
    PE_GUARD;
    page_ref p;
    if (!t)
        return pe_fail("no text object given");
    if (open_page(id, page_index, &p) < 0)
        return -1;
    const pe_font_object* f = &t->Font;
    float size = t->FontSize > 0 ? t->FontSize : 12;
    FPDF_PAGEOBJECT obj = NULL;
    const void* program = f->FontFile2Length > 0 ? f->FontFile2 : f->FontFile3Length > 0 ? f->FontFile3 : f->FontFile;
    int32_t program_len = f->FontFile2Length > 0 ? f->FontFile2Length : f->FontFile3Length > 0 ? f->FontFile3Length : f->FontFileLength;
    if (f->ObjNum)
        obj = pe_font_text(p.d, f->ObjNum, NULL, size);
    if (!obj && program && program_len > 0) {
        FPDF_FONT font = FPDFText_LoadFont(p.d->doc, program, (uint32_t)program_len, 2, 1);
        if (font) {
            obj = FPDFPageObj_CreateTextObj(p.d->doc, font, size);
            FPDFFont_Close(font);
        }
    }
    if (!obj)
        obj = pe_font_text(p.d, 0, f->BaseFont ? f->BaseFont : f->FontName, size);
    if (!obj)
        obj = FPDFPageObj_NewTextObj(p.d->doc, "Helvetica", size);
    char* text = pe_wide_utf8(t->Content, t->ContentLength);
    uint16_t* u = pe_u16(text);
    FPDFText_SetText(obj, u);
    free(u);
    free(text);
    if (t->RenderMode >= 0 && t->RenderMode <= 7)
        FPDFTextObj_SetTextRenderMode(obj, t->RenderMode);
    FPDFPageObj_SetFillColor(obj, t->FillR, t->FillG, t->FillB, t->FillA ? t->FillA : 255);
    FPDFPageObj_SetStrokeColor(obj, t->StrokeR, t->StrokeG, t->StrokeB, t->StrokeA ? t->StrokeA : 255);
    if (t->MatrixA || t->MatrixB || t->MatrixC || t->MatrixD)
        set_matrix(obj, t->MatrixA, t->MatrixB, t->MatrixC, t->MatrixD, t->MatrixE, t->MatrixF);
    else
        FPDFPageObj_Transform(obj, 1, 0, 0, 1, t->Left, t->Bottom);
    FPDFPage_InsertObject(p.page, obj);
    return finish(&p) < 0 ? -1 : 0;
}

/* ---------------------------------------------------------------- pages over pages */

/* The source page as a form XObject drawn on the destination page, over (append) or under its
 * content; copyAnnots copies its text, free-text and link annotations too. */
static int merge_page(int32_t srcId, int32_t srcPg, int32_t dstId, int32_t dstPg, int32_t copyAnnots, int prepend)
{
    pe_doc* src = pe_doc_get(srcId);
    pe_doc* dst = src ? pe_doc_get(dstId) : NULL;
    if (!dst)
        return -1;
    if (srcPg < 0 || srcPg >= FPDF_GetPageCount(src->doc))
        return pe_fail("page index %d out of range (document %d has %d pages)", srcPg, srcId, FPDF_GetPageCount(src->doc));
    FPDF_PAGE page = pe_page(dst, dstPg);
    if (!page)
        return -1;
    FPDF_XOBJECT x = FPDF_NewXObjectFromPage(dst->doc, src->doc, srcPg);
    FPDF_PAGEOBJECT form = x ? FPDF_NewFormObjectFromXObject(x) : NULL;
    if (!form) {
        if (x)
            FPDF_CloseXObject(x);
        FPDF_ClosePage(page);
        return pe_fail("the page cannot be made into an object");
    }
    if (prepend)
        FPDFPage_InsertObjectAtIndex(page, form, 0);
    else
        FPDFPage_InsertObject(page, form);
    FPDF_CloseXObject(x);
    FPDF_PAGE from = copyAnnots ? FPDF_LoadPage(src->doc, srcPg) : NULL;
    int n = from ? FPDFPage_GetAnnotCount(from) : 0;
    for (int i = 0; i < n; i++) {
        FPDF_ANNOTATION a = FPDFPage_GetAnnot(from, i);
        int type = a ? FPDFAnnot_GetSubtype(a) : 0;
        FPDF_ANNOTATION c = type == FPDF_ANNOT_TEXT || type == FPDF_ANNOT_FREETEXT || type == FPDF_ANNOT_LINK ?
                            FPDFPage_CreateAnnot(page, type) : NULL;
        if (c) {
            FS_RECTF r;
            if (FPDFAnnot_GetRect(a, &r))
                FPDFAnnot_SetRect(c, &r);
            static const char* const keys[] = { "Contents", "T", "NM", "DA" };
            for (int k = 0; k < 4; k++) {
                unsigned long need = FPDFAnnot_GetStringValue(a, keys[k], NULL, 0);
                FPDF_WCHAR* v = need > 2 ? malloc(need) : NULL;
                if (v && FPDFAnnot_GetStringValue(a, keys[k], v, need))
                    FPDFAnnot_SetStringValue(c, keys[k], v);
                free(v);
            }
            FPDF_ACTION act = type == FPDF_ANNOT_LINK ? FPDFLink_GetAction(FPDFAnnot_GetLink(a)) : NULL;
            unsigned long need = act && FPDFAction_GetType(act) == PDFACTION_URI ? FPDFAction_GetURIPath(src->doc, act, NULL, 0) : 0;
            char* uri = need ? malloc(need) : NULL;
            if (uri && FPDFAction_GetURIPath(src->doc, act, uri, need))
                FPDFAnnot_SetURI(c, uri);
            free(uri);
            FPDFPage_CloseAnnot(c);
        }
        if (a)
            FPDFPage_CloseAnnot(a);
    }
    if (from)
        FPDF_ClosePage(from);
    return pe_page_finish(page);
}

PE_EXPORT int32_t MergePageObjectsAppend(int32_t srcId, int32_t srcPg, int32_t dstId, int32_t dstPg, int32_t copyAnnots)
{
    PE_GUARD;
    return merge_page(srcId, srcPg, dstId, dstPg, copyAnnots, 0);
}

PE_EXPORT int32_t MergePageObjectsPrepend(int32_t srcId, int32_t srcPg, int32_t dstId, int32_t dstPg, int32_t copyAnnots)
{
    PE_GUARD;
    return merge_page(srcId, srcPg, dstId, dstPg, copyAnnots, 1);
}

/* A new document: the pages col_count x row_count to a new_width x new_height page (PDFium
 * scales and centres each in its cell), with each filled cell outlined when draw_borders. */
PE_EXPORT int32_t PaginateDocument(int32_t id, double new_width, double new_height, int32_t col_count, int32_t row_count,
                                   int32_t draw_borders)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (!(new_width > 0 && new_height > 0) || col_count < 1 || row_count < 1)
        return pe_fail("invalid page size %gx%g or grid %dx%d", new_width, new_height, col_count, row_count);
    FPDF_DOCUMENT doc = FPDF_ImportNPagesToOne(d->doc, (float)new_width, (float)new_height, (size_t)col_count, (size_t)row_count);
    if (!doc)
        return pe_fail_pdfium("putting pages together");
    if (draw_borders) {
        int left = FPDF_GetPageCount(d->doc), per = col_count * row_count;
        double cw = new_width / col_count, ch = new_height / row_count;
        for (int i = 0; i < FPDF_GetPageCount(doc); i++) {
            FPDF_PAGE page = FPDF_LoadPage(doc, i);
            for (int k = 0; page && k < per && k < left; k++) {
                FPDF_PAGEOBJECT r = FPDFPageObj_CreateNewRect((float)(cw * (k % col_count)),
                                                              (float)(new_height - ch * (k / col_count + 1)), (float)cw, (float)ch);
                FPDFPageObj_SetStrokeColor(r, 0, 0, 0, 255);
                FPDFPageObj_SetStrokeWidth(r, 1);
                FPDFPath_SetDrawMode(r, 0, 1);
                FPDFPage_InsertObject(page, r);
            }
            left -= per;
            if (page) {
                FPDFPage_GenerateContent(page);
                FPDF_ClosePage(page);
            }
        }
    }
    int r = pe_doc_add(doc, NULL, 0, "");
    if (r < 0)
        FPDF_CloseDocument(doc);
    return r;
}
