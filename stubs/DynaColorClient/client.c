/*
 * Stand-in for the DynaColor recorder SDK "Client.dll" (native library used by 015
 * Vendors/DynaColor/Tvr30DriverInterop.cs). Built by gcc into an ELF file named Client.dll.
 * It keeps the connection state a client library would (logins, live/playback channels, play time)
 * and sends what must reach the recorder (login, configuration, PTZ, playback, reboot) as HTTP
 * requests to the recorder stand-in (Tvr30StandIn, same folder). It renders nothing.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <netdb.h>
#include <pthread.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <arpa/inet.h>

#define MAX_CONN 32

typedef struct {
    int used;
    char ip[64];
    int port;
    char user[64];
    char pass[64];
    char session[128];
    int max_channel;
    int live;                 /* LiveConnect was called */
    char channels[256];
    int pb_state;             /* 0 play, 1 pause, 3 forward, 4 backward */
    long pb_time;             /* play time (device unix seconds) at pb_since */
    int pb_speed;
    time_t pb_since;
    int archive_state;        /* 0 completed, 1 in progress, -1 error */
    time_t status_at;         /* when the camera status below was read from the recorder */
    int alarm, motion, loss;  /* camera bit masks */
} conn_t;

static conn_t conns[MAX_CONN];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static const char b64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

static void base64(const char *in, char *out)
{
    size_t n = strlen(in), i, o = 0;
    for (i = 0; i < n; i += 3) {
        unsigned v = (unsigned char)in[i] << 16;
        if (i + 1 < n) v |= (unsigned char)in[i + 1] << 8;
        if (i + 2 < n) v |= (unsigned char)in[i + 2];
        out[o++] = b64[(v >> 18) & 63];
        out[o++] = b64[(v >> 12) & 63];
        out[o++] = i + 1 < n ? b64[(v >> 6) & 63] : '=';
        out[o++] = i + 2 < n ? b64[v & 63] : '=';
    }
    out[o] = 0;
}

/* GET http://ip:port/path with basic authentication; returns the HTTP status (or -1), body in buf. */
static int http_get(const char *ip, int port, const char *user, const char *pass, const char *path, char *buf, int size)
{
    struct addrinfo hints, *res;
    char portstr[16], cred[160], auth[240], req[4096];
    int fd, status = -1, used = 0, r;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_STREAM;
    snprintf(portstr, sizeof portstr, "%d", port);
    if (getaddrinfo(ip, portstr, &hints, &res) != 0)
        return -1;
    fd = socket(res->ai_family, res->ai_socktype, res->ai_protocol);
    if (fd < 0 || connect(fd, res->ai_addr, res->ai_addrlen) != 0) {
        if (fd >= 0) close(fd);
        freeaddrinfo(res);
        return -1;
    }
    freeaddrinfo(res);
    snprintf(cred, sizeof cred, "%s:%s", user ? user : "", pass ? pass : "");
    base64(cred, auth);
    snprintf(req, sizeof req, "GET %s HTTP/1.0\r\nHost: %s\r\nAuthorization: Basic %s\r\n\r\n", path, ip, auth);
    if (write(fd, req, strlen(req)) < 0) { close(fd); return -1; }
    while (used < size - 1 && (r = read(fd, buf + used, size - 1 - used)) > 0)
        used += r;
    buf[used] = 0;
    close(fd);
    if (sscanf(buf, "HTTP/%*s %d", &status) != 1)
        return -1;
    {
        char *body = strstr(buf, "\r\n\r\n");
        if (body) memmove(buf, body + 4, strlen(body + 4) + 1);
    }
    return status;
}

static conn_t *get(int i)
{
    return (i >= 0 && i < MAX_CONN && conns[i].used) ? &conns[i] : NULL;
}

static int conn_get(int i, const char *path, char *buf, int size)
{
    conn_t *c = get(i);
    if (!c) return -1;
    return http_get(c->ip, c->port, c->user, c->pass, path, buf, size);
}

/* value between "key=[" and "]" */
static void field(const char *text, const char *key, char *out, int size)
{
    const char *p = strstr(text, key);
    out[0] = 0;
    if (!p) return;
    p += strlen(key);
    {
        const char *e = strchr(p, ']');
        int n = e ? (int)(e - p) : 0;
        if (n >= size) n = size - 1;
        memcpy(out, p, n);
        out[n] = 0;
    }
}

static long play_time(conn_t *c)
{
    long t = c->pb_time;
    if (c->pb_state == 0 || c->pb_state == 3)
        t += (long)(time(NULL) - c->pb_since) * (c->pb_speed > 0 ? c->pb_speed : 1);
    else if (c->pb_state == 4)
        t -= (long)(time(NULL) - c->pb_since) * (c->pb_speed > 0 ? c->pb_speed : 1);
    return t;
}

static void copy_out(const char *s, signed char *buf, int size)
{
    if (!buf || size <= 0) return;
    strncpy((char *)buf, s, size - 1);
    buf[size - 1] = 0;
}

void InitClientData(void) { pthread_mutex_lock(&lock); memset(conns, 0, sizeof conns); pthread_mutex_unlock(&lock); }
int FinalRelease(void) { InitClientData(); return 0; }

int HttpLogin(const char *ip, int port, const char *user, const char *pass)
{
    char buf[8192], value[128];
    int status = http_get(ip, port, user, pass, "/auth/login", buf, sizeof buf), i;
    if (status < 0) return -1;
    if (status == 400) return -2;
    if (status == 401) return -3;
    if (status == 503) return -4;
    if (status != 200) return -1;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CONN && conns[i].used; i++) ;
    if (i == MAX_CONN) { pthread_mutex_unlock(&lock); return -4; }
    memset(&conns[i], 0, sizeof conns[i]);
    conns[i].used = 1;
    strncpy(conns[i].ip, ip, sizeof conns[i].ip - 1);
    conns[i].port = port;
    strncpy(conns[i].user, user ? user : "", sizeof conns[i].user - 1);
    strncpy(conns[i].pass, pass ? pass : "", sizeof conns[i].pass - 1);
    field(buf, "\nID=[", conns[i].session, sizeof conns[i].session);
    field(buf, "MAX_CH=[", value, sizeof value);
    conns[i].max_channel = atoi(value);
    conns[i].pb_speed = 1;
    pthread_mutex_unlock(&lock);
    return i;
}

int LogOut(int i)
{
    conn_t *c = get(i);
    char buf[1024], path[256];
    if (!c) return -1;
    snprintf(path, sizeof path, "/Forcekick.set?ITSELF&THREAD_ID=%s", c->session);
    http_get(c->ip, c->port, c->user, c->pass, path, buf, sizeof buf);
    c->used = 0;
    return 0;
}

int GetCurrentClientConnections(const char *user, const char *pass, const char *ip, const char *port)
{
    int i, n = 0;
    for (i = 0; i < MAX_CONN; i++)
        if (conns[i].used && strcmp(conns[i].ip, ip) == 0 && conns[i].port == atoi(port)) n++;
    return n;
}

int CheckConnectionActive(int i) { return get(i) ? 0 : -1; }
int GetSessionID(int i, signed char *buf, int size) { conn_t *c = get(i); if (!c) return -1; copy_out(c->session, buf, size); return 0; }
int GetMaxChannel(int i) { conn_t *c = get(i); return c ? c->max_channel : -1; }
int GetLiveState(int i) { conn_t *c = get(i); return (c && c->live) ? 0 : 1; }

int LiveConnect(int i, const char *ch)
{
    conn_t *c = get(i);
    if (!c) return -1;
    c->live = 1;
    strncpy(c->channels, ch ? ch : "", sizeof c->channels - 1);
    return 0;
}

int SetChannel(int i, const char *ch) { conn_t *c = get(i); if (!c) return -1; strncpy(c->channels, ch ? ch : "", sizeof c->channels - 1); return 0; }
int Set_DecodedVideoType(int i, int type) { return get(i) ? 0 : -1; }
int Set_DecodedVideoTypeByChannel(int i, int ch, int type) { return get(i) ? 0 : -1; }
int SetBandWidth(int i, int type) { return get(i) ? 0 : -1; }
int SetVStream(int i, int onoff, int level) { return get(i) ? 0 : -1; }
int Sound(int i, int ch, int onoff) { return get(i) ? onoff : -1; }
int FPBSound(int i, int ch, int onoff) { return get(i) ? onoff : -1; }
int SetTalk(int i, int enabled, int caseIndex) { return get(i) ? 0 : -1; }
/* camera status masks of the recorder ("status.get"), read again at most once a second */
static int status_bit(int i, const int *mask, int ch)
{
    conn_t *c = get(i);
    char buf[1024], v[32];
    if (!c) return 0;
    if (c->status_at != time(NULL) && conn_get(i, "/status.get", buf, sizeof buf) == 200) {
        field(buf, "ALARM=[", v, sizeof v); c->alarm = atoi(v);
        field(buf, "MOTION=[", v, sizeof v); c->motion = atoi(v);
        field(buf, "LOSS=[", v, sizeof v); c->loss = atoi(v);
        c->status_at = time(NULL);
    }
    return (*mask >> ch) & 1;
}
int GetIsLoss(int i, int ch) { conn_t *c = get(i); return c ? status_bit(i, &c->loss, ch) : 0; }
int GetIsAlarm(int i, int ch) { conn_t *c = get(i); return c ? status_bit(i, &c->alarm, ch) : 0; }
int GetIsMotion(int i, int ch) { conn_t *c = get(i); return c ? status_bit(i, &c->motion, ch) : 0; }
int GetFPBIsLoss(int i, int ch) { return 0; }
int GetFPBIsAlarm(int i, int ch) { return 0; }
int GetFPBIsMotion(int i, int ch) { return 0; }
int GetDVRTime(int i) { return (int)time(NULL); }
void DrawImage(int i, void *dc, int x, int y, int w, int h, int ch) { }
void FPBDrawImage(int i, void *dc, int x, int y, int w, int h, int ch) { }
void GetImage(int i, int ch, unsigned char *image) { }
void FPBGetImage(int i, int ch, unsigned char *image) { }
int GetPosString(int i, int ch, signed char *buf, int size) { copy_out("", buf, size); return 0; }
int GetFPBPosString(int i, int ch, signed char *buf, int size) { copy_out("", buf, size); return 0; }
int GetFPBCameraTitle(int i, int ch, signed char *buf, int size) { copy_out("", buf, size); return 0; }
int GetFPBVideoTime(int i) { return 0; }
int LocalFileGoTime(int i, int t) { return 0; }
int LocalPlayBackState(int i, int state) { return 0; }
int SetLocalFileName(const char *file) { FILE *f = fopen(file, "rb"); if (!f) return -1; fclose(f); return 0; }

int GetVideoTime(int i)
{
    conn_t *c = get(i);
    if (!c) return 0;
    return (int)play_time(c);
}

/* recording range of the recorder ("info.get?PBTime": start and end on lines 2 and 3) */
static long pb_range(int i, int line)
{
    char buf[8192], *p;
    int n;
    if (conn_get(i, "/info.get?PBTime", buf, sizeof buf) != 200) return 0;
    p = buf;
    for (n = 0; n < line && p; n++) { p = strchr(p, '\n'); if (p) p++; }
    if (!p || !(p = strchr(p, '['))) return 0;
    return atol(p + 1);
}
int GetPBStartTime(int i) { return (int)pb_range(i, 1); }
int GetPBEndTime(int i) { return (int)pb_range(i, 2); }

int SendPlayBack(int i, int state, const char *t, const char *speed, const char *channel, int isStep)
{
    conn_t *c = get(i);
    char buf[1024], path[512];
    int status;
    if (!c) return -1;
    snprintf(path, sizeof path, "/playback.set?state=%d&time=%s&speed=%s&ch=%s&step=%d", state, t, speed, channel, isStep ? 1 : 0);
    status = http_get(c->ip, c->port, c->user, c->pass, path, buf, sizeof buf);
    if (status != 200) return -4;
    c->pb_state = state;
    c->pb_time = atol(t);
    c->pb_speed = abs(atoi(speed));
    c->pb_since = time(NULL);
    return 0;
}

int SetDomeControl(int i, int type, int ch, int percentage, int preVal)
{
    char buf[1024], path[256];
    snprintf(path, sizeof path, "/dome.set?type=%d&ch=%d&speed=%d&preset=%d", type, ch, percentage, preVal);
    return conn_get(i, path, buf, sizeof buf) == 200 ? 0 : -1;
}

/* command is "/config.set?Name=v&Name[i]=v&" */
int SetConfigData(int i, const char *command)
{
    char buf[1024], path[4200];
    int o = 5;
    /* the command is used as a printf format by the recorder library: "%%20" goes out as "%20" */
    strcpy(path, "/auth");
    for (; *command && o < (int)sizeof path - 1; command++) {
        if (command[0] == '%' && command[1] == '%') command++;
        path[o++] = *command;
    }
    path[o] = 0;
    return conn_get(i, path, buf, sizeof buf) == 200 ? 0 : -1;
}
int SetRecMode(int i, const char *param) { return SetConfigData(i, param); }

int RebootDevice(int i)
{
    char buf[1024];
    return conn_get(i, "/reboot.set", buf, sizeof buf) == 200 ? 0 : -1;
}

int StartRecord(int i, const char *fileName, const char *channel)
{
    FILE *f;
    if (!get(i)) return -1;
    f = fopen(fileName, "wb");
    if (!f) return -1;
    fprintf(f, "DynaColor stand-in recording, channel %s\n", channel);
    fclose(f);
    return 0;
}
int StopRecord(int i) { return get(i) ? 0 : -1; }

int Archive(int i, const char *channel, const char *startTime, const char *endTime, const char *fileName)
{
    conn_t *c = get(i);
    FILE *f;
    if (!c) return -1;
    f = fopen(fileName, "wb");
    if (!f) { c->archive_state = -1; return -1; }
    fprintf(f, "DynaColor stand-in archive, channel %s, %s - %s\n", channel, startTime, endTime);
    fclose(f);
    c->pb_time = atol(endTime);
    c->pb_state = 1;
    c->archive_state = 0;
    return 0;
}
int ArchiveState(int i) { conn_t *c = get(i); return c ? c->archive_state : -1; }
int StopArchive(int i) { return get(i) ? 0 : -1; }

int DownloadConfigFile(const char *user, const char *pass, const char *ip, const char *port, const char *fileName)
{
    static char buf[65536];
    FILE *f;
    if (http_get(ip, atoi(port), user, pass, "/auth/config.get", buf, sizeof buf) != 200) return -1;
    f = fopen(fileName, "wb");
    if (!f) return -1;
    fputs(buf, f);
    fclose(f);
    return 0;
}
int UploadConfigFile(const char *user, const char *pass, const char *ip, const char *port, const char *fileName)
{
    FILE *f = fopen(fileName, "rb");
    char buf[1024];
    if (!f) return -1;
    fclose(f);
    return http_get(ip, atoi(port), user, pass, "/auth/login", buf, sizeof buf) == 200 ? 0 : -1;
}
int ConfirmUploadConfig(const char *user, const char *pass, const char *ip, const char *port) { return 0; }
int UpgradeFW(const char *user, const char *pass, const char *ip, const char *port, const char *fileName)
{
    FILE *f = fopen(fileName, "rb");
    if (!f) return -1;
    fclose(f);
    return 0;
}
int UpgradeFWStatus(int i) { return 257; }
