/*
 * Collects the header fields of one voucher from the form control that matches the current voucher
 * kind, then writes them as one row of the CTKT_BX table. CTKT_CapNhat fills a Hashtable whose
 * keys are column names. It picks the source control from m_typePhieu and, for several kinds, from
 * m_blSuDungPhieuMoi, which chooses between two layouts of the same voucher. It then inserts a new
 * row when dtCTKT holds no rows, or updates the rows matched by frmCNCT_KT.CTKT_ID and m_MaPhieu
 * otherwise. Blank date controls are stored as an NpgsqlDbType member instead of a date, and
 * database errors are printed to the console and reported as false.
 */
using System;
using System.Collections;

using System.Windows.Forms;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        #region Cập nhật dữ liệu
        /// <summary>
        /// Returns the bool from m_updateData.Insert or m_updateData.Update, or false if either
        /// throws. It reads only control state and the members m_typePhieu, m_blSuDungPhieuMoi,
        /// dtCTKT, m_MaPhieu and frmCNCT_KT.CTKT_ID, so the control for the current kind must hold
        /// the user's input before this is called. If the kind has no case below, or its case's
        /// flag test fails, no form fields are added and only the insert-or-update step at the end
        /// runs.
        /// </summary>
        private bool CTKT_CapNhat()
        {
            // Keys are CTKT_BX column names, as MA_CTU shows by being both a value key on insert
            // and a column in the update filter. Values are control text, a GetNganSach result, a
            // date value, or an NpgsqlDbType marker for an empty date. Hashtable.Add throws
            // ArgumentException on a repeated key, so each case must add a key at most once and
            // must never add MA_CTU or MA_LOAI_CTU, which the insert path adds itself.
            System.Collections.Hashtable arrValues = new Hashtable();
            // Each case reads from its own user control. The same key, such as NGAY_KY, comes from
            // different controls depending on the kind, and some controls feed a key unlike their
            // own name, so check the key string rather than the control name when changing a
            // mapping.
            switch (m_typePhieu)
            {
                // Uses the keys without the _K suffix (HO_TEN, DIA_CHI, CHUNGTUGOC, KEM_THEO,
                // MA_DTPN). The PhieuThu and PhieuChi cases write the matching boxes to the _K
                // columns instead.
                case typePhieu.PhieuKeToan:
                    arrValues.Add("HO_TEN", ucPhieuKeToan.txtHO_TEN.Text);
                    arrValues.Add("DIA_CHI", ucPhieuKeToan.txtDIA_CHI.Text);
                    arrValues.Add("CHUNGTUGOC", ucPhieuKeToan.txtCHUNGTUGOC.Text);
                    arrValues.Add("KEM_THEO", ucPhieuKeToan.txtKEM_THEO.Text);
                    arrValues.Add("MA_DTPN", ucPhieuKeToan.txtMA_DTPN.Text);
                    // isTextNull is tested before Date_DatabaseType is read, so an empty box's
                    // value is never converted. The same test-then-read pair recurs for every date
                    // field in this method.
                    if (ucPhieuKeToan.dtNGAYKY.isTextNull)
                    {
                        // An empty date stores the enum member NpgsqlDbType.Date itself, not a
                        // DateTime or DBNull. How that marker becomes a column value is left to
                        // m_updateData.
                        arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        // Date_DatabaseType is read only when the box has text, and it goes into
                        // the table as returned.
                        arrValues.Add("NGAY_KY", ucPhieuKeToan.dtNGAYKY.Date_DatabaseType);
                    }
                    break;
                // PhieuThu and PhieuChi write the same eight keys from controls of the same names,
                // differing only in the control instance. They add QUYEN_SO_K and TEN_DONVI_K,
                // which the PhieuKeToan case lacks.
                case typePhieu.PhieuThu:
                    arrValues.Add("HO_TEN_K", ucPhieuThu.txtHO_TEN_K.Text);
                    arrValues.Add("DIA_CHI_K", ucPhieuThu.txtDIA_CHI_K.Text);
                    arrValues.Add("CHUNGTUGOC_K", ucPhieuThu.txtCHUNGTUGOC_K.Text);
                    arrValues.Add("KEM_THEO_K", ucPhieuThu.txtKEM_THEO_K.Text);
                    arrValues.Add("QUYEN_SO_K", ucPhieuThu.txtQUYEN_SO_K.Text);
                    arrValues.Add("MA_DTPN_K", ucPhieuThu.txtMA_DTPN_K.Text);
                    // TEN_DONVI_K is filled from the txtTENBOPHAN box, so here the control name
                    // and the column name differ.
                    arrValues.Add("TEN_DONVI_K", ucPhieuThu.txtTENBOPHAN.Text);
                    if (ucPhieuThu.dtNGAYKY.isTextNull)
                    {
                        arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        arrValues.Add("NGAY_KY", ucPhieuThu.dtNGAYKY.Date_DatabaseType);
                    }
                    break;
                // Mirrors the PhieuThu case key for key but reads ucPhieuChi, so a key added to
                // one case must be added to the other by hand.
                case typePhieu.PhieuChi:
                    arrValues.Add("HO_TEN_K", ucPhieuChi.txtHO_TEN_K.Text);
                    arrValues.Add("DIA_CHI_K", ucPhieuChi.txtDIA_CHI_K.Text);
                    arrValues.Add("CHUNGTUGOC_K", ucPhieuChi.txtCHUNGTUGOC_K.Text);
                    arrValues.Add("KEM_THEO_K", ucPhieuChi.txtKEM_THEO_K.Text);
                    arrValues.Add("QUYEN_SO_K", ucPhieuChi.txtQUYEN_SO_K.Text);
                    arrValues.Add("MA_DTPN_K", ucPhieuChi.txtMA_DTPN_K.Text);
                    arrValues.Add("TEN_DONVI_K", ucPhieuChi.txtTENBOPHAN.Text);
                    if (ucPhieuChi.dtNGAYKY.isTextNull)
                    {
                        arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        arrValues.Add("NGAY_KY", ucPhieuChi.dtNGAYKY.Date_DatabaseType);
                    }
                    break;
                case typePhieu.DutoanngansachKiemChuyenkhoan:
                    // True selects ucDutoanNganSachKiemCK_CT_Moi and false selects
                    // ucDutoanNganSachKiemChuyenKhoan. The two branches write overlapping but not
                    // identical key sets.
                    if (m_blSuDungPhieuMoi)
                    {
                        // NGANSACH gets whatever GetNganSach derives from the three radio buttons.
                        // Every case that writes NGANSACH passes the same three buttons,
                        // TrungUong, TinhThanhPho and QuanHuyen, in that order.
                        arrValues.Add("NGANSACH", GetNganSach(ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen));
                        arrValues.Add("MA_TCNKP", ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text);
                        arrValues.Add("TEN_DONVI", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text);
                        arrValues.Add("MASO_DV_SDNS", ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text);
                        arrValues.Add("MA_DIABAN_HC", ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text);
                        arrValues.Add("MA_CTMT", ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text);
                        arrValues.Add("TEN_CTMT", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text);
                        arrValues.Add("MA_KHOBAC", ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text);
                        arrValues.Add("SO_TAIKHOAN", ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_KHOBAC", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text);
                        // The box is spelled txMA_DTPN_K, not txtMA_DTPN_K; only the key string
                        // decides the column.
                        arrValues.Add("MA_DTPN_K", ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.Text);
                        arrValues.Add("TEN_DONVI_K", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text);
                        arrValues.Add("SO_TAIKHOAN_K", ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("MASO_DV_SDNS_K", ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text);
                        arrValues.Add("MA_DIABAN_HC_K", ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MA_KHOBAC_K", ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("DIA_CHI_K", ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text);
                        arrValues.Add("MA_CTMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.Text);
                        arrValues.Add("TEN_CTMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text);
                        arrValues.Add("HO_TEN_K", ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text);
                        arrValues.Add("SO_CMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text);
                        arrValues.Add("NOICAP_CMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text);
                        // This branch writes two dates, NGAYCAP_CMT_K and NGAY_KY, each with its
                        // own empty check, so one may be stored as a date while the other gets the
                        // marker.
                        if (ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.isTextNull)
                        {
                            arrValues.Add("NGAYCAP_CMT_K", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYCAP_CMT_K", ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType);
                        }
                        if (ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    else
                    {
                        // The older layout writes no HO_TEN_K, SO_CMT_K, NOICAP_CMT_K,
                        // NGAYCAP_CMT_K, DIA_CHI_K or MA_KHOBAC_K. It writes DIA_CHI_DV_K instead
                        // and takes MA_KHOBAC from txtMAKHOBAC, last in its list.
                        arrValues.Add("NGANSACH", GetNganSach(ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen));
                        arrValues.Add("MA_TCNKP", ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text);
                        // In this control the box for TEN_TCNKP is named txtTenTEN_TCNKP, not
                        // txtTEN_TCNKP as in the new layout.
                        arrValues.Add("TEN_TCNKP", ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text);
                        arrValues.Add("TEN_DONVI", ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text);
                        arrValues.Add("MASO_DV_SDNS", ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text);
                        arrValues.Add("MA_DIABAN_HC", ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text);
                        arrValues.Add("TEN_CTMT", ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text);
                        arrValues.Add("MA_CTMT", ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text);
                        arrValues.Add("SO_TAIKHOAN", ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_KHOBAC", ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text);
                        arrValues.Add("MA_DTPN_K", ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.Text);
                        arrValues.Add("TEN_DONVI_K", ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text);
                        arrValues.Add("MASO_DV_SDNS_K", ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text);
                        arrValues.Add("MA_DIABAN_HC_K", ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MA_CTMT_K", ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.Text);
                        arrValues.Add("TEN_CTMT_K", ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text);
                        arrValues.Add("DIA_CHI_DV_K", ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text);
                        arrValues.Add("SO_TAIKHOAN_K", ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("MA_KHOBAC", ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.Text);
                        if (ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    break;
                // This case has a single layout and does not test m_blSuDungPhieuMoi. It always
                // reads ucDutoanNganSachKiemLTM_Moi.
                case typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan:
                    arrValues.Add("NGANSACH", GetNganSach(ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen));
                    arrValues.Add("MA_TCNKP", ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text);
                    arrValues.Add("TEN_TCNKP", ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text);
                    arrValues.Add("TEN_DONVI", ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text);
                    arrValues.Add("MASO_DV_SDNS", ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text);
                    arrValues.Add("MA_DIABAN_HC", ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text);
                    arrValues.Add("MA_CTMT", ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text);
                    arrValues.Add("TEN_CTMT", ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text);
                    // MA_KHOBAC reads txtMAKHOBAC while MA_KHOBAC_K below reads txtMA_KHOBAC_K;
                    // the two spellings belong to different boxes.
                    arrValues.Add("MA_KHOBAC", ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.Text);
                    arrValues.Add("SO_TAIKHOAN", ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text);
                    arrValues.Add("TEN_KHOBAC", ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text);
                    arrValues.Add("MA_DTPN_K", ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.Text);
                    arrValues.Add("TEN_DONVI_K", ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text);
                    arrValues.Add("MASO_DV_SDNS_K", ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text);
                    arrValues.Add("MA_DIABAN_HC_K", ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text);
                    arrValues.Add("MA_CTMT_K", ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text);
                    arrValues.Add("TEN_CTMT_K", ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text);
                    arrValues.Add("MA_KHOBAC_K", ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text);
                    arrValues.Add("SO_TAIKHOAN_K", ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text);
                    arrValues.Add("TEN_KHOBAC_K", ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text);
                    arrValues.Add("HO_TEN_K", ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text);
                    arrValues.Add("DIA_CHI_K", ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text);
                    arrValues.Add("SO_CMT_K", ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text);
                    if (ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.isTextNull)
                    {
                        arrValues.Add("NGAYCAP_CMT_K", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        arrValues.Add("NGAYCAP_CMT_K", ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType);
                    }
                    arrValues.Add("NOICAP_CMT_K", ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text);
                    arrValues.Add("MACAPNS", ucDutoanNganSachKiemLTM_Moi.txtMACAPNS.Text);
                    // The unsuffixed MA_DTPN is filled from txMA_DTPN_K_CANHAN, while MA_DTPN_K
                    // above comes from txMA_DTPN_K, so the two boxes feed different columns.
                    arrValues.Add("MA_DTPN", ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.Text);
                    if (ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.isTextNull)
                    {
                        arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        arrValues.Add("NGAY_KY", ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Date_DatabaseType);
                    }
                    break;
                // Also has no layout flag. It reads ucDutoanNganSach and writes the unsuffixed
                // columns HO_TEN, DIA_CHI, SO_CMT, NOICAP_CMT and NGAYCAP_CMT.
                case typePhieu.DutoanNganSachKiemLinhTienMat:

                    arrValues.Add("MA_TCNKP", ucDutoanNganSach.txtMA_TCNKP.Text);
                    arrValues.Add("TEN_TCNKP", ucDutoanNganSach.txtTEN_TCNKP.Text);
                    // NGANSACH is added third here rather than first. Hashtable keeps no insertion
                    // order, so the position of an Add call has no effect on the row written.
                    arrValues.Add("NGANSACH", GetNganSach(ucDutoanNganSach.rdoNGANSACH_TrungUong, ucDutoanNganSach.rdoNGANSACH_TinhThanhPho, ucDutoanNganSach.rdoNGANSACH_QuanHuyen));
                    arrValues.Add("TEN_DONVI", ucDutoanNganSach.txtTEN_DONVI.Text);
                    arrValues.Add("MASO_DV_SDNS", ucDutoanNganSach.txtMASO_DV_SDNS.Text);
                    arrValues.Add("MA_DIABAN_HC", ucDutoanNganSach.txtMA_DIABAN_HC.Text);
                    arrValues.Add("SO_TAIKHOAN", ucDutoanNganSach.txtSO_TAIKHOAN.Text);
                    arrValues.Add("TEN_KHOBAC", ucDutoanNganSach.txtTEN_KHOBAC.Text);
                    arrValues.Add("MA_CTMT", ucDutoanNganSach.txtMA_CTMT.Text);
                    arrValues.Add("TEN_CTMT", ucDutoanNganSach.txtTEN_CTMT.Text);
                    arrValues.Add("MA_DTPN", ucDutoanNganSach.txtMA_DTPN.Text);
                    arrValues.Add("HO_TEN", ucDutoanNganSach.txtHO_TEN.Text);
                    arrValues.Add("DIA_CHI", ucDutoanNganSach.txtDIA_CHI.Text);
                    arrValues.Add("SO_CMT", ucDutoanNganSach.txtSO_CMT.Text);
                    // Inline form of the empty-date test. The marker here is
                    // NpgsqlDbType.Timestamp rather than Date. The cast to object lets ?: yield
                    // either the enum member or the date value as one result type.
                    arrValues.Add("NGAYCAP_CMT", (ucDutoanNganSach.txtNGAYCAP_CMT.isTextNull ? (object)NpgsqlTypes.NpgsqlDbType.Timestamp : ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType));
                    arrValues.Add("NOICAP_CMT", ucDutoanNganSach.txtNOICAP_CMT.Text);
                    arrValues.Add("MA_KHOBAC", ucDutoanNganSach.txtMAKHOBAC.Text);
                    if (ucDutoanNganSach.dtNGAYKY.isTextNull)
                    {
                        arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        arrValues.Add("NGAY_KY", ucDutoanNganSach.dtNGAYKY.Date_DatabaseType);
                    }
                    break;
                case typePhieu.Rutvondautu:
                    // Only the new layout is handled. With m_blSuDungPhieuMoi false, no form keys
                    // are added, so an insert writes just MA_CTU and MA_LOAI_CTU and an update is
                    // given an empty table.
                    if (m_blSuDungPhieuMoi)
                    {
                        arrValues.Add("TAIVANBANSO", ucGiayRutVonDauTu.txtTAIVANBANSO.Text);
                        arrValues.Add("CHUDAUTU", ucGiayRutVonDauTu.txtCHUDAUTU.Text);
                        arrValues.Add("DIA_CHI_DV", ucGiayRutVonDauTu.txtDIA_CHI_DV.Text);
                        arrValues.Add("HO_TEN", ucGiayRutVonDauTu.txtHO_TEN.Text);
                        arrValues.Add("KEHOACHNAM", ucGiayRutVonDauTu.txtKEHOACHNAM.Text);
                        arrValues.Add("MA_CTMT_K", ucGiayRutVonDauTu.txtMA_CTMT_K.Text);
                        arrValues.Add("MA_DAN", ucGiayRutVonDauTu.txtMA_DAN.Text);
                        arrValues.Add("MA_DIABAN_HC_K", ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MA_DTPN", ucGiayRutVonDauTu.txtMA_DTPN.Text);
                        arrValues.Add("MA_TCNKP", ucGiayRutVonDauTu.txtMA_TCNKP.Text);
                        arrValues.Add("MACAPNS", ucGiayRutVonDauTu.txtMACAPNS.Text);
                        arrValues.Add("MASO_DV_SDNS", ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text);
                        arrValues.Add("MASO_DV_SDNS_K", ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text);
                        // NGAYHOPDONG, NGAYCAP_CMT and NGAY_KY are each checked separately, so any
                        // subset of them can carry the empty marker.
                        if (ucGiayRutVonDauTu.txtNGAYHOPDONG.isTextNull)
                        {
                            arrValues.Add("NGAYHOPDONG", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYHOPDONG", ucGiayRutVonDauTu.txtNGAYHOPDONG.Date_DatabaseType);
                        }
                        arrValues.Add("NOICAP_CMT", ucGiayRutVonDauTu.txtNOICAP_CMT.Text);
                        arrValues.Add("SO_CMT", ucGiayRutVonDauTu.txtSO_CMT.Text);
                        arrValues.Add("SO_TAIKHOAN", ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text);
                        arrValues.Add("SO_TAIKHOAN_K", ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_CTMT_K", ucGiayRutVonDauTu.txtTEN_CTMT_K.Text);
                        arrValues.Add("TEN_DONVI", ucGiayRutVonDauTu.txtTEN_DONVI.Text);
                        arrValues.Add("TEN_KHOBAC", ucGiayRutVonDauTu.txtTEN_KHOBAC.Text);
                        arrValues.Add("TEN_KHOBAC_K", ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("TEN_TCNKP", ucGiayRutVonDauTu.txtTEN_TCNKP.Text);
                        arrValues.Add("TENDUAN", ucGiayRutVonDauTu.txtTENDUAN.Text);
                        // Here MA_DTPN_K comes from txMA_DTPN_K_CANHAN, whereas the
                        // LinhTienMatMauChuyenKhoan case sends a box of that name to MA_DTPN.
                        arrValues.Add("MA_DTPN_K", ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.Text);
                        if (ucGiayRutVonDauTu.dtNGAYCAP_CMT.isTextNull)
                        {
                            arrValues.Add("NGAYCAP_CMT", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYCAP_CMT", ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType);
                        }
                        if (ucGiayRutVonDauTu.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucGiayRutVonDauTu.dtNGAYKY.Date_DatabaseType);
                        }

                    }
                    // When the flag is false, control reaches this break with arrValues still
                    // empty.
                    break;
                case typePhieu.UyNhiemChi:
                    // Only the ucUyNhiemChi2008 branch writes DIA_CHI_DV, MASO_DV_SDNS_K and
                    // NGAY_KY. The other keys are common to both layouts.
                    if (m_blSuDungPhieuMoi)
                    {
                        arrValues.Add("TEN_DONVI", ucUyNhiemChi2008.txtTEN_DONVI.Text);
                        arrValues.Add("DIA_CHI_DV", ucUyNhiemChi2008.txtDIA_CHI_DV.Text);
                        arrValues.Add("MASO_DV_SDNS", ucUyNhiemChi2008.txtMASO_DV_SDNS.Text);
                        arrValues.Add("SO_TAIKHOAN", ucUyNhiemChi2008.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_KHOBAC", ucUyNhiemChi2008.txtTEN_KHOBAC.Text);
                        arrValues.Add("MA_DTPN_K", ucUyNhiemChi2008.txtMA_DTPN_K.Text);
                        arrValues.Add("TEN_DONVI_K", ucUyNhiemChi2008.txtTEN_DONVI_K.Text);
                        arrValues.Add("DIA_CHI_DV_K", ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text);
                        arrValues.Add("MASO_DV_SDNS_K", ucUyNhiemChi2008.txtMASO_DV_SDNS_K.Text);
                        arrValues.Add("SO_TAIKHOAN_K", ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("MA_KHOBAC", ucUyNhiemChi2008.txtMAKHOBAC.Text);
                        if (ucUyNhiemChi2008.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    else
                    {
                        // In the old layout this box is named xtMASO_DV_SDNS. No date is collected
                        // in this branch, so NGAY_KY is absent from the table on both insert and
                        // update.
                        arrValues.Add("MASO_DV_SDNS", ucUyNhiemChi.xtMASO_DV_SDNS.Text);
                        arrValues.Add("TEN_DONVI", ucUyNhiemChi.txtTEN_DONVI.Text);
                        arrValues.Add("SO_TAIKHOAN", ucUyNhiemChi.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_KHOBAC", ucUyNhiemChi.txtTEN_KHOBAC.Text);
                        arrValues.Add("MA_DTPN_K", ucUyNhiemChi.txtMA_DTPN_K.Text);
                        arrValues.Add("TEN_DONVI_K", ucUyNhiemChi.txtTEN_DONVI_K.Text);
                        arrValues.Add("DIA_CHI_DV_K", ucUyNhiemChi.txtDIA_CHI_DV_K.Text);
                        arrValues.Add("SO_TAIKHOAN_K", ucUyNhiemChi.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", ucUyNhiemChi.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("MA_KHOBAC", ucUyNhiemChi.txtMAKHOBAC.Text);
                    }
                    break;
                // No layout flag; ucRutTienMat is always used.
                case typePhieu.RutTienMat:

                    arrValues.Add("TEN_DONVI", ucRutTienMat.txtTEN_DONVI.Text);
                    arrValues.Add("MASO_DV_SDNS", ucRutTienMat.txtMASO_DV_SDNS.Text);
                    arrValues.Add("MA_DIABAN_HC", ucRutTienMat.txtMA_DIABAN_HC.Text);
                    arrValues.Add("SO_TAIKHOAN", ucRutTienMat.txtSO_TAIKHOAN.Text);
                    arrValues.Add("TEN_KHOBAC", ucRutTienMat.txtTEN_KHOBAC.Text);
                    arrValues.Add("MA_CTMT", ucRutTienMat.txtMA_CTMT.Text);
                    arrValues.Add("TEN_CTMT", ucRutTienMat.txtTEN_CTMT.Text);
                    arrValues.Add("MA_KHOBAC", ucRutTienMat.txtMAKHOBAC.Text);
                    arrValues.Add("MA_DTPN_K", ucRutTienMat.txtMA_DTPN_K.Text);
                    arrValues.Add("HO_TEN_K", ucRutTienMat.txtHO_TEN_K.Text);
                    arrValues.Add("DIA_CHI_K", ucRutTienMat.txtDIA_CHI_K.Text);
                    arrValues.Add("SO_CMT_K", ucRutTienMat.txtSO_CMT_K.Text);
                    // As with NGAYCAP_CMT in the DutoanNganSachKiemLinhTienMat case, an empty date
                    // here is marked as Timestamp, not Date, and the object cast again gives ?: a
                    // common result type.
                    arrValues.Add("NGAYCAP_CMT_K", (ucRutTienMat.dtNGAYCAP_CMT_K.isTextNull ? (object)NpgsqlTypes.NpgsqlDbType.Timestamp : ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType));
                    arrValues.Add("NOICAP_CMT_K", ucRutTienMat.txtNOICAP_CMT_K.Text);
                    // DIA_CHI_DV and DIA_CHI_K are both written in this case, from separate boxes.
                    arrValues.Add("DIA_CHI_DV", ucRutTienMat.txtDIA_CHI_DV.Text);
                    if (ucRutTienMat.dtNGAYKY.isTextNull)
                    {
                        arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                    }
                    else
                    {
                        arrValues.Add("NGAY_KY", ucRutTienMat.dtNGAYKY.Date_DatabaseType);
                    }
                    break;
                case typePhieu.GiayNopTraKinhPhiBangTienMat:
                    // The new layout writes NOPTRAKINHPHI, TKNOPTRA, DIA_CHI and MACAPNS. The old
                    // layout writes CHUNGTUGOC and NGANSACH instead, and both write the remaining
                    // unit, account and fund keys.
                    if (m_blSuDungPhieuMoi)
                    {
                        // NOPTRAKINHPHI is filled from a box named txtCHUNGTUGOC, so in this
                        // layout that box does not feed the CHUNGTUGOC column.
                        arrValues.Add("NOPTRAKINHPHI", ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text);
                        arrValues.Add("DIA_CHI", ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text);
                        arrValues.Add("MA_CTMT", ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text);
                        arrValues.Add("MA_DIABAN_HC", ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text);
                        arrValues.Add("MA_KHOBAC", ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.Text);
                        arrValues.Add("MACAPNS", ucGiayNopTraKPBangTM_Moi.txtMACAPNS.Text);
                        arrValues.Add("MASO_DV_SDNS", ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text);
                        arrValues.Add("SO_TAIKHOAN", ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_CTMT", ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text);
                        arrValues.Add("TEN_DONVI", ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text);
                        arrValues.Add("TEN_KHOBAC", ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text);
                        arrValues.Add("TKNOPTRA", ucGiayNopTraKPBangTM_Moi.txtTKNOPTRA.Text);
                        arrValues.Add("MA_TCNKP", ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text);
                        if (ucGiayNopTraKPBangTM_Moi.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    else
                    {
                        arrValues.Add("TEN_DONVI", ucGiayNopTraKPBangTM.txtTEN_DONVI.Text);
                        arrValues.Add("MA_CTMT", ucGiayNopTraKPBangTM.txtMA_CTMT.Text);
                        arrValues.Add("MA_DIABAN_HC", ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text);
                        arrValues.Add("MASO_DV_SDNS", ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text);
                        arrValues.Add("TEN_KHOBAC", ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text);
                        arrValues.Add("SO_TAIKHOAN", ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_CTMT", ucGiayNopTraKPBangTM.txtTEN_CTMT.Text);
                        arrValues.Add("CHUNGTUGOC", ucGiayNopTraKPBangTM.txtCHUNGTUGOC.Text);
                        arrValues.Add("NGANSACH", GetNganSach(ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong, ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho, ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen));
                        arrValues.Add("MA_TCNKP", ucGiayNopTraKPBangTM.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text);
                        arrValues.Add("MA_KHOBAC", ucGiayNopTraKPBangTM.txtMAKHOBAC.Text);
                        if (ucGiayNopTraKPBangTM.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucGiayNopTraKPBangTM.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    break;
                case typePhieu.GiayNopTraKinhPhiBangChuyenKhoan:
                    // The new layout writes DIA_CHI but none of TEN_KHOBAC, NGANSACH, MA_TCNKP,
                    // TEN_TCNKP, SO_TAIKHOAN_K, TEN_KHOBAC_K or MA_KHOBAC_K. The old layout writes
                    // all of those and no DIA_CHI.
                    if (m_blSuDungPhieuMoi)
                    {
                        arrValues.Add("TEN_DONVI", ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text);
                        arrValues.Add("MA_CTMT", ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text);
                        arrValues.Add("MA_DIABAN_HC", ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text);
                        arrValues.Add("MASO_DV_SDNS", ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text);
                        arrValues.Add("MA_KHOBAC", ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text);
                        arrValues.Add("SO_TAIKHOAN", ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_CTMT", ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text);
                        arrValues.Add("CHUNGTUGOC", ucGiayNopTraKPBangCK_Moi.txtCHUNGTUGOC.Text);
                        arrValues.Add("DIA_CHI", ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text);
                        if (ucGiayNopTraKPBangCK_Moi.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    else
                    {
                        arrValues.Add("TEN_DONVI", ucGiayNopTraKPBangCK.txtTEN_DONVI.Text);
                        arrValues.Add("MA_CTMT", ucGiayNopTraKPBangCK.txtMA_CTMT.Text);
                        arrValues.Add("MA_DIABAN_HC", ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text);
                        arrValues.Add("MASO_DV_SDNS", ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text);
                        arrValues.Add("TEN_KHOBAC", ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text);
                        arrValues.Add("SO_TAIKHOAN", ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text);
                        arrValues.Add("TEN_CTMT", ucGiayNopTraKPBangCK.txtTEN_CTMT.Text);
                        arrValues.Add("CHUNGTUGOC", ucGiayNopTraKPBangCK.txtCHUNGTUGOC.Text);
                        arrValues.Add("NGANSACH", GetNganSach(ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong, ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho, ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen));
                        arrValues.Add("MA_TCNKP", ucGiayNopTraKPBangCK.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text);
                        arrValues.Add("SO_TAIKHOAN_K", ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("MA_KHOBAC", ucGiayNopTraKPBangCK.txtMAKHOBAC.Text);
                        // MA_KHOBAC_K takes its text from txtMAKHOBACCHINS, the one box in this
                        // branch whose name does not follow its key.
                        arrValues.Add("MA_KHOBAC_K", ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.Text);
                        if (ucGiayNopTraKPBangCK.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", ucGiayNopTraKPBangCK.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    break;
                case typePhieu.GiayNopTraVDTBangTienMat:
                    // The new layout reads m_ucNopTraVDT and the old one m_ucNopTraVDTBangTM. Only
                    // the new one writes HO_TEN_K, MA_DTPN_K, MACAPNS, SO_CMT_K, NOICAP_CMT and
                    // NGAYCAP_CMT.
                    if (m_blSuDungPhieuMoi)
                    {
                        arrValues.Add("CHUDAUTU", m_ucNopTraVDT.txtCHUDAUTU.Text);
                        // HO_TEN_K and SO_CMT_K take their text from txtHO_TEN and txtSO_CMT,
                        // while NOICAP_CMT and NGAYCAP_CMT are written without the suffix. This
                        // layout therefore mixes suffixed and unsuffixed columns for related
                        // boxes.
                        arrValues.Add("HO_TEN_K", m_ucNopTraVDT.txtHO_TEN.Text);
                        arrValues.Add("KEHOACHNAM", m_ucNopTraVDT.txtKEHOACHNAM.Text);
                        arrValues.Add("MA_CTMT_K", m_ucNopTraVDT.txtMA_CTMT_K.Text);
                        arrValues.Add("MA_DAN", m_ucNopTraVDT.txtMA_DAN.Text);
                        arrValues.Add("MA_DIABAN_HC_K", m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MA_DTPN_K", m_ucNopTraVDT.txtMA_DTPN_K.Text);
                        arrValues.Add("MACAPNS", m_ucNopTraVDT.txtMACAPNS.Text);
                        arrValues.Add("MASO_DV_SDNS_K", m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text);
                        arrValues.Add("NOICAP_CMT", m_ucNopTraVDT.txtNOICAP_CMT.Text);
                        arrValues.Add("SO_CMT_K", m_ucNopTraVDT.txtSO_CMT.Text);
                        arrValues.Add("SO_TAIKHOAN_K", m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TAIVANBANSO", m_ucNopTraVDT.txtTAIVANBANSO.Text);
                        arrValues.Add("TEN_CTMT_K", m_ucNopTraVDT.txtTEN_CTMT_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", m_ucNopTraVDT.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("TENDUAN", m_ucNopTraVDT.txtTENDUAN.Text);
                        arrValues.Add("THEOYEUCAUCUA", m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text);
                        if (m_ucNopTraVDT.dtNGAYCAP_CMT.isTextNull)
                        {
                            arrValues.Add("NGAYCAP_CMT", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYCAP_CMT", m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType);
                        }
                        arrValues.Add("MA_TCNKP", m_ucNopTraVDT.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", m_ucNopTraVDT.txtTEN_TCNKP.Text);
                        if (m_ucNopTraVDT.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", m_ucNopTraVDT.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    else
                    {
                        arrValues.Add("CHUDAUTU", m_ucNopTraVDTBangTM.txtCHUDAUTU.Text);
                        arrValues.Add("KEHOACHNAM", m_ucNopTraVDTBangTM.txtKEHOACHNAM.Text);
                        arrValues.Add("MA_CTMT_K", m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text);
                        arrValues.Add("MA_DAN", m_ucNopTraVDTBangTM.txtMA_DAN.Text);
                        arrValues.Add("MA_DIABAN_HC_K", m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MASO_DV_SDNS_K", m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text);
                        arrValues.Add("SO_TAIKHOAN_K", m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TAIVANBANSO", m_ucNopTraVDTBangTM.txtTAIVANBANSO.Text);
                        arrValues.Add("TEN_CTMT_K", m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("TENDUAN", m_ucNopTraVDTBangTM.txtTENDUAN.Text);
                        arrValues.Add("THEOYEUCAUCUA", m_ucNopTraVDTBangTM.txtTHEOYEUCAUCUA.Text);
                        arrValues.Add("MA_TCNKP", m_ucNopTraVDTBangTM.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text);
                        if (m_ucNopTraVDTBangTM.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", m_ucNopTraVDTBangTM.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    break;
                case typePhieu.GiayNopTraVDTBangChuyenKhoan:
                    // Handled only when m_blSuDungPhieuMoi is false, the reverse of Rutvondautu.
                    // With the flag true this kind adds no form keys.
                    if (!m_blSuDungPhieuMoi)
                    {
                        arrValues.Add("CHUDAUTU", m_ucNopTraVDTBangCK.txtCHUDAUTU.Text);
                        arrValues.Add("KEHOACHNAM", m_ucNopTraVDTBangCK.txtKEHOACHNAM.Text);
                        arrValues.Add("MA_CTMT_K", m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text);
                        arrValues.Add("MA_DAN", m_ucNopTraVDTBangCK.txtMA_DAN.Text);
                        arrValues.Add("MA_DIABAN_HC_K", m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MASO_DV_SDNS_K", m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text);
                        arrValues.Add("SO_TAIKHOAN_K", m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TAIVANBANSO", m_ucNopTraVDTBangCK.txtTAIVANBANSO.Text);
                        arrValues.Add("TEN_CTMT_K", m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("TENDUAN", m_ucNopTraVDTBangCK.txtTENDUAN.Text);
                        arrValues.Add("THEOYEUCAUCUA", m_ucNopTraVDTBangCK.txtTHEOYEUCAUCUA.Text);
                        arrValues.Add("MA_TCNKP", m_ucNopTraVDTBangCK.txtMA_TCNKP.Text);
                        arrValues.Add("TEN_TCNKP", m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text);
                        if (m_ucNopTraVDTBangCK.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", m_ucNopTraVDTBangCK.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    // When the flag is true, control reaches this break with arrValues still
                    // empty.
                    break;
                case typePhieu.RutvondautuTM:
                    // Like the case above, only the old layout is handled, here through
                    // m_ucRVDT_TM.
                    if (!m_blSuDungPhieuMoi)
                    {
                        // TAIVANBANSO is read from txtCanCuHDSo, and NGAYCANCUTAMUNG below from
                        // txtNgayCANCU; both keys differ from their control names.
                        arrValues.Add("TAIVANBANSO", m_ucRVDT_TM.txtCanCuHDSo.Text);
                        arrValues.Add("CHUDAUTU", m_ucRVDT_TM.txtCHUDAUTU.Text);
                        arrValues.Add("MA_CTMT_K", m_ucRVDT_TM.txtMA_CTMT_K.Text);
                        arrValues.Add("MA_DAN", m_ucRVDT_TM.txtMA_DAN.Text);
                        arrValues.Add("MA_DIABAN_HC_K", m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MA_DTPN", m_ucRVDT_TM.txtMA_DTPN.Text);
                        arrValues.Add("MA_TCNKP", m_ucRVDT_TM.txtMA_TCNKP.Text);
                        arrValues.Add("MASO_DV_SDNS_K", m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text);
                        if (m_ucRVDT_TM.txtNgayCANCU.isTextNull)
                        {
                            arrValues.Add("NGAYCANCUTAMUNG", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYCANCUTAMUNG", m_ucRVDT_TM.txtNgayCANCU.Date_DatabaseType);
                        }
                        arrValues.Add("SO_TAIKHOAN_K", m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_CTMT_K", m_ucRVDT_TM.txtTEN_CTMT_K.Text);
                        arrValues.Add("TEN_KHOBAC_K", m_ucRVDT_TM.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("TEN_TCNKP", m_ucRVDT_TM.txtTEN_TCNKP.Text);
                        arrValues.Add("TENDUAN", m_ucRVDT_TM.txtTENDUAN.Text);
                        arrValues.Add("THUOCNGUONVONDAUTU", m_ucRVDT_TM.txtThuocNVDT.Text);
                        // KEHOACHNAM takes the Text of the dtNGAYKEHOACH control rather than its
                        // Date_DatabaseType, so it is stored as text with no empty-date marker.
                        arrValues.Add("KEHOACHNAM", m_ucRVDT_TM.dtNGAYKEHOACH.Text);
                        arrValues.Add("HO_TEN", m_ucRVDT_TM.txtHO_TEN.Text);
                        arrValues.Add("NOICAP_CMT", m_ucRVDT_TM.txtNOICAP_CMT.Text);
                        arrValues.Add("SO_CMT", m_ucRVDT_TM.txtSO_CMT.Text);
                        if (m_ucRVDT_TM.dtNGAYCAP_CMT.isTextNull)
                        {
                            arrValues.Add("NGAYCAP_CMT", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYCAP_CMT", m_ucRVDT_TM.dtNGAYCAP_CMT.Date_DatabaseType);
                        }
                        if (m_ucRVDT_TM.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", m_ucRVDT_TM.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    break;
                case typePhieu.RutvondautuCK:
                    // Only the old layout, via m_ucRVDT_CK. It shares most keys with RutvondautuTM
                    // but adds DIA_CHI_DV, SO_TAIKHOAN, TEN_DONVI and TEN_KHOBAC, and has no
                    // HO_TEN, SO_CMT, NOICAP_CMT or NGAYCAP_CMT.
                    if (!m_blSuDungPhieuMoi)
                    {
                        arrValues.Add("TAIVANBANSO", m_ucRVDT_CK.txtCanCuHDSo.Text);
                        arrValues.Add("CHUDAUTU", m_ucRVDT_CK.txtCHUDAUTU.Text);
                        arrValues.Add("DIA_CHI_DV", m_ucRVDT_CK.txtDIA_CHI_DV.Text);
                        arrValues.Add("MA_CTMT_K", m_ucRVDT_CK.txtMA_CTMT_K.Text);
                        arrValues.Add("MA_DAN", m_ucRVDT_CK.txtMA_DAN.Text);
                        arrValues.Add("MA_DIABAN_HC_K", m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text);
                        arrValues.Add("MA_DTPN", m_ucRVDT_CK.txtMA_DTPN.Text);
                        arrValues.Add("MA_TCNKP", m_ucRVDT_CK.txtMA_TCNKP.Text);
                        arrValues.Add("MASO_DV_SDNS_K", m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text);
                        if (m_ucRVDT_CK.txtNgayCANCU.isTextNull)
                        {
                            arrValues.Add("NGAYCANCUTAMUNG", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAYCANCUTAMUNG", m_ucRVDT_CK.txtNgayCANCU.Date_DatabaseType);
                        }
                        arrValues.Add("SO_TAIKHOAN", m_ucRVDT_CK.txtSO_TAIKHOAN.Text);
                        arrValues.Add("SO_TAIKHOAN_K", m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text);
                        arrValues.Add("TEN_CTMT_K", m_ucRVDT_CK.txtTEN_CTMT_K.Text);
                        arrValues.Add("TEN_DONVI", m_ucRVDT_CK.txtTEN_DONVI.Text);
                        arrValues.Add("TEN_KHOBAC", m_ucRVDT_CK.txtTEN_KHOBAC.Text);
                        arrValues.Add("TEN_KHOBAC_K", m_ucRVDT_CK.txtTEN_KHOBAC_K.Text);
                        arrValues.Add("TEN_TCNKP", m_ucRVDT_CK.txtTEN_TCNKP.Text);
                        arrValues.Add("TENDUAN", m_ucRVDT_CK.txtTENDUAN.Text);
                        arrValues.Add("THUOCNGUONVONDAUTU", m_ucRVDT_CK.txtThuocNVDT.Text);
                        // As in RutvondautuTM, KEHOACHNAM stores whatever Text dtNGAYKEHOACH
                        // holds, not a date value or marker.
                        arrValues.Add("KEHOACHNAM", m_ucRVDT_CK.dtNGAYKEHOACH.Text);
                        if (m_ucRVDT_CK.dtNGAYKY.isTextNull)
                        {
                            arrValues.Add("NGAY_KY", NpgsqlTypes.NpgsqlDbType.Date);
                        }
                        else
                        {
                            arrValues.Add("NGAY_KY", m_ucRVDT_CK.dtNGAYKY.Date_DatabaseType);
                        }
                    }
                    break;
                // No layout flag and no date field: four keys come from m_BangkeChungTu.
                case typePhieu.BangkeChungTu:
                    arrValues.Add("MA_CTMT", m_BangkeChungTu.txtMACTMT_BK.Text);
                    arrValues.Add("TEN_CTMT", m_BangkeChungTu.txtTENCTMT_BK.Text);
                    // MA_TCNKP and TEN_TCNKP are read from the txtMANVON_BK and txtTENNVON_BK
                    // boxes.
                    arrValues.Add("MA_TCNKP", m_BangkeChungTu.txtMANVON_BK.Text);
                    arrValues.Add("TEN_TCNKP", m_BangkeChungTu.txtTENNVON_BK.Text);
                    break;
            }
            // Only the database step is guarded. An exception from the switch above, such as a
            // repeated key, propagates to the caller instead of becoming false.
            try
            {
                // A null or empty dtCTKT selects insert. Any row at all, even one, selects update,
                // and the row count is not otherwise used.
                if (dtCTKT == null || dtCTKT.Rows.Count == 0)
                {                    
                    // The key columns are added only on insert. On update they appear solely in
                    // the filter below, so they are not among the values passed to Update.
                    arrValues.Add("MA_CTU", frmCNCT_KT.CTKT_ID.ToString());
                    // Both key values are passed as strings, and the update filter compares the
                    // same two columns against quoted string literals.
                    arrValues.Add("MA_LOAI_CTU", m_MaPhieu.ToString());
                    // The result of Insert is returned as is. The table name CTKT_BX also appears
                    // in the Update call, so a rename must change both.
                    return m_updateData.Insert("CTKT_BX", arrValues);
                }
                else
                {
                    // The filter is built by concatenation: each id is turned to text, every
                    // single quote in it is doubled, and the result is wrapped in single quotes.
                    // The double-quoted column names keep their upper case in PostgreSQL. With
                    // CTKT_ID 42 and m_MaPhieu 7, the clause reads "MA_CTU" = '42' AND
                    // "MA_LOAI_CTU" ='7', and an id text of a'b becomes 'a''b'.
                    return m_updateData.Update("CTKT_BX", arrValues, "\"MA_CTU\" = '" + frmCNCT_KT.CTKT_ID.ToString().Replace("'", "''") + "' AND \"MA_LOAI_CTU\" ='" + m_MaPhieu.ToString().Replace("'", "''") + "'");
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the try, from building the filter or from Insert or
                // Update, is reduced to its message on the console.
                Console.WriteLine(ex.Message);
                // A false here cannot be told apart from a false returned by Insert or Update
                // themselves.
                return false;
            }
        }
    }
    #endregion
}
