/*
 * Runs the line-entry side of frmCNCT_KT. getDatasetDanhMuc fills dtset with one table per
 * catalogue, createCbbOnDgr builds the grid's list boxes from those tables, and
 * loadDataToDgrDetail binds a voucher's CTKT_CT lines to dgrDetail and attaches the boxes, so the
 * three must run in that order. strAction ("" while browsing, else Add, Edit or Copy) and
 * changeState decide whether the header and the lines can be edited. The DM_* flags in DM_TK of
 * each line's contra account decide which catalogue columns show and which cells accept input.
 * dtSource, strAction and booHandeAutoChangeState are shared by the load, the row handlers and the
 * line buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using IFS2008_Util;

namespace KETOAN
{
    /// <summary>
    /// The members of frmCNCT_KT that its pieces call and the first commit lacks, written from their
    /// callers and from the twin forms (frmCNCT_DUTOAN, frmCNCT_KT_NN) that hold theirs.
    /// </summary>
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        /// <summary>The catalogues a line may carry: grid column, catalogue, its code column and DM_TK flag.</summary>
        private static readonly string[] arrColDanhMuc = { "DTPN", "DUAN", "CPXD", "KMCP", "DTTH", "NVON", "HMCT", "HDKT", "CHUONG", "LOAIKHOAN", "LQ1", "LQ2", "LQ3", "LQ4", "LQ5" };

        /// <summary>
        /// Loads the catalogues that the header combos and the grid combos show into dtset, one table
        /// per catalogue named after it (DM_NVON, DM_DUAN, ...); split (parent) codes are left out.
        /// </summary>
        private void getDatasetDanhMuc()
        {
            // Each call starts a new DataSet, so reloading the catalogues replaces the old tables
            // instead of adding duplicate table names.
            dtset = new DataSet();
            foreach (string col in arrColDanhMuc)
            {
                string strTable = "DM_" + col;
                string strQuery;
                // DTPN and DTTH keep only rows whose PARENT matches the PostgreSQL regex '^.+$',
                // that is, a non-empty parent. Every other catalogue drops rows whose SPLITS is
                // true and keeps false or null.
                if (col.Equals("DTPN") || col.Equals("DTTH"))
                {
                    strQuery = string.Format(@"SELECT ""MA_{0}"", ""TEN_{0}"" FROM ""DM_{0}"" WHERE ""PARENT"" ~'^.+$' ORDER BY ""MA_{0}""", col);
                }
                else
                {
                    strQuery = string.Format(@"SELECT ""MA_{0}"", ""TEN_{0}"" FROM ""DM_{0}"" WHERE ""SPLITS"" IS NOT TRUE ORDER BY ""MA_{0}""", col);
                }
                DataTable dt = m_getData.GetDataTableBySql(strQuery);
                // The table is named DM_<col> so createCbbOnDgr and loadDataToDgrDetail can find
                // it as dtset.Tables["DM_" + col].
                dt.TableName = strTable;
                dtset.Tables.Add(dt);
            }
            // The business types are loaded apart from the loop because NVU is not in
            // arrColDanhMuc, whose entries must also exist as DM_* flag columns of DM_TK.
            DataTable dtNVU = m_getData.GetDataTableBySql(@"SELECT ""MA_NVU"", ""TEN_NVU"" FROM ""DM_NVU"" WHERE ""SPLITS"" IS NOT TRUE ORDER BY ""MA_NVU""");
            dtNVU.TableName = "DM_NVU";
            dtset.Tables.Add(dtNVU);
        }

        /// <summary>
        /// Makes the list boxes that edit the grid's code columns (the account, the internal accounts,
        /// the business type and each catalogue), each over its catalogue from dtset.
        /// </summary>
        private void createCbbOnDgr()
        {
            lstCbbInGrid = new List<IFS2008_cbbListview>();
            // Reads from dtset, so getDatasetDanhMuc must have run first. A table missing from
            // dtset gives null, and the box is then built with no table.
            cbbDM_NVU = newCbbInGrid("DM_NVU", dtset.Tables["DM_NVU"]);
            // The three account boxes get no table from dtset; loadDataFromDM_TK is called right
            // after all three exist.
            cbbDM_TK = newCbbInGrid("DM_TK", null);
            cbbTKNB_NO = newCbbInGrid("DM_TK", null);
            cbbTKNB_CO = newCbbInGrid("DM_TK", null);
            loadDataFromDM_TK(null);
            cbbDM_DTPN = newCbbInGrid("DM_DTPN", dtset.Tables["DM_DTPN"]);
            cbbDM_DUAN = newCbbInGrid("DM_DUAN", dtset.Tables["DM_DUAN"]);
            cbbDM_CPXD = newCbbInGrid("DM_CPXD", dtset.Tables["DM_CPXD"]);
            cbbDM_KMCP = newCbbInGrid("DM_KMCP", dtset.Tables["DM_KMCP"]);
            cbbDM_DTTH = newCbbInGrid("DM_DTTH", dtset.Tables["DM_DTTH"]);
            cbbDM_NVON = newCbbInGrid("DM_NVON", dtset.Tables["DM_NVON"]);
            cbbDM_HMCT = newCbbInGrid("DM_HMCT", dtset.Tables["DM_HMCT"]);
            cbbDM_HDKT = newCbbInGrid("DM_HDKT", dtset.Tables["DM_HDKT"]);
            cbbDM_CHUONG = newCbbInGrid("DM_CHUONG", dtset.Tables["DM_CHUONG"]);
            cbbDM_LOAIKHOAN = newCbbInGrid("DM_LOAIKHOAN", dtset.Tables["DM_LOAIKHOAN"]);
            cbbDM_LQ1 = newCbbInGrid("DM_LQ1", dtset.Tables["DM_LQ1"]);
            cbbDM_LQ2 = newCbbInGrid("DM_LQ2", dtset.Tables["DM_LQ2"]);
            cbbDM_LQ3 = newCbbInGrid("DM_LQ3", dtset.Tables["DM_LQ3"]);
            cbbDM_LQ4 = newCbbInGrid("DM_LQ4", dtset.Tables["DM_LQ4"]);
            cbbDM_LQ5 = newCbbInGrid("DM_LQ5", dtset.Tables["DM_LQ5"]);
        }

        /// <summary>
        /// Builds one grid list box for catalogue strDanhMuc. FormName becomes "frm" plus the name
        /// (DM_DUAN gives frmDM_DUAN), F9 is set as the box's hot key, and its open-form and focus
        /// callbacks are wired. Each box is also recorded in lstCbbInGrid. A null dtTable leaves
        /// the box's table unset.
        /// </summary>
        private IFS2008_cbbListview newCbbInGrid(string strDanhMuc, DataTable dtTable)
        {
            IFS2008_cbbListview cbb = new IFS2008_cbbListview();
            cbb.Name = strDanhMuc;
            cbb.FormName = "frm" + strDanhMuc;
            cbb.keyHotLsv = "F9";
            cbb.AllowDrop = true;
            if (dtTable != null)
            {
                cbb.dataTable = dtTable;
            }
            cbb.openForm = new Delegates.openFormHandle(openfrmDM_cbbInGrid);
            cbb.gotFocusDelegate += new Delegates.gotFocusHandler(HienLabelGoiY);
            cbb.lostFocusDelegate += new Delegates.gotFocusHandler(AnLabelGoiY);
            lstCbbInGrid.Add(cbb);
            return cbb;
        }

        /// <summary>The empty grid of a new voucher.</summary>
        private void loadDataToDgrDetail()
        {
            // No line is expected to have FR_KEY -1, so this binds the grid's columns with no
            // rows.
            loadDataToDgrDetail("-1");
        }

        /// <summary>
        /// Loads the lines (CTKT_CT) of voucher strPR_Key into the grid, under the grid's column
        /// names; the contra account is column 4, since dgrDetail_RowEnter reads it there. A stored
        /// MA_LOAIKHOAN (the part after the dot) shows as the catalogue's full code.
        /// </summary>
        private void loadDataToDgrDetail(string strPR_Key)
        {
            // The key is converted with Convert.ToInt32 before it goes into the SQL, so a
            // non-numeric strPR_Key throws FormatException instead of reaching the query. The
            // aliases give the grid columns the names that the rest of this class indexes by.
            string strSql = "SELECT \"PR_KEY\", \"FR_KEY\", \"MA_NVU\" AS \"NGHIEP_VU\", \"DIEN_GIAI\", \"MA_TK\" AS \"TK_DOI_UNG\""
                + ", \"TKNB_NO\", \"TKNB_CO\", \"SO_TIEN\", \"LUONG_NTE\" AS \"NGOAI_TE\""
                + ", \"MA_DTPN\" AS \"DTPN\", \"MA_DUAN\" AS \"DUAN\", \"MA_CPXD\" AS \"CPXD\", \"MA_KMCP\" AS \"KMCP\", \"MA_DTTH\" AS \"DTTH\""
                + ", \"MA_NVON\" AS \"NVON\", \"MA_HMCT\" AS \"HMCT\", \"MA_HDKT\" AS \"HDKT\", \"MA_CHUONG\" AS \"CHUONG\", \"MA_LOAIKHOAN\" AS \"LOAIKHOAN\""
                + ", \"MA_LQ1\" AS \"LQ1\", \"MA_LQ2\" AS \"LQ2\", \"MA_LQ3\" AS \"LQ3\", \"MA_LQ4\" AS \"LQ4\", \"MA_LQ5\" AS \"LQ5\""
                + ", \"SO_HDON\", \"NGAY_HDON\", \"TERMS\""
                + " FROM \"CTKT_CT\" WHERE \"FR_KEY\" = " + Convert.ToInt32(strPR_Key) + " ORDER BY \"PR_KEY\"";
            DataTable dt = m_getData.GetDataTableBySql(strSql);
            foreach (DataRow dr in dt.Rows)
            {
                // A stored LOAIKHOAN is matched against the part after the first dot of each
                // catalogue code. For example, a stored "01" becomes "402.01" when that code is in
                // DM_LOAIKHOAN. The first match wins, codes without a dot never match, and an
                // unmatched value stays as stored.
                string strLoaiKhoan = dr["LOAIKHOAN"].ToString();
                if (!strLoaiKhoan.Equals(""))
                {
                    foreach (DataRow drLK in dtset.Tables["DM_LOAIKHOAN"].Rows)
                    {
                        string[] arr = drLK["MA_LOAIKHOAN"].ToString().Split('.');
                        if (arr.Length > 1 && arr[1].Equals(strLoaiKhoan))
                        {
                            dr["LOAIKHOAN"] = drLK["MA_LOAIKHOAN"];
                            break;
                        }
                    }
                }
            }
            // Marks every row Unchanged, so the LOAIKHOAN substitutions above do not count as
            // edits to the rows.
            dt.AcceptChanges();
            dtSource = dt;

            // The rows that the binding takes out and puts in are a load, as the list's (booHandeAutoChangeState): the
            // grid handlers leave the total read from CTKT.SO_TIEN (Khôi reloads while strAction is still Edit).
            bool booOld = dgrDetail.booHandeCellValueChange, booOldState = booHandeAutoChangeState;
            // Both flags are forced true while binding, so dgrDetail_RowsAdded and
            // dgrDetail_RowsRemoved skip defaults and the total for the rows the binding adds.
            // Both are then restored to their earlier values rather than reset to false.
            dgrDetail.booHandeCellValueChange = booHandeAutoChangeState = true;
            ArrayList arrlstNumberCol = new ArrayList();
            arrlstNumberCol.Add("SO_TIEN");
            arrlstNumberCol.Add("NGOAI_TE");
            dgrDetail.dataBinding(dtSource, arrlstNumberCol);
            // dtSource is re-read from the grid, so addNewRowToDgrDetail adds rows to the table
            // the grid actually shows.
            dtSource = (DataTable)dgrDetail.DataSource;
            dgrDetail.booHandeCellValueChange = booOld;
            booHandeAutoChangeState = booOldState;

            // The boxes are attached only on the first load; booControlIsAdded stays true, so
            // later reloads reuse the attached boxes.
            if (!booControlIsAdded)
            {
                dgrDetail.addComboboxListview(dgrDetail.Columns["NGHIEP_VU"].Index, cbbDM_NVU);
                dgrDetail.addComboboxListview(dgrDetail.Columns["TK_DOI_UNG"].Index, cbbDM_TK);
                dgrDetail.addComboboxListview(dgrDetail.Columns["TKNB_NO"].Index, cbbTKNB_NO);
                dgrDetail.addComboboxListview(dgrDetail.Columns["TKNB_CO"].Index, cbbTKNB_CO);
                dgrDetail.addComboboxListview(dgrDetail.Columns["DTPN"].Index, cbbDM_DTPN);
                dgrDetail.addComboboxListview(dgrDetail.Columns["DUAN"].Index, cbbDM_DUAN);
                dgrDetail.addComboboxListview(dgrDetail.Columns["CPXD"].Index, cbbDM_CPXD);
                dgrDetail.addComboboxListview(dgrDetail.Columns["KMCP"].Index, cbbDM_KMCP);
                dgrDetail.addComboboxListview(dgrDetail.Columns["DTTH"].Index, cbbDM_DTTH);
                dgrDetail.addComboboxListview(dgrDetail.Columns["NVON"].Index, cbbDM_NVON);
                dgrDetail.addComboboxListview(dgrDetail.Columns["HMCT"].Index, cbbDM_HMCT);
                dgrDetail.addComboboxListview(dgrDetail.Columns["HDKT"].Index, cbbDM_HDKT);
                dgrDetail.addComboboxListview(dgrDetail.Columns["CHUONG"].Index, cbbDM_CHUONG);
                dgrDetail.addComboboxListview(dgrDetail.Columns["LOAIKHOAN"].Index, cbbDM_LOAIKHOAN);
                dgrDetail.addComboboxListview(dgrDetail.Columns["LQ1"].Index, cbbDM_LQ1);
                dgrDetail.addComboboxListview(dgrDetail.Columns["LQ2"].Index, cbbDM_LQ2);
                dgrDetail.addComboboxListview(dgrDetail.Columns["LQ3"].Index, cbbDM_LQ3);
                dgrDetail.addComboboxListview(dgrDetail.Columns["LQ4"].Index, cbbDM_LQ4);
                dgrDetail.addComboboxListview(dgrDetail.Columns["LQ5"].Index, cbbDM_LQ5);
                booControlIsAdded = true;
            }

            setHeadertext();
            dgrDetail.Columns["PR_KEY"].Visible = false;
            dgrDetail.Columns["FR_KEY"].Visible = false;
            dgrDetail.Columns["TERMS"].Visible = false;
            dgrDetail.Columns["DIEN_GIAI"].HeaderText = "Diễn giải";
            dgrDetail.Columns["SO_TIEN"].HeaderText = "Số tiền";
            dgrDetail.Columns["TKNB_NO"].HeaderText = "TK nợ bù trừ";
            dgrDetail.Columns["TKNB_CO"].HeaderText = "TK có bù trừ";
            dgrDetail.Columns["SO_HDON"].HeaderText = "Số hóa đơn";
            dgrDetail.Columns["NGAY_HDON"].HeaderText = "Ngày hóa đơn";
            dgrDetail.Columns["TERMS"].HeaderText = "Diễn giải tiếng Anh";
            foreach (string col in arrColDanhMuc)
            {
                // A catalogue header is replaced only while it still equals the raw column name,
                // which keeps any caption setHeadertext already gave it.
                if (dgrDetail.Columns[col].HeaderText.Equals(col))
                {
                    dgrDetail.Columns[col].HeaderText = transFromDataNameToLableName("DM_" + col);
                }
            }
            // The currency column follows chbNGOAI_TE, the two offset-account columns follow
            // ifS2008_GroupBox1's visibility, and the catalogue columns follow the lines'
            // accounts.
            dgrDetail.Columns["NGOAI_TE"].Visible = chbNGOAI_TE.Checked;
            Dictionary<string, bool> dictColState = new Dictionary<string, bool>();
            dictColState.Add("TKNB_NO", ifS2008_GroupBox1.Visible);
            dictColState.Add("TKNB_CO", ifS2008_GroupBox1.Visible);
            visibleColumnDgrDetai(dictColState);
            visibleColumnsByMA_TK();
            // Each row costs one DM_TK query in enableCellByMA_TK.
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                enableCellByMA_TK(row.Cells["TK_DOI_UNG"].Value.ToString(), row.Index);
            }
            // The saved sort is stored as "COLUMN-Direction", for example "SO_TIEN-Descending".
            // Any direction other than "Descending" sorts ascending.
            if (dictDgrDetailSorted.ContainsKey(strPR_Key))
            {
                string[] strSort = dictDgrDetailSorted[strPR_Key].Split('-');
                dgrDetail.Sort(dgrDetail.Columns[strSort[0]], "Descending".Equals(strSort[1]) ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
            }
            lblSoDong.Text = string.Format("Số dòng: {0}", dgrDetail.RowCount);
        }

        /// <summary>The currencies (DM_TTE); choosing one shows its booking rate.</summary>
        private void loadDataToCbbNgoaiTe()
        {
            cbbNgoaiTe.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_NTE\", \"TEN_NTE\", \"TYGIA_HT\" FROM \"DM_TTE\" ORDER BY \"MA_NTE\"");
            cbbNgoaiTe.selectedIndexChange += new Delegates.changeIndexHandle(cbbNgoaiTe_selectedIndexChange);
        }

        private void cbbNgoaiTe_selectedIndexChange(object sender, EventArgs e)
        {
            // SelectedIndex is used as the row index into dataTable, so the booking rate is read
            // from the table row in that position; -1 means nothing is chosen and clears the
            // label.
            if (cbbNgoaiTe.SelectedIndex != -1)
            {
                lblTyGiaHoachToan2.setValue = cbbNgoaiTe.dataTable.Rows[cbbNgoaiTe.SelectedIndex]["TYGIA_HT"].ToString();
            }
            else
            {
                lblTyGiaHoachToan2.setValue = "";
            }
        }

        /// <summary>Back to browsing: no action, the voucher read-only.</summary>
        private void normalState()
        {
            // An empty strAction is what dgrDetail_RowsAdded, dgrDetail_RowsRemoved and
            // btnDel_Click treat as browsing.
            strAction = "";
            changeState(true);
        }

        /// <summary>
        /// Opens the voucher for the action in strAction: Edit and Copy keep the lines and set their
        /// cells by account; Add starts with one empty line.
        /// </summary>
        private void readyForAction()
        {
            if (strAction.Equals("Edit") || strAction.Equals("Copy"))
            {
                // For Edit and Copy, the left list's row is kept in intCurrentRow.
                if (dgrleft.CurrentCell != null)
                {
                    intCurrentRow = dgrleft.CurrentCell.RowIndex;
                }
                foreach (DataGridViewRow row in dgrDetail.Rows)
                {
                    // This pass runs while dgrDetail is still read-only, so it sets the cell
                    // colours; changeState(false) repeats it through changeStateColumnsInDgrDetail
                    // once the grid is editable.
                    enableCellByMA_TK(row.Cells["TK_DOI_UNG"].Value.ToString(), row.Index);
                }
                changeState(false);
            }
            else
            {
                // For Add, the state changes first so the grid is editable, and then one empty
                // line is added if the grid has none.
                changeState(false);
                if (dgrDetail.Rows.Count == 0)
                {
                    addNewRowToDgrDetail();
                }
            }
        }

        /// <summary>
        /// booState true: browsing, the voucher read-only and the left list usable; false: the header
        /// and the lines editable while an action runs.
        /// </summary>
        private void changeState(bool booState)
        {
            tbMain.tbbtnAdd.Enabled = booState;
            tbMain.tbbtnCancel.Enabled = !booState;
            tbMain.tbbtnSearch.Enabled = booState;

            cbbDM_CTUKT__MA_CTU.Enabled = !booState;
            txtSoCTU.ReadOnly = booState;
            txtNgay.Enabled = !booState;
            txtNgayHT.Enabled = !booState;
            txtDM_CTGS.ReadOnly = booState;
            txtNgayCTGS.Enabled = !booState;
            cbbDM_TK__MA_TK.Enabled = !booState;
            txtCTKT__DIEN_GIAI.ReadOnly = booState;
            chbNGOAI_TE.Enabled = !booState;
            // The currency panel is enabled only while editing and only when chbNGOAI_TE is
            // checked.
            panNgoaite.Enabled = !booState && chbNGOAI_TE.Checked;
            cbkVisibleChange.Enabled = !booState;
            foreach (IFS2008_cbbListview_Label cbb in lstcbblbl)
            {
                cbb.Enabled = !booState;
            }
            dgrDetail.ReadOnly = booState;
            smiThemDong.Enabled = btnAdd.Enabled = !booState;
            // This must come after dgrDetail.ReadOnly is set, because enableCellByMA_TK reads the
            // grid's ReadOnly to decide each catalogue cell.
            changeStateColumnsInDgrDetail(booState);
            enabledSmi();
            autoChangeState();
        }

        /// <summary>The code and amount columns follow the voucher's state; the keys stay read-only.</summary>
        private void changeStateColumnsInDgrDetail(bool booState)
        {
            // Returns early until loadDataToDgrDetail has bound columns that include NGOAI_TE.
            if (dgrDetail.DataSource == null || !dgrDetail.Columns.Contains("NGOAI_TE"))
            {
                return;
            }
            foreach (DataGridViewColumn col in dgrDetail.Columns)
            {
                // While browsing every column is read-only; while editing only PR_KEY and FR_KEY
                // stay read-only.
                col.ReadOnly = booState || col.Name.Equals("PR_KEY") || col.Name.Equals("FR_KEY");
            }
            if (!booState)
            {
                // Re-gates the catalogue cells row by row, since the column loop above has just
                // made them all editable.
                foreach (DataGridViewRow row in dgrDetail.Rows)
                {
                    enableCellByMA_TK(row.Cells["TK_DOI_UNG"].Value.ToString(), row.Index);
                }
            }
            dgrDetail.Columns["NGOAI_TE"].Visible = chbNGOAI_TE.Checked;
        }

        /// <summary>NO_CO of the chosen voucher type: "N" when its account is on the debit side.</summary>
        private string checkCTU__NO_CO()
        {
            if (dtGoc != null)
            {
                // Apostrophes are doubled because the text goes into a DataTable.Select filter.
                DataRow[] rows = dtGoc.Select("MA_CTU = '" + cbbDM_CTUKT__MA_CTU.Text.Trim().Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    return rows[0]["NO_CO"].ToString().Trim();
                }
            }
            // Returns empty when dtGoc is null or no row matches the chosen voucher type.
            return "";
        }

        /// <summary>
        /// A catalogue cell of line intRow is editable only when its contra account strMA_TK asks for
        /// that catalogue (its DM_* flag in DM_TK); the others are read-only and grey.
        /// </summary>
        private void enableCellByMA_TK(string strMA_TK, int intRow)
        {
            // An out-of-range row index does nothing.
            if (intRow < 0 || intRow >= dgrDetail.Rows.Count)
            {
                return;
            }
            DataTable dt = m_getData.GetDataTableBySql(string.Format("SELECT * FROM \"DM_TK\" WHERE \"MA_TK\" = '{0}'", strMA_TK.Trim().Replace("'", "''")));
            DataGridViewRow row = dgrDetail.Rows[intRow];
            foreach (string col in arrColDanhMuc)
            {
                // Only a boolean true in the account's flag allows the cell; false, DBNull or an
                // unknown account gives false. While the grid is read-only, every cell stays
                // read-only, but the colour still shows the flag.
                bool booCan = dt.Rows.Count > 0 && true.Equals(dt.Rows[0]["DM_" + col]);
                row.Cells[col].ReadOnly = dgrDetail.ReadOnly || !booCan;
                row.Cells[col].Style.BackColor = booCan ? Color.White : Color.LightGray;
            }
        }

        /// <summary>A catalogue column shows while some line's contra account asks for that catalogue.</summary>
        private void visibleColumnsByMA_TK()
        {
            if (dgrDetail.DataSource == null)
            {
                return;
            }
            List<string> lstTK = new List<string>();
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                string strTK = row.Cells["TK_DOI_UNG"].Value.ToString().Trim();
                if (!strTK.Equals("") && !lstTK.Contains(strTK))
                {
                    // Each non-empty account is quoted with its apostrophes doubled before going
                    // into the IN list.
                    lstTK.Add("'" + strTK.Replace("'", "''") + "'");
                }
            }
            // With no accounts, no query is run and the empty table hides every catalogue column.
            DataTable dt = lstTK.Count == 0 ? new DataTable()
                : m_getData.GetDataTableBySql("SELECT * FROM \"DM_TK\" WHERE \"MA_TK\" IN (" + string.Join(", ", lstTK.ToArray()) + ")");
            foreach (string col in arrColDanhMuc)
            {
                bool booVisible = false;
                foreach (DataRow dr in dt.Rows)
                {
                    // A column becomes visible as soon as one account row has its flag set to
                    // true.
                    if (true.Equals(dr["DM_" + col]))
                    {
                        booVisible = true;
                        break;
                    }
                }
                dgrDetail.Columns[col].Visible = booVisible;
            }
        }

        /// <summary>
        /// The defaults of business type strMA_NVU (DM_NVU) for a line: the account on the line's side
        /// (credit when the voucher's account is a debit one) and the codes kept for that side.
        /// </summary>
        private void LoadDefaultValueByMA_NVU(string strMA_NVU, DataGridViewRow row)
        {
            // A blank or unknown business type leaves the line unchanged.
            if (strMA_NVU.Trim().Equals(""))
            {
                return;
            }
            DataTable dt = m_getData.GetDataTableBySql(string.Format("SELECT * FROM \"DM_NVU\" WHERE \"MA_NVU\" = '{0}'", strMA_NVU.Trim().Replace("'", "''")));
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // When the voucher type's NO_CO is "N" the line takes the _CO defaults (TK_CO,
            // DTPN_CO, ...); otherwise, including when no voucher type is chosen, it takes the _NO
            // defaults.
            string suffix = "N".Equals(checkCTU__NO_CO()) ? "_CO" : "_NO";
            DataRow dr = dt.Rows[0];
            string strTK = dr["TK" + suffix].ToString().Trim();
            // The default account fills the contra account only when that cell is empty, so an
            // account already typed is kept.
            if (!strTK.Equals("") && row.Cells["TK_DOI_UNG"].Value.ToString().Trim().Equals(""))
            {
                row.Cells["TK_DOI_UNG"].Value = strTK;
            }
            // Only these five catalogues get defaults. They overwrite existing values but skip
            // read-only cells, that is, cells the current account does not ask for.
            foreach (string col in new string[] { "DTPN", "KMCP", "DTTH", "NVON", "HDKT" })
            {
                string strMa = dr[col + suffix].ToString().Trim();
                if (!strMa.Equals("") && !row.Cells[col].ReadOnly)
                {
                    row.Cells[col].Value = strMa;
                }
            }
        }

        private void dgrDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The row count is refreshed on every add, including the adds made by a load.
            lblSoDong.Text = string.Format("Số dòng: {0}", dgrDetail.RowCount);
            // Defaults and menu state are applied only during an action and not while
            // booHandeAutoChangeState marks a load.
            if (!strAction.Equals("") && !booHandeAutoChangeState)
            {
                enabledSmi();
                loadDefaultValueForDgrDetail();
            }
        }

        private void dgrDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lblSoDong.Text = string.Format("Số dòng: {0}", dgrDetail.RowCount);
            if (!strAction.Equals("") && !booHandeAutoChangeState)
            {
                enabledSmi();
                // Removing a line outside a load recomputes the total with tinhTongTien.
                lblTongTien.Text = tinhTongTien().ToString();
            }
        }

        /// <summary>An open tax declaration follows the voucher's total.</summary>
        private void lblTongTien_TextChanged(object sender, EventArgs e)
        {
            if (kkthue != null && !kkthue.IsDisposed)
            {
                // Separators are removed before conversion; an empty total is sent as 0.
                string strTong = CSupportMethod.removeSepaNumber(lblTongTien.Text.Trim());
                kkthue.tongtien = strTong.Equals("") ? 0 : Convert.ToDouble(strTong);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            addNewRowToDgrDetail();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Does nothing while browsing or when no row is current.
            if (strAction.Equals("") || dgrDetail.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow row = dgrDetail.CurrentRow;
            // The confirmation is asked only when the row holds data outside the columns
            // getArrColNotSearch names; an empty line is removed without asking.
            if (CSupportMethod.checkRowHasData(row, getArrColNotSearch()))
            {
                if (alert.showDialog("Bạn có muốn xóa dòng này không?", alertStyle.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            string strPR_KEY = row.Cells["PR_KEY"].Value.ToString().Trim();
            // Only in Edit are the stored line and its SLGOC rows deleted, inside the shared
            // transaction. In Copy the lines still carry the source voucher's keys, and removing
            // one there leaves the source untouched.
            if ("Edit".Equals(strAction) && !strPR_KEY.Equals(""))
            {
                m_updateData.Delete("CTKT_CT", "\"PR_KEY\" = " + Convert.ToInt32(strPR_KEY), m_updateData.m_dbConn, ref transaction);
                m_updateData.Delete("SLGOC", "\"CTKT_CT_ID\" = " + Convert.ToInt32(strPR_KEY), m_updateData.m_dbConn, ref transaction);
            }
            dgrDetail.Rows.Remove(row);
            // Any removal enables Save.
            tbMain.tbbtnSave.Enabled = true;
        }

        /// <summary>A new empty line at the end of the grid, with the default codes, ready to type in.</summary>
        private void addNewRowToDgrDetail()
        {
            // Nothing happens before the grid has been bound.
            if (dtSource == null)
            {
                return;
            }
            DataRow dr = dtSource.NewRow();
            // String columns start as "" instead of DBNull; other columns such as SO_TIEN and
            // NGAY_HDON stay DBNull. A new line's PR_KEY reads as empty, so btnDel_Click never
            // deletes a stored row for it.
            foreach (DataColumn col in dtSource.Columns)
            {
                if (col.DataType == typeof(string))
                {
                    dr[col] = "";
                }
            }
            dtSource.Rows.Add(dr);
            loadDefaultValueForDgrDetail();
            // The new line is assumed to be the last grid row. Focus goes to its NGHIEP_VU cell,
            // or to DIEN_GIAI when that column is hidden.
            int intRow = dgrDetail.Rows.Count - 1;
            if (intRow >= 0)
            {
                dgrDetail.Focus();
                dgrDetail.CurrentCell = dgrDetail["NGHIEP_VU", intRow].Visible ? dgrDetail["NGHIEP_VU", intRow] : dgrDetail["DIEN_GIAI", intRow];
            }
        }
    }
}
