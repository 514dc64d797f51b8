/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * core.c: the lock, error text, log callback, engine start (InitializePdfEngine and the shared
 * collections), the document table with reference counts, memory handed out (FreeBytes,
 * FreeStruct), string helpers and growable buffers. See engine.h.
 */
#include "engine.h"

#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---------------------------------------------------------------- lock */

static pthread_mutex_t g_lock;
static pthread_once_t g_lock_once = PTHREAD_ONCE_INIT;

static void lock_init(void)
{
    pthread_mutexattr_t a;
    pthread_mutexattr_init(&a);
    pthread_mutexattr_settype(&a, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&g_lock, &a);
    pthread_mutexattr_destroy(&a);
}

int pe_lock(void)
{
    pthread_once(&g_lock_once, lock_init);
    pthread_mutex_lock(&g_lock);
    return 1;
}

void pe_unlock_guard(int* guard)
{
    (void)guard;
    pthread_mutex_unlock(&g_lock);
}

/* ---------------------------------------------------------------- errors and log */

static __thread char g_error[512];
static void (*g_log_cb)(const char*);
static int g_log_on;

int pe_fail(const char* fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(g_error, sizeof g_error, fmt, ap);
    va_end(ap);
    pe_log("error: %s", g_error);
    return -1;
}

int pe_fail_pdfium(const char* what)
{
    static const char* names[] = { "success", "unknown error", "file not found or could not be opened",
                                   "file not in PDF format or corrupted", "password required or incorrect password",
                                   "unsupported security scheme", "page not found or content error" };
    unsigned long e = FPDF_GetLastError();
    return pe_fail("%s failed: %s (%lu)", what, e < 7 ? names[e] : "unknown error", e);
}

void pe_log(const char* fmt, ...)
{
    if (!g_log_on || !g_log_cb)
        return;
    char line[1024];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(line, sizeof line, fmt, ap);
    va_end(ap);
    g_log_cb(line);
}

PE_EXPORT void GetError(char* text, int32_t length)
{
    PE_GUARD;
    if (!text || length <= 0)
        return;
    snprintf(text, (size_t)length, "%s", g_error);
}

PE_EXPORT int32_t SetLogEvent(void (*callback)(const char*))
{
    PE_GUARD;
    g_log_cb = callback;
    return 0;
}

/* ---------------------------------------------------------------- engine start */

/* The process-wide collections PdfClient shares through SharedNativeResourceFactory ("jobs",
 * "docs"): the document table below and a store of job results (PDF bytes other engines leave). */
typedef struct pe_docs {
    pe_doc** items;
    int count, cap;
} pe_docs;

typedef struct pe_jobs {
    unsigned char** data;
    size_t* len;
    int count, cap;
} pe_jobs;

static pe_docs g_docs;
static pe_jobs g_jobs;
static int g_started;

int pe_job_add(const void* data, size_t len)
{
    if (g_jobs.count == g_jobs.cap) {
        int cap = g_jobs.cap ? g_jobs.cap * 2 : 16;
        unsigned char** d = realloc(g_jobs.data, (size_t)cap * sizeof *d);
        if (!d)
            return pe_fail("out of memory");
        g_jobs.data = d;
        size_t* l = realloc(g_jobs.len, (size_t)cap * sizeof *l);
        if (!l)
            return pe_fail("out of memory");
        g_jobs.len = l;
        g_jobs.cap = cap;
    }
    unsigned char* copy = malloc(len ? len : 1);
    if (!copy)
        return pe_fail("out of memory");
    memcpy(copy, data, len);
    g_jobs.data[g_jobs.count] = copy;
    g_jobs.len[g_jobs.count] = len;
    return g_jobs.count++;
}

int pe_job_get(int id, const unsigned char** data, size_t* len)
{
    if (id < 0 || id >= g_jobs.count)
        return pe_fail("invalid job id %d", id);
    *data = g_jobs.data[id];
    *len = g_jobs.len[id];
    return 0;
}

PE_EXPORT void CreateJobResultCollection(void** collection)
{
    PE_GUARD;
    if (collection)
        *collection = &g_jobs;
}

PE_EXPORT void CreateDocumentCollection(void** collection)
{
    PE_GUARD;
    if (collection)
        *collection = &g_docs;
}

PE_EXPORT int32_t InitializePdfEngine(void* collection, void* doc_collection, const char* logPath)
{
    PE_GUARD;
    if (collection != &g_jobs || doc_collection != &g_docs)
        return pe_fail("unknown job or document collection") + 1;
    g_log_on = logPath && *logPath;
    if (!g_started) {
        FPDF_InitLibrary();
        g_started = 1;
        pe_log("PDF engine started");
    }
    return 1;
}

PE_EXPORT int32_t GetVersions(int32_t* major, int32_t* minor, int32_t* revision, int32_t* build)
{
    PE_GUARD;
    if (major) *major = 158;
    if (minor) *minor = 0;
    if (revision) *revision = 8111;
    if (build) *build = 0;
    return 0;
}

static void doc_destroy(pe_doc* d);

PE_EXPORT int32_t Shutdown(void)
{
    PE_GUARD;
    for (int i = 0; i < g_docs.count; i++)
        if (g_docs.items[i]) {
            doc_destroy(g_docs.items[i]);
            g_docs.items[i] = NULL;
        }
    if (g_started)
        FPDF_DestroyLibrary();
    g_started = 0;
    return 0;
}

/* ---------------------------------------------------------------- documents */

int pe_doc_add(FPDF_DOCUMENT doc, unsigned char* src, size_t src_len, const char* password)
{
    if (g_docs.count == g_docs.cap) {
        int cap = g_docs.cap ? g_docs.cap * 2 : 64;
        pe_doc** items = realloc(g_docs.items, (size_t)cap * sizeof *items);
        if (!items)
            return pe_fail("out of memory");
        g_docs.items = items;
        g_docs.cap = cap;
    }
    pe_doc* d = calloc(1, sizeof *d);
    if (!d)
        return pe_fail("out of memory");
    d->id = g_docs.count;
    d->refs = 1;
    d->doc = doc;
    d->src = src;
    d->src_len = src_len;
    d->keep = src_len;
    d->password = pe_strdup(password);
    g_docs.items[g_docs.count++] = d;
    pe_log("document %d opened", d->id);
    return d->id;
}

int pe_ready(void)
{
    return g_started ? 0 : pe_fail("PDF engine not initialized");
}

pe_doc* pe_doc_get(int id)
{
    if (pe_ready() < 0)
        return NULL;
    if (id < 0 || id >= g_docs.count || !g_docs.items[id]) {
        pe_fail("invalid document id %d", id);
        return NULL;
    }
    return g_docs.items[id];
}

/* Frees the slots in mask (bits 1 << slot). */
static void doc_slots_free(pe_doc* d, unsigned mask)
{
    for (int i = 0; i < PE_SLOT_COUNT; i++) {
        if (!(mask & (1u << i)))
            continue;
        if (d->slot[i] && d->slot_free[i])
            d->slot_free[i](d->slot[i]);
        else
            free(d->slot[i]);
        d->slot[i] = NULL;
        d->slot_free[i] = NULL;
    }
}

/* Slots go first: some hold PDFium handles of the document (fonts). */
static void doc_destroy(pe_doc* d)
{
    doc_slots_free(d, ~0u);
    if (d->doc)
        FPDF_CloseDocument(d->doc);
    free(d->src);
    free(d->password);
    free(d);
}

int pe_doc_open(const void* data, size_t len, const char* password, int track)
{
    if (pe_ready() < 0)
        return -1;
    if (!data || len == 0)
        return pe_fail("no PDF data given");
    unsigned char* copy = malloc(len);
    if (!copy)
        return pe_fail("out of memory");
    memcpy(copy, data, len);
    FPDF_DOCUMENT doc = FPDF_LoadMemDocument64(copy, len, password ? password : "");
    if (!doc) {
        free(copy);
        return pe_fail_pdfium("opening the PDF document");
    }
    int id = pe_doc_add(doc, copy, len, password);
    if (id < 0) {
        FPDF_CloseDocument(doc);
        free(copy);
        return id;
    }
    g_docs.items[id]->track = track;
    return id;
}

int pe_doc_reload(pe_doc* d, const unsigned char* data, size_t len, const char* password)
{
    unsigned char* copy = malloc(len ? len : 1);
    if (!copy)
        return pe_fail("out of memory");
    memcpy(copy, data, len);
    FPDF_DOCUMENT doc = FPDF_LoadMemDocument64(copy, len, password ? password : "");
    if (!doc) {
        free(copy);
        return pe_fail_pdfium("reopening the PDF document");
    }
    doc_slots_free(d, ~0u);
    FPDF_CloseDocument(d->doc);
    free(d->src);
    free(d->password);
    d->doc = doc;
    d->src = copy;
    d->src_len = len;
    d->keep = len;
    d->password = pe_strdup(password);
    return 0;
}

int pe_doc_swap(pe_doc* d, const unsigned char* data, size_t len, unsigned drop_mask)
{
    unsigned char* copy = malloc(len ? len : 1);
    if (!copy)
        return pe_fail("out of memory");
    memcpy(copy, data, len);
    FPDF_DOCUMENT doc = FPDF_LoadMemDocument64(copy, len, d->password);
    if (!doc) {
        free(copy);
        return pe_fail_pdfium("reopening the edited PDF document");
    }
    doc_slots_free(d, drop_mask);
    FPDF_CloseDocument(d->doc);
    free(d->src);
    d->doc = doc;
    d->src = copy;
    d->src_len = len;
    return 0;
}

void* pe_slot(pe_doc* d, int slot, size_t size, void (*free_fn)(void*))
{
    if (!d->slot[slot]) {
        d->slot[slot] = calloc(1, size);
        d->slot_free[slot] = free_fn;
    }
    return d->slot[slot];
}

void* pe_slot_peek(pe_doc* d, int slot)
{
    return d->slot[slot];
}

FPDF_PAGE pe_page(pe_doc* d, int index)
{
    int count = FPDF_GetPageCount(d->doc);
    if (index < 0 || index >= count) {
        pe_fail("page index %d out of range (document %d has %d pages)", index, d->id, count);
        return NULL;
    }
    FPDF_PAGE page = FPDF_LoadPage(d->doc, index);
    if (!page)
        pe_fail_pdfium("loading the page");
    return page;
}

int pe_page_finish(FPDF_PAGE page)
{
    int ok = FPDFPage_GenerateContent(page);
    FPDF_ClosePage(page);
    return ok ? 0 : pe_fail("writing the page content failed");
}

PE_EXPORT int32_t IncrementReference(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    return ++d->refs;
}

PE_EXPORT int32_t CloseDocument(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    int left = --d->refs;
    if (left <= 0) {
        g_docs.items[id] = NULL;
        doc_destroy(d);
        pe_log("document %d closed", id);
        left = 0;
    }
    return left;
}

/* ---------------------------------------------------------------- memory handed out */

#define PE_OUT_ROOT 0x70654f5554524f4fULL
#define PE_OUT_SUB 0x70654f5554535542ULL

/* The magic sits right before the block handed out, so checking a foreign pointer only reads the
 * word before it (inside its allocator's own header). */
typedef struct pe_out_hdr {
    struct pe_out_hdr* next;   /* root: first sub-block; sub-block: next sibling */
    uint64_t pad[2];
    uint64_t magic;
} pe_out_hdr;

void* pe_out(size_t size)
{
    pe_out_hdr* h = calloc(1, sizeof *h + size + 4);
    if (!h)
        return NULL;
    h->magic = PE_OUT_ROOT;
    return h + 1;
}

void* pe_out_sub(void* root, size_t size)
{
    if (!root)
        return pe_out(size);
    pe_out_hdr* r = (pe_out_hdr*)root - 1;
    pe_out_hdr* h = calloc(1, sizeof *h + size + 4);
    if (!h)
        return NULL;
    h->magic = PE_OUT_SUB;
    h->next = r->next;
    r->next = h;
    return h + 1;
}

void pe_out_free(void* p)
{
    if (!p)
        return;
    pe_out_hdr* r = (pe_out_hdr*)p - 1;
    if (r->magic != PE_OUT_ROOT)
        return;   /* not handed out by the engine (managed memory) or already released */
    r->magic = 0;
    for (pe_out_hdr* h = r->next; h;) {
        pe_out_hdr* next = h->next;
        h->magic = 0;
        free(h);
        h = next;
    }
    free(r);
}

PE_EXPORT void FreeBytes(void* pointer, int32_t isArray)
{
    PE_GUARD;
    (void)isArray;
    pe_out_free(pointer);
}

PE_EXPORT void FreeStruct(void** pointer, int32_t structType)
{
    PE_GUARD;
    (void)structType;
    if (!pointer || !*pointer)
        return;
    pe_out_free(*pointer);
    *pointer = NULL;
}

/* ---------------------------------------------------------------- strings */

char* pe_strdup(const char* s)
{
    if (!s)
        s = "";
    size_t n = strlen(s);
    char* r = malloc(n + 1);
    if (r)
        memcpy(r, s, n + 1);
    return r;
}

size_t pe_u16len(const uint16_t* s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    return n;
}

/* Next code point of UTF-8; advances *p. Invalid bytes give U+FFFD. */
static uint32_t utf8_next(const unsigned char** p)
{
    const unsigned char* s = *p;
    uint32_t c = *s++;
    int extra = 0;
    if (c >= 0xF0 && c < 0xF8) { c &= 0x07; extra = 3; }
    else if (c >= 0xE0) { c &= 0x0F; extra = 2; }
    else if (c >= 0xC0) { c &= 0x1F; extra = 1; }
    else if (c >= 0x80) { *p = s; return 0xFFFD; }
    for (int i = 0; i < extra; i++) {
        if ((*s & 0xC0) != 0x80) { *p = s; return 0xFFFD; }
        c = (c << 6) | (*s++ & 0x3F);
    }
    *p = s;
    return c;
}

uint16_t* pe_u16(const char* utf8)
{
    if (!utf8)
        utf8 = "";
    size_t n = strlen(utf8);
    uint16_t* r = malloc((2 * n + 1) * sizeof *r);
    if (!r)
        return NULL;
    size_t k = 0;
    const unsigned char* p = (const unsigned char*)utf8;
    while (*p) {
        uint32_t c = utf8_next(&p);
        if (c >= 0x10000) {
            c -= 0x10000;
            r[k++] = (uint16_t)(0xD800 + (c >> 10));
            r[k++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        } else {
            r[k++] = (uint16_t)c;
        }
    }
    r[k] = 0;
    return r;
}

/* Next code point of UTF-16; advances *i. */
static uint32_t utf16_next(const uint16_t* s, size_t n, size_t* i)
{
    uint32_t c = s[(*i)++];
    if (c >= 0xD800 && c < 0xDC00 && *i < n && s[*i] >= 0xDC00 && s[*i] < 0xE000)
        c = 0x10000 + ((c - 0xD800) << 10) + (s[(*i)++] - 0xDC00);
    return c;
}

char* pe_utf8(const uint16_t* u16, size_t n)
{
    char* r = malloc(4 * n + 1);
    if (!r)
        return NULL;
    size_t k = 0, i = 0;
    while (i < n) {
        uint32_t c = utf16_next(u16, n, &i);
        if (c < 0x80) {
            r[k++] = (char)c;
        } else if (c < 0x800) {
            r[k++] = (char)(0xC0 | (c >> 6));
            r[k++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            r[k++] = (char)(0xE0 | (c >> 12));
            r[k++] = (char)(0x80 | ((c >> 6) & 0x3F));
            r[k++] = (char)(0x80 | (c & 0x3F));
        } else {
            r[k++] = (char)(0xF0 | (c >> 18));
            r[k++] = (char)(0x80 | ((c >> 12) & 0x3F));
            r[k++] = (char)(0x80 | ((c >> 6) & 0x3F));
            r[k++] = (char)(0x80 | (c & 0x3F));
        }
    }
    r[k] = 0;
    return r;
}

/* wchar_t text as the managed StringMarshaler.PointerToString(ptr, byteLength) reads it:
 * UTF-32LE (4-byte wchar_t on Linux), with a terminator counted in the length. */
void* pe_out_wide(const uint16_t* u16, size_t n, int32_t* byte_len)
{
    return pe_out_wide_sub(NULL, u16, n, byte_len);
}

void* pe_out_wide_sub(void* root, const uint16_t* u16, size_t n, int32_t* byte_len)
{
    uint32_t* r = pe_out_sub(root, (n + 1) * sizeof *r);
    if (!r) {
        *byte_len = 0;
        return NULL;
    }
    size_t k = 0, i = 0;
    while (i < n)
        r[k++] = utf16_next(u16, n, &i);
    r[k++] = 0;
    *byte_len = (int32_t)(k * sizeof *r);
    return r;
}

void* pe_out_wide8(const char* utf8, int32_t* byte_len)
{
    return pe_out_wide8_sub(NULL, utf8, byte_len);
}

void* pe_out_wide8_sub(void* root, const char* utf8, int32_t* byte_len)
{
    uint16_t* u = pe_u16(utf8);
    void* r = pe_out_wide_sub(root, u, pe_u16len(u), byte_len);
    free(u);
    return r;
}

char* pe_out_str(void* root, const char* utf8)
{
    if (!utf8)
        utf8 = "";
    size_t n = strlen(utf8);
    char* r = pe_out_sub(root, n + 1);
    if (r)
        memcpy(r, utf8, n + 1);
    return r;
}

uint16_t* pe_get_u16(pe_u16_getter fn, void* ctx, size_t* n)
{
    unsigned long need = fn(ctx, NULL, 0);
    if (need < 2) {
        uint16_t* e = calloc(1, sizeof *e);
        if (n) *n = 0;
        return e;
    }
    uint16_t* r = calloc(need / 2 + 1, sizeof *r);
    if (!r)
        return NULL;
    fn(ctx, r, need);
    size_t k = need / 2;
    while (k > 0 && r[k - 1] == 0)
        k--;
    if (n) *n = k;
    return r;
}

char* pe_get_utf8(pe_u16_getter fn, void* ctx)
{
    size_t n;
    uint16_t* u = pe_get_u16(fn, ctx, &n);
    char* r = u ? pe_utf8(u, n) : pe_strdup("");
    free(u);
    return r;
}

/* ---------------------------------------------------------------- growable bytes */

int pe_buf_put(pe_buf* b, const void* p, size_t n)
{
    if (b->len + n + 1 > b->cap) {
        size_t cap = b->cap ? b->cap : 4096;
        while (cap < b->len + n + 1)
            cap *= 2;
        unsigned char* data = realloc(b->data, cap);
        if (!data)
            return -1;
        b->data = data;
        b->cap = cap;
    }
    if (n)
        memcpy(b->data + b->len, p, n);
    b->len += n;
    b->data[b->len] = 0;
    return 0;
}

int pe_buf_puts(pe_buf* b, const char* s)
{
    return pe_buf_put(b, s, strlen(s));
}

int pe_buf_printf(pe_buf* b, const char* fmt, ...)
{
    char tmp[512];
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(tmp, sizeof tmp, fmt, ap);
    va_end(ap);
    if (n < 0)
        return -1;
    if ((size_t)n < sizeof tmp)
        return pe_buf_put(b, tmp, (size_t)n);
    char* big = malloc((size_t)n + 1);
    if (!big)
        return -1;
    va_start(ap, fmt);
    vsnprintf(big, (size_t)n + 1, fmt, ap);
    va_end(ap);
    int r = pe_buf_put(b, big, (size_t)n);
    free(big);
    return r;
}

void pe_buf_free(pe_buf* b)
{
    free(b->data);
    b->data = NULL;
    b->len = b->cap = 0;
}

void* pe_buf_out(pe_buf* b, int32_t* len)
{
    void* r = pe_out(b->len);
    if (!r)
        return NULL;
    if (b->len)
        memcpy(r, b->data, b->len);
    *len = (int32_t)b->len;
    return r;
}

static int write_block(FPDF_FILEWRITE* self, const void* data, unsigned long size);

typedef struct {
    FPDF_FILEWRITE fw;
    pe_buf* out;
    int failed;
} pe_writer_ctx;

static int write_block(FPDF_FILEWRITE* self, const void* data, unsigned long size)
{
    pe_writer_ctx* w = (pe_writer_ctx*)self;
    if (pe_buf_put(w->out, data, size) < 0) {
        w->failed = 1;
        return 0;
    }
    return 1;
}

int pe_save_pdfium(FPDF_DOCUMENT doc, FPDF_DWORD flags, pe_buf* out)
{
    pe_writer_ctx w = { { 1, write_block }, out, 0 };
    out->len = 0;
    if (!FPDF_SaveAsCopy(doc, &w.fw, flags) || w.failed)
        return pe_fail_pdfium("saving the PDF document");
    return 0;
}
