/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * document.c: opening (bytes with a password, path, empty), copying pages into new documents,
 * merging, inserting, saving (with what the engine's own state adds) and revisions.
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* What the engine keeps beside PDFium and writes into saved bytes. */
static const pe_writer pe_writers[] = {
    { pe_info_dirty, pe_info_write },
    { pe_outline_dirty, pe_outline_write },
};

#define WRITER_COUNT (int)(sizeof pe_writers / sizeof pe_writers[0])

int pe_doc_save(pe_doc* d, int incremental, pe_buf* out)
{
    return pe_doc_save_ex(d, incremental, NULL, 0, out);
}

/* Whether a save is appended to the given bytes: asked for, there are some, and it sets no encryption. */
static int appends(const pe_doc* d, int incremental, int set_crypt)
{
    return incremental && d->keep && !set_crypt;
}

/* The document's bytes: PDFium's save with what the writers (and an edit) add. *appended tells
 * whether they were appended to the given bytes (incremental) or written whole. */
static int doc_write(pe_doc* d, int incremental, const pe_crypt* crypt, int set_crypt, pe_edit_fn edit, void* ctx,
                     pe_buf* out, int* appended)
{
    int dirty = 0;
    for (int i = 0; i < WRITER_COUNT; i++)
        dirty |= pe_writers[i].dirty(d) ? 1 << i : 0;
    incremental = appends(d, incremental, set_crypt);
    *appended = 0;
    if (!dirty && !set_crypt && !edit) {
        int r = pe_save_pdfium(d->doc, incremental ? FPDF_INCREMENTAL : FPDF_NO_INCREMENTAL, out);
        *appended = incremental;
        return r == 0 && incremental && d->keep < d->src_len ? pe_pdf_squash(out, d->keep) : r;
    }

    /* The engine's additions need the objects as PDFium writes them in a full save. */
    if (!set_crypt)
        crypt = pe_security_crypt(d);
    int encrypted = FPDF_GetSecurityHandlerRevision(d->doc) != -1;
    pe_buf full = { 0 };
    pe_pdf base;
    pe_pdfw w;
    int r = pe_doc_parse(d, &full, &base);
    pe_pdfw_init(&w, &base);
    /* An incremental save appends to PDFium's own incremental save; new objects number after it. */
    int append = incremental && (!encrypted || crypt);
    pe_buf prev = { 0 };
    if (r == 0 && append) {
        pe_pdf t = { 0 };
        r = pe_save_pdfium(d->doc, FPDF_INCREMENTAL, &prev);
        if (r == 0 && (r = pe_pdf_parse_trailer(&t, prev.data, prev.len)) == 0 && pe_pdf_size(&t) > w.next_num)
            w.next_num = pe_pdf_size(&t);
        pe_pdf_free(&t);
    }
    for (int i = 0; r == 0 && i < WRITER_COUNT; i++)
        if (dirty & (1 << i))
            r = pe_writers[i].write(d, &w);
    if (r == 0 && edit)
        r = edit(d, &w, ctx);
    if (r == 0) {
        if (append) {
            r = pe_pdfw_append(&w, prev.data, prev.len, d->src_len, encrypted ? crypt : NULL, out);
            if (r == 0 && d->keep < d->src_len)
                r = pe_pdf_squash(out, d->keep);
            *appended = 1;
        } else {
            if (encrypted && !crypt && !set_crypt)
                pe_log("document %d: saved without its encryption (the engine cannot re-encrypt it)", d->id);
            r = pe_pdfw_rewrite(&w, crypt, out);
        }
    }
    pe_buf_free(&prev);
    pe_pdfw_free(&w);
    pe_pdf_free(&base);
    pe_buf_free(&full);
    return r;
}

/* set_crypt: write a full file encrypted with crypt (NULL: not encrypted) whatever the document
 * had; else keep the document's encryption (PDFium's, or the engine's own from its state). */
int pe_doc_save_ex(pe_doc* d, int incremental, const pe_crypt* crypt, int set_crypt, pe_buf* out)
{
    int appended;
    /* PDFium writes every object made in memory, those nothing refers to (what was removed or
     * replaced) too; reopened from its bytes, the document is saved whole without them. */
    if (!appends(d, incremental, set_crypt) && pe_doc_edit(d, NULL, NULL) < 0)
        return -1;
    return doc_write(d, incremental, crypt, set_crypt, NULL, NULL, out, &appended);
}

int pe_doc_edit(pe_doc* d, pe_edit_fn edit, void* ctx)
{
    pe_buf b = { 0 };
    int appended;
    int r = doc_write(d, 1, NULL, 0, edit, ctx, &b, &appended);
    /* What the writers kept is in the bytes now; font handles belong to the old document. */
    if (r == 0) {
        pe_fonts_release(d);
        r = pe_doc_swap(d, b.data, b.len, 1u << PE_SLOT_INFO | 1u << PE_SLOT_OUTLINE);
    }
    if (r == 0 && !appended)
        d->keep = 0;
    pe_buf_free(&b);
    return r;
}

int pe_doc_parse(pe_doc* d, pe_buf* full, pe_pdf* p)
{
    int encrypted = FPDF_GetSecurityHandlerRevision(d->doc) != -1;
    memset(p, 0, sizeof *p);
    if (pe_save_pdfium(d->doc, encrypted ? FPDF_REMOVE_SECURITY : FPDF_NO_INCREMENTAL, full) < 0)
        return -1;
    return pe_pdf_parse(p, full->data, full->len);
}

PE_EXPORT int32_t OpenDocumentFromBytes(const void* data, int32_t size, const char* password, int32_t trackChanges)
{
    PE_GUARD;
    if (size < 0)
        return pe_fail("invalid data length %d", size);
    return pe_doc_open(data, (size_t)size, password, trackChanges);
}

int pe_read_file(const char* path, pe_buf* out)
{
    FILE* f = fopen(path ? path : "", "rb");
    if (!f)
        return pe_fail("cannot open file '%s'", path ? path : "");
    char chunk[65536];
    size_t n;
    while ((n = fread(chunk, 1, sizeof chunk, f)) > 0)
        pe_buf_put(out, chunk, n);
    fclose(f);
    return 0;
}

PE_EXPORT int32_t OpenDocumentFromPath(const char* path, const char* password, int32_t trackChanges)
{
    PE_GUARD;
    pe_buf b = { 0 };
    if (pe_read_file(path, &b) < 0)
        return -1;
    int id = pe_doc_open(b.data, b.len, password, trackChanges);
    pe_buf_free(&b);
    return id;
}

/* A new document with one blank page of the given size (points). */
PE_EXPORT int32_t OpenEmptyDocument(double width, double height)
{
    PE_GUARD;
    if (!(width > 0 && height > 0))
        return pe_fail("invalid page size %gx%g", width, height);
    if (pe_ready() < 0)
        return -1;
    FPDF_DOCUMENT doc = FPDF_CreateNewDocument();
    if (!doc)
        return pe_fail_pdfium("creating a document");
    FPDF_PAGE page = FPDFPage_New(doc, 0, width, height);
    if (!page) {
        FPDF_CloseDocument(doc);
        return pe_fail_pdfium("adding the first page");
    }
    FPDF_ClosePage(page);
    int id = pe_doc_add(doc, NULL, 0, "");
    if (id < 0)
        FPDF_CloseDocument(doc);
    return id;
}

static int check_pages(pe_doc* d, const int32_t* indices, int count)
{
    int pages = FPDF_GetPageCount(d->doc);
    for (int i = 0; i < count; i++)
        if (indices[i] < 0 || indices[i] >= pages)
            return pe_fail("page index %d out of range (document %d has %d pages)", indices[i], d->id, pages);
    return 0;
}

/* A new document holding the given pages of document id (all pages when none are given). */
PE_EXPORT int32_t CopyDocumentPages(int32_t id, const int32_t* pageIndices, int32_t pageCount)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (pageCount < 0 || (pageCount > 0 && !pageIndices))
        return pe_fail("invalid page list");
    if (check_pages(d, pageIndices, pageCount) < 0)
        return -1;
    FPDF_DOCUMENT doc = FPDF_CreateNewDocument();
    if (!doc)
        return pe_fail_pdfium("creating a document");
    if (!FPDF_ImportPagesByIndex(doc, d->doc, pageCount ? pageIndices : NULL, (unsigned long)pageCount, 0)) {
        FPDF_CloseDocument(doc);
        return pe_fail_pdfium("copying pages");
    }
    FPDF_CopyViewerPreferences(doc, d->doc);
    int r = pe_doc_add(doc, NULL, 0, "");
    if (r < 0)
        FPDF_CloseDocument(doc);
    return r;
}

/* A new document with all pages of the given documents, in order. */
PE_EXPORT int32_t MergeDocuments(const int32_t* ids, int32_t count)
{
    PE_GUARD;
    if (count < 1 || !ids)
        return pe_fail("no documents to merge");
    for (int i = 0; i < count; i++)
        if (!pe_doc_get(ids[i]))
            return -1;
    FPDF_DOCUMENT doc = FPDF_CreateNewDocument();
    if (!doc)
        return pe_fail_pdfium("creating a document");
    for (int i = 0; i < count; i++) {
        pe_doc* s = pe_doc_get(ids[i]);
        if (!FPDF_ImportPagesByIndex(doc, s->doc, NULL, 0, FPDF_GetPageCount(doc))) {
            FPDF_CloseDocument(doc);
            return pe_fail_pdfium("merging documents");
        }
    }
    pe_doc* first = pe_doc_get(ids[0]);
    FPDF_CopyViewerPreferences(doc, first->doc);
    int r = pe_doc_add(doc, NULL, 0, "");
    if (r < 0)
        FPDF_CloseDocument(doc);
    return r;
}

/* Inserts all pages of sourceId into destId before page pageIndex. Returns 1. */
PE_EXPORT int32_t InsertPdf(int32_t destId, int32_t sourceId, int32_t pageIndex)
{
    PE_GUARD;
    pe_doc* dst = pe_doc_get(destId);
    pe_doc* src = dst ? pe_doc_get(sourceId) : NULL;
    if (!src)
        return -1;
    int pages = FPDF_GetPageCount(dst->doc);
    if (pageIndex < 0 || pageIndex > pages)
        return pe_fail("page index %d out of range (document %d has %d pages)", pageIndex, destId, pages);
    if (!FPDF_ImportPagesByIndex(dst->doc, src->doc, NULL, 0, pageIndex))
        return pe_fail_pdfium("inserting pages");
    return 1;
}

PE_EXPORT int32_t GetDocumentBytes(int32_t id, void** bytes, int32_t incremental)
{
    PE_GUARD;
    *bytes = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    pe_buf b = { 0 };
    int r = pe_doc_save(d, incremental, &b);
    if (r == 0) {
        pe_signatures_patch(d, &b);
        *bytes = pe_buf_out(&b, &r);
        if (!*bytes)
            r = pe_fail("out of memory");
    }
    pe_buf_free(&b);
    return r;
}

/* Revisions are the versions stored in the bytes the document was opened from (each ends with a
 * trailer); a document made in memory has one, its current state. */
static int revision_ends(pe_doc* d, unsigned int** ends)
{
    *ends = NULL;
    if (!d->keep)
        return 1;
    unsigned long n = FPDF_GetTrailerEnds(d->doc, NULL, 0);
    if (n == 0)
        return 1;
    *ends = calloc(n, sizeof **ends);
    if (!*ends)
        return pe_fail("out of memory");
    FPDF_GetTrailerEnds(d->doc, *ends, n);
    while (n > 1 && (*ends)[n - 1] > d->keep)   /* updates the engine's edits appended */
        n--;
    return (int)n;
}

PE_EXPORT int32_t GetRevisionCount(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    unsigned int* ends;
    int n = revision_ends(d, &ends);
    free(ends);
    return n;
}

PE_EXPORT int32_t GetRevision(int32_t id, int32_t index, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    unsigned int* ends;
    int n = revision_ends(d, &ends);
    if (n < 0)
        return -1;
    if (index < 0 || index >= n) {
        free(ends);
        return pe_fail("revision %d out of range (document %d has %d)", index, id, n);
    }
    pe_buf b = { 0 };
    int r = 0;
    if (!ends)
        r = d->keep ? pe_buf_put(&b, d->src, d->keep) : pe_doc_save(d, 0, &b);
    else
        r = pe_buf_put(&b, d->src, ends[index] <= d->keep ? ends[index] : d->keep);
    free(ends);
    if (r == 0) {
        *bytes = pe_buf_out(&b, &r);
        if (!*bytes)
            r = pe_fail("out of memory");
    }
    pe_buf_free(&b);
    return r;
}
