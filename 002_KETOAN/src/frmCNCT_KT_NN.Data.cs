/*
 * Turns the rows of a voucher-entry grid into column-to-value hashtables for the CTKT_NN detail
 * table and the SLGOC ledger table, and builds the SQL that reads, deletes and numbers CTKT
 * headers and their detail rows. GetHtbCTKT_NN stores the new detail key in intKeyCTKT_NN, and
 * GetHtbSLGOC reads that field as CTKT_NN_ID. GetHtbCTKT_NN must therefore run for a grid row
 * before InsertSLGOC runs for the same row. Both builders check each code cell against its catalog
 * table through getDataIFS.IsExits, and they share GetHtb_TK_NO_CO for the paired debit/credit
 * code columns. Writes go through m_updateData on the shared connection and transaction fields.
 * The two reads that look up by key fall back to m_getData's cache when SQL returns no rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using WELTADOR.Data;
using IFS2008_Util;

namespace KETOAN
{
    public  partial class frmCNCT_KT_NN:frmCNCT_KT_Parent
	{
        /// <summary>
        /// Builds the insert values for one CTKT_NN detail row from a grid row. As a side effect it
        /// takes a fresh PR_KEY, keeps it in intKeyCTKT_NN and writes it back into the row's PR_KEY
        /// cell. Cells read with ToString must hold non-null values, or the call throws.
        /// </summary>
        private Hashtable GetHtbCTKT_NN(System.Windows.Forms.DataGridViewRow row)
        {
            Hashtable htbInput = new Hashtable();
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "SO_HDON", row.Cells["SO_HDON"].Value, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            // NGAY_HDON is taken from the grid only when an invoice number is present. Otherwise
            // the key holds the enum value NpgsqlDbType.Date instead of a date, and m_updateData
            // decides how that is written.
            if (row.Cells["SO_HDON"].Value.ToString().Length == 0)
            {
                htbInput.Add("NGAY_HDON", NpgsqlTypes.NpgsqlDbType.Date);
            }
            else
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NGAY_HDON", row.Cells["NGAY_HDON"].Value, null, NpgsqlTypes.NpgsqlDbType.Date);
            }
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "DIEN_GIAI", row.Cells["DIEN_GIAI"].Value.ToString(), "", NpgsqlTypes.NpgsqlDbType.Varchar);
            // NO_CO starts as "N" and is replaced by the DM_CTUKT value for the voucher type
            // LoaiCTU. If the query fails, or returns no rows so that Rows[0] throws, the empty
            // catch keeps "N".
            string nocoCTu = "N";
            try
            {
                nocoCTu = getDataIFS.GetTable("DM_CTUKT", "\"MA_CTU\" = '" + LoaiCTU.Replace("'", "''") + "'", new string[] { "NO_CO" }).Rows[0]["NO_CO"].ToString();
            }
            catch
            {
            }
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NO_CO", nocoCTu, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            AddDecimalValueToHashtable(htbInput, "SO_TIEN", row.Cells["SO_TIEN"].Value, 0);
            AddDecimalValueToHashtable(htbInput, "LUONG_NTE", row.Cells["LUONG_NTE"].Value, 0);
            AddDecimalValueToHashtable(htbInput, "SO_LUONG", row.Cells["SO_LUONG"].Value, 0);
            AddDecimalValueToHashtable(htbInput, "DGIA_HANG", row.Cells["DGIA_HANG"].Value, 0);
            // Each code is added only when IsExits finds it in its catalog table. An unknown or
            // empty code leaves the key out of the hashtable entirely, rather than storing a
            // blank.
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TK_NO", row.Cells["TK_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TK_CO", row.Cells["TK_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            // Only the CHUONG_NO cell is checked, and its value is written to both CHUONG_NO and
            // CHUONG_CO. The grid's CHUONG_CO cell is never read here.
            if (getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", row.Cells["CHUONG_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "CHUONG_NO", row.Cells["CHUONG_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "CHUONG_CO", row.Cells["CHUONG_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "PBAN_NO", row.Cells["PBAN_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "PBAN_CO", row.Cells["PBAN_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LQ2_NO", row.Cells["LQ2_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LQ2_CO", row.Cells["LQ2_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            // Uses LOAIKHOAN_NO, or LOAIKHOAN_CO when NO is empty, and cuts everything up to and
            // including the first dot. For example, "L.K" becomes "K", and "K" stays "K" because
            // IndexOf returns -1 and Substring(0) keeps the whole string. This undoes the
            // "MA_LOAI.MA_LOAIKHOAN" display form that GetCTKT_NN builds.
            string strLOAIKHOAN = row.Cells["LOAIKHOAN_NO"].Value.ToString().Length == 0 ? row.Cells["LOAIKHOAN_CO"].Value.ToString() : row.Cells["LOAIKHOAN_NO"].Value.ToString();
            if (strLOAIKHOAN.Trim().Length > 0)
            {
                strLOAIKHOAN = strLOAIKHOAN.Substring(strLOAIKHOAN.IndexOf('.') + 1);
            }
            // The one stripped code, if it exists in DM_LOAIKHOAN, is stored on both the debit and
            // the credit side.
            if (getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", strLOAIKHOAN))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LOAIKHOAN_NO", strLOAIKHOAN, null, NpgsqlTypes.NpgsqlDbType.Varchar);
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LOAIKHOAN_CO", strLOAIKHOAN, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_NVU", "MA_NVU", row.Cells["MA_NVU"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "MA_NVU", row.Cells["MA_NVU"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TKNB_NO", row.Cells["TKNB_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TKNB_CO", row.Cells["TKNB_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            // GetHtb_TK_NO_CO adds entries to the same hashtable and returns it, so the
            // reassignment keeps the same instance.
            htbInput = GetHtb_TK_NO_CO(htbInput, row);

            if (getDataIFS.IsExits("DM_TTE", "MA_NTE", row.Cells["MA_NTE"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "MA_NTE", row.Cells["MA_NTE"].Value, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            // The exchange rate cell text goes through CSupportMethod.removeSepaNumber before
            // ConvertIFS.ToDecimal, with 0 as the helper's default.
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TYGIA_TTE", WELTADOR.ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["TYGIA_TTE"].Value.ToString())), 0, NpgsqlTypes.NpgsqlDbType.Numeric);
            htbInput.Add("SO_TTDK", WELTADOR.ConvertIFS.ToInt32(row.Cells["SO_TTDK"].Value.ToString()));
            // FR_KEY links the detail row to its CTKT header through key1. int.Parse throws if
            // key1's text is not an integer.
            htbInput.Add("FR_KEY", int.Parse(key1.ToString()));
            htbInput.Add("GHIDONGTHOI", row.Cells["GHIDONGTHOI"].Value);
            // The key is kept in the field, not only in the hashtable, because GetHtbSLGOC later
            // stores it as CTKT_NN_ID to tie the ledger row to this detail row.
            intKeyCTKT_NN = GetNextID("CTKT_NN", "PR_KEY");
            htbInput.Add("PR_KEY", intKeyCTKT_NN);
            row.Cells["PR_KEY"].Value = htbInput["PR_KEY"];
            return htbInput;
        }

        /// <summary>
        /// Inserts one SLGOC row within the shared transaction, using TK_NO/TK_CO as the account
        /// pair for the TRUNG_DK test. A row whose SO_TIEN converts to 0 is not written, and true
        /// is returned so the caller counts it as done.
        /// </summary>
        private bool InsertSLGOC(System.Windows.Forms.DataGridViewRow row)
        {
            string tableName = "SLGOC";
            Hashtable htbInput = GetHtbSLGOC(row, "TK_NO", "TK_CO");
            if (WELTADOR.ConvertIFS.ToDecimal(htbInput["SO_TIEN"]) == 0)
            {
                return true;
            }
            return m_updateData.Insert(tableName, htbInput, connection, ref transaction);
        }

        /// <summary>
        /// Builds the SLGOC insert values by combining header fields from the form's controls with
        /// the amounts and codes of one grid row. colName1 and colName2 name the two grid columns
        /// passed to TaiKhoanTrung. It reads intKeyCTKT_NN and key1, so both must already hold the
        /// keys of the current detail row and header.
        /// </summary>
        private Hashtable GetHtbSLGOC(System.Windows.Forms.DataGridViewRow row, string colName1, string colName2)
        {
            Hashtable htbInput = new Hashtable();
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "MA_CTU", LoaiCTU, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "SO_CTU", txtSoCTU.Text, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "HO_TEN", txtTenDTPN.Text, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            DateTime serverTime = GetDateTimeFromServer();
            // NGAY_CTU takes its date from txtNgayCTU and its time of day from the server clock.
            // For example, a chosen day with a server time of 14:30:05 gives that day at 14:30:05.
            DateTime ngayCTu = new DateTime(txtNgayCTU.GetValue2().Year, txtNgayCTU.GetValue2().Month, txtNgayCTU.GetValue2().Day, serverTime.Hour, serverTime.Minute, serverTime.Second);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NGAY_CTU", ngayCTu, DateTime.Now, NpgsqlTypes.NpgsqlDbType.Date);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "SO_CTGS", txtSoCTGS.Text, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            // An empty date box is sent as null rather than as a converted date.
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NGAY_CTGS", txtNgayCTGS.isTextNull ? null : (object)txtNgayCTGS.GetValue2(), null, NpgsqlTypes.NpgsqlDbType.Date);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NGAY_HT", txtNgayHT.isTextNull ? null : (object)txtNgayHT.GetValue2(), null, NpgsqlTypes.NpgsqlDbType.Date);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "DIEN_GIAI", row.Cells["DIEN_GIAI"].Value, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "GHI_CHU", txtNoiDung.Text, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            string nocoCTu = "N";
            try
            {
                // Unlike GetHtbCTKT_NN, this lookup uses the combo box text cbbLoaiCTU.Text
                // instead of LoaiCTU. A failed lookup again leaves "N".
                nocoCTu = getDataIFS.GetTable("DM_CTUKT", "\"MA_CTU\" = '" + cbbLoaiCTU.Text.Replace("'", "''") + "'", new string[] { "NO_CO" }).Rows[0]["NO_CO"].ToString();
            }
            catch
            {
            }
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NO_CO", nocoCTu, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            AddDecimalValueToHashtable(htbInput, "SO_TIEN", row.Cells["SO_TIEN"].Value, 0);
            AddDecimalValueToHashtable(htbInput, "SO_LUONG", row.Cells["SO_LUONG"].Value, 0);
            AddDecimalValueToHashtable(htbInput, "DGIA_HANG", row.Cells["DGIA_HANG"].Value, 0);
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TK_NO", row.Cells["TK_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TK_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TK_CO", row.Cells["TK_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", row.Cells["CHUONG_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "CHUONG_NO", row.Cells["CHUONG_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "CHUONG_CO", row.Cells["CHUONG_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "PBAN_NO", row.Cells["PBAN_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_PBAN", "MA_PBAN", row.Cells["PBAN_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "PBAN_CO", row.Cells["PBAN_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            // Same code handling as in GetHtbCTKT_NN: NO is preferred, the prefix up to the first
            // dot is cut, and the code is stored on both sides only if it exists in DM_LOAIKHOAN.
            string strLOAIKHOAN = row.Cells["LOAIKHOAN_NO"].Value.ToString().Length == 0 ? row.Cells["LOAIKHOAN_CO"].Value.ToString() : row.Cells["LOAIKHOAN_NO"].Value.ToString();
            if (strLOAIKHOAN.Trim().Length > 0)
            {
                strLOAIKHOAN = strLOAIKHOAN.Substring(strLOAIKHOAN.IndexOf('.') + 1);
            }
            if (getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", strLOAIKHOAN))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LOAIKHOAN_NO", strLOAIKHOAN, null, NpgsqlTypes.NpgsqlDbType.Varchar);
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LOAIKHOAN_CO", strLOAIKHOAN, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LQ2_NO", row.Cells["LQ2_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_LQ2", "MA_LQ2", row.Cells["LQ2_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "LQ2_CO", row.Cells["LQ2_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            // An empty MA_NVU cell defaults to "KB1" here, whereas GetHtbCTKT_NN leaves the key
            // out. A non-empty code is stored only if DM_NVU has it.
            if (row.Cells["MA_NVU"].Value.ToString().Length == 0)
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "MA_NVU", "KB1", null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            else if (getDataIFS.IsExits("DM_NVU", "MA_NVU", row.Cells["MA_NVU"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "MA_NVU", row.Cells["MA_NVU"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TKNB_NO", row.Cells["TKNB_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_TK", "MA_TK", row.Cells["TKNB_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TKNB_CO", row.Cells["TKNB_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }

            htbInput = GetHtb_TK_NO_CO(htbInput, row);

            // LUONG_NTE is added only together with a valid currency code. In GetHtbCTKT_NN it is
            // always added.
            if (getDataIFS.IsExits("DM_TTE", "MA_NTE", row.Cells["MA_NTE"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "MA_NTE", row.Cells["MA_NTE"].Value, "", NpgsqlTypes.NpgsqlDbType.Varchar);
                AddDecimalValueToHashtable(htbInput, "LUONG_NTE", row.Cells["LUONG_NTE"].Value, 0);
            }
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "TYGIA_TTE", WELTADOR.ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["TYGIA_TTE"].Value.ToString())), 0, NpgsqlTypes.NpgsqlDbType.Numeric);
            // Voucher types NB01 and NB02 always get TRUNG_DK false. Every other type gets the
            // result of TaiKhoanTrung for the values in the colName1 and colName2 cells.
            if (cbbLoaiCTU.Text == "NB01" || cbbLoaiCTU.Text == "NB02")
            {
                htbInput.Add("TRUNG_DK", false);
            }
            else
            {
                htbInput.Add("TRUNG_DK", TaiKhoanTrung(cbbLoaiCTU.Text, row.Cells[colName1].Value.ToString(), row.Cells[colName2].Value.ToString()));
            }
            htbInput.Add("DA_DUYET", DA_DUYET);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "SO_HDON", row.Cells["SO_HDON"].Value, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            if (row.Cells["SO_HDON"].Value.ToString().Length == 0)
            {
                htbInput.Add("NGAY_HDON", NpgsqlTypes.NpgsqlDbType.Date);
            }
            else
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "NGAY_HDON", row.Cells["NGAY_HDON"].Value, null, NpgsqlTypes.NpgsqlDbType.Date);
            }
            // CTKT_ID and CTKT_NN_ID tie the ledger row to the header key key1 and to the detail
            // key set by the last GetHtbCTKT_NN call.
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "CTKT_ID", key1, 0, NpgsqlTypes.NpgsqlDbType.Integer);
            WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "CTKT_NN_ID", intKeyCTKT_NN, 0, NpgsqlTypes.NpgsqlDbType.Integer);
            htbInput.Add("PR_KEY", GetNextID("SLGOC", "PR_KEY"));
            // When editing, the user name comes from the currently selected row of dgrLeft, so a
            // current row must exist. A new voucher gets the logged-in user.
            if (isUpdate)
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "USER_NAME", dgrLeft.CurrentRow.Cells["USER_NAME"].Value.ToString(), "", NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            else
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htbInput, "USER_NAME", IFS2008_Controls.frmParent.m_strUser, "", NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            // MA_DONVI is set only when a member unit code is present. Otherwise the key is left
            // out.
            if (IFS2008_Controls.frmParent.m_strMaDVthanhvien.Length > 0)
                htbInput.Add("MA_DONVI", IFS2008_Controls.frmParent.m_strMaDVthanhvien);
            return htbInput;
        }

        /// <summary>
        /// Applies GetHtbTK to a fixed list of eleven code families in turn. Each family adds its
        /// _NO and _CO entries to the same hashtable.
        /// </summary>
        private Hashtable GetHtb_TK_NO_CO(Hashtable htb, System.Windows.Forms.DataGridViewRow row)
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
        /// Derives the table, key column and cell names from the suffix. For example, "DUAN" checks
        /// DM_DUAN.MA_DUAN against the DUAN_NO and DUAN_CO cells, and the two are checked on their
        /// own. The grid must have both columns, or the cell lookup throws.
        /// </summary>
        private Hashtable GetHtbTK(Hashtable htb, System.Windows.Forms.DataGridViewRow row, string tenTK)
        {
            if (getDataIFS.IsExits("DM_" + tenTK, "MA_" + tenTK, row.Cells[tenTK + "_NO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, tenTK + "_NO", row.Cells[tenTK + "_NO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            if (getDataIFS.IsExits("DM_" + tenTK, "MA_" + tenTK, row.Cells[tenTK + "_CO"].Value))
            {
                WELTADOR.Util.UtilVTHH.AddValueToHashtable(htb, tenTK + "_CO", row.Cells[tenTK + "_CO"].Value, null, NpgsqlTypes.NpgsqlDbType.Varchar);
            }
            return htb;
        }

        /// <summary>
        /// Saves the last used voucher number for a voucher type inside the shared transaction. By
        /// default it updates DM_CTUKT. When the member unit code is neither "1" nor empty, it
        /// updates that unit's row in DONVI_LAST_CTU instead. Single quotes are doubled before the
        /// values are built into the SQL text.
        /// </summary>
        private bool UpdateLAST_CTU(object maLoaiCTU, object lastCTU)
        {
            lastCTU = lastCTU.ToString().Replace("'", "''");
            string sql = "UPDATE \"DM_CTUKT\" SET \"LAST_CTU\" = '" + lastCTU.ToString() + "' WHERE \"MA_CTU\" = '" + maLoaiCTU.ToString().Replace("'", "''") + "'";
            if(!"1".Equals(IFS2008_Controls.frmParent.m_strMaDVthanhvien) && !"".Equals(IFS2008_Controls.frmParent.m_strMaDVthanhvien))
            {
                sql = "UPDATE \"DONVI_LAST_CTU\" SET \"LAST_CTU\" = '" + lastCTU.ToString() + "' WHERE \"MA_CTU\" = '" + maLoaiCTU.ToString().Replace("'", "''") + "' and \"MA_DONVI\" = '" + IFS2008_Controls.frmParent.m_strMaDVthanhvien.Replace("'", "''") + "'";
            }
            return m_updateData.ExecuteQuery(sql, connection, ref transaction);
        }

        /// <summary>
        /// Deletes the CTKT header with the given PR_KEY inside the shared transaction.
        /// </summary>
        private bool DeleteCTKT(object key)
        {
            string tableName = "CTKT";
            string where = "\"PR_KEY\" = '" + key.ToString().Replace("'", "''") + "'";
            return m_updateData.Delete(tableName, where, connection, ref transaction);
        }

        /// <summary>
        /// Deletes every CTKT_NN detail row whose FR_KEY matches the header key. The key column and
        /// value are also passed to Delete as separate arguments.
        /// </summary>
        private bool DeleteCTKT_NN(object frKey)
        {
            string tableName = "CTKT_NN";
            string where = "\"FR_KEY\" = '" + frKey.ToString().Replace("'", "''") + "'";
            return m_updateData.Delete(tableName, where, connection, ref transaction, "FR_KEY", frKey);
        }

        /// <summary>
        /// Deletes every SLGOC row linked to the given header through CTKT_ID.
        /// </summary>
        private bool DeleteSLGOC(object CTKT_ID)
        {
            string tableName = "SLGOC";
            string where = "\"CTKT_ID\" = '" + CTKT_ID.ToString().Replace("'", "''") + "'";
            return m_updateData.Delete(tableName, where, connection, ref transaction, "CTKT_ID", CTKT_ID);
        }

        /// <summary>
        /// Loads the detail rows of one header, ordered by PR_KEY. The join with DM_LOAIKHOAN shows
        /// LOAIKHOAN as "MA_LOAI.MA_LOAIKHOAN" when MA_LOAI is non-empty. When MA_LOAI is empty or
        /// NULL, both WHEN tests fail and the ELSE branch gives the bare code.
        /// </summary>
        private DataTable GetCTKT_NN(object prKey)
        {
            DataTable dt = null;
            string sql = "SELECT \"MA_NVU\", \"DIEN_GIAI\", \"CHUONG_NO\", CASE  WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <>  '' THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <> null THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" ELSE \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" END as \"LOAIKHOAN_NO\", CASE  WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <>  '' THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" WHEN \"DM_LOAIKHOAN\".\"MA_LOAI\" <> null THEN \"DM_LOAIKHOAN\".\"MA_LOAI\" || '.' || \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" ELSE \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" END as \"LOAIKHOAN_CO\", \"TK_NO\", \"TK_CO\", \"PBAN_NO\", \"PBAN_CO\", \"LQ2_NO\", \"LQ2_CO\", \"TKNB_NO\", \"TKNB_CO\", \"SO_TIEN\", \"LUONG_NTE\", \"SO_HDON\", \"NGAY_HDON\", \"TYGIA_TTE\", \"MA_NTE\", \"TYGIA_HT\", \"NO_CO\", \"CTU_AUTO\", \"ISDKGIAVON\", \"PARENT_KEY\", \"PR_KEY\", \"FR_KEY\", \"DTPN_NO\", \"DTPN_CO\", \"KMCP_NO\", \"KMCP_CO\", \"DTTH_NO\", \"DTTH_CO\", \"NVON_NO\", \"NVON_CO\", \"CHUONG_CO\", \"DUAN_NO\", \"DUAN_CO\", \"HMDA_NO\", \"HMDA_CO\", \"HMGN_NO\", \"HMGN_CO\", \"HMCT_NO\", \"HMCT_CO\", \"CPXD_NO\", \"CPXD_CO\", \"HDKT_NO\", \"HDKT_CO\", \"NTN_NO\", \"NTN_CO\", \"KCHI_NO\", \"KCHI_CO\", \"HTCV_NO\", \"HTCV_CO\" , \"CTMT_NO\", \"CTMT_CO\", \"SO_LUONG\", \"DGIA_HANG\",\"SO_TTDK\",\"GHIDONGTHOI\"" +
"FROM \"CTKT_NN\" LEFT JOIN \"DM_LOAIKHOAN\" ON \"DM_LOAIKHOAN\".\"MA_LOAIKHOAN\" = \"CTKT_NN\".\"LOAIKHOAN_NO\"" +
"where \"FR_KEY\" = '" + prKey.ToString().Replace("'", "''") + "'" +
"order by \"PR_KEY\"";
            dt = m_getData.GetDataTableBySql(sql);
            // If SQL returns nothing, each cache entry for CTKT_NN with this FR_KEY becomes one
            // DataRow. This works because dt keeps its column schema even with zero rows. Only
            // columns present in dt and non-null in the entry are copied.
            if (dt.Rows.Count == 0)
            {
                List<Hashtable> dsCache = m_getData.GetDataTableByCache("CTKT_NN", "FR_KEY", prKey.ToString());
                if (dsCache != null)
                {
                    DateTime ngay1900 = new DateTime(1900, 1, 1);
                    for (int i = 0; i < dsCache.Count; i++)
                    {
                        Hashtable htb = dsCache[i];
                        DataRow row = dt.NewRow();
                        foreach (var colName in dt.Columns)
                        {
                            string name = colName.ToString();
                            if (htb[name] != null)
                            {
                                object value = htb[colName.ToString()];
                                // Columns whose lower-case name contains "ngay_" are parsed to
                                // DateTime. A value equal to the ngay1900 marker is not copied, so
                                // the cell stays DBNull.
                                if (name.ToLower().Contains("ngay_"))
                                {
                                    DateTime t = WELTADOR.ConvertIFS.ToDateTime(value.ToString());
                                    if (t != ngay1900)
                                    {
                                        row[name] = t;
                                    }
                                }
                                else
                                {
                                    row[name] = value;
                                }
                            }
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Lists every CTKT header whose NN_1N is '1', with the same column set as the
        /// single-header query.
        /// </summary>
        private DataTable GetCTKT()
        {
            string sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"SO_TIEN\", \"GHI_CHU\", \"DIEN_GIAI\", \"MA_DTPN\", \"HO_TEN\", \"DIA_CHI\",\"GHIDONGTHOI\", \"PR_KEY\", \"USER_NAME\", \"DA_DUYET\", \"MA_DONVI\", \"NN_1N\" FROM \"CTKT\" where \"NN_1N\" = '1'";
            return m_getData.GetDataTableBySql(sql);
        }

        /// <summary>
        /// Loads one header by PR_KEY when its NN_1N is '1' or '2'. If SQL finds nothing, only the
        /// last matching cache entry is turned into a row, with the same date-column handling as
        /// GetCTKT_NN.
        /// </summary>
        private DataTable GetCTKT(object key)
        {
            DataTable dt = null;
            string sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"SO_TIEN\", \"GHI_CHU\", \"DIEN_GIAI\", \"MA_DTPN\", \"HO_TEN\", \"DIA_CHI\",\"GHIDONGTHOI\", \"PR_KEY\", \"USER_NAME\", \"DA_DUYET\", \"MA_DONVI\", \"NN_1N\" FROM \"CTKT\" where (\"NN_1N\" = '1' or \"NN_1N\" = '2') and \"PR_KEY\" = '" + key.ToString().Replace("'", "''") + "'";
            dt = m_getData.GetDataTableBySql(sql);
            if (dt.Rows.Count == 0)
            {
                List<Hashtable> dsCache = m_getData.GetDataTableByCache("CTKT", "PR_KEY", key.ToString());
                if (dsCache != null)
                {
                    if (dsCache.Count > 0)
                    {
                        DataRow row = dt.NewRow();
                        Hashtable htb = dsCache[dsCache.Count - 1];
                        DateTime ngay1900 = new DateTime(1900, 1, 1);
                        foreach (var colName in dt.Columns)
                        {
                            string name = colName.ToString();
                            if (htb[name] != null)
                            {
                                object value = htb[colName.ToString()];
                                if (name.ToLower().Contains("ngay_"))
                                {
                                    DateTime t = WELTADOR.ConvertIFS.ToDateTime(value.ToString());
                                    if (t != ngay1900)
                                    {
                                        row[name] = t;
                                    }
                                }
                                else
                                {
                                    row[name] = value;
                                }
                            }
                        }
                        dt.Rows.Add(row);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs the header query with the caller's condition added as raw SQL text. The caller must
        /// pass a complete, quoted condition.
        /// </summary>
        private DataTable GetCTKT2(string where)
        {
            string sql = "SELECT \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_CTGS\", \"NGAY_CTGS\", \"NGAY_HT\", \"SO_TIEN\", \"GHI_CHU\", \"DIEN_GIAI\", \"MA_DTPN\", \"HO_TEN\", \"DIA_CHI\",\"GHIDONGTHOI\", \"PR_KEY\", \"USER_NAME\", \"DA_DUYET\", \"MA_DONVI\", \"NN_1N\" FROM \"CTKT\" where " + where;
            return m_getData.GetDataTableBySql(sql);
        }

        /// <summary>
        /// Reads one unit's details from the database named by m_strConDBSYS, not through
        /// m_getData, and renames columns through aliases. For the first row, the code and name go
        /// through Common.GetDonViMaSo by reference and the returned values are written back into
        /// the table.
        /// </summary>
        private DataTable GetDonVi(string m_strConDBSYS, object maDonVi)
        {
            string sql = "SELECT \"TEN_DONVI\", \"MASO_DV_SDNS\", \"DIACHI\" AS \"DIACHI_DONVI\", \"TEN_GIAMDOC_TTDV\" as \"THUTRUONGDONVI\", \"KETOAN_TRUONG\", \"TEN_NLB\" AS \"NGUOILAPBIEU\" FROM \"DONVI\"  where \"MA_DONVI\" = '" + maDonVi.ToString().Replace("'", "''") + "'";
            
            DataTable dt = new IFS2008_DataAccess.CGetData(m_strConDBSYS).GetDataTableBySql(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                string maDV = dt.Rows[0]["MASO_DV_SDNS"].ToString();
                string tenDV = dt.Rows[0]["TEN_DONVI"].ToString();
                IFS2008_Util.Common.GetDonViMaSo(ref maDV, ref tenDV);
                dt.Rows[0]["MASO_DV_SDNS"] = maDV;
                dt.Rows[0]["TEN_DONVI"] = tenDV;
            }
            return dt;
            
        }

        /// <summary>
        /// Loads the DM_CTGS entries for the report year m_strNamBC, with NGAY_CTGS formatted as
        /// DD/MM/YYYY text. The table is kept in dtTableCTGS, so later calls return it without
        /// querying again while the field is non-null.
        /// </summary>
        private DataTable GetDM_CTGS()
        {
            if (dtTableCTGS == null)
            {
                string sql = "select \"SO_CTGS\",to_char(\"NGAY_CTGS\",'DD/MM/YYYY') AS \"NGAY_CTGS\",\"TEN_CTGS\" from \"DM_CTGS\" where to_char(\"NGAY_CTGS\",'YYYY') = '" + Convert.ToString(IFS2008_Controls.frmParent.m_strNamBC).Replace("'", "''") + "'";
                dtTableCTGS = m_getData.GetDataTableBySql(sql);
            }
            return dtTableCTGS;
        }
	}
}
