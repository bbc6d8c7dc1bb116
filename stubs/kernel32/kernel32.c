/* Stand-in for Windows' kernel32 profile API (GetPrivateProfileString, WritePrivateProfileString),
   built to libkernel32.so beside the exe. Reads and writes plain INI files: sections and keys are
   case-insensitive, a missing key gives the default, a write creates the file, section or key.
   A '\' in a path is taken as '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
	char *e;
	while (isspace((unsigned char)*s)) s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
	return s;
}

static FILE *open_path(const char *path, const char *mode)
{
	char buf[4096];
	char *p;
	snprintf(buf, sizeof buf, "%s", path);
	for (p = buf; *p; p++) if (*p == '\\') *p = '/';
	return fopen(buf, mode);
}

/* Reads the whole file into lines; returns the count, 0 when the file is missing. */
static int read_lines(const char *path, char ***lines)
{
	char line[4096];
	int n = 0;
	FILE *f = open_path(path, "r");
	*lines = NULL;
	if (!f) return 0;
	while (fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		*lines = realloc(*lines, (n + 1) * sizeof(char *));
		(*lines)[n++] = strdup(line);
	}
	fclose(f);
	return n;
}

/* Returns 1 when the line opens the section, 0 when it opens another, -1 when it is no header. */
static int is_section(const char *line, const char *section)
{
	char copy[4096], *t, *end;
	snprintf(copy, sizeof copy, "%s", line);
	t = trim(copy);
	if (*t != '[' || !(end = strchr(t, ']'))) return -1;
	*end = 0;
	return strcasecmp(trim(t + 1), section) == 0;
}

/* Returns the value of the line when it holds the key, else NULL. */
static char *key_value(char *line, const char *key)
{
	char *eq = strchr(line, '='), name[4096];
	if (!eq) return NULL;
	snprintf(name, sizeof name, "%.*s", (int)(eq - line), line);
	return strcasecmp(trim(name), key) == 0 ? trim(eq + 1) : NULL;
}

static void free_lines(char **lines, int n)
{
	int i;
	for (i = 0; i < n; i++) free(lines[i]);
	free(lines);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
	char **lines, *value;
	const char *found = def ? def : "";
	int n = read_lines(path, &lines), i, in = 0, h;
	for (i = 0; i < n; i++) {
		if ((h = is_section(lines[i], section)) >= 0) in = h;
		else if (in && (value = key_value(lines[i], key))) { found = value; break; }
	}
	if (size > 0) snprintf(ret, size, "%s", found);
	free_lines(lines, n);
	return size > 0 ? (int)strlen(ret) : 0;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
	char **lines;
	int n = read_lines(path, &lines), i, in = 0, h, at = -1, replace = 0;
	FILE *f;
	for (i = 0; i < n; i++) {
		if ((h = is_section(lines[i], section)) >= 0) in = h;
		else if (in && key_value(lines[i], key)) { at = i; replace = 1; break; }
		if (in && *lines[i]) at = i;
	}
	if (!(f = open_path(path, "w"))) { free_lines(lines, n); return 0; }
	for (i = 0; i < n; i++) {
		if (!(replace && i == at)) fprintf(f, "%s\n", lines[i]);
		if (i == at) fprintf(f, "%s=%s\n", key, value);
	}
	if (at < 0) fprintf(f, "[%s]\n%s=%s\n", section, key, value);
	fclose(f);
	free_lines(lines, n);
	return 1;
}
