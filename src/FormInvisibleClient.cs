using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ralnetra.NexPad.Properties;

namespace Ralnetra.NexPad
{
    /// <summary>
    /// The client's never-shown window. The server finds it by its title and sends it the touches,
    /// which it hands to the pad under the finger and turns into key presses.
    /// </summary>
    public class FormInvisibleClient : Form
    {
        /// <summary>
        /// Created on first access to Instance.
        /// </summary>
        private static FormInvisibleClient instance;
        /// <summary>
        /// The first sample of each touch that a pad took, by touch id.
        /// </summary>
        private Dictionary<byte, TouchData> firstTouchData = new Dictionary<byte, TouchData>();
        private Dictionary<TouchAction, TouchData> currentTouchingData = new Dictionary<TouchAction, TouchData>();

        public static FormInvisibleClient Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FormInvisibleClient();
                }
                return instance;
            }
        }

        /// <summary>
        /// The latest sample of each touch down now, keyed by the action it is on.
        /// </summary>
        public Dictionary<TouchAction, TouchData> CurrentTouchingData
        {
            get
            {
                return currentTouchingData;
            }
        }

        /// <summary>
        /// Raised when a pad takes a touch while no other touch is down.
        /// </summary>
        public event EventHandler FirstTouchDown;

        /// <summary>
        /// Raised when the last touch down is lifted.
        /// </summary>
        public event EventHandler LastTouchUp;

        private FormInvisibleClient()
        {
            InitializeComponent();
            // The window exists so the server can find it, but it is never shown.
            CreateHandle();
        }

        protected override void WndProc(ref Message m)
        {
            // Both parameters pack two 16-bit values; they are read unsigned as the server sends
            // them.
            int wParam = (int)m.WParam.ToInt64();
            int lParam = (int)m.LParam.ToInt64();
            switch (m.Msg)
            {
                case Program.WM_SET_TOUCH_SCREEN_SIZE:
                    Program.TouchScreenSize = new Rectangle((ushort)wParam, (ushort)(wParam >> 16),
                        (ushort)lParam, (ushort)(lParam >> 16));
                    return;
                case Program.WM_TOUCH_DOWN:
                    touchDown(new TouchData((byte)wParam, (ushort)lParam, (ushort)(lParam >> 16),
                        (wParam & 0x100) != 0));
                    return;
                case Program.WM_TOUCH_MOVE:
                    TouchData first;
                    if (firstTouchData.TryGetValue((byte)wParam, out first))
                    {
                        update(new TouchData((byte)wParam, (ushort)lParam, (ushort)(lParam >> 16), first));
                    }
                    return;
                case Program.WM_TOUCH_UP:
                    touchUp((byte)wParam);
                    return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The first visible pad that is not hidden by a full-screen window, unless AllowFullScreen
        /// is on, and that wants the touch takes it. A touch no pad takes is dropped.
        /// </summary>
        private void touchDown(TouchData touchData)
        {
            foreach (FormBase pad in Program.Pads)
            {
                if (pad.Visible && (Settings.Default.AllowFullScreen || !pad.IsFullScreenWindowCoverMe) &&
                    pad.IsFirstTouchData(touchData))
                {
                    touchData.ProcessingForm = pad;
                    break;
                }
            }
            if (touchData.ProcessingForm == null)
            {
                return;
            }
            firstTouchData[touchData.Id] = touchData;
            update(touchData);
            if (firstTouchData.Count == 1 && FirstTouchDown != null)
            {
                FirstTouchDown(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Asks the pad for the sample's action and files the sample under it. When the action
        /// changes, the old action's keys are released and the new one's pressed.
        /// </summary>
        private void update(TouchData touchData)
        {
            touchData.TouchAction = touchData.ProcessingForm.GetTouchAction(touchData);
            TouchData previous = removeCurrent(touchData.Id);
            if (previous == null || previous.TouchAction != touchData.TouchAction)
            {
                if (previous != null)
                {
                    sendKeys(previous.TouchAction, false);
                }
                sendKeys(touchData.TouchAction, true);
            }
            currentTouchingData[touchData.TouchAction] = touchData;
            touchData.ProcessingForm.Invalidate();
        }

        private void touchUp(byte id)
        {
            TouchData first;
            if (!firstTouchData.TryGetValue(id, out first))
            {
                return;
            }
            firstTouchData.Remove(id);
            TouchData previous = removeCurrent(id);
            if (previous != null)
            {
                sendKeys(previous.TouchAction, false);
            }
            first.ProcessingForm.Invalidate();
            if (firstTouchData.Count == 0 && LastTouchUp != null)
            {
                LastTouchUp(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes the touch's latest sample out of CurrentTouchingData. Null when another touch on
        /// the same action has replaced it.
        /// </summary>
        private TouchData removeCurrent(byte id)
        {
            foreach (KeyValuePair<TouchAction, TouchData> pair in currentTouchingData)
            {
                if (pair.Value.Id == id)
                {
                    currentTouchingData.Remove(pair.Key);
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Presses or releases the keys assigned to the action. A slope presses its two keys; the
        /// centre presses nothing.
        /// </summary>
        private static void sendKeys(TouchAction action, bool down)
        {
            Settings s = Settings.Default;
            Keys[] keys;
            switch (action)
            {
                case TouchAction.Pad_Up:
                    keys = new Keys[] { s.DirectionUp };
                    break;
                case TouchAction.Pad_SlopeDown:
                    keys = new Keys[] { s.DirectionDown };
                    break;
                case TouchAction.Pad_Left:
                    keys = new Keys[] { s.DirectionLeft };
                    break;
                case TouchAction.Pad_Right:
                    keys = new Keys[] { s.DirectionRight };
                    break;
                case TouchAction.Pad_SlopeUpLeft:
                    keys = new Keys[] { s.DirectionUp, s.DirectionLeft };
                    break;
                case TouchAction.Pad_SlopeUpRight:
                    keys = new Keys[] { s.DirectionUp, s.DirectionRight };
                    break;
                case TouchAction.Pad_SlopeDownLeft:
                    keys = new Keys[] { s.DirectionDown, s.DirectionLeft };
                    break;
                case TouchAction.Pad_SlopeDownRight:
                    keys = new Keys[] { s.DirectionDown, s.DirectionRight };
                    break;
                case TouchAction.BtnPad_Start:
                    keys = new Keys[] { s.DirectionStart };
                    break;
                case TouchAction.BtnPad_Select:
                    keys = new Keys[] { s.DirectionSelect };
                    break;
                default:
                    return;
            }
            foreach (Keys key in keys)
            {
                Win32Api.keybd_event((byte)key, 0, down ? 0 : Win32Api.KEYEVENTF_KEYUP, UIntPtr.Zero);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormInvisibleClient
            // 
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormInvisibleClient";
            this.ShowInTaskbar = false;
            this.Text = "NexPadInvisibleClient";
            this.ResumeLayout(false);
        }
    }
}
