namespace DynamicReport
{
    partial class frmDM_BAOCAO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDM_BAOCAO));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node0");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node2");
            this.panTop = new IFS2008_Controls.IFS2008_Panel();
            this.toolbar = new IFS2008_Controls.IFS2008_ToolStrip_Standard();
            this.ifS2008_SplitContainer1 = new IFS2008_Controls.IFS2008_SplitContainer();
            this.tviewMain = new IFS2008_Controls.IFS2008_TreeView();
            this.ctmTreeViewMain = new IFS2008_Controls.IFS2008_ContextMenuStrip();
            this.tsmThemMain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaoChepMain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSuaMain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmXoaMain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmThemNhomchinh = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.tviewChild = new IFS2008_Controls.IFS2008_TreeView();
            this.ctmTreeViewChild = new IFS2008_Controls.IFS2008_ContextMenuStrip();
            this.miViewReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmThemChild = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaoChepChild = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSuaChild = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmXoaChild = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmChuyenChild = new System.Windows.Forms.ToolStripMenuItem();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Panel1 = new IFS2008_Controls.IFS2008_Panel();
            this.chkShowFormLocCTU = new IFS2008_Controls.IFS2008_CheckBox();
            this.dtDM_BACAO__NGAY_CUOI = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.lblDM_BACAO__NGAY_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.dtDM_BACAO__NGAY_DAU = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.lblDM_BACAO__NGAY_DAU = new IFS2008_Controls.IFS2008_Label();
            this.cbbDM_BACAO__CHOICE1 = new IFS2008_Controls.IFS2008_ComboBox();
            this.lblDM__BAOCAO_CHOICE1 = new IFS2008_Controls.IFS2008_Label();
            this.tsmSaoChepChuyenNhom = new System.Windows.Forms.ToolStripMenuItem();
            this.panTop.SuspendLayout();
            this.ifS2008_SplitContainer1.Panel1.SuspendLayout();
            this.ifS2008_SplitContainer1.Panel2.SuspendLayout();
            this.ifS2008_SplitContainer1.SuspendLayout();
            this.ctmTreeViewMain.SuspendLayout();
            this.ctmTreeViewChild.SuspendLayout();
            this.ifS2008_Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.panTop.Controls.Add(this.toolbar);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(787, 35);
            this.panTop.TabIndex = 1;
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbar.htQuyen = ((System.Collections.Hashtable)(resources.GetObject("toolbar.htQuyen")));
            this.toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.sepaAddVisible = true;
            this.toolbar.sepaCancelVisible = true;
            this.toolbar.sepaCopylVisible = true;
            this.toolbar.sepaDelVisible = true;
            this.toolbar.sepaEditVisible = true;
            this.toolbar.sepaSaveVisible = true;
            this.toolbar.Size = new System.Drawing.Size(787, 36);
            this.toolbar.TabIndex = 95;
            this.toolbar.Text = "ifS2008_ToolStrip_Standard1";
            this.toolbar.tsbAddEnable = true;
            this.toolbar.tsbAddImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbAddImage")));
            this.toolbar.tsbAddText = "&Thêm mới";
            this.toolbar.tsbAddVisible = true;
            this.toolbar.tsbAddWidth = 70;
            this.toolbar.tsbCancelEnable = false;
            this.toolbar.tsbCancelImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbCancelImage")));
            this.toolbar.tsbCancelText = "&Khôi phục";
            this.toolbar.tsbCancelVisible = true;
            this.toolbar.tsbCancelWidth = 70;
            this.toolbar.tsbCopyEnable = true;
            this.toolbar.tsbCopyImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbCopyImage")));
            this.toolbar.tsbCopyText = "S&ao chép";
            this.toolbar.tsbCopyVisible = true;
            this.toolbar.tsbCopyWidth = 70;
            this.toolbar.tsbDelEnable = true;
            this.toolbar.tsbDelImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbDelImage")));
            this.toolbar.tsbDelText = "&Xóa";
            this.toolbar.tsbDelVisible = true;
            this.toolbar.tsbDelWidth = 70;
            this.toolbar.tsbEditEnable = true;
            this.toolbar.tsbEditImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbEditImage")));
            this.toolbar.tsbEditText = "&Sửa";
            this.toolbar.tsbEditVisible = true;
            this.toolbar.tsbEditWidth = 70;
            this.toolbar.tsbExitEnable = true;
            this.toolbar.tsbExitImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbExitImage")));
            this.toolbar.tsbExitText = "T&hoát";
            this.toolbar.tsbExitWidth = 70;
            this.toolbar.tsbPrintEnable = true;
            this.toolbar.tsbPrintImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbPrintImage")));
            this.toolbar.tsbPrintText = "&In";
            this.toolbar.tsbPrintWidth = 70;
            this.toolbar.tsbRefreshEnable = true;
            this.toolbar.tsbRefreshImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbRefreshImage")));
            this.toolbar.tsbRefreshText = "Là&m mới";
            this.toolbar.tsbRefreshWidth = 70;
            this.toolbar.tsbSaveEnable = false;
            this.toolbar.tsbSaveImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbSaveImage")));
            this.toolbar.tsbSaveText = "&Lưu";
            this.toolbar.tsbSaveVisible = true;
            this.toolbar.tsbSaveWidth = 70;
            this.toolbar.tsbSearchEnable = true;
            this.toolbar.tsbSearchImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbSearchImage")));
            this.toolbar.tsbSearchText = "Tìm &kiếm";
            this.toolbar.tsbSearchWidth = 70;
            this.toolbar.tbbtnRefresh_Click += new System.EventHandler(this.toolbar_tbbtnRefresh_Click);
            // 
            // ifS2008_SplitContainer1
            // 
            this.ifS2008_SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ifS2008_SplitContainer1.Location = new System.Drawing.Point(0, 35);
            this.ifS2008_SplitContainer1.Name = "ifS2008_SplitContainer1";
            // 
            // ifS2008_SplitContainer1.Panel1
            // 
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.tviewMain);
            // 
            // ifS2008_SplitContainer1.Panel2
            // 
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.tviewChild);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.ifS2008_Label1);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.ifS2008_Panel1);
            this.ifS2008_SplitContainer1.Size = new System.Drawing.Size(787, 404);
            this.ifS2008_SplitContainer1.SplitterDistance = 179;
            this.ifS2008_SplitContainer1.SplitterWidth = 2;
            this.ifS2008_SplitContainer1.TabIndex = 2;
            // 
            // tviewMain
            // 
            this.tviewMain.ContextMenuStrip = this.ctmTreeViewMain;
            this.tviewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tviewMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tviewMain.ForeColor = System.Drawing.Color.DarkBlue;
            this.tviewMain.HideSelection = false;
            this.tviewMain.ImageIndex = 0;
            this.tviewMain.ImageList = this.imageListTreeView;
            this.tviewMain.Location = new System.Drawing.Point(0, 0);
            this.tviewMain.Name = "tviewMain";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Node0";
            treeNode2.Name = "Node1";
            treeNode2.Text = "Node1";
            treeNode3.Name = "Node2";
            treeNode3.Text = "Node2";
            this.tviewMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.tviewMain.SelectedImageIndex = 1;
            this.tviewMain.ShowLines = false;
            this.tviewMain.ShowRootLines = false;
            this.tviewMain.Size = new System.Drawing.Size(179, 404);
            this.tviewMain.TabIndex = 49;
            this.tviewMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tviewMain_AfterSelect);
            // 
            // ctmTreeViewMain
            // 
            this.ctmTreeViewMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmThemMain,
            this.tsmSaoChepMain,
            this.tsmSuaMain,
            this.tsmXoaMain,
            this.tsmThemNhomchinh});
            this.ctmTreeViewMain.Name = "ctmTreeView";
            this.ctmTreeViewMain.Size = new System.Drawing.Size(188, 114);
            this.ctmTreeViewMain.Opening += new System.ComponentModel.CancelEventHandler(this.ctmTreeViewMain_Opening);
            // 
            // tsmThemMain
            // 
            this.tsmThemMain.Image = global::DynamicReport.Properties.Resources.Add;
            this.tsmThemMain.Name = "tsmThemMain";
            this.tsmThemMain.Size = new System.Drawing.Size(187, 22);
            this.tsmThemMain.Text = "Thêm mới";
            this.tsmThemMain.Click += new System.EventHandler(this.themToolStripMenuItem_Click);
            // 
            // tsmSaoChepMain
            // 
            this.tsmSaoChepMain.Image = global::DynamicReport.Properties.Resources.backup;
            this.tsmSaoChepMain.Name = "tsmSaoChepMain";
            this.tsmSaoChepMain.Size = new System.Drawing.Size(187, 22);
            this.tsmSaoChepMain.Text = "Sao chép";
            this.tsmSaoChepMain.Visible = false;
            this.tsmSaoChepMain.Click += new System.EventHandler(this.saoChepToolStripMenuItem_Click);
            // 
            // tsmSuaMain
            // 
            this.tsmSuaMain.Image = global::DynamicReport.Properties.Resources.edit2;
            this.tsmSuaMain.Name = "tsmSuaMain";
            this.tsmSuaMain.Size = new System.Drawing.Size(187, 22);
            this.tsmSuaMain.Text = "Sửa";
            this.tsmSuaMain.Click += new System.EventHandler(this.suaToolStripMenuItem_Click);
            // 
            // tsmXoaMain
            // 
            this.tsmXoaMain.Image = global::DynamicReport.Properties.Resources.xoa1;
            this.tsmXoaMain.Name = "tsmXoaMain";
            this.tsmXoaMain.Size = new System.Drawing.Size(187, 22);
            this.tsmXoaMain.Text = "Xóa";
            this.tsmXoaMain.Click += new System.EventHandler(this.xoaToolStripMenuItem_Click);
            // 
            // tsmThemNhomchinh
            // 
            this.tsmThemNhomchinh.Image = global::DynamicReport.Properties.Resources.button_forward;
            this.tsmThemNhomchinh.Name = "tsmThemNhomchinh";
            this.tsmThemNhomchinh.Size = new System.Drawing.Size(187, 22);
            this.tsmThemNhomchinh.Text = "Thêm mới nhóm chính";
            this.tsmThemNhomchinh.Visible = false;
            this.tsmThemNhomchinh.Click += new System.EventHandler(this.tsmThemNhomchinh_Click);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.Images.AddRange(new System.Drawing.Image[] { global::DynamicReport.Properties.Resources.Folder2, global::DynamicReport.Properties.Resources._checked, global::DynamicReport.Properties.Resources.hoso, global::DynamicReport.Properties.Resources.header, global::DynamicReport.Properties.Resources.Security, global::DynamicReport.Properties.Resources.HoadonNhap, global::DynamicReport.Properties.Resources.Danhmuc });
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "Folder2.ico");
            this.imageListTreeView.Images.SetKeyName(1, "checked.ico");
            this.imageListTreeView.Images.SetKeyName(2, "hoso.gif");
            this.imageListTreeView.Images.SetKeyName(3, "header.ico");
            this.imageListTreeView.Images.SetKeyName(4, "Security.ico");
            this.imageListTreeView.Images.SetKeyName(5, "HoadonNhap.ico");
            this.imageListTreeView.Images.SetKeyName(6, "Danhmuc.ico");
            // 
            // tviewChild
            // 
            this.tviewChild.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tviewChild.ContextMenuStrip = this.ctmTreeViewChild;
            this.tviewChild.HideSelection = false;
            this.tviewChild.ImageIndex = 0;
            this.tviewChild.ImageList = this.imageListTreeView;
            this.tviewChild.Location = new System.Drawing.Point(-1, 0);
            this.tviewChild.Name = "tviewChild";
            this.tviewChild.SelectedImageIndex = 1;
            this.tviewChild.ShowLines = false;
            this.tviewChild.Size = new System.Drawing.Size(392, 377);
            this.tviewChild.TabIndex = 50;
            this.tviewChild.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tviewChild_MouseDoubleClick);
            this.tviewChild.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tviewChild_AfterCollapse);
            this.tviewChild.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tviewChild_AfterExpand);
            // 
            // ctmTreeViewChild
            // 
            this.ctmTreeViewChild.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewReport,
            this.toolStripSeparator1,
            this.tsmThemChild,
            this.tsmSaoChepChild,
            this.tsmSaoChepChuyenNhom,
            this.tsmSuaChild,
            this.tsmXoaChild,
            this.toolStripSeparator2,
            this.tsmChuyenChild});
            this.ctmTreeViewChild.Name = "ctmTreeView";
            this.ctmTreeViewChild.Size = new System.Drawing.Size(197, 192);
            this.ctmTreeViewChild.Opening += new System.ComponentModel.CancelEventHandler(this.ctmTreeViewChild_Opening);
            // 
            // miViewReport
            // 
            this.miViewReport.Image = global::DynamicReport.Properties.Resources.header;
            this.miViewReport.Name = "miViewReport";
            this.miViewReport.Size = new System.Drawing.Size(196, 22);
            this.miViewReport.Text = "Thiết lập báo cáo";
            this.miViewReport.Click += new System.EventHandler(this.miViewReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmThemChild
            // 
            this.tsmThemChild.Image = global::DynamicReport.Properties.Resources.Add;
            this.tsmThemChild.Name = "tsmThemChild";
            this.tsmThemChild.Size = new System.Drawing.Size(196, 22);
            this.tsmThemChild.Text = "Thêm mới";
            this.tsmThemChild.Click += new System.EventHandler(this.tsmThemChild_Click);
            // 
            // tsmSaoChepChild
            // 
            this.tsmSaoChepChild.Image = global::DynamicReport.Properties.Resources.backup;
            this.tsmSaoChepChild.Name = "tsmSaoChepChild";
            this.tsmSaoChepChild.Size = new System.Drawing.Size(196, 22);
            this.tsmSaoChepChild.Text = "Sao chép";
            this.tsmSaoChepChild.Click += new System.EventHandler(this.tsmSaoChepChild_Click);
            // 
            // tsmSuaChild
            // 
            this.tsmSuaChild.Image = global::DynamicReport.Properties.Resources.edit2;
            this.tsmSuaChild.Name = "tsmSuaChild";
            this.tsmSuaChild.Size = new System.Drawing.Size(196, 22);
            this.tsmSuaChild.Text = "Sửa";
            this.tsmSuaChild.Click += new System.EventHandler(this.tsmSuaChild_Click);
            // 
            // tsmXoaChild
            // 
            this.tsmXoaChild.Image = global::DynamicReport.Properties.Resources.xoa1;
            this.tsmXoaChild.Name = "tsmXoaChild";
            this.tsmXoaChild.Size = new System.Drawing.Size(196, 22);
            this.tsmXoaChild.Text = "Xóa";
            this.tsmXoaChild.Click += new System.EventHandler(this.tsmXoaChild_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // tsmChuyenChild
            // 
            this.tsmChuyenChild.Image = global::DynamicReport.Properties.Resources.moveto;
            this.tsmChuyenChild.Name = "tsmChuyenChild";
            this.tsmChuyenChild.Size = new System.Drawing.Size(196, 22);
            this.tsmChuyenChild.Text = "Chuyển nhóm";
            this.tsmChuyenChild.Click += new System.EventHandler(this.tsmChuyenChild_Click);
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ifS2008_Label1.Location = new System.Drawing.Point(3, 384);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(50, 13);
            this.ifS2008_Label1.TabIndex = 1;
            this.ifS2008_Label1.Text = "Ghi chú :";
            // 
            // ifS2008_Panel1
            // 
            this.ifS2008_Panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ifS2008_Panel1.Controls.Add(this.chkShowFormLocCTU);
            this.ifS2008_Panel1.Controls.Add(this.dtDM_BACAO__NGAY_CUOI);
            this.ifS2008_Panel1.Controls.Add(this.lblDM_BACAO__NGAY_CUOI);
            this.ifS2008_Panel1.Controls.Add(this.dtDM_BACAO__NGAY_DAU);
            this.ifS2008_Panel1.Controls.Add(this.lblDM_BACAO__NGAY_DAU);
            this.ifS2008_Panel1.Controls.Add(this.cbbDM_BACAO__CHOICE1);
            this.ifS2008_Panel1.Controls.Add(this.lblDM__BAOCAO_CHOICE1);
            this.ifS2008_Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ifS2008_Panel1.Location = new System.Drawing.Point(393, 0);
            this.ifS2008_Panel1.Name = "ifS2008_Panel1";
            this.ifS2008_Panel1.Size = new System.Drawing.Size(213, 404);
            this.ifS2008_Panel1.TabIndex = 0;
            // 
            // chkShowFormLocCTU
            // 
            this.chkShowFormLocCTU.AutoSize = true;
            this.chkShowFormLocCTU.keyPressActive = true;
            this.chkShowFormLocCTU.Location = new System.Drawing.Point(10, 105);
            this.chkShowFormLocCTU.Name = "chkShowFormLocCTU";
            this.chkShowFormLocCTU.Size = new System.Drawing.Size(147, 17);
            this.chkShowFormLocCTU.TabIndex = 10;
            this.chkShowFormLocCTU.Text = "Hiển thị form lọc chứng từ";
            this.chkShowFormLocCTU.UseVisualStyleBackColor = true;
            // 
            // dtDM_BACAO__NGAY_CUOI
            // 
            this.dtDM_BACAO__NGAY_CUOI.AllowNull = true;
            this.dtDM_BACAO__NGAY_CUOI.AllowNoValidate = true;
            this.dtDM_BACAO__NGAY_CUOI.Date_DatabaseType = new System.DateTime(2009, 4, 25, 0, 0, 0, 0);
            this.dtDM_BACAO__NGAY_CUOI.displayDateDefault = true;
            this.dtDM_BACAO__NGAY_CUOI.isValidate = true;
            this.dtDM_BACAO__NGAY_CUOI.keyPressActive = true;
            this.dtDM_BACAO__NGAY_CUOI.Language = "vi";
            this.dtDM_BACAO__NGAY_CUOI.Location = new System.Drawing.Point(74, 64);
            this.dtDM_BACAO__NGAY_CUOI.Mask = "00/00/0000";
            this.dtDM_BACAO__NGAY_CUOI.Name = "dtDM_BACAO__NGAY_CUOI";
            this.dtDM_BACAO__NGAY_CUOI.setCheckYearNow = false;
            this.dtDM_BACAO__NGAY_CUOI.setCheckYearNowEqual = false;
            this.dtDM_BACAO__NGAY_CUOI.Size = new System.Drawing.Size(71, 20);
            this.dtDM_BACAO__NGAY_CUOI.TabIndex = 9;
            this.dtDM_BACAO__NGAY_CUOI.Text = "25042009";
            this.dtDM_BACAO__NGAY_CUOI.Text_DateDatabaseType = "2009/04/25";
            this.dtDM_BACAO__NGAY_CUOI.ValidatingType = typeof(System.DateTime);
            this.dtDM_BACAO__NGAY_CUOI.Year = 2009;
            // 
            // lblDM_BACAO__NGAY_CUOI
            // 
            this.lblDM_BACAO__NGAY_CUOI.app1 = null;
            this.lblDM_BACAO__NGAY_CUOI.AutoSize = true;
            this.lblDM_BACAO__NGAY_CUOI.currHeight = 0;
            this.lblDM_BACAO__NGAY_CUOI.currWidth = 0;
            this.lblDM_BACAO__NGAY_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDM_BACAO__NGAY_CUOI.Location = new System.Drawing.Point(7, 67);
            this.lblDM_BACAO__NGAY_CUOI.Name = "lblDM_BACAO__NGAY_CUOI";
            this.lblDM_BACAO__NGAY_CUOI.NewFont = null;
            this.lblDM_BACAO__NGAY_CUOI.NewSize = 0F;
            this.lblDM_BACAO__NGAY_CUOI.Size = new System.Drawing.Size(53, 13);
            this.lblDM_BACAO__NGAY_CUOI.TabIndex = 8;
            this.lblDM_BACAO__NGAY_CUOI.Text = "Đến ngày";
            // 
            // dtDM_BACAO__NGAY_DAU
            // 
            this.dtDM_BACAO__NGAY_DAU.AllowNull = true;
            this.dtDM_BACAO__NGAY_DAU.AllowNoValidate = true;
            this.dtDM_BACAO__NGAY_DAU.Date_DatabaseType = new System.DateTime(2009, 4, 25, 0, 0, 0, 0);
            this.dtDM_BACAO__NGAY_DAU.displayDateDefault = true;
            this.dtDM_BACAO__NGAY_DAU.isValidate = true;
            this.dtDM_BACAO__NGAY_DAU.keyPressActive = true;
            this.dtDM_BACAO__NGAY_DAU.Language = "vi";
            this.dtDM_BACAO__NGAY_DAU.Location = new System.Drawing.Point(74, 38);
            this.dtDM_BACAO__NGAY_DAU.Mask = "00/00/0000";
            this.dtDM_BACAO__NGAY_DAU.Name = "dtDM_BACAO__NGAY_DAU";
            this.dtDM_BACAO__NGAY_DAU.setCheckYearNow = false;
            this.dtDM_BACAO__NGAY_DAU.setCheckYearNowEqual = false;
            this.dtDM_BACAO__NGAY_DAU.Size = new System.Drawing.Size(75, 20);
            this.dtDM_BACAO__NGAY_DAU.TabIndex = 7;
            this.dtDM_BACAO__NGAY_DAU.Text = "25042009";
            this.dtDM_BACAO__NGAY_DAU.Text_DateDatabaseType = "2009/04/25";
            this.dtDM_BACAO__NGAY_DAU.ValidatingType = typeof(System.DateTime);
            this.dtDM_BACAO__NGAY_DAU.Year = 2009;
            // 
            // lblDM_BACAO__NGAY_DAU
            // 
            this.lblDM_BACAO__NGAY_DAU.app1 = null;
            this.lblDM_BACAO__NGAY_DAU.AutoSize = true;
            this.lblDM_BACAO__NGAY_DAU.currHeight = 0;
            this.lblDM_BACAO__NGAY_DAU.currWidth = 0;
            this.lblDM_BACAO__NGAY_DAU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDM_BACAO__NGAY_DAU.Location = new System.Drawing.Point(7, 41);
            this.lblDM_BACAO__NGAY_DAU.Name = "lblDM_BACAO__NGAY_DAU";
            this.lblDM_BACAO__NGAY_DAU.NewFont = null;
            this.lblDM_BACAO__NGAY_DAU.NewSize = 0F;
            this.lblDM_BACAO__NGAY_DAU.Size = new System.Drawing.Size(46, 13);
            this.lblDM_BACAO__NGAY_DAU.TabIndex = 6;
            this.lblDM_BACAO__NGAY_DAU.Text = "Từ ngày";
            // 
            // cbbDM_BACAO__CHOICE1
            // 
            this.cbbDM_BACAO__CHOICE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE1.FormattingEnabled = true;
            this.cbbDM_BACAO__CHOICE1.keyPressActive = true;
            this.cbbDM_BACAO__CHOICE1.Location = new System.Drawing.Point(74, 11);
            this.cbbDM_BACAO__CHOICE1.Name = "cbbDM_BACAO__CHOICE1";
            this.cbbDM_BACAO__CHOICE1.Size = new System.Drawing.Size(121, 21);
            this.cbbDM_BACAO__CHOICE1.Sorted = true;
            this.cbbDM_BACAO__CHOICE1.TabIndex = 5;
            this.cbbDM_BACAO__CHOICE1.SelectedIndexChanged += new System.EventHandler(this.cbbDM_BACAO__CHOICE1_SelectedIndexChanged);
            // 
            // lblDM__BAOCAO_CHOICE1
            // 
            this.lblDM__BAOCAO_CHOICE1.app1 = null;
            this.lblDM__BAOCAO_CHOICE1.AutoSize = true;
            this.lblDM__BAOCAO_CHOICE1.currHeight = 0;
            this.lblDM__BAOCAO_CHOICE1.currWidth = 0;
            this.lblDM__BAOCAO_CHOICE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDM__BAOCAO_CHOICE1.Location = new System.Drawing.Point(7, 14);
            this.lblDM__BAOCAO_CHOICE1.Name = "lblDM__BAOCAO_CHOICE1";
            this.lblDM__BAOCAO_CHOICE1.NewFont = null;
            this.lblDM__BAOCAO_CHOICE1.NewSize = 0F;
            this.lblDM__BAOCAO_CHOICE1.Size = new System.Drawing.Size(61, 13);
            this.lblDM__BAOCAO_CHOICE1.TabIndex = 4;
            this.lblDM__BAOCAO_CHOICE1.Text = "Kỳ báo cáo";
            // 
            // tsmSaoChepChuyenNhom
            // 
            this.tsmSaoChepChuyenNhom.Image = global::DynamicReport.Properties.Resources.backup;
            this.tsmSaoChepChuyenNhom.Name = "tsmSaoChepChuyenNhom";
            this.tsmSaoChepChuyenNhom.Size = new System.Drawing.Size(196, 22);
            this.tsmSaoChepChuyenNhom.Text = "Sao chép chuyển nhóm";
            this.tsmSaoChepChuyenNhom.Click += new System.EventHandler(this.tsmSaoChepChuyenNhom_Click);
            // 
            // frmDM_BAOCAO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(787, 439);
            this.Controls.Add(this.ifS2008_SplitContainer1);
            this.Controls.Add(this.panTop);
            this.Name = "frmDM_BAOCAO";
            this.Text = "Danh mục báo cáo";
            this.Load += new System.EventHandler(this.frmDM_BAOCAO_Load);
            this.panTop.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel1.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel2.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel2.PerformLayout();
            this.ifS2008_SplitContainer1.ResumeLayout(false);
            this.ctmTreeViewMain.ResumeLayout(false);
            this.ctmTreeViewChild.ResumeLayout(false);
            this.ifS2008_Panel1.ResumeLayout(false);
            this.ifS2008_Panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IFS2008_Controls.IFS2008_Panel panTop;
        private IFS2008_Controls.IFS2008_SplitContainer ifS2008_SplitContainer1;
        private System.Windows.Forms.ImageList imageListTreeView;
        private IFS2008_Controls.IFS2008_Panel ifS2008_Panel1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        public IFS2008_Controls.IFS2008_TreeView tviewChild;
        public IFS2008_Controls.IFS2008_TreeView tviewMain;
        private IFS2008_Controls.IFS2008_ContextMenuStrip ctmTreeViewMain;
        private System.Windows.Forms.ToolStripMenuItem tsmThemMain;
        private System.Windows.Forms.ToolStripMenuItem tsmSaoChepMain;
        private System.Windows.Forms.ToolStripMenuItem tsmSuaMain;
        private System.Windows.Forms.ToolStripMenuItem tsmXoaMain;
        private IFS2008_Controls.IFS2008_ContextMenuStrip ctmTreeViewChild;
        private System.Windows.Forms.ToolStripMenuItem tsmThemChild;
        private System.Windows.Forms.ToolStripMenuItem tsmSaoChepChild;
        private System.Windows.Forms.ToolStripMenuItem tsmSuaChild;
        private System.Windows.Forms.ToolStripMenuItem tsmXoaChild;
        private System.Windows.Forms.ToolStripMenuItem tsmChuyenChild;
        private System.Windows.Forms.ToolStripMenuItem tsmThemNhomchinh;
        private System.Windows.Forms.ToolStripMenuItem miViewReport;
        private IFS2008_Controls.IFS2008_ToolStrip_Standard toolbar;
        private IFS2008_Controls.IFS2008_ComboBox cbbDM_BACAO__CHOICE1;
        private IFS2008_Controls.IFS2008_Label lblDM__BAOCAO_CHOICE1;
        private IFS2008_Controls.IFS2008_DateTextBox dtDM_BACAO__NGAY_DAU;
        private IFS2008_Controls.IFS2008_Label lblDM_BACAO__NGAY_DAU;
        private IFS2008_Controls.IFS2008_DateTextBox dtDM_BACAO__NGAY_CUOI;
        private IFS2008_Controls.IFS2008_Label lblDM_BACAO__NGAY_CUOI;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private IFS2008_Controls.IFS2008_CheckBox chkShowFormLocCTU;
        private System.Windows.Forms.ToolStripMenuItem tsmSaoChepChuyenNhom;

    }
}
