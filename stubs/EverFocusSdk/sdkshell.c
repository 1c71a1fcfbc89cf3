/* Stand-in for the EverFocus mobile recorder SDK SdkShell.dll (MV3000 family): the entry points
 * Mv3PlusInterop.cs declares and the Mv3Plus drivers call. It keeps what a recorder would hold
 * (its login, the recordings made for the test, the stream and play position each connection
 * asked for, the hard drives a caddy holds) and answers from it; it renders and records nothing. Its clock moves
 * the play position of each playing connection and reports it (VideoTimeNormal); an export writes a file of the
 * recordings it holds, which opens again as a file source; a snapshot is a small bitmap coloured by its channel.
 * The StandIn* functions are the test's handles on that state (set the login, add a recording or a drive, mount
 * a drive, send a metadata block). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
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
/* DvrLocalTime and ExportSnapshotsInfo as the managed code reads them. */
typedef struct { unsigned int DVRTime; signed char TimeZone; unsigned char DayLightSaving; unsigned int DVRMilliSeconds; } dvr_local_time;
typedef struct { unsigned int ImageSize; void *ImageBuffer; int ExportProgress; dvr_local_time ImageTime; short CameraNumber;
                 char FileName[512]; } snapshot_info;
#pragma pack(pop)
/* An exported file: this header, then the recordings it holds (cut to the exported period and channels);
 * the HAL appends its own footer after them. */
typedef struct { char magic[8]; unsigned int start, end, video_map, count; } archive_header;

#define MAX_RECORDINGS 64
#define MAX_DEVICES 64
#define MAX_DISKS 8
#define MAX_RENDERS 256
#define MODEL_HDD 0x0400
#define TYPE_FILE 3
#define IMAGE_W 64
#define IMAGE_H 48
#define IMAGE_SIZE (54 + IMAGE_W * IMAGE_H * 3)

typedef struct { unsigned int number, size_gb, start, end, video_map; char vehicle[16]; } disk;

typedef struct {
    int used, open, view, opened;
    unsigned int type, model, disk_id;
    unsigned int video_map, audio_map, stream_ctrl, speed;
    int play_time, play_ms, cancel;
    disk file;
    char file_name[512];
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
static int renders, opens;
static struct { device *d; int ch; } render_of[MAX_RENDERS];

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

/* The period the recordings held span (the recorder's Disk.xml answers it); the number of recordings. */
int StandInRecordedPeriod(unsigned int *start, unsigned int *end)
{
    pthread_mutex_lock(&lock);
    int n = recording_count;
    *start = *end = 0;
    for (int i = 0; i < n; i++) {
        if (i == 0 || recordings[i].StartTime < *start) *start = recordings[i].StartTime;
        if (recordings[i].EndTime > *end) *end = recordings[i].EndTime;
    }
    pthread_mutex_unlock(&lock);
    return n;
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
    int last = 0;
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && devices[i].open && devices[i].view == view && devices[i].opened > last) {
            map = devices[i].video_map; last = devices[i].opened;
        }
    return map;
}

int StandInGetPlayTime(void)
{
    int t = 0, last = 0;
    for (int i = 0; i < MAX_DEVICES; i++)
        if (devices[i].used && devices[i].open && devices[i].view == 2 && devices[i].opened > last) {
            t = devices[i].play_time; last = devices[i].opened;
        }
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

/* A report whose data is a number (progress) rather than a block. */
static void report_value(device *d, int type, long value)
{
    void *p = (void *)value;
    if (on_status) on_status(NULL, d, type, &p);
}

/* A 24-bit bitmap in the channel's colour. */
static int make_image(unsigned char *out, int ch)
{
    unsigned int size = IMAGE_SIZE, offset = 54, header = 40, w = IMAGE_W, h = IMAGE_H, planes_bits = 1 | (24 << 16);
    memset(out, 0, 54);
    out[0] = 'B'; out[1] = 'M';
    memcpy(out + 2, &size, 4); memcpy(out + 10, &offset, 4); memcpy(out + 14, &header, 4);
    memcpy(out + 18, &w, 4); memcpy(out + 22, &h, 4); memcpy(out + 26, &planes_bits, 4);
    for (int i = 54; i < IMAGE_SIZE; i += 3) {
        out[i] = (unsigned char)(ch * 40); out[i + 1] = (unsigned char)(255 - ch * 20); out[i + 2] = (unsigned char)(ch * 70);
    }
    return IMAGE_SIZE;
}

/* The recordings a connection reaches: those of an exported file it opened, else the recorder's. */
static int load_source(device *d, search_result *out)
{
    int n = 0;
    if (d->type == TYPE_FILE) {
        archive_header h;
        FILE *f = fopen(d->file_name, "rb");
        if (f == NULL) return 0;
        if (fread(&h, sizeof h, 1, f) == 1 && h.count <= MAX_RECORDINGS) n = (int)fread(out, sizeof *out, h.count, f);
        fclose(f);
        return n;
    }
    pthread_mutex_lock(&lock);
    memcpy(out, recordings, sizeof *out * recording_count);
    n = recording_count;
    pthread_mutex_unlock(&lock);
    return n;
}

/* Every 200 ms each playing connection's position moves at its speed (back when reversing, not when paused
 * or stepping) and is reported, once a position has been set. The clock runs while a playback connection is
 * open: opening one starts it, and it ends when none is left open. */
static int clock_running;
static void *clock_run(void *arg)
{
    for (;;) {
        usleep(200000);
        for (int i = 0; i < MAX_DEVICES; i++) {
            device *d = &devices[i];
            dvr_local_time now;
            void *p = &now;
            pthread_mutex_lock(&lock);
            int playing = d->used && d->open && d->view == 2 && d->video_map != 0 && d->play_time > 0;
            if (playing) {
                int rate = (d->stream_ctrl & 0x3C) ? 0 : (d->stream_ctrl & 0x02) ? -(int)d->speed : (int)d->speed;
                long ms = d->play_time * 1000L + d->play_ms + 200L * rate;
                d->play_time = (int)(ms / 1000); d->play_ms = (int)(ms % 1000);
                memset(&now, 0, sizeof now);
                now.DVRTime = (unsigned int)d->play_time; now.DVRMilliSeconds = (unsigned int)d->play_ms;
            }
            pthread_mutex_unlock(&lock);
            if (playing && on_status) on_status(NULL, d, 0x0100, &p);
        }
        pthread_mutex_lock(&lock);
        int playback = 0;
        for (int i = 0; i < MAX_DEVICES; i++) playback |= devices[i].used && devices[i].open && devices[i].view == 2;
        clock_running = playback;
        pthread_mutex_unlock(&lock);
        if (!playback) return NULL;
    }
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

/* A recorder connection needs the recorder's login; hard drives and files open without one, a file only when
 * it is one the stand-in exported. */
int SdkShellOpenSource(device *d, open_param *param, unsigned int viewMode, int parameter)
{
    if (d == NULL || param == NULL) return -1;
    if (param->dwDeviceType == 1 &&
        (strncmp(param->mDvrParam.device.szUID, login_user, 20) != 0 || strncmp(param->mDvrParam.device.szPWD, login_password, 20) != 0))
        return -2;
    if (param->dwDeviceType == 2 && find_disk(param->dwDiskID) == NULL)
        return -3;
    if (param->dwDeviceType == TYPE_FILE) {
        archive_header h;
        FILE *f = fopen(param->szFileName, "rb");
        int read = f != NULL && fread(&h, sizeof h, 1, f) == 1 && memcmp(h.magic, "EFARCHV", 8) == 0;
        if (f != NULL) fclose(f);
        if (!read) return -4;
        memset(&d->file, 0, sizeof d->file);
        d->file.start = h.start; d->file.end = h.end; d->file.video_map = h.video_map;
        strncpy(d->file_name, param->szFileName, sizeof d->file_name - 1);
    }
    pthread_mutex_lock(&lock);
    d->open = 1;
    d->opened = ++opens;
    d->disk_id = param->dwDiskID;
    d->view = (int)viewMode;
    d->play_time = parameter;
    d->play_ms = 0;
    d->cancel = 0;
    pthread_t clock;
    if (d->view == 2 && !clock_running && pthread_create(&clock, NULL, clock_run, NULL) == 0) {
        pthread_detach(clock);
        clock_running = 1;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

int SdkShellCloseSource(device *d, unsigned int model) { if (d) d->open = 0; return 0; }
int SdkShellReleaseSource(device *d) { if (d) d->used = 0; return 0; }

int SdkShellCreateVideoWindow(void **phRender, device *d, unsigned char ch, void *hWnd)
{
    if (d == NULL || !d->open) return -1;
    renders++;
    render_of[renders % MAX_RENDERS].d = d;
    render_of[renders % MAX_RENDERS].ch = ch;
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
    if (found == 0) { d->play_time = playTime; d->play_ms = 0; }
    return found;
}

/* The picture of a window's channel, while its connection streams that channel. */
int SdkShellSnapshot(void *hRender, const char *fileName)
{
    unsigned char image[IMAGE_SIZE];
    long n = (long)hRender - 0x1000;
    device *d;
    FILE *f;
    if (n <= 0 || n > renders || (d = render_of[n % MAX_RENDERS].d) == NULL || !d->open) return -1;
    if (((d->video_map >> render_of[n % MAX_RENDERS].ch) & 1) == 0 || (f = fopen(fileName, "wb")) == NULL) return -1;
    fwrite(image, 1, (size_t)make_image(image, render_of[n % MAX_RENDERS].ch), f);
    fclose(f);
    return 0;
}

/* A snapshot connection sends pictures of the channels it was started for, taken now. */
int SdkShellRemoteSnapShot(device *d, unsigned int ch, unsigned int ctrl, void *jpg, int *length, unsigned int *picTime)
{
    *length = 0; *picTime = 0;
    if (d == NULL || !d->open || d->view != 6 || ch >= 32 || ((d->video_map >> ch) & 1) == 0) return -1;
    *length = make_image(jpg, (int)ch);
    *picTime = (unsigned int)time(NULL);
    return 0;
}

int SdkShellContinueSnapShot_Start(device *d, unsigned int videoMap, unsigned int ctrl)
{
    if (d == NULL || !d->open || d->view != 6) return -1;
    d->video_map = videoMap;
    return 0;
}
/* Each drive is reported (DiskScanResult), then the end of the scan (DiskScanFinish). */
int SdkShellScanHDD(unsigned int model)
{
    void *none = NULL;
    for (int i = 0; i < disk_count; i++)
        report_disk(0x0060, &disks[i]);
    if (on_status) on_status(NULL, NULL, 0x0062, &none);
    return 0;
}

/* The summary of the drive a caddy connection opened or of an exported file; recorders answer their pages over
 * HTTP instead. */
int SdkShellGetDeviceInfo(device *d, void **resultType, hdd_advance_info *result)
{
    disk *k = d != NULL && d->type == TYPE_FILE ? &d->file : NULL;
    if (d == NULL || !d->open || (k == NULL && (d->model != MODEL_HDD || (k = find_disk(d->disk_id)) == NULL))) return -1;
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
typedef struct { device *d; unsigned int map; int start, end, step; char file[512]; } job;

static job *new_job(device *d, unsigned int map, int start, int end, int step, const char *file)
{
    job *j = calloc(1, sizeof *j);
    j->d = d; j->map = map; j->start = start; j->end = end; j->step = step > 0 ? step : 1;
    strncpy(j->file, file, sizeof j->file - 1);
    return j;
}

/* The export: the recordings on the asked channels cut to the asked period go to the file, with progress
 * per recording, then ArchiveProgressEnd; ArchiveNoData when none is there, ArchiveCancel once cancelled. */
static void *archive_run(void *arg)
{
    job *j = arg;
    search_result source[MAX_RECORDINGS], held[MAX_RECORDINGS];
    archive_header h = { "EFARCHV", 0, 0, 0, 0 };
    int n = load_source(j->d, source);
    FILE *f;
    for (int i = 0; i < n; i++) {
        search_result r = source[i];
        if ((int)r.EndTime < j->start || (int)r.StartTime > j->end || (r.chnmap & j->map) == 0) continue;
        if ((int)r.StartTime < j->start) r.StartTime = (unsigned int)j->start;
        if ((int)r.EndTime > j->end) r.EndTime = (unsigned int)j->end;
        r.chnmap &= j->map;
        if (h.count == 0 || r.StartTime < h.start) h.start = r.StartTime;
        if (r.EndTime > h.end) h.end = r.EndTime;
        h.video_map |= r.chnmap;
        held[h.count++] = r;
    }
    if (h.count == 0) report_value(j->d, 0x0045, 0);
    else if (j->d->cancel) report_value(j->d, 0x0041, 0);
    else if ((f = fopen(j->file, "wb")) == NULL) report_value(j->d, 0x0043, 0);
    else {
        fwrite(&h, sizeof h, 1, f);
        for (unsigned int i = 0; i < h.count; i++) {
            fwrite(&held[i], sizeof held[i], 1, f);
            report_value(j->d, 0x0040, (long)((i + 1) * 100 / h.count));
        }
        fclose(f);
        report_value(j->d, 0x0046, 100);
    }
    free(j);
    return NULL;
}

static int start_job(void *(*run)(void *), job *j)
{
    pthread_t t;
    if (pthread_create(&t, NULL, run, j) != 0) { free(j); return -1; }
    pthread_detach(t);
    return 0;
}

int SdkShellArchive(device *d, unsigned int channelMap, unsigned int audio, int start, int end, const char *fileName, unsigned int maxSize, unsigned int blockId, int partial)
{
    if (d == NULL || !d->open || d->view != 3 || fileName == NULL || end < start) return -1;
    d->cancel = 0;
    return start_job(archive_run, new_job(d, channelMap, start, end, 1, fileName));
}

int SdkShellCancelArchive(device *d) { if (d == NULL || !d->open) return -1; d->cancel = 1; return 0; }

/* Pictures of an exported file: every step seconds of the period, one of each asked channel that has video
 * then (ExportSnapshotsProgress), then ExportSnapshotsEnd, or ExportSnapshotsCancel once cancelled. */
static void *image_log_run(void *arg)
{
    job *j = arg;
    search_result source[MAX_RECORDINGS];
    unsigned char image[IMAGE_SIZE];
    snapshot_info info;
    void *p = &info;
    int n = load_source(j->d, source);
    for (int t = j->start; t <= j->end && !j->d->cancel; t += j->step) {
        for (int ch = 0; ch < 32; ch++) {
            int recorded = 0;
            for (int i = 0; i < n; i++)
                if (((source[i].chnmap >> ch) & 1) && t >= (int)source[i].StartTime && t <= (int)source[i].EndTime) recorded = 1;
            if (!((j->map >> ch) & 1) || !recorded || !on_status) continue;
            memset(&info, 0, sizeof info);
            info.ImageSize = (unsigned int)make_image(image, ch);
            info.ImageBuffer = image;
            info.ExportProgress = j->end > j->start ? (int)((t - j->start) * 100L / (j->end - j->start)) : 100;
            info.ImageTime.DVRTime = (unsigned int)t;
            info.CameraNumber = (short)ch;
            strncpy(info.FileName, j->file, sizeof info.FileName - 1);
            on_status(NULL, j->d, 0x0050, &p);
        }
    }
    report_value(j->d, j->d->cancel ? 0x0051 : 0x0053, 0);
    free(j);
    return NULL;
}

int SdkShellFileTrans(device *d, const char *in, int inType, const char *out, int outType, int channel, int start, int end, unsigned int limit, void *hWnd)
{
    if (d == NULL || !d->open || d->type != TYPE_FILE || end < start) return -1;
    d->cancel = 0;
    return start_job(image_log_run, new_job(d, (unsigned int)channel, start, end, (int)limit, in));
}

int SdkShellCancelTrans(device *d, int inType, int outType) { if (d == NULL) return -1; d->cancel = 1; return 0; }

/* The drive's log: what the drive is and recorded, then one line for each recording of the period. */
int SdkShellGetLogFromHDD(device *d, const char *fileName, unsigned int start, unsigned int end, short type, int timeFormat, int dateFormat)
{
    static const char *kinds[] = { "Record", "Alarm", "Video loss" };
    search_result source[MAX_RECORDINGS];
    char from[32], to[32];
    disk *k;
    FILE *f;
    int n;
    if (d == NULL || !d->open || d->model != MODEL_HDD || (k = find_disk(d->disk_id)) == NULL || (f = fopen(fileName, "w")) == NULL) return -1;
    time_t t0 = k->start, t1 = k->end;
    strftime(from, sizeof from, "%Y/%m/%d %H:%M:%S", gmtime(&t0));
    strftime(to, sizeof to, "%Y/%m/%d %H:%M:%S", gmtime(&t1));
    fprintf(f, "Disk %u, %u GB, vehicle %s, recorded %s - %s\n", k->number, k->size_gb, k->vehicle, from, to);
    n = load_source(d, source);
    for (int i = 0; i < n; i++) {
        if (source[i].EndTime < start || source[i].StartTime > end) continue;
        t0 = source[i].StartTime; t1 = source[i].EndTime;
        strftime(from, sizeof from, "%Y/%m/%d %H:%M:%S", gmtime(&t0));
        strftime(to, sizeof to, "%H:%M:%S", gmtime(&t1));
        if (source[i].uiEventType < 3) fprintf(f, "%s - %s %s, channels 0x%X\n", from, to, kinds[source[i].uiEventType], source[i].chnmap);
        else fprintf(f, "%s - %s Event %u, channels 0x%X\n", from, to, source[i].uiEventType, source[i].chnmap);
    }
    fclose(f);
    return 0;
}
int SdkShellWaterMarkCBEnable(device *d, int enable) { return 0; }

int SdkShellSetStatusCallback(void *hDevice, void *hParent, status_cb cb) { on_status = cb; return 0; }
int SdkShellSetDetectUSB(void *hParent, status_cb cb) { on_status = cb; return 0; }
int SdkShellSetMetadataCallback(void *hDevice, void *hParent, meta_cb cb) { on_metadata = cb; return 0; }

/* Recordings that overlap the period on the asked channels, each with the asked channels it holds; alarm and
 * event kinds (type > 0) only when the search asks for more than normal video. */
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
        d->results[d->result_count] = *r;
        d->results[d->result_count++].chnmap &= channelMap;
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
