/*
 * Switches the voucher form between voucher kinds when a radio button is checked, and validates
 * the codes typed into the fields of the panel that is shown. The shared CheckedChanged handler
 * sets m_typePhieu, rebuilds m_tbPrintTheoLoaiPhieu through GetDataTableToPrint, calls the Show
 * method for that kind, and usually picks the report file name and the window title. Several kinds
 * branch on m_blSuDungPhieuMoi to use a newer panel, and in some cases a different voucher type
 * and report. ShowDuToanNganSach builds its panel only once, wires its code text boxes to the key,
 * focus and double-click handlers here, and fills it from the stored voucher row or from htbParam
 * defaults. txtMA_CheckOnkeyTabSender checks a typed code against a lookup table, opens the search
 * form when the code is unknown, and otherwise fills the related fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_DataAccess;
using IFS2008_Util;
using Npgsql;
using IFS2008_Controls;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Policy;
using DANHMUC;
namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// One handler serves all the voucher-kind radio buttons. CheckedChanged also fires on the
        /// button being unchecked, so the early return lets only the newly selected button do the
        /// work. Without it, each switch would run two cases.
        /// </summary>
        private void rdoPhieuthu_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false) return;
            // Dispatches on the control's Name string, so renaming a radio button in the designer
            // silently drops it from the switch. An unmatched name skips every case but still runs
            // the positioning and GetDTPN steps after the switch.
            switch (((Control)sender).Name)
            {

                #region case "rdoDutoanNganSachKiemChuyenkhoan":
                case "rdoDutoanNganSachKiemChuyenkhoan":
                    m_typePhieu = typePhieu.DutoanngansachKiemChuyenkhoan;
                    // In every case m_typePhieu is assigned before GetDataTableToPrint is called,
                    // and the print table is rebuilt on each switch. Keep that order when adding a
                    // kind.
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    if (m_blSuDungPhieuMoi)
                        this.ShowDuToanNganSachKiemChuyenKhoan_MauMoi();
                    else
                        this.ShowDuToanNganSachKiemChuyenKhoan();
                    // The report file name is set after the panel is shown. FileName is what later
                    // printing uses to load the report.
                    this.FileName = "DutoanngansachKiemChuyenkhoan.rpt";

                    this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemChuyenkhoan.Text);
                    
                    break;
                #endregion

                #region case "rdoDutoanNganSachKiemLinhTienMat":
                case "rdoDutoanNganSachKiemLinhTienMat":

                    // With the new layout this kind is stored under a different voucher type and
                    // reuses the transfer report DutoanngansachKiemChuyenkhoan.rpt. The old layout
                    // keeps its own type and the cash-withdrawal report.
                    if (m_blSuDungPhieuMoi)
                    {
                        this.m_typePhieu = typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan;
                        this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.ShowDuToanNganSachKiemLinhTienMatMauMoi();
                        this.FileName = "DutoanngansachKiemChuyenkhoan.rpt";

                        this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemLinhTienMat.Text);
                    }
                    else
                    {
                        this.m_typePhieu = typePhieu.DutoanNganSachKiemLinhTienMat;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.Text = CSupportMethod.convertTiengViet(rdoDutoanNganSachKiemLinhTienMat.Text);
                        this.FileName = "DutoanngansachKiemLinhTienMat.rpt";

                        this.ShowDuToanNganSach();
                    }
                    break;
                #endregion

                #region case "rdoPhieuKeToan":
                case "rdoPhieuKeToan":
                    this.m_typePhieu = typePhieu.PhieuKeToan;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoPhieuKeToan.Text);
                    this.ShowPhieuKeToan();
                    this.FileName = "PhieuKeToan.rpt";

                    break;
                #endregion

                #region case "rdoPhieuthu":
                case "rdoPhieuthu":
                    this.m_typePhieu = typePhieu.PhieuThu;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.ShowPhieuThuChi();

                    // The paper-size radios on ucPhieuThu are read after ShowPhieuThuChi runs. The
                    // first checked one picks the base report, and m_blSuDungPhieuCoTYGIA switches
                    // to the TGNT variant. For example, rdbA5 checked with the flag true gives
                    // "PhieuThuA5TGNT.rpt", and with the flag false gives "PhieuThuA5.rpt".
                    // rdbA4_2 maps to the A4 file and rdbA4_1 maps to the A42 file. If none is
                    // checked, FileName keeps whatever value the previous kind left.
                    if (this.ucPhieuThu.rdbA4_2.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuThuA4TGNT.rpt" : "PhieuThuA4.rpt";

                    else if (this.ucPhieuThu.rdbA4_1.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuThuA42TGNT.rpt" : "PhieuThuA42.rpt";

                    else if (this.ucPhieuThu.rdbA5.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuThuA5TGNT.rpt" : "PhieuThuA5.rpt";

                    else if (this.ucPhieuThu.rdbInkiem.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuThuInKimTGNT.rpt" : "PhieuThuInKim.rpt";
                    else if (this.ucPhieuThu.rdphieudang.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuThuTGNT.rpt" : "PhieuThu.rpt";

                    this.Text = CSupportMethod.convertTiengViet(rdoPhieuthu.Text);

                    break;
                #endregion

                #region case "rdoPhieuChi":
                case "rdoPhieuChi":
                    this.m_typePhieu = typePhieu.PhieuChi;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.ShowPhieuThuChi();

                    // This mirrors the receipt case, using the radios on ucPhieuChi and the
                    // PhieuChi report names. For example, rdbInkiem checked with
                    // m_blSuDungPhieuCoTYGIA false gives "PhieuChiInKim.rpt".
                    if (this.ucPhieuChi.rdbA4_2.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuChiA4TGNT.rpt" : "PhieuChiA4.rpt";

                    else if (this.ucPhieuChi.rdbA4_1.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuChiA42TGNT.rpt" : "PhieuChiA42.rpt";

                    else if (this.ucPhieuChi.rdbA5.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuChiA5TGNT.rpt" : "PhieuChiA5.rpt";

                    else if (this.ucPhieuChi.rdbInkiem.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuChiInKimTGNT.rpt" : "PhieuChiInKim.rpt";
                    else if (this.ucPhieuChi.rdphieudang.Checked)
                        this.FileName = this.m_blSuDungPhieuCoTYGIA == true ? "PhieuChiTGNT.rpt" : "PhieuChi.rpt";


                    this.Text = CSupportMethod.convertTiengViet(rdoPhieuChi.Text);

                    break;
                #endregion

                #region case "rdoUynhiemChi":
                case "rdoUynhiemChi":
                    this.m_typePhieu = typePhieu.UyNhiemChi;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    // Only the panel differs between the layouts. Both use the same voucher type
                    // and UyNhiemChi.rpt.
                    if (m_blSuDungPhieuMoi)
                        this.ShowUyNhiemChi2008();
                    else
                        this.ShowUyNhiemChi();
                    this.Text = CSupportMethod.convertTiengViet(rdoUynhiemChi.Text);
                    this.FileName = "UyNhiemChi.rpt";

                    break;
                #endregion

                #region case "rdoVondautuTM" - case "rdoVondautuCK" :
                case "rdoVondautuTM":
                    // The new layout stores this kind as Rutvondautu with a single combined
                    // report. The old layout keeps the cash-specific type RutvondautuTM and its
                    // own report.
                    if (m_blSuDungPhieuMoi)
                    {
                        m_typePhieu = typePhieu.Rutvondautu;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.ShowRutvondautu();
                        this.FileName = "RutVonDauTu.rpt";
                        this.Text = CSupportMethod.convertTiengViet(rdoVondautuTM.Text);
                    }
                    else
                    {
                        m_typePhieu = typePhieu.RutvondautuTM;
                        m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.ShowRutvondautuTM_CU();
                        this.FileName = "RutVonDauTuKiemLinhTienMat.rpt";

                        this.Text = CSupportMethod.convertTiengViet(rdoVondautuTM.Text);
                    }
                    break;

                // The transfer variant has no new-layout branch and always uses the old panel and
                // report.
                case "rdoVondautuCK":
                    m_typePhieu = typePhieu.RutvondautuCK;
                    m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.ShowRutvondautuCK_CU();
                    this.FileName = "RutVonDauTuKiemChuyenKhoan.rpt";
                    this.Text = CSupportMethod.convertTiengViet(rdoVondautuCK.Text);
                    break;
                #endregion

                #region case "rdoRutTienMat"
                case "rdoRutTienMat":
                    this.m_typePhieu = typePhieu.RutTienMat;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoRutTienMat.Text);
                    this.ShowRutTienMat();
                    this.FileName = "GiayRutTienMat.rpt";

                    break;
                #endregion

                #region case "rdoNopTraKinhPhiBangTienMat"
                case "rdoNopTraKinhPhiBangTienMat":
                    this.m_typePhieu = typePhieu.GiayNopTraKinhPhiBangTienMat;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTraKinhPhiBangTienMat.Text);
                    // For both refund kinds, cash here and transfer below, the new layout shares
                    // GiayNopTraKinhPhi.rpt. The old layouts each have a separate report.
                    if (m_blSuDungPhieuMoi)
                    {
                        this.ShowGiayNopTraKinhPhiTM_Moi();
                        this.FileName = "GiayNopTraKinhPhi.rpt";
                    }
                    else
                    {
                        this.ShowGiayNopTraKinhPhiTM();
                        this.FileName = "GiayNopTraKinhPhiBangTienMat.rpt";
                    }
                    break;
                #endregion

                #region case "rdoNopTraKinhPhiBangChuyenKhoan":
                case "rdoNopTraKinhPhiBangChuyenKhoan":
                    this.m_typePhieu = typePhieu.GiayNopTraKinhPhiBangChuyenKhoan;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTraKinhPhiBangChuyenKhoan.Text);
                    if (m_blSuDungPhieuMoi)
                    {
                        this.ShowGiayNopTraKinhPhiCK_Moi();
                        this.FileName = "GiayNopTraKinhPhi.rpt";
                    }
                    else
                    {
                        this.ShowGiayNopTraKinhPhiCK();
                        this.FileName = "GiayNopTraKinhPhiBangChuyenKhoan.rpt";
                    }
                    break;
                #endregion

                #region case "rdoNopTraVDTBangChuyenKhoan" - "rdoNopTraVDTBangTienMat":
                // The transfer refund of investment capital has one layout only, unlike the cash
                // variant below, which branches on m_blSuDungPhieuMoi.
                case "rdoNopTraVDTBangChuyenKhoan":
                    this.m_typePhieu = typePhieu.GiayNopTraVDTBangChuyenKhoan;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoNopTraVDTBangChuyenKhoan.Text);
                    this.ShowNopTraVDTbangCK();
                    this.FileName = "GiaNopTraVonDauTuBangChuyenKhoan.rpt";

                    break;

                case "rdoNopTraVDTBangTienMat":
                    this.m_typePhieu = typePhieu.GiayNopTraVDTBangTienMat;
                    if (m_blSuDungPhieuMoi)
                    {
                        this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.Text = CSupportMethod.convertTiengViet(rdoNopTraVDTBangTienMat.Text);
                        this.ShowNopTraVDT();
                        this.FileName = "GiaNopTraVonDauTu.rpt";
                        
                    }
                    else
                    {
                        this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                        this.Text = CSupportMethod.convertTiengViet(rdoNopTraVDTBangTienMat.Text);
                        this.ShowNopTraVDTbangTM();
                        this.FileName = "GiaNopTraVonDauTuBangTienMat.rpt";
                    }
                    break;
                #endregion

                #region  case "rdoBangke"
                case "rdoBangke":
                    this.m_typePhieu = typePhieu.BangkeChungTu;
                    this.m_tbPrintTheoLoaiPhieu = GetDataTableToPrint();
                    this.Text = CSupportMethod.convertTiengViet(rdoBangke.Text);
                    this.ShowBangke();
                    this.FileName = "Bangkechungtuthanhtoan.rpt";

                    break;
                #endregion

            }
            // Runs after whichever case matched. If the description group is visible, it is placed
            // 5 px left of and 40 px below rdoPhieuKeToan. GetDTPN then runs, and the help label
            // is brought to the front so a newly added panel does not cover it.
            if (grbdiengiai.Visible)
                this.grbdiengiai.Location = new Point(this.rdoPhieuKeToan.Location.X - 5, this.rdoPhieuKeToan.Location.Y + 40);
            this.GetDTPN();
            lbHelp.BringToFront();

        }

        /// <summary>
        /// Clears the key hint when a code box loses focus, so the label only describes the box
        /// being edited.
        /// </summary>
        private void txtMA_DTPN_LostFocus(object sender, EventArgs e)
        {
            this.lbHelp.Text = "";
        }

        private void txtMA_DTPN_GotFocus(object sender, EventArgs e)
        {

            // The hint is chosen by substring match on the box's Name. For example, "txtMA_DTPN"
            // contains "DTPN" and gets the hint that also mentions F9 and double-click.
            // "txtMA_TCNKP" matches none of the four substrings and gets only the F3 hint.
            string Owner = ((IFS2008_TextBox)sender).Name;
            if (Owner.Contains("DTPN") || Owner.Contains("MAKHOBAC") || Owner.Contains("MA_DAN")
                || Owner.Contains("MA_KHOBAC"))
                this.lbHelp.Text = "F3 để mở tìm kiếm , F9 hoặc click đúp mở danh mục ";
            else
                this.lbHelp.Text = "F3 để mở tìm kiếm ";
        }


        #region GetDuLieu

        /// <summary>
        /// Fired by the code text boxes on a navigation key. m_txtMAcurrent is updated for any key,
        /// but validation runs only on Return, Tab, Up or Down. The field type is taken from
        /// substrings of the box's Name, tested in a fixed order, and the first match returns. So a
        /// new box name must not contain an earlier substring by accident.
        /// </summary>
        private void txtMA_CheckOnkeyTabSender(object Sender, Keys keyData)
        {
            m_txtMAcurrent = (IFS2008_TextBox)Sender;
            if (keyData == Keys.Return || keyData == Keys.Tab || keyData == Keys.Up || keyData == Keys.Down)
            {
                // Hiển thị số liệu  lên textbox
                IFS2008_TextBox txtMA_DTPN = (IFS2008_TextBox)Sender;
                m_txtMAcurrent = txtMA_DTPN;
                string Owner = txtMA_DTPN.Name;

                // A blank or whitespace-only code is left alone, with no search form and no fill.
                if (txtMA_DTPN.Text.Trim() == "")
                    return;

                if (Owner.Contains("MA_DTPN"))
                {
                    // A code missing from the DTPN table clears the box and opens the search form
                    // for that box. A known code is replaced by the value stored under its
                    // upper-cased key, so "abc" becomes the table's entry for "ABC". FillDTPN then
                    // fills the related fields from that value.
                    if (this.m_stListDTPN != null && (!m_stListDTPN.Contains(txtMA_DTPN.Text.ToUpper())))
                    {
                        txtMA_DTPN.Text = "";
                        this.OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                        txtMA_DTPN.Text = m_stListDTPN[txtMA_DTPN.Text.ToUpper()].ToString();
                    this.FillDTPN(txtMA_DTPN.Text);
                    return;
                }

                // This follows the same pattern for the TCNKP table: an unknown code clears the
                // box and opens the search form, and a known code is rewritten from the table
                // before FillTCNKP.
                if (Owner.Contains("MA_TCNKP"))
                {
                    if (this.m_stListTCNKP != null && !m_stListTCNKP.Contains(txtMA_DTPN.Text))
                    {
                        txtMA_DTPN.Text = "";
                        this.OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                        txtMA_DTPN.Text = m_stListTCNKP[txtMA_DTPN.Text.ToUpper()].ToString();
                    this.FillTCNKP(txtMA_DTPN.Text);
                    return;
                }

                // Target-program codes come either from the voucher panels (MA_CTMT) or from the
                // list panel's txtMACTMT_BK box. Both validate against m_stListCTMT and then call
                // FillCTMT.
                if (Owner.Contains("MA_CTMT") || Owner.Contains("txtMACTMT_BK"))
                {
                    if (this.m_stListCTMT != null && !m_stListCTMT.Contains(txtMA_DTPN.Text))
                    {
                        txtMA_DTPN.Text = "";
                        this.OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                        txtMA_DTPN.Text = m_stListCTMT[txtMA_DTPN.Text.ToUpper()].ToString();
                    this.FillCTMT(txtMA_DTPN.Text);
                    return;
                }

                // Project codes validate against m_stListDUAN, and FillDUAN receives the value
                // stored in the table.
                if (Owner.Contains("MA_DAN"))
                {
                    if (this.m_stListDUAN != null && !m_stListDUAN.Contains(txtMA_DTPN.Text))
                    {
                        txtMA_DTPN.Text = "";
                        this.OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                        txtMA_DTPN.Text = m_stListDUAN[txtMA_DTPN.Text.ToUpper()].ToString();
                    this.FillDUAN(txtMA_DTPN.Text);
                    return;
                }

                // Treasury codes are trimmed and upper-cased before the check. Without a loaded
                // table the method returns silently. Unlike the other branches, the box text is
                // not rewritten, and FillKHOBAC receives the normalized code.
                if (Owner.Contains("MAKHOBAC") || Owner.Contains("MA_KHOBAC"))
                {
                    if (this.m_stlKhoBac == null)
                        return;
                    if (!m_stlKhoBac.Contains(txtMA_DTPN.Text.Trim().ToUpper()))
                    {
                        txtMA_DTPN.Text = "";
                        this.OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                        this.FillKHOBAC(txtMA_DTPN.Text.Trim().ToUpper());
                    return;
                }

                // On the list panel, a funding-source code is looked up in htbNguonVon of
                // m_BangkeChungTu.m_getclkm. A hit writes the matching name into txtTENNVON_BK.
                // When m_getclkm is null, nothing is filled and no search form opens.
                if (Owner.Contains("txtMANVON_BK"))
                {
                    if (this.m_BangkeChungTu.m_getclkm != null && !m_BangkeChungTu.m_getclkm.htbNguonVon.Contains(txtMA_DTPN.Text.ToUpper().Trim()))
                    {
                        txtMA_DTPN.Text = "";
                        this.OpenFormSearchDM(Sender);
                        return;
                    }
                    else
                    {
                        if (this.m_BangkeChungTu.m_getclkm != null)
                            this.m_BangkeChungTu.txtTENNVON_BK.Text = m_BangkeChungTu.m_getclkm.htbNguonVon[txtMA_DTPN.Text.ToUpper().Trim()].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Restricts the ID-number box to digits and control characters such as Backspace. Any
        /// other key is swallowed by setting Handled. base.OnKeyPress raises the form's own
        /// KeyPress event with the same arguments first.
        /// </summary>
        private void OnKeyPress_SOCMT(object sender, KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        #endregion

        private void showDiengiai(bool isShow)
        {
            this.grbdiengiai.Visible = isShow;
        }

        #region rdoDutoanNganSachKiemLinhTienMat

        /// <summary>
        /// Maps a stored budget-level number onto the three radios: 1 checks the central radio and
        /// 2 the province radio. Every other value, including the 0 used when the stored value is
        /// missing or unparsable, checks the district radio.
        /// </summary>
        private void SetNganSach(RadioButton rdoTW, RadioButton rdoTnhTP, RadioButton rdoQuanH, int loai)
        {
            if (loai == 1)
                rdoTW.Checked = true;
            else if (loai == 2)
                rdoTnhTP.Checked = true;
            else
                rdoQuanH.Checked = true;
        }
        /// <summary>
        /// This is the inverse of SetNganSach. It returns 3 when neither of the first two radios is
        /// checked, so a round trip of 1, 2 or 3 gives back the same number.
        /// </summary>
        private int GetNganSach(RadioButton rdoTW, RadioButton rdoTnhTP, RadioButton rdoQuanH)
        {
            if (rdoTW.Checked) return 1;
            else if (rdoTnhTP.Checked) return 2;
            return 3;
        }
        #endregion


        #region ShowDuToanNganSach

        /// <summary>
        /// Shows the description group and sets the voucher code. dtCTKT is re-read on every call
        /// for the current CTKT_ID. The panel is created, wired and filled only the first time.
        /// Later calls just re-add the existing panel, so its fields keep their earlier values
        /// rather than being refilled from the new dtCTKT.
        /// </summary>
        private void ShowDuToanNganSach()
        {

            this.showDiengiai(true);

            m_MaPhieu = m_StructMaPhieu.DutoanNganSachKiemLinhTienMat;
            dtCTKT = GetCTKT(frmCNCT_KT.CTKT_ID.ToString());
            if (ucDutoanNganSach == null)
            {
                ucDutoanNganSach = new UCGiaydutoan_Ngansach();
                this.AddControl(ucDutoanNganSach);

                // Wiring happens only inside the creation branch, so each handler is attached once
                // per panel. The code boxes route Return/Tab/Up/Down to txtMA_CheckOnkeyTabSender,
                // focus changes to the hint label, and double-clicks to the catalog-opening
                // handler.
                ucDutoanNganSach.txtMA_DTPN.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                ucDutoanNganSach.txtMA_CTMT.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                ucDutoanNganSach.txtMA_TCNKP.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                ucDutoanNganSach.txtMA_DTPN.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                ucDutoanNganSach.txtMA_DTPN.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);

                ucDutoanNganSach.txtMA_CTMT.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                ucDutoanNganSach.txtMA_TCNKP.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);

                ucDutoanNganSach.txtMA_TCNKP.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                ucDutoanNganSach.txtMA_TCNKP.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                ucDutoanNganSach.txtMA_TCNKP.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);

                ucDutoanNganSach.txtMAKHOBAC.CheckOnkeyTabSender += new IFS2008_Controls.CheckOnkeyTabSender(this.txtMA_CheckOnkeyTabSender);
                ucDutoanNganSach.txtMAKHOBAC.GotFocus += new EventHandler(this.txtMA_DTPN_GotFocus);
                ucDutoanNganSach.txtMAKHOBAC.LostFocus += new EventHandler(this.txtMA_DTPN_LostFocus);
                ucDutoanNganSach.txtMAKHOBAC.MouseDoubleClick += new MouseEventHandler(this.txtMA_DTPN_MouseDoubleClick);
                this.ucDutoanNganSach.txtSO_CMT.KeyPress += new KeyPressEventHandler(this.OnKeyPress_SOCMT);

                // The total shown is computed from the SO_TIEN column by GetTONGTIEN at creation
                // time. It is not recomputed when the panel is re-added.
                this.ucDutoanNganSach.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                // Each code box is given the name of its catalog form, F9 as the key that opens
                // it, and kpFunc for the search form. The catalog-opening delegate openForm is
                // assigned to txtMA_DTPN here and to txtMA_TCNKP further down.
                ucDutoanNganSach.txtMA_DTPN.FormName = "frmDM_DTPN";
                ucDutoanNganSach.txtMA_DTPN.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMA_DTPN.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);
                ucDutoanNganSach.txtMA_DTPN.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

                ucDutoanNganSach.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucDutoanNganSach.txtMA_CTMT.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMA_CTMT.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

                ucDutoanNganSach.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucDutoanNganSach.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMA_TCNKP.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);

                ucDutoanNganSach.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucDutoanNganSach.txtMAKHOBAC.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMAKHOBAC.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFrmSearchForTextOpent);


                ucDutoanNganSach.txtMA_TCNKP.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.OpenFrmDMByTextOpent);

                // A row in dtCTKT means an existing voucher, so the fields come from its first
                // row. Otherwise they are filled with defaults from htbParam.
                if (dtCTKT.Rows.Count > 0)
                {
                    String strTEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    String strMASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();

                    // The unit name and code are passed by ref, so GetDonViMaSo may replace the
                    // htbParam values before they are shown.
                    GetDonViMaSo(ref strMASO_DV_SDNS, ref strTEN_DONVI);
                    this.ucDutoanNganSach.txtTEN_DONVI.Text = strTEN_DONVI;
                    this.ucDutoanNganSach.txtMASO_DV_SDNS.Text = strMASO_DV_SDNS;

                    ucDutoanNganSach.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucDutoanNganSach.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucDutoanNganSach.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    // The default date display is turned off before the issue date is set, so an
                    // empty date stays empty instead of showing a default.
                    ucDutoanNganSach.txtNGAYCAP_CMT.displayDateDefault = false;

                    ucDutoanNganSach.txtHO_TEN.Text = dtCTKT.Rows[0]["HO_TEN"].ToString();
                    ucDutoanNganSach.txtSO_CMT.Text = dtCTKT.Rows[0]["SO_CMT"].ToString();
                    ucDutoanNganSach.txtNOICAP_CMT.Text = dtCTKT.Rows[0]["NOICAP_CMT"].ToString();
                    ucDutoanNganSach.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    // The issue date is set only when the column is neither DBNull nor an empty
                    // string. If the cast to DateTime fails, the exception is swallowed and the
                    // box keeps its previous content.
                    if (dtCTKT.Rows[0]["NGAYCAP_CMT"] != DBNull.Value && dtCTKT.Rows[0]["NGAYCAP_CMT"].ToString() != "")
                    
                        try { ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT"]; }
                        catch { }

                    else
                        ucDutoanNganSach.txtNGAYCAP_CMT.Text = "";

                    ucDutoanNganSach.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucDutoanNganSach.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucDutoanNganSach.txtMA_DTPN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();

                    ucDutoanNganSach.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucDutoanNganSach.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    ucDutoanNganSach.txtDIA_CHI.Text = dtCTKT.Rows[0]["DIA_CHI"].ToString();
                    // The budget level starts at 0 and stays 0 when the column is DBNull or not an
                    // integer, so SetNganSach then checks the district radio. A stored "2" checks
                    // the province radio.
                    int ngansach = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                    {
                        try
                        {
                            ngansach = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch { }
                    }
                    this.SetNganSach(ucDutoanNganSach.rdoNGANSACH_TrungUong, ucDutoanNganSach.rdoNGANSACH_TinhThanhPho, ucDutoanNganSach.rdoNGANSACH_QuanHuyen, ngansach);
                }
                else
                {
                    // With no stored voucher, the account number comes from TK_NGANSACH_KB, the
                    // treasury and target-program fields from htbParam, and the DTPN box from its
                    // default filler. The budget-level radios are not set in this branch.
                    String strTEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    String strMASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMASO_DV_SDNS, ref strTEN_DONVI);
                    ucDutoanNganSach.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucDutoanNganSach.txtTEN_DONVI.Text = strTEN_DONVI;

                    ucDutoanNganSach.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    ucDutoanNganSach.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSach.txtMASO_DV_SDNS.Text = strMASO_DV_SDNS;

                    ucDutoanNganSach.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucDutoanNganSach.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucDutoanNganSach.txtNGAYCAP_CMT.Text = "";

                    FillDTPN_K_TheoDefault(ucDutoanNganSach.txtMA_DTPN);


                }
                // The TCNKP table is loaded only when it is still null. Later panel creations, and
                // other kinds that check the same field, reuse the loaded table.
                if (m_tbTCNKP == null)
                    this.GetTCNKP();
            }
            else

                this.AddControl(ucDutoanNganSach);
        }
        #endregion


    }
}
