/*
 * xUnit tests that drive the single direction pad and the invisible client through the Ui helpers,
 * which run code on the UI thread and send it window messages. Each test changes shared state,
 * such as settings, the pad's bounds or Mono's screen list, and puts it back in a finally block,
 * because every later test reuses the same pad and expects it as it was.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ralnetra.NexPad.Properties;
using Xunit;

namespace Ralnetra.NexPad.Tests
{
    public class PadTests
    {
        /// <summary>
        /// Fetched once on the UI thread; all tests share this singleton.
        /// </summary>
        private static FormJoyDirection pad = Ui.Get(() => FormJoyDirection.Instance);

        [Fact]
        public void EverySectorReportsTheDirectionItStandsIn()
        {
            // Ordered by angle: entry i is the direction at i*45 degrees anticlockwise from the
            // right, so i = 2 gives 90 degrees and Pad_Up.
            TouchAction[] eightWay =
            {
                TouchAction.Pad_Right, TouchAction.Pad_SlopeUpRight, TouchAction.Pad_Up, TouchAction.Pad_SlopeUpLeft,
                TouchAction.Pad_Left, TouchAction.Pad_SlopeDownLeft, TouchAction.Pad_SlopeDown, TouchAction.Pad_SlopeDownRight
            };
            for (int i = 0; i < 8; i++)
            {
                Point p = Pad.Ring(i * 45);
                // True marks the primary touch; the ushort casts match how WndProc unpacks raw
                // coordinates.
                Assert.Equal(eightWay[i], Ui.Get(() => pad.GetTouchAction(new TouchData(1, (ushort)p.X, (ushort)p.Y, true))));
            }
            TouchAction[] fourWay = { TouchAction.Pad_Right, TouchAction.Pad_Up, TouchAction.Pad_Left, TouchAction.Pad_SlopeDown };
            Ui.Run(() => Settings.Default.Direction4Way = true);
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    // Angles 30, 120, 210 and 300 each lie 30 degrees past an axis; in four-way
                    // mode the test expects the nearer axis, so 30 degrees reports Pad_Right.
                    Point p = Pad.Ring(i * 90 + 30);
                    Assert.Equal(fourWay[i], Ui.Get(() => pad.GetTouchAction(new TouchData(1, (ushort)p.X, (ushort)p.Y, true))));
                }
            }
            finally
            {
                // Reset in finally, so a failed assertion does not leave four-way mode on for
                // later tests.
                Ui.Run(() => Settings.Default.Direction4Way = false);
            }
        }

        [Fact]
        public void AStoredSizeIsKeptWhenTheStoredLocationIsEmpty()
        {
            Rectangle before = Ui.Get(() => pad.Bounds);
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            // With no stored location the pad is expected at the working area's bottom-left
            // corner: for a working area of 0,0,1024,740 that is 0,440,300,300.
            Rectangle expected = new Rectangle(wa.X, wa.Bottom - 300, 300, 300);
            Ui.Run(() => Settings.Default.DirectionSize = new Size(300, 300));
            try
            {
                // WM_DISPLAYCHANGE puts the pad back at its preferred bounds. Mono resizes a
                // top-level window once the X server answers, so the pad is placed by its new
                // size on the second pass.
                Ui.Send(pad, 0x007E, IntPtr.Zero, IntPtr.Zero);
                // The size must settle first; the second message then places the pad using that
                // size.
                Ui.WaitFor(() => pad.Size == expected.Size);
                Ui.Send(pad, 0x007E, IntPtr.Zero, IntPtr.Zero);
                Ui.WaitFor(() => pad.Bounds == expected);
                Assert.Equal(expected, Ui.Get(() => pad.Bounds));
            }
            finally
            {
                // An empty size is the state the other tests start from.
                Ui.Run(() => Settings.Default.DirectionSize = Size.Empty);
                MoveBack(before);
            }
        }

        /// <summary>
        /// Puts the pad back where the tests expect it.
        /// </summary>
        private static void MoveBack(Rectangle bounds)
        {
            Ui.Run(() => pad.Bounds = bounds);
            // Setting Bounds does not land at once, so the helper polls until it does.
            Ui.WaitFor(() => pad.Bounds == bounds);
        }

        [Fact]
        public void OnlyAMaximizedWindowCoveringThePadsScreenHidesIt()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // As large as the screen, but beside it, as on another monitor.
            using (new FullScreenWindow(new Rectangle(screen.Right, 0, screen.Width, screen.Height)))
            {
                // The same size as the screen but starting at its right edge, so it does not
                // overlap the pad.
                Assert.False(Ui.Get(() => pad.IsFullScreenWindowCoverMe));
            }
            using (new FullScreenWindow(screen))
            {
                // The first window is disposed before this one is made, so only one exists at a
                // time.
                Assert.True(Ui.Get(() => pad.IsFullScreenWindowCoverMe));
            }
        }

        [Fact]
        public void InSettingModeTheGripCornerResizesAndTheRestDrags()
        {
            Ui.Run(() => FormSettings.Instance.Show());
            try
            {
                Rectangle b = Ui.Get(() => pad.Bounds);
                // Four pixels in from the bottom-right corner; MakeLong packs x low and y high, as
                // WM_NCHITTEST expects. The grip is tested while the settings dialog is shown.
                Assert.Equal((IntPtr)Win32Api.HT_BOTTOMRIGHT,
                    Ui.Send(pad, Win32Api.WM_NCHITTEST, IntPtr.Zero, Pad.MakeLong(b.Right - 4, b.Bottom - 4)));
                // Inside the grip square, but above its diagonal.
                Assert.Equal((IntPtr)Win32Api.HT_CAPTION,
                    Ui.Send(pad, Win32Api.WM_NCHITTEST, IntPtr.Zero, Pad.MakeLong(b.Right - 28, b.Bottom - 28)));
            }
            finally
            {
                Ui.Run(() => FormSettings.Instance.Hide());
            }
        }

        [Fact]
        public void AMoveIsPulledBackOntoTheScreenAndKeptInTheSettings()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Rectangle before = Ui.Get(() => pad.Bounds);
            // The messages carry pointers, so both structs go in unmanaged buffers that are freed
            // in finally.
            IntPtr pos = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Win32Api.WINDOWPOS)));
            IntPtr rect = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Win32Api.RECT)));
            // Writes a proposed position, sends WM_WINDOWPOSCHANGING synchronously and reads back
            // what the pad left in the struct.
            Func<Rectangle, Rectangle> adjust = proposed =>
            {
                Win32Api.WINDOWPOS wp = new Win32Api.WINDOWPOS { x = proposed.X, y = proposed.Y, cx = proposed.Width, cy = proposed.Height };
                Marshal.StructureToPtr(wp, pos, false);
                Ui.Send(pad, Win32Api.WM_WINDOWPOSCHANGING, IntPtr.Zero, pos);
                wp = (Win32Api.WINDOWPOS)Marshal.PtrToStructure(pos, typeof(Win32Api.WINDOWPOS));
                return new Rectangle(wp.x, wp.y, wp.cx, wp.cy);
            };
            try
            {
                // The proposal sticks 150 pixels past the right edge and 30 above the top; the
                // expected result is moved fully on screen with its size unchanged.
                Assert.Equal(new Rectangle(screen.Right - 200, 0, 200, 200), adjust(new Rectangle(screen.Right - 50, -30, 200, 200)));

                // A second monitor to the right and a third below the primary one, put into the
                // list of screens Mono keeps, as Xvfb shows one: a pad well inside either stays.
                FieldInfo all = typeof(Screen).GetField("all_screens", BindingFlags.Static | BindingFlags.NonPublic);
                object screens = all.GetValue(null);
                // Three screens of the primary's size at (0,0), (W,0) and (0,H); origin.IsEmpty is
                // true only for the first.
                all.SetValue(null, new[] { new Point(0, 0), new Point(screen.Width, 0), new Point(0, screen.Height) }
                    .Select(origin => (Screen)Activator.CreateInstance(typeof(Screen), BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new object[] { origin.IsEmpty, "", new Rectangle(origin, screen.Size), new Rectangle(origin, screen.Size) }, null))
                    .ToArray());
                try
                {
                    Rectangle right = new Rectangle(screen.Width + 100, 100, 200, 200);
                    // Lies inside the second screen, so it comes back unchanged.
                    Assert.Equal(right, adjust(right));
                    Rectangle below = new Rectangle(100, screen.Height + 100, 200, 200);
                    Assert.Equal(below, adjust(below));
                }
                finally
                {
                    // Restored in the inner finally, so later tests see only the real screen.
                    all.SetValue(null, screens);
                }

                // Mono moves a top-level window once the X server answers, so the pad stands
                // where the drag reports it before the report comes.
                Rectangle moved = new Rectangle(10, 20, 250, 250);
                MoveBack(moved);
                // Matches the moved rectangle: Right is 10 + 250 = 260 and Bottom is 20 + 250 =
                // 270.
                Win32Api.RECT r = new Win32Api.RECT { Left = 10, Top = 20, Right = 260, Bottom = 270 };
                Marshal.StructureToPtr(r, rect, false);
                Ui.Send(pad, Win32Api.WM_MOVING, IntPtr.Zero, rect);
                // WM_MOVING is expected to store both the location and the size in the settings.
                Assert.Equal(moved.Location, Ui.Get(() => Settings.Default.DirectionLocation));
                Assert.Equal(moved.Size, Ui.Get(() => Settings.Default.DirectionSize));
            }
            finally
            {
                Marshal.FreeHGlobal(pos);
                Marshal.FreeHGlobal(rect);
                Ui.Run(() =>
                {
                    // Cleared, so no stored placement carries into the next test.
                    Settings.Default.DirectionLocation = Point.Empty;
                    Settings.Default.DirectionSize = Size.Empty;
                });
                MoveBack(before);
            }
        }

        [Fact]
        public void TouchingFadesThePadAndLiftingRestoresIt()
        {
            // Private members are reached by reflection, so these names must match FormBase's.
            MethodInfo tick = typeof(FormBase).GetMethod("timerFade_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            Timer timer = (Timer)typeof(FormBase).GetField("timerFade", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(pad);
            // Down sets the primary bit; 90 degrees lies in the Pad_Up sector.
            Pad.Down(1, Pad.Ring(90));
            try
            {
                // A touch down is expected to start the fade timer.
                Assert.True(Ui.Get(() => timer.Enabled));
                // Repaints under Mono reset the opacity between ticks, so the ticks run here in a row.
                double faded = Ui.Get(() =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Called directly on the UI thread with a null sender, as the timer would
                        // call it.
                        tick.Invoke(pad, new object[] { null, EventArgs.Empty });
                    }
                    return pad.Opacity;
                });
                // The last argument compares to two decimal places.
                Assert.Equal(0.6, faded, 2);
            }
            finally
            {
                // Lifting releases the key pressed for Pad_Up and, as the last touch up, raises
                // LastTouchUp.
                Pad.Up(1);
                Ui.TakeKeys();
            }
            Assert.False(Ui.Get(() => timer.Enabled));
            // Once the touch is lifted, the timer is stopped and the opacity is back at 0.8.
            Assert.Equal(0.8, Ui.Get(() => pad.Opacity), 2);
        }
    }
}
