/*
 * Shows the voucher entry panel that matches the voucher type being edited: a payment or receipt
 * slip, a collection receipt or fee receipt, or an investment-capital withdrawal form. Each show
 * method sets m_MaPhieu and reloads dtCTKT from GetCTKT(m_PR_KEY). On the first show it also
 * creates its user control, wires shared handlers onto the code text boxes, attaches the control
 * with AddControl and fills the total. It then sets the F9 lookup forms and fills the fields,
 * either from the first row of dtCTKT or, when there is no row, from defaults. Later shows re-add
 * the cached control instance unchanged, so what the user typed survives switching panels.
 * FillThongTinDTPN_CHUNG copies the common party name and address from
 * _htbThongTinDTPNChungBen_CTKTNN into whichever boxes it is given.
 */
using System;
using IFS2008_Controls;
using IFS2008_DataAccess;
using DANHMUC;
using System.Windows.Forms;
using System.Data.Common;
using System.Net.Mail;
using System.Net.Mime;

namespace KETOAN
{
    public partial class frmPhieuNN : KETOAN.frmCNCT_KT_Parent
    {
        /// <summary>
        /// Picks the payment slip only when rdoPhieuChi is both visible and checked; every other
        /// case, including a hidden but checked rdoPhieuChi, falls through to the receipt slip. The
        /// two slips are separate UCPhieuThuChi instances cached in ucPhieuChi and ucPhieuThu.
        /// </summary>
        private void ShowPhieuThuChi()
        {
            // Ẩn textbox Diễn giải //
            showDiengiai(false);

            if (rdoPhieuChi.Visible && rdoPhieuChi.Checked == true)
            {
                // m_MaPhieu is reassigned on every show, so switching between payment and receipt
                // always leaves it matching the panel on screen.
                m_MaPhieu = m_StructMaPhieu.PhieuChi;
                
                // dtCTKT is reloaded on every show, but its values are copied into the controls
                // only in the creation branch below; a reused control keeps whatever text it
                // already holds.
                dtCTKT = GetCTKT(m_PR_KEY);

                // The control is built lazily: the field stays null until this voucher type is
                // first shown, and the instance is reused after that.
                if (ucPhieuChi == null)
                {
                    ucPhieuChi = new UCPhieuThuChi();

                    // Both lookup code boxes get the form's shared code-box handlers before the
                    // control is attached, so they work as soon as the panel appears.
                    SetEventForTextBoxMa(ucPhieuChi.txtMA_DTPN_K, true, true, true, true, true, true);
                    SetEventForTextBoxMa(ucPhieuChi.txtMA_CTMT, true, true, true, true, true, true);

                    // Page-size changes raised by either slip instance go to the same
                    // ucPhieuThuChi_ChangPageSizeEventArgs handler.
                    ucPhieuChi.ChangPageSizeEventArgs += new KETOAN.UCPhieuThuChi.ChangPageSizeEventHandler(ucPhieuThuChi_ChangPageSizeEventArgs);
                    this.AddControl(ucPhieuChi);
                    
                    // The attachment-count box (txtKEM_THEO_K) gets the OnKeyPress_SOCMT key
                    // filter.
                    ucPhieuChi.txtKEM_THEO_K.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);

                    // htbParam["IsLaNgoaiTe"] must hold text that bool.Parse accepts
                    // ("True"/"False", any case); other text throws FormatException, and a null
                    // entry throws on ToString. When it is true the total comes from the NGOAI_TE
                    // column, otherwise from SO_TIEN.
                    if (bool.Parse(this.htbParam["IsLaNgoaiTe"].ToString()))
                    {
                        ucPhieuChi.txtTongTien.Text = GetTONGTIEN("NGOAI_TE");
                    }
                    else
                    {
                        ucPhieuChi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                    }

                    // Pressing F9 in each code box opens the named catalogue form for picking a
                    // code.
                    ucPhieuChi.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                    ucPhieuChi.txtMA_DTPN_K.keyNameOpenForm = "F9";
                    ucPhieuChi.txtMA_CTMT.FormName = "frmDM_CTMT";
                    ucPhieuChi.txtMA_CTMT.keyNameOpenForm = "F9";

                    // Only the first row of dtCTKT is read; a null or empty table is treated as a
                    // new voucher and goes to the default branch.
                    if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
                    {
                        ucPhieuChi.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                        ucPhieuChi.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                        ucPhieuChi.txtCHUNGTUGOC_K.Text = this.dtCTKT.Rows[0]["CHUNGTUGOC_K"].ToString();
                        // A stored attachment count of "0" is shown as an empty box. For example,
                        // 0 gives "" and 3 gives "3".
                        ucPhieuChi.txtKEM_THEO_K.Text = this.dtCTKT.Rows[0]["KEM_THEO_K"].ToString() == "0" ? "" : this.dtCTKT.Rows[0]["KEM_THEO_K"].ToString();
                        ucPhieuChi.txtQUYEN_SO_K.Text = this.dtCTKT.Rows[0]["QUYEN_SO_K"].ToString();
                        ucPhieuChi.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                        ucPhieuChi.txtTENBOPHAN.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                        ucPhieuChi.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
                        ucPhieuChi.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                        // A DBNull signing date is skipped, leaving the date control at its
                        // initial value; otherwise the value is cast to DateTime.
                        if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                        {
                            ucPhieuChi.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
                        }
                    }
                    else
                    {
                        // New voucher: the count and book-number boxes are cleared, the default
                        // party code is filled in, and the common party name and address are
                        // copied into the name and address boxes.
                        ucPhieuChi.txtKEM_THEO_K.Text = "";
                        ucPhieuChi.txtQUYEN_SO_K.Text = "";

                        FillDTPN_K_TheoDefault(ucPhieuChi.txtMA_DTPN_K);
                        FillThongTinDTPN_CHUNG(ucPhieuChi.txtHO_TEN_K, ucPhieuChi.txtDIA_CHI_K);

                    }
                }
                else
                {
                    // The control already exists, so it is only re-attached; no fields are
                    // reloaded from dtCTKT.
                    AddControl(ucPhieuChi);
                }

                // Focus lands on the party code box after every show, whether the control is new
                // or reused.
                ucPhieuChi.txtMA_DTPN_K.Focus();

            }
            else
            {
                // Receipt branch: it runs the same steps as the payment branch against the
                // separate ucPhieuThu instance and its own m_MaPhieu value.
                m_MaPhieu = m_StructMaPhieu.PhieuThu;
                this.dtCTKT = GetCTKT(m_PR_KEY);

                if (ucPhieuThu == null)
                {
                    ucPhieuThu = new UCPhieuThuChi();
                    SetEventForTextBoxMa(ucPhieuThu.txtMA_DTPN_K, true, true, true, true, true, true);
                    SetEventForTextBoxMa(ucPhieuThu.txtMA_CTMT, true, true, true, true, true, true);

                    ucPhieuThu.txtKEM_THEO_K.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);

                    ucPhieuThu.ChangPageSizeEventArgs += new KETOAN.UCPhieuThuChi.ChangPageSizeEventHandler(ucPhieuThuChi_ChangPageSizeEventArgs);
                    this.AddControl(ucPhieuThu);

                    if (bool.Parse(this.htbParam["IsLaNgoaiTe"].ToString()))
                    {
                        ucPhieuThu.txtTongTien.Text = GetTONGTIEN("NGOAI_TE");
                    }
                    else
                    {
                        ucPhieuThu.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                    }

                    ucPhieuThu.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                    ucPhieuThu.txtMA_DTPN_K.keyNameOpenForm = "F9";
                    ucPhieuThu.txtMA_CTMT.FormName = "frmDM_CTMT";
                    ucPhieuThu.txtMA_CTMT.keyNameOpenForm = "F9";

                    if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
                    {
                        ucPhieuThu.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                        ucPhieuThu.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                        ucPhieuThu.txtCHUNGTUGOC_K.Text = this.dtCTKT.Rows[0]["CHUNGTUGOC_K"].ToString();
                        ucPhieuThu.txtKEM_THEO_K.Text = this.dtCTKT.Rows[0]["KEM_THEO_K"].ToString() == "0" ? "" : this.dtCTKT.Rows[0]["KEM_THEO_K"].ToString();
                        ucPhieuThu.txtQUYEN_SO_K.Text = this.dtCTKT.Rows[0]["QUYEN_SO_K"].ToString();
                        ucPhieuThu.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                        ucPhieuThu.txtTENBOPHAN.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                        ucPhieuThu.txtMA_CTMT.Text = this.dtCTKT.Rows[0]["MA_CTMT"].ToString();
                        ucPhieuThu.txtTEN_CTMT.Text = this.dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                        if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                        {
                            ucPhieuThu.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
                        }
                    }
                    else
                    {
                        ucPhieuThu.txtKEM_THEO_K.Text = "";
                        ucPhieuThu.txtQUYEN_SO_K.Text = "";

                        FillDTPN_K_TheoDefault(ucPhieuThu.txtMA_DTPN_K);
                        FillThongTinDTPN_CHUNG(ucPhieuThu.txtHO_TEN_K, ucPhieuThu.txtDIA_CHI_K);
                    }
                }
                else
                {
                    AddControl(ucPhieuThu);
                }

                ucPhieuThu.txtMA_DTPN_K.Focus();
            }
        }

        /// <summary>
        /// The two receipt kinds are tested by independent ifs. When neither radio is visible and
        /// checked, only showDiengiai(false) runs and m_MaPhieu and dtCTKT are left as they were.
        /// </summary>
        private void ShowBienLai()
        {
            showDiengiai(false);

            if (rdoBienlaithutien.Visible && rdoBienlaithutien.Checked == true)
            {
                // Plain collection receipt: it uses UCBienLaiThuTien and has a single party code
                // box, with no document-origin or attachment fields filled.
                m_MaPhieu = m_StructMaPhieu.BienLaiThu;
                this.dtCTKT = GetCTKT(m_PR_KEY);

                if (ucBienLaiThu == null)
                {
                    ucBienLaiThu = new UCBienLaiThuTien();
                    SetEventForTextBoxMa(ucBienLaiThu.txtMA_DTPN_K, true, true, true, true, true, true);

                    // Both receipt instances send page-size changes to the shared
                    // ucBienLaiThuTien_ChangPageSizeEventHandler.
                    ucBienLaiThu.ChangPageSizeEventArgs += new KETOAN.UCBienLaiThuTien.ChangPageSizeEventHandler(ucBienLaiThuTien_ChangPageSizeEventArgs);
                    this.AddControl(ucBienLaiThu);

                    // Same currency choice as the slips: NGOAI_TE when IsLaNgoaiTe parses true,
                    // otherwise SO_TIEN.
                    if (bool.Parse(this.htbParam["IsLaNgoaiTe"].ToString()))
                    {
                        ucBienLaiThu.txtTongTien.Text = GetTONGTIEN("NGOAI_TE");
                    }
                    else
                    {
                        ucBienLaiThu.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                    }
                    ucBienLaiThu.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                    ucBienLaiThu.txtMA_DTPN_K.keyNameOpenForm = "F9";

                    if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
                    {
                        // Existing voucher: name, address, book number, party code and unit name
                        // come from the first row of dtCTKT.
                        ucBienLaiThu.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                        ucBienLaiThu.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                        ucBienLaiThu.txtQUYEN_SO_K.Text = this.dtCTKT.Rows[0]["QUYEN_SO_K"].ToString();
                        ucBienLaiThu.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                        ucBienLaiThu.txtTENBOPHAN.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                        
                        if (this.dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
			            {
                            ucBienLaiThu.dtNGAYKY.Text = "";
			            }
                        else
                        {
                            ucBienLaiThu.dtNGAYKY.Text = "";
                        }
                    }
                    else
                    {
                        // New voucher: the book number and signing date are blanked before the
                        // default party code and the common name and address are filled.
                        ucBienLaiThu.txtQUYEN_SO_K.Text = "";
                        ucBienLaiThu.dtNGAYKY.Text = "";
                        FillDTPN_K_TheoDefault(ucBienLaiThu.txtMA_DTPN_K);

                        FillThongTinDTPN_CHUNG(ucBienLaiThu.txtHO_TEN_K, ucBienLaiThu.txtDIA_CHI_K);
                    }
                }
                else
                {
                    // Re-attaches the cached receipt control without reloading its fields.
                    AddControl(ucBienLaiThu);
                }

                ucBienLaiThu.txtMA_DTPN_K.Focus();
                
            }
            
            // Fee receipt: it is built the same way as the plain receipt but in its own cached
            // UCBienLaiThuTien instance, and it also attaches OnKeyPress_SOCMT to txtKEM_THEO_K.
            if (this.rdoBienlaithutienphilephi.Visible && rdoBienlaithutienphilephi.Checked == true)
            {
                // m_MaPhieu is set to BienLaiThuPhiLePhi here; if both receipt radios passed their
                // checks, this later assignment would be the one left in place.
                m_MaPhieu = m_StructMaPhieu.BienLaiThuPhiLePhi;
                this.dtCTKT = GetCTKT(m_PR_KEY);

                if (ucBienLaiThuPhiLePhi == null)
                {
                    ucBienLaiThuPhiLePhi = new UCBienLaiThuTien();
                    SetEventForTextBoxMa(ucBienLaiThuPhiLePhi.txtMA_DTPN_K, true, true, true, true, true, true);
                    ucBienLaiThuPhiLePhi.txtKEM_THEO_K.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                    ucBienLaiThuPhiLePhi.ChangPageSizeEventArgs += new KETOAN.UCBienLaiThuTien.ChangPageSizeEventHandler(ucBienLaiThuTien_ChangPageSizeEventArgs);
                    this.AddControl(ucBienLaiThuPhiLePhi);
                
                    if (bool.Parse(this.htbParam["IsLaNgoaiTe"].ToString()))
                    {
                        ucBienLaiThuPhiLePhi.txtTongTien.Text = GetTONGTIEN("NGOAI_TE");
                    }
                    else
                    {
                        ucBienLaiThuPhiLePhi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                    }

                    ucBienLaiThuPhiLePhi.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                    ucBienLaiThuPhiLePhi.txtMA_DTPN_K.keyNameOpenForm = "F9";

                    // Existing fee receipt: it copies the same five text fields from the first
                    // dtCTKT row as the plain receipt.
                    if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
                    {
                        ucBienLaiThuPhiLePhi.txtHO_TEN_K.Text = this.dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                        ucBienLaiThuPhiLePhi.txtDIA_CHI_K.Text = this.dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                        ucBienLaiThuPhiLePhi.txtQUYEN_SO_K.Text = this.dtCTKT.Rows[0]["QUYEN_SO_K"].ToString();
                        ucBienLaiThuPhiLePhi.txtMA_DTPN_K.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                        ucBienLaiThuPhiLePhi.txtTENBOPHAN.Text = this.dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                        
                        if (this.dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                        {
                            ucBienLaiThuPhiLePhi.dtNGAYKY.Text = "";
                        }
                        else
                        {
                            ucBienLaiThuPhiLePhi.dtNGAYKY.Text = "";
                        }
                    }
                    else
                    {
                        // New fee receipt: it clears the book number and date, then applies the
                        // default party code and the common name and address.
                        ucBienLaiThuPhiLePhi.txtQUYEN_SO_K.Text = "";
                        ucBienLaiThuPhiLePhi.dtNGAYKY.Text = "";
                        FillDTPN_K_TheoDefault(ucBienLaiThuPhiLePhi.txtMA_DTPN_K);

                        FillThongTinDTPN_CHUNG(ucBienLaiThuPhiLePhi.txtHO_TEN_K, ucBienLaiThuPhiLePhi.txtDIA_CHI_K);
                    }

                   
                }
                else
                {
                    AddControl(ucBienLaiThuPhiLePhi);
                }
                // Focus goes to the party code box on every show.
                ucBienLaiThuPhiLePhi.txtMA_DTPN_K.Focus();
            }
        }

        /// <summary>
        /// Unlike the other show methods, this one checks no radio button: it always shows the
        /// withdrawal form and makes the description box visible with showDiengiai(true).
        /// </summary>
        private void ShowRutvondautu()
        {
            showDiengiai(true);
            // m_MaPhieu and dtCTKT are refreshed on each call, as in the other panels, while the
            // field values are loaded only when the control is first created.
            m_MaPhieu = m_StructMaPhieu.Rutvondautu;
            this.dtCTKT = GetCTKT(m_PR_KEY);

            if (ucGiayRutVonDauTu == null)
            {
                ucGiayRutVonDauTu = new ucInBX_GiayRutVonDauTu();
                
                // Eleven code boxes get the shared handlers, but only seven of them get a FormName
                // and F9 lookup below; txtMA_KMCP_NT, txtMA_CHUONG_NT, txMA_DTPN_KB_KHOBAC and
                // txMA_DTPN_NT_CQT are left without a lookup form here.
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtMA_DAN, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtMA_DTPN, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtMA_CTMT_K, true, true, true, true, true, true);                
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtMA_TCNKP, true, true, true, true, true, true);                
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtSO_TAIKHOAN_K, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txMA_DTPN_NT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtMA_KMCP_NT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txtMA_CHUONG_NT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txMA_DTPN_KB_KHOBAC, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayRutVonDauTu.txMA_DTPN_NT_CQT, true, true, true, true, true, true);
                

                this.AddControl(ucGiayRutVonDauTu);

                // The total always comes from SO_TIEN on this form; IsLaNgoaiTe is not consulted.
                ucGiayRutVonDauTu.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                // The budget spending account comes from GetTKchiNS and the plan year from
                // frmParent.m_strNamBC. Both are set on creation whether or not dtCTKT has a row.
                ucGiayRutVonDauTu.txtMACAPNS.Text = GetTKchiNS();
                ucGiayRutVonDauTu.txtKEHOACHNAM.Text = frmParent.m_strNamBC;

                ucGiayRutVonDauTu.txtMA_DAN.FormName = "frmDM_DUAN";
                ucGiayRutVonDauTu.txtMA_DAN.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_DTPN.FormName = "frmDM_DTPN";
                ucGiayRutVonDauTu.txtMA_DTPN.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.FormName = "frmDM_DTPN";
                ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.keyNameOpenForm = "F9";
                // The counter-party account-number box opens the DTPN catalogue, the same lookup
                // form as the party code boxes.
                ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.FormName = "frmDM_DTPN";
                ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                ucGiayRutVonDauTu.txtMA_CTMT_K.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucGiayRutVonDauTu.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucGiayRutVonDauTu.txMA_DTPN_NT.FormName = "frmDM_DTPN";
                ucGiayRutVonDauTu.txMA_DTPN_NT.keyNameOpenForm = "F9";

                if (this.dtCTKT != null && this.dtCTKT.Rows.Count > 0)
                {
                    // The unit name and SDNS code are read from htbParam and handed by reference
                    // to GetDonViMaSo. A missing key throws on ToString.
                    string strTEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    string strMASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();

                    GetDonViMaSo(ref strMASO_DV_SDNS, ref strTEN_DONVI);

                    // Existing voucher: project, document, unit, person, programme, area, account,
                    // treasury and funding-source fields are all copied from the first dtCTKT row.
                    ucGiayRutVonDauTu.txtMA_DAN.Text = this.dtCTKT.Rows[0]["MA_DAN"].ToString();
                    ucGiayRutVonDauTu.txtTAIVANBANSO.Text = this.dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
                    ucGiayRutVonDauTu.txtDIA_CHI_DV.Text = this.dtCTKT.Rows[0]["DIA_CHI_DV"].ToString();
                    ucGiayRutVonDauTu.txtHO_TEN.Text = this.dtCTKT.Rows[0]["HO_TEN"].ToString();
                    ucGiayRutVonDauTu.txtMA_CTMT_K.Text = this.dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text = this.dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS"].ToString();
                    ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text = this.dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    
                    // A DBNull contract date clears the box to "", unlike the slips, where a null
                    // signing date is just skipped.
                    if (this.dtCTKT.Rows[0]["NGAYHOPDONG"] != DBNull.Value)
                    {
                        ucGiayRutVonDauTu.txtNGAYHOPDONG.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAYHOPDONG"];
                    }
                    else
                    {
                        ucGiayRutVonDauTu.txtNGAYHOPDONG.Text = "";
                    }
                    
                    ucGiayRutVonDauTu.txtNOICAP_CMT.Text = this.dtCTKT.Rows[0]["NOICAP_CMT"].ToString();
                    ucGiayRutVonDauTu.txtSO_CMT.Text = this.dtCTKT.Rows[0]["SO_CMT"].ToString();
                    ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = this.dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucGiayRutVonDauTu.txtTEN_CTMT_K.Text = this.dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    ucGiayRutVonDauTu.txtTEN_DONVI.Text = this.dtCTKT.Rows[0]["TEN_DONVI"].ToString();
                    ucGiayRutVonDauTu.txtCHUDAUTU.Text = this.dtCTKT.Rows[0]["CHUDAUTU"].ToString();
                    ucGiayRutVonDauTu.txtTEN_KHOBAC.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text = this.dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucGiayRutVonDauTu.txtTENDUAN.Text = this.dtCTKT.Rows[0]["TENDUAN"].ToString();
                    ucGiayRutVonDauTu.txtTHUOCNGUONVONDAUTU.Text = this.dtCTKT.Rows[0]["THUOCNGUONVONDAUTU"].ToString();
                    // The individual party box is filled from the MA_DTPN_K column, and the
                    // organisation party box from MA_DTPN.
                    ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.Text = this.dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucGiayRutVonDauTu.txtMA_DTPN.Text = this.dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    // An ID issue date of DBNull blanks the control; any other value is cast to
                    // DateTime.
                    if (this.dtCTKT.Rows[0]["NGAYCAP_CMT"] == DBNull.Value)
                    {
                        ucGiayRutVonDauTu.dtNGAYCAP_CMT.Text = "";
                    }
                    else
                    {
                        ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAYCAP_CMT"];
                    }
                    ucGiayRutVonDauTu.txtMA_TCNKP.Text = this.dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucGiayRutVonDauTu.txtTEN_TCNKP.Text = this.dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    // The signing-date cast and assignment sit inside a catch-all, so a value that
                    // is not a DateTime, or a control that rejects it, leaves dtNGAYKY unchanged
                    // without any error.
                    if (this.dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                    {
                        try 
	                    {
                            ucGiayRutVonDauTu.dtNGAYKY.Date_DatabaseType = (DateTime)this.dtCTKT.Rows[0]["NGAY_KY"];
	                    }
	                    catch 
	                    {

	                    }
                    }
                    else
                    {
                        ucGiayRutVonDauTu.dtNGAYKY.Text = "";
                    }

                    
                    // The last-document-number box shows the stored SO_CTGS value.
                    ucGiayRutVonDauTu.txtSO_CTU_CUOI.Text = this.dtCTKT.Rows[0]["SO_CTGS"].ToString();
                }
                else
                {

                    // New voucher: it reads the same unit values and calls GetDonViMaSo before
                    // clearing the ID, account, document and date fields.
                    string strTEN_DONVI = this.htbParam["TEN_DONVI"].ToString();
                    string strMASO_DV_SDNS = this.htbParam["MASO_DV_SDNS"].ToString();

                    GetDonViMaSo(ref strMASO_DV_SDNS, ref strTEN_DONVI);

                    ucGiayRutVonDauTu.dtNGAYCAP_CMT.Text = "";
                    ucGiayRutVonDauTu.txtSO_CMT.Text = "";
                    ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text = "";
                    ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = "";
                    ucGiayRutVonDauTu.txtTAIVANBANSO.Text = "";
                    ucGiayRutVonDauTu.txtNGAYHOPDONG.Text = "";
                    ucGiayRutVonDauTu.dtNGAYKY.Text = "";
                    // Both CheckType tests are independent ifs, and txMA_DTPN_NT gets the default
                    // code under either one. RutvondautuCK fills the organisation party code and
                    // the unit name and address. RutvondautuTM fills the individual party code and
                    // the person's name only. If neither type matches, no default party is filled.
                    if (CheckType(typePhieu.RutvondautuCK))
                    {
                        FillDTPN_K_TheoDefault(ucGiayRutVonDauTu.txtMA_DTPN);
                        FillDTPN_K_TheoDefault(ucGiayRutVonDauTu.txMA_DTPN_NT);
                        FillThongTinDTPN_CHUNG(ucGiayRutVonDauTu.txtTEN_DONVI, ucGiayRutVonDauTu.txtDIA_CHI_DV);
                    }
                    if (CheckType(typePhieu.RutvondautuTM))
                    {
                        FillDTPN_K_TheoDefault(ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN);
                        FillDTPN_K_TheoDefault(ucGiayRutVonDauTu.txMA_DTPN_NT);
                        // The address box is passed as null, so FillThongTinDTPN_CHUNG sets only
                        // the person's name.
                        FillThongTinDTPN_CHUNG(ucGiayRutVonDauTu.txtHO_TEN, null);
                    }


                    

                    // A new voucher's last-document-number box comes from getLastSO_CTU_CUOI
                    // rather than from dtCTKT.
                    ucGiayRutVonDauTu.txtSO_CTU_CUOI.Text = getLastSO_CTU_CUOI(7);
                }
            }
            else
            {
                // The control already exists and is only re-attached, keeping its current field
                // values.
                AddControl(ucGiayRutVonDauTu);
            }
            // Focus goes to the project code box, the first lookup field on the form.
            ucGiayRutVonDauTu.txtMA_DAN.Focus();
        }
        
        #region chungbencuakhac


        /// <summary>
        /// Đổ thông tin đơn vị chung dưới cùng 
        /// </summary>
        /// <param name="txtTENDTPN"></param>
        /// <param name="txtDIACHI"></param>
        private void FillThongTinDTPN_CHUNG(IFS2008_TextBox txtTENDTPN, IFS2008_TextBox txtDIACHI)
        {
            // Either target box may be null, and a null box is skipped; for example,
            // ShowRutvondautu passes null for the address on the RutvondautuTM path. A null entry
            // in the hashtable would throw on ToString.
            if (txtTENDTPN != null)
            {
                txtTENDTPN.Text = _htbThongTinDTPNChungBen_CTKTNN["TEN_DTPN"].ToString();
            }   



            if (txtDIACHI != null)
            {
                // The address comes from the DIACHI_DTPN entry of the same shared table as the
                // name, so the name and address always describe the same common party.
                txtDIACHI.Text = _htbThongTinDTPNChungBen_CTKTNN["DIACHI_DTPN"].ToString();
            }
        }
        #endregion
       
    }
}
