/* Stand-in for the Windows API calls the parts make (kernel32, user32, Shcore), for Mono on Linux.
 * The INI functions do the real work on real files ('\' in a path is read as '/'; a missing file
 * reads as empty). The window and DPI functions are a plain stand-in: no other window is ever
 * found and every monitor has 96 dpi. Each exe maps the Windows names here with <dllmap>. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *path, char *unix_path)
{
    size_t i;
    for (i = 0; path[i] && i < 4095; i++)
        unix_path[i] = path[i] == '\\' ? '/' : path[i];
    unix_path[i] = 0;
    FILE *f = fopen(unix_path, "rb");
    if (!f)
        return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = calloc(n + 1, 1);
    n = (long)fread(text, 1, n, f);
    text[n] = 0;
    fclose(f);
    return text;
}

/* Trims one line in place; returns its start. */
static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Calls visit for every line with the section it is in; stops when visit returns non-zero. */
typedef int (*line_visitor)(const char *section, char *line, const char *raw, void *state);

static void each_line(char *text, line_visitor visit, void *state)
{
    char section[1024] = "";
    char *p = text;
    while (*p) {
        char *end = strchr(p, '\n');
        size_t len = end ? (size_t)(end - p) : strlen(p);
        char raw[4096], copy[4096];
        if (len > sizeof raw - 1)
            len = sizeof raw - 1;
        memcpy(raw, p, len);
        raw[len] = 0;
        strcpy(copy, raw);
        char *line = trim(copy);
        if (*line == '[' && strchr(line, ']')) {
            *strchr(line, ']') = 0;
            snprintf(section, sizeof section, "%s", trim(line + 1));
            line = NULL;
        }
        if (visit(section, line, raw, state))
            return;
        p = end ? end + 1 : p + len;
    }
}

/* Splits "key=value" in place; returns the value or NULL when the line holds no key. */
static char *split_key(char *line)
{
    char *eq = line ? strchr(line, '=') : NULL;
    if (!eq || *line == ';')
        return NULL;
    *eq = 0;
    trim(line);
    return trim(eq + 1);
}

struct find_state { const char *section, *key; char *buffer; int size, found, count; };

static int copy_out(char *buffer, int size, int at, const char *text)
{
    int n = (int)strlen(text);
    if (at + n > size - 1)
        n = size - 1 - at;
    if (n < 0)
        n = 0;
    memcpy(buffer + at, text, n);
    buffer[at + n] = 0;
    return n;
}

static int find_key(const char *section, char *line, const char *raw, void *s)
{
    struct find_state *st = s;
    (void)raw;
    if (!line || strcasecmp(section, st->section))
        return 0;
    char *value = split_key(line);
    if (value && !strcasecmp(trim(line), st->key)) {
        st->count = copy_out(st->buffer, st->size, 0, value);
        st->found = 1;
        return 1;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *path)
{
    char unix_path[4096];
    char *text = read_file(path, unix_path);
    struct find_state st = { section, key, buffer, size, 0, 0 };
    if (size <= 0) {
        free(text);
        return 0;
    }
    each_line(text, find_key, &st);
    free(text);
    if (!st.found)
        st.count = copy_out(buffer, size, 0, def ? def : "");
    return st.count;
}

static int list_section(const char *section, char *line, const char *raw, void *s)
{
    struct find_state *st = s;
    (void)raw;
    if (!line || !*line || *line == ';' || strcasecmp(section, st->section))
        return 0;
    if (st->count + (int)strlen(line) + 2 > st->size)
        return 1;
    st->count += copy_out(st->buffer, st->size, st->count, line) + 1;
    st->buffer[st->count] = 0;
    return 0;
}

/* Fills buffer with the section's "key=value" lines, each ended by '\0', and a final '\0'. */
int GetPrivateProfileSection(const char *section, char *buffer, int size, const char *path)
{
    char unix_path[4096];
    char *text = read_file(path, unix_path);
    struct find_state st = { section, NULL, buffer, size, 0, 0 };
    if (size < 2) {
        free(text);
        return 0;
    }
    buffer[0] = buffer[1] = 0;
    each_line(text, list_section, &st);
    free(text);
    return st.count;
}

struct write_state { const char *section, *key, *value; FILE *out; int in_section, seen_section, done; };

static void write_pending(struct write_state *st)
{
    if (st->in_section && !st->done && st->value)
        fprintf(st->out, "%s=%s\n", st->key, st->value);
    st->done = 1;
}

static int rewrite_line(const char *section, char *line, const char *raw, void *s)
{
    struct write_state *st = s;
    if (!line) {
        /* a section header: the key goes at the end of its own section */
        write_pending(st);
        st->in_section = !strcasecmp(section, st->section);
        st->seen_section |= st->in_section;
        st->done = !st->in_section;
        fprintf(st->out, "%s\n", raw);
        return 0;
    }
    char copy[4096];
    strcpy(copy, line);
    if (st->in_section && !st->done && split_key(copy) && !strcasecmp(trim(copy), st->key)) {
        if (st->value)
            fprintf(st->out, "%s=%s\n", st->key, st->value);
        st->done = 1;
        return 0;
    }
    fprintf(st->out, "%s\n", raw);
    return 0;
}

/* Sets key=value in the section, adding the section or file when missing; a NULL value deletes the key
   and leaves an empty or missing file as it is. */
int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char unix_path[4096];
    char *text = read_file(path, unix_path);
    if (!value && !*text) {
        free(text);
        return 1;
    }
    char *tmp = malloc(strlen(unix_path) + 5);
    sprintf(tmp, "%s.tmp", unix_path);
    FILE *out = fopen(tmp, "wb");
    if (!out) {
        free(text);
        free(tmp);
        return 0;
    }
    struct write_state st = { section, key, value, out, 0, 0, 1 };
    each_line(text, rewrite_line, &st);
    write_pending(&st);
    if (!st.seen_section && value)
        fprintf(out, "[%s]\n%s=%s\n", section, key, value);
    fclose(out);
    free(text);
    int ok = rename(tmp, unix_path) == 0;
    free(tmp);
    return ok;
}

void *FindWindow(const void *class_name, const void *window_name) { (void)class_name; (void)window_name; return 0; }
int SetForegroundWindow(void *hwnd) { (void)hwnd; return 0; }
int ShowWindow(void *hwnd, int command) { (void)hwnd; (void)command; return 0; }
void *MonitorFromWindow(void *hwnd, unsigned flags) { (void)hwnd; (void)flags; return (void *)1; }
int GetDpiForMonitor(void *monitor, int type, unsigned *dpi_x, unsigned *dpi_y) { (void)monitor; (void)type; *dpi_x = *dpi_y = 96; return 0; }
int SetProcessDpiAwareness(int awareness) { (void)awareness; return 0; }
