/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * conform.c: PDF/A and PDF/UA marks and removing the structure tree, as object edits: the XMP
 * metadata stream (identification, title and the information dictionary's values), the sRGB
 * output intent, the mark information, the language (through PDFium), display of the title, a
 * structure tree root, and fonts that are not embedded given the font program passed in (a simple
 * TrueType font PDFium makes from it, with its widths).
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

FPDF_FONT FPDFText_LoadFont(FPDF_DOCUMENT doc, const uint8_t* data, uint32_t size, int font_type, FPDF_BOOL cid);
void FPDFFont_Close(FPDF_FONT font);
FPDF_BOOL FPDFCatalog_SetLanguage(FPDF_DOCUMENT doc, FPDF_WIDESTRING language);
int32_t GetMetadataProperty(int32_t id, const char* name, void** bytes);   /* metadata.c */

typedef struct {
    int part;                /* PDF/A part (1..3), 0 for PDF/UA */
    int level_a;             /* PDF/A conformance A (tagged) */
    const void* icc;
    int icc_len;
    FPDF_FONT font;          /* the program for fonts not embedded, as PDFium loaded it */
    char font_name[128];
    char* values[6];         /* Title, Author, Subject, Keywords, Creator, Producer */
} conform;

static const char* const g_keys[] = { "Title", "Author", "Subject", "Keywords", "Creator", "Producer" };

static void xml_text(pe_buf* b, const char* s)
{
    for (; s && *s; s++) {
        if (*s == '&') pe_buf_puts(b, "&amp;");
        else if (*s == '<') pe_buf_puts(b, "&lt;");
        else if (*s == '>') pe_buf_puts(b, "&gt;");
        else pe_buf_put(b, s, 1);
    }
}

/* The value of <tag> in the document's (unfiltered) XMP stream, copied into out; "" if none. */
static void xmp_value(pe_pdfw* w, int root, const char* tag, char* out, size_t n)
{
    const char *body, *mv, *f;
    size_t len, mlen, flen;
    out[0] = 0;
    int meta = pe_pdfw_get(w, root, &body, &len) == 0 ? pe_dict_ref(body, len, "/Metadata") : -1;
    if (meta <= 0 || pe_pdfw_get(w, meta, &mv, &mlen) < 0 || pe_dict_find(mv, mlen, "/Filter", &f, &flen) == 0)
        return;
    char open[64];
    snprintf(open, sizeof open, "<%s>", tag);
    for (const char* s = mv; s + strlen(open) < mv + mlen; s++)
        if (memcmp(s, open, strlen(open)) == 0) {
            s += strlen(open);
            size_t k = 0;
            while (s + k < mv + mlen && s[k] != '<' && k + 1 < n)
                k++;
            memcpy(out, s, k);
            out[k] = 0;
            return;
        }
}

/* The XMP metadata: this conformance and any the document already declared. */
static int put_xmp(pe_pdfw* w, int root, conform* c)
{
    char part[8], level[8], ua[8];
    xmp_value(w, root, "pdfaid:part", part, sizeof part);
    xmp_value(w, root, "pdfaid:conformance", level, sizeof level);
    xmp_value(w, root, "pdfuaid:part", ua, sizeof ua);
    if (c->part) {
        snprintf(part, sizeof part, "%d", c->part);
        snprintf(level, sizeof level, "%s", c->level_a ? "A" : "B");
    } else {
        snprintf(ua, sizeof ua, "1");
    }
    pe_buf x = { 0 };
    pe_buf_puts(&x, "<?xpacket begin=\"\xEF\xBB\xBF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n"
                    "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\">\n<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n"
                    "<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\""
                    " xmlns:pdf=\"http://ns.adobe.com/pdf/1.3/\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\""
                    " xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\" xmlns:pdfuaid=\"http://www.aiim.org/pdfua/ns/id/\">\n");
    if (*part)
        pe_buf_printf(&x, "<pdfaid:part>%s</pdfaid:part><pdfaid:conformance>%s</pdfaid:conformance>\n", part, level);
    if (*ua)
        pe_buf_printf(&x, "<pdfuaid:part>%s</pdfuaid:part>\n", ua);
    if (*c->values[0]) {
        pe_buf_puts(&x, "<dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">");
        xml_text(&x, c->values[0]);
        pe_buf_puts(&x, "</rdf:li></rdf:Alt></dc:title>\n");
    }
    if (*c->values[1]) {
        pe_buf_puts(&x, "<dc:creator><rdf:Seq><rdf:li>");
        xml_text(&x, c->values[1]);
        pe_buf_puts(&x, "</rdf:li></rdf:Seq></dc:creator>\n");
    }
    if (*c->values[2]) {
        pe_buf_puts(&x, "<dc:description><rdf:Alt><rdf:li xml:lang=\"x-default\">");
        xml_text(&x, c->values[2]);
        pe_buf_puts(&x, "</rdf:li></rdf:Alt></dc:description>\n");
    }
    static const char* const tags[] = { NULL, NULL, NULL, "pdf:Keywords", "xmp:CreatorTool", "pdf:Producer" };
    for (int i = 3; i < 6; i++)
        if (*c->values[i]) {
            pe_buf_printf(&x, "<%s>", tags[i]);
            xml_text(&x, c->values[i]);
            pe_buf_printf(&x, "</%s>\n", tags[i]);
        }
    pe_buf_puts(&x, "</rdf:Description>\n</rdf:RDF>\n</x:xmpmeta>\n<?xpacket end=\"w\"?>");
    int meta = pe_pdfw_stream(w, " /Type /Metadata /Subtype /XML", x.data, x.len);
    pe_buf_free(&x);
    char ref[32];
    snprintf(ref, sizeof ref, "%d 0 R", meta);
    return meta < 0 ? -1 : pe_pdfw_set(w, root, "/Metadata", ref);
}

/* Gives each simple font without a program the body of the font PDFium made from the program
 * passed in (same codes, WinAnsi); composite and Type 3 fonts stay as they are. */
static int embed_fonts(pe_pdfw* w, conform* c)
{
    if (!c->font)
        return 0;
    const char *body, *v;
    size_t len, vlen;
    int made = 0;
    for (int num = w->base->count - 1; num > 0 && !made; num--) {
        if (!w->base->off[num] || pe_pdf_body(w->base, num, &body, &len) < 0 || pe_dict_find(body, len, "/BaseFont", &v, &vlen) < 0)
            continue;
        char* name = pe_pdf_text(v, vlen);
        const char* fd;
        size_t fdl;
        if (strcmp(name, c->font_name) == 0 && pe_dict_find(body, len, "/FontDescriptor", &fd, &fdl) == 0)
            made = num;
        free(name);
    }
    if (!made)
        return pe_fail("the font for embedding was not made");
    const char* font_body;
    size_t font_len;
    pe_pdf_body(w->base, made, &font_body, &font_len);
    int r = 0;
    for (int num = 1; r == 0 && num < w->base->count; num++) {
        if (num == made || !w->base->off[num] || pe_pdf_body(w->base, num, &body, &len) < 0 || len < 2 || body[0] != '<' ||
            pe_dict_find(body, len, "/Subtype", &v, &vlen) < 0)
            continue;
        if (!((vlen == 6 && memcmp(v, "/Type1", 6) == 0) || (vlen == 9 && memcmp(v, "/TrueType", 9) == 0) ||
              (vlen == 8 && memcmp(v, "/MMType1", 8) == 0)))
            continue;
        const char *fd, *f;
        size_t fdl, fl;
        if (pe_pdfw_value(w, body, len, "/FontDescriptor", &fd, &fdl) == 0 &&
            (pe_dict_find(fd, fdl, "/FontFile", &f, &fl) == 0 || pe_dict_find(fd, fdl, "/FontFile2", &f, &fl) == 0 ||
             pe_dict_find(fd, fdl, "/FontFile3", &f, &fl) == 0))
            continue;
        r = pe_pdfw_put(w, num, font_body, font_len) < 0 ? -1 : 0;
    }
    return r;
}

static int edit_conform(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)d;
    conform* c = ctx;
    int root = pe_pdfw_root(w);
    int r = root < 0 ? -1 : embed_fonts(w, c);
    if (c->font) {
        FPDFFont_Close(c->font);
        c->font = NULL;
    }
    if (r == 0)
        r = put_xmp(w, root, c);
    if (r == 0 && c->icc) {
        int profile = pe_pdfw_stream(w, " /N 3", c->icc, (size_t)c->icc_len);
        char intents[200];
        snprintf(intents, sizeof intents, "[<< /Type /OutputIntent /S /GTS_PDFA1 /OutputConditionIdentifier (sRGB IEC61966-2.1)"
                                          " /Info (sRGB IEC61966-2.1) /DestOutputProfile %d 0 R >>]", profile);
        r = profile < 0 ? -1 : pe_pdfw_set(w, root, "/OutputIntents", intents);
    }
    if (r == 0 && (c->level_a || !c->part)) {
        const char *body, *v;
        size_t len, vlen;
        r = pe_pdfw_set(w, root, "/MarkInfo", "<< /Marked true >>");
        if (r == 0 && pe_pdfw_get(w, root, &body, &len) == 0 && pe_dict_find(body, len, "/StructTreeRoot", &v, &vlen) < 0) {
            int tree = pe_pdfw_add(w, "<< /Type /StructTreeRoot >>", 27);
            char ref[32];
            snprintf(ref, sizeof ref, "%d 0 R", tree);
            r = tree < 0 ? -1 : pe_pdfw_set(w, root, "/StructTreeRoot", ref);
        }
    }
    if (r == 0 && !c->part) {
        int prefs = pe_pdfw_dict_obj(w, root, "/ViewerPreferences", 1);
        r = prefs < 0 ? -1 : pe_pdfw_set(w, prefs, "/DisplayDocTitle", "true");
    }
    return r;
}

static int run_conform(int32_t id, conform* c, const void* fontBytes, int32_t fontBytesCount)
{
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    for (int i = 0; i < 6; i++) {
        void* v = NULL;
        int32_t len = GetMetadataProperty(id, g_keys[i], &v);
        c->values[i] = len > 0 ? pe_wide_utf8(v, len) : pe_strdup("");
        pe_out_free(v);
    }
    if (fontBytes && fontBytesCount > 0 && (c->font = FPDFText_LoadFont(d->doc, fontBytes, (uint32_t)fontBytesCount, 2, 0)))
        FPDFFont_GetBaseFontName(c->font, c->font_name, sizeof c->font_name);
    int r = pe_doc_edit(d, edit_conform, c);
    if (c->font)
        FPDFFont_Close(c->font);
    for (int i = 0; i < 6; i++)
        free(c->values[i]);
    return r;
}

/* PDF/A-convtVer (1..3), level A when isAVariant (else B), with the ICC profile as output intent. */
PE_EXPORT int32_t PdfAConverter(int32_t id, const void* fontBytes, int32_t fontBytesCount, const void* colorProfileBytes,
                                int32_t colorProfileBytesCount, int32_t convtVer, int32_t isAVariant)
{
    PE_GUARD;
    if (convtVer < 1 || convtVer > 3)
        return pe_fail("unknown PDF/A version %d", convtVer);
    if (!colorProfileBytes || colorProfileBytesCount <= 0)
        return pe_fail("no colour profile given");
    conform c;
    memset(&c, 0, sizeof c);
    c.part = convtVer;
    c.level_a = isAVariant != 0;
    c.icc = colorProfileBytes;
    c.icc_len = colorProfileBytesCount;
    return run_conform(id, &c, fontBytes, fontBytesCount);
}

/* PDF/UA-1: the natural language, a tagged structure root, the title displayed, fonts embedded. */
PE_EXPORT int32_t PdfUACompliance(int32_t id, const void* fontBytes, int32_t fontBytesCount, const char* langIdentifier)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (langIdentifier && *langIdentifier) {
        uint16_t* lang = pe_u16(langIdentifier);
        int ok = lang && FPDFCatalog_SetLanguage(d->doc, lang);
        free(lang);
        if (!ok)
            return pe_fail("setting the language '%s' failed", langIdentifier);
    }
    conform c;
    memset(&c, 0, sizeof c);
    return run_conform(id, &c, fontBytes, fontBytesCount);
}

static int edit_untag(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)ctx;
    int root = pe_pdfw_root(w);
    int r = root < 0 ? -1 : pe_pdfw_set(w, root, "/StructTreeRoot", NULL);
    if (r == 0)
        r = pe_pdfw_set(w, root, "/MarkInfo", NULL);
    for (int i = 0; r == 0 && i < FPDF_GetPageCount(d->doc); i++) {
        int page = pe_pdfw_page_num(w, i);
        const char *body, *v;
        size_t len, vlen;
        if (page > 0 && pe_pdfw_get(w, page, &body, &len) == 0 && pe_dict_find(body, len, "/StructParents", &v, &vlen) == 0)
            r = pe_pdfw_set(w, page, "/StructParents", NULL);
    }
    return r;
}

/* Removes the logical structure (structure tree, mark information, the pages' links into it). */
PE_EXPORT int32_t RemoveStructTree(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? pe_doc_edit(d, edit_untag, NULL) : -1;
}
