using System.Drawing;
using Ralnetra.NexPad.Properties;

namespace Ralnetra.NexPad
{
    /// <summary>
    /// The touch pad's zones. The settings dialog previews them with DrawActionArea.
    /// </summary>
    public static class FormTouchPad
    {
        /// <summary>
        /// Draws the edge strips, ActionSpace percent of the size thick, and the pointer area
        /// inside them. The top and bottom strips hold three zones each, the left strip two and
        /// the right strip one.
        /// </summary>
        public static void DrawActionArea(Graphics graphics, Size clientSize)
        {
            int w = clientSize.Width - 1;
            int h = clientSize.Height - 1;
            int sx = w * Settings.Default.ActionSpace / 100;
            int sy = h * Settings.Default.ActionSpace / 100;
            Rectangle[] zones =
            {
                // TopLeft, TopMiddle, TopRight
                Rectangle.FromLTRB(0, 0, w / 3, sy),
                Rectangle.FromLTRB(w / 3, 0, w * 2 / 3, sy),
                Rectangle.FromLTRB(w * 2 / 3, 0, w, sy),
                // LeftUp, LeftDown
                Rectangle.FromLTRB(0, sy, sx, h / 2),
                Rectangle.FromLTRB(0, h / 2, sx, h - sy),
                // Right
                Rectangle.FromLTRB(w - sx, sy, w, h - sy),
                // BottomLeft, Bottom, BottomRight
                Rectangle.FromLTRB(0, h - sy, w / 3, h),
                Rectangle.FromLTRB(w / 3, h - sy, w * 2 / 3, h),
                Rectangle.FromLTRB(w * 2 / 3, h - sy, w, h)
            };
            foreach (Rectangle zone in zones)
            {
                graphics.FillRectangle(SystemBrushes.Control, zone);
                graphics.DrawRectangle(SystemPens.ControlDarkDark, zone);
            }
            // The pointer area between the strips.
            graphics.DrawRectangle(SystemPens.ControlDarkDark, Rectangle.FromLTRB(sx, sy, w - sx, h - sy));
        }
    }
}
