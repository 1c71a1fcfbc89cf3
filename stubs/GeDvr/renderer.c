/* Stand-in for VideoRendererSymLegacy.dll, the native GE video renderer that
 * FenvoBex.Hal.Vendors.GE.VideoRenderer calls (only the functions the GE drivers reach).
 * It renders nothing: it keeps, per renderer, the time of the last image it was given
 * (wavelet images: seconds since 1 Jan 1960 at bytes 4..7; MPEG blocks of the Sym stream:
 * bytes 1..4, big-endian), counts frames, writes exported images to the export file and
 * returns a small bitmap as snapshot. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    uint32_t video_time;
    int frames;
    int audio_frames;
    int audio_enabled;
    int synchronize;
    int camera_count;
    FILE *export_file;
} renderer_t;

static uint32_t read_be32(const unsigned char *p)
{
    return ((uint32_t)p[0] << 24) | ((uint32_t)p[1] << 16) | ((uint32_t)p[2] << 8) | p[3];
}

void *CreateVideoRenderer(void *render_wnd, void *event_wnd, const char *codecs_path, int codecs_path_length, int enable_logging)
{
    return calloc(1, sizeof(renderer_t));
}

void DisposeVideoRenderer(renderer_t *r)
{
    if (r == NULL) return;
    if (r->export_file != NULL) fclose(r->export_file);
    free(r);
}

static void keep_frame(renderer_t *r, const unsigned char *data, int length, int time_offset)
{
    if (r == NULL || data == NULL || length < time_offset + 4) return;
    r->video_time = read_be32(data + time_offset);
    r->frames++;
    if (r->export_file != NULL) {
        fwrite(data, 1, (size_t)length, r->export_file);
        fflush(r->export_file);
    }
}

void CallProcessWaveletData(renderer_t *r, const unsigned char *data, int length, int stream_type)
{
    keep_frame(r, data, length, 4);
}

void CallProcessMpegData(renderer_t *r, const unsigned char *data, int length, int stream_type)
{
    keep_frame(r, data, length, 1);
}

void CallProcessWaveletAudioData(renderer_t *r, const unsigned char *data, int length, int stream_type)
{
    if (r != NULL && r->audio_enabled) r->audio_frames++;
}

void CallClearVideoManager(renderer_t *r) { }

void CallClearScreen(renderer_t *r) { }

uint32_t CallGetVideoTime(renderer_t *r)
{
    return r == NULL ? 0 : r->video_time;
}

void CallSetAudioEnabled(renderer_t *r, int enable) { if (r != NULL) r->audio_enabled = enable; }

void CallSetSynchronizePlayback(renderer_t *r, int synchronize) { if (r != NULL) r->synchronize = synchronize; }

void CallSetSynchronizeCameraCount(renderer_t *r, int count) { if (r != NULL) r->camera_count = count; }

void CallUpdatePosTextFontSize(renderer_t *r, int width, int height) { }

void CallStartExportVideo(renderer_t *r, const char *file_name, int file_name_length, const char *title, int title_length)
{
    char path[4096];
    if (r == NULL || file_name_length <= 0 || file_name_length >= (int)sizeof(path)) return;
    memcpy(path, file_name, (size_t)file_name_length);
    path[file_name_length] = 0;
    if (r->export_file != NULL) fclose(r->export_file);
    r->export_file = fopen(path, "wb");
}

void CallStopExportVideo(renderer_t *r)
{
    if (r != NULL && r->export_file != NULL) {
        fclose(r->export_file);
        r->export_file = NULL;
    }
}

/* A 2 x 2 24-bit BMP, grey once a frame was drawn, black before. */
int CallGetSnapshot(renderer_t *r, unsigned char *buffer, int length)
{
    static const unsigned char header[54] = {
        'B', 'M', 70, 0, 0, 0, 0, 0, 0, 0, 54, 0, 0, 0,
        40, 0, 0, 0, 2, 0, 0, 0, 2, 0, 0, 0, 1, 0, 24, 0, 0, 0, 0, 0, 16, 0, 0, 0,
        0x13, 0x0B, 0, 0, 0x13, 0x0B, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
    int i;
    if (r == NULL || length < 70) return 0;
    memcpy(buffer, header, 54);
    for (i = 54; i < 70; i++) buffer[i] = r->frames > 0 ? 0x80 : 0;
    return 70;
}
