/*
 * Stand-in for SingleThreadDecode.dll, which the Hikvision drivers of 015_FenvoBexHal call through
 * HikvisionInterop (DllImport "SingleThreadDecode.dll") to turn a stream into frames. A decoder is made
 * from the recorder stand-in's stream header ("IMKH", 40 bytes, truvnetsdk.c) and decodes each of its
 * stream packets (one a frame, holding the frame's time) into a video frame: a flat grey CIF picture
 * (352 x 288, YUV 4:2:0) at 25 fps with the packet's time. It renders nothing.
 */
#include <stdint.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))
#define MAX_DECODERS 64
#define WIDTH 352
#define HEIGHT 288
#define FRAME_SIZE (WIDTH * HEIGHT * 3 / 2)

typedef struct { int32_t magic, year, month, day, hour, minute, second, ms; } PACKET;   /* truvnetsdk.c's PLAY_PACKET */
#define PACKET_MAGIC 0x54534448

/* STD_FRAME_INFO and STD_SYSTEMTIME of IVendorPlayer.cs / SdkTypes.cs */
typedef struct { uint16_t year, month, dayOfWeek, day, hour, minute, second, milliseconds; } STD_SYSTEMTIME;
typedef struct {
    uint32_t frameType;   /* 1: video */
    uint8_t *frameBuffer;
    uint32_t width, height, frameRate, frameSize, frameNumber, timeStamp;
    uint32_t reserved[4];
    STD_SYSTEMTIME systemTime;
} STD_FRAME_INFO;

static struct { int used, pending; uint32_t frames; PACKET packet; } decoders[MAX_DECODERS];
static uint8_t grey[FRAME_SIZE];

/* A header that is not the recorder's stream header makes no decoder (0). */
EXPORT int STD_CreateHandle(const char *header, uint32_t headerSize, uint32_t bufferSize, int *handle)
{
    if (!header || headerSize != 40 || memcmp(header, "IMKH", 4)) return 0;
    for (int h = 0; h < MAX_DECODERS; h++)
        if (!decoders[h].used) {
            memset(&decoders[h], 0, sizeof decoders[h]);
            decoders[h].used = 1;
            *handle = h;
            if (!grey[0]) memset(grey, 128, sizeof grey);
            return 1;
        }
    return 0;
}

EXPORT int STD_DestroyHandle(int h) { if (h < 0 || h >= MAX_DECODERS || !decoders[h].used) return 0; decoders[h].used = 0; return 1; }
EXPORT int STD_SetSecretKey(int h, int keyType, const char *key, int keyLength) { return h >= 0 && h < MAX_DECODERS && decoders[h].used; }

/* Takes a stream packet; anything else holds no frame. */
EXPORT int STD_InputData(int h, const void *buffer, uint32_t size)
{
    if (h < 0 || h >= MAX_DECODERS || !decoders[h].used) return 0;
    if (buffer && size >= sizeof(PACKET) && ((const PACKET *)buffer)->magic == PACKET_MAGIC) {
        decoders[h].packet = *(const PACKET *)buffer;
        decoders[h].pending = 1;
    }
    return 1;
}

/* The frame of the last packet taken, once (1); 0 when there is none. */
EXPORT int STD_GetOneFrame(int h, STD_FRAME_INFO *frame)
{
    if (h < 0 || h >= MAX_DECODERS || !decoders[h].used || !decoders[h].pending) return 0;
    PACKET *p = &decoders[h].packet;
    decoders[h].pending = 0;
    memset(frame, 0, sizeof *frame);
    frame->frameType = 1;
    frame->frameBuffer = grey;
    frame->width = WIDTH; frame->height = HEIGHT; frame->frameRate = 25; frame->frameSize = FRAME_SIZE;
    frame->frameNumber = decoders[h].frames++;
    frame->systemTime = (STD_SYSTEMTIME){ p->year, p->month, 0, p->day, p->hour, p->minute, p->second, p->ms };
    return 1;
}
