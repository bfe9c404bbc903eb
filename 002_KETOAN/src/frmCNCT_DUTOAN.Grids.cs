/*
 * Loads, shapes and totals the two grids of a budget-voucher form, and builds the header row for
 * saving. loadDataToDgrLeft fills the left grid with voucher headers from CTU_DT01 and their
 * totals from CTU_DT02, then clears booHandleDgrLeft. loadDataToDgrDetail runs only while that
 * flag is false and loads one voucher's CTU_DT02 lines. It then adds a foot row, sums the amount
 * columns into it, sets column visibility and attaches the lookup combos. getNextPrKey and
 * addDataToHashTableCtu_dt01 supply a new key and a column-to-value map for the header record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using IFS2008_Controls;
using IFS2008_Util;


using NpgsqlTypes;


namespace KETOAN
{
    public partial class frmCNCT_DUTOAN : KETOAN.frmCNCT_KT_Parent
    {
        #region event

        /// <summary>
        /// Takes a SQL fragment that is appended after the base query's WHERE join condition, so
        /// any fragment passed in must begin with AND. The query joins CTU_DT01 to a derived table
        /// that sums SO_TIEN per FR_KEY. Headers with no detail rows have no match there, so they
        /// do not appear.
        /// </summary>
        private void loadDataToDgrLeft(string whereCommand)
        {
            try
            {
                string commandText = "SELECT \"SO_CTU\", \"NGAY_CTU\", \"tblTONGTIEN\".\"sum\" AS \"TONGCONG\", \"PR_KEY\", \"USER_NAME\" FROM \"CTU_DT01\"";
                commandText += ", (SELECT \"FR_KEY\",SUM(\"SO_TIEN\") FROM \"CTU_DT02\" GROUP BY \"FR_KEY\") AS \"tblTONGTIEN\" WHERE \"tblTONGTIEN\".\"FR_KEY\" = \"CTU_DT01\".\"PR_KEY\" ";
                // The report-year filter is added only when the caller passes an empty fragment. A
                // caller that filters by ID, such as the ArrayList overload, gets matching headers
                // from any year.
                if ("".Equals(whereCommand))
                {
                    whereCommand += " AND date_part('year', \"NGAY_CTU\") = " + frmParent.m_strNamBC;
                }
                // Both an empty unit code and the code "1" skip this filter, so every unit's
                // vouchers are listed. Any other code is applied with PostgreSQL's regex match
                // operator ~, not equality, after doubling single quotes.
                if (!"".Equals(frmParent.m_strMaDVthanhvien) && !"1".Equals(frmParent.m_strMaDVthanhvien))
                {
                    whereCommand += string.Format(" AND \"MA_DONVI\" ~'{0}'", (frmParent.m_strMaDVthanhvien ?? "").Replace("'", "''"));
                }
                dtDgrLeft = m_getData.GetDataTableBySql(commandText + whereCommand);
                ArrayList arlNoHandleCol = new ArrayList();
                arlNoHandleCol.Add("TONGCONG");
                // TONGCONG is computed by the query rather than stored, and it is the only column
                // put in the list passed to dataBinding.
                dgrLeft.dataBinding(dtDgrLeft, arlNoHandleCol);
                changeStateColumnsDgrLeft();
                // Clearing this flag is what allows loadDataToDgrDetail to run. Its body is
                // skipped while the flag is true.
                booHandleDgrLeft = false;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Builds a quoted, comma-separated key list. For example, IDs 5 and 7 give "'5', '7'",
        /// which becomes AND "PR_KEY" IN ('5', '7'). A null entry becomes an empty string. Quotes
        /// in each ID are doubled before they are wrapped.
        /// </summary>
        public void loadDataToDgrLeft(ArrayList arrlstID)
        {
            string whereCommand = "";
            foreach (string s in arrlstID)
            {
                string id = (s ?? "").Replace("'", "''");
                // The first ID is written without a leading comma, and each later one gets ", " in
                // front of it.
                whereCommand += whereCommand.Equals("") ? string.Format("'{0}'", id) : string.Format(", '{0}'", id);
            }
            loadDataToDgrLeft(string.Format("AND \"PR_KEY\" IN ({0})", whereCommand));
        }

        /// <summary>
        /// The whereCommand is appended directly after FROM "CTU_DT02", so the caller supplies the
        /// whole WHERE clause. If booHandleDgrLeft is still true, nothing is loaded and the grid
        /// keeps its previous contents.
        /// </summary>
        private void loadDataToDgrDetail(string whereCommand)
        {
            try
            {
                if (!booHandleDgrLeft)
                {
                    StringBuilder strBld = new StringBuilder("SELECT \"MA_TK\", \"MA_NVU\", \"MA_NVON\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_PBAN\", \"MA_NTN\", \"MA_KMCP\"");
                    strBld.Append(", \"MA_DUAN\", \"MA_CTMT\", \"MA_DTPN\", \"MA_LQ2\", \"MA_DTTH\", \"MA_HMCT\"");
                    strBld.Append(", \"THANG_01\", \"THANG_02\", \"THANG_03\"");
                    strBld.Append(", \"THANG_04\",\"THANG_05\", \"THANG_06\", \"THANG_07\"");
                    strBld.Append(", \"THANG_08\", \"THANG_09\", \"THANG_10\", \"THANG_11\"");
                    // QUY_1 to QUY_4 are not computed here. Each is the value of THANG_01,
                    // THANG_04, THANG_07 and THANG_10 respectively, selected under a second name
                    // so that quarter columns exist for the grid.
                    strBld.Append(", \"THANG_12\", \"THANG_01\" AS \"QUY_1\", \"THANG_04\" AS \"QUY_2\"");
                    strBld.Append(", \"THANG_07\" AS \"QUY_3\", \"THANG_10\" AS \"QUY_4\"");
                    strBld.Append(", \"SO_TIEN\", \"FR_KEY\", \"PR_KEY\" FROM \"CTU_DT02\" ");
                    strBld.Append(whereCommand);
                    DataTable dt = m_getData.GetDataTableBySql(strBld.ToString());

                    // Stored MA_LOAIKHOAN values are matched against the second dot-separated
                    // segment of each code in the header combo, and replaced with that full code.
                    // For example, a stored "123" becomes "010.123" if the combo holds "010.123".
                    // The first match wins, and values with no match are left as stored.
                    foreach (DataRow dr in dt.Rows)
                    {

                        if (cbbCTU_DT01__MA_LOAIKHOAN.dataTable != null)
                        {
                            foreach (DataRow dr2 in cbbCTU_DT01__MA_LOAIKHOAN.dataTable.Rows)
                            {
                                string[] splitted = dr2["MA_LOAIKHOAN"].ToString().Split('.');
                                if (splitted.Length > 1 && splitted[1].Equals(dr["MA_LOAIKHOAN"].ToString()))
                                {
                                    dr["MA_LOAIKHOAN"] = dr2["MA_LOAIKHOAN"];
                                    break;
                                }
                            }
                        }
                    }

                    // Foot-row protection is turned off while the grid is rebound and the foot row
                    // is rebuilt, then turned back on further down.
                    dgrDetail.booKeepFootRow = false;
                    dgrDetail.booFootRow__Readonly = false;
                    ArrayList arlNoHandleCol = new ArrayList();
                    // Adds THANG_12 down to THANG_01 with two-digit padding (9 becomes "09"), then
                    // QUY_4 to QUY_1, then SO_TIEN. These are the numeric columns that
                    // CalcColumnsValue totals.
                    for (int i = 12; i > 0; i--)
                    {
                        string strCol = "THANG_";
                        strCol += i < 10 ? "0" + i.ToString() : i.ToString();
                        arlNoHandleCol.Add(strCol);
                    }
                    for (int i = 4; i > 0; i--)
                    {
                        string strCol = "QUY_" + i.ToString();
                        arlNoHandleCol.Add(strCol);
                    }
                    arlNoHandleCol.Add("SO_TIEN");
                    // booHandeOnRowsAdded stays true only while dataBinding runs. It is cleared
                    // before addFootRow adds the total row.
                    dgrDetail.booHandeOnRowsAdded = true;
                    dgrDetail.dataBinding(dt, arlNoHandleCol);

                    dgrDetail.Columns["MA_NVU"].HeaderText = "Mã Nghiệp vụ";
                    dgrDetail.Columns["MA_PBAN"].HeaderText = "Mã Phòng ban";
                    dgrDetail.Columns["MA_HMCT"].HeaderText = "Mã Hạng mục CT";
                    // An empty MA_NTN column selects chương/loại khoản mode. Otherwise
                    // checkSaveByKMCP chooses between rbMuc and rbNhom, and the two are always set
                    // to opposite values.
                    rbChuongLoaiKhoan.Checked = !CSupportMethod.checkColumnHasData(dgrDetail, "MA_NTN");
                    if (!rbChuongLoaiKhoan.Checked)
                    {
                        rbMuc.Checked = checkSaveByKMCP();
                        rbNhom.Checked = !rbMuc.Checked;
                    }

                    // Resetting booFootRowAdded forces addFootRow to append a new foot row for the
                    // freshly bound data. CalcColumnsValue must come after it, because it writes
                    // into intFootRowIndex.
                    booFootRowAdded = false;
                    dgrDetail.booHandeOnRowsAdded = false;
                    addFootRow();
                    CalcColumnsValue();

                    // Column visibility depends on the radio buttons set just above, and the bold
                    // styling depends on the foot row, so this call has to follow both steps.
                    changeStateColumnsDgrDetail();
                    foreach (DataGridViewColumn dgvcol in dgrDetail.Columns)
                    {
                        dgvcol.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dgrDetail.booKeepFootRow = true;
                    dgrDetail.booFootRow__Readonly = true;
                    addCbbsToGridview();
                    // With at least one row present, the foot row's SO_TIEN total is copied to the
                    // result label.
                    if (dgrDetail.RowCount > 0)
                    {
                        dgrDetail.setDecimalCol();
                        lblKetQuaTongCong.Text = dgrDetail["SO_TIEN", dgrDetail.intFootRowIndex].Value.ToString();
                    }
                    if (dgrDetail.intFootRowIndex > -1)
                    {
                        // The foot row's account cell is used as its caption, which is why MA_TK
                        // is never summed.
                        dgrDetail.Rows[dgrDetail.intFootRowIndex].Cells["MA_TK"].Value = "Tổng:";
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Runs its body once per form instance: booControlIsAdded is set only after every combo is
        /// attached. An exception part way through leaves the flag false, so the next call tries
        /// again.
        /// </summary>
        private void addCbbsToGridview()
        {
            try
            {
                if (!booControlIsAdded)
                {
                    // The account combo is the only one here with no openForm handler. Each of the
                    // others that set one uses openfrmDM_cbbInGrid.
                    cbbDM_TK.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                    cbbDM_TK.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                    cbbDM_TK.AllowDrop = true;
                    cbbDM_TK.keyHotLsv = "F9";
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_TK"].Index, cbbDM_TK);

                    cbbDM_NVON.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                    cbbDM_NVON.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                    cbbDM_NVON.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                    cbbDM_NVON.AllowDrop = true;
                    cbbDM_NVON.keyHotLsv = "F9";
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_NVON"].Index, cbbDM_NVON);

                    cbbDM_NVU.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                    cbbDM_NVU.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                    cbbDM_NVU.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                    cbbDM_NVU.AllowDrop = true;
                    cbbDM_NVU.keyHotLsv = "F9";
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_NVU"].Index, cbbDM_NVU);

                    cbbDM_DUAN.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                    cbbDM_DUAN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                    cbbDM_DUAN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                    cbbDM_DUAN.AllowDrop = true;
                    cbbDM_DUAN.keyHotLsv = "F9";
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_DUAN"].Index, cbbDM_DUAN);

                    cbbDM_HMCT.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                    cbbDM_HMCT.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                    cbbDM_HMCT.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                    cbbDM_HMCT.AllowDrop = true;
                    cbbDM_HMCT.keyHotLsv = "F9";
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_HMCT"].Index, cbbDM_HMCT);

                    cbbDM_CTMT.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                    cbbDM_CTMT.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                    cbbDM_CTMT.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                    cbbDM_CTMT.AllowDrop = true;
                    cbbDM_CTMT.keyHotLsv = "F9";
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_CTMT"].Index, cbbDM_CTMT);
                    // CTMT column visibility is decided only on this first pass.
                    // changeStateColumnsDgrDetail does not change it later.
                    dgrDetail.Columns["MA_CTMT"].Visible = checkSuDungCTMT();

                    // The chapter, type-section and department combos are created on first use.
                    // Each shares the DataTable of the matching header combo, so both list the
                    // same rows.
                    if (cbbDM_CHUONG == null)
                    {
                        cbbDM_CHUONG = new IFS2008_cbbListview();
                        cbbDM_CHUONG.dataTable = cbbCTU_DT01__MA_CHUONG.dataTable;
                        cbbDM_CHUONG.Name = "DM_CHUONG";
                        cbbDM_CHUONG.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_CHUONG.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_CHUONG.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_CHUONG"].Index, cbbDM_CHUONG);

                    // This combo lists the full dotted codes, which matches the rewriting of
                    // MA_LOAIKHOAN done in loadDataToDgrDetail.
                    if (cbbDM_LOAIKHOAN == null)
                    {
                        cbbDM_LOAIKHOAN = new IFS2008_cbbListview();
                        cbbDM_LOAIKHOAN.dataTable = cbbCTU_DT01__MA_LOAIKHOAN.dataTable;
                        cbbDM_LOAIKHOAN.Name = "DM_LOAIKHOAN";
                        cbbDM_LOAIKHOAN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_LOAIKHOAN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_LOAIKHOAN.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_LOAIKHOAN"].Index, cbbDM_LOAIKHOAN);

                    if (cbbDM_PBAN == null)
                    {
                        cbbDM_PBAN = new IFS2008_cbbListview();
                        cbbDM_PBAN.dataTable = cbbCTU_DT01__MA_PBAN.dataTable;
                        cbbDM_PBAN.Name = "DM_CHUONG";
                        cbbDM_PBAN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_PBAN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_PBAN.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_PBAN"].Index, cbbDM_PBAN);
                    if (cbbDM_NTN == null)
                    {
                        cbbDM_NTN = new IFS2008_cbbListview();
                        // NTN and KMCP lists are queried directly from the database when the combo
                        // is first created, ordered by code.
                        cbbDM_NTN.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_NTN\", \"TEN_NTN\" FROM \"DM_NTN\" ORDER BY \"MA_NTN\"");
                        cbbDM_NTN.Name = "DM_NTN";
                        cbbDM_NTN.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                        cbbDM_NTN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_NTN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_NTN.keyHotLsv = "F9";
                        cbbDM_NTN.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_NTN"].Index, cbbDM_NTN);
                    if (cbbDM_KMCP == null)
                    {
                        cbbDM_KMCP = new IFS2008_cbbListview();
                        // Only KMCP rows whose SPLITS column equals the string 'TRUE' are offered.
                        cbbDM_KMCP.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_KMCP\", \"TEN_KMCP\" FROM \"DM_KMCP\" WHERE \"SPLITS\" = 'TRUE' ORDER BY \"MA_KMCP\"");
                        cbbDM_KMCP.Name = "DM_KMCP";
                        cbbDM_KMCP.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_KMCP.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_KMCP.keyHotLsv = "F9";
                        cbbDM_KMCP.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_KMCP"].Index, cbbDM_KMCP);

                    if (cbbDM_DTPN == null)
                    {
                        cbbDM_DTPN = new IFS2008_cbbListview();
                        // DTPN, DTTH and LQ2 lists come from tables already held in dsGoc rather
                        // than from a new query. A table missing from dsGoc gives a null
                        // dataTable.
                        cbbDM_DTPN.dataTable = dsGoc.Tables["DM_DTPN"];
                        cbbDM_DTPN.Name = "DM_DTPN";
                        cbbDM_DTPN.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                        cbbDM_DTPN.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_DTPN.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_DTPN.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_DTPN"].Index, cbbDM_DTPN);

                    if (cbbDM_DTTH == null)
                    {
                        cbbDM_DTTH = new IFS2008_cbbListview();
                        cbbDM_DTTH.dataTable = dsGoc.Tables["DM_DTTH"];
                        cbbDM_DTTH.Name = "DM_DTTH";
                        cbbDM_DTTH.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                        cbbDM_DTTH.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_DTTH.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_DTTH.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_DTTH"].Index, cbbDM_DTTH);

                    if (cbbDM_LQ2 == null)
                    {
                        cbbDM_LQ2 = new IFS2008_cbbListview();
                        cbbDM_LQ2.dataTable = dsGoc.Tables["DM_LQ2"];
                        cbbDM_LQ2.Name = "DM_LQ2";
                        cbbDM_LQ2.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
                        cbbDM_LQ2.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(HienLabelGoiY);
                        cbbDM_LQ2.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(AnLabelGoiY);
                        cbbDM_LQ2.AllowDrop = true;
                    }
                    dgrDetail.addComboboxListview(dgrDetail.Columns["MA_LQ2"].Index, cbbDM_LQ2);

                    booControlIsAdded = true;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// RowCount &gt; 1 means there is at least one data row as well as the foot row. Only the
        /// columns currently visible are summed: months when booIsShowMonth is set, quarters
        /// otherwise. SO_TIEN is summed in both cases, and hidden columns keep whatever the foot
        /// row already held.
        /// </summary>
        private void CalcColumnsValue()
        {
            try
            {
                if (dgrDetail.RowCount > 1)
                {
                    if (booIsShowMonth)
                    {
                        for (int i = 12; i > 0; i--)
                        {
                            string strCol = "THANG_";
                            strCol += i < 10 ? "0" + i.ToString() : i.ToString();
                            dgrDetail[strCol, dgrDetail.intFootRowIndex].Value = this.sum(strCol);
                        }
                    }
                    else
                    {
                        for (int i = 4; i > 0; i--)
                        {
                            string strCol = "QUY_" + i.ToString();
                            dgrDetail[strCol, dgrDetail.intFootRowIndex].Value = this.sum(strCol);
                        }
                    }
                    dgrDetail["SO_TIEN", dgrDetail.intFootRowIndex].Value = this.sum("SO_TIEN");
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        #region Function Luoi trai
        /// <summary>
        /// The foot row is added only once per binding, and booFootRowAdded records that it exists.
        /// In view mode with an empty grid the flag is cleared, so the next call adds a new one.
        /// Nothing is added while the grid has no DataSource.
        /// </summary>
        private void addFootRow()
        {
            if (action == Action.None && dgrDetail.RowCount == 0)
            {
                booFootRowAdded = false;
            }
            if (!booFootRowAdded && dgrDetail.DataSource != null)
            {
                // addNewRow needs a writable grid. Afterwards the grid is read-only only in
                // Action.None, so it stays editable in add and edit modes.
                dgrDetail.ReadOnly = false;
                booFootRowAdded = true;
                dgrDetail.addNewRow();
                dgrDetail.ReadOnly = action == Action.None;
            }
        }
        #endregion

        #region changeState******************************************************

        /// <summary>
        /// Thay doi trang thai cot tren luoi trai:
        /// 
        /// 1. Dinh dang dd/MM
        /// 2. Cac cot "PR_KEY", "USER_NAME" an di
        /// 3. Cot "TONGCONG" hien thi 15 ky tu
        /// </summary>
        /// 
        private void changeStateColumnsDgrLeft()
        {
            try
            {
                if (dgrLeft.DataSource != null)
                {
                    // Column 1 is NGAY_CTU, following the column order of the query in
                    // loadDataToDgrLeft.
                    dgrLeft.Columns[1].DefaultCellStyle.Format = "dd/MM";
                    dgrLeft.Columns["PR_KEY"].Visible = false;
                    dgrLeft.Columns["USER_NAME"].Visible = false;
                    ((IFS2008_TextBoxNumber)((DataGridViewTextboxNumberCell)dgrLeft.Columns["TONGCONG"].CellTemplate).m_ctr)._MaxLength = (OverDecimal)15;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Needs FR_KEY, PR_KEY, every THANG_ and QUY_ column, and SO_TIEN to exist. If one is
        /// missing, the exception handler stops the remaining steps, including enableCellByMA_TK.
        /// </summary>
        private void changeStateColumnsDgrDetail()
        {
            try
            {
                dgrDetail.Columns["FR_KEY"].Visible = false;
                dgrDetail.Columns["PR_KEY"].Visible = false;
                // MA_NTN and MA_KMCP are shown only outside chương/loại khoản mode. Chapter and type-section are shown
                // only in chương/loại khoản mode, and only when checkSuDungCKL allows them.
                if (rbChuongLoaiKhoan.Checked)
                {
                    // In chương/loại khoản mode the detail lines carry chapter and type-section,
                    // and addDataToHashTableCtu_dt01 stores DBNull for both in the header.
                    bool c = checkSuDungCKL();
                    dgrDetail.Columns["MA_CHUONG"].Visible = c;
                    dgrDetail.Columns["MA_LOAIKHOAN"].Visible = c;

                    dgrDetail.Columns["MA_NTN"].Visible = false;
                    dgrDetail.Columns["MA_KMCP"].Visible = false;
                }
                else
                {
                    dgrDetail.Columns["MA_CHUONG"].Visible = false;
                    dgrDetail.Columns["MA_LOAIKHOAN"].Visible = false;

                    dgrDetail.Columns["MA_NTN"].Visible = true;
                    dgrDetail.Columns["MA_KMCP"].Visible = true;
                }
                // Months and quarters are shown as alternatives: exactly one of the two sets is
                // visible, chosen by booIsShowMonth. Both sets still get the same number-entry
                // settings.
                for (int i = 12; i > 0; i--)
                {
                    string strCol = "THANG_";
                    strCol += i < 10 ? "0" + i.ToString() : i.ToString();
                    dgrDetail.Columns[strCol].Visible = this.booIsShowMonth;
                    setConfigTextBoxNumberOnDgrDetail(strCol);
                }
                for (int i = 4; i > 0; i--)
                {
                    string strCol = "QUY_" + i.ToString();
                    dgrDetail.Columns[strCol].Visible = !this.booIsShowMonth;
                    setConfigTextBoxNumberOnDgrDetail(strCol);
                }
                // SO_TIEN allows 15 characters, against 13 for each month and quarter cell, and
                // negative amounts are allowed.
                IFS2008_TextBoxNumber txtNumber =(IFS2008_TextBoxNumber)((DataGridViewTextboxNumberCell)dgrDetail.Columns["SO_TIEN"].CellTemplate).m_ctr;
                txtNumber._MaxLength = (OverDecimal)15;
                txtNumber.AllowSoAm = true;
                // Styling is applied only when the foot row exists alongside data. The SO_TIEN
                // column reuses the foot row's bold font object.
                if (dgrDetail.RowCount > 1)
                {
                    dgrDetail.Rows[dgrDetail.intFootRowIndex].DefaultCellStyle.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                    dgrDetail.Columns["SO_TIEN"].DefaultCellStyle.Font = dgrDetail.Rows[dgrDetail.intFootRowIndex].DefaultCellStyle.Font;
                    dgrDetail.Columns["SO_TIEN"].DefaultCellStyle.BackColor = Color.LightGray;
                }
                enableCellByMA_TK();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Works through the shared cell template, so the limit applies to every cell in the
        /// column. The cast assumes the column uses DataGridViewTextboxNumberCell.
        /// </summary>
        private void setConfigTextBoxNumberOnDgrDetail(string columnName)
        {
            IFS2008_TextBoxNumber txtNumber = (IFS2008_TextBoxNumber)((DataGridViewTextboxNumberCell)dgrDetail.Columns[columnName].CellTemplate).m_ctr;
            txtNumber._MaxLength = (OverDecimal)13;
            txtNumber.AllowSoAm = true;
        }
        #endregion
        #region get data store procedure******************************************

        /// <summary>
        /// Calls the getprkey stored procedure with the table name as $2 and its primary-key column
        /// name as $1. The value it returns is used as the new key. A failure is handled and 0 is
        /// returned.
        /// </summary>
        private int getNextPrKey(string tableName)
        {
            int intResult = 0;
            try
            {
                Hashtable hParameters = new Hashtable();
                hParameters.Add("$2", tableName);                   //tablename
                hParameters.Add("$1", CSupportMethod.getPKColName(tableName));//column PK name
                intResult = m_getData.GetDataAsIntBySP("getprkey", hParameters);//PR_KEY
                return intResult;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return intResult;
            }
        }

        /// <summary>
        /// Returns the CTU_DT01 column values keyed by column name, with PR_KEY set to the given
        /// key. Any exception is handled and an empty Hashtable is returned, so callers receive no
        /// columns at all.
        /// </summary>
        private Hashtable addDataToHashTableCtu_dt01(int key)
        {
            try
            {
                Hashtable htbData = new Hashtable();
                htbData.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
                htbData.Add("SO_CTU", txtCTU_DT01__SO_CTU.Text.Trim());
                // When the date box is empty, the NpgsqlDbType.Date enum member itself is stored
                // instead of a date. How it is written depends on the data layer.
                if (!dtbCTU_DT01__NGAY_CTU.isTextNull)
                {
                    htbData.Add("NGAY_CTU", dtbCTU_DT01__NGAY_CTU.Date_DatabaseType);
                }
                else
                {
                    htbData.Add("NGAY_CTU", NpgsqlDbType.Date);
                }
                // SO_CTGS and NGAY_CTGS are put in the map only while the CTGS panel is visible.
                // Otherwise those keys are absent altogether, not set to null.
                if (pnlCTGS.Visible)
                {
                    htbData.Add("SO_CTGS", txtCTU_DT01__SO_CTGS.Text.Trim());
                    if (!dtbCTU_DT01__NGAY_CTGS.isTextNull)
                    {
                        htbData.Add("NGAY_CTGS", dtbCTU_DT01__NGAY_CTGS.Date_DatabaseType);
                    }
                    else
                    {
                        htbData.Add("NGAY_CTGS", NpgsqlDbType.Date);
                    }
                }
                htbData.Add("DIEN_GIAI", txtCTU_DT01__DIEN_GIAI.Text.Trim());
                htbData.Add("MA_LOAIDT", cbbCTU_DT01__MA_LOAIDT.Text.Trim());
                bool booSuDungMucCKLoai = checkSuDungCKL();
                // Chapter and type-section are taken from the header only outside chương/loại
                // khoản mode and when checkSuDungCKL allows them. In every other case both are set
                // to DBNull.
                if (!rbChuongLoaiKhoan.Checked && booSuDungMucCKLoai)
                {
                    htbData.Add("MA_CHUONG", cbbCTU_DT01__MA_CHUONG.Text.Trim());
                    try
                    {
                        if (!cbbCTU_DT01__MA_LOAIKHOAN.Text.Trim().Equals(""))
                        {
                            // This is the reverse of the mapping in loadDataToDgrDetail: only the
                            // second dot-separated segment is stored, so "010.123" saves "123". A
                            // code without a dot leaves MA_LOAIKHOAN out of the map.
                            string[] splitted = cbbCTU_DT01__MA_LOAIKHOAN.Text.Split('.');
                            if (splitted.Length > 1)
                            {
                                if (htbData.ContainsKey("MA_LOAIKHOAN"))
                                {
                                    htbData.Remove("MA_LOAIKHOAN");
                                }
                                htbData.Add("MA_LOAIKHOAN", splitted[1]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    htbData.Add("MA_CHUONG", DBNull.Value);
                    htbData.Add("MA_LOAIKHOAN", DBNull.Value);
                }
                // USER_NAME is written only when the action is not Edit, so an edit keeps the user
                // recorded when the voucher was created.
                if (action != Action.Edit)
                {
                    htbData.Add("USER_NAME", frmParent.m_strUser);
                }
                htbData.Add("PR_KEY", key);
                // Every value in the map goes through changeEmptyValueToDBNull before the map is
                // returned.
                CSupportMethod.changeEmptyValueToDBNull(htbData);
                return htbData;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return new Hashtable();
            }
        }
        #endregion
        #endregion
    }
}
