using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    public class IFS2008_NumericUpDown : NumericUpDown
    {
        private bool m_changed;

        /// <summary>True when the user changed the value since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (Focused || ContainsFocus) m_changed = true;
            base.OnValueChanged(e);
        }
    }
}
