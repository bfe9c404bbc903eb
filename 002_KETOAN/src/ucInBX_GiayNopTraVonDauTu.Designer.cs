namespace KETOAN
{
    partial class ucInBX_GiayNopTraVonDauTu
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
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label24 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label20 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYCAP_CMT = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label22 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label18 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label17 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label21 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtHO_TEN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.lbNgayCapCTMT = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label14 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_KMCP_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_LOAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_CHUONG_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTHEOYEUCAUCUA = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_CMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKEHOACHNAM = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTAIVANBANSO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtNOICAP_CMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMACAPNS = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMASO_DV_SDNS_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DIABAN_HC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtCHUDAUTU = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTENDUAN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label26 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label23 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_CTU_CUOI = new IFS2008_Controls.IFS2008_TextBox();
            this.lbSO_CTU_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.groupBox1.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ifS2008_GroupBox1);
            this.groupBox1.Controls.Add(this.ifS2008_Label19);
            this.groupBox1.Controls.Add(this.txtMA_DTPN_K);
            this.groupBox1.Controls.Add(this.ifS2008_Label12);
            this.groupBox1.Controls.Add(this.dtNGAYCAP_CMT);
            this.groupBox1.Controls.Add(this.ifS2008_Label22);
            this.groupBox1.Controls.Add(this.dtNGAYKY);
            this.groupBox1.Controls.Add(this.ifS2008_Label18);
            this.groupBox1.Controls.Add(this.ifS2008_Label17);
            this.groupBox1.Controls.Add(this.ifS2008_Label16);
            this.groupBox1.Controls.Add(this.ifS2008_Label21);
            this.groupBox1.Controls.Add(this.txtTongTien);
            this.groupBox1.Controls.Add(this.txtHO_TEN);
            this.groupBox1.Controls.Add(this.ifS2008_Label11);
            this.groupBox1.Controls.Add(this.lbNgayCapCTMT);
            this.groupBox1.Controls.Add(this.ifS2008_Label6);
            this.groupBox1.Controls.Add(this.ifS2008_Label5);
            this.groupBox1.Controls.Add(this.ifS2008_Label15);
            this.groupBox1.Controls.Add(this.ifS2008_Label14);
            this.groupBox1.Controls.Add(this.ifS2008_Label13);
            this.groupBox1.Controls.Add(this.txtMA_KMCP_K);
            this.groupBox1.Controls.Add(this.txtMA_LOAIKHOAN);
            this.groupBox1.Controls.Add(this.txtMA_CHUONG_K);
            this.groupBox1.Controls.Add(this.txtTHEOYEUCAUCUA);
            this.groupBox1.Controls.Add(this.txtSO_CMT);
            this.groupBox1.Controls.Add(this.txtKEHOACHNAM);
            this.groupBox1.Controls.Add(this.txtTAIVANBANSO);
            this.groupBox1.Controls.Add(this.txtNOICAP_CMT);
            this.groupBox1.Controls.Add(this.txtMACAPNS);
            this.groupBox1.Controls.Add(this.txtMA_CTMT_K);
            this.groupBox1.Controls.Add(this.txtMA_DAN);
            this.groupBox1.Controls.Add(this.txtMASO_DV_SDNS_K);
            this.groupBox1.Controls.Add(this.txtMA_DIABAN_HC_K);
            this.groupBox1.Controls.Add(this.txtTEN_KHOBAC_K);
            this.groupBox1.Controls.Add(this.txtTEN_CTMT_K);
            this.groupBox1.Controls.Add(this.txtSO_TAIKHOAN_K);
            this.groupBox1.Controls.Add(this.txtCHUDAUTU);
            this.groupBox1.Controls.Add(this.txtTENDUAN);
            this.groupBox1.Controls.Add(this.ifS2008_Label10);
            this.groupBox1.Controls.Add(this.ifS2008_Label9);
            this.groupBox1.Controls.Add(this.ifS2008_Label8);
            this.groupBox1.Controls.Add(this.ifS2008_Label7);
            this.groupBox1.Controls.Add(this.ifS2008_Label26);
            this.groupBox1.Controls.Add(this.ifS2008_Label4);
            this.groupBox1.Controls.Add(this.ifS2008_Label3);
            this.groupBox1.Controls.Add(this.ifS2008_Label2);
            this.groupBox1.Controls.Add(this.ifS2008_Label23);
            this.groupBox1.Controls.Add(this.ifS2008_Label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(587, 450);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chủ đầu tư";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label24);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label20);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_TCNKP);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(353, 341);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(200, 20);
            this.ifS2008_GroupBox1.TabIndex = 57;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Visible = false;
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
            this.txtMA_TCNKP.Location = new System.Drawing.Point(136, 18);
            this.txtMA_TCNKP.MaxLength = 10;
            this.txtMA_TCNKP.Name = "txtMA_TCNKP";
            this.txtMA_TCNKP.NewFont = null;
            this.txtMA_TCNKP.NewSize = 0F;
            this.txtMA_TCNKP.onlyInputNumber = false;
            this.txtMA_TCNKP.RegExNot = "";
            this.txtMA_TCNKP.Size = new System.Drawing.Size(122, 20);
            this.txtMA_TCNKP.strToolTip = null;
            this.txtMA_TCNKP.TabIndex = 30;
            // 
            // ifS2008_Label24
            // 
            this.ifS2008_Label24.app1 = null;
            this.ifS2008_Label24.AutoSize = true;
            this.ifS2008_Label24.currHeight = 0;
            this.ifS2008_Label24.currWidth = 0;
            this.ifS2008_Label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label24.Location = new System.Drawing.Point(7, 47);
            this.ifS2008_Label24.Name = "ifS2008_Label24";
            this.ifS2008_Label24.NewFont = null;
            this.ifS2008_Label24.NewSize = 0F;
            this.ifS2008_Label24.Size = new System.Drawing.Size(122, 13);
            this.ifS2008_Label24.TabIndex = 55;
            this.ifS2008_Label24.Text = "Tên tính chất nguồn KP";
            // 
            // ifS2008_Label20
            // 
            this.ifS2008_Label20.app1 = null;
            this.ifS2008_Label20.AutoSize = true;
            this.ifS2008_Label20.currHeight = 0;
            this.ifS2008_Label20.currWidth = 0;
            this.ifS2008_Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label20.Location = new System.Drawing.Point(8, 22);
            this.ifS2008_Label20.Name = "ifS2008_Label20";
            this.ifS2008_Label20.NewFont = null;
            this.ifS2008_Label20.NewSize = 0F;
            this.ifS2008_Label20.Size = new System.Drawing.Size(118, 13);
            this.ifS2008_Label20.TabIndex = 56;
            this.ifS2008_Label20.Text = "Mã tính chất nguồn KP";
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
            this.txtTEN_TCNKP.Location = new System.Drawing.Point(136, 40);
            this.txtTEN_TCNKP.MaxLength = 200;
            this.txtTEN_TCNKP.Name = "txtTEN_TCNKP";
            this.txtTEN_TCNKP.NewFont = null;
            this.txtTEN_TCNKP.NewSize = 0F;
            this.txtTEN_TCNKP.onlyInputNumber = false;
            this.txtTEN_TCNKP.ReadOnly = true;
            this.txtTEN_TCNKP.RegExNot = "";
            this.txtTEN_TCNKP.Size = new System.Drawing.Size(434, 20);
            this.txtTEN_TCNKP.strToolTip = null;
            this.txtTEN_TCNKP.TabIndex = 31;
            // 
            // ifS2008_Label19
            // 
            this.ifS2008_Label19.app1 = null;
            this.ifS2008_Label19.AutoSize = true;
            this.ifS2008_Label19.currHeight = 0;
            this.ifS2008_Label19.currWidth = 0;
            this.ifS2008_Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label19.Location = new System.Drawing.Point(10, 170);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.NewFont = null;
            this.ifS2008_Label19.NewSize = 0F;
            this.ifS2008_Label19.Size = new System.Drawing.Size(565, 13);
            this.ifS2008_Label19.TabIndex = 31;
            this.ifS2008_Label19.Text = "_____________________________________________________________________________________________";
            // 
            // txtMA_DTPN_K
            // 
            this.txtMA_DTPN_K.app1 = null;
            this.txtMA_DTPN_K.booAlowSendTabByKeyArrow = true;
            this.txtMA_DTPN_K.currHeight = 0;
            this.txtMA_DTPN_K.currWidth = 0;
            this.txtMA_DTPN_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_DTPN_K.FormName = "";
            this.txtMA_DTPN_K.isUpper = false;
            this.txtMA_DTPN_K.keyName = "F3";
            this.txtMA_DTPN_K.keyNameOpenForm = "F10";
            this.txtMA_DTPN_K.keyPressActive = true;
            this.txtMA_DTPN_K.Location = new System.Drawing.Point(136, 187);
            this.txtMA_DTPN_K.MaxLength = 50;
            this.txtMA_DTPN_K.Name = "txtMA_DTPN_K";
            this.txtMA_DTPN_K.NewFont = null;
            this.txtMA_DTPN_K.NewSize = 0F;
            this.txtMA_DTPN_K.onlyInputNumber = false;
            this.txtMA_DTPN_K.RegExNot = "";
            this.txtMA_DTPN_K.Size = new System.Drawing.Size(120, 20);
            this.txtMA_DTPN_K.strToolTip = null;
            this.txtMA_DTPN_K.TabIndex = 10;
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.app1 = null;
            this.ifS2008_Label12.AutoSize = true;
            this.ifS2008_Label12.currHeight = 0;
            this.ifS2008_Label12.currWidth = 0;
            this.ifS2008_Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label12.Location = new System.Drawing.Point(9, 191);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.NewFont = null;
            this.ifS2008_Label12.NewSize = 0F;
            this.ifS2008_Label12.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label12.TabIndex = 35;
            this.ifS2008_Label12.Text = "Mã ĐT pháp nhân";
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
            this.dtNGAYCAP_CMT.Location = new System.Drawing.Point(356, 231);
            this.dtNGAYCAP_CMT.Mask = "00/00/0000";
            this.dtNGAYCAP_CMT.Name = "dtNGAYCAP_CMT";
            this.dtNGAYCAP_CMT.setCheckYearNow = false;
            this.dtNGAYCAP_CMT.setCheckYearNowEqual = false;
            this.dtNGAYCAP_CMT.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYCAP_CMT.TabIndex = 13;
            this.dtNGAYCAP_CMT.Text = "13102017";
            this.dtNGAYCAP_CMT.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYCAP_CMT.ValidatingType = typeof(System.DateTime);
            this.dtNGAYCAP_CMT.Year = 2017;
            this.dtNGAYCAP_CMT.DateTimeChangerEventArgs += new IFS2008_Controls.IFS2008_DateTextBox.DateTimeChangerEventHandler(this.dtNGAYCAP_CMT_DateTimeChangerEventArgs);
            // 
            // ifS2008_Label22
            // 
            this.ifS2008_Label22.app1 = null;
            this.ifS2008_Label22.AutoSize = true;
            this.ifS2008_Label22.currHeight = 0;
            this.ifS2008_Label22.currWidth = 0;
            this.ifS2008_Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label22.Location = new System.Drawing.Point(9, 413);
            this.ifS2008_Label22.Name = "ifS2008_Label22";
            this.ifS2008_Label22.NewFont = null;
            this.ifS2008_Label22.NewSize = 0F;
            this.ifS2008_Label22.Size = new System.Drawing.Size(40, 13);
            this.ifS2008_Label22.TabIndex = 46;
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
            this.dtNGAYKY.Location = new System.Drawing.Point(136, 386);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYKY.TabIndex = 21;
            this.dtNGAYKY.Text = "13102017";
            this.dtNGAYKY.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2017;
            // 
            // ifS2008_Label18
            // 
            this.ifS2008_Label18.app1 = null;
            this.ifS2008_Label18.AutoSize = true;
            this.ifS2008_Label18.currHeight = 0;
            this.ifS2008_Label18.currWidth = 0;
            this.ifS2008_Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label18.Location = new System.Drawing.Point(9, 366);
            this.ifS2008_Label18.Name = "ifS2008_Label18";
            this.ifS2008_Label18.NewFont = null;
            this.ifS2008_Label18.NewSize = 0F;
            this.ifS2008_Label18.Size = new System.Drawing.Size(83, 13);
            this.ifS2008_Label18.TabIndex = 45;
            this.ifS2008_Label18.Text = "Mã nội dung KT";
            // 
            // ifS2008_Label17
            // 
            this.ifS2008_Label17.app1 = null;
            this.ifS2008_Label17.AutoSize = true;
            this.ifS2008_Label17.currHeight = 0;
            this.ifS2008_Label17.currWidth = 0;
            this.ifS2008_Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label17.Location = new System.Drawing.Point(8, 341);
            this.ifS2008_Label17.Name = "ifS2008_Label17";
            this.ifS2008_Label17.NewFont = null;
            this.ifS2008_Label17.NewSize = 0F;
            this.ifS2008_Label17.Size = new System.Drawing.Size(72, 13);
            this.ifS2008_Label17.TabIndex = 43;
            this.ifS2008_Label17.Text = "Mã ngành KT";
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(8, 319);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(103, 13);
            this.ifS2008_Label16.TabIndex = 42;
            this.ifS2008_Label16.Text = "Thu NSNN theo MC";
            // 
            // ifS2008_Label21
            // 
            this.ifS2008_Label21.app1 = null;
            this.ifS2008_Label21.AutoSize = true;
            this.ifS2008_Label21.currHeight = 0;
            this.ifS2008_Label21.currWidth = 0;
            this.ifS2008_Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label21.Location = new System.Drawing.Point(10, 389);
            this.ifS2008_Label21.Name = "ifS2008_Label21";
            this.ifS2008_Label21.NewFont = null;
            this.ifS2008_Label21.NewSize = 0F;
            this.ifS2008_Label21.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label21.TabIndex = 47;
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
            this.txtTongTien.Location = new System.Drawing.Point(136, 410);
            this.txtTongTien.MaxLength = 100;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(435, 33);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 22;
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
            this.txtHO_TEN.Location = new System.Drawing.Point(136, 209);
            this.txtHO_TEN.MaxLength = 100;
            this.txtHO_TEN.Name = "txtHO_TEN";
            this.txtHO_TEN.NewFont = null;
            this.txtHO_TEN.NewSize = 0F;
            this.txtHO_TEN.onlyInputNumber = false;
            this.txtHO_TEN.RegExNot = "";
            this.txtHO_TEN.Size = new System.Drawing.Size(321, 20);
            this.txtHO_TEN.strToolTip = null;
            this.txtHO_TEN.TabIndex = 11;
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label11.Location = new System.Drawing.Point(263, 299);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0F;
            this.ifS2008_Label11.Size = new System.Drawing.Size(90, 13);
            this.ifS2008_Label11.TabIndex = 44;
            this.ifS2008_Label11.Text = "Số VĐTTKH năm";
            // 
            // lbNgayCapCTMT
            // 
            this.lbNgayCapCTMT.app1 = null;
            this.lbNgayCapCTMT.AutoSize = true;
            this.lbNgayCapCTMT.currHeight = 0;
            this.lbNgayCapCTMT.currWidth = 0;
            this.lbNgayCapCTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNgayCapCTMT.Location = new System.Drawing.Point(259, 234);
            this.lbNgayCapCTMT.Name = "lbNgayCapCTMT";
            this.lbNgayCapCTMT.NewFont = null;
            this.lbNgayCapCTMT.NewSize = 0F;
            this.lbNgayCapCTMT.Size = new System.Drawing.Size(52, 13);
            this.lbNgayCapCTMT.TabIndex = 39;
            this.lbNgayCapCTMT.Text = "Cấp ngày";
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(9, 299);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(78, 13);
            this.ifS2008_Label6.TabIndex = 41;
            this.ifS2008_Label6.Text = "Tại văn bản số";
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(8, 278);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label5.TabIndex = 40;
            this.ifS2008_Label5.Text = "Theo yêu cầu của";
            // 
            // ifS2008_Label15
            // 
            this.ifS2008_Label15.app1 = null;
            this.ifS2008_Label15.AutoSize = true;
            this.ifS2008_Label15.currHeight = 0;
            this.ifS2008_Label15.currWidth = 0;
            this.ifS2008_Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label15.Location = new System.Drawing.Point(8, 256);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.NewFont = null;
            this.ifS2008_Label15.NewSize = 0F;
            this.ifS2008_Label15.Size = new System.Drawing.Size(63, 13);
            this.ifS2008_Label15.TabIndex = 38;
            this.ifS2008_Label15.Text = "Nơi cấp CM";
            // 
            // ifS2008_Label14
            // 
            this.ifS2008_Label14.app1 = null;
            this.ifS2008_Label14.AutoSize = true;
            this.ifS2008_Label14.currHeight = 0;
            this.ifS2008_Label14.currWidth = 0;
            this.ifS2008_Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label14.Location = new System.Drawing.Point(8, 234);
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.NewFont = null;
            this.ifS2008_Label14.NewSize = 0F;
            this.ifS2008_Label14.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label14.TabIndex = 37;
            this.ifS2008_Label14.Text = "Số CMND";
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.app1 = null;
            this.ifS2008_Label13.AutoSize = true;
            this.ifS2008_Label13.currHeight = 0;
            this.ifS2008_Label13.currWidth = 0;
            this.ifS2008_Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label13.Location = new System.Drawing.Point(8, 212);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.NewFont = null;
            this.ifS2008_Label13.NewSize = 0F;
            this.ifS2008_Label13.Size = new System.Drawing.Size(83, 13);
            this.ifS2008_Label13.TabIndex = 36;
            this.ifS2008_Label13.Text = "Hoặc người nộp";
            // 
            // txtMA_KMCP_K
            // 
            this.txtMA_KMCP_K.app1 = null;
            this.txtMA_KMCP_K.booAlowSendTabByKeyArrow = true;
            this.txtMA_KMCP_K.currHeight = 0;
            this.txtMA_KMCP_K.currWidth = 0;
            this.txtMA_KMCP_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_KMCP_K.FormName = "";
            this.txtMA_KMCP_K.isUpper = false;
            this.txtMA_KMCP_K.keyName = "F3";
            this.txtMA_KMCP_K.keyNameOpenForm = "F10";
            this.txtMA_KMCP_K.keyPressActive = true;
            this.txtMA_KMCP_K.Location = new System.Drawing.Point(136, 363);
            this.txtMA_KMCP_K.MaxLength = 100;
            this.txtMA_KMCP_K.Name = "txtMA_KMCP_K";
            this.txtMA_KMCP_K.NewFont = null;
            this.txtMA_KMCP_K.NewSize = 0F;
            this.txtMA_KMCP_K.onlyInputNumber = false;
            this.txtMA_KMCP_K.RegExNot = "";
            this.txtMA_KMCP_K.Size = new System.Drawing.Size(176, 20);
            this.txtMA_KMCP_K.strToolTip = null;
            this.txtMA_KMCP_K.TabIndex = 20;
            // 
            // txtMA_LOAIKHOAN
            // 
            this.txtMA_LOAIKHOAN.app1 = null;
            this.txtMA_LOAIKHOAN.booAlowSendTabByKeyArrow = true;
            this.txtMA_LOAIKHOAN.currHeight = 0;
            this.txtMA_LOAIKHOAN.currWidth = 0;
            this.txtMA_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_LOAIKHOAN.FormName = "";
            this.txtMA_LOAIKHOAN.isUpper = false;
            this.txtMA_LOAIKHOAN.keyName = "F3";
            this.txtMA_LOAIKHOAN.keyNameOpenForm = "F10";
            this.txtMA_LOAIKHOAN.keyPressActive = true;
            this.txtMA_LOAIKHOAN.Location = new System.Drawing.Point(136, 341);
            this.txtMA_LOAIKHOAN.MaxLength = 100;
            this.txtMA_LOAIKHOAN.Name = "txtMA_LOAIKHOAN";
            this.txtMA_LOAIKHOAN.NewFont = null;
            this.txtMA_LOAIKHOAN.NewSize = 0F;
            this.txtMA_LOAIKHOAN.onlyInputNumber = false;
            this.txtMA_LOAIKHOAN.RegExNot = "";
            this.txtMA_LOAIKHOAN.Size = new System.Drawing.Size(176, 20);
            this.txtMA_LOAIKHOAN.strToolTip = null;
            this.txtMA_LOAIKHOAN.TabIndex = 19;
            // 
            // txtMA_CHUONG_K
            // 
            this.txtMA_CHUONG_K.app1 = null;
            this.txtMA_CHUONG_K.booAlowSendTabByKeyArrow = true;
            this.txtMA_CHUONG_K.currHeight = 0;
            this.txtMA_CHUONG_K.currWidth = 0;
            this.txtMA_CHUONG_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_CHUONG_K.FormName = "";
            this.txtMA_CHUONG_K.isUpper = false;
            this.txtMA_CHUONG_K.keyName = "F3";
            this.txtMA_CHUONG_K.keyNameOpenForm = "F10";
            this.txtMA_CHUONG_K.keyPressActive = true;
            this.txtMA_CHUONG_K.Location = new System.Drawing.Point(136, 319);
            this.txtMA_CHUONG_K.MaxLength = 100;
            this.txtMA_CHUONG_K.Name = "txtMA_CHUONG_K";
            this.txtMA_CHUONG_K.NewFont = null;
            this.txtMA_CHUONG_K.NewSize = 0F;
            this.txtMA_CHUONG_K.onlyInputNumber = false;
            this.txtMA_CHUONG_K.RegExNot = "";
            this.txtMA_CHUONG_K.Size = new System.Drawing.Size(176, 20);
            this.txtMA_CHUONG_K.strToolTip = null;
            this.txtMA_CHUONG_K.TabIndex = 18;
            // 
            // txtTHEOYEUCAUCUA
            // 
            this.txtTHEOYEUCAUCUA.app1 = null;
            this.txtTHEOYEUCAUCUA.booAlowSendTabByKeyArrow = true;
            this.txtTHEOYEUCAUCUA.currHeight = 0;
            this.txtTHEOYEUCAUCUA.currWidth = 0;
            this.txtTHEOYEUCAUCUA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTHEOYEUCAUCUA.FormName = "";
            this.txtTHEOYEUCAUCUA.isUpper = false;
            this.txtTHEOYEUCAUCUA.keyName = "F3";
            this.txtTHEOYEUCAUCUA.keyNameOpenForm = "F10";
            this.txtTHEOYEUCAUCUA.keyPressActive = true;
            this.txtTHEOYEUCAUCUA.Location = new System.Drawing.Point(136, 275);
            this.txtTHEOYEUCAUCUA.MaxLength = 100;
            this.txtTHEOYEUCAUCUA.Name = "txtTHEOYEUCAUCUA";
            this.txtTHEOYEUCAUCUA.NewFont = null;
            this.txtTHEOYEUCAUCUA.NewSize = 0F;
            this.txtTHEOYEUCAUCUA.onlyInputNumber = false;
            this.txtTHEOYEUCAUCUA.RegExNot = "";
            this.txtTHEOYEUCAUCUA.Size = new System.Drawing.Size(322, 20);
            this.txtTHEOYEUCAUCUA.strToolTip = null;
            this.txtTHEOYEUCAUCUA.TabIndex = 15;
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
            this.txtSO_CMT.Location = new System.Drawing.Point(136, 231);
            this.txtSO_CMT.MaxLength = 20;
            this.txtSO_CMT.Name = "txtSO_CMT";
            this.txtSO_CMT.NewFont = null;
            this.txtSO_CMT.NewSize = 0F;
            this.txtSO_CMT.onlyInputNumber = true;
            this.txtSO_CMT.RegExNot = "";
            this.txtSO_CMT.Size = new System.Drawing.Size(121, 20);
            this.txtSO_CMT.strToolTip = null;
            this.txtSO_CMT.TabIndex = 12;
            // 
            // txtKEHOACHNAM
            // 
            this.txtKEHOACHNAM.app1 = null;
            this.txtKEHOACHNAM.booAlowSendTabByKeyArrow = true;
            this.txtKEHOACHNAM.currHeight = 0;
            this.txtKEHOACHNAM.currWidth = 0;
            this.txtKEHOACHNAM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKEHOACHNAM.FormName = "";
            this.txtKEHOACHNAM.isUpper = false;
            this.txtKEHOACHNAM.keyName = "F3";
            this.txtKEHOACHNAM.keyNameOpenForm = "F10";
            this.txtKEHOACHNAM.keyPressActive = true;
            this.txtKEHOACHNAM.Location = new System.Drawing.Point(356, 297);
            this.txtKEHOACHNAM.MaxLength = 5;
            this.txtKEHOACHNAM.Name = "txtKEHOACHNAM";
            this.txtKEHOACHNAM.NewFont = null;
            this.txtKEHOACHNAM.NewSize = 0F;
            this.txtKEHOACHNAM.onlyInputNumber = true;
            this.txtKEHOACHNAM.RegExNot = "";
            this.txtKEHOACHNAM.Size = new System.Drawing.Size(101, 20);
            this.txtKEHOACHNAM.strToolTip = null;
            this.txtKEHOACHNAM.TabIndex = 17;
            // 
            // txtTAIVANBANSO
            // 
            this.txtTAIVANBANSO.app1 = null;
            this.txtTAIVANBANSO.booAlowSendTabByKeyArrow = true;
            this.txtTAIVANBANSO.currHeight = 0;
            this.txtTAIVANBANSO.currWidth = 0;
            this.txtTAIVANBANSO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAIVANBANSO.FormName = "";
            this.txtTAIVANBANSO.isUpper = false;
            this.txtTAIVANBANSO.keyName = "F3";
            this.txtTAIVANBANSO.keyNameOpenForm = "F10";
            this.txtTAIVANBANSO.keyPressActive = true;
            this.txtTAIVANBANSO.Location = new System.Drawing.Point(136, 298);
            this.txtTAIVANBANSO.MaxLength = 5;
            this.txtTAIVANBANSO.Name = "txtTAIVANBANSO";
            this.txtTAIVANBANSO.NewFont = null;
            this.txtTAIVANBANSO.NewSize = 0F;
            this.txtTAIVANBANSO.onlyInputNumber = true;
            this.txtTAIVANBANSO.RegExNot = "";
            this.txtTAIVANBANSO.Size = new System.Drawing.Size(123, 20);
            this.txtTAIVANBANSO.strToolTip = null;
            this.txtTAIVANBANSO.TabIndex = 16;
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
            this.txtNOICAP_CMT.Location = new System.Drawing.Point(136, 253);
            this.txtNOICAP_CMT.MaxLength = 100;
            this.txtNOICAP_CMT.Name = "txtNOICAP_CMT";
            this.txtNOICAP_CMT.NewFont = null;
            this.txtNOICAP_CMT.NewSize = 0F;
            this.txtNOICAP_CMT.onlyInputNumber = false;
            this.txtNOICAP_CMT.RegExNot = "";
            this.txtNOICAP_CMT.Size = new System.Drawing.Size(322, 20);
            this.txtNOICAP_CMT.strToolTip = null;
            this.txtNOICAP_CMT.TabIndex = 14;
            // 
            // txtMACAPNS
            // 
            this.txtMACAPNS.app1 = null;
            this.txtMACAPNS.booAlowSendTabByKeyArrow = true;
            this.txtMACAPNS.currHeight = 0;
            this.txtMACAPNS.currWidth = 0;
            this.txtMACAPNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMACAPNS.FormName = "";
            this.txtMACAPNS.isUpper = false;
            this.txtMACAPNS.keyName = "F3";
            this.txtMACAPNS.keyNameOpenForm = "F10";
            this.txtMACAPNS.keyPressActive = true;
            this.txtMACAPNS.Location = new System.Drawing.Point(136, 126);
            this.txtMACAPNS.MaxLength = 10;
            this.txtMACAPNS.Name = "txtMACAPNS";
            this.txtMACAPNS.NewFont = null;
            this.txtMACAPNS.NewSize = 0F;
            this.txtMACAPNS.onlyInputNumber = false;
            this.txtMACAPNS.RegExNot = "";
            this.txtMACAPNS.Size = new System.Drawing.Size(120, 20);
            this.txtMACAPNS.strToolTip = null;
            this.txtMACAPNS.TabIndex = 7;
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
            this.txtMA_CTMT_K.Location = new System.Drawing.Point(136, 148);
            this.txtMA_CTMT_K.MaxLength = 10;
            this.txtMA_CTMT_K.Name = "txtMA_CTMT_K";
            this.txtMA_CTMT_K.NewFont = null;
            this.txtMA_CTMT_K.NewSize = 0F;
            this.txtMA_CTMT_K.onlyInputNumber = false;
            this.txtMA_CTMT_K.RegExNot = "";
            this.txtMA_CTMT_K.Size = new System.Drawing.Size(120, 20);
            this.txtMA_CTMT_K.strToolTip = null;
            this.txtMA_CTMT_K.TabIndex = 8;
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
            this.txtMA_DAN.Location = new System.Drawing.Point(136, 12);
            this.txtMA_DAN.MaxLength = 10;
            this.txtMA_DAN.Name = "txtMA_DAN";
            this.txtMA_DAN.NewFont = null;
            this.txtMA_DAN.NewSize = 0F;
            this.txtMA_DAN.onlyInputNumber = false;
            this.txtMA_DAN.RegExNot = "";
            this.txtMA_DAN.Size = new System.Drawing.Size(120, 20);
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
            this.txtMASO_DV_SDNS_K.Location = new System.Drawing.Point(136, 80);
            this.txtMASO_DV_SDNS_K.MaxLength = 10;
            this.txtMASO_DV_SDNS_K.Name = "txtMASO_DV_SDNS_K";
            this.txtMASO_DV_SDNS_K.NewFont = null;
            this.txtMASO_DV_SDNS_K.NewSize = 0F;
            this.txtMASO_DV_SDNS_K.onlyInputNumber = false;
            this.txtMASO_DV_SDNS_K.RegExNot = "";
            this.txtMASO_DV_SDNS_K.Size = new System.Drawing.Size(119, 20);
            this.txtMASO_DV_SDNS_K.strToolTip = null;
            this.txtMASO_DV_SDNS_K.TabIndex = 3;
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
            this.txtMA_DIABAN_HC_K.Location = new System.Drawing.Point(339, 80);
            this.txtMA_DIABAN_HC_K.MaxLength = 10;
            this.txtMA_DIABAN_HC_K.Name = "txtMA_DIABAN_HC_K";
            this.txtMA_DIABAN_HC_K.NewFont = null;
            this.txtMA_DIABAN_HC_K.NewSize = 0F;
            this.txtMA_DIABAN_HC_K.onlyInputNumber = false;
            this.txtMA_DIABAN_HC_K.RegExNot = "";
            this.txtMA_DIABAN_HC_K.Size = new System.Drawing.Size(102, 20);
            this.txtMA_DIABAN_HC_K.strToolTip = null;
            this.txtMA_DIABAN_HC_K.TabIndex = 4;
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
            this.txtTEN_KHOBAC_K.Location = new System.Drawing.Point(339, 103);
            this.txtTEN_KHOBAC_K.MaxLength = 200;
            this.txtTEN_KHOBAC_K.Name = "txtTEN_KHOBAC_K";
            this.txtTEN_KHOBAC_K.NewFont = null;
            this.txtTEN_KHOBAC_K.NewSize = 0F;
            this.txtTEN_KHOBAC_K.onlyInputNumber = false;
            this.txtTEN_KHOBAC_K.RegExNot = "";
            this.txtTEN_KHOBAC_K.Size = new System.Drawing.Size(233, 20);
            this.txtTEN_KHOBAC_K.strToolTip = null;
            this.txtTEN_KHOBAC_K.TabIndex = 6;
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
            this.txtTEN_CTMT_K.Location = new System.Drawing.Point(339, 146);
            this.txtTEN_CTMT_K.MaxLength = 200;
            this.txtTEN_CTMT_K.Name = "txtTEN_CTMT_K";
            this.txtTEN_CTMT_K.NewFont = null;
            this.txtTEN_CTMT_K.NewSize = 0F;
            this.txtTEN_CTMT_K.onlyInputNumber = false;
            this.txtTEN_CTMT_K.ReadOnly = true;
            this.txtTEN_CTMT_K.RegExNot = "";
            this.txtTEN_CTMT_K.Size = new System.Drawing.Size(234, 20);
            this.txtTEN_CTMT_K.strToolTip = null;
            this.txtTEN_CTMT_K.TabIndex = 9;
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
            this.txtSO_TAIKHOAN_K.Location = new System.Drawing.Point(136, 103);
            this.txtSO_TAIKHOAN_K.MaxLength = 25;
            this.txtSO_TAIKHOAN_K.Name = "txtSO_TAIKHOAN_K";
            this.txtSO_TAIKHOAN_K.NewFont = null;
            this.txtSO_TAIKHOAN_K.NewSize = 0F;
            this.txtSO_TAIKHOAN_K.onlyInputNumber = false;
            this.txtSO_TAIKHOAN_K.RegExNot = "";
            this.txtSO_TAIKHOAN_K.Size = new System.Drawing.Size(120, 20);
            this.txtSO_TAIKHOAN_K.strToolTip = null;
            this.txtSO_TAIKHOAN_K.TabIndex = 5;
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
            this.txtCHUDAUTU.Location = new System.Drawing.Point(136, 57);
            this.txtCHUDAUTU.MaxLength = 200;
            this.txtCHUDAUTU.Name = "txtCHUDAUTU";
            this.txtCHUDAUTU.NewFont = null;
            this.txtCHUDAUTU.NewSize = 0F;
            this.txtCHUDAUTU.onlyInputNumber = false;
            this.txtCHUDAUTU.RegExNot = "";
            this.txtCHUDAUTU.Size = new System.Drawing.Size(438, 20);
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
            this.txtTENDUAN.Location = new System.Drawing.Point(136, 34);
            this.txtTENDUAN.MaxLength = 200;
            this.txtTENDUAN.Name = "txtTENDUAN";
            this.txtTENDUAN.NewFont = null;
            this.txtTENDUAN.NewSize = 0F;
            this.txtTENDUAN.onlyInputNumber = false;
            this.txtTENDUAN.RegExNot = "";
            this.txtTENDUAN.Size = new System.Drawing.Size(437, 20);
            this.txtTENDUAN.strToolTip = null;
            this.txtTENDUAN.TabIndex = 1;
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(259, 83);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label10.TabIndex = 32;
            this.ifS2008_Label10.Text = "Mã ĐBHC";
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label9.Location = new System.Drawing.Point(8, 84);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0F;
            this.ifS2008_Label9.Size = new System.Drawing.Size(71, 13);
            this.ifS2008_Label9.TabIndex = 27;
            this.ifS2008_Label9.Text = "Mã ĐVQHNS";
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(8, 148);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label8.TabIndex = 30;
            this.ifS2008_Label8.Text = "Mã CTMT";
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(259, 106);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label7.TabIndex = 33;
            this.ifS2008_Label7.Text = "Tại KBNN";
            // 
            // ifS2008_Label26
            // 
            this.ifS2008_Label26.app1 = null;
            this.ifS2008_Label26.AutoSize = true;
            this.ifS2008_Label26.currHeight = 0;
            this.ifS2008_Label26.currWidth = 0;
            this.ifS2008_Label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label26.Location = new System.Drawing.Point(5, 126);
            this.ifS2008_Label26.Name = "ifS2008_Label26";
            this.ifS2008_Label26.NewFont = null;
            this.ifS2008_Label26.NewSize = 0F;
            this.ifS2008_Label26.Size = new System.Drawing.Size(96, 13);
            this.ifS2008_Label26.TabIndex = 29;
            this.ifS2008_Label26.Text = "Mã cấp ngân sách";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(5, 106);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label4.TabIndex = 28;
            this.ifS2008_Label4.Text = "Tài khoản";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(259, 151);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label3.TabIndex = 34;
            this.ifS2008_Label3.Text = "Tên CTMT";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(5, 60);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(60, 13);
            this.ifS2008_Label2.TabIndex = 26;
            this.ifS2008_Label2.Text = "Chủ đầu tư";
            // 
            // ifS2008_Label23
            // 
            this.ifS2008_Label23.app1 = null;
            this.ifS2008_Label23.AutoSize = true;
            this.ifS2008_Label23.currHeight = 0;
            this.ifS2008_Label23.currWidth = 0;
            this.ifS2008_Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label23.Location = new System.Drawing.Point(7, 14);
            this.ifS2008_Label23.Name = "ifS2008_Label23";
            this.ifS2008_Label23.NewFont = null;
            this.ifS2008_Label23.NewSize = 0F;
            this.ifS2008_Label23.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label23.TabIndex = 24;
            this.ifS2008_Label23.Text = "Mã dự án";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(6, 37);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(56, 13);
            this.ifS2008_Label1.TabIndex = 25;
            this.ifS2008_Label1.Text = "Tên dự án";
            // 
            // txtSO_CTU_CUOI
            // 
            this.txtSO_CTU_CUOI.app1 = null;
            this.txtSO_CTU_CUOI.booAlowSendTabByKeyArrow = true;
            this.txtSO_CTU_CUOI.currHeight = 0;
            this.txtSO_CTU_CUOI.currWidth = 0;
            this.txtSO_CTU_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_CTU_CUOI.FormName = "";
            this.txtSO_CTU_CUOI.isUpper = false;
            this.txtSO_CTU_CUOI.keyName = "F3";
            this.txtSO_CTU_CUOI.keyNameOpenForm = "F10";
            this.txtSO_CTU_CUOI.keyPressActive = true;
            this.txtSO_CTU_CUOI.Location = new System.Drawing.Point(143, 6);
            this.txtSO_CTU_CUOI.MaxLength = 20;
            this.txtSO_CTU_CUOI.Name = "txtSO_CTU_CUOI";
            this.txtSO_CTU_CUOI.NewFont = null;
            this.txtSO_CTU_CUOI.NewSize = 0F;
            this.txtSO_CTU_CUOI.onlyInputNumber = false;
            this.txtSO_CTU_CUOI.RegExNot = "";
            this.txtSO_CTU_CUOI.Size = new System.Drawing.Size(119, 20);
            this.txtSO_CTU_CUOI.strToolTip = null;
            this.txtSO_CTU_CUOI.TabIndex = 0;
            // 
            // lbSO_CTU_CUOI
            // 
            this.lbSO_CTU_CUOI.app1 = null;
            this.lbSO_CTU_CUOI.AutoSize = true;
            this.lbSO_CTU_CUOI.currHeight = 0;
            this.lbSO_CTU_CUOI.currWidth = 0;
            this.lbSO_CTU_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSO_CTU_CUOI.Location = new System.Drawing.Point(16, 9);
            this.lbSO_CTU_CUOI.Name = "lbSO_CTU_CUOI";
            this.lbSO_CTU_CUOI.NewFont = null;
            this.lbSO_CTU_CUOI.NewSize = 0F;
            this.lbSO_CTU_CUOI.Size = new System.Drawing.Size(65, 13);
            this.lbSO_CTU_CUOI.TabIndex = 59;
            this.lbSO_CTU_CUOI.Text = "Số chứng từ";
            // 
            // ucInBX_GiayNopTraVonDauTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSO_CTU_CUOI);
            this.Controls.Add(this.lbSO_CTU_CUOI);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucInBX_GiayNopTraVonDauTu";
            this.Size = new System.Drawing.Size(604, 487);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        public IFS2008_Controls.IFS2008_TextBox txtMACAPNS;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DAN;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT_K;
        public IFS2008_Controls.IFS2008_TextBox txtCHUDAUTU;
        public IFS2008_Controls.IFS2008_TextBox txtTENDUAN;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label9;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label26;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label23;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label22;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label21;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        public IFS2008_Controls.IFS2008_TextBox txtHO_TEN;
        private IFS2008_Controls.IFS2008_Label lbNgayCapCTMT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label15;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label14;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label13;
        public IFS2008_Controls.IFS2008_TextBox txtNOICAP_CMT;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYCAP_CMT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        public IFS2008_Controls.IFS2008_TextBox txtTHEOYEUCAUCUA;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label11;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label12;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label17;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label16;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label18;
        public IFS2008_Controls.IFS2008_TextBox txtMA_KMCP_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_LOAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CHUONG_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label19;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label20;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label24;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CMT;
        public IFS2008_Controls.IFS2008_TextBox txtTAIVANBANSO;
        public IFS2008_Controls.IFS2008_TextBox txtKEHOACHNAM;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label lbSO_CTU_CUOI;
    }
}
