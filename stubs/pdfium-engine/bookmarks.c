/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * bookmarks.c: the outline (bookmarks). PDFium reads outlines but cannot write them, so the
 * engine keeps the tree in the document's state (read from PDFium on first use), answers reads
 * from it and writes it as new /Outlines objects when the document is saved.
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct bm_node {
    char* title;
    int page;
    struct bm_node* parent;
    struct bm_node** kids;
    int count, cap;
} bm_node;

typedef struct outline {
    int dirty;
    bm_node root;
} outline;

static void node_free_kids(bm_node* n)
{
    for (int i = 0; i < n->count; i++) {
        node_free_kids(n->kids[i]);
        free(n->kids[i]->title);
        free(n->kids[i]);
    }
    free(n->kids);
    n->kids = NULL;
    n->count = n->cap = 0;
}

static void outline_free(void* p)
{
    outline* o = p;
    node_free_kids(&o->root);
    free(o);
}

static bm_node* node_insert(bm_node* parent, int at, const char* title, int page)
{
    if (parent->count == parent->cap) {
        int cap = parent->cap ? parent->cap * 2 : 8;
        bm_node** kids = realloc(parent->kids, (size_t)cap * sizeof *kids);
        if (!kids)
            return NULL;
        parent->kids = kids;
        parent->cap = cap;
    }
    bm_node* n = calloc(1, sizeof *n);
    if (!n)
        return NULL;
    n->title = pe_strdup(title);
    n->page = page;
    n->parent = parent;
    if (at < 0 || at > parent->count)
        at = parent->count;
    memmove(parent->kids + at + 1, parent->kids + at, (size_t)(parent->count - at) * sizeof *parent->kids);
    parent->kids[at] = n;
    parent->count++;
    return n;
}

static unsigned long title_getter(void* ctx, void* buffer, unsigned long buflen)
{
    return FPDFBookmark_GetTitle(ctx, buffer, buflen);
}

static int bookmark_page(pe_doc* d, FPDF_BOOKMARK bm)
{
    FPDF_DEST dest = FPDFBookmark_GetDest(d->doc, bm);
    if (!dest) {
        FPDF_ACTION action = FPDFBookmark_GetAction(bm);
        if (action && FPDFAction_GetType(action) == PDFACTION_GOTO)
            dest = FPDFAction_GetDest(d->doc, action);
    }
    return dest ? FPDFDest_GetDestPageIndex(d->doc, dest) : -1;
}

/* Outline files may hold cycles: the walk stops after a fixed number of items and levels. */
static void load_kids(pe_doc* d, FPDF_BOOKMARK from, bm_node* parent, int depth, int* budget)
{
    if (depth > 64)
        return;
    for (FPDF_BOOKMARK bm = FPDFBookmark_GetFirstChild(d->doc, from); bm && *budget > 0;
         bm = FPDFBookmark_GetNextSibling(d->doc, bm)) {
        (*budget)--;
        char* title = pe_get_utf8(title_getter, bm);
        bm_node* n = node_insert(parent, -1, title, bookmark_page(d, bm));
        free(title);
        if (n)
            load_kids(d, bm, n, depth + 1, budget);
    }
}

static outline* get_outline(pe_doc* d)
{
    outline* o = pe_slot_peek(d, PE_SLOT_OUTLINE);
    if (o)
        return o;
    o = pe_slot(d, PE_SLOT_OUTLINE, sizeof *o, outline_free);
    if (!o) {
        pe_fail("out of memory");
        return NULL;
    }
    int budget = 100000;
    load_kids(d, NULL, &o->root, 0, &budget);
    return o;
}

/* Pre-order walk: calls fn for each item with its position path; stops when fn returns non-zero. */
typedef int (*visit_fn)(bm_node* n, const char* path, void* ctx);

static int walk(bm_node* parent, const char* prefix, visit_fn fn, void* ctx)
{
    for (int i = 0; i < parent->count; i++) {
        char path[512];
        snprintf(path, sizeof path, "%s%s%d", prefix, *prefix ? "." : "", i);
        int r = fn(parent->kids[i], path, ctx);
        if (r || (r = walk(parent->kids[i], path, fn, ctx)))
            return r;
    }
    return 0;
}

static int count_fn(bm_node* n, const char* path, void* ctx)
{
    (void)n;
    (void)path;
    ++*(int*)ctx;
    return 0;
}

typedef struct {
    int index;
    bm_node* found;
    char path[512];
} nth_ctx;

static int nth_fn(bm_node* n, const char* path, void* ctx)
{
    nth_ctx* c = ctx;
    if (c->index-- != 0)
        return 0;
    c->found = n;
    snprintf(c->path, sizeof c->path, "%s", path);
    return 1;
}

typedef struct {
    const char* title;
    bm_node* found;
} title_ctx;

static int title_fn(bm_node* n, const char* path, void* ctx)
{
    (void)path;
    title_ctx* c = ctx;
    if (strcmp(n->title, c->title) != 0)
        return 0;
    c->found = n;
    return 1;
}

static bm_node* find_title(outline* o, const char* title)
{
    title_ctx c = { title, NULL };
    walk(&o->root, "", title_fn, &c);
    return c.found;
}

PE_EXPORT int32_t GetBookmarkCount(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    outline* o = d ? get_outline(d) : NULL;
    if (!o)
        return -1;
    int n = 0;
    walk(&o->root, "", count_fn, &n);
    return n;
}

/* The index-th bookmark in document order. Out: wide title, parent title and position path
 * ("0.2.1": index among siblings on each level), and the destination page index (-1 if none). */
PE_EXPORT int32_t GetBookmark(int32_t id, int32_t index, void** title, int32_t* titleLen, void** parent,
                              int32_t* parentLen, void** chain, int32_t* chainLen, int32_t* dest)
{
    PE_GUARD;
    *title = *parent = *chain = NULL;
    *titleLen = *parentLen = *chainLen = 0;
    *dest = -1;
    pe_doc* d = pe_doc_get(id);
    outline* o = d ? get_outline(d) : NULL;
    if (!o)
        return -1;
    nth_ctx c = { index, NULL, "" };
    if (index < 0 || !walk(&o->root, "", nth_fn, &c))
        return pe_fail("bookmark index %d out of range", index);
    *title = pe_out_wide8(c.found->title, titleLen);
    *parent = pe_out_wide8(c.found->parent->title ? c.found->parent->title : "", parentLen);
    *chain = pe_out_wide8(c.path, chainLen);
    *dest = c.found->page;
    return 0;
}

/* Adds a bookmark to page pageIndex under the bookmark titled parent ("" = top level), right
 * after its child titled previous ("" = as the first child; not found = as the last). */
PE_EXPORT int32_t AddBookmark(int32_t id, const char* title, const char* parent, const char* previous, int32_t pageIndex,
                              int32_t type, int32_t left, int32_t right, int32_t top, int32_t bottom, int32_t zoom)
{
    PE_GUARD;
    (void)type; (void)left; (void)right; (void)top; (void)bottom; (void)zoom;
    pe_doc* d = pe_doc_get(id);
    outline* o = d ? get_outline(d) : NULL;
    if (!o)
        return -1;
    int pages = FPDF_GetPageCount(d->doc);
    if (pageIndex < 0 || pageIndex >= pages)
        return pe_fail("page index %d out of range (document %d has %d pages)", pageIndex, id, pages);
    bm_node* p = &o->root;
    if (parent && *parent && !(p = find_title(o, parent)))
        return pe_fail("no parent bookmark titled '%s'", parent);
    int at = 0;
    if (previous && *previous) {
        at = -1;
        for (int i = 0; i < p->count; i++)
            if (strcmp(p->kids[i]->title, previous) == 0) {
                at = i + 1;
                break;
            }
    }
    if (!node_insert(p, at, title, pageIndex))
        return pe_fail("out of memory");
    o->dirty = 1;
    return 0;
}

static void node_remove(bm_node* n)
{
    bm_node* p = n->parent;
    for (int i = 0; i < p->count; i++)
        if (p->kids[i] == n) {
            memmove(p->kids + i, p->kids + i + 1, (size_t)(p->count - i - 1) * sizeof *p->kids);
            p->count--;
            break;
        }
    node_free_kids(n);
    free(n->title);
    free(n);
}

typedef struct {
    const char* title;
    const char* previous;
    const char* parent;
    int any_previous;
    bm_node* found;
} match_ctx;

static int match_fn(bm_node* n, const char* path, void* ctx)
{
    (void)path;
    match_ctx* c = ctx;
    if (strcmp(n->title, c->title) != 0)
        return 0;
    const char* parent = n->parent->title ? n->parent->title : "";
    int at = 0;
    while (n->parent->kids[at] != n)
        at++;
    const char* previous = at > 0 ? n->parent->kids[at - 1]->title : "";
    if (strcmp(parent, c->parent) != 0 || (!c->any_previous && strcmp(previous, c->previous) != 0))
        return 0;
    c->found = n;
    return 1;
}

/* Removes the bookmark (and its children) titled title whose previous sibling and parent have
 * the given titles; falls back to the first one with that title under that parent (descriptors
 * carry no previous title), then to the first one with that title. None: nothing happens. */
PE_EXPORT int32_t RemoveBookmark(int32_t id, const char* title, const char* previous, const char* parent)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    outline* o = d ? get_outline(d) : NULL;
    if (!o)
        return -1;
    match_ctx c = { title ? title : "", previous ? previous : "", parent ? parent : "", 0, NULL };
    walk(&o->root, "", match_fn, &c);
    if (!c.found && (c.any_previous = 1))
        walk(&o->root, "", match_fn, &c);
    if (!c.found)
        c.found = find_title(o, c.title);
    if (c.found) {
        node_remove(c.found);
        o->dirty = 1;
    }
    return 0;
}

/* ---------------------------------------------------------------- writing on save */

int pe_outline_dirty(pe_doc* d)
{
    outline* o = pe_slot_peek(d, PE_SLOT_OUTLINE);
    return o && o->dirty;
}

static int count_all(bm_node* n)
{
    int c = n->count;
    for (int i = 0; i < n->count; i++)
        c += count_all(n->kids[i]);
    return c;
}

static void number_kids(pe_pdfw* w, bm_node* n, int* nums, int* k)
{
    for (int i = 0; i < n->count; i++) {
        nums[(*k)++] = pe_pdfw_add(w, NULL, 0);
        number_kids(w, n->kids[i], nums, k);
    }
}

/* Writes the items under n; nums holds the object numbers in pre-order from *k. */
static int write_kids(pe_pdfw* w, bm_node* n, int self, int* nums, int* k)
{
    int first = *k;
    int* mine = malloc((size_t)(n->count ? n->count : 1) * sizeof *mine);
    if (!mine)
        return pe_fail("out of memory");
    /* Numbers of the direct children: each child is followed by its own descendants. */
    int at = first;
    for (int i = 0; i < n->count; i++) {
        mine[i] = nums[at];
        at += 1 + count_all(n->kids[i]);
    }
    for (int i = 0; i < n->count; i++) {
        bm_node* c = n->kids[i];
        int num = nums[(*k)++];
        pe_buf b = { 0 };
        pe_buf_puts(&b, "<< /Title ");
        pe_buf_pdf_text(&b, c->title);
        pe_buf_printf(&b, " /Parent %d 0 R", self);
        if (i > 0)
            pe_buf_printf(&b, " /Prev %d 0 R", mine[i - 1]);
        if (i + 1 < n->count)
            pe_buf_printf(&b, " /Next %d 0 R", mine[i + 1]);
        if (c->count) {
            pe_buf_printf(&b, " /First %d 0 R /Last %d 0 R /Count %d", nums[*k],
                          nums[*k + count_all(c) - 1 - count_all(c->kids[c->count - 1])], count_all(c));
        }
        int page = c->page >= 0 ? pe_pdfw_page_num(w, c->page) : -1;
        if (page > 0)
            pe_buf_printf(&b, " /Dest [%d 0 R /XYZ null null null]", page);
        pe_buf_puts(&b, " >>");
        pe_pdfw_put(w, num, (const char*)b.data, b.len);
        pe_buf_free(&b);
        if (write_kids(w, c, num, nums, k) < 0) {
            free(mine);
            return -1;
        }
    }
    free(mine);
    return 0;
}

int pe_outline_write(pe_doc* d, pe_pdfw* w)
{
    outline* o = pe_slot_peek(d, PE_SLOT_OUTLINE);
    int root = pe_pdf_trailer_ref(w->base, "/Root");
    const char* cat;
    size_t cat_len;
    if (root < 0 || pe_pdfw_get(w, root, &cat, &cat_len) < 0)
        return pe_fail("the saved document has no catalog");
    int total = count_all(&o->root);
    char ref[32] = "";
    int r = 0;
    if (total > 0) {
        int top = pe_pdfw_add(w, NULL, 0);
        int* nums = malloc((size_t)total * sizeof *nums);
        if (!nums)
            return pe_fail("out of memory");
        int k = 0;
        number_kids(w, &o->root, nums, &k);
        k = 0;
        r = write_kids(w, &o->root, top, nums, &k);
        bm_node* last = o->root.kids[o->root.count - 1];
        char body[160];
        int n = snprintf(body, sizeof body, "<< /Type /Outlines /First %d 0 R /Last %d 0 R /Count %d >>", nums[0],
                         nums[total - 1 - count_all(last)], total);
        pe_pdfw_put(w, top, body, (size_t)n);
        free(nums);
        snprintf(ref, sizeof ref, "%d 0 R", top);
    }
    return pe_pdfw_set(w, root, "/Outlines", total > 0 ? ref : NULL) < 0 ? -1 : r;
}
