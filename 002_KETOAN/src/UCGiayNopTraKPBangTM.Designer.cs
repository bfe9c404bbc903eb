namespace KETOAN
{
    public partial class UCGiayNopTraKPBangTM : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;
        public IFS2008_Controls.IFS2008_TextBox txtCHUNGTUGOC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label12;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        private IFS2008_Controls.IFS2008_Label lblCustomer;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC;
        private IFS2008_Controls.IFS2008_Label lblAddress;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC;
        private IFS2008_Controls.IFS2008_Label lblKemtheo;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        private IFS2008_Controls.IFS2008_Label lblChungtugoc;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        private IFS2008_Controls.IFS2008_GroupBox grbDonvi_nhantien;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        public IFS2008_Controls.IFS2008_TextBox txtMA_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label18;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label17;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_QuanHuyen;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TinhThanhPho;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TrungUong;
        public IFS2008_Controls.IFS2008_TextBox txtMAKHOBAC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label16;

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
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.txtCHUNGTUGOC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.lblCustomer = new IFS2008_Controls.IFS2008_Label();
            this.txtMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DIABAN_HC = new IFS2008_Controls.IFS2008_TextBox();
            this.lblAddress = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.lblKemtheo = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.lblChungtugoc = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.grbDonvi_nhantien = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMAKHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label18 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label17 = new IFS2008_Controls.IFS2008_Label();
            this.rdoNGANSACH_QuanHuyen = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TinhThanhPho = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TrungUong = new IFS2008_Controls.IFS2008_RadioButton();
            this.grbDonvi_nhantien.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtNGAYKY
            // 
            this.dtNGAYKY.AllowNoValidate = true;
            this.dtNGAYKY.AllowNull = true;
            this.dtNGAYKY.Date_DatabaseType = new System.DateTime(2009, 4, 9, 0, 0, 0, 0);
            this.dtNGAYKY.displayDateDefault = true;
            this.dtNGAYKY.isValidate = true;
            this.dtNGAYKY.keyPressActive = true;
            this.dtNGAYKY.Language = "vi";
            this.dtNGAYKY.Location = new System.Drawing.Point(126, 210);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYKY.TabIndex = 13;
            this.dtNGAYKY.Text = "09042009";
            this.dtNGAYKY.Text_DateDatabaseType = "2009/04/09";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2009;
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(9, 213);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label10.TabIndex = 2;
            this.ifS2008_Label10.Text = "Ngày ký";
            // 
            // txtCHUNGTUGOC
            // 
            this.txtCHUNGTUGOC.app1 = null;
            this.txtCHUNGTUGOC.booAlowSendTabByKeyArrow = true;
            this.txtCHUNGTUGOC.currHeight = 0;
            this.txtCHUNGTUGOC.currWidth = 0;
            this.txtCHUNGTUGOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHUNGTUGOC.FormName = "";
            this.txtCHUNGTUGOC.isUpper = false;
            this.txtCHUNGTUGOC.keyName = "F3";
            this.txtCHUNGTUGOC.keyNameOpenForm = "F10";
            this.txtCHUNGTUGOC.keyPressActive = true;
            this.txtCHUNGTUGOC.Location = new System.Drawing.Point(126, 134);
            this.txtCHUNGTUGOC.MaxLength = 100;
            this.txtCHUNGTUGOC.Name = "txtCHUNGTUGOC";
            this.txtCHUNGTUGOC.NewFont = null;
            this.txtCHUNGTUGOC.NewSize = 0F;
            this.txtCHUNGTUGOC.onlyInputNumber = false;
            this.txtCHUNGTUGOC.Size = new System.Drawing.Size(413, 20);
            this.txtCHUNGTUGOC.strToolTip = null;
            this.txtCHUNGTUGOC.TabIndex = 11;
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(9, 161);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label8.TabIndex = 1;
            this.ifS2008_Label8.Text = "Tổng tiền:";
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.app1 = null;
            this.ifS2008_Label12.AutoSize = true;
            this.ifS2008_Label12.currHeight = 0;
            this.ifS2008_Label12.currWidth = 0;
            this.ifS2008_Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label12.Location = new System.Drawing.Point(9, 137);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.NewFont = null;
            this.ifS2008_Label12.NewSize = 0F;
            this.ifS2008_Label12.Size = new System.Drawing.Size(84, 13);
            this.ifS2008_Label12.TabIndex = 0;
            this.ifS2008_Label12.Text = "Nộp trả kinh phí";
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
            this.txtTongTien.Location = new System.Drawing.Point(126, 158);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.Size = new System.Drawing.Size(413, 48);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 12;
            // 
            // lblCustomer
            // 
            this.lblCustomer.app1 = null;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.currHeight = 0;
            this.lblCustomer.currWidth = 0;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(9, 19);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.NewFont = null;
            this.lblCustomer.NewSize = 0F;
            this.lblCustomer.Size = new System.Drawing.Size(59, 13);
            this.lblCustomer.TabIndex = 14;
            this.lblCustomer.Text = "Đơn vị nộp";
            // 
            // txtMASO_DV_SDNS
            // 
            this.txtMASO_DV_SDNS.app1 = null;
            this.txtMASO_DV_SDNS.booAlowSendTabByKeyArrow = true;
            this.txtMASO_DV_SDNS.currHeight = 0;
            this.txtMASO_DV_SDNS.currWidth = 0;
            this.txtMASO_DV_SDNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMASO_DV_SDNS.FormName = "";
            this.txtMASO_DV_SDNS.isUpper = false;
            this.txtMASO_DV_SDNS.keyName = "F3";
            this.txtMASO_DV_SDNS.keyNameOpenForm = "F10";
            this.txtMASO_DV_SDNS.keyPressActive = true;
            this.txtMASO_DV_SDNS.Location = new System.Drawing.Point(126, 38);
            this.txtMASO_DV_SDNS.MaxLength = 10;
            this.txtMASO_DV_SDNS.Name = "txtMASO_DV_SDNS";
            this.txtMASO_DV_SDNS.NewFont = null;
            this.txtMASO_DV_SDNS.NewSize = 0F;
            this.txtMASO_DV_SDNS.onlyInputNumber = false;
            this.txtMASO_DV_SDNS.ReadOnly = true;
            this.txtMASO_DV_SDNS.Size = new System.Drawing.Size(112, 20);
            this.txtMASO_DV_SDNS.strToolTip = null;
            this.txtMASO_DV_SDNS.TabIndex = 4;
            // 
            // txtMA_DIABAN_HC
            // 
            this.txtMA_DIABAN_HC.app1 = null;
            this.txtMA_DIABAN_HC.booAlowSendTabByKeyArrow = true;
            this.txtMA_DIABAN_HC.currHeight = 0;
            this.txtMA_DIABAN_HC.currWidth = 0;
            this.txtMA_DIABAN_HC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_DIABAN_HC.FormName = "";
            this.txtMA_DIABAN_HC.isUpper = false;
            this.txtMA_DIABAN_HC.keyName = "F3";
            this.txtMA_DIABAN_HC.keyNameOpenForm = "F10";
            this.txtMA_DIABAN_HC.keyPressActive = true;
            this.txtMA_DIABAN_HC.Location = new System.Drawing.Point(352, 38);
            this.txtMA_DIABAN_HC.MaxLength = 10;
            this.txtMA_DIABAN_HC.Name = "txtMA_DIABAN_HC";
            this.txtMA_DIABAN_HC.NewFont = null;
            this.txtMA_DIABAN_HC.NewSize = 0F;
            this.txtMA_DIABAN_HC.onlyInputNumber = false;
            this.txtMA_DIABAN_HC.Size = new System.Drawing.Size(187, 20);
            this.txtMA_DIABAN_HC.strToolTip = null;
            this.txtMA_DIABAN_HC.TabIndex = 5;
            // 
            // lblAddress
            // 
            this.lblAddress.app1 = null;
            this.lblAddress.AutoSize = true;
            this.lblAddress.currHeight = 0;
            this.lblAddress.currWidth = 0;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAddress.Location = new System.Drawing.Point(9, 113);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.NewFont = null;
            this.lblAddress.NewSize = 0F;
            this.lblAddress.Size = new System.Drawing.Size(90, 13);
            this.lblAddress.TabIndex = 20;
            this.lblAddress.Text = "Tài khoản chi NS";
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
            this.txtMA_CTMT.Location = new System.Drawing.Point(126, 62);
            this.txtMA_CTMT.MaxLength = 10;
            this.txtMA_CTMT.Name = "txtMA_CTMT";
            this.txtMA_CTMT.NewFont = null;
            this.txtMA_CTMT.NewSize = 0F;
            this.txtMA_CTMT.onlyInputNumber = false;
            this.txtMA_CTMT.Size = new System.Drawing.Size(112, 20);
            this.txtMA_CTMT.strToolTip = null;
            this.txtMA_CTMT.TabIndex = 6;
            this.txtMA_CTMT.TextChanged += new System.EventHandler(this.txtMA_CTMT_TextChanged);
            // 
            // txtSO_TAIKHOAN
            // 
            this.txtSO_TAIKHOAN.app1 = null;
            this.txtSO_TAIKHOAN.booAlowSendTabByKeyArrow = true;
            this.txtSO_TAIKHOAN.currHeight = 0;
            this.txtSO_TAIKHOAN.currWidth = 0;
            this.txtSO_TAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_TAIKHOAN.FormName = "";
            this.txtSO_TAIKHOAN.isUpper = false;
            this.txtSO_TAIKHOAN.keyName = "F3";
            this.txtSO_TAIKHOAN.keyNameOpenForm = "F10";
            this.txtSO_TAIKHOAN.keyPressActive = true;
            this.txtSO_TAIKHOAN.Location = new System.Drawing.Point(126, 110);
            this.txtSO_TAIKHOAN.MaxLength = 18;
            this.txtSO_TAIKHOAN.Name = "txtSO_TAIKHOAN";
            this.txtSO_TAIKHOAN.NewFont = null;
            this.txtSO_TAIKHOAN.NewSize = 0F;
            this.txtSO_TAIKHOAN.onlyInputNumber = true;
            this.txtSO_TAIKHOAN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSO_TAIKHOAN.Size = new System.Drawing.Size(112, 20);
            this.txtSO_TAIKHOAN.strToolTip = null;
            this.txtSO_TAIKHOAN.TabIndex = 9;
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
            this.txtTEN_CTMT.Location = new System.Drawing.Point(352, 61);
            this.txtTEN_CTMT.MaxLength = 200;
            this.txtTEN_CTMT.Name = "txtTEN_CTMT";
            this.txtTEN_CTMT.NewFont = null;
            this.txtTEN_CTMT.NewSize = 0F;
            this.txtTEN_CTMT.onlyInputNumber = false;
            this.txtTEN_CTMT.ReadOnly = true;
            this.txtTEN_CTMT.Size = new System.Drawing.Size(187, 20);
            this.txtTEN_CTMT.strToolTip = null;
            this.txtTEN_CTMT.TabIndex = 7;
            // 
            // txtTEN_KHOBAC
            // 
            this.txtTEN_KHOBAC.app1 = null;
            this.txtTEN_KHOBAC.booAlowSendTabByKeyArrow = true;
            this.txtTEN_KHOBAC.currHeight = 0;
            this.txtTEN_KHOBAC.currWidth = 0;
            this.txtTEN_KHOBAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_KHOBAC.FormName = "";
            this.txtTEN_KHOBAC.isUpper = false;
            this.txtTEN_KHOBAC.keyName = "F3";
            this.txtTEN_KHOBAC.keyNameOpenForm = "F10";
            this.txtTEN_KHOBAC.keyPressActive = true;
            this.txtTEN_KHOBAC.Location = new System.Drawing.Point(352, 110);
            this.txtTEN_KHOBAC.MaxLength = 200;
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.NewFont = null;
            this.txtTEN_KHOBAC.NewSize = 0F;
            this.txtTEN_KHOBAC.onlyInputNumber = false;
            this.txtTEN_KHOBAC.Size = new System.Drawing.Size(187, 20);
            this.txtTEN_KHOBAC.strToolTip = null;
            this.txtTEN_KHOBAC.TabIndex = 10;
            // 
            // lblKemtheo
            // 
            this.lblKemtheo.app1 = null;
            this.lblKemtheo.AutoSize = true;
            this.lblKemtheo.currHeight = 0;
            this.lblKemtheo.currWidth = 0;
            this.lblKemtheo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemtheo.Location = new System.Drawing.Point(291, 113);
            this.lblKemtheo.Name = "lblKemtheo";
            this.lblKemtheo.NewFont = null;
            this.lblKemtheo.NewSize = 0F;
            this.lblKemtheo.Size = new System.Drawing.Size(55, 13);
            this.lblKemtheo.TabIndex = 21;
            this.lblKemtheo.Text = "Tại KBNN";
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(9, 41);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(111, 13);
            this.ifS2008_Label7.TabIndex = 15;
            this.ifS2008_Label7.Text = "Mã đơn vị có QHVNS";
            // 
            // lblChungtugoc
            // 
            this.lblChungtugoc.app1 = null;
            this.lblChungtugoc.AutoSize = true;
            this.lblChungtugoc.currHeight = 0;
            this.lblChungtugoc.currWidth = 0;
            this.lblChungtugoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChungtugoc.Location = new System.Drawing.Point(285, 41);
            this.lblChungtugoc.Name = "lblChungtugoc";
            this.lblChungtugoc.NewFont = null;
            this.lblChungtugoc.NewSize = 0F;
            this.lblChungtugoc.Size = new System.Drawing.Size(61, 13);
            this.lblChungtugoc.TabIndex = 16;
            this.lblChungtugoc.Text = "Mã ĐB HC ";
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(9, 65);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(88, 13);
            this.ifS2008_Label6.TabIndex = 17;
            this.ifS2008_Label6.Text = "Mã CTMT, dự án";
            // 
            // grbDonvi_nhantien
            // 
            this.grbDonvi_nhantien.Controls.Add(this.txtMAKHOBAC);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label16);
            this.grbDonvi_nhantien.Controls.Add(this.dtNGAYKY);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label10);
            this.grbDonvi_nhantien.Controls.Add(this.txtCHUNGTUGOC);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label8);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label12);
            this.grbDonvi_nhantien.Controls.Add(this.txtTongTien);
            this.grbDonvi_nhantien.Controls.Add(this.lblCustomer);
            this.grbDonvi_nhantien.Controls.Add(this.txtMASO_DV_SDNS);
            this.grbDonvi_nhantien.Controls.Add(this.txtMA_DIABAN_HC);
            this.grbDonvi_nhantien.Controls.Add(this.lblAddress);
            this.grbDonvi_nhantien.Controls.Add(this.txtMA_CTMT);
            this.grbDonvi_nhantien.Controls.Add(this.txtSO_TAIKHOAN);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_CTMT);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_KHOBAC);
            this.grbDonvi_nhantien.Controls.Add(this.lblKemtheo);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label7);
            this.grbDonvi_nhantien.Controls.Add(this.lblChungtugoc);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label6);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label5);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_DONVI);
            this.grbDonvi_nhantien.Location = new System.Drawing.Point(3, 101);
            this.grbDonvi_nhantien.Name = "grbDonvi_nhantien";
            this.grbDonvi_nhantien.Size = new System.Drawing.Size(549, 242);
            this.grbDonvi_nhantien.TabIndex = 1;
            this.grbDonvi_nhantien.TabStop = false;
            this.grbDonvi_nhantien.Text = "Đơn vị nhận tiền";
            // 
            // txtMAKHOBAC
            // 
            this.txtMAKHOBAC.app1 = null;
            this.txtMAKHOBAC.booAlowSendTabByKeyArrow = true;
            this.txtMAKHOBAC.currHeight = 0;
            this.txtMAKHOBAC.currWidth = 0;
            this.txtMAKHOBAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMAKHOBAC.FormName = "";
            this.txtMAKHOBAC.isUpper = false;
            this.txtMAKHOBAC.keyName = "F3";
            this.txtMAKHOBAC.keyNameOpenForm = "F10";
            this.txtMAKHOBAC.keyPressActive = true;
            this.txtMAKHOBAC.Location = new System.Drawing.Point(126, 86);
            this.txtMAKHOBAC.MaxLength = 10;
            this.txtMAKHOBAC.Name = "txtMAKHOBAC";
            this.txtMAKHOBAC.NewFont = null;
            this.txtMAKHOBAC.NewSize = 0F;
            this.txtMAKHOBAC.onlyInputNumber = false;
            this.txtMAKHOBAC.Size = new System.Drawing.Size(112, 20);
            this.txtMAKHOBAC.strToolTip = null;
            this.txtMAKHOBAC.TabIndex = 8;
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(9, 89);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(65, 13);
            this.ifS2008_Label16.TabIndex = 19;
            this.ifS2008_Label16.Text = "Mã Kho bạc";
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(251, 65);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(95, 13);
            this.ifS2008_Label5.TabIndex = 18;
            this.ifS2008_Label5.Text = "Tên CTMT, dự án ";
            // 
            // txtTEN_DONVI
            // 
            this.txtTEN_DONVI.app1 = null;
            this.txtTEN_DONVI.booAlowSendTabByKeyArrow = true;
            this.txtTEN_DONVI.currHeight = 0;
            this.txtTEN_DONVI.currWidth = 0;
            this.txtTEN_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_DONVI.FormName = "";
            this.txtTEN_DONVI.isUpper = false;
            this.txtTEN_DONVI.keyName = "F3";
            this.txtTEN_DONVI.keyNameOpenForm = "F10";
            this.txtTEN_DONVI.keyPressActive = true;
            this.txtTEN_DONVI.Location = new System.Drawing.Point(126, 14);
            this.txtTEN_DONVI.MaxLength = 200;
            this.txtTEN_DONVI.Name = "txtTEN_DONVI";
            this.txtTEN_DONVI.NewFont = null;
            this.txtTEN_DONVI.NewSize = 0F;
            this.txtTEN_DONVI.onlyInputNumber = false;
            this.txtTEN_DONVI.ReadOnly = true;
            this.txtTEN_DONVI.Size = new System.Drawing.Size(413, 20);
            this.txtTEN_DONVI.strToolTip = null;
            this.txtTEN_DONVI.TabIndex = 3;
            this.txtTEN_DONVI.Text = "lay trong bang don vi";
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label18);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label17);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_QuanHuyen);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TinhThanhPho);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TrungUong);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(15, 4);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(537, 91);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "Ngân Sách ";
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
            this.txtMA_TCNKP.Location = new System.Drawing.Point(305, 40);
            this.txtMA_TCNKP.MaxLength = 10;
            this.txtMA_TCNKP.Name = "txtMA_TCNKP";
            this.txtMA_TCNKP.NewFont = null;
            this.txtMA_TCNKP.NewSize = 0F;
            this.txtMA_TCNKP.onlyInputNumber = false;
            this.txtMA_TCNKP.Size = new System.Drawing.Size(122, 20);
            this.txtMA_TCNKP.strToolTip = null;
            this.txtMA_TCNKP.TabIndex = 4;
            // 
            // ifS2008_Label18
            // 
            this.ifS2008_Label18.app1 = null;
            this.ifS2008_Label18.AutoSize = true;
            this.ifS2008_Label18.currHeight = 0;
            this.ifS2008_Label18.currWidth = 0;
            this.ifS2008_Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label18.Location = new System.Drawing.Point(174, 46);
            this.ifS2008_Label18.Name = "ifS2008_Label18";
            this.ifS2008_Label18.NewFont = null;
            this.ifS2008_Label18.NewSize = 0F;
            this.ifS2008_Label18.Size = new System.Drawing.Size(118, 13);
            this.ifS2008_Label18.TabIndex = 32;
            this.ifS2008_Label18.Text = "Mã tính chất nguồn KP";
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
            this.txtTEN_TCNKP.Location = new System.Drawing.Point(305, 63);
            this.txtTEN_TCNKP.MaxLength = 200;
            this.txtTEN_TCNKP.Name = "txtTEN_TCNKP";
            this.txtTEN_TCNKP.NewFont = null;
            this.txtTEN_TCNKP.NewSize = 0F;
            this.txtTEN_TCNKP.onlyInputNumber = false;
            this.txtTEN_TCNKP.Size = new System.Drawing.Size(225, 20);
            this.txtTEN_TCNKP.strToolTip = null;
            this.txtTEN_TCNKP.TabIndex = 5;
            // 
            // ifS2008_Label17
            // 
            this.ifS2008_Label17.app1 = null;
            this.ifS2008_Label17.AutoSize = true;
            this.ifS2008_Label17.currHeight = 0;
            this.ifS2008_Label17.currWidth = 0;
            this.ifS2008_Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label17.Location = new System.Drawing.Point(174, 66);
            this.ifS2008_Label17.Name = "ifS2008_Label17";
            this.ifS2008_Label17.NewFont = null;
            this.ifS2008_Label17.NewSize = 0F;
            this.ifS2008_Label17.Size = new System.Drawing.Size(122, 13);
            this.ifS2008_Label17.TabIndex = 29;
            this.ifS2008_Label17.Text = "Tên tính chất nguồn KP";
            // 
            // rdoNGANSACH_QuanHuyen
            // 
            this.rdoNGANSACH_QuanHuyen.AutoSize = true;
            this.rdoNGANSACH_QuanHuyen.keyPressActive = true;
            this.rdoNGANSACH_QuanHuyen.Location = new System.Drawing.Point(9, 65);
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
            this.rdoNGANSACH_TinhThanhPho.Location = new System.Drawing.Point(9, 42);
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
            this.rdoNGANSACH_TrungUong.Location = new System.Drawing.Point(9, 19);
            this.rdoNGANSACH_TrungUong.Name = "rdoNGANSACH_TrungUong";
            this.rdoNGANSACH_TrungUong.Size = new System.Drawing.Size(80, 17);
            this.rdoNGANSACH_TrungUong.TabIndex = 1;
            this.rdoNGANSACH_TrungUong.TabStop = true;
            this.rdoNGANSACH_TrungUong.Text = "Trung ương";
            this.rdoNGANSACH_TrungUong.UseVisualStyleBackColor = true;
            // 
            // UCGiayNopTraKPBangTM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Controls.Add(this.grbDonvi_nhantien);
            this.Name = "UCGiayNopTraKPBangTM";
            this.Size = new System.Drawing.Size(558, 356);
            this.grbDonvi_nhantien.ResumeLayout(false);
            this.grbDonvi_nhantien.PerformLayout();
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
