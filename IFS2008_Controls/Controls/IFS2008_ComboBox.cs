using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>The program's combo box; Enter moves on when keyPressActive and the list is closed.</summary>
    public class IFS2008_ComboBox : ComboBox
    {
        private bool m_changed;

        public bool keyPressActive { get; set; } = true;
        /// <summary>While true the box raises no SelectedIndexChanged (the form sets the choice itself).</summary>
        public bool HandleOnSelectedIndexChanged { get; set; }

        /// <summary>True when the user changed the choice since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (Focused) m_changed = true;
            if (HandleOnSelectedIndexChanged) return;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Focused) m_changed = true;
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && keyPressActive && !DroppedDown)
            {
                e.Handled = e.SuppressKeyPress = true;
                CtlUtil.SendTab(this, !e.Shift);
            }
        }
    }
}
