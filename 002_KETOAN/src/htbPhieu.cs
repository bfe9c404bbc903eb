/*
 * Holds, for each voucher or receipt print form, a pair of Hashtables of account rules, filled
 * from the LOAIPHIEU_NN table through Phieu_Util one form type at a time. A separate method orders
 * the option buttons of a frmPhieuNN form. It walks the form's m_htbPHIEULAYTHEO_N_C slot keys in
 * ascending order and gives each slot's button the next TabIndex.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace KETOAN
{
    /// <summary>
    /// The account rules of each print form of the debit/credit voucher and the receipts, read from LOAIPHIEU_NN
    /// through Phieu_Util: htbX holds the form's debit accounts (TK_NO), htbX_DU its credit accounts (TK_CO).
    /// </summary>
    public class htbPhieu
    {
        public bool blIsNo = true;

        /// <summary>
        /// Fields are public and passed by ref, so the callee may fill the given tables or replace
        /// them with new instances. Code that stored an earlier reference would then keep the old
        /// table.
        /// </summary>
        public Hashtable htbPhieuThu = new Hashtable(), htbPhieuThu_DU = new Hashtable();
        public Hashtable htbPhieuChi = new Hashtable(), htbPhieuChi_DU = new Hashtable();
        public Hashtable htbPhieuketoan = new Hashtable(), htbPhieuketoan_DU = new Hashtable();
        public Hashtable htbGiayRutDuToanKCK = new Hashtable(), htbGiayRutDuToanKCK_DU = new Hashtable();
        public Hashtable htbGiayRutDuToanKLTM = new Hashtable(), htbGiayRutDuToanKLTM_DU = new Hashtable();
        public Hashtable htbUyNC = new Hashtable(), htbUyNC_DU = new Hashtable();
        public Hashtable htbGiayRutVDT = new Hashtable(), htbGiayRutVDT_DU = new Hashtable();
        public Hashtable htbGiayRutVDT_CK = new Hashtable(), htbGiayRutVDT_CK_DU = new Hashtable();
        public Hashtable htbGiayRutTM = new Hashtable(), htbGiayRutTM_DU = new Hashtable();
        public Hashtable htbGiayNopTraKinhPhiBangTM = new Hashtable(), htbGiayNopTraKinhPhiBangTM_DU = new Hashtable();
        public Hashtable htbGiayNopTraKinhPhiBangCK = new Hashtable(), htbGiayNopTraKinhPhiBangCK_DU = new Hashtable();
        public Hashtable htbGiayNopTraVDTBangTM = new Hashtable(), htbGiayNopTraVDTBangTM_DU = new Hashtable();
        public Hashtable htbGiayNopTraVDTBangCK = new Hashtable(), htbGiayNopTraVDTBangCK_DU = new Hashtable();
        public Hashtable htbBangke = new Hashtable(), htbBangke_DU = new Hashtable();
        public Hashtable htbGiayNopTMVaoTK = new Hashtable(), htbGiayNopTMVaoTK_DU = new Hashtable();
        public Hashtable htbCamketchiNSNN = new Hashtable(), htbCamketchiNSNN_DU = new Hashtable();
        public Hashtable htbBienLaiThu = new Hashtable(), htbBienLaiThu_DU = new Hashtable();
        public Hashtable htbBienLaiThuPhiLephi = new Hashtable(), htbBienLaiThuPhiLephi_DU = new Hashtable();

        /// <summary>Fills each form's rules from its LOAIPHIEU_NN row (MA_PHIEU in the first column).</summary>
        public void GetItemForHashTableReprt(Phieu_Util phieu_util, DataTable dtLoaiPhieu)
        {
            // Every call reads the same dtLoaiPhieu and differs only in the typePhieu value and
            // the pair of tables that receives that form's accounts.
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbPhieuThu, ref htbPhieuThu_DU, frmPhieu.typePhieu.PhieuThu);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbPhieuChi, ref htbPhieuChi_DU, frmPhieu.typePhieu.PhieuChi);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayRutDuToanKCK, ref htbGiayRutDuToanKCK_DU, frmPhieu.typePhieu.DutoanngansachKiemChuyenkhoan);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayRutDuToanKLTM, ref htbGiayRutDuToanKLTM_DU, frmPhieu.typePhieu.DutoanNganSachKiemLinhTienMat);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbPhieuketoan, ref htbPhieuketoan_DU, frmPhieu.typePhieu.PhieuKeToan);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbUyNC, ref htbUyNC_DU, frmPhieu.typePhieu.UyNhiemChi);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayRutVDT, ref htbGiayRutVDT_DU, frmPhieu.typePhieu.RutvondautuTM);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayRutTM, ref htbGiayRutTM_DU, frmPhieu.typePhieu.RutTienMat);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayNopTraKinhPhiBangTM, ref htbGiayNopTraKinhPhiBangTM_DU, frmPhieu.typePhieu.GiayNopTraKinhPhiBangTienMat);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayNopTraKinhPhiBangCK, ref htbGiayNopTraKinhPhiBangCK_DU, frmPhieu.typePhieu.GiayNopTraKinhPhiBangChuyenKhoan);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayRutVDT_CK, ref htbGiayRutVDT_CK_DU, frmPhieu.typePhieu.RutvondautuCK);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayNopTraVDTBangTM, ref htbGiayNopTraVDTBangTM_DU, frmPhieu.typePhieu.GiayNopTraVDTBangTienMat);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayNopTraVDTBangCK, ref htbGiayNopTraVDTBangCK_DU, frmPhieu.typePhieu.GiayNopTraVDTBangChuyenKhoan);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbBangke, ref htbBangke_DU, frmPhieu.typePhieu.BangkeChungTu);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbGiayNopTMVaoTK, ref htbGiayNopTMVaoTK_DU, frmPhieu.typePhieu.NopTienMatVaoTK);
            phieu_util.GetItemForHashTableReprt(dtLoaiPhieu, ref htbCamketchiNSNN, ref htbCamketchiNSNN_DU, frmPhieu.typePhieu.CamketchiNSNN);
        }

        /// <summary>Orders the form's options by their slots in m_htbPHIEULAYTHEO_N_C (the form's typePhieu values).</summary>
        public void SetSortted(frmPhieuNN frm)
        {
            // An array index is a slot number. Slots 4 and 11 are null, so a key with one of those
            // values gets no button.
            RadioButton[] bySlot = new RadioButton[]
            {
                frm.rdoPhieuthu, frm.rdoPhieuChi, frm.rdoDutoanNganSachKiemChuyenkhoan, frm.rdoDutoanNganSachKiemLinhTienMat,
                null, frm.rdoVondautuCK, frm.rdoVondautuTM, frm.rdoPhieuKeToan, frm.rdoUynhiemChi, frm.rdoRutTienMat,
                frm.rdoNopTienMatVaoTK, null, frm.rdoNopTraKinhPhiBangTienMat, frm.rdoNopTraKinhPhiBangChuyenKhoan,
                frm.rdoNopTraVDTBangChuyenKhoan, frm.rdoNopTraVDTBangTienMat, frm.rdoBangke, frm.rdoDenghicamketchiNSNN,
                frm.rdoBienlaithutien, frm.rdoBienlaithutienphilephi
            };
            // The keys are sorted ascending and cast to int below, so they must all be boxed ints.
            // Mixed key types make ArrayList.Sort throw, and a non-int key fails the cast.
            ArrayList slots = new ArrayList(frm.m_htbPHIEULAYTHEO_N_C.Keys);
            slots.Sort();
            int tabIndex = 0;
            // For keys {7, 0, 4, 1}, the sorted order 0, 1, 4, 7 gives rdoPhieuthu TabIndex 0,
            // rdoPhieuChi 1 and rdoPhieuKeToan 2; slot 4 is skipped without using a number.
            foreach (object slot in slots)
            {
                int i = (int)slot;
                // Buttons whose slot is not among the keys keep their TabIndex.
                if (i >= 0 && i < bySlot.Length && bySlot[i] != null)
                    bySlot[i].TabIndex = tabIndex++;
            }
        }
    }
}
