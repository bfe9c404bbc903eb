// Stands in for the program's own IFS2008_Controls.frmSearch: the look-up dialog over the rows of a grid on
// screen; the row chosen becomes the grid's current row.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// Builds the look-up dialog from the grid's own rows and header texts, then moves the grid's
    /// current cell to the row picked. Filtering and choosing are left to frmSearch2.
    /// </summary>
    public class frmSearch : frmSearch2
    {
        private DataGridView m_dgrSource;

        /// <summary>
        /// The base constructor runs before m_dgrSource is set, so tableOf and headersOf are static
        /// and take the grid as an argument.
        /// </summary>
        public frmSearch(DataGridView dgrSource, Hashtable htWidth, string strColMa, string strColTen)
            : base(tableOf(dgrSource, strColMa, strColTen), headersOf(dgrSource, strColMa, strColTen), htWidth, strColMa, strColTen)
        {
            m_dgrSource = dgrSource;
            this.SelectChangerEventArgs += new SelectChangerEventHandler(frmSearch_SelectChangerEventArgs);
        }

        /// <summary>
        /// Copies only the code and name columns into a two-column text table. The grid's blank
        /// new-row placeholder is skipped, and a null cell becomes "" through Convert.ToString.
        /// </summary>
        private static DataTable tableOf(DataGridView dgr, string strColMa, string strColTen)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(strColMa);
            dt.Columns.Add(strColTen);
            foreach (DataGridViewRow row in dgr.Rows)
            {
                if (row.IsNewRow) continue;
                dt.Rows.Add(Convert.ToString(row.Cells[strColMa].Value), Convert.ToString(row.Cells[strColTen].Value));
            }
            return dt;
        }

        private static Hashtable headersOf(DataGridView dgr, string strColMa, string strColTen)
        {
            Hashtable ht = new Hashtable();
            ht[strColMa] = dgr.Columns[strColMa].HeaderText;
            ht[strColTen] = dgr.Columns[strColTen].HeaderText;
            return ht;
        }

        /// <summary>
        /// Only the first code is used. The first visible cell of the matching row is made current,
        /// because DataGridView throws when CurrentCell is set to a hidden cell.
        /// </summary>
        private void frmSearch_SelectChangerEventArgs(ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count == 0) return;
            foreach (DataGridViewRow row in m_dgrSource.Rows)
            {
                // The grid value is trimmed to match codeOf in the base, which also trims, so "A1
                // " in the grid matches a picked "A1".
                if (row.IsNewRow || !Convert.ToString(row.Cells[m_strColMa].Value).Trim().Equals(SelectedIDs[0])) continue;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Visible)
                    {
                        m_dgrSource.CurrentCell = cell;
                        return;
                    }
                }
            }
        }
    }
}
