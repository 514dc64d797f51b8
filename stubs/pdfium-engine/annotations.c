/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * annotations.c: annotations on a page (count, list, read one, add text and link annotations,
 * edit, remove).
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    FPDF_ANNOTATION annot;
    const char* key;
} annot_key;

static unsigned long value_getter(void* ctx, void* buffer, unsigned long buflen)
{
    annot_key* k = ctx;
    return FPDFAnnot_GetStringValue(k->annot, k->key, buffer, buflen);
}

static char* value_utf8(FPDF_ANNOTATION a, const char* key)
{
    annot_key k = { a, key };
    return pe_get_utf8(value_getter, &k);
}

static void* value_wide(FPDF_ANNOTATION a, const char* key, int32_t* len)
{
    annot_key k = { a, key };
    size_t n;
    uint16_t* u = pe_get_u16(value_getter, &k, &n);
    void* r = u ? pe_out_wide(u, n, len) : NULL;
    free(u);
    return r;
}

static void set_value(FPDF_ANNOTATION a, const char* key, const char* utf8)
{
    uint16_t* u = pe_u16(utf8);
    FPDFAnnot_SetStringValue(a, key, u);
    free(u);
}

static FPDF_ANNOTATION annotation(FPDF_PAGE page, int index)
{
    int count = FPDFPage_GetAnnotCount(page);
    FPDF_ANNOTATION a = index >= 0 && index < count ? FPDFPage_GetAnnot(page, index) : NULL;
    if (!a)
        pe_fail("annotation index %d out of range (page has %d annotations)", index, count);
    return a;
}

PE_EXPORT int32_t GetAnnotationCount(int32_t id, int32_t pageIndex)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    int n = FPDFPage_GetAnnotCount(page);
    FPDF_ClosePage(page);
    return n;
}

static int add_annotation(int id, int pageIndex, int subtype, int x, int y, int width, int height,
                          FPDF_ANNOTATION* out, FPDF_PAGE* page_out)
{
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    if (width < 0 || height < 0) {
        FPDF_ClosePage(page);
        return pe_fail("invalid annotation size %dx%d", width, height);
    }
    FPDF_ANNOTATION a = FPDFPage_CreateAnnot(page, subtype);
    if (!a) {
        FPDF_ClosePage(page);
        return pe_fail("creating the annotation failed");
    }
    FS_RECTF rect = { (float)x, (float)(y + height), (float)(x + width), (float)y };
    FPDFAnnot_SetRect(a, &rect);
    *out = a;
    *page_out = page;
    return 0;
}

/* Adds a text (sticky note) annotation, or a free-text one when free != 0; name is its title.
 * Returns its 1-based position on the page. */
PE_EXPORT int32_t AddTextAnnotation(int32_t id, int32_t pageIndex, const char* name, const char* contents,
                                    int32_t x, int32_t y, int32_t width, int32_t height, int32_t free_)
{
    PE_GUARD;
    FPDF_ANNOTATION a;
    FPDF_PAGE page;
    if (add_annotation(id, pageIndex, free_ ? FPDF_ANNOT_FREETEXT : FPDF_ANNOT_TEXT, x, y, width, height, &a, &page) < 0)
        return -1;
    set_value(a, "T", name);
    set_value(a, "Contents", contents);
    if (free_)
        FPDFAnnot_SetStringValue(a, "DA", (const uint16_t*)u"/Helv 12 Tf 0 g");
    int index = FPDFPage_GetAnnotIndex(page, a);
    FPDFPage_CloseAnnot(a);
    FPDF_ClosePage(page);
    return index + 1;
}

/* Adds a link annotation to url; name becomes the annotation's name (/NM). */
PE_EXPORT int32_t AddLinkAnnotation(int32_t id, int32_t pageIndex, const char* name, const char* url,
                                    int32_t x, int32_t y, int32_t width, int32_t height)
{
    PE_GUARD;
    FPDF_ANNOTATION a;
    FPDF_PAGE page;
    if (add_annotation(id, pageIndex, FPDF_ANNOT_LINK, x, y, width, height, &a, &page) < 0)
        return -1;
    int ok = FPDFAnnot_SetURI(a, url ? url : "");
    set_value(a, "NM", name);
    int index = FPDFPage_GetAnnotIndex(page, a);
    FPDFPage_CloseAnnot(a);
    FPDF_ClosePage(page);
    return ok ? index : pe_fail("setting the link target failed");
}

PE_EXPORT int32_t EditTextAnnotation(int32_t id, int32_t page_index, int32_t annot_index, const char* new_name,
                                     const char* new_contents)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, page_index) : NULL;
    if (!page)
        return -1;
    FPDF_ANNOTATION a = annotation(page, annot_index);
    if (!a) {
        FPDF_ClosePage(page);
        return -1;
    }
    set_value(a, "T", new_name);
    set_value(a, "Contents", new_contents);
    FPDFPage_CloseAnnot(a);
    FPDF_ClosePage(page);
    return 0;
}

/* Out: wide title and contents with their byte lengths. */
PE_EXPORT int32_t GetAnnotation(int32_t id, int32_t pageIndex, int32_t annotIndex, void** title, int32_t* titleLen,
                                void** content, int32_t* contentLen)
{
    PE_GUARD;
    *title = *content = NULL;
    *titleLen = *contentLen = 0;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    FPDF_ANNOTATION a = annotation(page, annotIndex);
    if (!a) {
        FPDF_ClosePage(page);
        return -1;
    }
    *title = value_wide(a, "T", titleLen);
    *content = value_wide(a, "Contents", contentLen);
    FPDFPage_CloseAnnot(a);
    FPDF_ClosePage(page);
    return 0;
}

/* Target of a link: its URI, or the destination page index as text. */
static char* link_dest(pe_doc* d, FPDF_ANNOTATION a)
{
    FPDF_LINK link = FPDFAnnot_GetLink(a);
    FPDF_ACTION action = link ? FPDFLink_GetAction(link) : NULL;
    if (action && FPDFAction_GetType(action) == PDFACTION_URI) {
        unsigned long n = FPDFAction_GetURIPath(d->doc, action, NULL, 0);
        char* s = calloc(n + 1, 1);
        if (s && n)
            FPDFAction_GetURIPath(d->doc, action, s, n);
        return s;
    }
    FPDF_DEST dest = link ? FPDFLink_GetDest(d->doc, link) : NULL;
    if (!dest && action && FPDFAction_GetType(action) == PDFACTION_GOTO)
        dest = FPDFAction_GetDest(d->doc, action);
    char num[16] = "";
    if (dest)
        snprintf(num, sizeof num, "%d", FPDFDest_GetDestPageIndex(d->doc, dest));
    return pe_strdup(num);
}

/* Out: pe_annotation[count] of the page's text, link and free-text annotations (one block,
 * released with FreeStruct); returns count. */
PE_EXPORT int32_t GetAnnotations(int32_t id, int32_t pageIndex, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    int total = FPDFPage_GetAnnotCount(page), n = 0;
    pe_annotation* list = pe_out((size_t)total * sizeof *list);
    if (!list) {
        FPDF_ClosePage(page);
        return pe_fail("out of memory");
    }
    for (int i = 0; i < total; i++) {
        FPDF_ANNOTATION a = FPDFPage_GetAnnot(page, i);
        if (!a)
            continue;
        int type = FPDFAnnot_GetSubtype(a);
        if (type == FPDF_ANNOT_TEXT || type == FPDF_ANNOT_LINK || type == FPDF_ANNOT_FREETEXT) {
            pe_annotation* o = &list[n++];
            FS_RECTF r = { 0, 0, 0, 0 };
            FPDFAnnot_GetRect(a, &r);
            o->Type = type;
            o->X = r.left;
            o->Y = r.bottom;
            o->Width = r.right - r.left;
            o->Height = r.top - r.bottom;
            char* contents = value_utf8(a, "Contents");
            char* name = value_utf8(a, "T");
            if (name && !*name) {
                free(name);
                name = value_utf8(a, "NM");
            }
            char* dest = type == FPDF_ANNOT_LINK ? link_dest(d, a) : NULL;
            char* appearance = type == FPDF_ANNOT_FREETEXT ? value_utf8(a, "DA") : NULL;
            char* state = type == FPDF_ANNOT_TEXT ? value_utf8(a, "State") : NULL;
            o->Contents = pe_out_str(list, contents);
            o->Name = pe_out_str(list, name);
            o->Dest = pe_out_str(list, dest);
            o->Appearance = pe_out_str(list, appearance);
            o->State = pe_out_str(list, state);
            free(contents);
            free(name);
            free(dest);
            free(appearance);
            free(state);
        }
        FPDFPage_CloseAnnot(a);
    }
    FPDF_ClosePage(page);
    *bytes = list;
    return n;
}

PE_EXPORT int32_t RemoveAnnotation(int32_t id, int32_t pageIndex, int32_t annotIndex)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_PAGE page = d ? pe_page(d, pageIndex) : NULL;
    if (!page)
        return -1;
    int count = FPDFPage_GetAnnotCount(page);
    int ok = annotIndex >= 0 && annotIndex < count && FPDFPage_RemoveAnnot(page, annotIndex);
    FPDF_ClosePage(page);
    return ok ? 0 : pe_fail("annotation index %d out of range (page has %d annotations)", annotIndex, count);
}
