namespace KETOAN
{
    public partial class frmsodu : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsodu));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grbgrid = new IFS2008_Controls.IFS2008_GroupBox();
            this.dgrNhapSoDu = new IFS2008_Controls.IFS2008_DataGridView();
            this.lbTKLoc = new IFS2008_Controls.IFS2008_Label();
            this.cbTKLoc = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.pnHelp = new IFS2008_Controls.IFS2008_Panel();
            this.lbHelp = new IFS2008_Controls.IFS2008_Label();
            this.tbmain = new IFS2008_Controls.IFS2008_ToolStrip_Standard();
            this.grbMoney = new IFS2008_Controls.IFS2008_GroupBox();
            this.cbCoNTOrNot = new IFS2008_Controls.IFS2008_CheckBox();
            this.cbNT = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbTGia = new IFS2008_Controls.IFS2008_Label();
            this.txtDC = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lbDC = new IFS2008_Controls.IFS2008_Label();
            this.txtDN = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lbDN = new IFS2008_Controls.IFS2008_Label();
            this.txtTGia = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lbNT = new IFS2008_Controls.IFS2008_Label();
            this.txtLKPSNKD = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtLKPSNo = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtLKPSCKD = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtLKPSCo = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtDCNT = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtDNNT = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lbDNNT = new IFS2008_Controls.IFS2008_Label();
            this.lbLKPSCoKD = new IFS2008_Controls.IFS2008_Label();
            this.lbDCNT = new IFS2008_Controls.IFS2008_Label();
            this.lbLKPSNoKD = new IFS2008_Controls.IFS2008_Label();
            this.lbLKPSCo = new IFS2008_Controls.IFS2008_Label();
            this.lbLKPSNo = new IFS2008_Controls.IFS2008_Label();
            this.grbComBo = new IFS2008_Controls.IFS2008_GroupBox();
            this.ifS2008_Panel1 = new IFS2008_Controls.IFS2008_Panel();
            this.cbPBAN = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbPBAN = new IFS2008_Controls.IFS2008_Label();
            this.cbCTMT = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbCTMT = new IFS2008_Controls.IFS2008_Label();
            this.cbLQ5 = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbTaiKhoan = new IFS2008_Controls.IFS2008_Label();
            this.cbLQ4 = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbChuong = new IFS2008_Controls.IFS2008_Label();
            this.cbLQ3 = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbLoaiKhoan = new IFS2008_Controls.IFS2008_Label();
            this.cbLQ2 = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbDTTH = new IFS2008_Controls.IFS2008_Label();
            this.cbLQ1 = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbNV = new IFS2008_Controls.IFS2008_Label();
            this.cbNGHIEPVU = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbMDA = new IFS2008_Controls.IFS2008_Label();
            this.cbHDKT = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbHMGN = new IFS2008_Controls.IFS2008_Label();
            this.lbHMDA = new IFS2008_Controls.IFS2008_Label();
            this.lbHMCT = new IFS2008_Controls.IFS2008_Label();
            this.cbKMCP = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbCPXD = new IFS2008_Controls.IFS2008_Label();
            this.cbNV = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbKMCP = new IFS2008_Controls.IFS2008_Label();
            this.cbHMGN = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.cbHMDA = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.cbHMCT = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.cbChuong = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.cbDTPN = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbHDKT = new IFS2008_Controls.IFS2008_Label();
            this.lbDTPN = new IFS2008_Controls.IFS2008_Label();
            this.cbLoaiKhoan = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.cbCPXP = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbNGHIEPVU = new IFS2008_Controls.IFS2008_Label();
            this.cbMDA = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbLQ1 = new IFS2008_Controls.IFS2008_Label();
            this.cbDTTH = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbLQ2 = new IFS2008_Controls.IFS2008_Label();
            this.cbTaiKhoan = new IFS2008_Controls.IFS2008_cbbListview_Label();
            this.lbLQ3 = new IFS2008_Controls.IFS2008_Label();
            this.lbLQ5 = new IFS2008_Controls.IFS2008_Label();
            this.lbLQ4 = new IFS2008_Controls.IFS2008_Label();
            this.chkDieuChinhSD = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.grbgrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrNhapSoDu)).BeginInit();
            this.pnHelp.SuspendLayout();
            this.grbMoney.SuspendLayout();
            this.grbComBo.SuspendLayout();
            this.ifS2008_Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbgrid
            // 
            this.grbgrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbgrid.Controls.Add(this.dgrNhapSoDu);
            this.grbgrid.Controls.Add(this.lbTKLoc);
            this.grbgrid.Controls.Add(this.cbTKLoc);
            this.grbgrid.Location = new System.Drawing.Point(12, 263);
            this.grbgrid.Name = "grbgrid";
            this.grbgrid.Size = new System.Drawing.Size(775, 209);
            this.grbgrid.TabIndex = 95;
            this.grbgrid.TabStop = false;
            // 
            // dgrNhapSoDu
            // 
            this.dgrNhapSoDu.AcceptLostfocus = true;
            this.dgrNhapSoDu.AllHeader = ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>>)(resources.GetObject("dgrNhapSoDu.AllHeader")));
            this.dgrNhapSoDu.AllowUserToAddRows = false;
            this.dgrNhapSoDu.AllowUserToDeleteRows = false;
            this.dgrNhapSoDu.AllowUserToOrderColumns = true;
            this.dgrNhapSoDu.AllowUserToResizeRows = false;
            this.dgrNhapSoDu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrNhapSoDu.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgrNhapSoDu.booAllowAddRowByHotKey = true;
            this.dgrNhapSoDu.booAllowAddRows = false;
            this.dgrNhapSoDu.booAllowAutoAddRows = true;
            this.dgrNhapSoDu.booAllowDeleteValueOnCell = true;
            this.dgrNhapSoDu.booAllowSelectNextCellWhenReadonly = true;
            this.dgrNhapSoDu.booEnableSaveWidthColumn = true;
            this.dgrNhapSoDu.booHandeUpdate = false;
            this.dgrNhapSoDu.booKeepFootRow = false;
            this.dgrNhapSoDu.ClearNumberFormatCols = false;
            this.dgrNhapSoDu.ColReadonlyName = "READONLY";
            this.dgrNhapSoDu.ColSplitsName = "SPLITS";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrNhapSoDu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrNhapSoDu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrNhapSoDu.ColumnStatus = ((System.Collections.Generic.Dictionary<string, bool>)(resources.GetObject("dgrNhapSoDu.ColumnStatus")));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrNhapSoDu.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgrNhapSoDu.GridColor = System.Drawing.Color.FromArgb(61, 149, 255);
            this.dgrNhapSoDu.isBeginEdit = false;
            this.dgrNhapSoDu.IsChildDGV = false;
            this.dgrNhapSoDu.Location = new System.Drawing.Point(6, 35);
            this.dgrNhapSoDu.Name = "dgrNhapSoDu";
            this.dgrNhapSoDu.NumberColumnsName = ((System.Collections.ArrayList)(resources.GetObject("dgrNhapSoDu.NumberColumnsName")));
            this.dgrNhapSoDu.RowHeadersVisible = false;
            this.dgrNhapSoDu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrNhapSoDu.SetViSiBleColumnOnResource = false;
            this.dgrNhapSoDu.Size = new System.Drawing.Size(763, 169);
            this.dgrNhapSoDu.TabIndex = 88;
            this.dgrNhapSoDu.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgrNhapSoDu_ColumnHeaderMouseClick);
            this.dgrNhapSoDu.Sorted += new System.EventHandler(this.dgrNhapSoDu_Sorted);
            // 
            // lbTKLoc
            // 
            this.lbTKLoc.app1 = null;
            this.lbTKLoc.AutoSize = true;
            this.lbTKLoc.currHeight = 0;
            this.lbTKLoc.currWidth = 0;
            this.lbTKLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTKLoc.Location = new System.Drawing.Point(2, 13);
            this.lbTKLoc.Name = "lbTKLoc";
            this.lbTKLoc.NewFont = null;
            this.lbTKLoc.NewSize = 0F;
            this.lbTKLoc.Size = new System.Drawing.Size(72, 13);
            this.lbTKLoc.TabIndex = 0;
            this.lbTKLoc.Text = "Lọc tài khoản";
            // 
            // cbTKLoc
            // 
            this.cbTKLoc.AcceptNull = false;
            this.cbTKLoc.AlowValidate = false;
            this.cbTKLoc.AutoSendTap = false;
            this.cbTKLoc.autoSetDataTable = true;
            this.cbTKLoc.BackColor = System.Drawing.Color.Transparent;
            this.cbTKLoc.ChangeSizeOfTextbox = false;
            this.cbTKLoc.charHot = "xx";
            this.cbTKLoc.ChildControl = null;
            this.cbTKLoc.col2ListviewValue = "";
            this.cbTKLoc.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbTKLoc.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbTKLoc.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbTKLoc.dataTable = null;
            this.cbTKLoc.EnterTab = false;
            this.cbTKLoc.FontListviewChild = null;
            this.cbTKLoc.FontListviewParent = null;
            this.cbTKLoc.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbTKLoc.FormName = null;
            this.cbTKLoc.Index = -1;
            this.cbTKLoc.InvisibleLine = false;
            this.cbTKLoc.isLine = false;
            this.cbTKLoc.isOpenForm = true;
            this.cbTKLoc.IsValidate = false;
            this.cbTKLoc.keyHotLsv = "F9";
            this.cbTKLoc.keyName = "F3";
            this.cbTKLoc.KillHandle = true;
            this.cbTKLoc.listviewColWidth1 = 70;
            this.cbTKLoc.listviewHeigh = 140;
            this.cbTKLoc.listviewWidth = 267;
            this.cbTKLoc.Location = new System.Drawing.Point(80, 10);
            this.cbTKLoc.lsvWidthMax = 540;
            this.cbTKLoc.Msg = "Yeu cau nhap gia tri";
            this.cbTKLoc.msgOpenForm = "Không có form này";
            this.cbTKLoc.Name = "cbTKLoc";
            this.cbTKLoc.ParentControl = null;
            this.cbTKLoc.ParentName = "SPLITS";
            this.cbTKLoc.SelectedContent = "";
            this.cbTKLoc.SelectedIndex = -1;
            this.cbTKLoc.SelectedItem = null;
            this.cbTKLoc.SelectedText = "";
            this.cbTKLoc.SelectionStart = 0;
            this.cbTKLoc.Size = new System.Drawing.Size(368, 22);
            this.cbTKLoc.SizeOfLabel = 8.25F;
            this.cbTKLoc.Sorted = false;
            this.cbTKLoc.Sql = null;
            this.cbTKLoc.strToolTip = null;
            this.cbTKLoc.TabIndex = 87;
            this.cbTKLoc.widthTextbox = 60;
            // 
            // pnHelp
            // 
            this.pnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnHelp.Controls.Add(this.lbHelp);
            this.pnHelp.Location = new System.Drawing.Point(9, 476);
            this.pnHelp.Name = "pnHelp";
            this.pnHelp.Size = new System.Drawing.Size(704, 23);
            this.pnHelp.TabIndex = 96;
            // 
            // lbHelp
            // 
            this.lbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbHelp.app1 = null;
            this.lbHelp.AutoSize = true;
            this.lbHelp.currHeight = 0;
            this.lbHelp.currWidth = 0;
            this.lbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelp.Location = new System.Drawing.Point(9, 3);
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.NewFont = null;
            this.lbHelp.NewSize = 0F;
            this.lbHelp.Size = new System.Drawing.Size(65, 13);
            this.lbHelp.TabIndex = 89;
            this.lbHelp.Text = "Tổng dư nợ ";
            // 
            // tbmain
            // 
            this.tbmain.AutoSize = false;
            this.tbmain.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbmain.htQuyen = ((System.Collections.Hashtable)(resources.GetObject("tbmain.htQuyen")));
            this.tbmain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tbmain.Location = new System.Drawing.Point(0, 0);
            this.tbmain.Name = "tbmain";
            this.tbmain.sepaAddVisible = true;
            this.tbmain.sepaCancelVisible = true;
            this.tbmain.sepaCopylVisible = true;
            this.tbmain.sepaDelVisible = true;
            this.tbmain.sepaEditVisible = true;
            this.tbmain.sepaSaveVisible = true;
            this.tbmain.Size = new System.Drawing.Size(792, 36);
            this.tbmain.TabIndex = 94;
            this.tbmain.TabStop = true;
            this.tbmain.Text = "ifS2008_ToolStrip_Standard1";
            this.tbmain.tsbAddEnable = true;
            this.tbmain.tsbAddImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbAddImage")));
            this.tbmain.tsbAddText = "&Thêm mới";
            this.tbmain.tsbAddVisible = true;
            this.tbmain.tsbAddWidth = 70;
            this.tbmain.tsbCancelEnable = false;
            this.tbmain.tsbCancelImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbCancelImage")));
            this.tbmain.tsbCancelText = "&Khôi phục";
            this.tbmain.tsbCancelVisible = true;
            this.tbmain.tsbCancelWidth = 70;
            this.tbmain.tsbCopyEnable = true;
            this.tbmain.tsbCopyImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbCopyImage")));
            this.tbmain.tsbCopyText = "S&ao chép";
            this.tbmain.tsbCopyVisible = true;
            this.tbmain.tsbCopyWidth = 70;
            this.tbmain.tsbDelEnable = true;
            this.tbmain.tsbDelImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbDelImage")));
            this.tbmain.tsbDelText = "&Xóa";
            this.tbmain.tsbDelVisible = true;
            this.tbmain.tsbDelWidth = 70;
            this.tbmain.tsbEditEnable = true;
            this.tbmain.tsbEditImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbEditImage")));
            this.tbmain.tsbEditText = "&Sửa";
            this.tbmain.tsbEditVisible = true;
            this.tbmain.tsbEditWidth = 70;
            this.tbmain.tsbExitEnable = true;
            this.tbmain.tsbExitImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbExitImage")));
            this.tbmain.tsbExitText = "T&hoát";
            this.tbmain.tsbExitWidth = 70;
            this.tbmain.tsbPrintEnable = true;
            this.tbmain.tsbPrintImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbPrintImage")));
            this.tbmain.tsbPrintText = "I&n";
            this.tbmain.tsbPrintWidth = 70;
            this.tbmain.tsbRefreshEnable = true;
            this.tbmain.tsbRefreshImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbRefreshImage")));
            this.tbmain.tsbRefreshText = "Là&m mới";
            this.tbmain.tsbRefreshWidth = 70;
            this.tbmain.tsbSaveEnable = false;
            this.tbmain.tsbSaveImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbSaveImage")));
            this.tbmain.tsbSaveText = "&Lưu";
            this.tbmain.tsbSaveVisible = true;
            this.tbmain.tsbSaveWidth = 70;
            this.tbmain.tsbSearchEnable = true;
            this.tbmain.tsbSearchImage = ((System.Drawing.Image)(resources.GetObject("tbmain.tsbSearchImage")));
            this.tbmain.tsbSearchText = "Tìm k&iếm";
            this.tbmain.tsbSearchWidth = 70;
            this.tbmain.tbbtnAdd_Click += new System.EventHandler(this.tbmain_tbbtnAdd_Click);
            this.tbmain.tbbtnEdit_Click += new System.EventHandler(this.tbmain_tbbtnEdit_Click);
            this.tbmain.tbbtnSave_Click += new System.EventHandler(this.tbmain_tbbtnSave_Click);
            this.tbmain.tbbtnCancel_Click += new System.EventHandler(this.tbmain_tbbtnCancel_Click);
            this.tbmain.tbbtnCopy_Click += new System.EventHandler(this.tbmain_tbbtnCopy_Click);
            this.tbmain.tbbtnDel_Click += new System.EventHandler(this.tbmain_tbbtnDel_Click);
            this.tbmain.tbbtnRefresh_Click += new System.EventHandler(this.tbmain_tbbtnRefresh_Click);
            this.tbmain.tbbtnSearch_Click += new System.EventHandler(this.tbmain_tbbtnSearch_Click);
            this.tbmain.tbbtnPrint_Click += new System.EventHandler(this.tbmain_tbbtnPrint_Click);
            this.tbmain.tbbtnExit_Click += new System.EventHandler(this.tbmain_tbbtnExit_Click);
            // 
            // grbMoney
            // 
            this.grbMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbMoney.Controls.Add(this.cbCoNTOrNot);
            this.grbMoney.Controls.Add(this.cbNT);
            this.grbMoney.Controls.Add(this.lbTGia);
            this.grbMoney.Controls.Add(this.txtDC);
            this.grbMoney.Controls.Add(this.lbDC);
            this.grbMoney.Controls.Add(this.txtDN);
            this.grbMoney.Controls.Add(this.lbDN);
            this.grbMoney.Controls.Add(this.txtTGia);
            this.grbMoney.Controls.Add(this.lbNT);
            this.grbMoney.Controls.Add(this.txtLKPSNKD);
            this.grbMoney.Controls.Add(this.txtLKPSNo);
            this.grbMoney.Controls.Add(this.txtLKPSCKD);
            this.grbMoney.Controls.Add(this.txtLKPSCo);
            this.grbMoney.Controls.Add(this.txtDCNT);
            this.grbMoney.Controls.Add(this.txtDNNT);
            this.grbMoney.Controls.Add(this.lbDNNT);
            this.grbMoney.Controls.Add(this.lbLKPSCoKD);
            this.grbMoney.Controls.Add(this.lbDCNT);
            this.grbMoney.Controls.Add(this.lbLKPSNoKD);
            this.grbMoney.Controls.Add(this.lbLKPSCo);
            this.grbMoney.Controls.Add(this.lbLKPSNo);
            this.grbMoney.Location = new System.Drawing.Point(383, 43);
            this.grbMoney.Name = "grbMoney";
            this.grbMoney.Size = new System.Drawing.Size(404, 142);
            this.grbMoney.TabIndex = 93;
            this.grbMoney.TabStop = false;
            // 
            // cbCoNTOrNot
            // 
            this.cbCoNTOrNot.AutoSize = true;
            this.cbCoNTOrNot.HandledOnCheckChanged = false;
            this.cbCoNTOrNot.keyPressActive = true;
            this.cbCoNTOrNot.Location = new System.Drawing.Point(3, 17);
            this.cbCoNTOrNot.Name = "cbCoNTOrNot";
            this.cbCoNTOrNot.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbCoNTOrNot.Size = new System.Drawing.Size(66, 17);
            this.cbCoNTOrNot.TabIndex = 19;
            this.cbCoNTOrNot.Text = "Ngoại tệ";
            this.cbCoNTOrNot.UseVisualStyleBackColor = true;
            // 
            // cbNT
            // 
            this.cbNT.AcceptNull = false;
            this.cbNT.AlowValidate = false;
            this.cbNT.AutoSendTap = true;
            this.cbNT.autoSetDataTable = true;
            this.cbNT.BackColor = System.Drawing.Color.Transparent;
            this.cbNT.ChangeSizeOfTextbox = false;
            this.cbNT.charHot = "xx";
            this.cbNT.ChildControl = null;
            this.cbNT.col2ListviewValue = "";
            this.cbNT.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbNT.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbNT.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbNT.dataTable = null;
            this.cbNT.EnterTab = false;
            this.cbNT.FontListviewChild = null;
            this.cbNT.FontListviewParent = null;
            this.cbNT.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNT.FormName = null;
            this.cbNT.Index = -1;
            this.cbNT.InvisibleLine = false;
            this.cbNT.isLine = false;
            this.cbNT.isOpenForm = true;
            this.cbNT.IsValidate = false;
            this.cbNT.keyHotLsv = "F9";
            this.cbNT.keyName = "F3";
            this.cbNT.KillHandle = false;
            this.cbNT.listviewColWidth1 = 70;
            this.cbNT.listviewHeigh = 140;
            this.cbNT.listviewWidth = 267;
            this.cbNT.Location = new System.Drawing.Point(74, 14);
            this.cbNT.lsvWidthMax = 540;
            this.cbNT.Msg = "Yeu cau nhap gia tri";
            this.cbNT.msgOpenForm = "Không có form này";
            this.cbNT.Name = "cbNT";
            this.cbNT.ParentControl = null;
            this.cbNT.ParentName = "SPLITS";
            this.cbNT.SelectedContent = "";
            this.cbNT.SelectedIndex = -1;
            this.cbNT.SelectedItem = null;
            this.cbNT.SelectedText = "";
            this.cbNT.SelectionStart = 0;
            this.cbNT.Size = new System.Drawing.Size(170, 22);
            this.cbNT.SizeOfLabel = 8.25F;
            this.cbNT.Sorted = false;
            this.cbNT.Sql = null;
            this.cbNT.strToolTip = null;
            this.cbNT.TabIndex = 20;
            this.cbNT.widthTextbox = 50;
            // 
            // lbTGia
            // 
            this.lbTGia.app1 = null;
            this.lbTGia.AutoSize = true;
            this.lbTGia.currHeight = 0;
            this.lbTGia.currWidth = 0;
            this.lbTGia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTGia.Location = new System.Drawing.Point(253, 19);
            this.lbTGia.Name = "lbTGia";
            this.lbTGia.NewFont = null;
            this.lbTGia.NewSize = 0F;
            this.lbTGia.Size = new System.Drawing.Size(39, 13);
            this.lbTGia.TabIndex = 0;
            this.lbTGia.Text = "Tỷ giá ";
            // 
            // txtDC
            // 
            this.txtDC._AllowCelling = false;
            this.txtDC._DecimalSeperate = '.';
            this.txtDC._GroupSeperate = ' ';
            this.txtDC._MaxLength = IFS2008_Controls.OverDecimal.Thirteen;
            this.txtDC._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Zero;
            this.txtDC._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtDC._SetPathFileConfig = "confnb.resx";
            this.txtDC.AllowSoAm = false;
            this.txtDC.app1 = null;
            this.txtDC.booAlowSendTabByKeyArrow = true;
            this.txtDC.Calculated = false;
            this.txtDC.currHeight = 0;
            this.txtDC.currWidth = 0;
            this.txtDC.DecimalDigits = 0;
            this.txtDC.DecimalSeparator = ".";
            this.txtDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDC.FormName = "";
            this.txtDC.GroupSeparator = " ";
            this.txtDC.IsShow_Message = true;
            this.txtDC.isUpper = false;
            this.txtDC.keyName = "F3";
            this.txtDC.keyNameOpenForm = "F10";
            this.txtDC.keyPressActive = true;
            this.txtDC.Location = new System.Drawing.Point(290, 67);
            this.txtDC.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtDC.MaxLengthInteger = 13;
            this.txtDC.Name = "txtDC";
            this.txtDC.NewFont = null;
            this.txtDC.NewSize = 0;
            this.txtDC.onlyInputNumber = false;
            this.txtDC.RegExNot = "";
            this.txtDC.Required = false;
            this.txtDC.Size = new System.Drawing.Size(110, 21);
            this.txtDC.strToolTip = null;
            this.txtDC.TabIndex = 25;
            this.txtDC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDC.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtDC.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbDC
            // 
            this.lbDC.app1 = null;
            this.lbDC.AutoSize = true;
            this.lbDC.currHeight = 0;
            this.lbDC.currWidth = 0;
            this.lbDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDC.Location = new System.Drawing.Point(200, 71);
            this.lbDC.Name = "lbDC";
            this.lbDC.NewFont = null;
            this.lbDC.NewSize = 0F;
            this.lbDC.Size = new System.Drawing.Size(40, 13);
            this.lbDC.TabIndex = 0;
            this.lbDC.Text = "Dư Có ";
            // 
            // txtDN
            // 
            this.txtDN._AllowCelling = false;
            this.txtDN._DecimalSeperate = '.';
            this.txtDN._GroupSeperate = ' ';
            this.txtDN._MaxLength = IFS2008_Controls.OverDecimal.Thirteen;
            this.txtDN._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Zero;
            this.txtDN._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtDN._SetPathFileConfig = "confnb.resx";
            this.txtDN.AllowSoAm = true;
            this.txtDN.app1 = null;
            this.txtDN.booAlowSendTabByKeyArrow = true;
            this.txtDN.Calculated = false;
            this.txtDN.currHeight = 0;
            this.txtDN.currWidth = 0;
            this.txtDN.DecimalDigits = 0;
            this.txtDN.DecimalSeparator = ".";
            this.txtDN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDN.FormName = "";
            this.txtDN.GroupSeparator = " ";
            this.txtDN.IsShow_Message = true;
            this.txtDN.isUpper = false;
            this.txtDN.keyName = "F3";
            this.txtDN.keyNameOpenForm = "F10";
            this.txtDN.keyPressActive = true;
            this.txtDN.Location = new System.Drawing.Point(90, 67);
            this.txtDN.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtDN.MaxLengthInteger = 13;
            this.txtDN.Name = "txtDN";
            this.txtDN.NewFont = null;
            this.txtDN.NewSize = 0;
            this.txtDN.onlyInputNumber = false;
            this.txtDN.RegExNot = "";
            this.txtDN.Required = false;
            this.txtDN.Size = new System.Drawing.Size(110, 21);
            this.txtDN.strToolTip = null;
            this.txtDN.TabIndex = 24;
            this.txtDN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDN.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtDN.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lbDN
            // 
            this.lbDN.app1 = null;
            this.lbDN.AutoSize = true;
            this.lbDN.currHeight = 0;
            this.lbDN.currWidth = 0;
            this.lbDN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDN.Location = new System.Drawing.Point(2, 70);
            this.lbDN.Name = "lbDN";
            this.lbDN.NewFont = null;
            this.lbDN.NewSize = 0F;
            this.lbDN.Size = new System.Drawing.Size(41, 13);
            this.lbDN.TabIndex = 0;
            this.lbDN.Text = "Dư Nợ ";
            // 
            // txtTGia
            // 
            this.txtTGia._AllowCelling = false;
            this.txtTGia._DecimalSeperate = '.';
            this.txtTGia._GroupSeperate = ' ';
            this.txtTGia._IsDecimal = true;
            this.txtTGia._MaxLength = IFS2008_Controls.OverDecimal.Thirteen;
            this.txtTGia._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Two;
            this.txtTGia._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtTGia._SetPathFileConfig = "confnb.resx";
            this.txtTGia.AllowSoAm = false;
            this.txtTGia.app1 = null;
            this.txtTGia.booAlowSendTabByKeyArrow = true;
            this.txtTGia.Calculated = false;
            this.txtTGia.currHeight = 0;
            this.txtTGia.currWidth = 0;
            this.txtTGia.DecimalDigits = 2;
            this.txtTGia.DecimalSeparator = ".";
            this.txtTGia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTGia.FormName = "";
            this.txtTGia.GroupSeparator = " ";
            this.txtTGia.IsShow_Message = true;
            this.txtTGia.isUpper = false;
            this.txtTGia.keyName = "F3";
            this.txtTGia.keyNameOpenForm = "F10";
            this.txtTGia.keyPressActive = true;
            this.txtTGia.Location = new System.Drawing.Point(306, 15);
            this.txtTGia.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtTGia.MaxLengthInteger = 13;
            this.txtTGia.Name = "txtTGia";
            this.txtTGia.NewFont = null;
            this.txtTGia.NewSize = 0;
            this.txtTGia.onlyInputNumber = false;
            this.txtTGia.RegExNot = "";
            this.txtTGia.Required = false;
            this.txtTGia.Size = new System.Drawing.Size(93, 21);
            this.txtTGia.strToolTip = null;
            this.txtTGia.TabIndex = 21;
            this.txtTGia.Text = "0.00";
            this.txtTGia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTGia.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtTGia.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lbNT
            // 
            this.lbNT.app1 = null;
            this.lbNT.AutoSize = true;
            this.lbNT.currHeight = 0;
            this.lbNT.currWidth = 0;
            this.lbNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNT.Location = new System.Drawing.Point(21, 36);
            this.lbNT.Name = "lbNT";
            this.lbNT.NewFont = null;
            this.lbNT.NewSize = 0F;
            this.lbNT.Size = new System.Drawing.Size(0, 13);
            this.lbNT.TabIndex = 0;
            // 
            // txtLKPSNKD
            // 
            this.txtLKPSNKD._AllowCelling = false;
            this.txtLKPSNKD._DecimalSeperate = '.';
            this.txtLKPSNKD._GroupSeperate = ' ';
            this.txtLKPSNKD._MaxLength = IFS2008_Controls.OverDecimal.Fifteen;
            this.txtLKPSNKD._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Zero;
            this.txtLKPSNKD._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtLKPSNKD._SetPathFileConfig = "confnb.resx";
            this.txtLKPSNKD.AllowSoAm = true;
            this.txtLKPSNKD.app1 = null;
            this.txtLKPSNKD.booAlowSendTabByKeyArrow = true;
            this.txtLKPSNKD.Calculated = false;
            this.txtLKPSNKD.currHeight = 0;
            this.txtLKPSNKD.currWidth = 0;
            this.txtLKPSNKD.DecimalDigits = 0;
            this.txtLKPSNKD.DecimalSeparator = ".";
            this.txtLKPSNKD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLKPSNKD.FormName = "";
            this.txtLKPSNKD.GroupSeparator = " ";
            this.txtLKPSNKD.IsShow_Message = true;
            this.txtLKPSNKD.isUpper = false;
            this.txtLKPSNKD.keyName = "F3";
            this.txtLKPSNKD.keyNameOpenForm = "F10";
            this.txtLKPSNKD.keyPressActive = true;
            this.txtLKPSNKD.Location = new System.Drawing.Point(90, 113);
            this.txtLKPSNKD.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtLKPSNKD.MaxLengthInteger = 15;
            this.txtLKPSNKD.Name = "txtLKPSNKD";
            this.txtLKPSNKD.NewFont = null;
            this.txtLKPSNKD.NewSize = 0;
            this.txtLKPSNKD.onlyInputNumber = false;
            this.txtLKPSNKD.RegExNot = "";
            this.txtLKPSNKD.Required = false;
            this.txtLKPSNKD.Size = new System.Drawing.Size(110, 21);
            this.txtLKPSNKD.strToolTip = null;
            this.txtLKPSNKD.TabIndex = 28;
            this.txtLKPSNKD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLKPSNKD.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtLKPSNKD.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtLKPSNo
            // 
            this.txtLKPSNo._AllowCelling = false;
            this.txtLKPSNo._DecimalSeperate = '.';
            this.txtLKPSNo._GroupSeperate = ' ';
            this.txtLKPSNo._MaxLength = IFS2008_Controls.OverDecimal.Fifteen;
            this.txtLKPSNo._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Zero;
            this.txtLKPSNo._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtLKPSNo._SetPathFileConfig = "confnb.resx";
            this.txtLKPSNo.AllowSoAm = true;
            this.txtLKPSNo.app1 = null;
            this.txtLKPSNo.booAlowSendTabByKeyArrow = true;
            this.txtLKPSNo.Calculated = false;
            this.txtLKPSNo.currHeight = 0;
            this.txtLKPSNo.currWidth = 0;
            this.txtLKPSNo.DecimalDigits = 0;
            this.txtLKPSNo.DecimalSeparator = ".";
            this.txtLKPSNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLKPSNo.FormName = "";
            this.txtLKPSNo.GroupSeparator = " ";
            this.txtLKPSNo.IsShow_Message = true;
            this.txtLKPSNo.isUpper = false;
            this.txtLKPSNo.keyName = "F3";
            this.txtLKPSNo.keyNameOpenForm = "F10";
            this.txtLKPSNo.keyPressActive = true;
            this.txtLKPSNo.Location = new System.Drawing.Point(90, 90);
            this.txtLKPSNo.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtLKPSNo.MaxLengthInteger = 15;
            this.txtLKPSNo.Name = "txtLKPSNo";
            this.txtLKPSNo.NewFont = null;
            this.txtLKPSNo.NewSize = 0;
            this.txtLKPSNo.onlyInputNumber = false;
            this.txtLKPSNo.RegExNot = "";
            this.txtLKPSNo.Required = false;
            this.txtLKPSNo.Size = new System.Drawing.Size(110, 21);
            this.txtLKPSNo.strToolTip = null;
            this.txtLKPSNo.TabIndex = 26;
            this.txtLKPSNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLKPSNo.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtLKPSNo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtLKPSCKD
            // 
            this.txtLKPSCKD._AllowCelling = false;
            this.txtLKPSCKD._DecimalSeperate = '.';
            this.txtLKPSCKD._GroupSeperate = ' ';
            this.txtLKPSCKD._MaxLength = IFS2008_Controls.OverDecimal.Fifteen;
            this.txtLKPSCKD._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Zero;
            this.txtLKPSCKD._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtLKPSCKD._SetPathFileConfig = "confnb.resx";
            this.txtLKPSCKD.AllowSoAm = true;
            this.txtLKPSCKD.app1 = null;
            this.txtLKPSCKD.booAlowSendTabByKeyArrow = true;
            this.txtLKPSCKD.Calculated = false;
            this.txtLKPSCKD.currHeight = 0;
            this.txtLKPSCKD.currWidth = 0;
            this.txtLKPSCKD.DecimalDigits = 0;
            this.txtLKPSCKD.DecimalSeparator = ".";
            this.txtLKPSCKD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLKPSCKD.FormName = "";
            this.txtLKPSCKD.GroupSeparator = " ";
            this.txtLKPSCKD.IsShow_Message = true;
            this.txtLKPSCKD.isUpper = false;
            this.txtLKPSCKD.keyName = "F3";
            this.txtLKPSCKD.keyNameOpenForm = "F10";
            this.txtLKPSCKD.keyPressActive = true;
            this.txtLKPSCKD.Location = new System.Drawing.Point(290, 113);
            this.txtLKPSCKD.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtLKPSCKD.MaxLengthInteger = 15;
            this.txtLKPSCKD.Name = "txtLKPSCKD";
            this.txtLKPSCKD.NewFont = null;
            this.txtLKPSCKD.NewSize = 0;
            this.txtLKPSCKD.onlyInputNumber = false;
            this.txtLKPSCKD.RegExNot = "";
            this.txtLKPSCKD.Required = false;
            this.txtLKPSCKD.Size = new System.Drawing.Size(110, 21);
            this.txtLKPSCKD.strToolTip = null;
            this.txtLKPSCKD.TabIndex = 29;
            this.txtLKPSCKD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLKPSCKD.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtLKPSCKD.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtLKPSCo
            // 
            this.txtLKPSCo._AllowCelling = false;
            this.txtLKPSCo._DecimalSeperate = '.';
            this.txtLKPSCo._GroupSeperate = ' ';
            this.txtLKPSCo._MaxLength = IFS2008_Controls.OverDecimal.Fifteen;
            this.txtLKPSCo._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Zero;
            this.txtLKPSCo._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtLKPSCo._SetPathFileConfig = "confnb.resx";
            this.txtLKPSCo.AllowSoAm = true;
            this.txtLKPSCo.app1 = null;
            this.txtLKPSCo.booAlowSendTabByKeyArrow = true;
            this.txtLKPSCo.Calculated = false;
            this.txtLKPSCo.currHeight = 0;
            this.txtLKPSCo.currWidth = 0;
            this.txtLKPSCo.DecimalDigits = 0;
            this.txtLKPSCo.DecimalSeparator = ".";
            this.txtLKPSCo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLKPSCo.FormName = "";
            this.txtLKPSCo.GroupSeparator = " ";
            this.txtLKPSCo.IsShow_Message = true;
            this.txtLKPSCo.isUpper = false;
            this.txtLKPSCo.keyName = "F3";
            this.txtLKPSCo.keyNameOpenForm = "F10";
            this.txtLKPSCo.keyPressActive = true;
            this.txtLKPSCo.Location = new System.Drawing.Point(290, 90);
            this.txtLKPSCo.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtLKPSCo.MaxLengthInteger = 15;
            this.txtLKPSCo.Name = "txtLKPSCo";
            this.txtLKPSCo.NewFont = null;
            this.txtLKPSCo.NewSize = 0;
            this.txtLKPSCo.onlyInputNumber = false;
            this.txtLKPSCo.RegExNot = "";
            this.txtLKPSCo.Required = false;
            this.txtLKPSCo.Size = new System.Drawing.Size(110, 21);
            this.txtLKPSCo.strToolTip = null;
            this.txtLKPSCo.TabIndex = 27;
            this.txtLKPSCo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLKPSCo.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtLKPSCo.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtDCNT
            // 
            this.txtDCNT._AllowCelling = false;
            this.txtDCNT._DecimalSeperate = '.';
            this.txtDCNT._GroupSeperate = ' ';
            this.txtDCNT._IsDecimal = true;
            this.txtDCNT._MaxLength = IFS2008_Controls.OverDecimal.Thirteen;
            this.txtDCNT._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Two;
            this.txtDCNT._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtDCNT._SetPathFileConfig = "confnb.resx";
            this.txtDCNT.AllowSoAm = true;
            this.txtDCNT.app1 = null;
            this.txtDCNT.booAlowSendTabByKeyArrow = true;
            this.txtDCNT.Calculated = false;
            this.txtDCNT.currHeight = 0;
            this.txtDCNT.currWidth = 0;
            this.txtDCNT.DecimalDigits = 2;
            this.txtDCNT.DecimalSeparator = ".";
            this.txtDCNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDCNT.FormName = "";
            this.txtDCNT.GroupSeparator = " ";
            this.txtDCNT.IsShow_Message = true;
            this.txtDCNT.isUpper = false;
            this.txtDCNT.keyName = "F3";
            this.txtDCNT.keyNameOpenForm = "F10";
            this.txtDCNT.keyPressActive = true;
            this.txtDCNT.Location = new System.Drawing.Point(290, 44);
            this.txtDCNT.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtDCNT.MaxLengthInteger = 13;
            this.txtDCNT.Name = "txtDCNT";
            this.txtDCNT.NewFont = null;
            this.txtDCNT.NewSize = 0;
            this.txtDCNT.onlyInputNumber = false;
            this.txtDCNT.RegExNot = "";
            this.txtDCNT.Required = false;
            this.txtDCNT.Size = new System.Drawing.Size(110, 21);
            this.txtDCNT.strToolTip = null;
            this.txtDCNT.TabIndex = 23;
            this.txtDCNT.Text = "0.00";
            this.txtDCNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDCNT.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtDCNT.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // txtDNNT
            // 
            this.txtDNNT._AllowCelling = false;
            this.txtDNNT._DecimalSeperate = '.';
            this.txtDNNT._GroupSeperate = ' ';
            this.txtDNNT._IsDecimal = true;
            this.txtDNNT._MaxLength = IFS2008_Controls.OverDecimal.Thirteen;
            this.txtDNNT._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Two;
            this.txtDNNT._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txtDNNT._SetPathFileConfig = "confnb.resx";
            this.txtDNNT.AllowSoAm = true;
            this.txtDNNT.app1 = null;
            this.txtDNNT.booAlowSendTabByKeyArrow = true;
            this.txtDNNT.Calculated = false;
            this.txtDNNT.currHeight = 0;
            this.txtDNNT.currWidth = 0;
            this.txtDNNT.DecimalDigits = 2;
            this.txtDNNT.DecimalSeparator = ".";
            this.txtDNNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDNNT.FormName = "";
            this.txtDNNT.GroupSeparator = " ";
            this.txtDNNT.IsShow_Message = true;
            this.txtDNNT.isUpper = false;
            this.txtDNNT.keyName = "F3";
            this.txtDNNT.keyNameOpenForm = "F10";
            this.txtDNNT.keyPressActive = true;
            this.txtDNNT.Location = new System.Drawing.Point(90, 44);
            this.txtDNNT.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtDNNT.MaxLengthInteger = 13;
            this.txtDNNT.Name = "txtDNNT";
            this.txtDNNT.NewFont = null;
            this.txtDNNT.NewSize = 0;
            this.txtDNNT.onlyInputNumber = false;
            this.txtDNNT.RegExNot = "";
            this.txtDNNT.Required = false;
            this.txtDNNT.Size = new System.Drawing.Size(110, 21);
            this.txtDNNT.strToolTip = null;
            this.txtDNNT.TabIndex = 22;
            this.txtDNNT.Text = "0.00";
            this.txtDNNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDNNT.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Number;
            this.txtDNNT.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // lbDNNT
            // 
            this.lbDNNT.app1 = null;
            this.lbDNNT.AutoSize = true;
            this.lbDNNT.currHeight = 0;
            this.lbDNNT.currWidth = 0;
            this.lbDNNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDNNT.Location = new System.Drawing.Point(1, 47);
            this.lbDNNT.Name = "lbDNNT";
            this.lbDNNT.NewFont = null;
            this.lbDNNT.NewSize = 0F;
            this.lbDNNT.Size = new System.Drawing.Size(79, 13);
            this.lbDNNT.TabIndex = 0;
            this.lbDNNT.Text = "Dư Nợ ngoại tệ";
            // 
            // lbLKPSCoKD
            // 
            this.lbLKPSCoKD.app1 = null;
            this.lbLKPSCoKD.AutoSize = true;
            this.lbLKPSCoKD.currHeight = 0;
            this.lbLKPSCoKD.currWidth = 0;
            this.lbLKPSCoKD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLKPSCoKD.Location = new System.Drawing.Point(201, 117);
            this.lbLKPSCoKD.Name = "lbLKPSCoKD";
            this.lbLKPSCoKD.NewFont = null;
            this.lbLKPSCoKD.NewSize = 0F;
            this.lbLKPSCoKD.Size = new System.Drawing.Size(85, 13);
            this.lbLKPSCoKD.TabIndex = 0;
            this.lbLKPSCoKD.Text = "Lũy kế Có từ KĐ";
            // 
            // lbDCNT
            // 
            this.lbDCNT.app1 = null;
            this.lbDCNT.AutoSize = true;
            this.lbDCNT.currHeight = 0;
            this.lbDCNT.currWidth = 0;
            this.lbDCNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDCNT.Location = new System.Drawing.Point(201, 48);
            this.lbDCNT.Name = "lbDCNT";
            this.lbDCNT.NewFont = null;
            this.lbDCNT.NewSize = 0F;
            this.lbDCNT.Size = new System.Drawing.Size(78, 13);
            this.lbDCNT.TabIndex = 0;
            this.lbDCNT.Text = "Dư Có ngoại tệ";
            // 
            // lbLKPSNoKD
            // 
            this.lbLKPSNoKD.app1 = null;
            this.lbLKPSNoKD.AutoSize = true;
            this.lbLKPSNoKD.currHeight = 0;
            this.lbLKPSNoKD.currWidth = 0;
            this.lbLKPSNoKD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLKPSNoKD.Location = new System.Drawing.Point(1, 116);
            this.lbLKPSNoKD.Name = "lbLKPSNoKD";
            this.lbLKPSNoKD.NewFont = null;
            this.lbLKPSNoKD.NewSize = 0F;
            this.lbLKPSNoKD.Size = new System.Drawing.Size(86, 13);
            this.lbLKPSNoKD.TabIndex = 0;
            this.lbLKPSNoKD.Text = "Lũy kế Nợ từ KĐ";
            // 
            // lbLKPSCo
            // 
            this.lbLKPSCo.app1 = null;
            this.lbLKPSCo.AutoSize = true;
            this.lbLKPSCo.currHeight = 0;
            this.lbLKPSCo.currWidth = 0;
            this.lbLKPSCo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLKPSCo.Location = new System.Drawing.Point(201, 95);
            this.lbLKPSCo.Name = "lbLKPSCo";
            this.lbLKPSCo.NewFont = null;
            this.lbLKPSCo.NewSize = 0F;
            this.lbLKPSCo.Size = new System.Drawing.Size(72, 13);
            this.lbLKPSCo.TabIndex = 0;
            this.lbLKPSCo.Text = "Lũy kế PS Có";
            // 
            // lbLKPSNo
            // 
            this.lbLKPSNo.app1 = null;
            this.lbLKPSNo.AutoSize = true;
            this.lbLKPSNo.currHeight = 0;
            this.lbLKPSNo.currWidth = 0;
            this.lbLKPSNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLKPSNo.Location = new System.Drawing.Point(1, 93);
            this.lbLKPSNo.Name = "lbLKPSNo";
            this.lbLKPSNo.NewFont = null;
            this.lbLKPSNo.NewSize = 0F;
            this.lbLKPSNo.Size = new System.Drawing.Size(76, 13);
            this.lbLKPSNo.TabIndex = 0;
            this.lbLKPSNo.Text = "Lũy kế PS Nợ ";
            // 
            // grbComBo
            // 
            this.grbComBo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbComBo.Controls.Add(this.ifS2008_Panel1);
            this.grbComBo.Location = new System.Drawing.Point(9, 43);
            this.grbComBo.Name = "grbComBo";
            this.grbComBo.Size = new System.Drawing.Size(368, 220);
            this.grbComBo.TabIndex = 92;
            this.grbComBo.TabStop = false;
            // 
            // ifS2008_Panel1
            // 
            this.ifS2008_Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ifS2008_Panel1.AutoScroll = true;
            this.ifS2008_Panel1.Controls.Add(this.cbPBAN);
            this.ifS2008_Panel1.Controls.Add(this.lbPBAN);
            this.ifS2008_Panel1.Controls.Add(this.cbCTMT);
            this.ifS2008_Panel1.Controls.Add(this.lbCTMT);
            this.ifS2008_Panel1.Controls.Add(this.cbLQ5);
            this.ifS2008_Panel1.Controls.Add(this.lbTaiKhoan);
            this.ifS2008_Panel1.Controls.Add(this.cbLQ4);
            this.ifS2008_Panel1.Controls.Add(this.lbChuong);
            this.ifS2008_Panel1.Controls.Add(this.cbLQ3);
            this.ifS2008_Panel1.Controls.Add(this.lbLoaiKhoan);
            this.ifS2008_Panel1.Controls.Add(this.cbLQ2);
            this.ifS2008_Panel1.Controls.Add(this.lbDTTH);
            this.ifS2008_Panel1.Controls.Add(this.cbLQ1);
            this.ifS2008_Panel1.Controls.Add(this.lbNV);
            this.ifS2008_Panel1.Controls.Add(this.cbNGHIEPVU);
            this.ifS2008_Panel1.Controls.Add(this.lbMDA);
            this.ifS2008_Panel1.Controls.Add(this.cbHDKT);
            this.ifS2008_Panel1.Controls.Add(this.lbHMGN);
            this.ifS2008_Panel1.Controls.Add(this.lbHMDA);
            this.ifS2008_Panel1.Controls.Add(this.lbHMCT);
            this.ifS2008_Panel1.Controls.Add(this.cbKMCP);
            this.ifS2008_Panel1.Controls.Add(this.lbCPXD);
            this.ifS2008_Panel1.Controls.Add(this.cbNV);
            this.ifS2008_Panel1.Controls.Add(this.lbKMCP);
            this.ifS2008_Panel1.Controls.Add(this.cbHMGN);
            this.ifS2008_Panel1.Controls.Add(this.cbHMDA);
            this.ifS2008_Panel1.Controls.Add(this.cbHMCT);
            this.ifS2008_Panel1.Controls.Add(this.cbChuong);
            this.ifS2008_Panel1.Controls.Add(this.cbDTPN);
            this.ifS2008_Panel1.Controls.Add(this.lbHDKT);
            this.ifS2008_Panel1.Controls.Add(this.lbDTPN);
            this.ifS2008_Panel1.Controls.Add(this.cbLoaiKhoan);
            this.ifS2008_Panel1.Controls.Add(this.cbCPXP);
            this.ifS2008_Panel1.Controls.Add(this.lbNGHIEPVU);
            this.ifS2008_Panel1.Controls.Add(this.cbMDA);
            this.ifS2008_Panel1.Controls.Add(this.lbLQ1);
            this.ifS2008_Panel1.Controls.Add(this.cbDTTH);
            this.ifS2008_Panel1.Controls.Add(this.lbLQ2);
            this.ifS2008_Panel1.Controls.Add(this.cbTaiKhoan);
            this.ifS2008_Panel1.Controls.Add(this.lbLQ3);
            this.ifS2008_Panel1.Controls.Add(this.lbLQ5);
            this.ifS2008_Panel1.Controls.Add(this.lbLQ4);
            this.ifS2008_Panel1.Location = new System.Drawing.Point(5, 6);
            this.ifS2008_Panel1.Name = "ifS2008_Panel1";
            this.ifS2008_Panel1.Size = new System.Drawing.Size(357, 205);
            this.ifS2008_Panel1.TabIndex = 0;
            // 
            // cbPBAN
            // 
            this.cbPBAN.AcceptNull = false;
            this.cbPBAN.AlowValidate = false;
            this.cbPBAN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPBAN.AutoSendTap = true;
            this.cbPBAN.autoSetDataTable = true;
            this.cbPBAN.BackColor = System.Drawing.Color.Transparent;
            this.cbPBAN.ChangeSizeOfTextbox = false;
            this.cbPBAN.charHot = "xx";
            this.cbPBAN.ChildControl = null;
            this.cbPBAN.col2ListviewValue = "";
            this.cbPBAN.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbPBAN.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbPBAN.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbPBAN.dataTable = null;
            this.cbPBAN.EnterTab = true;
            this.cbPBAN.FontListviewChild = null;
            this.cbPBAN.FontListviewParent = null;
            this.cbPBAN.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbPBAN.FormName = null;
            this.cbPBAN.Index = -1;
            this.cbPBAN.InvisibleLine = false;
            this.cbPBAN.isLine = false;
            this.cbPBAN.isOpenForm = true;
            this.cbPBAN.IsValidate = false;
            this.cbPBAN.keyHotLsv = "F9";
            this.cbPBAN.keyName = "F3";
            this.cbPBAN.KillHandle = false;
            this.cbPBAN.listviewColWidth1 = 70;
            this.cbPBAN.listviewHeigh = 140;
            this.cbPBAN.listviewWidth = 267;
            this.cbPBAN.Location = new System.Drawing.Point(116, 76);
            this.cbPBAN.lsvWidthMax = 540;
            this.cbPBAN.Msg = "Yeu cau nhap gia tri";
            this.cbPBAN.msgOpenForm = "Không có form này";
            this.cbPBAN.Name = "cbPBAN";
            this.cbPBAN.ParentControl = null;
            this.cbPBAN.ParentName = "SPLITS";
            this.cbPBAN.SelectedContent = "";
            this.cbPBAN.SelectedIndex = -1;
            this.cbPBAN.SelectedItem = null;
            this.cbPBAN.SelectedText = "";
            this.cbPBAN.SelectionStart = 0;
            this.cbPBAN.Size = new System.Drawing.Size(138, 22);
            this.cbPBAN.SizeOfLabel = 8.25F;
            this.cbPBAN.Sorted = false;
            this.cbPBAN.Sql = null;
            this.cbPBAN.strToolTip = null;
            this.cbPBAN.TabIndex = 4;
            this.cbPBAN.widthTextbox = 60;
            // 
            // lbPBAN
            // 
            this.lbPBAN.app1 = null;
            this.lbPBAN.AutoSize = true;
            this.lbPBAN.currHeight = 0;
            this.lbPBAN.currWidth = 0;
            this.lbPBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPBAN.Location = new System.Drawing.Point(3, 83);
            this.lbPBAN.Name = "lbPBAN";
            this.lbPBAN.NewFont = null;
            this.lbPBAN.NewSize = 0F;
            this.lbPBAN.Size = new System.Drawing.Size(59, 13);
            this.lbPBAN.TabIndex = 0;
            this.lbPBAN.Text = "Phòng ban";
            // 
            // cbCTMT
            // 
            this.cbCTMT.AcceptNull = false;
            this.cbCTMT.AlowValidate = false;
            this.cbCTMT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCTMT.AutoSendTap = true;
            this.cbCTMT.autoSetDataTable = true;
            this.cbCTMT.BackColor = System.Drawing.Color.Transparent;
            this.cbCTMT.ChangeSizeOfTextbox = false;
            this.cbCTMT.charHot = "xx";
            this.cbCTMT.ChildControl = null;
            this.cbCTMT.col2ListviewValue = "";
            this.cbCTMT.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbCTMT.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbCTMT.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbCTMT.dataTable = null;
            this.cbCTMT.EnterTab = true;
            this.cbCTMT.FontListviewChild = null;
            this.cbCTMT.FontListviewParent = null;
            this.cbCTMT.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbCTMT.FormName = null;
            this.cbCTMT.Index = -1;
            this.cbCTMT.InvisibleLine = false;
            this.cbCTMT.isLine = false;
            this.cbCTMT.isOpenForm = true;
            this.cbCTMT.IsValidate = false;
            this.cbCTMT.keyHotLsv = "F9";
            this.cbCTMT.keyName = "F3";
            this.cbCTMT.KillHandle = false;
            this.cbCTMT.listviewColWidth1 = 70;
            this.cbCTMT.listviewHeigh = 140;
            this.cbCTMT.listviewWidth = 267;
            this.cbCTMT.Location = new System.Drawing.Point(116, 369);
            this.cbCTMT.lsvWidthMax = 540;
            this.cbCTMT.Msg = "Yeu cau nhap gia tri";
            this.cbCTMT.msgOpenForm = "Không có form này";
            this.cbCTMT.Name = "cbCTMT";
            this.cbCTMT.ParentControl = null;
            this.cbCTMT.ParentName = "SPLITS";
            this.cbCTMT.SelectedContent = "";
            this.cbCTMT.SelectedIndex = -1;
            this.cbCTMT.SelectedItem = null;
            this.cbCTMT.SelectedText = "";
            this.cbCTMT.SelectionStart = 0;
            this.cbCTMT.Size = new System.Drawing.Size(172, 22);
            this.cbCTMT.SizeOfLabel = 8.25F;
            this.cbCTMT.Sorted = false;
            this.cbCTMT.Sql = null;
            this.cbCTMT.strToolTip = null;
            this.cbCTMT.TabIndex = 16;
            this.cbCTMT.widthTextbox = 60;
            // 
            // lbCTMT
            // 
            this.lbCTMT.app1 = null;
            this.lbCTMT.AutoSize = true;
            this.lbCTMT.currHeight = 0;
            this.lbCTMT.currWidth = 0;
            this.lbCTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCTMT.Location = new System.Drawing.Point(4, 371);
            this.lbCTMT.Name = "lbCTMT";
            this.lbCTMT.NewFont = null;
            this.lbCTMT.NewSize = 0F;
            this.lbCTMT.Size = new System.Drawing.Size(86, 13);
            this.lbCTMT.TabIndex = 20;
            this.lbCTMT.Text = "Chương trình MT";
            // 
            // cbLQ5
            // 
            this.cbLQ5.AcceptNull = true;
            this.cbLQ5.AlowValidate = false;
            this.cbLQ5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLQ5.AutoSendTap = true;
            this.cbLQ5.autoSetDataTable = true;
            this.cbLQ5.BackColor = System.Drawing.Color.Transparent;
            this.cbLQ5.ChangeSizeOfTextbox = false;
            this.cbLQ5.charHot = "xx";
            this.cbLQ5.ChildControl = null;
            this.cbLQ5.col2ListviewValue = "";
            this.cbLQ5.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbLQ5.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbLQ5.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbLQ5.dataTable = null;
            this.cbLQ5.EnterTab = true;
            this.cbLQ5.FontListviewChild = null;
            this.cbLQ5.FontListviewParent = null;
            this.cbLQ5.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbLQ5.FormName = null;
            this.cbLQ5.Index = -1;
            this.cbLQ5.InvisibleLine = false;
            this.cbLQ5.isLine = false;
            this.cbLQ5.isOpenForm = true;
            this.cbLQ5.IsValidate = true;
            this.cbLQ5.keyHotLsv = "F9";
            this.cbLQ5.keyName = "F3";
            this.cbLQ5.KillHandle = false;
            this.cbLQ5.listviewColWidth1 = 70;
            this.cbLQ5.listviewHeigh = 140;
            this.cbLQ5.listviewWidth = 267;
            this.cbLQ5.Location = new System.Drawing.Point(116, 465);
            this.cbLQ5.lsvWidthMax = 540;
            this.cbLQ5.Msg = "Yeu cau nhap gia tri";
            this.cbLQ5.msgOpenForm = "Không có form này";
            this.cbLQ5.Name = "cbLQ5";
            this.cbLQ5.ParentControl = null;
            this.cbLQ5.ParentName = "SPLITS";
            this.cbLQ5.SelectedContent = "";
            this.cbLQ5.SelectedIndex = -1;
            this.cbLQ5.SelectedItem = null;
            this.cbLQ5.SelectedText = "";
            this.cbLQ5.SelectionStart = 0;
            this.cbLQ5.Size = new System.Drawing.Size(138, 22);
            this.cbLQ5.SizeOfLabel = 8.25F;
            this.cbLQ5.Sorted = false;
            this.cbLQ5.Sql = null;
            this.cbLQ5.strToolTip = null;
            this.cbLQ5.TabIndex = 20;
            this.cbLQ5.widthTextbox = 60;
            // 
            // lbTaiKhoan
            // 
            this.lbTaiKhoan.app1 = null;
            this.lbTaiKhoan.AutoSize = true;
            this.lbTaiKhoan.currHeight = 0;
            this.lbTaiKhoan.currWidth = 0;
            this.lbTaiKhoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTaiKhoan.Location = new System.Drawing.Point(4, 11);
            this.lbTaiKhoan.Name = "lbTaiKhoan";
            this.lbTaiKhoan.NewFont = null;
            this.lbTaiKhoan.NewSize = 0F;
            this.lbTaiKhoan.Size = new System.Drawing.Size(58, 13);
            this.lbTaiKhoan.TabIndex = 0;
            this.lbTaiKhoan.Text = "Tài khoản ";
            // 
            // cbLQ4
            // 
            this.cbLQ4.AcceptNull = true;
            this.cbLQ4.AlowValidate = false;
            this.cbLQ4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLQ4.AutoSendTap = true;
            this.cbLQ4.autoSetDataTable = true;
            this.cbLQ4.BackColor = System.Drawing.Color.Transparent;
            this.cbLQ4.ChangeSizeOfTextbox = false;
            this.cbLQ4.charHot = "xx";
            this.cbLQ4.ChildControl = null;
            this.cbLQ4.col2ListviewValue = "";
            this.cbLQ4.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbLQ4.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbLQ4.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbLQ4.dataTable = null;
            this.cbLQ4.EnterTab = true;
            this.cbLQ4.FontListviewChild = null;
            this.cbLQ4.FontListviewParent = null;
            this.cbLQ4.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbLQ4.FormName = null;
            this.cbLQ4.Index = -1;
            this.cbLQ4.InvisibleLine = false;
            this.cbLQ4.isLine = false;
            this.cbLQ4.isOpenForm = true;
            this.cbLQ4.IsValidate = true;
            this.cbLQ4.keyHotLsv = "F9";
            this.cbLQ4.keyName = "F3";
            this.cbLQ4.KillHandle = false;
            this.cbLQ4.listviewColWidth1 = 70;
            this.cbLQ4.listviewHeigh = 140;
            this.cbLQ4.listviewWidth = 267;
            this.cbLQ4.Location = new System.Drawing.Point(116, 440);
            this.cbLQ4.lsvWidthMax = 540;
            this.cbLQ4.Msg = "Yeu cau nhap gia tri";
            this.cbLQ4.msgOpenForm = "Không có form này";
            this.cbLQ4.Name = "cbLQ4";
            this.cbLQ4.ParentControl = null;
            this.cbLQ4.ParentName = "SPLITS";
            this.cbLQ4.SelectedContent = "";
            this.cbLQ4.SelectedIndex = -1;
            this.cbLQ4.SelectedItem = null;
            this.cbLQ4.SelectedText = "";
            this.cbLQ4.SelectionStart = 0;
            this.cbLQ4.Size = new System.Drawing.Size(172, 22);
            this.cbLQ4.SizeOfLabel = 8.25F;
            this.cbLQ4.Sorted = false;
            this.cbLQ4.Sql = null;
            this.cbLQ4.strToolTip = null;
            this.cbLQ4.TabIndex = 19;
            this.cbLQ4.widthTextbox = 60;
            // 
            // lbChuong
            // 
            this.lbChuong.app1 = null;
            this.lbChuong.AutoSize = true;
            this.lbChuong.currHeight = 0;
            this.lbChuong.currWidth = 0;
            this.lbChuong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChuong.Location = new System.Drawing.Point(4, 34);
            this.lbChuong.Name = "lbChuong";
            this.lbChuong.NewFont = null;
            this.lbChuong.NewSize = 0F;
            this.lbChuong.Size = new System.Drawing.Size(47, 13);
            this.lbChuong.TabIndex = 0;
            this.lbChuong.Text = "Chương ";
            // 
            // cbLQ3
            // 
            this.cbLQ3.AcceptNull = true;
            this.cbLQ3.AlowValidate = false;
            this.cbLQ3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLQ3.AutoSendTap = true;
            this.cbLQ3.autoSetDataTable = true;
            this.cbLQ3.BackColor = System.Drawing.Color.Transparent;
            this.cbLQ3.ChangeSizeOfTextbox = false;
            this.cbLQ3.charHot = "xx";
            this.cbLQ3.ChildControl = null;
            this.cbLQ3.col2ListviewValue = "";
            this.cbLQ3.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbLQ3.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbLQ3.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbLQ3.dataTable = null;
            this.cbLQ3.EnterTab = true;
            this.cbLQ3.FontListviewChild = null;
            this.cbLQ3.FontListviewParent = null;
            this.cbLQ3.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbLQ3.FormName = null;
            this.cbLQ3.Index = -1;
            this.cbLQ3.InvisibleLine = false;
            this.cbLQ3.isLine = false;
            this.cbLQ3.isOpenForm = true;
            this.cbLQ3.IsValidate = true;
            this.cbLQ3.keyHotLsv = "F9";
            this.cbLQ3.keyName = "F3";
            this.cbLQ3.KillHandle = false;
            this.cbLQ3.listviewColWidth1 = 70;
            this.cbLQ3.listviewHeigh = 140;
            this.cbLQ3.listviewWidth = 267;
            this.cbLQ3.Location = new System.Drawing.Point(116, 416);
            this.cbLQ3.lsvWidthMax = 540;
            this.cbLQ3.Msg = "Yeu cau nhap gia tri";
            this.cbLQ3.msgOpenForm = "Không có form này";
            this.cbLQ3.Name = "cbLQ3";
            this.cbLQ3.ParentControl = null;
            this.cbLQ3.ParentName = "SPLITS";
            this.cbLQ3.SelectedContent = "";
            this.cbLQ3.SelectedIndex = -1;
            this.cbLQ3.SelectedItem = null;
            this.cbLQ3.SelectedText = "";
            this.cbLQ3.SelectionStart = 0;
            this.cbLQ3.Size = new System.Drawing.Size(172, 22);
            this.cbLQ3.SizeOfLabel = 8.25F;
            this.cbLQ3.Sorted = false;
            this.cbLQ3.Sql = null;
            this.cbLQ3.strToolTip = null;
            this.cbLQ3.TabIndex = 18;
            this.cbLQ3.widthTextbox = 60;
            // 
            // lbLoaiKhoan
            // 
            this.lbLoaiKhoan.app1 = null;
            this.lbLoaiKhoan.AutoSize = true;
            this.lbLoaiKhoan.currHeight = 0;
            this.lbLoaiKhoan.currWidth = 0;
            this.lbLoaiKhoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoaiKhoan.Location = new System.Drawing.Point(4, 57);
            this.lbLoaiKhoan.Name = "lbLoaiKhoan";
            this.lbLoaiKhoan.NewFont = null;
            this.lbLoaiKhoan.NewSize = 0F;
            this.lbLoaiKhoan.Size = new System.Drawing.Size(63, 13);
            this.lbLoaiKhoan.TabIndex = 0;
            this.lbLoaiKhoan.Text = "Loại khoản ";
            // 
            // cbLQ2
            // 
            this.cbLQ2.AcceptNull = true;
            this.cbLQ2.AlowValidate = false;
            this.cbLQ2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLQ2.AutoSendTap = true;
            this.cbLQ2.autoSetDataTable = true;
            this.cbLQ2.BackColor = System.Drawing.Color.Transparent;
            this.cbLQ2.ChangeSizeOfTextbox = false;
            this.cbLQ2.charHot = "xx";
            this.cbLQ2.ChildControl = null;
            this.cbLQ2.col2ListviewValue = "";
            this.cbLQ2.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbLQ2.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbLQ2.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbLQ2.dataTable = null;
            this.cbLQ2.EnterTab = true;
            this.cbLQ2.FontListviewChild = null;
            this.cbLQ2.FontListviewParent = null;
            this.cbLQ2.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbLQ2.FormName = null;
            this.cbLQ2.Index = -1;
            this.cbLQ2.InvisibleLine = false;
            this.cbLQ2.isLine = false;
            this.cbLQ2.isOpenForm = true;
            this.cbLQ2.IsValidate = true;
            this.cbLQ2.keyHotLsv = "F9";
            this.cbLQ2.keyName = "F3";
            this.cbLQ2.KillHandle = false;
            this.cbLQ2.listviewColWidth1 = 70;
            this.cbLQ2.listviewHeigh = 140;
            this.cbLQ2.listviewWidth = 267;
            this.cbLQ2.Location = new System.Drawing.Point(116, 392);
            this.cbLQ2.lsvWidthMax = 540;
            this.cbLQ2.Msg = "Yeu cau nhap gia tri";
            this.cbLQ2.msgOpenForm = "Không có form này";
            this.cbLQ2.Name = "cbLQ2";
            this.cbLQ2.ParentControl = null;
            this.cbLQ2.ParentName = "SPLITS";
            this.cbLQ2.SelectedContent = "";
            this.cbLQ2.SelectedIndex = -1;
            this.cbLQ2.SelectedItem = null;
            this.cbLQ2.SelectedText = "";
            this.cbLQ2.SelectionStart = 0;
            this.cbLQ2.Size = new System.Drawing.Size(172, 22);
            this.cbLQ2.SizeOfLabel = 8.25F;
            this.cbLQ2.Sorted = false;
            this.cbLQ2.Sql = null;
            this.cbLQ2.strToolTip = null;
            this.cbLQ2.TabIndex = 17;
            this.cbLQ2.widthTextbox = 60;
            // 
            // lbDTTH
            // 
            this.lbDTTH.app1 = null;
            this.lbDTTH.AutoSize = true;
            this.lbDTTH.currHeight = 0;
            this.lbDTTH.currWidth = 0;
            this.lbDTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDTTH.Location = new System.Drawing.Point(4, 108);
            this.lbDTTH.Name = "lbDTTH";
            this.lbDTTH.NewFont = null;
            this.lbDTTH.NewSize = 0F;
            this.lbDTTH.Size = new System.Drawing.Size(92, 13);
            this.lbDTTH.TabIndex = 0;
            this.lbDTTH.Text = "Đối tượng tập hợp";
            // 
            // cbLQ1
            // 
            this.cbLQ1.AcceptNull = true;
            this.cbLQ1.AlowValidate = false;
            this.cbLQ1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLQ1.AutoSendTap = true;
            this.cbLQ1.autoSetDataTable = true;
            this.cbLQ1.BackColor = System.Drawing.Color.Transparent;
            this.cbLQ1.ChangeSizeOfTextbox = false;
            this.cbLQ1.charHot = "xx";
            this.cbLQ1.ChildControl = null;
            this.cbLQ1.col2ListviewValue = "";
            this.cbLQ1.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbLQ1.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbLQ1.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbLQ1.dataTable = null;
            this.cbLQ1.EnterTab = true;
            this.cbLQ1.FontListviewChild = null;
            this.cbLQ1.FontListviewParent = null;
            this.cbLQ1.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbLQ1.FormName = null;
            this.cbLQ1.Index = -1;
            this.cbLQ1.InvisibleLine = false;
            this.cbLQ1.isLine = false;
            this.cbLQ1.isOpenForm = true;
            this.cbLQ1.IsValidate = true;
            this.cbLQ1.keyHotLsv = "F9";
            this.cbLQ1.keyName = "F3";
            this.cbLQ1.KillHandle = false;
            this.cbLQ1.listviewColWidth1 = 70;
            this.cbLQ1.listviewHeigh = 140;
            this.cbLQ1.listviewWidth = 267;
            this.cbLQ1.Location = new System.Drawing.Point(233, 421);
            this.cbLQ1.lsvWidthMax = 540;
            this.cbLQ1.Msg = "Yeu cau nhap gia tri";
            this.cbLQ1.msgOpenForm = "Không có form này";
            this.cbLQ1.Name = "cbLQ1";
            this.cbLQ1.ParentControl = null;
            this.cbLQ1.ParentName = "SPLITS";
            this.cbLQ1.SelectedContent = "";
            this.cbLQ1.SelectedIndex = -1;
            this.cbLQ1.SelectedItem = null;
            this.cbLQ1.SelectedText = "";
            this.cbLQ1.SelectionStart = 0;
            this.cbLQ1.Size = new System.Drawing.Size(172, 22);
            this.cbLQ1.SizeOfLabel = 8.25F;
            this.cbLQ1.Sorted = false;
            this.cbLQ1.Sql = null;
            this.cbLQ1.strToolTip = null;
            this.cbLQ1.TabIndex = 16;
            this.cbLQ1.widthTextbox = 60;
            // 
            // lbNV
            // 
            this.lbNV.app1 = null;
            this.lbNV.AutoSize = true;
            this.lbNV.currHeight = 0;
            this.lbNV.currWidth = 0;
            this.lbNV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNV.Location = new System.Drawing.Point(4, 278);
            this.lbNV.Name = "lbNV";
            this.lbNV.NewFont = null;
            this.lbNV.NewSize = 0F;
            this.lbNV.Size = new System.Drawing.Size(81, 13);
            this.lbNV.TabIndex = 0;
            this.lbNV.Text = "Nguồn kinh phí";
            // 
            // cbNGHIEPVU
            // 
            this.cbNGHIEPVU.AcceptNull = false;
            this.cbNGHIEPVU.AlowValidate = false;
            this.cbNGHIEPVU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNGHIEPVU.AutoSendTap = true;
            this.cbNGHIEPVU.autoSetDataTable = true;
            this.cbNGHIEPVU.BackColor = System.Drawing.Color.Transparent;
            this.cbNGHIEPVU.ChangeSizeOfTextbox = false;
            this.cbNGHIEPVU.charHot = "xx";
            this.cbNGHIEPVU.ChildControl = null;
            this.cbNGHIEPVU.col2ListviewValue = "";
            this.cbNGHIEPVU.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbNGHIEPVU.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbNGHIEPVU.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbNGHIEPVU.dataTable = null;
            this.cbNGHIEPVU.EnterTab = true;
            this.cbNGHIEPVU.FontListviewChild = null;
            this.cbNGHIEPVU.FontListviewParent = null;
            this.cbNGHIEPVU.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNGHIEPVU.FormName = null;
            this.cbNGHIEPVU.Index = -1;
            this.cbNGHIEPVU.InvisibleLine = false;
            this.cbNGHIEPVU.isLine = false;
            this.cbNGHIEPVU.isOpenForm = true;
            this.cbNGHIEPVU.IsValidate = false;
            this.cbNGHIEPVU.keyHotLsv = "F9";
            this.cbNGHIEPVU.keyName = "F3";
            this.cbNGHIEPVU.KillHandle = false;
            this.cbNGHIEPVU.listviewColWidth1 = 70;
            this.cbNGHIEPVU.listviewHeigh = 140;
            this.cbNGHIEPVU.listviewWidth = 267;
            this.cbNGHIEPVU.Location = new System.Drawing.Point(116, 345);
            this.cbNGHIEPVU.lsvWidthMax = 540;
            this.cbNGHIEPVU.Msg = "Yeu cau nhap gia tri";
            this.cbNGHIEPVU.msgOpenForm = "Không có form này";
            this.cbNGHIEPVU.Name = "cbNGHIEPVU";
            this.cbNGHIEPVU.ParentControl = null;
            this.cbNGHIEPVU.ParentName = "SPLITS";
            this.cbNGHIEPVU.SelectedContent = "";
            this.cbNGHIEPVU.SelectedIndex = -1;
            this.cbNGHIEPVU.SelectedItem = null;
            this.cbNGHIEPVU.SelectedText = "";
            this.cbNGHIEPVU.SelectionStart = 0;
            this.cbNGHIEPVU.Size = new System.Drawing.Size(172, 22);
            this.cbNGHIEPVU.SizeOfLabel = 8.25F;
            this.cbNGHIEPVU.Sorted = false;
            this.cbNGHIEPVU.Sql = null;
            this.cbNGHIEPVU.strToolTip = null;
            this.cbNGHIEPVU.TabIndex = 15;
            this.cbNGHIEPVU.widthTextbox = 60;
            // 
            // lbMDA
            // 
            this.lbMDA.app1 = null;
            this.lbMDA.AutoSize = true;
            this.lbMDA.currHeight = 0;
            this.lbMDA.currWidth = 0;
            this.lbMDA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMDA.Location = new System.Drawing.Point(4, 132);
            this.lbMDA.Name = "lbMDA";
            this.lbMDA.NewFont = null;
            this.lbMDA.NewSize = 0F;
            this.lbMDA.Size = new System.Drawing.Size(39, 13);
            this.lbMDA.TabIndex = 0;
            this.lbMDA.Text = "Dự án ";
            // 
            // cbHDKT
            // 
            this.cbHDKT.AcceptNull = false;
            this.cbHDKT.AlowValidate = false;
            this.cbHDKT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHDKT.AutoSendTap = true;
            this.cbHDKT.autoSetDataTable = true;
            this.cbHDKT.BackColor = System.Drawing.Color.Transparent;
            this.cbHDKT.ChangeSizeOfTextbox = false;
            this.cbHDKT.charHot = "xx";
            this.cbHDKT.ChildControl = null;
            this.cbHDKT.col2ListviewValue = "";
            this.cbHDKT.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbHDKT.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbHDKT.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbHDKT.dataTable = null;
            this.cbHDKT.EnterTab = true;
            this.cbHDKT.FontListviewChild = null;
            this.cbHDKT.FontListviewParent = null;
            this.cbHDKT.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbHDKT.FormName = null;
            this.cbHDKT.Index = -1;
            this.cbHDKT.InvisibleLine = false;
            this.cbHDKT.isLine = false;
            this.cbHDKT.isOpenForm = true;
            this.cbHDKT.IsValidate = false;
            this.cbHDKT.keyHotLsv = "F9";
            this.cbHDKT.keyName = "F3";
            this.cbHDKT.KillHandle = false;
            this.cbHDKT.listviewColWidth1 = 70;
            this.cbHDKT.listviewHeigh = 140;
            this.cbHDKT.listviewWidth = 267;
            this.cbHDKT.Location = new System.Drawing.Point(116, 321);
            this.cbHDKT.lsvWidthMax = 540;
            this.cbHDKT.Msg = "Yeu cau nhap gia tri";
            this.cbHDKT.msgOpenForm = "Không có form này";
            this.cbHDKT.Name = "cbHDKT";
            this.cbHDKT.ParentControl = null;
            this.cbHDKT.ParentName = "SPLITS";
            this.cbHDKT.SelectedContent = "";
            this.cbHDKT.SelectedIndex = -1;
            this.cbHDKT.SelectedItem = null;
            this.cbHDKT.SelectedText = "";
            this.cbHDKT.SelectionStart = 0;
            this.cbHDKT.Size = new System.Drawing.Size(172, 22);
            this.cbHDKT.SizeOfLabel = 8.25F;
            this.cbHDKT.Sorted = false;
            this.cbHDKT.Sql = null;
            this.cbHDKT.strToolTip = null;
            this.cbHDKT.TabIndex = 14;
            this.cbHDKT.widthTextbox = 60;
            // 
            // lbHMGN
            // 
            this.lbHMGN.app1 = null;
            this.lbHMGN.AutoSize = true;
            this.lbHMGN.currHeight = 0;
            this.lbHMGN.currWidth = 0;
            this.lbHMGN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHMGN.Location = new System.Drawing.Point(4, 254);
            this.lbHMGN.Name = "lbHMGN";
            this.lbHMGN.NewFont = null;
            this.lbHMGN.NewSize = 0F;
            this.lbHMGN.Size = new System.Drawing.Size(102, 13);
            this.lbHMGN.TabIndex = 0;
            this.lbHMGN.Text = "Hạng mục giải ngân";
            // 
            // lbHMDA
            // 
            this.lbHMDA.app1 = null;
            this.lbHMDA.AutoSize = true;
            this.lbHMDA.currHeight = 0;
            this.lbHMDA.currWidth = 0;
            this.lbHMDA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHMDA.Location = new System.Drawing.Point(4, 229);
            this.lbHMDA.Name = "lbHMDA";
            this.lbHMDA.NewFont = null;
            this.lbHMDA.NewSize = 0F;
            this.lbHMDA.Size = new System.Drawing.Size(86, 13);
            this.lbHMDA.TabIndex = 0;
            this.lbHMDA.Text = "Hạng mục dự án";
            // 
            // lbHMCT
            // 
            this.lbHMCT.app1 = null;
            this.lbHMCT.AutoSize = true;
            this.lbHMCT.currHeight = 0;
            this.lbHMCT.currWidth = 0;
            this.lbHMCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHMCT.Location = new System.Drawing.Point(4, 205);
            this.lbHMCT.Name = "lbHMCT";
            this.lbHMCT.NewFont = null;
            this.lbHMCT.NewSize = 0F;
            this.lbHMCT.Size = new System.Drawing.Size(106, 13);
            this.lbHMCT.TabIndex = 0;
            this.lbHMCT.Text = "Hạng mục công trình";
            // 
            // cbKMCP
            // 
            this.cbKMCP.AcceptNull = false;
            this.cbKMCP.AlowValidate = false;
            this.cbKMCP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKMCP.AutoSendTap = true;
            this.cbKMCP.autoSetDataTable = true;
            this.cbKMCP.BackColor = System.Drawing.Color.Transparent;
            this.cbKMCP.ChangeSizeOfTextbox = false;
            this.cbKMCP.charHot = "xx";
            this.cbKMCP.ChildControl = null;
            this.cbKMCP.col2ListviewValue = "";
            this.cbKMCP.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbKMCP.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbKMCP.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbKMCP.dataTable = null;
            this.cbKMCP.EnterTab = true;
            this.cbKMCP.FontListviewChild = null;
            this.cbKMCP.FontListviewParent = null;
            this.cbKMCP.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbKMCP.FormName = null;
            this.cbKMCP.Index = -1;
            this.cbKMCP.InvisibleLine = false;
            this.cbKMCP.isLine = false;
            this.cbKMCP.isOpenForm = true;
            this.cbKMCP.IsValidate = false;
            this.cbKMCP.keyHotLsv = "F9";
            this.cbKMCP.keyName = "F3";
            this.cbKMCP.KillHandle = false;
            this.cbKMCP.listviewColWidth1 = 70;
            this.cbKMCP.listviewHeigh = 140;
            this.cbKMCP.listviewWidth = 267;
            this.cbKMCP.Location = new System.Drawing.Point(116, 298);
            this.cbKMCP.lsvWidthMax = 540;
            this.cbKMCP.Msg = "Yeu cau nhap gia tri";
            this.cbKMCP.msgOpenForm = "Không có form này";
            this.cbKMCP.Name = "cbKMCP";
            this.cbKMCP.ParentControl = null;
            this.cbKMCP.ParentName = "SPLITS";
            this.cbKMCP.SelectedContent = "";
            this.cbKMCP.SelectedIndex = -1;
            this.cbKMCP.SelectedItem = null;
            this.cbKMCP.SelectedText = "";
            this.cbKMCP.SelectionStart = 0;
            this.cbKMCP.Size = new System.Drawing.Size(172, 22);
            this.cbKMCP.SizeOfLabel = 8.25F;
            this.cbKMCP.Sorted = false;
            this.cbKMCP.Sql = null;
            this.cbKMCP.strToolTip = null;
            this.cbKMCP.TabIndex = 13;
            this.cbKMCP.widthTextbox = 60;
            // 
            // lbCPXD
            // 
            this.lbCPXD.app1 = null;
            this.lbCPXD.AutoSize = true;
            this.lbCPXD.currHeight = 0;
            this.lbCPXD.currWidth = 0;
            this.lbCPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCPXD.Location = new System.Drawing.Point(4, 157);
            this.lbCPXD.Name = "lbCPXD";
            this.lbCPXD.NewFont = null;
            this.lbCPXD.NewSize = 0F;
            this.lbCPXD.Size = new System.Drawing.Size(77, 13);
            this.lbCPXD.TabIndex = 0;
            this.lbCPXD.Text = "Khoản chi phí ";
            // 
            // cbNV
            // 
            this.cbNV.AcceptNull = false;
            this.cbNV.AlowValidate = false;
            this.cbNV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNV.AutoSendTap = true;
            this.cbNV.autoSetDataTable = true;
            this.cbNV.BackColor = System.Drawing.Color.Transparent;
            this.cbNV.ChangeSizeOfTextbox = false;
            this.cbNV.charHot = "xx";
            this.cbNV.ChildControl = null;
            this.cbNV.col2ListviewValue = "";
            this.cbNV.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbNV.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbNV.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbNV.dataTable = null;
            this.cbNV.EnterTab = true;
            this.cbNV.FontListviewChild = null;
            this.cbNV.FontListviewParent = null;
            this.cbNV.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbNV.FormName = null;
            this.cbNV.Index = -1;
            this.cbNV.InvisibleLine = false;
            this.cbNV.isLine = false;
            this.cbNV.isOpenForm = true;
            this.cbNV.IsValidate = false;
            this.cbNV.keyHotLsv = "F9";
            this.cbNV.keyName = "F3";
            this.cbNV.KillHandle = false;
            this.cbNV.listviewColWidth1 = 70;
            this.cbNV.listviewHeigh = 140;
            this.cbNV.listviewWidth = 267;
            this.cbNV.Location = new System.Drawing.Point(116, 275);
            this.cbNV.lsvWidthMax = 540;
            this.cbNV.Msg = "Yeu cau nhap gia tri";
            this.cbNV.msgOpenForm = "Không có form này";
            this.cbNV.Name = "cbNV";
            this.cbNV.ParentControl = null;
            this.cbNV.ParentName = "SPLITS";
            this.cbNV.SelectedContent = "";
            this.cbNV.SelectedIndex = -1;
            this.cbNV.SelectedItem = null;
            this.cbNV.SelectedText = "";
            this.cbNV.SelectionStart = 0;
            this.cbNV.Size = new System.Drawing.Size(172, 22);
            this.cbNV.SizeOfLabel = 8.25F;
            this.cbNV.Sorted = false;
            this.cbNV.Sql = null;
            this.cbNV.strToolTip = null;
            this.cbNV.TabIndex = 12;
            this.cbNV.widthTextbox = 60;
            // 
            // lbKMCP
            // 
            this.lbKMCP.app1 = null;
            this.lbKMCP.AutoSize = true;
            this.lbKMCP.currHeight = 0;
            this.lbKMCP.currWidth = 0;
            this.lbKMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbKMCP.Location = new System.Drawing.Point(4, 300);
            this.lbKMCP.Name = "lbKMCP";
            this.lbKMCP.NewFont = null;
            this.lbKMCP.NewSize = 0F;
            this.lbKMCP.Size = new System.Drawing.Size(98, 13);
            this.lbKMCP.TabIndex = 0;
            this.lbKMCP.Text = "Mục lục ngân sách";
            // 
            // cbHMGN
            // 
            this.cbHMGN.AcceptNull = false;
            this.cbHMGN.AlowValidate = false;
            this.cbHMGN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHMGN.AutoSendTap = true;
            this.cbHMGN.autoSetDataTable = true;
            this.cbHMGN.BackColor = System.Drawing.Color.Transparent;
            this.cbHMGN.ChangeSizeOfTextbox = false;
            this.cbHMGN.charHot = "xx";
            this.cbHMGN.ChildControl = null;
            this.cbHMGN.col2ListviewValue = "";
            this.cbHMGN.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbHMGN.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbHMGN.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbHMGN.dataTable = null;
            this.cbHMGN.EnterTab = true;
            this.cbHMGN.FontListviewChild = null;
            this.cbHMGN.FontListviewParent = null;
            this.cbHMGN.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbHMGN.FormName = null;
            this.cbHMGN.Index = -1;
            this.cbHMGN.InvisibleLine = false;
            this.cbHMGN.isLine = false;
            this.cbHMGN.isOpenForm = true;
            this.cbHMGN.IsValidate = false;
            this.cbHMGN.keyHotLsv = "F9";
            this.cbHMGN.keyName = "F3";
            this.cbHMGN.KillHandle = false;
            this.cbHMGN.listviewColWidth1 = 70;
            this.cbHMGN.listviewHeigh = 140;
            this.cbHMGN.listviewWidth = 267;
            this.cbHMGN.Location = new System.Drawing.Point(116, 250);
            this.cbHMGN.lsvWidthMax = 540;
            this.cbHMGN.Msg = "Yeu cau nhap gia tri";
            this.cbHMGN.msgOpenForm = "Không có form này";
            this.cbHMGN.Name = "cbHMGN";
            this.cbHMGN.ParentControl = null;
            this.cbHMGN.ParentName = "SPLITS";
            this.cbHMGN.SelectedContent = "";
            this.cbHMGN.SelectedIndex = -1;
            this.cbHMGN.SelectedItem = null;
            this.cbHMGN.SelectedText = "";
            this.cbHMGN.SelectionStart = 0;
            this.cbHMGN.Size = new System.Drawing.Size(172, 22);
            this.cbHMGN.SizeOfLabel = 8.25F;
            this.cbHMGN.Sorted = false;
            this.cbHMGN.Sql = null;
            this.cbHMGN.strToolTip = null;
            this.cbHMGN.TabIndex = 11;
            this.cbHMGN.widthTextbox = 60;
            // 
            // cbHMDA
            // 
            this.cbHMDA.AcceptNull = false;
            this.cbHMDA.AlowValidate = false;
            this.cbHMDA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHMDA.AutoSendTap = true;
            this.cbHMDA.autoSetDataTable = true;
            this.cbHMDA.BackColor = System.Drawing.Color.Transparent;
            this.cbHMDA.ChangeSizeOfTextbox = false;
            this.cbHMDA.charHot = "xx";
            this.cbHMDA.ChildControl = null;
            this.cbHMDA.col2ListviewValue = "";
            this.cbHMDA.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbHMDA.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbHMDA.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbHMDA.dataTable = null;
            this.cbHMDA.EnterTab = true;
            this.cbHMDA.FontListviewChild = null;
            this.cbHMDA.FontListviewParent = null;
            this.cbHMDA.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbHMDA.FormName = null;
            this.cbHMDA.Index = -1;
            this.cbHMDA.InvisibleLine = false;
            this.cbHMDA.isLine = false;
            this.cbHMDA.isOpenForm = true;
            this.cbHMDA.IsValidate = false;
            this.cbHMDA.keyHotLsv = "F9";
            this.cbHMDA.keyName = "F3";
            this.cbHMDA.KillHandle = false;
            this.cbHMDA.listviewColWidth1 = 70;
            this.cbHMDA.listviewHeigh = 140;
            this.cbHMDA.listviewWidth = 267;
            this.cbHMDA.Location = new System.Drawing.Point(116, 225);
            this.cbHMDA.lsvWidthMax = 540;
            this.cbHMDA.Msg = "Yeu cau nhap gia tri";
            this.cbHMDA.msgOpenForm = "Không có form này";
            this.cbHMDA.Name = "cbHMDA";
            this.cbHMDA.ParentControl = null;
            this.cbHMDA.ParentName = "SPLITS";
            this.cbHMDA.SelectedContent = "";
            this.cbHMDA.SelectedIndex = -1;
            this.cbHMDA.SelectedItem = null;
            this.cbHMDA.SelectedText = "";
            this.cbHMDA.SelectionStart = 0;
            this.cbHMDA.Size = new System.Drawing.Size(172, 22);
            this.cbHMDA.SizeOfLabel = 8.25F;
            this.cbHMDA.Sorted = false;
            this.cbHMDA.Sql = null;
            this.cbHMDA.strToolTip = null;
            this.cbHMDA.TabIndex = 10;
            this.cbHMDA.widthTextbox = 60;
            // 
            // cbHMCT
            // 
            this.cbHMCT.AcceptNull = false;
            this.cbHMCT.AlowValidate = false;
            this.cbHMCT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHMCT.AutoSendTap = true;
            this.cbHMCT.autoSetDataTable = true;
            this.cbHMCT.BackColor = System.Drawing.Color.Transparent;
            this.cbHMCT.ChangeSizeOfTextbox = false;
            this.cbHMCT.charHot = "xx";
            this.cbHMCT.ChildControl = null;
            this.cbHMCT.col2ListviewValue = "";
            this.cbHMCT.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbHMCT.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbHMCT.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbHMCT.dataTable = null;
            this.cbHMCT.EnterTab = true;
            this.cbHMCT.FontListviewChild = null;
            this.cbHMCT.FontListviewParent = null;
            this.cbHMCT.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbHMCT.FormName = null;
            this.cbHMCT.Index = -1;
            this.cbHMCT.InvisibleLine = false;
            this.cbHMCT.isLine = false;
            this.cbHMCT.isOpenForm = true;
            this.cbHMCT.IsValidate = false;
            this.cbHMCT.keyHotLsv = "F9";
            this.cbHMCT.keyName = "F3";
            this.cbHMCT.KillHandle = false;
            this.cbHMCT.listviewColWidth1 = 70;
            this.cbHMCT.listviewHeigh = 140;
            this.cbHMCT.listviewWidth = 267;
            this.cbHMCT.Location = new System.Drawing.Point(116, 201);
            this.cbHMCT.lsvWidthMax = 540;
            this.cbHMCT.Msg = "Yeu cau nhap gia tri";
            this.cbHMCT.msgOpenForm = "Không có form này";
            this.cbHMCT.Name = "cbHMCT";
            this.cbHMCT.ParentControl = null;
            this.cbHMCT.ParentName = "SPLITS";
            this.cbHMCT.SelectedContent = "";
            this.cbHMCT.SelectedIndex = -1;
            this.cbHMCT.SelectedItem = null;
            this.cbHMCT.SelectedText = "";
            this.cbHMCT.SelectionStart = 0;
            this.cbHMCT.Size = new System.Drawing.Size(172, 22);
            this.cbHMCT.SizeOfLabel = 8.25F;
            this.cbHMCT.Sorted = false;
            this.cbHMCT.Sql = null;
            this.cbHMCT.strToolTip = null;
            this.cbHMCT.TabIndex = 9;
            this.cbHMCT.widthTextbox = 60;
            // 
            // cbChuong
            // 
            this.cbChuong.AcceptNull = false;
            this.cbChuong.AlowValidate = false;
            this.cbChuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbChuong.AutoSendTap = true;
            this.cbChuong.autoSetDataTable = true;
            this.cbChuong.BackColor = System.Drawing.Color.Transparent;
            this.cbChuong.ChangeSizeOfTextbox = false;
            this.cbChuong.charHot = "xx";
            this.cbChuong.ChildControl = null;
            this.cbChuong.col2ListviewValue = "";
            this.cbChuong.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbChuong.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbChuong.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbChuong.dataTable = null;
            this.cbChuong.EnterTab = true;
            this.cbChuong.FontListviewChild = null;
            this.cbChuong.FontListviewParent = null;
            this.cbChuong.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbChuong.FormName = null;
            this.cbChuong.Index = -1;
            this.cbChuong.InvisibleLine = false;
            this.cbChuong.isLine = false;
            this.cbChuong.isOpenForm = true;
            this.cbChuong.IsValidate = false;
            this.cbChuong.keyHotLsv = "F9";
            this.cbChuong.keyName = "F3";
            this.cbChuong.KillHandle = false;
            this.cbChuong.listviewColWidth1 = 70;
            this.cbChuong.listviewHeigh = 140;
            this.cbChuong.listviewWidth = 267;
            this.cbChuong.Location = new System.Drawing.Point(116, 30);
            this.cbChuong.lsvWidthMax = 540;
            this.cbChuong.Msg = "Yeu cau nhap gia tri";
            this.cbChuong.msgOpenForm = "Không có form này";
            this.cbChuong.Name = "cbChuong";
            this.cbChuong.ParentControl = null;
            this.cbChuong.ParentName = "SPLITS";
            this.cbChuong.SelectedContent = "";
            this.cbChuong.SelectedIndex = -1;
            this.cbChuong.SelectedItem = null;
            this.cbChuong.SelectedText = "";
            this.cbChuong.SelectionStart = 0;
            this.cbChuong.Size = new System.Drawing.Size(172, 22);
            this.cbChuong.SizeOfLabel = 8.25F;
            this.cbChuong.Sorted = false;
            this.cbChuong.Sql = null;
            this.cbChuong.strToolTip = null;
            this.cbChuong.TabIndex = 2;
            this.cbChuong.widthTextbox = 60;
            // 
            // cbDTPN
            // 
            this.cbDTPN.AcceptNull = false;
            this.cbDTPN.AlowValidate = false;
            this.cbDTPN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDTPN.AutoSendTap = true;
            this.cbDTPN.autoSetDataTable = true;
            this.cbDTPN.BackColor = System.Drawing.Color.Transparent;
            this.cbDTPN.ChangeSizeOfTextbox = false;
            this.cbDTPN.charHot = "xx";
            this.cbDTPN.ChildControl = null;
            this.cbDTPN.col2ListviewValue = "";
            this.cbDTPN.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbDTPN.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbDTPN.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbDTPN.dataTable = null;
            this.cbDTPN.EnterTab = true;
            this.cbDTPN.FontListviewChild = null;
            this.cbDTPN.FontListviewParent = null;
            this.cbDTPN.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbDTPN.FormName = null;
            this.cbDTPN.Index = -1;
            this.cbDTPN.InvisibleLine = false;
            this.cbDTPN.isLine = false;
            this.cbDTPN.isOpenForm = true;
            this.cbDTPN.IsValidate = false;
            this.cbDTPN.keyHotLsv = "F9";
            this.cbDTPN.keyName = "F3";
            this.cbDTPN.KillHandle = false;
            this.cbDTPN.listviewColWidth1 = 70;
            this.cbDTPN.listviewHeigh = 140;
            this.cbDTPN.listviewWidth = 267;
            this.cbDTPN.Location = new System.Drawing.Point(116, 177);
            this.cbDTPN.lsvWidthMax = 540;
            this.cbDTPN.Msg = "Yeu cau nhap gia tri";
            this.cbDTPN.msgOpenForm = "Không có form này";
            this.cbDTPN.Name = "cbDTPN";
            this.cbDTPN.ParentControl = null;
            this.cbDTPN.ParentName = "SPLITS";
            this.cbDTPN.SelectedContent = "";
            this.cbDTPN.SelectedIndex = -1;
            this.cbDTPN.SelectedItem = null;
            this.cbDTPN.SelectedText = "";
            this.cbDTPN.SelectionStart = 0;
            this.cbDTPN.Size = new System.Drawing.Size(172, 22);
            this.cbDTPN.SizeOfLabel = 8.25F;
            this.cbDTPN.Sorted = false;
            this.cbDTPN.Sql = null;
            this.cbDTPN.strToolTip = null;
            this.cbDTPN.TabIndex = 8;
            this.cbDTPN.widthTextbox = 60;
            // 
            // lbHDKT
            // 
            this.lbHDKT.app1 = null;
            this.lbHDKT.AutoSize = true;
            this.lbHDKT.currHeight = 0;
            this.lbHDKT.currWidth = 0;
            this.lbHDKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHDKT.Location = new System.Drawing.Point(4, 323);
            this.lbHDKT.Name = "lbHDKT";
            this.lbHDKT.NewFont = null;
            this.lbHDKT.NewSize = 0F;
            this.lbHDKT.Size = new System.Drawing.Size(90, 13);
            this.lbHDKT.TabIndex = 0;
            this.lbHDKT.Text = "Hợp đồng kinh tế";
            // 
            // lbDTPN
            // 
            this.lbDTPN.app1 = null;
            this.lbDTPN.AutoSize = true;
            this.lbDTPN.currHeight = 0;
            this.lbDTPN.currWidth = 0;
            this.lbDTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDTPN.Location = new System.Drawing.Point(4, 182);
            this.lbDTPN.Name = "lbDTPN";
            this.lbDTPN.NewFont = null;
            this.lbDTPN.NewSize = 0F;
            this.lbDTPN.Size = new System.Drawing.Size(107, 13);
            this.lbDTPN.TabIndex = 0;
            this.lbDTPN.Text = "Đối tượng pháp nhân";
            // 
            // cbLoaiKhoan
            // 
            this.cbLoaiKhoan.AcceptNull = false;
            this.cbLoaiKhoan.AlowValidate = false;
            this.cbLoaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLoaiKhoan.AutoSendTap = true;
            this.cbLoaiKhoan.autoSetDataTable = true;
            this.cbLoaiKhoan.BackColor = System.Drawing.Color.Transparent;
            this.cbLoaiKhoan.ChangeSizeOfTextbox = false;
            this.cbLoaiKhoan.charHot = "xx";
            this.cbLoaiKhoan.ChildControl = null;
            this.cbLoaiKhoan.col2ListviewValue = "";
            this.cbLoaiKhoan.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbLoaiKhoan.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbLoaiKhoan.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbLoaiKhoan.dataTable = null;
            this.cbLoaiKhoan.EnterTab = true;
            this.cbLoaiKhoan.FontListviewChild = null;
            this.cbLoaiKhoan.FontListviewParent = null;
            this.cbLoaiKhoan.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbLoaiKhoan.FormName = null;
            this.cbLoaiKhoan.Index = -1;
            this.cbLoaiKhoan.InvisibleLine = false;
            this.cbLoaiKhoan.isLine = false;
            this.cbLoaiKhoan.isOpenForm = true;
            this.cbLoaiKhoan.IsValidate = false;
            this.cbLoaiKhoan.keyHotLsv = "F9";
            this.cbLoaiKhoan.keyName = "F3";
            this.cbLoaiKhoan.KillHandle = false;
            this.cbLoaiKhoan.listviewColWidth1 = 70;
            this.cbLoaiKhoan.listviewHeigh = 140;
            this.cbLoaiKhoan.listviewWidth = 267;
            this.cbLoaiKhoan.Location = new System.Drawing.Point(116, 53);
            this.cbLoaiKhoan.lsvWidthMax = 540;
            this.cbLoaiKhoan.Msg = "Yeu cau nhap gia tri";
            this.cbLoaiKhoan.msgOpenForm = "Không có form này";
            this.cbLoaiKhoan.Name = "cbLoaiKhoan";
            this.cbLoaiKhoan.ParentControl = null;
            this.cbLoaiKhoan.ParentName = "SPLITS";
            this.cbLoaiKhoan.SelectedContent = "";
            this.cbLoaiKhoan.SelectedIndex = -1;
            this.cbLoaiKhoan.SelectedItem = null;
            this.cbLoaiKhoan.SelectedText = "";
            this.cbLoaiKhoan.SelectionStart = 0;
            this.cbLoaiKhoan.Size = new System.Drawing.Size(172, 22);
            this.cbLoaiKhoan.SizeOfLabel = 8.25F;
            this.cbLoaiKhoan.Sorted = false;
            this.cbLoaiKhoan.Sql = null;
            this.cbLoaiKhoan.strToolTip = null;
            this.cbLoaiKhoan.TabIndex = 3;
            this.cbLoaiKhoan.widthTextbox = 60;
            // 
            // cbCPXP
            // 
            this.cbCPXP.AcceptNull = false;
            this.cbCPXP.AlowValidate = false;
            this.cbCPXP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCPXP.AutoSendTap = true;
            this.cbCPXP.autoSetDataTable = true;
            this.cbCPXP.BackColor = System.Drawing.Color.Transparent;
            this.cbCPXP.ChangeSizeOfTextbox = false;
            this.cbCPXP.charHot = "xx";
            this.cbCPXP.ChildControl = null;
            this.cbCPXP.col2ListviewValue = "";
            this.cbCPXP.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbCPXP.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbCPXP.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbCPXP.dataTable = null;
            this.cbCPXP.EnterTab = true;
            this.cbCPXP.FontListviewChild = null;
            this.cbCPXP.FontListviewParent = null;
            this.cbCPXP.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbCPXP.FormName = null;
            this.cbCPXP.Index = -1;
            this.cbCPXP.InvisibleLine = false;
            this.cbCPXP.isLine = false;
            this.cbCPXP.isOpenForm = true;
            this.cbCPXP.IsValidate = false;
            this.cbCPXP.keyHotLsv = "F9";
            this.cbCPXP.keyName = "F3";
            this.cbCPXP.KillHandle = false;
            this.cbCPXP.listviewColWidth1 = 70;
            this.cbCPXP.listviewHeigh = 140;
            this.cbCPXP.listviewWidth = 267;
            this.cbCPXP.Location = new System.Drawing.Point(116, 152);
            this.cbCPXP.lsvWidthMax = 540;
            this.cbCPXP.Msg = "Yeu cau nhap gia tri";
            this.cbCPXP.msgOpenForm = "Không có form này";
            this.cbCPXP.Name = "cbCPXP";
            this.cbCPXP.ParentControl = null;
            this.cbCPXP.ParentName = "SPLITS";
            this.cbCPXP.SelectedContent = "";
            this.cbCPXP.SelectedIndex = -1;
            this.cbCPXP.SelectedItem = null;
            this.cbCPXP.SelectedText = "";
            this.cbCPXP.SelectionStart = 0;
            this.cbCPXP.Size = new System.Drawing.Size(172, 22);
            this.cbCPXP.SizeOfLabel = 8.25F;
            this.cbCPXP.Sorted = false;
            this.cbCPXP.Sql = null;
            this.cbCPXP.strToolTip = null;
            this.cbCPXP.TabIndex = 7;
            this.cbCPXP.widthTextbox = 60;
            // 
            // lbNGHIEPVU
            // 
            this.lbNGHIEPVU.app1 = null;
            this.lbNGHIEPVU.AutoSize = true;
            this.lbNGHIEPVU.currHeight = 0;
            this.lbNGHIEPVU.currWidth = 0;
            this.lbNGHIEPVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNGHIEPVU.Location = new System.Drawing.Point(4, 347);
            this.lbNGHIEPVU.Name = "lbNGHIEPVU";
            this.lbNGHIEPVU.NewFont = null;
            this.lbNGHIEPVU.NewSize = 0F;
            this.lbNGHIEPVU.Size = new System.Drawing.Size(56, 13);
            this.lbNGHIEPVU.TabIndex = 0;
            this.lbNGHIEPVU.Text = "Nghiệp vụ";
            // 
            // cbMDA
            // 
            this.cbMDA.AcceptNull = false;
            this.cbMDA.AlowValidate = false;
            this.cbMDA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMDA.AutoSendTap = true;
            this.cbMDA.autoSetDataTable = true;
            this.cbMDA.BackColor = System.Drawing.Color.Transparent;
            this.cbMDA.ChangeSizeOfTextbox = false;
            this.cbMDA.charHot = "xx";
            this.cbMDA.ChildControl = null;
            this.cbMDA.col2ListviewValue = "";
            this.cbMDA.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbMDA.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbMDA.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbMDA.dataTable = null;
            this.cbMDA.EnterTab = true;
            this.cbMDA.FontListviewChild = null;
            this.cbMDA.FontListviewParent = null;
            this.cbMDA.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbMDA.FormName = null;
            this.cbMDA.Index = -1;
            this.cbMDA.InvisibleLine = false;
            this.cbMDA.isLine = false;
            this.cbMDA.isOpenForm = true;
            this.cbMDA.IsValidate = false;
            this.cbMDA.keyHotLsv = "F9";
            this.cbMDA.keyName = "F3";
            this.cbMDA.KillHandle = false;
            this.cbMDA.listviewColWidth1 = 70;
            this.cbMDA.listviewHeigh = 140;
            this.cbMDA.listviewWidth = 267;
            this.cbMDA.Location = new System.Drawing.Point(116, 127);
            this.cbMDA.lsvWidthMax = 540;
            this.cbMDA.Msg = "Yeu cau nhap gia tri";
            this.cbMDA.msgOpenForm = "Không có form này";
            this.cbMDA.Name = "cbMDA";
            this.cbMDA.ParentControl = null;
            this.cbMDA.ParentName = "SPLITS";
            this.cbMDA.SelectedContent = "";
            this.cbMDA.SelectedIndex = -1;
            this.cbMDA.SelectedItem = null;
            this.cbMDA.SelectedText = "";
            this.cbMDA.SelectionStart = 0;
            this.cbMDA.Size = new System.Drawing.Size(172, 22);
            this.cbMDA.SizeOfLabel = 8.25F;
            this.cbMDA.Sorted = false;
            this.cbMDA.Sql = null;
            this.cbMDA.strToolTip = null;
            this.cbMDA.TabIndex = 6;
            this.cbMDA.widthTextbox = 60;
            // 
            // lbLQ1
            // 
            this.lbLQ1.app1 = null;
            this.lbLQ1.AutoSize = true;
            this.lbLQ1.currHeight = 0;
            this.lbLQ1.currWidth = 0;
            this.lbLQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLQ1.Location = new System.Drawing.Point(181, 297);
            this.lbLQ1.Name = "lbLQ1";
            this.lbLQ1.NewFont = null;
            this.lbLQ1.NewSize = 0F;
            this.lbLQ1.Size = new System.Drawing.Size(63, 13);
            this.lbLQ1.TabIndex = 0;
            this.lbLQ1.Text = "Liên quan 1";
            // 
            // cbDTTH
            // 
            this.cbDTTH.AcceptNull = false;
            this.cbDTTH.AlowValidate = false;
            this.cbDTTH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDTTH.AutoSendTap = true;
            this.cbDTTH.autoSetDataTable = true;
            this.cbDTTH.BackColor = System.Drawing.Color.Transparent;
            this.cbDTTH.ChangeSizeOfTextbox = false;
            this.cbDTTH.charHot = "xx";
            this.cbDTTH.ChildControl = null;
            this.cbDTTH.col2ListviewValue = "";
            this.cbDTTH.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbDTTH.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbDTTH.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbDTTH.dataTable = null;
            this.cbDTTH.EnterTab = true;
            this.cbDTTH.FontListviewChild = null;
            this.cbDTTH.FontListviewParent = null;
            this.cbDTTH.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbDTTH.FormName = null;
            this.cbDTTH.Index = -1;
            this.cbDTTH.InvisibleLine = false;
            this.cbDTTH.isLine = false;
            this.cbDTTH.isOpenForm = true;
            this.cbDTTH.IsValidate = false;
            this.cbDTTH.keyHotLsv = "F9";
            this.cbDTTH.keyName = "F3";
            this.cbDTTH.KillHandle = false;
            this.cbDTTH.listviewColWidth1 = 70;
            this.cbDTTH.listviewHeigh = 140;
            this.cbDTTH.listviewWidth = 267;
            this.cbDTTH.Location = new System.Drawing.Point(116, 103);
            this.cbDTTH.lsvWidthMax = 540;
            this.cbDTTH.Msg = "Yeu cau nhap gia tri";
            this.cbDTTH.msgOpenForm = "Không có form này";
            this.cbDTTH.Name = "cbDTTH";
            this.cbDTTH.ParentControl = null;
            this.cbDTTH.ParentName = "SPLITS";
            this.cbDTTH.SelectedContent = "";
            this.cbDTTH.SelectedIndex = -1;
            this.cbDTTH.SelectedItem = null;
            this.cbDTTH.SelectedText = "";
            this.cbDTTH.SelectionStart = 0;
            this.cbDTTH.Size = new System.Drawing.Size(172, 22);
            this.cbDTTH.SizeOfLabel = 8.25F;
            this.cbDTTH.Sorted = false;
            this.cbDTTH.Sql = null;
            this.cbDTTH.strToolTip = null;
            this.cbDTTH.TabIndex = 5;
            this.cbDTTH.widthTextbox = 60;
            // 
            // lbLQ2
            // 
            this.lbLQ2.app1 = null;
            this.lbLQ2.AutoSize = true;
            this.lbLQ2.currHeight = 0;
            this.lbLQ2.currWidth = 0;
            this.lbLQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLQ2.Location = new System.Drawing.Point(4, 396);
            this.lbLQ2.Name = "lbLQ2";
            this.lbLQ2.NewFont = null;
            this.lbLQ2.NewSize = 0F;
            this.lbLQ2.Size = new System.Drawing.Size(81, 13);
            this.lbLQ2.TabIndex = 0;
            this.lbLQ2.Text = "Liên quan khác";
            // 
            // cbTaiKhoan
            // 
            this.cbTaiKhoan.AcceptNull = false;
            this.cbTaiKhoan.AlowValidate = false;
            this.cbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTaiKhoan.AutoSendTap = true;
            this.cbTaiKhoan.autoSetDataTable = true;
            this.cbTaiKhoan.BackColor = System.Drawing.Color.Transparent;
            this.cbTaiKhoan.ChangeSizeOfTextbox = false;
            this.cbTaiKhoan.charHot = "xx";
            this.cbTaiKhoan.ChildControl = null;
            this.cbTaiKhoan.col2ListviewValue = "";
            this.cbTaiKhoan.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbTaiKhoan.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbTaiKhoan.colorOfLabel = System.Drawing.SystemColors.ActiveCaption;
            this.cbTaiKhoan.dataTable = null;
            this.cbTaiKhoan.EnterTab = true;
            this.cbTaiKhoan.FontListviewChild = null;
            this.cbTaiKhoan.FontListviewParent = null;
            this.cbTaiKhoan.fontOfLabel = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbTaiKhoan.FormName = null;
            this.cbTaiKhoan.Index = -1;
            this.cbTaiKhoan.InvisibleLine = false;
            this.cbTaiKhoan.isLine = false;
            this.cbTaiKhoan.isOpenForm = true;
            this.cbTaiKhoan.IsValidate = false;
            this.cbTaiKhoan.keyHotLsv = "F9";
            this.cbTaiKhoan.keyName = "F3";
            this.cbTaiKhoan.KillHandle = false;
            this.cbTaiKhoan.listviewColWidth1 = 70;
            this.cbTaiKhoan.listviewHeigh = 140;
            this.cbTaiKhoan.listviewWidth = 267;
            this.cbTaiKhoan.Location = new System.Drawing.Point(116, 7);
            this.cbTaiKhoan.lsvWidthMax = 540;
            this.cbTaiKhoan.Msg = "Yeu cau nhap gia tri";
            this.cbTaiKhoan.msgOpenForm = "Không có form này";
            this.cbTaiKhoan.Name = "cbTaiKhoan";
            this.cbTaiKhoan.ParentControl = null;
            this.cbTaiKhoan.ParentName = "SPLITS";
            this.cbTaiKhoan.SelectedContent = "";
            this.cbTaiKhoan.SelectedIndex = -1;
            this.cbTaiKhoan.SelectedItem = null;
            this.cbTaiKhoan.SelectedText = "";
            this.cbTaiKhoan.SelectionStart = 0;
            this.cbTaiKhoan.Size = new System.Drawing.Size(172, 22);
            this.cbTaiKhoan.SizeOfLabel = 8.25F;
            this.cbTaiKhoan.Sorted = false;
            this.cbTaiKhoan.Sql = null;
            this.cbTaiKhoan.strToolTip = null;
            this.cbTaiKhoan.TabIndex = 1;
            this.cbTaiKhoan.widthTextbox = 60;
            // 
            // lbLQ3
            // 
            this.lbLQ3.app1 = null;
            this.lbLQ3.AutoSize = true;
            this.lbLQ3.currHeight = 0;
            this.lbLQ3.currWidth = 0;
            this.lbLQ3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLQ3.Location = new System.Drawing.Point(4, 419);
            this.lbLQ3.Name = "lbLQ3";
            this.lbLQ3.NewFont = null;
            this.lbLQ3.NewSize = 0F;
            this.lbLQ3.Size = new System.Drawing.Size(63, 13);
            this.lbLQ3.TabIndex = 0;
            this.lbLQ3.Text = "Liên quan 3";
            // 
            // lbLQ5
            // 
            this.lbLQ5.app1 = null;
            this.lbLQ5.AutoSize = true;
            this.lbLQ5.currHeight = 0;
            this.lbLQ5.currWidth = 0;
            this.lbLQ5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLQ5.Location = new System.Drawing.Point(3, 472);
            this.lbLQ5.Name = "lbLQ5";
            this.lbLQ5.NewFont = null;
            this.lbLQ5.NewSize = 0F;
            this.lbLQ5.Size = new System.Drawing.Size(63, 13);
            this.lbLQ5.TabIndex = 0;
            this.lbLQ5.Text = "Liên quan 5";
            // 
            // lbLQ4
            // 
            this.lbLQ4.app1 = null;
            this.lbLQ4.AutoSize = true;
            this.lbLQ4.currHeight = 0;
            this.lbLQ4.currWidth = 0;
            this.lbLQ4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLQ4.Location = new System.Drawing.Point(4, 443);
            this.lbLQ4.Name = "lbLQ4";
            this.lbLQ4.NewFont = null;
            this.lbLQ4.NewSize = 0F;
            this.lbLQ4.Size = new System.Drawing.Size(63, 13);
            this.lbLQ4.TabIndex = 0;
            this.lbLQ4.Text = "Liên quan 4";
            // 
            // chkDieuChinhSD
            // 
            this.chkDieuChinhSD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDieuChinhSD.AutoSize = true;
            this.chkDieuChinhSD.HandledOnCheckChanged = false;
            this.chkDieuChinhSD.keyPressActive = true;
            this.chkDieuChinhSD.Location = new System.Drawing.Point(521, 202);
            this.chkDieuChinhSD.Name = "chkDieuChinhSD";
            this.chkDieuChinhSD.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDieuChinhSD.Size = new System.Drawing.Size(15, 14);
            this.chkDieuChinhSD.TabIndex = 30;
            this.chkDieuChinhSD.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(385, 201);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(123, 13);
            this.ifS2008_Label1.TabIndex = 30;
            this.ifS2008_Label1.Text = "Điều chỉnh số dư đầu kỳ";
            // 
            // frmsodu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 505);
            this.Controls.Add(this.ifS2008_Label1);
            this.Controls.Add(this.chkDieuChinhSD);
            this.Controls.Add(this.grbgrid);
            this.Controls.Add(this.pnHelp);
            this.Controls.Add(this.tbmain);
            this.Controls.Add(this.grbMoney);
            this.Controls.Add(this.grbComBo);
            this.Name = "frmsodu";
            this.Text = "Điều chỉnh số dư";
            this.Activated += new System.EventHandler(this.frmsodu2_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmsodu2_FormClosing);
            this.Load += new System.EventHandler(this.frmsodu2_Load);
            this.grbgrid.ResumeLayout(false);
            this.grbgrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrNhapSoDu)).EndInit();
            this.pnHelp.ResumeLayout(false);
            this.pnHelp.PerformLayout();
            this.grbMoney.ResumeLayout(false);
            this.grbMoney.PerformLayout();
            this.grbComBo.ResumeLayout(false);
            this.ifS2008_Panel1.ResumeLayout(false);
            this.ifS2008_Panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
