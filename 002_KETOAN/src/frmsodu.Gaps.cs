/*
 * Supporting members of the opening-balance entry form frmsodu. They wire its catalogue list
 * boxes, copy a grid row into the entry boxes, and enable boxes and toolbar buttons by toolbar
 * mode and by the account's balance side. They also filter the grid and the catalogue lists by
 * account and build the column-type row for an export. The parts share htbComBoAnHien and
 * htbLaBelAnHien, filled by CreateHasTableControl, and intTHANG_HT, read and cached by
 * GetThangHoachToan. Both methods must run before EnabelCbbAndText, which loops over
 * htbComBoAnHien and opens the running-total boxes only when intTHANG_HT is above 1.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    /// <summary>
    /// The members of frmsodu that its other pieces call and the first commit lacks.
    /// </summary>
    public partial class frmsodu : frmCNCT_KT_Parent
    {
        /// <summary>THONGTU_185 of BIEN_HT: the unit books under Circular 185.</summary>
        private bool m_TT185 = false;

        /// <summary>
        /// Names the catalogue form of each list box and pairs the category list boxes with their
        /// labels, under the aliases of GetDMAnHienTheoTK.
        /// </summary>
        private void CreateHasTableControl()
        {
            // cbTaiKhoan and the filter box cbTKLoc both take the account catalogue form; the
            // other boxes each take their own catalogue form.
            cbTaiKhoan.FormName = "frmDM_TK";
            cbTKLoc.FormName = "frmDM_TK";
            cbNT.FormName = "frmDM_NTE";
            cbChuong.FormName = "frmDM_CHUONG";
            cbLoaiKhoan.FormName = "frmDM_LOAIKHOAN";
            cbPBAN.FormName = "frmDM_PBAN";
            cbDTTH.FormName = "frmDM_DTTH";
            cbMDA.FormName = "frmDM_DUAN";
            cbCPXP.FormName = "frmDM_CPXD";
            cbDTPN.FormName = "frmDM_DTPN";
            cbHMCT.FormName = "frmDM_HMCT";
            cbHMDA.FormName = "frmDM_HMDA";
            cbHMGN.FormName = "frmDM_HMGN";
            cbNV.FormName = "frmDM_NVON";
            cbKMCP.FormName = "frmDM_KMCP";
            cbHDKT.FormName = "frmDM_HDKT";
            cbNGHIEPVU.FormName = "frmDM_NVU";
            cbCTMT.FormName = "frmDM_CTMT";
            cbLQ1.FormName = "frmDM_LQ1";
            cbLQ2.FormName = "frmDM_LQ2";
            cbLQ3.FormName = "frmDM_LQ3";
            cbLQ4.FormName = "frmDM_LQ4";
            cbLQ5.FormName = "frmDM_LQ5";

            // Clearing first lets this method run again, since Hashtable.Add throws
            // ArgumentException on a key already present.
            htbComBoAnHien.Clear();
            htbLaBelAnHien.Clear();
            // A category's label and its box are stored under the same key in the two tables, so
            // either can be found from the other's key. EnabelCbbAndText enables every box in
            // htbComBoAnHien as one group.
            AddAnHien("aDTTH", lbDTTH, cbDTTH);
            AddAnHien("bMDA", lbMDA, cbMDA);
            AddAnHien("cCPXP", lbCPXD, cbCPXP);
            AddAnHien("dDTPN", lbDTPN, cbDTPN);
            AddAnHien("eHMCT", lbHMCT, cbHMCT);
            AddAnHien("gHMDA", lbHMDA, cbHMDA);
            AddAnHien("hHMGN", lbHMGN, cbHMGN);
            AddAnHien("xNV", lbNV, cbNV);
            AddAnHien("yKMCP", lbKMCP, cbKMCP);
            AddAnHien("zHDKT", lbHDKT, cbHDKT);
            AddAnHien("wNGHIEPVU", lbNGHIEPVU, cbNGHIEPVU);
            AddAnHien("wCTMT", lbCTMT, cbCTMT);
            AddAnHien("zzLQ1", lbLQ1, cbLQ1);
            AddAnHien("zzLQ2", lbLQ2, cbLQ2);
            AddAnHien("zzLQ3", lbLQ3, cbLQ3);
            AddAnHien("zzLQ4", lbLQ4, cbLQ4);
            AddAnHien("zzLQ5", lbLQ5, cbLQ5);
        }

        private void AddAnHien(string key, IFS2008_Label lb, IFS2008_cbbListview_Label cbb)
        {
            // Add rather than the indexer, so a key repeated before the next Clear throws instead
            // of silently replacing the pair.
            htbLaBelAnHien.Add(key, lb);
            htbComBoAnHien.Add(key, cbb);
        }

        /// <summary>
        /// A catalogue list box: F3 opens the search form, double-click or its hot key the catalogue.
        /// </summary>
        private void SetMoFormDM(IFS2008_cbbListview_Label cbb)
        {
            cbb.kpFunc = cbbTopf3;
            // Handlers are added with +=, so calling this once per box keeps a single hint handler
            // per focus.
            cbb.gotFocusDelegate += HienLabelGoiY;
            cbb.openForm = new IFS2008_Controls.Delegates.openFormHandle(OpenFormDM);
        }

        private void OpenFormDM(object sender, string formName)
        {
            // The requesting box is recorded before the catalogue form opens, so code that reads
            // frmParent.objOpen can tell which box asked.
            frmParent.objOpen = sender;
            frmCNCT_KT_Parent.OpenFormByName(formName, base.ParentForm);
        }

        /// <summary>
        /// The month the unit starts its books in the year (BIEN_HT DEFA_THANG_HT, 1 when unset).
        /// After month 1 the year's running debit and credit totals are entered with the balances.
        /// </summary>
        private void GetThangHoachToan()
        {
            // A value of -1 means not yet read; after the first call the month is cached and later
            // calls return here, before the visibility line below.
            if (intTHANG_HT != -1)
            {
                return;
            }
            // Default month 1 is set before the query, so an empty value, a failed query or a
            // non-numeric value (int.Parse throws, caught below) all leave month 1. For example,
            // '7' gives 7 and shows the running totals, while '' or 'abc' gives 1 and hides them.
            intTHANG_HT = 1;
            try
            {
                string strThang = m_getData.GetDataAsString("SELECT \"GIA_TRI\" FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" ='DEFA_THANG_HT'");
                if (strThang != null && strThang.Trim() != "")
                {
                    intTHANG_HT = int.Parse(strThang.Trim());
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            // The running debit and credit boxes and their labels appear only when the books start
            // after month 1.
            lbLKPSNo.Visible = txtLKPSNo.Visible = lbLKPSCo.Visible = txtLKPSCo.Visible = intTHANG_HT > 1;
        }

        /// <summary>
        /// Shows the grid row in the entry boxes; the totals row (-12), or an index outside the
        /// grid, empties them.
        /// </summary>
        private void BindingText(int index)
        {
            DataGridViewRow row = null;
            // An index outside the grid, or a row with a null, DBNull or -12 UNIQUEID, leaves row
            // null.
            if (index >= 0 && index < dgrNhapSoDu.Rows.Count)
            {
                row = dgrNhapSoDu.Rows[index];
                if (row.Cells["UNIQUEID"].Value == null || row.Cells["UNIQUEID"].Value == DBNull.Value
                    || row.Cells["UNIQUEID"].Value.ToString() == "-12")
                {
                    // A null row makes CellText return "" and CellNumber return 0 for every box
                    // below, which clears the form.
                    row = null;
                }
            }
            cbTaiKhoan.Text = CellText(row, "MA_TK");
            // The foreign-currency box is ticked only when the row has a non-blank currency code.
            cbCoNTOrNot.Checked = CellText(row, "MA_NTE").Trim() != "";
            cbNT.Text = CellText(row, "MA_NTE");
            txtTGia.Value = CellNumber(row, "TYGIA_HT");
            txtDN.Value = CellNumber(row, "NO_DKY");
            txtDC.Value = CellNumber(row, "CO_DKY");
            txtDNNT.Value = CellNumber(row, "NO_DKY_NTE");
            txtDCNT.Value = CellNumber(row, "CO_DKY_NTE");
            txtLKPSNo.Value = CellNumber(row, "LKPS_NO");
            txtLKPSCo.Value = CellNumber(row, "LKPS_CO");
            txtLKPSNKD.Value = CellNumber(row, "LKPSNKD");
            txtLKPSCKD.Value = CellNumber(row, "LKPSCKD");
            cbChuong.Text = CellText(row, "MA_CHUONG");
            string strLoaiKhoan = CellText(row, "MA_LOAIKHOAN");
            // When M_htbMaLoai knows the code, the box shows the mapped value, a dot, then the
            // code (mapped "070" with code "071" shows "070.071"). Otherwise it shows the bare
            // code.
            cbLoaiKhoan.Text = (M_htbMaLoai != null && M_htbMaLoai.Contains(strLoaiKhoan)) ? M_htbMaLoai[strLoaiKhoan] + "." + strLoaiKhoan : strLoaiKhoan;
            cbPBAN.Text = CellText(row, "MA_PBAN");
            cbDTTH.Text = CellText(row, "MA_DTTH");
            cbMDA.Text = CellText(row, "MA_DUAN");
            cbCPXP.Text = CellText(row, "MA_CPXD");
            cbDTPN.Text = CellText(row, "MA_DTPN");
            cbHMCT.Text = CellText(row, "MA_HMCT");
            cbHMDA.Text = CellText(row, "MA_HMDA");
            cbHMGN.Text = CellText(row, "MA_HMGN");
            cbNV.Text = CellText(row, "MA_NVON");
            cbKMCP.Text = CellText(row, "MA_KMCP");
            cbHDKT.Text = CellText(row, "MA_HDKT");
            cbNGHIEPVU.Text = CellText(row, "MA_NVU");
            cbCTMT.Text = CellText(row, "MA_CTMT");
            cbLQ1.Text = CellText(row, "MA_LQ1");
            cbLQ2.Text = CellText(row, "MA_LQ2");
            cbLQ3.Text = CellText(row, "MA_LQ3");
            cbLQ4.Text = CellText(row, "MA_LQ4");
            cbLQ5.Text = CellText(row, "MA_LQ5");
            // A null row, or a null or DBNull value, leaves the adjustment box unticked; any other
            // value goes through Convert.ToBoolean.
            object objDieuChinh = row == null ? null : row.Cells["DIEUCHINH_SODKY"].Value;
            chkDieuChinhSD.Checked = objDieuChinh != null && objDieuChinh != DBNull.Value && Convert.ToBoolean(objDieuChinh);
        }

        private string CellText(DataGridViewRow row, string col)
        {
            // Returns "" for a null row or a null or DBNull cell, so callers can Trim without a
            // null check.
            if (row == null || row.Cells[col].Value == null || row.Cells[col].Value == DBNull.Value)
            {
                return "";
            }
            return row.Cells[col].Value.ToString();
        }

        private decimal CellNumber(DataGridViewRow row, string col)
        {
            // Only a null row or a null cell gives 0 directly; every other value, DBNull included,
            // is left to GetValueCell.
            return row == null || row.Cells[col].Value == null ? 0 : GetValueCell(row.Cells[col].Value);
        }

        /// <summary>
        /// Browsing: only the toolbar works. Adding, copying or editing: the entry boxes open, the
        /// amount boxes as the account's balance side (DANG_SODU) allows.
        /// </summary>
        private void EnabelCbbAndText()
        {
            // Add, copy and Update count as editing; every other mode is browsing.
            bool blEdit = m_TypyToolbarClick == TypyToolbarClick.Add || m_TypyToolbarClick == TypyToolbarClick.copy
                || m_TypyToolbarClick == TypyToolbarClick.Update;
            // Every value in htbComBoAnHien is a list box added by AddAnHien, so the cast to
            // Control holds.
            foreach (object cbb in htbComBoAnHien.Values)
            {
                ((Control)cbb).Enabled = blEdit;
            }
            cbTaiKhoan.Enabled = cbChuong.Enabled = cbLoaiKhoan.Enabled = cbPBAN.Enabled = blEdit;
            chkDieuChinhSD.Enabled = blEdit;
            // The currency tick needs an account first, and the currency and rate boxes need the
            // tick.
            cbCoNTOrNot.Enabled = blEdit && cbTaiKhoan.Text.Trim() != "";
            cbNT.Enabled = txtTGia.Enabled = cbCoNTOrNot.Enabled && cbCoNTOrNot.Checked;

            // htbN_C maps an account code to its balance side. An unknown or blank account gives "
            // ", which enables both sides below.
            string strDangSoDu = htbN_C.Contains(cbTaiKhoan.Text.Trim()) ? htbN_C[cbTaiKhoan.Text.Trim()].ToString() : " ";
            // "N" allows debit only and "C" credit only. For "K" or "L", whichever side already
            // holds a non-zero amount locks the other: txtDN 500 with txtDC 0 leaves debit open
            // and credit closed, and both zero leaves both open.
            bool blNo = blEdit && strDangSoDu != "C";
            bool blCo = blEdit && strDangSoDu != "N";
            if (blEdit && (strDangSoDu == "K" || strDangSoDu == "L"))
            {
                blNo = !(txtDC.Value != null && Convert.ToDecimal(txtDC.Value) != 0);
                blCo = !(txtDN.Value != null && Convert.ToDecimal(txtDN.Value) != 0);
            }
            // The side the account cannot hold is zeroed, both local and currency amount, so a
            // disabled box keeps no leftover figure.
            if (blEdit && strDangSoDu == "N")
            {
                txtDC.Value = 0;
                txtDCNT.Value = 0;
            }
            else if (blEdit && strDangSoDu == "C")
            {
                txtDN.Value = 0;
                txtDNNT.Value = 0;
            }
            txtDN.Enabled = blNo;
            txtDC.Enabled = blCo;
            // Currency amounts also need the foreign-currency tick.
            txtDNNT.Enabled = blNo && cbCoNTOrNot.Checked;
            txtDCNT.Enabled = blCo && cbCoNTOrNot.Checked;
            // Same month test as GetThangHoachToan, so the running totals are editable only when
            // they are shown.
            txtLKPSNo.Enabled = txtLKPSCo.Enabled = blEdit && intTHANG_HT > 1;
            txtLKPSNKD.Enabled = txtLKPSCKD.Enabled = blEdit;
        }

        /// <summary>
        /// Browsing: add, refresh, export, import and exit, with edit, copy and delete while a data
        /// row is current. Adding, copying or editing: save and cancel only.
        /// </summary>
        private void EnabelToolBar()
        {
            bool blDefault = m_TypyToolbarClick == TypyToolbarClick.Default;
            DataGridViewRow row = dgrNhapSoDu.CurrentRow;
            // The totals row (-12) or a row without a UNIQUEID counts as no row, so edit, copy and
            // delete stay off on it.
            bool blHasRow = row != null && row.Cells["UNIQUEID"].Value != null && row.Cells["UNIQUEID"].Value != DBNull.Value
                && row.Cells["UNIQUEID"].Value.ToString() != "-12";
            tbmain.tbbtnAdd.Enabled = blDefault;
            tbmain.tbbtnEdit.Enabled = tbmain.tbbtnCopy.Enabled = tbmain.tbbtnDel.Enabled = blDefault && blHasRow;
            // Save and cancel are usable exactly when the other buttons are not.
            tbmain.tbbtnSave.Enabled = tbmain.tbbtnCancel.Enabled = !blDefault;
            tbmain.tbbtnRefresh.Enabled = tbmain.tbbtnPrint.Enabled = tbmain.tbbtnSearch.Enabled = blDefault;
        }

        /// <summary>
        /// Shows only the rows of the account (all rows for "" or "Tất cả"); the totals row stays
        /// and adds up what is shown.
        /// </summary>
        private void setVisibleRow(string strMaTK)
        {
            strMaTK = strMaTK.Trim();
            // Both a blank filter and "Tất cả" show every row.
            bool blAll = strMaTK == "" || strMaTK == "Tất cả";
            // Binding is suspended because a bound grid throws InvalidOperationException when its
            // current row is made invisible.
            CurrencyManager cm = dgrNhapSoDu.DataSource == null ? null : (CurrencyManager)BindingContext[dgrNhapSoDu.DataSource];
            if (cm != null)
            {
                cm.SuspendBinding();
            }
            foreach (DataGridViewRow r in dgrNhapSoDu.Rows)
            {
                // The totals row (-12) stays visible under any filter; other rows match on the
                // trimmed account code.
                r.Visible = blAll || r.Cells["UNIQUEID"].Value.ToString() == "-12"
                    || r.Cells["MA_TK"].Value.ToString().Trim() == strMaTK;
            }
            if (cm != null)
            {
                cm.ResumeBinding();
            }
            // The last row index is passed, the position of the totals row, so the totals are
            // worked out again over the rows now shown.
            GetTotalValue(dgrNhapSoDu.Rows.Count - 1);
        }

        private DataTable getDatatableDTPN_ByMA_TK(string strMa_TK)
        {
            // DTPN and DTTH fall back to the cached tables dtDM_DTPN and dtDM_DTTH; LQ2 fetches
            // its full list through getDataIFS on each call.
            return getDatatableByMA_TK("DM_DTPN", strMa_TK, dtDM_DTPN);
        }

        private DataTable getDatatableDTTH_ByMA_TK(string strMa_TK)
        {
            return getDatatableByMA_TK("DM_DTTH", strMa_TK, dtDM_DTTH);
        }

        private DataTable getDatatableLQ2_ByMA_TK(string strMa_TK)
        {
            return getDatatableByMA_TK("DM_LQ2", strMa_TK, getDataIFS.GetDM_LQ2());
        }

        /// <summary>
        /// The catalogue's entries whose related accounts (MATK_LQ, comma-separated) hold the account
        /// or its first three characters; the whole list when the account is empty or none relate.
        /// </summary>
        private DataTable getDatatableByMA_TK(string strTable, string strMa_TK, DataTable dtAll)
        {
            strMa_TK = strMa_TK.Trim();
            if (strMa_TK == "")
            {
                return dtAll;
            }
            // Column names come from the table name: "DM_DTPN".Substring(2) is "_DTPN", giving
            // "MA_DTPN" and "TEN_DTPN".
            string strMa = "MA" + strTable.Substring(2);
            string strTen = "TEN" + strTable.Substring(2);
            DataTable dt = m_getData.GetDataTableBySql("SELECT \"" + strMa + "\", \"" + strTen + "\", \"MATK_LQ\" FROM \"" + strTable + "\" ORDER BY \"" + strMa + "\"");
            DataTable dtKQ = dt.Clone();
            // The first three characters of the account make a group prefix: account "1121"
            // matches entries that list "1121" or "112", but not "11".
            string strDau = strMa_TK.Length >= 3 ? strMa_TK.Substring(0, 3) : strMa_TK;
            foreach (DataRow r in dt.Rows)
            {
                foreach (string s in r["MATK_LQ"].ToString().Split(','))
                {
                    // break stops at the first matching item, so a row is imported once even when
                    // several listed accounts match.
                    if (s.Trim() != "" && (s.Trim() == strMa_TK || s.Trim() == strDau))
                    {
                        dtKQ.ImportRow(r);
                        break;
                    }
                }
            }
            // With no match the full list is returned, so the box never ends up empty for an
            // account.
            if (dtKQ.Rows.Count == 0)
            {
                return dtAll;
            }
            // The result carries only the code and name columns.
            dtKQ.Columns.Remove("MATK_LQ");
            return dtKQ;
        }

        /// <summary>
        /// The column types of SODU_DKY, one row under the column names, written under the header
        /// of an export so that the import knows the row to skip.
        /// </summary>
        private DataTable GetDataType()
        {
            DataTable tbType = null;
            try
            {
                // Ordering by ordinal_position keeps the columns in the table's own order.
                DataTable dtCol = m_getData.GetDataTableBySql("SELECT column_name, data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE table_name = 'SODU_DKY' ORDER BY ordinal_position");
                tbType = new DataTable("SODU_DKY");
                foreach (DataRow r in dtCol.Rows)
                {
                    // Every column is typed string so that the type names fit in the single row.
                    tbType.Columns.Add(r["column_name"].ToString(), typeof(string));
                }
                DataRow rType = tbType.NewRow();
                foreach (DataRow r in dtCol.Rows)
                {
                    rType[r["column_name"].ToString()] = r["data_type"].ToString();
                }
                tbType.Rows.Add(rType);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                // On any failure the caller gets null, not a partly built table.
                tbType = null;
            }
            return tbType;
        }
    }
}
