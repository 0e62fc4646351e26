/*
 * Stand-in for the Windows GDI calls (gdi32.dll, user32.dll) that ImageTransformer.CopyToBpp
 * makes for the Black & White effect. Mono has no GDI; it is built against libgdiplus, whose
 * HBITMAP (Bitmap.GetHbitmap, Image.FromHbitmap) is its GpBitmap pointer. So here an HBITMAP is
 * a GpBitmap, a DC is a small handle remembering its selected bitmap, CreateDIBSection makes a
 * GpBitmap holding the colour table of a palette DIB, and BitBlt copies pixels into it, mapping
 * each to the nearest palette colour as GDI does. The bitmap itself is 32 bpp (holding only
 * palette colours): libgdiplus cannot save a 1 bpp image as TIFF.
 * MIA.exe.config maps gdi32.dll and user32.dll to this library (libmiagdi.so).
 */
#include <stdlib.h>
#include <stdint.h>

/* The few libgdiplus declarations used (no header is installed). */
typedef struct
{
    uint32_t Width;
    uint32_t Height;
    int32_t Stride;
    int32_t PixelFormat;
    void *Scan0;
    uintptr_t Reserved;
    char priv[128]; /* libgdiplus fills private fields after the public ones */
} BitmapData;

typedef struct
{
    int32_t X, Y, Width, Height;
} GpRect;

typedef struct
{
    uint32_t Flags;
    uint32_t Count;
    uint32_t Entries[256];
} ColorPalette;

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
extern int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned int flags, int format, BitmapData *data);
extern int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
extern int GdipGetImageWidth(void *image, unsigned int *width);
extern int GdipGetImageHeight(void *image, unsigned int *height);
extern int GdipGetImagePaletteSize(void *image, int *size);
extern int GdipGetImagePalette(void *image, ColorPalette *palette, int size);
extern int GdipSetImagePalette(void *image, const ColorPalette *palette);
extern int GdipDisposeImage(void *image);

#define PixelFormat32bppARGB 0x0026200A
#define ImageLockModeRead 1
#define ImageLockModeWrite 2

typedef struct
{
    uint32_t biSize;
    int32_t biWidth;
    int32_t biHeight;
    int16_t biPlanes;
    int16_t biBitCount;
    uint32_t biCompression;
    uint32_t biSizeImage;
    int32_t biXPelsPerMeter;
    int32_t biYPelsPerMeter;
    uint32_t biClrUsed;
    uint32_t biClrImportant;
    uint32_t cols[256]; /* RGBQUAD colour table: blue, green, red, reserved */
} BITMAPINFO;

typedef struct
{
    void *selected;
} DC;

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

void *SelectObject(void *hdc, void *obj)
{
    DC *dc = (DC *)hdc;
    void *old = dc->selected;
    dc->selected = obj;
    return old;
}

int DeleteObject(void *obj)
{
    return GdipDisposeImage(obj) == 0;
}

void *CreateDIBSection(void *hdc, const BITMAPINFO *bmi, unsigned int usage, void **bits, void *section, unsigned int offset)
{
    void *bitmap = NULL;
    int width = bmi->biWidth;
    int height = bmi->biHeight < 0 ? -bmi->biHeight : bmi->biHeight;
    ColorPalette palette;
    uint32_t i;

    if (bits)
        *bits = NULL;
    if (GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
        return NULL;
    if (bmi->biBitCount <= 8)
    {
        palette.Flags = 0;
        palette.Count = bmi->biClrUsed ? bmi->biClrUsed : (1u << bmi->biBitCount);
        for (i = 0; i < palette.Count; i++)
            palette.Entries[i] = 0xFF000000u | (bmi->cols[i] & 0x00FFFFFFu);
        GdipSetImagePalette(bitmap, &palette);
    }
    return bitmap;
}

/* Index of the palette colour nearest to the ARGB pixel. */
static int nearest(const ColorPalette *palette, uint32_t argb)
{
    int best = 0, i;
    long bestDistance = -1;
    for (i = 0; i < (int)palette->Count; i++)
    {
        uint32_t c = palette->Entries[i];
        long dr = (long)((argb >> 16) & 255) - ((c >> 16) & 255);
        long dg = (long)((argb >> 8) & 255) - ((c >> 8) & 255);
        long db = (long)(argb & 255) - (c & 255);
        long d = dr * dr + dg * dg + db * db;
        if (bestDistance < 0 || d < bestDistance)
        {
            bestDistance = d;
            best = i;
        }
    }
    return best;
}

int BitBlt(void *hdcDst, int xDst, int yDst, int w, int h, void *hdcSrc, int xSrc, int ySrc, int rop)
{
    void *dst = hdcDst ? ((DC *)hdcDst)->selected : NULL;
    void *src = hdcSrc ? ((DC *)hdcSrc)->selected : NULL;
    unsigned int sw, sh, dw, dh;
    int paletteSize = 0, x, y;
    GpRect srcRect, dstRect;
    BitmapData srcData, dstData;
    ColorPalette palette;

    if (!dst || !src)
        return 0;
    GdipGetImageWidth(src, &sw);
    GdipGetImageHeight(src, &sh);
    GdipGetImageWidth(dst, &dw);
    GdipGetImageHeight(dst, &dh);
    palette.Count = 0;
    GdipGetImagePaletteSize(dst, &paletteSize);
    if (paletteSize > 0 && paletteSize <= (int)sizeof(palette))
        GdipGetImagePalette(dst, &palette, paletteSize);

    srcRect.X = 0; srcRect.Y = 0; srcRect.Width = (int)sw; srcRect.Height = (int)sh;
    dstRect.X = 0; dstRect.Y = 0; dstRect.Width = (int)dw; dstRect.Height = (int)dh;
    if (GdipBitmapLockBits(src, &srcRect, ImageLockModeRead, PixelFormat32bppARGB, &srcData) != 0)
        return 0;
    if (GdipBitmapLockBits(dst, &dstRect, ImageLockModeRead | ImageLockModeWrite, PixelFormat32bppARGB, &dstData) != 0)
    {
        GdipBitmapUnlockBits(src, &srcData);
        return 0;
    }

    for (y = 0; y < h; y++)
    {
        int sy = ySrc + y, dy = yDst + y;
        if (sy < 0 || dy < 0 || sy >= (int)sh || dy >= (int)dh)
            continue;
        for (x = 0; x < w; x++)
        {
            int sx = xSrc + x, dx = xDst + x;
            uint32_t pixel;
            if (sx < 0 || dx < 0 || sx >= (int)sw || dx >= (int)dw)
                continue;
            pixel = ((uint32_t *)((char *)srcData.Scan0 + sy * srcData.Stride))[sx];
            if (palette.Count > 0)
                pixel = palette.Entries[nearest(&palette, pixel)];
            ((uint32_t *)((char *)dstData.Scan0 + dy * dstData.Stride))[dx] = pixel;
        }
    }

    GdipBitmapUnlockBits(dst, &dstData);
    GdipBitmapUnlockBits(src, &srcData);
    return 1;
}
