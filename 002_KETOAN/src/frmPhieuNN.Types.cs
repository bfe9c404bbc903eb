/*
 * Holds two parallel sets of numeric codes for voucher kinds in the form: a private class of
 * integer fields numbered 1 to 20 and a public enum numbered 0 to 19. Both use the same member
 * names, but their numbering does not differ by one fixed offset.
 */
using System;
using System.Windows.Forms;
using IFS2008_DataAccess;
using ICSharpCode.SharpZipLib.Zip;
namespace KETOAN
{
    public partial class frmPhieuNN : frmCNCT_KT_Parent
    {
        #region Khai báo biến
        /// <summary>
        /// The codes are mutable instance fields, not constants, so reading one needs an instance
        /// of this class.
        /// </summary>
        private class StructMaPhieu
        {
            public Int32 PhieuThu = 1;
            public Int32 PhieuChi = 2;
            public Int32 DutoanngansachKiemChuyenkhoan = 3;
            public Int32 DutoanNganSachKiemLinhTienMat = 4;
            public Int32 Rutvondautu = 5;
            public Int32 RutvondautuCK=6;
            public Int32 RutvondautuTM=7;
            public Int32 PhieuKeToan = 8;
            public Int32 UyNhiemChi = 9;
            public Int32 RutTienMat = 10;
            public Int32 DutoanNganSachKiemLinhTienMatMauChuyenKhoan = 11;
            public Int32 GiayNopTraKinhPhiBangTienMat = 12;
            public Int32 GiayNopTraKinhPhiBangChuyenKhoan = 13;
            public Int32 GiayNopTraVDTBangChuyenKhoan = 14;
            public Int32 GiayNopTraVDTBangTienMat = 15;
            public Int32 BangkeChungTu = 16;
            public Int32 NopTienMatVaoTK = 17;
            public Int32 CamketchiNSNN = 18;
            public Int32 BienLaiThu = 19;
            public Int32 BienLaiThuPhiLePhi = 20;
        };
        /// <summary>
        /// The values run from 0 to 19 with no gaps.
        /// </summary>
        public enum typePhieu
        {
            PhieuThu = 0,
            PhieuChi = 1,
            DutoanngansachKiemChuyenkhoan = 2,
            DutoanNganSachKiemLinhTienMat = 3,
            Rutvondautu = 4,
            RutvondautuCK = 5,
            RutvondautuTM = 6,
            PhieuKeToan = 7,
            UyNhiemChi = 8,
            RutTienMat = 9,
            /// <summary>
            /// This member is 10 here but 17 in the class, and members 11 through 16 hold equal
            /// values in both. Adding one therefore maps enum to class only for the first ten
            /// members and the last three.
            /// </summary>
            NopTienMatVaoTK = 10,
            DutoanNganSachKiemLinhTienMatMauChuyenKhoan=11,
            GiayNopTraKinhPhiBangTienMat=12,
            GiayNopTraKinhPhiBangChuyenKhoan=13,
            GiayNopTraVDTBangChuyenKhoan=14,
            GiayNopTraVDTBangTienMat=15,
            BangkeChungTu=16,
            CamketchiNSNN=17,
            BienLaiThu=18,
            BienLaiThuPhiLePhi=19
        }
        
        #endregion
    }
}
