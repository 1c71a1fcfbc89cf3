/*
 * Stand-in for TruVNetSDK.dll, the recorder network SDK the Hikvision drivers of
 * 015_FenvoBexHal call through HikvisionInterop (DllImport "TruVNetSDK.dll").
 * It keeps the state a recorder would: the devices it answers for (address, port, user,
 * password, serial number, channel and alarm counts, channel names), logins, each channel's compression, the
 * POS frame format, the configuration blocks
 * written with SetDVRConfig (read back by GetDVRConfig, written to and restored from its configuration
 * file by GetConfigFile and SetConfigFile, back to their defaults by RestoreConfig, the network ones by
 * RestoreConfig_V30), recordings made for the test,
 * searches, playbacks and exports (downloads into a file) over them, the alarms raised (for the
 * event, smart and log searches and the device log), the last PTZ command, the PTZ track (tour)
 * recorded and run, the alarm callback, and the live data of a live view (to the real data callback and
 * into a local recording's file).
 * Nothing is rendered: a picture is a flat grey one (greyjpeg.h, PlayCtrl.dll's bitmap). The
 * HIKSTUB_* functions are for tests: they add devices and recordings, raise alarms and read the
 * last PTZ command.
 * Struct layouts follow the C# declarations of the same names in Vendors/Hikvision.
 */
#define _GNU_SOURCE   /* dladdr */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <stdio.h>
#include <pthread.h>
#include <unistd.h>
#include "greyjpeg.h"
#include "sibling.h"

#define EXPORT __attribute__((visibility("default")))
typedef int BOOL;

/* ---- structs as the C# side lays them out ---- */
typedef struct { int32_t year, month, day, hour, minute, second; } DVR_TIME;           /* DvrTime */

typedef struct {                                                                          /* DeviceInfo */
    uint8_t serial[48];
    uint8_t alarmIn, alarmOut, disks, dvrType, channels, startChannel;
} DEVICEINFO;

typedef struct {                                                                          /* DeviceConfig */
    uint32_t size; char name[32]; uint32_t dvrId, recycle; uint8_t serial[48];
    uint32_t softwareVersion, softwareBuildDate, dspVersion, dspBuildDate, panel, hardware;
    uint8_t alarmIn, alarmOut, rs232, rs485, netPorts, diskCtrl, disks, dvrType, channels, startChannel;
    uint8_t decodeChans, vga, usb, auxout, audio, ipChannels, storageMode, systemBuzzer, cameraBuzzer, res;
} DEVICECFG;

typedef struct {                                                                          /* NET_DVR_FILECOND_V30 */
    int32_t channel; uint32_t fileType, locked, useCardNumber; uint8_t card[32];
    DVR_TIME start, end;
} FILECOND_V30;

typedef struct {                                                                          /* NET_DVR_FINDDATA_V30 */
    char fileName[100]; DVR_TIME start, stop; uint32_t fileSize; uint8_t card[32];
    uint8_t locked, fileType, res[2];
} FINDDATA_V30;

typedef struct {                                                                          /* NET_DVR_ALARMER */
    uint8_t userIdValid, serialValid, versionValid, nameValid, macValid, linkPortValid, deviceIpValid, socketIpValid;
    int32_t userId; char serial[48]; uint32_t version; char name[32]; char mac[18]; uint16_t linkPort;
    char deviceIp[128]; char socketIp[128]; uint8_t ipProtocol, startIpChan, res[10];
} ALARMER;

typedef struct {                                                                          /* NET_DVR_ALARMINFO_V30 */
    int32_t alarmType, alarmInput; uint8_t alarmOutput[96]; uint8_t relateChannel[64]; uint8_t channel[64]; uint8_t disk[33];
} ALARMINFO_V30;

typedef void (*MSGCallBack)(int command, void *alarmer, void *alarmInfo, uint32_t len, void *user);

/* ---- state ---- */
#define MAX_DEVS 8
#define MAX_SESSIONS 64
#define MAX_BLOBS 1024
#define MAX_RECS 128
#define MAX_HANDLES 64

typedef struct { int used; char ip[64]; int port; char user[32]; char pass[32]; char serial[48];
                 int channels, alarmIn, alarmOut; uint8_t alarmOutState[96]; int rebooted, restored, ipChannels; } DEV;
typedef struct { int used; int dev; } SESSION;
typedef struct { int dev; uint32_t cmd; int chan; uint32_t size; uint8_t *data; } BLOB;
typedef struct { int dev; int chan; time_t start, stop; char name[100]; uint32_t size; int locked; uint8_t type; } REC;
typedef struct { int used; int kind; int session; int chan; time_t from, to, cur; int next; int paused; int pos; int reverse; } HANDLE;

static DEV devs[MAX_DEVS];
static SESSION sessions[MAX_SESSIONS];
static BLOB blobs[MAX_BLOBS];
static int nblobs;
static REC recs[MAX_RECS];
static int nrecs;
static HANDLE handles[MAX_HANDLES];
static uint32_t lastError;
static MSGCallBack msgCallback;
static void *msgUser;
static int lastPtzCommand = -1, lastPtzStop = -1, lastPtzSpeed = -1, lastPresetCommand = -1, lastPresetIndex = -1;
/* The PTZ track (tour): the moves made while it is being recorded, replayed when it is run. */
#define MAX_TRACK 64
static int track[MAX_TRACK], trackLength, trackRecording;

enum { H_LIVE = 1, H_FIND, H_PLAY, H_FILE, H_LISTEN, H_ALARMCHAN, H_UPGRADE, H_REMOTETEST, H_EVENTFIND, H_LOGDOWNLOAD, H_SMARTSEARCH, H_REMOTECONFIG, H_LOGFIND };

/* The alarms a recorder raised (HIKSTUB_RaiseAlarm), as its event search finds them. */
#define MAX_EVENTS 256
typedef struct { int dev; int type; int channel; time_t when; } EVENT;
static EVENT events[MAX_EVENTS];
static int nevents;

static int fail(uint32_t error) { lastError = error; return 0; }

static time_t to_epoch(const DVR_TIME *t)
{
    struct tm tm; memset(&tm, 0, sizeof tm);
    tm.tm_year = t->year - 1900; tm.tm_mon = t->month - 1; tm.tm_mday = t->day;
    tm.tm_hour = t->hour; tm.tm_min = t->minute; tm.tm_sec = t->second;
    return timegm(&tm);
}

static void from_epoch(time_t e, DVR_TIME *t)
{
    struct tm tm; gmtime_r(&e, &tm);
    t->year = tm.tm_year + 1900; t->month = tm.tm_mon + 1; t->day = tm.tm_mday;
    t->hour = tm.tm_hour; t->minute = tm.tm_min; t->second = tm.tm_sec;
}

static int session_dev(int userId)
{
    if (userId < 0 || userId >= MAX_SESSIONS || !sessions[userId].used) return -1;
    return sessions[userId].dev;
}

static int new_handle(int kind, int session)
{
    for (int i = 0; i < MAX_HANDLES; i++)
        if (!handles[i].used) { memset(&handles[i], 0, sizeof handles[i]); handles[i].used = 1; handles[i].kind = kind; handles[i].session = session; return i; }
    return -1;
}

static HANDLE *get_handle(int h, int kind)
{
    if (h < 0 || h >= MAX_HANDLES || !handles[h].used || handles[h].kind != kind) return NULL;
    return &handles[h];
}

/* A SET command stores under its GET command: SET = GET + 1, except Wi-Fi (306 SET / 307 GET). */
static uint32_t get_command(uint32_t cmd, int isSet)
{
    if (!isSet) return cmd;
    return cmd == 306 ? 307 : cmd - 1;
}

static BLOB *find_blob(int dev, uint32_t cmd, int chan)
{
    for (int i = 0; i < nblobs; i++)
        if (blobs[i].dev == dev && blobs[i].cmd == cmd && blobs[i].chan == chan) return &blobs[i];
    return NULL;
}

/* ---- IP channels of an NVR or mobile recorder: the IP cameras bound to its channels, as
   NET_DVR_GET_IPPARACFG (1060) answers them in NET_DVR_IPPARACFG_V31 (one IP device per channel) until a table is set
   with NET_DVR_SET_IPPARACFG_V40 (1063); then that table (see NET_DVR_GetDVRConfig) ---- */
typedef struct {                                                                          /* NET_DVR_IPDEVINFO_V31 */
    uint8_t enable, protocolType, enableQuickAdd, ipcValue; char user[32]; char pass[16]; char domain[64];
    char ip[16]; uint8_t ipv6[128]; uint16_t port; uint8_t linkMode, poePort, res[32];
} IPDEVINFO_V31;

typedef struct {                                                                          /* NET_DVR_IPCHANINFO */
    uint8_t enable, ipId, channel, ipIdHigh, transProtocol, res[29], supportHue, updateCompressCfg;
} IPCHANINFO;

typedef struct { uint32_t size; IPDEVINFO_V31 dev[32]; uint8_t analogChanEnable[32]; IPCHANINFO chan[32]; } IPPARACFG_V31;

typedef struct { int used; char ip[16]; int port; char user[32]; char pass[16]; } IPCHAN;
static IPCHAN ipchans[MAX_DEVS][32];

/* Binds an IP camera (ip:port, user/password) to the next free IP channel; returns its 0-based index. */
EXPORT int HIKSTUB_AddIpChannel(int dev, const char *ip, int port, const char *user, const char *pass)
{
    for (int i = 0; i < 32; i++) {
        IPCHAN *c = &ipchans[dev][i];
        if (c->used) continue;
        c->used = 1; c->port = port;
        strncpy(c->ip, ip, sizeof c->ip - 1); strncpy(c->user, user, sizeof c->user - 1); strncpy(c->pass, pass, sizeof c->pass - 1);
        return i;
    }
    return -1;
}

/* The device and channel entries of IP channel i, as the IP parameter answers give them. */
static void fill_ip_channel(const IPCHAN *c, IPDEVINFO_V31 *dev, IPCHANINFO *chan, int i)
{
    dev->enable = 1;
    memcpy(dev->user, c->user, sizeof c->user); memcpy(dev->pass, c->pass, sizeof c->pass);
    memcpy(dev->ip, c->ip, sizeof c->ip); dev->port = (uint16_t)c->port;
    chan->enable = 1; chan->ipId = (uint8_t)(i + 1); chan->channel = 1;
}

static void ip_para_config(int d, uint8_t *out, uint32_t size)
{
    if (size < sizeof(IPPARACFG_V31)) return;
    IPPARACFG_V31 *cfg = (IPPARACFG_V31 *)out;
    cfg->size = sizeof *cfg;
    for (int i = 0; i < 32; i++) {
        IPCHAN *c = &ipchans[d][i];
        if (!c->used) continue;
        fill_ip_channel(c, &cfg->dev[i], &cfg->chan[i], i);
    }
}

/* ---- a mobile recorder (serial MVN..., the MV7000): the blocks it keeps besides a recorder's,
   as it reports them before anything is set. Each carries its own size (first field); offsets
   follow the C# declarations (NET_MV_*, NET_DVR_MB_*, NET_DVR_NETCFG_MULTI...). ---- */
static int mobile(int d) { return strncmp(devs[d].serial, "MVN", 3) == 0; }

static void put_name(uint8_t *out, uint32_t size, uint32_t at, const char *format, int n)
{
    if (at + 32 <= size) snprintf((char *)out + at, 32, format, n);
}

static void mobile_config(int d, uint32_t cmd, int chan, uint8_t *out, uint32_t size)
{
    if (size < 4 || !(cmd == 307 || cmd == 1044 || cmd == 1161 || (cmd >= 8000 && cmd <= 8015) || (cmd >= 51006 && cmd <= 51072))) {
        /* the names of its alarm inputs and outputs (NET_DVR_ALARMINCFG_V30 1024, NET_DVR_ALARMOUTCFG_V30 1026) */
        if (cmd == 1024 && chan < devs[d].alarmIn) put_name(out, size, 4, "Input %d", chan + 1);
        if (cmd == 1026 && chan < devs[d].alarmOut) put_name(out, size, 4, "Output %d", chan + 1);
        if (cmd == 1100 && size > 165) out[165] = 2;                   /* DEVICECFG_V40 AnalogAlarmInPortNum */
        return;
    }
    *(uint32_t *)out = size;
    switch (cmd) {
    case 51017:                                          /* NET_MV_EVENTHANDLE_CFG: 21 named events; event 1 (alarm input 1) active */
        put_name(out, size, 8, "Event %d", chan);
        if (chan == 1 && size > 40) { out[4] = 1; out[5] = 1; *(int32_t *)(out + 112) = 1; }
        break;
    case 51057:                                          /* NET_MV_J1939_CFG: its four message types */
        for (int i = 0; i < 4; i++) put_name(out, size, 8 + 32 * i, "J1939 type %d", i + 1);
        break;
    case 51059:                                          /* NET_MV_ANALOG_INPUT_CFG: two analog inputs */
        for (int i = 0; i < 2; i++) put_name(out, size, 4 + 36 * i, "Analog %d", i + 1);
        break;
    case 51042: case 51051:                              /* NET_MV_DISCOVERY_CFG, NET_MV_CELLULAR_DISCOVERY_CFG: port, polling, server */
        if (size < 172) break;
        *(uint16_t *)(out + 6) = 7660; *(uint16_t *)(out + 8) = 60;
        strcpy((char *)out + 12, "127.0.0.1");
        if (cmd == 51051) strcpy((char *)out + 156, devs[d].ip);              /* the return address */
        break;
    case 1161:                                           /* NET_DVR_NETCFG_MULTI: service port, rear LAN (its address), camera LAN */
        if (size < 8 + 3 * 488) break;
        out[5] = 3;
        for (int i = 0; i < 3; i++) {
            uint8_t *card = out + 8 + 488 * i;
            if (i == 1) snprintf((char *)card, 16, "%s", devs[d].ip); else snprintf((char *)card, 16, "127.0.%d.1", 100 + i);
            strcpy((char *)card + 16, "255.255.255.0");
            *(uint16_t *)(card + 32) = 5; *(uint16_t *)(card + 34) = 1500;
            snprintf((char *)card + 36, 18, "00:40:48:00:00:%02x", i + 1);
            char *gateway = (char *)card + 56;                                   /* .254 of the card's subnet */
            snprintf(gateway, 16, "%s", (char *)card);
            strcpy(strrchr(gateway, '.'), ".254");
        }
        break;
    }
}

/* Default answer of a GET that was never set: zeros, with the device identity where the
   command carries it (NET_DVR_GET_DEVICECFG 100 and NET_DVR_GET_DEVICECFG_V40 1100). */
static void default_config(int d, uint32_t cmd, int chan, uint8_t *out, uint32_t size)
{
    memset(out, 0, size);
    if ((cmd == 100 || cmd == 1100) && size >= sizeof(DEVICECFG)) {
        DEVICECFG *c = (DEVICECFG *)out;
        c->size = size;
        strncpy(c->name, "Embedded Net DVR", sizeof c->name - 1);
        memcpy(c->serial, devs[d].serial, sizeof c->serial);
        c->softwareVersion = (3u << 16) | 2u;
        c->softwareBuildDate = (14u << 16) | (5u << 8) | 20u;
        c->alarmIn = (uint8_t)devs[d].alarmIn;
        c->alarmOut = (uint8_t)devs[d].alarmOut;
        c->channels = (uint8_t)devs[d].channels;
        c->ipChannels = (uint8_t)devs[d].ipChannels;
        c->startChannel = 1;
        c->disks = 1;
    }
    if (cmd == 1060) ip_para_config(d, out, size);
    /* NET_DVR_GET_IPPARACFG (1048), NET_DVR_IPPARACFG: size, 32 NET_DVR_IPDEVINFO of 232 bytes, then the analog channels'
       enables, each analog channel enabled */
    if (cmd == 1048 && size >= 4 + 32 * 232 + 32)
        for (int i = 0; i < devs[d].channels && i < 32; i++) out[4 + 32 * 232 + i] = 1;
    /* NET_DVR_PICCFG_EX (200), NET_DVR_PICCFG_V30 (1002), NET_DVR_PICCFG_V31 (2022): the recorder names its channels
       (ChannelName[32] after Size) until a name is set: "Camera 01" for analog channel 1, "IPCamera 01" for its first IP
       channel (33). */
    if (cmd == 200 || cmd == 1002 || cmd == 2022) {
        int ip = chan - 33;
        if (chan >= 1 && chan <= devs[d].channels) put_name(out, size, 4, "Camera %02d", chan);
        else if (ip >= 0 && ip < 32 && (ip < devs[d].ipChannels || ipchans[d][ip].used)) put_name(out, size, 4, "IPCamera %02d", ip + 1);
    }
    /* NET_MV_GET_IPC_SPECIAL_FUNC_CFG: the camera's video output is on (EnableCamera). */
    if (cmd == 51053 && size >= 14) { *(uint32_t *)out = size; out[13] = 1; }
    if (mobile(d)) mobile_config(d, cmd, chan, out, size);
}

/* ---- the recorder's TCP port: while a device exists it accepts (and closes) connections on its
   address and port, as a recorder answers the drivers' reachability test; loopback addresses only ---- */
#include <errno.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <arpa/inet.h>

static struct { int fd; pthread_t thread; } listeners[MAX_DEVS];

static void *device_accept(void *arg)
{
    for (int fd = (int)(intptr_t)arg, c;;) {
        if ((c = accept(fd, NULL, NULL)) >= 0) close(c);
        else if (errno != EINTR) return NULL;                                   /* shut down by device_unlisten */
    }
}

static void device_listen(int d)
{
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons((uint16_t)devs[d].port) };
    int one = 1, fd;
    listeners[d].fd = -1;
    if (inet_pton(AF_INET, devs[d].ip, &a.sin_addr) != 1 || ntohl(a.sin_addr.s_addr) >> 24 != 127 || (fd = socket(AF_INET, SOCK_STREAM, 0)) < 0) return;
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (bind(fd, (struct sockaddr *)&a, sizeof a) || listen(fd, 16)) { close(fd); return; }   /* another recorder here has it */
    listeners[d].fd = fd;
    pthread_create(&listeners[d].thread, NULL, device_accept, (void *)(intptr_t)fd);
}

static void device_unlisten(int d)
{
    if (!devs[d].used || listeners[d].fd < 0) return;
    shutdown(listeners[d].fd, SHUT_RDWR);
    pthread_join(listeners[d].thread, NULL);
    close(listeners[d].fd);
}

/* ---- test helpers ---- */
static void player_stop(int h);
static void live_stop(int h);
static void download_stop(int h);

EXPORT void HIKSTUB_Reset(void)
{
    for (int h = 0; h < MAX_HANDLES; h++) { player_stop(h); live_stop(h); download_stop(h); }
    for (int i = 0; i < nblobs; i++) free(blobs[i].data);
    for (int d = 0; d < MAX_DEVS; d++) device_unlisten(d);
    memset(devs, 0, sizeof devs); memset(sessions, 0, sizeof sessions); memset(blobs, 0, sizeof blobs);
    memset(recs, 0, sizeof recs); memset(handles, 0, sizeof handles);
    memset(ipchans, 0, sizeof ipchans);
    nblobs = nrecs = nevents = 0; lastError = 0; msgCallback = NULL; msgUser = NULL;
    lastPtzCommand = lastPtzStop = lastPtzSpeed = lastPresetCommand = lastPresetIndex = -1;
    trackLength = trackRecording = 0;
}

EXPORT int HIKSTUB_AddDevice(const char *ip, int port, const char *user, const char *pass, const char *serial,
                             int channels, int alarmIn, int alarmOut)
{
    for (int i = 0; i < MAX_DEVS; i++) {
        if (devs[i].used) continue;
        devs[i].used = 1;
        strncpy(devs[i].ip, ip, sizeof devs[i].ip - 1); devs[i].port = port;
        strncpy(devs[i].user, user, sizeof devs[i].user - 1); strncpy(devs[i].pass, pass, sizeof devs[i].pass - 1);
        strncpy(devs[i].serial, serial, sizeof devs[i].serial - 1);
        devs[i].channels = channels; devs[i].alarmIn = alarmIn; devs[i].alarmOut = alarmOut;
        device_listen(i);
        return i;
    }
    return -1;
}

EXPORT int HIKSTUB_AddRecording(int dev, int channel, int64_t startEpoch, int64_t stopEpoch, const char *name, int locked)
{
    if (nrecs >= MAX_RECS) return -1;
    REC *r = &recs[nrecs];
    r->dev = dev; r->chan = channel; r->start = (time_t)startEpoch; r->stop = (time_t)stopEpoch;
    strncpy(r->name, name, sizeof r->name - 1); r->size = (uint32_t)((stopEpoch - startEpoch) * 1000); r->locked = locked;
    return nrecs++;
}

/* The SDK file type of a recording (NET_DVR_FINDDATA_V30 byFileType: 0 schedule, 1 motion...). */
EXPORT void HIKSTUB_SetRecordingType(int rec, int type) { recs[rec].type = (uint8_t)type; }

EXPORT void HIKSTUB_GetLastPtz(int *command, int *stop, int *speed, int *presetCommand, int *presetIndex)
{
    *command = lastPtzCommand; *stop = lastPtzStop; *speed = lastPtzSpeed;
    *presetCommand = lastPresetCommand; *presetIndex = lastPresetIndex;
}

EXPORT int HIKSTUB_GetAlarmOut(int dev, int port) { return devs[dev].alarmOutState[port]; }
EXPORT int HIKSTUB_WasRebooted(int dev) { return devs[dev].rebooted; }

/* An NVR or hybrid recorder takes this many IP cameras (byIPChanNum of its device info and configuration). */
EXPORT void HIKSTUB_SetIpChannels(int dev, int count) { devs[dev].ipChannels = count; }

/* The device raises an alarm now: it keeps it (its searches and log find it) and sends it
   (COMM_ALARM_V30, 0x4000) to the message callback, if one is set (then 1): alarmType as
   NET_DVR_ALARMINFO_V30 has it (0 alarm input, 3 motion, 2 video loss...), on one channel
   (1-based) or alarm input. */
EXPORT int HIKSTUB_RaiseAlarm(int dev, int alarmType, int channel)
{
    if (dev < 0 || dev >= MAX_DEVS || !devs[dev].used) return 0;
    if (nevents < MAX_EVENTS) events[nevents++] = (EVENT){ dev, alarmType, channel, time(NULL) };
    if (!msgCallback) return 0;
    ALARMER a; memset(&a, 0, sizeof a);
    a.userIdValid = a.serialValid = a.deviceIpValid = 1;
    a.userId = -1;
    for (int i = 0; i < MAX_SESSIONS; i++) if (sessions[i].used && sessions[i].dev == dev) { a.userId = i; break; }
    strncpy(a.serial, devs[dev].serial, sizeof a.serial - 1);
    strncpy(a.deviceIp, devs[dev].ip, sizeof a.deviceIp - 1);
    a.linkPort = (uint16_t)devs[dev].port;
    ALARMINFO_V30 info; memset(&info, 0, sizeof info);
    info.alarmType = alarmType;
    info.alarmInput = channel - 1;
    if (channel >= 1 && channel <= 64) {
        info.channel[channel - 1] = 1;
        /* TruVision recorders also flag the channel of a motion alarm as its related channel (the drivers read that one). */
        if (alarmType == 3) info.relateChannel[channel - 1] = 1;
    }
    msgCallback(0x4000, &a, &info, sizeof info, msgUser);
    return 1;
}

/* ---- SDK ---- */
/* The recorders of the setting HIKSDK_RECORDERS (an environment variable), added at the first NET_DVR_Init:
   recorders separated by ';', each "address port user password serial channels" (analog channels; a mobile
   recorder, serial MVN..., has 12 alarm inputs and 2 outputs), then
   any of "ipcamera=address:port" (an IP camera on its next IP channel, 33 on, with the recorder's user and password)
   and "recording=channel,start,end" (the SDK channel, times as 2026-12-13T10:00:00 of its clock). */
static void add_setting_recorders(void)
{
    char *setting = getenv("HIKSDK_RECORDERS"), *copy, *recorder, *field, *r, *f;
    if (!setting || !(copy = strdup(setting))) return;
    for (recorder = strtok_r(copy, ";", &r); recorder; recorder = strtok_r(NULL, ";", &r)) {
        char ip[64], user[32], pass[32], serial[48], name[32];
        int port, channels, d, n = 0;
        if (sscanf(recorder, "%63s %d %31s %31s %47s %d%n", ip, &port, user, pass, serial, &channels, &n) < 6
            || (d = HIKSTUB_AddDevice(ip, port, user, pass, serial, channels, 0, 0)) < 0) continue;
        if (mobile(d)) devs[d].alarmIn = 12, devs[d].alarmOut = 2;                        /* an MV7000's inputs and relays */
        for (field = strtok_r(recorder + n, " ", &f); field; field = strtok_r(NULL, " ", &f)) {
            DVR_TIME s, e; int channel;
            if (sscanf(field, "ipcamera=%15[^:]:%d", name, &port) == 2) HIKSTUB_AddIpChannel(d, name, port, user, pass);
            else if (sscanf(field, "recording=%d,%d-%d-%dT%d:%d:%d,%d-%d-%dT%d:%d:%d", &channel, &s.year, &s.month, &s.day, &s.hour,
                            &s.minute, &s.second, &e.year, &e.month, &e.day, &e.hour, &e.minute, &e.second) == 13) {
                snprintf(name, sizeof name, "ch%02d_%04d.mp4", channel, nrecs + 1);
                HIKSTUB_AddRecording(d, channel, to_epoch(&s), to_epoch(&e), name, 0);
            }
        }
    }
    free(copy);
}

EXPORT BOOL NET_DVR_Init(void)
{
    static int settingRead;
    if (!settingRead++) add_setting_recorders();
    return 1;
}
EXPORT BOOL NET_DVR_Cleanup(void) { return 1; }
EXPORT BOOL NET_DVR_SetConnectTime(uint32_t waitTime, uint32_t tryTimes) { return 1; }
EXPORT BOOL NET_DVR_SetRecvTimeOut(uint32_t timeout) { return 1; }
EXPORT BOOL NET_DVR_SetLogToFile(int level, const char *dir, BOOL autoDel) { return 1; }
EXPORT uint32_t NET_DVR_GetLastError(void) { return lastError; }

static int login(const char *ip, int port, const char *user, const char *pass)
{
    for (int d = 0; d < MAX_DEVS; d++) {
        if (!devs[d].used || strcmp(devs[d].ip, ip) != 0 || devs[d].port != port) continue;
        if (strcmp(devs[d].user, user) != 0 || strcmp(devs[d].pass, pass) != 0) return fail(1), -1;   /* NET_DVR_PASSWORD_ERROR */
        for (int s = 0; s < MAX_SESSIONS; s++)
            if (!sessions[s].used) { sessions[s].used = 1; sessions[s].dev = d; lastError = 0; return s; }
        return fail(5), -1;
    }
    return fail(7), -1;                                                                              /* NET_DVR_NETWORK_FAIL_CONNECT */
}

EXPORT int NET_DVR_Login(const char *ip, int port, const char *user, const char *pass, DEVICEINFO *info)
{
    int s = login(ip, port, user, pass);
    if (s >= 0 && info) {
        DEV *d = &devs[sessions[s].dev];
        memset(info, 0, sizeof *info);
        memcpy(info->serial, d->serial, sizeof info->serial);
        info->alarmIn = (uint8_t)d->alarmIn; info->alarmOut = (uint8_t)d->alarmOut;
        info->channels = (uint8_t)d->channels; info->startChannel = 1; info->disks = 1;
    }
    return s;
}

/* NET_DVR_DEVICEINFO_V30 begins like NET_DVR_DEVICEINFO; the rest stays zero. */
EXPORT int NET_DVR_Login_V30(const char *ip, int port, const char *user, const char *pass, uint8_t *info)
{
    int s = login(ip, port, user, pass);
    if (s >= 0 && info) {
        DEV *d = &devs[sessions[s].dev];
        memset(info, 0, 80);
        memcpy(info, d->serial, 48);
        info[48] = (uint8_t)d->alarmIn; info[49] = (uint8_t)d->alarmOut; info[50] = 1;
        info[52] = (uint8_t)d->channels; info[53] = 1; info[55] = (uint8_t)d->ipChannels; info[66] = 33;
    }
    return s;
}

EXPORT BOOL NET_DVR_Logout(int userId)
{
    if (session_dev(userId) < 0) return fail(17);
    sessions[userId].used = 0;
    return 1;
}

/* NET_DVR_GET_IPPARACFG_V40 (1062) of one group of 64 channels: size, group count, analog and IP
   channel counts, zero channels, res; 64 NET_DVR_IPDEVINFO_V31, analog enables[32], 64 NET_DVR_IPCHANINFO.
   The recorder's IP channels are all in group 0. */
typedef struct { uint32_t size; int32_t groups, analogChans, ipChans; uint32_t zeroChans, res;
                 IPDEVINFO_V31 dev[64]; uint8_t analogChanEnable[32]; IPCHANINFO chan[64]; } IPPARACFG_V40;

static BOOL ip_para_config_v40(int d, int group, uint8_t *out, uint32_t size)
{
    if (size < sizeof(IPPARACFG_V40)) return fail(43);
    memset(out, 0, size);
    IPPARACFG_V40 *cfg = (IPPARACFG_V40 *)out;
    cfg->size = sizeof *cfg;
    cfg->groups = 1;
    cfg->analogChans = devs[d].channels;
    cfg->ipChans = devs[d].ipChannels;                         /* the IP cameras it takes, at least those bound */
    for (int i = 0; i < devs[d].channels && i < 32; i++) cfg->analogChanEnable[i] = 1;
    for (int i = 0; i < 32 && group == 0; i++) {
        IPCHAN *c = &ipchans[d][i];
        if (!c->used) continue;
        if (cfg->ipChans < i + 1) cfg->ipChans = i + 1;
        fill_ip_channel(c, &cfg->dev[i], &cfg->chan[i], i);
    }
    return 1;
}

/* A TVR40 (serial TVR40...) has no zero channel (V-Stream), as its device info says (no zero channels): it refuses the
   zero channel's configuration (NET_DVR_GET_ZEROCHANCFG 1102, SET 1103) as not supported (NET_DVR_NOSUPPORT). */
static int no_zero_channel(int d, uint32_t command)
{
    return (command == 1102 || command == 1103) && strncmp(devs[d].serial, "TVR40", 5) == 0;
}

EXPORT BOOL NET_DVR_GetDVRConfig(int userId, uint32_t command, int channel, void *out, uint32_t outSize, uint32_t *returned)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (no_zero_channel(d, command)) return fail(23);
    BLOB *b = find_blob(d, command, channel);
    if (b) {
        memset(out, 0, outSize);
        memcpy(out, b->data, b->size < outSize ? b->size : outSize);
    } else if (command == 118) {                               /* NET_DVR_GET_TIMECFG: the device clock */
        if (outSize < sizeof(DVR_TIME)) return fail(17);
        from_epoch(time(NULL), (DVR_TIME *)out);
    } else if (command == 1062) {                              /* NET_DVR_GET_IPPARACFG_V40: the IP channel table */
        if (!ip_para_config_v40(d, channel, (uint8_t *)out, outSize)) return 0;
    } else if (command == 1060 && (b = find_blob(d, 1062, 0)) && outSize >= sizeof(IPPARACFG_V31)) {
        /* NET_DVR_GET_IPPARACFG once the table was set with NET_DVR_SET_IPPARACFG_V40: the same table, its first 32 channels */
        IPPARACFG_V31 *cfg = (IPPARACFG_V31 *)out; const IPPARACFG_V40 *set = (const IPPARACFG_V40 *)b->data;
        memset(out, 0, outSize); cfg->size = sizeof *cfg;
        memcpy(cfg->dev, set->dev, sizeof cfg->dev); memcpy(cfg->analogChanEnable, set->analogChanEnable, sizeof cfg->analogChanEnable);
        memcpy(cfg->chan, set->chan, sizeof cfg->chan);
    } else {
        default_config(d, command, channel, (uint8_t *)out, outSize);
    }
    if (returned) *returned = outSize;
    return 1;
}

EXPORT BOOL NET_DVR_SetDVRConfig(int userId, uint32_t command, int channel, const void *in, uint32_t inSize)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (no_zero_channel(d, command)) return fail(23);
    uint32_t key = get_command(command, 1);
    BLOB *b = find_blob(d, key, channel);
    if (!b) {
        if (nblobs >= MAX_BLOBS) return fail(41);
        b = &blobs[nblobs++];
        b->dev = d; b->cmd = key; b->chan = channel; b->data = NULL;
    }
    free(b->data);
    b->data = malloc(inSize);
    memcpy(b->data, in, inSize);
    b->size = inSize;
    return 1;
}

EXPORT BOOL NET_DVR_GetDeviceConfig(int userId, uint32_t command, uint32_t count, void *in, uint32_t inSize, void *status, void *out, uint32_t outSize)
{
    uint32_t returned;
    int channel = (in && inSize >= 4) ? *(int *)in : 0;
    if (status) memset(status, 0, 4 * count);
    return NET_DVR_GetDVRConfig(userId, command, channel, out, outSize, &returned);
}

EXPORT BOOL NET_DVR_SetDeviceConfig(int userId, uint32_t command, uint32_t count, void *in, uint32_t inSize, void *status, void *param, uint32_t paramSize)
{
    int channel = (in && inSize >= 4) ? *(int *)in : 0;
    if (status) memset(status, 0, 4 * count);
    return NET_DVR_SetDVRConfig(userId, command, channel, param, paramSize);
}

/* ---- the configuration file: the recorder's kept blocks, after its own mark (the format's name and
   the recorder's serial number); each block as its command, channel, size and bytes ---- */
static const char configMark[24] = "STANDIN RECORDER CONFIG";

EXPORT BOOL NET_DVR_GetConfigFile(int userId, const char *fileName)
{
    int d = session_dev(userId);
    FILE *file;
    if (d < 0) return fail(17);
    if (!fileName || !(file = fopen(fileName, "wb"))) return fail(34);                         /* NET_DVR_CREATEFILE_ERROR */
    fwrite(configMark, sizeof configMark, 1, file);
    fwrite(devs[d].serial, sizeof devs[d].serial, 1, file);
    for (int i = 0; i < nblobs; i++) {
        if (blobs[i].dev != d) continue;
        fwrite(&blobs[i].cmd, 4, 1, file); fwrite(&blobs[i].chan, 4, 1, file); fwrite(&blobs[i].size, 4, 1, file);
        fwrite(blobs[i].data, 1, blobs[i].size, file);
    }
    fclose(file);
    return 1;
}

/* A file without the mark is refused (NET_DVR_FILEFORMAT_ERROR); one with it replaces the kept blocks. */
EXPORT BOOL NET_DVR_SetConfigFile(int userId, const char *fileName)
{
    int d = session_dev(userId), n = 0;
    char mark[sizeof configMark], serial[48];
    uint32_t head[3];
    FILE *file;
    if (d < 0) return fail(17);
    if (!fileName || !(file = fopen(fileName, "rb"))) return fail(35);                          /* NET_DVR_OPENFILE_ERROR */
    if (fread(mark, sizeof mark, 1, file) != 1 || memcmp(mark, configMark, sizeof mark) || fread(serial, sizeof serial, 1, file) != 1) {
        fclose(file);
        return fail(39);
    }
    for (int i = 0; i < nblobs; i++) if (blobs[i].dev == d) free(blobs[i].data); else blobs[n++] = blobs[i];
    nblobs = n;
    while (nblobs < MAX_BLOBS && fread(head, sizeof head, 1, file) == 1) {
        BLOB *b = &blobs[nblobs++];
        b->dev = d; b->cmd = head[0]; b->chan = (int)head[1]; b->size = head[2];
        b->data = malloc(head[2]);
        if (fread(b->data, 1, head[2], file) != head[2]) b->size = 0;
    }
    fclose(file);
    return 1;
}

EXPORT BOOL NET_DVR_RebootDVR(int userId) { int d = session_dev(userId); if (d < 0) return fail(17); devs[d].rebooted = 1; return 1; }

/* Factory defaults: the recorder's blocks go back to their defaults (dropped, as never set), all of them or only the
   network parameters: NET_DVR_GET_NETCFG (102), NET_DVR_GET_NETCFG_V30 (1000), NET_DVR_GET_NETCFG_MULTI (1161) and
   NET_DVR_GET_NETWORK_BONDING (1254). */
static void restore(int d, int network)
{
    int n = 0;
    for (int i = 0; i < nblobs; i++) {
        uint32_t c = blobs[i].cmd;
        if (blobs[i].dev == d && (!network || c == 102 || c == 1000 || c == 1161 || c == 1254)) free(blobs[i].data);
        else blobs[n++] = blobs[i];
    }
    nblobs = n;
}

EXPORT BOOL NET_DVR_RestoreConfig(int userId)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    restore(d, 0);
    devs[d].restored = 1;
    return 1;
}

/* Restores what the mode names, the rest is kept: 0x1 the network parameters. */
EXPORT BOOL NET_DVR_RestoreConfig_V30(int userId, int mode)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (mode & 0x1) restore(d, 1);
    return 1;
}

EXPORT BOOL NET_DVR_SetAlarmOut(int userId, int port, int state)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (port == 0xff) { for (int i = 0; i < devs[d].alarmOut; i++) devs[d].alarmOutState[i] = (uint8_t)state; return 1; }
    if (port < 0 || port >= devs[d].alarmOut) return fail(17);
    devs[d].alarmOutState[port] = (uint8_t)state;
    return 1;
}

EXPORT BOOL NET_DVR_GetAlarmOut_V30(int userId, uint8_t *states)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    memcpy(states, devs[d].alarmOutState, sizeof devs[d].alarmOutState);
    return 1;
}

/* NET_DVR_WORKSTATE_V30 as DiagnosticsWorkState_V30 lays it out: device status 0 (normal), then
   the disks (volume, free space in MB, state); the caller's buffer is zeroed, the rest stays 0. */
EXPORT BOOL NET_DVR_GetDVRWorkState_V30(int userId, uint32_t *workState)
{
    if (session_dev(userId) < 0) return fail(17);
    workState[0] = 0;
    workState[1] = 2000000;
    workState[2] = 1500000;
    workState[3] = 0;
    return 1;
}

static void *exceptionCallback;
EXPORT int NET_DVR_SetExceptionCallBack_V30(uint32_t message, void *window, void *callback, void *user) { exceptionCallback = callback; return 1; }

/* ---- reads whose answer the drivers marshal: a device with no such settings (zeros), sized as the
   C# declarations of the same names; protocol lists name what the drivers map ---- */
static void protocol_list(uint8_t *base, const char *const *names, int count)
{
    for (int i = 0; i < count; i++) {
        *(uint32_t *)(base + i * 20) = (uint32_t)i;
        strncpy((char *)base + i * 20 + 4, names[i], 16);   /* description[16], no terminator when full */
    }
}

/* NET_DVR_IPC_PROTO_LIST (1016 bytes): size, count, protocols[50] of (type, description[16]).
   A TVN20 (serial TVN20...) names its own protocols with a leading '_' as its driver reads them. */
EXPORT BOOL NET_DVR_GetIPCProtoList(int userId, uint8_t *list)
{
    static const char *const names[] = { "TruVision", "UltraView", "UltraView(105)", "CamPlus2 IP", "Legend IP", "ACTi", "Arecont", "Axis", "ONVIF", "Panasonic", "PSIA" };
    static const char *const tvn20Names[] = { "_TruVision IP", "_UltraView IP", "_UltraView ENC10", "_CamPlus2", "ACTi", "Arecont Vision", "Axis", "ONVIF", "Panasonic" };
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    int tvn20 = strncmp(devs[d].serial, "TVN20", 5) == 0;
    int count = tvn20 ? (int)(sizeof tvn20Names / sizeof tvn20Names[0]) : (int)(sizeof names / sizeof names[0]);
    memset(list, 0, 1016);
    *(uint32_t *)list = 1016;
    *(uint32_t *)(list + 4) = (uint32_t)count;
    protocol_list(list + 8, tvn20 ? tvn20Names : names, count);
    return 1;
}

/* NET_DVR_PTZCFG (4016 bytes): size, protocols[200] of (type, description[16]), count. */
EXPORT BOOL NET_DVR_GetPTZProtocol(int userId, uint8_t *cfg)
{
    static const char *const names[] = { "PELCO-D", "PELCO-P" };
    if (session_dev(userId) < 0) return fail(17);
    memset(cfg, 0, 4016);
    *(uint32_t *)cfg = 4016;
    protocol_list(cfg + 4, names, 2);
    *(uint32_t *)(cfg + 4004) = 2;
    return 1;
}

static BOOL zeros(int userId, void *out, size_t size)
{
    if (session_dev(userId) < 0) return fail(17);
    memset(out, 0, size);
    return 1;
}

EXPORT BOOL NET_DVR_GetUpnpNatState(int userId, void *state) { return zeros(userId, state, 3992); }
EXPORT BOOL NET_DVR_GetDiskList(int userId, void *list) { return zeros(userId, list, 6152); }
EXPORT BOOL NET_DVR_GetTextInCFG(int userId, void *input, void *cfg) { return zeros(userId, cfg, 2572); }
EXPORT BOOL NET_DVR_GetRtspConfig(int userId, uint32_t command, void *cfg, uint32_t size) { return zeros(userId, cfg, size); }

/* ---- a channel's compression (NET_DVR_COMPRESSION_PARA, 144 bytes, laid out as NET_DVR_COMPRESSIONCFG_V30): the
   recorder keeps one per channel, the block NET_DVR_SET_COMPRESSCFG_V30 (1041) stores and GET (1040) answers (zeros
   until set); a channel outside the recorder's range is refused as its ability is ---- */
static BOOL compression_channel(int userId, int channel)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (channel < 1 || channel > devs[d].channels + 64) return fail(4);          /* NET_DVR_CHANNEL_ERROR */
    return 1;
}

EXPORT BOOL NET_DVR_GetCompressionPara(int userId, int channel, void *para)
{
    return compression_channel(userId, channel) && NET_DVR_GetDVRConfig(userId, 1040, channel, para, 144, NULL);
}

EXPORT BOOL NET_DVR_SetCompressionPara(int userId, int channel, const void *para)
{
    return compression_channel(userId, channel) && NET_DVR_SetDVRConfig(userId, 1041, channel, para, 144);
}

/* ---- the POS frame format (NET_DVR_FRAMEFORMAT_V30, 196 bytes): a block the recorder keeps as the others (zeros until
   set), under a key of the stand-in's own (FRAMEFORMAT, its SET one more), as no configuration command carries it ---- */
#define FRAMEFORMAT 0xff00
EXPORT BOOL NET_DVR_ClientGetframeformat(int userId, void *format) { return NET_DVR_GetDVRConfig(userId, FRAMEFORMAT, 0, format, 196, NULL); }
EXPORT BOOL NET_DVR_ClientSetframeformat(int userId, const void *format) { return NET_DVR_SetDVRConfig(userId, FRAMEFORMAT + 1, 0, format, 196); }

/* ---- the compression ability (COMPRESSIONCFG_ABILITY_V30, 0x403) of a channel of the recorder: what its
   encoder offers each of its streams (main, sub, event), in NET_DVR_COMPRESSIONCFG_ABILITY_V30's lists:
   stream types (type 0), the resolutions of each stream (1 main, 2 sub, 3 event), frame rates (4: all
   of them, then those each resolution allows, RelateResolution 1 for a main one, 3 for a sub one), bit
   rate types (5) and bit rates (6); the codes are those NET_DVR_COMPRESSIONCFG_V30 stores ---- */
typedef struct { int32_t value; char desc[16]; uint32_t rel; } DESC_NODE;                 /* NET_DVR_DESC_NODE */
typedef struct { uint32_t type, count; DESC_NODE node[256]; int32_t resolution, relate; } ABILITY_LIST;   /* NET_DVR_ABILITY_LIST */
typedef struct { int value; const char *name; int fastest; } CODE;      /* fastest: a resolution's first frame rate */

static const CODE streamTypes[] = { { 0, "Main Stream" }, { 1, "Sub Stream" }, { 2, "Event Stream" } };
/* DCIF (0) is also the resolution of a stream whose compression was never set (the recorder's zeros). */
static const CODE mainResolutions[] = { { 0, "DCIF" }, { 1, "CIF" }, { 3, "4CIF" }, { 19, "720P" }, { 27, "1080P", 1 } };
static const CODE subResolutions[] = { { 0, "DCIF" }, { 2, "QCIF" }, { 1, "CIF" } };
static const CODE frameRates[] = { { 0, "Full" }, { 14, "15" }, { 10, "10" }, { 6, "2" }, { 5, "1" } };
static const CODE bitrateTypes[] = { { 0, "Variable" }, { 1, "Constant" } };
static const CODE bitrates[] = { { 7, "128K" }, { 11, "256K" }, { 15, "512K" }, { 19, "1024K" }, { 23, "2048K" } };
#define COUNT(codes) (int)(sizeof codes / sizeof codes[0])

static void ability_list(ABILITY_LIST *list, uint32_t type, const CODE *codes, int count, int resolution, int relate)
{
    list->type = type; list->resolution = resolution; list->relate = relate;
    for (int i = 0; i < count; i++) {
        list->node[list->count].value = codes[i].value;
        strncpy(list->node[list->count++].desc, codes[i].name, sizeof list->node[0].desc - 1);
    }
}

static BOOL compression_ability(int d, const void *in, int inLength, char *out, int outLength)
{
    enum { LISTS = 7 + COUNT(mainResolutions) + COUNT(subResolutions) };
    if (!in || inLength < 4) return fail(17);
    int channel = *(const int *)in;
    if (channel < 1 || channel > devs[d].channels + 64) return fail(4);         /* NET_DVR_CHANNEL_ERROR */
    if (!out || outLength < 8 + LISTS * (int)sizeof(ABILITY_LIST)) return fail(43);
    memset(out, 0, outLength);
    ABILITY_LIST *list = (ABILITY_LIST *)(out + 8);
    ability_list(list++, 0, streamTypes, COUNT(streamTypes), 0, 0);
    ability_list(list++, 1, mainResolutions, COUNT(mainResolutions), 0, 0);
    ability_list(list++, 2, subResolutions, COUNT(subResolutions), 0, 0);
    ability_list(list++, 3, mainResolutions, COUNT(mainResolutions), 0, 0);
    ability_list(list++, 4, frameRates, COUNT(frameRates), 0, 0);
    for (int i = 0; i < COUNT(mainResolutions); i++)
        ability_list(list++, 4, frameRates + mainResolutions[i].fastest, COUNT(frameRates) - mainResolutions[i].fastest, mainResolutions[i].value, 1);
    for (int i = 0; i < COUNT(subResolutions); i++)
        ability_list(list++, 4, frameRates, COUNT(frameRates), subResolutions[i].value, 3);
    ability_list(list++, 5, bitrateTypes, COUNT(bitrateTypes), 0, 0);
    ability_list(list++, 6, bitrates, COUNT(bitrates), 0, 0);
    ((uint32_t *)out)[0] = (uint32_t)outLength;
    ((uint32_t *)out)[1] = LISTS;
    return 1;
}

/* Ability XML: the picture ability (DEVICE_VIDEOPIC_ABILITY, 14) of a camera with no OSD, motion,
   tampering or privacy options; the compression ability (above); other abilities are empty. */
EXPORT BOOL NET_DVR_GetDeviceAbility(int userId, int type, void *in, int inLength, char *out, int outLength)
{
    const char *xml = type == 14 ? "<VideoPicAbility version=\"2.0\"></VideoPicAbility>" : "";
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (type == 0x403) return compression_ability(d, in, inLength, out, outLength);
    if (!out || outLength <= (int)strlen(xml)) return fail(43);
    memset(out, 0, outLength);
    strcpy(out, xml);
    return 1;
}

/* ---- live view ---- */
EXPORT int NET_DVR_RealPlay_V30(int userId, void *clientInfo, void *callback, void *user, BOOL blocked)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17), -1;
    int channel = clientInfo ? *(int *)clientInfo : 0;
    if (channel < 1 || channel > devs[d].channels + 64) return fail(4), -1;      /* NET_DVR_CHANNEL_ERROR */
    int h = new_handle(H_LIVE, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = channel;
    return h;
}

EXPORT int NET_DVR_RealPlay_V40(int userId, void *previewInfo, void *callback, void *user)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17), -1;
    int h = new_handle(H_LIVE, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = previewInfo ? *(int *)previewInfo : 0;
    return h;
}

EXPORT BOOL NET_DVR_StopRealPlay(int h) { HANDLE *x = get_handle(h, H_LIVE); if (!x) return fail(17); player_stop(h); live_stop(h); x->used = 0; return 1; }

/* ---- JPEG capture: a grey picture (greyjpeg.h) of the asked size (NET_DVR_JPEGPARA PicSize 0
   CIF, 1 QCIF, 2 D1) ---- */
EXPORT BOOL NET_DVR_CaptureJPEGPicture_NEW(int userId, int channel, int16_t *jpegPara, uint8_t *buffer, uint32_t size, uint32_t *returned)
{
    static const int sizes[][2] = { { 352, 288 }, { 176, 144 }, { 704, 576 } };
    int d = session_dev(userId);
    if (d < 0) return fail(17);
    if (channel < 1 || channel > devs[d].channels + 64) return fail(4);
    int s = jpegPara && jpegPara[0] >= 0 && jpegPara[0] <= 2 ? jpegPara[0] : 0;
    uint32_t length = grey_jpeg(buffer, size, sizes[s][0], sizes[s][1]);
    if (!length) return fail(43);                                                           /* NET_DVR_NOENOUGH_BUF */
    if (returned) *returned = length;
    return 1;
}

/* ---- PTZ ---- */
static void track_move(int command, int stop)
{
    if (trackRecording && !stop && trackLength < MAX_TRACK) track[trackLength++] = command;
}

EXPORT BOOL NET_DVR_PTZControl(int h, int command, int stop)
{
    if (!get_handle(h, H_LIVE)) return fail(17);
    lastPtzCommand = command; lastPtzStop = stop; lastPtzSpeed = -1;
    track_move(command, stop);
    return 1;
}

EXPORT BOOL NET_DVR_PTZControlWithSpeed(int h, int command, int stop, int speed)
{
    if (!get_handle(h, H_LIVE)) return fail(17);
    lastPtzCommand = command; lastPtzStop = stop; lastPtzSpeed = speed;
    track_move(command, stop);
    return 1;
}

EXPORT BOOL NET_DVR_PTZControlWithSpeed_Other(int userId, int channel, int command, int stop, int speed)
{
    if (session_dev(userId) < 0) return fail(17);
    lastPtzCommand = command; lastPtzStop = stop; lastPtzSpeed = speed;
    track_move(command, stop);
    return 1;
}

/* PTZ track commands (PTZCruiseCodeEnum): 34 starts recording the track, 35 ends it, 36 runs it, its
   moves replayed one after the other (the last PTZ command is its last move, stopped). Out of that
   order, or run with no move recorded, they are refused (NET_DVR_ORDER_ERROR). */
EXPORT BOOL NET_DVR_PTZTrack(int h, int command)
{
    if (!get_handle(h, H_LIVE)) return fail(17);
    switch (command) {
    case 34: trackRecording = 1; trackLength = 0; return 1;
    case 35: if (!trackRecording) return fail(12); trackRecording = 0; return 1;
    case 36: if (trackRecording || !trackLength) return fail(12);
             lastPtzCommand = track[trackLength - 1]; lastPtzStop = 1; lastPtzSpeed = -1; return 1;
    }
    return fail(17);
}

EXPORT BOOL NET_DVR_PTZPreset(int h, int command, int index)
{
    if (!get_handle(h, H_LIVE)) return fail(17);
    lastPresetCommand = command; lastPresetIndex = index;
    return 1;
}

EXPORT BOOL NET_DVR_PTZPreset_Other(int userId, int channel, int command, int index)
{
    if (session_dev(userId) < 0) return fail(17);
    lastPresetCommand = command; lastPresetIndex = index;
    return 1;
}

/* ---- search ---- */
static int rec_matches(const REC *r, int d, const HANDLE *f)
{
    return r->dev == d && r->chan == f->chan && r->stop > f->from && r->start < f->to;
}

EXPORT int NET_DVR_FindFile_V30(int userId, FILECOND_V30 *cond)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17), -1;
    int h = new_handle(H_FIND, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = cond->channel;
    handles[h].from = to_epoch(&cond->start);
    handles[h].to = to_epoch(&cond->end);
    handles[h].next = 0;
    return h;
}

EXPORT int NET_DVR_FindFile_V40(int userId, FILECOND_V30 *cond) { return NET_DVR_FindFile_V30(userId, cond); }

/* 1000 file found, 1003 no more files (SearchResponse). */
EXPORT int NET_DVR_FindNextFile_V30(int h, FINDDATA_V30 *data)
{
    HANDLE *f = get_handle(h, H_FIND);
    if (!f) return fail(17), -1;
    int d = sessions[f->session].dev;
    for (; f->next < nrecs; f->next++) {
        REC *r = &recs[f->next];
        if (!rec_matches(r, d, f)) continue;
        memset(data, 0, sizeof *data);
        strncpy(data->fileName, r->name, sizeof data->fileName);
        from_epoch(r->start, &data->start);
        from_epoch(r->stop, &data->stop);
        data->fileSize = r->size;
        data->locked = (uint8_t)r->locked;
        data->fileType = r->type;
        f->next++;
        return 1000;
    }
    return 1003;
}

EXPORT int NET_DVR_FindClose_V30(int h)
{
    HANDLE *f = get_handle(h, H_FIND);
    if (!f && !(f = get_handle(h, H_EVENTFIND))) return fail(17);
    f->used = 0;
    return 1;
}

/* Text (POS) search: the stand-in's recordings carry no text, so the search of a channel's
   recordings (NET_DVR_FindNextFile_V30 on this handle) finds none. */
EXPORT int NET_DVR_FindFileByText(int userId, int32_t *cond)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    int h = new_handle(H_FIND, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = cond ? cond[0] : 0;
    handles[h].next = nrecs;
    return h;
}

/* ---- event search over the alarms raised: NET_DVR_SEARCH_EVENT_PARAM is major and minor type,
   start and end time, then at 184 the flags of the inputs (alarm input search, major 1) or of the
   channels (motion search, major 0) asked, 0-based ---- */
static uint8_t eventFlags[MAX_HANDLES][160];

static int event_major(int alarmType) { return alarmType == 0 ? 1 : alarmType == 3 ? 0 : -1; }   /* input, motion */

EXPORT int NET_DVR_FindFileByEvent(int userId, uint8_t *param)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    int h = new_handle(H_EVENTFIND, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = *(uint16_t *)param;                                                     /* the major type */
    handles[h].from = to_epoch((DVR_TIME *)(param + 4));
    handles[h].to = to_epoch((DVR_TIME *)(param + 28));
    memcpy(eventFlags[h], param + 184, sizeof eventFlags[h]);
    return h;
}

/* NET_DVR_SEARCH_EVENT_RET: major and minor type, start and end time, channels[64] at 52, then at 152
   the alarm result (input number, pre and post minutes, name). 1000 found, 1003 no more. */
EXPORT int NET_DVR_FindNextEvent(int h, uint8_t *ret)
{
    HANDLE *f = get_handle(h, H_EVENTFIND);
    if (!f) return fail(17), -1;
    int d = sessions[f->session].dev;
    for (; f->next < nevents; f->next++) {
        EVENT *e = &events[f->next];
        int index = e->channel - 1;
        if (e->dev != d || event_major(e->type) != f->chan || index < 0 || index >= 160 || !eventFlags[h][index]
            || e->when < f->from || e->when > f->to) continue;
        memset(ret, 0, 452);
        *(uint16_t *)ret = (uint16_t)f->chan;
        from_epoch(e->when, (DVR_TIME *)(ret + 4));
        from_epoch(e->when, (DVR_TIME *)(ret + 28));
        if (e->type == 3 && index < 64) ret[52 + index] = 1;
        if (e->type == 0) *(int32_t *)(ret + 152) = index;
        f->next++;
        return 1000;
    }
    return 1003;
}

static REC *rec_by_name(int d, const char *name)
{
    for (int i = 0; i < nrecs; i++) if (recs[i].dev == d && strcmp(recs[i].name, name) == 0) return &recs[i];
    return NULL;
}

EXPORT BOOL NET_DVR_LockFileByName(int userId, const char *name)
{
    int d = session_dev(userId); REC *r;
    if (d < 0) return fail(17);
    if (!(r = rec_by_name(d, name))) return fail(17);
    r->locked = 1;
    return 1;
}

EXPORT BOOL NET_DVR_UnlockFileByName(int userId, const char *name)
{
    int d = session_dev(userId); REC *r;
    if (d < 0) return fail(17);
    if (!(r = rec_by_name(d, name))) return fail(17);
    r->locked = 0;
    return 1;
}

/* ---- playback over the recordings: a virtual clock that advances while playing (goes back while reversed) ---- */
static time_t clock_at(const HANDLE *p, time_t now)
{
    if (p->paused || p->pos == 0) return p->cur;
    if (p->reverse) return p->cur - (now - p->pos) < p->from ? p->from : p->cur - (now - p->pos);
    return p->cur + (now - p->pos) > p->to ? p->to : p->cur + (now - p->pos);
}

static void advance(HANDLE *p)
{
    time_t now = time(NULL);
    p->cur = clock_at(p, now);
    p->pos = (int)now;
}

/* The first second at or after t that the playback's channel recorded within its range; 0 when none. */
static time_t first_recorded(int d, const HANDLE *p, time_t t)
{
    time_t first = 0;
    for (int r = 0; r < nrecs; r++) {
        time_t from = recs[r].start > t ? recs[r].start : t;
        if (rec_matches(&recs[r], d, p) && recs[r].stop > t && (!first || from < first)) first = from;
    }
    return first;
}

/* A recorder plays the recordings of the range from the first recorded second, and refuses a range with none. */
EXPORT int NET_DVR_PlayBackByTime(int userId, int channel, DVR_TIME *start, DVR_TIME *stop, void *window)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17), -1;
    int h = new_handle(H_PLAY, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = channel;
    handles[h].from = to_epoch(start);
    handles[h].to = to_epoch(stop);
    handles[h].paused = 1;
    if (!(handles[h].cur = first_recorded(d, &handles[h], handles[h].from))) { handles[h].used = 0; return fail(33), -1; }   /* NET_DVR_NOSPECFILE */
    return h;
}

/* NET_DVR_VOD_PARA: size, stream info (size, id[32], channel at 40, res[32]), begin time at 76, end time at 100. */
EXPORT int NET_DVR_PlayBackByTime_V40(int userId, uint8_t *vodPara)
{
    return NET_DVR_PlayBackByTime(userId, *(int32_t *)(vodPara + 40), (DVR_TIME *)(vodPara + 76), (DVR_TIME *)(vodPara + 100), NULL);
}

/* NET_DVR_PLAYCOND: channel at 0, start time at 4, stop time at 28; plays backwards from the earlier of the last recorded second and the stop time. */
EXPORT int NET_DVR_PlayBackReverseByTime_V40(int userId, void *window, uint8_t *playCond)
{
    int h = NET_DVR_PlayBackByTime(userId, *(int32_t *)playCond, (DVR_TIME *)(playCond + 4), (DVR_TIME *)(playCond + 28), NULL);
    if (h < 0) return -1;
    handles[h].reverse = 1;
    handles[h].cur = handles[h].from;
    for (int r = 0; r < nrecs; r++)
        if (rec_matches(&recs[r], sessions[handles[h].session].dev, &handles[h]) && recs[r].stop - 1 > handles[h].cur)
            handles[h].cur = recs[r].stop - 1 < handles[h].to ? recs[r].stop - 1 : handles[h].to;
    return h;
}

static BOOL playback_control(int h, int code, uint32_t in, void *out)
{
    HANDLE *p = get_handle(h, H_PLAY);
    if (!p) return fail(17);
    advance(p);
    switch (code) {
    case 1: case 4: case 7: p->paused = 0; break;                           /* Play, Restart, Normal */
    case 3: p->paused = 1; break;                                           /* Pause */
    case 8: p->paused = 1; if (p->reverse ? p->cur > p->from : p->cur < p->to) p->cur += p->reverse ? -1 : 1; break;   /* one frame, in the playback's direction */
    case 12: p->cur = p->from + (time_t)((p->to - p->from) * (int64_t)in / 100); break;   /* position set (percent) */
    case 13:                                                                /* position get (percent) */
        if (out) *(int *)out = p->to > p->from ? (int)((p->cur - p->from) * 100 / (p->to - p->from)) : 100;
        break;
    case 14: if (out) *(uint32_t *)out = (uint32_t)(p->cur - p->from); break;   /* played seconds */
    case 26: p->cur = p->from + in; break;                                  /* set time (seconds) */
    case 29: case 30: p->reverse = code == 30; break;                       /* forward, reverse */
    default: break;
    }
    return 1;
}

static BOOL download_start(int h);

/* On a download handle: NET_DVR_PLAYSTART (1) starts it. */
EXPORT BOOL NET_DVR_PlayBackControl(int h, int code, uint32_t in, void *out)
{
    if (get_handle(h, H_FILE)) return code == 1 ? download_start(h) : fail(17);
    return playback_control(h, code, in, out);
}

EXPORT BOOL NET_DVR_PlayBackControl_V40(int h, int code, void *in, int inLen, void *out, int outLen)
{
    if (get_handle(h, H_FILE)) return code == 1 || code == 153 ? download_start(h) : fail(17);   /* 153: the MV sync download */
    if (code == 26 && in && inLen >= (int)sizeof(DVR_TIME)) {               /* set absolute time */
        HANDLE *p = get_handle(h, H_PLAY);
        if (!p) return fail(17);
        advance(p);
        time_t next = first_recorded(sessions[p->session].dev, p, to_epoch((DVR_TIME *)in));
        p->cur = next ? next : to_epoch((DVR_TIME *)in);                   /* on to the next recorded second */
        return 1;
    }
    return playback_control(h, code, in && inLen >= 4 ? *(uint32_t *)in : 0, out);
}

EXPORT BOOL NET_DVR_GetPlayBackOsdTime(int h, DVR_TIME *osd)
{
    HANDLE *p = get_handle(h, H_PLAY);
    if (!p) return fail(17);
    advance(p);
    from_epoch(p->cur, osd);
    return 1;
}

EXPORT BOOL NET_DVR_StopPlayBack(int h) { HANDLE *p = get_handle(h, H_PLAY); if (!p) return fail(17); player_stop(h); live_stop(h); p->used = 0; return 1; }

/* ---- export: a download copies the recorded seconds of the asked channels and range into the
   caller's file, one CLIP_PACKET a second (channel and time), in ten steps on the SDK's download
   thread once started (NET_DVR_PLAYSTART, or 153 of the MV sync download); NET_DVR_GetDownloadPos
   and the sync download callback tell the percent written; a range in which no asked channel
   recorded is refused (NET_DVR_NOFILE) ---- */
typedef struct { int32_t magic; int32_t channel; DVR_TIME time; } CLIP_PACKET;
#define CLIP_MAGIC 0x50494c43                                                                /* "CLIP" */
typedef struct { uint32_t size; uint8_t percent, error, res[2]; uint32_t fileNo; char path[256]; uint8_t offsets[160]; } SYNC_STATUS;   /* NET_DVR_SYNCDOWNLOAND_STATUS */
typedef void (*SYNCDOWNLOADCallBack)(int handle, SYNC_STATUS *status, int user);

static struct { FILE *file; char path[256]; uint64_t chans; volatile int percent; int started; volatile int stop; pthread_t thread;
                SYNCDOWNLOADCallBack callback; int user; } downloads[MAX_HANDLES];

static int recorded(int d, int chan, time_t t)
{
    for (int i = 0; i < nrecs; i++) if (recs[i].dev == d && recs[i].chan == chan && recs[i].start <= t && t < recs[i].stop) return 1;
    return 0;
}

static void *download_run(void *arg)
{
    int h = (int)(intptr_t)arg;
    HANDLE *f = &handles[h];
    int d = sessions[f->session].dev;
    for (int step = 1; step <= 10 && !downloads[h].stop; step++) {
        for (time_t until = f->from + (f->to - f->from) * step / 10; f->cur < until; f->cur++)
            for (int c = 1; c <= 64; c++) {
                if (!(downloads[h].chans >> (c - 1) & 1) || !recorded(d, c, f->cur)) continue;
                CLIP_PACKET packet = { CLIP_MAGIC, c };
                from_epoch(f->cur, &packet.time);
                fwrite(&packet, sizeof packet, 1, downloads[h].file);
            }
        fflush(downloads[h].file);
        if (step == 10) { fclose(downloads[h].file); downloads[h].file = NULL; }
        downloads[h].percent = step * 10;
        if (downloads[h].callback) {
            SYNC_STATUS status; memset(&status, 0, sizeof status);
            status.size = sizeof status; status.percent = (uint8_t)(step * 10);
            strncpy(status.path, downloads[h].path, sizeof status.path - 1);
            downloads[h].callback(h, &status, downloads[h].user);
        }
        usleep(50000);
    }
    return NULL;
}

static void download_stop(int h)
{
    if (downloads[h].started) { downloads[h].stop = 1; pthread_join(downloads[h].thread, NULL); }
    if (downloads[h].file) fclose(downloads[h].file);
    memset(&downloads[h], 0, sizeof downloads[h]);
}

static int get_file(int userId, uint64_t chans, DVR_TIME *start, DVR_TIME *stop, const char *fileName)
{
    int d = session_dev(userId), any = 0;
    if (d < 0) return fail(17), -1;
    time_t from = to_epoch(start), to = to_epoch(stop);
    for (int i = 0; i < nrecs; i++)
        any |= recs[i].dev == d && recs[i].chan >= 1 && recs[i].chan <= 64 && (chans >> (recs[i].chan - 1) & 1) && recs[i].stop > from && recs[i].start < to;
    if (!any) return fail(33), -1;                                                            /* NET_DVR_NOFILE: nothing recorded there */
    int h = new_handle(H_FILE, userId);
    if (h < 0) return fail(5), -1;
    if (!fileName || !(downloads[h].file = fopen(fileName, "wb"))) { handles[h].used = 0; return fail(34), -1; }   /* NET_DVR_CREATEFILE_ERROR */
    strncpy(downloads[h].path, fileName, sizeof downloads[h].path - 1);
    downloads[h].chans = chans;
    handles[h].from = handles[h].cur = from;
    handles[h].to = to;
    return h;
}

EXPORT int NET_DVR_GetFileByTime(int userId, int channel, DVR_TIME *start, DVR_TIME *stop, const char *fileName)
{
    if (channel < 1 || channel > 64) return fail(4), -1;                                             /* NET_DVR_CHANNEL_ERROR */
    return get_file(userId, 1ULL << (channel - 1), start, stop, fileName);
}

/* NET_DVR_PLAYCOND: channel, start and stop time. A channel with the high bit set is a map of
   channels (bit 0 the first), as the MV sync download asks. */
EXPORT int NET_DVR_GetFileByTime_V40(int userId, const char *fileName, uint8_t *playCond)
{
    uint32_t channel = *(uint32_t *)playCond;
    if (channel & 0x80000000u) return get_file(userId, channel & 0x7fffffffu, (DVR_TIME *)(playCond + 4), (DVR_TIME *)(playCond + 28), fileName);
    return NET_DVR_GetFileByTime(userId, (int)channel, (DVR_TIME *)(playCond + 4), (DVR_TIME *)(playCond + 28), fileName);
}

/* HARD_DRIVE_METADATA_EXTRA (124 bytes) of an export file, from its packets: the map of its
   channels (bit 0 the first), their count, and the times of its first and last second. A clip cut
   from a drive's file (a 40-byte stream header, then the "$#VEH-B" metadata block) has it in its block. */
EXPORT BOOL NET_DVR_GetExtraMetaDataFromFile(const char *path, uint8_t *data)
{
    FILE *file = path ? fopen(path, "rb") : NULL;
    CLIP_PACKET packet, first, last;
    uint8_t head[40 + 16 + 124];
    int count = 0;
    uint32_t map = 0;
    if (!file) return fail(35);                                                               /* NET_DVR_OPENFILE_ERROR */
    if (fread(head, sizeof head, 1, file) == 1 && memcmp(head + 40, "$#VEH-B", 8) == 0) {
        memcpy(data, head + 56, 124);
        fclose(file);
        return 1;
    }
    rewind(file);
    memset(data, 0, 124);
    while (fread(&packet, sizeof packet, 1, file) == 1 && packet.magic == CLIP_MAGIC) {
        if (count++ == 0) first = packet;
        last = packet;
        if (packet.channel <= 32) map |= 1u << (packet.channel - 1);
    }
    fclose(file);
    if (!count) return fail(35);
    memcpy(data, &map, 4);
    data[8] = (uint8_t)__builtin_popcount(map);
    memcpy(data + 12, &first.time, sizeof first.time);
    memcpy(data + 36, &last.time, sizeof last.time);
    return 1;
}

static BOOL download_start(int h)
{
    if (downloads[h].started) return 1;
    downloads[h].started = 1;
    pthread_create(&downloads[h].thread, NULL, download_run, (void *)(intptr_t)h);
    return 1;
}

EXPORT int NET_DVR_SetSyncDownloadCallBack(int h, SYNCDOWNLOADCallBack callback, int user)
{
    if (!get_handle(h, H_FILE)) return fail(17), -1;
    downloads[h].callback = callback; downloads[h].user = user;
    return 1;
}

EXPORT int NET_DVR_GetDownloadPos(int h) { return get_handle(h, H_FILE) ? downloads[h].percent : (fail(17), -1); }
EXPORT BOOL NET_DVR_StopGetFile(int h) { HANDLE *f = get_handle(h, H_FILE); if (!f) return fail(17); download_stop(h); f->used = 0; return 1; }

/* ---- firmware upgrade: done at once; a missing or empty file is refused ---- */
EXPORT int NET_DVR_Upgrade(int userId, const char *fileName)
{
    FILE *file;
    long size;
    if (session_dev(userId) < 0) return fail(17), -1;
    if (!fileName || !(file = fopen(fileName, "rb"))) return fail(35), -1;                     /* NET_DVR_OPENFILE_ERROR */
    fseek(file, 0, SEEK_END); size = ftell(file); fclose(file);
    if (size <= 0) return fail(39), -1;                                                        /* NET_DVR_FILEFORMAT_ERROR */
    return new_handle(H_UPGRADE, userId);
}
EXPORT int NET_DVR_GetUpgradeProgress(int h) { return get_handle(h, H_UPGRADE) ? 100 : -1; }
EXPORT int NET_DVR_GetUpgradeState(int h) { return get_handle(h, H_UPGRADE) ? 1 : -1; }
EXPORT BOOL NET_DVR_CloseUpgradeHandle(int h) { HANDLE *u = get_handle(h, H_UPGRADE); if (!u) return fail(17); u->used = 0; return 1; }

/* ---- remote test (the EzDDNS test of the network screen): finished at once ---- */
EXPORT int NET_DVR_StartRemoteTest(int userId, int command)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    return new_handle(H_REMOTETEST, userId);
}

/* Writes the test state: 2 (finished, HikvisionManager.TestProgress.TPS_FINISH). */
EXPORT BOOL NET_DVR_GetRemoteTestProgress(int h, int32_t *state)
{
    if (!get_handle(h, H_REMOTETEST)) return fail(17);
    *state = 2;
    return 1;
}

EXPORT BOOL NET_DVR_StopRemoteTest(int h) { HANDLE *t = get_handle(h, H_REMOTETEST); if (!t) return fail(17); t->used = 0; return 1; }

/* ---- remote configuration, searches, and long operations the drivers poll ---- */
/* N+1 (hot spare) groups: a hot spare backs up working recorders. NET_DVR_RemoteControl adds a
   link (6216, NET_DVR_N_PLUS_ONE_DEVICE_PARAM: size, then NET_DVR_ADD_PARAM: IP, password, add
   type 1 from the spare / 0 from the working recorder) or deletes one (6217: the other's IP); a
   link is kept as a settings block of the spare (command 6216, channel the working recorder). */
static void npo_link(int spare, int work, int on)
{
    BLOB *b = find_blob(spare, 6216, work);
    if (!b && on && nblobs < MAX_BLOBS) { b = &blobs[nblobs++]; b->dev = spare; b->cmd = 6216; b->chan = work; b->data = malloc(1); }
    if (b) b->size = (uint32_t)on;
}

static int npo_linked(int spare, int work) { BLOB *b = find_blob(spare, 6216, work); return b && b->size; }

static int dev_by_ip(const char *ip, int self)
{
    for (int e = 0; e < MAX_DEVS; e++) if (devs[e].used && e != self && strncmp(devs[e].ip, ip, 16) == 0) return e;
    return -1;
}

EXPORT BOOL NET_DVR_RemoteControl(int userId, uint32_t command, uint8_t *in, uint32_t inSize)
{
    int d = session_dev(userId), e;
    if (d < 0) return fail(17);
    if (command != 6216 && command != 6217) return 1;                                         /* others: accepted */
    if (!in || inSize < 229 || (e = dev_by_ip((const char *)in + 4, d)) < 0) return fail(17);
    if (command == 6217) { npo_link(d, e, 0); npo_link(e, d, 0); return 1; }
    if (strncmp(devs[e].pass, (const char *)in + 148, 16) != 0) return fail(1);               /* the other's password */
    if (in[164] == 1) npo_link(d, e, 1); else npo_link(e, d, 1);
    return 1;
}

/* The N+1 work mode a recorder was set to (NET_DVR_N_PLUS_ONE_WORK_MODE_CFG, 6169/6168): 1 hot spare. */
static int npo_spare(int d) { BLOB *b = find_blob(d, 6168, 0); return b && b->size > 4 && b->data[4] == 1; }

/* A remote configuration of a session: the N+1 device status list (6222), the MV metadata
   download (21303, none: the recordings hold no metadata). The list (NET_DVR_N_PLUS_ONE_DEVICE_INFO:
   size, the device at 4, its type at 212, 0 working, 1 redundant): a hot spare lists the working
   recorders (every other one in normal mode: online, its model, monitored when this one spares it);
   a recorder in normal mode lists itself, then its spares. 1000 an entry, then
   NET_SDK_GET_NEXT_STATUS_FINISH (1002). */
EXPORT int NET_DVR_StartRemoteConfig(int userId, uint32_t command, void *in, uint32_t inSize, void *callback, void *user)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    int h = new_handle(H_REMOTECONFIG, userId);
    if (h >= 0) handles[h].chan = (int)command;
    return h;
}

EXPORT int NET_DVR_GetNextRemoteConfig(int h, uint8_t *out, uint32_t size)
{
    HANDLE *r = get_handle(h, H_REMOTECONFIG);
    if (!r) return fail(17), -1;
    int d = sessions[r->session].dev, spare = npo_spare(d);
    for (; r->chan == 6222 && r->next < 2 * MAX_DEVS; r->next++) {
        int e = r->next % MAX_DEVS, redundant = r->next >= MAX_DEVS;
        if (!devs[e].used || (redundant ? spare || !npo_linked(e, d) : spare ? e == d || npo_spare(e) : e != d)) continue;
        if (size < 340) return fail(43), -1;
        memset(out, 0, 340);
        *(uint32_t *)out = 340;
        strncpy((char *)out + 4, devs[e].ip, 15);
        if (redundant) *(uint16_t *)(out + 148) = (uint16_t)devs[e].port;
        else { out[148] = 1; out[152] = (uint8_t)(spare && npo_linked(d, e)); memcpy(out + 156, devs[e].serial, 7); }
        out[212] = (uint8_t)redundant;
        r->next++;
        return 1000;
    }
    return 1002;
}

EXPORT BOOL NET_DVR_StopRemoteConfig(int h) { HANDLE *r = get_handle(h, H_REMOTECONFIG); if (!r) return fail(17); r->used = 0; return 1; }
/* 1: the upload (alarm sound file) is complete. */
EXPORT int NET_DVR_GetUploadFileState(int h) { return 1; }
/* ---- smart (motion) search of a channel (NET_DVR_SMART_SEARCH_PARAM: channel, start time at 4, end
   time at 28): the motion alarms the channel raised in the range, each as NET_DVR_SMART_SEARCH_RET
   (start and end time); 1000 found, 1003 no more ---- */
EXPORT int NET_DVR_SmartSearch(int userId, uint8_t *param)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    int h = new_handle(H_SMARTSEARCH, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = param[0];
    handles[h].from = to_epoch((DVR_TIME *)(param + 4));
    handles[h].to = to_epoch((DVR_TIME *)(param + 28));
    return h;
}

EXPORT int NET_DVR_SearchNextInfo(int h, uint8_t *ret)
{
    HANDLE *f = get_handle(h, H_SMARTSEARCH);
    if (!f) return fail(17), -1;
    int d = sessions[f->session].dev;
    for (; f->next < nevents; f->next++) {
        EVENT *e = &events[f->next];
        if (e->dev != d || e->type != 3 || e->channel != f->chan || e->when < f->from || e->when > f->to) continue;
        memset(ret, 0, 112);
        from_epoch(e->when, (DVR_TIME *)ret);
        from_epoch(e->when, (DVR_TIME *)(ret + 24));
        f->next++;
        return 1000;
    }
    return 1003;
}

EXPORT BOOL NET_DVR_StopSearch(int h) { HANDLE *f = get_handle(h, H_SMARTSEARCH); if (!f) return fail(17); f->used = 0; return 1; }

/* ---- log search: the alarms raised (major type 1 Alarm; minor 1 input, 3 motion start) in the
   range, by major type (mode 0, 0 all) or by major and minor type (mode 1), each as NET_DVR_LOG_V30
   (time, major and minor type, channel at 212, alarm input at 220); 1000 found, 1003 no more ---- */
static int log_minor(int alarmType) { return alarmType == 0 ? 1 : alarmType == 3 ? 3 : -1; }

EXPORT int NET_DVR_FindDVRLog_V30(int userId, int mode, uint32_t major, uint32_t minor, DVR_TIME *start, DVR_TIME *end, BOOL smart)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    int h = new_handle(H_LOGFIND, userId);
    if (h < 0) return fail(5), -1;
    handles[h].chan = major > 1 ? -1 : mode == 1 && minor != 0 ? (int)minor : 0;             /* the minor asked, 0 any, -1 none */
    handles[h].from = to_epoch(start);
    handles[h].to = to_epoch(end);
    return h;
}

EXPORT int NET_DVR_FindNextLog_V30(int h, uint8_t *log)
{
    HANDLE *f = get_handle(h, H_LOGFIND);
    if (!f) return fail(17), -1;
    int d = sessions[f->session].dev;
    for (; f->next < nevents && f->chan >= 0; f->next++) {
        EVENT *e = &events[f->next];
        int minor = log_minor(e->type);
        if (e->dev != d || minor < 0 || (f->chan && minor != f->chan) || e->when < f->from || e->when > f->to) continue;
        memset(log, 0, 232);
        from_epoch(e->when, (DVR_TIME *)log);
        *(uint32_t *)(log + 24) = 1;
        *(uint32_t *)(log + 28) = (uint32_t)minor;
        *(uint32_t *)(log + (e->type == 0 ? 220 : 212)) = (uint32_t)e->channel;
        f->next++;
        return 1000;
    }
    return 1003;
}

EXPORT BOOL NET_DVR_FindLogClose_V30(int h) { HANDLE *f = get_handle(h, H_LOGFIND); if (!f) return fail(17); f->used = 0; return 1; }

/* ---- device log download (command 99, NET_MV_LOG_DOWNLOAD_COND: size, start and end time): a
   line a raised alarm of the range, written at once; the download is then complete (1) ---- */
EXPORT int NET_DVR_StartDownload(int userId, uint32_t command, uint8_t *cond, uint32_t condSize, const char *fileName)
{
    int d = session_dev(userId);
    if (d < 0) return fail(17), -1;
    if (command != 99 || condSize < 52) return fail(17), -1;
    FILE *file = fileName ? fopen(fileName, "w") : NULL;
    if (!file) return fail(34), -1;
    time_t from = to_epoch((DVR_TIME *)(cond + 4)), to = to_epoch((DVR_TIME *)(cond + 28));
    for (int i = 0; i < nevents; i++) {
        EVENT *e = &events[i];
        if (e->dev != d || e->when < from || e->when > to) continue;
        DVR_TIME t; from_epoch(e->when, &t);
        fprintf(file, "%04d-%02d-%02d %02d:%02d:%02d,%s,%d\n", t.year, t.month, t.day, t.hour, t.minute, t.second,
                e->type == 0 ? "Alarm input" : e->type == 2 ? "Video loss" : e->type == 3 ? "Motion" : "Alarm", e->channel);
    }
    fclose(file);
    return new_handle(H_LOGDOWNLOAD, userId);
}

EXPORT int NET_DVR_GetDownloadState(int h, int32_t *progress)
{
    if (!get_handle(h, H_LOGDOWNLOAD)) return fail(17), -1;
    if (progress) *progress = 100;
    return 1;
}

EXPORT BOOL NET_DVR_StopDownload(int h) { HANDLE *l = get_handle(h, H_LOGDOWNLOAD); if (!l) return fail(17); l->used = 0; return 1; }

/* ---- alarms ---- */
EXPORT BOOL NET_DVR_SetDVRMessageCallBack_V30(MSGCallBack callback, void *user) { msgCallback = callback; msgUser = user; return 1; }

EXPORT int NET_DVR_StartListen_V30(const char *ip, int port, MSGCallBack callback, void *user)
{
    if (callback) { msgCallback = callback; msgUser = user; }
    return new_handle(H_LISTEN, -1);
}

EXPORT BOOL NET_DVR_StopListen_V30(int h) { HANDLE *l = get_handle(h, H_LISTEN); if (!l) return fail(17); l->used = 0; return 1; }

EXPORT int NET_DVR_SetupAlarmChan_V30(int userId)
{
    if (session_dev(userId) < 0) return fail(17), -1;
    return new_handle(H_ALARMCHAN, userId);
}

EXPORT BOOL NET_DVR_CloseAlarmChan_V30(int h) { HANDLE *a = get_handle(h, H_ALARMCHAN); if (!a) return fail(17); a->used = 0; return 1; }

/* ---- the other calls the drivers make: accepted, nothing to keep ---- */
EXPORT int NET_DVR_AddDVR_V30(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_ClientAudioStart_V30(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_ClientAudioStop(void) { return 1; }
EXPORT int NET_DVR_CloseSoundShare(intptr_t a0) { return 1; }
EXPORT int NET_DVR_FocusOnePush(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_OpenSoundShare(intptr_t a0) { return 1; }
EXPORT int NET_DVR_PlayBackEnableIVS(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_PlayBackSetDisplayRegion(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4) { return 1; }
EXPORT int NET_DVR_RealplayEnableIVS(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_RealplaySetDisplayRegion(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4) { return 1; }
EXPORT int NET_DVR_ResetLens(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_SetAudioMode(intptr_t a0) { return 1; }
EXPORT int NET_DVR_SetRtspConfig(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3) { return 1; }
EXPORT int NET_DVR_SetSyncGroup(intptr_t a0, intptr_t a1) { return 1; }
EXPORT int NET_DVR_SetTextInCFG(intptr_t a0, intptr_t a1, intptr_t a2) { return 1; }
EXPORT int NET_DVR_StartUploadFile(intptr_t a0, intptr_t a1) { return 0; }
EXPORT int NET_DVR_StartVoiceCom_V30(intptr_t a0, intptr_t a1, intptr_t a2, intptr_t a3, intptr_t a4) { return 0; }
EXPORT int NET_DVR_StopUploadFile(intptr_t a0) { return 1; }
EXPORT int NET_DVR_StopVoiceCom(intptr_t a0) { return 1; }

/* ---- the SDK's own player of a playback: the PlayCtrl.dll port (NET_DVR_GetPlayBackPlayerIndex)
   the SDK opens with the stream header and feeds in real time, one packet each 40 ms holding the
   playback clock's time (read back by PlayM4_GetSystemTime of playctrl_stream.c); the stream
   header and a first packet of stream data also go to the play data callback as soon as one is set,
   and the packets after them as a live view's live data ---- */
#include <dlfcn.h>

typedef void (*PLAYDATACallBack)(int handle, uint32_t type, void *buffer, uint32_t size, intptr_t user);
typedef struct { int32_t magic; int32_t year, month, day, hour, minute, second, ms; } PLAY_PACKET;   /* playctrl_stream.c */

static struct { int open, port; pthread_t thread; volatile int stop; } players[MAX_HANDLES];
static const char streamHeader[40] = "IMKH";
static int (*playGetPort)(int *);
static int (*playOpenStream)(intptr_t, const void *, intptr_t, uint32_t);
static int (*playInputData)(intptr_t, const void *, intptr_t);
static int (*playFreePort)(intptr_t);
static int (*playGetBMP)(intptr_t, uint8_t *, uint32_t, uint32_t *);

/* PlayCtrl.dll from this library's own folder (the one the drivers load). */
static int load_playctrl(void)
{
    void *lib;
    if (playInputData) return 1;
    if (!(lib = open_sibling("PlayCtrl.dll"))) return 0;
    playGetPort = (int (*)(int *))dlsym(lib, "PlayM4_GetPort");
    playOpenStream = (int (*)(intptr_t, const void *, intptr_t, uint32_t))dlsym(lib, "PlayM4_OpenStream");
    playFreePort = (int (*)(intptr_t))dlsym(lib, "PlayM4_FreePort");
    playInputData = (int (*)(intptr_t, const void *, intptr_t))dlsym(lib, "PlayM4_InputData");
    playGetBMP = (int (*)(intptr_t, uint8_t *, uint32_t, uint32_t *))dlsym(lib, "PlayM4_GetBMP");
    return playGetPort && playOpenStream && playFreePort && playInputData && playGetBMP;
}

/* One packet of the clock: a live view's is the recorder's clock; a playback's is its clock read
   without moving it, the time reached and on from there while playing. */
static PLAY_PACKET clock_packet(int h)
{
    HANDLE *p = &handles[h];
    DVR_TIME d; from_epoch(p->kind == H_LIVE ? time(NULL) : clock_at(p, time(NULL)), &d);
    return (PLAY_PACKET){ 0x54534448, d.year, d.month, d.day, d.hour, d.minute, d.second, 0 };
}

static void player_feed(int h)
{
    PLAY_PACKET packet = clock_packet(h);
    playInputData(players[h].port, &packet, sizeof packet);
}

static void *player_run(void *arg)
{
    int h = (int)(intptr_t)arg;
    while (!players[h].stop) {
        usleep(40000);
        player_feed(h);
    }
    return NULL;
}

static void player_stop(int h)
{
    if (!players[h].open) return;
    players[h].stop = 1;
    pthread_join(players[h].thread, NULL);
    playFreePort(players[h].port);
    players[h].open = 0;
}

static int player_port(int h)
{
    if (!players[h].open) {
        int port = -1;
        if (!load_playctrl() || !playGetPort(&port) || !playOpenStream(port, streamHeader, sizeof streamHeader, 0)) return fail(41), -1;
        players[h].port = port; players[h].stop = 0; players[h].open = 1;
        player_feed(h);
        pthread_create(&players[h].thread, NULL, player_run, (void *)(intptr_t)h);
    }
    return players[h].port;
}

EXPORT int NET_DVR_GetPlayBackPlayerIndex(int h)
{
    if (!get_handle(h, H_PLAY)) return fail(17), -1;
    return player_port(h);
}

/* The SDK's player of a live view, fed with the recorder's clock. */
EXPORT int NET_DVR_GetRealPlayerIndex(int h)
{
    if (!get_handle(h, H_LIVE)) return fail(17), -1;
    return player_port(h);
}

/* The picture of a live view, as its player's bitmap, into a file. */
EXPORT BOOL NET_DVR_CapturePicture(int h, const char *fileName)
{
    static uint8_t bitmap[1 << 20];
    uint32_t size = 0;
    FILE *file;
    if (!get_handle(h, H_LIVE)) return fail(17);
    int port = player_port(h);
    if (port < 0 || !playGetBMP(port, bitmap, sizeof bitmap, &size)) return fail(41);
    if (!fileName || !(file = fopen(fileName, "wb"))) return fail(34);
    fwrite(bitmap, 1, size, file);
    fclose(file);
    return 1;
}

/* ---- the live data of a live view, once asked for: the stream header, then one packet each 40 ms
   holding the recorder's clock, on the view's data thread, to the real data callback and into the
   file of NET_DVR_SaveRealData until NET_DVR_StopSaveRealData; both end with the view ---- */
static struct { int running, header, user; PLAYDATACallBack callback; FILE *file; pthread_t thread; volatile int stop; } lives[MAX_HANDLES];
static pthread_mutex_t liveLock = PTHREAD_MUTEX_INITIALIZER;

static void *live_run(void *arg)
{
    int h = (int)(intptr_t)arg;
    while (!lives[h].stop) {
        usleep(40000);
        PLAY_PACKET packet = clock_packet(h);
        pthread_mutex_lock(&liveLock);
        PLAYDATACallBack callback = lives[h].callback;
        int user = lives[h].user, header = lives[h].header;
        lives[h].header = 0;
        if (lives[h].file) fwrite(&packet, sizeof packet, 1, lives[h].file);
        pthread_mutex_unlock(&liveLock);
        if (callback && header) callback(h, 1, (void *)streamHeader, sizeof streamHeader, user);   /* NET_DVR_SYSHEAD */
        if (callback) callback(h, 2, &packet, sizeof packet, user);                                /* NET_DVR_STREAMDATA */
    }
    return NULL;
}

/* Under liveLock. */
static void live_start(int h)
{
    if (lives[h].running) return;
    lives[h].running = 1; lives[h].stop = 0;
    pthread_create(&lives[h].thread, NULL, live_run, (void *)(intptr_t)h);
}

static void live_stop(int h)
{
    pthread_mutex_lock(&liveLock);
    int running = lives[h].running;
    lives[h].running = 0;
    pthread_mutex_unlock(&liveLock);
    if (!running) return;
    lives[h].stop = 1;
    pthread_join(lives[h].thread, NULL);
    if (lives[h].file) fclose(lives[h].file);
    memset(&lives[h], 0, sizeof lives[h]);
}

EXPORT BOOL NET_DVR_SetRealDataCallBack(int h, PLAYDATACallBack callback, int user)
{
    if (!get_handle(h, H_LIVE)) return fail(17);
    pthread_mutex_lock(&liveLock);
    lives[h].callback = callback; lives[h].user = user; lives[h].header = 1;
    if (callback) live_start(h);
    pthread_mutex_unlock(&liveLock);
    return 1;
}

/* A playback's data: the header and a first packet at once, then its packets on its data thread as a live view's. */
EXPORT BOOL NET_DVR_SetPlayDataCallBack(int h, PLAYDATACallBack callback, int user)
{
    if (!get_handle(h, H_PLAY)) return fail(17);
    PLAY_PACKET packet = clock_packet(h);
    if (callback) callback(h, 1, (void *)streamHeader, sizeof streamHeader, user);   /* NET_DVR_SYSHEAD */
    if (callback) callback(h, 2, &packet, sizeof packet, user);                      /* NET_DVR_STREAMDATA */
    pthread_mutex_lock(&liveLock);
    lives[h].callback = callback; lives[h].user = user; lives[h].header = 0;
    if (callback) live_start(h);
    pthread_mutex_unlock(&liveLock);
    return 1;
}

EXPORT BOOL NET_DVR_SaveRealData(int h, const char *fileName)
{
    FILE *file;
    if (!get_handle(h, H_LIVE)) return fail(17);
    if (lives[h].file) return fail(12);                                                        /* NET_DVR_ORDER_ERROR: saving already */
    if (!fileName || !(file = fopen(fileName, "wb"))) return fail(34);                          /* NET_DVR_CREATEFILE_ERROR */
    fwrite(streamHeader, sizeof streamHeader, 1, file);
    pthread_mutex_lock(&liveLock);
    lives[h].file = file;
    live_start(h);
    pthread_mutex_unlock(&liveLock);
    return 1;
}

EXPORT BOOL NET_DVR_StopSaveRealData(int h)
{
    if (!get_handle(h, H_LIVE)) return fail(17);
    pthread_mutex_lock(&liveLock);
    FILE *file = lives[h].file;
    lives[h].file = NULL;
    pthread_mutex_unlock(&liveLock);
    if (!file) return fail(12);                                                                 /* NET_DVR_ORDER_ERROR: not saving */
    fclose(file);
    return 1;
}
