/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * draw.c: drawing onto pages through PDFium's page objects: images (one, or one bitmap stamped
 * many times, as the watermarks are), lines, rectangles, divider lines and paths.
 */
#include "engine.h"

#include <stdlib.h>
#include <string.h>

typedef void* FPDF_XOBJECT;
typedef void* FPDF_PATHSEGMENT;

FPDF_BITMAP FPDFBitmap_CreateEx(int width, int height, int format, void* first_scan, int stride);
FPDF_PAGEOBJECT FPDFPageObj_NewImageObj(FPDF_DOCUMENT doc);
FPDF_BOOL FPDFImageObj_SetBitmap(FPDF_PAGE* pages, int count, FPDF_PAGEOBJECT obj, FPDF_BITMAP bitmap);
FPDF_BOOL FPDFImageObj_SetMatrix(FPDF_PAGEOBJECT obj, double a, double b, double c, double d, double e, double f);
FPDF_XOBJECT FPDF_NewXObjectFromPage(FPDF_DOCUMENT dest, FPDF_DOCUMENT src, int src_page_index);
void FPDF_CloseXObject(FPDF_XOBJECT xobject);
FPDF_PAGEOBJECT FPDF_NewFormObjectFromXObject(FPDF_XOBJECT xobject);
FPDF_PAGEOBJECT FPDFPageObj_CreateNewPath(float x, float y);
FPDF_PAGEOBJECT FPDFPageObj_CreateNewRect(float x, float y, float w, float h);
FPDF_BOOL FPDFPath_MoveTo(FPDF_PAGEOBJECT path, float x, float y);
FPDF_BOOL FPDFPath_LineTo(FPDF_PAGEOBJECT path, float x, float y);
FPDF_BOOL FPDFPath_BezierTo(FPDF_PAGEOBJECT path, float x1, float y1, float x2, float y2, float x3, float y3);
FPDF_BOOL FPDFPath_Close(FPDF_PAGEOBJECT path);
FPDF_BOOL FPDFPath_SetDrawMode(FPDF_PAGEOBJECT path, int fillmode, FPDF_BOOL stroke);
FPDF_BOOL FPDFPageObj_SetStrokeColor(FPDF_PAGEOBJECT obj, unsigned int r, unsigned int g, unsigned int b, unsigned int a);
FPDF_BOOL FPDFPageObj_SetStrokeWidth(FPDF_PAGEOBJECT obj, float width);
FPDF_BOOL FPDFPageObj_SetMatrix(FPDF_PAGEOBJECT obj, const FS_MATRIX* matrix);

/* A PDFium bitmap of the caller's pixels: R,G,B,A per pixel, rows top to bottom, stride width*4
 * (wire.md); bytesPerPixel 4 keeps the alpha channel, 3 drops it. */
static FPDF_BITMAP make_bitmap(const unsigned char* data, int length, double width, double height, int bpp)
{
    int w = (int)width, h = (int)height;
    if (w <= 0 || h <= 0 || !data) {
        pe_fail("invalid image of %gx%g pixels", width, height);
        return NULL;
    }
    if (length < 0 || (size_t)length < (size_t)w * (size_t)h * 4) {
        pe_fail("image data of %d bytes is too short for %dx%d pixels", length, w, h);
        return NULL;
    }
    if (bpp != 3 && bpp != 4) {
        pe_fail("unsupported bytes per pixel %d", bpp);
        return NULL;
    }
    FPDF_BITMAP bmp = FPDFBitmap_CreateEx(w, h, bpp == 4 ? FPDFBitmap_BGRA : FPDFBitmap_BGRx, NULL, 0);
    unsigned char* px = bmp ? FPDFBitmap_GetBuffer(bmp) : NULL;
    if (!px) {
        if (bmp)
            FPDFBitmap_Destroy(bmp);
        pe_fail("cannot make a %dx%d bitmap", w, h);
        return NULL;
    }
    int stride = FPDFBitmap_GetStride(bmp);
    for (int y = 0; y < h; y++) {
        const unsigned char* s = data + (size_t)y * (size_t)w * 4;
        unsigned char* o = px + (size_t)y * (size_t)stride;
        for (int x = 0; x < w; x++, s += 4, o += 4) {
            o[0] = s[2];
            o[1] = s[1];
            o[2] = s[0];
            o[3] = bpp == 4 ? s[3] : 255;
        }
    }
    return bmp;
}

/* A size of 0 or less falls back to the pixel size, one point per pixel. */
static double size_or(double desired, double pixels)
{
    return desired > 0 ? desired : pixels;
}

/* Draws the image with its lower left corner at x, y (points), desiredWidth x desiredHeight. */
PE_EXPORT int32_t DrawImage(int32_t id, int32_t pageIndex, const void* data, int32_t dataLength, double x, double y,
                            double width, double height, double desiredWidth, double desiredHeight, int32_t bytesPerPixel)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FPDF_BITMAP bmp = make_bitmap(data, dataLength, width, height, bytesPerPixel);
    FPDF_PAGEOBJECT obj = bmp ? FPDFPageObj_NewImageObj(d->doc) : NULL;
    if (!obj || !FPDFImageObj_SetBitmap(&page, 1, obj, bmp)) {
        if (obj)
            FPDFPageObj_Destroy(obj);
        if (bmp)
            FPDFBitmap_Destroy(bmp);
        FPDF_ClosePage(page);
        return bmp ? pe_fail("cannot make an image object") : -1;
    }
    FPDFBitmap_Destroy(bmp);
    FPDFImageObj_SetMatrix(obj, size_or(desiredWidth, width), 0, 0, size_or(desiredHeight, height), x, y);
    FPDFPage_InsertObject(page, obj);
    return pe_page_finish(page);
}

/* Stamps one image count times (page, x, y, size from the parallel arrays). The image is stored
 * once: a form XObject holding it is shared by every placement. */
PE_EXPORT int32_t DrawImages(int32_t id, int32_t count, const int32_t* pageIndices, const void* data, int32_t dataLength,
                             const double* xs, const double* ys, double width, double height, const double* desiredWidths,
                             const double* desiredHeights, int32_t bytesPerPixel)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (count <= 0)
        return 0;
    if (!pageIndices || !xs || !ys || !desiredWidths || !desiredHeights)
        return pe_fail("missing placement arrays");
    int pages = FPDF_GetPageCount(d->doc);
    for (int i = 0; i < count; i++)
        if (pageIndices[i] < 0 || pageIndices[i] >= pages)
            return pe_fail("page index %d out of range (document %d has %d pages)", pageIndices[i], id, pages);
    FPDF_BITMAP bmp = make_bitmap(data, dataLength, width, height, bytesPerPixel);
    if (!bmp)
        return -1;

    /* The image on a 1x1 page of a scratch document, made into a form XObject of this one. */
    FPDF_DOCUMENT tmp = FPDF_CreateNewDocument();
    FPDF_PAGE tpage = tmp ? FPDFPage_New(tmp, 0, 1, 1) : NULL;
    FPDF_PAGEOBJECT img = tpage ? FPDFPageObj_NewImageObj(tmp) : NULL;
    FPDF_XOBJECT xobj = NULL;
    if (img && FPDFImageObj_SetBitmap(&tpage, 1, img, bmp)) {
        FPDFImageObj_SetMatrix(img, 1, 0, 0, 1, 0, 0);
        FPDFPage_InsertObject(tpage, img);
        img = NULL;
        if (FPDFPage_GenerateContent(tpage))
            xobj = FPDF_NewXObjectFromPage(d->doc, tmp, 0);
    }
    if (img)
        FPDFPageObj_Destroy(img);
    if (tpage)
        FPDF_ClosePage(tpage);
    if (tmp)
        FPDF_CloseDocument(tmp);
    FPDFBitmap_Destroy(bmp);
    if (!xobj)
        return pe_fail("cannot make the image object");

    int r = 0, current = -1;
    FPDF_PAGE page = NULL;
    for (int i = 0; i < count && r == 0; i++) {
        if (pageIndices[i] != current) {
            if (page && (r = pe_page_finish(page)) < 0) {
                page = NULL;
                break;
            }
            current = pageIndices[i];
            if (!(page = pe_page(d, current))) {
                r = -1;
                break;
            }
        }
        FPDF_PAGEOBJECT form = FPDF_NewFormObjectFromXObject(xobj);
        if (!form) {
            r = pe_fail("cannot place the image");
            break;
        }
        FPDFPageObj_Transform(form, size_or(desiredWidths[i], width), 0, 0, size_or(desiredHeights[i], height), xs[i], ys[i]);
        FPDFPage_InsertObject(page, form);
    }
    if (page) {
        if (r == 0)
            r = pe_page_finish(page);
        else
            FPDF_ClosePage(page);
    }
    FPDF_CloseXObject(xobj);
    return r;
}

typedef struct {
    uint8_t r, g, b, a;
} pe_color;   /* IronSoftware.Pdfium.Marshalers.Color.ColorStruct, passed by value */

static int insert_path(int32_t id, int32_t pageIndex, FPDF_PAGEOBJECT path)
{
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page) {
        FPDFPageObj_Destroy(path);
        return -1;
    }
    FPDFPage_InsertObject(page, path);
    return pe_page_finish(page);
}

/* Returns 1. */
PE_EXPORT int32_t IRS_DrawLine(int32_t id, int32_t pageIndex, double x1, double y1, double x2, double y2, double width,
                               pe_color color)
{
    PE_GUARD;
    FPDF_PAGEOBJECT path = FPDFPageObj_CreateNewPath((float)x1, (float)y1);
    if (!path)
        return pe_fail("cannot make a path");
    FPDFPath_LineTo(path, (float)x2, (float)y2);
    FPDFPageObj_SetStrokeColor(path, color.r, color.g, color.b, color.a);
    FPDFPageObj_SetStrokeWidth(path, (float)(width > 0 ? width : 1));
    FPDFPath_SetDrawMode(path, 0, 1);
    return insert_path(id, pageIndex, path) < 0 ? -1 : 1;
}

/* Fills with fill_color and strokes with line_color (each when not fully transparent). Returns 1. */
PE_EXPORT int32_t IRS_DrawRectangle(int32_t id, int32_t pageIndex, double left, double bottom, double width, double height,
                                    pe_color line_color, pe_color fill_color, double line_width)
{
    PE_GUARD;
    FPDF_PAGEOBJECT path = FPDFPageObj_CreateNewRect((float)left, (float)bottom, (float)width, (float)height);
    if (!path)
        return pe_fail("cannot make a rectangle");
    int stroke = line_width > 0 && line_color.a > 0;
    FPDFPageObj_SetFillColor(path, fill_color.r, fill_color.g, fill_color.b, fill_color.a);
    FPDFPageObj_SetStrokeColor(path, line_color.r, line_color.g, line_color.b, line_color.a);
    if (stroke)
        FPDFPageObj_SetStrokeWidth(path, (float)line_width);
    FPDFPath_SetDrawMode(path, fill_color.a > 0 ? 2 : 0, stroke);
    return insert_path(id, pageIndex, path) < 0 ? -1 : 1;
}

/* A horizontal line at height across the page between the margins (points). */
PE_EXPORT int32_t DrawDividerLine(int32_t id, int32_t pageIndex, double height, double marginLeft, double marginRight,
                                  int32_t r, int32_t g, int32_t b, int32_t a)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FS_RECTF box;
    FPDF_GetPageBoundingBox(page, &box);
    FPDF_PAGEOBJECT path = FPDFPageObj_CreateNewPath(box.left + (float)marginLeft, (float)height);
    FPDFPath_LineTo(path, box.right - (float)marginRight, (float)height);
    FPDFPageObj_SetStrokeColor(path, (unsigned)r, (unsigned)g, (unsigned)b, (unsigned)a);
    FPDFPageObj_SetStrokeWidth(path, 1);
    FPDFPath_SetDrawMode(path, 0, 1);
    FPDFPage_InsertObject(page, path);
    return pe_page_finish(page);
}

/* A path object of the struct's segments (three BezierTo segments make one curve), fill mode,
 * stroke, colours and matrix. */
FPDF_PAGEOBJECT pe_path_make(const pe_path_object* p)
{
    int n = p->SegmentCount > 0 && p->Segments ? p->SegmentCount : 0;
    const pe_path_segment* s = p->Segments;
    int start = n && s[0].Type == 2;
    FPDF_PAGEOBJECT path = FPDFPageObj_CreateNewPath(start ? s[0].X : 0, start ? s[0].Y : 0);
    if (!path) {
        pe_fail("cannot make a path");
        return NULL;
    }
    for (int i = start; i < n; i++) {
        if (s[i].Type == 1 && i + 2 < n) {
            FPDFPath_BezierTo(path, s[i].X, s[i].Y, s[i + 1].X, s[i + 1].Y, s[i + 2].X, s[i + 2].Y);
            i += 2;
        } else if (s[i].Type == 2) {
            FPDFPath_MoveTo(path, s[i].X, s[i].Y);
        } else {
            FPDFPath_LineTo(path, s[i].X, s[i].Y);
        }
        if (s[i].Close)
            FPDFPath_Close(path);
    }
    FPDFPageObj_SetFillColor(path, p->FillR, p->FillG, p->FillB, p->FillA);
    FPDFPageObj_SetStrokeColor(path, p->StrokeR, p->StrokeG, p->StrokeB, p->StrokeA);
    FPDFPath_SetDrawMode(path, p->FillMode >= 0 && p->FillMode <= 2 ? p->FillMode : 0, p->IsStroked != 0);
    if (p->MatrixA || p->MatrixB || p->MatrixC || p->MatrixD) {
        FS_MATRIX m = { (float)p->MatrixA, (float)p->MatrixB, (float)p->MatrixC, (float)p->MatrixD, (float)p->MatrixE,
                        (float)p->MatrixF };
        FPDFPageObj_SetMatrix(path, &m);
    }
    return path;
}

PE_EXPORT int32_t DrawPath(int32_t id, int32_t pageIndex, const pe_path_object* path_obj)
{
    PE_GUARD;
    if (!path_obj)
        return pe_fail("no path given");
    FPDF_PAGEOBJECT path = pe_path_make(path_obj);
    return path ? insert_path(id, pageIndex, path) : -1;
}
