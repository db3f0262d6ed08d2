/* Stand-in for Windows kernel32's INI-file calls (GetPrivateProfileString, WritePrivateProfileString),
 * built into libkernel32.so beside WeightSysDB.exe so Mono resolves [DllImport("kernel32")] to it.
 * Signatures as the program declares them (default CharSet Ansi: Mono passes UTF-8 char*):
 *   int  GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
 *   long WritePrivateProfileString(string section, string key, string val, string filePath)   (C# long = 64 bits)
 * Windows INI rules: section and key names compare case-insensitively, names and values are trimmed, a value
 * in matching quotes loses them, lines starting with ';' are comments; a missing file/section/key gives the
 * default. Writing creates the file, section or key, replaces an existing key's value in place, a NULL value
 * deletes the key, a NULL key deletes the section. Backslashes in the path read as '/'. */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char **line;   /* lines without their end-of-line */
    int n, cap;
    const char *eol;
} ini_t;

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static void add_line(ini_t *ini, int at, const char *s, size_t len)
{
    if (ini->n == ini->cap) {
        ini->cap = ini->cap ? ini->cap * 2 : 32;
        ini->line = realloc(ini->line, ini->cap * sizeof(char *));
    }
    memmove(ini->line + at + 1, ini->line + at, (ini->n - at) * sizeof(char *));
    ini->line[at] = strndup(s, len);
    ini->n++;
}

static void del_line(ini_t *ini, int at)
{
    free(ini->line[at]);
    memmove(ini->line + at, ini->line + at + 1, (ini->n - at - 1) * sizeof(char *));
    ini->n--;
}

/* Reads the file into lines; a missing file is an empty one (new files get Windows' CRLF). */
static void load(ini_t *ini, const char *path)
{
    FILE *f = fopen(path, "rb");
    char *buf = NULL, *p, *end;
    long size = 0;
    memset(ini, 0, sizeof(*ini));
    ini->eol = "\r\n";
    if (!f) return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(size + 1);
    size = (long)fread(buf, 1, size, f);
    fclose(f);
    buf[size] = 0;
    if (!memchr(buf, '\r', size) && memchr(buf, '\n', size)) ini->eol = "\n";
    p = buf;
    if (size >= 3 && memcmp(p, "\xEF\xBB\xBF", 3) == 0) p += 3;   /* UTF-8 byte order mark */
    end = buf + size;
    while (p < end) {
        char *nl = memchr(p, '\n', end - p);
        size_t len = nl ? (size_t)(nl - p) : (size_t)(end - p);
        if (len && p[len - 1] == '\r') len--;
        add_line(ini, ini->n, p, len);
        p = nl ? nl + 1 : end;
    }
    free(buf);
}

static int save(ini_t *ini, const char *path)
{
    FILE *f = fopen(path, "wb");
    int i, ok;
    if (!f) return 0;
    for (i = 0; i < ini->n; i++)
        fprintf(f, "%s%s", ini->line[i], ini->eol);
    ok = fclose(f) == 0;
    return ok;
}

static void unload(ini_t *ini)
{
    int i;
    for (i = 0; i < ini->n; i++) free(ini->line[i]);
    free(ini->line);
}

/* Trimmed span [*b, *e) of s[0..len). */
static void trim(const char *s, size_t len, const char **b, const char **e)
{
    const char *x = s, *y = s + len;
    while (x < y && isspace((unsigned char)*x)) x++;
    while (y > x && isspace((unsigned char)y[-1])) y--;
    *b = x;
    *e = y;
}

static int name_is(const char *b, const char *e, const char *name)
{
    const char *nb, *ne;
    trim(name, strlen(name), &nb, &ne);
    return (e - b) == (ne - nb) && strncasecmp(b, nb, e - b) == 0;
}

/* If the line is a section header, returns 1 and its trimmed name span. */
static int section_of(const char *line, const char **b, const char **e)
{
    const char *p, *q;
    trim(line, strlen(line), &p, &q);
    if (p == q || *p != '[') return 0;
    q = strchr(p, ']');
    if (!q) return 0;
    trim(p + 1, q - p - 1, b, e);
    return 1;
}

/* If the line is "key=value" with this key, returns 1 and the value's trimmed span. */
static int key_is(const char *line, const char *key, const char **vb, const char **ve)
{
    const char *b, *e, *eq = strchr(line, '=');
    trim(line, strlen(line), &b, &e);
    if (!eq || b == e || *b == ';') return 0;
    trim(line, eq - line, &b, &e);
    if (!name_is(b, e, key)) return 0;
    trim(eq + 1, strlen(eq + 1), vb, ve);
    return 1;
}

/* Index of the section's header line, or -1; *end = index of the next header (or n). */
static int find_section(ini_t *ini, const char *section, int *end)
{
    int i, s = -1;
    const char *b, *e;
    for (i = 0; i < ini->n; i++) {
        if (!section_of(ini->line[i], &b, &e)) continue;
        if (s >= 0) break;
        if (name_is(b, e, section)) s = i;
    }
    *end = i;
    return s;
}

static int find_key(ini_t *ini, int s, int end, const char *key)
{
    int i;
    const char *vb, *ve;
    for (i = s + 1; i < end; i++)
        if (key_is(ini->line[i], key, &vb, &ve)) return i;
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    ini_t ini;
    char *path;
    const char *b, *e;
    int s, end, k;
    size_t len;

    if (!retVal || size <= 0) return 0;
    if (!def) def = "";
    b = def;
    e = def + strlen(def);
    while (e > b && isspace((unsigned char)e[-1])) e--;   /* Windows drops the default's trailing blanks */

    path = unix_path(filePath ? filePath : "");
    load(&ini, path);
    free(path);
    if (section && key && (s = find_section(&ini, section, &end)) >= 0 && (k = find_key(&ini, s, end, key)) >= 0) {
        key_is(ini.line[k], key, &b, &e);
        if (e - b >= 2 && (*b == '"' || *b == '\'') && e[-1] == *b) {
            b++;
            e--;
        }
    }

    len = e - b;
    if (len > (size_t)size - 1) {
        len = size - 1;
        while (len > 0 && ((unsigned char)b[len] & 0xC0) == 0x80) len--;   /* whole UTF-8 characters only */
    }
    memcpy(retVal, b, len);
    retVal[len] = 0;
    unload(&ini);
    return (int)len;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    ini_t ini;
    char *path, *line;
    int s, end, k, at, ok = 1;

    if (!section || !filePath) return 0;
    path = unix_path(filePath);
    load(&ini, path);
    s = find_section(&ini, section, &end);
    k = (key && s >= 0) ? find_key(&ini, s, end, key) : -1;
    if (!key) {
        /* NULL key: delete the whole section */
        if (s >= 0) {
            while (end-- > s) del_line(&ini, s);
            ok = save(&ini, path);
        }
    } else if (!val) {
        /* NULL value: delete the key */
        if (k >= 0) {
            del_line(&ini, k);
            ok = save(&ini, path);
        }
    } else {
        line = malloc(strlen(section) + strlen(key) + strlen(val) + 3);
        if (s < 0) {
            sprintf(line, "[%s]", section);
            add_line(&ini, ini.n, line, strlen(line));
            s = ini.n - 1;
            end = ini.n;
        }
        sprintf(line, "%s=%s", key, val);
        if (k >= 0) {
            free(ini.line[k]);
            ini.line[k] = strdup(line);
        } else {
            /* after the section's last non-blank line */
            for (at = end; at > s + 1 && ini.line[at - 1][strspn(ini.line[at - 1], " \t")] == 0; at--)
                ;
            add_line(&ini, at, line, strlen(line));
        }
        free(line);
        ok = save(&ini, path);
    }
    unload(&ini);
    free(path);
    return ok;
}
