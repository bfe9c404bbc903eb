using System;
using System.Collections;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// A master grid with its detail grid (DGVChild) along its bottom. The detail grid shows childBindingSource
    /// (the detail rows of the current master row); changeStateColumns is raised when its columns are made
    /// again, for the form to set them up.
    /// </summary>
    public class IFS2008_Mutil_DataGridView : IFS2008_DataGridView
    {
        public delegate void dgChangeStateColumns();

        private IFS2008_DataGridView m_child;
        private BindingSource m_childSource;

        public event dgChangeStateColumns changeStateColumns;

        public IFS2008_Mutil_DataGridView()
        {
            p_DGVChild = new IFS2008_DataGridView();
        }

        public ArrayList FormatDateCols { get; set; }
        public ArrayList ReadOnlyCols { get; set; }
        public ArrayList VisibleCols { get; set; }

        /// <summary>The detail grid.</summary>
        public IFS2008_DataGridView DGVChild
        {
            get { return m_child; }
        }

        public IFS2008_DataGridView p_DGVChild
        {
            get { return m_child; }
            set
            {
                if (value == null || value == m_child) return;
                if (m_child != null)
                {
                    m_child.DataBindingComplete -= Child_DataBindingComplete;
                    Controls.Remove(m_child);
                }
                m_child = value;
                m_child.IsChildDGV = true;
                m_child.AllowUserToAddRows = false;
                m_child.RowHeadersVisible = false;
                PlaceChild();
                m_child.Visible = m_childSource != null;
                m_child.DataBindingComplete += Child_DataBindingComplete;
                Controls.Add(m_child);
            }
        }

        /// <summary>The detail rows shown in DGVChild.</summary>
        public BindingSource childBindingSource
        {
            get { return m_childSource; }
            set
            {
                m_childSource = value;
                if (m_child == null) return;
                // The form points the same source at the lines of another relation (or at nothing and back):
                // Mono's grid keeps the columns it made until its source is set again.
                m_child.DataSource = null;
                // With no master row to relate to, Mono's source lists IBindingList items (AllowNew, AllowEdit, ...)
                // where .NET's lists no lines: the detail is left empty then.
                m_child.DataSource = value != null && value.List is System.ComponentModel.ITypedList ? value : null;
                m_child.Visible = value != null;
            }
        }

        public bool ChildDGVReadonly
        {
            get { return m_child != null && m_child.ReadOnly; }
            set { if (m_child != null) m_child.ReadOnly = value; }
        }

        private void Child_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset && changeStateColumns != null)
                changeStateColumns();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceChild();
        }

        /// <summary>The detail grid along the bottom, a third of the height (Mono lays out no docked control inside a grid).</summary>
        private void PlaceChild()
        {
            if (m_child == null) return;
            int height = Math.Max(60, Height / 3);
            m_child.SetBounds(0, Height - height, Width, height);
        }
    }
}
