using System.Windows.Forms;

namespace Ralnetra.NexPad
{
    /// <summary>
    /// A panel that paints double-buffered, so the preview drawn on it does not flicker.
    /// </summary>
    public class PanelDoubleBuffered : Panel
    {
        public PanelDoubleBuffered()
        {
            DoubleBuffered = true;
        }
    }
}
