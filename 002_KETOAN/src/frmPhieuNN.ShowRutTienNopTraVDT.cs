/*
 * Four methods of the partial form each show one voucher-entry control: a cash withdrawal slip, a
 * cash deposit to an account, and two slips for returning investment capital. Each one sets
 * m_MaPhieu to the matching voucher code and reloads dtCTKT through GetCTKT(m_PR_KEY). The control
 * is built only the first time it is needed: its lookup boxes are wired, it is added with
 * AddControl, its total comes from GetTONGTIEN, and its fields are filled from the first dtCTKT
 * row or, when there is no row, from htbParam and the default-fill helpers. On later calls the
 * cached control is only added again, so its fields keep their earlier contents and the reloaded
 * dtCTKT is not applied to them.
 */
using System;
using System.Windows.Forms;
using DANHMUC;
using IFS2008_Controls;
namespace KETOAN
{
	public partial class frmPhieuNN : frmCNCT_KT_Parent
	{
		/// <summary>
		/// Shows the cash withdrawal control and sets the voucher code to RutTienMat. The control's
		/// fields are filled only when it is first created.
		/// </summary>
		private void ShowRutTienMat()
		{
			// Passes false to showDiengiai. ShowNopTraVDT is the only method here that passes
			// true.
			this.showDiengiai(false);
			this.m_MaPhieu = this.m_StructMaPhieu.RutTienMat;
			// dtCTKT is refreshed on every call. It is read only inside the creation branch below,
			// so a control that already exists is not refilled from it.
			this.dtCTKT = this.GetCTKT(this.m_PR_KEY);
			// The control is cached in a field, so this whole setup runs once per form instance.
			if (this.ucRutTienMat == null)
			{
				this.ucRutTienMat = new UCGiayRutTienMat();
				// All six flags are true for each of the three lookup boxes. They are wired before
				// the control is added and before their Text values are set below.
				this.SetEventForTextBoxMa(this.ucRutTienMat.txtMA_DTPN_K, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.ucRutTienMat.txtMA_CTMT, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.ucRutTienMat.txtMAKHOBAC, true, true, true, true, true, true);
				this.AddControl(this.ucRutTienMat);
				// The total is read from the SO_TIEN amounts once, at creation. Later shows do not
				// refresh it.
				this.ucRutTienMat.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
				// Each lookup box names the catalog form to open and uses F9 as the key that opens
				// it.
				this.ucRutTienMat.txtMA_DTPN_K.FormName = "frmDM_DTPN";
				this.ucRutTienMat.txtMA_DTPN_K.keyNameOpenForm = "F9";
				this.ucRutTienMat.txtMA_CTMT.FormName = "frmDM_CTMT";
				this.ucRutTienMat.txtMA_CTMT.keyNameOpenForm = "F9";
				this.ucRutTienMat.txtMAKHOBAC.FormName = "frmDM_DTPN";
				this.ucRutTienMat.txtMAKHOBAC.keyNameOpenForm = "F9";
				// A saved voucher fills the fields from row 0 only. Any further rows in dtCTKT are
				// ignored here.
				if (this.dtCTKT.Rows.Count > 0)
				{
					// Even for a saved voucher, the unit name and budget-unit code start from
					// htbParam. GetDonViMaSo takes both by ref, so it may replace either value
					// before they are shown.
					string tEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
					string text = this.htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref text, ref tEN_DONVI);
					this.ucRutTienMat.txtTEN_DONVI.Text = tEN_DONVI;
					this.ucRutTienMat.txtMASO_DV_SDNS.Text = text;
					this.ucRutTienMat.txtMA_DIABAN_HC.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
					this.ucRutTienMat.txtSO_TAIKHOAN.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					this.ucRutTienMat.txtTEN_KHOBAC.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					this.ucRutTienMat.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
					this.ucRutTienMat.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
					this.ucRutTienMat.txtDIA_CHI_DV.Text = this.dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();
					this.ucRutTienMat.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
					this.ucRutTienMat.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
					this.ucRutTienMat.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
					this.ucRutTienMat.txtSO_CMT_K.Text = this.dtCTKT.Rows[0]["SO_CMT_K"].ToString();
					this.ucRutTienMat.txtMAKHOBAC.Text = this.dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
					this.ucRutTienMat.txtMACAPNSDVT.Text = this.dtCTKT.Rows[0]["MACAPNS"].ToString();
					// A DBNull date clears the box. Otherwise the value is cast to DateTime inside
					// a try with an empty catch, so a value of another type leaves the box as it
					// was built.
					if (this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"] != DBNull.Value)
					{
						try
						{
							this.ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"];
						}
						catch
						{
						}
					}
					else
					{
						this.ucRutTienMat.dtNGAYCAP_CMT_K.Text = "";
					}
					this.ucRutTienMat.txtNOICAP_CMT_K.Text = this.dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
					if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
					{
						try
						{
							this.ucRutTienMat.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
						}
						catch
						{
						}
					}
					else
					{
						this.ucRutTienMat.dtNGAYKY.Text = "";
					}
					// The SO_CTGS column is shown in the txtSO_CTU_CUOI box.
					this.ucRutTienMat.txtSO_CTU_CUOI.Text = this.dtCTKT.Rows[0]["SO_CTGS"].ToString();
				}
				else
				{
					// With no saved row the voucher is new, so the fields come from htbParam
					// defaults. For example, the account number is taken from the TK_NGANSACH_KB
					// key.
					string tEN_DONVI2 = this.htbParam["TEN_DONVI"].ToString();
					string text2 = this.htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref text2, ref tEN_DONVI2);
					this.ucRutTienMat.txtTEN_DONVI.Text = tEN_DONVI2;
					this.ucRutTienMat.txtMASO_DV_SDNS.Text = text2;
					this.ucRutTienMat.txtMA_DIABAN_HC.Text = this.htbParam["MA_DIABAN_HC"].ToString();
					this.ucRutTienMat.txtSO_TAIKHOAN.Text = this.htbParam["TK_NGANSACH_KB"].ToString();
					this.ucRutTienMat.txtTEN_KHOBAC.Text = this.htbParam["TEN_KHOBAC"].ToString();
					this.ucRutTienMat.txtMA_CTMT.Text = this.htbParam["MA_CTMT"].ToString();
					this.ucRutTienMat.txtTEN_CTMT.Text = this.htbParam["TEN_CTMT"].ToString();
					this.ucRutTienMat.txtDIA_CHI_DV.Text = this.htbParam["DIACHI"].ToString();
					// A new voucher gets its budget-level code from GetTKchiNS(), while a saved
					// one reads it from the MACAPNS column.
					this.ucRutTienMat.txtMACAPNSDVT.Text = this.GetTKchiNS();
					this.ucRutTienMat.dtNGAYCAP_CMT_K.Text = "";
					this.ucRutTienMat.txtSO_CMT_K.Text = "";
					this.ucRutTienMat.dtNGAYKY.Text = "";
					// The default payer code is filled first, and then FillThongTinDTPN_CHUNG
					// fills the payer name and address boxes.
					this.FillDTPN_K_TheoDefault(this.ucRutTienMat.txtMA_DTPN_K);
					this.FillThongTinDTPN_CHUNG(this.ucRutTienMat.txtHO_TEN_K, this.ucRutTienMat.txtDIA_CHI_K);
					// The last-document box is filled from getLastSO_CTU_CUOI with argument 8.
					// ShowNopTraVDT passes 12.
					this.ucRutTienMat.txtSO_CTU_CUOI.Text = this.getLastSO_CTU_CUOI(8);
				}
				// When the new slip layout is in use, the payer address box is disabled and
				// cleared. This overrides whatever the saved row or FillThongTinDTPN_CHUNG put
				// there, and it happens only at creation.
				if (this.m_blSuDungPhieuMoi)
				{
					this.ucRutTienMat.txtDIA_CHI_K.Enabled = false;
					this.ucRutTienMat.txtDIA_CHI_K.Text = "";
				}
			}
			else
			{
				// The control already exists, so it is just added again with the values it already
				// holds.
				this.AddControl(this.ucRutTienMat);
			}
			// Focus goes to the unit address box on every show, whether the control is new or
			// reused.
			this.ucRutTienMat.txtDIA_CHI_DV.Focus();
		}
		/// <summary>
		/// Mirrors ShowRutTienMat for the cash-deposit-to-account control and the NopTienMatVaoTK
		/// voucher code. Unlike ShowRutTienMat, it sets no budget-level code in either branch.
		/// </summary>
		private void ShowNopTienMatVaoTK()
		{
			this.showDiengiai(false);
			this.m_MaPhieu = this.m_StructMaPhieu.NopTienMatVaoTK;
			this.dtCTKT = this.GetCTKT(this.m_PR_KEY);
			if (this.ucNopTienMatVaoTK == null)
			{
				this.ucNopTienMatVaoTK = new UCGiayNopTienMatVaoTK();
				this.SetEventForTextBoxMa(this.ucNopTienMatVaoTK.txtMA_DTPN_K, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.ucNopTienMatVaoTK.txtMA_CTMT, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.ucNopTienMatVaoTK.txtMAKHOBAC, true, true, true, true, true, true);
				this.AddControl(this.ucNopTienMatVaoTK);
				this.ucNopTienMatVaoTK.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
				this.ucNopTienMatVaoTK.txtMA_DTPN_K.FormName = "frmDM_DTPN";
				this.ucNopTienMatVaoTK.txtMA_DTPN_K.keyNameOpenForm = "F9";
				this.ucNopTienMatVaoTK.txtMA_CTMT.FormName = "frmDM_CTMT";
				this.ucNopTienMatVaoTK.txtMA_CTMT.keyNameOpenForm = "F9";
				this.ucNopTienMatVaoTK.txtMAKHOBAC.FormName = "frmDM_DTPN";
				this.ucNopTienMatVaoTK.txtMAKHOBAC.keyNameOpenForm = "F9";
				// A saved voucher is filled from row 0 of dtCTKT. This branch has no null check on
				// dtCTKT, just like ShowRutTienMat.
				if (this.dtCTKT.Rows.Count > 0)
				{
					// The unit name and code again come from htbParam through GetDonViMaSo, even
					// when a saved row exists.
					string tEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
					string text = this.htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref text, ref tEN_DONVI);
					this.ucNopTienMatVaoTK.txtTEN_DONVI.Text = tEN_DONVI;
					this.ucNopTienMatVaoTK.txtMASO_DV_SDNS.Text = text;
					this.ucNopTienMatVaoTK.txtMA_DIABAN_HC.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
					this.ucNopTienMatVaoTK.txtSO_TAIKHOAN.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					this.ucNopTienMatVaoTK.txtTEN_KHOBAC.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					this.ucNopTienMatVaoTK.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
					this.ucNopTienMatVaoTK.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
					this.ucNopTienMatVaoTK.txtDIA_CHI_DV.Text = this.dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();
					this.ucNopTienMatVaoTK.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
					this.ucNopTienMatVaoTK.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
					this.ucNopTienMatVaoTK.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
					this.ucNopTienMatVaoTK.txtSO_CMT_K.Text = this.dtCTKT.Rows[0]["SO_CMT_K"].ToString();
					this.ucNopTienMatVaoTK.txtMAKHOBAC.Text = this.dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
					// Same date handling as before: a DBNull date clears the box, and a failed
					// cast is swallowed, leaving the box unchanged.
					if (this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"] != DBNull.Value)
					{
						try
						{
							this.ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"];
						}
						catch
						{
						}
					}
					else
					{
						this.ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Text = "";
					}
					this.ucNopTienMatVaoTK.txtNOICAP_CMT_K.Text = this.dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
					if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
					{
						try
						{
							this.ucNopTienMatVaoTK.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
						}
						catch
						{
						}
					}
					else
					{
						this.ucNopTienMatVaoTK.dtNGAYKY.Text = "";
					}
					this.ucNopTienMatVaoTK.txtSO_CTU_CUOI.Text = this.dtCTKT.Rows[0]["SO_CTGS"].ToString();
				}
				else
				{
					// The new-voucher defaults match ShowRutTienMat except that there is no
					// GetTKchiNS call.
					string tEN_DONVI2 = this.htbParam["TEN_DONVI"].ToString();
					string text2 = this.htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref text2, ref tEN_DONVI2);
					this.ucNopTienMatVaoTK.txtTEN_DONVI.Text = tEN_DONVI2;
					this.ucNopTienMatVaoTK.txtMASO_DV_SDNS.Text = text2;
					this.ucNopTienMatVaoTK.txtMA_DIABAN_HC.Text = this.htbParam["MA_DIABAN_HC"].ToString();
					this.ucNopTienMatVaoTK.txtSO_TAIKHOAN.Text = this.htbParam["TK_NGANSACH_KB"].ToString();
					this.ucNopTienMatVaoTK.txtTEN_KHOBAC.Text = this.htbParam["TEN_KHOBAC"].ToString();
					this.ucNopTienMatVaoTK.txtMA_CTMT.Text = this.htbParam["MA_CTMT"].ToString();
					this.ucNopTienMatVaoTK.txtTEN_CTMT.Text = this.htbParam["TEN_CTMT"].ToString();
					this.ucNopTienMatVaoTK.txtDIA_CHI_DV.Text = this.htbParam["DIACHI"].ToString();
					this.ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Text = "";
					this.ucNopTienMatVaoTK.txtSO_CMT_K.Text = "";
					this.ucNopTienMatVaoTK.dtNGAYKY.Text = "";
					this.FillDTPN_K_TheoDefault(this.ucNopTienMatVaoTK.txtMA_DTPN_K);
					this.FillThongTinDTPN_CHUNG(this.ucNopTienMatVaoTK.txtHO_TEN_K, this.ucNopTienMatVaoTK.txtDIA_CHI_K);
					this.ucNopTienMatVaoTK.txtSO_CTU_CUOI.Text = this.getLastSO_CTU_CUOI(8);
				}
				// With the new slip layout in use, the payer address box is disabled and emptied
				// after the fill.
				if (this.m_blSuDungPhieuMoi)
				{
					this.ucNopTienMatVaoTK.txtDIA_CHI_K.Enabled = false;
					this.ucNopTienMatVaoTK.txtDIA_CHI_K.Text = "";
				}
			}
			else
			{
				this.AddControl(this.ucNopTienMatVaoTK);
			}
			// Focus goes to the unit address box each time this control is shown.
			this.ucNopTienMatVaoTK.txtDIA_CHI_DV.Focus();
		}
		/// <summary>
		/// Shows the investment-capital return control. It sets the GiayNopTraVDTBangTienMat
		/// voucher code, which ShowNopTraVDTbangTM also uses, and it is the only method here that
		/// passes true to showDiengiai.
		/// </summary>
		private void ShowNopTraVDT()
		{
			this.showDiengiai(true);
			this.m_MaPhieu = this.m_StructMaPhieu.GiayNopTraVDTBangTienMat;
			this.dtCTKT = this.GetCTKT(this.m_PR_KEY);
			if (this.m_ucNopTraVDT == null)
			{
				this.m_ucNopTraVDT = new ucInBX_GiayNopTraVonDauTu();
				// Here the control is added before its lookup boxes are wired, which is the
				// reverse of the two cash methods above.
				this.AddControl(this.m_ucNopTraVDT);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDT.txtMA_DAN, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDT.txtMA_CTMT_K, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDT.txtMA_DTPN_K, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDT.txtMA_TCNKP, true, true, true, true, true, true);
				// The chapter, category and expense-code boxes are set from form fields at
				// creation. The saved-row branch never overwrites them.
				this.m_ucNopTraVDT.txtMA_CHUONG_K.Text = this.maCHUONGnoptravondautu;
				this.m_ucNopTraVDT.txtMA_LOAIKHOAN.Text = this.maNDKTnoptravondautu;
				this.m_ucNopTraVDT.txtMA_KMCP_K.Text = this.maNKTnoptravondautu;
				this.m_ucNopTraVDT.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
				this.m_ucNopTraVDT.txtMA_DAN.FormName = "frmDM_DUAN";
				this.m_ucNopTraVDT.txtMA_DAN.keyNameOpenForm = "F9";
				this.m_ucNopTraVDT.txtMA_CTMT_K.FormName = "frmDM_CTMT";
				this.m_ucNopTraVDT.txtMA_CTMT_K.keyNameOpenForm = "F9";
				this.m_ucNopTraVDT.txtMA_DTPN_K.FormName = "frmDM_DTPN";
				this.m_ucNopTraVDT.txtMA_DTPN_K.keyNameOpenForm = "F9";
				this.m_ucNopTraVDT.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				this.m_ucNopTraVDT.txtMA_TCNKP.keyNameOpenForm = "F9";
				// Unlike the two cash methods, this one checks dtCTKT for null before reading
				// Rows. A null table is handled like an empty one and leads to new-voucher
				// defaults.
				if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
				{
					this.m_ucNopTraVDT.txtCHUDAUTU.Text = this.dtCTKT.Rows[0]["CHUDAUTU"].ToString();
					// Some box names differ from their column names. HO_TEN_K goes to txtHO_TEN,
					// SO_CMT_K goes to txtSO_CMT, and the issue date below reads NGAYCAP_CMT,
					// which has no _K suffix.
					this.m_ucNopTraVDT.txtHO_TEN.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
					this.m_ucNopTraVDT.txtKEHOACHNAM.Text = this.dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
					this.m_ucNopTraVDT.txtMA_CTMT_K.Text = this.dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					this.m_ucNopTraVDT.txtMA_DAN.Text = this.dtCTKT.Rows[0]["MA_DAN"].ToString();
					this.m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
					this.m_ucNopTraVDT.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
					this.m_ucNopTraVDT.txtMACAPNS.Text = this.dtCTKT.Rows[0]["MACAPNS"].ToString();
					this.m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
					this.m_ucNopTraVDT.txtNOICAP_CMT.Text = this.dtCTKT.Rows[0]["NOICAP_CMT"].ToString();
					this.m_ucNopTraVDT.txtSO_CMT.Text = this.dtCTKT.Rows[0]["SO_CMT_K"].ToString();
					this.m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					this.m_ucNopTraVDT.txtTAIVANBANSO.Text = this.dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
					this.m_ucNopTraVDT.txtTEN_CTMT_K.Text = this.dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
					this.m_ucNopTraVDT.txtTEN_KHOBAC_K.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					this.m_ucNopTraVDT.txtTENDUAN.Text = this.dtCTKT.Rows[0]["TENDUAN"].ToString();
					this.m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text = this.dtCTKT.Rows[0]["THEOYEUCAUCUA"].ToString();
					// A DBNull issue date clears the box. A value that cannot be cast to DateTime
					// is ignored by the empty catch.
					if (this.dtCTKT.Rows[0]["NGAYCAP_CMT"] != DBNull.Value)
					{
						try
						{
							this.m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAYCAP_CMT"];
						}
						catch
						{
						}
					}
					else
					{
						this.m_ucNopTraVDT.dtNGAYCAP_CMT.Text = "";
					}
					this.m_ucNopTraVDT.txtMA_TCNKP.Text = this.dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					this.m_ucNopTraVDT.txtTEN_TCNKP.Text = this.dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
					if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
					{
						try
						{
							this.m_ucNopTraVDT.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
						}
						catch
						{
						}
					}
					else
					{
						this.m_ucNopTraVDT.dtNGAYKY.Text = "";
					}
					this.m_ucNopTraVDT.txtSO_CTU_CUOI.Text = this.dtCTKT.Rows[0]["SO_CTGS"].ToString();
				}
				else
				{
					// A new voucher clears the ID, account and document boxes but leaves the
					// chapter, category and expense codes set above.
					this.m_ucNopTraVDT.txtSO_CMT.Text = "";
					this.m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text = "";
					this.m_ucNopTraVDT.txtTAIVANBANSO.Text = "";
					this.m_ucNopTraVDT.dtNGAYCAP_CMT.Text = "";
					// The plan year defaults to the static report year frmParent.m_strNamBC.
					this.m_ucNopTraVDT.txtKEHOACHNAM.Text = IFS2008_Controls.frmParent.m_strNamBC;
					// This path reads the TKchiNS member, whereas ShowRutTienMat calls
					// GetTKchiNS().
					this.m_ucNopTraVDT.txtMACAPNS.Text = this.TKchiNS;
					this.m_ucNopTraVDT.dtNGAYKY.Text = "";
					this.FillDTPN_K_TheoDefault(this.m_ucNopTraVDT.txtMA_DTPN_K);
					// Passing null for the address box means FillThongTinDTPN_CHUNG is given only
					// the name box to fill.
					this.FillThongTinDTPN_CHUNG(this.m_ucNopTraVDT.txtHO_TEN, null);
					// Passes 12 to getLastSO_CTU_CUOI, where the cash methods pass 8.
					this.m_ucNopTraVDT.txtSO_CTU_CUOI.Text = this.getLastSO_CTU_CUOI(12);
				}
			}
			else
			{
				this.AddControl(this.m_ucNopTraVDT);
			}
			// Focus goes to the project code box on every show.
			this.m_ucNopTraVDT.txtMA_DAN.Focus();
		}
		/// <summary>
		/// Shows the cash variant of the investment-capital return control. It passes false to
		/// showDiengiai and sets the same voucher code as ShowNopTraVDT.
		/// </summary>
		private void ShowNopTraVDTbangTM()
		{
			this.showDiengiai(false);
			this.m_MaPhieu = this.m_StructMaPhieu.GiayNopTraVDTBangTienMat;
			this.dtCTKT = this.GetCTKT(this.m_PR_KEY);
			if (this.m_ucNopTraVDTBangTM == null)
			{
				this.m_ucNopTraVDTBangTM = new UCGiayNopTraVDTBangTM();
				this.AddControl(this.m_ucNopTraVDTBangTM);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDTBangTM.txtMA_DAN, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDTBangTM.txtMA_CTMT_K, true, true, true, true, true, true);
				this.SetEventForTextBoxMa(this.m_ucNopTraVDTBangTM.txtMA_TCNKP, true, true, true, true, true, true);
				// The plan-year and document-number boxes get the OnKeyPress_SOCMT handler. This
				// is done only at creation, so the handler is attached once per control.
				this.m_ucNopTraVDTBangTM.txtKEHOACHNAM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_SOCMT);
				this.m_ucNopTraVDTBangTM.txtTAIVANBANSO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_SOCMT);
				this.m_ucNopTraVDTBangTM.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
				this.m_ucNopTraVDTBangTM.txtMA_DAN.FormName = "frmDM_DUAN";
				this.m_ucNopTraVDTBangTM.txtMA_DAN.keyNameOpenForm = "F9";
				this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.FormName = "frmDM_CTMT";
				this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.keyNameOpenForm = "F9";
				this.m_ucNopTraVDTBangTM.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				this.m_ucNopTraVDTBangTM.txtMA_TCNKP.keyNameOpenForm = "F9";
				// A saved row fills project, program and treasury details from row 0. This control
				// has no identity-card, signer-name or last-document fields to load.
				if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
				{
					this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text = this.dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					this.m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
					this.m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
					this.m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text = this.dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
					this.m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					this.m_ucNopTraVDTBangTM.txtCHUDAUTU.Text = this.dtCTKT.Rows[0]["CHUDAUTU"].ToString();
					this.m_ucNopTraVDTBangTM.txtKEHOACHNAM.Text = this.dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
					this.m_ucNopTraVDTBangTM.txtMA_DAN.Text = this.dtCTKT.Rows[0]["MA_DAN"].ToString();
					this.m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					this.m_ucNopTraVDTBangTM.txtTAIVANBANSO.Text = this.dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
					this.m_ucNopTraVDTBangTM.txtTENDUAN.Text = this.dtCTKT.Rows[0]["TENDUAN"].ToString();
					this.m_ucNopTraVDTBangTM.txtTHEOYEUCAUCUA.Text = this.dtCTKT.Rows[0]["THEOYEUCAUCUA"].ToString();
					this.m_ucNopTraVDTBangTM.txtMA_TCNKP.Text = this.dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					this.m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text = this.dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
					// The signing date follows the same pattern: DBNull clears the box, and a
					// failed cast leaves it unchanged.
					if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
					{
						try
						{
							this.m_ucNopTraVDTBangTM.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
						}
						catch
						{
						}
					}
					else
					{
						this.m_ucNopTraVDTBangTM.dtNGAYKY.Text = "";
					}
				}
				else
				{
					// A new voucher only clears the signing date and fills a default project code.
					// The other boxes keep whatever the freshly built control starts with.
					this.m_ucNopTraVDTBangTM.dtNGAYKY.Text = "";
					this.FillMADUAN_TheoDefault(this.m_ucNopTraVDTBangTM.txtMA_DAN);
				}
			}
			else
			{
				// Re-adds the cached control. Unlike the other three methods, this one sets no
				// focus afterwards.
				this.AddControl(this.m_ucNopTraVDTBangTM);
			}
		}
	}
}
