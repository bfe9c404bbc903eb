/*
 * Builds a configurable report for the code in Mabieu and shows it in a ReportViewer. On load the
 * form resets its shared static fields and reads the report's DM_BAOCAO row. It picks the allowed
 * column set for report types 2–5, loads chosen columns and group definitions from FD_FLD, and
 * lists printers. It then runs createReport on a worker thread while a modal waiting dialog blocks
 * the UI thread. createReport derives the paper, sorting, group trees and data tables, marks where
 * wide headers overflow, and regenerates the .rdlc when needed. It then hands the report path,
 * parameters and data sources to the viewer's thread before closing the dialog, after which
 * setPageDefault applies the paper settings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using System.IO;
using DevExpress.XtraCharts;
using fyiReporting.RdlDesign;
using System.Net.NetworkInformation;
using System.Management;
using System.Reflection;

namespace DynamicReport
{
    public partial class frmRpViewer_THQT : frmDReport_Parent
    {
        /// <summary>
        /// Read on each load from the BIEN_HT setting SUDUNG_DUYET_CTU; public and static, so code
        /// outside this form can read the current value.
        /// </summary>
        public static bool Use_DUYET_CTU = false;
        /// <summary>
        /// Holds copies of the TKNB and TKTB tables, plus totalTable, when a type 3 report is split
        /// into those two parts; emptied of rows and tables on every load because it is static.
        /// </summary>
        public static DataSet dsData_TKTB_TKNB = new DataSet();
        /// <summary>
        /// Reset to false before LoadDtGroup; while false, a type 2 report reads its groups from
        /// split C columns instead of the NHOM rows.
        /// </summary>
        bool taoNHOM_Sochitiet = false;
        /// <summary>
        /// Set by LoadDtGroup when the first chosen group of a type 3 report is MA_TNB;
        /// createReport then takes TKNB and TKTB from dsData as two sources instead of one table.
        /// </summary>
        public static bool tachrieng_TKTB_TKNB = false;
        /// <summary>
        /// When true the .rdlc file is generated again even if it already exists on disk.
        /// </summary>
        public bool velaiBC = false;
        /// <summary>
        /// Key of the report in DM_BAOCAO and FD_FLD, and base name of its .rdlc file; it must be
        /// set before the form loads, since every query filters on it.
        /// </summary>
        public string Mabieu = "";
        /// <summary>
        /// Taken from MA_BIEU of the DM_BAOCAO row; compared with "IN_NKSC" to pick the header row
        /// layout.
        /// </summary>
        public string Ma_MauBC = "";
        /// <summary>
        /// Passed unchanged to the report as the KyBaocao parameter.
        /// </summary>
        public string KyBC = "";
        /// <summary>
        /// The default 3 is kept only when REPORTTYPE is empty; 0 closes the form, 1 is processed
        /// as 2, and 2–5 choose the column list and the data path.
        /// </summary>
        public int Loaibieu = 3;// Loai <> 2 + 3 + 4 + 5 ==> Bieu 0/ Khuon mau 1
        /// <summary>
        /// Paper name from PAGEOUTPUT ("A4" or "A3" are recognised); passed to the export and print
        /// helpers.
        /// </summary>
        private string papersize = "A4";
        /// <summary>
        /// 1 is portrait and 2 landscape, as the page widths chosen for khoGiay show;
        /// setPageDefault sets Landscape only for 2.
        /// </summary>
        private int orientation = 1;
        /// <summary>
        /// Replaced on load by the THQT\RDL folder beside the executable, where the generated .rdlc
        /// files are kept.
        /// </summary>
        private string strRpPath = frmParent.m_strBaobieuPath;
        /// <summary>
        /// Replaced on load by the current culture's decimal separator; header heights are
        /// rewritten with it, and a value other than "." halves the left print margin.
        /// </summary>
        public static string decimalSymbol = ",";

        /// <summary>
        /// The catalogue codes a group may name, split over two static lists; LoadDtGroup turns any
        /// other non-empty NAMEGROUP into MA_TK.
        /// </summary>
        public static ArrayList arrMaDMChuan1 = new ArrayList();
        public static ArrayList arrMaDMChuan2 = new ArrayList();

        /// <summary>
        /// The chosen, visible columns in FIELD_NUMB order. createReport may remove the split
        /// column, add generated C31, C32, ... columns and prefix group captions with "~".
        /// </summary>
        public DataTable dtableCols = new DataTable();
        /// <summary>
        /// Group definitions loaded by LoadDtGroup, with Show inverted from HIDDENCOL;
        /// createTvGroup builds the group trees from it.
        /// </summary>
        public DataTable m_dtGroup = new DataTable();
        /// <summary>
        /// Non-C field ids the current report type may show; LoadDtCol drops any other row whose id
        /// doesn't start with C.
        /// </summary>
        ArrayList arrAllCols = new ArrayList();
        /// <summary>
        /// Public list of codes; type 4–5 nesting sorts a copy of it and creates one child node per
        /// code under each chapter.
        /// </summary>
        public ArrayList arrLoaikhoan = new ArrayList();
        /// <summary>
        /// Field ids of every row kept by LoadDtCol, in column order; passed to every data source
        /// builder.
        /// </summary>
        ArrayList arrSelectedCols = new ArrayList();
        /// <summary>
        /// Numbers, as text without leading zeros, of C columns whose CONGTRUCOT holds an operator:
        /// C05 with "C03+C04" adds "5".
        /// </summary>
        ArrayList arrCotDuocCongTru = new ArrayList();
        /// <summary>
        /// Source tables supplied by the caller or built here. Types 2–3 use the first table or
        /// TKNB/TKTB; type 4–5 tables are named by PR_KEY, or PR_KEY_code when nested.
        /// </summary>
        public DataSet dsData = new DataSet();

        /// <summary>
        /// The DM_BAOCAO row for Mabieu; many reads take Rows[0] directly, so the report needs that
        /// row to exist.
        /// </summary>
        DataTable dtBaocao = new DataTable();

        /// <summary>
        /// Set to "[none]" on every load; static so other report classes read the same text.
        /// </summary>
        public static string strTextOf_NoneColParent = "";
        /// <summary>
        /// Modal dialog shown on the UI thread while createReport runs; onDone disposes it, which
        /// ends the ShowDialog call in the load handler.
        /// </summary>
        private frmWaiting dialogWating;

        /// <summary>
        /// Shared helper that builds group and field trees, date filters and per-MA_SO totals.
        /// </summary>
        CSupportForDR_THQT supportDR = new CSupportForDR_THQT();

        #region Cac khai bao khac cho bieu 2 & 3
        /// <summary>
        /// Table shown as dsAll for types 2–3: a copy of the first dsData table renamed tableMain,
        /// or the totalTable placeholder of the split path.
        /// </summary>
        DataTable dtDataSource = new DataTable();
        /// <summary>
        /// Static tree cleared on every load; for type 2 it replaces tvGroup just before the .rdlc
        /// is generated.
        /// </summary>
        public static TreeView tvGroup_NHOM_Sochitiet = new TreeView();
        #endregion // ENDOF - Cac khai bao khac cho bieu 2 & 3

        #region Cac khai bao khac cho bieu 4 & 5

        /// <summary>
        /// Reset to 1 at the start of createReport and set to TYGIA_NTE only when QUYDOI_NTE is
        /// true and the rate is positive.
        /// </summary>
        public static double tygiaNT = 1;
        /// <summary>
        /// 1, 1000 or 1000000 from the unit name TEN_DVT; static so the data builders see the value
        /// of the current build.
        /// </summary>
        public static double donvitinh = 1;
        /// <summary>
        /// Reset to true on each load; false only when IN_CHITIET reads "false".
        /// </summary>
        public static bool inChiTiet = true;
        /// <summary>
        /// True for types 3–5 when NHOM_LOAIKHOAN is true; it switches type 4–5 building to the
        /// chapter/code tree in tvB02_1H.
        /// </summary>
        public static bool nhomChaLoaikhoan = false;
        /// <summary>
        /// Maps each MA_LOAIKHOAN to its MA_LOAI; used to label code nodes.
        /// </summary>
        public static Hashtable htLoaikhoan = new Hashtable();
        /// <summary>
        /// Chapter tree for nested types 4–5: one root per chapter row, children alternating a code
        /// node and that code's detail rows; its Tag holds the total node count.
        /// </summary>
        public static TreeView tvB02_1H = new TreeView();

        /// <summary>
        /// DINHDANG_SOAM from BIEN_HT with all spaces removed; refreshed on every load.
        /// </summary>
        public static string strDinhdangSoam = "-";
        public static string SoKPkynay = "";
        /// <summary>
        /// Set in createReport for a type 2 report with one group root whose first split column has
        /// ADDLKEDNAM_THEOCOT true; it changes the header row heights.
        /// </summary>
        public static bool is_bieu2_chiacot_cotLKDN = false;
        /// <summary>
        /// Cleared and disposed at the end of createReport when sudung_QueryADataset is set.
        /// </summary>
        public static DataSet dsTotalView = new DataSet("dsTotalView");
        /// <summary>
        /// Set to false on every load, so createReport reads the report dates as DateTime values.
        /// </summary>
        public static bool sudung_QueryADataset = false;
        /// <summary>
        /// Static; its rows are cleared on every load so sums of an earlier report don't remain.
        /// </summary>
        public static DataTable dtDKSodu_LK = new DataTable();

        #endregion // ENDOF - Cac khai bao khac cho bieu 4 & 5

        /// <summary>
        /// Column header tree built by createTvField from dtableCols and passed to the generator.
        /// </summary>
        public TreeView tvField = new TreeView();
        /// <summary>
        /// Group tree for types 2–3; type 2 replaces it with tvGroup_NHOM_Sochitiet before
        /// generation.
        /// </summary>
        public TreeView tvGroup = new TreeView();

        /// <summary>
        /// Page margins in centimetres, the unit of the page widths used to fit columns. Load reads
        /// the left, top and bottom margins in tenths (15 gives 1.5) and sets the right margin to
        /// 0.5.
        /// </summary>
        public double LeftMargin = 1;
        public double RightMargin = 1;
        public double TopMargin = 1;
        public double BottomMargin = 1;
        /// <summary>
        /// A4 or A3 from the paper settings; setPageDefault matches printer paper sizes by this
        /// name.
        /// </summary>
        PaperKind ePaperKind = PaperKind.A4;

        /// <summary>
        /// Optional rows supplied by the caller; they reach the data builders only when the
        /// report's AUTO_TK is true and the table has rows.
        /// </summary>
        public DataTable dtTKTudong = new DataTable();
        bool sudungTKTudong = false;
        /// <summary>
        /// Printer name to its RegistryPrinter value, filled by LoadInstalledPrinters and used when
        /// a printer is chosen.
        /// </summary>
        Hashtable htPrinter = new Hashtable();
        /// <summary>
        /// Stays false while the printer list is filled, so selecting the current default there
        /// doesn't call SetAsDefaultPrinter.
        /// </summary>
        bool booOkSetDefault = false;
        /// <summary>
        /// Builds the designer controls, turns on report hyperlinks and hides the print-type, part
        /// and language combos with their separators.
        /// </summary>
        public frmRpViewer_THQT()
        {
            InitializeComponent();
            // Local reports ignore hyperlink actions unless this is set, so the Hyperlink event
            // would not be raised without it.
            this.rpViewer.LocalReport.EnableHyperlinks = true;
            this.rpViewer.Hyperlink += new HyperlinkEventHandler(rpViewer_Hyperlink);

            tsCbbPrinterList.SelectedIndexChanged += new EventHandler(tsCbbPrinterList_SelectedIndexChanged);

            // Margins start at 1 cm; the load handler overwrites them from the report row.
            LeftMargin = 1;
            RightMargin = 1;
            TopMargin = 1;
            BottomMargin = 1;

            tsCbbKieuIn.Visible = false;
            tsSepaKieuin.Visible = false;
            tsCbbPhanIn.Visible = false;
            tsSepaPhanin.Visible = false;
            tsCbbNgonngu.Visible = false;
            tsSepaNgonngu.Visible = false;
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a single-quoted SQL literal, e.g.
        /// a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static string sqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the static state, reads the report settings, columns, groups, printers and
        /// margins, then runs createReport on a worker thread behind a modal waiting dialog.
        /// setPageDefault runs after that dialog closes; a failure before that point skips the
        /// build.
        /// </summary>
        private void frmRpViewer_THQT_Load(object sender, EventArgs e)
        {
            // Backslashes become the platform separator so the same relative folder works where
            // the separator is "/"; CreateDirectory does nothing if the folder exists.
            strRpPath = (Application.StartupPath + @"\THQT\RDL\").Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(strRpPath);
            // These fields are static, so without this reset the values of a report shown earlier
            // would carry into this one.
            inChiTiet = true;
            #region Reset cac khai bao de ket xuat bco nhieu lan
            is_bieu2_chiacot_cotLKDN = false;
            decimalSymbol = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            strTextOf_NoneColParent = "[none]";

            tachrieng_TKTB_TKNB = false;
            dsData_TKTB_TKNB.Clear();
            dsData_TKTB_TKNB.Tables.Clear();

            dtDKSodu_LK.Rows.Clear();

            CDataSourceForDR_THQT.arrMa_Sodu.Clear();
            #endregion

            // The window title shows the report code.
            this.Text = "Report " + Mabieu;

            try
            {

                rpViewer.RefreshReport();
                #region Load basics information
                // Identifiers are double-quoted and the key goes through sqlValue before being
                // placed in the literal.
                string sqlGetBasic = "Select * From \"DM_BAOCAO\" where \"KEY\"= '" + sqlValue(Mabieu) + "'";
                this.dtBaocao = m_getData.GetDataTableBySql(sqlGetBasic);
                // REPORTTYPE is used only when the row exists and the field is non-empty;
                // otherwise Loaibieu keeps its current value.
                if (dtBaocao.Rows.Count > 0 && dtBaocao.Rows[0]["REPORTTYPE"] != null && dtBaocao.Rows[0]["REPORTTYPE"].ToString() != "")
                    Loaibieu = Convert.ToInt32(dtBaocao.Rows[0]["REPORTTYPE"].ToString());

                sudung_QueryADataset = false;

                // Convert.ToBoolean accepts only "true" or "false" text in any case; any other
                // text throws and the catch below ends the load.
                Use_DUYET_CTU = Convert.ToBoolean(m_getData.GetDataAsString(@"select ""GIA_TRI"" from ""BIEN_HT"" where ""TEN_BIEN"" = 'SUDUNG_DUYET_CTU'"));
                strDinhdangSoam = m_getData.GetDataAsString(@"select ""GIA_TRI"" from ""BIEN_HT"" where ""TEN_BIEN"" = 'DINHDANG_SOAM'").Replace(" ", "");

                // A type 0 report is not built: a warning is shown and the form closes before any
                // columns are loaded.
                if (Loaibieu == 0) // Bieu odd
                {
                    alert.showDialog("Báo cáo này chưa hoàn thiện", alertStyle.Warning);
                    this.Close();
                    return;
                }
                else if (Loaibieu == 1) // Khuon mau
                    Loaibieu = 2;

                if (dtBaocao.Rows.Count > 0)
                    Ma_MauBC = dtBaocao.Rows[0]["MA_BIEU"].ToString();

                sudungTKTudong = false;
                // Automatic accounts apply only when the caller supplied rows in dtTKTudong and
                // AUTO_TK reads "true".
                if (dtBaocao.Rows.Count > 0 && dtTKTudong != null && dtTKTudong.Rows.Count > 0 && dtBaocao.Rows[0]["AUTO_TK"].ToString().ToLower() == "true")
                    sudungTKTudong = true;
                if (dtBaocao.Rows.Count > 0 && dtBaocao.Rows[0]["IN_CHITIET"].ToString().ToLower() == "false")
                    inChiTiet = false;

                nhomChaLoaikhoan = false;
                // Nesting by parent category is read only for types 3–5 and only when the
                // NHOM_LOAIKHOAN column exists, so older tables without it still load.
                if (Loaibieu == 3 || Loaibieu == 4 || Loaibieu == 5)
                    if (dtBaocao.Rows.Count > 0 && dtBaocao.Columns.Contains("NHOM_LOAIKHOAN") && dtBaocao.Rows[0]["NHOM_LOAIKHOAN"].ToString().ToLower() == "true")
                        nhomChaLoaikhoan = true;


                #endregion

                /// Add cac cot du lieu
                if (Loaibieu == 2)
                {
                    #region Add cac cot bieu 2
                    // Type 2 allows the widest set of non-C fields; types 3–5 allow only group,
                    // item, currency and note fields, and LoadDtCol keeps any field starting with
                    // C for every type.
                    arrAllCols.Add("NHOM1");
                    arrAllCols.Add("NHOM2");
                    arrAllCols.Add("NHOM3");
                    arrAllCols.Add("NHOM4");
                    arrAllCols.Add("NHOM5");
                    arrAllCols.Add("CHI_TIEU");
                    arrAllCols.Add("SO_TT");
                    arrAllCols.Add("MA_CTU");
                    arrAllCols.Add("SO_CTU");
                    arrAllCols.Add("NGAY_CTU");
                    arrAllCols.Add("NGAY_HT");
                    arrAllCols.Add("MA_TKDU");
                    arrAllCols.Add("SO_CTGS");
                    arrAllCols.Add("NGAY_CTGS");
                    arrAllCols.Add("SO_CTU_NO");
                    arrAllCols.Add("SO_CTU_CO");
                    arrAllCols.Add("MA_NTE");
                    arrAllCols.Add("TYGIA_TTE");
                    arrAllCols.Add("TYGIA_HT");
                    arrAllCols.Add("THUYETMINH");
                    arrAllCols.Add("HO_TEN");
                    arrAllCols.Add("GHI_CHU");
                    arrAllCols.Add("TK_NO");
                    arrAllCols.Add("TK_CO");
                    arrAllCols.Add("SO_TIEN");
                    arrAllCols.Add("DIEN_GIAI");
                    #endregion
                }
                else if (Loaibieu == 3)
                {
                    arrAllCols.Add("NHOM1");
                    arrAllCols.Add("NHOM2");
                    arrAllCols.Add("NHOM3");
                    arrAllCols.Add("NHOM4");
                    arrAllCols.Add("NHOM5");
                    arrAllCols.Add("CHI_TIEU");
                    arrAllCols.Add("MA_NTE");
                    arrAllCols.Add("TYGIA_TTE");
                    arrAllCols.Add("TYGIA_HT");
                    arrAllCols.Add("GHI_CHU");
                }
                else if (Loaibieu == 4)
                {
                    // Types 4 and 5 share one list: the type 3 fields plus CHITIEU_ID and MA_SO.
                    arrAllCols.Add("NHOM1");
                    arrAllCols.Add("NHOM2");
                    arrAllCols.Add("NHOM3");
                    arrAllCols.Add("NHOM4");
                    arrAllCols.Add("NHOM5");
                    arrAllCols.Add("CHITIEU_ID");
                    arrAllCols.Add("CHI_TIEU");
                    arrAllCols.Add("MA_NTE");
                    arrAllCols.Add("TYGIA_TTE");
                    arrAllCols.Add("TYGIA_HT");
                    arrAllCols.Add("MA_SO");
                    arrAllCols.Add("GHI_CHU");
                }
                else if (Loaibieu == 5)
                {
                    arrAllCols.Add("NHOM1");
                    arrAllCols.Add("NHOM2");
                    arrAllCols.Add("NHOM3");
                    arrAllCols.Add("NHOM4");
                    arrAllCols.Add("NHOM5");
                    arrAllCols.Add("CHITIEU_ID");
                    arrAllCols.Add("CHI_TIEU");
                    arrAllCols.Add("MA_NTE");
                    arrAllCols.Add("TYGIA_TTE");
                    arrAllCols.Add("TYGIA_HT");
                    arrAllCols.Add("MA_SO");
                    arrAllCols.Add("GHI_CHU");
                }

                #region Add cac ma danh muc chuan thuoc LK DN
                // Both static lists are cleared before refilling; together they hold every group
                // code LoadDtGroup accepts as it stands.
                arrMaDMChuan1.Clear();
                arrMaDMChuan1.Add("MA_TK");
                arrMaDMChuan1.Add("MA_TKDU");
                arrMaDMChuan1.Add("MA_DTPN");
                arrMaDMChuan1.Add("MA_KMCP");
                arrMaDMChuan1.Add("MA_MUC");
                arrMaDMChuan1.Add("MA_DTTH");
                arrMaDMChuan1.Add("MA_NVON");
                arrMaDMChuan1.Add("MA_NNVON");
                arrMaDMChuan1.Add("MA_NNVON2");
                arrMaDMChuan1.Add("MA_CHUONG");
                arrMaDMChuan1.Add("MA_LOAI");
                arrMaDMChuan1.Add("MA_LOAIKHOAN");
                arrMaDMChuan1.Add("MA_KCHI");
                arrMaDMChuan1.Add("MA_HMCT");
                arrMaDMChuan1.Add("MA_NTN");
                arrMaDMChuan1.Add("MA_CPXD");
                arrMaDMChuan1.Add("MA_NCPHI");
                arrMaDMChuan1.Add("MA_DUAN");
                arrMaDMChuan1.Add("MA_HDKT");
                arrMaDMChuan1.Add("MA_HMDA");
                arrMaDMChuan1.Add("MA_HMGN");

                arrMaDMChuan1.Add("MA_HTCV");
                arrMaDMChuan2.Clear();
                arrMaDMChuan2.Add("TKNB_NO");
                arrMaDMChuan2.Add("TKNB_CO");
                arrMaDMChuan2.Add("MA_DVT");

                arrMaDMChuan2.Add("MA_NVU");
                arrMaDMChuan2.Add("MA_LOAIDT");
                arrMaDMChuan2.Add("MA_TNB");
                arrMaDMChuan2.Add("MA_QUY");
                arrMaDMChuan2.Add("MA_THANG");
                #endregion

                // LoadDtCol needs arrAllCols filled; LoadDtGroup needs both code lists and runs
                // with taoNHOM_Sochitiet false, so type 2 reads its split C columns.
                LoadDtCol();
                tvGroup_NHOM_Sochitiet.Nodes.Clear();
                taoNHOM_Sochitiet = false;
                LoadDtGroup();

                // Fills the printer combo before the margins are read; a failure there also stops
                // the load through the catch below.
                LoadInstalledPrinters();

                #region Load information of format page
                // Margins are stored in tenths of a centimetre: 25 gives 2.5 cm. Rows[0] is read
                // directly here, so a report without a DM_BAOCAO row stops in the catch.
                if (dtBaocao.Rows[0]["LEFTMARGIN"].ToString() != "")
                    LeftMargin = (double)Convert.ToInt32(dtBaocao.Rows[0]["LEFTMARGIN"].ToString()) / 10;
                if (dtBaocao.Rows[0]["TOPMARGIN"].ToString() != "")
                    TopMargin = (double)Convert.ToInt32(dtBaocao.Rows[0]["TOPMARGIN"].ToString()) / 10;
                if (dtBaocao.Rows[0]["BOTTOMMARGIN"].ToString() != "")
                    BottomMargin = (double)Convert.ToInt32(dtBaocao.Rows[0]["BOTTOMMARGIN"].ToString()) / 10;
                 // The right margin is not read from the row; it is fixed at half a centimetre.
                 RightMargin = 0.5;
                #endregion

                #region Xay hastable loaikhoan (truong hop bieu 4-5)
                // The loại-khoản → loại map is rebuilt on every load. Add throws on a duplicate
                // MA_LOAIKHOAN, and the catch below then reports it and stops the load.
                if (nhomChaLoaikhoan)
                {
                    htLoaikhoan.Clear();
                    tvB02_1H.Nodes.Clear();

                    // Only codes with a non-empty MA_LOAI enter the map; createReport labels a
                    // code with no entry with " ... ".
                    string sqlGetLK = "select \"MA_LOAIKHOAN\", \"MA_LOAI\" from \"DM_LOAIKHOAN\" where \"MA_LOAI\" is not null and \"MA_LOAI\" <> ''";
                    DataTable dtLK = m_getData.GetDataTableBySql(sqlGetLK);
                    for (int r = 0; r < dtLK.Rows.Count; r++)
                        htLoaikhoan.Add(dtLK.Rows[r][0].ToString(), dtLK.Rows[r][1].ToString());
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The build does not start; the message is shown and the form stays open.
                alert.showDialog(ex.Message, alertStyle.FAIL);
                return;
            }

            // createReport runs on a new thread while ShowDialog blocks here. Its finally disposes
            // the dialog, which returns control here so setPageDefault runs only after the report
            // has been set.
            Thread thread = new Thread(createReport);
            thread.Start();
            // The dialog is created after the thread starts, so createReport waits for it to
            // become visible before closing it.
            dialogWating = new frmWaiting();
            dialogWating.ShowDialog();
            setPageDefault();

        }

        /// <summary>
        /// Loi HyperLink dan vao data truyen ho
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void rpViewer_Hyperlink(object sender, HyperlinkEventArgs e)
        {
            try
            {
                Uri uri = new Uri(e.Hyperlink);
                alert.showDialog(uri.LocalPath, alertStyle.Success);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }

        #region Event Tool Strip Button
        private void tbbtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion // ENDOF - Event Tool Strip Button

        #region Cac function chung cho cac bieu 2,3,4

        /// <summary>
        /// Loads the chosen, visible columns in FIELD_NUMB order, drops non-C fields not allowed
        /// for the report type, adds an empty cap3 column, and records the selected ids and the C
        /// columns with arithmetic.
        /// </summary>
        private void LoadDtCol()
        {
            dtableCols = new DataTable();
            string sql = "select \"CHON\", \"FIELD_NUMB\",\"FIELD_ID\", \"FIELD_CAP\", \"WIDTH\", \"FIELD_TYPE\", \"GRP1_CAP\", \"GRP2_CAP\", \"SUMMARY\", \"SPLITS_COL\", \"SPLITS_LEN\", \"SHOW_NAME\", \"ADDSODU\", \"SODU_TYPE\", \"ADDLKEDNAM\", \"ADDLKEKDAU\", \"GRPFOOTER\", \"CONGTRUCOT\", \"HIDDENROW\" from \"FD_FLD\" where \"MA_BIEU\" = '" + sqlValue(this.Mabieu) + "' and \"CHON\" = True and \"HIDDENCOL\" = False order by \"FIELD_NUMB\"";
            dtableCols = m_getData.GetDataTableBySql(sql);

            // Walks backwards so RemoveAt doesn't shift rows not yet checked. With type 3, a
            // SO_CTU row is dropped while C07 and CHI_TIEU stay.
            for (int i = dtableCols.Rows.Count - 1; i >= 0; i--)
            {
                string fieldid = dtableCols.Rows[i]["FIELD_ID"].ToString();
                if (!fieldid.StartsWith("C") && !arrAllCols.Contains(fieldid))
                    dtableCols.Rows.RemoveAt(i);
            }

            // Each row gets an empty cap3 value in the loop below; the caption is the header text
            // shown for that column.
            dtableCols.Columns.Add("cap3");
            dtableCols.Columns["cap3"].Caption = "Nhóm cột cấp 3";

            arrSelectedCols.Clear();
            arrCotDuocCongTru.Clear();
            for (int i = 0; i < dtableCols.Rows.Count; i++)
            {
                dtableCols.Rows[i]["cap3"] = "";
                string fid = dtableCols.Rows[i]["FIELD_ID"].ToString();
                arrSelectedCols.Add(fid);
                // Only three-character C ids count, and the operator must come after the first
                // character (IndexOfAny > 0), so "-C01" doesn't qualify while "C01-C02" does.
                // Substring(1) through int drops the leading zero: C05 gives "5".
                if (fid.StartsWith("C") && fid.Length == 3 &&
                    dtableCols.Rows[i]["CONGTRUCOT"].ToString().IndexOfAny(new char[] { '+', '-', '*', Convert.ToChar("/") }) > 0)
                    arrCotDuocCongTru.Add(Convert.ToInt32(fid.Substring(1)).ToString());
            }
        }

        /// <summary>
        /// Loads group definitions into m_dtGroup. Types other than 2, or type 2 with
        /// taoNHOM_Sochitiet set, read NHOM rows. Otherwise type 2 reads the chosen visible C
        /// columns that have a SPLITS_COL, aliasing SPLITS_COL and SPLITS_LEN as NAMEGROUP and
        /// FIELD_LEN so later code reads both shapes alike.
        /// </summary>
        private void LoadDtGroup()
        {
            m_dtGroup = new DataTable();
            string sql = "";
            if (Loaibieu != 2 || taoNHOM_Sochitiet)
                sql = "select \"CHON\",\"FIELD_ID\",\"FIELD_CAP\",\"NAMEGROUP\", \"VI_TRI\", \"FIELD_LEN\", \"FONTFACE\",\"FONTSTYLE\", \"FONTSIZE\",  \"BGCOLOR\", \"FORECOLOR\", \"WIDTH\", \"FIELD_TYPE\", \"HIDDENCOL\" as \"Show\", \"SHOW_GROUPVALUE\" from \"FD_FLD\"  where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' and substring(\"FIELD_ID\" from 1 for 4) = 'NHOM' order by \"FIELD_NUMB\"";
            else
                sql = "select \"CHON\",\"FIELD_ID\",\"FIELD_CAP\",\"SPLITS_COL\" as \"NAMEGROUP\", 0 as \"VI_TRI\", \"SPLITS_LEN\" as \"FIELD_LEN\", \"FONTFACE\",\"FONTSTYLE\", \"FONTSIZE\", \"BGCOLOR\", \"FORECOLOR\", \"WIDTH\", \"FIELD_TYPE\", \"HIDDENCOL\" as \"Show\", \"SHOW_GROUPVALUE\", \"SHOW_NAME\", \"ADDSODU\", \"SODU_TYPE\", \"ADDLKEDNAM\", \"ADDLKEKDAU\", \"ADDLKEDNAM_THEOCOT\" from \"FD_FLD\"  where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' and \"CHON\" = True and \"HIDDENCOL\" = False and char_length(\"FIELD_ID\") = 3 and substring(\"FIELD_ID\" from 1 for 1) = 'C' and \"SPLITS_COL\" is not null and \"SPLITS_COL\" != '' order by \"FIELD_NUMB\"";
            m_dtGroup = m_getData.GetDataTableBySql(sql);
            for (int i = 0; i < m_dtGroup.Rows.Count; i++)
            {
                // The query returns HIDDENCOL as Show, so it is inverted here: Show becomes true
                // for a column that isn't hidden. HIDDENCOL must hold boolean text for the
                // conversion.
                m_dtGroup.Rows[i]["Show"] = (!Convert.ToBoolean(m_dtGroup.Rows[i]["Show"].ToString()));
                // A non-empty NAMEGROUP outside both code lists falls back to MA_TK; an empty one
                // stays empty.
                if (m_dtGroup.Rows[i]["NAMEGROUP"].ToString().Trim() != "" && !arrMaDMChuan1.Contains(m_dtGroup.Rows[i]["NAMEGROUP"].ToString()) && !arrMaDMChuan2.Contains(m_dtGroup.Rows[i]["NAMEGROUP"].ToString()))
                    m_dtGroup.Rows[i]["NAMEGROUP"] = "MA_TK";
            }

            // Doi voi bieu 3 => Tim tuy chon
            if (Loaibieu == 3)
            {
                // Only the first chosen group decides: if it is MA_TNB the type 3 report is built
                // from separate TKNB and TKTB tables.
                string groupid = "";
                for (int i = 0; i < m_dtGroup.Rows.Count; i++)
                {
                    if (m_dtGroup.Rows[i]["CHON"].ToString().ToLower() == "true")
                    {
                        groupid = m_dtGroup.Rows[i]["NAMEGROUP"].ToString();
                        break;
                    }
                }
                if (groupid == "MA_TNB")
                    tachrieng_TKTB_TKNB = true;
            }
        }
        #endregion // ENDOF - Cac function chung cho cac bieu 2,3,4

        /// <summary>
        /// Worker-thread body that builds the report. It derives unit and rate, paper, shown
        /// titles, sorting and summary rules, then the group trees and data tables for the report
        /// type. It fits columns to the page width, generates the .rdlc when needed, and sets the
        /// viewer's path, parameters and data sources through Invoke. Any exception shows a fixed
        /// error on the UI thread; the finally closes the waiting dialog in every case.
        /// </summary>
        private void createReport()
        {
            try
            {
                #region Declare variables
                // Both are static, so they are reset before every build.
                tygiaNT = 1;
                donvitinh = 1;

                if (dtBaocao.Rows.Count > 0)
                {
                    // The unit name is trimmed and lower-cased before comparing: "Nghìn " gives
                    // 1000, "triệu" 1000000, any other text 1.
                    string tenDVT = dtBaocao.Rows[0]["TEN_DVT"].ToString().Trim().ToLower();
                    if (tenDVT == "nghìn" || tenDVT == "ngàn")
                        donvitinh = 1000;
                    else if (tenDVT == "triệu")
                        donvitinh = 1000000;

                    // QUYDOI_NTE "true" with TYGIA_NTE 23000 sets tygiaNT to 23000; a rate of 0
                    // leaves it at 1.
                    if (dtBaocao.Rows[0]["QUYDOI_NTE"].ToString().ToLower() == "true" && Convert.ToDouble(dtBaocao.Rows[0]["TYGIA_NTE"].ToString()) > 0)
                        tygiaNT = Convert.ToDouble(dtBaocao.Rows[0]["TYGIA_NTE"].ToString());
                }

                /// Lay donvi
                string sqlGetUnit = "select * FROM \"DONVI\" where \"MA_DONVI\" = '" + sqlValue(frmParent.m_strMaDV) + "'";
                // Unit data comes from the system database connection in frmParent, not from
                // m_getData.
                DataTable dtUnitPrint = new CGetData(frmParent.m_strConDBSYS).GetDataTableBySql(sqlGetUnit);

                string reportTemplatePath = Mabieu + ".rdlc";

                if (dtBaocao.Rows.Count > 0)
                {
                    // An empty PAGEOUTPUT means A4 and an empty ORIENTATIO means 1.
                    papersize = dtBaocao.Rows[0]["PAGEOUTPUT"].ToString() != "" ? dtBaocao.Rows[0]["PAGEOUTPUT"].ToString() : "A4";
                    orientation = Convert.ToInt32(dtBaocao.Rows[0]["ORIENTATIO"] != null && dtBaocao.Rows[0]["ORIENTATIO"].ToString() != "" ? dtBaocao.Rows[0]["ORIENTATIO"].ToString() : "1");
                }

                // khoGiay numbers the layouts: A4 portrait 1, A4 landscape 2, A3 portrait 3, A3
                // landscape 4. Any other pair keeps 2 and leaves ePaperKind at its earlier value.
                int khoGiay = 2;    // A4_doc
                if (papersize == "A4" && orientation == 1)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A4;
                    khoGiay = 1;
                }
                else if (papersize == "A4" && orientation == 2)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A4;
                    khoGiay = 2;
                }
                else if (papersize == "A3" && orientation == 1)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A3;
                    khoGiay = 3;
                }
                else if (papersize == "A3" && orientation == 2)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A3;
                    khoGiay = 4;
                }

                // Zero-based indexes, as text, of the titles to show: SHOWTITLE1 and SHOWTITLE3
                // true give "0" and "2". Empty values are skipped before Convert.ToBoolean.
                ArrayList showtitleArray = new ArrayList();
                for (int i = 1; i <= 5; i++)
                    if(this.dtBaocao.Rows[0]["SHOWTITLE" + i].ToString() != "" && Convert.ToBoolean(this.dtBaocao.Rows[0]["SHOWTITLE" + i]))
                        showtitleArray.Add(Convert.ToString(i - 1));

                // Sort keys come from NHOM rows with an INDEX1; ORDINDEX1 0 means ascending and
                // any other value descending.
                string sqlSorting = "select \"INDEX1\", case when \"ORDINDEX1\" = 0 then 'asc' else 'desc' end as \"ORDINDEX1\" from \"FD_FLD\" where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' and substring(\"FIELD_ID\" from 1 for 4) = 'NHOM' and \"INDEX1\" is not null and \"INDEX1\" <> '' order by \"FIELD_NUMB\"";
                DataTable dtSorting = m_getData.GetDataTableBySql(sqlSorting);
                string strSorting = "";
                ArrayList arrSort = new ArrayList();
                // The first key is written without a leading comma, e.g. "MA_TK asc, MA_MUC desc".
                for (int i = 0; i < dtSorting.Rows.Count; i++)
                {
                    if (i == 0)
                        strSorting += dtSorting.Rows[i]["INDEX1"].ToString() + " " + dtSorting.Rows[i]["ORDINDEX1"].ToString();
                    else
                        strSorting += ", " + dtSorting.Rows[i]["INDEX1"].ToString() + " " + dtSorting.Rows[i]["ORDINDEX1"].ToString();
                    arrSort.Add(dtSorting.Rows[i]["INDEX1"].ToString());
                }


                /// Neu bieu 2-3, can trich ra summary va congthuc de tinh phai sum
                #region Neu bieu 2-3: Tinh ra phai gom tong cac cot
                string sqlGetNhom = "";
                // Summary rules for visible C columns: types 2–3 take CALC1–CALC5 as the aggregate
                // at each group level, types 4–5 force SUM at every level.
                if (Loaibieu == 3 || Loaibieu == 2)
                {
                    sqlGetNhom = "SELECT \"FIELD_NUMB\", \"FIELD_ID\", \"FIELD_TYPE\", \"CONGTRUCOT\", \"SO_SANH\",  \"CALC1\" as \"NHOM1\", \"CALC2\" as \"NHOM2\", \"CALC3\" as \"NHOM3\", \"CALC4\" as \"NHOM4\", \"CALC5\" as \"NHOM5\",  \"SUMMARY\", \"ADDSODU\", \"SODU_TYPE\", \"ADDLKEDNAM\", \"ADDLKEKDAU\", \"GRPFOOTER\",  \"COMMENT\", \"VI_TRI\", \"ALIGNMENT\", \"CACH_DONG\"  FROM \"FD_FLD\"  where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' and \"CHON\" = true and \"HIDDENCOL\" = false "
                                 + " and char_length(\"FIELD_ID\") = 3 and substring(\"FIELD_ID\" from 1 for 1) = 'C' " // cac cot co caption la C_ (gom ca cot phan hay va LKEKDAU/LKEDAM dc add vao cot)
                                 + " order by \"FIELD_NUMB\"";
                }
                else if (Loaibieu == 4 || Loaibieu == 5)
                {
                    sqlGetNhom = "SELECT \"FIELD_NUMB\", \"FIELD_ID\", \"FIELD_TYPE\", \"CONGTRUCOT\", \"SO_SANH\",  'SUM' as \"NHOM1\", 'SUM' as \"NHOM2\", 'SUM' as \"NHOM3\", 'SUM' as \"NHOM4\", 'SUM' as \"NHOM5\",  'SUM' as \"SUMMARY\", \"ADDSODU\", \"SODU_TYPE\", \"ADDLKEDNAM\", \"ADDLKEKDAU\", \"GRPFOOTER\",  \"COMMENT\", \"VI_TRI\", \"ALIGNMENT\", \"CACH_DONG\"  FROM \"FD_FLD\"  where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' and \"CHON\" = true and \"HIDDENCOL\" = false "
                                 + " and char_length(\"FIELD_ID\") = 3 and substring(\"FIELD_ID\" from 1 for 1) = 'C' " // cac cot co caption la C_ (gom ca cot phan hay va LKEKDAU/LKEDAM dc add vao cot)
                                 + " order by \"FIELD_NUMB\"";
                }

                // Stored statically so CDataSourceForDR_THQT reads the rules of the current
                // report.
                CDataSourceForDR_THQT.dtDKsummary = m_getData.GetDataTableBySql(sqlGetNhom);
                #endregion

                DataSet ds = new DataSet();

                DataTable dtBangsolieu = new DataTable();

                #region Cac khai bao cho bieu 4-5
                // State for types 4–5: one group tree per output slot, the chapter tables and the
                // settings of the column split by group value.
                TreeView[] tvGroupB02 = null;
                DataTable dtTKNB = null;
                DataTable dtTKTB = null;
                bool isconnamchia = false;
                string connamchia = "";
                string fieldidChia = "";
                string bychuchudach = "";
                string namengthchia = "0";
                string withcotChia = "0";
                string widthcot = "0";

                // Sorting works on this copy, so the caller's arrLoaikhoan keeps its order.
                ArrayList arrLKForBieu4 = (ArrayList)arrLoaikhoan.Clone();
                // Counts every node added to tvB02_1H; it sizes tvGroupB02 so each node gets one
                // slot.
                int soLuongnhom = 0;
                // One entry per chapter: the number of detail rows each code adds under it, used
                // later to count report rows.
                ArrayList cactablekolb1hv = new ArrayList();
                // Joins PR_KEY and code in node and table names; later code splits on it and reads
                // part [1] as the code, so a PR_KEY must not contain "_".
                string regSplit = "_";
                if (Loaibieu == 4 || Loaibieu == 5)
                {
                    // Rows of the summary layout for this report in THUTU_DONG order; both the
                    // chapter tree and the per-row trees are built from it.
                    dtBangsolieu = m_getData.GetDataTableBySql("select * from \"FD_1\" where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' order by \"THUTU_DONG\"");

                    /// Xu ly cho truong hop b4-b5, nhom chia theo LK cua bang KQ sxkd
                    #region Nhom b02 theo loai
                    if (nhomChaLoaikhoan)
                    {
                        arrLKForBieu4.Sort();
                        tvB02_1H.Nodes.Clear();

                        // Rows whose CHITIEU_ID is a Roman numeral I–X become chapter roots, in
                        // table order.
                        ArrayList arrGroupCaption = new ArrayList();
                        arrGroupCaption.Add("I");
                        arrGroupCaption.Add("II");
                        arrGroupCaption.Add("III");
                        arrGroupCaption.Add("IV");
                        arrGroupCaption.Add("V");
                        arrGroupCaption.Add("VI");
                        arrGroupCaption.Add("VII");
                        arrGroupCaption.Add("VIII");
                        arrGroupCaption.Add("IX");
                        arrGroupCaption.Add("X");

                        ArrayList cactieudkmax = new ArrayList();
                        for (int q = 0; q < dtBangsolieu.Rows.Count; q++)
                        {
                            if (arrGroupCaption.Contains(dtBangsolieu.Rows[q]["CHITIEU_ID"].ToString().Trim()))
                                cactieudkmax.Add(dtBangsolieu.Rows[q]["CHITIEU_ID"].ToString().Trim());
                        }
                        // For each chapter, rowStart is its own row and rowEnd the row of the next
                        // chapter, or one past the last row for the last chapter. Rows strictly
                        // between are its details: chapters at rows 0 and 5 of a 9-row table give
                        // details 1–4 and 6–8.
                        for (int mm = 0; mm < cactieudkmax.Count; mm++) // Lap cac chi tieu DK max
                        {
                            int rowStart = 0;
                            int rowEnd = 0;
                            for (int j = 0; j < dtBangsolieu.Rows.Count; j++)
                            {
                                if (dtBangsolieu.Rows[j]["CHITIEU_ID"].ToString() == cactieudkmax[mm].ToString())
                                {
                                    tvB02_1H.Nodes.Add(cactieudkmax[mm].ToString(), dtBangsolieu.Rows[j]["CHI_TIEU"].ToString());
                                    tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Tag = dtBangsolieu.Rows[j];
                                    soLuongnhom++;

                                    rowStart = j; // Chuan bi txet vong for de add cac chi tieu cap 2 sau nay (2H, 2R)
                                }
                                else
                                {
                                    if (mm < cactieudkmax.Count - 1 && dtBangsolieu.Rows[j]["CHITIEU_ID"].ToString() == cactieudkmax[mm + 1].ToString())
                                        rowEnd = j; // Chuan bi txet vong for de add cac chi tieu cap 2 sau nay (2H, 2R)

                                    if (mm == cactieudkmax.Count - 1 && j == dtBangsolieu.Rows.Count - 1)
                                    {
                                        rowEnd = j + 1;
                                        break;
                                    }
                                }
                            }

                            /// Add cac chi tieu cap 2 (2H, 2R)
                            int sodopClonAdd = 0;
                            // Under a chapter the children alternate: a node for the code,
                            // labelled with its MA_LOAI, then one node per detail row keyed
                            // PR_KEY_code, so each code repeats the same detail rows.
                            for (int n = 0; n < arrLKForBieu4.Count; n++)
                            {
                                string lk = arrLKForBieu4[n].ToString();
                                string nenganh = htLoaikhoan.Contains(lk) ? htLoaikhoan[lk].ToString() : " ... ";
                                tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Nodes.Add(lk, "Loại " + nenganh + " khoản " + lk);
                                soLuongnhom++;
                                sodopClonAdd = 0;
                                for (int j = 0; j < dtBangsolieu.Rows.Count; j++)
                                {
                                    if (j > rowStart && j < rowEnd)
                                    {
                                        // Each detail node gets three children: the code (also its
                                        // Name), the PR_KEY and the DISABLE value; later code
                                        // reads Nodes[0].Name as the code. Its Tag is the FD_1 row
                                        // itself.
                                        string nodekey = dtBangsolieu.Rows[j]["PR_KEY"].ToString() + regSplit + lk;
                                        tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Nodes.Add(nodekey, dtBangsolieu.Rows[j]["CHI_TIEU"].ToString());
                                        soLuongnhom++;
                                        sodopClonAdd++;
                                        tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Nodes[nodekey].Tag = dtBangsolieu.Rows[j];

                                        // Khong nhom theo loai khoan, luon theo theo khoan
                                        tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Nodes[nodekey].Nodes.Add(lk, lk);
                                        tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Nodes[nodekey].Nodes.Add(dtBangsolieu.Rows[j]["PR_KEY"].ToString());
                                        tvB02_1H.Nodes[cactieudkmax[mm].ToString()].Nodes[nodekey].Nodes.Add("DISABLE", dtBangsolieu.Rows[j]["DISABLE"].ToString());
                                    }
                                    else if (j > rowEnd && dtBangsolieu.Rows[j]["MA_SO"].ToString() != "")
                                        break;
                                }
                            }
                            // The last code's count equals every code's count, since each code
                            // adds the same detail range.
                            cactablekolb1hv.Add(sodopClonAdd);
                        }
                        tvB02_1H.Tag = soLuongnhom;

                        // One slot per node counted above; the fill below writes a chapter, then
                        // each of its children, in the same order.
                        tvGroupB02 = new TreeView[soLuongnhom];
                    }
                    else
                    {
                        /// Xu ly cho truong hop b4-b5, khong nhom theo loai khoan
                        tvGroupB02 = new TreeView[dtBangsolieu.Rows.Count];

                        // The first chosen C column with a SPLITS_COL becomes the split column:
                        // its settings are kept and its row removed from dtableCols, and one
                        // generated column per group value takes its place later.
                        for (int m = 0; m < dtableCols.Rows.Count; m++)
                        {
                            string fieldid = dtableCols.Rows[m]["FIELD_ID"].ToString();
                            if (fieldid.StartsWith("C") && fieldid.Length ==3 && dtableCols.Rows[m]["SPLITS_COL"].ToString().Trim() != "")
                            {
                                fieldidChia = fieldid;
                                isconnamchia = true;
                                connamchia = dtableCols.Rows[m]["SPLITS_COL"].ToString().Trim();
                                widthcot = dtableCols.Rows[m]["SPLITS_LEN"].ToString().Trim();
                                namengthchia = dtableCols.Rows[m]["WIDTH"].ToString().Trim();
                                bychuchudach = dtableCols.Rows[m]["FIELD_CAP"].ToString().Trim();
                                withcotChia = dtableCols.Rows[m]["SHOW_NAME"].ToString().Trim(); // Temp khai bao o column "SHOW_NAME"
                                dtableCols.Rows.RemoveAt(m);
                                break;
                            }
                        }

                        // Data rows (MA_SO without a formula) are then grouped only by the split
                        // code at level 1, with SPLITS_LEN as its length.
                        if (isconnamchia)
                        {
                            for (int j = 0; j < dtBangsolieu.Rows.Count; j++)
                            {
                                if (dtBangsolieu.Rows[j]["MA_SO"].ToString().Trim() != "" && dtBangsolieu.Rows[j]["CONG_THUC"].ToString().Trim() == "") // khong cong thuc
                                {
                                    dtBangsolieu.Rows[j]["GROUP1"] = connamchia;
                                    dtBangsolieu.Rows[j]["GROUP2"] = "";
                                    dtBangsolieu.Rows[j]["GROUP3"] = "";
                                    dtBangsolieu.Rows[j]["GROUP4"] = "";
                                    dtBangsolieu.Rows[j]["GROUP5"] = "";
                                    dtBangsolieu.Rows[j]["LENGROUP1"] = widthcot;
                                }
                            }
                        }   
                    }
                    #endregion
                }

                #endregion


                #region Lay ngay dau va ngay cuoi cua bao cao
                // Report dates as month/day/year text without leading zeros.
                string ngaydau = "";
                string ngaycuoi = "";

                // Any failure, such as a null date, leaves both strings empty and the build goes
                // on.
                try
                {
                    // sudung_QueryADataset is false after load, so normally the DateTime branch
                    // runs; the text branch keeps everything before the first space.
                    if (sudung_QueryADataset)
                    {
                        ngaydau = dtBaocao.Rows[0]["NGAY_DAU"].ToString().Substring(0, dtBaocao.Rows[0]["NGAY_DAU"].ToString().IndexOf(" "));
                        ngaycuoi = dtBaocao.Rows[0]["NGAY_CUOI"].ToString().Substring(0, dtBaocao.Rows[0]["NGAY_CUOI"].ToString().IndexOf(" "));
                    }
                    else
                    {
                        DateTime dt1 = (System.DateTime)dtBaocao.Rows[0]["NGAY_DAU"];
                        DateTime dt2 = (System.DateTime)dtBaocao.Rows[0]["NGAY_CUOI"];
                        ngaydau = dt1.Month + @"/" + dt1.Day + @"/" + dt1.Year;
                        ngaycuoi = dt2.Month + @"/" + dt2.Day + @"/" + dt2.Year;
                    }
                }
                catch (Exception)
                { }
                #endregion

                // Source definitions for the report and date filters built from both dates; the
                // filters go into a static field of the data source class.
                DataTable dtFD12_NGUONSL_DMBC = supportDR.getDtFD12_NGUONSL_DMBC(Mabieu);
                CDataSourceForDR_THQT.HtDateFilterString = supportDR.getHtDateFilterString(ngaydau, ngaycuoi);

                Hashtable htMaSo_GiaTri = new Hashtable();

                // Chapter_code pairs found to have data, and the row count derived from them; both
                // go to the generator.
                ArrayList list_LK_skipAdd_fromDS = new ArrayList();
                int numbreOfrows_BC2_SKIPLK = 0;

                #region Xu ly kieu hien thi khi in Bieu 2-3 hoac 4-5
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    /// Tao cay group va tao nguon so lieu
                    supportDR.createTvGroup(tvGroup, m_dtGroup);

                    // For type 2 with one group root, the ADDLKEDNAM_THEOCOT flag of the first
                    // split column decides the split-by-column layout, which changes the header
                    // row heights later.
                    if (Loaibieu == 2 && tvGroup.Nodes.Count == 1) // Truong hop bieu 2
                    {
                        is_bieu2_chiacot_cotLKDN = false;
                        DataTable dtxxx = m_dtGroup.Copy();
                        if (dtxxx.Rows.Count > 0 && dtxxx.Rows[0]["ADDLKEDNAM_THEOCOT"].ToString().ToLower() == "true")
                            is_bieu2_chiacot_cotLKDN = true;
                    }

                    // Builder for the whole report, with an empty key since types 2–3 use one data
                    // set.
                    CDataSourceForDR_THQT create_NSL = new CDataSourceForDR_THQT(Mabieu, Ma_MauBC, Loaibieu, tvGroup, arrAllCols, arrSelectedCols, arrCotDuocCongTru, "", dtFD12_NGUONSL_DMBC);
                    create_NSL.ngaydau = ngaydau;
                    create_NSL.ngaycuoi = ngaycuoi;

                    // dsData must already hold TKNB and TKTB tables here. Renamed copies go into
                    // the static dataset and are used as the two report sources.
                    if (tachrieng_TKTB_TKNB)
                    {
                        dtTKNB = dsData.Tables["TKNB"].Copy();
                        dtTKNB.TableName = "TKNB";
                        dtTKTB = dsData.Tables["TKTB"].Copy();
                        dtTKTB.TableName = "TKTB";

                        dsData_TKTB_TKNB.Tables.Add(dtTKNB);
                        dsData_TKTB_TKNB.Tables.Add(dtTKTB);
                        // The same split data and settings are copied into frmRpViewer's static
                        // fields.
                        frmRpViewer.dsData_TKTB_TKNB = dsData_TKTB_TKNB.Copy();
                        frmRpViewer.nhomChaLoaikhoan = nhomChaLoaikhoan;
                        frmRpViewer.decimalSymbol = decimalSymbol;
                        create_NSL.getDsSumGroup(dtTKNB, tvGroup);
                        create_NSL.getDsSumGroup(dtTKTB, tvGroup);

                        #region Xu ly others
                        // dtDataSource is not filled on this path; it is added as totalTable
                        // beside the two parts.
                        dtDataSource.TableName = "totalTable";
                        dsData_TKTB_TKNB.Tables.Add(dtDataSource);

                        // Builds Total_totalTable with the schema of Total_TKNB and one row: each
                        // cell is the sum of the same cell in Total_TKNB and Total_TKTB of the
                        // static dsSumGroup, with a missing or blank cell as 0. If the two convert
                        // to 1200 and 300, the cell holds "1500".
                        DataTable dtTempTotal = CDataSourceForDR_THQT.dsSumGroup.Tables["Total_TKNB"].Clone();
                        DataRow drTempTotal = dtTempTotal.NewRow();
                        dtTempTotal.TableName = "Total_" + dtDataSource.TableName;
                        for (int i = 0; i < dtTempTotal.Columns.Count; i++)
                        {
                            string strTKNB = "0";
                            string strTKTB = "0";
                            if (CDataSourceForDR_THQT.dsSumGroup.Tables["Total_TKNB"].Rows.Count > 0)
                                strTKNB = CDataSourceForDR_THQT.dsSumGroup.Tables["Total_TKNB"].Rows[0][i].ToString();
                            if (CDataSourceForDR_THQT.dsSumGroup.Tables["Total_TKTB"].Rows.Count > 0)
                                strTKTB = CDataSourceForDR_THQT.dsSumGroup.Tables["Total_TKTB"].Rows[0][i].ToString();
                            if (strTKNB.Trim() == "")
                                strTKNB = "0";
                            if (strTKTB.Trim() == "")
                                strTKTB = "0";
                            drTempTotal[i] = Convert.ToDouble(CSupportForDR_THQT.convertStrSoam_ToStrDouble(strTKNB.Replace(" ", ""))) +
                                              Convert.ToDouble(CSupportForDR_THQT.convertStrSoam_ToStrDouble(strTKTB.Replace(" ", ""))) + "";
                        }
                        dtTempTotal.Rows.Add(drTempTotal);
                        CDataSourceForDR_THQT.dsSumGroup.Tables.Add(dtTempTotal);
                        #endregion
                    }
                    else
                    {
                        // With no supplied tables the builder queries the report's data; otherwise
                        // the first supplied table is used. The copy is named tableMain and also
                        // copied to the static dtBangsolieu before group sums are made.
                        if (dsData.Tables.Count == 0)
                            dsData.Tables.Add(create_NSL.getDataTableSource("", new ArrayList(), "", sudungTKTudong, dtTKTudong, dtBaocao));
                        if (dsData.Tables.Count > 0)
                        {
                            dtDataSource.Clear();
                            dtDataSource = dsData.Tables[0].Copy();
                        }
                        dtDataSource.TableName = "tableMain";
                        CDataSourceForDR_THQT.dtBangsolieu = dtDataSource.Copy();
                        create_NSL.getDsSumGroup(dtDataSource, tvGroup);
                    }
                }
                else if (Loaibieu == 4 || Loaibieu == 5)
                {
                    // Static result holders are cleared first, since they live across reports.
                    CDataSourceForDR_THQT.dsBangsolieu.Clear();
                    CDataSourceForDR_THQT.dsBangsolieu.Tables.Clear();

                    ArrayList arrToQueryLKBoSung = new ArrayList();

                    CDataSourceForDR_THQT.HtMaso_ValueSumTable.Clear();
                    CDataSourceForDR_THQT.HtMaso_Congthuc.Clear();

                    // Maps each MA_SO that has a formula to its CONG_THUC; the first row wins for
                    // a duplicate MA_SO.
                    for (int i = 0; i < dtBangsolieu.Rows.Count; i++)
                    {
                        DataRow dr = dtBangsolieu.Rows[i];
                        if (dr["MA_SO"].ToString() != "" && dr["CONG_THUC"].ToString() != "" && !CDataSourceForDR_THQT.HtMaso_Congthuc.Contains(dr["MA_SO"].ToString()))
                            CDataSourceForDR_THQT.HtMaso_Congthuc.Add(dr["MA_SO"].ToString(), dr["CONG_THUC"].ToString());
                    }

                    // One entry per chapter root of tvB02_1H; filled only when nesting.
                    int[] tableIDIsNhom = new int[tvB02_1H.Nodes.Count];

                    #region Bieu 4-5 co nhom theo loai khoan
                    if (nhomChaLoaikhoan)
                    {
                        // Next free slot in tvGroupB02; it advances once per chapter and once per
                        // child.
                        int vitriIns = 0;
                        ds.Clear();
                        ds.Tables.Clear();

                        for (int i = 0; i < tvB02_1H.Nodes.Count; i++)
                        {
                            // Each chapter takes one slot in tvGroupB02, followed by one slot per
                            // child node. tableIDIsNhom records the index in ds of each chapter's
                            // own table (a child row may add no table, so this is not its slot),
                            // so later code can find each chapter's range of tables.
                            tableIDIsNhom[i] = ds.Tables.Count;
                            tvGroupB02[vitriIns] = new TreeView();
                            vitriIns++;

                            // An empty table named after the chapter, e.g. "II", starts that
                            // chapter's run of tables in ds.
                            DataTable tbExpandNodeCha = new DataTable();
                            tbExpandNodeCha.TableName = tvB02_1H.Nodes[i].Name;
                            ds.Tables.Add(tbExpandNodeCha);

                            for (int j = 0; j < tvB02_1H.Nodes[i].Nodes.Count; j++)
                            {
                                // Code nodes carry no Tag; for them a new row of dtBangsolieu's
                                // schema is used, whose empty PR_KEY leads to the last branch
                                // below.
                                DataRow drF11 = null;
                                if (tvB02_1H.Nodes[i].Nodes[j].Tag != null)
                                    drF11 = (DataRow)tvB02_1H.Nodes[i].Nodes[j].Tag;
                                else
                                {
                                    drF11 = dtBangsolieu.NewRow();
                                    for (int x = 0; x < dtBangsolieu.Columns.Count; x++)
                                        drF11.ItemArray.SetValue("", x);
                                }
                                TreeView tvtestg = new TreeView();

                                // A row without MA_SO or with a formula loses its group values, so
                                // its tree has no grouping levels.
                                if (drF11["MA_SO"].ToString().Trim() == "" || drF11["CONG_THUC"].ToString().Trim() != "")
                                    for (int k = 1; k <= 5; k++)
                                        drF11["GROUP" + k] = "";

                                supportDR.createTvGroup(tvtestg, m_dtGroup, drF11, Loaibieu);

                                // Collects, without duplicates, the text of the first child under
                                // each root of the row's tree; each root must have at least one
                                // child.
                                for (int tvn = 0; tvn < tvtestg.Nodes.Count; tvn++)
                                    if (!arrToQueryLKBoSung.Contains(tvtestg.Nodes[tvn].Nodes[0].Text))
                                        arrToQueryLKBoSung.Add(tvtestg.Nodes[tvn].Nodes[0].Text);

                                tvGroupB02[vitriIns] = tvtestg;
                                vitriIns++;

                                // The code under a detail node; a code node has no children, so it
                                // stays empty.
                                string nodemanenthaycho = "";
                                if (tvB02_1H.Nodes[i].Nodes[j].Nodes.Count > 0 && tvB02_1H.Nodes[i].Nodes[j].Nodes[0] != null)
                                    nodemanenthaycho = tvB02_1H.Nodes[i].Nodes[j].Nodes[0].Name;

                                // Table per child: a data row (MA_SO, no formula, DISABLE not 3)
                                // copies dsData's PR_KEY_code table, or adds none if absent. A
                                // heading or formula row adds an empty table of that name, a code
                                // node an empty chapter_code table, and DISABLE 3 adds nothing.
                                if (drF11["PR_KEY"].ToString() != "")
                                {
                                    if (drF11["DISABLE"].ToString() == "" || drF11["DISABLE"].ToString() != "3")
                                    {
                                        if (drF11["MA_SO"].ToString() != "" && drF11["CONG_THUC"].ToString() == "")
                                        {

                                            string matable = drF11["PR_KEY"].ToString() + regSplit + nodemanenthaycho;
                                            if (!dsData.Tables.Contains(matable))
                                                continue;
                                            ds.Tables.Add(dsData.Tables[matable].Copy());
                                        }
                                        else if (drF11["MA_SO"].ToString() == "" || drF11["CONG_THUC"].ToString() != "")
                                        {
                                            DataTable createTb = new DataTable();
                                            createTb.TableName = drF11["PR_KEY"].ToString() + regSplit + nodemanenthaycho;
                                            ds.Tables.Add(createTb);
                                        }
                                    }
                                }
                                else if (drF11["PR_KEY"].ToString() == "")
                                {
                                    DataTable createTb = new DataTable();
                                    createTb.TableName = tvB02_1H.Nodes[i].Name + "_" + tvB02_1H.Nodes[i].Nodes[j].Name;
                                    ds.Tables.Add(createTb);
                                }
                            }
                        }

                        #region Xu ly query, sort, replace gia tri cac cot
                        // Both are reset before the count for this build.
                        list_LK_skipAdd_fromDS.Clear();
                        numbreOfrows_BC2_SKIPLK = 0; // So rows cua cac record con ... bieu 4-5 nhom theo loaikhoan

                        for (int i = 0; i < tvB02_1H.Nodes.Count; i++)
                        {
                            int maxPos_Ds = 0;
                            // The tables for chapter i run from its own table up to the next
                            // chapter's table. For the last chapter they run to the last table.
                            if (i < tvB02_1H.Nodes.Count - 1)
                                maxPos_Ds = tableIDIsNhom[i + 1];
                            else
                                maxPos_Ds = ds.Tables.Count;

                            // For each code, scans the chapter's tables whose name part after "_"
                            // is that code for a first row holding a value that is neither blank
                            // nor "0".
                            for (int x = 0; x < arrLKForBieu4.Count; x++) // For cho kiem tra rang chi add lk vao nhom cha khi co so lieu
                            {
                                string nameNodecon = arrLKForBieu4[x].ToString();
                                bool hasData = false;
                                for (int ts = tableIDIsNhom[i]; ts < maxPos_Ds; ts++)
                                {
                                    if (ds.Tables[ts].TableName.Contains(regSplit) && ds.Tables[ts].TableName.Split(new string[] { regSplit }, StringSplitOptions.None)[1] == nameNodecon && ds.Tables[ts].Rows.Count > 0)
                                    {
                                        for (int tss = 0; tss < ds.Tables[ts].Columns.Count; tss++)
                                        {
                                            if (ds.Tables[ts].Rows[0][tss].ToString().Trim() != "" && ds.Tables[ts].Rows[0][tss].ToString() != "0")
                                            {
                                                hasData = true;
                                                break;
                                            }
                                        }
                                        if (hasData)
                                            break;
                                    }
                                }

                                // A code with data in any chapter records the pair chapter_code
                                // for every chapter. Each new pair adds that chapter's detail
                                // count plus 2: a count of 4 over two chapters adds 6 + 6 = 12. A
                                // chapter with no count entry adds 0.
                                if (hasData)
                                    for (int ts = 0; ts < tvB02_1H.Nodes.Count; ts++)
                                        if (!list_LK_skipAdd_fromDS.Contains(tvB02_1H.Nodes[ts].Name + regSplit + nameNodecon))
                                        {
                                            list_LK_skipAdd_fromDS.Add(tvB02_1H.Nodes[ts].Name + regSplit + nameNodecon);

                                            int sodoptang = 0;
                                            try
                                            {
                                                sodoptang = Convert.ToInt32(cactablekolb1hv[ts].ToString()) + 2;
                                            }
                                            catch (Exception)
                                            { }
                                            numbreOfrows_BC2_SKIPLK += sodoptang;
                                        }
                            }
                        }

                        // Subtracts (pairs − chapters) and one more per disabled chapter; a result
                        // of exactly 0 becomes the chapter count. Two chapters with two codes
                        // having data and 4 details give 24 − (4 − 2) = 22.
                        numbreOfrows_BC2_SKIPLK -= list_LK_skipAdd_fromDS.Count - tvB02_1H.Nodes.Count;
                        for (int i = 0; i < tvB02_1H.Nodes.Count; i++)
                            if (((DataRow)tvB02_1H.Nodes[i].Tag)["DISABLE"].ToString() == "3")
                                numbreOfrows_BC2_SKIPLK--;
                        if (numbreOfrows_BC2_SKIPLK == 0)
                            numbreOfrows_BC2_SKIPLK = tvB02_1H.Nodes.Count;
                        #endregion

                    }
                    #endregion // ENDOF - Bieu 4-5 co nhom theo loai khoan

                    else // Bieu 4-5 khong nhom theo loai khoan
                    {
                        ds.Clear();
                        ds.Tables.Clear();

                        ArrayList arrKeys = new ArrayList();

                        for (int i = 0; i < dtBangsolieu.Rows.Count; i++)
                        {
                            DataRow dr = dtBangsolieu.Rows[i];
                            TreeView tvtestg = new TreeView();

                            // The row in dtBangsolieu is changed in place, so its group values
                            // stay cleared for the rest of the build.
                            if (dr["MA_SO"].ToString().Trim() == "" || dr["CONG_THUC"].ToString().Trim() != "")
                                for (int j = 1; j <= 5; j++)
                                    dr["GROUP" + j] = "";

                            supportDR.createTvGroup(tvtestg, m_dtGroup, dr, Loaibieu);

                            #region Add list columns new found in tablefooter to list arrToQueryLKBoSung
                            for (int tvn = 0; tvn < tvtestg.Nodes.Count; tvn++)
                                if (!arrToQueryLKBoSung.Contains(tvtestg.Nodes[tvn].Nodes[0].Text))
                                    arrToQueryLKBoSung.Add(tvtestg.Nodes[tvn].Nodes[0].Text);
                            #endregion

                            // Indexed by FD_1 row, matching the array size set earlier.
                            tvGroupB02[i] = tvtestg;

                            // Rows with DISABLE 3 get no data; of the others, only those with
                            // MA_SO and no formula do.
                            if (dr["DISABLE"] == null || dr["DISABLE"].ToString() != "3")
                            {
                                string keyopp = "";
                                if (dr["PR_KEY"] != null)
                                    keyopp = dr["PR_KEY"].ToString();

                                if (dr["MA_SO"] != null && dr["MA_SO"].ToString() != "")
                                {
                                    if (dr["CONG_THUC"] == null || dr["CONG_THUC"].ToString() == "")
                                    {
                                        #region Lay ten danh muc cho cac chi tieu co so lieu
                                        // Builder keyed by the row's PR_KEY, so the data table it
                                        // returns is named by that key.
                                        CDataSourceForDR_THQT create_NSL = new CDataSourceForDR_THQT(Mabieu, Ma_MauBC, Loaibieu, tvGroupB02[i], arrAllCols, arrSelectedCols, arrCotDuocCongTru, keyopp, dtFD12_NGUONSL_DMBC);
                                        create_NSL.ngaydau = ngaydau;
                                        create_NSL.ngaycuoi = ngaycuoi;

                                        // Fills the static name map htMaTenDM, whose keys are
                                        // "COLUMN__value", for the group codes collected so far;
                                        // the split-column captions read it later.
                                        ArrayList arrTemp = create_NSL.getArrMaNhomTemp(arrToQueryLKBoSung);
                                        for (int mma = 0; mma < arrTemp.Count; mma++)
                                        {
                                            create_NSL.getHtMaTenDanhmuc(ref CDataSourceForDR_THQT.htMaTenDM, arrTemp[mma].ToString());
                                        }

                                        // Data supplied by the caller under this key is reused;
                                        // otherwise it is queried. Only rows whose tree has a root
                                        // are listed in arrKeys.
                                        if (!dsData.Tables.Contains(keyopp))
                                        {
                                            DataTable dtChitieu = create_NSL.getDataTableSource("", new ArrayList(), "", sudungTKTudong, dtTKTudong, dtBaocao);
                                            dtChitieu.TableName = keyopp;
                                            dsData.Tables.Add(dtChitieu);
                                        }
                                        if (tvGroupB02[i].Nodes.Count > 0)
                                            arrKeys.Add(dr["PR_KEY"].ToString());
                                        #endregion
                                    }
                                }
                            }
                        }

                        // Copies every dsData table into ds once by name, and the rows listed in
                        // arrKeys into the static dsBangsolieu.
                        for (int t = 0; t < dsData.Tables.Count; t++)
                        {
                            if (!ds.Tables.Contains(dsData.Tables[t].TableName))
                                ds.Tables.Add(dsData.Tables[t].Copy());
                            if (arrKeys.Contains(dsData.Tables[t].TableName) && !CDataSourceForDR_THQT.dsBangsolieu.Tables.Contains(dsData.Tables[t].TableName))
                                CDataSourceForDR_THQT.dsBangsolieu.Tables.Add(dsData.Tables[t].Copy());
                        }

                        #region Chia cot theo gia tri nhom
                        // Turns the split column into one column per distinct NHOM1 value across
                        // all tables; a blank value becomes "[empty]b4" so it gets its own column.
                        if (isconnamchia)
                        {
                            string strBoTrong = "[empty]b4";
                            ArrayList arrGiatriChia = new ArrayList();
                            for (int t = 0; t < ds.Tables.Count; t++)
                            {
                                for (int r = 0; r < ds.Tables[t].Rows.Count; r++)
                                {
                                    string giatriNhom = ds.Tables[t].Rows[r]["NHOM1"].ToString().Trim();
                                    if (giatriNhom == "")
                                    {
                                        giatriNhom = strBoTrong;
                                        ds.Tables[t].Rows[r]["NHOM1"] = giatriNhom;
                                    }
                                    if (!arrGiatriChia.Contains(giatriNhom))
                                        arrGiatriChia.Add(giatriNhom);
                                }
                            }
                            // Sorted values get ids C31, C32, ... in that order: "01" and "02"
                            // become C31 and C32.
                            arrGiatriChia.Sort();

                            Hashtable htGiatri_Cot = new Hashtable();
                            // Several code columns keep their names under another catalogue's
                            // code, so the name lookup uses that key.
                            string maDanhmuc = connamchia;
                            if (maDanhmuc == "MA_LOAI")
                                maDanhmuc = "MA_LOAIKHOAN";
                            if (maDanhmuc == "MA_MUC")
                                maDanhmuc = "MA_KMCP";
                            if (maDanhmuc == "MA_TKDU")
                                maDanhmuc = "MA_TK";
                            if (maDanhmuc == "MA_NNVON")
                                maDanhmuc = "MA_NVON";
                            if (maDanhmuc == "MA_NNVON2")
                                maDanhmuc = "MA_NVON";
                            if (maDanhmuc == "MA_NCPHI")
                                maDanhmuc = "MA_CPXD";

                            // The caption follows withcotChia: "0" the value, "1" its name, "2"
                            // value and name on two lines; a value without a name keeps the value,
                            // blank shows "Bỏ trống", any other mode leaves it empty. All new
                            // columns share bychuchudach as the level-1 caption.
                            for (int c = 0; c < arrGiatriChia.Count; c++)
                            {
                                DataRow drCol = dtableCols.NewRow();
                                drCol["CHON"] = "True";
                                drCol["FIELD_ID"] = "C" + Convert.ToString(31 + c);
                                string giatriNhom = arrGiatriChia[c].ToString();
                                drCol["FIELD_TYPE"] = "System.String";
                                drCol["GRP1_CAP"] = bychuchudach;
                                object tenDanhmuc = CDataSourceForDR_THQT.htMaTenDM[maDanhmuc + "__" + giatriNhom];
                                if (giatriNhom == strBoTrong)
                                    drCol["FIELD_CAP"] = "Bỏ trống";
                                else if (withcotChia == "0")
                                    drCol["FIELD_CAP"] = giatriNhom;
                                else if (withcotChia == "1")
                                    drCol["FIELD_CAP"] = tenDanhmuc == null ? giatriNhom : tenDanhmuc.ToString();
                                else if (withcotChia == "2")
                                    drCol["FIELD_CAP"] = tenDanhmuc == null ? giatriNhom : giatriNhom + "\n" + tenDanhmuc.ToString();
                                else
                                    drCol["FIELD_CAP"] = "";
                                // An empty width is stored as DBNull, which colWidth counts as 30
                                // and the generator copy as 3 cm.
                                drCol["WIDTH"] = namengthchia == "" ? (object)DBNull.Value : namengthchia;
                                dtableCols.Rows.Add(drCol);
                                if (!htGiatri_Cot.ContainsKey(giatriNhom))
                                    htGiatri_Cot.Add(giatriNhom, drCol["FIELD_ID"].ToString());
                            }

                            // Every table gets a column named after each group value, even values
                            // it doesn't contain.
                            for (int t = 0; t < ds.Tables.Count; t++)
                                for (int c = 0; c < arrGiatriChia.Count; c++)
                                    if (!ds.Tables[t].Columns.Contains(arrGiatriChia[c].ToString()))
                                        ds.Tables[t].Columns.Add(arrGiatriChia[c].ToString());

                            // Each row's split-column value moves to the column named by its
                            // NHOM1, and NHOM1 becomes "(~)" before getDtGroupBy_Sum runs on level
                            // 1. Rows ("01", 10) and ("02", 20) get 10 under "01" and 20 under
                            // "02", both with NHOM1 "(~)".
                            for (int t = 0; t < ds.Tables.Count; t++)
                            {
                                DataTable dtChia = ds.Tables[t];
                                for (int r = 0; r < dtChia.Rows.Count; r++)
                                {
                                    string giatriNhom = dtChia.Rows[r]["NHOM1"].ToString();
                                    dtChia.Rows[r][giatriNhom] = dtChia.Rows[r][fieldidChia].ToString();
                                    dtChia.Rows[r]["NHOM1"] = "(~)";
                                }
                                if (dtChia.Rows.Count > 0 && dtChia.Columns.Contains("NHOM1"))
                                    CDataSourceForDR_THQT.getDtGroupBy_Sum(dtChia, 1);

                                // Value columns are then renamed to their generated ids, "01" to
                                // C31.
                                for (int c = 0; c < dtChia.Columns.Count; c++)
                                    if (htGiatri_Cot.ContainsKey(dtChia.Columns[c].ColumnName))
                                        dtChia.Columns[c].ColumnName = htGiatri_Cot[dtChia.Columns[c].ColumnName].ToString();

                                // Every cell is rewritten through getNumberString_AfterGrouping: a
                                // three-character C column with a parsable number passes its
                                // value, every other cell passes 0.
                                for (int r = 0; r < dtChia.Rows.Count; r++)
                                {
                                    for (int c = 0; c < dtChia.Columns.Count; c++)
                                    {
                                        double valueSo = 0;
                                        try
                                        {
                                            if (dtChia.Columns[c].ColumnName.Length == 3 && dtChia.Columns[c].ColumnName.StartsWith("C") && dtChia.Rows[r][c].ToString().Trim() != "")
                                                valueSo = Convert.ToDouble(dtChia.Rows[r][c].ToString());
                                        }
                                        catch (Exception)
                                        { }
                                        dtChia.Rows[r][c] = CSupportForDR_THQT.getNumberString_AfterGrouping(valueSo, false);
                                    }
                                }
                            }

                            // After the split the per-row trees are emptied, leaving no grouping
                            // levels in the layout.
                            for (int n = 0; n < tvGroupB02.Length; n++)
                                tvGroupB02[n].Nodes.Clear();
                        }
                        #endregion
                    }

                    #region Tinh gia tri tong cac chi tieu theo ma so
                    // Per-MA_SO totals: when nesting, each child node with a Tag (detail rows, not
                    // code nodes); otherwise each row tree, read through its Tag as its FD_1 row.
                    if (nhomChaLoaikhoan)
                    {
                        for (int i = 0; i < tvB02_1H.Nodes.Count; i++)
                        {
                            for (int j = 0; j < tvB02_1H.Nodes[i].Nodes.Count; j++)
                            {
                                TreeNode nodeChitieu = tvB02_1H.Nodes[i].Nodes[j];
                                if (nodeChitieu.Tag != null)
                                    supportDR.getHtMaso_ValueSumTable(ds, nodeChitieu);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < tvGroupB02.Length; i++)
                        {
                            TreeView tvChitieu = tvGroupB02[i];
                            supportDR.getHtMaso_ValueSumTable(ds, ((DataRow)tvChitieu.Tag)["PR_KEY"].ToString(), tvChitieu);
                        }
                    }
                    #endregion
                }
                #endregion
                #endregion

                bool isBC2ngang = false;
                ArrayList arrSizeCol = new ArrayList();
                double szReport_Col = 0;

                // Page width in centimetres: 21 for A4 portrait, 29.7 for A4 landscape and A3
                // portrait, 42 for A3 landscape.
                double print_page_width = 0;
                switch (khoGiay)
                {
                    case 1: print_page_width = 21; break;
                    case 2: print_page_width = 29.7; break;
                    case 3: print_page_width = 29.7; break;
                    case 4: print_page_width = 42; break;
                    default: print_page_width = 29.7; break;
                }

                // Width left for columns: A4 portrait with margins 1 and 0.5 gives 21 − 1 − 0.5 =
                // 19.5 cm.
                double re_max_width = print_page_width - LeftMargin - RightMargin;

                // A column's width in tenths of a centimetre. An empty width counts as 30, the 3 cm
                // that the generator's copy of the columns below gives it.
                Func<DataRow, double> colWidth = r => r["WIDTH"].ToString() == "" ? 30 : Convert.ToDouble(r["WIDTH"].ToString());
                // Sums widths until total/10 + 0.3 cm exceeds the usable width at a column that
                // has a level-1 caption. That caption, and its level-2 caption, get a "~" prefix
                // on it and on every later column sharing it. With 19.5 cm, widths 80, 60, 60 give
                // 8.3, 14.3, 20.3, so the third column is marked.
                szReport_Col = 0;
                int firstMaxPos = 0;
                for (int t = 0; t < dtableCols.Rows.Count; t++)
                {
                    szReport_Col += colWidth(dtableCols.Rows[t]);
                    if (szReport_Col / 10 + 0.3 > re_max_width && dtableCols.Rows[t]["GRP1_CAP"].ToString() != "")
                    {
                        string grpLvl1Text = dtableCols.Rows[t]["GRP1_CAP"].ToString();
                        for (int j = t; j < dtableCols.Rows.Count; j++)
                        {
                            if (dtableCols.Rows[j]["GRP1_CAP"].ToString() == grpLvl1Text)
                                dtableCols.Rows[j]["GRP1_CAP"] = "~" + grpLvl1Text;
                        }

                        if (dtableCols.Rows[t]["GRP2_CAP"].ToString() != "")
                        {
                            string grpLvl2Text = dtableCols.Rows[t]["GRP2_CAP"].ToString();
                            for (int j = t; j < dtableCols.Rows.Count; j++)
                            {
                                if (dtableCols.Rows[j]["GRP2_CAP"].ToString() == grpLvl2Text)
                                    dtableCols.Rows[j]["GRP2_CAP"] = "~" + grpLvl2Text;
                            }
                        }
                        firstMaxPos = t;
                        szReport_Col -= colWidth(dtableCols.Rows[t]);
                        break;
                    }
                }

                int secondMaxPos = 0;
                // A first mark at column 0 counts as none, so no further scan runs; each later
                // scan restarts at the previous mark, and at most three marks are made.
                if (firstMaxPos > 0)
                {
                    szReport_Col = 0;
                    for (int t = firstMaxPos; t < dtableCols.Rows.Count; t++)
                    {
                        szReport_Col += colWidth(dtableCols.Rows[t]);
                        if (szReport_Col / 10 + 0.3 > re_max_width && dtableCols.Rows[t]["GRP1_CAP"].ToString() != "")
                        {
                            string grpLvl1Text = dtableCols.Rows[t]["GRP1_CAP"].ToString();
                            for (int j = t; j < dtableCols.Rows.Count; j++)
                            {
                                if (dtableCols.Rows[j]["GRP1_CAP"].ToString() == grpLvl1Text)
                                    dtableCols.Rows[j]["GRP1_CAP"] = "~" + grpLvl1Text;
                            }

                            if (dtableCols.Rows[t]["GRP2_CAP"].ToString() != "")
                            {
                                string grpLvl2Text = dtableCols.Rows[t]["GRP2_CAP"].ToString();
                                for (int j = t; j < dtableCols.Rows.Count; j++)
                                {
                                    if (dtableCols.Rows[j]["GRP2_CAP"].ToString() == grpLvl2Text)
                                        dtableCols.Rows[j]["GRP2_CAP"] = "~" + grpLvl2Text;
                                }
                            }
                            secondMaxPos = t;
                            szReport_Col -= colWidth(dtableCols.Rows[t]);
                            break;
                        }
                    }
                }

                if (secondMaxPos > 0)
                {
                    szReport_Col = 0;
                    for (int t = secondMaxPos; t < dtableCols.Rows.Count; t++)
                    {
                        szReport_Col += colWidth(dtableCols.Rows[t]);
                        if (szReport_Col / 10 + 0.3 > re_max_width && dtableCols.Rows[t]["GRP1_CAP"].ToString() != "")
                        {
                            string grpLvl1Text = dtableCols.Rows[t]["GRP1_CAP"].ToString();
                            for (int j = t; j < dtableCols.Rows.Count; j++)
                            {
                                if (dtableCols.Rows[j]["GRP1_CAP"].ToString() == grpLvl1Text)
                                    dtableCols.Rows[j]["GRP1_CAP"] = "~" + grpLvl1Text;
                            }

                            if (dtableCols.Rows[t]["GRP2_CAP"].ToString() != "")
                            {
                                string grpLvl2Text = dtableCols.Rows[t]["GRP2_CAP"].ToString();
                                for (int j = t; j < dtableCols.Rows.Count; j++)
                                {
                                    if (dtableCols.Rows[j]["GRP2_CAP"].ToString() == grpLvl2Text)
                                        dtableCols.Rows[j]["GRP2_CAP"] = "~" + grpLvl2Text;
                                }
                            }
                            break;
                        }
                    }
                }

                // Builds the column header tree from dtableCols after the "~" marks are in place.
                supportDR.createTvField(tvField, dtableCols);

                // Default heights in centimetres as text: szColNameTon is later replaced by
                // HEIGHT_TABLE_ROW/10, szColKyBC by HEIGHT_TIEUDE_COTDUOCCHIA/10 in the layouts
                // below.
                string szColNameTon = "0.7";
                string szColKyBC = "1.2";
                string szHeaderOutter = "1.2";
                string szChildCol = "0.6";
                // Height of each of the four header rows, top row first.
                ArrayList arrRowTieuDe = new ArrayList();

                // IN_NKSC reports use a taller second row; HEIGHT_TIEUDE_COTDUOCCHIA 15 gives 1.5,
                // written with the current culture's separator.
                if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    if (CSupportForDR_THQT.isNumberInt(dtBaocao.Rows[0]["HEIGHT_TIEUDE_COTDUOCCHIA"].ToString()))
                        szColKyBC = "" + Convert.ToDouble(dtBaocao.Rows[0]["HEIGHT_TIEUDE_COTDUOCCHIA"].ToString()) / 10;

                    arrRowTieuDe.Add(szHeaderOutter);
                    arrRowTieuDe.Add(szColKyBC);
                    arrRowTieuDe.Add(szChildCol);
                    arrRowTieuDe.Add(szChildCol);
                }
                else if(isconnamchia || isBC2ngang)
                {
                    if (CSupportForDR_THQT.isNumberInt(dtBaocao.Rows[0]["HEIGHT_TIEUDE_COTDUOCCHIA"].ToString()))
                        szColKyBC = "" + Convert.ToDouble(dtBaocao.Rows[0]["HEIGHT_TIEUDE_COTDUOCCHIA"].ToString()) / 10;

                    // In the split-by-column type 2 layout the taller row is the third; otherwise
                    // it is the first.
                    if (is_bieu2_chiacot_cotLKDN)
                    {
                        arrRowTieuDe.Add(szHeaderOutter);
                        arrRowTieuDe.Add(szChildCol);
                        arrRowTieuDe.Add(szColKyBC);
                        arrRowTieuDe.Add(szChildCol);
                    }
                    else
                    {
                        arrRowTieuDe.Add(szColKyBC);
                        arrRowTieuDe.Add(szChildCol);
                        arrRowTieuDe.Add(szChildCol);
                        arrRowTieuDe.Add(szChildCol);
                    }
                }
                else
                {
                    arrRowTieuDe.Add(szHeaderOutter);
                    arrRowTieuDe.Add(szChildCol);
                    arrRowTieuDe.Add(szChildCol);
                    arrRowTieuDe.Add(szChildCol);
                }

                try
                {
                    // HEIGHT_TABLE_ROW is in tenths, so 6 gives 0.6; empty or non-numeric text
                    // keeps 0.7.
                    szColNameTon = "" + Convert.ToDouble(dtBaocao.Rows[0]["HEIGHT_TABLE_ROW"].ToString()) / 10;
                }
                catch (Exception)
                { }

                // Rows deeper than the header tree become "0": with getMaxlevel returning 1, rows
                // 2 and 3 are zeroed. The split-by-column type 2 layout, except IN_NKSC, zeroes
                // only row 3.
                if (is_bieu2_chiacot_cotLKDN && Mabieu != "IN_NKSC" && Ma_MauBC != "IN_NKSC") 
                    arrRowTieuDe[3] = "0";
                else
                {
                    for (int nnv = supportDR.getMaxlevel(tvField) + 1; nnv < arrRowTieuDe.Count; nnv++)
                        arrRowTieuDe[nnv] = "0";
                }

                // The defaults are written with "."; they are changed to the culture's separator
                // so all heights use the same one.
                if (decimalSymbol != ".")
                    for (int jj = 0; jj < arrRowTieuDe.Count; jj++)
                        arrRowTieuDe[jj] = arrRowTieuDe[jj].ToString().Replace(".", decimalSymbol);

                // Parent header nodes get the heights reversed, without the last entry and with
                // the outer height first: [a, b, c, d] becomes [1.2, d, c, b].
                ArrayList arrTempRowTieuDe = (ArrayList)arrRowTieuDe.Clone();
                arrTempRowTieuDe.Reverse();
                arrTempRowTieuDe.RemoveAt(arrRowTieuDe.Count - 1);
                arrTempRowTieuDe.Insert(0, szHeaderOutter);
                supportDR.setTagForParentNode(tvField, arrTempRowTieuDe);
                #region Gan width cho cac cot chuan bi vao create
                // The generator gets a copy holding only FIELD_ID, FIELD_CAP, WIDTH, FIELD_TYPE
                // and HIDDENROW.
                DataTable dtCols_Temp = dtableCols.Copy();

                for (int fdlen = dtCols_Temp.Columns.Count - 1; fdlen >= 0; fdlen--)
                {
                    if (dtCols_Temp.Columns[fdlen].ColumnName != "FIELD_ID" && dtCols_Temp.Columns[fdlen].ColumnName != "FIELD_CAP"
                        && dtCols_Temp.Columns[fdlen].ColumnName != "WIDTH" && dtCols_Temp.Columns[fdlen].ColumnName != "FIELD_TYPE"
                        && dtCols_Temp.Columns[fdlen].ColumnName != "HIDDENROW"
                        )
                        dtCols_Temp.Columns.RemoveAt(fdlen);
                }

                #region Doi cot WIDTH sang kieu chuoi

                // WIDTH is replaced by an untyped text column at the same position, so text widths
                // can be stored whatever type the query gave it.
                dtCols_Temp.Columns.Add("WIDTH1");
                dtCols_Temp.Columns["WIDTH1"].SetOrdinal(dtCols_Temp.Columns["WIDTH"].Ordinal);

                for (int r = 0; r < dtCols_Temp.Rows.Count; r++)
                    dtCols_Temp.Rows[r]["WIDTH1"] = dtCols_Temp.Rows[r]["WIDTH"].ToString();

                dtCols_Temp.Columns.RemoveAt(dtCols_Temp.Columns["WIDTH"].Ordinal);
                dtCols_Temp.Columns["WIDTH1"].ColumnName = "WIDTH";

                // Widths become centimetres as text: empty gives "3", 45 gives "4.5" in the
                // current culture.
                for (int n1 = 0; n1 < dtCols_Temp.Rows.Count; n1++)
                {
                    if (dtCols_Temp.Rows[n1]["WIDTH"].ToString() == "")
                        dtCols_Temp.Rows[n1]["WIDTH"] = "3";
                    else
                        dtCols_Temp.Rows[n1]["WIDTH"] = Convert.ToString(Convert.ToDouble(dtCols_Temp.Rows[n1]["WIDTH"]) / 10);
                }
                #endregion
                #endregion

                // Type 2 uses the static tvGroup_NHOM_Sochitiet as its group tree, and its
                // CHI_TIEU column is bound to DIEN_GIAI instead.
                if (Loaibieu == 2)
                {
                    tvGroup.Nodes.Clear();
                    tvGroup = tvGroup_NHOM_Sochitiet;

                    for (int is1 = 0; is1 < dtCols_Temp.Rows.Count; is1++)
                    {
                        if (dtCols_Temp.Rows[is1]["FIELD_ID"].ToString() == "CHI_TIEU")
                        {
                            dtCols_Temp.Rows[is1]["FIELD_ID"] = "DIEN_GIAI";
                            break;
                        }
                    }
                }

                #region Add tuy chọn nguoi in, ngay in, sobang
                // Switches for optional report parts as "true"/"false" text for the generator; the
                // defaults are overwritten from DM_BAOCAO below.
                Hashtable htTuyChon = new Hashtable();
                htTuyChon.Add("txtDonviTT", "true");
                htTuyChon.Add("txtKyBC", "true");
                htTuyChon.Add("cacTxtTopOfHeader", "true");
                htTuyChon.Add("txtTENDV2", "false");
                htTuyChon.Add("cacTxtInRecBottom", "true");
                htTuyChon.Add("cacTxtDuan", "false");
                htTuyChon.Add("xacnhan_khobac", "false");
                htTuyChon.Add("soKT", "false");
                htTuyChon.Add("childTitle", "false");
                htTuyChon.Add("Noibanhanh_longer", "false");
                if (dtBaocao.Rows.Count > 0)
                {
                    if (dtBaocao.Rows[0]["IN_DVT"].ToString().ToLower() != "true")
                        htTuyChon["txtDonviTT"] = "false";
                    if (dtBaocao.Rows[0]["IN_HEADER"].ToString().ToLower() != "true")
                        htTuyChon["cacTxtTopOfHeader"] = "false";
                    if (dtBaocao.Rows[0]["CHILD_TITLE"].ToString().Trim() != "")
                        htTuyChon["childTitle"] = "true";
                }
                // These three take the field's text lower-cased, so an empty field gives an empty
                // switch rather than "false".
                htTuyChon["soKT"] = (dtBaocao.Rows.Count > 0 ? dtBaocao.Rows[0]["IS_SOKETOAN"].ToString().ToLower() : "false");
                htTuyChon["cacTxtInRecBottom"] = (dtBaocao.Rows.Count > 0 ? dtBaocao.Rows[0]["IN_KYTEN"].ToString().ToLower() : "true");
                htTuyChon["txtKyBC"] = (dtBaocao.Rows.Count > 0 ? dtBaocao.Rows[0]["SHOWDATE"].ToString().ToLower() : "true");

                if (dtBaocao.Rows.Count > 0 && dtBaocao.Rows[0]["XACNHAN_KHOBAC"].ToString().ToLower() == "true")
                    htTuyChon["xacnhan_khobac"] = "true";

                // NOIBANHANH may hold two parts split by "##": "A ## B" gives "A" and "B"; a
                // second part of 48 or more characters sets Noibanhanh_longer.
                string noibanhanh = dtBaocao.Rows[0]["NOIBANHANH"].ToString();
                string noibanhanhSub = "";
                if (noibanhanh.Contains("##"))
                {
                    string[] arrStr = noibanhanh.Split(new string[] { "##" }, StringSplitOptions.None);
                    noibanhanh = arrStr[0].Trim();
                    noibanhanhSub = arrStr[1].Trim();

                    if (noibanhanhSub.Length >= 48)
                        htTuyChon["Noibanhanh_longer"] = "true";
                }
                #endregion // ENDOF - Add tuy chọn nguoi in, ngay in, sobang

                #region Print unit
                // The unit id comes from the XML file at m_strXMLPath when the unit row exists and
                // the lookup returns text; any failure keeps "A999999".
                string masodvPrint = "A999999";
                if (dtUnitPrint.Rows.Count > 0)
                {
                    try
                    {
                        string test2 = UnitReaderInstance.GetUnitIdNumber(frmParent.m_strXMLPath);

                        if (test2 != "")
                            masodvPrint = test2;
                    }
                    catch (Exception)
                    { }
                }

                // With the default id the Excel and Word export buttons are turned off, and if the
                // unit row exists its two name fields are replaced by fixed text.
                if (masodvPrint == "A999999")
                {
                    // The report is built on a worker thread: the buttons are switched off on the viewer's own
                    // thread (Mono's tool strip redraws them as they change).
                    MethodInvoker exportOff = delegate { tbbtnExportToExcel.Enabled = false; tbbtnExportToWord.Enabled = false; };
                    if (InvokeRequired) Invoke(exportOff); else exportOff();
                    if (dtUnitPrint.Rows.Count > 0)
                    {
                        dtUnitPrint.Rows[0]["TEN_DONVI"] = "Example Support Center - Tel: 555-0100 Fax: 555-0101";
                        dtUnitPrint.Rows[0]["TEN_DONVI_CQ"] = "Example Department";
                    }
                }
                #endregion

                #region Lay thong tin don vi
                // bietenpos and bietenpos2 stay empty and are sent as Machuong and TenDonvi2;
                // bietenpos1 is the unit name.
                string bietenpos = "";
                string bietenpos1 = (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["TEN_DONVI"].ToString() : "");
                string bietenpos2 = "";
                ArrayList arrHeaderDynamic = new ArrayList();
                #endregion

                #region Tao cay cac dong ghi chu dong (header/footer)
                // Free comment lines of the report, ordered by ALIGNMENT then FIELD_NUMB, placed
                // into header and footer sections.
                string sqlComment = "select \"UNIQUEID\", \"COMMENT\", \"ALIGNMENT\", \"CACH_DONG\", \"FONTBOLD\" from \"FD_FLD\" where \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' and \"COMMENT\" is not null and \"COMMENT\" <> '' order by \"ALIGNMENT\", \"FIELD_NUMB\"";
                DataTable dtComment = m_getData.GetDataTableBySql(sqlComment);
                TreeView tvDynamic = new TreeView();
                string recFooterReport = "recCVB_FooterReport";
                string recHeaderReport = "recCVB_HeaderReport";
                string recFooterPage = "recCVB_FooterPage";
                for (int i = 0; i < dtComment.Rows.Count; i++)
                {
                    int alignment = 0;
                    if (dtComment.Rows[i]["ALIGNMENT"].ToString() != "")
                        alignment = Convert.ToInt32(dtComment.Rows[i]["ALIGNMENT"].ToString());

                    // ALIGNMENT 0–5 goes to the report footer, 6–11 to the report header, anything
                    // else, including negatives and 12–14, to the page footer; empty counts as 0.
                    string recName = "";
                    if (alignment >= 0 && alignment <= 5)
                        recName = recFooterReport;
                    else if (alignment >= 6 && alignment <= 11)
                        recName = recHeaderReport;
                    else
                        recName = recFooterPage;

                    // A section node is created on first use, so only sections with comments
                    // appear; each comment gets children for alignment, CACH_DONG and FONTBOLD.
                    if (!tvDynamic.Nodes.ContainsKey(recName))
                        tvDynamic.Nodes.Add(recName, recName);

                    string uniqueId = dtComment.Rows[i]["UNIQUEID"].ToString();
                    string comment = dtComment.Rows[i]["COMMENT"].ToString();
                    tvDynamic.Nodes[recName].Nodes.Add(uniqueId, comment);
                    tvDynamic.Nodes[recName].Nodes[uniqueId].Nodes.Add(alignment.ToString());
                    tvDynamic.Nodes[recName].Nodes[uniqueId].Nodes.Add(dtComment.Rows[i]["CACH_DONG"].ToString());
                    tvDynamic.Nodes[recName].Nodes[uniqueId].Nodes.Add(dtComment.Rows[i]["FONTBOLD"].ToString());
                }

                // Alignment code to text alignment: 0, 6, 9 and 12 Left; 1, 7, 10 and 13 Right;
                // the rest Center, including all of 2–5.
                Hashtable htAlignment = new Hashtable();
                htAlignment.Add("0", "Left");
                htAlignment.Add("1", "Right");
                htAlignment.Add("2", "Center");
                htAlignment.Add("3", "Center");
                htAlignment.Add("4", "Center");
                htAlignment.Add("5", "Center");
                htAlignment.Add("6", "Left");
                htAlignment.Add("7", "Right");
                htAlignment.Add("8", "Center");
                htAlignment.Add("9", "Left");
                htAlignment.Add("10", "Right");
                htAlignment.Add("11", "Center");
                htAlignment.Add("12", "Left");
                htAlignment.Add("13", "Right");
                htAlignment.Add("14", "Center");
                #endregion

                #region Kieu cac tham so cua bao cao
                // Declared parameter names and types; the same names are filled in htPara below,
                // with soKT choosing DVCQ or Machuong and txtTENDV2 one or two unit names.
                Hashtable htKieuPara = new Hashtable();
                if (htTuyChon["soKT"].ToString() == "true")
                    htKieuPara.Add("DVCQ", "String");
                else
                    htKieuPara.Add("Machuong", "String");
                if (htTuyChon["txtTENDV2"].ToString() == "false")
                    htKieuPara.Add("TenDonvi", "String");
                else
                {
                    htKieuPara.Add("TenDonvi1", "String");
                    htKieuPara.Add("TenDonvi2", "String");
                }
                htKieuPara.Add("MasoDV", "String");
                htKieuPara.Add("Mauso", "String");
                htKieuPara.Add("NoiBanhanh1", "String");
                htKieuPara.Add("NoiBanhanh2", "String");
                htKieuPara.Add("MainTitle", "String");
                htKieuPara.Add("childTitle", "String");
                htKieuPara.Add("KyBaocao", "String");
                for (int i = 1; i <= 5; i++)
                    htKieuPara.Add("Title" + i, "String");
                htKieuPara.Add("DonviTT", "String");
                htKieuPara.Add("Ngayin", "String");
                htKieuPara.Add("NguoiKybieu", "String");
                htKieuPara.Add("PhutrachKT", "String");
                htKieuPara.Add("NguoiLapbieu", "String");
                htKieuPara.Add("Ten_NguoiKybieu", "String");
                htKieuPara.Add("Ten_PhutrachKT", "String");
                htKieuPara.Add("Ten_NguoiLapbieu", "String");
                #endregion

                // "chitiet" for types 2–3 and "tonghop" for 4–5; other types pass an empty prefix.
                string surfacePrefix = "";
                if (Loaibieu == 2 || Loaibieu == 3)
                    surfacePrefix = "chitiet";
                else if (Loaibieu == 4 || Loaibieu == 5)
                    surfacePrefix = "tonghop";

                // Fonts and colours of C01–C04, passed to the generator for the report header.
                string sqlFontHeader = "select distinct \"FIELD_ID\",\"FONTFACE\",\"FONTSTYLE\", \"FONTSIZE\", \"BGCOLOR\", \"FORECOLOR\" from \"FD_FLD\"  where \"FIELD_ID\" in ('C01','C02','C03','C04') and \"MA_BIEU\" = '" + sqlValue(Mabieu) + "' order by \"FIELD_ID\"";
                DataTable dtFont_HeaderReport = m_getData.GetDataTableBySql(sqlFontHeader);

                #region Load bao cao
                // The .rdlc is generated again when asked, when missing, or whenever a column is
                // split, since the split columns depend on the data values.
                bool isNewRp = velaiBC || !System.IO.File.Exists(strRpPath + reportTemplatePath);
                if (isNewRp || isconnamchia)
                {
                    RDLGenerator_THQT.GenerateRdl(Mabieu, Ma_MauBC, surfacePrefix, Loaibieu, strRpPath + reportTemplatePath, dtCols_Temp, tvField, arrRowTieuDe, tvGroup, tvGroupB02, showtitleArray, khoGiay,
                        htKieuPara, dtFont_HeaderReport, TopMargin.ToString(), BottomMargin.ToString(), LeftMargin.ToString(), RightMargin.ToString(), htMaSo_GiaTri, htTuyChon, tvDynamic,
                        htAlignment, arrSizeCol, arrHeaderDynamic, list_LK_skipAdd_fromDS, numbreOfrows_BC2_SKIPLK, szColNameTon);
                }

                // The report expressions call code from the DynamicReport assembly, so that
                // assembly is registered as trusted before the report path is set. The viewer is
                // set on its own thread, as are the parameters, data and display below.
                MethodInvoker setReport = delegate
                {
                    rpViewer.LocalReport.AddTrustedCodeModuleInCurrentAppDomain("DynamicReport");
                    rpViewer.LocalReport.ReportPath = strRpPath + reportTemplatePath;
                    rpViewer.LocalReport.DisplayName = "Report " + this.Mabieu;
                };
                if (InvokeRequired) Invoke(setReport); else setReport();
                #endregion

                #region Set report parameter

                Hashtable htPara = new Hashtable();
                // Print date as "Ngày d tháng m năm yyyy", converted with the current culture;
                // empty gives the dotted blank form.
                string ngayin = dtBaocao.Rows[0]["NGAY_IN"].ToString();
                if (ngayin != "")
                    ngayin = "Ngày " + Convert.ToDateTime(ngayin).Day + " tháng " + Convert.ToDateTime(ngayin).Month + " năm " + Convert.ToDateTime(ngayin).Year;
                else
                    ngayin = "Ngày ..... tháng ..... năm ........";

                #region tiente
                // Currency name for the report's MA_NTE, compared case-insensitively.
                string tente = m_getData.GetDataAsString("select \"TEN_NTE\" from \"DM_TTE\" where lower(\"MA_NTE\") = lower('" + sqlValue(dtBaocao.Rows[0]["MA_NTE"].ToString()) + "')");
                #endregion

                #region Get data title
                // A shown title "COLUMN+label" whose column in the report row holds codes records
                // that column once, with its comma-separated codes, for the name lookup below.
                string[] arrtitle = { "", "", "", "", "" };
                Hashtable htMaThuTuCot = new Hashtable();
                ArrayList tenField = new ArrayList();
                ArrayList giatriField = new ArrayList();
                ArrayList arrTableNameResult = new ArrayList();
                for (int i = 1; i <= arrtitle.Length; i++)
                {
                    tenField.Add(dtBaocao.Rows[0]["LABEL_TITLE" + i].ToString().Trim());
                    if (dtBaocao.Rows[0]["SHOWTITLE" + i].ToString().ToLower() == "true")
                    {
                        arrtitle[i - 1] = dtBaocao.Rows[0]["TITLE" + i].ToString().Trim();
                        if (arrtitle[i - 1] != "" && arrtitle[i - 1].Contains("+"))
                        {
                            int vtri = arrtitle[i - 1].IndexOf("+");
                            string strTemp = arrtitle[i - 1].Substring(0, vtri);
                            if (dtBaocao.Columns.Contains(strTemp) && dtBaocao.Rows.Count > 0 && dtBaocao.Rows[0][strTemp].ToString().Trim() != "")
                            {
                                // One code list for each column, beside its name in arrTableNameResult.
                                if (!arrTableNameResult.Contains(strTemp))
                                {
                                    arrTableNameResult.Add(strTemp);
                                    giatriField.Add(dtBaocao.Rows[0][strTemp].ToString().Trim());
                                }
                            }
                        }
                    }
                }

                // One query per recorded column, run as one batch. MA_MUC and MA_LOAI read their
                // names from the MA_KMCP and MA_LOAIKHOAN catalogues; names come from TEN plus the
                // part after the first "_", so MA_NVON reads TEN_NVON from DM_NVON.
                string sqlGetSoKQ = "";
                for (int i = 0; i < arrTableNameResult.Count; i++)
                {
                    if (arrTableNameResult[i].ToString() == "MA_MUC")
                        arrTableNameResult[i] = "MA_KMCP";
                    if (arrTableNameResult[i].ToString() == "MA_LOAI")
                        arrTableNameResult[i] = "MA_LOAIKHOAN";
                    string strTenDm = "TEN" + arrTableNameResult[i].ToString().Substring(arrTableNameResult[i].ToString().IndexOf("_"));
                    string strMaDm = "DM" + arrTableNameResult[i].ToString().Substring(arrTableNameResult[i].ToString().IndexOf("_"));
                    sqlGetSoKQ += @"select """ + arrTableNameResult[i].ToString() + @""", """ + strTenDm + @""" from """ + strMaDm + @""" where """ + arrTableNameResult[i].ToString() + @""" in (" + CSupportForDR_THQT.convertString1(giatriField[i].ToString()) + @"); ";
                }
                DataSet dsGetSoKQ = m_getData.GetDataSetBySql(sqlGetSoKQ);
                // Result table i belongs to column i; keys are "COLUMN__code" and the first name
                // found for a code is kept.
                for (int i = 0; i < dsGetSoKQ.Tables.Count; i++)
                {
                    for (int j = 0; j < dsGetSoKQ.Tables[i].Rows.Count; j++)
                    {
                        if (!htMaThuTuCot.ContainsKey(arrTableNameResult[i].ToString() + "__" + dsGetSoKQ.Tables[i].Rows[j][0].ToString()))
                            htMaThuTuCot.Add(arrTableNameResult[i].ToString() + "__" + dsGetSoKQ.Tables[i].Rows[j][0].ToString(), dsGetSoKQ.Tables[i].Rows[j][1].ToString());
                    }
                }
                #endregion

                string[] Title = { "", "", "", "", "" };
                // A shown title typed as text is printed as it is. One chosen as "COLUMN+label" prints
                // "label: codes" (LABEL_TITLE, else the label after "+") with the report's filter codes
                // of that column, each shown by SHOWNAME_TITLE as its code (0), its catalogue name (1)
                // or "code - name" (2); a code with no name found stays a code. One whose column
                // holds no filter codes stays empty.
                for (int i = 0; i < arrtitle.Length; i++)
                {
                    if (!arrtitle[i].Contains("+"))
                    {
                        Title[i] = arrtitle[i];
                        continue;
                    }
                    string cotMa = arrtitle[i].Substring(0, arrtitle[i].IndexOf("+"));
                    if (!dtBaocao.Columns.Contains(cotMa) || dtBaocao.Rows[0][cotMa].ToString().Trim() == "")
                        continue;
                    string cotTen = cotMa == "MA_MUC" ? "MA_KMCP" : (cotMa == "MA_LOAI" ? "MA_LOAIKHOAN" : cotMa);
                    string showName = dtBaocao.Rows[0]["SHOWNAME_TITLE" + (i + 1)].ToString();
                    // MA_NVON holding "01,02" with SHOWNAME_TITLE 2 gives "01 - name1, 02 - name2"
                    // when both names exist.
                    string[] arrMa = dtBaocao.Rows[0][cotMa].ToString().Trim().Split(',');
                    for (int j = 0; j < arrMa.Length; j++)
                    {
                        object ten = htMaThuTuCot[cotTen + "__" + arrMa[j]];
                        if (ten != null && showName == "1")
                            arrMa[j] = ten.ToString();
                        else if (ten != null && showName == "2")
                            arrMa[j] += " - " + ten;
                    }
                    // "MA_NVON+Source" with an empty LABEL_TITLE prints "Source: " followed by the
                    // codes.
                    Title[i] = (tenField[i].ToString() != "" ? tenField[i].ToString() : arrtitle[i].Substring(cotMa.Length + 1)) + ": " + string.Join(", ", arrMa);
                }

                // Each name filled here must match one declared in htKieuPara, so the generated
                // report defines it.
                if (htTuyChon["soKT"].ToString() == "true")
                    htPara.Add("DVCQ", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["TEN_DONVI_CQ"].ToString() : ""));
                else
                    htPara.Add("Machuong", bietenpos);
                if (htTuyChon["txtTENDV2"].ToString() == "false")
                    htPara.Add("TenDonvi", bietenpos1);
                else
                {
                    htPara.Add("TenDonvi1", bietenpos1);
                    htPara.Add("TenDonvi2", bietenpos2);
                }
                htPara.Add("MasoDV", masodvPrint);
                htPara.Add("Mauso", (dtBaocao.Rows.Count > 0 ? dtBaocao.Rows[0]["MAU_SO"].ToString() : ""));
                htPara.Add("NoiBanhanh1", (dtBaocao.Rows.Count > 0 ? noibanhanh : ""));
                htPara.Add("NoiBanhanh2", (dtBaocao.Rows.Count > 0 ? noibanhanhSub : ""));
                htPara.Add("MainTitle", (dtBaocao.Rows.Count > 0 ? dtBaocao.Rows[0]["TITLE"].ToString() : ""));
                htPara.Add("childTitle", (dtBaocao.Rows.Count > 0 ? dtBaocao.Rows[0]["CHILD_TITLE"].ToString().Trim() : ""));

                htPara.Add("KyBaocao", KyBC);

                // Title1–Title5 carry the titles made above; a title not shown is empty.
                for (int i = 1; i <= 5; i++)
                    htPara.Add("Title" + i, (dtBaocao.Rows.Count > 0 ? Title[i - 1] : ""));

                // Currency name alone when TEN_DVT is empty, else the lower-cased unit then the
                // currency: "Nghìn" with currency X gives "nghìn X".
                htPara.Add("DonviTT", (dtBaocao.Rows.Count > 0 ? (dtBaocao.Rows[0]["TEN_DVT"].ToString() == "" ? tente : dtBaocao.Rows[0]["TEN_DVT"].ToString().ToLower() + " " + tente) : ""));
                htPara.Add("Ngayin", (dtBaocao.Rows.Count > 0 ? ngayin : ""));
                htPara.Add("NguoiKybieu", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["CHUCDANH_GD"].ToString() : ""));
                htPara.Add("PhutrachKT", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["CHUCDANH_KTT"].ToString() : ""));
                htPara.Add("NguoiLapbieu", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["CHUCDANH_NLB"].ToString() : ""));
                htPara.Add("Ten_NguoiKybieu", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["TEN_GIAMDOC_TTDV"].ToString() : ""));
                htPara.Add("Ten_PhutrachKT", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["KETOAN_TRUONG"].ToString() : ""));
                htPara.Add("Ten_NguoiLapbieu", (dtUnitPrint.Rows.Count > 0 ? dtUnitPrint.Rows[0]["TEN_NLB"].ToString() : ""));

                // Converts htPara to ReportParameter[]; Hashtable order varies, and parameters are
                // matched by name, each of which must exist in the report definition.
                ReportParameter[] reportParam = new ReportParameter[htPara.Keys.Count];
                int i1 = 0;
                foreach (string key in htPara.Keys)
                {
                    reportParam[i1] = new ReportParameter();
                    reportParam[i1].Name = key;
                    reportParam[i1].Values.Add(htPara[key].ToString());
                    i1++;
                }
                MethodInvoker setParams = delegate { rpViewer.LocalReport.SetParameters(reportParam); };
                if (InvokeRequired) Invoke(setParams); else setParams();
                #endregion


                // Data source names must match the datasets of the generated .rdlc: dsAll, or
                // dtTKTB and dtTKNB, for types 2–3; "dt_" plus each ds table name and an empty
                // dsHeader for types 4–5.
                MethodInvoker show = delegate
                {
                    if (Loaibieu == 2 || Loaibieu == 3)
                    {
                        if (!tachrieng_TKTB_TKNB)
                            rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dsAll", dtDataSource));
                        else
                        {
                            rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dtTKTB", dtTKTB));
                            rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dtTKNB", dtTKNB));
                        }
                    }
                    else if (Loaibieu == 4 || Loaibieu == 5)
                    {
                        // ds holds one table per chapter, child or row, so the number of sources
                        // follows the layout built above.
                        for (int i = 0; i < ds.Tables.Count; i++)
                            rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dt_" + ds.Tables[i].TableName, ds.Tables[i]));

                        DataTable dtHeader = new DataTable();
                        rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dsHeader", dtHeader));
                    }

                    // Shows the report as printed pages, zoomed to the page width.
                    rpViewer.SetDisplayMode(DisplayMode.PrintLayout);
                    rpViewer.ZoomMode = ZoomMode.PageWidth;
                    rpViewer.RefreshReport();
                };
                if (InvokeRequired) Invoke(show); else show();
            }
            catch (Exception)
            {
                // Any failure while building shows a fixed error message on the UI thread and
                // refreshes the viewer.
                MethodInvoker failed = delegate
                {
                    alert.showDialog("Có lỗi xẩy ra trong quá trình tạo báo cáo, bạn hãy kiểm tra lại nguồn số liệu và chọn chức năng \"Vẽ lại báo cáo\" trước khi Xem.", alertStyle.Error);
                    rpViewer.RefreshReport();
                };
                if (InvokeRequired) Invoke(failed); else failed();
            }
            finally
            {
                // The dialog is created after this thread starts, so the loop waits up to 400 × 25
                // ms = 10 s for it to show. With a handle, onDone runs on its thread and disposing
                // it ends ShowDialog in the load handler; without one, onDone runs here.
                MethodInvoker invoker = new MethodInvoker(onDone);
                for (int i = 0; i < 400 && (dialogWating == null || !dialogWating.IsHandleCreated || !dialogWating.Visible); i++)
                    Thread.Sleep(25);
                if (dialogWating != null && dialogWating.IsHandleCreated)
                    dialogWating.Invoke(invoker);
                else
                    onDone();
                // The static dataset is released only when the text-date query mode was used.
                if (sudung_QueryADataset)
                {
                    dsTotalView.Clear();
                    dsTotalView.Tables.Clear();
                    dsTotalView.Dispose();
                }
            }
        }

        #region List cac function va event cua form
        /// <summary>
        /// Disposing the modal dialog closes it, which returns control to the load handler after
        /// ShowDialog.
        /// </summary>
        private void onDone()
        {
            if (dialogWating != null)
            {
                dialogWating.Dispose();
            }
        }

        /// <summary>
        /// Asks for a .doc file named "Report &lt;code&gt;" and exports the viewer with the current
        /// paper and margins; success is shown only when ExportToWord returns true.
        /// </summary>
        private void tbbtnExportToWord_Click(object sender, EventArgs e)
        {
            saveFileDlg.Title = "Export To Word";
            saveFileDlg.Filter = "DOC file (*.doc)|*.doc";
            saveFileDlg.FileName = "Report " + Mabieu;
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (CSupportForDR_THQT.ExportToWord(saveFileDlg.FileName, rpViewer, papersize, orientation, TopMargin, BottomMargin, LeftMargin, RightMargin))
                {
                    alert.showDialog("Xuất ra Word thành công", alertStyle.Success);
                }
            }

            saveFileDlg.Dispose();
        }

        /// <summary>
        /// Exports to .xls, then reformats the file; a reformat failure is ignored and success is
        /// still shown.
        /// </summary>
        private void tbbtnExportToExcel_Click(object sender, EventArgs e)
        {
            saveFileDlg.Title = "Export To Excel";
            saveFileDlg.Filter = "Excel file (*.xls)|*.xls";
            saveFileDlg.FileName = "Report " + Mabieu;
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                if (CSupportForDR_THQT.ExportToExcel_PDF(saveFileDlg.FileName, rpViewer, papersize, orientation, TopMargin, BottomMargin, LeftMargin, RightMargin, "Excel"))
                {
                    try
                    {
                        // Runs only after a successful export, on the file just written.
                        CReFormatExcel.ReFormat(saveFileDlg.FileName);
                    }
                    catch (Exception)
                    { }
                    alert.showDialog("Xuất ra Excel thành công", alertStyle.Success);
                }
            }
            saveFileDlg.Dispose();
        }

        /// <summary>
        /// Exports to .pdf through the same helper as Excel, with "PDF" as the format.
        /// </summary>
        private void tbbtnExportToPdf_Click(object sender, EventArgs e)
        {
            saveFileDlg.Title = "Export To PDF";
            saveFileDlg.Filter = "PDF file (*.pdf)|*.pdf";
            saveFileDlg.FileName = "Report " + Mabieu;
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
                if (CSupportForDR_THQT.ExportToExcel_PDF(saveFileDlg.FileName, rpViewer, papersize, orientation, TopMargin, BottomMargin, LeftMargin, RightMargin, "PDF"))
                {
                    alert.showDialog("Xuất ra PDF thành công", alertStyle.Success);
                }

            saveFileDlg.Dispose();
        }

        /// <summary>
        /// Export, Print and Dispose are static calls on the helper and run in this order on the
        /// current report with its paper and margins.
        /// </summary>
        private void tbbtnPrint_Click(object sender, EventArgs e)
        {
            CSupportForDR_THQT.Export(rpViewer.LocalReport, papersize, orientation, TopMargin, BottomMargin, LeftMargin, RightMargin);
            CSupportForDR_THQT.Print(false);
            CSupportForDR_THQT.Dispose();
        }
        #endregion // ENDOF - List cac function va event cua form

        #region Print & Watermark

        /// <summary>
        /// Fills the printer combo from RegistryPrinter and keeps each name's value in htPrinter; a
        /// duplicate printer name makes Hashtable.Add throw. The default printer is then selected
        /// by name before selection changes may call SetAsDefaultPrinter.
        /// </summary>
        private void LoadInstalledPrinters()
        {
            tsCbbPrinterList.Items.Clear();
            htPrinter.Clear();

            RegistryPrinter defPrinter = RegistryPrinter.GetDefaultPrinter();

            for (int i = 0; i < RegistryPrinter.InstalledPrinters.Length; i++)
            {
                htPrinter.Add(RegistryPrinter.InstalledPrinters[i].Name, RegistryPrinter.InstalledPrinters[i].Value);
                tsCbbPrinterList.Items.Add(RegistryPrinter.InstalledPrinters[i].Name);
            }

            tsCbbPrinterList.Text = defPrinter.Name;
            booOkSetDefault = true;
        }

        /// <summary>
        /// Builds a RegistryPrinter from the chosen name and its stored value and calls
        /// SetAsDefaultPrinter; htPrinter holds every name the combo lists.
        /// </summary>
        void tsCbbPrinterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (booOkSetDefault)
            {
                RegistryPrinter defPrinter = new RegistryPrinter(tsCbbPrinterList.Text, htPrinter[tsCbbPrinterList.Text].ToString());
                defPrinter.SetAsDefaultPrinter();
            }
        }

        private string getIpOfPrinter(string Printername)
        {
            string ip = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");
            foreach (ManagementObject printer in searcher.Get())
            {
                if (printer["Name"].ToString().ToLower().Equals(Printername))
                {
                    PropertyDataCollection printerProperties = printer.Properties;
                    foreach (PropertyData property in printerProperties)
                    {
                        if (property.Name.Equals("PortName"))
                        {
                            if (property.Value.ToString().Contains("/"))
                                if (property.Value.ToString().Split(new char[] { '/' }).Length > 2)
                                    ip = property.Value.ToString().Split(new char[] { '/' })[2];
                            break;
                        }
                    }
                    break;
                }
            }
            return ip;
        }
     
        /// <summary>
        /// Sends one ping with a 1 ms timeout and returns true only on Success; an empty ip returns
        /// false without sending.
        /// </summary>
        private bool PingPrinter(string ip)
        {
            if (ip != "")
            {
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(ip, 1);
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Gives the viewer printer and page settings with the report's paper and orientation by
        /// setting its non-public m_printerSettings and m_pageSettings fields through reflection.
        /// Paper sizes are matched by PaperName against "A4" or "A3"; a missing field or any
        /// exception leaves the viewer as it was.
        /// </summary>
        private void setPageDefault()
        {
            try
            {
                FieldInfo[] fieldInfo = rpViewer.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);

                // A new PrinterSettings refers to the current default printer, so the paper list
                // searched is that printer's.
                PrinterSettings printerSetting = new PrinterSettings();
                printerSetting.DefaultPageSettings.Landscape = orientation == 2;
                foreach (PaperSize paperSize in printerSetting.PaperSizes)
                {
                    if (paperSize.PaperName == ePaperKind.ToString())
                    {
                        printerSetting.DefaultPageSettings.PaperSize = paperSize;
                        break;
                    }
                }

                foreach (FieldInfo info in fieldInfo)
                {
                    if (info.Name == "m_printerSettings")
                    {
                        info.SetValue(rpViewer, printerSetting);
                        break;
                    }
                }

                PageSettings pageSetting = new PageSettings();
                pageSetting.Landscape = orientation == 2;
                // Margins start from the report's own defaults in hundredths of an inch; when the
                // decimal separator isn't ".", the left margin is halved, 100 becoming 50.
                pageSetting.Margins = rpViewer.LocalReport.GetDefaultPageSettings().Margins;
                if (decimalSymbol != ".")
                    pageSetting.Margins.Left = Convert.ToInt32(pageSetting.Margins.Left / 2);

                foreach (PaperSize paperSize in printerSetting.PaperSizes)
                {
                    if (paperSize.PaperName == ePaperKind.ToString())
                    {
                        pageSetting.PaperSize = paperSize;
                        break;
                    }
                }
                foreach (FieldInfo info in fieldInfo)
                {
                    if (info.Name == "m_pageSettings")
                    {
                        info.SetValue(rpViewer, pageSetting);
                        break;
                    }
                }

            }
            catch (Exception)
            {

            }
        }
        #endregion // ENDOF - Print & Watermark

        /// <summary>
        /// Ctrl+F12 opens this report's .rdlc in RdlDesigner, or warns when the file is missing;
        /// every key, Ctrl+F12 included, then goes on to the base handling, and any exception
        /// returns false.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            KeysConverter kConv = new KeysConverter();
            try
            {
                if (keyData == (Keys)kConv.ConvertFromString("Ctrl+F12"))
                {
                    // The file is the one createReport generates or reuses, under the THQT\RDL
                    // folder.
                    string rptF12Path = strRpPath + this.Mabieu + ".rdlc";
                    if (!File.Exists(rptF12Path))
                        alert.showDialog("Không tìm thấy file báo cáo \"" + this.Mabieu + ".rdlc\"", alertStyle.Warning);
                    else
                    {
                        RdlDesigner rptDes = new RdlDesigner(true, rptF12Path);
                        rptDes.Show();
                    }
                }
                return base.ProcessDialogKey(keyData);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
