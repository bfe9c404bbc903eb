/*
 * Supplies numeric values for the dynamic report as formatted number strings. getSodu_LuyKe reads
 * one column from the first row of a named balance or running-total table held in the shared
 * dsSodu_LuyKe. getValueSummaryTable_byCONGTHUC takes a text formula, inlines the formulas of any
 * codes it references from HtMaso_Congthuc (using strreplacechuan and isconthuc_contain_key), and
 * then evaluates it with operand values read from HtMaso_ValueSumTable. Both methods need that
 * static state to be filled before they are called, and both send their result through
 * CSupportForDR number formatting. Because the fields are static, what one caller stores stays
 * visible to every later call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Resources;
using System.Xml.Schema;
using System.Globalization;
using IFS2008_Util;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
 
        #region HÀM THƯ VIỆN ----> BEGIN DÙNG SINH DATASET CHO BÁO CÁO ĐỘNG
        private static TreeView tvGroup = new TreeView();
        public static Hashtable htMaTenDM = new Hashtable();
        public static Hashtable htMaTenDM_DONVI = new Hashtable();
        public static Hashtable HtDateFilterString = new Hashtable();
        /// <summary>
        /// Keys are an operand code plus "_" plus a column name, with "__" plus the khoan appended
        /// when frmRpViewer.nhomChaLoaikhoan is set. Values are number strings that may contain the
        /// thousands separator and are parsed in getValueSummaryTable_byCONGTHUC.
        /// </summary>
        public static Hashtable HtMaso_ValueSumTable = new Hashtable();
        /// <summary>
        /// Maps a code to formula text that is inlined wherever the code appears inside another
        /// formula. Expansion walks these keys in the Hashtable's own enumeration order.
        /// </summary>
        public static Hashtable HtMaso_Congthuc = new Hashtable();
        private static int tongsonhom = 1;
        public static DataTable dtDKsummary = new DataTable();
        public static DataTable dtBangsolieu = new DataTable();
        public static DataSet dsBangsolieu = new DataSet();
        /// <summary>
        /// getSodu_LuyKe reads the tables SDDK, SDDKDC, SDCK, LK_Tukhoidau and LK_Tudaunam from
        /// here by name and uses only the first row of each.
        /// </summary>
        public static DataSet dsSodu_LuyKe = new DataSet();
        public static ArrayList arrMa = new ArrayList();
        public static ArrayList arrMa_Sodu = new ArrayList();
        public static Hashtable htTableName_ColName = new Hashtable();
        public static DataSet dsSumGroup = new DataSet();
        /// <summary>
        /// Column lists checked by getSodu_LuyKe: when a listed column formats to blank, it is
        /// shown as "0" instead. This list applies to SDCK, m_arrCotLKDN to LK_Tudaunam and
        /// m_arrCotLKKD to LK_Tukhoidau.
        /// </summary>
        private static ArrayList m_arrCotSodu = new ArrayList();
        private static ArrayList m_arrCotLKDN = new ArrayList();
        private static ArrayList m_arrCotLKKD = new ArrayList();
        private static string cotTon_theoCtu_VTHH = "";
        private static string cotTon_theoCtu_CCDC = "";
        private static string cotTon_theoCtu_LUONG = "";
        private static List<string> _listCotSoluong = new List<string>();
        public static ArrayList arrDM_TK_LT = new ArrayList();
        public static bool blBC_QD32 = false;

        #region HÀM LẤY VALUE SỐ DƯ CHO BÁO CÁO ĐỘNG
        /// <summary>
        /// Returns tencot from the first row of tableName as a grouped number string. A missing
        /// table, column or row gives the formatted value of 0, and a tableName containing
        /// "SDDK-SDDKDC" is computed as SDDK minus SDDKDC for the same column.
        /// </summary>
        public static string getSodu_LuyKe(string tableName, string tencot)
        {
            // The number format is switched back before returning, so these two calls must stay
            // paired around every path in between.
            if (RDLGenerator.Mabieu == "1439250550")
            {
                frmRpViewer.ChangeNumberFormat(true);
            }
            double soluong = 0;
            if (dsSodu_LuyKe.Tables.Contains(tableName) && dsSodu_LuyKe.Tables[tableName].Columns.Contains(tencot) && dsSodu_LuyKe.Tables[tableName].Rows.Count > 0)
            {
                // Spaces are stripped and the local decimal symbol becomes ".", so "1 234,5" with
                // "," as the symbol becomes "1234.5".
                string value = dsSodu_LuyKe.Tables[tableName].Rows[0][tencot].ToString().Replace(" ", "");
                if (frmRpViewer.decimalSymbol != ".")
                {
                    value = value.ToString().Replace(frmRpViewer.decimalSymbol, ".");
                }
                // An empty cell leaves the value at 0 and is not converted.
                if (value != "")
                {
                    soluong = Convert.ToDouble(value);
                }
            }
            else if (tableName.Contains("SDDK-SDDKDC") && dsSodu_LuyKe.Tables["SDDK"].Columns.Contains(tencot) && dsSodu_LuyKe.Tables["SDDK"].Rows.Count > 0 && dsSodu_LuyKe.Tables.Contains("SDDKDC") && dsSodu_LuyKe.Tables["SDDKDC"].Rows.Count >= 0)
            {
                string sdDauky = dsSodu_LuyKe.Tables["SDDK"].Rows[0][tencot].ToString().Replace(" ", "");
                // With no SDDKDC row the adjustment counts as "0", so the result is plain SDDK;
                // SDDK 500 and SDDKDC 120 give 380.
                string sdDauky_dc = dsSodu_LuyKe.Tables["SDDKDC"].Rows.Count == 0 ? "0" : dsSodu_LuyKe.Tables["SDDKDC"].Rows[0][tencot].ToString().Replace(" ", "");
                if (frmRpViewer.decimalSymbol != ".")
                {
                    sdDauky = sdDauky.ToString().Replace(frmRpViewer.decimalSymbol, ".");
                    sdDauky_dc = sdDauky_dc.ToString().Replace(frmRpViewer.decimalSymbol, ".");
                }
                if (sdDauky != "")
                {
                    soluong = Convert.ToDouble(sdDauky);
                    if (sdDauky_dc != "")
                    {
                        soluong = soluong - Convert.ToDouble(sdDauky_dc);
                    }
                }
            }
            string strSoluong = "";
            if (RDLGenerator.Mabieu == "1439250550" || RDLGenerator.Ma_MauBC == "1439250550")
            {
                // For this form code, column C06 is formatted by the _all variant with the
                // arguments true, 2 and "0", and every other column by the standard grouping.
                if (tencot == "C06")
                {
                    strSoluong = CSupportForDR.getNumberString_AfterGrouping_all(soluong, true, 2, "0");
                }
                else
                {
                    strSoluong = CSupportForDR.getNumberString_AfterGrouping(soluong, false);
                }
            }
            else
            {
                strSoluong = CSupportForDR.getNumberString_AfterGrouping(soluong, false);
            }
            // A blank result from SDDK stays blank. The three other tables show "0" only for
            // columns in their matching list.
            if (strSoluong.Trim() == "" && tableName != "SDDK")
            {
                if (tableName == "SDCK" && m_arrCotSodu.Contains(tencot))
                {
                    strSoluong = "0";
                }
                else if (tableName == "LK_Tukhoidau" && m_arrCotLKKD.Contains(tencot))
                {
                    strSoluong = "0";
                }
                else if (tableName == "LK_Tudaunam" && m_arrCotLKDN.Contains(tencot))
                {
                    strSoluong = "0";
                }
            }
            if (RDLGenerator.Mabieu == "1439250550")
            {
                frmRpViewer.ChangeNumberFormat(false);
            }
            return strSoluong;
        }
        #endregion
        #region HÀM GIẢ LẬP LẤY SỐ LIỆU TỪ BÁO CÁO NHẬP XUẤT TỒN KHO (Dùng công thức để lấy số liệu)
        /// <summary>
        /// Returns true when any operand token of the formula is a prefix of key; for the formula
        /// "X+A1" and key "A12", the token "A1" matches. The second and third expansion passes use
        /// it as an extra gate.
        /// </summary>
        private static bool isconthuc_contain_key(string congthuc, string key)
        {
            bool isrp = false;

            string[] arrpt = congthuc.Split(new string[] { "+", "-", "*", "/", "(", ")" }, StringSplitOptions.RemoveEmptyEntries);
            for (int jj = 0; jj < arrpt.Length; jj++)
            {
                if (key.StartsWith(arrpt[jj].ToString()))
                {
                    isrp = true;
                    break;
                }
            }
            return isrp;
        }
        /// <summary>
        /// Replaces key with keyrp only where key stands as a whole operand, not inside a longer
        /// operand token. With key "A1", keyrp "B+C" and formula "A1+A10", the result is "B+C+A10".
        /// </summary>
        public static string strreplacechuan(string[] arrpt1, string key, string keyrp, string congthuc)
        {
            bool isrp = false;

            string[] arrpt = congthuc.Split(arrpt1, StringSplitOptions.RemoveEmptyEntries);
            for (int jj = 0; jj < arrpt.Length; jj++)
            {
                if (arrpt[jj].Contains(key) && arrpt[jj].Length > key.Length)
                {
                    // Longer operands that contain key are hidden behind "__" plus their index, so
                    // the plain Replace below cannot touch them.
                    congthuc = congthuc.Replace(arrpt[jj], "__" + jj.ToString());
                    isrp = true;
                }
            }
            if (isrp)
            {
                congthuc = congthuc.Replace(key, keyrp);
                // Restoring from the highest index down keeps "__1" from matching the start of
                // "__10".
                for (int jj = arrpt.Length - 1; jj >= 0; jj--)
                {
                    congthuc = congthuc.Replace("__" + jj.ToString(), arrpt[jj]);
                }
            }
            if (!isrp)
            {
                congthuc = congthuc.Replace(key, keyrp);
            }

            return congthuc;
        }
        /// <summary>
        /// Evaluates a formula of codes and + - * / into a formatted number. Codes defined in
        /// HtMaso_Congthuc are first inlined, then each remaining operand is read from
        /// HtMaso_ValueSumTable for column tencotC (and khoan when grouping by khoan).
        /// </summary>
        public static string getValueSummaryTable_byCONGTHUC(string tencotC, string congthuc, string khoan)
        {
            double soluong = 0;
            string[] mangphantu = new string[] { "+", "-", "*", "/" };
            string[] phantudb = new string[] { "+", "-", "*", "/", "(", ")" };
            ArrayList arrphantu = new ArrayList((System.Collections.ICollection)mangphantu);

            // A formula with no operator, including a single code, skips evaluation and returns
            // the formatted 0.
            if (congthuc != "" && (congthuc.Contains("+") || congthuc.Contains("-") || congthuc.Contains("*") || congthuc.Contains("/")))
            {
                // This is the first of three expansion passes. An expansion can bring in further
                // codes, which a later pass, or a later key in the same pass, can expand again.
                // Codes still left after the third pass are looked up as plain operands.
                foreach (string key in HtMaso_Congthuc.Keys)
                {
                    if (congthuc.Contains(key))
                    {
                        congthuc = congthuc.Replace(" ", "");
                        // Only the first occurrence decides whether the sign flip is used, yet
                        // strreplacechuan applies the chosen text to every occurrence.
                        int vt = congthuc.IndexOf(key);//phan tu cua so A can thay the
                        // Unless the reference follows "-", also through opening brackets, it is
                        // inlined as is. After "-" its own signs are flipped, so that "X-A" with
                        // A = "B+C" becomes "X-B-C".
                        while (vt > 0 && congthuc[vt - 1] == '(') vt--;
                        if (vt == 0 || congthuc[vt - 1] != '-')
                        {
                            congthuc = strreplacechuan(phantudb, key, HtMaso_Congthuc[key].ToString(), congthuc);
                        }
                        else
                        {
                            // The swap map is built from the original text before any change. Each
                            // swap replaces one character with one character, so the recorded
                            // indexes stay valid. No brackets are added, so signs inside brackets
                            // in the inserted text are flipped too.
                            string sochenvao = HtMaso_Congthuc[key].ToString();
                            Hashtable ht_idxphantu = new Hashtable();
                            for (int pt = 0; pt < sochenvao.Length; pt++)
                            {
                                if (sochenvao[pt] == '-')
                                {
                                    ht_idxphantu.Add(pt, "+");
                                }
                                else if (sochenvao[pt] == '+')
                                {
                                    ht_idxphantu.Add(pt, "-");
                                }
                            }
                            for (int pt = 0; pt < sochenvao.Length; pt++)
                            {
                                if (ht_idxphantu.ContainsKey(pt))
                                {
                                    sochenvao = sochenvao.Remove(pt, 1);
                                    sochenvao = sochenvao.Insert(pt, ht_idxphantu[pt].ToString());
                                }
                            }
                            congthuc = strreplacechuan(phantudb, key, sochenvao, congthuc);
                        }
                    }
                }
                // The second pass repeats the first, but a key is expanded only if
                // isconthuc_contain_key also finds an operand that is a prefix of it.
                foreach (string key in HtMaso_Congthuc.Keys)
                {
                    if (congthuc.Contains(key) && isconthuc_contain_key(congthuc, key))
                    {
                        congthuc = congthuc.Replace(" ", "");
                        int vt = congthuc.IndexOf(key);//phan tu cua so A can thay the
                        while (vt > 0 && congthuc[vt - 1] == '(') vt--;
                        if (vt == 0 || congthuc[vt - 1] != '-')
                        {
                            congthuc = strreplacechuan(phantudb, key, HtMaso_Congthuc[key].ToString(), congthuc);
                        }
                        else
                        {
                            string sochenvao = HtMaso_Congthuc[key].ToString();
                            Hashtable ht_idxphantu = new Hashtable();
                            for (int pt = 0; pt < sochenvao.Length; pt++)
                            {
                                if (sochenvao[pt] == '-')
                                {
                                    ht_idxphantu.Add(pt, "+");
                                }
                                else if (sochenvao[pt] == '+')
                                {
                                    ht_idxphantu.Add(pt, "-");
                                }
                            }
                            for (int pt = 0; pt < sochenvao.Length; pt++)
                            {
                                if (ht_idxphantu.ContainsKey(pt))
                                {
                                    sochenvao = sochenvao.Remove(pt, 1);
                                    sochenvao = sochenvao.Insert(pt, ht_idxphantu[pt].ToString());
                                }
                            }
                            congthuc = strreplacechuan(phantudb, key, sochenvao, congthuc);
                        }
                    }
                }
                // The third pass follows the same rule as the second and is the last expansion.
                foreach (string key in HtMaso_Congthuc.Keys)
                {
                    if (congthuc.Contains(key) && isconthuc_contain_key(congthuc, key))
                    {
                        congthuc = congthuc.Replace(" ", "");
                        int vt = congthuc.IndexOf(key);//phan tu cua so A can thay the
                        while (vt > 0 && congthuc[vt - 1] == '(') vt--;
                        if (vt == 0 || congthuc[vt - 1] != '-')
                        {
                            congthuc = strreplacechuan(phantudb, key, HtMaso_Congthuc[key].ToString(), congthuc);

                        }
                        else
                        {
                            string sochenvao = HtMaso_Congthuc[key].ToString();
                            Hashtable ht_idxphantu = new Hashtable();
                            for (int pt = 0; pt < sochenvao.Length; pt++)
                            {
                                if (sochenvao[pt] == '-')
                                {
                                    ht_idxphantu.Add(pt, "+");
                                }
                                else if (sochenvao[pt] == '+')
                                {
                                    ht_idxphantu.Add(pt, "-");
                                }
                            }
                            for (int pt = 0; pt < sochenvao.Length; pt++)
                            {
                                if (ht_idxphantu.ContainsKey(pt))
                                {
                                    sochenvao = sochenvao.Remove(pt, 1);
                                    sochenvao = sochenvao.Insert(pt, ht_idxphantu[pt].ToString());
                                }
                            }
                            congthuc = strreplacechuan(phantudb, key, sochenvao, congthuc);
                        }
                    }
                }

                // Every operand, including any number written into the formula, is later treated
                // as a code for lookup.
                string[] sochuoi = congthuc.Split(phantudb, StringSplitOptions.RemoveEmptyEntries);//array sochuoi cac khoang can tinh
                // An operator is kept as a binary operator only when it follows an operand. A sign
                // with no operand before it, such as a leading "-" or the "-" in "X*-B", negates
                // the operand that follows it instead.
                string[] phantu = new string[sochuoi.Length - 1];
                bool[] amdau = new bool[sochuoi.Length];
                bool coToanhang = false;
                int j = 0;
                // j counts the binary operators seen so far, which is also the index of the next
                // operand. For "-A*-B": the leading "-" sets amdau[0], "*" becomes phantu[0], and
                // the second "-" sets amdau[1], giving (-A)*(-B).
                for (int i = 0; i < congthuc.Length; i++)
                {
                    if (arrphantu.Contains(congthuc[i].ToString()))
                    {
                        if (coToanhang)
                        {
                            phantu[j] = congthuc[i].ToString();//chứa các phần tử +, - , *, /
                            j++;//j count from 0 to total-1
                            coToanhang = false;
                        }
                        else if (congthuc[i] == '-')
                        {
                            amdau[j] = !amdau[j];
                        }
                    }
                    else if (congthuc[i] != '(' && congthuc[i] != ')')
                    {
                        coToanhang = true;
                    }
                }
                // The system decimal separator is read once and used to decide whether commas
                // become dots.
                string separatorcsystem = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                for (int i = 0; i < sochuoi.Length; i++)
                {
                    double giatri = 0;
                    string sGiatri = "0";
                    // A missing key makes ToString run on null and throw, and a failed conversion
                    // also throws. Both are caught, so that operand counts as 0.
                    try
                    {
                        if (frmRpViewer.nhomChaLoaikhoan)
                        {
                            sGiatri =  CSupportForDR.convertStrSoam_ToStrDouble(HtMaso_ValueSumTable[sochuoi[i] + "_" + tencotC + "__" + khoan].ToString().Replace(IFS2008_Controls.frmParent.m_strSepaNumber, ""));
                        }
                        else
                        {
                            sGiatri = CSupportForDR.convertStrSoam_ToStrDouble(HtMaso_ValueSumTable[sochuoi[i] + "_" + tencotC].ToString().Replace(IFS2008_Controls.frmParent.m_strSepaNumber, ""));
                        }
                        // When the system separator is ".", any comma left after conversion
                        // becomes a decimal point.
                        if (separatorcsystem == ".")
                        {
                            sGiatri = sGiatri.Replace(",", ".");
                        }
                        giatri = Convert.ToDouble(sGiatri);

                    }
                    catch (Exception)
                    {
                    }
                    if (amdau[i])
                    {
                        giatri = -giatri;
                    }

                    // Operators apply strictly left to right with no precedence, and brackets do
                    // not group. With A=1, B=2 and C=3, "A+B*C" gives (1+2)*3 = 9.
                    if (i == 0)
                    {
                        soluong = giatri;
                    }
                    else
                    {

                        char ptu = Convert.ToChar(phantu[i - 1]);
                        switch (ptu)
                        {
                            case '+':
                                soluong += giatri;
                                break;
                            case '-':
                                soluong -= giatri;
                                break;
                            case '*':
                                soluong *= giatri;
                                break;
                            // Dividing by a zero operand follows double arithmetic, giving
                            // infinity or NaN rather than throwing.
                            case '/':
                                soluong /= giatri;
                                break;
                        }
                    }

                }
            }


            // The result uses the same grouping call as the default path of getSodu_LuyKe.
            return CSupportForDR.getNumberString_AfterGrouping(soluong, false);
        }
        #endregion
        #endregion ---> END

        public static DataTable dtDM_NTSCD3262=new DataTable();

        public static bool bltinhdcSoDu = false;
        public static bool isbieumaudcSodu = false;
        public static DataTable dtableCols = null;//datatable hien thi cac khoan da chuyen explorer
        
    }
   
    
}
