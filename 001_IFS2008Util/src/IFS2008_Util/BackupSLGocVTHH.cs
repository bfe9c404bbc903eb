/*
 * Builds rows of the SLGOC table for stock vouchers. The public entry point, BackupSLGoc, opens a
 * connection and transaction in the shared fields, runs the database procedure
 * f_backupSLGocVTHH_All for the current member unit, then commits and closes. The class also holds
 * private helpers that build SLGOC rows one at a time from a CTU_NXHH header row and one of its
 * HDON_NX detail rows. InsertSLGOC makes one insert per debit/credit column pair that has a
 * non-zero amount, using the shared connection and transaction, and GetHtbSLGOC assembles each
 * row's column values, checking codes against DM_ catalog tables. Reads go through m_getData and
 * GetDataIFS and writes through m_updateData, all built from frmParent.m_strCon.
 */
using System;
using System.Collections.Generic;
using IFS2008_DataAccess;
using System.Data;
using IFS2008_Controls;
using System.Collections;
using Npgsql;
using WELTADOR.Data;
using WELTADOR.Util;
using WELTADOR;

namespace IFS2008_Util
{
    public class BackupSLGocVTHH
    {
        CGetData m_getData = null;
        CUpdateData m_updateData = null;
        /// <summary>
        /// Shared with InsertSLGOC, whose Insert calls run on this connection and pass transaction
        /// by ref; BackupSLGoc is where both are opened, so they are null before it runs.
        /// </summary>
        NpgsqlConnection connection = null;
        NpgsqlTransaction transaction = null;
        GetDataIFS getDataIFS = null;
        /// <summary>
        /// Maps each TKNO_ column name to the detail-row column that holds its amount, e.g.
        /// TKNO_VAT to TIEN_THUE; filled on first use by InsertSLGOC or GetHtbSLGOC.
        /// </summary>
        Dictionary<string, string> _cotSoTienDinhKhoan = null;

        /// <summary>
        /// All three data helpers are built from frmParent.m_strCon, so that static must hold the
        /// connection string before an instance is created; GetDataIFS wraps the same two helpers.
        /// </summary>
        public BackupSLGocVTHH()
        {
            m_getData = new CGetData(frmParent.m_strCon);
            m_updateData = new CUpdateData(frmParent.m_strCon);
            getDataIFS = new GetDataIFS(m_getData, m_updateData);
        }

        /// <summary>
        /// Opens the connection, begins the transaction, runs the procedure call, then commits and
        /// closes in that order; an exception from Open, the call or Commit goes to the caller.
        /// </summary>
        public bool BackupSLGoc()
        {
            connection = new NpgsqlConnection(frmParent.m_strCon);
            connection.Open();
            transaction = connection.BeginTransaction();
            {
                InsertSLGoc_VTHH_CallFromStoreProcedure();
            }
            // Reached only if the call did not throw; its bool result is not checked, so the
            // method returns true once Commit and Close finish.
            transaction.Commit();
            connection.Close();
            return true;
        }

        /// <summary>
        /// Passes the member-unit code, or an empty string when none is set, as parameter $1 to
        /// f_backupSLGocVTHH_All and returns the bool that UpdateDataBySP gives back.
        /// </summary>
        private bool InsertSLGoc_VTHH_CallFromStoreProcedure()
        {
            Hashtable htb = new Hashtable();
            if (frmParent.m_strMaDVthanhvien.Length > 0)
                htb.Add("$1", frmParent.m_strMaDVthanhvien);
            else
                htb.Add("$1", "");
            return m_updateData.UpdateDataBySP("f_backupSLGocVTHH_All", htb);
        }

        
        /// <summary>
        /// Turns one header row and one detail row into SLGOC inserts: one per account pair with a
        /// non-zero amount and both account columns filled, plus an extra row for an "X" voucher
        /// that has a positive GIA_VON.
        /// </summary>
        private bool InsertSLGOC(DataRow rowCTU_NXHH, DataRow rowHDON_NX)
        {
            bool isProc = true;
            string bang = "SLGOC";

            // A detail row with a blank MA_VTU produces no SLGOC row and counts as success.
            if (rowHDON_NX["MA_VTU"].ToString().Trim() == "")
                return true;

            // The names come in pairs, each TKNO_ column at an even index followed by its TKCO_
            // partner; the loop steps by two and depends on this order.
            string[] arrTaiKhoan = new string[] {
                "TKNO_TVON","TKCO_TVON", "TKNO_TBAN","TKCO_TBAN", "TKNO_TNK","TKCO_TNK", "TKNO_VAT","TKCO_VAT", "TKNO_TTTDB","TKCO_TTTDB", "TKNO_CK","TKCO_CK", "TKNO_GGIA","TKCO_GGIA",
                "TKNO_LPHI","TKCO_LPHI", "TKNO_CPHI","TKCO_CPHI"
            };
            // Built once per instance; GetHtbSLGOC has the same block, so the two key lists must
            // be kept identical.
            if (this._cotSoTienDinhKhoan == null)
            {
                this._cotSoTienDinhKhoan = new Dictionary<string, string>();
                this._cotSoTienDinhKhoan.Add("TKNO_TVON", "TIEN_VON");
                this._cotSoTienDinhKhoan.Add("TKNO_TBAN", "TIEN_BAN");
                this._cotSoTienDinhKhoan.Add("TKNO_TNK", "TIENTHUENK");
                this._cotSoTienDinhKhoan.Add("TKNO_VAT", "TIEN_THUE");
                this._cotSoTienDinhKhoan.Add("TKNO_TTTDB", "TIEN_TTTDB");
                this._cotSoTienDinhKhoan.Add("TKNO_CK", "TIEN_CK");
                this._cotSoTienDinhKhoan.Add("TKNO_GGIA", "TIEN_GGIA");
                this._cotSoTienDinhKhoan.Add("TKNO_LPHI", "TIEN_LPHI");
                this._cotSoTienDinhKhoan.Add("TKNO_CPHI", "CPHI_KHAC");
            }

            decimal soTien = 0;
            // Example: at i = 6 the pair is TKNO_VAT/TKCO_VAT and the amount is read from
            // TIEN_THUE; if that is 0 the pair is skipped, and otherwise a row is inserted only
            // when both account columns are non-empty.
            for (int i = 0; i < arrTaiKhoan.Length; i = i + 2)
            {
                // Only even-index names are looked up in the map, which is why the map has no
                // TKCO_ keys.
                soTien = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(rowHDON_NX[this._cotSoTienDinhKhoan[arrTaiKhoan[i]]].ToString()));
                if (soTien == 0)
                {
                    continue;
                }

                else if (rowHDON_NX[arrTaiKhoan[i]].ToString().Length > 0 && rowHDON_NX[arrTaiKhoan[i + 1]].ToString().Length > 0)
                {
                    // isProc is overwritten by each insert, so the method returns the result of
                    // the last insert made, or true if there was none.
                    isProc = m_updateData.Insert(bang, GetHtbSLGOC(rowCTU_NXHH, rowHDON_NX,
                        arrTaiKhoan[i], arrTaiKhoan[i + 1]),
                        connection, ref transaction);
                }
            }

            // For an "X" voucher, a second TVON row is added with GIA_VON as its amount and
            // GHI_CHU set to TINH_GIA_VON, in addition to any TVON row the loop made from
            // TIEN_VON.
            if (rowCTU_NXHH["NHAP_XUAT"].ToString() == "X")
            {
                soTien = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(rowHDON_NX["GIA_VON"].ToString()));
                if (soTien > 0)
                {
                    if (rowHDON_NX["TKNO_TVON"].ToString().Length > 0 && rowHDON_NX["TKCO_TVON"].ToString().Length > 0)
                    {
                        Hashtable htb = GetHtbSLGOC(rowCTU_NXHH, rowHDON_NX, "TKNO_TVON", "TKCO_TVON");
                        // GHI_CHU is new, so Add is used; SO_TIEN already exists in the table, so
                        // it is set through the indexer, because Hashtable.Add would throw on a
                        // duplicate key.
                        htb.Add("GHI_CHU", "TINH_GIA_VON");
                        htb["SO_TIEN"] = soTien;
                        isProc = m_updateData.Insert(bang, htb,
                            connection, ref transaction);
                    }
                }
            }

            return isProc;
        }

        /// <summary>
        /// Builds the column-to-value Hashtable for one SLGOC row; colName1 and colName2 are the
        /// debit and credit account columns of the detail row, and colName1 also chooses the amount
        /// column through _cotSoTienDinhKhoan.
        /// </summary>
        private Hashtable GetHtbSLGOC(DataRow rowCTU_NXHH, DataRow rowHDON_NX, string colName1, string colName2)
        {
            Hashtable htb = new Hashtable();
            UtilVTHH.AddValueToHashtable(htb, "MA_CTU", rowCTU_NXHH["MA_CTU"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "SO_CTU", rowCTU_NXHH["SO_CTU"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", rowCTU_NXHH["NGAY_CTU"], DateTime.Now, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "SERIE_VAT", rowCTU_NXHH["SERIE_VAT"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "SO_CTGS", rowCTU_NXHH["SO_CTGS"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTGS", rowCTU_NXHH["NGAY_CTGS"], null, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", rowCTU_NXHH["NGAY_VAOSO"], null, NpgsqlTypes.NpgsqlDbType.TimestampTZ);


            // Filled here as well so the SO_TIEN lookup by colName1 below finds its key even if
            // this method runs first.
            if (this._cotSoTienDinhKhoan == null)
            {
                this._cotSoTienDinhKhoan = new Dictionary<string, string>();
                this._cotSoTienDinhKhoan.Add("TKNO_TVON", "TIEN_VON");
                this._cotSoTienDinhKhoan.Add("TKNO_TBAN", "TIEN_BAN");
                this._cotSoTienDinhKhoan.Add("TKNO_TNK", "TIENTHUENK");
                this._cotSoTienDinhKhoan.Add("TKNO_VAT", "TIEN_THUE");
                this._cotSoTienDinhKhoan.Add("TKNO_TTTDB", "TIEN_TTTDB");
                this._cotSoTienDinhKhoan.Add("TKNO_CK", "TIEN_CK");
                this._cotSoTienDinhKhoan.Add("TKNO_GGIA", "TIEN_GGIA");
                this._cotSoTienDinhKhoan.Add("TKNO_LPHI", "TIEN_LPHI");
                this._cotSoTienDinhKhoan.Add("TKNO_CPHI", "CPHI_KHAC");
            }

            string DIEN_GIAI = rowCTU_NXHH["MA_CTU"].ToString() + " " + rowCTU_NXHH["SO_CTU"].ToString() + " " + rowCTU_NXHH["DIEN_GIAI"].ToString();
            UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", DIEN_GIAI, "", NpgsqlTypes.NpgsqlDbType.Varchar);

            // "N" is the fallback when the DM_CTUKT lookup fails.
            string NO_CO = "N";
            try
            {
                // If MA_CTU has no DM_CTUKT row, Rows[0] throws and the empty catch keeps the "N"
                // default; any other error in the lookup is swallowed the same way.
                NO_CO = getDataIFS.GetTable("DM_CTUKT", "\"MA_CTU\" = '" + rowCTU_NXHH["MA_CTU"].ToString().Replace("'", "''") + "'", new string[] { "NO_CO" }).Rows[0]["NO_CO"].ToString();
            }
            catch { }
            UtilVTHH.AddValueToHashtable(htb, "NO_CO", NO_CO, "", NpgsqlTypes.NpgsqlDbType.Varchar);

            AddDecimalValueToHashtable(htb, "SO_TIEN", rowHDON_NX[this._cotSoTienDinhKhoan[colName1]], 0);

            // Account and object codes are written only when IsExits finds them in their catalog
            // table; otherwise the key is left out of the Hashtable.
            if (getDataIFS.IsExits("DM_TK", "MA_TK", rowHDON_NX[colName1]))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_NO", rowHDON_NX[colName1], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_TK", "MA_TK", rowHDON_NX[colName2]))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_CO", rowHDON_NX[colName2], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_DTPN", "MA_DTPN", rowCTU_NXHH["MA_DTPN"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DTPN_NO", rowCTU_NXHH["MA_DTPN"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "DTPN_CO", rowCTU_NXHH["MA_DTPN"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_KMCP", "MA_KMCP", rowHDON_NX["MA_KMCP"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "KMCP_NO", rowHDON_NX["MA_KMCP"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "KMCP_CO", rowHDON_NX["MA_KMCP"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_DTTH", "MA_DTTH", rowHDON_NX["MA_DTTH"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "DTTH_NO", rowHDON_NX["MA_DTTH"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "DTTH_CO", rowHDON_NX["MA_DTTH"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_NVON", "MA_NVON", rowHDON_NX["MA_NVON"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "NVON_NO", rowHDON_NX["MA_NVON"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "NVON_CO", rowHDON_NX["MA_NVON"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", rowHDON_NX["MA_CHUONG"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_NO", rowHDON_NX["MA_CHUONG"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_CO", rowHDON_NX["MA_CHUONG"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            // GetHDON_NX may return this code as MA_LOAI plus a dot plus MA_LOAIKHOAN; the part
            // after the first dot is kept, e.g. "A.123" becomes "123", and a code with no dot
            // stays whole because IndexOf gives -1 and the substring starts at 0.
            string maLoaiKhoan = rowHDON_NX["MA_LOAIKHOAN"].ToString();
            if (maLoaiKhoan.Trim().Length > 0)
            {
                maLoaiKhoan = maLoaiKhoan.Substring(maLoaiKhoan.IndexOf('.') + 1);
            }

            if (getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", maLoaiKhoan))
            {
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_NO", maLoaiKhoan, null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_CO", maLoaiKhoan, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_CPXD", "MA_CPXD", rowHDON_NX["MA_CPXD"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "CPXD_NO", rowHDON_NX["MA_CPXD"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "CPXD_CO", rowHDON_NX["MA_CPXD"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_NVU", "MA_NVU", rowHDON_NX["MA_NVU"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NVU", rowHDON_NX["MA_NVU"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_TTE", "MA_NTE", rowCTU_NXHH["MA_NTE"]))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NTE", rowCTU_NXHH["MA_NTE"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            UtilVTHH.AddValueToHashtable(htb, "TYGIA_TTE", rowCTU_NXHH["TYGIA_TTE"], 0, NpgsqlTypes.NpgsqlDbType.Numeric);
            UtilVTHH.AddValueToHashtable(htb, "SOHD_KH", rowCTU_NXHH["SOHD_KH"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "NGAYHD_KH", rowCTU_NXHH["NGAYHD_KH"], DateTime.Now, NpgsqlTypes.NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "NHAP_XUAT", rowCTU_NXHH["NHAP_XUAT"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "MA_PTNX", rowCTU_NXHH["MA_PTNX"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "MA_KHO", rowCTU_NXHH["MA_KHO"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "MA_VTU", rowHDON_NX["MA_VTU"], "", NpgsqlTypes.NpgsqlDbType.Varchar);

            if (rowHDON_NX["MA_DVT"].ToString().Trim().Length > 0)
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_DVT", rowHDON_NX["MA_DVT"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            UtilVTHH.AddValueToHashtable(htb, "MA_LOHANG", rowHDON_NX["MA_LOHANG"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            AddDecimalValueToHashtable(htb, "SO_LUONG", rowHDON_NX["SO_LUONG"], 0);
            AddDecimalValueToHashtable(htb, "TIEN_HANG", rowHDON_NX["TIEN_HANG"], 0);
            UtilVTHH.AddValueToHashtable(htb, "MA_THUE", rowHDON_NX["MA_THUE"], null, NpgsqlTypes.NpgsqlDbType.Varchar);
            htb.Add("THUE_XUAT", ConvertIFS.ToDecimal(rowHDON_NX["THUE_XUAT"]));
            htb.Add("DSOCHUAVAT", ConvertIFS.ToDecimal(rowHDON_NX["DSOCHUAVAT"]));
            AddDecimalValueToHashtable(htb, "TIEN_THUE", rowHDON_NX["TIEN_THUE"], 0);

            if (getDataIFS.IsExits("DM_LHHDV", "MA_LHHDV", rowHDON_NX["MA_LHHDV"]))
            {
                htb.Add("MA_LHHDV", rowHDON_NX["MA_LHHDV"].ToString());
            }

            UtilVTHH.AddValueToHashtable(htb, "MASO_VAT", rowCTU_NXHH["MASO_VAT"], "", NpgsqlTypes.NpgsqlDbType.Varchar);
            // True when DM_CTUKT lists this account pair as duplicated for the voucher type; see
            // TaiKhoanTrung.
            htb.Add("TRUNG_DK", TaiKhoanTrung(rowCTU_NXHH["MA_CTU"].ToString(), rowHDON_NX[colName1].ToString(), rowHDON_NX[colName2].ToString()));
            UtilVTHH.AddValueToHashtable(htb, "CTNX_ID", rowCTU_NXHH["PR_KEY"], 0, NpgsqlTypes.NpgsqlDbType.Integer);
            UtilVTHH.AddValueToHashtable(htb, "HDNX_ID", rowHDON_NX["PR_KEY"], 0, NpgsqlTypes.NpgsqlDbType.Integer);
            // A new key comes from getprkey for each row built, so every call to this method uses
            // up one key.
            UtilVTHH.AddValueToHashtable(htb, "PR_KEY", GetNextID("SLGOC", "PR_KEY"), 0, NpgsqlTypes.NpgsqlDbType.Integer);
            UtilVTHH.AddValueToHashtable(htb, "USER_NAME", rowCTU_NXHH["USER_NAME"].ToString(), "", NpgsqlTypes.NpgsqlDbType.Varchar);

            // MA_DONVI is set only when a member-unit code is present; otherwise the column is
            // omitted.
            if (frmParent.m_strMaDVthanhvien.Length > 0)
            {
                htb.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
            }
            return htb;
        }

        /// <summary>
        /// Reads every header row; TONG_TIEN is a constant empty string and TRANGTHAIDUYET is a
        /// constant true, so neither comes from the stored data.
        /// </summary>
        private DataTable GetCTU_NXHH()
        {
            string sql = @"SELECT ""MA_CTU"", ""SO_CTU"", ""NGAY_CTU"", ""MA_KHO"", ""MA_KHO2"", '' AS ""TONG_TIEN"", ""NGAY_VAOSO"", ""SERIE_VAT"", ""SO_CTGS"", ""NGAY_CTGS"", ""MA_NTE"", ""TYGIA_TTE"", ""DIEN_GIAI"", ""MASO_VAT"", ""NHAP_XUAT"", ""XNK"", ""MA_DTPN"", cast('t' as boolean) as ""TRANGTHAIDUYET"", ""MA_PTNX"", ""SOHD_KH"", ""NGAYHD_KH"", ""USER_NAME"", ""PR_KEY"" FROM ""CTU_NXHH""";
            return m_getData.GetDataTableBySql(sql);
        }

        /// <summary>
        /// The caller's where text is appended as given. This select has fewer columns than the
        /// other overload, for example no NGAY_VAOSO, DIEN_GIAI or MASO_VAT, so its rows lack
        /// columns that GetHtbSLGOC reads.
        /// </summary>
        private DataTable GetCTU_NXHH(string where)
        {
            string sql = @"SELECT ""MA_CTU"", ""SO_CTU"", ""NGAY_CTU"", ""MA_KHO"", ""MA_KHO2"", '' AS ""TONG_TIEN"", ""NHAP_XUAT"", ""XNK"", ""MA_DTPN"", cast('t' as boolean) as ""TRANGTHAIDUYET"", ""SOHD_KH"", ""NGAYHD_KH"", ""USER_NAME"", ""PR_KEY"" FROM ""CTU_NXHH"" where " + where;
            return m_getData.GetDataTableBySql(sql);
        }

        private DataTable GetHDON_NX(object prKey)
        {
            DataTable dt = null;
            // Selects the detail rows whose FR_KEY equals prKey, with single quotes doubled. The
            // left join rewrites MA_LOAIKHOAN as MA_LOAI.MA_LOAIKHOAN when MA_LOAI is non-empty,
            // and GetHtbSLGOC removes that prefix again.
            string sql = @"SELECT ""MA_VTU"", ""TEN_VTU"", ""MA_LOHANG"", ""MA_DVT"", ""MA_DVT1"", ""MA_DVT2"",""SO_LUONG"", ""SO_LUONG1"", ""SO_LUONG2"", ""DON_GIA1"", ""THANH_TIEN"", ""TIEN_VON"", ""TIEN_BAN"", ""TIEN_HANG"", ""DGIA_VON"", ""GIA_VON"", ""THUEXUATNK"" ,""TIENTHUENK"", ""THUETTDB"", ""TIEN_TTTDB"", ""TYLE_CK"", ""TIEN_CK"", ""MA_THUE"", ""THUE_XUAT"", ""DSOCHUAVAT"", ""TIEN_THUE"", ""CPHI_KHAC"", ""MA_LHHDV"", ""TIEN_GGIA"", ""TIEN_LPHI"", ""TKNO_TVON"", ""TKCO_TVON"", ""TKNO_TBAN"", ""TKCO_TBAN"", ""TKNO_TNK"", ""TKCO_TNK"", ""TKNO_TTTDB"", ""TKCO_TTTDB"", ""TKNO_CK"", ""TKCO_CK"", ""TKNO_VAT"", ""TKCO_VAT"", ""TKNO_GGIA"", ""TKCO_GGIA"", ""TKNO_LPHI"", ""TKCO_LPHI"", ""TKNO_CPHI"", ""TKCO_CPHI"", ""MA_NVON"", ""MA_CHUONG"", CASE  WHEN ""DM_LOAIKHOAN"".""MA_LOAI"" <>  '' THEN ""DM_LOAIKHOAN"".""MA_LOAI"" || '.' || ""DM_LOAIKHOAN"".""MA_LOAIKHOAN"" WHEN ""DM_LOAIKHOAN"".""MA_LOAI"" <> null THEN ""DM_LOAIKHOAN"".""MA_LOAI"" || '.' || ""DM_LOAIKHOAN"".""MA_LOAIKHOAN"" ELSE ""DM_LOAIKHOAN"".""MA_LOAIKHOAN"" END as ""MA_LOAIKHOAN"", ""MA_KMCP"", ""MA_DTTH"", ""MA_CPXD"", ""MA_NVU"", ""FR_KEY"", ""PR_KEY"" FROM ""HDON_NX"" left join ""DM_LOAIKHOAN"" on ""HDON_NX"".""MA_LOAIKHOAN"" = ""DM_LOAIKHOAN"".""MA_LOAIKHOAN"" where ""FR_KEY"" = '" + prKey.ToString().Replace("'", "''") + @"'";
            dt = m_getData.GetDataTableBySql(sql);
            return dt;
        }

        /// <summary>
        /// The table name goes in as $2 and the key column as $1; the int returned by getprkey is
        /// used as the next PR_KEY.
        /// </summary>
        private int GetNextID(string tableName, string keyName)
        {
            Hashtable htb = new Hashtable();
            htb.Add("$2", tableName);
            htb.Add("$1", keyName);
            int result = m_getData.GetDataAsIntBySP("getprkey", htb);
            return result;
        }

        private bool DeleteSLGOC(object CTNX_ID)
        {
            bool isProc = false;

            string bang = "SLGOC";
            // CTNX_ID is the column GetHtbSLGOC fills from the header's PR_KEY, so this removes
            // every SLGOC row built from one voucher header.
            string where = "\"CTNX_ID\" = '" + CTNX_ID.ToString().Replace("'", "''") + "'";
            isProc = m_updateData.Delete(bang, where);

            return isProc;
        }

        private bool TaiKhoanTrung(string loaiCTU, string maTK1, string maTK2)
        {
            // Counts DM_CTUKT rows where TK_LQUAN equals maTK1, MA_CTU equals loaiCTU and the
            // comma list TK_TRUNG contains maTK2 as a whole item: alone, first, in the middle or
            // last. For example "111,112,113" matches 112 through ^.+,112,.+$, but "1120" does not
            // match 112.
            DataTable dt = m_getData.GetDataTableBySql(String.Format(
                @"SELECT COUNT('') > 0 FROM ""DM_CTUKT"" WHERE ""TK_LQUAN"" ~'^{0}$' AND ""TK_TRUNG"" ~'^{1}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$' AND ""MA_CTU"" ~'^{2}$'",
                maTK1.Replace("'", "''"), maTK2.Replace("'", "''"), loaiCTU.Replace("'", "''")));

            try
            {
                // The query returns one boolean cell whose text Convert.ToBoolean reads back; a
                // missing row or an unparseable value gives false.
                return Convert.ToBoolean(dt.Rows[0][0].ToString());
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A null or DBNull value stores defaultValue unchanged; any other value is passed through
        /// CUtil.removeSepaNumber and then ConvertIFS.ToDecimal. The key must not already be in the
        /// table, because Hashtable.Add throws on a duplicate.
        /// </summary>
        private void AddDecimalValueToHashtable(Hashtable htb, string key, object value, object defaultValue)
        {
            if (value == null || value == DBNull.Value)
            {
                htb.Add(key, defaultValue);
            }
            else
            {
                htb.Add(key,
                    ConvertIFS.ToDecimal(
                    CUtil.removeSepaNumber(value.ToString())));
            }
        }
    }
}
