/*
 * Stand-in for the Windows GDI calls (gdi32.dll, user32.dll) that Zalrodex.IAlgClass and
 * PDFsharp 1.50 make and that Mono does not provide. It works on what Mono hands over: a
 * Bitmap's GetHbitmap() and a Font's ToHfont() are libgdiplus GpBitmap* and GpFont* pointers.
 * A DC remembers the object selected into it; GetFontData gives the bytes of the font file that
 * fontconfig picks for the selected font; CreateDIBSection makes an indexed bitmap with the given
 * palette and BitBlt converts the selected source into it (1 bit by brightness, 8 bits as grey).
 */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <fontconfig/fontconfig.h>

/* The few libgdiplus calls used here (Debian ships no header for them). */
typedef struct { int X, Y, Width, Height; } GpRect;
typedef struct {
    unsigned int Width, Height;
    int Stride;
    int PixelFormat;
    unsigned char *Scan0;
    void *Reserved;
    char privateFields[192]; /* libgdiplus keeps its own fields after the public ones */
} BitmapData;
typedef struct { unsigned int Flags, Count, Entries[256]; } ColorPalette;
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
int GdipSetImagePalette(void *image, const ColorPalette *palette);
int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned int flags, int format, BitmapData *data);
int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
int GdipGetImagePixelFormat(void *image, int *format);
int GdipDisposeImage(void *image);
int GdipGetFamily(void *font, void **family);
int GdipGetFamilyName(const void *family, unsigned short name[32], int language);
int GdipDeleteFontFamily(void *family);
int GdipGetFontStyle(void *font, int *style);

#define FORMAT_1BPP 0x00030101
#define FORMAT_8BPP 0x00030803
#define FORMAT_32BPP_ARGB 0x0026200A
#define LOCK_READ 1
#define LOCK_WRITE 2

/* Same layout as IAlgClass.BITMAPINFO: the header, then the colour table. */
typedef struct {
    unsigned int biSize;
    int biWidth, biHeight;
    short biPlanes, biBitCount;
    unsigned int biCompression, biSizeImage;
    int biXPelsPerMeter, biYPelsPerMeter;
    unsigned int biClrUsed, biClrImportant;
    unsigned int cols[256];
} BITMAPINFO;

typedef struct { void *selected; } DC;

/* Bitmaps this library made or converted from, which DeleteObject frees. */
#define MAX_BITMAPS 256
static void *bitmaps[MAX_BITMAPS];
static unsigned char *fontBytes;
static long fontSize;
static char fontFile[4096];

static void remember(void *bitmap)
{
    for (int i = 0; i < MAX_BITMAPS; i++)
        if (bitmaps[i] == bitmap || bitmaps[i] == NULL) {
            bitmaps[i] = bitmap;
            return;
        }
}

void *GetDC(void *hwnd)
{
    return calloc(1, sizeof(DC));
}

int ReleaseDC(void *hwnd, void *hdc)
{
    free(hdc);
    return 1;
}

void *CreateCompatibleDC(void *hdc)
{
    return calloc(1, sizeof(DC));
}

int DeleteDC(void *hdc)
{
    free(hdc);
    return 1;
}

void *SelectObject(void *hdc, void *object)
{
    DC *dc = hdc;
    void *previous = dc->selected;
    dc->selected = object;
    return previous;
}

int DeleteObject(void *object)
{
    for (int i = 0; i < MAX_BITMAPS; i++)
        if (object && bitmaps[i] == object) {
            bitmaps[i] = NULL;
            GdipDisposeImage(object);
            return 1;
        }
    return object != NULL;
}

void *CreateDIBSection(void *hdc, const BITMAPINFO *bmi, unsigned int usage, void **bits, void *section, unsigned int offset)
{
    int height = bmi->biHeight < 0 ? -bmi->biHeight : bmi->biHeight;
    int format = bmi->biBitCount == 1 ? FORMAT_1BPP : FORMAT_8BPP;
    void *bitmap = NULL;
    *bits = NULL;
    if (GdipCreateBitmapFromScan0(bmi->biWidth, height, 0, format, NULL, &bitmap) != 0)
        return NULL;
    ColorPalette palette;
    palette.Flags = bmi->biBitCount == 8 ? 2 : 0;
    palette.Count = 1u << bmi->biBitCount;
    /* A DIB colour table entry is blue, green, red, unused: as ARGB without its alpha. */
    for (unsigned int i = 0; i < palette.Count; i++)
        palette.Entries[i] = 0xFF000000u | (bmi->cols[i] & 0x00FFFFFFu);
    GdipSetImagePalette(bitmap, &palette);
    remember(bitmap);
    return bitmap;
}

static int lightness(const unsigned char *bgra)
{
    int max = bgra[0], min = bgra[0];
    for (int i = 1; i < 3; i++) {
        if (bgra[i] > max) max = bgra[i];
        if (bgra[i] < min) min = bgra[i];
    }
    return max + min;
}

int BitBlt(void *hdcDst, int xDst, int yDst, int w, int h, void *hdcSrc, int xSrc, int ySrc, int rop)
{
    void *dst = ((DC *)hdcDst)->selected, *src = ((DC *)hdcSrc)->selected;
    if (!dst || !src)
        return 0;
    remember(src);
    BitmapData in, out;
    GpRect srcRect = { xSrc, ySrc, w, h }, dstRect = { xDst, yDst, w, h };
    if (GdipBitmapLockBits(src, &srcRect, LOCK_READ, FORMAT_32BPP_ARGB, &in) != 0)
        return 0;
    int format = 0;
    GdipGetImagePixelFormat(dst, &format);
    int depth1 = format == FORMAT_1BPP;
    if (GdipBitmapLockBits(dst, &dstRect, LOCK_WRITE, depth1 ? FORMAT_1BPP : FORMAT_8BPP, &out) != 0) {
        GdipBitmapUnlockBits(src, &in);
        return 0;
    }
    for (int y = 0; y < h; y++) {
        const unsigned char *s = in.Scan0 + y * in.Stride;
        unsigned char *d = out.Scan0 + y * out.Stride;
        if (depth1)
            memset(d, 0, (w + 7) / 8);
        for (int x = 0; x < w; x++, s += 4) {
            if (depth1) {
                /* Brightness above one half is white (palette entry 1). */
                if (lightness(s) > 255)
                    d[x >> 3] |= 0x80 >> (x & 7);
            } else
                d[x] = (unsigned char)((s[2] * 299 + s[1] * 587 + s[0] * 114) / 1000);
        }
    }
    GdipBitmapUnlockBits(dst, &out);
    GdipBitmapUnlockBits(src, &in);
    return 1;
}

/* The file fontconfig picks for the selected font's family and style, read whole. */
static int loadFont(void *font)
{
    void *family = NULL;
    unsigned short wide[32] = { 0 };
    char name[128];
    int style = 0, n = 0;
    if (!font || GdipGetFamily(font, &family) != 0)
        return 0;
    GdipGetFamilyName(family, wide, 0);
    GdipDeleteFontFamily(family);
    GdipGetFontStyle(font, &style);
    for (int i = 0; i < 32 && wide[i] && n < 120; i++) {
        unsigned short c = wide[i];
        if (c < 0x80)
            name[n++] = (char)c;
        else if (c < 0x800) {
            name[n++] = (char)(0xC0 | (c >> 6));
            name[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            name[n++] = (char)(0xE0 | (c >> 12));
            name[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            name[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    name[n] = 0;

    FcPattern *pattern = FcPatternCreate();
    FcPatternAddString(pattern, FC_FAMILY, (const FcChar8 *)name);
    FcPatternAddInteger(pattern, FC_WEIGHT, (style & 1) ? FC_WEIGHT_BOLD : FC_WEIGHT_REGULAR);
    FcPatternAddInteger(pattern, FC_SLANT, (style & 2) ? FC_SLANT_ITALIC : FC_SLANT_ROMAN);
    FcConfigSubstitute(NULL, pattern, FcMatchPattern);
    FcDefaultSubstitute(pattern);
    FcResult result;
    FcPattern *match = FcFontMatch(NULL, pattern, &result);
    FcChar8 *file = NULL;
    int ok = 0;
    if (match && FcPatternGetString(match, FC_FILE, 0, &file) == FcResultMatch) {
        if (strcmp((const char *)file, fontFile) == 0)
            ok = 1;
        else {
            FILE *f = fopen((const char *)file, "rb");
            if (f) {
                fseek(f, 0, SEEK_END);
                long size = ftell(f);
                fseek(f, 0, SEEK_SET);
                unsigned char *bytes = malloc(size);
                if (bytes && fread(bytes, 1, size, f) == (size_t)size) {
                    free(fontBytes);
                    fontBytes = bytes;
                    fontSize = size;
                    snprintf(fontFile, sizeof fontFile, "%s", (const char *)file);
                    ok = 1;
                } else
                    free(bytes);
                fclose(f);
            }
        }
    }
    if (match)
        FcPatternDestroy(match);
    FcPatternDestroy(pattern);
    return ok;
}

/* Only table 0, the whole file; any other table is reported missing (GDI_ERROR). */
int GetFontData(void *hdc, unsigned int table, unsigned int offset, unsigned char *buffer, int size)
{
    if (table != 0 || !loadFont(((DC *)hdc)->selected) || offset > (unsigned long)fontSize)
        return -1;
    long available = fontSize - offset;
    if (!buffer || size == 0)
        return (int)available;
    long n = size < available ? size : available;
    memcpy(buffer, fontBytes + offset, n);
    return (int)n;
}
