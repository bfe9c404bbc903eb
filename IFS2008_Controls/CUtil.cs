// Stands in for the program's own IFS2008_Controls.CUtil (number helpers and print-layout choice).
using System;
using System.Collections;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    public class CUtil
    {
        /// <summary>The paper layouts of the receipt/payment and collection vouchers.</summary>
        public enum SetDefaultForPhieuThuChi
        {
            A4_2, A5, A4_Inkiem, A4_1, Phieudang,
            PhieuThu_IN_2LIEN_2KHOGIAY_A4, PhieuThu_IN_2LIEN_2KHOGIAY_A5, PhieuThu_INKIM_NEN_2LIEN_GIAY_LIEN_TUC,
            PhieuThu_INTRENKHOGIAY_A4_2LIEN, INCHITIEUIN_TRENKHOGIAY_A4_4LIEN
        }

        /// <summary>The layout last chosen, kept for the next voucher printed in this session.</summary>
        public static SetDefaultForPhieuThuChi _SetDefaultForPhieuThuChi = SetDefaultForPhieuThuChi.A4_2;

        /// <summary>A number as typed with the program's separators, as plain numeric text.</summary>
        public static string removeSepaNumber(string str)
        {
            return IFS2008_Util.CSupportMethod.removeSepaNumber(str);
        }

        /// <summary>
        /// The number with frmParent.m_strSepaNumber between groups of soNhom digits; with blLayThapPhan
        /// its decimals follow m_strDecimal ("23456.5" gives "23,456.5").
        /// </summary>
        public static string PhanTachSo(decimal so, int soNhom, bool blLayThapPhan)
        {
            return IFS2008_TextBoxNumber.FormatNumber(so, blLayThapPhan ? 28 : 0, true, true, soNhom);
        }

        /// <summary>The amount (text of a number) in Vietnamese words.</summary>
        public string CHUYENSO(string strSoTien)
        {
            string s = "";
            return Dichso.dichso(ref s, strSoTien);
        }

        /// <summary>Sets the column headers of the grid from frmParent.m_htHeaderDgr_vi (column name to caption).</summary>
        public static void setDgrHeader(DataGridView dgr)
        {
            IFS2008_Util.CSupportMethod.setDgrHeader(dgr, frmParent.m_htHeaderDgr_vi);
        }
    }
}
