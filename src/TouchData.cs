/*
 * Holds one touch sample: raw digitizer coordinates rotated to the current screen orientation and
 * scaled to primary-screen pixels, together with a timestamp. TouchAction and ProcessingForm are
 * copied from the first sample into later ones, so a moving finger keeps the control it started
 * on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetra.NexPad
{
    public class TouchData
    {
        public byte Id
        {
            get;
            private set;
        }
        public int RawX
        {
            get;
            private set;
        }
        public int RawY
        {
            get;
            private set;
        }
        public Point ScreenLocation
        {
            get;
            private set;
        }
        public long Ticks
        {
            get;
            private set;
        }
        
        public bool IsPrimary
        {
            get;
            private set;
        }

        public TouchAction TouchAction
        {
            get;
            set;
        }
        public FormBase ProcessingForm
        {
            get;
            set;
        }

        /// <summary>
        /// Starts a new touch that has no earlier sample; the primary flag is set after chaining.
        /// </summary>
        public TouchData(byte id, ushort rawX, ushort rawY, bool isPrimary)
            : this(id, rawX, rawY, null)
        {
            IsPrimary = isPrimary;
        }

        /// <summary>
        /// Later samples inherit IsPrimary, TouchAction and ProcessingForm from the first sample.
        /// Coordinates and Ticks are always taken fresh.
        /// </summary>
        public TouchData(byte id, ushort rawX, ushort rawY, TouchData firstTouchData)
        {
            Ticks = DateTime.Now.Ticks;
            Id = id;
            if (firstTouchData != null)
            {
                IsPrimary = firstTouchData.IsPrimary;
                TouchAction = firstTouchData.TouchAction;
                ProcessingForm = firstTouchData.ProcessingForm;
            }
            Rectangle tssize = Program.TouchScreenSize;

            // Rotates the raw point into the current orientation. For Angle90 with a touch width
            // of 4096, raw (1000,3000) becomes RawX 1096 and RawY 1000. Any other orientation
            // value leaves both at 0.
            switch (SystemInformation.ScreenOrientation)
            {
                case ScreenOrientation.Angle0:
                    RawX = rawX;
                    RawY = rawY;
                    break;
                case ScreenOrientation.Angle90:
                    RawX = tssize.Width - rawY;
                    RawY = rawX;
                    break;
                case ScreenOrientation.Angle180:
                    RawX = tssize.Width - rawX;
                    RawY = tssize.Height - rawY;
                    break;
                case ScreenOrientation.Angle270:
                    RawX = rawY;
                    RawY = tssize.Height - rawX;
                    break;
            }

            // Scales to primary-screen pixels, multiplying before dividing to keep integer
            // precision. With Left 0, width 4096 and a screen 1920 wide, RawX 2048 maps to x 960.
            int x = (RawX - tssize.Left) * Screen.PrimaryScreen.Bounds.Width / tssize.Width;
            int y = (RawY - tssize.Top) * Screen.PrimaryScreen.Bounds.Height / tssize.Height;
            ScreenLocation = new Point(x, y);
        }
        public override string ToString()
        {
            return "Id=" + Id + ",Location=" + ScreenLocation;
        }

        public override int GetHashCode()
        {
            return Ticks.GetHashCode() | RawX.GetHashCode() | RawY.GetHashCode();
        }
    }
}
