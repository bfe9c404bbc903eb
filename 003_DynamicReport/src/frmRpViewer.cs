/*
 * Hosts a local-report viewer form with toolbar buttons for exporting to Word, Excel and PDF,
 * printing, and choosing a printer, and keeps the report's data, columns, groups, margins and
 * paper settings in fields. The constructor builds the controls, turns on report hyperlinks, wires
 * the hyperlink, printer-selection and Shown handlers, and hides several toolbar items. WinForms
 * raises Load before Shown, so loadRp runs first. The Shown handler then switches the viewer to
 * print layout at page-width zoom, refreshes it and calls setPageDefault.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;
using Microsoft.Reporting.WinForms;
using System.Data;
using System.Data.Common;
using Microsoft.Office.Interop.Excel;
using Aspose.Words;
using Npgsql;
using DevExpress.XtraCharts;

namespace DynamicReport
{
    public partial class frmRpViewer : frmDReport_Parent
    {
        /// <summary>
        /// A field initializer cannot read instance members, so m_strCon, like m_strBaobieuPath
        /// below, must be a static member reachable from this class.
        /// </summary>
        CGetData getDataIFS=new CGetData(m_strCon);
        public string Mabieu = "";
        public string Ma_MauBC ="";
        public string KyBC = "";
        /// <summary>
        /// Starts true, so the first load treats the data as changed.
        /// </summary>
        public bool isDataChanged=true;
        public bool blXemBieuDo = false;
        public bool isExportXML_BCTH = false;
        
        private int Loaibieu=3;
        // khổ giấy: mặc định là A4
        private string papersize="A4";
        /// <summary>
        /// Kept as a number beside papersize. Both are set here and not read in the code shown.
        /// </summary>
        private int orientation=1;
        // đường dẫn chứa file báo biểu
        private string strRpPath = m_strBaobieuPath;
        /// <summary>
        /// Created empty at construction, so code that reads these public tables finds an empty
        /// table rather than null.
        /// </summary>
        public System.Data.DataTable dtableCols=new System.Data.DataTable();
        public System.Data.DataTable m_dtGroup = new System.Data.DataTable();
        private ArrayList arrAllCols=new ArrayList();
        private ArrayList arrSelectedCols = new ArrayList();
        private ArrayList arrCotDuocCongTru = new ArrayList();
        
        public System.Data.DataTable dtBaocao = new System.Data.DataTable();
        private CSupportForDR supportDR = new CSupportForDR();
        /// <summary>
        /// These trees are built in code and are not added to the form's Controls here, so they
        /// hold data but are not displayed.
        /// </summary>
        public System.Windows.Forms.TreeView tvField=new System.Windows.Forms.TreeView();
        public System.Windows.Forms.TreeView tvGroup = new System.Windows.Forms.TreeView();
        private string maNhomBieu;
        private string anHienVung;
        private string sqlGetParentNhomBieu;
        private System.Data.DataTable dtTenNhomBIeu;
        private string sqlChucDanh;
        private System.Data.DataTable dtChucDanh;
        private bool taoNHOM_Sochitiet;
        /// <summary>
        /// The four margins start at 1 and the constructor sets them to 1 again after
        /// InitializeComponent.
        /// </summary>
        public double LeftMargin = 1;
        public double RightMargin = 1;
        public double TopMargin = 1;
        public double BottomMargin = 1;
        /// <summary>
        /// The enum form of the paper size. It starts as A4, matching the papersize string.
        /// </summary>
        private PaperKind ePaperKind = PaperKind.A4;
        private bool sudungTKTudong;
        
        public System.Data.DataTable dtTKTudong = new System.Data.DataTable();
        public bool velaiBC;
        ArrayList arrIndexTitle = new ArrayList();
        private frmWaiting dialogWating;
        public Form fMain;
        private Hashtable htParams_Type = new Hashtable();
        private Hashtable htAnHienCacTextbox= new System.Collections.Hashtable();

        private bool sudung_chiaphan_tudong;
        private bool isLoadForm;
        ArrayList arrHeight = new ArrayList();

        private System.Data.DataTable dtFont;
        System.Windows.Forms.TreeView[] arrTviewGroup;
        private Hashtable htParams = new Hashtable();
        ArrayList arrCotDuocChia = new ArrayList();
        ArrayList arrChisoCot_duocchia = new ArrayList();
        ArrayList arrInLK = new ArrayList();
        private int soDongInra;
        private Hashtable htDulieuCot = new Hashtable();
        Dictionary<string, string> dictParam = new Dictionary<string, string>();
        private bool isBC_Tonghop = false;

        public bool isOkXuatDulieuGuicaptren = false;
        private UCGraphics gp;
        private System.Data.DataTable dtDataSourceGraPhics = null;
        private System.Data.DataTable dtableColsGraPhics = null;
        private bool booOkSetDefault = false;
        private string tileGraphics = "";

        private Hashtable htPrinter = new Hashtable();

        /// <summary>
        /// The container that InitializeComponent uses for designer-created components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private IFS2008_ToolStrip toolbar;
        private System.Windows.Forms.ToolStripSeparator tsSepaNgonngu;
        private System.Windows.Forms.ToolStripButton tbbtnExportToWord;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbbtnExit;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.ToolStripComboBox tsCbbKieuIn;
        private System.Windows.Forms.ToolStripSeparator tsSepaKieuin;
        private System.Windows.Forms.ToolStripComboBox tsCbbPhanIn;
        private System.Windows.Forms.ToolStripSeparator tsSepaPhanin;
        private System.Windows.Forms.ToolStripComboBox tsCbbNgonngu;
        private System.Windows.Forms.ToolStripSeparator sepaBangsl;
        /// <summary>
        /// Public, so code outside the form can reach the viewer and its LocalReport directly.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer rpViewer;
        private System.Windows.Forms.ToolStripButton tbbtnExportToExcel;
        private System.Windows.Forms.ToolStripButton tbbtnExportToPdf;
        private System.Windows.Forms.ToolStripComboBox tsCbbPrinterList;
        private System.Windows.Forms.ToolStripButton tbbtnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tsLabelMayin;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel tsLblExport;
        private System.Windows.Forms.ToolStripButton tsbtnBangsl;

        /// <summary>
        /// An auto-property that defaults to false.
        /// </summary>
        public bool CAPNHAT_CHUCDANH { get; set; }

        /// <summary>
        /// InitializeComponent must run first, because every statement after it dereferences
        /// controls that it creates.
        /// </summary>
        public frmRpViewer()
        {
            InitializeComponent();
            
            this.AllowReSizeForm=false;
            this.IsShowPreview = true;
            // Hyperlinks in a local report are disabled by default. Without this line,
            // rpViewer_Hyperlink would not be raised for report links.
            this.rpViewer.LocalReport.EnableHyperlinks = true;
            this.rpViewer.Hyperlink += new Microsoft.Reporting.WinForms.HyperlinkEventHandler(this.rpViewer_Hyperlink);
            this.tsCbbPrinterList.SelectedIndexChanged+=new EventHandler(tsCbbPrinterList_SelectedIndexChanged);
            this.Shown+=new EventHandler(frmRpViewer_Shown);
            LeftMargin = 1;
            RightMargin = 1;
            TopMargin = 1;
            BottomMargin = 1;
            // The row-count button, the print-type and print-part combos, the language combo and
            // their separators are hidden here. Any code that needs them must set Visible back to
            // true.
            this.tsbtnBangsl.Visible = false;
            tsCbbKieuIn.Visible = false;
            tsSepaKieuin.Visible = false;
            tsCbbPhanIn.Visible=false;
            tsSepaPhanin.Visible=false;

            tsCbbNgonngu.Visible = false;
            tsSepaNgonngu.Visible = false;
        }

        /// <summary>
        /// Runs once, the first time the form is displayed, which comes after Load has already
        /// called loadRp. Display mode and zoom are set before RefreshReport, so the refreshed
        /// render uses print layout at page width. setPageDefault is called last.
        /// </summary>
        private void frmRpViewer_Shown(object sender, EventArgs e)
        {
            this.rpViewer.SetDisplayMode(DisplayMode.PrintLayout);
            this.rpViewer.ZoomMode = ZoomMode.PageWidth;
            this.rpViewer.RefreshReport();
            this.setPageDefault();
        }

        /// <summary>
        /// The only work done on Load is the report load, which happens before the form first
        /// appears on screen.
        /// </summary>
        private void frmRpViewer_Load(object sender, EventArgs e)
        {
            loadRp();
        }
    }
}
