/*
 * Rebuilds the SLGOC posting rows for fixed-asset depreciation from the CTHMTSCD and CTKHTSCD
 * detail tables. BackupSLGocHM deletes the CTHM rows and then calls the f_backupSLGocTSCD_HM
 * stored procedure. BackupSLGocKH deletes the CTKH rows and inserts one row for each CTKHTSCD line
 * read, each built by GetHtbSLGOCKH. Each public method opens its own connection and transaction
 * and stores them in the shared fields that the insert helpers reuse, so overlapping calls on one
 * instance would overwrite them. The row builders fill a Hashtable keyed by SLGOC column names,
 * keep catalog codes only when they exist in their DM_ table, and take a new key from getprkey for
 * each row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using IFS2008_DataAccess;
using NpgsqlTypes;
using WELTADOR;
using WELTADOR.Data;
using WELTADOR.Util;
using IFS2008_Controls;

namespace TelveLor
{
    public class BackupSLGocTSCD
    {
        CGetData m_getData = null;
        CUpdateData m_updateData = null;
        /// <summary>
        /// Set anew by each public backup method. InsertSLGOCHM and InsertSLGOCKH write through
        /// this connection and pass transaction by ref to CUpdateData.Insert, so one of those
        /// methods must have opened them first.
        /// </summary>
        NpgsqlConnection connection = null;
        NpgsqlTransaction transaction = null;

        /// <summary>
        /// Catalog lookups (GetTable, IsExits) are built over the same CGetData and CUpdateData
        /// objects, and their calls here take no connection or transaction argument.
        /// </summary>
        GetDataIFS getDataWELTADOR = null;
        Dictionary<string, string> _cotSoTienDinhKhoan = null;

        public BackupSLGocTSCD()
        {
            // Both data objects read frmParent.m_strCon when constructed, so that connection
            // string must already be set when this class is created.
            m_getData = new CGetData(frmParent.m_strCon);
            m_updateData = new CUpdateData(frmParent.m_strCon);
            getDataWELTADOR = new GetDataIFS(m_getData, m_updateData);
        }

        /// <summary>
        /// Returns false only when DeleteSLGOC reports failure, and in that case closes the
        /// connection without Commit. Otherwise it returns true unless an exception escapes.
        /// </summary>
        public Boolean BackupSLGocHM()
        {
            connection = new NpgsqlConnection(frmParent.m_strCon);
            connection.Open();
            transaction = connection.BeginTransaction();

            DataTable dtbDetail = GetCTHMTSCD();
            // DeleteSLGOC calls Delete with no connection or transaction argument, unlike the
            // inserts, which pass both.
            if (!DeleteSLGOC("CTHM"))
            {
                connection.Close();
                return false;
            }
            // The stored procedure is called with an empty parameter table, through m_updateData
            // rather than the connection opened above.
            InsertSLGoc_TSCD_HM_CallFromStoreProcedure();

            transaction.Commit();
            connection.Close();
            return true;
        }

        private bool InsertSLGoc_TSCD_HM_CallFromStoreProcedure()
        {
            Hashtable htb = new Hashtable();

            return m_updateData.UpdateDataBySP("f_backupSLGocTSCD_HM", htb);
        }

        /// <summary>
        /// Inserts one CTHM row built by GetHtbSLGOCHM through the shared connection and
        /// transaction, and returns the Insert result unchanged.
        /// </summary>
        private bool InsertSLGOCHM(DataRow row)
        {
            Boolean ret = false;
            // Bảng chứng từ
            String tableName = "SLGOC";
            ret = m_updateData.Insert(tableName, GetHtbSLGOCHM(row), connection, ref transaction);
            return ret;
        }
        /// <summary>
        /// Maps one CTHMTSCD line to SLGOC columns for a yearly CTHM posting, with SO_CTU set to
        /// the year and SO_TIEN to that year's GT_HM_KY.
        /// </summary>
        private Hashtable GetHtbSLGOCHM(DataRow row)
        {
            Hashtable htb = new Hashtable();

            UtilVTHH.AddValueToHashtable(htb, "MA_CTU", "CTHM", "");            
            UtilVTHH.AddValueToHashtable(htb, "SO_CTU", row["NAM"], "");
            // The posting is dated 31 December of the year in NAM. A NAM outside 1 to 9999 makes
            // the DateTime constructor throw before anything is added.
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", new DateTime(ConvertIFS.ToInt32(row["NAM"]), 12, 31), DateTime.Now, NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", new DateTime(ConvertIFS.ToInt32(row["NAM"]), 12, 31), DateTime.Now, NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", "Tính hao mòn tài sản cố định năm " + row["NAM"], "");
            String NOCOCTU = "N";
            try
            {
                // Any exception, including the lack of a matching DM_CTUKT row, leaves NO_CO at
                // "N". Single quotes in MA_CTU are doubled so the SQL literal stays closed.
                NOCOCTU = getDataWELTADOR.GetTable("DM_CTUKT", "\"MA_CTU\" = '" + row["MA_CTU"].ToString().Replace("'", "''") + "'", "NO_CO").Rows[0]["NO_CO"].ToString();
            }
            catch { };
            UtilVTHH.AddValueToHashtable(htb, "NO_CO", NOCOCTU, "");
            // A null or DBNull GT_HM_KY is stored as 0.
            AddDecimalValueToHashtable(htb, "SO_TIEN", row["GT_HM_KY"], 0);
            // Each account and dimension code is added only if IsExits finds it in its DM_
            // catalog, and otherwise the column is left out of the Hashtable. Each dimension code
            // is written to both its _NO and its _CO column.
            if (getDataWELTADOR.IsExits("DM_TK", "MA_TK", row["TKNO_GTHM"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_NO", row["TKNO_GTHM"]);
            }
            if (getDataWELTADOR.IsExits("DM_TK", "MA_TK", row["TKCO_GTHM"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_CO", row["TKCO_GTHM"]);
            }
            if (getDataWELTADOR.IsExits("DM_DTPN", "MA_DTPN", row["MA_DTPN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DTPN_NO", row["MA_DTPN"]);
                UtilVTHH.AddValueToHashtable(htb, "DTPN_CO", row["MA_DTPN"]);
            }
            if (getDataWELTADOR.IsExits("DM_KMCP", "MA_KMCP", row["MA_KMCP"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "KMCP_NO", row["MA_KMCP"]);
                UtilVTHH.AddValueToHashtable(htb, "KMCP_CO", row["MA_KMCP"]);
            }
            if (getDataWELTADOR.IsExits("DM_DTTH", "MA_DTTH", row["MA_DTTH"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DTTH_NO", row["MA_DTTH"]);
                UtilVTHH.AddValueToHashtable(htb, "DTTH_CO", row["MA_DTTH"]);
            }
            if (getDataWELTADOR.IsExits("DM_CHUONG", "MA_CHUONG", row["MA_CHUONG"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_NO", row["MA_CHUONG"]);
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_CO", row["MA_CHUONG"]);
            }
            String LOAIKHOAN = row["MA_LOAIKHOAN"].ToString();
            if (getDataWELTADOR.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", LOAIKHOAN))
            {
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_NO", LOAIKHOAN);
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_CO", LOAIKHOAN);
            }
            if (getDataWELTADOR.IsExits("DM_DUAN", "MA_DUAN", row["MA_DUAN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DUAN_NO", row["MA_DUAN"]);
                UtilVTHH.AddValueToHashtable(htb, "DUAN_CO", row["MA_DUAN"]);
            }
            if (getDataWELTADOR.IsExits("DM_HMDA", "MA_HMDA", row["MA_HMDA"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "HMDA_NO", row["MA_HMDA"]);
                UtilVTHH.AddValueToHashtable(htb, "HMDA_CO", row["MA_HMDA"]);
            }
            if (getDataWELTADOR.IsExits("DM_HMGN", "MA_HMGN", row["MA_HMGN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "HMGN_NO", row["MA_HMGN"]);
                UtilVTHH.AddValueToHashtable(htb, "HMGN_CO", row["MA_HMGN"]);
            }
            if (getDataWELTADOR.IsExits("DM_HMCT", "MA_HMCT", row["MA_HMCT"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "HMCT_NO", row["MA_HMCT"]);
                UtilVTHH.AddValueToHashtable(htb, "HMCT_CO", row["MA_HMCT"]);
            }
            if (getDataWELTADOR.IsExits("DM_CPXD", "MA_CPXD", row["MA_CPXD"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CPXD_NO", row["MA_CPXD"]);
                UtilVTHH.AddValueToHashtable(htb, "CPXD_CO", row["MA_CPXD"]);
            }
            // Added with Hashtable.Add directly, so the bool from TaiKhoanTrung is stored as is,
            // with no default value or type hint.
            htb.Add("TRUNG_DK", TaiKhoanTrung("CTHM", row["TKNO_GTHM"].ToString(), row["TKCO_GTHM"].ToString()));
            UtilVTHH.AddValueToHashtable(htb, "TSCD_ID", row["FR_KEY"], 0, NpgsqlDbType.Integer);
            // getprkey is called once for each row as it is built, so every inserted row asks for
            // its own key.
            UtilVTHH.AddValueToHashtable(htb, "PR_KEY", GetNextID("SLGOC", "PR_KEY"), 0, NpgsqlDbType.Integer);
            UtilVTHH.AddValueToHashtable(htb, "MA_DONVI", row["MA_DONVI"].ToString());
            return htb;
        }

        /// <summary>
        /// Rebuilds the period depreciation (CTKH) postings, one SLGOC row for each CTKHTSCD line.
        /// The delete and the inserts share one transaction, so a single failed line rolls back
        /// every insert and the delete.
        /// </summary>
        public Boolean BackupSLGocKH()
        {
            connection = new NpgsqlConnection(frmParent.m_strCon);
            connection.Open();
            transaction = connection.BeginTransaction();            

            // Read before the delete, through m_getData rather than the connection opened above.
            DataTable dtbDetail = GetCTKHTSCD();
            try
            {
                // Only an exception from Delete reaches the rollback below, because its return
                // value is not used.
                m_updateData.Delete("SLGOC", "\"MA_CTU\" = 'CTKH'", connection, ref transaction);
                foreach (DataRow dr in dtbDetail.Rows)
                {
                    // A false insert rolls back and returns false. An exception while building the
                    // row, for example a KY outside 1 to 12, goes to the catch instead.
                    if (!InsertSLGOCKH(dr))
                    {
                        transaction.Rollback();
                        connection.Close();
                        return false;
                    }
                }
            }
            catch
            {
                // A failed delete or line throws: the delete is undone with the inserts.
                transaction.Rollback();
                connection.Close();
                throw;
            }

            transaction.Commit();
            connection.Close();
            return true;
        }        

        /// <summary>
        /// Inserts one CTKH row built by GetHtbSLGOCKH through the shared connection and
        /// transaction, and returns the Insert result.
        /// </summary>
        private bool InsertSLGOCKH(DataRow row)
        {
            Boolean ret = false;
            // Bảng chứng từ
            String tableName = "SLGOC";            
            ret = m_updateData.Insert(tableName, GetHtbSLGOCKH(row), connection, ref transaction);
            return ret;
        }
        /// <summary>
        /// Maps one CTKHTSCD line to SLGOC columns for a CTKH posting of period KY in year NAM,
        /// with SO_TIEN taken from GT_KH_KY.
        /// </summary>
        private Hashtable GetHtbSLGOCKH(DataRow row)
        {
            Hashtable htb = new Hashtable();

            UtilVTHH.AddValueToHashtable(htb, "MA_CTU", "CTKH", "");
            UtilVTHH.AddValueToHashtable(htb, "SO_CTU", row["NAM"], "");
            // The date is the last day of month KY in year NAM: KY 4 gives day 30, and KY 2 gives
            // day 29 in a leap year and 28 otherwise. DaysInMonth and the constructor throw when
            // KY is outside 1 to 12.
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", new DateTime(ConvertIFS.ToInt32(row["NAM"]), ConvertIFS.ToInt32(row["KY"]), DateTime.DaysInMonth(ConvertIFS.ToInt32(row["NAM"]), ConvertIFS.ToInt32(row["KY"]))), DateTime.Now, NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", new DateTime(ConvertIFS.ToInt32(row["NAM"]), ConvertIFS.ToInt32(row["KY"]), DateTime.DaysInMonth(ConvertIFS.ToInt32(row["NAM"]), ConvertIFS.ToInt32(row["KY"]))), DateTime.Now, NpgsqlDbType.TimestampTZ);
            // The description joins KY and NAM with a hyphen, so KY 3 reads as "3-" followed by
            // the year.
            UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", "Tính khấu hao tài sản cố định " + row["KY"] + "-" + row["NAM"], "");
            String NOCOCTU = "N";
            try
            {
                // The side is read from the DM_CTUKT row for CTKH. When DM_CTUKT has no such row,
                // NO_CO stays "N".
                NOCOCTU = getDataWELTADOR.GetTable("DM_CTUKT", "\"MA_CTU\" = 'CTKH'", "NO_CO").Rows[0]["NO_CO"].ToString();
            }
            catch { };
            UtilVTHH.AddValueToHashtable(htb, "NO_CO", NOCOCTU, "");
            // A null or DBNull GT_KH_KY is stored as 0.
            AddDecimalValueToHashtable(htb, "SO_TIEN", row["GT_KH_KY"], 0);
            // As in the CTHM mapping, each code is added only when its catalog holds it, and
            // dimension codes fill both the _NO and the _CO column.
            if (getDataWELTADOR.IsExits("DM_TK", "MA_TK", row["TKNO_KH"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_NO", row["TKNO_KH"]);
            }            
            if (getDataWELTADOR.IsExits("DM_TK", "MA_TK", row["TKCO_KH"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_CO", row["TKCO_KH"]);
            }
            if (getDataWELTADOR.IsExits("DM_DTPN", "MA_DTPN", row["MA_DTPN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DTPN_NO", row["MA_DTPN"]);
                UtilVTHH.AddValueToHashtable(htb, "DTPN_CO", row["MA_DTPN"]);
            }
            if (getDataWELTADOR.IsExits("DM_KMCP", "MA_KMCP", row["MA_KMCP"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "KMCP_NO", row["MA_KMCP"]);
                UtilVTHH.AddValueToHashtable(htb, "KMCP_CO", row["MA_KMCP"]);
            }
            if (getDataWELTADOR.IsExits("DM_DTTH", "MA_DTTH", row["MA_DTTH"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DTTH_NO", row["MA_DTTH"]);
                UtilVTHH.AddValueToHashtable(htb, "DTTH_CO", row["MA_DTTH"]);
            }
            if (getDataWELTADOR.IsExits("DM_CHUONG", "MA_CHUONG", row["MA_CHUONG"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_NO", row["MA_CHUONG"]);
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_CO", row["MA_CHUONG"]);
            }
            String LOAIKHOAN = row["MA_LOAIKHOAN"].ToString();
            if (getDataWELTADOR.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", LOAIKHOAN))
            {
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_NO", LOAIKHOAN);
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_CO", LOAIKHOAN);
            }
            if (getDataWELTADOR.IsExits("DM_DUAN", "MA_DUAN", row["MA_DUAN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DUAN_NO", row["MA_DUAN"]);
                UtilVTHH.AddValueToHashtable(htb, "DUAN_CO", row["MA_DUAN"]);
            }
            if (getDataWELTADOR.IsExits("DM_HMDA", "MA_HMDA", row["MA_HMDA"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "HMDA_NO", row["MA_HMDA"]);
                UtilVTHH.AddValueToHashtable(htb, "HMDA_CO", row["MA_HMDA"]);
            }
            if (getDataWELTADOR.IsExits("DM_HMGN", "MA_HMGN", row["MA_HMGN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "HMGN_NO", row["MA_HMGN"]);
                UtilVTHH.AddValueToHashtable(htb, "HMGN_CO", row["MA_HMGN"]);
            }
            if (getDataWELTADOR.IsExits("DM_HMCT", "MA_HMCT", row["MA_HMCT"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "HMCT_NO", row["MA_HMCT"]);
                UtilVTHH.AddValueToHashtable(htb, "HMCT_CO", row["MA_HMCT"]);
            }
            if (getDataWELTADOR.IsExits("DM_CPXD", "MA_CPXD", row["MA_CPXD"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CPXD_NO", row["MA_CPXD"]);
                UtilVTHH.AddValueToHashtable(htb, "CPXD_CO", row["MA_CPXD"]);
            } 
            // The debit account is checked against TK_LQUAN and the credit account against the
            // TK_TRUNG list for CTKH.
            htb.Add("TRUNG_DK", TaiKhoanTrung("CTKH",row["TKNO_KH"].ToString(),row["TKCO_KH"].ToString()));
            UtilVTHH.AddValueToHashtable(htb, "TSCD_ID", row["FR_KEY"], 0, NpgsqlDbType.Integer);
            UtilVTHH.AddValueToHashtable(htb, "PR_KEY", GetNextID("SLGOC", "PR_KEY"), 0, NpgsqlDbType.Integer);
            // Unlike the CTHM mapping, CTKH rows also carry USER_NAME.
            UtilVTHH.AddValueToHashtable(htb, "USER_NAME", row["USER_NAME"].ToString(), "");
            UtilVTHH.AddValueToHashtable(htb, "MA_DONVI", row["MA_DONVI"].ToString());
            return htb;
        }

        /// <summary>
        /// Returns the Delete result for every SLGOC row whose MA_CTU equals the given code.
        /// </summary>
        private Boolean DeleteSLGOC(String MA_CTU)
        {
            Boolean ret = false;
            String tableName = "SLGOC";
            // MA_CTU is concatenated without escaping. The only caller passes the constant "CTHM".
            String conds = "\"MA_CTU\" = '" + MA_CTU + "'";
            ret = m_updateData.Delete(tableName, conds);
            return ret;
        }

        /// <summary>
        /// The LEFT JOIN keeps every CTHMTSCD line, and a line whose FR_KEY matches no TSCD.PR_KEY
        /// still appears, with DBNull in any column taken from TSCD.
        /// </summary>
        private DataTable GetCTHMTSCD()
        {
            String sql = "SELECT \"A\".\"SO_THE\", \"A\".\"MA_TSCD\", \"A\".\"MA_PBAN\", \"KY\", \"NAM\", \"A\".\"MA_NVON\", \"A\".\"TK_NGIA\", \"A\".\"TKNO_GTHM\", \"A\".\"TKCO_GTHM\", \"TKNO_NGIA\", \"TKCO_NGIA\", \"NGUYEN_GIA\", \"GT_HAOMON\", \"NGIA_MOI\", \"GTCL_MOI\", \"GT_HM_KY\", \"GT_HM_LK\", \"TYLE_HM\", \"FR_KEY\", \"NGAY_SDUNG\", oid, \"A\".\"USER_NAME\", \"A\".\"MA_DONVI\", \"MA_DTPN\", \"MA_KMCP\", \"MA_DTTH\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"MA_HMDA\", \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\" FROM \"CTHMTSCD\" AS \"A\" left join \"TSCD\" on \"A\".\"FR_KEY\" = \"TSCD\".\"PR_KEY\"";
            return m_getData.GetDataTableBySql(sql);            
        }
        /// <summary>
        /// Same join shape as GetCTHMTSCD, over CTKHTSCD, adding the period depreciation columns
        /// and NGAY_BDKH.
        /// </summary>
        private DataTable GetCTKHTSCD()
        {
            String sql = "SELECT \"A\".\"SO_THE\", \"A\".\"MA_TSCD\", \"A\".\"MA_PBAN\", \"KY\", \"NAM\", \"A\".\"MA_NVON\", \"A\".\"TK_NGIA\", \"A\".\"TKNO_KH\", \"A\".\"TKCO_KH\", \"TKNO_NGIA\", \"TKCO_NGIA\", \"NGUYEN_GIA\", \"NGIA_MOI\", \"KH_DATRICH\", \"GTCL_MOI\", \"GT_KH_KY\", \"KHCB_NAM\", \"KHBQ_THANG\", \"TYLE_KH\", \"PPTINH_KH\", \"FR_KEY\", \"NGAY_BDKH\", chiadeu, oid, \"A\".\"USER_NAME\", \"A\".\"MA_DONVI\", \"MA_DTPN\", \"MA_KMCP\", \"MA_DTTH\", \"MA_CHUONG\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"MA_HMDA\", \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\" FROM \"CTKHTSCD\" AS \"A\" LEFT JOIN \"TSCD\" ON \"A\".\"FR_KEY\" = \"TSCD\".\"PR_KEY\"";
            return m_getData.GetDataTableBySql(sql);            
        }
        /// <summary>
        /// Calls getprkey with $1 as the key column and $2 as the table name, and returns its
        /// integer result.
        /// </summary>
        private int GetNextID(string tableName, string keyName)
        {
            Hashtable htb = new Hashtable();
            htb.Add("$2", tableName);
            htb.Add("$1", keyName);
            int nextid = m_getData.GetDataAsIntBySP("getprkey", htb);
            return nextid;
        }
        /// <summary>
        /// Returns true when some DM_CTUKT row for document type loaiCTU has TK_LQUAN exactly equal
        /// to maTK1 and lists maTK2 in its comma-separated TK_TRUNG. The four regex alternatives
        /// match maTK2 alone, first, in the middle or last. For TK_TRUNG "111,214,331", maTK2 "214"
        /// matches through ^.+,214,.+$, while "21" matches none of them.
        /// </summary>
        private bool TaiKhoanTrung(string loaiCTU, string maTK1, string maTK2)
        {
            DataTable dtb = m_getData.GetDataTableBySql(string.Format("SELECT COUNT('') > 0 FROM \"DM_CTUKT\" WHERE \"TK_LQUAN\" ~'^{0}$' AND \"TK_TRUNG\" ~'^{1}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$' AND \"MA_CTU\" ~'^{2}$'", maTK1.Replace("'", "''"), maTK2.Replace("'", "''"), loaiCTU.Replace("'", "''")));
            try
            {
                // COUNT > 0 comes back as a single boolean cell. Any failure to read it or convert
                // its text yields false.
                return Convert.ToBoolean(dtb.Rows[0][0].ToString());
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A null or DBNull value stores defaultValue. Otherwise the text passes through
        /// CUtil.removeSepaNumber and then ConvertIFS.ToDecimal. Hashtable.Add throws if the key is
        /// already present.
        /// </summary>
        private void AddDecimalValueToHashtable(Hashtable htb, string key, object value, object defaultValue)
        {
            if (value == null || value == DBNull.Value)
                htb.Add(key, defaultValue);
            else
                htb.Add(key, ConvertIFS.ToDecimal(CUtil.removeSepaNumber(value.ToString())));
        }
    }
}
