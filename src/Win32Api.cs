/*
 * Declares the user32 functions, constants and native structs the client calls, plus helpers that
 * split a packed 32-bit message parameter into signed 16-bit halves. The structs use sequential
 * layout so they can be marshalled to and from the pointer a window message carries.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetra.NexPad
{
    /// <summary>
    /// The user32 functions, messages and styles the pads use.
    /// </summary>
    internal static class Win32Api
    {
        /// <summary>
        /// Extended window style bits; each is a single bit, so several can be ORed together.
        /// </summary>
        public const int WS_EX_TRANSPARENT = 0x00000020;
        public const int WS_EX_TOOLWINDOW = 0x00000080;
        public const int WS_EX_LAYERED = 0x00080000;
        public const int WS_EX_NOACTIVATE = 0x08000000;

        public const int WM_WINDOWPOSCHANGING = 0x0046;
        public const int WM_NCHITTEST = 0x0084;
        public const int WM_SIZING = 0x0214;
        public const int WM_MOVING = 0x0216;

        /// <summary>
        /// WM_NCHITTEST results: HT_CAPTION lets the system drag the window, HT_BOTTOMRIGHT resize
        /// it from that corner.
        /// </summary>
        public const int HT_CAPTION = 2;
        public const int HT_BOTTOMRIGHT = 17;

        /// <summary>
        /// Without this flag keybd_event reports a key press.
        /// </summary>
        public const uint KEYEVENTF_KEYUP = 0x0002;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Field order must match the native WINDOWPOS; cx and cy are width and height, and a
        /// handler may rewrite x, y, cx and cy in place.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public uint flags;
        }

        /// <summary>
        /// A null class name matches by title alone; the result is zero when no window has that
        /// title.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsZoomed(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// The low 16 bits as a signed value, so coordinates left of or above the primary screen
        /// stay negative.
        /// </summary>
        public static int LoWord(int value)
        {
            // Example: LoWord(0x0000FFFF) gives -1, not 65535.
            return (short)(value & 0xFFFF);
        }

        /// <summary>
        /// The high 16 bits as a signed value.
        /// </summary>
        public static int HiWord(int value)
        {
            return (short)((value >> 16) & 0xFFFF);
        }
    }
}
