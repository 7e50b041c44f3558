/*
 * Stand-in for the camera SDK's native library bgapi.dll and the GigE cameras behind it; not the
 * SDK. It is built into libbgapi.so, which Mono loads for DllImport("bgapi.dll"), and exports only
 * the entry points that the program reaches through bonetwrap, with bonetwrap's struct layouts.
 *
 * It simulates one GigE Vision system whose network adapter and cameras are read from a plain
 * text file each time the system is opened: the file named by the environment variable
 * BGAPI_STUB_CAMERAS, else cameras.txt in the module search path. What the program writes to a
 * camera (persistent IP, name, forced IP) is written back to that file.
 *
 *   adapter <address> <mask>
 *   camera <model> <serial> <mac> <address> <mask> <persistent 0|1> <persistent address> <mask> <held 0|1> [name]
 *
 * Results follow the wrapper's convention: 1 or more is success, negative codes as in BGAPI.Result.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define OK 1
#define FAIL_INVALID_PARAM (-2)
#define SYSTEM_INVALID_ID (-21)
#define SYSTEM_NOTOPEN (-23)
#define CAMERA_INVALID_ID (-30)
#define CAMERA_UNUSEABLE (-31)
#define CAMERA_NOTCREATE (-36)
#define CAMERA_NOTOPEN (-37)
#define FEATURE_NOTSUPPORTED (-50)
#define VALUE_WRONGTYPE (-70)

#define DEVICETYPE_GIGEVISION 2
#define FEATUREID_SYSTEM_GIGEFORCEIP 109
#define MAX_CAMERAS 64
#define MAX_TEXT 64

/* bonetwrap's structs, sequential layout */
typedef struct { int cbSize; unsigned char bIsImpl, bIsAvail, bIsLock, bIsEnabled; } FeatureState;
typedef struct { int cbSize; int type; } SystemInfo;
typedef struct { int cbSize; char modelName[64]; char serialNumber[32]; unsigned char mac[6]; } CameraInfo;
typedef struct { int cbSize; int bcur; } TypeBOOL;
typedef struct { int cbSize; unsigned char array[16]; int length; } TypeArrayBYTE;
typedef struct { int cbSize; int fident; const char *current; int length; } TypeSTRING;

typedef struct Value {
    struct Value *next;
    int type; /* 0 unset, 1 int, 2 byte array */
    int integer;
    unsigned char bytes[16];
    int length;
} Value;

typedef struct { int id; Value first; } Feature;

typedef struct System System;

typedef struct {
    System *system;
    char model[64], serial[32], name[MAX_TEXT];
    unsigned char mac[6], ip[4], mask[4], pip[4], pmask[4];
    int persistent, held, created, open;
} Camera;

struct System {
    int open;
    unsigned char adapter[4], adapterMask[4];
    int count;
    Camera cameras[MAX_CAMERAS];
    Feature forceIp;
};

static char g_searchPath[1024] = ".";

static const char *camera_file(char *buffer, size_t size)
{
    const char *path = getenv("BGAPI_STUB_CAMERAS");
    if (path && *path)
        return path;
    snprintf(buffer, size, "%s/cameras.txt", g_searchPath);
    return buffer;
}

static int parse_ip(const char *text, unsigned char out[4])
{
    unsigned a, b, c, d;
    char rest;
    if (sscanf(text, "%u.%u.%u.%u%c", &a, &b, &c, &d, &rest) != 4 || a > 255 || b > 255 || c > 255 || d > 255)
        return 0;
    out[0] = a; out[1] = b; out[2] = c; out[3] = d;
    return 1;
}

static int parse_mac(const char *text, unsigned char out[6])
{
    unsigned m[6];
    if (sscanf(text, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) != 6)
        return 0;
    for (int i = 0; i < 6; ++i)
        out[i] = (unsigned char)m[i];
    return 1;
}

static void copy_text(char *dest, const char *src, size_t size)
{
    snprintf(dest, size, "%s", src);
}

/* Reads the adapter and the cameras. */
static int load(System *sys)
{
    char pathBuffer[1200], line[512];
    FILE *f = fopen(camera_file(pathBuffer, sizeof pathBuffer), "r");
    if (!f)
        return SYSTEM_NOTOPEN;
    sys->count = 0;
    while (fgets(line, sizeof line, f) && sys->count < MAX_CAMERAS) {
        char kind[16], model[64], serial[32], mac[32], ip[32], mask[32], pip[32], pmask[32];
        int persistent, held, used = 0;
        line[strcspn(line, "\r\n")] = 0;
        if (sscanf(line, "%15s", kind) != 1 || kind[0] == '#')
            continue;
        if (strcmp(kind, "adapter") == 0) {
            if (sscanf(line, "%*s %31s %31s", ip, mask) == 2) {
                parse_ip(ip, sys->adapter);
                parse_ip(mask, sys->adapterMask);
            }
            continue;
        }
        if (strcmp(kind, "camera") != 0)
            continue;
        if (sscanf(line, "%*s %63s %31s %31s %31s %31s %d %31s %31s %d %n",
                   model, serial, mac, ip, mask, &persistent, pip, pmask, &held, &used) < 9)
            continue;
        Camera *cam = &sys->cameras[sys->count];
        memset(cam, 0, sizeof *cam);
        cam->system = sys;
        copy_text(cam->model, model, sizeof cam->model);
        copy_text(cam->serial, serial, sizeof cam->serial);
        copy_text(cam->name, used ? line + used : "", sizeof cam->name);
        if (!parse_mac(mac, cam->mac) || !parse_ip(ip, cam->ip) || !parse_ip(mask, cam->mask) ||
            !parse_ip(pip, cam->pip) || !parse_ip(pmask, cam->pmask))
            continue;
        cam->persistent = persistent != 0;
        cam->held = held != 0;
        sys->count++;
    }
    fclose(f);
    return OK;
}

/* Writes the adapter and every camera back, keeping the file's other lines. */
static int save(System *sys)
{
    char pathBuffer[1200], tmpPath[1300], line[512];
    const char *path = camera_file(pathBuffer, sizeof pathBuffer);
    FILE *in = fopen(path, "r");
    snprintf(tmpPath, sizeof tmpPath, "%s.tmp", path);
    FILE *out = fopen(tmpPath, "w");
    if (!out) {
        if (in)
            fclose(in);
        return FAIL_INVALID_PARAM;
    }
    while (in && fgets(line, sizeof line, in)) {
        /* A camera line is rewritten from the camera with its serial; a line that load() skipped
         * or a camera added to the file meanwhile is kept as it is. */
        char kind[16], serial[32];
        Camera *c = NULL;
        if (sscanf(line, "%15s %*s %31s", kind, serial) == 2 && strcmp(kind, "camera") == 0) {
            for (int i = 0; i < sys->count && !c; ++i)
                if (strcmp(sys->cameras[i].serial, serial) == 0)
                    c = &sys->cameras[i];
        }
        if (c) {
            fprintf(out, "camera %s %s %02X:%02X:%02X:%02X:%02X:%02X %u.%u.%u.%u %u.%u.%u.%u %d %u.%u.%u.%u %u.%u.%u.%u %d %s\n",
                    c->model, c->serial, c->mac[0], c->mac[1], c->mac[2], c->mac[3], c->mac[4], c->mac[5],
                    c->ip[0], c->ip[1], c->ip[2], c->ip[3], c->mask[0], c->mask[1], c->mask[2], c->mask[3],
                    c->persistent, c->pip[0], c->pip[1], c->pip[2], c->pip[3],
                    c->pmask[0], c->pmask[1], c->pmask[2], c->pmask[3], c->held, c->name);
        }
        else {
            fputs(line, out);
        }
    }
    if (in)
        fclose(in);
    fclose(out);
    return rename(tmpPath, path) == 0 ? OK : FAIL_INVALID_PARAM;
}

static int in_adapter_subnet(System *sys, const unsigned char ip[4], const unsigned char mask[4])
{
    for (int i = 0; i < 4; ++i) {
        if ((ip[i] & sys->adapterMask[i]) != (sys->adapter[i] & sys->adapterMask[i]) || mask[i] != sys->adapterMask[i])
            return 0;
    }
    return 1;
}

static void set_state(FeatureState *state)
{
    if (state) {
        state->bIsImpl = state->bIsAvail = state->bIsEnabled = 1;
        state->bIsLock = 0;
    }
}

static void free_values(Value *value)
{
    while (value) {
        Value *next = value->next;
        free(value);
        value = next;
    }
}

/* EntryPoint */
int BGAPI_setModuleSearchPath(const char *path)
{
    if (!path)
        return FAIL_INVALID_PARAM;
    copy_text(g_searchPath, path, sizeof g_searchPath);
    return OK;
}

int BGAPI_countSystems(int *count)
{
    *count = 1;
    return OK;
}

int BGAPI_createSystem(int index, System **system)
{
    if (index != 0)
        return SYSTEM_INVALID_ID;
    *system = calloc(1, sizeof(System));
    if (!*system)
        return FAIL_INVALID_PARAM;
    (*system)->forceIp.id = FEATUREID_SYSTEM_GIGEFORCEIP;
    return OK;
}

/* System */
int BGAPI_System_getDeviceInformation(System *sys, FeatureState *state, SystemInfo *info)
{
    if (!sys)
        return FAIL_INVALID_PARAM;
    set_state(state);
    info->type = DEVICETYPE_GIGEVISION;
    return OK;
}

int BGAPI_System_open(System *sys)
{
    if (!sys)
        return FAIL_INVALID_PARAM;
    int result = load(sys);
    sys->open = result == OK;
    return result;
}

int BGAPI_System_release(System *sys)
{
    if (!sys)
        return FAIL_INVALID_PARAM;
    free_values(sys->forceIp.first.next);
    free(sys);
    return OK;
}

int BGAPI_System_countCameras(System *sys, int *count)
{
    if (!sys || !sys->open)
        return SYSTEM_NOTOPEN;
    *count = sys->count;
    return OK;
}

int BGAPI_System_createCamera(System *sys, int index, Camera **camera)
{
    if (!sys || !sys->open)
        return SYSTEM_NOTOPEN;
    if (index < 0 || index >= sys->count)
        return CAMERA_INVALID_ID;
    if (sys->cameras[index].held)
        return CAMERA_NOTCREATE;
    sys->cameras[index].created = 1;
    *camera = &sys->cameras[index];
    return OK;
}

int BGAPI_System_releaseCamera(System *sys, Camera *camera)
{
    if (!sys || !camera || camera->system != sys)
        return CAMERA_INVALID_ID;
    camera->created = camera->open = 0;
    return OK;
}

int BGAPI_System_getFeature(System *sys, int id, Feature **feature)
{
    if (!sys)
        return FAIL_INVALID_PARAM;
    if (id != FEATUREID_SYSTEM_GIGEFORCEIP)
        return FEATURE_NOTSUPPORTED;
    *feature = &sys->forceIp;
    return OK;
}

/* Force IP: command 1, then the MAC, address and mask values that follow it. */
int BGAPI_System_setFeature(System *sys, Feature *feature)
{
    if (!sys || !sys->open)
        return SYSTEM_NOTOPEN;
    if (!feature || feature->id != FEATUREID_SYSTEM_GIGEFORCEIP)
        return FEATURE_NOTSUPPORTED;
    Value *command = &feature->first, *mac = command->next;
    Value *ip = mac ? mac->next : NULL, *mask = ip ? ip->next : NULL;
    if (command->type != 1 || command->integer != 1)
        return OK;
    command->integer = 0;
    if (!mask || mac->length != 6 || ip->length != 4 || mask->length != 4)
        return FAIL_INVALID_PARAM;
    for (int i = 0; i < sys->count; ++i) {
        Camera *cam = &sys->cameras[i];
        if (memcmp(cam->mac, mac->bytes, 6) == 0) {
            memcpy(cam->ip, ip->bytes, 4);
            memcpy(cam->mask, mask->bytes, 4);
            return save(sys);
        }
    }
    return CAMERA_INVALID_ID;
}

/* Camera */
int BGAPI_Camera_getDeviceInformation(Camera *cam, FeatureState *state, CameraInfo *info)
{
    if (!cam || !cam->created)
        return CAMERA_INVALID_ID;
    set_state(state);
    copy_text(info->modelName, cam->model, sizeof info->modelName);
    copy_text(info->serialNumber, cam->serial, sizeof info->serialNumber);
    memcpy(info->mac, cam->mac, 6);
    return OK;
}

int BGAPI_Camera_open(Camera *cam)
{
    if (!cam || !cam->created)
        return CAMERA_INVALID_ID;
    if (!in_adapter_subnet(cam->system, cam->ip, cam->mask))
        return CAMERA_UNUSEABLE;
    cam->open = 1;
    return OK;
}

static void set_bytes(TypeArrayBYTE *target, const unsigned char bytes[4])
{
    memcpy(target->array, bytes, 4);
    target->length = 4;
}

int BGAPI_Camera_getGVSPersistentIP(Camera *cam, FeatureState *state, TypeBOOL *enable,
                                    TypeArrayBYTE *ip, TypeArrayBYTE *mask, TypeArrayBYTE *gateway)
{
    static const unsigned char none[4];
    if (!cam || !cam->open)
        return CAMERA_NOTOPEN;
    set_state(state);
    enable->bcur = cam->persistent;
    set_bytes(ip, cam->pip);
    set_bytes(mask, cam->pmask);
    set_bytes(gateway, none);
    return OK;
}

int BGAPI_Camera_setGVSPersistentIP(Camera *cam, int enable, const unsigned char *ip,
                                    const unsigned char *mask, const unsigned char *gateway, int size)
{
    if (!cam || !cam->open)
        return CAMERA_NOTOPEN;
    if (size != 4 || !ip || !mask)
        return FAIL_INVALID_PARAM;
    cam->persistent = enable != 0;
    memcpy(cam->pip, ip, 4);
    memcpy(cam->pmask, mask, 4);
    return save(cam->system);
}

int BGAPI_Camera_getUserId(Camera *cam, FeatureState *state, TypeSTRING *userId)
{
    if (!cam || !cam->open)
        return CAMERA_NOTOPEN;
    set_state(state);
    userId->current = cam->name;
    userId->length = (int)strlen(cam->name);
    return OK;
}

int BGAPI_Camera_setUserId(Camera *cam, const char *userId, int size)
{
    if (!cam || !cam->open)
        return CAMERA_NOTOPEN;
    if (!userId || size < 0)
        return FAIL_INVALID_PARAM;
    /* The file holds one line a camera; a name is stored without its leading blanks. */
    while (*userId == ' ')
        ++userId;
    snprintf(cam->name, sizeof cam->name, "%.*s", size, userId);
    cam->name[strcspn(cam->name, "\r\n")] = 0;
    return save(cam->system);
}

/* Feature and Value */
int BGAPI_Feature_getValue(Feature *feature, Value **value)
{
    if (!feature)
        return FAIL_INVALID_PARAM;
    *value = &feature->first;
    return OK;
}

int BGAPI_Value_getNext(Value *value, Value **next)
{
    if (!value)
        return FAIL_INVALID_PARAM;
    if (!value->next)
        value->next = calloc(1, sizeof(Value));
    *next = value->next;
    return *next ? OK : FAIL_INVALID_PARAM;
}

int BGAPI_Value_setArrayByte(Value *value, const unsigned char *bytes, int length)
{
    if (!value || !bytes || length < 0 || length > (int)sizeof value->bytes)
        return FAIL_INVALID_PARAM;
    value->type = 2;
    memcpy(value->bytes, bytes, length);
    value->length = length;
    return OK;
}

int BGAPI_Value_setInt(Value *value, int integer)
{
    if (!value)
        return FAIL_INVALID_PARAM;
    if (value->type == 2)
        return VALUE_WRONGTYPE;
    value->type = 1;
    value->integer = integer;
    return OK;
}
