/*
 * Drives the accounting voucher form's toolbar: each button handler checks the grid, the locked
 * accounting period or user rights, then calls toolbar_click to switch between browse mode and
 * edit mode. toolbar_click sets which buttons are enabled and records the current mode in action,
 * which the other handlers leave for the save and cancel paths to read. Delete and save work on
 * the shared connection and transaction fields. Delete removes the voucher's rows from several
 * tables in one transaction, committing only if every step succeeds. Save copies the edit panel
 * into the current detail row, validates, and then calls SaveData.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Npgsql;
using NpgsqlTypes;

using WELTADOR;
using WELTADOR.Util;
using WELTADOR.Data;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : KETOAN.frmCNCT_KT_Parent
    {
        #region Toolbar click process

        private void toolbar_click(ToolbarClick e)
        {
            // Sets the button states for the mode requested. Add, Copy and Edit leave only Cancel
            // and Save enabled, while Save, Cancel and the default case enable every other button
            // and disable those two. Save leaves action unchanged, while Cancel and the default
            // case reset it to Default. Delete changes nothing here. Copy is the only case that
            // leaves btnInKeKhaiThue visibility as it was.
            switch (e)
            {
                case ToolbarClick.Add:
                    this.toolbar.tbbtnAdd.Enabled = false;
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnCopy.Enabled = false;
                    this.toolbar.tbbtnCancel.Enabled = true;
                    this.toolbar.tbbtnSave.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = false;
                    this.toolbar.tbbtnRefresh.Enabled = false;
                    this.toolbar.tbbtnPrint.Enabled = false;
                    this.toolbar.tbbtnSearch.Enabled = false;
                    this.btnInKeKhaiThue.Visible = false;
                    this.action = ToolbarClick.Add;
                    break;

                case ToolbarClick.Save:
                    this.toolbar.tbbtnAdd.Enabled = true;
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnCopy.Enabled = true;
                    this.toolbar.tbbtnCancel.Enabled = false;
                    this.toolbar.tbbtnSave.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = true;
                    this.toolbar.tbbtnRefresh.Enabled = true;
                    this.toolbar.tbbtnPrint.Enabled = true;
                    this.toolbar.tbbtnSearch.Enabled = true;
                    this.btnInKeKhaiThue.Visible = false;
                    break;

                case ToolbarClick.Cancel:
                    this.toolbar.tbbtnAdd.Enabled = true;
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnCopy.Enabled = true;
                    this.toolbar.tbbtnCancel.Enabled = false;
                    this.toolbar.tbbtnSave.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = true;
                    this.toolbar.tbbtnRefresh.Enabled = true;
                    this.toolbar.tbbtnPrint.Enabled = true;
                    this.toolbar.tbbtnSearch.Enabled = true;
                    this.action = ToolbarClick.Default;
                    this.btnInKeKhaiThue.Visible = false;
                    break;

                case ToolbarClick.Copy:
                    this.toolbar.tbbtnAdd.Enabled = false;
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnCopy.Enabled = false;
                    this.toolbar.tbbtnCancel.Enabled = true;
                    this.toolbar.tbbtnSave.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = false;
                    this.toolbar.tbbtnRefresh.Enabled = false;
                    this.toolbar.tbbtnPrint.Enabled = false;
                    this.toolbar.tbbtnSearch.Enabled = false;
                    this.action = ToolbarClick.Copy;
                    break;

                case ToolbarClick.Edit:
                    this.toolbar.tbbtnAdd.Enabled = false;
                    this.toolbar.tbbtnEdit.Enabled = false;
                    this.toolbar.tbbtnCopy.Enabled = false;
                    this.toolbar.tbbtnCancel.Enabled = true;
                    this.toolbar.tbbtnSave.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = false;
                    this.toolbar.tbbtnRefresh.Enabled = false;
                    this.toolbar.tbbtnPrint.Enabled = false;
                    this.toolbar.tbbtnSearch.Enabled = false;
                    this.action = ToolbarClick.Edit;
                    this.btnInKeKhaiThue.Visible = false;
                    break;

                case ToolbarClick.Delete:
                    break;

                default:
                    this.toolbar.tbbtnAdd.Enabled = true;
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnCopy.Enabled = true;
                    this.toolbar.tbbtnCancel.Enabled = false;
                    this.toolbar.tbbtnSave.Enabled = false;
                    this.toolbar.tbbtnDel.Enabled = true;
                    this.toolbar.tbbtnRefresh.Enabled = true;
                    this.toolbar.tbbtnPrint.Enabled = true;
                    this.toolbar.tbbtnSearch.Enabled = true;
                    this.action = ToolbarClick.Default;
                    this.btnInKeKhaiThue.Visible = false;
                    break;
            }
        }
        #endregion

        #region Toolbar events


        private void toolbar_tbbtnExit_Click(object sender, EventArgs e)
        {
            // _saveClick stays true only while Close runs and is set back to false afterwards, so
            // any code reading it during closing sees true.
            this._saveClick = true;

            this.Close();

            this._saveClick = false;
        }

        private void toolbar_tbbtnEdit_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no CurrentRow to read PR_KEY from, so the handler stops
            // before any lookup.
            if (this.dgrLeft.Rows.Count == 0)
            {
                return;
            }
            // Kiem tra khoa so ke toan
            if (this.getDataIFS.checkKSKT
                (this.txtNgayHT.Date_DatabaseType.Month, this.txtNgayHT.Date_DatabaseType.Year, this.LoaiCTU))
            {
                // The locked-period check uses the month and year of txtNgayHT together with the
                // voucher type, so a voucher dated in a locked month cannot enter edit mode.
                alert.showDialog(MESSAGE_KHOA_SO_EDIT, alertStyle.Warning);
                return;
            }

            //kiem tra so ttdk da ke khai
            int so_ttdk = this.getDataIFS.getLastCTKT_NN_SO_TTDK(ConvertIFS.ToInt32(this.dgrLeft.CurrentRow.Cells["PR_KEY"].Value));
            // A result of 0 leaves intSO_TTDK at its previous value rather than overwriting it
            // with zero.
            if (so_ttdk != 0)
                this.intSO_TTDK = so_ttdk;

            // The voucher grid and the GoTo button are disabled so the selection cannot move while
            // a record is being edited.
            this.dgrLeft.Enabled = false;
            this.btnGoTo.Enabled = false;
            this.isUpdate = true;
            this.toolbar_click(ToolbarClick.Edit);
            this.ReadOnlyControl(false);
            // Keeps the voucher number as it was before editing, so later code can compare it with
            // whatever the user types.
            this._soPhieuHienTai = this.txtSoCTU.Text;
            this.cbbLoaiCTU.Enabled = false;
            this.txtSoCTU.Focus();
            if(this.btnKeKhaiThue.Visible)
                this.btnKeKhaiThue.Enabled = true;
        }

        private void toolbar_tbbtnDel_Click(object sender, EventArgs e)
        {
            // Deleting needs a selected row, so an empty grid ends the handler before the period
            // check and the confirmation prompt.
            if (this.dgrLeft.Rows.Count == 0)
            {
                return;
            }
            if (this.getDataIFS.checkKSKT
                (this.txtNgayHT.Date_DatabaseType.Month, this.txtNgayHT.Date_DatabaseType.Year, this.LoaiCTU))
            {
                alert.showDialog(MESSAGE_KHOA_SO_DELETE, alertStyle.Warning);
                return;
            }
            if (alert.showDialog(MESSAGE_CONFIRM_DELETE, alertStyle.Question) == DialogResult.No)
            {
                return;
            }

            // A new connection and transaction are stored in fields so that the delete helpers and
            // UpdateLAST_CTU all run in the same transaction and can be rolled back together.
            this.connection = new NpgsqlConnection(frmParent.m_strCon);
            this.connection.Open();
            this.transaction = this.connection.BeginTransaction();

            bool flagDelete = false;
            object pr_key = null;
            
            pr_key = this.dgrLeft.CurrentRow.Cells["PR_KEY"].Value;
            
            flagDelete = DeleteCTKT_NN(pr_key);
            // DeleteCTU_GTGT runs only if DeleteCTKT_NN on the line above succeeded.
            if (flagDelete) flagDelete = DeleteCTU_GTGT(pr_key);

            // When the deleted voucher holds the latest number, the stored last number is stepped
            // back with GeneratePreviousString inside the same transaction. The text box only
            // changes after the database update succeeds.
            if (this.txtSoCTU.Text.Equals(this.txtLAST_CTU.Text))
            {
                if (flagDelete)
                {
                    string strNew = CSupportMethod.GeneratePreviousString(this.txtLAST_CTU.Text);
                    flagDelete = this.getDataIFS.UpdateLAST_CTU(this.LoaiCTU, strNew, this.connection, ref this.transaction);
                    if (flagDelete) this.txtLAST_CTU.Text = strNew;
                }
            }

            // Each later delete runs only while flagDelete is still true, so the first step that
            // fails stops the chain and leads to the rollback below.
            if (flagDelete)
            {
                flagDelete = DeleteCTKT(pr_key);
            }

            if (flagDelete)
            {
                flagDelete = DeleteSLGOC(pr_key);
            }


            if (flagDelete)
            {
                string strTableName="CTKT_BX";
                // Single quotes in the key are doubled so the value stays one quoted literal in
                // the MA_CTU condition.
                string strCondition="\"MA_CTU\" = '"+pr_key.ToString().Replace("'", "''")+"'";
                flagDelete = m_updateData.Delete(strTableName,strCondition,this.connection, ref this.transaction);
            }

            if (flagDelete)
            {
                this.transaction.Commit();
                this.connection.Close();
                // The log entry is written before the grid row is removed and the controls are
                // reset, so it still reads the deleted voucher's number, date and total.
                CSupportMethod.insertToLOG(this.Text, EventsForLog.Delete, this.LoaiCTU, this.txtSoCTU.Text, this.txtNgayCTU.GetValue2(), ConvertIFS.ToDouble(this.txtTongVND.TextBoxNumber.Value));
                UtilVTHH.DeleteDataGridViewRow(this.dgrLeft);
                
                if (this.dgrLeft.CurrentRow != null)
                {
                    // If the current cell is already in SO_CTU, the cell is moved to NGAY_CTU and
                    // back so that the current cell really changes. Otherwise it is moved straight
                    // to SO_CTU.
                    if (this.dgrLeft.CurrentCell.ColumnIndex == this.dgrLeft.CurrentRow.Cells["SO_CTU"].ColumnIndex)
                    {
                        this.dgrLeft.CurrentCell = this.dgrLeft.CurrentRow.Cells["NGAY_CTU"];
                        this.dgrLeft.CurrentCell = this.dgrLeft.CurrentRow.Cells["SO_CTU"];
                    }
                    else
                    {
                        this.dgrLeft.CurrentCell = this.dgrLeft.CurrentRow.Cells["SO_CTU"];
                    }
                }
                else
                {
                    // No row is left after the delete, so the edit controls are cleared instead of
                    // being bound to a record.
                    this.ResetControl();
                }
            }
            else
            {
                // Any failed step rolls back every delete and the LAST_CTU update made in this
                // transaction.
                this.transaction.Rollback();
                this.connection.Close();
                alert.showDialog("Xóa không thành công.", alertStyle.Error);
            }

        }

        private void toolbar_tbbtnCopy_Click(object sender, EventArgs e)
        {
            if (this.dgrLeft.Rows.Count == 0)
            {
                return;
            }
            // Copy keeps the field values of the selected voucher and does not call ResetControl.
            // isUpdate is set to false, so the save message later reports a new voucher rather
            // than an update.
            this._SoCTGS_SLGOC = false;
            this.dgrLeft.Enabled = false;
            this.btnGoTo.Enabled = false;
            this.isUpdate = false;
            this.toolbar_click(ToolbarClick.Copy);
            this.ReadOnlyControl(false);

            // The next number is applied only if it fits txtSoCTU.MaxLength. If it does not, the
            // copied voucher's own number stays in the box.
            if (CSupportMethod.GenerateNextString(this.txtLAST_CTU.Text).Length <= this.txtSoCTU.MaxLength)
            {
                this.txtSoCTU.Text = CSupportMethod.GenerateNextString(this.txtLAST_CTU.Text);
            }

            //kiem tra so ttdk da ke khai
            int so_ttdk = this.getDataIFS.getLastCTKT_NN_SO_TTDK(ConvertIFS.ToInt32(this.dgrLeft.CurrentRow.Cells["PR_KEY"].Value));
            if (so_ttdk != 0)
                this.intSO_TTDK = so_ttdk;

            this.cbbLoaiCTU.Enabled = false;
            this.txtSoCTU.Focus();
        }

        private void toolbar_tbbtnCancel_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited in the detail grid before the controls
            // are rebound.
            this.dgrChiTiet.EndEdit();
            this.dgrLeft.Enabled = true;
            this.btnGoTo.Enabled = true;
            this.toolbar_click(ToolbarClick.Default);
            this.ReadOnlyControl(true);
            if (this.dgrLeft.CurrentRow == null)
            {
                // With no selected voucher, BindControl gets -1 and the handler stops before the
                // permission checks.
                this.BindControl(-1);
                return;
            }
            object pr_key = this.dgrLeft.CurrentRow.Cells["PR_KEY"].Value;
            // When the cache holds a key above 0 for this CTKT row, that key replaces the grid's
            // PR_KEY for binding. int.Parse throws if the cell does not hold an integer.
            if (this.m_getData.GetKeyFromCache("CTKT", int.Parse(pr_key.ToString())) > 0)
            {
                pr_key = this.m_getData.GetKeyFromCache("CTKT", int.Parse(pr_key.ToString()));
            }
            this.BindControl(pr_key);
            string user_name = this.dgrLeft.CurrentRow.Cells["USER_NAME"].Value.ToString();
            // Admin and DEV groups always get Edit and Delete. Other users get them only for their
            // own vouchers, and when approval is in use only if the voucher is not yet approved.
            // For example, the owner of a voucher whose DA_DUYET is true, with SUDUNG_DUYET_CTU
            // on, gets both buttons disabled. Anyone else's voucher leaves both disabled.
            if (frmParent.m_arrNhomquyen.Contains("Admin") || frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                this.toolbar.tbbtnEdit.Enabled = true;
                this.toolbar.tbbtnDel.Enabled = true;
            }
            else
            {
                if (user_name == frmParent.m_strUser)
                {
                    if (this.SUDUNG_DUYET_CTU)
                    {
                        bool da_duyet = ConvertIFS.ToBoolean(this.dgrLeft.CurrentRow.Cells["DA_DUYET"].Value);
                        this.toolbar.tbbtnEdit.Enabled = !da_duyet;
                        this.toolbar.tbbtnDel.Enabled = !da_duyet;
                        return;
                    }
                    this.toolbar.tbbtnEdit.Enabled = true;
                    this.toolbar.tbbtnDel.Enabled = true;
                    return;
                }                
                this.toolbar.tbbtnEdit.Enabled = false;
                this.toolbar.tbbtnDel.Enabled = false;
            }
        }

        private void toolbar_tbbtnAdd_Click(object sender, EventArgs e)
        {            
            // ResetControl runs before anything else, so the defaults set below are not
            // overwritten by the reset.
            this.isGhiDongThoi = false;
            this.ResetControl();
            this.dgrLeft.Enabled = false;
            this.btnGoTo.Enabled = false;
            this._SoCTGS_SLGOC = false;
            this.isUpdate = false;
            this.toolbar_click(ToolbarClick.Add);
            this.ReadOnlyControl(false);

            if (CSupportMethod.GenerateNextString(this.txtLAST_CTU.Text).Length <= this.txtSoCTU.MaxLength)
            {
                this.txtSoCTU.Text = CSupportMethod.GenerateNextString(this.txtLAST_CTU.Text);
            }

            // Dates default to the current date only when they are still empty after the reset.
            if (this.txtNgayHT.isTextNull) this.txtNgayHT.Date_DatabaseType = DateTime.Now;
            if (this.txtNgayCTU.isTextNull) this.txtNgayCTU.Date_DatabaseType = DateTime.Now;

            this.cbbLoaiCTU.Focus();
            // Runs the same handler as the btnAdd button, and only then sets the default CHUONG
            // and LOAIKHOAN codes.
            this.btnAdd_Click(null, null);
            this.cbbCHUONG.Text = this.MA_CHUONG_DEFAULT;
            this.cbbLOAIKHOAN.Text = this.MA_LOAIKHOAN_DEFAULT;

            this.cbbLoaiCTU.Focus();

            // The tax grid is reloaded with null, and the voucher-type change handler is called
            // directly, so that state depending on the selected type matches the new blank
            // voucher.
            this.loadGridThue(null);
            this.cbbLoaiCTU_selectedIndexChange(this.cbbLoaiCTU, null);
        }

        private void toolbar_tbbtnRefresh_Click(object sender, EventArgs e)
        {
            // Only switches the controls back to read-only. Nothing is reloaded from the database
            // here.
            this.ReadOnlyControl(true);
        }

        private void toolbar_tbbtnSave_Click(object sender, EventArgs e)
        {
            // checkQuyenInAction returns true when the user lacks rights for this voucher group,
            // so a true result blocks the save.
            if (checkQuyenInAction())
            {
                alert.showDialog("Bạn không có quyền với nhóm chứng từ " + this.MaCTU_GOURPDenied, alertStyle.Warning);
                return;
            }
            this._saveClick = true;

            // Copies the edit panel into the current detail row before validation, so that IsValid
            // and SaveData read the values the user sees.
            if (this.dgrChiTiet.CurrentRow != null)
            {
                this.ucTK_MaDM_Left.BindDataRow_TK_NO(this.dgrChiTiet.CurrentRow);
                this.ucTK_MaDM_Right.BindDataRow_TK_CO(this.dgrChiTiet.CurrentRow);

                DataGridViewRow dr = this.dgrChiTiet.CurrentRow;
                dr.Cells["TYGIA_TTE"].Value = this.txtTyGiaTT.TextBoxNumber.Text;
                dr.Cells["SO_HDON"].Value = this.txtSoHoaDon.Text;
                // The invoice date is stored as DBNull when either the date is empty or the
                // invoice number is blank, so a date without a number is not saved.
                if (this.txtNgayHoaDon.isTextNull || this.txtSoHoaDon.Text.Trim().Length == 0)
                    dr.Cells["NGAY_HDON"].Value = DBNull.Value;
                else
                    dr.Cells["NGAY_HDON"].Value = this.txtNgayHoaDon.Date_DatabaseType;

                // Empty numeric text is stored as "0" and any other text is copied unchanged. For
                // example, an empty quantity box gives SO_LUONG "0", and "12" gives "12".
                if (this.txtTyGiaTT.TextBoxNumber.Text.Length == 0)
                    dr.Cells["TYGIA_TTE"].Value = "0";
                else
                    dr.Cells["TYGIA_TTE"].Value = this.txtTyGiaTT.TextBoxNumber.Text;
                if (this.txtTienVND.Text.Length == 0)
                    dr.Cells["SO_TIEN"].Value = "0";
                else
                    dr.Cells["SO_TIEN"].Value = this.txtTienVND.Text;
                if (this.txtSO_LUONG.Text.Length == 0)
                    dr.Cells["SO_LUONG"].Value = "0";
                else
                    dr.Cells["SO_LUONG"].Value = this.txtSO_LUONG.Text;
                if (this.txtDON_GIA.Text.Length == 0)
                    dr.Cells["DGIA_HANG"].Value = "0";
                else
                    dr.Cells["DGIA_HANG"].Value = this.txtDON_GIA.Text;
                if (this.txtTienNTE.Text.Length == 0)
                    dr.Cells["LUONG_NTE"].Value = "0";
                else
                    dr.Cells["LUONG_NTE"].Value = this.txtTienNTE.Text;
            }

            try
            {
                // A failed validation or an exception thrown during validation both reset
                // _saveClick and end the handler, so no data is written.
                if (!this.IsValid())
                {
                    this._saveClick = false;
                    return;
                }
            }
            catch (Exception exp)
            {
                WELTADOR.ExceptionHandler.Process(exp);
                this._saveClick = false;
                return;
            }

            bool flagSave = false;
            try
            {
                flagSave = this.SaveData();
                if (flagSave)
                {
                    // After a successful save, the form goes back to browse mode with the grid and
                    // GoTo re-enabled and the fields read-only.
                    this.checkBeforeSave();
                    this.dgrLeft.Enabled = true;
                    this.btnGoTo.Enabled = true;
                    this.toolbar_click(ToolbarClick.Default);
                    this.ReadOnlyControl(true);
                    // The invoice-info checkbox is ticked when the saved row has an invoice date,
                    // so it matches the stored data.
                    if (dgrChiTiet.CurrentRow != null && dgrChiTiet.CurrentRow.Cells["NGAY_HDON"].Value.ToString().Length > 0 && !chkTTHoaDon.Checked)
                        chkTTHoaDon.Checked = true;
                    this.txtDienGiai.Focus();

                    string message = "";
                    if (isUpdate)
                        message = "Cập nhật thành công.";
                    else
                        message = "Chứng từ đã thêm mới thành công.";

                    alert.showDialog(message, alertStyle.Success);

                    // With the toolbar focused, two keybd_event calls send a press and then a
                    // release of the same key.
                    this.toolbar.Focus();
                    keybd_event(39, 0, (uint)(0), (UIntPtr)0);
                    keybd_event(39, 0, (uint)(2), (UIntPtr)0);
                }
                else
                {
                    string message = "";
                    if (isUpdate)
                        message = "Cập nhật không thành công.";
                    else
                        message = "Thêm mới không thành công.";
                    alert.showDialog(message, alertStyle.Success);
                }
            }
            catch (Exception exception)
            {
                // The PostgreSQL numeric-overflow error is matched by its exact message text. This
                // path returns early, which skips the connection cleanup and the btnKeKhaiThue
                // update below.
                if (exception.Message == "ERROR: 22003: numeric field overflow")
                {
                    alert.showDialog("Số quá lớn. Làm ơn nhập lại.", alertStyle.Warning);
                    this._saveClick = false;
                    return;
                }
                WELTADOR.ExceptionHandler.Process(exception);
            }
            // If the save failed and the shared connection is still open, it is closed and
            // disposed together with its transaction.
            if ((flagSave == false) && (this.connection.State == ConnectionState.Open))
            {
                this.connection.Close();
                this.connection.Dispose();
                this.transaction.Dispose();
            }
            this._saveClick = false;
            // The tax declaration button is re-enabled once the save attempt ends, whether it
            // succeeded or not, unless the overflow path returned earlier.
            this.btnKeKhaiThue.Enabled = true;
        }

        #endregion
    }	
}
