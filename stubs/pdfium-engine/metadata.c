/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * metadata.c: the document information dictionary (Title, Author, custom keys...). PDFium reads
 * single values but can neither list the keys nor write them, so the engine keeps the dictionary
 * in the document's state (keys read from the saved file, values through PDFium, on first use)
 * and writes it as a new /Info object when the document is saved.
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct info {
    int dirty;
    int count, cap;
    char** keys;
    char** values;
} info;

static void info_clear(info* m)
{
    for (int i = 0; i < m->count; i++) {
        free(m->keys[i]);
        free(m->values[i]);
    }
    free(m->keys);
    free(m->values);
}

static void info_free(void* p)
{
    info_clear(p);
    free(p);
}

static int find(info* m, const char* key)
{
    for (int i = 0; i < m->count; i++)
        if (strcmp(m->keys[i], key) == 0)
            return i;
    return -1;
}

static int set(info* m, const char* key, const char* value)
{
    int i = find(m, key);
    if (i >= 0) {
        char* v = pe_strdup(value);
        if (!v)
            return pe_fail("out of memory");
        free(m->values[i]);
        m->values[i] = v;
        return 0;
    }
    if (m->count == m->cap) {
        int cap = m->cap ? m->cap * 2 : 16;
        char** k = realloc(m->keys, (size_t)cap * sizeof *k);
        if (!k)
            return pe_fail("out of memory");
        m->keys = k;
        char** v = realloc(m->values, (size_t)cap * sizeof *v);
        if (!v)
            return pe_fail("out of memory");
        m->values = v;
        m->cap = cap;
    }
    m->keys[m->count] = pe_strdup(key);
    m->values[m->count] = pe_strdup(value);
    m->count++;
    return 0;
}

static void remove_at(info* m, int i)
{
    free(m->keys[i]);
    free(m->values[i]);
    m->count--;
    memmove(m->keys + i, m->keys + i + 1, (size_t)(m->count - i) * sizeof *m->keys);
    memmove(m->values + i, m->values + i + 1, (size_t)(m->count - i) * sizeof *m->values);
}

typedef struct {
    FPDF_DOCUMENT doc;
    const char* tag;
} meta_ctx;

static unsigned long meta_getter(void* ctx, void* buffer, unsigned long buflen)
{
    meta_ctx* c = ctx;
    return FPDF_GetMetaText(c->doc, c->tag, buffer, buflen);
}

typedef struct {
    pe_doc* d;
    info* m;
} load_ctx;

static int load_key(const char* key, size_t klen, const char* v, size_t vlen, void* ctx)
{
    (void)v;
    (void)vlen;
    load_ctx* c = ctx;
    char* name = pe_pdf_text(key, klen);
    if (!name)
        return -1;
    meta_ctx mc = { c->d->doc, name };
    char* value = pe_get_utf8(meta_getter, &mc);
    set(c->m, name, value ? value : "");
    free(value);
    free(name);
    return 0;
}

/* The Info dictionary as the engine keeps it; read from the document on first use. */
static info* get_info(pe_doc* d)
{
    info* m = pe_slot_peek(d, PE_SLOT_INFO);
    if (m)
        return m;
    m = pe_slot(d, PE_SLOT_INFO, sizeof *m, info_free);
    if (!m) {
        pe_fail("out of memory");
        return NULL;
    }
    pe_buf full = { 0 };
    pe_pdf p;
    if (pe_doc_parse(d, &full, &p) == 0) {
        int num = pe_pdf_trailer_ref(&p, "/Info");
        const char* body;
        size_t len;
        if (num > 0 && pe_pdf_body(&p, num, &body, &len) == 0) {
            load_ctx c = { d, m };
            pe_dict_each(body, len, load_key, &c);
        }
    }
    pe_pdf_free(&p);
    pe_buf_free(&full);
    return m;
}

/* Out: wide value of the key ("" if absent); returns its byte length. */
PE_EXPORT int32_t GetMetadataProperty(int32_t id, const char* name, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    pe_doc* d = pe_doc_get(id);
    info* m = d ? get_info(d) : NULL;
    if (!m)
        return -1;
    int i = find(m, name ? name : "");
    int32_t len;
    *bytes = pe_out_wide8(i >= 0 ? m->values[i] : "", &len);
    return *bytes ? len : pe_fail("out of memory");
}

PE_EXPORT int32_t SetMetadataProperty(int32_t id, const char* name, const char* value)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    info* m = d ? get_info(d) : NULL;
    if (!m)
        return -1;
    if (!name || !*name)
        return pe_fail("a metadata key must not be empty");
    if (set(m, name, value) < 0)
        return -1;
    m->dirty = 1;
    return 0;
}

PE_EXPORT int32_t RemoveMetadataKey(int32_t id, const char* key)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    info* m = d ? get_info(d) : NULL;
    if (!m)
        return -1;
    int i = find(m, key ? key : "");
    if (i >= 0) {
        remove_at(m, i);
        m->dirty = 1;
    }
    return 0;
}

/* Out: the count keys as UTF-8 strings back to back, each ending in a zero byte; returns count. */
PE_EXPORT int32_t GetMetadataKeys(int32_t id, void** keys)
{
    PE_GUARD;
    *keys = NULL;
    pe_doc* d = pe_doc_get(id);
    info* m = d ? get_info(d) : NULL;
    if (!m)
        return -1;
    pe_buf b = { 0 };
    for (int i = 0; i < m->count; i++)
        pe_buf_put(&b, m->keys[i], strlen(m->keys[i]) + 1);
    int32_t len;
    *keys = pe_buf_out(&b, &len);
    pe_buf_free(&b);
    return *keys ? m->count : pe_fail("out of memory");
}

#define PAIR_SEP "(,IRON)"
#define KV_SEP "(:IRON)"

/* Out: UTF-8 "key(:IRON)value(,IRON)key(:IRON)value". */
PE_EXPORT int32_t GetMetadataDict(int32_t id, void** dictionary)
{
    PE_GUARD;
    *dictionary = NULL;
    pe_doc* d = pe_doc_get(id);
    info* m = d ? get_info(d) : NULL;
    if (!m)
        return -1;
    pe_buf b = { 0 };
    for (int i = 0; i < m->count; i++) {
        if (i)
            pe_buf_puts(&b, PAIR_SEP);
        pe_buf_puts(&b, m->keys[i]);
        pe_buf_puts(&b, KV_SEP);
        pe_buf_puts(&b, m->values[i]);
    }
    int32_t len;
    pe_buf_put(&b, "", 1);
    *dictionary = pe_buf_out(&b, &len);
    pe_buf_free(&b);
    return *dictionary ? 0 : pe_fail("out of memory");
}

/* Replaces the whole dictionary with the pairs of "key(:IRON)value(,IRON)...". */
PE_EXPORT int32_t SetMetadataDict(int32_t id, const char* dictionary)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    info* m = d ? get_info(d) : NULL;
    if (!m)
        return -1;
    info fresh = { 0 };
    const char* s = dictionary ? dictionary : "";
    while (*s) {
        const char* end = strstr(s, PAIR_SEP);
        size_t n = end ? (size_t)(end - s) : strlen(s);
        char* pair = malloc(n + 1);
        if (!pair)
            return pe_fail("out of memory");
        memcpy(pair, s, n);
        pair[n] = 0;
        char* kv = strstr(pair, KV_SEP);
        if (!kv) {
            free(pair);
            info_clear(&fresh);
            return pe_fail("metadata entry without a value separator");
        }
        *kv = 0;
        if (*pair)
            set(&fresh, pair, kv + strlen(KV_SEP));
        free(pair);
        s += n;
        if (end)
            s += strlen(PAIR_SEP);
    }
    info_clear(m);
    *m = fresh;
    m->dirty = 1;
    return 0;
}

/* ---------------------------------------------------------------- writing on save */

int pe_info_dirty(pe_doc* d)
{
    info* m = pe_slot_peek(d, PE_SLOT_INFO);
    return m && m->dirty;
}

int pe_info_write(pe_doc* d, pe_pdfw* w)
{
    info* m = pe_slot_peek(d, PE_SLOT_INFO);
    if (m->count == 0) {
        pe_pdfw_trailer(w, "/Info", NULL);
        return 0;
    }
    pe_buf b = { 0 };
    pe_buf_puts(&b, "<<");
    for (int i = 0; i < m->count; i++) {
        pe_buf_puts(&b, " ");
        pe_buf_pdf_name(&b, m->keys[i]);
        pe_buf_puts(&b, " ");
        pe_buf_pdf_text(&b, m->values[i]);
    }
    pe_buf_puts(&b, " >>");
    int num = pe_pdfw_add(w, (const char*)b.data, b.len);
    pe_buf_free(&b);
    if (num < 0)
        return -1;
    char ref[32];
    snprintf(ref, sizeof ref, "%d 0 R", num);
    pe_pdfw_trailer(w, "/Info", ref);
    return 0;
}
