/*
 * Stand-in for PlayCtrl.dll, which the Hikvision drivers of 015_FenvoBexHal call through
 * HikvisionInterop (DllImport "PlayCtrl.dll"). Nothing is rendered: the calls that
 * playctrl_stream.c doesn't replace (it answers a port's picture and its stream) accept their call
 * and answer success (TRUE or 0).
 */
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT int PlayM4_CloseFile(intptr_t a0) { return 1; }
EXPORT int PlayM4_CloseStream(intptr_t a0) { return 1; }
EXPORT int PlayM4_ConvertToJpeg(void * a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, intptr_t a5, intptr_t a6, void * a7) { return 1; }
EXPORT int PlayM4_EnableIVS(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_FEC_DelPort(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_FEC_Enable(intptr_t a0) { return 1; }
EXPORT int PlayM4_FEC_GetParam(intptr_t a0, intptr_t a1, void * a2) { return 1; }
EXPORT int PlayM4_FEC_GetPort(intptr_t a0, void * a1, intptr_t a2, intptr_t a3) { return 1; }
EXPORT int PlayM4_FEC_SetParam(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_FEC_SetWnd(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_Fast(intptr_t a0) { return 1; }
EXPORT int PlayM4_FreePort(intptr_t a0) { return 1; }
EXPORT int PlayM4_GetBMP(intptr_t a0, intptr_t a1, intptr_t a2, void * a3) { return 1; }
EXPORT int PlayM4_GetFileTimeEx(intptr_t a0, void * a1, void * a2, void * a3) { return 1; }
EXPORT int PlayM4_GetLastError(intptr_t a0) { return 0; }
EXPORT int PlayM4_GetPictureSize(intptr_t a0, void * a1, void * a2) { return 1; }
EXPORT uint32_t PlayM4_GetPlayedTime(intptr_t a0) { return 0; }
EXPORT uint32_t PlayM4_GetPlayedTimeEx(intptr_t a0) { return 0; }
/* Hands out a new player port number for each call. */
static int nextPort;
EXPORT int PlayM4_GetPort(int *port) { *port = nextPort++; return 1; }
/* The time of the stream fed to the port, packed as the recorder's OSD time (playctrl_stream.c); 0 without one. */
static uint32_t stream_osd_time(intptr_t port);
EXPORT uint32_t PlayM4_GetSpecialData(intptr_t a0) { return stream_osd_time(a0); }
EXPORT int PlayM4_GetSystemTime(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_OneByOne(intptr_t a0) { return 1; }
EXPORT int PlayM4_OneByOneBack(intptr_t a0) { return 1; }
EXPORT int PlayM4_OpenFile(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_Pause(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_Play(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_PlaySound(intptr_t a0) { return 1; }
EXPORT int PlayM4_RefreshPlay(intptr_t a0) { return 1; }
EXPORT int PlayM4_RenderPrivateData(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_RenderPrivateDataEx(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3) { return 1; }
EXPORT int PlayM4_ResetBuffer(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_ResetSourceBuffer(intptr_t a0) { return 1; }
EXPORT int PlayM4_ReversePlay(intptr_t a0) { return 1; }
EXPORT int PlayM4_SetAudioTrack(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_SetCheckWatermarkCallBack(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_SetDecodeFrameType(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_SetDisplayRegion(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4) { return 1; }
EXPORT int PlayM4_SetFileRefCallBack(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_SetKeyFrameDecodeLevel(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_SetPlayPos(intptr_t a0, float a1) { return 1; }
EXPORT int PlayM4_SetPlayedGlobalTimeEx(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_SetPlayedTimeEx(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_SetPrivateDataCallBack(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_SetSecretKey(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3) { return 1; }
EXPORT int PlayM4_SetSycGroup(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_SetTextCallBack(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int PlayM4_SetVideoTrack(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int PlayM4_Slow(intptr_t a0) { return 1; }
EXPORT int PlayM4_Stop(intptr_t a0) { return 1; }
EXPORT int PlayM4_StopSound(void) { return 1; }
