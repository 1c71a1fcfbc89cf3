/*
 * Stand-in for AnalyzeData.dll, the stream parser the Hikvision drivers of 015_FenvoBexHal call
 * through HikvisionInterop (DllImport "AnalyzeData.dll"); the MV driver cuts a hard drive
 * recording with it (ExportClip). The stream it parses is a recording file of the MV7000 drive
 * stand-in (hdfilesdk.c): after the file's header and metadata block, one CLIP packet a recorded
 * second of a channel (int32 "CLIP", int32 channel from 1, year, month, day, hour, minute,
 * second). HIKANA_GetOnePacketEx hands out, in order, the packets of the channels the cut
 * parameters name (from 0), each a key frame with its time and its channel (dwFilePos, as the
 * driver reads it). HIKANA_AddDataToList keeps an index node for each packet the driver hands it,
 * in the list of its channel (from 0); HIKANA_CopyFileIndexToBuffer copies a channel's list (one
 * INDEX_NODE a packet: frame number, time stamp, file offset of its key frame).
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct { uint32_t count; uint8_t channel[16]; uint32_t needAudio, res[3]; } CUT_INFO;
typedef struct {                                                               /* PACKET_INFO_EX */
    int16_t frameType; uint32_t timeStamp; int32_t year, month, day, hour, minute, second;
    uint32_t timeStampHigh, frameNumber, frameRate; uint16_t width, height; uint32_t flag, filePos, reserved[6];
    uint8_t *packetBuffer; uint32_t packetSize, packetBufferSize;
} PACKET_INFO_EX;
typedef struct { int32_t magic, channel, year, month, day, hour, minute, second; } CLIP_PACKET;
#define CLIP_MAGIC 0x50494c43
typedef struct {                                                               /* CUT_INFO_CALLBACK */
    uint32_t changeFileFlag; int32_t channel; uint32_t frameNumber, timeStamp, packetType, iFramePos, frameLength;
    void *frameData; int32_t handle; uint32_t year, month, day, hour, minute, second, millisecond; uint8_t res[4];
} CUT_INFO_CALLBACK;
typedef struct { uint32_t frameNumber, timeStamp, iFramePos; } INDEX_NODE;

#define MAX_STREAMS 8
static struct { int used; uint8_t *data; size_t length, pos; CUT_INFO cut; uint32_t frames; CLIP_PACKET packet;
                int listed; INDEX_NODE *nodes[16]; uint32_t count[16]; } streams[MAX_STREAMS];

static int stream(intptr_t h) { return h >= 0 && h < MAX_STREAMS && streams[h].used; }

EXPORT int HIKANA_CreateStreamEx(uint32_t size, const void *header)
{
    for (int h = 0; h < MAX_STREAMS; h++)
        if (!streams[h].used) { memset(&streams[h], 0, sizeof streams[h]); streams[h].used = 1; return h; }
    return -1;
}

EXPORT int HIKANA_ReleaseIndexList(intptr_t h)
{
    if (!stream(h)) return -1;
    for (int c = 0; c < 16; c++) { free(streams[h].nodes[c]); streams[h].nodes[c] = NULL; streams[h].count[c] = 0; }
    streams[h].listed = 0;
    return 0;
}

EXPORT int HIKANA_Destroy(intptr_t h)
{
    if (!stream(h)) return 0;
    HIKANA_ReleaseIndexList(h);
    free(streams[h].data);
    streams[h].used = 0;
    return 1;
}

EXPORT int HIKANA_SetCutParam(intptr_t h, const CUT_INFO *cut)
{
    if (!stream(h) || !cut || cut->count > 16) return -1;
    streams[h].cut = *cut;
    return 0;
}

/* Keeps the bytes not parsed yet and adds these. */
EXPORT int HIKANA_InputData(intptr_t h, const uint8_t *data, uint32_t size)
{
    if (!stream(h)) return 0;
    size_t left = streams[h].length - streams[h].pos;
    uint8_t *kept = malloc(left + size);
    memcpy(kept, streams[h].data + streams[h].pos, left);
    memcpy(kept + left, data, size);
    free(streams[h].data);
    streams[h].data = kept; streams[h].length = left + size; streams[h].pos = 0;
    return 1;
}

static int cut(intptr_t h, int channel)
{
    for (uint32_t i = 0; i < streams[h].cut.count; i++) if (streams[h].cut.channel[i] == channel) return 1;
    return 0;
}

/* 0 and the next packet of a cut channel; non-zero when the data given holds no more. */
EXPORT int HIKANA_GetOnePacketEx(intptr_t h, PACKET_INFO_EX *info)
{
    if (!stream(h) || !info) return -1;
    while (streams[h].length - streams[h].pos >= sizeof(CLIP_PACKET)) {
        CLIP_PACKET *p = &streams[h].packet;
        memcpy(p, streams[h].data + streams[h].pos, sizeof *p);
        if (p->magic != CLIP_MAGIC) { streams[h].pos++; continue; }
        streams[h].pos += sizeof *p;
        if (!cut(h, p->channel - 1)) continue;
        struct tm tm = { .tm_year = p->year - 1900, .tm_mon = p->month - 1, .tm_mday = p->day, .tm_hour = p->hour, .tm_min = p->minute, .tm_sec = p->second };
        memset(info, 0, sizeof *info);
        info->frameType = 1;
        info->timeStamp = (uint32_t)timegm(&tm);
        info->year = p->year; info->month = p->month; info->day = p->day;
        info->hour = p->hour; info->minute = p->minute; info->second = p->second;
        info->frameNumber = streams[h].frames++;
        info->filePos = (uint32_t)(p->channel - 1);
        info->reserved[5] = 2;
        info->packetBuffer = (uint8_t *)p;
        info->packetSize = info->packetBufferSize = sizeof *p;
        return 0;
    }
    return 1;
}

EXPORT int HIKANA_CreateIndexList(intptr_t h)
{
    if (!stream(h)) return -1;
    HIKANA_ReleaseIndexList(h);
    streams[h].listed = 1;
    return 0;
}

/* Refuses a packet before the list is created or of a channel past 16. */
EXPORT int HIKANA_AddDataToList(intptr_t h, const CUT_INFO_CALLBACK *info)
{
    if (!stream(h) || !streams[h].listed || !info || info->channel < 0 || info->channel >= 16) return -1;
    int c = info->channel;
    INDEX_NODE *nodes = realloc(streams[h].nodes[c], (streams[h].count[c] + 1) * sizeof *nodes);
    if (!nodes) return -1;
    nodes[streams[h].count[c]++] = (INDEX_NODE){ info->frameNumber, info->timeStamp, info->iFramePos };
    streams[h].nodes[c] = nodes;
    return 0;
}

EXPORT int HIKANA_GetTotalNodeSize(intptr_t h, uint32_t channel, int32_t *size)
{
    if (!stream(h) || channel >= 16) return -1;
    *size = (int32_t)(streams[h].count[channel] * sizeof(INDEX_NODE));
    return 0;
}

/* Refuses a buffer smaller than the channel's list. */
EXPORT int HIKANA_CopyFileIndexToBuffer(intptr_t h, void *buffer, uint32_t size, uint32_t channel)
{
    if (!stream(h) || channel >= 16 || size < streams[h].count[channel] * sizeof(INDEX_NODE)) return -1;
    memcpy(buffer, streams[h].nodes[channel], streams[h].count[channel] * sizeof(INDEX_NODE));
    return 0;
}
