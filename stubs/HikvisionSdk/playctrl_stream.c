/*
 * Stand-in for the stream calls of PlayCtrl.dll that the MV7000 caddy driver of 015_FenvoBexHal
 * (Mv7000HardDriveCaddyDriver.2.cs, through HikvisionInterop) makes when it plays a drive's
 * recordings: PlayM4_SetStreamOpenMode, PlayM4_OpenStream and PlayM4_InputData. It includes
 * playctrl.c and is built into PlayCtrl.dll in its place. A port remembers the time of the last
 * stream packet it was given (the packets of hdfilesdk_caddy.c), and PlayM4_GetSystemTime answers
 * that time; a port with no such packet answers as playctrl.c does.
 */
#define PlayM4_GetSystemTime PlayM4_GetSystemTime_NoStream
#include "playctrl.c"
#undef PlayM4_GetSystemTime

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
