/*
 * Copies catalog data into the input controls of the voucher user control that matches
 * m_typePhieu, and loads catalog tables from the database. A selection from a lookup list arrives
 * in frm_SelectChangerEventArgs, which writes the first chosen code into the textbox held in
 * m_txtMAcurrent and routes on that textbox's name to a Fill method. FillDTPN and FillCTMT search
 * m_tbDTPN or m_tbCTMT for the code and pick target controls by m_typePhieu, m_blSuDungPhieuMoi
 * and sometimes the current textbox name. GetCTMT and GetTCNKP load the tables and code lists
 * those lookups read. m_txtMAcurrent is shared state and must point at the triggering textbox
 * before any Fill call, which the TheoDefault helpers set themselves.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace KETOAN
{
    public partial class frmPhieu : KETOAN.frmCNCT_KT_Parent
    {
        /// <summary>
        /// Finds the DTPN row whose MA_DTPN equals strmaDTPN and copies its columns into the active
        /// voucher control. m_tbDTPN must already hold rows, and m_txtMAcurrent must be set,
        /// because several branches test its Name. If no row matches, the method only shows a
        /// warning and changes no field.
        /// </summary>
        private void FillDTPN(string strmaDTPN)
        {

            // Linear scan that stops at the first match. Both sides are trimmed, so a selected
            // code " DT01 " matches a stored "DT01 ". The comparison is still case-sensitive, so
            // "dt01" would not match "DT01".
            DataRow dr = null;
            foreach (DataRow r in m_tbDTPN.Rows)
            {
                if (r["MA_DTPN"].ToString().Trim() == strmaDTPN.Trim())
                { dr = r; break; }
            }

            // A null row means the code is absent from the loaded table, which leads to the
            // warning in the else branch.
            if (dr != null)
            {
                // Each voucher type writes to its own user control. Types with no case here fall
                // to default and fill nothing, but they still count as found, so no warning
                // appears.
                switch (m_typePhieu)
                {
                    case typePhieu.PhieuThu:
                        // The try covers all three assignments, so a failure on one column, such
                        // as a missing DIA_CHI, keeps the fields already set, skips the rest, and
                        // raises nothing.
                        try
                        {
                            ucPhieuThu.txtHO_TEN_K.Text = dr["TEN_DTPN"].ToString();
                            ucPhieuThu.txtDIA_CHI_K.Text = dr["DIA_CHI"].ToString();
                            ucPhieuThu.txtTENBOPHAN.Text = dr["TEN_DONVI"].ToString();
                        }
                        catch { }
                        break;
                    case typePhieu.PhieuChi:
                        try
                        {
                            ucPhieuChi.txtHO_TEN_K.Text = dr["TEN_DTPN"].ToString();
                            ucPhieuChi.txtDIA_CHI_K.Text = dr["DIA_CHI"].ToString();
                            ucPhieuChi.txtTENBOPHAN.Text = dr["TEN_DONVI"].ToString();
                        }
                        catch { }
                        break;
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        // The old layout takes the unit name from TEN_DTPN. The new layout in the
                        // else branch takes it from TEN_DONVI and puts TEN_DTPN into the
                        // person-name field, so the two layouts read different columns for the
                        // same box.
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text = dr["TEN_DTPN"].ToString();
                            ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text = dr["SO_TAIKHOAN"].ToString();
                            ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text = dr["MASO_DV_SDNS"].ToString();
                            ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text = dr["MA_DIABAN_HC"].ToString();
                            ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text = dr["TEN_KHOBAC"].ToString().Trim();
                            ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text = dr["DIA_CHI"].ToString();
                        }
                        else
                        {
                            // The unit block and the person block below both come from the same
                            // row, so one selection fills both halves of the new form.
                            ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text = dr["TEN_DONVI"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text = dr["MASO_DV_SDNS"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text = dr["MA_DIABAN_HC"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text = dr["SO_TAIKHOAN"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text = dr["MA_KHOBAC"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text = dr["TEN_KHOBAC"].ToString().Trim();

                            ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text = dr["TEN_DTPN"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text = dr["DIA_CHI"].ToString();
                            ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text = dr["SO_CMT"].ToString();
                            // A DBNull date clears the box through Text. Otherwise the value is
                            // cast to DateTime, and that cast throws if the column holds any other
                            // type. The same pattern repeats in the branches below.
                            if (dr["NGAYCAP_CMT"] == DBNull.Value)
                            {
                                ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Text = "";
                            }
                            else ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"];
                            ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text = dr["NOICAP_CMT"].ToString();
                        }
                        break;

                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSach.txtHO_TEN.Text = dr["TEN_DTPN"].ToString();
                            ucDutoanNganSach.txtSO_CMT.Text = dr["SO_CMT"].ToString();
                            if (dr["NGAYCAP_CMT"] == DBNull.Value)
                            {
                                ucDutoanNganSach.txtNGAYCAP_CMT.Text = "";
                            }
                            else ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"];
                            ucDutoanNganSach.txtNOICAP_CMT.Text = dr["NOICAP_CMT"].ToString();
                        }
                        else
                        {
                            // In the new-form case this fills ucDutoanNganSachKiemChuyenKhoan, not
                            // ucDutoanNganSach, and only when the current textbox is named exactly
                            // "txtMaDTPN". Any other name leaves every field unchanged.
                            if (this.m_txtMAcurrent.Name == "txtMaDTPN")
                            {
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text = dr["TEN_DONVI"].ToString();
                                ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text = dr["SO_TAIKHOAN"].ToString();
                                ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text = dr["MASO_DV_SDNS"].ToString();
                                ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text = dr["MA_DIABAN_HC"].ToString();
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text = dr["TEN_KHOBAC"].ToString().Trim();
                                ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text = dr["DIA_CHI"].ToString();
                            }

                        }
                        break;
                    case typePhieu.Rutvondautu:
                        // The textbox name picks the half of the form: "txMA_DTPN_K_CANHAN" fills
                        // the personal ID fields, and any other name fills the unit and account
                        // fields.
                        if (this.m_txtMAcurrent.Name == "txMA_DTPN_K_CANHAN")
                        {
                            ucGiayRutVonDauTu.txtHO_TEN.Text = dr["TEN_DTPN"].ToString();
                            ucGiayRutVonDauTu.txtSO_CMT.Text = dr["SO_CMT"].ToString();
                            if (dr["NGAYCAP_CMT"] != DBNull.Value)
                            {
                                ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"];
                            }
                            else ucGiayRutVonDauTu.dtNGAYCAP_CMT.Text = "";
                            ucGiayRutVonDauTu.txtNOICAP_CMT.Text = dr["NOICAP_CMT"].ToString();
                        }
                        else
                        {
                            ucGiayRutVonDauTu.txtTEN_DONVI.Text = dr["TEN_DTPN"].ToString();
                            ucGiayRutVonDauTu.txtDIA_CHI_DV.Text = dr["DIA_CHI"].ToString();
                            ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text = dr["MASO_DV_SDNS"].ToString();
                            ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text = dr["SO_TAIKHOAN"].ToString();
                            ucGiayRutVonDauTu.txtTEN_KHOBAC.Text = dr["TEN_KHOBAC"].ToString().Trim();
                        }
                        break;
                    // Has no m_blSuDungPhieuMoi check, so both layouts get only the name and
                    // address.
                    case typePhieu.PhieuKeToan:
                        ucPhieuKeToan.txtHO_TEN.Text = dr["TEN_DTPN"].ToString();
                        ucPhieuKeToan.txtDIA_CHI.Text = dr["DIA_CHI"].ToString();
                        break;

                    case typePhieu.UyNhiemChi:
                        // The two layouts differ only in the MASO_DV_SDNS field, which
                        // ucUyNhiemChi2008 has and the old control does not get.
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucUyNhiemChi.txtTEN_DONVI_K.Text = dr["TEN_DTPN"].ToString();
                            ucUyNhiemChi.txtDIA_CHI_DV_K.Text = dr["DIA_CHI"].ToString();
                            ucUyNhiemChi.txtSO_TAIKHOAN_K.Text = dr["SO_TAIKHOAN"].ToString();
                            ucUyNhiemChi.txtTEN_KHOBAC_K.Text = dr["TEN_KHOBAC"].ToString().Trim();
                        }
                        else
                        {
                            ucUyNhiemChi2008.txtTEN_DONVI_K.Text = dr["TEN_DTPN"].ToString();
                            ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text = dr["DIA_CHI"].ToString();
                            ucUyNhiemChi2008.txtMASO_DV_SDNS_K.Text = dr["MASO_DV_SDNS"].ToString();
                            ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text = dr["SO_TAIKHOAN"].ToString();
                            ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text = dr["TEN_KHOBAC"].ToString().Trim();
                        }
                        break;

                    // Also writes the code itself back into txtMA_DTPN_K, so this control is
                    // refreshed even when the code came from FillDTPN_K_TheoDefault rather than
                    // from typing.
                    case typePhieu.RutTienMat:
                        ucRutTienMat.txtMA_DTPN_K.Text = dr["MA_DTPN"].ToString();
                        ucRutTienMat.txtHO_TEN_K.Text = dr["TEN_DTPN"].ToString();
                        ucRutTienMat.txtDIA_CHI_K.Text = dr["DIA_CHI"].ToString();
                        ucRutTienMat.txtSO_CMT_K.Text = dr["SO_CMT"].ToString();
                        if (dr["NGAYCAP_CMT"] != DBNull.Value)
                        {
                            // Here the cast alone sits in a try, so a non-DateTime value leaves
                            // the date box as it was instead of stopping the remaining
                            // assignments.
                            try { ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"]; }
                            catch { }
                        }
                        else ucRutTienMat.dtNGAYCAP_CMT_K.Text = "";
                        ucRutTienMat.txtNOICAP_CMT_K.Text = dr["NOICAP_CMT"].ToString();
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        // Fills only when the new layout is in use. With the old layout this case
                        // changes nothing, and no warning is shown.
                        if (m_blSuDungPhieuMoi)
                        {
                            if (this.m_txtMAcurrent.Name == "txMA_DTPN_K_CANHAN")
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text = dr["TEN_DTPN"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text = dr["SO_CMT"].ToString();
                                if (dr["NGAYCAP_CMT"] == DBNull.Value)
                                {
                                    ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Text = "";
                                }
                                else ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"];
                                ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text = dr["NOICAP_CMT"].ToString();
                            }
                            else
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text = dr["TEN_DTPN"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text = dr["MASO_DV_SDNS"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text = dr["MA_DIABAN_HC"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text = dr["DIA_CHI"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = dr["SO_TAIKHOAN"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text = dr["MA_KHOBAC"].ToString();
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text = dr["TEN_KHOBAC"].ToString().Trim();
                            }

                        }
                        break;
                    // Unit and account fields only. No personal ID columns are read for this type.
                    case typePhieu.RutvondautuCK:
                        m_ucRVDT_CK.txtTEN_DONVI.Text = dr["TEN_DTPN"].ToString();
                        m_ucRVDT_CK.txtDIA_CHI_DV.Text = dr["DIA_CHI"].ToString();
                        m_ucRVDT_CK.txtSO_TAIKHOAN.Text = dr["SO_TAIKHOAN"].ToString();
                        m_ucRVDT_CK.txtTEN_KHOBAC.Text = dr["TEN_KHOBAC"].ToString().Trim();
                        break;
                    case typePhieu.RutvondautuTM:
                        m_ucRVDT_TM.txtHO_TEN.Text = dr["TEN_DTPN"].ToString();
                        m_ucRVDT_TM.txtSO_CMT.Text = dr["SO_CMT"].ToString();
                        if (dr["NGAYCAP_CMT"] != DBNull.Value)
                        {
                            m_ucRVDT_TM.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"];
                        }
                        else m_ucRVDT_TM.dtNGAYCAP_CMT.Text = "";
                        m_ucRVDT_TM.txtNOICAP_CMT.Text = dr["NOICAP_CMT"].ToString();
                        break;
                    // Only the new layout is filled. The old layout, handled in FillCTMT by
                    // m_ucNopTraVDTBangTM, gets no DTPN data here.
                    case typePhieu.GiayNopTraVDTBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            m_ucNopTraVDT.txtHO_TEN.Text = dr["TEN_DTPN"].ToString();
                            m_ucNopTraVDT.txtSO_CMT.Text = dr["SO_CMT"].ToString();
                            if (dr["NGAYCAP_CMT"] != DBNull.Value)
                            {
                                m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType = (DateTime)dr["NGAYCAP_CMT"];
                            }
                            else m_ucNopTraVDT.dtNGAYCAP_CMT.Text = "";
                            m_ucNopTraVDT.txtNOICAP_CMT.Text = dr["NOICAP_CMT"].ToString();
                        }
                        break;
                    // Voucher types not listed, such as BangkeChungTu, take no DTPN data from this
                    // method.
                    default:
                        break;
                }
            }
            else
                IFS2008_Controls.alert.showDialog("Đối tượng pháp nhân bạn chọn không liên quan đến các tài khoản hiện tại .", IFS2008_Controls.alertStyle.warning);
        }

        /// <summary>
        /// Handler for a lookup-list selection. Only the first ID is used even when several are
        /// chosen. An empty list clears the current textbox and stops before any Fill call, so the
        /// dependent name fields keep their old text.
        /// </summary>
        private void frm_SelectChangerEventArgs(ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count == 0)
            {
                if (m_txtMAcurrent != null)
                {
                    m_txtMAcurrent.Text = "";
                }
                return;
            }
            // keyPressActive is set along with the text, so the textbox state matches what a
            // keyed-in code would produce before the Fill call runs.
            if (m_txtMAcurrent != null)
            {
                m_txtMAcurrent.Text = SelectedIDs[0].ToString();
                m_txtMAcurrent.keyPressActive = true;

            }

            // The code below reads m_txtMAcurrent.Name without the null check used above, so it
            // relies on m_txtMAcurrent being set before a non-empty selection arrives.
            string strName = m_txtMAcurrent.Name;

            // Routing uses case-sensitive substring tests, and the first match wins. For example,
            // "txMA_DTPN_K_CANHAN" contains "MA_DTPN" and goes to FillDTPN, and "txtMACTMT_BK"
            // goes to FillCTMT. The order matters if a name contains more than one fragment.
            if (strName.Contains("MA_DTPN"))
            {
                if (SelectedIDs != null && SelectedIDs.Count > 0) FillDTPN(SelectedIDs[0].ToString());
            }
            else
                if (strName.Contains("MA_TCNKP"))
                {
                    if (SelectedIDs != null && SelectedIDs.Count > 0) FillTCNKP(SelectedIDs[0].ToString());
                }
                else
                    if (strName.Contains("MA_CTMT") || strName.Contains("txtMACTMT_BK"))
                    {
                        if (SelectedIDs != null && SelectedIDs.Count > 0) FillCTMT(SelectedIDs[0].ToString());
                    }
                    else
                        if (strName.Contains("MA_DAN"))
                        {
                            if (SelectedIDs != null && SelectedIDs.Count > 0) FillDUAN(SelectedIDs[0].ToString());
                        }
                        else if (strName.Contains("MAKHOBAC") || strName.Contains("MA_KHOBAC"))
                        {
                            if (SelectedIDs != null && SelectedIDs.Count > 0) FillKHOBAC(SelectedIDs[0].ToString());
                        }
                        else if (strName.Contains("txtMANVON_BK"))
                        {
                            // The funding-source code is handled inline rather than through a Fill
                            // method. The name comes from the htbNguonVon hashtable on
                            // m_BangkeChungTu.m_getclkm, not from a DataTable.
                            if (SelectedIDs != null && SelectedIDs.Count > 0)
                            {
                                m_BangkeChungTu.txtMANVON_BK.Text = SelectedIDs[0].ToString();
                                // The Contains guard means an unknown code leaves txtTENNVON_BK
                                // showing the previous name, not blank text.
                                if (m_BangkeChungTu.m_getclkm.htbNguonVon.Contains(m_BangkeChungTu.txtMANVON_BK.Text))
                                    m_BangkeChungTu.txtTENNVON_BK.Text = m_BangkeChungTu.m_getclkm.htbNguonVon[m_BangkeChungTu.txtMANVON_BK.Text].ToString();
                            }
                        }
        }
        /// <summary>
        /// Opens the DTPN catalog form under frmParentDM. Nothing happens when frmParentDM is null.
        /// </summary>
        private void frm_ListItemEventArgs()
        {
            if (frmParentDM != null)
            {
                try
                {
                    // mo tam frmDM_DTPN
                    DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_DTPN", frmParentDM);
                    // Reloads m_tbDTPN right after the open call returns, so later FillDTPN
                    // lookups see the reloaded table. Any exception from either call goes to
                    // ExceptionHandler.Process.
                    GetDTPN();
                }
                catch (Exception ex)
                { WELTADOR.ExceptionHandler.Process(ex); }
            }
        }

        /// <summary>
        /// Prefills the DTPN code from _strMADTPN_K. An empty default leaves the textbox and all
        /// dependent fields as they are.
        /// </summary>
        private void FillDTPN_K_TheoDefault(IFS2008_Controls.IFS2008_TextBox txtMa)
        {
            if (_strMADTPN_K != "")
            {
                // m_txtMAcurrent is set before FillDTPN because FillDTPN's branches read its Name
                // to pick which half of the form to fill.
                m_txtMAcurrent = txtMa;
                txtMa.Text = _strMADTPN_K;
                FillDTPN(_strMADTPN_K);
            }
        }

        /// <summary>
        /// Same pattern for the project code: the target textbox becomes m_txtMAcurrent first, then
        /// FillDUAN runs with _strMADUAN, and an empty default skips everything.
        /// </summary>
        private void FillMADUAN_TheoDefault(IFS2008_Controls.IFS2008_TextBox txtMa)
        {
            if (_strMADUAN != "")
            {
                m_txtMAcurrent = txtMa;
                txtMa.Text = _strMADUAN;
                FillDUAN(_strMADUAN);
            }
        }

        /// <summary>
        /// Loads every DM_CTMT row into m_tbCTMT, which FillCTMT searches. The query text quotes
        /// the table name, so the name's case is kept as written.
        /// </summary>
        private void GetCTMT()
        {
            string strsqlCTMT = "SELECT * FROM \"DM_CTMT\"";
            try
            {
                m_tbCTMT = m_getData.GetDataSetBySql(strsqlCTMT).Tables[0];
                foreach (DataRow r in m_tbCTMT.Rows)
                {
                    // The key is the trimmed, upper-cased code and the value is the trimmed code
                    // in its stored case, so "ab1 " is stored under "AB1" with value "ab1". Any
                    // exception here, such as a duplicate key if the list rejects one, is passed
                    // to ExceptionHandler.Process, and keys added before it stay in the list.
                    m_stListCTMT.Add(r["MA_CTMT"].ToString().Trim().ToUpper(), r["MA_CTMT"].ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Looks up maCTMT in m_tbCTMT with the same trimmed, case-sensitive scan as FillDTPN.
        /// m_tbCTMT must have been loaded by GetCTMT first. Unlike FillDTPN, a code that is not
        /// found fails silently and changes no field.
        /// </summary>
        private void FillCTMT(string maCTMT)
        {
            DataRow dr = null;
            foreach (DataRow r in m_tbCTMT.Rows)
            {
                if (r["MA_CTMT"].ToString().Trim() == maCTMT.Trim())
                { dr = r; break; }
            }

            // Only a found row is copied. Some branches write the code back as well as the name,
            // while others fill just the name box next to the code the user entered.
            if (dr != null)
            {
                switch (m_typePhieu)
                {
                    // The textbox named "txtMA_CTMT" fills the main TEN_CTMT box. Any other
                    // current textbox, such as the _K one, fills TEN_CTMT_K. This holds for both
                    // layouts.
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        if (!m_blSuDungPhieuMoi)
                        {
                            if (m_txtMAcurrent.Name == "txtMA_CTMT")
                            {
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                            }
                            else
                            {
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                            }
                        }
                        else
                        {
                            if (m_txtMAcurrent.Name == "txtMA_CTMT")
                            {
                                ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                            }
                            else
                            {
                                ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                            }
                        }
                        break;

                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSach.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                            ucDutoanNganSach.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            // With the new layout, only a current textbox named "txtCTMTTraTien"
                            // triggers a fill, and it writes into ucDutoanNganSachKiemChuyenKhoan.
                            if (this.m_txtMAcurrent.Name == "txtCTMTTraTien")
                            {
                                ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                                ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                            }

                        }
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        if (m_blSuDungPhieuMoi)
                        {
                            if (m_txtMAcurrent.Name == "txtMA_CTMT")
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                            }
                            else
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                            }
                        }
                        break;
                    // The statement list takes only the name, since its code box was already set
                    // by the routing handler for "txtMACTMT_BK".
                    case typePhieu.BangkeChungTu:
                        m_BangkeChungTu.txtTENCTMT_BK.Text = dr["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.RutTienMat:
                        ucRutTienMat.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                        ucRutTienMat.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangCK.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangCK.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                        }

                        break;
                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangTM.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangTM.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text = dr["MA_CTMT"].ToString();
                            ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text = dr["TEN_CTMT"].ToString();
                        }
                        break;
                    case typePhieu.RutvondautuCK:
                        m_ucRVDT_CK.txtMA_CTMT_K.Text = dr["MA_CTMT"].ToString();
                        m_ucRVDT_CK.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.RutvondautuTM:
                        m_ucRVDT_TM.txtMA_CTMT_K.Text = dr["MA_CTMT"].ToString();
                        m_ucRVDT_TM.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                        break;
                    // The flag selects between two controls: m_ucNopTraVDT for the new layout and
                    // m_ucNopTraVDTBangTM for the old one. Both get the code and the name in their
                    // _K fields.
                    case typePhieu.GiayNopTraVDTBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            m_ucNopTraVDT.txtMA_CTMT_K.Text = dr["MA_CTMT"].ToString();
                            m_ucNopTraVDT.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                        }
                        else
                        {
                            m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text = dr["MA_CTMT"].ToString();
                            m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                        }
                        break;
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                        m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text = dr["MA_CTMT"].ToString();
                        m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                        break;
                    case typePhieu.Rutvondautu:
                        ucGiayRutVonDauTu.txtTEN_CTMT_K.Text = dr["TEN_CTMT"].ToString();
                        break;
                    default:
                        break;

                }
            }
        }

        /// <summary>
        /// Same flow as frm_ListItemEventArgs but for the CTMT catalog. Here any exception from
        /// opening the form or reloading is caught and discarded without being reported.
        /// </summary>
        private void frm_ListItemEventArgsCTMT()
        {
            if (frmParentDM != null)
            {
                try
                {
                    //mo tam frmDM_CTMT
                    DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_CTMT", frmParentDM);
                    // GetCTMT assigns a fresh m_tbCTMT and adds every code to m_stListCTMT again.
                    // The list itself is not cleared here.
                    GetCTMT();
                }
                catch { }
            }
        }

        /// <summary>
        /// Loads every DM_TCNKP row into m_tbTCNKP and builds m_stListTCNKP in the same way GetCTMT
        /// does. A failure is passed to ExceptionHandler.Process, leaving whatever was loaded
        /// before the exception.
        /// </summary>
        private void GetTCNKP()
        {
            string strsqlTCNKP = "SELECT * FROM \"DM_TCNKP\"";
            try
            {
                m_tbTCNKP = m_getData.GetDataSetBySql(strsqlTCNKP).Tables[0];
                foreach (DataRow r in m_tbTCNKP.Rows)
                {
                    // Keys are the trimmed, upper-cased codes and values keep their stored case,
                    // so a code can be found whatever case it was typed in.
                    m_stListTCNKP.Add(r["MA_TCNKP"].ToString().Trim().ToUpper(), r["MA_TCNKP"].ToString().Trim());
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
    }

}
