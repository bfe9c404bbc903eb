/*
 * Manages the detail grid of an accounting voucher form. When a grid row is entered, it writes the
 * row being left back through the two account controls and loads the entered row into the editors.
 * It also binds the detail table, formats its numeric columns and keeps the row count and totals
 * current. The remaining handlers toggle the invoice and foreign-currency editors, look up CTGS
 * numbers, and switch the debit and credit account controls for the chosen voucher type. Flags
 * such as _boolHandleRowEnter, _handle_cbb_selectedIndexChange and _bHandleSoTienChange are raised
 * around programmatic updates and lowered afterwards.
 */
using IFS2008_Controls;
using IFS2008_Util;
using WELTADOR;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Handles focus moving to a grid row. In WinForms this event fires before CurrentRow
        /// changes, so CurrentRow is still the row being left while e.RowIndex is the row being
        /// entered. The handler first passes the old row to the two ucTK_MaDM controls and then
        /// fills the editors from the new row.
        /// </summary>
        private void dgrChiTiet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While _blAcceptChanges is set, row entry is ignored entirely.
            if (!_blAcceptChanges)
            {
                // Header positions (-1) are skipped, and _boolHandleRowEnter blocks nested
                // handling while this method is already binding rows.
                if (e.RowIndex != -1 && !_boolHandleRowEnter)
                {
                    DataGridViewRow dataGridViewRow = null;
                    // The write-back step is skipped when the delete button has focus.
                    if (dgrChiTiet.CurrentRow != null && !btnDelete.Focused)
                    {
                        if (action == ToolbarClick.Add || action == ToolbarClick.Edit)
                        {
                            // In Add or Edit mode with bldkkep set, KMCP and NVON values flow down
                            // between neighbouring rows that share a nonzero So_TTDK. For example,
                            // if rows 0, 1 and 2 all have So_TTDK "3" and row 0 has KMCP_CO "X",
                            // the ascending loop copies "X" into row 1 and then from row 1 into
                            // row 2. An empty upper value never clears the row below it.
                            if (bldkkep)
                            {
                                for (int i = 0; i < dgrChiTiet.Rows.Count; i++)
                                {
                                    if (i < dgrChiTiet.Rows.Count - 1 && dgrChiTiet.Rows[i].Cells["So_TTDK"].Value.ToString() == dgrChiTiet.Rows[i + 1].Cells["So_TTDK"].Value.ToString() && dgrChiTiet.Rows[i].Cells["So_TTDK"].Value.ToString() != "0")
                                    {
                                        if (dgrChiTiet.Rows[i].Cells["KMCP_CO"].Value.ToString() != "")
                                        {
                                            dgrChiTiet.Rows[i + 1].Cells["KMCP_CO"].Value = dgrChiTiet.Rows[i].Cells["KMCP_CO"].Value;
                                        }
                                        if (dgrChiTiet.Rows[i].Cells["NVON_CO"].Value.ToString() != "")
                                        {
                                            dgrChiTiet.Rows[i + 1].Cells["NVON_CO"].Value = dgrChiTiet.Rows[i].Cells["NVON_CO"].Value;
                                        }
                                        if (dgrChiTiet.Rows[i].Cells["KMCP_NO"].Value.ToString() != "")
                                        {
                                            dgrChiTiet.Rows[i + 1].Cells["KMCP_NO"].Value = dgrChiTiet.Rows[i].Cells["KMCP_NO"].Value;
                                        }
                                        if (dgrChiTiet.Rows[i].Cells["NVON_NO"].Value.ToString() != "")
                                        {
                                            dgrChiTiet.Rows[i + 1].Cells["NVON_NO"].Value = dgrChiTiet.Rows[i].Cells["NVON_NO"].Value;
                                        }
                                    }
                                }
                            }
                        }
                        // The flag makes any RowEnter raised by the two bind calls fail the check
                        // above, so those calls cannot re-enter this method.
                        _boolHandleRowEnter = true;
                        // Left control receives the debit (NO) side of the row being left and the
                        // right control receives the credit (CO) side.
                        ucTK_MaDM_Left.BindDataRow_TK_NO(dgrChiTiet.CurrentRow);
                        ucTK_MaDM_Right.BindDataRow_TK_CO(dgrChiTiet.CurrentRow);
                        _boolHandleRowEnter = false;
                    }
                    // Editors are refilled only when the entered row differs from the current one,
                    // for example on the first entry or when moving to another row.
                    if (dgrChiTiet.CurrentRow == null || dgrChiTiet.CurrentRow.Index != e.RowIndex)
                    {
                        dataGridViewRow = dgrChiTiet.Rows[e.RowIndex];
                    // Held true for the whole fill and reset at the end of the block.
                    _handle_cbb_selectedIndexChange = true;
                        cbbNVU.Text = dataGridViewRow.Cells["MA_NVU"].Value.ToString();
                        // The debit value wins when present, otherwise the credit value is shown.
                        // For example, CHUONG_NO "" and CHUONG_CO "422" display "422". LOAIKHOAN
                        // below follows the same rule.
                        cbbCHUONG.Text = ((dataGridViewRow.Cells["CHUONG_NO"].Value.ToString().Length != 0) ? dataGridViewRow.Cells["CHUONG_NO"].Value.ToString() : dataGridViewRow.Cells["CHUONG_CO"].Value.ToString());
                        cbbLOAIKHOAN.Text = ((dataGridViewRow.Cells["LOAIKHOAN_NO"].Value.ToString().Length != 0) ? dataGridViewRow.Cells["LOAIKHOAN_NO"].Value.ToString() : dataGridViewRow.Cells["LOAIKHOAN_CO"].Value.ToString());
                        txtDienGiai.Text = dataGridViewRow.Cells["DIEN_GIAI"].Value.ToString();
                        // Only the debit-side department is displayed. PBAN_CO is not read here.
                        cbbPhongBan.Text = dataGridViewRow.Cells["PBAN_NO"].Value.ToString();
                        txtSoHoaDon.Text = dataGridViewRow.Cells["SO_HDON"].Value.ToString();
                        // With an empty NGAY_HDON the date box is not assigned, so it keeps
                        // whatever date it held before.
                        if (dataGridViewRow.Cells["NGAY_HDON"].Value.ToString().Length != 0)
                        {
                            txtNgayHoaDon.Date_DatabaseType = ConvertIFS.ToDateTime(dataGridViewRow.Cells["NGAY_HDON"].Value.ToString());
                        }
                        // The invoice checkbox follows whether an invoice number exists. Its
                        // CheckedChanged handler then shows or hides pnlTTHoaDon.
                        if (txtSoHoaDon.Text.Trim().Length == 0)
                        {
                            chkTTHoaDon.Checked = false;
                        }
                        else
                        {
                            chkTTHoaDon.Checked = true;
                        }
                        // Separators are stripped before the decimal conversion. Only a quantity
                        // above zero checks chkSLDM; zero or negative leaves it unchecked.
                        if (ConvertIFS.ToDecimal(CUtil.removeSepaNumber(dataGridViewRow.Cells["SO_LUONG"].Value.ToString())) > 0m)
                        {
                            chkSLDM.Checked = true;
                        }
                        else
                        {
                            chkSLDM.Checked = false;
                        }
                        cbbTKNO.Text = dataGridViewRow.Cells["TK_NO"].Value.ToString();
                        cbbTKCO.Text = dataGridViewRow.Cells["TK_CO"].Value.ToString();
                        ucTK_MaDM_Left.BindControl_TK_NO(dataGridViewRow);
                        ucTK_MaDM_Right.BindControl_TK_CO(dataGridViewRow);
                        // When the combo already shows the stored value, setting Text would not
                        // raise a change, so the change handler is called directly to refresh
                        // whatever depends on it. The debit side does this even for an empty
                        // value.
                        if (cbbTKNB_NO.Text == dataGridViewRow.Cells["TKNB_NO"].Value.ToString())
                        {
                            cbbTKNO_selectedIndexChange(cbbTKNB_NO, null);
                        }
                        else
                        {
                            cbbTKNB_NO.Text = dataGridViewRow.Cells["TKNB_NO"].Value.ToString();
                        }
                        // The credit side calls its handler directly only when the matching value
                        // is non-empty.
                        if (cbbTKNB_CO.Text == dataGridViewRow.Cells["TKNB_CO"].Value.ToString() && cbbTKNB_CO.Text.Length > 0)
                        {
                            cbbTKCO_selectedIndexChange(cbbTKNB_CO, null);
                        }
                        else
                        {
                            cbbTKNB_CO.Text = dataGridViewRow.Cells["TKNB_CO"].Value.ToString();
                        }
                        // _bHandleSoTienChange stays true while the currency, rate and amounts are
                        // loaded, and is cleared after the last amount.
                        _bHandleSoTienChange = true;
                        cbbMaNTE.Text = dataGridViewRow.Cells["MA_NTE"].Value.ToString();
                        // Foreign currency counts as in use only when a code is present and
                        // cbbMaNTE reports it as valid.
                        if (cbbMaNTE.Text.Length > 0 && cbbMaNTE.IsValidate)
                        {
                            chkNgoaiTe.Checked = true;
                        }
                        else
                        {
                            chkNgoaiTe.Checked = false;
                        }
                        // Numeric cells hold formatted text, so separators are removed before each
                        // value is converted to decimal.
                        txtTyGiaTT.TextBoxNumber.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(dataGridViewRow.Cells["TYGIA_TTE"].Value.ToString()));
                        txtTienVND.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(dataGridViewRow.Cells["SO_TIEN"].Value.ToString()));
                        txtTienNTE.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(dataGridViewRow.Cells["LUONG_NTE"].Value.ToString()));
                        txtSO_LUONG.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(dataGridViewRow.Cells["SO_LUONG"].Value.ToString()));
                        txtDON_GIA.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(dataGridViewRow.Cells["DGIA_HANG"].Value.ToString()));
                        _bHandleSoTienChange = false;
                    _handle_cbb_selectedIndexChange = false;
                    }
                }
            }
        }

        private void dgrChiTiet_AddNewRow()
        {
        }

        /// <summary>
        /// A new-row request from the grid is routed to the toolbar Add handler with null
        /// arguments.
        /// </summary>
        private void dgrChiTiet_AddNewRowIFS(object sender, EventArgs e)
        {
            btnAdd_Click(null, null);
        }

        private void dgrChiTiet_DeleteRow(int rowIndex)
        {
        }

        private void dgrChiTiet_DeleteRow(DataGridViewRow row)
        {
        }

        private void dgrChiTiet_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The label is recomputed from the grid's full row count rather than adjusted by
            // e.RowCount. Removal below does the same.
            lblSoDong.Text = dgrChiTiet.Rows.Count.ToString();
        }

        private void dgrChiTiet_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        lblSoDong.Text = dgrChiTiet.Rows.Count.ToString();
        }

        /// <summary>
        /// Loads the detail rows for the voucher key and binds them. The five named columns are
        /// passed to dataBinding, which the numeric setup below depends on: it runs after binding
        /// because it casts those columns' cell templates to DataGridViewTextboxNumberCell, and
        /// they must already exist. Row colouring is applied last.
        /// </summary>
        private void dgrChiTiet_Bind(object prKey)
        {
            DataTable cTKT_NN = GetCTKT_NN(prKey);
            ArrayList arrayList = new ArrayList();
            arrayList.Add("TYGIA_TTE");
            arrayList.Add("SO_TIEN");
            arrayList.Add("LUONG_NTE");
            arrayList.Add("SO_LUONG");
            arrayList.Add("DGIA_HANG");
            dgrChiTiet.dataBinding(cTKT_NN, arrayList);
            dgrChiTiet_ThietLapSoThapPhan();
            CSupportMethod.DgrChangeColor(ref dgrChiTiet);
        }

        private void dgrChiTiet_Format()
        {
            // The false argument hides every listed column. These are debit/credit analysis codes,
            // keys and helper fields that stay in the data but are not displayed.
            UtilIFS.VisibleColumnsDataGridView(
                dgrChiTiet, 
                false, 
                new string[]
                {
                    "MA_NTE", 
                    "TYGIA_HT", 
                    "NO_CO", 
                    "CTU_AUTO", 
                    "ISDKGIAVON", 
                    "PARENT_KEY", 
                    "PR_KEY", 
                    "FR_KEY", 
                    "DTPN_NO", 
                    "DTPN_CO", 
                    "KMCP_NO", 
                    "KMCP_CO", 
                    "DTTH_NO", 
                    "DTTH_CO", 
                    "NVON_NO", 
                    "NVON_CO", 
                    "CHUONG_NO", 
                    "CHUONG_CO", 
                    "PBAN_NO", 
                    "PBAN_CO", 
                    "LOAIKHOAN_NO", 
                    "LOAIKHOAN_CO", 
                    "DUAN_NO", 
                    "DUAN_CO",
                    "HMDA_NO",
                    "HMDA_CO",
                    "HMGN_NO",
                    "HMGN_CO",
                    "HMCT_NO",
                    "HMCT_CO",
                    "CPXD_NO",
                    "CPXD_CO",
                    "HDKT_NO",
                    "HDKT_CO",
                    "NTN_NO",
                    "NTN_CO",
                    "KCHI_NO",
                    "KCHI_CO",
                    "HTCV_NO",
                    "HTCV_CO",
                    "CTMT_NO",
                    "CTMT_CO",
                    "LQ2_NO",
                    "LQ2_CO",
                    "TYGIA_TTE",
                    "SO_TTDK",
                    "GHIDONGTHOI"
                });
        }

        /// <summary>
        /// Configures the shared editing control behind each numeric column template. All five
        /// columns get two decimals and reject negatives. SO_TIEN, SO_LUONG and DGIA_HANG use
        /// length Fifteen and show messages, while LUONG_NTE and TYGIA_TTE use Thirteen and stay
        /// silent. SO_LUONG reuses the TienVN type of SO_TIEN.
        /// </summary>
        private void dgrChiTiet_ThietLapSoThapPhan()
        {
            DataGridViewTextBoxNumberEditingControl control = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["SO_TIEN"].CellTemplate).m_ctr;
            control.TypeTextBoxNumBer = TypeTextBox.TienVN;
            control._NumOfAfterDigitDecimal = ApterDecimal.Two;
            control._MaxLength = OverDecimal.Fifteen;
            control.IsShowMessage = true;
            control.AllowSoAm = false;
            DataGridViewTextBoxNumberEditingControl control2 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["LUONG_NTE"].CellTemplate).m_ctr;
            control2.TypeTextBoxNumBer = TypeTextBox.TienNT;
            control2._NumOfAfterDigitDecimal = ApterDecimal.Two;
            control2._MaxLength = OverDecimal.Thirteen;
            control2.IsShowMessage = false;
            control2.AllowSoAm = false;
            DataGridViewTextBoxNumberEditingControl control3 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["TYGIA_TTE"].CellTemplate).m_ctr;
            control3.TypeTextBoxNumBer = TypeTextBox.TyGia;
            control3._NumOfAfterDigitDecimal = ApterDecimal.Two;
            control3._MaxLength = OverDecimal.Thirteen;
            control3.IsShowMessage = false;
            control3.AllowSoAm = false;
            DataGridViewTextBoxNumberEditingControl control4 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["SO_LUONG"].CellTemplate).m_ctr;
            control4.TypeTextBoxNumBer = TypeTextBox.TienVN;
            control4._NumOfAfterDigitDecimal = ApterDecimal.Two;
            control4._MaxLength = OverDecimal.Fifteen;
            control4.IsShowMessage = true;
            control4.AllowSoAm = false;
            DataGridViewTextBoxNumberEditingControl control5 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["DGIA_HANG"].CellTemplate).m_ctr;
            control5.TypeTextBoxNumBer = TypeTextBox.DonGia;
            control5._NumOfAfterDigitDecimal = ApterDecimal.Two;
            control5._MaxLength = OverDecimal.Fifteen;
            control5.IsShowMessage = true;
            control5.AllowSoAm = false;
        }

        private void dgrChiTiet_Refresh()
        {
        }

        private void dgrChiTiet_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgrChiTiet_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        private void dgrChiTiet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the VND amount or the foreign-currency amount trigger TinhTong; other
            // columns leave the totals alone.
            if (dgrChiTiet.Columns["SO_TIEN"].Index == e.ColumnIndex || dgrChiTiet.Columns["LUONG_NTE"].Index == e.ColumnIndex)
            {
                TinhTong();
            }
        }

        private string tinhtongCellReadOnly(decimal valueCell)
        {
            // The decimal is passed through its string form to the grid's own number formatting.
            return dgrChiTiet.setNumberValue(valueCell.ToString());
        }

        private void chkTTHoaDon_CheckedChanged(object sender, EventArgs e)
        {
            pnlTTHoaDon.Visible = chkTTHoaDon.Checked;
        }

        private void chkNgoaiTe_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the currency and rate editors follow chkNgoaiTe.Enabled, so a disabled
            // checkbox keeps them disabled.
            if (chkNgoaiTe.Checked)
            {
                cbbMaNTE.Enabled = chkNgoaiTe.Enabled;
                txtTyGiaTT.Enabled = chkNgoaiTe.Enabled;
            }
            else
            {
                // Unchecking clears the currency code, rate and foreign amount before disabling
                // the editors.
                cbbMaNTE.Text = "";
                txtTyGiaTT.TextBoxNumber.Text = "";
                txtTienNTE.Text = "";
                cbbMaNTE.Enabled = false;
                txtTyGiaTT.Enabled = false;
            }
            // The foreign amount is editable only when the box is both checked and enabled.
            txtTienNTE.Enabled = (chkNgoaiTe.Checked && chkNgoaiTe.Enabled);
        }

        private void cbbMaNTE_selectedIndexChange(object sender, EventArgs e)
        {
            // Looks up the chosen currency in the combo's own table and copies its TYGIA_HT into
            // the rate. When no row matches, the rate is left unchanged.
            DataRow[] array = cbbMaNTE.dataTable.Select("MA_NTE = '" + cbbMaNTE.Text + "'");
            if (array.Length != 0)
            {
                txtTyGiaTT.TextBoxNumber.Value = ConvertIFS.ToDouble(array[0]["TYGIA_HT"]);
            }
        }

        private void txtSoCTGS_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenFrmDM(sender, txtSoCTGS.FormName);
        }

        private void txtSoCTGS_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs only on Enter or Tab in an editable box. An empty number clears the CTGS date
            // and stops there.
            if (!txtSoCTGS.ReadOnly && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab))
            {
                m_txtMAcurrent = (IFS2008_TextBox)sender;
                if (m_txtMAcurrent.Text.Length == 0)
                {
                    txtNgayCTGS.Text = "";
                    return;
                }
                // keyPressActive is switched off during the lookup or search and switched back on
                // afterwards.
                txtSoCTGS.keyPressActive = false;
                // Single quotes are stripped from the typed number before the filter is built. An
                // unmatched number opens the search form, and a match fills its NGAY_CTGS into the
                // date box.
                DataRow[] array = GetDM_CTGS().Select("SO_CTGS = '" + m_txtMAcurrent.Text.Replace("'", "") + "'");
                if (array.Length == 0)
                {
                    OpenFrmSearch(sender);
                }
                else
                {
                    txtNgayCTGS.Text = array[0]["NGAY_CTGS"].ToString();
                }
                txtSoCTGS.keyPressActive = true;
            }
        }

        private void txtTyGiaTT__GotFocus(object sender, EventArgs e)
        {
            // The rate at focus time is kept in _tyGiaTT. The LostFocus handler below does nothing
            // with it.
            _tyGiaTT = WELTADOR.ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
        }

        private void txtTyGiaTT__LostFocus(object sender, EventArgs e)
        {
        }

        private void txtLAST_CTU_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The dialog is modal, so the last voucher number for LoaiCTU is re-read only after it
            // closes.
            Form form = new frmCNCT_KT_SCTC();
            form.ShowInTaskbar = false;
            form.ShowDialog();
            txtLAST_CTU.Text = getDataIFS.GetLastSoCTU(LoaiCTU).ToString();
        }

        private void txtNgayNhapXuat_LostFocus(object sender, EventArgs e)
        {
            // The posting date is set equal to the voucher date.
            txtNgayHT.Date_DatabaseType = txtNgayCTU.Date_DatabaseType;
        }

        private void cbbLoaiCTU_selectedIndexChange(object sender, EventArgs e)
        {
            // Changes made while the combo is disabled are ignored.
            if (!cbbLoaiCTU.Enabled)
            {
                return;
            }
            string text = cbbLoaiCTU.Text.Trim();
            // Admin and DEV groups always get edit and delete, except while adding. Other users
            // get rights from phanquyen for the trimmed type code.
            if (frmParent.m_arrNhomquyen.Contains("Admin") || frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                if (action != ToolbarClick.Add)
                {
                    toolbar.tbbtnEdit.Enabled = true;
                    toolbar.tbbtnDel.Enabled = true;
                }
            }
            else
            {
                phanquyen(text);
            }
            // Fetches the last number used for this type. The next number is proposed only if it
            // fits within txtSoCTU.MaxLength; otherwise the box keeps its current text.
            txtLAST_CTU.Text = getDataIFS.GetLastSoCTU(cbbLoaiCTU.Text).ToString();
            if (CSupportMethod.GenerateNextString(txtLAST_CTU.Text).Length <= txtSoCTU.MaxLength)
            {
                txtSoCTU.Text = CSupportMethod.GenerateNextString(txtLAST_CTU.Text);
            }
            // Keeps operations tied to this voucher type, untyped ones (null or empty MA_CTU) and
            // only enabled rows. Quotes in the type are doubled.
            string filter = "(\"MA_CTU\"='" + cbbLoaiCTU.Text.Replace("'", "''") + "' or \"MA_CTU\" is null or \"MA_CTU\"='') and \"ENABLED\"='1' ";
            if (cbbLoaiCTU.Text != "")
            {
                // The operation list is reloaded only for a non-empty type.
                cbbNVU.dataTable = getDataIFS.GetDM_NVU(filter);
            }
            // NB01: the debit side is entered through its internal account only, and the whole
            // credit side is cleared and locked.
            if (cbbLoaiCTU.Text == "NB01")
            {
                cbbTKNO.Text = "";
                cbbTKNO.Enabled = false;
                cbbTKNB_NO.Enabled = true;
                ucTK_MaDM_Left.ReadOnlyControl(false);
                cbbTKCO.Text = "";
                cbbTKNB_CO.Text = "";
                cbbTKCO.Enabled = false;
                cbbTKNB_CO.Enabled = false;
                ucTK_MaDM_Right.ReadOnlyControl(true);
                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else if (cbbLoaiCTU.Text == "NB02")
            {
                cbbTKNO.Text = "";
                cbbTKNB_NO.Text = "";
                cbbTKNO.Enabled = false;
                cbbTKNB_NO.Enabled = false;
                ucTK_MaDM_Left.ReadOnlyControl(true);
                cbbTKCO.Text = "";
                cbbTKCO.Enabled = false;
                cbbTKNB_CO.Enabled = true;
                ucTK_MaDM_Right.ReadOnlyControl(false);
                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else
            {
                // Other types enable both sides. The internal-account combos and labels are shown
                // only when SUDUNG_DINHKHOAN_DONGTHOI is set.
                cbbTKNO.Enabled = true;
                cbbTKNB_NO.Enabled = true;
                ucTK_MaDM_Left.ReadOnlyControl(false);
                cbbTKCO.Enabled = true;
                cbbTKNB_CO.Enabled = true;
                ucTK_MaDM_Right.ReadOnlyControl(false);
                cbbTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                cbbTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                lblTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                lblTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                DataRow[] array = cbbLoaiCTU.dataTable.Select("MA_CTU = '" + cbbLoaiCTU.Text + "'");
                if (array.Length != 0)
                {
                    // NO_CO "N" presets the type's TK_LQUAN as the debit account; any other value
                    // presets it as the credit account and clears the opposite side. _NO_CO
                    // becomes 1 for a debit preset, 2 for a credit preset and 0 when TK_LQUAN is
                    // empty. No matching type row leaves the accounts and _NO_CO untouched.
                    if (array[0]["NO_CO"].ToString() == "N")
                    {
                        cbbTKNO.Text = array[0]["TK_LQUAN"].ToString();
                        cbbTKCO.Text = "";
                        if (cbbTKNO.Text.Length > 0)
                        {
                            _NO_CO = 1;
                        }
                        else
                        {
                            _NO_CO = 0;
                        }
                    }
                    else
                    {
                        cbbTKCO.Text = array[0]["TK_LQUAN"].ToString();
                        cbbTKNO.Text = "";
                        if (cbbTKCO.Text.Length > 0)
                        {
                            _NO_CO = 2;
                        }
                        else
                        {
                            _NO_CO = 0;
                        }
                    }
                }
            }
        }
    }
}
