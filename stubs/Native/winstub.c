/*
 * Stand-in for the Windows DLLs that Mono lacks on Linux, where a job of Medical.Common runs through them.
 * Built into libwinstub.so by Native.csproj; Medical.Common.dll.config maps the DLL names to it.
 *
 *  kernel32     GetPrivateProfileString   (ANSI form: Mono hands ANSI strings over as UTF-8)
 *               GetPrivateProfileStringW  (CharSet.Unicode form: UTF-16; Mono looks for the "W" name first)
 *               WritePrivateProfileStringW
 *               They read and write the INI file for real, as Windows does: first matching section and key,
 *               names compared without case, lines starting with ';' are comments, the value trimmed and
 *               stripped of a pair of enclosing quotes, default when absent (trailing blanks cut), section or
 *               key names as a list of null-terminated names ending in a second null, cut to the buffer size.
 *               Files are UTF-8 (a BOM is kept); '\' in a path is a separator, as on Windows.
 *               GetModuleHandle, LoadLibrary, FreeLibrary: over dlopen/dlclose; the running program (no name,
 *               or an .exe, as Windows holds only one) is the main program's handle.
 *  EncryptText  Encrypt/Decrypt: the real algorithm is unknown. Plain stand-in: upper-case hex of the UTF-8
 *               bytes, and back. The result is malloc'd: Mono frees returned strings with free.
 *  wininet      InternetGetConnectedState: connected when a non-loopback interface is up and running.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>
#include <dlfcn.h>

typedef struct { char *p; size_t n, cap; } buf_t;

static void buf_add(buf_t *b, const char *s, size_t n)
{
    if (b->n + n + 1 > b->cap) {
        size_t cap = b->cap ? b->cap : 256;
        while (b->n + n + 1 > cap) cap *= 2;
        b->p = realloc(b->p, cap);
        b->cap = cap;
    }
    memcpy(b->p + b->n, s, n);
    b->n += n;
    b->p[b->n] = 0;
}

/* ---------- INI file ---------- */

typedef struct { const char *s; size_t n; } line_t;
typedef struct { char *data; int bom; const char *eol; line_t *lines; size_t count; } ini_t;

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

/* Returns 0 when the file can't be read (an empty ini_t is still set up). */
static int ini_load(const char *path, ini_t *f)
{
    char *up = unix_path(path), *d = NULL;
    FILE *fp = fopen(up, "rb");
    size_t size = 0, got, i, start;
    memset(f, 0, sizeof *f);
    f->eol = "\r\n";
    free(up);
    if (!fp) return 0;
    for (;;) {
        d = realloc(f->data, size + 4096 + 1);
        f->data = d;
        got = fread(d + size, 1, 4096, fp);
        size += got;
        if (got < 4096) break;
    }
    fclose(fp);
    d[size] = 0;
    start = 0;
    if (size >= 3 && (unsigned char)d[0] == 0xEF && (unsigned char)d[1] == 0xBB && (unsigned char)d[2] == 0xBF) {
        f->bom = 1;
        start = 3;
    }
    for (i = start; i < size; i++)
        if (d[i] == '\n') { f->eol = (i > start && d[i - 1] == '\r') ? "\r\n" : "\n"; break; }
    f->lines = malloc(sizeof(line_t) * (size + 1));
    while (start < size) {
        size_t end = start, n;
        while (end < size && d[end] != '\n') end++;
        n = end - start;
        if (n > 0 && d[start + n - 1] == '\r') n--;
        f->lines[f->count].s = d + start;
        f->lines[f->count].n = n;
        f->count++;
        start = end + 1;
    }
    return 1;
}

static void ini_free(ini_t *f)
{
    free(f->data);
    free(f->lines);
}

static int is_blank(char c) { return c == ' ' || c == '\t'; }

static void trim(const char **s, size_t *n)
{
    while (*n > 0 && is_blank(**s)) { (*s)++; (*n)--; }
    while (*n > 0 && is_blank((*s)[*n - 1])) (*n)--;
}

static int same_name(const char *s, size_t n, const char *name)
{
    return strlen(name) == n && strncasecmp(s, name, n) == 0;
}

/* A "[name]" line: gives the name. */
static int line_section(const line_t *l, const char **name, size_t *n)
{
    const char *s = l->s, *e;
    size_t len = l->n;
    trim(&s, &len);
    if (len == 0 || s[0] != '[') return 0;
    s++; len--;
    e = memchr(s, ']', len);
    if (e) len = (size_t)(e - s);
    trim(&s, &len);
    *name = s; *n = len;
    return 1;
}

/* A key line ("key=value", or a bare "key" with no value): not blank, not a comment, not a section. */
static int line_key(const line_t *l, const char **key, size_t *kn, const char **val, size_t *vn, int *hasval)
{
    const char *s = l->s, *eq;
    size_t len = l->n;
    trim(&s, &len);
    if (len == 0 || s[0] == ';' || s[0] == '[') return 0;
    eq = memchr(s, '=', len);
    *hasval = eq != NULL;
    if (eq) {
        *key = s; *kn = (size_t)(eq - s);
        *val = eq + 1; *vn = len - *kn - 1;
        trim(val, vn);
    } else {
        *key = s; *kn = len; *val = NULL; *vn = 0;
    }
    trim(key, kn);
    return *kn > 0;
}

static long find_section(const ini_t *f, const char *section, size_t *end)
{
    size_t i, j, n;
    const char *name;
    for (i = 0; i < f->count; i++) {
        if (line_section(&f->lines[i], &name, &n) && same_name(name, n, section)) {
            for (j = i + 1; j < f->count && !line_section(&f->lines[j], &name, &n); j++) ;
            *end = j;
            return (long)i;
        }
    }
    return -1;
}

static long find_key(const ini_t *f, size_t from, size_t to, const char *key)
{
    size_t i, kn, vn;
    const char *k, *v;
    int hv;
    for (i = from; i < to; i++)
        if (line_key(&f->lines[i], &k, &kn, &v, &vn, &hv) && same_name(k, kn, key)) return (long)i;
    return -1;
}

/* What GetPrivateProfileString returns, in UTF-8, before it is cut to the caller's buffer.
   For a list, each name is followed by its null (no closing second null). */
static void profile_get(const char *section, const char *key, const char *def, const char *path, buf_t *out, int *is_list)
{
    ini_t f;
    size_t i, n, end;
    const char *s;
    buf_add(out, "", 0);
    ini_load(path, &f);
    *is_list = section == NULL || key == NULL;
    if (section == NULL) {
        for (i = 0; i < f.count; i++)
            if (line_section(&f.lines[i], &s, &n) && n > 0) { buf_add(out, s, n); buf_add(out, "", 1); }
    } else if (key == NULL) {
        long sec = find_section(&f, section, &end);
        if (sec >= 0)
            for (i = (size_t)sec + 1; i < end; i++) {
                const char *v; size_t vn; int hv;
                if (line_key(&f.lines[i], &s, &n, &v, &vn, &hv)) { buf_add(out, s, n); buf_add(out, "", 1); }
            }
    } else {
        long sec = find_section(&f, section, &end), k = -1;
        const char *v = NULL; size_t vn = 0; int hv = 0;
        if (sec >= 0) k = find_key(&f, (size_t)sec + 1, end, key);
        if (k >= 0) line_key(&f.lines[k], &s, &n, &v, &vn, &hv);
        if (k >= 0 && hv) {
            if (vn >= 2 && (v[0] == '"' || v[0] == '\'') && v[vn - 1] == v[0]) { v++; vn -= 2; }
            buf_add(out, v, vn);
        } else {
            const char *d = def ? def : "";
            size_t dn = strlen(d);
            while (dn > 0 && d[dn - 1] == ' ') dn--;
            buf_add(out, d, dn);
        }
    }
    ini_free(&f);
}

static void emit(buf_t *b, const char *s, size_t n, const char *eol)
{
    buf_add(b, s, n);
    buf_add(b, eol, strlen(eol));
}

static void emit_pair(buf_t *b, const char *key, const char *val, const char *eol)
{
    buf_add(b, key, strlen(key));
    buf_add(b, "=", 1);
    emit(b, val, strlen(val), eol);
}

static int profile_write(const char *section, const char *key, const char *val, const char *path)
{
    ini_t f;
    buf_t out = { 0 };
    size_t i, end = 0, after;
    long sec, k = -1;
    int ok;
    char *up;
    FILE *fp;

    if (section == NULL) return key == NULL && val == NULL; /* Windows: only flushes its cache */
    ini_load(path, &f);
    sec = find_section(&f, section, &end);
    if (sec >= 0 && key != NULL) k = find_key(&f, (size_t)sec + 1, end, key);
    if ((key == NULL || val == NULL) && (sec < 0 || (key != NULL && k < 0))) {
        ini_free(&f);
        return 1; /* nothing to delete */
    }
    if (sec >= 0 && k < 0 && key != NULL) {
        /* a new key goes after the section's last non-blank line */
        after = (size_t)sec;
        for (i = (size_t)sec + 1; i < end; i++) {
            const char *s = f.lines[i].s; size_t n = f.lines[i].n;
            trim(&s, &n);
            if (n > 0) after = i;
        }
    } else {
        after = (size_t)-1;
    }
    buf_add(&out, "", 0);
    if (f.bom) buf_add(&out, "\xEF\xBB\xBF", 3);
    for (i = 0; i < f.count; i++) {
        if (key == NULL && sec >= 0 && i >= (size_t)sec && i < end) continue; /* delete the section */
        if ((long)i == k) {
            if (val != NULL) emit_pair(&out, key, val, f.eol);      /* replace the key */
            continue;                                                /* or delete it */
        }
        emit(&out, f.lines[i].s, f.lines[i].n, f.eol);
        if (i == after) emit_pair(&out, key, val, f.eol);
    }
    if (sec < 0) {
        buf_add(&out, "[", 1);
        buf_add(&out, section, strlen(section));
        emit(&out, "]", 1, f.eol);
        emit_pair(&out, key, val, f.eol);
    }
    ini_free(&f);
    up = unix_path(path);
    fp = fopen(up, "wb");
    free(up);
    ok = fp != NULL && fwrite(out.p, 1, out.n, fp) == out.n;
    if (fp && fclose(fp) != 0) ok = 0;
    free(out.p);
    return ok;
}

/* ---------- copying out, UTF-8 and UTF-16 ---------- */

static int copy_out(const void *src, size_t n, int is_list, void *dst, int size, size_t unit,
                    size_t (*cut)(const void *, size_t))
{
    size_t m;
    if (dst == NULL || size <= 0) return 0;
    if (!is_list) {
        m = n <= (size_t)size - 1 ? n : cut(src, (size_t)size - 1);
    } else if (n + 1 <= (size_t)size) {
        m = n;
    } else {
        m = size >= 2 ? cut(src, (size_t)size - 2) : 0;
    }
    memcpy(dst, src, m * unit);
    memset((char *)dst + m * unit, 0, unit);
    if (is_list && size >= 2 && (m < n || n == 0)) memset((char *)dst + (m + 1) * unit, 0, unit);
    return (int)m;
}

/* longest length <= max that doesn't split a UTF-8 character */
static size_t cut8(const void *p, size_t max)
{
    const unsigned char *s = p;
    while (max > 0 && (s[max] & 0xC0) == 0x80) max--;
    return max;
}

/* longest length <= max that doesn't split a surrogate pair */
static size_t cut16(const void *p, size_t max)
{
    const uint16_t *s = p;
    if (max > 0 && s[max] >= 0xDC00 && s[max] <= 0xDFFF) max--;
    return max;
}

static char *from16(const uint16_t *w)
{
    buf_t b = { 0 };
    if (w == NULL) return NULL;
    buf_add(&b, "", 0);
    for (; *w; w++) {
        uint32_t c = *w;
        char t[4];
        if (c >= 0xD800 && c <= 0xDBFF && w[1] >= 0xDC00 && w[1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00);
            w++;
        }
        if (c < 0x80) { t[0] = (char)c; buf_add(&b, t, 1); }
        else if (c < 0x800) { t[0] = (char)(0xC0 | c >> 6); t[1] = (char)(0x80 | (c & 0x3F)); buf_add(&b, t, 2); }
        else if (c < 0x10000) {
            t[0] = (char)(0xE0 | c >> 12); t[1] = (char)(0x80 | ((c >> 6) & 0x3F)); t[2] = (char)(0x80 | (c & 0x3F));
            buf_add(&b, t, 3);
        } else {
            t[0] = (char)(0xF0 | c >> 18); t[1] = (char)(0x80 | ((c >> 12) & 0x3F));
            t[2] = (char)(0x80 | ((c >> 6) & 0x3F)); t[3] = (char)(0x80 | (c & 0x3F));
            buf_add(&b, t, 4);
        }
    }
    return b.p;
}

/* UTF-8 (nulls kept) to UTF-16; returns the count of units */
static size_t to16(const char *s, size_t n, uint16_t **out)
{
    const unsigned char *u = (const unsigned char *)s;
    uint16_t *w = malloc((n + 1) * sizeof *w);
    size_t i = 0, m = 0;
    while (i < n) {
        uint32_t c = u[i];
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (c >= 0xF0) c &= 0x07; else if (c >= 0xE0) c &= 0x0F; else if (c >= 0xC0) c &= 0x1F;
        for (i++; more > 0 && i < n; more--, i++) c = (c << 6) | (u[i] & 0x3F);
        if (c >= 0x10000) {
            c -= 0x10000;
            w[m++] = (uint16_t)(0xD800 + (c >> 10));
            w[m++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        } else {
            w[m++] = (uint16_t)c;
        }
    }
    w[m] = 0;
    *out = w;
    return m;
}

/* ---------- kernel32 ---------- */

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    buf_t b = { 0 };
    int is_list, r;
    if (path == NULL) { if (ret && size > 0) ret[0] = 0; return 0; }
    profile_get(section, key, def, path, &b, &is_list);
    r = copy_out(b.p, b.n, is_list, ret, size, 1, cut8);
    free(b.p);
    return r;
}

int GetPrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                             uint16_t *ret, int size, const uint16_t *path)
{
    char *s = from16(section), *k = from16(key), *d = from16(def), *p = from16(path);
    buf_t b = { 0 };
    uint16_t *w;
    size_t n;
    int is_list, r;
    if (p == NULL) {
        if (ret && size > 0) ret[0] = 0;
        r = 0;
    } else {
        profile_get(s, k, d, p, &b, &is_list);
        n = to16(b.p, b.n, &w);
        r = copy_out(w, n, is_list, ret, size, sizeof *w, cut16);
        free(w);
        free(b.p);
    }
    free(s); free(k); free(d); free(p);
    return r;
}

/* long: the caller (OtherTool) declares the result as a C# long */
long WritePrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *val, const uint16_t *path)
{
    char *s = from16(section), *k = from16(key), *v = from16(val), *p = from16(path);
    long r = p == NULL ? 0 : profile_write(s, k, v, p);
    free(s); free(k); free(v); free(p);
    return r;
}

void *GetModuleHandle(const char *name)
{
    size_t n = name ? strlen(name) : 0;
    char *up;
    void *h;
    if (n == 0 || (n > 4 && strcasecmp(name + n - 4, ".exe") == 0)) return dlopen(NULL, RTLD_LAZY);
    up = unix_path(name);
    h = dlopen(up, RTLD_LAZY | RTLD_NOLOAD); /* only a module already loaded, without holding it */
    free(up);
    if (h) dlclose(h);
    return h;
}

void *LoadLibrary(const char *path)
{
    char *up;
    void *h;
    if (path == NULL) return NULL;
    up = unix_path(path);
    h = dlopen(up, RTLD_LAZY);
    free(up);
    return h;
}

int FreeLibrary(void *h)
{
    return h != NULL && dlclose(h) == 0;
}

/* ---------- EncryptText.dll ---------- */

char *Encrypt(const char *input)
{
    static const char hex[] = "0123456789ABCDEF";
    size_t n = input ? strlen(input) : 0, i;
    char *out = malloc(2 * n + 1);
    for (i = 0; i < n; i++) {
        out[2 * i] = hex[(unsigned char)input[i] >> 4];
        out[2 * i + 1] = hex[(unsigned char)input[i] & 0x0F];
    }
    out[2 * n] = 0;
    return out;
}

static int hexval(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    return -1;
}

/* Text that Encrypt can't have made decrypts to "". */
char *Decrypt(const char *input)
{
    size_t n = input ? strlen(input) : 0, i;
    char *out = malloc(n / 2 + 1);
    for (i = 0; n % 2 == 0 && i < n; i += 2) {
        int hi = hexval(input[i]), lo = hexval(input[i + 1]);
        if (hi < 0 || lo < 0 || (hi == 0 && lo == 0)) break;
        out[i / 2] = (char)(hi << 4 | lo);
    }
    if (n % 2 != 0 || i < n) i = 0;
    out[i / 2] = 0;
    return out;
}

/* ---------- wininet ---------- */

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    int up = 0;
    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (a = list; a != NULL && !up; a = a->ifa_next)
            up = a->ifa_addr != NULL && (a->ifa_addr->sa_family == AF_INET || a->ifa_addr->sa_family == AF_INET6)
                 && (a->ifa_flags & IFF_UP) && (a->ifa_flags & IFF_RUNNING) && !(a->ifa_flags & IFF_LOOPBACK);
        freeifaddrs(list);
    }
    if (flags) *flags = up ? 0x02 /* INTERNET_CONNECTION_LAN */ : 0;
    return up;
}
