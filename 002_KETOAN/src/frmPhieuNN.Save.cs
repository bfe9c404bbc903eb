/*
 * Copies the fields of whichever entry control matches m_typePhieu into a Hashtable keyed by
 * CTKT_BX column names, then writes that table through m_updateData. When dtCTKT has no rows it
 * inserts a new CTKT_BX row tagged with m_PR_KEY and m_MaPhieu; otherwise it updates the row
 * matching that pair. On the insert path, an SO_CTGS entry is also copied to SO_CTU_CUOI in the
 * LOAIPHIEU_NN row whose MA_PHIEU equals the code the switch chose. For several types
 * m_blSuDungPhieuMoi decides which control is read, or whether any field is read at all. The form
 * controls, dtCTKT, m_PR_KEY and m_MaPhieu must be set before the call.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Util;
using Npgsql;
using NpgsqlTypes;
using IFS2008_DataAccess;

namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// The result is the bool returned by m_updateData.Insert or m_updateData.Update, or false
        /// when the write block throws. The switch that fills the Hashtable sits outside the try.
        /// Hashtable.Add throws ArgumentException on a repeated key, so if an edit makes a case add
        /// the same key twice, the exception leaves this method instead of becoming a false result.
        /// Within each case every key must appear only once.
        /// </summary>
        private bool CTKT_CapNhat()
        {           
            // Keys are the CTKT_BX column names spelled exactly, because the default Hashtable
            // comparer is case-sensitive and MA_CTU and MA_LOAI_CTU are added by name further
            // down. Values are mostly the raw Text of the controls, so an empty text box stores an
            // empty string, not a null.
            System.Collections.Hashtable col = new System.Collections.Hashtable();
            // iCurrentMA_PHIEU is a field, not a local, so it is reset here. A type that never
            // assigns it, such as BangkeChungTu or any value the switch has no case for, then
            // leaves -1 instead of the code from an earlier save on this form.
            iCurrentMA_PHIEU=-1;
            // The switch has no default branch. An m_typePhieu value with no case leaves col empty
            // and the code at -1. The write block still runs, so the insert path writes a row that
            // holds only the two key entries.
            switch(m_typePhieu)
            {            
                // Phiếu kế toán
                          case (typePhieu.PhieuKeToan):
                              // This case reads ucPhieuKeToan and uses the plain keys without the
                              // _K suffix. It is the only case that stores MA_DTPN from a control
                              // of the same name beside HO_TEN, DIA_CHI, CHUNGTUGOC and KEM_THEO.
                              col.Add("HO_TEN", ucPhieuKeToan.txtHO_TEN.Text);
                              col.Add("DIA_CHI", ucPhieuKeToan.txtDIA_CHI.Text);
                              col.Add("CHUNGTUGOC", ucPhieuKeToan.txtCHUNGTUGOC.Text);
                              col.Add("KEM_THEO", ucPhieuKeToan.txtKEM_THEO.Text);
                              col.Add("MA_DTPN", ucPhieuKeToan.txtMA_DTPN.Text);
                              // When the date control reports isTextNull, the boxed
                              // NpgsqlDbType.Date enum member is stored as the value instead of a
                              // date; otherwise Date_DatabaseType is stored. Most date fields
                              // below repeat this test, some with NpgsqlDbType.Timestamp, and the
                              // ones that skip it are noted where they occur.
                              if (ucPhieuKeToan.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucPhieuKeToan.dtNGAYKY.Date_DatabaseType);
                              // This case adds no SO_CTGS key, so code 5 never reaches the
                              // LOAIPHIEU_NN update on insert. It only keeps iCurrentMA_PHIEU in
                              // step with the chosen type.
                              iCurrentMA_PHIEU = 5;
                              break;
                // Phiếu thu
                          case (typePhieu.PhieuThu):
                              // The receipt keys carry the _K suffix. TEN_DONVI_K is read from
                              // txtTENBOPHAN, not from a control named after the key, so renaming
                              // either side must keep this pairing. MA_CTMT and TEN_CTMT are added
                              // without the suffix.
                              col.Add("HO_TEN_K", ucPhieuThu.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucPhieuThu.txtDIA_CHI_K.Text);
                              col.Add("CHUNGTUGOC_K", ucPhieuThu.txtCHUNGTUGOC_K.Text);
                              col.Add("KEM_THEO_K", ucPhieuThu.txtKEM_THEO_K.Text);
                              col.Add("QUYEN_SO_K", ucPhieuThu.txtQUYEN_SO_K.Text);
                              col.Add("MA_DTPN_K", ucPhieuThu.txtMA_DTPN_K.Text);
                              col.Add("TEN_DONVI_K", ucPhieuThu.txtTENBOPHAN.Text);
                              col.Add("MA_CTMT", ucPhieuThu.txtMA_CTMT.Text);
                              col.Add("TEN_CTMT", ucPhieuThu.txtTEN_CTMT.Text);
                              // Only NGAY_KY is date-typed in this case; every other entry is the
                              // plain Text of its box.
                              if (ucPhieuThu.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucPhieuThu.dtNGAYKY.Date_DatabaseType);
                              // Code 1. With no SO_CTGS key in this case, the value is set but the
                              // LOAIPHIEU_NN update skips it.
                              iCurrentMA_PHIEU = 1;
                              break;
                // Biên lai thu
                          case (typePhieu.BienLaiThu):
                              // This case uses a smaller set of the receipt keys read from
                              // ucBienLaiThu. It has no CHUNGTUGOC_K, KEM_THEO_K, MA_CTMT or
                              // TEN_CTMT, so on the update path those columns are not part of col.
                              col.Add("HO_TEN_K", ucBienLaiThu.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucBienLaiThu.txtDIA_CHI_K.Text);

                              col.Add("QUYEN_SO_K", ucBienLaiThu.txtQUYEN_SO_K.Text);
                              col.Add("MA_DTPN_K", ucBienLaiThu.txtMA_DTPN_K.Text);
                              // As in the PhieuThu case, the TEN_DONVI_K value comes from
                              // txtTENBOPHAN.
                              col.Add("TEN_DONVI_K", ucBienLaiThu.txtTENBOPHAN.Text);
                              if (ucBienLaiThu.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucBienLaiThu.dtNGAYKY.Date_DatabaseType);
                              // Code 17. No SO_CTGS is added here either.
                              iCurrentMA_PHIEU = 17;
                              break;
                // Biên lai thu phí lệ phí
                          case (typePhieu.BienLaiThuPhiLePhi):
                              // The key set matches BienLaiThu's plus HINHTHUCTT, taken from
                              // txtHinhthucTT on ucBienLaiThuPhiLePhi.
                              col.Add("HO_TEN_K", ucBienLaiThuPhiLePhi.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucBienLaiThuPhiLePhi.txtDIA_CHI_K.Text);
                              col.Add("QUYEN_SO_K", ucBienLaiThuPhiLePhi.txtQUYEN_SO_K.Text);
                              col.Add("MA_DTPN_K", ucBienLaiThuPhiLePhi.txtMA_DTPN_K.Text);
                              col.Add("TEN_DONVI_K", ucBienLaiThuPhiLePhi.txtTENBOPHAN.Text);
                              col.Add("HINHTHUCTT", ucBienLaiThuPhiLePhi.txtHinhthucTT.Text);
                              if (ucBienLaiThuPhiLePhi.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucBienLaiThuPhiLePhi.dtNGAYKY.Date_DatabaseType);
                              // Code 18 is shared with the CamketchiNSNN case. Of the two, only
                              // CamketchiNSNN's branch with m_blSuDungPhieuMoi true adds SO_CTGS,
                              // so only that path changes SO_CTU_CUOI on the MA_PHIEU 18 row.
                              iCurrentMA_PHIEU = 18;
                              break;
                // Phiếu chi
                          case (typePhieu.PhieuChi):
                              // The key set is the same as PhieuThu's, read from ucPhieuChi.
                              // TEN_DONVI_K again comes from txtTENBOPHAN.
                              col.Add("HO_TEN_K", ucPhieuChi.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucPhieuChi.txtDIA_CHI_K.Text);
                              col.Add("CHUNGTUGOC_K", ucPhieuChi.txtCHUNGTUGOC_K.Text);
                              col.Add("KEM_THEO_K", ucPhieuChi.txtKEM_THEO_K.Text);
                              col.Add("QUYEN_SO_K", ucPhieuChi.txtQUYEN_SO_K.Text);
                              col.Add("MA_DTPN_K", ucPhieuChi.txtMA_DTPN_K.Text);
                              col.Add("TEN_DONVI_K", ucPhieuChi.txtTENBOPHAN.Text);
                              col.Add("MA_CTMT", ucPhieuChi.txtMA_CTMT.Text);
                              col.Add("TEN_CTMT", ucPhieuChi.txtTEN_CTMT.Text);
                              if (ucPhieuChi.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucPhieuChi.dtNGAYKY.Date_DatabaseType);
                              // Code 2. No SO_CTGS key, so the LOAIPHIEU_NN update is not reached
                              // for this type.
                              iCurrentMA_PHIEU = 2;
                              break;
                // Dự toán NSNN kiêm chuyển khoản
                          case (typePhieu.DutoanngansachKiemChuyenkhoan):
                              // m_blSuDungPhieuMoi picks the control:
                              // ucDutoanNganSachKiemCK_CT_Moi when true,
                              // ucDutoanNganSachKiemChuyenKhoan when false. The two branches write
                              // different key sets under the same code 3, and neither adds
                              // SO_CTGS.
                              if (m_blSuDungPhieuMoi)
                              {
                                  // NGANSACH holds whatever GetNganSach returns for the three
                                  // radio buttons of the chosen control; the other two Dutoan
                                  // cases and the older nộp-trả controls call it the same way.
                                  col.Add("NGANSACH", GetNganSach(ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemCK_CT_Moi.rdoNGANSACH_QuanHuyen));
                                  col.Add("MA_TCNKP", ucDutoanNganSachKiemCK_CT_Moi.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_TCNKP.Text);
                                  col.Add("TEN_DONVI", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI.Text);
                                  col.Add("MASO_DV_SDNS", ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS.Text);
                                  col.Add("MA_DIABAN_HC", ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC.Text);
                                  col.Add("MA_CTMT", ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT.Text);
                                  col.Add("TEN_CTMT", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT.Text);
                                  col.Add("MA_KHOBAC", ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC.Text);
                                  col.Add("SO_TAIKHOAN", ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_KHOBAC", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC.Text);
                                  // The control behind MA_DTPN_K is named txMA_DTPN_K on this
                                  // control and txtMA_DTPN_K on the older one, so the two branches
                                  // cannot share member references.
                                  col.Add("MA_DTPN_K", ucDutoanNganSachKiemCK_CT_Moi.txMA_DTPN_K.Text);
                                  col.Add("TEN_DONVI_K", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_DONVI_K.Text);
                                  col.Add("SO_TAIKHOAN_K", ucDutoanNganSachKiemCK_CT_Moi.txtSO_TAIKHOAN_K.Text);
                                  col.Add("MASO_DV_SDNS_K", ucDutoanNganSachKiemCK_CT_Moi.txtMASO_DV_SDNS_K.Text);
                                  col.Add("MA_DIABAN_HC_K", ucDutoanNganSachKiemCK_CT_Moi.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MA_KHOBAC_K", ucDutoanNganSachKiemCK_CT_Moi.txtMA_KHOBAC_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_KHOBAC_K.Text);
                                  // The true branch stores receiver identity entries (DIA_CHI_K,
                                  // HO_TEN_K, SO_CMT_K, NOICAP_CMT_K, NGAYCAP_CMT_K) that the
                                  // false branch does not write.
                                  col.Add("DIA_CHI_K", ucDutoanNganSachKiemCK_CT_Moi.txtDIA_CHI_K.Text);
                                  col.Add("MA_CTMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtMA_CTMT_K.Text);
                                  col.Add("TEN_CTMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtTEN_CTMT_K.Text);
                                  col.Add("HO_TEN_K", ucDutoanNganSachKiemCK_CT_Moi.txtHO_TEN_K.Text);
                                  col.Add("SO_CMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtSO_CMT_K.Text);
                                  col.Add("NOICAP_CMT_K", ucDutoanNganSachKiemCK_CT_Moi.txtNOICAP_CMT_K.Text);
                                  // NGAYCAP_CMT_K follows the isTextNull pattern with
                                  // NpgsqlDbType.Date. It is checked before NGAY_KY, but key order
                                  // has no effect in a Hashtable.
                                  if (ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.isTextNull)
                                      col.Add("NGAYCAP_CMT_K", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYCAP_CMT_K", ucDutoanNganSachKiemCK_CT_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType);
                                  if (ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucDutoanNganSachKiemCK_CT_Moi.dtNGAYKY.Date_DatabaseType);
                              }
                              else
                              {
                                  // The false branch writes DIA_CHI_DV_K, which the true branch
                                  // lacks, and leaves out MA_KHOBAC_K and the receiver identity
                                  // entries. Switching the flag between saves of the same record
                                  // therefore changes which columns the update touches.
                                  col.Add("NGANSACH", GetNganSach(ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemChuyenKhoan.rdoNGANSACH_QuanHuyen));
                                  col.Add("MA_TCNKP", ucDutoanNganSachKiemChuyenKhoan.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", ucDutoanNganSachKiemChuyenKhoan.txtTenTEN_TCNKP.Text);
                                  col.Add("TEN_DONVI", ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI.Text);
                                  col.Add("MASO_DV_SDNS", ucDutoanNganSachKiemChuyenKhoan.txMASO_DV_SDNS.Text);
                                  col.Add("MA_DIABAN_HC", ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC.Text);
                                  col.Add("TEN_CTMT", ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT.Text);
                                  col.Add("MA_CTMT", ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT.Text);
                                  col.Add("SO_TAIKHOAN", ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN.Text);
                                  col.Add("TEN_KHOBAC", ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC.Text);
                                  col.Add("MA_DTPN_K", ucDutoanNganSachKiemChuyenKhoan.txtMA_DTPN_K.Text);
                                  col.Add("TEN_DONVI_K", ucDutoanNganSachKiemChuyenKhoan.txtTEN_DONVI_K.Text);
                                  col.Add("MASO_DV_SDNS_K", ucDutoanNganSachKiemChuyenKhoan.txtMASO_DV_SDNS_K.Text);
                                  col.Add("MA_DIABAN_HC_K", ucDutoanNganSachKiemChuyenKhoan.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MA_CTMT_K", ucDutoanNganSachKiemChuyenKhoan.txtMA_CTMT_K.Text);
                                  col.Add("TEN_CTMT_K", ucDutoanNganSachKiemChuyenKhoan.txtTEN_CTMT_K.Text);
                                  col.Add("DIA_CHI_DV_K", ucDutoanNganSachKiemChuyenKhoan.txtDIA_CHI_DV_K.Text);
                                  col.Add("SO_TAIKHOAN_K", ucDutoanNganSachKiemChuyenKhoan.txSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucDutoanNganSachKiemChuyenKhoan.txtTEN_KHOBAC_K.Text);
                                  // MA_KHOBAC is added last in this branch, read from txtMAKHOBAC;
                                  // the true branch reads it from txtMA_KHOBAC.
                                  col.Add("MA_KHOBAC", ucDutoanNganSachKiemChuyenKhoan.txtMAKHOBAC.Text);                                  
                                  if (ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucDutoanNganSachKiemChuyenKhoan.dtNGAYKY.Date_DatabaseType);
                              }

                              // Code 3 is shared by this case and both
                              // DutoanNganSachKiemLinhTienMat cases; none of the three adds
                              // SO_CTGS.
                              iCurrentMA_PHIEU = 3;
                              break;
                // Giấy đề nghị cam kết chi NSNN
                          case (typePhieu.CamketchiNSNN):
                              // In this case the flag's only effect on col is SO_CTGS. The true
                              // branch adds it, so an insert also updates SO_CTU_CUOI for code 18;
                              // the false branch writes the same other keys and skips that update.
                              if (m_blSuDungPhieuMoi)
                              {
                                  col.Add("TEN_DONVI", ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI.Text);
                                  col.Add("MASO_DV_SDNS", ucGiaydenghicamketchiNSNN_Moi.txtMASO_DV_SDNS.Text);
                                  col.Add("MA_KHOBAC", ucGiaydenghicamketchiNSNN_Moi.txtMA_KHOBAC.Text);
                                  col.Add("SO_TAIKHOAN", ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_KHOBAC", ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC.Text);
                                  col.Add("MA_DTPN_K", ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.Text);
                                  col.Add("TEN_DONVI_K", ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text);
                                  col.Add("SO_TAIKHOAN_K", ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text);
                                  col.Add("MA_KHOBAC_K", ucGiaydenghicamketchiNSNN_Moi.txtMA_KHOBAC_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text);
                                  // SOHOPDGIAY and SOHOPDCKC take text from txtSO_HOPDONG_GIAY and
                                  // txtSO_HD_KHUNG_CKC; the keys differ from the control names, so
                                  // look here when tracing a column back to its box.
                                  col.Add("SOHOPDGIAY", ucGiaydenghicamketchiNSNN_Moi.txtSO_HOPDONG_GIAY.Text);
                                  // NGAYKY_HDG takes Date_DatabaseType without the isTextNull
                                  // guard the other dates use. GIATRIHDGIAY and SOTIENCKCNT store
                                  // the controls' Value rather than Text, so they carry whatever
                                  // type Value has. Neither branch adds NGAY_KY.
                                  col.Add("NGAYKY_HDG", ucGiaydenghicamketchiNSNN_Moi.dtNGAYKY_HD.Date_DatabaseType);
                                  col.Add("GIATRIHDGIAY", ucGiaydenghicamketchiNSNN_Moi.txtGiaTriHD.Value);
                                  col.Add("SOTIENCKCNT", ucGiaydenghicamketchiNSNN_Moi.txtSOTIENCKCNT.Value);
                                  col.Add("SOHOPDCKC", ucGiaydenghicamketchiNSNN_Moi.txtSO_HD_KHUNG_CKC.Text);
                                  // SO_CTGS comes from txtSO_CTU_CUOI. Its presence in col is what
                                  // makes the insert path copy it into LOAIPHIEU_NN.
                                  col.Add("SO_CTGS", ucGiaydenghicamketchiNSNN_Moi.txtSO_CTU_CUOI.Text);
                              }
                              else
                              {
                                  // With the flag off, the same keys are taken from
                                  // ucGiaydenghicamketchiNSNN_Moi except SO_CTGS.
                                  col.Add("TEN_DONVI", ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI.Text);
                                  col.Add("MASO_DV_SDNS", ucGiaydenghicamketchiNSNN_Moi.txtMASO_DV_SDNS.Text);
                                  col.Add("MA_KHOBAC", ucGiaydenghicamketchiNSNN_Moi.txtMA_KHOBAC.Text);
                                  col.Add("SO_TAIKHOAN", ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_KHOBAC", ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC.Text);
                                  col.Add("MA_DTPN_K", ucGiaydenghicamketchiNSNN_Moi.txMA_DTPN_K.Text);
                                  col.Add("TEN_DONVI_K", ucGiaydenghicamketchiNSNN_Moi.txtTEN_DONVI_K.Text);
                                  col.Add("SO_TAIKHOAN_K", ucGiaydenghicamketchiNSNN_Moi.txtSO_TAIKHOAN_K.Text);
                                  col.Add("MA_KHOBAC_K", ucGiaydenghicamketchiNSNN_Moi.txtMA_KHOBAC_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucGiaydenghicamketchiNSNN_Moi.txtTEN_KHOBAC_K.Text);
                                  col.Add("SOHOPDGIAY", ucGiaydenghicamketchiNSNN_Moi.txtSO_HOPDONG_GIAY.Text);
                                  col.Add("NGAYKY_HDG", ucGiaydenghicamketchiNSNN_Moi.dtNGAYKY_HD.Date_DatabaseType);
                                  col.Add("GIATRIHDGIAY", ucGiaydenghicamketchiNSNN_Moi.txtGiaTriHD.Value);
                                  col.Add("SOTIENCKCNT", ucGiaydenghicamketchiNSNN_Moi.txtSOTIENCKCNT.Value);
                                  col.Add("SOHOPDCKC", ucGiaydenghicamketchiNSNN_Moi.txtSO_HD_KHUNG_CKC.Text);
                              }
                              iCurrentMA_PHIEU = 18;
                              break;
                // Dự toán ngân sách kiêm lĩnh tiền mặt - Mẫu chuyển khoản
                          case (typePhieu.DutoanNganSachKiemLinhTienMatMauChuyenKhoan):
                              // This case reads ucDutoanNganSachKiemLTM_Moi whatever
                              // m_blSuDungPhieuMoi says, and it has the largest key set of the
                              // three code-3 cases.
                              col.Add("NGANSACH", GetNganSach(ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TrungUong, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_TinhThanhPho, ucDutoanNganSachKiemLTM_Moi.rdoNGANSACH_QuanHuyen));
                              col.Add("MA_TCNKP", ucDutoanNganSachKiemLTM_Moi.txtMA_TCNKP.Text);
                              col.Add("TEN_TCNKP", ucDutoanNganSachKiemLTM_Moi.txtTEN_TCNKP.Text);
                              col.Add("TEN_DONVI", ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI.Text);
                              col.Add("MASO_DV_SDNS", ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS.Text);
                              col.Add("MA_DIABAN_HC", ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC.Text);
                              col.Add("MA_CTMT", ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT.Text);
                              col.Add("TEN_CTMT", ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT.Text);
                              // MA_KHOBAC is read from txtMAKHOBAC, unlike txtMA_KHOBAC on
                              // ucDutoanNganSachKiemCK_CT_Moi.
                              col.Add("MA_KHOBAC", ucDutoanNganSachKiemLTM_Moi.txtMAKHOBAC.Text); 
                              col.Add("SO_TAIKHOAN", ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN.Text);
                              col.Add("TEN_KHOBAC", ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC.Text);
                              col.Add("MA_DTPN_K", ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K.Text);
                              col.Add("TEN_DONVI_K", ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K.Text);
                              col.Add("MASO_DV_SDNS_K", ucDutoanNganSachKiemLTM_Moi.txtMASO_DV_SDNS_K.Text);
                              col.Add("MA_DIABAN_HC_K", ucDutoanNganSachKiemLTM_Moi.txtMA_DIABAN_HC_K.Text);
                              col.Add("MA_CTMT_K", ucDutoanNganSachKiemLTM_Moi.txtMA_CTMT_K.Text);
                              col.Add("TEN_CTMT_K", ucDutoanNganSachKiemLTM_Moi.txtTEN_CTMT_K.Text);
                              col.Add("MA_KHOBAC_K", ucDutoanNganSachKiemLTM_Moi.txtMA_KHOBAC_K.Text);
                              col.Add("SO_TAIKHOAN_K", ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K.Text);
                              col.Add("TEN_KHOBAC_K", ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K.Text);
                              col.Add("HO_TEN_K", ucDutoanNganSachKiemLTM_Moi.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucDutoanNganSachKiemLTM_Moi.txtDIA_CHI_K.Text);
                              col.Add("SO_CMT_K", ucDutoanNganSachKiemLTM_Moi.txtSO_CMT_K.Text);
                              // The four bank entries MA_NGANHANG, TEN_NGANHANG, STK_NGANHANG and
                              // TAI_KHOBAC are read from controls ending in _KHOBAC. Their key
                              // names do not follow the control names, so map them by these lines,
                              // not by name.
                              col.Add("MA_NGANHANG", ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_KHOBAC.Text);
                              col.Add("TEN_NGANHANG", ucDutoanNganSachKiemLTM_Moi.txtTEN_DONVI_K_KHOBAC.Text);
                              col.Add("STK_NGANHANG", ucDutoanNganSachKiemLTM_Moi.txtSO_TAIKHOAN_K_KHOBAC.Text);
                              col.Add("TAI_KHOBAC", ucDutoanNganSachKiemLTM_Moi.txtTEN_KHOBAC_K_KHOBAC.Text);
                              // NGAYCAP_CMT_K uses the Date member when empty, as in
                              // ucDutoanNganSachKiemCK_CT_Moi.
                              if (ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.isTextNull)
                                  col.Add("NGAYCAP_CMT_K", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAYCAP_CMT_K", ucDutoanNganSachKiemLTM_Moi.dtNGAYCAP_CMT_K.Date_DatabaseType);
                              col.Add("NOICAP_CMT_K", ucDutoanNganSachKiemLTM_Moi.txtNOICAP_CMT_K.Text);
                              col.Add("MACAPNS", ucDutoanNganSachKiemLTM_Moi.txtMACAPNS.Text);
                              // MA_DTPN (no suffix) comes from txMA_DTPN_K_CANHAN, while MA_DTPN_K
                              // above comes from txMA_DTPN_K; the two keys are read from different
                              // boxes.
                              col.Add("MA_DTPN", ucDutoanNganSachKiemLTM_Moi.txMA_DTPN_K_CANHAN.Text);
                              if (ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucDutoanNganSachKiemLTM_Moi.dtNGAYKY.Date_DatabaseType);
                              
                              // Code 3, with no SO_CTGS.
                              iCurrentMA_PHIEU = 3;
                              break;
                // Dự toán ngân sách kiêm lĩnh tiền mặt
                          case (typePhieu.DutoanNganSachKiemLinhTienMat):
                              // This case uses the payee keys without the _K suffix (MA_DTPN,
                              // HO_TEN, DIA_CHI, SO_CMT, NOICAP_CMT, NGAYCAP_CMT), unlike the two
                              // other code-3 cases, which use HO_TEN_K and related keys.
                              col.Add("MA_TCNKP", ucDutoanNganSach.txtMA_TCNKP.Text);
                              col.Add("TEN_TCNKP", ucDutoanNganSach.txtTEN_TCNKP.Text);
                              col.Add("NGANSACH", GetNganSach(ucDutoanNganSach.rdoNGANSACH_TrungUong, ucDutoanNganSach.rdoNGANSACH_TinhThanhPho, ucDutoanNganSach.rdoNGANSACH_QuanHuyen));
                              col.Add("TEN_DONVI", ucDutoanNganSach.txtTEN_DONVI.Text);
                              col.Add("MASO_DV_SDNS", ucDutoanNganSach.txtMASO_DV_SDNS.Text);
                              col.Add("MA_DIABAN_HC", ucDutoanNganSach.txtMA_DIABAN_HC.Text);
                              col.Add("SO_TAIKHOAN", ucDutoanNganSach.txtSO_TAIKHOAN.Text);
                              col.Add("TEN_KHOBAC", ucDutoanNganSach.txtTEN_KHOBAC.Text);                              
                              col.Add("MA_CTMT", ucDutoanNganSach.txtMA_CTMT.Text);
                              col.Add("TEN_CTMT", ucDutoanNganSach.txtTEN_CTMT.Text);

                              col.Add("MA_DTPN", ucDutoanNganSach.txtMA_DTPN.Text);
                              col.Add("HO_TEN", ucDutoanNganSach.txtHO_TEN.Text);
                              col.Add("DIA_CHI", ucDutoanNganSach.txtDIA_CHI.Text);
                              col.Add("SO_CMT", ucDutoanNganSach.txtSO_CMT.Text);
                              // An empty NGAYCAP_CMT stores the NpgsqlDbType.Timestamp member, not
                              // Date, while NGAY_KY in the same case falls back to Date. The
                              // control here is named txtNGAYCAP_CMT but offers the same
                              // isTextNull and Date_DatabaseType members.
                              if (ucDutoanNganSach.txtNGAYCAP_CMT.isTextNull)
                                  col.Add("NGAYCAP_CMT", NpgsqlDbType.Timestamp);
                              else
                                  col.Add("NGAYCAP_CMT", ucDutoanNganSach.txtNGAYCAP_CMT.Date_DatabaseType);
                              col.Add("NOICAP_CMT", ucDutoanNganSach.txtNOICAP_CMT.Text);
                              col.Add("MA_KHOBAC", ucDutoanNganSach.txtMAKHOBAC.Text);
                              if (ucDutoanNganSach.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucDutoanNganSach.dtNGAYKY.Date_DatabaseType);
                              // Code 3. No SO_CTGS key, so LOAIPHIEU_NN is not touched.
                              iCurrentMA_PHIEU = 3;
                              break;
                // Giấy rút vốn đầu tư
                          case (typePhieu.Rutvondautu):
                              // Fields are read only when m_blSuDungPhieuMoi is true. With the
                              // flag false, col stays empty, so an insert writes only MA_CTU and
                              // MA_LOAI_CTU and an update receives an empty Hashtable.
                              if (m_blSuDungPhieuMoi)
                              {
                                  col.Add("TAIVANBANSO", ucGiayRutVonDauTu.txtTAIVANBANSO.Text);
                                  col.Add("CHUDAUTU", ucGiayRutVonDauTu.txtCHUDAUTU.Text);
                                  col.Add("DIA_CHI_DV", ucGiayRutVonDauTu.txtDIA_CHI_DV.Text);
                                  col.Add("HO_TEN", ucGiayRutVonDauTu.txtHO_TEN.Text);
                                  col.Add("KEHOACHNAM", ucGiayRutVonDauTu.txtKEHOACHNAM.Text);
                                  col.Add("MA_CTMT_K", ucGiayRutVonDauTu.txtMA_CTMT_K.Text);
                                  col.Add("MA_DAN", ucGiayRutVonDauTu.txtMA_DAN.Text);
                                  col.Add("MA_DIABAN_HC_K", ucGiayRutVonDauTu.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MA_DTPN", ucGiayRutVonDauTu.txtMA_DTPN.Text);
                                  col.Add("MA_TCNKP", ucGiayRutVonDauTu.txtMA_TCNKP.Text);
                                  col.Add("MACAPNS", ucGiayRutVonDauTu.txtMACAPNS.Text);
                                  col.Add("MASO_DV_SDNS", ucGiayRutVonDauTu.txtMASO_DV_SDNS.Text);
                                  col.Add("MASO_DV_SDNS_K", ucGiayRutVonDauTu.txtMASO_DV_SDNS_K.Text);
                                  // NGAYHOPDONG reads txtNGAYHOPDONG with the same null test as
                                  // the other date fields.
                                  if (ucGiayRutVonDauTu.txtNGAYHOPDONG.isTextNull)
                                      col.Add("NGAYHOPDONG", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYHOPDONG", ucGiayRutVonDauTu.txtNGAYHOPDONG.Date_DatabaseType);
                                  col.Add("NOICAP_CMT", ucGiayRutVonDauTu.txtNOICAP_CMT.Text);
                                  col.Add("SO_CMT", ucGiayRutVonDauTu.txtSO_CMT.Text);
                                  col.Add("SO_TAIKHOAN", ucGiayRutVonDauTu.txtSO_TAIKHOAN.Text);
                                  col.Add("SO_TAIKHOAN_K", ucGiayRutVonDauTu.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_CTMT_K", ucGiayRutVonDauTu.txtTEN_CTMT_K.Text);
                                  col.Add("TEN_DONVI", ucGiayRutVonDauTu.txtTEN_DONVI.Text);
                                  col.Add("TEN_KHOBAC", ucGiayRutVonDauTu.txtTEN_KHOBAC.Text);
                                  col.Add("TEN_KHOBAC_K", ucGiayRutVonDauTu.txtTEN_KHOBAC_K.Text);
                                  col.Add("TEN_TCNKP", ucGiayRutVonDauTu.txtTEN_TCNKP.Text);
                                  col.Add("TENDUAN", ucGiayRutVonDauTu.txtTENDUAN.Text);
                                  // MA_DTPN_K is read from txMA_DTPN_K_CANHAN, while MA_DTPN comes
                                  // from txtMA_DTPN.
                                  col.Add("MA_DTPN_K", ucGiayRutVonDauTu.txMA_DTPN_K_CANHAN.Text);
                                  if (ucGiayRutVonDauTu.dtNGAYCAP_CMT.isTextNull)
                                      col.Add("NGAYCAP_CMT", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYCAP_CMT", ucGiayRutVonDauTu.dtNGAYCAP_CMT.Date_DatabaseType);
                                  if (ucGiayRutVonDauTu.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucGiayRutVonDauTu.dtNGAYKY.Date_DatabaseType);
                                  // SO_CTGS makes the insert path update SO_CTU_CUOI for code 7.
                                  col.Add("SO_CTGS", ucGiayRutVonDauTu.txtSO_CTU_CUOI.Text);
                              }
                              // Code 7 is set even when the flag is false and no field was read.
                              iCurrentMA_PHIEU = 7;
                              break;
                // Ủy nhiệm chi
                          case (typePhieu.UyNhiemChi):
                              // ucUyNhiemChi2008 is read when the flag is true, and its key set
                              // goes beyond the false branch's: DIA_CHI_DV, MASO_DV_SDNS_K,
                              // MA_CTMT, MA_CTMT_K, MACAPNSDVT, MACAPNSDVN, NGAY_KY and SO_CTGS.
                              if (m_blSuDungPhieuMoi)
                              {
                                  col.Add("TEN_DONVI", ucUyNhiemChi2008.txtTEN_DONVI.Text);
                                  col.Add("DIA_CHI_DV", ucUyNhiemChi2008.txtDIA_CHI_DV.Text);
                                  col.Add("MASO_DV_SDNS", ucUyNhiemChi2008.txtMASO_DV_SDNS.Text);
                                  col.Add("SO_TAIKHOAN", ucUyNhiemChi2008.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_KHOBAC", ucUyNhiemChi2008.txtTEN_KHOBAC.Text);
                                  col.Add("MA_DTPN_K", ucUyNhiemChi2008.txtMA_DTPN_K.Text);
                                  col.Add("TEN_DONVI_K", ucUyNhiemChi2008.txtTEN_DONVI_K.Text);
                                  col.Add("DIA_CHI_DV_K", ucUyNhiemChi2008.txtDIA_CHI_DV_K.Text);
                                  col.Add("MASO_DV_SDNS_K", ucUyNhiemChi2008.txtMASO_DV_SDNS_K.Text);
                                  col.Add("SO_TAIKHOAN_K", ucUyNhiemChi2008.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucUyNhiemChi2008.txtTEN_KHOBAC_K.Text);
                                  col.Add("MA_KHOBAC", ucUyNhiemChi2008.txtMAKHOBAC.Text);
                                  // MA_CTMT is taken from txtMA_CTMT_TT, not a box named
                                  // txtMA_CTMT.
                                  col.Add("MA_CTMT", ucUyNhiemChi2008.txtMA_CTMT_TT.Text);
                                  col.Add("MA_CTMT_K", ucUyNhiemChi2008.txtMA_CTMT_K.Text);
                                  col.Add("MACAPNSDVT", ucUyNhiemChi2008.txtMACAPNSDVT.Text);
                                  col.Add("MACAPNSDVN", ucUyNhiemChi2008.txtMACAPNSDVN.Text);
                                  if (ucUyNhiemChi2008.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucUyNhiemChi2008.dtNGAYKY.Date_DatabaseType);
                                  // SO_CTGS links this branch to the LOAIPHIEU_NN update for code
                                  // 6.
                                  col.Add("SO_CTGS", ucUyNhiemChi2008.txtSO_CTU_CUOI.Text);
                              }
                              else
                              {
                                  // The false branch reads ucUyNhiemChi and adds neither NGAY_KY
                                  // nor SO_CTGS. MASO_DV_SDNS comes from the member
                                  // xtMASO_DV_SDNS.
                                  col.Add("MASO_DV_SDNS", ucUyNhiemChi.xtMASO_DV_SDNS.Text);
                                  col.Add("TEN_DONVI", ucUyNhiemChi.txtTEN_DONVI.Text);
                                  col.Add("SO_TAIKHOAN", ucUyNhiemChi.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_KHOBAC", ucUyNhiemChi.txtTEN_KHOBAC.Text);
                                  col.Add("MA_DTPN_K", ucUyNhiemChi.txtMA_DTPN_K.Text);
                                  col.Add("TEN_DONVI_K", ucUyNhiemChi.txtTEN_DONVI_K.Text);
                                  col.Add("DIA_CHI_DV_K", ucUyNhiemChi.txtDIA_CHI_DV_K.Text);
                                  col.Add("SO_TAIKHOAN_K", ucUyNhiemChi.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucUyNhiemChi.txtTEN_KHOBAC_K.Text);
                                  col.Add("MA_KHOBAC", ucUyNhiemChi.txtMAKHOBAC.Text);
                              }

                              // Code 6 applies to both branches, but only the true branch can
                              // trigger the SO_CTU_CUOI update.
                              iCurrentMA_PHIEU = 6;
                              break;
                // Rút tiền mặt
                          case (typePhieu.RutTienMat):
                              // This case reads ucRutTienMat whatever the flag says, and it always
                              // adds SO_CTGS. Every insert of this type therefore updates
                              // SO_CTU_CUOI for code 8.
                              col.Add("TEN_DONVI", ucRutTienMat.txtTEN_DONVI.Text);
                              col.Add("MASO_DV_SDNS", ucRutTienMat.txtMASO_DV_SDNS.Text);
                              col.Add("MA_DIABAN_HC", ucRutTienMat.txtMA_DIABAN_HC.Text);
                              col.Add("SO_TAIKHOAN", ucRutTienMat.txtSO_TAIKHOAN.Text);
                              col.Add("TEN_KHOBAC", ucRutTienMat.txtTEN_KHOBAC.Text);
                              col.Add("MA_CTMT", ucRutTienMat.txtMA_CTMT.Text);
                              col.Add("TEN_CTMT", ucRutTienMat.txtTEN_CTMT.Text);
                              col.Add("MA_KHOBAC", ucRutTienMat.txtMAKHOBAC.Text);

                              col.Add("MA_DTPN_K", ucRutTienMat.txtMA_DTPN_K.Text);
                              col.Add("HO_TEN_K", ucRutTienMat.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucRutTienMat.txtDIA_CHI_K.Text);
                              col.Add("SO_CMT_K", ucRutTienMat.txtSO_CMT_K.Text);
                              // An empty NGAYCAP_CMT_K stores the Timestamp member, as in the
                              // NopTienMatVaoTK case.
                              if (ucRutTienMat.dtNGAYCAP_CMT_K.isTextNull)
                                  col.Add("NGAYCAP_CMT_K", NpgsqlDbType.Timestamp);
                              else
                                  col.Add("NGAYCAP_CMT_K", ucRutTienMat.dtNGAYCAP_CMT_K.Date_DatabaseType);
                              col.Add("NOICAP_CMT_K", ucRutTienMat.txtNOICAP_CMT_K.Text);
                              col.Add("DIA_CHI_DV", ucRutTienMat.txtDIA_CHI_DV.Text);
                              // MACAPNS is read from txtMACAPNSDVT; the key and the control name
                              // differ.
                              col.Add("MACAPNS", ucRutTienMat.txtMACAPNSDVT.Text);
                              
                              if (ucRutTienMat.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucRutTienMat.dtNGAYKY.Date_DatabaseType);
                              // Worked case: if txtSO_CTU_CUOI holds "25" and dtCTKT is empty,
                              // LOAIPHIEU_NN gets SO_CTU_CUOI "25" where MA_PHIEU is '8', and "25"
                              // is also inserted into CTKT_BX as SO_CTGS.
                              col.Add("SO_CTGS", ucRutTienMat.txtSO_CTU_CUOI.Text);
                              // Code 8 belongs only to this case.
                              iCurrentMA_PHIEU = 8;
                              break;
                // Giấy nộp trả kinh phí bằng tiền mặt
                          case (typePhieu.GiayNopTraKinhPhiBangTienMat):
                              // With the flag true, txtCHUNGTUGOC is stored under NOPTRAKINHPHI
                              // rather than CHUNGTUGOC, and TKNOPTRA and SO_CTGS are added. With
                              // the flag false, the entry goes under CHUNGTUGOC together with
                              // NGANSACH.
                              if (m_blSuDungPhieuMoi)
                              {
                                  col.Add("NOPTRAKINHPHI", ucGiayNopTraKPBangTM_Moi.txtCHUNGTUGOC.Text);
                                  col.Add("DIA_CHI", ucGiayNopTraKPBangTM_Moi.txtDIA_CHI.Text);
                                  col.Add("MA_CTMT", ucGiayNopTraKPBangTM_Moi.txtMA_CTMT.Text);
                                  col.Add("MA_DIABAN_HC", ucGiayNopTraKPBangTM_Moi.txtMA_DIABAN_HC.Text);
                                  col.Add("MA_KHOBAC", ucGiayNopTraKPBangTM_Moi.txtMAKHOBAC.Text);
                                  col.Add("MACAPNS", ucGiayNopTraKPBangTM_Moi.txtMACAPNS.Text);
                                  col.Add("MASO_DV_SDNS", ucGiayNopTraKPBangTM_Moi.txtMASO_DV_SDNS.Text);
                                  col.Add("SO_TAIKHOAN", ucGiayNopTraKPBangTM_Moi.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_CTMT", ucGiayNopTraKPBangTM_Moi.txtTEN_CTMT.Text);
                                  col.Add("TEN_DONVI", ucGiayNopTraKPBangTM_Moi.txtTEN_DONVI.Text);
                                  col.Add("TEN_KHOBAC", ucGiayNopTraKPBangTM_Moi.txtTEN_KHOBAC.Text);
                                  col.Add("TKNOPTRA", ucGiayNopTraKPBangTM_Moi.txtTKNOPTRA.Text);
                                  col.Add("MA_TCNKP", ucGiayNopTraKPBangTM_Moi.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", ucGiayNopTraKPBangTM_Moi.txtTEN_TCNKP.Text);
                                  if (ucGiayNopTraKPBangTM_Moi.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucGiayNopTraKPBangTM_Moi.dtNGAYKY.Date_DatabaseType);
                                  // SO_CTGS makes an insert also update SO_CTU_CUOI for code 9.
                                  col.Add("SO_CTGS", ucGiayNopTraKPBangTM_Moi.txtSO_CTU_CUOI.Text);
                              }
                              else
                              {
                                  // The false branch has no SO_CTGS, so saving through
                                  // ucGiayNopTraKPBangTM leaves LOAIPHIEU_NN unchanged.
                                  col.Add("TEN_DONVI", ucGiayNopTraKPBangTM.txtTEN_DONVI.Text);
                                  col.Add("MA_CTMT", ucGiayNopTraKPBangTM.txtMA_CTMT.Text);
                                  col.Add("MA_DIABAN_HC", ucGiayNopTraKPBangTM.txtMA_DIABAN_HC.Text);
                                  col.Add("MASO_DV_SDNS", ucGiayNopTraKPBangTM.txtMASO_DV_SDNS.Text);
                                  col.Add("TEN_KHOBAC", ucGiayNopTraKPBangTM.txtTEN_KHOBAC.Text);
                                  col.Add("SO_TAIKHOAN", ucGiayNopTraKPBangTM.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_CTMT", ucGiayNopTraKPBangTM.txtTEN_CTMT.Text);
                                  col.Add("CHUNGTUGOC", ucGiayNopTraKPBangTM.txtCHUNGTUGOC.Text);
                                  col.Add("NGANSACH", GetNganSach(ucGiayNopTraKPBangTM.rdoNGANSACH_TrungUong, ucGiayNopTraKPBangTM.rdoNGANSACH_TinhThanhPho, ucGiayNopTraKPBangTM.rdoNGANSACH_QuanHuyen));
                                  col.Add("MA_TCNKP", ucGiayNopTraKPBangTM.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", ucGiayNopTraKPBangTM.txtTEN_TCNKP.Text);
                                  col.Add("MA_KHOBAC", ucGiayNopTraKPBangTM.txtMAKHOBAC.Text);
                                  if (ucGiayNopTraKPBangTM.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucGiayNopTraKPBangTM.dtNGAYKY.Date_DatabaseType);
                              }

                              // Code 9 is shared with GiayNopTraKinhPhiBangChuyenKhoan, so the
                              // true branches of both cases write to the same MA_PHIEU row.
                              iCurrentMA_PHIEU = 9;
                              break;
                // Giấy nộp trả kinh phí bằng chuyển khoản
                          case (typePhieu.GiayNopTraKinhPhiBangChuyenKhoan):
                              // The true branch reads ucGiayNopTraKPBangCK_Moi and adds SO_CTGS.
                              // The false branch has no SO_CTGS but adds NGANSACH and the account
                              // and treasury entries with the _K suffix.
                              if (m_blSuDungPhieuMoi)
                              {
                                  col.Add("TEN_DONVI", ucGiayNopTraKPBangCK_Moi.txtTEN_DONVI.Text);
                                  col.Add("MA_CTMT", ucGiayNopTraKPBangCK_Moi.txtMA_CTMT.Text);
                                  col.Add("MA_DIABAN_HC", ucGiayNopTraKPBangCK_Moi.txtMA_DIABAN_HC.Text);
                                  col.Add("MASO_DV_SDNS", ucGiayNopTraKPBangCK_Moi.txtMASO_DV_SDNS.Text);
                                  col.Add("MA_KHOBAC", ucGiayNopTraKPBangCK_Moi.txtMA_KHOBAC.Text);
                                  col.Add("SO_TAIKHOAN", ucGiayNopTraKPBangCK_Moi.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_CTMT", ucGiayNopTraKPBangCK_Moi.txtTEN_CTMT.Text);
                                  col.Add("CHUNGTUGOC", ucGiayNopTraKPBangCK_Moi.txtCHUNGTUGOC.Text);
                                  col.Add("DIA_CHI", ucGiayNopTraKPBangCK_Moi.txtDIA_CHI.Text);

                                  if (ucGiayNopTraKPBangCK_Moi.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucGiayNopTraKPBangCK_Moi.dtNGAYKY.Date_DatabaseType);
                                  // Same link to LOAIPHIEU_NN code 9 as in the cash case.
                                  col.Add("SO_CTGS", ucGiayNopTraKPBangCK_Moi.txtSO_CTU_CUOI.Text);
                              }
                              else
                              {
                                  col.Add("TEN_DONVI", ucGiayNopTraKPBangCK.txtTEN_DONVI.Text);
                                  col.Add("MA_CTMT", ucGiayNopTraKPBangCK.txtMA_CTMT.Text);
                                  col.Add("MA_DIABAN_HC", ucGiayNopTraKPBangCK.txtMA_DIABAN_HC.Text);
                                  col.Add("MASO_DV_SDNS", ucGiayNopTraKPBangCK.txtMASO_DV_SDNS.Text);
                                  col.Add("TEN_KHOBAC", ucGiayNopTraKPBangCK.txtTEN_KHOBAC.Text);
                                  col.Add("SO_TAIKHOAN", ucGiayNopTraKPBangCK.txtSO_TAIKHOAN.Text);
                                  col.Add("TEN_CTMT", ucGiayNopTraKPBangCK.txtTEN_CTMT.Text);
                                  col.Add("CHUNGTUGOC", ucGiayNopTraKPBangCK.txtCHUNGTUGOC.Text);
                                  col.Add("NGANSACH", GetNganSach(ucGiayNopTraKPBangCK.rdoNGANSACH_TrungUong, ucGiayNopTraKPBangCK.rdoNGANSACH_TinhThanhPho, ucGiayNopTraKPBangCK.rdoNGANSACH_QuanHuyen));
                                  col.Add("MA_TCNKP", ucGiayNopTraKPBangCK.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", ucGiayNopTraKPBangCK.txtTEN_TCNKP.Text);

                                  col.Add("SO_TAIKHOAN_K", ucGiayNopTraKPBangCK.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_KHOBAC_K", ucGiayNopTraKPBangCK.txtTEN_KHOBAC_K.Text);
                                  col.Add("MA_KHOBAC", ucGiayNopTraKPBangCK.txtMAKHOBAC.Text);
                                  // MA_KHOBAC_K is read from txtMAKHOBACCHINS, whose name does not
                                  // follow the key.
                                  col.Add("MA_KHOBAC_K", ucGiayNopTraKPBangCK.txtMAKHOBACCHINS.Text);
                                  if (ucGiayNopTraKPBangCK.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", ucGiayNopTraKPBangCK.dtNGAYKY.Date_DatabaseType);
                              }

                              // Code 9 again; see the cash case for the shared row.
                              iCurrentMA_PHIEU = 9;
                              break;
                // Giấy nộp trả vốn đầu tư bằng tiền mặt
                          case (typePhieu.GiayNopTraVDTBangTienMat):
                              // The true branch reads m_ucNopTraVDT and mixes suffixes: HO_TEN_K
                              // and SO_CMT_K come from txtHO_TEN and txtSO_CMT, while NOICAP_CMT
                              // and NGAYCAP_CMT keep the plain keys.
                              if (m_blSuDungPhieuMoi)
                              {
                                  col.Add("CHUDAUTU", m_ucNopTraVDT.txtCHUDAUTU.Text);
                                  col.Add("HO_TEN_K", m_ucNopTraVDT.txtHO_TEN.Text);
                                  col.Add("KEHOACHNAM", m_ucNopTraVDT.txtKEHOACHNAM.Text);
                                  col.Add("MA_CTMT_K", m_ucNopTraVDT.txtMA_CTMT_K.Text);
                                  col.Add("MA_DAN", m_ucNopTraVDT.txtMA_DAN.Text);
                                  col.Add("MA_DIABAN_HC_K", m_ucNopTraVDT.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MA_DTPN_K", m_ucNopTraVDT.txtMA_DTPN_K.Text);
                                  col.Add("MACAPNS", m_ucNopTraVDT.txtMACAPNS.Text);
                                  col.Add("MASO_DV_SDNS_K", m_ucNopTraVDT.txtMASO_DV_SDNS_K.Text);
                                  col.Add("NOICAP_CMT", m_ucNopTraVDT.txtNOICAP_CMT.Text);
                                  col.Add("SO_CMT_K", m_ucNopTraVDT.txtSO_CMT.Text);
                                  col.Add("SO_TAIKHOAN_K", m_ucNopTraVDT.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TAIVANBANSO", m_ucNopTraVDT.txtTAIVANBANSO.Text);
                                  col.Add("TEN_CTMT_K", m_ucNopTraVDT.txtTEN_CTMT_K.Text);
                                  col.Add("TEN_KHOBAC_K", m_ucNopTraVDT.txtTEN_KHOBAC_K.Text);
                                  col.Add("TENDUAN", m_ucNopTraVDT.txtTENDUAN.Text);
                                  col.Add("THEOYEUCAUCUA", m_ucNopTraVDT.txtTHEOYEUCAUCUA.Text);
                                  // NGAYCAP_CMT follows the usual null test with the Date member.
                                  if (m_ucNopTraVDT.dtNGAYCAP_CMT.isTextNull)
                                      col.Add("NGAYCAP_CMT", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYCAP_CMT", m_ucNopTraVDT.dtNGAYCAP_CMT.Date_DatabaseType);
                                  col.Add("MA_TCNKP", m_ucNopTraVDT.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", m_ucNopTraVDT.txtTEN_TCNKP.Text);
                                  if (m_ucNopTraVDT.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", m_ucNopTraVDT.dtNGAYKY.Date_DatabaseType);
                                  // SO_CTGS makes an insert update SO_CTU_CUOI for code 12.
                                  col.Add("SO_CTGS", m_ucNopTraVDT.txtSO_CTU_CUOI.Text);
                              }
                              else
                              {
                                  // The false branch reads m_ucNopTraVDTBangTM, adds no identity
                                  // entries and no SO_CTGS.
                                  col.Add("CHUDAUTU", m_ucNopTraVDTBangTM.txtCHUDAUTU.Text);
                                  col.Add("KEHOACHNAM", m_ucNopTraVDTBangTM.txtKEHOACHNAM.Text);
                                  col.Add("MA_CTMT_K", m_ucNopTraVDTBangTM.txtMA_CTMT_K.Text);
                                  col.Add("MA_DAN", m_ucNopTraVDTBangTM.txtMA_DAN.Text);
                                  col.Add("MA_DIABAN_HC_K", m_ucNopTraVDTBangTM.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MASO_DV_SDNS_K", m_ucNopTraVDTBangTM.txtMASO_DV_SDNS_K.Text);
                                  col.Add("SO_TAIKHOAN_K", m_ucNopTraVDTBangTM.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TAIVANBANSO", m_ucNopTraVDTBangTM.txtTAIVANBANSO.Text);
                                  col.Add("TEN_CTMT_K", m_ucNopTraVDTBangTM.txtTEN_CTMT_K.Text);
                                  col.Add("TEN_KHOBAC_K", m_ucNopTraVDTBangTM.txtTEN_KHOBAC_K.Text);
                                  col.Add("TENDUAN", m_ucNopTraVDTBangTM.txtTENDUAN.Text);
                                  col.Add("THEOYEUCAUCUA", m_ucNopTraVDTBangTM.txtTHEOYEUCAUCUA.Text);

                                  col.Add("MA_TCNKP", m_ucNopTraVDTBangTM.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", m_ucNopTraVDTBangTM.txtTEN_TCNKP.Text);
                                  if (m_ucNopTraVDTBangTM.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", m_ucNopTraVDTBangTM.dtNGAYKY.Date_DatabaseType);
                              }

                              // Code 12 is shared with GiayNopTraVDTBangChuyenKhoan.
                              iCurrentMA_PHIEU = 12;
                              break;
                // Giấy nộp trả vốn đầu tư bằng chuyển khoản
                          case (typePhieu.GiayNopTraVDTBangChuyenKhoan):
                              // The test is inverted here: fields are read only when
                              // m_blSuDungPhieuMoi is false. With the flag true, col stays empty,
                              // as in the Rutvondautu case with the flag off.
                              if (!m_blSuDungPhieuMoi)
                              {
                                  col.Add("CHUDAUTU", m_ucNopTraVDTBangCK.txtCHUDAUTU.Text);
                                  col.Add("KEHOACHNAM", m_ucNopTraVDTBangCK.txtKEHOACHNAM.Text);
                                  col.Add("MA_CTMT_K", m_ucNopTraVDTBangCK.txtMA_CTMT_K.Text);
                                  col.Add("MA_DAN", m_ucNopTraVDTBangCK.txtMA_DAN.Text);
                                  col.Add("MA_DIABAN_HC_K", m_ucNopTraVDTBangCK.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MASO_DV_SDNS_K", m_ucNopTraVDTBangCK.txtMASO_DV_SDNS_K.Text);
                                  col.Add("SO_TAIKHOAN_K", m_ucNopTraVDTBangCK.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TAIVANBANSO", m_ucNopTraVDTBangCK.txtTAIVANBANSO.Text);
                                  col.Add("TEN_CTMT_K", m_ucNopTraVDTBangCK.txtTEN_CTMT_K.Text);
                                  col.Add("TEN_KHOBAC_K", m_ucNopTraVDTBangCK.txtTEN_KHOBAC_K.Text);
                                  col.Add("TENDUAN", m_ucNopTraVDTBangCK.txtTENDUAN.Text);
                                  col.Add("THEOYEUCAUCUA", m_ucNopTraVDTBangCK.txtTHEOYEUCAUCUA.Text);
                                  col.Add("MA_TCNKP", m_ucNopTraVDTBangCK.txtMA_TCNKP.Text);
                                  col.Add("TEN_TCNKP", m_ucNopTraVDTBangCK.txtTEN_TCNKP.Text);
                                  if (m_ucNopTraVDTBangCK.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", m_ucNopTraVDTBangCK.dtNGAYKY.Date_DatabaseType);
                              }

                              // Code 12, set whether or not any field was read.
                              iCurrentMA_PHIEU = 12;
                              break;
                // Giấy rút vốn đầu tư bằng tiền mặt
                          case (typePhieu.RutvondautuTM):
                              // Fields are read only when the flag is false; with it true, col is
                              // empty. TAIVANBANSO is read from txtCanCuHDSo.
                              if (!m_blSuDungPhieuMoi)
                              {
                                  col.Add("TAIVANBANSO", m_ucRVDT_TM.txtCanCuHDSo.Text);
                                  col.Add("CHUDAUTU", m_ucRVDT_TM.txtCHUDAUTU.Text);
                                  col.Add("MA_CTMT_K", m_ucRVDT_TM.txtMA_CTMT_K.Text);
                                  col.Add("MA_DAN", m_ucRVDT_TM.txtMA_DAN.Text);
                                  col.Add("MA_DIABAN_HC_K", m_ucRVDT_TM.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MA_DTPN", m_ucRVDT_TM.txtMA_DTPN.Text);
                                  col.Add("MA_TCNKP", m_ucRVDT_TM.txtMA_TCNKP.Text);
                                  col.Add("MASO_DV_SDNS_K", m_ucRVDT_TM.txtMASO_DV_SDNS_K.Text);
                                  // NGAYCANCUTAMUNG takes its date from txtNgayCANCU with the
                                  // usual null test.
                                  if (m_ucRVDT_TM.txtNgayCANCU.isTextNull)
                                      col.Add("NGAYCANCUTAMUNG", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYCANCUTAMUNG", m_ucRVDT_TM.txtNgayCANCU.Date_DatabaseType);
                                  col.Add("SO_TAIKHOAN_K", m_ucRVDT_TM.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_CTMT_K", m_ucRVDT_TM.txtTEN_CTMT_K.Text);
                                  col.Add("TEN_KHOBAC_K", m_ucRVDT_TM.txtTEN_KHOBAC_K.Text);
                                  col.Add("TEN_TCNKP", m_ucRVDT_TM.txtTEN_TCNKP.Text);
                                  col.Add("TENDUAN", m_ucRVDT_TM.txtTENDUAN.Text);
                                  // THUOCNGUONVONDAUTU is read from txtThuocNVDT.
                                  col.Add("THUOCNGUONVONDAUTU", m_ucRVDT_TM.txtThuocNVDT.Text);
                                  // KEHOACHNAM stores the Text of the date control dtNGAYKEHOACH,
                                  // not Date_DatabaseType, and has no isTextNull check. The column
                                  // receives the text as displayed, including an empty string.
                                  col.Add("KEHOACHNAM",m_ucRVDT_TM.dtNGAYKEHOACH.Text);

                                  col.Add("HO_TEN", m_ucRVDT_TM.txtHO_TEN.Text);
                                  col.Add("NOICAP_CMT", m_ucRVDT_TM.txtNOICAP_CMT.Text);
                                  col.Add("SO_CMT", m_ucRVDT_TM.txtSO_CMT.Text);
                                  // NGAYCAP_CMT and NGAY_KY both fall back to the Date member when
                                  // empty.
                                  if (m_ucRVDT_TM.dtNGAYCAP_CMT.isTextNull)
                                      col.Add("NGAYCAP_CMT", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYCAP_CMT", m_ucRVDT_TM.dtNGAYCAP_CMT.Date_DatabaseType);
                                  if (m_ucRVDT_TM.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", m_ucRVDT_TM.dtNGAYKY.Date_DatabaseType);
                              }
                              // Code 11 is shared with RutvondautuCK, and neither case adds
                              // SO_CTGS.
                              iCurrentMA_PHIEU = 11;
                              break;
                // Giấy rút vốn đầu tư bằng chuyển khoản
                          case (typePhieu.RutvondautuCK):
                              // Also read only when the flag is false. This case adds unit and
                              // account entries (DIA_CHI_DV, SO_TAIKHOAN, TEN_DONVI, TEN_KHOBAC)
                              // and no personal identity entries.
                              if (!m_blSuDungPhieuMoi)
                              {
                                  col.Add("TAIVANBANSO", m_ucRVDT_CK.txtCanCuHDSo.Text);
                                  col.Add("CHUDAUTU", m_ucRVDT_CK.txtCHUDAUTU.Text);
                                  col.Add("DIA_CHI_DV", m_ucRVDT_CK.txtDIA_CHI_DV.Text);
                                  col.Add("MA_CTMT_K", m_ucRVDT_CK.txtMA_CTMT_K.Text);
                                  col.Add("MA_DAN", m_ucRVDT_CK.txtMA_DAN.Text);
                                  col.Add("MA_DIABAN_HC_K", m_ucRVDT_CK.txtMA_DIABAN_HC_K.Text);
                                  col.Add("MA_DTPN", m_ucRVDT_CK.txtMA_DTPN.Text);
                                  col.Add("MA_TCNKP", m_ucRVDT_CK.txtMA_TCNKP.Text);
                                  col.Add("MASO_DV_SDNS_K", m_ucRVDT_CK.txtMASO_DV_SDNS_K.Text);
                                  if (m_ucRVDT_CK.txtNgayCANCU.isTextNull)
                                      col.Add("NGAYCANCUTAMUNG", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAYCANCUTAMUNG", m_ucRVDT_CK.txtNgayCANCU.Date_DatabaseType);
                                  col.Add("SO_TAIKHOAN", m_ucRVDT_CK.txtSO_TAIKHOAN.Text);
                                  col.Add("SO_TAIKHOAN_K", m_ucRVDT_CK.txtSO_TAIKHOAN_K.Text);
                                  col.Add("TEN_CTMT_K", m_ucRVDT_CK.txtTEN_CTMT_K.Text);
                                  col.Add("TEN_DONVI", m_ucRVDT_CK.txtTEN_DONVI.Text);
                                  col.Add("TEN_KHOBAC", m_ucRVDT_CK.txtTEN_KHOBAC.Text);
                                  col.Add("TEN_KHOBAC_K", m_ucRVDT_CK.txtTEN_KHOBAC_K.Text);
                                  col.Add("TEN_TCNKP", m_ucRVDT_CK.txtTEN_TCNKP.Text);
                                  col.Add("TENDUAN", m_ucRVDT_CK.txtTENDUAN.Text);
                                  col.Add("THUOCNGUONVONDAUTU", m_ucRVDT_CK.txtThuocNVDT.Text);
                                  // As in the cash case, KEHOACHNAM is the raw Text of
                                  // dtNGAYKEHOACH.
                                  col.Add("KEHOACHNAM",m_ucRVDT_CK.dtNGAYKEHOACH.Text);
                                  if (m_ucRVDT_CK.dtNGAYKY.isTextNull)
                                      col.Add("NGAY_KY", NpgsqlDbType.Date);
                                  else
                                      col.Add("NGAY_KY", m_ucRVDT_CK.dtNGAYKY.Date_DatabaseType);
                              }

                              // Code 11; the LOAIPHIEU_NN update is not reached for this type.
                              iCurrentMA_PHIEU = 11;
                              break;
                // Bảng kê chứng từ
                          case (typePhieu.BangkeChungTu):
                              // Only five entries are stored. MA_TCNKP and TEN_TCNKP come from
                              // txtMANVON_BK and txtTENNVON_BK, so the key and control names
                              // differ.
                              col.Add("MA_CTMT", m_BangkeChungTu.txtMACTMT_BK.Text);
                              col.Add("TEN_CTMT", m_BangkeChungTu.txtTENCTMT_BK.Text);
                              col.Add("MA_TCNKP", m_BangkeChungTu.txtMANVON_BK.Text);
                              col.Add("TEN_TCNKP", m_BangkeChungTu.txtTENNVON_BK.Text);
                              if (m_BangkeChungTu.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", m_BangkeChungTu.dtNGAYKY.Date_DatabaseType);
                              // This case leaves iCurrentMA_PHIEU at -1. Because it adds no
                              // SO_CTGS, the -1 never reaches the LOAIPHIEU_NN where clause.
                              break;
                // Nộp tiền mặt vào tài khoản
                          case (typePhieu.NopTienMatVaoTK):
                              // This case reads ucNopTienMatVaoTK whatever the flag says. Its keys
                              // match RutTienMat's except for MACAPNS.
                              col.Add("TEN_DONVI", ucNopTienMatVaoTK.txtTEN_DONVI.Text);
                              col.Add("MASO_DV_SDNS", ucNopTienMatVaoTK.txtMASO_DV_SDNS.Text);
                              col.Add("MA_DIABAN_HC", ucNopTienMatVaoTK.txtMA_DIABAN_HC.Text);
                              col.Add("SO_TAIKHOAN", ucNopTienMatVaoTK.txtSO_TAIKHOAN.Text);
                              col.Add("TEN_KHOBAC", ucNopTienMatVaoTK.txtTEN_KHOBAC.Text);
                              col.Add("MA_CTMT", ucNopTienMatVaoTK.txtMA_CTMT.Text);
                              col.Add("TEN_CTMT", ucNopTienMatVaoTK.txtTEN_CTMT.Text);
                              col.Add("MA_KHOBAC", ucNopTienMatVaoTK.txtMAKHOBAC.Text);

                              col.Add("MA_DTPN_K", ucNopTienMatVaoTK.txtMA_DTPN_K.Text);
                              col.Add("HO_TEN_K", ucNopTienMatVaoTK.txtHO_TEN_K.Text);
                              col.Add("DIA_CHI_K", ucNopTienMatVaoTK.txtDIA_CHI_K.Text);
                              col.Add("SO_CMT_K", ucNopTienMatVaoTK.txtSO_CMT_K.Text);
                              // An empty NGAYCAP_CMT_K stores the Timestamp member.
                              if (ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.isTextNull)
                                  col.Add("NGAYCAP_CMT_K", NpgsqlDbType.Timestamp);
                              else
                                  col.Add("NGAYCAP_CMT_K", ucNopTienMatVaoTK.dtNGAYCAP_CMT_K.Date_DatabaseType);
                              col.Add("NOICAP_CMT_K", ucNopTienMatVaoTK.txtNOICAP_CMT_K.Text);
                              col.Add("DIA_CHI_DV", ucNopTienMatVaoTK.txtDIA_CHI_DV.Text);
                              if (ucNopTienMatVaoTK.dtNGAYKY.isTextNull)
                                  col.Add("NGAY_KY", NpgsqlDbType.Date);
                              else
                                  col.Add("NGAY_KY", ucNopTienMatVaoTK.dtNGAYKY.Date_DatabaseType);
                              // SO_CTGS is always added, so every insert of this type updates
                              // SO_CTU_CUOI for code 15.
                              col.Add("SO_CTGS", ucNopTienMatVaoTK.txtSO_CTU_CUOI.Text);
                              iCurrentMA_PHIEU = 15;
                              break;
            }
            
            // Only the database writes are guarded; exceptions from building col above are not
            // caught here.
            try
            {
                // An empty dtCTKT means the record has no CTKT_BX row yet, so it is inserted; any
                // row means it is updated. Rows.Count is read before the null test, so dtCTKT must
                // be non-null: a null table throws into the catch and the method returns false.
                if ((dtCTKT.Rows.Count == 0) || (dtCTKT == null))
                {
                    // Only new-record saves copy SO_CTGS. On the update path LOAIPHIEU_NN is left
                    // as it is even when SO_CTGS is present.
                    if (col.Contains("SO_CTGS"))
                    {
                        // A separate Hashtable is needed because the LOAIPHIEU_NN column is
                        // SO_CTU_CUOI, not SO_CTGS. col keeps its SO_CTGS entry, which is also
                        // inserted into CTKT_BX below.
                        Hashtable _has = new Hashtable();
                        _has.Add("SO_CTU_CUOI", col["SO_CTGS"].ToString());
                        // The where clause is built by concatenation: code 8 gives
                        // "MA_PHIEU"='8';. The result of this update is not checked, and the
                        // insert below runs either way.
                        m_updateData.Update("LOAIPHIEU_NN", _has, " \"MA_PHIEU\"='"+ iCurrentMA_PHIEU +"';");
                    }

                    // MA_CTU and MA_LOAI_CTU are added only for an insert, since on the update
                    // path they form the where clause instead. No case may add either key itself,
                    // or this Add throws ArgumentException, which the catch turns into false.
                    col.Add("MA_CTU", m_PR_KEY);
                    // m_MaPhieu is stored as its string form, matching the quoted text used for
                    // MA_LOAI_CTU in the update filter below.
                    col.Add("MA_LOAI_CTU", m_MaPhieu.ToString());
                    // The Insert result is returned as it is, so a false from m_updateData reaches
                    // the caller unchanged.
                    return m_updateData.Insert("CTKT_BX", col);
                }
                else
                {
                    // For m_PR_KEY 120 and m_MaPhieu 4 the filter is "MA_CTU" = '120' AND
                    // "MA_LOAI_CTU" ='4'. The empty strings at both ends add nothing. The
                    // double-quoted column names are case-sensitive identifiers in PostgreSQL, so
                    // they must match the table's spelling exactly.
                    return m_updateData.Update("CTKT_BX", col, "" + "\"MA_CTU\" = '" + m_PR_KEY + "' AND \"MA_LOAI_CTU\" ='" + m_MaPhieu.ToString() + "'" + "");
                }


            }
            catch (Exception ex)
            {
                // Only the message goes to the console; the exception type and stack trace are
                // dropped. The caller sees nothing but the false result.
                Console.WriteLine(ex.Message);
                return false;
            }

        }
    }
}
