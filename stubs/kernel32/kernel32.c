/*
 * Stand-in for the two calls of Windows' kernel32.dll that FenmeTec.IniFiles.IniFile uses
 * (GetPrivateProfileString, GetPrivateProfileSection), for Mono on Linux. Built as
 * libkernel32.so beside each program and the tests, where Mono's DllImport("kernel32") finds it.
 * Windows behaviour kept: section and key names compare case-insensitively, a missing file,
 * section or key gives the default, values are trimmed, the result is cut at size-1 characters,
 * a section comes back as "key=value\0...\0\0", and backslashes in the path are read as '/'.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    while (*s && isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

static FILE *open_ini(const char *path)
{
    char *p = strdup(path ? path : ""), *c;
    FILE *f;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    f = fopen(p, "r");
    free(p);
    return f;
}

/* Reads the next line of the file; returns the section name for "[name]" lines in *section. */
static int next_line(FILE *f, char *buf, int size, char **section, char **key, char **value)
{
    char *l, *eq;
    if (!fgets(buf, size, f)) return 0;
    *section = *key = *value = NULL;
    l = trim(buf);
    if (*l == '[') {
        char *end = strchr(l, ']');
        if (end) *end = '\0';
        *section = trim(l + 1);
    } else if (*l && *l != ';' && (eq = strchr(l, '=')) != NULL) {
        *eq = '\0';
        *key = trim(l);
        *value = trim(eq + 1);
    }
    return 1;
}

static int copy_out(char *dst, int size, const char *src)
{
    int n = (int)strlen(src);
    if (size <= 0) return 0;
    if (n > size - 1) n = size - 1;
    memcpy(dst, src, n);
    dst[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char buf[4096], *s, *k, *v;
    int in = 0;
    FILE *f = open_ini(path);
    if (f && section && key) {
        while (next_line(f, buf, sizeof buf, &s, &k, &v)) {
            if (s) in = strcasecmp(s, section) == 0;
            else if (in && k && strcasecmp(k, key) == 0) {
                fclose(f);
                return copy_out(ret, size, v);
            }
        }
    }
    if (f) fclose(f);
    return copy_out(ret, size, def ? def : "");
}

int GetPrivateProfileSection(const char *section, char *ret, int size, const char *path)
{
    char buf[4096], *s, *k, *v;
    int in = 0, n = 0;
    FILE *f = open_ini(path);
    if (size < 2) return 0;
    if (f && section) {
        while (next_line(f, buf, sizeof buf, &s, &k, &v)) {
            if (s) in = strcasecmp(s, section) == 0;
            else if (in && k) {
                int len = (int)(strlen(k) + 1 + strlen(v));
                if (n + len + 2 > size) break;
                n += sprintf(ret + n, "%s=%s", k, v) + 1;
            }
        }
    }
    if (f) fclose(f);
    ret[n] = '\0';
    if (n == 0) ret[1] = '\0';
    return n;
}
