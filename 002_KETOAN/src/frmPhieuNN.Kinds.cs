using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using IFS2008_DataAccess;
using IFS2008_Util;
using CrystalDecisions.Shared;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Data;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
#if REPEAT // built copy: frmPhieuNN.cs (fields)
        private UCPhieuThuChi ucPhieuThu;
        private UCPhieuThuChi ucPhieuChi;
        private UCBienLaiThuTien ucBienLaiThu;
        private UCBienLaiThuTien ucBienLaiThuPhiLePhi;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemLTM_Moi;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemCK_CT_Moi;
        private BangkeChungTu m_BangkeChungTu;
        public static bool blbieucothueUNC = true;
        public static bool blbieucothueNS = true;
        public typePhieu m_typePhieu = typePhieu.PhieuThu;
        public bool m_blSuDungPhieuMoi = false;
        public bool m_blSuDungPhieuCoTYGIA = false;

        private IFS2008_TextBox m_txtMAcurrent = null;

        #region Radio button um form
        protected internal IFS2008_RadioButton rdoNopTraVDTBangChuyenKhoan;
        protected internal IFS2008_RadioButton rdoNopTraVDTBangTienMat;
        protected internal IFS2008_RadioButton rdoNopTraKinhPhiBangChuyenKhoan;
        protected internal IFS2008_RadioButton rdoNopTraKinhPhiBangTienMat;
        protected internal IFS2008_RadioButton rdoRutTienMat;
        protected internal IFS2008_RadioButton rdoUynhiemChi;
        protected internal IFS2008_RadioButton rdoPhieuChi;
        protected internal IFS2008_RadioButton rdoPhieuthu;
        private IFS2008_GroupBox grbdiengiai;
        protected internal IFS2008_RadioButton rdoPhieuKeToan;
        protected internal IFS2008_RadioButton rdoVondautuCK;
        protected internal IFS2008_RadioButton rdoVondautuTM;
        protected internal IFS2008_RadioButton rdoDutoanNganSachKiemLinhTienMat;
        protected internal IFS2008_RadioButton rdoDutoanNganSachKiemChuyenkhoan;
        private IFS2008_Label lbHelp;
        protected internal IFS2008_RadioButton rdoBangke;
        private IFS2008_CheckBox cbbChenDVTT;
        private IFS2008_TextBox txtDonviTT;
        private IFS2008_CheckBox blSOTIENCHU;
        private IFS2008_CheckBox blNHANNOPTIEN;
        protected internal IFS2008_RadioButton rdoNopTienMatVaoTK;
        protected internal IFS2008_RadioButton rdoDenghicamketchiNSNN;
        protected internal IFS2008_RadioButton rdoBienlaithutienphilephi;
        protected internal IFS2008_RadioButton rdoBienlaithutien;
        private string FileName = "";

        #endregion
#endif
        #region Funtion Event Handler

        private void rdoPhieuthu_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the radio button being cleared and the one being set,
            // so only the newly checked button is handled. Otherwise every switch would run twice
            // and the second pass would load the panel of the button being left.
            if (!((IFS2008_RadioButton)sender).Checked) return;
            // The switch keys on the control's Name, so renaming any of these radio buttons in the
            // designer silently stops its case from matching.
            string name = ((IFS2008_RadioButton)sender).Name;
            // The extra options are hidden first and then shown again only by the cases that use
            // them, so switching type never leaves options from the previous type on screen.
            cbbChenDVTT.Visible = false;
            blSOTIENCHU.Visible = false;
            blNHANNOPTIEN.Visible = false;
            txtDonviTT.Visible = false;             
            switch (name)
            {
                case "rdoDutoanNganSachKiemChuyenkhoan":
                    m_typePhieu = typePhieu.DutoanngansachKiemChuyenkhoan;
                    // The table to print is rebuilt for the new m_typePhieu, so this call must
                    // come after m_typePhieu is assigned.
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    if (m_blSuDungPhieuMoi == true)
                    {
                        // The 14-page option and the tax flag together pick one of four templates.
                        // For example, 14 pages checked with blbieucothueNS false gives
                        // DutoanngansachKiemChuyenkhoan14_a.rpt.
                        if (ucDutoanNganSachKiemCK_CT_Moi.chk14page.Checked == true)
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14_a.rpt";
                            }
                        }
                        else
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan_a.rpt";
                            }
                        }
                        ShowDuToanNganSachKiemChuyenKhoan_MauMoi();
                    }
                    else
                    {
                        ShowDuToanNganSachKiemChuyenKhoan();
                    }
                    
                    FileName = "DutoanngansachKiemChuyenkhoan.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemChuyenkhoan.Text);
                    cbbChenDVTT.Visible = true;
                    break;
                case "rdoDenghicamketchiNSNN":
                    {
                        m_typePhieu = typePhieu.CamketchiNSNN;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        if (m_blSuDungPhieuMoi == true)
                        {
                            ShowCamketchiNSNN_MauMoi();
                        }
                        FileName = "CamketchiNSNN.rpt";
                        this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemChuyenkhoan.Text);
                        break;
                    }
                case "rdoDutoanNganSachKiemLinhTienMat":
                    // The new-style form reuses the transfer-voucher templates and its own type
                    // value, while the old style has a separate cash template and panel.
                    if (m_blSuDungPhieuMoi == true)
                    {
                        m_typePhieu = typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        ShowDuToanNganSachKiemLinhTienMatMauMoi();
                        // The page option is read after the panel is shown, so the template
                        // follows the state of ucDutoanNganSachKiemLTM_Moi.
                        if (ucDutoanNganSachKiemLTM_Moi.chk14page.Checked == true)
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan14_a.rpt";
                            }
                        }
                        else
                        {
                            if (blbieucothueNS == true)
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan.rpt";
                            }
                            else
                            {
                                FileName = "DutoanngansachKiemChuyenkhoan_a.rpt";
                            }
                        }
                        this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemLinhTienMat.Text);
                    }
                    else
                    {
                        m_typePhieu = typePhieu.DutoanNganSachKiemLinhTienMat;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemLinhTienMat.Text);
                        FileName = "DutoanngansachKiemLinhTienMat.rpt";
                        ShowDuToanNganSach();
                    }
                    cbbChenDVTT.Visible = true;
                    break;
                case "rdoPhieuKeToan":
                    m_typePhieu = typePhieu.PhieuKeToan;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoPhieuKeToan.Text);
                    ShowPhieuKeToan();
                    FileName = "PhieuKeToan.rpt";
                    break;
                case "rdoPhieuthu":
                    m_typePhieu = typePhieu.PhieuThu;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    ShowPhieuThuChi();
                    // The checked paper-size button on the receipt panel picks the template. With
                    // m_blSuDungPhieuCoTYGIA set, the TGNT variant of the same size is used
                    // instead. If no size button is checked, FileName keeps whatever the previous
                    // type set.
                    if (ucPhieuThu.rdbA4_2.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuA4TGNT.rpt" : "PhieuThuA4.rpt";
                    else if (ucPhieuThu.rdbA4_1.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuA42TGNT.rpt" : "PhieuThuA42.rpt";
                    else if (ucPhieuThu.rdbA5.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuA5TGNT.rpt" : "PhieuThuA5.rpt";
                    else if (ucPhieuThu.rdbInkiem.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuInKimTGNT.rpt" : "PhieuThuInKim.rpt";
                    else if (ucPhieuThu.rdphieudang.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuThuTGNT.rpt" : "PhieuThu.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoPhieuthu.Text);
                    // Receipts and payments are the types that offer the amount-in-words and
                    // payer/receiver options.
                    blSOTIENCHU.Visible = true;
                    blNHANNOPTIEN.Visible = true;
                    cbbChenDVTT.Visible = false;
                    txtDonviTT.Visible = false;
                    break;
                case "rdoBienlaithutien":
                    m_typePhieu = typePhieu.BienLaiThu;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    ShowBienLai();
                    // Each paper-size branch here resolves to the A5 receipt template, in plain or
                    // TGNT form.
                    if (ucBienLaiThu.rdbA4_2.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5TGNT.rpt" : "BienLaiThuA5.rpt";
                    else if (ucBienLaiThu.rdbA4_1.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5TGNT.rpt" : "BienLaiThuA5.rpt";
                    else if (ucBienLaiThu.rdbA5.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5TGNT.rpt" : "BienLaiThuA5.rpt";
                    else if (ucBienLaiThu.rdbInkiem.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5TGNT.rpt" : "BienLaiThuA5.rpt";
                    else if (ucBienLaiThu.rdphieudang.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuA5TGNT.rpt" : "BienLaiThuA5.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoBienlaithutien.Text);
                    blSOTIENCHU.Visible = true;
                    blNHANNOPTIEN.Visible = true;
                    cbbChenDVTT.Visible = false;
                    txtDonviTT.Visible = false;
                    break;
                case "rdoBienlaithutienphilephi":
                    m_typePhieu = typePhieu.BienLaiThuPhiLePhi;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    ShowBienLai();
                    if (ucBienLaiThuPhiLePhi.rdbA4_2.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5TGNT.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                    else if (ucBienLaiThuPhiLePhi.rdbA4_1.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5TGNT.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                    else if (ucBienLaiThuPhiLePhi.rdbA5.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5TGNT.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                    else if (ucBienLaiThuPhiLePhi.rdbInkiem.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5TGNT.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                    else if (ucBienLaiThuPhiLePhi.rdphieudang.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "BienLaiThuPhiLePhiA5TGNT.rpt" : "BienLaiThuPhiLePhiA5.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoBienlaithutienphilephi.Text);
                    blSOTIENCHU.Visible = true;
                    blNHANNOPTIEN.Visible = true;
                    cbbChenDVTT.Visible = false;
                    txtDonviTT.Visible = false;
                    break;
                case "rdoPhieuChi":
                    m_typePhieu = typePhieu.PhieuChi;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    ShowPhieuThuChi();
                    // Same size-to-template rule as the receipt, using the payment panel's
                    // buttons.
                    if (ucPhieuChi.rdbA4_2.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiA4TGNT.rpt" : "PhieuChiA4.rpt";
                    else if (ucPhieuChi.rdbA4_1.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiA42TGNT.rpt" : "PhieuChiA42.rpt";
                    else if (ucPhieuChi.rdbA5.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiA5TGNT.rpt" : "PhieuChiA5.rpt";
                    else if (ucPhieuChi.rdbInkiem.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiInKimTGNT.rpt" : "PhieuChiInKim.rpt";
                    else if (ucPhieuChi.rdphieudang.Checked) FileName = m_blSuDungPhieuCoTYGIA ? "PhieuChiTGNT.rpt" : "PhieuChi.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoPhieuChi.Text);
                    blSOTIENCHU.Visible = true;
                    blNHANNOPTIEN.Visible = true;
                    break;
                case "rdoUynhiemChi":
                    m_typePhieu = typePhieu.UyNhiemChi;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    // The flag picks which panel is shown, and blbieucothueUNC separately picks
                    // the template. Both flags are read at the moment the type is switched.
                    if (m_blSuDungPhieuMoi == true)
                    {
                        ShowUyNhiemChi2008();
                    }
                    else
                    {
                        ShowUyNhiemChi();
                    }
                    // blbieucothueUNC is static, so its value is shared by every open instance of
                    // this form.
                    if (blbieucothueUNC == true)
                    {
                        FileName = "UyNhiemChi.rpt";
                    }
                    else
                    {
                        FileName = "UyNhiemChi_a.rpt";
                    }
                    this.Text = CSupportMethod.convertTiengViet(rdoUynhiemChi.Text);
                    break;
                case "rdoVondautuTM":
                    // With the new forms, cash withdrawal of investment capital uses the generic
                    // Rutvondautu type and template instead of the cash-specific ones.
                    if (m_blSuDungPhieuMoi == true)
                    {
                        m_typePhieu = typePhieu.Rutvondautu;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        ShowRutvondautu();
                        FileName = "RutVonDauTu.rpt";
                        this.Text = CSupportMethod.convertTiengViet(rdoVondautuTM.Text);
                    }
                    else
                    {
                        m_typePhieu = typePhieu.RutvondautuTM;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        ShowRutvondautuTM_CU();
                        FileName = "RutVonDauTuKiemLinhTienMat.rpt";
                        this.Text = CSupportMethod.convertTiengViet(rdoVondautuTM.Text);
                    }
                    break;
                case "rdoVondautuCK":
                    m_typePhieu = typePhieu.RutvondautuCK;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    ShowRutvondautuCK_CU();
                    FileName = "RutVonDauTuKiemChuyenKhoan.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoVondautuTM.Text);
                    break;
                case "rdoRutTienMat":
                    m_typePhieu = typePhieu.RutTienMat;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoRutTienMat.Text);
                    ShowRutTienMat();
                    FileName = "GiayRutTienMat.rpt";
                    break;
                case "rdoNopTienMatVaoTK":
                    m_typePhieu = typePhieu.NopTienMatVaoTK;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTienMatVaoTK.Text);
                    ShowNopTienMatVaoTK();
                    FileName = "GiayNopTienMatVaoTK.rpt";
                    break;
                case "rdoNopTraKinhPhiBangTienMat":
                    m_typePhieu = typePhieu.GiayNopTraKinhPhiBangTienMat;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTraKinhPhiBangTienMat.Text);
                    // With the new forms, cash and transfer refunds share GiayNopTraKinhPhi.rpt,
                    // and the panel decides which variant is shown.
                    if (m_blSuDungPhieuMoi == true)
                    {
                        ShowGiayNopTraKinhPhiTM_Moi();
                        FileName = "GiayNopTraKinhPhi.rpt";
                    }
                    else
                    {
                        ShowGiayNopTraKinhPhiTM();
                        FileName = "GiayNopTraKinhPhiBangTienMat.rpt";
                    }
                    break;

                case "rdoNopTraKinhPhiBangChuyenKhoan":
                    m_typePhieu = typePhieu.GiayNopTraKinhPhiBangChuyenKhoan;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTraKinhPhiBangChuyenKhoan.Text);
                    if (m_blSuDungPhieuMoi == true)
                    {
                        ShowGiayNopTraKinhPhiCK_Moi();
                        FileName = "GiayNopTraKinhPhi.rpt";
                    }
                    else
                    {
                        ShowGiayNopTraKinhPhiCK();
                        FileName = "GiayNopTraKinhPhiBangChuyenKhoan.rpt";
                    }
                    break;
                case "rdoNopTraVDTBangChuyenKhoan":
                    m_typePhieu = typePhieu.GiayNopTraVDTBangChuyenKhoan;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTraVDTBangChuyenKhoan.Text);
                    ShowNopTraVDTbangCK();
                    FileName = "GiaNopTraVonDauTuBangChuyenKhoan.rpt";
                    break;
                case "rdoNopTraVDTBangTienMat":
                    m_typePhieu = typePhieu.GiayNopTraVDTBangTienMat;
                    // The type is set before the branch, so both styles print under
                    // GiayNopTraVDTBangTienMat.
                    if (m_blSuDungPhieuMoi == true)
                    {
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.Text = CSupportMethod.convertTiengViet(rdoNopTraVDTBangTienMat.Text);
                        ShowNopTraVDT();
                        FileName = "GiaNopTraVonDauTu.rpt";
                    }
                    else
                    {
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.Text = CSupportMethod.convertTiengViet(rdoNopTraVDTBangTienMat.Text);
                        ShowNopTraVDTbangTM();
                        FileName = "GiaNopTraVonDauTuBangTienMat.rpt";
                    }                    
                    break;
                case "rdoBangke":
                    m_typePhieu = typePhieu.BangkeChungTu;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoBangke.Text);
                    ShowBangke();
                    // The template depends on the voucher list's 14-page option as it stands when
                    // the type is chosen.
                    if (m_BangkeChungTu.chk14page.Checked)
                    {
                        FileName = "Bangkechungtuthanhtoan14.rpt";
                    }
                    else
                    {
                        FileName = "Bangkechungtuthanhtoan.rpt";
                    }
                    break;
            }
            // The description group is moved relative to rdoPhieuKeToan, so it follows that button
            // if the layout changes.
            if (grbdiengiai.Visible)
            {
                grbdiengiai.Location = new Point(rdoPhieuKeToan.Location.X - 5, rdoPhieuKeToan.Location.Y + 60);
            }
            // The lookup data is loaded after the panel for the new type is shown.
            GetDTPN();
            // Kept on top so the help text is not covered by the panel just shown.
            lbHelp.BringToFront();
        }

        private void txtMA_DTPN_LostFocus(object sender, EventArgs e)
        {
            lbHelp.Text = "";
        }

        private void txtMA_DTPN_GotFocus(object sender, EventArgs e)
        {
            string name = ((IFS2008_TextBox)sender).Name;
            // The matching is by substring of the control name. Fields whose lookup can also be
            // opened with F9 or a double-click get the longer hint.
            if (name.Contains("DTPN") || name.Contains("MAKHOBAC") || name.Contains("MA_DAN") || name.Contains("MA_KHOBAC") || name.Contains("CTMT") || name.Contains("txtMANVON_BK"))
            {
                lbHelp.Text = "F3 để mở tìm kiếm , F9" + " hoặc click đúp mở danh mục ";
            }
            else
            {
                lbHelp.Text = "F3 để mở tìm kiếm ";
            }
        }

        /// <summary>
        /// Codes are checked when the user leaves the box with Return, Tab, Up or Down. Other keys
        /// only record the current box.
        /// </summary>
        private void txtMA_CheckOnkeyTabSender(object Sender, Keys keyData)
        {
            m_txtMAcurrent = (IFS2008_TextBox)Sender;
            if (keyData == Keys.Return || keyData == Keys.Tab || keyData == Keys.Up || keyData == Keys.Down)
            {
                IFS2008_TextBox txt = (IFS2008_TextBox)Sender;
                // Typed codes are upper-cased before lookup because the lookup lists are searched
                // by upper-case keys.
                txt.Text = txt.Text.ToUpper();
                m_txtMAcurrent = txt;
                string name = txt.Name;
                // An empty box is accepted without lookup, so a code can be left blank.
                if (txt.Text.Trim() == "")
                {
                    return;
                }
                // The checks are tried in order by substring of the name, so the first matching
                // branch wins. Keep more specific names ahead of ones they contain.
                if (name.Contains("MA_DTPN"))
                {
                    // An unknown code is cleared and the search list is opened, so a code that is
                    // not in the list never stays in the box.
                    if (m_stListDTPN != null && !m_stListDTPN.Contains(txt.Text.ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    // The text is replaced with the value stored for the key, then the dependent
                    // fields are filled from it.
                    txt.Text = m_stListDTPN[txt.Text.ToUpper()].ToString();
                    FillDTPN(txt.Text.ToUpper());
                    return;
                }
                if (name.Contains("MA_TCNKP"))
                {
                    if (m_stListTCNKP != null && !m_stListTCNKP.Contains(txt.Text.ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    txt.Text = m_stListTCNKP[txt.Text.ToUpper()].ToString();
                    FillTCNKP(txt.Text.ToUpper());
                    return;
                }
                if (name.Contains("MA_CTMT") || name.Contains("txtMACTMT_BK"))
                {
                    if (m_stListCTMT != null && !m_stListCTMT.Contains(txt.Text.ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    txt.Text = m_stListCTMT[txt.Text.ToUpper()].ToString();
                    FillCTMT(txt.Text.ToUpper());
                    return;
                }
                if (name.Contains("MA_DAN"))
                {
                    if (m_stListDUAN != null && !m_stListDUAN.Contains(txt.Text.ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    txt.Text = m_stListDUAN[txt.Text.ToUpper()].ToString();
                    FillDUAN(txt.Text.ToUpper());
                    return;
                }
                if (name.Contains("MA_KMCP"))
                {
                    if (m_stListKMCP != null && !m_stListKMCP.Contains(txt.Text.ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    txt.Text = m_stListKMCP[txt.Text.ToUpper()].ToString();
                    return;
                }
                if (name.Contains("MA_CHUONG"))
                {
                    if (m_stListCHUONG != null && !m_stListCHUONG.Contains(txt.Text.ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    txt.Text = m_stListCHUONG[txt.Text.ToUpper()].ToString();
                    return;
                }
                // Treasury codes are trimmed before lookup, unlike the other codes. When no
                // treasury list is loaded, the typed text is kept unchecked.
                if (name.Contains("MAKHOBAC") || name.Contains("MA_KHOBAC") || name.Contains("txtSO_TAIKHOAN_K"))
                {
                    if (m_stlKhoBac == null)
                    {
                        return;
                    }
                    if (!m_stlKhoBac.Contains(txt.Text.Trim().ToUpper()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    FillKHOBAC(txt.Text.Trim().ToUpper());
                    return;
                }
                // The funding-source name of the voucher list is filled from the list's own table,
                // not from the form's lists.
                if (name.Contains("txtMANVON_BK"))
                {
                    if (m_BangkeChungTu.m_getclkm != null && !m_BangkeChungTu.m_getclkm.htbNguonVon.Contains(txt.Text.ToUpper().Trim()))
                    {
                        txt.Text = "";
                        OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                    {
                        if (m_BangkeChungTu.m_getclkm != null)
                        {
                            m_BangkeChungTu.txtTENNVON_BK.Text = m_BangkeChungTu.m_getclkm.htbNguonVon[txt.Text.ToUpper().Trim()].ToString();
                        }
                    }
                }
                else
                {
                    // Any other box name ends the check without changing the text.
                    return;
                }
            }
        }

        private void OnKeyPress_SOCMT(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The ID-number box takes digits only. Control characters such as Backspace still pass
            // through so editing works.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Cho hiên thị thong tin
        /// </summary>
        /// <param name="isShow">true hien thi</param>
        private void showDiengiai(bool isShow)
        {            
            grbdiengiai.Visible = isShow;
        }

        /// <summary>
        /// loai 1 selects the first button and 2 the second. Any other value, including 0, selects
        /// the third.
        /// </summary>
        private void SetNganSach(System.Windows.Forms.RadioButton rdoTW, System.Windows.Forms.RadioButton rdoTnhTP, System.Windows.Forms.RadioButton rdoQuanH, int loai)
        {
            if (loai == 1)
            {
                rdoTW.Checked = true;
            }
            else if (loai == 2)
            {
                rdoTnhTP.Checked = true;
            }
            else
            {
                rdoQuanH.Checked = true;
            }
        }

        /// <summary>
        /// This is the inverse of SetNganSach. When neither of the first two buttons is checked, it
        /// returns 3, even if the third button is also unchecked.
        /// </summary>
        private int GetNganSach(System.Windows.Forms.RadioButton rdoTW, System.Windows.Forms.RadioButton rdoTnhTP, System.Windows.Forms.RadioButton rdoQuanH)
        {
            if (rdoTW.Checked)
            {
                return 1;
            }
            else if (rdoTnhTP.Checked)
            {
                return 2;
            }
            else
            {
                return 3;
            }
        }
        #endregion
        #region fill datset lên form

#if REPEAT // built copy: frmPhieuNN.cs (fields)
        /// <summary>
        /// These lookup lists map typed codes to stored values. A null list means the data is not
        /// loaded, and for most fields a code typed while its list is null skips the membership
        /// check.
        /// </summary>
        private Hashtable m_stListDUAN = null;
        private Hashtable m_stListKMCP = null;
        private Hashtable m_stListCHUONG = null;
        private SortedList m_stListDTPN = null;
        private SortedList m_stlKhoBac = null;
        private DataTable m_tbPrintTheoLoaiPhieu;
        private SortedList m_stListCTMT = null;
        private SortedList m_stListTCNKP = null;
#endif
        #endregion
    }
}
