/* Stand-in for the EverFocus mobile recorder SDK SdkShell.dll (MV3000 family): the entry points
 * Mv3PlusInterop.cs declares and the Mv3Plus drivers call. It keeps what a recorder would hold
 * (its login, the recordings made for the test, the stream and play position each connection
 * asked for, the hard drives a caddy holds) and answers from it; it renders and records nothing. The StandIn*
 * functions are the test's handles on that state (set the login, add a recording or a drive, mount a drive, send
 * a metadata block). */
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

typedef int (*status_cb)(void *hInstance, void *hDevice, int iType, void **pData);
typedef int (*meta_cb)(void *hInstance, void *hDevice, int iMetaType, void **pMetadata);

/* Layout of OpenDeviceParam as the managed code marshals it. */
typedef struct { char szUrl[72]; unsigned short usWebPort; char szUID[20]; char szPWD[20]; char szReserve[6]; } device_param;
typedef struct { unsigned int dwModal; device_param device; } connection_param;
typedef struct { unsigned int dwDeviceType; unsigned int dwModal; connection_param mDvrParam; unsigned int dwDiskID; char szFileName[512]; } open_param;

#pragma pack(push, 1)
typedef struct { int AlarmIndex; int VehicleIndex; unsigned char mode, range, gps_inout, gps_lat1_sn; unsigned int gps_lat1;
                 unsigned char gps_lon1_ew; unsigned int gps_lon1; unsigned char gps_lat2_sn; unsigned int gps_lat2;
                 unsigned char gps_lon2_ew; unsigned int gps_lon2; } meta_search_param;
typedef struct { unsigned int StartTime, EndTime, chnmap; unsigned char v_index, a_index; signed char offset; unsigned char dst;
                 unsigned char priority; unsigned int uiEventType; unsigned char ucPre, ucPost; } search_result;
#pragma pack(pop)
typedef struct { unsigned int date, time, latitude, longitude; unsigned short speed, course, mag;
                 unsigned char mag_ew, valid, lat_sn, lon_ew, mode, con; char reserve[4]; } gps_info;
/* HardDriveAdvanceInfo, HardDriveBasicInfo and VehicleTable as the managed code reads them. */
typedef struct { unsigned int Product, ModelName, ChannelCount, FirmwareVersion, AvFormat, StartTime, EndTime, VideoMap, AudioMap;
                 char VehicleId[16]; char SerialNumber[32]; unsigned char InputDescription[128]; unsigned char HddSerialNumber[16];
                 int TimezoneStartOffset, TimezoneEndOffset; unsigned int StartDaylightSavings, EndDaylightSavings; } hdd_advance_info;
#pragma pack(push, 1)
typedef struct { unsigned int DiskNumber, DiskSizeInGb; } hdd_basic_info;
typedef struct { unsigned int StartTime, EndTime; unsigned short VehicleIndex; char VehicleName[16]; unsigned char Reserv[6]; } vehicle_table;
typedef struct { unsigned int AlarmMap; unsigned char VehicleId[16]; gps_info Gps; unsigned char GSensor[6]; } device_metadata;
#pragma pack(pop)

#define MAX_RECORDINGS 64
#define MAX_DEVICES 64
#define MAX_DISKS 8
#define MODEL_HDD 0x0400

typedef struct { unsigned int number, size_gb, start, end, video_map; char vehicle[16]; } disk;

typedef struct {
    int used, open, view;
    unsigned int type, model, disk_id;
    unsigned int video_map, audio_map, stream_ctrl, speed;
    int play_time;
    search_result results[MAX_RECORDINGS];
    int result_count;
} device;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char login_user[20] = "admin", login_password[20] = "1234";
static search_result recordings[MAX_RECORDINGS];
static int recording_count;
static device devices[MAX_DEVICES];
static disk disks[MAX_DISKS];
static int disk_count;
static status_cb on_status;
static meta_cb on_metadata;
static int renders;

/* ---- stand-in controls used by the tests ---- */
void StandInSetLogin(const char *user, const char *password)
{
    strncpy(login_user, user, sizeof login_user - 1);
    strncpy(login_password, password, sizeof login_password - 1);
}

void StandInAddRecording(unsigned int start, unsigned int end, unsigned int channelMap, unsigned int eventType, unsigned char priority, unsigned char alarmIndex)
{
    pthread_mutex_lock(&lock);
    if (recording_count < MAX_RECORDINGS) {
        search_result *r = &recordings[recording_count++];
        memset(r, 0, sizeof *r);
        r->StartTime = start; r->EndTime = end; r->chnmap = channelMap; r->uiEventType = eventType;
        r->priority = priority; r->a_index = alarmIndex;
    }
    pthread_mutex_unlock(&lock);
}

void StandInClear(void)
{
    pthread_mutex_lock(&lock);
    recording_count = 0;
    disk_count = 0;
    pthread_mutex_unlock(&lock);
}

/* A hard drive in the caddy: recorded period, recorded channels and the vehicle that recorded it. */
void StandInAddDisk(unsigned int number, unsigned int sizeGb, unsigned int start, unsigned int end, unsigned int videoMap, const char *vehicle)
{
    pthread_mutex_lock(&lock);
    if (disk_count < MAX_DISKS) {
        disk *k = &disks[disk_count++];
        memset(k, 0, sizeof *k);
        k->number = number; k->size_gb = sizeGb; k->start = start; k->end = end; k->video_map = videoMap;
        strncpy(k->vehicle, vehicle, sizeof k->vehicle - 1);
    }
    pthread_mutex_unlock(&lock);
}

static disk *find_disk(unsigned int number)
{
    for (int i = 0; i < disk_count; i++)
        if (disks[i].number == number) return &disks[i];
    return NULL;
}

static void report_disk(int type, disk *k)
{
    hdd_basic_info info = { k->number, k->size_gb };
    void *p = &info;
    if (on_status) on_status(NULL, NULL, type, &p);
}

/* A drive put into the caddy reports itself (HardDriveMounted). */
int StandInMountDisk(unsigned int number)
{
    disk *k = find_disk(number);
    if (k == NULL) return -1;
    report_disk(0x0500, k);
    return 0;
}

/* The video map and play position the last open connection of that view asked for. */
unsigned int StandInGetVideoMap(int view)
{
    unsigned int map = 0;
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && devices[i].open && devices[i].view == view) map = devices[i].video_map;
    return map;
}

int StandInGetPlayTime(void)
{
    int t = 0;
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && devices[i].open && devices[i].view == 2) t = devices[i].play_time;
    return t;
}

/* The recorder sends a metadata block (alarm inputs, GPS) on each open live connection. */
int StandInRaiseMetadata(unsigned int alarmMap, const char *vehicleId, unsigned int latitude, unsigned int longitude, unsigned short speed)
{
    device_metadata block;
    int sent = 0;
    memset(&block, 0, sizeof block);
    block.AlarmMap = alarmMap;
    strncpy((char *)block.VehicleId, vehicleId, sizeof block.VehicleId);
    block.Gps.latitude = latitude; block.Gps.longitude = longitude; block.Gps.speed = speed;
    block.Gps.valid = 1; block.Gps.lat_sn = 1;
    for (int i = 0; i < MAX_DEVICES; i++) {
        if (devices[i].used && devices[i].open && devices[i].view == 1 && on_metadata) {
            void *p = &block;
            on_metadata(NULL, &devices[i], 0, &p);
            sent++;
        }
    }
    return sent;
}

/* ---- SdkShell.dll ---- */
int SdkShellInitial(int nMaxCh) { return 0; }
int SdkShellRelease(void) { return 0; }

int SdkShellInitialSource(void **hDevice, unsigned int type, unsigned int model, unsigned int version)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_DEVICES; i++) {
        if (!devices[i].used) {
            memset(&devices[i], 0, sizeof devices[i]);
            devices[i].used = 1; devices[i].type = type; devices[i].model = model;
            *hDevice = &devices[i];
            pthread_mutex_unlock(&lock);
            return 0;
        }
    }
    pthread_mutex_unlock(&lock);
    return -1;
}

/* A recorder connection needs the recorder's login; hard drives and files open without one. */
int SdkShellOpenSource(device *d, open_param *param, unsigned int viewMode, int parameter)
{
    if (d == NULL || param == NULL) return -1;
    if (param->dwDeviceType == 1 &&
        (strncmp(param->mDvrParam.device.szUID, login_user, 20) != 0 || strncmp(param->mDvrParam.device.szPWD, login_password, 20) != 0))
        return -2;
    if (param->dwDeviceType == 2 && find_disk(param->dwDiskID) == NULL)
        return -3;
    d->open = 1;
    d->disk_id = param->dwDiskID;
    d->view = (int)viewMode;
    d->play_time = parameter;
    return 0;
}

int SdkShellCloseSource(device *d, unsigned int model) { if (d) d->open = 0; return 0; }
int SdkShellReleaseSource(device *d) { if (d) d->used = 0; return 0; }

int SdkShellCreateVideoWindow(void **phRender, device *d, unsigned char ch, void *hWnd)
{
    if (d == NULL || !d->open) return -1;
    renders++;
    *phRender = (void *)(long)(0x1000 + renders);
    return 0;
}
int SdkShellRemoveVideoWindow(void *hRender) { return 0; }
int SdkShellUpdateWindow(int force) { return 0; }

int SdkShellSetStreamInfo(device *d, unsigned int videoMap, unsigned int audioMap, unsigned int metaMap, unsigned int dualMap, unsigned int streamCtrl, int speed)
{
    if (d == NULL || !d->open) return -1;
    d->video_map = videoMap | dualMap; d->audio_map = audioMap; d->stream_ctrl = streamCtrl; d->speed = (unsigned int)speed;
    return 0;
}

int SdkShellSetAudioCH(device *left, int leftCh, device *right, int rightCh) { return 0; }
int SdkShellSetAudioVolume(int left, int right) { return 0; }

/* Seeking succeeds only into a recorded period. */
int SdkShellSetPlayTime(device *d, unsigned int mode, int playTime, unsigned int fragId)
{
    int found = -1;
    if (d == NULL || !d->open) return -1;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < recording_count; i++)
        if ((unsigned int)playTime >= recordings[i].StartTime && (unsigned int)playTime <= recordings[i].EndTime) found = 0;
    pthread_mutex_unlock(&lock);
    if (found == 0) d->play_time = playTime;
    return found;
}

/* Nothing is rendered, so there is no frame to save. */
int SdkShellSnapshot(void *hRender, const char *fileName) { return -1; }
int SdkShellRemoteSnapShot(device *d, unsigned int ch, unsigned int ctrl, void *jpg, int *length, unsigned int *picTime) { *length = 0; *picTime = 0; return -1; }
int SdkShellContinueSnapShot_Start(device *d, unsigned int videoMap, unsigned int ctrl) { return -1; }
/* Each drive is reported (DiskScanResult), then the end of the scan (DiskScanFinish). */
int SdkShellScanHDD(unsigned int model)
{
    void *none = NULL;
    for (int i = 0; i < disk_count; i++)
        report_disk(0x0060, &disks[i]);
    if (on_status) on_status(NULL, NULL, 0x0062, &none);
    return 0;
}

/* The summary of the drive a caddy connection opened; recorders answer their pages over HTTP instead. */
int SdkShellGetDeviceInfo(device *d, void **resultType, hdd_advance_info *result)
{
    disk *k;
    if (d == NULL || !d->open || d->model != MODEL_HDD || (k = find_disk(d->disk_id)) == NULL) return -1;
    memset(result, 0, sizeof *result);
    result->StartTime = k->start; result->EndTime = k->end; result->VideoMap = k->video_map;
    result->ChannelCount = k->video_map <= 0xF ? 4 : k->video_map <= 0xFF ? 8 : 12;
    strncpy(result->VehicleId, k->vehicle, sizeof result->VehicleId - 1);
    return 0;
}

/* Table 1: the vehicles that recorded on the drive (one per drive here). Tables 0 (event titles) and 2
 * (daylight saving) are empty. */
int SdkShellGetTableInfo(device *d, int type, int *count, void *result)
{
    disk *k;
    *count = 0;
    if (d == NULL || !d->open || d->model != MODEL_HDD || (k = find_disk(d->disk_id)) == NULL) return -1;
    if (type == 1) {
        vehicle_table *row = (vehicle_table *)result;
        memset(row, 0, sizeof *row);
        row->StartTime = k->start; row->EndTime = k->end; row->VehicleIndex = 0;
        strncpy(row->VehicleName, k->vehicle, sizeof row->VehicleName);
        *count = 1;
    }
    return 0;
}
int SdkShellArchive(device *d, unsigned int channelMap, unsigned int audio, int start, int end, const char *fileName, unsigned int maxSize, unsigned int blockId, int partial) { return -1; }
int SdkShellCancelArchive(device *d) { return 0; }
int SdkShellFileTrans(device *d, const char *in, int inType, const char *out, int outType, int channel, int start, int end, unsigned int limit, void *hWnd) { return -1; }
int SdkShellCancelTrans(device *d, int inType, int outType) { return 0; }
int SdkShellGetLogFromHDD(device *d, const char *fileName, unsigned int start, unsigned int end, short type, int timeFormat, int dateFormat) { return -1; }
int SdkShellWaterMarkCBEnable(device *d, int enable) { return 0; }

int SdkShellSetStatusCallback(void *hDevice, void *hParent, status_cb cb) { on_status = cb; return 0; }
int SdkShellSetDetectUSB(void *hParent, status_cb cb) { on_status = cb; return 0; }
int SdkShellSetMetadataCallback(void *hDevice, void *hParent, meta_cb cb) { on_metadata = cb; return 0; }

/* Recordings that overlap the period on the asked channels; alarm and event kinds (type > 0)
 * only when the search asks for more than normal video. */
int SdkShellSearchEventList(device *d, unsigned int channelMap, int start, int end, unsigned int eventTypes, meta_search_param meta)
{
    if (d == NULL || !d->open) return -1;
    pthread_mutex_lock(&lock);
    d->result_count = 0;
    for (int i = 0; i < recording_count; i++) {
        search_result *r = &recordings[i];
        if (r->EndTime < (unsigned int)start || r->StartTime > (unsigned int)end) continue;
        if ((r->chnmap & channelMap) == 0) continue;
        if (r->uiEventType != 0 && eventTypes == 0x01) continue;
        d->results[d->result_count++] = *r;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int SdkShellGetSearchEventCount(device *d) { return d ? d->result_count : 0; }

int SdkShellGetSearchEventItem(device *d, int startIndex, int endIndex, int *count, void **resultType, search_result *result)
{
    *count = 0;
    if (d == NULL) return -1;
    for (int i = startIndex; i <= endIndex && i < d->result_count; i++)
        result[(*count)++] = d->results[i];
    return 0;
}

int SdkShellGetSearchEventItemLegacy(device *d, int index, void **resultType, search_result *result)
{
    if (d == NULL || index >= d->result_count) return 0;
    *result = d->results[index];
    return 1;
}

int SdkShellStopSearchEvent(device *d) { return 0; }
