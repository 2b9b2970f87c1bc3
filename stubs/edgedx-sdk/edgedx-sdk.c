/*
 * Stand-in for the EdgeDX SDK native library (libedgedx-web-sdk.so) that DordaTraHelper loads.
 * The real library belongs to the agent and can't be had; this one does the same five calls from
 * a folder named by EDGEDX_SDK_DIR:
 *   <dir>/config/<name>.json  what fetchConfig(name) answers
 *   <dir>/sent.log            where sendInfo appends "uuid<TAB>payload" (the collector upload)
 *   <dir>/events              one event a line, written by whoever plays the agent; waitForEvent
 *                             hands each new line over once
 * Every reply is a JSON envelope {"error":{"code":N,"text":"..."},"data":"..."} that stays valid
 * until the next call on the same thread; waitForEvent answers "" when no event came in time.
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

static __thread char *reply_buffer = NULL;
static pthread_mutex_t sent_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_mutex_t events_lock = PTHREAD_MUTEX_INITIALIZER;
static long events_offset = 0;
static int next_event_id = 0;

/* Keeps text as this thread's reply, freeing the one before. */
static const char *keep_reply(char *text)
{
    free(reply_buffer);
    reply_buffer = text;
    return text;
}

/* Appends text to out as the inside of a JSON string. */
static void append_escaped(char **out, size_t *length, size_t *capacity, const char *text)
{
    for (const unsigned char *c = (const unsigned char *)text; *c; c++) {
        char piece[8];
        if (*c == '"' || *c == '\\') {
            snprintf(piece, sizeof piece, "\\%c", *c);
        } else if (*c == '\n') {
            strcpy(piece, "\\n");
        } else if (*c == '\r') {
            strcpy(piece, "\\r");
        } else if (*c == '\t') {
            strcpy(piece, "\\t");
        } else if (*c < 0x20) {
            snprintf(piece, sizeof piece, "\\u%04x", *c);
        } else {
            piece[0] = (char)*c;
            piece[1] = '\0';
        }
        size_t add = strlen(piece);
        if (*length + add + 1 > *capacity) {
            *capacity = (*capacity + add + 1) * 2;
            *out = realloc(*out, *capacity);
        }
        memcpy(*out + *length, piece, add + 1);
        *length += add;
    }
}

static const char *envelope(int code, const char *text, const char *data)
{
    char *escaped_text = calloc(1, 1), *escaped_data = calloc(1, 1);
    size_t text_length = 0, text_capacity = 1, data_length = 0, data_capacity = 1;
    append_escaped(&escaped_text, &text_length, &text_capacity, text);
    append_escaped(&escaped_data, &data_length, &data_capacity, data);
    size_t size = text_length + data_length + 64;
    char *out = malloc(size);
    snprintf(out, size, "{\"error\":{\"code\":%d,\"text\":\"%s\"},\"data\":\"%s\"}", code, escaped_text, escaped_data);
    free(escaped_text);
    free(escaped_data);
    return keep_reply(out);
}

/* The folder this library works from, or NULL when EDGEDX_SDK_DIR is not set. */
static const char *sdk_dir(void)
{
    const char *dir = getenv("EDGEDX_SDK_DIR");
    return (dir && *dir) ? dir : NULL;
}

static const char *no_dir(void)
{
    return envelope(1, "EDGEDX_SDK_DIR is not set", "");
}

static char *read_file(const char *path)
{
    FILE *file = fopen(path, "rb");
    if (!file) {
        return NULL;
    }
    fseek(file, 0, SEEK_END);
    long size = ftell(file);
    fseek(file, 0, SEEK_SET);
    char *text = malloc((size_t)size + 1);
    size_t got = fread(text, 1, (size_t)size, file);
    text[got] = '\0';
    fclose(file);
    return text;
}

const char *sdkVersion(void)
{
    return sdk_dir() ? envelope(0, "", "1.0.0-stand-in") : no_dir();
}

const char *fetchConfig(const char *name)
{
    const char *dir = sdk_dir();
    if (!dir) {
        return no_dir();
    }
    char path[4096];
    snprintf(path, sizeof path, "%s/config/%s.json", dir, name ? name : "");
    char *text = read_file(path);
    if (!text) {
        char message[4200];
        snprintf(message, sizeof message, "cannot read configuration file %s", path);
        return envelope(2, message, "");
    }
    const char *result = envelope(0, "", text);
    free(text);
    return result;
}

const char *sendInfo(const char *uuid, const char *payload)
{
    const char *dir = sdk_dir();
    if (!dir) {
        return no_dir();
    }
    char path[4096];
    snprintf(path, sizeof path, "%s/sent.log", dir);
    pthread_mutex_lock(&sent_lock);
    FILE *file = fopen(path, "a");
    if (file) {
        fprintf(file, "%s\t%s\n", uuid ? uuid : "", payload ? payload : "");
        fclose(file);
    }
    pthread_mutex_unlock(&sent_lock);
    if (!file) {
        return envelope(3, "cannot append to sent.log", "");
    }
    return envelope(0, "", "");
}

const char *registerEvent(const char *event_name)
{
    (void)event_name;
    if (!sdk_dir()) {
        return no_dir();
    }
    char id[16];
    snprintf(id, sizeof id, "%d", __sync_add_and_fetch(&next_event_id, 1));
    return envelope(0, "", id);
}

/* The next whole line of the events file past what was delivered, or NULL. */
static char *next_event_line(const char *path)
{
    char *line = NULL;
    pthread_mutex_lock(&events_lock);
    FILE *file = fopen(path, "rb");
    if (file && fseek(file, events_offset, SEEK_SET) == 0) {
        size_t capacity = 0;
        ssize_t got = getline(&line, &capacity, file);
        if (got > 0 && line[got - 1] == '\n') {
            events_offset += got;
            line[got - 1] = '\0';
        } else {
            free(line);
            line = NULL;
        }
    }
    if (file) {
        fclose(file);
    }
    pthread_mutex_unlock(&events_lock);
    return line;
}

const char *waitForEvent(unsigned int milliseconds)
{
    const char *dir = sdk_dir();
    if (!dir) {
        return no_dir();
    }
    char path[4096];
    snprintf(path, sizeof path, "%s/events", dir);
    long waited = 0, limit = milliseconds ? (long)milliseconds : 1000;
    for (;;) {
        char *line = next_event_line(path);
        if (line && line[0] != '\0') {
            const char *result = envelope(0, "", line);
            free(line);
            return result;
        }
        free(line);
        if (waited >= limit) {
            return keep_reply(calloc(1, 1));
        }
        struct timespec pause = { 0, 50 * 1000000L };
        nanosleep(&pause, NULL);
        waited += 50;
    }
}
