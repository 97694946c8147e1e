/*
 * Tests the settings dialog through the single FormSettings instance that all tests share, finding
 * its controls by name and acting on them on the UI thread. Settings.Default and the forms live
 * for the whole run, so each test undoes what it changes (setting values, visibility, selected
 * tab, event handlers) in a finally block. One test starts an external server process with
 * redirected streams, waits until Program.ServerWindowHandle is known, then reads the lines the
 * server prints when the dialog is shown or hidden. Saved values are checked in the per-user
 * settings file through Ui.Saved.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ralnetra.NexPad.Properties;
using Xunit;

namespace Ralnetra.NexPad.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Fetched once on the UI thread when the class is first used; because every test uses this
        /// same instance, a test must leave it hidden.
        /// </summary>
        private static FormSettings dialog = Ui.Get(() => FormSettings.Instance);

        private static T Find<T>(string name) where T : Control
        {
            // The search includes nested controls (tab pages, panels) and takes the first match; a
            // missing name throws on the index, and a wrong type throws on the cast.
            return (T)dialog.Controls.Find(name, true)[0];
        }

        private static string ReadLine(Process process)
        {
            // Reading asynchronously with a 5-second wait makes a silent server fail the assertion
            // instead of hanging the test run.
            Task<string> line = process.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(5000), "the server printed nothing");
            return line.Result;
        }

        [Fact]
        public void ShowingTheDialogTellsTheServerAndEveryPadFollows()
        {
            // The server path is relative to the test binaries' base directory, five levels up.
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/nexpad-server");
            // UseShellExecute must be false for the standard streams to be redirected.
            ProcessStartInfo start = new ProcessStartInfo(server) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            int changes = 0;
            EventHandler onChange = (s, e) => changes++;
            FormSettings.SettingStateChange += onChange;
            using (Process process = Process.Start(start))
            {
                try
                {
                    // Polls for up to 50 × 100 ms = 5 s. If the handle is still zero after that,
                    // the test goes on anyway, and the ReadLine assertion below is what fails.
                    for (int i = 0; i < 50 && Program.ServerWindowHandle == IntPtr.Zero; i++)
                    {
                        Thread.Sleep(100);
                    }
                    Ui.Run(() => dialog.Show());
                    Assert.Equal("setting 1", ReadLine(process));
                    Assert.True(Ui.Get(() => dialog.SettingState));
                    // While the dialog is shown the pad is fully opaque; after it is hidden its
                    // opacity returns to 0.8.
                    Assert.Equal(1.0, Ui.Get(() => FormJoyDirection.Instance.Opacity), 2);

                    Ui.Run(() => dialog.Hide());
                    Assert.Equal("setting 0", ReadLine(process));
                    Assert.False(Ui.Get(() => dialog.SettingState));
                    Assert.Equal(0.8, Ui.Get(() => FormJoyDirection.Instance.Opacity), 2);
                    // One change event comes from Show and one from Hide, so the count is 2.
                    Assert.Equal(2, changes);
                }
                finally
                {
                    // The event is static, so the handler is removed before the next test, and the
                    // server is killed even when an assertion failed.
                    FormSettings.SettingStateChange -= onChange;
                    process.Kill();
                }
            }
        }

        [Fact]
        public void OkSavesAnEditAndCancelDropsOne()
        {
            CheckBox box = Ui.Get(() => Find<CheckBox>("checkBox3"));
            Ui.Run(() =>
            {
                dialog.Show();
                box.Checked = true;
                // Checking the box writes into Settings.Default at once, before OK is pressed, so
                // Cancel has to undo the edit by reloading.
                Assert.True(Settings.Default.DisableEmergency);
                Find<Button>("buttonCancel").PerformClick();
            });
            // The Reload that Cancel queued has run before this step, and the box no longer shows
            // the dropped edit.
            Assert.False(Ui.Get(() => Settings.Default.DisableEmergency));
            Assert.False(Ui.Get(() => box.Checked));
            Assert.False(Ui.Get(() => dialog.Visible));

            Ui.Run(() =>
            {
                dialog.Show();
                box.Checked = true;
                Find<Button>("buttonOK").PerformClick();
            });
            try
            {
                // Ui.Saved reads user.config only after the save queued by OK has run on the UI
                // thread.
                Assert.Equal("True", Ui.Saved("DisableEmergency"));
            }
            finally
            {
                Ui.Run(() =>
                {
                    // Resets the value and saves it, so that True does not stay in the per-user
                    // file for the other tests.
                    Settings.Default.DisableEmergency = false;
                    Settings.Default.Save();
                });
            }
        }

        [Fact]
        public void ClosingTheDialogFromItsTitleBarCancelsAndHidesIt()
        {
            Ui.Run(() =>
            {
                dialog.Show();
                Settings.Default.DisableEmergency = true;
                dialog.Close();
            });
            // Hiding can finish only after the X server answers. WaitFor gives up after 50 × 50 ms
            // without failing, so the assertion below is the real check.
            Ui.WaitFor(() => !dialog.Visible);
            // Closing from the title bar hides the dialog rather than disposing it, so the shared
            // instance stays usable. The setting change is also reverted, just as Cancel does.
            Assert.False(Ui.Get(() => dialog.IsDisposed || dialog.Visible));
            Assert.False(Ui.Get(() => Settings.Default.DisableEmergency));
        }

        [Fact]
        public void ApplySavesAndEveryPadRedrawsItsShape()
        {
            FormJoyDirection pad = FormJoyDirection.Instance;
            // Between the centre holes of DirectionSpace 30 and 75.
            Point inHole = Ui.Get(() => pad.PointToClient(Pad.Ring(90, 0.25)));
            int applied = 0;
            EventHandler onApplied = (s, e) => applied++;
            FormSettings.SettingsApplied += onApplied;
            try
            {
                Ui.Run(() =>
                {
                    dialog.Show();
                    Settings.Default.DirectionSpace = 75;
                    Find<Button>("buttonApply").PerformClick();
                });
                Assert.Equal(1, applied);
                Assert.Equal("75", Ui.Saved("DirectionSpace"));
                // After Apply with 75, the point lies in a hole, so the pad's region excludes it.
                Assert.False(Ui.Get(() => pad.Region.IsVisible(inHole)));
            }
            finally
            {
                FormSettings.SettingsApplied -= onApplied;
                Ui.Run(() =>
                {
                    // Applying 30 again rebuilds the region; the check after the finally block
                    // confirms the same point is inside once more.
                    Settings.Default.DirectionSpace = 30;
                    Find<Button>("buttonApply").PerformClick();
                    dialog.Hide();
                });
            }
            Assert.True(Ui.Get(() => pad.Region.IsVisible(inHole)));
        }

        [Fact]
        public void ReadOutsAndThePreviewFollowTheirTrackBars()
        {
            Ui.Run(() =>
            {
                dialog.Show();
                // Selects the touch-pad tab, which holds the preview panel used below.
                Find<TabControl>("tabControl").SelectedTab = Find<TabPage>("tabPageTouchPad");
            });
            try
            {
                Ui.Run(() =>
                {
                    Find<TrackBar>("trackBarOpacity").Value = 55;
                    Assert.Equal("55", Find<TextBox>("textBoxOpacity").Text);
                    Find<TrackBar>("trackBarMouseSpeed").Value = 1;
                    // The mouse-speed read-out does not show the bar's raw value: a value of 1
                    // shows as -4.
                    Assert.Equal("-4", Find<TextBox>("textBoxMouseSpeed").Text);
                    Find<TrackBar>("trackBarTouchPadSensitivity").Value = 7;
                    Assert.Equal("7", Find<TextBox>("textBoxTouchPadSensitivity").Text);
                    Find<TrackBar>("trackBarDirectionSpace").Value = 40;
                    Assert.Equal("40", Find<TextBox>("textBoxDirectionSpace").Text);

                    // The preview's top strip is ActionSpace percent of its height.
                    Panel panel = Find<Panel>("panelPad");
                    // Sits at half the width and 20% of the height. That is inside a 25% strip, so
                    // the pixel is drawn in SystemColors.Control, but below a 5% strip, so the
                    // pixel keeps the background colour.
                    Point inWideStrip = new Point(panel.Width / 2, panel.Height * 20 / 100);
                    using (Bitmap bmp = new Bitmap(panel.Width, panel.Height))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        Find<TrackBar>("trackBarActionSpace").Value = 25;
                        Assert.Equal("25%", Find<TextBox>("textBoxSpace").Text);
                        // The bitmap is cleared before each draw so the second check cannot see
                        // pixels left from the first draw.
                        g.Clear(panel.BackColor);
                        // Only the graphics object and the size are passed, so the strip height
                        // comes from the setting that the track bar just changed.
                        FormTouchPad.DrawActionArea(g, panel.Size);
                        Assert.Equal(SystemColors.Control.ToArgb(), bmp.GetPixel(inWideStrip.X, inWideStrip.Y).ToArgb());

                        Find<TrackBar>("trackBarActionSpace").Value = 5;
                        g.Clear(panel.BackColor);
                        FormTouchPad.DrawActionArea(g, panel.Size);
                        Assert.Equal(panel.BackColor.ToArgb(), bmp.GetPixel(inWideStrip.X, inWideStrip.Y).ToArgb());
                    }
                });
            }
            finally
            {
                Ui.Run(() =>
                {
                    // Cancel reloads the settings, dropping the track-bar edits; the tab is then
                    // reset to the first page.
                    Find<Button>("buttonCancel").PerformClick();
                    Find<TabControl>("tabControl").SelectedIndex = 0;
                });
            }
        }
    }
}
