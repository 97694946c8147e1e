/*
 * Opens its own X display connection, creates a top-level window at the given bounds and sets its
 * _NET_WM_STATE to both maximized atoms before mapping it and giving it the input focus. Dispose
 * destroys the window and closes the connection, so a using block keeps the window alive only for
 * the assertions inside it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ralnetra.NexPad.Tests
{
    /// <summary>
    /// A plain X window with a 1-pixel border, marked maximized and given the input focus, as
    /// another program's full-screen window would be.
    /// </summary>
    internal sealed class FullScreenWindow : IDisposable
    {
        private readonly IntPtr display;
        private readonly IntPtr window;

        public FullScreenWindow(Rectangle bounds)
        {
            display = XOpenDisplay(IntPtr.Zero);
            window = XCreateSimpleWindow(display, XDefaultRootWindow(display), bounds.X, bounds.Y,
                (uint)bounds.Width, (uint)bounds.Height, 1 /* X's usual border */, UIntPtr.Zero, UIntPtr.Zero);
            // Both atoms together mark the window maximized vertically and horizontally.
            IntPtr[] state =
            {
                XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_VERT", false),
                XInternAtom(display, "_NET_WM_STATE_MAXIMIZED_HORZ", false)
            };
            // Mode 0 replaces any existing value, format 32 makes each element one atom, and the
            // count is in elements, not bytes.
            XChangeProperty(display, window, XInternAtom(display, "_NET_WM_STATE", false), (IntPtr)4 /* XA_ATOM */,
                32, 0, state, state.Length);
            XMapWindow(display, window);
            // Flushes the requests and waits until the server has handled them, so the window is
            // mapped before focus is set; X gives focus only to a viewable window.
            XSync(display, false);
            XSetInputFocus(display, window, 1 /* RevertToPointerRoot */, IntPtr.Zero);
            // Waits again so the focus change has taken effect before the constructor returns and
            // a test checks it.
            XSync(display, false);
        }

        public void Dispose()
        {
            // The window belongs to this connection, so it is destroyed before the connection
            // closes.
            XDestroyWindow(display, window);
            XCloseDisplay(display);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")]
        private static extern IntPtr XCreateSimpleWindow(IntPtr display, IntPtr parent, int x, int y, uint width,
            uint height, uint borderWidth, UIntPtr border, UIntPtr background);
        [DllImport("libX11")]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")]
        private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type,
            int format, int mode, IntPtr[] data, int count);
        [DllImport("libX11")]
        private static extern int XMapWindow(IntPtr display, IntPtr window);
        [DllImport("libX11")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")]
        private static extern int XSync(IntPtr display, bool discard);
        [DllImport("libX11")]
        private static extern int XDestroyWindow(IntPtr display, IntPtr window);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);
    }
}
