/*
 * Switches the voucher form to one of two entry panels and fills it. Each method records which
 * voucher is active, reloads the voucher's detail table through GetCTKT using frmCNCT_KT.CTKT_ID,
 * and builds its user control only on the first call. On that first call it hooks the control's
 * code boxes to the form's shared lookup and focus handlers and sets up F9 lookups. It then fills
 * the fields from the first detail row, or from htbParam defaults when no row exists. Later calls
 * reuse the cached control, and these methods do not refill its fields.
 */
using System;
namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Shows the budget-estimate panel driven by ucDutoanNganSachKiemLTM_Moi, whose control
        /// type is UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi. It turns the description area on,
        /// while ShowPhieuKeToan turns it off.
        /// </summary>
        private void ShowDuToanNganSachKiemLinhTienMatMauMoi()
        {
            this.showDiengiai(true);
            // m_MaPhieu tells the rest of the form which voucher layout is active, so it is set
            // before the panel is built or re-added.
            this.m_MaPhieu = this.m_StructMaPhieu.DutoanNganSachKiemLinhTienMat;

            // The table is fetched again on every call, before the null check. On repeat calls it
            // changes, but the cached control keeps the values it was filled with the first time.
            this.dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            // Everything inside this block runs once per form instance. Subscribing again on later
            // calls would make each handler fire several times per event.
            if (this.ucDutoanNganSachKiemLTM_Moi == null)
            {
                this.ucDutoanNganSachKiemLTM_Moi = new UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi();

                // The same handful of form handlers serve many text boxes. They must therefore
                // work out which box raised the event from the sender rather than from a fixed
                // field.
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);

                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);

                this.ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_SOCMT);
                this.ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress_SOCMT);

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);

                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);


                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);

                // The total and the budget-level account are written only when the control is
                // created, so a later change to the amount lines is not shown here by this method.
                this.ucDutoanNganSachKiemLTM_Moi.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
                this.ucDutoanNganSachKiemLTM_Moi.txtMACAPNS.Text = this.GetTKchiNS() ;

                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.CheckOnkeyTabSender +=new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);


                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);

                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);

                // The TCNKP lookup table is loaded lazily and kept in m_tbTCNKP. It is loaded
                // before the control is added, so the table is present by the time the panel is
                // shown.
                if (this.m_tbTCNKP == null)
                {
                    this.GetTCNKP();
                }

                // The control is added to the form before its lookup properties are set and before
                // it is filled from data.
                this.AddControl(this.ucDutoanNganSachKiemLTM_Moi);

                // Pressing F9 in this box runs kpFunc against the named catalogue form. openForm
                // is assigned only to the DTPN and KHOBAC boxes; the CTMT and TCNKP boxes get only
                // the key-press search.
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.FormName = "frmDM_DTPN";
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent) ;

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.FormName = "frmDM_CTMT" ;
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent) ;

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.FormName = "frmDM_DTPN";
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.FormName = "frmDM_DTPN";
                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.FormName = "frmDM_DTPN";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);




                // A row in the detail table means an existing voucher is being edited, so the
                // fields come from that row. Otherwise htbParam supplies defaults for a new
                // voucher.
                if (this.dtCTKT.Rows.Count > 0)
                {
                    // iValue stays 0 when NGANSACH is DBNull or cannot be parsed, because the
                    // empty catch swallows the error. For example, "2" gives 2 and "abc" gives 0,
                    // and that value then drives which radio button SetNganSach selects.
                    int iValue = 0;
                    if (this.dtCTKT.Rows[0]["NGANSACH"] != System.DBNull.Value)
                    {
                        try
                        {
                            iValue = int.Parse(this.dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    this.SetNganSach(this.ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen, iValue);

                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text  = this.dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text = this.dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    // The unit code and name start from htbParam, and GetDonViMaSo may overwrite
                    // either one through its ref parameters before they are shown.
                    string strMASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();
                    string strTEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    GetDonViMaSo(ref strMASO_DV_SDNS, ref strTEN_DONVI);

                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text = strTEN_DONVI;
                    this.ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text = strMASO_DV_SDNS;

                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC.Text = this.dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text = this.dtCTKT.Rows[0]["MA_KHOBAC_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text = this.dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text = this.dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text = this.dtCTKT.Rows[0]["SO_CMT_K"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text = this.dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
                    // The row's MA_DTPN column, not a _K column, fills the individual-payee box.
                    // Likewise, MA_KHOBAC fills both txtMA_KHOBAC and txtMAKHOBAC.
                    this.ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.Text = this.dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.Text = this.dtCTKT.Rows[0]["MA_KHOBAC"].ToString();

                    // DBNull has to be tested before the cast, because unboxing DBNull.Value to
                    // DateTime throws InvalidCastException. A null date is shown as a blank text
                    // instead.
                    if (this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"] == System.DBNull.Value)
                    {
                        this.ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Text = "";
                    }
                    else
                    {
                        this.ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (System.DateTime)this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"];
                    }

                    if (this.dtCTKT.Rows[0]["NGAY_KY"] == System.DBNull.Value)
                    {
                        this.ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        this.ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Date_DatabaseType = (System.DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
                    }
                }
                else
                {
                    // This is a new voucher. The payer side is filled from the htbParam defaults,
                    // and the account number comes from the TK_NGANSACH_KB key rather than from a
                    // SO_TAIKHOAN column.
                    string strMASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();
                    string strTEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    GetDonViMaSo(ref strMASO_DV_SDNS, ref strTEN_DONVI);

                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text = strTEN_DONVI;
                    this.ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text = strMASO_DV_SDNS;

                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text = this.htbParam["MA_DIABAN_HC"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text = this.htbParam["MA_CTMT"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = this.htbParam["TEN_CTMT"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC.Text = this.htbParam["MA_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = this.htbParam["TK_NGANSACH_KB"].ToString();
                    this.ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text = this.htbParam["TEN_KHOBAC"].ToString();

                    // Both dates start blank, so the user must enter them for a new voucher.
                    this.ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Text = "";
                    this.ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Text ="";
                    
                    // The receiving DTPN box gets its default through FillDTPN_K_TheoDefault. The
                    // other receiving-side fields are left as the control created them.
                    this.FillDTPN_K_TheoDefault(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K);

                }

            }
            else
            {
                // The cached control is re-added without being refilled, so it keeps whatever the
                // user last entered on it.
                this.AddControl(ucDutoanNganSachKiemLTM_Moi);
            }


            // Focus goes to the treasury code box in both branches, so data entry starts there.
            this.ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.Focus();
        }

        /// <summary>
        /// Shows the accounting-voucher panel with the description area hidden. It follows the same
        /// create-once, fill-from-row-or-defaults pattern as the budget-estimate panel, but with a
        /// single DTPN lookup box.
        /// </summary>
        private void ShowPhieuKeToan()
        {
            this.showDiengiai(false);
            this.m_MaPhieu = this.m_StructMaPhieu.PhieuKeToan;
            this.dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (this.ucPhieuKeToan == null)
            {
                // The handlers below are subscribed only here, on first creation, for the same
                // reason as in the budget-estimate panel: subscribing again would make them fire
                // repeatedly.
                this.ucPhieuKeToan = new ucInBX_PhieuKeToan();

                this.ucPhieuKeToan.txtMA_DTPN.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucPhieuKeToan.txtMA_DTPN.GotFocus += new System.EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucPhieuKeToan.txtMA_DTPN.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                this.ucPhieuKeToan.txtMA_DTPN.LostFocus += new System.EventHandler(this.txtMA_DTPN_LostFocus);

                // Here the control is added before the total is written. The budget-estimate panel
                // instead writes its total first and adds the control afterwards.
                this.AddControl(ucPhieuKeToan);
                this.ucPhieuKeToan.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");

                // F9 in the DTPN box opens frmDM_DTPN through kpFunc. A double-click goes through
                // txtMA_DTPN_MouseDoubleClick, which was subscribed above.
                this.ucPhieuKeToan.txtMA_DTPN.FormName = "frmDM_DTPN";
                this.ucPhieuKeToan.txtMA_DTPN.keyNameOpenForm = "F9";
                this.ucPhieuKeToan.txtMA_DTPN.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucPhieuKeToan.txtMA_DTPN.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

                // An existing voucher fills its fields from the first detail row. A new voucher
                // gets blanks and a default DTPN.
                if (this.dtCTKT.Rows.Count > 0)
                {
                    this.ucPhieuKeToan.txtMA_DTPN.Text = this.dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    this.ucPhieuKeToan.txtHO_TEN.Text  = this.dtCTKT.Rows[0]["HO_TEN"].ToString();
                    this.ucPhieuKeToan.txtDIA_CHI.Text =this.dtCTKT.Rows[0]["DIA_CHI"].ToString();
                    this.ucPhieuKeToan.txtCHUNGTUGOC.Text  = this.dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
                    // A stored attachment count of "0" is shown as an empty box rather than zero.
                    // For example, "0" is shown as "" and "3" is shown as "3".
                    this.ucPhieuKeToan.txtKEM_THEO.Text = this.dtCTKT.Rows[0]["KEM_THEO"].ToString() == "0" ? "" : this.dtCTKT.Rows[0]["KEM_THEO"].ToString();
                    this.ucPhieuKeToan.txtMA_DTPN.Text = this.dtCTKT.Rows[0]["MA_DTPN"].ToString();

                    // The DBNull test guards the DateTime cast, the same as for the signing date
                    // in the budget-estimate panel.
                    if (this.dtCTKT.Rows[0]["NGAY_KY"] == System.DBNull.Value)
                    {
                        this.ucPhieuKeToan.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        this.ucPhieuKeToan.dtNGAYKY.Date_DatabaseType = (System.DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
                    }

                }
                else
                {
                    // A new voucher starts with no attachment count and no signing date.
                    // FillDTPN_K_TheoDefault then supplies the DTPN code.
                    this.ucPhieuKeToan.txtKEM_THEO.Text = "" ;
                    this.ucPhieuKeToan.dtNGAYKY.Text = "" ;
                    this.FillDTPN_K_TheoDefault(ucPhieuKeToan.txtMA_DTPN);
                }

            }
            else
            {
                // On repeat calls the detail table is fetched again here, but the cached control
                // is only re-added and not refilled from it.
                this.dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
                this.AddControl(ucPhieuKeToan);

            }

            // Focus is placed on the DTPN box after either path, so entry starts with the payee
            // code.
            this.ucPhieuKeToan.txtMA_DTPN.Focus();
        }
    }
}
