/*
 * Switches the voucher form between four entry and print layouts, and each method follows the same
 * path. It sets m_MaPhieu to its voucher kind and reloads the detail table dtCTKT through
 * GetCTKT(m_PR_KEY). The first time a layout is shown, its user control is created and attached,
 * and its code boxes are wired so that F9 opens a catalog form. The control is then filled from
 * the first detail row, or from htbParam and the default helpers when there are no rows. Later
 * calls only re-attach the stored control, so fields keep the values from the first display even
 * though dtCTKT is reloaded each time.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using IFS2008_DataAccess;
using IFS2008_Util;
using ICSharpCode.SharpZipLib.Zip;
using DANHMUC;
namespace KETOAN
{
	public partial class frmPhieuNN : frmCNCT_KT_Parent
 	{	
		/// <summary>
		/// Shows the CK variant of the investment withdrawal layout, built once and stored in
		/// m_ucRVDT_CK.
		/// </summary>
		private void ShowRutvondautuCK_CU()
		{
			showDiengiai(false);
			// Set on every call, including re-display, so m_MaPhieu always names the layout that
			// was shown last.
			m_MaPhieu = m_StructMaPhieu.RutvondautuCK;
			// dtCTKT is refreshed on every call, but it is read only in the creation branch below.
			dtCTKT=GetCTKT(m_PR_KEY);
			// Lazy creation: wiring and filling happen once per form instance, and later calls go
			// to the else branch.
			if(m_ucRVDT_CK==null)
			{			
				m_ucRVDT_CK = new ucInBX_GiayRutVonDauTu_CK();
				this.AddControl(m_ucRVDT_CK);
				// The four code boxes all get the same handler setup with every flag true; what
				// each flag means is decided by SetEventForTextBoxMa.
				SetEventForTextBoxMa(m_ucRVDT_CK.txtMA_DAN,true,true,true,true,true,true);
				SetEventForTextBoxMa(m_ucRVDT_CK.txtMA_DTPN,true,true,true,true,true,true);
				SetEventForTextBoxMa(m_ucRVDT_CK.txtMA_CTMT_K,true,true,true,true,true,true);
				SetEventForTextBoxMa(m_ucRVDT_CK.txtMA_TCNKP,true,true,true,true,true,true);
				// GetTONGTIEN runs over the SO_TIEN column only at creation, so a total changed
				// later is not shown when the layout is re-displayed.
				m_ucRVDT_CK.txtTongTien.Text=GetTONGTIEN("SO_TIEN");	
				// Each FormName/keyNameOpenForm pair ties a code box to the catalog form it opens
				// on F9.
				m_ucRVDT_CK.txtMA_DAN.FormName = "frmDM_DUAN";
				m_ucRVDT_CK.txtMA_DAN.keyNameOpenForm = "F9";
				m_ucRVDT_CK.txtMA_DTPN.FormName = "frmDM_DTPN";
				m_ucRVDT_CK.txtMA_DTPN.keyNameOpenForm = "F9";
				m_ucRVDT_CK.txtMA_CTMT_K.FormName = "frmDM_CTMT";
				m_ucRVDT_CK.txtMA_CTMT_K.keyNameOpenForm = "F9";
				m_ucRVDT_CK.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				m_ucRVDT_CK.txtMA_TCNKP.keyNameOpenForm = "F9";		
				
				// Only the first detail row is read; any further rows are ignored here.
				if(dtCTKT!=null && dtCTKT.Rows.Count>0)
				{					
					// DataRow values that are DBNull turn into an empty string through ToString,
					// so null columns show as blank text.
					m_ucRVDT_CK.txtCanCuHDSo.Text		=	dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
					m_ucRVDT_CK.txtCHUDAUTU.Text		=	dtCTKT.Rows[0]["CHUDAUTU"].ToString();
					m_ucRVDT_CK.txtDIA_CHI_DV.Text		=	dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();
					m_ucRVDT_CK.txtMA_CTMT_K.Text		=	dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					m_ucRVDT_CK.txtMA_DAN.Text			=	dtCTKT.Rows[0]["MA_DAN"].ToString();
					m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text	=	dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
					m_ucRVDT_CK.txtMA_DTPN.Text			=	dtCTKT.Rows[0]["MA_DTPN"].ToString();					
					m_ucRVDT_CK.txtMA_TCNKP.Text		=	dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text	=	dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
					// The DBNull check is needed because casting DBNull.Value to DateTime throws
					// InvalidCastException.
					if(dtCTKT.Rows[0]["NGAYCANCUTAMUNG"]!=System.DBNull.Value)
						m_ucRVDT_CK.txtNgayCANCU.Date_DatabaseType=(DateTime)dtCTKT.Rows[0]["NGAYCANCUTAMUNG"];
					else
						m_ucRVDT_CK.txtNgayCANCU.Text="";
					m_ucRVDT_CK.txtSO_TAIKHOAN.Text		=	dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text	=	dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					m_ucRVDT_CK.txtTEN_CTMT_K.Text		=	dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
					m_ucRVDT_CK.txtTEN_DONVI.Text		=	dtCTKT.Rows[0]["TEN_DONVI"].ToString();					
					m_ucRVDT_CK.txtTEN_KHOBAC.Text		=	dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					m_ucRVDT_CK.txtTEN_KHOBAC_K.Text	=	dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					m_ucRVDT_CK.txtTEN_TCNKP.Text		=	dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
					m_ucRVDT_CK.txtTENDUAN.Text			=	dtCTKT.Rows[0]["TENDUAN"].ToString();
					m_ucRVDT_CK.txtThuocNVDT.Text		=	dtCTKT.Rows[0]["THUOCNGUONVONDAUTU"].ToString();
					// The plan-year column goes through Text as a string, not through
					// Date_DatabaseType like the other dates.
					m_ucRVDT_CK.dtNGAYKEHOACH.Text		=	dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
				}
				else
				{
					// New voucher: the date is cleared, the recipient code gets its default, and
					// the unit name and address come from the shared recipient info.
					m_ucRVDT_CK.txtNgayCANCU.Text="";
					FillDTPN_K_TheoDefault(m_ucRVDT_CK.txtMA_DTPN);
					FillThongTinDTPN_CHUNG(m_ucRVDT_CK.txtTEN_DONVI, m_ucRVDT_CK.txtDIA_CHI_DV);
				}
			}
			else
			{
				// Re-display keeps whatever the user typed before, because nothing is refilled.
				this.AddControl(m_ucRVDT_CK);
			}
		}		
		

		/// <summary>
		/// TM variant of the same layout, built once and stored in m_ucRVDT_TM. It adds personal
		/// identity fields and drops the unit address and the first account and bank fields.
		/// </summary>
		private void ShowRutvondautuTM_CU()
		{
			showDiengiai(false);
			m_MaPhieu = m_StructMaPhieu.RutvondautuTM;
			dtCTKT=GetCTKT(m_PR_KEY);
			if(m_ucRVDT_TM==null)
			{			
				m_ucRVDT_TM = new ucInBX_GiayRutVonDauTu_TM();
				this.AddControl(m_ucRVDT_TM);
				SetEventForTextBoxMa(m_ucRVDT_TM.txtMA_DAN,true,true,true,true,true,true);
				SetEventForTextBoxMa(m_ucRVDT_TM.txtMA_DTPN,true,true,true,true,true,true);
				SetEventForTextBoxMa(m_ucRVDT_TM.txtMA_CTMT_K,true,true,true,true,true,true);
				SetEventForTextBoxMa(m_ucRVDT_TM.txtMA_TCNKP,true,true,true,true,true,true);
				// This handler is attached inside the creation branch, so it is added only once;
				// attaching it on every display would make it run several times per key press.
				m_ucRVDT_TM.txtSO_CMT.KeyPress += new KeyPressEventHandler(this.OnKeyPress_SOCMT);
				m_ucRVDT_TM.txtTongTien.Text=GetTONGTIEN("SO_TIEN");
				m_ucRVDT_TM.txtMA_DAN.FormName = "frmDM_DUAN";
				m_ucRVDT_TM.txtMA_DAN.keyNameOpenForm = "F9";
				m_ucRVDT_TM.txtMA_DTPN.FormName = "frmDM_DTPN";
				m_ucRVDT_TM.txtMA_DTPN.keyNameOpenForm = "F9";
				m_ucRVDT_TM.txtMA_CTMT_K.FormName = "frmDM_CTMT";
				m_ucRVDT_TM.txtMA_CTMT_K.keyNameOpenForm = "F9";
				m_ucRVDT_TM.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				m_ucRVDT_TM.txtMA_TCNKP.keyNameOpenForm = "F9";
				// Same first-row rule as the CK variant, plus the name, ID number and issue-place
				// columns.
				if(dtCTKT!=null && dtCTKT.Rows.Count>0)
				{					
					m_ucRVDT_TM.txtCanCuHDSo.Text		=	dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
					m_ucRVDT_TM.txtCHUDAUTU.Text		=	dtCTKT.Rows[0]["CHUDAUTU"].ToString();					
					m_ucRVDT_TM.txtMA_CTMT_K.Text		=	dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					m_ucRVDT_TM.txtMA_DAN.Text			=	dtCTKT.Rows[0]["MA_DAN"].ToString();
					m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text	=	dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
					m_ucRVDT_TM.txtMA_DTPN.Text			=	dtCTKT.Rows[0]["MA_DTPN"].ToString();					
					m_ucRVDT_TM.txtMA_TCNKP.Text		=	dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text	=	dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
					if(dtCTKT.Rows[0]["NGAYCANCUTAMUNG"]!=System.DBNull.Value)
						m_ucRVDT_TM.txtNgayCANCU.Date_DatabaseType=(DateTime)dtCTKT.Rows[0]["NGAYCANCUTAMUNG"];
					else
						m_ucRVDT_TM.txtNgayCANCU.Text="";					
					m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text	=	dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					m_ucRVDT_TM.txtTEN_CTMT_K.Text		=	dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();					
					m_ucRVDT_TM.txtTEN_KHOBAC_K.Text	=	dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					m_ucRVDT_TM.txtTEN_TCNKP.Text		=	dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
					m_ucRVDT_TM.txtTENDUAN.Text			=	dtCTKT.Rows[0]["TENDUAN"].ToString();
					m_ucRVDT_TM.txtThuocNVDT.Text		=	dtCTKT.Rows[0]["THUOCNGUONVONDAUTU"].ToString();
					m_ucRVDT_TM.dtNGAYKEHOACH.Text		=	dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
					m_ucRVDT_TM.txtHO_TEN.Text			=	dtCTKT.Rows[0]["HO_TEN"].ToString();
					m_ucRVDT_TM.txtSO_CMT.Text			=	dtCTKT.Rows[0]["SO_CMT"].ToString();
					m_ucRVDT_TM.txtNOICAP_CMT.Text		=	dtCTKT.Rows[0]["NOICAP_CMT"].ToString();
					// Same DBNull guard as NGAYCANCUTAMUNG, applied to the ID issue date.
					if(dtCTKT.Rows[0]["NGAYCAP_CMT"]!=System.DBNull.Value)
						m_ucRVDT_TM.dtNGAYCAP_CMT.Date_DatabaseType=(DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT"];
					else
						m_ucRVDT_TM.dtNGAYCAP_CMT.Text="";					
				}
				else
				{
					// Both date boxes are cleared on a new voucher, so neither keeps a default
					// value.
					m_ucRVDT_TM.txtNgayCANCU.Text="";
					m_ucRVDT_TM.dtNGAYCAP_CMT.Text="";
					FillDTPN_K_TheoDefault(m_ucRVDT_TM.txtMA_DTPN);
					// The address target is passed as null, so only the name box is a target here,
					// unlike the CK variant, which passes txtDIA_CHI_DV.
					FillThongTinDTPN_CHUNG(m_ucRVDT_TM.txtHO_TEN, null);
					// Only this variant fills a default project code on a new voucher.
					FillMADUAN_TheoDefault(m_ucRVDT_TM.txtMA_DAN);
				}
			}
			else
			{
				this.AddControl(m_ucRVDT_TM);
			}
		}

		/// <summary>
		/// Payment order layout with nine lookup boxes, built once in ucUyNhiemChi2008. It fills
		/// both payer and payee details and moves focus on every call.
		/// </summary>
		private void ShowUyNhiemChi2008()
		{
			showDiengiai(false);
			m_MaPhieu = m_StructMaPhieu.UyNhiemChi;
			dtCTKT=GetCTKT(m_PR_KEY);
			if(ucUyNhiemChi2008==null)
			{			
				ucUyNhiemChi2008 = new ucInBX_UyNhiemChi2008();				
				SetEventForTextBoxMa(ucUyNhiemChi2008.txtMA_DTPN_K	,true,true,true,true,true,true);
				ucUyNhiemChi2008.txtTongTien.Text=GetTONGTIEN("SO_TIEN");
				SetEventForTextBoxMa(ucUyNhiemChi2008.txtMAKHOBAC,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txtMA_CTMT_TT,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txtMA_CTMT_K,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txMA_DTPN_NT,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txtMA_KMCP_NT,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txtMA_CHUONG_NT,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txMA_DTPN_KB_KHOBAC,true,true,true,true,true,true);
				SetEventForTextBoxMa(ucUyNhiemChi2008.txMA_DTPN_NT_CQT,true,true,true,true,true,true);
				this.AddControl(ucUyNhiemChi2008);
				ucUyNhiemChi2008.txtMA_DTPN_K.FormName = "frmDM_DTPN";
				ucUyNhiemChi2008.txtMA_DTPN_K.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txtMAKHOBAC.FormName = "frmDM_DTPN";
				ucUyNhiemChi2008.txtMAKHOBAC.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txtMA_CTMT_TT.FormName = "frmDM_CTMT";
				ucUyNhiemChi2008.txtMA_CTMT_TT.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txtMA_CTMT_K.FormName = "frmDM_CTMT";
				ucUyNhiemChi2008.txtMA_CTMT_K.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txMA_DTPN_NT.FormName = "frmDM_DTPN";
				ucUyNhiemChi2008.txMA_DTPN_NT.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txtMA_KMCP_NT.FormName = "frmDM_KMCP";
				ucUyNhiemChi2008.txtMA_KMCP_NT.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txtMA_CHUONG_NT.FormName = "frmDM_CHUONG";
				ucUyNhiemChi2008.txtMA_CHUONG_NT.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txMA_DTPN_KB_KHOBAC.FormName = "frmDM_DTPN";
				ucUyNhiemChi2008.txMA_DTPN_KB_KHOBAC.keyNameOpenForm = "F9";
				ucUyNhiemChi2008.txMA_DTPN_NT_CQT.FormName = "frmDM_DTPN";
				ucUyNhiemChi2008.txMA_DTPN_NT_CQT.keyNameOpenForm = "F9";

				// Existing voucher: payer account, bank and address come from the row, while unit
				// name and code come from htbParam.
				if(dtCTKT.Rows.Count>0)
				{
					ucUyNhiemChi2008.txtDIA_CHI_DV.Text		=dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();
					ucUyNhiemChi2008.txtSO_TAIKHOAN.Text	=dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					ucUyNhiemChi2008.txtTEN_KHOBAC.Text		=dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					// In both branches, the unit name and code start from htbParam and are passed
					// by ref to GetDonViMaSo, which may replace either before they are shown.
					string tendv=htbParam["TEN_DONVI"].ToString();
					string masoDV=htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref masoDV,ref tendv);
					ucUyNhiemChi2008.txtTEN_DONVI.Text=tendv;
					ucUyNhiemChi2008.txtMASO_DV_SDNS.Text = masoDV;
					ucUyNhiemChi2008.txtMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
					ucUyNhiemChi2008.txtTEN_DONVI_K.Text=dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
					ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text=dtCTKT.Rows[0]["DIA_CHI_DV_K"].ToString();
					ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text=dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text=dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					ucUyNhiemChi2008.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
					ucUyNhiemChi2008.txtMA_CTMT_TT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
					ucUyNhiemChi2008.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					ucUyNhiemChi2008.txtMACAPNSDVN.Text = dtCTKT.Rows[0]["MACAPNSDVN"].ToString();
					ucUyNhiemChi2008.txtMACAPNSDVT.Text = dtCTKT.Rows[0]["MACAPNSDVT"].ToString();
					// There is no else branch here, so a null NGAY_KY leaves the date box at the
					// value the control starts with.
					if(dtCTKT.Rows[0]["NGAY_KY"] != System.DBNull.Value)
						ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType=(DateTime)dtCTKT.Rows[0]["NGAY_KY"];
					// The SO_CTGS column is shown in the last-voucher-number box.
					ucUyNhiemChi2008.txtSO_CTU_CUOI.Text = dtCTKT.Rows[0]["SO_CTGS"].ToString();
				}
				else
				{
					string tendv=htbParam["TEN_DONVI"].ToString();
					string masoDV=htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref masoDV,ref tendv);
					ucUyNhiemChi2008.txtTEN_DONVI.Text=tendv;	
					// New voucher: address, account and bank name are taken from the htbParam keys
					// DIACHI, TK_NGANSACH_KB and TEN_KHOBAC.
					ucUyNhiemChi2008.txtDIA_CHI_DV.Text		= htbParam["DIACHI"].ToString();
					ucUyNhiemChi2008.txtMASO_DV_SDNS.Text = masoDV;
					
					ucUyNhiemChi2008.txtSO_TAIKHOAN.Text	= htbParam["TK_NGANSACH_KB"].ToString();
					ucUyNhiemChi2008.txtTEN_KHOBAC.Text		= htbParam["TEN_KHOBAC"].ToString();
					// MACAPNSDVN starts blank, while MACAPNSDVT gets the value returned by
					// GetTKchiNS.
					ucUyNhiemChi2008.txtMACAPNSDVN.Text = "";
					ucUyNhiemChi2008.txtMACAPNSDVT.Text = GetTKchiNS();
		
					FillDTPN_K_TheoDefault(ucUyNhiemChi2008.txtMA_DTPN_K);
					FillThongTinDTPN_CHUNG(ucUyNhiemChi2008.txtTEN_DONVI_K,ucUyNhiemChi2008.txtDIA_CHI_DV_K);
					// The last-voucher-number box is filled from htbParam["SoCTU"] instead of a
					// row column.
					ucUyNhiemChi2008.txtSO_CTU_CUOI.Text = htbParam["SoCTU"].ToString();
					
				}
			}
			else
			{
				this.AddControl(ucUyNhiemChi2008);
			}			
			// Focus is set on every call, re-display included, so the cursor always starts in the
			// payer address box.
			this.ucUyNhiemChi2008.txtDIA_CHI_DV.Focus();
		}

		/// <summary>
		/// Older payment order layout with only two lookup boxes, built once in ucUyNhiemChi.
		/// </summary>
		private void ShowUyNhiemChi()
		{
			showDiengiai(false);
			m_MaPhieu = m_StructMaPhieu.UyNhiemChi;
			dtCTKT=GetCTKT(m_PR_KEY);
			if(ucUyNhiemChi==null)
			{			
				ucUyNhiemChi = new ucInBX_UyNhiemChi();				
				SetEventForTextBoxMa(ucUyNhiemChi.txtMA_DTPN_K		,true,true,true,true,true,true);
				ucUyNhiemChi.txtTongTien.Text=GetTONGTIEN("SO_TIEN");
				SetEventForTextBoxMa(ucUyNhiemChi.txtMAKHOBAC,true,true,true,true,true,true);
				ucUyNhiemChi.txtMA_DTPN_K.FormName = "frmDM_DTPN";
				ucUyNhiemChi.txtMA_DTPN_K.keyNameOpenForm = "F9";
				ucUyNhiemChi.txtMAKHOBAC.FormName = "frmDM_DTPN";
				ucUyNhiemChi.txtMAKHOBAC.keyNameOpenForm = "F9";
				
				if(dtCTKT.Rows.Count>0)
				{					
					string tendv=htbParam["TEN_DONVI"].ToString();
					string masoDV=htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref masoDV,ref tendv);
					ucUyNhiemChi.txtTEN_DONVI.Text=tendv;
					// The unit code goes into the control's xtMASO_DV_SDNS member in both
					// branches.
					ucUyNhiemChi.xtMASO_DV_SDNS.Text= masoDV;
					ucUyNhiemChi.txtSO_TAIKHOAN.Text		= dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					ucUyNhiemChi.txtTEN_KHOBAC.Text    = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					ucUyNhiemChi.txtMA_DTPN_K.Text		= dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
					ucUyNhiemChi.txtTEN_DONVI_K.Text		= dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
					ucUyNhiemChi.txtDIA_CHI_DV_K.Text		= dtCTKT.Rows[0]["DIA_CHI_DV_K"].ToString();
					ucUyNhiemChi.txtSO_TAIKHOAN_K.Text		= dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					ucUyNhiemChi.txtTEN_KHOBAC_K.Text		= dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					ucUyNhiemChi.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
				}
				else
				{
					// The no-row branch fills the same payer fields from htbParam as the other
					// layouts do, but it sets no payer address.
					string tendv=htbParam["TEN_DONVI"].ToString();
					string masoDV=htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref masoDV,ref tendv);
					ucUyNhiemChi.txtTEN_DONVI.Text=tendv;
					ucUyNhiemChi.txtSO_TAIKHOAN.Text		= htbParam["TK_NGANSACH_KB"].ToString();
					ucUyNhiemChi.txtTEN_KHOBAC.Text    = htbParam["TEN_KHOBAC"].ToString();
					ucUyNhiemChi.xtMASO_DV_SDNS.Text= masoDV;
						
					FillDTPN_K_TheoDefault(ucUyNhiemChi.txtMA_DTPN_K);
					FillThongTinDTPN_CHUNG(ucUyNhiemChi.txtTEN_DONVI_K,ucUyNhiemChi.txtDIA_CHI_DV_K);					
				}
			}
			// Attached after the branch on both paths, so a new control is filled before it joins
			// the form, unlike the other three layouts, which attach first.
			this.AddControl(ucUyNhiemChi);
		}
	}
}
