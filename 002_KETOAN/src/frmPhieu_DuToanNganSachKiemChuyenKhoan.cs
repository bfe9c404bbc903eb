/*
 * Two ways of showing the same budget-estimate transfer voucher inside the shared voucher form, an
 * older panel layout and a newer one, and both give m_MaPhieu the same voucher code. Each method
 * reloads dtCTKT for the current CTKT_ID, then creates its user control only on the first call. At
 * creation it wires the form-level code-box handlers to the control and fills the fields. If
 * dtCTKT has rows, the fields come from the first row; otherwise defaults come from htbParam and a
 * default receiver code is filled in. On later calls the cached control is only added again, and
 * this code does not refill its fields. The newer method also sets up F9 lookups and always ends
 * by focusing the receiver code box.
 */
namespace KETOAN
{
    using IFS2008_Controls;
    using System;
    using System.Windows.Forms;

    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Shows the older panel. The control is kept in ucDutoanNganSachKiemChuyenKhoan, so
        /// everything inside the null check (handler wiring, total and field filling) runs once per
        /// form instance, not once per call.
        /// </summary>
        private void ShowDuToanNganSachKiemChuyenKhoan()
        {
            this.showDiengiai(true);
            this.m_MaPhieu = this.m_StructMaPhieu.DutoanngansachKiemChuyenkhoan;
            // dtCTKT is reloaded on every call, even when the control already exists, but only the
            // creation branch below reads it. On a second call the freshly loaded rows are not
            // copied into the panel here.
            this.dtCTKT = this.GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (this.ucDutoanNganSachKiemChuyenKhoan == null)
            {
                this.ucDutoanNganSachKiemChuyenKhoan = new UCGiaydutoan_Ngansach_KiemChuyenKhoan();
                // m_tbTCNKP is fetched lazily: GetTCNKP runs only while the field is still null,
                // and both layouts reuse whatever table is cached.
                if (this.m_tbTCNKP == null)
                {
                    this.GetTCNKP();
                }
                this.AddControl(this.ucDutoanNganSachKiemChuyenKhoan);
                // The code boxes share the same three form-level handlers (tab check, got focus,
                // lost focus). Adding a new code box to this panel means subscribing it here in
                // the same way, or it will not take part in that handling.
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                // Only txtMA_DTPN_K and txtMAKHOBAC get the double-click handler. The CTMT and
                // TCNKP boxes get the tab and focus handlers but no double-click.
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                // The total is taken from GetTONGTIEN("SO_TIEN") once, at creation. Because later
                // calls take the else branch, this box is not recomputed here if the detail
                // amounts change.
                this.ucDutoanNganSachKiemChuyenKhoan.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
                this.ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                // A non-empty dtCTKT is treated as an existing voucher, and only Rows[0] is read.
                // Any further rows are ignored by this method.
                if (this.dtCTKT.Rows.Count > 0)
                {
                    // ngaschTem stays 0 when NGANSACH is DBNull or its text is not a valid int,
                    // because the empty catch swallows the parse failure. For example, "2" gives
                    // 2, while "abc" or a value beyond int range gives 0. The result is passed to
                    // SetNganSach with the three radio buttons.
                    int ngaschTem = 0;
                    if (this.dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                    {
                        try
                        {
                            ngaschTem = int.Parse(this.dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    // Even for an existing voucher, the unit name and code come from htbParam, not
                    // from the row. They are passed by ref, so GetDonViMaSo may replace either
                    // value before it reaches the text boxes.
                    string TEN_DONVI_ = this.htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS_ = this.htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS_, ref TEN_DONVI_);
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text = TEN_DONVI_;
                    this.ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text = MASO_DV_SDNS_;
                    this.SetNganSach(this.ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong, this.ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho, this.ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen, ngaschTem);
                    // Each column is copied through ToString, so a DBNull value shows as an empty
                    // string. A column name missing from dtCTKT makes the indexer throw, so the
                    // query behind GetCTKT must return every name used below.
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text = this.dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text = this.dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.Text = this.dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text = this.dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_DV_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    // The older panel has only one treasury code box, filled from MA_KHOBAC.
                    // Unlike the newer layout, there is no MA_KHOBAC_K field here.
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.Text = this.dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                }
                else
                {
                    // No saved row, so the payer side is filled from htbParam; the account number
                    // comes from the TK_NGANSACH_KB key. The budget radios and TCNKP boxes are not
                    // set in this branch. Of the receiver side, only the code box is filled, by
                    // FillDTPN_K_TheoDefault.
                    string TEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text = TEN_DONVI;
                    this.ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text = this.htbParam["MA_DIABAN_HC"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = this.htbParam["TEN_CTMT"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text = this.htbParam["MA_CTMT"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = this.htbParam["TK_NGANSACH_KB"].ToString();
                    this.ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = this.htbParam["TEN_KHOBAC"].ToString();
                    this.FillDTPN_K_TheoDefault(this.ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K);
                }
            }
            else
            {
                // Cached panel path: the control is added back as it is, with no field refill and
                // no new handler subscriptions, so handlers are never attached twice.
                this.AddControl(this.ucDutoanNganSachKiemChuyenKhoan);
            }
        }

        /// <summary>
        /// Shows the newer panel, with the same voucher code and the same lazy-creation pattern as
        /// the older method. The newer panel is cached separately in ucDutoanNganSachKiemCK_CT_Moi
        /// and adds personal identity and date fields for the receiver.
        /// </summary>
        private void ShowDuToanNganSachKiemChuyenKhoan_MauMoi()
        {
            this.showDiengiai(true);
            this.m_MaPhieu = this.m_StructMaPhieu.DutoanngansachKiemChuyenkhoan;
            this.dtCTKT = this.GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (this.ucDutoanNganSachKiemCK_CT_Moi == null)
            {
                this.ucDutoanNganSachKiemCK_CT_Moi = new UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi();
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                // txtSO_CMT_K and txMA_DTPN_K_CANHAN share the OnKeyPress_SOCMT key handler.
                // txMA_DTPN_K_CANHAN gets the tab and double-click handlers but no got-focus or
                // lost-focus handler.
                this.ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.KeyPress += new KeyPressEventHandler(this.OnKeyPress_SOCMT);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.CheckOnkeyTabSender += new CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.KeyPress += new KeyPressEventHandler(this.OnKeyPress_SOCMT);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                if (this.m_tbTCNKP == null)
                {
                    this.GetTCNKP();
                }
                // In this layout the total is set and the control is added before the F9 lookup
                // settings are assigned, which is the reverse of where AddControl sits in the
                // older method.
                this.ucDutoanNganSachKiemCK_CT_Moi.txtTongTien.Text = this.GetTONGTIEN("SO_TIEN");
                this.AddControl(this.ucDutoanNganSachKiemCK_CT_Moi);
                // Each code box gets a lookup form name, the F9 key and OpenFrmSearchForTextOpent
                // as its key-press function. Only the two DTPN boxes also get the
                // OpenFrmDMByTextOpent openForm delegate; the CTMT and TCNKP boxes are given none.
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.FormName = "frmDM_DTPN";
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.kpFunc = new IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.openForm = new IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.kpFunc = new IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.kpFunc = new IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.kpFunc = new IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.FormName = "frmDM_DTPN";
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.keyNameOpenForm = "F9";
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.kpFunc = new IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.openForm = new IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);
                // Same first-row rule as the older layout: only Rows[0] of dtCTKT is used, and
                // NGANSACH falls back to 0 when it is null or unparsable.
                if (this.dtCTKT.Rows.Count > 0)
                {
                    int ngaschTem = 0;
                    if (this.dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                    {
                        try
                        {
                            ngaschTem = int.Parse(this.dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    this.SetNganSach(this.ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong, this.ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho, this.ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen, ngaschTem);
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text = this.dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text = this.dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    // The unit name and code again come from htbParam through GetDonViMaSo rather
                    // than from the saved row, in both branches of this method.
                    string TEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text = TEN_DONVI;
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text = this.dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    // This layout has separate treasury codes for the payer (MA_KHOBAC) and the
                    // receiver (MA_KHOBAC_K).
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text = this.dtCTKT.Rows[0]["MA_KHOBAC_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.Text = this.dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text = this.dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    // The receiver's personal fields (name, ID number, issuing place) are plain
                    // ToString copies, so DBNull values show as empty text.
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text = this.dtCTKT.Rows[0]["SO_CMT_K"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text = this.dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
                    // The date columns are checked for DBNull first, and a null value clears the
                    // box's text. Any other value is cast directly to DateTime, so the column must
                    // hold a DateTime; a string there would throw InvalidCastException.
                    if (this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"] == DBNull.Value)
                    {
                        this.ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Text = "";
                    }
                    else
                    {
                        this.ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAYCAP_CMT_K"];
                    }
                    if (this.dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                    {
                        this.ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        this.ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
                    }
                }
                else
                {
                    // A new voucher takes its payer defaults from htbParam, including MA_KHOBAC
                    // and TK_NGANSACH_KB. The two date boxes are cleared explicitly, and only the
                    // receiver code gets a default value.
                    string TEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text = TEN_DONVI;
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text = this.htbParam["MA_DIABAN_HC"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text = this.htbParam["MA_CTMT"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text = this.htbParam["TEN_CTMT"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text = this.htbParam["MA_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text = this.htbParam["TK_NGANSACH_KB"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text = this.htbParam["TEN_KHOBAC"].ToString();
                    this.ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Text = "";
                    this.ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Text = "";
                    this.FillDTPN_K_TheoDefault(this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K);
                }
            }
            else
            {
                // The cached panel is added back unchanged. Execution then falls through to the
                // Focus call, which runs on both the first and later calls.
                this.AddControl(this.ucDutoanNganSachKiemCK_CT_Moi);
            }
            // Focus is requested after AddControl in both paths, so it targets a control that has
            // already been added to the form.
            this.ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.Focus();
        }
    }
}
