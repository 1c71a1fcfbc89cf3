/*
 * Part of the HikvisionSdk stand-in (included by truvnetsdk.c and playctrl_stream.c): the JPEG the
 * stand-in's capture and conversion calls hand out, a baseline JPEG of a flat grey picture w x h with
 * one component whose blocks all code as DC difference 0 and end of block (two bits a block).
 */
#include <stdint.h>
#include <string.h>

/* Writes the JPEG into out; returns its length, or 0 when it doesn't fit in size bytes. */
static uint32_t grey_jpeg(uint8_t *out, uint32_t size, int w, int h)
{
    uint8_t head[] = {
        0xFF, 0xD8,                                                                          /* SOI */
        0xFF, 0xDB, 0, 67, 0, [7 ... 70] = 1,                                               /* DQT 0: all 1 */
        0xFF, 0xC0, 0, 11, 8, h >> 8, h & 0xFF, w >> 8, w & 0xFF, 1, 1, 0x11, 0,            /* SOF0: grey */
        0xFF, 0xC4, 0, 20, 0x00, 1, [105] = 0,                                              /* DHT DC 0: category 0 */
        0xFF, 0xC4, 0, 20, 0x10, 1, [127] = 0,                                              /* DHT AC 0: end of block */
        0xFF, 0xDA, 0, 8, 1, 1, 0x00, 0, 63, 0                                              /* SOS */
    };
    uint32_t bits = (uint32_t)((w + 7) / 8) * ((h + 7) / 8) * 2, data = (bits + 7) / 8;
    if (sizeof head + data + 2 > size) return 0;
    memcpy(out, head, sizeof head);
    memset(out + sizeof head, 0, data);
    if (bits % 8) out[sizeof head + data - 1] = (uint8_t)(0xFF >> (bits % 8));                /* 1-bit padding */
    out[sizeof head + data] = 0xFF; out[sizeof head + data + 1] = 0xD9;                      /* EOI */
    return sizeof head + data + 2;
}

