/*
 * Stand-in for Windows' user32.dll on X11, for running NexPad under Mono.
 * Mono resolves DllImport("user32.dll") to libuser32.so on LD_LIBRARY_PATH.
 * Only the functions that Win32Api imports are here, each done against the X server:
 * a window handle is an X window id, and a message is posted as a ClientMessage of type
 * _SWF_PostMessageAtom with data {hwnd, msg, wParam, lParam}, which Mono's WinForms hands to
 * that window's WndProc. keybd_event stands in for the system's input queue: it writes one
 * line per key event to standard output, or to the file that NEXPAD_KEYLOG names.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>

#define KEYEVENTF_KEYUP 0x0002

static Display *display;
static int failed;

static int on_error(Display *d, XErrorEvent *e)
{
    (void)d;
    (void)e;
    failed = 1;
    return 0;
}

/* Opens the library's own X connection once and catches X errors until end_x(), so a window
   that is gone gives 0 instead of ending the process. */
static XErrorHandler begin_x(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    failed = 0;
    return XSetErrorHandler(on_error);
}

static int end_x(XErrorHandler previous)
{
    if (display)
        XSync(display, False);
    XSetErrorHandler(previous);
    return !failed;
}

static int has_title(Window w, const char *title)
{
    char *name = NULL;
    int found = 0;
    if (XFetchName(display, w, &name) && name) {
        found = strcmp(name, title) == 0;
        XFree(name);
    }
    if (!found) {
        XTextProperty p;
        Atom net_wm_name = XInternAtom(display, "_NET_WM_NAME", False);
        if (XGetTextProperty(display, w, &p, net_wm_name) && p.value) {
            found = strcmp((char *)p.value, title) == 0;
            XFree(p.value);
        }
    }
    return found;
}

static Window find_below(Window parent, const char *title)
{
    Window root, up, *children = NULL, found = 0;
    unsigned int n = 0;
    if (!XQueryTree(display, parent, &root, &up, &children, &n))
        return 0;
    for (unsigned int i = 0; i < n && !found; i++) {
        if (has_title(children[i], title))
            found = children[i];
        else
            found = find_below(children[i], title);
    }
    if (children)
        XFree(children);
    return found;
}

void *FindWindow(const char *class_name, const char *window_name)
{
    (void)class_name;
    XErrorHandler previous = begin_x();
    Window w = 0;
    if (display && window_name)
        w = find_below(DefaultRootWindow(display), window_name);
    return end_x(previous) ? (void *)w : NULL;
}

/* Mono's WinForms dispatches a posted message by the form's handle, which is the client window
   inside the titled window: the message names that child where there is one. */
void *SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    if (!hwnd)
        return NULL;
    XErrorHandler previous = begin_x();
    if (display) {
        Window root, up, *children = NULL, target = (Window)hwnd;
        unsigned int n = 0;
        if (XQueryTree(display, (Window)hwnd, &root, &up, &children, &n) && n > 0)
            target = children[0];
        if (children)
            XFree(children);
        XEvent e;
        memset(&e, 0, sizeof e);
        e.xclient.type = ClientMessage;
        e.xclient.window = target;
        e.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
        e.xclient.format = 32;
        e.xclient.data.l[0] = (long)target;
        e.xclient.data.l[1] = msg;
        e.xclient.data.l[2] = wparam;
        e.xclient.data.l[3] = lparam;
        XSendEvent(display, target, False, NoEventMask, &e);
    }
    end_x(previous);
    return NULL;
}

/* The top-level window that holds the X input focus, 0 for none or PointerRoot. */
void *GetForegroundWindow(void)
{
    XErrorHandler previous = begin_x();
    Window focus = 0, root = 0, parent, *children;
    unsigned int n;
    int revert;
    if (display) {
        XGetInputFocus(display, &focus, &revert);
        if (focus == PointerRoot)
            focus = 0;
        while (focus && XQueryTree(display, focus, &root, &parent, &children, &n)) {
            if (children)
                XFree(children);
            if (parent == root)
                break;
            focus = parent;
        }
    }
    return end_x(previous) ? (void *)focus : NULL;
}

int IsWindowVisible(void *hwnd)
{
    XWindowAttributes a;
    XErrorHandler previous = begin_x();
    int ok = display && XGetWindowAttributes(display, (Window)hwnd, &a);
    return end_x(previous) && ok && a.map_state == IsViewable;
}

static int property_holds(Window w, const char *property, Atom wanted)
{
    Atom type, *items = NULL;
    int format, found = 0;
    unsigned long n = 0, after;
    if (XGetWindowProperty(display, w, XInternAtom(display, property, False), 0, 64, False,
            AnyPropertyType, &type, &format, &n, &after, (unsigned char **)&items) == Success && items) {
        for (unsigned long i = 0; i < n; i++)
            found |= items[i] == wanted;
        XFree(items);
    }
    return found;
}

int IsIconic(void *hwnd)
{
    XErrorHandler previous = begin_x();
    int iconic = display && property_holds((Window)hwnd, "WM_STATE", IconicState);
    return end_x(previous) && iconic;
}

int IsZoomed(void *hwnd)
{
    XErrorHandler previous = begin_x();
    int zoomed = display &&
        property_holds((Window)hwnd, "_NET_WM_STATE", XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_VERT", False)) &&
        property_holds((Window)hwnd, "_NET_WM_STATE", XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_HORZ", False));
    return end_x(previous) && zoomed;
}

typedef struct { int left, top, right, bottom; } RECT;

int GetWindowRect(void *hwnd, RECT *rect)
{
    XWindowAttributes a;
    Window child;
    int x = 0, y = 0;
    XErrorHandler previous = begin_x();
    int ok = display && XGetWindowAttributes(display, (Window)hwnd, &a) &&
        XTranslateCoordinates(display, (Window)hwnd, a.root, 0, 0, &x, &y, &child);
    if (!end_x(previous) || !ok)
        return 0;
    /* The outer rectangle, border included, as user32 gives it. */
    rect->left = x - a.border_width;
    rect->top = y - a.border_width;
    rect->right = x + a.width + a.border_width;
    rect->bottom = y + a.height + a.border_width;
    return 1;
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra)
{
    (void)scan;
    (void)extra;
    const char *path = getenv("NEXPAD_KEYLOG");
    FILE *out = path && *path ? fopen(path, "a") : stdout;
    if (!out)
        return;
    fprintf(out, "keybd_event vk=0x%02X %s\n", vk, (flags & KEYEVENTF_KEYUP) ? "up" : "down");
    if (out == stdout)
        fflush(out);
    else
        fclose(out);
}
