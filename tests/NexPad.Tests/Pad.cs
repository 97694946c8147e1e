using System;
using System.Drawing;

namespace Ralnetra.NexPad.Tests
{
    /// <summary>
    /// Screen points on the direction pad, and touches sent to the client's window procedure. The
    /// touch range is the primary screen's bounds, so raw units are screen pixels.
    /// </summary>
    internal static class Pad
    {
        /// <summary>
        /// A point at an angle anticlockwise from the right, at a distance from the ring's centre
        /// given in ring widths: 0.35 lies between the centre hole and the rim.
        /// </summary>
        public static Point Ring(double degrees, double radius = 0.35)
        {
            return Ui.Get(() =>
            {
                Size size = FormJoyDirection.Instance.ClientSize;
                int baseW = (size.Width - 1) * 3 / 4;
                Point centre = new Point(baseW / 2 + (size.Width - 1) / 8, baseW / 2 + (size.Height - 1) / 4);
                double r = baseW * radius;
                double a = degrees * Math.PI / 180;
                return FormJoyDirection.Instance.PointToScreen(new Point(
                    centre.X + (int)Math.Round(r * Math.Cos(a)), centre.Y - (int)Math.Round(r * Math.Sin(a))));
            });
        }

        public static void Down(byte id, Point p)
        {
            Ui.Send(FormInvisibleClient.Instance, Program.WM_TOUCH_DOWN, (IntPtr)(id | 0x100), MakeLong(p.X, p.Y));
        }

        public static void Move(byte id, Point p)
        {
            Ui.Send(FormInvisibleClient.Instance, Program.WM_TOUCH_MOVE, (IntPtr)id, MakeLong(p.X, p.Y));
        }

        public static void Up(byte id)
        {
            Ui.Send(FormInvisibleClient.Instance, Program.WM_TOUCH_UP, (IntPtr)id, IntPtr.Zero);
        }

        public static IntPtr MakeLong(int low, int high)
        {
            return (IntPtr)((low & 0xFFFF) | (high << 16));
        }
    }
}
