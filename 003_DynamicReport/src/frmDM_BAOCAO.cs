/*
 * Shows a catalog of report definitions as two trees: the left tree holds the root groups (LEVEL 0
 * rows of DM_BAOCAO), and the right tree holds every entry below the selected root. Load reads the
 * table into dtable, builds the left tree, loads the user's view rights into htQuyenBC and runs a
 * fixed list of title updates. Selecting a left node rebuilds the right tree from dtable, and
 * arrnodes with flagExpand keeps the user's expanded folders open across rebuilds. Toolbar buttons
 * and context menus open add, edit, copy, group and move dialogs, then reload the right tree and
 * restore a selection by index or key. Drag-and-drop in the right tree moves an entry by writing
 * its new PARENT and LEVEL to the database and re-reading dtable.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using DynamicReport;
using IFS2008_Controls;
using WELTADOR;
using IFS2008_DataAccess;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmDM_BAOCAO : frmDReport_Parent
    {
        /// <summary>
        /// Names of right-tree nodes the user has expanded; ExpandedNode re-expands them after each
        /// rebuild, matching by name at any depth.
        /// </summary>
        public ArrayList arrnodes = new ArrayList();
        /// <summary>
        /// While true, the expand and collapse handlers leave arrnodes alone, so expansions made by
        /// code during a rebuild are not recorded as user choices.
        /// </summary>
        public bool flagExpand = false;
        /// <summary>
        /// Written with double quotes for the SQL ORDER BY; SortDataTable strips them to get
        /// "SORTINDEX ASC" for DataView.Sort.
        /// </summary>
        private string strOrderBy = "\"SORTINDEX\" ASC";
        private Color colorHideNode = Color.Brown;
        /// <summary>
        /// Maps each report code to the highest POS_VIEW found across the user's permission groups;
        /// a missing key or the value "0" means the report may not be opened.
        /// </summary>
        private Hashtable htQuyenBC = new Hashtable();
        /// <summary>
        /// Code of the report created by the last add or copy dialog; an empty or null value means
        /// nothing was created.
        /// </summary>
        public string _maBieuMoi = "";
        /// <summary>
        /// Node being dragged in the right tree; cleared once a move has been applied.
        /// </summary>
        TreeNode dragNode = null;
        /// <summary>
        /// Last node highlighted during a drag, so the highlight changes only when the pointer
        /// reaches a different node.
        /// </summary>
        TreeNode tempDropNode = null;
        /// <summary>
        /// In-memory copy of DM_BAOCAO that both trees are built from; the ItemArray indexes used
        /// throughout follow the column order of the SELECT in loadTviewMain.
        /// </summary>
        public DataTable dtable;
        /// <summary>
        /// Holds the single bitmap drawn for the drag image in tviewChild_ItemDrag.
        /// </summary>
        private ImageList imageListDrag = new System.Windows.Forms.ImageList();
        /// <summary>
        /// Range written into the two date boxes by the period combo; both start as the current
        /// moment, and combo index 0 leaves whatever range was last set.
        /// </summary>
        private DateTime DateFirst = DateTime.Now;
        private DateTime DateLast = DateTime.Now;
        /// <summary>
        /// Combo item texts in index order; the indexes are what
        /// cbbDM_BACAO__CHOICE1_SelectedIndexChanged switches on.
        /// </summary>
        private ArrayList arChoiceDate;
        #region Function Event

        /// <summary>
        /// Sets up the form and repurposes the standard toolbar: the Save button is relabelled and
        /// wired to moving a report, Cancel to grouping, and Search to viewing.
        /// </summary>
        public frmDM_BAOCAO()
        {
            InitializeComponent();
            // The Save and Cancel buttons start disabled in the designer, so they are enabled
            // again below; otherwise the move and group actions could not be clicked.
            toolbar.tbbtnSave.Text = "Chuyển";
            toolbar.tbbtnCancel.Text = "Nhóm";
            toolbar.tbbtnPrint.Visible = false;
            toolbar.sepaPrint.Visible = false;
            toolbar.tbbtnRefresh.Visible = true;
            toolbar.sepaRefresh.Visible = true;
            toolbar.tbbtnSearch.Text = "Xem";
            toolbar.tbbtnSearch_Click += new EventHandler(btnSearch_Click);
            toolbar.tbbtnPrint_Click += new EventHandler(btnPrint_Click);
            toolbar.tbbtnAdd_Click += new EventHandler(btnAdd_Click);
            toolbar.tbbtnCopy_Click += new EventHandler(btnCopy_Click);
            toolbar.tbbtnDel_Click += new EventHandler(btnDel_Click);
            toolbar.tbbtnEdit_Click += new EventHandler(btnEdit_Click);

            toolbar.tbbtnSave_Click += new EventHandler(btnChange_Click);
            toolbar.tbbtnSave.Enabled = true;
            toolbar.tbbtnCancel_Click += new EventHandler(btnGroup_Click);
            toolbar.tbbtnCancel.Enabled = true;
            toolbar.tbbtnExit_Click += new EventHandler(btnClose_Click);

            // These handlers are attached here rather than in the designer: AfterSelect updates
            // button states, and the right-click handlers select the node under the pointer before
            // a context menu opens.
            tviewChild.AfterSelect += new TreeViewEventHandler(tviewChild_AfterSelect);

            tviewChild.MouseDown += new MouseEventHandler(tviewChild_MouseDown);

            tviewMain.MouseDown += new MouseEventHandler(tviewMain_MouseDown);
        }


        /// <summary>
        /// Enables or disables actions for the selected right-tree node. booState is true when the
        /// node's MA_BIEU is empty, which marks a folder rather than a report, so copy, view and
        /// the first context-menu item are turned off for folders.
        /// </summary>
        private void changeState(bool booState)
        {

            toolbar.tbbtnCopy.Enabled = !booState;
            tsmSaoChepChild.Enabled = !booState;
            toolbar.tbbtnSearch.Enabled = !booState;
            this.ctmTreeViewChild.Items[0].Enabled = (!booState);
            // Deletion is blocked for nodes that still have children and for nodes drawn with the
            // Security icon, which FillTreeviewMenu gives to rows whose NOPROTECT is "True". The
            // method reads SelectedNode, so it needs a selected node.
            if (tviewChild.SelectedNode.Nodes.Count > 0 || tviewChild.SelectedNode.ImageKey == "Security.ico")
            {
                toolbar.tbbtnDel.Enabled = false;
            }
            else
            {
                toolbar.tbbtnDel.Enabled = true;
            }
        }
        /// <summary>
        /// Returns true only when dtable has a row with this KEY and its MA_BIEU (ItemArray index
        /// 3) is empty or whitespace. An unknown key, or an error from the filter, gives false.
        /// </summary>
        private bool check_MA_BIEU__IS_EMPTY(string strNodeName)
        {
            bool result = false;
            try
            {
                DataRow[] drs = this.dtable.Select("KEY = '" + strNodeName + "'");
                if (drs.Length != 0)
                {
                    // Only the first matching row is read; KEY is expected to identify one row.
                    result = drs[0][3].ToString().Trim().Equals("");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// Runs on every selection change in the right tree, including ones made by code after a
        /// reload, so the buttons match the node now selected.
        /// </summary>
        private void tviewChild_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bool booState = check_MA_BIEU__IS_EMPTY(e.Node.Name);
            changeState(booState);
        }
        /// <summary>
        /// Builds the form's data on load. The steps run in order: the left tree is filled first,
        /// so the preselection by code below finds its node and selecting it fills the right tree.
        /// </summary>
        private void frmDM_BAOCAO_Load(object sender, EventArgs e)
        {
            string strCode = "";

            // A Tag such as "param:SKTTH" asks for a root group to be preselected; the text after
            // the first colon becomes strCode.
            if (this.Tag != null && this.Tag.ToString().StartsWith("param:"))
            {
                strCode = this.Tag.ToString().Substring(this.Tag.ToString().IndexOf(":") + 1);
            }

            this.Text = "Danh muc bao cao";
            loadTviewMain("vi", frmParent.m_strCon, tviewMain);
            // The period combo and its date boxes are filled, then hidden with their labels just
            // below, so the range they hold is not shown on this form.
            this.loadcbbDM_BACAO__CHOICE();

            lblDM__BAOCAO_CHOICE1.Visible = false;
            lblDM_BACAO__NGAY_DAU.Visible = false;
            lblDM_BACAO__NGAY_CUOI.Visible = false;
            chkShowFormLocCTU.Visible = false;
            cbbDM_BACAO__CHOICE1.Visible = false;
            dtDM_BACAO__NGAY_DAU.Visible = false;
            dtDM_BACAO__NGAY_CUOI.Visible = false;

            // Rights must be loaded before any right tree is built, because FillTreeviewMenu grays
            // nodes with no view right.
            this.getHtQuyenBC();

            //Gắn sẵn mã biểu cho 1 tá 
            Dictionary<string, string> dicDM = new Dictionary<string, string>();

            dicDM.Add("SKTTH", "RP_HCSN");//Sổ kế toán tổng hợp
            dicDM.Add("BCTC", "BC_HCSN");// Báo cáo tài chính
            dicDM.Add("SKTCT", "RP_THOP");// Sổ chi tiết

            dicDM.Add("BTSCD", "TSCD");// Sổ tài sản cố định
            dicDM.Add("MK", "4435953");// BẢNG KÉ MUA VÀO
            dicDM.Add("BCN", "CNO");// BÁO CÁO ĐỐI CHIẾU CÔNG NỢ
            dicDM.Add("BT", "RP_VAT");// THUẾ GTGT
            dicDM.Add("VTHH", "VTHH");// THẺ KHO
            dicDM.Add("CCDC", "CCDC");// SỔ CHI TIẾT CÔNG CỤ
            dicDM.Add("LUONG", "LUONG");// BÁO CÁO LƯƠNG
            dicDM.Add("KTL", "2833158");// BẢNG XUẤT NHẬP TỒN

            dicDM.Add("BCTHQT", "6798040");// BÁO CÁO TỈNH HÌNH QUẢN TRỊ

            // strCode must be one of the keys above; the left tree is indexed by node Name, which
            // is the row's KEY. For example "SKTTH" selects the root named "RP_HCSN", and that
            // selection loads its right tree through tviewMain_AfterSelect.
            if (strCode.Length > 0)
            {
                tviewMain.SelectedNode = this.tviewMain.Nodes[dicDM[strCode]];
            }

            // Applied on every load, after the trees are built, so the trees show the rows as they
            // were read before these updates ran.
            UpdateCSDL_Custom();

        }

        /// <summary>
        /// Runs a fixed list of UPDATE statements on DM_BAOCAO that set report titles and signature
        /// captions for rows chosen by KEY or PARENT.
        /// </summary>
        private static void UpdateCSDL_Custom()
        {
            CUpdateData up = new CUpdateData(frmParent.m_strCon);

            #region "Update"
            string[] arrSqlUpdate = new string[]{
                    "update \"DM_BAOCAO\" set \"TEN_BIEU\" = N'Mẫu báo cáo tài chính đầy đủ' where \"KEY\" = '107833';",

                    @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = 'Người lập sổ#(Ký, họ và tên)', ""CHUCDANH_VUNG3"" = 'Kế toán trưởng#(Ký, họ và tên)' 
                      , ""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)',""AN_HIEN_VUNG"" = '1,,3,,5',""CAPNHAT_CHUCDANH"" = 'true'
                      where ""PARENT"" in ('RP_HCSN', 'RP_THOP','VTHH', 'TSCD', 'CCDC', 'CNO', '9073873' );",

                     @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = 'Người ghi sổ#(Ký, họ và tên)', ""CHUCDANH_VUNG3"" = 'Kế toán trưởng#(Ký, họ và tên)' 
                      , ""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)',""AN_HIEN_VUNG"" = '1,,3,,5',""CAPNHAT_CHUCDANH"" = 'true'
                      where ""PARENT"" in ('781790');",

                     @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = 'Người lập biểu#(Ký, họ và tên)', ""CHUCDANH_VUNG3"" = 'Người kiểm soát#(Ký, họ và tên)' 
                      , ""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)',""AN_HIEN_VUNG"" = '1,,3,,5',""CAPNHAT_CHUCDANH"" = 'true'
                      where ""PARENT"" in ('5553167', '4552719');",

                     @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = 'Người lập biểu#(Ký, họ và tên)', ""CHUCDANH_VUNG3"" = 'Kế toán trưởng#(Ký, họ và tên)' 
                      ,""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)',""AN_HIEN_VUNG"" = '1,,3,,5',""CAPNHAT_CHUCDANH"" = 'true'
                      where ""PARENT"" in ('107833', '2999529', 'BC_HCSN', '1932452'); ",

                      @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = 'Kiểm soát', ""CHUCDANH_VUNG3"" = 'Giám dốc' 
                      ,""CHUCDANH_VUNG4"" = 'Kế toán trưởng#(Ký, họ và tên)' , ""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)'
                      ,""AN_HIEN_VUNG"" = '1,2,,4,5',""CAPNHAT_CHUCDANH"" = 'true' 
                      where ""PARENT"" in ('8076898'); ",

                      @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = 'Người lập#(Ký, họ và tên)', ""CHUCDANH_VUNG3"" = 'Kế toán trưởng#(Ký, họ và tên)' 
                      ,""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)',""AN_HIEN_VUNG"" = '1,,3,,5',""CAPNHAT_CHUCDANH"" = 'true'
                      where ""PARENT"" in ('9633312'); ",

                      @"update ""DM_BAOCAO"" set  ""CAPNHAT_CHUCDANH"" = 'true', ""CHUCDANH_VUNG1"" = 'Kiểm soát', ""CHUCDANH_VUNG2"" = 'Giám đốc',
                      ""CHUCDANH_VUNG4"" = 'Kế toán trưởng#(Ký, họ và tên)', ""CHUCDANH_VUNG5"" = 'Thủ trưởng đơn vị#(Ký, họ tên, đóng dấu)', ""AN_HIEN_VUNG"" = '1,2,,4,5'
                      where  ""KEY"" in ('02_SDKPĐVDT11', '02_SDKPĐVDT12', '02_SDKPĐVDT111', '02_SDKPĐVDT122');",



};
            #endregion

            try
            {
                // The statements run one by one inside a single try: a statement that throws stops
                // the loop, and the exception is caught without being shown.
                foreach (string sqlUpdate in arrSqlUpdate)
                {
                    up.UpdateBySql(sqlUpdate);
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Lets an unmodified digit key pick a root group: key n selects the n-th node of the left
        /// tree, which matches the "n." prefix given to each root's text. A key carrying Shift,
        /// Ctrl or Alt lies outside these ranges and is ignored here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData >= Keys.D0 && keyData <= Keys.D9) || (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9))
            {
                // The key value is read as a character: D0 to D9 give '0' to '9', and NumPad0 to
                // NumPad9 give '`' and 'a' to 'i'.
                char ch = (char)(int)keyData;

                int ix = 1;
                // For example D3 gives '3', so ix is 3 and the third root (index 2) is selected.
                // D0 and NumPad0 match neither branch and keep ix at 1.
                if (ch >= '1' && ch <= '9')
                    ix = (int)(ch - (char)48);

                // NumPad1 gives 'a', 97 - 96 = 1; NumPad9 gives 'i', which is 9.
                if (ch >= 'a' && ch <= 'i')
                    ix = (int)(ch - (char)96);

                // Numbers above the count of roots are ignored, so pressing 9 with five roots
                // changes nothing.
                if (this.tviewMain.Nodes.Count > 0)
                {
                    if (ix <= this.tviewMain.Nodes.Count)
                        this.tviewMain.SelectedNode = this.tviewMain.Nodes[ix - 1];

                }
            }

            // The key is always passed on to the base handling, so a digit still reaches the
            // focused control.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the group dialog with a parent: the selected or first left root when the right
        /// tree is empty, otherwise the selected or first right node. Unlike btnGroup_Click it
        /// passes no table and does not reload afterwards.
        /// </summary>
        void btnNhom_Click(object sender, EventArgs e)
        {
            frmDM_BAOCAO_Nhom frm = new frmDM_BAOCAO_Nhom();
            if (tviewChild.Nodes.Count == 0)
            {
                if (tviewMain.SelectedNode == null)
                {
                    frm.ParentBC = tviewMain.Nodes[0].Name;
                }
                else
                {
                    frm.ParentBC = tviewMain.SelectedNode.Name;
                }
            }
            else
            {
                if (tviewChild.SelectedNode == null)
                {
                    frm.ParentBC = tviewChild.Nodes[0].Name;
                }
                else
                {
                    frm.ParentBC = tviewChild.SelectedNode.Name;
                }
            }
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the report setup window for the selected right node. It does not check for a
        /// selection itself; ctmTreeViewChild_Opening disables this item when nothing is selected
        /// or when the node is a folder or has children.
        /// </summary>
        private void miViewReport_Click(object sender, EventArgs e)
        {
            // The same rights rule as btnSearch_Click: no entry or POS_VIEW "0" blocks the report.
            if (!htQuyenBC.ContainsKey(tviewChild.SelectedNode.Name) || htQuyenBC[tviewChild.SelectedNode.Name].ToString() == "0")
            {
                alert.showDialog("Bạn không có quyền xem báo cáo này.", alertStyle.info);
                return;
            }
            frmTotalReport frm = new frmTotalReport();

            // A new window is shown only when CSupportMethod.checkForm returns false for it under
            // the MDI parent.
            if (!CSupportMethod.checkForm(frm, this.ParentForm))
            {
                if (tviewMain.SelectedNode != null && tviewChild.SelectedNode != null)
                {
                    frm.titleForm = CSupportMethod.convertTiengViet(tviewMain.SelectedNode.Text + "/" + tviewChild.SelectedNode.Text + " (Mã biểu : " + tviewChild.SelectedNode.Name + ")");
                }
                frm.MA_DM_BAOCAO = tviewChild.SelectedNode.Name;
                frm.MdiParent = this.ParentForm;
                frm.Show();
            }
        }

        private void cbbDM_BACAO__CHOICE1_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region BEGIN :: Thang, Quy, Thang@Quy


            // Index 1-12 maps to the month of the current year. For example, index 2 gives 1/2
            // through 28/2 or 29/2. Higher indexes cover quarters and multi-month spans, and index
            // 0 leaves the previous dates.
            if (cbbDM_BACAO__CHOICE1.SelectedIndex >= 1 && cbbDM_BACAO__CHOICE1.SelectedIndex <= 12)
            {
                int dayFirst = 1;
                int monthFirst = cbbDM_BACAO__CHOICE1.SelectedIndex;
                int ear = DateTime.Now.Year;
                // The date is built as day/month/year text, the order the culture reads
                // (dd/MM/yyyy).
                DateFirst = System.Convert.ToDateTime(dayFirst + "/" + monthFirst + "/" + ear);
                // The last day is found by going to the first of the next month and back one day.
                // For index 4: 1/4 becomes 1/5, then 30/4, so dayLast is 30.
                int dayLast = DateFirst.AddMonths(1).AddDays(-1).Day;
                DateLast = System.Convert.ToDateTime(dayLast.ToString() + "/" + monthFirst.ToString() + "/" + ear.ToString());
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 1))
            {
                // Index 13 (Q1) covers 1/1 to 31/3 of the current year; indexes 14 to 16 cover the
                // other quarters the same way.
                this.DateFirst = System.Convert.ToDateTime("1/1/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("31/3/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 2))
            {
                this.DateFirst = System.Convert.ToDateTime("1/4/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("30/6/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 3))
            {
                this.DateFirst = System.Convert.ToDateTime("1/7/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("30/9/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 4))
            {
                this.DateFirst = System.Convert.ToDateTime("1/10/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("31/12/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 5))
            {
                // Index 17 covers January to June and index 18 January to September.
                this.DateFirst = System.Convert.ToDateTime("1/1/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("30/6/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 6))
            {
                this.DateFirst = System.Convert.ToDateTime("1/1/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("30/9/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 7))
            {
                // Index 19, "06 tháng cuối năm": 1/7 through 31/12.
                this.DateFirst = System.Convert.ToDateTime("1/7/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("31/12/" + System.DateTime.Now.Year);
            }
            else if (cbbDM_BACAO__CHOICE1.SelectedIndex == (12 + 8))
            {
                // Index 20, the last item, added after the list in loadcbbDM_BACAO__CHOICE, covers
                // the whole current year, 1/1 to 31/12.
                this.DateFirst = System.Convert.ToDateTime("1/1/" + System.DateTime.Now.Year);
                this.DateLast = System.Convert.ToDateTime("31/12/" + System.DateTime.Now.Year);
            }


            #endregion
            // Both boxes are written on every change, so with index 0 they get back the last range
            // chosen, or the form's start time if none was.
            this.dtDM_BACAO__NGAY_DAU.Date_DatabaseType = DateFirst;
            this.dtDM_BACAO__NGAY_CUOI.Date_DatabaseType = DateLast;
        }
        /// <summary>
        /// Forgets a node as expanded when the user collapses it; collapses made while flagExpand
        /// is set do not count.
        /// </summary>
        private void tviewChild_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (flagExpand == false)
            {
                if (arrnodes.Contains(e.Node.Name))
                {
                    arrnodes.Remove(e.Node.Name);
                }
            }
        }
        /// <summary>
        /// Records a node as expanded when the user opens it, at most once per name.
        /// </summary>
        private void tviewChild_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (flagExpand == false)
            {
                if (!arrnodes.Contains(e.Node.Name))
                {
                    arrnodes.Add(e.Node.Name);
                }
            }
        }
        private TreeNode _selectedNodeChild;
        /// <summary>
        /// A right click selects the node under the pointer, so the context menu and changeState
        /// act on that node. If the click misses every node, the current selection stays and is
        /// stored.
        /// </summary>
        private void tviewChild_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode nodeSelected = tviewChild.GetNodeAt(e.X, e.Y);
                if (nodeSelected != null)
                {
                    tviewChild.SelectedNode = nodeSelected;
                }
                _selectedNodeChild = tviewChild.SelectedNode;
            }
        }
        /// <summary>
        /// A right click on the left tree selects the node under the pointer; that selection fires
        /// AfterSelect and rebuilds the right tree before the menu opens.
        /// </summary>
        private void tviewMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeNode nodeSelected = tviewMain.GetNodeAt(e.X, e.Y);
                if (nodeSelected != null)
                {
                    tviewMain.SelectedNode = nodeSelected;
                }
            }
        }
        /// <summary>
        /// Each new root selection discards the right tree and rebuilds it from dtable.
        /// </summary>
        private void tviewMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.loadTviewChild();
        }
        #endregion

        #region Method
        /// <summary>
        /// Rebuilds htQuyenBC from the database for frmParent.m_strUserID; a null user ID is sent
        /// as an empty string, and quotes are doubled inside the literal.
        /// </summary>
        private void getHtQuyenBC()
        {
            htQuyenBC.Clear();
            // The query groups by report code and keeps the highest POS_VIEW, so one granting
            // group is enough: values 0 and 1 from two groups give 1.
            string sql = "select \"MA_BIEU\", max(\"POS_VIEW\") as \"POS_VIEW\" from \"POS_ON_REPORT\" por, \"USER_POSGROUP\" upg where por.\"POSGROUP_ID\" = upg.\"POSGROUP_ID\" and \"USER_ID\" = '" + (frmParent.m_strUserID ?? "").Replace("'", "''") + "' group by \"MA_BIEU\"";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A code already in the table is skipped, so only the first row for each code is
                // kept.
                if (!htQuyenBC.ContainsKey(dt.Rows[i]["MA_BIEU"].ToString()))
                {
                    htQuyenBC.Add(dt.Rows[i]["MA_BIEU"].ToString(), dt.Rows[i]["POS_VIEW"].ToString());
                }
            }
        }
        /// <summary>
        /// Fills the period combo. Index order matters: 0 is the free choice, 1 to 12 are months,
        /// 13 to 16 quarters, 17 to 19 the half-year and nine-month spans, and 20 the year item.
        /// </summary>
        private void loadcbbDM_BACAO__CHOICE()
        {
            arChoiceDate = new ArrayList();
            this.cbbDM_BACAO__CHOICE1.Items.Clear();
            // The designer sets Sorted to true; sorting would reorder the items and break the
            // index-to-period mapping, so it is turned off before any item is added.
            this.cbbDM_BACAO__CHOICE1.Sorted = false;


            arChoiceDate.Add("---- Tùy chọn -----");



            for (int i = 1; i <= 12; i++)
            {

                arChoiceDate.Add(i.ToString() + " - Tháng " + i.ToString());
            }


            for (int i = 1; i <= 4; i++)
            {

                arChoiceDate.Add("Q" + i + " - Quý " + i);
            }

            arChoiceDate.Add("06 tháng đầu năm");
            arChoiceDate.Add("09 tháng");
            arChoiceDate.Add("06 tháng cuối năm");


            for (int i = 0; i < arChoiceDate.Count; i++)
            {
                this.cbbDM_BACAO__CHOICE1.Items.Add((string)arChoiceDate[i]);
            }



            this.cbbDM_BACAO__CHOICE1.Items.Add(@"Năm 2008");
            // Selecting index 0 fires SelectedIndexChanged once, which writes the form's start
            // time into both date boxes.
            this.cbbDM_BACAO__CHOICE1.SelectedIndex = 0;
        }
        /// <summary>
        /// Rebuilds the left tree from dtable without reading the database. Each LEVEL 0 row
        /// becomes a root named by KEY with text "n.TEN_BIEU", where n is its position after
        /// sorting by SORTINDEX.
        /// </summary>
        public void loadTreeViewMainByDataTable(string strLanguage, TreeView tview)
        {
            tview.Nodes.Clear();
            SortDataTable();
            // The filter text uses "LEVEl"; DataTable.Select matches column names without regard
            // to case, so this finds the LEVEL column.
            string filter = "LEVEl = 0";

            // Users outside the DEV permission group see only rows whose HIDDEN is 'FALSE'; DEV
            // users also see hidden rows.
            if (!frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                filter += " AND HIDDEN = 'FALSE'";
            }

            DataRow[] arrDR = dtable.Select(filter);
            for (int i = 0; i < arrDR.Length; i++)
            {
                System.Windows.Forms.TreeNode tmpNode = new System.Windows.Forms.TreeNode();
                object[] arr = ((DataRow)arrDR.GetValue(i)).ItemArray;
                tmpNode.Name = arr.GetValue(0).ToString();
                if (strLanguage == "vi")
                {
                    // Text is set only for "vi"; any other language leaves the root text empty.
                    tmpNode.Text = (i + 1).ToString() + "." + arr.GetValue(5).ToString();
                }
                // Hidden rows, which reach the tree only for DEV users, are drawn in
                // colorHideNode.
                if (System.Convert.ToBoolean(arr.GetValue(8).ToString()) == true)
                {
                    tmpNode.ForeColor = colorHideNode;
                }
                tview.Nodes.Add(tmpNode);
            }
        }
        /// <summary>
        /// Reads DM_BAOCAO into dtable and rebuilds the left tree. The SELECT column order fixes
        /// the ItemArray indexes used everywhere: 0 KEY, 1 PARENT, 2 LEVEL, 3 MA_BIEU, 4 SORTINDEX,
        /// 5 TEN_BIEU, 6 PICTURE, 7 NOPROTECT, 8 HIDDEN, 9 MAU_SO.
        /// </summary>
        public void loadTviewMain(string strLanguage, string strCon, TreeView tview)
        {
            CGetData data = new CGetData(strCon);
            try
            {
                // Rows listed in HIDE_DMBC for the year in frmParent.m_strNamBC, converted to a
                // number, are left out of dtable and so never appear in either tree.
                string sql = "SELECT \"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"SORTINDEX\", \"TEN_BIEU\", \"PICTURE\", \"NOPROTECT\", \"HIDDEN\", \"MAU_SO\", \"TITLE\", \"PHANHE_KT\", \"LOCTHEO_DKPS\""
                            + " FROM \"DM_BAOCAO\" WHERE 1=1 and \"KEY\" not in (select \"KEY\" from \"HIDE_DMBC\" where \"NAM\"=" + WELTADOR.ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) + ")";
                sql = sql + " ORDER BY " + this.strOrderBy;
                // Any error is shown in an alert, and dtable and the tree keep their previous
                // state.
                dtable = data.GetDataTableBySql(sql).Copy();
                loadTreeViewMainByDataTable(strLanguage, tview);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.alert);
            }
        }
        /// <summary>
        /// Rebuilds the right tree for the selected root and reopens the remembered folders; with
        /// no root selected it does nothing and the right tree keeps its nodes.
        /// </summary>
        public void loadTviewChild()
        {
            if (tviewMain.SelectedNode != null)
            {
                // The flag stays set through the whole rebuild so that clearing, filling and
                // re-expanding do not change arrnodes.
                flagExpand = true;
                tviewChild.Nodes.Clear();
                SortDataTable();
                // Starts at LEVEL 1, the rows directly below the root.
                FillTreeviewMenu("vi", dtable, tviewMain.SelectedNode, 1);
                ExpandedNode(tviewChild);
                flagExpand = false;
            }
        }
        /// <summary>
        /// Adds the rows at the given LEVEL whose PARENT is parentNode's key, then recurses into
        /// each one with the next level. A row whose LEVEL is not one more than its parent's is
        /// therefore not shown.
        /// </summary>
        public void FillTreeviewMenu(string strLanguage, DataTable dtable, TreeNode parentNode, int level)
        {
            try
            {
                // Quotes and backslashes in the key are escaped so the DataTable.Select literal
                // stays intact.
                string filter = "LEVEL = " + level + " AND [PARENT]='" + parentNode.Name.Replace("'", "''").Replace("\\", "\\\\") + "'";

                if (!frmParent.m_arrNhomquyen.Contains("DEV"))
                {
                    filter += " AND HIDDEN = 'FALSE'";
                }

                DataRow[] arrDR = dtable.Select(filter);
                // level is raised before the loop, so level == 2 below means these rows belong at
                // the top of the right tree, and deeper rows are added under parentNode.
                level++;
                for (int i = 0; i < arrDR.Length; i++)
                {
                    TreeNode tmpNode = new TreeNode();
                    object[] arr = ((DataRow)arrDR.GetValue(i)).ItemArray;
                    tmpNode.Name = arr.GetValue(0).ToString();
                    if (strLanguage == "vi")
                    {
                        // A report with both a MAU_SO and a MA_BIEU shows as "TEN_BIEU (MAU_SO)";
                        // otherwise only TEN_BIEU is shown.
                        if (arr.GetValue(9).ToString().Trim().Length > 0 && arr.GetValue(3).ToString().Trim().Length > 0)
                        {
                            tmpNode.Text = arr.GetValue(5).ToString() + " (" + arr.GetValue(9).ToString() + ")";
                        }
                        else
                        {
                            tmpNode.Text = arr.GetValue(5).ToString();
                        }
                    }

                    //Them TAG
                    ArrayList list = new ArrayList();
                    // The Tag is an ArrayList whose first item is the PICTURE value as text.
                    list.Add(arr.GetValue(6).ToString()); //them PICTURE vao TAG
                    tmpNode.Tag = list;


                    // The top rows go into tviewChild itself, because parentNode here is a
                    // left-tree root and must not receive them.
                    if (level == 2)
                    {
                        tviewChild.Nodes.Add(tmpNode);
                    }
                    else
                    {
                        parentNode.Nodes.Add(tmpNode);
                    }
                    // The icon key records the node's kind for the rest of the form: Security.ico
                    // for NOPROTECT rows (never deletable), Danhmuc.ico for folders with no
                    // MA_BIEU, and header.ico for reports.
                    if (arr.GetValue(7).ToString() == "True")
                    {
                        tmpNode.ImageKey = "Security.ico";
                        tmpNode.SelectedImageKey = "Security.ico";
                    }
                    else
                    {
                        if (arr.GetValue(3).ToString().Equals(""))
                        {
                            tmpNode.ImageKey = "Danhmuc.ico";
                            tmpNode.SelectedImageKey = "Danhmuc.ico";
                        }
                        else
                        {
                            tmpNode.ImageKey = "header.ico";
                            tmpNode.SelectedImageKey = "header.ico";
                        }

                    }
                    bool nodeHide = System.Convert.ToBoolean(arr.GetValue(8).ToString());
                    // Nodes the user has no view right for are still listed but drawn gray;
                    // btnSearch_Click and miViewReport_Click refuse to open them.
                    if (!htQuyenBC.ContainsKey(tmpNode.Name) || htQuyenBC[tmpNode.Name].ToString() == "0")
                    {
                        tmpNode.ForeColor = Color.Gray;
                    }
                    // Depth-first recursion: each node's subtree is complete before its next
                    // sibling is added.
                    FillTreeviewMenu(strLanguage, dtable, tmpNode, level);
                }
            }
            catch (Exception ex)
            {
                CSupportMethod.msgError(ex.Message, "Error");
            }
        }
        //TreeView ButtonBar
        private void toolbar_tbbtnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the left tree from the database and tries to reselect the root chosen
            // before. With no roots at all, nothing is reloaded.
            if (tviewMain.Nodes.Count > 0)
            {
                if (tviewMain.SelectedNode == null)
                {
                    tviewMain.SelectedNode = tviewMain.Nodes[0];
                }

                //Lay ve node hien hanh de thiet lap lai selectNode sau khi load lai;
                string selectedNode = tviewMain.SelectedNode.Name;

                // Rebuilding clears the left tree, so the selection is taken by key beforehand.
                loadTviewMain("vi", frmParent.m_strCon, this.tviewMain);
                if (tviewMain.Nodes.Count > 0)
                {
                    try
                    {
                        // Selecting by key fires AfterSelect, which rebuilds the right tree from
                        // the fresh dtable; a key that no longer exists gives null.
                        tviewMain.SelectedNode = this.tviewMain.Nodes[selectedNode];
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// The toolbar delete acts on the right tree only; left-tree groups are deleted from their
        /// context menu.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            delNodeOnTreeView(tviewChild);
        }
        /// <summary>
        /// Opens the group dialog for a parent, takes the selected child's index, rebuilds the
        /// right tree and reselects by that index.
        /// </summary>
        private void btnGroup_Click(object sender, EventArgs e)
        {
            frmDM_BAOCAO_Nhom frm = new frmDM_BAOCAO_Nhom();
            // The parent passed is the selected or first left root when the right tree is empty,
            // otherwise the selected or first right node.
            if (tviewChild.Nodes.Count == 0)
            {
                if (tviewMain.SelectedNode == null)
                {
                    frm.ParentBC = tviewMain.Nodes[0].Name;
                }
                else
                {
                    frm.ParentBC = tviewMain.SelectedNode.Name;
                }
            }
            else
            {
                if (tviewChild.SelectedNode == null)
                {
                    frm.ParentBC = tviewChild.Nodes[0].Name;
                }
                else
                {
                    frm.ParentBC = tviewChild.SelectedNode.Name;
                }
            }
            // The dialog gets the current dtable object; SortDataTable later replaces dtable with
            // a new table, so this reference is the table as it stands now.
            frm.dtDM_BAOCAO = this.dtable;
            frm.ShowDialog();
            int iTemp = -1;
            if (tviewChild.SelectedNode != null)
            {
                iTemp = tviewChild.SelectedNode.Index;
            }
            loadTviewChild();
            // The previous index is reused after reload. If the list no longer reaches it, the last
            // node is taken instead.
            if (iTemp != -1)
            {
                // For example, if node 5 was selected and three top nodes remain, node 2 is
                // selected.
                if (tviewChild.Nodes.Count <= iTemp)
                {
                    tviewChild.SelectedNode = tviewChild.Nodes[tviewChild.Nodes.Count - 1];
                }
                else
                {
                    tviewChild.SelectedNode = tviewChild.Nodes[iTemp];
                }
            }
        }
        /// <summary>
        /// Opens the add/edit dialog for the selected report, with the selected or first left root
        /// as both ParentBC and PhanHeKT, then rebuilds the right tree and reselects the same
        /// report.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (tviewChild.SelectedNode == null)
            { return; }
            frmDM_BAOCAO_ThemMoi frm = new frmDM_BAOCAO_ThemMoi();
            if (tviewMain.Nodes.Count == 0)
            {
                return;
            }
            else
            {
                if (tviewChild.SelectedNode == null)
                {
                    return;
                }
                else
                {
                    if (tviewMain.SelectedNode == null)
                    {
                        frm.ParentBC = tviewMain.Nodes[0].Name;
                        frm.PhanHeKT = this.tviewMain.Nodes[0].Name;
                    }
                    else
                    {
                        frm.ParentBC = tviewMain.SelectedNode.Name;
                        frm.PhanHeKT = this.tviewMain.SelectedNode.Name;
                    }
                }
            }
            // The node's Name is its KEY, passed as the code to edit.
            frm.MaBieu = tviewChild.SelectedNode.Name;
            frm.dtDM_BAOCAO = this.dtable;
            frm.ShowDialog();
            // The node object is taken before the rebuild; its Name is still readable after
            // loadTviewChild clears the tree.
            TreeNode selectedNode = tviewChild.SelectedNode;
            loadTviewChild();
            // Search runs through all levels, so a nested report is found again wherever it now
            // sits.
            TreeNode[] arrNodes = tviewChild.Nodes.Find(selectedNode.Name, true);
            if (arrNodes.Length != 0)
            {
                tviewChild.SelectedNode = arrNodes[0];
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Opens the report window for the selected right node, also used by double-click. It needs
        /// a selected node and a view right, and does nothing for folders or nodes with children.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (tviewChild.SelectedNode == null)
            {
                return;
            }

            if (!htQuyenBC.ContainsKey(tviewChild.SelectedNode.Name) || htQuyenBC[tviewChild.SelectedNode.Name].ToString() == "0")
            {
                alert.showDialog("Bạn không có quyền xem báo cáo này.", alertStyle.info);
                return;
            }

            // Folders (Danhmuc icon) and nodes with children are not reports, so they are skipped
            // without a message.
            if (tviewChild.SelectedNode.ImageKey == "Danhmuc.ico" || tviewChild.SelectedNode.Nodes.Count > 0)
            {
                return;
            }

            frmTotalReport frm = new frmTotalReport();

            // This call passes an extra " " argument to CSupportMethod.checkForm;
            // miViewReport_Click passes none. A window is opened only when the call returns false.
            if (!CSupportMethod.checkForm(frm, this.ParentForm, " "))
            {
                if (tviewMain.SelectedNode != null && tviewChild.SelectedNode != null)
                {
                    frm.titleForm = CSupportMethod.convertTiengViet(tviewMain.SelectedNode.Text + "/" + tviewChild.SelectedNode.Text + " (Mã biểu : " + tviewChild.SelectedNode.Name + ")");
                }
                frm.MA_DM_BAOCAO = tviewChild.SelectedNode.Name;
                frm.MdiParent = this.ParentForm;
                frm.Show();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the move dialog with this form as its argument; it needs a selected right node,
        /// unlike tsmChuyenChild_Click.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (tviewChild.SelectedNode == null)
            {
                return;
            }

            frmChuyenBaoCao frm = new frmChuyenBaoCao(this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies the selected report through the copy dialog. When a new code comes back, the
        /// user's groups get a view right for it and htQuyenBC is reloaded before the right tree is
        /// rebuilt, so the new node is not grayed.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (tviewChild.SelectedNode == null)
            { return; }
            int iTemp = -1;
            try
            {
                frmDM_BAOCAO_SaoChep frm = new frmDM_BAOCAO_SaoChep();
                // Reading tviewMain.SelectedNode with no root selected throws here; the catch
                // below shows the error and returns before any reload.
                frm.ParentBC = tviewMain.SelectedNode.Name;
                frm.TenBieu = tviewChild.SelectedNode.Text;
                frm.MA_BIEU = tviewChild.SelectedNode.Name;


                // Only the "copy and move group" menu item passes itself as sender; the toolbar
                // and tsmSaoChepChild pass a different sender or null, which leaves
                // SaoChepChuyenNhom unset.
                if (sender != null && sender.GetType() == this.tsmSaoChepChuyenNhom.GetType()
                    && ((ToolStripMenuItem)sender).Name == "tsmSaoChepChuyenNhom")
                {
                    frm.SaoChepChuyenNhom = true;
                }
                frm.dtDM_BAOCAO = this.dtable;
                frm.ShowDialog();
                // After the dialog closes, its MA_BIEU property is read as the code of the new
                // copy; empty means nothing was created.
                this._maBieuMoi = frm.MA_BIEU;
                if (_maBieuMoi != null && _maBieuMoi.Trim() != "")
                {
                    //thêm báo cáo mới vào poshtml
                    this.addPosViewByUser(_maBieuMoi, frmParent.m_strUserID);

                    //load lai phan quyen menu lien quan den phan quyen
                    this.getHtQuyenBC();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            iTemp = -1;
            if (tviewChild.SelectedNode != null)
            {
                iTemp = tviewChild.SelectedNode.Index;
            }
            loadTviewChild();

            // The previous index is reused and clamped to the last node, as in btnGroup_Click; an
            // empty right tree leaves nothing selected.
            if (iTemp != -1)
            {
                if (tviewChild.Nodes.Count > 0)
                {
                    if (iTemp < tviewChild.Nodes.Count)
                    {
                        tviewChild.SelectedNode = tviewChild.Nodes[iTemp];
                    }
                    else
                    {
                        tviewChild.SelectedNode = tviewChild.Nodes[tviewChild.Nodes.Count - 1];
                    }
                }
            }

        }
        /// <summary>
        /// Opens the add dialog under the selected or first root, grants view rights for a created
        /// report, rebuilds the right tree and reselects by index.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmDM_BAOCAO_ThemMoi frm = new frmDM_BAOCAO_ThemMoi();
            if (tviewMain.Nodes.Count == 0)
            {
                return;
            }
            else
            {
                if (tviewMain.SelectedNode == null)
                {
                    frm.ParentBC = tviewMain.Nodes[0].Name;
                    frm.PhanHeKT = this.tviewMain.Nodes[0].Name;
                }
                else
                {
                    frm.ParentBC = tviewMain.SelectedNode.Name;
                    frm.PhanHeKT = this.tviewMain.SelectedNode.Name;
                }
            }
            frm.dtDM_BAOCAO = this.dtable;
            frm.ShowDialog();
            // MaBieu read back from the dialog is the new report's code; null or blank means the
            // dialog was closed without adding.
            this._maBieuMoi = frm.MaBieu;


            int iTemp = -1;
            if (tviewChild.SelectedNode != null)
            {
                iTemp = tviewChild.SelectedNode.Index;
            }
            if (_maBieuMoi != null && _maBieuMoi.Trim() != "")
            {
                //thêm báo cáo mới vào poshtml
                this.addPosViewByUser(_maBieuMoi, frmParent.m_strUserID);

                //load lai phan quyen menu lien quan den phan quyen
                this.getHtQuyenBC();
            }
            loadTviewChild();

            // Unlike the copy path, an index past the end of the rebuilt list is not clamped, so
            // no node is selected then.
            if (iTemp != -1 && iTemp < tviewChild.Nodes.Count)
            {
                tviewChild.SelectedNode = tviewChild.Nodes[iTemp];
            }
        }

        //insert mã biểu mới vào table POS_ON_REPORT
        private bool addPosViewByUser(string Mabieu, string UserID)
        {
            // Gives every permission group of the user POS_VIEW 1 for the report: rows for the
            // code in those groups are deleted, then one row is inserted per group. Returns false
            // for blank input, a user with no groups, a failed delete, or an error.
            bool result = false;
            if (Mabieu.Trim() == "" || UserID.Trim() == "")
            {
                return false;
            }
            try
            {
                //Lay ve  posgroup_id cua nhomnguoidung tương ứng
                ArrayList arPosgroup = m_getData.GetColAsArrayList("select \"POSGROUP_ID\" from \"USER_POSGROUP\" where \"USER_ID\" = '" + UserID.Replace("'", "''") + "'");

                // Builds a SQL list from the group IDs: IDs 3 and 7 give "(3,7)". The trailing
                // comma is cut and ")" added.
                string strPos_group = "(";
                for (int i = 0; i < arPosgroup.Count; i++)
                {
                    strPos_group = strPos_group + arPosgroup[i].ToString() + ",";
                }
                if (strPos_group.EndsWith(","))
                {
                    strPos_group = strPos_group.Substring(0, strPos_group.LastIndexOf(",")) + ")";
                }

                //Xoa truoc khi them moi
                if (arPosgroup.Count > 0)
                {
                    // Deleting first means a group that already had a row for this code ends with
                    // one row, not two.
                    string sql1 = "delete from \"POS_ON_REPORT\" where \"MA_BIEU\" = '" + Mabieu.Replace("'", "''") + "'" +
                                  " and \"POSGROUP_ID\" in " + strPos_group;
                    result = m_updateData.UpdateBySql(sql1);
                }

                // Inserts run only if the delete reported success; the value returned is that of
                // the last insert.
                if (result)
                {
                    for (int i = 0; i < arPosgroup.Count; i++)
                    {
                        //Them moi
                        Hashtable htPos = new Hashtable();
                        htPos.Add("MA_BIEU", Mabieu);
                        htPos.Add("POS_VIEW", 1);
                        htPos.Add("POSGROUP_ID", Convert.ToInt32(arPosgroup[i].ToString()));
                        result = m_updateData.Insert("POS_ON_REPORT", htPos);
                    }
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.alert);
                return false;
            }
            return result;
        }
        /// <summary>
        /// Deletes the selected root group, then rebuilds the left tree from dtable and selects the
        /// root one position earlier. It needs a selected root.
        /// </summary>
        private void delNodeOnTreeViewMain()
        {

            // Index 3 becomes 2 after deletion; index 0 stays 0, which is then the next root.
            int iTemp = tviewMain.SelectedNode.Index;
            if (iTemp > 0)
            {
                iTemp = iTemp - 1;
            }
            delNodeOnTreeView(tviewMain);
            this.loadTreeViewMainByDataTable("vi", tviewMain);
            if (tviewMain.Nodes.Count > 0)
            {
                // Selecting this root fires AfterSelect, which rebuilds the right tree for it.
                tviewMain.SelectedNode = tviewMain.Nodes[iTemp];
            }


        }

        /// <summary>
        /// Deletes the selected right node, rebuilds the right tree and reselects: the parent by
        /// key if the node had one, otherwise the top node one place earlier. It needs a selected
        /// node.
        /// </summary>
        private void delNodeOnTreeViewChild()
        {

            // The parent name and the index are taken before deletion, since the node is detached
            // from the tree afterwards.
            TreeNode selectedNode = tviewChild.SelectedNode;
            string parentNode = null;
            if (selectedNode.Parent != null)
            {
                parentNode = selectedNode.Parent.Name;
            }
            delNodeOnTreeView(tviewChild);
            this.loadTviewChild();

            this.ExpandedNode(this.tviewChild);

            if (parentNode != null)
            {
                this.SelectedNode(this.tviewChild, parentNode);
            }
            else
            {
                // The removed node's Index is read after it left the tree, and the earlier
                // position is taken, with index 0 kept at 0.
                int iTemp = selectedNode.Index;
                if (iTemp > 0)
                {
                    iTemp = iTemp - 1;
                }

                if (tviewChild.Nodes.Count > 0)
                {
                    tviewChild.SelectedNode = tviewChild.Nodes[iTemp];
                }
            }
        }

        /// <summary>
        /// Opens the update dialog with the dtable row of the selected node, found by KEY; only the
        /// first matching row is used.
        /// </summary>
        private void openForm(enumAction Action, TreeView tview)
        {
            if (tview.SelectedNode != null)
            {
                string filter = "KEY = '" + replace(tview.SelectedNode.Name) + "'";
                object[] arr = ((DataRow)dtable.Select(filter).GetValue(0)).ItemArray;
                frmDM_BAOCAO_update frm = new frmDM_BAOCAO_update(this, Action, arr);
                frm.ShowDialog();
            }

        }
        /// <summary>
        /// Escapes a value for a quoted filter or SQL literal: each ' becomes '' and each \ becomes
        /// \\. For example O'K\1 becomes O''K\\1. An empty string is returned unchanged.
        /// </summary>
        public string replace(string strInput)
        {
            if (!strInput.Equals(""))
            {
                if (strInput.Contains("'"))
                {
                    strInput = strInput.Replace("'", "''");
                }
                if (strInput.Contains("\\"))
                {
                    strInput = strInput.Replace("\\", "\\\\");
                }
            }
            return strInput;
        }
        /// <summary>
        /// After a yes in the confirmation, deletes the selected node's row and the rows whose
        /// PARENT is its key from DM_BAOCAO, mirrors the removal in dtable and removes the node
        /// from the given tree.
        /// </summary>
        private void delNodeOnTreeView(TreeView tview)
        {
            if (tview.SelectedNode != null)
            {
                if (alert.showDialog("Bạn có chắc chắn muốn xóa không?", alertStyle.yesNo) == DialogResult.Yes)
                {
                    try
                    {
                        string MA_BIEU = replace(tview.SelectedNode.Name);
                        // First step: the rows one level below the node are deleted in the
                        // database and, on success, removed from dtable together with the node's
                        // own row.
                        string strQuery1 = "DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" IN (SELECT \"KEY\" from \"DM_BAOCAO\" WHERE \"PARENT\" = '" + MA_BIEU + "')";
                        if (m_updateData.UpdateBySql(strQuery1))
                        {
                            //xoa tai memory 
                            foreach (DataRow r in dtable.Select("KEY = '" + MA_BIEU + "' OR [PARENT] = '" + MA_BIEU + "'"))
                            {
                                dtable.Rows.Remove(r);
                            }
                        }
                        // Second step: the node's own row is deleted. The tree node is removed
                        // only if this delete succeeds, and it is found again by key at any depth.
                        if (m_updateData.Delete("DM_BAOCAO", "\"KEY\" = '" + MA_BIEU + "'"))
                        {
                            //xoa tai memory 
                            foreach (DataRow r in dtable.Select("KEY = '" + MA_BIEU + "' OR [PARENT] = '" + MA_BIEU + "'"))
                            {
                                dtable.Rows.Remove(r);
                            }
                            ((TreeNode)tview.Nodes.Find(tview.SelectedNode.Name, true).GetValue(0)).Remove();
                        }

                    }
                    catch (Exception ex)
                    {
                        alert.showDialog(ex.Message, alertStyle.alert);
                    }
                }
            }

        }
        /// <summary>
        /// Re-expands every node named in arrnodes that exists in the given tree, searching all
        /// depths; names with no match are skipped and stay in the list.
        /// </summary>
        public void ExpandedNode(TreeView tview)
        {

            try
            {
                // The flag keeps the expand handler from changing arrnodes while the foreach is
                // reading it.
                flagExpand = true;
                TreeNode[] treeNode = null;
                foreach (object strNode in arrnodes)
                {
                    treeNode = tview.Nodes.Find((string)strNode, true);
                    if (treeNode.Length != 0)
                    {
                        ((TreeNode)treeNode.GetValue(0)).Expand();
                    }

                }
                flagExpand = false;
            }
            catch (Exception ex)
            {
                CSupportMethod.msgError(ex.ToString(), "Error");
            }


        }
        /// <summary>
        /// Selects the first node anywhere in the tree whose Name equals NodeName after trimming; a
        /// null or unmatched name leaves the selection unchanged.
        /// </summary>
        public void SelectedNode(TreeView tview, String NodeName)
        {
            // Any expansion caused by the selection is not recorded in arrnodes while the flag is
            // set.
            flagExpand = true;
            if (NodeName != null)
            {
                TreeNode[] nodes = tview.Nodes.Find(NodeName.Trim(), true);
                if (nodes.Length != 0)
                {
                    tview.SelectedNode = ((TreeNode)nodes.GetValue(0));
                }
            }
            flagExpand = false;
        }
        /// <summary>
        /// Replaces dtable with a new table sorted by SORTINDEX ascending, so Select returns rows
        /// in that order and tree positions follow SORTINDEX.
        /// </summary>
        private void SortDataTable()
        {
            DataView dtView = new DataView(dtable);
            // DataView.Sort takes bare column names, so the double quotes kept for SQL are
            // removed.
            dtView.Sort = strOrderBy.Replace("\"", "");
            dtable = dtView.ToTable();
        }

        #endregion
        #region Context Menu Strip Event
        /// <summary>
        /// The context-menu items reuse the toolbar handlers with null arguments, so both paths
        /// behave the same.
        /// </summary>
        private void tsmThemChild_Click(object sender, EventArgs e)
        {
            btnAdd_Click(null, null);
        }
        private void tsmSaoChepChild_Click(object sender, EventArgs e)
        {
            btnCopy_Click(null, null);
        }
        /// <summary>
        /// Passes the menu item itself so btnCopy_Click can tell this copy mode apart from a plain
        /// copy.
        /// </summary>
        private void tsmSaoChepChuyenNhom_Click(object sender, EventArgs e)
        {
            btnCopy_Click(sender, null);
        }
        private void tsmSuaChild_Click(object sender, EventArgs e)
        {
            btnEdit_Click(null, null);
        }
        /// <summary>
        /// Deletes through the right-tree wrapper, which also reselects a neighbour, unlike the
        /// toolbar delete.
        /// </summary>
        private void tsmXoaChild_Click(object sender, EventArgs e)
        {
            delNodeOnTreeViewChild();
        }
        /// <summary>
        /// Opens the move dialog without checking for a selection; the menu's Opening handler
        /// disables this item when nothing is selected.
        /// </summary>
        private void tsmChuyenChild_Click(object sender, EventArgs e)
        {
            frmChuyenBaoCao frm = new frmChuyenBaoCao(this);
            frm.ShowDialog();
        }
        /// <summary>
        /// Opens the update dialog in ThemNhomChinh mode with no row data.
        /// </summary>
        private void tsmThemNhomchinh_Click(object sender, EventArgs e)
        {
            frmDM_BAOCAO_update frm = new frmDM_BAOCAO_update(this, enumAction.ThemNhomChinh);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the group add dialog with dtable, then rebuilds the left tree from dtable and
        /// reselects the previous root.
        /// </summary>
        private void themToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDM_BAOCAO_ThemNhom frm = new frmDM_BAOCAO_ThemNhom();
            frm.dtDM_BAOCAO = this.dtable;
            frm.ShowDialog();
            // The group is found again by its key after the reload, since the new group may sort
            // before it. With no group selected, none is after.
            string selectedNode = this.tviewMain.SelectedNode == null ? "" : this.tviewMain.SelectedNode.Name;
            this.loadTreeViewMainByDataTable(frmParent.m_strLanguage, tviewMain);
            this.tviewMain.SelectedNode = this.tviewMain.Nodes[selectedNode];
        }
        /// <summary>
        /// Opens the update dialog in copy mode for the selected root, using its dtable row.
        /// </summary>
        private void saoChepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openForm(enumAction.SaoChep, tviewMain);
        }

        /// <summary>
        /// Opens the group dialog to rename the selected root, then rebuilds the left tree from
        /// dtable, not from the database, and reselects the same root by key. It needs a selected
        /// root.
        /// </summary>
        private void suaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDM_BAOCAO_ThemNhom frm = new frmDM_BAOCAO_ThemNhom();
            frm.Text = "Sửa tên nhóm (" + tviewMain.SelectedNode.Text + ")";
            frm.MaNhom = tviewMain.SelectedNode.Name;
            frm.dtDM_BAOCAO = this.dtable;
            frm.ShowDialog();
            string selectedNode = this.tviewMain.SelectedNode.Name;
            this.loadTreeViewMainByDataTable(frmParent.m_strLanguage, tviewMain);
            this.tviewMain.SelectedNode = this.tviewMain.Nodes[selectedNode];
        }


        /// <summary>
        /// The Opening handler enables this item only while the right tree is empty.
        /// </summary>
        private void xoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            delNodeOnTreeViewMain();
        }
        #endregion
        #region Drag And Drop
        /// <summary>
        /// Starts a drag of a right-tree node: selects it, draws a bitmap of a folder icon and the
        /// node text, and shows it as the drag image while DoDragDrop runs.
        /// </summary>
        private void tviewChild_ItemDrag(object sender, ItemDragEventArgs e)
        {
            dragNode = (TreeNode)e.Item;
            ((TreeView)sender).SelectedNode = dragNode;

            //Create a bitmap that represents the width and height of the node we are dragging
            imageListDrag.Images.Clear();
            int imageWidth = dragNode.Bounds.Size.Width + ((TreeView)sender).Indent;
            // Both sides are capped at 256 pixels, the largest size an ImageList allows.
            imageWidth = imageWidth < 256 ? imageWidth : 256;
            int imageHeight = dragNode.Bounds.Height;
            imageHeight = imageHeight < 256 ? imageHeight : 256;
            imageListDrag.ImageSize = new Size(imageWidth, imageHeight);
            Bitmap bitmap = new Bitmap(imageWidth, imageHeight);
            Graphics gfx = Graphics.FromImage(bitmap);
            //The root node will contain a folder image to indicate that a folder is being dragged...
            gfx.DrawImage(this.imageListTreeView.Images[0], 0, 0);

            //Now show the user what they are dragging by placing the text of the dragnode
            //on the image next to the folder
            gfx.DrawString(dragNode.Text, ((TreeView)sender).Font, new SolidBrush(((TreeView)sender).ForeColor), (float)((TreeView)sender).Indent, (float)1);
            imageListDrag.Images.Add(bitmap);

            //Get our helper to determine the position of the drag node and
            //Start our DragImage Code.
            Point cp = ((TreeView)sender).PointToClient(Control.MousePosition);
            // The offsets place the drag image so the pointer keeps its position relative to the
            // node text.
            int mouseOffset = cp.X + ((TreeView)sender).Indent - dragNode.Bounds.Left;
            int mouseOffsetHeight = cp.Y - dragNode.Bounds.Top;


            // DoDragDrop blocks until the drop ends, so EndDrag runs afterwards and removes the
            // drag image.
            if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, mouseOffset, mouseOffsetHeight))
            {
                //If our drag started successfully we should also begin our drag and drop
                ((TreeView)sender).DoDragDrop(bitmap, DragDropEffects.Move);
                //When we are done with the drag drop operation we need to make sure
                //we cleanup.
                DragHelper.ImageList_EndDrag();
            }

        }

        /// <summary>
        /// Applies a drop in the right tree. A drop on a folder makes the dragged node its child; a
        /// drop on empty space moves a node that is not at LEVEL 1 to the top of the right tree
        /// under the selected root. Other drops change nothing.
        /// </summary>
        private void tviewChild_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DragHelper.ImageList_DragLeave(((TreeView)sender).Handle);
                // The mouse locations are relative to the screen, so they must be 
                // converted to client coordinates.
                TreeNode targetNode = ((TreeView)sender).GetNodeAt(((TreeView)sender).PointToClient(new Point(e.X, e.Y)));
                bool moveNode = true;
                bool targetNodeIsNodeChild = true;

                // Confirm that the node at the drop location is not 
                // the dragged node and that target node isn't null
                //(for example if you drag outside the control)
                if (targetNode != null)
                {
                    // Only a folder, a row with empty MA_BIEU, can receive a node; a drop on a
                    // report is refused.
                    moveNode = check_MA_BIEU__IS_EMPTY(targetNode.Name);
                    // Nor does a folder inside the dragged node's own subtree: the node would be
                    // put under itself and its PARENT would make a cycle.
                    for (TreeNode tnUp = targetNode.Parent; tnUp != null; tnUp = tnUp.Parent)
                    {
                        if (ReferenceEquals(tnUp, dragNode)) moveNode = false;
                    }
                }
                else
                {
                    // The key is placed in the filter without escaping quotes.
                    string strSQL = "KEY = '{0}'";
                    DataRow[] drs = this.dtable.Select(string.Format(strSQL, dragNode.Name));
                    // A node already at LEVEL 1 is already at the top of the right tree, so
                    // dropping it on empty space is refused.
                    if (drs.Length != 0 && !drs[0]["LEVEL"].ToString().Equals("1"))
                    {
                        targetNode = tviewMain.SelectedNode;
                        targetNodeIsNodeChild = false;
                    }
                    else
                    {
                        moveNode = false;
                    }
                }


                // Dropping a node onto itself is ignored.
                if ((moveNode) && (!ReferenceEquals(dragNode, targetNode)))
                {
                    // If it is a move operation, remove the node from its current 
                    // location and add it to the node at the drop location.
                    if (dragNode.Parent == null)
                    {
                        ((TreeView)sender).Nodes.Remove(dragNode);
                    }
                    else
                    {
                        dragNode.Parent.Nodes.Remove(dragNode);
                    }
                    // Only a drop on a folder re-inserts the node into the tree; a drop on empty
                    // space leaves it removed until loadTviewChild rebuilds the tree below.
                    if (targetNodeIsNodeChild)
                    {
                        int iNewIndex = getIndexChildNode(targetNode, dragNode);
                        targetNode.Nodes.Insert(iNewIndex, dragNode);
                        targetNode.Expand();
                    }
                    // The key and node are kept before dragNode is cleared; the node is still
                    // needed to walk its subtree.
                    string MA_BIEU = dragNode.Name;
                    TreeNode tnDragParent = dragNode;
                    dragNode = null;
                    try
                    {
                        string PARENT = targetNode.Name;
                        // A right-tree node at tree Level L has LEVEL L + 1 in the table, so its
                        // children get L + 2; a left-tree root has Level 0, so a node moved there
                        // gets LEVEL 1. For example, a drop on a top-level folder of the right
                        // tree gives LEVEL 2.
                        int LEVEL = (targetNodeIsNodeChild) ? targetNode.Level + 2 : targetNode.Level + 1;

                        Hashtable htTemp = new Hashtable();
                        htTemp.Add("PARENT", PARENT);
                        htTemp.Add("LEVEL", LEVEL);
                        bool result = m_updateData.Update("DM_BAOCAO", htTemp, "\"KEY\" = '" + MA_BIEU.Replace("'", "''") + "'");
                        Hashtable htTong = new Hashtable();
                        // Each descendant's LEVEL is set to the new LEVEL plus the number
                        // getAllChildNodes stored for it, so the subtree keeps its shape below the
                        // moved node.
                        CSupportMethod.getAllChildNodes(tnDragParent, tnDragParent.Level, ref htTong);
                        IDictionaryEnumerator ide = htTong.GetEnumerator();
                        while (ide.MoveNext())
                        {
                            // These updates run one per descendant, and their results are not
                            // checked.
                            m_updateData.UpdateBySql("UPDATE \"DM_BAOCAO\" set \"LEVEL\" = " + Convert.ToString(LEVEL + Convert.ToInt32(ide.Value.ToString())) + " where \"KEY\" = '" + ide.Key.ToString().Replace("'", "''") + "'");
                        }
                        if (result)
                        {
                            // The same HIDE_DMBC filter as loadTviewMain keeps the rows hidden for
                            // the reporting year out of dtable.
                            string sql = "SELECT \"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"SORTINDEX\", \"TEN_BIEU\", \"PICTURE\", \"NOPROTECT\", \"HIDDEN\", \"MAU_SO\", \"TITLE\", \"PHANHE_KT\", \"LOCTHEO_DKPS\" FROM \"DM_BAOCAO\" WHERE 1=1 and \"KEY\" not in (select \"KEY\" from \"HIDE_DMBC\" where \"NAM\"=" + WELTADOR.ConvertIFS.ToInt32(IFS2008_Controls.frmParent.m_strNamBC) + ") order by \"SORTINDEX\"";
                            // dtable is re-read so later rebuilds see the new PARENT and LEVEL
                            // values.
                            dtable = m_getData.GetDataTableBySql(sql).Copy();
                            if (!targetNodeIsNodeChild)
                            {
                                // Only the empty-space case rebuilds the right tree, because in
                                // that case the node was removed and not inserted anywhere.
                                loadTviewChild();
                            }
                        }
                        else
                        {
                            CSupportMethod.msgError("Có lỗi xảy ra, không thể chuyển nhóm báo cáo", "Error");
                        }
                    }
                    catch (Exception ex)
                    {
                        alert.showDialog(ex.ToString(), alertStyle.alert);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Gives the position at which childNode should be inserted among parentNode's current
        /// children, ordered by SORTINDEX from dtable. With no children it returns 0.
        /// </summary>
        private int getIndexChildNode(TreeNode parentNode, TreeNode childNode)
        {
            int result = 0;
            if (parentNode.Nodes.Count > 0)
            {
                // Each key must have a row in dtable; the SORTINDEX is ItemArray index 4.
                int SORTINDEX_Child = Convert.ToInt32(((DataRow)dtable.Select("KEY = '" + childNode.Name + "'").GetValue(0)).ItemArray.GetValue(4).ToString());
                ArrayList list = new ArrayList();
                list.Add(SORTINDEX_Child);
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    object[] arrObj = ((DataRow)dtable.Select("KEY = '" + parentNode.Nodes[i].Name + "'").GetValue(0)).ItemArray;
                    list.Add(Convert.ToInt32(arrObj.GetValue(4).ToString()));
                }
                // For example siblings 10 and 30 plus the child's 20 sort to 10, 20, 30, giving
                // position 1.
                list.Sort();
                for (int i = 0; i < list.Count; i++)
                {
                    // On equal SORTINDEX values the first match wins, so the moved node goes
                    // before an equal sibling.
                    if (Convert.ToInt32(list[i].ToString()) == SORTINDEX_Child)
                    {
                        result = i;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Shows the drag image over the tree as the drag enters it.
        /// </summary>
        private void tviewChild_DragEnter(object sender, DragEventArgs e)
        {
            DragHelper.ImageList_DragEnter(((TreeView)sender).Handle, e.X - ((TreeView)sender).Left, e.Y - ((TreeView)sender).Top);
        }

        private void tviewChild_DragLeave(object sender, EventArgs e)
        {
            DragHelper.ImageList_DragLeave(((TreeView)sender).Handle);
        }

        /// <summary>
        /// Moves the drag image with the pointer and highlights the node under it as the expected
        /// drop target.
        /// </summary>
        private void tviewChild_DragOver(object sender, DragEventArgs e)
        {
            int PanleftWidth = tviewMain.Width;
            int upHeight = ifS2008_SplitContainer1.Location.Y;
            Point formP = this.PointToClient(new Point(e.X, e.Y));
            // The screen point is turned into form coordinates, then shifted by the tree's offset,
            // the left pane width and the split container's top, so the image follows the pointer
            // inside the right pane.
            DragHelper.ImageList_DragMove(formP.X - ((TreeView)sender).Left - PanleftWidth, formP.Y - ((TreeView)sender).Top - upHeight);

            // The mouse locations are relative to the screen, so they must be 
            // converted to client coordinates.
            TreeNode targetNode = ((TreeView)sender).GetNodeAt(((TreeView)sender).PointToClient(new Point(e.X, e.Y)));

            // Set the drag-and-drop effect to move, overriding the default 
            //which is move and copy.
            e.Effect = DragDropEffects.Move;

            // Select the node under the mouse pointer to indicate the 
            //expected drag-and-drop destination.
            if (!ReferenceEquals(tempDropNode, targetNode))
            {
                // The drag image is hidden while the selection repaints the tree and shown again
                // afterwards, and this happens only when the target changes.
                DragHelper.ImageList_DragShowNolock(false);
                ((TreeView)sender).SelectedNode = targetNode;
                DragHelper.ImageList_DragShowNolock(true);
                tempDropNode = targetNode;
            }

        }
        /// <summary>
        /// For a move, the standard drag cursors are replaced by the tree's default arrow; other
        /// effects keep the standard cursors.
        /// </summary>
        private void tviewChild_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {

            // Use the default cursor if the drag-and-drop effect is move.
            if (e.Effect == DragDropEffects.Move)
            {
                e.UseDefaultCursors = false;
                ((TreeView)sender).Cursor = Cursors.Default;
            }
            else
            {
                e.UseDefaultCursors = true;
            }

        }
        /// <summary>
        /// Writes the two date boxes to NGAY_DAU and NGAY_CUOI of the selected right node's row. It
        /// needs a selected node.
        /// </summary>
        private void SaveData()
        {
            string sKey = this.tviewChild.SelectedNode.Name;

            Hashtable htTemp = new Hashtable();
            try
            {
                // The part before the first '/' is the day; when it is blank the box counts as
                // empty. For example "25/04/2009" gives "25", so the box's date is written.
                string strNgayDau = this.dtDM_BACAO__NGAY_DAU.Text.ToString().Split('/')[0];
                string strNgayCuoi = this.dtDM_BACAO__NGAY_CUOI.Text.ToString().Split('/')[0];
                if (strNgayDau.Trim().Length != 0)
                {
                    htTemp.Add("NGAY_DAU", dtDM_BACAO__NGAY_DAU.Date_DatabaseType);
                }
                else
                    htTemp.Add("NGAY_DAU", NpgsqlTypes.NpgsqlDbType.Date); //luu null
                if (strNgayCuoi.Trim().Length != 0)
                {
                    htTemp.Add("NGAY_CUOI", dtDM_BACAO__NGAY_CUOI.Date_DatabaseType);
                }
                else
                    htTemp.Add("NGAY_CUOI", NpgsqlTypes.NpgsqlDbType.Date); //luu null

                // The key is escaped with CSupportMethod.replace before it goes into the WHERE
                // text; errors go to WELTADOR.ExceptionHandler.
                m_updateData.Update("DM_BAOCAO", htTemp, " \"KEY\" = '" + CSupportMethod.replace(sKey) + "' ");

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }
        #endregion

        /// <summary>
        /// Sets the right-tree menu items before it opens. With no selection, every item that needs
        /// a node is disabled; otherwise the node's kind decides.
        /// </summary>
        private void ctmTreeViewChild_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tviewChild.SelectedNode == null)
            {
                this.ctmTreeViewChild.Items["tsmSuaChild"].Enabled = false;
                this.ctmTreeViewChild.Items["tsmSaoChepChild"].Enabled = false;
                this.ctmTreeViewChild.Items["tsmXoaChild"].Enabled = false;
                this.ctmTreeViewChild.Items["tsmChuyenChild"].Enabled = false;
                this.ctmTreeViewChild.Items["miViewReport"].Enabled = false;
                this.tsmSaoChepChuyenNhom.Enabled = false;
            }
            else
            {
                this.ctmTreeViewChild.Items["tsmSuaChild"].Enabled = true;
                this.ctmTreeViewChild.Items["tsmSaoChepChild"].Enabled = true;
                this.ctmTreeViewChild.Items["tsmXoaChild"].Enabled = true;
                this.ctmTreeViewChild.Items["tsmChuyenChild"].Enabled = true;
                this.ctmTreeViewChild.Items["miViewReport"].Enabled = true;
                this.tsmSaoChepChuyenNhom.Enabled = true;

                // Protected nodes (Security icon) and nodes with children cannot be deleted, the
                // same rule changeState applies to the toolbar.
                if (tviewChild.SelectedNode.ImageKey == "Security.ico" || tviewChild.SelectedNode.Nodes.Count > 0)
                {
                    this.ctmTreeViewChild.Items["tsmXoaChild"].Enabled = false;
                }
                else
                {
                    this.ctmTreeViewChild.Items["tsmXoaChild"].Enabled = true;
                }
                // Folders (Danhmuc icon) and nodes with children cannot be copied or opened as
                // reports.
                if (tviewChild.SelectedNode.ImageKey == "Danhmuc.ico" || tviewChild.SelectedNode.Nodes.Count > 0)
                {
                    tsmSaoChepChild.Enabled = false;
                    tsmSaoChepChuyenNhom.Enabled = false;
                    miViewReport.Enabled = false;
                }
                else
                {
                    tsmSaoChepChild.Enabled = true;
                    tsmSaoChepChuyenNhom.Enabled = true;
                    miViewReport.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A root group can be deleted from its menu only when its right tree is empty.
        /// </summary>
        private void ctmTreeViewMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.tviewChild.Nodes.Count == 0)
            {
                this.ctmTreeViewMain.Items["tsmXoaMain"].Enabled = true;
            }
            else
            {
                this.ctmTreeViewMain.Items["tsmXoaMain"].Enabled = false;
            }
        }

        /// <summary>
        /// A double-click opens the report with the same checks as the toolbar view button.
        /// </summary>
        private void tviewChild_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btnSearch_Click(null, null);
        }
    }
}
