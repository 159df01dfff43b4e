/* Stands in for the Windows kernel32 functions the program imports through [DllImport("kernel32")]:
 * AttachConsole (DALRIVIK/src/Program.cs) and the INI profile functions of
 * CommonClassGrp/src/ClassRorWINI.cs - GetPrivateProfileStringW / WritePrivateProfileStringW
 * (CharSet.Unicode: UTF-16 strings) and the plain GetPrivateProfileString (UTF-8, used to list keys).
 * Built by Directory.Build.targets into libkernel32.so beside each project's output.
 * INI files: section and key names are case-insensitive, values are trimmed and unquoted,
 * files are read as UTF-8 (or UTF-16 with a BOM) and written as UTF-8. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>

typedef uint16_t wch;   /* Windows WCHAR: 16-bit, unlike Linux wchar_t */

int AttachConsole(int pid) { (void)pid; return 1; }

/* UTF-16 (n units, or zero-terminated when n < 0) to a malloc'd UTF-8 string */
static char *to8(const wch *s, long n)
{
    if (!s) return NULL;
    if (n < 0) for (n = 0; s[n]; n++);
    char *o = malloc(n * 3 + 1), *p = o;
    for (long i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 63); *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    return o;
}

/* UTF-8 (n bytes, may hold zeros) to malloc'd UTF-16; *m gets the unit count */
static wch *to16(const char *s, long n, long *m)
{
    const unsigned char *u = (const unsigned char *)s;
    wch *o = malloc((n + 1) * sizeof(wch));
    long k = 0;
    for (long i = 0; i < n; ) {
        uint32_t c = u[i++];
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (extra) c &= 0x3F >> extra;
        while (extra-- && i < n) c = c << 6 | (u[i++] & 63);
        if (c >= 0x10000) { c -= 0x10000; o[k++] = 0xD800 | c >> 10; c = 0xDC00 | (c & 0x3FF); }
        o[k++] = c;
    }
    *m = k;
    return o;
}

/* Whole file as UTF-8 text (NULL if it cannot be read) */
static char *load(const char *path, long *len)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    unsigned char *b = malloc(n + 1);
    n = (long)fread(b, 1, n, f);
    fclose(f);
    b[n] = 0;
    if (n >= 2 && ((b[0] == 0xFF && b[1] == 0xFE) || (b[0] == 0xFE && b[1] == 0xFF))) {
        int le = b[0] == 0xFF;
        long m = (n - 2) / 2;
        wch *w = malloc((m + 1) * sizeof(wch));
        for (long i = 0; i < m; i++)
            w[i] = le ? b[2 + 2 * i] | b[3 + 2 * i] << 8 : b[2 + 2 * i] << 8 | b[3 + 2 * i];
        char *t = to8(w, m);
        free(w);
        free(b);
        *len = strlen(t);
        return t;
    }
    if (n >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) memmove(b, b + 3, (n -= 3) + 1);
    *len = n;
    return (char *)b;
}

static void trim(const char **a, const char **b)
{
    while (*a < *b && (**a == ' ' || **a == '\t' || **a == '\r')) (*a)++;
    while (*b > *a && ((*b)[-1] == ' ' || (*b)[-1] == '\t' || (*b)[-1] == '\r')) (*b)--;
}

/* Line [s,e): 1 = "[name]" (name in a..b), 2 = "key=value" (key in a..b, value in v..w), 0 = other */
static int parse(const char *s, const char *e, const char **a, const char **b, const char **v, const char **w)
{
    trim(&s, &e);
    if (s < e && *s == '[') {
        const char *c = memchr(s, ']', e - s);
        *a = s + 1; *b = c ? c : e;
        trim(a, b);
        return 1;
    }
    const char *q = s < e && *s != ';' ? memchr(s, '=', e - s) : NULL;
    if (!q) return 0;
    *a = s; *b = q; trim(a, b);
    *v = q + 1; *w = e; trim(v, w);
    if (*w - *v >= 2 && (**v == '"' || **v == '\'') && (*w)[-1] == **v) { (*v)++; (*w)--; }
    return 2;
}

static int same(const char *a, const char *b, const char *name)
{
    return strlen(name) == (size_t)(b - a) && !strncasecmp(a, name, b - a);
}

/* The value of key in sec (or the default), or with key NULL the key names each followed by \0 */
static char *lookup(const char *path, const char *sec, const char *key, const char *def, long *n)
{
    long len = 0;
    char *t = load(path, &len), *out = malloc(len + (def ? strlen(def) : 0) + 1);
    int in = 0, found = 0;
    *n = 0;
    for (char *s = t, *e; t && sec && s < t + len && !found; s = e + 1) {
        const char *a, *b, *v, *w;
        if (!(e = memchr(s, '\n', t + len - s))) e = t + len;
        int k = parse(s, e, &a, &b, &v, &w);
        if (k == 1) in = same(a, b, sec);
        else if (k == 2 && in && !key) { memcpy(out + *n, a, b - a); *n += b - a; out[(*n)++] = 0; }
        else if (k == 2 && in && same(a, b, key) && w > v) { memcpy(out, v, w - v); *n = w - v; found = 1; }
        else if (k == 2 && in && same(a, b, key)) break;
    }
    if (key && !found && def) { strcpy(out, def); *n = strlen(def); }
    free(t);
    return out;
}

/* Copies n units of es bytes into dst as Windows does: truncated to fit, zero-terminated,
 * a key list ending in two zeros; returns the units copied without the last terminator */
static unsigned put(void *dst, int size, const void *src, long n, int es, int list)
{
    if (!dst || size <= (list ? 1 : 0)) return 0;
    long k = list && n + 1 > size ? size - 2 : n < size - 1 ? n : size - 1;
    memcpy(dst, src, k * es);
    memset((char *)dst + k * es, 0, (list && k == size - 2 ? 2 : 1) * es);
    return (unsigned)k;
}

unsigned GetPrivateProfileString(const char *sec, const char *key, const char *def, char *buf, int size, const char *path)
{
    long n;
    char *r = lookup(path, sec, key, def, &n);
    unsigned k = put(buf, size, r, n, 1, !key);
    free(r);
    return k;
}

unsigned GetPrivateProfileStringW(const wch *sec, const wch *key, const wch *def, wch *buf, int size, const wch *path)
{
    char *s = to8(sec, -1), *k = to8(key, -1), *d = to8(def, -1), *p = to8(path, -1);
    long n, m;
    char *r = lookup(p, s, k, d, &n);
    wch *w = to16(r, n, &m);
    unsigned c = put(buf, size, w, m, sizeof(wch), !key);
    free(s); free(k); free(d); free(p); free(r); free(w);
    return c;
}

/* Sets key=val in sec (a NULL val removes the key), creating the file or section; 0 on failure */
static int64_t put_key(const char *path, const char *sec, const char *key, const char *val)
{
    if (!path || !sec || !key) return 0;
    long len = 0, from = -1, to = -1, ins = -1, ls = 0;   /* replace [from,to), else insert at ins */
    char *t = load(path, &len);
    int in = 0;
    if (!t) t = calloc(1, 1);
    for (char *s = t, *e; s < t + len && from < 0; s = e + 1) {
        const char *a, *b, *v, *w;
        if (!(e = memchr(s, '\n', t + len - s))) e = t + len;
        long next = e < t + len ? e + 1 - t : len;
        int k = parse(s, e, &a, &b, &v, &w);
        if (k == 1) { if ((in = same(a, b, sec))) ins = next; }
        else if (in && k == 2 && same(a, b, key)) { ls = s - t; from = b - t; to = next; }
        else if (in) { a = s; b = e; trim(&a, &b); if (a < b) ins = next; }
    }
    int nosec = ins < 0;
    if (from < 0 && !val) { free(t); return 1; }
    if (!val) from = ls;
    if (from < 0) from = to = nosec ? len : ins;
    const char *nl = from == len && len > 0 && t[len - 1] != '\n' ? "\r\n" : "";
    char *line = malloc(strlen(sec) + strlen(key) + (val ? strlen(val) : 0) + 16);
    if (!val) line[0] = 0;
    else if (to > from) sprintf(line, "=%s\r\n", val);   /* the key keeps its spelling */
    else if (nosec) sprintf(line, "%s[%s]\r\n%s=%s\r\n", nl, sec, key, val);
    else sprintf(line, "%s%s=%s\r\n", nl, key, val);
    FILE *f = fopen(path, "wb");
    int ok = f != NULL;
    if (f) {
        fwrite(t, 1, from, f);
        fputs(line, f);
        fwrite(t + to, 1, len - to, f);
        ok = fclose(f) == 0;
    }
    free(t);
    free(line);
    return ok;
}

int64_t WritePrivateProfileStringW(const wch *sec, const wch *key, const wch *val, const wch *path)
{
    char *s = to8(sec, -1), *k = to8(key, -1), *v = to8(val, -1), *p = to8(path, -1);
    int64_t r = put_key(p, s, k, v);
    free(s); free(k); free(v); free(p);
    return r;
}
