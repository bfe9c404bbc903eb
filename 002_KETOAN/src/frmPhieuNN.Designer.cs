namespace KETOAN
{
    public partial class frmPhieuNN : KETOAN.frmCNCT_KT_Parent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KETOAN.frmPhieuNN));
            this.btnClose = new IFS2008_Controls.IFS2008_Button();
            this.btnOK = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_GroupBox4 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtNgay2 = new IFS2008_Controls.IFS2008_DateTextBoxUnderLine();
            this.DateText = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtQuyenso = new IFS2008_Controls.IFS2008_TextBoxUnderLine();
            this.txtSo = new IFS2008_Controls.IFS2008_TextBoxUnderLine();
            this.txtCTGoc = new IFS2008_Controls.IFS2008_TextBoxUnderLine();
            this.txtKemTheo = new IFS2008_Controls.IFS2008_TextBoxUnderLine();
            this.lblTongTien = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label18 = new IFS2008_Controls.IFS2008_Label();
            this.lblQuyenso = new IFS2008_Controls.IFS2008_Label();
            this.lblCTGoc = new IFS2008_Controls.IFS2008_Label();
            this.LblSo = new IFS2008_Controls.IFS2008_Label();
            this.lblNgay2 = new IFS2008_Controls.IFS2008_Label();
            this.lblKemTheo = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_SplitContainer1 = new IFS2008_Controls.IFS2008_SplitContainer();
            this.pnleft = new IFS2008_Controls.IFS2008_Panel();
            this.pnContent = new IFS2008_Controls.IFS2008_Panel();
            this.lbHelp = new IFS2008_Controls.IFS2008_Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_KetXuatKB = new System.Windows.Forms.Button();
            this.ifS2008_GroupBox2 = new IFS2008_Controls.IFS2008_GroupBox();
            this.pnTop = new IFS2008_Controls.IFS2008_Panel();
            this.rdoBienlaithutien = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoBienlaithutienphilephi = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoDenghicamketchiNSNN = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTienMatVaoTK = new IFS2008_Controls.IFS2008_RadioButton();
            this.blNHANNOPTIEN = new IFS2008_Controls.IFS2008_CheckBox();
            this.blSOTIENCHU = new IFS2008_Controls.IFS2008_CheckBox();
            this.txtDonviTT = new IFS2008_Controls.IFS2008_TextBox();
            this.cbbChenDVTT = new IFS2008_Controls.IFS2008_CheckBox();
            this.cbCapNhatChucDanh = new IFS2008_Controls.IFS2008_CheckBox();
            this.rdoBangke = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraVDTBangChuyenKhoan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraVDTBangTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraKinhPhiBangChuyenKhoan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraKinhPhiBangTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoRutTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoUynhiemChi = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPhieuChi = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPhieuthu = new IFS2008_Controls.IFS2008_RadioButton();
            this.grbdiengiai = new IFS2008_Controls.IFS2008_GroupBox();
            this.pnBottom = new IFS2008_Controls.IFS2008_Panel();
            this.cbGopNoiDungKinhTe = new IFS2008_Controls.IFS2008_CheckBox();
            this.rdoPrint = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPriview = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPhieuKeToan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoVondautuCK = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoVondautuTM = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoDutoanNganSachKiemLinhTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoDutoanNganSachKiemChuyenkhoan = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_GroupBox4.SuspendLayout();
            this.txtNgay2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ifS2008_SplitContainer1)).BeginInit();
            this.ifS2008_SplitContainer1.Panel1.SuspendLayout();
            this.ifS2008_SplitContainer1.Panel2.SuspendLayout();
            this.ifS2008_SplitContainer1.SuspendLayout();
            this.pnleft.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ifS2008_GroupBox2.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.grbdiengiai.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.app1 = null;
            this.btnClose.currHeight = 0;
            this.btnClose.currWidth = 0;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::KETOAN.Properties.Resources.Exit;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(405, 4);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.NewFont = null;
            this.btnClose.NewSize = 0F;
            this.btnClose.Size = new System.Drawing.Size(84, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Thoát";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.app1 = null;
            this.btnOK.currHeight = 0;
            this.btnOK.currWidth = 0;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = global::KETOAN.Properties.Resources.printpreview;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(263, 4);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.NewFont = null;
            this.btnOK.NewSize = 0F;
            this.btnOK.Size = new System.Drawing.Size(134, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Xem chứng từ ";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ifS2008_GroupBox4
            // 
            this.ifS2008_GroupBox4.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ifS2008_GroupBox4.Controls.Add(this.txtNgay2);
            this.ifS2008_GroupBox4.Controls.Add(this.txtQuyenso);
            this.ifS2008_GroupBox4.Controls.Add(this.txtSo);
            this.ifS2008_GroupBox4.Controls.Add(this.txtCTGoc);
            this.ifS2008_GroupBox4.Controls.Add(this.txtKemTheo);
            this.ifS2008_GroupBox4.Controls.Add(this.lblTongTien);
            this.ifS2008_GroupBox4.Controls.Add(this.ifS2008_Label18);
            this.ifS2008_GroupBox4.Controls.Add(this.lblQuyenso);
            this.ifS2008_GroupBox4.Controls.Add(this.lblCTGoc);
            this.ifS2008_GroupBox4.Controls.Add(this.LblSo);
            this.ifS2008_GroupBox4.Controls.Add(this.lblNgay2);
            this.ifS2008_GroupBox4.Controls.Add(this.lblKemTheo);
            this.ifS2008_GroupBox4.Location = new System.Drawing.Point(197, 774);
            this.ifS2008_GroupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_GroupBox4.Name = "ifS2008_GroupBox4";
            this.ifS2008_GroupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.ifS2008_GroupBox4.Size = new System.Drawing.Size(388, 47);
            this.ifS2008_GroupBox4.TabIndex = 5;
            this.ifS2008_GroupBox4.TabStop = false;
            this.ifS2008_GroupBox4.Visible = false;
            // 
            // txtNgay2
            // 
            this.txtNgay2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNgay2.BackColor = System.Drawing.Color.Transparent;
            this.txtNgay2.Controls.Add(this.DateText);
            this.txtNgay2.Date_DatabaseType = new System.DateTime(2008, 9, 18, 0, 0, 0, 0);
            this.txtNgay2.displayDateDefault = true;
            this.txtNgay2.Language = "vi";
            this.txtNgay2.Location = new System.Drawing.Point(483, 11);
            this.txtNgay2.Margin = new System.Windows.Forms.Padding(5);
            this.txtNgay2.Name = "txtNgay2";
            this.txtNgay2.setBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.txtNgay2.setText = "18/09/2008";
            this.txtNgay2.Size = new System.Drawing.Size(87, 21);
            this.txtNgay2.TabIndex = 38;
            this.txtNgay2.Text_DateDatabaseType = "2008/09/18";
            // 
            // DateText
            // 
            this.DateText.AllowNoValidate = true;
            this.DateText.AllowNull = true;
            this.DateText.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.DateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.DateText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DateText.Date_DatabaseType = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.DateText.displayDateDefault = true;
            this.DateText.isValidate = true;
            this.DateText.keyPressActive = true;
            this.DateText.Language = "vi";
            this.DateText.Location = new System.Drawing.Point(3, 0);
            this.DateText.Mask = "00/00/0000";
            this.DateText.Name = "DateText";
            this.DateText.setCheckYearNow = false;
            this.DateText.setCheckYearNowEqual = false;
            this.DateText.Size = new System.Drawing.Size(62, 15);
            this.DateText.TabIndex = 0;
            this.DateText.Text = "01042019";
            this.DateText.Text_DateDatabaseType = "2019/04/01";
            this.DateText.ValidatingType = typeof(System.DateTime);
            this.DateText.Year = 2019;
            // 
            // txtQuyenso
            // 
            this.txtQuyenso.AllowDrop = true;
            this.txtQuyenso.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtQuyenso.isTransparent = true;
            this.txtQuyenso.keyupActive = true;
            this.txtQuyenso.Location = new System.Drawing.Point(319, 9);
            this.txtQuyenso.Margin = new System.Windows.Forms.Padding(4);
            this.txtQuyenso.Name = "txtQuyenso";
            this.txtQuyenso.ReadOnly = false;
            this.txtQuyenso.setBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.txtQuyenso.setFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuyenso.setMaxLength = 32767;
            this.txtQuyenso.setText = "";
            this.txtQuyenso.setTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtQuyenso.Size = new System.Drawing.Size(63, 25);
            this.txtQuyenso.TabIndex = 37;
            // 
            // txtSo
            // 
            this.txtSo.AllowDrop = true;
            this.txtSo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSo.isTransparent = true;
            this.txtSo.keyupActive = true;
            this.txtSo.Location = new System.Drawing.Point(96, 9);
            this.txtSo.Margin = new System.Windows.Forms.Padding(4);
            this.txtSo.Name = "txtSo";
            this.txtSo.ReadOnly = false;
            this.txtSo.setBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.txtSo.setFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSo.setMaxLength = 32767;
            this.txtSo.setText = "";
            this.txtSo.setTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSo.Size = new System.Drawing.Size(69, 25);
            this.txtSo.TabIndex = 36;
            // 
            // txtCTGoc
            // 
            this.txtCTGoc.AllowDrop = true;
            this.txtCTGoc.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCTGoc.isTransparent = true;
            this.txtCTGoc.keyupActive = true;
            this.txtCTGoc.Location = new System.Drawing.Point(301, -38);
            this.txtCTGoc.Margin = new System.Windows.Forms.Padding(4);
            this.txtCTGoc.Name = "txtCTGoc";
            this.txtCTGoc.ReadOnly = false;
            this.txtCTGoc.setBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.txtCTGoc.setFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTGoc.setMaxLength = 32767;
            this.txtCTGoc.setText = "";
            this.txtCTGoc.setTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCTGoc.Size = new System.Drawing.Size(121, 25);
            this.txtCTGoc.TabIndex = 35;
            // 
            // txtKemTheo
            // 
            this.txtKemTheo.AllowDrop = true;
            this.txtKemTheo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtKemTheo.isTransparent = true;
            this.txtKemTheo.keyupActive = true;
            this.txtKemTheo.Location = new System.Drawing.Point(96, -38);
            this.txtKemTheo.Margin = new System.Windows.Forms.Padding(4);
            this.txtKemTheo.Name = "txtKemTheo";
            this.txtKemTheo.ReadOnly = false;
            this.txtKemTheo.setBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.txtKemTheo.setFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKemTheo.setMaxLength = 32767;
            this.txtKemTheo.setText = "";
            this.txtKemTheo.setTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKemTheo.Size = new System.Drawing.Size(135, 25);
            this.txtKemTheo.TabIndex = 34;
            // 
            // lblTongTien
            // 
            this.lblTongTien.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTongTien.app1 = null;
            this.lblTongTien.AutoSize = true;
            this.lblTongTien.currHeight = 0;
            this.lblTongTien.currWidth = 0;
            this.lblTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTongTien.Location = new System.Drawing.Point(867, -36);
            this.lblTongTien.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTongTien.Name = "lblTongTien";
            this.lblTongTien.NewFont = null;
            this.lblTongTien.NewSize = 0F;
            this.lblTongTien.Size = new System.Drawing.Size(80, 17);
            this.lblTongTien.TabIndex = 39;
            this.lblTongTien.Text = "_ _ _ _ _ _ ";
            // 
            // ifS2008_Label18
            // 
            this.ifS2008_Label18.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ifS2008_Label18.app1 = null;
            this.ifS2008_Label18.AutoSize = true;
            this.ifS2008_Label18.currHeight = 0;
            this.ifS2008_Label18.currWidth = 0;
            this.ifS2008_Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label18.Location = new System.Drawing.Point(816, -36);
            this.ifS2008_Label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label18.Name = "ifS2008_Label18";
            this.ifS2008_Label18.NewFont = null;
            this.ifS2008_Label18.NewSize = 0F;
            this.ifS2008_Label18.Size = new System.Drawing.Size(49, 17);
            this.ifS2008_Label18.TabIndex = 28;
            this.ifS2008_Label18.Text = "Cộng :";
            // 
            // lblQuyenso
            // 
            this.lblQuyenso.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblQuyenso.app1 = null;
            this.lblQuyenso.AutoSize = true;
            this.lblQuyenso.currHeight = 0;
            this.lblQuyenso.currWidth = 0;
            this.lblQuyenso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuyenso.Location = new System.Drawing.Point(233, 14);
            this.lblQuyenso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQuyenso.Name = "lblQuyenso";
            this.lblQuyenso.NewFont = null;
            this.lblQuyenso.NewSize = 0F;
            this.lblQuyenso.Size = new System.Drawing.Size(77, 17);
            this.lblQuyenso.TabIndex = 31;
            this.lblQuyenso.Text = "Quyển số :";
            // 
            // lblCTGoc
            // 
            this.lblCTGoc.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCTGoc.app1 = null;
            this.lblCTGoc.AutoSize = true;
            this.lblCTGoc.currHeight = 0;
            this.lblCTGoc.currWidth = 0;
            this.lblCTGoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTGoc.Location = new System.Drawing.Point(233, -36);
            this.lblCTGoc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCTGoc.Name = "lblCTGoc";
            this.lblCTGoc.NewFont = null;
            this.lblCTGoc.NewSize = 0F;
            this.lblCTGoc.Size = new System.Drawing.Size(69, 17);
            this.lblCTGoc.TabIndex = 30;
            this.lblCTGoc.Text = "CTừ gốc :";
            // 
            // LblSo
            // 
            this.LblSo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSo.app1 = null;
            this.LblSo.AutoSize = true;
            this.LblSo.currHeight = 0;
            this.LblSo.currWidth = 0;
            this.LblSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSo.Location = new System.Drawing.Point(8, 16);
            this.LblSo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblSo.Name = "LblSo";
            this.LblSo.NewFont = null;
            this.LblSo.NewSize = 0F;
            this.LblSo.Size = new System.Drawing.Size(33, 17);
            this.LblSo.TabIndex = 32;
            this.LblSo.Text = "Số :";
            // 
            // lblNgay2
            // 
            this.lblNgay2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNgay2.app1 = null;
            this.lblNgay2.AutoSize = true;
            this.lblNgay2.currHeight = 0;
            this.lblNgay2.currWidth = 0;
            this.lblNgay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNgay2.Location = new System.Drawing.Point(420, 14);
            this.lblNgay2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNgay2.Name = "lblNgay2";
            this.lblNgay2.NewFont = null;
            this.lblNgay2.NewSize = 0F;
            this.lblNgay2.Size = new System.Drawing.Size(41, 17);
            this.lblNgay2.TabIndex = 29;
            this.lblNgay2.Text = "Ngày";
            // 
            // lblKemTheo
            // 
            this.lblKemTheo.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKemTheo.app1 = null;
            this.lblKemTheo.AutoSize = true;
            this.lblKemTheo.currHeight = 0;
            this.lblKemTheo.currWidth = 0;
            this.lblKemTheo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemTheo.Location = new System.Drawing.Point(21, -36);
            this.lblKemTheo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKemTheo.Name = "lblKemTheo";
            this.lblKemTheo.NewFont = null;
            this.lblKemTheo.NewSize = 0F;
            this.lblKemTheo.Size = new System.Drawing.Size(76, 17);
            this.lblKemTheo.TabIndex = 33;
            this.lblKemTheo.Text = "Kèm theo :";
            // 
            // ifS2008_SplitContainer1
            // 
            this.ifS2008_SplitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ifS2008_SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ifS2008_SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.ifS2008_SplitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_SplitContainer1.Name = "ifS2008_SplitContainer1";
            // 
            // ifS2008_SplitContainer1.Panel1
            // 
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.pnleft);
            // 
            // ifS2008_SplitContainer1.Panel2
            // 
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.ifS2008_GroupBox2);
            this.ifS2008_SplitContainer1.Size = new System.Drawing.Size(1407, 830);
            this.ifS2008_SplitContainer1.SplitterDistance = 880;
            this.ifS2008_SplitContainer1.SplitterWidth = 5;
            this.ifS2008_SplitContainer1.TabIndex = 90;
            // 
            // pnleft
            // 
            this.pnleft.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnleft.Controls.Add(this.pnContent);
            this.pnleft.Controls.Add(this.lbHelp);
            this.pnleft.Location = new System.Drawing.Point(0, 4);
            this.pnleft.Margin = new System.Windows.Forms.Padding(4);
            this.pnleft.Name = "pnleft";
            this.pnleft.Size = new System.Drawing.Size(874, 832);
            this.pnleft.TabIndex = 0;
            // 
            // pnContent
            // 
            this.pnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnContent.Location = new System.Drawing.Point(0, 0);
            this.pnContent.Margin = new System.Windows.Forms.Padding(4);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(874, 832);
            this.pnContent.TabIndex = 1;
            // 
            // lbHelp
            // 
            this.lbHelp.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbHelp.app1 = null;
            this.lbHelp.AutoSize = true;
            this.lbHelp.currHeight = 0;
            this.lbHelp.currWidth = 0;
            this.lbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelp.Location = new System.Drawing.Point(9, 807);
            this.lbHelp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.NewFont = null;
            this.lbHelp.NewSize = 0F;
            this.lbHelp.Size = new System.Drawing.Size(77, 17);
            this.lbHelp.TabIndex = 32;
            this.lbHelp.Text = "Quyển số :";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btn_KetXuatKB, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClose, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(21, 653);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(496, 37);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // btn_KetXuatKB
            // 
            this.btn_KetXuatKB.Image = ((System.Drawing.Image)(resources.GetObject("btn_KetXuatKB.Image")));
            this.btn_KetXuatKB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_KetXuatKB.Location = new System.Drawing.Point(3, 3);
            this.btn_KetXuatKB.Name = "btn_KetXuatKB";
            this.btn_KetXuatKB.Size = new System.Drawing.Size(253, 29);
            this.btn_KetXuatKB.TabIndex = 4;
            this.btn_KetXuatKB.Text = "Giao dịch với Kho bạc Nhà nước";
            this.btn_KetXuatKB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_KetXuatKB.UseVisualStyleBackColor = true;
            this.btn_KetXuatKB.Click += new System.EventHandler(this.btn_KetXuatKB_Click);
            // 
            // ifS2008_GroupBox2
            // 
            this.ifS2008_GroupBox2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ifS2008_GroupBox2.Controls.Add(this.pnTop);
            this.ifS2008_GroupBox2.Location = new System.Drawing.Point(4, -1);
            this.ifS2008_GroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_GroupBox2.Name = "ifS2008_GroupBox2";
            this.ifS2008_GroupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.ifS2008_GroupBox2.Size = new System.Drawing.Size(506, 647);
            this.ifS2008_GroupBox2.TabIndex = 3;
            this.ifS2008_GroupBox2.TabStop = false;
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.rdoBienlaithutien);
            this.pnTop.Controls.Add(this.rdoBienlaithutienphilephi);
            this.pnTop.Controls.Add(this.rdoDenghicamketchiNSNN);
            this.pnTop.Controls.Add(this.rdoNopTienMatVaoTK);
            this.pnTop.Controls.Add(this.blNHANNOPTIEN);
            this.pnTop.Controls.Add(this.blSOTIENCHU);
            this.pnTop.Controls.Add(this.txtDonviTT);
            this.pnTop.Controls.Add(this.cbbChenDVTT);
            this.pnTop.Controls.Add(this.cbCapNhatChucDanh);
            this.pnTop.Controls.Add(this.rdoBangke);
            this.pnTop.Controls.Add(this.rdoNopTraVDTBangChuyenKhoan);
            this.pnTop.Controls.Add(this.rdoNopTraVDTBangTienMat);
            this.pnTop.Controls.Add(this.rdoNopTraKinhPhiBangChuyenKhoan);
            this.pnTop.Controls.Add(this.rdoNopTraKinhPhiBangTienMat);
            this.pnTop.Controls.Add(this.rdoRutTienMat);
            this.pnTop.Controls.Add(this.rdoUynhiemChi);
            this.pnTop.Controls.Add(this.rdoPhieuChi);
            this.pnTop.Controls.Add(this.rdoPhieuthu);
            this.pnTop.Controls.Add(this.grbdiengiai);
            this.pnTop.Controls.Add(this.rdoPhieuKeToan);
            this.pnTop.Controls.Add(this.rdoVondautuCK);
            this.pnTop.Controls.Add(this.rdoVondautuTM);
            this.pnTop.Controls.Add(this.rdoDutoanNganSachKiemLinhTienMat);
            this.pnTop.Controls.Add(this.rdoDutoanNganSachKiemChuyenkhoan);
            this.pnTop.Location = new System.Drawing.Point(11, 14);
            this.pnTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(458, 626);
            this.pnTop.TabIndex = 0;
            // 
            // rdoBienlaithutien
            // 
            this.rdoBienlaithutien.AutoSize = true;
            this.rdoBienlaithutien.Enabled = false;
            this.rdoBienlaithutien.keyPressActive = true;
            this.rdoBienlaithutien.Location = new System.Drawing.Point(9, 382);
            this.rdoBienlaithutien.Margin = new System.Windows.Forms.Padding(4);
            this.rdoBienlaithutien.Name = "rdoBienlaithutien";
            this.rdoBienlaithutien.Size = new System.Drawing.Size(126, 21);
            this.rdoBienlaithutien.TabIndex = 13;
            this.rdoBienlaithutien.Text = "Biên lai thu tiền";
            this.rdoBienlaithutien.UseVisualStyleBackColor = true;
            this.rdoBienlaithutien.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoBienlaithutienphilephi
            // 
            this.rdoBienlaithutienphilephi.AutoSize = true;
            this.rdoBienlaithutienphilephi.Enabled = false;
            this.rdoBienlaithutienphilephi.keyPressActive = true;
            this.rdoBienlaithutienphilephi.Location = new System.Drawing.Point(9, 362);
            this.rdoBienlaithutienphilephi.Margin = new System.Windows.Forms.Padding(4);
            this.rdoBienlaithutienphilephi.Name = "rdoBienlaithutienphilephi";
            this.rdoBienlaithutienphilephi.Size = new System.Drawing.Size(187, 21);
            this.rdoBienlaithutienphilephi.TabIndex = 12;
            this.rdoBienlaithutienphilephi.Text = "Biên lai thu tiền phí lệ phí";
            this.rdoBienlaithutienphilephi.UseVisualStyleBackColor = true;
            this.rdoBienlaithutienphilephi.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoDenghicamketchiNSNN
            // 
            this.rdoDenghicamketchiNSNN.AutoSize = true;
            this.rdoDenghicamketchiNSNN.Enabled = false;
            this.rdoDenghicamketchiNSNN.keyPressActive = true;
            this.rdoDenghicamketchiNSNN.Location = new System.Drawing.Point(9, 342);
            this.rdoDenghicamketchiNSNN.Margin = new System.Windows.Forms.Padding(4);
            this.rdoDenghicamketchiNSNN.Name = "rdoDenghicamketchiNSNN";
            this.rdoDenghicamketchiNSNN.Size = new System.Drawing.Size(227, 21);
            this.rdoDenghicamketchiNSNN.TabIndex = 11;
            this.rdoDenghicamketchiNSNN.Text = "Giấy đề nghị cam kết chi NSNN";
            this.rdoDenghicamketchiNSNN.UseVisualStyleBackColor = true;
            this.rdoDenghicamketchiNSNN.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTienMatVaoTK
            // 
            this.rdoNopTienMatVaoTK.AutoSize = true;
            this.rdoNopTienMatVaoTK.Enabled = false;
            this.rdoNopTienMatVaoTK.keyPressActive = true;
            this.rdoNopTienMatVaoTK.Location = new System.Drawing.Point(9, 320);
            this.rdoNopTienMatVaoTK.Margin = new System.Windows.Forms.Padding(4);
            this.rdoNopTienMatVaoTK.Name = "rdoNopTienMatVaoTK";
            this.rdoNopTienMatVaoTK.Size = new System.Drawing.Size(198, 21);
            this.rdoNopTienMatVaoTK.TabIndex = 10;
            this.rdoNopTienMatVaoTK.Text = "Nộp tiền mặt vào tài khoản";
            this.rdoNopTienMatVaoTK.UseVisualStyleBackColor = true;
            this.rdoNopTienMatVaoTK.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // blNHANNOPTIEN
            // 
            this.blNHANNOPTIEN.AutoSize = true;
            this.blNHANNOPTIEN.Checked = true;
            this.blNHANNOPTIEN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.blNHANNOPTIEN.HandledOnCheckChanged = false;
            this.blNHANNOPTIEN.keyPressActive = true;
            this.blNHANNOPTIEN.Location = new System.Drawing.Point(17, 594);
            this.blNHANNOPTIEN.Margin = new System.Windows.Forms.Padding(4);
            this.blNHANNOPTIEN.Name = "blNHANNOPTIEN";
            this.blNHANNOPTIEN.Size = new System.Drawing.Size(276, 21);
            this.blNHANNOPTIEN.TabIndex = 9;
            this.blNHANNOPTIEN.Text = "Cho phép hiện tên người nhận/nộp tiền";
            this.blNHANNOPTIEN.UseVisualStyleBackColor = false;
            // 
            // blSOTIENCHU
            // 
            this.blSOTIENCHU.AutoSize = true;
            this.blSOTIENCHU.Checked = true;
            this.blSOTIENCHU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.blSOTIENCHU.HandledOnCheckChanged = false;
            this.blSOTIENCHU.keyPressActive = true;
            this.blSOTIENCHU.Location = new System.Drawing.Point(17, 572);
            this.blSOTIENCHU.Margin = new System.Windows.Forms.Padding(4);
            this.blSOTIENCHU.Name = "blSOTIENCHU";
            this.blSOTIENCHU.Size = new System.Drawing.Size(245, 21);
            this.blSOTIENCHU.TabIndex = 8;
            this.blSOTIENCHU.Text = "Đã nhận đủ số tiền(viết bằng chữ)";
            this.blSOTIENCHU.UseVisualStyleBackColor = false;
            // 
            // txtDonviTT
            // 
            this.txtDonviTT.app1 = null;
            this.txtDonviTT.booAlowSendTabByKeyArrow = true;
            this.txtDonviTT.currHeight = 0;
            this.txtDonviTT.currWidth = 0;
            this.txtDonviTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDonviTT.FormName = "";
            this.txtDonviTT.isUpper = false;
            this.txtDonviTT.keyName = "F3";
            this.txtDonviTT.keyNameOpenForm = "F9";
            this.txtDonviTT.keyPressActive = true;
            this.txtDonviTT.Location = new System.Drawing.Point(195, 548);
            this.txtDonviTT.Margin = new System.Windows.Forms.Padding(4);
            this.txtDonviTT.Name = "txtDonviTT";
            this.txtDonviTT.NewFont = null;
            this.txtDonviTT.NewSize = 0F;
            this.txtDonviTT.onlyInputNumber = false;
            this.txtDonviTT.RegExNot = "";
            this.txtDonviTT.Size = new System.Drawing.Size(132, 24);
            this.txtDonviTT.strToolTip = null;
            this.txtDonviTT.TabIndex = 7;
            this.txtDonviTT.Visible = false;
            // 
            // cbbChenDVTT
            // 
            this.cbbChenDVTT.AutoSize = true;
            this.cbbChenDVTT.HandledOnCheckChanged = false;
            this.cbbChenDVTT.keyPressActive = true;
            this.cbbChenDVTT.Location = new System.Drawing.Point(17, 551);
            this.cbbChenDVTT.Margin = new System.Windows.Forms.Padding(4);
            this.cbbChenDVTT.Name = "cbbChenDVTT";
            this.cbbChenDVTT.Size = new System.Drawing.Size(152, 21);
            this.cbbChenDVTT.TabIndex = 6;
            this.cbbChenDVTT.Text = "Chèn đơn vị tiền tệ ";
            this.cbbChenDVTT.UseVisualStyleBackColor = false;
            // 
            // cbCapNhatChucDanh
            // 
            this.cbCapNhatChucDanh.AutoSize = true;
            this.cbCapNhatChucDanh.HandledOnCheckChanged = false;
            this.cbCapNhatChucDanh.keyPressActive = true;
            this.cbCapNhatChucDanh.Location = new System.Drawing.Point(16, 530);
            this.cbCapNhatChucDanh.Margin = new System.Windows.Forms.Padding(4);
            this.cbCapNhatChucDanh.Name = "cbCapNhatChucDanh";
            this.cbCapNhatChucDanh.Size = new System.Drawing.Size(157, 21);
            this.cbCapNhatChucDanh.TabIndex = 5;
            this.cbCapNhatChucDanh.Text = "Cập nhật chức danh";
            this.cbCapNhatChucDanh.UseVisualStyleBackColor = false;
            this.cbCapNhatChucDanh.CheckedChanged += new System.EventHandler(this.cbCapNhatChucDanh_CheckedChanged);
            // 
            // rdoBangke
            // 
            this.rdoBangke.AutoSize = true;
            this.rdoBangke.Enabled = false;
            this.rdoBangke.keyPressActive = true;
            this.rdoBangke.Location = new System.Drawing.Point(9, 299);
            this.rdoBangke.Margin = new System.Windows.Forms.Padding(4);
            this.rdoBangke.Name = "rdoBangke";
            this.rdoBangke.Size = new System.Drawing.Size(140, 21);
            this.rdoBangke.TabIndex = 0;
            this.rdoBangke.Text = "Bảng kê chứng từ";
            this.rdoBangke.UseVisualStyleBackColor = true;
            this.rdoBangke.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraVDTBangChuyenKhoan
            // 
            this.rdoNopTraVDTBangChuyenKhoan.AutoSize = true;
            this.rdoNopTraVDTBangChuyenKhoan.Enabled = false;
            this.rdoNopTraVDTBangChuyenKhoan.keyPressActive = true;
            this.rdoNopTraVDTBangChuyenKhoan.Location = new System.Drawing.Point(9, 277);
            this.rdoNopTraVDTBangChuyenKhoan.Margin = new System.Windows.Forms.Padding(4);
            this.rdoNopTraVDTBangChuyenKhoan.Name = "rdoNopTraVDTBangChuyenKhoan";
            this.rdoNopTraVDTBangChuyenKhoan.Size = new System.Drawing.Size(276, 21);
            this.rdoNopTraVDTBangChuyenKhoan.TabIndex = 0;
            this.rdoNopTraVDTBangChuyenKhoan.Text = "Nộp trả vốn đầu tư bằng chuyển khoản";
            this.rdoNopTraVDTBangChuyenKhoan.UseVisualStyleBackColor = true;
            this.rdoNopTraVDTBangChuyenKhoan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraVDTBangTienMat
            // 
            this.rdoNopTraVDTBangTienMat.AutoSize = true;
            this.rdoNopTraVDTBangTienMat.Enabled = false;
            this.rdoNopTraVDTBangTienMat.keyPressActive = true;
            this.rdoNopTraVDTBangTienMat.Location = new System.Drawing.Point(8, 252);
            this.rdoNopTraVDTBangTienMat.Margin = new System.Windows.Forms.Padding(4);
            this.rdoNopTraVDTBangTienMat.Name = "rdoNopTraVDTBangTienMat";
            this.rdoNopTraVDTBangTienMat.Size = new System.Drawing.Size(237, 21);
            this.rdoNopTraVDTBangTienMat.TabIndex = 0;
            this.rdoNopTraVDTBangTienMat.Text = "Nộp trả vốn đầu tư bằng tiền mặt";
            this.rdoNopTraVDTBangTienMat.UseVisualStyleBackColor = true;
            this.rdoNopTraVDTBangTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraKinhPhiBangChuyenKhoan
            // 
            this.rdoNopTraKinhPhiBangChuyenKhoan.AutoSize = true;
            this.rdoNopTraKinhPhiBangChuyenKhoan.Enabled = false;
            this.rdoNopTraKinhPhiBangChuyenKhoan.keyPressActive = true;
            this.rdoNopTraKinhPhiBangChuyenKhoan.Location = new System.Drawing.Point(8, 226);
            this.rdoNopTraKinhPhiBangChuyenKhoan.Margin = new System.Windows.Forms.Padding(4);
            this.rdoNopTraKinhPhiBangChuyenKhoan.Name = "rdoNopTraKinhPhiBangChuyenKhoan";
            this.rdoNopTraKinhPhiBangChuyenKhoan.Size = new System.Drawing.Size(258, 21);
            this.rdoNopTraKinhPhiBangChuyenKhoan.TabIndex = 0;
            this.rdoNopTraKinhPhiBangChuyenKhoan.Text = "Nộp trả kinh phí bằng chuyển khoản";
            this.rdoNopTraKinhPhiBangChuyenKhoan.UseVisualStyleBackColor = true;
            this.rdoNopTraKinhPhiBangChuyenKhoan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraKinhPhiBangTienMat
            // 
            this.rdoNopTraKinhPhiBangTienMat.AutoSize = true;
            this.rdoNopTraKinhPhiBangTienMat.Enabled = false;
            this.rdoNopTraKinhPhiBangTienMat.keyPressActive = true;
            this.rdoNopTraKinhPhiBangTienMat.Location = new System.Drawing.Point(8, 204);
            this.rdoNopTraKinhPhiBangTienMat.Margin = new System.Windows.Forms.Padding(4);
            this.rdoNopTraKinhPhiBangTienMat.Name = "rdoNopTraKinhPhiBangTienMat";
            this.rdoNopTraKinhPhiBangTienMat.Size = new System.Drawing.Size(219, 21);
            this.rdoNopTraKinhPhiBangTienMat.TabIndex = 0;
            this.rdoNopTraKinhPhiBangTienMat.Text = "Nộp trả kinh phí bằng tiền mặt";
            this.rdoNopTraKinhPhiBangTienMat.UseVisualStyleBackColor = true;
            this.rdoNopTraKinhPhiBangTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoRutTienMat
            // 
            this.rdoRutTienMat.AutoSize = true;
            this.rdoRutTienMat.Enabled = false;
            this.rdoRutTienMat.keyPressActive = true;
            this.rdoRutTienMat.Location = new System.Drawing.Point(8, 183);
            this.rdoRutTienMat.Margin = new System.Windows.Forms.Padding(4);
            this.rdoRutTienMat.Name = "rdoRutTienMat";
            this.rdoRutTienMat.Size = new System.Drawing.Size(105, 21);
            this.rdoRutTienMat.TabIndex = 0;
            this.rdoRutTienMat.Text = "Rút tiền mặt";
            this.rdoRutTienMat.UseVisualStyleBackColor = true;
            this.rdoRutTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoUynhiemChi
            // 
            this.rdoUynhiemChi.AutoSize = true;
            this.rdoUynhiemChi.Enabled = false;
            this.rdoUynhiemChi.keyPressActive = true;
            this.rdoUynhiemChi.Location = new System.Drawing.Point(8, 161);
            this.rdoUynhiemChi.Margin = new System.Windows.Forms.Padding(4);
            this.rdoUynhiemChi.Name = "rdoUynhiemChi";
            this.rdoUynhiemChi.Size = new System.Drawing.Size(110, 21);
            this.rdoUynhiemChi.TabIndex = 0;
            this.rdoUynhiemChi.Text = "Uỷ nhiệm chi";
            this.rdoUynhiemChi.UseVisualStyleBackColor = true;
            this.rdoUynhiemChi.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoPhieuChi
            // 
            this.rdoPhieuChi.AutoSize = true;
            this.rdoPhieuChi.Enabled = false;
            this.rdoPhieuChi.keyPressActive = true;
            this.rdoPhieuChi.Location = new System.Drawing.Point(9, 25);
            this.rdoPhieuChi.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPhieuChi.Name = "rdoPhieuChi";
            this.rdoPhieuChi.Size = new System.Drawing.Size(89, 21);
            this.rdoPhieuChi.TabIndex = 0;
            this.rdoPhieuChi.Text = "Phiếu Chi";
            this.rdoPhieuChi.UseVisualStyleBackColor = true;
            this.rdoPhieuChi.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoPhieuthu
            // 
            this.rdoPhieuthu.AutoSize = true;
            this.rdoPhieuthu.Enabled = false;
            this.rdoPhieuthu.keyPressActive = true;
            this.rdoPhieuthu.Location = new System.Drawing.Point(9, 6);
            this.rdoPhieuthu.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPhieuthu.Name = "rdoPhieuthu";
            this.rdoPhieuthu.Size = new System.Drawing.Size(94, 21);
            this.rdoPhieuthu.TabIndex = 0;
            this.rdoPhieuthu.Text = "Phiếu Thu";
            this.rdoPhieuthu.UseVisualStyleBackColor = true;
            this.rdoPhieuthu.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // grbdiengiai
            // 
            this.grbdiengiai.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.grbdiengiai.Controls.Add(this.pnBottom);
            this.grbdiengiai.Location = new System.Drawing.Point(4, 410);
            this.grbdiengiai.Margin = new System.Windows.Forms.Padding(4);
            this.grbdiengiai.Name = "grbdiengiai";
            this.grbdiengiai.Padding = new System.Windows.Forms.Padding(4);
            this.grbdiengiai.Size = new System.Drawing.Size(442, 113);
            this.grbdiengiai.TabIndex = 4;
            this.grbdiengiai.TabStop = false;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.cbGopNoiDungKinhTe);
            this.pnBottom.Controls.Add(this.rdoPrint);
            this.pnBottom.Controls.Add(this.rdoPriview);
            this.pnBottom.Location = new System.Drawing.Point(7, 17);
            this.pnBottom.Margin = new System.Windows.Forms.Padding(4);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(304, 81);
            this.pnBottom.TabIndex = 0;
            // 
            // cbGopNoiDungKinhTe
            // 
            this.cbGopNoiDungKinhTe.AutoSize = true;
            this.cbGopNoiDungKinhTe.Checked = true;
            this.cbGopNoiDungKinhTe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGopNoiDungKinhTe.HandledOnCheckChanged = false;
            this.cbGopNoiDungKinhTe.keyPressActive = true;
            this.cbGopNoiDungKinhTe.Location = new System.Drawing.Point(4, 57);
            this.cbGopNoiDungKinhTe.Margin = new System.Windows.Forms.Padding(4);
            this.cbGopNoiDungKinhTe.Name = "cbGopNoiDungKinhTe";
            this.cbGopNoiDungKinhTe.Size = new System.Drawing.Size(185, 21);
            this.cbGopNoiDungKinhTe.TabIndex = 5;
            this.cbGopNoiDungKinhTe.Text = "Gộp mã nội dung kinh tế";
            this.cbGopNoiDungKinhTe.UseVisualStyleBackColor = true;
            // 
            // rdoPrint
            // 
            this.rdoPrint.AutoSize = true;
            this.rdoPrint.Checked = true;
            this.rdoPrint.keyPressActive = true;
            this.rdoPrint.Location = new System.Drawing.Point(4, 7);
            this.rdoPrint.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPrint.Name = "rdoPrint";
            this.rdoPrint.Size = new System.Drawing.Size(145, 21);
            this.rdoPrint.TabIndex = 0;
            this.rdoPrint.TabStop = true;
            this.rdoPrint.Text = "Diễn giải mặc định";
            this.rdoPrint.UseVisualStyleBackColor = true;
            // 
            // rdoPriview
            // 
            this.rdoPriview.AutoSize = true;
            this.rdoPriview.keyPressActive = true;
            this.rdoPriview.Location = new System.Drawing.Point(4, 32);
            this.rdoPriview.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPriview.Name = "rdoPriview";
            this.rdoPriview.Size = new System.Drawing.Size(158, 21);
            this.rdoPriview.TabIndex = 0;
            this.rdoPriview.Text = "Diễn giải theo MLNS";
            this.rdoPriview.UseVisualStyleBackColor = true;
            // 
            // rdoPhieuKeToan
            // 
            this.rdoPhieuKeToan.AutoSize = true;
            this.rdoPhieuKeToan.Enabled = false;
            this.rdoPhieuKeToan.keyPressActive = true;
            this.rdoPhieuKeToan.Location = new System.Drawing.Point(8, 139);
            this.rdoPhieuKeToan.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPhieuKeToan.Name = "rdoPhieuKeToan";
            this.rdoPhieuKeToan.Size = new System.Drawing.Size(116, 21);
            this.rdoPhieuKeToan.TabIndex = 0;
            this.rdoPhieuKeToan.Text = "Phiếu kế toán";
            this.rdoPhieuKeToan.UseVisualStyleBackColor = true;
            this.rdoPhieuKeToan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoVondautuCK
            // 
            this.rdoVondautuCK.AutoSize = true;
            this.rdoVondautuCK.Enabled = false;
            this.rdoVondautuCK.keyPressActive = true;
            this.rdoVondautuCK.Location = new System.Drawing.Point(8, 114);
            this.rdoVondautuCK.Margin = new System.Windows.Forms.Padding(4);
            this.rdoVondautuCK.Name = "rdoVondautuCK";
            this.rdoVondautuCK.Size = new System.Drawing.Size(207, 21);
            this.rdoVondautuCK.TabIndex = 0;
            this.rdoVondautuCK.Text = "Giấy rút vốn đầu tư Kiêm CK";
            this.rdoVondautuCK.UseVisualStyleBackColor = true;
            this.rdoVondautuCK.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoVondautuTM
            // 
            this.rdoVondautuTM.AutoSize = true;
            this.rdoVondautuTM.Enabled = false;
            this.rdoVondautuTM.keyPressActive = true;
            this.rdoVondautuTM.Location = new System.Drawing.Point(8, 92);
            this.rdoVondautuTM.Margin = new System.Windows.Forms.Padding(4);
            this.rdoVondautuTM.Name = "rdoVondautuTM";
            this.rdoVondautuTM.Size = new System.Drawing.Size(217, 21);
            this.rdoVondautuTM.TabIndex = 0;
            this.rdoVondautuTM.Text = "Giấy rút vốn đầu tư Kiêm LTM";
            this.rdoVondautuTM.UseVisualStyleBackColor = true;
            this.rdoVondautuTM.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoDutoanNganSachKiemLinhTienMat
            // 
            this.rdoDutoanNganSachKiemLinhTienMat.AutoSize = true;
            this.rdoDutoanNganSachKiemLinhTienMat.Enabled = false;
            this.rdoDutoanNganSachKiemLinhTienMat.keyPressActive = true;
            this.rdoDutoanNganSachKiemLinhTienMat.Location = new System.Drawing.Point(8, 70);
            this.rdoDutoanNganSachKiemLinhTienMat.Margin = new System.Windows.Forms.Padding(4);
            this.rdoDutoanNganSachKiemLinhTienMat.Name = "rdoDutoanNganSachKiemLinhTienMat";
            this.rdoDutoanNganSachKiemLinhTienMat.Size = new System.Drawing.Size(314, 21);
            this.rdoDutoanNganSachKiemLinhTienMat.TabIndex = 0;
            this.rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán ngân sách kiêm lĩnh tiền mặt";
            this.rdoDutoanNganSachKiemLinhTienMat.UseVisualStyleBackColor = true;
            this.rdoDutoanNganSachKiemLinhTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoDutoanNganSachKiemChuyenkhoan
            // 
            this.rdoDutoanNganSachKiemChuyenkhoan.AutoSize = true;
            this.rdoDutoanNganSachKiemChuyenkhoan.Enabled = false;
            this.rdoDutoanNganSachKiemChuyenkhoan.keyPressActive = true;
            this.rdoDutoanNganSachKiemChuyenkhoan.Location = new System.Drawing.Point(8, 46);
            this.rdoDutoanNganSachKiemChuyenkhoan.Margin = new System.Windows.Forms.Padding(4);
            this.rdoDutoanNganSachKiemChuyenkhoan.Name = "rdoDutoanNganSachKiemChuyenkhoan";
            this.rdoDutoanNganSachKiemChuyenkhoan.Size = new System.Drawing.Size(327, 21);
            this.rdoDutoanNganSachKiemChuyenkhoan.TabIndex = 0;
            this.rdoDutoanNganSachKiemChuyenkhoan.Text = "Giấy rút dự toán ngân sách kiêm chuyển khoản";
            this.rdoDutoanNganSachKiemChuyenkhoan.UseVisualStyleBackColor = true;
            this.rdoDutoanNganSachKiemChuyenkhoan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // frmPhieuNN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1407, 830);
            this.Controls.Add(this.ifS2008_SplitContainer1);
            this.Controls.Add(this.ifS2008_GroupBox4);
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "frmPhieuNN";
            this.Text = "In phiếu";
            this.Load += new System.EventHandler(this.frmPhieu_Load);
            this.ifS2008_GroupBox4.ResumeLayout(false);
            this.ifS2008_GroupBox4.PerformLayout();
            this.txtNgay2.ResumeLayout(false);
            this.txtNgay2.PerformLayout();
            this.ifS2008_SplitContainer1.Panel1.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ifS2008_SplitContainer1)).EndInit();
            this.ifS2008_SplitContainer1.ResumeLayout(false);
            this.pnleft.ResumeLayout(false);
            this.pnleft.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ifS2008_GroupBox2.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.grbdiengiai.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
