/*
 * Stand-in for HDFileSDK.dll, the hard drive file SDK the MV7000 caddy driver of
 * 015_FenvoBexHal (Mv7000HardDriveCaddyDriver) calls through HikvisionMvHardDriveInterop to
 * find the recordings on a drive taken out of a mobile recorder. It keeps the recordings a test
 * puts on a drive folder (HDSTUB_AddRecording) and answers searches over them.
 */
#include <stdint.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct { int32_t year, month, day, hour, minute, second; } DVR_TIME;   /* DvrTime */

typedef struct {                                                               /* HDFIND_DATA */
    char fileName[100]; char startTime[16]; char stopTime[16]; uint32_t fileSize;
} HDFIND_DATA;

#define MAX_RECS 128
#define MAX_FINDS 16
enum { HD_FILE_SUCCESS = 0, HD_FILE_PARA_INVALID = 1, HD_FILE_DIRERROR = 14, HD_FILE_ERROR_NO_MORE_FILES = 10 };

typedef struct { char dir[256]; int channel; time_t start, stop; char name[100]; uint32_t size; } REC;
typedef struct { int used; char dir[256]; int channel; time_t from, to; int next; } FIND;

static REC recs[MAX_RECS];
static int nrecs;
static FIND finds[MAX_FINDS];

static time_t to_epoch(const DVR_TIME *t)
{
    struct tm tm; memset(&tm, 0, sizeof tm);
    tm.tm_year = t->year - 1900; tm.tm_mon = t->month - 1; tm.tm_mday = t->day;
    tm.tm_hour = t->hour; tm.tm_min = t->minute; tm.tm_sec = t->second;
    return timegm(&tm);
}

static void format_time(time_t e, char *out)
{
    struct tm tm; gmtime_r(&e, &tm);
    strftime(out, 16, "%Y%m%d%H%M%S", &tm);
}

EXPORT void HDSTUB_Reset(void) { memset(recs, 0, sizeof recs); memset(finds, 0, sizeof finds); nrecs = 0; }

EXPORT int HDSTUB_AddRecording(const char *dir, int channel, int64_t startEpoch, int64_t stopEpoch, const char *name, uint32_t size)
{
    if (nrecs >= MAX_RECS) return -1;
    REC *r = &recs[nrecs];
    strncpy(r->dir, dir, sizeof r->dir - 1); r->channel = channel;
    r->start = (time_t)startEpoch; r->stop = (time_t)stopEpoch;
    strncpy(r->name, name, sizeof r->name - 1); r->size = size;
    return nrecs++;
}

EXPORT int HD_FILE_FindFile(const char *dir, int channel, int type, DVR_TIME *start, DVR_TIME *stop)
{
    if (!dir || !start || !stop) return -1;
    for (int i = 0; i < MAX_FINDS; i++) {
        if (finds[i].used) continue;
        finds[i].used = 1;
        strncpy(finds[i].dir, dir, sizeof finds[i].dir - 1);
        finds[i].channel = channel;
        finds[i].from = to_epoch(start);
        finds[i].to = to_epoch(stop);
        finds[i].next = 0;
        return i;
    }
    return -1;
}

EXPORT int HD_FILE_FindNextFile(int handle, HDFIND_DATA *data)
{
    if (handle < 0 || handle >= MAX_FINDS || !finds[handle].used) return HD_FILE_PARA_INVALID;
    FIND *f = &finds[handle];
    for (; f->next < nrecs; f->next++) {
        REC *r = &recs[f->next];
        if (strcmp(r->dir, f->dir) != 0 || r->channel != f->channel || r->stop <= f->from || r->start >= f->to) continue;
        memset(data, 0, sizeof *data);
        strncpy(data->fileName, r->name, sizeof data->fileName - 1);
        format_time(r->start, data->startTime);
        format_time(r->stop, data->stopTime);
        data->fileSize = r->size;
        f->next++;
        return HD_FILE_SUCCESS;
    }
    return HD_FILE_ERROR_NO_MORE_FILES;
}

EXPORT int HD_FILE_FindClose(int handle)
{
    if (handle < 0 || handle >= MAX_FINDS || !finds[handle].used) return HD_FILE_PARA_INVALID;
    finds[handle].used = 0;
    return HD_FILE_SUCCESS;
}
