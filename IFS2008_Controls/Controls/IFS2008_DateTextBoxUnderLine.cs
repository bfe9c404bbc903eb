/*
 * A borderless date box is hosted in a user control, and every public property reads or writes
 * that inner box directly. If a designer adds its own date box as a child, OnControlAdded swaps it
 * in and disposes the built-in one, so all later property calls reach the added box. On resize
 * UnderLine.Place lays the box out again, and on paint UnderLine.Draw draws on this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// A borderless date box on a line. It uses the IFS2008_DateTextBox that a designer puts into it, or its own.
    /// </summary>
    public class IFS2008_DateTextBoxUnderLine : UserControl
    {
        private IFS2008_DateTextBox m_date = new IFS2008_DateTextBox();

        public IFS2008_DateTextBoxUnderLine()
        {
            m_date.BorderStyle = BorderStyle.None;
            Controls.Add(m_date);
            UnderLine.Place(this, m_date);
        }

        public DateTime Date_DatabaseType
        {
            get { return m_date.Date_DatabaseType; }
            set { m_date.Date_DatabaseType = value; }
        }

        public string Text_DateDatabaseType
        {
            get { return m_date.Text_DateDatabaseType; }
            set { m_date.Text_DateDatabaseType = value; }
        }

        public string Language
        {
            get { return m_date.Language; }
            set { m_date.Language = value; }
        }

        public bool displayDateDefault
        {
            get { return m_date.displayDateDefault; }
            set { m_date.displayDateDefault = value; }
        }

        /// <summary>
        /// Goes through the inner box's Text override, so an empty value set while the box lacks
        /// focus shows today's date when displayDateDefault is on.
        /// </summary>
        public string setText
        {
            get { return m_date.Text; }
            set { m_date.Text = value; }
        }

        public Color setBackColor
        {
            get { return m_date.BackColor; }
            set { m_date.BackColor = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            IFS2008_DateTextBox added = e.Control as IFS2008_DateTextBox;
            // The constructor's own Controls.Add also reaches this handler, so the built-in box
            // must be skipped here.
            if (added == null || added == m_date) return;
            IFS2008_DateTextBox own = m_date;
            // The field is reassigned before the removal so that the properties never point at a
            // disposed box.
            m_date = added;
            Controls.Remove(own);
            own.Dispose();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UnderLine.Place(this, m_date);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UnderLine.Draw(this, e.Graphics);
        }
    }
}
