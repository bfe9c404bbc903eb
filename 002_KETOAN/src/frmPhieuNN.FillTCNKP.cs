/*
 * Links the voucher form's code text boxes to catalog tables for target programs (CTMT), TCNKP and
 * other lists. When a code box asks for a lookup, OpenFormSearchDM records that box in
 * m_txtMAcurrent. It then copies the matching catalog table, cuts the copy down to its code and
 * name columns, and shows it in a frmSearch2 dialog. FillCTMT and FillTCNKP look up a chosen code
 * in m_tbCTMT or m_tbTCNKP and write its name, and for some voucher types its code, into the
 * sub-control that m_typePhieu selects. FillCTMT also reads m_txtMAcurrent to choose between a
 * main field and a _K field, so the lookup must set it first. GetTCNKP loads the TCNKP table and
 * its code list, while SS and Cut4KiTuKMCP decide whether two detail rows match, shortening KMCP
 * and NVON codes to four characters in place.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using System.Security.Cryptography;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions;
using Microsoft.Reporting.WinForms;
using DANHMUC;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
      
        #region Hàm sử dụng thay đổi thông tin về Chương trình mục tiêu khi chọn từ DM

        /// <summary>
        /// Finds the first row of m_tbCTMT whose trimmed MA_CTMT equals the trimmed argument,
        /// compared case-sensitively, then copies its data into the controls of the current voucher
        /// type. A code with no match changes nothing, and a null code throws on Trim. Voucher
        /// types with no case here, or with an empty case, are left untouched.
        /// </summary>
        private void FillCTMT(string maCTMT)
        {
            DataRow rowCTMT = null;
            foreach (DataRow IR in m_tbCTMT.Rows)
            {
                if (IR["MA_CTMT"].ToString().Trim() == maCTMT.Trim())
                {
                    rowCTMT = IR;
                    break;
                }

            }
            if (rowCTMT != null)
            {
                // m_typePhieu picks which user control receives the values; each case writes only
                // into controls named for that voucher type, and a type not listed falls to
                // default and gets no CTMT data.
                switch (m_typePhieu)
                {
                    case typePhieu.PhieuKeToan:

                        break;
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        // m_blSuDungPhieuMoi chooses between the new (_Moi) control and the older
                        // one for the same voucher type; the flag decides which control is
                        // written, not which control exists.
                        if (m_blSuDungPhieuMoi)
                        {
                            // m_txtMAcurrent is the box that opened the lookup: a box named
                            // exactly txtMA_CTMT gets the name in txtTEN_CTMT, and any other box,
                            // such as a _K code box, gets it in txtTEN_CTMT_K. Only the name is
                            // written here, not the code.
                            if (m_txtMAcurrent.Name == "txtMA_CTMT")
                                ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                            else
                                ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            if (m_txtMAcurrent.Name == "txtMA_CTMT")
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                            else
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        break;
                    case typePhieu.UyNhiemChi:
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            // In the new layout only a lookup started from txtCTMTTraTien fills
                            // anything, and it writes both code and name into
                            // ucDutoanNganSachKiemChuyenKhoan rather than into a _Moi control.
                            if (m_txtMAcurrent.Name == "txtCTMTTraTien")
                            {
                                ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                            }
                        }
                        else
                        {
                            // The older layout writes code and name unconditionally, whichever box
                            // started the lookup.
                            ucDutoanNganSach.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                            ucDutoanNganSach.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        // Only the new layout is handled for this type; with m_blSuDungPhieuMoi
                        // false nothing is filled.
                        if (m_blSuDungPhieuMoi)
                        {
                            if (m_txtMAcurrent.Name == "txtMA_CTMT")
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                            else
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        break;
                    // Cash withdrawal and deposit vouchers have a single CTMT pair, so code and
                    // name are written without checking the current box.
                    case typePhieu.RutTienMat:
                        ucRutTienMat.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                        ucRutTienMat.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();


                         break;
                    case typePhieu.NopTienMatVaoTK:
                        ucNopTienMatVaoTK.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                        ucNopTienMatVaoTK.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        if (m_blSuDungPhieuMoi)
                        {
                            // Both layouts write code and name, each into its own control, without
                            // looking at which box started the lookup.
                            ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            ucGiayNopTraKPBangCK.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangCK.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            ucGiayNopTraKPBangTM.txtMA_CTMT.Text = rowCTMT["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangTM.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        }
                        break;
                    // The investment-capital controls keep CTMT in their _K fields, so code and
                    // name both go there.
                    case typePhieu.RutvondautuCK:
                        m_ucRVDT_CK.txtMA_CTMT_K.Text = rowCTMT["MA_CTMT"].ToString();
                        m_ucRVDT_CK.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.RutvondautuTM:
                        m_ucRVDT_TM.txtMA_CTMT_K.Text = rowCTMT["MA_CTMT"].ToString();
                        m_ucRVDT_TM.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    // In the new layout this type writes into m_ucNopTraVDT, in the older one into
                    // m_ucNopTraVDTBangTM; both use the _K fields.
                    case typePhieu.GiayNopTraVDTBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            m_ucNopTraVDT.txtMA_CTMT_K.Text = rowCTMT["MA_CTMT"].ToString();
                            m_ucNopTraVDT.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();

                        }
                        else
                        {
                            m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text = rowCTMT["MA_CTMT"].ToString();
                            m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();

                        }


                        break;
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                        m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text = rowCTMT["MA_CTMT"].ToString();
                        m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    // For this and the remaining listed types only the name is written, into the
                    // one field named in each case, regardless of the box that opened the lookup.
                    case typePhieu.Rutvondautu:
                        ucGiayRutVonDauTu.txtTEN_CTMT_K.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.BangkeChungTu:

                        m_BangkeChungTu.txtTENCTMT_BK.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.PhieuChi:
                        ucPhieuChi.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.PhieuThu:
                        ucPhieuThu.txtTEN_CTMT.Text = rowCTMT["TEN_CTMT"].ToString();
                        break;
                    default:
                        break;
                }


            }
        }

        /// <summary>
        /// When a parent catalog form is set, opens the CTMT catalog form through the DANHMUC
        /// helper and then calls GetCTMT to read the CTMT data again. An exception from either call
        /// is caught and ignored with no message, and with frmParentDM null nothing happens.
        /// </summary>
        private void frm_ListItemEventArgsCTMT()
        {
            if (frmParentDM != null)
            {
                try
                {
                    DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_CTMT", frmParentDM);
                    GetCTMT();
                }
                catch { }

            }
        }


        #endregion

        #region Doan Code TCNKp

        /// <summary>
        /// Reads every row of DM_TCNKP into m_tbTCNKP and adds each code to m_stListTCNKP, keyed by
        /// its trimmed upper-case form, with the trimmed original as the value; e.g. a row holding
        /// ' ab1 ' is added as key 'AB1', value 'ab1'. Any error is passed to
        /// WELTADOR.ExceptionHandler.Process and ends the loop, leaving the codes added so far.
        /// </summary>
        private void GetTCNKP()
        {
            string sql = "SELECT * FROM \"DM_TCNKP\"";
            try
            {
                // If the query fails, m_tbTCNKP keeps its previous value because this assignment
                // is never reached.
                m_tbTCNKP = m_getData.GetDataSetBySql(sql).Tables[0];

                foreach (DataRow IR in m_tbTCNKP.Rows)
                {
                    m_stListTCNKP.Add(IR["MA_TCNKP"].ToString().Trim().ToUpper(), IR["MA_TCNKP"].ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Same lookup as FillCTMT but on m_tbTCNKP: an exact match on the trimmed MA_TCNKP, after
        /// which the name, and for the estimate vouchers also the code, is written into the control
        /// chosen by m_typePhieu. It does not read m_txtMAcurrent, so each type has one TCNKP field
        /// pair. A code with no match writes nothing, and m_tbTCNKP must already be loaded by
        /// GetTCNKP or the loop throws.
        /// </summary>
        private void FillTCNKP(string maTCNKP)
        {
            DataRow rowTCNKP = null;
            foreach (DataRow IR in m_tbTCNKP.Rows)
            {
                if (IR["MA_TCNKP"].ToString().Trim() == maTCNKP.Trim())
                {
                    rowTCNKP = IR;
                    break;
                }

            }
            if (rowTCNKP != null)
            {
                switch (m_typePhieu)
                {
                    case typePhieu.PhieuKeToan:

                        break;
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        // For the transfer estimate voucher the code box is rewritten as well,
                        // with the catalog's stored value, which may differ in spacing from what
                        // was typed because matching used trimmed text.
                        if (m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text =rowTCNKP["MA_TCNKP"].ToString();
                           
                        }
                        else
                        {
                            ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                            ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text = rowTCNKP["MA_TCNKP"].ToString();
                          
                        }
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        ucDutoanNganSach.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        ucDutoanNganSach.txtMA_TCNKP.Text = rowTCNKP["MA_TCNKP"].ToString();
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        // This branch tests that the new control exists instead of testing
                        // m_blSuDungPhieuMoi.
                        if (ucDutoanNganSachKiemLTM_Moi != null)
                        {
                          
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text = rowTCNKP["MA_TCNKP"].ToString();
                           
                        }
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        // Only the older transfer control gets a TCNKP name; with the new-layout
                        // flag set, nothing is written for this type.
                        if (!m_blSuDungPhieuMoi)
                            ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (!m_blSuDungPhieuMoi)
                            ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        else
                        {
                            ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        }
                        break;
                    case typePhieu.Rutvondautu:
                        // Filled only when the new-layout flag is on; otherwise this type gets no
                        // TCNKP name.
                        if (m_blSuDungPhieuMoi)
                        {

                            ucGiayRutVonDauTu.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        }
                        break;
                    case typePhieu.RutvondautuCK:
                        m_ucRVDT_CK.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        break;
                    case typePhieu.RutvondautuTM:
                        m_ucRVDT_TM.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        break;
                    case typePhieu.GiayNopTraVDTBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            // The new control is also null-checked, so if the flag is set while
                            // m_ucNopTraVDT is still null, the write is skipped instead of
                            // throwing.
                            if (m_ucNopTraVDT != null)
                                m_ucNopTraVDT.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        }
                        else
                            m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();

                        break;
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                        m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text = rowTCNKP["TEN_TCNKP"].ToString();
                        break;
                    default:
                        break;
                }


            }
        }


       

        /// <summary>
        /// Asks with a Yes/No alert whether to open the catalog because the list has no data;
        /// returns true only for Yes, and any other dialog result counts as No.
        /// </summary>
        private bool ShowMessageOpenDM()
        {
            if (IFS2008_Controls.alert.showDialog("Chưa có dữ liệu bạn có muốn mở danh mục không ?", IFS2008_Controls.alertStyle.YesNo) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Thao tác mở Form tìm kiếm thông tin theo Textbox
        /// </summary>
        /// <param name="sender"></param>
        private void OpenFormSearchDM(object sender)
        {
            // GetType() is compared exactly, so a control derived from IFS2008_TextBox, or any
            // other sender, is ignored and m_txtMAcurrent is left unchanged.
            if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
            {
                IFS2008_Controls.IFS2008_TextBox txt = (IFS2008_Controls.IFS2008_TextBox)sender;
                // Stored before any branch runs, so FillCTMT can tell which box asked even when
                // the lookup ends early on an empty catalog.
                m_txtMAcurrent = txt;
                string name = (txt.Name);
                Hashtable hs = new Hashtable();
                Hashtable width = new Hashtable();
                // The branches test the box name by substring in this order, and the first hit
                // wins; e.g. txtMA_CTMT_K contains MA_CTMT and takes the CTMT branch, while a name
                // matching nothing opens no dialog.
                if (name.Contains("MA_DTPN"))
                {
                    // An empty catalog shows no search list. The user is offered the catalog form
                    // instead, and keyPressActive is switched off on the box before that form is
                    // opened. Whatever the answer, the method returns without a search dialog.
                    if (m_tbDTPN.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);
                        }
                        return;
                    }

                    // hs maps each column to its caption and width maps it to its column width;
                    // both use the same two column names passed last to frmSearch2.
                    hs.Add("MA_DTPN", "Mã DTPN");
                    hs.Add("TEN_DTPN", "Tên Cá nhân");

                    width.Add("MA_DTPN", 50);
                    width.Add("TEN_DTPN", 50);
                   
                    // A copy is trimmed so that m_tbDTPN itself keeps all its columns for other
                    // code that reads it.
                    DataTable tbSearchDTPN = m_tbDTPN.Copy();

                    if (tbSearchDTPN.Columns.Count > 2)
                    {
                        // Deletes every column from index 2 on and keeps the first two. RemoveAt
                        // shifts later columns left, and i-- keeps i at 2; e.g. with 5 columns,
                        // index 2 is removed three times. The list therefore shows whatever the
                        // table's first two columns are, so the column order of the catalog query
                        // matters.
                        for (int i = 2; i < tbSearchDTPN.Columns.Count; i++)
                        {
                                tbSearchDTPN.Columns.RemoveAt(i);
                                i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchDTPN, hs, width, "MA_DTPN", "TEN_DTPN");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    // ShowDialog blocks until the search form closes; the same two handlers are
                    // attached in most branches.
                    fr.ShowDialog();
                }
                else if (name.Contains("MA_TCNKP")){
                    if (m_tbTCNKP.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);

                        }
                        return;
                    }

                   
                    hs.Add("MA_TCNKP", "Mã TCNKP");
                    hs.Add("TEN_TCNKP", "Tên TCNKP");

                    width.Add("MA_TCNKP", 50);
                    width.Add("TEN_TCNKP", 50);
                    if (m_tbTCNKP == null)
                        GetTCNKP();
                    DataTable tbSearchTCNKP = m_tbTCNKP.Copy();
                    if (tbSearchTCNKP.Columns.Count > 2)
                    {
                        for (int i = 2; i < tbSearchTCNKP.Columns.Count; i++)
                        {
                            tbSearchTCNKP.Columns.RemoveAt(i);
                                i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchTCNKP, hs, width, "MA_TCNKP", "TEN_TCNKP");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
                else if (name.Contains("MA_CTMT") || name.Contains("txtMACTMT_BK"))
                {
                    if (m_tbCTMT.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);

                        }
                        return;
                    }

                    hs.Add("MA_CTMT", "Mã CTMT");
                    hs.Add("TEN_CTMT", "Tên CTMT");

                    width.Add("MA_CTMT", 50);
                    width.Add("TEN_CTMT", 50);
                    DataTable tbSearchCTMT = m_tbCTMT.Copy();
                    if (tbSearchCTMT.Columns.Count > 2)
                    {
                        for (int i = 2; i < tbSearchCTMT.Columns.Count; i++)
                        {
                                tbSearchCTMT.Columns.RemoveAt(i);
                                i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchCTMT, hs, width, "MA_CTMT", "TEN_CTMT");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);

                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
                else if (name.Contains("MA_DAN"))
                {
                    if (ma_tbDUAN.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);
                        }
                        return;
                    }

                    hs.Add("MA_DUAN", "Mã Dự án");
                    hs.Add("TEN_DUAN", "Tên Dự án");

                    width.Add("MA_DUAN", 50);
                    width.Add("TEN_DUAN", 50);
                    DataTable tbSearchDUAN = ma_tbDUAN.Copy();
                    if (tbSearchDUAN.Columns.Count > 2)
                    {
                        for (int i = 2; i < tbSearchDUAN.Columns.Count; i++)
                        {
                                tbSearchDUAN.Columns.RemoveAt(i);
                                i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchDUAN, hs, width, "MA_DUAN", "TEN_DUAN");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
                else if (name.Contains("MA_KMCP")){
                    if (ma_tbKMCP.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);

                        }
                        return;
                    }

                    hs.Add("MA_KMCP", "Mã KMCP");
                    hs.Add("TEN_KMCP", "Tên KMCP");

                    width.Add("MA_KMCP", 50);
                    width.Add("TEN_KMCP", 50);
                    DataTable tbSearchKMCP = ma_tbKMCP.Copy();
                    if (tbSearchKMCP.Columns.Count > 2)
                    {
                        for (int i = 2; i < tbSearchKMCP.Columns.Count; i++)
                        {
                                tbSearchKMCP.Columns.RemoveAt(i);
                                i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchKMCP, hs, width, "MA_KMCP", "TEN_KMCP");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
                else if (name.Contains("MA_CHUONG"))
                {
                    if (ma_tbCHUONG.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);

                        }
                        return;
                    }

                    hs.Add("MA_CHUONG", "Mã Chương");
                    hs.Add("TEN_CHUONG", "Tên Chương");

                    width.Add("MA_CHUONG", 50);
                    width.Add("TEN_CHUONG", 50);
                    DataTable tbSearchCHUONG = ma_tbCHUONG.Copy();
                    if (tbSearchCHUONG.Columns.Count > 2)
                    {
                        for (int i = 2; i < tbSearchCHUONG.Columns.Count; i++)
                        {
                                tbSearchCHUONG.Columns.RemoveAt(i);
                                i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchCHUONG, hs, width, "MA_CHUONG", "TEN_CHUONG");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
                else if (name.Contains("MAKHOBAC") || name.Contains("MA_KHOBAC") || name.Contains("SO_TAIKHOAN_K"))
                {
                    if (m_stlKhoBac.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);
                        }
                        return;
                    }

                    // The code column is named MA_DTPN in the captions, the widths and the
                    // frmSearch2 arguments, rather than a KHOBAC-specific name.
                    hs.Add("MA_DTPN", "Mã Kho bạc");
                    hs.Add("TEN_KHOBAC", "Tên Kho bạc");

                    width.Add("MA_DTPN", 50);
                    width.Add("TEN_KHOBAC", 50);
                    DataTable tbSearchKB = tbKHOBAC.Copy();
                    // Columns are pruned only when there are more than 3. The loop starts at 1, so
                    // column 0 is always kept, along with TEN_KHOBAC and SO_TAIKHOAN. E.g. columns
                    // A, TEN_KHOBAC, X, SO_TAIKHOAN, Y become A, TEN_KHOBAC, SO_TAIKHOAN, with i
                    // stepping back after each removal.
                    if (tbSearchKB.Columns.Count > 3)
                    {
                        for (int i = 1; i < tbSearchKB.Columns.Count; i++)
                        {
                            if (tbSearchKB.Columns[i].ColumnName != "TEN_KHOBAC" && tbSearchKB.Columns[i].ColumnName != "SO_TAIKHOAN")
                            {
                                tbSearchKB.Columns.RemoveAt(i);
                                i--;
                            }
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchKB, hs, width, "MA_DTPN", "TEN_KHOBAC");
                    fr.ListItemEventArgs += new ListItemEventHandler(frm_ListItemEventArgs);
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
                else if (name.Contains("txtMANVON_BK"))
                {
                    if (m_BangkeChungTu.m_getclkm == null)
                        return;

                    if (m_BangkeChungTu.m_getclkm.m_tbNVON.Rows.Count == 0)
                    {
                        if (ShowMessageOpenDM())
                        {
                            txt.keyPressActive = false;
                            OpenFrmDMByTextOpent(sender, txt.FormName);
                        }
                        return;
                    }

                    hs.Add("MA_NVON", "Mã NVON");
                    hs.Add("TEN_NVON", "Tên NVON");

                    width.Add("MA_NVON", 50);
                    width.Add("TEN_NVON", 50);
                    DataTable tbSearchKMCP = m_BangkeChungTu.m_getclkm.m_tbNVON.Copy();
                    if (tbSearchKMCP.Columns.Count > 2)
                    {
                        for (int i = 2; i < tbSearchKMCP.Columns.Count; i++)
                        {
                            tbSearchKMCP.Columns.RemoveAt(i);
                            i--;
                        }
                    }


                    IFS2008_Controls.frmSearch2 fr = new IFS2008_Controls.frmSearch2(tbSearchKMCP, hs, width, "MA_NVON", "TEN_NVON");
                    // Only the selection-change handler is attached here; the other branches also
                    // attach ListItemEventArgs.
                    fr.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectChangerEventArgs);
                    fr.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shortens the value in column colum of row IR to its first four characters after trimming
        /// and writes the result back, so the caller's row is changed. NVON and MA_NVON are left
        /// whole for the three Rutvondautu voucher types, and a missing column is ignored. E.g. '
        /// 600112 ' becomes '6001'. A value of four or fewer trimmed characters is not written
        /// back, so ' 60 ' keeps its spaces, and DBNull becomes the empty string and is not
        /// written.
        /// </summary>
        private void Cut4KiTuKMCP(DataRow IR, string colum)
        {
            if (colum == "NVON" || colum == "MA_NVON")
            {
                if (m_typePhieu == typePhieu.Rutvondautu ||
                    m_typePhieu == typePhieu.RutvondautuCK ||
                    m_typePhieu == typePhieu.RutvondautuTM)
                    return;
            }

            if (IR.Table.Columns.Contains(colum))
            {
                string gt = IR[colum].ToString().Trim();
                if (gt.Length > 4)
                {
                    gt = gt.Substring(0, 4);
                    IR[colum] = gt;
                }

            }
        }
        /// <summary>
        /// Returns true when two detail rows count as the same line: their CTU_CK values agree, or
        /// either is DBNull, and every column in arcol is equal. KMCP and NVON are compared on
        /// their first four trimmed characters, and those cut values are written into both rows,
        /// together with the matching _CK column unless isGiayRutDuToanThuong is set, so calling SS
        /// changes the rows it compares.
        /// </summary>
        private bool SS(string[] arcol, DataRow IR1, DataRow IR2)
        {
            // A DBNull CTU_CK on either side skips this test, so it rejects only rows whose two
            // CTU_CK values are both set and differ.
            if (IR1["CTU_CK"] != DBNull.Value && IR2["CTU_CK"] != DBNull.Value &&
                   !IR1["CTU_CK"].Equals(IR2["CTU_CK"]))
                return false;

            foreach (string col in arcol)
            {
                // For KMCP and NVON with both values present, the rows are cut first. E.g. KMCP
                // '600112' and '6001' both become '6001', compare equal, and the loop moves on.
                // For NVON in Rutvondautu vouchers no cut happens, so '12345' and '12346' stay
                // different and fall through to the Equals test.
                if (col == "KMCP" || col == "NVON")
                {
                    if ((IR1[col] != null) && IR1[col] != DBNull.Value &&
                        (IR2[col] != null) && IR2[col] != DBNull.Value)
                    {
                        Cut4KiTuKMCP(IR1, col);
                        Cut4KiTuKMCP(IR2, col);

                        string iKMCP1 = IR1[col].ToString().Trim();
                        string iKMCP2 = IR2[col].ToString().Trim();

                        if (!isGiayRutDuToanThuong)
                        {
                            // The _CK columns are cut after iKMCP1 and iKMCP2 are read, so the cut
                            // changes only the stored row values, not this comparison.
                            Cut4KiTuKMCP(IR1, col + "_CK");
                            Cut4KiTuKMCP(IR2, col + "_CK");
                        }


                        if (iKMCP1 == iKMCP2)
                            continue;
                    }
                }
                // Every other column, and any KMCP or NVON pair that still differs or has a DBNull
                // side, is compared with object Equals. Two DBNull values are equal, DBNull
                // against a value is not, and for other columns the raw values are compared with
                // no trim, so '6001 ' and '6001' differ.
                if (!IR1[col].Equals(IR2[col]))
                    return false;
            }
            return true;
        }

        #endregion

    }
}
