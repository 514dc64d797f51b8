/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * objects.c: reading and changing PDF objects in a pe_pdfw (see engine.h, "Object editing"), for
 * the edits PDFium's API cannot make: values that follow references, text strings and names,
 * arrays of references, keys set or removed, the catalog, pages and streams.
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int pe_pdfw_value(pe_pdfw* w, const char* d, size_t n, const char* key, const char** v, size_t* vlen)
{
    if (!d || pe_dict_find(d, n, key, v, vlen) < 0)
        return -1;
    int ref = pe_value_ref(*v, *vlen);
    if (ref > 0) {
        const char* body;
        size_t len;
        if (pe_pdfw_get(w, ref, &body, &len) < 0)
            return -1;
        *v = pe_skip_ws(body, body + len);
        *vlen = (size_t)(pe_skip_obj(*v, body + len) - *v);
    }
    return 0;
}

long pe_dict_long(pe_pdfw* w, const char* d, size_t n, const char* key, long fallback)
{
    const char* v;
    size_t vlen;
    if (pe_pdfw_value(w, d, n, key, &v, &vlen) < 0 || vlen == 0)
        return fallback;
    char tmp[32];
    if (vlen >= sizeof tmp)
        return fallback;
    memcpy(tmp, v, vlen);
    tmp[vlen] = 0;
    char* end;
    double x = strtod(tmp, &end);
    return end == tmp ? fallback : (long)x;
}

/* Appends the UTF-8 of code point c. */
static void put_utf8(pe_buf* b, uint32_t c)
{
    unsigned char o[4];
    size_t n;
    if (c < 0x80) { o[0] = (unsigned char)c; n = 1; }
    else if (c < 0x800) { o[0] = (unsigned char)(0xC0 | c >> 6); o[1] = (unsigned char)(0x80 | (c & 0x3F)); n = 2; }
    else if (c < 0x10000) { o[0] = (unsigned char)(0xE0 | c >> 12); o[1] = (unsigned char)(0x80 | (c >> 6 & 0x3F)); o[2] = (unsigned char)(0x80 | (c & 0x3F)); n = 3; }
    else { o[0] = (unsigned char)(0xF0 | c >> 18); o[1] = (unsigned char)(0x80 | (c >> 12 & 0x3F)); o[2] = (unsigned char)(0x80 | (c >> 6 & 0x3F)); o[3] = (unsigned char)(0x80 | (c & 0x3F)); n = 4; }
    pe_buf_put(b, o, n);
}

/* A string (UTF-16BE with its mark, UTF-8 with its mark, else PDFDocEncoding read as Latin-1)
 * or a name (#xx decoded) as UTF-8; "" for other values. malloc'd. */
char* pe_pdf_text(const char* v, size_t vlen)
{
    pe_buf out = { 0 };
    pe_buf_put(&out, "", 0);
    const char* e = v + vlen;
    v = v ? pe_skip_ws(v, e) : NULL;
    if (v && v < e && *v == '/') {
        for (const char* s = v + 1; s < e && !strchr(" \t\r\n/[]<>()", *s); s++) {
            if (*s == '#' && s + 2 < e) {
                char hex[3] = { s[1], s[2], 0 };
                unsigned char c = (unsigned char)strtol(hex, NULL, 16);
                pe_buf_put(&out, &c, 1);
                s += 2;
            } else {
                pe_buf_put(&out, s, 1);
            }
        }
    } else if (v && v < e && (*v == '(' || *v == '<')) {
        pe_buf bytes = { 0 };
        pe_pdf_string(v, e, &bytes);
        const unsigned char* p = bytes.data;
        size_t n = bytes.len;
        if (n >= 2 && p[0] == 0xFE && p[1] == 0xFF) {
            for (size_t i = 2; i + 1 < n; i += 2) {
                uint32_t c = (uint32_t)p[i] << 8 | p[i + 1];
                if (c >= 0xD800 && c < 0xDC00 && i + 3 < n) {
                    uint32_t lo = (uint32_t)p[i + 2] << 8 | p[i + 3];
                    c = 0x10000 + ((c - 0xD800) << 10) + (lo - 0xDC00);
                    i += 2;
                }
                put_utf8(&out, c);
            }
        } else if (n >= 3 && p[0] == 0xEF && p[1] == 0xBB && p[2] == 0xBF) {
            pe_buf_put(&out, p + 3, n - 3);
        } else {
            for (size_t i = 0; i < n; i++)
                put_utf8(&out, p[i]);
        }
        pe_buf_free(&bytes);
    }
    return (char*)out.data;
}

void pe_buf_pdf_name(pe_buf* b, const char* utf8)
{
    pe_buf_puts(b, "/");
    for (const unsigned char* p = (const unsigned char*)(utf8 ? utf8 : ""); *p; p++) {
        if (*p > 0x20 && *p < 0x7F && !strchr("#/()<>[]{}%", *p))
            pe_buf_put(b, p, 1);
        else
            pe_buf_printf(b, "#%02X", *p);
    }
}

int pe_ref_array(const char* v, size_t vlen, int** nums)
{
    *nums = NULL;
    const char* e = v + vlen;
    const char* s = v ? pe_skip_ws(v, e) : NULL;
    if (!s || s >= e || *s != '[')
        return 0;
    int count = 0, cap = 0;
    for (s++;;) {
        s = pe_skip_ws(s, e);
        if (s >= e || *s == ']')
            break;
        const char* n = pe_skip_obj(s, e);
        if (n == s)
            break;
        int ref = pe_value_ref(s, (size_t)(n - s));
        if (ref > 0) {
            if (count == cap) {
                cap = cap ? cap * 2 : 8;
                int* r = realloc(*nums, (size_t)cap * sizeof *r);
                if (!r)
                    break;
                *nums = r;
            }
            (*nums)[count++] = ref;
        }
        s = n;
    }
    return count;
}

int pe_pdfw_set(pe_pdfw* w, int num, const char* key, const char* value)
{
    const char* body;
    size_t len, out_len;
    if (pe_pdfw_get(w, num, &body, &len) < 0)
        return -1;
    char* nb = pe_dict_set(body, len, key, value, &out_len);
    if (!nb)
        return pe_fail("object %d is not a dictionary", num);
    int r = pe_pdfw_put(w, num, nb, out_len);
    free(nb);
    return r < 0 ? -1 : 0;
}

/* "[a 0 R b 0 R ...]" of the references in v, without remove and with add appended. */
static void ref_array_text(pe_buf* b, const char* v, size_t vlen, int add, int remove)
{
    int* nums;
    int n = pe_ref_array(v, vlen, &nums);
    pe_buf_puts(b, "[");
    for (int i = 0; i < n; i++)
        if (nums[i] != remove && nums[i] != add)
            pe_buf_printf(b, "%s%d 0 R", b->len > 1 ? " " : "", nums[i]);
    if (add > 0)
        pe_buf_printf(b, "%s%d 0 R", b->len > 1 ? " " : "", add);
    pe_buf_puts(b, "]");
    free(nums);
}

int pe_pdfw_array_ref(pe_pdfw* w, int num, const char* key, int add, int remove)
{
    const char* body;
    size_t len;
    if (pe_pdfw_get(w, num, &body, &len) < 0)
        return -1;
    const char* v = NULL;
    size_t vlen = 0;
    if (pe_dict_find(body, len, key, &v, &vlen) == 0) {
        int ref = pe_value_ref(v, vlen);
        if (ref > 0) {   /* an array object of its own */
            const char* ab;
            size_t alen;
            if (pe_pdfw_get(w, ref, &ab, &alen) < 0)
                return -1;
            pe_buf b = { 0 };
            ref_array_text(&b, ab, alen, add, remove);
            int r = pe_pdfw_put(w, ref, (const char*)b.data, b.len);
            pe_buf_free(&b);
            return r < 0 ? -1 : 0;
        }
    }
    pe_buf b = { 0 };
    ref_array_text(&b, v, vlen, add, remove);
    int r = pe_pdfw_set(w, num, key, (const char*)b.data);
    pe_buf_free(&b);
    return r;
}

int pe_pdfw_root(pe_pdfw* w)
{
    int root = pe_pdf_trailer_ref(w->base, "/Root");
    return root > 0 ? root : pe_fail("the document has no catalog");
}

int pe_pdfw_page_index(pe_pdfw* w, int objnum, int pages)
{
    for (int i = 0; i < pages; i++)
        if (pe_pdfw_page_num(w, i) == objnum)
            return i;
    return -1;
}

int pe_pdfw_stream(pe_pdfw* w, const char* dict_entries, const void* data, size_t len)
{
    pe_buf b = { 0 };
    pe_buf_printf(&b, "<<%s /Length %zu >>\nstream\n", dict_entries, len);
    pe_buf_put(&b, data, len);
    pe_buf_puts(&b, "\nendstream");
    int r = pe_pdfw_add(w, (const char*)b.data, b.len);
    pe_buf_free(&b);
    return r;
}

/* A dictionary value of the object, made indirect when it is direct (so it can be edited as an
 * object of its own); 0 when absent and make is 0. */
int pe_pdfw_dict_obj(pe_pdfw* w, int num, const char* key, int make)
{
    const char* body;
    size_t len;
    if (pe_pdfw_get(w, num, &body, &len) < 0)
        return -1;
    const char* v;
    size_t vlen;
    if (pe_dict_find(body, len, key, &v, &vlen) == 0) {
        int ref = pe_value_ref(v, vlen);
        if (ref > 0)
            return ref;
        if (vlen >= 2 && v[0] == '<' && v[1] == '<')
            make = 1;
    } else {
        v = "<< >>";
        vlen = 5;
    }
    if (!make)
        return 0;
    int obj = pe_pdfw_add(w, v, vlen);
    char ref[32];
    snprintf(ref, sizeof ref, "%d 0 R", obj);
    return obj < 0 || pe_pdfw_set(w, num, key, ref) < 0 ? -1 : obj;
}

char* pe_wide_utf8(const void* p, int32_t bytes)
{
    pe_buf b = { 0 };
    pe_buf_put(&b, "", 0);
    const uint32_t* s = p;
    for (int32_t i = 0; s && i < bytes / 4 && s[i]; i++)
        put_utf8(&b, s[i]);
    return (char*)b.data;
}
