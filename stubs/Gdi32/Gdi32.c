/* Stand-in for the Windows Gdi32.dll under that spelling (Mono's own config maps only "gdi32.dll"
 * to libgdiplus), built as libGdi32.so, the name Mono probes for "Gdi32.dll". It holds what 004
 * calls: CreateRoundRectRgn and DeleteObject for its rounded text boxes (ColoresTextBox), and for
 * BitmapConverter.CopyToBpp (the 1-bit images a TJX print sends) the gdi32/user32 calls GetDC,
 * ReleaseDC, CreateCompatibleDC, DeleteDC, SelectObject, CreateDIBSection, BitBlt and DeleteObject,
 * which BRIRITOR.Editor.dll.config maps here. Regions and bitmaps are made by libgdiplus: under Mono
 * a region handle is a GpRegion (Region.FromHrgn copies it) and a bitmap handle a GpBitmap
 * (Bitmap.GetHbitmap and Image.FromHbitmap clone one), so a DIB section is a GpBitmap of its
 * depth and palette, and a device context here only holds the bitmap selected into it. Both begin
 * with a type that reads 1 for a rounded region as for a bitmap, so DeleteObject knows a region by
 * the list of those handed out here and frees it with GdipDeleteRegion, any other handle as a
 * bitmap. */
typedef void GpPath;
typedef void GpRegion;
extern int GdipCreatePath(int fillMode, GpPath **path);
extern int GdipAddPathArc(GpPath *path, float x, float y, float w, float h, float start, float sweep);
extern int GdipAddPathRectangle(GpPath *path, float x, float y, float w, float h);
extern int GdipClosePathFigure(GpPath *path);
extern int GdipCreateRegionPath(GpPath *path, GpRegion **region);
extern int GdipDeletePath(GpPath *path);
extern int GdipDeleteRegion(GpRegion *region);

/* The regions handed out and not yet deleted. Past MAX_RGNS a region is not listed: only code that
 * never deletes its regions gets there. */
#define MAX_RGNS 64
static GpRegion *rgns[MAX_RGNS];

/* The rectangle (left, top)-(right, bottom), right and bottom outside it, with corners of the
 * ellipse wEll x hEll; NULL when no region could be made. */
void *CreateRoundRectRgn(int left, int top, int right, int bottom, int wEll, int hEll)
{
    GpPath *path = 0;
    GpRegion *region = 0;
    float x = left, y = top, w = right - left, h = bottom - top, ew = wEll, eh = hEll;
    if (w < 0) { x = right; w = -w; }
    if (h < 0) { y = bottom; h = -h; }
    if (ew > w) ew = w;
    if (eh > h) eh = h;
    if (GdipCreatePath(0, &path) != 0) return 0;
    if (ew <= 0 || eh <= 0)
        GdipAddPathRectangle(path, x, y, w, h);
    else
    {
        GdipAddPathArc(path, x, y, ew, eh, 180, 90);
        GdipAddPathArc(path, x + w - ew, y, ew, eh, 270, 90);
        GdipAddPathArc(path, x + w - ew, y + h - eh, ew, eh, 0, 90);
        GdipAddPathArc(path, x, y + h - eh, ew, eh, 90, 90);
        GdipClosePathFigure(path);
    }
    if (GdipCreateRegionPath(path, &region) != 0) region = 0;
    GdipDeletePath(path);
    for (int i = 0; region && i < MAX_RGNS; i++)
        if (!rgns[i]) { rgns[i] = region; break; }
    return region;
}

typedef void GpBitmap;
typedef struct { int X, Y, Width, Height; } GpRect;
/* libgdiplus fills more than the six fields of GDI+'s BitmapData. */
typedef struct { unsigned int Width, Height; int Stride, PixelFormat; unsigned char *Scan0; void *Reserved; char more[256]; } BitmapData;
typedef struct { unsigned int Flags, Count, Entries[256]; } ColorPalette;
/* Win32 BITMAPINFOHEADER and its colour table (RGBQUAD: blue in the low byte). */
typedef struct { unsigned int biSize; int biWidth, biHeight; short biPlanes, biBitCount; unsigned int biCompression, biSizeImage;
                 int biXPelsPerMeter, biYPelsPerMeter; unsigned int biClrUsed, biClrImportant, cols[256]; } BITMAPINFO;
extern int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, GpBitmap **bitmap);
extern int GdipSetImagePalette(GpBitmap *image, const ColorPalette *palette);
extern int GdipGetImagePaletteSize(GpBitmap *image, int *size);
extern int GdipGetImagePalette(GpBitmap *image, ColorPalette *palette, int size);
extern int GdipGetImageWidth(GpBitmap *image, unsigned int *width);
extern int GdipGetImageHeight(GpBitmap *image, unsigned int *height);
extern int GdipGetImagePixelFormat(GpBitmap *image, int *format);
extern int GdipBitmapLockBits(GpBitmap *bitmap, const GpRect *rect, unsigned int flags, int format, BitmapData *data);
extern int GdipBitmapUnlockBits(GpBitmap *bitmap, BitmapData *data);
extern int GdipDisposeImage(GpBitmap *image);

#define PF_1BPP 0x00030101
#define PF_8BPP 0x00030803
#define PF_24BPP 0x00021808
#define PF_32BPP 0x00022009
#define PF_ARGB 0x0026200A
#define MAX_DCS 64

/* The screen and the memory device contexts handed out; a handle is a slot's address, so a
 * handle made elsewhere (Graphics.GetHdc) is never taken for one. */
typedef struct { int used; GpBitmap *selected; } Dc;
static Dc dcs[MAX_DCS + 1];

static int IsDc(void *hdc) { return hdc >= (void *)&dcs[0] && hdc <= (void *)&dcs[MAX_DCS] && ((char *)hdc - (char *)dcs) % sizeof dcs[0] == 0; }

void *GetDC(void *hwnd) { dcs[MAX_DCS].used = 1; return &dcs[MAX_DCS]; }

int ReleaseDC(void *hwnd, void *hdc) { return hdc == &dcs[MAX_DCS]; }

void *CreateCompatibleDC(void *hdc)
{
    for (int i = 0; i < MAX_DCS; i++)
        if (!dcs[i].used) { dcs[i].used = 1; dcs[i].selected = 0; return &dcs[i]; }
    return 0;
}

int DeleteDC(void *hdc)
{
    if (!IsDc(hdc) || hdc == &dcs[MAX_DCS]) return 0;
    ((Dc *)hdc)->used = 0;
    return 1;
}

/* Selects a bitmap into a memory context; returns the one selected before (NULL the first time). */
void *SelectObject(void *hdc, void *obj)
{
    if (!IsDc(hdc) || !obj) return 0;
    GpBitmap *before = ((Dc *)hdc)->selected;
    ((Dc *)hdc)->selected = obj;
    return before;
}

int DeleteObject(void *obj)
{
    for (int i = 0; obj && i < MAX_RGNS; i++)
        if (rgns[i] == obj) { rgns[i] = 0; return GdipDeleteRegion(obj) == 0; }
    return obj && GdipDisposeImage(obj) == 0;
}

/* A bitmap of the header's size and depth (1, 8, 24 or 32 bits) with its colour table; *bits gets
 * its pixel memory. */
void *CreateDIBSection(void *hdc, const BITMAPINFO *bmi, unsigned int usage, void **bits, void *section, unsigned int offset)
{
    GpBitmap *bmp = 0;
    int bpp = bmi->biBitCount, w = bmi->biWidth, h = bmi->biHeight < 0 ? -bmi->biHeight : bmi->biHeight;
    int format = bpp == 1 ? PF_1BPP : bpp == 8 ? PF_8BPP : bpp == 24 ? PF_24BPP : PF_32BPP;
    if (bits) *bits = 0;
    if (w <= 0 || h <= 0 || GdipCreateBitmapFromScan0(w, h, 0, format, 0, &bmp) != 0) return 0;
    if (bpp <= 8)
    {
        ColorPalette pal;
        pal.Flags = 0;
        pal.Count = bmi->biClrUsed && bmi->biClrUsed <= (1u << bpp) ? bmi->biClrUsed : 1u << bpp;
        for (unsigned int i = 0; i < pal.Count; i++) pal.Entries[i] = 0xFF000000u | (bmi->cols[i] & 0xFFFFFFu);
        GdipSetImagePalette(bmp, &pal);
    }
    BitmapData data;
    GpRect all = { 0, 0, w, h };
    if (bits && GdipBitmapLockBits(bmp, &all, 3, format, &data) == 0)
    {
        *bits = data.Scan0;
        GdipBitmapUnlockBits(bmp, &data);
    }
    return bmp;
}

/* SRCCOPY from the bitmap selected into src to the one selected into dst; into a 1- or 8-bit
 * bitmap each pixel takes the nearest colour of its palette. */
int BitBlt(void *hdcDst, int xDst, int yDst, int w, int h, void *hdcSrc, int xSrc, int ySrc, unsigned int rop)
{
    if (rop != 0x00CC0020u || !IsDc(hdcDst) || !IsDc(hdcSrc)) return 0;
    GpBitmap *dst = ((Dc *)hdcDst)->selected, *src = ((Dc *)hdcSrc)->selected;
    unsigned int sw, sh, dw, dh;
    int format;
    if (!dst || !src || GdipGetImageWidth(src, &sw) || GdipGetImageHeight(src, &sh) || GdipGetImageWidth(dst, &dw)
        || GdipGetImageHeight(dst, &dh) || GdipGetImagePixelFormat(dst, &format)) return 0;
    if (xSrc < 0 || ySrc < 0 || xDst < 0 || yDst < 0) return 0;
    if (xSrc + w > (int)sw) w = sw - xSrc;
    if (ySrc + h > (int)sh) h = sh - ySrc;
    if (xDst + w > (int)dw) w = dw - xDst;
    if (yDst + h > (int)dh) h = dh - yDst;
    if (w <= 0 || h <= 0) return 1;
    int indexed = format == PF_1BPP || format == PF_8BPP;
    ColorPalette pal;
    int size;
    if (indexed && (GdipGetImagePaletteSize(dst, &size) != 0 || size > (int)sizeof pal || GdipGetImagePalette(dst, &pal, size) != 0)) return 0;
    BitmapData in, out;
    GpRect rs = { xSrc, ySrc, w, h }, rd = { xDst, yDst, w, h };
    if (GdipBitmapLockBits(src, &rs, 1, PF_ARGB, &in) != 0) return 0;
    if (GdipBitmapLockBits(dst, &rd, 3, indexed ? format : PF_ARGB, &out) != 0) { GdipBitmapUnlockBits(src, &in); return 0; }
    for (int y = 0; y < h; y++)
    {
        unsigned int *s = (unsigned int *)(in.Scan0 + y * in.Stride);
        unsigned char *d = out.Scan0 + y * out.Stride;
        for (int x = 0; x < w; x++)
        {
            unsigned int c = s[x];
            if (!indexed) { ((unsigned int *)d)[x] = c | 0xFF000000u; continue; }
            unsigned int best = 0, bestDist = 0xFFFFFFFFu;
            for (unsigned int i = 0; i < pal.Count; i++)
            {
                int dr = (int)((c >> 16) & 255) - (int)((pal.Entries[i] >> 16) & 255);
                int dg = (int)((c >> 8) & 255) - (int)((pal.Entries[i] >> 8) & 255);
                int db = (int)(c & 255) - (int)(pal.Entries[i] & 255);
                unsigned int dist = dr * dr + dg * dg + db * db;
                if (dist < bestDist) { bestDist = dist; best = i; }
            }
            if (format == PF_8BPP) d[x] = (unsigned char)best;
            else if (best) d[x >> 3] |= (unsigned char)(0x80 >> (x & 7));
            else d[x >> 3] &= (unsigned char)~(0x80 >> (x & 7));
        }
    }
    GdipBitmapUnlockBits(dst, &out);
    GdipBitmapUnlockBits(src, &in);
    return 1;
}
