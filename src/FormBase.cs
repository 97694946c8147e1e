/*
 * Provides the base window for borderless, layered overlay forms that can be dragged from anywhere
 * and resized from a triangular grip in the bottom-right corner. Window styles, opacity and
 * painting all depend on FormSettings.Instance.SettingState. In setting mode the form is fully
 * opaque, receives mouse input and shows the grip; otherwise it lets clicks fall through and uses
 * the configured opacity. The constructor subscribes to FormInvisibleClient's touch events: the
 * first touch-down starts a fade timer and the last touch-up restores opacity. Every move or
 * resize is passed through NotifyAdjustFormBounds, and subclasses customise placement, persistence
 * and touch handling through the virtual hooks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ralnetra.NexPad.Properties;

namespace Ralnetra.NexPad
{
    public class FormBase : Form
    {
        /// <summary>
        /// Side length in pixels of the triangular resize grip. Hit testing, painting and
        /// AddSizeHandleRegion all use it, so the grab area and the drawn grip stay the same.
        /// </summary>
        protected const int SIZE_HANDLE = 32;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Runs while touches are down and lowers Opacity on each tick. The first touch-down starts
        /// it and the last touch-up stops it.
        /// </summary>
        private System.Windows.Forms.Timer timerFade;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerFade = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerFade
            // 
            this.timerFade.Tick += new System.EventHandler(this.timerFade_Tick);
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 200);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FormBase";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormBase";
            this.TransparencyKey = System.Drawing.Color.Red;
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Windows Forms reads these parameters when the handle is created and again on
        /// UpdateStyles, which NotifySettingsStateChanged calls. A change of SettingState therefore
        /// toggles the click-through style on the live window. In design mode the extra styles are
        /// skipped.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                if (!DesignMode)
                {
                    p.Style &= ~0x00030000;
                    // WS_EX_LAYERED is what lets Opacity and TransparencyKey take effect.
                    // WS_EX_NOACTIVATE keeps keyboard focus in whatever window the user is working
                    // in. WS_EX_TOOLWINDOW keeps the form out of the taskbar and Alt+Tab.
                    p.ExStyle |= 0x00000008 | Win32Api.WS_EX_LAYERED | Win32Api.WS_EX_NOACTIVATE | Win32Api.WS_EX_TOOLWINDOW;
                    // Outside setting mode the window is made transparent to mouse input, so
                    // clicks reach the windows underneath.
                    if (!FormSettings.Instance.SettingState)
                    {
                        p.ExStyle |= Win32Api.WS_EX_TRANSPARENT;
                    }
                }
                return p;
            }
        }
        /// <summary>
        /// True only when the foreground window is visible, not minimized, maximized, and covers
        /// the screen this form is on.
        /// </summary>
        protected internal bool IsFullScreenWindowCoverMe
        {
            get
            {
                IntPtr ptr = Win32Api.GetForegroundWindow();
                if (ptr == IntPtr.Zero)
                    return false;
                if (!Win32Api.IsWindowVisible(ptr))
                    return false;
                if (Win32Api.IsIconic(ptr))
                    return false;
                // Only a maximized foreground window can qualify, so a window that fills the
                // screen without being maximized is never treated as covering this form.
                if (!Win32Api.IsZoomed(ptr))
                    return false;
                Win32Api.RECT r = new Win32Api.RECT();

                if (!Win32Api.GetWindowRect(ptr, ref r))
                    return false;
                // Compares against this form's screen, so a maximized window on another monitor
                // does not count.
                Screen scr = Screen.FromControl(this);
                // The window rectangle must enclose the whole screen rectangle, not just the
                // working area. On a 1920x1080 screen, a maximized window at (-8,-8)-(1928,1088)
                // counts. A maximized window that stops at a visible taskbar, such as
                // (-8,-8)-(1928,1048), does not.
                if (Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom).Contains(scr.Bounds))
                {
                    return true;
                }
                return false;
            }
        }
        protected internal virtual bool IsHighPriorityForm
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// ResizeRedraw makes the grip repaint at the new corner after a resize. UserPaint together
        /// with AllPaintingInWmPaint routes all drawing through OnPaint. The final updateOpacity
        /// call sets the starting opacity from the current state.
        /// </summary>
        public FormBase()
        {
            InitializeComponent();
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            FormInvisibleClient.Instance.FirstTouchDown += new EventHandler(Instance_FirstTouchDown);
            FormInvisibleClient.Instance.LastTouchUp += new EventHandler(Instance_LastTouchUp);
            updateOpacity();
        }
        /// <summary>
        /// The background is not erased on its own; the full paint routine runs instead, so no
        /// plain background fill flickers before the content is drawn.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            OnPaint(e);
        }
        void Instance_LastTouchUp(object sender, EventArgs e)
        {
            // The fade is stopped first, then opacity is reset to the level the current state
            // calls for.
            timerFade.Stop();
            updateOpacity();
        }
        /// <summary>
        /// Opacity has three possible outcomes: 0 when a maximized window covers this form's
        /// screen, 1.0 in setting mode, and otherwise FormOpacity read as a percentage. For
        /// example, FormOpacity 60 gives 0.6; dividing by 100.0 avoids integer division.
        /// </summary>
        void updateOpacity()
        {
            if (IsFullScreenWindowCoverMe)
            {
                Opacity = 0;
            }
            else
            {
                if (FormSettings.Instance.SettingState)
                {
                    Opacity = 1.0f;
                }
                else
                {
                    Opacity = Settings.Default.FormOpacity / 100.0;
                }
            }
        }
        /// <summary>
        /// The fade is skipped for hidden forms and for forms already hidden behind a full-screen
        /// window. Opacity is reset before the timer starts, so each touch fades from the
        /// configured level rather than from where the last fade stopped.
        /// </summary>
        void Instance_FirstTouchDown(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            if (IsFullScreenWindowCoverMe)
                return;
            updateOpacity();
            timerFade.Start();
        }
        private void timerFade_Tick(object sender, EventArgs e)
        {
            // Each tick removes 0.05, and the fade stops once Opacity is at or below 0.1, so the
            // form never vanishes completely. Starting from 0.6 it takes about ten ticks.
            if (Opacity > 0.1)
            {
                Opacity -= 0.05;
            }
        }

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The point packed in LParam is turned into client coordinates. The grip is the
                // triangle below the diagonal of the bottom-right SIZE_HANDLE square: a point
                // counts when its two offsets into that square add up to at least SIZE_HANDLE. On
                // a 200x200 form the square starts at 168, so (190,185) gives 22+17=39 and
                // resizes, while (170,175) gives 2+7=9 and drags. Returning early skips
                // base.WndProc, so this result is not overwritten.
                case Win32Api.WM_NCHITTEST:
                    int lParam = m.LParam.ToInt32();
                    Point p = new Point(Win32Api.LoWord(lParam), Win32Api.HiWord(lParam));
                    p = PointToClient(p);
                    Size sz = this.Size;
                    if (p.X >= sz.Width - SIZE_HANDLE && p.Y >= sz.Height - SIZE_HANDLE &&
                        p.X - (sz.Width - SIZE_HANDLE) + (p.Y - (sz.Height - SIZE_HANDLE)) >= SIZE_HANDLE)
                    {
                        m.Result = (IntPtr)Win32Api.HT_BOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32Api.HT_CAPTION;
                    }
                    return;
                // Rebuilds the bounds from GetPreferredBounds, clamps them onto a screen and
                // raises the form; base processing still runs afterwards.
                case 0x007E:
                    this.Bounds = NotifyAdjustFormBounds(GetPreferredBounds());
                    this.BringToFront();
                    break;
                case 0x0047:
                    this.BringToFront();
                    break;
                // The proposed position and size are clamped by NotifyAdjustFormBounds and written
                // back into the same WINDOWPOS memory, so Windows applies the adjusted rectangle.
                case Win32Api.WM_WINDOWPOSCHANGING:
                    var wp = (Win32Api.WINDOWPOS)Marshal.PtrToStructure(m.LParam, typeof(Win32Api.WINDOWPOS));
                    Rectangle r = new Rectangle(wp.x, wp.y, wp.cx, wp.cy);
                    r = NotifyAdjustFormBounds(r);
                    wp.x = r.X;
                    wp.y = r.Y;
                    wp.cx = r.Width;
                    wp.cy = r.Height;
                    Marshal.StructureToPtr(wp, m.LParam, true);
                    break;
                // The drag rectangle is assigned to Bounds straight away, which itself goes
                // through the WM_WINDOWPOSCHANGING clamp above. OnSizingMoving therefore sees the
                // clamped Location and Size.
                case Win32Api.WM_MOVING:
                case Win32Api.WM_SIZING:
                    var rn = (Win32Api.RECT)Marshal.PtrToStructure(m.LParam, typeof(Win32Api.RECT));
                    Rectangle rc = new Rectangle(rn.Left, rn.Top, rn.Right - rn.Left, rn.Bottom - rn.Top);
                    Bounds = rc;
                    OnSizingMoving(EventArgs.Empty);
                    break;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// The default keeps the current bounds; subclasses return a stored placement here.
        /// </summary>
        protected virtual Rectangle GetPreferredBounds()
        {
            return Bounds;
        }
        protected virtual void OnSizingMoving(EventArgs e)
        {

        }
        /// <summary>
        /// Picks the screen under the rectangle's centre. On each axis it tests only the edge on
        /// the side where the rectangle lies, and moves it back inside if it sticks out; size is
        /// never changed. On a 0..1920 screen, X=-50 with width 200 lies in the left half and
        /// becomes 0, while X=1800 has its right edge at 2000 and becomes 1720. Each probe point
        /// pins the other coordinate to the screen's edge, so only one axis is checked at a time.
        /// </summary>
        protected virtual Rectangle NotifyAdjustFormBounds(Rectangle r)
        {
            Point pt = new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
            Screen scr = Screen.FromPoint(pt);

            if (r.X < scr.Bounds.Left + scr.Bounds.Width / 2)
            {
                Point p = new Point(r.Left, scr.Bounds.Top);
                if (!scr.Bounds.Contains(p))
                {
                    r.X = scr.Bounds.Left;
                }
            }
            else
            {
                Point p = new Point(r.Right, scr.Bounds.Top);
                if (!scr.Bounds.Contains(p))
                {
                    r.X = scr.Bounds.Right - r.Width;
                }
            }

            if (r.Y < scr.Bounds.Top + scr.Bounds.Height / 2)
            {
                Point p = new Point(scr.Bounds.Left, r.Top);
                if (!scr.Bounds.Contains(p))
                {
                    r.Y = scr.Bounds.Top;
                }
            }
            else
            {
                Point p = new Point(scr.Bounds.Left, r.Bottom);
                if (!scr.Bounds.Contains(p))
                {
                    r.Y = scr.Bounds.Bottom - r.Height;
                }
            }
            return r;
        }

        /// <summary>
        /// In setting mode this draws the grip triangle that matches the hit-test area. Otherwise
        /// each repaint re-runs updateOpacity, so the form rechecks whether a full-screen window
        /// covers it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (FormSettings.Instance.SettingState)
            {
                int x = this.Width - SIZE_HANDLE - 1;
                int y = this.Height - SIZE_HANDLE - 1;
                Rectangle r = new Rectangle(x, y, SIZE_HANDLE, SIZE_HANDLE);
                g.FillPolygon(
                    SystemBrushes.Control,
                    new Point[]
                    {
                        new Point(Width - 1, Height - 1),
                        new Point(x, Height - 1),
                        new Point(Width - 1, y)
                    });
                ControlPaint.DrawSizeGrip(g, this.BackColor, r);
            }
            else
            {
                updateOpacity();
            }
        }
        /// <summary>
        /// Unions the same grip triangle into the caller's Region, so a shaped window stays
        /// grabbable at its corner. The caller keeps ownership of the region; only the temporary
        /// path is disposed here.
        /// </summary>
        protected void AddSizeHandleRegion(Region region)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                int x = this.Width - SIZE_HANDLE - 1;
                int y = this.Height - SIZE_HANDLE - 1;
                gp.AddPolygon(
                    new Point[]
                    {
                        new Point(Width - 1, Height - 1),
                        new Point(x, Height - 1),
                        new Point(Width - 1, y)
                    });
                region.Union(gp);
            }
        }

        /// <summary>
        /// A changed setting value only needs a repaint.
        /// </summary>
        protected internal virtual void NotifySettingsValueChanged()
        {
            Invalidate();
        }
        /// <summary>
        /// A state change must re-apply CreateParams to switch click-through on or off, then reset
        /// opacity, raise the form and repaint.
        /// </summary>
        protected internal virtual void NotifySettingsStateChanged()
        {
            UpdateStyles();
            updateOpacity();
            BringToFront();
            Invalidate();
        }
        /// <summary>
        /// By default a form claims no touch and maps none to an action; subclasses override both.
        /// </summary>
        public virtual bool IsFirstTouchData(TouchData touchData)
        {
            return false;
        }
        public virtual TouchAction GetTouchAction(TouchData touchData)
        {
            return TouchAction.None;
        }
    }
}
