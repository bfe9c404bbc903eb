using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using IFS2008_Controls;
using IFS2008_DataAccess;
using System.Collections;
using System.Linq;
using System.Drawing.Printing;
namespace KETOAN
{
    public partial class frmPhieu:frmCNCT_KT_Parent
    {
#if REPEAT // built copy: frmPhieu.cs (fields)
        private UCGiaydutoan_Ngansach ucDutoanNganSach;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan ucDutoanNganSachKiemChuyenKhoan;
        private ucInBX_GiayRutVonDauTu ucGiayRutVonDauTu;
        private ucInBX_UyNhiemChi ucUyNhiemChi;
        private UCGiayRutTienMat ucRutTienMat;
        private UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi ucDutoanNganSachKiemLTM_Moi;
        private UCGiayNopTraKPBangCK ucGiayNopTraKPBangCK;
        private UCGiayNopTraKPBangTM ucGiayNopTraKPBangTM;
        private UCGiayNopTraKinhPhi ucGiayNopTraKPBangTM_Moi;
        private UCGiayNopTraVDTBangCK m_ucNopTraVDTBangCK;
        private UCGiayNopTraVDTBangTM m_ucNopTraVDTBangTM;
        private ucInBX_GiayNopTraVonDauTu m_ucNopTraVDT;
        public typePhieu m_typePhieu = typePhieu.DutoanngansachKiemChuyenkhoan;
        public bool m_blSuDungPhieuMoi = false;
        private ucInBX_GiayRutVonDauTu_CK m_ucRVDT_CK;
        private ucInBX_GiayRutVonDauTu_TM m_ucRVDT_TM;
        private ucInBX_UyNhiemChi2008 ucUyNhiemChi2008;
        private IFS2008_TextBox m_txtMAcurrent = null;

        private SortedList m_stlKhoBac = null;
        private System.Data.DataTable ma_tbDUAN;
#endif
        /// <summary>
        /// Looks up a treasury code in m_stlKhoBac and writes the treasury's name and account
        /// number onto the user control of the current voucher type. An unknown code clears those
        /// fields and the code box itself. The code box is m_txtMAcurrent, which must be set before
        /// this is called. Voucher types with no case here are left unchanged.
        /// </summary>
        private void FillKHOBAC(string ma)
        {
            if (!m_stlKhoBac.Contains(ma))
            {
                switch (m_typePhieu)
                {
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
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
                    // This form is cleared whether or not m_blSuDungPhieuMoi is set.
                    case typePhieu.RutTienMat:
                        {
                            ucRutTienMat.txtTEN_KHOBAC.Text = "";
                            ucRutTienMat.txtSO_TAIKHOAN.Text = "";
                            break;
                        }
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        {
                            if (m_blSuDungPhieuMoi)
                            {
                                // This form has two treasury pairs. The box named "txtMAKHOBAC"
                                // fills the main pair, and any other code box fills the "_K" pair.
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
                        // The "_K" pair is cleared only for "txtMAKHOBACCHINS"; a code box with
                        // any other name leaves both pairs untouched.
                        if (this.m_txtMAcurrent.Name == "txtMAKHOBAC")
                        {
                            this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = "";
                            this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = "";
                        }
                        else if (this.m_txtMAcurrent.Name == "txtMAKHOBACCHINS")
                        {
                            this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text = "";
                            this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text = "";
                        }
                        break;
                    case typePhieu.PhieuThu: break;
                    case typePhieu.PhieuChi: break;
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan: break;
                    case typePhieu.GiayNopTraVDTBangTienMat: break;
                }
                // The code box is cleared for every voucher type, including the ones whose case
                // does nothing.
                m_txtMAcurrent.Text = "";
                // The warning appears only when the box name contains "KHOBAC". It also sets the
                // grid's booAlowCloseForm to false, which keeps the user from leaving with the
                // code unresolved.
                if (m_txtMAcurrent.Name.Contains("KHOBAC"))
                {
                    alert.showDialog("Bạn hãy chọn Kho Bạc", alertStyle.warning);
                    IFS2008_DataGridView.booAlowCloseForm = false;
                }
            }
            else
            {
                // Each entry value is "<account>@~<name>": the part before the first "@~" is the
                // account number and the part after it is the treasury name. For example,
                // "123@~ABC" gives account "123" and name "ABC". If the separator is missing,
                // IndexOf returns -1, so the Substring(0, -1) below throws.
                string value = m_stlKhoBac[ma].ToString();
                int index = value.IndexOf("@~");
                string textNGANHANGKHOBAC = value.Substring(index + 2);
                string textTKKHOBAC = value.Substring(0, index);
                switch (m_typePhieu)
                {
                    case typePhieu.DutoanngansachKiemChuyenkhoan:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        break;
                    case typePhieu.DutoanNganSachKiemLinhTienMat:
                        if (!m_blSuDungPhieuMoi)
                        {
                            ucDutoanNganSach.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucDutoanNganSach.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        break;
                    case typePhieu.UyNhiemChi:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucUyNhiemChi2008.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucUyNhiemChi2008.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        else
                        {
                            ucUyNhiemChi.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucUyNhiemChi.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        break;
                    case typePhieu.RutTienMat:
                        {
                            ucRutTienMat.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucRutTienMat.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                            break;
                        }
                    case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                        {
                            if (m_blSuDungPhieuMoi)
                            {
                                if (m_txtMAcurrent.Name == "txtMAKHOBAC")
                                {
                                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text =
                                    textNGANHANGKHOBAC;
                                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                                }
                                else
                                {
                                    ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text =
                                    textNGANHANGKHOBAC;
                                    ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text = textTKKHOBAC;
                                }
                            }

                        }
                        break;

                    case typePhieu.GiayNopTraKinhPhiBangTienMat:
                        if (m_blSuDungPhieuMoi)
                        {
                            ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        else
                        {
                            ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        break;
                    case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                        if (this.m_txtMAcurrent.Name == "txtMAKHOBAC")
                        {
                            this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text = textNGANHANGKHOBAC;
                            this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text = textTKKHOBAC;
                        }
                        else if (this.m_txtMAcurrent.Name == "txtMAKHOBACCHINS")
                        {
                            this.ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text = textNGANHANGKHOBAC;
                            this.ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text = textTKKHOBAC;
                        }
                        break;
                    case typePhieu.PhieuThu: break;
                    case typePhieu.PhieuChi: break;
                    case typePhieu.Rutvondautu: break;
                    case typePhieu.RutvondautuCK: break;
                    case typePhieu.RutvondautuTM: break;
                    case typePhieu.PhieuKeToan: break;
                    case typePhieu.NopTienMatVaoTK: break;
                    case typePhieu.GiayNopTraVDTBangChuyenKhoan: break;
                    case typePhieu.GiayNopTraVDTBangTienMat: break;
                }
            }
        }
        /// <summary>
        /// For the investment-withdrawal and investment-refund voucher types only, finds the first
        /// row of ma_tbDUAN whose trimmed MA_DUAN equals STR. It then copies the project name,
        /// owner, unit code, area code and treasury account and name onto that type's control. STR
        /// is compared as given, so surrounding spaces in STR prevent a match. Every other voucher
        /// type is ignored.
        /// </summary>
        private void FillDUAN(string STR)
        {
            if (this.m_typePhieu == typePhieu.Rutvondautu || this.m_typePhieu == typePhieu.RutvondautuTM || this.m_typePhieu == typePhieu.RutvondautuCK ||
                m_typePhieu==typePhieu.GiayNopTraVDTBangChuyenKhoan||m_typePhieu==typePhieu.GiayNopTraVDTBangTienMat)
            {
                DataRow da = null;


                foreach (DataRow dr in ma_tbDUAN.Rows)
                {
                    // Rows with a null MA_DUAN are skipped. Without this check, ToString would
                    // give an empty string, which would match an empty STR.
                    if (dr["MA_DUAN"] != DBNull.Value)
                    {
                        if (dr["MA_DUAN"].ToString().Trim() == STR)
                        {
                            da = dr;
                            break;
                        }
                    }
                }
                // Rutvondautu is the only type whose fields are cleared when no project matches.
                // It is also the only one where the m_blSuDungPhieuMoi flag decides whether the
                // fields are filled at all.
                if (this.m_typePhieu == typePhieu.Rutvondautu)
                {
                    if (da == null && this.m_blSuDungPhieuMoi)
                    {
                        this.ucGiayRutVonDauTu.txtTENDUAN.Text = "";
                        this.ucGiayRutVonDauTu.txtCHUDAUTU.Text = "";
                        this.ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text = "";
                        this.ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text = "";
                        this.ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = "";
                        this.ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text = "";
                    }
                    if (this.ucGiayRutVonDauTu != null && da != null)
                    {
                        if (m_blSuDungPhieuMoi)
                        {

                            this.ucGiayRutVonDauTu.txtTENDUAN.Text = da["TEN_DUAN"].ToString();
                            this.ucGiayRutVonDauTu.txtCHUDAUTU.Text = da["DV_CHUDUAN"].ToString();
                            this.ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text = da["MASO_DVSDNS"].ToString();
                            this.ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text = da["MA_DIABAN"].ToString();
                            // Only this form trims the account number; the other forms copy
                            // TK_KBNN as stored.
                            this.ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text = da["TK_KBNN"].ToString().Trim();
                            this.ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text = da["TEN_KBNN"].ToString().Trim();

                        }
                    }
                }
                else if (da == null)
                {
                    return;
                }
                else if (m_typePhieu == typePhieu.RutvondautuCK)
                {
                    this.m_ucRVDT_CK.txtTENDUAN.Text = da["TEN_DUAN"].ToString();
                    this.m_ucRVDT_CK.txtCHUDAUTU.Text = da["DV_CHUDUAN"].ToString();
                    this.m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text = da["MASO_DVSDNS"].ToString();
                    this.m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text = da["MA_DIABAN"].ToString();
                    this.m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text = da["TK_KBNN"].ToString();
                    this.m_ucRVDT_CK.txtTEN_KHOBAC_K.Text = da["TEN_KBNN"].ToString().Trim();
                }
                else if (m_typePhieu == typePhieu.RutvondautuTM)
                {
                    // Only the cash form gets the project code echoed back from the row.
                    this.m_ucRVDT_TM.txtMA_DAN.Text = da["MA_DUAN"].ToString();
                    this.m_ucRVDT_TM.txtTENDUAN.Text = da["TEN_DUAN"].ToString();
                    this.m_ucRVDT_TM.txtCHUDAUTU.Text = da["DV_CHUDUAN"].ToString();
                    this.m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text = da["MASO_DVSDNS"].ToString();
                    this.m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text = da["MA_DIABAN"].ToString();
                    this.m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text = da["TK_KBNN"].ToString();
                    this.m_ucRVDT_TM.txtTEN_KHOBAC_K.Text = da["TEN_KBNN"].ToString().Trim();
                }
                else if (m_typePhieu == typePhieu.GiayNopTraVDTBangTienMat)
                {
                    // The refund-in-cash voucher has a newer and an older control, and
                    // m_blSuDungPhieuMoi picks which one is filled.
                    if (m_blSuDungPhieuMoi)
                    {
                        m_ucNopTraVDT.txtTENDUAN.Text = da["TEN_DUAN"].ToString();
                        m_ucNopTraVDT.txtCHUDAUTU.Text = da["DV_CHUDUAN"].ToString();
                        m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text = da["MASO_DVSDNS"].ToString();
                        m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text = da["MA_DIABAN"].ToString();
                        m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text = da["TK_KBNN"].ToString();
                        m_ucNopTraVDT.txtTEN_KHOBAC_K.Text = da["TEN_KBNN"].ToString().Trim();

                    }
                    else
                    {
                        m_ucNopTraVDTBangTM.txtTENDUAN.Text = da["TEN_DUAN"].ToString();
                        m_ucNopTraVDTBangTM.txtCHUDAUTU.Text = da["DV_CHUDUAN"].ToString();
                        m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text = da["MASO_DVSDNS"].ToString();
                        m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text = da["MA_DIABAN"].ToString();
                        m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text = da["TK_KBNN"].ToString();
                        m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text = da["TEN_KBNN"].ToString().Trim();
                    }

                }
                else if (m_typePhieu == typePhieu.GiayNopTraVDTBangChuyenKhoan)
                {
                    this.m_ucNopTraVDTBangCK.txtTENDUAN.Text = da["TEN_DUAN"].ToString();
                    this.m_ucNopTraVDTBangCK.txtCHUDAUTU.Text = da["DV_CHUDUAN"].ToString();
                    this.m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text = da["MASO_DVSDNS"].ToString();
                    this.m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text = da["MA_DIABAN"].ToString();
                    this.m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text = da["TK_KBNN"].ToString();
                    this.m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text = da["TEN_KBNN"].ToString().Trim();
                }
            }
        }
    }
}
