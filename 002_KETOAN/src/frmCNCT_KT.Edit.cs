/*
 * Edits the detail grid of an accounting voucher form and drives its toolbar actions. Editing
 * NGOAI_TE or SO_TIEN converts one into the other through the rate in txtTyGiaThucTe, or through
 * lblTyGiaHoachToan2 when that is empty or zero, and then refreshes the total. The flags
 * booIsCalculateNT and booIsCalculateTT stop a value written by the code from being converted back
 * again. Editing TK_DOI_UNG refilters the DTPN and DTTH comboboxes against catalog tables cached
 * in dtset. strAction gates every calculation, and Edit opens a database transaction that Cancel
 * rolls back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using DANHMUC;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_Util;
using Microsoft.Reporting.WinForms;
using Npgsql;
namespace KETOAN
{
    public partial class frmCNCT_KT : KETOAN.frmCNCT_KT_Parent
    {
        private void enabledSmi()
        {
            // Both the delete menu item and the delete button need at least one detail row and an
            // active action; an empty strAction means the form is only displaying a voucher.
            smiXoaDong.Enabled = btnDel.Enabled = dgrDetail.Rows.Count > 0 && !strAction.Equals("");
        }

        /// <summary>
        /// Tåi ï¿½ï¿½y ta sï¿½ l´ m c´c c´ng vi?c sau:
        ///    1.C?p nh?t gi? tr? ngo?i t?, th? x?y ra tru?ng h?p sau:
        ///       - C?t ngo?i t? nh?p th? t? l?y s? ti?n * v?i t? gi? g?n l?i c?t s? ti?n
        ///       - Nh?p trong c?t s? ti?n th? t? l?y s? ti?n chia v?i t? gi? ng??i c?t ngo?i t? v? n?u t? gi? live khï¿½ng t?n t?i th? x?y ra l?i.
        ///    2.C?p nh?t st dï¿½ng c?t s? ti?n
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgrDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // An empty strAction means no add, copy or edit is in progress, so changes made while
            // data is being loaded for display are ignored.
            if (this.strAction.Equals(""))
            {
                return;
            }
            // Header cells report index -1, and indexing the grid with -1 would throw.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            string strValue = dgrDetail[e.ColumnIndex, e.RowIndex].Value.ToString().Trim();

            // arrCol lists the grid columns that do not count as entered data when deciding
            // whether Save should be enabled.
            ArrayList arrCol = this.getArrColNotSearch();
            // A non-empty value in any other column enables Save at once. Clearing such a cell
            // takes Save's state from CSupportMethod.checkDgrHasData2, run over the grid with the
            // same columns excluded.
            if (!arrCol.Contains(e.ColumnIndex))
            {
                if (!strValue.Equals(""))
                    this.tbMain.tbbtnSave.Enabled = true;
                else
                {
                    this.tbMain.tbbtnSave.Enabled = CSupportMethod.checkDgrHasData2(this.dgrDetail, arrCol);
                }
            }

            // tinh toan tien Phat sinh no
            if (e.ColumnIndex == dgrDetail.Columns["NGOAI_TE"].Index || e.ColumnIndex == dgrDetail.Columns["SO_TIEN"].Index)
            {
                // Conversion runs only when the NGOAI_TE checkbox is ticked and a currency is
                // selected. In every case the total is still recomputed below.
                if (chbNGOAI_TE.Checked && this.cbbNgoaiTe.SelectedIndex != -1)
                {
                    try
                    {
                        decimal tyGiaTT;
                        // The rate starts at zero, so an empty or unparsable txtTyGiaThucTe falls
                        // through to the lblTyGiaHoachToan2 rate below.
                        tyGiaTT = 0;
                        if (!this.txtTyGiaThucTe.setText.Trim().Equals(""))
                        {
                            try
                            {
                                // On failure the user is alerted and focus moves back to the rate
                                // box, but tyGiaTT stays 0, so the fallback still runs.
                                tyGiaTT = Convert.ToDecimal(txtTyGiaThucTe.setValue);
                            }
                            catch (Exception)
                            {
                                alert.showDialog("Tỷ giá thực tế không hợp lệ.", alertStyle.Alert);
                                txtTyGiaThucTe.Focus();
                            }
                        }
                        // Separators are stripped before parsing. An unparsable fallback rate
                        // returns from the whole handler, so lblTongTien is not refreshed on that
                        // path.
                        if (tyGiaTT == 0)
                        {
                            try
                            {
                                tyGiaTT = Convert.ToDecimal(CSupportMethod.removeSepaNumber(lblTyGiaHoachToan2.setText));
                            }
                            catch (FormatException)
                            {
                                alert.showDialog("Tỷ giá hoạch toán không hợp lệ.", alertStyle.Alert);
                                return;
                            }
                        }

                        if (e.ColumnIndex == dgrDetail.Columns["NGOAI_TE"].Index)
                        {
                            // booIsCalculateNT is true when NGOAI_TE was just written by the
                            // SO_TIEN branch below. That event is consumed by clearing the flag
                            // instead of recomputing SO_TIEN, which would otherwise bounce the
                            // value back and forth.
                            if (!this.booIsCalculateNT)
                            {
                                try
                                {
                                    strValue = CSupportMethod.removeSepaNumber(strValue);
                                    if (!strValue.Equals(""))
                                    {
                                        decimal NGOAI_TE = Convert.ToDecimal(strValue);
                                        // The flag is set before SO_TIEN is written, so the
                                        // CellValueChanged raised by that write skips the reverse
                                        // calculation and only clears the flag.
                                        this.booIsCalculateTT = true;
                                        // Math.Round on a decimal rounds to a whole number with
                                        // midpoint-to-even. For example, 10.5 at a rate of 23000
                                        // gives 241500, and 0.5 at a rate of 5 gives 2.5, which
                                        // becomes 2.
                                        this.dgrDetail.Rows[e.RowIndex].Cells["SO_TIEN"].Value = Math.Round((NGOAI_TE * tyGiaTT));
                                    }
                                    else
                                    {
                                        // Clearing NGOAI_TE clears SO_TIEN. The SO_TIEN event
                                        // raised by that write sees an empty value and writes
                                        // nothing back.
                                        this.dgrDetail.Rows[e.RowIndex].Cells["SO_TIEN"].Value = "";
                                    }
                                }
                                catch (Exception)
                                {
                                    alert.showDialog("Ngoại tệ phải là số.", alertStyle.Alert);
                                }
                            }
                            else
                            {
                                this.booIsCalculateNT = false;
                            }
                        }
                        else if (e.ColumnIndex == dgrDetail.Columns["SO_TIEN"].Index)
                        {
                            // booIsKeKhaiThue is set on every SO_TIEN change, including changes
                            // written by the NGOAI_TE branch.
                            booIsKeKhaiThue = true;
                            if (!this.booIsCalculateTT)
                            {
                                try
                                {
                                    strValue = CSupportMethod.removeSepaNumber(strValue);
                                    if (!strValue.Equals(""))
                                    {
                                        decimal tien = Convert.ToDecimal(strValue);
                                        this.booIsCalculateNT = true;
                                        // The reverse result is not rounded: 241500 at a rate of
                                        // 23000 gives 10.5. A zero rate raises
                                        // DivideByZeroException, which is not a FormatException,
                                        // so it reaches the outer handler.
                                        decimal ngoai_te = System.Convert.ToDecimal(tien / tyGiaTT);
                                        this.dgrDetail.Rows[e.RowIndex].Cells["NGOAI_TE"].Value = ngoai_te;
                                    }
                                }
                                catch (FormatException err)
                                {
                                    // Unparsable amounts are only written to the console; the user
                                    // sees no alert.
                                    Console.WriteLine(err.ToString());
                                }
                            }
                            else
                            {
                                this.booIsCalculateTT = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionHandler.Process(ex);
                    }
                }
                // The method returns here, so the NGHIEP_VU and TK_DOI_UNG handling below never
                // runs for the two amount columns.
                this.lblTongTien.Text = this.tinhTongTien().ToString();
                return;
            }

            if (e.ColumnIndex == dgrDetail.Columns["NGHIEP_VU"].Index || e.ColumnIndex == dgrDetail.Columns["TK_DOI_UNG"].Index)
            {
                try
                {
                    // Defaults are loaded per NGHIEP_VU only when the voucher code in
                    // cbbDM_CTUKT__MA_CTU does not start with "NB". The length check keeps
                    // Substring from throwing on codes shorter than two characters.
                    if (e.ColumnIndex == dgrDetail.Columns["NGHIEP_VU"].Index && dgrDetail["NGHIEP_VU", e.RowIndex].Value != null && this.cbbDM_CTUKT__MA_CTU.Text.Length >= 2 && !this.cbbDM_CTUKT__MA_CTU.Text.Substring(0, 2).Equals("NB"))
                    {
                        this.LoadDefaultValueByMA_NVU(dgrDetail["NGHIEP_VU", e.RowIndex].Value.ToString(), this.dgrDetail.Rows[e.RowIndex]);
                    }
                    else
                    {
                        #region <<<<<<Columns['DTPN'], Columns['DTTH']>>>>>>
                        // A NGHIEP_VU edit that failed the test above also lands in this branch,
                        // but it changes nothing here, because this test needs TK_DOI_UNG.
                        if (e.ColumnIndex == dgrDetail.Columns["TK_DOI_UNG"].Index)
                        {
                            // Visibility and enabled state are set first, because the next two
                            // tests read the cell's Visible and ReadOnly.
                            this.visibleColumnsByMA_TK();
                            this.enableCellByMA_TK(strValue, e.RowIndex);
                            // lay danh muc cho combobox ddtpn
                            if (dgrDetail["DTPN", e.RowIndex].Visible && dgrDetail["DTPN", e.RowIndex].ReadOnly != true)
                            {
                                this.cbbDM_DTPN.dataTable = this.getDatatableDTPN_ByMA_TK(strValue);
                            }
                            // lay danh muc cho combobox ddtth
                            if (this.dgrDetail["DTTH", e.RowIndex].Visible && this.dgrDetail["DTTH", e.RowIndex].ReadOnly != true)
                            {
                                this.cbbDM_DTTH.dataTable = this.getDatatableDTTH_ByMA_TK(strValue);
                            }
                        }
                        #endregion
                    }
                    // Runs after both NGHIEP_VU and TK_DOI_UNG edits, so cells that have just
                    // become visible or editable receive their defaults.
                    this.loadDefaultValueForDgrDetail();
                }
                catch (Exception err)
                {
                    ExceptionHandler.Process(err);
                }
            }
        }
        /// <summary>
        /// Phương thức getArrColNotSearch
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        private ArrayList getArrColNotSearch(DataTable dtSource)
        {
            // This variant takes indexes from a DataTable. DataColumnCollection.IndexOf returns -1
            // for an absent column, so -1 can appear in the list. The PR_KEY test is made against
            // the grid, not dtSource.
            ArrayList arrCol = new ArrayList();
            arrCol.Add(dtSource.Columns.IndexOf("DIEN_GIAI"));
            arrCol.Add(dtSource.Columns.IndexOf("NGHIEP_VU"));
            arrCol.Add(dtSource.Columns.IndexOf("TK_DOI_UNG"));
            arrCol.Add(dtSource.Columns.IndexOf("TKNB_CO"));
            arrCol.Add(dtSource.Columns.IndexOf("TKNB_NO"));
            arrCol.Add(dtSource.Columns.IndexOf("NVON"));
            arrCol.Add(dtSource.Columns.IndexOf("DUAN"));
            arrCol.Add(dtSource.Columns.IndexOf("CHUONG"));
            arrCol.Add(dtSource.Columns.IndexOf("LOAIKHOAN"));
            arrCol.Add(dtSource.Columns.IndexOf("SO_HDON"));
            arrCol.Add(dtSource.Columns.IndexOf("NGAY_HDON"));
            if (this.dgrDetail.Columns.Contains("PR_KEY"))
            {
                arrCol.Add(dtSource.Columns.IndexOf("PR_KEY"));
                arrCol.Add(dtSource.Columns.IndexOf("FR_KEY"));
            }
            return arrCol;
        }
        /// <summary>
        /// getArrColNotSearch
        /// </summary>
        /// <returns></returns>
        private ArrayList getArrColNotSearch()
        {
            // Every listed column must exist in dgrDetail, because the string indexer returns null
            // for an unknown name and .Index would then throw. FR_KEY is assumed to exist whenever
            // PR_KEY does.
            ArrayList arrCol = new ArrayList();
            arrCol.Add(this.dgrDetail.Columns["DIEN_GIAI"].Index);
            arrCol.Add(this.dgrDetail.Columns["NGHIEP_VU"].Index);
            arrCol.Add(this.dgrDetail.Columns["TK_DOI_UNG"].Index);
            arrCol.Add(this.dgrDetail.Columns["TKNB_CO"].Index);
            arrCol.Add(this.dgrDetail.Columns["TKNB_NO"].Index);
            arrCol.Add(this.dgrDetail.Columns["NVON"].Index);
            arrCol.Add(this.dgrDetail.Columns["DUAN"].Index);
            arrCol.Add(this.dgrDetail.Columns["CHUONG"].Index);
            arrCol.Add(this.dgrDetail.Columns["LOAIKHOAN"].Index);
            arrCol.Add(this.dgrDetail.Columns["SO_HDON"].Index);
            arrCol.Add(this.dgrDetail.Columns["NGAY_HDON"].Index);
            if (this.dgrDetail.Columns.Contains("PR_KEY"))
            {
                arrCol.Add(this.dgrDetail.Columns["PR_KEY"].Index);
                arrCol.Add(this.dgrDetail.Columns["FR_KEY"].Index);
            }
            return arrCol;
        }
        /// <summary>
        /// Gán giá trị DUAN, NVON, CHUONG, LOAIKHOAN vào grdDetai
        /// </summary>
        private void loadDefaultValueForDgrDetail()
        {
            // Only editable, visible cells whose value equals the empty string are filled; null or
            // DBNull cells are left as they are. Each dictDefaultValue key read here must exist,
            // or the indexer throws KeyNotFoundException.
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                if (!row.Cells["DUAN"].ReadOnly && row.Cells["DUAN"].Visible && "".Equals(row.Cells["DUAN"].Value))
                {
                    row.Cells["DUAN"].Value = this.dictDefaultValue["MA_DUAN"];
                }
                if (!row.Cells["NVON"].ReadOnly && row.Cells["NVON"].Visible && "".Equals(row.Cells["NVON"].Value))
                {
                    row.Cells["NVON"].Value = this.dictDefaultValue["MA_NVON"];
                }
                if (!row.Cells["LOAIKHOAN"].ReadOnly && row.Cells["LOAIKHOAN"].Visible && "".Equals(row.Cells["LOAIKHOAN"].Value))
                {
                    row.Cells["LOAIKHOAN"].Value = this.dictDefaultValue["MA_LOAIKHOAN"];
                }
                if (!row.Cells["CHUONG"].ReadOnly && row.Cells["CHUONG"].Visible && "".Equals(row.Cells["CHUONG"].Value))
                {
                    row.Cells["CHUONG"].Value = this.dictDefaultValue["MA_CHUONG"];
                }

            }
        }
        /// <summary>
        /// Lay gia tri mac dinh. Bien mo ta o bang BIEN_HT
        /// </summary>
        private void getDefaultValue()
        {
            // Reads four variables from BIEN_HT. A value is kept only if it exists in the matching
            // catalog table in dtset, otherwise it is stored as "". A variable that is absent adds
            // no key at all. Dictionary.Add throws on a repeated key, so this method can run only
            // once per dictionary.
            StringBuilder strQuery = new StringBuilder("SELECT \"TEN_BIEN\", \"GIA_TRI\" FROM \"BIEN_HT\"");
            strQuery.Append(" WHERE \"TEN_BIEN\" = 'DEFA_NGUONVON'");
            strQuery.Append(" OR \"TEN_BIEN\"='DEFA_MADUAN'");
            strQuery.Append(" OR \"TEN_BIEN\"='DEFA_MALOAIKHOAN'");
            strQuery.Append(" OR \"TEN_BIEN\"='DEFA_MACHUONG'");

            DataTable dtbl = this.m_getData.GetDataTableBySql(strQuery.ToString());
            DataRow[] dr = dtbl.Select("TEN_BIEN = 'DEFA_NGUONVON'");
            if (dr.Length != 0)
            {
                string strNguonvon = dr[0]["GIA_TRI"].ToString();
                dr = this.dtset.Tables["DM_NVON"].Select(string.Format("MA_NVON = '{0}'", strNguonvon));
                strNguonvon = dr.Length != 0 ? strNguonvon : "";
                this.dictDefaultValue.Add("MA_NVON", strNguonvon);
            }

            dr = dtbl.Select("TEN_BIEN = 'DEFA_MADUAN'");
            if (dr.Length != 0)
            {
                string strMaDuan = dr[0]["GIA_TRI"].ToString();
                dr = this.dtset.Tables["DM_DUAN"].Select(string.Format("MA_DUAN = '{0}'", strMaDuan));
                strMaDuan = dr.Length != 0 ? strMaDuan : "";
                this.dictDefaultValue.Add("MA_DUAN", strMaDuan);
            }

            dr = dtbl.Select("TEN_BIEN = 'DEFA_MACHUONG'");
            if (dr.Length != 0)
            {
                string strMachuong = dr[0]["GIA_TRI"].ToString();
                dr = this.dtset.Tables["DM_CHUONG"].Select(string.Format("MA_CHUONG = '{0}'", strMachuong));
                strMachuong = dr.Length != 0 ? strMachuong : "";
                this.dictDefaultValue.Add("MA_CHUONG", strMachuong);
            }

            dr = dtbl.Select("TEN_BIEN = 'DEFA_MALOAIKHOAN'");
            if (dr.Length != 0)
            {
                string strLoaiKhoan = dr[0]["GIA_TRI"].ToString();
                // MA_LOAIKHOAN values are split on '.', and the stored value is compared with the
                // second segment. For example, a stored "01" matches "A.01" and is replaced by
                // "A.01". If nothing matches, the raw value is kept rather than blanked, unlike
                // the other three defaults.
                foreach (DataRow drrow in this.dtset.Tables["DM_LOAIKHOAN"].Rows)
                {
                    string[] mang = drrow["MA_LOAIKHOAN"].ToString().Split('.');
                    if (mang.Length > 1 && mang[1].Equals(strLoaiKhoan))
                    {
                        strLoaiKhoan = drrow["MA_LOAIKHOAN"].ToString();
                        break;
                    }
                }
                this.dictDefaultValue.Add("MA_LOAIKHOAN", strLoaiKhoan);
            }
        }

        /// <summary>
        /// Lấy datatable
        /// </summary>
        /// <param name="strMa_TK"></param>
        /// <returns></returns>
        DataTable getDatatableDTPN_ByMA_TK(string strMa_TK)
        {
            // strMa_TK may hold several comma-separated codes. Each code becomes a regex matching
            // MATK_LQ lists that contain it as a whole element; a code of three or more characters
            // also matches its first three characters. For example, "1311" produces patterns for
            // both "1311" and "131", so MATK_LQ "131,331" matches.
            if (!strMa_TK.Equals(""))
            {
                string[] arrTmpMaTK = strMa_TK.Split(',');
                string strTmpMaTk = "";
                foreach (string value in arrTmpMaTK)
                {
                    string maTK = value.Trim();
                    maTK = maTK.Length < 3 ? string.Format(@"^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", maTK) :
                                    string.Format(@"^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", maTK, maTK.Substring(0, 3));
                    strTmpMaTk += strTmpMaTk.Equals("") ? maTK : "|" + maTK;
                }

                DataTable dtDTPN_TMP = new DataTable();
                // ~ is PostgreSQL's POSIX regex match. Quotes are doubled so the pattern stays
                // inside its SQL string literal.
                string strQuery = @"SELECT ""MA_DTPN"", ""MATK_LQ"", ""PARENT"" FROM ""DM_DTPN"" WHERE ""MATK_LQ"" ~'{0}' ORDER BY ""MA_DTPN""";
                strQuery = string.Format(strQuery, strTmpMaTk.Replace("'", "''"));
                dtDTPN_TMP = this.m_getData.GetDataTableBySql(strQuery);
                string strRegExMaDTPN = "";
                string strRegExPArentRT = "";
                // Each linked MA_DTPN becomes an exact-match alternative. A linked row with an
                // empty PARENT is a root, and also adds a pattern selecting rows whose PARENT is
                // that code followed by digits. For example, root "KH" yields ^KH\d*$, which
                // matches PARENT "KH" or "KH01".
                foreach (DataRow row_tmp in dtDTPN_TMP.Rows)
                {
                    strRegExMaDTPN += !strRegExMaDTPN.Equals("") ? string.Format(@"|^{0}$", row_tmp["MA_DTPN"].ToString()) : string.Format(@"^{0}$", row_tmp["MA_DTPN"].ToString());
                    if (row_tmp["PARENT"].ToString().Equals(""))
                    {
                        strRegExPArentRT += !strRegExPArentRT.Equals("") ? string.Format(@"|^{0}\d*$", row_tmp["MA_DTPN"].ToString()) : string.Format(@"^{0}\d*$", row_tmp["MA_DTPN"].ToString());
                    }
                }
                if (!strRegExMaDTPN.Equals(""))
                {
                    // Only rows with a non-empty PARENT are returned. If none match, an
                    // empty clone of the catalog is returned, so the combobox keeps its columns.
                    strQuery = @"SELECT ""MA_DTPN"", ""TEN_DTPN"" FROM ""DM_DTPN"" WHERE ({0} {1}) AND ""PARENT"" ~'^.+$' ORDER BY ""MA_DTPN""";
                    strRegExMaDTPN = string.Format(@"""MA_DTPN"" ~'{0}'", strRegExMaDTPN.Replace("'", "''"));
                    // With no root rows, {1} is left empty and the WHERE clause reduces to the
                    // MA_DTPN test alone.
                    if (!string.IsNullOrEmpty(strRegExPArentRT))
                    {
                        strRegExPArentRT = string.Format(@"OR ""PARENT"" ~'{0}'", strRegExPArentRT.Replace("'", "''"));
                    }
                    strQuery = string.Format(strQuery, strRegExMaDTPN, strRegExPArentRT);
                    dtDTPN_TMP = this.m_getData.GetDataTableBySql(strQuery);
                    if (dtDTPN_TMP.Rows.Count <= 0)
                    {
                        return this.dtset.Tables["DM_DTPN"].Clone();
                    }
                    return dtDTPN_TMP;
                }
                else
                {
                    // When nothing is linked to the account, the whole catalog (only rows with a
                    // non-empty PARENT) is reloaded into dtset and that shared table is returned.
                    // The filtered path instead returns a fresh table.
                    this.loadDMToDataSet("DM_DTPN", @"SELECT ""MA_DTPN"", ""TEN_DTPN"" FROM ""DM_DTPN"" WHERE ""PARENT"" ~'^.+$' ORDER BY ""MA_DTPN""");
                    return this.dtset.Tables["DM_DTPN"];
                }

            }
            else
            {
                this.loadDMToDataSet("DM_DTPN", @"SELECT ""MA_DTPN"", ""TEN_DTPN"" FROM ""DM_DTPN"" WHERE ""PARENT"" ~'^.+$' ORDER BY ""MA_DTPN""");
                return this.dtset.Tables["DM_DTPN"];
            }
        }
        /// <summary>
        /// Phương thức lấy dữ liệu
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="strQuery"></param>
        private void loadDMToDataSet(string tableName, string strQuery)
        {
            // The table name must already exist in dtset, since DataTableCollection.Remove(string)
            // throws otherwise. Removing before adding avoids the duplicate-name exception that
            // Add would raise.
            DataTable dtTmp = this.m_getData.GetDataTableBySql(strQuery);
            dtTmp.TableName = tableName;
            this.dtset.Tables.Remove(tableName);
            this.dtset.Tables.Add(dtTmp);
        }
        /// <summary>
        /// Phương thức lấy datatable DTTH
        /// </summary>
        /// <param name="strMa_TK"></param>
        /// <returns></returns>
        DataTable getDatatableDTTH_ByMA_TK(string strMa_TK)
        {
            // Builds the DTTH combobox source with the same two-step regex filtering as
            // getDatatableDTPN_ByMA_TK, run against DM_DTTH.
            if (!strMa_TK.Equals(""))
            {
                string[] arrTmpMaTK = strMa_TK.Split(',');
                string strTmpMaTk = "";
                foreach (string value in arrTmpMaTK)
                {
                    string maTK = value.Trim();
                    maTK = maTK.Length < 3 ? string.Format(@"^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", maTK) :
                                    string.Format(@"^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", maTK, maTK.Substring(0, 3));
                    strTmpMaTk += strTmpMaTk.Equals("") ? maTK : "|" + maTK;
                }

                DataTable dtDTTH_TMP = new DataTable();
                string strQuery = @"SELECT ""MA_DTTH"", ""MATK_LQ"", ""PARENT"" FROM ""DM_DTTH"" WHERE ""MATK_LQ"" ~'{0}' ORDER BY ""MA_DTTH""";
                strQuery = string.Format(strQuery, strTmpMaTk.Replace("'", "''"));
                dtDTTH_TMP = this.m_getData.GetDataTableBySql(strQuery);
                string strRegExMaDTTH = "";
                string strRegExPArentRT = "";
                foreach (DataRow row_tmp in dtDTTH_TMP.Rows)
                {
                    strRegExMaDTTH += !strRegExMaDTTH.Equals("") ? string.Format(@"|^{0}$", row_tmp["MA_DTTH"].ToString()) : string.Format(@"^{0}$", row_tmp["MA_DTTH"].ToString());
                    if (row_tmp["PARENT"].ToString().Equals(""))
                    {
                        strRegExPArentRT += !strRegExPArentRT.Equals("") ? string.Format(@"|^{0}\d*$", row_tmp["MA_DTTH"].ToString()) : string.Format(@"^{0}\d*$", row_tmp["MA_DTTH"].ToString());
                    }
                }
                if (!strRegExMaDTTH.Equals(""))
                {
                    strQuery = @"SELECT ""MA_DTTH"", ""TEN_DTTH"" FROM ""DM_DTTH"" WHERE ({0} {1}) AND ""PARENT"" ~'^.+$' ORDER BY ""MA_DTTH""";
                    strRegExMaDTTH = string.Format(@"""MA_DTTH"" ~'{0}'", strRegExMaDTTH.Replace("'", "''"));
                    if (!string.IsNullOrEmpty(strRegExPArentRT))
                    {
                        strRegExPArentRT = string.Format(@"OR ""PARENT"" ~'{0}'", strRegExPArentRT.Replace("'", "''"));
                    }
                    strQuery = string.Format(strQuery, strRegExMaDTTH, strRegExPArentRT);
                    dtDTTH_TMP = this.m_getData.GetDataTableBySql(strQuery);
                    if (dtDTTH_TMP.Rows.Count <= 0)
                    {
                        // If no child rows match, an empty copy of the cached DM_DTTH schema is
                        // returned, so the combobox keeps its columns.
                        return this.dtset.Tables["DM_DTTH"].Clone();
                    }
                    return dtDTTH_TMP;
                }
                else
                {
                    this.loadDMToDataSet("DM_DTTH", @"SELECT ""MA_DTTH"", ""TEN_DTTH"" FROM ""DM_DTTH"" WHERE ""PARENT"" ~'^.+$' ORDER BY ""MA_DTTH""");
                    return this.dtset.Tables["DM_DTTH"];
                }

            }
            else
            {
                this.loadDMToDataSet("DM_DTTH", @"SELECT ""MA_DTTH"", ""TEN_DTTH"" FROM ""DM_DTTH"" WHERE ""PARENT"" ~'^.+$' ORDER BY ""MA_DTTH""");
                return this.dtset.Tables["DM_DTTH"];
            }
        }
        /// <summary>
        /// hàm tính tiền
        /// </summary>
        /// <returns>
        /// trả về khi giá trị nhập mặc định là vnd
        /// </returns>
        private decimal tinhTongTien()
        {
            // Sums SO_TIEN over the rows that CSupportMethod.checkRowHasData accepts. Each row's
            // error is reported and that row is skipped, so one bad cell does not stop the total.
            decimal tong = 0;
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                ArrayList arrCol = new ArrayList();
                arrCol.Add(dgrDetail.Columns["SO_TIEN"].Index);
                if (CSupportMethod.checkRowHasData(row, arrCol, true))
                {
                    try
                    {
                        // The separator comes from the current culture, so the same text can be
                        // read differently on machines with different regional settings.
                        char sep = Convert.ToChar(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                        string sonhap = dgrDetail[dgrDetail.Columns["SO_TIEN"].Index, row.Index].Value.ToString();
                        // A trailing "00" fraction is dropped before separators are removed. For
                        // example, "1,250.00" with '.' as separator becomes "1,250", then "1250".
                        // Other fractions such as "12.50" are passed on unchanged.
                        if (sonhap.Contains(sep.ToString()) && sonhap.Split(sep)[sonhap.Split(sep).Length - 1].Equals("00"))
                        {
                            sonhap = sonhap.Split(sep)[sonhap.Split(sep).Length - 2];
                        }
                        sonhap = CSupportMethod.removeSepaNumber(sonhap);
                        if (!sonhap.Equals(""))
                        {
                            tong += System.Convert.ToDecimal(sonhap);
                        }
                    }
                    catch (Exception err)
                    {
                        ExceptionHandler.Process(err);
                    }
                }
            }
            return tong;
        }
        /// <summary>
        /// Phương thức TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTyGiaThucTe_TextChanged(object sender, EventArgs e)
        {
            // Recomputes SO_TIEN for every row from NGOAI_TE and the new rate, using double rather
            // than decimal. Unlike the cell handler, it does not check chbNGOAI_TE.
            try
            {
                if (this.cbbNgoaiTe.SelectedIndex != -1)
                {
                    double tyGiaTT = 0;
                    // An empty rate box falls back to lblTyGiaHoachToan2. A rate of zero leaves
                    // every row unchanged.
                    if (this.txtTyGiaThucTe.setText.Trim().Equals(""))
                    {
                        tyGiaTT = System.Convert.ToDouble(CSupportMethod.removeSepaNumber(this.lblTyGiaHoachToan2.setText.Trim()));
                    }
                    else
                    {
                        try
                        {
                            tyGiaTT = System.Convert.ToDouble(this.txtTyGiaThucTe.setValue);
                        }
                        catch (Exception err)
                        {
                            alert.showDialog("Tỷ giá thực tế không hợp lệ.", alertStyle.Alert);
                            Console.WriteLine(err.ToString());
                            txtTyGiaThucTe.Focus();
                            return;
                        }
                    }
                    if (tyGiaTT == 0)
                    {
                        return;
                    }
                    foreach (DataGridViewRow row in this.dgrDetail.Rows)
                    {
                        try
                        {
                            // An empty or non-numeric NGOAI_TE throws here; the row is logged to
                            // the console and skipped.
                            double soTien = Convert.ToDouble(CSupportMethod.removeSepaNumber(this.dgrDetail[this.dgrDetail.Columns["NGOAI_TE"].Index, row.Index].Value.ToString()));
                            // When NT is clear, TT is set so the SO_TIEN write's CellValueChanged
                            // skips the reverse conversion. When NT is set, only NT is cleared, so
                            // that write may still convert back into NGOAI_TE.
                            if (!booIsCalculateNT)
                            {
                                booIsCalculateTT = true;
                            }
                            else
                            {
                                this.booIsCalculateNT = false;
                            }
                            // Math.Round on a double also rounds half to even, to a whole number.
                            this.dgrDetail[this.dgrDetail.Columns["SO_TIEN"].Index, row.Index].Value = Math.Round((soTien * tyGiaTT));
                            // Cleared after each row so the flag never carries over into the next
                            // row or into later manual edits.
                            booIsCalculateTT = false;
                            dgrDetail.setDecimalCol();
                        }
                        catch (Exception err)
                        {
                            Console.WriteLine(err.ToString());
                        }
                    }
                    // Runs once after all rows are updated, not once per row.
                    this.lblTongTien.Text = this.tinhTongTien().ToString();
                }
            }
            catch (Exception err)
            {
                ExceptionHandler.Process(err);
            }
        }
        /// <summary>
        /// Phương thức tbMain_tbbtnAdd_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMain_tbbtnAdd_Click(object sender, EventArgs e)
        {
            this.txtTyGiaThucTe.setValue = "";
            this.lblTyGiaHoachToan2.setValue = "";
            this.lblCurrentCell.Text = "";
            this.lblTongTien.Text = "";
            this.cbbNgoaiTe.Text = "";
            this.miFilter.Enabled = false;
            // Setting strAction to "Add" is what lets CellValueChanged run its calculations while
            // the new voucher is being entered.
            this.strAction = "Add";
            this.clearDataOnControl();
            this.readyForAction();
            changeStateColumnsInDgrDetail(false);
            this.cbbDM_CTUKT__MA_CTU.Focus();
            this.cbbDM_CTUKT__MA_CTU.Text = "";
            this.cbbDM_TK__MA_TK.Text = "";
            this.deleteDataOfCombobox();
            // Both the voucher date and the posting date default to the local clock.
            this.txtNgay.Date_DatabaseType = System.DateTime.Now;
            this.txtNgayHT.Date_DatabaseType = System.DateTime.Now;
        }
        
        /// <summary>
        /// Để sử dụng lại form danh mục trên 1 form khác ta thực hiện phương thức:
        /// DANHMUC.frmDANHMUC_Parent.OpenFormByName("Tên form", this.ParentForm, sender)
        /// 
        /// * Lưu ý khi tên cột textbox hoặc combobox cần hiển thị dữ liệu lên thì phải
        /// đồng nhất với dữ liệu trả về của form danh mục: ở đây demo là tên bảng 
        /// trong CSDL
        /// * Dữ liệu trả về của form danh mục nằm trong DANHMUC.frmDANHMUC_Parent.arrValue[column]
        /// * Lấy lại đổi tượng gọi form nằm trong DANHMUC.frmDANHMUC_Parent.objSend
        /// </summary>
        private void openfrmDMCTU(object sender, string strFormname)
        {
            // After the catalog form frmDM_CTUKT opens, the optional jump delegate is called with
            // the current voucher code. The callbacks are then stored in static members of
            // IFS2008_DataGridView and frmDANHMUC_Parent, so values returned from the catalog form
            // reach whichever form registered last. ControlSetFocus records the control that
            // opened the catalog.
            DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_CTUKT", this.ParentForm, sender);
            if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
            {
                DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(this, this.cbbDM_CTUKT__MA_CTU.Text.Trim());
            }
            //assign phương thức sự kiện Setvalue
            IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);
            //gửi set text
            ControlSetFocus = sender;

            //assign phương thức sự kiện cập nhật lại datatable của DM
            DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(setDataTableForControl);
        }
        /// <summary>
        /// Sự kiện tbMain_tbbtnCopy_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMain_tbbtnCopy_Click(object sender, EventArgs e)
        {
            // Copy keeps the loaded voucher's data and only assigns a new number, generated from
            // txtLAST_CTU. The static frmKeKhaiThue.tbl_temp is cleared so no earlier data there
            // carries into the copy.
            this.strAction = "Copy";

            this.readyForAction();
            this.txtSoCTU.Text = CSupportMethod.GenerateNextString(this.txtLAST_CTU.Text);

            frmKeKhaiThue.tbl_temp = null;


            this.txtSoCTU.Focus();
        }

        /// <summary>
        /// Sự kiện tbbtnEdit_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbbtnEdit_Click(object sender, EventArgs e)
        {

            // Editing needs a selected row in dgrleft that checkDA_DUYET rejects. It also needs
            // checkKSKT to return false for the posting month, the year and the voucher code; true
            // leads to the locked-books message below.
            if (this.dgrleft.SelectedCells.Count > 0 && !checkDA_DUYET(this.dgrleft.Rows[dgrleft.SelectedCells[0].RowIndex]))
            {
                if (!checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, cbbDM_CTUKT__MA_CTU.Text))
                {
                    this.miFilter.Enabled = false;
                    this.strAction = "Edit";


                    // The connection is opened if needed and a transaction is begun before the
                    // form enters edit mode. Cancel rolls this transaction back and closes the
                    // connection.
                    if (this.m_updateData.m_dbConn.State != ConnectionState.Open)
                    {
                        this.m_updateData.m_dbConn.Open();
                    }
                    this.transaction = this.m_updateData.m_dbConn.BeginTransaction();

                    this.readyForAction();
                    this.cbbDM_CTUKT__MA_CTU.Focus();

                    // txtDM_CTGS is editable only when a voucher key is loaded and
                    // checkAlowEditCTGS allows it.
                    if (this.strKey != null && !"".Equals(this.strKey) )
                    {
                        txtDM_CTGS.Enabled = checkAlowEditCTGS(this.strKey);
                    }
                    if (tk_khue.Count > 0)
                    {
                        btnKekhaithue.Visible = true;
                    }
                }
                else
                {
                    // On a locked period the tax declaration button is shown but disabled, and the
                    // form stays out of edit mode.
                    btnKekhaithue.Visible = true;
                    btnKekhaithue.Enabled = false;
                    alert.showDialog("Đã khóa sổ kế toán bạn không được phép sửa đổi chứng từ.", alertStyle.Information);
                }
            }
        }
        /// <summary>
        /// Phương thức tbMain_tbbtnCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMain_tbbtnCancel_Click(object sender, EventArgs e)
        {
            dgrleft.option = false;
            this.cbbDM_CTUKT__MA_CTU.Focus();
            // Only Edit opened a transaction, so only Edit rolls back. Add and Copy have nothing
            // pending in the database.
            if (this.strAction == "Edit")
            {
                this.transaction.Rollback();
                if (this.m_updateData.m_dbConn.State == ConnectionState.Open)
                {
                    this.m_updateData.m_dbConn.Close();
                }
            }

            // If any voucher is listed, the selected voucher (strKey) is reloaded over whatever
            // was typed. Otherwise, after an Add, the header fields are cleared by hand.
            if (this.dgrleft.Rows.Count > 0)
            {
                this.loadDataToControl(strKey);
            }
            else
            {
                if ("Add".Equals(this.strAction))
                {
                    this.deleteDataOfCombobox();
                    this.cbbDM_CTUKT__MA_CTU.Text = "";
                    this.cbbDM_TK__MA_TK.Text = "";
                    this.txtCTKT__DIEN_GIAI.Text = "";
                    this.txtTyGiaThucTe.setValue = "";
                    this.lblTyGiaHoachToan2.setValue = "";
                    this.txtDM_CTGS.Text = "";
                    this.txtSoCTU.Text = "";
                    this.cbbNgoaiTe.Text = "";
                }
            }
            this.miFilter.Enabled = true;

            if (this.strAction == "Add")
            {
                strAction = "";
                this.normalState();
                // With no current voucher the detail rows are cleared and the controls hidden.
                // Otherwise the selection handler is rerun to redisplay the voucher.
                if (dgrleft.CurrentCell == null)
                {
                    if (dgrDetail.Rows.Count > 0)
                    {
                        // The current cell is released first so the grid holds no current cell on
                        // a row that is about to be removed.
                        dgrDetail.CurrentCell = null;
                        ((DataTable)dgrDetail.DataSource).Rows.Clear();
                    }
                    this.lblCurrentCell.Text = "";
                    this.cbbDM_CTUKT__MA_CTU.Text = "";
                    this.cbbDM_TK__MA_TK.Text = "";
                    this.invisibleControl();
                }
                else
                {
                    // The handler is called directly with a null sender and null event arguments.
                    this.dgrleft_CurrentCellChanged(null, null);

                }
            }
            dgrleft.option = false;
        }

    }
}
