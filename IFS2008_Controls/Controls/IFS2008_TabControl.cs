/*
 * Subclasses TabControl, adding only a settable keyPressActive flag.
 */
using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    public class IFS2008_TabControl : TabControl
    {
        public bool keyPressActive { get; set; }
    }
}
