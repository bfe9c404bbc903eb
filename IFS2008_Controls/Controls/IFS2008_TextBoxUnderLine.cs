/*
 * Wraps a borderless IFS2008_TextBox in a user control that UnderLine positions and paints around.
 * The wrapper forwards the box's text, font, length limit, alignment, colour, read-only state and
 * Enter behaviour through its own properties, and positions the box again on each resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>A borderless text box on a line, as on a printed form; setText is its text.</summary>
    public class IFS2008_TextBoxUnderLine : UserControl
    {
        private readonly IFS2008_TextBox m_text = new IFS2008_TextBox();
        private bool m_transparent;

        public IFS2008_TextBoxUnderLine()
        {
            m_text.BorderStyle = BorderStyle.None;
            // Up and Down stay inside this box rather than moving the focus as they do in a plain
            // IFS2008_TextBox. Enter still moves on unless keyupActive is cleared.
            m_text.booAlowSendTabByKeyArrow = false;
            // Re-raises the inner box's TextChanged on this control, so handlers attached to the
            // wrapper see the user's typing.
            m_text.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            Controls.Add(m_text);
            UnderLine.Place(this, m_text);
        }

        public string setText
        {
            get { return m_text.Text; }
            set { m_text.Text = value; }
        }

        /// <summary>
        /// Text and setText both read and write the inner box, so the control's own base text is
        /// never used.
        /// </summary>
        public override string Text
        {
            get { return m_text.Text; }
            set { m_text.Text = value; }
        }

        public Font setFont
        {
            get { return m_text.Font; }
            set { m_text.Font = value; }
        }

        public int setMaxLength
        {
            get { return m_text.MaxLength; }
            set { m_text.MaxLength = value; }
        }

        public HorizontalAlignment setTextAlign
        {
            get { return m_text.TextAlign; }
            set { m_text.TextAlign = value; }
        }

        public Color setBackColor
        {
            get { return m_text.BackColor; }
            // The wrapper's background follows the box's colour unless isTransparent is set, in
            // which case the parent keeps showing around the box.
            set { m_text.BackColor = value; if (!m_transparent) BackColor = value; }
        }

        /// <summary>The control shows its parent's background around the box.</summary>
        public bool isTransparent
        {
            get { return m_transparent; }
            set
            {
                // Setting false only clears the flag. BackColor stays Transparent until
                // setBackColor assigns a colour again.
                m_transparent = value;
                if (value)
                {
                    SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                    BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>Enter moves the focus to the next control.</summary>
        public bool keyupActive
        {
            get { return m_text.keyPressActive; }
            set { m_text.keyPressActive = value; }
        }

        public bool ReadOnly
        {
            get { return m_text.ReadOnly; }
            set { m_text.ReadOnly = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UnderLine.Place(this, m_text);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UnderLine.Draw(this, e.Graphics);
        }
    }
}
