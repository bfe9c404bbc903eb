/*
 * Approves vouchers and records their spending flag, then builds and writes matching ledger rows
 * into SLGOC for the accounting module. Save walks the grid and writes THU_CHI back to the voucher
 * table picked by cbbPhanHe. For accounting vouchers it also sets MA_NVU in SLGOC by CTKT_ID.
 * SaveSLGOC either deletes SLGOC rows for unticked vouchers or inserts one row per child line via
 * InsertSLGOC, which uses GetHtbSLGOC. GetHtbSLGOC looks up the parent voucher, keeps only codes
 * found in their catalog tables through IsExits, and takes a new PR_KEY from GetNextID.
 */
using System;
using System.Windows.Forms;

using IFS2008_Controls;
using IFS2008_DataAccess;
using WELTADOR.Util;
using System.Collections;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;

namespace DynamicReport
{
    public partial class frmDUYET_CTU_GHICHI : frmDReport_Parent
    {
        #region Save
        /// <summary>
        /// Returns true unless an exception stops the loop. Rows already updated before a failure
        /// stay written, and LocChungTu is then skipped.
        /// </summary>
        private bool Save()
        {
            bool hasError = true;
            string pr_Key = "";
            string tableName = "";
            // The module text picks the key column and the table. If the text matches no case,
            // both stay empty strings.
            switch (cbbPhanHe.Text)
            {
                case strKtcb:
                    pr_Key = "PR_KEY";
                    tableName = "CTKT";
                    break;
                case strDuToan:
                    pr_Key = "PR_KEY";
                    tableName = "CTU_DT01";
                    break;
                case strSodu:
                    pr_Key = "UNIQUEID";
                    tableName = "SODU_DKY";
                    break;
            }

            bool chitieu = false;

            if (dgr.Rows.Count > 0)
            {
                try
                {
                    for (int i = 0; i < dgr.Rows.Count; i++)
                    {
                        if (dgr.Rows[i].Cells["Thuchi"] != null && dgr.Rows[i].Cells[pr_Key] != null)
                        {
                            Hashtable htbValues = new Hashtable();
                            if (dgr.Rows[i].Cells["Thuchi"].Value != null)
                            {
                                // Gives true only when the cell holds a boxed bool true. A string
                                // "True" or an int 1 gives false.
                                chitieu = true.Equals(dgr.Rows[i].Cells["Thuchi"].Value);
                                htbValues.Add("THU_CHI", chitieu);
                                // Builds a filter such as "PR_KEY"='123'. Single quotes in the key
                                // are doubled, so O'K becomes 'O''K'.
                                m_updateData.Update(tableName, htbValues, "\"" + pr_Key + "\"='" + Convert.ToString(dgr.Rows[i].Cells[pr_Key].Value).Replace("'", "''") + "'");

                                #region Cập nhật lại loại nghiệp vụ - nếu chứng từ là KTCB
                                if (cbbPhanHe.Text.Equals(strKtcb))
                                {
                                    // Resets pr_Key so the SLGOC filter reads the PR_KEY cell,
                                    // whose value is matched against CTKT_ID.
                                    pr_Key = "PR_KEY";
                                    string pr_KeySLGOC = "CTKT_ID";

                                    chitieu = true;
                                    // A ticked row gets business code KB1 and an unticked row gets
                                    // KB5. The same htbValues, which still holds THU_CHI, is sent
                                    // to the SLGOC update.
                                    if (chitieu.Equals(dgr.Rows[i].Cells["Thuchi"].Value))
                                        htbValues.Add("MA_NVU", "KB1");
                                    else
                                        htbValues.Add("MA_NVU", "KB5");
                                    m_updateData.Update("SLGOC", htbValues, "\"" + pr_KeySLGOC + "\"='" + Convert.ToString(dgr.Rows[i].Cells[pr_Key].Value).Replace("'", "''") + "'");
                                }
                                #endregion
                            }

                        }
                    }

                }
                catch (Exception ex)
                {
                    // The catch returns false directly, so LocChungTu does not run after a
                    // failure.
                    hasError = false;
                    WELTADOR.ExceptionHandler.Process(ex);
                    return false;
                }
            }
            // Runs when the loop finishes without error and also when the grid has no rows.
            LocChungTu();
            return hasError;
        }

        /// <summary>
        /// iDA_CHI picks the mode. With 1, each unticked voucher in dtDuyet has its SLGOC rows
        /// deleted by CTKT_ID. With 0, each ticked voucher triggers InsertSLGOC for every row of
        /// dtChild. The result is whatever the last insert returned, or false if no insert ran.
        /// </summary>
        private bool SaveSLGOC()
        {
            //Lấy danh sách CTU
            string strSearch = ucLocCTKT1.search();
            DataTable dtParent = getDtParentKTCB(strSearch);
            DataTable dtChild = getDtChildKTCB(strSearch);
            bool chitieu = false;// chi tiêu trong hạn mức
            //Lặp qua từng CTU dã lọc
            foreach (DataRow row in dtDuyet.Rows)
            {
                // "Chon" must hold a boxed bool false for the delete to run. DBNull or another
                // type is left alone.
                if (ucLocCTKT1.iDA_CHI == 1)
                {
                    bool unCheck = false;
                    if (unCheck.Equals(row["Chon"]))
                        m_updateData.Delete("SLGOC", " \"CTKT_ID\"='" + row["PR_KEY"].ToString().Replace("'", "''") + "' ");
                }
                if (ucLocCTKT1.iDA_CHI == 0)
                {
                    bool ckCheck = true;
                    if (ckCheck.Equals(row["Chon"]))
                        foreach (DataRow rowChild in dtChild.Rows)
                            chitieu = InsertSLGOC(rowChild);
                }
            }
            return chitieu;
        }

        /// <summary>
        /// Thêm vào bảng SLGOC (TK_NO, TK_CO)
        /// </summary>
        /// <param name="rowChild">DataRow của table CTU DA / CTKT_NN tương ứng</param>
        /// <returns>Trả lại thành công hay không</returns>
        private bool InsertSLGOC(DataRow rowChild)
        {
            // A zero amount is skipped and still reported as success, so no SLGOC row is written
            // for it.
            string strTable = "SLGOC";
            Hashtable htbValue = GetHtbSLGOC(rowChild, "TK_NO", "TK_CO");
            if (WELTADOR.ConvertIFS.ToDecimal(htbValue["SO_TIEN"]) == 0)
                return true;
            return m_updateData.Insert(strTable, htbValue);
        }

        /// <summary>
        /// Trả lại giá
        /// </summary>
        /// <param name="rowChild">row conpyon</param>
        /// <param name="colName1">colName1</param>
        /// <param name="colName2">colName2</param>
        /// <returns>Hashtable giá trị</returns>
        private Hashtable GetHtbSLGOC(DataRow rowChild, string colName1, string colName2)
        {
            // The search is rerun and the parent table is reloaded for every child row passed in.
            DataTable dtParent = getDtParentKTCB(ucLocCTKT1.search());

            #region Lấy dòng parent tương ứng
            // Finds the parent voucher through the child's FR_KEY. Indexing [0] throws if no
            // parent row has that PR_KEY.
            string fr_key = rowChild["FR_KEY"].ToString();
            DataRow rowParent = dtParent.Select("PR_KEY = '" + fr_key.ToString() + "'")[0];
            #endregion

            #region Nội dung table SLGOC
            Hashtable htb = new Hashtable();
            UtilVTHH.AddValueToHashtable(htb, "MA_CTU", rowParent["MA_CTU"].ToString(), "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "SO_CTU", rowParent["SO_CTU"].ToString(), "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", rowParent["NGAY_CTU"], DateTime.Now, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "SO_CTGS", rowParent["SO_CTGS"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTGS", rowParent["NGAY_CTGS"], null, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", rowParent["NGAY_HT"], null, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", rowChild["DIEN_GIAI"], "", NpgsqlTypes.NpgsqlDbType.Varchar);


            // NO_CO defaults to "N". A failed query or a voucher type with no DM_CTUKT row both
            // leave the default, because the exception is swallowed.
            string bNo_Co = "N";
            try
            {
                bNo_Co = GetTable("DM_CTUKT", "\"MA_CTU\" = '" + rowParent["MA_CTU"].ToString().Replace("'", "''") + "'", new string[] { "NO_CO" }).Rows[0]["NO_CO"].ToString();
            }
            catch { }
            UtilVTHH.AddValueToHashtable(htb, "NO_CO", bNo_Co, "", NpgsqlTypes.NpgsqlDbType.Varchar);

            AddDecimalValueToHashtable(htb, "SO_TIEN", rowChild["SO_TIEN"], 0);

            #region Các field không lấy dk trong DataRow
            // Each reference code is added only when it exists in its catalog table. Otherwise the
            // key is left out of the hashtable entirely.
            if (IsExits("DM_TK", "MA_TK", rowChild["TK_NO"]))
                UtilVTHH.AddValueToHashtable(htb, "TK_NO", rowChild["TK_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            if (IsExits("DM_TK", "MA_TK", rowChild["TK_CO"]))
                UtilVTHH.AddValueToHashtable(htb, "TK_CO", rowChild["TK_CO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            if (IsExits("DM_CHUONG", "MA_CHUONG", rowChild["CHUONG_NO"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_NO", rowChild["CHUONG_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                // CHUONG_CO is filled from CHUONG_NO, so both sides carry the same chapter code.
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_CO", rowChild["CHUONG_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (IsExits("DM_PBAN", "MA_PBAN", rowChild["PBAN_NO"]))
                UtilVTHH.AddValueToHashtable(htb, "PBAN_NO", rowChild["PBAN_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            if (IsExits("DM_PBAN", "MA_PBAN", rowChild["PBAN_CO"]))
                UtilVTHH.AddValueToHashtable(htb, "PBAN_CO", rowChild["PBAN_CO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);

            // Keeps only the text after the first dot. For "01.123", IndexOf gives 2, so the code
            // becomes "123". With no dot, IndexOf gives -1 and the whole string is kept.
            string maLK = rowChild["LOAIKHOAN_NO"].ToString();
            if (maLK.Trim().Length > 0)
                maLK = maLK.Substring(maLK.IndexOf('.') + 1);
            if (IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", maLK))
            {
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_NO", maLK, null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_CO", maLK, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (IsExits("DM_LQ2", "MA_LQ2", rowChild["LQ2_NO"]))
                UtilVTHH.AddValueToHashtable(htb, "LQ2_NO", rowChild["LQ2_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            if (IsExits("DM_LQ2", "MA_LQ2", rowChild["LQ2_CO"]))
                UtilVTHH.AddValueToHashtable(htb, "LQ2_CO", rowChild["LQ2_CO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);

            // An empty MA_NVU defaults to KB1. A non-empty code that is missing from DM_NVU leaves
            // the key out.
            if (rowChild["MA_NVU"].ToString().Length == 0)
                UtilVTHH.AddValueToHashtable(htb, "MA_NVU", "KB1", null, NpgsqlTypes.NpgsqlDbType.Varchar);
            else if (IsExits("DM_NVU", "MA_NVU", rowChild["MA_NVU"]))
                UtilVTHH.AddValueToHashtable(htb, "MA_NVU", rowChild["MA_NVU"], null, NpgsqlTypes.NpgsqlDbType.Varchar);

            if (IsExits("DM_TK", "MA_TK", rowChild["TKNB_NO"]))
                UtilVTHH.AddValueToHashtable(htb, "TKNB_NO", rowChild["TKNB_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            if (IsExits("DM_TK", "MA_TK", rowChild["TKNB_CO"]))
                UtilVTHH.AddValueToHashtable(htb, "TKNB_CO", rowChild["TKNB_CO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            // Adds the paired _NO/_CO columns for the eleven project-accounting dimensions.
            htb = GetHtb_TK_NO_CO(htb, rowChild);

            //Ngoại tệ
            if (IsExits("DM_TTE", "MA_NTE", rowChild["MA_NTE"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NTE", rowChild["MA_NTE"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
                AddDecimalValueToHashtable(htb, "LUONG_NTE", rowChild["LUONG_NTE"], 0);
            }
            // The exchange rate has its number separators removed before it is converted to
            // decimal.
            UtilVTHH.AddValueToHashtable(htb, "TYGIA_TTE", WELTADOR.ConvertIFS.ToDecimal(IFS2008_Util.CSupportMethod.removeSepaNumber(rowChild["TYGIA_TTE"].ToString())), 0, NpgsqlTypes.NpgsqlDbType.Numeric);

            //TRUNG_DK
            if (rowParent["MA_CTU"].ToString() == "NB01" || rowParent["MA_CTU"].ToString() == "NB02")
                htb.Add("TRUNG_DK", false);
            else
                htb.Add("TRUNG_DK", TaiKhoanTrung(rowParent["MA_CTU"].ToString(), rowChild[colName1].ToString(), rowChild[colName2].ToString()));

            // Hashtable.Add throws on a duplicate key, so each column must be added exactly once
            // along every path above.
            htb.Add("DA_DUYET", rowParent["DA_DUYET"]);
            UtilVTHH.AddValueToHashtable(htb, "SO_HDON", rowChild["SO_HDON"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            if (rowChild["SO_HDON"].ToString().Length == 0)
                htb.Add("NGAY_HDON", NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            else
                UtilVTHH.AddValueToHashtable(htb, "NGAY_HDON", rowChild["NGAY_HDON"], null, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            #endregion

            UtilVTHH.AddValueToHashtable(htb, "CTKT_ID", rowParent["PR_KEY"], 0, NpgsqlTypes.NpgsqlDbType.Integer);
            UtilVTHH.AddValueToHashtable(htb, "CTKT_NN_ID", rowChild["PR_KEY"], 0, NpgsqlTypes.NpgsqlDbType.Integer);

            // The key is fetched separately for each row, just before insertion.
            htb.Add("PR_KEY", GetNextID("SLGOC", "PR_KEY"));
            UtilVTHH.AddValueToHashtable(htb, "USER_NAME", rowParent["USER_NAME"].ToString(), "", NpgsqlTypes.NpgsqlDbType.Varchar);

            // MA_DONVI is set only when a member-unit code is configured. Otherwise the column is
            // omitted.
            if (frmParent.m_strMaDVthanhvien.Length > 0)
                htb.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
            #endregion

            return htb;
        }

        /// <summary>
        /// Each call to GetHtbTK uses its prefix for both the catalog and the columns. For example,
        /// "KMCP" checks KMCP_NO and KMCP_CO against DM_KMCP.MA_KMCP.
        /// </summary>
        private Hashtable GetHtb_TK_NO_CO(Hashtable htb, DataRow row)
        {
            htb = GetHtbTK(htb, row, "CPXD");
            htb = GetHtbTK(htb, row, "DTPN");
            htb = GetHtbTK(htb, row, "DTTH");
            htb = GetHtbTK(htb, row, "DUAN");
            htb = GetHtbTK(htb, row, "HMCT");
            htb = GetHtbTK(htb, row, "HMDA");
            htb = GetHtbTK(htb, row, "HMGN");
            htb = GetHtbTK(htb, row, "KMCP");
            htb = GetHtbTK(htb, row, "NVON");
            htb = GetHtbTK(htb, row, "HDKT");
            htb = GetHtbTK(htb, row, "CTMT");
            return htb;
        }

        /// <summary>
        /// Trả về ID lơn nhất trong bảng + 1
        /// </summary>
        /// <param name="tableName">Tên bảng</param>
        /// <param name="keyName">Tên field chứa ID</param>
        /// <returns>Mã nhỏ nhất tiếp theo</returns>
        private int GetNextID(string tableName, string keyName)
        {
            // The stored procedure takes the key column as $1 and the table as $2. The integer it
            // returns is used unchanged.
            Hashtable htbPara = new Hashtable();
            htbPara.Add("$2", tableName);
            htbPara.Add("$1", keyName);
            return new CGetData(frmParent.m_strCon).GetDataAsIntBySP("getprkey", htbPara);
        }

        /// <summary>
        /// Kiểm tra theo mã chứng từ và 2 mã tài khoản đó có được quy định trong bảng Danh mục chứng từ kế toán (DM_CTUKT) là được phép trùng hay không.
        /// </summary>
        /// <param name="loaiCTU">Mã chứng từ</param>
        /// <param name="maTK1">Tài khoản 1</param>
        /// <param name="maTK2">Tài khoản 2</param>
        private bool TaiKhoanTrung(string loaiCTU, string maTK1, string maTK2)
        {
            // Counts DM_CTUKT rows whose TK_LQUAN equals maTK1, whose MA_CTU equals loaiCTU, and
            // whose comma-separated TK_TRUNG list contains maTK2 as a whole item. For example,
            // TK_TRUNG "111,112,331" matches "112" through the third alternative, but not "11".
            DataTable dt = m_getData.GetDataTableBySql(string.Format("SELECT COUNT('') > 0 FROM \"DM_CTUKT\" WHERE \"TK_LQUAN\" ~'^{0}$' AND \"TK_TRUNG\" ~'^{1}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$' AND \"MA_CTU\" ~'^{2}$'", (maTK1 ?? "").Replace("'", "''"), (maTK2 ?? "").Replace("'", "''"), (loaiCTU ?? "").Replace("'", "''")));
            try
            {
                // PostgreSQL returns a boolean, which is read back through its string form. A
                // missing row or an unparsable value gives false.
                return Convert.ToBoolean(dt.Rows[0][0].ToString());
            }
            catch { return false; }
        }

        private Hashtable GetHtbTK(Hashtable htb, DataRow row, string tenTK)
        {
            // row[...].ToString() turns DBNull into "", which is then looked up as an empty code.
            if (IsExits("DM_" + tenTK, "MA_" + tenTK, row[tenTK + "_NO"].ToString()))
                UtilVTHH.AddValueToHashtable(htb, tenTK + "_NO", row[tenTK + "_NO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            if (IsExits("DM_" + tenTK, "MA_" + tenTK, row[tenTK + "_CO"]))
                UtilVTHH.AddValueToHashtable(htb, tenTK + "_CO", row[tenTK + "_CO"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            return htb;
        }

        /// <summary>
        /// Returns the true if exits; false if invert.
        /// </summary>
        public bool IsExits(string tableName, string columnName, object key)
        {
            // A null key throws before any query runs. DBNull becomes '' in the filter. The method
            // returns true for a count of one or more.
            string strExc = "select count(*) from \"" + tableName + "\"";
            strExc += " where \"" + columnName + "\" = '" + key.ToString().Replace("'", "''") + "'";
            if (m_getData.GetDataAsInt(strExc) > 0)
                return true;
            return false;
        }

        #region GetTable
        /// <summary>
        /// Trả lại DataTable của bảng đó
        /// </summary>
        /// <param name="tableName">Tên bảng</param>
        /// <param name="strWhere">Điều kiện Where không chứa từ khóa Where, để là EMPTY nếu ko có điều kiện</param>
        /// <param name="colName">Tên cột cách nhau bởi dấu phảy</param>
        public DataTable GetTable(string tableName, string strWhere, params string[] colName)
        {
            // Each name is quoted and followed by ", ", and the last two characters are trimmed.
            // For example, "NO_CO" gives SELECT "NO_CO" FROM "DM_CTUKT".
            string strExc = "SELECT ";
            foreach (string name in colName)
            {
                strExc += "\"" + name + "\", ";
            }
            strExc = strExc.Substring(0, strExc.Length - 2);
            strExc += " FROM \"" + tableName + "\"";
            // An empty strWhere means no filter, so every row of the table is returned.
            if (strWhere.Length > 0)
                strExc += " where " + strWhere;

            return m_getData.GetDataTableBySql(strExc);
        }

        /// <summary>
        /// Đưa decimal vào hashtable
        /// </summary>
        /// <param name="htb">Hashtable</param>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <param name="defaultValue">Giá trị mặc định nếu value == null</param>
        private void AddDecimalValueToHashtable(Hashtable htb, string key, object value, Object defaultValue)
        {
            // Null or DBNull stores defaultValue. A non-string value, such as a decimal read from
            // the database, is stored as it is. Only strings are stripped of separators and
            // converted.
            if (value == null || value == System.DBNull.Value)
            {
                htb.Add(key, defaultValue);
                return;
            }
            if (value.GetType() != typeof(String))
            {
                htb.Add(key, value);
                return;
            }
            htb.Add(key, WELTADOR.ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(value.ToString())));
        }
        #endregion

        #region Tích và bỏ tích tất cả
        /// <summary>
        /// Column index 1 is taken to be the tick column, and every grid row is set to ticked.
        /// </summary>
        private void ChonTat()
        {
            foreach (DataGridViewRow row in dgr.Rows)
            {
                row.Cells[1].Value = true;
            }
        }
        /// <summary>
        /// Unticks every row through the same column index 1.
        /// </summary>
        private void BoTat()
        {
            foreach (DataGridViewRow row in dgr.Rows)
            {
                row.Cells[1].Value = false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
