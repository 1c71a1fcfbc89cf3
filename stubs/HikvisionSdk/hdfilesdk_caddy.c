/*
 * Stand-in for the rest of HDFileSDK.dll, the hard drive file SDK that the MV7000 caddy driver of
 * 015_FenvoBexHal (Mv7000HardDriveCaddyDriver.DrivePlaybackAndSearch.cs) calls through HikvisionMvHardDriveInterop:
 * playback streams of a drive's recordings, the event search, the recorders that used the drive
 * and the drive's log. It includes hdfilesdk.c (the recordings a test puts on a drive folder) and
 * is built into HDFileSDK.dll in its place. A stream sends a system header, then in real time one
 * 40 ms packet holding the time it stands for (read back by playctrl_stream.c), then the end.
 */
#include "hdfilesdk.c"
#include <pthread.h>
#include <stdio.h>
#include <unistd.h>

enum { HD_FILE_SYSHEAD = 1, HD_FILE_STREAMDATA = 2, HD_FILE_GETSTREAM_FINISH = 100 };
enum { HD_FILE_ORDER_ERROR = 2, HD_FILE_OPEN_FILE_ERROR = 4, HD_FILE_OVERMAXSUPPORTNUM = 7, HD_FILE_NO_LOG = 16 };

static int lastError;
EXPORT int HD_FILE_GetLastError(void) { return lastError; }

/* ---- Test helpers: what the recorders left on a drive besides recordings ---- */

#define MAX_EVENTS 64
#define MAX_LOGS 64
typedef struct { char dir[256]; int alarmIn; time_t start, stop; uint32_t preMin, postMin; char name[32]; } EVT;
typedef struct { char dir[256]; time_t when; int major, minor; char text[128]; } LOGREC;
typedef struct { char dir[256]; char devName[32]; char devSerial[48]; char hdSerial[20]; char hdModel[40]; } DRIVEINFO;

static EVT events[MAX_EVENTS];
static int nevents;
static LOGREC logs[MAX_LOGS];
static int nlogs;
static DRIVEINFO driveInfo[8];
static int ndrives;

/* An alarm input event from start to stop (epoch seconds), recorded with pre/post minutes. */
EXPORT int HDSTUB_AddEvent(const char *dir, int alarmIn, int64_t startEpoch, int64_t stopEpoch, uint32_t preMin, uint32_t postMin, const char *name)
{
    if (nevents >= MAX_EVENTS) return -1;
    EVT *e = &events[nevents];
    memset(e, 0, sizeof *e);
    strncpy(e->dir, dir, sizeof e->dir - 1); e->alarmIn = alarmIn;
    e->start = (time_t)startEpoch; e->stop = (time_t)stopEpoch; e->preMin = preMin; e->postMin = postMin;
    if (name) strncpy(e->name, name, sizeof e->name - 1);
    return nevents++;
}

EXPORT int HDSTUB_AddLog(const char *dir, int64_t whenEpoch, int major, int minor, const char *text)
{
    if (nlogs >= MAX_LOGS) return -1;
    LOGREC *l = &logs[nlogs];
    memset(l, 0, sizeof *l);
    strncpy(l->dir, dir, sizeof l->dir - 1); l->when = (time_t)whenEpoch; l->major = major; l->minor = minor;
    strncpy(l->text, text, sizeof l->text - 1);
    return nlogs++;
}

/* The recorder that recorded on the drive folder and the drive's own serial number and model. */
EXPORT int HDSTUB_SetDriveInfo(const char *dir, const char *devName, const char *devSerial, const char *hdSerial, const char *hdModel)
{
    if (ndrives >= 8) return -1;
    DRIVEINFO *d = &driveInfo[ndrives];
    memset(d, 0, sizeof *d);
    strncpy(d->dir, dir, sizeof d->dir - 1);
    strncpy(d->devName, devName, sizeof d->devName - 1); strncpy(d->devSerial, devSerial, sizeof d->devSerial - 1);
    strncpy(d->hdSerial, hdSerial, sizeof d->hdSerial - 1); strncpy(d->hdModel, hdModel, sizeof d->hdModel - 1);
    return ndrives++;
}

/* Forgets the events, logs and drive infos (HDSTUB_Reset forgets the recordings). */
EXPORT void HDSTUB_ResetCaddy(void) { nevents = 0; nlogs = 0; ndrives = 0; }

static void to_dvr_time(time_t e, DVR_TIME *t)
{
    struct tm tm; gmtime_r(&e, &tm);
    t->year = tm.tm_year + 1900; t->month = tm.tm_mon + 1; t->day = tm.tm_mday;
    t->hour = tm.tm_hour; t->minute = tm.tm_min; t->second = tm.tm_sec;
}

/* ---- Playback streams ---- */

typedef void (*STREAM_CALLBACK)(int handle, uint32_t type, void *buffer, int size, uint32_t user);

typedef struct { int32_t magic; int32_t year, month, day, hour, minute, second, ms; } STREAM_PACKET;  /* "HDST" */
#define PACKET_MAGIC 0x54534448
#define MAX_STREAMS 16

typedef struct {
    int used; pthread_t thread; volatile int stop, pause;
    STREAM_CALLBACK cb; uint32_t user; int reverse;
    char dir[256]; int channel; time_t from, to;
} STREAM;

static STREAM streams[MAX_STREAMS];
static pthread_mutex_t streamLock = PTHREAD_MUTEX_INITIALIZER;

/* The recorded span of a channel within [from, to]; 0 when nothing was recorded there. */
static int recorded_span(const char *dir, int channel, time_t from, time_t to, time_t *first, time_t *last)
{
    int found = 0;
    for (int i = 0; i < nrecs; i++) {
        REC *r = &recs[i];
        if (strcmp(r->dir, dir) != 0 || r->channel != channel || r->stop <= from || r->start >= to) continue;
        time_t s = r->start < from ? from : r->start, e = r->stop > to ? to : r->stop;
        if (!found || s < *first) *first = s;
        if (!found || e > *last) *last = e;
        found = 1;
    }
    return found;
}

static int in_recording(const char *dir, int channel, time_t t)
{
    for (int i = 0; i < nrecs; i++)
        if (strcmp(recs[i].dir, dir) == 0 && recs[i].channel == channel && recs[i].start <= t && t < recs[i].stop) return 1;
    return 0;
}

static void *stream_run(void *arg)
{
    STREAM *s = arg;
    int handle = (int)(s - streams);
    char header[40]; memset(header, 0, sizeof header); memcpy(header, "IMKH", 4);
    s->cb(handle, HD_FILE_SYSHEAD, header, sizeof header, s->user);

    time_t first = 0, last = 0;
    recorded_span(s->dir, s->channel, s->from, s->to, &first, &last);
    /* Position in milliseconds since the epoch, forward from the first or back from the last. */
    int64_t pos = s->reverse ? (int64_t)last * 1000 - 40 : (int64_t)first * 1000;
    while (!s->stop && (s->reverse ? pos >= (int64_t)first * 1000 : pos < (int64_t)last * 1000)) {
        if (s->pause) { usleep(10000); continue; }
        time_t sec = (time_t)(pos / 1000);
        if (in_recording(s->dir, s->channel, sec)) {
            STREAM_PACKET p; DVR_TIME t; to_dvr_time(sec, &t);
            p.magic = PACKET_MAGIC; p.year = t.year; p.month = t.month; p.day = t.day;
            p.hour = t.hour; p.minute = t.minute; p.second = t.second; p.ms = (int32_t)(pos % 1000);
            s->cb(handle, HD_FILE_STREAMDATA, &p, sizeof p, s->user);
            usleep(40000);
        }
        pos += s->reverse ? -40 : 40;
    }
    if (!s->stop) s->cb(handle, HD_FILE_GETSTREAM_FINISH, NULL, 0, s->user);
    return NULL;
}

static int stream_open(char **dirs, DVR_TIME *start, DVR_TIME *stop, int channel, STREAM_CALLBACK cb, uint32_t user, int reverse)
{
    if (!dirs || !dirs[0] || !start || !stop || !cb) { lastError = HD_FILE_PARA_INVALID; return -1; }
    time_t from = to_epoch(start), to = to_epoch(stop), first, last;
    if (!recorded_span(dirs[0], channel, from, to, &first, &last)) { lastError = HD_FILE_ERROR_NO_MORE_FILES; return -1; }
    pthread_mutex_lock(&streamLock);
    int h = -1;
    for (int i = 0; i < MAX_STREAMS && h < 0; i++) if (!streams[i].used) h = i;
    if (h < 0) { pthread_mutex_unlock(&streamLock); lastError = HD_FILE_OVERMAXSUPPORTNUM; return -1; }
    STREAM *s = &streams[h];
    memset(s, 0, sizeof *s);
    s->used = 1; s->cb = cb; s->user = user; s->reverse = reverse;
    strncpy(s->dir, dirs[0], sizeof s->dir - 1); s->channel = channel; s->from = from; s->to = to;
    pthread_mutex_unlock(&streamLock);
    pthread_create(&s->thread, NULL, stream_run, s);
    return h;
}

EXPORT int HD_FILE_GetMultiStreamByTime(char **dirs, DVR_TIME *start, DVR_TIME *stop, int channel, STREAM_CALLBACK cb, uint32_t user)
{
    return stream_open(dirs, start, stop, channel, cb, user, 0);
}

EXPORT int HD_FILE_GetMultiStreamReverseByTime(char **dirs, DVR_TIME *start, DVR_TIME *stop, int channel, STREAM_CALLBACK cb, uint32_t user)
{
    return stream_open(dirs, start, stop, channel, cb, user, 1);
}

EXPORT int HD_FILE_PauseGetMultiStream(int handle, uint32_t pause)
{
    if (handle < 0 || handle >= MAX_STREAMS || !streams[handle].used) { lastError = HD_FILE_PARA_INVALID; return -1; }
    streams[handle].pause = pause != 0;
    return HD_FILE_SUCCESS;
}

/* Waits for the stream's thread, so no callback comes after this returns. */
EXPORT int HD_FILE_StopGetMultiStream(int handle)
{
    if (handle < 0 || handle >= MAX_STREAMS || !streams[handle].used) { lastError = HD_FILE_PARA_INVALID; return -1; }
    streams[handle].stop = 1;
    pthread_join(streams[handle].thread, NULL);
    streams[handle].used = 0;
    return HD_FILE_SUCCESS;
}

/* ---- Event search ---- */

typedef struct {                                   /* NET_MV_Caddy_SEARCH_EVENT_PARAM */
    uint16_t majorType, minorType; DVR_TIME start, end;
    uint8_t res1[132]; uint8_t alarmInNo[300]; uint8_t channel[64]; uint8_t res2[236];
} CADDY_SEARCH_EVENT_PARAM;

typedef struct {                                   /* NET_DVR_SEARCH_EVENT_RET with the alarm result */
    uint16_t majorType, minorType; DVR_TIME start, end;
    uint8_t channels[64]; uint8_t channelEx[32]; uint8_t res[4];
    int32_t alarmInNo; uint32_t preDuration, postDuration; char eventName[32]; uint8_t unionRest[300 - 44];
} SEARCH_EVENT_RET;

typedef struct { int used; CADDY_SEARCH_EVENT_PARAM param; char dir[256]; int next; } EVENT_FIND;
static EVENT_FIND eventFinds[4];

EXPORT int HD_FILE_FindEvent(const char *dir, CADDY_SEARCH_EVENT_PARAM *param)
{
    if (!dir || !param) { lastError = HD_FILE_PARA_INVALID; return -1; }
    for (int i = 0; i < 4; i++) {
        if (eventFinds[i].used) continue;
        eventFinds[i].used = 1; eventFinds[i].param = *param; eventFinds[i].next = 0;
        strncpy(eventFinds[i].dir, dir, sizeof eventFinds[i].dir - 1);
        return i;
    }
    lastError = HD_FILE_OVERMAXSUPPORTNUM;
    return -1;
}

EXPORT int HD_FILE_FindNextEvent(int handle, SEARCH_EVENT_RET *ret)
{
    if (handle < 0 || handle >= 4 || !eventFinds[handle].used || !ret) return HD_FILE_PARA_INVALID;
    EVENT_FIND *f = &eventFinds[handle];
    time_t from = to_epoch(&f->param.start), to = to_epoch(&f->param.end);
    for (; f->next < nevents; f->next++) {
        EVT *e = &events[f->next];
        if (strcmp(e->dir, f->dir) != 0 || e->alarmIn < 0 || e->alarmIn >= 300 || !f->param.alarmInNo[e->alarmIn]) continue;
        if (e->stop < from || e->start > to) continue;
        memset(ret, 0, sizeof *ret);
        ret->majorType = 1; ret->minorType = 0;
        to_dvr_time(e->start - (time_t)e->preMin * 60, &ret->start);
        to_dvr_time(e->stop + (time_t)e->postMin * 60, &ret->end);
        ret->alarmInNo = e->alarmIn; ret->preDuration = e->preMin; ret->postDuration = e->postMin;
        memcpy(ret->eventName, e->name, sizeof ret->eventName);
        f->next++;
        return HD_FILE_SUCCESS;
    }
    return HD_FILE_ERROR_NO_MORE_FILES;
}

EXPORT int HD_FILE_FindEventClose(int handle)
{
    if (handle < 0 || handle >= 4 || !eventFinds[handle].used) return HD_FILE_PARA_INVALID;
    eventFinds[handle].used = 0;
    return HD_FILE_SUCCESS;
}

/* ---- Recorders that used the drive ---- */

typedef struct { char serialNo[20]; char modelName[40]; } HD_USED_RECORD_HDINFO;
typedef struct {
    char devName[32]; char devSerial[48]; uint32_t chanCount; char cameraNames[16][32];
    DVR_TIME startHdTime, endHdTime; uint8_t res[412];
} HD_USED_RECORD_DEVINFO;

static struct { int used; char dir[256]; int done; } usedFind;

EXPORT int HD_FILE_FindUsedRec(const char *dir, HD_USED_RECORD_HDINFO *header, DVR_TIME *start, DVR_TIME *stop)
{
    if (!dir || !header) { lastError = HD_FILE_PARA_INVALID; return -1; }
    for (int i = 0; i < ndrives; i++) {
        if (strcmp(driveInfo[i].dir, dir) != 0) continue;
        memset(header, 0, sizeof *header);
        memcpy(header->serialNo, driveInfo[i].hdSerial, sizeof header->serialNo);
        memcpy(header->modelName, driveInfo[i].hdModel, sizeof header->modelName);
        usedFind.used = 1; usedFind.done = 0;
        strncpy(usedFind.dir, dir, sizeof usedFind.dir - 1);
        return 0;
    }
    lastError = HD_FILE_DIRERROR;
    return -1;
}

/* The one recorder of the drive, with the channels and span of its recordings. */
EXPORT int HD_FILE_FindNextUsedRecInfo(int handle, const char *dir, HD_USED_RECORD_DEVINFO *info)
{
    if (handle != 0 || !usedFind.used || !info) return HD_FILE_PARA_INVALID;
    if (usedFind.done) return HD_FILE_ERROR_NO_MORE_FILES;
    usedFind.done = 1;
    memset(info, 0, sizeof *info);
    time_t first = 0, last = 0; int chans = 0, any = 0;
    for (int i = 0; i < nrecs; i++) {
        REC *r = &recs[i];
        if (strcmp(r->dir, usedFind.dir) != 0) continue;
        if (!any || r->start < first) first = r->start;
        if (!any || r->stop > last) last = r->stop;
        if (r->channel > chans) chans = r->channel;
        any = 1;
    }
    for (int i = 0; i < ndrives; i++) {
        if (strcmp(driveInfo[i].dir, usedFind.dir) != 0) continue;
        memcpy(info->devName, driveInfo[i].devName, sizeof info->devName);
        memcpy(info->devSerial, driveInfo[i].devSerial, sizeof info->devSerial);
    }
    info->chanCount = (uint32_t)chans;
    for (int c = 0; c < chans && c < 16; c++) snprintf(info->cameraNames[c], 32, "Camera %d", c + 1);
    to_dvr_time(first, &info->startHdTime);
    to_dvr_time(last, &info->endHdTime);
    return HD_FILE_SUCCESS;
}

EXPORT int HD_FILE_FindUsedRecClose(int handle)
{
    if (handle != 0 || !usedFind.used) return HD_FILE_PARA_INVALID;
    usedFind.used = 0;
    return HD_FILE_SUCCESS;
}

/* ---- Drive log ---- */

static struct { int open; char dir[256]; time_t from, to; } logFind;

EXPORT int HD_FILE_FindLogMulti(char **dirs, uint8_t selType, int major, int minor, DVR_TIME *start, DVR_TIME *stop)
{
    if (!dirs || !dirs[0] || !start || !stop) { lastError = HD_FILE_PARA_INVALID; return -1; }
    int found = 0;
    for (int i = 0; i < nlogs; i++) if (strcmp(logs[i].dir, dirs[0]) == 0) found = 1;
    if (!found) { lastError = HD_FILE_NO_LOG; return -1; }
    logFind.open = 1; strncpy(logFind.dir, dirs[0], sizeof logFind.dir - 1);
    logFind.from = to_epoch(start); logFind.to = to_epoch(stop);
    return 0;
}

EXPORT int HD_FILE_SaveLogMultiCSV(const char *path)
{
    if (!logFind.open || !path) { lastError = HD_FILE_ORDER_ERROR; return -1; }
    FILE *f = fopen(path, "w");
    if (!f) { lastError = HD_FILE_OPEN_FILE_ERROR; return -1; }
    fprintf(f, "Time,Major Type,Minor Type,Description\n");
    for (int i = 0; i < nlogs; i++) {
        LOGREC *l = &logs[i];
        if (strcmp(l->dir, logFind.dir) != 0 || l->when < logFind.from || l->when > logFind.to) continue;
        char when[32]; struct tm tm; gmtime_r(&l->when, &tm); strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S", &tm);
        fprintf(f, "%s,%d,%d,%s\n", when, l->major, l->minor, l->text);
    }
    fclose(f);
    return HD_FILE_SUCCESS;
}

EXPORT int HD_FILE_FindLogCloseMulti(void)
{
    logFind.open = 0;
    return HD_FILE_SUCCESS;
}
