/*
 * Stand-in for the native Windows library mp3Player.dll that src/Sounds.CS calls through
 * DllImport. Neither that library nor a sound device can be had here: this plays nothing.
 * m_Play writes the file name it was given to standard error and returns a fresh id.
 */
#include <stdint.h>
#include <stdio.h>

static int next_id = 0;

int m_Init(void) { return 0; }

int m_Dispose(void) { return 0; }

/* FileName is UTF-16 (CharSet.Unicode); it is written out as UTF-8. */
int m_Play(const uint16_t *FileName, int Vol, int LoopCounter)
{
    (void)Vol;
    (void)LoopCounter;
    for (const uint16_t *p = FileName; p && *p; p++) {
        uint32_t c = *p;
        if (c >= 0xD800 && c < 0xDC00 && p[1] >= 0xDC00 && p[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (p[1] - 0xDC00);
            p++;
        }
        if (c < 0x80) {
            fputc((int)c, stderr);
        } else if (c < 0x800) {
            fputc(0xC0 | (c >> 6), stderr);
            fputc(0x80 | (c & 0x3F), stderr);
        } else if (c < 0x10000) {
            fputc(0xE0 | (c >> 12), stderr);
            fputc(0x80 | ((c >> 6) & 0x3F), stderr);
            fputc(0x80 | (c & 0x3F), stderr);
        } else {
            fputc(0xF0 | (c >> 18), stderr);
            fputc(0x80 | ((c >> 12) & 0x3F), stderr);
            fputc(0x80 | ((c >> 6) & 0x3F), stderr);
            fputc(0x80 | (c & 0x3F), stderr);
        }
    }
    fputc('\n', stderr);
    return ++next_id;
}

int m_Stop(int mID) { (void)mID; return 0; }

int m_Volume(int mID, int Vol) { (void)mID; (void)Vol; return 0; }

/* Nothing ever plays, so every id reads as stopped. */
int m_GetState(int mID) { (void)mID; return 0; }
