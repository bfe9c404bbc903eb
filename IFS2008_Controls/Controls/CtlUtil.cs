using System;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>What the IFS2008_* controls share: moving the focus on Enter or the arrows, the hot keys, the font settings.</summary>
    internal static class CtlUtil
    {
        /// <summary>Moves the focus to the next (or previous) control of the form, as Tab does.</summary>
        public static void SendTab(Control c, bool forward)
        {
            Control host = c.FindForm();
            if (host == null)
            {
                host = c;
                while (host.Parent != null) host = host.Parent;
            }
            host.SelectNextControl(c, forward, true, true, true);
        }

        /// <summary>The key that a name such as "F3" or "F9" stands for; Keys.None for none.</summary>
        public static Keys ParseKey(string name)
        {
            if (string.IsNullOrEmpty(name)) return Keys.None;
            try
            {
                return (Keys)Enum.Parse(typeof(Keys), name.Trim(), true);
            }
            catch (ArgumentException)
            {
                return Keys.None;
            }
        }

        /// <summary>The font named NewFont at NewSize points, when they are given.</summary>
        public static Font NewFont(Font current, string name, float size)
        {
            if (string.IsNullOrEmpty(name) && size <= 0) return current;
            return new Font(string.IsNullOrEmpty(name) ? current.FontFamily.Name : name, size > 0 ? size : current.Size, current.Style);
        }
    }
}
