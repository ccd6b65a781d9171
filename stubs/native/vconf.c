/* Stand-in for the platform's key-value store (libvconf.so.0): instead of the system database,
 * the keys live in the device folder's vconf.txt, one "key<TAB>value" a line, booleans as
 * true/false. The folder is NATIVE_DEVICE_HOME (the managed stand-in exports it), else DEVICE_HOME.
 * Only the calls the code imports are here. Both return 0, or -1 on failure. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int file_name(char *buf, size_t size)
{
    const char *dir = getenv("NATIVE_DEVICE_HOME");
    if (dir == NULL || *dir == '\0')
    {
        dir = getenv("DEVICE_HOME");
    }
    if (dir == NULL || *dir == '\0')
    {
        return -1;
    }
    snprintf(buf, size, "%s/vconf.txt", dir);
    return 0;
}

static int is_key(const char *line, const char *key)
{
    size_t len = strlen(key);
    return strncmp(line, key, len) == 0 && line[len] == '\t';
}

/* A missing key or file leaves *val false and returns -1. */
int vconf_get_bool(const char *key, int *val)
{
    char name[4096], line[4096];
    int result = -1;
    FILE *f;
    *val = 0;
    if (file_name(name, sizeof name) < 0 || (f = fopen(name, "r")) == NULL)
    {
        return -1;
    }
    while (fgets(line, sizeof line, f) != NULL)
    {
        if (is_key(line, key))
        {
            const char *value = line + strlen(key) + 1;
            *val = strncmp(value, "true", 4) == 0 || value[0] == '1';
            result = 0;
        }
    }
    fclose(f);
    return result;
}

/* Rewrites the file with the key's line replaced (or added at the end). */
int vconf_set_bool(const char *key, int val)
{
    char name[4096], temp[4200], line[4096];
    FILE *in, *out;
    if (file_name(name, sizeof name) < 0)
    {
        return -1;
    }
    snprintf(temp, sizeof temp, "%s.new", name);
    if ((out = fopen(temp, "w")) == NULL)
    {
        return -1;
    }
    if ((in = fopen(name, "r")) != NULL)
    {
        while (fgets(line, sizeof line, in) != NULL)
        {
            if (!is_key(line, key))
            {
                fputs(line, out);
            }
        }
        fclose(in);
    }
    fprintf(out, "%s\t%s\n", key, val ? "true" : "false");
    fclose(out);
    return rename(temp, name) == 0 ? 0 : -1;
}
