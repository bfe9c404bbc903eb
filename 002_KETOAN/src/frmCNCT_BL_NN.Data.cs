/*
 * Turns grid rows into column-to-value Hashtables for the CTBL_NN and SLGOC tables, and holds the
 * delete, update and select SQL behind the form's records. GetHtbCTKT_NN builds a CTBL_NN row,
 * takes a new PR_KEY into the field intKeyCTKT_NN and writes it back to the grid row. GetHtbSLGOC,
 * called from InsertSLGOC, later reads intKeyCTKT_NN as CTKT_NN_ID, so GetHtbCTKT_NN has to run
 * first for the SLGOC row to point at the CTBL_NN row just built. Both builders copy a code cell
 * only when IsExits finds it in its DM_ table. Every write and delete runs on the shared
 * connection and transaction fields, passed by ref.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using Npgsql;
using NpgsqlTypes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using DANHMUC;
using WELTADOR;
using WELTADOR.Data;
using WELTADOR.Util;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Builds the CTBL_NN column set for one grid row, linking it to the header through FR_KEY
        /// = key1 and giving it a fresh PR_KEY. The SO_HDON, DIEN_GIAI, LOAIKHOAN_NO and TYGIA_TTE
        /// cells must hold non-null values, since ToString is called on them directly.
        /// </summary>
        private Hashtable GetHtbCTKT_NN(DataGridViewRow row)
        {
            Hashtable htb = new Hashtable();
            UtilVTHH.AddValueToHashtable(htb, "SO_HDON", row.Cells["SO_HDON"].Value, "", NpgsqlDbType.Varchar);
            // With no SO_HDON the row's NGAY_HDON cell is not read; the invoice date is only
            // copied when an invoice number is present.
            if (row.Cells["SO_HDON"].Value.ToString().Length == 0)
            {
                htb.Add("NGAY_HDON", NpgsqlDbType.TimestampTZ);
            }
            else
            {
                UtilVTHH.AddValueToHashtable(htb, "NGAY_HDON", row.Cells["NGAY_HDON"].Value, null, NpgsqlDbType.TimestampTZ);
            }
            UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", row.Cells["DIEN_GIAI"].Value.ToString(), "", NpgsqlDbType.Varchar);
            // NO_CO starts as "N" and keeps it when the DM_CTUKT query throws or returns no rows,
            // because Rows[0] then throws into the empty catch.
            string No_Co = "N";
            try
            {
                // Quotes in LoaiCTU are doubled so the value stays inside the SQL string literal.
                No_Co = getDataIFS.GetTable("DM_CTUKT", "\"MA_CTU\" = '" + LoaiCTU.ToString().Replace("'", "''") + "'", new string[] { "NO_CO" })
                            .Rows[0]["NO_CO"].ToString();
            }
            catch
            {
            }
            UtilVTHH.AddValueToHashtable(htb, "NO_CO", No_Co, "", NpgsqlDbType.Varchar);
            AddDecimalValueToHashtable(htb, "SO_TIEN", row.Cells["SO_TIEN"].Value, 0);
            AddDecimalValueToHashtable(htb, "LUONG_NTE", row.Cells["LUONG_NTE"].Value, 0);
            // Each code below is copied only if IsExits finds it in its catalog table; an unknown
            // or blank code leaves the key out of the Hashtable altogether.
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_NO", row.Cells["TK_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_CO", row.Cells["TK_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            // CHUONG_CO is filled from the CHUONG_NO cell, so both sides always carry the same
            // chapter code and the row's CHUONG_CO cell is never read.
            if (getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", row.Cells["CHUONG_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_NO", row.Cells["CHUONG_NO"].Value, null, NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_CO", row.Cells["CHUONG_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "PBAN_NO", row.Cells["PBAN_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "PBAN_CO", row.Cells["PBAN_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "LQ2_NO", row.Cells["LQ2_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "LQ2_CO", row.Cells["LQ2_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            // The grid shows this code as MA_LOAI.MA_LOAIKHOAN (see GetCTKT_NN), so only the text
            // after the first dot is kept: "1.23" becomes "23". With no dot IndexOf gives -1, the
            // start index becomes 0 and the text is unchanged.
            string LOAIKHOAN_NO = row.Cells["LOAIKHOAN_NO"].Value.ToString();
            if (LOAIKHOAN_NO.Trim().Length > 0)
            {
                LOAIKHOAN_NO = LOAIKHOAN_NO.Substring(LOAIKHOAN_NO.IndexOf('.') + 1);
            }
            if (getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", LOAIKHOAN_NO))
            {
                // LOAIKHOAN_CO receives the same stripped code as LOAIKHOAN_NO.
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_NO", LOAIKHOAN_NO, null, NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_CO", LOAIKHOAN_NO, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_NVU", "MA_NVU", row.Cells["MA_NVU"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NVU", row.Cells["MA_NVU"].Value, null, NpgsqlDbType.Varchar);
            }
           
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TKNB_NO", row.Cells["TKNB_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TKNB_CO", row.Cells["TKNB_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            // Adds the _NO/_CO pairs for the eleven prefixes handled by GetHtb_TK_NO_CO.
            htb = GetHtb_TK_NO_CO(htb, row);
            if (getDataIFS.IsExits("DM_TTE", "MA_NTE", row.Cells["MA_NTE"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NTE", row.Cells["MA_NTE"].Value, "", NpgsqlDbType.Varchar);
            }
            // The grid text goes through removeSepaNumber before ToDecimal; TYGIA_TTE is added
            // whether or not MA_NTE was accepted above.
            UtilVTHH.AddValueToHashtable(htb, "TYGIA_TTE", ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["TYGIA_TTE"].Value.ToString())), 0, NpgsqlDbType.Numeric);
            // int.Parse throws if key1 is not an integer string, so the header key must already be
            // set.
            htb.Add("FR_KEY", int.Parse(key1.ToString()));
            // The new key stays in intKeyCTKT_NN for the SLGOC row built next and is also written
            // back to the grid cell, tying the row to what was saved.
            intKeyCTKT_NN = GetNextID("CTBL_NN", "PR_KEY");
            htb.Add("PR_KEY", intKeyCTKT_NN);
            row.Cells["PR_KEY"].Value = htb["PR_KEY"];
            return htb;
        }
        /// <summary>
        /// Inserts one SLGOC row, passing TK_NO and TK_CO as the columns TaiKhoanTrung compares.
        /// </summary>
        private bool InsertSLGOC(DataGridViewRow row)
        {
            string table = "SLGOC";

            Hashtable htb = GetHtbSLGOC(row, "TK_NO", "TK_CO");
            // A zero SO_TIEN skips the insert but still returns true, so the caller's save
            // continues as if it had succeeded.
            if (ConvertIFS.ToDecimal(htb["SO_TIEN"]) == 0)
                return true;
            return m_updateData.Insert(table, htb, connection, ref transaction);
        }
        /// <summary>
        /// Builds the SLGOC column set: header values come from the form controls, detail values
        /// from the row, and colName1/colName2 choose which cells TaiKhoanTrung checks.
        /// </summary>
        private Hashtable GetHtbSLGOC(DataGridViewRow row, string colName1, string colName2)
        {
            Hashtable htb = new Hashtable();
            UtilVTHH.AddValueToHashtable(htb, "MA_CTU", LoaiCTU, "", NpgsqlDbType.Varchar);
            UtilVTHH.AddValueToHashtable(htb, "SO_CTU", txtSoCTU.Text, "", NpgsqlDbType.Varchar);
            // The document date supplies year, month and day while the server clock supplies the
            // time: a server time of 14:05:30 gives the chosen day at 14:05:30.
            DateTime dt = GetDateTimeFromServer();
            DateTime dt1 = new DateTime(txtNgayCTU.GetValue2().Year, txtNgayCTU.GetValue2().Month, txtNgayCTU.GetValue2().Day, dt.Hour, dt.Minute, dt.Second);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTU", dt1, DateTime.Now, NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "SO_CTGS", txtSoCTGS.Text, "", NpgsqlDbType.Varchar);
            // Empty date boxes pass null instead of calling GetValue2.
            UtilVTHH.AddValueToHashtable(htb, "NGAY_CTGS", txtNgayCTGS.isTextNull ? null : (object)txtNgayCTGS.GetValue2(), null, NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "NGAY_HT", txtNgayHT.isTextNull ? null : (object)txtNgayHT.GetValue2(), null, NpgsqlDbType.TimestampTZ);
            UtilVTHH.AddValueToHashtable(htb, "DIEN_GIAI", row.Cells["DIEN_GIAI"].Value, "", NpgsqlDbType.Varchar);
            string No_Co = "N";
            try
            {
                // Here the NO_CO lookup uses the combo box text, while GetHtbCTKT_NN uses LoaiCTU;
                // a failed or empty lookup again leaves "N".
                No_Co = getDataIFS.GetTable("DM_CTUKT", "\"MA_CTU\" = '" + cbbLoaiCTU.Text.Replace("'", "''") + "'", new string[] { "NO_CO" })
                            .Rows[0]["NO_CO"].ToString();
            }
            catch
            {
            }
            UtilVTHH.AddValueToHashtable(htb, "NO_CO", No_Co, "", NpgsqlDbType.Varchar);
            AddDecimalValueToHashtable(htb, "SO_TIEN", row.Cells["SO_TIEN"].Value, 0);
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_NO", row.Cells["TK_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TK_CO", row.Cells["TK_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", row.Cells["CHUONG_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_NO", row.Cells["CHUONG_NO"].Value, null, NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "CHUONG_CO", row.Cells["CHUONG_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "PBAN_NO", row.Cells["PBAN_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "PBAN_CO", row.Cells["PBAN_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            string LOAIKHOAN_NO = row.Cells["LOAIKHOAN_NO"].Value.ToString();
            if (LOAIKHOAN_NO.Trim().Length > 0)
            {
                LOAIKHOAN_NO = LOAIKHOAN_NO.Substring(LOAIKHOAN_NO.IndexOf('.') + 1);
            }
            if (getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", LOAIKHOAN_NO))
            {
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_NO", LOAIKHOAN_NO, null, NpgsqlDbType.Varchar);
                UtilVTHH.AddValueToHashtable(htb, "LOAIKHOAN_CO", LOAIKHOAN_NO, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "LQ2_NO", row.Cells["LQ2_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "LQ2_CO", row.Cells["LQ2_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            // An empty MA_NVU is stored as "KB1"; a non-empty code is stored only if DM_NVU has
            // it, otherwise MA_NVU is left out.
            if (row.Cells["MA_NVU"].Value.ToString().Length == 0)
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NVU", "KB1", null, NpgsqlDbType.Varchar);
            }
            else if (getDataIFS.IsExits("DM_NVU", "MA_NVU", row.Cells["MA_NVU"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NVU", row.Cells["MA_NVU"].Value, null, NpgsqlDbType.Varchar);
            }
            
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TKNB_NO", row.Cells["TKNB_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "TKNB_CO", row.Cells["TKNB_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            htb = GetHtb_TK_NO_CO(htb, row);
            // LUONG_NTE is added only together with a known currency code, whereas the CTBL_NN row
            // always gets it.
            if (getDataIFS.IsExits("DM_TTE", "MA_NTE", row.Cells["MA_NTE"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, "MA_NTE", row.Cells["MA_NTE"].Value, "", NpgsqlDbType.Varchar);
                AddDecimalValueToHashtable(htb, "LUONG_NTE", row.Cells["LUONG_NTE"].Value, 0);
            }
            UtilVTHH.AddValueToHashtable(htb, "TYGIA_TTE", ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["TYGIA_TTE"].Value.ToString())), 0, NpgsqlDbType.Numeric);
            // For NB01 and NB02 TRUNG_DK is forced to false; every other voucher type takes
            // TaiKhoanTrung's result for the two chosen account cells.
            if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
            {
                htb.Add("TRUNG_DK", false);
            }
            else
            {
                htb.Add("TRUNG_DK", TaiKhoanTrung(cbbLoaiCTU.Text, row.Cells[colName1].Value.ToString(), row.Cells[colName2].Value.ToString()));

            }
            htb.Add("DA_DUYET", DA_DUYET);
            UtilVTHH.AddValueToHashtable(htb, "SO_HDON", row.Cells["SO_HDON"].Value, "", NpgsqlDbType.Varchar);
            if (row.Cells["SO_HDON"].Value.ToString().Length == 0)
            {
                htb.Add("NGAY_HDON", NpgsqlDbType.TimestampTZ);
            }
            else
            {
                UtilVTHH.AddValueToHashtable(htb, "NGAY_HDON", row.Cells["NGAY_HDON"].Value, null, NpgsqlDbType.TimestampTZ);
            }
            // CTKT_ID links to the header key1 and CTKT_NN_ID to the detail key left by the last
            // GetHtbCTKT_NN call.
            UtilVTHH.AddValueToHashtable(htb, "CTKT_ID", key1, 0, NpgsqlDbType.Integer);
            UtilVTHH.AddValueToHashtable(htb, "CTKT_NN_ID", intKeyCTKT_NN, 0, NpgsqlDbType.Integer);
            htb.Add("PR_KEY", GetNextID("SLGOC", "PR_KEY"));
            // When editing, the creator shown in dgrLeft's current row is kept; a new record takes
            // the logged-in user.
            if (isUpdate)
            {
                UtilVTHH.AddValueToHashtable(htb, "USER_NAME", dgrLeft.CurrentRow.Cells["USER_NAME"].Value.ToString(), "", NpgsqlDbType.Varchar);
            }
            else
            {
                UtilVTHH.AddValueToHashtable(htb, "USER_NAME", m_strUser, "", NpgsqlDbType.Varchar);
            }
            // MA_DONVI is only set when a member unit code is present.
            if (m_strMaDVthanhvien.Length > 0)
            {
                htb.Add("MA_DONVI", m_strMaDVthanhvien);
            }
            return htb;
        }
        /// <summary>
        /// Runs GetHtbTK for each of the eleven fixed prefixes in turn, adding at most two keys per
        /// prefix; the same Hashtable instance is passed along and returned.
        /// </summary>
        private Hashtable GetHtb_TK_NO_CO(Hashtable htb, DataGridViewRow row)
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
        /// The prefix gives the catalog table, key column and cells: "DUAN" checks DM_DUAN.MA_DUAN
        /// for cells DUAN_NO and DUAN_CO, and each side is added only when its own code exists.
        /// </summary>
        private Hashtable GetHtbTK(Hashtable htb, DataGridViewRow row, string tenTK)
        {
            if (getDataIFS.IsExits("DM_" + tenTK, "MA_" + tenTK, row.Cells[tenTK + "_NO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, tenTK + "_NO", row.Cells[tenTK + "_NO"].Value, null, NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_" + tenTK, "MA_" + tenTK, row.Cells[tenTK + "_CO"].Value))
            {
                UtilVTHH.AddValueToHashtable(htb, tenTK + "_CO", row.Cells[tenTK + "_CO"].Value, null, NpgsqlDbType.Varchar);
            }
            return htb;
        }
        /// <summary>
        /// Stores the last used voucher number; quotes in both values are doubled before they go
        /// into the SQL text.
        /// </summary>
        private bool UpdateLAST_CTU(object maLoaiCTU, object lastCTU)
        {
            lastCTU = lastCTU.ToString().Replace("'", "''");
            string sql = "UPDATE \"DM_CTUKT\" SET \"LAST_CTU\" = '" + lastCTU.ToString() + "' WHERE \"MA_CTU\" = '" + maLoaiCTU.ToString().Replace("'", "''") + "'";
            // When a member unit code other than "1" or empty is set, the per-unit row in
            // DONVI_LAST_CTU is updated instead of DM_CTUKT.
            if (!"1".Equals(m_strMaDVthanhvien) && !"".Equals(m_strMaDVthanhvien))
            {
                sql = "UPDATE \"DONVI_LAST_CTU\" SET \"LAST_CTU\" = '" + lastCTU.ToString() + "' WHERE \"MA_CTU\" = '" + maLoaiCTU.ToString().Replace("'", "''") + "' and \"MA_DONVI\" = '" + m_strMaDVthanhvien.Replace("'", "''") + "'";
            }
            return m_updateData.ExecuteQuery(sql, connection, ref transaction);
        }
        /// <summary>
        /// Deletes the CTBL header row by PR_KEY inside the shared transaction.
        /// </summary>
        private bool DeleteCTKT(object key)
        {
            string table = "CTBL";
            string where = "\"PR_KEY\" = '" + key.ToString().Replace("'", "''") + "'";
            return m_updateData.Delete(table, where, connection, ref transaction);
        }
        /// <summary>
        /// Deletes every CTBL_NN row whose FR_KEY is the given header key.
        /// </summary>
        private bool DeleteCTKT_NN(object frKey)
        {
            string table = "CTBL_NN";
            string where = "\"FR_KEY\" = '" + frKey.ToString().Replace("'", "''") + "'";
            return m_updateData.Delete(table, where, connection, ref transaction);
        }
        /// <summary>
        /// Deletes every SLGOC row whose CTKT_ID is the given header key.
        /// </summary>
        private bool DeleteSLGOC(object CTKT_ID)
        {
            string table = "SLGOC";
            string where = "\"CTKT_ID\" = '" + CTKT_ID.ToString().Replace("'", "''") + "'";
            return m_updateData.Delete(table, where, connection, ref transaction);
        }
        /// <summary>
        /// Loads a header's CTBL_NN rows ordered by PR_KEY. The left join on LOAIKHOAN_NO builds
        /// both LOAIKHOAN columns as MA_LOAI.MA_LOAIKHOAN when MA_LOAI is non-empty ("1" and "23"
        /// give "1.23"), otherwise just MA_LOAIKHOAN, which is null when no catalog row matches;
        /// the stored LOAIKHOAN_CO is not read.
        /// </summary>
        private DataTable GetCTKT_NN(object prKey)
        {
            string sql = "SELECT \"MA_NVU\", \"DIEN_GIAI\", \"CHUONG_NO\", CASE " +
                " WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <>  '' THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" " +
                " WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <> null THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" " +
                " ELSE \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" END as \"LOAIKHOAN_NO\", " +
                " CASE  WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <>  '' THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" " +
                " WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <> null THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" " +
                " ELSE \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" END as \"LOAIKHOAN_CO\", " +
                " \"TK_NO\", \"TK_CO\", \"PBAN_NO\", \"PBAN_CO\", \"LQ2_NO\", \"LQ2_CO\", \"TKNB_NO\", \"TKNB_CO\", \"SO_TIEN\", " +
                " \"LUONG_NTE\", \"SO_HDON\", \"NGAY_HDON\", \"TYGIA_TTE\", \"MA_NTE\", \"TYGIA_HT\", \"NO_CO\", \"CTU_AUTO\", \"ISDKGIAVON\", " +
                " \"PARENT_KEY\", \"PR_KEY\", \"FR_KEY\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", \"DTTH_NO\", \"DTTH_CO\", " +
                " \"NVON_NO\", \"NVON_CO\", \"CHUONG_CO\", \"DUAN_NO\", \"DUAN_CO\", \"HMDA_NO\", \"HMDA_CO\", \"HMGN_NO\", \"HMGN_CO\", " +
                " \"HMCT_NO\", \"HMCT_CO\", \"CPXD_NO\", \"CPXD_CO\", \"HDKT_NO\", \"HDKT_CO\", \"NTN_NO\", \"NTN_CO\", \"KCHI_NO\", \"KCHI_CO\", " +
                " \"HTCV_NO\", \"HTCV_CO\" " +
				" , \"CTMT_NO\", \"CTMT_CO\"" +
                "FROM \"CTBL_NN\" LEFT JOIN \"DM_LOAIKHOAN\" ON \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" = \"CTBL_NN\".\"LOAIKHOAN_NO\"" +
                "where \"FR_KEY\" = '" + prKey.ToString().Replace("'", "''") + "'" +
                "order by \"PR_KEY\"";
            return m_getData.GetDataTableBySql(sql);
        }
        /// <summary>
        /// Lists all headers with NN_1N = '1'.
        /// </summary>
        private DataTable GetCTKT()
        {
            string sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"SO_TIEN\", \"GHI_CHU\", \"DIEN_GIAI\", \"MA_DTPN\", \"HO_TEN\", \"DIA_CHI\", \"PR_KEY\", \"USER_NAME\", \"DA_DUYET\", \"MA_DONVI\" , \"NN_1N\" FROM \"CTBL\" where \"NN_1N\" = '1'";
            return m_getData.GetDataTableBySql(sql);
        }
        /// <summary>
        /// Unlike the parameterless overload, a header with NN_1N '1' or '2' is returned by key.
        /// </summary>
        private DataTable GetCTKT(object key)
        {
            string sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"SO_TIEN\", \"GHI_CHU\", \"DIEN_GIAI\", \"MA_DTPN\", \"HO_TEN\", \"DIA_CHI\", \"PR_KEY\", \"USER_NAME\", \"DA_DUYET\", \"MA_DONVI\" , \"NN_1N\" FROM \"CTBL\" where (\"NN_1N\" = '1' or \"NN_1N\" = '2')  and \"PR_KEY\" = '" + key.ToString().Replace("'", "''") + "'";
            return m_getData.GetDataTableBySql(sql);
        }
        /// <summary>
        /// The where text is appended unchanged after WHERE, so it must be a complete condition; no
        /// NN_1N filter is added.
        /// </summary>
        private DataTable GetCTKT2(string where)
        {
            string sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"SO_TIEN\", \"GHI_CHU\", \"DIEN_GIAI\", \"MA_DTPN\", \"HO_TEN\", \"DIA_CHI\", \"PR_KEY\", \"USER_NAME\", \"DA_DUYET\", \"MA_DONVI\" , \"NN_1N\" FROM \"CTBL\" where " + where;
            return m_getData.GetDataTableBySql(sql);
        }
        /// <summary>
        /// Reads the unit through a new CGetData on m_strConDBSYS rather than m_getData, renaming
        /// columns for the report fields.
        /// </summary>
        private DataTable GetDonVi(string m_strConDBSYS, object maDonVi)
        {
            string sql = "SELECT \"TEN_DONVI\", \"MASO_DV_SDNS\", \"DIACHI\" AS \"DIACHI_DONVI\", \"TEN_GIAMDOC_TTDV\" as \"THUTRUONGDONVI\", \"KETOAN_TRUONG\", \"TEN_NLB\" AS \"NGUOILAPBIEU\" FROM \"DONVI\"  where \"MA_DONVI\" = '" + maDonVi.ToString().Replace("'", "''") + "'";
            DataTable dt = new CGetData(m_strConDBSYS).GetDataTableBySql(sql);
            // The code and name of the first row are passed through Common.GetDonViMaSo by ref and
            // written back; a null or empty table is returned as is.
            if (dt != null && dt.Rows.Count > 0)
            {
                string mddv = dt.Rows[0]["MASO_DV_SDNS"].ToString();
                string tendv = dt.Rows[0]["TEN_DONVI"].ToString();
                Common.GetDonViMaSo(ref mddv, ref tendv);
                dt.Rows[0]["MASO_DV_SDNS"] = mddv;
                dt.Rows[0]["TEN_DONVI"] = tendv;
            }
            return dt;
        }
        /// <summary>
        /// The first call loads and caches the DM_CTGS rows for year m_strNamBC, with NGAY_CTGS as
        /// DD/MM/YYYY text; later calls reuse dtTableCTGS even if m_strNamBC changes, until it is
        /// set back to null.
        /// </summary>
        private DataTable GetDM_CTGS()
        {
            if (dtTableCTGS == null)
            {
                string sql = "select \"SO_CTGS\",to_char(\"NGAY_CTGS\",'DD/MM/YYYY') AS \"NGAY_CTGS\",\"TEN_CTGS\" from \"DM_CTGS\" where to_char(\"NGAY_CTGS\",'YYYY') = '" + m_strNamBC.Replace("'", "''") + "'";
                dtTableCTGS = m_getData.GetDataTableBySql(sql);
            }
            return dtTableCTGS;
        }
        /// <summary>
        /// Returns SO_CTGS and NGAY_CTGS of every SLGOC row linked to the header key.
        /// </summary>
        private DataTable GetSLGOC(object CTKT_ID)
        {
            string sql = "select \"SO_CTGS\", \"NGAY_CTGS\" " +
                        "FROM \"SLGOC\" " +
                        "WHERE \"CTKT_ID\" = '" + CTKT_ID.ToString().Replace("'", "''") + "'";
            return m_getData.GetDataTableBySql(sql);
        }
        /// <summary>
        /// Shows a row's SO_CTGS and NGAY_CTGS in the form; an empty date, or one that fails to
        /// convert, clears the date box instead of raising.
        /// </summary>
        private void BindSoCTGS(DataRow dr)
        {
            txtSoCTGS.Text = dr["SO_CTGS"].ToString();
            try
            {
                if (dr["NGAY_CTGS"].ToString().Length == 0)
                    txtNgayCTGS.Text = "";
                else
                    txtNgayCTGS.Date_DatabaseType = ConvertIFS.ToDateTime(dr["NGAY_CTGS"].ToString());
            }
            catch
            {
                txtNgayCTGS.Text = "";
            }
        }
    }
}
