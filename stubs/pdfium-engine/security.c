/*
 * Stand-in for the native PDF engine that IronSoftware.Pdfium.PdfiumInterop loads by export name.
 * security.c: permissions, passwords and encryption. PDFium opens encrypted files and keeps their
 * encryption when saving, but cannot encrypt: the engine writes the standard security handler
 * itself (RC4 128-bit, revision 3) into a new document and keeps its key in that document's
 * state, so what the engine adds on later saves is encrypted the same way (for RC4 files opened
 * with a password the key is found from that password).
 */
#include "engine.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* ---------------------------------------------------------------- MD5 (RFC 1321) */

typedef struct {
    uint32_t s[4];
    uint64_t n;
    unsigned char buf[64];
} md5_ctx;

static uint32_t rol(uint32_t x, int c)
{
    return (x << c) | (x >> (32 - c));
}

static void md5_block(md5_ctx* c, const unsigned char* p)
{
    static const uint32_t K[64] = {
        0xd76aa478, 0xe8c7b756, 0x242070db, 0xc1bdceee, 0xf57c0faf, 0x4787c62a, 0xa8304613, 0xfd469501,
        0x698098d8, 0x8b44f7af, 0xffff5bb1, 0x895cd7be, 0x6b901122, 0xfd987193, 0xa679438e, 0x49b40821,
        0xf61e2562, 0xc040b340, 0x265e5a51, 0xe9b6c7aa, 0xd62f105d, 0x02441453, 0xd8a1e681, 0xe7d3fbc8,
        0x21e1cde6, 0xc33707d6, 0xf4d50d87, 0x455a14ed, 0xa9e3e905, 0xfcefa3f8, 0x676f02d9, 0x8d2a4c8a,
        0xfffa3942, 0x8771f681, 0x6d9d6122, 0xfde5380c, 0xa4beea44, 0x4bdecfa9, 0xf6bb4b60, 0xbebfbc70,
        0x289b7ec6, 0xeaa127fa, 0xd4ef3085, 0x04881d05, 0xd9d4d039, 0xe6db99e5, 0x1fa27cf8, 0xc4ac5665,
        0xf4292244, 0x432aff97, 0xab9423a7, 0xfc93a039, 0x655b59c3, 0x8f0ccc92, 0xffeff47d, 0x85845dd1,
        0x6fa87e4f, 0xfe2ce6e0, 0xa3014314, 0x4e0811a1, 0xf7537e82, 0xbd3af235, 0x2ad7d2bb, 0xeb86d391 };
    static const int R[64] = { 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22,
                               5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20,
                               4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23,
                               6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21 };
    uint32_t w[16];
    for (int i = 0; i < 16; i++)
        w[i] = (uint32_t)p[4 * i] | (uint32_t)p[4 * i + 1] << 8 | (uint32_t)p[4 * i + 2] << 16 | (uint32_t)p[4 * i + 3] << 24;
    uint32_t a = c->s[0], b = c->s[1], cc = c->s[2], d = c->s[3];
    for (int i = 0; i < 64; i++) {
        uint32_t f;
        int g;
        if (i < 16) { f = (b & cc) | (~b & d); g = i; }
        else if (i < 32) { f = (d & b) | (~d & cc); g = (5 * i + 1) % 16; }
        else if (i < 48) { f = b ^ cc ^ d; g = (3 * i + 5) % 16; }
        else { f = cc ^ (b | ~d); g = (7 * i) % 16; }
        uint32_t t = d;
        d = cc;
        cc = b;
        b = b + rol(a + f + K[i] + w[g], R[i]);
        a = t;
    }
    c->s[0] += a;
    c->s[1] += b;
    c->s[2] += cc;
    c->s[3] += d;
}

static void md5_init(md5_ctx* c)
{
    c->s[0] = 0x67452301;
    c->s[1] = 0xefcdab89;
    c->s[2] = 0x98badcfe;
    c->s[3] = 0x10325476;
    c->n = 0;
}

static void md5_update(md5_ctx* c, const void* data, size_t n)
{
    const unsigned char* p = data;
    while (n--) {
        c->buf[c->n++ % 64] = *p++;
        if (c->n % 64 == 0)
            md5_block(c, c->buf);
    }
}

static void md5_final(md5_ctx* c, unsigned char out[16])
{
    uint64_t bits = c->n * 8;
    unsigned char one = 0x80, zero = 0;
    md5_update(c, &one, 1);
    while (c->n % 64 != 56)
        md5_update(c, &zero, 1);
    for (int i = 0; i < 8; i++) {
        unsigned char b = (unsigned char)(bits >> (8 * i));
        md5_update(c, &b, 1);
    }
    for (int i = 0; i < 4; i++)
        for (int k = 0; k < 4; k++)
            out[4 * i + k] = (unsigned char)(c->s[i] >> (8 * k));
}

static void md5(const void* data, size_t n, unsigned char out[16])
{
    md5_ctx c;
    md5_init(&c);
    md5_update(&c, data, n);
    md5_final(&c, out);
}

/* ---------------------------------------------------------------- RC4 */

static void rc4(const unsigned char* key, size_t keylen, unsigned char* data, size_t n)
{
    unsigned char s[256];
    for (int i = 0; i < 256; i++)
        s[i] = (unsigned char)i;
    for (int i = 0, j = 0; i < 256; i++) {
        j = (j + s[i] + key[i % keylen]) & 0xFF;
        unsigned char t = s[i];
        s[i] = s[j];
        s[j] = t;
    }
    for (size_t k = 0, i = 0, j = 0; k < n; k++) {
        i = (i + 1) & 0xFF;
        j = (j + s[i]) & 0xFF;
        unsigned char t = s[i];
        s[i] = s[j];
        s[j] = t;
        data[k] ^= s[(s[i] + s[j]) & 0xFF];
    }
}

/* ---------------------------------------------------------------- standard security handler */

struct pe_crypt {
    unsigned char key[16];
    int keylen;              /* bytes */
    char dict[1024];         /* the encryption dictionary */
    char id[200];            /* the trailer's /ID */
};

static const unsigned char PAD[32] = { 0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E,
                                       0x56, 0xFF, 0xFA, 0x01, 0x08, 0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68,
                                       0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };

/* Passwords arrive as ISO-8859-1 bytes (PasswordStringMarshaler), as the handler uses them. */
static void pad_password(const char* pw, unsigned char out[32])
{
    size_t n = pw ? strlen(pw) : 0;
    if (n > 32)
        n = 32;
    memcpy(out, pw, n);
    memcpy(out + n, PAD, 32 - n);
}

/* Revision 3: RC4 with the key xor'ed with each pass number in turn (down when undoing). */
static void rc4_passes(const unsigned char* key, int keylen, unsigned char* data, size_t n, int down)
{
    for (int p = 0; p < 20; p++) {
        int i = down ? 19 - p : p;
        unsigned char k[16];
        for (int j = 0; j < keylen; j++)
            k[j] = (unsigned char)(key[j] ^ i);
        rc4(k, (size_t)keylen, data, n);
    }
}

/* Algorithm 2: the file key from the padded user password. */
static void file_key(const unsigned char pu[32], const unsigned char o[32], uint32_t p, const unsigned char* id0,
                     size_t idlen, int r, int keylen, unsigned char key[16])
{
    unsigned char pb[4] = { (unsigned char)p, (unsigned char)(p >> 8), (unsigned char)(p >> 16), (unsigned char)(p >> 24) };
    unsigned char h[16];
    md5_ctx m;
    md5_init(&m);
    md5_update(&m, pu, 32);
    md5_update(&m, o, 32);
    md5_update(&m, pb, 4);
    md5_update(&m, id0, idlen);
    md5_final(&m, h);
    if (r >= 3)
        for (int i = 0; i < 50; i++)
            md5(h, (size_t)keylen, h);
    memcpy(key, h, (size_t)keylen);
}

/* Algorithms 4 and 5: the /U value of a key. */
static void user_value(const unsigned char* key, int keylen, int r, const unsigned char* id0, size_t idlen,
                       unsigned char u[32])
{
    memset(u, 0, 32);
    if (r == 2) {
        memcpy(u, PAD, 32);
        rc4(key, (size_t)keylen, u, 32);
        return;
    }
    md5_ctx m;
    md5_init(&m);
    md5_update(&m, PAD, 32);
    md5_update(&m, id0, idlen);
    md5_final(&m, u);
    rc4_passes(key, keylen, u, 16, 0);
}

/* Algorithm 3 (first steps): the RC4 key made from the padded owner password. */
static void owner_key(const unsigned char po[32], int r, int keylen, unsigned char okey[16])
{
    unsigned char h[16];
    md5(po, 32, h);
    if (r >= 3)
        for (int i = 0; i < 50; i++)
            md5(h, 16, h);
    memcpy(okey, h, (size_t)keylen);
}

static void hex(char* out, const unsigned char* p, size_t n)
{
    for (size_t i = 0; i < n; i++)
        sprintf(out + 2 * i, "%02X", p[i]);
}

/* A new RC4 128-bit encryption (revision 3) for the permissions and passwords. */
static void crypt_make(pe_crypt* c, int32_t perms, const char* upw, const char* opw)
{
    /* A file identifier that differs per call: time, a counter and an address. */
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    static unsigned counter;
    uint64_t seed[4] = { (uint64_t)ts.tv_sec, (uint64_t)ts.tv_nsec, ++counter, (uint64_t)(uintptr_t)c };
    unsigned char id[16], o[32], u[32], pu[32], po[32], okey[16];
    md5(seed, sizeof seed, id);

    pad_password(upw, pu);
    pad_password(opw && *opw ? opw : upw, po);
    owner_key(po, 3, 16, okey);
    memcpy(o, pu, 32);
    rc4_passes(okey, 16, o, 32, 0);
    c->keylen = 16;
    file_key(pu, o, (uint32_t)perms, id, 16, 3, 16, c->key);
    user_value(c->key, 16, 3, id, 16, u);

    char oh[65], uh[65], ih[33];
    hex(oh, o, 32);
    hex(uh, u, 32);
    hex(ih, id, 16);
    snprintf(c->dict, sizeof c->dict, "<< /Filter /Standard /V 2 /R 3 /Length 128 /P %d /O <%s> /U <%s> >>",
             (int)perms, oh, uh);
    snprintf(c->id, sizeof c->id, "[<%s><%s>]", ih, ih);
}

void pe_crypt_data(const pe_crypt* c, int num, int gen, unsigned char* data, size_t n)
{
    unsigned char k[21], h[16];
    memcpy(k, c->key, (size_t)c->keylen);
    unsigned char* t = k + c->keylen;
    t[0] = (unsigned char)num;
    t[1] = (unsigned char)(num >> 8);
    t[2] = (unsigned char)(num >> 16);
    t[3] = (unsigned char)gen;
    t[4] = (unsigned char)(gen >> 8);
    md5(k, (size_t)c->keylen + 5, h);
    rc4(h, (size_t)(c->keylen + 5 < 16 ? c->keylen + 5 : 16), data, n);
}

const char* pe_crypt_dict(const pe_crypt* c)
{
    return c->dict;
}

const char* pe_crypt_id(const pe_crypt* c)
{
    return c->id;
}

static long dict_int(const char* d, size_t n, const char* key, long fallback)
{
    const char* v;
    size_t vlen;
    char tmp[32];
    if (pe_dict_find(d, n, key, &v, &vlen) < 0 || vlen >= sizeof tmp)
        return fallback;
    memcpy(tmp, v, vlen);
    tmp[vlen] = 0;
    return strtol(tmp, NULL, 10);
}

static int dict_bytes(const char* d, size_t n, const char* key, pe_buf* out)
{
    const char* v;
    size_t vlen;
    if (pe_dict_find(d, n, key, &v, &vlen) < 0 || (*v != '(' && *v != '<'))
        return -1;
    pe_pdf_string(v, v + vlen, out);
    return 0;
}

/* The key of a document opened with the standard RC4 handler (V 1/2, R 2/3), found from the
 * password it was opened with (user or owner), so the engine can encrypt what it adds. */
static pe_crypt* crypt_of_file(pe_doc* d)
{
    pe_buf full = { 0 }, o = { 0 }, u = { 0 }, id = { 0 };
    pe_pdf p = { 0 };
    pe_crypt* c = NULL;
    const char *enc, *idv;
    size_t enc_len, idlen;
    if (pe_save_pdfium(d->doc, FPDF_NO_INCREMENTAL, &full) < 0 || pe_pdf_parse(&p, full.data, full.len) < 0)
        goto done;
    int num = pe_pdf_trailer_ref(&p, "/Encrypt");
    if (num <= 0 || pe_pdf_body(&p, num, &enc, &enc_len) < 0 ||
        pe_dict_find(p.trailer, p.trailer_len, "/ID", &idv, &idlen) < 0)
        goto done;
    const char* f;
    size_t flen;
    long v = dict_int(enc, enc_len, "/V", 0), r = dict_int(enc, enc_len, "/R", 0);
    int keylen = (int)dict_int(enc, enc_len, "/Length", 40) / 8;
    if (pe_dict_find(enc, enc_len, "/Filter", &f, &flen) < 0 || flen != 9 || memcmp(f, "/Standard", 9) != 0 ||
        (v != 1 && v != 2) || (r != 2 && r != 3) || enc_len >= sizeof c->dict || idlen >= sizeof c->id)
        goto done;
    if (r == 2 || keylen < 5 || keylen > 16)
        keylen = 5;
    const char* first = pe_skip_ws(idv + 1, idv + idlen);
    if (dict_bytes(enc, enc_len, "/O", &o) < 0 || dict_bytes(enc, enc_len, "/U", &u) < 0 || o.len < 32 || u.len < 16)
        goto done;
    pe_pdf_string(first, idv + idlen, &id);
    uint32_t perms = (uint32_t)dict_int(enc, enc_len, "/P", 0);
    unsigned char pu[32], key[16], check[32];
    pad_password(d->password, pu);
    file_key(pu, o.data, perms, id.data, id.len, (int)r, keylen, key);
    user_value(key, keylen, (int)r, id.data, id.len, check);
    if (memcmp(check, u.data, r == 2 ? 32 : 16) != 0) {   /* the owner password: recover the user's */
        unsigned char okey[16];
        owner_key(pu, (int)r, keylen, okey);
        memcpy(pu, o.data, 32);
        if (r == 2)
            rc4(okey, (size_t)keylen, pu, 32);
        else
            rc4_passes(okey, keylen, pu, 32, 1);
        file_key(pu, o.data, perms, id.data, id.len, (int)r, keylen, key);
        user_value(key, keylen, (int)r, id.data, id.len, check);
        if (memcmp(check, u.data, r == 2 ? 32 : 16) != 0)
            goto done;
    }
    c = pe_slot(d, PE_SLOT_SECURITY, sizeof *c, NULL);
    if (!c)
        goto done;
    memcpy(c->key, key, (size_t)keylen);
    c->keylen = keylen;
    memcpy(c->dict, enc, enc_len);
    c->dict[enc_len] = 0;
    memcpy(c->id, idv, idlen);
    c->id[idlen] = 0;
done:
    pe_pdf_free(&p);
    pe_buf_free(&full);
    pe_buf_free(&o);
    pe_buf_free(&u);
    pe_buf_free(&id);
    return c;
}

const pe_crypt* pe_security_crypt(pe_doc* d)
{
    pe_crypt* c = pe_slot_peek(d, PE_SLOT_SECURITY);
    if (!c && FPDF_GetSecurityHandlerRevision(d->doc) != -1)
        c = crypt_of_file(d);
    return c;
}

/* ---------------------------------------------------------------- exports */

/* The permission bits (/P) the document declares; all (-4) when it is not encrypted. */
PE_EXPORT int32_t GetPermissions(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    if (FPDF_GetSecurityHandlerRevision(d->doc) == -1)
        return -4;
    return (int32_t)(uint32_t)FPDF_GetDocUserPermissions(d->doc);
}

/* A new document: this one encrypted with the permissions and passwords (no encryption when
 * both passwords are empty and everything is permitted). Returns its id. */
PE_EXPORT int32_t SetPermissionsAndPasswords(int32_t id, int32_t permissions, const char* upassword, const char* opassword)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    upassword = upassword ? upassword : "";
    opassword = opassword ? opassword : "";
    int encrypt = *upassword || *opassword || (permissions | 3) != -1;
    pe_crypt* c = NULL;
    if (encrypt) {
        c = calloc(1, sizeof *c);
        if (!c)
            return pe_fail("out of memory");
        crypt_make(c, (int32_t)(((uint32_t)permissions | 0xFFFFF0C0u) & ~3u), upassword, opassword);
    }
    pe_buf b = { 0 };
    int r = pe_doc_save_ex(d, 0, c, 1, &b);
    int nid = r < 0 ? -1 : pe_doc_open(b.data, b.len, *opassword ? opassword : upassword, d->track);
    pe_buf_free(&b);
    if (nid < 0) {
        free(c);
        return -1;
    }
    if (c) {
        pe_doc* n = pe_doc_get(nid);
        pe_crypt* kept = pe_slot(n, PE_SLOT_SECURITY, sizeof *kept, NULL);
        if (kept)
            *kept = *c;
        free(c);
    }
    return nid;
}

/* Saves the document without encryption and reopens it under the same id. */
PE_EXPORT int32_t RemoveDocumentSecurity(int32_t id)
{
    PE_GUARD;
    pe_doc* d = pe_doc_get(id);
    if (!d)
        return -1;
    pe_buf b = { 0 };
    int r = pe_doc_save_ex(d, 0, NULL, 1, &b);
    if (r == 0)
        r = pe_doc_reload(d, b.data, b.len, "");
    pe_buf_free(&b);
    return r;
}
