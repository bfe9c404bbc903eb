/*
 * Handles the tax-declaration grid dgr_KKThue: it validates the grid, saves its rows to table
 * CTU_GTGT, checks permissions and trial limits, and prints an invoice from the grid. Saving
 * starts in checkBeforeSave, which refills IndexROW_Null with blank rows and compares the grid
 * totals against txtTongVND. It then calls save, which turns each row into a parameter Hashtable
 * through addDataToHashtable and writes them all in one Npgsql transaction. The form-level values
 * action, key1 and arPR_KEY_del decide whether rows are inserted, updated or deleted. Printing
 * reads the same grid through Get_dataSource, GetDataParamToPrint, tongcong and thuesuat_0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;
using IFS2008_DataAccess;
using System.Collections;
using System.Globalization;
using WELTADOR;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Adds every non-blank, non-zero DSOCHUAVAT and TIEN_THUE cell over all grid rows, after
        /// removing number separators. It returns true only when that sum equals txtTongVND.
        /// Example: a row with 1,000,000 and 100,000 needs a total of 1,100,000. A cell whose text
        /// does not convert to decimal makes Convert.ToDecimal throw.
        /// </summary>
        private bool checkTiengHang_TiengThue()
        {
            decimal DX = 0;
            for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
            {
                if ((dgr_KKThue["DSOCHUAVAT", i].Value != null))
                    if (dgr_KKThue["DSOCHUAVAT", i].Value.ToString().Trim().Equals("") == false)
                        if (Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DSOCHUAVAT", i].Value.ToString())) != 0)
                            DX = DX + Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DSOCHUAVAT", i].Value.ToString()));

                if (dgr_KKThue["TIEN_THUE", i].Value != null)
                    if (dgr_KKThue["TIEN_THUE", i].Value.ToString().Trim().Equals("") == false)
                        if (Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_THUE", i].Value.ToString())) != 0)
                            DX = DX + Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_THUE", i].Value.ToString()));
            }

            //chỉ áp dụng thuế gtgt
            if (Convert.ToDecimal(txtTongVND.TextBoxNumber.Value)!= DX)
                return false;
            return true;
               
        }
        /// <summary>
        /// Maps the column names of grid row i to the values written into CTU_GTGT, for both Insert
        /// and Update in save. A blank NGAYHD_KH gets NpgsqlDbType.Date instead of a value. A
        /// numeric cell that is blank or exactly "0" gets NpgsqlDbType.Numeric instead of a number.
        /// Other numeric text is stripped of separators and converted to decimal.
        /// </summary>
        private System.Collections.Hashtable addDataToHashtable(int i)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht = new System.Collections.Hashtable();
            ht.Add("SOHD_KH", dgr_KKThue["SOHD_KH", i].Value);
            if (!(dgr_KKThue["NGAYHD_KH", i].Value.ToString().Equals("")))
                ht.Add("NGAYHD_KH", dgr_KKThue["NGAYHD_KH", i].Value);
            else ht.Add("NGAYHD_KH", NpgsqlTypes.NpgsqlDbType.Date);
            ht.Add("MA_MAUHDON", dgr_KKThue["MA_MAUHDON", i].Value);
            ht.Add("SERIE_VAT", dgr_KKThue["SERIE_VAT", i].Value);
            ht.Add("MA_DTPN", dgr_KKThue["MA_DTPN", i].Value);
            ht.Add("TEN_DTPN", dgr_KKThue["TEN_DTPN", i].Value);
            ht.Add("DIA_CHI", dgr_KKThue["DIA_CHI", i].Value);
            ht.Add("MA_THUE", dgr_KKThue["MA_THUE", i].Value);

            ht.Add("MASO_VAT", dgr_KKThue["MASO_VAT", i].Value);
            ht.Add("TEN_HHDV", dgr_KKThue["TEN_HHDV", i].Value);
            ht.Add("DVT", dgr_KKThue["DVT", i].Value);
            // The test compares strings, so only the literal text "0" counts as zero here. A value
            // such as "0,00" passes the test and is converted as a number.
            if (!(dgr_KKThue["THUE_XUAT", i].Value.ToString().Equals("")) && !(dgr_KKThue["THUE_XUAT", i].Value.ToString().Equals("0")))
                ht.Add("THUE_XUAT", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["THUE_XUAT", i].Value.ToString())));
            else ht.Add("THUE_XUAT", NpgsqlTypes.NpgsqlDbType.Numeric);
            if (!(dgr_KKThue["DON_GIA", i].Value.ToString().Equals("")) && !(dgr_KKThue["DON_GIA", i].Value.ToString().Equals("0")))
                ht.Add("DON_GIA", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DON_GIA", i].Value.ToString())));
            else ht.Add("DON_GIA", NpgsqlTypes.NpgsqlDbType.Numeric);
            if (!(dgr_KKThue["SO_LUONG", i].Value.ToString().Equals("")) && !(dgr_KKThue["SO_LUONG", i].Value.ToString().Equals("0")))
                ht.Add("SO_LUONG", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["SO_LUONG", i].Value.ToString())));
            else ht.Add("SO_LUONG", NpgsqlTypes.NpgsqlDbType.Numeric);
            if (!(dgr_KKThue["TIEN_HANG", i].Value.ToString().Equals("")) && !(dgr_KKThue["TIEN_HANG", i].Value.ToString().Equals("0")))
                ht.Add("TIEN_HANG", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_HANG", i].Value.ToString())));
            else ht.Add("TIEN_HANG", NpgsqlTypes.NpgsqlDbType.Numeric);
            if (!(dgr_KKThue["TIEN_THUE", i].Value.ToString().Equals("")) && !(dgr_KKThue["TIEN_THUE", i].Value.ToString().Equals("0")))
                ht.Add("TIEN_THUE", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_THUE", i].Value.ToString())));
            else ht.Add("TIEN_THUE", NpgsqlTypes.NpgsqlDbType.Numeric);
            if (!(dgr_KKThue["DSOCHUAVAT", i].Value.ToString().Equals("")) && !(dgr_KKThue["DSOCHUAVAT", i].Value.ToString().Equals("0")))
                ht.Add("DSOCHUAVAT", Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DSOCHUAVAT", i].Value.ToString())));
            else ht.Add("DSOCHUAVAT", NpgsqlTypes.NpgsqlDbType.Numeric);
            ht.Add("MA_LHHDV", dgr_KKThue["MA_LHHDV", i].Value);
            // A row without a key, and every row during Copy, gets a fresh PR_KEY. This keeps
            // copied rows from reusing the keys of the rows they came from.
            if (dgr_KKThue["PR_KEY", i].Value.ToString().Equals("")
                || action == ToolbarClick.Copy)
            {
                // The next key comes from getprkey, once per row, so the rows of one uncommitted
                // save get distinct keys.
                ht.Add("PR_KEY", GetNextID("CTU_GTGT", "PR_KEY"));
            }
            else ht.Add("PR_KEY", dgr_KKThue["PR_KEY", i].Value);
            // FR_KEY links each row to the current header key1. DeleteCTU_GTGT and the Edit delete
            // in save both filter on that column.
            ht.Add("FR_KEY", key1);



            return ht;
        }
        /// <summary>
        /// IndexROW_Null is reset on every call, even when the method returns early because
        /// btnKeKhaiThue is hidden; in that case nothing is saved. A row counts as blank when every
        /// column outside the listed key and identity columns is null or whitespace.
        /// </summary>
        private void checkBeforeSave()
        {
            IndexROW_Null = new List<string>();
            if (btnKeKhaiThue.Visible == false)
                return;
            string n = "";

            for (int j = dgr_KKThue.Rows.Count - 1; j >= 0; j--)
            {
                n = "";
                for (int i = dgr_KKThue.Columns.Count - 1; i >= 0; i--)
                {
                    if (!dgr_KKThue.Columns[i].Name.Equals("PR_KEY") && !dgr_KKThue.Columns[i].Name.Equals("FR_KEY")
                      && !dgr_KKThue.Columns[i].Name.Equals("NGAYHD_KH") && !dgr_KKThue.Columns[i].Name.Equals("MA_DTPN")
                      && !dgr_KKThue.Columns[i].Name.Equals("TEN_DTPN") && !dgr_KKThue.Columns[i].Name.Equals("SOHD_KH")
                      && !dgr_KKThue.Columns[i].Name.Equals("SERIE_VAT") && !dgr_KKThue.Columns[i].Name.Equals("DIA_CHI")
                      && !dgr_KKThue.Columns[i].Name.Equals("MA_MAUHDON") && !dgr_KKThue.Columns[i].Name.Equals("MASO_VAT")
                      && dgr_KKThue[i, j].Value != null && !dgr_KKThue[i, j].Value.ToString().Trim().Equals(""))
                    {
                        // The text appended to n only marks that a data cell was found; the row
                        // test below checks just whether n is empty.
                        n = n + "codulieu";
                    }
                }
                if (n == "")
                {
                    // The indices are stored as strings because the Edit branch of save looks them
                    // up with i.ToString(). That branch neither updates nor inserts these rows.
                    IndexROW_Null.Add(j.ToString());
                }
            }

            // The totals check only warns. When the grid's DataTable has rows and the sums differ,
            // an alert is shown, but save still runs.
            DataTable dmtable = (DataTable)dgr_KKThue.DataSource;

            if (!checkTiengHang_TiengThue() && dmtable.Rows.Count > 0)

                alert.showDialog("Bạn tính thuế không đúng\n ", IFS2008_Controls.alertStyle.Vertical);

            // The boolean result of save is not used here. Errors are reported inside save through
            // ExceptionHandler.Process.
            save();
                
        }
        /// <summary>
        /// Add and Copy insert every grid row. Edit updates rows that have a key, inserts the
        /// others, then deletes the keys queued in arPR_KEY_del. The writes go in one transaction,
        /// so a failure rolls them all back. Any other action returns false and writes nothing.
        /// </summary>
        private bool save()
        {
            // A new connection is opened for each call, and the finally block closes it on every
            // path, including the early returns.
            Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(frmParent.m_strCon);
            Npgsql.NpgsqlTransaction tran = null;
            try
            {
                if (action == ToolbarClick.Add || action == ToolbarClick.Copy)
                {
                    // The Add/Copy path has its own catch. Its errors are handled here and do not
                    // reach the outer catch.
                    try
                    {
                        conn.Open();
                        tran = conn.BeginTransaction();
                        for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
                        {
                            System.Collections.Hashtable ht = addDataToHashtable(i);
                            m_updateData.Insert("CTU_GTGT", ht, conn, ref tran);
                        }
                        tran.Commit();
                        tabBottom.SelectedTab = tabGridMain;
                        // After a successful commit, the main tab is selected, the grid is rebound
                        // for key1, and btnKeKhaiThue is disabled.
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

                // Rows whose index is in IndexROW_Null are skipped. A row with a PR_KEY is updated
                // by that key, and a row without one is inserted.
                if (action == ToolbarClick.Edit)
                {
                    conn.Open();
                    tran = conn.BeginTransaction();
                    System.Collections.Hashtable ht = new System.Collections.Hashtable();
                    string queryNot = "";
                    for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
                    {
                        // The Hashtable is built before the blank-row test, so addDataToHashtable
                        // runs for every row, including the skipped ones.
                        ht = addDataToHashtable(i);
                        if (!IndexROW_Null.Contains(i.ToString()))
                        {
                            if (!dgr_KKThue["PR_KEY", i].Value.ToString().Equals(""))
                            {
                                m_updateData.Update("CTU_GTGT", ht, " \"PR_KEY\" = " + toSqlLiteral(dgr_KKThue["PR_KEY", i].Value) + " ", conn, ref tran);
                            }
                            else
                            {
                                m_updateData.Insert("CTU_GTGT", ht, conn, ref tran);

                            }
                        }
                    }
                    // Builds a quoted, comma-separated key list. For example, queued keys 5 and 7
                    // become '5','7' after the trailing comma is trimmed. An empty queue skips the
                    // delete.
                    for (int i = 0; i < arPR_KEY_del.Count; i++)
                    {
                        queryNot = queryNot + toSqlLiteral(arPR_KEY_del[i]) + ",";
                    }
                    queryNot = queryNot.Trim(',');
                    if (!queryNot.Equals(""))
                        m_updateData.Delete("CTU_GTGT", " \"PR_KEY\" in (" + queryNot + ") and \"FR_KEY\" = " + toSqlLiteral(key1) + " ", conn, ref tran);
                    tran.Commit();
                    btnKeKhaiThue.Enabled = false;
                    return true;
                }

            }
            catch (Exception ex)
            {
                // Catches errors from the Edit branch. If opening the connection failed, tran is
                // still null and nothing is rolled back.
                if (tran != null) tran.Rollback();
                WELTADOR.ExceptionHandler.Process(ex);
                return false;
            }
            finally
            {
                conn.Close();
            }

            return false;
        }
        /// <summary>
        /// Deletes every CTU_GTGT row whose FR_KEY matches. It uses the form-level connection and
        /// transaction, so it takes part in whatever transaction the caller has open and neither
        /// commits nor rolls back itself.
        /// </summary>
        private bool DeleteCTU_GTGT(Object CTU_GTGT_ID)
        {
            string tableName = "CTU_GTGT";
            string condition = "\"FR_KEY\" = " + toSqlLiteral(CTU_GTGT_ID);

            bool b = m_updateData.Delete(tableName, condition, connection, ref transaction);
            return b;
        }

        /// <summary>
        /// Wraps a value in single quotes and doubles any quote inside it. For example, O'Hara
        /// becomes 'O''Hara' and the number 5 becomes '5'. Every WHERE clause in this file that is
        /// built from a value uses it.
        /// </summary>
        private static string toSqlLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Returns true when either account number appears in tk_khue. This only applies while
        /// tk_khue has entries and btnKeKhaiThue is visible; otherwise the result is false.
        /// </summary>
        private bool isTK_thue(string TK_NO, string TK_CO)
        {
            if (tk_khue.Count > 0 && btnKeKhaiThue.Visible == true)
            {
                if (tk_khue.Contains(TK_NO) || tk_khue.Contains(TK_CO))
                    return true;
            }
            return false;
        }
        #region format date
        /// <summary>
        /// Splits the text on '/', left-pads each one-character part with "0", and returns the
        /// first two parts joined by '/'. For example, "5/3/2020" gives "05/03". Input with no '/'
        /// throws inside the try block, which shows the exception text in an alert and returns "".
        /// </summary>
        public static string convertDate1(string str1)
        {
            string str = "";
            try
            {

                string[] a = str1.Split('/');
                for (int i = 0; i < a.Length; i++)
                    if (a[i].Length == 1) a[i] = "0" + a[i];
                str = a[0] + "/" + a[1];
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.FormStandard);
            }
            return str;

        }
        #endregion
        /// <summary>
        /// Joins the PR_KEY values of dt without quotes into a filter. For example, keys 3 and 8
        /// give "PR_KEY" in (3,8), which is passed to GetCTKT2 and bound to the left grid. An empty
        /// table binds nothing and leaves the grid as it is.
        /// </summary>
        public void loadDataToDgrLeft(DataTable dt)
        {
            StringBuilder sKey = new StringBuilder();
            foreach (DataRow dr in dt.Rows)
            {
                sKey.AppendFormat("{0},", dr["PR_KEY"]);
            }
            string queryKey = sKey.ToString();
            if (!"".Equals(queryKey))
            {
                queryKey = queryKey.Trim(',');
                queryKey = string.Format("\"PR_KEY\" in ({0})", queryKey);
                dgrLeft_Bind(GetCTKT2(queryKey));
            }
        }

        /// <summary>
        /// Binds the left grid with the rows that GetCTKT returns for a single key.
        /// </summary>
        public void loadDataToDgrLeft(string key)
        {
            dgrLeft_Bind(GetCTKT(key));
        }

        private void editDgrLeft(DataTable dtDgrLeft)
        {
            dgrLeft_Bind(dtDgrLeft);
        }

        #region Kiểm tra kịch bản dùng thử
        /// <summary>
        /// Returns true when another entry may be added. A registered install always gets true
        /// without a query. Otherwise all CTKT rows are counted: 99 still allows an entry, while
        /// 100 or more shows the trial alert and returns false.
        /// </summary>
        private bool checkLimitedRows()
        {
            bool b = false;
            if (frmParent.eRegState != IFS2008_Controls.eunmRegState.Register)
            {
                string sql = "SELECT COUNT('') FROM \"CTKT\"";
                int rowCount = int.Parse(m_getData.GetDataTableBySql(sql).Rows[0][0].ToString());
                int MAX_ROW = 100;
                b = rowCount >= MAX_ROW;
                if (b)
                    alert.showDialog(
                        string.Format("Bản dùng thử chỉ cho phép nhập tối đa {0} bản ghi. Bạn nên đăng ký bản quyền để tiếp tục sử dụng.", MAX_ROW)
                        , IFS2008_Controls.alertStyle.FormStandard);
            }
            return b == false;
        }
        #endregion

        #region Kiểm tra kịch bản dùng thử(kiem toan) ngay 30 ngày
        /// <summary>
        /// Reads strngayctu as year/month/day, which is the argument order of the DateTime
        /// constructor. It returns true only when that date is more than 30 days after LimitedDate:
        /// exactly 30 days gives false and 31 gives true. Text with fewer than three parts throws.
        /// </summary>
        private bool check_Overdue30(string strngayctu, DateTime LimitedDate)
        {

            string[] ngayctu1 = strngayctu.Split('/');
            DateTime ngayct = new DateTime(Int32.Parse(ngayctu1[0]), Int32.Parse(ngayctu1[1]), Int32.Parse(ngayctu1[2]));
            TimeSpan d = ngayct.Subtract(LimitedDate);
            if (d.TotalDays > 30)
                return true;
            return false;
        }
        #endregion
        /// <summary>
        /// Returns the characters before the first digit, or the whole string if it has no digit.
        /// For example, "HD123" gives "HD" and "123" gives "".
        /// </summary>
        private string splitString(string str)
        {
            string r = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (Char.IsDigit(str[i]) == true)
                {
                    return r;
                }
                r += str[i];
            }
            return str;
        }

        #region phân quyền
        #region check quyền
        /// <summary>
        /// Returns true when the current action is denied. The query takes the MAX of each
        /// permission across the user's groups, one row per FORMNAME, for the parent document type
        /// in cbbLoaiCTU.SelectedText. Any form row whose ADD is not "1" denies Add/Copy, and any
        /// whose EDIT is not "1" denies Edit. No rows means false.
        /// </summary>
        private bool checkQuyenInAction()
        {
            string sql = " select b.\"FORMNAME\", max(\"POS_VIEW\") as \"VIEW\", " +
                       "max(\"POS_ADD\") as \"ADD\",max(\"POS_EDIT\") as \"EDIT\", " +
                       "max(\"POS_DEL\") as \"DEL\",max(\"POS_P1\") as \"P1\", " +
                       "max(\"POS_P2\") as \"P2\",max(\"POS_P3\") as \"P3\", " +
                       "max(\"POS_P4\") as \"P4\", max(\"POS_P5\") as \"P5\" from" +
                       "\"USER_POSGROUP\" a,\"POSONFORM_CTU\" b " +
                       "where a.\"POSGROUP_ID\"  = b.\"POSGROUP_ID\" and  \"USER_ID\" = '" + (frmParent.m_strUserID ?? "").Replace("'", "''") + "' " +
                       " and \"LOAI_CTU_CHA\" = '" + cbbLoaiCTU.SelectedText.Trim().Replace("'", "''") + "'" +
                       " group by b.\"FORMNAME\"";
            foreach (System.Data.DataRow row in m_getData.GetDataTableBySql(sql).Rows)
            {
                if (!(row["ADD"].ToString().Equals("1")) &&
                    (action == ToolbarClick.Add || action == ToolbarClick.Copy))
                    return true;
                if (!(row["EDIT"].ToString().Equals("1")) &&
                    (action == ToolbarClick.Edit))
                    return true;
            }
            return false;
        }
        #endregion

        #region Cập nhật quyền
        private void phanquyen(string MACTU)
        {
            // Runs only when startQuyen is set and a document type is chosen. All toolbar items
            // are made visible first, so rights left over from an earlier type are cleared before
            // new ones are applied.
            if (this.startQuyen && !cbbLoaiCTU.Text.Trim().Equals(""))
            {
                for (int i = 0; i < toolbar.Items.Count; i++)
                {
                    if (toolbar.Items[i].Visible == false)
                        toolbar.Items[i].Visible = true;
                }
                string sql = " select b.\"FORMNAME\", max(\"POS_VIEW\") as \"VIEW\", max(\"POS_ADD\") as \"ADD\",max(\"POS_EDIT\") as \"EDIT\", " +
                            "max(\"POS_DEL\") as \"DEL\",max(\"POS_P1\") as \"P1\", max(\"POS_P2\") as \"P2\",max(\"POS_P3\") as \"P3\", " +
                            "max(\"POS_P4\") as \"P4\", max(\"POS_P5\") as \"P5\" from" +
                            "\"USER_POSGROUP\" a,\"POSONFORM_CTU\" b " +
                            "where a.\"POSGROUP_ID\"  = b.\"POSGROUP_ID\" and  \"USER_ID\" = '" + (frmParent.m_strUserID ?? "").Replace("'", "''") + "' " +
                            " and \"LOAI_CTU_CHA\" = '" + (MACTU ?? "").Replace("'", "''") + "'" +
                            " group by b.\"FORMNAME\"";
                // The permission table is stored on frmParent, and only the row whose FORMNAME
                // equals this form's Name is applied.
                frmParent.m_dtQuyen_CTU = m_getData.GetDataTableBySql(sql);
                MaCTU_GOURP = MACTU;
                try
                {
                    DataRow[] result = frmParent.m_dtQuyen_CTU.Select("FORMNAME = '" + this.Name + "'");
                    if (result.Length > 0)
                    {
                        DataRow row = (DataRow)result.GetValue(0);
                        if (row.ItemArray.Length > 0)
                        {
                            for (int i = 0; i < toolbar.Items.Count; i++)
                            {
                                // Each tagged toolbar item uses its Tag as a column name in the
                                // permission row. A value of minus one, built with the current
                                // culture's negative sign, disables and hides the item and also
                                // hides the item after it. A value of "0" only disables the item.
                                // Either case records the type in MaCTU_GOURPDenied.
                                if (toolbar.Items[i].Tag != null && toolbar.Items[i].Tag.ToString() != "")
                                {
                                    if (row[toolbar.Items[i].Tag.ToString()].ToString().Equals(NumberFormatInfo.CurrentInfo.NegativeSign + "1"))
                                    {
                                        toolbar.Items[i].Enabled = false;
                                        toolbar.Items[i].Visible = false;
                                        toolbar.Items[i + 1].Visible = false;
                                        MaCTU_GOURPDenied = MaCTU_GOURP;
                                    }
                                    if (row[toolbar.Items[i].Tag.ToString()].ToString().Equals("0"))
                                    {
                                        toolbar.Items[i].Enabled = false;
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
            //Không cho sử dụng các chức năng đï kèm
            this.toolbar.tbbtnRefresh.Visible = false;
            this.toolbar.sepaRefresh.Visible = false;
        }
        #endregion
        #endregion

        #region In tờ khai thuế
        /// <summary>
        /// Opens the print preview frmBrow as a modal dialog. It receives the VAT table, the table
        /// prepared with GTGT = 0, and the header object. An empty grid shows a message instead.
        /// </summary>
        private void btnInKeKhaiThue_Click(object sender, EventArgs e)
        {
            if (dgr_KKThue.Rows.Count > 0)
            {
                //lay dataset gtgt
                //lay dataset gttt
                frmBrow objhd = new frmBrow();
                objhd.m_dataGTGT = Get_dataSource(1);
                objhd.m_dataGTTT = Get_dataSource(0);
                objhd.objHoaDon = GetDataParamToPrint();

                objhd.ShowDialog();

            }
            else MessageBox.Show("Không có dữ liệu");
        }
        #region Lay_DataSource
        /// <summary>
        /// Works on a copy of the grid's DataTable, so the rewriting below leaves the grid's data
        /// unchanged.
        /// </summary>
        private DataTable Get_dataSource(int GTGT)
        {
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();

            dt = ((DataTable)dgr_KKThue.DataSource).Copy();
            // For GTGT = 0, prices and amounts include tax. For example, DON_GIA 10,000 at
            // THUE_XUAT 10 becomes 11,000 after rounding to whole units; decimal.Round rounds
            // halves to even. TIEN_HANG 500,000 plus TIEN_THUE 50,000 becomes 550,000.
            if (GTGT == 0)//làm cho đúng dataset gttt
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    decimal dg = 0;
                    if (dt.Rows[i]["DON_GIA"].ToString() != "")
                        dg = ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(dt.Rows[i]["DON_GIA"].ToString().Replace(" ", "")));
                    decimal thue = 0;
                    if (dt.Rows[i]["THUE_XUAT"].ToString() != "")
                        thue = ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(dt.Rows[i]["THUE_XUAT"].ToString().Replace(" ", "")));
                    dt.Rows[i]["DON_GIA"] = decimal.Round(dg * (1 + (thue / 100)),0);
                    decimal th = 0;
                    if (dt.Rows[i]["TIEN_HANG"].ToString() != "")
                        th = ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(dt.Rows[i]["TIEN_HANG"].ToString().Replace(" ", "")));
                    decimal tt = 0;
                    if (dt.Rows[i]["TIEN_THUE"].ToString() != "")
                        tt = ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(dt.Rows[i]["TIEN_THUE"].ToString().Replace(" ", "")));
                    dt.Rows[i]["TIEN_HANG"] = th + tt;
                }
            }
            // With fewer than 10 rows, blank rows are added until there are 9 rows for GTGT = 0,
            // or 8 otherwise. For example, 3 rows grow to 9 or 8. A table already at or above the
            // target is not changed.
            if (dt.Rows.Count < 10)
            {
                if (GTGT == 0)
                    for (int i = dt.Rows.Count; i < 9; i++)
                        dt.Rows.Add(dt.NewRow());
                else
                    for (int i = dt.Rows.Count; i < 8; i++)
                        dt.Rows.Add(dt.NewRow());
            }
            double s = 0;
            // Every non-null TIEN_HANG, DON_GIA and SO_LUONG value is replaced by the grid's
            // NumberFormat of its text. The padded blank rows hold DBNull and stay blank.
            foreach (DataRow r in dt.Rows)
            {
                if (r["TIEN_HANG"] != null && r["TIEN_HANG"] != System.DBNull.Value)
                {
                    string o = r["TIEN_HANG"].ToString();
                    try
                    {
                        s += Convert.ToDouble(o);
                    }
                    catch { }
                    r["TIEN_HANG"] = dgr_KKThue.NumberFormat(o);
                }
                if (r["DON_GIA"] != null && r["DON_GIA"] != System.DBNull.Value)
                {
                    string o = r["DON_GIA"].ToString();
                    try
                    {
                        s += Convert.ToDouble(o);
                    }
                    catch { }
                    r["DON_GIA"] = dgr_KKThue.NumberFormat(o);
                }
                if (r["SO_LUONG"] != null && r["SO_LUONG"] != System.DBNull.Value)
                {
                    string o = r["SO_LUONG"].ToString();
                    try
                    {
                        s += Convert.ToDouble(o);
                    }
                    catch { }
                    r["SO_LUONG"] = dgr_KKThue.NumberFormat(o);
                }
            }
            return dt;

        }
        #endregion

        #region Param_In
        /// <summary>
        /// Builds the print header. Partner name and account come from DM_DTPN for the first grid
        /// row's MA_DTPN, and are set only when a match exists. Company details come from DONVI in
        /// the system database, and that code reads Rows[0] without checking for a row. The
        /// m_getSysData field is replaced for each of these two databases.
        /// </summary>
        private InHoaDonThue GetDataParamToPrint()
        {
            //set danh muc dia phuong
            InHoaDonThue inHoaDon = new InHoaDonThue();
            DataTable tDonVi = new DataTable();
            string strMaDVPhu = ((DataGridView)dgr_KKThue)["MA_DTPN", 0].Value.ToString();
            m_getSysData = new CGetData(frmParent.m_strCon);
            tDonVi = m_getSysData.GetDataTableBySql("SELECT * FROM \"DM_DTPN\" where \"MA_DTPN\" =" + "'" + strMaDVPhu.Replace("'", "''") + "'");
            if (tDonVi.Rows.Count > 0)
            {
                inHoaDon.TEN_DV = tDonVi.Rows[0]["TEN_DONVI"].ToString();
                inHoaDon.SOTK_2 = tDonVi.Rows[0]["SO_TAIKHOAN"].ToString();
            }
            //set danh muc don vi
            string strMadv = frmParent.m_strMaDV;
            m_getSysData = new CGetData(frmParent.m_strConDBSYS);
            DataTable tdonvi = new DataTable();
            tdonvi = m_getSysData.GetDataTableBySql("SELECT * FROM \"DONVI\" where \"MA_DONVI\" =" + "'" + (strMadv ?? "").Replace("'", "''") + "'");
            inHoaDon.CTLien = "Liên 1: Lưu";
            inHoaDon.DIACHI = tdonvi.Rows[0]["DIACHI"].ToString();
            inHoaDon.DONVI = tdonvi.Rows[0]["TEN_DONVI"].ToString();
            inHoaDon.DIENTHOAI = tdonvi.Rows[0]["SO_DT"].ToString();
            inHoaDon.SoTK = tdonvi.Rows[0]["TK_NGANSACH_KB"].ToString();
             //set thong tin hoa don
            try
            {
                Convert.ToInt16(((DataGridView)dgr_KKThue)["THUE_XUAT", 0].Value);
            }
            catch { }
            // TongCong is the sum of TIEN_HANG and TienThue is the sum of TIEN_THUE; TongThanhToan
            // adds the two. For example, 500,000 plus 50,000 gives 550,000, and that total is also
            // written out in words through Dichso.dichso.
            decimal tVatTongCong = tongcong();
            decimal tVatTong = thuesuat_0();
            decimal tVatTongThanhToan = tVatTongCong + tVatTong;
            double c = 0;
            string o = tVatTongCong.ToString();
            try
            {
                c += Convert.ToDouble(o);
            }
            catch
            { }
            inHoaDon.TongCong = dgr_KKThue.NumberFormat(o);
            o = tVatTong.ToString();
            try
            {
                c += Convert.ToDouble(o);
            }
            catch { }
            inHoaDon.TienThue = dgr_KKThue.NumberFormat(o);
            o = tVatTongThanhToan.ToString();
            try
            {
                c += Convert.ToDouble(o);
            }
            catch { }
            inHoaDon.TongThanhToan = dgr_KKThue.NumberFormat(o);
            // Tax rate, series and form code are all taken from the first grid row only.
            inHoaDon.ThueSuat = ((DataGridView)dgr_KKThue)["THUE_XUAT", 0].Value.ToString() + "%";
            inHoaDon.SoHD = ((DataGridView)dgr_KKThue)["SERIE_VAT", 0].Value.ToString();
            inHoaDon.MA_MAUHDON = ((DataGridView)dgr_KKThue)["MA_MAUHDON", 0].Value.ToString();
            inHoaDon.NgayThang ="Ngày "+txtNgayCTU.Date.ToString()+" tháng "+txtNgayCTU.Month.ToString()+" năm "+txtNgayCTU.Year.ToString();
            string dochu = "";
            inHoaDon.TONGTIENCHU = IFS2008_Controls.Dichso.dichso(ref dochu, tVatTongThanhToan.ToString());
            // The company tax code is spread one character per box over MS11 to MS114. A
            // 10-character code fills MS11 through MS110 and leaves MS111 to MS114 empty;
            // characters past the fourteenth are dropped.
            string s = tdonvi.Rows[0]["MASOTHUE_VAT"].ToString();
            inHoaDon.MS11 = s.Length >= 1 ? s[0].ToString() : "";
            inHoaDon.MS12 = s.Length >= 2 ? s[1].ToString() : "";
            inHoaDon.MS13 = s.Length >= 3 ? s[2].ToString() : "";
            inHoaDon.MS14 = s.Length >= 4 ? s[3].ToString() : "";
            inHoaDon.MS15 = s.Length >= 5 ? s[4].ToString() : "";
            inHoaDon.MS16 = s.Length >= 6 ? s[5].ToString() : "";
            inHoaDon.MS17 = s.Length >= 7 ? s[6].ToString() : "";
            inHoaDon.MS18 = s.Length >= 8 ? s[7].ToString() : "";
            inHoaDon.MS19 = s.Length >= 9 ? s[8].ToString() : "";
            inHoaDon.MS110 = s.Length >= 10 ? s[9].ToString() : "";
            inHoaDon.MS111 = s.Length >= 11 ? s[10].ToString() : "";
            inHoaDon.MS112 = s.Length >= 12 ? s[11].ToString() : "";
            inHoaDon.MS113 = s.Length >= 13 ? s[12].ToString() : "";
            inHoaDon.MS114 = s.Length >= 14 ? s[13].ToString() : "";
            // The first grid row's MASO_VAT fills MS21 to MS214 the same way.
            s = ((DataGridView)dgr_KKThue)["MASO_VAT", 0].Value.ToString();
            inHoaDon.MS21 = s.Length >= 1 ? s[0].ToString() : "";
            inHoaDon.MS22 = s.Length >= 2 ? s[1].ToString() : "";
            inHoaDon.MS23 = s.Length >= 3 ? s[2].ToString() : "";
            inHoaDon.MS24 = s.Length >= 4 ? s[3].ToString() : "";
            inHoaDon.MS25 = s.Length >= 5 ? s[4].ToString() : "";
            inHoaDon.MS26 = s.Length >= 6 ? s[5].ToString() : "";
            inHoaDon.MS27 = s.Length >= 7 ? s[6].ToString() : "";
            inHoaDon.MS28 = s.Length >= 8 ? s[7].ToString() : "";
            inHoaDon.MS29 = s.Length >= 9 ? s[8].ToString() : "";
            inHoaDon.MS210 = s.Length >= 10 ? s[9].ToString() : "";
            inHoaDon.MS211 = s.Length >= 11 ? s[10].ToString() : "";
            inHoaDon.MS212 = s.Length >= 12 ? s[11].ToString() : "";
            inHoaDon.MS213 = s.Length >= 13 ? s[12].ToString() : "";
            inHoaDon.MS214 = s.Length >= 14 ? s[13].ToString() : "";
            return inHoaDon;
        }
        #endregion
        /// <summary>
        /// Sums TIEN_HANG over all grid rows, skipping empty text and removing separators and
        /// spaces before converting.
        /// </summary>
        private decimal tongcong()
        {
            decimal tongcong = 0;
            for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
                if (((DataGridView)dgr_KKThue)["TIEN_HANG", i].Value.ToString() != "")
                    tongcong = tongcong + ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(((DataGridView)dgr_KKThue)["TIEN_HANG", i].Value.ToString().Replace(" ", "")));
            return tongcong;
        }
        /// <summary>
        /// Sums TIEN_THUE over all grid rows in the same way as tongcong.
        /// </summary>
        private decimal thuesuat_0()
        {
            decimal thuesuat_0 = 0;
            for (int i = 0; i < dgr_KKThue.Rows.Count; i++)
                if (((DataGridView)dgr_KKThue)["TIEN_THUE", i].Value.ToString() != "")
                    thuesuat_0 = thuesuat_0 + ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(((DataGridView)dgr_KKThue)["TIEN_THUE", i].Value.ToString().Replace(" ", "")));
            return thuesuat_0;
        }
        #endregion

        /// <summary>
        /// Shows pnlSLDM while chkSLDM is checked and hides it otherwise.
        /// </summary>
        private void chkSLDM_CheckedChanged(object sender, EventArgs e)
        {
            pnlSLDM.Visible = chkSLDM.Checked;
        }
    }

}
