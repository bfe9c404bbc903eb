using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The list panel of a catalogue form: a grid (dgr) filling it, beside the group of the record's fields
    /// (referGb). ShowDetail shows that group and gives the panel back its width.
    /// </summary>
    public class IFS2008_panDgr : Panel
    {
        public IFS2008_DataGridView dgr;
        private GroupBox m_detail;
        private int m_defaultWidth;

        public IFS2008_panDgr()
        {
            dgr = new IFS2008_DataGridView();
            dgr.Dock = DockStyle.Fill;
            dgr.AllowUserToAddRows = false;
            dgr.AllowUserToDeleteRows = false;
            dgr.ReadOnly = true;
            dgr.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgr.RowHeadersVisible = false;
            Controls.Add(dgr);
        }

        /// <summary>The width the panel was given first.</summary>
        public int DefaultWidth
        {
            get { return m_defaultWidth > 0 ? m_defaultWidth : Width; }
        }

        /// <summary>The group of the record's fields shown beside the list.</summary>
        public void referGb(GroupBox gb)
        {
            m_detail = gb;
        }

        public void ShowDetail()
        {
            if (m_detail != null) m_detail.Visible = true;
            Width = DefaultWidth;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (m_defaultWidth == 0 && Width > 0 && Parent != null) m_defaultWidth = Width;
        }
    }
}
