/*
 * Defines two separate numberings of voucher kinds for the frmPhieu form. One is a private class
 * whose instance fields hold fixed integer codes, and the other is a public enum that names the
 * same kinds. Neither refers to the other.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using Npgsql;
using IFS2008_Controls;
using IFS2008_Util;

namespace KETOAN
{
    public partial class frmPhieu : frmCNCT_KT_Parent
    {
        
        /// <summary>
        /// The constructor numbers the codes from 1 upward in declaration order, so callers read
        /// them as fields of an object rather than as constants.
        /// </summary>
        private class StructMaPhieu
        {
            public int PhieuThu;
            public int PhieuChi;
            public int DutoanngansachKiemChuyenkhoan;
            public int DutoanNganSachKiemLinhTienMat;
            public int Rutvondautu;
            public int RutvondautuCK;
            public int RutvondautuTM;
            public int PhieuKeToan;
            public int UyNhiemChi;
            public int RutTienMat;
            public int NopTienMatTK;
            public int DutoanNganSachKiemLinhTienMatMauChuyenKhoan;
            public int GiayNopTraKinhPhiBangTienMat;
            public int GiayNopTraKinhPhiBangChuyenKhoan;
            public int GiayNopTraVDTBangChuyenKhoan;
            public int GiayNopTraVDTBangTienMat;
            public int BangkeChungTu;
            public int CamketchiNSNN;
            public StructMaPhieu()
            {
                // Codes here start at 1 while the enum starts at 0, so PhieuThu is 1 here and 0 in
                // typePhieu; the first ten kinds differ by one between the two numberings.
                this.PhieuThu = 1;
                this.PhieuChi = 2;
                this.DutoanngansachKiemChuyenkhoan = 3;
                this.DutoanNganSachKiemLinhTienMat = 4;
                this.Rutvondautu = 5;
                this.RutvondautuCK = 6;
                this.RutvondautuTM = 7;
                this.PhieuKeToan = 8;
                this.UyNhiemChi = 9;
                this.RutTienMat = 10;
                this.DutoanNganSachKiemLinhTienMatMauChuyenKhoan = 11;
                this.GiayNopTraKinhPhiBangTienMat = 12;
                this.GiayNopTraKinhPhiBangChuyenKhoan = 13;
                this.GiayNopTraVDTBangChuyenKhoan = 14;
                this.GiayNopTraVDTBangTienMat = 15;
                this.BangkeChungTu = 16;
                this.CamketchiNSNN = 17;
            }
        }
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
            NopTienMatVaoTK = 10,
            /// <summary>
            /// Members after NopTienMatVaoTK have no explicit value, so each one is the previous
            /// value plus one. This member is 11 and CamketchiNSNN is 17, the same numbers the
            /// constructor assigns to these names.
            /// </summary>
            DutoanNganSachKiemLinhTienMatMauChuyenKhoan,
            GiayNopTraKinhPhiBangTienMat,
            GiayNopTraKinhPhiBangChuyenKhoan,
            GiayNopTraVDTBangChuyenKhoan,
            GiayNopTraVDTBangTienMat,
            BangkeChungTu,
            CamketchiNSNN
        }
    }
}
