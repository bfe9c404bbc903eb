using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>Draws the line under the box of an underline control.</summary>
    internal static class UnderLine
    {
        public static void Draw(Control c, Graphics g)
        {
            using (Pen pen = new Pen(SystemColors.ControlDark))
                g.DrawLine(pen, 0, c.Height - 1, c.Width, c.Height - 1);
        }

        /// <summary>Lays the borderless inner box along the top of its host.</summary>
        public static void Place(Control host, Control inner)
        {
            inner.SetBounds(0, 0, host.Width, host.Height - 2);
        }
    }
}
