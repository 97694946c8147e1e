/*
 * Drives simulated touches through Pad.Down, Move and Up, and checks two results: which
 * TouchAction the invisible client records in CurrentTouchingData, and which key events reach the
 * key log. Ui.TakeKeys reads and clears that log, so tests drain it before or after their steps to
 * keep one test's keys out of another's assertions. Event counts are taken with handlers that are
 * removed in finally blocks, because the client form is shared. Settings changed here are restored
 * afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralnetra.NexPad.Properties;
using Xunit;

namespace Ralnetra.NexPad.Tests
{
    public class TouchTests
    {
        private static TouchAction[] Touching()
        {
            // Reads the touch map's keys on the UI thread and copies them into an array, so later
            // changes to the map cannot affect the result.
            return Ui.Get(() => FormInvisibleClient.Instance.CurrentTouchingData.Keys.ToArray());
        }

        [Fact]
        public void ATouchOnASectorPressesItsKeysSlidingChangesThemAndLiftingReleasesThem()
        {
            int lastUp = 0;
            EventHandler onLastUp = (s, e) => lastUp++;
            FormInvisibleClient.Instance.LastTouchUp += onLastUp;
            try
            {
                Ui.TakeKeys();
                Pad.Down(1, Pad.Ring(90));
                Assert.Equal(new[] { TouchAction.Pad_Up }, Touching());
                Assert.Equal(new[] { "keybd_event vk=0x26 down" }, Ui.TakeKeys());

                Pad.Move(1, Pad.Ring(45));
                Assert.Equal(new[] { TouchAction.Pad_SlopeUpRight }, Touching());
                // Sliding to the diagonal releases the first key and presses it again, together
                // with the second key, rather than keeping it held.
                Assert.Equal(new[] { "keybd_event vk=0x26 up", "keybd_event vk=0x26 down", "keybd_event vk=0x27 down" },
                    Ui.TakeKeys());

                Pad.Up(1);
                Assert.Empty(Touching());
                Assert.Equal(new[] { "keybd_event vk=0x26 up", "keybd_event vk=0x27 up" }, Ui.TakeKeys());
                // LastTouchUp fires once, when the only remaining touch lifts.
                Assert.Equal(1, lastUp);
            }
            finally
            {
                FormInvisibleClient.Instance.LastTouchUp -= onLastUp;
            }
        }

        [Fact]
        public void StartPressesTheStartKeyAndTheCentrePressesNothing()
        {
            Point start = Ui.Get(() =>
            {
                Size size = FormJoyDirection.Instance.ClientSize;
                // The Start area is probed at 3/4 of the pad's width and 1/8 of its height,
                // converted to screen coordinates because Pad.Down takes screen points.
                return FormJoyDirection.Instance.PointToScreen(new Point(size.Width * 3 / 4, size.Height / 8));
            });
            Ui.TakeKeys();
            Pad.Down(1, start);
            Assert.Equal(new[] { TouchAction.BtnPad_Start }, Touching());
            Pad.Up(1);
            // Both the press and the release of the Start key appear once the touch has lifted.
            Assert.Equal(new[] { "keybd_event vk=0x0D down", "keybd_event vk=0x0D up" }, Ui.TakeKeys());

            Pad.Down(2, Pad.Ring(0, 0));
            Assert.Equal(new[] { TouchAction.BtnPad_Center }, Touching());
            Pad.Up(2);
            // The centre touch is recorded, but no key events are logged for it.
            Assert.Empty(Ui.TakeKeys());
        }

        [Fact]
        public void ATouchOutsideEveryPadIsDropped()
        {
            int firstDown = 0;
            EventHandler onFirstDown = (s, e) => firstDown++;
            FormInvisibleClient.Instance.FirstTouchDown += onFirstDown;
            try
            {
                Ui.TakeKeys();
                // A point 10 px in from the primary screen's top-right corner, outside the pads:
                // no touch is recorded, no keys are logged, and FirstTouchDown never fires.
                Pad.Down(1, new Point(Screen.PrimaryScreen.Bounds.Right - 10, 10));
                Assert.Empty(Touching());
                Pad.Up(1);
                Assert.Empty(Ui.TakeKeys());
                Assert.Equal(0, firstDown);
            }
            finally
            {
                FormInvisibleClient.Instance.FirstTouchDown -= onFirstDown;
            }
        }

        [Fact]
        public void APadUnderAFullScreenWindowTakesNoTouchUnlessAllowFullScreen()
        {
            // A window covering the whole primary screen makes the pad ignore touches until
            // AllowFullScreen is set. The finally block clears the setting and drains the keys
            // that the allowed touch pressed.
            using (new FullScreenWindow(Screen.PrimaryScreen.Bounds))
            {
                Pad.Down(1, Pad.Ring(90));
                Assert.Empty(Touching());
                Pad.Up(1);

                Ui.Run(() => Settings.Default.AllowFullScreen = true);
                try
                {
                    Pad.Down(1, Pad.Ring(90));
                    Assert.Equal(new[] { TouchAction.Pad_Up }, Touching());
                    Pad.Up(1);
                }
                finally
                {
                    Ui.Run(() => Settings.Default.AllowFullScreen = false);
                    Ui.TakeKeys();
                }
            }
        }

        [Fact]
        public void TheServersTouchRangeSetsHowRawUnitsScaleToPixels()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            try
            {
                // wParam carries the range's origin (100, 0) and lParam its extent 4096 × 4096;
                // Program.TouchScreenSize becomes that rectangle.
                Ui.Send(FormInvisibleClient.Instance, Program.WM_SET_TOUCH_SCREEN_SIZE, Pad.MakeLong(100, 0),
                    Pad.MakeLong(4096, 4096));
                Assert.Equal(new Rectangle(100, 0, 4096, 4096), Program.TouchScreenSize);
                // The raw x of 2148 is 2048 past the origin, half of 4096, so it maps to half the
                // screen width; the raw y of 1024 is a quarter of 4096, so it maps to a quarter of
                // the screen height.
                TouchData touch = new TouchData(1, 100 + 2048, 1024, true);
                Assert.Equal(new Point(screen.Width / 2, screen.Height / 4), touch.ScreenLocation);
            }
            finally
            {
                // Restores the range to the primary screen's bounds for the other tests.
                Program.TouchScreenSize = screen;
            }
        }
    }
}
