/*
 * Stand-in for HDFileSDK.dll, the hard drive file SDK the MV7000 caddy driver of
 * 015_FenvoBexHal (Mv7000HardDriveCaddyDriver) calls through HikvisionMvHardDriveInterop to
 * find the recordings on a drive taken out of a mobile recorder. It keeps the recordings a test
 * puts on a drive folder (HDSTUB_AddRecording) and answers searches over them. Each recording is
 * also written into the folder's file of its name, as the recorder writes its channels into one
 * file: a 40-byte stream header, the metadata block (EXTRA_METADATA_PACKET: the channels and span
 * of the file), then one CLIP packet a recorded second (as truvnetsdk.c's exports), which the
 * AnalyzeData stand-in parses when the driver cuts a clip from the file.
 */
#include <stdint.h>
#include <stdio.h>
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

typedef struct { uint32_t year, month, day, hour, minute, second; } NET_DVR_TIME;
typedef struct {                                                               /* EXTRA_METADATA_PACKET */
    char startFlag[8]; uint32_t length; uint8_t version, res[3];
    uint32_t videoMap, audioMap; uint8_t channels, alternate, res1[2]; NET_DVR_TIME start, end; char deviceId[32]; uint8_t res2[32];
    uint8_t index[16][12]; char endFlag[8];
} METADATA;
typedef struct { int32_t magic, channel; DVR_TIME time; } CLIP_PACKET;

static void to_net_time(time_t e, NET_DVR_TIME *t)
{
    struct tm tm; gmtime_r(&e, &tm);
    *t = (NET_DVR_TIME){ tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec };
}

/* Adds the recording's seconds to the file of its name and its channel and span to the file's metadata. */
static int write_recording(const REC *r)
{
    char path[512], header[40] = "IMKH";
    METADATA m;
    snprintf(path, sizeof path, "%s/%s", r->dir, r->name);
    FILE *file = fopen(path, "r+b");
    header[8] = 2;                                                             /* a PS stream */
    if (!file || fseek(file, 40, SEEK_SET) || fread(&m, sizeof m, 1, file) != 1) {
        if (file) fclose(file);
        if (!(file = fopen(path, "w+b"))) return -1;
        memset(&m, 0, sizeof m);
        memcpy(m.startFlag, "$#VEH-B", 7); memcpy(m.endFlag, "$#VEH-E", 7);
        m.length = sizeof m; m.version = 1;
        to_net_time(r->start, &m.start); to_net_time(r->stop, &m.end);
        fwrite(header, sizeof header, 1, file);
    }
    m.videoMap |= 1u << (r->channel - 1);
    m.channels = (uint8_t)__builtin_popcount(m.videoMap);
    DVR_TIME start = { m.start.year, m.start.month, m.start.day, m.start.hour, m.start.minute, m.start.second };
    DVR_TIME end = { m.end.year, m.end.month, m.end.day, m.end.hour, m.end.minute, m.end.second };
    if (r->start < to_epoch(&start)) to_net_time(r->start, &m.start);
    if (r->stop > to_epoch(&end)) to_net_time(r->stop, &m.end);
    fseek(file, 40, SEEK_SET);
    fwrite(&m, sizeof m, 1, file);
    fseek(file, 0, SEEK_END);
    for (time_t t = r->start; t < r->stop; t++) {
        struct tm tm; gmtime_r(&t, &tm);
        CLIP_PACKET p = { 0x50494c43, r->channel, { tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec } };
        fwrite(&p, sizeof p, 1, file);
    }
    fclose(file);
    return 0;
}

EXPORT int HDSTUB_AddRecording(const char *dir, int channel, int64_t startEpoch, int64_t stopEpoch, const char *name, uint32_t size)
{
    if (nrecs >= MAX_RECS || channel < 1 || channel > 16) return -1;
    REC *r = &recs[nrecs];
    strncpy(r->dir, dir, sizeof r->dir - 1); r->channel = channel;
    r->start = (time_t)startEpoch; r->stop = (time_t)stopEpoch;
    strncpy(r->name, name, sizeof r->name - 1); r->size = size;
    if (write_recording(r)) return -1;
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
