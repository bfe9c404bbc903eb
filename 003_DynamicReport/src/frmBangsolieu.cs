/*
 * Shows the rows passed in as a read-only grid that fills the form and has no add or delete rows.
 * A null table shows an empty grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;

namespace DynamicReport
{
    /// <summary>The viewer's "Bảng số liệu": the rows the report was built from, in a read-only grid.</summary>
    public partial class frmBangsolieu : frmDReport_Parent
    {
        private IFS2008_DataGridView dgr;

        public frmBangsolieu(DataTable dtDataSource)
        {
            this.Text = "Bảng số liệu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(900, 520);
            this.AllowReSizeForm = true;
            dgr = new IFS2008_DataGridView();
            dgr.Dock = DockStyle.Fill;
            dgr.ReadOnly = true;
            dgr.AllowUserToAddRows = false;
            dgr.AllowUserToDeleteRows = false;
            // The grid is bound to a Copy of the table, so sorting or changes made through the
            // grid stay off the caller's table.
            dgr.DataSource = dtDataSource == null ? new DataTable() : dtDataSource.Copy();
            this.Controls.Add(dgr);
        }
    }
}
