/*
 * Builds and fills the report options form for one report key. The constructor wires event
 * handlers, fills fixed combo lists and creates an in-memory tree of code catalogs. On load,
 * loadTotal first calls loadAll. loadAll reads the DM_BAOCAO row for MA_DM_BAOCAO into Data,
 * stores PHANHE_KT, fills the catalogs, criteria grid, combos and date pickers, and picks the
 * visible period input. loadTotal then uses Data and PHANHE_KT to set checkboxes, a quarter/year
 * path, a stored fund-source list and a static ledger flag. SQL is built by concatenation, with
 * values passed through SqlText.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using IFS2008_DataAccess;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        /// <summary>
        /// Supplies the m_getData queries and the m_updateData update used by every database step
        /// below.
        /// </summary>
        CSupportForDR supportDR = new CSupportForDR();
        Hashtable _htCapnhatChucDanh = new Hashtable();

        #region Các biến truy cập theo phạm vi toàn chương trình
        /// <summary>
        /// loadTotal copies this into the form caption, so it must be set before the form loads.
        /// </summary>
        public string titleForm = "Bảng cân đối tài khoản";//dùng cho load tên report
        /// <summary>
        /// The constructor overwrites this with "B01_H", so a caller must assign it after
        /// construction and before load. loadAll selects the report row by it, and loadDgr uses it
        /// as MA_CTU.
        /// </summary>
        public string MA_DM_BAOCAO = "";//Giá trị lấy từ KEY của bảng DM_BAOCAO
        /// <summary>
        /// loadAll compares these with the two date pickers to decide how the period label
        /// txt_KiBaocao is worded.
        /// </summary>
        DateTime DateFirst = DateTime.Now, DateLast = DateTime.Now;//Tham số cho ngày đầu và ngày cuối.
        bool displayDateDBOnlyOnce = true;// Biến hiển thị dữ liệu ngày đầu và ngày cuối duy nhất 1 lần vì khi có khai báo TextChange nó hiển thị liên tục
        bool boolcbb_FD_FLD__FIELD_ID_NHOM = true;//Biến kiểm tra nếu cbb NHOM thay đổi thì TextChange kích hoạt và load lại cbbNHOM con "loadNhomCon();"

        DateTime ngayin = DateTime.Now;
        /// <summary>
        /// Filled from the report row in loadAll and read afterwards by loadTotal, which shows the
        /// two merge checkboxes only when it equals "KTCB".
        /// </summary>
        string PHANHE_KT = "";
        /// <summary>
        /// While this holds none of VTHH, CCDC, LUONG or TSCD, loadDgr adds no PHANHE_KT filter to
        /// the criteria query.
        /// </summary>
        string strPhanhe="";
        bool isShowAlert_whenClose = true;
        bool isDataChanged = true;
        string Status_DDImportCT = "";
        public string txtKyBaoCaoFromExportXML = "";
        #endregion
        /// <summary>
        /// Wires handlers and fills the fixed lists only; nothing is read from the database until
        /// the form loads.
        /// </summary>
        public frmTotalReport()
        {
            InitializeComponent();

            // The start date, end date and year box all share one TextChanged handler.
            dtDM_BACAO__NGAY_DAU.TextChanged += new EventHandler(dtDM_BACAO__NGAY_CUOI_TextChanged);
            dtDM_BACAO__NGAY_CUOI.TextChanged += new EventHandler(dtDM_BACAO__NGAY_CUOI_TextChanged);
            txtNam.TextChanged += new EventHandler(dtDM_BACAO__NGAY_CUOI_TextChanged);

            MA_DM_BAOCAO = "B01_H";
            dgr.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgr_EditingControlShowing);
            cbbDM_CTGS_TEN_CTGS.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(cbbDM_CTGS_TEN_CTGS_selectedIndexChange);
            // All five group combos share one selection handler.
            cbb_FD_FLD__FIELD_ID_NHOM1.selectedIndexChange+=new Delegates.changeIndexHandle(cbb_FD_FLD__FIELD_ID_NHOM1_selectedIndexChange);
            cbb_FD_FLD__FIELD_ID_NHOM2.selectedIndexChange+=new Delegates.changeIndexHandle(cbb_FD_FLD__FIELD_ID_NHOM1_selectedIndexChange);
            cbb_FD_FLD__FIELD_ID_NHOM3.selectedIndexChange+=new Delegates.changeIndexHandle(cbb_FD_FLD__FIELD_ID_NHOM1_selectedIndexChange);
            cbb_FD_FLD__FIELD_ID_NHOM4.selectedIndexChange+=new Delegates.changeIndexHandle(cbb_FD_FLD__FIELD_ID_NHOM1_selectedIndexChange);
            cbb_FD_FLD__FIELD_ID_NHOM5.selectedIndexChange+=new Delegates.changeIndexHandle(cbb_FD_FLD__FIELD_ID_NHOM1_selectedIndexChange);
            
            dgr.CellEndEdit += new DataGridViewCellEventHandler(dgr_CellEndEdit);
            dgr.CellContentClick += new DataGridViewCellEventHandler(dgr_CellContentClick);
            dgr.CellEnter += new DataGridViewCellEventHandler(dgr_CellEnter);
            dgr_TK_TUDONG.CellEnter += new DataGridViewCellEventHandler(dgr_TK_TUDONG_CellEnter);

            ((ToolStrip)mainToolbar).Items["btnXem"].Click += new EventHandler(toolbar_tbbtnSave_Click);
            ((ToolStrip)mainToolbar).Items["btnThoat"].Click += new EventHandler(toolbar_tbbtnExit_Click);
            DDChiTieuLoc.Click += new EventHandler(DDChiTieuLoc_Click);
            DDExportCT.Click += new EventHandler(DDExportCT_Click);
            DDImportCT_Insert.Click += new EventHandler(DDImportCT_Insert_Click);
            DDExportCT.Visible = true;

            saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog1_FileOk);
            openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);
            // This tree is never added to the form's controls here; it serves as an in-memory
            // lookup of catalog codes that loadAll fills.
            this.tviewMa = new TreeView();
            this.tabPage1.BackColor = this.BackColor;
            this.tabPage2.BackColor = this.BackColor;
            this.tabPage3.BackColor = this.BackColor;
            this.tabPage4.BackColor = this.BackColor;
            this.pnTop.BackColor = this.BackColor;
            this.pnGrid.BackColor = this.BackColor;
            this.txtTen_DONVI.BackColor = this.BackColor;
            this.txt_KiBaocao.BackColor = this.BackColor;
            cbb_KieuIN.Items.Add("In chi tiết");
            cbb_KieuIN.Items.Add("In tổng quát");
            cbb_KieuIN.SelectedIndex = 0;
            cbbPageprint.Items.Add("A4");
            cbbPageprint.Items.Add("A3");
            cbbPageprint.SelectedIndex = 0;

            // Each node's key is a column name and its Text is a table name. loadAll derives the
            // queried column from Text as "MA_" + Text.Substring(3), e.g. "DM_KMCP" gives
            // "MA_KMCP", so every Text needs a three-character prefix.
            tviewMa.Nodes.Add("MA_TK", "DM_TK");
            tviewMa.Nodes.Add("MA_CHUONG", "DM_CHUONG");
            tviewMa.Nodes.Add("MA_LOAIKHOAN", "DM_LOAIKHOAN");

            tviewMa.Nodes.Add("MA_KMCP", "DM_KMCP");
            tviewMa.Nodes.Add("MA_KCHI", "DM_KCHI");
            tviewMa.Nodes.Add("MA_DTPN", "DM_DTPN");

            tviewMa.Nodes.Add("MA_DTTH", "DM_DTTH");
            tviewMa.Nodes.Add("MA_DUAN", "DM_DUAN");
            tviewMa.Nodes.Add("MA_NVON", "DM_NVON");
            tviewMa.Nodes.Add("MA_NTN", "DM_NTN");


            // Each title combo gets these three entries in this order: index 0 is code, 1 is name
            // and 2 is both. Sorted = false keeps that order so the indexes keep their meaning.
            ArrayList arrTitle = new ArrayList();
            arrTitle.Add("Mã");
            arrTitle.Add("Tên");
            arrTitle.Add("Mã và Tên");

            cbbDM_BAOCAO__SHOWNAME_TITLE1.Sorted = false;
            cbbDM_BAOCAO__SHOWNAME_TITLE2.Sorted = false;
            cbbDM_BAOCAO__SHOWNAME_TITLE3.Sorted = false;
            cbbDM_BAOCAO__SHOWNAME_TITLE4.Sorted = false;
            cbbDM_BAOCAO__SHOWNAME_TITLE5.Sorted = false;
            for (int i = 0; i < arrTitle.Count; i++)
            {
                cbbDM_BAOCAO__SHOWNAME_TITLE1.Items.Add(arrTitle[i].ToString());
                cbbDM_BAOCAO__SHOWNAME_TITLE2.Items.Add(arrTitle[i].ToString());
                cbbDM_BAOCAO__SHOWNAME_TITLE3.Items.Add(arrTitle[i].ToString());
                cbbDM_BAOCAO__SHOWNAME_TITLE4.Items.Add(arrTitle[i].ToString());
                cbbDM_BAOCAO__SHOWNAME_TITLE5.Items.Add(arrTitle[i].ToString());
            }
        }

        /// <summary>
        /// Defers all loading to loadTotal.
        /// </summary>
        public void frm_TotalReport_Load(object sender, EventArgs e)
        {
            this.loadTotal();
        }
        /// <summary>
        /// loadAll must run first because it fills Data and PHANHE_KT, which the rest of this
        /// method reads. Data.Rows[0] assumes the report row was found.
        /// </summary>
        public void loadTotal()
        {
            //Hàm dùng cho Load đầu vào cho form cha FrmBaocao
            
            this.Text = titleForm;
            this.loadAll();
            // The flag is true only when the stored text equals "true" in any letter case. Each
            // call of loadTotal adds one more Click subscription.
            this.ifS2008_Cb_CapNhatChucDanh.Checked = Data.Rows[0]["CAPNHAT_CHUCDANH"].ToString().ToLower() == "true";
            this.ifS2008_Cb_CapNhatChucDanh.Click += new EventHandler(ifS2008_Cb_CapNhatChucDanh_Click);
            // Quarter mode (index 2) takes the first two characters of the period text, e.g. "Q3 -
            // Quý 3" gives "Q3", and puts the report year in front. Year mode (index 3) uses the
            // year followed by "Q0". Text shorter than two characters makes Substring throw.
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 2)
            {
                pathquynam = this.cbbDM_BACAO__CHOICE_THANGQUY.Text.Substring(0, 2);
                pathquynam = frmParent.m_strNamBC + pathquynam;
            }
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 3)
            {
                pathquynam = frmParent.m_strNamBC + "Q0";

            }
            // This is the KEY column of the row loadAll selected by MA_DM_BAOCAO.
            string MA_BIEU = Data.Rows[0]["KEY"].ToString();

            // For these summary report keys the unit-consolidation box is ticked; any other key
            // clears it. Both branches hide the box, so the user never changes it here.
            if (MA_BIEU == "B01_H_TH" ||
                MA_BIEU == "F02_1H_TH" ||
                MA_BIEU == "B03_H_TH" ||
                MA_BIEU == "F02_2BH_TH" ||
                MA_BIEU == "B04-H_TH" ||
                MA_BIEU == "F02_3AH_TH" ||
                MA_BIEU == "B04_CT-H" ||
                MA_BIEU == "F02_3BH_TH" ||
                MA_BIEU == "F02_2AH_TH" ||
                MA_BIEU == "B05_H_TH" ||
                MA_BIEU == "F02_2AH_QD215" ||
                MA_BIEU == "SoQuyetToan" ||
                MA_BIEU == "SOCAI_CT" ||
                MA_BIEU == "SO_TSCD" ||
                MA_BIEU == "TAIKHOAN_SDDK" ||
                MA_BIEU == "LOAITS")
            {
                this.ckDM_BAOCAO__TONGHOP_DV.Checked = true;
                this.ckDM_BAOCAO__TONGHOP_DV.Visible = false;
            }
            else
            {
                this.ckDM_BAOCAO__TONGHOP_DV.Checked = false;
                this.ckDM_BAOCAO__TONGHOP_DV.Visible = false;
            }
            // The exact, case-sensitive "KTCB" module shows the two code-merging checkboxes; any
            // other module hides them.
            if (PHANHE_KT != "KTCB")
            {
                this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Visible = false;
                this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Visible = false;
            }
            else
            {
                this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Visible = true;
                this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Visible = true;
            }
            /// gán lại theo quyết toán
            
            if (MA_BIEU== "SoQuyetToan")
            {

                // For SoQuyetToan, this gathers the trimmed MA_NVON of every DM_NVON row whose
                // LOAI_QT is set and joins them with commas, e.g. "12" and "13 " give "12,13".
                // That list is written into FD_2.MA_NVON for the rows linked through FD_1 to this
                // report. If no code is found, the string stays empty and no update runs. The
                // update repeats on every load.
                ArrayList ar = supportDR.m_getData.GetColAsArrayList(@"select ""MA_NVON"" from ""DM_NVON"" where ""LOAI_QT"" is not null ");
                string st = "";
                for (int i = 0; i < ar.Count; i++)
                {
                    st = st + ar[i].ToString().Trim() + ",";
                }
                if (st.EndsWith(","))
                {
                    st = st.Remove(st.Length - 1);

                    supportDR.m_updateData.UpdateBySql(@"Update ""FD_2"" set ""MA_NVON""='" + SqlText(st) + "' where \"FR_KEY\" in (select \"PR_KEY\" from \"FD_1\" where \"MA_BIEU\"='SoQuyetToan') ");
                }
             }

            // For these ledger report keys, the static flag is true only when m_strNamBC appears
            // as a substring of the literal "SOBCTC2018"; every other key sets it false. Because
            // the flag is static, it holds the value from the last report loaded.
            if (MA_BIEU == "IN_NKSC" || MA_BIEU == "642025505_SOCAI_NKCH" || MA_BIEU == "1208510018_SDK_CTGS"
                || MA_BIEU == "SOCAI_NKCH"|| MA_BIEU == "SO_TK"|| MA_BIEU == "S32_H"|| MA_BIEU == "S35_H"|| MA_BIEU == "S36_H"|| MA_BIEU == "S41-H"|| MA_BIEU == "S42-H"
                || MA_BIEU == "S52-H"|| MA_BIEU == "1465869062"|| MA_BIEU == "S53A_H"|| MA_BIEU == "484149920_S53A_H"|| MA_BIEU == "1491055776_484149920_S53A_H"|| MA_BIEU == "S101_H1")
            {
                if ("SOBCTC2018".Contains(IFS2008_Controls.frmParent.m_strNamBC))
                {
                    CDataSourceForDR.isbieumaudcSodu = true;
                }
                else
                {
                    CDataSourceForDR.isbieumaudcSodu = false;
                }

            }
            else
            {
                CDataSourceForDR.isbieumaudcSodu = false;
            }


        }
        /// <summary>
        /// Loads the report row, then the catalogs, then the period controls, grid, titles and
        /// dates in this order. Later steps read selections set by earlier ones, such as
        /// CHOICE_PRIMARY, which decides the visible input at the end.
        /// </summary>
        private void loadAll()
        {
            // If no row matches the key, the Data.Rows[0] read on the next line throws.
            Data = supportDR.m_getData.GetDataTableBySql(@"select * from ""DM_BAOCAO"" where ""KEY""='" + SqlText(MA_DM_BAOCAO) + "' ");
            PHANHE_KT = Data.Rows[0][@"PHANHE_KT"].ToString();

            //load tree to
            string sql = "";
            try
            {
                // Each catalog node gets every code of its table as a child, with the code used as
                // both key and text. Children are appended without clearing, so a second call
                // duplicates them. One try covers the whole loop, so the first failing table shows
                // an alert and skips the remaining nodes while loading goes on.
                for (int i = 0; i < tviewMa.Nodes.Count; i++)
                {
                    sql = "select \"MA_" + tviewMa.Nodes[i].Text.Substring(3)
                        + "\" from \"" + tviewMa.Nodes[i].Text + "\"";

                    ArrayList arr = supportDR.m_getData.GetColAsArrayList(sql);

                    for (int j = 0; j < arr.Count; j++)
                    {
                        tviewMa.Nodes[i].Nodes.Add(arr[j].ToString(), arr[j].ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Style2);

            }

            this.insertData();
            // All period inputs are hidden here; the branch near the end shows only the one that
            // matches CHOICE_PRIMARY.
            this.panelDayToDay.Visible = false;
            this.cbbDM_BACAO__CHOICE_THANGQUY.Visible = false;
            this.txtNam.Visible = false;
            this.cbbDM_BACAO__CHOICE1.Visible = false;

            // The month/quarter combo and the year box sit on the date panel's spot because only
            // one of them is shown at a time.
            this.cbbDM_BACAO__CHOICE_THANGQUY.Location = this.panelDayToDay.Location;
            this.txtNam.Location = this.panelDayToDay.Location;
            this.txtNam.Text = frmParent.m_strNamBC;
            this.loadcbbDM_TTE__TEN_DVT();

            this.loadcbbDM_BACAO__CHOICE();
            this.loadcbbDM_BACAO__CHOICE_PRIMARY();
            this.loadcbbDM_TTE();
            this.loadDgr(MA_DM_BAOCAO);

            this.invisibleCbbcbbDM_BAOCAO__TITLE();

            loadTree();


            this.ck_Draw.Checked = true;
            // Drawing starts ticked but is cleared for any report key that contains "02_SDKPĐVDT".
            if (MA_DM_BAOCAO.Contains("02_SDKPĐVDT"))
            {
                this.ck_Draw.Checked = false;
            }
            loadcbbTitle();
            loadData();

            loadTenDV();

            this.selectCbbfromDate();

            this.selectCbbChoicePrimaryFromCbbChoice1();

            loadTabFour();

            dtDM_BACAO__NGAY_DAU.setCheckYearNowEqual = true;
            dtDM_BACAO__NGAY_CUOI.setCheckYearNowEqual = true;
            dtDM_BAOCAO__NGAY_IN.Date_DatabaseType = System.DateTime.Now;
            // With no stored start date, the start picker stops showing a default date. This
            // branch clears the end picker's text.
            if (DateFirstFromDateBase != null)
            {
                dtDM_BACAO__NGAY_DAU.Date_DatabaseType = Convert.ToDateTime(DateFirstFromDateBase);
            }
            else//False
            {
                this.dtDM_BACAO__NGAY_DAU.displayDateDefault = false;
                this.dtDM_BACAO__NGAY_CUOI.Text = "";
            }

            if (DateLastFromDateBase != null)
            {
                dtDM_BACAO__NGAY_CUOI.Date_DatabaseType = Convert.ToDateTime(DateLastFromDateBase);
            }
            else//False
            {
                this.dtDM_BACAO__NGAY_CUOI.displayDateDefault = false;
                this.dtDM_BACAO__NGAY_CUOI.Text = "";
            }
            lblDM_BACAO__LUYKE.Visible = false;
            dtDM_BACAO__LUYKE.Visible = false;

            // When a preset period is chosen and both pickers still match DateFirst/DateLast, the
            // label takes the text after the first "-", e.g. "3 - Tháng 3" gives "Tháng 3". Text
            // without a hyphen, such as "09 tháng", is used whole. If either date differs, the
            // label shows the explicit range. With index 0 and both dates matching, it is left
            // unchanged.
            if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
            {
                if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
                {
                    txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
                }
                else
                {
                    txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text;
                } 
            }
            else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
            {
                txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");

            }
            handelcbbDM_BACAO__CHOICE_PRIMARY = true;
            // The handler is called directly with null sender and args, so it must not depend on
            // them.
            ckDM_BAOCAO__QUYDOI_NTE_CheckedChanged(null, null);

            // Index 0 (day) shows the date panel and tab 0. Indexes 1 and 2 (month, quarter) show
            // the month/quarter combo and tab 1. Any other index, year or -1, shows the year box
            // and tab 2.
            if (this.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0)
            {
                this.panelDayToDay.Visible = true;
                changedTabControl(0);
            }
            else if (this.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1 || this.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 2)
            {
                this.cbbDM_BACAO__CHOICE_THANGQUY.Visible = true;
                changedTabControl(1);
            }
            else
            {
                this.txtNam.Visible = true;
                changedTabControl(2);
            }

            cbbDM_BACAO__CHOICE1.TabStop = false;
            // Designer buttons appear only when REPORT_DESIGNER is "true" in any case. The key
            // must exist in m_htBienht, because a missing entry yields null before ToString.
            if (frmParent.m_htBienht["REPORT_DESIGNER"].ToString().ToLower().Equals("true"))
            {
                sepaViewDesign.Visible = true;
                tsbtnViewDesign.Visible = true;
            }
            else
            {
                sepaViewDesign.Visible = false;
                tsbtnViewDesign.Visible = false;
            }
            // Charts start disabled each load and are enabled only for a report row whose
            // ENABLEGRAP is "true".
            btnGraPhics.Enabled = false;
            blXemBieuDo = false;
            if (Data.Rows.Count > 0 && Data.Rows[0]["ENABLEGRAP"].ToString().ToLower() == "true")
            {
                btnGraPhics.Enabled = true;
            }
        }

        
        /// <summary>
        /// Looks up the unit name through the system connection string rather than supportDR. If no
        /// row matches, the textbox keeps its current text.
        /// </summary>
        void loadTenDV()
        {

            ArrayList arrayListTenDV = new CGetData(frmParent.m_strConDBSYS).GetColAsArrayList(@"select ""TEN_DONVI"" from ""DONVI"" where ""MA_DONVI"" = '" + SqlText(frmParent.m_strMaDV) + @"' ");
            if (arrayListTenDV.Count > 0)
            {
                this.txtTen_DONVI.Text = arrayListTenDV[0].ToString();
            }
        }
        /// <summary>
        /// Clearing first lets this run again without duplicate categories. The first category
        /// starts selected.
        /// </summary>
        private void loadTree()
        {
            tviewChoice.Nodes.Clear();//load tree control
            tviewChoice.Nodes.Add("Lọc số liệu");
            tviewChoice.Nodes.Add("Tiêu đề");
            tviewChoice.Nodes.Add("Trang in");
            tviewChoice.Nodes.Add("Tùy chọn");
            tviewChoice.SelectedNode = tviewChoice.Nodes[0];
        }
        /// <summary>
        /// "(trống)" sits at index 0 and is the default unit.
        /// </summary>
        void loadcbbDM_TTE__TEN_DVT()
        {
            this.cbbDM_TTE__TEN_DVT.Items.Clear();
            this.cbbDM_TTE__TEN_DVT.Items.Add("(trống)");
            this.cbbDM_TTE__TEN_DVT.Items.Add("Nghìn");
            this.cbbDM_TTE__TEN_DVT.Items.Add("Ngàn");
            this.cbbDM_TTE__TEN_DVT.Items.Add("Triệu");

            cbbDM_TTE__TEN_DVT.SelectedIndex = 0;
        }
        /// <summary>
        /// arChoiceDate and the combo share this layout: 0 is custom, 1–12 are months, 13–16 are
        /// quarters and 17–19 are the half-year and nine-month ranges. That makes 20 entries. The
        /// "Năm" year entry is added only to the combo, at index 20, not to arChoiceDate.
        /// </summary>
        void loadcbbDM_BACAO__CHOICE()
        {

            arChoiceDate = new ArrayList();
            this.cbbDM_BACAO__CHOICE1.Items.Clear();
            this.cbbDM_BACAO__CHOICE1.Sorted = false;

            // array refers to the same list object as arChoiceDate, so adding to it fills the
            // field.
            ArrayList array = arChoiceDate;
            array.Add("---- Tùy chọn -----");
            for (int i = 1; i <= 12; i++)
            {
                array.Add(i + " - Tháng " + i);
            }

            for (int i = 1; i <= 4; i++)
            {
                array.Add("Q" + i + " - Quý " + i);
            }

            array.Add("06 tháng đầu năm");
            array.Add("09 tháng");
            array.Add("06 tháng cuối năm");

            for (int i = 0; i < array.Count; i++)
            {
                this.cbbDM_BACAO__CHOICE1.Items.Add(array[i]);
            }
            this.cbbDM_BACAO__CHOICE1.Items.Add("Năm " + frmParent.m_strNamBC);
            cbbDM_BACAO__CHOICE1.SelectedIndex = 0;

        }

        /// <summary>
        /// Index order 0 Ngày, 1 Tháng, 2 Quý, 3 Năm is what the index checks in loadTotal and
        /// loadAll rely on.
        /// </summary>
        void loadcbbDM_BACAO__CHOICE_PRIMARY()
        {
            this.cbbDM_BACAO__CHOICE_PRIMARY.Items.Clear();
            this.cbbDM_BACAO__CHOICE_PRIMARY.Sorted = false;
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Ngày");
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Tháng");
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Quý");
            cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Năm");
            cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 0;
        }
        /// <summary>
        /// The currency combo binds to all DM_TTE codes in ascending order, with the code used as
        /// both value and display text.
        /// </summary>
        void loadcbbDM_TTE()
        {
            DataTable tb = supportDR.m_getData.GetDataTableBySql(@"select ""MA_NTE"" from ""DM_TTE"" order by ""MA_NTE""");
            this.cbbDM_TTE__MA_TTE.DataSource = tb;
            this.cbbDM_TTE__MA_TTE.ValueMember = "MA_NTE";
            this.cbbDM_TTE__MA_TTE.DisplayMember = "MA_NTE";
        }

        /// <summary>
        /// Rebuilds the filter-criteria grid from DM_CTLQ for the given report key. SQL gives AND
        /// priority over OR, so a row qualifies when FORMNAME is not frmCNCT_KT and OUTPUT is true,
        /// or when BATBUOC is 1 or 2. The optional module clause is ANDed onto the end.
        /// </summary>
        void loadDgr(string MA_DM_BAOCAO_)
        {
            string sqlPhanhe = "";
            if (strPhanhe.Equals("VTHH"))
            {
                sqlPhanhe = @" and ""PHANHE_KT"" = 'VTHH' ";

            }
            else if (strPhanhe.Equals("CCDC"))
            {
                sqlPhanhe = @" and ""PHANHE_KT"" = 'CCDC' ";
            }
            else if (strPhanhe.Equals("LUONG"))
            {
                sqlPhanhe = @" and ""PHANHE_KT"" = 'LUONG' ";
            }
            else if (strPhanhe.Equals("TSCD"))
            {
                sqlPhanhe = @" and ""PHANHE_KT"" = 'TSCD' ";
            }

            string sql = " select distinct \"DM_LQUAN\" as \"DM_LQUAN_\",\"TEN_MA\",\"DM_LQUAN\",\"MA_LQUAN\",\"BATBUOC\" from  \"DM_CTLQ\" ";
            sql += "where \"MA_CTU\" = '" + SqlText(MA_DM_BAOCAO_)
                + "' and (\"FORMNAME\" <> 'frmCNCT_KT' and \"OUTPUT\" = TRUE or (\"BATBUOC\" = 1 or \"BATBUOC\" = 2) ) ";
            sql += sqlPhanhe + "  order by \"TEN_MA\" ";

            DataTable tb = supportDR.m_getData.GetDataTableBySql(sql);

            // Rows and columns are both cleared, so each call starts from an empty grid.
            dgr.Rows.Clear();
            dgr.Columns.Clear();

            // This unnamed button column lands at index 3 and shows the "..." cell text.
            DataGridViewButtonColumn col = new DataGridViewButtonColumn();

            dgr.Columns.Add("CHITIEU", "Lọc theo mã");
            dgr.Columns.Add("MA_VALUE", "Giá trị");
            dgr.Columns.Add("DM_LQUAN", "Mã dm_lquan");
            dgr.Columns.Add(col);
            dgr.Columns.Add("sttSort", "");
            dgr.Columns.Add("MA_LQUAN", "Mã liên quan");
            dgr.Columns.Add("BATBUOC", "Bắt buộc");

            // Columns are addressed by position here, so the order of the Add calls above must
            // match these indexes and the positional row arrays below.
            dgr.Columns[0].Width = 200;
            dgr.Columns[0].ReadOnly = true;
            dgr.Columns[1].Width = 390;
            dgr.Columns[2].Visible = false;
            dgr.Columns[3].Width = 25;
            dgr.Columns["sttSort"].Visible = false;
            dgr.Columns["MA_LQUAN"].Visible = false;
            dgr.Columns["BATBUOC"].Visible = false;

            DataGridViewCellStyle style2 = new DataGridViewCellStyle();

            style2.BackColor = Color.LightGray;
            dgr.Columns[0].DefaultCellStyle = style2;

            string MaValue = "";
            style = new System.Windows.Forms.DataGridViewCellStyle();
            style.Font = new System.Drawing.Font(this.dgr.Font.Name, 8F, System.Drawing.FontStyle.Bold);

            int i = 0;
            foreach (DataRow row in tb.Rows)
            {
                // Rows are appended in query order and sorting happens only after the loop, so i
                // still matches each new row's index.
                MaValue = getValueToTableCol_Ma(row["MA_LQUAN"].ToString(), row["DM_LQUAN"].ToString());

                dgr.Rows.Add(new object[]{row["TEN_MA"].ToString().Trim(),MaValue,row["DM_LQUAN"].ToString()
					,"...",getSttSort(row["DM_LQUAN"].ToString(), row["MA_LQUAN"].ToString()),row["MA_LQUAN"].ToString(), row["BATBUOC"].ToString()});

                // A criterion that already has a value gets a bold name.
                if (!MaValue.Equals(""))
                {
                    dgr[0, i].Style.Font = new System.Drawing.Font(this.dgr.Font.Name, 8F, System.Drawing.FontStyle.Bold);
                }
                // Required criteria, BATBUOC 1 or 2, are shown in red; all others in black.
                if (row["BATBUOC"].ToString().Equals("1") || row["BATBUOC"].ToString().Equals("2"))
                {
                    dgr[0, i].Style.ForeColor = Color.Red;
                }
                else
                {
                    dgr[0, i].Style.ForeColor = Color.Black;
                }
                i++;
            }
            // Sorts by the hidden sttSort column at index 4.
            dgr.Sort(dgr.Columns[4], System.ComponentModel.ListSortDirection.Ascending); //sắp xếp dgr theo column StatusView
            if (dgr.Rows.Count > 0)
            {
                // Clears the selection of the first cell after sorting.
                dgr["CHITIEU", 0].Selected = false;
            }
        }

        /// <summary>
        /// Returns "" for null; otherwise it doubles single quotes so the value fits inside a
        /// quoted SQL literal, e.g. a'b becomes a''b.
        /// </summary>
        static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
