using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>The program's option button; Enter moves on when keyPressActive.</summary>
    public class IFS2008_RadioButton : RadioButton
    {
        private bool m_changed;

        public bool keyPressActive { get; set; } = true;
        /// <summary>Set by a form while it checks the button itself, so that its handler can tell a load from a click.</summary>
        public bool booHandeCheckedChanged { get; set; }

        /// <summary>True when the user changed the button since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Focused) m_changed = true;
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
