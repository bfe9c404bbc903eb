/*
 * Copies KHOBAC name and account values, and DUAN row values, into the text boxes of the voucher
 * user control that matches the form's current mode. m_typePhieu picks the voucher kind,
 * m_blSuDungPhieuMoi picks between the two controls or layouts of that kind, and for some kinds
 * the Name of m_txtMAcurrent picks which pair of boxes is written. FillKHOBAC reads a code from
 * the m_stlKhoBac lookup, whose entries are split at "@~" into account and name. FillDUAN scans
 * the ma_tbDUAN table for the first row with a matching MA_DUAN. Both methods write the _K KHOBAC
 * boxes of ucGiayRutVonDauTu, so whichever runs last decides their contents.
 */
namespace KETOAN
{
    using IFS2008_Controls;
    using System;
    using System.Data;

    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// An unknown code clears the target boxes and m_txtMAcurrent, and may warn. A known code
        /// fills the name box from the part of the stored entry after "@~" and the account box from
        /// the part before it.
        /// </summary>
        private void FillKHOBAC(string ma)
        {
            // This is the miss branch. Every assignment in it writes an empty string, so none of
            // the target boxes keeps a stale name or account.
            if (!m_stlKhoBac.Contains(ma))
            {
                switch (m_typePhieu)
                {
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        // Only the old layout of this kind is cleared. With the new layout, this
                        // switch leaves every box as it was.
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = "";
                            ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = "";
                        }
                        break;

                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSach.txtTEN_KHOBAC.Text = "";
                            ucDutoanNganSach.txtSO_TAIKHOAN.Text = "";
                        }
                        break;

                    case typePhieu.UyNhiemChi:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucUyNhiemChi2008.txtTEN_KHOBAC.Text = "";
                            ucUyNhiemChi2008.txtSO_TAIKHOAN.Text = "";
                        }
                        else
                        {
                            ucUyNhiemChi.txtTEN_KHOBAC.Text = "";
                            ucUyNhiemChi.txtSO_TAIKHOAN.Text = "";
                        }
                        break;

                    // Unlike the other kinds, RutTienMat has a single control, so it is cleared
                    // whatever the layout flag says.
                    case typePhieu.RutTienMat:
                        ucRutTienMat.txtTEN_KHOBAC.Text = "";
                        ucRutTienMat.txtSO_TAIKHOAN.Text = "";
                        break;

                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        if (m_blSuDungPhieuMoi)
                        {
                            // The exact name "txtMAKHOBAC" selects the main pair. Any other name
                            // of m_txtMAcurrent selects the _K pair.
                            if (m_txtMAcurrent.Name == "txtMAKHOBAC")
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text = "";
                                ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = "";
                            }
                            else
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text = "";
                                ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = "";
                            }
                        }
                        break;

                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = "";
                            ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = "";
                        }
                        else
                        {
                            ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = "";
                            ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = "";
                        }
                        break;

                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        // Only these two exact names are handled. A code box with any other name
                        // leaves both pairs untouched.
                        if (m_txtMAcurrent.Name == "txtMAKHOBAC")
                        {
                            ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = "";
                            ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = "";
                        }
                        else if (m_txtMAcurrent.Name == "txtMAKHOBACCHINS")
                        {
                            ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text = "";
                            ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text = "";
                        }
                        break;

                    // These kinds clear nothing here. Rutvondautu has no case at all in this
                    // switch, so its _K boxes also keep their values on a miss.
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                        break;

                    case typePhieu.GiayNopTraVDTBangTienMat:
                        break;

                    case typePhieu.BangkeChungTu:
                        break;

                    case typePhieu.CamketchiNSNN:
                        break;

                    case typePhieu.BienLaiThu:
                        break;

                    case typePhieu.BienLaiThuPhiLePhi:
                        break;

                    case typePhieu.PhieuChi:
                        break;

                    case typePhieu.PhieuThu:
                        break;
                }
                // The code box is emptied for every kind, including the kinds whose case above did
                // nothing.
                m_txtMAcurrent.Text = "";
                // A substring test, so both "txtMAKHOBAC" and "txtMAKHOBACCHINS" raise the
                // warning. Code boxes without "KHOBAC" in their name are emptied silently.
                if (m_txtMAcurrent.Name.Contains("KHOBAC"))
                {
                    alert.showDialog("Bạn hãy chọn Kho Bạc", alertStyle.warring);
                    // booAlowCloseForm is a static member of IFS2008_DataGridView, so this value
                    // is shared beyond this form instance.
                    IFS2008_Controls.IFS2008_DataGridView.booAlowCloseForm = false;
                }
            }
            else
            {
                // For example, an entry "0123@~ABC" gives index 4, str2 "ABC" (the name) and str3
                // "0123" (the account). Only the first "@~" splits the entry, so any later "@~"
                // stays inside the name.
                string str = m_stlKhoBac[ma].ToString();
                // The entry must contain "@~". If it does not, IndexOf returns -1 and Substring(0,
                // -1) throws ArgumentOutOfRangeException.
                int index = str.IndexOf("@~");
                string str2 = str.Substring(index + 2);
                string str3 = str.Substring(0, index);
                // The routing by kind, layout flag and code box name repeats the miss branch
                // above, so both switches must be changed together.
                switch (m_typePhieu)
                {
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = str2;
                            ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = str3;
                        }
                        break;

                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSach.txtTEN_KHOBAC.Text = str2;
                            ucDutoanNganSach.txtSO_TAIKHOAN.Text = str3;
                        }
                        break;

                    // Only the found branch handles Rutvondautu. It fills the _K pair whatever the
                    // layout flag is, and these are the same two boxes FillDUAN writes from
                    // TK_KBNN and TEN_KBNN.
                    case typePhieu.Rutvondautu:
                        ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = str3;
                        ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text = str2;
                        break;

                    case typePhieu.UyNhiemChi:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucUyNhiemChi2008.txtTEN_KHOBAC.Text = str2;
                            ucUyNhiemChi2008.txtSO_TAIKHOAN.Text = str3;
                        }
                        else
                        {
                            ucUyNhiemChi.txtTEN_KHOBAC.Text = str2;
                            ucUyNhiemChi.txtSO_TAIKHOAN.Text = str3;
                        }
                        break;

                    case typePhieu.RutTienMat:
                        ucRutTienMat.txtTEN_KHOBAC.Text = str2;
                        ucRutTienMat.txtSO_TAIKHOAN.Text = str3;
                        break;

                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        // The old layout of this kind has no matching boxes here, so a found code
                        // changes nothing for it.
                        if (m_blSuDungPhieuMoi)
                        {
                            if (m_txtMAcurrent.Name == "txtMAKHOBAC")
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text = str2;
                                ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = str3;
                            }
                            else
                            {
                                ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text = str2;
                                ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = str3;
                            }
                        }
                        break;

                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = str2;
                            ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = str3;
                        }
                        else
                        {
                            ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = str2;
                            ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = str3;
                        }
                        break;

                    // As in the miss branch, other code box names fall through and nothing is
                    // filled.
                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        if (m_txtMAcurrent.Name == "txtMAKHOBAC")
                        {
                            ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = str2;
                            ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = str3;
                        }
                        else if (m_txtMAcurrent.Name == "txtMAKHOBACCHINS")
                        {
                            ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text = str2;
                            ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text = str3;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs only for the two Rutvondautu-derived kinds and the two GiayNopTraVDT kinds. It
        /// copies TEN_DUAN, DV_CHUDUAN, MASO_DVSDNS, MA_DIABAN, TK_KBNN and TEN_KBNN into the
        /// matching control.
        /// </summary>
        private void FillDUAN(string STR)
        {
            // Any other m_typePhieu makes the method a no-op, and ma_tbDUAN is not read.
            if ((((m_typePhieu == typePhieu.Rutvondautu) || (m_typePhieu == typePhieu.RutvondautuTM)) || (m_typePhieu == typePhieu.RutvondautuCK)) || (m_typePhieu == typePhieu.GiayNopTraVDTBangChuyenKhoan) || (m_typePhieu == typePhieu.GiayNopTraVDTBangTienMat))
            {
                DataRow row = null;
                // A linear scan that stops at the first match, so with duplicate codes the
                // earliest row wins. The stored code is trimmed but STR is not, and the comparison
                // is case-sensitive. For example, a stored " D01 " matches STR "D01" but not "D01
                // ". An empty STR matches a row whose code is blank or all spaces, and a null STR
                // matches nothing.
                foreach (DataRow row2 in ma_tbDUAN.Rows)
                {
                    if ((row2["MA_DUAN"] != DBNull.Value) && (row2["MA_DUAN"].ToString().Trim() == STR))
                    {
                        row = row2;
                        break;
                    }
                }
                // Rutvondautu is handled only with the new layout. With the old layout, neither
                // the clearing nor the filling runs.
                if (m_typePhieu == typePhieu.Rutvondautu)
                {
                    // A missing row clears all six boxes, including the KHOBAC pair that
                    // FillKHOBAC may have filled.
                    if ((row == null) && m_blSuDungPhieuMoi)
                    {
                        ucGiayRutVonDauTu.txtTENDUAN.Text = "";
                        ucGiayRutVonDauTu.txtCHUDAUTU.Text = "";
                        ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text = "";
                        ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text = "";
                        ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = "";
                        ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text = "";
                    }
                    // Only this branch checks its control for null before using it.
                    if (((ucGiayRutVonDauTu != null) && (row != null)) && m_blSuDungPhieuMoi)
                    {
                        ucGiayRutVonDauTu.txtTENDUAN.Text = row["TEN_DUAN"].ToString();
                        ucGiayRutVonDauTu.txtCHUDAUTU.Text = row["DV_CHUDUAN"].ToString();
                        ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text = row["MASO_DVSDNS"].ToString();
                        ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text = row["MA_DIABAN"].ToString();
                        // Only this branch trims TK_KBNN. The other branches copy the account as
                        // stored, while every branch trims TEN_KBNN.
                        ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = row["TK_KBNN"].ToString().Trim();
                        ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text = row["TEN_KBNN"].ToString().Trim();
                    }
                }
                else if (row == null)
                {
                    return;
                }
                else if (m_typePhieu == typePhieu.RutvondautuCK)
                {
                    m_ucRVDT_CK.txtTENDUAN.Text = row["TEN_DUAN"].ToString();
                    m_ucRVDT_CK.txtCHUDAUTU.Text = row["DV_CHUDUAN"].ToString();
                    m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text = row["MASO_DVSDNS"].ToString();
                    m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text = row["MA_DIABAN"].ToString();
                    m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text = row["TK_KBNN"].ToString();
                    m_ucRVDT_CK.txtTEN_KHOBAC_K.Text = row["TEN_KBNN"].ToString().Trim();
                }
                else if (m_typePhieu == typePhieu.RutvondautuTM)
                {
                    // Only the RutvondautuTM control also gets MA_DUAN copied back into its own
                    // code box.
                    m_ucRVDT_TM.txtMA_DAN.Text = row["MA_DUAN"].ToString();
                    m_ucRVDT_TM.txtTENDUAN.Text = row["TEN_DUAN"].ToString();
                    m_ucRVDT_TM.txtCHUDAUTU.Text = row["DV_CHUDUAN"].ToString();
                    m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text = row["MASO_DVSDNS"].ToString();
                    m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text = row["MA_DIABAN"].ToString();
                    m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text = row["TK_KBNN"].ToString();
                    m_ucRVDT_TM.txtTEN_KHOBAC_K.Text = row["TEN_KBNN"].ToString().Trim();
                }
                else if (m_typePhieu == typePhieu.GiayNopTraVDTBangTienMat)
                {
                    // The layout flag picks m_ucNopTraVDT for the new layout and
                    // m_ucNopTraVDTBangTM for the old one. Both receive the same six columns.
                    if (m_blSuDungPhieuMoi)
                    {
                        m_ucNopTraVDT.txtTENDUAN.Text = row["TEN_DUAN"].ToString();
                        m_ucNopTraVDT.txtCHUDAUTU.Text = row["DV_CHUDUAN"].ToString();
                        m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text = row["MASO_DVSDNS"].ToString();
                        m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text = row["MA_DIABAN"].ToString();
                        m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text = row["TK_KBNN"].ToString();
                        m_ucNopTraVDT.txtTEN_KHOBAC_K.Text = row["TEN_KBNN"].ToString().Trim();
                    }
                    else
                    {
                        m_ucNopTraVDTBangTM.txtTENDUAN.Text = row["TEN_DUAN"].ToString();
                        m_ucNopTraVDTBangTM.txtCHUDAUTU.Text = row["DV_CHUDUAN"].ToString();
                        m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text = row["MASO_DVSDNS"].ToString();
                        m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text = row["MA_DIABAN"].ToString();
                        m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text = row["TK_KBNN"].ToString();
                        m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text = row["TEN_KBNN"].ToString().Trim();
                    }
                }
                else if (m_typePhieu == typePhieu.GiayNopTraVDTBangChuyenKhoan)
                {
                    m_ucNopTraVDTBangCK.txtTENDUAN.Text = row["TEN_DUAN"].ToString();
                    m_ucNopTraVDTBangCK.txtCHUDAUTU.Text = row["DV_CHUDUAN"].ToString();
                    m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text = row["MASO_DVSDNS"].ToString();
                    m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text = row["MA_DIABAN"].ToString();
                    m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text = row["TK_KBNN"].ToString();
                    m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text = row["TEN_KBNN"].ToString().Trim();
                }
            }
        }
    }
}
