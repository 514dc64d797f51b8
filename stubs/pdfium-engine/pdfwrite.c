/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * pdfwrite.c: the engine's own small PDF reader/writer for what PDFium cannot write. It reads
 * files PDFium saved (cross-reference tables, plain objects), looks up objects and dictionary
 * entries, and writes new or replaced objects as an incremental update or as a whole new file,
 * encrypting strings and streams when asked (see engine.h, "Raw PDF").
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---------------------------------------------------------------- lexing */

static int is_ws(int c)
{
    return c == 0 || c == '\t' || c == '\n' || c == '\f' || c == '\r' || c == ' ';
}

static int is_delim(int c)
{
    return c == '(' || c == ')' || c == '<' || c == '>' || c == '[' || c == ']' || c == '{' || c == '}' ||
           c == '/' || c == '%';
}

const char* pe_skip_ws(const char* s, const char* e)
{
    while (s < e) {
        if (is_ws((unsigned char)*s)) {
            s++;
        } else if (*s == '%') {
            while (s < e && *s != '\n' && *s != '\r')
                s++;
        } else {
            break;
        }
    }
    return s;
}

static const char* skip_token(const char* s, const char* e)
{
    while (s < e && !is_ws((unsigned char)*s) && !is_delim((unsigned char)*s))
        s++;
    return s;
}

static int is_int_token(const char* s, const char* t)
{
    if (s == t)
        return 0;
    for (const char* p = s; p < t; p++)
        if (*p < '0' || *p > '9')
            return 0;
    return 1;
}

static const char* skip_literal(const char* s, const char* e)
{
    int depth = 0;
    for (; s < e; s++) {
        if (*s == '\\')
            s++;
        else if (*s == '(')
            depth++;
        else if (*s == ')' && --depth == 0)
            return s + 1;
    }
    return e;
}

/* Skips one object (after leading white space); an "n g R" reference counts as one. */
const char* pe_skip_obj(const char* s, const char* e)
{
    s = pe_skip_ws(s, e);
    if (s >= e)
        return e;
    if (*s == '/')
        return skip_token(s + 1, e);
    if (*s == '(')
        return skip_literal(s, e);
    if (*s == '<' && s + 1 < e && s[1] == '<') {
        s += 2;
        for (;;) {
            s = pe_skip_ws(s, e);
            if (s >= e)
                return e;
            if (*s == '>' && s + 1 < e && s[1] == '>')
                return s + 2;
            const char* n = pe_skip_obj(s, e);
            if (n == s)
                return e;
            s = n;
        }
    }
    if (*s == '<') {
        const char* g = memchr(s, '>', (size_t)(e - s));
        return g ? g + 1 : e;
    }
    if (*s == '[') {
        s++;
        for (;;) {
            s = pe_skip_ws(s, e);
            if (s >= e)
                return e;
            if (*s == ']')
                return s + 1;
            const char* n = pe_skip_obj(s, e);
            if (n == s)
                return e;
            s = n;
        }
    }
    if (is_delim((unsigned char)*s))
        return s + 1;
    const char* t = skip_token(s, e);
    if (is_int_token(s, t)) {   /* "n g R"? */
        const char* g = pe_skip_ws(t, e);
        const char* g2 = skip_token(g, e);
        if (is_int_token(g, g2)) {
            const char* r = pe_skip_ws(g2, e);
            if (r < e && *r == 'R' && (r + 1 == e || is_ws((unsigned char)r[1]) || is_delim((unsigned char)r[1])))
                return r + 1;
        }
    }
    return t;
}

int pe_dict_each(const char* d, size_t n, pe_dict_fn fn, void* ctx)
{
    const char* e = d + n;
    const char* s = pe_skip_ws(d, e);
    if (e - s < 2 || s[0] != '<' || s[1] != '<')
        return -1;
    s += 2;
    for (;;) {
        s = pe_skip_ws(s, e);
        if (s >= e || (*s == '>' && s + 1 < e && s[1] == '>'))
            return 0;
        if (*s != '/')
            return -1;
        const char* k = s;
        s = skip_token(s + 1, e);
        const char* v = pe_skip_ws(s, e);
        const char* ve = pe_skip_obj(v, e);
        if (fn && fn(k, (size_t)(s - k), v, (size_t)(ve - v), ctx))
            return 1;
        s = ve;
    }
}

typedef struct {
    const char* key;
    const char* v;
    size_t vlen;
} find_ctx;

static int find_fn(const char* key, size_t klen, const char* v, size_t vlen, void* ctx)
{
    find_ctx* c = ctx;
    if (strlen(c->key) != klen || memcmp(key, c->key, klen) != 0)
        return 0;
    c->v = v;
    c->vlen = vlen;
    return 1;
}

int pe_dict_find(const char* d, size_t n, const char* key, const char** v, size_t* vlen)
{
    find_ctx c = { key, NULL, 0 };
    if (pe_dict_each(d, n, find_fn, &c) != 1)
        return -1;
    *v = c.v;
    *vlen = c.vlen;
    return 0;
}

int pe_value_ref(const char* v, size_t n)
{
    char tmp[40];
    if (!v || n == 0 || n >= sizeof tmp)
        return -1;
    memcpy(tmp, v, n);
    tmp[n] = 0;
    int num, gen;
    char r;
    return sscanf(tmp, "%d %d %c", &num, &gen, &r) == 3 && r == 'R' ? num : -1;
}

int pe_dict_ref(const char* d, size_t n, const char* key)
{
    const char* v;
    size_t vlen;
    return pe_dict_find(d, n, key, &v, &vlen) == 0 ? pe_value_ref(v, vlen) : -1;
}

typedef struct {
    pe_buf* out;
    const char* key;
} set_ctx;

static int copy_fn(const char* key, size_t klen, const char* v, size_t vlen, void* ctx)
{
    set_ctx* c = ctx;
    if (strlen(c->key) == klen && memcmp(key, c->key, klen) == 0)
        return 0;
    pe_buf_put(c->out, " ", 1);
    pe_buf_put(c->out, key, klen);
    pe_buf_put(c->out, " ", 1);
    pe_buf_put(c->out, v, vlen);
    return 0;
}

/* The dictionary at d with key set to value (NULL: removed); what follows the dictionary (a
 * stream) is kept. malloc'd. */
char* pe_dict_set(const char* d, size_t n, const char* key, const char* value, size_t* out_len)
{
    const char* e = d + n;
    const char* s = pe_skip_ws(d, e);
    const char* end = pe_skip_obj(s, e);
    pe_buf b = { 0 };
    set_ctx c = { &b, key };
    pe_buf_puts(&b, "<<");
    if (pe_dict_each(s, (size_t)(end - s), copy_fn, &c) < 0) {
        pe_buf_free(&b);
        return NULL;
    }
    if (value)
        pe_buf_printf(&b, " %s %s", key, value);
    pe_buf_puts(&b, " >>");
    pe_buf_put(&b, end, (size_t)(e - end));
    *out_len = b.len;
    return (char*)b.data;
}

/* A PDF text string: literal when plain ASCII, else UTF-16BE with a byte order mark (hex). */
int pe_buf_pdf_text(pe_buf* b, const char* utf8)
{
    const unsigned char* p = (const unsigned char*)(utf8 ? utf8 : "");
    int ascii = 1;
    for (const unsigned char* q = p; *q; q++)
        ascii &= *q >= 0x20 && *q < 0x7F;
    if (ascii) {
        pe_buf_puts(b, "(");
        for (; *p; p++) {
            if (*p == '(' || *p == ')' || *p == '\\')
                pe_buf_puts(b, "\\");
            pe_buf_put(b, p, 1);
        }
        return pe_buf_puts(b, ")");
    }
    uint16_t* u = pe_u16(utf8);
    pe_buf_puts(b, "<FEFF");
    for (size_t i = 0; u && u[i]; i++)
        pe_buf_printf(b, "%04X", u[i]);
    free(u);
    return pe_buf_puts(b, ">");
}

/* ---------------------------------------------------------------- reading a saved file */

static const char* find_last(const unsigned char* buf, size_t len, const char* what)
{
    size_t n = strlen(what);
    for (size_t i = len >= n ? len - n + 1 : 0; i-- > 0;)
        if (memcmp(buf + i, what, n) == 0)
            return (const char*)buf + i;
    return NULL;
}

static long read_long(const char** s, const char* e)
{
    *s = pe_skip_ws(*s, e);
    long v = 0;
    while (*s < e && **s >= '0' && **s <= '9')
        v = v * 10 + (*(*s)++ - '0');
    return v;
}

static int starts(const char* s, const char* e, const char* what)
{
    size_t n = strlen(what);
    return (size_t)(e - s) >= n && memcmp(s, what, n) == 0;
}

/* Reads the cross-reference section at off. Sets the trailer (first one read = last section) and
 * fills entries not set yet; returns the /Prev offset or -1. */
static long read_section(pe_pdf* p, size_t off)
{
    const char* e = (const char*)p->buf + p->len;
    const char* s = pe_skip_ws((const char*)p->buf + off, e);
    const char* dict;
    if (starts(s, e, "xref")) {
        s += 4;
        for (;;) {
            s = pe_skip_ws(s, e);
            if (s >= e || starts(s, e, "trailer"))
                break;
            long first = read_long(&s, e), count = read_long(&s, e);
            if (count < 0 || first < 0 || first + count > 10000000)
                return -1;
            if (first + count > p->count) {
                size_t* o = realloc(p->off, (size_t)(first + count) * sizeof *o);
                int* g = realloc(p->gen, (size_t)(first + count) * sizeof *g);
                if (!o || !g) {
                    free(o ? o : p->off);
                    free(g ? g : p->gen);
                    p->off = NULL;
                    p->gen = NULL;
                    return -1;
                }
                memset(o + p->count, 0, (size_t)(first + count - p->count) * sizeof *o);
                memset(g + p->count, 0xFF, (size_t)(first + count - p->count) * sizeof *g);
                p->off = o;
                p->gen = g;
                p->count = (int)(first + count);
            }
            for (long i = 0; i < count; i++) {
                long o = read_long(&s, e), g = read_long(&s, e);
                s = pe_skip_ws(s, e);
                char kind = s < e ? *s++ : 'f';
                if (p->gen[first + i] == -1) {   /* not set by a later section */
                    p->gen[first + i] = (int)g;
                    p->off[first + i] = kind == 'n' ? (size_t)o : 0;
                }
            }
        }
        if (!starts(s, e, "trailer"))
            return -1;
        dict = pe_skip_ws(s + 7, e);
    } else {
        /* A cross-reference stream: only its dictionary (the trailer) is read. */
        read_long(&s, e);
        read_long(&s, e);
        s = pe_skip_ws(s, e);
        if (!starts(s, e, "obj"))
            return -1;
        dict = pe_skip_ws(s + 3, e);
    }
    const char* end = pe_skip_obj(dict, e);
    if (!p->trailer) {
        p->trailer = dict;
        p->trailer_len = (size_t)(end - dict);
    }
    const char* v;
    size_t vlen;
    if (pe_dict_find(dict, (size_t)(end - dict), "/Prev", &v, &vlen) == 0)
        return read_long(&v, v + vlen);
    return -1;
}

static int find_startxref(pe_pdf* p, const unsigned char* buf, size_t len)
{
    memset(p, 0, sizeof *p);
    p->buf = buf;
    p->len = len;
    const char* sx = find_last(buf, len, "startxref");
    if (!sx)
        return pe_fail("saved file has no startxref");
    const char* s = sx + 9;
    p->startxref = (size_t)read_long(&s, (const char*)buf + len);
    if (p->startxref >= len)
        return pe_fail("saved file has a bad startxref");
    return 0;
}

/* Only the last section: its trailer and its own entries (gen -1 = not in it). */
int pe_pdf_parse_trailer(pe_pdf* p, const unsigned char* buf, size_t len)
{
    if (find_startxref(p, buf, len) < 0)
        return -1;
    read_section(p, p->startxref);
    return p->trailer ? 0 : pe_fail("saved file has no trailer");
}

int pe_pdf_parse(pe_pdf* p, const unsigned char* buf, size_t len)
{
    if (find_startxref(p, buf, len) < 0)
        return -1;
    long off = (long)p->startxref;
    for (int guard = 0; off >= 0 && (size_t)off < len && guard < 1000; guard++)
        off = read_section(p, (size_t)off);
    if (!p->trailer || !p->off)
        return pe_fail("saved file has no cross-reference table");
    return 0;
}

void pe_pdf_free(pe_pdf* p)
{
    free(p->off);
    free(p->gen);
    p->off = NULL;
    p->gen = NULL;
    p->count = 0;
}

/* Splits an object body into its value and, for a stream, the data between the keywords. */
static void split_stream(const pe_pdf* p, const char* body, const char* e, const char** vend, const char** data,
                         size_t* dlen, const char** end)
{
    const char* v = pe_skip_ws(body, e);
    const char* ve = pe_skip_obj(v, e);
    *vend = ve;
    *data = NULL;
    *dlen = 0;
    const char* s = pe_skip_ws(ve, e);
    if (!starts(s, e, "stream")) {
        *end = ve;
        return;
    }
    s += 6;
    if (s < e && *s == '\r')
        s++;
    if (s < e && *s == '\n')
        s++;
    long length = -1;
    const char* lv;
    size_t llen;
    if (pe_dict_find(v, (size_t)(ve - v), "/Length", &lv, &llen) == 0) {
        int ref = pe_value_ref(lv, llen);
        if (ref < 0) {
            length = read_long(&lv, lv + llen);
        } else if (p && ref < p->count && p->off[ref]) {
            const char* o = (const char*)p->buf + p->off[ref];
            const char* oe = (const char*)p->buf + p->len;
            read_long(&o, oe);
            read_long(&o, oe);
            o = pe_skip_ws(o, oe);
            if (starts(o, oe, "obj"))
                o += 3;
            length = read_long(&o, oe);
        }
    }
    const char* de = NULL;
    if (length >= 0 && length <= e - s) {
        const char* t = pe_skip_ws(s + length, e);
        if (starts(t, e, "endstream"))
            de = s + length;
    }
    if (!de) {   /* no usable /Length: up to the keyword */
        const char* t = s;
        while (t < e && !starts(t, e, "endstream"))
            t++;
        de = t;
        while (de > s && (de[-1] == '\n' || de[-1] == '\r'))
            de--;
    }
    *data = s;
    *dlen = (size_t)(de - s);
    const char* t = pe_skip_ws(de, e);
    *end = starts(t, e, "endstream") ? t + 9 : de;
}

int pe_pdf_body(const pe_pdf* p, int num, const char** body, size_t* len)
{
    if (num <= 0 || num >= p->count || !p->off[num] || p->off[num] >= p->len)
        return pe_fail("object %d is not in the saved file", num);
    const char* e = (const char*)p->buf + p->len;
    const char* s = (const char*)p->buf + p->off[num];
    read_long(&s, e);
    read_long(&s, e);
    s = pe_skip_ws(s, e);
    if (!starts(s, e, "obj"))
        return pe_fail("object %d not found at its offset", num);
    s = pe_skip_ws(s + 3, e);
    const char *vend, *data, *end;
    size_t dlen;
    split_stream(p, s, e, &vend, &data, &dlen, &end);
    *body = s;
    *len = (size_t)(end - s);
    return 0;
}

int pe_pdf_size(const pe_pdf* p)
{
    const char* v;
    size_t vlen;
    if (!p->trailer || pe_dict_find(p->trailer, p->trailer_len, "/Size", &v, &vlen) < 0)
        return p->count;
    long size = read_long(&v, v + vlen);
    return size > p->count ? (int)size : p->count;
}

int pe_pdf_trailer_ref(const pe_pdf* p, const char* key)
{
    return p->trailer ? pe_dict_ref(p->trailer, p->trailer_len, key) : -1;
}

/* ---------------------------------------------------------------- building objects */

void pe_pdfw_init(pe_pdfw* w, pe_pdf* base)
{
    memset(w, 0, sizeof *w);
    w->base = base;
    w->next_num = pe_pdf_size(base) > 1 ? pe_pdf_size(base) : 1;
}

void pe_pdfw_free(pe_pdfw* w)
{
    for (int i = 0; i < w->count; i++)
        free(w->objs[i].body);
    free(w->objs);
    for (int i = 0; i < w->tcount; i++) {
        free(w->tkeys[i]);
        free(w->tvals[i]);
    }
    memset(w, 0, sizeof *w);
}

static pe_pdfw_obj* obj_entry(pe_pdfw* w, int num)
{
    for (int i = 0; i < w->count; i++)
        if (w->objs[i].num == num)
            return &w->objs[i];
    return NULL;
}

int pe_pdfw_put(pe_pdfw* w, int num, const char* body, size_t len)
{
    pe_pdfw_obj* o = obj_entry(w, num);
    if (!o) {
        if (w->count == w->cap) {
            int cap = w->cap ? w->cap * 2 : 16;
            pe_pdfw_obj* objs = realloc(w->objs, (size_t)cap * sizeof *objs);
            if (!objs)
                return pe_fail("out of memory");
            w->objs = objs;
            w->cap = cap;
        }
        o = &w->objs[w->count++];
        o->num = num;
        o->body = NULL;
        o->len = 0;
    }
    char* copy = NULL;
    if (body) {
        copy = malloc(len + 1);
        if (!copy)
            return pe_fail("out of memory");
        memcpy(copy, body, len);
        copy[len] = 0;
    }
    free(o->body);
    o->body = copy;
    o->len = len;
    if (num >= w->next_num)
        w->next_num = num + 1;
    return num;
}

/* A new object (body NULL: only its number, the body comes later with pe_pdfw_put). */
int pe_pdfw_add(pe_pdfw* w, const char* body, size_t len)
{
    return pe_pdfw_put(w, w->next_num, body, len);
}

int pe_pdfw_get(pe_pdfw* w, int num, const char** body, size_t* len)
{
    pe_pdfw_obj* o = obj_entry(w, num);
    if (o && o->body) {
        *body = o->body;
        *len = o->len;
        return 0;
    }
    return pe_pdf_body(w->base, num, body, len);
}

void pe_pdfw_trailer(pe_pdfw* w, const char* key, const char* value)
{
    int i = 0;
    while (i < w->tcount && strcmp(w->tkeys[i], key) != 0)
        i++;
    if (i == w->tcount) {
        if (w->tcount == (int)(sizeof w->tkeys / sizeof w->tkeys[0]))
            return;
        w->tkeys[w->tcount++] = pe_strdup(key);
    } else {
        free(w->tvals[i]);
    }
    w->tvals[i] = value ? pe_strdup(value) : NULL;
}

static int page_walk(pe_pdfw* w, int node, int* index, int depth)
{
    const char* body;
    size_t len;
    if (depth > 64 || pe_pdfw_get(w, node, &body, &len) < 0)
        return -1;
    const char* kids;
    size_t klen;
    if (pe_dict_find(body, len, "/Kids", &kids, &klen) < 0)
        return (*index)-- == 0 ? node : -1;
    const char* e = kids + klen;
    const char* s = pe_skip_ws(kids, e);
    if (s >= e || *s != '[')
        return -1;
    s++;
    for (;;) {
        s = pe_skip_ws(s, e);
        if (s >= e || *s == ']')
            return -1;
        const char* n = pe_skip_obj(s, e);
        int ref = pe_value_ref(s, (size_t)(n - s));
        if (ref > 0) {
            int r = page_walk(w, ref, index, depth + 1);
            if (r > 0 || *index < 0)
                return r;
        }
        if (n == s)
            return -1;
        s = n;
    }
}

int pe_pdfw_page_num(pe_pdfw* w, int index)
{
    int root = pe_pdf_trailer_ref(w->base, "/Root");
    const char* body;
    size_t len;
    if (root < 0 || pe_pdfw_get(w, root, &body, &len) < 0)
        return -1;
    int pages = pe_dict_ref(body, len, "/Pages");
    return pages > 0 && index >= 0 ? page_walk(w, pages, &index, 0) : -1;
}

/* ---------------------------------------------------------------- writing */

static const char* trailer_value(pe_pdfw* w, const char* key, int* overridden)
{
    for (int i = 0; i < w->tcount; i++)
        if (strcmp(w->tkeys[i], key) == 0) {
            *overridden = 1;
            return w->tvals[i];
        }
    *overridden = 0;
    return NULL;
}

typedef struct {
    pe_pdfw* w;
    pe_buf* out;
    const char* const* skip;
} trailer_ctx;

static int trailer_fn(const char* key, size_t klen, const char* v, size_t vlen, void* ctx)
{
    trailer_ctx* c = ctx;
    char k[64];
    if (klen >= sizeof k)
        return 0;
    memcpy(k, key, klen);
    k[klen] = 0;
    for (const char* const* s = c->skip; *s; s++)
        if (strcmp(*s, k) == 0)
            return 0;
    int over;
    trailer_value(c->w, k, &over);
    if (over)
        return 0;
    pe_buf_printf(c->out, " %s ", k);
    pe_buf_put(c->out, v, vlen);
    return 0;
}

/* "trailer << ... >>" from the base trailer, the overrides and extra text. */
static void write_trailer(pe_pdfw* w, const pe_pdf* from, int size, const char* extra, const char* const* skip,
                          pe_buf* out)
{
    pe_buf_printf(out, "trailer\n<< /Size %d", size);
    trailer_ctx c = { w, out, skip };
    if (from->trailer)
        pe_dict_each(from->trailer, from->trailer_len, trailer_fn, &c);
    for (int i = 0; i < w->tcount; i++)
        if (w->tvals[i])
            pe_buf_printf(out, " %s %s", w->tkeys[i], w->tvals[i]);
    if (extra)
        pe_buf_puts(out, extra);
    pe_buf_puts(out, " >>\n");
}

static int cmp_obj(const void* a, const void* b)
{
    return ((const pe_pdfw_obj*)a)->num - ((const pe_pdfw_obj*)b)->num;
}

/* Appends the objects as an update of prev (encrypted with crypt when given). When prev ends with
 * an update of its own after the first keep bytes (PDFium's incremental save), the objects join
 * that update, so one save makes one revision. */
static void write_encrypted(const pe_pdf* p, const pe_crypt* crypt, int num, int gen, const char* body, size_t len,
                            pe_buf* out);

int pe_pdfw_append(pe_pdfw* w, const unsigned char* prev, size_t prev_len, size_t keep, const pe_crypt* crypt,
                   pe_buf* out)
{
    pe_pdf t = { 0 };
    if (pe_pdf_parse_trailer(&t, prev, prev_len) < 0) {
        pe_pdf_free(&t);
        return -1;
    }
    const char* sec = (const char*)prev + t.startxref;
    int join = t.startxref >= keep && starts(sec, (const char*)prev + prev_len, "xref");
    out->len = 0;
    pe_buf_put(out, prev, join ? t.startxref : prev_len);
    if (out->len && out->data[out->len - 1] != '\n' && out->data[out->len - 1] != '\r')
        pe_buf_puts(out, "\n");
    qsort(w->objs, (size_t)w->count, sizeof *w->objs, cmp_obj);
    size_t* offs = calloc((size_t)w->count + 1, sizeof *offs);
    if (!offs) {
        pe_pdf_free(&t);
        return pe_fail("out of memory");
    }
    for (int i = 0; i < w->count; i++) {
        offs[i] = out->len;
        pe_buf_printf(out, "%d 0 obj\n", w->objs[i].num);
        if (!w->objs[i].body)
            pe_buf_puts(out, "null");
        else if (crypt)
            write_encrypted(w->base, crypt, w->objs[i].num, 0, w->objs[i].body, w->objs[i].len, out);
        else
            pe_buf_put(out, w->objs[i].body, w->objs[i].len);
        pe_buf_puts(out, "\nendobj\n");
    }
    size_t xref = out->len;
    pe_buf_puts(out, "xref\n");
    int top = t.count > w->next_num ? t.count : w->next_num;
    for (int num = 0, i = 0; num < top; num++) {
        while (i < w->count && w->objs[i].num < num)
            i++;
        if (i < w->count && w->objs[i].num == num)
            pe_buf_printf(out, "%d 1\n%010zu 00000 n\r\n", num, offs[i]);
        else if (join && num < t.count && t.gen[num] >= 0)
            pe_buf_printf(out, "%d 1\n%010zu %05d %c\r\n", num, t.off[num], t.gen[num], t.off[num] ? 'n' : 'f');
    }
    free(offs);
    int size = pe_pdf_size(&t) > w->next_num ? pe_pdf_size(&t) : w->next_num;
    static const char* const skip_join[] = { "/Size", "/XRefStm", NULL };
    static const char* const skip[] = { "/Size", "/Prev", "/XRefStm", "/Type", "/W", "/Index", "/Filter",
                                        "/DecodeParms", "/Length", NULL };
    char prevref[40];
    snprintf(prevref, sizeof prevref, " /Prev %zu", t.startxref);
    write_trailer(w, &t, size, join ? NULL : prevref, join ? skip_join : skip, out);
    pe_buf_printf(out, "startxref\n%zu\n%%%%EOF\n", xref);
    pe_pdf_free(&t);
    return 0;
}

static void put_hex(pe_buf* b, const unsigned char* p, size_t n)
{
    pe_buf_puts(b, "<");
    for (size_t i = 0; i < n; i++)
        pe_buf_printf(b, "%02X", p[i]);
    pe_buf_puts(b, ">");
}

static int hex_val(int c)
{
    return c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10 : c >= 'A' && c <= 'F' ? c - 'A' + 10 : -1;
}

/* Decodes the string at s (literal or hex) into bytes; returns the end of its text. */
const char* pe_pdf_string(const char* s, const char* e, pe_buf* bytes)
{
    bytes->len = 0;
    if (*s == '<') {
        int hi = -1;
        for (s++; s < e && *s != '>'; s++) {
            int v = hex_val((unsigned char)*s);
            if (v < 0)
                continue;
            if (hi < 0) {
                hi = v;
            } else {
                unsigned char c = (unsigned char)(hi * 16 + v);
                pe_buf_put(bytes, &c, 1);
                hi = -1;
            }
        }
        if (hi >= 0) {
            unsigned char c = (unsigned char)(hi * 16);
            pe_buf_put(bytes, &c, 1);
        }
        return s < e ? s + 1 : e;
    }
    int depth = 0;
    for (; s < e; s++) {
        unsigned char c = (unsigned char)*s;
        if (c == '(') {
            if (depth++ == 0)
                continue;
        } else if (c == ')') {
            if (--depth == 0)
                return s + 1;
        } else if (c == '\\' && s + 1 < e) {
            c = (unsigned char)*++s;
            switch (c) {
            case 'n': c = '\n'; break;
            case 'r': c = '\r'; break;
            case 't': c = '\t'; break;
            case 'b': c = '\b'; break;
            case 'f': c = '\f'; break;
            case '\r':
                if (s + 1 < e && s[1] == '\n')
                    s++;
                continue;
            case '\n':
                continue;
            default:
                if (c >= '0' && c <= '7') {
                    int v = c - '0';
                    for (int k = 0; k < 2 && s + 1 < e && s[1] >= '0' && s[1] <= '7'; k++)
                        v = v * 8 + (*++s - '0');
                    c = (unsigned char)v;
                }
            }
        } else if (c == '\r') {   /* an end of line in a literal is a line feed */
            if (s + 1 < e && s[1] == '\n')
                s++;
            c = '\n';
        }
        pe_buf_put(bytes, &c, 1);
    }
    return e;
}

/* Copies an object's text with every string encrypted (written as hex) and its stream data
 * encrypted. */
static void write_encrypted(const pe_pdf* p, const pe_crypt* crypt, int num, int gen, const char* body, size_t len,
                            pe_buf* out)
{
    const char* e = body + len;
    const char *vend, *data, *end;
    size_t dlen;
    split_stream(p, body, e, &vend, &data, &dlen, &end);
    pe_buf bytes = { 0 };
    /* A signature's /Contents stays plain: the signer writes it into the saved bytes. */
    const char* sig_contents = NULL;
    const char* v;
    size_t vlen;
    if (pe_dict_find(body, (size_t)(vend - body), "/ByteRange", &v, &vlen) == 0 &&
        pe_dict_find(body, (size_t)(vend - body), "/Contents", &v, &vlen) == 0)
        sig_contents = v;
    for (const char* s = body; s < vend;) {
        if (s == sig_contents) {
            const char* t = pe_skip_obj(s, vend);
            pe_buf_put(out, s, (size_t)(t - s));
            s = t;
        } else if (*s == '(' || (*s == '<' && !(s + 1 < vend && s[1] == '<'))) {
            s = pe_pdf_string(s, vend, &bytes);
            pe_crypt_data(crypt, num, gen, bytes.data, bytes.len);
            put_hex(out, bytes.data, bytes.len);
        } else if (*s == '<' || *s == '>') {
            pe_buf_put(out, s, 2);
            s += 2;
        } else if (*s == '/') {
            const char* t = skip_token(s + 1, vend);
            pe_buf_put(out, s, (size_t)(t - s));
            s = t;
        } else {
            pe_buf_put(out, s, 1);
            s++;
        }
    }
    if (data) {
        unsigned char* copy = malloc(dlen ? dlen : 1);
        if (copy) {
            memcpy(copy, data, dlen);
            pe_crypt_data(crypt, num, gen, copy, dlen);
            pe_buf_puts(out, "\nstream\r\n");
            pe_buf_put(out, copy, dlen);
            pe_buf_puts(out, "\r\nendstream");
            free(copy);
        }
    }
    pe_buf_free(&bytes);
}

int pe_pdfw_rewrite(pe_pdfw* w, const pe_crypt* crypt, pe_buf* out)
{
    const pe_pdf* p = w->base;
    int size = w->next_num;
    int encrypt_num = crypt ? size++ : -1;
    size_t* offs = calloc((size_t)size, sizeof *offs);
    int* gens = calloc((size_t)size, sizeof *gens);
    if (!offs || !gens) {
        free(offs);
        free(gens);
        return pe_fail("out of memory");
    }
    out->len = 0;
    const char* nl = memchr(p->buf, '\n', p->len > 64 ? 64 : p->len);
    if (p->len > 8 && memcmp(p->buf, "%PDF-", 5) == 0 && nl)
        pe_buf_put(out, p->buf, (size_t)((const unsigned char*)nl - p->buf) + 1);
    else
        pe_buf_puts(out, "%PDF-1.7\n");
    pe_buf_puts(out, "%\xE2\xE3\xCF\xD3\n");
    for (int num = 1; num < size; num++) {
        const char* body = NULL;
        size_t len = 0;
        int gen = num < p->count && p->gen[num] > 0 ? p->gen[num] : 0;
        pe_pdfw_obj* o = obj_entry(w, num);
        if (num == encrypt_num) {
            body = pe_crypt_dict(crypt);
            len = strlen(body);
            gen = 0;
        } else if (o && o->body) {
            body = o->body;
            len = o->len;
            gen = 0;
        } else if (!o && num < p->count && p->off[num]) {
            if (pe_pdf_body(p, num, &body, &len) < 0)
                body = NULL;
        }
        if (!body)
            continue;
        offs[num] = out->len;
        gens[num] = gen;
        pe_buf_printf(out, "%d %d obj\n", num, gen);
        if (crypt && num != encrypt_num)
            write_encrypted(p, crypt, num, gen, body, len, out);
        else
            pe_buf_put(out, body, len);
        pe_buf_puts(out, "\nendobj\n");
    }
    size_t xref = out->len;
    pe_buf_printf(out, "xref\n0 %d\n0000000000 65535 f\r\n", size);
    for (int num = 1; num < size; num++) {
        if (offs[num])
            pe_buf_printf(out, "%010zu %05d n\r\n", offs[num], gens[num]);
        else
            pe_buf_puts(out, "0000000000 00000 f\r\n");
    }
    free(offs);
    free(gens);
    static const char* const skip_plain[] = { "/Size", "/Prev", "/XRefStm", "/Encrypt", NULL };
    static const char* const skip_crypt[] = { "/Size", "/Prev", "/XRefStm", "/Encrypt", "/ID", NULL };
    char extra[160] = "";
    if (crypt)
        snprintf(extra, sizeof extra, " /Encrypt %d 0 R /ID %s", encrypt_num, pe_crypt_id(crypt));
    write_trailer(w, p, size, extra, crypt ? skip_crypt : skip_plain, out);
    pe_buf_printf(out, "startxref\n%zu\n%%%%EOF\n", xref);
    return 0;
}

/* ---------------------------------------------------------------- squashing updates */

int pe_pdf_squash(pe_buf* out, size_t keep)
{
    pe_pdf p;
    if (keep == 0 || keep >= out->len || find_startxref(&p, out->data, out->len) < 0)
        return 0;
    long off = (long)p.startxref, prev = -1;
    for (int guard = 0; off >= 0 && (size_t)off >= keep && (size_t)off < out->len && guard < 1000; guard++)
        off = prev = read_section(&p, (size_t)off);
    if (prev < 0 || !p.trailer || !p.gen) {   /* nothing appended after keep, or not readable */
        pe_pdf_free(&p);
        return 0;
    }
    pe_buf b = { 0 };
    size_t* offs = calloc((size_t)p.count + 1, sizeof *offs);
    if (!offs || pe_buf_put(&b, out->data, keep) < 0) {
        free(offs);
        pe_pdf_free(&p);
        pe_buf_free(&b);
        return pe_fail("out of memory");
    }
    if (b.data[b.len - 1] != '\n' && b.data[b.len - 1] != '\r')
        pe_buf_puts(&b, "\n");
    for (int num = 1; num < p.count; num++) {
        const char* body;
        size_t len;
        if (p.gen[num] < 0 || !p.off[num] || pe_pdf_body(&p, num, &body, &len) < 0)
            continue;
        offs[num] = b.len;
        pe_buf_printf(&b, "%d %d obj\n", num, p.gen[num]);
        pe_buf_put(&b, body, len);
        pe_buf_puts(&b, "\nendobj\n");
    }
    size_t xref = b.len;
    pe_buf_puts(&b, "xref\n");
    for (int num = 0; num < p.count; num++) {
        if (p.gen[num] < 0)
            continue;
        if (offs[num])
            pe_buf_printf(&b, "%d 1\n%010zu %05d n\r\n", num, offs[num], p.gen[num]);
        else
            pe_buf_printf(&b, "%d 1\n0000000000 %05d f\r\n", num, p.gen[num]);
    }
    free(offs);
    pe_pdfw w;
    memset(&w, 0, sizeof w);
    static const char* const skip[] = { "/Size", "/Prev", "/XRefStm", NULL };
    char prevref[40];
    snprintf(prevref, sizeof prevref, " /Prev %ld", prev);
    write_trailer(&w, &p, pe_pdf_size(&p), prevref, skip, &b);
    pe_buf_printf(&b, "startxref\n%zu\n%%%%EOF\n", xref);
    pe_pdf_free(&p);
    pe_buf_free(out);
    *out = b;
    return 0;
}
