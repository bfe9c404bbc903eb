/*
 * Builds and shows the entry panels for printing investment-capital withdrawal slips, in a
 * transfer version and a cash version, and payment orders. Each Show method first hides the
 * description area and stores its slip code in m_MaPhieu. It then reloads dtCTKT for the current
 * CTKT_ID and creates its user control only on the first call, caching it in a form field. On that
 * first call it wires the code boxes to the shared lookup handlers and fills the fields from the
 * first record row, or from defaults and htbParam when there is none. Later calls only add the
 * cached control again, so its field values are not refreshed from the newly loaded rows.
 */
using System;
using System.Windows.Forms;
using IFS2008_Util;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace KETOAN
{
    /// <summary>
    /// In phiếu
    /// </summary>
    public partial class frmPhieu : KETOAN.frmCNCT_KT_Parent
    {
        #region .Rút vốn đầu tư

        /// <summary>
        /// Show giấy rút vốn đầu tư - chuyển khoản
        /// </summary>
        void ShowRutvondautuCK_CU()
        {
            // Every Show method in this file calls showDiengiai(false) first, before any slip
            // panel is built or re-added.
            showDiengiai(false);

            // The slip code goes into a form-level field, and each Show method here overwrites it
            // with its own code.
            m_MaPhieu = m_StructMaPhieu.RutvondautuCK;
            // dtCTKT is reloaded on every call, but its rows are copied into the control only
            // inside the creation branch below. A second call for another CTKT_ID therefore keeps
            // the values typed or loaded the first time.
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());

            // The control is built and wired once. The else branch only re-adds the cached
            // instance, so the event handlers are never attached a second time.
            if (m_ucRVDT_CK == null)
            {
                m_ucRVDT_CK = new ucInBX_GiayRutVonDauTu_CK();
                AddControl(m_ucRVDT_CK);

                // The same three handlers serve every code box. MouseDoubleClick and LostFocus
                // pass the box itself as sender, which tells one shared handler which box raised
                // the event.
                m_ucRVDT_CK.txtMA_DAN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_CK.txtMA_DAN.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_CK.txtMA_DAN.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_CK.txtMA_DTPN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_CK.txtMA_DTPN.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_CK.txtMA_DTPN.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_CK.txtMA_CTMT_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_CK.txtMA_CTMT_K.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_CK.txtMA_CTMT_K.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_CK.txtMA_TCNKP.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_CK.txtMA_TCNKP.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_CK.txtMA_TCNKP.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_CK.txtMA_TCNKP.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                // The total is computed by GetTONGTIEN over the SO_TIEN column and set only at
                // creation, so it is not recalculated when the cached control is shown again.
                m_ucRVDT_CK.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                //---------------------------
                m_ucRVDT_CK.txtMA_DAN.FormName = "frmDM_DUAN";
                m_ucRVDT_CK.txtMA_DAN.keyNameOpenForm = "F9";
                m_ucRVDT_CK.txtMA_DAN.kpFunc = this.OpenFrmSearchForTextOpent;
                m_ucRVDT_CK.txtMA_DAN.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                m_ucRVDT_CK.txtMA_DTPN.FormName = "frmDM_DTPN";
                m_ucRVDT_CK.txtMA_DTPN.keyNameOpenForm = "F9";
                m_ucRVDT_CK.txtMA_DTPN.kpFunc = this.OpenFrmSearchForTextOpent;
                m_ucRVDT_CK.txtMA_DTPN.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                m_ucRVDT_CK.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                m_ucRVDT_CK.txtMA_CTMT_K.keyNameOpenForm = "F9";
                m_ucRVDT_CK.txtMA_CTMT_K.kpFunc = this.OpenFrmSearchForTextOpent;

                m_ucRVDT_CK.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                m_ucRVDT_CK.txtMA_TCNKP.keyNameOpenForm = "F9";
                m_ucRVDT_CK.txtMA_TCNKP.kpFunc = this.OpenFrmSearchForTextOpent;

                // Only the first row is read. With no row, the date is cleared and the beneficiary
                // and project codes are filled by the default helpers instead.
                if (dtCTKT != null && dtCTKT.Rows.Count > 0)
                {
                    m_ucRVDT_CK.txtCanCuHDSo.Text = dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
                    m_ucRVDT_CK.txtCHUDAUTU.Text = dtCTKT.Rows[0]["CHUDAUTU"].ToString();
                    m_ucRVDT_CK.txtDIA_CHI_DV.Text = dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();

                    m_ucRVDT_CK.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    m_ucRVDT_CK.txtMA_DAN.Text = dtCTKT.Rows[0]["MA_DAN"].ToString();
                    m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    m_ucRVDT_CK.txtMA_DTPN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    m_ucRVDT_CK.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();

                    // The DBNull test must come before the cast, because unboxing DBNull.Value to
                    // DateTime throws InvalidCastException.
                    if (dtCTKT.Rows[0]["NGAYCANCUTAMUNG"] != DBNull.Value)
                    {
                        m_ucRVDT_CK.txtNgayCANCU.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCANCUTAMUNG"];
                    }
                    else
                    {
                        m_ucRVDT_CK.txtNgayCANCU.Text = "";
                    }

                    m_ucRVDT_CK.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    m_ucRVDT_CK.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    m_ucRVDT_CK.txtTEN_DONVI.Text = dtCTKT.Rows[0]["TEN_DONVI"].ToString();
                    m_ucRVDT_CK.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    m_ucRVDT_CK.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    m_ucRVDT_CK.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    m_ucRVDT_CK.txtTENDUAN.Text = dtCTKT.Rows[0]["TENDUAN"].ToString();
                    m_ucRVDT_CK.txtThuocNVDT.Text = dtCTKT.Rows[0]["THUOCNGUONVONDAUTU"].ToString();
                    // KEHOACHNAM is assigned as text to the plan-date control rather than through
                    // Date_DatabaseType.
                    m_ucRVDT_CK.dtNGAYKEHOACH.Text = dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
                }
                else
                {
                    // With no saved row, the date box is blanked explicitly so it does not show
                    // whatever the control starts with.
                    m_ucRVDT_CK.txtNgayCANCU.Text = "";

                    FillDTPN_K_TheoDefault(m_ucRVDT_CK.txtMA_DTPN);
                    FillMADUAN_TheoDefault(m_ucRVDT_CK.txtMA_DAN);
                }
            }
            else
                AddControl(m_ucRVDT_CK);
        }

        /// <summary>
        /// Show giấy rút vốn đầu tư - tiền mặt
        /// </summary>
        void ShowRutvondautuTM_CU()
        {
            // Follows the same steps as the transfer version. It leaves out the unit address,
            // account, unit name and treasury name, and adds the recipient's name and
            // identity-card fields.
            showDiengiai(false);
            m_MaPhieu = m_StructMaPhieu.RutvondautuTM;
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());

            if (m_ucRVDT_TM == null)
            {
                m_ucRVDT_TM = new ucInBX_GiayRutVonDauTu_TM();
                AddControl(m_ucRVDT_TM);

                m_ucRVDT_TM.txtMA_DAN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_TM.txtMA_DAN.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_TM.txtMA_DAN.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_TM.txtMA_DTPN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_TM.txtMA_DTPN.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_TM.txtMA_DTPN.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_TM.txtMA_CTMT_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_TM.txtMA_CTMT_K.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_TM.txtMA_CTMT_K.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                m_ucRVDT_TM.txtMA_TCNKP.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_ucRVDT_TM.txtMA_TCNKP.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                m_ucRVDT_TM.txtMA_TCNKP.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                // The keypress handler for the identity-card number box is attached only here, so
                // the transfer panel's boxes never receive it.
                m_ucRVDT_TM.txtSO_CMT.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                m_ucRVDT_TM.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                //---------------------------
                m_ucRVDT_TM.txtMA_DAN.FormName = "frmDM_DUAN";
                m_ucRVDT_TM.txtMA_DAN.keyNameOpenForm = "F9";
                m_ucRVDT_TM.txtMA_DAN.kpFunc = this.OpenFrmSearchForTextOpent;
                m_ucRVDT_TM.txtMA_DAN.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                m_ucRVDT_TM.txtMA_DTPN.FormName = "frmDM_DTPN";
                m_ucRVDT_TM.txtMA_DTPN.keyNameOpenForm = "F9";
                m_ucRVDT_TM.txtMA_DTPN.kpFunc = this.OpenFrmSearchForTextOpent;
                m_ucRVDT_TM.txtMA_DTPN.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                m_ucRVDT_TM.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                m_ucRVDT_TM.txtMA_CTMT_K.keyNameOpenForm = "F9";
                m_ucRVDT_TM.txtMA_CTMT_K.kpFunc = this.OpenFrmSearchForTextOpent;

                m_ucRVDT_TM.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                m_ucRVDT_TM.txtMA_TCNKP.keyNameOpenForm = "F9";
                m_ucRVDT_TM.txtMA_TCNKP.kpFunc = this.OpenFrmSearchForTextOpent;

                // Both branches touch the two date boxes. With a row, each date is set or cleared
                // by its own DBNull test, and without one both are blanked.
                if (dtCTKT != null && dtCTKT.Rows.Count > 0)
                {
                    m_ucRVDT_TM.txtCanCuHDSo.Text = dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
                    m_ucRVDT_TM.txtCHUDAUTU.Text = dtCTKT.Rows[0]["CHUDAUTU"].ToString();

                    m_ucRVDT_TM.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    m_ucRVDT_TM.txtMA_DAN.Text = dtCTKT.Rows[0]["MA_DAN"].ToString();
                    m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    m_ucRVDT_TM.txtMA_DTPN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    m_ucRVDT_TM.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();

                    if (dtCTKT.Rows[0]["NGAYCANCUTAMUNG"] != DBNull.Value)
                    {
                        m_ucRVDT_TM.txtNgayCANCU.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCANCUTAMUNG"];
                    }
                    else
                    {
                        m_ucRVDT_TM.txtNgayCANCU.Text = "";
                    }

                    m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    m_ucRVDT_TM.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    m_ucRVDT_TM.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    m_ucRVDT_TM.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    m_ucRVDT_TM.txtTENDUAN.Text = dtCTKT.Rows[0]["TENDUAN"].ToString();
                    m_ucRVDT_TM.txtThuocNVDT.Text = dtCTKT.Rows[0]["THUOCNGUONVONDAUTU"].ToString();
                    m_ucRVDT_TM.dtNGAYKEHOACH.Text = dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
                    m_ucRVDT_TM.txtHO_TEN.Text = dtCTKT.Rows[0]["HO_TEN"].ToString();
                    m_ucRVDT_TM.txtSO_CMT.Text = dtCTKT.Rows[0]["SO_CMT"].ToString();
                    m_ucRVDT_TM.txtNOICAP_CMT.Text = dtCTKT.Rows[0]["NOICAP_CMT"].ToString();

                    // NGAYCAP_CMT gets the same DBNull guard as the basis date, because a null
                    // issue date would otherwise fail the DateTime cast.
                    if (dtCTKT.Rows[0]["NGAYCAP_CMT"] != DBNull.Value)
                    {
                        m_ucRVDT_TM.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT"];
                    }
                    else
                    {
                        m_ucRVDT_TM.dtNGAYCAP_CMT.Text = "";
                    }
                }
                else
                {
                    // The defaults here match the transfer version: only the beneficiary code and
                    // the project code are prefilled.
                    m_ucRVDT_TM.txtNgayCANCU.Text = "";
                    m_ucRVDT_TM.dtNGAYCAP_CMT.Text = "";

                    FillDTPN_K_TheoDefault(m_ucRVDT_TM.txtMA_DTPN);
                    FillMADUAN_TheoDefault(m_ucRVDT_TM.txtMA_DAN);
                }
            }
            else
                AddControl(m_ucRVDT_TM);
        }

        #endregion

        /// <summary>
        /// Shows the payment-order panel. Unlike the withdrawal slips, it takes the unit name and
        /// unit code from htbParam through GetDonViMaSo on both the row and no-row paths, and it
        /// sets focus on the address box each time the panel is shown.
        /// </summary>
        void ShowUyNhiemChi2008()
        {
            showDiengiai(false);

            m_MaPhieu = m_StructMaPhieu.UyNhiemChi;
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());

            if (ucUyNhiemChi2008 == null)
            {
                ucUyNhiemChi2008 = new ucInBX_UyNhiemChi2008();
                // These code boxes also get a GotFocus handler, which the withdrawal-slip boxes
                // above are not given.
                ucUyNhiemChi2008.txtMA_DTPN_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ucUyNhiemChi2008.txtMA_DTPN_K.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                ucUyNhiemChi2008.txtMA_DTPN_K.GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                ucUyNhiemChi2008.txtMA_DTPN_K.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                // The total is taken from SO_TIEN once, when the control is created, just as on
                // the withdrawal slips.
                ucUyNhiemChi2008.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                ucUyNhiemChi2008.txtMAKHOBAC.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ucUyNhiemChi2008.txtMAKHOBAC.GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                ucUyNhiemChi2008.txtMAKHOBAC.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                ucUyNhiemChi2008.txtMAKHOBAC.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);

                // Here the control is added after its event handlers are attached but before the
                // lookup settings and field values are set.
                AddControl(ucUyNhiemChi2008);

                ucUyNhiemChi2008.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                ucUyNhiemChi2008.txtMA_DTPN_K.keyNameOpenForm = "F9";
                ucUyNhiemChi2008.txtMA_DTPN_K.kpFunc = this.OpenFrmSearchForTextOpent;
                ucUyNhiemChi2008.txtMA_DTPN_K.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                // The treasury-code box is given the same catalog form name as the
                // beneficiary-code box.
                ucUyNhiemChi2008.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucUyNhiemChi2008.txtMAKHOBAC.keyNameOpenForm = "F9";
                ucUyNhiemChi2008.txtMAKHOBAC.kpFunc = this.OpenFrmSearchForTextOpent;
                ucUyNhiemChi2008.txtMAKHOBAC.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                // Only the first row is used. With a row, the account, treasury and signing-date
                // fields come from the record, and without one they come from htbParam.
                if (dtCTKT.Rows.Count > 0)
                {
                    ucUyNhiemChi2008.txtDIA_CHI_DV.Text = dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();

                    ucUyNhiemChi2008.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucUyNhiemChi2008.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();

                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                    {
                        try
                        {
                            int Nganh = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch { }
                    }

                    // GetDonViMaSo takes the htbParam name and code by ref. The boxes show
                    // whatever values the two variables hold after that call returns.
                    string tendonvi = htbParam["TEN_DONVI"].ToString();
                    string magq = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref magq, ref tendonvi);

                    this.ucUyNhiemChi2008.txtTEN_DONVI.Text = tendonvi;
                    this.ucUyNhiemChi2008.txtMASO_DV_SDNS.Text = magq;
                    ucUyNhiemChi2008.txtMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text = dtCTKT.Rows[0]["DIA_CHI_DV_K"].ToString();
                    ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucUyNhiemChi2008.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    // The signing date is set only when NGAY_KY is not DBNull; otherwise the box
                    // is cleared, so a null never reaches the DateTime cast.
                    if (dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                        ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    else
                        ucUyNhiemChi2008.dtNGAYKY.Text = "";
                }
                else
                {
                    // The no-row path also fills the unit address from DIACHI and the account from
                    // TK_NGANSACH_KB, then prefills the beneficiary code by default.
                    string tendonvi = htbParam["TEN_DONVI"].ToString();
                    string magq = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref magq, ref tendonvi);
                    this.ucUyNhiemChi2008.txtTEN_DONVI.Text = tendonvi;
                    this.ucUyNhiemChi2008.txtDIA_CHI_DV.Text = htbParam["DIACHI"].ToString();
                    this.ucUyNhiemChi2008.txtMASO_DV_SDNS.Text = magq;

                    ucUyNhiemChi2008.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucUyNhiemChi2008.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    ucUyNhiemChi2008.dtNGAYKY.Text = "";

                    FillDTPN_K_TheoDefault(ucUyNhiemChi2008.txtMA_DTPN_K);
                }
            }
            else
                AddControl(ucUyNhiemChi2008);


            // Runs for both the newly built and the cached control, so the address box gets focus
            // each time the panel is shown.
            ucUyNhiemChi2008.txtDIA_CHI_DV.Focus();
        }
        /// <summary>
        /// Older payment-order panel that uses the same slip code as ShowUyNhiemChi2008. It writes
        /// the unit code into the xtMASO_DV_SDNS box, reads the beneficiary unit name from the row,
        /// and has no address or signing-date handling.
        /// </summary>
        void ShowUyNhiemChi()
        {
            showDiengiai(false);

            m_MaPhieu = m_StructMaPhieu.UyNhiemChi;
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());

            if (ucUyNhiemChi == null)
            {
                ucUyNhiemChi = new ucInBX_UyNhiemChi();
                // The control is not added to the form before it is wired and filled. The single
                // AddControl call after the creation block handles both the new and the cached
                // case.
                ucUyNhiemChi.txtMA_DTPN_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ucUyNhiemChi.txtMA_DTPN_K.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                ucUyNhiemChi.txtMA_DTPN_K.GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                ucUyNhiemChi.txtMA_DTPN_K.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);

                ucUyNhiemChi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                ucUyNhiemChi.txtMAKHOBAC.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ucUyNhiemChi.txtMAKHOBAC.GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                ucUyNhiemChi.txtMAKHOBAC.LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                ucUyNhiemChi.txtMAKHOBAC.MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);


                ucUyNhiemChi.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                ucUyNhiemChi.txtMA_DTPN_K.keyNameOpenForm = "F9";
                ucUyNhiemChi.txtMA_DTPN_K.kpFunc = this.OpenFrmSearchForTextOpent;
                ucUyNhiemChi.txtMA_DTPN_K.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                ucUyNhiemChi.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucUyNhiemChi.txtMAKHOBAC.keyNameOpenForm = "F9";
                ucUyNhiemChi.txtMAKHOBAC.kpFunc = this.OpenFrmSearchForTextOpent;
                ucUyNhiemChi.txtMAKHOBAC.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                // With a row, the unit name and code still come from htbParam through
                // GetDonViMaSo, and only the account, treasury and beneficiary fields come from
                // the record.
                if (dtCTKT.Rows.Count > 0)
                {
                    string tendonvi = htbParam["TEN_DONVI"].ToString();
                    string magq = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref magq, ref tendonvi);

                    this.ucUyNhiemChi.txtTEN_DONVI.Text = tendonvi;
                    this.ucUyNhiemChi.xtMASO_DV_SDNS.Text = magq;

                    ucUyNhiemChi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucUyNhiemChi.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucUyNhiemChi.txtMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucUyNhiemChi.txtTEN_DONVI_K.Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    ucUyNhiemChi.txtDIA_CHI_DV_K.Text = dtCTKT.Rows[0]["DIA_CHI_DV_K"].ToString();
                    ucUyNhiemChi.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucUyNhiemChi.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucUyNhiemChi.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                }
                else
                {
                    // The no-row path sets no beneficiary fields except the default beneficiary
                    // code, and it takes the account and treasury name from htbParam.
                    string tendonvi = htbParam["TEN_DONVI"].ToString();
                    string magq = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref magq, ref tendonvi);
                    this.ucUyNhiemChi.txtTEN_DONVI.Text = tendonvi;

                    ucUyNhiemChi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucUyNhiemChi.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();

                    ucUyNhiemChi.xtMASO_DV_SDNS.Text = magq;

                    FillDTPN_K_TheoDefault(ucUyNhiemChi.txtMA_DTPN_K);
                }
            }

            // Runs on every call, whether the control was just created or came from the cache.
            AddControl(ucUyNhiemChi);
        }
    }
}
