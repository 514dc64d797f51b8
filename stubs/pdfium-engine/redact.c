/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * redact.c: replacing and redacting text and redacting regions of a page. PDFium's text page
 * finds the characters (search, character boxes) and the text objects they belong to; each text
 * object touched gets its new text through FPDFText_SetText (objects wholly inside a region, and
 * paths and images touching one, are removed); black boxes are drawn over what was redacted.
 */
#include "engine.h"

#include <stdlib.h>
#include <string.h>

typedef void* FPDF_SCHHANDLE;

FPDF_SCHHANDLE FPDFText_FindStart(FPDF_TEXTPAGE tp, FPDF_WIDESTRING find, unsigned long flags, int start);
FPDF_BOOL FPDFText_FindNext(FPDF_SCHHANDLE h);
int FPDFText_GetSchResultIndex(FPDF_SCHHANDLE h);
int FPDFText_GetSchCount(FPDF_SCHHANDLE h);
void FPDFText_FindClose(FPDF_SCHHANDLE h);
int FPDFText_CountRects(FPDF_TEXTPAGE tp, int start, int count);
FPDF_BOOL FPDFText_GetRect(FPDF_TEXTPAGE tp, int index, double* left, double* top, double* right, double* bottom);
FPDF_PAGEOBJECT FPDFText_GetTextObject(FPDF_TEXTPAGE tp, int index);
int FPDFText_IsGenerated(FPDF_TEXTPAGE tp, int index);
FPDF_BOOL FPDFPage_RemoveObject(FPDF_PAGE page, FPDF_PAGEOBJECT obj);
FPDF_PAGEOBJECT FPDFPageObj_CreateNewRect(float x, float y, float w, float h);
FPDF_BOOL FPDFPath_SetDrawMode(FPDF_PAGEOBJECT path, int fillmode, FPDF_BOOL stroke);

#define MATCH_CASE 1
#define MATCH_WHOLE_WORD 2

enum { KEEP, FILL, DROP, BLANK };   /* what becomes of a character */

typedef struct {
    FPDF_PAGE page;
    FPDF_TEXTPAGE tp;
    int n;                   /* characters */
    unsigned char* mark;
    double* boxes;           /* left, bottom, right, top */
    int nboxes;
} redaction;

static int redaction_open(int32_t id, int32_t pageIndex, redaction* r)
{
    memset(r, 0, sizeof *r);
    pe_doc* d = pe_doc_get(id);
    r->page = d ? pe_page(d, pageIndex) : NULL;
    if (!r->page)
        return -1;
    r->tp = FPDFText_LoadPage(r->page);
    r->n = r->tp ? FPDFText_CountChars(r->tp) : 0;
    r->mark = calloc((size_t)(r->n > 0 ? r->n : 0) + 1, 1);
    if (!r->tp || !r->mark) {
        if (r->tp)
            FPDFText_ClosePage(r->tp);
        FPDF_ClosePage(r->page);
        free(r->mark);
        return pe_fail("reading the page text failed");
    }
    return 0;
}

static void add_box(redaction* r, double l, double b, double rt, double t)
{
    double* nb = realloc(r->boxes, (size_t)(r->nboxes + 1) * 4 * sizeof *nb);
    if (!nb)
        return;
    r->boxes = nb;
    double* o = nb + 4 * r->nboxes++;
    o[0] = l;
    o[1] = b;
    o[2] = rt;
    o[3] = t;
}

/* Marks every match of what (FILL on its first character, DROP on the rest), with its boxes. */
static int mark_matches(redaction* r, const char* what, unsigned long flags)
{
    uint16_t* u = pe_u16(what);
    if (!u || !*u) {
        free(u);
        return pe_fail("no text to find given");
    }
    FPDF_SCHHANDLE h = FPDFText_FindStart(r->tp, u, flags, 0);
    int found = 0;
    while (h && FPDFText_FindNext(h)) {
        int at = FPDFText_GetSchResultIndex(h), count = FPDFText_GetSchCount(h);
        for (int i = at; i < at + count && i < r->n; i++)
            r->mark[i] = i == at ? FILL : DROP;
        int rects = FPDFText_CountRects(r->tp, at, count);
        for (int k = 0; k < rects; k++) {
            double l, t, rt, b;
            if (FPDFText_GetRect(r->tp, k, &l, &t, &rt, &b))
                add_box(r, l, b, rt, t);
        }
        found++;
    }
    if (h)
        FPDFText_FindClose(h);
    free(u);
    return found;
}

/* Gives each text object with marked characters its new text (removed when nothing is left),
 * then draws the boxes and writes the page. */
static int redaction_apply(redaction* r, const char* filler, int repeat, int boxes)
{
    uint16_t* fill = pe_u16(filler);
    size_t fill_len = pe_u16len(fill);
    int total = FPDFPage_CountObjects(r->page);
    FPDF_PAGEOBJECT* objs = calloc((size_t)total + 1, sizeof *objs);
    uint16_t** texts = calloc((size_t)total + 1, sizeof *texts);
    int* drop = calloc((size_t)total + 1, sizeof *drop);
    if (!fill || !objs || !texts || !drop) {
        free(fill);
        free(objs);
        free(texts);
        free(drop);
        return pe_fail("out of memory");
    }
    int k = 0;
    for (int i = 0; i < total; i++) {
        FPDF_PAGEOBJECT obj = FPDFPage_GetObject(r->page, i);
        if (FPDFPageObj_GetType(obj) != FPDF_PAGEOBJ_TEXT)
            continue;
        pe_buf b = { 0 };
        int marked = 0, kept = 0;
        for (int c = 0; c < r->n; c++) {
            if (FPDFText_GetTextObject(r->tp, c) != obj || FPDFText_IsGenerated(r->tp, c) == 1)
                continue;
            uint16_t ch = (uint16_t)FPDFText_GetUnicode(r->tp, c);
            marked |= r->mark[c] != KEEP;
            if (r->mark[c] == KEEP) {
                pe_buf_put(&b, &ch, 2);
                kept |= ch != ' ';
            } else if (r->mark[c] == BLANK) {
                pe_buf_put(&b, u" ", 2);
            } else if (r->mark[c] == FILL || (repeat && r->mark[c] == DROP)) {
                pe_buf_put(&b, fill, (repeat && fill_len ? 1 : fill_len) * 2);
                kept |= fill_len > 0;
            }
        }
        if (marked) {
            pe_buf_put(&b, u"", 2);
            objs[k] = obj;
            drop[k] = !kept;
            texts[k++] = (uint16_t*)b.data;
        } else {
            pe_buf_free(&b);
        }
    }
    FPDFText_ClosePage(r->tp);
    r->tp = NULL;
    for (int i = 0; i < k; i++) {
        if (drop[i]) {
            FPDFPage_RemoveObject(r->page, objs[i]);
            FPDFPageObj_Destroy(objs[i]);
        } else {
            FPDFText_SetText(objs[i], texts[i]);
        }
        free(texts[i]);
    }
    for (int i = 0; boxes && i < r->nboxes; i++) {
        double* o = r->boxes + 4 * i;
        FPDF_PAGEOBJECT box = FPDFPageObj_CreateNewRect((float)o[0], (float)o[1], (float)(o[2] - o[0]), (float)(o[3] - o[1]));
        FPDFPageObj_SetFillColor(box, 0, 0, 0, 255);
        FPDFPath_SetDrawMode(box, 2, 0);
        FPDFPage_InsertObject(r->page, box);
    }
    free(fill);
    free(objs);
    free(texts);
    free(drop);
    return 0;
}

static int redaction_close(redaction* r, int res)
{
    if (r->tp)
        FPDFText_ClosePage(r->tp);
    int ok = res == 0 ? FPDFPage_GenerateContent(r->page) : 1;
    FPDF_ClosePage(r->page);
    free(r->mark);
    free(r->boxes);
    return res < 0 ? -1 : ok ? 0 : pe_fail("writing the page content failed");
}

/* Replaces every occurrence of oldText on the page (case-sensitive) with newText. */
PE_EXPORT int32_t ReplaceText(int32_t id, int32_t pageIndex, const char* oldText, const char* newText)
{
    PE_GUARD;
    redaction r;
    if (redaction_open(id, pageIndex, &r) < 0)
        return -1;
    int found = mark_matches(&r, oldText, MATCH_CASE);
    return redaction_close(&r, found < 0 ? -1 : found ? redaction_apply(&r, newText, 0, 0) : 0);
}

/* Replaces every occurrence of replaceText with fillerText (a one-character filler stands for
 * each redacted character), boxes drawn over them when isDrawBoxes. */
PE_EXPORT int32_t RedactText(int32_t id, int32_t pageIndex, const char* replaceText, int32_t isDrawBoxes,
                             int32_t isMatchWholeWords, const char* fillerText, int32_t isCaseSensitive)
{
    PE_GUARD;
    redaction r;
    if (redaction_open(id, pageIndex, &r) < 0)
        return -1;
    unsigned long flags = (isCaseSensitive ? MATCH_CASE : 0) | (isMatchWholeWords ? MATCH_WHOLE_WORD : 0);
    int found = mark_matches(&r, replaceText, flags);
    uint16_t* f = pe_u16(fillerText);
    int repeat = f && pe_u16len(f) == 1;
    free(f);
    return redaction_close(&r, found < 0 ? -1 : found ? redaction_apply(&r, fillerText, repeat, isDrawBoxes) : 0);
}

/* Removes what lies in the regions (points; bottoms/tops = lower/upper edges): characters whose
 * box centre is inside (blanked; objects left empty removed) and the paths and images touching
 * them; boxes drawn over the regions when isDrawBoxes. */
PE_EXPORT int32_t RedactRegions(int32_t id, int32_t pageIndex, int32_t regionCount, const double* lefts,
                                const double* bottoms, const double* rights, const double* tops, int32_t isDrawBoxes)
{
    PE_GUARD;
    if (regionCount < 0 || (regionCount > 0 && (!lefts || !bottoms || !rights || !tops)))
        return pe_fail("invalid regions");
    redaction r;
    if (redaction_open(id, pageIndex, &r) < 0)
        return -1;
    for (int c = 0; c < r.n; c++) {
        double l, rt, b, t;
        if (!FPDFText_GetCharBox(r.tp, c, &l, &rt, &b, &t))
            continue;
        double x = (l + rt) / 2, y = (b + t) / 2;
        for (int i = 0; i < regionCount; i++)
            if (x >= lefts[i] && x <= rights[i] && y >= bottoms[i] && y <= tops[i])
                r.mark[c] = BLANK;
    }
    for (int i = 0; i < regionCount; i++)
        add_box(&r, lefts[i], bottoms[i], rights[i], tops[i]);
    for (int i = FPDFPage_CountObjects(r.page) - 1; i >= 0; i--) {
        FPDF_PAGEOBJECT obj = FPDFPage_GetObject(r.page, i);
        int type = FPDFPageObj_GetType(obj);
        float l, b, rt, t;
        if ((type != FPDF_PAGEOBJ_PATH && type != FPDF_PAGEOBJ_IMAGE) || !FPDFPageObj_GetBounds(obj, &l, &b, &rt, &t))
            continue;
        for (int k = 0; k < regionCount; k++)
            if (l < rights[k] && rt > lefts[k] && b < tops[k] && t > bottoms[k]) {
                FPDFPage_RemoveObject(r.page, obj);
                FPDFPageObj_Destroy(obj);
                break;
            }
    }
    return redaction_close(&r, redaction_apply(&r, "", 0, isDrawBoxes));
}
