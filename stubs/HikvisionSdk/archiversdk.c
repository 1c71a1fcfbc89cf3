/*
 * Stand-in for ArchiverSDK.dll, which the Hikvision drivers of 015_FenvoBexHal call through
 * HikvisionInterop (DllImport "ArchiverSDK.dll") to take snapshots of a recorder's recordings
 * (ExportSnapshots). A connection logs in to the recorder "ip|port" of the recorder stand-in
 * (TruVNetSDK.dll of this library's folder). A frame request of camera N (the recorder's N-th
 * channel: its analog channels, then its IP channels from 33) at a time its recordings cover
 * answers the frame callback with the decoded frame of that time (CIF, YV12, grey); a time with no
 * recording answers the error callback.
 */
#define _GNU_SOURCE   /* dladdr */
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "sibling.h"

#define EXPORT __attribute__((visibility("default")))

typedef void (*METADATACALLBACK)(int correlationId, const char *data, int size, void *user);
typedef void (*FRAMEDATACALLBACK)(int correlationId, const char *source, const char *time, int width, int height, uint8_t *data, int size, void *user);
typedef void (*ERRORCALLBACK)(int correlationId, int errorCode, const char *message, void *user);

/* As truvnetsdk.c lays them out (the C# declarations of the same names). */
typedef struct { int32_t year, month, day, hour, minute, second; } DVR_TIME;
typedef struct { int32_t channel; uint32_t fileType, locked, useCardNumber; uint8_t card[32]; DVR_TIME start, end; } FILECOND_V30;
typedef struct { char fileName[100]; DVR_TIME start, stop; uint32_t fileSize; uint8_t card[32]; uint8_t locked, fileType, res[2]; } FINDDATA_V30;

#define MAX_CONNECTIONS 16
#define FRAME_WIDTH 352
#define FRAME_HEIGHT 288

static struct { int used; int session; int analogChannels; FRAMEDATACALLBACK frame; ERRORCALLBACK error; void *user; } connections[MAX_CONNECTIONS];
static int (*sdkLogin)(const char *, int, const char *, const char *, uint8_t *);
static int (*sdkLogout)(int);
static uint32_t (*sdkLastError)(void);
static int (*sdkFindFile)(int, FILECOND_V30 *);
static int (*sdkFindNext)(int, FINDDATA_V30 *);
static int (*sdkFindClose)(int);

/* TruVNetSDK.dll from this library's own folder (the one the drivers load). */
static int load_sdk(void)
{
    void *lib;
    if (sdkFindClose) return 1;
    if (!(lib = open_sibling("TruVNetSDK.dll"))) return 0;
    sdkLogin = (int (*)(const char *, int, const char *, const char *, uint8_t *))dlsym(lib, "NET_DVR_Login_V30");
    sdkLogout = (int (*)(int))dlsym(lib, "NET_DVR_Logout");
    sdkLastError = (uint32_t (*)(void))dlsym(lib, "NET_DVR_GetLastError");
    sdkFindFile = (int (*)(int, FILECOND_V30 *))dlsym(lib, "NET_DVR_FindFile_V30");
    sdkFindNext = (int (*)(int, FINDDATA_V30 *))dlsym(lib, "NET_DVR_FindNextFile_V30");
    sdkFindClose = (int (*)(int))dlsym(lib, "NET_DVR_FindClose_V30");
    return sdkLogin && sdkLogout && sdkLastError && sdkFindFile && sdkFindNext && sdkFindClose;
}

EXPORT void ARCHIVER_Init(void) { }
EXPORT void ARCHIVER_Cleanup(void) { }

/* url "ip|port". Error codes: 11 network (no such recorder), 12 user name or password. */
EXPORT int ARCHIVER_Connect(const char *url, const char *name, const char *password, METADATACALLBACK metadata,
                            FRAMEDATACALLBACK frame, ERRORCALLBACK error, void *user, uint32_t *deviceType, uint32_t *errorCode)
{
    char ip[64] = ""; int port = 0; uint8_t info[80];
    if (!url || sscanf(url, "%63[^|]|%d", ip, &port) != 2 || !load_sdk()) { *errorCode = 14; return -1; }
    for (int c = 0; c < MAX_CONNECTIONS; c++) {
        if (connections[c].used) continue;
        int session = sdkLogin(ip, port, name ? name : "", password ? password : "", info);
        if (session < 0) { *errorCode = sdkLastError() == 1 ? 12 : 11; return -1; }
        connections[c].used = 1; connections[c].session = session; connections[c].analogChannels = info[52];
        connections[c].frame = frame; connections[c].error = error; connections[c].user = user;
        *errorCode = 0;
        return c;
    }
    *errorCode = 16;
    return -1;
}

EXPORT int ARCHIVER_DisConnect(int c, uint32_t *errorCode)
{
    if (c < 0 || c >= MAX_CONNECTIONS || !connections[c].used) { *errorCode = 14; return 0; }
    sdkLogout(connections[c].session);
    connections[c].used = 0;
    *errorCode = 0;
    return 1;
}

/* time "YYYY-MM-DDTHH:MM:SS.mmmZ" in the recorder's clock. */
EXPORT int ARCHIVER_RequestFrame(int c, int correlationId, const char *source, const char *time, uint32_t span)
{
    static uint8_t picture[FRAME_WIDTH * FRAME_HEIGHT * 3 / 2];
    FILECOND_V30 cond; FINDDATA_V30 found;
    if (c < 0 || c >= MAX_CONNECTIONS || !connections[c].used || !source || !time) return 0;
    int camera = atoi(source);
    memset(&cond, 0, sizeof cond);
    if (camera < 1 || sscanf(time, "%d-%d-%dT%d:%d:%d", &cond.start.year, &cond.start.month, &cond.start.day,
                             &cond.start.hour, &cond.start.minute, &cond.start.second) != 6) return 0;
    cond.channel = camera <= connections[c].analogChannels ? camera : 32 + camera - connections[c].analogChannels;
    cond.end = cond.start;
    cond.end.second++;
    int find = sdkFindFile(connections[c].session, &cond), recorded = find >= 0 && sdkFindNext(find, &found) == 1000;
    if (find >= 0) sdkFindClose(find);
    if (!recorded) {
        if (connections[c].error) connections[c].error(correlationId, 1, "No recording at the time requested", connections[c].user);
        return 1;
    }
    memset(picture, 0x80, sizeof picture);
    if (connections[c].frame) connections[c].frame(correlationId, source, time, FRAME_WIDTH, FRAME_HEIGHT, picture, sizeof picture, connections[c].user);
    return 1;
}

EXPORT int ARCHIVER_StopFrame(int c, int correlationId) { return c >= 0 && c < MAX_CONNECTIONS && connections[c].used; }
EXPORT int ARCHIVER_ClearFrameRequests(int c) { return c >= 0 && c < MAX_CONNECTIONS && connections[c].used; }
