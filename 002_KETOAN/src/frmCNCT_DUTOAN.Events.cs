/*
 * Runs the event handling for a data-entry form with a header, a left grid (dgrLeft) listing saved
 * documents and a detail grid (dgrDetail) of amount lines. Amounts sit in either twelve THANG_
 * columns or four QUY_ columns, chosen by booIsShowMonth, with a per-row SO_TIEN and a foot row at
 * dgrDetail.intFootRowIndex that holds column totals. Toolbar handlers set the shared `action`
 * state and then call readyForAction or normalState; Edit opens a database transaction that Cancel
 * rolls back. Per-row cell editability is driven by account flags read from DM_TK, and the radio
 * buttons decide which of MA_KMCP, MA_NTN, MA_CHUONG and MA_LOAIKHOAN can be edited or are shown.
 * booHandeAutoChangeState is raised while the left grid changes selection or sort, so the row
 * events skip their state updates during that work.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using WELTADOR;
using WELTADOR.Data;

namespace KETOAN
{
    public partial class frmCNCT_DUTOAN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Builds the hint in lblNote from the sender's keyName and keyHotLsv. Only the search-form
        /// key is named for the eight listed combos; every other combo also gets the double-click
        /// and list-form hotkey hint. Any sender that is neither combo type fails the cast, and the
        /// exception goes to ExceptionHandler.
        /// </summary>
        private void HienLabelGoiY(object sender)
        {
            try
            {
                string key = "";
                string strKeyHotLsv = "";
                string name = "";
                // This is an exact type match rather than `is`, so a subclass of
                // IFS2008_cbbListview_Label takes the else branch and is cast to
                // IFS2008_cbbListview.
                if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
                {
                    IFS2008_cbbListview_Label cbb = (IFS2008_cbbListview_Label)sender;
                    name = cbb.Name;
                    key = cbb.keyName;
                    strKeyHotLsv = cbb.keyHotLsv;
                }
                else
                {
                    IFS2008_cbbListview cbb = (IFS2008_cbbListview)sender;
                    name = cbb.Name;
                    key = cbb.keyName;
                    strKeyHotLsv = cbb.keyHotLsv;
                }
                // Controls are matched by Name, so two controls with the same Name count as the
                // same one here.
                if (name.Equals(cbbDM_KMCP.Name) ||
                    name.Equals(cbbCTU_DT01__MA_LOAIKHOAN.Name) ||
                    name.Equals(cbbCTU_DT01__MA_CHUONG.Name) ||
                    name.Equals(cbbCTU_DT01__MA_PBAN.Name) ||
                    name.Equals(cbbDM_PBAN.Name) ||
                    name.Equals(cbbDM_TK.Name) ||
                    name.Equals(cbbDM_CHUONG.Name) ||
                    name.Equals(cbbDM_LOAIKHOAN.Name))
                {
                    lblNote.Text = key + " để mở Form tìm kiếm.";
                }
                else
                {
                    lblNote.Text = key + " để mở Form tìm kiếm, click đúp chuột hoặc " + strKeyHotLsv + " để mở Form danh mục.";
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Locks the column (grey) or unlocks it (white) on every row except the one at index
        /// RowCount - 1. When the whole grid is ReadOnly, the cell flag is left alone but the
        /// colour is still changed, so colour and real editability can differ.
        /// </summary>
        private void changeStateCol(string strColName, bool booReadOnlyState)
        {
            try
            {
                foreach (DataGridViewRow row in dgrDetail.Rows)
                {
                    if (row.Index != dgrDetail.RowCount - 1)
                    {
                        if (!dgrDetail.ReadOnly)
                        {
                            // The assignment is repeated until the cell's ReadOnly reads back the
                            // requested value.
                            do
                            {
                                row.Cells[strColName].ReadOnly = booReadOnlyState;
                            }
                            while (row.Cells[strColName].ReadOnly != booReadOnlyState);
                        }
                        if (booReadOnlyState)
                            row.Cells[strColName].Style.BackColor = Color.LightGray;
                        else
                            row.Cells[strColName].Style.BackColor = Color.White;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Calls the single-row overload for every row, including the last, and each call runs its
        /// own DM_TK query.
        /// </summary>
        private void enableCellByMA_TK()
        {
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                enableCellByMA_TK(row);
            }
        }

        /// <summary>
        /// Finds the DM_TK row whose trimmed MA_TK equals the row's MA_TK. For each visible
        /// dimension cell it sets the cell editable and white when the matching flag is true, or
        /// read-only and grey when it is false. If no account matches, the cells keep their earlier
        /// state. A null cell Value, or a DBNull flag passed to Convert.ToBoolean, throws; the
        /// handler catches it, and the finally block still runs.
        /// </summary>
        private void enableCellByMA_TK(DataGridViewRow row)
        {
            try
            {

                string strMA_TK = row.Cells["MA_TK"].Value.ToString().Trim();
                // The whole account table is loaded and then scanned in order on every call, with
                // no filter by the row's code.
                DataTable dt = m_getData.GetDataTableBySql("select \"MA_TK\", \"DM_NVU\",\"DM_DUAN\",\"DM_DTPN\",\"DM_KMCP\",\"DM_DTTH\",\"DM_LQ2\",\"DM_NVON\",\"DM_HMGN\",\"DM_HMCT\",\"DM_CPXD\",\"DM_CTMT\",\"DM_PHONGBAN\" from \"DM_TK\" order by \"MA_TK\"");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Both sides are trimmed, so a grid value of "111 " matches a table value
                        // of "111".
                        if (dt.Rows[i]["MA_TK"].ToString().Trim() == strMA_TK.Trim())
                        {
                            // Hidden cells are skipped entirely and keep whatever ReadOnly state
                            // and colour they already had.
                            if (row.Cells["MA_DUAN"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_DUAN"]))
                                {
                                    row.Cells["MA_DUAN"].ReadOnly = false;
                                    row.Cells["MA_DUAN"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_DUAN"].ReadOnly = true;
                                    row.Cells["MA_DUAN"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_NVU"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_NVU"]))
                                {
                                    row.Cells["MA_NVU"].ReadOnly = false;
                                    row.Cells["MA_NVU"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_NVU"].ReadOnly = true;
                                    row.Cells["MA_NVU"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_HMCT"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_HMCT"]))
                                {
                                    row.Cells["MA_HMCT"].ReadOnly = false;
                                    row.Cells["MA_HMCT"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_HMCT"].ReadOnly = true;
                                    row.Cells["MA_HMCT"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_DTPN"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_DTPN"]))
                                {
                                    row.Cells["MA_DTPN"].ReadOnly = false;
                                    row.Cells["MA_DTPN"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_DTPN"].ReadOnly = true;
                                    row.Cells["MA_DTPN"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_DTTH"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_DTTH"]))
                                {
                                    row.Cells["MA_DTTH"].ReadOnly = false;
                                    row.Cells["MA_DTTH"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_DTTH"].ReadOnly = true;
                                    row.Cells["MA_DTTH"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_LQ2"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_LQ2"]))
                                {
                                    row.Cells["MA_LQ2"].ReadOnly = false;
                                    row.Cells["MA_LQ2"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_LQ2"].ReadOnly = true;
                                    row.Cells["MA_LQ2"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_NVON"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_NVON"]))
                                {
                                    row.Cells["MA_NVON"].ReadOnly = false;
                                    row.Cells["MA_NVON"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_NVON"].ReadOnly = true;
                                    row.Cells["MA_NVON"].Style.BackColor = Color.LightGray;
                                }
                            if (row.Cells["MA_CTMT"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_CTMT"]))
                                {
                                    row.Cells["MA_CTMT"].ReadOnly = false;
                                    row.Cells["MA_CTMT"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_CTMT"].ReadOnly = true;
                                    row.Cells["MA_CTMT"].Style.BackColor = Color.LightGray;
                                }
                            // MA_PBAN is the one cell whose flag column has a different stem: it
                            // follows DM_PHONGBAN.
                            if (row.Cells["MA_PBAN"].Visible)
                                if (Convert.ToBoolean(dt.Rows[i]["DM_PHONGBAN"]))
                                {
                                    row.Cells["MA_PBAN"].ReadOnly = false;
                                    row.Cells["MA_PBAN"].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    row.Cells["MA_PBAN"].ReadOnly = true;
                                    row.Cells["MA_PBAN"].Style.BackColor = Color.LightGray;
                                }
                            // Only the first matching account is applied.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
            finally
            {
                // Runs on every exit, so booHandeCellValueChange is false afterwards even if a
                // caller had set it true before the call.
                dgrDetail.booHandeCellValueChange = false;
            }

        }
        /// <summary>
        /// Acts only while rbMuc is enabled. When rbMuc is checked, MA_KMCP is unlocked and MA_NTN
        /// is locked. Otherwise, unless rbChuongLoaiKhoan is checked, it scans the non-foot rows.
        /// At the first row that has data and a non-empty MA_KMCP it asks whether the MA_KMCP
        /// detail may be erased. On Yes it clears MA_KMCP on that row and on every later row; on No
        /// it rechecks rbMuc and stops.
        /// </summary>
        protected void showColByRbMucRbNhom()
        {
            try
            {
                if (rbMuc.Enabled)
                {
                    if (rbMuc.Checked)
                    {
                        changeStateCol("MA_KMCP", false);
                        changeStateCol("MA_NTN", true);
                    }
                    else
                        if (!rbChuongLoaiKhoan.Checked)
                        {
                            bool booResult = false;
                            foreach (DataGridViewRow row in dgrDetail.Rows)
                            {
                                if (row.Index != dgrDetail.intFootRowIndex)
                                {
                                    // Once the user has agreed, later rows are cleared without
                                    // further checks or prompts.
                                    if (booResult)
                                    {
                                        row.Cells["MA_KMCP"].Value = "";
                                    }
                                    else
                                        if (CSupportMethod.checkRowHasData(row) && row.Cells["MA_KMCP"].Value != null && !row.Cells["MA_KMCP"].Value.ToString().Trim().Equals(""))
                                        {
                                            booResult = true;
                                            // Because booResult was just set to true, the result
                                            // equals the dialog answer alone.
                                            booResult = booResult && alert.showDialog("Dự toán hiện đang chi tiết đến \"Mục\". Nếu muốn lưu theo \"Nhóm\" thì dữ liệu phần \"Mục\" sẽ bị xóa.\nBạn có muốn như vậy không?", alertStyle.YesNo) == DialogResult.Yes;
                                            if (booResult)
                                            {
                                                row.Cells["MA_KMCP"].Value = "";
                                            }
                                            else
                                            {
                                                // Setting Checked raises rbMuc_CheckedChanged, which
                                                // re-enters this method through the rbMuc.Checked
                                                // branch and restores MA_KMCP as editable.
                                                rbMuc.Checked = true;
                                                break;
                                            }
                                        }
                                }
                            }
                            // Checked again because a No answer above may have turned rbMuc back
                            // on; in that case the columns must not be swapped.
                            if (!rbMuc.Checked)
                            {
                                changeStateCol("MA_KMCP", true);
                                changeStateCol("MA_NTN", false);
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// booIsShowMonth follows rbThang rather than the sender, so the month layout appears
        /// exactly when rbThang is checked, and the totals are then recomputed for that layout.
        /// </summary>
        private void rbQuy_CheckedChanged(object sender, EventArgs e)
        {
            booIsShowMonth = rbThang.Checked;
            thayDoiHienThiCuaDgrDetail();
        }
        /// <summary>
        /// The order of steps matters: getDataIFS must exist before the BIEN_HT lookup near the
        /// end, and the combos are filled before their events are attached. An exception at any
        /// step skips all the steps after it, including hiding the MA_PBAN header controls.
        /// </summary>
        private void frmCNCT_DUTOAN_Load(object sender, EventArgs e)
        {
            try
            {
                getDataIFS = new GetDataIFS(this.m_getData, this.m_updateData);
                this.gbCapNhat.Visible = checkSuDungCKL();

                loadDataToCbbs1();
                addEventsForCbbs();
                getMaNgamDinh();
                loadDataToDgrLeft("");
                normalState();
                lblNote.Text = "";

                // The `~` operator with ^ and $ anchors makes this a whole-string regex match on
                // the setting name.
                DataTable dt = m_getData.GetDataTableBySql("SELECT \"GIA_TRI\" FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" ~'^SUDUNG_DUYET_CTU$'");
                if (dt.Rows.Count > 0)
                {
                    // The comparison ignores case, so "true" or "True" also enables it. When no
                    // row is found, isSuDungDuyetChungTu keeps its previous value.
                    isSuDungDuyetChungTu = dt.Rows[0][0].ToString().ToUpper().Equals("TRUE");
                }

                // pnlCTGS is shown only when the setting's text equals this exact string. A null
                // setting value makes ToString throw, which skips the rest of the load.
                if (getDataIFS.GetGIA_TRI_BIEN_HT("DEFA_HINHTHUC_SOKT").ToString() == "Chứng từ ghi sổ")
                {
                    pnlCTGS.Visible = true;
                }
                else
                {
                    pnlCTGS.Visible = false;
                }
                //BẢNG KÊ CHỨNG TỪ KHÔNG SỬ DỤNG THIẾT LẬP PHÒNG BAN
                lblCTU_DT01__MA_PBAN.Visible = cbbCTU_DT01__MA_PBAN.Visible = false;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }

        }

        private void tbbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbbtnRefresh_Click(object sender, EventArgs e)
        {
            loadDataToDgrLeft("");
        }

        /// <summary>
        /// Ends the current cell edit before the grid is handed to the print form, so the form
        /// reads the grid after editing has stopped.
        /// </summary>
        private void tbbtnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                dgrDetail.endEdit();
                frmQuickPrintDGV_Them fPrint = new frmQuickPrintDGV_Them(dgrDetail, Text);
                fPrint.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        private void tbbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the filter form by its name string, hosted in this form's parent.
                frmCNCT_KT_Parent.OpenFormByName("frmLOC_DUTOAN", this.ParentForm);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        private void tbbtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion runs only when a left-grid cell is selected and checkDaDuyet returns
                // false for that cell's row.
                if (dgrLeft.SelectedCells.Count > 0 && !checkDaDuyet(dgrLeft.Rows[dgrLeft.SelectedCells[0].RowIndex]))
                {
                    deleteData();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        private void tbbtnCopy_Click(object sender, EventArgs e)
        {
            // Unlike Edit, Copy opens no transaction, so Cancel will not roll anything back for
            // it.
            action = Action.Copy;
            readyForAction();
        }

        private void tbbtnCancel_Click(object sender, EventArgs e)
        {
            // Only Edit began a transaction (see tbbtnEdit_Click), so only that case rolls back
            // and closes the connection.
            if (action == Action.Edit)
            {
                transaction.Rollback();
                if (m_updateData.m_dbConn.State == ConnectionState.Open)
                {
                    m_updateData.m_dbConn.Close();
                }
            }
            action = Action.None;
            normalState();

            // After cancelling, the record named by strKey is reloaded if there is one and the
            // left grid still has rows; otherwise the header and detail are blanked.
            if (!strKey.Equals("") && dgrLeft.Rows.Count > 0)
            {
                loadDataToControl(strKey);
            }
            else
            {
                clearDataOnControl();
                clearDataOnDgrDetail();
            }
        }

        private void tbbtnSave_Click(object sender, EventArgs e)
        {
            // Saves from the toolbar with false; the cell-leave prompt calls save(true) instead.
            save(false);
        }

        private void tbbtnEdit_Click(object sender, EventArgs e)
        {
            // Uses the same guard as delete. The connection is opened if needed, and the
            // transaction stays in `transaction` until something ends it; Cancel rolls it back.
            if (dgrLeft.SelectedCells.Count > 0 && !checkDaDuyet(dgrLeft.Rows[dgrLeft.SelectedCells[0].RowIndex]))
            {
                action = Action.Edit;
                if (m_updateData.m_dbConn.State != System.Data.ConnectionState.Open)
                    m_updateData.m_dbConn.Open();
                transaction = m_updateData.m_dbConn.BeginTransaction();
                readyForAction();
            }
        }

        private void tbbtnAdd_Click(object sender, EventArgs e)
        {
            action = Action.Add;
            clearDataOnControl();
            readyForAction();

            // The foot row is added after readyForAction, so the totals row exists once the form
            // enters add mode.
            addFootRow();
        }

        /// <summary>
        /// Applies the column layout for the current mode and then refills the foot-row totals for
        /// that layout only. Month names are zero-padded: i = 3 gives "THANG_03" and i = 11 gives
        /// "THANG_11".
        /// </summary>
        private void thayDoiHienThiCuaDgrDetail()
        {
            try
            {
                changeStateColumnsDgrDetail();
                if (booIsShowMonth)
                {
                    for (int i = 12; i > 0; i--)
                    {
                        string strColName = "THANG_";
                        strColName += i < 10 ? "0" + i.ToString() : i.ToString();
                        dgrDetail[strColName, dgrDetail.intFootRowIndex].Value = sum(strColName);
                    }
                }
                else
                {
                    for (int i = 4; i > 0; i--)
                    {
                        string strColName = "QUY_" + i.ToString();
                        // The result of this first sum call is discarded; the next line calls it
                        // again to store the total.
                        sum(strColName);
                        dgrDetail[strColName, dgrDetail.intFootRowIndex].Value = sum(strColName);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Shows help for the current cell. An empty id clears the label, and an empty name drops
        /// the brackets: ("MA_TK", "111", "Cash") gives "MA_TK : 111 (Cash)", while ("MA_TK",
        /// "111", "") gives "MA_TK : 111".
        /// </summary>
        private void dgrDetail_GetHelpEventArgs(string column, string id, string name)
        {
            if (id.Equals(""))
            {
                lblNote.Text = "";
            }
            else
            {
                if (!name.Equals(""))
                {
                    lblNote.Text = String.Format("{0} : {1} ({2})", column, id, name);
                }
                else
                {
                    lblNote.Text = String.Format("{0} : {1}", column, id);
                }
            }
        }
        /// <summary>
        /// On entering any cell, the row's editable cells are refreshed from its account, and
        /// editing starts with the cell text selected (BeginEdit(true)).
        /// </summary>
        private void dgrDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (dgrDetail.CurrentCell != null)
                {
                    enableCellByMA_TK(dgrDetail.Rows[e.RowIndex]);
                    dgrDetail.BeginEdit(true);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// While Save is enabled, leaving QUY_4 or THANG_12 on a non-foot row whose amounts are all
        /// blank or zero asks whether to save. The column test does not check the mode, but
        /// checkKhongNhapTien reads the columns of the active mode. The two grid flags are raised
        /// only during save(true) and are always lowered in the finally block.
        /// </summary>
        private void dgrDetail_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            String strColName = dgrDetail.Columns[e.ColumnIndex].Name;
            if (tbMain.tbbtnSave.Enabled)
            {
                if (strColName.Equals("QUY_4") || strColName.Equals("THANG_12"))
                {
                    if (e.RowIndex != dgrDetail.intFootRowIndex && checkKhongNhapTien(dgrDetail.Rows[e.RowIndex]))
                    {
                        try
                        {
                            if (alert.showDialog("Bạn có muốn lưu không ?", alertStyle.YesNo) == DialogResult.Yes)
                            {
                                dgrDetail.booHandeCellLeave = true;
                                dgrDetail.booHandleOnCellEnter = true;

                                save(true);
                            }
                        }
                        catch (Exception ex)
                        {
                            ExceptionHandler.Process(ex);
                        }
                        finally
                        {
                            dgrDetail.booHandeCellLeave = false;
                            dgrDetail.booHandleOnCellEnter = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when every amount in the active layout is "" or "0". The last column is
        /// read from its editing control's Text, because during CellLeave the typed text has not
        /// yet been committed to the cell Value. Values are compared as strings, so QUY_1=""
        /// QUY_2="0" QUY_3="" with "0" typed gives true, but a typed "0.0" gives false.
        /// </summary>
        private bool checkKhongNhapTien(DataGridViewRow row)
        {
            bool booResult = true;
            if (!booIsShowMonth)
            {
                // If m_ctr is not a DataGridViewTextBoxNumberEditingControl, `as` yields null, and
                // reading Text then throws.
                DataGridViewTextBoxNumberEditingControl txbNumberControl = ((DataGridViewTextboxNumberCell)row.Cells["QUY_4"]).m_ctr as DataGridViewTextBoxNumberEditingControl;
                //Get data in Quy_1->Quy_3 & Quy_4
                string strQuy1 = row.Cells["QUY_1"].Value.ToString().Trim();
                string strQuy2 = row.Cells["QUY_2"].Value.ToString().Trim();
                string strQuy3 = row.Cells["QUY_3"].Value.ToString().Trim();
                string strQuy4 = txbNumberControl.Text.Trim();

                booResult = (strQuy1.Equals("") || strQuy1.Equals("0")) && (strQuy2.Equals("") || strQuy2.Equals("0")) && (strQuy3.Equals("") || strQuy3.Equals("0")) && (strQuy4.Equals("") || strQuy4.Equals("0"));
            }
            else
            {

                DataGridViewTextBoxNumberEditingControl txbNumberControl = ((DataGridViewTextboxNumberCell)row.Cells["THANG_12"]).m_ctr as DataGridViewTextBoxNumberEditingControl;
                if (!txbNumberControl.Text.Equals("") && !txbNumberControl.Text.Equals("0"))
                {
                    booResult = false;
                }
                else
                {
                    // Checks months 11 down to 1 with zero-padded names and stops at the first
                    // non-zero value.
                    for (int i = 11; i > 0; i--)
                    {
                        string strColName = "THANG_";
                        strColName += i < 10 ? "0" + i.ToString() : i.ToString();
                        string strTemp = row.Cells[strColName].Value.ToString().Trim();
                        if (!strTemp.Equals("") && !strTemp.Equals("0"))
                        {
                            booResult = false;
                            break;
                        }
                    }
                }
            }
            return booResult;
        }

        /// <summary>
        /// Reacts only to real cells on non-foot rows while an action is in progress. A non-empty,
        /// non-zero value in a tracked column enables Save directly; a blank or zero value makes
        /// Save depend on whether any row still has data. Amount columns refresh the row's SO_TIEN
        /// (except when SO_TIEN itself changed), that column's foot total and the grand-total
        /// label. MA_KMCP fills MA_NTN from DM_KMCP, and MA_TK re-evaluates the row's editable
        /// cells.
        /// </summary>
        private void dgrDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1 &&
                    e.RowIndex != dgrDetail.intFootRowIndex && action != Action.None)
                {
                    String strColName = dgrDetail.Columns[e.ColumnIndex].Name;
                    // A null Value throws here, and the catch below reports it.
                    String strValue = dgrDetail[e.ColumnIndex, e.RowIndex].Value.ToString().Trim();
                    ArrayList arrNotSearch = getArrColNotSearch();
                    if (!arrNotSearch.Contains(strColName))
                    {
                        if (!strValue.Equals("") && !strValue.Equals("0"))
                        {
                            tbMain.tbbtnSave.Enabled = true;
                        }
                        else
                        {
                            tbMain.tbbtnSave.Enabled = CSupportMethod.checkDgrHasData2(dgrDetail, arrNotSearch);
                        }
                    }

                    if (e.RowIndex != dgrDetail.intFootRowIndex)
                    {
                        if (strColName.Contains("THANG_") || strColName.Contains("QUY_") ||
                            strColName.Contains("SO_TIEN"))
                        {
                            if (!strColName.Contains("SO_TIEN"))
                            {
                                dgrDetail["SO_TIEN", e.RowIndex].Value = tinhTong(dgrDetail.Rows[e.RowIndex]).ToString();
                            }
                            dgrDetail[e.ColumnIndex, dgrDetail.intFootRowIndex].Value = sum(strColName).ToString();
                            lblKetQuaTongCong.Text = dgrDetail["SO_TIEN", dgrDetail.intFootRowIndex].Value.ToString();
                        }
                        else if (strColName.Equals("MA_KMCP") && !strValue.Equals("") && action != Action.None)
                        {
                            // The code is embedded in an anchored regex match after doubling any
                            // single quotes. If no DM_KMCP row matches, MA_NTN is left unchanged.
                            DataTable dt = m_getData.GetDataTableBySql(String.Format("SELECT \"MA_NTN\" FROM \"DM_KMCP\" WHERE \"MA_KMCP\" ~'^{0}$'", strValue.Replace("'", "''")));
                            if (dt.Rows.Count > 0)
                            {
                                dgrDetail["MA_NTN", e.RowIndex].Value = dt.Rows[0][0].ToString();
                            }
                        }
                        else if (strColName.Equals("MA_TK"))
                        {
                            enableCellByMA_TK(dgrDetail.Rows[e.RowIndex]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// The count label subtracts one for the last row. State updates are skipped while
        /// booHandeAutoChangeState is set or when there is no action or the form is closing. When
        /// only one row is left, every one of its cells is set to DBNull while
        /// booHandeCellValueChange is true. Each cell has its own try, so a cell that rejects
        /// DBNull only writes to the console and the others are still cleared.
        /// </summary>
        private void dgrDetail_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                lblSoDong.Text = "Số dòng: " + (dgrDetail.RowCount - 1).ToString();
                if (!booHandeAutoChangeState && action != Action.None && action != Action.Closing)
                {

                    autoChangeState();
                    if (dgrDetail.RowCount == 1)
                    {
                        dgrDetail.booHandeCellValueChange = true;
                        foreach (DataGridViewCell cell in dgrDetail.Rows[0].Cells)
                        {
                            try
                            {
                                cell.Value = DBNull.Value;
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                            }
                        }
                        dgrDetail.booHandeCellValueChange = false;
                    }
                    else
                    {
                        CalcColumnsValue();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Runs only during an action. Unless booHandeAutoChangeState is set, it refreshes state
        /// and reapplies the MA_KMCP/MA_NTN lock to match rbMuc, and then default codes are loaded.
        /// For a row added at index 3, row 2 gets MA_DUAN and MA_CTMT locked; in every case SO_TIEN
        /// is made read-only, grey and bold on all rows. Nothing is locked when the row is added at
        /// index 0.
        /// </summary>
        private void dgrDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                lblSoDong.Text = "Số dòng: " + (dgrDetail.RowCount - 1).ToString();
                if (action != Action.None && action != Action.Closing)
                {
                    if (!booHandeAutoChangeState)
                    {
                        autoChangeState();

                        if (rbMuc.Checked)
                        {
                            changeStateCol("MA_KMCP", false);
                            changeStateCol("MA_NTN", true);
                        }
                        else
                        {
                            changeStateCol("MA_KMCP", true);
                            changeStateCol("MA_NTN", false);
                        }
                    }
                    loadMaNgamDinh();

                    if (e.RowIndex - 1 >= 0)
                    {
                        dgrDetail.Rows[e.RowIndex - 1].Cells["MA_DUAN"].ReadOnly = true;
                        dgrDetail.Rows[e.RowIndex - 1].Cells["MA_DUAN"].Style.BackColor = Color.LightGray;
                        dgrDetail.Rows[e.RowIndex - 1].Cells["MA_CTMT"].ReadOnly = true;
                        dgrDetail.Rows[e.RowIndex - 1].Cells["MA_CTMT"].Style.BackColor = Color.LightGray;
                        foreach (DataGridViewRow row in dgrDetail.Rows)
                        {
                            row.Cells["SO_TIEN"].ReadOnly = true;
                            row.Cells["SO_TIEN"].Style.BackColor = Color.LightGray;
                            // A new Font object is created for every row, based on the form's own
                            // font family and size.
                            row.Cells["SO_TIEN"].Style.Font = new Font(Font.FontFamily, Font.Size, FontStyle.Bold);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// In item mode (neither rbChuongLoaiKhoan nor rbNhom checked), focus that lands in MA_NTN
        /// is moved to MA_KMCP on the same row. With no current cell, columnIndex stays -1, matches
        /// no column, and nothing moves.
        /// </summary>
        private void dgrDetail_GotFocus(object sender, EventArgs e)
        {
            try
            {
                int columnIndex = -1, rowIndex = -1;
                if (dgrDetail.CurrentCell == null)
                {
                    rowIndex = 0;
                }
                else
                {
                    columnIndex = dgrDetail.CurrentCell.ColumnIndex;
                    rowIndex = dgrDetail.CurrentCell.RowIndex;
                }
                if (!rbChuongLoaiKhoan.Checked && !rbNhom.Checked)
                {
                    if (dgrDetail.Columns["MA_NTN"].Index == columnIndex)
                    {
                        dgrDetail.selectNextCell(dgrDetail.Columns["MA_KMCP"].Index, rowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// The context-menu item and btnAdd both add a row the same way; the two delete handlers
        /// below share deleteRowOnDgrDetail in the same way.
        /// </summary>
        private void smiThemDong_Click(object sender, EventArgs e)
        {
            addNewRowToDgrDetail();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            addNewRowToDgrDetail();
        }

        private void smiXoaDong_Click(object sender, EventArgs e)
        {
            deleteRowOnDgrDetail();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            deleteRowOnDgrDetail();
        }

        /// <summary>
        /// The flag is raised around confirmBeforeChange, so any RowsAdded or RowsRemoved raised
        /// during it skip autoChangeState.
        /// </summary>
        private void dgrLeft_SelectionChanged(object sender, EventArgs e)
        {
            booHandeAutoChangeState = true;
            confirmBeforeChange();
            booHandeAutoChangeState = false;
        }

        private void dgrLeft_Sorted(object sender, EventArgs e)
        {
            booHandeAutoChangeState = true;
            confirmBeforeChange();
            booHandeAutoChangeState = false;
        }

        private void rbMuc_CheckedChanged(object sender, EventArgs e)
        {
            showColByRbMucRbNhom();
        }

        /// <summary>
        /// Closing is cancelled whenever an action is still in progress after confirmBeforeChange,
        /// so the form closes only once it is back in the None state.
        /// </summary>
        private void frmCNCT_DUTOAN_FormClosing(object sender, FormClosingEventArgs e)
        {
            confirmBeforeChange();
            if (action != Action.None)
                e.Cancel = true;
            else
                e.Cancel = false;
        }

        /// <summary>
        /// When the CKL setting is on, checking this option hides the header MA_CHUONG and
        /// MA_LOAIKHOAN controls and shows the matching grid columns instead. Whatever the setting,
        /// MA_NTN and MA_KMCP are hidden while the option is checked. Grid columns are touched only
        /// once the grid has a DataSource. During an action, the header combos are also disabled to
        /// match, and the default codes are reloaded.
        /// </summary>
        protected void rbChuongLoaiKhoan_CheckedChanged(object sender, EventArgs e)
        {
            bool isSuDungCKL = checkSuDungCKL();
            if (isSuDungCKL)
            {
                lblCTU_DT01__MA_CHUONG.Visible = !rbChuongLoaiKhoan.Checked;
                lblCTU_DT01__MA_LOAIKHOAN.Visible = !rbChuongLoaiKhoan.Checked;
                cbbCTU_DT01__MA_CHUONG.Visible = !rbChuongLoaiKhoan.Checked;
                cbbCTU_DT01__MA_LOAIKHOAN.Visible = !rbChuongLoaiKhoan.Checked;
                if (dgrDetail.DataSource != null)
                {
                    dgrDetail.Columns["MA_CHUONG"].Visible = rbChuongLoaiKhoan.Checked;
                    dgrDetail.Columns["MA_LOAIKHOAN"].Visible = rbChuongLoaiKhoan.Checked;
                }
            }
            if (dgrDetail.DataSource != null)
            {
                dgrDetail.Columns["MA_NTN"].Visible = !rbChuongLoaiKhoan.Checked;
                dgrDetail.Columns["MA_KMCP"].Visible = !rbChuongLoaiKhoan.Checked;
            }

            if (action != Action.None)
            {
                if (isSuDungCKL)
                {
                    cbbCTU_DT01__MA_CHUONG.Enabled = !rbChuongLoaiKhoan.Checked;
                    cbbCTU_DT01__MA_LOAIKHOAN.Enabled = !rbChuongLoaiKhoan.Checked;
                }
                loadMaNgamDinh();
            }
        }

        /// <summary>
        /// Defaults to true. It returns false only when m_htBienht holds SUDUNG_CLK with a non-null
        /// value whose lowercase text is "false": a missing key gives true, "False" gives false,
        /// and "0" gives true.
        /// </summary>
        private bool checkSuDungCKL()
        {
            bool kq = true;
            if (frmParent.m_htBienht.Contains("SUDUNG_CLK") && frmParent.m_htBienht["SUDUNG_CLK"] != null && "false".Equals(frmParent.m_htBienht["SUDUNG_CLK"].ToString().ToLower()))
            {
                kq = false;
            }
            return kq;
        }
    }
}
