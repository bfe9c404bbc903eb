/*
 * Handles the data-entry and save logic of a voucher form. The VND and foreign-currency amount
 * boxes are kept in step through the exchange rate and copied into the current detail grid row. A
 * counterpart-code lookup fills in name and address, and two visibility handlers move the account
 * panels by 23 pixels. IsValid runs a fixed series of date, voucher type, locked period, number,
 * year and per-row checks, and blanks grid cells for features that are turned off. SaveData writes
 * the header to CTBL and each non-zero detail row to CTBL_NN inside one Npgsql transaction,
 * rolling back when any step returns false. The fields connection, transaction, key1 and
 * _htbCTU_NXHH carry state between SaveData and the helper methods below, so those helpers work
 * only while SaveData holds an open transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_Util;
using WELTADOR.Util;
using NpgsqlTypes;
using Npgsql;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : KETOAN.frmCNCT_KT_Parent
    {
        #region Methods
        /// <summary>
        /// Works out the foreign amount as VND amount divided by the rate, for example 2,300,000 /
        /// 23,000 = 100. _bHandleSoTienChange stays true while txtTienNTE is written, so
        /// TextBoxNumber_ValueChangerEventHandler returns at once instead of computing VND back
        /// from the new foreign amount.
        /// </summary>
        private void txtTienVND_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (!chkNgoaiTe.Checked) return;
            if (_bHandleSoTienChange)
                return;
            _bHandleSoTienChange = true;

            decimal decTyGia = ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
            decimal decSoTien = ConvertIFS.ToDecimal(txtTienVND.Value);
            // A zero rate would divide by zero, so the method stops here. The flag is reset first
            // so later edits still run, and the grid row is left unchanged.
            if (decTyGia == 0)
            {
                _bHandleSoTienChange = false;
                return;
            }
            decimal decQd = 0;
            decQd = decSoTien / decTyGia;
            txtTienNTE.Value = decQd;
            _bHandleSoTienChange = false;

            // The formatted texts of the rate, VND and foreign boxes are copied into the current
            // detail row so the grid matches the edit boxes. When no row is current, only the
            // boxes change.
            DataGridViewRow rowSelected = dgrChiTiet.CurrentRow;
            if (rowSelected == null) return;
            rowSelected.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;
            rowSelected.Cells["SO_TIEN"].Value = txtTienVND.Text;
            rowSelected.Cells["LUONG_NTE"].Value = txtTienNTE.Text;
        }

        /// <summary>
        /// Works in the other direction: VND equals the foreign amount times the rate, for example
        /// 100 × 23,000 = 2,300,000. It does nothing while the other handler holds
        /// _bHandleSoTienChange or while foreign currency is off.
        /// </summary>
        private void TextBoxNumber_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (!chkNgoaiTe.Checked) return;
            if (_bHandleSoTienChange)
                return;
            decimal decTyGia = 0;
            decimal decSoTien = 0;
            decimal decQD = 0;

            decTyGia = ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
            decSoTien = ConvertIFS.ToDecimal(txtTienNTE.Value);
            try
            {
                decQD = decSoTien * decTyGia;
            }
            catch { }
            // When the product exceeds the VND box's MaxNumberValue, e.CanCell is set and the
            // method returns. In that case the VND box and the grid row keep their old values.
            if (decQD > txtTienVND.MaxNumberValue)
            {
                e.CanCell = true;
                return;
            }
            txtTienVND.Value = decQD;

            DataGridViewRow rowSelected = dgrChiTiet.CurrentRow;
            if (rowSelected == null) return;
            rowSelected.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;
            rowSelected.Cells["SO_TIEN"].Value = txtTienVND.Text;
            rowSelected.Cells["LUONG_NTE"].Value = txtTienNTE.Text;
        }

        /// <summary>
        /// Copies the content text into the description box and the current row's DIEN_GIAI
        /// (trimmed). This is skipped when the box is read-only, and also in Edit or Copy mode, so
        /// an existing description is not overwritten.
        /// </summary>
        private void txtNoiDung_Leave(object sender, System.EventArgs e)
        {
            if (txtNoiDung.ReadOnly) return;

            if (action == ToolbarClick.Edit || action == ToolbarClick.Copy) return;
            txtDienGiai.Text = txtNoiDung.Text;
            if (dgrChiTiet.CurrentRow != null)
                dgrChiTiet.CurrentRow.Cells["DIEN_GIAI"].Value = txtDienGiai.Text.Trim();
        }

        /// <summary>
        /// A validated, non-empty code is mirrored into the left account panel's combo. Name and
        /// address are then taken from the first row of the combo's table whose MA_DTPN matches;
        /// when no row matches, both are cleared.
        /// </summary>
        private void cbbDTPN_selectedIndexChange(object sender, EventArgs e)
        {
            if (!cbbDTPN.Enabled)
                return;
            if (cbbDTPN.IsValidate && cbbDTPN.Text.Length > 0)
            {
                ucTK_MaDM_Left.cbbDTPN.Text = cbbDTPN.Text;
            }
            DataRow[] rows = cbbDTPN.dataTable.Select("MA_DTPN = '" + cbbDTPN.Text + "'");
            if (rows.Length > 0)
            {
                txtTenDTPN.Text = rows[0]["TEN_DTPN"].ToString();
                txtDiaChiDTPN.Text = rows[0]["DIA_CHI"].ToString();
            }
            else
            {
                txtTenDTPN.Text = "";
                txtDiaChiDTPN.Text = "";
            }
        }

        /// <summary>
        /// Showing the combo moves the left panel down by 23 pixels and makes it 23 pixels shorter,
        /// and hiding reverses both, so the panel's bottom edge stays put. Each event moves the
        /// panel by exactly 23, so the layout holds only while shown and hidden events alternate.
        /// </summary>
        private void cbbTKNB_NO_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as IFS2008_cbbListview_Label).Visible)
            {
                ucTK_MaDM_Left.Location = new System.Drawing.Point(ucTK_MaDM_Left.Location.X, ucTK_MaDM_Left.Location.Y + 23);
                ucTK_MaDM_Left.Size = new Size(ucTK_MaDM_Left.Size.Width, ucTK_MaDM_Left.Size.Height - 23);
            }
            else
            {
                ucTK_MaDM_Left.Location = new System.Drawing.Point(ucTK_MaDM_Left.Location.X, ucTK_MaDM_Left.Location.Y - 23);
                ucTK_MaDM_Left.Size = new Size(ucTK_MaDM_Left.Size.Width, ucTK_MaDM_Left.Size.Height + 23);
            }
        }

        /// <summary>
        /// Moves and resizes the right panel in the same 23-pixel steps when the credit-side combo
        /// is shown or hidden.
        /// </summary>
        private void cbbTKNB_CO_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as IFS2008_cbbListview_Label).Visible)
            {
                ucTK_MaDM_Right.Location = new System.Drawing.Point(ucTK_MaDM_Right.Location.X, ucTK_MaDM_Right.Location.Y + 23);
                ucTK_MaDM_Right.Size = new Size(ucTK_MaDM_Right.Size.Width, ucTK_MaDM_Right.Size.Height - 23);
            }
            else
            {
                ucTK_MaDM_Right.Location = new System.Drawing.Point(ucTK_MaDM_Right.Location.X, ucTK_MaDM_Right.Location.Y - 23);
                ucTK_MaDM_Right.Size = new Size(ucTK_MaDM_Right.Size.Width, ucTK_MaDM_Right.Size.Height + 23);
            }
        }

        #region Data validation_New
        /// <summary>
        /// Returns false at the first failed check, usually after a warning and after focusing the
        /// control at fault. The year checks ask yes or no instead, and they block saving only when
        /// the answer is not Yes. Grid cells are changed along the way, so a failed call can still
        /// leave rows altered.
        /// </summary>
        private bool IsValid()
        {
            // The flag is held true only while pending grid edits are committed and the table's
            // changes are accepted.
            _boolHandleRowEnter = true;
            (dgrChiTiet.DataSource as DataTable).AcceptChanges();
            dgrChiTiet.EndEdit();
            _boolHandleRowEnter = false;

            // checkMATHUE runs before every other check; when it fails, no warning from this
            // method is shown.
            if (!checkMATHUE()) return false;

            bool boolResult = false;
            #region Kiểm tra hợp lệ
            // When focus is still in the CTGS number box, a Return key press is simulated so its
            // key handler processes the typed number before the CTGS lookup further down.
            if (txtSoCTGS.Focused)
                txtSoCTGS_KeyDown(txtSoCTGS, new KeyEventArgs(Keys.Return));

            dgrChiTiet.EndEdit();

            // Invalid date text in any of the three date boxes stops validation by turning on that
            // box's own alert, without a dialog from this method.
            if (!CSupportMethod.checkDateValiedate(txtNgayCTU))
            {
                txtNgayCTU.isShowAlert = true;
                return false;
            }
            if (!CSupportMethod.checkDateValiedate(txtNgayHT))
            {
                txtNgayHT.isShowAlert = true;
                return false;
            }
            if (!CSupportMethod.checkDateValiedate(txtNgayHoaDon))
            {
                txtNgayHoaDon.isShowAlert = true;
                return false;
            }

            // When the voucher date box has focus, its date is copied into the posting date, so
            // the posting date follows what was just typed.
            if (txtNgayCTU.Focused)
                txtNgayHT.Date_DatabaseType = txtNgayCTU.Date_DatabaseType;

            if (!cbbLoaiCTU.IsValidate || cbbLoaiCTU.Text.Length == 0)
            {
                alert.showDialog("Bạn hãy chọn Loại chứng từ.", alertStyle.Warning);
                cbbLoaiCTU.Focus();
                return boolResult;
            }
            // The posting month and year are checked together with the voucher type; a true result
            // blocks saving with MESSAGE_KHOA_SO_SAVE.
            if (getDataIFS.checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, LoaiCTU))
            {
                alert.showDialog(MESSAGE_KHOA_SO_SAVE, alertStyle.Warning);
                txtNgayHT.Focus();
                return false;
            }
            if (txtSoCTU.Text.Trim().Length == 0)
            {
                alert.showDialog("Bạn hãy nhập số chứng từ.", alertStyle.Warning);
                txtSoCTU.Focus();
                return boolResult;
            }
            if (txtNgayCTU.isTextNull)
            {
                alert.showDialog("Bạn hãy nhập ngày.", alertStyle.Warning);
                txtNgayCTU.Focus();
                return false;
            }
            // A voucher date whose year text differs from m_strNamBC only raises a warning;
            // answering Yes lets validation continue.
            if (txtNgayCTU.Date_DatabaseType.Year.ToString() != frmParent.m_strNamBC)
            {
                if (alert.showDialog("Năm nhập xuất phải giống với năm báo cáo, có muốn tiếp tục không?", alertStyle.MessageBox_YESNO) != DialogResult.Yes)
                {
                    txtNgayCTU.Focus();
                    return false;
                }
            }
            if (txtNgayHT.isTextNull)
            {
                alert.showDialog("Bạn hãy nhập ngày hạch toán", alertStyle.Warning);
                txtNgayHT.Focus();
                return false;
            }
            if (txtNgayHT.Date_DatabaseType.Year.ToString() != frmParent.m_strNamBC)
            {
                if (alert.showDialog("Năm hạch toán phải giống với năm báo cáo, có muốn tiếp tục không?", alertStyle.MessageBox_YESNO) != DialogResult.Yes)
                {
                    txtNgayHT.Focus();
                    return false;
                }
            }

            // A typed CTGS number is checked only while its panel is visible, and it must match a
            // SO_CTGS row from GetDM_CTGS().
            if (pnlCTGS.Visible && txtSoCTGS.Text.Trim().Length > 0)
            {
                if (GetDM_CTGS().Select("SO_CTGS = '" + txtSoCTGS.Text + "'").Length == 0)
                {
                    alert.showDialog("Số CTGS chưa đúng.", alertStyle.Warning);
                    txtSoCTGS.Focus();
                    return boolResult;
                }
            }
            if (pnlTTHoaDon.Visible)
            {
                if (!CSupportMethod.checkDateValiedate(txtNgayHoaDon))
                {
                    txtNgayHoaDon.isShowAlert = true;
                    return false;
                }
            }
            // The message is built from the label's text, and focus is not moved.
            if (!cbbDTPN.IsValidate)
            {
                alert.showDialog(lblDTPN.Text + " chưa đúng.", alertStyle.Warning);
                return false;
            }

            #endregion

            cbbNVU.Focus();
            // Runs for each grid row. Cells for features that are turned off (SUDUNG_CLK,
            // SUDUNG_DINHKHOAN_DONGTHOI, a hidden department combo) are blanked so no old values
            // are saved. The row is then made current, because the checks below read
            // dgrChiTiet.CurrentRow.
            for (int i = 0; i < dgrChiTiet.Rows.Count; i++)
            {
                if (!SUDUNG_CLK)
                {
                    dgrChiTiet.Rows[i].Cells["CHUONG_NO"].Value = "";
                    dgrChiTiet.Rows[i].Cells["CHUONG_CO"].Value = "";
                    dgrChiTiet.Rows[i].Cells["LOAIKHOAN_NO"].Value = "";
                    dgrChiTiet.Rows[i].Cells["LOAIKHOAN_CO"].Value = "";
                }
                if (!SUDUNG_DINHKHOAN_DONGTHOI)
                {
                    dgrChiTiet.Rows[i].Cells["TKNB_NO"].Value = "";
                    dgrChiTiet.Rows[i].Cells["TKNB_CO"].Value = "";
                }
                if (!cbbPhongBan.Visible)
                {
                    dgrChiTiet.Rows[i].Cells["PBAN_NO"].Value = "";
                    dgrChiTiet.Rows[i].Cells["PBAN_CO"].Value = "";
                }
                dgrChiTiet.CurrentCell = dgrChiTiet.Rows[i].Cells[0];
                // Only rows with a non-zero amount, after removing separators, go through the
                // account panel, currency and invoice checks. Zero rows pass here and are removed
                // after the save.
                if (ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(dgrChiTiet.CurrentRow.Cells["SO_TIEN"].Value.ToString())) != 0)
                {
                    if (!ucTK_MaDM_Left.IsValid()) return false;
                    if (!ucTK_MaDM_Right.IsValid()) return false;
                    // With foreign currency on, a currency code and a non-zero rate are required.
                    // With it off, the foreign amount and rate are set to zero in the box and in
                    // the row.
                    if (chkNgoaiTe.Checked)
                    {
                        if (!cbbMaNTE.IsValidate || cbbMaNTE.Text.Length == 0)
                        {
                            alert.showDialog("Bạn hãy chọn Mã ngoại tệ.", alertStyle.Warning);
                            cbbMaNTE.Focus();
                            return false;
                        }
                        if (ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value) == 0)
                        {
                            alert.showDialog("Bạn hãy nhập tỷ giá > 0.", alertStyle.Warning);
                            txtTyGiaTT.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        txtTienNTE.Value = 0;
                        dgrChiTiet.CurrentRow.Cells["LUONG_NTE"].Value = "0";
                        dgrChiTiet.CurrentRow.Cells["TYGIA_TTE"].Value = "0";
                    }
                    // A row with no invoice number gets the invoice check box cleared and
                    // NGAY_HDON set to DBNull.
                    if (txtSoHoaDon.Text.Trim().Length == 0)
                    {
                        chkTTHoaDon.Checked = false;
                        dgrChiTiet.CurrentRow.Cells["NGAY_HDON"].Value = DBNull.Value;
                    }
                }
            }
            // At least one row must carry a non-zero amount, otherwise nothing would be saved.
            bool boolHave = false;
            foreach (DataGridViewRow row in dgrChiTiet.Rows)
            {
                if (ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["SO_TIEN"].Value.ToString())) != 0)
                {
                    boolHave = true;
                    break;
                }
            }
            if (!boolHave)
            {
                alert.showDialog("Bạn hãy nhập số tiền khác 0.", alertStyle.Warning);
                txtTienVND.Focus();
                return false;
            }
            if (txtSoCTU.Text.Trim().Length > 0)
            {
                string soCTU = txtSoCTU.Text;
                string lastCTU = txtLAST_CTU.Text;
                // The duplicate-number lookup runs for new and copied vouchers, and for edits only
                // when the number differs from _soPhieuHienTai. A match for the same voucher type
                // and year asks whether to save anyway.
                if (action != ToolbarClick.Edit || soCTU != _soPhieuHienTai)
                {
                    boolResult = IsExitsSO_CTU(LoaiCTU, txtSoCTU.Text, txtNgayCTU.Date_DatabaseType.Year);
                    if (boolResult && alert.showDialog("Số chứng từ này có rồi. Bạn có muốn lưu tiếp không?",
                        alertStyle.MessageBox_YESNO) != DialogResult.Yes)
                    {
                        return false;
                    }
                }
            }

            // checkLimitedRows is the last check, and only after it does the result become true.
            if (!checkLimitedRows())
                return false;

            boolResult = true;

            return boolResult;
        }
        #endregion

        #region Data access
        /// <summary>
        /// Opens a new connection from m_strCon and starts a transaction; both are stored in fields
        /// that the insert and update helpers use. The edit path updates the header, deletes the
        /// old detail rows under key1 and inserts the grid rows again. The new path inserts the
        /// header and rows and then moves the LAST_CTU counter. Any false result rolls back, closes
        /// the connection and returns false.
        /// </summary>
        private bool SaveData()
        {
            bool boolResult = false;

            connection = new NpgsqlConnection(frmParent.m_strCon);
            connection.Open();
            transaction = connection.BeginTransaction();
            dgrChiTiet.EndEdit();
            string soCTU = txtSoCTU.Text;
            string lastCTU = txtLAST_CTU.Text;

            if (isUpdate)
            {
                // The key comes from the left grid's current row, so that row must be the voucher
                // being edited.
                key1 = dgrLeft.CurrentRow.Cells["PR_KEY"].Value;
                boolResult = this.UpdateCTKT(key1);
                if (!boolResult)
                {
                    transaction.Rollback();
                    connection.Close();
                    return boolResult;
                }
                //Xoa het ngoai te cu
                boolResult = this.DeleteCTKT_NN(key1);
                // Detail lines are replaced as a whole: every row under key1 is removed, then each
                // grid row is inserted again, and InsertCTKT_NN skips zero amounts.
                if (!boolResult)
                {
                    transaction.Rollback();
                    connection.Close();
                    return boolResult;
                }
                //Insert ngoai te moi
                foreach (DataGridViewRow row in dgrChiTiet.Rows)
                {
                    boolResult = InsertCTKT_NN(row);
                    if (!boolResult)
                    {
                        transaction.Rollback();
                        connection.Close();
                        return boolResult;
                    }
                }

                // Logging and the left-grid refresh run only after the commit has gone through.
                transaction.Commit();
                connection.Close();

                CSupportMethod.insertToLOG(this.Text, EventsForLog.Edit, LoaiCTU, txtSoCTU.Text, txtNgayCTU.GetValue2(),
                    ConvertIFS.ToDouble(txtTongVND.TextBoxNumber.Value));
                //Cập nhật dữ liệu vào ô dữ liệu
                DataRow rowCTU = (dgrLeft.DataSource as DataTable).Select("PR_KEY = '" + key1.ToString() + "'")[0];
                // _htbCTU_NXHH was filled by GetHtbCTKT(key) during UpdateCTKT, so the matching
                // left-grid row receives the values that were just written. The Select(...)[0]
                // lookup expects that row to exist.
                this.AddValueToDataRow(rowCTU, _htbCTU_NXHH, "MA_CTU");
                this.AddValueToDataRow(rowCTU, _htbCTU_NXHH, "SO_CTU");
                this.AddValueToDataRow(rowCTU, _htbCTU_NXHH, "NGAY_CTU");
                this.AddValueToDataRow(rowCTU, _htbCTU_NXHH, "SO_TIEN");
                this.AddValueToDataRow(rowCTU, _htbCTU_NXHH, "DIEN_GIAI");
                this.AddValueToDataRow(rowCTU, _htbCTU_NXHH, "PR_KEY");
            }
            else
            {
                // The header insert result is checked before the line inserts run.
                boolResult = this.InsertCTKT();
                // GetHtbCTKT takes the next PR_KEY and stores it in key1, so the detail inserts
                // that follow are tied to this header.
                if (!boolResult)
                {
                    transaction.Rollback();
                    connection.Close();
                    return boolResult;
                }
                foreach (DataGridViewRow dgRow in dgrChiTiet.Rows)
                {
                    boolResult = InsertCTKT_NN(dgRow);
                    if (!boolResult)
                    {
                        transaction.Rollback();
                        connection.Close();
                        return boolResult;
                    }
                }

                // The LAST_CTU counter is moved inside the same transaction, so a failure undoes
                // the whole voucher. On success the box shows the saved number.
                boolResult = getDataIFS.UpdateLAST_CTU(cbbLoaiCTU.Text, txtSoCTU.Text, connection, ref transaction);
                if (!boolResult)
                {
                    transaction.Rollback();
                    connection.Close();
                    return false;
                }
                else
                {
                    txtLAST_CTU.Text = soCTU.ToString();
                }
                transaction.Commit();
                connection.Close();

                CSupportMethod.insertToLOG(this.Text, EventsForLog.Add, LoaiCTU, txtSoCTU.Text, txtNgayCTU.GetValue2(),
                   ConvertIFS.ToDouble(txtTongVND.TextBoxNumber.Value));

                // The new left-grid row is built from the header map, plus DA_DUYET (set false in
                // GetHtbCTKT) and the current user. The selection then moves to the grid's last
                // row.
                DataTable dt = (dgrLeft.DataSource as DataTable);
                DataRow row = dt.NewRow();
                this.AddValueToDataRow(row, _htbCTU_NXHH, "MA_CTU");
                this.AddValueToDataRow(row, _htbCTU_NXHH, "SO_CTU");
                this.AddValueToDataRow(row, _htbCTU_NXHH, "NGAY_CTU");
                this.AddValueToDataRow(row, _htbCTU_NXHH, "SO_TIEN");
                this.AddValueToDataRow(row, _htbCTU_NXHH, "DIEN_GIAI");
                this.AddValueToDataRow(row, _htbCTU_NXHH, "PR_KEY");
                row["DA_DUYET"] = DA_DUYET;
                row["USER_NAME"] = frmParent.m_strUser;
                dt.Rows.Add(row);
                dgrLeft.CurrentCell = dgrLeft.Rows[dgrLeft.Rows.Count - 1].Cells["SO_CTU"];
            }
            //Xóa dòng không hợp lệ
            dgrChiTiet.ClearSelection();
            // Both paths end by removing zero-amount rows from the bound table, working backwards
            // so RemoveAt does not shift indexes still to be visited. The start index comes from
            // the grid's row count but is applied to the DataTable, so the two must hold the same
            // rows in the same order.
            int startRow = dgrChiTiet.Rows.Count - 1;
            DataTable tableDetail = dgrChiTiet.DataSource as DataTable;
            for (int r = startRow; r >= 0; r--)
            {
                if (ConvertIFS.ToDecimal(CUtil.removeSepaNumber(tableDetail.Rows[r]["SO_TIEN"].ToString())) == 0)
                {
                    tableDetail.Rows.RemoveAt(r);
                }
            }
            dgrChiTiet.Refresh();
            // This line is reached only after a commit, because every failed step has already
            // returned.
            btnKeKhaiThue.Enabled = true;
            return boolResult;
        }

        #region For Table CTKT
        /// <summary>
        /// Inserts the header into CTBL using the shared connection and transaction, so it must run
        /// while SaveData's transaction is open.
        /// </summary>
        private bool InsertCTKT()
        {
            bool retVal = false;
            string tableName = "CTBL";
            retVal = m_updateData.Insert(tableName, this.GetHtbCTKT(), connection, ref transaction);
            return retVal;
        }

        /// <summary>
        /// The condition matches the quoted PR_KEY column against the key's text, and any exception
        /// is passed on to the caller.
        /// </summary>
        private bool UpdateCTKT(object key)
        {
            bool retVal = false;
            string tableName = "CTBL";
            string strWhere = "\"PR_KEY\" = '" + key.ToString() + "'";
            try
            {
                retVal = m_updateData.Update(tableName, this.GetHtbCTKT(key), strWhere, connection, ref transaction);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the column map for a new header. Each field is given a fallback value and an
        /// Npgsql type. PR_KEY comes from GetNextID and is also saved in key1. The whole map is
        /// kept in _htbCTU_NXHH for the left-grid refresh. MA_DONVI is added only when the
        /// member-unit code is not empty, NN_1N is always 1, and DA_DUYET is reset to false.
        /// </summary>
        private Hashtable GetHtbCTKT()
        {
            Hashtable htb = new Hashtable();

            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "MA_CTU", cbbLoaiCTU.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "SO_CTU", txtSoCTU.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", txtNgayCTU.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", txtNgayHT.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "SO_CTGS", txtSoCTGS.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "NGAY_CTGS", (txtNgayCTGS.isTextNull ? null : (object)txtNgayCTGS.GetValue2()), null, NpgsqlDbType.TimestampTZ);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", txtNoiDung.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "MA_DTPN", cbbDTPN.Text, null, NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "HO_TEN", txtTenDTPN.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "DIA_CHI", txtDiaChiDTPN.Text, "", NpgsqlDbType.Varchar);

            htb.Add("SO_TIEN", txtTongVND.TextBoxNumber.Value);
            htb.Add("USER_NAME", frmParent.m_strUser);
            if (frmParent.m_strMaDVthanhvien.Length > 0)
                htb.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
            htb.Add("PR_KEY", GetNextID("CTBL", "PR_KEY"));
            key1 = htb["PR_KEY"];
            htb.Add("NN_1N", 1);
            _htbCTU_NXHH = htb;

            DA_DUYET = false;
            return htb;
        }
        /// <summary>
        /// Builds the header map for an update. SO_CTGS is left out of the map when _SoCTGS_SLGOC
        /// is true. SO_TIEN goes through AddDecimalValueToHashtable with a fallback of 0. The key
        /// must parse as an int, or int.Parse throws. DA_DUYET is read from the left grid's current
        /// row and is not reset.
        /// </summary>
        private Hashtable GetHtbCTKT(object key)
        {
            Hashtable htb = new Hashtable();
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "MA_CTU", cbbLoaiCTU.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "SO_CTU", txtSoCTU.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", txtNgayCTU.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", txtNgayHT.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
            if (!_SoCTGS_SLGOC)
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "SO_CTGS", txtSoCTGS.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "NGAY_CTGS", (txtNgayCTGS.isTextNull ? null : (object)txtNgayCTGS.GetValue2()), null, NpgsqlDbType.TimestampTZ);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", txtNoiDung.Text, "", NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "MA_DTPN", cbbDTPN.Text, null, NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "HO_TEN", txtTenDTPN.Text, null, NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, "DIA_CHI", txtDiaChiDTPN.Text, "", NpgsqlDbType.Varchar);
            AddDecimalValueToHashtable(htb, "SO_TIEN", txtTongVND.TextBoxNumber.Value, 0);
            htb.Add("PR_KEY", int.Parse(key.ToString()));
            _htbCTU_NXHH = htb;
            if (dgrLeft.CurrentRow != null)
                DA_DUYET = ConvertIFS.ToBoolean(dgrLeft.CurrentRow.Cells["DA_DUYET"].Value);
            return htb;
        }
        #endregion
        #region For Table CTKT_NN
        /// <summary>
        /// Builds one detail row's map. A row whose SO_TIEN converts to zero returns true without
        /// an insert, so blank grid lines do not fail the save.
        /// </summary>
        private bool InsertCTKT_NN(DataGridViewRow row)
        {
            bool retVal = false;
            string tableName = "CTBL_NN";
            try
            {
                Hashtable htb = GetHtbCTKT_NN(row);

                if (ConvertIFS.ToDecimal(htb["SO_TIEN"]) == 0)
                {
                    return true;
                }

                retVal = m_updateData.Insert(tableName, htb, connection, ref transaction);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return retVal;
        }
        /// <summary>
        /// Builds the same per-row map as InsertCTKT_NN and passes it to Update on CTBL_NN with an
        /// empty condition string.
        /// </summary>
        private bool UpdateCTKT_NN(DataGridViewRow row)
        {
            bool retVal = false;
            string tableName = "CTBL_NN";
            string strWhere = "";
            retVal = m_updateData.Update(tableName, this.GetHtbCTKT_NN(row), strWhere, connection, ref transaction);
            return retVal;
        }
        #endregion
        #endregion
        #endregion
    }
}
