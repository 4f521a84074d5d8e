/*
 * Stand-in for the Windows DLL kernel32 that VideoPlayer calls, mapped to
 * libkernel32.so on Linux. It provides the four functions the program uses:
 * GetPrivateProfileString and WritePrivateProfileString read and write
 * "key=value" lines in [section]s of a UTF-8 INI file (strings arrive as
 * UTF-16, backslashes in the path are folder separators), and
 * GetCurrentThread with SetThreadAffinityMask pin the calling thread to
 * processors through pthread_setaffinity_np.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <sched.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define CURRENT_THREAD ((void *)(intptr_t)-2)

/* UTF-16 (NUL-terminated) to a newly allocated UTF-8 string. */
static char *utf16_to_utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    char *out = malloc(n * 3 + 1);
    if (!out)
        return NULL;
    char *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        }
        if (c < 0x80) {
            *p++ = (char)c;
        } else if (c < 0x800) {
            *p++ = (char)(0xC0 | (c >> 6));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *p++ = (char)(0xE0 | (c >> 12));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        } else {
            *p++ = (char)(0xF0 | (c >> 18));
            *p++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *p++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *p++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *p = '\0';
    return out;
}

/*
 * UTF-8 bytes s[0..n) to at most cap UTF-16 units in out; returns the units
 * written. A character that does not fit whole is left out. Bytes that are not
 * valid UTF-8 become U+FFFD.
 */
static size_t utf8_to_utf16(const char *s, size_t n, uint16_t *out, size_t cap)
{
    const unsigned char *u = (const unsigned char *)s;
    size_t i = 0, k = 0;
    while (i < n) {
        uint32_t c = u[i];
        size_t len = c < 0x80 ? 1 : c < 0xC2 ? 0 : c < 0xE0 ? 2 : c < 0xF0 ? 3 : c < 0xF5 ? 4 : 0;
        if (len == 0 || i + len > n) {
            c = 0xFFFD;
            len = 1;
        } else if (len > 1) {
            c &= 0x3F >> (len - 1);
            for (size_t j = 1; j < len; j++) {
                if ((u[i + j] & 0xC0) != 0x80) {
                    c = 0xFFFD;
                    len = j;
                    break;
                }
                c = (c << 6) | (u[i + j] & 0x3F);
            }
        }
        if (c >= 0x10000) {
            if (k + 2 > cap)
                break;
            out[k++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
            out[k++] = (uint16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
        } else {
            if (k + 1 > cap)
                break;
            out[k++] = (uint16_t)c;
        }
        i += len;
    }
    return k;
}

static int is_space(char c)
{
    return c == ' ' || c == '\t' || c == '\r' || c == '\v' || c == '\f';
}

/* Narrows [*a, *b) of text past surrounding whitespace. */
static void trim(const char *text, size_t *a, size_t *b)
{
    while (*a < *b && is_space(text[*a]))
        (*a)++;
    while (*b > *a && is_space(text[*b - 1]))
        (*b)--;
}

/* Trims a NUL-terminated string in place and returns its new start. */
static char *trim_string(char *s)
{
    size_t a = 0, b = strlen(s);
    trim(s, &a, &b);
    s[b] = '\0';
    return s + a;
}

/* Case-insensitive comparison of text[a, b) with name. */
static int name_is(const char *text, size_t a, size_t b, const char *name)
{
    return strlen(name) == b - a && strncasecmp(text + a, name, b - a) == 0;
}

/* Where a key of a section is, or would go, in an INI text. */
struct ini_pos {
    int has_section;
    size_t insert;            /* just after the section's last non-blank line */
    int has_key;
    size_t line_start, line_end;   /* the key's line, without its line break */
    size_t value_start, value_end; /* its value, trimmed */
};

static void ini_find(const char *text, size_t len, const char *section, const char *key,
                     struct ini_pos *p)
{
    int state = 0; /* 0 before the section, 1 inside it, 2 past it */
    size_t start = 0;
    memset(p, 0, sizeof *p);
    while (start < len && state < 2) {
        const char *nl = memchr(text + start, '\n', len - start);
        size_t end = nl ? (size_t)(nl - text) : len;
        size_t next = nl ? end + 1 : len;
        size_t a = start, b = end;
        trim(text, &a, &b);
        if (a < b && text[a] == '[') {
            const char *close = memchr(text + a, ']', b - a);
            size_t na = a + 1, nb = close ? (size_t)(close - text) : b;
            trim(text, &na, &nb);
            if (state == 1) {
                state = 2;
            } else if (name_is(text, na, nb, section)) {
                state = 1;
                p->has_section = 1;
                p->insert = next;
            }
        } else if (state == 1 && a < b) {
            const char *eq = memchr(text + a, '=', b - a);
            p->insert = next;
            if (eq && !p->has_key) {
                size_t ka = a, kb = (size_t)(eq - text);
                trim(text, &ka, &kb);
                if (name_is(text, ka, kb, key)) {
                    p->has_key = 1;
                    p->line_start = start;
                    p->line_end = end > start && text[end - 1] == '\r' ? end - 1 : end;
                    p->value_start = (size_t)(eq - text) + 1;
                    p->value_end = b;
                    trim(text, &p->value_start, &p->value_end);
                }
            }
        }
        start = next;
    }
}

/* The UTF-16 path as a UTF-8 path with '/' for '\'. */
static char *unix_path(const uint16_t *path)
{
    char *s = utf16_to_utf8(path);
    for (char *c = s; c && *c; c++)
        if (*c == '\\')
            *c = '/';
    return s;
}

/*
 * Reads a whole file into a NUL-terminated buffer. A missing file reads as
 * empty; NULL means it could not be read.
 */
static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    size_t cap = 4096, n = 0;
    char *buf;
    *len = 0;
    if (!f)
        return errno == ENOENT ? calloc(1, 1) : NULL;
    buf = malloc(cap);
    while (buf) {
        n += fread(buf + n, 1, cap - n - 1, f);
        if (n < cap - 1)
            break;
        char *bigger = realloc(buf, cap * 2);
        if (!bigger)
            free(buf);
        buf = bigger;
        cap *= 2;
    }
    if (buf && ferror(f)) {
        free(buf);
        buf = NULL;
    }
    fclose(f);
    if (buf) {
        buf[n] = '\0';
        *len = n;
    }
    return buf;
}

int GetPrivateProfileString(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                            uint16_t *ret, int size, const uint16_t *file)
{
    static const uint16_t empty[1] = { 0 };
    char *path = file ? unix_path(file) : NULL;
    char *sect = section ? utf16_to_utf8(section) : NULL;
    char *name = key ? utf16_to_utf8(key) : NULL;
    size_t len = 0, n = 0;
    char *text = path ? read_file(path, &len) : NULL;
    struct ini_pos p = { 0 };

    if (!ret || size <= 0) {
        n = 0;
    } else {
        if (text && sect && name)
            ini_find(text, len, trim_string(sect), trim_string(name), &p);
        if (p.has_key) {
            n = utf8_to_utf16(text + p.value_start, p.value_end - p.value_start, ret,
                              (size_t)size - 1);
        } else {
            const uint16_t *d = def ? def : empty;
            while (n < (size_t)size - 1 && d[n]) {
                ret[n] = d[n];
                n++;
            }
        }
        ret[n] = 0;
    }
    free(text);
    free(name);
    free(sect);
    free(path);
    return (int)n;
}

int WritePrivateProfileString(const uint16_t *section, const uint16_t *key, const uint16_t *value,
                              const uint16_t *file)
{
    char *path = file ? unix_path(file) : NULL;
    char *sect = section ? utf16_to_utf8(section) : NULL;
    char *name = key ? utf16_to_utf8(key) : NULL;
    char *val = value ? utf16_to_utf8(value) : NULL;
    size_t len = 0, cut_start, cut_end;
    char *text = path ? read_file(path, &len) : NULL;
    int ok = 0;

    if (text && sect && name && val) {
        char *s = trim_string(sect), *k = trim_string(name);
        struct ini_pos p;
        FILE *f;
        ini_find(text, len, s, k, &p);
        if (p.has_key) {
            cut_start = p.line_start;
            cut_end = p.line_end;
        } else {
            cut_start = cut_end = p.has_section ? p.insert : len;
        }
        f = fopen(path, "wb");
        if (f) {
            fwrite(text, 1, cut_start, f);
            if (!p.has_key && cut_start > 0 && text[cut_start - 1] != '\n')
                fputc('\n', f);
            if (!p.has_section)
                fprintf(f, "[%s]\n", s);
            fprintf(f, p.has_key ? "%s=%s" : "%s=%s\n", k, val);
            fwrite(text + cut_end, 1, len - cut_end, f);
            ok = !ferror(f);
            ok = fclose(f) == 0 && ok;
        }
    }
    free(text);
    free(val);
    free(name);
    free(sect);
    free(path);
    return ok;
}

void *GetCurrentThread(void)
{
    return CURRENT_THREAD;
}

void *SetThreadAffinityMask(void *thread, void *mask)
{
    uintptr_t bits = (uintptr_t)mask, old = 0;
    cpu_set_t set;
    if (thread != CURRENT_THREAD)
        return NULL;
    if (pthread_getaffinity_np(pthread_self(), sizeof set, &set) != 0)
        return NULL;
    for (unsigned i = 0; i < sizeof bits * 8; i++)
        if (CPU_ISSET(i, &set))
            old |= (uintptr_t)1 << i;
    CPU_ZERO(&set);
    for (unsigned i = 0; i < sizeof bits * 8; i++)
        if (bits & ((uintptr_t)1 << i))
            CPU_SET(i, &set);
    if (pthread_setaffinity_np(pthread_self(), sizeof set, &set) != 0)
        return NULL;
    return (void *)old;
}
