/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * attachments.c: embedded files (count, names, index by name, data get/set, add, remove).
 */
#include "engine.h"

#include <stdlib.h>
#include <string.h>

static unsigned long name_getter(void* ctx, void* buffer, unsigned long buflen)
{
    return FPDFAttachment_GetName(ctx, buffer, buflen);
}

static FPDF_ATTACHMENT attachment(pe_doc* d, int index)
{
    int count = FPDFDoc_GetAttachmentCount(d->doc);
    FPDF_ATTACHMENT a = index >= 0 && index < count ? FPDFDoc_GetAttachment(d->doc, index) : NULL;
    if (!a)
        pe_fail("attachment index %d out of range (document %d has %d attachments)", index, d->id, count);
    return a;
}

/* Index of the attachment named name (UTF-8), or -1. */
static int find(pe_doc* d, const char* name)
{
    int count = FPDFDoc_GetAttachmentCount(d->doc);
    for (int i = 0; i < count; i++) {
        char* n = pe_get_utf8(name_getter, FPDFDoc_GetAttachment(d->doc, i));
        int same = n && strcmp(n, name) == 0;
        free(n);
        if (same)
            return i;
    }
    return -1;
}

PE_EXPORT int32_t GetAttachmentCount(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    return d ? FPDFDoc_GetAttachmentCount(d->doc) : -1;
}

/* Adds an attachment without data yet; returns its index (attachments are kept sorted by name). */
PE_EXPORT int32_t AddAttachment(int32_t id, const char* name)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (!name || !*name)
        return pe_fail("an attachment needs a name");
    if (find(d, name) >= 0)
        return pe_fail("an attachment named '%s' already exists", name);
    uint16_t* u = pe_u16(name);
    FPDF_ATTACHMENT a = FPDFDoc_AddAttachment(d->doc, u);
    free(u);
    if (!a)
        return pe_fail("adding attachment '%s' failed", name);
    return find(d, name);
}

PE_EXPORT int32_t GetAttachmentIndex(int32_t id, const char* name)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    int i = find(d, name ? name : "");
    return i >= 0 ? i : pe_fail("no attachment named '%s'", name ? name : "");
}

/* Out: wide name; returns its byte length. */
PE_EXPORT int32_t GetAttachmentName(int32_t id, int32_t index, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    pe_doc* d = pe_doc_get(id);
    FPDF_ATTACHMENT a = d ? attachment(d, index) : NULL;
    if (!a)
        return -1;
    size_t n;
    uint16_t* u = pe_get_u16(name_getter, a, &n);
    int32_t len = 0;
    *bytes = u ? pe_out_wide(u, n, &len) : NULL;
    free(u);
    return *bytes ? len : pe_fail("out of memory");
}

/* Out: the file's bytes; returns their length. */
PE_EXPORT int32_t GetAttachmentData(int32_t id, int32_t index, void** bytes)
{
    PE_GUARD;
    *bytes = NULL;
    pe_doc* d = pe_doc_get(id);
    FPDF_ATTACHMENT a = d ? attachment(d, index) : NULL;
    if (!a)
        return -1;
    unsigned long len = 0;
    if (!FPDFAttachment_GetFile(a, NULL, 0, &len))
        len = 0;
    void* data = pe_out(len);
    if (!data)
        return pe_fail("out of memory");
    if (len && !FPDFAttachment_GetFile(a, data, len, &len)) {
        pe_out_free(data);
        return pe_fail("reading attachment %d failed", index);
    }
    /* PDFium reads a saved empty file back as the compressed form of nothing. */
    static const unsigned char empty[8] = { 0x78, 0x9C, 0x03, 0x00, 0x00, 0x00, 0x00, 0x01 };
    if (len == sizeof empty && memcmp(data, empty, sizeof empty) == 0)
        len = 0;
    *bytes = data;
    return (int32_t)len;
}

PE_EXPORT int32_t SetAttachmentData(int32_t id, int32_t index, const void* bytes, int32_t length)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    FPDF_ATTACHMENT a = d ? attachment(d, index) : NULL;
    if (!a)
        return -1;
    if (length < 0 || (length > 0 && !bytes))
        return pe_fail("invalid attachment data");
    if (!FPDFAttachment_SetFile(a, d->doc, length ? bytes : "", (unsigned long)length))
        return pe_fail("writing attachment %d failed", index);
    return index;
}

PE_EXPORT int32_t RemoveAttachment(int32_t id, int32_t index)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d || !attachment(d, index))
        return -1;
    return FPDFDoc_DeleteAttachment(d->doc, index) ? 0 : pe_fail("removing attachment %d failed", index);
}
