/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * pages.c: page count, bounds, sizes, rotation, adding/removing/resizing/extending/transforming
 * pages, and the paper size presets.
 */
#include "engine.h"

#include <strings.h>

PE_EXPORT int32_t GetPageCount(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? FPDF_GetPageCount(d->doc) : -1;
}

/* The visible box (crop box, else media box, inherited ones included) in points. */
static void page_box(FPDF_PAGE page, float* l, float* b, float* r, float* t)
{
    FS_RECTF box;
    FPDF_GetPageBoundingBox(page, &box);
    *l = box.left;
    *b = box.bottom;
    *r = box.right;
    *t = box.top;
}

PE_EXPORT int32_t GetPageBounds(int32_t id, int32_t pageIndex, double* left, double* right, double* top, double* bottom)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    float l, b, r, t;
    page_box(page, &l, &b, &r, &t);
    FPDF_ClosePage(page);
    *left = l;
    *right = r;
    *top = t;
    *bottom = b;
    return 0;
}

PE_EXPORT int32_t GetPagePhysicalDimensions(int32_t id, int32_t pageIndex, double* width, double* height)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    FS_SIZEF size;
    if (pageIndex < 0 || pageIndex >= FPDF_GetPageCount(d->doc) || !FPDF_GetPageSizeByIndexF(d->doc, pageIndex, &size))
        return pe_fail("page index %d out of range", pageIndex);
    *width = size.width;
    *height = size.height;
    return 0;
}

PE_EXPORT int32_t GetPageRotation(int32_t id, int32_t pageIndex)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    int r = FPDFPage_GetRotation(page);
    FPDF_ClosePage(page);
    return r;
}

PE_EXPORT int32_t SetPageRotation(int32_t id, int32_t pageIndex, int32_t rotation)
{
    PE_GUARD;
    if (rotation < 0 || rotation > 3)
        return pe_fail("invalid rotation %d (0..3 quarter turns)", rotation);
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FPDFPage_SetRotation(page, rotation);
    FPDF_ClosePage(page);
    return 0;
}

/* Appends a blank page; returns its index. */
PE_EXPORT int32_t AddPage(int32_t id, double width, double height)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (!(width > 0 && height > 0))
        return pe_fail("invalid page size %gx%g", width, height);
    int index = FPDF_GetPageCount(d->doc);
    FPDF_PAGE page = FPDFPage_New(d->doc, index, width, height);
    if (!page)
        return pe_fail_pdfium("adding a page");
    FPDF_ClosePage(page);
    return index;
}

/* Returns the number of pages left. */
PE_EXPORT int32_t RemovePage(int32_t id, int32_t pageIndex)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    int count = FPDF_GetPageCount(d->doc);
    if (pageIndex < 0 || pageIndex >= count)
        return pe_fail("page index %d out of range (document %d has %d pages)", pageIndex, id, count);
    FPDFPage_Delete(d->doc, pageIndex);
    return FPDF_GetPageCount(d->doc);
}

static void set_boxes(FPDF_PAGE page, float l, float b, float r, float t)
{
    float x0, y0, x1, y1;
    int crop = FPDFPage_GetCropBox(page, &x0, &y0, &x1, &y1);
    FPDFPage_SetMediaBox(page, l, b, r, t);
    if (crop)
        FPDFPage_SetCropBox(page, l, b, r, t);
}

PE_EXPORT int32_t ResizePage(int32_t id, int32_t pageIndex, double width, double height)
{
    PE_GUARD;
    if (!(width > 0 && height > 0))
        return pe_fail("invalid page size %gx%g", width, height);
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    float l, b, r, t;
    page_box(page, &l, &b, &r, &t);
    set_boxes(page, l, b, l + (float)width, b + (float)height);
    FPDF_ClosePage(page);
    return 0;
}

PE_EXPORT int32_t ExtendPageSize(int32_t id, int32_t pageIndex, double left, double right, double top, double bottom)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    float l, b, r, t;
    page_box(page, &l, &b, &r, &t);
    l -= (float)left;
    r += (float)right;
    t += (float)top;
    b -= (float)bottom;
    if (r <= l || t <= b) {
        FPDF_ClosePage(page);
        return pe_fail("page %d would have no area left", pageIndex);
    }
    set_boxes(page, l, b, r, t);
    FPDF_ClosePage(page);
    return 0;
}

/* Scales then moves the page content (and its annotations). Returns 1. */
PE_EXPORT int32_t TransformPage(int32_t id, int32_t pageIndex, double translate_x, double translate_y, double scale_x, double scale_y)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FS_MATRIX m = { (float)scale_x, 0, 0, (float)scale_y, (float)translate_x, (float)translate_y };
    int ok = FPDFPage_TransFormWithClip(page, &m, NULL);
    if (ok)
        FPDFPage_TransformAnnots(page, scale_x, 0, 0, scale_y, translate_x, translate_y);
    FPDF_ClosePage(page);
    return ok ? 1 : pe_fail("transforming page %d failed", pageIndex);
}

/* Paper sizes in millimetres (ISO 216 A/B, ISO 269 C) and inches (North American sizes). */
static const struct { const char* name; double w, h; int inches; } g_papers[] = {
    { "A0", 841, 1189, 0 }, { "A1", 594, 841, 0 }, { "A2", 420, 594, 0 }, { "A3", 297, 420, 0 },
    { "A4", 210, 297, 0 }, { "A5", 148, 210, 0 }, { "A6", 105, 148, 0 }, { "A7", 74, 105, 0 },
    { "A8", 52, 74, 0 }, { "A9", 37, 52, 0 }, { "A10", 26, 37, 0 },
    { "B0", 1000, 1414, 0 }, { "B1", 707, 1000, 0 }, { "B2", 500, 707, 0 }, { "B3", 353, 500, 0 },
    { "B4", 250, 353, 0 }, { "B5", 176, 250, 0 }, { "B6", 125, 176, 0 }, { "B7", 88, 125, 0 },
    { "B8", 62, 88, 0 }, { "B9", 44, 62, 0 }, { "B10", 31, 44, 0 },
    { "C0", 917, 1297, 0 }, { "C1", 648, 917, 0 }, { "C2", 458, 648, 0 }, { "C3", 324, 458, 0 },
    { "C4", 229, 324, 0 }, { "C5", 162, 229, 0 }, { "C6", 114, 162, 0 }, { "C7", 81, 114, 0 },
    { "C8", 57, 81, 0 }, { "C9", 40, 57, 0 }, { "C10", 28, 40, 0 },
    { "Letter", 8.5, 11, 1 }, { "Legal", 8.5, 14, 1 }, { "Tabloid", 11, 17, 1 }, { "Ledger", 17, 11, 1 },
    { "Executive", 7.25, 10.5, 1 }, { "Statement", 5.5, 8.5, 1 }, { "HalfLetter", 5.5, 8.5, 1 },
    { "Folio", 8.5, 13, 1 },
};

PE_EXPORT int32_t GetPaperSizePreset(const char* name, double* width, double* height)
{
    PE_GUARD;
    for (size_t i = 0; i < sizeof g_papers / sizeof g_papers[0]; i++) {
        if (strcasecmp(g_papers[i].name, name ? name : "") != 0)
            continue;
        double unit = g_papers[i].inches ? 72.0 : 72.0 / 25.4;
        *width = g_papers[i].w * unit;
        *height = g_papers[i].h * unit;
        return 0;
    }
    return pe_fail("unknown paper size '%s'", name ? name : "");
}
