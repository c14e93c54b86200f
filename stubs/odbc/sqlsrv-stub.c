/* Stand-in for the SQL Server ODBC driver's network browsing (SQLBrowseConnect), for the machine's unixODBC.
 *
 * Registered as "SQL SERVER" in the odbcinst.ini the Makefile writes (select it with ODBCSYSINI).
 * The servers are the *.dts files in the folder named by DTS_SERVERS_DIR (localhost.dts -> localhost);
 * a server's databases are the <Database Name="..."/> elements of its file. Nothing ever connects:
 * SQLBrowseConnect always answers SQL_NEED_DATA with the list, or SQL_ERROR for an unknown server. */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>
#include <sqlext.h>

#define OUT_MAX 8192

/* Handles are opaque to the driver manager; one byte of memory each is enough. */
SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out)
{
    (void)type; (void)in;
    if (!out) return SQL_ERROR;
    *out = calloc(1, 1);
    return *out ? SQL_SUCCESS : SQL_ERROR;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE h)
{
    (void)type;
    free(h);
    return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDisconnect(SQLHDBC dbc) { (void)dbc; return SQL_SUCCESS; }

/* No diagnostics are ever kept. */
SQLRETURN SQL_API SQLGetDiagRec(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLCHAR *state,
                                SQLINTEGER *native, SQLCHAR *msg, SQLSMALLINT len, SQLSMALLINT *outlen)
{
    (void)type; (void)h; (void)rec; (void)state; (void)native; (void)msg; (void)len; (void)outlen;
    return SQL_NO_DATA;
}

SQLRETURN SQL_API SQLGetDiagField(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLSMALLINT id,
                                  SQLPOINTER info, SQLSMALLINT len, SQLSMALLINT *outlen)
{
    (void)type; (void)h; (void)rec; (void)id; (void)info; (void)len; (void)outlen;
    return SQL_NO_DATA;
}

static const char *servers_dir(void)
{
    const char *d = getenv("DTS_SERVERS_DIR");
    return d && *d ? d : ".";
}

static int is_dts(const struct dirent *e)
{
    size_t n = strlen(e->d_name);
    return n > 4 && strcmp(e->d_name + n - 4, ".dts") == 0;
}

/* "SERVER:Server={a,b};UID:Login ID=?;PWD:Password=?" from the *.dts files, sorted by name. */
static void list_servers(char *out)
{
    struct dirent **names;
    int n = scandir(servers_dir(), &names, is_dts, alphasort);
    strcpy(out, "SERVER:Server={");
    for (int i = 0; i < n; i++) {
        size_t len = strlen(out);
        if (len + strlen(names[i]->d_name) + 64 < OUT_MAX)
            snprintf(out + len, OUT_MAX - len, "%s%.*s", i ? "," : "",
                     (int)(strlen(names[i]->d_name) - 4), names[i]->d_name);
        free(names[i]);
    }
    if (n >= 0) free(names);
    strcat(out, "};UID:Login ID=?;PWD:Password=?");
}

/* "*DATABASE:Database={d1,d2}" from the server's file; 0 when there is no such file. */
static int list_databases(const char *server, char *out)
{
    static const char tag[] = "<Database Name=\"";
    char path[4096];
    if (!*server || !strcmp(server, ".") || !strcasecmp(server, "(local)")) server = "localhost";
    snprintf(path, sizeof path, "%s/%s.dts", servers_dir(), server);
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    rewind(f);
    char *text = calloc(1, size > 0 ? size + 1 : 1);
    if (text && size > 0 && fread(text, 1, size, f) != (size_t)size) text[0] = 0;
    fclose(f);
    strcpy(out, "*DATABASE:Database={");
    int count = 0;
    for (char *p = text ? strstr(text, tag) : NULL; p; p = strstr(p, tag)) {
        p += sizeof tag - 1;
        char *end = strchr(p, '"');
        if (!end) break;
        size_t len = strlen(out);
        if (len + (end - p) + 3 < OUT_MAX)
            snprintf(out + len, OUT_MAX - len, "%s%.*s", count++ ? "," : "", (int)(end - p), p);
        p = end;
    }
    free(text);
    strcat(out, "}");
    return 1;
}

/* The value of SERVER=... in a connection string (copied into value), or NULL when it names none. */
static char *find_server(const char *in, char *value, size_t size)
{
    for (const char *p = in; p && *p; p = strchr(p, ';'), p = p ? p + 1 : p) {
        while (*p == ' ') p++;
        if (strncasecmp(p, "SERVER", 6) == 0) {
            const char *q = p + 6;
            while (*q == ' ') q++;
            if (*q++ != '=') continue;
            size_t len = strcspn(q, ";");
            if (len >= size) len = size - 1;
            memcpy(value, q, len);
            value[len] = 0;
            while (len && value[len - 1] == ' ') value[--len] = 0;
            return value;
        }
    }
    return NULL;
}

SQLRETURN SQL_API SQLBrowseConnect(SQLHDBC dbc, SQLCHAR *in, SQLSMALLINT inlen,
                                   SQLCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen)
{
    (void)dbc;
    char input[4096], server[1024], result[OUT_MAX];
    size_t n = !in ? 0 : inlen == SQL_NTS ? strlen((char *)in) : inlen > 0 ? (size_t)inlen : 0;
    if (n >= sizeof input) n = sizeof input - 1;
    memcpy(input, in ? (char *)in : "", n);
    input[n] = 0;

    if (find_server(input, server, sizeof server)) {
        if (!list_databases(server, result)) return SQL_ERROR;
    } else {
        list_servers(result);
    }

    size_t len = strlen(result);
    if (outlen) *outlen = (SQLSMALLINT)len;
    if (out && outmax > 0) {
        size_t copy = len < (size_t)outmax ? len : (size_t)outmax - 1;
        memcpy(out, result, copy);
        out[copy] = 0;
    }
    return SQL_NEED_DATA;
}
