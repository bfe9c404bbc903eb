/*
 * Shows one of three voucher input controls inside frmPhieu and fills it either from a saved
 * record or from defaults. Each Show method sets m_MaPhieu and reloads dtCTKT through GetCTKT
 * using frmCNCT_KT.CTKT_ID. On the first call it builds its cached control, wires the code text
 * boxes to the form's shared tab, focus, double-click and F9 lookup handlers, and fills the
 * fields. It reads row 0 of dtCTKT when that table has rows, and otherwise uses htbParam values
 * and the FillDTPN_K_TheoDefault / FillMADUAN_TheoDefault helpers. Later calls only pass the
 * cached control to AddControl again, so its wiring and field values are not redone.
 */
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Prepares and shows ucRutTienMat with the description area hidden. The whole setup and
        /// fill block runs once per form instance. Later calls re-add the same control, so values
        /// the user already typed stay in it.
        /// </summary>
        private void ShowRutTienMat()
        {
            showDiengiai(false);
            this.m_MaPhieu = this.m_StructMaPhieu.RutTienMat;
            // dtCTKT is reloaded on every call, even when the control already exists. The shared
            // field is replaced each time, but on later calls nothing in this method copies the
            // new rows into the boxes.
            this.dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            // The null test is what limits handler wiring to one time. If this check were removed,
            // each call would subscribe the same handlers again and build a new control.
            if (ucRutTienMat == null)
            {
                ucRutTienMat = new UCGiayRutTienMat();
                // Code boxes share the form's handlers, so tab validation, focus colouring and
                // double-click lookup behave the same as on the other vouchers.
                ucRutTienMat.txtMA_DTPN_K.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                ucRutTienMat.txtMA_CTMT.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;

                ucRutTienMat.txtMA_DTPN_K.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                ucRutTienMat.txtMA_DTPN_K.GotFocus += txtMA_DTPN_GotFocus;
                ucRutTienMat.txtMA_CTMT.GotFocus += txtMA_DTPN_GotFocus;
                ucRutTienMat.txtMA_CTMT.GotFocus += txtMA_DTPN_GotFocus;
                ucRutTienMat.txtMA_DTPN_K.LostFocus += txtMA_DTPN_LostFocus;
                ucRutTienMat.txtMA_CTMT.LostFocus += txtMA_DTPN_LostFocus;
                ucRutTienMat.txtMA_CTMT.LostFocus += txtMA_DTPN_LostFocus;

                this.AddControl(this.ucRutTienMat);

                // The total comes from GetTONGTIEN over the SO_TIEN column and is set only when
                // the control is created. A later call to this method does not refresh it.
                this.ucRutTienMat.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                 ucRutTienMat.txtMAKHOBAC.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                 ucRutTienMat.txtMAKHOBAC.GotFocus += txtMA_DTPN_GotFocus;
                ucRutTienMat.txtMAKHOBAC.LostFocus += txtMA_DTPN_LostFocus;
                ucRutTienMat.txtMAKHOBAC.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;

                // Each lookup box gets a catalogue form name, F9 as the key that opens it, and the
                // form's search and open delegates. Pressing F9 or running the lookup then goes
                // through OpenFrmSearchForTextOpent or OpenFrmDMByTextOpent with that form name.
                this.ucRutTienMat.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                this.ucRutTienMat.txtMA_DTPN_K.keyNameOpenForm = "F9";
                this.ucRutTienMat.txtMA_DTPN_K.kpFunc = this.OpenFrmSearchForTextOpent;
                this.ucRutTienMat.txtMA_DTPN_K.openForm = this.OpenFrmDMByTextOpent;
                this.ucRutTienMat.txtMA_CTMT.FormName = "frmDM_CTMT";
                this.ucRutTienMat.txtMA_CTMT.keyNameOpenForm = "F9";
                this.ucRutTienMat.txtMA_CTMT.kpFunc = this.OpenFrmSearchForTextOpent;
                this.ucRutTienMat.txtMA_CTMT.openForm = this.OpenFrmDMByTextOpent;
                ucRutTienMat.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucRutTienMat.txtMAKHOBAC.keyNameOpenForm = "F9";
                ucRutTienMat.txtMAKHOBAC.kpFunc = this.OpenFrmSearchForTextOpent;
                ucRutTienMat.txtMAKHOBAC.openForm = this.OpenFrmDMByTextOpent;

                // A saved record exists, so every field except the unit name and code is taken
                // from the first row only. Any further rows are ignored.
                if (this.dtCTKT.Rows.Count > 0)
                {
                    // In both branches the unit name and code start from htbParam and pass by ref
                    // through GetDonViMaSo, which may replace them. These two boxes are therefore
                    // never read from dtCTKT.
                    string ten = this.htbParam["TEN_DONVI"].ToString();
                    string maso = this.htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref maso, ref ten);

                    this.ucRutTienMat.txtTEN_DONVI.Text = ten;
                    this.ucRutTienMat.txtMASO_DV_SDNS.Text = maso;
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

                    // A DBNull date blanks the date box. Otherwise the value is cast to DateTime,
                    // and if the cast throws (for example, when the column holds a string), the
                    // empty catch leaves the date control as it was.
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
                        this.ucRutTienMat.dtNGAYCAP_CMT_K.Text = "";
                    this.ucRutTienMat.txtNOICAP_CMT_K.Text = this.dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
                    // Same null-or-cast pattern as the ID issue date, applied to the signing date.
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
                        this.ucRutTienMat.dtNGAYKY.Text = "";
                }
                else
                {
                    // No saved record: the unit, area, account, treasury, programme and address
                    // boxes come from htbParam. The account box reads the TK_NGANSACH_KB key, not
                    // SO_TAIKHOAN. A missing key would make ToString throw on null.
                    string ten = this.htbParam["TEN_DONVI"].ToString();
                    string maso = this.htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref maso, ref ten);

                    this.ucRutTienMat.txtTEN_DONVI.Text = ten;
                    this.ucRutTienMat.txtMASO_DV_SDNS.Text = maso;
                    this.ucRutTienMat.txtMA_DIABAN_HC.Text = this.htbParam["MA_DIABAN_HC"].ToString();
                    this.ucRutTienMat.txtSO_TAIKHOAN.Text = this.htbParam["TK_NGANSACH_KB"].ToString();
                    this.ucRutTienMat.txtTEN_KHOBAC.Text = this.htbParam["TEN_KHOBAC"].ToString();
                    this.ucRutTienMat.txtMA_CTMT.Text = this.htbParam["MA_CTMT"].ToString();
                    this.ucRutTienMat.txtTEN_CTMT.Text = this.htbParam["TEN_CTMT"].ToString();
                    this.ucRutTienMat.txtDIA_CHI_DV.Text = this.htbParam["DIACHI"].ToString();

                    // The ID issue date, ID number and signing date start blank.
                    // FillDTPN_K_TheoDefault then puts its default code into txtMA_DTPN_K.
                    this.ucRutTienMat.dtNGAYCAP_CMT_K.Text = "";
                    this.ucRutTienMat.txtSO_CMT_K.Text = "";
                    this.ucRutTienMat.dtNGAYKY.Text = "";
                    this.FillDTPN_K_TheoDefault(this.ucRutTienMat.txtMA_DTPN_K);
                }

                // This check runs after both fill branches, so it overrides them. If a saved row
                // held an address in DIA_CHI_K and m_blSuDungPhieuMoi is true, the box ends up
                // empty and disabled.
                if (this.m_blSuDungPhieuMoi)
                {
                    this.ucRutTienMat.txtDIA_CHI_K.Enabled = false;
                    this.ucRutTienMat.txtDIA_CHI_K.Text = "";
                }
            }
            else
            {
                // Already built: it is only re-attached, and no fields are reset or refilled.
                this.AddControl(this.ucRutTienMat);
            }
            // Focus goes to the unit address box on every call, whether the control is new or
            // re-added.
            this.ucRutTienMat.txtDIA_CHI_DV.Focus();
        }

        /// <summary>
        /// Prepares and shows m_ucNopTraVDT with the description area visible, unlike the other two
        /// methods. It sets the same m_MaPhieu value as ShowNopTraVDTbangTM. Here AddControl runs
        /// before the handlers are wired. Only the first call builds and fills the control.
        /// </summary>
        private void ShowNopTraVDT()
        {
            showDiengiai(true);
            this.m_MaPhieu = this.m_StructMaPhieu.GiayNopTraVDTBangTienMat;
            this.dtCTKT = this.GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (this.m_ucNopTraVDT == null)
            {
                this.m_ucNopTraVDT = new ucInBX_GiayNopTraVonDauTu();

                this.AddControl(this.m_ucNopTraVDT);
                // Four code boxes (MA_DAN, MA_CTMT_K, MA_DTPN_K, MA_TCNKP) join the shared
                // handlers. txtMA_TCNKP receives tab and focus handlers but no double-click
                // handler.
                this.m_ucNopTraVDT.txtMA_DAN.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                this.m_ucNopTraVDT.txtMA_DAN.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                this.m_ucNopTraVDT.txtMA_DAN.LostFocus += txtMA_DTPN_LostFocus;
                this.m_ucNopTraVDT.txtMA_DAN.GotFocus += txtMA_DTPN_GotFocus;

                this.m_ucNopTraVDT.txtMA_CTMT_K.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                this.m_ucNopTraVDT.txtMA_CTMT_K.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                this.m_ucNopTraVDT.txtMA_CTMT_K.LostFocus += txtMA_DTPN_LostFocus;
                this.m_ucNopTraVDT.txtMA_CTMT_K.GotFocus += txtMA_DTPN_GotFocus;

                this.m_ucNopTraVDT.txtMA_DTPN_K.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                this.m_ucNopTraVDT.txtMA_DTPN_K.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                this.m_ucNopTraVDT.txtMA_DTPN_K.LostFocus += txtMA_DTPN_LostFocus;
                this.m_ucNopTraVDT.txtMA_DTPN_K.GotFocus += txtMA_DTPN_GotFocus;


                m_ucNopTraVDT.txtMA_TCNKP.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                m_ucNopTraVDT.txtMA_TCNKP.LostFocus += txtMA_DTPN_LostFocus;
                m_ucNopTraVDT.txtMA_TCNKP.GotFocus += txtMA_DTPN_GotFocus;

                // The chapter, type and expense codes come from the form's fields on creation in
                // both branches. The saved-row branch below does not set these three boxes, so a
                // saved record never changes them here.
                this.m_ucNopTraVDT.txtMA_CHUONG_K.Text = maCHUONGnoptravondautu;
                m_ucNopTraVDT.txtMA_LOAIKHOAN.Text = maNDKTnoptravondautu;
                this.m_ucNopTraVDT.txtMA_KMCP_K.Text = maNKTnoptravondautu;
                // The total is taken from the SO_TIEN column once, when the control is created.
                this.m_ucNopTraVDT.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");

                // The F9 lookups are set up per box: project catalogue for MA_DAN, programme
                // catalogue for MA_CTMT_K, DTPN catalogue for MA_DTPN_K and TCNKP catalogue for
                // MA_TCNKP. Only MA_DAN and MA_DTPN_K get an openForm delegate.
                this.m_ucNopTraVDT.txtMA_DAN.FormName = "frmDM_DUAN";
                this.m_ucNopTraVDT.txtMA_DAN.keyNameOpenForm = "F9";
                this.m_ucNopTraVDT.txtMA_DAN.kpFunc = this.OpenFrmSearchForTextOpent;
                this.m_ucNopTraVDT.txtMA_DAN.openForm = this.OpenFrmDMByTextOpent;
                this.m_ucNopTraVDT.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                this.m_ucNopTraVDT.txtMA_CTMT_K.keyNameOpenForm = "F9";
                this.m_ucNopTraVDT.txtMA_CTMT_K.kpFunc = this.OpenFrmSearchForTextOpent;
                this.m_ucNopTraVDT.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                this.m_ucNopTraVDT.txtMA_DTPN_K.keyNameOpenForm = "F9";
                this.m_ucNopTraVDT.txtMA_DTPN_K.kpFunc = this.OpenFrmSearchForTextOpent;
                this.m_ucNopTraVDT.txtMA_DTPN_K.openForm = this.OpenFrmDMByTextOpent;
                m_ucNopTraVDT.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                m_ucNopTraVDT.txtMA_TCNKP.keyNameOpenForm = "F9";
                m_ucNopTraVDT.txtMA_TCNKP.kpFunc = this.OpenFrmSearchForTextOpent;
                // This branch also checks dtCTKT for null, so a null table from GetCTKT falls
                // through to the defaults instead of throwing.
                if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
                {
                    this.m_ucNopTraVDT.txtCHUDAUTU.Text = this.dtCTKT.Rows[0]["CHUDAUTU"].ToString();
                    // Some column names differ from the box names. HO_TEN_K fills txtHO_TEN,
                    // SO_CMT_K fills txtSO_CMT, and NOICAP_CMT fills txtNOICAP_CMT. A rename on
                    // either side must keep these pairs.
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
                    // A null issue date blanks the box. A value that fails the DateTime cast is
                    // ignored, and the control keeps its previous date.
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
                        this.m_ucNopTraVDT.dtNGAYCAP_CMT.Text = "";
                    // The TCNKP code and name are loaded together from the same row, so the name
                    // box matches the saved code without a new lookup.
                    m_ucNopTraVDT.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_ucNopTraVDT.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    // The signing date uses the same null-or-cast pattern. A bad value leaves
                    // dtNGAYKY unchanged.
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
                        this.m_ucNopTraVDT.dtNGAYKY.Text = "";
                }
                else
                {
                    // No saved record: the ID, account, document and date boxes start empty. The
                    // plan year comes from frmParent.m_strNamBC and the budget level box from
                    // TKchiNS. The default DTPN code and project code are then filled into their
                    // lookup boxes.
                    this.m_ucNopTraVDT.txtSO_CMT.Text = "";
                    this.m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text = "";
                    this.m_ucNopTraVDT.txtTAIVANBANSO.Text = "";
                    this.m_ucNopTraVDT.dtNGAYCAP_CMT.Text = "";
                    this.m_ucNopTraVDT.txtKEHOACHNAM.Text = frmParent.m_strNamBC;
                    this.m_ucNopTraVDT.txtMACAPNS.Text = this.TKchiNS;
                    this.m_ucNopTraVDT.dtNGAYKY.Text = "";
                    this.FillDTPN_K_TheoDefault(this.m_ucNopTraVDT.txtMA_DTPN_K);
                    FillMADUAN_TheoDefault(this.m_ucNopTraVDT.txtMA_DAN);
                }
            }
            else
            {
                // Re-attach only. Values from the earlier fill or the user's edits remain.
                this.AddControl(this.m_ucNopTraVDT);
            }
            // Focus lands on the project code box after both creation and re-attach.
            this.m_ucNopTraVDT.txtMA_DAN.Focus();
        }
        /// <summary>
        /// Prepares and shows m_ucNopTraVDTBangTM with the description area hidden. It fills a
        /// smaller set of fields than ShowNopTraVDT and does not move focus. As in the other
        /// methods, creation, wiring and filling happen only on the first call.
        /// </summary>
        private void ShowNopTraVDTbangTM()
        {
            showDiengiai(false);
            this.m_MaPhieu = this.m_StructMaPhieu.GiayNopTraVDTBangTienMat;
            this.dtCTKT = this.GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (this.m_ucNopTraVDTBangTM == null)
            {
                this.m_ucNopTraVDTBangTM = new UCGiayNopTraVDTBangTM();

                this.AddControl(this.m_ucNopTraVDTBangTM);
                // MA_DAN, MA_CTMT_K and MA_TCNKP share the form's tab, double-click, focus-lost
                // and focus-gained handlers. In this control, MA_TCNKP also gets the double-click
                // handler.
                this.m_ucNopTraVDTBangTM.txtMA_DAN.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                this.m_ucNopTraVDTBangTM.txtMA_DAN.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                this.m_ucNopTraVDTBangTM.txtMA_DAN.LostFocus += txtMA_DTPN_LostFocus;
                this.m_ucNopTraVDTBangTM.txtMA_DAN.GotFocus += txtMA_DTPN_GotFocus;

                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.LostFocus += txtMA_DTPN_LostFocus;
                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.GotFocus += txtMA_DTPN_GotFocus;

                this.m_ucNopTraVDTBangTM.txtMA_TCNKP.CheckOnkeyTabSender += txtMA_CheckOnkeyTabSender;
                this.m_ucNopTraVDTBangTM.txtMA_TCNKP.MouseDoubleClick += txtMA_DTPN_MouseDoubleClick;
                this.m_ucNopTraVDTBangTM.txtMA_TCNKP.LostFocus += txtMA_DTPN_LostFocus;
                this.m_ucNopTraVDTBangTM.txtMA_TCNKP.GotFocus += txtMA_DTPN_GotFocus;


                // The plan year and document number boxes share the KeyPress handler
                // OnKeyPress_SOCMT, so whatever key filtering it applies to ID numbers also
                // applies to typing in these two boxes.
                m_ucNopTraVDTBangTM.txtKEHOACHNAM.KeyPress += OnKeyPress_SOCMT;
                m_ucNopTraVDTBangTM.txtTAIVANBANSO.KeyPress += OnKeyPress_SOCMT;
                // The total is computed once from the SO_TIEN column at creation time.
                this.m_ucNopTraVDTBangTM.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
                // Only txtMA_DAN receives an openForm delegate. txtMA_CTMT_K and txtMA_TCNKP get
                // the form name, F9 key and search delegate only.
                this.m_ucNopTraVDTBangTM.txtMA_DAN.FormName = "frmDM_DUAN";
                this.m_ucNopTraVDTBangTM.txtMA_DAN.keyNameOpenForm = "F9";
                this.m_ucNopTraVDTBangTM.txtMA_DAN.kpFunc = this.OpenFrmSearchForTextOpent;
                this.m_ucNopTraVDTBangTM.txtMA_DAN.openForm = this.OpenFrmDMByTextOpent;
                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.keyNameOpenForm = "F9";
                this.m_ucNopTraVDTBangTM.txtMA_CTMT_K.kpFunc = this.OpenFrmSearchForTextOpent;
                m_ucNopTraVDTBangTM.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                m_ucNopTraVDTBangTM.txtMA_TCNKP.keyNameOpenForm = "F9";
                m_ucNopTraVDTBangTM.txtMA_TCNKP.kpFunc = this.OpenFrmSearchForTextOpent;
                // A saved record fills the fields from row 0 of dtCTKT, including the TCNKP code
                // with its name. A null table or an empty table takes the default branch instead.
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
                    m_ucNopTraVDTBangTM.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    // A null signing date blanks the box. A failed DateTime cast is swallowed, and
                    // the control keeps its previous value.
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
                        this.m_ucNopTraVDTBangTM.dtNGAYKY.Text = "";
                }
                else
                {
                    // Defaults here only blank the signing date and put the default project code
                    // into txtMA_DAN. Every other box keeps the value the control was created
                    // with.
                    this.m_ucNopTraVDTBangTM.dtNGAYKY.Text = "";
                    this.FillMADUAN_TheoDefault(this.m_ucNopTraVDTBangTM.txtMA_DAN);
                }
            }
            else
            {
                // Re-attach only. Fields are not refreshed from the dtCTKT that was just reloaded.
                this.AddControl(this.m_ucNopTraVDTBangTM);
            }
        }
    }
}
