/*
 * Stands in for the Windows GDI/USER calls that BrimeVo's EPDImageIO.ConvertBitmapToGrayscale
 * makes through DllImport (gdi32.dll: CreateDIBSection, CreateCompatibleDC, SelectObject,
 * BitBlt, DeleteDC, DeleteObject; user32.dll: GetDC, ReleaseDC). Under Mono there is no
 * Windows GDI, and the global dllmap sends gdi32.dll to libgdiplus, which lacks these
 * functions. Under Mono a "HBITMAP" is a libgdiplus GpBitmap* (Bitmap.GetHbitmap returns a
 * clone, Image.FromHbitmap clones one), so this library builds the same few operations on
 * libgdiplus: a DIB section is a palettized GpBitmap over memory owned here, and
 * BitBlt(SRCCOPY) quantizes each source pixel to the nearest palette entry, which is what
 * GDI does when blitting into a palettized DIB.
 * Only what that method needs is supported: 1, 4 and 8 bpp BI_RGB DIBs with DIB_RGB_COLORS,
 * and SRCCOPY into such a DIB. The DIB memory is top-down (the returned bits pointer is the
 * top row), unlike a Windows DIB with positive biHeight; the caller never reads it.
 * Built by BrimeVo/BrimeVo.csproj where the OS is not Windows:
 *   gcc -shared -fPIC -O2 -o <out>/libgdi32.so stubs/gdi32/gdi32.c -lgdiplus
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

/* ---- the few libgdiplus entry points used (linked with -lgdiplus, the library Mono's
 * System.Drawing has loaded, so handles are shared) ---- */
extern int GdipCreateBitmapFromScan0(int w, int h, int stride, int fmt, uint8_t *scan0, void **bmp);
extern int GdipSetImagePalette(void *img, const void *palette);
extern int GdipBitmapGetPixel(void *bmp, int x, int y, uint32_t *argb);
extern int GdipGetImageWidth(void *img, uint32_t *v);
extern int GdipGetImageHeight(void *img, uint32_t *v);
extern int GdipDisposeImage(void *img);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- Windows structures (same layout as EPDImageIO.BITMAPINFO) ---- */
typedef struct {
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
} BITMAPINFOHEADER;

/* GDI+ ColorPalette with room for 256 entries. */
typedef struct {
    uint32_t Flags;
    uint32_t Count;
    uint32_t Entries[256];
} ColorPalette;

/* ---- objects made here: DIB sections and memory DCs, kept in one list ---- */
enum { OBJ_DIB = 1, OBJ_DC = 2 };

typedef struct obj {
    struct obj *next;
    int kind;
    /* OBJ_DIB */
    void *gpbitmap;      /* the handle given out */
    uint8_t *bits;
    int width, height, bpp, stride;
    int ncolors;
    uint32_t colors[256]; /* 0x00RRGGBB (RGBQUAD order, as GDI reads the color table) */
    /* OBJ_DC */
    void *selected;
} obj;

static obj *objects;
static char screen_dc; /* GetDC's dummy handle */

static obj *find_dib(void *h)
{
    obj *o;
    for (o = objects; o; o = o->next)
        if (o->kind == OBJ_DIB && o->gpbitmap == h)
            return o;
    return NULL;
}

static obj *find_dc(void *h)
{
    obj *o;
    for (o = objects; o; o = o->next)
        if (o->kind == OBJ_DC && (void *)o == h)
            return o;
    return NULL;
}

static void unlink_obj(obj *x)
{
    obj **p;
    for (p = &objects; *p; p = &(*p)->next)
        if (*p == x) {
            *p = x->next;
            return;
        }
}

/* ---- user32 ---- */
EXPORT void *GetDC(void *hwnd)
{
    (void)hwnd;
    return &screen_dc;
}

EXPORT int ReleaseDC(void *hwnd, void *hdc)
{
    (void)hwnd;
    (void)hdc;
    return 1;
}

/* ---- gdi32 ---- */
EXPORT void *CreateCompatibleDC(void *hdc)
{
    obj *dc;
    (void)hdc;
    dc = calloc(1, sizeof(obj));
    if (!dc)
        return NULL;
    dc->kind = OBJ_DC;
    pthread_mutex_lock(&lock);
    dc->next = objects;
    objects = dc;
    pthread_mutex_unlock(&lock);
    return dc;
}

EXPORT int DeleteDC(void *hdc)
{
    obj *dc;
    pthread_mutex_lock(&lock);
    dc = find_dc(hdc);
    if (dc)
        unlink_obj(dc);
    pthread_mutex_unlock(&lock);
    free(dc);
    return dc != NULL;
}

EXPORT void *SelectObject(void *hdc, void *h)
{
    obj *dc;
    void *prev = NULL;
    pthread_mutex_lock(&lock);
    dc = find_dc(hdc);
    if (dc && h) {
        prev = dc->selected;
        dc->selected = h;
    }
    pthread_mutex_unlock(&lock);
    return prev;
}

EXPORT void *CreateDIBSection(void *hdc, const BITMAPINFOHEADER *bmi, uint32_t usage, void **bits,
                              void *hSection, uint32_t offset)
{
    const uint32_t *table;
    ColorPalette pal;
    obj *dib;
    int w, h, bpp, fmt, stride, n, i, st;
    void *bmp = NULL;
    (void)hdc;
    (void)offset;

    if (bits)
        *bits = NULL;
    if (!bmi || bmi->biSize < sizeof(BITMAPINFOHEADER) || usage != 0 /* DIB_RGB_COLORS */ ||
        bmi->biCompression != 0 /* BI_RGB */ || hSection)
        return NULL;
    bpp = bmi->biBitCount;
    switch (bpp) {
    case 1: fmt = 0x30101; break;
    case 4: fmt = 0x30402; break;
    case 8: fmt = 0x30803; break;
    default: return NULL;
    }
    w = bmi->biWidth;
    h = bmi->biHeight < 0 ? -bmi->biHeight : bmi->biHeight;
    if (w <= 0 || h <= 0 || w > 0x8000 || h > 0x8000)
        return NULL;
    stride = ((w * bpp + 31) / 32) * 4;

    n = bmi->biClrUsed ? (int)bmi->biClrUsed : 1 << bpp;
    if (n > 1 << bpp)
        n = 1 << bpp;

    dib = calloc(1, sizeof(obj));
    if (!dib)
        return NULL;
    dib->bits = calloc((size_t)stride, (size_t)h);
    if (!dib->bits) {
        free(dib);
        return NULL;
    }
    dib->kind = OBJ_DIB;
    dib->width = w;
    dib->height = h;
    dib->bpp = bpp;
    dib->stride = stride;
    dib->ncolors = n;

    /* The color table follows the header (at biSize); entries are RGBQUADs. */
    table = (const uint32_t *)((const uint8_t *)bmi + bmi->biSize);
    memset(&pal, 0, sizeof(pal));
    pal.Flags = 0;
    pal.Count = (uint32_t)n;
    for (i = 0; i < n; i++) {
        dib->colors[i] = table[i] & 0xFFFFFF;
        pal.Entries[i] = 0xFF000000u | dib->colors[i];
    }

    pthread_mutex_lock(&lock);
    /* Fails (GdiplusNotInitialized) unless System.Drawing has started GDI+ already; the caller
     * has, through GetHbitmap. Starting it from here makes Mono start it a second time later,
     * and then images leak. */
    st = GdipCreateBitmapFromScan0(w, h, stride, fmt, dib->bits, &bmp);
    if (st != 0 || !bmp) {
        pthread_mutex_unlock(&lock);
        free(dib->bits);
        free(dib);
        return NULL;
    }
    if (GdipSetImagePalette(bmp, &pal) != 0) {
        GdipDisposeImage(bmp);
        pthread_mutex_unlock(&lock);
        free(dib->bits);
        free(dib);
        return NULL;
    }
    dib->gpbitmap = bmp;
    dib->next = objects;
    objects = dib;
    pthread_mutex_unlock(&lock);

    if (bits)
        *bits = dib->bits;
    return bmp;
}

EXPORT int DeleteObject(void *h)
{
    obj *dib;
    if (!h)
        return 0;
    pthread_mutex_lock(&lock);
    dib = find_dib(h);
    if (dib)
        unlink_obj(dib);
    GdipDisposeImage(h); /* the DIB's GpBitmap, or a Bitmap.GetHbitmap clone */
    pthread_mutex_unlock(&lock);
    if (dib) {
        free(dib->bits);
        free(dib);
    }
    return 1;
}

static int nearest(const obj *dib, uint32_t rgb)
{
    int r = (rgb >> 16) & 0xFF, g = (rgb >> 8) & 0xFF, b = rgb & 0xFF;
    int i, best = 0;
    long bestd = -1;
    for (i = 0; i < dib->ncolors; i++) {
        uint32_t c = dib->colors[i];
        long dr = r - (int)((c >> 16) & 0xFF), dg = g - (int)((c >> 8) & 0xFF), db = b - (int)(c & 0xFF);
        long d = dr * dr + dg * dg + db * db;
        if (bestd < 0 || d < bestd) {
            bestd = d;
            best = i;
        }
    }
    return best;
}

static void put_index(obj *dib, int x, int y, int idx)
{
    uint8_t *row = dib->bits + (size_t)y * dib->stride;
    switch (dib->bpp) {
    case 1: {
        uint8_t m = (uint8_t)(0x80 >> (x & 7));
        if (idx)
            row[x >> 3] |= m;
        else
            row[x >> 3] &= (uint8_t)~m;
        break;
    }
    case 4:
        if (x & 1)
            row[x >> 1] = (uint8_t)((row[x >> 1] & 0xF0) | (idx & 0x0F));
        else
            row[x >> 1] = (uint8_t)((row[x >> 1] & 0x0F) | ((idx & 0x0F) << 4));
        break;
    default:
        row[x] = (uint8_t)idx;
        break;
    }
}

/* A GDI bitmap has no alpha: .NET's GetHbitmap() flattens onto Color.LightGray. */
static uint32_t flatten(uint32_t argb)
{
    uint32_t a = argb >> 24, out = 0;
    int s;
    if (a == 0xFF)
        return argb & 0xFFFFFF;
    for (s = 0; s <= 16; s += 8) {
        uint32_t c = (argb >> s) & 0xFF;
        out |= ((c * a + 0xD3 * (255 - a) + 127) / 255) << s;
    }
    return out;
}

EXPORT int BitBlt(void *hdcDst, int xDst, int yDst, int w, int h, void *hdcSrc, int xSrc, int ySrc,
                  int rop)
{
    obj *ddc, *sdc, *dib;
    void *src;
    uint32_t sw = 0, sh = 0, argb, last_rgb = 0;
    int x, y, last_idx = -1, ok = 0;

    if (rop != 0xCC0020 /* SRCCOPY */ || w <= 0 || h <= 0)
        return 0;
    pthread_mutex_lock(&lock);
    ddc = find_dc(hdcDst);
    sdc = find_dc(hdcSrc);
    dib = ddc ? find_dib(ddc->selected) : NULL;
    src = sdc ? sdc->selected : NULL;
    if (dib && src && GdipGetImageWidth(src, &sw) == 0 && GdipGetImageHeight(src, &sh) == 0) {
        ok = 1;
        for (y = 0; y < h; y++) {
            int dy = yDst + y, sy = ySrc + y;
            if (dy < 0 || dy >= dib->height || sy < 0 || sy >= (int)sh)
                continue;
            for (x = 0; x < w; x++) {
                int dx = xDst + x, sx = xSrc + x;
                uint32_t rgb;
                if (dx < 0 || dx >= dib->width || sx < 0 || sx >= (int)sw)
                    continue;
                if (GdipBitmapGetPixel(src, sx, sy, &argb) != 0) {
                    ok = 0;
                    continue;
                }
                rgb = flatten(argb);
                if (last_idx < 0 || rgb != last_rgb) {
                    last_rgb = rgb;
                    last_idx = nearest(dib, rgb);
                }
                put_index(dib, dx, dy, last_idx);
            }
        }
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
