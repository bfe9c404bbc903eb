/*
 * Gathers the values for each voucher layout into a fresh PhieuCNCTKT, one method per layout, and
 * hands it back through a ref object parameter. Each method pulls fields from the user control for
 * that layout, from the form-wide htbParam table of voucher header values, and from form state
 * such as rdoPrint. Where m_blSuDungPhieuMoi is consulted, it picks which control or which set of
 * fields feeds the object. htbParam must already hold every key a method reads, because each value
 * is dereferenced without a check. Three methods also attach htbTIENMATCHUYENKHOAN, and the
 * payment-order method records NGAY_CTU in frmParent.m_htBienht as a side effect.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using ICSharpCode.SharpZipLib.Zip;
using DANHMUC;
using WELTADOR;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Both branches read the same ucGiaydenghicamketchiNSNN_Moi control and set the same
        /// fields; they differ only in how the contract signing date is read.
        /// </summary>
        private void GetParamCamketchiNSNN(ref object objParama)
        {
            PhieuCNCTKT p = new PhieuCNCTKT();
            if (m_blSuDungPhieuMoi)
            {
                p.TENDONVI = ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI.Text;
                p.MASODVSDNS = ucGiaydenghicamketchiNSNN_Moi.txtMASO_DV_SDNS.Text;
                p.TENKHOBACNN = ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC.Text;
                p.TENDONVI_DOITAC = ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text;
                p.SOTAIKHOAN_DOITAC = ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text;
                p.TENKHOBACNN_DOITAC = ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text;
                p.NIENDO = "";
                p.SOHOPDGIAY = ucGiaydenghicamketchiNSNN_Moi.txtSO_HOPDONG_GIAY.Text;
                // An empty date box is stored as the value from GetdateTimeNull() instead of
                // reading Date_DatabaseType.
                p.NGAYKY_HDG = (ucGiaydenghicamketchiNSNN_Moi.dtNGAYKY_HD.isTextNull) ? GetdateTimeNull() : ucGiaydenghicamketchiNSNN_Moi.dtNGAYKY_HD.Date_DatabaseType;
                p.GIATRIHDGIAY = ConvertIFS.ToDouble(IFS2008_Controls.CUtil.removeSepaNumber(ucGiaydenghicamketchiNSNN_Moi.txtGiaTriHD.Value.ToString()));
                p.SOTIENCKCNT = ConvertIFS.ToDouble(IFS2008_Controls.CUtil.removeSepaNumber(ucGiaydenghicamketchiNSNN_Moi.txtSOTIENCKCNT.Value.ToString()));
                p.SOHOPDCKC = ucGiaydenghicamketchiNSNN_Moi.txtSO_HD_KHUNG_CKC.Text;
                p.MA_DTPN_K = ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.Text;
                p.KETOANTRUONG = "";
                // The voucher number comes from htbParam rather than the control; a missing or
                // null SoCTU entry makes this line throw.
                p.SOCT = htbParam["SoCTU"].ToString();
                p.SOTIENCHU = ucGiaydenghicamketchiNSNN_Moi.txtTongTien.Text;
                // bool.ToString() stores the print option as the text "True" or "False", not as a
                // bool.
                p.SHOWNOIDUNG = rdoPrint.Checked.ToString();
                // The radio buttons are tested in the fixed order QuanHuyen, TinhThanhPho,
                // TrungUong, and the first checked one supplies its caption. If none is checked,
                // NGANSACH stays an empty string.
                string strNGANSACH = "";
                if (ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_QuanHuyen.Checked) { strNGANSACH = ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_QuanHuyen.Text; }
                else { if (ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TinhThanhPho.Checked) { strNGANSACH = ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TinhThanhPho.Text; } else { if (ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TrungUong.Checked) { strNGANSACH = ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TrungUong.Text; } } }
                p.NGANSACH = strNGANSACH;
                p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            else
            {
                p.TENDONVI = ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI.Text;
                p.MASODVSDNS = ucGiaydenghicamketchiNSNN_Moi.txtMASO_DV_SDNS.Text;
                p.TENKHOBACNN = ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC.Text;
                p.TENDONVI_DOITAC = ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text;
                p.SOTAIKHOAN_DOITAC = ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text;
                p.TENKHOBACNN_DOITAC = ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text;
                p.NIENDO = "";
                p.SOHOPDGIAY = ucGiaydenghicamketchiNSNN_Moi.txtSO_HOPDONG_GIAY.Text;
                // In this branch an empty date box is not replaced by GetdateTimeNull();
                // Date_DatabaseType is read as it stands.
                p.NGAYKY_HDG = ucGiaydenghicamketchiNSNN_Moi.dtNGAYKY_HD.Date_DatabaseType;
                p.GIATRIHDGIAY = ConvertIFS.ToDouble(IFS2008_Controls.CUtil.removeSepaNumber(ucGiaydenghicamketchiNSNN_Moi.txtGiaTriHD.Value.ToString()));
                p.SOTIENCKCNT = ConvertIFS.ToDouble(IFS2008_Controls.CUtil.removeSepaNumber(ucGiaydenghicamketchiNSNN_Moi.txtSOTIENCKCNT.Value.ToString()));
                p.SOHOPDCKC = ucGiaydenghicamketchiNSNN_Moi.txtSO_HD_KHUNG_CKC.Text;
                p.MA_DTPN_K = ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.Text;
                p.KETOANTRUONG = "";
                p.SOCT = htbParam["SoCTU"].ToString();
                p.SOTIENCHU = ucGiaydenghicamketchiNSNN_Moi.txtTongTien.Text;
                p.SHOWNOIDUNG = rdoPrint.Checked.ToString();
                string strNGANSACH = "";
                if (ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_QuanHuyen.Checked) { strNGANSACH = ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_QuanHuyen.Text; }
                else { if (ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TinhThanhPho.Checked) { strNGANSACH = ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TinhThanhPho.Text; } else { if (ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TrungUong.Checked) { strNGANSACH = ucGiaydenghicamketchiNSNN_Moi.rdoNGANSACH_TrungUong.Text; } } }
                p.NGANSACH = strNGANSACH;
                p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            // The cash/transfer table is attached after either branch, so both layouts carry it.
            p.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objParama = p;
        }
        /// <summary>
        /// Cash-withdrawal layout. There is no m_blSuDungPhieuMoi switch here; every field comes
        /// from ucRutTienMat, apart from the account and debit/credit entries and the currency,
        /// which come from htbParam.
        /// </summary>
        private void GetParamRutTienMat(ref object objParama)
        {
            PhieuCNCTKT p = new PhieuCNCTKT();
            p.CHUTAIKHOAN = "";
            p.SOCMTND = ucRutTienMat.txtSO_CMT_K.Text;
            p.TENDONVI = ucRutTienMat.txtTEN_DONVI.Text;
            p.MACTMT = ucRutTienMat.txtMA_CTMT.Text;
            p.MADIABAN = ucRutTienMat.txtMA_DIABAN_HC.Text;
            p.MASODVSDNS = ucRutTienMat.txtMASO_DV_SDNS.Text;
            p.TENKHOBACNN = ucRutTienMat.txtTEN_KHOBAC.Text;
            p.SOTAIKHOAN = ucRutTienMat.txtSO_TAIKHOAN.Text;
            p.MACAPNS = ucRutTienMat.txtMACAPNSDVT.Text;
            // The ID-card issue date and the signing date each fall back to GetdateTimeNull() when
            // their box is empty.
            p.NGAYCAP = (ucRutTienMat.dtNGAYCAP_CMT_K.isTextNull) ? GetdateTimeNull() : ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType;
            p.NGAYKY = (ucRutTienMat.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucRutTienMat.dtNGAYKY.Date_DatabaseType;
            p.NGUOINHANTIEN = ucRutTienMat.txtHO_TEN_K.Text;
            p.DIACHI_NGUOINHAN = ucRutTienMat.txtDIA_CHI_K.Text;
            p.NIENDO = "";
            p.NOICAP = ucRutTienMat.txtNOICAP_CMT_K.Text;
            p.SOCT = ucRutTienMat.txtSO_CTU_CUOI.Text;
            p.SOTIENCHU = ucRutTienMat.txtTongTien.Text;
            p.TENCTMT = ucRutTienMat.txtTEN_CTMT.Text;
            p.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            // TKCO and LOAITK are taken from htbParam; if either is missing or null, the method
            // stops with an exception before objParama is assigned.
            p.TKNO_CO = htbParam["TKCO"].ToString();
            p.GHINO_CO = htbParam["LOAITK"].ToString();
            p.DIACHI = ucRutTienMat.txtDIA_CHI_DV.Text;
            objParama = p;
            p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
        }
        /// <summary>
        /// Cash-deposit layout. It differs from the withdrawal layout in splitting the treasury
        /// name over two fields and in filling NGAYDUYET.
        /// </summary>
        private void GetParamNopTienMatVaoTK(ref object objParama)
        {
            PhieuCNCTKT p = new PhieuCNCTKT();
            p.CHUTAIKHOAN = "";
            p.SOCMTND = ucNopTienMatVaoTK.txtSO_CMT_K.Text;
            p.TENDONVI = ucNopTienMatVaoTK.txtTEN_DONVI.Text;
            p.MACTMT = ucNopTienMatVaoTK.txtMA_CTMT.Text;
            p.MADIABAN = ucNopTienMatVaoTK.txtMA_DIABAN_HC.Text;
            p.MASODVSDNS = ucNopTienMatVaoTK.txtMASO_DV_SDNS.Text;
            string strText1 = "", strText2 = "";
            // The split limit starts at 23 and becomes 30 when the static
            // UCGiayNopTienMatVaoTK.rdA5 flag is set, so the flag must be set before this method
            // runs.
            int countHa_noi = 23;
            if (UCGiayNopTienMatVaoTK.rdA5) { countHa_noi = 30; }
            // The trimmed treasury name and the limit go to GetStringSplitIntoTwoString. Its first
            // output fills TENKHOBACNN and its second fills TENKHOBACNN_XUONGDONG.
            GetStringSplitIntoTwoString(ucNopTienMatVaoTK.txtTEN_KHOBAC.Text.Trim(), countHa_noi, out strText1, out strText2);
            p.TENKHOBACNN = strText1;
            p.TENKHOBACNN_XUONGDONG = strText2;
            p.SOTAIKHOAN = ucNopTienMatVaoTK.txtSO_TAIKHOAN.Text;
            p.NGAYCAP = (ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.isTextNull) ? GetdateTimeNull() : ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Date_DatabaseType;
            p.NGAYKY = (ucNopTienMatVaoTK.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucNopTienMatVaoTK.dtNGAYKY.Date_DatabaseType;
            p.NGUOINHANTIEN = ucNopTienMatVaoTK.txtHO_TEN_K.Text;
            p.DIACHI_NGUOINHAN = ucNopTienMatVaoTK.txtDIA_CHI_K.Text;
            p.NIENDO = "";
            p.NOICAP = ucNopTienMatVaoTK.txtNOICAP_CMT_K.Text;
            p.SOCT = ucNopTienMatVaoTK.txtSO_CTU_CUOI.Text;
            p.SOTIENCHU = ucNopTienMatVaoTK.txtTongTien.Text;
            p.TENCTMT = ucNopTienMatVaoTK.txtTEN_CTMT.Text;
            p.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            p.TKNO_CO = htbParam["TKCO"].ToString();
            p.GHINO_CO = htbParam["LOAITK"].ToString();
            p.DIACHI = ucNopTienMatVaoTK.txtDIA_CHI_DV.Text;
            // The cast throws if NgayCT is missing, null or not a DateTime. The empty catch
            // swallows that, so NGAYDUYET keeps whatever value the new object started with and the
            // method carries on.
            try { p.NGAYDUYET = (System.DateTime)htbParam["NgayCT"]; }
            catch { };
            objParama = p;
            p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
        }
        /// <summary>
        /// Payment-order layout. The new form reads ucUyNhiemChi2008; the older one reads
        /// ucUyNhiemChi for the main fields but still reads the NT fields from ucUyNhiemChi2008.
        /// </summary>
        private void GetParamUyNhiemChi(ref object objParama)
        {
            PhieuCNCTKT p = new PhieuCNCTKT();
            if (m_blSuDungPhieuMoi)
            {
                p.TENDONVI = ucUyNhiemChi2008.txtTEN_DONVI.Text;
                p.TENKHOBACNN = ucUyNhiemChi2008.txtTEN_KHOBAC.Text;
                p.MASODVSDNS = ucUyNhiemChi2008.txtMASO_DV_SDNS.Text;
                p.SOTAIKHOAN = ucUyNhiemChi2008.txtSO_TAIKHOAN.Text;
                p.DIACHI = ucUyNhiemChi2008.txtDIA_CHI_DV.Text;
                p.MACTMT = ucUyNhiemChi2008.txtMA_CTMT_TT.Text;
                p.DIACHI_DOITAC = ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text;
                p.TENDONVI_DOITAC = ucUyNhiemChi2008.txtTEN_DONVI_K.Text;
                string strText1 = "", strText2 = "";
                // The partner treasury name is split with a limit of 90 here, against 20 in the
                // older branch. The two parts fill TENKHOBACNN_DOITAC and TENKHOBACNN_DOITAC1.
                GetStringSplitIntoTwoString(ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text.Trim(), 90, out strText1, out strText2);
                p.TENKHOBACNN_DOITAC = strText1;
                p.TENKHOBACNN_DOITAC1 = strText2;
                p.MACTMT_DOITAC = ucUyNhiemChi2008.txtMA_CTMT_K.Text;
                // NGAYLAP and NGAYKY (below) are both taken from the same dtNGAYKY box, and both
                // use the GetdateTimeNull() fallback when it is empty.
                p.NGAYLAP = (ucUyNhiemChi2008.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType;
                p.LIDO = htbParam["NoiDung"].ToString();
                p.SOCT = ucUyNhiemChi2008.txtSO_CTU_CUOI.Text;
                p.SOTIENCHU = ucUyNhiemChi2008.txtTongTien.Text;
                // The amount in figures is the TONGTIEN text from htbParam after
                // CSupportMethod.revertFormatNumberic, while the amount in words comes from the
                // control's txtTongTien.
                p.SOTIENSO = CSupportMethod.revertFormatNumberic(htbParam["TONGTIEN"].ToString());
                p.SOTAIKHOAN_DOITAC = ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text;
                p.MASODVSDNS_DOITAC = ucUyNhiemChi2008.txtMASO_DV_SDNS_K.Text;
                p.TKNO_CO = htbParam["TKCO"].ToString();
                p.GHINO_CO = htbParam["LOAITK"].ToString();
                p.NGAYKY = (ucUyNhiemChi2008.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType;
                p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                p.MACAPNSDVT = ucUyNhiemChi2008.txtMACAPNSDVT.Text;
                p.MACAPNSDVN = ucUyNhiemChi2008.txtMACAPNSDVN.Text;
                p.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                p.TEN_DONVI_NT = ucUyNhiemChi2008.txtTEN_DONVI_NT.Text;
                p.MA_THUE_DVNT = ucUyNhiemChi2008.txtMA_THUE_DVNT.Text;
                p.MA_KMCP_NT = ucUyNhiemChi2008.txtMA_KMCP_NT.Text;
                p.MA_CHUONG_NT = ucUyNhiemChi2008.txtMA_CHUONG_NT.Text;
                p.MA_DTPN_NT_CQT = ucUyNhiemChi2008.txMA_DTPN_NT_CQT.Text;
                p.TEN_DONVI_NT_CQT = ucUyNhiemChi2008.txtTEN_DONVI_NT_CQT.Text;
                p.TEN_DONVI_NT_KHOBAC = ucUyNhiemChi2008.txtTEN_DONVI_NT_KHOBAC.Text;
                // NGAY_CTU is added to the parent's table only if absent, so the first call's
                // NgayCT stays and later calls do not overwrite it. The Contains check also keeps
                // Add from being called with a key already present.
                if (!frmParent.m_htBienht.Contains("NGAY_CTU"))
                    frmParent.m_htBienht.Add("NGAY_CTU", htbParam["NgayCT"].ToString());
            }
            else
            {
                p.TENDONVI = ucUyNhiemChi.txtTEN_DONVI.Text;
                p.TENKHOBACNN = ucUyNhiemChi.txtTEN_KHOBAC.Text;
                p.MASODVSDNS = ucUyNhiemChi.xtMASO_DV_SDNS.Text;
                p.SOTAIKHOAN = ucUyNhiemChi.txtSO_TAIKHOAN.Text;
                p.DIACHI_DOITAC = ucUyNhiemChi.txtDIA_CHI_DV_K.Text;
                p.TENDONVI_DOITAC = ucUyNhiemChi.txtTEN_DONVI_K.Text;
                string strText1 = "", strText2 = "";
                // The older layout splits the partner treasury name with a limit of 20.
                GetStringSplitIntoTwoString(ucUyNhiemChi.txtTEN_KHOBAC_K.Text.Trim(), 20, out strText1, out strText2);
                p.TENKHOBACNN_DOITAC = strText1;
                p.TENKHOBACNN_DOITAC1 = strText2;
                // The older layout stamps the creation date with the current clock time instead of
                // a date from the form.
                p.NGAYLAP = System.DateTime.Now;
                p.LIDO = htbParam["NoiDung"].ToString();
                // The older layout takes the voucher number from htbParam; the new one takes it
                // from txtSO_CTU_CUOI.
                p.SOCT = htbParam["SoCTU"].ToString();
                p.SOTIENCHU = ucUyNhiemChi.txtTongTien.Text;
                p.SOTIENSO = CSupportMethod.revertFormatNumberic(htbParam["TONGTIEN"].ToString());
                p.SOTAIKHOAN_DOITAC = ucUyNhiemChi.txtSO_TAIKHOAN_K.Text;
                p.TKNO_CO = htbParam["TKCO"].ToString();
                p.GHINO_CO = htbParam["LOAITK"].ToString();
                p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                p.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                p.TEN_DONVI_NT = ucUyNhiemChi2008.txtTEN_DONVI_NT.Text;
                p.MA_THUE_DVNT = ucUyNhiemChi2008.txtMA_THUE_DVNT.Text;
                p.MA_KMCP_NT = ucUyNhiemChi2008.txtMA_KMCP_NT.Text;
                p.MA_CHUONG_NT = ucUyNhiemChi2008.txtMA_CHUONG_NT.Text;
                p.MA_DTPN_NT_CQT = ucUyNhiemChi2008.txMA_DTPN_NT_CQT.Text;
                p.TEN_DONVI_NT_CQT = ucUyNhiemChi2008.txtTEN_DONVI_NT_CQT.Text;
                p.TEN_DONVI_NT_KHOBAC = ucUyNhiemChi2008.txtTEN_DONVI_NT_KHOBAC.Text;
                if (!frmParent.m_htBienht.Contains("NGAY_CTU"))
                    frmParent.m_htBienht.Add("NGAY_CTU", htbParam["NgayCT"].ToString());
            }
            p.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objParama = p;
        }

        /// <summary>
        /// Accounting-voucher layout. Most values come from htbParam, and only the recipient,
        /// attachment, original-document and total-in-words fields come from ucPhieuKeToan.
        /// </summary>
        private void GetParamPhieuKeToan(ref object objParama)
        {
            string TEN_DONVI_PKT = htbParam["TEN_DONVI"].ToString();
            string MASO_DV_SDNS_PKT = htbParam["MASO_DV_SDNS"].ToString();
            // The unit code and unit name from htbParam are passed by ref to GetDonViMaSo, and
            // whatever it leaves in them becomes MASODVSDNS and TENDONVI.
            GetDonViMaSo(ref MASO_DV_SDNS_PKT, ref TEN_DONVI_PKT);
            PhieuCNCTKT p = new PhieuCNCTKT();
            p.DIACHI = htbParam["DIACHI"].ToString();
            p.DIACHI_NGUOINHAN = ucPhieuKeToan.txtDIA_CHI.Text;
            p.NGUOINHANTIEN = ucPhieuKeToan.txtHO_TEN.Text;
            p.CHUNGTUKEMTHEO = ucPhieuKeToan.txtKEM_THEO.Text;
            p.CHUONG = "";
            p.TENDONVI = TEN_DONVI_PKT;
            p.MASODVSDNS = MASO_DV_SDNS_PKT;
            p.MADONVI = htbParam["MA_DONVI"].ToString();
            // A null NgayCT gives the GetdateTimeNull() value. A non-null value that is not a
            // DateTime makes the cast throw, since there is no catch here.
            p.NGAYLAP = (htbParam["NgayCT"] == null) ? GetdateTimeNull() : (DateTime)htbParam["NgayCT"];
            // The logged-in user name kept on the parent form is recorded as the preparer.
            p.NGUOILAP = frmParent.m_strUser;
            p.PHUTRACHKETOAN = "";
            p.SOCT = htbParam["SoCTU"].ToString();
            p.SOTAIKHOAN = htbParam["TK_NGANSACH_KB"].ToString();
            p.SOTIENCHU = ucPhieuKeToan.txtTongTien.Text;
            p.TKNO_CO = htbParam["TKCO"].ToString();
            p.GHINO_CO = htbParam["LOAITK"].ToString();
            p.CHUNGTUGOC = ucPhieuKeToan.txtCHUNGTUGOC.Text;
            p.NGAYKY = (ucPhieuKeToan.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucPhieuKeToan.dtNGAYKY.Date_DatabaseType;
            objParama = p;
            p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
        }
        /// <summary>
        /// Cash refund-of-funding layout. The older form is the first branch here, the reverse of
        /// the other methods, and each branch reads its own control.
        /// </summary>
        private void GetParamGiayNopTraKinhPhiBangTienMat(ref object objParama)
        {
            PhieuCNCTKT p = new PhieuCNCTKT();
            if (!m_blSuDungPhieuMoi)
            {
                p.TENDONVI = ucGiayNopTraKPBangTM.txtTEN_DONVI.Text;
                p.MACTMT = ucGiayNopTraKPBangTM.txtMA_CTMT.Text;
                p.TENCTMT = ucGiayNopTraKPBangTM.txtTEN_CTMT.Text;
                p.MADIABAN = ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text;
                p.MASODVSDNS = ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text;
                p.TENKHOBACNN = ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text;
                p.SOTAIKHOAN = ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text;
                p.NIENDO = "";
                p.NGAYKY = (ucGiayNopTraKPBangTM.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucGiayNopTraKPBangTM.dtNGAYKY.Date_DatabaseType;
                p.NOPTRAKINHPHI = ucGiayNopTraKPBangTM.txtCHUNGTUGOC.Text;
                // The older form takes the voucher number from htbParam, and the new form takes it
                // from txtSO_CTU_CUOI.
                p.SOCT = htbParam["SoCTU"].ToString();
                p.SOTIENCHU = ucGiayNopTraKPBangTM.txtTongTien.Text;
                p.TKNO_CO = htbParam["TKCO"].ToString();
                p.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                p.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                p.GHINO_CO = htbParam["LOAITK"].ToString();
                // As in the commitment layout, the first checked radio button in the order
                // QuanHuyen, TinhThanhPho, TrungUong supplies NGANSACH, and none checked leaves it
                // empty. The new branch does not set NGANSACH.
                string strNganSach = "";
                if (ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen.Checked) { strNganSach = ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen.Text; }
                else { if (ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho.Checked) { strNganSach = ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho.Text; } else { if (ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong.Checked) { strNganSach = ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong.Text; } } }
                p.NGANSACH = strNganSach;
                p.TINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text;
                p.MATINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM.txtMA_TCNKP.Text;
                p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            else
            {
                //NEW
                p.SHOWNOIDUNG = rdoPrint.Checked.ToString();
                p.TENDONVI = ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text;
                p.TENCTMT = ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text;
                p.MADIABAN = ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text;
                p.MASODVSDNS = ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text;
                p.MAKHOBAC = ucGiayNopTraKPBangTM_Moi.txtMA_KHOBAC.Text;
                p.SOTAIKHOAN = ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text;
                p.MACTMT = ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text;
                p.TENCTMT = ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text;
                p.NIENDO = "";
                p.NOPTRAKINHPHI = ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text;
                p.NGAYKY = (ucGiayNopTraKPBangTM_Moi.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Date_DatabaseType;
                // Only the new branch fills MAKHOBAC, MACAPNS, TKNOPTRA, DIACHI and SHOWNOIDUNG.
                p.SOCT = ucGiayNopTraKPBangTM_Moi.txtSO_CTU_CUOI.Text;
                p.SOTIENCHU = ucGiayNopTraKPBangTM_Moi.txtTongTien.Text;
                p.TKNO_CO = htbParam["TKCO"].ToString();
                p.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                p.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                p.GHINO_CO = htbParam["LOAITK"].ToString();
                p.DIACHI = ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text;
                p.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                p.MACAPNS = ucGiayNopTraKPBangTM_Moi.txtMACAPNS.Text;
                p.TKNOPTRA = ucGiayNopTraKPBangTM_Moi.txtTKNOPTRA.Text;
                p.TENKHOBACNN = ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text;
                p.MATINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.Text;
                p.TINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text;
            }
            objParama = p;
            // htbTIENMATCHUYENKHOAN is attached for both branches, after objParama has already
            // been set.
            p.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
    }

}
