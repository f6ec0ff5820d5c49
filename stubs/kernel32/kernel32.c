/*
 * Stand-in for the Windows kernel32 profile functions that clsIniFile calls through
 * DllImport("kernel32"): WritePrivateProfileString, GetPrivateProfileString and
 * GetPrivateProfileSectionNames. Mono has none of them; built as libkernel32.so beside
 * P2x.exe, this reads and writes the real .ini file with the Windows behaviour clsIniFile
 * relies on (sections and keys match without regard to case).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define LINE_MAX_LEN 4096

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = '\0';
    return s;
}

/* Section name of a "[name]" line (cut in place), or NULL for any other line. */
static char *section_of(char *line)
{
    char *t = trim(line), *end;
    if (*t != '[' || (end = strchr(t, ']')) == NULL)
        return NULL;
    *end = '\0';
    return trim(t + 1);
}

/* Splits "key=value" in place; returns 0 for a line without '='. */
static int split_key(char *line, char **key, char **value)
{
    char *eq = strchr(line, '=');
    if (eq == NULL)
        return 0;
    *eq = '\0';
    *key = trim(line);
    *value = trim(eq + 1);
    return 1;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    FILE *in = fopen(path, "r");
    size_t cap = 1024, len = 0;
    char *out = malloc(cap), line[LINE_MAX_LEN], copy[LINE_MAX_LEN], add[LINE_MAX_LEN];
    int in_section = 0, done = 0;

    out[0] = '\0';
    snprintf(add, sizeof add, "%s=%s\n", key, val);
#define APPEND(text) do { size_t n = strlen(text); while (len + n + 1 > cap) out = realloc(out, cap *= 2); \
    memcpy(out + len, text, n + 1); len += n; } while (0)
    while (in != NULL && fgets(line, sizeof line, in) != NULL) {
        char *name, *k, *v;
        strcpy(copy, line);
        name = section_of(copy);
        if (name != NULL) {
            if (in_section && !done) {
                APPEND(add);
                done = 1;
            }
            in_section = strcasecmp(name, section) == 0;
        } else if (in_section && !done && split_key(copy, &k, &v) && strcasecmp(k, key) == 0) {
            APPEND(add);
            done = 1;
            continue;
        }
        APPEND(line);
        if (line[strlen(line) - 1] != '\n')
            APPEND("\n");
    }
    if (in != NULL)
        fclose(in);
    if (!done) {
        if (!in_section) {
            APPEND("[");
            APPEND(section);
            APPEND("]\n");
        }
        APPEND(add);
    }
#undef APPEND
    FILE *f = fopen(path, "w");
    if (f == NULL) {
        free(out);
        return 0;
    }
    fputs(out, f);
    fclose(f);
    free(out);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    FILE *in = fopen(path, "r");
    char line[LINE_MAX_LEN], *k, *v, *name;
    const char *found = def != NULL ? def : "";
    int in_section = 0;

    while (in != NULL && fgets(line, sizeof line, in) != NULL) {
        name = section_of(line);
        if (name != NULL)
            in_section = strcasecmp(name, section) == 0;
        else if (in_section && split_key(line, &k, &v) && strcasecmp(k, key) == 0) {
            found = v;
            break;
        }
    }
    if (size <= 0) {
        if (in != NULL)
            fclose(in);
        return 0;
    }
    strncpy(ret, found, size - 1);
    ret[size - 1] = '\0';
    if (in != NULL)
        fclose(in);
    return (int)strlen(ret);
}

int GetPrivateProfileSectionNames(char *ret, int size, const char *path)
{
    FILE *in = fopen(path, "r");
    char line[LINE_MAX_LEN], *name;
    int used = 0;

    if (in == NULL)
        return 0;
    while (fgets(line, sizeof line, in) != NULL) {
        name = section_of(line);
        if (name == NULL || used + (int)strlen(name) + 2 > size)
            continue;
        strcpy(ret + used, name);
        used += (int)strlen(name) + 1;
    }
    fclose(in);
    if (used < size)
        ret[used] = '\0';
    return used;
}
