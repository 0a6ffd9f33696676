/* Stand-in for the Windows Gdi32.dll under that spelling (Mono's own config maps only "gdi32.dll"
 * to libgdiplus), built as libGdi32.so, the name Mono probes for "Gdi32.dll". It holds only what
 * 004's rounded text boxes (ColoresTextBox) call: CreateRoundRectRgn. The region is made by
 * libgdiplus, whose Region.FromHrgn takes a region handle as its own region and copies it. */
typedef void GpPath;
typedef void GpRegion;
extern int GdipCreatePath(int fillMode, GpPath **path);
extern int GdipAddPathArc(GpPath *path, float x, float y, float w, float h, float start, float sweep);
extern int GdipAddPathRectangle(GpPath *path, float x, float y, float w, float h);
extern int GdipClosePathFigure(GpPath *path);
extern int GdipCreateRegionPath(GpPath *path, GpRegion **region);
extern int GdipDeletePath(GpPath *path);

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
    return region;
}
