/*
 * Stand-in for the stream calls of PlayCtrl.dll that the MV7000 caddy driver of 015_FenvoBexHal
 * (Mv7000HardDriveCaddyDriver.2.cs, through HikvisionInterop) makes when it plays a drive's
 * recordings: PlayM4_SetStreamOpenMode, PlayM4_OpenStream and PlayM4_InputData. It includes
 * playctrl.c and is built into PlayCtrl.dll in its place. A port remembers the time of the last
 * stream packet it was given (the packets of hdfilesdk_caddy.c), and PlayM4_GetSystemTime answers
 * that time; a port with no such packet answers as playctrl.c does. Such a port has a picture
 * (CIF, 352 x 288) that PlayM4_GetPictureSize and PlayM4_GetBMP (a grey 24-bit bitmap) hand out:
 * the snapshot of the drivers' FrameExportSnapshot. PlayM4_ConvertToJpeg turns a decoded frame
 * (of the archiver, archiversdk.c) into a JPEG of its size (greyjpeg.h).
 */
#define PlayM4_GetSystemTime PlayM4_GetSystemTime_NoStream
#define PlayM4_GetPictureSize PlayM4_GetPictureSize_NoStream
#define PlayM4_GetBMP PlayM4_GetBMP_NoStream
#define PlayM4_ConvertToJpeg PlayM4_ConvertToJpeg_Stub
#include "playctrl.c"
#undef PlayM4_GetSystemTime
#undef PlayM4_GetPictureSize
#undef PlayM4_GetBMP
#undef PlayM4_ConvertToJpeg
#include <string.h>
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

EXPORT int PlayM4_GetSystemTime(intptr_t port, PLAYM4_SYSTEM_TIME *time)
{
    int slot = (int)(port % MAX_TIMED_PORTS);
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
