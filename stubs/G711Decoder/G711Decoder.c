/*
 * Stand-in for the Windows DLL G711Decoder that VideoPlayer calls, built as
 * libG711Decoder.so. There is no sound device here: each 320-byte chunk of
 * G.711 A-law (8000 Hz mono, 40 ms) is expanded to 16-bit signed
 * little-endian PCM, scaled by the volume, appended to the file named by the
 * environment variable G711_PCM_OUT when it is set, and the call returns once
 * the chunk's 40 ms have passed, as playing it would take.
 */
#define _POSIX_C_SOURCE 200112L
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

#define CHUNK_SAMPLES 320
#define CHUNK_NS (CHUNK_SAMPLES * 1000000000LL / 8000)

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static unsigned volume = 0xFFFF; /* guarded by lock */
static FILE *out;                /* guarded by lock */
static int64_t next_end;         /* monotonic end of the last chunk, 0 when idle; guarded by lock */

static int64_t now_ns(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (int64_t)t.tv_sec * 1000000000LL + t.tv_nsec;
}

/*
 * G.711 A-law expansion. The even bits of the code are inverted for
 * transmission; after undoing that, bit 7 is the sign (1 positive), bits 6-4
 * the segment and bits 3-0 the step within it. The 13-bit magnitude is
 * 2 * step + 1 in segment 0 and (2 * step + 33) << (segment - 1) above it,
 * the middle of the step's interval; three more bits give 16-bit PCM.
 */
static int16_t alaw_expand(uint8_t code)
{
    unsigned c = code ^ 0x55;
    unsigned segment = (c >> 4) & 7, step = c & 15;
    int magnitude = segment == 0 ? 2 * step + 1 : (2 * step + 33) << (segment - 1);
    return (int16_t)((c & 0x80) ? magnitude << 3 : -(magnitude << 3));
}

/* Opens the output file if G711_PCM_OUT names one. Call with lock held. */
static void open_output(void)
{
    const char *name = getenv("G711_PCM_OUT");
    if (!out && name && *name)
        out = fopen(name, "ab");
}

void InitG711Decoder(void)
{
    pthread_mutex_lock(&lock);
    open_output();
    next_end = 0;
    pthread_mutex_unlock(&lock);
}

void SetVolume(int64_t value)
{
    pthread_mutex_lock(&lock);
    volume = (unsigned)(value & 0xFFFF);
    pthread_mutex_unlock(&lock);
}

void PlayG711aBuf(const uint8_t *data)
{
    uint8_t pcm[CHUNK_SAMPLES * 2];
    struct timespec until;
    int64_t start, end;
    if (!data)
        return;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < CHUNK_SAMPLES; i++) {
        int sample = alaw_expand(data[i]) * (int)volume / 0xFFFF;
        pcm[2 * i] = (uint8_t)(sample & 0xFF);
        pcm[2 * i + 1] = (uint8_t)((sample >> 8) & 0xFF);
    }
    open_output();
    if (out)
        fwrite(pcm, 1, sizeof pcm, out);
    /* Chunks played back to back end 40 ms apart; after a gap, start from now. */
    start = now_ns();
    if (next_end > start)
        start = next_end;
    end = next_end = start + CHUNK_NS;
    pthread_mutex_unlock(&lock);

    until.tv_sec = (time_t)(end / 1000000000LL);
    until.tv_nsec = (long)(end % 1000000000LL);
    while (clock_nanosleep(CLOCK_MONOTONIC, TIMER_ABSTIME, &until, NULL) == EINTR)
        ;
}

void CloseAudio(void)
{
    pthread_mutex_lock(&lock);
    if (out)
        fclose(out);
    out = NULL;
    next_end = 0;
    pthread_mutex_unlock(&lock);
}
