/*
 * Filters rows of debit and credit account numbers by account-prefix rules and marks each matching
 * row with a voucher type code. Filter tables are Hashtables whose keys are account prefixes: a
 * key starting "(NOT)" excludes that prefix, and "(NOT)ALL" blocks a whole side. The
 * GetItemForHashTableReprt overloads fill such tables from a per-type settings table, and one of
 * them also caches each type's allowed voucher codes in _htbMA_CTU. When _isCheckMA_CTU is set,
 * the four-argument checkContainLoaiTK consults that cache through checkMA_CTU; a type with no
 * cached entry passes, so the cache must be loaded first for the check to have any effect.
 * Matching rows get the type code appended to MA_PHIEU by AddMAPHIEU, and every prefix test goes
 * through the two CheckKeyStartWith overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using IFS2008_DataAccess;

namespace KETOAN
{
    public class Phieu_Util
    {
        /// <summary>
        /// When true, the four-argument checkContainLoaiTK runs checkMA_CTU first and returns false
        /// if it fails. This class only ever clears the flag, when the settings table has no MA_CTU
        /// column, so turning it on is left to callers.
        /// </summary>
        public bool _isCheckMA_CTU = false;
        /// <summary>
        /// Current voucher code. checkMA_CTU compares it, trimmed and upper-cased, with the list
        /// stored for a type in _htbMA_CTU.
        /// </summary>
        public string _strMA_CTU = "";
        /// <summary>
        /// Maps the int value of a voucher type to its raw MA_CTU entry, a comma-separated list
        /// that may be "". Each type is filled at most once, by the GetItemForHashTableReprt
        /// overload without blIsNo.
        /// </summary>
        public Hashtable _htbMA_CTU = new Hashtable();
        /// <summary>
        /// </summary>
        /// <returns>
        /// neu danh muc rong thi mac dinh chon het, hasdata= true
        /// </returns>
        public bool checkContainLoaiTK(Hashtable htbNO_BANG_PHIEU, Hashtable htbDOIUNG_NO_BANG_PHIEU, Hashtable htbCO_BANG_PHIEU, Hashtable htbDOIUNG_CO_BANG_PHIEU, DataTable dtTable, frmPhieuNN.typePhieu typePhieu)
        {
            // Tags rows by appending the type code to MA_PHIEU when their accounts pass the
            // credit-side or debit-side filters, and returns true if any row was tagged. Each
            // table pairs a main account filter with a counterpart filter. Rows need TK_CO,
            // TK_DOI_UNG and MA_PHIEU columns.
            bool HasData = false;
            // A null or empty table gives false before any filter is read.
            if (dtTable == null || dtTable.Rows.Count == 0)
                return HasData;

            // With all four filters empty this returns true without writing MA_PHIEU on any row.
            // The four-argument overload, in the same case, tags every row.
            if (htbNO_BANG_PHIEU.Count == 0 && htbDOIUNG_NO_BANG_PHIEU.Count == 0 && htbCO_BANG_PHIEU.Count == 0 && htbDOIUNG_CO_BANG_PHIEU.Count == 0)
            {
                HasData = true;
                return HasData;
            }

            ICollection htbNO_BANG_PHIEU_KEYS = htbNO_BANG_PHIEU.Keys;
            ICollection htbDOIUNG_NO_BANG_PHIEU_KEYS = htbDOIUNG_NO_BANG_PHIEU.Keys;
            ICollection htbCO_BANG_PHIEU_KEYS = htbCO_BANG_PHIEU.Keys;
            ICollection htbDOIUNG_CO_BANG_PHIEU_KEYS = htbDOIUNG_CO_BANG_PHIEU.Keys;

            // The debit side is closed by "(NOT)ALL", so only the credit-side test can tag rows.
            // If the credit side is closed as well, nothing can match and false is returned.
            if (htbNO_BANG_PHIEU.Contains("(NOT)ALL") || htbDOIUNG_NO_BANG_PHIEU.Contains("(NOT)ALL"))
            {
   
               
                if (htbCO_BANG_PHIEU.Contains("(NOT)ALL") || htbDOIUNG_CO_BANG_PHIEU.Contains("(NOT)ALL"))
                    return HasData;

                // Builds new tables of the excluded prefixes with "(NOT)" stripped, e.g.
                // "(NOT)112" becomes "112". The caller's tables are not changed.
                Hashtable htbNOT_CO = CheckKeyStartWith(htbCO_BANG_PHIEU, "(NOT)");
                Hashtable htbNOT_DOIUNG_CO = CheckKeyStartWith(htbDOIUNG_CO_BANG_PHIEU, "(NOT)");
                for (int rowIndex = 0; rowIndex < dtTable.Rows.Count; rowIndex++)
                {
                    DataRow IR = dtTable.Rows[rowIndex];
                    object objTKDoiUng = IR["TK_DOI_UNG"];
                    object objTK_CO = IR["TK_CO"];
                    // The row passes when all of these hold: TK_DOI_UNG does not start with an
                    // excluded credit prefix; the stripped counterpart-exclusion test on
                    // TK_DOI_UNG holds, which is true when that table is empty; TK_CO starts with
                    // a credit key, or that table is empty; and TK_DOI_UNG matches the counterpart
                    // table. The last flag is true only when the counterpart table's key count
                    // equals its stripped exclusion count. A DBNull TK_CO reads as "" through
                    // ToString.
                    if (objTKDoiUng != null && objTKDoiUng != DBNull.Value && !CheckKeyStartWith(htbNOT_CO, objTKDoiUng.ToString().Trim().ToUpper(), false)
                         && CheckKeyStartWith(htbNOT_DOIUNG_CO, objTKDoiUng.ToString().Trim().ToUpper(), true)
                        && CheckKeyStartWith(htbCO_BANG_PHIEU, objTK_CO.ToString().Trim().ToUpper(), true)
                        && CheckKeyStartWith(htbDOIUNG_CO_BANG_PHIEU, objTKDoiUng.ToString().Trim().ToUpper(), htbDOIUNG_CO_BANG_PHIEU.Count == htbNOT_DOIUNG_CO.Count))
                    {

                        HasData = true;
                        AddMAPHIEU(ref IR, (int)typePhieu);
                    }

                }
            }
            else
            {

                // These debit exclusion tables are built before the branch because both inner
                // branches use them.
                Hashtable htbNOT_NO = CheckKeyStartWith(htbNO_BANG_PHIEU, "(NOT)");
                Hashtable htbNOT_DOIUNG_NO = CheckKeyStartWith(htbDOIUNG_NO_BANG_PHIEU, "(NOT)");

                // The credit side is closed, so only the debit test is run. TK_CO is tested
                // against the debit exclusions and TK_DOI_UNG against the debit include and
                // counterpart tables.
                if (htbCO_BANG_PHIEU.Contains("(NOT)ALL") || htbDOIUNG_CO_BANG_PHIEU.Contains("(NOT)ALL"))
                {
                    for (int rowIndex = 0; rowIndex < dtTable.Rows.Count; rowIndex++)
                    {
                        //Khai báo bàng
                        DataRow IR = dtTable.Rows[rowIndex];
                        object objTK_CO = IR["TK_CO"];
                        object objTK_DOI_UNG = IR["TK_DOI_UNG"];


                        //Kiểm tra có không
                        if (objTK_CO != null && objTK_CO != DBNull.Value && !CheckKeyStartWith(htbNOT_NO, objTK_CO.ToString().Trim().ToUpper(), false)
                             && CheckKeyStartWith(htbNOT_DOIUNG_NO, objTK_CO.ToString().Trim().ToUpper(), true)
                            && CheckKeyStartWith(htbNO_BANG_PHIEU, objTK_DOI_UNG.ToString().Trim().ToUpper(), true)
                            && CheckKeyStartWith(htbDOIUNG_NO_BANG_PHIEU, objTK_DOI_UNG.ToString().Trim().ToUpper(), htbNOT_DOIUNG_NO.Count == htbDOIUNG_NO_BANG_PHIEU.Count))
                        {

                            HasData = true;
                            AddMAPHIEU(ref IR, (int)typePhieu);
                        }
                    }
                }
                else
                {
                    // Neither side is closed, so the credit test is tried first and the debit test
                    // only when it fails. Either way a row is tagged once per call.
                    Hashtable htbNOT_CO = CheckKeyStartWith(htbCO_BANG_PHIEU, "(NOT)");
                    Hashtable htbNOT_DOIUNG_CO = CheckKeyStartWith(htbDOIUNG_CO_BANG_PHIEU, "(NOT)");

                    for (int rowIndex = 0; rowIndex < dtTable.Rows.Count; rowIndex++)
                    {

                        //Khai báo bàng
                        DataRow IR = dtTable.Rows[rowIndex];
                        object objTK_CO = IR["TK_CO"];
                        object objTK_DOIUNG = IR["TK_DOI_UNG"];

                        //Kiểm tra có không
                        if (objTK_CO != null && objTK_CO != DBNull.Value)
                        {
                            if (!CheckKeyStartWith(htbNOT_CO, objTK_DOIUNG.ToString().Trim().ToUpper(), false)
                                 && CheckKeyStartWith(htbNOT_DOIUNG_CO, objTK_DOIUNG.ToString().Trim().ToUpper(), true)
                                && CheckKeyStartWith(htbCO_BANG_PHIEU, objTK_CO.ToString().Trim().ToUpper(), true)
                                && CheckKeyStartWith(htbDOIUNG_CO_BANG_PHIEU, objTK_DOIUNG.ToString().Trim().ToUpper(), htbDOIUNG_CO_BANG_PHIEU.Count == htbNOT_DOIUNG_CO.Count))
                            {
                                HasData = true;
                                AddMAPHIEU(ref IR, (int)typePhieu);
                            }
                            else if (!CheckKeyStartWith(htbNOT_NO, objTK_CO.ToString().Trim().ToUpper(), false)
                                 && CheckKeyStartWith(htbNOT_DOIUNG_NO, objTK_CO.ToString().Trim().ToUpper(), true)
                                && CheckKeyStartWith(htbNO_BANG_PHIEU, objTK_DOIUNG.ToString().Trim().ToUpper(), true)
                                && CheckKeyStartWith(htbDOIUNG_NO_BANG_PHIEU, objTK_CO.ToString().Trim().ToUpper(), htbNOT_DOIUNG_NO.Count == htbDOIUNG_NO_BANG_PHIEU.Count))
                            {

                                HasData = true;
                                AddMAPHIEU(ref IR, (int)typePhieu);
                            }
                        }
                    }
                }

            }

            return HasData;
        }

        /// <summary>
        /// Decides whether _strMA_CTU is allowed for a voucher type from the comma-separated list
        /// cached in _htbMA_CTU. A missing, null, DBNull or blank entry allows every code.
        /// </summary>
        private bool checkMA_CTU(frmPhieuNN.typePhieu typePhieu)
        {
            bool HasData = false;
            if (_htbMA_CTU != null && _htbMA_CTU.Contains((int)typePhieu))
            {
                if (_htbMA_CTU[(int)typePhieu] != DBNull.Value && _htbMA_CTU[(int)typePhieu] != null && _htbMA_CTU[(int)typePhieu].ToString().Trim() != "")
                {

                    // An entry counts as an exclusion only when it contains "(NOT)" in upper case,
                    // and it is upper-cased after that test. So "PT, (NOT)PC, pt" gives positives
                    // ["PT"], with the duplicate dropped, and exclusions ["(NOT)PC"].
                    string[] strArrK = _htbMA_CTU[(int)typePhieu].ToString().Split(',');//arr tách nhỏ

                    ArrayList arrList_NOT = new ArrayList();
                    ArrayList arrList = new ArrayList();
                    foreach (string str in strArrK)
                    {
                        if (str.Contains("(NOT)"))
                        {
                            if (!arrList_NOT.Contains(str.Trim().ToUpper()))
                            {
                                arrList_NOT.Add(str.Trim().ToUpper());
                            }
                        }
                        else
                        {
                            if (!arrList.Contains(str.Trim().ToUpper()))
                            {
                                arrList.Add(str.Trim().ToUpper());
                            }
                        }
                    }

                    // Exclusions are checked before positives. With the list above and code "pc",
                    // "(NOT)PC" matches and the code is rejected.
                    if (arrList_NOT.Contains("(NOT)ALL") || arrList_NOT.Contains("(NOT)" + _strMA_CTU.Trim().ToUpper()))
                    {
                        return HasData;
                    }

                    // A single positive entry must equal the code unless it is blank. A blank one,
                    // such as the empty piece after the trailing comma in "(NOT)X,", lets any code
                    // through. Example: list "PT" with code "PC" gives false.
                    if (arrList.Count == 1)
                    {
                        if (arrList[0].ToString() != "" && arrList[0].ToString().Trim() != _strMA_CTU.Trim().ToUpper())
                        {
                            return HasData;
                        }
                    }
                    else if (arrList.Count > 1)
                    {
                        // With several positives the code must be one of them, e.g. "PT,PC" with
                        // "pc" passes.
                        if (!arrList.Contains(_strMA_CTU.Trim().ToUpper()))
                        {
                            return HasData;
                        }
                    }
                }


            }
            // With no positives, any code not excluded passes.
            return true;
        }

        /// <summary>
        /// Runs the optional voucher-code check, then tags rows whose TK_NO and TK_CO pass the
        /// debit and credit filters, returning true if any row was tagged. It changes its inputs:
        /// "(NOT)" keys are removed from the two caller tables, and TK_NO cells may be rewritten.
        /// Rows need TK_NO, TK_CO, TKNB_CO and MA_PHIEU columns, because the DataRow indexer throws
        /// on a missing column name.
        /// </summary>
        public bool checkContainLoaiTK(Hashtable htbTK_NO_BANG_PHIEU, Hashtable htbTK_CO_BANG_PHIEU, DataTable dtTable, frmPhieuNN.typePhieu typePhieu)
        {
            bool HasData = false;
            // The code check runs before the empty-table test, so a rejected code returns false
            // even for an empty table.
            if (_isCheckMA_CTU && !checkMA_CTU(typePhieu))
            {
                return HasData;
            }
            if (dtTable == null || dtTable.Rows.Count == 0)
            {
                return HasData;
            }

            // With no filters, every row gets the type code and the result is true.
            if (htbTK_NO_BANG_PHIEU.Count == 0 && htbTK_CO_BANG_PHIEU.Count == 0)
            {
                HasData = true;
                for (int rowIndex = 0; rowIndex < dtTable.Rows.Count; rowIndex++)
                {
                    DataRow IR = dtTable.Rows[rowIndex];
                    AddMAPHIEU(ref IR, (int)typePhieu);
                }
                return HasData;
            }
            // "(NOT)ALL" on either side rejects the whole table, and no row is tagged.
            if (htbTK_NO_BANG_PHIEU.Contains("(NOT)ALL") || htbTK_CO_BANG_PHIEU.Contains("(NOT)ALL"))
            {
                HasData = false;
                return HasData;
            }

            // Exclusions are extracted before the removal below, which would otherwise drop them.
            Hashtable htbTK_NO_KHONG_CON = CheckKeyStartWith(htbTK_NO_BANG_PHIEU, "(NOT)");
            Hashtable htbTK_CO_KHONG_CON = CheckKeyStartWith(htbTK_CO_BANG_PHIEU, "(NOT)");

            // The keys are walked on clones because removing entries from a Hashtable while
            // enumerating its own Keys throws InvalidOperationException. After removal an include
            // table holds only plain prefixes, and an empty one means no restriction. Example: NO
            // {"111","(NOT)1112"} becomes NO {"111"} with exclusions {"1112"}.
            Hashtable htbTK_NO_BANG_PHIEU_CLONE = htbTK_NO_BANG_PHIEU.Clone() as Hashtable;
            Hashtable htbTK_CO_BANG_PHIEU_CLONE = htbTK_CO_BANG_PHIEU.Clone() as Hashtable;

            ICollection htbTK_NO_BANG_PHIEU_CLONE_KEYS = htbTK_NO_BANG_PHIEU_CLONE.Keys;
            ICollection htbTK_CO_BANG_PHIEU_CLONE_KEYS = htbTK_CO_BANG_PHIEU_CLONE.Keys;

            foreach (string tkNo in htbTK_NO_BANG_PHIEU_CLONE_KEYS)
            {
                if (tkNo.StartsWith("(NOT)"))
                {
                    htbTK_NO_BANG_PHIEU.Remove(tkNo);
                }
            }
            foreach (string tkCo in htbTK_CO_BANG_PHIEU_CLONE_KEYS)
            {
                if (tkCo.StartsWith("(NOT)"))
                {
                    htbTK_CO_BANG_PHIEU.Remove(tkCo);
                }
            }

            // For rows whose credit account starts with "008" or "009", the debit account is
            // overwritten. For receipts and payments it is cleared while they are matched, and put
            // back afterwards for the other forms. For every other type it is copied from row 0,
            // so the result depends on row order and the table is changed in place.
            DataTable tbTK_NO = null;
            // The test compares enum member names as strings, so renaming those members changes
            // which branch runs.
            if (typePhieu.ToString() != "PhieuThu" && typePhieu.ToString() != "PhieuChi")
            {
                for (int index = 0; index < dtTable.Rows.Count; index++)
                {
                    if (dtTable.Columns.Contains("TK_CO") && dtTable.Columns.Contains("TK_NO"))
                    {
                        if (dtTable.Rows[index]["TK_CO"].ToString().StartsWith("008") || dtTable.Rows[index]["TK_CO"].ToString().StartsWith("009"))
                        {
                            dtTable.Rows[index]["TK_NO"] = dtTable.Rows[0]["TK_NO"];
                        }
                    }
                }

            }
            else
            {
                // The copy keeps the original TK_NO values so they can be written back after
                // matching.
                tbTK_NO = dtTable.Copy();
                for (int index = 0; index < dtTable.Rows.Count; index++)
                {
                    if (dtTable.Columns.Contains("TK_CO") && dtTable.Columns.Contains("TK_NO"))
                    {
                        if (dtTable.Rows[index]["TK_CO"].ToString().StartsWith("008") || dtTable.Rows[index]["TK_CO"].ToString().StartsWith("009"))
                        {
                            dtTable.Rows[index]["TK_NO"] = null;
                        }
                    }
                }
            }


            for (int rowIndex = 0; rowIndex < dtTable.Rows.Count; rowIndex++)
            {
                //Khai báo bàng
                DataRow IR = dtTable.Rows[rowIndex];
                object objtkNO = IR["TK_NO"];
                object objtkCO = IR["TK_CO"];
                object objTkNB_CO = IR["TKNB_CO"];
                // Extra rule for BangkeChungTu. TK_NO containing "661" anywhere (a substring, not
                // a prefix) together with TK_CO containing "111" or "112" is tagged regardless of
                // the filters. Example: TK_NO "6612" with TK_CO "1121" is tagged.
                if (typePhieu.ToString() == "BangkeChungTu" && objtkNO.ToString().Contains("661"))
                {
                    if (objtkCO.ToString().Contains("111") || objtkCO.ToString().Contains("112"))
                    {
                        HasData = true;
                        AddMAPHIEU(ref IR, (int)typePhieu);
                    }
                }

                // For BangkeChungTu, any row whose TKNB_CO contains "008" is also tagged. These
                // rules and the general test below can all hit one row, and AddMAPHIEU keeps the
                // code only once.
                if (typePhieu.ToString() == "BangkeChungTu" && objTkNB_CO.ToString().Contains("008"))
                {
                    HasData = true;
                    AddMAPHIEU(ref IR, (int)typePhieu);
                }
                

                // General test: both accounts avoid their excluded prefixes and start with an
                // include prefix, or the include table is empty. Example with NO {"111"}, NO
                // exclusions {"1112"} and CO empty: TK_NO "1111" with TK_CO "511" is tagged, while
                // TK_NO "11121" is rejected.
                if (!CheckKeyStartWith(htbTK_NO_KHONG_CON, objtkNO.ToString().Trim().ToUpper(), false)
                     && !CheckKeyStartWith(htbTK_CO_KHONG_CON, objtkCO.ToString().Trim().ToUpper(), false)
                     && CheckKeyStartWith(htbTK_NO_BANG_PHIEU, objtkNO.ToString().Trim().ToUpper(), true)
                    && CheckKeyStartWith(htbTK_CO_BANG_PHIEU, objtkCO.ToString().Trim().ToUpper(), true)
                    )
                {
                    HasData = true;
                    AddMAPHIEU(ref IR, (int)typePhieu);
                }
            }
            // The values are restored by row index, which matches the copy because the loops above
            // neither add nor remove rows.
            for (int index = 0; tbTK_NO != null && index < dtTable.Rows.Count; index++)
            {
                dtTable.Rows[index]["TK_NO"] = tbTK_NO.Rows[index]["TK_NO"];
            }

            return HasData;
        }

        /// <summary>
        /// MA_PHIEU holds comma-separated type codes. An empty cell is set to the code, otherwise
        /// the code is appended unless a piece equals it exactly. Example: "3" plus 5 gives "3,5",
        /// and adding 5 again leaves it unchanged.
        /// </summary>
        private void AddMAPHIEU(ref DataRow IR, object objValue)
        {
            if (IR["MA_PHIEU"] == null || IR["MA_PHIEU"] == DBNull.Value)
            {
                IR["MA_PHIEU"] = objValue.ToString();
            }
            else
            {
                string[] arr = IR["MA_PHIEU"].ToString().Split(',');
                bool HasData = false;
                foreach (string str in arr)
                {
                    if (str == objValue.ToString())
                    {
                        HasData = true;
                        break;
                    }
                }
                if (!HasData)
                {
                    IR["MA_PHIEU"] = IR["MA_PHIEU"] + "," + objValue.ToString();
                }
            }
        }
        /// <summary>
        /// Returns a new table of the keys that start with the prefix, ignoring case. Each is
        /// upper-cased with the prefix removed and trimmed, and stored as both key and value;
        /// duplicates collapse, so "(not)112 " and "(NOT)112" give one "112". Replace removes every
        /// occurrence of the prefix, not only the leading one. A key that is not a string throws in
        /// the foreach cast.
        /// </summary>
        private Hashtable CheckKeyStartWith(Hashtable htb, string strStartNOT)
        {
            Hashtable iHtb = new Hashtable();

            ICollection ihtb_Keys = htb.Keys;

            foreach (string Key in ihtb_Keys)
            {
                if (Key.ToUpper().StartsWith(strStartNOT.ToUpper()) && !iHtb.Contains(Key.ToUpper().Replace(strStartNOT.ToUpper(), "").Trim()))
                {
                    iHtb.Add(Key.ToUpper().Replace(strStartNOT.ToUpper(), "").Trim(), Key.ToUpper().Replace(strStartNOT.ToUpper(), "").Trim());
                }
            }
            return iHtb;
        }

        /// <summary>
        /// Returns true when the value starts with any key, ignoring case: key "11" matches "1111"
        /// but not "511". An empty-string key matches every value. When nothing matches and the
        /// table is empty, the flag is returned, so an empty include list passed with true means no
        /// limit and an empty exclusion list passed with false excludes nothing.
        /// </summary>
        private bool CheckKeyStartWith(Hashtable htb, string strStartNOT, bool isTrueIF_htb_isNull)
        {
            bool blIsTrue = false;
            ICollection ihtb_Keys = htb.Keys;

            foreach (string Key in ihtb_Keys)
            {
                if (strStartNOT.ToUpper().StartsWith(Key.ToUpper()))
                {
                    blIsTrue = true;
                    break;
                }

            }

            if (blIsTrue == false && htb.Count == 0 && isTrueIF_htb_isNull == true)
            {
                blIsTrue = true;
            }

            return blIsTrue;
        }
        /// <summary>
        /// Checks one account, matk, against htbNO_CO_DB and the counterpart accounts held as keys
        /// of htb_TB_DU against htbDOIUNG_DB. It returns true only when both sides pass and changes
        /// no table. "(NOT)ALL" in either filter returns false at once.
        /// </summary>
        public bool checkContainLoaiTK(Hashtable htbNO_CO_DB, Hashtable htbDOIUNG_DB, Hashtable htb_TB_DU, string matk)
        {
            bool isCoNot = false;
            bool isDoiUngNot = false;

            ICollection htbNO_CO_DB_KEYS = htbNO_CO_DB.Keys;
            ICollection htbDOIUNG_DB_KEYS = htbDOIUNG_DB.Keys;
            ICollection htb_TB_DU_KEYS = htb_TB_DU.Keys;

            bool blHasChance = false;
            bool blHasChangeNot = false;
            if (htbNO_CO_DB.Count == 0)
            {
                isCoNot = true;
            }
            else
            {
                if (htbNO_CO_DB.Contains("(NOT)ALL"))
                {
                    isCoNot = false;
                    return false;
                }

                foreach (string key in htbNO_CO_DB.Keys)
                {
                    // Exclusion test: "(NOT)" is prepended to matk, so a key "(NOT)11" excludes
                    // matk "1111". Only the exact "(NOT)" and "(not)" casings are tried, and keys
                    // are compared as stored.
                    if (("(NOT)" + matk).StartsWith(key) || ("(not)" + matk).StartsWith(key))
                    {
                        blHasChangeNot = true;
                        isCoNot = false;
                        break;
                    }
                }

                // If matk is not excluded, it passes when it starts with an include key, or when
                // the table has no include keys. Example: {"(NOT)112"} with "1111" passes, while
                // {"511"} with "1111" fails.
                if (blHasChangeNot == false)
                {
                    blHasChance = false;
                    foreach (string key in htbNO_CO_DB_KEYS)
                    {
                        // blHasChance only sees the keys visited before the break, but a break
                        // means matk has already passed.
                        if (!key.ToUpper().StartsWith("(NOT)"))
                        {
                            blHasChance = true;
                        }
                        if (matk.StartsWith(key))
                        {
                            isCoNot = true;
                            break;
                        }
                    }
                    if (!isCoNot && !blHasChance)
                    {
                        isCoNot = true;
                    }

                }



            }

            if (htbDOIUNG_DB.Count == 0)
            {
                isDoiUngNot = true;
            }
            else
            {
                if (htbDOIUNG_DB.Contains("(NOT)ALL"))
                {
                    isDoiUngNot = false;
                    return false;
                }
                Hashtable htbDoiUng_iClone = new Hashtable();
                foreach (string key in htbDOIUNG_DB_KEYS)
                {
                    if (!key.ToUpper().StartsWith("(NOT)"))
                    {
                        htbDoiUng_iClone.Add(key.ToUpper(), key.ToUpper());
                    }
                }
                // When there are only exclusions, the side passes if any counterpart's first three
                // characters (the whole key if shorter) are not excluded as "(NOT)" plus those
                // characters. Example: {"(NOT)111"} with counterparts {"1111","3311"}: "331" is
                // not excluded, so the side passes.
                if (htbDoiUng_iClone.Count == 0)
                {
                    foreach (object key in htb_TB_DU_KEYS)
                    {
                        string key1 = (string)key;
                        if (key1.Length > 3)
                            key1 = key1.Substring(0, 3);
                        if (!htbDOIUNG_DB.Contains("(NOT)" + key1))
                        {
                            isDoiUngNot = true;
                            break;
                        }
                    }
                }
                else
                {

                    // When there are include keys, the side passes if any counterpart starts with
                    // any upper-cased include key. The inner break leaves the outer loop running,
                    // but the result stays true. With no counterparts this side fails in either
                    // branch.
                    foreach (string key in htbDoiUng_iClone.Keys)
                    {
                        foreach (object key2 in htb_TB_DU_KEYS)
                        {
                            if (((string)key2).StartsWith(key))
                            {
                                isDoiUngNot = true;
                                break;
                            }

                        }
                    }
                }



            }
            if (isCoNot && isDoiUngNot)
                return true;
            return false;
        }
        /// <summary>
        /// Laý TK_No ở phiếu ổ trên grid mà ko có lất ở phiếu ở control trên độ
        /// </summary>
        public void GetItemForHashTableReprt(DataTable dtSource, ref Hashtable htbN_C, ref Hashtable htbDU, frmPhieu.typePhieu loai, bool blIsNo)
        {
            // Reads one voucher type's filter strings from dtSource and merges them into htbN_C
            // and htbDU. The type is mapped to a numeric code that is compared with the text of
            // each row's first column. A type missing from the switch leaves both tables
            // unchanged.
            string strTK = "";
            string strTKDoiUng = "";
            int typeLMX = -1;
            switch (loai)
            {
                case frmPhieu.typePhieu.PhieuThu:
                    typeLMX = 1;
                    break;
                case frmPhieu.typePhieu.PhieuChi:
                    typeLMX = 2;
                    break;
                case frmPhieu.typePhieu.DutoanngansachKiemChuyenkhoan:
                    typeLMX = 3;
                    break;
                case frmPhieu.typePhieu.DutoanNganSachKiemLinhTienMat:
                    typeLMX = 4;
                    break;
                case frmPhieu.typePhieu.RutvondautuTM:
                    typeLMX = 7;
                    break;
                case frmPhieu.typePhieu.PhieuKeToan:
                    typeLMX = 5;
                    break;
                case frmPhieu.typePhieu.UyNhiemChi:
                    typeLMX = 6;
                    break;
                case frmPhieu.typePhieu.RutTienMat:
                    typeLMX = 8;
                    break;
                case frmPhieu.typePhieu.GiayNopTraKinhPhiBangTienMat:
                    typeLMX = 9;
                    break;
                case frmPhieu.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    typeLMX = 10;
                    break;
                case frmPhieu.typePhieu.RutvondautuCK:
                    typeLMX = 11;
                    break;
                case frmPhieu.typePhieu.GiayNopTraVDTBangTienMat:
                    typeLMX = 12;
                    break;
                case frmPhieu.typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    typeLMX = 13;
                    break;
                case frmPhieu.typePhieu.BangkeChungTu:
                    typeLMX = 14;
                    break;
            }
            if (typeLMX != -1)
            {
                //duyệt từng Row trong bảng
                foreach (DataRow IR in dtSource.Rows)
                {
                    // Only the first matching row is read, because both branches break after it.
                    // If no row matches, nothing is added.
                    if (IR[0].ToString().Trim().Equals(typeLMX.ToString().Trim()))
                    {
                        // blIsNo picks the pair of columns: TK_NO with TKDU_CO, or TK_CO with
                        // TKDU_NO.
                        if (blIsNo)
                        {
                            //Kiểm tra TK_NO
                            if (IR["TK_NO"] != DBNull.Value)
                            {
                                strTK = IR["TK_NO"].ToString().Trim();
                            }
                            //kiểm tra TK_DOIUNG
                            if (IR["TKDU_CO"] != DBNull.Value)
                            {
                                strTKDoiUng = IR["TKDU_CO"].ToString().Trim();
                            }
                            break;
                        }
                        else
                        {
                            //Kiểm tra TK_CO
                            if (IR["TK_CO"] != DBNull.Value)
                            {
                                strTK = IR["TK_CO"].ToString().Trim();
                            }
                            //kiểm tra TK_DOIUNG
                            if (IR["TKDU_NO"] != DBNull.Value)
                            {
                                strTKDoiUng = IR["TKDU_NO"].ToString().Trim();
                            }
                            break;
                        }
                    }
                }
                //Đưa vô hashTable
                if (!"".Equals(strTK))
                {
                    // Values are upper-cased and split on commas, and each piece becomes both key
                    // and value. Existing keys are kept, so repeated merges never hit a
                    // duplicate-key Add. Example: "111,(not)112" adds "111" and "(NOT)112".
                    string[] arrTK = strTK.ToUpper().Split(',');
                    foreach (string key in arrTK)
                    {
                        if (!htbN_C.Contains(key))
                        {
                            htbN_C.Add(key, key);
                        }
                    }
                }
                if (!strTKDoiUng.Equals(""))
                {
                    string[] arrTKDoiUng = strTKDoiUng.ToUpper().Split(',');
                    foreach (string key1 in arrTKDoiUng)
                    {
                        if (!htbDU.Contains(key1))
                        {
                            htbDU.Add(key1, key1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Laý TK_No và  TK_CO ở phiếu ổ trên grid mà ko có lất ở phiếu ở control trên độ
        /// </summary>
        public void GetItemForHashTableReprt(DataTable dtSource, ref Hashtable htbN_C, ref Hashtable htbDU, frmPhieu.typePhieu loai)
        {
            // Same lookup as the overload above, but TK_NO always goes to htbN_C and TK_CO to
            // htbDU. Two more types are mapped, and the type's MA_CTU is cached on first use.
            string strTK = "";
            string strTKDoiUng = "";
            int typeLMX = -1;
            switch (loai)
            {
                case frmPhieu.typePhieu.PhieuThu:
                    typeLMX = 1;
                    break;
                case frmPhieu.typePhieu.PhieuChi:
                    typeLMX = 2;
                    break;
                case frmPhieu.typePhieu.DutoanngansachKiemChuyenkhoan:
                    typeLMX = 3;
                    break;
                case frmPhieu.typePhieu.DutoanNganSachKiemLinhTienMat:
                    typeLMX = 4;
                    break;
                case frmPhieu.typePhieu.RutvondautuTM:
                    typeLMX = 7;
                    break;
                case frmPhieu.typePhieu.PhieuKeToan:
                    typeLMX = 5;
                    break;
                case frmPhieu.typePhieu.UyNhiemChi:
                    typeLMX = 6;
                    break;
                case frmPhieu.typePhieu.RutTienMat:
                    typeLMX = 8;
                    break;
                case frmPhieu.typePhieu.GiayNopTraKinhPhiBangTienMat:
                    typeLMX = 9;
                    break;
                case frmPhieu.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    typeLMX = 10;
                    break;
                case frmPhieu.typePhieu.RutvondautuCK:
                    typeLMX = 11;
                    break;
                case frmPhieu.typePhieu.GiayNopTraVDTBangTienMat:
                    typeLMX = 12;
                    break;
                case frmPhieu.typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    typeLMX = 13;
                    break;
                case frmPhieu.typePhieu.BangkeChungTu:
                    typeLMX = 14;
                    break;
                case frmPhieu.typePhieu.NopTienMatVaoTK:
                    typeLMX = 15;
                    break;
                case frmPhieu.typePhieu.CamketchiNSNN:
                    typeLMX = 16;
                    break;
            }
            if (typeLMX != -1)
            {
                //duyệt từng Row trong bảng
                foreach (DataRow IR in dtSource.Rows)
                {
                    if (IR[0].ToString().Trim().Equals(typeLMX.ToString().Trim()))
                    {
                        //Kiểm tra TK_NO
                        if (IR["TK_NO"] != DBNull.Value)
                        {
                            strTK = IR["TK_NO"].ToString().Trim();
                        }
                        //Kiểm tra TK_CO
                        if (IR["TK_CO"] != DBNull.Value)
                        {
                            strTKDoiUng = IR["TK_CO"].ToString().Trim();
                        }
                        // Only the first call for a type caches MA_CTU, storing "" when the cell
                        // is DBNull. Later calls keep that first value even with another dtSource,
                        // and the Contains guard stops Hashtable.Add from throwing on a repeated
                        // key.
                        if (_htbMA_CTU.Contains((int)loai))
                        {
                            break;
                        }
                        else
                        {
                            if (dtSource.Columns.Contains("MA_CTU"))
                            {
                                if (IR["MA_CTU"] != DBNull.Value)
                                {
                                    _htbMA_CTU.Add((int)loai, IR["MA_CTU"]);
                                }
                                else
                                {
                                    _htbMA_CTU.Add((int)loai, "");
                                }
                            }
                            else
                            {
                                // Without an MA_CTU column the code check is switched off and
                                // nothing is cached, so a later call with a table that has the
                                // column will still cache the value.
                                _isCheckMA_CTU = false;
                            }
                            break;
                        }


                    }
                }
                //Đưa vô hashTable
                if (!"".Equals(strTK))
                {
                    // The same merge as the first overload, splitting on commas and skipping keys
                    // already present.
                    string[] arrTK = strTK.ToUpper().Split(',');
                    foreach (string key in arrTK)
                    {
                        if (!htbN_C.Contains(key))
                        {
                            htbN_C.Add(key, key);
                        }
                    }
                }
                if (!strTKDoiUng.Equals(""))
                {
                    string[] arrTKDoiUng = strTKDoiUng.ToUpper().Split(',');
                    foreach (string key1 in arrTKDoiUng)
                    {
                        if (!htbDU.Contains(key1))
                        {
                            htbDU.Add(key1, key1);
                        }
                    }
                }
            }
        }
    }
}
