using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralnetra.NexPad
{
    /// <summary>
    /// Starts the client and holds what the server and the client share.
    /// </summary>
    internal static class Program
    {
        public const int WM_APP = 0x8000;
        /// <summary>
        /// Client to server: lParam 1 when setting starts, 0 when it ends.
        /// </summary>
        public const int WM_SET_CLIENT_SETTING = WM_APP + 1;
        /// <summary>
        /// Server to client: wParam packs left and top, lParam width and height of the raw range.
        /// </summary>
        public const int WM_SET_TOUCH_SCREEN_SIZE = WM_APP + 2;
        /// <summary>
        /// Server to client: wParam is the touch id (low byte) with 0x100 for the primary touch,
        /// lParam packs the raw x and y.
        /// </summary>
        public const int WM_TOUCH_DOWN = WM_APP + 3;
        public const int WM_TOUCH_MOVE = WM_APP + 4;
        public const int WM_TOUCH_UP = WM_APP + 5;

        /// <summary>
        /// The raw range of the touch panel. The primary screen's bounds until the server reports
        /// its own.
        /// </summary>
        public static Rectangle TouchScreenSize { get; set; } = Screen.PrimaryScreen.Bounds;

        /// <summary>
        /// The server's window, or zero when the server is not running.
        /// </summary>
        public static IntPtr ServerWindowHandle
        {
            get
            {
                return Win32Api.FindWindow(null, "NexPadServer");
            }
        }

        /// <summary>
        /// Every open pad, high-priority pads first.
        /// </summary>
        public static FormBase[] Pads
        {
            get
            {
                return Application.OpenForms.OfType<FormBase>().OrderByDescending(f => f.IsHighPriorityForm).ToArray();
            }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (NotifyIcon notifyIcon = Start())
            {
                Application.Run();
            }
        }

        /// <summary>
        /// Creates the client's windows, makes every pad follow the settings dialog, shows the
        /// direction pad and returns the tray icon.
        /// </summary>
        private static NotifyIcon Start()
        {
            FormSettings.SettingStateChange += delegate
            {
                foreach (FormBase pad in Pads)
                {
                    pad.NotifySettingsStateChanged();
                }
            };
            FormSettings.SettingsApplied += delegate
            {
                foreach (FormBase pad in Pads)
                {
                    pad.NotifySettingsValueChanged();
                }
            };
            FormSettings.Instance.FormClosing += FormSettings_FormClosing;
            // Under Mono, Save throws on a Keys setting not read since the last Reload, and the
            // dialog's bindings do not read again after one: each setting, and the dialog's
            // bindings to it, are read as Reload announces it.
            Properties.Settings.Default.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                object value = Properties.Settings.Default[e.PropertyName];
                foreach (Binding binding in FormSettings.Instance.BindingContext[Properties.Settings.Default].Bindings)
                {
                    if (binding.BindingMemberInfo.BindingField == e.PropertyName)
                    {
                        binding.ReadValue();
                    }
                }
            };
            FormJoyDirection.Instance.Show();

            NotifyIcon notifyIcon = new NotifyIcon();
            notifyIcon.Icon = SystemIcons.Application;
            notifyIcon.Text = "NexPad";
            notifyIcon.ContextMenuStrip = new ContextMenuStrip();
            notifyIcon.ContextMenuStrip.Items.Add("設定", null, delegate
            {
                FormSettings.Instance.Show();
                FormSettings.Instance.Activate();
            });
            notifyIcon.ContextMenuStrip.Items.Add("終了", null, delegate
            {
                Application.Exit();
            });
            notifyIcon.Visible = true;
            return notifyIcon;
        }

        /// <summary>
        /// The dialog is shown again and again, so closing it from its title bar cancels and hides
        /// it like its Cancel button.
        /// </summary>
        private static void FormSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                FormSettings.Instance.CancelButton.PerformClick();
            }
        }

        /// <summary>
        /// Shows a message with the error that caused it.
        /// </summary>
        public static void OutputMessage(string message, Exception exception)
        {
            MessageBox.Show(message + Environment.NewLine + exception.Message, "NexPad",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
