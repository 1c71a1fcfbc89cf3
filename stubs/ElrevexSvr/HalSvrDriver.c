/*
 * Stand-in for HalSvrDriver.dll, the Elrevex SVR recorder SDK that 015's SvrDriver calls through
 * SvrInterop (only the functions the driver calls). It plays the recorder itself and keeps its state
 * in this process:
 *   - connection: Connect logs in to the recorder on the given address: it sends the user and
 *     password (RTSP OPTIONS with Basic authorization) to ELREVEX_SVR_PORT, default 554, where the
 *     RTSP stand-in server of this folder listens and checks them against its account; it answers
 *     "Online" when the recorder accepts them, "Offline" when it refuses them or the port doesn't
 *     answer (the driver's status is either of the two);
 *   - configuration: one LNR-API XML document (recorder settings + channels), read by GetConfig2
 *     and replaced (whole, or one <Channel>) by SetConfigInfo; AddChannel/RemoveChannel edit it;
 *   - recordings and events made for the test: per channel two recorded segments, and on channel 1
 *     a motion and an alarm (each a start/end pair) in the hours before the first use, answered by GetGapMaps and
 *     SearchHistoricalEvents (JSON, as the SDK's callbacks deliver them); the RTSP stand-in server streams
 *     the recordings (SvrStandIn_RecordedFrom);
 *   - live events: SubScribeEvents keeps the callback; SvrStandIn_RaiseEvent (called by a test,
 *     as the recorder raising an alarm) sends an event to it and adds it to the searchable events;
 *   - PTZ: the last Move / GotoPreset per channel (SvrStandIn_GetLastMove reads it back);
 *   - camera passwords per channel (ChangePassword checks the old one).
 * Buffers handed to the caller are malloc'd (Mono's FreeCoTaskMem frees them with free()).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <pthread.h>
#include <unistd.h>
#include <netdb.h>
#include <sys/socket.h>

typedef void (*status_cb)(const char *status);
typedef void (*search_cb)(const char *data, int status);
typedef void (*config_cb)(const char *status, int channelId);
typedef void (*gapmap_cb)(const char *data, unsigned int count, int status);
typedef void (*stat_cb)(const char *data, unsigned int count);
typedef void (*addchannel_cb)(int channelId);

#define MAX_CHANNELS 32
#define MAX_EVENTS 256

typedef struct { int connected; } lnvr;

typedef struct { int channel; int type; time_t when; } event;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialized;
static char *config;
static event events[MAX_EVENTS];
static int event_count;
static time_t segments[MAX_CHANNELS][2][2];
static char passwords[MAX_CHANNELS][64];
static int last_move[MAX_CHANNELS][4]; /* pan, tilt, zoom, preset */
static status_cb event_listener;

static const char *default_config =
    "<LNR xmlns=\"http://www.elrevex.com/LNR/2002/LNRAPI\">"
    "<Recorder><FirmwareVersion>5.2.1</FirmwareVersion><Settings>"
    "<Storage><Folder>D:\\Video</Folder><Volumes>D:</Volumes><FileSizeMB>100</FileSizeMB>"
    "<LeaveFreeSpaceMB>500</LeaveFreeSpaceMB><DesiredDuration>30</DesiredDuration>"
    "<AutoDeleteDuration>720</AutoDeleteDuration><LocationGroup><Loc>D:</Loc></LocationGroup></Storage>"
    "<LiveClientsLimit>5</LiveClientsLimit><RecordedClientsLimitPerDevice>4</RecordedClientsLimitPerDevice>"
    "<AlarmGroup><Alarm><Name>CPU</Name><Threshold>90</Threshold><TzId>2</TzId></Alarm></AlarmGroup>"
    "<TimeZones><TZ ID=\"1\"><TzLongName>Never</TzLongName></TZ>"
    "<TZ ID=\"2\"><TzLongName>Always</TzLongName><Intervals><Interval><StartTime>00:00:00</StartTime>"
    "<EndTime>00:00:00</EndTime><WeekDays>1234567</WeekDays></Interval></Intervals></TZ></TimeZones>"
    "</Settings></Recorder><Channels>"
    "<Channel ID=\"1\"><Name>Lobby</Name><VideoSource><SourceType>Axis 211 MPEG4</SourceType>"
    "<Address>127.0.0.1</Address><Port>80</Port><UserName>root</UserName><Password>pass</Password>"
    "<Resolution><Width>640</Width><Height>480</Height></Resolution>"
    "<FrameRate units=\"milliseconds\">100</FrameRate><Quality>70</Quality><Monochrome>0</Monochrome>"
    "<VideoStandard>NTSC</VideoStandard></VideoSource>"
    "<Recording><State>1</State><FrameRate units=\"milliseconds\">100</FrameRate><TzId>2</TzId>"
    "<AudioRecordingOn>0</AudioRecordingOn></Recording><Event><Conditions /></Event>"
    "<Paused>0</Paused><Live>1</Live></Channel>"
    "</Channels></LNR>";

static char *copy(const char *text)
{
    char *result = malloc(strlen(text) + 1);
    strcpy(result, text);
    return result;
}

static void add_event(int channel, int type, time_t when)
{
    if (event_count == MAX_EVENTS) return;
    events[event_count].channel = channel;
    events[event_count].type = type;
    events[event_count].when = when;
    event_count++;
}

/* State of the recorder as the test finds it: recordings and events of the last hours. */
static void initialize(void)
{
    if (initialized) return;
    initialized = 1;
    config = copy(default_config);
    time_t now = time(NULL);
    for (int channel = 0; channel < MAX_CHANNELS; channel++) {
        segments[channel][0][0] = now - 3 * 3600;
        segments[channel][0][1] = now - 2 * 3600;
        segments[channel][1][0] = now - 3600;
        segments[channel][1][1] = now - 1800;
        strcpy(passwords[channel], "pass");
    }
    add_event(1, 0, now - 9000);  /* etMotionDetected during the first recording ... */
    add_event(1, 1, now - 8940);  /* ... and etMotionRestored a minute later */
    add_event(1, 4, now - 2700);  /* etAlarmSignalLost during the second one ... */
    add_event(1, 5, now - 2640);  /* ... and etAlarmSignalRestored */
}

static void iso(time_t when, char *buffer)
{
    strftime(buffer, 32, "%Y-%m-%dT%H:%M:%SZ", gmtime(&when));
}

/* "MM-dd-yyyy HH:mm:ss.FFF" in UTC, as the driver sends search times. */
static time_t parse_search_time(const char *text, time_t fallback)
{
    struct tm tm;
    if (text == NULL) return fallback;
    memset(&tm, 0, sizeof tm);
    if (sscanf(text, "%d-%d-%d %d:%d:%d", &tm.tm_mon, &tm.tm_mday, &tm.tm_year, &tm.tm_hour, &tm.tm_min, &tm.tm_sec) != 6)
        return fallback;
    tm.tm_mon -= 1;
    tm.tm_year -= 1900;
    return timegm(&tm);
}

static int contains(const int *ids, int count, int id)
{
    for (int i = 0; i < count; i++) if (ids[i] == id) return 1;
    return 0;
}

/* Start and end of the <Channel ID="id"...>...</Channel> element in the configuration. */
static int find_channel(int id, char **start, char **end)
{
    char pattern[32];
    sprintf(pattern, "<Channel ID=\"%d\"", id);
    *start = strstr(config, pattern);
    if (*start == NULL) return 0;
    *end = strstr(*start, "</Channel>");
    if (*end == NULL) return 0;
    *end += strlen("</Channel>");
    return 1;
}

static void replace_range(char *start, char *end, const char *text)
{
    size_t prefix = start - config;
    char *result = malloc(prefix + strlen(text) + strlen(end) + 1);
    memcpy(result, config, prefix);
    strcpy(result + prefix, text);
    strcat(result, end);
    free(config);
    config = result;
}

void *InitializeLnvrInstance(void)
{
    pthread_mutex_lock(&lock);
    initialize();
    pthread_mutex_unlock(&lock);
    return calloc(1, sizeof(lnvr));
}

int DestroyLnvrInstance(void *instance)
{
    free(instance);
    return 0;
}

static void base64(const char *text, char *out)
{
    static const char digits[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    size_t length = strlen(text);
    for (size_t i = 0; i < length; i += 3) {
        unsigned int bits = (unsigned char)text[i] << 16;
        if (i + 1 < length) bits |= (unsigned char)text[i + 1] << 8;
        if (i + 2 < length) bits |= (unsigned char)text[i + 2];
        *out++ = digits[(bits >> 18) & 63];
        *out++ = digits[(bits >> 12) & 63];
        *out++ = i + 1 < length ? digits[(bits >> 6) & 63] : '=';
        *out++ = i + 2 < length ? digits[bits & 63] : '=';
    }
    *out = 0;
}

/* The recorder's answer to a login with the user and password: 200 accepted, 401 refused, -1 no answer. */
static int recorder_login(const char *address, const char *user, const char *password)
{
    const char *port = getenv("ELREVEX_SVR_PORT");
    struct addrinfo hints, *found;
    char credentials[256], encoded[352], request[512], reply[64] = "";
    int status = -1;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_STREAM;
    if (address == NULL || *address == 0) return -1;
    if (getaddrinfo(address, port != NULL ? port : "554", &hints, &found) != 0) return -1;
    int fd = socket(found->ai_family, found->ai_socktype, found->ai_protocol);
    if (fd >= 0 && connect(fd, found->ai_addr, found->ai_addrlen) == 0) {
        snprintf(credentials, sizeof credentials, "%s:%s", user != NULL ? user : "", password != NULL ? password : "");
        base64(credentials, encoded);
        snprintf(request, sizeof request, "OPTIONS rtsp://%s/ RTSP/1.0\r\nCSeq: 1\r\nAuthorization: Basic %s\r\n\r\n", address, encoded);
        if (write(fd, request, strlen(request)) == (ssize_t)strlen(request) && read(fd, reply, sizeof reply - 1) > 0)
            sscanf(reply, "RTSP/1.0 %d", &status);
    }
    if (fd >= 0) close(fd);
    freeaddrinfo(found);
    return status;
}

int Connect(lnvr *instance, const char *ipAddress, const char *domain, const char *user, const char *password, status_cb status)
{
    int answer = recorder_login(ipAddress, user, password);
    instance->connected = answer == 200;
    if (status != NULL) status(instance->connected ? "Online" : "Offline");
    return instance->connected ? 0 : -1;
}

int Disconnect(lnvr *instance)
{
    instance->connected = 0;
    return 0;
}

int SubScribeEvents(lnvr *instance, int channelId, unsigned short eventFlags, unsigned short thumbFlags, status_cb eventStatus)
{
    pthread_mutex_lock(&lock);
    event_listener = eventStatus;
    pthread_mutex_unlock(&lock);
    return instance->connected ? 0 : -1;
}

int CancelEventsLive(lnvr *instance, int channelId)
{
    pthread_mutex_lock(&lock);
    event_listener = NULL;
    pthread_mutex_unlock(&lock);
    return 0;
}

/* The recorder raises an event now: it reaches the subscriber and is kept for searches. */
int SvrStandIn_RaiseEvent(int channelId, int alarmType)
{
    char json[160], when[32];
    time_t now = time(NULL);
    pthread_mutex_lock(&lock);
    initialize();
    add_event(channelId, alarmType, now);
    status_cb listener = event_listener;
    pthread_mutex_unlock(&lock);
    if (listener == NULL) return -1;
    iso(now, when);
    sprintf(json, "{\"AlarmType\":%d,\"ChannelId\":%d,\"EventTime\":\"%s\"}", alarmType, channelId, when);
    listener(json);
    return 0;
}

int SearchHistoricalEvents(lnvr *instance, const int *channelIds, int count, const char *startTime, const char *endTime, search_cb callback)
{
    char json[160], when[32];
    if (!instance->connected) return -1;
    time_t start = parse_search_time(startTime, 0);
    time_t end = parse_search_time(endTime, time(NULL));
    pthread_mutex_lock(&lock);
    int n = event_count;
    event found[MAX_EVENTS];
    memcpy(found, events, sizeof(event) * n);
    pthread_mutex_unlock(&lock);
    for (int i = 0; i < n; i++) {
        if (!contains(channelIds, count, found[i].channel) || found[i].when < start || found[i].when > end) continue;
        iso(found[i].when, when);
        sprintf(json, "{\"AlarmType\":%d,\"ChannelId\":%d,\"EventTime\":\"%s\"}", found[i].type, found[i].channel, when);
        callback(json, 0);
    }
    callback("", 1);
    return 0;
}

int CancelEventsSearch(lnvr *instance)
{
    return 0;
}

int GetGapMaps(lnvr *instance, const int *channelIds, int count, const char *startTime, const char *stopTime, int flags, gapmap_cb callback)
{
    char json[4096] = "{\"SearchData\":[", item[160], from[32], to[32];
    unsigned int found = 0;
    if (!instance->connected) return -1;
    time_t start = parse_search_time(startTime, 0);
    time_t end = parse_search_time(stopTime, time(NULL));
    for (int i = 0; i < count; i++) {
        int channel = channelIds[i];
        if (channel < 0 || channel >= MAX_CHANNELS) continue;
        for (int s = 0; s < 2; s++) {
            time_t a = segments[channel][s][0], b = segments[channel][s][1];
            if (b < start || a > end) continue;
            iso(a < start ? start : a, from);
            iso(b > end ? end : b, to);
            sprintf(item, "%s{\"ChannelId\":%d,\"StartTime\":\"%s\",\"EndTime\":\"%s\"}", found ? "," : "", channel, from, to);
            if (strlen(json) + strlen(item) + 3 < sizeof json) { strcat(json, item); found++; }
        }
    }
    strcat(json, "]}");
    callback(json, found, 1);
    return 0;
}

int GetCapabilities(lnvr *instance, const char *cameraType, int channelId, config_cb callback, void **capabilitiesData, int useCallback)
{
    if (capabilitiesData != NULL) *capabilitiesData = NULL;
    return instance->connected ? 0 : -1;
}

int GetConfig2(lnvr *instance, int channelId, config_cb callback, char **configData, int useCallback)
{
    char *start, *end;
    int result = 0;
    if (!instance->connected) return -1;
    pthread_mutex_lock(&lock);
    if (channelId == -1) {
        *configData = copy(config);
    } else if (find_channel(channelId, &start, &end)) {
        /* The element alone, in the LNR-API namespace its document declares (a channel the driver set has it). */
        const char *ns = " xmlns=\"http://www.elrevex.com/LNR/2002/LNRAPI\"";
        size_t tag = strlen("<Channel");
        char *close = strchr(start, '>'), *declared = strstr(start, "xmlns=");
        if (declared != NULL && declared < close) ns = "";
        *configData = malloc(end - start + strlen(ns) + 1);
        memcpy(*configData, start, tag);
        strcpy(*configData + tag, ns);
        memcpy(*configData + tag + strlen(ns), start + tag, end - start - tag);
        (*configData)[end - start + strlen(ns)] = 0;
    } else {
        *configData = NULL;
        result = -1;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int SetConfigInfo(lnvr *instance, int channelId, const char *xmlConfig, config_cb callback, int useCallback)
{
    char *start, *end;
    int result = 0;
    if (!instance->connected || xmlConfig == NULL) return -1;
    pthread_mutex_lock(&lock);
    if (channelId == -1 && strstr(xmlConfig, "<LNR") != NULL) {
        free(config);
        config = copy(xmlConfig);
    } else if (find_channel(channelId, &start, &end)) {
        replace_range(start, end, strstr(xmlConfig, "<Channel") != NULL ? strstr(xmlConfig, "<Channel") : xmlConfig);
    } else {
        result = -1;
    }
    pthread_mutex_unlock(&lock);
    if (callback != NULL && useCallback) callback(result == 0 ? "Completed" : "Failed", channelId);
    return result;
}

int AddChannel(lnvr *instance, const char *xmlConfig, const char *ipAddress, addchannel_cb callback, int useCallback)
{
    char *start, *end, opening[32];
    int id = 1;
    if (!instance->connected) return -1;
    pthread_mutex_lock(&lock);
    while (id < MAX_CHANNELS && find_channel(id, &start, &end)) id++;
    const char *body = strstr(xmlConfig, "<Channel");
    body = body != NULL ? strchr(body, '>') : NULL;
    char *insert = strstr(config, "</Channels>");
    if (body == NULL || insert == NULL || id == MAX_CHANNELS) {
        pthread_mutex_unlock(&lock);
        return -1;
    }
    sprintf(opening, "<Channel ID=\"%d\"", id);
    char *element = malloc(strlen(opening) + strlen(body) + 1);
    strcpy(element, opening);
    strcat(element, body);
    char *closing = malloc(strlen(element) + strlen("</Channels>") + 1);
    strcpy(closing, element);
    strcat(closing, "</Channels>");
    replace_range(insert, insert + strlen("</Channels>"), closing);
    free(element);
    free(closing);
    pthread_mutex_unlock(&lock);
    if (callback != NULL && useCallback) callback(id);
    return id;
}

int RemoveChannel(lnvr *instance, int channelId, int useCallback)
{
    char *start, *end;
    int result = -1;
    pthread_mutex_lock(&lock);
    if (instance->connected && find_channel(channelId, &start, &end)) {
        replace_range(start, end, "");
        result = 0;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int IsPTZSupportedOnCamera(lnvr *instance, int cameraId, void *callback, int useCallback)
{
    return instance->connected ? 0 : -1;
}

int Move(lnvr *instance, int channelId, int pan, int tilt, int zoom, int focus, int iris, int userId, int priority, int timeoutSecs, int *accessAllowed)
{
    if (!instance->connected || channelId < 0 || channelId >= MAX_CHANNELS) return -1;
    pthread_mutex_lock(&lock);
    last_move[channelId][0] = pan;
    last_move[channelId][1] = tilt;
    last_move[channelId][2] = zoom;
    pthread_mutex_unlock(&lock);
    *accessAllowed = 1;
    return 0;
}

int GotoPreset(lnvr *instance, int channelId, int preset, unsigned char *access)
{
    if (!instance->connected || channelId < 0 || channelId >= MAX_CHANNELS) return -1;
    pthread_mutex_lock(&lock);
    last_move[channelId][3] = preset;
    pthread_mutex_unlock(&lock);
    *access = 1;
    return 0;
}

/* The first recorded second of the channel not before the given time (UTC seconds), 0 when nothing is
 * recorded from then on: the RTSP stand-in server streams a recorded range from this. */
unsigned int SvrStandIn_RecordedFrom(int channelId, unsigned int time)
{
    unsigned int found = 0;
    if (channelId < 0 || channelId >= MAX_CHANNELS) return 0;
    pthread_mutex_lock(&lock);
    initialize();
    for (int s = 0; s < 2; s++) {
        unsigned int from = (unsigned int)segments[channelId][s][0], to = (unsigned int)segments[channelId][s][1];
        if (time >= to) continue;
        unsigned int at = time < from ? from : time;
        if (found == 0 || at < found) found = at;
    }
    pthread_mutex_unlock(&lock);
    return found;
}

/* The last PTZ command the recorder received for the channel (for tests). */
int SvrStandIn_GetLastMove(int channelId, int *pan, int *tilt, int *zoom, int *preset)
{
    if (channelId < 0 || channelId >= MAX_CHANNELS) return -1;
    pthread_mutex_lock(&lock);
    *pan = last_move[channelId][0];
    *tilt = last_move[channelId][1];
    *zoom = last_move[channelId][2];
    *preset = last_move[channelId][3];
    pthread_mutex_unlock(&lock);
    return 0;
}

int ActivateOutput(lnvr *instance, int channelId, int outputId, int durationMs, status_cb status, int useCallback)
{
    int result = instance->connected ? 0 : -1;
    if (status != NULL && useCallback) status(result == 0 ? "Completed" : "Failed");
    return result;
}

int ChangePassword(lnvr *instance, int channelId, const char *username, const char *oldPassword, const char *newPassword, status_cb status, int useCallback)
{
    int result = -1;
    if (!instance->connected || channelId < 0 || channelId >= MAX_CHANNELS) return -1;
    pthread_mutex_lock(&lock);
    if (strcmp(passwords[channelId], oldPassword) == 0 && strlen(newPassword) < sizeof passwords[0]) {
        strcpy(passwords[channelId], newPassword);
        result = 0;
    }
    pthread_mutex_unlock(&lock);
    if (status != NULL && useCallback) status(result == 0 ? "Completed" : "Failed");
    return result;
}

int GetStatistics(lnvr *instance, int channelId, stat_cb callback, int useCallback)
{
    char xml[1024], now[32];
    if (!instance->connected) return -1;
    iso(time(NULL), now);
    if (channelId == -1)
        sprintf(xml, "<DeviceStatistics><RecCapTotalGb>500</RecCapTotalGb><RecCapLocked>0</RecCapLocked>"
                     "<RecCapEmpty>250</RecCapEmpty><OverallCapDays>30</OverallCapDays><OverallRecRateMbps>4.5</OverallRecRateMbps>"
                     "<ProcessorTime>12</ProcessorTime><NetworkLoad>3</NetworkLoad><DiskReadTime>1</DiskReadTime>"
                     "<DiskWriteTime>2</DiskWriteTime><DiskBusyTime>5</DiskBusyTime><Time>%s</Time></DeviceStatistics>", now);
    else
        sprintf(xml, "<ChannelStatistics><Channel>%d</Channel><TotalNumberOfEvents>%d</TotalNumberOfEvents>"
                     "<TotalDurationDays>1.5</TotalDurationDays><OverallRecRateMbps>1.2</OverallRecRateMbps>"
                     "<EstimatedRecRateMbps>1.1</EstimatedRecRateMbps><LastMinuteRecRateMbps>1.0</LastMinuteRecRateMbps>"
                     "<LastHourRecRateMbps>1.2</LastHourRecRateMbps><LastDayRecRateMbps>1.3</LastDayRecRateMbps></ChannelStatistics>",
                channelId, event_count);
    if (callback != NULL && useCallback) callback(xml, (unsigned int)strlen(xml));
    return 0;
}

int GetDeviceStatusInfo(lnvr *instance, int channelId, status_cb callback, char **statusInformation, int useCallback)
{
    char json[128];
    if (!instance->connected) return -1;
    sprintf(json, "{\"DeviceId\":%d,\"ChannelStatus\":\"Online\"}", channelId);
    *statusInformation = copy(json);
    return 0;
}

void ReleaseBuffer(void *pointer)
{
    free(pointer);
}
