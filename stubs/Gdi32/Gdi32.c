/* Stand-in for the Windows system library Gdi32.dll off Windows: CreateRoundRectRgn, the one
 * call of it that 004's rounded text boxes (TextBoxCustomize, TextBoxCustomizeNoMark) make under
 * that name. Built as libGdi32.so, the name Mono probes for "Gdi32.dll". Under Mono a region
 * handle handed to Region.FromHrgn is a GDI+ region, so the rounded rectangle is built as one
 * with libgdiplus (Mono's own System.Drawing library): four corner arcs of the given ellipse,
 * joined, as the Windows call draws it. */
#include <dlfcn.h>
#include <stddef.h>

typedef int (*CreatePath_t)(int fillMode, void **path);
typedef int (*AddPathArcI_t)(void *path, int x, int y, int w, int h, float start, float sweep);
typedef int (*AddPathRectangleI_t)(void *path, int x, int y, int w, int h);
typedef int (*PathOp_t)(void *path);
typedef int (*CreateRegionPath_t)(void *path, void **region);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int wEllipse, int hEllipse)
{
    static void *gdip;
    if (!gdip && !(gdip = dlopen("libgdiplus.so.0", RTLD_NOW)) && !(gdip = dlopen("libgdiplus.so", RTLD_NOW)))
        return NULL;
    CreatePath_t createPath = (CreatePath_t)dlsym(gdip, "GdipCreatePath");
    AddPathArcI_t arc = (AddPathArcI_t)dlsym(gdip, "GdipAddPathArcI");
    AddPathRectangleI_t rect = (AddPathRectangleI_t)dlsym(gdip, "GdipAddPathRectangleI");
    PathOp_t close = (PathOp_t)dlsym(gdip, "GdipClosePathFigure");
    PathOp_t deletePath = (PathOp_t)dlsym(gdip, "GdipDeletePath");
    CreateRegionPath_t regionPath = (CreateRegionPath_t)dlsym(gdip, "GdipCreateRegionPath");
    if (!createPath || !arc || !rect || !close || !deletePath || !regionPath)
        return NULL;

    int w = right - left, h = bottom - top;
    if (wEllipse > w) wEllipse = w;
    if (hEllipse > h) hEllipse = h;
    void *path = NULL, *region = NULL;
    if (createPath(0, &path) != 0)
        return NULL;
    if (wEllipse <= 0 || hEllipse <= 0) {
        rect(path, left, top, w, h);
    } else {
        arc(path, left, top, wEllipse, hEllipse, 180, 90);
        arc(path, right - wEllipse, top, wEllipse, hEllipse, 270, 90);
        arc(path, right - wEllipse, bottom - hEllipse, wEllipse, hEllipse, 0, 90);
        arc(path, left, bottom - hEllipse, wEllipse, hEllipse, 90, 90);
        close(path);
    }
    if (regionPath(path, &region) != 0)
        region = NULL;
    deletePath(path);
    return region;
}
