/*
 * Builds and shows the input panel on the frmPhieu form for the active slip type: PhieuChi or
 * PhieuThu through the shared UCPhieuThuChi control, or Rutvondautu through
 * ucInBX_GiayRutVonDauTu. Each Show method sets m_MaPhieu and reloads dtCTKT from GetCTKT for
 * frmCNCT_KT.CTKT_ID. It creates its user control only on the first call. That first call wires
 * lookup events, sets the total from GetTONGTIEN, and fills fields from the first dtCTKT row, or
 * clears them and applies defaults when no row exists. Later calls only pass the cached control to
 * AddControl again, and focus ends on the panel's main code box.
 */
using System;
using System.Windows.Forms;
using IFS2008_DataAccess;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        #region Show
        /// <summary>
        /// Show phiếu thu chi
        /// </summary>
        private void ShowPhieuThuChi()
        {
            // The slip panel calls showDiengiai with false and the Rutvondautu panel with true, so
            // this call must stay in each Show method.
            showDiengiai(false);
            // Both Visible and Checked must be true to take the PhieuChi path, so a hidden or
            // unchecked rdoPhieuChi falls through to PhieuThu.
            if (((RadioButton)rdoPhieuChi).Visible &&
                ((RadioButton)rdoPhieuChi).Checked)
            {
                // m_MaPhieu is set on every call, including when the control is already cached, so
                // it always matches the branch just taken.
                m_MaPhieu = m_StructMaPhieu.PhieuChi;
                // dtCTKT is refreshed on every call, but it is only read inside the creation block
                // below, so a cached panel keeps the values it was first given.
                dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
                // ucPhieuChi and ucPhieuThu are separate instances of UCPhieuThuChi, so switching
                // between them keeps each panel's own edits.
                if (ucPhieuChi == null)
                {
                    ucPhieuChi = new UCPhieuThuChi();
                    // Handlers are attached only while the control is being created, so each is
                    // attached exactly once. Moving them outside this block would add another copy
                    // on every show.
                    ucPhieuChi.txtMA_DTPN_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                    ((TextBox)ucPhieuChi.txtMA_DTPN_K).MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                    ((TextBox)ucPhieuChi.txtMA_DTPN_K).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                    ((TextBox)ucPhieuChi.txtMA_DTPN_K).LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                    // Both slip controls send ChangPageSizeEventArgs to the same
                    // ucPhieuThuChi_ChangPageSizeEventArgs handler.
                    ucPhieuChi.ChangPageSizeEventArgs += new UCPhieuThuChi.ChangPageSizeEventHandler(ucPhieuThuChi_ChangPageSizeEventArgs);
                    // In this branch the KEM_THEO_K KeyPress handler is wired after AddControl,
                    // while the PhieuThu branch wires it before.
                    AddControl(ucPhieuChi);
                    ((TextBox)ucPhieuChi.txtKEM_THEO_K).KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                    // htbParam must hold "IsLaNgoaiTe" as text bool.Parse accepts, such as "True"
                    // or "false". A missing key makes ToString throw NullReferenceException, and
                    // any other text throws FormatException. When the flag is true the total comes
                    // from GetTONGTIEN("NGOAI_TE"), otherwise from "SO_TIEN".
                    if (bool.Parse((htbParam["IsLaNgoaiTe"].ToString())))
                    {
                        ((Control)ucPhieuChi.txtTongTien).Text = GetTONGTIEN("NGOAI_TE");
                    }
                    else ((Control)ucPhieuChi.txtTongTien).Text = GetTONGTIEN("SO_TIEN");

                    // This makes txtMA_DTPN_K a lookup box bound to frmDM_DTPN on F9, with kpFunc
                    // used for search and openForm used to open the list.
                    ucPhieuChi.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                    ucPhieuChi.txtMA_DTPN_K.keyNameOpenForm = "F9";
                    ucPhieuChi.txtMA_DTPN_K.kpFunc = OpenFrmSearchForTextOpent;
                    ucPhieuChi.txtMA_DTPN_K.openForm = OpenFrmDMByTextOpent;

                    // Only row 0 is read. A stored KEM_THEO_K of "0" is shown as blank, while "3"
                    // is shown as "3". A null or empty table goes to the else branch instead.
                    if (dtCTKT != null && dtCTKT.Rows.Count > 0)
                    {
                        ((TextBox)ucPhieuChi.txtHO_TEN_K).Text = dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                        ((TextBox)ucPhieuChi.txtDIA_CHI_K).Text = dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                        ((TextBox)ucPhieuChi.txtCHUNGTUGOC_K).Text = dtCTKT.Rows[0]["CHUNGTUGOC_K"].ToString();
                        ((TextBox)ucPhieuChi.txtKEM_THEO_K).Text = (dtCTKT.Rows[0]["KEM_THEO_K"].ToString() == "0" ? "" : dtCTKT.Rows[0]["KEM_THEO_K"].ToString());
                        ((TextBox)ucPhieuChi.txtQUYEN_SO_K).Text = dtCTKT.Rows[0]["QUYEN_SO_K"].ToString();
                        ((TextBox)ucPhieuChi.txtMA_DTPN_K).Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                        ((TextBox)ucPhieuChi.txtTENBOPHAN).Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();

                        // A DBNull NGAY_KY clears the picker. Any other value is cast straight to
                        // DateTime, which throws InvalidCastException if the column holds another
                        // type.
                        if (dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                            ((IFS2008_DateTimePicker)ucPhieuChi.dtNGAYKY).Text = "";
                        else((IFS2008_DateTimePicker)ucPhieuChi.dtNGAYKY).Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                    else
                    {
                        ((TextBox)ucPhieuChi.txtKEM_THEO_K).Text = "";
                        ((TextBox)ucPhieuChi.txtQUYEN_SO_K).Text = "";
                        ((IFS2008_DateTimePicker)ucPhieuChi.dtNGAYKY).Text = "";

                        // With no saved row, only KEM_THEO_K, QUYEN_SO_K and NGAY_KY are cleared.
                        // Name, address and the other text boxes keep what the control already
                        // holds, and the code box gets its default from FillDTPN_K_TheoDefault.
                        FillDTPN_K_TheoDefault(ucPhieuChi.txtMA_DTPN_K);
                    }
                }
                else
                {
                    // A cached control is only added again, without reloading its fields from the
                    // fresh dtCTKT.
                    AddControl(ucPhieuChi);
                }

                ((TextBox)ucPhieuChi.txtMA_DTPN_K).Focus();
            }
            else
            {
                // This branch mirrors the PhieuChi branch step by step on its own instance, so any
                // change to one must be repeated in the other.
                m_MaPhieu = m_StructMaPhieu.PhieuThu;
                // As in the other branch, this reload only takes effect when ucPhieuThu is still
                // null.
                dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
                // Creation and wiring happen once per form instance for ucPhieuThu.
                if (ucPhieuThu == null)
                {
                    ucPhieuThu = new UCPhieuThuChi();
                    // The tab check, KeyPress, double-click and focus handlers are the same shared
                    // methods used by the PhieuChi panel.
                    ucPhieuThu.txtMA_DTPN_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                    ((TextBox)ucPhieuThu.txtKEM_THEO_K).KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                    ((TextBox)ucPhieuThu.txtMA_DTPN_K).MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                    ((TextBox)ucPhieuThu.txtMA_DTPN_K).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                    ((TextBox)ucPhieuThu.txtMA_DTPN_K).LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                    // The page-size event reaches the same handler as the PhieuChi control's
                    // event.
                    ucPhieuThu.ChangPageSizeEventArgs += new UCPhieuThuChi.ChangPageSizeEventHandler(ucPhieuThuChi_ChangPageSizeEventArgs);
                    AddControl(ucPhieuThu);
                    // The same IsLaNgoaiTe rule applies: true uses the NGOAI_TE total, otherwise
                    // the SO_TIEN total. A missing or unparsable flag throws here as well.
                    if (bool.Parse((htbParam["IsLaNgoaiTe"].ToString())))
                    {
                        ((Control)ucPhieuThu.txtTongTien).Text = GetTONGTIEN("NGOAI_TE");
                    }
                    else ((Control)ucPhieuThu.txtTongTien).Text = GetTONGTIEN("SO_TIEN");

                    // The lookup setup matches the PhieuChi box: frmDM_DTPN on F9.
                    ucPhieuThu.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                    ucPhieuThu.txtMA_DTPN_K.keyNameOpenForm = "F9";
                    ucPhieuThu.txtMA_DTPN_K.kpFunc = OpenFrmSearchForTextOpent;
                    ucPhieuThu.txtMA_DTPN_K.openForm = OpenFrmDMByTextOpent;

                    // Row 0 supplies all fields. A KEM_THEO_K of "0" is shown as blank.
                    if (dtCTKT != null && dtCTKT.Rows.Count > 0)
                    {
                        ((TextBox)ucPhieuThu.txtHO_TEN_K).Text = dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                        ((TextBox)ucPhieuThu.txtDIA_CHI_K).Text = dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                        ((TextBox)ucPhieuThu.txtCHUNGTUGOC_K).Text = dtCTKT.Rows[0]["CHUNGTUGOC_K"].ToString();
                        ((TextBox)ucPhieuThu.txtKEM_THEO_K).Text = (dtCTKT.Rows[0]["KEM_THEO_K"].ToString() == "0" ? "" : dtCTKT.Rows[0]["KEM_THEO_K"].ToString());
                        ((TextBox)ucPhieuThu.txtQUYEN_SO_K).Text = dtCTKT.Rows[0]["QUYEN_SO_K"].ToString();
                        ((TextBox)ucPhieuThu.txtMA_DTPN_K).Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                        ((TextBox)ucPhieuThu.txtTENBOPHAN).Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();

                        // NGAY_KY follows the same DBNull-or-cast rule as the PhieuChi panel.
                        if (dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                            ((IFS2008_DateTimePicker)ucPhieuThu.dtNGAYKY).Text = "";
                        else ((IFS2008_DateTimePicker)ucPhieuThu.dtNGAYKY).Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                    else
                    {
                        ((TextBox)ucPhieuThu.txtKEM_THEO_K).Text = "";
                        ((TextBox)ucPhieuThu.txtQUYEN_SO_K).Text = "";
                        ((IFS2008_DateTimePicker)ucPhieuThu.dtNGAYKY).Text = "";


                        // A new slip fills the counterpart code from FillDTPN_K_TheoDefault.
                        FillDTPN_K_TheoDefault(ucPhieuThu.txtMA_DTPN_K);
                    }
                }
                else
                {
                    // A cached ucPhieuThu is only added again, with no refresh of its fields.
                    AddControl(ucPhieuThu);
                }
                ((TextBox)ucPhieuThu.txtMA_DTPN_K).Focus();
            }
        }

        /// <summary>
        /// Show Rút vốn Đầu tư
        /// </summary>
        private void ShowRutvondautu()
        {
            // Unlike the slip panel, this panel calls showDiengiai with true.
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.Rutvondautu;
            // dtCTKT is reloaded here too, but it is only used when the control is first created.
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            // ucGiayRutVonDauTu is created once and then reused on later calls.
            if (ucGiayRutVonDauTu == null)
            {
                ucGiayRutVonDauTu = new ucInBX_GiayRutVonDauTu();
                // Here AddControl runs before any handlers are wired or fields filled, unlike the
                // slip panels.
                AddControl(ucGiayRutVonDauTu);
               
                // The project, counterpart and individual code boxes each get the same tab-check,
                // double-click and focus handlers that the slip panels use.
                ucGiayRutVonDauTu.txtMA_DAN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ((TextBox)ucGiayRutVonDauTu.txtMA_DAN).MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                ((TextBox)ucGiayRutVonDauTu.txtMA_DAN).LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                ((TextBox)ucGiayRutVonDauTu.txtMA_DAN).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                // txtMA_DTPN is wired with the same four handlers.
                ucGiayRutVonDauTu.txtMA_DTPN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ((TextBox)ucGiayRutVonDauTu.txtMA_DTPN).MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                ((TextBox)ucGiayRutVonDauTu.txtMA_DTPN).LostFocus+=new EventHandler(txtMA_DTPN_LostFocus);
                ((TextBox)ucGiayRutVonDauTu.txtMA_DTPN).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                // txMA_DTPN_K_CANHAN is wired with the same four handlers.
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ((TextBox)ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN).MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                ((TextBox)ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN).LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                ((TextBox)ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);

                // txtMA_CTMT_K is wired with the same four handlers.
                ucGiayRutVonDauTu.txtMA_CTMT_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ((TextBox)ucGiayRutVonDauTu.txtMA_CTMT_K).MouseDoubleClick += new MouseEventHandler(txtMA_DTPN_MouseDoubleClick);
                ((TextBox)ucGiayRutVonDauTu.txtMA_CTMT_K).LostFocus+=new EventHandler(txtMA_DTPN_LostFocus);
                ((TextBox)ucGiayRutVonDauTu.txtMA_CTMT_K).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);
                // txtMA_TCNKP gets no MouseDoubleClick handler. The total that follows always uses
                // SO_TIEN with no IsLaNgoaiTe check. txtMACAPNS and txtKEHOACHNAM are filled from
                // GetTKchiNS and frmParent.m_strNamBC whether or not a saved row exists.
                ucGiayRutVonDauTu.txtMA_TCNKP.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                ((TextBox)ucGiayRutVonDauTu.txtMA_TCNKP).LostFocus += new EventHandler(txtMA_DTPN_LostFocus);
                ((TextBox)ucGiayRutVonDauTu.txtMA_TCNKP).GotFocus += new EventHandler(txtMA_DTPN_GotFocus);

                ((Control)ucGiayRutVonDauTu.txtTongTien).Text = GetTONGTIEN("SO_TIEN");


                ((TextBox)ucGiayRutVonDauTu.txtMACAPNS).Text = GetTKchiNS();
                ((TextBox)ucGiayRutVonDauTu.txtKEHOACHNAM).Text = frmParent.m_strNamBC;
                ///Create keyPress cho các nút lựa chọn
                ucGiayRutVonDauTu.txtMA_DAN.FormName = "frmDM_DUAN";
                // txtMA_DAN opens frmDM_DUAN on F9.
                ucGiayRutVonDauTu.txtMA_DAN.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_DAN.kpFunc = OpenFrmSearchForTextOpent;
                ucGiayRutVonDauTu.txtMA_DAN.openForm = OpenFrmDMByTextOpent;
                // txtMA_DTPN and txMA_DTPN_K_CANHAN both look up frmDM_DTPN.
                ucGiayRutVonDauTu.txtMA_DTPN.FormName = "frmDM_DTPN";
                ucGiayRutVonDauTu.txtMA_DTPN.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_DTPN.kpFunc = OpenFrmSearchForTextOpent;
                ucGiayRutVonDauTu.txtMA_DTPN.openForm = OpenFrmDMByTextOpent;
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.FormName = "frmDM_DTPN";
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.kpFunc = OpenFrmSearchForTextOpent;
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.openForm = OpenFrmDMByTextOpent;
                // txtMA_CTMT_K and txtMA_TCNKP get only kpFunc and no openForm delegate.
                ucGiayRutVonDauTu.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                ucGiayRutVonDauTu.txtMA_CTMT_K.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_CTMT_K.kpFunc = OpenFrmSearchForTextOpent;
                // txtMA_TCNKP looks up frmDM_TCNKP on F9.
                ucGiayRutVonDauTu.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucGiayRutVonDauTu.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_TCNKP.kpFunc = OpenFrmSearchForTextOpent;


                // Fields come from row 0. txMA_DTPN_K_CANHAN takes column MA_DTPN_K and txtMA_DTPN
                // takes MA_DTPN, so the two code boxes read different columns.
                if (dtCTKT != null && dtCTKT.Rows.Count > 0)
                {
                    ((TextBox)ucGiayRutVonDauTu.txtMA_DAN).Text = dtCTKT.Rows[0]["MA_DAN"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTAIVANBANSO).Text = dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtDIA_CHI_DV).Text = dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtHO_TEN).Text = dtCTKT.Rows[0]["HO_TEN"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtMA_CTMT_K).Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtMA_DIABAN_HC_K).Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtMASO_DV_SDNS).Text = dtCTKT.Rows[0]["MASO_DV_SDNS"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtMASO_DV_SDNS_K).Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    // A null NGAYHOPDONG clears the contract-date picker instead of casting
                    // DBNull.
                    if (dtCTKT.Rows[0]["NGAYHOPDONG"] != System.DBNull.Value)
                    {
                        ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.txtNGAYHOPDONG).Date_DatabaseType =(DateTime) dtCTKT.Rows[0]["NGAYHOPDONG"];
                    }
                    else
                    {
                        ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.txtNGAYHOPDONG).Text="";
                    }
                    ((TextBox)ucGiayRutVonDauTu.txtNOICAP_CMT).Text = dtCTKT.Rows[0]["NOICAP_CMT"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtSO_CMT).Text = dtCTKT.Rows[0]["SO_CMT"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtSO_TAIKHOAN).Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtSO_TAIKHOAN_K).Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTEN_CTMT_K).Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTEN_DONVI).Text = dtCTKT.Rows[0]["TEN_DONVI"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtCHUDAUTU).Text = dtCTKT.Rows[0]["CHUDAUTU"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTEN_KHOBAC).Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTEN_KHOBAC_K).Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTENDUAN).Text = dtCTKT.Rows[0]["TENDUAN"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTHUOCNGUONVONDAUTU).Text = dtCTKT.Rows[0]["THUOCNGUONVONDAUTU"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN).Text=dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtMA_DTPN).Text=dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    // A DBNull NGAYCAP_CMT clears its picker. Any other value is cast to DateTime.
                    if (dtCTKT.Rows[0]["NGAYCAP_CMT"] == DBNull.Value)
                        ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.dtNGAYCAP_CMT).Text = "";
                    else ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.dtNGAYCAP_CMT).Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT"];
                    ((TextBox)ucGiayRutVonDauTu.txtMA_TCNKP).Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ((TextBox)ucGiayRutVonDauTu.txtTEN_TCNKP).Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    // Only a non-null NGAY_KY reaches the assignment; DBNull clears the picker
                    // instead.
                    if (dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                    {
                        // The empty catch swallows any exception from the cast or the
                        // Date_DatabaseType setter, leaving the picker with whatever it held
                        // before.
                        try
                        {
                            ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.dtNGAYKY).Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                        }
                        catch { }
                    }
                    else ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.dtNGAYKY).Text = "";
                }
                else
                {
                    ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.dtNGAYCAP_CMT).Text = "";
                    ((TextBox)ucGiayRutVonDauTu.txtSO_CMT).Text = "";
                    ((TextBox)ucGiayRutVonDauTu.txtSO_TAIKHOAN).Text = "";
                    ((TextBox)ucGiayRutVonDauTu.txtSO_TAIKHOAN_K).Text = "";
                    ((TextBox)ucGiayRutVonDauTu.txtTAIVANBANSO).Text = "";
                    ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.txtNGAYHOPDONG).Text = "";
                    ((IFS2008_DateTimePicker)ucGiayRutVonDauTu.dtNGAYKY).Text = "";
                    // With no saved row, txtMA_DTPN gets its default from FillDTPN_K_TheoDefault,
                    // while txMA_DTPN_K_CANHAN receives no default.
                    FillDTPN_K_TheoDefault(ucGiayRutVonDauTu.txtMA_DTPN);
                    // The project code is defaulted from FillMADUAN_TheoDefault.
                    FillMADUAN_TheoDefault(ucGiayRutVonDauTu.txtMA_DAN);
                }
            }
            else
            {
                // A cached panel is only added again. Its fields are not refreshed from dtCTKT,
                // and focus still moves to txtMA_DAN.
                AddControl(ucGiayRutVonDauTu);
            }
            ((TextBox)ucGiayRutVonDauTu.txtMA_DAN).Focus();
        }
        #endregion
    }
}
