namespace WELTADOR.Controls
{
    /// <summary>
    /// The header of a printed VAT invoice (seller, buyer, totals, the two tax codes one character per
    /// box), filled by the voucher forms' GetDataParamToPrint and shown by frmBrow.
    /// </summary>
    public class InHoaDonThue
    {
        public string CTLien = "";
        public string DIACHI = "";
        public string DIENTHOAI = "";
        public string DONVI = "";
        public string MA_MAUHDON = "";
        public string NgayThang = "";
        public string SOTK_2 = "";
        public string SoHD = "";
        public string SoTK = "";
        public string TEN_DV = "";
        public string TONGTIENCHU = "";
        public string ThueSuat = "";
        public string TienThue = "";
        public string TongCong = "";
        public string TongThanhToan = "";
        public string MS11 = "";
        public string MS12 = "";
        public string MS13 = "";
        public string MS14 = "";
        public string MS15 = "";
        public string MS16 = "";
        public string MS17 = "";
        public string MS18 = "";
        public string MS19 = "";
        public string MS110 = "";
        public string MS111 = "";
        public string MS112 = "";
        public string MS113 = "";
        public string MS114 = "";
        public string MS21 = "";
        public string MS22 = "";
        public string MS23 = "";
        public string MS24 = "";
        public string MS25 = "";
        public string MS26 = "";
        public string MS27 = "";
        public string MS28 = "";
        public string MS29 = "";
        public string MS210 = "";
        public string MS211 = "";
        public string MS212 = "";
        public string MS213 = "";
        public string MS214 = "";
    }
}
