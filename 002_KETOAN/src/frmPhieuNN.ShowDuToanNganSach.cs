/*
 * Shows one of three budget estimate voucher panels on the form, each as a user control that is
 * built and filled on the first call and only re-attached with AddControl on later calls. Every
 * method first turns on the description area, sets m_MaPhieu and reloads dtCTKT from
 * GetCTKT(m_PR_KEY). On first build it wires the code text boxes and their F9 list forms and shows
 * the total from GetTONGTIEN("SO_TIEN"). It then fills the fields from the first detail row if one
 * exists, or from the htbParam settings table for a new voucher. The unit name and code always
 * come from htbParam after GetDonViMaSo, and m_tbTCNKP is loaded through GetTCNKP only when it is
 * still null.
 */
using System;
using System.Windows.Forms;
using DANHMUC;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Hàm hiển thị giấy dự toán bên nợ ngân sách
        /// </summary>
        private void ShowDuToanNganSach()
        {
            // showDiengiai and m_MaPhieu run on every call, before the null check on the control.
            // So they take effect even when the cached panel is only re-added.
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.DutoanNganSachKiemLinhTienMat;

            //Lấy thông tin chi tiết thu chi
            dtCTKT = GetCTKT(m_PR_KEY);
            
            //Nếu tờ khai chưa có hiển thị tờ khai theo mặc định
            if (ucDutoanNganSach == null)
            {
                //Tạo đối tượng control
                ucDutoanNganSach = new UCGiaydutoan_Ngansach();
                // This branch runs only while ucDutoanNganSach is null, that is, once per form
                // instance. The handlers wired below are therefore attached only once, and
                // re-adding the panel later cannot add them again.
                AddControl(ucDutoanNganSach);
                //set các sự kiện textbox mã
                SetEventForTextBoxMa(ucDutoanNganSach.txtMA_DTPN, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSach.txtMA_CTMT, true, true, true, true, true, true);
                // The TCNKP code box passes false as its second flag. The other code boxes in this
                // file pass true for every flag.
                SetEventForTextBoxMa(ucDutoanNganSach.txtMA_TCNKP, true, false, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSach.txtMAKHOBAC, true, true, true, true, true, true);
                // The ID number box shares the OnKeyPress_SOCMT handler. The third method also
                // uses it for two of its boxes.
                ucDutoanNganSach.txtSO_CMT.KeyPress+=new KeyPressEventHandler(OnKeyPress_SOCMT);
                //Hiển thị tổng số tiền = tổng số tiền ở chi tiết thu chi
                ucDutoanNganSach.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                // Each code box gets the name of a list form to open and the key "F9" to open it.
                // This is set after SetEventForTextBoxMa has wired the box.
                ucDutoanNganSach.txtMA_DTPN.FormName = "frmDM_DTPN";
                ucDutoanNganSach.txtMA_DTPN.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucDutoanNganSach.txtMA_CTMT.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucDutoanNganSach.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucDutoanNganSach.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucDutoanNganSach.txtMAKHOBAC.keyNameOpenForm = "F9";

                //Nếu chi tiết chứng từ có nhiều hơn 0 bản ghi
                if (dtCTKT.Rows.Count>0)
                {
                    // Even when a saved row exists, the unit name and code are taken from
                    // htbParam, not from dtCTKT. They are passed by ref so GetDonViMaSo can
                    // replace either one before it is shown.
                    string strTenDonVi = htbParam["TEN_DONVI"].ToString();
                    string strMaDonVi = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMaDonVi, ref strTenDonVi);

                    ucDutoanNganSach.txtTEN_DONVI.Text = strTenDonVi;
                    ucDutoanNganSach.txtMASO_DV_SDNS.Text = strMaDonVi;
                    // Only row 0 is read for these header fields, even if dtCTKT holds several
                    // detail rows. A DBNull column turns into an empty string through ToString.
                    ucDutoanNganSach.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucDutoanNganSach.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucDutoanNganSach.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    // displayDateDefault is switched off only on this branch, before the issue
                    // date is set or cleared below.
                    ucDutoanNganSach.txtNGAYCAP_CMT.displayDateDefault = false;
                    ucDutoanNganSach.txtHO_TEN.Text = dtCTKT.Rows[0]["HO_TEN"].ToString();
                    ucDutoanNganSach.txtSO_CMT.Text = dtCTKT.Rows[0]["SO_CMT"].ToString();
                    ucDutoanNganSach.txtNOICAP_CMT.Text = dtCTKT.Rows[0]["NOICAP_CMT"].ToString();
                    ucDutoanNganSach.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    // The issue date is cleared when the column is DBNull or its text is empty.
                    // Otherwise it is cast to DateTime, and an InvalidCastException is swallowed
                    // by the empty catch, leaving the date box unchanged.
                    if (dtCTKT.Rows[0]["NGAYCAP_CMT"] != DBNull.Value && dtCTKT.Rows[0]["NGAYCAP_CMT"].ToString() != "")
                    {
                        try
                        {
                            ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT"];
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        ucDutoanNganSach.txtNGAYCAP_CMT.Text = "";
                    }
                    ucDutoanNganSach.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucDutoanNganSach.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucDutoanNganSach.txtMA_DTPN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    ucDutoanNganSach.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucDutoanNganSach.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    ucDutoanNganSach.txtDIA_CHI.Text = dtCTKT.Rows[0]["DIA_CHI"].ToString();
                    
                    // The budget level defaults to 0. It stays 0 when the column is DBNull or its
                    // text does not parse as int. For example, "2" gives 2, while "abc" gives 0
                    // because the FormatException is swallowed.
                    int iNgansach = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                        try
                        {
                            iNgansach = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch
                        {
                        }
                    
                    // SetNganSach gets the central, province and district radio buttons together
                    // with the parsed level value.
                    SetNganSach(ucDutoanNganSach.rdoNGANSACH_TrungUong, ucDutoanNganSach.rdoNGANSACH_TinhThanhPho, ucDutoanNganSach.rdoNGANSACH_QuanHuyen, iNgansach);
                }
                else
                {

                    // New voucher with no detail rows: the header fields come from htbParam and
                    // the contact defaults come from the DTPN list helpers.
                    string strTenDonVi = htbParam["TEN_DONVI"].ToString();
                    string strMaDonVi = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMaDonVi, ref strTenDonVi);

                    // The account number comes from the TK_NGANSACH_KB setting, whereas a saved
                    // voucher uses the SO_TAIKHOAN column.
                    ucDutoanNganSach.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucDutoanNganSach.txtTEN_DONVI.Text = strTenDonVi;
                    ucDutoanNganSach.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    ucDutoanNganSach.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSach.txtMASO_DV_SDNS.Text = strMaDonVi;
                    //Mã Chương trình mục tiêu lấy từ tham số
                    ucDutoanNganSach.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucDutoanNganSach.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    
                    // The issue date box is emptied for a new voucher.
                    ucDutoanNganSach.txtNGAYCAP_CMT.Text = "";
                    //Lấy thông tin mã  dự toán kinh phí theo mặc định
                    FillDTPN_K_TheoDefault(ucDutoanNganSach.txtMA_DTPN);
                    //Lấy thông tin người liên hệ mặc định = người liên hệ chính ở danh sách
                    FillThongTinDTPN_CHUNG(ucDutoanNganSach.txtHO_TEN, ucDutoanNganSach.txtDIA_CHI);
                }
                //Lấy thông tin TCNKP
                if (m_tbTCNKP == null)
                    GetTCNKP();
            }
            else
            {
                // The existing panel is only added back to the form. The dtCTKT just reloaded at
                // the top of the method is not written into its fields on this path.
                AddControl(ucDutoanNganSach);
            }
        }
        

        /// <summary>
        /// Hàm hiển thị giấy dự toán bên nợ ngân sách kiêm kế hoạch chuyển ngân sách sang thanh toán quope
        /// </summary>
        private void ShowDuToanNganSachKiemChuyenKhoan()
        {
            // This follows the same flow as ShowDuToanNganSach but for the transfer variant. The
            // panel also carries a second set of _K fields for the receiving side.
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.DutoanngansachKiemChuyenkhoan;

            //Lấy thông tin chi tiết thu chi
            dtCTKT = GetCTKT(m_PR_KEY);
            
            //Nếu tờ khai chưa có hiển thị tờ khai theo mặc định
            if (ucDutoanNganSachKiemChuyenKhoan == null)
            {
                //Tạo đối tượng control
                ucDutoanNganSachKiemChuyenKhoan = new UCGiaydutoan_Ngansach_KiemChuyenKhoan();
                //Lấy thông tin TCNKP
                if (m_tbTCNKP == null)
                    GetTCNKP();

                // Here GetTCNKP runs before the control is added and filled. In ShowDuToanNganSach
                // it runs after filling.
                AddControl(ucDutoanNganSachKiemChuyenKhoan);
                //set các sự kiện textbox mã
                SetEventForTextBoxMa(ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K, true, true, true, true, true, true);
                // Every code box in this method passes true for all six flags.
                SetEventForTextBoxMa(ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC, true, true, true, true, true, true);

                // The receiving side's _K boxes open the same list forms as the paying side's
                // boxes.
                ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.keyNameOpenForm = "F9";


                //Hiển thị tổng số tiền = tổng số tiền ở chi tiết thu chi
                ucDutoanNganSachKiemChuyenKhoan.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                //Nếu chi tiết chứng từ có nhiều hơn 0 bản ghi
                if (dtCTKT.Rows.Count > 0)
                {
                    // The budget level is parsed as in the first method: 0 on DBNull or on text
                    // that does not parse as int.
                    int iNgansach = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                        try
                        {
                            iNgansach = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch
                        {
                        }

                    // The unit name and code again come from htbParam through GetDonViMaSo, even
                    // when a saved row is present.
                    string strTenDonVi = htbParam["TEN_DONVI"].ToString();
                    string strMaDonVi = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMaDonVi, ref strTenDonVi);

                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text = strTenDonVi;
                    ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text = strMaDonVi;
                    SetNganSach(ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen, iNgansach);

                    // The remaining fields are read from row 0. They cover both the paying side
                    // and the receiving side, whose columns end in _K.
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    // The receiving side's DTPN code, unit, budget-user code, area, program,
                    // address, account and treasury name all come from their own _K columns.
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text = dtCTKT.Rows[0]["DIA_CHI_DV_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                }
                else
                {
                    // New voucher: the paying side is filled from htbParam. The receiving side
                    // gets the default DTPN code, and its unit name and address come from
                    // FillThongTinDTPN_CHUNG, where the first method fills a person's name and
                    // address instead.
                    string strTenDonVi = htbParam["TEN_DONVI"].ToString();
                    string strMaDonVi = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMaDonVi, ref strTenDonVi);

                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text = strTenDonVi;
                    ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text = strMaDonVi;
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    FillDTPN_K_TheoDefault(ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K);
                    FillThongTinDTPN_CHUNG(ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K, ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K);
                }
            }
            else
            {
                // The cached panel is re-attached without refreshing its fields from dtCTKT.
                AddControl(ucDutoanNganSachKiemChuyenKhoan);
            }
        }
        #region MAU CHUNG TU MOI
        /// <summary>
        /// Newer layout of the transfer voucher. It sets the same m_MaPhieu code as
        /// ShowDuToanNganSachKiemChuyenKhoan and adds a recipient section for an individual, next
        /// to the receiving unit section.
        /// </summary>
        private void ShowDuToanNganSachKiemChuyenKhoan_MauMoi()
        {
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.DutoanngansachKiemChuyenkhoan;

            //Lấy thông tin chi tiết thu chi
            dtCTKT = GetCTKT(m_PR_KEY);

            // The panel is built once per form instance. Later calls skip to the AddControl in the
            // else branch.
            if (ucDutoanNganSachKiemCK_CT_Moi == null)
            {
                ucDutoanNganSachKiemCK_CT_Moi = new UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi();
                // In this method the code boxes are wired and TCNKP is loaded before AddControl.
                // The other two methods add the panel before wiring its boxes.
                SetEventForTextBoxMa(ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP, true, true, true, true, true, true);
                
                // Both the recipient's ID number box and the personal DTPN code box use
                // OnKeyPress_SOCMT.
                ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.KeyPress+=new KeyPressEventHandler(OnKeyPress_SOCMT);
                ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                //Lấy thông tin TCNKP
                if (m_tbTCNKP == null)
                    GetTCNKP();
                //Hiển thị tổng số tiền = tổng số tiền ở chi tiết thu chi
                ucDutoanNganSachKiemCK_CT_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                // The panel is added to the form only after the total is shown, then its F9 list
                // forms are set.
                AddControl(ucDutoanNganSachKiemCK_CT_Moi);

                // The unit DTPN box and the personal DTPN box both open frmDM_DTPN.
                ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.keyNameOpenForm = "F9";
                ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN.keyNameOpenForm = "F9";

                //Nếu chi tiết chứng từ có nhiều hơn 0 bản ghi
                if (dtCTKT.Rows.Count > 0)
                {
                    // Same budget level parse: the value stays 0 on DBNull or on text that does
                    // not parse as int.
                    int iNgansach = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                        try
                        {
                            iNgansach = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch
                        {
                        }

                    SetNganSach(ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho,
                                ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen, iNgansach);

                    //Thông tin mã ngân sách
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    // The TCNKP code and name come from the saved row. The unit name and code
                    // below still come from htbParam through GetDonViMaSo.
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    string strTenDonVi = htbParam["TEN_DONVI"].ToString();
                    string strMaDonVi = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMaDonVi, ref strTenDonVi);

                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text = strTenDonVi;
                    ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text = strMaDonVi;
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    // This layout also reads the treasury code for both sides from the row, as
                    // MA_KHOBAC and MA_KHOBAC_K.
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text = dtCTKT.Rows[0]["MA_KHOBAC_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text = dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    // The individual recipient's name, ID number and issuing place come from the
                    // HO_TEN_K, SO_CMT_K and NOICAP_CMT_K columns.
                    ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text = dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text = dtCTKT.Rows[0]["SO_CMT_K"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text = dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
                    // Only DBNull clears the recipient's issue date. Any other value is cast
                    // directly to DateTime, with no try block around it.
                    if (dtCTKT.Rows[0]["NGAYCAP_CMT_K"] == DBNull.Value)
                    {
                        ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Text = "";
                    }
                    else
                    {
                        ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT_K"];
                    }
                    // When NGAY_KY is DBNull, the signing date box is left as it is.
                    if (dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                    {
                        ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                }
                else//Mặc định hiển thị ra
                {
                    // New voucher: the paying side is filled from htbParam, as in the other
                    // methods. This layout also fills the treasury code from the MA_KHOBAC
                    // setting.
                    string strTenDonVi = htbParam["TEN_DONVI"].ToString();
                    string strMaDonVi = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref strMaDonVi, ref strTenDonVi);
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text = strTenDonVi;
                    ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text = strMaDonVi;
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();                    
                    // The recipient's ID issue date box is emptied for a new voucher.
                    ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Text = "";
                    // The two CheckType tests are separate ifs, not else-if, so each one runs on
                    // its own result. One fills the unit recipient's DTPN defaults and the other
                    // fills the personal recipient's defaults.
                    if (CheckType(typePhieu.DutoanngansachKiemChuyenkhoan))
                    {
                        //Lấy thông tin DTPN mặc định
                        FillDTPN_K_TheoDefault(ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K);
                        FillThongTinDTPN_CHUNG(ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K, ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K);
                    }
                    // For the personal recipient, only the name box is filled. null is passed as
                    // the second target box.
                    if (CheckType(typePhieu.DutoanNganSachKiemLinhTienMat))
                    {
                        //Lấy thông tin DTPN mặc định
                        FillDTPN_K_TheoDefault(ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K_CANHAN);
                        FillThongTinDTPN_CHUNG(ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K, null);
                    }

                }

            }
            else
            {
                // The cached panel is re-added without refilling its fields.
                AddControl(ucDutoanNganSachKiemCK_CT_Moi);
            }
            // Focus is set on both paths, after the panel has been added to the form, so the unit
            // recipient's DTPN code box gets the cursor.
            ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.Focus();
        }
        #endregion
        

    }
}
