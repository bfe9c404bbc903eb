using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
#if REPEAT // built copy: frmPhieuNN.cs (fields)
        UCGiaydutoan_Ngansach ucDutoanNganSach;
        UCGiaydutoan_Ngansach_KiemChuyenKhoan ucDutoanNganSachKiemChuyenKhoan;
        UCBienLaiThuTien ucBienLaiThu;
        UCBienLaiThuTien ucBienLaiThuPhiLePhi;
        UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemLTM_Moi;
        UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemCK_CT_Moi;
        public typePhieu m_typePhieu;

        public Hashtable htbParam;
        public Hashtable htbTIENMATCHUYENKHOAN;
        public bool m_blSuDungPhieuMoi = false;
        public bool m_blSuDungPhieuCoTYGIA = false;
#endif
        #region Parameter
        /// <summary>
        /// Fills objParama with print data for the two receipt kinds. It is left unchanged when
        /// m_typePhieu is neither BienLaiThu nor BienLaiThuPhiLePhi. Every htbParam key read here
        /// must be present, or ToString throws on null.
        /// </summary>
        private void GetParamBienlaithu(ref object objParama)
        {
            // Lay thong tin don vi QHNS
            String DV = htbParam["TEN_DONVI"].ToString();
            String MaSo_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
            // GetDonViMaSo may replace both values by ref, so DV and MaSo_DV_SDNS must be read
            // after this call, not straight from htbParam.
            GetDonViMaSo(ref MaSo_DV_SDNS, ref DV);
            string TKNO = "";
            string TKCO = "";
            if (m_typePhieu == typePhieu.BienLaiThu)
            {

                PhieuCNCTKT objThongTinIn = new PhieuCNCTKT();
                objThongTinIn.DIACHI_NGUOINHAN = ucBienLaiThu.txtDIA_CHI_K.Text;
                objThongTinIn.NGUOINHANTIEN = ucBienLaiThu.txtHO_TEN_K.Text;
                objThongTinIn.CHUNGTUKEMTHEO = ucBienLaiThu.txtKEM_THEO_K.Text;
                objThongTinIn.NGAYKY = ucBienLaiThu.dtNGAYKY.isTextNull == true ?
                    GetdateTimeNull() :
                    ucBienLaiThu.dtNGAYKY.Date_DatabaseType;
                objThongTinIn.LIDO = htbParam["NoiDung"].ToString();
                objThongTinIn.NGAYLAP = System.DateTime.Now;
                objThongTinIn.SOCT = htbParam["SoCTU"].ToString();
                objThongTinIn.SOTIENCHU = ucBienLaiThu.txtTongTien.Text;
                objThongTinIn.CHUNGTUGOC = ucBienLaiThu.txtCHUNGTUGOC_K.Text;
                objThongTinIn.QUYENSO = ucBienLaiThu.txtQUYEN_SO_K.Text;                
                // This value is overwritten further down by the TK_CO list from LAY_TKNO_TKCO, so
                // it reaches the slip only if that assignment is removed.
                objThongTinIn.TKNO_CO = htbParam["TKCO"].ToString();
                objThongTinIn.GHINO_CO = htbParam["LOAITK"].ToString();                
                objThongTinIn.TENDONVI = DV;
                objThongTinIn.MASODVSDNS = MaSo_DV_SDNS;
                objThongTinIn.MADONVI = htbParam["MA_DONVI"].ToString();
                objThongTinIn.TENKHOBACNN = htbParam["TEN_KHOBAC"].ToString();
                objThongTinIn.MAKHOBAC = htbParam["MA_KHOBAC"].ToString();
                // objParama gets the reference before the remaining fields are set. The caller
                // still sees those later assignments because they change the same object.
                objParama = objThongTinIn;
                // TKNO and TKCO start empty on each call. LAY_TKNO_TKCO appends to whatever they
                // hold, so reusing them would duplicate the lists.
                LAY_TKNO_TKCO(ref TKNO, ref TKCO);                
                objThongTinIn.TKNO_CO = TKCO;
                objThongTinIn.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                objThongTinIn.BOPHAN = ucBienLaiThu.txtTENBOPHAN.Text;
                objThongTinIn.IsCoNT = m_blSuDungPhieuCoTYGIA;
                objThongTinIn.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString();
                // bool.Parse accepts only "True" or "False" (case-insensitive, surrounding spaces
                // allowed). Any other text throws FormatException and aborts building the print
                // data.
                objThongTinIn.IsLaNgoaiTe =  bool.Parse( htbParam["IsLaNgoaiTe"].ToString());
                // NgayCT may be missing or not a boxed DateTime. The failed cast is swallowed, so
                // NGAYDUYET keeps the value the object was created with.
                try
                {
                    objThongTinIn.NGAYDUYET = (DateTime) htbParam["NgayCT"];
                }
                catch
                {

                }
                objThongTinIn.TIEN_HT = htbParam["TIEN_HT"].ToString();
            }
            // This is a separate if rather than else-if, but the two types are exclusive, so only
            // one branch runs. It mirrors the branch above and also sets HINHTHUCTT.
            if (m_typePhieu == typePhieu.BienLaiThuPhiLePhi)
            {
                PhieuCNCTKT objThongTinInPhiLePhi = new PhieuCNCTKT();
                objThongTinInPhiLePhi.DIACHI_NGUOINHAN = ucBienLaiThuPhiLePhi.txtDIA_CHI_K.Text;
                objThongTinInPhiLePhi.NGUOINHANTIEN = ucBienLaiThuPhiLePhi.txtHO_TEN_K.Text;
                objThongTinInPhiLePhi.CHUNGTUKEMTHEO = ucBienLaiThuPhiLePhi.txtKEM_THEO_K.Text;
                objThongTinInPhiLePhi.NGAYKY = ucBienLaiThuPhiLePhi.dtNGAYKY.isTextNull == true ?
                    GetdateTimeNull() :
                    ucBienLaiThuPhiLePhi.dtNGAYKY.Date_DatabaseType;
                objThongTinInPhiLePhi.LIDO = htbParam["NoiDung"].ToString();
                objThongTinInPhiLePhi.NGAYLAP = System.DateTime.Now;
                objThongTinInPhiLePhi.SOCT = htbParam["SoCTU"].ToString();
                objThongTinInPhiLePhi.SOTIENCHU = ucBienLaiThuPhiLePhi.txtTongTien.Text;
                objThongTinInPhiLePhi.CHUNGTUGOC = ucBienLaiThuPhiLePhi.txtCHUNGTUGOC_K.Text;
                objThongTinInPhiLePhi.QUYENSO = ucBienLaiThuPhiLePhi.txtQUYEN_SO_K.Text;
                objThongTinInPhiLePhi.TKNO_CO = htbParam["TKCO"].ToString();
                objThongTinInPhiLePhi.GHINO_CO = htbParam["LOAITK"].ToString();
                objThongTinInPhiLePhi.TENDONVI = DV;
                objThongTinInPhiLePhi.MASODVSDNS = MaSo_DV_SDNS;
                objThongTinInPhiLePhi.MADONVI = htbParam["MA_DONVI"].ToString();
                objThongTinInPhiLePhi.TENKHOBACNN = htbParam["TEN_KHOBAC"].ToString();
                objThongTinInPhiLePhi.MAKHOBAC = htbParam["MA_KHOBAC"].ToString();
                objParama = objThongTinInPhiLePhi;
                LAY_TKNO_TKCO(ref TKNO, ref TKCO);
                objThongTinInPhiLePhi.TKNO_CO = TKCO;
                objThongTinInPhiLePhi.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
                objThongTinInPhiLePhi.BOPHAN = ucBienLaiThuPhiLePhi.txtTENBOPHAN.Text;
                objThongTinInPhiLePhi.IsCoNT = m_blSuDungPhieuCoTYGIA;
                objThongTinInPhiLePhi.TYGIATHUCTE = htbParam["TyGiaThucTe"].ToString();
                objThongTinInPhiLePhi.IsLaNgoaiTe = bool.Parse(htbParam["IsLaNgoaiTe"].ToString());
                objThongTinInPhiLePhi.HINHTHUCTT = ucBienLaiThuPhiLePhi.txtHinhthucTT.Text;
                try
                {
                    objThongTinInPhiLePhi.NGAYDUYET = (DateTime)htbParam["NgayCT"];
                }
                catch
                {

                }
                objThongTinInPhiLePhi.TIEN_HT = htbParam["TIEN_HT"].ToString();
            }
        }
        /// <summary>
        /// Builds comma-joined lists of distinct account codes from m_tbPrintTheoLoaiPhieu.
        /// TK_DOI_UNG goes into the debit list and TK_CO into the credit list. Codes are trimmed
        /// before the duplicate check, so "111 " and "111" count once. First-seen order is kept.
        /// Rows {TK_CO=111, TK_DOI_UNG=331} and {TK_CO=112, TK_DOI_UNG=331} give tkNO "331" and
        /// tkCO "111,112". A null table gives empty strings. A DBNull cell becomes an empty code.
        /// </summary>
        private void LAY_TKNO_TKCO(ref string tkNO, ref string tkCO)
        {
            ArrayList alTK_NO = new ArrayList();
            ArrayList alTK_CO = new ArrayList();
            if (m_tbPrintTheoLoaiPhieu != null)
            {
                foreach (DataRow row in m_tbPrintTheoLoaiPhieu.Rows)
                {
                    if (!alTK_CO.Contains(row["TK_CO"].ToString().Trim()))
                    {
                        alTK_CO.Add(row["TK_CO"].ToString().Trim());
                    }
                    if (!alTK_NO.Contains(row["TK_DOI_UNG"].ToString().Trim()))
                    {
                        alTK_NO.Add(row["TK_DOI_UNG"].ToString().Trim());
                    }
                }
            }
            foreach (string strTKNO in alTK_NO)
            {
                // A comma is added only once tkNO is non-empty. If the first code is empty, the
                // next code gets no comma before it.
                tkNO += (tkNO == "" ? strTKNO : "," + strTKNO);
            }
            foreach (string strTKCO in alTK_CO)
            {
                tkCO += (tkCO == "" ? strTKCO : "," + strTKCO);
            }

        }
        /// <summary>
        /// Print data for the basic budget slip. Unit details come from the user control's text
        /// boxes, while document number, accounts and currency come from htbParam.
        /// </summary>
        private void GetParamDutoanNganSach(ref object objParama)
        {
            PhieuCNCTKT objThongTinIn = new PhieuCNCTKT();
            objThongTinIn.TENDONVI = ucDutoanNganSach.txtTEN_DONVI.Text;
            objThongTinIn.MACTMT = ucDutoanNganSach.txtMA_CTMT.Text;
            objThongTinIn.MADIABAN = ucDutoanNganSach.txtMA_DIABAN_HC.Text;
            objThongTinIn.MASODVSDNS = ucDutoanNganSach.txtMASO_DV_SDNS.Text;
            objThongTinIn.TENKHOBACNN = ucDutoanNganSach.txtTEN_KHOBAC.Text;
            objThongTinIn.SOTAIKHOAN = ucDutoanNganSach.txtSO_TAIKHOAN.Text;
            objThongTinIn.TENCTMT = ucDutoanNganSach.txtTEN_CTMT.Text;
            objThongTinIn.NIENDO = "";
            objThongTinIn.NGUOINHANTIEN = ucDutoanNganSach.txtHO_TEN.Text;
            objThongTinIn.DIACHI_NGUOINHAN = ucDutoanNganSach.txtDIA_CHI.Text;
            objThongTinIn.SOCMTND = ucDutoanNganSach.txtSO_CMT.Text;
            objThongTinIn.NGAYCAP = ucDutoanNganSach.txtNGAYCAP_CMT.isTextNull == true ?
                    GetdateTimeNull() :
                    ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType;
            objThongTinIn.NOICAP = ucDutoanNganSach.txtNOICAP_CMT.Text;
            objThongTinIn.SOCT = htbParam["SoCTU"].ToString();
            objThongTinIn.SOTIENCHU = ucDutoanNganSach.txtTongTien.Text;
            // The flag is passed as the text "True" or "False", not as a bool.
            objThongTinIn.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            objThongTinIn.TKNO_CO = htbParam["TKCO"].ToString();
            objThongTinIn.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
            objThongTinIn.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
            objThongTinIn.GHINO_CO = htbParam["LOAITK"].ToString();
            string strNganSach = "";
            // If no budget-level radio button is checked, NGANSACH stays empty.
            if (ucDutoanNganSach.rdoNGANSACH_QuanHuyen.Checked)
                strNganSach = ucDutoanNganSach.rdoNGANSACH_QuanHuyen.Text;
            else if (ucDutoanNganSach.rdoNGANSACH_TinhThanhPho.Checked)
                strNganSach = ucDutoanNganSach.rdoNGANSACH_TinhThanhPho.Text;
            else if (ucDutoanNganSach.rdoNGANSACH_TrungUong.Checked)
                strNganSach = ucDutoanNganSach.rdoNGANSACH_TrungUong.Text;
            objThongTinIn.NGANSACH = strNganSach;
            objThongTinIn.TINHCHATNGUONKINHPHI = ucDutoanNganSach.txtTEN_TCNKP.Text;
            objThongTinIn.MATINHCHATNGUONKINHPHI = ucDutoanNganSach.txtMA_TCNKP.Text;
            objThongTinIn.NGAYKY = ucDutoanNganSach.dtNGAYKY.isTextNull == true ?
                    GetdateTimeNull() :
                    ucDutoanNganSach.dtNGAYKY.Date_DatabaseType;
            objParama = objThongTinIn; ;
            objThongTinIn.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            objThongTinIn.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
        }
        //Kiem linh tien mat va Mau Chuyen Khoan
        private void GetParamDutoanNganSachKiemLinhTienMatMauChuyenkhoan(ref object objParama)
        {
            PhieuCNCTKT objThongTinIn = new PhieuCNCTKT();

            objThongTinIn.TENKHOBACNN1 = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K_KHOBAC.Text;
            objThongTinIn.SOTAIKHOANKHOBACNN = ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K_KHOBAC.Text;
            objThongTinIn.TENKBNN_NGANHANG = ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K_KHOBAC.Text;
            objThongTinIn.TENDONVI_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text;
            objThongTinIn.MASODVSDNS_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text;
            objThongTinIn.MADIABAN_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text;
            objThongTinIn.MACTMT_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text;
            objThongTinIn.TENCTMT_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text;
            objThongTinIn.SOTAIKHOAN_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text;
            objThongTinIn.MAKHOBAC_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text;
            objThongTinIn.TENKHOBACNN_DOITAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text;
            objThongTinIn.NGUOINHANTIEN = ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text;
            objThongTinIn.DIACHI_NGUOINHAN = ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text;
            objThongTinIn.SOCMTND = ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text;
            objThongTinIn.NGAYCAP = ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.isTextNull == true ?
                    GetdateTimeNull() :
                    ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType;
            objThongTinIn.NOICAP = ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text;
            objThongTinIn.TENDONVI = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text;
            objThongTinIn.KETOANTRUONG = "";
            // The code "9999" is not printed. It also clears the text box on screen, so this call
            // changes visible user input. TENCTMT set here is overwritten by the later assignment
            // at line 231.
            if (ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text != "9999")
            {
                objThongTinIn.MACTMT = ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text;
               
            }
            else
            {
                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text = "";
                objThongTinIn.MACTMT = "";
                 objThongTinIn.TENCTMT = "";

            }
            objThongTinIn.MADIABAN = ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text;
            objThongTinIn.MASODVSDNS = ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text;
            objThongTinIn.TENKHOBACNN = ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text;
            objThongTinIn.MAKHOBAC = ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC.Text;
            objThongTinIn.SOTAIKHOAN = ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text;
            objThongTinIn.TENCTMT = ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text;
            objThongTinIn.NIENDO = "";
            // The document number comes from the control's last-document field, not from
            // htbParam["SoCTU"] as in the other slips.
            objThongTinIn.SOCT = ucDutoanNganSachKiemLTM_Moi.txtSO_CTU_CUOI.Text;
            objThongTinIn.SOTIENCHU = ucDutoanNganSachKiemLTM_Moi.txtTongTien.Text;
            objThongTinIn.SHOWNOIDUNG = rdoPrint.Checked.ToString();
            objThongTinIn.TKNO_CO = htbParam["TKCO"].ToString();
            objThongTinIn.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
            objThongTinIn.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
            objThongTinIn.GHINO_CO = htbParam["LOAITK"].ToString();
            string strNganSach = "";
            if (ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen.Checked)
                strNganSach = ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen.Text;
            else if (ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho.Checked)
                strNganSach = ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho.Text;
            else if (ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong.Checked)
                strNganSach = ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong.Text;
            objThongTinIn.NGANSACH = strNganSach;
            objThongTinIn.SOHOPDCKC = ucDutoanNganSachKiemLTM_Moi.txtSO_CKC.Text;
            objThongTinIn.TINHCHATNGUONKINHPHI = ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text;
            objThongTinIn.MATINHCHATNGUONKINHPHI = ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text;
            objThongTinIn.NGAYKY = ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.isTextNull == true ?
                    GetdateTimeNull() :
                    ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Date_DatabaseType;
            objThongTinIn.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            objThongTinIn.MACAPNS = ucDutoanNganSachKiemLTM_Moi.txtMACAPNS.Text;
            objParama = objThongTinIn; ;
            objThongTinIn.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objThongTinIn.LIDO = htbParam["NoiDung"].ToString();
            objThongTinIn.strChendonvi = txtDonviTT.Text.Trim();
            objThongTinIn.TEN_DONVI_NT = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_NT.Text;
            objThongTinIn.MA_THUE_DVNT = ucDutoanNganSachKiemLTM_Moi.txtMA_THUE_DVNT.Text;
            objThongTinIn.MA_KMCP_NT = ucDutoanNganSachKiemLTM_Moi.txtMA_KMCP_NT.Text;
            objThongTinIn.MA_CHUONG_NT = ucDutoanNganSachKiemLTM_Moi.txtMA_CHUONG_NT.Text;
            objThongTinIn.MA_DTPN_NT_CQT = ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT_CQT.Text;
            objThongTinIn.TEN_DONVI_NT_CQT = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_NT_CQT.Text;
            objThongTinIn.TEN_DONVI_NT_KHOBAC = ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_NT_KHOBAC.Text;
            // NGAY_CTU is added to the parent's shared table only the first time. Later calls keep
            // the first date even if NgayCT changes.
            if (!frmParent.m_htBienht.Contains("NGAY_CTU"))
            {
                frmParent.m_htBienht.Add("NGAY_CTU", htbParam["NgayCT"].ToString());
            }
            objThongTinIn.TK_THUE_DAURA = TK_THUE_DAURA;
            objThongTinIn.TK_THUE_DAUVAO = TK_THUE_DAUVAO;
        }
        /// <summary>
        /// Print data for the budget transfer slip. m_blSuDungPhieuMoi chooses which user control
        /// supplies the fields. Each layout needs its own control to be initialised. Tax accounts
        /// and the cash/transfer table are attached in both cases.
        /// </summary>
        private void GetParamDutoanNganSachKiemChuyenKhoan(ref object objParama)
        {
            PhieuCNCTKT objThongTinIn = new PhieuCNCTKT();
            if (m_blSuDungPhieuMoi)
            {
                // DIACHI_DOITAC and DIACHI_NGUOINHAN, set below, both read txtDIA_CHI_K, so both
                // fields print the same address.
                objThongTinIn.DIACHI_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text;
                objThongTinIn.TENCTMT_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text;
                objThongTinIn.MADIABAN_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text;
                objThongTinIn.MASODVSDNS_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text;
                objThongTinIn.TENKHOBACNN_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text;
                objThongTinIn.MAKHOBAC_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text;
                objThongTinIn.SOTAIKHOAN_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text;
                objThongTinIn.TENDONVI_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text;
                objThongTinIn.MACTMT_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.Text;
                objThongTinIn.TENDONVI = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text;
                objThongTinIn.KETOANTRUONG = "";
                objThongTinIn.MACTMT = ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text;
                objThongTinIn.MADIABAN = ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text;
                objThongTinIn.MASODVSDNS = ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text;
                objThongTinIn.TENKHOBACNN = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text;
                objThongTinIn.MAKHOBAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text;
                objThongTinIn.SOTAIKHOAN = ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text;
                objThongTinIn.TENCTMT = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text;
                objThongTinIn.NIENDO = "";
                objThongTinIn.SOCT = htbParam["SoCTU"].ToString();
                objThongTinIn.SOTIENCHU = ucDutoanNganSachKiemCK_CT_Moi.txtTongTien.Text;
                objThongTinIn.SHOWNOIDUNG = rdoPrint.Checked.ToString();
                objThongTinIn.TKNO_CO = htbParam["TKCO"].ToString();
                objThongTinIn.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                objThongTinIn.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                objThongTinIn.GHINO_CO = htbParam["LOAITK"].ToString();
                string strNganSach = "";
                if (ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen.Checked)
                    strNganSach = ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen.Text;
                else if (ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho.Checked)
                    strNganSach = ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho.Text;
                else if (ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong.Checked)
                    strNganSach = ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong.Text;
                objThongTinIn.NGANSACH = strNganSach;
                objThongTinIn.TINHCHATNGUONKINHPHI = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text;
                objThongTinIn.MATINHCHATNGUONKINHPHI = ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text;
                objThongTinIn.SOCMTND = ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text;
                objThongTinIn.NGAYCAP = ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.isTextNull == true ?
                   GetdateTimeNull() :
                    ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType;
                objThongTinIn.NGUOINHANTIEN = ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text;
                objThongTinIn.DIACHI_NGUOINHAN = ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text;
                objThongTinIn.NOICAP = ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text;
                objThongTinIn.NGAYKY = ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.isTextNull == true ?
                        GetdateTimeNull() :
                        ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Date_DatabaseType;
                objThongTinIn.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            else
            {
                // The old layout has no payee ID fields, so SOCMTND, NGAYCAP and NOICAP keep their
                // default values.
                string strNganSach = "";
                if (ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen.Checked)
                    strNganSach = ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen.Text;
                else if (ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho.Checked)
                    strNganSach = ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho.Text;
                else if (ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong.Checked)
                    strNganSach = ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong.Text;
                objThongTinIn.NGANSACH = strNganSach;
                objThongTinIn.TINHCHATNGUONKINHPHI = ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text;
                objThongTinIn.MATINHCHATNGUONKINHPHI = ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text;
                objThongTinIn.SOTIENCHU = ucDutoanNganSachKiemChuyenKhoan.txtTongTien.Text;
                objThongTinIn.TENDONVI = ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text;
                objThongTinIn.MASODVSDNS = ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text;
                objThongTinIn.MADIABAN = ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text;
                objThongTinIn.SOTAIKHOAN = ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text;
                objThongTinIn.MACTMT = ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text;
                objThongTinIn.TENCTMT = ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text;
                objThongTinIn.TENKHOBACNN = ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text;
                objThongTinIn.TENDONVI_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text;
                objThongTinIn.MASODVSDNS_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text;
                objThongTinIn.MADIABAN_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text;
                objThongTinIn.MACTMT_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.Text;
                objThongTinIn.TENCTMT_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text;
                objThongTinIn.DIACHI_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text;
                objThongTinIn.SOTAIKHOAN_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text;
                objThongTinIn.TENKHOBACNN_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text;


                objThongTinIn.NGAYKY = ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.isTextNull == true ?
                GetdateTimeNull() :
                ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.Date_DatabaseType;
                objThongTinIn.SOCT = htbParam["SoCTU"].ToString();
                objThongTinIn.TKNO_CO = htbParam["TKCO"].ToString();
                objThongTinIn.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
                objThongTinIn.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
                objThongTinIn.GHINO_CO = htbParam["LOAITK"].ToString();
                objThongTinIn.SHOWNOIDUNG = rdoPrint.Checked.ToString();
                objThongTinIn.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
            }
            objThongTinIn.TK_THUE_DAURA = TK_THUE_DAURA;
            objThongTinIn.TK_THUE_DAUVAO = TK_THUE_DAUVAO;
            // The same Hashtable instance is shared with the print object. Later changes to
            // htbTIENMATCHUYENKHOAN show up in that object too.
            objThongTinIn.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
            objParama = objThongTinIn; ;
        }
        #endregion
#if REPEAT // built copy: frmPhieuNN.cs (fields)
        IFS2008_RadioButton rdoPrint;
#endif
    }
}
