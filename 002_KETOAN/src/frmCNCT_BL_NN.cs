/*
 * Toolbar handlers for a voucher form: Add, Copy and Edit unlock the header controls and lock the
 * list grid dgrLeft, Cancel and a successful Save lock them again, and Delete removes the selected
 * voucher inside one database transaction. The handlers share form state: isUpdate tells SaveData
 * and the result messages whether the voucher is new or edited, and _saveClick is true only while
 * Save runs. The connection and transaction fields are also shared. Add and Copy take the next
 * voucher number from txtLAST_CTU, and Delete can step that number back.
 */
#region IMPORT
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using WELTADOR.Data;
using WELTADOR.Util;
using IFS2008_Controls;
using IFS2008_Util;
using WELTADOR;
#endregion
namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        private void toolbar_tbbtnEdit_Click(object sender, EventArgs e)
        {
            // With no voucher listed there is nothing to edit, so the handler leaves before it
            // checks the period.
            if (dgrLeft.Rows.Count == 0)
                return;

            // When checkKSKT returns true for the month and year of txtNgayHT and this LoaiCTU,
            // editing is refused with a warning and nothing is unlocked.
            if (getDataIFS.checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, LoaiCTU))
            {
                alert.showDialog(MESSAGE_KHOA_SO_EDIT, alertStyle.Warning);
                return;
            }

            // The list and the GoTo button are disabled so the selected voucher cannot change
            // under the open edit, and the voucher type is locked too.
            dgrLeft.Enabled = false;
            btnGoTo.Enabled = false;
            isUpdate = true;
            toolbar_click(ToolbarClick.Edit);
            ReadOnlyControl(false);
            // Keeps the voucher number as it was before editing, since the user may change
            // txtSoCTU during the edit.
            _soPhieuHienTai = txtSoCTU.Text;
            cbbLoaiCTU.Enabled = false;
            txtSoCTU.Focus();
            if (btnKeKhaiThue.Visible)
            {
                btnKeKhaiThue.Enabled = true;
            }
        }

        private void toolbar_tbbtnDel_Click(object sender, EventArgs e)
        {
            if (dgrLeft.Rows.Count == 0)
                return;

            if (getDataIFS.checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, LoaiCTU))
            {
                alert.showDialog(MESSAGE_KHOA_SO_DELETE, alertStyle.Warning);
                return;
            }

            if (alert.showDialog(MESSAGE_CONFIRM_DELETE, alertStyle.Confirm) == System.Windows.Forms.DialogResult.No)
                return;

            // One transaction covers every delete step: child rows first, then the tax rows, the
            // last-number update, and the main voucher row last. Each step runs only if the one
            // before it succeeded.
            connection = new NpgsqlConnection(frmParent.m_strCon);
            connection.Open();
            transaction = connection.BeginTransaction();
            bool success = false;
            object pr_key = null;
            pr_key = dgrLeft.CurrentRow.Cells["PR_KEY"].Value;
            success = DeleteCTKT_NN(pr_key);
            // The tax rows are deleted only when DeleteCTKT_NN succeeded, so a failure of either
            // step stops the delete and forces a rollback.
            success = success && DeleteCTU_GTGT(pr_key);
            // When the deleted voucher holds the latest number, txtLAST_CTU is stepped back with
            // GeneratePreviousString. The next Add then generates the deleted number again.
            if (txtSoCTU.Text.Equals(txtLAST_CTU.Text))
            {
                if (success)
                {
                    string previousCTU = CSupportMethod.GeneratePreviousString(txtLAST_CTU.Text);
                    success = getDataIFS.UpdateLAST_CTU(LoaiCTU, previousCTU, connection, ref transaction);
                    if (success)
                    {
                        txtLAST_CTU.Text = previousCTU;
                    }
                }
            }
           
            if (success)
            {
                success = DeleteCTKT(pr_key);
            }
            if (success)
            {
                transaction.Commit();
                connection.Close();
                // The log entry is written after the commit but before the grid row is removed, so
                // it still reads the deleted voucher's number, date and total from the controls.
                CSupportMethod.insertToLOG(this.Text, EventsForLog.Delete, LoaiCTU, txtSoCTU.Text, txtNgayCTU.GetValue2(), ConvertIFS.ToDouble(txtTongVND.TextBoxNumber.Value));
                UtilVTHH.DeleteDataGridViewRow(dgrLeft);
                // Setting CurrentCell to the cell it already holds changes nothing. So when the
                // cursor is already on SO_CTU, it moves to NGAY_CTU and back to make the current
                // cell really change for the new row.
                if (dgrLeft.CurrentRow != null)
                {
                    if (dgrLeft.CurrentCell.ColumnIndex == dgrLeft.CurrentRow.Cells["SO_CTU"].ColumnIndex)
                    {
                        dgrLeft.CurrentCell = dgrLeft.CurrentRow.Cells["NGAY_CTU"];
                        dgrLeft.CurrentCell = dgrLeft.CurrentRow.Cells["SO_CTU"];
                    }
                    else
                        dgrLeft.CurrentCell = dgrLeft.CurrentRow.Cells["SO_CTU"];
                }
                else
                    ResetControl();
            }
            else
            {
                transaction.Rollback();
                connection.Close();
                alert.showDialog("Xóa không thành công.", alertStyle.Error);
            }
        }

        private void toolbar_tbbtnCopy_Click(object sender, EventArgs e)
        {
            if (dgrLeft.Rows.Count == 0)
                return;


            // Copy leaves the copied header and details in place and only replaces the voucher
            // number. Because isUpdate is false, the copy is saved as a new voucher.
            _SoCTGS_SLGOC = false;
            dgrLeft.Enabled = false;
            btnGoTo.Enabled = false;
            isUpdate = false;
            toolbar_click(ToolbarClick.Copy);
            ReadOnlyControl(false);
            // The next number is used only if it fits txtSoCTU.MaxLength. Otherwise Copy keeps the
            // source voucher's number and Add keeps whatever ResetControl left.
            if (CSupportMethod.GenerateNextString(txtLAST_CTU.Text).Length <= txtSoCTU.MaxLength)
                txtSoCTU.Text = CSupportMethod.GenerateNextString(txtLAST_CTU.Text);
            cbbLoaiCTU.Enabled = false;
            txtSoCTU.Focus();
            
        }

        private void toolbar_tbbtnCancel_Click(object sender, EventArgs e)
        {
            // Commits any half-finished detail cell edit before the controls are rebound from the
            // database.
            dgrChiTiet.EndEdit();
            dgrLeft.Enabled = true;
            btnGoTo.Enabled = true;
            toolbar_click(ToolbarClick.Default);
            ReadOnlyControl(true);
            // After cancelling with no voucher left in the list, the controls are bound to -1
            // instead of a real key.
            if (dgrLeft.CurrentRow == null)
            {
                BindControl(-1);
                return;
            }
            BindControl(dgrLeft.CurrentRow.Cells["PR_KEY"].Value);

            string NG_Nhap;
            NG_Nhap = dgrLeft.CurrentRow.Cells["USER_NAME"].Value.ToString();

            // Users in the Admin or DEV group may always edit and delete. Anyone else may do so
            // only on vouchers they entered, and when SUDUNG_DUYET_CTU is on, only while DA_DUYET
            // is false.
            if (frmParent.m_arrNhomquyen.Contains("Admin") || frmParent.m_arrNhomquyen.Contains("DEV") )
                {
                    toolbar.tbbtnEdit.Enabled = true;
                    toolbar.tbbtnDel.Enabled = true;
                }
            else
            {
                if (NG_Nhap == frmParent.m_strUser)
                {
                    if (SUDUNG_DUYET_CTU)
                    {
                        bool da_duyet = ConvertIFS.ToBoolean(dgrLeft.CurrentRow.Cells["DA_DUYET"].Value);
                        toolbar.tbbtnEdit.Enabled = !da_duyet;
                        toolbar.tbbtnDel.Enabled = !da_duyet;
                    }
                    else
                    {
                        toolbar.tbbtnEdit.Enabled = true;
                        toolbar.tbbtnDel.Enabled = true;
                    }

                }
                else
                {
                    toolbar.tbbtnEdit.Enabled = false;
                    toolbar.tbbtnDel.Enabled = false;
                }
            }
            
        }

        private void toolbar_tbbtnAdd_Click(object sender, EventArgs e)
        {
            ResetControl();
            dgrLeft.Enabled = false;
            btnGoTo.Enabled = false;
            _SoCTGS_SLGOC = false;
            isUpdate = false;
            toolbar_click(ToolbarClick.Add);
            ReadOnlyControl(false);
            if (CSupportMethod.GenerateNextString(txtLAST_CTU.Text).Length <= txtSoCTU.MaxLength)
                txtSoCTU.Text = CSupportMethod.GenerateNextString(txtLAST_CTU.Text);
            // Dates the user already filled in are kept, and only empty dates default to today.
            if (txtNgayHT.isTextNull)
                txtNgayHT.Date_DatabaseType = DateTime.Now;
            if (txtNgayCTU.isTextNull)
                txtNgayCTU.Date_DatabaseType = DateTime.Now;
            cbbLoaiCTU.Focus();
            btnAdd_Click(null,null);
            cbbCHUONG.Text = MA_CHUONG_DEFAULT;
            cbbLOAIKHOAN.Text = MA_LOAIKHOAN_DEFAULT;
            // Focus is set on the type box again because the btnAdd_Click call above may have
            // moved it.
            cbbLoaiCTU.Focus();
            // The tax grid is emptied, and the type-change handler runs as if the current type had
            // just been chosen.
            loadGridThue(null);
            cbbLoaiCTU_selectedIndexChange(cbbLoaiCTU, null);
        }

        private void toolbar_tbbtnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh only sets the controls back to read-only.
            ReadOnlyControl(true);
        }

        private void toolbar_tbbtnSave_Click(object sender, EventArgs e)
        {
            // A true result from checkQuyenInAction means the user lacks rights to the voucher
            // group named in MaCTU_GOURPDenied, so nothing is saved.
            if (checkQuyenInAction())
            {
                alert.showDialog("Bạn không có quyền với nhóm chứng từ " + MaCTU_GOURPDenied, alertStyle.Warning);
                return;
            }

            // _saveClick is reset on every return path below, including a failed validation and a
            // numeric overflow.
            _saveClick = true;
            bool success;
            // The header values are copied into the current detail row before validation, so
            // IsValid and SaveData see what the user typed. Empty rate and amount text is stored
            // as "0". The invoice date becomes DBNull when either the date or the invoice number
            // is empty.
            if (dgrChiTiet.CurrentRow != null)
            {
                ucTK_MaDM_Left.BindDataRow_TK_NO(dgrChiTiet.CurrentRow);
                ucTK_MaDM_Right.BindDataRow_TK_CO(dgrChiTiet.CurrentRow);

                DataGridViewRow dgrRow = dgrChiTiet.CurrentRow;
                dgrRow.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;
                dgrRow.Cells["SO_HDON"].Value = txtSoHoaDon.Text;
                if (txtNgayHoaDon.isTextNull || txtSoHoaDon.Text.Trim().Length == 0)
                {
                    dgrRow.Cells["NGAY_HDON"].Value = DBNull.Value;
                }
                else
                {
                    dgrRow.Cells["NGAY_HDON"].Value = txtNgayHoaDon.Date_DatabaseType;
                }
                if (txtTyGiaTT.TextBoxNumber.Text.Length == 0)
                {
                    dgrRow.Cells["TYGIA_TTE"].Value = "0";
                }
                else
                {
                    dgrRow.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;
                }
                if (txtTienVND.Text.Length == 0)
                {
                    dgrRow.Cells["SO_TIEN"].Value = "0";
                }
                else
                {
                    dgrRow.Cells["SO_TIEN"].Value = txtTienVND.Text;
                }
                if (txtTienNTE.Text.Length == 0)
                {
                    dgrRow.Cells["LUONG_NTE"].Value = "0";
                }
                else
                {
                    dgrRow.Cells["LUONG_NTE"].Value = txtTienNTE.Text;
                }
            }
            try
            {

                // If IsValid throws, the exception goes to the exception handler and the save is
                // abandoned the same way as a failed validation.
                if (!IsValid())
                {
                    _saveClick = false;
                    return;
                }
            }
            catch (Exception a)
            {
                ExceptionHandler.Process(a);
                _saveClick = false;
                return;
            }
            success = false;
            try
            {
                success = SaveData();
                if (success)
                {
                    checkBeforeSave();
                    dgrLeft.Enabled = true;
                    btnGoTo.Enabled = true;
                    toolbar_click(ToolbarClick.Default);
                    ReadOnlyControl(true);
                    // When the saved detail row carries an invoice date, chkTTHoaDon is ticked if
                    // it is not already.
                    if (dgrChiTiet.CurrentRow != null && dgrChiTiet.CurrentRow.Cells["NGAY_HDON"].Value.ToString().Length > 0 && !chkTTHoaDon.Checked)
                    {
                        chkTTHoaDon.Checked = true;
                    }
                    txtDienGiai.Focus();
                    string text = "";
                    if (isUpdate) { text = "Cập nhật thành công."; } else { text = "Chứng từ đã thêm mới thành công."; }
                    alert.showDialog(text, alertStyle.Success);
                    toolbar.Focus();//di chuyen focus vao toolbar, tranh loi khi dua con tro chuot vao toolbar se nay luoi -> trong toolbar ko bi nhay va ko bi loi
                    keybd_event(0x27, 0, 0, UIntPtr.Zero);
                    keybd_event(0x27, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
                }
                else
                {
                    string text = "";
                    if (isUpdate)
                    {
                        text = "Cập nhật không thành công.";
                    }
                    else
                    {
                        text = "Thêm mới không thành công.";
                    }
                    alert.showDialog(text, alertStyle.Success);
                }
            }
            catch (Exception b)
            {
                // A numeric field overflow from PostgreSQL (SQLSTATE 22003) is matched by its
                // exact message text and reported as a number that is too large. Any other
                // exception is passed to the exception handler and falls through with success still
                // false.
                if (b.Message == "ERROR: 22003: numeric field overflow")
                {
                    alert.showDialog("Số quá lớn. Làm ơn nhập lại.", alertStyle.Warning);
                    _saveClick = false;
                    return;
                }
                ExceptionHandler.Process(b);
            }
            // On failure, the shared connection is closed and disposed along with its transaction,
            // but only while it is still open.
            if (!success)
            {
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                    connection.Dispose();
                    transaction.Dispose();
                }
            }
            _saveClick = false;
            // btnKeKhaiThue is enabled after every save attempt, whether it succeeded or failed.
            btnKeKhaiThue.Enabled = true;
        }
    }
}
