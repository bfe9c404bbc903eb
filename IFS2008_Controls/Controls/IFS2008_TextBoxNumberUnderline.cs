/*
 * Wraps a borderless IFS2008_TextBoxNumber in a user control. UnderLine.Place positions it at
 * construction and on each resize, and UnderLine.Draw runs after the base paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>A borderless number box (TextBoxNumber) on a line; setValue is its value, setText its text.</summary>
    public class IFS2008_TextBoxNumberUnderline : UserControl
    {
        private readonly IFS2008_TextBoxNumber m_number = new IFS2008_TextBoxNumber();

        public IFS2008_TextBoxNumberUnderline()
        {
            m_number.BorderStyle = BorderStyle.None;
            // Re-raises the inner box's TextChanged on this control, so handlers attached to the
            // wrapper see the user's typing.
            m_number.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            Controls.Add(m_number);
            UnderLine.Place(this, m_number);
        }

        /// <summary>
        /// Exposes the inner box for any setting the wrapper does not forward.
        /// </summary>
        public IFS2008_TextBoxNumber TextBoxNumber
        {
            get { return m_number; }
        }

        /// <summary>
        /// setValue, setText and Text act only on the inner box, never on the control's own base
        /// text.
        /// </summary>
        public object setValue
        {
            get { return m_number.Value; }
            set { m_number.Value = value; }
        }

        public string setText
        {
            get { return m_number.Text; }
            set { m_number.Text = value; }
        }

        public override string Text
        {
            get { return m_number.Text; }
            set { m_number.Text = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UnderLine.Place(this, m_number);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UnderLine.Draw(this, e.Graphics);
        }
    }
}
