/*
 * Stand-in for the few user32.dll and gdi32.dll functions the whiteboard's window capture and
 * the viewer's page and zoom buttons call (BoardTools_2, Win32API), for Mono on X11, which has
 * no user32 and maps gdi32 to libgdiplus. Built at build time as libuser32gdi32.so; the
 * program's banbantong.exe.config maps just these functions to it.
 *
 * A window handle is the X window Mono gives the control. A device context is a small record:
 * a window's (GetWindowDC) or a memory one (CreateCompatibleDC) holding the bitmap selected into
 * it. A bitmap (CreateCompatibleBitmap) is a libgdiplus GpBitmap, which is what Mono's
 * Image.FromHbitmap reads. Capturing copies the window's pixels from the X server (XGetImage).
 * The input calls send real key and wheel events through the XTest extension.
 */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/extensions/XTest.h>

#define DC_MAGIC 0x44435821

typedef struct { int32_t left, top, right, bottom; } RECT;
/* GdipBitmapLockBits fills the record past Reserved with libgdiplus's own fields (84 bytes in
 * all, measured on x86-64) and GdipBitmapUnlockBits reads them back, so the record holds them. */
typedef struct { unsigned int width, height; int stride; int format; void *scan0; uintptr_t reserved; unsigned char libgdiplus[52]; } BitmapData;
typedef struct { int x, y, width, height; } GpRect;
typedef struct { int magic; Window window; void *bitmap; } DC;

static Display *display;
static Window foreground;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int (*CreateBitmap)(int, int, int, int, void *, void **);
static int (*LockBits)(void *, const GpRect *, unsigned int, int, BitmapData *);
static int (*UnlockBits)(void *, BitmapData *);
static int (*ImageWidth)(void *, unsigned int *);
static int (*ImageHeight)(void *, unsigned int *);
static int (*DisposeImage)(void *);

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define LOCK_WRITE 2

/* The bitmaps made here, so that DeleteObject frees only those. */
static void *bitmaps[256];

static Display *x(void)
{
    if (display == NULL)
    {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
        display = XOpenDisplay(NULL);
        if (gdiplus != NULL)
        {
            CreateBitmap = dlsym(gdiplus, "GdipCreateBitmapFromScan0");
            LockBits = dlsym(gdiplus, "GdipBitmapLockBits");
            UnlockBits = dlsym(gdiplus, "GdipBitmapUnlockBits");
            ImageWidth = dlsym(gdiplus, "GdipGetImageWidth");
            ImageHeight = dlsym(gdiplus, "GdipGetImageHeight");
            DisposeImage = dlsym(gdiplus, "GdipDisposeImage");
        }
    }
    return display;
}

static DC *dc(void *handle)
{
    DC *d = handle;
    return d != NULL && d->magic == DC_MAGIC ? d : NULL;
}

static int ignore_errors(Display *d, XErrorEvent *e)
{
    return 0;
}

/* Copies the window's pixels at (sx, sy) into the bitmap at (dx, dy), as much as both hold. */
static int copy_window(Window window, int sx, int sy, void *bitmap, int dx, int dy, int width, int height)
{
    XWindowAttributes attributes, screen;
    Window child;
    unsigned int bw, bh;
    int ok = 0, wx, wy, cut;
    if (x() == NULL || bitmap == NULL || LockBits == NULL || !XGetWindowAttributes(display, window, &attributes)
        || !XGetWindowAttributes(display, attributes.root, &screen)
        || !XTranslateCoordinates(display, window, attributes.root, 0, 0, &wx, &wy, &child))
        return 0;
    /* XGetImage reads only what lies on the screen: the part of the window off it is left out. */
    if ((cut = -(wx + sx)) > 0) { sx += cut; dx += cut; width -= cut; }
    if ((cut = -(wy + sy)) > 0) { sy += cut; dy += cut; height -= cut; }
    if (width > screen.width - (wx + sx)) width = screen.width - (wx + sx);
    if (height > screen.height - (wy + sy)) height = screen.height - (wy + sy);
    ImageWidth(bitmap, &bw);
    ImageHeight(bitmap, &bh);
    if (width > attributes.width - sx) width = attributes.width - sx;
    if (height > attributes.height - sy) height = attributes.height - sy;
    if (width > (int)bw - dx) width = bw - dx;
    if (height > (int)bh - dy) height = bh - dy;
    if (width <= 0 || height <= 0)
        return 0;
    XSync(display, False);
    int (*previous)(Display *, XErrorEvent *) = XSetErrorHandler(ignore_errors);
    XImage *image = XGetImage(display, window, sx, sy, width, height, AllPlanes, ZPixmap);
    XSync(display, False);
    XSetErrorHandler(previous);
    if (image != NULL)
    {
        GpRect rect = { dx, dy, width, height };
        BitmapData data;
        if (LockBits(bitmap, &rect, LOCK_WRITE, PIXEL_FORMAT_32BPP_ARGB, &data) == 0)
        {
            for (int row = 0; row < height; row++)
            {
                uint32_t *line = (uint32_t *)((char *)data.scan0 + row * data.stride);
                for (int col = 0; col < width; col++)
                    line[col] = 0xFF000000u | (uint32_t)(XGetPixel(image, col, row) & 0xFFFFFF);
            }
            UnlockBits(bitmap, &data);
            ok = 1;
        }
        XDestroyImage(image);
    }
    return ok;
}

/* ---------------------------------------------------------------- user32: capture */

void *GetWindowDC(Window window)
{
    DC *d = calloc(1, sizeof(DC));
    d->magic = DC_MAGIC;
    d->window = window;
    return d;
}

int ReleaseDC(Window window, void *hdc)
{
    DC *d = dc(hdc);
    if (d == NULL)
        return 0;
    d->magic = 0;
    free(d);
    return 1;
}

void *GetWindowRect(Window window, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int left, top;
    pthread_mutex_lock(&lock);
    int ok = x() != NULL && XGetWindowAttributes(display, window, &attributes)
        && XTranslateCoordinates(display, window, attributes.root, 0, 0, &left, &top, &child);
    pthread_mutex_unlock(&lock);
    if (!ok)
        return NULL;
    rect->left = left;
    rect->top = top;
    rect->right = left + attributes.width;
    rect->bottom = top + attributes.height;
    return (void *)1;
}

int PrintWindow(Window window, void *hdcBlt, unsigned int flags)
{
    DC *d = dc(hdcBlt);
    pthread_mutex_lock(&lock);
    int ok = d != NULL && copy_window(window, 0, 0, d->bitmap, 0, 0, 1 << 15, 1 << 15);
    pthread_mutex_unlock(&lock);
    return ok;
}

/* ---------------------------------------------------------------- gdi32 */

void *CreateCompatibleDC(void *hdc)
{
    return GetWindowDC(0);
}

int DeleteDC(void *hdc)
{
    return ReleaseDC(0, hdc);
}

void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
    void *bitmap = NULL;
    pthread_mutex_lock(&lock);
    if (x() != NULL && CreateBitmap != NULL && width > 0 && height > 0
        && CreateBitmap(width, height, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bitmap) == 0)
    {
        for (int i = 0; i < 256; i++)
            if (bitmaps[i] == NULL)
            {
                bitmaps[i] = bitmap;
                break;
            }
    }
    pthread_mutex_unlock(&lock);
    return bitmap;
}

void *SelectObject(void *hdc, void *object)
{
    DC *d = dc(hdc);
    if (d == NULL)
        return NULL;
    void *previous = d->bitmap;
    d->bitmap = object;
    return previous;
}

int DeleteObject(void *object)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 256 && object != NULL; i++)
        if (bitmaps[i] == object)
        {
            bitmaps[i] = NULL;
            DisposeImage(object);
            ok = 1;
        }
    pthread_mutex_unlock(&lock);
    return ok;
}

int BitBlt(void *hdcDest, int x0, int y0, int width, int height, void *hdcSrc, int sx, int sy, int rop)
{
    DC *dest = dc(hdcDest), *src = dc(hdcSrc);
    pthread_mutex_lock(&lock);
    int ok = dest != NULL && src != NULL && src->window != 0
        && copy_window(src->window, sx, sy, dest->bitmap, x0, y0, width, height);
    pthread_mutex_unlock(&lock);
    return ok;
}

/* ---------------------------------------------------------------- user32: input */

/* The Windows virtual keys the viewer sends, as X key symbols. */
static KeySym keysym(unsigned int vk)
{
    switch (vk)
    {
    case 0x11: case 0xA2: return XK_Control_L;   /* VK_CONTROL, VK_LCONTROL */
    case 0x21: return XK_Prior;                   /* VK_PRIOR (Page Up) */
    case 0x22: return XK_Next;                    /* VK_NEXT (Page Down) */
    case 0x74: return XK_F5;                      /* VK_F5 */
    default: return NoSymbol;
    }
}

int SetForegroundWindow(Window window)
{
    Window root, parent, *children, top = window;
    unsigned int count;
    pthread_mutex_lock(&lock);
    if (x() != NULL)
    {
        /* Raise the top-level window holding it, and give the keyboard to the window itself. */
        while (XQueryTree(display, top, &root, &parent, &children, &count))
        {
            if (children != NULL)
                XFree(children);
            if (parent == root)
                break;
            top = parent;
        }
        XRaiseWindow(display, top);
        XSetInputFocus(display, window, RevertToParent, CurrentTime);
        foreground = window;
        XSync(display, False);
    }
    pthread_mutex_unlock(&lock);
    return display != NULL;
}

unsigned int MapVirtualKey(unsigned int code, unsigned int mapType)
{
    pthread_mutex_lock(&lock);
    unsigned int scan = x() != NULL && keysym(code) != NoSymbol ? XKeysymToKeycode(display, keysym(code)) : 0;
    pthread_mutex_unlock(&lock);
    return scan;
}

void keybd_event(unsigned char vk, unsigned char scan, int flags, int extra)
{
    pthread_mutex_lock(&lock);
    if (x() != NULL && keysym(vk) != NoSymbol)
    {
        XTestFakeKeyEvent(display, XKeysymToKeycode(display, keysym(vk)), (flags & 2) == 0, CurrentTime);
        XSync(display, False);
    }
    pthread_mutex_unlock(&lock);
}

/* Only the wheel (0x0800) is sent: one notch of 120 is a press and release of button 4 (away
 * from the user) or 5 (towards), over the window brought forward (the pointer is moved to its
 * middle for the turn and back after it). */
void mouse_event(unsigned int flags, int dx, int dy, int data, uintptr_t extra)
{
    Window root, child;
    int rx, ry, wx, wy;
    unsigned int mask;
    XWindowAttributes attributes;
    pthread_mutex_lock(&lock);
    if (x() != NULL && (flags & 0x0800))
    {
        int moved = foreground != 0 && XQueryPointer(display, DefaultRootWindow(display), &root, &child, &rx, &ry, &wx, &wy, &mask)
            && XGetWindowAttributes(display, foreground, &attributes);
        if (moved)
            XWarpPointer(display, None, foreground, 0, 0, 0, 0, attributes.width / 2, attributes.height / 2);
        unsigned int button = data > 0 ? 4 : 5;
        for (int i = 0; i < abs(data) / 120; i++)
        {
            XTestFakeButtonEvent(display, button, True, CurrentTime);
            XTestFakeButtonEvent(display, button, False, CurrentTime);
        }
        if (moved)
            XWarpPointer(display, None, DefaultRootWindow(display), 0, 0, 0, 0, rx, ry);
        XSync(display, False);
    }
    pthread_mutex_unlock(&lock);
}
