/*
 * Shows one input panel at a time inside pnContent and filters print tables by account-code rules.
 * Each Show method sets showDiengiai and m_MaPhieu, reloads dtCTKT for frmCNCT_KT.CTKT_ID, and
 * builds its user control only on the first call. That control is filled from row 0 of dtCTKT when
 * a saved row exists, and otherwise from htbParam (or, for BangkeChungTu, from
 * m_tbPrintTheoLoaiPhieu); AddControl then swaps it into pnContent. Built controls are kept in
 * fields and re-added on later calls without refilling. For filtering, CONGKEY merges account-key
 * tables, and GetTableprint drops rows whose TK_DOI_UNG or MA_TK code fails CheckContainLoaiTK
 * against those keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using IFS2008_Controls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using IFS2008_DataAccess;



namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Shows the cash variant: it marks m_MaPhieu, reloads dtCTKT and builds
        /// ucGiayNopTraKPBangTM_Moi only on the first call. On later calls the existing control is
        /// simply put back into pnContent, so its fields keep what they held rather than being
        /// refilled from the freshly loaded dtCTKT.
        /// </summary>
        private void ShowGiayNopTraKinhPhiTM_Moi()
        {
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.GiayNopTraKinhPhiBangTienMat;
            // dtCTKT is reassigned on every call before the null check, so other code reading
            // dtCTKT sees this voucher's rows even when the control is reused.
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (ucGiayNopTraKPBangTM_Moi == null)
            {
                ucGiayNopTraKPBangTM_Moi = new UCGiayNopTraKinhPhi();
                this.AddControl(this.ucGiayNopTraKPBangTM_Moi);
                //Gan su kien cho cac textbox
                ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                this.ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                //Ma tu chu nhan kinh phi
                this.ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                // txtTongTien and txtMACAPNS are set only while the control is being created, so
                // they are not recalculated when the control is reused.
                this.ucGiayNopTraKPBangTM_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                this.ucGiayNopTraKPBangTM_Moi.txtMACAPNS.Text = GetTKchiNS();
                //Su kien textbox makhobac
                this.ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                this.ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                this.ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                //phan xu ly F9
                ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFrmSearchForTextOpent);

                ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFrmSearchForTextOpent);

                // txtMAKHOBAC alone also gets an openForm handler (OpenFrmDMByTextOpent),
                // alongside the MouseDoubleClick handler wired above, in addition to the F9 search
                // shared with the other two textboxes.
                ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFrmSearchForTextOpent);
                ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDMByTextOpent);

                // With a saved row, the unit name and code still come from htbParam, passed by ref
                // through GetDonViMaSo, which may replace them; every other field is read from row
                // 0 of dtCTKT, and any further rows are ignored.
                if (dtCTKT.Rows.Count > 0)
                {
                    string TenDV = htbParam["TEN_DONVI"].ToString();
                    string MaDV = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MaDV, ref TenDV);
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text = TenDV;
                    this.ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text = MaDV;
                    this.ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text = dtCTKT.Rows[0]["DIA_CHI"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["NOPTRAKINHPHI"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtTKNOPTRA.Text = dtCTKT.Rows[0]["TKNOPTRA"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    // A NULL NGAY_KY clears the date box; otherwise the value is cast to DateTime
                    // and assigned through Date_DatabaseType, so a non-null value of another type
                    // would throw here.
                    if (dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                    {
                        this.ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        this.ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                }
                else
                {
                    // Without a saved row, defaults come from htbParam, the account field takes
                    // TK_NGANSACH_KB and the sign date is left blank. Each key read here must be
                    // present in htbParam, since a missing Hashtable key returns null and ToString
                    // on it throws.
                    string TenDV = htbParam["TEN_DONVI"].ToString();
                    string MaDV = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MaDV, ref TenDV);
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text = TenDV;
                    this.ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text = MaDV;
                    this.ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text = htbParam["DIACHI"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    this.ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Text = "";
                }
            }
            else
            {
                this.AddControl(this.ucGiayNopTraKPBangTM_Moi);
            }
            // This sits after the if/else, so focus moves to txtMAKHOBAC both on first creation
            // and on reuse.
            this.ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.Focus();
        }
        /// <summary>
        /// Transfer variant with the same load, create-once and fill flow. Here only txtMA_CTMT
        /// gets event handlers and the F9 lookup; the MA_TCNKP, TEN_TCNKP, TEN_KHOBAC, TKNOPTRA and
        /// MACAPNS fields are not filled, and no textbox is focused at the end.
        /// </summary>
        private void ShowGiayNopTraKinhPhiCK_Moi()
        {
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.GiayNopTraKinhPhiBangChuyenKhoan;
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (ucGiayNopTraKPBangCK_Moi == null)
            {
                ucGiayNopTraKPBangCK_Moi = new UCGiayNopTraKinhPhi();
                this.AddControl(ucGiayNopTraKPBangCK_Moi);
                //Gan su kien cho cac textbox
                ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                this.ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                this.ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);

                this.ucGiayNopTraKPBangCK_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                //phan xu ly F9
                ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFrmSearchForTextOpent);
                if (dtCTKT.Rows.Count > 0)
                {
                    string TenDV = htbParam["TEN_DONVI"].ToString();
                    string MaDV = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MaDV, ref TenDV);
                    this.ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text = TenDV;
                    this.ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text = MaDV;
                    this.ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text = dtCTKT.Rows[0]["DIA_CHI"].ToString();

                    if (dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                    {
                        this.ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        this.ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                }
                else
                {
                    string TenDV = htbParam["TEN_DONVI"].ToString();
                    string MaDV = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MaDV, ref TenDV);
                    this.ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text = TenDV;
                    this.ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text = MaDV;
                    this.ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text = htbParam["DIACHI"].ToString();
                    this.ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Text = "";
                }

            }
            else
            {
                AddControl(ucGiayNopTraKPBangCK_Moi);
            }
        }
        /// <summary>
        /// Shows the BangkeChungTu panel with showDiengiai(false). Like the other panels, it is
        /// created once and then re-added as is; here txtTongTien is set before the control is
        /// placed in pnContent.
        /// </summary>
        private void ShowBangke()
        {
            showDiengiai(false);
            m_MaPhieu = m_StructMaPhieu.BangkeChungTu;
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (m_BangkeChungTu == null)
            {
                m_BangkeChungTu = new BangkeChungTu();

                m_BangkeChungTu.txtMACTMT_BK.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_BangkeChungTu.txtMANVON_BK.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                m_BangkeChungTu.txtMANVON_BK.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                m_BangkeChungTu.txtMANVON_BK.CheckOnkeyTabSender += new CheckOnkeyTabSender(txtMA_CheckOnkeyTabSender);
                m_BangkeChungTu.txtMANVON_BK.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                m_BangkeChungTu.txtMANVON_BK.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);

                m_BangkeChungTu.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                this.AddControl(m_BangkeChungTu);
                // With a saved row, the program and source codes and their names come from row 0
                // of dtCTKT.
                if (dtCTKT.Rows.Count > 0)
                {
                    m_BangkeChungTu.txtMACTMT_BK.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    m_BangkeChungTu.txtTENCTMT_BK.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    m_BangkeChungTu.txtMANVON_BK.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_BangkeChungTu.txtTENNVON_BK.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                }
                else
                {
                    //neu khong bang ke --> day ma nguon von trong bang sp_ra_ctkt
                    //hien thi lai ma nguon von in theo loai phieu
                    string Manguonvon = "";
                    // Without a saved row, the code comes from the first row of
                    // m_tbPrintTheoLoaiPhieu whose MA_NVON is non-null, non-DBNull and not blank
                    // after trimming. A null table ends the loop at once, leaving Manguonvon empty
                    // and both textboxes untouched. Example: MA_NVON values DBNull, "  ", "13"
                    // give "13"; the stored value itself is not trimmed.
                    for (int i = 0; m_tbPrintTheoLoaiPhieu != null && i < m_tbPrintTheoLoaiPhieu.Rows.Count; i++)
                    {
                        if (m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"] != null && m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"] != DBNull.Value && m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"].ToString().Trim() != "")
                        {
                            Manguonvon = m_tbPrintTheoLoaiPhieu.Rows[i]["MA_NVON"].ToString();
                            break;
                        }
                    }
                    if (Manguonvon != "")
                    {
                        m_BangkeChungTu.txtMANVON_BK.Text = Manguonvon;
                        // The name lookup is skipped when m_getclkm is null; otherwise htbNguonVon
                        // must hold the upper-cased code as a key, because a missing key yields
                        // null and ToString then throws.
                        if (m_BangkeChungTu.m_getclkm != null)
                            m_BangkeChungTu.txtTENNVON_BK.Text = m_BangkeChungTu.m_getclkm.htbNguonVon[Manguonvon.ToUpper()].ToString();
                    }
                }
            }
            else
            {
                this.AddControl(m_BangkeChungTu);
            }

        }
        /// <summary>
        /// Hàm thêm control
        /// </summary>
        /// <param name="ct"></param>
        private void AddControl(Control ct)
        {
            // Clearing pnContent leaves only one panel shown at a time; Clear does not dispose the
            // removed panel, so the Show methods can add it again later.
            this.pnContent.Controls.Clear();
            ct.Location = new System.Drawing.Point(5, 5);
            this.pnContent.Controls.Add(ct);
            // The panel height is the control's height plus 10, which covers the 5-pixel offset
            // above and leaves 5 below; e.g. a 300-pixel control gives a 310-pixel panel.
            this.pnContent.Height = ct.Height + 10;
        }

        /// <summary>
        /// Decides whether account code matk passes the key rules. htbNO_CO_DB is checked only for
        /// a "(NOT)ALL" key, and htbDOIUNG_DB holds prefix keys, where a "(NOT)" prefix marks an
        /// exclusion and a plain key an inclusion. Returns true only when both checks pass.
        /// </summary>
        private bool CheckContainLoaiTK(Hashtable htbNO_CO_DB, Hashtable htbDOIUNG_DB, String matk)
        {
            bool NOCO = false;
            bool DOIUNG = false;
            //neu bang ke nay khong chua tk
            if (htbNO_CO_DB == null)
            {
                // A null htbNO_CO_DB shows a message box and fails. htbDOIUNG_DB has no null check
                // and its Keys are read at once, so it must not be null; its keys are also cast to
                // String in the loops below.
                MessageBox.Show("chua co tk");
                return false;
            }
            ICollection key = htbNO_CO_DB.Keys;
            ICollection deu = htbDOIUNG_DB.Keys;

            //neu co 1 loai TK ALL
            if (htbNO_CO_DB.Contains("(NOT)ALL"))
            {
                // Only a "(NOT)ALL" key in htbNO_CO_DB rejects; any other content, even an empty
                // table, sets NOCO true without testing matk against these keys.
                return false;
            }
            else
            {
                NOCO = true;
            }

            //kiem tra tk doi ung
            if (htbDOIUNG_DB.Count == 0)
            {
                // An empty counterpart table sets no limit, so every code passes this check.
                DOIUNG = true;
            }
            else if (htbDOIUNG_DB.Contains("(NOT)ALL"))
            {
                DOIUNG = false;
            }
            else//Lay ra loai TK den or not
            {
                // tb gathers the inclusion keys, skipping every "(NOT)"-prefixed key; if it ends
                // up empty, all keys are exclusions.
                System.Collections.Hashtable tb = new System.Collections.Hashtable();
                foreach (String stk in deu)
                {
                    if (!stk.StartsWith("(NOT)"))
                    {
                        if (!tb.Contains(stk))
                            tb.Add(stk, stk);
                    }
                }
                if (tb.Count == 0)
                {

                    bool notcontain = false;
                    foreach (String stk in deu)
                    {
                        // With only exclusions, the code fails if "(NOT)"+matk starts with any
                        // key, meaning matk starts with an excluded prefix. Example: key
                        // "(NOT)111" and matk "1111" give "(NOT)1111", which matches, so DOIUNG is
                        // false; matk "112" passes.
                        if (("(NOT)" + matk).StartsWith(stk))
                        {
                            notcontain = true;
                            break;
                        }
                    }
                    if (notcontain == true)
                    {
                        DOIUNG = false;
                    }
                    else
                    {
                        DOIUNG = true;
                    }
                }
                else
                {
                    // When at least one inclusion key exists, matk must start with one of them,
                    // and exclusion keys are not consulted. Example: keys "331" and "(NOT)3311"
                    // with matk "3311" give true.
                    foreach (object stk in tb.Keys)
                    {
                        if (matk.StartsWith(stk.ToString()))
                        {
                            DOIUNG = true;
                            break;
                        }
                    }
                }

            }
            if (NOCO & DOIUNG)
                return true;
            return false;
        }
        /// <summary>
        /// Merges the keys of htbp into htbTK and of htbdu into htbDU. A key that is already
        /// present keeps its existing value, so the first table merged wins for duplicates; both
        /// target tables must be non-null.
        /// </summary>
        private void CONGKEY(ref Hashtable htbTK, ref Hashtable htbDU, Hashtable htbp, Hashtable htbdu)
        {
            foreach (object tk in htbp.Keys)
            {
                if (!htbTK.ContainsKey(tk))
                {
                    htbTK.Add(tk, htbp[tk]);
                }
            }
            foreach (object du in htbdu.Keys)
            {
                if (!htbDU.ContainsKey(du))
                {
                    htbDU.Add(du, htbdu[du]);
                }
            }
        }
        private void CongdataTable(ref DataTable tbSource, DataTable tb)
        {

            // When tbSource has no rows, the caller's reference is replaced with a copy of tb, so
            // later changes to tbSource do not reach tb.
            if (tbSource.Rows.Count == 0)
            {
                tbSource = tb.Copy();
                return;
            }
            System.Data.DataTable tbCopyefix = tbSource.Copy();
            foreach (DataRow dr in tbSource.Rows)
            {
                foreach (DataRow dr2 in tb.Rows)
                {
                    if (!dr.Equals(dr2))
                    {
                        tbCopyefix.Rows.Add(dr2.ItemArray);
                    }
                }
            }
        }
        /// <summary>
        /// Filters tbCopy in place, removing each row whose account code fails CheckContainLoaiTK.
        /// TK_DOI_UNG is tested when that column exists, otherwise MA_TK; with neither column, no
        /// row is removed.
        /// </summary>
        private void GetTableprint(ref DataTable tbCopy, Hashtable htbTK, Hashtable htbDU)
        {
            for (int i = 0; i < tbCopy.Rows.Count; i++)
            {
                DataRow dr = tbCopy.Rows[i];
                if (tbCopy.Columns.Contains("TK_DOI_UNG"))
                {
                    // A null htbTK makes every row fail, so the table is emptied and the message
                    // box appears once per row.
                    if (!CheckContainLoaiTK(htbTK, htbDU, dr["TK_DOI_UNG"].ToString()))
                    {
                        tbCopy.Rows.Remove(dr);
                        // Stepping i back after a removal makes the loop revisit the same index,
                        // which now holds the next row. Example: removing index 1 of three rows
                        // moves the old index 2 to 1, and i goes to 0 and then back to 1.
                        i--;
                    }
                }
                else if (tbCopy.Columns.Contains("MA_TK"))
                {
                    if (!CheckContainLoaiTK(htbTK, htbDU, dr["MA_TK"].ToString()))
                    {
                        tbCopy.Rows.Remove(dr);
                        i--;
                    }
                }
            }
        }


    }
}
