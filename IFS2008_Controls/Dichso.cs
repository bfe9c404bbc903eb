// Stands in for the program's own IFS2008_Controls.Dichso: an amount read out in Vietnamese words.
using System;
using System.Globalization;
using System.Text;
using Npgsql;

namespace IFS2008_Controls
{
    public class Dichso
    {
        /// <summary>The name of the home currency, written after the amount.</summary>
        public static string m_tenvnd = "đồng";
        /// <summary>1: the northern reading ("nghìn", "linh"); otherwise the southern one ("ngàn", "lẻ").</summary>
        public static int m_blSDungNgonNhuMB = 1;

        private static readonly string[] chuSo = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };

        private static string tuNghin { get { return m_blSDungNgonNhuMB == 1 ? "nghìn" : "ngàn"; } }
        private static string tuLinh { get { return m_blSDungNgonNhuMB == 1 ? "linh" : "lẻ"; } }

        /// <summary>
        /// Reads three digits. full: the group follows a higher one, so its hundreds are read even
        /// when zero ("không trăm linh năm").
        /// </summary>
        private static string docBaSo(int so, bool full)
        {
            int tram = so / 100, chuc = so / 10 % 10, donvi = so % 10;
            StringBuilder sb = new StringBuilder();
            if (tram > 0 || full)
                sb.Append(chuSo[tram]).Append(" trăm");
            if (chuc == 0)
            {
                if (donvi > 0)
                {
                    if (sb.Length > 0) sb.Append(' ').Append(tuLinh);
                    sb.Append(sb.Length > 0 ? " " : "").Append(chuSo[donvi]);
                }
            }
            else
            {
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(chuc == 1 ? "mười" : chuSo[chuc] + " mươi");
                if (donvi == 1 && chuc > 1) sb.Append(" mốt");
                else if (donvi == 4 && chuc > 1) sb.Append(" tư");
                else if (donvi == 5) sb.Append(" lăm");
                else if (donvi > 0) sb.Append(' ').Append(chuSo[donvi]);
            }
            return sb.ToString();
        }

        /// <summary>Reads a whole number below one billion.</summary>
        private static string docDuoiTy(long so, bool full)
        {
            int[] nhom = { (int)(so / 1000000), (int)(so / 1000 % 1000), (int)(so % 1000) };
            string[] ten = { "triệu", tuNghin, "" };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 3; i++)
            {
                if (nhom[i] == 0) continue;
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(docBaSo(nhom[i], full || sb.Length > 0));
                if (ten[i].Length > 0) sb.Append(' ').Append(ten[i]);
            }
            return sb.ToString();
        }

        /// <summary>Reads a whole number: groups of nine digits joined by "tỷ".</summary>
        private static string docSoNguyen(decimal so, bool full)
        {
            if (so >= 1000000000m)
            {
                decimal ty = decimal.Floor(so / 1000000000m);
                long conLai = (long)(so - ty * 1000000000m);
                string s = docSoNguyen(ty, full) + " tỷ";
                if (conLai > 0) s += " " + docDuoiTy(conLai, true);
                return s;
            }
            return docDuoiTy((long)so, full);
        }

        /// <summary>The amount in words with the home currency, e.g. "Một triệu năm trăm nghìn đồng./.".</summary>
        public static string DIchso(decimal soTien)
        {
            bool am = soTien < 0;
            soTien = Math.Abs(soTien);
            decimal nguyen = decimal.Floor(soTien);
            string words = nguyen == 0 ? chuSo[0] : docSoNguyen(nguyen, false);
            string le = (soTien - nguyen).ToString(CultureInfo.InvariantCulture);
            if (le.Contains("."))
            {
                string phan = le.Substring(le.IndexOf('.') + 1).TrimEnd('0');
                if (phan.Length > 0)
                {
                    int soKhong = phan.Length - phan.TrimStart('0').Length;
                    words += " phẩy";
                    for (int i = 0; i < soKhong; i++) words += " " + chuSo[0];
                    words += " " + docSoNguyen(decimal.Parse(phan.Substring(soKhong), CultureInfo.InvariantCulture), false);
                }
            }
            if (am) words = "âm " + words;
            words = char.ToUpper(words[0]) + words.Substring(1);
            return words + " " + m_tenvnd + "./.";
        }

        /// <summary>The amount (a number or its text) in words; the words are also put in strResult.</summary>
        public static string dichso(ref string strResult, string strSoTien)
        {
            decimal soTien;
            string s = (strSoTien ?? "").Trim();
            if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out soTien)
                && !decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out soTien))
            {
                strResult = "";
                return strResult;
            }
            strResult = DIchso(soTien);
            return strResult;
        }

        public static string dichso(ref string strResult, decimal soTien)
        {
            strResult = DIchso(soTien);
            return strResult;
        }

        /// <summary>The name of a foreign currency (DM_TTE.TEN_NTE of its code); the home currency gives m_tenvnd.</summary>
        public static string GetTENNGOAITEN(string strMaNTE)
        {
            if (string.IsNullOrEmpty(strMaNTE)) return "";
            if (strMaNTE == "VND") return m_tenvnd;
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon))
                {
                    conn.Open();
                    NpgsqlCommand cmd = new NpgsqlCommand("SELECT \"TEN_NTE\" FROM \"DM_TTE\" WHERE \"MA_NTE\" = @ma", conn);
                    cmd.Parameters.AddWithValue("ma", strMaNTE);
                    object ten = cmd.ExecuteScalar();
                    return (ten == null || ten == DBNull.Value || ten.ToString() == "") ? strMaNTE : ten.ToString();
                }
            }
            catch (Exception)
            {
                return strMaNTE;
            }
        }
    }
}
