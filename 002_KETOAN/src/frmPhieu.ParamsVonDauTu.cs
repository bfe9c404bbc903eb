/*
 * Fills report parameters for printing vouchers. Each GetParam method creates a new PhieuCNCTKT,
 * copies text, dates and radio-button choices from one voucher input control into it, adds values
 * read from the form's htbParam table, and returns it through the ref object argument. The caller
 * is expected to pick the method that matches the voucher being printed. The methods share form
 * state: htbParam (voucher number SoCTU and, for some vouchers, accounts, unit and currency keys),
 * htbTIENMATCHUYENKHOAN (attached by every method except the receipt/payment one), and rdoPrint.
 * An empty date box becomes GetdateTimeNull() instead of a date.
 */
using System;
using System.Windows.Forms;
using IFS2008_DataAccess;
using Microsoft.Reporting.WinForms;
using CrystalDecisions.CrystalReports.Engine;
using IFS2008_Util;
using IFS2008_Controls;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
namespace KETOAN
{
    public partial class frmPhieu : KETOAN.frmCNCT_KT_Parent
    {
        #region Bien method

        #region RutVonDauTuCK
        /// <summary>
        /// Collects the capital-withdrawal-by-transfer form (m_ucRVDT_CK). The project, investor,
        /// counterpart area, budget-user code, treasury, account and programme fields come from the
        /// _K boxes and are stored in the _DOITAC members. The unit's own name, account and
        /// treasury are stored in the plain members.
        /// </summary>
        void GetParamRutVonDauTuCK(ref object objParama)
        {
            PhieuCNCTKT objParam = new PhieuCNCTKT();
            objParam.MADUAN = m_ucRVDT_CK.txtMA_DAN.Text;
            objParam.TENDUAN = m_ucRVDT_CK.txtTENDUAN.Text;
            objParam.CHUDAUTU = m_ucRVDT_CK.txtCHUDAUTU.Text;
            objParam.MADIABAN_DOITAC = m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text;
            objParam.MASODVSDNS_DOITAC = m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text;
            objParam.DIACHI_DOITAC = m_ucRVDT_CK.txtDIA_CHI_DV.Text;
            objParam.TENKHOBACNN_DOITAC = m_ucRVDT_CK.txtTEN_KHOBAC_K.Text;
            objParam.SOTAIKHOAN_DOITAC = m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text;
            objParam.MACTMT_DOITAC = m_ucRVDT_CK.txtMA_CTMT_K.Text;
            objParam.TENCTMT_DOITAC = m_ucRVDT_CK.txtTEN_CTMT_K.Text;
            objParam.DIACHI = m_ucRVDT_CK.txtDIA_CHI_DV.Text;
            objParam.TENDONVI = m_ucRVDT_CK.txtTEN_DONVI.Text;
            objParam.SOTAIKHOAN = m_ucRVDT_CK.txtSO_TAIKHOAN.Text;
            objParam.TENKHOBACNN = m_ucRVDT_CK.txtTEN_KHOBAC.Text;
            objParam.CANCUTHONGTRIDUYETSO = m_ucRVDT_CK.txtCanCuHDSo.Text;
            objParam.THUOCNGUONVONDAUTU = m_ucRVDT_CK.txtThuocNVDT.Text;
            // The voucher number is taken from htbParam under SoCTU, not from the control. Calling
            // ToString on it assumes the form has already placed that key in the table.
            objParam.SOCT = htbParam["SoCTU"].ToString();
            // SOTIENCHU receives whatever the total box shows, so the printed amount matches the
            // screen text exactly.
            objParam.SOTIENCHU = m_ucRVDT_CK.txtTongTien.Text;
            objParam.TINHCHATNGUONKINHPHI = m_ucRVDT_CK.txtTEN_TCNKP.Text;
            objParam.MATINHCHATNGUONKINHPHI = m_ucRVDT_CK.txtMA_TCNKP.Text;
            string cauhoi_ngansach = "";
            // Budget level is the caption of the first checked radio button, tested in the order
            // district, province, central. If none is checked, NGANSACH is the empty string. For
            // example, with only the province button checked, NGANSACH gets that button's Text.
            if (m_ucRVDT_CK.rdoNGANSACH_QuanHuyen.Checked)
                cauhoi_ngansach = m_ucRVDT_CK.rdoNGANSACH_QuanHuyen.Text;

            else if (m_ucRVDT_CK.rdoNGANSACH_TinhThanhPho.Checked)
                cauhoi_ngansach = m_ucRVDT_CK.rdoNGANSACH_TinhThanhPho.Text;

            else if (m_ucRVDT_CK.rdoNGANSACH_TrungUong.Checked)
                cauhoi_ngansach = m_ucRVDT_CK.rdoNGANSACH_TrungUong.Text;


            objParam.NGANSACH = cauhoi_ngansach;
            objParam.NIENDO = "";
            // The result is handed back before the last two fields are set. Those later
            // assignments reach the caller only while PhieuCNCTKT is a reference type. A struct
            // would be boxed here as a copy.
            objParama = objParam;
            // The form-level cash/transfer table is attached as is, so the report sees the same
            // table the form holds.
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            // A blank decision-date box yields GetdateTimeNull(). Otherwise the control's
            // Date_DatabaseType value is used, so the report can tell "no date" from a real date.
            objParam.NGAYCANCU = m_ucRVDT_CK.txtNgayCANCU.isTextNull ? GetdateTimeNull() : m_ucRVDT_CK.txtNgayCANCU.Date_DatabaseType;
        }
        #endregion
        #region RutVonDauTuTM
        /// <summary>
        /// Collects the capital-withdrawal-by-cash form (m_ucRVDT_TM). Unlike the transfer variant,
        /// it records the cash recipient's name, identity number, issue place and signing date. It
        /// has no own-unit account or treasury fields.
        /// </summary>
        void GetParamRutVonDauTuTM(ref object objParama)
        {
            PhieuCNCTKT objParam = new PhieuCNCTKT();
            objParam.NGUOINHANTIEN = m_ucRVDT_TM.txtHO_TEN.Text;
            objParam.MACTMT = m_ucRVDT_TM.txtMA_CTMT_K.Text;
            objParam.MADUAN = m_ucRVDT_TM.txtMA_DAN.Text;
            objParam.MADIABAN_DOITAC = m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text;
            objParam.MASODVSDNS_DOITAC = m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text;
            // A blank signing-date box gives GetdateTimeNull(). Otherwise the box's database-typed
            // date is used.
            objParam.NGAYKY = m_ucRVDT_TM.dtNGAYKY.isTextNull ? GetdateTimeNull() : m_ucRVDT_TM.dtNGAYKY.Date_DatabaseType;
            objParam.NOICAP = m_ucRVDT_TM.txtNOICAP_CMT.Text;
            objParam.SOCMTND = m_ucRVDT_TM.txtSO_CMT.Text;
            objParam.SOTAIKHOAN_DOITAC = m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text;
            objParam.TENKHOBACNN_DOITAC = m_ucRVDT_TM.txtTEN_KHOBAC_K.Text;
            objParam.TENCTMT_DOITAC = m_ucRVDT_TM.txtTEN_CTMT_K.Text;
            objParam.CANCUTHONGTRIDUYETSO = m_ucRVDT_TM.txtCanCuHDSo.Text;
            objParam.THUOCNGUONVONDAUTU = m_ucRVDT_TM.txtThuocNVDT.Text;
            objParam.TENDUAN = m_ucRVDT_TM.txtTENDUAN.Text;
            objParam.CHUDAUTU = m_ucRVDT_TM.txtCHUDAUTU.Text;
            // The plan year is stored as the raw text of the date box, not as a parsed date.
            // Whatever format the box displays is printed unchanged.
            objParam.KEHOACHNAM = m_ucRVDT_TM.dtNGAYKEHOACH.Text;
            objParam.SOTIENCHU = m_ucRVDT_TM.txtTongTien.Text;
            objParam.SOCT = htbParam["SoCTU"].ToString();
            objParam.TINHCHATNGUONKINHPHI = m_ucRVDT_TM.txtTEN_TCNKP.Text;
            objParam.MATINHCHATNGUONKINHPHI = m_ucRVDT_TM.txtMA_TCNKP.Text;
            string cauhoi_ngansach = "";
            // Same budget-level selection as the transfer form: first checked of district,
            // province, central, else empty.
            if (m_ucRVDT_TM.rdoNGANSACH_QuanHuyen.Checked)
                cauhoi_ngansach = m_ucRVDT_TM.rdoNGANSACH_QuanHuyen.Text;

            else if (m_ucRVDT_TM.rdoNGANSACH_TinhThanhPho.Checked)
                cauhoi_ngansach = m_ucRVDT_TM.rdoNGANSACH_TinhThanhPho.Text;

            else if (m_ucRVDT_TM.rdoNGANSACH_TrungUong.Checked)
                cauhoi_ngansach = m_ucRVDT_TM.rdoNGANSACH_TrungUong.Text;

            objParam.NGAYCANCU = m_ucRVDT_TM.txtNgayCANCU.isTextNull ? GetdateTimeNull() : m_ucRVDT_TM.txtNgayCANCU.Date_DatabaseType;

            objParam.NGANSACH = cauhoi_ngansach;
            // Assigned before NIENDO and the cash/transfer table are set. The same reference-type
            // condition applies for those fields to appear to the caller.
            objParama = objParam;
            objParam.NIENDO = "";
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
        #endregion
        #region RutVonDauTu
        /// <summary>
        /// Collects the general capital-withdrawal form (ucGiayRutVonDauTu). It has no budget-level
        /// radio buttons. It adds a budget-level code (MACAPNS) and whether the content is shown on
        /// the printout.
        /// </summary>
        void GetParamRutVonDauTu(ref object objParama)
        {
            PhieuCNCTKT objParam = new PhieuCNCTKT();
            objParam.DIACHI = ucGiayRutVonDauTu.txtDIA_CHI_DV.Text;
            objParam.NGUOINHANTIEN = ucGiayRutVonDauTu.txtHO_TEN.Text;
            objParam.MACTMT = ucGiayRutVonDauTu.txtMA_CTMT_K.Text;
            objParam.TENCTMT = ucGiayRutVonDauTu.txtTEN_CTMT_K.Text;
            objParam.MADIABAN_DOITAC = ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text;
            objParam.MASODVSDNS = ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text;
            objParam.MASODVSDNS_DOITAC = ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text;
            objParam.DIACHI_DOITAC = ucGiayRutVonDauTu.txtDIA_CHI_DV.Text;
            objParam.TENKHOBACNN = ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text;
            // Signing date and identity-card issue date each fall back to GetdateTimeNull() when
            // their boxes are blank.
            objParam.NGAYKY = ucGiayRutVonDauTu.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucGiayRutVonDauTu.dtNGAYKY.Date_DatabaseType;
            objParam.NOICAP = ucGiayRutVonDauTu.txtNOICAP_CMT.Text;
            objParam.SOCMTND = ucGiayRutVonDauTu.txtSO_CMT.Text;
            objParam.NGAYCAP = ucGiayRutVonDauTu.dtNGAYCAP_CMT.isTextNull ? GetdateTimeNull() : ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType;
            objParam.SOTAIKHOAN = ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text;
            objParam.SOTAIKHOAN_DOITAC = ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text;
            objParam.TENCTMT_DOITAC = ucGiayRutVonDauTu.txtTEN_CTMT_K.Text;
            objParam.TENDONVI_DOITAC = ucGiayRutVonDauTu.txtTEN_DONVI.Text;
            objParam.TENKHOBACNN_DOITAC = ucGiayRutVonDauTu.txtTEN_KHOBAC.Text;
            objParam.CANCUTHONGTRIDUYETSO = ucGiayRutVonDauTu.txtTAIVANBANSO.Text;
            // The decision date here comes from the contract-date box, and the decision number
            // comes from txtTAIVANBANSO.
            objParam.NGAYCANCU = ucGiayRutVonDauTu.txtNGAYHOPDONG.isTextNull ? GetdateTimeNull() : ucGiayRutVonDauTu.txtNGAYHOPDONG.Date_DatabaseType;
            objParam.THUOCNGUONVONDAUTU = ucGiayRutVonDauTu.txtTHUOCNGUONVONDAUTU.Text;
            objParam.CHUDAUTU = ucGiayRutVonDauTu.txtCHUDAUTU.Text;
            objParam.TENDUAN = ucGiayRutVonDauTu.txtTENDUAN.Text;
            objParam.MADUAN = ucGiayRutVonDauTu.txtMA_DAN.Text;
            // Like the cash form, the plan year is copied as text.
            objParam.KEHOACHNAM = ucGiayRutVonDauTu.txtKEHOACHNAM.Text;
            objParam.TINHCHATNGUONKINHPHI = ucGiayRutVonDauTu.txtTEN_TCNKP.Text;
            objParam.MATINHCHATNGUONKINHPHI = ucGiayRutVonDauTu.txtMA_TCNKP.Text;
            objParama = objParam;
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objParam.MACAPNS = ucGiayRutVonDauTu.txtMACAPNS.Text;
            objParam.SOTIENCHU = ucGiayRutVonDauTu.txtTongTien.Text;
            objParam.SOCT = htbParam["SoCTU"].ToString();
            // rdoPrint.Checked is stored as the string "True" or "False". The report has to
            // compare against those texts, not a boolean.
            objParam.SHOWNOIDUNG = rdoPrint.Checked.ToString();
        }
        #endregion
        #region PhieuThuChi
        /// <summary>
        /// Builds parameters for a payment slip or a receipt. Unit, treasury, account, reason and
        /// currency come mostly from htbParam. Only recipient, attachments, book number, department
        /// and signing date come from the slip control.
        /// </summary>
        void GetParamRutPhieuThuChi(ref object objParama)
        {
            // Unit name and budget-user code start from htbParam. GetDonViMaSo receives both by
            // ref and may replace them. The values after that call are the ones copied into either
            // slip.
            string tendonvi = htbParam["TEN_DONVI"].ToString();
            string masodv = htbParam["MASO_DV_SDNS"].ToString();
            GetDonViMaSo(ref masodv, ref tendonvi);
            // Only PhieuChi selects the payment-slip control. Every other m_typePhieu value falls
            // through to the receipt branch and reads ucPhieuThu.
            if (m_typePhieu == typePhieu.PhieuChi)
            {
                PhieuCNCTKT objParam = new PhieuCNCTKT();
                objParam.DIACHI_NGUOINHAN = ucPhieuChi.txtDIA_CHI_K.Text;
                objParam.NGUOINHANTIEN = ucPhieuChi.txtHO_TEN_K.Text;
                objParam.CHUNGTUKEMTHEO = ucPhieuChi.txtKEM_THEO_K.Text;
                objParam.NGAYKY = ucPhieuChi.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucPhieuChi.dtNGAYKY.Date_DatabaseType;
                objParam.LIDO = htbParam["NoiDung"].ToString();
                // The creation date is the local clock at the moment the parameters are built, not
                // the voucher date.
                objParam.NGAYLAP = DateTime.Now;
                objParam.SOCT = htbParam["SoCTU"].ToString();
                objParam.SOTIENCHU = ucPhieuChi.txtTongTien.Text;
                objParam.CHUNGTUGOC = ucPhieuChi.txtCHUNGTUGOC_K.Text;
                objParam.QUYENSO = ucPhieuChi.txtQUYEN_SO_K.Text;
                // The account number comes from the TKCO key and the debit/credit marker from
                // LOAITK. Both end up as text on the slip.
                objParam.TKNO_CO = htbParam["TKCO"].ToString();
                objParam.GHINO_CO = htbParam["LOAITK"].ToString();
                objParam.TENDONVI = tendonvi;
                objParam.MASODVSDNS = masodv;
                objParam.MADONVI = htbParam["MA_DONVI"].ToString();
                objParam.TENKHOBACNN = htbParam["TEN_KHOBAC"].ToString();
                objParam.MAKHOBAC = htbParam["MA_KHOBAC"].ToString();
                objParama = objParam;
                objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                objParam.BOPHAN = ucPhieuChi.txtTENBOPHAN.Text;
                // The exchange-rate flag comes from the form setting m_blSuDungPhieuCoTYGIA, while
                // the rate itself is read as text from TyGiaThucTe.
                objParam.IsCoNT = m_blSuDungPhieuCoTYGIA;
                objParam.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString();
                // bool.Parse accepts only "True" or "False" (any case, surrounding spaces
                // allowed). Any other text throws FormatException, which is not caught here. The
                // method then stops after objParama was already assigned.
                objParam.IsLaNgoaiTe = bool.Parse(htbParam["IsLaNgoaiTe"].ToString());
                // The approval date is optional. If NgayCT holds something other than a boxed
                // DateTime, the cast throws and the empty catch leaves NGAYDUYET at its default
                // value.
                try
                {
                    objParam.NGAYDUYET = (DateTime)htbParam["NgayCT"];
                }
                catch { }
                #region THANHTOAN_HOCTHAM
                // TIEN_HT is read unconditionally, so the table is expected to carry this key for
                // both slip types.
                objParam.TIEN_HT = htbParam["TIEN_HT"].ToString();
                #endregion

            }
            else
            {
                // Mirrors the payment branch field for field, but reads the receipt control
                // (ucPhieuThu).
                PhieuCNCTKT objParam = new PhieuCNCTKT();
                objParam.DIACHI_NGUOINHAN = ucPhieuThu.txtDIA_CHI_K.Text;
                objParam.NGUOINHANTIEN = ucPhieuThu.txtHO_TEN_K.Text;
                objParam.CHUNGTUKEMTHEO = ucPhieuThu.txtKEM_THEO_K.Text;
                objParam.NGAYKY = ucPhieuThu.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucPhieuThu.dtNGAYKY.Date_DatabaseType;
                objParam.LIDO = htbParam["NoiDung"].ToString();
                objParam.NGAYLAP = DateTime.Now;
                objParam.CHUNGTUGOC = ucPhieuThu.txtCHUNGTUGOC_K.Text;
                objParam.SOTIENCHU = ucPhieuThu.txtTongTien.Text;
                objParam.SOCT = htbParam["SoCTU"].ToString();
                objParam.QUYENSO = ucPhieuThu.txtQUYEN_SO_K.Text;
                objParam.TKNO_CO = htbParam["TKCO"].ToString();
                objParam.GHINO_CO = htbParam["LOAITK"].ToString();
                objParam.TENDONVI = tendonvi;
                objParam.MASODVSDNS = masodv;
                objParam.MADONVI = htbParam["MA_DONVI"].ToString();
                objParam.TENKHOBACNN = htbParam["TEN_KHOBAC"].ToString();
                objParam.MAKHOBAC = htbParam["MA_KHOBAC"].ToString();
                objParama = objParam;
                objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                objParam.BOPHAN = ucPhieuThu.txtTENBOPHAN.Text;

                objParam.IsCoNT = m_blSuDungPhieuCoTYGIA;
                objParam.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString();
                // Same strict bool.Parse as the payment branch: only "True"/"False" text is
                // accepted.
                objParam.IsLaNgoaiTe = bool.Parse(htbParam["IsLaNgoaiTe"].ToString());
                try
                {
                    // Same optional approval date. A missing or non-DateTime NgayCT is ignored.
                    objParam.NGAYDUYET = (DateTime)htbParam["NgayCT"];
                }
                catch { }
                #region THANHTOAN_HOCTHAM
                objParam.TIEN_HT = htbParam["TIEN_HT"].ToString();
                #endregion
            }
        }
        #endregion
        #region Giaydutoan_Ngansach
        /// <summary>
        /// Collects the budget-estimate form (ucDutoanNganSach). Recipient identity, the
        /// budget-level radio choice and the tax codes from htbParam (chapter and category code)
        /// are combined into one object.
        /// </summary>
        void GetParamDutoanNganSach(ref object objParama)
        {
            PhieuCNCTKT objParam = new PhieuCNCTKT();
            objParam.TENDONVI = ucDutoanNganSach.txtTEN_DONVI.Text;
            objParam.MACTMT = ucDutoanNganSach.txtMA_CTMT.Text;
            objParam.MADIABAN = ucDutoanNganSach.txtMA_DIABAN_HC.Text;
            objParam.MASODVSDNS = ucDutoanNganSach.txtMASO_DV_SDNS.Text;
            objParam.TENKHOBACNN = ucDutoanNganSach.txtTEN_KHOBAC.Text;
            objParam.SOTAIKHOAN = ucDutoanNganSach.txtSO_TAIKHOAN.Text;
            objParam.TENCTMT = ucDutoanNganSach.txtTEN_CTMT.Text;
            objParam.NIENDO = "";
            objParam.NGUOINHANTIEN = ucDutoanNganSach.txtHO_TEN.Text;
            objParam.DIACHI_NGUOINHAN = ucDutoanNganSach.txtDIA_CHI.Text;
            objParam.SOCMTND = ucDutoanNganSach.txtSO_CMT.Text;
            objParam.NGAYCAP = ucDutoanNganSach.txtNGAYCAP_CMT.isTextNull ? GetdateTimeNull() : ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType;
            objParam.NOICAP = ucDutoanNganSach.txtNOICAP_CMT.Text;
            // The voucher number, account, chapter and category codes all come from htbParam. Only
            // amounts, names and dates come from the control.
            objParam.SOCT = htbParam["SoCTU"].ToString();
            objParam.SOTIENCHU = ucDutoanNganSach.txtTongTien.Text;
            objParam.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            objParam.TKNO_CO = htbParam["TKCO"].ToString();
            objParam.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
            objParam.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
            objParam.GHINO_CO = htbParam["LOAITK"].ToString();
            string cauhoi_ngansach = "";
            // Budget level: first checked of district, province, central, else the empty string.
            if (ucDutoanNganSach.rdoNGANSACH_QuanHuyen.Checked)
                cauhoi_ngansach = ucDutoanNganSach.rdoNGANSACH_QuanHuyen.Text;

            else if (ucDutoanNganSach.rdoNGANSACH_TinhThanhPho.Checked)
                cauhoi_ngansach = ucDutoanNganSach.rdoNGANSACH_TinhThanhPho.Text;

            else if (ucDutoanNganSach.rdoNGANSACH_TrungUong.Checked)
                cauhoi_ngansach = ucDutoanNganSach.rdoNGANSACH_TrungUong.Text;

            objParam.NGANSACH = cauhoi_ngansach;
            objParam.TINHCHATNGUONKINHPHI = ucDutoanNganSach.txtTEN_TCNKP.Text;
            objParam.MATINHCHATNGUONKINHPHI = ucDutoanNganSach.txtMA_TCNKP.Text;
            objParam.NGAYKY = ucDutoanNganSach.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucDutoanNganSach.dtNGAYKY.Date_DatabaseType;
            objParama = objParam;
            // The currency unit is set after objParama is assigned. It relies on the shared object
            // reference, as do the other late fields.
            objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
        #endregion
        #region GiaydutoanNscKiemLinhTienMatMau_ChuyenKhoan
        /// <summary>
        /// Collects the newer budget-estimate-with-cash-withdrawal form
        /// (ucDutoanNganSachKiemLTM_Moi). Counterpart values from the _K boxes go to the _DOITAC
        /// members, including the counterpart treasury code. The unit's own values go to the plain
        /// members.
        /// </summary>
        void GetParamDutoanNganSachKiemLinhTienMatMauChuyenkhoan(ref object objParama)
        {
            PhieuCNCTKT objParam = new PhieuCNCTKT();

            objParam.TENDONVI_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text;
            objParam.MASODVSDNS_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text;
            objParam.MADIABAN_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text;
            objParam.MACTMT_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text;
            objParam.TENCTMT_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text;
            objParam.SOTAIKHOAN_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text;
            objParam.MAKHOBAC_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text;
            objParam.TENKHOBACNN_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text;
            objParam.NGUOINHANTIEN = ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text;
            objParam.DIACHI_NGUOINHAN = ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text;
            objParam.SOCMTND = ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text;
            // A blank identity-card issue date becomes GetdateTimeNull().
            objParam.NGAYCAP = ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.isTextNull ? GetdateTimeNull() : ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType;
            objParam.NOICAP = ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text;
            objParam.TENDONVI = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text;
            // The chief accountant is always blank for this voucher. Nothing is read for it from
            // the control or htbParam.
            objParam.KETOANTRUONG = "";
            objParam.MACTMT = ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text;
            // MADIABAN reads the unit's administrative area code box.
            objParam.MADIABAN = ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text;
            objParam.MASODVSDNS = ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text;
            objParam.TENKHOBACNN = ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text;
            objParam.MAKHOBAC = ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC.Text;
            objParam.SOTAIKHOAN = ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text;
            objParam.TENCTMT = ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text;
            objParam.NIENDO = "";
            objParam.SOCT = htbParam["SoCTU"].ToString();
            objParam.SOTIENCHU = ucDutoanNganSachKiemLTM_Moi.txtTongTien.Text;
            objParam.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            objParam.TKNO_CO = htbParam["TKCO"].ToString();
            objParam.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
            objParam.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
            objParam.GHINO_CO = htbParam["LOAITK"].ToString();
            string cauhoi_ngansach = "";
            // Budget level chosen as in the other forms: first checked of district, province,
            // central, otherwise empty.
            if (ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen.Checked)
                cauhoi_ngansach = ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen.Text;

            else if (ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho.Checked)
                cauhoi_ngansach = ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho.Text;

            else if (ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong.Checked)
                cauhoi_ngansach = ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong.Text;

            objParam.NGANSACH = cauhoi_ngansach;
            objParam.TINHCHATNGUONKINHPHI = ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text;
            objParam.MATINHCHATNGUONKINHPHI = ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text;
            objParam.NGAYKY = ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Date_DatabaseType;
            objParam.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            // The budget-level code is read from the control, as in the general withdrawal form,
            // rather than from htbParam.
            objParam.MACAPNS = ucDutoanNganSachKiemLTM_Moi.txtMACAPNS.Text;
            objParama = objParam;
            objParam.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
        #endregion
        #endregion
    }
}
