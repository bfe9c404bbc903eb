/*
 * Holds plain data carriers for printing accounting vouchers, payment request forms, statements
 * and tax invoices, plus one class that loads code-to-name lookups from catalogue tables. The
 * carrier classes have only public fields with defaults and empty constructors, so callers fill
 * them before use. GetChuongLoaiKhoanMuc builds a data accessor from
 * IFS2008_Controls.frmParent.m_strCon and, in its constructor, fills four hashtables, each from
 * one SELECT. AddDienGiaiKMCP then uses the item table to write names into a caller's DataTable. A
 * failed query is swallowed, leaving that lookup empty or partly filled.
 */
using System;
using System.Collections;
using System.Data;

namespace KETOAN
{
    /// <summary>
    /// Summary description for PhieuCNCTKT.
    /// </summary>
    public class PhieuCNCTKT
    {

        /// <summary>
        /// Has no initialiser, so it is null until a caller assigns a table.
        /// </summary>
        public Hashtable htbTIENMATCHUYENKHOAN;

        public bool IsCoNT;
        public bool IsLaNgoaiTe;
        /// <summary>
        /// Has no initialiser, so it holds DateTime.MinValue unless set, unlike the other date
        /// fields, which start at the construction time.
        /// </summary>
        public DateTime NGAYKY_HDG;
        /// <summary>
        /// GIATRIHDGIAY and SOTIENCKCNT start at 0; IsCoNT and IsLaNgoaiTe start false.
        /// </summary>
        public double GIATRIHDGIAY;
        public double SOTIENCKCNT;
        /// <summary>
        /// String fields start as "", so one that was never set reads as an empty string rather
        /// than null.
        /// </summary>
        public string DONVICHUQUAN = "";
        public string TENDONVI = "";
        public string DIACHI = "";
        public string MADIABAN = "";
        public string MASODVSDNS = "";
        public string TENCTMT = "";
        public string MACTMT = "";
        public string TENKHOBACNN = "";
        public string TENKHOBACNN_XUONGDONG = "";
        public string SOTAIKHOAN = "";
        public string MADONVI = "";
        public string BOPHAN = "";
        /// <summary>
        /// Instance field initialisers run on each construction, so every object gets its own
        /// creation time rather than one fixed value.
        /// </summary>
        public DateTime NGAYKY = DateTime.Now;
        public string TENDONVI_DOITAC = "";
        public string DIACHI_DOITAC = "";
        public string MADIABAN_DOITAC = "";
        public string MASODVSDNS_DOITAC = "";
        public string TENCTMT_DOITAC = "";
        public string MACTMT_DOITAC = "";
        public string TENKHOBACNN_DOITAC = "";
        public string TENKHOBACNN_DOITAC1 = "";
        public string SOTAIKHOAN_DOITAC = "";
        public string TENKHOBACNN1 = "";
        public string SOTAIKHOANKHOBACNN = "";
        public string TENKBNN_NGANHANG = "";
        public string NGUOINHANTIEN = "";
        public string DIACHI_NGUOINHAN = "";
        public string SOCMTND = "";
        public DateTime NGAYCAP = DateTime.Now;
        public string NOICAP = "";
        public string NGUOILAP = "";
        public string KETOANTRUONG = "";
        public string KETOAN = "";
        public string CHUTAIKHOAN = "";
        public string THUQUY = "";
        public string GIAMDOC = "";
        public string THUTRUONGDONVI = "";
        /// <summary>
        /// The amount is carried as text in both figures and words, so any formatting is done
        /// before it is stored here.
        /// </summary>
        public string SOTIENSO = "";
        public string SOTIENCHU = "";
        public string LIDO = "";
        public string CHUNGTUKEMTHEO = "";
        public string TKDOIUNG = "";
        public string TKNO_CO = "";
        public string CHUNGTUGOC = "";
        public string GHINO_CO = "";
        public string NIENDO = "";
        public string SOCT = "";
        public string NGANSACH = "";
        public string TINHCHATNGUONKINHPHI = "";
        public string QUYENSO = "";
        public string LANGGUAGE = "";
        public string DIGIT_DECIMAL = "";
        public string DIGIT_GROUP = "";
        public string CHUONG = "";
        public string MATINHCHATNGUONKINHPHI = "";
        public DateTime NGAYDUYET = DateTime.Now;
        public DateTime NGAYLAP = DateTime.Now;
        public DateTime NGAYCANCU = DateTime.Now;
        public string KIEU_TU_TC_CK_TM = "";
        public string SHOWNOIDUNG = "";
        public string MA_CHUONG = "";
        public string MA_LOAIKHOAN = "";
        public string PHUTRACHKETOAN = "";
        public string DONVITIENTE = "";
        public string SODUYET = "";
        public DateTime NGAYDUYETCANCUTAMUNG = DateTime.Now;
        public string TENDUAN = "";
        public string LOAI = "";
        public string MAKHOBAC = "";
        public string MAKHOBAC_DOITAC = "";
        public string CANCUTHONGTRIDUYETSO = "";
        public DateTime CANCUTHONGTRIDUYETNGAY = DateTime.Now;
        public string MAQUY = "";
        public string NOPTRAKINHPHI = "";
        public string CANCUTAMUNGCHINGANSACH = "";
        public string CHUDAUTU = "";
        public string THUOCNGUONVONDAUTU = "";
        public string KEHOACHNAM = "";
        public string MADUAN = "";
        public string THEOYEUCAUCUA = "";
        public string SOVANBAN = "";
        public string MACAPNS = "";
        public string TKNOPTRA = "";
        public string MACAPNSDVT = "";
        public string MACAPNSDVN = "";
        public string MANDKT_NOPTRAVDT = "";
        public string MANKT_NOPTRAVDT = "";
        public string MACHUONG_NOPTRAVDT = "";
        public string TYGIATHUCTE = "";
        public string TONGNGOAITE = "";
        public string TIEN_HT = "";
        public string CTGS = "";
        public string strChendonvi = "";
        public string SOHOPDGIAY = "";
        public string SOHOPDCKC = "";
        public string MA_DTPN_K = "";
        public string TEN_DONVI_NT = "";
        public string MA_THUE_DVNT = "";
        public string MA_KMCP_NT = "";
        public string MA_CHUONG_NT = "";
        public string MA_DTPN_NT_CQT = "";
        public string TEN_DONVI_NT_CQT = "";
        public string TEN_DONVI_NT_KHOBAC = "";
        public string TK_THUE_DAURA = "";
        public string TK_THUE_DAUVAO = "";
        public string HINHTHUCTT = "";
        /// <summary>
        /// NGAY_CTU: the date of the voucher being printed (a DateTime, as the print form's htbParam["NgayCT"] holds it).
        /// Shared: frmPhieu and frmPhieuNN set it as they build the preview, and GetBienHeThong reads it.
        /// </summary>
        public static object ngayctu = "";
        /// <summary>
        /// These flags are strings, not bools, and start empty.
        /// </summary>
        public string chktamung = ""; 
        public string chkungtruoc = ""; 
        public string chkthanhtoansott = ""; 
        public string chkungtruocchuadktt = "";
        public string chkthanhthucchi = ""; 
        public string chkungtruocdudktt = "";
        #region constructure
        /// <summary>
        /// Does nothing; all initial state comes from the field initialisers.
        /// </summary>
        public PhieuCNCTKT()
        {
        }
        #endregion
    }



    /// <summary>
    /// Summary description for GiayDeNghiThanhToan.
    /// </summary>
    public class GiayDeNghiThanhToan
    {
        /// <summary>
        /// Each field has a default (empty string or construction time), so a partly filled object
        /// can still be read without null checks.
        /// </summary>
        public string SO = "";
        public string TKNO = "";
        public string TKCO = "";
        public DateTime NGAYDUYET = DateTime.Now;
        public DateTime NGAYLAP = DateTime.Now;
        public DateTime NGAYCANCU = DateTime.Now;
        public string SODUYET = "";
        public DateTime NGAYDUYETCANCUTAMUNG = DateTime.Now;
        public string TKNO_CO = "";
        public string LOAITK = "";
        public string CANCUSODUTAMUNGCHINGANSACH = "";
        public DateTime NGAYCANCUSODUTAMUNG = DateTime.Now;
        public string NGANSACH = "";
        public string TINHCHATNGUONKINHPHI="";
        public string MAQUY="";
        public string MACAPNGANSACH="";
        #region constructure
        public GiayDeNghiThanhToan()
        { }
        #endregion
    }
    /// <summary>
    /// Summary description for GiayDeNghiThanhToanTamUngVonDauTu.
    /// </summary>
    public class GiayDeNghiThanhToanTamUngVonDauTu
    {
        /// <summary>
        /// Dates such as NGAYBANGKE and NGAYHOPDONG default to the construction time, not to an
        /// empty date, so an unset date is indistinguishable from today.
        /// </summary>
        public string SO = "";
        public string TKNO = "";
        public string TKCO = "";
        public DateTime NGAYLAP = DateTime.Now;
        public string CHUDAUTU = "";
        public string TAIKHOAN = "";
        public string SOBANGKE = "";
        public DateTime NGAYBANGKE = DateTime.Now;
        public string SOHOPDONG = "";
        public DateTime NGAYHOPDONG = DateTime.Now;
        public string NAMKEHOACH = "";
        public DateTime NGAYHETKEHOACH = DateTime.Now;
        public string TKNO_CO = "";
        public string LOAITK = "";
        public string SOTAMUNGKINHPHIDAUTU = "";
        public string GIAYDENGHITAMUNGDAUTUSO = "";
        public DateTime NGAYGIAYDENGHITAMUNGVONDAUTU= DateTime.Now;
        public string NGANSACH = "";
        public string TINHCHATNGUONKINHPHI="";
        public string MAQUY="";
        public string MACAPNGANSACH="";
        public DateTime NGAYKY = DateTime.Now;
        #region constructure
        public GiayDeNghiThanhToanTamUngVonDauTu()
        { }
        #endregion
    }
    /// <summary>
    /// Summary description for Bangkechungtuthanhtoan.
    /// </summary>
    public class Bangkechungtuthanhtoan
    {
        public string DONVI = "";
        public string SO = "";
        public string MACHUONG = "";
        public string SOTAIKHOAN = "";
        public string TKNO_CO = "";
        public string LOAITK = "";
        public string MAQUY = "";
        public string MACAPNGANSACH = "";
        public DateTime NGAYKY = DateTime.Now;
        public string NOIKY = "";
        public string SOTIENCHU = "";
        public string MASODVQHNS="";
        public string MANGUONNS="";
        public string MACTMTDA="";
        /// <summary>
        /// These three flags are static, so setting one affects every later reader in the process,
        /// not just one Bangkechungtuthanhtoan; the two Display flags start true and blchk14 starts
        /// false.
        /// </summary>
        public static bool Display_ctu = true;
        public static bool Display_hdon = true;
        public static bool blchk14 = false;
        #region constructure
        public Bangkechungtuthanhtoan()
        { }
        #endregion
    }
    /// <summary>
    /// Every field, including dates and amounts, is a string, so totals and tax values must be
    /// formatted by the caller before they are stored.
    /// </summary>
    public class InHoaDonThue
    {
        public string CTLien = "";
        public string DONVI = "";
        public string KETOANTRUONG = "";
        public string THUTRUONGDONVI = "";
        public string TONGTIENCHU = "";
        public string DIACHI = "";
        public string DIENTHOAI = "";
        public string TEN_DV = "";
        public string SOTK_2 = "";
        public string SoTK = "";
        /// <summary>
        /// MS11 to MS114 and MS21 to MS214 form two parallel groups of fourteen string slots each.
        /// </summary>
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
        public string NgayThang = "";
        public string SoHD = "";
        public string MA_MAUHDON = "";
        public string ThueSuat = "";
        public string TongCong = "";
        public string TienThue = "";
        public string TongThanhToan = "";
        public string TenCucThue = "";
        public string KyHieu = "";
        #region constructure
        public InHoaDonThue()
        { }
        #endregion

    }
    public class GetChuongLoaiKhoanMuc
    {
        /// <summary>
        /// Created once in the constructor and reused by all four loaders.
        /// </summary>
        IFS2008_DataAccess.CGetData m_getData;
        /// <summary>
        /// Each lookup maps a code string to its name string, filled once at construction.
        /// </summary>
        public Hashtable htbChuong;
        public Hashtable htbNguonVon;
        public Hashtable htbKhoan_Loai;
        public Hashtable htbMuc;
        /// <summary>
        /// Keeps the raw funding-source rows alongside htbNguonVon, so callers can use the table
        /// itself and not only the code-to-name map.
        /// </summary>
        public DataTable m_tbNVON;
        /// <summary>
        /// Every new instance queries the database four times, so the lookups reflect the
        /// catalogues as they stand at construction.
        /// </summary>
        public GetChuongLoaiKhoanMuc()
        {
            // The connection string is read from a static field at this moment, so it must already
            // be set before any instance is created.
            m_getData = new IFS2008_DataAccess.CGetData(IFS2008_Controls.frmParent.m_strCon);
            // The accessor must exist before these calls; each loader creates its own hashtable
            // before querying, so after construction none of the four maps is null.
            GetChuong();
            GetLoai_Khoan();
            GetMuc();
            GetNguonVon();
        }
        /// <summary>
        /// For each row whose code column, as a string, is a key of htbMuc, overwrites the
        /// description column with that name; e.g. a row with code "A1", where htbMuc maps "A1" to
        /// "Salaries", gets "Salaries", while rows with unknown codes are left unchanged. A null
        /// table does nothing, and both column names must exist in the table.
        /// </summary>
        public void AddDienGiaiKMCP(DataTable tb, string tencotKMCP, string tencotDIENGIAI)
        {
            if (tb != null)
            {


                foreach (DataRow r in tb.Rows)
                {

                    // A DBNull code becomes "", which matches only if such a key was loaded.
                    if (htbMuc.Contains(r[tencotKMCP].ToString()))
                    {
                        r[tencotDIENGIAI] = htbMuc[r[tencotKMCP].ToString()].ToString();
                    }

                }
            }
        }
        private void GetChuong()
        {
            DataTable tb = new DataTable();
            // Created before the try, so the map is empty rather than null if the query throws.
            htbChuong = new Hashtable();
            try
            {
                // ORDER BY does not survive into a Hashtable, which keeps no order.
                tb = m_getData.GetDataTableBySql("SELECT \"MA_CHUONG\", \"TEN_CHUONG\" FROM \"DM_CHUONG\"  ORDER BY \"MA_CHUONG\"");
                foreach (DataRow r in tb.Rows)
                {
                    // Skips null codes and keeps the first name for a repeated code; Hashtable.Add
                    // would throw on a duplicate and the catch would end the loop early.
                    if (r["MA_CHUONG"] != DBNull.Value && !htbChuong.Contains(r["MA_CHUONG"].ToString()))
                    {
                        htbChuong.Add(r["MA_CHUONG"].ToString(), r["TEN_CHUONG"].ToString());
                    }

                }
            }
            catch { }
        }
        private void GetLoai_Khoan()
        {
            DataTable tb = new DataTable();
            htbKhoan_Loai = new Hashtable();
            try
            {
                // The concatenated MA_LOAI.MA_LOAIKHOAN column is selected but not read here; e.g.
                // MA_LOAI "a" and MA_LOAIKHOAN "b" give "a.b", yet the key stored is "b" from the
                // MA_LOAIKHOAN1 alias.
                tb = m_getData.GetDataTableBySql("SELECT \"MA_LOAI\"||'.'||\"MA_LOAIKHOAN\" AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\",\"MA_LOAIKHOAN\" AS \"MA_LOAIKHOAN1\",\"MA_LOAI\" FROM \"DM_LOAIKHOAN\"  ORDER BY \"MA_LOAIKHOAN\"");
                foreach (DataRow r in tb.Rows)
                {
                    // Keyed by the khoan code alone, so when two loai share a khoan code, only the
                    // first row read keeps its name.
                    if (r["MA_LOAIKHOAN1"] != DBNull.Value && !htbKhoan_Loai.Contains(r["MA_LOAIKHOAN1"].ToString()))
                    {
                        htbKhoan_Loai.Add(r["MA_LOAIKHOAN1"].ToString(), r["TEN_LOAIKHOAN"].ToString());
                    }

                }
            }
            catch { }
        }
        private void GetMuc()
        {
            DataTable tb = new DataTable();
            htbMuc = new Hashtable();
            try
            {
                // This map is the one AddDienGiaiKMCP reads to fill descriptions.
                tb = m_getData.GetDataTableBySql("SELECT \"MA_KMCP\", \"TEN_KMCP\" FROM \"DM_KMCP\"  ORDER BY \"MA_KMCP\"");
                foreach (DataRow r in tb.Rows)
                {
                    if (r["MA_KMCP"] != DBNull.Value && !htbMuc.Contains(r["MA_KMCP"].ToString()))
                    {
                        htbMuc.Add(r["MA_KMCP"].ToString(), r["TEN_KMCP"].ToString());
                    }

                }
            }
            catch { }
        }
        private void GetNguonVon()
        {
            // Unlike the other loaders, the result is kept in a field; if the query throws, it
            // stays an empty DataTable with no columns.
            m_tbNVON = new DataTable();
            htbNguonVon = new Hashtable();
            try
            {
                m_tbNVON = m_getData.GetDataTableBySql("SELECT \"MA_NVON\", \"TEN_NVON\" FROM \"DM_NVON\"  ORDER BY \"MA_NVON\"");
                foreach (DataRow r in m_tbNVON.Rows)
                {
                    // Same rule as the other loaders: null codes skipped, first name kept for a
                    // repeated code.
                    if (r["MA_NVON"] != DBNull.Value && !htbNguonVon.Contains(r["MA_NVON"].ToString()))
                    {
                        htbNguonVon.Add(r["MA_NVON"].ToString(), r["TEN_NVON"].ToString());
                    }

                }
            }
            catch { }


        }

    }
}
