/*
 * Checks what the program shows once it has started and what its tray menu opens. Each step runs
 * on the program's UI thread through Ui.Run and Ui.Get, so every test in the run shares the same
 * singleton forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ralnetra.NexPad.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartShowsThePadAtTheBottomLeftOfTheWorkingArea()
        {
            Ui.Run(() =>
            {
                FormJoyDirection pad = FormJoyDirection.Instance;
                Rectangle wa = Screen.FromControl(pad).WorkingArea;
                Assert.True(pad.Visible);
                Assert.False(FormInvisibleClient.Instance.Visible);
                // The pad sits flush with the working area's left and bottom edges: its top is the
                // working area's bottom minus the pad's own height.
                Assert.Equal(new Point(wa.X, wa.Bottom - pad.Height), pad.Location);
            });
            // The server finds the client's window by its title.
            Assert.NotEqual(IntPtr.Zero, Win32Api.FindWindow(null, "NexPadInvisibleClient"));
        }

        [Fact]
        public void TheTrayMenuOpensTheSettingsDialog()
        {
            // The first tray item opens the dialog; the finally block hides it again so later
            // tests start with it closed.
            Ui.Run(() => Ui.TrayMenu.Items[0].PerformClick());
            try
            {
                Assert.True(Ui.Get(() => FormSettings.Instance.Visible));
            }
            finally
            {
                Ui.Run(() => FormSettings.Instance.Hide());
            }
        }
    }
}
