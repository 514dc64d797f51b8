/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * signatures.c: digital signatures. Adding one is an object edit (a signature field and its value
 * with a /Contents placeholder holding the CMS the managed side made, and a /ByteRange
 * placeholder); each save then writes the real byte range of the saved bytes into them and keeps
 * it for GetSignatureByteRange (the managed side writes the new CMS at byteRange[1] + 1). Reading
 * goes through PDFium's FPDFSignatureObj_* (name and location from the value's dictionary).
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void* FPDF_SIGNATURE;

int FPDF_GetSignatureCount(FPDF_DOCUMENT doc);
FPDF_SIGNATURE FPDF_GetSignatureObject(FPDF_DOCUMENT doc, int index);
unsigned long FPDFSignatureObj_GetContents(FPDF_SIGNATURE sig, void* buffer, unsigned long length);
int FPDFSignatureObj_GetByteRange(FPDF_SIGNATURE sig, int* buffer, unsigned long length);
unsigned long FPDFSignatureObj_GetSubFilter(FPDF_SIGNATURE sig, char* buffer, unsigned long length);
unsigned long FPDFSignatureObj_GetReason(FPDF_SIGNATURE sig, void* buffer, unsigned long length);
unsigned long FPDFSignatureObj_GetTime(FPDF_SIGNATURE sig, char* buffer, unsigned long length);
unsigned int FPDFSignatureObj_GetDocMDPPermission(FPDF_SIGNATURE sig);
FPDF_PAGEOBJECT FPDFPageObj_NewImageObj(FPDF_DOCUMENT doc);
FPDF_BOOL FPDFImageObj_SetBitmap(FPDF_PAGE* pages, int count, FPDF_PAGEOBJECT obj, FPDF_BITMAP bitmap);
FPDF_BOOL FPDFImageObj_SetMatrix(FPDF_PAGEOBJECT obj, double a, double b, double c, double d, double e, double f);
int pe_image_load_jpeg(FPDF_PAGE page, FPDF_PAGEOBJECT obj, const void* data, size_t len); /* pageobjects.c */

/* The signatures this engine added: their value and field objects and, after a save, the byte
 * range written into it. */
typedef struct sig_entry {
    int index, value, field;
    int32_t range[4];
    int has_range;
} sig_entry;

typedef struct sig_list {
    sig_entry e[64];
    int count;
} sig_list;

static sig_entry* entry_of(pe_doc* d, int index)
{
    sig_list* l = pe_slot_peek(d, PE_SLOT_SIGNATURES);
    for (int i = 0; l && i < l->count; i++)
        if (l->e[i].index == index)
            return &l->e[i];
    return NULL;
}

/* The byte range of each signature the engine added, from the bytes just saved; written into
 * their /ByteRange placeholders (padded to the same length). */
void pe_signatures_patch(pe_doc* d, pe_buf* out)
{
    sig_list* l = pe_slot_peek(d, PE_SLOT_SIGNATURES);
    pe_pdf p;
    if (!l || !l->count || pe_pdf_parse(&p, out->data, out->len) < 0)
        return;
    for (int i = 0; i < l->count; i++) {
        sig_entry* e = &l->e[i];
        const char *body, *br, *ct;
        size_t len, brlen, ctlen;
        e->has_range = 0;
        if (pe_pdf_body(&p, e->value, &body, &len) < 0 || pe_dict_find(body, len, "/ByteRange", &br, &brlen) < 0 ||
            pe_dict_find(body, len, "/Contents", &ct, &ctlen) < 0 || *ct != '<' || *br != '[')
            continue;
        size_t lt = (size_t)((const unsigned char*)ct - out->data), gt = lt + ctlen;
        e->range[0] = 0;
        e->range[1] = (int32_t)lt;
        e->range[2] = (int32_t)gt;
        e->range[3] = (int32_t)(out->len - gt);
        char text[64];
        int n = snprintf(text, sizeof text, "[%d %d %d %d", e->range[0], e->range[1], e->range[2], e->range[3]);
        if ((size_t)n + 1 > brlen)
            continue;
        char* at = (char*)br;
        memset(at, ' ', brlen);
        memcpy(at, text, (size_t)n);
        at[brlen - 1] = ']';
        e->has_range = 1;
    }
    pe_pdf_free(&p);
}

/* ---------------------------------------------------------------- adding */

typedef struct {
    int page;
    const char *field, *name, *contact, *date, *reason, *location, *filter, *subfilter;
    const unsigned char* contents;
    int contents_len, perms;
    int value, field_num;
} sig_add;

static void put_text_key(pe_buf* b, const char* key, const char* v)
{
    if (!v || !*v)
        return;
    pe_buf_printf(b, " %s ", key);
    pe_buf_pdf_text(b, v);
}

static int edit_add(pe_doc* d, pe_pdfw* w, void* ctx)
{
    sig_add* a = ctx;
    int pages = FPDF_GetPageCount(d->doc);
    if (a->page < 0 || a->page >= pages)
        return pe_fail("page index %d out of range (document has %d pages)", a->page, pages);
    int root = pe_pdfw_root(w);
    int acro = root < 0 ? -1 : pe_pdfw_dict_obj(w, root, "/AcroForm", 1);
    if (acro < 0 || pe_pdfw_set(w, acro, "/SigFlags", "3") < 0)
        return -1;
    const char *body, *fv;
    size_t len, flen;
    int* fields = NULL;
    int nf = pe_pdfw_get(w, acro, &body, &len) == 0 && pe_pdfw_value(w, body, len, "/Fields", &fv, &flen) == 0 ?
             pe_ref_array(fv, flen, &fields) : 0;
    for (int i = 0; i < nf; i++) {
        const char* fb;
        size_t fl;
        char* t = NULL;
        const char* tv;
        size_t tl;
        if (pe_pdfw_get(w, fields[i], &fb, &fl) == 0 && pe_dict_find(fb, fl, "/T", &tv, &tl) == 0)
            t = pe_pdf_text(tv, tl);
        int same = t && strcmp(t, a->field) == 0;
        free(t);
        if (same) {
            free(fields);
            return pe_fail("a form field named '%s' already exists", a->field);
        }
    }
    free(fields);

    pe_buf b = { 0 };
    pe_buf_puts(&b, "<< /Type /Sig /Filter ");
    pe_buf_pdf_name(&b, *a->filter ? a->filter : "Adobe.PPKLite");
    pe_buf_puts(&b, " /SubFilter ");
    pe_buf_pdf_name(&b, *a->subfilter ? a->subfilter : "adbe.pkcs7.detached");
    put_text_key(&b, "/Name", a->name);
    put_text_key(&b, "/ContactInfo", a->contact);
    put_text_key(&b, "/M", a->date);
    put_text_key(&b, "/Reason", a->reason);
    put_text_key(&b, "/Location", a->location);
    if (a->perms >= 1 && a->perms <= 3)
        pe_buf_printf(&b, " /Reference [<< /Type /SigRef /TransformMethod /DocMDP /TransformParams"
                          " << /Type /TransformParams /P %d /V /1.2 >> >>]", a->perms);
    /* Placeholders as wide as the real range may get (PDFium writes numbers it read back shorter). */
    pe_buf_puts(&b, " /ByteRange [0 999999999 999999999 999999999] /Contents <");
    for (int i = 0; i < a->contents_len; i++)
        pe_buf_printf(&b, "%02X", a->contents[i]);
    pe_buf_puts(&b, "> >>");
    a->value = pe_pdfw_add(w, (const char*)b.data, b.len);
    int pn = pe_pdfw_page_num(w, a->page);
    b.len = 0;
    pe_buf_puts(&b, "<< /FT /Sig /T ");
    pe_buf_pdf_text(&b, a->field);
    pe_buf_printf(&b, " /V %d 0 R /Type /Annot /Subtype /Widget /Rect [0 0 0 0] /F 132 /P %d 0 R >>", a->value, pn);
    a->field_num = a->value < 0 ? -1 : pe_pdfw_add(w, (const char*)b.data, b.len);
    int r = a->field_num < 0 ? -1 : pe_pdfw_array_ref(w, acro, "/Fields", a->field_num, 0);
    if (r == 0)
        r = pe_pdfw_array_ref(w, pn, "/Annots", a->field_num, 0);
    if (r == 0 && a->perms >= 1 && a->perms <= 3) {
        b.len = 0;
        pe_buf_printf(&b, "<< /DocMDP %d 0 R >>", a->value);
        r = pe_pdfw_set(w, root, "/Perms", (const char*)b.data);
    }
    pe_buf_free(&b);
    return r;
}

/* Returns the new signature's 1-based index among the document's signatures. */
PE_EXPORT int32_t AddSignature(int32_t id, int32_t pageIndex, const char* fieldName, const char* signName,
                               const char* signContactInfo, const char* signDate, const char* signReason,
                               const char* signLocation, const char* filter, const char* subFilter, const void* contents,
                               int32_t contentsLen, const void* byteRange, int32_t byteRangeLen, int32_t perms)
{
    PE_GUARD;
    (void)byteRange;
    (void)byteRangeLen;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (!contents || contentsLen <= 0)
        return pe_fail("no signature contents given");
    char field[64];
    if (!fieldName || !*fieldName)
        snprintf(field, sizeof field, "Signature%d", FPDF_GetSignatureCount(d->doc) + 1);
    sig_add a = { pageIndex < 0 ? 0 : pageIndex, fieldName && *fieldName ? fieldName : field, signName, signContactInfo,
                  signDate, signReason, signLocation, filter ? filter : "", subFilter ? subFilter : "", contents,
                  contentsLen, perms, 0, 0 };
    if (pe_doc_edit(d, edit_add, &a) < 0)
        return -1;
    int index = FPDF_GetSignatureCount(d->doc);
    sig_list* l = pe_slot(d, PE_SLOT_SIGNATURES, sizeof *l, NULL);
    if (l && l->count < 64) {
        sig_entry* e = &l->e[l->count++];
        memset(e, 0, sizeof *e);
        e->index = index - 1;
        e->value = a.value;
        e->field = a.field_num;
    }
    return index;
}

/* ---------------------------------------------------------------- the signature's image */

static int edit_rect(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)d;
    const double* r = ctx;
    char rect[128];
    snprintf(rect, sizeof rect, "[%.4f %.4f %.4f %.4f]", r[1], r[2], r[1] + r[3], r[2] + r[4]);
    return pe_pdfw_set(w, (int)r[0], "/Rect", rect);
}

/* Draws the JPEG (with its alpha, one byte per pixel, when given) at x, y in desiredWidth x
 * desiredHeight points; the signature's widget takes that place. */
PE_EXPORT int32_t AddSignatureImage(int32_t id, int32_t pageIndex, int32_t signatureIndex, const void* data,
                                    int32_t dataLength, double x, double y, double width, double height,
                                    double desiredWidth, double desiredHeight, int32_t bytesPerPixel, int32_t isJpeg,
                                    const uint8_t* alpha, int32_t alphaLength)
{
    PE_GUARD;
    (void)bytesPerPixel;
    if (!isJpeg)
        return pe_fail("the signature image must be a JPEG file");
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FPDF_PAGEOBJECT obj = FPDFPageObj_NewImageObj(d->doc);
    if (!obj || pe_image_load_jpeg(page, obj, data, (size_t)(dataLength > 0 ? dataLength : 0)) < 0) {
        if (obj)
            FPDFPageObj_Destroy(obj);
        FPDF_ClosePage(page);
        return -1;
    }
    int w = (int)width, h = (int)height;
    if (alpha && alphaLength >= w * h && w > 0 && h > 0) {   /* the pixels again, with their alpha */
        FPDF_BITMAP rgb = FPDFImageObj_GetBitmap(obj);
        FPDF_BITMAP bgra = rgb ? FPDFBitmap_Create(w, h, 1) : NULL;
        if (bgra && FPDFBitmap_GetWidth(rgb) == w && FPDFBitmap_GetHeight(rgb) == h) {
            int fmt = FPDFBitmap_GetFormat(rgb), bpp = fmt == FPDFBitmap_Gray ? 1 : fmt == FPDFBitmap_BGR ? 3 : 4;
            const unsigned char* s = FPDFBitmap_GetBuffer(rgb);
            unsigned char* o = FPDFBitmap_GetBuffer(bgra);
            for (int yy = 0; yy < h; yy++)
                for (int xx = 0; xx < w; xx++) {
                    const unsigned char* sp = s + (size_t)yy * (size_t)FPDFBitmap_GetStride(rgb) + (size_t)xx * (size_t)bpp;
                    unsigned char* op = o + (size_t)yy * (size_t)FPDFBitmap_GetStride(bgra) + (size_t)xx * 4;
                    op[0] = sp[0];
                    op[1] = bpp == 1 ? sp[0] : sp[1];
                    op[2] = bpp == 1 ? sp[0] : sp[2];
                    op[3] = alpha[(size_t)yy * (size_t)w + (size_t)xx];
                }
            FPDFImageObj_SetBitmap(&page, 1, obj, bgra);
        }
        if (bgra)
            FPDFBitmap_Destroy(bgra);
        if (rgb)
            FPDFBitmap_Destroy(rgb);
    }
    double dw = desiredWidth > 0 ? desiredWidth : width, dh = desiredHeight > 0 ? desiredHeight : height;
    FPDFImageObj_SetMatrix(obj, dw, 0, 0, dh, x, y);
    FPDFPage_InsertObject(page, obj);
    if (pe_page_finish(page) < 0)
        return -1;
    sig_entry* e = entry_of(d, signatureIndex);
    double rect[5] = { e ? e->field : 0, x, y, dw, dh };
    return e ? pe_doc_edit(d, edit_rect, rect) : 0;
}

/* ---------------------------------------------------------------- reading */

/* Out: int32[] of the signature's byte range (the one last saved for a signature added here);
 * returns its length in bytes. */
PE_EXPORT int32_t GetSignatureByteRange(int32_t id, int32_t index, void** byteRange)
{
    PE_GUARD;
    *byteRange = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    sig_entry* e = entry_of(d, index);
    int32_t* out;
    if (e && e->has_range) {
        if (!(out = pe_out(sizeof e->range)))
            return pe_fail("out of memory");
        memcpy(out, e->range, sizeof e->range);
        *byteRange = out;
        return (int32_t)sizeof e->range;
    }
    if (e)
        return pe_fail("signature %d has no byte range before the document is saved", index);
    FPDF_SIGNATURE sig = index >= 0 && index < FPDF_GetSignatureCount(d->doc) ? FPDF_GetSignatureObject(d->doc, index) : NULL;
    int n = sig ? FPDFSignatureObj_GetByteRange(sig, NULL, 0) : 0;
    if (n <= 0)
        return pe_fail("signature %d not found (document %d has %d)", index, id, FPDF_GetSignatureCount(d->doc));
    if (!(out = pe_out((size_t)n * sizeof *out)))
        return pe_fail("out of memory");
    FPDFSignatureObj_GetByteRange(sig, out, (unsigned long)n);
    *byteRange = out;
    return n * (int32_t)sizeof *out;
}

/* /Name and /Location of the value of each top-level signature field (PDFium's order). */
static int names_of(pe_doc* d, char*** names, char*** locations, int count)
{
    *names = calloc((size_t)count + 1, sizeof **names);
    *locations = calloc((size_t)count + 1, sizeof **locations);
    if (!*names || !*locations)
        return pe_fail("out of memory");
    pe_buf full = { 0 };
    pe_pdf p;
    pe_pdfw w;
    int r = pe_doc_parse(d, &full, &p);
    pe_pdfw_init(&w, &p);
    int root = r == 0 ? pe_pdfw_root(&w) : -1;
    const char *body, *av, *fv;
    size_t len, alen, flen;
    int* fields = NULL;
    int nf = root > 0 && pe_pdfw_get(&w, root, &body, &len) == 0 && pe_pdfw_value(&w, body, len, "/AcroForm", &av, &alen) == 0 &&
             pe_pdfw_value(&w, av, alen, "/Fields", &fv, &flen) == 0 ? pe_ref_array(fv, flen, &fields) : 0;
    for (int i = 0, k = 0; i < nf && k < count; i++) {
        const char *fb, *v, *vb;
        size_t fl, vlen, vbl;
        if (pe_pdfw_get(&w, fields[i], &fb, &fl) < 0 || pe_dict_find(fb, fl, "/FT", &v, &vlen) < 0 || vlen != 4 ||
            memcmp(v, "/Sig", 4) != 0)
            continue;
        if (pe_pdfw_value(&w, fb, fl, "/V", &vb, &vbl) == 0) {
            (*names)[k] = pe_dict_find(vb, vbl, "/Name", &v, &vlen) == 0 ? pe_pdf_text(v, vlen) : NULL;
            (*locations)[k] = pe_dict_find(vb, vbl, "/Location", &v, &vlen) == 0 ? pe_pdf_text(v, vlen) : NULL;
        }
        k++;
    }
    free(fields);
    pe_pdfw_free(&w);
    pe_pdf_free(&p);
    pe_buf_free(&full);
    return r;
}

static void* wide_out(const char* utf8, int32_t* len)
{
    return pe_out_wide8(utf8 ? utf8 : "", len);
}

/* 16 out arrays of count entries (each array and each element released with FreeBytes). */
PE_EXPORT int32_t GetSignatures(int32_t id, void** indices, void** contentSizes, void** contents, void** byteRangeSizes,
                                void** byteRanges, void** subFilterSizes, void** subFilters, void** reasonSizes,
                                void** reasons, void** nameSizes, void** names, void** locationSizes, void** locations,
                                void** timeSizes, void** times, void** permissions)
{
    PE_GUARD;
    void** outs[] = { indices, contentSizes, contents, byteRangeSizes, byteRanges, subFilterSizes, subFilters, reasonSizes,
                      reasons, nameSizes, names, locationSizes, locations, timeSizes, times, permissions };
    for (size_t i = 0; i < sizeof outs / sizeof outs[0]; i++)
        *outs[i] = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    int n = FPDF_GetSignatureCount(d->doc);
    if (n <= 0)
        return 0;
    char **sig_names, **sig_locations;
    if (names_of(d, &sig_names, &sig_locations, n) < 0) {
        free(sig_names);
        free(sig_locations);
        return -1;
    }
    for (size_t i = 0; i < sizeof outs / sizeof outs[0]; i++)
        *outs[i] = pe_out((size_t)n * sizeof(void*));
    int32_t *idx = *indices, *csz = *contentSizes, *bsz = *byteRangeSizes, *ssz = *subFilterSizes, *rsz = *reasonSizes,
            *nsz = *nameSizes, *lsz = *locationSizes, *tsz = *timeSizes, *perm = *permissions;
    void **cp = *contents, **bp = *byteRanges, **sp = *subFilters, **rp = *reasons, **np = *names, **lp = *locations,
         **tp = *times;
    for (int i = 0; idx && csz && bsz && ssz && rsz && nsz && lsz && tsz && perm && cp && bp && sp && rp && np && lp && tp && i < n; i++) {
        FPDF_SIGNATURE sig = FPDF_GetSignatureObject(d->doc, i);
        idx[i] = i;
        unsigned long clen = FPDFSignatureObj_GetContents(sig, NULL, 0);
        if ((cp[i] = pe_out(clen)))
            csz[i] = (int32_t)FPDFSignatureObj_GetContents(sig, cp[i], clen);
        sig_entry* e = entry_of(d, i);
        int br = e && e->has_range ? 4 : FPDFSignatureObj_GetByteRange(sig, NULL, 0);
        if ((bp[i] = pe_out((size_t)(br > 0 ? br : 0) * sizeof(int32_t)))) {
            if (e && e->has_range)
                memcpy(bp[i], e->range, sizeof e->range);
            else if (br > 0)
                FPDFSignatureObj_GetByteRange(sig, bp[i], (unsigned long)br);
            bsz[i] = br > 0 ? br : 0;
        }
        char text[256] = "";
        FPDFSignatureObj_GetSubFilter(sig, text, sizeof text);
        sp[i] = wide_out(text, &ssz[i]);
        unsigned long rlen = FPDFSignatureObj_GetReason(sig, NULL, 0);
        uint16_t* reason = rlen ? calloc(rlen / 2 + 1, 2) : NULL;
        if (reason)
            FPDFSignatureObj_GetReason(sig, reason, rlen);
        rp[i] = pe_out_wide(reason ? reason : (const uint16_t*)u"", reason ? pe_u16len(reason) : 0, &rsz[i]);
        free(reason);
        np[i] = wide_out(sig_names[i], &nsz[i]);
        lp[i] = wide_out(sig_locations[i], &lsz[i]);
        text[0] = 0;
        FPDFSignatureObj_GetTime(sig, text, sizeof text);
        tp[i] = wide_out(text, &tsz[i]);
        perm[i] = (int32_t)FPDFSignatureObj_GetDocMDPPermission(sig);
    }
    for (int i = 0; i < n; i++) {
        free(sig_names[i]);
        free(sig_locations[i]);
    }
    free(sig_names);
    free(sig_locations);
    return n;
}

/* ---------------------------------------------------------------- removing */

static int edit_remove(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)ctx;
    int root = pe_pdfw_root(w);
    int acro = root < 0 ? -1 : pe_pdfw_dict_obj(w, root, "/AcroForm", 0);
    if (acro <= 0)
        return acro;
    const char *body, *fv;
    size_t len, flen;
    int* fields = NULL;
    int nf = pe_pdfw_get(w, acro, &body, &len) == 0 && pe_pdfw_value(w, body, len, "/Fields", &fv, &flen) == 0 ?
             pe_ref_array(fv, flen, &fields) : 0;
    int r = 0, pages = FPDF_GetPageCount(d->doc);
    for (int i = 0; r == 0 && i < nf; i++) {
        const char *fb, *v;
        size_t fl, vlen;
        if (pe_pdfw_get(w, fields[i], &fb, &fl) < 0 || pe_dict_find(fb, fl, "/FT", &v, &vlen) < 0 || vlen != 4 ||
            memcmp(v, "/Sig", 4) != 0)
            continue;
        r = pe_pdfw_array_ref(w, acro, "/Fields", 0, fields[i]);
        for (int pg = 0; r == 0 && pg < pages; pg++) {   /* its widget (the field, or its kids) */
            int pn = pe_pdfw_page_num(w, pg);
            const char *pb, *av;
            size_t pl, al;
            int* annots = NULL;
            int na = pe_pdfw_get(w, pn, &pb, &pl) == 0 && pe_pdfw_value(w, pb, pl, "/Annots", &av, &al) == 0 ?
                     pe_ref_array(av, al, &annots) : 0;
            for (int k = 0; r == 0 && k < na; k++) {
                const char* ab;
                size_t abl;
                if (annots[k] == fields[i] ||
                    (pe_pdfw_get(w, annots[k], &ab, &abl) == 0 && pe_dict_ref(ab, abl, "/Parent") == fields[i]))
                    r = pe_pdfw_array_ref(w, pn, "/Annots", 0, annots[k]);
            }
            free(annots);
        }
    }
    free(fields);
    if (r == 0)
        r = pe_pdfw_set(w, root, "/Perms", NULL);
    if (r == 0)
        r = pe_pdfw_set(w, acro, "/SigFlags", NULL);
    return r;
}

PE_EXPORT int32_t RemoveSignatures(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (FPDF_GetSignatureCount(d->doc) <= 0)
        return 0;
    sig_list* l = pe_slot_peek(d, PE_SLOT_SIGNATURES);
    if (l)
        l->count = 0;
    return pe_doc_edit(d, edit_remove, NULL);
}
