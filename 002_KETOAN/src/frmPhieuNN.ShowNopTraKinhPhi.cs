/*
 * Builds and fills the entry panels for six fund-return vouchers, in cash and transfer variants
 * and older and newer layouts, inside frmPhieuNN. Each Show method switches the description area
 * on or off, sets m_MaPhieu to its voucher code, and reloads dtCTKT from GetCTKT(m_PR_KEY). It
 * then either creates its user control once or re-adds the cached one with AddControl. On creation
 * it wires lookup text boxes to catalogue forms opened with F9 and shows the total from
 * GetTONGTIEN. It fills fields from the first dtCTKT row when one exists, otherwise from htbParam
 * defaults, and later calls do not refill the cached control.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmPhieuNN : KETOAN.frmCNCT_KT_Parent
    {
        #region Secsion of function
        /// <summary>
        /// Sets up the transfer voucher panel for returning investment capital. The control is
        /// built and filled only while m_ucNopTraVDTBangCK is null. On later calls only AddControl
        /// runs, so the panel keeps the values it already shows even though dtCTKT has just been
        /// reloaded. This method also checks dtCTKT for null before reading rows, which the other
        /// Show methods do not.
        /// </summary>
        private void ShowNopTraVDTbangCK()
        {
            showDiengiai(false);
            // m_MaPhieu and dtCTKT are form-level state shared by all six Show methods, so
            // whichever Show method ran last decides the current voucher code and detail rows.
            m_MaPhieu = m_StructMaPhieu.GiayNopTraVDTBangChuyenKhoan;
            dtCTKT = GetCTKT(m_PR_KEY);
            if (m_ucNopTraVDTBangCK == null)
            {
                m_ucNopTraVDTBangCK = new UCGiayNopTraVDTBangCK();
                AddControl(m_ucNopTraVDTBangCK);

                // The three code boxes get every lookup event flag set to true; the FormName and
                // F9 key set below decide which catalogue form each one opens.
                SetEventForTextBoxMa(m_ucNopTraVDTBangCK.txtMA_DAN, true,true,true,true,true,true);
                SetEventForTextBoxMa(m_ucNopTraVDTBangCK.txtMA_CTMT_K, true,true,true,true,true,true);
                SetEventForTextBoxMa(m_ucNopTraVDTBangCK.txtMA_TCNKP, true,true,true,true,true,true);

                // Both boxes use the same OnKeyPress_SOCMT handler, so the document number and
                // plan year boxes get the same keystroke handling.
                m_ucNopTraVDTBangCK.txtTAIVANBANSO.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);
                m_ucNopTraVDTBangCK.txtKEHOACHNAM.KeyPress += new KeyPressEventHandler(OnKeyPress_SOCMT);


                // The total is read once, when the control is created; later calls to this method
                // do not refresh it.
                m_ucNopTraVDTBangCK.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                m_ucNopTraVDTBangCK.txtMA_DAN.FormName = "frmDM_DUAN";
                m_ucNopTraVDTBangCK.txtMA_DAN.keyNameOpenForm = "F9";
                m_ucNopTraVDTBangCK.txtMA_CTMT_K.FormName = "frmDM_CTMT";
                m_ucNopTraVDTBangCK.txtMA_CTMT_K.keyNameOpenForm = "F9";
                m_ucNopTraVDTBangCK.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                m_ucNopTraVDTBangCK.txtMA_TCNKP.keyNameOpenForm = "F9";

                // Only the first row of dtCTKT feeds the header fields; any further rows are
                // ignored here.
                if (dtCTKT != null && dtCTKT.Rows.Count > 0)
                {
                    m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text = dtCTKT.Rows[0]["MA_DIABAN_HC_K"].ToString();
                    m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text = dtCTKT.Rows[0]["MASO_DV_SDNS_K"].ToString();
                    m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();

                    m_ucNopTraVDTBangCK.txtTAIVANBANSO.Text = dtCTKT.Rows[0]["TAIVANBANSO"].ToString();
                    m_ucNopTraVDTBangCK.txtMA_DAN.Text = dtCTKT.Rows[0]["MA_DAN"].ToString();
                    m_ucNopTraVDTBangCK.txtTENDUAN.Text = dtCTKT.Rows[0]["TENDUAN"].ToString();
                    m_ucNopTraVDTBangCK.txtTHEOYEUCAUCUA.Text = dtCTKT.Rows[0]["THEOYEUCAUCUA"].ToString();
                    m_ucNopTraVDTBangCK.txtKEHOACHNAM.Text = dtCTKT.Rows[0]["KEHOACHNAM"].ToString();
                    m_ucNopTraVDTBangCK.txtCHUDAUTU.Text = dtCTKT.Rows[0]["CHUDAUTU"].ToString();

                    m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text = dtCTKT.Rows[0]["MA_CTMT_K"].ToString();
                    m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text = dtCTKT.Rows[0]["TEN_CTMT_K"].ToString();
                    m_ucNopTraVDTBangCK.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    // A DBNull sign date clears the picker. Otherwise the value is cast to
                    // DateTime; if that cast throws, the empty catch leaves the picker with
                    // whatever it showed before.
                    if (dtCTKT.Rows[0]["NGAY_KY"] != System.DBNull.Value)
                    {
                        try
                        {
                            m_ucNopTraVDTBangCK.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                        }
                        catch { }
                    }
                    else
                        m_ucNopTraVDTBangCK.dtNGAYKY.Text = "";
                }
                else
                {
                    // With no saved detail row the sign date starts empty, and
                    // FillMADUAN_TheoDefault supplies the starting project code in txtMA_DAN.
                    m_ucNopTraVDTBangCK.dtNGAYKY.Text = "";
                    FillMADUAN_TheoDefault(m_ucNopTraVDTBangCK.txtMA_DAN);
                }
            }
            else
            {
                // Cached control: it is only re-added, with no refill from the freshly loaded
                // dtCTKT.
                AddControl(m_ucNopTraVDTBangCK);
            }
        }

        /// <summary>
        /// Sets up the older cash layout for returning funds. It follows the same create-once
        /// pattern and also selects one of three budget-level radio buttons from the NGANSACH
        /// column. Unit name and budget unit code always start from htbParam and pass through
        /// GetDonViMaSo, whether or not a saved row exists.
        /// </summary>
        private void ShowGiayNopTraKinhPhiTM()
        {
            showDiengiai(false);
            m_MaPhieu = m_StructMaPhieu.GiayNopTraKinhPhiBangTienMat;
            dtCTKT = GetCTKT(m_PR_KEY);
            if (ucGiayNopTraKPBangTM == null)
            {
                ucGiayNopTraKPBangTM = new UCGiayNopTraKPBangTM();
                AddControl(ucGiayNopTraKPBangTM);

                SetEventForTextBoxMa(ucGiayNopTraKPBangTM.txtMA_CTMT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayNopTraKPBangTM.txtMA_TCNKP, true, true, true, true, true, true);
                ucGiayNopTraKPBangTM.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                // The treasury code box opens frmDM_DTPN on F9, the same catalogue the transfer
                // layouts use for their treasury boxes.
                SetEventForTextBoxMa(ucGiayNopTraKPBangTM.txtMAKHOBAC, true, true, true, true, true, true);

                ucGiayNopTraKPBangTM.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucGiayNopTraKPBangTM.txtMA_CTMT.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucGiayNopTraKPBangTM.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucGiayNopTraKPBangTM.txtMAKHOBAC.keyNameOpenForm = "F9";

                // There is no null check on dtCTKT here, so this branch expects GetCTKT to return
                // a table.
                if (dtCTKT.Rows.Count > 0)
                {
                    // NGANSACH starts at 0 and stays 0 when the column is DBNull or its text is
                    // not an integer, because the parse failure is swallowed. For example, a
                    // stored "2" gives 2 and "abc" gives 0.
                    int NGANSACH = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != System.DBNull.Value )
                    {
                        try
                        {
                            NGANSACH = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch { }
                    }

                    // SetNganSach receives the three budget-level radio buttons together with the
                    // parsed number and sets them from it.
                    SetNganSach(ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong, ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho, ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen, NGANSACH);
                    ucGiayNopTraKPBangTM.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    
                    // Both values start from htbParam and are passed by reference, so GetDonViMaSo
                    // may replace either one before it reaches the text boxes.
                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangTM.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    
                    ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangTM.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangTM.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();

                    ucGiayNopTraKPBangTM.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();

                    // The treasury code is filled only from a saved row; the default branch below
                    // does not set txtMAKHOBAC.
                    ucGiayNopTraKPBangTM.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                }
                else
                {
                    // No saved row: every field comes from htbParam, and the account number box
                    // takes the TK_NGANSACH_KB entry rather than a key named after the box.
                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangTM.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;

                    ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangTM.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangTM.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                }
            }
            else
            {
                AddControl(ucGiayNopTraKPBangTM);
            }
        }

        /// <summary>
        /// Sets up the older transfer layout for returning funds. It repeats the cash layout's
        /// steps and also makes sure m_tbTCNKP is loaded through GetTCNKP before the control is
        /// built. It has a second treasury code box, txtMAKHOBACCHINS, filled from the MA_KHOBAC_K
        /// column.
        /// </summary>
        private void ShowGiayNopTraKinhPhiCK()
        {
            showDiengiai(false);
            m_MaPhieu = m_StructMaPhieu.GiayNopTraKinhPhiBangChuyenKhoan;
             dtCTKT = GetCTKT(m_PR_KEY);
            // GetTCNKP runs only while m_tbTCNKP is still null, so the table is loaded once and
            // reused by later calls.
            if (m_tbTCNKP == null)
                GetTCNKP();

            if (ucGiayNopTraKPBangCK == null)
            {
                ucGiayNopTraKPBangCK = new UCGiayNopTraKPBangCK();
                AddControl(ucGiayNopTraKPBangCK);

                SetEventForTextBoxMa(ucGiayNopTraKPBangCK.txtMA_CTMT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayNopTraKPBangCK.txtMA_TCNKP, true, true, true, true, true, true);
                ucGiayNopTraKPBangCK.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                // Both treasury code boxes get the full lookup events and, below, open the same
                // frmDM_DTPN catalogue with F9.
                SetEventForTextBoxMa(ucGiayNopTraKPBangCK.txtMAKHOBAC, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayNopTraKPBangCK.txtMAKHOBACCHINS, true, true, true, true, true, true);

                ucGiayNopTraKPBangCK.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucGiayNopTraKPBangCK.txtMA_CTMT.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangCK.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucGiayNopTraKPBangCK.txtMA_TCNKP.keyNameOpenForm = "F9";

                ucGiayNopTraKPBangCK.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucGiayNopTraKPBangCK.txtMAKHOBAC.keyNameOpenForm = "F9";

                ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.FormName = "frmDM_DTPN";
                ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.keyNameOpenForm = "F9";

                if (dtCTKT.Rows.Count > 0)
                {
                    int NGANSACH = 0;
                    if (dtCTKT.Rows[0]["NGANSACH"] != System.DBNull.Value)
                    {
                        try
                        {
                            NGANSACH = int.Parse(dtCTKT.Rows[0]["NGANSACH"].ToString());
                        }
                        catch { }
                    }

                    // Same NGANSACH handling as the cash layout: a DBNull or unparseable value
                    // reaches SetNganSach as 0.
                    SetNganSach(ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong, ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho, ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen, NGANSACH);
                    ucGiayNopTraKPBangCK.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    
                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangCK.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    
                    ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangCK.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangCK.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();

                    ucGiayNopTraKPBangCK.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();

                    // The _K account, treasury name and both treasury codes come only from a saved
                    // row; the default branch below leaves them unset.
                    ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text = dtCTKT.Rows[0]["SO_TAIKHOAN_K"].ToString();
                    ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text = dtCTKT.Rows[0]["TEN_KHOBAC_K"].ToString();
                    ucGiayNopTraKPBangCK.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.Text = dtCTKT.Rows[0]["MA_KHOBAC_K"].ToString();
                }
                else
                {
                    // The default branch matches the cash layout's and does not touch either
                    // treasury code box.
                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangCK.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;

                    ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangCK.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangCK.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                }
            }
            else
            {
                AddControl(ucGiayNopTraKPBangCK);
            }
        }

        /// <summary>
        /// Sets up the newer cash layout built on UCGiayNopTraKinhPhi. It shows the description
        /// area, fills a budget account code from GetTKchiNS, and for a new voucher proposes the
        /// last document number through getLastSO_CTU_CUOI. Its control lives in its own field,
        /// separate from the newer transfer layout's instance, so each keeps its own entries.
        /// </summary>
        private void ShowGiayNopTraKinhPhiTM_Moi()
        {
            // Dang là controls mới
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.GiayNopTraKinhPhiBangTienMat;
             dtCTKT = GetCTKT(m_PR_KEY);
            if (ucGiayNopTraKPBangTM_Moi == null)
            {
                ucGiayNopTraKPBangTM_Moi = new UCGiayNopTraKinhPhi();
                AddControl(ucGiayNopTraKPBangTM_Moi);

                SetEventForTextBoxMa(ucGiayNopTraKPBangTM_Moi.txtMA_CTMT, true, true, true, true, true, true);
                SetEventForTextBoxMa(ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP, true, true, true, true, true, true);
                ucGiayNopTraKPBangTM_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");

                // Set once at creation from GetTKchiNS, not from the saved row, so it is the same
                // in both branches below.
                ucGiayNopTraKPBangTM_Moi.txtMACAPNS.Text = GetTKchiNS();
                SetEventForTextBoxMa(ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC, true, true, true, true, true, true);

                ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.FormName = "frmDM_TCNKP";
                ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.keyNameOpenForm = "F9";
                ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.FormName = "frmDM_DTPN";
                ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.keyNameOpenForm = "F9";

                if (dtCTKT.Rows.Count > 0)
                {

                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    
                    ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text = dtCTKT.Rows[0]["DIA_CHI"].ToString();
                    // This second assignment to txtCHUNGTUGOC replaces the CHUNGTUGOC value set
                    // just above, so the box ends up showing the NOPTRAKINHPHI column.
                    ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["NOPTRAKINHPHI"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = dtCTKT.Rows[0]["TEN_KHOBAC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtTKNOPTRA.Text = dtCTKT.Rows[0]["TKNOPTRA"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.Text = dtCTKT.Rows[0]["MA_TCNKP"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text = dtCTKT.Rows[0]["TEN_TCNKP"].ToString();

                    // A DBNull sign date clears the picker; any other value is cast directly to
                    // DateTime, with no try block around it.
                    if (dtCTKT.Rows[0]["NGAY_KY"] == System.DBNull.Value)
                    {
                        ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                    // For a saved voucher the last document number box shows the stored SO_CTGS
                    // column.
                    ucGiayNopTraKPBangTM_Moi.txtSO_CTU_CUOI.Text = dtCTKT.Rows[0]["SO_CTGS"].ToString();
                }
                else
                {
                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;

                    ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    // The default branch writes the treasury code into txtMA_KHOBAC, while a saved
                    // row fills the lookup box txtMAKHOBAC instead.
                    ucGiayNopTraKPBangTM_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text = htbParam["DIACHI"].ToString();
                    ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = htbParam["TEN_KHOBAC"].ToString();
                    ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Text = "";

                    // For a new voucher the number comes from getLastSO_CTU_CUOI, called with 9.
                    ucGiayNopTraKPBangTM_Moi.txtSO_CTU_CUOI.Text = getLastSO_CTU_CUOI(9);
                }
            }
            else AddControl(ucGiayNopTraKPBangTM_Moi);
            // Focus sits outside the if/else, so the treasury code box gets focus on the first
            // show and on every later one.
            ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.Focus();
        }

        /// <summary>
        /// Sets up the newer transfer layout. It uses the same UCGiayNopTraKinhPhi type as the
        /// newer cash layout but its own field, ucGiayNopTraKPBangCK_Moi. Only txtMA_CTMT is wired
        /// for lookup. There is no fund-source code, no GetTKchiNS value, no last-number suggestion
        /// and no focus call.
        /// </summary>
        private void ShowGiayNopTraKinhPhiCK_Moi()
        {
            showDiengiai(true);
            m_MaPhieu = m_StructMaPhieu.GiayNopTraKinhPhiBangChuyenKhoan;
             dtCTKT = GetCTKT(m_PR_KEY);
            if (ucGiayNopTraKPBangCK_Moi == null)
            {
                ucGiayNopTraKPBangCK_Moi = new UCGiayNopTraKinhPhi();
                AddControl(ucGiayNopTraKPBangCK_Moi);

                SetEventForTextBoxMa(ucGiayNopTraKPBangCK_Moi.txtMA_CTMT, true, true, true, true, true, true);
                ucGiayNopTraKPBangCK_Moi.txtTongTien.Text = GetTONGTIEN("SO_TIEN");
                ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.FormName = "frmDM_CTMT";
                ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.keyNameOpenForm = "F9";

                if (dtCTKT.Rows.Count > 0)
                {

                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;
                    
                    ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text = dtCTKT.Rows[0]["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text = dtCTKT.Rows[0]["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text = dtCTKT.Rows[0]["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text = dtCTKT.Rows[0]["SO_TAIKHOAN"].ToString();
                    // Both branches fill txtMA_KHOBAC here, because no treasury lookup box is
                    // wired in this layout.
                    ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text = dtCTKT.Rows[0]["MA_KHOBAC"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtCHUNGTUGOC.Text = dtCTKT.Rows[0]["CHUNGTUGOC"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text  = dtCTKT.Rows[0]["DIA_CHI"].ToString();

                    // Same sign-date rule as the newer cash layout: DBNull clears the picker,
                    // anything else is cast straight to DateTime.
                    if (dtCTKT.Rows[0]["NGAY_KY"] == System.DBNull.Value)
                    {
                        ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Text = "";
                    }
                    else
                    {
                        ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Date_DatabaseType = (DateTime)dtCTKT.Rows[0]["NGAY_KY"];
                    }
                }
                else
                {
                    // The default branch takes every field from htbParam, including MA_KHOBAC and
                    // DIACHI, and leaves the sign date empty.
                    string TEN_DONVI = htbParam["TEN_DONVI"].ToString();
                    string MASO_DV_SDNS = htbParam["MASO_DV_SDNS"].ToString();
                    GetDonViMaSo(ref MASO_DV_SDNS, ref TEN_DONVI);

                    ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text = TEN_DONVI;
                    ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text = MASO_DV_SDNS;

                    ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text = htbParam["MA_DIABAN_HC"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text = htbParam["MA_CTMT"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text = htbParam["TEN_CTMT"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text = htbParam["TK_NGANSACH_KB"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text = htbParam["MA_KHOBAC"].ToString();
                    ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text = htbParam["DIACHI"].ToString();
                    ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Text = "";
                }
            }
            else AddControl(ucGiayNopTraKPBangCK_Moi);
        }
        #endregion
    }
}
