/*
 * Stand-in for the Windows side of OpenGL and GDI (USER32 GetDC/ReleaseDC, GDI32 pixel formats
 * and SwapBuffers, OPENGL32 wgl*) on X11/GLX, for running under Mono. App.config maps those
 * imports here. Under Mono's X11 driver a control's Handle is its X window; the "HDC" handed out
 * is that same window. The calling convention (StdCall on Windows) makes no difference on
 * x86-64 and arm64.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <GL/glx.h>
#include <stddef.h>

static Display *display;
static XVisualInfo *visual;

void *GetDC(void *hwnd)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    if (display == NULL)
        return NULL;
    return hwnd;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    return 1;
}

int ChoosePixelFormat(void *hdc, const void *pfd)
{
    return 1;
}

/* Takes the visual the window was created with: a GLX context must match it. */
int SetPixelFormat(void *hdc, int format, const void *pfd)
{
    XWindowAttributes attributes;
    XVisualInfo pattern;
    int count;

    if (display == NULL || !XGetWindowAttributes(display, (Window)hdc, &attributes))
        return 0;
    pattern.visualid = XVisualIDFromVisual(attributes.visual);
    visual = XGetVisualInfo(display, VisualIDMask, &pattern, &count);
    return visual != NULL;
}

void *wglCreateContext(void *hdc)
{
    if (visual == NULL)
        return NULL;
    return glXCreateContext(display, visual, NULL, True);
}

int wglMakeCurrent(void *hdc, void *context)
{
    if (context == NULL)
        return glXMakeCurrent(display, None, NULL);
    return glXMakeCurrent(display, (Window)hdc, (GLXContext)context);
}

int wglDeleteContext(void *context)
{
    glXDestroyContext(display, (GLXContext)context);
    return 1;
}

int SwapBuffers(void *hdc)
{
    glXSwapBuffers(display, (Window)hdc);
    return 1;
}
