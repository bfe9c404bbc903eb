/*
 * Edits the FD_2 rows that belong to one FD_1 record of the current report key, in a grid bound
 * through an NpgsqlDataAdapter. On Load the control takes the key from the frmDinhDangBieu three
 * parents up. It loads the FD_FLD captions, then finds or creates the FD_1 row with MA_SO '01' and
 * binds the FD_2 rows whose FR_KEY matches. The combo columns NGUON_SL2 and CONG_TRU2 stand in for
 * the hidden integer columns NGUON_SL and CONG_TRU: a timer copies stored values into the combos,
 * and CellValueChanged copies user choices back. SaveData writes changes through the adapter,
 * giving new rows UNIQUEID and FR_KEY values first; Ctrl+F in an MA column opens a lookup dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Npgsql;

namespace DynamicReport {
    /// <summary>
    /// Load reaches its host through Parent.Parent.Parent with an "as" cast, so the control must
    /// sit three levels below a frmDinhDangBieu; otherwise frm is null and the first use of frm
    /// throws NullReferenceException.
    /// </summary>
    public class ucKhaiBaoChiTieuType1 : UserControl {
        /// <summary>
        /// Starts as "B10_KC" from the constructor and is replaced on Load by the host's key; it is
        /// quoted into the FD_1 and FD_FLD queries with single quotes doubled.
        /// </summary>
        public object keyValue;
        private object reportType;
        private frmDinhDangBieu frm;
        /// <summary>
        /// Set only at the end of Load, so CellEnter does nothing while the grid is being bound.
        /// </summary>
        private bool bLoaded;
        /// <summary>
        /// Holds the same DataTable that is the grid's DataSource after BindDgrFD_2.
        /// </summary>
        private DataTable dtFD2;
        private DataTable dtHinhThucCapVon;
        /// <summary>
        /// PR_KEY of the FD_1 row being edited; SaveData and GetHashtableFD2 pass it through
        /// int.Parse into FR_KEY, so it must hold integer text.
        /// </summary>
        private object keyFD1;
        /// <summary>
        /// False until the first timer tick finishes; the next tick that sees it true stops the
        /// timer. Callers reset it to false before calling timer1_Tick with a null sender, because
        /// when it is true the tick calls Stop on the sender.
        /// </summary>
        private bool isLoadCbo;
        /// <summary>
        /// True only while the sort menu item sorts the grid, so RowEnter skips its caption lookup
        /// for the rows that move.
        /// </summary>
        private bool isSortting;
        /// <summary>
        /// FD_FLD rows for the report key, searched by FIELD_ID in RowEnter to build the column
        /// caption label.
        /// </summary>
        private DataTable dtFD_FLD;
        /// <summary>
        /// Created in BindDgrFD_2 and kept, with ds, so SaveData can write the table "TB" back
        /// through the same select.
        /// </summary>
        private NpgsqlDataAdapter adt;
        private DataSet ds;
        private IContainer components;
        private IFS2008_DataGridView dgrFD_2;
        private IFS2008_ButtonText btnThoat;
        private IFS2008_ButtonText btnXoaDong;
        private IFS2008_ButtonText btnThemDong;
        private IFS2008_Label lblTenCot;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_ContextMenuStrip ctmnuDgrFD2;
        private ToolStripMenuItem themDongToolStripMenuItem1;
        private ToolStripMenuItem xoaDongToolStripMenuItem1;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem sapXepToolStripMenuItem;

        /// <summary>
        /// Sets a default key only; the real key and all data arrive in the Load handler.
        /// </summary>
        public ucKhaiBaoChiTieuType1() {
            this.keyValue = "B10_KC";
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles only Ctrl+F while the current cell is being edited; every other key, or a column
        /// whose name does not start with "MA", goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (this.dgrFD_2.CurrentCell == null)
                return base.ProcessCmdKey(ref msg, keyData);
            if (!this.dgrFD_2.CurrentCell.IsInEditMode)
                return base.ProcessCmdKey(ref msg, keyData);
            if (keyData != (Keys.Control | Keys.F))
                return base.ProcessCmdKey(ref msg, keyData);
            string str1 = this.dgrFD_2.Columns[this.dgrFD_2.CurrentCell.ColumnIndex].Name;
            // TKNB_NO and TKNB_CO look up the same list as MA_TK.
            if (str1 == "TKNB_NO" || str1 == "TKNB_CO")
                str1 = "MA_TK";
            if (str1.Substring(0, 2) != "MA")
                return base.ProcessCmdKey(ref msg, keyData);
            string str2 = str1;
            // MA_TKDU also maps to MA_TK, so the lookup below reads the same table for it.
            if (str2 == "MA_TKDU")
                str2 = "MA_TK";
            // Builds the lookup names from the column suffix; for MA_CHUONG the table is
            // DM_CHUONG, the code column MA_CHUONG and the name column TEN_CHUONG.
            string str3 = "DM" + str2.Substring(2);
            string str4 = str2;
            string str5 = "TEN" + str2.Substring(2);
            DataTable dataTableBySql = this.frm.m_getData.GetDataTableBySql("select \"" + str4 + "\", \"" + str5 + "\" from \"" + str3 + "\"");
            Hashtable hashtable1 = new Hashtable();
            Hashtable hashtable2;
            // Takes dialog header captions from frmParent.m_htHeaderDgr_vi, falling back to the
            // raw column name when the caption is empty; hashtable2 is only a second reference to
            // hashtable1.
            if (frmParent.m_htHeaderDgr_vi[str4].ToString() != "") {
                hashtable1.Add(str4, frmParent.m_htHeaderDgr_vi[str4].ToString());
            } else {
                hashtable2 = hashtable1;
                hashtable2.Add(str4, str4);
            }
            if (frmParent.m_htHeaderDgr_vi[str5].ToString() != "") {
                hashtable1.Add(str5, frmParent.m_htHeaderDgr_vi[str5].ToString());
            } else {
                hashtable2 = hashtable1;
                hashtable2.Add(str5, str5);
            }
            Hashtable hashtable3 = new Hashtable();
            // Dialog column widths: 100 for the code column and 250 for the name column.
            hashtable3.Add(str4, 100);
            hashtable3.Add(str5, 250);
            frmSearch2 fs = new frmSearch2(dataTableBySql, hashtable1, hashtable3, str4, str5);
            fs.SelectChangerEventArgs += new SelectChangerEventHandler(this.frmSearch_SelectChangerEventArgs);
            // The edit is ended before the modal dialog so the handler can write
            // CurrentCell.Value, then restarted so the user stays in the cell; returning true
            // marks Ctrl+F as handled.
            this.dgrFD_2.EndEdit();
            fs.ShowDialog();
            this.dgrFD_2.BeginEdit(false);
            return true;
        }

        /// <summary>
        /// Joins the selected IDs with ", " and cuts the trailing separator, so IDs "01" and "02"
        /// give "01, 02", which is written into the cell that was being edited.
        /// </summary>
        private void frmSearch_SelectChangerEventArgs(ArrayList SelectedIDs) {
            string str = "";
            foreach (object selectedID in SelectedIDs)
                str = str + selectedID.ToString() + ", ";
            this.dgrFD_2.CurrentCell.Value = (object)str.Substring(0, str.Length - 2);
        }

        /// <summary>
        /// The order matters: frm must be set before any query, FD_FLD must load before rows are
        /// entered, and bLoaded is set after binding. The timer then fills the combo columns once
        /// the grid has been shown.
        /// </summary>
        private void ucKhaiBaoChiTieuType1_Load(object sender, EventArgs e) {
            this.frm = this.Parent.Parent.Parent as frmDinhDangBieu;
            this.keyValue = (object)this.frm.keyValue;
            this.BindTableFD_FLD();
            this.BindDgrFD_2();
            this.dgrFD_2.colNameSoSanh = "SO_SANH";
            this.bLoaded = true;
            Timer timer = new Timer()
            {
                Interval = 500
            };
            timer.Tick += new EventHandler(this.timer1_Tick);
            timer.Start();
        }

        /// <summary>
        /// Copies each row's NGUON_SL into NGUON_SL2 and CONG_TRU into CONG_TRU2. When the unboxing
        /// cast fails, for example on DBNull or a non-int value, the combos get 1 and 0 instead.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // The stop check comes before the loop, so the tick that stops the timer still
            // refreshes every row once more.
            if (this.isLoadCbo)
                (sender as Timer).Stop();
            for (int index = 0; index < this.dgrFD_2.Rows.Count; ++index) {
                try {
                    this.dgrFD_2.Rows[index].Cells["NGUON_SL2"].Value = (object)(int)this.dgrFD_2.Rows[index].Cells["NGUON_SL"].Value;
                } catch {
                    this.dgrFD_2.Rows[index].Cells["NGUON_SL2"].Value = (object)1;
                }
                try {
                    this.dgrFD_2.Rows[index].Cells["CONG_TRU2"].Value = (object)(int)this.dgrFD_2.Rows[index].Cells["CONG_TRU"].Value;
                } catch {
                    this.dgrFD_2.Rows[index].Cells["CONG_TRU2"].Value = (object)0;
                }
            }
            this.isLoadCbo = true;
        }

        /// <summary>
        /// Puts every entered cell into edit mode and drops down the list of combo cells, so a
        /// choice needs one click.
        /// </summary>
        private void dgrFD_2_CellEnter(object sender, DataGridViewCellEventArgs e) {
            if (!this.bLoaded)
                return;
            this.dgrFD_2.BeginEdit(false);
            if (this.dgrFD_2.CurrentCell.GetType() != typeof(DataGridViewComboBoxCell))
                return;
            (this.dgrFD_2.EditingControl as ComboBox).DroppedDown = true;
        }

        /// <summary>
        /// Shows the caption of the FD_FLD field that matches the row's COLUMNS_ID in lblTenCot.
        /// </summary>
        private void dgrFD_2_RowEnter(object sender, DataGridViewCellEventArgs e) {
            if (this.isSortting)
                return;
            string str1 = "";
            int result = 0;
            try {
                // A null COLUMNS_ID throws in ToString and is caught, and non-numeric text makes
                // TryParse give 0; both leave result at 0 and clear the label.
                int.TryParse(this.dgrFD_2.Rows[e.RowIndex].Cells["COLUMNS_ID"].Value.ToString(), out result);
            } catch {
            }
            if (result <= 0) {
                this.lblTenCot.Text = "";
            } else {
                string str2 = "";
                // Pads to two digits, so COLUMNS_ID 7 looks up FIELD_ID 'C07' and 12 looks up
                // 'C12'.
                string str3 = result >= 10 ? result.ToString() : "0" + result.ToString();
                DataRow[] dataRowArray = this.dtFD_FLD.Select("FIELD_ID = 'C" + str3 + "'");
                // With no matching field the label keeps the text of the previous row.
                if (dataRowArray.Length == 0)
                    return;
                string str4 = dataRowArray[0]["FIELD_CAP"].ToString();
                // Caption parts are joined with "/", with blank group captions skipped; FIELD_CAP
                // "A" with GRP1_CAP "B" and an empty GRP2_CAP shows "A/B".
                if (dataRowArray[0]["GRP1_CAP"].ToString().Trim().Length > 0)
                    str4 = str4 + "/" + dataRowArray[0]["GRP1_CAP"].ToString();
                if (dataRowArray[0]["GRP2_CAP"].ToString().Trim().Length > 0)
                    str4 = str4 + "/" + dataRowArray[0]["GRP2_CAP"].ToString();
                this.lblTenCot.Text = str4;
            }
        }

        /// <summary>
        /// Checks only SO_SANH cells that are still in edit mode. EndEdit first commits the typed
        /// text so the cell value can be passed to KiemTraBieuThucSoSanh; a failed check cancels
        /// leaving the cell and shows an alert.
        /// </summary>
        private void dgrFD_2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            IFS2008_DataGridView ifS2008DataGridView = sender as IFS2008_DataGridView;
            if (!ifS2008DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode)
                return;
            if (ifS2008DataGridView.Columns[e.ColumnIndex].Name == "SO_SANH") {
                ifS2008DataGridView.EndEdit();
                if (ifS2008DataGridView.KiemTraBieuThucSoSanh(ifS2008DataGridView.Rows[e.RowIndex].Cells["SO_SANH"].Value.ToString()))
                    return;
                e.Cancel = true;
                alert.showDialog("Biểu thức so sánh sai", alertStyle.OK);
            }
        }

        /// <summary>
        /// Saves through SaveData; SaveData is public so the host can also call it directly.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e) {
            this.SaveData();
        }

        private void btnThemDong_Click(object sender, EventArgs e) {
            this.addNewRowToDgr(this.dgrFD_2);
        }

        private void btnXoaDong_Click(object sender, EventArgs e) {
            this.deleteRowOnDgrDetail(this.dgrFD_2);
        }

        /// <summary>
        /// Delete and copy need a current row and cell; add and sort stay enabled.
        /// </summary>
        private void ctmnuDgrFD2_Opening(object sender, CancelEventArgs e) {
            if (this.dgrFD_2.CurrentRow == null || this.dgrFD_2.CurrentCell == null) {
                ((ToolStrip)this.ctmnuDgrFD2).Items["xoaDongToolStripMenuItem1"].Enabled = false;
                ((ToolStrip)this.ctmnuDgrFD2).Items["copyToolStripMenuItem"].Enabled = false;
            } else {
                ((ToolStrip)this.ctmnuDgrFD2).Items["xoaDongToolStripMenuItem1"].Enabled = true;
                ((ToolStrip)this.ctmnuDgrFD2).Items["copyToolStripMenuItem"].Enabled = true;
            }
        }

        /// <summary>
        /// Appends a copy of the first selected row. The copy loop writes into SelectedRows[0], so
        /// it relies on selectNextCell having selected the new last row; UNIQUEID is then reset to
        /// 0 so the copy counts as a new record.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
            DataGridViewRow selectedRow = this.dgrFD_2.SelectedRows[0];
            this.dgrFD_2.addNewRow();
            this.dgrFD_2.selectNextCell(0, this.dgrFD_2.Rows.Count - 1);
            for (int index = 0; index < this.dgrFD_2.Columns.Count; ++index)
                this.dgrFD_2.SelectedRows[0].Cells[index].Value = selectedRow.Cells[index].Value;
            this.dgrFD_2.SelectedRows[0].Cells["UNIQUEID"].Value = (object)0;
        }

        /// <summary>
        /// NGUON_SL2 and CONG_TRU2 have no bound data column, so their values do not move with the
        /// sorted rows; the combos are refilled from the hidden columns right after sorting.
        /// </summary>
        private void sapXepToolStripMenuItem_Click(object sender, EventArgs e) {
            this.isSortting = true;
            this.dgrFD_2.Sort(this.dgrFD_2.Columns["COLUMNS_ID"], ListSortDirection.Ascending);
            this.isLoadCbo = false;
            this.timer1_Tick((object)null, (EventArgs)null);
            this.isSortting = false;
        }

        private void themDongToolStripMenuItem1_Click(object sender, EventArgs e) {
            this.btnThemDong_Click((object)null, (EventArgs)null);
        }

        private void xoaDongToolStripMenuItem1_Click(object sender, EventArgs e) {
            this.btnXoaDong_Click((object)null, (EventArgs)null);
        }

        /// <summary>
        /// Inserts the source combo at index 1, listing NGUON_SL rows by TEN_GOI with NGUONSL_ID as
        /// value. The Contains guard means a second call adds nothing.
        /// </summary>
        private void AddCboNguonSoLieu() {
            if (this.dgrFD_2.Columns.Contains("NGUON_SL2"))
                return;
            this.dgrFD_2.Columns.Insert(1, (DataGridViewColumn)new DataGridViewComboBoxColumn()
            {
                DataSource = (object)this.GetNguonSoLieuAsDataTable(),
                DisplayMember = "TEN_GOI",
                ValueMember = "NGUONSL_ID",
                Name = "NGUON_SL2"
            });
        }

        /// <summary>
        /// Builds a fixed two-item list for the CONG_TRU2 combo, with values 0 and 1. MA is typed
        /// Int32, so the "0" and "1" strings are converted and match the int values the timer
        /// writes.
        /// </summary>
        private void AddCboCongTru() {
            if (this.dgrFD_2.Columns.Contains("CONG_TRU2"))
                return;
            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("MA", Type.GetType("System.Int32"));
            dataTable.Columns.Add("TEN");
            dataTable.PrimaryKey = new DataColumn[1]{ dataTable.Columns["MA"] };
            DataRow row1 = dataTable.NewRow();
            row1["MA"] = (object)"0";
            row1["TEN"] = (object)"Cộng vào";
            dataTable.Rows.Add(row1);
            DataRow row2 = dataTable.NewRow();
            row2["MA"] = (object)"1";
            row2["TEN"] = (object)"Trừ đi";
            dataTable.Rows.Add(row2);
            comboBoxColumn.DataSource = (object)dataTable;
            comboBoxColumn.DisplayMember = "TEN";
            comboBoxColumn.ValueMember = "MA";
            comboBoxColumn.Name = "CONG_TRU2";
            this.dgrFD_2.Columns.Insert(2, (DataGridViewColumn)comboBoxColumn);
        }

        /// <summary>
        /// Inserts a combo for DM_HTCV before the last column; GetHashtableFD2 reads MA_HTCV from
        /// this MA_HTCV2 column.
        /// </summary>
        private void AddCboHinhThucCapVon() {
            if (this.dgrFD_2.Columns.Contains("MA_HTCV2"))
                return;
            this.dgrFD_2.Columns.Insert(this.dgrFD_2.Columns.Count - 1, (DataGridViewColumn)new DataGridViewComboBoxColumn()
            {
                DataSource = (object)this.GetHinhThucCapVonAsDataTable(),
                DisplayMember = "TEN_HTCV",
                ValueMember = "MA_HTCV",
                Name = "MA_HTCV2"
            });
        }

        /// <summary>
        /// Looks up PR_KEY of the FD_1 row with MA_SO '01' for the report key. When none exists, it
        /// gets a new key from the getprkey procedure (parameters $1 = PR_KEY, $2 = FD_1), inserts
        /// the FD_1 row and binds with that key.
        /// </summary>
        private void BindDgrFD_2() {
            string sql = "SELECT \"PR_KEY\" FROM \"FD_1\" where \"MA_SO\" = '01' and \"MA_BIEU\" = '" + this.keyValue.ToString().Replace("'", "''") + "'";
            this.frm.m_getData.GetDataTableBySql(sql);
            this.keyFD1 = (object)this.frm.m_getData.GetDataAsString(sql);
            if (this.keyFD1.ToString().Trim().Length == 0) {
                Hashtable htData = new Hashtable();
                htData.Add((object)"MA_BIEU", this.keyValue);
                htData.Add((object)"MA_SO", (object)"01");
                Hashtable htPars = new Hashtable();
                htPars.Add((object)"$2", (object)"FD_1");
                htPars.Add((object)"$1", (object)"PR_KEY");
                int dataAsIntBySp = new CGetData(frmParent.m_strCon).GetDataAsIntBySP("getprkey", htPars);
                htData["PR_KEY"] = (object)dataAsIntBySp;
                this.frm.m_updateData.Insert("FD_1", htData);
                this.keyFD1 = (object)dataAsIntBySp;
            }
            this.BindDgrFD_2(this.keyFD1);
        }

        /// <summary>
        /// An empty key selects "where 1=2", which returns the column schema with no rows, so the
        /// grid still gets all its columns. Rows are ordered by COLUMNS_ID, and the table is mapped
        /// to the name "TB" that SaveData uses.
        /// </summary>
        private void BindDgrFD_2(object keyFD1) {
            string selectCommandText = keyFD1.ToString().Length <= 0 ? "SELECT \"COLUMNS_ID\", \"NGUON_SL\", \"CONG_TRU\", \"MA_TK\", \"MA_TKDU\", \"PHU_DINH\", \"SO_SANH\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_NTN\", \"MA_KMCP\", \"MA_DTPN\", \"MA_DTTH\", \"MA_KCHI\", \"MA_DUAN\", \"MA_HDKT\", \"MA_CPXD\", \"BO_XUNG\", \"TKNB_NO\", \"TKNB_CO\", \"MA_HMCT\", \"MA_HTCV\", \"FR_KEY\", \"UNIQUEID\" FROM \"FD_2\" where 1=2" : "SELECT \"COLUMNS_ID\", \"NGUON_SL\", \"CONG_TRU\", \"MA_TK\", \"MA_TKDU\", \"PHU_DINH\", \"SO_SANH\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_NTN\", \"MA_KMCP\", \"MA_DTPN\", \"MA_DTTH\", \"MA_KCHI\", \"MA_DUAN\", \"MA_HDKT\", \"MA_CPXD\", \"BO_XUNG\", \"TKNB_NO\", \"TKNB_CO\", \"MA_HMCT\", \"MA_HTCV\", \"FR_KEY\", \"UNIQUEID\" FROM \"FD_2\" where \"FR_KEY\" = '" + keyFD1.ToString().Replace("'", "''") + "' order by \"COLUMNS_ID\"";
            this.keyFD1 = keyFD1;
            this.adt = new NpgsqlDataAdapter(selectCommandText, frmParent.m_strCon);
            this.ds = new DataSet();
            this.adt.TableMappings.Add("Table", "TB");
            this.adt.Fill(this.ds, "TB");
            DataTable table = this.ds.Tables["TB"];
            this.dtFD2 = table;
            this.dgrFD_2.DataSource = (object)table;
            // Removing old combo columns lets the AddCbo calls insert fresh ones at indexes 1 and
            // 2 after a rebind; their Contains guards would otherwise skip them.
            if (this.dgrFD_2.Columns.Contains((DataGridViewColumn)this.dgrFD_2.Columns["NGUON_SL2"])) {
                this.dgrFD_2.Columns.Remove(this.dgrFD_2.Columns["NGUON_SL2"]);
                this.dgrFD_2.Columns.Remove(this.dgrFD_2.Columns["CONG_TRU2"]);
            }
            this.dgrFD_2.Columns["UNIQUEID"].Visible = false;
            this.dgrFD_2.Columns["FR_KEY"].Visible = false;
            // The raw integer columns are hidden; users edit them only through the combos, and
            // CellValueChanged keeps them in step.
            this.dgrFD_2.Columns["CONG_TRU"].Visible = false;
            this.dgrFD_2.Columns["NGUON_SL"].Visible = false;
            this.AddCboCongTru();
            this.AddCboNguonSoLieu();
            this.dgrFD_2.Columns["COLUMNS_ID"].Width = 30;
            this.dgrFD_2.Columns["CONG_TRU2"].Width = 80;
            this.dgrFD_2.Columns["NGUON_SL2"].Width = 280;
            this.dgrFD_2.Columns["PHU_DINH"].Width = 70;
            this.dgrFD_2.Columns["BO_XUNG"].Width = 70;
            // The combos show the headers of the hidden columns they replace.
            this.dgrFD_2.Columns["NGUON_SL2"].HeaderText = this.dgrFD_2.Columns["NGUON_SL"].HeaderText;
            this.dgrFD_2.Columns["CONG_TRU2"].HeaderText = this.dgrFD_2.Columns["CONG_TRU"].HeaderText;
        }

        /// <summary>
        /// Fills the grid without data binding by adding one text column per result column and
        /// copying each DataRow's values into a new grid row. PHU_DINH and BO_XUNG become centered
        /// checkbox columns. No adapter or DataSet is set here.
        /// </summary>
        private void BindDgrFD_2_2(object keyFD1) {
            string commandText = keyFD1.ToString().Length <= 0 ? "SELECT \"COLUMNS_ID\", \"NGUON_SL\", \"CONG_TRU\", \"MA_TK\", \"MA_TKDU\", \"PHU_DINH\", \"SO_SANH\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_NTN\", \"MA_KMCP\", \"MA_DTPN\", \"MA_DTTH\", \"MA_KCHI\", \"MA_DUAN\", \"MA_HDKT\", \"MA_CPXD\", \"BO_XUNG\", \"TKNB_NO\", \"TKNB_CO\", \"MA_HMCT\", \"MA_HTCV\", \"FR_KEY\", \"UNIQUEID\" FROM \"FD_2\" where 1=2" : "SELECT \"COLUMNS_ID\", \"NGUON_SL\", \"CONG_TRU\", \"MA_TK\", \"MA_TKDU\", \"PHU_DINH\", \"SO_SANH\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_NTN\", \"MA_KMCP\", \"MA_DTPN\", \"MA_DTTH\", \"MA_KCHI\", \"MA_DUAN\", \"MA_HDKT\", \"MA_CPXD\", \"BO_XUNG\", \"TKNB_NO\", \"TKNB_CO\", \"MA_HMCT\", \"MA_HTCV\", \"FR_KEY\", \"UNIQUEID\" FROM \"FD_2\" where \"FR_KEY\" = '" + keyFD1.ToString().Replace("'", "''") + "' order by \"COLUMNS_ID\"";
            this.keyFD1 = keyFD1;
            DataTable dataTableBySql = this.frm.m_getData.GetDataTableBySql(commandText);
            this.dtFD2 = dataTableBySql;
            for (int index = 0; index < dataTableBySql.Columns.Count; ++index) {
                this.dgrFD_2.Columns.Add(new DataGridViewColumn() {
                    CellTemplate = (DataGridViewCell)new DataGridViewTextBoxCell(),
                    Name = dataTableBySql.Columns[index].ColumnName
                });
            }
            this.dgrFD_2.Columns["PHU_DINH"].CellTemplate = (DataGridViewCell)new DataGridViewCheckBoxCell();
            this.dgrFD_2.Columns["PHU_DINH"].DefaultCellStyle = this.GetStyleChekboxColumn();
            this.dgrFD_2.Columns["BO_XUNG"].CellTemplate = (DataGridViewCell)new DataGridViewCheckBoxCell();
            this.dgrFD_2.Columns["BO_XUNG"].DefaultCellStyle = this.GetStyleChekboxColumn();
            foreach (DataRow row in (InternalDataCollectionBase)dataTableBySql.Rows) {
                object[] numArray = new object[dataTableBySql.Columns.Count];
                for (int columnIndex = 0; columnIndex < dataTableBySql.Columns.Count; ++columnIndex)
                    numArray[columnIndex] = row[columnIndex];
                this.dgrFD_2.Rows.Add(numArray);
            }
            if (this.dgrFD_2.Columns.Contains((DataGridViewColumn)this.dgrFD_2.Columns["NGUON_SL2"])) {
                this.dgrFD_2.Columns.Remove(this.dgrFD_2.Columns["NGUON_SL2"]);
                this.dgrFD_2.Columns.Remove(this.dgrFD_2.Columns["CONG_TRU2"]);
            }
            this.dgrFD_2.Columns["UNIQUEID"].Visible = false;
            this.dgrFD_2.Columns["FR_KEY"].Visible = false;
            this.dgrFD_2.Columns["CONG_TRU"].Visible = false;
            this.dgrFD_2.Columns["NGUON_SL"].Visible = false;
            this.AddCboCongTru();
            this.AddCboNguonSoLieu();
            this.dgrFD_2.Columns["COLUMNS_ID"].Width = 30;
            this.dgrFD_2.Columns["CONG_TRU2"].Width = 80;
            this.dgrFD_2.Columns["NGUON_SL2"].Width = 280;
            this.dgrFD_2.Columns["PHU_DINH"].Width = 70;
            this.dgrFD_2.Columns["BO_XUNG"].Width = 70;
        }

        /// <summary>
        /// Loads the FD_FLD captions for the report key, ordered by FIELD_NUMB; RowEnter reads
        /// FIELD_ID, FIELD_CAP, GRP1_CAP and GRP2_CAP.
        /// </summary>
        private void BindTableFD_FLD() {
            this.dtFD_FLD = this.frm.m_getData.GetDataTableBySql("SELECT \"FIELD_ID\", \"FIELD_CAP\", \"GRP1_ID\", \"GRP1_CAP\", \"GRP2_ID\", \"GRP2_CAP\" FROM \"FD_FLD\"  where \"MA_BIEU\" = '" + this.keyValue.ToString().Replace("'", "''") + "' order by \"FIELD_NUMB\"");
        }

        /// <summary>
        /// Attaches a list-view combo to the named column through the grid's own
        /// addComboboxListview, using that column's index.
        /// </summary>
        private void AddComboboxToDataGridView(IFS2008_DataGridView dgr, string colName, IFS2008_cbbListview cbo) {
            dgr.addComboboxListview(dgr.Columns[colName].Index, cbo);
        }

        /// <summary>
        /// Returns all DM_HTCV rows, with MA_HTCV as value and TEN_HTCV as display text for
        /// MA_HTCV2.
        /// </summary>
        private DataTable GetHinhThucCapVonAsDataTable() {
            new DataTable();
            return this.frm.m_getData.GetDataTableBySql("SELECT \"MA_HTCV\", \"TEN_HTCV\", \"NAME\", \"SPLITS\", \"READONLY\" FROM \"DM_HTCV\"");
        }

        /// <summary>
        /// Returns all NGUON_SL rows, the item list of the NGUON_SL2 combo.
        /// </summary>
        private DataTable GetNguonSoLieuAsDataTable() {
            new DataTable();
            return this.frm.m_getData.GetDataTableBySql("SELECT \"NGUONSL_ID\", \"TEN_GOI\", \"NO_CO\", \"THOI_GIAN\", \"DBFS_SL\", \"SOTIEN_HT\", \"SOTIEN_NTE\", \"SOTIEN_QD\", \"GHI_CHU\" FROM \"NGUON_SL\"");
        }

        /// <summary>
        /// Reads REPORTTYPE from DM_BAOCAO for the given key, as the string the data layer returns.
        /// </summary>
        private object GetReportType(object keyValue) {
            return this.frm.m_getData.GetDataAsString("SELECT \"REPORTTYPE\" FROM \"DM_BAOCAO\" where \"KEY\" = '" + keyValue.ToString().Replace("'", "''") + "'");
        }

        /// <summary>
        /// EndEdit first commits a pending cell edit into its DataRow, so that edit is part of the
        /// save. The command builder generates insert, update and delete commands from the
        /// adapter's select.
        /// </summary>
        public void SaveData() {
            this.dgrFD_2.EndEdit();
            new NpgsqlCommandBuilder(this.adt);
            // Modified rows are saved first, then added rows, then deleted rows. Each pass sends
            // only the rows in that state, and the adapter marks each row it saved unchanged. A
            // failed pass returns, so its row and the later passes stay pending for the next save.
            if (this.ds.HasChanges(DataRowState.Modified)) {
                try {
                    this.adt.Update(this.ds.Tables["TB"].Select("", "", DataViewRowState.ModifiedCurrent));
                } catch (Exception ex) {
                    int num = (int)MessageBox.Show(ex.ToString());
                    return;
                }
            }
            if (this.ds.HasChanges(DataRowState.Added)) {
                // Makes one getprkey call per added row, so three new rows take three calls, and
                // sets UNIQUEID and FR_KEY before the batch update. If one call fails, the rows
                // are left unsaved and a later save asks for new ids again.
                DataRow[] changes = this.ds.Tables["TB"].Select("", "", DataViewRowState.Added);
                Hashtable htPars = new Hashtable();
                htPars.Add((object)"$2", (object)"FD_2");
                htPars.Add((object)"$1", (object)"UNIQUEID");
                int id = 0;
                for (int index = 0; index < changes.Length; ++index) {
                    try {
                        id = new CGetData(frmParent.m_strCon).GetDataAsIntBySP("getprkey", htPars);
                    } catch (Exception ex) {
                        int num = (int)MessageBox.Show(ex.ToString());
                        return;
                    }
                    changes[index]["UNIQUEID"] = (object)id;
                    changes[index]["FR_KEY"] = (object)int.Parse(this.keyFD1.ToString());
                }
                try {
                    this.adt.Update(changes);
                } catch (Exception ex) {
                    int num = (int)MessageBox.Show(ex.ToString());
                    return;
                }
            }
            if (this.ds.HasChanges(DataRowState.Deleted)) {
                try {
                    this.adt.Update(this.ds.Tables["TB"].Select("", "", DataViewRowState.Deleted));
                } catch (Exception ex) {
                    int num = (int)MessageBox.Show(ex.ToString());
                    return;
                }
            }
            // Reached only when every pass succeeded: marks every row as unchanged so the next save
            // sends nothing twice. The combo columns are refilled afterwards, with isLoadCbo reset
            // for the null sender.
            this.ds.AcceptChanges();
            this.isLoadCbo = false;
            this.timer1_Tick((object)null, (EventArgs)null);
        }

        /// <summary>
        /// Writes every grid row straight through m_updateData instead of the adapter, one insert
        /// or update per row.
        /// </summary>
        private void Update_FD2() {
            foreach (DataGridViewRow row in (IEnumerable)this.dgrFD_2.Rows)
                this.Update_FD2(row);
        }

        /// <summary>
        /// A blank or "0" UNIQUEID means the row was never stored, so it is inserted; otherwise the
        /// row with that UNIQUEID is updated.
        /// </summary>
        private void Update_FD2(DataGridViewRow row) {
            string tableName = "FD_2";
            if (row.Cells["UNIQUEID"].Value.ToString().Trim().Length == 0 || row.Cells["UNIQUEID"].Value.ToString() == "0")
                this.frm.m_updateData.Insert(tableName, this.GetHashtableFD2(row));
            else
                this.frm.m_updateData.Update(tableName, this.GetHashtableFD2(row), "\"UNIQUEID\" = '" + row.Cells["UNIQUEID"].Value.ToString().Replace("'", "''") + "'");
        }

        /// <summary>
        /// Maps FD_2 column names to row values. When a cast fails, COLUMNS_ID falls back to 0,
        /// while NGUON_SL, CONG_TRU, PHU_DINH, BO_XUNG and MA_HTCV are left out. CONG_TRU is read
        /// from the CONG_TRU2 combo and NGUON_SL from the hidden column.
        /// </summary>
        private Hashtable GetHashtableFD2(DataGridViewRow row) {
            Hashtable hashtable = new Hashtable();
            try {
                hashtable.Add((object)"COLUMNS_ID", (object)(int)row.Cells["COLUMNS_ID"].Value);
            } catch {
                hashtable.Add((object)"COLUMNS_ID", (object)0);
            }
            try {
                hashtable.Add((object)"NGUON_SL", (object)(int)row.Cells["NGUON_SL"].Value);
            } catch {
            }
            try {
                hashtable.Add((object)"CONG_TRU", (object)(int)row.Cells["CONG_TRU2"].Value);
            } catch {
            }
            hashtable.Add((object)"MA_TK", row.Cells["MA_TK"].Value);
            hashtable.Add((object)"MA_TKDU", row.Cells["MA_TKDU"].Value);
            try {
                hashtable.Add((object)"PHU_DINH", (object)(bool)row.Cells["PHU_DINH"].Value);
            } catch {
            }
            hashtable.Add((object)"SO_SANH", row.Cells["SO_SANH"].Value);
            hashtable.Add((object)"MA_NVON", row.Cells["MA_NVON"].Value);
            hashtable.Add((object)"MA_CHUONG", row.Cells["MA_CHUONG"].Value);
            hashtable.Add((object)"MA_LOAIKHOAN", row.Cells["MA_LOAIKHOAN"].Value);
            hashtable.Add((object)"MA_NTN", row.Cells["MA_NTN"].Value);
            hashtable.Add((object)"MA_KMCP", row.Cells["MA_KMCP"].Value);
            hashtable.Add((object)"MA_DTPN", row.Cells["MA_DTPN"].Value);
            hashtable.Add((object)"MA_DTTH", row.Cells["MA_DTTH"].Value);
            hashtable.Add((object)"MA_KCHI", row.Cells["MA_KCHI"].Value);
            hashtable.Add((object)"MA_DUAN", row.Cells["MA_DUAN"].Value);
            hashtable.Add((object)"MA_HDKT", row.Cells["MA_HDKT"].Value);
            hashtable.Add((object)"MA_CPXD", row.Cells["MA_CPXD"].Value);
            try {
                hashtable.Add((object)"BO_XUNG", (object)(bool)row.Cells["BO_XUNG"].Value);
            } catch {
            }
            hashtable.Add((object)"TKNB_NO", row.Cells["TKNB_NO"].Value);
            hashtable.Add((object)"TKNB_CO", row.Cells["TKNB_CO"].Value);
            hashtable.Add((object)"MA_HMCT", row.Cells["MA_HMCT"].Value);
            try {
                hashtable.Add((object)"MA_HTCV", (object)row.Cells["MA_HTCV2"].Value.ToString());
            } catch {
            }
            // New rows, with a blank or "0" UNIQUEID, get a fresh key from getprkey; stored rows
            // keep theirs.
            if (row.Cells["UNIQUEID"].Value.ToString().Trim().Length == 0 || row.Cells["UNIQUEID"].Value.ToString() == "0") {
                Hashtable htPars = new Hashtable();
                htPars.Add((object)"$2", (object)"FD_2");
                htPars.Add((object)"$1", (object)"UNIQUEID");
                int dataAsIntBySp = new CGetData(frmParent.m_strCon).GetDataAsIntBySP("getprkey", htPars);
                hashtable.Add((object)"UNIQUEID", (object)dataAsIntBySp);
            } else
                hashtable.Add((object)"UNIQUEID", row.Cells["UNIQUEID"].Value);
            hashtable.Add((object)"FR_KEY", (object)int.Parse(this.keyFD1.ToString()));
            return hashtable;
        }

        /// <summary>
        /// Rows with UNIQUEID "0" or blank were never stored, so they count as deleted without a
        /// database call; otherwise the result of the delete by UNIQUEID is returned.
        /// </summary>
        private bool Delete_FD2(DataGridViewRow row) {
            return row.Cells["UNIQUEID"].Value.ToString() == "0" || row.Cells["UNIQUEID"].Value.ToString().Trim() == "" || this.frm.m_updateData.Delete("FD_2", "\"UNIQUEID\" = '" + row.Cells["UNIQUEID"].Value.ToString().Replace("'", "''") + "'");
        }

        /// <summary>
        /// Asks for confirmation only when some cell of the current row holds non-blank text, so
        /// empty rows are removed at once.
        /// </summary>
        private void deleteRowOnDgrDetail(IFS2008_DataGridView dgrDetail) {
            if (dgrDetail.CurrentRow == null)
                return;
            bool flag = false;
            foreach (DataGridViewCell cell in (BaseCollection)dgrDetail.CurrentRow.Cells) {
                if (cell.Value != null && !cell.Value.ToString().Trim().Equals("")) {
                    flag = true;
                    break;
                }
            }
            if (flag && alert.showDialog("Bạn có muốn xóa bản ghi này không?", alertStyle.YESNO) == DialogResult.No)
                return;
            // Removing a bound row deletes its DataRow, leaving it as a Deleted row for SaveData
            // or dropping it if it was only added.
            dgrDetail.Rows.RemoveAt(dgrDetail.CurrentRow.Index);
            if (dgrDetail.Rows.Count == 0)
                return;
            // Puts the current cell on COLUMNS_ID of the last row when nothing is selected,
            // otherwise on the selected row.
            if (dgrDetail.SelectedRows.Count == 0)
                dgrDetail.CurrentCell = dgrDetail.Rows[dgrDetail.Rows.Count - 1].Cells["COLUMNS_ID"];
            else if (dgrDetail.Rows.Count == dgrDetail.SelectedRows[0].Index + 1)
                dgrDetail.CurrentCell = dgrDetail.SelectedRows[0].Cells["COLUMNS_ID"];
            else
                dgrDetail.CurrentCell = dgrDetail.Rows[dgrDetail.SelectedRows[0].Index].Cells["COLUMNS_ID"];
        }

        /// <summary>
        /// Adds a row through the grid's addNewRow. When it is not the only row, the method moves
        /// to the last row and marks it new with UNIQUEID 0; a first row keeps its default
        /// UNIQUEID.
        /// </summary>
        private void addNewRowToDgr(IFS2008_DataGridView dgr) {
            dgr.addNewRow();
            if (dgr.Rows.Count <= 1)
                return;
            dgr.selectNextCell(0, dgr.Rows.Count - 1);
            dgr.CurrentRow.Cells["UNIQUEID"].Value = (object)0;
        }

        /// <summary>
        /// Center alignment, used for the PHU_DINH and BO_XUNG checkbox columns in BindDgrFD_2_2.
        /// </summary>
        private DataGridViewCellStyle GetStyleChekboxColumn() {
            return new DataGridViewCellStyle() {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
        }

        /// <summary>
        /// Copies combo choices into the hidden columns that are saved. An empty choice gives
        /// CONG_TRU 0 and NGUON_SL 1, the same defaults the timer uses. Header-row events (index
        /// -1) and other columns are ignored.
        /// </summary>
        private void dgrFD_2_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0)
                return;
            if (this.dgrFD_2.Columns[e.ColumnIndex].Name == "CONG_TRU2") {
                if (this.dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU2"].Value == null)
                    this.dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU"].Value = (object)0;
                else
                    this.dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU"].Value = this.dgrFD_2.Rows[e.RowIndex].Cells["CONG_TRU2"].Value;
            } else {
                if (!(this.dgrFD_2.Columns[e.ColumnIndex].Name == "NGUON_SL2"))
                    return;
                if (this.dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL2"].Value == null)
                    this.dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL"].Value = (object)1;
                else
                    this.dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL"].Value = this.dgrFD_2.Rows[e.RowIndex].Cells["NGUON_SL2"].Value;
            }
        }

        /// <summary>
        /// Cancels data errors only for NGUON_SL2, for example a stored value that is not in the
        /// NGUON_SL list.
        /// </summary>
        private void dgrFD_2_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            if (this.dgrFD_2.Columns[e.ColumnIndex].Name != "NGUON_SL2")
                return;
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The grid does not let users add or delete rows
        /// itself, so rows change only through addNewRow, the copy item and deleteRowOnDgrDetail.
        /// The apply button is created hidden.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgrFD_2 = new IFS2008_DataGridView();
            this.ctmnuDgrFD2 = new IFS2008_ContextMenuStrip();
            this.themDongToolStripMenuItem1 = new ToolStripMenuItem();
            this.xoaDongToolStripMenuItem1 = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.sapXepToolStripMenuItem = new ToolStripMenuItem();
            this.btnThoat = new IFS2008_ButtonText();
            this.btnXoaDong = new IFS2008_ButtonText();
            this.btnThemDong = new IFS2008_ButtonText();
            this.lblTenCot = new IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Label();
            ((ISupportInitialize)this.dgrFD_2).BeginInit();
            ((Control)this.ctmnuDgrFD2).SuspendLayout();
            this.SuspendLayout();
            this.dgrFD_2.AcceptLostfocus = true;
            this.dgrFD_2.AllowUserToAddRows = false;
            this.dgrFD_2.AllowUserToDeleteRows = false;
            this.dgrFD_2.AllowUserToResizeRows = false;
            this.dgrFD_2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrFD_2.BackgroundColor = SystemColors.ControlLightLight;
            this.dgrFD_2.booAllowAddRowByHotKey = true;
            this.dgrFD_2.booAllowAutoAddRows = true;
            this.dgrFD_2.booAllowDeleteValueOnCell = true;
            this.dgrFD_2.booAllowSelectNextCellWhenReadonly = true;
            this.dgrFD_2.booEnableSaveWidthColumn = true;
            this.dgrFD_2.booKeepFootRow = false;
            this.dgrFD_2.ColReadonlyName = "READONLY";
            this.dgrFD_2.ColSplitsName = "SPLITS";
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle1.BackColor = SystemColors.Control;
            gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle1.ForeColor = Color.FromArgb(byte.MaxValue, 0, 0, 0);
            gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle1.SelectionForeColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgrFD_2.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            this.dgrFD_2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrFD_2.ContextMenuStrip = (ContextMenuStrip)this.ctmnuDgrFD2;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle2.BackColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
            gridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle2.ForeColor = Color.FromArgb(byte.MaxValue, 0, 0, 0);
            gridViewCellStyle2.SelectionBackColor = Color.FromArgb(byte.MaxValue, 216, 228, 248);
            gridViewCellStyle2.SelectionForeColor = Color.FromArgb(byte.MaxValue, 0, 0, 0);
            gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgrFD_2.DefaultCellStyle = gridViewCellStyle2;
            this.dgrFD_2.GridColor = Color.FromArgb(byte.MaxValue, 61, 149, byte.MaxValue);
            this.dgrFD_2.isBeginEdit = false;
            this.dgrFD_2.IsChildDGV = false;
            this.dgrFD_2.Location = new Point(3, 3);
            this.dgrFD_2.Name = "dgrFD_2";
            this.dgrFD_2.RowHeadersVisible = false;
            this.dgrFD_2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgrFD_2.Size = new Size(843, 401);
            this.dgrFD_2.TabIndex = 15;
            this.dgrFD_2.CellValueChanged += new DataGridViewCellEventHandler(this.dgrFD_2_CellValueChanged);
            this.dgrFD_2.RowEnter += new DataGridViewCellEventHandler(this.dgrFD_2_RowEnter);
            this.dgrFD_2.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgrFD_2_CellValidating);
            this.dgrFD_2.DataError += new DataGridViewDataErrorEventHandler(this.dgrFD_2_DataError);
            this.dgrFD_2.CellEnter += new DataGridViewCellEventHandler(this.dgrFD_2_CellEnter);
            ((ToolStrip)this.ctmnuDgrFD2).Items.AddRange(new ToolStripItem[4] { (ToolStripItem)this.themDongToolStripMenuItem1, (ToolStripItem)this.xoaDongToolStripMenuItem1, (ToolStripItem)this.copyToolStripMenuItem, (ToolStripItem)this.sapXepToolStripMenuItem });
            ((Control)this.ctmnuDgrFD2).Name = "ifS2008_ContextMenuStrip1";
            ((Control)this.ctmnuDgrFD2).Size = new Size(139, 92);
            this.ctmnuDgrFD2.Opening += new CancelEventHandler(this.ctmnuDgrFD2_Opening);
            this.themDongToolStripMenuItem1.Name = "themDongToolStripMenuItem1";
            this.themDongToolStripMenuItem1.Size = new Size(138, 22);
            this.themDongToolStripMenuItem1.Text = "Thêm dòng";
            this.themDongToolStripMenuItem1.Click += new EventHandler(this.themDongToolStripMenuItem1_Click);
            this.xoaDongToolStripMenuItem1.Name = "xoaDongToolStripMenuItem1";
            this.xoaDongToolStripMenuItem1.Size = new Size(138, 22);
            this.xoaDongToolStripMenuItem1.Text = "Xóa dòng";
            this.xoaDongToolStripMenuItem1.Click += new EventHandler(this.xoaDongToolStripMenuItem1_Click);
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new Size(138, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            this.sapXepToolStripMenuItem.Name = "sapXepToolStripMenuItem";
            this.sapXepToolStripMenuItem.Size = new Size(138, 22);
            this.sapXepToolStripMenuItem.Text = "Sắp xếp";
            this.sapXepToolStripMenuItem.Click += new EventHandler(this.sapXepToolStripMenuItem_Click);
            ((Control)this.btnThoat).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnThoat.app1 = (string)null;
            this.btnThoat.currHeight = 0;
            this.btnThoat.currWidth = 0;
            ((Control)this.btnThoat).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((Control)this.btnThoat).Location = new Point(773, 411);
            ((Control)this.btnThoat).Name = "btnThoat";
            this.btnThoat.NewFont = (string)null;
            this.btnThoat.NewSize = 0.0f;
            ((Control)this.btnThoat).Size = new Size(75, 23);
            ((Control)this.btnThoat).TabIndex = 19;
            ((Control)this.btnThoat).Text = "Á&p dụng";
            this.btnThoat.UseVisualStyleBackColor = true;
            ((Control)this.btnThoat).Visible = false;
            ((Control)this.btnThoat).Click += new EventHandler(this.btnThoat_Click);
            ((Control)this.btnXoaDong).Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnXoaDong.app1 = (string)null;
            this.btnXoaDong.currHeight = 0;
            this.btnXoaDong.currWidth = 0;
            ((Control)this.btnXoaDong).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((Control)this.btnXoaDong).Location = new Point(854, 32);
            ((Control)this.btnXoaDong).Name = "btnXoaDong";
            this.btnXoaDong.NewFont = (string)null;
            this.btnXoaDong.NewSize = 0.0f;
            ((Control)this.btnXoaDong).Size = new Size(29, 23);
            ((Control)this.btnXoaDong).TabIndex = 17;
            ((Control)this.btnXoaDong).Text = "-";
            this.btnXoaDong.UseVisualStyleBackColor = true;
            ((Control)this.btnXoaDong).Click += new EventHandler(this.btnXoaDong_Click);
            ((Control)this.btnThemDong).Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnThemDong.app1 = (string)null;
            this.btnThemDong.currHeight = 0;
            this.btnThemDong.currWidth = 0;
            ((Control)this.btnThemDong).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((Control)this.btnThemDong).Location = new Point(853, 3);
            ((Control)this.btnThemDong).Name = "btnThemDong";
            this.btnThemDong.NewFont = (string)null;
            this.btnThemDong.NewSize = 0.0f;
            ((Control)this.btnThemDong).Size = new Size(30, 23);
            ((Control)this.btnThemDong).TabIndex = 16;
            ((Control)this.btnThemDong).Text = "+";
            this.btnThemDong.UseVisualStyleBackColor = true;
            ((Control)this.btnThemDong).Click += new EventHandler(this.btnThemDong_Click);
            ((Control)this.lblTenCot).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTenCot.app1 = (string)null;
            this.lblTenCot.AutoSize = true;
            this.lblTenCot.currHeight = 0;
            this.lblTenCot.currWidth = 0;
            ((Control)this.lblTenCot).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((Control)this.lblTenCot).Location = new Point(56, 421);
            ((Control)this.lblTenCot).Name = "lblTenCot";
            this.lblTenCot.NewFont = (string)null;
            this.lblTenCot.NewSize = 0.0f;
            ((Control)this.lblTenCot).Size = new Size(47, 13);
            ((Control)this.lblTenCot).TabIndex = 21;
            ((Control)this.lblTenCot).Text = "Tên cột:";
            ((Control)this.ifS2008_Label1).Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ifS2008_Label1.app1 = (string)null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            ((Control)this.ifS2008_Label1).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ((Control)this.ifS2008_Label1).Location = new Point(3, 421);
            ((Control)this.ifS2008_Label1).Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = (string)null;
            this.ifS2008_Label1.NewSize = 0.0f;
            ((Control)this.ifS2008_Label1).Size = new Size(47, 13);
            ((Control)this.ifS2008_Label1).TabIndex = 20;
            ((Control)this.ifS2008_Label1).Text = "Tên cột:";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.lblTenCot);
            this.Controls.Add((Control)this.ifS2008_Label1);
            this.Controls.Add((Control)this.dgrFD_2);
            this.Controls.Add((Control)this.btnThoat);
            this.Controls.Add((Control)this.btnThemDong);
            this.Controls.Add((Control)this.btnXoaDong);
            this.Name = "ucKhaiBaoChiTieuType1";
            this.Size = new Size(886, 446);
            this.Load += new EventHandler(this.ucKhaiBaoChiTieuType1_Load);
            ((ISupportInitialize)this.dgrFD_2).EndInit();
            ((Control)this.ctmnuDgrFD2).ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
