/*
 * Builds a PhieuCNCTKT parameter object for the voucher form by copying values from one of several
 * input controls and from the form's htbParam collection, then hands it back through the ref
 * object argument. Each GetParam method reads a single control: the two NopTra methods, the two
 * RutVonDauTu CK/TM methods, the GetParamRutVonDauTu method, and the GetParamRutPhieuThuChi
 * method, which picks the payment or receipt control from m_typePhieu. All of them call
 * GetdateTimeNull() in place of a date whenever the matching date control reports isTextNull. Most
 * of them read the voucher number from htbParam["SoCTU"], and all except the payment/receipt
 * method attach the form's htbTIENMATCHUYENKHOAN to the result.
 */
using System;
using System.Windows.Forms;
using KETOAN;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Fills the result only from m_ucNopTraVDTBangCK text boxes and htbParam. htbParam must
        /// hold a non-null value under "SoCTU", because ToString is called on it directly and a
        /// null entry would throw NullReferenceException.
        /// </summary>
        private void GetParamNopTraVDTbangCK(ref object objParama)
        {
            PhieuCNCTKT objPhieuCNCTKT = new PhieuCNCTKT();
            // Text is copied as typed. Nothing here trims, validates or converts it, so an empty
            // box becomes an empty string on the object.
            objPhieuCNCTKT.MADUAN = m_ucNopTraVDTBangCK.txtMA_DAN.Text;  
            objPhieuCNCTKT.TENDUAN = m_ucNopTraVDTBangCK.txtTENDUAN.Text;  
            objPhieuCNCTKT.CHUDAUTU = m_ucNopTraVDTBangCK.txtCHUDAUTU.Text;  
            objPhieuCNCTKT.MADIABAN_DOITAC = m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text;  
            objPhieuCNCTKT.MASODVSDNS_DOITAC = m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text;  
            objPhieuCNCTKT.TENKHOBACNN_DOITAC = m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text;  
            objPhieuCNCTKT.SOTAIKHOAN_DOITAC = m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text;  
            objPhieuCNCTKT.MACTMT_DOITAC = m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text;
            objPhieuCNCTKT.TENCTMT_DOITAC = m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text;  
            objPhieuCNCTKT.KEHOACHNAM = m_ucNopTraVDTBangCK.txtKEHOACHNAM.Text;  
            objPhieuCNCTKT.THEOYEUCAUCUA = m_ucNopTraVDTBangCK.txtTHEOYEUCAUCUA.Text;  
            objPhieuCNCTKT.SOVANBAN = m_ucNopTraVDTBangCK.txtTAIVANBANSO.Text;
            // NGAYKY and NGAYCANCU use the same pattern. If a date box has no text,
            // GetdateTimeNull() supplies the value. Otherwise the control's Date_DatabaseType is
            // used, so Date_DatabaseType is never read from an empty box.
            objPhieuCNCTKT.NGAYKY = (m_ucNopTraVDTBangCK.dtNGAYKY.isTextNull) ? GetdateTimeNull() : m_ucNopTraVDTBangCK.dtNGAYKY.Date_DatabaseType;
            objPhieuCNCTKT.NGAYCANCU = (m_ucNopTraVDTBangCK.txtNGAYVANBAN.isTextNull) ? GetdateTimeNull() : m_ucNopTraVDTBangCK.txtNGAYVANBAN.Date_DatabaseType;
            objPhieuCNCTKT.SOCT = htbParam["SoCTU"].ToString();
            // SOTIENCHU takes the Text of txtTongTien unchanged, so whatever format that box
            // displays is what the object receives.
            objPhieuCNCTKT.SOTIENCHU = m_ucNopTraVDTBangCK.txtTongTien.Text;
            objPhieuCNCTKT.TINHCHATNGUONKINHPHI = m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text;
            objPhieuCNCTKT.MATINHCHATNGUONKINHPHI = m_ucNopTraVDTBangCK.txtMA_TCNKP.Text;
            // The budget level is the Text of the first checked radio button, tested in the order
            // district, province, central. If none is checked, NGANSACH stays an empty string. For
            // example, with only rdoNGANSACH_TinhThanhPho checked, NGANSACH gets that button's
            // caption.
            string strNGANSACH = "";
            if (m_ucNopTraVDTBangCK.rdoNGANSACH_QuanHuyen.Checked)
            {
                strNGANSACH = m_ucNopTraVDTBangCK.rdoNGANSACH_QuanHuyen.Text;
            }
            else if (m_ucNopTraVDTBangCK.rdoNGANSACH_TinhThanhPho.Checked)
            {
                strNGANSACH = m_ucNopTraVDTBangCK.rdoNGANSACH_TinhThanhPho.Text;
            }
            else if (m_ucNopTraVDTBangCK.rdoNGANSACH_TrungUong.Checked)
            {
                strNGANSACH = m_ucNopTraVDTBangCK.rdoNGANSACH_TrungUong.Text;
            }
            objPhieuCNCTKT.NGANSACH = strNGANSACH;
            // NIENDO is set to an empty string in every call rather than read from the control.
            objPhieuCNCTKT.NIENDO = "";
            objParama = objPhieuCNCTKT;

            objPhieuCNCTKT.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
        /// <summary>
        /// Same field mapping and budget-level rule as GetParamNopTraVDTbangCK, but the values come
        /// from m_ucNopTraVDTBangTM.
        /// </summary>
        private void GetParamNopTraVDTbangTM(ref object objParama)
        {
            PhieuCNCTKT objPhieuCNCTKT = new PhieuCNCTKT();
            objPhieuCNCTKT.MADUAN = m_ucNopTraVDTBangTM.txtMA_DAN.Text;
            objPhieuCNCTKT.TENDUAN = m_ucNopTraVDTBangTM.txtTENDUAN.Text;
            objPhieuCNCTKT.CHUDAUTU = m_ucNopTraVDTBangTM.txtCHUDAUTU.Text;
            objPhieuCNCTKT.MADIABAN_DOITAC = m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text;
            objPhieuCNCTKT.MASODVSDNS_DOITAC = m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text;
            objPhieuCNCTKT.TENKHOBACNN_DOITAC = m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text;
            objPhieuCNCTKT.SOTAIKHOAN_DOITAC = m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text;
            objPhieuCNCTKT.MACTMT_DOITAC = m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text;
            objPhieuCNCTKT.TENCTMT_DOITAC = m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text;
            objPhieuCNCTKT.KEHOACHNAM = m_ucNopTraVDTBangTM.txtKEHOACHNAM.Text;
            objPhieuCNCTKT.THEOYEUCAUCUA = m_ucNopTraVDTBangTM.txtTHEOYEUCAUCUA.Text;
            objPhieuCNCTKT.SOVANBAN = m_ucNopTraVDTBangTM.txtTAIVANBANSO.Text;
            objPhieuCNCTKT.NGAYKY = (m_ucNopTraVDTBangTM.dtNGAYKY.isTextNull) ? GetdateTimeNull() : m_ucNopTraVDTBangTM.dtNGAYKY.Date_DatabaseType;
            objPhieuCNCTKT.NGAYCANCU = (m_ucNopTraVDTBangTM.txtNGAYVANBAN.isTextNull) ? GetdateTimeNull() : m_ucNopTraVDTBangTM.txtNGAYVANBAN.Date_DatabaseType;
            objPhieuCNCTKT.SOCT = htbParam["SoCTU"].ToString();
            objPhieuCNCTKT.SOTIENCHU = m_ucNopTraVDTBangTM.txtTongTien.Text;
            objPhieuCNCTKT.TINHCHATNGUONKINHPHI = m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text;
            objPhieuCNCTKT.MATINHCHATNGUONKINHPHI = m_ucNopTraVDTBangTM.txtMA_TCNKP.Text;
            string strNGANSACH = "";
            if (m_ucNopTraVDTBangTM.rdoNGANSACH_QuanHuyen.Checked)
            {
                strNGANSACH = m_ucNopTraVDTBangTM.rdoNGANSACH_QuanHuyen.Text;
            }
            else if (m_ucNopTraVDTBangTM.rdoNGANSACH_TinhThanhPho.Checked)
            {
                strNGANSACH = m_ucNopTraVDTBangTM.rdoNGANSACH_TinhThanhPho.Text;
            }
            else if (m_ucNopTraVDTBangTM.rdoNGANSACH_TrungUong.Checked)
            {
                strNGANSACH = m_ucNopTraVDTBangTM.rdoNGANSACH_TrungUong.Text;
            }
            objPhieuCNCTKT.NGANSACH = strNGANSACH;
            objPhieuCNCTKT.NIENDO = "";
            objParama = objPhieuCNCTKT;
            objPhieuCNCTKT.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
       
        /// <summary>
        /// Fills the object from m_ucRVDT_CK. Compared with the NopTra methods, it also sets the
        /// unit's own address, name, account and treasury, along with the approval-number and
        /// investment-source fields. It does not set NGAYKY, KEHOACHNAM, THEOYEUCAUCUA or SOVANBAN.
        /// </summary>
        private void GetParamRutVonDauTuCK(ref object objParama)
        {
            PhieuCNCTKT objPhieuCNCTKT = new PhieuCNCTKT();

            objPhieuCNCTKT.MADUAN = m_ucRVDT_CK.txtMA_DAN.Text;
            objPhieuCNCTKT.TENDUAN = m_ucRVDT_CK.txtTENDUAN.Text;
            objPhieuCNCTKT.CHUDAUTU = m_ucRVDT_CK.txtCHUDAUTU.Text;
            objPhieuCNCTKT.MADIABAN_DOITAC = m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text;
            objPhieuCNCTKT.MASODVSDNS_DOITAC = m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text;
            // The single txtDIA_CHI_DV box feeds both DIACHI_DOITAC here and DIACHI below.
            objPhieuCNCTKT.DIACHI_DOITAC = m_ucRVDT_CK.txtDIA_CHI_DV.Text;
            objPhieuCNCTKT.TENKHOBACNN_DOITAC = m_ucRVDT_CK.txtTEN_KHOBAC_K.Text;
            objPhieuCNCTKT.SOTAIKHOAN_DOITAC = m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text;
            objPhieuCNCTKT.MACTMT_DOITAC = m_ucRVDT_CK.txtMA_CTMT_K.Text;
            objPhieuCNCTKT.TENCTMT_DOITAC = m_ucRVDT_CK.txtTEN_CTMT_K.Text;
       
            objPhieuCNCTKT.DIACHI = m_ucRVDT_CK.txtDIA_CHI_DV.Text;
            objPhieuCNCTKT.TENDONVI = m_ucRVDT_CK.txtTEN_DONVI.Text;
            objPhieuCNCTKT.SOTAIKHOAN = m_ucRVDT_CK.txtSO_TAIKHOAN.Text;
            objPhieuCNCTKT.TENKHOBACNN = m_ucRVDT_CK.txtTEN_KHOBAC.Text;

          
            objPhieuCNCTKT.CANCUTHONGTRIDUYETSO = m_ucRVDT_CK.txtCanCuHDSo.Text;
            objPhieuCNCTKT.THUOCNGUONVONDAUTU = m_ucRVDT_CK.txtThuocNVDT.Text;
            objPhieuCNCTKT.SOCT = htbParam["SoCTU"].ToString();
            objPhieuCNCTKT.SOTIENCHU = m_ucRVDT_CK.txtTongTien.Text;
            objPhieuCNCTKT.TINHCHATNGUONKINHPHI = m_ucRVDT_CK.txtTEN_TCNKP.Text;
            objPhieuCNCTKT.MATINHCHATNGUONKINHPHI = m_ucRVDT_CK.txtMA_TCNKP.Text;
            string strNGANSACH = "";
            // Budget level follows the same first-checked rule as the NopTra methods, so with no
            // button checked NGANSACH is empty.
            if (m_ucRVDT_CK.rdoNGANSACH_QuanHuyen.Checked)
            {
                strNGANSACH = m_ucRVDT_CK.rdoNGANSACH_QuanHuyen.Text;
            }
            else if (m_ucRVDT_CK.rdoNGANSACH_TinhThanhPho.Checked)
            {
                strNGANSACH = m_ucRVDT_CK.rdoNGANSACH_TinhThanhPho.Text;
            }
            else if (m_ucRVDT_CK.rdoNGANSACH_TrungUong.Checked)
            {
                strNGANSACH = m_ucRVDT_CK.rdoNGANSACH_TrungUong.Text;
            }
            objPhieuCNCTKT.NGANSACH = strNGANSACH;
            objPhieuCNCTKT.NIENDO = "";
            objParama = objPhieuCNCTKT;

            objPhieuCNCTKT.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            // NGAYCANCU comes from txtNgayCANCU and is assigned after objParama has already been
            // set.
            objPhieuCNCTKT.NGAYCANCU = (m_ucRVDT_CK.txtNgayCANCU.isTextNull) ? GetdateTimeNull() : m_ucRVDT_CK.txtNgayCANCU.Date_DatabaseType;
        }
        /// <summary>
        /// Fills the object from m_ucRVDT_TM, including the cash recipient's name, ID number and
        /// issuing place. It reads both "SoCTU" and "MA_CHUONG" from htbParam, so both keys must
        /// hold non-null values.
        /// </summary>
        private void GetParamRutVonDauTuTM(ref object objParama)
        {
            PhieuCNCTKT objPhieuCNCTKT = new PhieuCNCTKT();


            objPhieuCNCTKT.NGUOINHANTIEN = m_ucRVDT_TM.txtHO_TEN.Text;
            // MACTMT is filled from txtMA_CTMT_K. The name field from the same control,
            // txtTEN_CTMT_K, goes to TENCTMT_DOITAC.
            objPhieuCNCTKT.MACTMT = m_ucRVDT_TM.txtMA_CTMT_K.Text;
            objPhieuCNCTKT.MADUAN = m_ucRVDT_TM.txtMA_DAN.Text;
            objPhieuCNCTKT.MADIABAN_DOITAC = m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text;
            objPhieuCNCTKT.MASODVSDNS_DOITAC = m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text;
            objPhieuCNCTKT.NGAYKY = (m_ucRVDT_TM.dtNGAYKY.isTextNull) ? GetdateTimeNull() : m_ucRVDT_TM.dtNGAYKY.Date_DatabaseType;
            objPhieuCNCTKT.NOICAP = m_ucRVDT_TM.txtNOICAP_CMT.Text;
            objPhieuCNCTKT.SOCMTND = m_ucRVDT_TM.txtSO_CMT.Text;
            objPhieuCNCTKT.SOTAIKHOAN_DOITAC = m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text;
            objPhieuCNCTKT.TENKHOBACNN_DOITAC = m_ucRVDT_TM.txtTEN_KHOBAC_K.Text;
            objPhieuCNCTKT.TENCTMT_DOITAC = m_ucRVDT_TM.txtTEN_CTMT_K.Text;

            objPhieuCNCTKT.CANCUTHONGTRIDUYETSO = m_ucRVDT_TM.txtCanCuHDSo.Text;
            objPhieuCNCTKT.THUOCNGUONVONDAUTU = m_ucRVDT_TM.txtThuocNVDT.Text;
            objPhieuCNCTKT.TENDUAN = m_ucRVDT_TM.txtTENDUAN.Text;
            objPhieuCNCTKT.CHUDAUTU = m_ucRVDT_TM.txtCHUDAUTU.Text;

            // KEHOACHNAM takes the displayed Text of the dtNGAYKEHOACH date control, not its
            // Date_DatabaseType. The plan year therefore reaches the object as a string in the
            // control's display format.
            objPhieuCNCTKT.KEHOACHNAM = m_ucRVDT_TM.dtNGAYKEHOACH.Text;
            objPhieuCNCTKT.SOTIENCHU = m_ucRVDT_TM.txtTongTien.Text;
            objPhieuCNCTKT.SOCT = htbParam["SoCTU"].ToString();
            objPhieuCNCTKT.TINHCHATNGUONKINHPHI = m_ucRVDT_TM.txtTEN_TCNKP.Text;
            objPhieuCNCTKT.MATINHCHATNGUONKINHPHI = m_ucRVDT_TM.txtMA_TCNKP.Text;
            string strNGANSACH = "";
            if (m_ucRVDT_TM.rdoNGANSACH_QuanHuyen.Checked)
            {
                strNGANSACH = m_ucRVDT_TM.rdoNGANSACH_QuanHuyen.Text;
            }
            else if (m_ucRVDT_TM.rdoNGANSACH_TinhThanhPho.Checked)
            {
                strNGANSACH = m_ucRVDT_TM.rdoNGANSACH_TinhThanhPho.Text;
            }
            else if (m_ucRVDT_TM.rdoNGANSACH_TrungUong.Checked)
            {
                strNGANSACH = m_ucRVDT_TM.rdoNGANSACH_TrungUong.Text;
            }
            // NGAYCANCU falls back to GetdateTimeNull() when txtNgayCANCU is empty, the same way
            // NGAYKY does above.
            objPhieuCNCTKT.NGAYCANCU = (m_ucRVDT_TM.txtNgayCANCU.isTextNull) ? GetdateTimeNull() : m_ucRVDT_TM.txtNgayCANCU.Date_DatabaseType;
            objPhieuCNCTKT.NGANSACH = strNGANSACH;
            objParama = objPhieuCNCTKT;
            objPhieuCNCTKT.NIENDO = "";
            objPhieuCNCTKT.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            // MA_CHUONG comes from htbParam, not from the control, and is set only after objParama
            // has been assigned.
            objPhieuCNCTKT.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
        }
        /// <summary>
        /// Fills the object from ucGiayRutVonDauTu. Unlike the other Rut methods, it takes SOCT
        /// from the control's txtSO_CTU_CUOI instead of htbParam["SoCTU"], and it sets neither
        /// NGANSACH nor NIENDO. It reads "TEN_DONVI" and "MA_CHUONG" from htbParam, and both must
        /// be non-null.
        /// </summary>
        private void GetParamRutVonDauTu(ref object objParama)
        {
            PhieuCNCTKT objPhieuCNCTKT = new PhieuCNCTKT();

            
            // txtDIA_CHI_DV supplies both DIACHI and, further down, DIACHI_DOITAC.
            objPhieuCNCTKT.DIACHI = ucGiayRutVonDauTu.txtDIA_CHI_DV.Text;
            objPhieuCNCTKT.NGUOINHANTIEN = ucGiayRutVonDauTu.txtHO_TEN.Text;
            objPhieuCNCTKT.MACTMT = ucGiayRutVonDauTu.txtMA_CTMT_K.Text;
            objPhieuCNCTKT.TENCTMT = ucGiayRutVonDauTu.txtTEN_CTMT_K.Text;

            objPhieuCNCTKT.MADIABAN_DOITAC = ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text;
            objPhieuCNCTKT.MASODVSDNS = ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text;
            objPhieuCNCTKT.MASODVSDNS_DOITAC = ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text;
            objPhieuCNCTKT.DIACHI_DOITAC = ucGiayRutVonDauTu.txtDIA_CHI_DV.Text;
            objPhieuCNCTKT.TENKHOBACNN = ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text;
            objPhieuCNCTKT.NGAYKY = (ucGiayRutVonDauTu.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucGiayRutVonDauTu.dtNGAYKY.Date_DatabaseType;
            objPhieuCNCTKT.NOICAP = ucGiayRutVonDauTu.txtNOICAP_CMT.Text;
            objPhieuCNCTKT.SOCMTND = ucGiayRutVonDauTu.txtSO_CMT.Text;
            // NGAYCAP is the ID card issue date. It follows the same empty-text fallback to
            // GetdateTimeNull().
            objPhieuCNCTKT.NGAYCAP = (ucGiayRutVonDauTu.dtNGAYCAP_CMT.isTextNull) ? GetdateTimeNull() : ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType;

            objPhieuCNCTKT.SOTAIKHOAN = ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text;
            objPhieuCNCTKT.SOTAIKHOAN_DOITAC = ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text;

            objPhieuCNCTKT.TENCTMT_DOITAC = ucGiayRutVonDauTu.txtTEN_CTMT_K.Text;
            objPhieuCNCTKT.TENDONVI_DOITAC = ucGiayRutVonDauTu.txtTEN_DONVI.Text;
            objPhieuCNCTKT.TENKHOBACNN_DOITAC = ucGiayRutVonDauTu.txtTEN_KHOBAC.Text;


            objPhieuCNCTKT.CANCUTHONGTRIDUYETSO = ucGiayRutVonDauTu.txtTAIVANBANSO.Text;
            // NGAYCANCU is taken from the contract-date box txtNGAYHOPDONG, while
            // CANCUTHONGTRIDUYETSO comes from txtTAIVANBANSO.
            objPhieuCNCTKT.NGAYCANCU = (ucGiayRutVonDauTu.txtNGAYHOPDONG.isTextNull) ? GetdateTimeNull() : ucGiayRutVonDauTu.txtNGAYHOPDONG.Date_DatabaseType;
            objPhieuCNCTKT.THUOCNGUONVONDAUTU = ucGiayRutVonDauTu.txtTHUOCNGUONVONDAUTU.Text;
            objPhieuCNCTKT.CHUDAUTU = ucGiayRutVonDauTu.txtCHUDAUTU.Text;
            objPhieuCNCTKT.TENDUAN = ucGiayRutVonDauTu.txtTENDUAN.Text;
            objPhieuCNCTKT.MADUAN = ucGiayRutVonDauTu.txtMA_DAN.Text;

            objPhieuCNCTKT.KEHOACHNAM = ucGiayRutVonDauTu.txtKEHOACHNAM.Text;
            objPhieuCNCTKT.TINHCHATNGUONKINHPHI = ucGiayRutVonDauTu.txtTEN_TCNKP.Text;
            objPhieuCNCTKT.MATINHCHATNGUONKINHPHI = ucGiayRutVonDauTu.txtMA_TCNKP.Text;
            objParama = objPhieuCNCTKT;

            objPhieuCNCTKT.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objPhieuCNCTKT.MACAPNS = ucGiayRutVonDauTu.txtMACAPNS.Text;
            objPhieuCNCTKT.SOTIENCHU = ucGiayRutVonDauTu.txtTongTien.Text;
            objPhieuCNCTKT.SOCT = ucGiayRutVonDauTu.txtSO_CTU_CUOI.Text;
            // SHOWNOIDUNG stores the form's rdoPrint state as text, either "True" or "False", as
            // produced by bool.ToString.
            objPhieuCNCTKT.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            //Lay don vi tu hastable ra
            objPhieuCNCTKT.TENDONVI = htbParam["TEN_DONVI"].ToString();
            objPhieuCNCTKT.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
            // The remaining fields copy the control's _NT and CQT text boxes straight across
            // without conversion.
            objPhieuCNCTKT.TEN_DONVI_NT = ucGiayRutVonDauTu.txtTEN_DONVI_NT.Text;
            objPhieuCNCTKT.MA_THUE_DVNT = ucGiayRutVonDauTu.txtMA_THUE_DVNT.Text;
            objPhieuCNCTKT.MA_KMCP_NT = ucGiayRutVonDauTu.txtMA_KMCP_NT.Text;
            objPhieuCNCTKT.MA_CHUONG_NT = ucGiayRutVonDauTu.txtMA_CHUONG_NT.Text;
            objPhieuCNCTKT.MA_DTPN_NT_CQT = ucGiayRutVonDauTu.txMA_DTPN_NT_CQT.Text;
            objPhieuCNCTKT.TEN_DONVI_NT_CQT = ucGiayRutVonDauTu.txtTEN_DONVI_NT_CQT.Text;
            objPhieuCNCTKT.TEN_DONVI_NT_KHOBAC = ucGiayRutVonDauTu.txtTEN_DONVI_NT_KHOBAC.Text;
        }

        //Lay parama khai bao phieu thu phieu chi
        private void GetParamRutPhieuThuChi(ref object objParama)
        {
            string strTEN_DONVI = htbParam["TEN_DONVI"].ToString();
            string strMA_SO_DVSDNS = htbParam["MASO_DV_SDNS"].ToString();
            GetDonViMaSo(ref strMA_SO_DVSDNS, ref strTEN_DONVI);
            PhieuCNCTKT objPhieuCNCTKT;
            String gTKNO = "", gTKCO = "";
            if (m_typePhieu == typePhieu.PhieuChi)
            {
                objPhieuCNCTKT = new PhieuCNCTKT();
                objPhieuCNCTKT.DIACHI_NGUOINHAN = ucPhieuChi.txtDIA_CHI_K.Text;
                objPhieuCNCTKT.NGUOINHANTIEN = ucPhieuChi.txtHO_TEN_K.Text;
                objPhieuCNCTKT.CHUNGTUKEMTHEO = ucPhieuChi.txtKEM_THEO_K.Text;
                objPhieuCNCTKT.NGAYKY = (ucPhieuChi.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucPhieuChi.dtNGAYKY.Date_DatabaseType;
                // LIDO, SOCT and the unit and treasury fields come from htbParam, so every key
                // read in this branch must be present with a non-null value.
                objPhieuCNCTKT.LIDO = htbParam["NoiDung"].ToString();
                // NGAYLAP is the local clock at the moment this method runs, not a date entered on
                // the form.
                objPhieuCNCTKT.NGAYLAP = DateTime.Now;
                objPhieuCNCTKT.SOCT = htbParam["SoCTU"].ToString();
                objPhieuCNCTKT.SOTIENCHU = ucPhieuChi.txtTongTien.Text;
                objPhieuCNCTKT.CHUNGTUGOC = ucPhieuChi.txtCHUNGTUGOC_K.Text;
                objPhieuCNCTKT.QUYENSO = ucPhieuChi.txtQUYEN_SO_K.Text;
                // TKNO_CO is first set from htbParam["TKCO"]. It is then replaced by gTKCO once
                // LAY_TKNO_TKCO has filled it, so the value that remains is gTKCO. The
                // htbParam["TKCO"] entry must still be non-null for this line not to throw.
                objPhieuCNCTKT.TKNO_CO = htbParam["TKCO"].ToString();
                objPhieuCNCTKT.GHINO_CO = htbParam["LOAITK"].ToString();
                objPhieuCNCTKT.TENDONVI = strTEN_DONVI;
                objPhieuCNCTKT.MASODVSDNS = strMA_SO_DVSDNS;
                objPhieuCNCTKT.MADONVI = htbParam["MA_DONVI"].ToString();
                objPhieuCNCTKT.TENKHOBACNN = htbParam["TEN_KHOBAC"].ToString();
                objPhieuCNCTKT.MAKHOBAC = htbParam["MA_KHOBAC"].ToString();
                objParama = objPhieuCNCTKT;
                LAY_TKNO_TKCO(ref gTKNO, ref gTKCO);
                objPhieuCNCTKT.TKNO_CO = gTKCO;


                objPhieuCNCTKT.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                objPhieuCNCTKT.BOPHAN = ucPhieuChi.txtTENBOPHAN.Text;
                // IsCoNT copies the form's m_blSuDungPhieuCoTYGIA flag, while TYGIATHUCTE keeps
                // the exchange rate as text from htbParam.
                objPhieuCNCTKT.IsCoNT = m_blSuDungPhieuCoTYGIA;
                objPhieuCNCTKT.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString();
                // bool.Parse accepts only "True" or "False", case-insensitive with surrounding
                // whitespace ignored. Any other stored text throws FormatException, which is not
                // caught here.
                objPhieuCNCTKT.IsLaNgoaiTe = bool.Parse(htbParam["IsLaNgoaiTe"].ToString());
                // The cast succeeds only if htbParam["NgayCT"] holds a boxed DateTime. A missing
                // entry or a value of another type throws, and the empty catch then leaves
                // NGAYDUYET at whatever value PhieuCNCTKT starts with.
                try
                {
                    objPhieuCNCTKT.NGAYDUYET = (DateTime)htbParam["NgayCT"];
                }
                catch
                { }
                // TIEN_HT is stored as the string form of the htbParam entry, with no numeric
                // parsing.
                objPhieuCNCTKT.TIEN_HT = htbParam["TIEN_HT"].ToString();
            }
            else
            {
                // The receipt branch mirrors the payment branch field for field but reads from
                // ucPhieuThu. It sets TKNO_CO only from LAY_TKNO_TKCO, so it never reads
                // htbParam["TKCO"].
                objPhieuCNCTKT = new PhieuCNCTKT();
                objPhieuCNCTKT.DIACHI_NGUOINHAN = ucPhieuThu.txtDIA_CHI_K.Text;
                objPhieuCNCTKT.NGUOINHANTIEN = ucPhieuThu.txtHO_TEN_K.Text;
                objPhieuCNCTKT.CHUNGTUKEMTHEO = ucPhieuThu.txtKEM_THEO_K.Text;
                objPhieuCNCTKT.NGAYKY = (ucPhieuThu.dtNGAYKY.isTextNull) ? GetdateTimeNull() : ucPhieuThu.dtNGAYKY.Date_DatabaseType;
                objPhieuCNCTKT.LIDO = htbParam["NoiDung"].ToString();
                objPhieuCNCTKT.NGAYLAP = DateTime.Now;
                objPhieuCNCTKT.CHUNGTUGOC = ucPhieuThu.txtCHUNGTUGOC_K.Text;
                objPhieuCNCTKT.SOTIENCHU = ucPhieuThu.txtTongTien.Text;
                objPhieuCNCTKT.SOCT = htbParam["SoCTU"].ToString();
                objPhieuCNCTKT.QUYENSO = ucPhieuThu.txtQUYEN_SO_K.Text;
                // LAY_TKNO_TKCO fills both accounts through ref, and only the credit account gTKCO
                // is copied onto the object.
                LAY_TKNO_TKCO(ref gTKNO, ref gTKCO);
                objPhieuCNCTKT.TKNO_CO = gTKCO;
                objPhieuCNCTKT.GHINO_CO = htbParam["LOAITK"].ToString();
                objPhieuCNCTKT.TENDONVI = strTEN_DONVI;
                objPhieuCNCTKT.MASODVSDNS = strMA_SO_DVSDNS;
                objPhieuCNCTKT.MADONVI = htbParam["MA_DONVI"].ToString();
                objPhieuCNCTKT.TENKHOBACNN = htbParam["TEN_KHOBAC"].ToString();
                objPhieuCNCTKT.MAKHOBAC = htbParam["MA_KHOBAC"].ToString();
                objParama = objPhieuCNCTKT;
                objPhieuCNCTKT.DONVITIENTE = htbParam["DONVITIENTE"].ToString();

                objPhieuCNCTKT.BOPHAN = ucPhieuThu.txtTENBOPHAN.Text;
                objPhieuCNCTKT.IsCoNT = m_blSuDungPhieuCoTYGIA;
                objPhieuCNCTKT.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString();
                // Same parsing rule as the payment branch: the "IsLaNgoaiTe" entry must read as
                // "True" or "False", or bool.Parse throws.
                objPhieuCNCTKT.IsLaNgoaiTe = bool.Parse(htbParam["IsLaNgoaiTe"].ToString());
                // A missing or non-DateTime "NgayCT" entry is swallowed here too, so NGAYDUYET
                // then keeps the object's initial value.
                try
                {
                    objPhieuCNCTKT.NGAYDUYET = (DateTime)htbParam["NgayCT"];
                }
                catch
                { }
                objPhieuCNCTKT.TIEN_HT = htbParam["TIEN_HT"].ToString();
            }
        }
    }
}
