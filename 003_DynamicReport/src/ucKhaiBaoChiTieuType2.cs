/*
 * Lets the user edit, for one report key, the FD_2 detail rows that belong to a single FD_1 header
 * row with MA_SO '01', using the dgrFD_2 grid. On Load the control finds its host form, copies
 * that form's keyValue and PhanHe, and makes sure the FD_1 header exists. It then fills the grid
 * from FD_2 through an Npgsql adapter, with a column list chosen by PhanHe and a separate layout
 * for TSCD. The stored NGUON_SL, CONG_TRU and THOI_GIAN columns are hidden, and combo columns with
 * a 2 suffix stand in for them; values are synced in both directions between each pair. Columns
 * that DM_BAOCAO fixes for the report become read-only and are left out of saves. SaveData first
 * runs the queued deletes, then inserts or updates each grid row by UNIQUEID, and lookup dialogs
 * fill MA columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using IFS2008_Controls;
using Npgsql;
using WELTADOR.Data.DynamicReport;

namespace DynamicReport
{
    /// <summary>
    /// The control must sit exactly three Parent levels below a frmDinhDangBieu, because Load casts
    /// this.Parent.Parent.Parent to that type. Every later query and write goes through that form's
    /// m_getData and m_updateData, so nothing here works before Load has run.
    /// </summary>
    public class ucKhaiBaoChiTieuType2 : UserControl
    {
        /// <summary>
        /// Write-only. Load replaces _PhanHe with the host form's PhanHe, so a value set here
        /// before Load does not survive.
        /// </summary>
        public string PhanHe
        {
            set { _PhanHe = value; }
        }

        /// <summary>
        /// Holds the REPORTTYPE text that GetReportType reads from DM_BAOCAO for keyValue during
        /// Load.
        /// </summary>
        object reportType;
        /// <summary>
        /// Host form, resolved in Load. It supplies keyValue, PhanHe, the data access objects and
        /// the DgrDinhDangBieu table that RowEnter reads captions from.
        /// </summary>
        frmDinhDangBieu frm;
        /// <summary>
        /// Stays false until Load has bound the grid, so CellEnter does not force edit mode or drop
        /// combo lists while columns and data are still being built.
        /// </summary>
        bool bLoaded;
        /// <summary>
        /// dtFD2 is the DataTable filled by the last BindDgrFD_2 or BindDgrFD_2_TSCD call, the same
        /// table that ds holds under the name TB.
        /// </summary>
        DataTable dtFD2, dtHinhThucCapVon;
        /// <summary>
        /// Starts with a built-in key, but Load replaces it with the host form's keyValue. Every
        /// DM_BAOCAO, FD_1 and TK_TUDONG query filters on this value.
        /// </summary>
        public Object keyValue = "B10_KC";
        #region Khoi tao
        /// <summary>
        /// Selects the grid layout and save path. "TSCD" picks the separate TSCD methods, and
        /// "VTHH", "CCDC", "LUONG" and "KTCB" add or hide columns. An empty value or any other text
        /// takes the default branches.
        /// </summary>
        private string _PhanHe = "";
        /// <summary>
        /// The delete queue is created here, so rows can be queued for deletion even before the
        /// first save.
        /// </summary>
        public ucKhaiBaoChiTieuType2()
        {
            InitializeComponent();
            this._ListKeyDeleted = new List<object>();
        }

        //ctrl + f = tim kiem;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+F is intercepted only when a cell is current and in edit mode. Every other key,
            // or the same key outside edit mode, goes to the base handler.
            if (dgrFD_2.CurrentCell == null) return base.ProcessCmdKey(ref msg, keyData);
            if (dgrFD_2.CurrentCell.IsInEditMode)
            {
                if (keyData == (Keys.Control | Keys.F)) //Search
                {
                    // Several grid columns share one catalog: TKNB_NO and TKNB_CO look up accounts
                    // the same way as MA_TK, and both MA_NNVON columns look up the MA_NVON
                    // catalog.
                    string colName = dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name;
                    if (colName == "TKNB_NO" || colName == "TKNB_CO")
                        colName = "MA_TK";
                    if (colName == "MA_NNVON" || colName == "MA_NNVON2")
                        colName = "MA_NVON";
                    // Only column names that begin with MA get a lookup dialog. Other columns fall
                    // through to the base handler, so Ctrl+F does nothing special there.
                    if (colName.Substring(0, 2) == "MA")
                    {
                        string SQLWhereType = string.Empty;
                        string _columnName = colName;
                        // Maps the grid column to the catalog code column and, for some codes,
                        // restricts rows by the SPLITS flag. For example, MA_MUC reads MA_KMCP
                        // rows where SPLITS is 'true', while MA_KMCP itself reads rows where
                        // SPLITS is 'false'.
                        switch (_columnName)
                        {
                            case "MA_LOAI":
                                _columnName = "MA_LOAIKHOAN"; break;
                            case "MA_TKDU":
                                _columnName = "MA_TK"; break;
                            case "MA_MUC":
                                _columnName = "MA_KMCP";
                                SQLWhereType = "where \"SPLITS\" = 'true'";
                                break;
                            case "MA_TMUC":
                                _columnName = "MA_KMCP";
                                SQLWhereType = "where \"SPLITS\" = 'false'";
                                break;
                            case "MA_KMCP":
                                SQLWhereType = "where \"SPLITS\" = 'false'";
                                break;
                            case "MA_NDTPN":
                                _columnName = "MA_DTPN";
                                SQLWhereType = "where \"SPLITS\" = 'true'";
                                break;
                            case "MA_NDTTH":
                                _columnName = "MA_DTTH";
                                SQLWhereType = "where \"SPLITS\" = 'true'";
                                break;
                            case "MA_NLQ2":
                                _columnName = "MA_LQ2";
                                SQLWhereType = "where \"SPLITS\" = 'true'";
                                break;
                        }
                        // Table and name column come from the code's suffix. For example, MA_KHO
                        // gives Substring(2) = "_KHO", so the query reads MA_KHO and TEN_KHO from
                        // DM_KHO.
                        string _tableName = "DM" + _columnName.Substring(2);
                        string _columnCode = _columnName;
                        string _columnName2 = "TEN" + _columnName.Substring(2);
                        // Codes of the MA_VTU kind are read from DM_HHOA instead of a DM_VTU
                        // table.
                        if (_tableName == "DM_VTU") _tableName = "DM_HHOA";
                        // For MA_CTGS the selected code column becomes SO_CTGS, but _columnCode
                        // stays MA_CTGS, so the header and size maps and the dialog still use the
                        // MA_CTGS key.
                        string sql = "select \"" + _columnCode.Replace("MA_CTGS", "SO_CTGS") + "\", \"" + _columnName2 + "\" from \"" + _tableName + "\" " + SQLWhereType;
                        // MA_LOAI was mapped to MA_LOAIKHOAN above, so both columns read
                        // DM_LOAIKHOAN and differ only by this filter. MA_LOAIKHOAN lists rows
                        // with MA_LOAI filled, and MA_LOAI lists rows with MA_LOAI empty or null.
                        // Neither case sets SQLWhereType, so this where clause is the only one in
                        // the query.
                        if (dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name == "MA_LOAIKHOAN")
                            sql = sql + " where \"MA_LOAI\" <> '' and \"MA_LOAI\" notnull";
                        if (dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name == "MA_LOAI")
                            sql = sql + " where \"MA_LOAI\" = '' or \"MA_LOAI\" isnull";

                        DataTable dtData;
                        try
                        {
                            // A failed query is reported through the shared exception handler.
                            // Returning false tells the caller the key was not handled, so no
                            // dialog opens.
                            dtData = frm.m_getData.GetDataTableBySql(sql); 
                        } catch(Exception ex)
                        {
                            WELTADOR.ExceptionHandler.Process(ex);
                            return false;
                        }

                            
                        // Header captions come from frmParent.m_htHeaderDgr_vi. When the stored
                        // caption is an empty string, the raw column name is shown instead.
                        Hashtable htHeaderTextMapper = new Hashtable();
                        if (frmParent.m_htHeaderDgr_vi[_columnCode].ToString() != "")
                            htHeaderTextMapper.Add(_columnCode, frmParent.m_htHeaderDgr_vi[_columnCode].ToString());
                        else
                            htHeaderTextMapper.Add(_columnCode, _columnCode);
                        if (frmParent.m_htHeaderDgr_vi[_columnName2].ToString() != "")
                            htHeaderTextMapper.Add(_columnName2, frmParent.m_htHeaderDgr_vi[_columnName2].ToString());
                        else
                            htHeaderTextMapper.Add(_columnName2, _columnName2);
                        // Fixed dialog column widths: 100 for the code column and 250 for the name
                        // column.
                        Hashtable htSizeMapper = new Hashtable();
                        htSizeMapper.Add(_columnCode, 100);
                        htSizeMapper.Add(_columnName2, 250);
                        // The dialog gets the catalog rows together with the code and name column
                        // keys. The key passed fifth is the same key used in both maps.
                        frmSearch2 frmSearch = new frmSearch2(dtData, htHeaderTextMapper, htSizeMapper, _columnCode, _columnName2);
                        // Checkbox mode allows several codes to be picked;
                        // frmSearch_SelectChangerEventArgs then writes them all into the current
                        // cell as one string.
                        frmSearch.m_blShowCheckbox = true;
                        frmSearch.SelectChangerEventArgs += new SelectChangerEventHandler(frmSearch_SelectChangerEventArgs);
                        // EndEdit commits any pending edit before the modal dialog opens.
                        // BeginEdit afterwards puts the cell back into edit mode, now showing what
                        // the selection handler wrote.
                        dgrFD_2.EndEdit();
                        frmSearch.ShowDialog();
                        dgrFD_2.BeginEdit(false);
                        // Returning true marks Ctrl+F as handled, so the key is not passed on to
                        // the grid.
                        return true;
                    }

                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Joins the chosen IDs with ", " and trims the final separator. For example, IDs 111 and
        /// 112 become "111, 112". An empty selection returns early and leaves the cell as it was.
        /// </summary>
        private void frmSearch_SelectChangerEventArgs(ArrayList SelectedIDs)
        {
            string arrItems = "";
            if (SelectedIDs.Count == 0) return;
            foreach (object id in SelectedIDs)
            {
                arrItems += id.ToString() + ", ";
            }
            // Removes the last two characters, which are the trailing ", " added by the loop.
            arrItems = arrItems.Substring(0, arrItems.Length - 2);
            dgrFD_2.CurrentCell.Value = arrItems;
        }

        /// <summary>
        /// The order of steps matters here. frm must be resolved before keyValue and _PhanHe are
        /// copied, and both must be set before BindDgrFD_2, which picks the layout by _PhanHe and
        /// filters queries by keyValue.
        /// </summary>
        private void ucKhaiBaoChiTieuType2_Load(object sender, EventArgs e)
        {
            frm = this.Parent.Parent.Parent as frmDinhDangBieu;
            this.keyValue = frm.keyValue;
            this._PhanHe = frm.PhanHe;
            this.reportType = GetReportType(this.keyValue);
            this.BindDgrFD_2();
            // Tells the grid which column holds comparison expressions; CellValidating checks that
            // column with KiemTraBieuThucSoSanh.
            this.dgrFD_2.colNameSoSanh = "SO_SANH";
            bLoaded = true;
            // The timer waits for the grid to finish creating combo cells, then copies the stored
            // values into the combo columns. timer1_Tick lets it fire twice and then stops it.
            Timer tmr = new Timer();
            tmr.Interval = 500;
            tmr.Tick += new EventHandler(timer1_Tick);
            tmr.Start();

            // Header clicks never reorder rows. The only reordering is the sort menu item, which
            // rebinds the grid ordered by COLUMNS_ID.
            foreach(DataGridViewColumn col in dgrFD_2.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Search is enabled only for editable cells whose column name begins with MA; TKNB_NO and
        /// TKNB_CO count as MA_TK. This keeps dgrFD_2_TimKiemTrenCot from running without a current
        /// cell.
        /// </summary>
        private void ctmnuDgrFD2_Opening(object sender, CancelEventArgs e)
        {
            if (dgrFD_2.CurrentCell != null && !dgrFD_2.CurrentCell.ReadOnly)
            {
                string colName = dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name;
                if (colName == "TKNB_NO" || colName == "TKNB_CO")
                    colName = "MA_TK";
                if (colName.Substring(0, 2) == "MA")
                {
                    timKiemToolStripMenuItem.Enabled = true;
                }
                else
                {
                    timKiemToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                timKiemToolStripMenuItem.Enabled = false;
            }
            // Delete and copy both act on the current or selected row, so they are disabled when
            // there is none.
            if (dgrFD_2.CurrentRow == null || dgrFD_2.CurrentCell == null)
            {
                ctmnuDgrFD2.Items["xoaDongToolStripMenuItem1"].Enabled = false;
                ctmnuDgrFD2.Items["copyToolStripMenuItem"].Enabled = false;
            }
            else
            {
                ctmnuDgrFD2.Items["xoaDongToolStripMenuItem1"].Enabled = true;
                ctmnuDgrFD2.Items["copyToolStripMenuItem"].Enabled = true;
            }
        }
        /// <summary>
        /// Controls how often timer1_Tick runs. The first tick sets it to true, and the next tick
        /// stops the timer. SaveData resets it to false before calling the handler with a null
        /// sender, so the Stop call is skipped for that null.
        /// </summary>
        bool isLoadCbo;
        /// <summary>
        /// Copies each row's stored NGUON_SL, CONG_TRU and THOI_GIAN values into the matching combo
        /// columns. Load's timer calls it, and so does SaveData.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (isLoadCbo)
                (sender as Timer).Stop();
            for (int i = 0; i < dgrFD_2.Rows.Count; i++)
            {
                try
                {
                    // The (int) unboxing fails for DBNull or any boxed type other than int, and
                    // the catch then puts 1 in NGUON_SL2. That write raises CellValueChanged,
                    // which copies the 1 back into NGUON_SL.
                    dgrFD_2.Rows[i].Cells["NGUON_SL2"].Value = (int)dgrFD_2.Rows[i].Cells["NGUON_SL"].Value;
                }
                catch
                {
                    dgrFD_2.Rows[i].Cells["NGUON_SL2"].Value = 1;
                }
                try
                {
                    // On the same pattern, a missing or non-int CONG_TRU becomes 0 ("Cộng vào" in
                    // the combo), and the 0 is copied back into CONG_TRU.
                    dgrFD_2.Rows[i].Cells["CONG_TRU2"].Value = (int)dgrFD_2.Rows[i].Cells["CONG_TRU"].Value;
                }
                catch
                {
                    dgrFD_2.Rows[i].Cells["CONG_TRU2"].Value = 0;
                }
                // THOI_GIAN2 exists only in layouts that add the THOI_GIAN combo, so rows are
                // skipped here for the other PhanHe values.
                if (dgrFD_2.Columns.Contains("THOI_GIAN2"))
                {
                    try
                    {
                        dgrFD_2.Rows[i].Cells["THOI_GIAN2"].Value = dgrFD_2.Rows[i].Cells["THOI_GIAN"].Value;
                    }
                    catch
                    {
                        dgrFD_2.Rows[i].Cells["THOI_GIAN2"].Value = "";
                    }
                }
            }
            // Set after the first full pass, so the next tick stops the timer after one more pass.
            isLoadCbo = true;
        }
        bool isSortting;
        /// <summary>
        /// Once the control is loaded, entering any cell starts editing at once. For combo cells
        /// the dropdown list opens, and the combo's current SelectedValue is written to the cell.
        /// </summary>
        private void dgrFD_2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!bLoaded) return;
            dgrFD_2.BeginEdit(false);
            // The check uses the exact type, so only plain DataGridViewComboBoxCell cells open
            // their list. The cast in the next line assumes the editing control of such a cell is
            // a ComboBox.
            if (dgrFD_2.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))
            {
                ComboBox cb = (ComboBox)dgrFD_2.EditingControl;
                cb.DroppedDown = true;
                if (cb.SelectedValue != null)
                    dgrFD_2.CurrentCell.Value = cb.SelectedValue;
            }
        }

        /// <summary>
        /// Shows the caption of the report column that the row's COLUMNS_ID refers to, taken from
        /// the host form's DgrDinhDangBieu table.
        /// </summary>
        private void dgrFD_2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While this flag is true, RowEnter returns at once and the label is left unchanged.
            if (isSortting) return;
            string fieldCaption = "";
            int columnsID = 0;
            try
            {
                // An empty or non-numeric COLUMNS_ID leaves columnsID at 0, and the check below
                // then clears the label.
                columnsID = int.Parse(dgrFD_2.Rows[e.RowIndex].Cells["COLUMNS_ID"].Value.ToString());
            }
            catch { }
            if (columnsID <= 0)
            {
                lblTenCot.Text = "";
                return;
            }
            string field_id;
            // Pads to two digits to match FIELD_ID values. For example, COLUMNS_ID 5 becomes 'C05'
            // and 12 becomes 'C12'.
            if (columnsID < 10)
            {
                field_id = "0" + columnsID.ToString();
            }
            else
            {
                field_id = columnsID.ToString();
            }

            DataRow[] drsDanhMucO = (frm.DgrDinhDangBieu.DataSource as DataTable).Select("FIELD_ID = 'C" + field_id + "'");
            // If no FIELD_ID matches, the label keeps the text from the previous row.
            if (drsDanhMucO.Length == 0) return;
            fieldCaption = drsDanhMucO[0]["FIELD_CAP"].ToString();
            // Non-blank group captions are appended with a slash. For example, FIELD_CAP "A" with
            // GRP1_CAP "B" and a blank GRP2_CAP shows "A/B".
            if (drsDanhMucO[0]["GRP1_CAP"].ToString().Trim().Length > 0) // 1 dong lien tiep
                fieldCaption = fieldCaption + "/" + drsDanhMucO[0]["GRP1_CAP"].ToString();
            if (drsDanhMucO[0]["GRP2_CAP"].ToString().Trim().Length > 0) // 1 dong lien tiep
                fieldCaption = fieldCaption + "/" + drsDanhMucO[0]["GRP2_CAP"].ToString();
            lblTenCot.Text = fieldCaption;
        }

        /// <summary>
        /// Only SO_SANH cells that are still in edit mode are checked. Leaving a cell that was
        /// never edited skips validation.
        /// </summary>
        private void dgrFD_2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            IFS2008_DataGridView dgr = sender as IFS2008_DataGridView;
            if (!dgr.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode) return;
            if (dgr.Columns[e.ColumnIndex].Name.Equals("SO_SANH"))
            {
                // EndEdit then BeginEdit commits the typed text into the cell Value, so the check
                // reads the new expression instead of the old one.
                dgr.EndEdit();
                dgr.BeginEdit(false);
                if (!dgr.KiemTraBieuThucSoSanh(dgr.Rows[e.RowIndex].Cells["SO_SANH"].Value.ToString()))
                {
                    // Cancelling keeps the current cell in SO_SANH until the expression passes
                    // KiemTraBieuThucSoSanh; the alert tells the user the expression is wrong.
                    e.Cancel = true;
                    alert.showDialog("Biểu thức so sánh sai", alertStyle.OK);
                }
            }
        }

        /// <summary>
        /// The designer sets this button to invisible, but its handler still saves the same way as
        /// btnSave.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Same path as the "Thêm dòng" menu item, which calls this handler.
        /// </summary>
        private void btnThemDong_Click(object sender, EventArgs e)
        {
            this.addNewRowToDgr(dgrFD_2);
        }

        /// <summary>
        /// Same path as the "Xóa dòng" menu item. The row is removed from the grid now, and from
        /// FD_2 at the next save.
        /// </summary>
        private void btnXoaDong_Click(object sender, EventArgs e)
        {
            this.deleteRowOnDgrDetail(dgrFD_2);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid uses full-row selection with MultiSelect off, so SelectedRows[0] is the
            // single selected row. Opening disables this item when there is no current row.
            DataGridViewRow row = dgrFD_2.SelectedRows[0];
            // After addNewRow, selectNextCell moves to the last row. The loop then writes into
            // whatever SelectedRows[0] is at that point.
            dgrFD_2.addNewRow();
            dgrFD_2.selectNextCell(dgrFD_2.Columns["COLUMNS_ID"].Index, dgrFD_2.Rows.Count - 1);
            // Copies every column, including hidden stored columns and combo columns, so the copy
            // keeps the same NGUON_SL, CONG_TRU and criteria values.
            for (int j = 0; j < dgrFD_2.Columns.Count; j++)
            {
                dgrFD_2.SelectedRows[0].Cells[j].Value = row.Cells[j].Value;
            }
            // Resetting UNIQUEID to 0 makes the next save insert the copy as a new FD_2 row
            // instead of updating the source row.
            dgrFD_2.SelectedRows[0].Cells["UNIQUEID"].Value = 0;
        }

        /// <summary>
        /// Rebinds the grid ordered by COLUMNS_ID. EndEdit first pushes any pending edit into the
        /// table so it is not lost.
        /// </summary>
        private void sapXepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dgrFD_2.EndEdit();
            DataView dv = new DataView(dgrFD_2.DataSource as DataTable);
            dv.Sort = "COLUMNS_ID";
            // ToTable builds a new DataTable, so after sorting the grid shows that new table
            // rather than the one held in ds and dtFD2. Saving still works because it reads grid
            // rows, not the adapter's table.
            dgrFD_2.DataSource = dv.ToTable();

            // Rebinding leaves the unbound combo columns empty for the new rows, so the stored
            // values are copied in again here, with the same defaults as timer1_Tick.
            for (int i = 0; i < dgrFD_2.Rows.Count; i++)
            {
                try
                {
                    dgrFD_2.Rows[i].Cells["NGUON_SL2"].Value = (int)dgrFD_2.Rows[i].Cells["NGUON_SL"].Value;
                }
                catch
                {
                    dgrFD_2.Rows[i].Cells["NGUON_SL2"].Value = 1;
                }
                try
                {
                    dgrFD_2.Rows[i].Cells["CONG_TRU2"].Value = (int)dgrFD_2.Rows[i].Cells["CONG_TRU"].Value;
                }
                catch
                {
                    dgrFD_2.Rows[i].Cells["CONG_TRU2"].Value = 0;
                }
                if (dgrFD_2.Columns.Contains("THOI_GIAN2"))
                {
                    try
                    {
                        dgrFD_2.Rows[i].Cells["THOI_GIAN2"].Value = dgrFD_2.Rows[i].Cells["THOI_GIAN"].Value;
                    }
                    catch
                    {
                        dgrFD_2.Rows[i].Cells["THOI_GIAN2"].Value = "";
                    }
                }
            }
            // Width is set again after rebinding. PHU_DINH is checked first because the TSCD
            // layout does not select that column.
            dgrFD_2.Columns["COLUMNS_ID"].Width = 30;
            dgrFD_2.Columns["CONG_TRU2"].Width = 80;
            dgrFD_2.Columns["NGUON_SL2"].Width = 280;
            if (dgrFD_2.Columns.Contains("PHU_DINH"))
                dgrFD_2.Columns["PHU_DINH"].Width = 70;
        }

        /// <summary>
        /// Menu items delegate to the button handlers and pass null arguments, which those handlers
        /// ignore.
        /// </summary>
        private void themDongToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.btnThemDong_Click(null, null);
        }

        private void xoaDongToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.btnXoaDong_Click(null, null);
        }

        /// <summary>
        /// Combo for NGUON_SL, listing NGUON_SL rows filtered by PhanHe. It is inserted at index 1
        /// and is not added again if it already exists.
        /// </summary>
        private void AddCboNguonSoLieu()
        {
            if (!dgrFD_2.Columns.Contains("NGUON_SL2"))
            {
                DataGridViewComboBoxColumn cbNguonSoLieu = new DataGridViewComboBoxColumn();
                cbNguonSoLieu.DataSource = this.GetNguonSoLieuAsDataTable();
                cbNguonSoLieu.DisplayMember = "TEN_GOI";
                cbNguonSoLieu.ValueMember = "NGUONSL_ID";
                cbNguonSoLieu.Name = "NGUON_SL2";
                // Up to 16 items show before the dropdown scrolls; the same limit is used for the
                // THOI_GIAN combo.
                cbNguonSoLieu.MaxDropDownItems = 16;
                dgrFD_2.Columns.Insert(1, cbNguonSoLieu);
            }
        }
        /// <summary>
        /// Combo for THOI_GIAN with MA values and TEN display text from GetThoiGian_FD_2. It is
        /// inserted at index 1, ahead of whatever was there.
        /// </summary>
        private void AddCboThoiGian()
        {
            if (!dgrFD_2.Columns.Contains("THOI_GIAN2"))
            {
                DataGridViewComboBoxColumn cbThoiGian = new DataGridViewComboBoxColumn();
                cbThoiGian.DataSource = new WELTADOR.Data.DynamicReport.GetDataIFSDRP().GetThoiGian_FD_2();
                cbThoiGian.DisplayMember = "TEN";
                cbThoiGian.ValueMember = "MA";
                cbThoiGian.Name = "THOI_GIAN2";
                cbThoiGian.MaxDropDownItems = 16;
                dgrFD_2.Columns.Insert(1, cbThoiGian);
            }
        }
        /// <summary>
        /// Builds a two-item combo in code. MA 0 shows "Cộng vào" and MA 1 shows "Trừ đi".
        /// </summary>
        private void AddCboCongTru()
        {
            if (dgrFD_2.Columns.Contains("CONG_TRU2")) return;
            DataGridViewComboBoxColumn cbCongTru = new DataGridViewComboBoxColumn();
            DataTable dtCongTru = new DataTable();
            // MA is typed Int32, so the strings "0" and "1" below are stored as ints. This matters
            // because timer1_Tick unboxes CONG_TRU to int, and the combo value has to match the
            // ValueMember type to display.
            dtCongTru.Columns.Add("MA", System.Type.GetType("System.Int32"));
            dtCongTru.Columns.Add("TEN");
            dtCongTru.PrimaryKey = new DataColumn[] { dtCongTru.Columns["MA"] };
            DataRow drCongTru = dtCongTru.NewRow();
            drCongTru["MA"] = "0";
            drCongTru["TEN"] = "Cộng vào";
            dtCongTru.Rows.Add(drCongTru);
            drCongTru = dtCongTru.NewRow();
            drCongTru["MA"] = "1";
            drCongTru["TEN"] = "Trừ đi";
            dtCongTru.Rows.Add(drCongTru);
            cbCongTru.DataSource = dtCongTru;
            cbCongTru.DisplayMember = "TEN";
            cbCongTru.ValueMember = "MA";
            cbCongTru.Name = "CONG_TRU2";
            // Inserted at index 2, which at that point follows COLUMNS_ID and NGUON_SL.
            dgrFD_2.Columns.Insert(2, cbCongTru);
        }

        private void AddCboHinhThucCapVon()
        {
            if (!dgrFD_2.Columns.Contains("MA_HTCV2"))
            {
                DataGridViewComboBoxColumn cbHinhThucCapVon = new DataGridViewComboBoxColumn();
                cbHinhThucCapVon.DataSource = this.GetHinhThucCapVonAsDataTable();
                cbHinhThucCapVon.DisplayMember = "TEN_HTCV";
                cbHinhThucCapVon.ValueMember = "MA_HTCV";
                cbHinhThucCapVon.Name = "MA_HTCV2";
                dgrFD_2.Columns.Insert(dgrFD_2.Columns.Count - 1, cbHinhThucCapVon);
            }
        }

        /// <summary>
        /// Finds the FD_1 header row for keyValue with MA_SO '01', creating it if missing, then
        /// loads FD_2 rows under that key with the layout for _PhanHe.
        /// </summary>
        private void BindDgrFD_2()
        {
            string sql1 = "SELECT \"PR_KEY\" FROM \"FD_1\" where \"MA_SO\" = '01' and \"MA_BIEU\" = '" + this.keyValue.ToString().Replace("'", "''") + "'";
            DataTable dt = frm.m_getData.GetDataTableBySql(sql1);
            // GetDataAsString runs the same query as the line above, and only this string result
            // is used. An empty string means no FD_1 row exists yet.
            keyFD1 = frm.m_getData.GetDataAsString(sql1);
            if (keyFD1.ToString().Trim().Length == 0)
            {
                // insert into FD_1
                Hashtable htb1 = new Hashtable();
                htb1.Add("MA_BIEU", keyValue);
                htb1.Add("MA_SO", "01");
                // The getprkey procedure takes the table name as $2 and the key column as $1 and
                // returns the next key. The same call gives new UNIQUEID values in the hashtable
                // builders.
                Hashtable htb2 = new Hashtable();
                htb2.Add("$2", "FD_1"); //tableName
                htb2.Add("$1", "PR_KEY"); // keyColumn
                IFS2008_DataAccess.CGetData GetData1 = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
                int newPRKEY = GetData1.GetDataAsIntBySP("getprkey", htb2);
                htb1["PR_KEY"] = newPRKEY;
                frm.m_updateData.Insert("FD_1", htb1);
                // From here keyFD1 is an int instead of the string read above; the FR_KEY filter
                // and int.Parse both accept either form.
                keyFD1 = newPRKEY;
            }
            switch (_PhanHe)
            {
                case "TSCD":
                    this.BindDgrFD_2_TSCD(keyFD1);
                    break;
                default:
                    this.BindDgrFD_2(keyFD1);
                    break;
            }
        }
        Npgsql.NpgsqlDataAdapter adt;
        System.Data.DataSet ds;
        object keyFD1;
        /// <summary>
        /// Builds an FD_2 SELECT whose columns depend on _PhanHe and on the DM_CTLQ setup, fills it
        /// through the adapter, then prepares the grid columns. This layout is used for every
        /// PhanHe except TSCD.
        /// </summary>
        private void BindDgrFD_2(object keyFD1)
        {
            string sqlSub = "";
            sqlSub = "SELECT \"COLUMNS_ID\", \"NGUON_SL\", "
                + "";
            // THOI_GIAN is selected only for VTHH, CCDC and LUONG. Those are the same values that
            // later add the THOI_GIAN2 combo and save GHI_CHU.
            if (_PhanHe == "VTHH") sqlSub += "\"THOI_GIAN\", ";
            if (_PhanHe == "CCDC") sqlSub += "\"THOI_GIAN\", ";
            if (_PhanHe == "LUONG") sqlSub += "\"THOI_GIAN\", ";
            sqlSub += "\"CONG_TRU\", \"MA_TK\", \"MA_TKDU\", \"PHU_DINH\", \"SO_SANH\", "
            + "\"MA_NNVON\", \"MA_NNVON2\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAI\", \"MA_LOAIKHOAN\", \"MA_NTN\", \"MA_MUC\", \"MA_KMCP\", \"MA_DTPN\", \"MA_NDTPN\", \"MA_DTTH\", \"MA_NDTTH\", \"MA_KCHI\", \"MA_DUAN\", "
            + "\"MA_HDKT\", \"MA_CPXD\", \"MA_LQ2\",\"MA_NLQ2\", \"MA_CTMT\", \"TKNB_NO\", \"TKNB_CO\", \"MA_HMCT\", \"MA_HTCV\", ";
            sqlSub += "\"MA_PBAN\", ";
            sqlSub += "\"MA_HMDA\", \"MA_HMGN\", \"MA_NVU\", "
            + "\"MA_TSCD\", \"MA_NTSCD\", \"MA_NVTU\", \"MA_VTU\", \"MA_DVT\", \"MA_PTNX\", \"MA_KHO\", \"MA_THUE\", \"MA_CTGS\", \"MA_LOAIDT\", ";
            // Extra code columns come from DM_CTLQ rows for "frmCNCT_KT" whose INCLUDE reads
            // "true" in any letter case. Each MA_LQUAN value becomes a selected column and, at the
            // end of this method, gets its TEN_MA as header text.
            DataTable table = new WELTADOR.Data.DynamicReport.GetDataIFSDRP().GetDM_CTLQ("frmCNCT_KT");
            foreach (DataRow row in table.Rows)
            {
                if (row["INCLUDE"].ToString().ToLower() == "true")
                    sqlSub += "\"" + row["MA_LQUAN"] + "\", ";
            }
            sqlSub += "\"DUYET_TTKB\", ";
            if (_PhanHe == "KTCB") sqlSub += "\"DIEUCHINH_SODKY\", ";
            if (_PhanHe == "VTHH") sqlSub += "\"GHI_CHU\", ";
            if (_PhanHe == "CCDC") sqlSub += "\"GHI_CHU\", ";
            if (_PhanHe == "LUONG") sqlSub += "\"GHI_CHU\", ";
            sqlSub += "\"FR_KEY\", \"UNIQUEID\" FROM \"FD_2\" ";
            // An empty key still runs the query, but with "where 1=2". The grid then gets the full
            // column set and no rows.
            if (keyFD1.ToString().Length > 0)
                sqlSub = sqlSub + "where \"FR_KEY\" = '" + keyFD1.ToString().Replace("'", "''") + "' order by \"COLUMNS_ID\"";
            else
                sqlSub += "where 1=2";
            this.keyFD1 = keyFD1;
            // The adapter is created again on every bind. The table mapping puts the result in ds
            // under the name TB.
            adt = new NpgsqlDataAdapter(sqlSub, frmParent.m_strCon);
            ds = new DataSet();
            adt.TableMappings.Add("Table", "TB");
            adt.Fill(ds, "TB");
            DataTable dtTable = ds.Tables["TB"];
            dtFD2 = dtTable;
            dgrFD_2.DataSource = dtTable;
            // Fixed DM_BAOCAO values and TK_TUDONG accounts are applied before the combo columns
            // are added. Both only change bound columns that already exist.
            this.DgrFD_2_ReadOnlyColumns(GetTable_DM_BaoCao(keyValue));
            this.DgrFD_2_ReadOnlyColumnsTheoTK_TUDONG();
            // Removing any combo columns from an earlier bind makes the Add methods below create
            // them again, with data for the current _PhanHe. CONG_TRU2 is removed only together
            // with NGUON_SL2.
            if (dgrFD_2.Columns.Contains("NGUON_SL2"))
            {
                dgrFD_2.Columns.Remove(dgrFD_2.Columns["NGUON_SL2"]);
                dgrFD_2.Columns.Remove(dgrFD_2.Columns["CONG_TRU2"]);
            }
            if (dgrFD_2.Columns.Contains("THOI_GIAN2"))
                dgrFD_2.Columns.Remove(dgrFD_2.Columns["THOI_GIAN2"]);
            // UNIQUEID and FR_KEY are keys, and CONG_TRU and NGUON_SL are shown through their
            // combo columns, so all four stay hidden while remaining in the data.
            dgrFD_2.Columns["UNIQUEID"].Visible = false;
            dgrFD_2.Columns["FR_KEY"].Visible = false;
            dgrFD_2.Columns["CONG_TRU"].Visible = false;
            dgrFD_2.Columns["NGUON_SL"].Visible = false;
            if (dgrFD_2.Columns.Contains("THOI_GIAN"))
                dgrFD_2.Columns["THOI_GIAN"].Visible = false;
            // For these PhanHe values the account columns and DUYET_TTKB are hidden, but they are
            // still selected and still written back on save.
            if (_PhanHe == "VTHH" || _PhanHe == "CCDC" || _PhanHe == "LUONG")
            {
                dgrFD_2.Columns["MA_TK"].Visible = false;
                dgrFD_2.Columns["MA_TKDU"].Visible = false;
                dgrFD_2.Columns["PHU_DINH"].Visible = false;
                dgrFD_2.Columns["TKNB_NO"].Visible = false;
                dgrFD_2.Columns["TKNB_CO"].Visible = false;
                dgrFD_2.Columns["DUYET_TTKB"].Visible = false;
            }
            // bind cac combobox vao cac column trong DgrFD_2

            #region Combobox moi
            this.AddCboCongTru();
            if (_PhanHe == "VTHH")
                this.AddCboThoiGian();
            if (_PhanHe == "CCDC")
                this.AddCboThoiGian();
            if (_PhanHe == "LUONG")
                this.AddCboThoiGian();
            // Insert order sets the visible column order. CONG_TRU2 goes in at 2, then THOI_GIAN2
            // and NGUON_SL2 each at 1. The result reads COLUMNS_ID, NGUON_SL2, THOI_GIAN2, then
            // hidden NGUON_SL, then CONG_TRU2.
            this.AddCboNguonSoLieu();
            #endregion

            dgrFD_2.Columns["COLUMNS_ID"].Width = 30;
            dgrFD_2.Columns["CONG_TRU2"].Width = 80;
            dgrFD_2.Columns["NGUON_SL2"].Width = 280;
            dgrFD_2.Columns["PHU_DINH"].Width = 70;

            // The combo columns take their headers from the hidden stored columns they stand in
            // for.
            dgrFD_2.Columns["NGUON_SL2"].HeaderText = dgrFD_2.Columns["NGUON_SL"].HeaderText;
            dgrFD_2.Columns["CONG_TRU2"].HeaderText = dgrFD_2.Columns["CONG_TRU"].HeaderText;
            dgrFD_2.Columns["MA_MUC"].HeaderText = "Mã mục";
            dgrFD_2.Columns["MA_KMCP"].HeaderText = "Mã tiểu mục";
            dgrFD_2.Columns["MA_LOAIKHOAN"].HeaderText = "Mã khoản";

            foreach (DataRow row in table.Rows)
            {
                if (row["INCLUDE"].ToString().ToLower() == "true")
                    dgrFD_2.Columns[row["MA_LQUAN"].ToString()].HeaderText = row["TEN_MA"].ToString();
            }
        }

        /// <summary>
        /// TSCD layout. It always selects THOI_GIAN, GHI_CHU, SO_THE, MA_STATE and MA_LYDOTG, and
        /// leaves out the account, PHU_DINH and DUYET_TTKB columns of the default layout.
        /// GetHashtableFD2_TSCD saves exactly this column set.
        /// </summary>
        private void BindDgrFD_2_TSCD(object keyFD1)
        {
            string sqlSub = "";
            sqlSub = "SELECT \"COLUMNS_ID\", \"NGUON_SL\", "
                + "\"THOI_GIAN\", "
                + "\"CONG_TRU\", \"SO_SANH\", \"MA_NTSCD\", \"MA_STATE\", \"MA_PBAN\", \"MA_DTPN\", \"MA_NDTPN\","
                + "\"MA_MUC\",  \"MA_KMCP\", \"MA_DTTH\", \"MA_NDTTH\", \"MA_NVON\", \"MA_NNVON\", \"MA_NNVON2\", "
                + "\"MA_CHUONG\",  \"MA_LOAI\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"MA_LYDOTG\", \"SO_THE\", \"GHI_CHU\", ";
            DataTable table = new WELTADOR.Data.DynamicReport.GetDataIFSDRP().GetDM_CTLQ("frmCNCT_KT");
            foreach (DataRow row in table.Rows)
            {
                if (row["INCLUDE"].ToString().ToLower() == "true")
                    sqlSub += "\"" + row["MA_LQUAN"] + "\", ";
            }
            sqlSub += "\"FR_KEY\", \"UNIQUEID\" FROM \"FD_2\" ";
            if (keyFD1.ToString().Length > 0)
                sqlSub = sqlSub + "where \"FR_KEY\" = '" + keyFD1.ToString().Replace("'", "''") + "' order by \"COLUMNS_ID\"";
            else
                sqlSub += "where 1=2";
            this.keyFD1 = keyFD1;
            adt = new NpgsqlDataAdapter(sqlSub, frmParent.m_strCon);
            ds = new DataSet();
            adt.TableMappings.Add("Table", "TB");
            adt.Fill(ds, "TB");
            DataTable dtTable = ds.Tables["TB"];
            dtFD2 = dtTable;
            dgrFD_2.DataSource = dtTable;
            this.DgrFD_2_ReadOnlyColumns(GetTable_DM_BaoCao(keyValue));
            this.DgrFD_2_ReadOnlyColumnsTheoTK_TUDONG();
            if (dgrFD_2.Columns.Contains("NGUON_SL2"))
            {
                dgrFD_2.Columns.Remove(dgrFD_2.Columns["NGUON_SL2"]);
                dgrFD_2.Columns.Remove(dgrFD_2.Columns["CONG_TRU2"]);
            }
            if (dgrFD_2.Columns.Contains("THOI_GIAN2"))
                dgrFD_2.Columns.Remove(dgrFD_2.Columns["THOI_GIAN2"]);
            dgrFD_2.Columns["UNIQUEID"].Visible = false;
            dgrFD_2.Columns["FR_KEY"].Visible = false;
            dgrFD_2.Columns["CONG_TRU"].Visible = false;
            dgrFD_2.Columns["NGUON_SL"].Visible = false;
            if (dgrFD_2.Columns.Contains("THOI_GIAN"))
                dgrFD_2.Columns["THOI_GIAN"].Visible = false;
            // bind cac combobox vao cac column trong DgrFD_2
            #region Combobox moi
            this.AddCboCongTru();
            // The THOI_GIAN combo is added unconditionally here, since this layout always selects
            // THOI_GIAN.
            this.AddCboThoiGian();

            this.AddCboNguonSoLieu();
            #endregion
            dgrFD_2.Columns["COLUMNS_ID"].Width = 30;
            dgrFD_2.Columns["CONG_TRU2"].Width = 80;
            dgrFD_2.Columns["NGUON_SL2"].Width = 280;
            dgrFD_2.Columns["NGUON_SL2"].HeaderText = dgrFD_2.Columns["NGUON_SL"].HeaderText;
            dgrFD_2.Columns["CONG_TRU2"].HeaderText = dgrFD_2.Columns["CONG_TRU"].HeaderText;
            dgrFD_2.Columns["MA_MUC"].HeaderText = "Mã mục";
            dgrFD_2.Columns["MA_LOAIKHOAN"].HeaderText = "Mã khoản";
            foreach (DataRow row in table.Rows)
            {
                if (row["INCLUDE"].ToString().ToLower() == "true")
                    dgrFD_2.Columns[row["MA_LQUAN"].ToString()].HeaderText = row["TEN_MA"].ToString();
            }
        }

        private DataTable dtDM_BAOCAO, dtTK_TUDONG;
        bool bSuDungTK_TUDONG;
        /// <summary>
        /// Reads the first DM_BAOCAO row for the report. Each of its columns with non-empty text,
        /// and with a grid column of the same name, becomes read-only in red, and every row is
        /// given that value. For example, MA_KHO = "K1" makes MA_KHO read-only with K1 in all rows.
        /// DBNull counts as empty.
        /// </summary>
        private void DgrFD_2_ReadOnlyColumns(DataTable dtDM_BaoCao)
        {
            if (dtDM_BaoCao.Rows.Count == 0) return;
            DataRow keyRow = dtDM_BaoCao.Rows[0];
            for (int i = 0; i < dtDM_BaoCao.Columns.Count; i++)
            {
                if (keyRow[i].ToString().Length > 0)
                {
                    string fieldId = dtDM_BaoCao.Columns[i].ColumnName;
                    if (dgrFD_2.Columns.Contains(fieldId))
                    {
                        // Read-only cells are left out of both hashtable builders, so these values
                        // are shown in the grid but not written to FD_2 by this control.
                        dgrFD_2.Columns[fieldId].ReadOnly = true;
                        dgrFD_2.Columns[fieldId].DefaultCellStyle = GetCellStyleReadOnly();
                        foreach (DataGridViewRow row in dgrFD_2.Rows)
                        {
                            row.Cells[fieldId].Value = keyRow[fieldId];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the report's DM_BAOCAO row has AUTO_TK parsing to true, MA_TK and MA_TKDU are
        /// filled from TK_TUDONG rows that match the report's MA_TK. Those two columns are then
        /// locked.
        /// </summary>
        private void DgrFD_2_ReadOnlyColumnsTheoTK_TUDONG()
        {
            object _MA_TK = null;
            DataTable dtDM_BaoCao = GetTable_DM_BaoCao(keyValue);
            if (dtDM_BaoCao.Rows.Count > 0)
            {
                _MA_TK = dtDM_BaoCao.Rows[0]["MA_TK"];
                bool autoTK = false;
                try
                {
                    // Only text that bool.Parse accepts, such as "True" or "false", can turn the
                    // option on. DBNull, empty text or anything else leaves it off and returns.
                    autoTK = bool.Parse(dtDM_BaoCao.Rows[0]["AUTO_TK"].ToString());
                }
                catch { }
                if (!autoTK) return;
                bSuDungTK_TUDONG = autoTK;
            }
            else
            {
                return;
            }
            DataTable dtTKTudong = GetTK_TUDONG(keyValue, _MA_TK);
            if (dtTKTudong.Rows.Count == 0) return;

            DataTable dtDGR = dgrFD_2.DataSource as DataTable;

            foreach (DataRow row in dtTKTudong.Rows)
            {
                // Each TK_TUDONG row is matched to a grid row through UNIQUEID_FD2. Rows with
                // blank TK_CHON, and UNIQUEIDs not in the grid, are skipped.
                if (row["TK_CHON"].ToString().Trim().Length > 0)
                {
                    object UNIQUEID_FD2 = row["UNIQUEID_FD2"];
                    DataRow[] drsDGR = dtDGR.Select("UNIQUEID = '" + UNIQUEID_FD2.ToString() + "'");
                    if (drsDGR.Length == 0) continue;
                    drsDGR[0]["MA_TK"] = row["MA_TK"];
                    drsDGR[0]["MA_TKDU"] = row["MA_TKDU"];
                }
            }
            // The columns are locked even when no grid row matched. This also keeps them out of
            // the save hashtables.
            dgrFD_2.Columns["MA_TK"].ReadOnly = true;
            dgrFD_2.Columns["MA_TK"].DefaultCellStyle = GetCellStyleReadOnly();
            dgrFD_2.Columns["MA_TKDU"].ReadOnly = true;
            dgrFD_2.Columns["MA_TKDU"].DefaultCellStyle = GetCellStyleReadOnly();

        }

        private void BindTableFD_FLD()
        {
        }

        private void AddComboboxToDataGridView(IFS2008_DataGridView dgr, string colName, IFS2008_cbbListview cbo)
        {
            dgr.addComboboxListview(dgr.Columns[colName].Index, cbo);
        }

        /// <summary>
        /// Loads the DM_BAOCAO row for the report once and caches it in dtDM_BAOCAO. The query
        /// reads the keyValue field rather than the key argument, and later calls return the cached
        /// table whatever key they pass.
        /// </summary>
        private DataTable GetTable_DM_BaoCao(object key)
        {
            if (dtDM_BAOCAO == null)
            {
                string sql = "SELECT \"LHDV\", \"MA_TK\", \"MA_TKDU\", \"NO_CO\", \"SO_CTU\", \"MA_CTU\", \"MA_DTPN\", \"MA_NDTPN\", \"MA_PBAN\", \"MA_NTN\", \"MA_MUC\", \"MA_KMCP\", \"MA_DTTH\", \"MA_NDTTH\", \"MA_NVON\", \"MA_NNVON\", \"MA_NNVON2\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"MA_HMDA\", \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\", \"MA_HDKT\", \"MA_HTCV\", \"MA_NVU\", \"MA_TNB\", \"MA_NTE\", \"MA_LVTU\", \"MA_NVTU\", \"MA_VTU\", \"MA_DVT\", "
                    + "\"MA_KHO\", \"MA_PTNX\", \"MA_THUE\", \"MA_TSCD\", \"MA_NTSCD\", \"MA_NUOC\", \"MA_STATE\", \"MA_LYDOTG\", \"MA_CTGS\", \"MA_LOHANG\", \"AUTO_TK\" FROM \"DM_BAOCAO\" "
                    + "where \"KEY\" = '" + keyValue.ToString().Replace("'", "''") + "'";
                dtDM_BAOCAO = frm.m_getData.GetDataTableBySql(sql);
            }
            return dtDM_BAOCAO;
        }

        /// <summary>
        /// Cached in dtTK_TUDONG like GetTable_DM_BaoCao, so the first pair of arguments decides
        /// the rows for every later call.
        /// </summary>
        private DataTable GetTK_TUDONG(object keyDM_BAOCAO, object maTK_CHON)
        {
            if (dtTK_TUDONG == null)
            {
                string sql = "SELECT \"ID\", \"MA_BIEU\", \"TK_CHON\", \"MA_TK\", \"MA_TKDU\", \"UNIQUEID_FD2\" FROM \"TK_TUDONG\" where \"TK_CHON\" = '" + maTK_CHON.ToString().Replace("'", "''") + "' and"
                        + "\"MA_BIEU\" = '" + keyDM_BAOCAO.ToString().Replace("'", "''") + "'";
                dtTK_TUDONG = frm.m_getData.GetDataTableBySql(sql);
            }
            return dtTK_TUDONG;
        }

        
        private DataTable GetHinhThucCapVonAsDataTable()
        {
            DataTable dt = new DataTable();
            string sql1 = "SELECT \"MA_HTCV\", \"TEN_HTCV\", \"NAME\", \"SPLITS\", \"READONLY\" FROM \"DM_HTCV\"";
            return frm.m_getData.GetDataTableBySql(sql1);
        }

        /// <summary>
        /// Lists NGUON_SL rows for the current PhanHe. VTHH, CCDC, LUONG and TSCD filter GHI_CHU by
        /// their own name, and any other PhanHe, including empty, uses 'KTCB'. For example, an
        /// empty PhanHe gives rows with GHI_CHU 'KTCB', ordered by NGUONSL_ID.
        /// </summary>
        private DataTable GetNguonSoLieuAsDataTable()
        {
            DataTable dt = new DataTable();
            string sql1 = "SELECT \"NGUONSL_ID\", \"TEN_GOI\", \"NO_CO\", \"THOI_GIAN\", \"DBFS_SL\", \"SOTIEN_HT\", \"SOTIEN_NTE\", \"SOTIEN_QD\", \"GHI_CHU\" FROM \"NGUON_SL\"";
            switch (_PhanHe)
            {
                case "VTHH":
                    sql1 = sql1 + " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                case "CCDC":
                    sql1 = sql1 + " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                case "LUONG":
                    sql1 = sql1 + " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                case "TSCD":
                    sql1 = sql1 + " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                default:
                    sql1 = sql1 + " where \"GHI_CHU\" = 'KTCB'";
                    break;
            }

            // TSCD sorts the combo by name, and every other PhanHe sorts by NGUONSL_ID.
            if (_PhanHe.Equals("TSCD"))
                sql1 = sql1 + " order by \"TEN_GOI\"";
            else
                sql1 = sql1 + " order by \"NGUONSL_ID\"";
            return frm.m_getData.GetDataTableBySql(sql1);
        }

        /// <summary>
        /// Returns REPORTTYPE for the report key as a string; it is read once during Load.
        /// </summary>
        private object GetReportType(object keyValue)
        {
            string sql = "SELECT \"REPORTTYPE\" FROM \"DM_BAOCAO\" where \"KEY\" = '" + keyValue.ToString().Replace("'", "''") + "'";
            return frm.m_getData.GetDataAsString(sql);
        }
        #endregion

        #region Cap nhat

        /// <summary>
        /// Saves the grid to FD_2. It first deletes the queued UNIQUEIDs, then writes each grid
        /// row, then copies the stored values back into the combo columns.
        /// </summary>
        public void SaveData()
        {
            // Commits the cell being edited, so its value is part of the rows written below.
            dgrFD_2.EndEdit();
            Npgsql.NpgsqlCommandBuilder cmdBuilder = new NpgsqlCommandBuilder(adt);
            foreach (object key in this._ListKeyDeleted)
            {
                Delete_FD2(key);
            }
            this._ListKeyDeleted.Clear();
            // Writes go through m_updateData one row at a time rather than through the adapter, so
            // the adapter's change tracking is simply reset here.
            ds.AcceptChanges();
            this.Update_FD2();
            // Resetting the flag lets timer1_Tick refresh the combos without trying to stop a
            // timer, since it is called here with a null sender.
            isLoadCbo = false;
            this.timer1_Tick(null, null);
        }

        /// <summary>
        /// Picks the row writer with the same _PhanHe test that picked the layout, because each
        /// hashtable builder reads only the cells its own layout selects.
        /// </summary>
        private void Update_FD2()
        {
            if (_PhanHe == "TSCD")
                foreach (DataGridViewRow row in dgrFD_2.Rows)
                {
                    Update_FD2_TSCD(row);
                }
            else
                foreach (DataGridViewRow row in dgrFD_2.Rows)
                {
                    Update_FD2(row);
                }
        }

        /// <summary>
        /// A blank or "0" UNIQUEID means the row is new and gets inserted. Otherwise the row with
        /// that UNIQUEID is updated.
        /// </summary>
        private void Update_FD2(DataGridViewRow row)
        {
            string tableName = "FD_2";
            string whereClause = "\"UNIQUEID\" = '" + row.Cells["UNIQUEID"].Value.ToString().Replace("'", "''") + "'";
            if (row.Cells["UNIQUEID"].Value.ToString().Trim().Length == 0 || row.Cells["UNIQUEID"].Value.ToString() == "0")
            {
                // GetHashtableFD2 writes the newly issued UNIQUEID back into the cell, so saving
                // again updates this row instead of inserting it twice.
                frm.m_updateData.Insert(tableName, GetHashtableFD2(row));
            }
            else
            {
                frm.m_updateData.Update(tableName, GetHashtableFD2(row), whereClause);
            }
        }

        private void Update_FD2_TSCD(DataGridViewRow row)
        {
            string tableName = "FD_2";
            string whereClause = "\"UNIQUEID\" = '" + row.Cells["UNIQUEID"].Value.ToString().Replace("'", "''") + "'";
            if (row.Cells["UNIQUEID"].Value.ToString().Trim().Length == 0 || row.Cells["UNIQUEID"].Value.ToString() == "0")
            {
                frm.m_updateData.Insert(tableName, GetHashtableFD2_TSCD(row));
            }
            else
            {
                frm.m_updateData.Update(tableName, GetHashtableFD2_TSCD(row), whereClause);
            }
        }

        /// <summary>
        /// Maps grid cells to FD_2 column names for insert or update. Read-only cells are left out,
        /// so columns fixed by DM_BAOCAO or TK_TUDONG are not written. Hashtable.Add would throw on
        /// a repeated key, so each column is added at most once.
        /// </summary>
        private Hashtable GetHashtableFD2(DataGridViewRow row)
        {
            Hashtable htb = new Hashtable();
            // MA_PBAN is the only one of these code columns checked for existence; the other names
            // are assumed to be in this layout's SELECT.
            if (row.DataGridView.Columns.Contains("MA_PBAN") && (!row.Cells["MA_PBAN"].ReadOnly))
                htb.Add("MA_PBAN", row.Cells["MA_PBAN"].Value);
            if (!(row.Cells["MA_HMDA"].ReadOnly)) 
                htb.Add("MA_HMDA", row.Cells["MA_HMDA"].Value);
            if (!(row.Cells["MA_HMGN"].ReadOnly)) 
                htb.Add("MA_HMGN", row.Cells["MA_HMGN"].Value);
            if (!(row.Cells["MA_NVU"].ReadOnly)) 
                htb.Add("MA_NVU", row.Cells["MA_NVU"].Value);


            if (!(row.Cells["MA_TSCD"].ReadOnly)) 
                htb.Add("MA_TSCD", row.Cells["MA_TSCD"].Value);
            if (!(row.Cells["MA_NTSCD"].ReadOnly)) 
                htb.Add("MA_NTSCD", row.Cells["MA_NTSCD"].Value);
            if (!(row.Cells["MA_NVTU"].ReadOnly)) 
                htb.Add("MA_NVTU", row.Cells["MA_NVTU"].Value);
            if (!(row.Cells["MA_VTU"].ReadOnly)) 
                htb.Add("MA_VTU", row.Cells["MA_VTU"].Value);
            if (!(row.Cells["MA_DVT"].ReadOnly)) 
                htb.Add("MA_DVT", row.Cells["MA_DVT"].Value);
            if (!(row.Cells["MA_PTNX"].ReadOnly)) 
                htb.Add("MA_PTNX", row.Cells["MA_PTNX"].Value);
            if (!(row.Cells["MA_KHO"].ReadOnly)) 
                htb.Add("MA_KHO", row.Cells["MA_KHO"].Value);
            if (!(row.Cells["MA_THUE"].ReadOnly)) 
                htb.Add("MA_THUE", row.Cells["MA_THUE"].Value);
            
            if (!(row.Cells["MA_CTGS"].ReadOnly)) 
                htb.Add("MA_CTGS", row.Cells["MA_CTGS"].Value);
            
            if (!(row.Cells["MA_LOAIDT"].ReadOnly)) 
                htb.Add("MA_LOAIDT", row.Cells["MA_LOAIDT"].Value);

            // A DUYET_TTKB value that bool.Parse cannot read, such as DBNull shown as "", is left
            // out instead of written.
            if (!(row.Cells["DUYET_TTKB"].ReadOnly))
            {
                try
                {
                    htb.Add("DUYET_TTKB", bool.Parse(row.Cells["DUYET_TTKB"].Value.ToString()));
                }
                catch { }
            }
            if (_PhanHe == "KTCB" && !(row.Cells["DIEUCHINH_SODKY"].ReadOnly))
            {
                try
                {
                    htb.Add("DIEUCHINH_SODKY", bool.Parse(row.Cells["DIEUCHINH_SODKY"].Value.ToString()));
                }
                catch {}
            }
            // A COLUMNS_ID that cannot be unboxed as int is saved as 0. A bad NGUON_SL or CONG_TRU
            // is simply left out, which keeps whatever the database has or defaults to.
            try
            { htb.Add("COLUMNS_ID", (int)row.Cells["COLUMNS_ID"].Value); }
            catch { htb.Add("COLUMNS_ID", 0); }
            try
            { htb.Add("NGUON_SL", (int)row.Cells["NGUON_SL"].Value); }
            catch { }
            if (dgrFD_2.Columns.Contains("THOI_GIAN"))
            {
                try
                {
                    htb.Add("THOI_GIAN", (string)row.Cells["THOI_GIAN"].Value.ToString());
                }
                catch { }
            }
            try
            { htb.Add("CONG_TRU", (int)row.Cells["CONG_TRU"].Value); }
            catch { }
            if (!(row.Cells["MA_TK"].ReadOnly)) 
                htb.Add("MA_TK", row.Cells["MA_TK"].Value);
            if (!(row.Cells["MA_TKDU"].ReadOnly)) 
                htb.Add("MA_TKDU", row.Cells["MA_TKDU"].Value);
            // Only a boxed Boolean is saved for PHU_DINH; DBNull makes the cast fail and leaves
            // the column out.
            try
            {
                htb.Add("PHU_DINH", (Boolean)row.Cells["PHU_DINH"].Value);
            }
            catch { }
            // SO_SANH is added whether or not the column is read-only.
            htb.Add("SO_SANH", row.Cells["SO_SANH"].Value);
            if (!(row.Cells["MA_NNVON"].ReadOnly)) 
                htb.Add("MA_NNVON", row.Cells["MA_NNVON"].Value);
            if (!(row.Cells["MA_NNVON2"].ReadOnly)) 
                htb.Add("MA_NNVON2", row.Cells["MA_NNVON2"].Value);
            if (!(row.Cells["MA_NVON"].ReadOnly)) 
                htb.Add("MA_NVON", row.Cells["MA_NVON"].Value);
            if (!(row.Cells["MA_CHUONG"].ReadOnly)) 
                htb.Add("MA_CHUONG", row.Cells["MA_CHUONG"].Value);
            if (!(row.Cells["MA_LOAI"].ReadOnly)) 
                htb.Add("MA_LOAI", row.Cells["MA_LOAI"].Value);
            if (!(row.Cells["MA_LOAIKHOAN"].ReadOnly)) 
                htb.Add("MA_LOAIKHOAN", row.Cells["MA_LOAIKHOAN"].Value);
            if (!(row.Cells["MA_NTN"].ReadOnly)) 
                htb.Add("MA_NTN", row.Cells["MA_NTN"].Value);
            if (!(row.Cells["MA_MUC"].ReadOnly)) 
                htb.Add("MA_MUC", row.Cells["MA_MUC"].Value);
            if (!(row.Cells["MA_KMCP"].ReadOnly)) 
                htb.Add("MA_KMCP", row.Cells["MA_KMCP"].Value);
            if (!(row.Cells["MA_DTPN"].ReadOnly)) 
                htb.Add("MA_DTPN", row.Cells["MA_DTPN"].Value);
            if (!(row.Cells["MA_NDTPN"].ReadOnly)) 
                htb.Add("MA_NDTPN", row.Cells["MA_NDTPN"].Value);
            if (!(row.Cells["MA_DTTH"].ReadOnly)) 
                htb.Add("MA_DTTH", row.Cells["MA_DTTH"].Value);
            if (!(row.Cells["MA_NDTTH"].ReadOnly)) 
                htb.Add("MA_NDTTH", row.Cells["MA_NDTTH"].Value);
            if (dgrFD_2.Columns.Contains("MA_NLQ2") && !(row.Cells["MA_NLQ2"].ReadOnly)) 
                htb.Add("MA_NLQ2", row.Cells["MA_NLQ2"].Value);            
            if (!(row.Cells["MA_CTMT"].ReadOnly)) 
                htb.Add("MA_CTMT", row.Cells["MA_CTMT"].Value);
            if (!(row.Cells["MA_KCHI"].ReadOnly)) 
                htb.Add("MA_KCHI", row.Cells["MA_KCHI"].Value);
            if (!(row.Cells["MA_DUAN"].ReadOnly)) 
                htb.Add("MA_DUAN", row.Cells["MA_DUAN"].Value);
            if (!(row.Cells["MA_HDKT"].ReadOnly)) 
                htb.Add("MA_HDKT", row.Cells["MA_HDKT"].Value);
            if (!(row.Cells["MA_CPXD"].ReadOnly)) 
                htb.Add("MA_CPXD", row.Cells["MA_CPXD"].Value);
            // Checks MA_LQ1 through MA_LQ5. Only columns present in the grid and editable are
            // added, and j = 2 is skipped, so MA_LQ2 is not written by this method.
            for (int j = 1; j < 6; j++)
            {
                if (dgrFD_2.Columns.Contains("MA_LQ" + j.ToString()) && (!(row.Cells["MA_LQ" + j.ToString()].ReadOnly)))
                {
                    if (j != 2) htb.Add("MA_LQ" + j.ToString(), row.Cells["MA_LQ" + j.ToString()].Value);
                }
            }
            if (!(row.Cells["TKNB_NO"].ReadOnly)) 
                htb.Add("TKNB_NO", row.Cells["TKNB_NO"].Value);
            if (!(row.Cells["TKNB_CO"].ReadOnly)) 
                htb.Add("TKNB_CO", row.Cells["TKNB_CO"].Value);
            if (!(row.Cells["MA_HMCT"].ReadOnly)) 
                htb.Add("MA_HMCT", row.Cells["MA_HMCT"].Value);
            // MA_HTCV is always saved as text. A null value makes ToString throw, and the column
            // is then left out.
            try
            {
                htb.Add("MA_HTCV", row.Cells["MA_HTCV"].Value.ToString());
            } catch { }
            if (_PhanHe == "VTHH")
                htb.Add("GHI_CHU", row.Cells["GHI_CHU"].Value.ToString());
            if (_PhanHe == "CCDC")
                htb.Add("GHI_CHU", row.Cells["GHI_CHU"].Value.ToString());
            if (_PhanHe == "LUONG")
                htb.Add("GHI_CHU", row.Cells["GHI_CHU"].Value.ToString());

            // New rows get their UNIQUEID from getprkey now. The value goes into both the
            // hashtable and the grid cell.
            if (row.Cells["UNIQUEID"].Value.ToString().Trim().Length == 0 || row.Cells["UNIQUEID"].Value.ToString() == "0")
            {
                // lay ma uniqueid moi
                Hashtable htb2 = new Hashtable();
                htb2.Add("$2", "FD_2"); //tableName
                htb2.Add("$1", "UNIQUEID"); // keyColumn
                IFS2008_DataAccess.CGetData GetData1 = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
                int newUNIQUEID = GetData1.GetDataAsIntBySP("getprkey", htb2);
                htb.Add("UNIQUEID", newUNIQUEID);
                row.Cells["UNIQUEID"].Value = newUNIQUEID;
            }
            else
            {
                htb.Add("UNIQUEID", row.Cells["UNIQUEID"].Value);
            }
            // Every row is tied to the FD_1 header key; keyFD1 may be the string read at bind time
            // or the int created then.
            htb.Add("FR_KEY", (int.Parse(keyFD1.ToString())));
            return htb;
        }

        /// <summary>
        /// Adds one cell to the hashtable only when it is editable, the same rule GetHashtableFD2
        /// applies inline.
        /// </summary>
        private void AddValueToHashtable(Hashtable htb, DataGridViewRow row, string colName)
        {
            if (!(row.Cells[colName].ReadOnly))
                htb.Add(colName, row.Cells[colName].Value);
        }

        /// <summary>
        /// TSCD version of the row hashtable. It covers the TSCD SELECT columns, includes MA_LQ2 in
        /// the loop, and always writes GHI_CHU and SO_THE as text.
        /// </summary>
        private Hashtable GetHashtableFD2_TSCD(DataGridViewRow row)
        {
            Hashtable htb = new Hashtable();
            AddValueToHashtable(htb, row, "MA_NTSCD");
            AddValueToHashtable(htb, row, "MA_STATE");
            AddValueToHashtable(htb, row, "MA_PBAN");
            AddValueToHashtable(htb, row, "MA_DTPN");
            AddValueToHashtable(htb, row, "MA_NDTPN");
            AddValueToHashtable(htb, row, "MA_KMCP");
            AddValueToHashtable(htb, row, "MA_MUC");
            AddValueToHashtable(htb, row, "MA_DTTH");
            AddValueToHashtable(htb, row, "MA_NDTTH");
            AddValueToHashtable(htb, row, "MA_NVON");
            AddValueToHashtable(htb, row, "MA_NNVON");
            AddValueToHashtable(htb, row, "MA_NNVON2");
            AddValueToHashtable(htb, row, "MA_CHUONG");
            AddValueToHashtable(htb, row, "MA_LOAI");
            AddValueToHashtable(htb, row, "MA_LOAIKHOAN");
            AddValueToHashtable(htb, row, "MA_DUAN");
            AddValueToHashtable(htb, row, "MA_LYDOTG");

            try
            { htb.Add("COLUMNS_ID", (int)row.Cells["COLUMNS_ID"].Value); }
            catch { htb.Add("COLUMNS_ID", 0); }
            try
            { htb.Add("NGUON_SL", (int)row.Cells["NGUON_SL"].Value); }
            catch { }
            if (dgrFD_2.Columns.Contains("THOI_GIAN"))
            {
                try
                {
                    htb.Add("THOI_GIAN", row.Cells["THOI_GIAN"].Value.ToString());
                }
                catch { }
            }
            try
            { htb.Add("CONG_TRU", (int)row.Cells["CONG_TRU"].Value); }
            catch { }
            htb.Add("SO_SANH", row.Cells["SO_SANH"].Value);
            htb.Add("GHI_CHU", row.Cells["GHI_CHU"].Value.ToString());
            htb.Add("SO_THE", row.Cells["SO_THE"].Value.ToString());
            for (int j = 1; j < 6; j++)
            {
                if (dgrFD_2.Columns.Contains("MA_LQ" + j.ToString()) && (!(row.Cells["MA_LQ" + j.ToString()].ReadOnly)) )
                {
                    htb.Add("MA_LQ" + j.ToString(), row.Cells["MA_LQ" + j.ToString()].Value);
                }
            }
            // Same new-key rule as GetHashtableFD2: a blank or "0" UNIQUEID gets a fresh key,
            // which is also written back to the cell.
            if (row.Cells["UNIQUEID"].Value.ToString().Trim().Length == 0 || row.Cells["UNIQUEID"].Value.ToString() == "0")
            {
                // lay ma uniqueid moi
                Hashtable htb2 = new Hashtable();
                htb2.Add("$2", "FD_2"); //tableName
                htb2.Add("$1", "UNIQUEID"); // keyColumn
                IFS2008_DataAccess.CGetData GetData1 = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
                int newUNIQUEID = GetData1.GetDataAsIntBySP("getprkey", htb2);
                htb.Add("UNIQUEID", newUNIQUEID);
                row.Cells["UNIQUEID"].Value = newUNIQUEID;
            }
            else
            {
                htb.Add("UNIQUEID", row.Cells["UNIQUEID"].Value);
            }
            htb.Add("FR_KEY", (int.Parse(keyFD1.ToString())));
            return htb;
        }

        private bool Delete_FD2(DataGridViewRow row)
        {
            if (row.Cells["UNIQUEID"].Value.ToString() == "0" || row.Cells["UNIQUEID"].Value.ToString().Trim() == "")
            {
                return true;
            }
            string tableName = "FD_2";
            string whereClause = "\"UNIQUEID\" = '" + row.Cells["UNIQUEID"].Value.ToString().Replace("'", "''") + "'";
            return frm.m_updateData.Delete(tableName, whereClause);
        }

        /// <summary>
        /// Deletes one FD_2 row by UNIQUEID. A "0" or blank key belongs to a row never saved, so it
        /// returns true without touching the database.
        /// </summary>
        private bool Delete_FD2(object UNIQUEID)
        {
            if (UNIQUEID.ToString() == "0" || UNIQUEID.ToString().Trim() == "")
            {
                return true;
            }
            string tableName = "FD_2";
            string whereClause = "\"UNIQUEID\" = '" + UNIQUEID.ToString().Replace("'", "''") + "'";
            return frm.m_updateData.Delete(tableName, whereClause);
        }

        #endregion

        #region ham Hotro them xoa 1 dong
        /// <summary>
        /// UNIQUEIDs of rows removed from the grid. They are deleted from FD_2 only on the next
        /// SaveData, and the list is then cleared.
        /// </summary>
        List<object> _ListKeyDeleted;
        private void deleteRowOnDgrDetail(IFS2008_DataGridView sender)
        {
            // Asks for confirmation only when some cell in the current row has non-blank text.
            // Blank rows are removed without a prompt.
            if (sender.CurrentCell == null) return;

            bool isNotEmptyRow = false;
            foreach (DataGridViewCell c in sender.CurrentRow.Cells)
            {
                if (c.Value != null && !c.Value.ToString().Trim().Equals(""))
                {
                    isNotEmptyRow = true;
                    break;
                }
            }

            if (isNotEmptyRow && alert.showDialog("Bạn có muốn xóa bản ghi này không?",
                               alertStyle.YesNo) == DialogResult.No)
                return;
            // The key is queued even when it is 0 or blank; Delete_FD2 ignores such keys at save
            // time.
            _ListKeyDeleted.Add(sender.CurrentRow.Cells["UNIQUEID"].Value);

            int i, j;
            // Each branch removes the current row and then selects a nearby cell in the same
            // column. With 5 rows and index 3 current, row 3, the old last row, becomes current.
            // Removing the last of exactly 2 rows selects row 0. Removing the last of more rows
            // selects the row above. Any other row is removed by index, and the row that moves up
            // into its place is selected if any rows remain.
            if (sender.CurrentRow.Index == sender.Rows.Count - 2 && sender.Rows.Count > 2)
            {
                i = sender.CurrentCell.RowIndex;
                j = sender.CurrentCell.ColumnIndex;

                sender.Rows.Remove(sender.CurrentRow);
                sender.CurrentCell = null;
                sender.CurrentCell = sender.Rows[i].Cells[j];
            }
            else if (sender.CurrentRow.Index == sender.Rows.Count - 1 && sender.Rows.Count == 2)
            {
                i = sender.CurrentCell.RowIndex;
                j = sender.CurrentCell.ColumnIndex;

                sender.Rows.Remove(sender.CurrentRow);
                sender.CurrentCell = null;
                sender.CurrentCell = sender.Rows[i - 1].Cells[j];
            }
            else if (sender.CurrentRow.Index == sender.Rows.Count - 1 && sender.Rows.Count > 2)
            {
                i = sender.CurrentCell.RowIndex;
                j = sender.CurrentCell.ColumnIndex;

                sender.Rows.Remove(sender.CurrentRow);
                sender.CurrentCell = null;
                sender.CurrentCell = sender.Rows[i - 1].Cells[j];
            }
            else
            {
                i = sender.CurrentCell.RowIndex;
                j = sender.CurrentCell.ColumnIndex;

                sender.Rows.RemoveAt(i);
                if (sender.Rows.Count > 0)
                    sender.CurrentCell = sender.Rows[i].Cells[j];
            }
            sender.Refresh();
        }

        /// <summary>
        /// Adds a row through the grid's own addNewRow and moves to it. The new row then copies
        /// every read-only column value from row 0, so fixed report values match across rows.
        /// </summary>
        private void addNewRowToDgr(IFS2008_DataGridView dgr)
        {
            dgr.addNewRow();
            // A UNIQUEID of 0 marks the row for insert on save. With only one row this is skipped,
            // and its blank UNIQUEID is treated the same way.
            if (dgr.Rows.Count > 1)
            {
                dgr.selectNextCell(dgr.Columns["COLUMNS_ID"].Index, dgr.Rows.Count - 1);
                dgr.CurrentRow.Cells["UNIQUEID"].Value = 0; //add Uniqueid
            }

            // Binding filled fixed values only into rows that existed then, so the first row added
            // to an empty grid applies DM_BAOCAO and TK_TUDONG values now.
            if (dgr.Rows.Count == 1)
            {
                this.DgrFD_2_ReadOnlyColumns(GetTable_DM_BaoCao(keyValue));
                this.DgrFD_2_ReadOnlyColumnsTheoTK_TUDONG();
            }

            for (int i = 0; i < dgrFD_2.Columns.Count; i++)
            {
                if (dgrFD_2.Columns[i].ReadOnly)
                {
                    string columnName = dgrFD_2.Columns[i].Name;
                    dgrFD_2.CurrentRow.Cells[columnName].Value = dgrFD_2.Rows[0].Cells[columnName].Value;
                }
            }
        }
        #endregion

        #region Hotro giao dien
        private DataGridViewCellStyle GetStyleChekboxColumn()
        {
            DataGridViewCellStyle dcs = new DataGridViewCellStyle();
            dcs.Alignment = DataGridViewContentAlignment.MiddleCenter;
            return dcs;
        }
        /// <summary>
        /// Red text marks columns whose values the report fixes; those cells are read-only and are
        /// not saved.
        /// </summary>
        private DataGridViewCellStyle GetCellStyleReadOnly()
        {
            DataGridViewCellStyle dcs = new DataGridViewCellStyle();
            dcs.ForeColor = System.Drawing.Color.Red;
            return dcs;
        }

        #endregion

        /// <summary>
        /// Copies a combo choice into its hidden stored column; this is the reverse of the copy
        /// done in timer1_Tick. A cleared combo stores 0 for CONG_TRU and 1 for NGUON_SL and
        /// THOI_GIAN. Header-row events with RowIndex -1 are ignored.
        /// </summary>
        private void dgrFD_2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (dgrFD_2.Columns[e.ColumnIndex].Name == "CONG_TRU2")
            {
                if (dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU2"].Value == null)
                    dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU"].Value = 0;
                else
                    dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU"].Value = dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU2"].Value;
            }
            else if (dgrFD_2.Columns[e.ColumnIndex].Name == "NGUON_SL2")
            {
                if (dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL2"].Value == null)
                    dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL"].Value = 1;
                else
                    dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL"].Value = dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL2"].Value;
            }
            if (dgrFD_2.Columns.Contains("THOI_GIAN2") && dgrFD_2.Columns[e.ColumnIndex].Name == "THOI_GIAN2")
            {
                if (dgrFD_2.Rows[e.RowIndex].Cells["THOI_GIAN2"].Value == null)
                    dgrFD_2.Rows[e.RowIndex].Cells["THOI_GIAN"].Value = 1;
                else
                    dgrFD_2.Rows[e.RowIndex].Cells["THOI_GIAN"].Value = dgrFD_2.Rows[e.RowIndex].Cells["THOI_GIAN2"].Value;
            }
        }

        /// <summary>
        /// A NGUON_SL2 value that is not one of the list's NGUONSL_ID items raises this event. Only
        /// that column's error is cancelled; other columns are passed through as they are.
        /// </summary>
        private void dgrFD_2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (dgrFD_2.Columns[e.ColumnIndex].Name == "NGUON_SL2")
            {
                e.Cancel = true;
            }
        }
        private void timKiemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.dgrFD_2_TimKiemTrenCot();
        }

        /// <summary>
        /// Same lookup as the Ctrl+F path in ProcessCmdKey, reached from the context menu. It does
        /// not require edit mode, but Opening enables the menu item only for an editable MA cell,
        /// so CurrentCell is set here.
        /// </summary>
        private void dgrFD_2_TimKiemTrenCot()
        {
            string colName = dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name;
            if (colName == "TKNB_NO" || colName == "TKNB_CO")
                colName = "MA_TK";
            if (colName == "MA_NNVON" || colName == "MA_NNVON2")
                colName = "MA_NVON";
            if (colName.Substring(0, 2) == "MA")
            {
                string SQLWhereType = string.Empty;
                string _columnName = colName;
                switch (_columnName)
                {
                    case "MA_LOAI":
                        _columnName = "MA_LOAIKHOAN"; break;
                    case "MA_TKDU":
                        _columnName = "MA_TK"; break;
                    case "MA_MUC":
                        _columnName = "MA_KMCP";
                        SQLWhereType = "where \"SPLITS\" = 'true'";
                        break;
                    case "MA_TMUC":
                        _columnName = "MA_KMCP";
                        SQLWhereType = "where \"SPLITS\" = 'false'";
                        break;
                    case "MA_KMCP":
                        SQLWhereType = "where \"SPLITS\" = 'false'";
                        break;
                    case "MA_NDTPN":
                        _columnName = "MA_DTPN";
                        SQLWhereType = "where \"SPLITS\" = 'true'";
                        break;
                    case "MA_NDTTH":
                        _columnName = "MA_DTTH";
                        SQLWhereType = "where \"SPLITS\" = 'true'";
                        break;
                    case "MA_NLQ2":
                        _columnName = "MA_LQ2";
                        SQLWhereType = "where \"SPLITS\" = 'true'";
                        break;
                }
                string _tableName = "DM" + _columnName.Substring(2);
                string _columnCode = _columnName;
                string _columnName2 = "TEN" + _columnName.Substring(2);
                if (_tableName == "DM_VTU") _tableName = "DM_HHOA";
                string sql = "select \"" + _columnCode.Replace("MA_CTGS","SO_CTGS") + "\", \"" + _columnName2 + "\" from \"" + _tableName + "\" " + SQLWhereType;
                if (dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name == "MA_LOAIKHOAN")
                    sql = sql + " where \"MA_LOAI\" <> '' and \"MA_LOAI\" notnull";
                if (dgrFD_2.Columns[dgrFD_2.CurrentCell.ColumnIndex].Name == "MA_LOAI")
                    sql = sql + " where \"MA_LOAI\" = '' or \"MA_LOAI\" isnull";
                DataTable dtData;
                try
                {
                    dtData = frm.m_getData.GetDataTableBySql(sql);
                }
                catch (Exception ex)
                {
                    WELTADOR.ExceptionHandler.Process(ex);
                    // On a failed query the error goes to the shared handler and no dialog opens.
                    return;
                }
                Hashtable htHeaderTextMapper = new Hashtable();
                if (frmParent.m_htHeaderDgr_vi[_columnCode].ToString() != "")
                    htHeaderTextMapper.Add(_columnCode, frmParent.m_htHeaderDgr_vi[_columnCode].ToString());
                else
                    htHeaderTextMapper.Add(_columnCode, _columnCode);
                if (frmParent.m_htHeaderDgr_vi[_columnName2].ToString() != "")
                    htHeaderTextMapper.Add(_columnName2, frmParent.m_htHeaderDgr_vi[_columnName2].ToString());
                else
                    htHeaderTextMapper.Add(_columnName2, _columnName2);
                Hashtable htSizeMapper = new Hashtable();
                htSizeMapper.Add(_columnCode, 100);
                htSizeMapper.Add(_columnName2, 250);
                frmSearch2 frmSearch = new frmSearch2(dtData, htHeaderTextMapper, htSizeMapper, _columnCode, _columnName2);
                frmSearch.m_blShowCheckbox = true;
                frmSearch.SelectChangerEventArgs += new SelectChangerEventHandler(frmSearch_SelectChangerEventArgs);
                dgrFD_2.EndEdit();
                frmSearch.ShowDialog();
                dgrFD_2.BeginEdit(false);
            }
        }

        /// <summary>
        /// The visible save button. It runs the same SaveData path as the hidden btnThoat.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for designer-created components; Dispose releases it.
        /// </summary>
        private IContainer components;
        private IFS2008_Label lblTenCot;
        private IFS2008_DataGridView dgrFD_2;
        private IFS2008_ContextMenuStrip ctmnuDgrFD2;
        private ToolStripMenuItem themDongToolStripMenuItem1;
        private ToolStripMenuItem xoaDongToolStripMenuItem1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem sapXepToolStripMenuItem;
        private IFS2008_ButtonText btnThoat;
        private IFS2008_ButtonText btnThemDong;
        private IFS2008_ButtonText btnXoaDong;
        private IFS2008_Label ifS2008_Label1;
        private ToolStripMenuItem timKiemToolStripMenuItem;
        private IFS2008_ButtonText btnSave;

        /// <summary>
        /// Releases the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the grid, menu and button events. With AllowUserToAddRows
        /// off, rows are added only through addNewRow, the + button or the menu. Full-row selection
        /// with MultiSelect off gives copy a single SelectedRows[0]. The Load handler is attached
        /// here, which is what starts the bind sequence.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.lblTenCot = new IFS2008_Label();
            this.dgrFD_2 = new IFS2008_DataGridView();
            this.ctmnuDgrFD2 = new IFS2008_ContextMenuStrip();
            this.themDongToolStripMenuItem1 = new ToolStripMenuItem();
            this.xoaDongToolStripMenuItem1 = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.sapXepToolStripMenuItem = new ToolStripMenuItem();
            this.timKiemToolStripMenuItem = new ToolStripMenuItem();
            this.btnThoat = new IFS2008_ButtonText();
            this.btnThemDong = new IFS2008_ButtonText();
            this.btnXoaDong = new IFS2008_ButtonText();
            this.ifS2008_Label1 = new IFS2008_Label();
            this.btnSave = new IFS2008_ButtonText();
            ((ISupportInitialize)(this.dgrFD_2)).BeginInit();
            this.ctmnuDgrFD2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTenCot
            // 
            this.lblTenCot.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTenCot.app1 = null;
            this.lblTenCot.AutoSize = true;
            this.lblTenCot.currHeight = 0;
            this.lblTenCot.currWidth = 0;
            this.lblTenCot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenCot.Location = new System.Drawing.Point(56, 405);
            this.lblTenCot.Name = "lblTenCot";
            this.lblTenCot.NewFont = null;
            this.lblTenCot.NewSize = 0F;
            this.lblTenCot.Size = new System.Drawing.Size(47, 13);
            this.lblTenCot.TabIndex = 27;
            this.lblTenCot.Text = "Tên cột:";
            // 
            // dgrFD_2
            // 
            this.dgrFD_2.AcceptLostfocus = true;
            this.dgrFD_2.AllowUserToAddRows = false;
            this.dgrFD_2.AllowUserToDeleteRows = false;
            this.dgrFD_2.AllowUserToResizeRows = false;
            this.dgrFD_2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrFD_2.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgrFD_2.booAllowAddRowByHotKey = true;
            this.dgrFD_2.booAllowAutoAddRows = true;
            this.dgrFD_2.booAllowDeleteValueOnCell = true;
            this.dgrFD_2.booAllowSelectNextCellWhenReadonly = true;
            this.dgrFD_2.booEnableSaveWidthColumn = true;
            this.dgrFD_2.booKeepFootRow = false;
            this.dgrFD_2.ClearNumberFormatCols = false;
            this.dgrFD_2.ColReadonlyName = "READONLY";
            this.dgrFD_2.ColSplitsName = "SPLITS";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgrFD_2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrFD_2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrFD_2.ContextMenuStrip = this.ctmnuDgrFD2;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 216, 228, 248);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgrFD_2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgrFD_2.GridColor = System.Drawing.Color.FromArgb(255, 61, 149, 255);
            this.dgrFD_2.isBeginEdit = false;
            this.dgrFD_2.IsChildDGV = false;
            this.dgrFD_2.Location = new System.Drawing.Point(3, 3);
            this.dgrFD_2.MultiSelect = false;
            this.dgrFD_2.Name = "dgrFD_2";
            this.dgrFD_2.RowHeadersVisible = false;
            this.dgrFD_2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgrFD_2.Size = new System.Drawing.Size(884, 388);
            this.dgrFD_2.TabIndex = 22;
            this.dgrFD_2.CellValueChanged += new DataGridViewCellEventHandler(this.dgrFD_2_CellValueChanged);
            this.dgrFD_2.RowEnter += new DataGridViewCellEventHandler(this.dgrFD_2_RowEnter);
            this.dgrFD_2.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgrFD_2_CellValidating);
            this.dgrFD_2.DataError += new DataGridViewDataErrorEventHandler(this.dgrFD_2_DataError);
            this.dgrFD_2.CellEnter += new DataGridViewCellEventHandler(this.dgrFD_2_CellEnter);
            // 
            // ctmnuDgrFD2
            // 
            this.ctmnuDgrFD2.Items.AddRange(new ToolStripItem[] {
            this.themDongToolStripMenuItem1,
            this.xoaDongToolStripMenuItem1,
            this.copyToolStripMenuItem,
            this.sapXepToolStripMenuItem,
            this.timKiemToolStripMenuItem});
            this.ctmnuDgrFD2.Name = "ifS2008_ContextMenuStrip1";
            this.ctmnuDgrFD2.Size = new System.Drawing.Size(139, 114);
            this.ctmnuDgrFD2.Opening += new CancelEventHandler(this.ctmnuDgrFD2_Opening);
            // 
            // themDongToolStripMenuItem1
            // 
            this.themDongToolStripMenuItem1.Name = "themDongToolStripMenuItem1";
            this.themDongToolStripMenuItem1.Size = new System.Drawing.Size(138, 22);
            this.themDongToolStripMenuItem1.Text = "Thêm dòng";
            this.themDongToolStripMenuItem1.Click += new EventHandler(this.themDongToolStripMenuItem1_Click);
            // 
            // xoaDongToolStripMenuItem1
            // 
            this.xoaDongToolStripMenuItem1.Name = "xoaDongToolStripMenuItem1";
            this.xoaDongToolStripMenuItem1.Size = new System.Drawing.Size(138, 22);
            this.xoaDongToolStripMenuItem1.Text = "Xóa dòng";
            this.xoaDongToolStripMenuItem1.Click += new EventHandler(this.xoaDongToolStripMenuItem1_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // sapXepToolStripMenuItem
            // 
            this.sapXepToolStripMenuItem.Name = "sapXepToolStripMenuItem";
            this.sapXepToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.sapXepToolStripMenuItem.Text = "Sắp xếp";
            this.sapXepToolStripMenuItem.Click += new EventHandler(this.sapXepToolStripMenuItem_Click);
            // 
            // timKiemToolStripMenuItem
            // 
            this.timKiemToolStripMenuItem.Name = "timKiemToolStripMenuItem";
            this.timKiemToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.timKiemToolStripMenuItem.Text = "Tìm kiếm";
            this.timKiemToolStripMenuItem.Click += new EventHandler(this.timKiemToolStripMenuItem_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnThoat.app1 = null;
            this.btnThoat.currHeight = 0;
            this.btnThoat.currWidth = 0;
            this.btnThoat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThoat.Location = new System.Drawing.Point(812, 397);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.NewFont = null;
            this.btnThoat.NewSize = 0F;
            this.btnThoat.Size = new System.Drawing.Size(75, 23);
            this.btnThoat.TabIndex = 25;
            this.btnThoat.Text = "Á&p dụng";
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Visible = false;
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);
            // 
            // btnThemDong
            // 
            this.btnThemDong.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnThemDong.app1 = null;
            this.btnThemDong.currHeight = 0;
            this.btnThemDong.currWidth = 0;
            this.btnThemDong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThemDong.Location = new System.Drawing.Point(893, 3);
            this.btnThemDong.Name = "btnThemDong";
            this.btnThemDong.NewFont = null;
            this.btnThemDong.NewSize = 0F;
            this.btnThemDong.Size = new System.Drawing.Size(30, 23);
            this.btnThemDong.TabIndex = 23;
            this.btnThemDong.Text = "+";
            this.btnThemDong.UseVisualStyleBackColor = true;
            this.btnThemDong.Click += new EventHandler(this.btnThemDong_Click);
            // 
            // btnXoaDong
            // 
            this.btnXoaDong.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnXoaDong.app1 = null;
            this.btnXoaDong.currHeight = 0;
            this.btnXoaDong.currWidth = 0;
            this.btnXoaDong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXoaDong.Location = new System.Drawing.Point(894, 32);
            this.btnXoaDong.Name = "btnXoaDong";
            this.btnXoaDong.NewFont = null;
            this.btnXoaDong.NewSize = 0F;
            this.btnXoaDong.Size = new System.Drawing.Size(29, 23);
            this.btnXoaDong.TabIndex = 24;
            this.btnXoaDong.Text = "-";
            this.btnXoaDong.UseVisualStyleBackColor = true;
            this.btnXoaDong.Click += new EventHandler(this.btnXoaDong_Click);
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(3, 405);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(47, 13);
            this.ifS2008_Label1.TabIndex = 26;
            this.ifS2008_Label1.Text = "Tên cột:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(6, 427);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 208;
            this.btnSave.Text = "&Lưu";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ucKhaiBaoChiTieuType2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgrFD_2);
            this.Controls.Add(this.btnThemDong);
            this.Controls.Add(this.lblTenCot);
            this.Controls.Add(this.btnXoaDong);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.ifS2008_Label1);
            this.Name = "ucKhaiBaoChiTieuType2";
            this.Size = new System.Drawing.Size(926, 454);
            this.Load += new EventHandler(this.ucKhaiBaoChiTieuType2_Load);
            ((ISupportInitialize)(this.dgrFD_2)).EndInit();
            this.ctmnuDgrFD2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
