/*
 * Stand-in for ArchiverSDK.dll, which the Hikvision drivers of 015_FenvoBexHal call through
 * HikvisionInterop (DllImport "ArchiverSDK.dll"). The recorder stand-in (TruVNetSDK.dll) renders and
 * streams nothing, so there is no media for these calls: each accepts its call and answers
 * success (TRUE or 0).
 */
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT void ARCHIVER_Cleanup(void) { }
EXPORT int ARCHIVER_ClearFrameRequests(intptr_t a0) { return 1; }
EXPORT int ARCHIVER_Connect(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4, intptr_t a5, intptr_t a6, void * a7, void * a8) { return 0; }
EXPORT int ARCHIVER_DisConnect(intptr_t a0, void * a1) { return 1; }
EXPORT void ARCHIVER_Init(void) { }
EXPORT int ARCHIVER_RequestFrame(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4) { return 1; }
EXPORT int ARCHIVER_StopFrame(intptr_t a0, intptr_t a1) { return 1; }
