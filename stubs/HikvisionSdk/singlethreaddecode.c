/*
 * Stand-in for SingleThreadDecode.dll, which the Hikvision drivers of 015_FenvoBexHal call through
 * HikvisionInterop (DllImport "SingleThreadDecode.dll"). The recorder stand-in (TruVNetSDK.dll) renders and
 * streams nothing, so there is no media for these calls: each accepts its call and answers
 * success (TRUE or 0).
 */
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT int STD_CreateHandle(intptr_t a0, intptr_t a1, intptr_t a2, void * a3) { return 0; }
EXPORT int STD_DestroyHandle(intptr_t a0) { return 0; }
/* No frame: the stand-in decodes nothing, so a frame loop ends at once. */
EXPORT int STD_GetOneFrame(intptr_t a0, intptr_t a1) { return 0; }
EXPORT int STD_InputData(intptr_t a0, intptr_t a1, intptr_t a2) { return 0; }
EXPORT int STD_SetSecretKey(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3) { return 0; }
