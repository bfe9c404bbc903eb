/*
 * Fills a PhieuCNCTKT print-parameter object for each of several voucher layouts and returns it
 * through the ref argument as a plain object. Each method reads typed-in text from the layout's
 * user control, takes voucher number, account, account side and currency from htbParam, and sets a
 * blank date through GetdateTimeNull when a date box is empty. Where m_blSuDungPhieuMoi chooses
 * between a new and an old control, the two branches fill different sets of fields, and fields not
 * set keep the defaults of a fresh PhieuCNCTKT. Each htbParam entry read with ToString must be
 * present and non-null, or the call throws before objParama is assigned.
 */
using System;
using System.Windows.Forms;
 
using System.Data.Common;
using IFS2008_Util;
using IFS2008_Controls;
using IFS2008_DataAccess;
namespace KETOAN
{
	public partial class frmPhieu : frmCNCT_KT_Parent
	{
		/// <summary>
		/// Builds parameters for the budget-estimate transfer voucher, copying from
		/// ucDutoanNganSachKiemCK_CT_Moi or ucDutoanNganSachKiemChuyenKhoan depending on
		/// m_blSuDungPhieuMoi.
		/// </summary>
		private void GetParamDutoanNganSachKiemChuyenKhoan(ref object objParama)
		{
			PhieuCNCTKT ins = new PhieuCNCTKT();
			// The new control's branch fills more fields than the old one: identity-card number,
			// issue date and place, payee name and address, treasury codes and the blank
			// head-accountant and fiscal-year fields are set only here.
			if (m_blSuDungPhieuMoi)
			{
				ins.DIACHI_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text;
				ins.TENCTMT_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text;
				ins.MADIABAN_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text;
				ins.MASODVSDNS_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text;
				ins.TENKHOBACNN_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text;
				ins.MAKHOBAC_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text;
				ins.SOTAIKHOAN_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text;
				ins.TENDONVI_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text;
				ins.MACTMT_DOITAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.Text;
				ins.TENDONVI = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text;
				// KETOANTRUONG and NIENDO are set to empty strings rather than read from the form.
				ins.KETOANTRUONG = "";
				ins.MACTMT = ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text;
				ins.MADIABAN = ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text;
				ins.MASODVSDNS = ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text;
				ins.TENKHOBACNN = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text;
				ins.MAKHOBAC = ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text;
				ins.SOTAIKHOAN = ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text;
				ins.TENCTMT = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text;
				ins.NIENDO = "";
				ins.SOCT = htbParam["SoCTU"].ToString();
				ins.SOTIENCHU = ucDutoanNganSachKiemCK_CT_Moi.txtTongTien.Text;
				// SHOWNOIDUNG carries the rdoPrint state as the text "True" or "False".
				ins.SHOWNOIDUNG = rdoPrint.Checked.ToString();
				ins.TKNO_CO = htbParam["TKCO"].ToString();
				ins.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
				ins.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
				ins.GHINO_CO = htbParam["LOAITK"].ToString();
				// Takes the caption of the first checked budget-level radio button, testing
				// district, then province, then central; if none is checked NGANSACH stays an
				// empty string.
				string nganSach = "";
				if (ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen.Checked)
				{
					nganSach = ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen.Text;
				}
				else if (ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho.Checked)
				{
					nganSach = ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho.Text;
				}
				else if (ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong.Checked)
				{
					nganSach = ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong.Text;
				}
				ins.NGANSACH = nganSach;
				ins.TINHCHATNGUONKINHPHI = ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text;
				ins.MATINHCHATNGUONKINHPHI = ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text;
				ins.SOCMTND = ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text;
				// An empty date box gives GetdateTimeNull(); otherwise the control's
				// Date_DatabaseType value is used.
				ins.NGAYCAP = (ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.isTextNull ? GetdateTimeNull() : ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType);
				ins.NGUOINHANTIEN = ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text;
				// The payee address and the counterpart address at the top of this branch both
				// come from txtDIA_CHI_K.
				ins.DIACHI_NGUOINHAN = ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text;
				ins.NOICAP = ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text;
				ins.NGAYKY = (ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Date_DatabaseType);
				ins.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
			}
			else
			{
				// The old control offers no identity-card, payee or treasury-code boxes, so those
				// fields are left at their defaults in this branch.
				string nganSachCu = "";
				if (ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen.Checked)
				{
					nganSachCu = ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen.Text;
				}
				else if (ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho.Checked)
				{
					nganSachCu = ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho.Text;
				}
				else if (ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong.Checked)
				{
					nganSachCu = ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong.Text;
				}
				ins.NGANSACH = nganSachCu;
				ins.TINHCHATNGUONKINHPHI = ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text;
				ins.MATINHCHATNGUONKINHPHI = ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text;
				ins.SOTIENCHU = ucDutoanNganSachKiemChuyenKhoan.txtTongTien.Text;
				ins.TENDONVI = ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text;
				ins.MASODVSDNS = ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text;
				ins.MADIABAN = ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text;
				ins.SOTAIKHOAN = ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text;
				ins.MACTMT = ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text;
				ins.TENCTMT = ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text;
				ins.TENKHOBACNN = ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text;
				ins.TENDONVI_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text;
				ins.MASODVSDNS_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text;
				ins.MADIABAN_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text;
				ins.MACTMT_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.Text;
				ins.TENCTMT_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text;
				ins.DIACHI_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text;
				ins.SOTAIKHOAN_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text;
				ins.TENKHOBACNN_DOITAC = ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text;
				ins.NGAYKY = (ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.Date_DatabaseType);
				ins.SOCT = htbParam["SoCTU"].ToString();
				ins.TKNO_CO = htbParam["TKCO"].ToString();
				ins.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
				ins.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
				ins.GHINO_CO = htbParam["LOAITK"].ToString();
				ins.SHOWNOIDUNG = rdoPrint.Checked.ToString();
				ins.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
			}
			// htbTIENMATCHUYENKHOAN is attached after the branch, so either layout carries the
			// same form-level table.
			ins.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
			// The caller receives the voucher through the ref parameter typed as object and must
			// cast it back to PhieuCNCTKT.
			objParama = ins;
		}
		/// <summary>
		/// Builds parameters for the cash-withdrawal voucher from ucRutTienMat only;
		/// m_blSuDungPhieuMoi is not consulted and htbTIENMATCHUYENKHOAN is not attached.
		/// </summary>
		private void GetParamRutTienMat(ref object objParama)
		{
			PhieuCNCTKT phieu = new PhieuCNCTKT();
			// CHUTAIKHOAN and NIENDO are fixed to empty strings instead of being read from the
			// control.
			phieu.CHUTAIKHOAN = "";
			phieu.SOCMTND = ucRutTienMat.txtSO_CMT_K.Text;
			phieu.TENDONVI = ucRutTienMat.txtTEN_DONVI.Text;
			phieu.MACTMT = ucRutTienMat.txtMA_CTMT.Text;
			phieu.MADIABAN = ucRutTienMat.txtMA_DIABAN_HC.Text;
			phieu.MASODVSDNS = ucRutTienMat.txtMASO_DV_SDNS.Text;
			phieu.TENKHOBACNN = ucRutTienMat.txtTEN_KHOBAC.Text;
			phieu.SOTAIKHOAN = ucRutTienMat.txtSO_TAIKHOAN.Text;
			// Both the identity-card issue date and the signing date fall back to
			// GetdateTimeNull() when their boxes are empty.
			phieu.NGAYCAP = (ucRutTienMat.dtNGAYCAP_CMT_K.isTextNull ? GetdateTimeNull() : ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType);
			phieu.NGAYKY = (ucRutTienMat.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucRutTienMat.dtNGAYKY.Date_DatabaseType);
			phieu.NGUOINHANTIEN = ucRutTienMat.txtHO_TEN_K.Text;
			phieu.DIACHI_NGUOINHAN = ucRutTienMat.txtDIA_CHI_K.Text;
			phieu.NIENDO = "";
			phieu.NOICAP = ucRutTienMat.txtNOICAP_CMT_K.Text;
			phieu.SOCT = htbParam["SoCTU"].ToString();
			phieu.SOTIENCHU = ucRutTienMat.txtTongTien.Text;
			phieu.TENCTMT = ucRutTienMat.txtTEN_CTMT.Text;
			phieu.SHOWNOIDUNG = rdoPrint.Checked.ToString();
			phieu.TKNO_CO = htbParam["TKCO"].ToString();
			phieu.GHINO_CO = htbParam["LOAITK"].ToString();
			// DIACHI takes the unit address box txtDIA_CHI_DV, while DIACHI_NGUOINHAN above takes
			// the payee address box txtDIA_CHI_K.
			phieu.DIACHI = ucRutTienMat.txtDIA_CHI_DV.Text;
			objParama = phieu;
			phieu.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
		}
		/// <summary>
		/// Builds parameters for the payment order, reading ucUyNhiemChi2008 when
		/// m_blSuDungPhieuMoi is set and ucUyNhiemChi otherwise.
		/// </summary>
		private void GetParamUyNhiemChi(ref object objParama)
		{
			PhieuCNCTKT phieu = new PhieuCNCTKT();
			if (m_blSuDungPhieuMoi)
			{
				phieu.TENDONVI = ucUyNhiemChi2008.txtTEN_DONVI.Text;
				phieu.TENKHOBACNN = ucUyNhiemChi2008.txtTEN_KHOBAC.Text;
				phieu.MASODVSDNS = ucUyNhiemChi2008.txtMASO_DV_SDNS.Text;
				phieu.SOTAIKHOAN = ucUyNhiemChi2008.txtSO_TAIKHOAN.Text;
				phieu.DIACHI = ucUyNhiemChi2008.txtDIA_CHI_DV.Text;
				phieu.DIACHI_DOITAC = ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text;
				phieu.TENDONVI_DOITAC = ucUyNhiemChi2008.txtTEN_DONVI_K.Text;
				phieu.TENKHOBACNN_DOITAC = ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text;
				// In the new layout both NGAYLAP and NGAYKY come from the same dtNGAYKY box, so an
				// empty box blanks both.
				phieu.NGAYLAP = (ucUyNhiemChi2008.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType);
				// LIDO takes the voucher description from htbParam["NoiDung"] rather than from the
				// control.
				phieu.LIDO = htbParam["NoiDung"].ToString();
				phieu.SOCT = htbParam["SoCTU"].ToString();
				phieu.SOTIENCHU = ucUyNhiemChi2008.txtTongTien.Text;
				// SOTIENSO is the numeric total: the formatted TONGTIEN text is passed through
				// CSupportMethod.revertFormatNumberic, while SOTIENCHU keeps the amount-in-words
				// text from the control.
				phieu.SOTIENSO = CSupportMethod.revertFormatNumberic(htbParam["TONGTIEN"].ToString());
				phieu.SOTAIKHOAN_DOITAC = ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text;
				phieu.MASODVSDNS_DOITAC = ucUyNhiemChi2008.txtMASO_DV_SDNS_K.Text;
				phieu.TKNO_CO = htbParam["TKCO"].ToString();
				phieu.GHINO_CO = htbParam["LOAITK"].ToString();
				phieu.NGAYKY = (ucUyNhiemChi2008.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType);
				phieu.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
			}
			else
			{
				phieu.TENDONVI = ucUyNhiemChi.txtTEN_DONVI.Text;
				phieu.TENKHOBACNN = ucUyNhiemChi.txtTEN_KHOBAC.Text;
				// The old control's unit-code box is named xtMASO_DV_SDNS.
				phieu.MASODVSDNS = ucUyNhiemChi.xtMASO_DV_SDNS.Text;
				phieu.SOTAIKHOAN = ucUyNhiemChi.txtSO_TAIKHOAN.Text;
				phieu.DIACHI_DOITAC = ucUyNhiemChi.txtDIA_CHI_DV_K.Text;
				phieu.TENDONVI_DOITAC = ucUyNhiemChi.txtTEN_DONVI_K.Text;
				phieu.TENKHOBACNN_DOITAC = ucUyNhiemChi.txtTEN_KHOBAC_K.Text;
				// The old layout has no signing date here: NGAYLAP is the current clock time and
				// NGAYKY is not set.
				phieu.NGAYLAP = DateTime.Now;
				phieu.LIDO = htbParam["NoiDung"].ToString();
				phieu.SOCT = htbParam["SoCTU"].ToString();
				phieu.SOTIENCHU = ucUyNhiemChi.txtTongTien.Text;
				phieu.SOTIENSO = CSupportMethod.revertFormatNumberic(htbParam["TONGTIEN"].ToString());
				phieu.SOTAIKHOAN_DOITAC = ucUyNhiemChi.txtSO_TAIKHOAN_K.Text;
				phieu.TKNO_CO = htbParam["TKCO"].ToString();
				phieu.GHINO_CO = htbParam["LOAITK"].ToString();
				phieu.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
			}
			// Both branches share this step, so each payment-order variant carries
			// htbTIENMATCHUYENKHOAN.
			phieu.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
			objParama = phieu;
		}
		/// <summary>
		/// Builds parameters for the general accounting voucher, mixing unit data from htbParam
		/// with payee and attachment text from ucPhieuKeToan; htbTIENMATCHUYENKHOAN is not
		/// attached.
		/// </summary>
		private void GetParamPhieuKeToan(ref object objParama)
		{
			string tenDonVi = htbParam["TEN_DONVI"].ToString();
			string maSoDonVi = htbParam["MASO_DV_SDNS"].ToString();
			// The unit code and name read from htbParam are only starting values; GetDonViMaSo
			// receives both by ref and whatever it leaves in them is what goes on the voucher.
			GetDonViMaSo(ref maSoDonVi, ref tenDonVi);
			PhieuCNCTKT phieu = new PhieuCNCTKT();
			phieu.DIACHI = htbParam["DIACHI"].ToString();
			phieu.DIACHI_NGUOINHAN = ucPhieuKeToan.txtDIA_CHI.Text;
			phieu.NGUOINHANTIEN = ucPhieuKeToan.txtHO_TEN.Text;
			phieu.CHUNGTUKEMTHEO = ucPhieuKeToan.txtKEM_THEO.Text;
			// CHUONG and PHUTRACHKETOAN are fixed to empty strings.
			phieu.CHUONG = "";
			phieu.TENDONVI = tenDonVi;
			phieu.MASODVSDNS = maSoDonVi;
			phieu.MADONVI = htbParam["MA_DONVI"].ToString();
			// A null NgayCT entry gives GetdateTimeNull(); any other value is cast to DateTime, so
			// a non-date value throws InvalidCastException.
			phieu.NGAYLAP = ((htbParam["NgayCT"] == null) ? GetdateTimeNull() : ((DateTime)htbParam["NgayCT"]));
			// NGUOILAP is the logged-in user name held on frmParent, not a field of this form.
			phieu.NGUOILAP = frmParent.m_strUser;
			phieu.PHUTRACHKETOAN = "";
			phieu.SOCT = htbParam["SoCTU"].ToString();
			// The account number comes from htbParam["TK_NGANSACH_KB"], not from a control on the
			// voucher.
			phieu.SOTAIKHOAN = htbParam["TK_NGANSACH_KB"].ToString();
			phieu.SOTIENCHU = ucPhieuKeToan.txtTongTien.Text;
			phieu.TKNO_CO = htbParam["TKCO"].ToString();
			phieu.GHINO_CO = htbParam["LOAITK"].ToString();
			phieu.CHUNGTUGOC = ucPhieuKeToan.txtCHUNGTUGOC.Text;
			// Same empty-date rule as the other methods, written as an if/else rather than a
			// conditional expression.
			if (ucPhieuKeToan.dtNGAYKY.isTextNull)
			{
				phieu.NGAYKY = GetdateTimeNull();
			}
			else
			{
				phieu.NGAYKY = ucPhieuKeToan.dtNGAYKY.Date_DatabaseType;
			}
			objParama = phieu;
			// DONVITIENTE is set after objParama has been assigned, so it reaches the caller only
			// through the shared reference to this object.
			phieu.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
		}
		/// <summary>
		/// Builds parameters for the cash refund slip; unlike the other methods the test is
		/// inverted, so the old ucGiayNopTraKPBangTM is read when m_blSuDungPhieuMoi is false.
		/// </summary>
		private void GetParamGiayNopTraKinhPhiBangTienMat(ref object objParama)
		{
			PhieuCNCTKT phieu = new PhieuCNCTKT();
			if (!m_blSuDungPhieuMoi)
			{
				phieu.TENDONVI = ucGiayNopTraKPBangTM.txtTEN_DONVI.Text;
				phieu.MACTMT = ucGiayNopTraKPBangTM.txtMA_CTMT.Text;
				phieu.TENCTMT = ucGiayNopTraKPBangTM.txtTEN_CTMT.Text;
				phieu.MADIABAN = ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text;
				phieu.MASODVSDNS = ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text;
				phieu.TENKHOBACNN = ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text;
				phieu.SOTAIKHOAN = ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text;
				phieu.NIENDO = "";
				phieu.NGAYKY = (ucGiayNopTraKPBangTM.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucGiayNopTraKPBangTM.dtNGAYKY.Date_DatabaseType);
				// NOPTRAKINHPHI takes the text of the control's txtCHUNGTUGOC box.
				phieu.NOPTRAKINHPHI = ucGiayNopTraKPBangTM.txtCHUNGTUGOC.Text;
				phieu.SOCT = htbParam["SoCTU"].ToString();
				phieu.SOTIENCHU = ucGiayNopTraKPBangTM.txtTongTien.Text;
				phieu.TKNO_CO = htbParam["TKCO"].ToString();
				phieu.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
				phieu.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
				phieu.GHINO_CO = htbParam["LOAITK"].ToString();
				// Budget level is the caption of the first checked radio button in district,
				// province, central order, or an empty string when none is checked.
				string nganSach = "";
				if (ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen.Checked)
				{
					nganSach = ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen.Text;
				}
				else if (ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho.Checked)
				{
					nganSach = ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho.Text;
				}
				else if (ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong.Checked)
				{
					nganSach = ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong.Text;
				}
				phieu.NGANSACH = nganSach;
				phieu.TINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text;
				phieu.MATINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM.txtMA_TCNKP.Text;
				phieu.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
			}
			else
			{
				// Only the new layout sets SHOWNOIDUNG from rdoPrint; the old one leaves it at its
				// default.
				phieu.SHOWNOIDUNG = rdoPrint.Checked.ToString();
				phieu.TENDONVI = ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text;
				// TENCTMT is assigned here from txtMA_CTMT and assigned again further down from
				// txtTEN_CTMT, so the later value is the one kept.
				phieu.TENCTMT = ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text;
				phieu.MADIABAN = ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text;
				phieu.MASODVSDNS = ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text;
				phieu.MAKHOBAC = ucGiayNopTraKPBangTM_Moi.txtMA_KHOBAC.Text;
				phieu.SOTAIKHOAN = ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text;
				phieu.MACTMT = ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text;
				phieu.TENCTMT = ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text;
				phieu.NIENDO = "";
				phieu.NOPTRAKINHPHI = ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text;
				phieu.NGAYKY = (ucGiayNopTraKPBangTM_Moi.dtNGAYKY.isTextNull ? GetdateTimeNull() : ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Date_DatabaseType);
				phieu.SOCT = htbParam["SoCTU"].ToString();
				phieu.SOTIENCHU = ucGiayNopTraKPBangTM_Moi.txtTongTien.Text;
				phieu.TKNO_CO = htbParam["TKCO"].ToString();
				phieu.MA_CHUONG = htbParam["MA_CHUONG"].ToString();
				phieu.MA_LOAIKHOAN = htbParam["MA_LOAIKHOAN"].ToString();
				phieu.GHINO_CO = htbParam["LOAITK"].ToString();
				phieu.DIACHI = ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text;
				phieu.DONVITIENTE = htbParam["DONVITIENTE"].ToString();
				// MACAPNS, TKNOPTRA, MAKHOBAC and DIACHI exist only on the new control, so the old
				// layout leaves them unset.
				phieu.MACAPNS = ucGiayNopTraKPBangTM_Moi.txtMACAPNS.Text;
				phieu.TKNOPTRA = ucGiayNopTraKPBangTM_Moi.txtTKNOPTRA.Text;
				phieu.TENKHOBACNN = ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text;
				phieu.MATINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.Text;
				phieu.TINHCHATNGUONKINHPHI = ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text;
			}
			objParama = phieu;
			// htbTIENMATCHUYENKHOAN is attached after objParama is assigned, so it reaches the
			// caller only through the same object reference.
			phieu.htbTIENMATCHUYENKHOAN = htbTIENMATCHUYENKHOAN;
		}
	}
}
