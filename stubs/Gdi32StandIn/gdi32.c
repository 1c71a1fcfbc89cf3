/* Stand-in of the Windows GDI calls (gdi32.dll) that FenvoBexHal makes to compose a video frame off-screen
 * (DynaColor Tvr30DriverVideoDisplay: CreateCompatibleDC, CreateCompatibleBitmap, SelectObject, BitBlt,
 * DeleteObject, DeleteDC). Under Mono an HDC is a libgdiplus Graphics (Graphics.GetHdc hands out the Graphics
 * itself, Graphics.FromHdc accepts one), so the memory DC is the Graphics of an off-screen bitmap as large as
 * the window, and BitBlt draws that bitmap on the window's Graphics. FenvoBexHal.dll.config maps gdi32.dll to
 * this file, since Mono's own config maps gdi32.dll to libgdiplus, which has none of these calls. */
#include <stdlib.h>

typedef void *GpGraphics;
typedef void *GpImage;
typedef struct { int X, Y, Width, Height; } GpRect;

extern int GdipGetVisibleClipBoundsI(GpGraphics graphics, GpRect *rect);
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, GpImage *bitmap);
extern int GdipGetImageGraphicsContext(GpImage image, GpGraphics *graphics);
extern int GdipDrawImageRectI(GpGraphics graphics, GpImage image, int x, int y, int width, int height);
extern int GdipDeleteGraphics(GpGraphics graphics);
extern int GdipDisposeImage(GpImage image);

#define PixelFormat32bppARGB 0x26200A
#define MAX_DCS 64

/* Memory DCs made here, with the bitmap each draws on. */
static struct { GpGraphics dc; GpImage bitmap; } dcs[MAX_DCS];

static int find(GpGraphics dc)
{
    for (int i = 0; i < MAX_DCS; i++)
        if (dcs[i].dc == dc && dc != NULL)
            return i;
    return -1;
}

void *CreateCompatibleDC(void *hdc)
{
    GpRect bounds = { 0, 0, 1, 1 };
    GpImage bitmap = NULL;
    GpGraphics dc = NULL;
    if (hdc != NULL)
        GdipGetVisibleClipBoundsI(hdc, &bounds);
    if (bounds.Width < 1) bounds.Width = 1;
    if (bounds.Height < 1) bounds.Height = 1;
    if (GdipCreateBitmapFromScan0(bounds.Width, bounds.Height, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
        return NULL;
    if (GdipGetImageGraphicsContext(bitmap, &dc) != 0) {
        GdipDisposeImage(bitmap);
        return NULL;
    }
    for (int i = 0; i < MAX_DCS; i++) {
        if (dcs[i].dc == NULL) {
            dcs[i].dc = dc;
            dcs[i].bitmap = bitmap;
            return dc;
        }
    }
    GdipDeleteGraphics(dc);
    GdipDisposeImage(bitmap);
    return NULL;
}

/* The DC already draws on its own bitmap; the bitmap handle only has to be a distinct non-null value. */
void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
    return malloc(1);
}

void *SelectObject(void *hdc, void *object)
{
    return NULL;
}

int BitBlt(void *hdcDest, int xDest, int yDest, int width, int height, void *hdcSrc, int xSrc, int ySrc, int rop)
{
    int i = find(hdcSrc);
    if (i < 0 || hdcDest == NULL)
        return 0;
    return GdipDrawImageRectI(hdcDest, dcs[i].bitmap, xDest, yDest, width, height) == 0;
}

int DeleteObject(void *object)
{
    free(object);
    return 1;
}

int DeleteDC(void *hdc)
{
    int i = find(hdc);
    if (i < 0)
        return 0;
    GdipDeleteGraphics(dcs[i].dc);
    GdipDisposeImage(dcs[i].bitmap);
    dcs[i].dc = NULL;
    dcs[i].bitmap = NULL;
    return 1;
}
