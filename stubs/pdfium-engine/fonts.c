/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * fonts.c: the fonts of a document (the IRS_* exports): listed and found by object number or
 * name from its font dictionaries; added (standard fonts and font files through PDFium's
 * FPDFText_Load*Font); measured and drawn with through PDFium text objects; embedded, unembedded,
 * replaced, removed and added to page resources as object edits.
 */
#include "engine.h"

#include <regex.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

FPDF_FONT FPDFText_LoadStandardFont(FPDF_DOCUMENT doc, FPDF_BYTESTRING font);
FPDF_FONT FPDFText_LoadFont(FPDF_DOCUMENT doc, const uint8_t* data, uint32_t size, int font_type, FPDF_BOOL cid);
void FPDFFont_Close(FPDF_FONT font);
FPDF_BOOL FPDFFont_GetFontData(FPDF_FONT font, uint8_t* buffer, size_t buflen, size_t* out_buflen);
FPDF_BOOL FPDFFont_GetGlyphWidth(FPDF_FONT font, uint32_t glyph, float font_size, float* width);
FPDF_PAGEOBJECT FPDFPageObj_CreateTextObj(FPDF_DOCUMENT doc, FPDF_FONT font, float size);

#define FONT_TYPE_TYPE1 1      /* FPDF_FONT_TYPE1 */
#define FONT_TYPE_TRUETYPE 2   /* FPDF_FONT_TRUETYPE */

typedef struct pe_font_info {        /* IronPdf.Fonts.PdfFont.InteropStruct */
    uint32_t ObjNum;
    int32_t IsEmbedded;
    char* Name;                      /* UTF-8 */
    int32_t Type;                    /* FontType: 1 Type0, 2 Type1, 3 MMType1, 4 Type3, 5 TrueType */
    uint32_t DescendantFontObjNum;
} pe_font_info;

_Static_assert(sizeof(pe_font_info) == 24, "PdfFont.InteropStruct");

static const char* const g_standard[] = { "Courier", "Courier-Bold", "Courier-BoldOblique", "Courier-Oblique",
                                          "Helvetica", "Helvetica-Bold", "Helvetica-BoldOblique", "Helvetica-Oblique",
                                          "Times-Roman", "Times-Bold", "Times-BoldItalic", "Times-Italic",
                                          "Symbol", "ZapfDingbats" };

/* The standard font a name stands for (its own name, or a common alias), else NULL. */
static const char* standard_name(const char* name)
{
    static const struct { const char* alias; int font; } aliases[] = {
        { "Arial", 4 }, { "Arial-Bold", 5 }, { "Arial-BoldItalic", 6 }, { "Arial-Italic", 7 }, { "Courier New", 0 },
        { "CourierNew", 0 }, { "Times", 8 }, { "Times New Roman", 8 }, { "TimesNewRoman", 8 }, { "Dingbats", 13 },
    };
    if (!name)
        return NULL;
    for (size_t i = 0; i < sizeof g_standard / sizeof g_standard[0]; i++)
        if (strcasecmp(name, g_standard[i]) == 0)
            return g_standard[i];
    for (size_t i = 0; i < sizeof aliases / sizeof aliases[0]; i++)
        if (strcasecmp(name, aliases[i].alias) == 0)
            return g_standard[aliases[i].font];
    return NULL;
}

/* ---------------------------------------------------------------- font dictionaries */

typedef struct font_rec {
    int num, type, embedded, descendant;
    char* name;
} font_rec;

static int font_type(const char* subtype)
{
    static const char* const types[] = { "Type0", "Type1", "MMType1", "Type3", "TrueType" };
    for (int i = 0; i < 5; i++)
        if (strcmp(subtype, types[i]) == 0)
            return i + 1;
    return 0;
}

static int has_program(pe_pdfw* w, const char* d, size_t n)
{
    const char* v;
    size_t vlen;
    if (pe_pdfw_value(w, d, n, "/FontDescriptor", &v, &vlen) < 0)
        return 0;
    const char* f;
    size_t flen;
    return pe_dict_find(v, vlen, "/FontFile", &f, &flen) == 0 || pe_dict_find(v, vlen, "/FontFile2", &f, &flen) == 0 ||
           pe_dict_find(v, vlen, "/FontFile3", &f, &flen) == 0;
}

/* Reads object num as a (top-level) font dictionary; -1 when it is none. */
static int font_read(pe_pdfw* w, int num, font_rec* r)
{
    const char *body, *v;
    size_t len, vlen;
    memset(r, 0, sizeof *r);
    if (pe_pdfw_get(w, num, &body, &len) < 0 || pe_dict_find(body, len, "/Subtype", &v, &vlen) < 0)
        return -1;
    char* sub = pe_pdf_text(v, vlen);
    r->type = font_type(sub);
    free(sub);
    if (!r->type || (r->type != 4 && pe_dict_find(body, len, "/BaseFont", &v, &vlen) < 0))
        return -1;
    r->num = num;
    r->name = r->type == 4 ? pe_strdup("") : pe_pdf_text(v, vlen);
    r->embedded = has_program(w, body, len);
    int* kids;
    if (r->type == 1 && pe_pdfw_value(w, body, len, "/DescendantFonts", &v, &vlen) == 0 && pe_ref_array(v, vlen, &kids) > 0) {
        const char* kb;
        size_t kl;
        r->descendant = kids[0];
        if (pe_pdfw_get(w, kids[0], &kb, &kl) == 0)
            r->embedded = has_program(w, kb, kl);
        free(kids);
    }
    return 0;
}

static int fonts_all(pe_pdfw* w, font_rec** out)
{
    int n = 0;
    *out = NULL;
    for (int num = 1; num < w->base->count; num++) {
        const char* body;
        size_t len;
        if (!w->base->off[num] || pe_pdf_body(w->base, num, &body, &len) < 0 || len < 2 || body[0] != '<')
            continue;
        font_rec r;
        if (font_read(w, num, &r) < 0)
            continue;
        font_rec* o = realloc(*out, (size_t)(n + 1) * sizeof *o);
        if (!o) {
            free(r.name);
            break;
        }
        *out = o;
        o[n++] = r;
    }
    return n;
}

static void fonts_free(font_rec* f, int n)
{
    for (int i = 0; i < n; i++)
        free(f[i].name);
    free(f);
}

/* The name without a subset tag ("ABCDEF+Name" -> "Name"). */
static const char* plain_name(const char* name)
{
    const char* plus = strchr(name, '+');
    return plus && plus - name == 6 ? plus + 1 : name;
}

/* The document read for fonts: a full save in a pe_pdfw. */
typedef struct {
    pe_buf full;
    pe_pdf p;
    pe_pdfw w;
} doc_read;

static int read_open(pe_doc* d, doc_read* r)
{
    memset(r, 0, sizeof *r);
    int res = pe_doc_parse(d, &r->full, &r->p);
    pe_pdfw_init(&r->w, &r->p);
    return res;
}

static void read_close(doc_read* r)
{
    pe_pdfw_free(&r->w);
    pe_pdf_free(&r->p);
    pe_buf_free(&r->full);
}

/* ---------------------------------------------------------------- handles */

/* Fonts PDFium loaded into the document, by the object number they were handed out under; the
 * programs of fonts added from files are kept so they load again after the document is
 * reopened by an edit. */
typedef struct font_entry {
    int num;
    FPDF_FONT font;
    unsigned char* data;
    size_t len;
} font_entry;

typedef struct font_table {
    font_entry* e;
    int count, cap;
} font_table;

static void table_free(void* p)
{
    font_table* t = p;
    for (int i = 0; i < t->count; i++) {
        if (t->e[i].font)
            FPDFFont_Close(t->e[i].font);
        free(t->e[i].data);
    }
    free(t->e);
    free(t);
}

void pe_fonts_release(pe_doc* d)
{
    font_table* t = pe_slot_peek(d, PE_SLOT_FONTS);
    for (int i = 0; t && i < t->count; i++)
        if (t->e[i].font) {
            FPDFFont_Close(t->e[i].font);
            t->e[i].font = NULL;
        }
}

static font_entry* table_entry(pe_doc* d, int num, int make)
{
    font_table* t = make ? pe_slot(d, PE_SLOT_FONTS, sizeof *t, table_free) : pe_slot_peek(d, PE_SLOT_FONTS);
    for (int i = 0; t && i < t->count; i++)
        if (t->e[i].num == num)
            return &t->e[i];
    if (!t || !make)
        return NULL;
    if (t->count == t->cap) {
        int cap = t->cap ? t->cap * 2 : 8;
        font_entry* e = realloc(t->e, (size_t)cap * sizeof *e);
        if (!e)
            return NULL;
        t->e = e;
        t->cap = cap;
    }
    font_entry* e = &t->e[t->count++];
    memset(e, 0, sizeof *e);
    e->num = num;
    return e;
}

/* The program of a font the pages' text objects use, found by its name (malloc'd). */
static unsigned char* program_from_pages(pe_doc* d, const char* name, size_t* len)
{
    unsigned char* data = NULL;
    int pages = FPDF_GetPageCount(d->doc);
    for (int i = 0; !data && i < pages; i++) {
        FPDF_PAGE page = FPDF_LoadPage(d->doc, i);
        int n = page ? FPDFPage_CountObjects(page) : 0;
        for (int k = 0; !data && k < n; k++) {
            FPDF_PAGEOBJECT obj = FPDFPage_GetObject(page, k);
            FPDF_FONT font = FPDFPageObj_GetType(obj) == FPDF_PAGEOBJ_TEXT ? FPDFTextObj_GetFont(obj) : NULL;
            char base[256] = "";
            if (!font || FPDFFont_GetBaseFontName(font, base, sizeof base) == 0 || strcmp(base, name) != 0)
                continue;
            size_t need = 0;
            if (FPDFFont_GetFontData(font, NULL, 0, &need) && need && (data = malloc(need)) &&
                FPDFFont_GetFontData(font, data, need, &need))
                *len = need;
            else {
                free(data);
                data = NULL;
            }
        }
        if (page)
            FPDF_ClosePage(page);
    }
    return data;
}

/* A PDFium handle of font object num (owned by the document's font table). */
static FPDF_FONT font_handle(pe_doc* d, int num)
{
    font_entry* e = table_entry(d, num, 0);
    if (e && e->font)
        return e->font;
    FPDF_FONT font = NULL;
    unsigned char* data = NULL;
    size_t len = 0;
    if (e && e->data) {
        font = FPDFText_LoadFont(d->doc, e->data, (uint32_t)e->len, FONT_TYPE_TRUETYPE, 1);
    } else {
        doc_read r;
        font_rec f = { 0 };
        if (read_open(d, &r) < 0 || font_read(&r.w, num, &f) < 0) {
            read_close(&r);
            free(f.name);
            pe_fail("object %d is not a font of the document", num);
            return NULL;
        }
        read_close(&r);
        const char* std = standard_name(plain_name(f.name));
        if (std)
            font = FPDFText_LoadStandardFont(d->doc, std);
        else if ((data = program_from_pages(d, f.name, &len)))
            font = FPDFText_LoadFont(d->doc, data, (uint32_t)len, FONT_TYPE_TRUETYPE, 1);
        free(f.name);
    }
    if (!font) {
        free(data);
        pe_fail("font %d cannot be used for drawing", num);
        return NULL;
    }
    if (!(e = table_entry(d, num, 1))) {
        FPDFFont_Close(font);
        free(data);
        pe_fail("out of memory");
        return NULL;
    }
    e->font = font;
    if (data) {
        e->data = data;
        e->len = len;
    }
    return font;
}

/* A text object in the font the struct names: by object number, or a standard font by name. */
static FPDF_PAGEOBJECT text_object(pe_doc* d, const pe_font_info* info, float size)
{
    if (!info) {
        pe_fail("no font given");
        return NULL;
    }
    if (info->ObjNum) {
        FPDF_FONT font = font_handle(d, (int)info->ObjNum);
        return font ? FPDFPageObj_CreateTextObj(d->doc, font, size) : NULL;
    }
    const char* std = standard_name(info->Name);
    if (!std) {
        pe_fail("font '%s' is not in the document", info->Name ? info->Name : "");
        return NULL;
    }
    return FPDFPageObj_NewTextObj(d->doc, std, size);
}

FPDF_PAGEOBJECT pe_font_text(pe_doc* d, uint32_t objnum, const char* name, float size)
{
    pe_font_info info = { objnum, 0, (char*)name, 0, 0 };
    return text_object(d, &info, size);
}

static FPDF_PAGEOBJECT named_text_object(pe_doc* d, const char* name, float size)
{
    pe_font_info info = { 0, 0, (char*)name, 0, 0 };
    return text_object(d, &info, size);
}

/* ---------------------------------------------------------------- handing fonts out */

/* The one struct IRS_GetFontInfoAt / IRS_AddFont* hand out (the engine's; valid until the next). */
static pe_font_info g_info;
static char g_info_name[256];

static int info_out(const font_rec* f, void** fontInfo)
{
    snprintf(g_info_name, sizeof g_info_name, "%s", f->name ? f->name : "");
    g_info.ObjNum = (uint32_t)f->num;
    g_info.IsEmbedded = f->embedded;
    g_info.Name = g_info_name;
    g_info.Type = f->type;
    g_info.DescendantFontObjNum = (uint32_t)f->descendant;
    *fontInfo = &g_info;
    return 0;
}

/* The font dictionary PDFium made for a font it loaded: the newest one of its name. */
static int loaded_font_out(pe_doc* d, FPDF_FONT font, void** fontInfo)
{
    char name[256] = "";
    FPDFFont_GetBaseFontName(font, name, sizeof name);
    doc_read r;
    font_rec* all = NULL;
    int n = read_open(d, &r) < 0 ? -1 : fonts_all(&r.w, &all);
    int best = -1;
    for (int i = 0; i < n; i++)
        if (strcmp(all[i].name, name) == 0 && (best < 0 || all[i].num > all[best].num))
            best = i;
    int res = best < 0 ? pe_fail("the font loaded for '%s' was not found", name) : info_out(&all[best], fontInfo);
    if (best >= 0) {
        font_entry* e = table_entry(d, all[best].num, 1);
        if (e && !e->font)
            e->font = font;
        else
            FPDFFont_Close(font);
    } else {
        FPDFFont_Close(font);
    }
    fonts_free(all, n);
    read_close(&r);
    return res;
}

static int list_out(pe_doc* d, const char* regex, void** fonts)
{
    *fonts = NULL;
    regex_t re;
    if (regex && regcomp(&re, regex, REG_EXTENDED | REG_NOSUB) != 0)
        return pe_fail("invalid regular expression '%s'", regex);
    doc_read r;
    font_rec* all = NULL;
    int n = read_open(d, &r) < 0 ? -1 : fonts_all(&r.w, &all);
    pe_font_info* list = n < 0 ? NULL : pe_out((size_t)n * sizeof *list);
    int k = 0;
    for (int i = 0; list && i < n; i++) {
        if (regex && regexec(&re, all[i].name, 0, NULL, 0) != 0)
            continue;
        pe_font_info* o = &list[k++];
        o->ObjNum = (uint32_t)all[i].num;
        o->IsEmbedded = all[i].embedded;
        o->Name = pe_out_str(list, all[i].name);
        o->Type = all[i].type;
        o->DescendantFontObjNum = (uint32_t)all[i].descendant;
    }
    fonts_free(all, n > 0 ? n : 0);
    read_close(&r);
    if (regex)
        regfree(&re);
    if (n < 0 || !list)
        return n < 0 ? -1 : pe_fail("out of memory");
    *fonts = list;
    return k;
}

/* ---------------------------------------------------------------- exports: listing, adding */

/* Out: pe_font_info[count] of every font dictionary (one block, FreeBytes); returns count. */
PE_EXPORT int32_t GetFontInfo(int32_t id, void** fontInfoBuffer)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d) {
        *fontInfoBuffer = NULL;
        return -1;
    }
    return list_out(d, NULL, fontInfoBuffer);
}

/* As GetFontInfo, the fonts whose names match the (extended) regular expression. */
PE_EXPORT int32_t IRS_FindFonts(int32_t id, const char* regex, void** fonts)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d) {
        *fonts = NULL;
        return -1;
    }
    return list_out(d, regex ? regex : "", fonts);
}

/* Out: the font at object number objNum, or NULL when that object is no font. */
PE_EXPORT int32_t IRS_GetFontInfoAt(int32_t id, uint32_t objNum, void** fontInfo)
{
    PE_GUARD;
    *fontInfo = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    doc_read r;
    font_rec f;
    int res = read_open(d, &r);
    if (res == 0 && font_read(&r.w, (int)objNum, &f) == 0) {
        info_out(&f, fontInfo);
        free(f.name);
    }
    read_close(&r);
    return res;
}

static int resource_font(pe_pdfw* w, int res, int num, char* res_name, size_t res_len);

/* A font dictionary nothing refers to is dropped when PDFium saves a document it read, so a font
 * added to the document goes into the default resources of its form (made when missing). */
static int doc_font_resource(pe_pdfw* w, int num)
{
    const char *body, *v;
    size_t len, vlen;
    char name[16];
    int root = pe_pdfw_root(w);
    int acro = root < 0 ? -1 : pe_pdfw_dict_obj(w, root, "/AcroForm", 1);
    if (acro < 0 || pe_pdfw_get(w, acro, &body, &len) < 0)
        return -1;
    if (pe_dict_find(body, len, "/Fields", &v, &vlen) < 0 && pe_pdfw_set(w, acro, "/Fields", "[]") < 0)
        return -1;
    return resource_font(w, pe_pdfw_dict_obj(w, acro, "/DR", 1), num, name, sizeof name);
}

static int edit_reference(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)d;
    return doc_font_resource(w, *(int*)ctx);
}

/* The font dictionary of a standard font. */
static void standard_dict(pe_buf* b, const char* name)
{
    pe_buf_puts(b, "<< /Type /Font /Subtype /Type1 /BaseFont ");
    pe_buf_pdf_name(b, name);
    if (strcmp(name, "Symbol") && strcmp(name, "ZapfDingbats"))
        pe_buf_puts(b, " /Encoding /WinAnsiEncoding");
    pe_buf_puts(b, " >>");
}

static int edit_add_standard(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)d;
    font_rec* f = ctx;
    pe_buf b = { 0 };
    standard_dict(&b, f->name);
    f->num = pe_pdfw_add(w, (const char*)b.data, b.len);
    pe_buf_free(&b);
    return f->num < 0 ? -1 : doc_font_resource(w, f->num);
}

int pe_form_da_font(pe_pdfw* w, int acro, const char* da)
{
    const char* s = strchr(da, '/');
    char name[64];
    snprintf(name, sizeof name, "%.*s", s ? (int)strcspn(s + 1, " \t\r\n/") : 0, s ? s + 1 : "");
    const char* std = standard_name(name);
    int dr = std ? pe_pdfw_dict_obj(w, acro, "/DR", 1) : 0;
    int fonts = dr > 0 ? pe_pdfw_dict_obj(w, dr, "/Font", 1) : dr;
    const char *body, *v;
    size_t len, vlen;
    if (fonts <= 0 || pe_pdfw_get(w, fonts, &body, &len) < 0)
        return fonts > 0 ? -1 : fonts;
    pe_buf key = { 0 }, b = { 0 };
    pe_buf_pdf_name(&key, name);
    int r = 0;
    if (pe_dict_find(body, len, (const char*)key.data, &v, &vlen) < 0) {
        standard_dict(&b, std);
        int num = pe_pdfw_add(w, (const char*)b.data, b.len);
        b.len = 0;
        pe_buf_printf(&b, "%d 0 R", num);
        r = num < 0 ? -1 : pe_pdfw_set(w, fonts, (const char*)key.data, (const char*)b.data);
    }
    pe_buf_free(&key);
    pe_buf_free(&b);
    return r;
}

/* A font dictionary of the standard font (PDFium's stock fonts have none of their own). */
PE_EXPORT int32_t IRS_AddFont(int32_t id, const char* standardFontName, void** fontInfo)
{
    PE_GUARD;
    *fontInfo = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    const char* std = standard_name(standardFontName);
    if (!std)
        return pe_fail("'%s' is not a standard font", standardFontName ? standardFontName : "");
    font_rec f = { 0, 2, 0, 0, (char*)std };
    return pe_doc_edit(d, edit_add_standard, &f) < 0 ? -1 : info_out(&f, fontInfo);
}

PE_EXPORT int32_t IRS_AddFontViaNumeric(int32_t id, uint8_t stockFont, void** fontInfo)
{
    if (stockFont >= sizeof g_standard / sizeof g_standard[0]) {
        PE_GUARD;
        *fontInfo = NULL;
        return pe_fail("unknown standard font %d", stockFont);
    }
    return IRS_AddFont(id, g_standard[stockFont], fontInfo);
}

/* Embeds the font file (TrueType or OpenType) as a composite font, so any text can use it. */
PE_EXPORT int32_t IRS_AddFontViaBytes(int32_t id, const uint8_t* fontData, uint32_t size, void** fontInfo)
{
    PE_GUARD;
    *fontInfo = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (!fontData || size == 0)
        return pe_fail("no font data given");
    FPDF_FONT font = FPDFText_LoadFont(d->doc, fontData, size, FONT_TYPE_TRUETYPE, 1);
    if (!font)
        return pe_fail("the font data could not be loaded");
    if (loaded_font_out(d, font, fontInfo) < 0)
        return -1;
    int num = (int)g_info.ObjNum;
    font_entry* e = table_entry(d, num, 1);
    if (e && !e->data && (e->data = malloc(size))) {
        memcpy(e->data, fontData, size);
        e->len = size;
    }
    return pe_doc_edit(d, edit_reference, &num);
}

PE_EXPORT int32_t IRS_AddFontViaFilePath(int32_t id, const char* fontFilePath, void** fontInfo)
{
    PE_GUARD;
    pe_buf b = { 0 };
    if (pe_read_file(fontFilePath, &b) < 0 || !b.data) {
        *fontInfo = NULL;
        return -1;
    }
    int r = IRS_AddFontViaBytes(id, b.data, (uint32_t)b.len, fontInfo);
    pe_buf_free(&b);
    return r;
}

PE_EXPORT void IRS_GetStockFontName(const char* fontName, void** resolvedStockFontName)
{
    PE_GUARD;
    *resolvedStockFontName = (void*)standard_name(fontName);
}

PE_EXPORT void IRS_GetStockFontNameFromEStockFont(uint8_t font, void** resolvedStockFontName)
{
    PE_GUARD;
    *resolvedStockFontName = font < sizeof g_standard / sizeof g_standard[0] ? (void*)g_standard[font] : NULL;
}

/* ---------------------------------------------------------------- exports: measuring, drawing */

static int metrics(FPDF_PAGEOBJECT obj, float size, double* ascent, double* descent)
{
    float a = 0, b = 0;
    FPDF_FONT font = obj ? FPDFTextObj_GetFont(obj) : NULL;
    int ok = font && FPDFFont_GetAscent(font, size, &a) && FPDFFont_GetDescent(font, size, &b);
    if (obj)
        FPDFPageObj_Destroy(obj);
    if (!ok)
        return obj ? pe_fail("the font has no metrics") : -1;
    *ascent = a;
    *descent = b;
    return 0;
}

static int width_of(FPDF_PAGEOBJECT obj, const char* text, double* width)
{
    if (!obj)
        return -1;
    *width = 0;
    if (text && *text) {
        uint16_t* u = pe_u16(text);
        float l = 0, b = 0, r = 0, t = 0;
        if (u && FPDFText_SetText(obj, u) && FPDFPageObj_GetBounds(obj, &l, &b, &r, &t))
            *width = r - l;
        free(u);
    }
    FPDFPageObj_Destroy(obj);
    return 0;
}

/* Ascent and descent (negative, below the baseline) in points of a standard font at fontSize. */
PE_EXPORT int32_t GetFontHeight(int32_t id, const char* font, float fontSize, double* ascent, double* descent)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? metrics(named_text_object(d, font, fontSize), fontSize, ascent, descent) : -1;
}

PE_EXPORT int32_t IRS_GetFontHeightViaFontInfo(int32_t id, const pe_font_info* font, float fontSize, double* ascent,
                                               double* descent)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? metrics(text_object(d, font, fontSize), fontSize, ascent, descent) : -1;
}

/* The advance width in points of text in a standard font at fontSize. */
PE_EXPORT int32_t GetStringWidth(int32_t id, const char* font, const char* text, float fontSize, double* width)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? width_of(named_text_object(d, font, fontSize), text, width) : -1;
}

PE_EXPORT int32_t IRS_GetStringWidthViaFontInfo(int32_t id, const pe_font_info* font, const char* text, float fontSize,
                                                double* width)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? width_of(text_object(d, font, fontSize), text, width) : -1;
}

/* As DrawText, in the font the struct names. */
PE_EXPORT int32_t IRS_DrawTextViaFontInfo(int32_t id, int32_t page_index, const char* text, double x, double y,
                                          const pe_font_info* font, float font_size, const uint8_t* color, double scale,
                                          double rotation)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, page_index) : NULL;
    if (!page)
        return -1;
    FPDF_PAGEOBJECT obj = text_object(d, font, font_size);
    if (!obj) {
        FPDF_ClosePage(page);
        return -1;
    }
    return pe_text_draw(page, obj, text, x, y, color, scale, rotation);
}

/* ---------------------------------------------------------------- exports: edits */

typedef struct {
    int num;                 /* font object */
    const char* name;        /* or its name */
    const unsigned char* data;
    size_t len;
    int type;                /* FontType of data */
    const char* standard;    /* replacing standard font */
    int page;
    char res_name[16];
    int result;
} font_edit;

/* The font an edit names: object num, else the (plain) name. */
static int edit_font(pe_pdfw* w, font_edit* e, font_rec* f)
{
    if (e->num > 0)
        return font_read(w, e->num, f) == 0 ? 0 : pe_fail("object %d is not a font of the document", e->num);
    font_rec* all;
    int n = fonts_all(w, &all), found = -1;
    for (int i = 0; i < n; i++)
        if (e->name && (strcmp(all[i].name, e->name) == 0 || strcmp(plain_name(all[i].name), e->name) == 0))
            found = i;
    if (found >= 0) {
        *f = all[found];
        all[found].name = NULL;
    }
    fonts_free(all, n);
    return found >= 0 ? 0 : pe_fail("font '%s' is not in the document", e->name ? e->name : "");
}

/* The font dictionary that holds the descriptor (the descendant of a composite font). */
static int descriptor_owner(const font_rec* f)
{
    return f->type == 1 && f->descendant ? f->descendant : f->num;
}

/* The characters of WinAnsiEncoding's codes 128 to 159 (0: none). */
static const uint16_t g_winansi_high[32] = {
    0x20AC, 0, 0x201A, 0x0192, 0x201E, 0x2026, 0x2020, 0x2021, 0x02C6, 0x2030, 0x0160, 0x2039, 0x0152, 0, 0x017D, 0,
    0, 0x2018, 0x2019, 0x201C, 0x201D, 0x2022, 0x2013, 0x2014, 0x02DC, 0x2122, 0x0161, 0x203A, 0x0153, 0, 0x017E, 0x0178 };

/* Gives font dictionary num what PDFium writes for the font file (FPDFText_LoadFont on a scratch
 * document): its type, name and a new descriptor of its metrics (returned; its font file is the
 * caller's), and the widths of the WinAnsi codes 32 to 255, which PDFium's simple font gives only
 * where code and character agree: they are measured in the font loaded as a CID font. The
 * encoding stays. */
static int file_font(pe_pdfw* w, int num, const unsigned char* data, size_t len, int type)
{
    FPDF_DOCUMENT scratch = FPDF_CreateNewDocument();
    FPDF_FONT font = FPDFText_LoadFont(scratch, data, (uint32_t)len, type, 0);
    FPDF_FONT cid = FPDFText_LoadFont(scratch, data, (uint32_t)len, type, 1);
    pe_buf widths = { 0 };
    pe_buf_puts(&widths, "[");
    for (int c = 32; c < 256; c++) {
        float width = 0;
        uint32_t ch = c >= 128 && c < 160 ? g_winansi_high[c - 128] : (uint32_t)c;
        if (ch && cid)
            FPDFFont_GetGlyphWidth(cid, ch, 1000, &width);
        pe_buf_printf(&widths, " %.0f", width);
    }
    pe_buf_puts(&widths, " ]");
    pe_buf b = { 0 };
    pe_pdf p = { 0 };
    pe_pdfw sw;
    int ok = font && pe_save_pdfium(scratch, FPDF_NO_INCREMENTAL, &b) == 0 && pe_pdf_parse(&p, b.data, b.len) == 0;
    pe_pdfw_init(&sw, &p);
    font_rec* all = NULL;
    int n = ok ? fonts_all(&sw, &all) : 0, desc = -1;
    const char *body = NULL, *v;
    size_t blen = 0, vlen;
    if (n > 0 && pe_pdfw_get(&sw, all[0].num, &body, &blen) == 0 &&
        pe_pdfw_value(&sw, body, blen, "/FontDescriptor", &v, &vlen) == 0)
        desc = pe_pdfw_add(w, v, vlen);
    else
        pe_fail("the font data could not be loaded");
    char ref[32];
    snprintf(ref, sizeof ref, "%d 0 R", desc);
    for (const char* k = "/Subtype\0/BaseFont\0"; desc > 0 && *k; k += strlen(k) + 1) {
        char* value = pe_pdfw_value(&sw, body, blen, k, &v, &vlen) == 0 ? strndup(v, vlen) : NULL;
        desc = value && pe_pdfw_set(w, num, k, value) == 0 ? desc : -1;
        free(value);
    }
    desc = desc > 0 && pe_pdfw_set(w, num, "/FontDescriptor", ref) == 0 && pe_pdfw_set(w, num, "/FirstChar", "32") == 0 &&
        pe_pdfw_set(w, num, "/LastChar", "255") == 0 && pe_pdfw_set(w, num, "/Widths", (const char*)widths.data) == 0 ? desc : -1;
    fonts_free(all, n);
    pe_pdfw_free(&sw);
    pe_pdf_free(&p);
    pe_buf_free(&b);
    pe_buf_free(&widths);
    if (font)
        FPDFFont_Close(font);
    if (cid)
        FPDFFont_Close(cid);
    FPDF_CloseDocument(scratch);
    return desc;
}

static int edit_embed(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)d;
    font_edit* e = ctx;
    font_rec f;
    if (edit_font(w, e, &f) < 0)
        return -1;
    int owner = descriptor_owner(&f);
    int desc = pe_pdfw_dict_obj(w, owner, "/FontDescriptor", 0);
    if (desc == 0)   /* a standard font has no descriptor: the font file's dictionary */
        desc = file_font(w, owner, e->data, e->len, e->type == 2 ? FONT_TYPE_TYPE1 : FONT_TYPE_TRUETYPE);
    int r = desc < 0 ? -1 : 0;
    /* FontType 2 Type1 -> FontFile, 5 TrueType / 7 CIDFontType2 -> FontFile2, others FontFile3. */
    const char* key = e->type == 2 ? "/FontFile" : e->type == 5 || e->type == 7 ? "/FontFile2" : "/FontFile3";
    char entries[64];
    snprintf(entries, sizeof entries, " /Length1 %zu%s", e->len, strcmp(key, "/FontFile3") == 0 ? " /Subtype /OpenType" : "");
    int file = r < 0 || desc < 0 ? -1 : pe_pdfw_stream(w, entries, e->data, e->len);
    char ref[32];
    snprintf(ref, sizeof ref, "%d 0 R", file);
    for (const char* k = "/FontFile\0/FontFile2\0/FontFile3\0"; r == 0 && file > 0 && *k; k += strlen(k) + 1)
        r = pe_pdfw_set(w, desc, k, strcmp(k, key) == 0 ? ref : NULL);
    e->result = f.num;
    free(f.name);
    return file < 0 ? -1 : r;
}

static int edit_unembed(pe_doc* d, pe_pdfw* w, void* ctx)
{
    (void)d;
    font_edit* e = ctx;
    font_rec f;
    if (edit_font(w, e, &f) < 0)
        return -1;
    int desc = pe_pdfw_dict_obj(w, descriptor_owner(&f), "/FontDescriptor", 0);
    int r = desc < 0 ? -1 : 0;
    for (const char* k = "/FontFile\0/FontFile2\0/FontFile3\0"; desc > 0 && r == 0 && *k; k += strlen(k) + 1)
        r = pe_pdfw_set(w, desc, k, NULL);
    e->result = f.num;
    free(f.name);
    return r;
}

/* The font object keeps its number and becomes the standard font, or the font file given (its
 * dictionary over the same character codes). */
static int edit_replace(pe_doc* d, pe_pdfw* w, void* ctx)
{
    font_edit* e = ctx;
    font_rec f;
    if (edit_font(w, e, &f) < 0)
        return -1;
    pe_buf b = { 0 };
    standard_dict(&b, e->standard ? e->standard : f.name);
    int r = pe_pdfw_put(w, f.num, (const char*)b.data, b.len) < 0 ? -1 : 0;
    pe_buf_free(&b);
    if (r == 0 && !e->standard) {   /* the file embedded into it */
        font_edit embed = *e;
        embed.num = f.num;
        embed.type = e->type ? e->type : 5;
        r = edit_embed(d, w, &embed);
    }
    e->result = f.num;
    free(f.name);
    return r;
}

/* Takes the font out of every page's font resources. */
static int edit_remove(pe_doc* d, pe_pdfw* w, void* ctx)
{
    font_edit* e = ctx;
    font_rec f;
    if (edit_font(w, e, &f) < 0)
        return -1;
    int r = 0, pages = FPDF_GetPageCount(d->doc);
    char ref[32];
    snprintf(ref, sizeof ref, "%d 0 R", f.num);
    for (int i = 0; r == 0 && i < pages; i++) {
        int res = pe_pdfw_dict_obj(w, pe_pdfw_page_num(w, i), "/Resources", 0);
        int fonts = res > 0 ? pe_pdfw_dict_obj(w, res, "/Font", 0) : 0;
        const char* body;
        size_t len;
        if (fonts <= 0 || pe_pdfw_get(w, fonts, &body, &len) < 0)
            continue;
        char* copy = malloc(len + 1);
        if (!copy)
            return pe_fail("out of memory");
        memcpy(copy, body, len);
        copy[len] = 0;
        const char* s = pe_skip_ws(copy, copy + len) + 2;
        while (r == 0 && s < copy + len) {   /* each "/Name n 0 R" naming the font */
            s = pe_skip_ws(s, copy + len);
            if (*s != '/')
                break;
            const char* k = s;
            const char* v = pe_skip_ws(pe_skip_obj(s, copy + len), copy + len);
            const char* ve = pe_skip_obj(v, copy + len);
            if (pe_value_ref(v, (size_t)(ve - v)) == f.num) {
                char key[128];
                size_t klen = (size_t)(pe_skip_obj(k, v) - k);
                snprintf(key, sizeof key, "%.*s", (int)(klen < sizeof key ? klen : sizeof key - 1), k);
                r = pe_pdfw_set(w, fonts, key, NULL);
            }
            s = ve;
        }
        free(copy);
    }
    e->result = f.num;
    free(f.name);
    return r;
}

/* Puts font object num into the resources dictionary res's fonts under a new name (written to
 * res_name). */
static int resource_font(pe_pdfw* w, int res, int num, char* res_name, size_t res_len)
{
    const char *body, *v;
    size_t len, vlen;
    int fonts = res > 0 ? pe_pdfw_dict_obj(w, res, "/Font", 1) : -1;
    if (fonts < 0 || pe_pdfw_get(w, fonts, &body, &len) < 0)
        return -1;
    for (int i = 1;; i++) {
        char key[16];
        snprintf(key, sizeof key, "/IRF%d", i);
        if (pe_dict_find(body, len, key, &v, &vlen) == 0 && pe_value_ref(v, vlen) != num)
            continue;
        char ref[32];
        snprintf(ref, sizeof ref, "%d 0 R", num);
        snprintf(res_name, res_len, "%s", key + 1);
        return pe_pdfw_set(w, fonts, key, ref);
    }
}

/* Puts font object num into the page's font resources under a new name (written to res_name). */
static int page_font_resource(pe_doc* d, pe_pdfw* w, int pageIndex, int num, char* res_name, size_t res_len)
{
    int pages = FPDF_GetPageCount(d->doc);
    if (pageIndex < 0 || pageIndex >= pages)
        return pe_fail("page index %d out of range (document has %d pages)", pageIndex, pages);
    int page = pe_pdfw_page_num(w, pageIndex);
    const char *body, *v;
    size_t len, vlen;
    if (pe_pdfw_get(w, page, &body, &len) < 0)
        return -1;
    if (pe_dict_find(body, len, "/Resources", &v, &vlen) < 0) {   /* inherited: the page gets a copy */
        int node = page;
        for (int depth = 0; depth < 32 && pe_dict_find(body, len, "/Resources", &v, &vlen) < 0; depth++) {
            node = pe_dict_ref(body, len, "/Parent");
            if (node <= 0 || pe_pdfw_get(w, node, &body, &len) < 0)
                break;
        }
        const char* rv;
        size_t rlen;
        char* copy = NULL;
        if (node > 0 && pe_pdfw_value(w, body, len, "/Resources", &rv, &rlen) == 0 && (copy = malloc(rlen + 1))) {
            memcpy(copy, rv, rlen);
            copy[rlen] = 0;
        }
        int r = pe_pdfw_set(w, page, "/Resources", copy ? copy : "<< >>");
        free(copy);
        if (r < 0)
            return -1;
    }
    return resource_font(w, pe_pdfw_dict_obj(w, page, "/Resources", 1), num, res_name, res_len);
}

static int edit_page_resource(pe_doc* d, pe_pdfw* w, void* ctx)
{
    font_edit* e = ctx;
    font_rec f;
    if (edit_font(w, e, &f) < 0)
        return -1;
    free(f.name);
    return page_font_resource(d, w, e->page, f.num, e->res_name, sizeof e->res_name);
}

static int run_edit(int32_t id, pe_edit_fn fn, font_edit* e, uint32_t* out)
{
    if (out)
        *out = 0;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (pe_doc_edit(d, fn, e) < 0)
        return -1;
    if (out)
        *out = (uint32_t)e->result;
    return 0;
}

/* Embeds the font program (FontType says which: Type1, TrueType, else OpenType/CFF). */
PE_EXPORT int32_t IRS_EmbedFont(int32_t id, uint32_t objNum, const uint8_t* fontData, uint32_t size, int32_t fontType)
{
    PE_GUARD;
    if (!fontData || !size)
        return pe_fail("no font data given");
    font_edit e = { (int)objNum, NULL, fontData, size, fontType, NULL, 0, "", 0 };
    return run_edit(id, edit_embed, &e, NULL);
}

PE_EXPORT int32_t IRS_UnEmbedFontViaObjNum(int32_t id, uint32_t targetObjNum, uint32_t* resObjNum)
{
    PE_GUARD;
    font_edit e = { (int)targetObjNum, NULL, NULL, 0, 0, NULL, 0, "", 0 };
    return run_edit(id, edit_unembed, &e, resObjNum);
}

PE_EXPORT int32_t IRS_UnEmbedFont(int32_t id, const char* fontName, uint32_t* resObjNum)
{
    PE_GUARD;
    font_edit e = { 0, fontName, NULL, 0, 0, NULL, 0, "", 0 };
    return run_edit(id, edit_unembed, &e, resObjNum);
}

/* Out: the object number of the font taken out of the pages' resources. */
PE_EXPORT int32_t IRS_RemoveFont(int32_t id, const char* fontName, uint32_t* removedObjNum)
{
    PE_GUARD;
    font_edit e = { 0, fontName, NULL, 0, 0, NULL, 0, "", 0 };
    return run_edit(id, edit_remove, &e, removedObjNum);
}

PE_EXPORT int32_t IRS_ReplaceFontAuto(int32_t id, uint32_t objNum, const char* stockFontName, uint32_t* replacedObjNum)
{
    PE_GUARD;
    const char* std = standard_name(stockFontName);
    if (!std) {
        *replacedObjNum = 0;
        return pe_fail("'%s' is not a standard font", stockFontName ? stockFontName : "");
    }
    font_edit e = { (int)objNum, NULL, NULL, 0, 0, std, 0, "", 0 };
    return run_edit(id, edit_replace, &e, replacedObjNum);
}

PE_EXPORT int32_t IRS_ReplaceFontAutoViaNumeric(int32_t id, uint32_t objNum, int32_t font, uint32_t* replacedObjNum)
{
    if (font < 0 || font >= (int)(sizeof g_standard / sizeof g_standard[0])) {
        PE_GUARD;
        *replacedObjNum = 0;
        return pe_fail("unknown standard font %d", font);
    }
    return IRS_ReplaceFontAuto(id, objNum, g_standard[font], replacedObjNum);
}

PE_EXPORT int32_t IRS_ReplaceFontAutoViaBytes(int32_t id, uint32_t objNum, const uint8_t* fontData, uint32_t size,
                                              int32_t replacingFontType, uint32_t* replacedObjNum)
{
    PE_GUARD;
    if (!fontData || !size) {
        *replacedObjNum = 0;
        return pe_fail("no font data given");
    }
    font_edit e = { (int)objNum, NULL, fontData, size, replacingFontType, NULL, 0, "", 0 };
    return run_edit(id, edit_replace, &e, replacedObjNum);
}

PE_EXPORT int32_t IRS_ReplaceFontAutoViaFilePath(int32_t id, uint32_t objNum, const char* fontFilePath,
                                                 int32_t replacingFontType, uint32_t* replacedObjNum)
{
    PE_GUARD;
    pe_buf b = { 0 };
    if (pe_read_file(fontFilePath, &b) < 0 || !b.data) {
        *replacedObjNum = 0;
        return -1;
    }
    int r = IRS_ReplaceFontAutoViaBytes(id, objNum, b.data, (uint32_t)b.len, replacingFontType, replacedObjNum);
    pe_buf_free(&b);
    return r;
}

/* Puts the font into the page's font resources; writes the resource name (e.g. "IRF1"). */
PE_EXPORT int32_t IRS_AddFontInfoIntoPageResources(int32_t id, int32_t pageIndex, const pe_font_info* font, float fontSize,
                                                   char* outResName, int32_t resNameLen)
{
    PE_GUARD;
    (void)fontSize;
    if (!font || !font->ObjNum)
        return pe_fail("the font has no object in the document");
    font_edit e = { (int)font->ObjNum, NULL, NULL, 0, 0, NULL, pageIndex, "", 0 };
    if (run_edit(id, edit_page_resource, &e, NULL) < 0)
        return -1;
    if (outResName && resNameLen > 0)
        snprintf(outResName, (size_t)resNameLen, "%s", e.res_name);
    return 0;
}
