/*
 * Saves, inserts, updates and deletes an accounting voucher (table CTKT) with its detail lines
 * (CTKT_CT) and their SLGOC rows, taken from the form's header controls and the detail grid
 * dgrDetail, and keeps the voucher list dgrleft in step. saveData is the Save entry point: it
 * checks rights, offers the tax declaration, validates the header combos and check(), then calls
 * updateData when strAction is "Edit" and Insert otherwise. Insert begins its own transaction,
 * while updateData writes through the transaction field without beginning one. Both call
 * RemoveRowsEmpty before writing lines, commit only when every write succeeded, roll back
 * otherwise and close m_updateData.m_dbConn in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using WELTADOR;
using IFS2008_Util;
using Npgsql;
using IFS2008_DataAccess;
using System.Linq;
using DANHMUC;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
namespace KETOAN
{
    public partial class frmCNCT_KT : KETOAN.frmCNCT_KT_Parent
    {
        #region SAVE DATA

        /// <summary>
        /// Returns true only when the insert or update committed. Every validation failure, the
        /// tax-declaration branch and exceptions raised before the write return false. strAction
        /// selects the path: "Edit" updates, and any other value inserts.
        /// </summary>
        private bool saveData()
        {
            // Called first, before any value in the detail grid is checked or saved.
            dgrDetail.endEdit();
            bool bln_SaveData = false;
            // A true result from checkQuyenInAction means the user lacks rights for the current
            // action. The message names the denied voucher group held in MaCTU_GOURPDenied.
            if (checkQuyenInAction(strAction))
            {
                alert.showDialog("Bạn không có quyền với nhóm chứng từ " + MaCTU_GOURPDenied, alertStyle.ulgy);
                return false;
            }
            // Offered only while the tax button is shown and booIsKeKhaiThue is set. Yes opens the
            // declaration, clears the flag and stops without saving, so the next Save skips this
            // prompt. No drops tblUpdateKKthue and re-enables the grid, then saving goes on.
            if (this.btnKekhaithue.Visible && booIsKeKhaiThue)
            {
                DialogResult dlr = alert.showDialog("Bạn có muốn kê khai thuế ?", alertStyle.confirm);
                if (dlr == DialogResult.Yes)
                {
                    //disable dgrDetail
                    this.dgrDetail.Enabled = false;
                    ShowKekhaiThue();
                    booIsKeKhaiThue = false;
                    return false;
                }
                else
                {
                    tblUpdateKKthue = null;
                    this.dgrDetail.Enabled = true;// enable dgrDetail
                    dgrDetail.booHandeCellLeave = false;
                    dgrDetail.booHandleOnCellEnter = false;
                }
            }
            bool boolStatus = false;
            try
            {
                // The voucher code is required. An empty text and an invalid entry get different
                // messages, and either one ends the save.
                if (cbbDM_CTUKT__MA_CTU.IsValidate)
                {
                    boolStatus = true;
                }
                else
                {
                    if (cbbDM_CTUKT__MA_CTU.Text == "")
                    {
                        alert.showDialog("Trường mã chứng từ không được nhập thiếu.", alertStyle.ulgy);
                        return false;
                    }
                    alert.showDialog("Dữ liệu của trường mã chứng từ không hợp lệ.", alertStyle.ulgy);
                    return false;
                }

                // The account combo is checked only when visible. When it is hidden, boolStatus
                // keeps the value set by the voucher code check.
                if (cbbDM_TK__MA_TK.Visible)
                {
                    if (cbbDM_TK__MA_TK.IsValidate)
                    {
                        boolStatus = true;
                    }
                    else
                    {
                        cbbDM_TK__MA_TK.Focus();
                        if (cbbDM_TK__MA_TK.Text == "")
                        {
                            alert.showDialog("Trường " + lblDM_TK__MA_TK.Text + " không được nhập thiếu.", alertStyle.ulgy);
                        }
                        else
                        {
                            alert.showDialog("Dữ liệu của trường " + lblDM_TK__MA_TK.Text + " không hợp lệ.", alertStyle.ulgy);
                        }
                        return false;
                    }
                }

                if (boolStatus)
                {
                    // The first four label combos are checked in order, and this loop stops at the
                    // first hidden one. The loop below still starts at index 4. lstlbl[i] is the
                    // label shown in the message for combo i, and an invalid combo gets focus
                    // before the save ends.
                    for (int i = 0; i < 4; i++)
                    {
                        IFS2008_cbbListview_Label cbb = lstcbblbl[i];
                        if (!cbb.Visible)
                        {
                            break;
                        }
                        if (cbb.IsValidate)
                        {
                            boolStatus = true;
                        }
                        else
                        {
                            boolStatus = false;
                            cbb.Focus();
                            IFS2008_Label lbl = lstlbl[i];
                            alert.showDialog("Dữ liệu của trường " + lbl.Text + " không hợp lệ.", alertStyle.ulgy);
                            return false;
                        }
                    }
                    // Combos from index 4 to the end are checked the same way, again stopping at
                    // the first hidden one.
                    for (int i = 4; i < lstcbblbl.Count; i++)
                    {
                        IFS2008_cbbListview_Label cbb = lstcbblbl[i];
                        if (!cbb.Visible)
                        {
                            break;
                        }
                        if (cbb.IsValidate)
                        {
                            boolStatus = true;
                        }
                        else
                        {
                            cbb.Focus();
                            IFS2008_Label lbl = lstlbl[i];
                            alert.showDialog("Dữ liệu của trường " + lbl.Text + " không hợp lệ.", alertStyle.ulgy);
                            return false;
                        }
                    }
                }

                // check() runs only after every field passed. strAction is cleared only after a
                // successful insert or update, and CTKT_ID is set from intCTKT__PR_KEY either way.
                if (boolStatus && check())
                {
                    if (strAction.Equals("Edit"))
                    {
                        bln_SaveData = updateData();
                    }
                    else
                    {
                        bln_SaveData = Insert();
                    }
                    // Because strAction is cleared on success, the next save from this form goes
                    // to Insert unless strAction is set to "Edit" again.
                    if (bln_SaveData)
                        strAction = "";
                    else if (strAction.Equals("Edit") && transaction.Connection == null)
                    {
                        // The failed update ended Edit's transaction; a new one lets the user
                        // save again or cancel.
                        m_updateData.m_dbConn.Open();
                        transaction = m_updateData.m_dbConn.BeginTransaction();
                    }
                    // After a failed Insert this can be the key drawn from getprkey even though no
                    // row was committed.
                    CTKT_ID = intCTKT__PR_KEY;
                    miFilter.Enabled = true;
                    if (bln_SaveData)
                        save();
                }
            }
            catch (Exception ex)
            {
                // If save() throws after a successful write, the method still returns true,
                // because bln_SaveData is already set.
                WELTADOR.ExceptionHandler.Process(ex);
            }

            return bln_SaveData;
        }

        private void tbMain_tbbtnSave_Click(object sender, EventArgs e)
        {
            // Only after a successful save does the toolbar get focus and receive a key-down then
            // key-up of virtual key 0x27 through keybd_event. A failed save sends nothing.
            if (saveData())
            {
                tbMain.Focus();
                keybd_event((byte)0x27, 0, 0, (UIntPtr)0);
                keybd_event((byte)0x27, 0, 2/*KEYEVENTF_KEYUP*/, (UIntPtr)0);
            }
        }

        #endregion

        #region DELETE

        /// <summary>
        /// Deletes the voucher selected in dgrleft. Nothing happens when no cell is current, and an
        /// approved voucher (checkDA_DUYET true) is skipped without any message.
        /// </summary>
        private void tbMain_tbbtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                bool checkHasDAduyet = true;
                if (dgrleft.CurrentCell != null)
                {
                    // checkHasDAduyet is reused three times: first for the approval state, then
                    // for the period lock, then for the delete result.
                    checkHasDAduyet = checkDA_DUYET(dgrleft.Rows[dgrleft.CurrentCell.RowIndex]);
                    if (!checkHasDAduyet)
                    {
                        //kiem tra khoa so voi ngay thang nam nhap lieu
                        try
                        {
                            // The period check uses the month and year of txtNgayHT. If the check
                            // throws, the exception is written to the console and the period is
                            // treated as locked.
                            checkHasDAduyet = checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, cbbDM_CTUKT__MA_CTU.Text);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                            checkHasDAduyet = true;
                        }
                        if (checkHasDAduyet)
                        {
                            alert.showDialog("Đã khóa sổ kế toán bạn không được phép sửa đổi chứng từ.", alertStyle.ulgy);
                            return;
                        }
                        DialogResult dlr = alert.showDialog("Bạn có muốn xóa chứng từ này không?", alertStyle.confirm);
                        if (dlr == DialogResult.Yes)
                        {
                            // The key is read from the row at intCurrentRow. The log call is made
                            // before the delete runs.
                            string prkey = dgrleft["PR_KEY", intCurrentRow].Value.ToString();
                            //insert to log
                            CSupportMethod.insertToLOG(this.Text,
                                                       EventsForLog.DELETE,
                                                       cbbDM_CTUKT__MA_CTU.Text,
                                                       txtSoCTU.Text,
                                                       txtNgay.Date_DatabaseType,
                                                       Convert.ToDouble(CSupportMethod.removeSepaNumber(lblTongTien.Text)));
                            checkHasDAduyet = m_updateData.Delete("CTKT", "\"PR_KEY\" = " + prkey);
                            if (checkHasDAduyet)
                            {
                                // Runs only after a successful delete. The database function
                                // update_dm_ctukt_byslgoc is called with the trimmed voucher code,
                                // with single quotes doubled so it stays one SQL literal; for
                                // example, code O'1 is sent as 'O''1'.
                                m_updateData.executeNonQuery("SELECT update_dm_ctukt_byslgoc('" + cbbDM_CTUKT__MA_CTU.Text.Trim().Replace("'", "''") + "')");
                                clearAll(prkey); 
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Clears the form controls, then removes the current row of dgrleft.
        /// </summary>
        private void clearAll(string strKey)
        {
            clearDataOnControl();
            dgrleft.Rows.Remove(dgrleft.CurrentRow);
        }
        #endregion

        #region INSERT

        /// <summary>
        /// Inserts the header, then each detail line with its SLGOC row, inside one transaction
        /// begun here. Keys come from the getprkey stored procedure, called with $2 as the table
        /// name and $1 as the key column. An empty header hashtable returns false without writing
        /// anything.
        /// </summary>
        private bool Insert()
        {
            // Opened only when not already open. The finally block closes it whatever the outcome.
            if (m_updateData.m_dbConn.State != System.Data.ConnectionState.Open)
            {
                m_updateData.m_dbConn.Open();
            }

            transaction = m_updateData.m_dbConn.BeginTransaction();
            try
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("$2", "CTKT");
                hashtable.Add("$1", "PR_KEY");
                // The header key is drawn before the header insert, so each line can carry it as
                // FR_KEY.
                intCTKT__PR_KEY = m_getData.GetDataAsIntBySP("getprkey", hashtable);
                Hashtable hashtableData = addDataToHashtableCTKT();
                if (hashtableData.Keys.Count > 0)
                {
                    bool bln_Insert = m_updateData.Insert("CTKT", hashtableData, ref transaction, ref m_updateData.m_dbConn);
                    if (bln_Insert)
                    {
                        CSupportMethod.insertToLOG(this.Text,
           EventsForLog.ADD,
           cbbDM_CTUKT__MA_CTU.Text,
           txtSoCTU.Text,
           txtNgay.Date_DatabaseType,
           Convert.ToDouble(CSupportMethod.removeSepaNumber(lblTongTien.Text)));
                        // Runs on the same transaction and connection, so its change commits or
                        // rolls back together with the voucher.
                        updateToDM_CTUKT(ref transaction, ref m_updateData.m_dbConn);
                        hashtable = new Hashtable();
                        hashtable.Add("$2", "CTKT_CT");
                        hashtable.Add("$1", "PR_KEY");
                        // Empty lines are dropped first. When called from saveData, strAction is
                        // not "Edit" here, so these lines are only removed from the grid's table
                        // and nothing is deleted in the database.
                        RemoveRowsEmpty();
                        // For each line, a fresh CTKT_CT key is drawn and the line is inserted.
                        // The header and line keys are then written into the FR_KEY and PR_KEY
                        // cells, with booHandeCellValueChange raised only around those writes.
                        // After that, the SLGOC row is built from the updated row and inserted.
                        // The first failed insert stops the loop with bln_Insert false.
                        foreach (DataGridViewRow dataGridViewRow in dgrDetail.Rows)
                        {
                            intCTKT_CT__PR_KEY = m_getData.GetDataAsIntBySP("getprkey", hashtable);
                            hashtableData = addDataToHashtableCTKT_CT(dataGridViewRow);
                            bln_Insert = m_updateData.Insert("CTKT_CT", hashtableData, ref transaction, ref m_updateData.m_dbConn);
                            if (bln_Insert == false)
                                break;
                            dgrDetail.booHandeCellValueChange = true;
                            dataGridViewRow.Cells["FR_KEY"].Value = intCTKT__PR_KEY.ToString();
                            dataGridViewRow.Cells["PR_KEY"].Value = intCTKT_CT__PR_KEY.ToString();
                            dgrDetail.booHandeCellValueChange = false;
                            hashtableData = addDataToHashTableSLGOC(dataGridViewRow, true);
                            bln_Insert = m_updateData.Insert("SLGOC", hashtableData, ref transaction, ref m_updateData.m_dbConn);
                            if (bln_Insert == false)
                                break;
                        }
                        // If no lines remain after RemoveRowsEmpty, the loop does not run,
                        // bln_Insert keeps the header result, and the header alone is committed.
                        if (bln_Insert)
                        {
                            transaction.Commit();
                            alert.showDialog("Thêm mới chứng từ thành công", alertStyle.filing);
                            normalState();
                            // The new voucher is appended to dgrleft's DataTable instead of
                            // reloading the list. The loop below then finds it by comparing column
                            // 0 with the new key and selects that row.
                            dtDgrLeft = dgrleft.DataSource as System.Data.DataTable;
                            System.Data.DataRow row = dtDgrLeft.NewRow();
                            row["PR_KEY"] = intCTKT__PR_KEY;
                            row["SCT"] = txtSoCTU.Text.Trim();
                            row["NGAY"] = txtNgay.Date_DatabaseType;
                            row["TIEN"] = lblTongTien.Text;
                            row["DIEN_GIAI"] = txtCTKT__DIEN_GIAI.Text;
                            row["USER_NAME"] = frmParent.m_strUser;
                            dtDgrLeft.Rows.Add(row);
                            tbMain.tbbtnEdit.Enabled = true;
                            tbMain.tbbtnCopy.Enabled = true;
                            dgrleft.Refresh();
                            foreach (DataGridViewRow row_search in dgrleft.Rows)
                            {
                                if (dgrleft[0, row_search.Index].Value.ToString().Equals(intCTKT__PR_KEY.ToString()))
                                {
                                    dgrleft.selectNextCell(0, row_search.Index);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            alert.showDialog("Thêm mới thất bại", alertStyle.error);
                            transaction.Rollback();
                        }
                    }
                    // On the success path this is true only after the commit above.
                    return bln_Insert;
                }
            }
            catch (Exception ex)
            {
                // An exception rolls back the transaction begun above and the method ends with
                // false.
                WELTADOR.ExceptionHandler.Process(ex);
                transaction.Rollback();
            }
            finally
            {
                if (m_updateData.m_dbConn.State != System.Data.ConnectionState.Closed)
                {
                    m_updateData.m_dbConn.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the rows from the bottom up so a removal does not shift the indexes still to be
        /// visited. Each grid row's own DataRow is read: a line deleted (Xóa dòng) stays in the table.
        /// </summary>
        private void RemoveRowsEmpty()
        {
            try
            {
                // removerows empty
                DataTable dtbGrdDetail = (DataTable)dgrDetail.DataSource;
                // getArrColNotSearch supplies the column list that checkRowHasData uses to decide
                // whether a row is empty.
                ArrayList arrList = getArrColNotSearch(dtbGrdDetail);
                for (int i = dgrDetail.RowCount - 1; i >= 0; i--)
                {
                    DataRow row = ((DataRowView)dgrDetail.Rows[i].DataBoundItem).Row;
                    string txtSoTien = row["SO_TIEN"].ToString();
                    // An amount with no digit 1-9 is set to DBNull before the emptiness test. So
                    // "0", "0.00" or an empty text count as no amount, while "10" or "0.5" keep
                    // their value.
                    Regex regex = new Regex("[1-9]+");
                    if (!regex.IsMatch(txtSoTien))
                    {
                        row["SO_TIEN"] = DBNull.Value;
                    }
                    if (CSupportMethod.checkRowHasData(row, arrList) == false)
                    {
                        // Only in Edit mode is an empty line that carries a PR_KEY also deleted
                        // from CTKT_CT. This happens on the shared transaction, so a rollback
                        // undoes it.
                        if ("Edit".Equals(strAction))
                        {
                            if (row["PR_KEY"] != DBNull.Value || !"".Equals(row["PR_KEY"].ToString()))
                            {
                                m_updateData.Delete("CTKT_CT",
                                                    string.Format("\"PR_KEY\" = {0}", row["PR_KEY"].ToString()), m_updateData.m_dbConn, ref transaction);                           
                            }
                        }

                        // Removing the row from the DataTable itself is what drops it from the
                        // grid.
                        dtbGrdDetail.Rows.Remove(row);
                    }
                }
                dgrDetail.Refresh();
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed. The caller goes on saving with whatever rows
                // were removed before the error.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Zero-pads each '/'-separated part to two characters and returns only the first two parts
        /// joined by '/'; for example, "5/3/2020" gives "05/03". Input without a '/' throws on
        /// s[1], and null throws on Split. Both are caught, shown in an error dialog and give an
        /// empty string.
        /// </summary>
        public static string convertDate1(string str1)
        {
            string tmp = "";
            try
            {
                string[] s = str1.Split('/');
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i].Length == 1)
                    {
                        s[i] = "0" + s[i];
                    }
                }
                tmp = s[0] + "/" + s[1];
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.ToString(), alertStyle.error);
            }
            return tmp;
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// Updates the voucher selected in dgrleft and its lines through the transaction field,
        /// which this method does not begin. An empty header hashtable returns false. The finally
        /// block closes the connection in every case, which is why saveData reopens it and begins a
        /// new transaction after a failed update.
        /// </summary>
        private bool updateData()
        {
            try
            {
                // The key is reset to 0 first, so with no current cell in dgrleft the update
                // targets PR_KEY 0. Otherwise the key comes from the row at intCurrentRow.
                intCTKT__PR_KEY = 0;
                if (dgrleft.CurrentCell != null)
                {
                    intCTKT__PR_KEY = Convert.ToInt32(dgrleft["PR_KEY", intCurrentRow].Value.ToString());
                }
                Hashtable hashtable = addDataToHashtableCTKT();
                if (hashtable.Keys.Count > 0)
                {
                    bool bln_Update = m_updateData.Update("CTKT",
                        hashtable,
                        string.Format("\"PR_KEY\" = '{0}'", intCTKT__PR_KEY), ref m_updateData.m_dbConn, ref transaction);
                    if (bln_Update)
                    {
                        //insert to log
                        CSupportMethod.insertToLOG(this.Text,
                                                   EventsForLog.UPDATE,
                                                   cbbDM_CTUKT__MA_CTU.Text,
                                                   txtSoCTU.Text,
                                                   txtNgay.Date_DatabaseType,
                                                   Convert.ToDouble(CSupportMethod.removeSepaNumber(lblTongTien.Text)));
                        //get data CTKT DA DUYET
                        bool blnDaDuyet = false;
                        // blnDaDuyet becomes true only when the value read is the boolean true.
                        // DBNull, false or no row leave it false. SLGOC rows of new lines copy
                        // this flag.
                        DataTable dtb = m_getData.GetDataTableBySql(string.Format("SELECT \"DA_DUYET\" FROM \"CTKT\" WHERE \"PR_KEY\" = '{0}'", intCTKT__PR_KEY));
                        if (dtb.Rows.Count > 0)
                        {
                            blnDaDuyet = true.Equals(dtb.Rows[0][0]);
                        }
                        // Because strAction is "Edit" here, saved empty lines are also deleted
                        // from CTKT_CT inside this transaction.
                        RemoveRowsEmpty();
                        foreach (DataGridViewRow dataGridViewRow in dgrDetail.Rows)
                        {
                            // An empty PR_KEY marks a line added since the voucher was loaded. It
                            // gets a new key, a CTKT_CT insert, the key written back to the grid,
                            // and an SLGOC insert carrying DA_DUYET. A filled PR_KEY instead
                            // updates CTKT_CT by that key and updates the SLGOC row matched on
                            // CTKT_ID and CTKT_CT_ID.
                            string strPRKEY_CT = dgrDetail["PR_KEY", dataGridViewRow.Index].Value.ToString();
                            if (strPRKEY_CT.Equals(""))
                            {
                                //add
                                Hashtable hashtable1 = new Hashtable();
                                hashtable1.Add("$2", "CTKT_CT");
                                hashtable1.Add("$1", "PR_KEY");
                                intCTKT_CT__PR_KEY = m_getData.GetDataAsIntBySP("getprkey", hashtable1);
                                hashtable = addDataToHashtableCTKT_CT(dataGridViewRow);
                                bln_Update = m_updateData.Insert("CTKT_CT", hashtable, ref transaction, ref m_updateData.m_dbConn);
                                if (bln_Update == false)
                                    break;
                                dgrDetail.booHandeCellValueChange = true;
                                dgrDetail["PR_KEY", dataGridViewRow.Index].Value = intCTKT_CT__PR_KEY;
                                hashtable = addDataToHashTableSLGOC(dataGridViewRow, true);
                                hashtable.Add("DA_DUYET", blnDaDuyet);
                                bln_Update = m_updateData.Insert("SLGOC", hashtable, ref transaction, ref m_updateData.m_dbConn);
                                dgrDetail.booHandeCellValueChange = false;
                            }
                            else
                            {
                                //update
                                intCTKT_CT__PR_KEY = Convert.ToInt32(strPRKEY_CT);
                                hashtable = addDataToHashtableCTKT_CT(dataGridViewRow);
                                bln_Update = m_updateData.Update("CTKT_CT",
                                    hashtable, string.Format("\"PR_KEY\" = '{0}'", intCTKT_CT__PR_KEY), ref m_updateData.m_dbConn, ref transaction);
                                if (bln_Update == false)
                                    break;
                                // addDataToHashTableSLGOC is called with false for updated lines
                                // and with true for new lines.
                                hashtable = addDataToHashTableSLGOC(dataGridViewRow, false);
                                bln_Update = m_updateData.Update("SLGOC",
                                    hashtable, string.Format("\"CTKT_ID\" = {0} AND \"CTKT_CT_ID\" = {1}", intCTKT__PR_KEY, intCTKT_CT__PR_KEY), ref m_updateData.m_dbConn, ref transaction);
                                if (bln_Update == false)
                                    break;
                            }
                        }
                        if (bln_Update)
                        {
                            transaction.Commit();
                            alert.showDialog("Cập nhật chứng từ thành công", alertStyle.filing);
                            normalState();
                            dtDgrLeft = dgrleft.DataSource as System.Data.DataTable;
                            // After the commit, the row in dgrleft's DataTable whose column 0
                            // equals the key gets the new number, date, total, description and
                            // user. If no row matches, the list is left unchanged.
                            foreach (DataRow row in dtDgrLeft.Rows)
                            {
                                if (row[0].ToString().Equals(intCTKT__PR_KEY.ToString()))
                                {
                                    row["PR_KEY"] = intCTKT__PR_KEY;
                                    row["SCT"] = txtSoCTU.Text.Trim();
                                    row["NGAY"] = txtNgay.Date_DatabaseType;
                                    row["TIEN"] = lblTongTien.Text.Trim();
                                    row["DIEN_GIAI"] = txtCTKT__DIEN_GIAI.Text;
                                    row["USER_NAME"] = frmParent.m_strUser;
                                    break;
                                }
                            }
                            dgrleft.Refresh();
                        }
                        else
                        {
                            alert.showDialog("Cập nhật thất bại", alertStyle.error);
                            // The rollback also undoes the CTKT_CT deletes made by RemoveRowsEmpty
                            // for this save.
                            transaction.Rollback();
                        }
                    }
                    return bln_Update;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                // An exception also rolls back the transaction, and the method returns false.
                transaction.Rollback();
            }
            finally
            {
                if (m_updateData.m_dbConn.State != ConnectionState.Closed)
                {
                    m_updateData.m_dbConn.Close();
                }
            }

            return false;
        }

        #endregion
    }
}
