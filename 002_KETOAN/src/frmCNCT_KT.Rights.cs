/*
 * Drives the toolbar and detail buttons of an accounting voucher form and its link to a tax
 * declaration form. autoChangeState sets edit, delete, copy and save from whether the master grid
 * (dgrleft) and detail grid have rows, from strAction, from the user's role groups and row owner,
 * and from checkKSKT. It then calls phanquyen, which loads per-document-type permissions into
 * frmParent.m_dtQuyen_CTU and disables or hides toolbar items. inVisible_BtnKKThue decides whether
 * the declaration button shows and gathers tax accounts into tk_khue. ShowKekhaiThue opens
 * frmKeKhaiThue and disables this form, and save later inserts the rows left in
 * frmKeKhaiThue.tbl_temp into CTU_GTGT.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using IFS2008_DataAccess;
using IFS2008_Util;
using NpgsqlTypes;
using IFS2008_Controls;
using DANHMUC;
using WELTADOR;

namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        #region event
        /// <summary>
        /// Does nothing unless the master grid is bound. The browsing branch sets the master-level
        /// buttons, and the editing branch sets the detail-level buttons. phanquyen runs last in
        /// both cases.
        /// </summary>
        private void autoChangeState()
        {
            try
            {
                if (((DataGridView)dgrleft).DataSource != null)
                {
                    bool hasData;
                    // Used only in the editing branch, where it enables row deletion when the
                    // detail grid has at least one row.
                    hasData = ((DataGridView)dgrDetail).Rows.Count == 0 ? false : true;
                    // An empty strAction means no add or edit is in progress, so master-row
                    // actions apply. Any other value is treated as editing.
                    if (this.strAction.Equals(""))
                    {
                        ArrayList notalowCol = new ArrayList();
                        // The PR_KEY column index is the only entry passed to checkDgrHasData2 in
                        // notalowCol.
                        notalowCol.Add(((DataGridView)dgrleft).Columns["PR_KEY"].Index);
                        bool hasData_left = CSupportMethod.checkDgrHasData2((DataGridView)dgrleft, notalowCol);
                        try
                        {
                            if ((((DataGridView)dgrleft).SelectedCells.Count > 0) || ((DataGridView)dgrleft).CurrentCell != null)
                            {
                                // Users outside both the Admin and DEV groups may edit or delete
                                // only rows whose USER_NAME equals their own login. Members of
                                // either group always get both buttons.
                                if (!frmParent.m_arrNhomquyen.Contains("Admin") && !frmParent.m_arrNhomquyen.Contains("DEV"))
                                {
                                    // Reads the row of the first selected cell, and falls back to
                                    // the current cell when nothing is selected.
                                    string UserName = ((DataGridView)dgrleft).SelectedCells.Count > 0 ? ((DataGridView)dgrleft)["USER_NAME", ((DataGridView)dgrleft).SelectedCells[0].RowIndex].Value.ToString().Trim() : ((DataGridView)dgrleft)["USER_NAME", ((DataGridView)dgrleft).CurrentCell.RowIndex].Value.ToString().Trim();
                                    bool IsAdminSetEditor = true;
                                    if (!frmParent.m_arrNhomquyen.Contains("Admin"))
                                        IsAdminSetEditor = UserName.Equals(frmParent.m_strUser);
                                    bool allowEdit = hasData_left & IsAdminSetEditor;
                                    // checkKSKT gets the month and year of txtNgayHT and the
                                    // document type text. A true result turns edit and delete off
                                    // even for the row's owner.
                                    if (allowEdit) allowEdit = !checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, this.cbbDM_CTUKT__MA_CTU.Text);
                                    tbMain.tbbtnEdit.Enabled = tbMain.tbbtnDel.Enabled = allowEdit;
                                }
                                else {
                                    tbMain.tbbtnEdit.Enabled = tbMain.tbbtnDel.Enabled = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            WELTADOR.ExceptionHandler.Process(ex);
                        }

                        // While browsing, Copy follows the master data, and row deletion and Save
                        // stay off.
                        tbMain.tbbtnCopy.Enabled = hasData_left;
                        this.smiXoaDong.Enabled = this.btnDel.Enabled = false;
                        tbMain.tbbtnSave.Enabled = false;
                    }
                    else
                    {
                        // While editing, master actions are off. Save needs detail data outside
                        // the columns returned by getArrColNotSearch.
                        this.smiXoaDong.Enabled = this.btnDel.Enabled = hasData;
                        tbMain.tbbtnEdit.Enabled = false;
                        tbMain.tbbtnCopy.Enabled = false;
                        tbMain.tbbtnDel.Enabled = false;
                        ArrayList arrColNotSearch = getArrColNotSearch();
                        tbMain.tbbtnSave.Enabled = CSupportMethod.checkDgrHasData2((DataGridView)dgrDetail, arrColNotSearch);
                    }
                    // Runs after the enabling above, so an item that phanquyen disables for a 0 or
                    // -1 permission stays disabled.
                    phanquyen(cbbDM_CTUKT__MA_CTU.Text.Trim());
                }




            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Adding master rows always turns Print on and leaves the other buttons as they are.
        /// </summary>
        private void dgrleft_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            tbMain.tbbtnPrint.Enabled = true;
        }

        private void dgrleft_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Sets all four buttons purely from the row count, without the role or owner checks of
            // autoChangeState. changeState(false) runs afterwards.
            if (((DataGridView)dgrleft).RowCount > 0)
            {
                tbMain.tbbtnPrint.Enabled = true;
                tbMain.tbbtnEdit.Enabled = true;
                tbMain.tbbtnCopy.Enabled = true;
                tbMain.tbbtnDel.Enabled = true;
            }
            else
            {
                tbMain.tbbtnPrint.Enabled = false;
                tbMain.tbbtnEdit.Enabled = false;
                tbMain.tbbtnCopy.Enabled = false;
                tbMain.tbbtnDel.Enabled = false;
            }
            this.changeState(false);
        }

        /// <summary>
        /// Returns the characters before the first digit. For example "PT01" gives "PT", while
        /// "ABC" (no digit) and "1AB" (digit first) both give an empty string.
        /// </summary>
        private string splitString(string str)
        {
            string findstr = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (char.IsDigit(str[i])) { return findstr; }
                else
                {
                    findstr += str[i].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Returns true when any permission row has ADD other than "1" and action is "Add", or EDIT
        /// other than "1" and action is "Edit". No rows or any other action gives false. The
        /// document type comes from the combo's SelectedText.
        /// </summary>
        private bool checkQuyenInAction(string action)
        {
            // MAX over all of the user's groups keeps the highest value per form. For example,
            // groups holding POS_ADD 0 and 1 yield 1. Single quotes are doubled before being
            // placed inside the SQL literals.
            string sql = " select b.\"FORMNAME\", max(\"POS_VIEW\") as \"VIEW\", max(\"POS_ADD\") as \"ADD\"," +
                     "max(\"POS_EDIT\") as \"EDIT\", max(\"POS_DEL\") as \"DEL\"," +
                     "max(\"POS_P1\") as \"P1\", max(\"POS_P2\") as \"P2\"," +
                     "max(\"POS_P3\") as \"P3\", max(\"POS_P4\") as \"P4\", max(\"POS_P5\") as \"P5\" " +
                     "from\"USER_POSGROUP\" a,\"POSONFORM_CTU\" b " +
                     "where a.\"POSGROUP_ID\"  = b.\"POSGROUP_ID\" and  \"USER_ID\" = '" + (frmParent.m_strUserID ?? "").Replace("'", "''") + "' " +
                     "and \"LOAI_CTU_CHA\" = '" + this.cbbDM_CTUKT__MA_CTU.SelectedText.Trim().Replace("'", "''") + "' " +
                     "group by b.\"FORMNAME\"";

            DataTable dt = m_getData.GetDataTableBySql(sql);
            foreach (DataRow r in dt.Rows)
            {
                if (!r["ADD"].ToString().Equals("1") && action.Equals("Add")) return true;
                if (!r["EDIT"].ToString().Equals("1") && action.Equals("Edit")) return true;
            }
            return false;
        }

        private void phanquyen(string MACTU)
        {
            // When startQuyen is false or no document type is chosen, only the Refresh hiding at
            // the end runs.
            if (startQuyen && !this.cbbDM_CTUKT__MA_CTU.Text.Trim().Equals(""))
            {
                // Makes every item visible first, so items hidden for the previously chosen
                // document type come back before the new rules apply.
                for (int i = 0; i < tbMain.Items.Count; i++)
                {
                    if (tbMain.Items[i].Visible == false)
                        tbMain.Items[i].Visible = true;
                }
                string sql = " select b.\"FORMNAME\", max(\"POS_VIEW\") as \"VIEW\", max(\"POS_ADD\") as \"ADD\"," +
                             "max(\"POS_EDIT\") as \"EDIT\", max(\"POS_DEL\") as \"DEL\"," +
                             "max(\"POS_P1\") as \"P1\", max(\"POS_P2\") as \"P2\"," +
                             "max(\"POS_P3\") as \"P3\", max(\"POS_P4\") as \"P4\", max(\"POS_P5\") as \"P5\" " +
                             "from\"USER_POSGROUP\" a,\"POSONFORM_CTU\" b " +
                             "where a.\"POSGROUP_ID\"  = b.\"POSGROUP_ID\" and  \"USER_ID\" = '" + (frmParent.m_strUserID ?? "").Replace("'", "''") + "' " +
                             "and \"LOAI_CTU_CHA\" = '" + (MACTU ?? "").Replace("'", "''") + "' " +
                             "group by b.\"FORMNAME\"";

                // The table is stored on frmParent, where it is shared, and MaCTU_GOURP records
                // which document type it was loaded for.
                frmParent.m_dtQuyen_CTU = m_getData.GetDataTableBySql(sql);
                MaCTU_GOURP = MACTU;
                try
                {
                    // Only the permission row whose FORMNAME equals this form's Name is applied.
                    DataRow[] rows = frmParent.m_dtQuyen_CTU.Select("FORMNAME = '" + this.Name + "'");

                    if (rows.Length != 0)
                    {
                        DataRow row = (DataRow)(rows.GetValue(0));
                        if (row.ItemArray.Length != 0)
                        {
                            for (int i = 0; i < tbMain.Items.Count; i++)
                            {
                                // Each item's Tag is used as a column name of the permission row,
                                // such as ADD or EDIT. A tag that matches no column throws, and
                                // the catch below then leaves the remaining items untouched.
                                if (tbMain.Items[i].Tag != null && tbMain.Items[i].Tag.ToString() != "")
                                {
                                    // A value of -1, built with the current culture's negative
                                    // sign, disables and hides the item and also hides the item
                                    // after it. A value of 0 only disables it. Both cases record
                                    // the type in MaCTU_GOURPDenied.
                                    if (row[tbMain.Items[i].Tag.ToString()].ToString().Equals(NumberFormatInfo.CurrentInfo.NegativeSign + "1"))
                                    {
                                        tbMain.Items[i].Enabled = false;
                                        tbMain.Items[i].Visible = false;
                                        tbMain.Items[i + 1].Visible = false;
                                        MaCTU_GOURPDenied = MaCTU_GOURP;
                                    }
                                    else if (row[tbMain.Items[i].Tag.ToString()].ToString().Equals("0"))
                                    {
                                        tbMain.Items[i].Enabled = false;
                                        MaCTU_GOURPDenied = MaCTU_GOURP;
                                    }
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
            // Refresh and its separator are hidden on every call, including when the permission
            // block is skipped.
            tbMain.tbbtnRefresh.Visible = false;
            tbMain.sepaRefresh.Visible = false;

        }

        private void cbkVisibleChange_CheckedChanged(object sender, EventArgs e)
        {
            pnlAlowCbbVisible.Visible = cbkVisibleChange.Checked;
        }
        private void txtNgay_Validated(object sender, EventArgs e)
        {
            try
            {
                // Keeps txtNgayHT equal to txtNgay once validation passes. autoChangeState and
                // inVisible_BtnKKThue read their period from txtNgayHT.
                if (!this.txtNgay.Text.Equals(this.txtNgayHT.Text)) { this.txtNgayHT.Text = this.txtNgay.Text; }

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Looks up strKey in dtCheckAlowEditCTGS and returns false when a row exists and its
        /// second column is anything but the empty string. A DBNull value counts as non-empty and
        /// gives false. A missing row or an exception gives true.
        /// </summary>
        private bool checkAlowEditCTGS(string strKey)
        {
            bool result = true;
            try
            {
                DataRow[] dr = dtCheckAlowEditCTGS.Select("PR_KEY='" + strKey + "'");
                if (dr.Length > 0 && !"".Equals(dr[0][1]))
                    result = false;
                else
                    result = true;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            return result;
        }

        private void btnKekhaithue_Click(object sender, EventArgs e)
        {
            ShowKekhaiThue();
        }

        /// <summary>
        /// If a child form named frmKeKhaiThue is already open, it is only activated. Otherwise a
        /// new one is filled and shown. In both cases this form ends disabled with booIsKeKhaiThue
        /// cleared.
        /// </summary>
        private void ShowKekhaiThue()
        {
            bool msg_new_instance = true;
            foreach (Form frm in MdiParent.MdiChildren)
            {
                if ("frmKeKhaiThue".Equals(frm.Name))
                {
                    msg_new_instance = false;
                    frm.Activate();
                    break;
                }
            }

            if (msg_new_instance)
            {
                kkthue = new frmKeKhaiThue();

                kkthue.strAction_CTKT = strAction;
                // An empty total passes 0. Otherwise separators are removed by removeSepaNumber
                // before conversion, and text that still isn't numeric throws.
                if (this.lblTongTien.Text.Trim().Equals(""))
                {
                    kkthue.tongtien = 0;
                }
                else
                {
                    kkthue.tongtien = Convert.ToDouble(CSupportMethod.removeSepaNumber(this.lblTongTien.Text));
                }
                kkthue.tk_khue = tk_khue;

                // strKey is converted to the voucher key only in Edit mode.
                if ("Edit".Equals(strAction))
                {
                    kkthue.Key_CTKT = Convert.ToInt32(strKey);
                }
                kkthue.ngayCTU = this.txtNgay.Date_DatabaseType;
                IndexROW_Null = kkthue.IndexROW_Null;
                // Searches lstcbblbl from index 4 to its end for the partner combo. Its code is
                // passed only when the combo is found and visible.
                IFS2008_cbbListview_Label cbbDTPN = (IFS2008_cbbListview_Label)getControlFromList(lstcbblbl, 4, this.lstcbblbl.Count, "cbbDM_DTPN__MA_DTPN");

                if (cbbDTPN != null && cbbDTPN.Visible)
                {
                    kkthue.MA_DTPN = cbbDTPN.Text;
                }
                kkthue.MdiParent = this.MdiParent;
                kkthue.Show();
            }
            this.booIsKeKhaiThue = false;
            this.Enabled = false;
        }

        /// <summary>
        /// Linear scan over the half-open range [startIndex, endIndex) that returns the first
        /// control with a matching name, or null. Every item in the range must be a Control, or the
        /// cast throws.
        /// </summary>
        private Control getControlFromList(IList lst, int startIndex, int endIndex, string controlName)
        {
            for (int i = startIndex; i < endIndex; i++)
            {
                Control ctrl = (Control)lst[i];
                if (controlName.Equals(ctrl.Name))
                {
                    return ctrl;
                }
            }
            return null;
        }

        private bool save()
        {
            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(frmParent.m_strCon);
            Npgsql.NpgsqlTransaction tran = null;
            try
            {
                // Inserts every declaration line from the shared static table, keyed to strKey, in
                // one transaction. A failure on one row stops the loop and rolls back the rows
                // already inserted.
                tblUpdateKKthue = frmKeKhaiThue.tbl_temp;
                // A null table means no declaration was prepared, so save reports success without
                // opening a connection. The finally block still closes conn on that path.
                if (tblUpdateKKthue == null) return true;

                conn.Open();
                tran = conn.BeginTransaction();
                foreach (DataRow row in tblUpdateKKthue.Rows)
                {
                    Hashtable htable = addDataToHashtable_kkthue(row);

                    m_updateData.Insert("CTU_GTGT", htable, conn, ref tran);
                }
                // Committing happens only after every row is inserted. Any exception, including
                // one from building a row's hashtable, rolls back and returns false.
                tran.Commit();

                return true;
            }
            catch (Exception ex)
            {
                if (tran != null) tran.Rollback();
                WELTADOR.ExceptionHandler.Process(ex);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Builds one CTU_GTGT insert row from a declaration row. When the date is empty, the enum
        /// value NpgsqlDbType.Date is stored in place of a date, the same pattern
        /// addDecimalValueToHashTable uses for empty amounts.
        /// </summary>
        private Hashtable addDataToHashtable_kkthue(DataRow row)
        {
            Hashtable htbl = new Hashtable();

            htbl.Add("SOHD_KH", row["SOHD_KH"]);

            if (!row["NGAYHD_KH"].ToString().Equals(""))
            {
                htbl.Add("NGAYHD_KH", row["NGAYHD_KH"]);
            }
            else
            {
                htbl.Add("NGAYHD_KH", NpgsqlDbType.Date);
            }

            htbl.Add("SERIE_VAT", row["SERIE_VAT"]);
            htbl.Add("MA_DTPN", row["MA_DTPN"]);
            htbl.Add("TEN_DTPN", row["TEN_DTPN"]);
            htbl.Add("DIA_CHI", row["DIA_CHI"]);
            htbl.Add("MASO_VAT", row["MASO_VAT"]);
            htbl.Add("MA_THUE", row["MA_THUE"]);
            htbl.Add("TEN_HHDV", row["TEN_HHDV"]);

            addDecimalValueToHashTable("THUE_XUAT", row["THUE_XUAT"].ToString(), htbl);
            addDecimalValueToHashTable("TIEN_HANG", row["TIEN_HANG"].ToString(), htbl);
            addDecimalValueToHashTable("TIEN_THUE", row["TIEN_THUE"].ToString(), htbl);
            addDecimalValueToHashTable("DSOCHUAVAT", row["DSOCHUAVAT"].ToString(), htbl);

            htbl.Add("MA_LHHDV", row["MA_LHHDV"]);

            // The next key comes from getprkey, once per row, so the rows of one uncommitted
            // declaration get distinct keys.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("$2", "CTU_GTGT");
            hashtable.Add("$1", "PR_KEY");

            htbl.Add("PR_KEY", m_getData.GetDataAsIntBySP("getprkey", hashtable));
            // FR_KEY links each line to the voucher in strKey. strKey must parse as an int, or the
            // exception reaches save, which rolls back.
            htbl.Add("FR_KEY", Convert.ToInt32(strKey));

            return htbl;
        }

        /// <summary>
        /// Adds a non-zero amount as a decimal and puts NpgsqlDbType.Numeric in its place for empty
        /// or zero text. For example "0" and "" both give Numeric. Text that doesn't parse after
        /// removeSepaNumber throws to the caller.
        /// </summary>
        private void addDecimalValueToHashTable(string columnName, string strValue, Hashtable hTable)
        {
            strValue = CSupportMethod.removeSepaNumber(strValue);

            if (!"".Equals(strValue))
            {
                decimal value = Convert.ToDecimal(strValue);
                if (value != 0)
                {
                    hTable.Add(columnName, value);
                }
                else
                {
                    hTable.Add(columnName, NpgsqlDbType.Numeric);
                }
            }
            else
            {
                hTable.Add(columnName, NpgsqlDbType.Numeric);
            }
        }


        /// <summary>
        /// Acts only when chophep_kekhaithue is set. The button starts hidden and tk_khue starts
        /// empty on every call, so the result depends only on the current detail rows.
        /// </summary>
        private void inVisible_BtnKKThue()
        {
            if (chophep_kekhaithue)
            {
                this.btnKekhaithue.Visible = false;
                bool hasDataInDgr = false;

                tk_khue.Clear();

                // When checkKSKT is true for the current period and type, the pending declaration
                // table is discarded and the button stays hidden.
                if (checkKSKT(txtNgayHT.Date_DatabaseType.Month, txtNgayHT.Date_DatabaseType.Year, cbbDM_CTUKT__MA_CTU.Text))
                {
                    frmKeKhaiThue.tbl_temp = null;
                    return;
                }

                foreach (DataGridViewRow r in this.dgrDetail.Rows)
                {
                    string stiencuoi = r.Cells["SO_TIEN"].Value.ToString().Trim();

                    // Skips the last detail row only when its SO_TIEN is empty or "0", so a blank
                    // trailing entry row neither shows the button nor adds an account.
                    if (r.Index == this.dgrDetail.Rows.Count - 1 && (((r.Index == this.dgrDetail.Rows.Count - 1) && ("".Equals(stiencuoi) || "0".Equals(stiencuoi)))))
                    {
                        continue;
                    }

                    string str = r.Cells["TK_DOI_UNG"].Value.ToString().Trim();
                    // Accounts starting with 3113 or 3331 show the button and are collected once
                    // each. For example, rows 33311, 33311 and 31131 leave tk_khue holding 33311
                    // and 31131.
                    if (str.StartsWith("3113") || str.StartsWith("3331"))
                    {                        
                        this.btnKekhaithue.Visible = true;
                        this.btnKekhaithue.Enabled = true;
                        if (!tk_khue.Contains(str))
                        {
                            tk_khue.Add(str);
                        }
                    }

                    // Marks the grid as having data when any examined row has a non-empty,
                    // non-zero amount.
                    if (!(("".Equals(stiencuoi) || "0".Equals(stiencuoi))))
                    {
                        hasDataInDgr = true;
                    }
                }

                // The button survives only when some row has an amount and the form is adding or
                // editing. tbl_temp is cleared only when no tax account was found.
                if (this.btnKekhaithue.Visible)
                {
                    this.btnKekhaithue.Visible = hasDataInDgr;
                    if (this.strAction.Equals(""))
                    {
                        this.btnKekhaithue.Visible = false;
                    }
                }
                else
                {
                    frmKeKhaiThue.tbl_temp = null;
                }
            }
        }

        /// <summary>
        /// Takes a command string. "handler_event" re-enables this form and its detail grid, "save"
        /// calls saveData, and any other value does nothing.
        /// </summary>
        public void Call_CTKT_from_frmTHUE(string param)
        {
            switch (param)
            {
                case "handler_event":
                    // Acts only while frmCNCT_KT_loc is visible. It restores focus and selection
                    // to the current detail cell and clears the grid's cell-leave and cell-enter
                    // handling flags.
                    if (frmCNCT_KT_loc.Visible)
                    {
                        this.Enabled = true;
                        this.dgrDetail.Enabled = true;
                        ((Control)this.dgrDetail).Focus();
                        this.MinimizeBox = true;
                        ((DataGridView)this.dgrDetail).CurrentCell.Selected = true;
                        dgrDetail.booHandeCellLeave = false;
                        dgrDetail.booHandleOnCellEnter = false;
                    }
                    break;
                case "save":
                    this.saveData();
                    break;

            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container only when disposing managed resources, then
        /// lets the base form finish.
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
