/*
 * Opening-balance rows are kept in step between the entry controls, the grid dgrNhapSoDu and the
 * data sent to the database. After an add or edit, the RefeshRow methods copy the control values
 * into a new or current grid row. GetTotalValue then sums the visible rows into the totals row.
 * Validata checks the controls, and GetHastableUpdateData maps them to database column names,
 * holding back zero or empty values. blThayDoiDaTaSource is cleared around programmatic grid
 * writes and set again afterwards, and strCrrentID links a newly added record to its grid row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using IFS2008_Controls;
using IFS2008_Util;
using NpgsqlTypes;

namespace KETOAN
{
    public partial class frmsodu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Sau khi thêm mới xong phải RefreshRow
        /// </summary>
        private void RefeshRowAfterAddNew()
        {
            // Nothing happens until the grid has a data source. The source is then used as a
            // DataTable, and the new row is added to that table rather than to the grid.
            if (this.dgrNhapSoDu.DataSource != null)
            {
                DataTable dtbInput = this.dgrNhapSoDu.DataSource as DataTable;
                // The new DataRow takes every field from the entry controls, so the controls must
                // still hold the saved values when this runs.
                DataRow drowDataNEW = dtbInput.NewRow();
                drowDataNEW["MA_TK"] = this.cbTaiKhoan.Text;
                drowDataNEW["DESCRIP"] = this.cbTaiKhoan.col2ListviewValue;
                // Only NO_DKY turns a null box value into DBNull here; the other amount columns
                // get the raw box value and are tidied in the grid cells below.
                drowDataNEW["NO_DKY"] = this.txtDN.Value == null ? DBNull.Value : txtDN.Value;
                drowDataNEW["CO_DKY"] = txtDC.Value;
                drowDataNEW["MA_NTE"] = this.cbNT.Text;
                drowDataNEW["TYGIA_HT"] = txtTGia.Value;
                drowDataNEW["CO_DKY_NTE"] = txtDCNT.Value;
                drowDataNEW["NO_DKY_NTE"] = txtDNNT.Value;
                drowDataNEW["MA_DTPN"] = this.cbDTPN.Text;
                drowDataNEW["MA_KMCP"] = this.cbKMCP.Text;
                drowDataNEW["MA_DTTH"] = this.cbDTTH.Text;
                drowDataNEW["MA_NVON"] = this.cbNV.Text;
                drowDataNEW["MA_CHUONG"] = this.cbChuong.Text;
                drowDataNEW["MA_PBAN"] = this.cbPBAN.Text;
                // Only the text after the first dot is stored. For example "A.B" gives "B" and
                // "1.2.3" gives "2.3"; text with no dot is kept whole.
                drowDataNEW["MA_LOAIKHOAN"] = cbLoaiKhoan.Text.IndexOf(".") != -1 ? cbLoaiKhoan.Text.Substring(cbLoaiKhoan.Text.IndexOf(".") + 1) : cbLoaiKhoan.Text;
                drowDataNEW["MA_DUAN"] = this.cbMDA.Text;
                drowDataNEW["MA_HMCT"] = this.cbHMCT.Text;
                drowDataNEW["MA_CPXD"] = this.cbCPXP.Text;
                drowDataNEW["MA_HDKT"] = this.cbHDKT.Text;
                drowDataNEW["USER_NAME"] = frmParent.m_strUser;
                // The record's key is taken from strCrrentID, and the same value is used below to
                // find the row again in the grid.
                drowDataNEW["UNIQUEID"] = strCrrentID;
                drowDataNEW["LKPS_NO"] = this.txtLKPSNo.Value;
                drowDataNEW["LKPS_CO"] = this.txtLKPSCo.Value;
                drowDataNEW["MA_HMDA"] = this.cbHMDA.Text;
                drowDataNEW["MA_HMGN"] = this.cbHMGN.Text;
                drowDataNEW["LKPSCKD"] = this.txtLKPSCKD.Value;
                drowDataNEW["LKPSNKD"] = this.txtLKPSNKD.Value;
                drowDataNEW["MA_NVU"] = this.cbNGHIEPVU.Text;
                drowDataNEW["MA_CTMT"] = this.cbCTMT.Text;
                drowDataNEW["MA_LQ1"] = this.cbLQ1.Text;
                drowDataNEW["MA_LQ2"] = this.cbLQ2.Text;
                drowDataNEW["MA_LQ3"] = this.cbLQ3.Text;
                drowDataNEW["MA_LQ4"] = this.cbLQ4.Text;
                drowDataNEW["MA_LQ5"] = this.cbLQ5.Text;
                drowDataNEW["MA_DONVI"] = frmParent.m_strMaDVthanhvien.Trim();
                drowDataNEW["DIEUCHINH_SODKY"] = chkDieuChinhSD.Checked;
                // Inserted at Count - 1 so the last row, which GetTotalValue treats as the totals
                // row, stays at the bottom. With a single totals row in the table, the new row
                // goes in at index 0 and the totals row moves to index 1. If the table is empty,
                // Count - 1 is -1 and InsertAt throws.
                // Inserting above the current totals row moves the current row on Mono, which
                // tells RowEnter; as in setDataSource, the entry boxes are not reloaded then.
                this.blThayDoiDaTaSource = false;
                dtbInput.Rows.InsertAt(drowDataNEW, dtbInput.Rows.Count - 1);
                this.blThayDoiDaTaSource = true;
                // The grid index is found by matching UNIQUEID, not assumed from the insert
                // position, because the grid can order its rows differently from the table.
                int iRowindex = CSupportMethod.getRowIndex(this.dgrNhapSoDu, this.dgrNhapSoDu.Columns["UNIQUEID"].Index, this.strCrrentID);
                // If the grid has no row with this key, the cell tidy-up and cursor move are
                // skipped.
                if (iRowindex < 0)
                {
                    return;
                }
                // The amount cells are rewritten through setdataForcell, so a zero entered in a
                // box shows as an empty cell instead of 0.
                dgrNhapSoDu.Rows[iRowindex].Cells["NO_DKY"].Value = setdataForcell(this.txtDN.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["CO_DKY"].Value = setdataForcell(this.txtDC.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["TYGIA_HT"].Value = setdataForcell(this.txtTGia.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["CO_DKY_NTE"].Value = setdataForcell(this.txtDCNT.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["NO_DKY_NTE"].Value = setdataForcell(this.txtDNNT.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["LKPS_NO"].Value = setdataForcell(this.txtLKPSNo.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["LKPS_CO"].Value = setdataForcell(this.txtLKPSCo.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["LKPSCKD"].Value = setdataForcell(this.txtLKPSCKD.Value);
                dgrNhapSoDu.Rows[iRowindex].Cells["LKPSNKD"].Value = setdataForcell(this.txtLKPSNKD.Value);

                //Return Cell Current dgrNhapSodu
                if (iRowindex >= 0 && dgrNhapSoDu.Rows[iRowindex].Visible)
                {
                    dgrNhapSoDu.CurrentCell = dgrNhapSoDu.Rows[iRowindex].Cells[0];
                    m_iCurrentIndex = iRowindex;
                }
            }
        }

        /// <summary>
        /// Turns an amount into what a grid cell should hold: DBNull for DBNull, an empty string or
        /// any value equal to zero, and otherwise the value unchanged.
        /// </summary>
        private object setdataForcell(object numberValue)
        {
            if (numberValue.Equals(DBNull.Value) || numberValue.Equals(""))
            {
                return DBNull.Value;
            }
            else
            {
                // For example "0" and 0m both give DBNull, while 12.5 is returned as 12.5; text
                // that is not a number makes Convert.ToDecimal throw.
                if (Convert.ToDecimal(numberValue) == 0)
                {
                    return DBNull.Value;
                }
                return numberValue;
            }
        }

        /// <summary>
        /// Sau khi sửa xong phải RefreshRow
        /// </summary>
        private void RefeshRowAfterEdit()
        {
            // With no current row the edit has no target, and nothing is written.
            if (this.dgrNhapSoDu.CurrentRow != null)
            {
                // The values go straight into the current grid row, so it must still be the row
                // that was edited; UNIQUEID and DA_DUYET are left untouched.
                DataGridViewRow oldRow = this.dgrNhapSoDu.CurrentRow;
                oldRow.Cells["MA_TK"].Value = this.cbTaiKhoan.Text;
                oldRow.Cells["DESCRIP"].Value = this.cbTaiKhoan.col2ListviewValue;
                oldRow.Cells["NO_DKY"].Value = setdataForcell(this.txtDN.Value);
                oldRow.Cells["CO_DKY"].Value = setdataForcell(this.txtDC.Value);
                oldRow.Cells["MA_NTE"].Value = this.cbNT.Text;
                oldRow.Cells["TYGIA_HT"].Value = setdataForcell(this.txtTGia.Value);
                oldRow.Cells["CO_DKY_NTE"].Value = setdataForcell(this.txtDCNT.Value);
                oldRow.Cells["NO_DKY_NTE"].Value = setdataForcell(this.txtDNNT.Value);
                oldRow.Cells["MA_DTPN"].Value = this.cbDTPN.Text;
                oldRow.Cells["MA_KMCP"].Value = this.cbKMCP.Text;
                oldRow.Cells["MA_DTTH"].Value = this.cbDTTH.Text;
                oldRow.Cells["MA_NVON"].Value = this.cbNV.Text;
                oldRow.Cells["MA_CHUONG"].Value = this.cbChuong.Text;
                oldRow.Cells["MA_PBAN"].Value = this.cbPBAN.Text;
                oldRow.Cells["MA_NVU"].Value = this.cbNGHIEPVU.Text;
                oldRow.Cells["MA_CTMT"].Value = this.cbCTMT.Text;
                oldRow.Cells["MA_LOAIKHOAN"].Value = cbLoaiKhoan.Text.IndexOf(".") != -1 ? cbLoaiKhoan.Text.Substring(cbLoaiKhoan.Text.IndexOf(".") + 1) : cbLoaiKhoan.Text;
                oldRow.Cells["MA_DUAN"].Value = this.cbMDA.Text;
                oldRow.Cells["MA_HMCT"].Value = this.cbHMCT.Text;
                oldRow.Cells["MA_CPXD"].Value = this.cbCPXP.Text;
                oldRow.Cells["USER_NAME"].Value = frmParent.m_strUser;
                oldRow.Cells["LKPS_NO"].Value = setdataForcell(this.txtLKPSNo.Value);
                oldRow.Cells["LKPS_CO"].Value = setdataForcell(this.txtLKPSCo.Value);
                oldRow.Cells["MA_HDKT"].Value = this.cbHDKT.Text;
                oldRow.Cells["LKPSNKD"].Value = setdataForcell(this.txtLKPSNKD.Value);
                oldRow.Cells["LKPSCKD"].Value = setdataForcell(this.txtLKPSCKD.Value);
                oldRow.Cells["MA_HMDA"].Value = this.cbHMDA.Text;
                oldRow.Cells["MA_HMGN"].Value = this.cbHMGN.Text;
                oldRow.Cells["MA_LQ1"].Value = this.cbLQ1.Text;
                oldRow.Cells["MA_LQ2"].Value = this.cbLQ2.Text;
                oldRow.Cells["MA_LQ3"].Value = this.cbLQ3.Text;
                oldRow.Cells["MA_LQ4"].Value = this.cbLQ4.Text;
                oldRow.Cells["MA_LQ5"].Value = this.cbLQ5.Text;
                oldRow.Cells["DIEUCHINH_SODKY"].Value = this.chkDieuChinhSD.Checked;
                oldRow.Cells["MA_DONVI"].Value = frmParent.m_strMaDVthanhvien.Trim();
            }
        }

        /// <summary>
        /// The display format is removed with CSupportMethod.revertFormatNumberic before parsing;
        /// text that still does not parse makes decimal.Parse throw.
        /// </summary>
        private decimal ReplaceStringSo(string strIput)
        {
            return decimal.Parse(CSupportMethod.revertFormatNumberic(strIput));
        }

        /// <summary>
        /// Returns false, after showing an error, when the current row's DA_DUYET is true; with no
        /// current row, or DA_DUYET unset or false, it returns true.
        /// </summary>
        private bool ShowMessageErroNotEdit()
        {
            if (this.dgrNhapSoDu.CurrentRow != null)
            {
                // DBNull is checked first because casting DBNull to bool would throw.
                if (this.dgrNhapSoDu.CurrentRow.Cells["DA_DUYET"].Value != DBNull.Value && ((bool)this.dgrNhapSoDu.CurrentRow.Cells["DA_DUYET"].Value) == true)
                {
                    alert.showDialog("Một hoặc nhiều bản ghi này đã duyện nên không thể sửa hoặc xóa !", alertStyle.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The next key is one more than the largest UNIQUEID in SODU_DKY, read at the moment of
        /// the call.
        /// </summary>
        private int GetNewKey()
        {
            string sql1 = "Select max(\"UNIQUEID\") from \"SODU_DKY\" ";
            return m_getData.GetDataAsInt(sql1) + 1;

        }

        /// <summary>
        /// Kiểm tra hợp lệ dữ liệu
        /// </summary>
        /// <returns>True là hợp lệ</returns>
        private bool Validata()
        {
            // The checks run in a fixed order and stop at the first failure, which gets a message
            // and the focus. A full pass leaves blErr true, as do failures from the account check
            // through the second combo loop. A failure in the first loop or the currency and rate
            // checks leaves blErr unchanged.
            string strValidate = " Chưa nhập hoặc nhập sai giá trị !";
            //Kiểm tra Cbobox nào anh cũng phải kiểm tra Visible
            ICollection cComboBoxAnHieb = htbComBoAnHien.Keys;
            bool Validate = true;
            // First pass: any shown and enabled combo from htbComBoAnHien that fails its own check
            // is reported, using the label stored under the same key in htbLaBelAnHien.
            foreach (string key in cComboBoxAnHieb)
            {
                IFS2008_cbbListview_Label cbb = htbComBoAnHien[key] as IFS2008_cbbListview_Label;
                if (cbb.Visible && cbb.Enabled && !cbb.IsValidate)
                {
                    alert.showDialog((htbLaBelAnHien[key] as IFS2008_Label).Text + strValidate, alertStyle.Information);
                    cbb.Focus();
                    Validate = false;
                    return Validate;
                }
            }

            if (Validate)
            {
                // An account is always required, whether or not other combos are shown.
                if (this.cbTaiKhoan.Text == "" || this.cbTaiKhoan.IsValidate == false)
                {
                    Validate = false;
                    this.blErr = true;
                    alert.showDialog(lbTaiKhoan.Text + strValidate, alertStyle.Information);
                    this.cbTaiKhoan.Focus();
                }
            }
            if (Validate)
            {
                // The CTMT, Chuong, PBAN and LoaiKhoan combos are checked only when visible, and
                // then they must be non-empty and pass IsValidate.
                if (this.cbCTMT.Visible)
                {
                    if (this.cbCTMT.Text == "" || this.cbCTMT.IsValidate == false)
                    {
                        Validate = false;
                        this.blErr = true;
                        alert.showDialog(lbCTMT.Text + strValidate, alertStyle.Information);
                        this.cbCTMT.Focus();
                    }
                }
            }
            if (Validate)
            {
                if (this.cbChuong.Visible)
                {
                    if (this.cbChuong.Text == "" || this.cbChuong.IsValidate == false)
                    {
                        Validate = false;
                        this.blErr = true;
                        alert.showDialog(lbChuong.Text + strValidate, alertStyle.Information);
                        this.cbChuong.Focus();
                    }
                }
            }
            if (Validate)
            {
                if (this.cbPBAN.Visible)
                {
                    if (this.cbPBAN.Text == "" || this.cbPBAN.IsValidate == false)
                    {
                        Validate = false;
                        this.blErr = true;
                        alert.showDialog(lbPBAN.Text + strValidate, alertStyle.Information);
                        this.cbPBAN.Focus();
                    }
                }
            }
            if (Validate)
            {
                if (this.cbLoaiKhoan.Visible)
                {
                    if (this.cbLoaiKhoan.Text == "" || this.cbLoaiKhoan.IsValidate == false)
                    {
                        Validate = false;
                        this.blErr = true;
                        alert.showDialog(lbLoaiKhoan.Text + strValidate, alertStyle.Information);
                        this.cbLoaiKhoan.Focus();
                    }
                }
            }

            if (Validate)
            {
                // Second pass: a visible combo left blank is rejected even when it is disabled,
                // unlike the first pass.
                foreach (string key in cComboBoxAnHieb)
                {
                    IFS2008_cbbListview_Label cbb = htbComBoAnHien[key] as IFS2008_cbbListview_Label;
                    if (cbb.Visible && cbb.Text.Trim() == "")
                    {
                        // A blank cbNGHIEPVU is allowed only while its own IsValidate is true;
                        // every other blank visible combo fails.
                        if (cbb.Name == "cbNGHIEPVU" && cbb.IsValidate == true)
                        {

                        }
                        else
                        {
                            Validate = false;
                            IFS2008_Label lb = htbLaBelAnHien[key] as IFS2008_Label;
                            this.blErr = true;
                            alert.showDialog(lb.Text + strValidate, alertStyle.Information);
                            cbb.Focus();
                            break;
                        }
                    }
                }
            }

            if (Validate)
            {
                // The currency combo is checked only when it is enabled.
                if (this.cbNT.Enabled && !this.cbNT.IsValidate)
                {
                    Validate = false;
                    alert.showDialog(" Loại ngoại tệ chưa chọn hoặc chọn sai giá trị!", alertStyle.Information);
                    this.cbNT.Focus();
                    return Validate;
                }
            }

            if (Validate)
            {
                // When the foreign-currency box is ticked, the rate must be greater than zero. A
                // non-numeric rate makes decimal.Parse throw instead of showing a message.
                if (this.cbCoNTOrNot.Checked == true)
                {
                    if (decimal.Parse(this.txtTGia.Value.ToString()) <= 0)
                    {
                        Validate = false;
                        alert.showDialog(this.lbTGia.Text + " Chưa nhập giá trị !", alertStyle.Information);
                        this.txtTGia.Focus();
                        return Validate;
                    }
                }
            }
            if (Validate)
            {
                blErr = Validate;
            }
            return Validate;

        }

        /// <summary>
        /// Sums the eight amount columns over visible data rows and writes the sums into the row
        /// whose UNIQUEID is -12. It does nothing during an import, and the argument is not used.
        /// </summary>
        private void GetTotalValue(int chisodongtong)
        {
            if (blImport == true)
            {
                return;
            }
            decimal vtsl_no = 0;
            decimal vtsl_co = 0;
            decimal sl_no_nte = 0;
            decimal sl_co_nte = 0;
            decimal LKPS_NO = 0;
            decimal LKPS_CO = 0;
            decimal LKPSNKD = 0;
            decimal LKPSCKD = 0;
            DataGridViewRow rowSoDuDongTong = null;
            foreach (DataGridViewRow cr in dgrNhapSoDu.Rows)
            {
                // Rows with an empty UNIQUEID, or with UNIQUEID -2 or -12, are not data rows and
                // are never counted.
                if (cr.Cells["UNIQUEID"].Value == DBNull.Value
                    || cr.Cells["UNIQUEID"].Value == null
                    || int.Parse(cr.Cells["UNIQUEID"].Value.ToString()) == -2
                    || int.Parse(cr.Cells["UNIQUEID"].Value.ToString()) == -12)
                {
                    // Equals(-12) matches only when the cell holds a boxed int of that value.
                    if (cr.Cells["UNIQUEID"].Value != DBNull.Value
                        && cr.Cells["UNIQUEID"].Value != null
                        && cr.Cells["UNIQUEID"].Value.Equals(-12))
                    {
                        rowSoDuDongTong = cr;
                    }
                    continue;
                }
                // Hidden rows are left out, so the totals follow what the grid currently shows.
                if (cr.Visible == false)
                {
                    continue;
                }
                // Empty cells count as zero. For example, NO_DKY values 100, empty and 50 on three
                // visible rows give 150.
                vtsl_no += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["NO_DKY"].Index].Value);
                vtsl_co += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["CO_DKY"].Index].Value);
                sl_no_nte += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["NO_DKY_NTE"].Index].Value);
                sl_co_nte += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["CO_DKY_NTE"].Index].Value);
                LKPS_NO += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["LKPS_NO"].Index].Value);
                LKPS_CO += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["LKPS_CO"].Index].Value);
                LKPSCKD += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["LKPSCKD"].Index].Value);
                LKPSNKD += GetValueCell(cr.Cells[dgrNhapSoDu.Columns["LKPSNKD"].Index].Value);
            }
            // Without a -12 row the sums are discarded and no font is applied.
            if (rowSoDuDongTong == null)
            {
                return;
            }
            try
            {
                // The totals are written with blThayDoiDaTaSource cleared, and it is set again
                // after the try block even if a write throws. Zero totals are shown as empty
                // cells.
                blThayDoiDaTaSource = false;
                rowSoDuDongTong.Cells["NO_DKY"].Value = setdataForcell(vtsl_no);
                rowSoDuDongTong.Cells["CO_DKY"].Value = setdataForcell(vtsl_co);
                rowSoDuDongTong.Cells["LKPS_NO"].Value = setdataForcell(LKPS_NO);
                rowSoDuDongTong.Cells["LKPS_CO"].Value = setdataForcell(LKPS_CO);
                rowSoDuDongTong.Cells["LKPSNKD"].Value = setdataForcell(LKPSNKD);
                rowSoDuDongTong.Cells["NO_DKY_NTE"].Value = setdataForcell(sl_no_nte);
                rowSoDuDongTong.Cells["CO_DKY_NTE"].Value = setdataForcell(sl_co_nte);
                rowSoDuDongTong.Cells["LKPSCKD"].Value = setdataForcell(LKPSCKD);
            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
            blThayDoiDaTaSource = true;
            VeFontDongTong(rowSoDuDongTong.Index);

        }
        /// <summary>
        /// Returns 0 for DBNull or blank text. Other values are parsed after ReplaceStringNumber
        /// normalises them; a value that will not parse shows an error and also counts as 0.
        /// </summary>
        private decimal GetValueCell(Object obj)
        {
            decimal result = 0;
            if (obj == DBNull.Value || obj.ToString().Trim() == "")
            {
                return result;
            }
            try
            {
                result = decimal.Parse(ReplaceStringNumber(obj.ToString()));
            }
            catch
            {
                alert.showDialog("Loi du lieu so", alertStyle.Error);
            }
            return result;
        }

        /// <summary>
        /// Passes the totals row index on to the grid's own method of the same name.
        /// </summary>
        private void VeFontDongTong(int chisodongtong)
        {
            dgrNhapSoDu.VeFontDongTong(chisodongtong);

        }

        /// <summary>
        /// Zero, empty or DBNull amounts become the enum value NpgsqlDbType.Numeric. For example, 0
        /// gives Numeric, while "150" is parsed to 150m from its string form.
        /// </summary>
        private object SetDataNumForUpdateDB(object objNum)
        {
            if (setdataForcell(objNum) == DBNull.Value)
            {
                return NpgsqlDbType.Numeric;
            }
            return decimal.Parse(objNum.ToString());
        }

        /// <summary>
        /// Lấy giá trị được Maping với colunm Database
        /// </summary>
        /// <returns></returns>
        public Hashtable GetHastableUpdateData()
        {
            // Keys are SODU_DKY column names, and each key is added once because Hashtable.Add
            // throws on a duplicate. Empty text values become NpgsqlDbType.Varchar through
            // SetValueDB, and zero or empty amounts become NpgsqlDbType.Numeric.
            Hashtable hashInputData = new Hashtable();
            #region Tạo mapping Controls --> ColumnSQL
            hashInputData.Add("MA_TK", SetValueDB(this.cbTaiKhoan.Text));
            hashInputData.Add("DESCRIP", this.cbTaiKhoan.col2ListviewValue);
            hashInputData.Add("NO_DKY", SetDataNumForUpdateDB(this.txtDN.Value));
            hashInputData.Add("CO_DKY", SetDataNumForUpdateDB(this.txtDC.Value));
            hashInputData.Add("MA_NTE", SetValueDB(this.cbNT.Text));
            hashInputData.Add("TYGIA_HT", SetDataNumForUpdateDB(this.txtTGia.Value));
            hashInputData.Add("NO_DKY_NTE", SetDataNumForUpdateDB(this.txtDNNT.Value));
            hashInputData.Add("CO_DKY_NTE", SetDataNumForUpdateDB(this.txtDCNT.Value));
            hashInputData.Add("MA_DTPN", SetValueDB(this.cbDTPN.Text));
            hashInputData.Add("MA_KMCP", SetValueDB(this.cbKMCP.Text));
            hashInputData.Add("MA_NVON", SetValueDB(this.cbNV.Text));
            // When SUDUNG_CLK is off, MA_CHUONG and MA_LOAIKHOAN are sent as empty whatever the
            // combos show; CTMT and PBAN follow their own flags the same way.
            if (SUDUNG_CLK)
            {
                hashInputData.Add("MA_CHUONG", SetValueDB(this.cbChuong.Text));
                // As in the grid row, only the text after the first dot is used, and here it is
                // added without going through SetValueDB.
                hashInputData.Add("MA_LOAIKHOAN", cbLoaiKhoan.Text.IndexOf(".") != -1 ? cbLoaiKhoan.Text.Substring(cbLoaiKhoan.Text.IndexOf(".") + 1) : cbLoaiKhoan.Text);
            }
            else
            {
                hashInputData.Add("MA_CHUONG", SetValueDB(""));
                hashInputData.Add("MA_LOAIKHOAN", SetValueDB(""));
            }
            if (booSuDungCTMT)
            {
                hashInputData.Add("MA_CTMT", SetValueDB(this.cbCTMT.Text));
            }
            else
            {
                hashInputData.Add("MA_CTMT", SetValueDB(""));
            }
            if (booSuDungPBAN)
            {
                hashInputData.Add("MA_PBAN", SetValueDB(this.cbPBAN.Text));
            }
            else
            {
                hashInputData.Add("MA_PBAN", SetValueDB(""));
            }
            hashInputData.Add("MA_DUAN", SetValueDB(this.cbMDA.Text));
            hashInputData.Add("MA_HMCT", SetValueDB(this.cbHMCT.Text));
            hashInputData.Add("MA_CPXD", SetValueDB(this.cbCPXP.Text));
            hashInputData.Add("MA_HDKT", SetValueDB(this.cbHDKT.Text));
            hashInputData.Add("USER_NAME", frmParent.m_strUser);
            hashInputData.Add("MA_HMDA", SetValueDB(this.cbHMDA.Text));
            hashInputData.Add("MA_HMGN", SetValueDB(this.cbHMGN.Text));
            hashInputData.Add("LKPS_CO", SetDataNumForUpdateDB(this.txtLKPSCo.Value));
            hashInputData.Add("LKPS_NO", SetDataNumForUpdateDB(this.txtLKPSNo.Value));
            object obLKPSCKD = this.txtLKPSCKD.Value, obLKPSNKD = this.txtLKPSNKD.Value;
            // Before the two cumulative amounts are added, a warning may be shown if either is
            // positive while the cumulative-year setting is missing. The values are still added
            // either way.
            CheckShowMessageNotSetNamLuyKe(obLKPSNKD, obLKPSCKD, true);
            hashInputData.Add("LKPSCKD", SetDataNumForUpdateDB(obLKPSCKD));
            hashInputData.Add("LKPSNKD", SetDataNumForUpdateDB(obLKPSNKD));
            hashInputData.Add("MA_NVU", SetValueDB(this.cbNGHIEPVU.Text));
            hashInputData.Add("MA_DTTH", SetValueDB(this.cbDTTH.Text));
            hashInputData.Add("MA_LQ1", SetValueDB(this.cbLQ1.Text));
            hashInputData.Add("MA_LQ2", SetValueDB(this.cbLQ2.Text));
            hashInputData.Add("MA_LQ3", SetValueDB(this.cbLQ3.Text));
            hashInputData.Add("MA_LQ4", SetValueDB(this.cbLQ4.Text));
            hashInputData.Add("MA_LQ5", SetValueDB(this.cbLQ5.Text));
            try
            {
                // The year comes from frmParent.m_strNamBC. If that text is not an integer, the
                // current calendar year is used instead.
                int namtemp = int.Parse(frmParent.m_strNamBC);
                hashInputData.Add("NAM", namtemp);
            }
            catch
            {
                hashInputData.Add("NAM", DateTime.Now.Year);
            }
            hashInputData.Add("MA_DONVI", SetValueDB(frmParent.m_strMaDVthanhvien.Trim()));
            hashInputData.Add("DIEUCHINH_SODKY", SetValueDB(this.chkDieuChinhSD.Checked));
            #endregion
            return hashInputData;
        }

        /// <summary>
        /// Numbers are normalised by IFS2008_TextBoxNumber.ReplaceSotheoHeThong before they are
        /// parsed.
        /// </summary>
        private string ReplaceStringNumber(string str)
        {
            return IFS2008_TextBoxNumber.ReplaceSotheoHeThong(str);
        }

        /// <summary>
        /// An empty string is replaced by the enum value NpgsqlDbType.Varchar. DBNull and non-empty
        /// values, including a bool, are returned as they are.
        /// </summary>
        private object SetValueDB(object str)
        {
            if (str != DBNull.Value && str.ToString() == "")
            {
                return NpgsqlDbType.Varchar;
            }
            return str;
        }

        private void dgrNhapSoDu_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Focus goes to the tbmain toolbar, then a synthetic press and release of one key is sent
        /// through keybd_event, so the key lands on the toolbar.
        /// </summary>
        private void SetFocustbbtAdd()
        {
            tbmain.Focus();
            keybd_event(0x27, 0, 0, UIntPtr.Zero);
            keybd_event(0x27, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        /// <summary>
        /// Once blIsNhapLKTKD is set, this returns at once for the rest of the form's life. In
        /// check mode, the warning is shown on each call while either value is positive and the
        /// setting is missing. With CheckOrNot false, the warning is always shown.
        /// </summary>
        private void CheckShowMessageNotSetNamLuyKe(object objLKNo, object objLKCo, bool CheckOrNot)
        {
            if (blIsNhapLKTKD)
            {
                return;
            }
            if (CheckOrNot)
            {
                // Both values are read through their string forms; a value that is not numeric
                // makes Convert.ToDecimal throw.
                if (Convert.ToDecimal(objLKNo.ToString()) > 0 || Convert.ToDecimal(objLKCo.ToString()) > 0)
                {
                    if (!CheckNamLuyKe())
                    {
                        alert.showDialog("Khi đã nhập giá trị Lũy kế phát sinh từ khởi đầu thì bạn phải khai báo Năm lũy kế trong biến hệ thống để lên báo cáo chính xác.", alertStyle.Warning);
                    }
                    else
                    {
                        this.blIsNhapLKTKD = true;
                    }
                }
            }
            else
            {
                // Without the check flag the warning is shown unconditionally, and blIsNhapLKTKD
                // stays unset.
                alert.showDialog("Khi đã nhập giá trị Lũy kế phát sinh từ khởi đầu thì bạn phải khai báo Năm lũy kế trong biến hệ thống để lên báo cáo chính xác.", alertStyle.Warning);
            }
        }

        /// <summary>
        /// True only when BIEN_HT holds a non-blank GIA_TRI for DEFA_NAM_LUYKE. A failed query is
        /// passed to WELTADOR.ExceptionHandler and yields false.
        /// </summary>
        private bool CheckNamLuyKe()
        {
            bool rsl = false;
            string sql = "SELECT \"GIA_TRI\" FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" ='DEFA_NAM_LUYKE'";

            try
            {
                // Surrounding spaces are trimmed, so a value made only of spaces counts as not
                // set.
                if (m_getData.GetDataAsString(sql).Trim() != "")
                {
                    rsl = true;
                }
            }
            catch (Exception error)
            {
                WELTADOR.ExceptionHandler.Process(error);
            }

            return rsl;
        }

        /// <summary>
        /// The components container is released only on an explicit dispose and only when it
        /// exists; the base form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
