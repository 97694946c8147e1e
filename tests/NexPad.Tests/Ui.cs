using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Ralnetra.NexPad.Tests
{
    /// <summary>
    /// Starts the program once, its Main on one UI thread running the message loop,
    /// and runs each test step on that thread.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The tray icon's menu that the program made.
        /// </summary>
        public static ContextMenuStrip TrayMenu;

        public static readonly string KeyLog = Path.Combine(Path.GetTempPath(), "nexpad-keys-" + Guid.NewGuid() + ".log");

        static Ui()
        {
            // Settings are saved per user: each run keeps its own, and key presses go to a file.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "nexpad-" + Guid.NewGuid()));
            Environment.SetEnvironmentVariable("NEXPAD_KEYLOG", KeyLog);
            using (ManualResetEvent ready = new ManualResetEvent(false))
            {
                EventHandler onIdle = null;
                onIdle = delegate
                {
                    Application.Idle -= onIdle;
                    ready.Set();
                };
                Thread thread = new Thread(() =>
                {
                    // Main runs as the entry assembly, so the settings use the program's own
                    // NexPad.exe.config beside it (xunit.runner.json turns shadow copies off), as
                    // they do when the program starts.
                    Application.Idle += onIdle;
                    AppDomain.CurrentDomain.ExecuteAssembly(typeof(Program).Assembly.Location);
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            // Mono lists every tool strip it makes; the tray icon's menu is the one context menu.
            TrayMenu = Get(() => ((List<WeakReference>)typeof(ToolStripManager)
                .GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))
                .Select(reference => reference.Target).OfType<ContextMenuStrip>().Single());
        }

        public static void Run(Action action)
        {
            FormInvisibleClient.Instance.Invoke(action);
        }

        public static T Get<T>(Func<T> func)
        {
            return (T)FormInvisibleClient.Instance.Invoke(func);
        }

        /// <summary>
        /// Hands a message to the control's own window procedure, on the UI thread, and returns
        /// its result.
        /// </summary>
        public static IntPtr Send(Control control, int msg, IntPtr wParam, IntPtr lParam)
        {
            return Get(() =>
            {
                object[] args = { Message.Create(control.Handle, msg, wParam, lParam) };
                control.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, args);
                return ((Message)args[0]).Result;
            });
        }

        /// <summary>
        /// Waits for what Mono does when the X server answers, such as a top-level window's new
        /// bounds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 50 && !Get(condition); i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The value the per-user settings file holds for a setting, once the saves queued on the
        /// UI thread have run.
        /// </summary>
        public static string Saved(string name)
        {
            return Get(() =>
            {
                string file = Directory.GetFiles(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "user.config",
                    SearchOption.AllDirectories)[0];
                return XDocument.Load(file).Descendants("setting").Single(e => (string)e.Attribute("name") == name)
                    .Element("value").Value;
            });
        }

        /// <summary>
        /// The key events written since the last call.
        /// </summary>
        public static string[] TakeKeys()
        {
            if (!File.Exists(KeyLog))
            {
                return new string[0];
            }
            string[] lines = File.ReadAllLines(KeyLog);
            File.Delete(KeyLog);
            return lines;
        }
    }
}
