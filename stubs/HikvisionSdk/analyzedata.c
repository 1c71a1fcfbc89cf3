/*
 * Stand-in for AnalyzeData.dll, which the Hikvision drivers of 015_FenvoBexHal call through
 * HikvisionInterop (DllImport "AnalyzeData.dll"). The recorder stand-in (TruVNetSDK.dll) renders and
 * streams nothing, so there is no media for these calls: each accepts its call and answers
 * success (TRUE or 0).
 */
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT int HIKANA_AddDataToList(intptr_t a0, intptr_t a1) { return 0; }
EXPORT int HIKANA_CopyFileIndexToBuffer(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3) { return 0; }
EXPORT int HIKANA_CreateIndexList(intptr_t a0) { return 0; }
EXPORT int HIKANA_CreateStreamEx(intptr_t a0, intptr_t a1) { return 0; }
EXPORT int HIKANA_Destroy(intptr_t a0) { return 1; }
/* No packet (non-zero): the stand-in analyzes nothing, so a packet loop ends at once. */
EXPORT int HIKANA_GetOnePacketEx(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int HIKANA_GetTotalNodeSize(intptr_t a0, intptr_t a1, void * a2) { return 0; }
EXPORT int HIKANA_InputData(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int HIKANA_ReleaseIndexList(intptr_t a0) { return 0; }
EXPORT int HIKANA_SetCutParam(intptr_t a0, intptr_t a1) { return 0; }
