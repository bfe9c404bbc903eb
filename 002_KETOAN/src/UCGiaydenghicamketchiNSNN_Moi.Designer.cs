namespace KETOAN
{
    partial class UCGiaydenghicamketchiNSNN_Moi
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC_K;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN_K;
        private IFS2008_Controls.IFS2008_Label lblKemtheo;
        private IFS2008_Controls.IFS2008_Label lblChungtugoc;
        private IFS2008_Controls.IFS2008_Label lblAddress;
        private IFS2008_Controls.IFS2008_GroupBox grbDonvi_nhantien;
        private IFS2008_Controls.IFS2008_GroupBox grbNguoilinhtien;
        public IFS2008_Controls.IFS2008_TextBox txtSO_HD_KHUNG_CKC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI_K;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_QuanHuyen;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TinhThanhPho;
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TrungUong;
        public IFS2008_Controls.IFS2008_TextBox txtSO_HOPDONG_GIAY;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label12;
        public IFS2008_Controls.IFS2008_TextBox txMA_DTPN_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        public IFS2008_Controls.IFS2008_TextBox txtMA_TCNKP;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label21;
        public IFS2008_Controls.IFS2008_TextBox txtMA_KHOBAC_K;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox3;
        public IFS2008_Controls.IFS2008_TextBox txtMA_KHOBAC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label16;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label23;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label25;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_TCNKP;
        public IFS2008_Controls.IFS2008_Label lblCustomer;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label lbSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label17;
        public IFS2008_Controls.IFS2008_TextBox txtNAM_NS;
        private IFS2008_Controls.IFS2008_Label LlbTongTien;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY_HD;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        public IFS2008_Controls.IFS2008_TextBoxNumber txtSOTIENCKCNT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        public IFS2008_Controls.IFS2008_TextBoxNumber txtGiaTriHD;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;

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
            this.grbNguoilinhtien = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label23 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label21 = new IFS2008_Controls.IFS2008_Label();
            this.rdoNGANSACH_QuanHuyen = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TinhThanhPho = new IFS2008_Controls.IFS2008_RadioButton();
            this.txtMA_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.rdoNGANSACH_TrungUong = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_Label25 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.txtMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.grbDonvi_nhantien = new IFS2008_Controls.IFS2008_GroupBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtSOTIENCKCNT = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtGiaTriHD = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYKY_HD = new IFS2008_Controls.IFS2008_DateTextBox( this.components);
            this.ifS2008_GroupBox3 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_DIABAN_HC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.lblChungtugoc = new IFS2008_Controls.IFS2008_Label();
            this.txMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_TAIKHOAN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.lblAddress = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_HOPDONG_GIAY = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI_K = new IFS2008_Controls.IFS2008_TextBox();
            this.lblCustomer = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_HD_KHUNG_CKC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.lblKemtheo = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_CTU_CUOI = new IFS2008_Controls.IFS2008_TextBox();
            this.lbSO_CTU_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label17 = new IFS2008_Controls.IFS2008_Label();
            this.txtNAM_NS = new IFS2008_Controls.IFS2008_TextBox();
            this.LlbTongTien = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.grbNguoilinhtien.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.grbDonvi_nhantien.SuspendLayout();
            this.ifS2008_GroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbNguoilinhtien
            // 
            this.grbNguoilinhtien.Controls.Add(this.txtMA_KHOBAC);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label16);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_GroupBox1);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label1);
            this.grbNguoilinhtien.Controls.Add(this.txtMASO_DV_SDNS);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label2);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label10);
            this.grbNguoilinhtien.Controls.Add(this.txtTEN_KHOBAC);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label3);
            this.grbNguoilinhtien.Controls.Add(this.txtSO_TAIKHOAN);
            this.grbNguoilinhtien.Controls.Add(this.txtTEN_DONVI);
            this.grbNguoilinhtien.Location = new System.Drawing.Point(3, 17);
            this.grbNguoilinhtien.Name = "grbNguoilinhtien";
            this.grbNguoilinhtien.Size = new System.Drawing.Size(545, 116);
            this.grbNguoilinhtien.TabIndex = 1;
            this.grbNguoilinhtien.TabStop = false;
            this.grbNguoilinhtien.Text = "Đơn vị  đề nghị cam kết";
            // 
            // txtMA_KHOBAC
            // 
            this.txtMA_KHOBAC.app1 = null;
            this.txtMA_KHOBAC.booAlowSendTabByKeyArrow = true;
            this.txtMA_KHOBAC.currHeight = 0;
            this.txtMA_KHOBAC.currWidth = 0;
            this.txtMA_KHOBAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_KHOBAC.FormName = "";
            this.txtMA_KHOBAC.isUpper = false;
            this.txtMA_KHOBAC.keyName = "F3";
            this.txtMA_KHOBAC.keyNameOpenForm = "F10";
            this.txtMA_KHOBAC.keyPressActive = true;
            this.txtMA_KHOBAC.Location = new System.Drawing.Point(133, 57);
            this.txtMA_KHOBAC.MaxLength = 50;
            this.txtMA_KHOBAC.Name = "txtMA_KHOBAC";
            this.txtMA_KHOBAC.NewFont = null;
            this.txtMA_KHOBAC.NewSize = 0F;
            this.txtMA_KHOBAC.onlyInputNumber = false;
            this.txtMA_KHOBAC.RegExNot = "";
            this.txtMA_KHOBAC.Size = new System.Drawing.Size(114, 20);
            this.txtMA_KHOBAC.strToolTip = null;
            this.txtMA_KHOBAC.TabIndex = 2;
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(11, 62);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(69, 13);
            this.ifS2008_Label16.TabIndex = 10;
            this.ifS2008_Label16.Text = "Mã tài khoản";
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label23);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label21);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_QuanHuyen);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TinhThanhPho);
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_KHOBAC_K);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TrungUong);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label25);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(393, 39);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(98, 23);
            this.ifS2008_GroupBox1.TabIndex = 16;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "Ngân Sách ";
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
            this.txtMA_TCNKP.Location = new System.Drawing.Point(256, 24);
            this.txtMA_TCNKP.MaxLength = 10;
            this.txtMA_TCNKP.Name = "txtMA_TCNKP";
            this.txtMA_TCNKP.NewFont = null;
            this.txtMA_TCNKP.NewSize = 0F;
            this.txtMA_TCNKP.onlyInputNumber = false;
            this.txtMA_TCNKP.RegExNot = "";
            this.txtMA_TCNKP.Size = new System.Drawing.Size(87, 20);
            this.txtMA_TCNKP.strToolTip = null;
            this.txtMA_TCNKP.TabIndex = 24;
            // 
            // ifS2008_Label23
            // 
            this.ifS2008_Label23.app1 = null;
            this.ifS2008_Label23.AutoSize = true;
            this.ifS2008_Label23.currHeight = 0;
            this.ifS2008_Label23.currWidth = 0;
            this.ifS2008_Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label23.Location = new System.Drawing.Point(134, 27);
            this.ifS2008_Label23.Name = "ifS2008_Label23";
            this.ifS2008_Label23.NewFont = null;
            this.ifS2008_Label23.NewSize = 0F;
            this.ifS2008_Label23.Size = new System.Drawing.Size(118, 13);
            this.ifS2008_Label23.TabIndex = 43;
            this.ifS2008_Label23.Text = "Mã tính chất nguồn KP";
            // 
            // ifS2008_Label21
            // 
            this.ifS2008_Label21.app1 = null;
            this.ifS2008_Label21.AutoSize = true;
            this.ifS2008_Label21.currHeight = 0;
            this.ifS2008_Label21.currWidth = 0;
            this.ifS2008_Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label21.Location = new System.Drawing.Point(89, 91);
            this.ifS2008_Label21.Name = "ifS2008_Label21";
            this.ifS2008_Label21.NewFont = null;
            this.ifS2008_Label21.NewSize = 0F;
            this.ifS2008_Label21.Size = new System.Drawing.Size(69, 13);
            this.ifS2008_Label21.TabIndex = 14;
            this.ifS2008_Label21.Text = "Mã tài khoản";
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
            // txtMA_KHOBAC_K
            // 
            this.txtMA_KHOBAC_K.app1 = null;
            this.txtMA_KHOBAC_K.booAlowSendTabByKeyArrow = true;
            this.txtMA_KHOBAC_K.currHeight = 0;
            this.txtMA_KHOBAC_K.currWidth = 0;
            this.txtMA_KHOBAC_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_KHOBAC_K.FormName = "";
            this.txtMA_KHOBAC_K.isUpper = false;
            this.txtMA_KHOBAC_K.keyName = "F3";
            this.txtMA_KHOBAC_K.keyNameOpenForm = "F10";
            this.txtMA_KHOBAC_K.keyPressActive = true;
            this.txtMA_KHOBAC_K.Location = new System.Drawing.Point(209, 87);
            this.txtMA_KHOBAC_K.MaxLength = 50;
            this.txtMA_KHOBAC_K.Name = "txtMA_KHOBAC_K";
            this.txtMA_KHOBAC_K.NewFont = null;
            this.txtMA_KHOBAC_K.NewSize = 0F;
            this.txtMA_KHOBAC_K.onlyInputNumber = false;
            this.txtMA_KHOBAC_K.RegExNot = "";
            this.txtMA_KHOBAC_K.Size = new System.Drawing.Size(93, 20);
            this.txtMA_KHOBAC_K.strToolTip = null;
            this.txtMA_KHOBAC_K.TabIndex = 17;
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
            this.txtTEN_TCNKP.Location = new System.Drawing.Point(257, 48);
            this.txtTEN_TCNKP.MaxLength = 100;
            this.txtTEN_TCNKP.Name = "txtTEN_TCNKP";
            this.txtTEN_TCNKP.NewFont = null;
            this.txtTEN_TCNKP.NewSize = 0F;
            this.txtTEN_TCNKP.onlyInputNumber = false;
            this.txtTEN_TCNKP.ReadOnly = true;
            this.txtTEN_TCNKP.RegExNot = "";
            this.txtTEN_TCNKP.Size = new System.Drawing.Size(403, 20);
            this.txtTEN_TCNKP.strToolTip = null;
            this.txtTEN_TCNKP.TabIndex = 25;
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
            // ifS2008_Label25
            // 
            this.ifS2008_Label25.app1 = null;
            this.ifS2008_Label25.AutoSize = true;
            this.ifS2008_Label25.currHeight = 0;
            this.ifS2008_Label25.currWidth = 0;
            this.ifS2008_Label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label25.Location = new System.Drawing.Point(134, 51);
            this.ifS2008_Label25.Name = "ifS2008_Label25";
            this.ifS2008_Label25.NewFont = null;
            this.ifS2008_Label25.NewSize = 0F;
            this.ifS2008_Label25.Size = new System.Drawing.Size(122, 13);
            this.ifS2008_Label25.TabIndex = 42;
            this.ifS2008_Label25.Text = "Tên tính chất nguồn KP";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(11, 13);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(41, 13);
            this.ifS2008_Label1.TabIndex = 8;
            this.ifS2008_Label1.Text = "Đơn vị ";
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
            this.txtMASO_DV_SDNS.Location = new System.Drawing.Point(133, 35);
            this.txtMASO_DV_SDNS.MaxLength = 10;
            this.txtMASO_DV_SDNS.Name = "txtMASO_DV_SDNS";
            this.txtMASO_DV_SDNS.NewFont = null;
            this.txtMASO_DV_SDNS.NewSize = 0F;
            this.txtMASO_DV_SDNS.onlyInputNumber = false;
            this.txtMASO_DV_SDNS.ReadOnly = true;
            this.txtMASO_DV_SDNS.RegExNot = "";
            this.txtMASO_DV_SDNS.Size = new System.Drawing.Size(113, 20);
            this.txtMASO_DV_SDNS.strToolTip = null;
            this.txtMASO_DV_SDNS.TabIndex = 1;
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(11, 83);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label2.TabIndex = 11;
            this.ifS2008_Label2.Text = "Tài khoản";
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(248, 84);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label10.TabIndex = 14;
            this.ifS2008_Label10.Text = "Tại KBNN";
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
            this.txtTEN_KHOBAC.Location = new System.Drawing.Point(320, 81);
            this.txtTEN_KHOBAC.MaxLength = 200;
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.NewFont = null;
            this.txtTEN_KHOBAC.NewSize = 0F;
            this.txtTEN_KHOBAC.onlyInputNumber = false;
            this.txtTEN_KHOBAC.RegExNot = "";
            this.txtTEN_KHOBAC.Size = new System.Drawing.Size(217, 20);
            this.txtTEN_KHOBAC.strToolTip = null;
            this.txtTEN_KHOBAC.TabIndex = 4;
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(11, 39);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(74, 13);
            this.ifS2008_Label3.TabIndex = 9;
            this.ifS2008_Label3.Text = " Mã ĐVQHNS";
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
            this.txtSO_TAIKHOAN.Location = new System.Drawing.Point(133, 80);
            this.txtSO_TAIKHOAN.MaxLength = 25;
            this.txtSO_TAIKHOAN.Name = "txtSO_TAIKHOAN";
            this.txtSO_TAIKHOAN.NewFont = null;
            this.txtSO_TAIKHOAN.NewSize = 0F;
            this.txtSO_TAIKHOAN.onlyInputNumber = false;
            this.txtSO_TAIKHOAN.RegExNot = "";
            this.txtSO_TAIKHOAN.Size = new System.Drawing.Size(113, 20);
            this.txtSO_TAIKHOAN.strToolTip = null;
            this.txtSO_TAIKHOAN.TabIndex = 3;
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
            this.txtTEN_DONVI.Location = new System.Drawing.Point(133, 13);
            this.txtTEN_DONVI.MaxLength = 200;
            this.txtTEN_DONVI.Name = "txtTEN_DONVI";
            this.txtTEN_DONVI.NewFont = null;
            this.txtTEN_DONVI.NewSize = 0F;
            this.txtTEN_DONVI.onlyInputNumber = false;
            this.txtTEN_DONVI.ReadOnly = true;
            this.txtTEN_DONVI.RegExNot = "";
            this.txtTEN_DONVI.Size = new System.Drawing.Size(404, 20);
            this.txtTEN_DONVI.strToolTip = null;
            this.txtTEN_DONVI.TabIndex = 0;
            // 
            // grbDonvi_nhantien
            // 
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label8);
            this.grbDonvi_nhantien.Controls.Add(this.txtSOTIENCKCNT);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label5);
            this.grbDonvi_nhantien.Controls.Add(this.txtGiaTriHD);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label4);
            this.grbDonvi_nhantien.Controls.Add(this.dtNGAYKY_HD);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_GroupBox3);
            this.grbDonvi_nhantien.Controls.Add(this.txMA_DTPN_K);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label6);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label12);
            this.grbDonvi_nhantien.Controls.Add(this.txtSO_TAIKHOAN_K);
            this.grbDonvi_nhantien.Controls.Add(this.lblAddress);
            this.grbDonvi_nhantien.Controls.Add(this.txtSO_HOPDONG_GIAY);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_DONVI_K);
            this.grbDonvi_nhantien.Controls.Add(this.lblCustomer);
            this.grbDonvi_nhantien.Controls.Add(this.txtSO_HD_KHUNG_CKC);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_KHOBAC_K);
            this.grbDonvi_nhantien.Controls.Add(this.lblKemtheo);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label7);
            this.grbDonvi_nhantien.Location = new System.Drawing.Point(3, 134);
            this.grbDonvi_nhantien.Name = "grbDonvi_nhantien";
            this.grbDonvi_nhantien.Size = new System.Drawing.Size(545, 184);
            this.grbDonvi_nhantien.TabIndex = 2;
            this.grbDonvi_nhantien.TabStop = false;
            this.grbDonvi_nhantien.Text = "Thông tin chung về cam kết";
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(251, 159);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(151, 13);
            this.ifS2008_Label8.TabIndex = 37;
            this.ifS2008_Label8.Text = "Số tiền đã CKC các năm trước";
            // 
            // txtSOTIENCKCNT
            // 
            this.txtSOTIENCKCNT._AllowCelling = false;
            this.txtSOTIENCKCNT._DecimalSeperate = '.';
            this.txtSOTIENCKCNT._GroupSeperate = ' ';
            this.txtSOTIENCKCNT._MaxLength = IFS2008_Controls.OverDecimal.Seventeen;
            this.txtSOTIENCKCNT._NumOfAfterDigitDecimal =  IFS2008_Controls.ApterDecimal.Zero;
            this.txtSOTIENCKCNT._NumOfGroup =  IFS2008_Controls.NumofGroup.ThreeGroup;
            this.txtSOTIENCKCNT._SetPathFileConfig = "confnb.resx";
            this.txtSOTIENCKCNT.AllowSoAm = false;
            this.txtSOTIENCKCNT.app1 = null;
            this.txtSOTIENCKCNT.booAlowSendTabByKeyArrow = true;
            this.txtSOTIENCKCNT.Calculated = false;
            this.txtSOTIENCKCNT.currHeight = 0;
            this.txtSOTIENCKCNT.currWidth = 0;
            this.txtSOTIENCKCNT.DecimalDigits = 0;
            this.txtSOTIENCKCNT.DecimalSeparator = ".";
            this.txtSOTIENCKCNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSOTIENCKCNT.FormName = "";
            this.txtSOTIENCKCNT.GroupSeparator = " ";
            this.txtSOTIENCKCNT.IsShow_Message = false;
            this.txtSOTIENCKCNT.isUpper = false;
            this.txtSOTIENCKCNT.keyName = "F3";
            this.txtSOTIENCKCNT.keyNameOpenForm = "F9";
            this.txtSOTIENCKCNT.keyPressActive = true;
            this.txtSOTIENCKCNT.Location = new System.Drawing.Point(423, 154);
            this.txtSOTIENCKCNT.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtSOTIENCKCNT.MaxLengthInteger = 17;
            this.txtSOTIENCKCNT.Name = "txtSOTIENCKCNT";
            this.txtSOTIENCKCNT.NewFont = null;
            this.txtSOTIENCKCNT.NewSize = 0;
            this.txtSOTIENCKCNT.onlyInputNumber = false;
            this.txtSOTIENCKCNT.RegExNot = "";
            this.txtSOTIENCKCNT.Required = false;
            this.txtSOTIENCKCNT.Size = new System.Drawing.Size(111, 20);
            this.txtSOTIENCKCNT.strToolTip = null;
            this.txtSOTIENCKCNT.TabIndex = 6;
            this.txtSOTIENCKCNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSOTIENCKCNT.TypeTextBoxNumBer =  IFS2008_Controls.TypeTextBox.LongTyte;
            this.txtSOTIENCKCNT.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(8, 161);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(105, 13);
            this.ifS2008_Label5.TabIndex = 35;
            this.ifS2008_Label5.Text = "Giá trị hợp đồng giấy";
            // 
            // txtGiaTriHD
            // 
            this.txtGiaTriHD._AllowCelling = false;
            this.txtGiaTriHD._DecimalSeperate = '.';
            this.txtGiaTriHD._GroupSeperate = ' ';
            this.txtGiaTriHD._MaxLength = IFS2008_Controls.OverDecimal.Seventeen;
            this.txtGiaTriHD._NumOfAfterDigitDecimal =  IFS2008_Controls.ApterDecimal.Zero;
            this.txtGiaTriHD._NumOfGroup =  IFS2008_Controls.NumofGroup.ThreeGroup;
            this.txtGiaTriHD._SetPathFileConfig = "confnb.resx";
            this.txtGiaTriHD.AllowSoAm = false;
            this.txtGiaTriHD.app1 = null;
            this.txtGiaTriHD.booAlowSendTabByKeyArrow = true;
            this.txtGiaTriHD.Calculated = false;
            this.txtGiaTriHD.currHeight = 0;
            this.txtGiaTriHD.currWidth = 0;
            this.txtGiaTriHD.DecimalDigits = 0;
            this.txtGiaTriHD.DecimalSeparator = ".";
            this.txtGiaTriHD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGiaTriHD.FormName = "";
            this.txtGiaTriHD.GroupSeparator = " ";
            this.txtGiaTriHD.IsShow_Message = false;
            this.txtGiaTriHD.isUpper = false;
            this.txtGiaTriHD.keyName = "F3";
            this.txtGiaTriHD.keyNameOpenForm = "F9";
            this.txtGiaTriHD.keyPressActive = true;
            this.txtGiaTriHD.Location = new System.Drawing.Point(134, 156);
            this.txtGiaTriHD.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtGiaTriHD.MaxLengthInteger = 17;
            this.txtGiaTriHD.Name = "txtGiaTriHD";
            this.txtGiaTriHD.NewFont = null;
            this.txtGiaTriHD.NewSize = 0;
            this.txtGiaTriHD.onlyInputNumber = false;
            this.txtGiaTriHD.RegExNot = "";
            this.txtGiaTriHD.Required = false;
            this.txtGiaTriHD.Size = new System.Drawing.Size(111, 20);
            this.txtGiaTriHD.strToolTip = null;
            this.txtGiaTriHD.TabIndex = 5;
            this.txtGiaTriHD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGiaTriHD.TypeTextBoxNumBer =  IFS2008_Controls.TypeTextBox.LongTyte;
            this.txtGiaTriHD.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(11, 110);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(95, 13);
            this.ifS2008_Label4.TabIndex = 33;
            this.ifS2008_Label4.Text = "Ngày ký hợp đồng";
            // 
            // dtNGAYKY_HD
            // 
            this.dtNGAYKY_HD.AllowNoValidate = true;
            this.dtNGAYKY_HD.AllowNull = true;
            this.dtNGAYKY_HD.Date_DatabaseType = new System.DateTime(2016, 4, 13, 14, 41, 55, 674);
            this.dtNGAYKY_HD.displayDateDefault = true;
            this.dtNGAYKY_HD.isValidate = true;
            this.dtNGAYKY_HD.keyPressActive = true;
            this.dtNGAYKY_HD.Language = "vi";
            this.dtNGAYKY_HD.Location = new System.Drawing.Point(134, 107);
            this.dtNGAYKY_HD.Mask = "00/00/0000";
            this.dtNGAYKY_HD.Name = "dtNGAYKY_HD";
            this.dtNGAYKY_HD.setCheckYearNow = false;
            this.dtNGAYKY_HD.setCheckYearNowEqual = false;
            this.dtNGAYKY_HD.Size = new System.Drawing.Size(113, 20);
            this.dtNGAYKY_HD.TabIndex = 3;
            this.dtNGAYKY_HD.Text_DateDatabaseType = "13/04/2016";
            this.dtNGAYKY_HD.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY_HD.Year = 0;
            // 
            // ifS2008_GroupBox3
            // 
            this.ifS2008_GroupBox3.Controls.Add(this.txtMA_DIABAN_HC_K);
            this.ifS2008_GroupBox3.Controls.Add(this.lblChungtugoc);
            this.ifS2008_GroupBox3.Location = new System.Drawing.Point(263, 17);
            this.ifS2008_GroupBox3.Name = "ifS2008_GroupBox3";
            this.ifS2008_GroupBox3.Size = new System.Drawing.Size(259, 11);
            this.ifS2008_GroupBox3.TabIndex = 31;
            this.ifS2008_GroupBox3.TabStop = false;
            this.ifS2008_GroupBox3.Text = "ifS2008_GroupBox3";
            this.ifS2008_GroupBox3.Visible = false;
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
            this.txtMA_DIABAN_HC_K.Location = new System.Drawing.Point(94, 19);
            this.txtMA_DIABAN_HC_K.MaxLength = 50;
            this.txtMA_DIABAN_HC_K.Name = "txtMA_DIABAN_HC_K";
            this.txtMA_DIABAN_HC_K.NewFont = null;
            this.txtMA_DIABAN_HC_K.NewSize = 0F;
            this.txtMA_DIABAN_HC_K.onlyInputNumber = false;
            this.txtMA_DIABAN_HC_K.RegExNot = "";
            this.txtMA_DIABAN_HC_K.Size = new System.Drawing.Size(37, 20);
            this.txtMA_DIABAN_HC_K.strToolTip = null;
            this.txtMA_DIABAN_HC_K.TabIndex = 26;
            // 
            // lblChungtugoc
            // 
            this.lblChungtugoc.app1 = null;
            this.lblChungtugoc.AutoSize = true;
            this.lblChungtugoc.currHeight = 0;
            this.lblChungtugoc.currWidth = 0;
            this.lblChungtugoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChungtugoc.Location = new System.Drawing.Point(4, 22);
            this.lblChungtugoc.Name = "lblChungtugoc";
            this.lblChungtugoc.NewFont = null;
            this.lblChungtugoc.NewSize = 0F;
            this.lblChungtugoc.Size = new System.Drawing.Size(61, 13);
            this.lblChungtugoc.TabIndex = 2;
            this.lblChungtugoc.Text = "Mã ĐB HC ";
            // 
            // txMA_DTPN_K
            // 
            this.txMA_DTPN_K.app1 = null;
            this.txMA_DTPN_K.booAlowSendTabByKeyArrow = true;
            this.txMA_DTPN_K.currHeight = 0;
            this.txMA_DTPN_K.currWidth = 0;
            this.txMA_DTPN_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txMA_DTPN_K.FormName = "";
            this.txMA_DTPN_K.isUpper = false;
            this.txMA_DTPN_K.keyName = "F3";
            this.txMA_DTPN_K.keyNameOpenForm = "F10";
            this.txMA_DTPN_K.keyPressActive = true;
            this.txMA_DTPN_K.Location = new System.Drawing.Point(133, 11);
            this.txMA_DTPN_K.MaxLength = 10;
            this.txMA_DTPN_K.Name = "txMA_DTPN_K";
            this.txMA_DTPN_K.NewFont = null;
            this.txMA_DTPN_K.NewSize = 0F;
            this.txMA_DTPN_K.onlyInputNumber = false;
            this.txMA_DTPN_K.RegExNot = "";
            this.txMA_DTPN_K.Size = new System.Drawing.Size(112, 20);
            this.txMA_DTPN_K.strToolTip = null;
            this.txMA_DTPN_K.TabIndex = 0;
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(11, 16);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label6.TabIndex = 15;
            this.ifS2008_Label6.Text = "Mã  nhà cung cấp";
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.app1 = null;
            this.ifS2008_Label12.AutoSize = true;
            this.ifS2008_Label12.currHeight = 0;
            this.ifS2008_Label12.currWidth = 0;
            this.ifS2008_Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label12.Location = new System.Drawing.Point(11, 84);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.NewFont = null;
            this.ifS2008_Label12.NewSize = 0F;
            this.ifS2008_Label12.Size = new System.Drawing.Size(91, 13);
            this.ifS2008_Label12.TabIndex = 17;
            this.ifS2008_Label12.Text = "Số hợp đồng giấy";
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
            this.txtSO_TAIKHOAN_K.Location = new System.Drawing.Point(133, 59);
            this.txtSO_TAIKHOAN_K.MaxLength = 22;
            this.txtSO_TAIKHOAN_K.Name = "txtSO_TAIKHOAN_K";
            this.txtSO_TAIKHOAN_K.NewFont = null;
            this.txtSO_TAIKHOAN_K.NewSize = 0F;
            this.txtSO_TAIKHOAN_K.onlyInputNumber = false;
            this.txtSO_TAIKHOAN_K.RegExNot = "";
            this.txtSO_TAIKHOAN_K.Size = new System.Drawing.Size(112, 20);
            this.txtSO_TAIKHOAN_K.strToolTip = null;
            this.txtSO_TAIKHOAN_K.TabIndex = 6;
            // 
            // lblAddress
            // 
            this.lblAddress.app1 = null;
            this.lblAddress.AutoSize = true;
            this.lblAddress.currHeight = 0;
            this.lblAddress.currWidth = 0;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(9, 59);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.NewFont = null;
            this.lblAddress.NewSize = 0F;
            this.lblAddress.Size = new System.Drawing.Size(90, 13);
            this.lblAddress.TabIndex = 21;
            this.lblAddress.Text = "TK nhà cung cấp";
            // 
            // txtSO_HOPDONG_GIAY
            // 
            this.txtSO_HOPDONG_GIAY.app1 = null;
            this.txtSO_HOPDONG_GIAY.booAlowSendTabByKeyArrow = true;
            this.txtSO_HOPDONG_GIAY.currHeight = 0;
            this.txtSO_HOPDONG_GIAY.currWidth = 0;
            this.txtSO_HOPDONG_GIAY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_HOPDONG_GIAY.FormName = "";
            this.txtSO_HOPDONG_GIAY.isUpper = false;
            this.txtSO_HOPDONG_GIAY.keyName = "F3";
            this.txtSO_HOPDONG_GIAY.keyNameOpenForm = "F10";
            this.txtSO_HOPDONG_GIAY.keyPressActive = true;
            this.txtSO_HOPDONG_GIAY.Location = new System.Drawing.Point(133, 82);
            this.txtSO_HOPDONG_GIAY.MaxLength = 100;
            this.txtSO_HOPDONG_GIAY.Name = "txtSO_HOPDONG_GIAY";
            this.txtSO_HOPDONG_GIAY.NewFont = null;
            this.txtSO_HOPDONG_GIAY.NewSize = 0F;
            this.txtSO_HOPDONG_GIAY.onlyInputNumber = false;
            this.txtSO_HOPDONG_GIAY.RegExNot = "";
            this.txtSO_HOPDONG_GIAY.Size = new System.Drawing.Size(114, 20);
            this.txtSO_HOPDONG_GIAY.strToolTip = null;
            this.txtSO_HOPDONG_GIAY.TabIndex = 2;
            // 
            // txtTEN_DONVI_K
            // 
            this.txtTEN_DONVI_K.app1 = null;
            this.txtTEN_DONVI_K.booAlowSendTabByKeyArrow = true;
            this.txtTEN_DONVI_K.currHeight = 0;
            this.txtTEN_DONVI_K.currWidth = 0;
            this.txtTEN_DONVI_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_DONVI_K.FormName = "";
            this.txtTEN_DONVI_K.isUpper = false;
            this.txtTEN_DONVI_K.keyName = "F3";
            this.txtTEN_DONVI_K.keyNameOpenForm = "F10";
            this.txtTEN_DONVI_K.keyPressActive = true;
            this.txtTEN_DONVI_K.Location = new System.Drawing.Point(133, 34);
            this.txtTEN_DONVI_K.MaxLength = 200;
            this.txtTEN_DONVI_K.Name = "txtTEN_DONVI_K";
            this.txtTEN_DONVI_K.NewFont = null;
            this.txtTEN_DONVI_K.NewSize = 0F;
            this.txtTEN_DONVI_K.onlyInputNumber = false;
            this.txtTEN_DONVI_K.RegExNot = "";
            this.txtTEN_DONVI_K.Size = new System.Drawing.Size(404, 20);
            this.txtTEN_DONVI_K.strToolTip = null;
            this.txtTEN_DONVI_K.TabIndex = 1;
            // 
            // lblCustomer
            // 
            this.lblCustomer.app1 = null;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.currHeight = 0;
            this.lblCustomer.currWidth = 0;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(9, 38);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.NewFont = null;
            this.lblCustomer.NewSize = 0F;
            this.lblCustomer.Size = new System.Drawing.Size(95, 13);
            this.lblCustomer.TabIndex = 16;
            this.lblCustomer.Text = "Tên nhà cung cấp";
            // 
            // txtSO_HD_KHUNG_CKC
            // 
            this.txtSO_HD_KHUNG_CKC.app1 = null;
            this.txtSO_HD_KHUNG_CKC.booAlowSendTabByKeyArrow = true;
            this.txtSO_HD_KHUNG_CKC.currHeight = 0;
            this.txtSO_HD_KHUNG_CKC.currWidth = 0;
            this.txtSO_HD_KHUNG_CKC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_HD_KHUNG_CKC.FormName = "";
            this.txtSO_HD_KHUNG_CKC.isUpper = false;
            this.txtSO_HD_KHUNG_CKC.keyName = "F3";
            this.txtSO_HD_KHUNG_CKC.keyNameOpenForm = "F10";
            this.txtSO_HD_KHUNG_CKC.keyPressActive = true;
            this.txtSO_HD_KHUNG_CKC.Location = new System.Drawing.Point(133, 130);
            this.txtSO_HD_KHUNG_CKC.MaxLength = 10;
            this.txtSO_HD_KHUNG_CKC.Name = "txtSO_HD_KHUNG_CKC";
            this.txtSO_HD_KHUNG_CKC.NewFont = null;
            this.txtSO_HD_KHUNG_CKC.NewSize = 0F;
            this.txtSO_HD_KHUNG_CKC.onlyInputNumber = false;
            this.txtSO_HD_KHUNG_CKC.RegExNot = "";
            this.txtSO_HD_KHUNG_CKC.Size = new System.Drawing.Size(112, 20);
            this.txtSO_HD_KHUNG_CKC.strToolTip = null;
            this.txtSO_HD_KHUNG_CKC.TabIndex = 4;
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
            this.txtTEN_KHOBAC_K.Location = new System.Drawing.Point(321, 60);
            this.txtTEN_KHOBAC_K.MaxLength = 200;
            this.txtTEN_KHOBAC_K.Name = "txtTEN_KHOBAC_K";
            this.txtTEN_KHOBAC_K.NewFont = null;
            this.txtTEN_KHOBAC_K.NewSize = 0F;
            this.txtTEN_KHOBAC_K.onlyInputNumber = false;
            this.txtTEN_KHOBAC_K.RegExNot = "";
            this.txtTEN_KHOBAC_K.Size = new System.Drawing.Size(198, 20);
            this.txtTEN_KHOBAC_K.strToolTip = null;
            this.txtTEN_KHOBAC_K.TabIndex = 7;
            // 
            // lblKemtheo
            // 
            this.lblKemtheo.app1 = null;
            this.lblKemtheo.AutoSize = true;
            this.lblKemtheo.currHeight = 0;
            this.lblKemtheo.currWidth = 0;
            this.lblKemtheo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemtheo.Location = new System.Drawing.Point(245, 61);
            this.lblKemtheo.Name = "lblKemtheo";
            this.lblKemtheo.NewFont = null;
            this.lblKemtheo.NewSize = 0F;
            this.lblKemtheo.Size = new System.Drawing.Size(76, 13);
            this.lblKemtheo.TabIndex = 22;
            this.lblKemtheo.Text = "Tại ngân hàng";
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(7, 132);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(120, 31);
            this.ifS2008_Label7.TabIndex = 18;
            this.ifS2008_Label7.Text = "Số hợp đồng khung đã CKC";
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
            this.txtSO_CTU_CUOI.Location = new System.Drawing.Point(136, 1);
            this.txtSO_CTU_CUOI.MaxLength = 20;
            this.txtSO_CTU_CUOI.Name = "txtSO_CTU_CUOI";
            this.txtSO_CTU_CUOI.NewFont = null;
            this.txtSO_CTU_CUOI.NewSize = 0F;
            this.txtSO_CTU_CUOI.onlyInputNumber = false;
            this.txtSO_CTU_CUOI.RegExNot = "";
            this.txtSO_CTU_CUOI.Size = new System.Drawing.Size(114, 20);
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
            this.lbSO_CTU_CUOI.Location = new System.Drawing.Point(23, 1);
            this.lbSO_CTU_CUOI.Name = "lbSO_CTU_CUOI";
            this.lbSO_CTU_CUOI.NewFont = null;
            this.lbSO_CTU_CUOI.NewSize = 0F;
            this.lbSO_CTU_CUOI.Size = new System.Drawing.Size(65, 13);
            this.lbSO_CTU_CUOI.TabIndex = 33;
            this.lbSO_CTU_CUOI.Text = "Số chứng từ";
            // 
            // ifS2008_Label17
            // 
            this.ifS2008_Label17.app1 = null;
            this.ifS2008_Label17.AutoSize = true;
            this.ifS2008_Label17.currHeight = 0;
            this.ifS2008_Label17.currWidth = 0;
            this.ifS2008_Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label17.Location = new System.Drawing.Point(11, 389);
            this.ifS2008_Label17.Name = "ifS2008_Label17";
            this.ifS2008_Label17.NewFont = null;
            this.ifS2008_Label17.NewSize = 0F;
            this.ifS2008_Label17.Size = new System.Drawing.Size(47, 13);
            this.ifS2008_Label17.TabIndex = 58;
            this.ifS2008_Label17.Text = "Năm NS";
            this.ifS2008_Label17.Visible = false;
            // 
            // txtNAM_NS
            // 
            this.txtNAM_NS.app1 = null;
            this.txtNAM_NS.booAlowSendTabByKeyArrow = true;
            this.txtNAM_NS.currHeight = 0;
            this.txtNAM_NS.currWidth = 0;
            this.txtNAM_NS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNAM_NS.FormName = "";
            this.txtNAM_NS.isUpper = false;
            this.txtNAM_NS.keyName = "F3";
            this.txtNAM_NS.keyNameOpenForm = "F10";
            this.txtNAM_NS.keyPressActive = true;
            this.txtNAM_NS.Location = new System.Drawing.Point(133, 384);
            this.txtNAM_NS.MaxLength = 10;
            this.txtNAM_NS.Name = "txtNAM_NS";
            this.txtNAM_NS.NewFont = null;
            this.txtNAM_NS.NewSize = 0F;
            this.txtNAM_NS.onlyInputNumber = false;
            this.txtNAM_NS.RegExNot = "";
            this.txtNAM_NS.Size = new System.Drawing.Size(112, 20);
            this.txtNAM_NS.strToolTip = null;
            this.txtNAM_NS.TabIndex = 50;
            this.txtNAM_NS.Visible = false;
            // 
            // LlbTongTien
            // 
            this.LlbTongTien.app1 = null;
            this.LlbTongTien.AutoSize = true;
            this.LlbTongTien.currHeight = 0;
            this.LlbTongTien.currWidth = 0;
            this.LlbTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LlbTongTien.Location = new System.Drawing.Point(10, 343);
            this.LlbTongTien.Name = "LlbTongTien";
            this.LlbTongTien.NewFont = null;
            this.LlbTongTien.NewSize = 0F;
            this.LlbTongTien.Size = new System.Drawing.Size(55, 13);
            this.LlbTongTien.TabIndex = 60;
            this.LlbTongTien.Text = "Tổng tiền:";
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
            this.txtTongTien.Location = new System.Drawing.Point(133, 337);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(404, 29);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 59;
            // 
            // UCGiaydenghicamketchiNSNN_Moi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.LlbTongTien);
            this.Controls.Add(this.txtTongTien);
            this.Controls.Add(this.txtNAM_NS);
            this.Controls.Add(this.ifS2008_Label17);
            this.Controls.Add(this.txtSO_CTU_CUOI);
            this.Controls.Add(this.lbSO_CTU_CUOI);
            this.Controls.Add(this.grbNguoilinhtien);
            this.Controls.Add(this.grbDonvi_nhantien);
            this.Name = "UCGiaydenghicamketchiNSNN_Moi";
            this.Size = new System.Drawing.Size(696, 426);
            this.Load += new System.EventHandler(this.UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi_Load);
            this.grbNguoilinhtien.ResumeLayout(false);
            this.grbNguoilinhtien.PerformLayout();
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.grbDonvi_nhantien.ResumeLayout(false);
            this.grbDonvi_nhantien.PerformLayout();
            this.ifS2008_GroupBox3.ResumeLayout(false);
            this.ifS2008_GroupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
