/*
 * Stand-in for VideoRenderer.dll, the Elrevex SVR audio/video renderer that 015's VideoRenderer class
 * wraps (SvrInterop.Call*; only the functions called). It renders nothing: it keeps per renderer the
 * state the driver reads back (play/pause, speed, rotation, zoom, SDP) and the time of the frames it
 * is given. The RTSP stand-in server of this folder puts the frame time (UTC seconds since 1970,
 * 4 bytes big-endian) at the start of each RTP video payload; that is the time VideoGetTime and
 * LastQueuedFrameGetTime answer. Local recordings and exports write the RTP payloads to the file.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { RtcpAudio, RtcpVideo, RtpAudio, RtpVideo };

typedef struct {
    int channel;
    int device_type;
    int playing;
    int paused;
    int speed;
    int rotation;
    int zoom[4];
    int sdp_length;
    unsigned int frame_time;
    unsigned int queued_time;
    unsigned int frames;
    FILE *recording;
    FILE *export_file;
} renderer;

void *CreateVideoRenderer(int channelNumber)
{
    renderer *r = calloc(1, sizeof(renderer));
    r->channel = channelNumber;
    r->speed = 1;
    return r;
}

void DisposeVideoRenderer(renderer *r)
{
    if (r->recording) fclose(r->recording);
    if (r->export_file) fclose(r->export_file);
    free(r);
}

void CallInit(renderer *r, int deviceType, void *dynamicPayloadTypes, void *hWndDrawingSurface, void *hWndEventHandler)
{
    r->device_type = deviceType;
}

void CallSetRtspSdp(renderer *r, const char *sdp, int length)
{
    r->sdp_length = length;
}

int CallProcessRtpPacket(renderer *r, const unsigned char *data, int length, int packetType, int playAudio)
{
    if (packetType != RtpVideo) return 0;
    if (length < 16) return -1;
    const unsigned char *payload = data + 12;
    unsigned int time = ((unsigned int)payload[0] << 24) | (payload[1] << 16) | (payload[2] << 8) | payload[3];
    r->queued_time = time;
    if (r->playing && !r->paused) {
        r->frame_time = time;
        r->frames++;
    }
    if (r->recording) fwrite(payload, 1, length - 12, r->recording);
    if (r->export_file) fwrite(payload, 1, length - 12, r->export_file);
    return 0;
}

int CallPlay(renderer *r) { r->playing = 1; r->paused = 0; return 0; }
int CallStop(renderer *r) { r->playing = 0; r->paused = 0; return 0; }
int CallPause(renderer *r) { r->paused = 1; return 0; }
int CallResume(renderer *r) { r->paused = 0; return 0; }
void CallSetPlaybackSpeed(renderer *r, int framesPerSecond) { r->speed = framesPerSecond; }
void CallFrameNext(renderer *r) { r->frame_time = r->queued_time; }
int CallIsDXVAEnabled(renderer *r) { return 0; }
void CallRotateVideo(renderer *r, int rotation) { r->rotation = rotation; }

void CallDigitalZoom(renderer *r, int left, int top, int width, int height)
{
    r->zoom[0] = left; r->zoom[1] = top; r->zoom[2] = width; r->zoom[3] = height;
}

unsigned int CallVideoGetTime(renderer *r) { return r->frame_time; }
unsigned int CallLastQueuedFrameGetTime(renderer *r) { return r->queued_time; }

/* File names come as UTF-16 (Marshal.StringToHGlobalUni); names here are plain ASCII paths. */
static FILE *open_utf16(const unsigned short *name, int length)
{
    char path[1024];
    int i;
    for (i = 0; i < length && i < (int)sizeof path - 1; i++) path[i] = (char)name[i];
    path[i] = 0;
    return fopen(path, "wb");
}

int CallRecordingStart(renderer *r, const unsigned short *filename, int length)
{
    r->recording = open_utf16(filename, length);
    return r->recording ? 0 : -1;
}

int CallRecordingStop(renderer *r)
{
    if (r->recording) fclose(r->recording);
    r->recording = NULL;
    return 0;
}

int CallExportStart(renderer *r, const unsigned short *filename, int length, float framesPerSecond)
{
    r->export_file = open_utf16(filename, length);
    return r->export_file ? 0 : -1;
}

int CallExportStop(renderer *r)
{
    if (r->export_file) fclose(r->export_file);
    r->export_file = NULL;
    return 0;
}
