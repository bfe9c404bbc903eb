/*
 * Edits the lines of text attached to one report in a grid and writes them back row by row to
 * FD_FLD, picking the rows whose MA_BIEU is the host form's key. Rows with an empty COMMENT act as
 * unused slots: a timer-driven refresh hides them, + shows the next hidden one with defaults, and
 * − clears a row's text and hides it. No DataRow is ever added or deleted, so removing a line is
 * saved as an empty comment. The position of each line is edited through an unbound combo column,
 * ALIGNMENT2, whose value is copied to and from the hidden ALIGNMENT column. Load must run first:
 * it finds the host form, fills the DataSet shared by the grid and SavaData, and starts the
 * refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using DevExpress.XtraCharts;
using IFS2008_Controls;

namespace DynamicReport
{
    public partial class ucChenVanBan : UserControl
    {
        private object reportType;
        /// <summary>
        /// Host form, set in Load. SavaData writes through its updater.
        /// </summary>
        frmDinhDangBieu frm;
        /// <summary>
        /// False until a refresh pass has finished. It decides whether the timer stops and whether
        /// a value change after a sort reruns the refresh.
        /// </summary>
        private bool isLoadCbo = false;
        /// <summary>
        /// Report key used as MA_BIEU in the query. Load replaces this default with the host form's
        /// key.
        /// </summary>
        public Object keyValue = "B06_2H";
        private NpgsqlDataAdapter adt;
        /// <summary>
        /// Table "TB" in this set is both the grid's data source and the set of rows SavaData
        /// saves.
        /// </summary>
        private DataSet ds;
        public ucChenVanBan()
        {
            InitializeComponent();
            dgr.TypeDecimal = frmParent.m_strDecimal;
        }
        private void ucChenVanBan_Load(object sender, EventArgs e)
        {
            // The control must sit three levels below a frmDinhDangBieu. Otherwise the cast yields
            // null and the next line throws.
            frm = Parent.Parent.Parent as frmDinhDangBieu;
            this.keyValue = frm.keyValue;
            BindDgr();
            // This is a WinForms timer, so each tick runs on the UI thread. It is not stored
            // anywhere; the tick handler stops it through sender.
            Timer tm = new Timer()
            {
                Interval = 500,
            };
            tm.Tick += timer1_Tick;
            tm.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // On the second tick the timer is stopped, but the refresh below still runs once more.
            // Callers that pass a null sender must first set isLoadCbo to false, or this Stop call
            // would throw.
            if (isLoadCbo == true)
            {
                (sender as Timer).Stop();
            }
            int endRow, currRow;
            for (int i = 0; i < dgr.Rows.Count; i++)
            {
                try
                {
                    // ALIGNMENT is stored as text. A DBNull or non-numeric one makes the conversion
                    // throw, and the position falls back to 0.
                    dgr.Rows[i].Cells["ALIGNMENT2"].Value = Convert.ToInt32(dgr.Rows[i].Cells["ALIGNMENT"].Value);
                }
                catch
                {
                    dgr.Rows[i].Cells["ALIGNMENT2"].Value = 0;
                }
            }
            // Hiding is decided by the raw text length, with no Trim. A comment of only spaces
            // stays visible, but KiemTraDuLieu still counts it as blank.
            endRow = dgr.Rows.Count - 1;
            dgr.CurrentCell = null;
            // The row at the currency manager's position cannot be hidden, so the position is
            // moved to the first line with text and that row stays shown.
            CurrencyManager cm = (CurrencyManager)dgr.BindingContext[dgr.DataSource];
            // If no row has text, the position is left where it was, and that one blank row stays
            // visible.
            for (int i = 0; i <= endRow; i++)
                if (dgr.Rows[i].Cells["COMMENT"].Value.ToString().Length > 0)
                {
                    cm.Position = i;
                    break;
                }
            for (int i = endRow; i >= 0; i--)
            {
                if (dgr.Rows[i].Cells["COMMENT"].Value.ToString().Length == 0 && i != cm.Position)
                {
                    dgr.Rows[i].Visible = false;
                }
            }

            // currRow is the visible count and endRow the total. + is enabled only while some slot
            // is hidden, and − only while some row is shown.
            currRow = dgr.Rows.GetRowCount(DataGridViewElementStates.Visible);
            endRow = dgr.Rows.Count;
            if (currRow == endRow)
            {
                btnThem.Enabled = false;
            }
            else
            {
                btnThem.Enabled = true;
            }

            if (currRow == 0)
            {
                btnXoa.Enabled = false;
            }
            else
            {
                btnXoa.Enabled = true;
            }

            dgr.Visible = true;
            isLoadCbo = true;
            int row = dgr.Rows.GetFirstRow(DataGridViewElementStates.Visible);
            if (row > -1)
            {
                this.dgr.Focus();
                // Focus comes first, so the CellEnter that follows opens the first visible comment
                // for editing.
                dgr.CurrentCell = dgr.Rows[row].Cells["COMMENT"];
            }
           
        }

        private void dgr_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cell entry only opens the editor while the grid has focus; the refresh sets
            // CurrentCell before it focuses the grid. A combo cell also drops its list at once.
            if (dgr.Focused)
            {
                dgr.BeginEdit(false);
                if (dgr.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))
                {
                    ((ComboBox)dgr.EditingControl).DroppedDown = true;
                }
            }
        }

        private void dgr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            // Clearing a comment, for example through −, resets its position to 0 in the stored
            // column.
            if (dgr.Columns[e.ColumnIndex].Name == "COMMENT")
            {
                if (dgr.Rows[e.RowIndex].Cells["COMMENT"].Value.ToString().Length == 0)
                {
                    dgr.Rows[e.RowIndex].Cells["ALIGNMENT"].Value = 0;
                }
            }
            if (dgr.Columns[e.ColumnIndex].Name == "ALIGNMENT2")
            {
                // ALIGNMENT2 is unbound. This copy is the only way a position picked in the combo
                // reaches the column that gets saved.
                if (dgr.Rows[e.RowIndex].Cells["ALIGNMENT2"].Value == null)
                {
                    dgr.Rows[e.RowIndex].Cells["ALIGNMENT"].Value = 0;
                }
                else
                {
                    dgr.Rows[e.RowIndex].Cells["ALIGNMENT"].Value = dgr.Rows[e.RowIndex].Cells["ALIGNMENT2"].Value;
                }
            }
            // After a sort the refresh is rerun, so blank slots are hidden again in the new order.
            // isLoadCbo stays false until it ends, so the values it copies do not start it again.
            if (dgr.SortedColumn != null && isLoadCbo)
            {
                isLoadCbo = false; ;
                timer1_Tick(null, null);
            }

        }

        private void dgr_Sorted(object sender, EventArgs e)
        {
            // Resets the flag so timer1_Tick can run with a null sender. The pass then re-copies
            // positions and rehides blank slots in the sorted order.
            isLoadCbo = false;
            timer1_Tick(null, null);
        }

        private void btnApDung_Click(object sender, EventArgs e)
        {
            try
            {
                SavaData();
            }
            catch (Exception ex)
            {
                // Any exception from saving is shown in full to the user instead of being thrown
                // on.
                alert.showDialog(ex.ToString());
            }
        }

        private void BindDgr()
        {
            // The grid stays hidden until the first refresh pass makes it visible again.
            dgr.Visible = false;
            // FIELD_ID_VB is read under its own name, so saving writes it back to it. The column
            // order here fixes the indexes GetHtb relies on: 0 is FIELD_ID_VB and 1 is THOI_GIAN_VB.
            string strSql = "SELECT \"FIELD_ID_VB\" as \"FIELD_ID_VB\", \"THOI_GIAN_VB\",\"COMMENT\", \"CACH_DONG\", \"FONTBOLD\", \"ALIGNMENT\", \"UNIQUEID\" FROM \"FD_FLD\" where \"MA_BIEU\" = @MA_BIEU order by \"FIELD_NUMB\"";
            adt = new NpgsqlDataAdapter(strSql, frmParent.m_strCon);
            adt.SelectCommand.Parameters.AddWithValue("@MA_BIEU", this.keyValue.ToString());
            ds = new DataSet();
            // Maps the default result name to "TB", so the fill and later lookups all use the same
            // table name.
            adt.TableMappings.Add("Table", "TB");
            adt.Fill(ds, "TB");
            DataTable tb = ds.Tables["TB"];

            dgr.DataSource = tb;
            // Columns["name"] is null when no such column exists, and Contains(null) is false, so
            // a missing column is skipped.
            if (dgr.Columns.Contains(dgr.Columns["NGUON_SL2"]))
            {
                dgr.Columns.Remove(dgr.Columns["NGUON_SL2"]);
            }
            if (dgr.Columns.Contains(dgr.Columns["THOI_GIAN2"]))
            {
                dgr.Columns.Remove(dgr.Columns["THOI_GIAN2"]);
            }
            dgr.Columns["ALIGNMENT"].Visible = false;
            dgr.Columns["UNIQUEID"].Visible = false;
            if (dgr.Columns.Contains("THOI_GIAN_VB"))
            {
                dgr.Columns["THOI_GIAN_VB"].Visible = false;
            }
            dgr.Columns["COMMENT"].Width = 400;
            dgr.Columns["CACH_DONG"].Width = 100;
            dgr.Columns["FONTBOLD"].Width = 100;
            // The combo column has to exist before its width and header are set below.
            BindCboViTri();
            dgr.Columns["ALIGNMENT2"].Width = 200;
            dgr.Columns["ALIGNMENT2"].HeaderText = "Vị trí";
            dgr.Columns["CACH_DONG"].DefaultCellStyle = GetCellStyleNumber();
            this.dgr.addDecimalCol(dgr.Columns["CACH_DONG"].Index, 100);
        }

        void BindCboViTri()
        {
            // The position choices are codes 0 to 14 with labels. MA is typed int, matching the
            // Convert.ToInt32 values the refresh puts in ALIGNMENT2.
            DataTable dt = new DataTable();
            dt.Columns.Add("MA", typeof(int));
            dt.Columns.Add("TEN");
            DataRow dr = dt.NewRow();
            dr["MA"] = 0;
            dr["TEN"] = "0-Trái cuối biểu";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 1;
            dr["TEN"] = "1-Phải cuối biểu";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 2;
            dr["TEN"] = "2-Giữa cuối biểu";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = 3;
            dr["TEN"] = "3-Trên người lập biểu";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 4;
            dr["TEN"] = "4-Trên người phụ trách kế toán";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 5;
            dr["TEN"] = "5-Trên giám đốc";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = 6;
            dr["TEN"] = "6-Trái cuối tiêu đề biểu";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = 7;
            dr["TEN"] = "7-Phải cuối tiêu đề biểu";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 8;
            dr["TEN"] = "8-Giữa cuối tiêu đề biểu";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = 9;
            dr["TEN"] = "9-Trái tiêu đề đầu trang";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 10;
            dr["TEN"] = "10-Phải tiêu đề đầu trang";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 11;
            dr["TEN"] = "11-Giữa tiêu đề đầu trang";
            dt.Rows.Add(dr);
            

            dr = dt.NewRow();
            dr["MA"] = 12;
            dr["TEN"] = "12-Trái tiêu đề cuối trang";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 13;
            dr["TEN"] = "13-Phải tiêu đề cuối trang";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = 14;
            dr["TEN"] = "14-Giữa tiêu đề cuối trang";
            dt.Rows.Add(dr);

            DataGridViewComboBoxColumn cboViTri = new DataGridViewComboBoxColumn();
            cboViTri.DataSource = dt;
            cboViTri.DisplayMember = "TEN";
            cboViTri.ValueMember = "MA";
            cboViTri.Name = "ALIGNMENT2";
            // Inserted at index 1 with no DataPropertyName, so it is not bound to the table and
            // the grid handlers copy its values by hand.
            dgr.Columns.Insert(1, cboViTri);
        }

        public bool SavaData()
        {
            // Commits any open cell edit to the table before the check and the save.
            dgr.EndEdit();
            if (KiemTraDuLieu() == false)
            {
                // The message asks whether the user wants to fill in the blank rows. Yes returns
                // false without saving, so they can be filled; No goes on and saves anyway.
                if (alert.showDialog("Có nhưng dòng dữ liệu trống. Bạn có muốn nhập không?", alertStyle.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    return false;
            }
            // Every table row is written, hidden ones included. That is how a line cleared by −
            // reaches the database as an empty comment.
            foreach (DataRow dr in ds.Tables["TB"].Rows)
            {
                // Each row is matched by its UNIQUEID, with single quotes doubled inside the
                // literal.
                frm.m_updateData.Update("FD_FLD", GetHtb(dr), "\"UNIQUEID\" = '" + dr["UNIQUEID"].ToString().Replace("'", "''") + "'");
            }
            return true;
        }
        /// <summary>
        /// Builds the column-to-value map for one row. A null FIELD_ID_VB becomes "" and a null
        /// THOI_GIAN_VB becomes 0; both are also written back into the row. Any other null column
        /// is left out of the map.
        /// </summary>
        Hashtable GetHtb(DataRow dr)
        {
            Hashtable htb = new Hashtable();
            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                if (dr[i] == DBNull.Value)
                {
                    if (i == 0)
                    {
                        dr[i] = "";
                    }
                    else if (i == 1)
                    {
                        dr[i] = 0;
                    }
                    else
                    {
                        continue;
                    }
                }
                // Every non-null column goes into the map, UNIQUEID included.
                htb.Add(dr.Table.Columns[i].ColumnName, dr[i]);
            }
            return htb;
        }

        bool KiemTraDuLieu()
        {
            // Only visible rows are checked, and a comment that is only whitespace counts as
            // empty. For example, rows showing "A" and "  " return false.
            int row = dgr.Rows.GetFirstRow(DataGridViewElementStates.Visible);
            while (row >= 0)
            {
                if (dgr.Rows[row].Cells["COMMENT"].Value.ToString().Trim().Length == 0)
                {
                    return false;
                }
                row = dgr.Rows.GetNextRow(row, DataGridViewElementStates.Visible);
            }
            return true;
        }

        private DataGridViewCellStyle GetCellStyleNumber()
        {
            // The "###" format shows whole numbers only, and a value of 0 shows as an empty cell.
            return new DataGridViewCellStyle()
            {
                Format = "###",
                Alignment = DataGridViewContentAlignment.BottomRight
            };
        }

        private void btnThem_Click(object sender, EventArgs e)
        {
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) == 0)
            {
                // When no row is visible, only row 0's COMMENT is set to empty, and the method
                // then returns.
                dgr.Rows[0].Cells["COMMENT"].Value = "";
                this.btnXoa.Enabled = true;
                return;
            }
            int currRow = 0;
            if (dgr.CurrentRow == null)
            {
                // Focuses the grid before CurrentRow is read on the next line.
                dgr.Select();
            }
            // Looks forward from the current row for the first hidden slot, else takes the first
            // hidden slot above it, and shows it with defaults: position 1, spacing 0, not bold.
            currRow = dgr.CurrentRow.Index + 1;
            // Example: with 5 rows, rows 0, 1 and 3 visible and row 1 current, the search starts
            // at 2, finds it hidden and shows it. If row 3 were current, row 4 would be shown.
            while (currRow < dgr.Rows.Count && dgr.Rows[currRow].Visible == true)
            {
                currRow = currRow + 1;
            }
            if (currRow == dgr.Rows.Count)
            {
                currRow = 0;
                // This wrap-around pass relies on a hidden row existing. The enabled state of + is
                // kept in step with that.
                while (dgr.Rows[currRow].Visible == true)
                {
                    currRow = currRow + 1;
                }
            }
            dgr.Rows[currRow].Visible = true;
            dgr.Rows[currRow].Cells["COMMENT"].Value = "";
            dgr.Rows[currRow].Cells["ALIGNMENT"].Value = 1;
            dgr.Rows[currRow].Cells["CACH_DONG"].Value = 0;
            dgr.Rows[currRow].Cells["FONTBOLD"].Value = false;
            dgr.selectNextCell(dgr.Columns["COMMENT"].Index, currRow);
            this.btnXoa.Enabled = true;
            // + is disabled once no slot is left hidden.
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) == dgr.Rows.Count)
            {
                this.btnThem.Enabled = false;
            }
            else
            {
                this.btnThem.Enabled = true;
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            // Nothing happens when no cell is current.
            if (dgr.CurrentCell == null)
                return;
            int currRow = dgr.CurrentCell.RowIndex;
            int previousRow = dgr.Rows.GetPreviousRow(0, DataGridViewElementStates.Visible);
            int nextRow = dgr.Rows.GetNextRow(0, DataGridViewElementStates.Visible);
            DataGridViewRow newPrevRow = null;
            DataGridViewRow newNextRow = null;
            // Clearing the text fires CellValueChanged, which resets ALIGNMENT to 0. This cleared
            // row is what gets saved.
            dgr.Rows[currRow].Cells["COMMENT"].Value = "";
            if (previousRow > 0)
            {
                newPrevRow = dgr.Rows[previousRow];
            }
            if (nextRow > 0)
            {
                newNextRow = dgr.Rows[nextRow];
            }
            // The current cell is moved off the row before the row is hidden; a current row cannot
            // be made invisible.
            if (newPrevRow == null)
            {
                if (newNextRow == null || newNextRow == dgr.CurrentRow)
                {
                    dgr.CurrentCell = null;
                }
                else
                {
                    dgr.CurrentCell = newNextRow.Cells[dgr.GetColumnIndexByName("COMMENT")];
                }
            }

            else
            {
                dgr.CurrentCell = newPrevRow.Cells[dgr.GetColumnIndexByName("COMMENT")];
            }
            try
            {
                // If the row is still current, hiding it throws. The exception is swallowed, and
                // the row stays visible with its text cleared.
                dgr.Rows[currRow].Visible = false;
            }
            catch (Exception)
            {

            }
            dgr.Select();
            // Picks the next visible row after the removed one. If it lies past the last visible
            // row, the index becomes the visible count minus one; for example, 3 visible rows give
            // index 2.
            if (dgr.Rows.GetNextRow(currRow, DataGridViewElementStates.Visible) > -1)
                currRow = dgr.Rows.GetNextRow(currRow, DataGridViewElementStates.Visible);
            if (currRow > dgr.Rows.GetLastRow(DataGridViewElementStates.Visible))
                currRow = dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) - 1;
            dgr.selectNextCell(dgr.Columns["COMMENT"].Index, currRow);
            // A row has just been freed, so + is enabled again.
            this.btnThem.Enabled = true;
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) == 0)
            {
                this.btnXoa.Enabled = false;
            }
            else
            {
                this.btnXoa.Enabled = true;
            }
            if (dgr.CurrentCell == null)
            {
                dgr.selectNextCell(dgr.Columns["COMMENT"].Index, dgr.Rows.GetRowCount(DataGridViewElementStates.Visible));
            }
        }

        private void dgr_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        private void ChangeCausesValidation(bool b)
        {
            dgr.CausesValidation = b;
        }

        /// <summary>
        /// Having a handler attached stops the grid from showing its default error dialog. This one
        /// leaves every data error unhandled and silent.
        /// </summary>
        private void dgr_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is ignored, and unlike Apply, exceptions from saving are not caught here.
            SavaData();
        }
    }
}
