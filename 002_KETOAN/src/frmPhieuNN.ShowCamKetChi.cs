/*
 * Builds and shows three voucher panels on the form: a commitment-to-spend request, a
 * budget-estimate slip with cash and transfer variants, and an accounting voucher. Each Show
 * method sets whether the description area is visible, records its voucher code in m_MaPhieu,
 * reloads dtCTKT through GetCTKT(m_PR_KEY), then creates its user control once and caches it in a
 * form field. On first creation the fields are filled from the first row of dtCTKT when the
 * voucher already has detail rows, and otherwise from the defaults in htbParam plus the
 * default-counterpart helpers. Later calls re-add the cached control instead of rebuilding it.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        #region cam ket chi ngan sach nha nuoc
        /// <summary>
        /// Shows the commitment-to-spend request panel, building and filling it only the first time
        /// it is needed on this form instance.
        /// </summary>
        private void ShowCamketchiNSNN_MauMoi()
        {
            // The voucher code must be set before the detail rows are fetched, because the rest of
            // the method reads dtCTKT for the current m_PR_KEY.
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.CamketchiNSNN;
            // dtCTKT is reloaded on every call, but its values are copied into the control only
            // while the control is being created, so later calls keep whatever text the control
            // already holds.
            dtCTKT = GetCTKT(m_PR_KEY);
            // A null field means the panel has not been built yet; after this branch the field
            // keeps the instance for every later call.
            if (ucGiaydenghicamketchiNSNN_Moi == null)
            {
                ucGiaydenghicamketchiNSNN_Moi = new UCGiaydenghicamketchiNSNN_Moi();
                // The code box gets the form's shared lookup events; its lookup form and F9 key
                // are assigned a few lines below.
                SetEventForTextBoxMa(ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K, true, true, true, true, true, true);
                // GetTCNKP is called only while m_tbTCNKP is still null, so repeated panel
                // creation does not repeat that lookup.
                if (m_tbTCNKP == null)
                {
                    GetTCNKP();
                }
                // The total is taken once at creation from the SO_TIEN sum, so it is not
                // recalculated when the cached panel is shown again.
                ucGiaydenghicamketchiNSNN_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                AddControl(ucGiaydenghicamketchiNSNN_Moi);
                ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.FormName = "frmDM_DTPN";
                ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.keyNameOpenForm = "F9";
                // A voucher with at least one detail row is being reopened, so its saved values
                // win; with zero rows the panel is seeded from htbParam instead.
                if (dtCTKT.Rows.Count > 0)
                {
                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                    {
                        try
                        {
                            int ns = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch { }
                    }
                    // The unit name and code start from htbParam and are passed by ref, so
                    // GetDonViMaSo can replace either before they reach the text boxes.
                    string tendv = htbParam["TEN_DONVI"].ToString();
                    string masodv = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref masodv, ref tendv);
                    ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI.Text = tendv;
                    ucGiaydenghicamketchiNSNN_Moi.txtMASO_DV_SDNS.Text = masodv;
                    // Treasury, receiver and contract fields are read from row 0 only; any further
                    // detail rows do not affect this header panel.
                    ucGiaydenghicamketchiNSNN_Moi.txtMA_KHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_HOPDONG_GIAY.Text = dtCTKT.Rows[0]["SOHOPDGIAY"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_HD_KHUNG_CKC.Text = dtCTKT.Rows[0]["SOHOPDCKC"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_CTU_CUOI.Text = dtCTKT.Rows[0]["SO_CTGS"].ToString();
                }
                else
                {
                    // Same unit name and code resolution as in the saved-voucher branch, so both
                    // paths display the unit the same way.
                    string tendv = htbParam["TEN_DONVI"].ToString();
                    string masodv = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref masodv, ref tendv);
                    ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI.Text = tendv;
                    ucGiaydenghicamketchiNSNN_Moi.txtMASO_DV_SDNS.Text = masodv;
                    ucGiaydenghicamketchiNSNN_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    // For a new voucher the account number comes from the TK_NGANSACH_KB setting
                    // rather than a saved SO_TAIKHOAN column.
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_HOPDONG_GIAY.Text = htbParam["SOHOPDGIAY"].ToString();
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_HD_KHUNG_CKC.Text = htbParam["SOHOPDCKC"].ToString();
                    // The last document number is looked up with argument 3 here, while the
                    // budget-estimate panel uses 4 for its saved-voucher case.
                    ucGiaydenghicamketchiNSNN_Moi.txtSO_CTU_CUOI.Text = getLastSO_CTU_CUOI(3);
                    // The default counterpart is filled only when CheckType reports the
                    // commitment-to-spend voucher type; otherwise the receiver code stays empty.
                    if (CheckType(typePhieu.CamketchiNSNN))
                        FillDTPN_K_TheoDefault(ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K);
                }
            }
            else
                AddControl(ucGiaydenghicamketchiNSNN_Moi);
            // Focus lands on the receiver code box on every call, whether the panel was just built
            // or re-added.
            ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.Focus();
        }

        #endregion

        /// <summary>
        /// show DU TOAN NGAN SACH KIEM LINH TIEN MAT
        /// </summary>
        #region DU TOAN NGAN SACH KIEM LINH TIEN MAT
        private void ShowDuToanNganSachKiemLinhTienMatMauMoi()
        {
            // Shows the budget-estimate panel; one control class serves both the cash-withdrawal
            // and the transfer variants, and CheckType decides which defaults are filled for a new
            // voucher.
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.DutoanNganSachKiemLinhTienMat;
            dtCTKT = GetCTKT(m_PR_KEY);
            if (ucDutoanNganSachKiemLTM_Moi == null)
            {
                ucDutoanNganSachKiemLTM_Moi = new UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi();
                #region event box            
                // Every code box that supports lookup receives the shared events here, before the
                // control is added to the form.
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_KHOBAC, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMA_KMCP_NT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMA_CHUONG_NT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_KB_KHOBAC, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT_CQT, true, true, true, true, true, true);
                ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);

                #endregion
                // Total amount and budget account are set once at creation and are not refreshed
                // on later calls.
                ucDutoanNganSachKiemLTM_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                ucDutoanNganSachKiemLTM_Moi.txtMACAPNS.Text = GetTKchiNS();
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K, true, true, true, true, true, true);
                if (m_tbTCNKP == null)
                {
                    GetTCNKP();
                }

                // The control is placed on the form before each lookup box is bound to its
                // catalogue form and F9 key.
                AddControl(ucDutoanNganSachKiemLTM_Moi);
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_KHOBAC.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_KHOBAC.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMA_KMCP_NT.FormName = "frmDM_KMCP";
                ucDutoanNganSachKiemLTM_Moi.txtMA_KMCP_NT.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txtMA_CHUONG_NT.FormName = "frmDM_CHUONG";
                ucDutoanNganSachKiemLTM_Moi.txtMA_CHUONG_NT.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_KB_KHOBAC.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_KB_KHOBAC.keyNameOpenForm = "F9";

                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT_CQT.FormName = "frmDM_DTPN";
                ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT_CQT.keyNameOpenForm = "F9";

                // With a saved row, the radio buttons, receiver, individual payee and bank details
                // all come from row 0 of dtCTKT.
                if (dtCTKT.Rows.Count > 0)
                {
                    // kieungansach stays 0 when NGANSACH is null or not a whole number; for
                    // example "2" becomes 2, while "abc" throws inside int.Parse, the exception is
                    // swallowed and 0 is passed on.
                    int kieungansach = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != DBNull.Value)
                    {
                        try
                        {
                            kieungansach = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch { }
                    }
                    // SetNganSach receives the three budget-level radio buttons together with the
                    // parsed value.
                    SetNganSach(ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen, kieungansach);
                    ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();
                    string tendv = htbParam["TEN_DONVI"].ToString();
                    string masodv = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref masodv, ref tendv);
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text = tendv;
                    ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text = masodv;
                    ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    //grp_DVNhanTien
                    ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.Text = dtCTKT.Rows[0]["MA_DTPN_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text = dtCTKT.Rows[0]["TEN_DONVI_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text = dtCTKT.Rows[0]["MA_KHOBAC_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text = dtCTKT.Rows[0]["DIA_CHI_K"].ToString();
                    // The receiver's program code and name come from _dtPrint rather than dtCTKT,
                    // so _dtPrint must hold at least one row here, or Rows[0] throws.
                    ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text = _dtPrint.Rows[0]["CTMT_CO"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text = _dtPrint.Rows[0]["TEN_CTMT_CO"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text = dtCTKT.Rows[0]["HO_TEN_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text = dtCTKT.Rows[0]["SO_CMT_K"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text = dtCTKT.Rows[0]["NOICAP_CMT_K"].ToString();
                    // The individual payee code box is filled from the plain MA_DTPN column, not
                    // from MA_DTPN_K.
                    ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    // txtMAKHOBAC shows the same MA_KHOBAC column that txtMA_KHOBAC shows above.
                    ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    // Bank name, account and holding treasury are stored under the NGANHANG
                    // columns and TAI_KHOBAC but shown in the _KHOBAC boxes.
                    ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_KHOBAC.Text = dtCTKT.Rows[0]["MA_NGANHANG"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K_KHOBAC.Text = dtCTKT.Rows[0]["TEN_NGANHANG"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K_KHOBAC.Text = dtCTKT.Rows[0]["STK_NGANHANG"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K_KHOBAC.Text = dtCTKT.Rows[0]["TAI_KHOBAC"].ToString();
                    // A null issue date clears the date box; otherwise the column must hold a
                    // DateTime, or the cast throws.
                    if (dtCTKT.Rows[0]["NGAYCAP_CMT_K"] == DBNull.Value)
                        ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Text = "";
                    else
                        ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAYCAP_CMT_K"];
                    // When NGAY_KY is null the sign-date box keeps the value of the freshly
                    // created control.
                    if (dtCTKT.Rows[0]["NGAY_KY"] != DBNull.Value)
                        ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    // Unlike the first panel, the saved-voucher case here also looks up the last
                    // document number, with argument 4.
                    ucDutoanNganSachKiemLTM_Moi.txtSO_CTU_CUOI.Text = getLastSO_CTU_CUOI(4);
                }
                else
                {
                    string tendv = htbParam["TEN_DONVI"].ToString();
                    string masodv = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref masodv, ref tendv);
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text = tendv;
                    ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text = masodv;
                    ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    // A new voucher also reads _dtPrint row 0, so that table needs at least one
                    // row even when dtCTKT has none.
                    ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text = _dtPrint.Rows[0]["CTMT_CO"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = _dtPrint.Rows[0]["TEN_CTMT_CO"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    // The ID issue date starts empty for a new voucher.
                    ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Text = "";
                    #region giay dutoan chuyen khoan
                    // The transfer and cash checks are independent ifs, so the defaults filled
                    // depend only on what CheckType reports for each type.
                    if (CheckType(typePhieu.DutoanngansachKiemChuyenkhoan))
                    {
                        FillDTPN_K_TheoDefault(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K);
                        FillDTPN_K_TheoDefault(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_NT);
                        // Receiver name and address are filled after the default receiver code has
                        // been placed.
                        FillThongTinDTPN_CHUNG(ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K, ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K);
                    }
                    #endregion

                    #region giay dutoan ngan sach kiem linh tien mat
                    if (CheckType(typePhieu.DutoanNganSachKiemLinhTienMat))
                    {
                        FillDTPN_K_TheoDefault(ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN);
                        // Only the payee name is filled for the cash variant; null is passed in
                        // place of an address box.
                        FillThongTinDTPN_CHUNG(ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K, null);
                    }
                    #endregion
                    // A new voucher takes its document number from the SoCTU setting instead of
                    // the getLastSO_CTU_CUOI lookup.
                    ucDutoanNganSachKiemLTM_Moi.txtSO_CTU_CUOI.Text = htbParam["SoCTU"].ToString();
                }
                // Runs for both saved and new vouchers, but only while the control is being
                // created: when isGiayRutDuToanThuong is false the customer label is relabelled
                // and the receiver's address, unit code and program boxes are disabled.
                if (!this.isGiayRutDuToanThuong)
                {
                    ucDutoanNganSachKiemLTM_Moi.lblCustomer.Text = "Tên đơn vị nhận tiền";
                    ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Enabled = false;
                    ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Enabled = false;
                    ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Enabled = false;
                    ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Enabled = false;
                }
            }
            else
            {
                // On every later call the program code and name on both the payer and receiver
                // sides are reset from _dtPrint row 0, overwriting any edits to those four boxes.
                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text = _dtPrint.Rows[0]["CTMT_CO"].ToString();
                ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text = _dtPrint.Rows[0]["CTMT_CO"].ToString();
                ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = _dtPrint.Rows[0]["TEN_CTMT_CO"].ToString();
                ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text = _dtPrint.Rows[0]["TEN_CTMT_CO"].ToString();
                AddControl(ucDutoanNganSachKiemLTM_Moi);
            }
            // Focus goes to the treasury code box after the panel is shown.
            ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.Focus();
        }
        #endregion

        /// <summary>
        /// show phieu ke toan
        /// </summary>
        #region phieu ke toan
        private void ShowPhieuKeToan()
        {
            // Unlike the two budget panels, this one hides the description area.
            showDiengiai(false);
            m_MaPhieu = m_StructMaPhieu.PhieuKeToan;
            dtCTKT = GetCTKT(m_PR_KEY);
            if (ucPhieuKeToan == null)
            {
                ucPhieuKeToan = new ucInBX_PhieuKeToan();
                SetEventForTextBoxMa(ucPhieuKeToan.txtMA_DTPN, true, true, true, true, true, true);
                // Here the control is added before the total and lookup settings are applied.
                AddControl(ucPhieuKeToan);
                ucPhieuKeToan.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                ucPhieuKeToan.txtMA_DTPN.FormName = "frmDM_DTPN";
                ucPhieuKeToan.txtMA_DTPN.keyNameOpenForm = "F9";
                // With a saved row the counterpart, name, address, source document and attachment
                // count come from row 0.
                if (dtCTKT.Rows.Count > 0)
                {
                    ucPhieuKeToan.txtMA_DTPN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    ucPhieuKeToan.txtHO_TEN.Text = dtCTKT.Rows[0]["HO_TEN"].ToString();
                    ucPhieuKeToan.txtDIA_CHI.Text = dtCTKT.Rows[0]["DIA_CHI"].ToString();
                    ucPhieuKeToan.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
                    // An attachment count of "0" is shown as an empty box; for example "3" shows
                    // "3", and a null column also ends up empty because DBNull converts to an
                    // empty string.
                    ucPhieuKeToan.txtKEM_THEO.Text = dtCTKT.Rows[0]["KEM_THEO"].ToString() == "0" ? "" : dtCTKT.Rows[0]["KEM_THEO"].ToString();
                    ucPhieuKeToan.txtMA_DTPN.Text = dtCTKT.Rows[0]["MA_DTPN"].ToString();
                    // A null sign date clears the box; otherwise the column must hold a DateTime.
                    if (dtCTKT.Rows[0]["NGAY_KY"] == DBNull.Value)
                        ucPhieuKeToan.dtNGAYKY.Text = "";
                    else
                        ucPhieuKeToan.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                }
                else
                {
                    // A new voucher starts with an empty attachment count and sign date, then
                    // takes the default counterpart and its name and address.
                    ucPhieuKeToan.txtKEM_THEO.Text = "";
                    ucPhieuKeToan.dtNGAYKY.Text = "";
                    FillDTPN_K_TheoDefault(ucPhieuKeToan.txtMA_DTPN);
                    FillThongTinDTPN_CHUNG(ucPhieuKeToan.txtHO_TEN, ucPhieuKeToan.txtDIA_CHI);
                }
            }
            else
            {
                dtCTKT = GetCTKT(m_PR_KEY);
                // The cached panel is re-added without copying the reloaded detail rows into it,
                // so it keeps its current text.
                AddControl(ucPhieuKeToan);
            }
            // Focus lands on the counterpart code box on every call.
            ucPhieuKeToan.txtMA_DTPN.Focus();

        }
        #endregion
    }
}
