/*
 * Stand-in for the DynaColor recorder SDK "Client.dll" (native library used by 015
 * Vendors/DynaColor/Tvr30DriverInterop.cs). Built by gcc into an ELF file named Client.dll.
 * It keeps the connection state a client library would (logins, live/playback channels, play time,
 * archives and local recordings being written, opened clip files, POS text not yet answered) and sends
 * what must reach the recorder (login, configuration, PTZ, playback, archive, firmware, reboot, stream,
 * bandwidth, audio and talk choices, POS text asked for, its clock asked for) as HTTP requests to the
 * recorder stand-in (Tvr30StandIn, same folder). It renders nothing: an image asked for is a plain
 * picture made from the channel, its time and its status.
 */
#include <stdio.h>
#include <stdarg.h>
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
#define MAX_SEG 64
#define MAX_FILE 8
#define MAX_CH 16
#define IMAGE_W 352
#define IMAGE_H 240

typedef struct { long start, end; char type; } seg_t;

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
    FILE *arch_file;          /* clip being written by Archive */
    int arch_channel;
    long arch_end, arch_written;
    int arch_segs;
    seg_t arch_seg[MAX_SEG];  /* the recorder's recordings of the channel in the range */
    time_t status_at;         /* when the camera status below was read from the recorder */
    int alarm, motion, loss;  /* camera bit masks */
    char pos[MAX_CH][1024];   /* POS text taken from the recorder for a channel and not yet answered */
    FILE *rec_file;           /* local recording (StartRecord): a clip as Archive writes */
    int rec_on, rec_channel;
    char rec_title[64];
    long rec_start, rec_next;  /* its first second and the next second to write */
    pthread_t rec_thread;
} conn_t;

static conn_t conns[MAX_CONN];

/* a clip file opened for playback (SetLocalFileName); its frames are the lines Archive wrote */
typedef struct {
    int used;
    int channel;
    char title[64];
    long start, end;
    int frames;
    long *frame_time;
    char *frame_type;
    int state;                /* as pb_state */
    long time;
    time_t since;
    char *pos;                /* "<time> <POS line>" lines of the clip */
    long pos_time;            /* its POS text is answered up to this time */
} file_t;
static file_t files[MAX_FILE];
static int next_file;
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

/* METHOD http://ip:port/path with basic authentication and an optional body; returns the HTTP status
   (or -1), the answer's body in buf. */
static int http_req(const char *ip, int port, const char *user, const char *pass, const char *method, const char *path,
                    const char *body, long length, char *buf, int size)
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
    snprintf(req, sizeof req, "%s %s HTTP/1.0\r\nHost: %s\r\nAuthorization: Basic %s\r\nContent-Length: %ld\r\n\r\n",
             method, path, ip, auth, length);
    if (write(fd, req, strlen(req)) < 0 || (length > 0 && write(fd, body, length) != length)) { close(fd); return -1; }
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

static int http_get(const char *ip, int port, const char *user, const char *pass, const char *path, char *buf, int size)
{
    return http_req(ip, port, user, pass, "GET", path, NULL, 0, buf, size);
}

/* POST of a whole file; -2 when the file can't be read */
static int http_post_file(const char *ip, int port, const char *user, const char *pass, const char *path, const char *fileName,
                          char *buf, int size)
{
    FILE *f = fopen(fileName, "rb");
    long length;
    char *body;
    int status;
    if (!f) return -2;
    fseek(f, 0, SEEK_END);
    length = ftell(f);
    fseek(f, 0, SEEK_SET);
    body = malloc(length + 1);
    if (!body || fread(body, 1, length, f) != (size_t)length) { fclose(f); free(body); return -2; }
    fclose(f);
    status = http_req(ip, port, user, pass, "POST", path, body, length, buf, size);
    free(body);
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
/* Sends a choice ("<path>?<choice>&ch=<channels>", the channels the connection shows unless ch is given) to the
   recorder, which keeps it per channel; 0 when it took it. */
static int choose(int i, const char *ch, const char *format, ...)
{
    conn_t *c = get(i);
    char buf[1024], path[512], choice[128];
    va_list args;
    if (!c) return -1;
    va_start(args, format);
    vsnprintf(choice, sizeof choice, format, args);
    va_end(args);
    snprintf(path, sizeof path, "%s&ch=%s", choice, ch ? ch : c->channels);
    return conn_get(i, path, buf, sizeof buf) == 200 ? 0 : -1;
}
int SetBandWidth(int i, int type) { return choose(i, NULL, "/bandwidth.set?type=%d", type); }
int SetVStream(int i, int onoff, int level) { return choose(i, NULL, "/stream.set?alternate=%d&level=%d", onoff, level); }
int Sound(int i, int ch, int onoff) { char n[16]; snprintf(n, sizeof n, "%d", ch); return choose(i, n, "/audio.set?on=%d", onoff) == 0 ? onoff : -1; }
int FPBSound(int i, int ch, int onoff) { return get(i) ? onoff : -1; }
int SetTalk(int i, int enabled, int caseIndex) { return choose(i, NULL, "/talk.set?on=%d", enabled); }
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
static char file_frame(int h, int ch);
int GetFPBIsLoss(int i, int ch) { return file_frame(i, ch) == 'L'; }
int GetFPBIsAlarm(int i, int ch) { return file_frame(i, ch) == 'A'; }
int GetFPBIsMotion(int i, int ch) { return file_frame(i, ch) == 'M'; }
/* the recorder's clock (the local clock here); -1 while the recorder does not answer */
int GetDVRTime(int i) { char buf[1024]; return conn_get(i, "/status.get", buf, sizeof buf) == 200 ? (int)time(NULL) : -1; }
void DrawImage(int i, void *dc, int x, int y, int w, int h, int ch) { }
void FPBDrawImage(int i, void *dc, int x, int y, int w, int h, int ch) { }
/* Picture of a channel at a time: width and height (2 bytes each), then 24-bit pixels bottom-up. Each channel has
   its colour; a bar as wide as the seconds of the minute runs across; no picture (width 0) in video loss. */
static void picture(int ch, long t, int loss, unsigned char *image)
{
    int x, y;
    unsigned char *p = image + 4;
    if (!image) return;
    if (loss) { memset(image, 0, 4); return; }
    image[0] = IMAGE_W & 0xFF; image[1] = IMAGE_W >> 8;
    image[2] = IMAGE_H & 0xFF; image[3] = IMAGE_H >> 8;
    for (y = 0; y < IMAGE_H; y++)
        for (x = 0; x < IMAGE_W; x++, p += 3) {
            int bar = y < IMAGE_H / 8 && x < (int)(t % 60) * IMAGE_W / 60;
            p[0] = bar ? 255 : (unsigned char)(40 * (ch % 6) + 20);
            p[1] = bar ? 255 : (unsigned char)(y * 255 / IMAGE_H);
            p[2] = bar ? 255 : (unsigned char)(x * 255 / IMAGE_W);
        }
}

static file_t *get_file(int h) { return (h >= 0 && h < MAX_FILE && files[h].used) ? &files[h] : NULL; }

static long file_time(file_t *f)
{
    long t = f->time;
    if (f->state == 0 || f->state == 3) t += (long)(time(NULL) - f->since);
    else if (f->state == 4) t -= (long)(time(NULL) - f->since);
    return t < f->start ? f->start : t > f->end ? f->end : t;
}

/* type of the clip's frame at the play time of the file, 0 when there is none */
static char file_frame(int h, int ch)
{
    file_t *f = get_file(h);
    long t;
    int n;
    if (!f || ch != f->channel) return 0;
    t = file_time(f);
    for (n = 0; n < f->frames; n++)
        if (f->frame_time[n] == t) return f->frame_type[n];
    return 0;
}

void GetImage(int i, int ch, unsigned char *image)
{
    conn_t *c = get(i);
    if (!c) return;
    picture(ch, c->pb_state == 0 && c->pb_time == 0 ? time(NULL) : play_time(c), GetIsLoss(i, ch), image);
}
void FPBGetImage(int i, int ch, unsigned char *image)
{
    char type = file_frame(i, ch);
    picture(ch, get_file(i) ? file_time(get_file(i)) : 0, type == 0 || type == 'L', image);
}
/* Takes the POS lines the recorder holds for the channel ("pos.get", each line given once) into the connection's
   text not yet answered; the new lines in text. Called with the lock held. */
static int pos_take(conn_t *c, int ch, char *text, int size)
{
    char path[64];
    int status;
    snprintf(path, sizeof path, "/pos.get?ch=%d", ch);
    status = http_get(c->ip, c->port, c->user, c->pass, path, text, size);
    if (status != 200) text[0] = 0;
    strncat(c->pos[ch], text, sizeof c->pos[ch] - strlen(c->pos[ch]) - 1);
    return status;
}
/* the text without its last line end */
static void copy_lines(char *text, signed char *buf, int size)
{
    size_t n = strlen(text);
    if (n && text[n - 1] == '\n') text[n - 1] = 0;
    copy_out(text, buf, size);
}
int GetPosString(int i, int ch, signed char *buf, int size)
{
    conn_t *c = get(i);
    char text[4096];
    int status;
    if (!c || ch < 0 || ch >= MAX_CH) return -1;
    pthread_mutex_lock(&lock);
    status = pos_take(c, ch, text, sizeof text);
    copy_lines(c->pos[ch], buf, size);
    c->pos[ch][0] = 0;
    pthread_mutex_unlock(&lock);
    return status == 200 ? 0 : -1;
}
/* the POS lines of the clip from the time last answered up to the play time */
int GetFPBPosString(int i, int ch, signed char *buf, int size)
{
    file_t *f = get_file(i);
    char text[4096] = "", *p, *e;
    long t, at;
    int n;
    if (!f || ch != f->channel) return -1;
    t = file_time(f);
    if (t < f->pos_time) f->pos_time = t - 1;
    for (p = f->pos; p && (e = strchr(p, '\n')); p = e + 1)
        if (sscanf(p, "%ld %n", &at, &n) == 1 && at > f->pos_time && at <= t && strlen(text) + (e - p) < sizeof text)
            strncat(text, p + n, e + 1 - p - n);
    f->pos_time = t;
    copy_lines(text, buf, size);
    return 0;
}
int GetFPBCameraTitle(int i, int ch, signed char *buf, int size)
{
    file_t *f = get_file(i);
    if (!f) return -1;
    copy_out(f->title, buf, size);
    return 0;
}
int GetFPBVideoTime(int i) { file_t *f = get_file(i); return f ? (int)file_time(f) : 0; }
int LocalFileGoTime(int i, int t)
{
    file_t *f = get_file(i);
    if (!f || t < f->start || t > f->end) return -1;
    f->time = t;
    f->since = time(NULL);
    return 0;
}
/* state is the driver's code (1 play, 2 stop, 3 pause, 4 resume, 5 fast forward, 6 fast rewind, 7 step forward,
   8 step back), kept as a play state; a step moves one second and pauses */
int LocalPlayBackState(int i, int state)
{
    static const int play_state[] = { -1, 0, 1, 1, 0, 3, 4, 1, 1 };
    file_t *f = get_file(i);
    if (!f || state < 1 || state > 8) return -1;
    f->time = file_time(f) + (state == 7) - (state == 8);
    f->since = time(NULL);
    f->state = play_state[state];
    return 0;
}

/* Opens a clip written by Archive or StartRecord: "DynaColor clip channel=<ch> start=<t> end=<t> title=<title>", then
   one "<time> <channel> <type>" line per recorded second, each after the "POS <time> <text>" lines taken with it. */
int SetLocalFileName(const char *file)
{
    FILE *in = fopen(file, "rb");
    char line[1024];
    int h;
    file_t *f, clip;
    if (!in) return -1;
    memset(&clip, 0, sizeof clip);
    if (!fgets(line, sizeof line, in)
        || sscanf(line, "DynaColor clip channel=%d start=%ld end=%ld title=%63[^\r\n]", &clip.channel, &clip.start, &clip.end, clip.title) != 4) {
        fclose(in);
        return -1;
    }
    pthread_mutex_lock(&lock);
    /* the slots are taken in turn: a clip opened when all are taken replaces the one opened first */
    h = next_file;
    next_file = (h + 1) % MAX_FILE;
    f = &files[h];
    free(f->frame_time);
    free(f->frame_type);
    free(f->pos);
    *f = clip;
    f->used = 1;
    f->time = f->start;
    f->state = 1;
    f->since = time(NULL);
    f->pos_time = f->start - 1;
    f->frame_time = malloc(sizeof(long) * (f->end - f->start + 1));
    f->frame_type = malloc(f->end - f->start + 1);
    while (fgets(line, sizeof line, in) && f->frames <= f->end - f->start) {
        long t; int ch; char type;
        if (sscanf(line, "POS %ld", &t) == 1) {
            size_t n = f->pos ? strlen(f->pos) : 0;
            f->pos = realloc(f->pos, n + strlen(line + 4) + 1);
            strcpy(f->pos + n, line + 4);
            continue;
        }
        if (sscanf(line, "%ld %d %c", &t, &ch, &type) != 3) break;
        f->frame_time[f->frames] = t;
        f->frame_type[f->frames++] = type;
    }
    pthread_mutex_unlock(&lock);
    fclose(in);
    return h;
}

int GetVideoTime(int i)
{
    conn_t *c = get(i);
    long t;
    if (!c) return 0;
    t = play_time(c);
    /* an archive plays no further than its end */
    return (int)(c->arch_end && t > c->arch_end ? c->arch_end : t);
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

/* the head of a local recording; the end is written at the start and again at the stop, in the same width */
static void record_head(conn_t *c, long end)
{
    fprintf(c->rec_file, "DynaColor clip channel=%d start=%ld end=%010ld title=%s\n", c->rec_channel, c->rec_start, end, c->rec_title);
}

/* Writes the live frames of the channel, one a second of the recorder's clock with its camera status (L video loss,
   A alarm, M motion, N none), each after the POS lines the recorder gave for the channel since the frame before,
   until StopRecord. */
static void *record(void *arg)
{
    conn_t *c = arg;
    char text[4096], *line, *next;
    int i = (int)(c - conns), last, ch = c->rec_channel;
    do {
        usleep(200000);
        pthread_mutex_lock(&lock);
        last = !c->rec_on || !c->used;
        for (; c->rec_next <= time(NULL); c->rec_next++) {
            char type = GetIsLoss(i, ch) ? 'L' : GetIsAlarm(i, ch) ? 'A' : GetIsMotion(i, ch) ? 'M' : 'N';
            pos_take(c, ch, text, sizeof text);
            for (line = strtok_r(text, "\n", &next); line; line = strtok_r(NULL, "\n", &next))
                fprintf(c->rec_file, "POS %ld %s\n", c->rec_next, line);
            fprintf(c->rec_file, "%ld %d %c\n", c->rec_next, ch, type);
        }
        pthread_mutex_unlock(&lock);
    } while (!last);
    return NULL;
}

/* The recorder refuses a channel it has no camera title for. */
int StartRecord(int i, const char *fileName, const char *channel)
{
    conn_t *c = get(i);
    char buf[4096], *p;
    int n;
    if (!c || c->rec_on || conn_get(i, "/info.get?CAMERA_TITLE", buf, sizeof buf) != 200) return -1;
    c->rec_channel = atoi(channel);
    for (p = strchr(buf, '['), n = 0; p && n < c->rec_channel; n++) p = strchr(p + 1, ',');
    if (c->rec_channel < 0 || c->rec_channel >= MAX_CH || !p || sscanf(p + 1, "%63[^],]", c->rec_title) != 1) return -1;
    if (!(c->rec_file = fopen(fileName, "wb"))) return -1;
    c->rec_start = c->rec_next = time(NULL);
    record_head(c, c->rec_start);
    c->rec_on = 1;
    pthread_create(&c->rec_thread, NULL, record, c);
    return 0;
}
int StopRecord(int i)
{
    conn_t *c = get(i);
    if (!c || !c->rec_on) return -1;
    c->rec_on = 0;
    pthread_join(c->rec_thread, NULL);
    rewind(c->rec_file);
    record_head(c, c->rec_next - 1);
    fclose(c->rec_file);
    c->rec_file = NULL;
    return 0;
}

/* Writes the frames of the archive up to its play time: one line per recorded second of the channel. */
static void archive_advance(conn_t *c)
{
    long t = play_time(c), n;
    int k;
    if (!c->arch_file) return;
    if (t > c->arch_end) t = c->arch_end;
    for (n = c->arch_written; n < t; n++)
        for (k = 0; k < c->arch_segs; k++)
            if (c->arch_seg[k].start <= n && n < c->arch_seg[k].end) {
                fprintf(c->arch_file, "%ld %d %c\n", n, c->arch_channel, c->arch_seg[k].type);
                break;
            }
    c->arch_written = t;
    if (t >= c->arch_end) {
        fclose(c->arch_file);
        c->arch_file = NULL;
        c->archive_state = 0;
    }
}

/* Asks the recorder for its recordings of the channel in the range ("archive.get": a title line, then
   "<start> <end> <type>" lines) and plays them into the file, the whole range in about four seconds. */
int Archive(int i, const char *channel, const char *startTime, const char *endTime, const char *fileName)
{
    conn_t *c = get(i);
    static char buf[16384];
    char path[256], title[64], *line;
    long start = atol(startTime), end = atol(endTime);
    if (!c || end <= start) return -1;
    snprintf(path, sizeof path, "/archive.get?ch=%s&start=%ld&end=%ld", channel, start, end);
    if (conn_get(i, path, buf, sizeof buf) != 200 || sscanf(buf, "TITLE=[%63[^]]]", title) != 1) {
        c->archive_state = -1;
        return -1;
    }
    c->arch_file = fopen(fileName, "wb");
    if (!c->arch_file) { c->archive_state = -1; return -1; }
    fprintf(c->arch_file, "DynaColor clip channel=%s start=%ld end=%ld title=%s\n", channel, start, end, title);
    c->arch_channel = atoi(channel);
    c->arch_segs = 0;
    for (line = strchr(buf, '\n'); line && c->arch_segs < MAX_SEG; line = strchr(line + 1, '\n')) {
        seg_t *g = &c->arch_seg[c->arch_segs];
        if (sscanf(line + 1, "%ld %ld %c", &g->start, &g->end, &g->type) == 3)
            c->arch_segs++;
    }
    c->arch_end = end;
    c->arch_written = start;
    c->pb_time = start;
    c->pb_state = 3;
    c->pb_speed = (end - start) / 4 > 1 ? (int)((end - start) / 4) : 1;
    c->pb_since = time(NULL);
    c->archive_state = 1;
    return 0;
}
int ArchiveState(int i) { conn_t *c = get(i); if (!c) return -1; archive_advance(c); return c->archive_state; }
int StopArchive(int i)
{
    conn_t *c = get(i);
    if (!c) return -1;
    if (c->arch_file) { fclose(c->arch_file); c->arch_file = NULL; c->archive_state = 0; }
    c->arch_end = 0;
    return 0;
}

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
/* The recorder takes the file (the page DownloadConfigFile wrote) and sets its configuration from it. */
int UploadConfigFile(const char *user, const char *pass, const char *ip, const char *port, const char *fileName)
{
    char buf[1024];
    int status = http_post_file(ip, atoi(port), user, pass, "/auth/config.upload", fileName, buf, sizeof buf);
    return status == 200 ? 0 : status == 401 ? -3 : status == 400 || status == -2 ? -4 : -2;
}
int ConfirmUploadConfig(const char *user, const char *pass, const char *ip, const char *port) { return 0; }
/* The recorder takes the firmware file and upgrades ("upgrade.get" answers its progress). */
int UpgradeFW(const char *user, const char *pass, const char *ip, const char *port, const char *fileName)
{
    char buf[1024], path[512];
    const char *name = strrchr(fileName, '/') ? strrchr(fileName, '/') + 1 : strrchr(fileName, '\\') ? strrchr(fileName, '\\') + 1 : fileName;
    snprintf(path, sizeof path, "/upgrade.set?file=%s", name);
    return http_post_file(ip, atoi(port), user, pass, path, fileName, buf, sizeof buf) == 200 ? 0 : -1;
}
int UpgradeFWStatus(int i)
{
    char buf[1024], v[32];
    if (conn_get(i, "/upgrade.get", buf, sizeof buf) != 200) return -1;
    field(buf, "STATUS=[", v, sizeof v);
    return v[0] ? atoi(v) : -1;
}
