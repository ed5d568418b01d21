/* Stand-in for the CAD host's server loader: LoadApprenticeServer hands out a small COM object
 * that opens documents and keeps each document's redirection info in a file beside it, named the
 * document's path plus ".redirect". Its interfaces are declared in HostInterop.cs. */
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef int HRESULT;
#define S_OK 0
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_FAIL ((HRESULT)0x80004005)
#define E_FILE_NOT_FOUND ((HRESULT)0x80070002)

/* The stand-in's own major version. */
#define MAJOR_VERSION 31

typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;

static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_Server = { 0x5E445023, 0x8ACF, 0x4316, { 0xB8, 0xB1, 0xB5, 0xD4, 0x02, 0x43, 0x19, 0x8C } };
static const GUID IID_Document = { 0xBD74533A, 0x921F, 0x4CFC, { 0x86, 0xCB, 0x1E, 0xAB, 0x00, 0x07, 0x54, 0x7E } };
static const GUID IID_FileLocations = { 0x42026825, 0xC234, 0x4784, { 0xBB, 0x20, 0x1F, 0xF9, 0x51, 0xF8, 0xCA, 0x3E } };
static const GUID IID_SoftwareVersion = { 0x566AC75B, 0xDE5A, 0x41D3, { 0x9C, 0x98, 0x85, 0x3A, 0xF8, 0xF0, 0xDC, 0xA6 } };

typedef struct Object {
    void **vtable;
    const GUID *iid;
    int refs;
    struct Object *doc; /* the server's open document */
    char *path;         /* a document's absolute path */
} Object;

static HRESULT QueryInterface(Object *self, const GUID *iid, void **out)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) != 0 && memcmp(iid, self->iid, sizeof(GUID)) != 0) {
        *out = NULL;
        return E_NOINTERFACE;
    }
    self->refs++;
    *out = self;
    return S_OK;
}

static unsigned int AddRef(Object *self)
{
    return ++self->refs;
}

static unsigned int Release(Object *self)
{
    if (--self->refs > 0)
        return self->refs;
    if (self->doc)
        Release(self->doc);
    free(self->path);
    free(self);
    return 0;
}

static Object *NewObject(void **vtable, const GUID *iid)
{
    Object *obj = calloc(1, sizeof(Object));
    obj->vtable = vtable;
    obj->iid = iid;
    obj->refs = 1;
    return obj;
}

static char *RedirectFileName(Object *doc)
{
    char *name = malloc(strlen(doc->path) + sizeof(".redirect"));
    return strcat(strcpy(name, doc->path), ".redirect");
}

static HRESULT Document_get_FullFileName(Object *self, char **out)
{
    *out = strdup(self->path);
    return S_OK;
}

static HRESULT Document_get_RedirectionInfo(Object *self, char **out)
{
    char *name = RedirectFileName(self);
    FILE *f = fopen(name, "rb");
    free(name);
    *out = NULL;
    if (!f)
        return S_OK;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    rewind(f);
    *out = calloc(size + 1, 1);
    fread(*out, 1, size, f);
    fclose(f);
    return S_OK;
}

static HRESULT Document_put_RedirectionInfo(Object *self, const char *value)
{
    char *name = RedirectFileName(self);
    FILE *f = fopen(name, "wb");
    free(name);
    if (!f)
        return E_FAIL;
    size_t length = strlen(value);
    size_t written = fwrite(value, 1, length, f);
    return fclose(f) == 0 && written == length ? S_OK : E_FAIL;
}

static void *DocumentVtable[] = { QueryInterface, AddRef, Release,
    Document_get_FullFileName, Document_get_RedirectionInfo, Document_put_RedirectionInfo };

/* The workspace stands in for the active project's; here it is the process's current folder. */
static HRESULT FileLocations_get_Workspace(Object *self, char **out)
{
    *out = getcwd(NULL, 0);
    return *out ? S_OK : E_FAIL;
}

static void *FileLocationsVtable[] = { QueryInterface, AddRef, Release, FileLocations_get_Workspace };

static HRESULT SoftwareVersion_get_Major(Object *self, int *out)
{
    *out = MAJOR_VERSION;
    return S_OK;
}

static void *SoftwareVersionVtable[] = { QueryInterface, AddRef, Release, SoftwareVersion_get_Major };

static HRESULT Server_Close(Object *self)
{
    if (self->doc)
        Release(self->doc);
    self->doc = NULL;
    return S_OK;
}

static HRESULT Server_Open(Object *self, const char *fileName, Object **out)
{
    char path[PATH_MAX];
    *out = NULL;
    if (!realpath(fileName, path))
        return E_FILE_NOT_FOUND;
    Server_Close(self);
    self->doc = NewObject(DocumentVtable, &IID_Document);
    self->doc->path = strdup(path);
    AddRef(self->doc);
    *out = self->doc;
    return S_OK;
}

static HRESULT Server_get_FileLocations(Object *self, Object **out)
{
    *out = NewObject(FileLocationsVtable, &IID_FileLocations);
    return S_OK;
}

static HRESULT Server_get_SoftwareVersion(Object *self, Object **out)
{
    *out = NewObject(SoftwareVersionVtable, &IID_SoftwareVersion);
    return S_OK;
}

static void *ServerVtable[] = { QueryInterface, AddRef, Release,
    Server_Open, Server_Close, Server_get_FileLocations, Server_get_SoftwareVersion };

int LoadApprenticeServer(void **dispatch)
{
    *dispatch = NewObject(ServerVtable, &IID_Server);
    return 0;
}
