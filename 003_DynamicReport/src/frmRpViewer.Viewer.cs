/*
 * Holds the shared report settings and the print setup for the report viewer form, plus the
 * designer code that builds its toolbar. Most members are public static fields with starting
 * values, so every instance shares one copy of each, and a value stays until some code assigns it
 * again. setPageDefault builds printer and page settings from orientation, ePaperKind and
 * decimalSymbol. It then writes them into the ReportViewer's non-public fields by reflection.
 * InitializeComponent places the toolbar above the viewer and wires the export, print, exit,
 * data-table and Load handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using System.Reflection;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Resources;

using KETOAN;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport
{
	/// <summary>
	/// Fix QueryADataset --> OK (tat ca DS deu xu ly duoc) 4/10/2008
    ///  26/12/2008:Bao cao dac biet : TK154-Mau so 07
    ///  06/07/2009: - Gan the Word doc XML in ra giao dien
	/// </summary>
	public partial class frmRpViewer : DynamicReport.frmDReport_Parent
	{
        #region  Public declarations
#pragma warning disable 109

        /// <summary>
        /// Each field in this region is static, so a value set while one report is open is still
        /// there when the next report opens, unless code resets it.
        /// </summary>
        public static string MA_BIEU = "";

        public static string phanheKT = "";

        // 18/01/2012: Su dung DUYET_CTU --> QueryUtils.createSQLFrom
        public static bool Use_DUYET_CTU = false;

        //Bieu Tonghoptonghoptktb_tknb7_fix:
        public static DataSet dsData_TKTB_TKNB = new DataSet();
        
        // 26/12/2011: Tach rieng TKTB_TKNB-->Create 2 BC:total_de.rdl va total_co.rdl
        //             Su dung dataset duy nhat: dsData_TKTB_TKNB
        public static bool tachrieng_TKTB_TKNB = false;

        // 12/11/2010: Set dinh dang ,(dau phay),."(dau ngoac)
        //             Bi anh huong boi DecimalSymbol="." at DataSetGenerator.cs
        public static string decimalSymbol = ",";

        // For ....21/03/2012: Report "BCTH_TonTheokho" su dung frmDReport_YC_NHOM.cs
        private static DataTable dtDataSource = new DataTable();
        /// <summary>
        /// Private like dtDataSource, so only code in the parts of frmRpViewer can reach it, though
        /// all instances share it.
        /// </summary>
        private static DataSet dsSource = new DataSet();        // Luu ten cac table trong C# ma BC hien tai can dung --> 1 ban sao sl ban dau

        // 05/1/2012: BCTT_XUATNHAPTON....
        public static ArrayList arrMaDMChuan1 = new ArrayList();        //List of maDM1
        public static ArrayList arrMaDMChuan2 = new ArrayList();        //List of maDM2

        // 27/05/2010: Add them TreeView=tvGroup_NHOM_Sochitiet -->Gan TEXT=strTextOf_NoneColParent vao cot STT
        public static string strTextOf_NoneColParent = "";
        /// <summary>
        /// Created once when the type initializes; InitializeComponent never adds it to this form's
        /// controls.
        /// </summary>
        public static TreeView tvGroup_NHOM_Sochitiet = new TreeView();
        
        // Ngay 08/04/2008: TyGiaNT,DonViTinh,inChitiet >>>
        public static double tygiaNT = 1;
        public static double donvitinh = 1;
        /// <summary>
        /// Defaults to true, while the boolean flags around it start out false.
        /// </summary>
        public static bool inChiTiet = true;

        // 24/11/2010: som -> make ObjectDataset --> 
        //             Set no_Group = "" at header only
        public static bool nhomChaLoaikhoan = false;
        public static Hashtable htLoaikhoan = new Hashtable();

        ///<summary> bieu07
        ///    cac nhom cap 2 se tach ra theo so ke tiep 
        /// </summary>
        public static TreeView tvB02_1H = new TreeView();

        /// <summary>
        /// 19/8/2010: Phan dinh dang so am
        ///     Dau tru len phia truoc     VD:   -09,000,000
        /// </summary>
        public static string strDinhdangSoam = "-";

        ///<summary>
        /// Luu so ke tu 1 nhom A1-->A2    hay  (A1.2.3....
        /// </summary>
        public static string SoKPkynay = "";

        public static bool is_bieu2_chiacot_cotLKDN = false;

        /// <summary>
        /// The DataSet is given the name "dsTotalView" at creation rather than being left unnamed.
        /// </summary>
        public static DataSet dsTotalView = new DataSet("dsTotalView");

        public static bool sudung_QueryADataset = false;
		
		/// <summary>
		/// 11/05/2011: Luu so du DK
		/// </summary>
        public static DataTable dtDKSodu_LK = new DataTable();

        /// <summary>
        /// 03/05/2012: Bien luu so CTGS: Chuan bi cho Full TQ
        /// </summary>
        public static string soCTGS = "";
        /// <summary>
        /// Holds default(DateTime), which is DateTime.MinValue, until assigned.
        /// </summary>
        public static DateTime ngayCTGS = new DateTime();

        #region Fill data before create report
        /// <summary>
        /// 18/07/2011: Case report= BAOCAOKTCB - Phai group By CHUNG TU. 
        /// </summary>
        
        public static bool isBieuKTCB_NhomTheoCTu = false;

        /// <summary>
        /// 13/11/2011: Them table FIELD_ID_VTHH -->Hien data BC: Sweep phieu-VTHH
        /// </summary>
        public static Hashtable htFieldID_VTHH = new Hashtable();
        public static DataTable dtFieldID_VTHH = new DataTable();

        /// <summary>
        /// 13/12/2011: Them table FIELD_ID_CCDC -->Hien data BC: Sweep phieu-CCDC
        /// </summary>
        public static Hashtable htFieldID_CCDC = new Hashtable();
        public static DataTable dtFieldID_CCDC = new DataTable();

        /// <summary>
        /// 07/06/2012: Add cho Add thêm bảng quyết toán lương: BCT_QUYETOANLUONG2012
        /// </summary>
        public static Hashtable htFieldID_LUONG = new Hashtable();
        public static DataTable dtFieldID_LUONG = new DataTable();
        
        /// <summary>
        /// 08/01/2011: Add cho fix bug Aspose Cot default (So_luong ||So_nhap)bat full form
        /// </summary>
        public static ArrayList arrCotCisNumber = new ArrayList();

        /// <summary>
        /// 08/03/2012: Set TonNgay = SoluongNhap - SoluongXuat migom tren 1 dong ---> bat dieu kien
        /// </summary>
        public static bool isBCTH_TonTheokho = false;

        /// <summary>
        /// 20/07/2012: Add them cho BCTT_XUATNHAPTON. Bieu BCTT_CT_HOPDONGbancho, BCTT_XUCCAU_NOPTIEN:
        /// (KHONG LAY CAC COT NAY .VI DUOC SUM LEN(SumThu...)
        /// </summary>
        public static ArrayList arrCotKoSum = new ArrayList();

        /// <summary>
        /// 13/11/2011: Them table FIELD_ID_TSCD -->Hien data BC
        /// </summary>
        public static Hashtable htFieldID_TSCD = new Hashtable();
        public static DataTable dtFieldID_TSCD = new DataTable();

        /// <summary>
        /// 20/3/2011: RetrieveCollumn value
        /// CLS:DataSetGenerator at RetrieveCollumn
        /// </summary>
        private static Hashtable htCotSodu_LuyKe = new Hashtable();

        /// <summary>
        /// Stays null until assigned, so code that reads it must handle the unset case.
        /// </summary>
        private static Microsoft.Reporting.WinForms.ReportParameter[] arrParams = null;


        /// <summary>
        /// 18/4/2011: Add cho bieu4: Conhom = !issolieu and ( !isso || colcha = warping
        /// </summary>
        public static bool isBieu4_Conhom = false;

        /// <summary>
        /// 9/5/2011: Mang: UPDATE danh_so_cot WHERE BIEU ='mabieu'
        /// Bieu4: CHIA COT nen update lai danh_so_cot
        /// 
        /// Cấu trúc VD: "R,20C,16p;"
        /// </summary>
        public static Hashtable htDanhsocot_bieuChiaphan = new Hashtable();

        /// <summary>
        /// 10/5/2011: Cac cot warping
        /// </summary>
        private static DataTable dtableColsBieu4_chiacot = new DataTable();

        public static Hashtable htNhom_bieu4 = new Hashtable();

        /// <summary>
        /// 12/7/2011: truong hop dac biet bieu4 chia phan
        /// </summary>
        public static Hashtable htMaNhom_dacbiet = new Hashtable();
        public static string _strMaDKPS = "";

        #endregion fill

        #region fill cac ham goi trong _DataSetGenerator
        
        public static bool _isBieu2_nhomSD_LK_theoNHOM1 = false;

        /// <summary>
        /// 06/07/2010(dataView): Dictionary<string, string> colsGroup, Chuyen nhomFull (id,ma) thanh vector index
        /// </summary>
        public static Dictionary<string, string> _dictView_tempTbl = new Dictionary<string, string>();

        /// <summary>
        /// Method: Fix ko dc nhom theo ky, thang
        /// 09/12/2012: Set cả 2 bảng danh mục QUY,MA_QUY,MA_THANG_NAM, bảng kỳ có QUY
        /// </summary>
        public static bool coNhomtheo_QUY_THANG = false;
        public static bool _isSoketoan = false;


        #endregion

        ///<summary>
        /// Sua them quy,thang -->combine(LOAIKHOAN,MUC)
        /// Fix Treeview cac bieu con lai (MA_LOAI,MA_MUC)
        /// </summary>
        public static bool isOkGOP_MA_LOAI_MA_LOAIKHOAN = false;
        public static bool isOkGOP_MA_MUC_MA_TMUC = false;

        //FONT: Cat nghia-->Ma so thue (MST), SDT, Fax,...Bold
        public static int idfontbold = 0;
        //ADD: 25/7/2010= BieuFixMau= sl-mem-tt: Combine caption+tong tien
        public static bool _isBieuFixMau = false;
#pragma warning restore 109
        #endregion close
        
        /// <summary>
        /// All three parameters are passed by value; none of them is out or ref.
        /// </summary>
        public delegate void DelegateWithOutAndRefParameters(DataTable dtDataSource, DataTable dtableCols, string tileGraphics);   

        /// <summary>
        /// Pushes orientation and paper size into the viewer by setting its private
        /// m_printerSettings and m_pageSettings fields, so later printing starts from these values.
        /// </summary>
        private void setPageDefault()
        {
            // Any failure, such as a missing printer or a reflection error, is swallowed, and the
            // viewer keeps its own settings.
            try
            {
                // GetFields with Instance|NonPublic returns the private fields declared on the
                // viewer's runtime type; a field declared only in a base class will not be in this
                // list.
                FieldInfo[] rpViewer_fields = this.rpViewer.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                //thiet lap cac thong tin tu may in mac dinh
                PrinterSettings rpViewer_printerSettings = new PrinterSettings();

                //dinh huong
                rpViewer_printerSettings.DefaultPageSettings.Landscape = (orientation == 2 ? true : false);
                // new PrinterSettings() describes the default printer, so only that printer's
                // paper list is searched for a name equal to ePaperKind.ToString().
                foreach (PaperSize ps in rpViewer_printerSettings.PaperSizes)
                {
                    if (ps.PaperName == ePaperKind.ToString())
                    {
                        // The first match wins; if nothing matches, the printer's default paper
                        // size stays.
                        rpViewer_printerSettings.DefaultPageSettings.PaperSize = ps;
                        break;
                    }
                }
                // The field is found by name; if no field has this name, the loop ends and nothing
                // is set.
                foreach (FieldInfo fieldInfo in rpViewer_fields)
                {
                    if (fieldInfo.Name == "m_printerSettings")
                    {
                        fieldInfo.SetValue(this.rpViewer
                             , rpViewer_printerSettings);
                        break;
                    }
                }

                // The page settings repeat the orientation rule: orientation 2 means landscape,
                // and any other value means portrait.
                PageSettings rpViewer_pageSettings = new PageSettings();
                //cung dinh huong
                rpViewer_pageSettings.Landscape = (orientation == 2 ? true : false);
                // Margins start from the report definition's own default page settings.
                rpViewer_pageSettings.Margins =
                    this.rpViewer.LocalReport.GetDefaultPageSettings().Margins;

                // When the decimal separator is not ".", the left margin is halved with integer
                // division; for example, 75 hundredths of an inch becomes 37.
                if (decimalSymbol != ".")
                {
                    //khi co dau phay thi left co su khac voi dau cham
                    rpViewer_pageSettings.Margins.Left =
                        Convert.ToInt32(rpViewer_pageSettings.Margins.Left / 2);
                }

                // Searched again by the same name, so the page and the printer end up with the
                // same PaperSize object when a match exists.
                foreach (PaperSize size in rpViewer_printerSettings.PaperSizes)
                {
                    if (size.PaperName == ePaperKind.ToString())
                    {
                        rpViewer_pageSettings.PaperSize = size;
                        break;
                    }
                }

                // Written last, after the margin and paper changes, so the viewer receives the
                // finished page settings.
                foreach (FieldInfo fieldInfo in rpViewer_fields)
                {
                    if (fieldInfo.Name == "m_pageSettings")
                    {
                        fieldInfo.SetValue(this.rpViewer
                            , rpViewer_pageSettings);
                        break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the data table as a non-modal window; several of these windows can be open at
        /// once.
        /// </summary>
        private void tsbtnBangsl_Click(object sender, EventArgs e)
        {
            // Passes the static dtDataSource, which is whatever table was last assigned, not one
            // owned by this form instance.
            frmBangsolieu frm = new frmBangsolieu(frmRpViewer.dtDataSource);
            frm.Show();
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, and only when it
        /// exists; the base class releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the 25-pixel toolbar at the top and the viewer at y = 26, anchored on all four
        /// sides so it grows with the form. The viewer's own export button is hidden, so exports go
        /// through the Word, Excel and PDF toolbar buttons. frmRpViewer_Load is attached to the
        /// form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRpViewer));
            this.rpViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.toolbar = new IFS2008_Controls.IFS2008_ToolStrip();
            this.tsCbbKieuIn = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepaKieuin = new System.Windows.Forms.ToolStripSeparator();
            this.tsCbbPhanIn = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepaPhanin = new System.Windows.Forms.ToolStripSeparator();
            this.tsCbbNgonngu = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepaNgonngu = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblExport = new System.Windows.Forms.ToolStripLabel();
            this.tbbtnExportToWord = new System.Windows.Forms.ToolStripButton();
            this.tbbtnExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.tbbtnExportToPdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelMayin = new System.Windows.Forms.ToolStripLabel();
            this.tsCbbPrinterList = new System.Windows.Forms.ToolStripComboBox();
            this.tbbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnExit = new System.Windows.Forms.ToolStripButton();
            this.sepaBangsl = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnBangsl = new System.Windows.Forms.ToolStripButton();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // rpViewer
            // 
            this.rpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rpViewer.Location = new System.Drawing.Point(0, 26);
            this.rpViewer.Name = "rpViewer";
            this.rpViewer.ShowExportButton = false;
            this.rpViewer.Size = new System.Drawing.Size(867, 446);
            this.rpViewer.TabIndex = 1;
            // 
            // toolbar
            // 
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCbbKieuIn,
            this.tsSepaKieuin,
            this.tsCbbPhanIn,
            this.tsSepaPhanin,
            this.tsCbbNgonngu,
            this.tsSepaNgonngu,
            this.tsLblExport,
            this.tbbtnExportToWord,
            this.tbbtnExportToExcel,
            this.tbbtnExportToPdf,
            this.toolStripSeparator1,
            this.tsLabelMayin,
            this.tsCbbPrinterList,
            this.tbbtnPrint,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.tbbtnExit,
            this.sepaBangsl,
            this.tsbtnBangsl});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(867, 25);
            this.toolbar.TabIndex = 2;
            this.toolbar.Text = "ifS2008_ToolStrip1";
            // 
            // tsCbbKieuIn
            // 
            this.tsCbbKieuIn.AutoSize = false;
            this.tsCbbKieuIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbKieuIn.Name = "tsCbbKieuIn";
            this.tsCbbKieuIn.Size = new System.Drawing.Size(80, 21);
            // 
            // tsSepaKieuin
            // 
            this.tsSepaKieuin.Name = "tsSepaKieuin";
            this.tsSepaKieuin.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCbbPhanIn
            // 
            this.tsCbbPhanIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbPhanIn.Items.AddRange(new object[] {
            "Phần 1",
            "Phần 2",
            "Phần 3",
            "Phần 4"});
            this.tsCbbPhanIn.Name = "tsCbbPhanIn";
            this.tsCbbPhanIn.Size = new System.Drawing.Size(75, 25);
            // 
            // tsSepaPhanin
            // 
            this.tsSepaPhanin.Name = "tsSepaPhanin";
            this.tsSepaPhanin.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCbbNgonngu
            // 
            this.tsCbbNgonngu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbNgonngu.Items.AddRange(new object[] {
            "Tiếng Việt",
            "Tiếng Anh",
            "VIệt và Anh"});
            this.tsCbbNgonngu.Name = "tsCbbNgonngu";
            this.tsCbbNgonngu.Size = new System.Drawing.Size(100, 25);
            // 
            // tsSepaNgonngu
            // 
            this.tsSepaNgonngu.Name = "tsSepaNgonngu";
            this.tsSepaNgonngu.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblExport
            // 
            this.tsLblExport.Name = "tsLblExport";
            this.tsLblExport.Size = new System.Drawing.Size(70, 22);
            this.tsLblExport.Text = "Xuất báo cáo";
            // 
            // tbbtnExportToWord
            // 
            this.tbbtnExportToWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExportToWord.Image = global::DynamicReport.Properties.Resources.word1;
            this.tbbtnExportToWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExportToWord.Name = "tbbtnExportToWord";
            this.tbbtnExportToWord.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExportToWord.Text = "Export to Word";
            this.tbbtnExportToWord.ToolTipText = "Xuất ra Word";
            this.tbbtnExportToWord.Click += new System.EventHandler(this.tbbtnExportToWord_Click);
            // 
            // tbbtnExportToExcel
            // 
            this.tbbtnExportToExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExportToExcel.Image = global::DynamicReport.Properties.Resources.excel;
            this.tbbtnExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExportToExcel.Name = "tbbtnExportToExcel";
            this.tbbtnExportToExcel.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExportToExcel.Text = "Xuất ra Excel";
            this.tbbtnExportToExcel.Click += new System.EventHandler(this.tbbtnExportToExcel_Click);
            // 
            // tbbtnExportToPdf
            // 
            this.tbbtnExportToPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExportToPdf.Image = global::DynamicReport.Properties.Resources.icon_acrobat;
            this.tbbtnExportToPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExportToPdf.Name = "tbbtnExportToPdf";
            this.tbbtnExportToPdf.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExportToPdf.Text = "Xuất ra PDF";
            this.tbbtnExportToPdf.Click += new System.EventHandler(this.tbbtnExportToPdf_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLabelMayin
            // 
            this.tsLabelMayin.Name = "tsLabelMayin";
            this.tsLabelMayin.Size = new System.Drawing.Size(38, 22);
            this.tsLabelMayin.Text = "Máy in";
            // 
            // tsCbbPrinterList
            // 
            this.tsCbbPrinterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbPrinterList.Items.AddRange(new object[] {
            "Tiếng Việt",
            "Tiếng Anh",
            "VIệt và Anh"});
            this.tsCbbPrinterList.Name = "tsCbbPrinterList";
            this.tsCbbPrinterList.Size = new System.Drawing.Size(200, 25);
            // 
            // tbbtnPrint
            // 
            this.tbbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnPrint.Image = global::DynamicReport.Properties.Resources.print;
            this.tbbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnPrint.Name = "tbbtnPrint";
            this.tbbtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tbbtnPrint.Text = "In báo cáo";
            this.tbbtnPrint.Click += new System.EventHandler(this.tbbtnPrint_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::DynamicReport.Properties.Resources.HoadonNhap;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnExit
            // 
            this.tbbtnExit.Image = global::DynamicReport.Properties.Resources.Exit;
            this.tbbtnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExit.Name = "tbbtnExit";
            this.tbbtnExit.Size = new System.Drawing.Size(55, 22);
            this.tbbtnExit.Text = "&Thoát";
            this.tbbtnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbbtnExit.ToolTipText = "Thoát";
            this.tbbtnExit.Click += new System.EventHandler(this.tbbtnExit_Click);
            // 
            // sepaBangsl
            // 
            this.sepaBangsl.Name = "sepaBangsl";
            this.sepaBangsl.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnBangsl
            // 
            this.tsbtnBangsl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBangsl.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBangsl.Image")));
            this.tsbtnBangsl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBangsl.Name = "tsbtnBangsl";
            this.tsbtnBangsl.Size = new System.Drawing.Size(68, 17);
            this.tsbtnBangsl.Text = "Bảng số liệu";
            this.tsbtnBangsl.Click += new System.EventHandler(this.tsbtnBangsl_Click);
            // 
            // frmRpViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(867, 472);
            this.Controls.Add(this.rpViewer);
            this.Controls.Add(this.toolbar);
            this.Name = "frmRpViewer";
            this.ShowInTaskbar = false;
            this.Text = "Report";
            this.Load += new System.EventHandler(this.frmRpViewer_Load);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
