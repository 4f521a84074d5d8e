/*
 * Stand-in for the Windows DLL FFmpegDll that VideoPlayer calls, built as
 * libFFmpegDll.so. It decodes H.265 frames (Annex B, one whole frame a call)
 * in software with libavcodec and turns each picture into tightly packed
 * 24-bit BGR rows, top row first, with libswscale.
 */
#include <stdint.h>
#include <string.h>
#include <libavcodec/avcodec.h>
#include <libavutil/mem.h>
#include <libswscale/swscale.h>

static AVCodecContext *codec;
static AVPacket *packet;
static AVFrame *frame;
static struct SwsContext *scaler;
static uint8_t *input;
static size_t input_size;
static uint8_t *picture;
static int picture_size;
static int width, height, source_format = AV_PIX_FMT_NONE;

void release(void)
{
    avcodec_free_context(&codec);
    av_packet_free(&packet);
    av_frame_free(&frame);
    sws_freeContext(scaler);
    scaler = NULL;
    av_freep(&input);
    input_size = 0;
    av_freep(&picture);
    picture_size = 0;
    width = height = 0;
    source_format = AV_PIX_FMT_NONE;
}

int init_ffmpeg(int DecodeType)
{
    const AVCodec *decoder = avcodec_find_decoder(AV_CODEC_ID_HEVC);
    (void)DecodeType; /* clip file and realtime both decode in software */
    release();
    if (!decoder)
        return -1;
    codec = avcodec_alloc_context3(decoder);
    packet = av_packet_alloc();
    frame = av_frame_alloc();
    if (!codec || !packet || !frame) {
        release();
        return -2;
    }
    codec->thread_count = 1;
    codec->flags |= AV_CODEC_FLAG_LOW_DELAY;
    if (avcodec_open2(codec, decoder, NULL) < 0) {
        release();
        return -3;
    }
    return 0;
}

/* Converts the decoded frame to BGR24, remaking the scaler and buffer on a size change. */
static int convert_frame(void)
{
    uint8_t *rows[4] = { NULL };
    int strides[4] = { 0 };
    if (frame->width != width || frame->height != height || frame->format != source_format) {
        sws_freeContext(scaler);
        av_freep(&picture);
        picture_size = 0;
        width = height = 0;
        source_format = AV_PIX_FMT_NONE;
        scaler = sws_getContext(frame->width, frame->height, frame->format, frame->width,
                                frame->height, AV_PIX_FMT_BGR24, SWS_BILINEAR, NULL, NULL, NULL);
        if (!scaler)
            return 0;
        picture = av_malloc((size_t)frame->width * frame->height * 3);
        if (!picture)
            return 0;
        width = frame->width;
        height = frame->height;
        source_format = frame->format;
        picture_size = width * height * 3;
    }
    rows[0] = picture;
    strides[0] = width * 3;
    sws_scale(scaler, (const uint8_t *const *)frame->data, frame->linesize, 0, height, rows,
              strides);
    return picture_size;
}

/*
 * A frame that carries a VPS starts a coded sequence. The decoder is flushed before it, so that
 * the same key frame given twice in a row (the timeline's thumbnail, then its playback) decodes
 * again instead of being refused as a duplicate picture.
 */
static int starts_sequence(const uint8_t *data, int size)
{
    for (int i = 0; i + 3 < size && i < 64; i++) {
        if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 1 && ((data[i + 3] >> 1) & 0x3F) == 32)
            return 1;
    }
    return 0;
}

int decode_frame(void *pt, int size, int datatype)
{
    int result = 0;
    (void)datatype;
    if (!codec || !pt || size <= 0)
        return 0;
    if (input_size < (size_t)size + AV_INPUT_BUFFER_PADDING_SIZE) {
        av_freep(&input);
        input_size = 0;
        input = av_malloc((size_t)size + AV_INPUT_BUFFER_PADDING_SIZE);
        if (!input)
            return 0;
        input_size = (size_t)size + AV_INPUT_BUFFER_PADDING_SIZE;
    }
    memcpy(input, pt, (size_t)size);
    memset(input + size, 0, AV_INPUT_BUFFER_PADDING_SIZE);
    packet->data = input;
    packet->size = size;
    if (starts_sequence(input, size))
        avcodec_flush_buffers(codec);
    if (avcodec_send_packet(codec, packet) < 0)
        return 0;
    while (avcodec_receive_frame(codec, frame) == 0) {
        result = convert_frame();
        av_frame_unref(frame);
    }
    return result;
}

void *get_video_frame(void)
{
    return picture;
}

int get_video_buffer_size(void)
{
    return picture_size;
}

int get_video_width(void)
{
    return width;
}

int get_video_height(void)
{
    return height;
}
