/*
 * Manages the tax-declaration grid dgr_KKThue of a voucher form. It saves the grid's lines to
 * CTU_GTGT, checks the user's permissions and a trial-mode row limit, and builds the data for a
 * printed tax invoice. On save, checkBeforeSave drops blank rows, warns on a failed tax check and
 * calls save, which turns each row into a column-to-value Hashtable through addDataToHashtable and
 * writes it inside one transaction. The print button copies the grid's table twice through
 * Get_dataSource and fills the invoice header through GetDataParamToPrint, which totals the grid
 * with tongcong and thuesuat_0. The code shares the form state action, key1, IndexROW_Null and
 * arPR_KEY_del with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using IFS2008_Controls;
using System.Collections;
using IFS2008_DataAccess;
using IFS2008_Util;
using DANHMUC;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using KETOAN;
using System.Data;
using System.Globalization;
using NpgsqlTypes;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        #region "các hàm khác"

        /// <summary>
        /// Builds the column-to-value map for grid row i, used by save for both insert and update.
        /// Each cell is converted with ToString, so every cell read here needs a non-null Value.
        /// </summary>
        private Hashtable addDataToHashtable(int i)
        {
            Hashtable ht = new Hashtable();
            {
                ht = new Hashtable();
                ht.Add("SOHD_KH", dgr_KKThue["SOHD_KH", i].Value);
                if (!dgr_KKThue["NGAYHD_KH", i].Value.ToString().Equals(""))
                {
                    ht.Add("NGAYHD_KH", dgr_KKThue["NGAYHD_KH", i].Value);
                }
                else
                {
                    // An empty date cell stores the enum value NpgsqlDbType.Date in place of a
                    // date.
                    ht.Add("NGAYHD_KH", NpgsqlDbType.Date);
                }
                ht.Add("SERIE_VAT", dgr_KKThue["SERIE_VAT", i].Value);
                ht.Add("MA_DTPN", dgr_KKThue["MA_DTPN", i].Value);
                ht.Add("TEN_DTPN", dgr_KKThue["TEN_DTPN", i].Value);
                ht.Add("DIA_CHI", dgr_KKThue["DIA_CHI", i].Value);
                ht.Add("MA_THUE", dgr_KKThue["MA_THUE", i].Value);
                ht.Add("MASO_VAT", dgr_KKThue["MASO_VAT", i].Value);
                ht.Add("TEN_HHDV", dgr_KKThue["TEN_HHDV", i].Value);
                ht.Add("DVT", dgr_KKThue["DVT", i].Value);
                // The text "" and the exact text "0" both count as no value, so the column gets
                // the NpgsqlDbType.Numeric marker instead of a decimal. Text such as "0.00" is
                // still converted. Any other text goes through CSupportMethod.removeSepaNumber and
                // then Convert.ToDecimal, which throws if the text is not numeric.
                if (!dgr_KKThue["THUE_XUAT", i].Value.ToString().Equals("") && !dgr_KKThue["THUE_XUAT", i].Value.ToString().Equals("0"))
                {
                    ht.Add("THUE_XUAT", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["THUE_XUAT", i].Value.ToString())));
                }
                else
                {
                    ht.Add("THUE_XUAT", NpgsqlDbType.Numeric);
                }
                if (!dgr_KKThue["DON_GIA", i].Value.ToString().Equals("") && !dgr_KKThue["DON_GIA", i].Value.ToString().Equals("0"))
                {
                    ht.Add("DON_GIA", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DON_GIA", i].Value.ToString())));
                }
                else
                {
                    ht.Add("DON_GIA", NpgsqlDbType.Numeric);
                }
                if (!dgr_KKThue["SO_LUONG", i].Value.ToString().Equals("") && !dgr_KKThue["SO_LUONG", i].Value.ToString().Equals("0"))
                {
                    ht.Add("SO_LUONG", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["SO_LUONG", i].Value.ToString())));
                }
                else
                {
                    ht.Add("SO_LUONG", NpgsqlDbType.Numeric);
                }
                if (!dgr_KKThue["TIEN_HANG", i].Value.ToString().Equals("") && !dgr_KKThue["TIEN_HANG", i].Value.ToString().Equals("0"))
                {
                    ht.Add("TIEN_HANG", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_HANG", i].Value.ToString())));
                }
                else
                {
                    ht.Add("TIEN_HANG", NpgsqlDbType.Numeric);
                }
                if (!dgr_KKThue["TIEN_THUE", i].Value.ToString().Equals("") && !dgr_KKThue["TIEN_THUE", i].Value.ToString().Equals("0"))
                {
                    ht.Add("TIEN_THUE", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_THUE", i].Value.ToString())));
                }
                else
                {
                    ht.Add("TIEN_THUE", NpgsqlDbType.Numeric);
                }
                if (!dgr_KKThue["DSOCHUAVAT", i].Value.ToString().Equals("") && !dgr_KKThue["DSOCHUAVAT", i].Value.ToString().Equals("0"))
                {
                    ht.Add("DSOCHUAVAT", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DSOCHUAVAT", i].Value.ToString())));
                }
                else
                {
                    ht.Add("DSOCHUAVAT", NpgsqlDbType.Numeric);
                }
                ht.Add("MA_LHHDV", dgr_KKThue["MA_LHHDV", i].Value);

                // Copy always takes a fresh key, even when the row shows one, so the copied rows
                // never reuse the keys of their source voucher.
                if (!dgr_KKThue["PR_KEY", i].Value.ToString().Equals("") && action != ToolbarClick.Copy)
                {
                    ht.Add("PR_KEY", dgr_KKThue["PR_KEY", i].Value);
                }
                else
                {
                    // The new key comes from getprkey, once per row, so the rows of one
                    // uncommitted save get distinct keys.
                    ht.Add("PR_KEY", GetNextID("CTU_GTGT", "PR_KEY"));
                }
                // FR_KEY ties each line to the parent voucher key held in key1.
                ht.Add("FR_KEY", key1);
            }
            return ht;
        }
        /// <summary>
        /// Drops rows that carry no real data, warns when the tax check fails and then saves. The
        /// warning does not block the save, and the result of save is discarded.
        /// </summary>
        private void checkBeforeSave()
        {
            // The list is rebuilt on every call and emptied once the rows it marks have been
            // removed.
            IndexROW_Null = new List<string>();
            // When the declaration button is hidden, nothing is cleaned or saved.
            if (!btnKeKhaiThue.Visible) { return; }
            string temp = "";
            //Xoa tat ca nhung rows rong cua dataGridView
            for (int i = dgr_KKThue.Rows.Count - 1; i >= 0; i--)
            {
                temp = "";
                for (int j = dgr_KKThue.Columns.Count - 1; j >= 0; j--)
                {
                    if (!dgr_KKThue.Columns[j].Name.Equals("PR_KEY") && !dgr_KKThue.Columns[j].Name.Equals("FR_KEY") && !dgr_KKThue.Columns[j].Name.Equals("NGAYHD_KH") && !dgr_KKThue.Columns[j].Name.Equals("MA_DTPN") && !dgr_KKThue.Columns[j].Name.Equals("TEN_DTPN") && !dgr_KKThue.Columns[j].Name.Equals("SOHD_KH") && !dgr_KKThue.Columns[j].Name.Equals("SERIE_VAT") && !dgr_KKThue.Columns[j].Name.Equals("DIA_CHI") && !dgr_KKThue.Columns[j].Name.Equals("MASO_VAT"))
                    {
                        if (dgr_KKThue[j, i].Value != null && !dgr_KKThue[j, i].Value.ToString().Trim().Equals(""))
                        {
                            temp += "codulieu";
                        }
                    }
                }
                if (temp == "")
                {
                    IndexROW_Null.Add(i.ToString());
                }

            }
            // Grid row index i is used as the DataTable row index, so this needs the grid to show
            // the table's rows in their own order, with no sort or filter. Removing from the
            // bottom up keeps the lower indices valid while rows are deleted.
            DataTable dt = (DataTable)dgr_KKThue.DataSource;
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (IndexROW_Null.Contains(i.ToString()))
                {
                    dt.Rows.RemoveAt(i);
                }
            }
            // The list is empty from here on, so the IndexROW_Null test in save's Edit branch
            // excludes no row when save is reached through this method.
            IndexROW_Null.Clear();
            if (!checkTiengHang_TiengThue() && dt.Rows.Count > 0)
            {
                alert.showDialog("Bạn tính thuế không đúng\n ", alertStyle.Warning);
            }
            save();
        }
        /// <summary>
        /// Add and Copy insert every grid row. Edit updates rows that have a key, inserts rows
        /// without one and deletes the keys collected in arPR_KEY_del. The writes go in one
        /// transaction, so an error rolls them all back. It returns false for any other action or
        /// on an error.
        /// </summary>
        private bool save()
        {
            // The outer finally closes the connection on every path. Add/Copy errors are rolled
            // back in the inner catch, and Edit errors are rolled back in the outer one.
            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(frmParent.m_strCon);
            Npgsql.NpgsqlTransaction tran = null;
            try
            {
                if (action == ToolbarClick.Add || action == ToolbarClick.Copy)
                {
                    try
                    {
                        conn.Open();
                        tran = conn.BeginTransaction();
                        for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
                        {
                            Hashtable ht = addDataToHashtable(i);
                            m_updateData.Insert("CTU_GTGT", ht, conn, ref tran);
                        }
                        tran.Commit();

                        // The tab switch, the rebind from key1 and the button disable run only
                        // after a successful commit.
                        tabBottom.SelectedTab = tabGridMain;
                        binGridThueData(key1);
                        btnKeKhaiThue.Enabled = false;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // A committed transaction has no connection left and is not rolled back.
                        if (tran != null && tran.Connection != null) tran.Rollback();
                        WELTADOR.ExceptionHandler.Process(ex);
                        return false;
                    }
                }
                else if (action == ToolbarClick.Edit)
                {
                    conn.Open();
                    tran = conn.BeginTransaction();
                    // In Edit, a row with a PR_KEY is updated by that key and a row without one is
                    // inserted. addDataToHashtable still writes the old key into the map for
                    // updated rows.
                    Hashtable ht = new Hashtable();
                    String listPR_KEY_DEL = "";
                    for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
                    {
                        ht = addDataToHashtable(i);
                        if (!IndexROW_Null.Contains(i.ToString()))
                        {
                            if (!dgr_KKThue["PR_KEY", i].Value.ToString().Equals(""))
                            {
                                m_updateData.Update("CTU_GTGT", ht, " \"PR_KEY\" = " + dgr_KKThue["PR_KEY", i].Value + " ", conn, ref tran);
                            }
                            else
                            {
                                m_updateData.Insert("CTU_GTGT", ht, conn, ref tran);
                            }
                        }
                    }
                    // Joins the deleted keys as quoted literals with embedded quotes doubled. For
                    // example, keys 12 and 15 give '12','15' after the trailing comma is trimmed.
                    for (int i = 0; i < arPR_KEY_del.Count; i++)
                    {
                        listPR_KEY_DEL = listPR_KEY_DEL + "'" + arPR_KEY_del[i].ToString().Replace("'", "''") + "',";
                    }
                    listPR_KEY_DEL = listPR_KEY_DEL.Trim(',');
                    if (!listPR_KEY_DEL.Equals(""))
                    {
                        // The FR_KEY condition limits the delete to lines of the current voucher,
                        // even if a listed key belongs elsewhere.
                        m_updateData.Delete("CTU_GTGT", " \"PR_KEY\" in (" + listPR_KEY_DEL + ") and \"FR_KEY\" = " + key1 + " ", conn, ref tran);
                    }
                    tran.Commit();
                    btnKeKhaiThue.Enabled = false;
                    return true;
                }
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
            // Reached only when action is neither Add, Copy nor Edit.
            return false;

        }
        /// <summary>
        /// Deletes every CTU_GTGT line whose FR_KEY equals the given voucher id. It runs on the
        /// form's own connection and transaction fields, so it joins whatever transaction the form
        /// holds at that moment.
        /// </summary>
        private bool DeleteCTU_GTGT(object CTU_GTGT_ID)
        {
            string tablename = "CTU_GTGT";
            string strWhere = "\"FR_KEY\" = " + CTU_GTGT_ID;

            return m_updateData.Delete(tablename, strWhere, this.connection, ref this.transaction);
        }
        //Kiem tra xem tk no/co la tk thue khong
        private bool isTK_thue(string TK_NO, string TK_CO)
        {
            // Returns true only when the tax-account list is non-empty, the declaration button is
            // visible and either the debit or the credit account is in the list.
            if (tk_khue.Count > 0 && btnKeKhaiThue.Visible)
            {
                if (((tk_khue.Contains(TK_NO))) || (tk_khue.Contains(TK_CO)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Zero-pads each one-character part of a slash-separated date and returns the first two
        /// parts. For example, "5/3/2020" gives "05/03". Input with no slash, such as "5", fails on
        /// str[1], which shows the exception text in a dialog and returns "".
        /// </summary>
        public static string convertDate1(string str1)
        {
            string str2 = "";
            try
            {
                string[] str = str1.Split('/');
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].Length == 1)
                    {
                        str[i] = "0" + str[i];
                    }
                }
                str2 = str[0] + "/" + str[1];

            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.Error);
            }
            return str2;
        }

        /// <summary>
        /// Collects the PR_KEY values unquoted into an IN filter. For example, keys 3 and 7 give
        /// "PR_KEY" in (3,7). An empty table leaves the left grid as it was, because nothing is
        /// bound.
        /// </summary>
        public void loadDataToDgrLeft(DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow rVoucher in dt.Rows)
            {
                sb.AppendFormat("{0},", rVoucher["PR_KEY"]);
            }
            string keyIN = sb.ToString();
            if (!"".Equals(keyIN))
            {
                keyIN = keyIN.Trim(',');
                keyIN = string.Format(@"""PR_KEY"" in ({0})", keyIN);
                dgrLeft_Bind(GetCTKT2(keyIN));
            }
        }

        public void loadDataToDgrLeft(string key)
        {
            dgrLeft_Bind(GetCTKT(key));
        }
        private void editDgrLeft(DataTable dtDgrLeft)
        {
            dgrLeft_Bind(dtDgrLeft);
        }
        /// <summary>
        /// Returns true when another row may be entered. Outside the Full registration state, it
        /// counts all CTBL rows. At 99 the result is true, and at 100 or more it shows the
        /// trial-limit dialog and returns false. Full registration skips the query.
        /// </summary>
        private bool checkLimitedRows()
        {
            bool result = false;
            if (IFS2008_Controls.frmParent.eRegState != IFS2008_Controls.eunmRegState.Full)
            {
                string sqlCount = "SELECT COUNT('') FROM \"CTBL\"";
                DataTable dtCount = m_getData.GetDataTableBySql(sqlCount);
                int currentRows = Convert.ToInt32(dtCount.Rows[0][0].ToString());
                int limitedRows = 100;
                result = currentRows >= limitedRows ? true : false;
                if (result)
                {
                    alert.showDialog(string.Format("Bản dùng thử chỉ cho phép nhập tối đa {0} bản ghi. Bạn nên đăng ký bản quyền để tiếp tục sử dụng.", limitedRows), alertStyle.Error);
                }
            }
            return !result;
        }
        /// <summary>
        /// Returns the text before the first digit, or the whole string if it has no digit. For
        /// example, "ABC12" gives "ABC", "12" gives "" and "ABC" gives "ABC".
        /// </summary>
        private string splitString(string str)
        {
            string str2 = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (Char.IsDigit(str[i]))
                {
                    return str2;
                }
                str2 = str2 + str[i].ToString();
            }
            return str;
        }
        /// <summary>
        /// Returns true when the current action is NOT allowed. A permission row whose ADD is not
        /// "1" denies Add and Copy, and one whose EDIT is not "1" denies Edit. Any one form's row
        /// is enough, and no rows means false. The user id and the voucher type are quote-escaped
        /// into the SQL.
        /// </summary>
        private bool checkQuyenInAction()
        {
            string sql = " select b.\"FORMNAME\", max(\"POS_VIEW\") as \"VIEW\", max(\"POS_ADD\") as \"ADD\",max(\"POS_EDIT\") as \"EDIT\", max(\"POS_DEL\") as \"DEL\",max(\"POS_P1\") as \"P1\", max(\"POS_P2\") as \"P2\",max(\"POS_P3\") as \"P3\", max(\"POS_P4\") as \"P4\", max(\"POS_P5\") as \"P5\" from" +
                                "\"USER_POSGROUP\" a,\"POSONFORM_CTU\" b where a.\"POSGROUP_ID\"  = b.\"POSGROUP_ID\" and " +
                                " \"USER_ID\" = '" + IFS2008_Controls.frmParent.m_strUserID.Replace("'", "''") + "' and \"LOAI_CTU_CHA\" = '" + cbbLoaiCTU.SelectedText.Trim().Replace("'", "''") + "' group by b.\"FORMNAME\"";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            foreach (DataRow r in dt.Rows)
            {
                if (!r["ADD"].ToString().Equals("1"))
                {
                    if (action == ToolbarClick.Add || action == ToolbarClick.Copy)
                    {
                        return true;
                    }
                }
                if (!r["EDIT"].ToString().Equals("1"))
                {
                    if (action == ToolbarClick.Edit)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Applies toolbar permissions for voucher type MACTU, and only when startQuyen is set and
        /// a voucher type is chosen. The loaded table is stored in the shared
        /// frmParent.m_dtQuyen_CTU.
        /// </summary>
        private void phanquyen(string MACTU)
        {
            if (startQuyen && !cbbLoaiCTU.Text.Trim().Equals(""))
            {
                // Only Visible is restored here, so items hidden for an earlier voucher type come
                // back before the new rules apply.
                for (int i = 0; i < toolbar.Items.Count; i++)
                {
                    if (!toolbar.Items[i].Visible)
                    {
                        toolbar.Items[i].Visible = true;
                    }
                }
                string sql = " select b.\"FORMNAME\", max(\"POS_VIEW\") as \"VIEW\", max(\"POS_ADD\") as \"ADD\",max(\"POS_EDIT\") as \"EDIT\", max(\"POS_DEL\") as \"DEL\",max(\"POS_P1\") as \"P1\", max(\"POS_P2\") as \"P2\",max(\"POS_P3\") as \"P3\", max(\"POS_P4\") as \"P4\", max(\"POS_P5\") as \"P5\" from" +
                                    "\"USER_POSGROUP\" a,\"POSONFORM_CTU\" b where a.\"POSGROUP_ID\"  = b.\"POSGROUP_ID\" and " +
                                    " \"USER_ID\" = '" + IFS2008_Controls.frmParent.m_strUserID.Replace("'", "''") + "' and \"LOAI_CTU_CHA\" = '" + MACTU.Replace("'", "''") + "' group by b.\"FORMNAME\"";
                IFS2008_Controls.frmParent.m_dtQuyen_CTU = m_getData.GetDataTableBySql(sql);
                MaCTU_GOURP = MACTU;
                try
                {
                    // Only the permission row whose FORMNAME equals this form's Name is used.
                    DataRow[] rowsQuyen = IFS2008_Controls.frmParent.m_dtQuyen_CTU.Select("FORMNAME = '" + Name + "'");
                    if (rowsQuyen.Length != 0)
                    {
                        DataRow rQuyen = (DataRow)rowsQuyen.GetValue(0);
                        //Tác vụ toolbar
                        if (rQuyen.ItemArray.Length != 0)
                        {
                            for (int j = 0; j < toolbar.Items.Count; j++)
                            {
                                // An item's Tag names a permission column such as ADD or EDIT in
                                // the selected row.
                                if (toolbar.Items[j].Tag != null && toolbar.Items[j].Tag.ToString() != "")
                                {
                                    // The comparison uses the current culture's negative sign, the
                                    // same sign the stored value shows when converted to text. A
                                    // value of minus one hides the item and the item after it, and
                                    // a value of 0 only disables it. Both record the voucher type
                                    // in MaCTU_GOURPDenied. For the last item, j + 1 is out of
                                    // range and the exception is passed to the handler.
                                    if (rQuyen[toolbar.Items[j].Tag.ToString()].ToString().Equals(NumberFormatInfo.CurrentInfo.NegativeSign + "1"))
                                    {
                                        toolbar.Items[j].Enabled = false;
                                        toolbar.Items[j].Visible = false;
                                        toolbar.Items[j + 1].Visible = false;
                                        MaCTU_GOURPDenied = MaCTU_GOURP;
                                    }
                                    else if (rQuyen[toolbar.Items[j].Tag.ToString()].ToString().Equals("0"))
                                    {
                                        toolbar.Items[j].Enabled = false;
                                        MaCTU_GOURPDenied = MaCTU_GOURP;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex) { WELTADOR.ExceptionHandler.Process(ex); }
            }
            // The refresh button and its separator are hidden whether or not permissions were
            // applied.
            toolbar.tbbtnRefresh.Visible = false;
            toolbar.sepaRefresh.Visible = false;
        }
        #endregion
        #region "ketkethue"
        /// <summary>
        /// Opens the print browser with two copies of the grid data: GTGT flag 1 as the data as
        /// entered, and flag 0 with tax folded into price and amount.
        /// </summary>
        private void btnInKeKhaiThue_Click(object sender, EventArgs e)
        {
            if (dgr_KKThue.Rows.Count > 0)
            {
                frmBrow frm = new frmBrow();

                frm.m_dataGTGT = this.Get_dataSource(1);
                frm.m_dataGTTT = this.Get_dataSource(0);
                frm.objHoaDon = this.GetDataParamToPrint();
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Không có dữ liệu");
            }
        }
        /// <summary>
        /// Works on a copy of the grid's table, so the grid itself is never changed.
        /// </summary>
        private DataTable Get_dataSource(int GTGT)
        {
            DataTable dt = new DataTable();
            DataTable dtSourceRP = new DataTable();
            dt = ((DataTable)dgr_KKThue.DataSource).Copy();
            // For flag 0, the unit price becomes tax-inclusive and rounded to whole units, and the
            // line amount becomes amount plus tax. For example, DON_GIA 1000 at THUE_XUAT 10 gives
            // 1100, and TIEN_HANG 5000 with TIEN_THUE 500 gives 5500. Spaces are removed before
            // each conversion.
            if (GTGT == 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    decimal DON_GIA = 0;
                    if (dt.Rows[i]["DON_GIA"].ToString() != "")
                        DON_GIA = Convert.ToDecimal(dt.Rows[i]["DON_GIA"].ToString().Replace(" ", ""));
                    decimal THUE_XUAT = 0;
                    if (dt.Rows[i]["THUE_XUAT"].ToString() != "")
                        THUE_XUAT = Convert.ToDecimal(dt.Rows[i]["THUE_XUAT"].ToString().Replace(" ", ""));
                    dt.Rows[i]["DON_GIA"] = decimal.Round(DON_GIA * (1 + THUE_XUAT / 100), 0);
                    decimal TIEN_HANG = 0;
                    if (dt.Rows[i]["TIEN_HANG"].ToString() != "")
                        TIEN_HANG = Convert.ToDecimal(dt.Rows[i]["TIEN_HANG"].ToString().Replace(" ", ""));
                    decimal TIEN_THUE = 0;
                    if (dt.Rows[i]["TIEN_THUE"].ToString() != "")
                        TIEN_THUE = Convert.ToDecimal(dt.Rows[i]["TIEN_THUE"].ToString().Replace(" ", ""));

                    dt.Rows[i]["TIEN_HANG"] = TIEN_HANG + TIEN_THUE;
                }
            }
            // Pads the table with empty rows up to 9 rows for flag 0 or 8 rows otherwise. A table
            // that already has at least that many rows is left as is.
            if (dt.Rows.Count < 10)
            {
                if (GTGT == 0)
                {
                    for (int j = dt.Rows.Count; j < 9; j++)
                    {
                        dt.Rows.Add(dt.NewRow());
                    }
                }
                else
                {
                    for (int j = dt.Rows.Count; j < 8; j++)
                    {
                        dt.Rows.Add(dt.NewRow());
                    }
                }
            }
            double sum = 0;
            // Padding rows hold DBNull, so they are skipped. Every other amount, price and
            // quantity is rewritten as text in the grid's number format.
            foreach (DataRow row in dt.Rows)
            {

                if (row["TIEN_HANG"] != null && row["TIEN_HANG"] != DBNull.Value)
                {
                    string temp = row["TIEN_HANG"].ToString();
                    try
                    {
                        sum += Convert.ToDouble(temp);
                    }
                    catch { }
                    row["TIEN_HANG"] = dgr_KKThue.NumberFormat(temp);
                }
                if (row["DON_GIA"] != null && row["DON_GIA"] != DBNull.Value)
                {
                    string temp = row["DON_GIA"].ToString();
                    try { sum += Convert.ToDouble(temp); }
                    catch { }
                    row["DON_GIA"] = dgr_KKThue.NumberFormat(temp);
                }
                if (row["SO_LUONG"] != null && row["SO_LUONG"] != DBNull.Value)
                {
                    string temp = row["SO_LUONG"].ToString();
                    try
                    {
                        sum += Convert.ToDouble(temp);
                    }
                    catch { }
                    row["SO_LUONG"] = dgr_KKThue.NumberFormat(temp);
                }
            }
            return dt;
        }
        /// <summary>
        /// Fills the invoice header. The buyer comes from DM_DTPN in the company database, using
        /// the first grid row's MA_DTPN. The seller comes from DONVI in the system database, using
        /// the current unit code.
        /// </summary>
        private InHoaDonThue GetDataParamToPrint()
        {
            InHoaDonThue objRp = new InHoaDonThue();
            DataTable dt = new DataTable();
            string MA = dgr_KKThue["MA_DTPN", 0].Value.ToString();
            m_getSysData = new CGetData(IFS2008_Controls.frmParent.m_strCon);
            dt = m_getSysData.GetDataTableBySql("SELECT * FROM \"DM_DTPN\" where \"MA_DTPN\" ='" + MA.Replace("'", "''") + "'");
            // An unknown buyer code leaves TEN_DV and SOTK_2 unset.
            if (dt.Rows.Count > 0)
            {
                objRp.TEN_DV = dt.Rows[0]["TEN_DONVI"].ToString();
                objRp.SOTK_2 = dt.Rows[0]["SO_TAIKHOAN"].ToString();
            }
            string strDV = IFS2008_Controls.frmParent.m_strMaDV;
            // From here, the m_getSysData field points at the system database and stays that way
            // after the method returns.
            m_getSysData = new CGetData(IFS2008_Controls.frmParent.m_strConDBSYS);
            DataTable dt2 = new DataTable();
            dt2 = m_getSysData.GetDataTableBySql("SELECT * FROM \"DONVI\" where \"MA_DONVI\" ='" + strDV.Replace("'", "''") + "'");

            objRp.CTLien = "Liên 1: Lưu";
            // Reads row 0 without a check, so a DONVI row must exist for the current unit code.
            objRp.DIACHI = dt2.Rows[0]["DIACHI"].ToString();
            objRp.DONVI = dt2.Rows[0]["TEN_DONVI"].ToString();
            objRp.DIENTHOAI = dt2.Rows[0]["SO_DT"].ToString();
            objRp.SoTK = dt2.Rows[0]["TK_NGANSACH_KB"].ToString();

            int THUESUAT = 0;
            try
            {
                THUESUAT = Convert.ToInt16(dgr_KKThue["THUE_XUAT", 0].Value);
            }
            catch { }
            // Grand total = sum of amounts + sum of taxes. For example, 5000 + 500 = 5500, and
            // that figure is also spelled out in words.
            decimal TongCong = tongcong();
            decimal TienThue = thuesuat_0();
            decimal TongThanhToan = TongCong + TienThue;
            double sum = 0;
            string temp = TongCong.ToString();
            try
            {
                sum += Convert.ToDouble(temp);
            }
            catch
            {
            }
            objRp.TongCong = dgr_KKThue.NumberFormat(temp);
            temp = TienThue.ToString();
            try
            {
                sum += Convert.ToDouble(temp);
            }
            catch
            {
            }
            objRp.TienThue = dgr_KKThue.NumberFormat(temp);
            temp = TongThanhToan.ToString();
            try
            {
                sum += Convert.ToDouble(temp);
            }
            catch
            {

            }
            objRp.TongThanhToan = dgr_KKThue.NumberFormat(temp);
            // The tax rate and invoice number come from the first grid row only.
            objRp.ThueSuat = dgr_KKThue["THUE_XUAT", 0].Value.ToString() + "%";
            objRp.SoHD = dgr_KKThue["SERIE_VAT", 0].Value.ToString();
            objRp.NgayThang = "Ngày " + txtNgayCTU.Date.ToString() + " tháng " + txtNgayCTU.Month.ToString() + " năm " + txtNgayCTU.Year.ToString();
            string chu = "";
            objRp.TONGTIENCHU = Dichso.dichso(ref chu, TongThanhToan.ToString());
            // Splits the seller's tax code into 14 single-character fields. A shorter code leaves
            // the remaining fields empty, and characters after the 14th are not used. For example,
            // "123" fills MS11 to MS13 and leaves MS14 to MS114 as "".
            string masothue = dt2.Rows[0]["MASOTHUE_VAT"].ToString();
            objRp.MS11 = masothue.Length >= 1 ? masothue[0].ToString() : "";
            objRp.MS12 = masothue.Length >= 2 ? masothue[1].ToString() : "";
            objRp.MS13 = masothue.Length >= 3 ? masothue[2].ToString() : "";
            objRp.MS14 = masothue.Length >= 4 ? masothue[3].ToString() : "";
            objRp.MS15 = masothue.Length >= 5 ? masothue[4].ToString() : "";
            objRp.MS16 = masothue.Length >= 6 ? masothue[5].ToString() : "";
            objRp.MS17 = masothue.Length >= 7 ? masothue[6].ToString() : "";
            objRp.MS18 = masothue.Length >= 8 ? masothue[7].ToString() : "";
            objRp.MS19 = masothue.Length >= 9 ? masothue[8].ToString() : "";
            objRp.MS110 = masothue.Length >= 10 ? masothue[9].ToString() : "";
            objRp.MS111 = masothue.Length >= 11 ? masothue[10].ToString() : "";
            objRp.MS112 = masothue.Length >= 12 ? masothue[11].ToString() : "";
            objRp.MS113 = masothue.Length >= 13 ? masothue[12].ToString() : "";
            objRp.MS114 = masothue.Length >= 14 ? masothue[13].ToString() : "";

            // Splits the buyer's tax code, taken from the first grid row, the same way.
            string masothue2 = dgr_KKThue["MASO_VAT", 0].Value.ToString();
            objRp.MS21 = masothue2.Length >= 1 ? masothue2[0].ToString() : "";
            objRp.MS22 = masothue2.Length >= 2 ? masothue2[1].ToString() : "";
            objRp.MS23 = masothue2.Length >= 3 ? masothue2[2].ToString() : "";
            objRp.MS24 = masothue2.Length >= 4 ? masothue2[3].ToString() : "";
            objRp.MS25 = masothue2.Length >= 5 ? masothue2[4].ToString() : "";
            objRp.MS26 = masothue2.Length >= 6 ? masothue2[5].ToString() : "";
            objRp.MS27 = masothue2.Length >= 7 ? masothue2[6].ToString() : "";
            objRp.MS28 = masothue2.Length >= 8 ? masothue2[7].ToString() : "";
            objRp.MS29 = masothue2.Length >= 9 ? masothue2[8].ToString() : "";
            objRp.MS210 = masothue2.Length >= 10 ? masothue2[9].ToString() : "";
            objRp.MS211 = masothue2.Length >= 11 ? masothue2[10].ToString() : "";
            objRp.MS212 = masothue2.Length >= 12 ? masothue2[11].ToString() : "";
            objRp.MS213 = masothue2.Length >= 13 ? masothue2[12].ToString() : "";
            objRp.MS214 = masothue2.Length >= 14 ? masothue2[13].ToString() : "";
            return objRp;
        }
        /// <summary>
        /// Sums TIEN_HANG over all grid rows, skipping empty cells. Spaces are removed and
        /// decimal.Parse uses the current culture.
        /// </summary>
        private decimal tongcong()
        {
            decimal TC = 0;
            for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
            {
                if (dgr_KKThue["TIEN_HANG", i].Value.ToString() != "")
                    TC += decimal.Parse(dgr_KKThue["TIEN_HANG", i].Value.ToString().Replace(" ", ""));
            }
            return TC;
        }
        /// <summary>
        /// Sums the TIEN_THUE tax amounts over all grid rows, parsed the same way as in tongcong.
        /// </summary>
        private decimal thuesuat_0()
        {
            decimal tt0 = 0;
            for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
            {
                if (dgr_KKThue["TIEN_THUE", i].Value.ToString() != "")
                    tt0 += decimal.Parse(dgr_KKThue["TIEN_THUE", i].Value.ToString().Replace(" ", ""));
            }
            return tt0;
        }

        /// <summary>
        /// Shows the DTTH combo on both the left and the right catalog controls and copies the
        /// chosen text into each.
        /// </summary>
        private void cbbMA_DTTH_selectedIndexChange(object sender, EventArgs e)
        {
            ucTK_MaDM_Left.cbbDTTH.Visible = true;
            ucTK_MaDM_Right.cbbDTTH.Visible = true;
            ucTK_MaDM_Left.cbbDTTH.Text = cbbMA_DTTH.SelectedText;
            ucTK_MaDM_Right.cbbDTTH.Text = cbbMA_DTTH.SelectedText;
        }
        #endregion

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
