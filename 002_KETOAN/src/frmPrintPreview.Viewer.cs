/*
 * Helpers of the print preview form that adjust the loaded Crystal Reports document m_doc and its
 * data table m_dataSource before display, each branching on the current layout in m_tyreport.
 * GetTONGTIEN totals an amount column and measures each row's description through CheckLengND and
 * the three-argument ChangLocationObject. It pads the table with blank rows to fill the layout's
 * row count and stores the total in TONGTIENSO and the distinct contra accounts in strTKDOIUNG.
 * The five-argument ChangLocationObject uses CatXau to count wrapped lines and shifts named
 * objects down to make room. CheckEmage reads account prefix lists from m_htBienht and hands them
 * to CheckNV.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using IFS2008_Controls;
using System.Collections;
namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        #region Khai bao bien
        /// <summary>
        /// Layout codes for the documents this form renders; m_tyreport holds one of them, and
        /// every switch and comparison below branches on it. The values are explicit, so reordering
        /// members does not change them.
        /// </summary>
        public enum TypeReport
        {
            GiayDeNghiThanhToan = 0,
            GiayDeNghiThanhToanTamUngVonDauTu = 1,
            Bangkechungtuthanhtoan = 2,
            DutoanngansachKiemChuyenkhoan = 3,
            DutoanNganSachKiemLinhTienMat = 4,
            PhieuKeToan = 5,
            PhieuThu = 6,
            PhieuChi = 7,
            Rutvondautu = 8,
            RutvondautuCK = 9,
            RutvondautuTM = 10,
            UyNhiemChi = 11,
            RutTienMat = 12,
            NopTienMatVaoTK = 13,
            GiayNopTraKinhPhiBangTienMat = 14,
            GiayNopTraKinhPhiBangChuyenKhoan = 15,
            GiayNopTraVDTBangTienMat = 16,
            GiayNopTraVDTBangChuyenKhoan = 17,
            GiayDeNghiThanhToanTamUngVDTC203 = 18,
            GiayDeNghiThanhToanTamUngVDTC302 = 19,
            Bangkechitietchungtuketoan = 20,
            InHoaDonThue = 21,
            GiaycamketchiNSNN = 22,
            BienLaiThu=23,
            BienLaiThuPhiLePhi=24,
        }
        public static bool m_blShowDemo = true;// false la an thong bao, true la Show thong bao
        public static bool isSUDUNG_THUCHICO_CTGS = false;
        public static bool isCapNhatChucDanh = false;

        public enum TypeReportOther
        {
            ChungTuKetChuyen = 0,
            ChungTuKhoanMuc = 1,
            None = 2
        }
        public static bool ischendvt = false, blSOTIENCHU = false, blNHANNOPTIEN = false;
        public static string txtdonvitinh = "";
        public static bool isBoPhan = true;
        #endregion
        /// <summary>
        /// Finds the first object named NameOfmainObj whose text, wrapped to maxlength by CatXau,
        /// needs extra lines. It then moves every object named in arrObjectName down by buocnhay
        /// once per extra line, at most imaxXuongdong times. Example: three wraps with
        /// imaxXuongdong 2 and buocnhay 240 move each listed object down 480. With no wrapping
        /// match, nothing moves.
        /// </summary>
        private void ChangLocationObject(string NameOfmainObj, string CurrentValue, int maxlength, System.Collections.ArrayList arrObjectName, int buocnhay)
        {
            bool blflag = false;
            int kxuongdong = 0;
            foreach (CrystalDecisions.CrystalReports.Engine.ReportObject obj in m_doc.ReportDefinition.ReportObjects)
            {
                if (obj.Name == NameOfmainObj)
                {
                    try
                    {
                        System.Drawing.Font font = null;
                        // Only field and text objects provide a font, and for other object types
                        // font stays null. On PhieuThu and PhieuChi the font.Size read below then
                        // throws into the catch, which returns with nothing moved.
                        if (obj.GetType() == typeof(CrystalDecisions.CrystalReports.Engine.FieldObject))
                        {
                            CrystalDecisions.CrystalReports.Engine.FieldObject objfield = (CrystalDecisions.CrystalReports.Engine.FieldObject)obj;
                            font = objfield.Font;
                            int maxlengtheleObject = objfield.Width;
                            System.Drawing.Size size = TextRenderer.MeasureText(CurrentValue.Trim(), font);
                            int widthText = size.Width;
                        }
                        else if (obj.GetType() == typeof(CrystalDecisions.CrystalReports.Engine.TextObject))
                        {
                            CrystalDecisions.CrystalReports.Engine.TextObject txtobj = (CrystalDecisions.CrystalReports.Engine.TextObject)obj;
                            font = txtobj.Font;
                            int maxlengtheleObject = txtobj.Width;
                            System.Drawing.Size size = TextRenderer.MeasureText(CurrentValue.Trim(), font);
                            int widthText = size.Width;
                        }
                        // PhieuThu and PhieuChi replace the caller's values: the step is always
                        // 240, and the wrap width is 334 when the font is 12 point.
                        if ((m_tyreport == TypeReport.PhieuThu) || (m_tyreport == TypeReport.PhieuChi))
                        {
                            if (font.Size == 12)
                            {
                                maxlength = 334;
                            }
                            buocnhay = 240;
                        }

                        int k = CatXau(CurrentValue, maxlength, font);
                        // A same-named object that does not wrap lets the search continue with
                        // later objects.
                        if (k > 0)
                        {
                            blflag = true;
                            kxuongdong = k;
                            break;
                        }
                    }
                    catch (Exception ex)
                    { return; }
                }

            }
            if (!blflag) return;
            if (kxuongdong > imaxXuongdong) kxuongdong = imaxXuongdong;
            // A name listed twice in arrObjectName is moved twice per pass, and names matching no
            // object are ignored.
            for (int i = 0; i < kxuongdong; i++)
            {
                foreach (CrystalDecisions.CrystalReports.Engine.ReportObject obj in m_doc.ReportDefinition.ReportObjects)
                {
                    foreach (string currname in arrObjectName)
                    {
                        try
                        {
                            if (obj.Name == currname)
                            {
                                obj.Top = obj.Top + buocnhay;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }
            }
        }
        /// <summary>
        /// Counts the line breaks a greedy word wrap needs to fit strSource into widthContaint
        /// pixels with the given font; only the count is returned. Words are split on single
        /// spaces, so runs of spaces produce empty words that still take part in measuring.
        /// </summary>
        private int CatXau(string strSource, int widthContaint, System.Drawing.Font font)
        {
            string strdest = "";
            string strcopy = "";
            string[] arr = strSource.Trim().Split(' ');
            int i = 0;
            int xuongdong = 0;
            while (i < arr.Length)
            {
                strcopy += arr[i] + " ";
                System.Drawing.Size size = TextRenderer.MeasureText(strcopy, font);
                int widthW = size.Width;
                // A word alone on a line is always accepted even when wider than the limit, so an
                // oversized word adds no break and the loop always advances. Example: if 'ab cd '
                // fits but 'ab cd ef ' does not, the count becomes 1 and measuring restarts with
                // 'ef '.
                if (widthW <= widthContaint || strcopy == arr[i] + " ")
                {
                    strdest += arr[i] + " ";
                    i++;
                }
                else
                {
                    if (i == arr.Length) break;
                    strdest += Environment.NewLine;
                    strcopy = "";
                    xuongdong++;
                }
            }
            return xuongdong;
        }
        /// <summary>
        /// Assigns obj to pictBox when its name is ImageName, otherwise to Box when it is BoxName,
        /// and leaves the other reference as it was. The cast throws if the named object is not of
        /// the expected kind.
        /// </summary>
        private void SearchBoxCurrent(string BoxName, string ImageName, CrystalDecisions.CrystalReports.Engine.ReportObject obj, ref CrystalDecisions.CrystalReports.Engine.PictureObject pictBox, ref CrystalDecisions.CrystalReports.Engine.BoxObject Box)
        {
            if (obj.Name == ImageName)
            {
                pictBox = (CrystalDecisions.CrystalReports.Engine.PictureObject)obj;
            }
            else if (obj.Name == BoxName)
            {
                Box = (CrystalDecisions.CrystalReports.Engine.BoxObject)obj;
            }
        }
        /// <summary>
        /// Finds the viewer's PageView child by type name, ignoring case, and shrinks its inner tab
        /// strip to a fixed 0-by-1 button strip so the page tabs take no visible space. Any
        /// failure, such as a different child layout, is ignored.
        /// </summary>
        void visibleTabMain()
        {
            try
            {
                foreach (Control CONTROL in crystalReportViewer1.Controls)
                {
                    if (String.Compare(CONTROL.GetType().Name, "PageView",
                                       true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        TabControl tab_control = (TabControl)((CrystalDecisions.Windows.Forms.PageView)CONTROL).Controls[0];
                        tab_control.ItemSize = new Size(0, 1);
                        tab_control.SizeMode = TabSizeMode.Fixed;
                        tab_control.Appearance = TabAppearance.Buttons;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds account-prefix sets from the comma-separated settings DEFAULT_TAMUNG,
        /// DEFAULT_THUCCHI, DEFAULT_TIENMAT, DEFAULT_CHUYENKHOAN and DEFAULT_THANHTOAN, then passes
        /// some of them to CheckNV according to the layout. A missing setting throws on ToString,
        /// and its catch leaves that set empty. Entries are not trimmed, so '111, 112' yields '111'
        /// and ' 112', and repeated entries are stored once.
        /// </summary>
        void CheckEmage()
        {
            Hashtable htbTK_TamUng = new Hashtable();
            Hashtable htbTK_ThucChi = new Hashtable();
            Hashtable htbTK_TienMat = new Hashtable();
            Hashtable htbTK_ChuyenKhoan = new Hashtable();
            Hashtable htbTK_ThanhToan = new Hashtable();
            string valuse = "";
            try
            {
                valuse = m_htBienht["DEFAULT_TAMUNG"].ToString().Trim();
                if (valuse != "")
                {
                    foreach (string tk in valuse.Split(','))
                    {
                        if (!htbTK_TamUng.Contains(tk))
                            htbTK_TamUng.Add(tk, tk);
                    }
                }
            }
            catch { }
            try
            {
                valuse = m_htBienht["DEFAULT_THUCCHI"].ToString().Trim();
                if (valuse != "")
                {
                    foreach (string tk in valuse.Split(','))
                    {
                        if (!htbTK_ThucChi.Contains(tk))
                            htbTK_ThucChi.Add(tk, tk);
                    }
                }
            }
            catch { }
            try
            {
                valuse = m_htBienht["DEFAULT_TIENMAT"].ToString().Trim();
                if (valuse != "")
                {
                    foreach (string tk in valuse.Split(','))
                    {
                        if (!htbTK_TienMat.Contains(tk))
                            htbTK_TienMat.Add(tk, tk);
                    }
                }
            }
            catch { }
            try
            {
                valuse = m_htBienht["DEFAULT_CHUYENKHOAN"].ToString().Trim();
                if (valuse != "")
                {
                    foreach (string tk in valuse.Split(','))
                    {
                        if (!htbTK_ChuyenKhoan.Contains(tk))
                            htbTK_ChuyenKhoan.Add(tk, tk);
                    }
                }
            }
            catch { }
            try
            {
                valuse = m_htBienht["DEFAULT_THANHTOAN"].ToString().Trim();
                if (valuse != "")
                {
                    foreach (string tk in valuse.Split(','))
                    {
                        if (!htbTK_ThanhToan.Contains(tk))
                            htbTK_ThanhToan.Add(tk, tk);
                    }
                }
            }
            catch { }
            // When m_blSuDungPhieuMoi is off, DutoanngansachKiemChuyenkhoan and
            // DutoanNganSachKiemLinhTienMat pass null for the cash and transfer sets. In that case
            // GiayNopTraKinhPhiBangTienMat, GiayNopTraKinhPhiBangChuyenKhoan and
            // GiayNopTraVDTBangTienMat skip CheckNV. The remaining listed cases do nothing.
            switch (m_tyreport)
            {
                case TypeReport.Bangkechungtuthanhtoan:
                    CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.DutoanngansachKiemChuyenkhoan:
                    if (!m_blSuDungPhieuMoi)
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, null, null);
                    else
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.DutoanNganSachKiemLinhTienMat:
                    if (!m_blSuDungPhieuMoi)
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, null, null);
                    else
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.Rutvondautu:
                    CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.RutvondautuCK:
                    CheckNV(htbTK_TamUng, htbTK_ThucChi, null, null);
                    break;
                case TypeReport.RutvondautuTM:
                    CheckNV(htbTK_TamUng, htbTK_ThucChi, null, null);
                    break;
                case TypeReport.GiayNopTraKinhPhiBangTienMat:
                    if (m_blSuDungPhieuMoi)
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.GiayNopTraKinhPhiBangChuyenKhoan:
                    if (m_blSuDungPhieuMoi)
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.GiayNopTraVDTBangTienMat:
                    if (m_blSuDungPhieuMoi)
                        CheckNV(htbTK_TamUng, htbTK_ThucChi, htbTK_TienMat, htbTK_ChuyenKhoan);
                    break;
                case TypeReport.GiayDeNghiThanhToan:
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVonDauTu:
                    break;
                case TypeReport.PhieuKeToan:
                    break;
                case TypeReport.PhieuThu:
                    break;
                case TypeReport.PhieuChi:
                    break;
                case TypeReport.UyNhiemChi:
                    break;
                case TypeReport.RutTienMat:
                    break;
                case TypeReport.NopTienMatVaoTK:
                    break;
                case TypeReport.GiayNopTraVDTBangChuyenKhoan:
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC203:
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC302:
                    break;
                case TypeReport.Bangkechitietchungtuketoan:
                    break;
                case TypeReport.InHoaDonThue:
                    break;
                case TypeReport.GiaycamketchiNSNN:
                    break;
                case TypeReport.BienLaiThu:
                    break;
                case TypeReport.BienLaiThuPhiLePhi:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// True when tk starts with any key in htb, so key '112' matches account '1121'. The order
        /// of the keys does not change the result.
        /// </summary>
        private bool CheckContainLoaiTK(Hashtable htb, string tk)
        {
            bool isContains = false;
            foreach (string sltk in htb.Keys)
            {
                if (tk.StartsWith(sltk))
                {
                    isContains = true;
                    break;
                }
            }
            return isContains;
        }
        #region ham xuat excel
        public void ExportExcel(bool isOpen)
        {
        }
        #endregion
        #region Ham xuat ra Word
        public void ExportWord(bool isOpen)
        {
        }
        #endregion
        /// <summary>
        /// Shows the form first, which raises the Load handler wired in InitializeComponent, then
        /// prints m_doc with the given copies, collation and page range and closes the form.
        /// </summary>
        public void Print(int nCopies, bool collated, int startPageN, int endPageN)
        {
            this.Show();
            m_doc.PrintToPrinter(nCopies, collated, startPageN, endPageN);
            this.Close();
        }
        /// <summary>
        /// Returns true when the first object named NameOfmainObj renders the trimmed CurrentValue
        /// wider than maxLength on a single line, without wrapping. No such object gives width 0
        /// and false. A same-named object that is not a field object makes the cast throw.
        /// </summary>
        private bool ChangLocationObject(string NameOfmainObj, string CurrentValue, int maxLength)
        {
            bool blflag = false;
            double widthW = 0;
            foreach (CrystalDecisions.CrystalReports.Engine.ReportObject obj in m_doc.ReportDefinition.ReportObjects)
            {
                if (obj.Name == NameOfmainObj)
                {
                    CrystalDecisions.CrystalReports.Engine.FieldObject objfield = (CrystalDecisions.CrystalReports.Engine.FieldObject)obj;
                    System.Drawing.Font font = objfield.Font;
                    System.Drawing.Size size = TextRenderer.MeasureText(CurrentValue.Trim(), font);
                    widthW = size.Width;
                    break;
                }
            }
            if (widthW > maxLength)
            {
                blflag = true;
            }

            return blflag;
        }
        /// <summary>
        /// Returns true when the noidung1 field measures the text wider than the layout's limit
        /// (350, 250, 450, 450, 328 or 250). It also returns true by default for any layout without
        /// a rule, and for all layouts when m_blSuDungPhieuMoi is off. GetTONGTIEN counts each true
        /// result in checklong.
        /// </summary>
        private bool CheckLengND(object objString)
        {
            bool check = true;
            switch (m_tyreport)
            {
                case TypeReport.DutoanngansachKiemChuyenkhoan:
                    if (m_blSuDungPhieuMoi)
                        check = ChangLocationObject("noidung1", objString.ToString(), 350);
                    break;
                case TypeReport.Rutvondautu:
                    if (m_blSuDungPhieuMoi)
                        check = ChangLocationObject("noidung1", objString.ToString(), 250);
                    break;
                case TypeReport.RutTienMat:
                    if (m_blSuDungPhieuMoi)
                        check = ChangLocationObject("noidung1", objString.ToString(), 450);
                    break;
                case TypeReport.NopTienMatVaoTK:
                    if (m_blSuDungPhieuMoi)
                        check = ChangLocationObject("noidung1", objString.ToString(), 450);
                    break;
                case TypeReport.GiayNopTraKinhPhiBangTienMat:
                    if (m_blSuDungPhieuMoi)
                        check = ChangLocationObject("noidung1", objString.ToString(), 328);
                    break;
                case TypeReport.GiayNopTraVDTBangTienMat:
                    if (m_blSuDungPhieuMoi)
                        check = ChangLocationObject("noidung1", objString.ToString(), 250);
                    break;
                case TypeReport.GiayDeNghiThanhToan:
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVonDauTu:
                    break;
                case TypeReport.Bangkechungtuthanhtoan:
                    break;
                case TypeReport.GiayNopTraVDTBangChuyenKhoan:
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC203:
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC302:
                    break;
                case TypeReport.Bangkechitietchungtuketoan:
                    break;
                case TypeReport.InHoaDonThue:
                    break;
                case TypeReport.GiaycamketchiNSNN:
                    break;
                case TypeReport.BienLaiThu:
                    break;
                case TypeReport.BienLaiThuPhiLePhi:
                    break;
            }
            return check;
        }
        /// <summary>
        /// Sums columname over m_dataSource, writing each parsed decimal back into its cell, stores
        /// the sum in TONGTIENSO and returns Dichso.dichso's result for it. Bangkechungtuthanhtoan,
        /// the GiayDeNghiThanhToan kinds and the two TamUngVDT kinds only sum, skipping rows whose
        /// PR_KEY is null, -1 or -2. All other layouts also measure descriptions, collect contra
        /// accounts into strTKDOIUNG, and may sort and pad the table.
        /// </summary>
        private string GetTONGTIEN(string columname)
        {
            decimal Tongtien = 0;
            int checklong = 0;
            ArrayList arrOfPrkey = new ArrayList();
            if (m_tyreport == TypeReport.Bangkechungtuthanhtoan || m_tyreport == TypeReport.GiayDeNghiThanhToanTamUngVDTC203 || m_tyreport == TypeReport.GiayDeNghiThanhToanTamUngVDTC302 || m_tyreport == TypeReport.GiayDeNghiThanhToan || m_tyreport == TypeReport.GiayDeNghiThanhToanTamUngVonDauTu)
            {
                if (m_dataSource != null)
                {
                    foreach (DataRow row in m_dataSource.Rows)
                    {
                        if (row["PR_KEY"] == DBNull.Value)
                        { continue; }
                        // PR_KEY is parsed outside the try, so a non-numeric key ends the method
                        // with an exception, while a bad amount only skips its row.
                        if (decimal.Parse(row["PR_KEY"].ToString()) == -1 || decimal.Parse(row["PR_KEY"].ToString()) == -2)//Hien thi them dong cuoi cung cho phieu de nghi thanh toan
                        { continue; }
                        try
                        {
                            decimal decValue = decimal.Parse(row[columname].ToString());
                            Tongtien = Tongtien + decValue;
                            row[columname] = decValue;
                        }
                        catch { }

                    }
                }
            }
            else
            {
                // dong is the number of detail rows one page of the layout holds. It stays 0 for
                // layouts not matched below and becomes 8 before padding.
                int dong = 0;
                Hashtable htbTK_DOIUNG = new Hashtable();
                strTKDOIUNG = "";
                if (m_dataSource != null)
                {
                    foreach (DataRow row in m_dataSource.Rows)
                    {
                        string tkdu;
                        // An exception anywhere in this block, from a non-numeric amount or a
                        // missing description column, skips the row's total and write-back. It
                        // does not skip the TK_DOI_UNG step below.
                        try
                        {
                            decimal decValue = decimal.Parse(row[columname].ToString());
                            string colValue = "";
                            // DutoanngansachKiemChuyenkhoan, DutoanNganSachKiemLinhTienMat and
                            // GiaycamketchiNSNN hold 8 rows, Rutvondautu 6, both GiayNopTra groups
                            // 10, and RutTienMat and NopTienMatVaoTK 18. blShowNdung chooses
                            // DIEN_GIAI over TEN_KMCP as the column to measure.
                            if ((m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan) || (m_tyreport == TypeReport.DutoanNganSachKiemLinhTienMat) || (m_tyreport == TypeReport.GiaycamketchiNSNN))
                            {
                                if (blShowNdung)
                                {
                                    colValue = "DIEN_GIAI";
                                }
                                else
                                {
                                    colValue = "TEN_KMCP";
                                }
                                dong = 8;
                            }
                            else if (m_tyreport == TypeReport.Rutvondautu)
                            {
                                if (blShowNdung)
                                {
                                    colValue = "DIEN_GIAI";
                                }
                                else
                                {
                                    colValue = "TEN_KMCP";
                                }
                                dong = 6;
                            }
                            else if (m_tyreport == TypeReport.GiayNopTraKinhPhiBangTienMat || m_tyreport == TypeReport.GiayNopTraKinhPhiBangChuyenKhoan)
                            {
                                if (blShowNdung)
                                {
                                    colValue = "DIEN_GIAI";
                                }
                                else
                                {
                                    colValue = "TEN_KMCP";
                                }
                                dong = 10;
                            }
                            else if (m_tyreport == TypeReport.GiayNopTraVDTBangChuyenKhoan || m_tyreport == TypeReport.GiayNopTraVDTBangTienMat)
                            {
                                if (blShowNdung)
                                {
                                    colValue = "DIEN_GIAI";
                                }
                                else
                                {
                                    colValue = "TEN_KMCP";
                                }
                                dong = 10;
                            }
                            else
                            {
                                if (m_tyreport == TypeReport.RutTienMat)
                                {
                                    colValue = "DIEN_GIAI";
                                }
                                else
                                {
                                    colValue = "TEN_KMCP";
                                }
                                if (m_tyreport == TypeReport.RutTienMat)
                                {
                                    dong = 18;
                                }
                                // This second test overwrites colValue, so in this branch only
                                // NopTienMatVaoTK reads DIEN_GIAI, and RutTienMat ends with
                                // TEN_KMCP.
                                if (m_tyreport == TypeReport.NopTienMatVaoTK)
                                {
                                    colValue = "DIEN_GIAI";
                                }
                                else
                                {
                                    colValue = "TEN_KMCP";
                                }
                                if (m_tyreport == TypeReport.NopTienMatVaoTK)
                                {
                                    dong = 18;
                                }
                            }
                            if (row[colValue] != null)
                            {
                                // Only the text before the first '~@' marker is measured.
                                if (row[colValue].ToString().IndexOf("~@") != -1)
                                {
                                    if (CheckLengND(row[colValue].ToString().Substring(0, row[colValue].ToString().IndexOf("~@"))))
                                    {
                                        checklong++;
                                    }
                                    else
                                    {
                                        arrOfPrkey.Add(row["PR_KEY"]);
                                    }
                                }
                                else
                                {
                                    if (CheckLengND(row[colValue].ToString()))
                                    {
                                        checklong++;
                                    }
                                    else
                                    {
                                        arrOfPrkey.Add(row["PR_KEY"]);
                                    }
                                }
                            }

                            Tongtien = Tongtien + decValue;
                            row[columname] = decValue;
                        }
                        catch { }
                        // Read outside the try, so a table without TK_DOI_UNG throws out of the
                        // method. Blank accounts are skipped, and each distinct account is kept
                        // once.
                        tkdu = row["TK_DOI_UNG"].ToString();
                        if (tkdu.Trim() != "" && !htbTK_DOIUNG.Contains(tkdu))
                            htbTK_DOIUNG.Add(tkdu, tkdu);
                    }
                    if (htbTK_DOIUNG.Count > 0)
                        foreach (string ssTK in htbTK_DOIUNG.Keys)
                        {
                            // Joins the accounts with commas in hashtable enumeration order, which
                            // need not match row order.
                            strTKDOIUNG += strTKDOIUNG == "" ? ssTK : "," + ssTK;
                        }
                    int tongdong = m_dataSource.Rows.Count;
                    int sodongthem = 0;
                    // PhieuChi, PhieuThu, PhieuKeToan, RutTienMat, UyNhiemChi, NopTienMatVaoTK,
                    // BienLaiThu and BienLaiThuPhiLePhi are never sorted or padded.
                    if (m_tyreport != TypeReport.PhieuChi && m_tyreport != TypeReport.PhieuThu && m_tyreport != TypeReport.PhieuKeToan && m_tyreport != TypeReport.RutTienMat && m_tyreport != TypeReport.UyNhiemChi && m_tyreport != TypeReport.NopTienMatVaoTK && m_tyreport != TypeReport.BienLaiThu && m_tyreport != TypeReport.BienLaiThuPhiLePhi)
                    {
                        if (dong == 0)
                            dong = 8;
                        // Pads to a whole page. With dong 10 and no long rows, 7 rows get 3
                        // blanks, and 23 rows get 10 - 3 = 7, making 30. Exactly 10 rows fall to
                        // the else branch and get none.
                        if (tongdong < dong && checklong == 0)
                        {
                            sodongthem = dong - tongdong;
                        }
                        else if (tongdong > dong && checklong == 0)
                        {
                            sodongthem = dong - (tongdong % dong);
                            if ((m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan) || (m_tyreport == TypeReport.DutoanNganSachKiemLinhTienMat) || (m_tyreport == TypeReport.GiaycamketchiNSNN))
                            {
                                sodongthem = 0;
                            }
                        }
                        else
                        {
                            // Long rows are weighted: with checklong 4 and 7 rows, (int)(4 * 1.5)
                            // - 4 = 2, so (7 + 2) % 10 = 9 and 1 blank is added. For a single long
                            // row, (int)1.2 - 1 is 0, so a full page or more pads as in the
                            // no-long case.
                            if (checklong > 1)
                            {
                                sodongthem = dong - ((tongdong + (int)(checklong * 1.5) - checklong) % dong);
                            }
                            else if (checklong == 1)
                            {
                                if (tongdong >= dong)
                                {
                                    sodongthem = dong - ((tongdong + (int)(checklong * 1.2) - checklong) % dong);
                                }
                                else
                                {
                                    sodongthem = dong - tongdong;
                                }
                            }
                        }
                        // Handles a weighted count that lands on a page boundary: 8 rows with
                        // checklong 4 give (8 + 2) % 10 = 0, hence 10, which is reset to 2.
                        if (sodongthem == dong && tongdong < dong)
                        {
                            sodongthem = dong - tongdong;
                        }
                        // These layouts are never padded, overriding every result above.
                        if (m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan || m_tyreport == TypeReport.DutoanNganSachKiemLinhTienMat || m_tyreport == TypeReport.GiaycamketchiNSNN)
                        {
                            sodongthem = 0;
                        }
                        // Sorting by these columns requires them to exist in the table, or the
                        // DataView throws. For isGiayRutDuToanNGOAI_TE the order is left empty and
                        // no padding is added.
                        string strorderby = "NVON,CHUONG,LOAIKHOAN,KMCP ASC";
                        if (isGiayRutDuToanNGOAI_TE)
                        {
                            strorderby = strorderby = "";
                        }
                        DataView dv = new DataView(m_dataSource, "", strorderby, DataViewRowState.CurrentRows);
                        // ToTable builds a new table, so m_dataSource now refers to a sorted copy,
                        // and the padding goes into that copy.
                        m_dataSource = dv.ToTable();
                        if (!isGiayRutDuToanNGOAI_TE)
                        {
                            for (int i = 0; i < sodongthem; i++)
                            {
                                // Blank rows have every column set to DBNull and are appended at
                                // the end, after the sort.
                                DataRow srow = m_dataSource.NewRow();
                                for (int j = 0; j < m_dataSource.Columns.Count; j++)
                                {
                                    srow[j] = DBNull.Value;
                                }
                                m_dataSource.Rows.InsertAt(srow, m_dataSource.Rows.Count);
                            }
                        }
                    }
                }
            }
            string strChu = "";
            // TONGTIENSO keeps the numeric total. The returned string is Dichso.dichso's result
            // for the total formatted with the current culture.
            TONGTIENSO = Tongtien;
            return Dichso.dichso(ref strChu, Tongtien.ToString());
        }
        /// <summary>
        /// Blank or whitespace input returns an empty string without calling the formatter, and
        /// null input throws on Trim.
        /// </summary>
        public static string ReplaceSotheoHeThong(string so)
        {
            if (so.Trim() == "")
                return "";
            so = IFS2008_TextBoxNumber.ReplaceSotheoHeThong(so);
            return so;
        }
        /// <summary>
        /// Returns what remains of TENCTMT after cutting its first LengthCTMT1 characters at a word
        /// boundary. For 'ab cd ef' with 5, the character at 5 is a space, so ' ef' is returned;
        /// with 4, the cut moves back to the space at 2, giving ' cd ef'. With no space before the
        /// limit, the cut is exactly at the limit, and a string no longer than the limit is
        /// returned whole.
        /// </summary>
        private string CutBoCTMT1(string TENCTMT, int LengthCTMT1)
        {
            if (TENCTMT.Length > LengthCTMT1)
            {
                if (TENCTMT.Substring(LengthCTMT1, 1) == " ")
                {
                    return TENCTMT.Substring(LengthCTMT1);
                }
                int pos = TENCTMT.Substring(0, LengthCTMT1).LastIndexOf(" ");
                return TENCTMT.Substring(pos < 0 ? LengthCTMT1 : pos);
            }
            else return TENCTMT;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new IFS2008_Controls.IFS2008_CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, -2);
            this.crystalReportViewer1.Margin = new System.Windows.Forms.Padding(4);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.ShowCopyButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(1113, 600);
            this.crystalReportViewer1.TabIndex = 1;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            // 
            // frmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1117, 598);
            this.Controls.Add(this.crystalReportViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "frmPrintPreview";
            this.Text = "Xem chứng từ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmPrintPreview_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
