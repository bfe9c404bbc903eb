namespace KETOAN
{
    partial class UCPhieuThuChi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_CTU_CUOI = new IFS2008_Controls.IFS2008_TextBox();
            this.lbSO_CTU_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.txtTENBOPHAN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtKEM_THEO_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtQUYEN_SO_K = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lblCustomer = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox2 = new IFS2008_Controls.IFS2008_GroupBox();
            this.rdbDiaChi = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdbBoPhan = new IFS2008_Controls.IFS2008_RadioButton();
            this.grbKhoGiay = new IFS2008_Controls.IFS2008_GroupBox();
            this.rdbInkiem = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdbA4_1 = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdphieudang = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdbA5 = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdbA4_2 = new IFS2008_Controls.IFS2008_RadioButton();
            this.lblAddress = new IFS2008_Controls.IFS2008_Label();
            this.txtCHUNGTUGOC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.lblChungtugoc = new IFS2008_Controls.IFS2008_Label();
            this.lblKemtheo = new IFS2008_Controls.IFS2008_Label();
            this.txtDIA_CHI_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtHO_TEN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMaDTPN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.ifS2008_GroupBox2.SuspendLayout();
            this.grbKhoGiay.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_CTMT);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_CTMT);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label6);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label5);
            this.ifS2008_GroupBox1.Controls.Add(this.txtSO_CTU_CUOI);
            this.ifS2008_GroupBox1.Controls.Add(this.lbSO_CTU_CUOI);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTENBOPHAN);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label4);
            this.ifS2008_GroupBox1.Controls.Add(this.dtNGAYKY);
            this.ifS2008_GroupBox1.Controls.Add(this.txtKEM_THEO_K);
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_DTPN_K);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label9);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label3);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label2);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label1);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTongTien);
            this.ifS2008_GroupBox1.Controls.Add(this.txtQUYEN_SO_K);
            this.ifS2008_GroupBox1.Controls.Add(this.lblCustomer);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_GroupBox2);
            this.ifS2008_GroupBox1.Controls.Add(this.grbKhoGiay);
            this.ifS2008_GroupBox1.Controls.Add(this.lblAddress);
            this.ifS2008_GroupBox1.Controls.Add(this.txtCHUNGTUGOC_K);
            this.ifS2008_GroupBox1.Controls.Add(this.lblChungtugoc);
            this.ifS2008_GroupBox1.Controls.Add(this.lblKemtheo);
            this.ifS2008_GroupBox1.Controls.Add(this.txtDIA_CHI_K);
            this.ifS2008_GroupBox1.Controls.Add(this.txtHO_TEN_K);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(3, 2);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(455, 402);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            // 
            // txtMA_CTMT
            // 
            this.txtMA_CTMT.app1 = null;
            this.txtMA_CTMT.booAlowSendTabByKeyArrow = true;
            this.txtMA_CTMT.currHeight = 0;
            this.txtMA_CTMT.currWidth = 0;
            this.txtMA_CTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_CTMT.FormName = "";
            this.txtMA_CTMT.isUpper = false;
            this.txtMA_CTMT.keyName = "F3";
            this.txtMA_CTMT.keyNameOpenForm = "F10";
            this.txtMA_CTMT.keyPressActive = true;
            this.txtMA_CTMT.Location = new System.Drawing.Point(102, 151);
            this.txtMA_CTMT.MaxLength = 10;
            this.txtMA_CTMT.Name = "txtMA_CTMT";
            this.txtMA_CTMT.NewFont = null;
            this.txtMA_CTMT.NewSize = 0F;
            this.txtMA_CTMT.onlyInputNumber = false;
            this.txtMA_CTMT.RegExNot = "";
            this.txtMA_CTMT.Size = new System.Drawing.Size(100, 20);
            this.txtMA_CTMT.strToolTip = null;
            this.txtMA_CTMT.TabIndex = 7;
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(8, 152);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(88, 13);
            this.ifS2008_Label6.TabIndex = 41;
            this.ifS2008_Label6.Text = "Mã CTMT, dự án";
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
            this.txtSO_CTU_CUOI.Location = new System.Drawing.Point(296, 12);
            this.txtSO_CTU_CUOI.MaxLength = 20;
            this.txtSO_CTU_CUOI.Name = "txtSO_CTU_CUOI";
            this.txtSO_CTU_CUOI.NewFont = null;
            this.txtSO_CTU_CUOI.NewSize = 0F;
            this.txtSO_CTU_CUOI.onlyInputNumber = false;
            this.txtSO_CTU_CUOI.RegExNot = "";
            this.txtSO_CTU_CUOI.Size = new System.Drawing.Size(29, 20);
            this.txtSO_CTU_CUOI.strToolTip = null;
            this.txtSO_CTU_CUOI.TabIndex = 0;
            this.txtSO_CTU_CUOI.Visible = false;
            // 
            // lbSO_CTU_CUOI
            // 
            this.lbSO_CTU_CUOI.app1 = null;
            this.lbSO_CTU_CUOI.AutoSize = true;
            this.lbSO_CTU_CUOI.currHeight = 0;
            this.lbSO_CTU_CUOI.currWidth = 0;
            this.lbSO_CTU_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSO_CTU_CUOI.Location = new System.Drawing.Point(225, 15);
            this.lbSO_CTU_CUOI.Name = "lbSO_CTU_CUOI";
            this.lbSO_CTU_CUOI.NewFont = null;
            this.lbSO_CTU_CUOI.NewSize = 0F;
            this.lbSO_CTU_CUOI.Size = new System.Drawing.Size(65, 13);
            this.lbSO_CTU_CUOI.TabIndex = 37;
            this.lbSO_CTU_CUOI.Text = "Số chứng từ";
            this.lbSO_CTU_CUOI.Visible = false;
            // 
            // txtTENBOPHAN
            // 
            this.txtTENBOPHAN.app1 = null;
            this.txtTENBOPHAN.booAlowSendTabByKeyArrow = true;
            this.txtTENBOPHAN.currHeight = 0;
            this.txtTENBOPHAN.currWidth = 0;
            this.txtTENBOPHAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTENBOPHAN.FormName = "";
            this.txtTENBOPHAN.isUpper = false;
            this.txtTENBOPHAN.keyName = "F3";
            this.txtTENBOPHAN.keyNameOpenForm = "F10";
            this.txtTENBOPHAN.keyPressActive = true;
            this.txtTENBOPHAN.Location = new System.Drawing.Point(102, 35);
            this.txtTENBOPHAN.MaxLength = 300;
            this.txtTENBOPHAN.Name = "txtTENBOPHAN";
            this.txtTENBOPHAN.NewFont = null;
            this.txtTENBOPHAN.NewSize = 0F;
            this.txtTENBOPHAN.onlyInputNumber = false;
            this.txtTENBOPHAN.RegExNot = "";
            this.txtTENBOPHAN.Size = new System.Drawing.Size(322, 20);
            this.txtTENBOPHAN.strToolTip = null;
            this.txtTENBOPHAN.TabIndex = 1;
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(5, 38);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(68, 13);
            this.ifS2008_Label4.TabIndex = 11;
            this.ifS2008_Label4.Text = "Tên bộ phận";
            // 
            // dtNGAYKY
            // 
            this.dtNGAYKY.AllowNoValidate = true;
            this.dtNGAYKY.AllowNull = true;
            this.dtNGAYKY.Date_DatabaseType = new System.DateTime(2013, 11, 26, 0, 0, 0, 0);
            this.dtNGAYKY.displayDateDefault = true;
            this.dtNGAYKY.isValidate = true;
            this.dtNGAYKY.keyPressActive = true;
            this.dtNGAYKY.Language = "vi";
            this.dtNGAYKY.Location = new System.Drawing.Point(300, 128);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYKY.TabIndex = 6;
            this.dtNGAYKY.Text = "26112013";
            this.dtNGAYKY.Text_DateDatabaseType = "2013/11/26";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2013;
            // 
            // txtKEM_THEO_K
            // 
            this.txtKEM_THEO_K.app1 = null;
            this.txtKEM_THEO_K.booAlowSendTabByKeyArrow = true;
            this.txtKEM_THEO_K.currHeight = 0;
            this.txtKEM_THEO_K.currWidth = 0;
            this.txtKEM_THEO_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKEM_THEO_K.FormName = "";
            this.txtKEM_THEO_K.isUpper = false;
            this.txtKEM_THEO_K.keyName = "F3";
            this.txtKEM_THEO_K.keyNameOpenForm = "F10";
            this.txtKEM_THEO_K.keyPressActive = true;
            this.txtKEM_THEO_K.Location = new System.Drawing.Point(102, 105);
            this.txtKEM_THEO_K.MaxLength = 50;
            this.txtKEM_THEO_K.Name = "txtKEM_THEO_K";
            this.txtKEM_THEO_K.NewFont = null;
            this.txtKEM_THEO_K.NewSize = 0F;
            this.txtKEM_THEO_K.onlyInputNumber = false;
            this.txtKEM_THEO_K.RegExNot = "";
            this.txtKEM_THEO_K.Size = new System.Drawing.Size(203, 20);
            this.txtKEM_THEO_K.strToolTip = null;
            this.txtKEM_THEO_K.TabIndex = 4;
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
            this.txtMA_DTPN_K.Location = new System.Drawing.Point(102, 11);
            this.txtMA_DTPN_K.MaxLength = 50;
            this.txtMA_DTPN_K.Name = "txtMA_DTPN_K";
            this.txtMA_DTPN_K.NewFont = null;
            this.txtMA_DTPN_K.NewSize = 0F;
            this.txtMA_DTPN_K.onlyInputNumber = false;
            this.txtMA_DTPN_K.RegExNot = "";
            this.txtMA_DTPN_K.Size = new System.Drawing.Size(100, 20);
            this.txtMA_DTPN_K.strToolTip = null;
            this.txtMA_DTPN_K.TabIndex = 0;
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label9.Location = new System.Drawing.Point(5, 14);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0F;
            this.ifS2008_Label9.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label9.TabIndex = 10;
            this.ifS2008_Label9.Text = "Mã ĐT pháp nhân";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(224, 131);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label3.TabIndex = 17;
            this.ifS2008_Label3.Text = "Ngày ký";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(5, 204);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label2.TabIndex = 16;
            this.ifS2008_Label2.Text = "Tổng tiền";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(6, 131);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label1.TabIndex = 15;
            this.ifS2008_Label1.Text = "Quyển số";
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
            this.txtTongTien.Location = new System.Drawing.Point(102, 201);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(322, 45);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 9;
            // 
            // txtQUYEN_SO_K
            // 
            this.txtQUYEN_SO_K._AllowCelling = false;
            this.txtQUYEN_SO_K._DecimalSeperate = '.';
            this.txtQUYEN_SO_K._GroupSeperate = ' ';
            this.txtQUYEN_SO_K._MaxLength = ((IFS2008_Controls.OverDecimal)(7));
            this.txtQUYEN_SO_K._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)(0));
            this.txtQUYEN_SO_K._NumOfGroup = ((IFS2008_Controls.NumofGroup)(3));
            this.txtQUYEN_SO_K._SetPathFileConfig = "confnb.resx";
            this.txtQUYEN_SO_K.AllowSoAm = false;
            this.txtQUYEN_SO_K.app1 = null;
            this.txtQUYEN_SO_K.booAlowSendTabByKeyArrow = true;
            this.txtQUYEN_SO_K.Calculated = false;
            this.txtQUYEN_SO_K.currHeight = 0;
            this.txtQUYEN_SO_K.currWidth = 0;
            this.txtQUYEN_SO_K.DecimalDigits = 0;
            this.txtQUYEN_SO_K.DecimalSeparator = ".";
            this.txtQUYEN_SO_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQUYEN_SO_K.FormName = "";
            this.txtQUYEN_SO_K.GroupSeparator = " ";
            this.txtQUYEN_SO_K.IsShow_Message = true;
            this.txtQUYEN_SO_K.isUpper = false;
            this.txtQUYEN_SO_K.keyName = "F3";
            this.txtQUYEN_SO_K.keyNameOpenForm = "F10";
            this.txtQUYEN_SO_K.keyPressActive = true;
            this.txtQUYEN_SO_K.Location = new System.Drawing.Point(102, 128);
            this.txtQUYEN_SO_K.MaxLength = 50;
            this.txtQUYEN_SO_K.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtQUYEN_SO_K.MaxLengthInteger = 7;
            this.txtQUYEN_SO_K.Name = "txtQUYEN_SO_K";
            this.txtQUYEN_SO_K.NewFont = null;
            this.txtQUYEN_SO_K.NewSize = 0;
            this.txtQUYEN_SO_K.onlyInputNumber = false;
            this.txtQUYEN_SO_K.RegExNot = "";
            this.txtQUYEN_SO_K.Required = false;
            this.txtQUYEN_SO_K.Size = new System.Drawing.Size(100, 20);
            this.txtQUYEN_SO_K.strToolTip = null;
            this.txtQUYEN_SO_K.TabIndex = 5;
            this.txtQUYEN_SO_K.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQUYEN_SO_K.TypeTextBoxNumBer = ((IFS2008_Controls.TypeTextBox)(5));
            this.txtQUYEN_SO_K.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblCustomer
            // 
            this.lblCustomer.app1 = null;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.currHeight = 0;
            this.lblCustomer.currWidth = 0;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(5, 62);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.NewFont = null;
            this.lblCustomer.NewSize = 0F;
            this.lblCustomer.Size = new System.Drawing.Size(54, 13);
            this.lblCustomer.TabIndex = 12;
            this.lblCustomer.Text = "Họ và tên";
            // 
            // ifS2008_GroupBox2
            // 
            this.ifS2008_GroupBox2.Controls.Add(this.rdbDiaChi);
            this.ifS2008_GroupBox2.Controls.Add(this.rdbBoPhan);
            this.ifS2008_GroupBox2.Location = new System.Drawing.Point(11, 254);
            this.ifS2008_GroupBox2.Name = "ifS2008_GroupBox2";
            this.ifS2008_GroupBox2.Size = new System.Drawing.Size(163, 53);
            this.ifS2008_GroupBox2.TabIndex = 10;
            this.ifS2008_GroupBox2.TabStop = false;
            // 
            // rdbDiaChi
            // 
            this.rdbDiaChi.AutoSize = true;
            this.rdbDiaChi.keyPressActive = true;
            this.rdbDiaChi.Location = new System.Drawing.Point(17, 31);
            this.rdbDiaChi.Name = "rdbDiaChi";
            this.rdbDiaChi.Size = new System.Drawing.Size(101, 17);
            this.rdbDiaChi.TabIndex = 1;
            this.rdbDiaChi.Text = "Sử dụng Địa chỉ";
            this.rdbDiaChi.UseVisualStyleBackColor = true;
            this.rdbDiaChi.Click += new System.EventHandler(this.rdbBoPhan_CheckedChanged);
            // 
            // rdbBoPhan
            // 
            this.rdbBoPhan.AutoSize = true;
            this.rdbBoPhan.keyPressActive = true;
            this.rdbBoPhan.Location = new System.Drawing.Point(17, 11);
            this.rdbBoPhan.Name = "rdbBoPhan";
            this.rdbBoPhan.Size = new System.Drawing.Size(108, 17);
            this.rdbBoPhan.TabIndex = 0;
            this.rdbBoPhan.TabStop = true;
            this.rdbBoPhan.Text = "Sử dụng Bộ phận";
            this.rdbBoPhan.UseVisualStyleBackColor = true;
            this.rdbBoPhan.CheckedChanged += new System.EventHandler(this.rdbBoPhan_CheckedChanged);
            // 
            // grbKhoGiay
            // 
            this.grbKhoGiay.Controls.Add(this.rdbInkiem);
            this.grbKhoGiay.Controls.Add(this.rdbA4_1);
            this.grbKhoGiay.Controls.Add(this.rdphieudang);
            this.grbKhoGiay.Controls.Add(this.rdbA5);
            this.grbKhoGiay.Controls.Add(this.rdbA4_2);
            this.grbKhoGiay.Location = new System.Drawing.Point(261, 253);
            this.grbKhoGiay.Name = "grbKhoGiay";
            this.grbKhoGiay.Size = new System.Drawing.Size(163, 135);
            this.grbKhoGiay.TabIndex = 10;
            this.grbKhoGiay.TabStop = false;
            // 
            // rdbInkiem
            // 
            this.rdbInkiem.AutoSize = true;
            this.rdbInkiem.keyPressActive = true;
            this.rdbInkiem.Location = new System.Drawing.Point(17, 107);
            this.rdbInkiem.Name = "rdbInkiem";
            this.rdbInkiem.Size = new System.Drawing.Size(133, 17);
            this.rdbInkiem.TabIndex = 4;
            this.rdbInkiem.Text = "In kim trên giấy liên tục";
            this.rdbInkiem.UseVisualStyleBackColor = true;
            // 
            // rdbA4_1
            // 
            this.rdbA4_1.AutoSize = true;
            this.rdbA4_1.keyPressActive = true;
            this.rdbA4_1.Location = new System.Drawing.Point(17, 63);
            this.rdbA4_1.Name = "rdbA4_1";
            this.rdbA4_1.Size = new System.Drawing.Size(129, 17);
            this.rdbA4_1.TabIndex = 2;
            this.rdbA4_1.Text = "In 2 liên trên 1 khổ A4";
            this.rdbA4_1.UseVisualStyleBackColor = true;
            this.rdbA4_1.CheckedChanged += new System.EventHandler(this.rdbA4_CheckedChanged);
            // 
            // rdphieudang
            // 
            this.rdphieudang.AutoSize = true;
            this.rdphieudang.keyPressActive = true;
            this.rdphieudang.Location = new System.Drawing.Point(17, 84);
            this.rdphieudang.Name = "rdphieudang";
            this.rdphieudang.Size = new System.Drawing.Size(129, 17);
            this.rdphieudang.TabIndex = 3;
            this.rdphieudang.Text = "In chi tiết trên khổ  A4";
            this.rdphieudang.UseVisualStyleBackColor = true;
            this.rdphieudang.CheckedChanged += new System.EventHandler(this.rdbA4_CheckedChanged);
            // 
            // rdbA5
            // 
            this.rdbA5.AutoSize = true;
            this.rdbA5.keyPressActive = true;
            this.rdbA5.Location = new System.Drawing.Point(17, 40);
            this.rdbA5.Name = "rdbA5";
            this.rdbA5.Size = new System.Drawing.Size(129, 17);
            this.rdbA5.TabIndex = 1;
            this.rdbA5.Text = "In 2 liên trên 2 khổ A5";
            this.rdbA5.UseVisualStyleBackColor = true;
            this.rdbA5.CheckedChanged += new System.EventHandler(this.rdbA4_CheckedChanged);
            // 
            // rdbA4_2
            // 
            this.rdbA4_2.AutoSize = true;
            this.rdbA4_2.keyPressActive = true;
            this.rdbA4_2.Location = new System.Drawing.Point(17, 16);
            this.rdbA4_2.Name = "rdbA4_2";
            this.rdbA4_2.Size = new System.Drawing.Size(129, 17);
            this.rdbA4_2.TabIndex = 0;
            this.rdbA4_2.TabStop = true;
            this.rdbA4_2.Text = "In 2 liên trên 2 khổ A4";
            this.rdbA4_2.UseVisualStyleBackColor = true;
            this.rdbA4_2.CheckedChanged += new System.EventHandler(this.rdbA4_CheckedChanged);
            // 
            // lblAddress
            // 
            this.lblAddress.app1 = null;
            this.lblAddress.AutoSize = true;
            this.lblAddress.currHeight = 0;
            this.lblAddress.currWidth = 0;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(5, 85);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.NewFont = null;
            this.lblAddress.NewSize = 0F;
            this.lblAddress.Size = new System.Drawing.Size(40, 13);
            this.lblAddress.TabIndex = 13;
            this.lblAddress.Text = "Địa chỉ";
            // 
            // txtCHUNGTUGOC_K
            // 
            this.txtCHUNGTUGOC_K.app1 = null;
            this.txtCHUNGTUGOC_K.booAlowSendTabByKeyArrow = true;
            this.txtCHUNGTUGOC_K.currHeight = 0;
            this.txtCHUNGTUGOC_K.currWidth = 0;
            this.txtCHUNGTUGOC_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHUNGTUGOC_K.FormName = "";
            this.txtCHUNGTUGOC_K.isUpper = false;
            this.txtCHUNGTUGOC_K.keyName = "F3";
            this.txtCHUNGTUGOC_K.keyNameOpenForm = "F10";
            this.txtCHUNGTUGOC_K.keyPressActive = true;
            this.txtCHUNGTUGOC_K.Location = new System.Drawing.Point(401, 105);
            this.txtCHUNGTUGOC_K.Name = "txtCHUNGTUGOC_K";
            this.txtCHUNGTUGOC_K.NewFont = null;
            this.txtCHUNGTUGOC_K.NewSize = 0F;
            this.txtCHUNGTUGOC_K.onlyInputNumber = false;
            this.txtCHUNGTUGOC_K.RegExNot = "";
            this.txtCHUNGTUGOC_K.Size = new System.Drawing.Size(10, 20);
            this.txtCHUNGTUGOC_K.strToolTip = null;
            this.txtCHUNGTUGOC_K.TabIndex = 5;
            this.txtCHUNGTUGOC_K.Visible = false;
            // 
            // lblChungtugoc
            // 
            this.lblChungtugoc.app1 = null;
            this.lblChungtugoc.AutoSize = true;
            this.lblChungtugoc.currHeight = 0;
            this.lblChungtugoc.currWidth = 0;
            this.lblChungtugoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChungtugoc.Location = new System.Drawing.Point(311, 108);
            this.lblChungtugoc.Name = "lblChungtugoc";
            this.lblChungtugoc.NewFont = null;
            this.lblChungtugoc.NewSize = 0F;
            this.lblChungtugoc.Size = new System.Drawing.Size(71, 13);
            this.lblChungtugoc.TabIndex = 18;
            this.lblChungtugoc.Text = "Chứng từ gốc";
            // 
            // lblKemtheo
            // 
            this.lblKemtheo.app1 = null;
            this.lblKemtheo.AutoSize = true;
            this.lblKemtheo.currHeight = 0;
            this.lblKemtheo.currWidth = 0;
            this.lblKemtheo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemtheo.Location = new System.Drawing.Point(5, 108);
            this.lblKemtheo.Name = "lblKemtheo";
            this.lblKemtheo.NewFont = null;
            this.lblKemtheo.NewSize = 0F;
            this.lblKemtheo.Size = new System.Drawing.Size(52, 13);
            this.lblKemtheo.TabIndex = 14;
            this.lblKemtheo.Text = "Kèm theo";
            // 
            // txtDIA_CHI_K
            // 
            this.txtDIA_CHI_K.app1 = null;
            this.txtDIA_CHI_K.booAlowSendTabByKeyArrow = true;
            this.txtDIA_CHI_K.currHeight = 0;
            this.txtDIA_CHI_K.currWidth = 0;
            this.txtDIA_CHI_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDIA_CHI_K.FormName = "";
            this.txtDIA_CHI_K.isUpper = false;
            this.txtDIA_CHI_K.keyName = "F3";
            this.txtDIA_CHI_K.keyNameOpenForm = "F10";
            this.txtDIA_CHI_K.keyPressActive = true;
            this.txtDIA_CHI_K.Location = new System.Drawing.Point(102, 82);
            this.txtDIA_CHI_K.MaxLength = 100;
            this.txtDIA_CHI_K.Name = "txtDIA_CHI_K";
            this.txtDIA_CHI_K.NewFont = null;
            this.txtDIA_CHI_K.NewSize = 0F;
            this.txtDIA_CHI_K.onlyInputNumber = false;
            this.txtDIA_CHI_K.RegExNot = "";
            this.txtDIA_CHI_K.Size = new System.Drawing.Size(322, 20);
            this.txtDIA_CHI_K.strToolTip = null;
            this.txtDIA_CHI_K.TabIndex = 3;
            // 
            // txtHO_TEN_K
            // 
            this.txtHO_TEN_K.app1 = null;
            this.txtHO_TEN_K.booAlowSendTabByKeyArrow = true;
            this.txtHO_TEN_K.currHeight = 0;
            this.txtHO_TEN_K.currWidth = 0;
            this.txtHO_TEN_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHO_TEN_K.FormName = "";
            this.txtHO_TEN_K.isUpper = false;
            this.txtHO_TEN_K.keyName = "F3";
            this.txtHO_TEN_K.keyNameOpenForm = "F10";
            this.txtHO_TEN_K.keyPressActive = true;
            this.txtHO_TEN_K.Location = new System.Drawing.Point(102, 59);
            this.txtHO_TEN_K.MaxLength = 100;
            this.txtHO_TEN_K.Name = "txtHO_TEN_K";
            this.txtHO_TEN_K.NewFont = null;
            this.txtHO_TEN_K.NewSize = 0F;
            this.txtHO_TEN_K.onlyInputNumber = false;
            this.txtHO_TEN_K.RegExNot = "";
            this.txtHO_TEN_K.Size = new System.Drawing.Size(322, 20);
            this.txtHO_TEN_K.strToolTip = null;
            this.txtHO_TEN_K.TabIndex = 2;
            // 
            // txtMaDTPN
            // 
            this.txtMaDTPN.app1 = null;
            this.txtMaDTPN.booAlowSendTabByKeyArrow = true;
            this.txtMaDTPN.currHeight = 0;
            this.txtMaDTPN.currWidth = 0;
            this.txtMaDTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaDTPN.FormName = "";
            this.txtMaDTPN.isUpper = false;
            this.txtMaDTPN.keyName = "F3";
            this.txtMaDTPN.keyNameOpenForm = "F10";
            this.txtMaDTPN.keyPressActive = true;
            this.txtMaDTPN.Location = new System.Drawing.Point(88, 19);
            this.txtMaDTPN.Name = "txtMaDTPN";
            this.txtMaDTPN.NewFont = null;
            this.txtMaDTPN.NewSize = 0F;
            this.txtMaDTPN.onlyInputNumber = false;
            this.txtMaDTPN.RegExNot = "";
            this.txtMaDTPN.Size = new System.Drawing.Size(100, 20);
            this.txtMaDTPN.strToolTip = null;
            this.txtMaDTPN.TabIndex = 1;
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(5, 178);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(95, 13);
            this.ifS2008_Label5.TabIndex = 38;
            this.ifS2008_Label5.Text = "Tên CTMT, dự án ";
            // 
            // txtTEN_CTMT
            // 
            this.txtTEN_CTMT.app1 = null;
            this.txtTEN_CTMT.booAlowSendTabByKeyArrow = true;
            this.txtTEN_CTMT.currHeight = 0;
            this.txtTEN_CTMT.currWidth = 0;
            this.txtTEN_CTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_CTMT.FormName = "";
            this.txtTEN_CTMT.isUpper = false;
            this.txtTEN_CTMT.keyName = "F3";
            this.txtTEN_CTMT.keyNameOpenForm = "F10";
            this.txtTEN_CTMT.keyPressActive = true;
            this.txtTEN_CTMT.Location = new System.Drawing.Point(102, 175);
            this.txtTEN_CTMT.MaxLength = 200;
            this.txtTEN_CTMT.Name = "txtTEN_CTMT";
            this.txtTEN_CTMT.NewFont = null;
            this.txtTEN_CTMT.NewSize = 0F;
            this.txtTEN_CTMT.onlyInputNumber = false;
            this.txtTEN_CTMT.ReadOnly = true;
            this.txtTEN_CTMT.RegExNot = "";
            this.txtTEN_CTMT.Size = new System.Drawing.Size(322, 20);
            this.txtTEN_CTMT.strToolTip = null;
            this.txtTEN_CTMT.TabIndex = 8;
            // 
            // UCPhieuThuChi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Name = "UCPhieuThuChi";
            this.Size = new System.Drawing.Size(464, 407);
            this.Load += new System.EventHandler(this.UCPhieuThuChi_Load);
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ifS2008_GroupBox2.ResumeLayout(false);
            this.ifS2008_GroupBox2.PerformLayout();
            this.grbKhoGiay.ResumeLayout(false);
            this.grbKhoGiay.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IFS2008_Controls.IFS2008_Label lblCustomer;
        private IFS2008_Controls.IFS2008_Label lblAddress;
        private IFS2008_Controls.IFS2008_Label lblKemtheo;
        private IFS2008_Controls.IFS2008_Label lblChungtugoc;
        private IFS2008_Controls.IFS2008_GroupBox grbKhoGiay;
        public IFS2008_Controls.IFS2008_TextBox txtHO_TEN_K;
        public IFS2008_Controls.IFS2008_TextBox txtDIA_CHI_K;
        public IFS2008_Controls.IFS2008_TextBox txtCHUNGTUGOC_K;
        public IFS2008_Controls.IFS2008_RadioButton rdbA5;
        public IFS2008_Controls.IFS2008_RadioButton rdbA4_2;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        public IFS2008_Controls.IFS2008_TextBoxNumber txtQUYEN_SO_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label9;
        public IFS2008_Controls.IFS2008_TextBox txtKEM_THEO_K;
        public IFS2008_Controls.IFS2008_TextBox txtMaDTPN;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        public IFS2008_Controls.IFS2008_TextBox txtTENBOPHAN;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        public IFS2008_Controls.IFS2008_RadioButton rdphieudang;
        public IFS2008_Controls.IFS2008_RadioButton rdbA4_1;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label lbSO_CTU_CUOI;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox2;
        public IFS2008_Controls.IFS2008_RadioButton rdbDiaChi;
        public IFS2008_Controls.IFS2008_RadioButton rdbBoPhan;
        public IFS2008_Controls.IFS2008_RadioButton rdbInkiem;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
    }
}
