namespace KETOAN
{
    partial class ucInBX_GiayRutVonDauTu_TM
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNgayCANCU = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtThuocNVDT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMASO_DV_SDNS_K = new IFS2008_Controls.IFS2008_TextBox();
            this.dtNGAYKEHOACH = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DIABAN_HC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtCanCuHDSo = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtCHUDAUTU = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTENDUAN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label14 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label23 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ifS2008_Label22 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label21 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DTPN = new IFS2008_Controls.IFS2008_TextBox();
            this.dtNGAYCAP_CMT = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtHO_TEN = new IFS2008_Controls.IFS2008_TextBox();
            this.lbNgayCapCTMT = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.lbnguoi = new IFS2008_Controls.IFS2008_Label();
            this.txtNOICAP_CMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_CMT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label24 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label27 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.rdoNGANSACH_QuanHuyen = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TinhThanhPho = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TrungUong = new IFS2008_Controls.IFS2008_RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.txtNgayCANCU);
            this.groupBox1.Controls.Add(this.txtThuocNVDT);
            this.groupBox1.Controls.Add(this.txtMA_CTMT_K);
            this.groupBox1.Controls.Add(this.txtMA_DAN);
            this.groupBox1.Controls.Add(this.txtMASO_DV_SDNS_K);
            this.groupBox1.Controls.Add(this.dtNGAYKEHOACH);
            this.groupBox1.Controls.Add(this.txtMA_DIABAN_HC_K);
            this.groupBox1.Controls.Add(this.txtCanCuHDSo);
            this.groupBox1.Controls.Add(this.txtTEN_KHOBAC_K);
            this.groupBox1.Controls.Add(this.txtSO_TAIKHOAN_K);
            this.groupBox1.Controls.Add(this.txtTEN_CTMT_K);
            this.groupBox1.Controls.Add(this.txtCHUDAUTU);
            this.groupBox1.Controls.Add(this.txtTENDUAN);
            this.groupBox1.Controls.Add(this.ifS2008_Label12);
            this.groupBox1.Controls.Add(this.ifS2008_Label11);
            this.groupBox1.Controls.Add(this.ifS2008_Label10);
            this.groupBox1.Controls.Add(this.ifS2008_Label9);
            this.groupBox1.Controls.Add(this.ifS2008_Label14);
            this.groupBox1.Controls.Add(this.ifS2008_Label7);
            this.groupBox1.Controls.Add(this.ifS2008_Label6);
            this.groupBox1.Controls.Add(this.ifS2008_Label5);
            this.groupBox1.Controls.Add(this.ifS2008_Label13);
            this.groupBox1.Controls.Add(this.ifS2008_Label4);
            this.groupBox1.Controls.Add(this.ifS2008_Label2);
            this.groupBox1.Controls.Add(this.ifS2008_Label23);
            this.groupBox1.Controls.Add(this.ifS2008_Label1);
            this.groupBox1.Location = new System.Drawing.Point(11, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 205);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chủ đầu tư";
            // 
            // txtNgayCANCU
            // 
            this.txtNgayCANCU.AllowNoValidate = true;
            this.txtNgayCANCU.AllowNull = true;
            this.txtNgayCANCU.Date_DatabaseType = new System.DateTime(2017, 10, 13, 0, 0, 0, 0);
            this.txtNgayCANCU.displayDateDefault = true;
            this.txtNgayCANCU.isValidate = true;
            this.txtNgayCANCU.keyPressActive = true;
            this.txtNgayCANCU.Language = "vi";
            this.txtNgayCANCU.Location = new System.Drawing.Point(340, 153);
            this.txtNgayCANCU.Mask = "00/00/0000";
            this.txtNgayCANCU.Name = "txtNgayCANCU";
            this.txtNgayCANCU.setCheckYearNow = false;
            this.txtNgayCANCU.setCheckYearNowEqual = false;
            this.txtNgayCANCU.Size = new System.Drawing.Size(72, 20);
            this.txtNgayCANCU.TabIndex = 10;
            this.txtNgayCANCU.Text = "13102017";
            this.txtNgayCANCU.Text_DateDatabaseType = "2017/10/13";
            this.txtNgayCANCU.ValidatingType = typeof(System.DateTime);
            this.txtNgayCANCU.Year = 2017;
            // 
            // txtThuocNVDT
            // 
            this.txtThuocNVDT.app1 = null;
            this.txtThuocNVDT.booAlowSendTabByKeyArrow = true;
            this.txtThuocNVDT.currHeight = 0;
            this.txtThuocNVDT.currWidth = 0;
            this.txtThuocNVDT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThuocNVDT.FormName = "";
            this.txtThuocNVDT.isUpper = false;
            this.txtThuocNVDT.keyName = "F3";
            this.txtThuocNVDT.keyNameOpenForm = "F10";
            this.txtThuocNVDT.keyPressActive = true;
            this.txtThuocNVDT.Location = new System.Drawing.Point(126, 177);
            this.txtThuocNVDT.Name = "txtThuocNVDT";
            this.txtThuocNVDT.NewFont = null;
            this.txtThuocNVDT.NewSize = 0F;
            this.txtThuocNVDT.onlyInputNumber = false;
            this.txtThuocNVDT.RegExNot = "";
            this.txtThuocNVDT.Size = new System.Drawing.Size(121, 20);
            this.txtThuocNVDT.strToolTip = null;
            this.txtThuocNVDT.TabIndex = 11;
            // 
            // txtMA_CTMT_K
            // 
            this.txtMA_CTMT_K.app1 = null;
            this.txtMA_CTMT_K.booAlowSendTabByKeyArrow = true;
            this.txtMA_CTMT_K.currHeight = 0;
            this.txtMA_CTMT_K.currWidth = 0;
            this.txtMA_CTMT_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_CTMT_K.FormName = "";
            this.txtMA_CTMT_K.isUpper = false;
            this.txtMA_CTMT_K.keyName = "F3";
            this.txtMA_CTMT_K.keyNameOpenForm = "F10";
            this.txtMA_CTMT_K.keyPressActive = true;
            this.txtMA_CTMT_K.Location = new System.Drawing.Point(125, 129);
            this.txtMA_CTMT_K.MaxLength = 50;
            this.txtMA_CTMT_K.Name = "txtMA_CTMT_K";
            this.txtMA_CTMT_K.NewFont = null;
            this.txtMA_CTMT_K.NewSize = 0F;
            this.txtMA_CTMT_K.onlyInputNumber = false;
            this.txtMA_CTMT_K.RegExNot = "";
            this.txtMA_CTMT_K.Size = new System.Drawing.Size(122, 20);
            this.txtMA_CTMT_K.strToolTip = null;
            this.txtMA_CTMT_K.TabIndex = 7;
            this.txtMA_CTMT_K.TextChanged += new System.EventHandler(this.txtMA_CTMT_K_TextChanged);
            // 
            // txtMA_DAN
            // 
            this.txtMA_DAN.app1 = null;
            this.txtMA_DAN.booAlowSendTabByKeyArrow = true;
            this.txtMA_DAN.currHeight = 0;
            this.txtMA_DAN.currWidth = 0;
            this.txtMA_DAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_DAN.FormName = "";
            this.txtMA_DAN.isUpper = false;
            this.txtMA_DAN.keyName = "F3";
            this.txtMA_DAN.keyNameOpenForm = "F10";
            this.txtMA_DAN.keyPressActive = true;
            this.txtMA_DAN.Location = new System.Drawing.Point(126, 14);
            this.txtMA_DAN.MaxLength = 10;
            this.txtMA_DAN.Name = "txtMA_DAN";
            this.txtMA_DAN.NewFont = null;
            this.txtMA_DAN.NewSize = 0F;
            this.txtMA_DAN.onlyInputNumber = false;
            this.txtMA_DAN.RegExNot = "";
            this.txtMA_DAN.Size = new System.Drawing.Size(122, 20);
            this.txtMA_DAN.strToolTip = null;
            this.txtMA_DAN.TabIndex = 0;
            // 
            // txtMASO_DV_SDNS_K
            // 
            this.txtMASO_DV_SDNS_K.app1 = null;
            this.txtMASO_DV_SDNS_K.booAlowSendTabByKeyArrow = true;
            this.txtMASO_DV_SDNS_K.currHeight = 0;
            this.txtMASO_DV_SDNS_K.currWidth = 0;
            this.txtMASO_DV_SDNS_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMASO_DV_SDNS_K.FormName = "";
            this.txtMASO_DV_SDNS_K.isUpper = false;
            this.txtMASO_DV_SDNS_K.keyName = "F3";
            this.txtMASO_DV_SDNS_K.keyNameOpenForm = "F10";
            this.txtMASO_DV_SDNS_K.keyPressActive = true;
            this.txtMASO_DV_SDNS_K.Location = new System.Drawing.Point(125, 83);
            this.txtMASO_DV_SDNS_K.MaxLength = 10;
            this.txtMASO_DV_SDNS_K.Name = "txtMASO_DV_SDNS_K";
            this.txtMASO_DV_SDNS_K.NewFont = null;
            this.txtMASO_DV_SDNS_K.NewSize = 0F;
            this.txtMASO_DV_SDNS_K.onlyInputNumber = false;
            this.txtMASO_DV_SDNS_K.RegExNot = "";
            this.txtMASO_DV_SDNS_K.Size = new System.Drawing.Size(122, 20);
            this.txtMASO_DV_SDNS_K.strToolTip = null;
            this.txtMASO_DV_SDNS_K.TabIndex = 3;
            // 
            // dtNGAYKEHOACH
            // 
            this.dtNGAYKEHOACH.app1 = null;
            this.dtNGAYKEHOACH.booAlowSendTabByKeyArrow = true;
            this.dtNGAYKEHOACH.currHeight = 0;
            this.dtNGAYKEHOACH.currWidth = 0;
            this.dtNGAYKEHOACH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtNGAYKEHOACH.FormName = "";
            this.dtNGAYKEHOACH.isUpper = false;
            this.dtNGAYKEHOACH.keyName = "F3";
            this.dtNGAYKEHOACH.keyNameOpenForm = "F10";
            this.dtNGAYKEHOACH.keyPressActive = true;
            this.dtNGAYKEHOACH.Location = new System.Drawing.Point(340, 177);
            this.dtNGAYKEHOACH.MaxLength = 4;
            this.dtNGAYKEHOACH.Name = "dtNGAYKEHOACH";
            this.dtNGAYKEHOACH.NewFont = null;
            this.dtNGAYKEHOACH.NewSize = 0F;
            this.dtNGAYKEHOACH.onlyInputNumber = true;
            this.dtNGAYKEHOACH.RegExNot = "";
            this.dtNGAYKEHOACH.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtNGAYKEHOACH.Size = new System.Drawing.Size(73, 20);
            this.dtNGAYKEHOACH.strToolTip = null;
            this.dtNGAYKEHOACH.TabIndex = 12;
            // 
            // txtMA_DIABAN_HC_K
            // 
            this.txtMA_DIABAN_HC_K.app1 = null;
            this.txtMA_DIABAN_HC_K.booAlowSendTabByKeyArrow = true;
            this.txtMA_DIABAN_HC_K.currHeight = 0;
            this.txtMA_DIABAN_HC_K.currWidth = 0;
            this.txtMA_DIABAN_HC_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_DIABAN_HC_K.FormName = "";
            this.txtMA_DIABAN_HC_K.isUpper = false;
            this.txtMA_DIABAN_HC_K.keyName = "F3";
            this.txtMA_DIABAN_HC_K.keyNameOpenForm = "F10";
            this.txtMA_DIABAN_HC_K.keyPressActive = true;
            this.txtMA_DIABAN_HC_K.Location = new System.Drawing.Point(340, 83);
            this.txtMA_DIABAN_HC_K.MaxLength = 10;
            this.txtMA_DIABAN_HC_K.Name = "txtMA_DIABAN_HC_K";
            this.txtMA_DIABAN_HC_K.NewFont = null;
            this.txtMA_DIABAN_HC_K.NewSize = 0F;
            this.txtMA_DIABAN_HC_K.onlyInputNumber = false;
            this.txtMA_DIABAN_HC_K.RegExNot = "";
            this.txtMA_DIABAN_HC_K.Size = new System.Drawing.Size(130, 20);
            this.txtMA_DIABAN_HC_K.strToolTip = null;
            this.txtMA_DIABAN_HC_K.TabIndex = 4;
            // 
            // txtCanCuHDSo
            // 
            this.txtCanCuHDSo.app1 = null;
            this.txtCanCuHDSo.booAlowSendTabByKeyArrow = true;
            this.txtCanCuHDSo.currHeight = 0;
            this.txtCanCuHDSo.currWidth = 0;
            this.txtCanCuHDSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanCuHDSo.FormName = "";
            this.txtCanCuHDSo.isUpper = false;
            this.txtCanCuHDSo.keyName = "F3";
            this.txtCanCuHDSo.keyNameOpenForm = "F10";
            this.txtCanCuHDSo.keyPressActive = true;
            this.txtCanCuHDSo.Location = new System.Drawing.Point(125, 153);
            this.txtCanCuHDSo.MaxLength = 10;
            this.txtCanCuHDSo.Name = "txtCanCuHDSo";
            this.txtCanCuHDSo.NewFont = null;
            this.txtCanCuHDSo.NewSize = 0F;
            this.txtCanCuHDSo.onlyInputNumber = true;
            this.txtCanCuHDSo.RegExNot = "";
            this.txtCanCuHDSo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCanCuHDSo.Size = new System.Drawing.Size(122, 20);
            this.txtCanCuHDSo.strToolTip = null;
            this.txtCanCuHDSo.TabIndex = 9;
            // 
            // txtTEN_KHOBAC_K
            // 
            this.txtTEN_KHOBAC_K.app1 = null;
            this.txtTEN_KHOBAC_K.booAlowSendTabByKeyArrow = true;
            this.txtTEN_KHOBAC_K.currHeight = 0;
            this.txtTEN_KHOBAC_K.currWidth = 0;
            this.txtTEN_KHOBAC_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_KHOBAC_K.FormName = "";
            this.txtTEN_KHOBAC_K.isUpper = false;
            this.txtTEN_KHOBAC_K.keyName = "F3";
            this.txtTEN_KHOBAC_K.keyNameOpenForm = "F10";
            this.txtTEN_KHOBAC_K.keyPressActive = true;
            this.txtTEN_KHOBAC_K.Location = new System.Drawing.Point(340, 107);
            this.txtTEN_KHOBAC_K.MaxLength = 100;
            this.txtTEN_KHOBAC_K.Name = "txtTEN_KHOBAC_K";
            this.txtTEN_KHOBAC_K.NewFont = null;
            this.txtTEN_KHOBAC_K.NewSize = 0F;
            this.txtTEN_KHOBAC_K.onlyInputNumber = false;
            this.txtTEN_KHOBAC_K.RegExNot = "";
            this.txtTEN_KHOBAC_K.Size = new System.Drawing.Size(130, 20);
            this.txtTEN_KHOBAC_K.strToolTip = null;
            this.txtTEN_KHOBAC_K.TabIndex = 6;
            // 
            // txtSO_TAIKHOAN_K
            // 
            this.txtSO_TAIKHOAN_K.app1 = null;
            this.txtSO_TAIKHOAN_K.booAlowSendTabByKeyArrow = true;
            this.txtSO_TAIKHOAN_K.currHeight = 0;
            this.txtSO_TAIKHOAN_K.currWidth = 0;
            this.txtSO_TAIKHOAN_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_TAIKHOAN_K.FormName = "";
            this.txtSO_TAIKHOAN_K.isUpper = false;
            this.txtSO_TAIKHOAN_K.keyName = "F3";
            this.txtSO_TAIKHOAN_K.keyNameOpenForm = "F10";
            this.txtSO_TAIKHOAN_K.keyPressActive = true;
            this.txtSO_TAIKHOAN_K.Location = new System.Drawing.Point(125, 107);
            this.txtSO_TAIKHOAN_K.MaxLength = 25;
            this.txtSO_TAIKHOAN_K.Name = "txtSO_TAIKHOAN_K";
            this.txtSO_TAIKHOAN_K.NewFont = null;
            this.txtSO_TAIKHOAN_K.NewSize = 0F;
            this.txtSO_TAIKHOAN_K.onlyInputNumber = false;
            this.txtSO_TAIKHOAN_K.RegExNot = "";
            this.txtSO_TAIKHOAN_K.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSO_TAIKHOAN_K.Size = new System.Drawing.Size(122, 20);
            this.txtSO_TAIKHOAN_K.strToolTip = null;
            this.txtSO_TAIKHOAN_K.TabIndex = 5;
            // 
            // txtTEN_CTMT_K
            // 
            this.txtTEN_CTMT_K.app1 = null;
            this.txtTEN_CTMT_K.booAlowSendTabByKeyArrow = true;
            this.txtTEN_CTMT_K.currHeight = 0;
            this.txtTEN_CTMT_K.currWidth = 0;
            this.txtTEN_CTMT_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_CTMT_K.FormName = "";
            this.txtTEN_CTMT_K.isUpper = false;
            this.txtTEN_CTMT_K.keyName = "F3";
            this.txtTEN_CTMT_K.keyNameOpenForm = "F10";
            this.txtTEN_CTMT_K.keyPressActive = true;
            this.txtTEN_CTMT_K.Location = new System.Drawing.Point(340, 129);
            this.txtTEN_CTMT_K.MaxLength = 100;
            this.txtTEN_CTMT_K.Name = "txtTEN_CTMT_K";
            this.txtTEN_CTMT_K.NewFont = null;
            this.txtTEN_CTMT_K.NewSize = 0F;
            this.txtTEN_CTMT_K.onlyInputNumber = false;
            this.txtTEN_CTMT_K.ReadOnly = true;
            this.txtTEN_CTMT_K.RegExNot = "";
            this.txtTEN_CTMT_K.Size = new System.Drawing.Size(130, 20);
            this.txtTEN_CTMT_K.strToolTip = null;
            this.txtTEN_CTMT_K.TabIndex = 8;
            // 
            // txtCHUDAUTU
            // 
            this.txtCHUDAUTU.app1 = null;
            this.txtCHUDAUTU.booAlowSendTabByKeyArrow = true;
            this.txtCHUDAUTU.currHeight = 0;
            this.txtCHUDAUTU.currWidth = 0;
            this.txtCHUDAUTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHUDAUTU.FormName = "";
            this.txtCHUDAUTU.isUpper = false;
            this.txtCHUDAUTU.keyName = "F3";
            this.txtCHUDAUTU.keyNameOpenForm = "F10";
            this.txtCHUDAUTU.keyPressActive = true;
            this.txtCHUDAUTU.Location = new System.Drawing.Point(125, 60);
            this.txtCHUDAUTU.MaxLength = 200;
            this.txtCHUDAUTU.Name = "txtCHUDAUTU";
            this.txtCHUDAUTU.NewFont = null;
            this.txtCHUDAUTU.NewSize = 0F;
            this.txtCHUDAUTU.onlyInputNumber = false;
            this.txtCHUDAUTU.RegExNot = "";
            this.txtCHUDAUTU.Size = new System.Drawing.Size(345, 20);
            this.txtCHUDAUTU.strToolTip = null;
            this.txtCHUDAUTU.TabIndex = 2;
            // 
            // txtTENDUAN
            // 
            this.txtTENDUAN.app1 = null;
            this.txtTENDUAN.booAlowSendTabByKeyArrow = true;
            this.txtTENDUAN.currHeight = 0;
            this.txtTENDUAN.currWidth = 0;
            this.txtTENDUAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTENDUAN.FormName = "";
            this.txtTENDUAN.isUpper = false;
            this.txtTENDUAN.keyName = "F3";
            this.txtTENDUAN.keyNameOpenForm = "F10";
            this.txtTENDUAN.keyPressActive = true;
            this.txtTENDUAN.Location = new System.Drawing.Point(126, 37);
            this.txtTENDUAN.MaxLength = 200;
            this.txtTENDUAN.Name = "txtTENDUAN";
            this.txtTENDUAN.NewFont = null;
            this.txtTENDUAN.NewSize = 0F;
            this.txtTENDUAN.onlyInputNumber = false;
            this.txtTENDUAN.RegExNot = "";
            this.txtTENDUAN.Size = new System.Drawing.Size(344, 20);
            this.txtTENDUAN.strToolTip = null;
            this.txtTENDUAN.TabIndex = 1;
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.app1 = null;
            this.ifS2008_Label12.AutoSize = true;
            this.ifS2008_Label12.currHeight = 0;
            this.ifS2008_Label12.currWidth = 0;
            this.ifS2008_Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label12.Location = new System.Drawing.Point(5, 177);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.NewFont = null;
            this.ifS2008_Label12.NewSize = 0F;
            this.ifS2008_Label12.Size = new System.Drawing.Size(80, 13);
            this.ifS2008_Label12.TabIndex = 23;
            this.ifS2008_Label12.Text = "Thuộc NV _ĐT";
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label11.Location = new System.Drawing.Point(260, 180);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0F;
            this.ifS2008_Label11.Size = new System.Drawing.Size(76, 13);
            this.ifS2008_Label11.TabIndex = 24;
            this.ifS2008_Label11.Text = "Kế hoạch năm";
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(260, 86);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label10.TabIndex = 16;
            this.ifS2008_Label10.Text = "Mã địa bàn";
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label9.Location = new System.Drawing.Point(8, 83);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0F;
            this.ifS2008_Label9.Size = new System.Drawing.Size(84, 13);
            this.ifS2008_Label9.TabIndex = 15;
            this.ifS2008_Label9.Text = "Mã số ĐVSDNS";
            // 
            // ifS2008_Label14
            // 
            this.ifS2008_Label14.app1 = null;
            this.ifS2008_Label14.AutoSize = true;
            this.ifS2008_Label14.currHeight = 0;
            this.ifS2008_Label14.currWidth = 0;
            this.ifS2008_Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label14.Location = new System.Drawing.Point(260, 132);
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.NewFont = null;
            this.ifS2008_Label14.NewSize = 0F;
            this.ifS2008_Label14.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label14.TabIndex = 20;
            this.ifS2008_Label14.Text = "Tên CTMT";
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(260, 110);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label7.TabIndex = 18;
            this.ifS2008_Label7.Text = "Tại KBNN";
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(6, 160);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label6.TabIndex = 21;
            this.ifS2008_Label6.Text = "Căn cứ đề nghị số";
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(260, 156);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(32, 13);
            this.ifS2008_Label5.TabIndex = 22;
            this.ifS2008_Label5.Text = "Ngày";
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.app1 = null;
            this.ifS2008_Label13.AutoSize = true;
            this.ifS2008_Label13.currHeight = 0;
            this.ifS2008_Label13.currWidth = 0;
            this.ifS2008_Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label13.Location = new System.Drawing.Point(5, 136);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.NewFont = null;
            this.ifS2008_Label13.NewSize = 0F;
            this.ifS2008_Label13.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label13.TabIndex = 19;
            this.ifS2008_Label13.Text = "Mã CTMT";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(5, 110);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(67, 13);
            this.ifS2008_Label4.TabIndex = 17;
            this.ifS2008_Label4.Text = "Số tài khoản";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(5, 63);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(60, 13);
            this.ifS2008_Label2.TabIndex = 14;
            this.ifS2008_Label2.Text = "Chủ đầu tư";
            // 
            // ifS2008_Label23
            // 
            this.ifS2008_Label23.app1 = null;
            this.ifS2008_Label23.AutoSize = true;
            this.ifS2008_Label23.currHeight = 0;
            this.ifS2008_Label23.currWidth = 0;
            this.ifS2008_Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label23.Location = new System.Drawing.Point(7, 16);
            this.ifS2008_Label23.Name = "ifS2008_Label23";
            this.ifS2008_Label23.NewFont = null;
            this.ifS2008_Label23.NewSize = 0F;
            this.ifS2008_Label23.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label23.TabIndex = 13;
            this.ifS2008_Label23.Text = "Mã dự án";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(7, 40);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(56, 13);
            this.ifS2008_Label1.TabIndex = 25;
            this.ifS2008_Label1.Text = "Tên dự án";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ifS2008_Label22);
            this.groupBox2.Controls.Add(this.dtNGAYKY);
            this.groupBox2.Controls.Add(this.ifS2008_Label21);
            this.groupBox2.Controls.Add(this.txtTongTien);
            this.groupBox2.Controls.Add(this.txtMA_DTPN);
            this.groupBox2.Controls.Add(this.dtNGAYCAP_CMT);
            this.groupBox2.Controls.Add(this.txtHO_TEN);
            this.groupBox2.Controls.Add(this.lbNgayCapCTMT);
            this.groupBox2.Controls.Add(this.ifS2008_Label15);
            this.groupBox2.Controls.Add(this.ifS2008_Label3);
            this.groupBox2.Controls.Add(this.lbnguoi);
            this.groupBox2.Controls.Add(this.txtNOICAP_CMT);
            this.groupBox2.Controls.Add(this.txtSO_CMT);
            this.groupBox2.Controls.Add(this.ifS2008_Label24);
            this.groupBox2.Location = new System.Drawing.Point(11, 296);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(486, 174);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Đơn vị nhận tiền";
            // 
            // ifS2008_Label22
            // 
            this.ifS2008_Label22.app1 = null;
            this.ifS2008_Label22.AutoSize = true;
            this.ifS2008_Label22.currHeight = 0;
            this.ifS2008_Label22.currWidth = 0;
            this.ifS2008_Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label22.Location = new System.Drawing.Point(8, 111);
            this.ifS2008_Label22.Name = "ifS2008_Label22";
            this.ifS2008_Label22.NewFont = null;
            this.ifS2008_Label22.NewSize = 0F;
            this.ifS2008_Label22.Size = new System.Drawing.Size(40, 13);
            this.ifS2008_Label22.TabIndex = 12;
            this.ifS2008_Label22.Text = "Số tiền";
            // 
            // dtNGAYKY
            // 
            this.dtNGAYKY.AllowNoValidate = true;
            this.dtNGAYKY.AllowNull = true;
            this.dtNGAYKY.Date_DatabaseType = new System.DateTime(2017, 10, 13, 0, 0, 0, 0);
            this.dtNGAYKY.displayDateDefault = true;
            this.dtNGAYKY.isValidate = true;
            this.dtNGAYKY.keyPressActive = true;
            this.dtNGAYKY.Language = "vi";
            this.dtNGAYKY.Location = new System.Drawing.Point(124, 144);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYKY.TabIndex = 6;
            this.dtNGAYKY.Text = "13102017";
            this.dtNGAYKY.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2017;
            // 
            // ifS2008_Label21
            // 
            this.ifS2008_Label21.app1 = null;
            this.ifS2008_Label21.AutoSize = true;
            this.ifS2008_Label21.currHeight = 0;
            this.ifS2008_Label21.currWidth = 0;
            this.ifS2008_Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label21.Location = new System.Drawing.Point(5, 147);
            this.ifS2008_Label21.Name = "ifS2008_Label21";
            this.ifS2008_Label21.NewFont = null;
            this.ifS2008_Label21.NewSize = 0F;
            this.ifS2008_Label21.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label21.TabIndex = 13;
            this.ifS2008_Label21.Text = "Ngày ký";
            // 
            // txtTongTien
            // 
            this.txtTongTien.app1 = null;
            this.txtTongTien.booAlowSendTabByKeyArrow = true;
            this.txtTongTien.currHeight = 0;
            this.txtTongTien.currWidth = 0;
            this.txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.FormName = "";
            this.txtTongTien.isUpper = false;
            this.txtTongTien.keyName = "F3";
            this.txtTongTien.keyNameOpenForm = "F10";
            this.txtTongTien.keyPressActive = true;
            this.txtTongTien.Location = new System.Drawing.Point(124, 108);
            this.txtTongTien.MaxLength = 100;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(340, 33);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 5;
            // 
            // txtMA_DTPN
            // 
            this.txtMA_DTPN.app1 = null;
            this.txtMA_DTPN.booAlowSendTabByKeyArrow = true;
            this.txtMA_DTPN.currHeight = 0;
            this.txtMA_DTPN.currWidth = 0;
            this.txtMA_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_DTPN.FormName = "";
            this.txtMA_DTPN.isUpper = false;
            this.txtMA_DTPN.keyName = "F3";
            this.txtMA_DTPN.keyNameOpenForm = "F10";
            this.txtMA_DTPN.keyPressActive = true;
            this.txtMA_DTPN.Location = new System.Drawing.Point(124, 18);
            this.txtMA_DTPN.MaxLength = 10;
            this.txtMA_DTPN.Name = "txtMA_DTPN";
            this.txtMA_DTPN.NewFont = null;
            this.txtMA_DTPN.NewSize = 0F;
            this.txtMA_DTPN.onlyInputNumber = false;
            this.txtMA_DTPN.RegExNot = "";
            this.txtMA_DTPN.Size = new System.Drawing.Size(122, 20);
            this.txtMA_DTPN.strToolTip = null;
            this.txtMA_DTPN.TabIndex = 0;
            // 
            // dtNGAYCAP_CMT
            // 
            this.dtNGAYCAP_CMT.AllowNoValidate = true;
            this.dtNGAYCAP_CMT.AllowNull = true;
            this.dtNGAYCAP_CMT.Date_DatabaseType = new System.DateTime(2017, 10, 13, 0, 0, 0, 0);
            this.dtNGAYCAP_CMT.displayDateDefault = true;
            this.dtNGAYCAP_CMT.isValidate = true;
            this.dtNGAYCAP_CMT.keyPressActive = true;
            this.dtNGAYCAP_CMT.Language = "vi";
            this.dtNGAYCAP_CMT.Location = new System.Drawing.Point(343, 64);
            this.dtNGAYCAP_CMT.Mask = "00/00/0000";
            this.dtNGAYCAP_CMT.Name = "dtNGAYCAP_CMT";
            this.dtNGAYCAP_CMT.setCheckYearNow = false;
            this.dtNGAYCAP_CMT.setCheckYearNowEqual = false;
            this.dtNGAYCAP_CMT.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYCAP_CMT.TabIndex = 3;
            this.dtNGAYCAP_CMT.Text = "13102017";
            this.dtNGAYCAP_CMT.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYCAP_CMT.ValidatingType = typeof(System.DateTime);
            this.dtNGAYCAP_CMT.Year = 2017;
            // 
            // txtHO_TEN
            // 
            this.txtHO_TEN.app1 = null;
            this.txtHO_TEN.booAlowSendTabByKeyArrow = true;
            this.txtHO_TEN.currHeight = 0;
            this.txtHO_TEN.currWidth = 0;
            this.txtHO_TEN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHO_TEN.FormName = "";
            this.txtHO_TEN.isUpper = false;
            this.txtHO_TEN.keyName = "F3";
            this.txtHO_TEN.keyNameOpenForm = "F10";
            this.txtHO_TEN.keyPressActive = true;
            this.txtHO_TEN.Location = new System.Drawing.Point(125, 42);
            this.txtHO_TEN.MaxLength = 100;
            this.txtHO_TEN.Name = "txtHO_TEN";
            this.txtHO_TEN.NewFont = null;
            this.txtHO_TEN.NewSize = 0F;
            this.txtHO_TEN.onlyInputNumber = false;
            this.txtHO_TEN.RegExNot = "";
            this.txtHO_TEN.Size = new System.Drawing.Size(290, 20);
            this.txtHO_TEN.strToolTip = null;
            this.txtHO_TEN.TabIndex = 1;
            // 
            // lbNgayCapCTMT
            // 
            this.lbNgayCapCTMT.app1 = null;
            this.lbNgayCapCTMT.AutoSize = true;
            this.lbNgayCapCTMT.currHeight = 0;
            this.lbNgayCapCTMT.currWidth = 0;
            this.lbNgayCapCTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNgayCapCTMT.Location = new System.Drawing.Point(276, 67);
            this.lbNgayCapCTMT.Name = "lbNgayCapCTMT";
            this.lbNgayCapCTMT.NewFont = null;
            this.lbNgayCapCTMT.NewSize = 0F;
            this.lbNgayCapCTMT.Size = new System.Drawing.Size(52, 13);
            this.lbNgayCapCTMT.TabIndex = 10;
            this.lbNgayCapCTMT.Text = "Cấp ngày";
            // 
            // ifS2008_Label15
            // 
            this.ifS2008_Label15.app1 = null;
            this.ifS2008_Label15.AutoSize = true;
            this.ifS2008_Label15.currHeight = 0;
            this.ifS2008_Label15.currWidth = 0;
            this.ifS2008_Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label15.Location = new System.Drawing.Point(7, 89);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.NewFont = null;
            this.ifS2008_Label15.NewSize = 0F;
            this.ifS2008_Label15.Size = new System.Drawing.Size(63, 13);
            this.ifS2008_Label15.TabIndex = 11;
            this.ifS2008_Label15.Text = "Nơi cấp CM";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(7, 67);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label3.TabIndex = 9;
            this.ifS2008_Label3.Text = "Số CMND";
            // 
            // lbnguoi
            // 
            this.lbnguoi.app1 = null;
            this.lbnguoi.AutoSize = true;
            this.lbnguoi.currHeight = 0;
            this.lbnguoi.currWidth = 0;
            this.lbnguoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbnguoi.Location = new System.Drawing.Point(7, 45);
            this.lbnguoi.Name = "lbnguoi";
            this.lbnguoi.NewFont = null;
            this.lbnguoi.NewSize = 0F;
            this.lbnguoi.Size = new System.Drawing.Size(77, 13);
            this.lbnguoi.TabIndex = 8;
            this.lbnguoi.Text = "Người lĩnh tiền";
            // 
            // txtNOICAP_CMT
            // 
            this.txtNOICAP_CMT.app1 = null;
            this.txtNOICAP_CMT.booAlowSendTabByKeyArrow = true;
            this.txtNOICAP_CMT.currHeight = 0;
            this.txtNOICAP_CMT.currWidth = 0;
            this.txtNOICAP_CMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNOICAP_CMT.FormName = "";
            this.txtNOICAP_CMT.isUpper = false;
            this.txtNOICAP_CMT.keyName = "F3";
            this.txtNOICAP_CMT.keyNameOpenForm = "F10";
            this.txtNOICAP_CMT.keyPressActive = true;
            this.txtNOICAP_CMT.Location = new System.Drawing.Point(124, 86);
            this.txtNOICAP_CMT.MaxLength = 100;
            this.txtNOICAP_CMT.Name = "txtNOICAP_CMT";
            this.txtNOICAP_CMT.NewFont = null;
            this.txtNOICAP_CMT.NewSize = 0F;
            this.txtNOICAP_CMT.onlyInputNumber = false;
            this.txtNOICAP_CMT.RegExNot = "";
            this.txtNOICAP_CMT.Size = new System.Drawing.Size(289, 20);
            this.txtNOICAP_CMT.strToolTip = null;
            this.txtNOICAP_CMT.TabIndex = 4;
            // 
            // txtSO_CMT
            // 
            this.txtSO_CMT.app1 = null;
            this.txtSO_CMT.booAlowSendTabByKeyArrow = true;
            this.txtSO_CMT.currHeight = 0;
            this.txtSO_CMT.currWidth = 0;
            this.txtSO_CMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_CMT.FormName = "";
            this.txtSO_CMT.isUpper = false;
            this.txtSO_CMT.keyName = "F3";
            this.txtSO_CMT.keyNameOpenForm = "F10";
            this.txtSO_CMT.keyPressActive = true;
            this.txtSO_CMT.Location = new System.Drawing.Point(124, 64);
            this.txtSO_CMT.MaxLength = 20;
            this.txtSO_CMT.Name = "txtSO_CMT";
            this.txtSO_CMT.NewFont = null;
            this.txtSO_CMT.NewSize = 0F;
            this.txtSO_CMT.onlyInputNumber = true;
            this.txtSO_CMT.RegExNot = "";
            this.txtSO_CMT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSO_CMT.Size = new System.Drawing.Size(126, 20);
            this.txtSO_CMT.strToolTip = null;
            this.txtSO_CMT.TabIndex = 2;
            // 
            // ifS2008_Label24
            // 
            this.ifS2008_Label24.app1 = null;
            this.ifS2008_Label24.AutoSize = true;
            this.ifS2008_Label24.currHeight = 0;
            this.ifS2008_Label24.currWidth = 0;
            this.ifS2008_Label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label24.Location = new System.Drawing.Point(5, 20);
            this.ifS2008_Label24.Name = "ifS2008_Label24";
            this.ifS2008_Label24.NewFont = null;
            this.ifS2008_Label24.NewSize = 0F;
            this.ifS2008_Label24.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label24.TabIndex = 7;
            this.ifS2008_Label24.Text = "Mã DTPN";
            // 
            // txtMA_TCNKP
            // 
            this.txtMA_TCNKP.app1 = null;
            this.txtMA_TCNKP.booAlowSendTabByKeyArrow = true;
            this.txtMA_TCNKP.currHeight = 0;
            this.txtMA_TCNKP.currWidth = 0;
            this.txtMA_TCNKP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_TCNKP.FormName = "";
            this.txtMA_TCNKP.isUpper = false;
            this.txtMA_TCNKP.keyName = "F3";
            this.txtMA_TCNKP.keyNameOpenForm = "F10";
            this.txtMA_TCNKP.keyPressActive = true;
            this.txtMA_TCNKP.Location = new System.Drawing.Point(247, 37);
            this.txtMA_TCNKP.MaxLength = 10;
            this.txtMA_TCNKP.Name = "txtMA_TCNKP";
            this.txtMA_TCNKP.NewFont = null;
            this.txtMA_TCNKP.NewSize = 0F;
            this.txtMA_TCNKP.onlyInputNumber = false;
            this.txtMA_TCNKP.RegExNot = "";
            this.txtMA_TCNKP.Size = new System.Drawing.Size(122, 20);
            this.txtMA_TCNKP.strToolTip = null;
            this.txtMA_TCNKP.TabIndex = 4;
            this.txtMA_TCNKP.TextChanged += new System.EventHandler(this.txtMA_TCNKP_TextChanged);
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(175, 43);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label8.TabIndex = 44;
            this.ifS2008_Label8.Text = "Mã TCNKP";
            // 
            // txtTEN_TCNKP
            // 
            this.txtTEN_TCNKP.app1 = null;
            this.txtTEN_TCNKP.booAlowSendTabByKeyArrow = true;
            this.txtTEN_TCNKP.currHeight = 0;
            this.txtTEN_TCNKP.currWidth = 0;
            this.txtTEN_TCNKP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_TCNKP.FormName = "";
            this.txtTEN_TCNKP.isUpper = false;
            this.txtTEN_TCNKP.keyName = "F3";
            this.txtTEN_TCNKP.keyNameOpenForm = "F10";
            this.txtTEN_TCNKP.keyPressActive = true;
            this.txtTEN_TCNKP.Location = new System.Drawing.Point(247, 60);
            this.txtTEN_TCNKP.MaxLength = 200;
            this.txtTEN_TCNKP.Name = "txtTEN_TCNKP";
            this.txtTEN_TCNKP.NewFont = null;
            this.txtTEN_TCNKP.NewSize = 0F;
            this.txtTEN_TCNKP.onlyInputNumber = false;
            this.txtTEN_TCNKP.RegExNot = "";
            this.txtTEN_TCNKP.Size = new System.Drawing.Size(225, 20);
            this.txtTEN_TCNKP.strToolTip = null;
            this.txtTEN_TCNKP.TabIndex = 5;
            // 
            // ifS2008_Label27
            // 
            this.ifS2008_Label27.app1 = null;
            this.ifS2008_Label27.AutoSize = true;
            this.ifS2008_Label27.currHeight = 0;
            this.ifS2008_Label27.currWidth = 0;
            this.ifS2008_Label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label27.Location = new System.Drawing.Point(175, 63);
            this.ifS2008_Label27.Name = "ifS2008_Label27";
            this.ifS2008_Label27.NewFont = null;
            this.ifS2008_Label27.NewSize = 0F;
            this.ifS2008_Label27.Size = new System.Drawing.Size(65, 13);
            this.ifS2008_Label27.TabIndex = 43;
            this.ifS2008_Label27.Text = "Tên TCNKP";
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label8);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label27);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_QuanHuyen);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TinhThanhPho);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TrungUong);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(11, 3);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(486, 86);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "Ngân Sách ";
            // 
            // rdoNGANSACH_QuanHuyen
            // 
            this.rdoNGANSACH_QuanHuyen.AutoSize = true;
            this.rdoNGANSACH_QuanHuyen.keyPressActive = true;
            this.rdoNGANSACH_QuanHuyen.Location = new System.Drawing.Point(9, 61);
            this.rdoNGANSACH_QuanHuyen.Name = "rdoNGANSACH_QuanHuyen";
            this.rdoNGANSACH_QuanHuyen.Size = new System.Drawing.Size(117, 17);
            this.rdoNGANSACH_QuanHuyen.TabIndex = 3;
            this.rdoNGANSACH_QuanHuyen.Text = "Quận,Huyện,Thị xã";
            this.rdoNGANSACH_QuanHuyen.UseVisualStyleBackColor = true;
            // 
            // rdoNGANSACH_TinhThanhPho
            // 
            this.rdoNGANSACH_TinhThanhPho.AutoSize = true;
            this.rdoNGANSACH_TinhThanhPho.keyPressActive = true;
            this.rdoNGANSACH_TinhThanhPho.Location = new System.Drawing.Point(9, 38);
            this.rdoNGANSACH_TinhThanhPho.Name = "rdoNGANSACH_TinhThanhPho";
            this.rdoNGANSACH_TinhThanhPho.Size = new System.Drawing.Size(101, 17);
            this.rdoNGANSACH_TinhThanhPho.TabIndex = 2;
            this.rdoNGANSACH_TinhThanhPho.Text = "Tỉnh,Thành phố";
            this.rdoNGANSACH_TinhThanhPho.UseVisualStyleBackColor = true;
            // 
            // rdoNGANSACH_TrungUong
            // 
            this.rdoNGANSACH_TrungUong.AutoSize = true;
            this.rdoNGANSACH_TrungUong.Checked = true;
            this.rdoNGANSACH_TrungUong.keyPressActive = true;
            this.rdoNGANSACH_TrungUong.Location = new System.Drawing.Point(9, 15);
            this.rdoNGANSACH_TrungUong.Name = "rdoNGANSACH_TrungUong";
            this.rdoNGANSACH_TrungUong.Size = new System.Drawing.Size(80, 17);
            this.rdoNGANSACH_TrungUong.TabIndex = 1;
            this.rdoNGANSACH_TrungUong.TabStop = true;
            this.rdoNGANSACH_TrungUong.Text = "Trung ương";
            this.rdoNGANSACH_TrungUong.UseVisualStyleBackColor = true;
            // 
            // ucInBX_GiayRutVonDauTu_TM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucInBX_GiayRutVonDauTu_TM";
            this.Size = new System.Drawing.Size(511, 478);
            this.Load += new System.EventHandler(this.ucInBX_GiayRutVonDauTu_TM_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public IFS2008_Controls.IFS2008_DateTextBox txtNgayCANCU;
        public IFS2008_Controls.IFS2008_TextBox txtThuocNVDT;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DAN;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC_K;
        public IFS2008_Controls.IFS2008_TextBox txtCanCuHDSo;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC_K;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT_K;
        public IFS2008_Controls.IFS2008_TextBox txtCHUDAUTU;
        public IFS2008_Controls.IFS2008_TextBox txtTENDUAN;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label12;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label11;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label9;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label14;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label13;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label23;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        public IFS2008_Controls.IFS2008_TextBox dtNGAYKEHOACH;
        private System.Windows.Forms.GroupBox groupBox2;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYCAP_CMT;
        public IFS2008_Controls.IFS2008_TextBox txtHO_TEN;
        private IFS2008_Controls.IFS2008_Label lbNgayCapCTMT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label15;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_Label lbnguoi;
        public IFS2008_Controls.IFS2008_TextBox txtNOICAP_CMT;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CMT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label24;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label22;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label21;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_QuanHuyen;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TinhThanhPho;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TrungUong;
        public IFS2008_Controls.IFS2008_TextBox txtMA_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label27;
    }
}
