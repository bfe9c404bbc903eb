/*
 * Drives the voucher-entry form. The left grid lists vouchers, and dgrChiTiet holds the detail
 * lines of one voucher, loaded by parent key. Entering a detail row copies its cells into the edit
 * controls and the two ucTK_MaDM panels. The combo handlers then lock or fill the debit and credit
 * account boxes according to the voucher type and the chosen MA_NVU. A foreign amount times the
 * rate gives SO_TIEN, which is written back into the current row. The flags _boolHandleRowEnter
 * and _bHandleSoTienChange stop handlers from acting while the code itself is filling controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using ICSharpCode.SharpZipLib.Zip;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        #region " Code for grid 'left' "

        /// <summary>
        /// Binds the table and lists SO_TIEN as the numeric column. When rows exist but none is
        /// current, the SO_CTU cell of the first row becomes current, so the form starts with a
        /// selected voucher.
        /// </summary>
        private void dgrLeft_Bind(DataTable dt)
        {
            ArrayList arrNumberCol = new ArrayList {"SO_TIEN"};
            dgrLeft.dataBinding(dt, arrNumberCol);

            if (dgrLeft.Rows.Count > 0 && dgrLeft.CurrentRow == null)
            {
                dgrLeft.CurrentCell = dgrLeft.Rows[0].Cells["SO_CTU"];
            }
            
        }
        private void dgrLeft_Format()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // NGAY_CTU shows only day and month, so a date of 5 March appears as "05/03"; the
            // listed key and bookkeeping columns stay in the data but are hidden.
            dgrLeft.Columns["NGAY_CTU"].DefaultCellStyle.Format = "dd/MM";
            UtilIFS.VisibleColumnsDataGridView(dgrLeft
                , false
                , "MA_CTU", "SO_CTGS", "NGAY_CTGS", "NGAY_HT", "GHI_CHU", "DA_DUYET", "MA_DONVI", "NN_1N", "PR_KEY", "USER_NAME");
        }
        private void dgrLeft_Refresh()
        {

        }
        #endregion

        #region " Code for grid 'detail' "

        /// <summary>
        /// Loads a detail row into the edit panel. The early returns run in a fixed order: while
        /// _blAcceptChanges is set, for the header row (index -1), and for a nested call made while
        /// the panels are being bound.
        /// </summary>
        private void dgrChiTiet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_blAcceptChanges)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                return;
            }
            if (_boolHandleRowEnter)
            {
                return;
            }
            DataGridViewRow row = null;
            // The panels are rebound from the current row, except while the delete button has
            // focus. _boolHandleRowEnter stays true during binding, so any RowEnter raised by it
            // returns at the guard above.
            if (dgrChiTiet.CurrentRow != null && !this.btnDelete.Focused)
            {
                _boolHandleRowEnter = true;
                this.ucTK_MaDM_Left.BindDataRow_TK_NO(dgrChiTiet.CurrentRow);
                this.ucTK_MaDM_Right.BindDataRow_TK_CO(dgrChiTiet.CurrentRow);
                _boolHandleRowEnter = false;
            }
            // If the grid already reports the entered row as current, the panel already shows it
            // and is not filled again.
            if (dgrChiTiet.CurrentRow != null && dgrChiTiet.CurrentRow.Index == e.RowIndex)
            {
                return;
            }
            // From here each control is filled from the entered row. Every column read below must
            // exist in the bound table.
            row = dgrChiTiet.Rows[e.RowIndex];
            _handle_cbb_selectedIndexChange = true;
            this.cbbNVU.Text = row.Cells["MA_NVU"].Value.ToString();
            this.cbbMA_DTTH.Text = row.Cells["DTTH_NO"].Value.ToString();
            this.cbbCHUONG.Text = row.Cells["CHUONG_NO"].Value.ToString();
            this.cbbLOAIKHOAN.Text = row.Cells["LOAIKHOAN_NO"].Value.ToString();
            this.txtDienGiai.Text = row.Cells["DIEN_GIAI"].Value.ToString();
            this.cbbPhongBan.Text = row.Cells["PBAN_NO"].Value.ToString();
            txtSoHoaDon.Text = row.Cells["SO_HDON"].Value.ToString();
            // An empty NGAY_HDON leaves txtNgayHoaDon with whatever date it already held.
            if (row.Cells["NGAY_HDON"].Value.ToString().Length != 0)
            {
                this.txtNgayHoaDon.Date_DatabaseType = ConvertIFS.ToDateTime(row.Cells["NGAY_HDON"].Value.ToString());
            }
            // Whether the invoice number is blank after trimming decides chkTTHoaDon, whose
            // handler shows or hides pnlTTHoaDon.
            if (this.txtSoHoaDon.Text.Trim().Length == 0)
            {
                chkTTHoaDon.Checked = false;
            }
            else
            {
                chkTTHoaDon.Checked = true;
            }
            this.cbbTKNO.Text = row.Cells["TK_NO"].Value.ToString();
            this.cbbTKCO.Text = row.Cells["TK_CO"].Value.ToString();
            this.ucTK_MaDM_Left.BindControl_TK_NO(row);
            this.ucTK_MaDM_Right.BindControl_TK_CO(row);
            // When the combo already shows this row's TKNB_NO, the handler is called directly, so
            // the left panel is still refreshed for the new row even though the text does not
            // change.
            if (this.cbbTKNB_NO.Text == row.Cells["TKNB_NO"].Value.ToString())
            {
                cbbTKNO_selectedIndexChange(this.cbbTKNB_NO, null);
            }
            else
            {
                this.cbbTKNB_NO.Text = row.Cells["TKNB_NO"].Value.ToString();
            }
            // Same rule as above for the credit side, using TKNB_CO and
            // cbbTKCO_selectedIndexChange.
            if (this.cbbTKNB_CO.Text == row.Cells["TKNB_CO"].Value.ToString())
            {
                cbbTKCO_selectedIndexChange(this.cbbTKNB_CO, null);
            }
            else
            {
                this.cbbTKNB_CO.Text = row.Cells["TKNB_CO"].Value.ToString();
            }
            // While this flag is true, txtTienNTE_ValueChangerEventHandler returns at once.
            // Loading the stored amounts therefore does not recompute SO_TIEN or write into the
            // row.
            _bHandleSoTienChange = true;
            cbbMaNTE.Text = row.Cells["MA_NTE"].Value.ToString();
            // The checkbox is set before the amounts are loaded on purpose. Unchecking clears the
            // rate and the foreign amount, so the row's values must come after it.
            if (cbbMaNTE.Text.Length > 0 && cbbMaNTE.IsValidate)
            {
                chkNgoaiTe.Checked = true;

            }
            else
            {
                chkNgoaiTe.Checked = false;
            }
            // Separators are stripped from the grid's formatted text before conversion, because
            // the cells hold display strings.
            txtTyGiaTT.TextBoxNumber.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["TYGIA_TTE"].Value.ToString()));
            txtTienVND.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["SO_TIEN"].Value.ToString()));
            txtTienNTE.Value = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["LUONG_NTE"].Value.ToString()));
            _bHandleSoTienChange = false;
            _handle_cbb_selectedIndexChange = false;
        }

        private void dgrChiTiet_AddNewRow()
        {
        }
        /// <summary>
        /// Adding a row from the grid goes through the same path as the Add button.
        /// </summary>
        private void dgrChiTiet_AddNewRowIFS(object sender, EventArgs e)
        {
            btnAdd_Click(null, null);
        }

        #region " Delete row "
        private void dgrChiTiet_DeleteRow(int rowIndex)
        {

        }
        private void dgrChiTiet_DeleteRow(DataGridViewRow row)
        {
        }
        #endregion
        /// <summary>
        /// The row-count label is recounted after each add and each remove.
        /// </summary>
        private void dgrChiTiet_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            lblSoDong.Text = dgrChiTiet.Rows.Count.ToString();
        }
        private void dgrChiTiet_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lblSoDong.Text = dgrChiTiet.Rows.Count.ToString();
        }
        /// <summary>
        /// Loads the detail lines for prKey with TYGIA_TTE, SO_TIEN and LUONG_NTE as numeric
        /// columns. The editing controls are configured after binding, since that step looks these
        /// columns up by name.
        /// </summary>
        private void dgrChiTiet_Bind(object prKey)
        {
            DataTable dtb = GetCTKT_NN(prKey);
            ArrayList arrNumberColumn = new ArrayList { "TYGIA_TTE", "SO_TIEN", "LUONG_NTE" };
            dgrChiTiet.dataBinding(dtb, arrNumberColumn);

            dgrChiTiet_ThietLapSoThapPhan();

        }
        private void dgrChiTiet_Format()
        {
            // Hides the MA_NTE, TYGIA_HT and TYGIA_TTE columns and every paired _NO/_CO analysis
            // column. These values are edited through the panels instead of the grid.
            UtilIFS.VisibleColumnsDataGridView(dgrChiTiet, false
                , "MA_NTE", "TYGIA_HT", "NO_CO"
                , "CTU_AUTO", "ISDKGIAVON", "PARENT_KEY", "PR_KEY", "FR_KEY"
                , "DTPN_NO", "DTPN_CO", "KMCP_NO", "KMCP_CO", "DTTH_NO", "DTTH_CO"
                , "NVON_NO", "NVON_CO", "CHUONG_NO", "CHUONG_CO", "PBAN_NO", "PBAN_CO"
                , "LOAIKHOAN_NO", "LOAIKHOAN_CO", "DUAN_NO", "DUAN_CO", "HMDA_NO", "HMDA_CO"
                , "HMGN_NO", "HMGN_CO", "HMCT_NO", "HMCT_CO", "CPXD_NO", "CPXD_CO"
                , "HDKT_NO", "HDKT_CO", "NTN_NO", "NTN_CO", "KCHI_NO", "KCHI_CO"
                , "HTCV_NO", "HTCV_CO", "CTMT_NO", "CTMT_CO", "LQ2_NO", "LQ2_CO", "TYGIA_TTE");
        }
        /// <summary>
        /// Configures the editing control held in each numeric column's cell template. All three
        /// columns take 2 decimal places, a total length of 13 and no negative values. Only SO_TIEN
        /// shows an error message.
        /// </summary>
        private void dgrChiTiet_ThietLapSoThapPhan()
        {

            DataGridViewTextBoxNumberEditingControl ctr1 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["SO_TIEN"].CellTemplate).m_ctr;
            //Thiết lặp các thuộc tính cho textbox
            ctr1.TypeTextBoxNumBer = TypeTextBox.is_MA_HTOAN;
            ctr1._NumOfAfterDigitDecimal = ApterDecimal.After2; //Số lẽ
            ctr1._MaxLength = OverDecimal.MaxLength13; // Tổng số
            ctr1.IsShowMessage = true; //Có show thông báo lổi
            ctr1.AllowSoAm = false;

            DataGridViewTextBoxNumberEditingControl ctr2 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["LUONG_NTE"].CellTemplate).m_ctr;
            //Thiết lặp các thuộc tính cho textbox
            ctr2.TypeTextBoxNumBer = TypeTextBox.is_MA_NGUYENTE;
            ctr2._NumOfAfterDigitDecimal = ApterDecimal.After2; //Số lẽ
            ctr2._MaxLength = OverDecimal.MaxLength13; // Tổng số
            ctr2.IsShowMessage = false; //Có show thông báo lổi
            ctr2.AllowSoAm = false;
            
            DataGridViewTextBoxNumberEditingControl ctr3 = ((DataGridViewTextboxNumberCell)dgrChiTiet.Columns["TYGIA_TTE"].CellTemplate).m_ctr;
            //Thiết lặp các thuộc tính cho textbox
            ctr3.TypeTextBoxNumBer = TypeTextBox.is_TyGia;
            ctr3._NumOfAfterDigitDecimal = ApterDecimal.After2; //Số lẽ
            ctr3._MaxLength = OverDecimal.MaxLength13; // Tổng số
            ctr3.IsShowMessage = false; //Có show thông báo lổi
            ctr3.AllowSoAm = false;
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
        /// <summary>
        /// Totals are recomputed only when an amount column changes, either SO_TIEN or LUONG_NTE;
        /// edits to the rate alone do not trigger it.
        /// </summary>
        private void dgrChiTiet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgrChiTiet.Columns["SO_TIEN"].Index == e.ColumnIndex
               || dgrChiTiet.Columns["LUONG_NTE"].Index == e.ColumnIndex)
            {
                TinhTong();
            }
        }
        /// <summary>
        /// Formats a decimal through the grid's own number formatting, so the text matches the
        /// other number cells.
        /// </summary>
        private string tinhtongCellReadOnly(decimal valueCell)
        {
            return dgrChiTiet.setNumberValue(valueCell.ToString());
        }

        #endregion

        #region frame Tab
        #region "Tab 2. Thông tin Hoá đơn (CT38_DIENTU) phân biệt cục thuế "

        #endregion

        #endregion
        #region " Event handle control's frmHachToanBLNN "
        private void chkTTHoaDon_CheckedChanged(object sender, EventArgs e)
        {
            pnlTTHoaDon.Visible = chkTTHoaDon.Checked;
        }

        /// <summary>
        /// Checking the box enables the currency and rate only if the checkbox itself is enabled.
        /// Unchecking clears the currency, rate and foreign amount and disables them. txtTienNTE is
        /// editable only when the box is both checked and enabled.
        /// </summary>
        private void chkNgoaiTe_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNgoaiTe.Checked)
            {
                cbbMaNTE.Enabled = chkNgoaiTe.Enabled;
                txtTyGiaTT.Enabled = chkNgoaiTe.Enabled;
            }
            else
            {
                cbbMaNTE.Text = "";
                txtTyGiaTT.TextBoxNumber.Text = "";
                txtTienNTE.Text = "";
                cbbMaNTE.Enabled = false;
                txtTyGiaTT.Enabled = false;
            }
            txtTienNTE.Enabled = chkNgoaiTe.Checked && chkNgoaiTe.Enabled;
        }
        /// <summary>
        /// Looks up the chosen currency in the combo's table and copies its TYGIA_HT into the rate
        /// box. If no row matches, the current rate is kept.
        /// </summary>
        private void cbbMaNTE_selectedIndexChange(object sender, EventArgs e)
        {
            DataRow[] arrRow = cbbMaNTE.dataTable.Select("MA_NTE = '"
                                                      + cbbMaNTE.Text + "'");
            if (arrRow.Length != 0)
            {
                txtTyGiaTT.TextBoxNumber.Value = ConvertIFS.ToDouble(arrRow[0]["TYGIA_HT"]);
            }
        }
        private void txtSoCTGS_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenFrmDM(sender, txtSoCTGS.FormName);
        }
        /// <summary>
        /// On Enter or Tab, an empty code clears txtNgayCTGS. Otherwise the code is looked up with
        /// quotes removed. An unknown code opens the search form, and a known one fills NGAY_CTGS.
        /// </summary>
        private void txtSoCTGS_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtSoCTGS.ReadOnly)
            {
                return;
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                m_txtMAcurrent = (IFS2008_TextBox)sender;
                if (m_txtMAcurrent.Text.Length == 0)
                {
                    txtNgayCTGS.Text = "";
                    return;
                }

                // keyPressActive is off during the lookup and search and is turned back on
                // afterwards.
                txtSoCTGS.keyPressActive = false;
                DataRow[] arrdr = GetDM_CTGS().Select("SO_CTGS = '" + m_txtMAcurrent.Text.Replace("'","") + "'");
                if (arrdr.Length == 0)
                {
                    OpenFrmSearch(sender);
                }
                else
                {
                    txtNgayCTGS.Text = arrdr[0]["NGAY_CTGS"].ToString();
                }
                txtSoCTGS.keyPressActive = true;
            }
        }
        private void txtTyGiaTT__GotFocus(object sender, EventArgs e)
        {
            // Remembers the rate on entry so the value can be compared when focus leaves.
            _tyGiaTT = WELTADOR.ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
        }
        private void txtTyGiaTT__LostFocus(object sender, EventArgs e)
        {
            if (_tyGiaTT == WELTADOR.ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value))
            {
                return;
            }
        }

        private void txtLAST_CTU_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens frmCNCT_KT_SCTC modally. After it closes, the last voucher number for LoaiCTU
            // is read again, since the dialog may have changed it.
            Form frm = new frmCNCT_KT_SCTC();
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            txtLAST_CTU.Text = getDataIFS.GetLastSoCTU(LoaiCTU).ToString();
        }

        private void txtNgayNhapXuat_LostFocus(object sender, EventArgs e)
        {
            // Copying the voucher date into txtNgayHT on focus loss makes the posting date follow
            // the voucher date.
            txtNgayHT.Date_DatabaseType = txtNgayCTU.Date_DatabaseType;
        }
        #endregion
        #region " Event handle control 'Loai CTU' "
        /// <summary>
        /// Reacts to a new voucher type. Changes made while the combo is disabled are ignored.
        /// </summary>
        private void cbbLoaiCTU_selectedIndexChange(object sender, EventArgs e)
        {
            if (!cbbLoaiCTU.Enabled)
            {
                return;
            }

            string LOAI_CTU = cbbLoaiCTU.Text.Trim();


            // Members of the Admin or DEV groups get the edit and delete buttons, except in Add
            // mode. Every other user goes through phanquyen with the trimmed type.
            if (frmParent.m_arrNhomquyen.Contains("Admin")
                || frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                if (action != ToolbarClick.Add)
                {
                    toolbar.tbbtnEdit.Enabled = true;
                    toolbar.tbbtnDel.Enabled = true;
                }

            }
            else
            {
                phanquyen(LOAI_CTU);
            }

            // Shows the last number for the type and proposes the next one. If the generated
            // string is longer than txtSoCTU.MaxLength, txtSoCTU keeps its current text.
            txtLAST_CTU.Text = getDataIFS.GetLastSoCTU(cbbLoaiCTU.Text).ToString();
            if (CSupportMethod.GenerateNextString(txtLAST_CTU.Text).Length <= txtSoCTU.MaxLength)
            {
                txtSoCTU.Text = CSupportMethod.GenerateNextString(txtLAST_CTU.Text);
            }

            // For "NB01" only the debit side stays editable, through cbbTKNB_NO and the left
            // panel. The credit boxes are cleared and the right panel becomes read-only. The NB
            // boxes and labels are made visible, and the method returns at once.
            if (cbbLoaiCTU.Text == "NB01")
            {
                this.cbbTKNO.Text = "";
                this.cbbTKNO.Enabled = false;
                this.cbbTKNB_NO.Enabled = true;

                this.ucTK_MaDM_Left.ReadOnlyControl(false);


                this.cbbTKCO.Text = "";
                this.cbbTKNB_CO.Text = "";
                this.cbbTKCO.Enabled = false;
                this.cbbTKNB_CO.Enabled = false;
                this.ucTK_MaDM_Right.ReadOnlyControl(true);

                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
                return;
            }
            else if (cbbLoaiCTU.Text == "NB02")
            {
                this.cbbTKNO.Text = "";
                this.cbbTKNB_NO.Text = "";
                this.cbbTKNO.Enabled = false;
                this.cbbTKNB_NO.Enabled = false;
                this.ucTK_MaDM_Left.ReadOnlyControl(true);

                this.cbbTKCO.Text = "";
                this.cbbTKCO.Enabled = false;
                this.cbbTKNB_CO.Enabled = true;
                this.ucTK_MaDM_Right.ReadOnlyControl(false);

                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else
            {
                // Every other type enables both account boxes, both NB boxes and both panels. The
                // visibility of the NB boxes is left as it was.
                this.cbbTKNO.Enabled = true;
                this.cbbTKNB_NO.Enabled = true;
                this.ucTK_MaDM_Left.ReadOnlyControl(false);

                this.cbbTKCO.Enabled = true;
                this.cbbTKNB_CO.Enabled = true;
                this.ucTK_MaDM_Right.ReadOnlyControl(false);
            }

        }
        #endregion
        #region Event Handle For Control  'Mã nghiệp vụ'

        /// <summary>
        /// Fills accounts and analysis codes from the MA_NVU row of the chosen code. Nothing
        /// happens when the combo is disabled or the code is not found.
        /// </summary>
        private void cbbNVU_selectedIndexChange(object sender, EventArgs e)
        {

            if (!cbbNVU.Enabled)
            {
                return;
            }

            DataRow[] arrRow = cbbNVU.dataTable.Select("MA_NVU = '"
                                                      + cbbNVU.Text + "'");
            if (arrRow.Length > 0)
            {
                // For "NB01" only TKNB_NO is copied, and for "NB02" only TKNB_CO. KMCP and NVON
                // values are copied only when non-empty, so a blank value keeps what the panels
                // already hold.
                if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
                {
                    //Gán tài khoản NB
                    if (cbbLoaiCTU.Text == "NB01")
                    {
                        cbbTKNB_NO.Text = arrRow[0]["TKNB_NO"].ToString();
                    }
                    else
                    {
                        cbbTKNB_CO.Text = arrRow[0]["TKNB_CO"].ToString();
                    }

                    //Gán khổi mục chi phí
                    if (arrRow[0]["KMCP_NO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Left.cbbKMCP.Text = arrRow[0]["KMCP_NO"].ToString();
                    }
                    if (arrRow[0]["KMCP_CO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Right.cbbKMCP.Text = arrRow[0]["KMCP_CO"].ToString();
                    }

                    //Gán nguồn vốn
                    if (arrRow[0]["NVON_NO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Left.cbbNVON.Text = arrRow[0]["NVON_NO"].ToString();
                    }
                    if (arrRow[0]["NVON_CO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Right.cbbNVON.Text = arrRow[0]["NVON_CO"].ToString();
                    }
                }
                else
                {
                    // For other types, _NO_CO picks the sides to fill. With 0 both TK_NO and TK_CO
                    // are filled, and with 1 only TK_CO. With 2 only TK_NO is filled, plus TK_CO
                    // when the type is "GR". Both NB accounts are then always overwritten, even
                    // with blanks.
                    if (_NO_CO == 0)
                    {
                        cbbTKNO.Text = arrRow[0]["TK_NO"].ToString();
                        cbbTKCO.Text = arrRow[0]["TK_CO"].ToString();
                    }
                    else if (_NO_CO == 1)
                    {
                        cbbTKCO.Text = arrRow[0]["TK_CO"].ToString();
                    }
                    else if (_NO_CO == 2)
                    {
                        cbbTKNO.Text = arrRow[0]["TK_NO"].ToString();
                        if (cbbLoaiCTU.Text == "GR")
                        {
                            cbbTKCO.Text = arrRow[0]["TK_CO"].ToString();
                        }
                    }
                    cbbTKNB_NO.Text = arrRow[0]["TKNB_NO"].ToString();
                    cbbTKNB_CO.Text = arrRow[0]["TKNB_CO"].ToString();
                    //Gán khổi mục chi phí
                    if (arrRow[0]["KMCP_NO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Left.cbbKMCP.Text = arrRow[0]["KMCP_NO"].ToString();
                    }
                    if (arrRow[0]["KMCP_CO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Right.cbbKMCP.Text = arrRow[0]["KMCP_CO"].ToString();
                    }

                    //Gán nguồn vốn
                    if (arrRow[0]["NVON_NO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Left.cbbNVON.Text = arrRow[0]["NVON_NO"].ToString();
                    }
                    if (arrRow[0]["NVON_CO"].ToString().Length > 0)
                    {
                        ucTK_MaDM_Right.cbbNVON.Text = arrRow[0]["NVON_CO"].ToString();
                    }

                }
                
            }
        }

        /// <summary>
        /// Rebuilds the left panel when a debit account changes. For cbbTKNB_NO the panel is
        /// refreshed only in "NB01" or "NB02", and the method returns before the CTMT check.
        /// </summary>
        private void cbbTKNO_selectedIndexChange(object sender, EventArgs e)
        {
            IFS2008_cbbListview_Label ctr = sender as IFS2008_cbbListview_Label;
            if (ctr.Name == this.cbbTKNB_NO.Name)
            {
                if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
                {
                    ucTK_MaDM_Left.TK_SelectedChanged(ctr);
                }
                return;
            }
            else
            {
                // A change to cbbTKNO always resets NVON and DUAN to their defaults, even if
                // values were already chosen. A valid, non-empty cbbDTPN is then copied into the
                // panel.
                ucTK_MaDM_Left.TK_SelectedChanged(sender as IFS2008_cbbListview_Label);
                ucTK_MaDM_Left.cbbNVON.Text = MA_NVON_DEFAULT;
                ucTK_MaDM_Left.cbbDUAN.Text = MA_DUAN_DEFAULT;
                if (this.cbbDTPN.IsValidate && this.cbbDTPN.Text.Length > 0)
                {
                    this.ucTK_MaDM_Left.cbbDTPN.Text = this.cbbDTPN.Text;
                }
            }

            //CTMT
            bool flag = true;
            // The CTMT label and combo are hidden only when the SUDUNG_CTMT setting exists, is not
            // null and reads "false" in any letter case. Otherwise their visibility is left
            // unchanged.
            if (frmParent.m_htBienht.Contains("SUDUNG_CTMT"))
            {
                if (frmParent.m_htBienht["SUDUNG_CTMT"] != null)
                {
                    if ("false".Equals(frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower()))
                    {
                        flag = false;
                    }
                }
            }

            if (!flag)
            {
                ucTK_MaDM_Left.lblCTMT.Visible = flag;
                ucTK_MaDM_Left.cbbCTMT.Visible = flag;
            }
        }

        /// <summary>
        /// Credit-side counterpart of cbbTKNO_selectedIndexChange, with two differences. NVON and
        /// DUAN get their defaults only when empty. In "NB01" or "NB02", a change to cbbTKCO does
        /// not refresh the right panel.
        /// </summary>
        private void cbbTKCO_selectedIndexChange(object sender, EventArgs e)
        {
            IFS2008_cbbListview_Label ctr = sender as IFS2008_cbbListview_Label;
            if (ctr.Name == this.cbbTKNB_CO.Name)
            {
                if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
                {
                    ucTK_MaDM_Right.TK_SelectedChanged(ctr);
                    if (ucTK_MaDM_Right.cbbNVON.Text.Length == 0) ucTK_MaDM_Right.cbbNVON.Text = MA_NVON_DEFAULT;
                    if (ucTK_MaDM_Right.cbbDUAN.Text.Length == 0) ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                }
                return;
            }
            else
            {
                if (cbbLoaiCTU.Text != "NB01" && cbbLoaiCTU.Text != "NB02")
                {
                    ucTK_MaDM_Right.TK_SelectedChanged(sender as IFS2008_cbbListview_Label);
                    if (ucTK_MaDM_Right.cbbNVON.Text.Length == 0) ucTK_MaDM_Right.cbbNVON.Text = MA_NVON_DEFAULT;
                    if (ucTK_MaDM_Right.cbbDUAN.Text.Length == 0) ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                }
            }
            //CTMT
            bool flag = true;
            if (frmParent.m_htBienht.Contains("SUDUNG_CTMT"))
            {
                if (frmParent.m_htBienht["SUDUNG_CTMT"] != null)
                {
                    if ("false".Equals(frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower()))
                    {
                        flag = false;
                    }
                }
            }

            if (!flag)
            {
                ucTK_MaDM_Right.lblCTMT.Visible = flag;
                ucTK_MaDM_Right.cbbCTMT.Visible = flag;
            }

        }
        #endregion

        #region " Event handle for control 'txtTienVND' "

        /// <summary>
        /// Recomputes the VND amount from the foreign amount. It does nothing when foreign currency
        /// is unchecked or while a row is being loaded.
        /// </summary>
        private void txtTienNTE_ValueChangerEventHandler(object sender, ValueEventArgs e)
        {
            if (!chkNgoaiTe.Checked)
            {
                return;
            }
            if (_bHandleSoTienChange)
            {
                return;
            }
            decimal TYGIA_TTE = 0;
            decimal SO_TIEN = 0;
            decimal LUONG_NTE = 0;
            TYGIA_TTE = ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
            LUONG_NTE = ConvertIFS.ToDecimal(txtTienNTE.Value);
            // SO_TIEN = LUONG_NTE × TYGIA_TTE; for example, 100 × 23,000 gives 2,300,000. If the
            // product overflows decimal, the exception is swallowed and SO_TIEN stays 0.
            try
            {
                SO_TIEN = LUONG_NTE * TYGIA_TTE;
            }
            catch
            {
            }
            // A result above txtTienVND.MaxNumberValue sets e.CanCell and returns, leaving the VND
            // box and the grid row unchanged.
            if (SO_TIEN > txtTienVND.MaxNumberValue)
            {
                e.CanCell = true;
                return;
            }
            txtTienVND.Value = SO_TIEN;
            // The rate and both amounts are written into the current grid row as the boxes'
            // formatted text. When no row is current, only the VND box changes.
            DataGridViewRow ctr = dgrChiTiet.CurrentRow;
            if (ctr == null)
            {
                return;
            }
            ctr.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;
            ctr.Cells["SO_TIEN"].Value = txtTienVND.Text;
            ctr.Cells["LUONG_NTE"].Value = txtTienNTE.Text;
        }  
        #endregion
    }
}
