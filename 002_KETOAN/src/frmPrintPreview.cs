using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IFS2008_DataAccess;
using IFS2008_Controls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        private string msgNotFoundExcelApp = "Bạn phải cài ứng dụng Excel từ phiên bản 2000 trở lên mới thực hiện được chức năng này !";

        private int isodongthua = 20;
        private int numRowAdd = 0;
        private string tendonvi_doitac = "";

        private string tendonvi = "";

        private bool blIsThucChi = false;
        private bool blIsTamUng = false;
        private bool blIsChuyenKhoan = false;
        private bool blIsTienMat = false;
        private Hashtable htbTIENMATCHUYENKHOAN;

        private string TENCTMT = "";
        private string TENCTMT_K = "";
        private string TENKHOBAC = "";
        private string TENKHOBAC_DOITAC = "";
        private string NOICAPCMT = "";
        private string fileName = "";
        private string strTKDOIUNG = "";
        private string CHUDAUTU = "";
        private string TENDUAN = "";
        private int imaxXuongdong = 4;
        CrystalDecisions.CrystalReports.Engine.ReportDocument m_doc = null;
        private bool blHasCTMT = false;
        public DataTable m_dataSource;
        private bool blErro = false;

        public object m_ObjectParameter = null;
        private decimal TONGTIENSO = 0;

        public bool m_blSuDungPhieuMoi = false;
        public bool m_blSDungNgonNhuMB = true;
        private bool blShowNdung = true;
        private bool blShowOther = true;

        public bool isGiayRutDuToanNGOAI_TE = false;
        public bool _isCTKT_NN = false;

        public Int32 DINGDANG_VND = 10;
        public Int32 DINGDANG_NTE = 10;

        public TypeReport m_tyreport = TypeReport.Bangkechungtuthanhtoan;
        CrystalDecisions.CrystalReports.Engine.ReportDocument rptCover = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        Hashtable _hstChucDanh;
        private TypeReportOther _TypeReportOther = TypeReportOther.None;
        bool blCheckTAMUNG, blCheckTHUCCHI, blCheckTIENMAT, blCheckCHUYENKHOAN;
        private System.ComponentModel.IContainer components;
        public IFS2008_Controls.IFS2008_CrystalReportViewer crystalReportViewer1;
#if REPEAT // built copy: frmPrintPreview.Viewer.cs
        public static bool ischendvt = false;
#endif
        public frmPrintPreview()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.AllowReSizeForm = false;
            this.WindowState = FormWindowState.Normal;
            this.IsShowPreview = true;
            this.crystalReportViewer1.ExportToXLS_EventArgs += new IFS2008_Controls.ExportToXLS_EventHandler(crystalReportViewer1_ExportToXLS_EventArgs);
        }

        private void CloseAppWhenErr(Excel.ApplicationClass App, Excel.Workbook WBook, Excel._Worksheet worksheet, string fileNameDelete, Exception e)
        {
            // The error message is shown only when Excel was started and the file existed, so a
            // failure before Excel starts passes silently.
            bool blClosed = false;
            if (App != null)
            {
                // Quit must come before releasing references; once released, the COM objects can
                // no longer be called.
                App.Quit();
                CloseApp(worksheet);
                CloseApp(WBook);
                CloseApp(App);
                blClosed = true;
            }
            if (File.Exists(fileNameDelete))
            {
                try
                {
                    File.Delete(fileNameDelete);
                }
                catch { }
                if (blClosed)
                {
                    IFS2008_Controls.alert.showDialog("Có lỗi phát sinh: " + (e != null ? e.Message : ""), alertStyle.Error);
                }
            }
        }

        private void CloseApp(object app)
        {
            if (app == null)
            {
                return;
            }
            // Calls ReleaseComObject until the count reaches zero, so every runtime reference to
            // the object is dropped, including ones taken elsewhere.
            int kq = -1;
            do
            {
                kq = Marshal.ReleaseComObject(app);
            }
            while (kq != 0);
        }

        private void OpenApp(ref Excel.ApplicationClass App, ref Excel.Workbook WBook, ref Excel._Worksheet worksheet, string sFileName)
        {
            App = new Excel.ApplicationClass();
            App.Workbooks.Open(sFileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            // The opened file is assumed to be the only workbook in this new Excel instance, so
            // index 1 is it; the first sheet holds the form.
            WBook = App.Application.Workbooks[1];
            worksheet = (Excel.Worksheet)WBook.Sheets[1];
        }

        /// <summary>
        /// Keeps rows with a positive PR_KEY; if none, falls back to PR_KEY_CK. A filter error,
        /// such as a missing column, returns the source table unfiltered.
        /// </summary>
        private DataTable XoaBoBanGhiTrang()
        {
            try
            {
                DataView dv = new DataView(this.m_dataSource, "PR_KEY >0", "", DataViewRowState.CurrentRows);
                if (dv.Count == 0)
                {
                    dv = new DataView(this.m_dataSource, "PR_KEY_CK >0", "", DataViewRowState.CurrentRows);
                }
                return dv.ToTable();
            }
            catch (Exception)
            {
                return this.m_dataSource;
            }
        }

        private DataTable XoaBoBanGhiTrang_KB()
        {
            try
            {
                return this.m_dataSource;
            }
            catch (Exception)
            {
                return this.m_dataSource;
            }
        }

        /// <summary>
        /// blSHOWNOIDUNG must parse as a boolean, or Convert.ToBoolean throws. When true the
        /// narration is used; otherwise the expense-item name, cut before any "~@" marker.
        /// </summary>
        private string GetNoidung(string blSHOWNOIDUNG, object strDIEN_GIAI, object strTEN_KMCP)
        {
            bool blshow = Convert.ToBoolean(blSHOWNOIDUNG);
            string Noidung = "";
            string strnoidung = "", strTENKMCP = "";

            if ((strDIEN_GIAI != System.DBNull.Value) && (strDIEN_GIAI != null)) strnoidung = strDIEN_GIAI.ToString().Trim();
            if ((strTEN_KMCP != System.DBNull.Value) && (strTEN_KMCP != null)) strTENKMCP = strTEN_KMCP.ToString().Trim();

            if (blshow == true)
            {
                Noidung = strnoidung;
            }
            else
            {
                if (strTENKMCP.Contains("~@"))
                {
                    // "Name~@extra" becomes "Name"; a leading marker gives an empty string.
                    Noidung = strTENKMCP.Substring(0, strTENKMCP.IndexOf("~@"));
                }
                else
                {
                    Noidung = strTENKMCP;
                }
            }
            return Noidung;
        }

        /// <summary>
        /// Returns the part after the first dot, e.g. "3.12" gives "12"; with no dot, the whole
        /// value.
        /// </summary>
        private string GetNganhKT_LOAIKHOAN(object LOAIKHOAN)
        {
            string strLOAIKHOAN = "";
            string strNganhKT = "";

            if ((LOAIKHOAN != System.DBNull.Value) && (LOAIKHOAN != null)) strLOAIKHOAN = LOAIKHOAN.ToString().Trim();

            if (strLOAIKHOAN.Contains("."))
            {
                strNganhKT = strLOAIKHOAN.Substring(strLOAIKHOAN.IndexOf(".") + 1);
            }
            else
            {
                strNganhKT = strLOAIKHOAN;
            }
            return strNganhKT;
        }

        /// <summary>
        /// The tick mark is a picture placed at point coordinates on the sheet; if the icon file is
        /// missing, nothing is drawn and no error is raised.
        /// </summary>
        private void SetCheckBox(Excel._Worksheet worksheet, Single left, Single top, Single width, Single height)
        {
            string strPath = Application.StartupPath + @"\Icons\TichChon.png";
            if (File.Exists(strPath))
            {
                worksheet.Shapes.AddPicture(strPath, Office.MsoTriState.msoTrue, Office.MsoTriState.msoFalse, left, top, width, height);
            }
        }

        private void SetUnCheckBox(Excel._Worksheet worksheet, Single left, Single top, Single width, Single height)
        {
            string strPath = Application.StartupPath + @"\Icons\KhongTich.png";
            if (File.Exists(strPath))
            {
                worksheet.Shapes.AddPicture(strPath, Office.MsoTriState.msoTrue, Office.MsoTriState.msoFalse, left, top, width, height);
            }
        }

        private void ExportGRutTienMat(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass App = null;
            Excel.Workbook WBook = null;
            Excel._Worksheet worksheet = null;
            try
            {
                OpenApp(ref App, ref WBook, ref worksheet, sFileName);

                App.Cells[4, "H"] = SETVALUECELL(worksheet, "H", 4, htbContainAllNewValue["SOCT"].ToString(), true);
                App.Cells[8, "B"] = SETVALUECELL(worksheet, "B", 8, htbContainAllNewValue["TENDONVI"].ToString(), true);
                App.Cells[9, "B"] = SETVALUECELL(worksheet, "B", 9, htbContainAllNewValue["DIACHI"].ToString(), true);
                App.Cells[10, "B"] = SETVALUECELL(worksheet, "B", 10, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                App.Cells[11, "B"] = SETVALUECELL(worksheet, "B", 11, htbContainAllNewValue["TENKHOBACNN"].ToString(), true);
                App.Cells[12, "B"] = SETVALUECELL(worksheet, "B", 12, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);

                App.Cells[13, "B"] = SETVALUECELL(worksheet, "B", 13, htbContainAllNewValue["SOCMTND"].ToString(), true);
                App.Cells[13, "G"] = SETVALUECELL(worksheet, "G", 13, GetFormatDate(htbContainAllNewValue["NGAYCAP"]), true);
                App.Cells[13, "J"] = SETVALUECELL(worksheet, "J", 13, htbContainAllNewValue["NOICAP"].ToString(), true);


                int row_BatDauGiaTriChiTiet = 17;
                numRowAdd = 0;

                int soluongdongtrong = 18;
                DataTable table = this.XoaBoBanGhiTrang();
                // Row sizing: the template has soluongdongtrong printed detail rows plus
                // isodongthua spare rows. Beyond both, rows are inserted; otherwise unused spares
                // (and, for short tables, all spares) are deleted. numRowAdd ends as the net row
                // shift for every later fixed row. Example with 18+20: 45 rows insert 7 and shift
                // by 27; 25 rows delete 13 and shift by 7; 10 rows delete 20 and shift by 0.
                if (table.Rows.Count > (soluongdongtrong + isodongthua))
                {
                    // Count of rows needed past the printed and spare rows, inserted just below
                    // the last spare row.
                    numRowAdd = table.Rows.Count - (soluongdongtrong + isodongthua);
                    this.INSERTROWEXCEL(worksheet, row_BatDauGiaTriChiTiet + soluongdongtrong + isodongthua, numRowAdd);
                    // The spares stay in the sheet, so the shift for later rows is the inserted
                    // count plus all spare rows.
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (table.Rows.Count > soluongdongtrong)
                {
                    // Number of spare rows left unused; they are deleted right after the last
                    // filled row.
                    numRowAdd = isodongthua + soluongdongtrong - table.Rows.Count;
                    this.DELETE_ROWEXCEL(worksheet, (table.Rows.Count + 1 + row_BatDauGiaTriChiTiet), numRowAdd);
                    // Only the used spare rows remain, so the shift equals the spares consumed.
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    // All spare rows go; the empty printed rows stay blank, so later fixed rows
                    // keep their template positions.
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(worksheet, (table.Rows.Count + 1 + row_BatDauGiaTriChiTiet), numRowAdd);
                    numRowAdd = 0;
                }

                // Must run after the row resize, since inserting or deleting rows moves the cells
                // these writes address.
                foreach (DataRow dr in table.Rows)
                {
                    // The first row without a key ends the list; rows after it are not printed
                    // even if they hold data.
                    if (dr["PR_KEY"] == System.DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                    {
                        break;
                    }
                    App.Cells[row_BatDauGiaTriChiTiet, "B"] = dr["DIEN_GIAI"].ToString();
                    App.Cells[row_BatDauGiaTriChiTiet, "J"] = dr["SO_TIEN"].ToString();
                    row_BatDauGiaTriChiTiet = row_BatDauGiaTriChiTiet + 1;
                }
                // Template rows below the detail block are offset by numRowAdd to follow the
                // resized block.
                App.Cells[40 + numRowAdd, "G"] = SETVALUECELL(worksheet, "G", 40 + numRowAdd, htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
                App.Cells[40 + numRowAdd, "J"] = SETVALUECELL(worksheet, "J", 40 + numRowAdd, htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);

                // The total comes from the TONGTIENSO field, not from summing the printed rows.
                App.Cells[27 + numRowAdd, "J"] = TONGTIENSO;
                string strTONGTIENSO = "";
                // Dichso.dichso fills the amount in words; strTONGTIENSO is only its ref buffer.
                App.Cells[30 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 30 + numRowAdd, Dichso.dichso(ref strTONGTIENSO, TONGTIENSO), true);

                // The workbook is shown and saved in place; on success Excel is left open for the
                // user and the COM objects are not released here.
                App.Visible = true;
                WBook.Save();
            }
            catch (System.Exception e)
            {
                // On any failure Excel is quit, references released, and the partly written file
                // deleted.
                CloseAppWhenErr(App, WBook, worksheet, sFileName, e);
            }
        }

        private void ExportGNopTienMatVaoTK(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass App = null;
            Excel.Workbook WBook = null;
            Excel._Worksheet worksheet = null;
            try
            {
                OpenApp(ref App, ref WBook, ref worksheet, sFileName);

                App.Cells[4, "K"] = SETVALUECELL(worksheet, "K", 4, htbContainAllNewValue["SOCT"].ToString(), true);
                App.Cells[11, "C"] = SETVALUECELL(worksheet, "C", 11, htbContainAllNewValue["TENDONVI"].ToString(), false);
                App.Cells[9, "B"] = SETVALUECELL(worksheet, "B", 9, htbContainAllNewValue["DIACHI"].ToString(), true);
                App.Cells[10, "B"] = SETVALUECELL(worksheet, "B", 10, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                App.Cells[10, "F"] = SETVALUECELL(worksheet, "F", 10, htbContainAllNewValue["TENKHOBACNN"].ToString(), false);
                App.Cells[8, "D"] = SETVALUECELL(worksheet, "D", 8, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);


                // This template starts its details one row higher than the withdrawal form, but
                // uses the same 18+20 row sizing.
                int row_BatDauGiaTriChiTiet = 16;
                numRowAdd = 0;

                int soluongdongtrong = 18;
                DataTable table = this.XoaBoBanGhiTrang();
                if (table.Rows.Count > (soluongdongtrong + isodongthua))
                {
                    numRowAdd = table.Rows.Count - (soluongdongtrong + isodongthua);
                    this.INSERTROWEXCEL(worksheet, row_BatDauGiaTriChiTiet + soluongdongtrong + isodongthua, numRowAdd);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (table.Rows.Count > soluongdongtrong)
                {
                    numRowAdd = isodongthua + soluongdongtrong - table.Rows.Count;
                    this.DELETE_ROWEXCEL(worksheet, (table.Rows.Count + 1 + row_BatDauGiaTriChiTiet), numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(worksheet, (table.Rows.Count + 1 + row_BatDauGiaTriChiTiet), numRowAdd);
                    numRowAdd = 0;
                }

                foreach (DataRow dr in table.Rows)
                {
                    if (dr["PR_KEY"] == System.DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                    {
                        break;
                    }
                    App.Cells[row_BatDauGiaTriChiTiet, "B"] = dr["DIEN_GIAI"].ToString();
                    App.Cells[row_BatDauGiaTriChiTiet, "J"] = dr["SO_TIEN"].ToString();
                    row_BatDauGiaTriChiTiet = row_BatDauGiaTriChiTiet + 1;
                }
                App.Cells[34 + numRowAdd, "J"] = TONGTIENSO;
                string strTONGTIENSO = "";
                App.Cells[36 + numRowAdd, "E"] = SETVALUECELL(worksheet, "E", 36 + numRowAdd, Dichso.dichso(ref strTONGTIENSO, TONGTIENSO), true);
                // The signer cells here are written directly, without SETVALUECELL.
                App.Cells[43 + numRowAdd, "J"] = htbContainAllNewValue["KETOANTRUONG"].ToString();
                App.Cells[43 + numRowAdd, "H"] = htbContainAllNewValue["NGUOILAP"].ToString();
                App.Cells[43 + numRowAdd, "E"] = htbContainAllNewValue["THUQUY"].ToString();
                App.Cells[43 + numRowAdd, "B"] = htbContainAllNewValue["NGUOINHANTIEN"].ToString();

                App.Visible = true;
                WBook.Save();
            }
            catch (System.Exception e)
            {
                CloseAppWhenErr(App, WBook, worksheet, sFileName, e);
            }
        }

        private void ExportGRutDuToanNganSach(string sFileName, Hashtable htbContainAllNewValue)
        {
            Excel.ApplicationClass App = null;
            Excel.Workbook WBook = null;
            Excel._Worksheet worksheet = null;
            try
            {
                OpenApp(ref App, ref WBook, ref worksheet, sFileName);

                // The voucher number and budget year share one cell.
                App.Cells[5, "K"] = SETVALUECELL(worksheet, "K", 5, htbContainAllNewValue["SOCT"].ToString() + " Năm NS:" + htbContainAllNewValue["NIENDO"].ToString(), true);
                App.Cells[8, "B"] = SETVALUECELL(worksheet, "B", 8, htbContainAllNewValue["TENDONVI"].ToString(), true);
                App.Cells[9, "B"] = SETVALUECELL(worksheet, "B", 9, htbContainAllNewValue["SOTAIKHOAN"].ToString(), true);
                App.Cells[9, "G"] = SETVALUECELL(worksheet, "G", 9, htbContainAllNewValue["TENKHOBACNN"].ToString(), true);


                App.Cells[10, "B"] = SETVALUECELL(worksheet, "B", 10, htbContainAllNewValue["TENCTMT"].ToString(), true);
                App.Cells[11, "I"] = SETVALUECELL(worksheet, "I", 11, htbContainAllNewValue["MACTMT"].ToString(), true);


                int row_BatDauGiaTriChiTiet = 16;
                numRowAdd = 0;

                // Only 11 printed detail rows on this form, so the insert and delete thresholds
                // are 31 and 11 rows.
                int soluongdongtrong = 11;
                DataTable table = this.XoaBoBanGhiTrang();
                if (table.Rows.Count > (soluongdongtrong + isodongthua))
                {
                    numRowAdd = table.Rows.Count - (soluongdongtrong + isodongthua);
                    this.INSERTROWEXCEL(worksheet, row_BatDauGiaTriChiTiet + soluongdongtrong + isodongthua, numRowAdd);
                    numRowAdd = numRowAdd + isodongthua;
                }
                else if (table.Rows.Count > soluongdongtrong)
                {
                    numRowAdd = isodongthua + soluongdongtrong - table.Rows.Count;
                    this.DELETE_ROWEXCEL(worksheet, (table.Rows.Count + 1 + row_BatDauGiaTriChiTiet), numRowAdd);
                    numRowAdd = isodongthua - numRowAdd;
                }
                else
                {
                    numRowAdd = isodongthua;
                    DELETE_ROWEXCEL(worksheet, (table.Rows.Count + 1 + row_BatDauGiaTriChiTiet), numRowAdd);
                    numRowAdd = 0;
                }

                decimal tougiatringuyente = 0;
                decimal tongtiengiatri = 0;

                foreach (DataRow dr in table.Rows)
                {
                    if (dr["PR_KEY"] == System.DBNull.Value || dr["PR_KEY"] == null || dr["PR_KEY"].ToString().Trim() == "")
                    {
                        break;
                    }
                    string Noidung = GetNoidung(htbContainAllNewValue["SHOWNOIDUNG"].ToString(), dr["DIEN_GIAI"], dr["TEN_KMCP"]);
                    App.Cells[row_BatDauGiaTriChiTiet, "B"] = Noidung;
                    App.Cells[row_BatDauGiaTriChiTiet, "H"] = dr["NVON"].ToString();
                    App.Cells[row_BatDauGiaTriChiTiet, "E"] = dr["CHUONG"].ToString();
                    App.Cells[row_BatDauGiaTriChiTiet, "G"] = GetNganhKT_LOAIKHOAN(dr["LOAIKHOAN"]);
                    App.Cells[row_BatDauGiaTriChiTiet, "C"] = dr["KMCP"].ToString();
                    App.Cells[row_BatDauGiaTriChiTiet, "I"] = dr["SO_TIEN"];

                    // Lines whose contra account, or debit account when that column exists, starts
                    // with "333" go to column J and its subtotal; all others go to K.
                    if ((dr["TK_DOI_UNG"].ToString().StartsWith("333")))
                    {
                        App.Cells[row_BatDauGiaTriChiTiet, "J"] = dr["SO_TIEN"].ToString();
                        tougiatringuyente += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else if ((table.Columns.Contains("TK_NO") && (dr["TK_NO"].ToString().StartsWith("333"))))
                    {
                        App.Cells[row_BatDauGiaTriChiTiet, "J"] = dr["SO_TIEN"].ToString();
                        tougiatringuyente += Convert.ToDecimal(dr["SO_TIEN"]);
                    }
                    else
                    {
                        App.Cells[row_BatDauGiaTriChiTiet, "K"] = dr["SO_TIEN"].ToString();
                        tongtiengiatri += Convert.ToDecimal(dr["SO_TIEN"]);
                    }

                    row_BatDauGiaTriChiTiet = row_BatDauGiaTriChiTiet + 1;
                }
                // With ischendvt set, the totals are written as strings from
                // GetStringTongSotienSoNhapVao instead of raw decimals.
                if (ischendvt)
                {
                    var tongtien = GetStringTongSotienSoNhapVao(ischendvt,TONGTIENSO);
                    App.Cells[26 + numRowAdd, "I"] = tongtien;

                    var tongtiengiatringuyente = GetStringTongSotienSoNhapVao(ischendvt, tougiatringuyente);
                    App.Cells[26 + numRowAdd, "J"] = tongtiengiatringuyente;

                    var tongtiengiatri1 = GetStringTongSotienSoNhapVao(ischendvt, tongtiengiatri);
                    App.Cells[26 + numRowAdd, "K"] = tongtiengiatri1;
                }
                else
                {
                    App.Cells[26 + numRowAdd, "I"] = TONGTIENSO;
                    App.Cells[26 + numRowAdd, "J"] = tougiatringuyente;
                    App.Cells[26 + numRowAdd, "K"] = tongtiengiatri;
                }

                string strTONGTIENSO = "";
                App.Cells[28 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 28 + numRowAdd, Dichso.dichso(ref strTONGTIENSO, TONGTIENSO), true);

              

                App.Cells[32 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 32 + numRowAdd, htbContainAllNewValue["TEN_DONVI_NT"].ToString(), true);
                App.Cells[33 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 33 + numRowAdd, htbContainAllNewValue["MA_THUE_DVNT"].ToString(), true);
                App.Cells[33 + numRowAdd, "C"] = SETVALUECELL(worksheet, "C", 33 + numRowAdd, htbContainAllNewValue["MA_KMCP_NT"].ToString(), true);
                App.Cells[33 + numRowAdd, "H"] = SETVALUECELL(worksheet, "H", 33 + numRowAdd, htbContainAllNewValue["MA_CHUONG_NT"].ToString(), true);
                App.Cells[34 + numRowAdd, "F"] = SETVALUECELL(worksheet, "F", 34 + numRowAdd, htbContainAllNewValue["MA_DTPN_NT_CQT"].ToString(), true);
                App.Cells[34 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 34 + numRowAdd, htbContainAllNewValue["TEN_DONVI_NT_CQT"].ToString(), true);
                App.Cells[35 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 35 + numRowAdd, htbContainAllNewValue["TEN_DONVI_NT_KHOBAC"].ToString(), true);

                string strTONGTIENSODK1 = "";
                // Each subtotal gets its own amount in words, in separate ref buffers.
                App.Cells[36 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 36 + numRowAdd, Dichso.dichso(ref strTONGTIENSODK1, tougiatringuyente), true);

                string strTONGTIENSODK2 = "";
                App.Cells[47 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 47 + numRowAdd, Dichso.dichso(ref strTONGTIENSODK2, tongtiengiatri), true);


                App.Cells[39 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 39 + numRowAdd, htbContainAllNewValue["TENDONVI_DOITAC"].ToString(), true);
                App.Cells[40 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 40 + numRowAdd, htbContainAllNewValue["DIACHI_NGUOINHAN"].ToString(), true);
                App.Cells[41 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 41 + numRowAdd, htbContainAllNewValue["MASODVSDNS_DOITAC"].ToString(), true);
                App.Cells[41 + numRowAdd, "E"] = SETVALUECELL(worksheet, "E", 41 + numRowAdd, htbContainAllNewValue["MACTMT_DOITAC"].ToString(), true);
                App.Cells[42 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 42 + numRowAdd, htbContainAllNewValue["SOTAIKHOAN_DOITAC"].ToString(), true);
                App.Cells[42 + numRowAdd, "F"] = SETVALUECELL(worksheet, "F", 42 + numRowAdd, htbContainAllNewValue["TENKHOBACNN_DOITAC"].ToString(), false);
                App.Cells[43 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 43 + numRowAdd, htbContainAllNewValue["NGUOINHANTIEN"].ToString(), true);
                App.Cells[44 + numRowAdd, "B"] = SETVALUECELL(worksheet, "B", 44 + numRowAdd, htbContainAllNewValue["SOCMTND"].ToString(), true);

                App.Cells[44 + numRowAdd, "C"] = SETVALUECELL(worksheet, "C", 44 + numRowAdd, GetFormatDate(htbContainAllNewValue["NGAYCAP"]), true);
                App.Cells[44 + numRowAdd, "G"] = SETVALUECELL(worksheet, "G", 44 + numRowAdd, htbContainAllNewValue["NOICAP"].ToString(), true);

                App.Cells[51 + numRowAdd, "H"] = SETVALUECELL(worksheet, "H", 51 + numRowAdd, htbContainAllNewValue["LBKETOANTRUONG"].ToString(), false);
                App.Cells[54 + numRowAdd, "H"] = SETVALUECELL(worksheet, "H", 54 + numRowAdd, htbContainAllNewValue["KETOANTRUONG"].ToString(), false);
                App.Cells[54 + numRowAdd, "J"] = SETVALUECELL(worksheet, "J", 54 + numRowAdd, htbContainAllNewValue["THUTRUONGDONVI"].ToString(), false);
                // Visible is set before the tick boxes are drawn, so the pictures appear on a
                // workbook already shown.
                App.Visible = true;

                //Checkbox
                int top = 50, width = 12;
                if (blIsThucChi) SetCheckBox(worksheet, 155, top, width, width);
                else SetUnCheckBox(worksheet, 155, top, width, width);
                if (blIsTamUng) SetCheckBox(worksheet, 254, top, width, width);
                else SetUnCheckBox(worksheet, 254, top, width, width);
                if (blIsChuyenKhoan) SetCheckBox(worksheet, 365, top, width, width);
                else SetUnCheckBox(worksheet, 365, top, width, width);
                if (blIsTienMat) SetCheckBox(worksheet, 365, top + 20, width, width);
                else SetUnCheckBox(worksheet, 365, top + 20, width, width);

                // These two boxes are always drawn unticked.
                SetUnCheckBox(worksheet, 254, top + 20, width, width);
                SetUnCheckBox(worksheet, 254, top + 40, width, width);
                WBook.Save();
            }
            catch (System.Exception e)
            {
                CloseAppWhenErr(App, WBook, worksheet, sFileName, e);
            }
        }
    }
}
