/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * text.c: page text, character boxes, text objects with their fonts, and drawing text in one of
 * the standard fonts.
 */
#include "engine.h"

#include <math.h>
#include <stdlib.h>
#include <string.h>

/* A page and its text page, opened together. */
typedef struct {
    FPDF_PAGE page;
    FPDF_TEXTPAGE text;
} text_page;

static int text_open(int id, int pageIndex, text_page* tp)
{
    pe_doc* d = pe_doc_get(id);
    tp->page = d ? pe_page(d, pageIndex) : NULL;
    if (!tp->page)
        return -1;
    tp->text = FPDFText_LoadPage(tp->page);
    if (!tp->text) {
        FPDF_ClosePage(tp->page);
        return pe_fail_pdfium("reading the page text");
    }
    return 0;
}

static void text_close(text_page* tp)
{
    FPDFText_ClosePage(tp->text);
    FPDF_ClosePage(tp->page);
}

PE_EXPORT int32_t GetPageTextLength(int32_t id, int32_t pageIndex)
{
    PE_GUARD;
    text_page tp;
    if (text_open(id, pageIndex, &tp) < 0)
        return -1;
    int n = FPDFText_CountChars(tp.text);
    text_close(&tp);
    return n < 0 ? pe_fail("counting characters failed") : n;
}

/* Out: wide text of the page; returns its byte length. */
PE_EXPORT int32_t GetPageText(int32_t id, int32_t pageIndex, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    text_page tp;
    if (text_open(id, pageIndex, &tp) < 0)
        return -1;
    int n = FPDFText_CountChars(tp.text);
    uint16_t* u = calloc((size_t)(n > 0 ? n : 0) + 1, sizeof *u);
    int got = (u && n > 0) ? FPDFText_GetText(tp.text, 0, n, u) : 0;
    text_close(&tp);
    if (!u)
        return pe_fail("out of memory");
    int32_t len;
    *bytes = pe_out_wide(u, got > 0 ? pe_u16len(u) : 0, &len);
    free(u);
    return *bytes ? len : pe_fail("out of memory");
}

/* Out: pe_char_object[count], one per character of the page text (one block); returns count. */
PE_EXPORT int32_t GetCharInfo(int32_t id, int32_t page_index, void** objects)
{
    PE_GUARD;
    *objects = NULL;
    text_page tp;
    if (text_open(id, page_index, &tp) < 0)
        return -1;
    int n = FPDFText_CountChars(tp.text);
    pe_char_object* chars = pe_out((size_t)(n > 0 ? n : 0) * sizeof *chars);
    if (!chars) {
        text_close(&tp);
        return pe_fail("out of memory");
    }
    for (int i = 0; i < n; i++) {
        pe_char_object* c = &chars[i];
        double l = 0, r = 0, b = 0, t = 0;
        FPDFText_GetCharBox(tp.text, i, &l, &r, &b, &t);
        FS_RECTF loose = { 0, 0, 0, 0 };
        FPDFText_GetLooseCharBox(tp.text, i, &loose);
        c->Left = l;
        c->Right = r;
        c->Top = t;
        c->Bottom = b;
        c->LooseLeft = loose.left;
        c->LooseRight = loose.right;
        c->LooseTop = loose.top;
        c->LooseBottom = loose.bottom;
        float angle = FPDFText_GetCharAngle(tp.text, i);
        c->Angle = angle < 0 ? 0 : angle;
        c->Unicode = FPDFText_GetUnicode(tp.text, i);
    }
    text_close(&tp);
    *objects = chars;
    return n;
}

static unsigned long text_getter(void* ctx, void* buffer, unsigned long buflen)
{
    void** c = ctx;
    return FPDFTextObj_GetText(c[0], c[1], buffer, buflen);
}

static char* font_name(FPDF_FONT font, size_t (*fn)(FPDF_FONT, char*, size_t))
{
    size_t n = fn(font, NULL, 0);
    char* s = calloc(n + 1, 1);
    if (s && n)
        fn(font, s, n);
    return s;
}

static void fill_font(void* root, pe_font_object* f, FPDF_FONT font)
{
    if (!font)
        return;
    char* base = font_name(font, FPDFFont_GetBaseFontName);
    char* family = font_name(font, FPDFFont_GetFamilyName);
    f->BaseFont = pe_out_str(root, base);
    f->BaseFontLength = (int32_t)strlen(base ? base : "") + 1;
    f->FontName = pe_out_str(root, base);
    f->FontNameLength = f->BaseFontLength;
    f->Name = pe_out_wide8_sub(root, base, &f->NameLength);
    f->FontFamily = pe_out_wide8_sub(root, family, &f->FontFamilyLength);
    free(base);
    free(family);
    f->IsEmbedded = FPDFFont_GetIsEmbedded(font) == 1;
    f->Flags = FPDFFont_GetFlags(font);
    f->FontWeight = FPDFFont_GetWeight(font);
    int angle = 0;
    if (FPDFFont_GetItalicAngle(font, &angle))
        f->ItalicAngle = (float)angle;
    float v;
    if (FPDFFont_GetAscent(font, 1000, &v))
        f->Ascent = v;
    if (FPDFFont_GetDescent(font, 1000, &v))
        f->Descent = v;
}

/* Out: array of count pointers to pe_text_object (each its own block, FreeStruct type 3; the
 * array is released with FreeBytes); returns count. */
PE_EXPORT int32_t GetTextInfo(int32_t id, int32_t page_index, void** objects)
{
    PE_GUARD;
    *objects = NULL;
    text_page tp;
    if (text_open(id, page_index, &tp) < 0)
        return -1;
    int total = FPDFPage_CountObjects(tp.page), n = 0;
    for (int i = 0; i < total; i++)
        n += FPDFPageObj_GetType(FPDFPage_GetObject(tp.page, i)) == FPDF_PAGEOBJ_TEXT;
    pe_text_object** list = pe_out((size_t)n * sizeof *list);
    if (!list) {
        text_close(&tp);
        return pe_fail("out of memory");
    }
    int k = 0;
    for (int i = 0; i < total && k < n; i++) {
        FPDF_PAGEOBJECT obj = FPDFPage_GetObject(tp.page, i);
        if (FPDFPageObj_GetType(obj) != FPDF_PAGEOBJ_TEXT)
            continue;
        pe_text_object* t = pe_out(sizeof *t);
        if (!t)
            break;
        list[k++] = t;
        t->PageIndex = (uint32_t)page_index;
        t->ObjNum = (uint32_t)i + 1;
        void* ctx[2] = { obj, tp.text };
        size_t len16;
        uint16_t* u = pe_get_u16(text_getter, ctx, &len16);
        if (u)
            t->Content = pe_out_wide_sub(t, u, len16, &t->ContentLength);
        free(u);
        pe_obj_geometry(obj, &t->Left);
        FPDFPageObj_GetFillColor(obj, &t->FillR, &t->FillG, &t->FillB, &t->FillA);
        FPDFPageObj_GetStrokeColor(obj, &t->StrokeR, &t->StrokeG, &t->StrokeB, &t->StrokeA);
        t->RenderMode = FPDFTextObj_GetTextRenderMode(obj);
        FPDFTextObj_GetFontSize(obj, &t->FontSize);
        fill_font(t, &t->Font, FPDFTextObj_GetFont(obj));
    }
    text_close(&tp);
    *objects = list;
    return k;
}

/* Draws text in one of the 14 standard fonts (font = its PDF name, e.g. "Helvetica") at x, y
 * (points from the bottom left), scaled and rotated (degrees, counter-clockwise) about x, y. */
PE_EXPORT int32_t DrawText(int32_t id, int32_t pageIndex, const char* text, double x, double y, const char* font,
                           float fontSize, const uint8_t* color, double scale, double rotation)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FPDF_PAGEOBJECT obj = FPDFPageObj_NewTextObj(d->doc, font && *font ? font : "Helvetica", fontSize);
    if (!obj) {
        FPDF_ClosePage(page);
        return pe_fail("unknown standard font '%s'", font ? font : "");
    }
    return pe_text_draw(page, obj, text, x, y, color, scale, rotation);
}

int pe_text_draw(FPDF_PAGE page, FPDF_PAGEOBJECT obj, const char* text, double x, double y, const uint8_t* color,
                 double scale, double rotation)
{
    uint16_t* u = pe_u16(text);
    FPDFText_SetText(obj, u);
    free(u);
    if (color)
        FPDFPageObj_SetFillColor(obj, color[0], color[1], color[2], color[3]);
    double s = scale > 0 ? scale : 1, a = rotation * M_PI / 180;
    FPDFPageObj_Transform(obj, s * cos(a), s * sin(a), -s * sin(a), s * cos(a), x, y);
    FPDFPage_InsertObject(page, obj);
    return pe_page_finish(page);
}
