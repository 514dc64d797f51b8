/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * jpeg.c: compressing the images of a document. PDFium decodes each image (FPDFImageObj_GetBitmap)
 * and takes a JPEG file in its place (FPDFImageObj_LoadJpegFileInline); PDFium has no encoder, so
 * the engine has a plain baseline JPEG encoder (ITU T.81: 8x8 DCT, the standard quantisation
 * tables scaled by quality, Huffman tables made for each image, chroma sampled 2x2 unless full).
 */
#include "engine.h"

#include <math.h>
#include <stdlib.h>
#include <string.h>

FPDF_BOOL FPDFPageObj_HasTransparency(FPDF_PAGEOBJECT obj);
unsigned long FPDFImageObj_GetImageDataRaw(FPDF_PAGEOBJECT obj, void* buffer, unsigned long buflen);
FPDF_BOOL FPDFPage_RemoveObject(FPDF_PAGE page, FPDF_PAGEOBJECT obj);
int FPDFFormObj_CountObjects(FPDF_PAGEOBJECT form);
FPDF_PAGEOBJECT FPDFFormObj_GetObject(FPDF_PAGEOBJECT form, unsigned long index);
int pe_image_load_jpeg(FPDF_PAGE page, FPDF_PAGEOBJECT obj, const void* data, size_t len); /* pageobjects.c */

static const unsigned char g_luma[64] = {
    16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55, 14, 13, 16, 24, 40, 57, 69, 56,
    14, 17, 22, 29, 51, 87, 80, 62, 18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92,
    49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99 };
static const unsigned char g_chroma[64] = {
    17, 18, 24, 47, 99, 99, 99, 99, 18, 21, 26, 66, 99, 99, 99, 99, 24, 26, 56, 99, 99, 99, 99, 99,
    47, 66, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99,
    99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99 };

/* zigzag[k] = natural index of the k-th coefficient in zigzag order. */
static void zigzag_order(int zz[64])
{
    int k = 0;
    for (int s = 0; s < 15; s++)
        for (int i = 0; i < 8; i++) {
            int r = s & 1 ? i : s - i, c = s - r;   /* odd diagonals go down, even ones up */
            if (r >= 0 && r < 8 && c >= 0 && c < 8)
                zz[k++] = r * 8 + c;
        }
}

/* One entropy-coded symbol: table (0 DC luma, 1 AC luma, 2 DC chroma, 3 AC chroma), symbol and
 * the extra bits after its code. */
typedef struct {
    unsigned char table, symbol, nbits;
    uint16_t bits;
} jsym;

typedef struct {
    jsym* s;
    size_t n, cap;
    long freq[4][257];
} jsyms;

static void put_sym(jsyms* j, int table, int symbol, int value, int nbits)
{
    if (j->n == j->cap) {
        size_t cap = j->cap ? j->cap * 2 : 4096;
        jsym* s = realloc(j->s, cap * sizeof *s);
        if (!s)
            return;
        j->s = s;
        j->cap = cap;
    }
    j->s[j->n++] = (jsym){ (unsigned char)table, (unsigned char)symbol, (unsigned char)nbits, (uint16_t)value };
    j->freq[table][symbol]++;
}

static int category(int v)
{
    int n = 0;
    for (v = v < 0 ? -v : v; v; v >>= 1)
        n++;
    return n;
}

/* DCT, quantisation and the block's symbols. */
static void code_block(jsyms* j, const float* px, int stride, const int* q, const int* zz, const float cosv[8][8],
                       int* last_dc, int dc_table)
{
    float tmp[64], f[64];
    for (int y = 0; y < 8; y++)
        for (int u = 0; u < 8; u++) {
            float s = 0;
            for (int x = 0; x < 8; x++)
                s += (px[y * stride + x] - 128) * cosv[u][x];
            tmp[y * 8 + u] = s;
        }
    for (int v = 0; v < 8; v++)
        for (int u = 0; u < 8; u++) {
            float s = 0;
            for (int y = 0; y < 8; y++)
                s += tmp[y * 8 + u] * cosv[v][y];
            f[v * 8 + u] = s / 4;
        }
    int c[64];
    for (int k = 0; k < 64; k++)
        c[k] = (int)lroundf(f[zz[k]] / (float)q[zz[k]]);
    int diff = c[0] - *last_dc, n = category(diff);
    *last_dc = c[0];
    put_sym(j, dc_table, n, diff < 0 ? diff + (1 << n) - 1 : diff, n);
    int run = 0;
    for (int k = 1; k < 64; k++) {
        if (!c[k]) {
            run++;
            continue;
        }
        for (; run > 15; run -= 16)
            put_sym(j, dc_table + 1, 0xF0, 0, 0);
        n = category(c[k]);
        put_sym(j, dc_table + 1, run << 4 | n, c[k] < 0 ? c[k] + (1 << n) - 1 : c[k], n);
        run = 0;
    }
    if (run)
        put_sym(j, dc_table + 1, 0x00, 0, 0);
}

/* Huffman table of the frequencies (T.81 K.2): bits[1..16], vals; codes/sizes per symbol. */
static int huffman(long* freq_in, unsigned char bits[17], unsigned char vals[256], uint16_t code[256], unsigned char size[256])
{
    long freq[257];
    int codesize[257], others[257], count[33] = { 0 };
    memcpy(freq, freq_in, sizeof freq);
    freq[256] = 1;   /* keeps the all-ones code unused */
    for (int i = 0; i < 257; i++) {
        codesize[i] = 0;
        others[i] = -1;
    }
    for (;;) {
        int v1 = -1, v2 = -1;
        for (int i = 0; i < 257; i++)
            if (freq[i] && (v1 < 0 || freq[i] <= freq[v1]))
                v1 = i;
        for (int i = 0; i < 257; i++)
            if (freq[i] && i != v1 && (v2 < 0 || freq[i] <= freq[v2]))
                v2 = i;
        if (v2 < 0)
            break;
        freq[v1] += freq[v2];
        freq[v2] = 0;
        for (codesize[v1]++; others[v1] >= 0; codesize[v1]++)
            v1 = others[v1];
        others[v1] = v2;
        for (codesize[v2]++; others[v2] >= 0; codesize[v2]++)
            v2 = others[v2];
    }
    for (int i = 0; i < 257; i++)
        if (codesize[i])
            count[codesize[i] > 32 ? 32 : codesize[i]]++;
    for (int i = 32; i > 16; i--)
        while (count[i] > 0) {
            int j = i - 2;
            while (count[j] == 0)
                j--;
            count[i] -= 2;
            count[i - 1]++;
            count[j + 1] += 2;
            count[j]--;
        }
    int i = 16;
    while (i > 0 && count[i] == 0)
        i--;
    count[i]--;   /* the reserved symbol */
    int nvals = 0;
    for (int len = 1; len <= 32; len++)
        for (int s = 0; s < 256; s++)
            if (codesize[s] == len)
                vals[nvals++] = (unsigned char)s;
    int k = 0, c = 0;
    bits[0] = 0;
    for (int len = 1; len <= 16; len++, c <<= 1) {
        bits[len] = (unsigned char)count[len];
        for (int m = 0; m < count[len]; m++, k++, c++) {
            code[vals[k]] = (uint16_t)c;
            size[vals[k]] = (unsigned char)len;
        }
    }
    return nvals;
}

typedef struct {
    pe_buf* out;
    uint32_t acc;
    int n;
} bitw;

static void put_bits(bitw* b, uint32_t v, int n)
{
    for (int i = n - 1; i >= 0; i--) {
        b->acc = b->acc << 1 | (v >> i & 1);
        if (++b->n == 8) {
            unsigned char c = (unsigned char)b->acc;
            pe_buf_put(b->out, &c, 1);
            if (c == 0xFF)
                pe_buf_put(b->out, "", 1);
            b->acc = 0;
            b->n = 0;
        }
    }
}

static void put16(pe_buf* b, int v)
{
    unsigned char c[2] = { (unsigned char)(v >> 8), (unsigned char)v };
    pe_buf_put(b, c, 2);
}

/* Encodes the bitmap (gray or BGR/BGRx/BGRA, alpha ignored) as a baseline JPEG file. */
static int jpeg_encode(FPDF_BITMAP bmp, int quality, int full_chroma, pe_buf* out)
{
    int w = FPDFBitmap_GetWidth(bmp), h = FPDFBitmap_GetHeight(bmp), stride = FPDFBitmap_GetStride(bmp);
    int fmt = FPDFBitmap_GetFormat(bmp), bpp = fmt == FPDFBitmap_Gray ? 1 : fmt == FPDFBitmap_BGR ? 3 : 4;
    const unsigned char* px = FPDFBitmap_GetBuffer(bmp);
    if (!px || w <= 0 || h <= 0 || w > 65535 || h > 65535 || fmt < FPDFBitmap_Gray || fmt > 4)
        return -1;
    int ncomp = bpp == 1 ? 1 : 3, mcu = ncomp == 3 && !full_chroma ? 16 : 8;
    int pw = (w + mcu - 1) / mcu * mcu, ph = (h + mcu - 1) / mcu * mcu;
    float* plane[3] = { NULL, NULL, NULL };
    for (int c = 0; c < ncomp; c++)
        if (!(plane[c] = malloc((size_t)pw * (size_t)ph * sizeof(float)))) {
            for (int k = 0; k < c; k++)
                free(plane[k]);
            return pe_fail("out of memory");
        }
    for (int y = 0; y < ph; y++)
        for (int x = 0; x < pw; x++) {   /* edges repeated into the padding */
            const unsigned char* p = px + (size_t)(y < h ? y : h - 1) * (size_t)stride + (size_t)(x < w ? x : w - 1) * (size_t)bpp;
            size_t at = (size_t)y * (size_t)pw + (size_t)x;
            if (ncomp == 1) {
                plane[0][at] = p[0];
                continue;
            }
            float b = p[0], g = p[1], r = p[2];
            plane[0][at] = 0.299f * r + 0.587f * g + 0.114f * b;
            plane[1][at] = -0.168736f * r - 0.331264f * g + 0.5f * b + 128;
            plane[2][at] = 0.5f * r - 0.418688f * g - 0.081312f * b + 128;
        }
    if (mcu == 16)   /* chroma averaged over 2x2, kept in the top-left quarter of its plane */
        for (int c = 1; c < 3; c++)
            for (int y = 0; y < ph / 2; y++)
                for (int x = 0; x < pw / 2; x++) {
                    float* s = plane[c] + (size_t)(2 * y) * (size_t)pw + (size_t)(2 * x);
                    plane[c][(size_t)y * (size_t)pw + (size_t)x] = (s[0] + s[1] + s[pw] + s[pw + 1]) / 4;
                }

    quality = quality < 1 ? 1 : quality > 100 ? 100 : quality;
    int scale = quality < 50 ? 5000 / quality : 200 - 2 * quality, q[2][64], zz[64];
    for (int k = 0; k < 64; k++) {
        q[0][k] = (g_luma[k] * scale + 50) / 100;
        q[1][k] = (g_chroma[k] * scale + 50) / 100;
        for (int t = 0; t < 2; t++)
            q[t][k] = q[t][k] < 1 ? 1 : q[t][k] > 255 ? 255 : q[t][k];
    }
    zigzag_order(zz);
    float cosv[8][8];
    for (int u = 0; u < 8; u++)
        for (int x = 0; x < 8; x++)
            cosv[u][x] = (float)((u ? 1 : M_SQRT1_2) * cos((2 * x + 1) * u * M_PI / 16));

    jsyms j;
    memset(&j, 0, sizeof j);
    int dc[3] = { 0, 0, 0 };
    for (int my = 0; my < ph; my += mcu)
        for (int mx = 0; mx < pw; mx += mcu) {
            for (int by = 0; by < mcu; by += 8)
                for (int bx = 0; bx < mcu; bx += 8)
                    code_block(&j, plane[0] + (size_t)(my + by) * (size_t)pw + (size_t)(mx + bx), pw, q[0], zz, cosv, &dc[0], 0);
            for (int c = 1; c < ncomp; c++) {
                int cy = mcu == 16 ? my / 2 : my, cx = mcu == 16 ? mx / 2 : mx;
                code_block(&j, plane[c] + (size_t)cy * (size_t)pw + (size_t)cx, pw, q[1], zz, cosv, &dc[c], 2);
            }
        }
    for (int c = 0; c < ncomp; c++)
        free(plane[c]);

    static const unsigned char soi[] = { 0xFF, 0xD8 };
    pe_buf_put(out, soi, 2);
    for (int t = 0; t < (ncomp == 3 ? 2 : 1); t++) {   /* DQT */
        unsigned char m[2] = { 0xFF, 0xDB };
        pe_buf_put(out, m, 2);
        put16(out, 67);
        unsigned char id = (unsigned char)t;
        pe_buf_put(out, &id, 1);
        for (int k = 0; k < 64; k++) {
            unsigned char v = (unsigned char)q[t][zz[k]];
            pe_buf_put(out, &v, 1);
        }
    }
    unsigned char sof[] = { 0xFF, 0xC0 };
    pe_buf_put(out, sof, 2);
    put16(out, 8 + 3 * ncomp);
    unsigned char p8 = 8, nc = (unsigned char)ncomp;
    pe_buf_put(out, &p8, 1);
    put16(out, h);
    put16(out, w);
    pe_buf_put(out, &nc, 1);
    for (int c = 0; c < ncomp; c++) {
        unsigned char comp[3] = { (unsigned char)(c + 1), (unsigned char)(c == 0 && mcu == 16 ? 0x22 : 0x11), (unsigned char)(c ? 1 : 0) };
        pe_buf_put(out, comp, 3);
    }
    uint16_t code[4][256];
    unsigned char size[4][256];
    for (int t = 0; t < (ncomp == 3 ? 4 : 2); t++) {   /* DHT */
        unsigned char bits[17], vals[256];
        int n = huffman(j.freq[t], bits, vals, code[t], size[t]);
        unsigned char m[2] = { 0xFF, 0xC4 }, cls = (unsigned char)((t & 1) << 4 | t >> 1);
        pe_buf_put(out, m, 2);
        put16(out, 3 + 16 + n);
        pe_buf_put(out, &cls, 1);
        pe_buf_put(out, bits + 1, 16);
        pe_buf_put(out, vals, (size_t)n);
    }
    unsigned char sos[] = { 0xFF, 0xDA };
    pe_buf_put(out, sos, 2);
    put16(out, 6 + 2 * ncomp);
    pe_buf_put(out, &nc, 1);
    for (int c = 0; c < ncomp; c++) {
        unsigned char comp[2] = { (unsigned char)(c + 1), (unsigned char)(c ? 0x11 : 0x00) };
        pe_buf_put(out, comp, 2);
    }
    static const unsigned char spectral[] = { 0, 63, 0 };
    pe_buf_put(out, spectral, 3);
    bitw b = { out, 0, 0 };
    for (size_t i = 0; i < j.n; i++) {
        jsym* s = &j.s[i];
        put_bits(&b, code[s->table][s->symbol], size[s->table][s->symbol]);
        put_bits(&b, s->bits, s->nbits);
    }
    put_bits(&b, 0x7F, (8 - b.n) % 8);
    static const unsigned char eoi[] = { 0xFF, 0xD9 };
    pe_buf_put(out, eoi, 2);
    free(j.s);
    return 0;
}

/* A copy of the bitmap scaled down to w x h (box filter), BGRx. */
static FPDF_BITMAP scale_down(FPDF_BITMAP bmp, int w, int h)
{
    int sw = FPDFBitmap_GetWidth(bmp), sh = FPDFBitmap_GetHeight(bmp), ss = FPDFBitmap_GetStride(bmp);
    int fmt = FPDFBitmap_GetFormat(bmp), bpp = fmt == FPDFBitmap_Gray ? 1 : fmt == FPDFBitmap_BGR ? 3 : 4;
    FPDF_BITMAP out = FPDFBitmap_Create(w, h, 0);
    const unsigned char* s = FPDFBitmap_GetBuffer(bmp);
    unsigned char* o = out ? FPDFBitmap_GetBuffer(out) : NULL;
    if (!o)
        return out;
    for (int y = 0; y < h; y++)
        for (int x = 0; x < w; x++) {
            int x0 = x * sw / w, x1 = (x + 1) * sw / w, y0 = y * sh / h, y1 = (y + 1) * sh / h;
            long sum[3] = { 0, 0, 0 }, n = 0;
            for (int yy = y0; yy < (y1 > y0 ? y1 : y0 + 1); yy++)
                for (int xx = x0; xx < (x1 > x0 ? x1 : x0 + 1); xx++, n++)
                    for (int c = 0; c < 3; c++)
                        sum[c] += s[(size_t)yy * (size_t)ss + (size_t)xx * (size_t)bpp + (size_t)(bpp == 1 ? 0 : c)];
            unsigned char* p = o + (size_t)y * (size_t)FPDFBitmap_GetStride(out) + (size_t)x * 4;
            for (int c = 0; c < 3; c++)
                p[c] = (unsigned char)(sum[c] / n);
            p[3] = 255;
        }
    return out;
}

/* Whether obj is in the form object (or in one inside it). */
static int holds(FPDF_PAGEOBJECT form, FPDF_PAGEOBJECT obj)
{
    for (int i = 0; i < FPDFFormObj_CountObjects(form); i++) {
        FPDF_PAGEOBJECT o = FPDFFormObj_GetObject(form, (unsigned long)i);
        if (o == obj || (FPDFPageObj_GetType(o) == FPDF_PAGEOBJ_FORM && holds(o, obj)))
            return 1;
    }
    return 0;
}

/* Makes obj one of the page's: the form object holding it is replaced by its objects. */
static void to_page(FPDF_PAGE page, FPDF_PAGEOBJECT obj)
{
    FS_MATRIX identity = { 1, 0, 0, 1, 0, 0 };
    for (int i = 0; i < FPDFPage_CountObjects(page); i++) {
        FPDF_PAGEOBJECT top = FPDFPage_GetObject(page, i);
        if (FPDFPageObj_GetType(top) == FPDF_PAGEOBJ_FORM && holds(top, obj) && FPDFPage_RemoveObject(page, top)) {
            pe_unform(page, top, identity, i);
            return;
        }
    }
}

/* Re-encodes each opaque image of the pages (in form objects too) as a JPEG of the quality (1..100) where that is
 * smaller; useVisible first scales images down to their size on the page (150 dpi, 300 with
 * highQualitySampling, which also keeps full chroma). Returns 0. */
PE_EXPORT int32_t CompressImages(int32_t id, int32_t quality, int32_t useVisible, int32_t highQualitySampling)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (quality < 1 || quality > 100)
        return pe_fail("invalid quality %d (1 to 100)", quality);
    double dpi = highQualitySampling ? 300 : 150;
    for (int i = 0; i < FPDF_GetPageCount(d->doc); i++) {
        FPDF_PAGE page = pe_page(d, i);
        if (!page)
            return -1;
        int changed = 0, count;
        pe_nth_image(page, -1, &count, NULL);
        for (int k = 0; k < count; k++) {
            FS_MATRIX m;
            FPDF_PAGEOBJECT obj = pe_nth_image(page, k, NULL, &m);
            if (FPDFPageObj_HasTransparency(obj))
                continue;
            FPDF_BITMAP bmp = FPDFImageObj_GetBitmap(obj);
            if (!bmp)
                continue;
            float l, b, r, t;
            int w = FPDFBitmap_GetWidth(bmp), h = FPDFBitmap_GetHeight(bmp);
            if (useVisible && FPDFPageObj_GetBounds(obj, &l, &b, &r, &t)) {
                int vw = (int)ceil((r - l) * hypot(m.a, m.b) * dpi / 72), vh = (int)ceil((t - b) * hypot(m.c, m.d) * dpi / 72);
                if (vw > 0 && vh > 0 && vw < w && vh < h) {
                    FPDF_BITMAP small = scale_down(bmp, vw, vh);
                    if (small) {
                        FPDFBitmap_Destroy(bmp);
                        bmp = small;
                    }
                }
            }
            pe_buf jpg = { 0 };
            if (w >= 8 && h >= 8 && jpeg_encode(bmp, quality, highQualitySampling, &jpg) == 0 &&
                jpg.len < FPDFImageObj_GetImageDataRaw(obj, NULL, 0) &&
                (to_page(page, obj), pe_image_load_jpeg(page, obj, jpg.data, jpg.len) == 0))
                changed = 1;
            pe_buf_free(&jpg);
            FPDFBitmap_Destroy(bmp);
        }
        int ok = !changed || FPDFPage_GenerateContent(page);
        FPDF_ClosePage(page);
        if (!ok)
            return pe_fail("writing the page content failed");
    }
    return 0;
}
