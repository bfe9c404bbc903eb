/*
 * Three methods each switch the voucher form to one kind of payment slip and show a user control
 * for it. Each sets m_MaPhieu, reloads dtCTKT through GetCTKT for frmCNCT_KT.CTKT_ID, and then
 * either builds its control or re-adds the one cached in a field. On the first build the control
 * is added, its code boxes are wired to the form's shared focus, tab-check, double-click and F9
 * lookup handlers, and the total is taken from GetTONGTIEN. Its fields are then filled from the
 * first detail row, or from defaults when there is no row. Later calls only re-add the cached
 * control, so the reloaded dtCTKT is not read again for that control.
 */
namespace KETOAN
{
	public partial class frmPhieu : KETOAN.frmCNCT_KT_Parent
	{
		#region support

		/// <summary>
		/// Shows the slip backed by m_ucNopTraVDTBangCK. The project, program and TCNKP boxes get
		/// lookups, and the fields come from the first dtCTKT row. With no row, the project code
		/// comes from FillMADUAN_TheoDefault instead.
		/// </summary>
		private void ShowNopTraVDTbangCK()
		{
			this.showDiengiai(false);
			m_MaPhieu = m_StructMaPhieu.GiayNopTraVDTBangChuyenKhoan;
			// Reloaded on every call, but only read inside the first-time branch below. A second
			// call therefore shows whatever the control held from its first fill.
			this.dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
			if (m_ucNopTraVDTBangCK == null)
			{
				m_ucNopTraVDTBangCK = new UCGiayNopTraVDTBangCK();
				// The control is added before its handlers are wired. Both happen only while the
				// cached field is still null, so each event gets one subscription per control
				// instance.
				this.AddControl(m_ucNopTraVDTBangCK);

				// The same three form-level handler methods, and the same tab-check handler, are
				// attached to each lookup box. Attaching them again on a later call would make
				// every handler run twice per event, which is why this sits inside the null check.
				m_ucNopTraVDTBangCK.txtMA_DAN.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				m_ucNopTraVDTBangCK.txtMA_DAN.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                m_ucNopTraVDTBangCK.txtMA_DAN.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                m_ucNopTraVDTBangCK.txtMA_DAN.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);

				m_ucNopTraVDTBangCK.txtMA_CTMT_K.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				m_ucNopTraVDTBangCK.txtMA_CTMT_K.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                m_ucNopTraVDTBangCK.txtMA_CTMT_K.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                m_ucNopTraVDTBangCK.txtMA_CTMT_K.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);

				m_ucNopTraVDTBangCK.txtMA_TCNKP.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				m_ucNopTraVDTBangCK.txtMA_TCNKP.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                m_ucNopTraVDTBangCK.txtMA_TCNKP.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                m_ucNopTraVDTBangCK.txtMA_TCNKP.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
			
				// Both boxes share the OnKeyPress_SOCMT key filter.
				m_ucNopTraVDTBangCK.txtTAIVANBANSO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OnKeyPress_SOCMT);
				m_ucNopTraVDTBangCK.txtKEHOACHNAM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(OnKeyPress_SOCMT);

				// The total is computed once, when the control is created. Later calls do not
				// recompute it, even if the detail rows have changed.
				m_ucNopTraVDTBangCK.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");


				// FormName and keyNameOpenForm tell the box which lookup form F9 opens, and kpFunc
				// runs the search. Only txtMA_DAN also gets an openForm delegate.
				this.m_ucNopTraVDTBangCK.txtMA_DAN.FormName = "frmDM_DUAN";
				this.m_ucNopTraVDTBangCK.txtMA_DAN.keyNameOpenForm = "F9";
				this.m_ucNopTraVDTBangCK.txtMA_DAN.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
				this.m_ucNopTraVDTBangCK.txtMA_DAN.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

				// This box and txtMA_TCNKP get a kpFunc but no openForm delegate, unlike
				// txtMA_DAN.
				this.m_ucNopTraVDTBangCK.txtMA_CTMT_K.FormName = "frmDM_CTMT";
				this.m_ucNopTraVDTBangCK.txtMA_CTMT_K.keyNameOpenForm = "F9";
				this.m_ucNopTraVDTBangCK.txtMA_CTMT_K.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

				this.m_ucNopTraVDTBangCK.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				this.m_ucNopTraVDTBangCK.txtMA_TCNKP.keyNameOpenForm = "F9";
				this.m_ucNopTraVDTBangCK.txtMA_TCNKP.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

				// This method is the only one of the three that checks dtCTKT for null. A null
				// table and an empty table both take the default branch.
				if (dtCTKT != null && dtCTKT.Rows.Count > 0)
				{
					// Later lines assign MA_CTMT_K and TEN_CTMT_K again from the same row, so
					// these boxes end with the same values.
					this.m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					this.m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
					this.m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
					this.m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
					this.m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					this.m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();

					this.m_ucNopTraVDTBangCK.txtTAIVANBANSO.Text = dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
					this.m_ucNopTraVDTBangCK.txtMA_DAN.Text = dtCTKT.Rows[0]["MA_DAN"].ToString();
					this.m_ucNopTraVDTBangCK.txtTENDUAN.Text = dtCTKT.Rows[0]["TENDUAN"].ToString();
					this.m_ucNopTraVDTBangCK.txtTHEOYEUCAUCUA.Text = dtCTKT.Rows[0]["THEOYEUCAUCUA"].ToString();
					this.m_ucNopTraVDTBangCK.txtKEHOACHNAM.Text = dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
					this.m_ucNopTraVDTBangCK.txtCHUDAUTU.Text = dtCTKT.Rows[0]["CHUDAUTU"].ToString();
					this.m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
					this.m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();

					this.m_ucNopTraVDTBangCK.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					this.m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

					// A DBNull date clears the picker. A non-null value that is not a DateTime
					// throws on the cast, and the empty catch leaves the picker unchanged.
					if (dtCTKT.Rows[0]["NGAY_KY"] != System.DBNull.Value)
					{
						try
						{
							m_ucNopTraVDTBangCK.dtNGAYKY.Date_DatabaseType = (System.DateTime)dtCTKT.Rows[0]["NGAY_KY"];
						}
						catch { }
					}
					else
					{
						m_ucNopTraVDTBangCK.dtNGAYKY.Text = "";
					}
				}
				else
				{
					// With no saved row, the date is blanked and the project box is filled by
					// FillMADUAN_TheoDefault. Every other field stays as the designer left it.
					this.m_ucNopTraVDTBangCK.dtNGAYKY.Text = "";
					this.FillMADUAN_TheoDefault(m_ucNopTraVDTBangCK.txtMA_DAN);
				}
			}
			else
			{
				// Re-adds the existing control without touching its field values.
				this.AddControl(this.m_ucNopTraVDTBangCK);
			}
		}
		/// <summary>
		/// Shows the cash payment slip in ucGiayNopTraKPBangTM. It follows the same build-once
		/// pattern. The treasury code box txtMAKHOBAC gets the full lookup wiring, while the
		/// program and TCNKP boxes get only tab and focus handlers plus an F9 search.
		/// </summary>
		private void ShowGiayNopTraKinhPhiTM()
		{
			this.showDiengiai(false);
			this.m_MaPhieu = this.m_StructMaPhieu.GiayNopTraKinhPhiBangTienMat;
			// As in the other methods, the reloaded table is only read when the control is first
			// built.
			dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
			if (this.ucGiayNopTraKPBangTM == null)
			{
				ucGiayNopTraKPBangTM = new UCGiayNopTraKPBangTM();
				this.AddControl(ucGiayNopTraKPBangTM);
				this.ucGiayNopTraKPBangTM.txtMA_CTMT.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				this.ucGiayNopTraKPBangTM.txtMA_TCNKP.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);

				this.ucGiayNopTraKPBangTM.txtMA_CTMT.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
				this.ucGiayNopTraKPBangTM.txtMA_TCNKP.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);

				this.ucGiayNopTraKPBangTM.txtMA_CTMT.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
				this.ucGiayNopTraKPBangTM.txtMA_TCNKP.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);

				// Set before the row check, so the total appears whether or not a detail row
				// exists.
				this.ucGiayNopTraKPBangTM.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");

				ucGiayNopTraKPBangTM.txtMAKHOBAC.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				this.ucGiayNopTraKPBangTM.txtMAKHOBAC.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
				this.ucGiayNopTraKPBangTM.txtMAKHOBAC.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
				ucGiayNopTraKPBangTM.txtMAKHOBAC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);

				this.ucGiayNopTraKPBangTM.txtMA_CTMT.FormName = "frmDM_CTMT";
				this.ucGiayNopTraKPBangTM.txtMA_CTMT.keyNameOpenForm = "F9";
				this.ucGiayNopTraKPBangTM.txtMA_CTMT.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

				this.ucGiayNopTraKPBangTM.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				this.ucGiayNopTraKPBangTM.txtMA_TCNKP.keyNameOpenForm = "F9";
				this.ucGiayNopTraKPBangTM.txtMA_TCNKP.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

				// The treasury code box looks up in frmDM_DTPN and has both kpFunc and openForm.
				// The two boxes above have only kpFunc.
				this.ucGiayNopTraKPBangTM.txtMAKHOBAC.FormName = "frmDM_DTPN";
				this.ucGiayNopTraKPBangTM.txtMAKHOBAC.keyNameOpenForm = "F9";
				this.ucGiayNopTraKPBangTM.txtMAKHOBAC.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
				this.ucGiayNopTraKPBangTM.txtMAKHOBAC.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

				// dtCTKT is not null-checked here, so this branch relies on GetCTKT having
				// returned a table.
				if (dtCTKT.Rows.Count > 0)
				{
					// The budget level defaults to 0. A DBNull or a value int.Parse rejects keeps
					// it 0, since the catch is empty. For example, "2" gives 2, while "abc" gives
					// 0. SetNganSach then receives this number and the three budget-level radio
					// buttons.
					int iLoaiNS = 0;
					if (dtCTKT.Rows[0]["NGANSACH"] != System.DBNull.Value)
					{
						try
						{
							iLoaiNS = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
						}
						catch
						{
						}
					}
					SetNganSach(this.ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong, this.ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho, this.ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen, iLoaiNS);


					this.ucGiayNopTraKPBangTM.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					this.ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
					// The unit name and unit code start from htbParam. They are passed by ref, so
					// GetDonViMaSo may replace either value before it is shown.
					string sTenDonVi, sMaSoDonVi;
					sTenDonVi = htbParam["TEN_DONVI"].ToString();
					sMaSoDonVi = htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref sMaSoDonVi, ref sTenDonVi);
					this.ucGiayNopTraKPBangTM.txtTEN_DONVI.Text = sTenDonVi;
					this.ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text = sMaSoDonVi;
					this.ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
					this.ucGiayNopTraKPBangTM.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
					this.ucGiayNopTraKPBangTM.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();

					this.ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					this.ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					this.ucGiayNopTraKPBangTM.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
					ucGiayNopTraKPBangTM.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
				}
				else
				{
					// With no saved row, the same unit lookup runs. The area, program, account and
					// treasury name come from htbParam, and the account comes from TK_NGANSACH_KB.
					// The TCNKP boxes, CHUNGTUGOC, the treasury code and the budget radio buttons
					// are not set.
					string sTenDonVi, sMaSoDonVi;
					sTenDonVi = htbParam["TEN_DONVI"].ToString();
					sMaSoDonVi = htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref sMaSoDonVi, ref sTenDonVi);
					this.ucGiayNopTraKPBangTM.txtTEN_DONVI.Text = sTenDonVi;
					this.ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text = sMaSoDonVi;
					this.ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
					this.ucGiayNopTraKPBangTM.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
					this.ucGiayNopTraKPBangTM.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
					this.ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
					this.ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
				}
			}
			else
			{
				this.AddControl(this.ucGiayNopTraKPBangTM);
			}
		}
		/// <summary>
		/// Shows the transfer payment slip in ucGiayNopTraKPBangCK. It matches the cash version but
		/// adds a second treasury box, txtMAKHOBACCHINS, and the _K account fields. It also loads
		/// m_tbTCNKP on demand first.
		/// </summary>
		private void ShowGiayNopTraKinhPhiCK()
		{
			this.showDiengiai(false);
			this.m_MaPhieu = this.m_StructMaPhieu.GiayNopTraKinhPhiBangChuyenKhoan;
			dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
			// GetTCNKP runs only while m_tbTCNKP is null. It runs before the control is built and
			// is not repeated on later calls.
			if (m_tbTCNKP == null) GetTCNKP();
			if (this.ucGiayNopTraKPBangCK == null)
			{
				ucGiayNopTraKPBangCK = new UCGiayNopTraKPBangCK();
				this.AddControl(ucGiayNopTraKPBangCK);
				this.ucGiayNopTraKPBangCK.txtMA_CTMT.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				this.ucGiayNopTraKPBangCK.txtMA_TCNKP.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);

				this.ucGiayNopTraKPBangCK.txtMA_CTMT.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
				this.ucGiayNopTraKPBangCK.txtMA_TCNKP.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);

				this.ucGiayNopTraKPBangCK.txtMA_CTMT.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
				this.ucGiayNopTraKPBangCK.txtMA_TCNKP.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
				// The total is computed only on first creation, as in the other two methods.
				this.ucGiayNopTraKPBangCK.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");

				this.ucGiayNopTraKPBangCK.txtMAKHOBAC.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				// Both treasury code boxes get the same tab, double-click and focus handlers. Each
				// later gets lookup settings pointing at frmDM_DTPN.
				this.ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
				ucGiayNopTraKPBangCK.txtMAKHOBAC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
				ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);

				this.ucGiayNopTraKPBangCK.txtMAKHOBAC.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
				this.ucGiayNopTraKPBangCK.txtMAKHOBAC.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);

				this.ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
				this.ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);

				this.ucGiayNopTraKPBangCK.txtMA_CTMT.FormName = "frmDM_CTMT";
				this.ucGiayNopTraKPBangCK.txtMA_CTMT.keyNameOpenForm = "F9";
				this.ucGiayNopTraKPBangCK.txtMA_CTMT.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

				this.ucGiayNopTraKPBangCK.txtMA_TCNKP.FormName = "frmDM_TCNKP";
				this.ucGiayNopTraKPBangCK.txtMA_TCNKP.keyNameOpenForm = "F9";
				this.ucGiayNopTraKPBangCK.txtMA_TCNKP.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

				ucGiayNopTraKPBangCK.txtMAKHOBAC.FormName = "frmDM_DTPN";
				ucGiayNopTraKPBangCK.txtMAKHOBAC.keyNameOpenForm = "F9";
				ucGiayNopTraKPBangCK.txtMAKHOBAC.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
				ucGiayNopTraKPBangCK.txtMAKHOBAC.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);


				ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.FormName = "frmDM_DTPN";
				ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.keyNameOpenForm = "F9";
				ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
				ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

				// dtCTKT is again used without a null check; only an empty table leads to the
				// default branch.
				if (dtCTKT.Rows.Count > 0)
				{

					// Same budget-level parsing as the cash slip: DBNull or unparsable text leaves
					// 0 for SetNganSach.
					int iLoaiNS = 0;
					if (dtCTKT.Rows[0]["NGANSACH"] != System.DBNull.Value)
					{
						try
						{
							iLoaiNS = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
						}
						catch
						{
						}
					}
					SetNganSach(this.ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong, this.ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho, this.ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen, iLoaiNS);

					this.ucGiayNopTraKPBangCK.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
					this.ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
					// The unit name and code come from htbParam and may be changed by ref inside
					// GetDonViMaSo.
					string sTenDonVi, sMaSoDonVi;
					sTenDonVi = htbParam["TEN_DONVI"].ToString();
					sMaSoDonVi = htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref sMaSoDonVi, ref sTenDonVi);
					this.ucGiayNopTraKPBangCK.txtTEN_DONVI.Text = sTenDonVi;
					this.ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text = sMaSoDonVi;
					this.ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
					this.ucGiayNopTraKPBangCK.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
					this.ucGiayNopTraKPBangCK.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
					this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
					this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
					this.ucGiayNopTraKPBangCK.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
					// The _K columns fill the second account and treasury-name boxes, and
					// MA_KHOBAC_K goes to txtMAKHOBACCHINS. None of them is set in the default
					// branch below.
					this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
					this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
					ucGiayNopTraKPBangCK.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
					ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.Text = dtCTKT.Rows[0]["MA_KHOBAC_K"].ToString();
				}
				else
				{
					// The defaults match the cash slip: unit via GetDonViMaSo, then area, program,
					// account (TK_NGANSACH_KB) and treasury name from htbParam. Both treasury code
					// boxes, the _K fields and the budget radio buttons are not set.
					string sTenDonVi, sMaSoDonVi;
					sTenDonVi = htbParam["TEN_DONVI"].ToString();
					sMaSoDonVi = htbParam["MASO_DV_SDNS"].ToString();
					GetDonViMaSo(ref sMaSoDonVi, ref sTenDonVi);
					this.ucGiayNopTraKPBangCK.txtTEN_DONVI.Text = sTenDonVi;
					this.ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text = sMaSoDonVi;
					this.ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
					this.ucGiayNopTraKPBangCK.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
					this.ucGiayNopTraKPBangCK.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
					this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
					this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
				}
			}
			else
			{
				// Reuses the cached control. GetTCNKP above has already run or been skipped
				// according to m_tbTCNKP.
				this.AddControl(this.ucGiayNopTraKPBangCK);
			}
		}
		#endregion
	}
}
