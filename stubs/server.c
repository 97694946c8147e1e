/*
 * Stand-in for the NexPad touch server, which reads the touch panel on the real machine.
 * It owns a window titled NexPadServer, prints "setting 1" or "setting 0" when the client's
 * WM_SET_CLIENT_SETTING arrives, and turns lines on its standard input into messages to the
 * client's window NexPadInvisibleClient:
 *   size L T W H   the panel's raw range
 *   down ID X Y    a touch goes down at raw X Y (primary when no other touch is down)
 *   move ID X Y    it moves
 *   up ID          it is lifted
 * Messages go through the user32 stand-in, as the client's own do.
 */
#include <stdio.h>
#include <string.h>
#include <sys/select.h>
#include <X11/Xlib.h>

#define WM_APP 0x8000
#define WM_SET_CLIENT_SETTING (WM_APP + 1)
#define WM_SET_TOUCH_SCREEN_SIZE (WM_APP + 2)
#define WM_TOUCH_DOWN (WM_APP + 3)
#define WM_TOUCH_MOVE (WM_APP + 4)
#define WM_TOUCH_UP (WM_APP + 5)
#define MAKELONG(low, high) ((int)(((unsigned)(low) & 0xFFFF) | (((unsigned)(high) & 0xFFFF) << 16)))

void *FindWindow(const char *class_name, const char *window_name);
void *SendMessage(void *hwnd, int msg, int wparam, int lparam);

static int down[256];

static void send_to_client(int msg, int wparam, int lparam)
{
    void *client = FindWindow(NULL, "NexPadInvisibleClient");
    if (!client)
        fprintf(stderr, "NexPadInvisibleClient is not running\n");
    SendMessage(client, msg, wparam, lparam);
}

static void handle_line(const char *line)
{
    int a, b, c, d;
    if (sscanf(line, "size %d %d %d %d", &a, &b, &c, &d) == 4) {
        send_to_client(WM_SET_TOUCH_SCREEN_SIZE, MAKELONG(a, b), MAKELONG(c, d));
    } else if (sscanf(line, "down %d %d %d", &a, &b, &c) == 3) {
        int primary = 1;
        for (int i = 0; i < 256; i++)
            primary &= !down[i];
        down[a & 0xFF] = 1;
        send_to_client(WM_TOUCH_DOWN, (a & 0xFF) | (primary ? 0x100 : 0), MAKELONG(b, c));
    } else if (sscanf(line, "move %d %d %d", &a, &b, &c) == 3) {
        send_to_client(WM_TOUCH_MOVE, a & 0xFF, MAKELONG(b, c));
    } else if (sscanf(line, "up %d", &a) == 1) {
        down[a & 0xFF] = 0;
        send_to_client(WM_TOUCH_UP, a & 0xFF, 0);
    } else if (strspn(line, " \t\r\n") != strlen(line)) {
        fprintf(stderr, "unknown line: %s", line);
    }
}

int main(void)
{
    Display *display = XOpenDisplay(NULL);
    if (!display) {
        fprintf(stderr, "cannot open the X display\n");
        return 1;
    }
    Window w = XCreateSimpleWindow(display, DefaultRootWindow(display), 0, 0, 1, 1, 0, 0, 0);
    XStoreName(display, w, "NexPadServer");
    Atom post = XInternAtom(display, "_SWF_PostMessageAtom", False);
    XFlush(display);
    setvbuf(stdout, NULL, _IOLBF, 0);

    char line[256];
    for (;;) {
        while (XPending(display)) {
            XEvent e;
            XNextEvent(display, &e);
            if (e.type == ClientMessage && e.xclient.message_type == post &&
                e.xclient.data.l[1] == WM_SET_CLIENT_SETTING)
                printf("setting %ld\n", e.xclient.data.l[3]);
        }
        fd_set fds;
        FD_ZERO(&fds);
        FD_SET(0, &fds);
        FD_SET(ConnectionNumber(display), &fds);
        if (select(ConnectionNumber(display) + 1, &fds, NULL, NULL, NULL) < 0)
            break;
        if (FD_ISSET(0, &fds)) {
            if (!fgets(line, sizeof line, stdin))
                break;
            handle_line(line);
        }
    }
    XCloseDisplay(display);
    return 0;
}
