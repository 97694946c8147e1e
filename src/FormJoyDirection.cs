/*
 * Draws an on-screen directional pad and maps touches on it to actions. The pad is a ring of eight
 * sectors, or four in four-way mode, around a centre hole, with Start and Select buttons above it.
 * processActionArea computes all of this geometry from the size and settings. It is reused to
 * shape the window (createRegion), to paint pressed parts from FormInvisibleClient's current
 * touches (DrawActionArea), and to hit-test a touch (GetTouchAction, IsFirstTouchData). Placement
 * is stored per screen orientation: GetPreferredBounds reads it and OnSizingMoving writes it back
 * during drags. The single instance is created lazily through Instance.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ralnetra.NexPad.Properties;

namespace Ralnetra.NexPad
{
    public class FormJoyDirection : FormBase
    {
        /// <summary>
        /// Created on first access to Instance; the constructor is private.
        /// </summary>
        private static FormJoyDirection instance;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Entry i belongs to the ring sector centred at -i*angle degrees. GDI+ angles run clockwise
        /// from the right, so the entries go anticlockwise from Right: Right, UpRight, Up, ...
        /// </summary>
        private static TouchAction[] directionTouchActions =
        {
            TouchAction.Pad_Right,
            TouchAction.Pad_SlopeUpRight,
            TouchAction.Pad_Up,
            TouchAction.Pad_SlopeUpLeft,
            TouchAction.Pad_Left,
            TouchAction.Pad_SlopeDownLeft,
            TouchAction.Pad_SlopeDown,
            TouchAction.Pad_SlopeDownRight
        };
        /// <summary>
        /// With four entries each sector spans 90 degrees, centred at 0, -90, -180 and -270, giving
        /// right, up, left and the last entry for down.
        /// </summary>
        private static TouchAction[] directionTouchActions4Way =
        {
            TouchAction.Pad_Right,
            TouchAction.Pad_Up,
            TouchAction.Pad_Left,
            TouchAction.Pad_SlopeDown
        };

        public static FormJoyDirection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FormJoyDirection();
                }
                return instance;
            }
        }

        /// <summary>
        /// Applies the stored placement right after component setup; GetPreferredBounds may also
        /// change Size before returning.
        /// </summary>
        private FormJoyDirection()
        {
            InitializeComponent();
            Bounds = GetPreferredBounds();
        }

        /// <summary>
        /// Everything is drawn into an off-screen bitmap and copied to the screen in one step. The
        /// base grip is drawn on the bitmap's Graphics, so it lands in the same image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (Bitmap bmp = new Bitmap(Width, Height, e.Graphics))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                DrawActionArea(g, Size);
                base.OnPaint(new PaintEventArgs(g, e.ClipRectangle));
                e.Graphics.DrawImage(bmp, Point.Empty);
            }
        }

        /// <summary>
        /// The region is rebuilt from the new Size before base handling.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            createRegion();
            base.OnSizeChanged(e);
        }
        protected internal override void NotifySettingsValueChanged()
        {
            createRegion();
            base.NotifySettingsValueChanged();
        }
        protected internal override void NotifySettingsStateChanged()
        {
            createRegion();
            base.NotifySettingsStateChanged();
        }

        /// <summary>
        /// The window's shape is the union of the sectors and the two buttons. In setting mode the
        /// grip triangle is added so the resize corner stays clickable.
        /// </summary>
        private void createRegion()
        {
            Region rg;
            processActionArea(null, null, Size, out rg);
            if (FormSettings.Instance.SettingState)
            {
                AddSizeHandleRegion(rg);
            }
            Region = rg;
        }

        /// <summary>
        /// Paints only; the region produced along the way is discarded.
        /// </summary>
        public void DrawActionArea(Graphics graphics, Size clientSize)
        {
            Region rg;
            processActionArea(null, graphics, clientSize, out rg);
            rg.Dispose();
        }

        public override TouchAction GetTouchAction(TouchData touchData)
        {
            Region rg;
            TouchAction ta = processActionArea(touchData, null, Size, out rg);
            rg.Dispose();
            return ta;
        }

        /// <param name="touchData">nullable</param>
        private TouchAction processActionArea(TouchData touchData, Graphics g, Size clientSize,
            out Region region)
        {
            // The current touches are copied into a list that drawing consumes. Each pressed part
            // removes the touch it found, so one touch lights at most one part, checked in order:
            // sectors, then Start, then Select.
            List<TouchData> tds = new List<TouchData>();
            Dictionary<TouchAction, TouchData> touching = FormInvisibleClient.Instance.CurrentTouchingData;
            if (touching != null)
            {
                foreach (TouchData td in touching.Values)
                {
                    tds.Add(td);
                }
            }

            TouchAction hitTouchAction = TouchAction.None;

            int pad_centerSpace = Settings.Default.DirectionSpace;
            Point tp = Point.Empty;
            if (touchData != null)
            {
                tp = this.PointToClient(touchData.ScreenLocation);
            }
            // The ring's ellipse is 3/4 of the width and height, offset by 1/8 of the width and
            // 1/4 of the height. On a 201x201 form the box is (25,50,150,150) with centre
            // (100,125). With DirectionSpace 40, the inner hole is 60x60.
            int pad_baseW = (clientSize.Width - 1) * 3 / 4;
            int pad_baseH = (clientSize.Height - 1) * 3 / 4;
            int pad_centerX = pad_baseW / 2 + (clientSize.Width - 1) / 8;
            int pad_centerY = pad_baseH / 2 + (clientSize.Height - 1) / 4;
            int pad_inW = pad_baseW * pad_centerSpace / 100;
            int pad_inH = pad_baseH * pad_centerSpace / 100;

            region = new Region();
            region.MakeEmpty();

            TouchAction[] directionTouchActions = FormJoyDirection.directionTouchActions;
            if (Settings.Default.Direction4Way)
            {
                directionTouchActions = FormJoyDirection.directionTouchActions4Way;
            }

            // Each sector's outer arc sweeps from angle/2 - i*angle by -angle, and the inner arc
            // returns the opposite way, so CloseFigure joins them into a ring segment. In
            // eight-way mode angle is 45: i=0 spans 22.5 to -22.5 around the right, and i=2 is
            // centred at -90, which is up because the y axis points down.
            float angle = 360f / directionTouchActions.Length;
            for (int i = 0; i < directionTouchActions.Length; i++)
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.StartFigure();
                    gp.AddArc((clientSize.Width - 1) / 8, (clientSize.Height - 1) / 4, pad_baseW, pad_baseH,
                        angle / 2f - i * angle, -angle);
                    gp.AddArc(pad_centerX - pad_inW / 2, pad_centerY - pad_inH / 2, pad_inW, pad_inH,
                        -(angle / 2f) - i * angle, angle);
                    gp.CloseFigure();
                    region.Union(gp);
                    using (Region r = new Region(gp))
                    {
                        if (g != null)
                        {
                            fillTouchArea(g, tds, gp, r);
                        }
                        // The first sector that contains the point wins; sectors meet only at
                        // their edges.
                        if (touchData != null && hitTouchAction == TouchAction.None)
                        {
                            if (r.IsVisible(tp))
                            {
                                hitTouchAction = directionTouchActions[i];
                            }
                        }
                    }
                }
            }

            // Both buttons are a third of the width and a quarter of the height at the top of the
            // form. On a 201-wide form the width is 66 and the height is 50: Start spans x
            // 116..182 and Select spans 16..82, ending where the ring's ellipse begins at y 50.
            int trigger_width = (clientSize.Width - 1) / 3;
            int trigger_height = (clientSize.Height - 1) / 4;
            Rectangle btn_start = new Rectangle(trigger_width * 2 - trigger_width / 4, 0,
                trigger_width, trigger_height);
            region.Union(btn_start);

            if (g != null)
            {
                // The button looks pushed if any unconsumed touch lies inside it. That touch is
                // removed so it cannot also press the other button, and the label shifts by (2,2)
                // to match the pushed look.
                bool down = false;
                if (tds != null)
                {
                    for (int i = 0; i < tds.Count; i++)
                    {
                        TouchData td2 = tds[i];
                        var p2 = PointToClient(td2.ScreenLocation);
                        if (btn_start.Contains(p2))
                        {
                            tds.RemoveAt(i);
                            down = true;
                            break;
                        }
                    }
                }
                ControlPaint.DrawButton(g, btn_start, down ? ButtonState.Pushed : ButtonState.Normal);
                if (down)
                {
                    btn_start.Offset(2, 2);
                }
                ControlPaint.DrawStringDisabled(g, "Start", SystemFonts.SmallCaptionFont,
                    Control.DefaultForeColor, btn_start, StringFormat.GenericDefault);
            }
            // Start is only tested when no sector matched.
            if (touchData != null && hitTouchAction == TouchAction.None)
            {
                if (btn_start.Contains(tp))
                {
                    hitTouchAction = TouchAction.BtnPad_Start;
                }
            }
            Rectangle btn_select = new Rectangle(trigger_width / 4, 0,
                trigger_width, trigger_height);
            region.Union(btn_select);

            if (g != null)
            {
                bool down = false;
                if (tds != null)
                {
                    for (int i = 0; i < tds.Count; i++)
                    {
                        TouchData td2 = tds[i];
                        var p2 = PointToClient(td2.ScreenLocation);
                        if (btn_select.Contains(p2))
                        {
                            tds.RemoveAt(i);
                            down = true;
                            break;
                        }
                    }
                }
                ControlPaint.DrawButton(g, btn_select, down ? ButtonState.Pushed : ButtonState.Normal);
                if (down)
                {
                    btn_select.Offset(2, 2);
                }
                ControlPaint.DrawStringDisabled(g, "Select", SystemFonts.SmallCaptionFont,
                    Control.DefaultForeColor, btn_select, StringFormat.GenericDefault);
            }
            if (touchData != null && hitTouchAction == TouchAction.None)
            {
                if (btn_select.Contains(tp))
                {
                    hitTouchAction = TouchAction.BtnPad_Select;
                }
            }

            // The centre rectangle is the inner ellipse's bounding box. It is only hit-tested,
            // never drawn or added to the region. Its corners overlap the sectors, which are
            // tested first, so a touch there resolves to a sector.
            Rectangle btn_center = new Rectangle(pad_centerX - pad_inW / 2, pad_centerY - pad_inH / 2, pad_inW, pad_inH);
            if (hitTouchAction == TouchAction.None && touchData != null)
            {
                if (btn_center.Contains(tp))
                {
                    hitTouchAction = TouchAction.BtnPad_Center;
                }
            }
            return hitTouchAction;
        }
        /// <summary>
        /// Fills the sector dark if any remaining touch is inside it and consumes that touch; the
        /// outline is drawn either way.
        /// </summary>
        private void fillTouchArea(Graphics g, List<TouchData> tds, GraphicsPath gp, Region r)
        {
            bool down = false;
            if (tds != null)
            {
                for (int i = 0; i < tds.Count; i++)
                {
                    TouchData td = tds[i];
                    if (r.IsVisible(PointToClient(td.ScreenLocation)))
                    {
                        g.FillPath(SystemBrushes.ControlDark, gp);
                        tds.RemoveAt(i);
                        down = true;
                        break;
                    }
                }
            }
            if (!down)
            {
                g.FillPath(SystemBrushes.Control, gp);
            }
            g.DrawPath(SystemPens.ControlDarkDark, gp);
        }

        /// <summary>
        /// Chooses the rotated or the landscape pair of stored size and location. Point.IsEmpty is
        /// true at (0,0), so a location saved exactly at the origin counts as missing. The fallback
        /// is the bottom-left of the working area: with a working area of 0,0,1920,1040 and Height
        /// 200 the form goes to (0,840).
        /// </summary>
        protected override Rectangle GetPreferredBounds()
        {
            Size s = Size.Empty;
            Point p = Point.Empty;
            switch (SystemInformation.ScreenOrientation)
            {
                case ScreenOrientation.Angle90:
                case ScreenOrientation.Angle270:
                    s = Settings.Default.DirectionSize90;
                    p = Settings.Default.DirectionLocation90;
                    break;
                case ScreenOrientation.Angle0:
                case ScreenOrientation.Angle180:
                    s = Settings.Default.DirectionSize;
                    p = Settings.Default.DirectionLocation;
                    break;
            }
            // A stored size is set at once, so the fallback branch also uses it.
            if (!s.IsEmpty)
            {
                this.Size = s;
            }
            if (!s.IsEmpty && !p.IsEmpty)
            {
                return NotifyAdjustFormBounds(new Rectangle(p, Size));
            }
            var scr = Screen.FromPoint(this.Location);
            var wa = scr.WorkingArea;
            return new Rectangle(new Point(wa.X, wa.Y + wa.Height - this.Height), Size);
        }
        /// <summary>
        /// Saves the already clamped Location and Size under the pair for the current orientation.
        /// </summary>
        protected override void OnSizingMoving(EventArgs e)
        {
            switch (SystemInformation.ScreenOrientation)
            {
                case ScreenOrientation.Angle90:
                case ScreenOrientation.Angle270:
                    Settings.Default.DirectionLocation90 = Location;
                    Settings.Default.DirectionSize90 = Size;
                    break;
                case ScreenOrientation.Angle0:
                case ScreenOrientation.Angle180:
                    Settings.Default.DirectionLocation = Location;
                    Settings.Default.DirectionSize = Size;
                    break;
            }
        }
        /// <summary>
        /// The cheap bounds check comes first. Inside the bounds, the result is true for any
        /// action, the centre included, and false over the see-through gaps.
        /// </summary>
        public override bool IsFirstTouchData(TouchData touchData)
        {
            if (!Bounds.Contains(touchData.ScreenLocation))
            {
                return false;
            }
            Region rg;
            TouchAction ta = processActionArea(touchData, null, Size, out rg);
            rg.Dispose();
            if (ta == TouchAction.None)
            {
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormJoyDirection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 200);
            this.Name = "FormJoyDirection";
            this.Text = "NexPadJoyDirection";
            this.ResumeLayout(false);
        }
    }
}
