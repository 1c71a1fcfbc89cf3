/*
 * Stand-in for the stream calls of PlayCtrl.dll that the MV7000 caddy driver of 015_FenvoBexHal
 * (Mv7000HardDriveCaddyDriver.DrivePlaybackAndSearch.cs, through HikvisionInterop) makes when it plays a drive's
 * recordings: PlayM4_SetStreamOpenMode, PlayM4_OpenStream and PlayM4_InputData. It includes
 * playctrl.c and is built into PlayCtrl.dll in its place. A port remembers the time of the last
 * stream packet it was given (the packets of hdfilesdk_caddy.c), and PlayM4_GetSystemTime answers
 * that time; a port with no such packet answers as playctrl.c does. Such a port has a picture
 * (CIF, 352 x 288) that PlayM4_GetPictureSize and PlayM4_GetBMP (a grey 24-bit bitmap) hand out:
 * the snapshot of the drivers' FrameExportSnapshot. PlayM4_ConvertToJpeg turns a decoded frame
 * (of the archiver, archiversdk.c) into a JPEG of its size (greyjpeg.h). A port also plays a file:
 * an export file of truvnetsdk.c (its CLIP packets, one a recorded second of a channel, then the
 * driver's tag) opens with the times of its packets, plays on the port's own clock from
 * PlayM4_Play, and the frame shown is the packet of the second reached.
 */
#define PlayM4_GetSystemTime PlayM4_GetSystemTime_NoStream
#define PlayM4_GetPictureSize PlayM4_GetPictureSize_NoStream
#define PlayM4_GetBMP PlayM4_GetBMP_NoStream
#define PlayM4_ConvertToJpeg PlayM4_ConvertToJpeg_Stub
#define PlayM4_OpenFile PlayM4_OpenFile_Stub
#define PlayM4_GetFileTimeEx PlayM4_GetFileTimeEx_Stub
#define PlayM4_Play PlayM4_Play_NoFile
#define PlayM4_Pause PlayM4_Pause_NoFile
#define PlayM4_GetPlayedTime PlayM4_GetPlayedTime_NoFile
#define PlayM4_CloseFile PlayM4_CloseFile_NoFile
#include "playctrl.c"
#undef PlayM4_GetSystemTime
#undef PlayM4_GetPictureSize
#undef PlayM4_GetBMP
#undef PlayM4_ConvertToJpeg
#undef PlayM4_OpenFile
#undef PlayM4_GetFileTimeEx
#undef PlayM4_Play
#undef PlayM4_Pause
#undef PlayM4_GetPlayedTime
#undef PlayM4_CloseFile
#include <string.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>
#include "greyjpeg.h"

typedef struct { int32_t year, month, day, hour, minute, second, ms; } PLAYM4_SYSTEM_TIME;
typedef struct { int32_t magic; PLAYM4_SYSTEM_TIME time; } STREAM_PACKET;   /* hdfilesdk_caddy.c */
#define PACKET_MAGIC 0x54534448
#define MAX_TIMED_PORTS 64

static struct { int port; int set; PLAYM4_SYSTEM_TIME time; } portTimes[MAX_TIMED_PORTS];

EXPORT int PlayM4_SetStreamOpenMode(intptr_t port, intptr_t mode) { return 1; }

EXPORT int PlayM4_OpenStream(intptr_t port, void *header, intptr_t size, uint32_t bufferPoolSize)
{
    int slot = (int)(port % MAX_TIMED_PORTS);
    portTimes[slot].port = (int)port;
    portTimes[slot].set = 0;
    return header != 0 && size > 0;
}

EXPORT int PlayM4_InputData(intptr_t port, const void *buffer, intptr_t size)
{
    const STREAM_PACKET *p = buffer;
    int slot = (int)(port % MAX_TIMED_PORTS);
    if (buffer && size >= (intptr_t)sizeof *p && p->magic == PACKET_MAGIC && portTimes[slot].port == (int)port) {
        portTimes[slot].time = p->time;
        portTimes[slot].set = 1;
    }
    return 1;
}

/* ---- a file on a port: the times of its packets, and the seconds played on the port's clock ---- */
typedef struct { int32_t magic, channel, year, month, day, hour, minute, second; } CLIP_PACKET;   /* truvnetsdk.c */
#define CLIP_MAGIC 0x50494c43

static struct { int port; time_t *times; int count; int playing; time_t played, since; } files[MAX_TIMED_PORTS];

static int file_slot(intptr_t port)
{
    int slot = (int)(port % MAX_TIMED_PORTS);
    return port >= 0 && files[slot].times && files[slot].port == (int)port ? slot : -1;
}

static time_t file_played(int slot)
{
    time_t played = files[slot].played + (files[slot].playing ? time(NULL) - files[slot].since : 0);
    time_t length = files[slot].times[files[slot].count - 1] - files[slot].times[0];
    return played < length ? played : length;
}

/* The frame shown: the last packet at or before the second reached, as the port's picture and time. */
static void file_frame(intptr_t port)
{
    int slot = file_slot(port), i = 0;
    if (slot < 0) return;
    time_t reached = files[slot].times[0] + file_played(slot);
    while (i + 1 < files[slot].count && files[slot].times[i + 1] <= reached) i++;
    struct tm tm; gmtime_r(&files[slot].times[i], &tm);
    PLAYM4_SYSTEM_TIME t = { tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, 0 };
    portTimes[slot].port = (int)port;
    portTimes[slot].time = t;
    portTimes[slot].set = 1;
}

EXPORT int PlayM4_CloseFile(intptr_t port)
{
    int slot = file_slot(port);
    if (slot < 0) return PlayM4_CloseFile_NoFile(port);
    free(files[slot].times);
    memset(&files[slot], 0, sizeof files[slot]);
    portTimes[slot].set = 0;
    return 1;
}

/* Reads the times of the file's packets; a file with none is refused (0). */
EXPORT int PlayM4_OpenFile(intptr_t port, const char *path)
{
    FILE *file = port >= 0 && path ? fopen(path, "rb") : NULL;
    CLIP_PACKET p;
    time_t *times = NULL;
    int count = 0, slot = (int)(port % MAX_TIMED_PORTS);
    if (!file) return 0;
    while (fread(&p, sizeof p, 1, file) == 1 && p.magic == CLIP_MAGIC) {
        struct tm tm = { .tm_year = p.year - 1900, .tm_mon = p.month - 1, .tm_mday = p.day, .tm_hour = p.hour, .tm_min = p.minute, .tm_sec = p.second };
        times = realloc(times, (count + 1) * sizeof *times);
        times[count++] = timegm(&tm);
    }
    fclose(file);
    if (!count) return 0;
    PlayM4_CloseFile(port);
    files[slot].port = (int)port; files[slot].times = times; files[slot].count = count;
    return 1;
}

static uint32_t time_ex(time_t t)
{
    struct tm tm; gmtime_r(&t, &tm);
    return (uint32_t)(tm.tm_year - 100) << 26 | (uint32_t)(tm.tm_mon + 1) << 22 | (uint32_t)tm.tm_mday << 17 | (uint32_t)tm.tm_hour << 12 | (uint32_t)tm.tm_min << 6 | (uint32_t)tm.tm_sec;
}

/* The times of the file's first and last packets (packed as the player packs them) and its frame count. */
EXPORT int PlayM4_GetFileTimeEx(intptr_t port, uint32_t *start, uint32_t *stop, uint32_t *frames)
{
    int slot = file_slot(port);
    if (slot < 0) return 0;
    *start = time_ex(files[slot].times[0]);
    *stop = time_ex(files[slot].times[files[slot].count - 1]);
    *frames = (uint32_t)files[slot].count;
    return 1;
}

EXPORT int PlayM4_Play(intptr_t port, intptr_t window)
{
    int slot = file_slot(port);
    if (slot < 0) return PlayM4_Play_NoFile(port, window);
    if (!files[slot].playing) { files[slot].since = time(NULL); files[slot].playing = 1; }
    return 1;
}

EXPORT int PlayM4_Pause(intptr_t port, intptr_t pause)
{
    int slot = file_slot(port);
    if (slot < 0) return PlayM4_Pause_NoFile(port, pause);
    files[slot].played = file_played(slot);
    files[slot].since = time(NULL);
    files[slot].playing = !pause;
    return 1;
}

EXPORT uint32_t PlayM4_GetPlayedTime(intptr_t port)
{
    int slot = file_slot(port);
    return slot < 0 ? PlayM4_GetPlayedTime_NoFile(port) : (uint32_t)file_played(slot);
}

EXPORT int PlayM4_GetSystemTime(intptr_t port, PLAYM4_SYSTEM_TIME *time)
{
    int slot = (int)(port % MAX_TIMED_PORTS);
    file_frame(port);
    if (port < 0 || portTimes[slot].port != (int)port || !portTimes[slot].set)
        return PlayM4_GetSystemTime_NoStream(port, (intptr_t)time);
    *time = portTimes[slot].time;
    return 1;
}

/* Bits: year - 2000 from 26, month from 22, day from 17, hour from 12, minute from 6, second. */
static uint32_t stream_osd_time(intptr_t port)
{
    int slot = (int)(port % MAX_TIMED_PORTS);
    if (port < 0 || portTimes[slot].port != (int)port || !portTimes[slot].set) return 0;
    PLAYM4_SYSTEM_TIME t = portTimes[slot].time;
    return (uint32_t)(t.year - 2000) << 26 | (uint32_t)t.month << 22 | (uint32_t)t.day << 17 | (uint32_t)t.hour << 12 | (uint32_t)t.minute << 6 | (uint32_t)t.second;
}

#define PICTURE_WIDTH 352
#define PICTURE_HEIGHT 288

static int has_picture(intptr_t port)
{
    int slot = (int)(port % MAX_TIMED_PORTS);
    file_frame(port);
    return port >= 0 && portTimes[slot].port == (int)port && portTimes[slot].set;
}

EXPORT int PlayM4_GetPictureSize(intptr_t port, int32_t *width, int32_t *height)
{
    if (!has_picture(port)) return 0;
    *width = PICTURE_WIDTH;
    *height = PICTURE_HEIGHT;
    return 1;
}

/* BITMAPFILEHEADER (14 bytes) and BITMAPINFOHEADER (40 bytes), then the rows bottom-up. */
EXPORT int PlayM4_GetBMP(intptr_t port, uint8_t *buffer, uint32_t size, uint32_t *written)
{
    const uint32_t pixels = PICTURE_WIDTH * PICTURE_HEIGHT * 3, total = 54 + pixels;
    if (!has_picture(port) || size < total) return 0;
    memset(buffer, 0, 54);
    buffer[0] = 'B'; buffer[1] = 'M';
    memcpy(buffer + 2, &total, 4);
    buffer[10] = 54; buffer[14] = 40;
    int32_t w = PICTURE_WIDTH, h = PICTURE_HEIGHT;
    memcpy(buffer + 18, &w, 4); memcpy(buffer + 22, &h, 4);
    buffer[26] = 1; buffer[28] = 24;
    memcpy(buffer + 34, &pixels, 4);
    memset(buffer + 54, 0x80, pixels);
    *written = total;
    return 1;
}

EXPORT int PlayM4_ConvertToJpeg(const uint8_t *frame, int32_t size, int32_t width, int32_t height, int32_t type, uint8_t *jpeg, int32_t jpegSize, int32_t *written)
{
    if (!frame || width <= 0 || height <= 0 || size < width * height || jpegSize <= 0) return 0;
    uint32_t length = grey_jpeg(jpeg, (uint32_t)jpegSize, width, height);
    if (!length) return 0;
    *written = (int32_t)length;
    return 1;
}
