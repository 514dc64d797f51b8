/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * images.c: rendering a page and reading the images on a page, both handed out as PNG files (the
 * managed side decodes them with ImageSharp).
 */
#include "engine.h"

#include <stdlib.h>
#include <string.h>

static uint32_t crc_table[256];

static uint32_t crc32_update(uint32_t crc, const unsigned char* p, size_t n)
{
    if (!crc_table[1])
        for (uint32_t i = 0; i < 256; i++) {
            uint32_t c = i;
            for (int k = 0; k < 8; k++)
                c = c & 1 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
            crc_table[i] = c;
        }
    crc = ~crc;
    while (n--)
        crc = crc_table[(crc ^ *p++) & 0xFF] ^ (crc >> 8);
    return ~crc;
}

static void put32(pe_buf* b, uint32_t v)
{
    unsigned char c[4] = { (unsigned char)(v >> 24), (unsigned char)(v >> 16), (unsigned char)(v >> 8), (unsigned char)v };
    pe_buf_put(b, c, 4);
}

static void png_chunk(pe_buf* b, const char* type, const unsigned char* data, size_t n)
{
    put32(b, (uint32_t)n);
    size_t at = b->len;
    pe_buf_put(b, type, 4);
    pe_buf_put(b, data, n);
    put32(b, crc32_update(0, b->data + at, n + 4));
}

/* Writes an 8-bit RGBA PNG (zlib stream of stored blocks) of a PDFium bitmap. */
int pe_png(FPDF_BITMAP bmp, int rgba_order, pe_buf* out)
{
    int w = FPDFBitmap_GetWidth(bmp), h = FPDFBitmap_GetHeight(bmp), stride = FPDFBitmap_GetStride(bmp);
    int format = FPDFBitmap_GetFormat(bmp);
    const unsigned char* px = FPDFBitmap_GetBuffer(bmp);
    int bpp = format == FPDFBitmap_Gray ? 1 : format == FPDFBitmap_BGR ? 3 : 4;
    if (!px || w <= 0 || h <= 0 || format < FPDFBitmap_Gray || format > 5)
        return pe_fail("unsupported bpp value (bitmap format %d)", format);

    size_t row = (size_t)w * 4 + 1, raw_len = row * (size_t)h;
    unsigned char* raw = malloc(raw_len);
    if (!raw)
        return pe_fail("out of memory");
    for (int y = 0; y < h; y++) {
        unsigned char* o = raw + row * (size_t)y;
        const unsigned char* s = px + (size_t)stride * (size_t)y;
        *o++ = 0;
        for (int x = 0; x < w; x++, s += bpp, o += 4) {
            if (bpp == 1) {
                o[0] = o[1] = o[2] = s[0];
                o[3] = 255;
            } else {
                o[0] = rgba_order ? s[0] : s[2];
                o[1] = s[1];
                o[2] = rgba_order ? s[2] : s[0];
                o[3] = format == FPDFBitmap_BGRA || format == 5 ? s[3] : 255;
            }
        }
    }

    static const unsigned char sig[8] = { 0x89, 'P', 'N', 'G', '\r', '\n', 0x1A, '\n' };
    unsigned char ihdr[13] = { 0 };
    ihdr[0] = (unsigned char)(w >> 24); ihdr[1] = (unsigned char)(w >> 16); ihdr[2] = (unsigned char)(w >> 8); ihdr[3] = (unsigned char)w;
    ihdr[4] = (unsigned char)(h >> 24); ihdr[5] = (unsigned char)(h >> 16); ihdr[6] = (unsigned char)(h >> 8); ihdr[7] = (unsigned char)h;
    ihdr[8] = 8;   /* bit depth */
    ihdr[9] = 6;   /* RGBA */
    out->len = 0;
    pe_buf_put(out, sig, 8);
    png_chunk(out, "IHDR", ihdr, sizeof ihdr);

    pe_buf z = { 0 };
    unsigned char zh[2] = { 0x78, 0x01 };
    pe_buf_put(&z, zh, 2);
    uint32_t a = 1, bsum = 0;
    for (size_t i = 0; i < raw_len; i++) {
        a = (a + raw[i]) % 65521;
        bsum = (bsum + a) % 65521;
    }
    for (size_t at = 0; at < raw_len || raw_len == 0;) {
        size_t n = raw_len - at > 65535 ? 65535 : raw_len - at;
        unsigned char hdr[5] = { (unsigned char)(at + n == raw_len), (unsigned char)n, (unsigned char)(n >> 8),
                                 (unsigned char)~n, (unsigned char)(~n >> 8) };
        pe_buf_put(&z, hdr, 5);
        pe_buf_put(&z, raw + at, n);
        at += n;
        if (raw_len == 0)
            break;
    }
    put32(&z, (bsum << 16) | a);
    free(raw);
    png_chunk(out, "IDAT", z.data, z.len);
    pe_buf_free(&z);
    png_chunk(out, "IEND", NULL, 0);
    return 0;
}

static int bitmap_out(FPDF_BITMAP bmp, int rgba_order, void** bytes)
{
    pe_buf b = { 0 };
    int r = pe_png(bmp, rgba_order, &b);
    if (r == 0) {
        *bytes = pe_buf_out(&b, &r);
        if (!*bytes)
            r = pe_fail("out of memory");
    }
    pe_buf_free(&b);
    return r;
}

/* Renders the page on white into width x height pixels; flags are PDFium's render flags. The
 * page's own rotation (given as rotation, quarter turns) is applied by PDFium, so an odd quarter
 * turn swaps the bitmap's sides. Out: PNG file; returns its length. */
PE_EXPORT int32_t RenderPageBitmap(int32_t id, int32_t pageIndex, int32_t width, int32_t height, int32_t rotation,
                                   int32_t flags, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    if (width <= 0 || height <= 0)
        return pe_fail("invalid bitmap size %dx%d", width, height);
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    if (rotation & 1) {
        int t = width;
        width = height;
        height = t;
    }
    FPDF_BITMAP bmp = FPDFBitmap_Create(width, height, 1);
    if (!bmp) {
        FPDF_ClosePage(page);
        return pe_fail("cannot make a %dx%d bitmap", width, height);
    }
    FPDFBitmap_FillRect(bmp, 0, 0, width, height, 0xFFFFFFFF);
    FPDF_RenderPageBitmap(bmp, page, 0, 0, width, height, 0, flags);
    FPDF_ClosePage(page);
    int r = bitmap_out(bmp, (flags & FPDF_REVERSE_BYTE_ORDER) != 0, bytes);
    FPDFBitmap_Destroy(bmp);
    return r;
}

int FPDFFormObj_CountObjects(FPDF_PAGEOBJECT form);
FPDF_PAGEOBJECT FPDFFormObj_GetObject(FPDF_PAGEOBJECT form, unsigned long index);

FS_MATRIX pe_matrix_mul(FS_MATRIX f, FS_MATRIX m)
{
    return (FS_MATRIX){ f.a * m.a + f.b * m.c, f.a * m.b + f.b * m.d, f.c * m.a + f.d * m.c,
                        f.c * m.b + f.d * m.d, f.e * m.a + f.f * m.c + m.e, f.e * m.b + f.f * m.d + m.f };
}

int pe_obj_box(FPDF_PAGEOBJECT obj, FS_MATRIX m, double* left, double* bottom, double* right, double* top)
{
    float l, b, r, t;
    if (!FPDFPageObj_GetBounds(obj, &l, &b, &r, &t))
        return 0;
    float xs[4] = { l, r, l, r }, ys[4] = { b, b, t, t };
    *left = *bottom = 1e30;
    *right = *top = -1e30;
    for (int i = 0; i < 4; i++) {
        double x = m.a * xs[i] + m.c * ys[i] + m.e, y = m.b * xs[i] + m.d * ys[i] + m.f;
        *left = x < *left ? x : *left;
        *right = x > *right ? x : *right;
        *bottom = y < *bottom ? y : *bottom;
        *top = y > *top ? y : *top;
    }
    return 1;
}

/* Images of the page or of a form object on it (DrawImages places its image in one), in content
 * order; *within is set to the matrix from the found image's form space to the page. */
static void find_images(FPDF_PAGE page, FPDF_PAGEOBJECT form, FS_MATRIX m, int n, int* k, FPDF_PAGEOBJECT* found,
                        FS_MATRIX* within)
{
    int total = form ? FPDFFormObj_CountObjects(form) : FPDFPage_CountObjects(page);
    for (int i = 0; i < total; i++) {
        FPDF_PAGEOBJECT obj = form ? FPDFFormObj_GetObject(form, (unsigned long)i) : FPDFPage_GetObject(page, i);
        int type = FPDFPageObj_GetType(obj);
        FS_MATRIX f;
        if (type == FPDF_PAGEOBJ_FORM && FPDFPageObj_GetMatrix(obj, &f)) {
            find_images(page, obj, pe_matrix_mul(f, m), n, k, found, within);
        } else if (type == FPDF_PAGEOBJ_IMAGE && (*k)++ == n) {
            *found = obj;
            *within = m;
        }
    }
}

FPDF_PAGEOBJECT pe_nth_image(FPDF_PAGE page, int n, int* count, FS_MATRIX* within)
{
    int k = 0;
    FPDF_PAGEOBJECT found = NULL;
    FS_MATRIX identity = { 1, 0, 0, 1, 0, 0 }, m = identity;
    find_images(page, NULL, identity, n, &k, &found, within ? within : &m);
    if (count)
        *count = k;
    return found;
}

PE_EXPORT int32_t GetPageImageCount(int32_t id, int32_t pageIndex)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    int count;
    pe_nth_image(page, -1, &count, NULL);
    FPDF_ClosePage(page);
    return count;
}

/* The imageIndex-th image of the page: options 0 = its own pixels, 1 = as drawn on the page.
 * Out: PNG file and the image's box (left, bottom, right, top in points); returns the length. */
PE_EXPORT int32_t GetPageImage(int32_t id, int32_t pageIndex, int32_t imageIndex, int32_t options, void** bytes,
                               double* left, double* bottom, double* right, double* top)
{
    PE_GUARD;
    *bytes = NULL;
    *left = *bottom = *right = *top = 0;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    int count;
    FS_MATRIX m;
    FPDF_PAGEOBJECT obj = pe_nth_image(page, imageIndex, &count, &m);
    if (!obj) {
        FPDF_ClosePage(page);
        return pe_fail("image index %d out of range (page %d has %d images)", imageIndex, pageIndex, count);
    }
    pe_obj_box(obj, m, left, bottom, right, top);
    FPDF_BITMAP bmp = options == 1 ? FPDFImageObj_GetRenderedBitmap(d->doc, page, obj) : FPDFImageObj_GetBitmap(obj);
    int res = bmp ? bitmap_out(bmp, 0, bytes) : pe_fail("unsupported bpp value: image %d could not be decoded", imageIndex);
    if (bmp)
        FPDFBitmap_Destroy(bmp);
    FPDF_ClosePage(page);
    return res;
}
