/* STAND-IN FOR WINDOWS' mpr.dll, WITH THE TWO CALLS THAT MAINFORM MAKES. THE FILE SERVER IS A FOLDER
 * TREE: \\SERVER\SHARE\PATH IS THE FOLDER $MPR_ROOT/SERVER/SHARE/PATH, AND $MPR_ROOT/SERVER/users HOLDS
 * ONE "USER PASSWORD" LINE A USER. A MAPPED DRIVE IS THE LINK $MPR_ROOT/drives/T: TO ITS FOLDER, AND A
 * PERSISTENT ONE ALSO A LINE "T: \\SERVER\SHARE\PATH" IN $MPR_ROOT/drives/persistent.
 * MONO LOADS IT AS libmpr.so FROM THE PROGRAM'S FOLDER. */
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define NO_ERROR 0
#define ERROR_BAD_NETPATH 53
#define ERROR_ALREADY_ASSIGNED 85
#define ERROR_INVALID_PASSWORD 86
#define ERROR_NOT_CONNECTED 2250
#define CONNECT_UPDATE_PROFILE 1

typedef struct {
    int dwScope;
    int dwType;
    int dwDisplayType;
    int dwUsage;
    char *lpLocalName;
    char *lpRemoteName;
    char *lpComment;
    char *lpProvider;
} NETRESOURCEA;

static const char *root(void)
{
    const char *path = getenv("MPR_ROOT");
    return path ? path : ".";
}

/* A DRIVE'S LINK, OR THE FILE OF PERSISTENT MAPPINGS, UNDER $MPR_ROOT/drives */
static void drive_path(char *out, const char *name)
{
    snprintf(out, PATH_MAX, "%s/drives/%s", root(), name);
}

/* ONE "USER PASSWORD" LINE OF THE SERVER'S USERS FILE MUST FIT */
static int known_user(const char *server, const char *user, const char *password)
{
    char path[PATH_MAX], line[1024], wanted[1024];
    int found = 0;
    snprintf(path, sizeof path, "%s/%s/users", root(), server);
    snprintf(wanted, sizeof wanted, "%s %s", user, password ? password : "");
    FILE *users = fopen(path, "r");
    if (!users)
        return 0;
    while (!found && fgets(line, sizeof line, users)) {
        line[strcspn(line, "\r\n")] = 0;
        found = strcmp(line, wanted) == 0;
    }
    fclose(users);
    return found;
}

int WNetAddConnection2A(NETRESOURCEA *resource, char *password, char *user, int flags)
{
    char folder[PATH_MAX], target[PATH_MAX], server[PATH_MAX], link[PATH_MAX];
    char *remote = resource->lpRemoteName + strspn(resource->lpRemoteName, "\\");
    snprintf(folder, sizeof folder, "%s/%s", root(), remote);
    for (char *c = folder; *c; c++)
        if (*c == '\\')
            *c = '/';
    struct stat info;
    if (stat(folder, &info) != 0 || !S_ISDIR(info.st_mode) || !realpath(folder, target))
        return ERROR_BAD_NETPATH;

    /* A NULL USER AND PASSWORD STAND FOR THE LOGGED-ON USER'S OWN CREDENTIALS */
    snprintf(server, sizeof server, "%.*s", (int)strcspn(remote, "\\"), remote);
    if (user && !known_user(server, user, password))
        return ERROR_INVALID_PASSWORD;

    drive_path(link, "");
    mkdir(link, 0777);
    drive_path(link, resource->lpLocalName);
    if (symlink(target, link) != 0)
        return ERROR_ALREADY_ASSIGNED;
    if (flags & CONNECT_UPDATE_PROFILE) {
        drive_path(link, "persistent");
        FILE *persistent = fopen(link, "a");
        if (persistent) {
            fprintf(persistent, "%s %s\n", resource->lpLocalName, resource->lpRemoteName);
            fclose(persistent);
        }
    }
    return NO_ERROR;
}

int WNetCancelConnection2A(char *name, int flags, int force)
{
    char link[PATH_MAX], path[PATH_MAX], kept[PATH_MAX], line[PATH_MAX];
    drive_path(link, name);
    if (unlink(link) != 0)
        return ERROR_NOT_CONNECTED;
    if (flags & CONNECT_UPDATE_PROFILE) {
        /* DROP THE DRIVE'S LINE FROM THE PERSISTENT MAPPINGS */
        drive_path(path, "persistent");
        drive_path(kept, "persistent.new");
        FILE *old = fopen(path, "r");
        if (!old)
            return NO_ERROR;
        FILE *new = fopen(kept, "w");
        size_t length = strlen(name);
        while (fgets(line, sizeof line, old))
            if (strncmp(line, name, length) != 0 || line[length] != ' ')
                fputs(line, new);
        fclose(old);
        fclose(new);
        rename(kept, path);
    }
    return NO_ERROR;
}
