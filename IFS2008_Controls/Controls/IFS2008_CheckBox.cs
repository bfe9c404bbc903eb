using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>The program's check box; Enter moves on when keyPressActive.</summary>
    public class IFS2008_CheckBox : CheckBox
    {
        private bool m_changed;

        public bool keyPressActive { get; set; } = true;
        /// <summary>While true the box raises no CheckedChanged.</summary>
        public bool HandledOnCheckChanged { get; set; }

        /// <summary>True when the user changed the box since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Focused) m_changed = true;
            if (HandledOnCheckChanged) return;
            base.OnCheckedChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && keyPressActive)
            {
                e.Handled = e.SuppressKeyPress = true;
                CtlUtil.SendTab(this, !e.Shift);
            }
        }
    }
}
