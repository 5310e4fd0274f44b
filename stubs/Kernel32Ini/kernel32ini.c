/* Stand-in for the two Windows kernel32 private-profile (INI file) calls,
 * GetPrivateProfileString and WritePrivateProfileString, which Mono lacks.
 * Built as libkernel32ini.so and reached through a Mono dllmap of "kernel32".
 * Section and key names compare without case; '\' in a path is read as '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *unix_path(const char *path)
{
	char *p = strdup(path), *c;
	for (c = p; *c; c++)
		if (*c == '\\')
			*c = '/';
	return p;
}

static char *trim(char *s)
{
	char *end;
	while (isspace((unsigned char)*s))
		s++;
	end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1]))
		*--end = '\0';
	return s;
}

/* "[name]" gives the name, anything else NULL. */
static char *section_of(char *line)
{
	char *s = trim(line), *close;
	if (*s != '[' || !(close = strchr(s, ']')))
		return NULL;
	*close = '\0';
	return trim(s + 1);
}

/* "key=value" gives the key and points *value past the '=', anything else NULL. */
static char *key_of(char *line, char **value)
{
	char *eq = strchr(line, '=');
	if (!eq)
		return NULL;
	*eq = '\0';
	*value = trim(eq + 1);
	return trim(line);
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
	char line[1024], copy[1024], *name, *value;
	const char *found = def ? def : "";
	int in_section = 0;
	char *file = unix_path(path);
	FILE *f = fopen(file, "r");
	free(file);
	if (f) {
		while (fgets(line, sizeof line, f)) {
			strcpy(copy, line);
			if ((name = section_of(copy))) {
				in_section = strcasecmp(name, section) == 0;
				continue;
			}
			if (in_section && (name = key_of(line, &value)) && strcasecmp(name, key) == 0) {
				found = value;
				break;
			}
		}
	}
	if (size > 0) {
		strncpy(ret, found, size - 1);
		ret[size - 1] = '\0';
	}
	if (f)
		fclose(f);
	return size > 0 ? (int)strlen(ret) : 0;
}

/* Replaces the key in its section, else adds it at the end of the section, else adds the
 * section at the end of the file. */
long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
	char line[1024], copy[1024], *name, *value;
	char *out = NULL;
	size_t len = 0;
	int in_section = 0, done = 0;
	char *file = unix_path(path);
	FILE *f = fopen(file, "r");
	FILE *mem = open_memstream(&out, &len);
	if (f) {
		while (fgets(line, sizeof line, f)) {
			strcpy(copy, line);
			if ((name = section_of(copy))) {
				if (in_section && !done) {
					fprintf(mem, "%s=%s\n", key, val);
					done = 1;
				}
				in_section = strcasecmp(name, section) == 0;
			} else if (in_section && !done) {
				strcpy(copy, line);
				if ((name = key_of(copy, &value)) && strcasecmp(name, key) == 0) {
					fprintf(mem, "%s=%s\n", key, val);
					done = 1;
					continue;
				}
			}
			fputs(line, mem);
		}
		fclose(f);
	}
	if (!done) {
		fflush(mem);
		if (len && out[len - 1] != '\n')
			fputc('\n', mem);
		if (!in_section)
			fprintf(mem, "[%s]\n", section);
		fprintf(mem, "%s=%s\n", key, val);
	}
	fclose(mem);
	f = fopen(file, "w");
	free(file);
	if (f) {
		fwrite(out, 1, len, f);
		fclose(f);
	}
	free(out);
	return f != NULL;
}
