namespace KETOAN {
    public class ucInBX_UyNhiemChi2008 : System.Windows.Forms.UserControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI;
        private IFS2008_Controls.IFS2008_Label lbDiaChiDVtratien;
        public IFS2008_Controls.IFS2008_TextBox txtDIA_CHI_DV;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS;
        private IFS2008_Controls.IFS2008_Label lbmasoDVSDNSTratien;
        public IFS2008_Controls.IFS2008_TextBox txtDIA_CHI_DV_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label13;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label14;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label15;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label16;
        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN_K;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label lbMasoDVSDNSNhantien;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS_K;
        private System.Windows.Forms.GroupBox groupBox2;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN_K;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label19;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label21;
        public IFS2008_Controls.IFS2008_TextBox txtMAKHOBAC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label lbSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label11;
        public IFS2008_Controls.IFS2008_TextBox txtMACAPNSDVT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        public IFS2008_Controls.IFS2008_TextBox txtMACAPNSDVN;
        private IFS2008_Controls.IFS2008_Panel ifS2008_Panel2;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox5;
        public IFS2008_Controls.IFS2008_TextBox txMA_DTPN_KB_KHOBAC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label35;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI_NT_KHOBAC;
        public IFS2008_Controls.IFS2008_Label ifS2008_Label36;
        public IFS2008_Controls.IFS2008_TextBox txMA_DTPN_NT_CQT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label33;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI_NT_CQT;
        public IFS2008_Controls.IFS2008_Label ifS2008_Label34;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CHUONG_NT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label32;
        public IFS2008_Controls.IFS2008_TextBox txtMA_KMCP_NT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label31;
        public IFS2008_Controls.IFS2008_TextBox txtMA_THUE_DVNT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label30;
        public IFS2008_Controls.IFS2008_TextBox txMA_DTPN_NT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label18;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI_NT;
        public IFS2008_Controls.IFS2008_Label ifS2008_Label29;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT_TT;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT_K;
        public ucInBX_UyNhiemChi2008() {
            InitializeComponent();
            txtTongTien.GotFocus += txtTongTien_GotFocus;
        }

        private void txtTongTien_GotFocus(object sender, System.EventArgs e) {
            try {
                txtTongTien.SelectionStart = txtTongTien.Text.Length;
            } catch {
            }
        }

        public bool KiemTraDuLieu() {
            bool kq = true;
            string s = "";
            if (string.IsNullOrEmpty(txtTEN_DONVI.Text.Trim())) {
                s += "Tên đơn vị trả tiền chưa nhập";
                kq = false;
            }
            if (string.IsNullOrEmpty(txtSO_TAIKHOAN.Text.Trim())) {
                s += "\nSố tài khoản chưa nhập";
                kq = false;
            }
            if (string.IsNullOrEmpty(txtTEN_KHOBAC.Text.Trim())) {
                s += "\nTại kho bạc chưa nhập";
                kq = false;
            }
            if (string.IsNullOrEmpty(txtTEN_DONVI_K.Text.Trim())) {
                s += "\nTên đơn vị nhận tiền chưa nhập";
                kq = false;
            }
            if (string.IsNullOrEmpty(txtDIA_CHI_DV_K.Text.Trim())) {
                s += "\nĐịa chỉ chưa nhập";
                kq = false;
            }
            if (string.IsNullOrEmpty(txtTEN_KHOBAC_K.Text.Trim())) {
                s += "\nTại KBNN, NH chưa nhập";
                kq = false;
            }

            if (string.IsNullOrEmpty(txtSO_TAIKHOAN_K.Text.Trim())) {
                s += "\nTK chưa nhập";
                kq = false;
            }
            if (!kq)
                IFS2008_Controls.alert.showDialog(s, IFS2008_Controls.alertStyle.Warning);
            return kq;
        }

        private void groupBox1_Enter(object sender, System.EventArgs e) {
        }
        private void ucInBX_UyNhiemChi2008_Load(object sender, System.EventArgs e) {
            txtDIA_CHI_DV.Focus();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_CTMT_TT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.txtMACAPNSDVT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMAKHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txtMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.lbmasoDVSDNSTratien = new IFS2008_Controls.IFS2008_Label();
            this.lbDiaChiDVtratien = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.txtDIA_CHI_DV = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.txtDIA_CHI_DV_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label14 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_TAIKHOAN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.lbMasoDVSDNSNhantien = new IFS2008_Controls.IFS2008_Label();
            this.txtMASO_DV_SDNS_K = new IFS2008_Controls.IFS2008_TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtMACAPNSDVN = new IFS2008_Controls.IFS2008_TextBox();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label21 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_CTU_CUOI = new IFS2008_Controls.IFS2008_TextBox();
            this.lbSO_CTU_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Panel2 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_GroupBox5 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txMA_DTPN_KB_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label35 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_DONVI_NT_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label36 = new IFS2008_Controls.IFS2008_Label();
            this.txMA_DTPN_NT_CQT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label33 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_DONVI_NT_CQT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label34 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_CHUONG_NT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label32 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_KMCP_NT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label31 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_THUE_DVNT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label30 = new IFS2008_Controls.IFS2008_Label();
            this.txMA_DTPN_NT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label18 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_DONVI_NT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label29 = new IFS2008_Controls.IFS2008_Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ifS2008_Panel2.SuspendLayout();
            this.ifS2008_GroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ifS2008_Label5);
            this.groupBox1.Controls.Add(this.txtMA_CTMT_TT);
            this.groupBox1.Controls.Add(this.ifS2008_Label11);
            this.groupBox1.Controls.Add(this.txtMACAPNSDVT);
            this.groupBox1.Controls.Add(this.txtMAKHOBAC);
            this.groupBox1.Controls.Add(this.ifS2008_Label3);
            this.groupBox1.Controls.Add(this.txtMASO_DV_SDNS);
            this.groupBox1.Controls.Add(this.lbmasoDVSDNSTratien);
            this.groupBox1.Controls.Add(this.lbDiaChiDVtratien);
            this.groupBox1.Controls.Add(this.txtTEN_KHOBAC);
            this.groupBox1.Controls.Add(this.ifS2008_Label7);
            this.groupBox1.Controls.Add(this.txtDIA_CHI_DV);
            this.groupBox1.Controls.Add(this.txtSO_TAIKHOAN);
            this.groupBox1.Controls.Add(this.txtTEN_DONVI);
            this.groupBox1.Controls.Add(this.ifS2008_Label4);
            this.groupBox1.Controls.Add(this.ifS2008_Label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(721, 158);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Đơn vị trả tiền";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(242, 66);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(120, 13);
            this.ifS2008_Label5.TabIndex = 19;
            this.ifS2008_Label5.Text = "Mã CTMT,DA và HTCT";
            // 
            // txtMA_CTMT_TT
            // 
            this.txtMA_CTMT_TT.app1 = null;
            this.txtMA_CTMT_TT.booAlowSendTabByKeyArrow = true;
            this.txtMA_CTMT_TT.currHeight = 0;
            this.txtMA_CTMT_TT.currWidth = 0;
            this.txtMA_CTMT_TT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_CTMT_TT.FormName = "";
            this.txtMA_CTMT_TT.isUpper = false;
            this.txtMA_CTMT_TT.keyName = "F3";
            this.txtMA_CTMT_TT.keyNameOpenForm = "F10";
            this.txtMA_CTMT_TT.keyPressActive = true;
            this.txtMA_CTMT_TT.Location = new System.Drawing.Point(368, 63);
            this.txtMA_CTMT_TT.MaxLength = 10;
            this.txtMA_CTMT_TT.Name = "txtMA_CTMT_TT";
            this.txtMA_CTMT_TT.NewFont = null;
            this.txtMA_CTMT_TT.NewSize = 0F;
            this.txtMA_CTMT_TT.onlyInputNumber = false;
            this.txtMA_CTMT_TT.RegExNot = "";
            this.txtMA_CTMT_TT.Size = new System.Drawing.Size(141, 20);
            this.txtMA_CTMT_TT.strToolTip = null;
            this.txtMA_CTMT_TT.TabIndex = 3;
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label11.Location = new System.Drawing.Point(11, 134);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0F;
            this.ifS2008_Label11.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label11.TabIndex = 17;
            this.ifS2008_Label11.Text = "Mã cấp NS";
            // 
            // txtMACAPNSDVT
            // 
            this.txtMACAPNSDVT.app1 = null;
            this.txtMACAPNSDVT.booAlowSendTabByKeyArrow = true;
            this.txtMACAPNSDVT.currHeight = 0;
            this.txtMACAPNSDVT.currWidth = 0;
            this.txtMACAPNSDVT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMACAPNSDVT.FormName = "";
            this.txtMACAPNSDVT.isUpper = false;
            this.txtMACAPNSDVT.keyName = "F3";
            this.txtMACAPNSDVT.keyNameOpenForm = "F10";
            this.txtMACAPNSDVT.keyPressActive = true;
            this.txtMACAPNSDVT.Location = new System.Drawing.Point(107, 132);
            this.txtMACAPNSDVT.MaxLength = 10;
            this.txtMACAPNSDVT.Name = "txtMACAPNSDVT";
            this.txtMACAPNSDVT.NewFont = null;
            this.txtMACAPNSDVT.NewSize = 0F;
            this.txtMACAPNSDVT.onlyInputNumber = false;
            this.txtMACAPNSDVT.RegExNot = "";
            this.txtMACAPNSDVT.Size = new System.Drawing.Size(127, 20);
            this.txtMACAPNSDVT.strToolTip = null;
            this.txtMACAPNSDVT.TabIndex = 7;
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
            this.txtMAKHOBAC.Location = new System.Drawing.Point(106, 85);
            this.txtMAKHOBAC.MaxLength = 50;
            this.txtMAKHOBAC.Name = "txtMAKHOBAC";
            this.txtMAKHOBAC.NewFont = null;
            this.txtMAKHOBAC.NewSize = 0F;
            this.txtMAKHOBAC.onlyInputNumber = false;
            this.txtMAKHOBAC.RegExNot = "";
            this.txtMAKHOBAC.Size = new System.Drawing.Size(128, 20);
            this.txtMAKHOBAC.strToolTip = null;
            this.txtMAKHOBAC.TabIndex = 4;
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(11, 88);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(69, 13);
            this.ifS2008_Label3.TabIndex = 9;
            this.ifS2008_Label3.Text = "Mã tài khoản";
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
            this.txtMASO_DV_SDNS.Location = new System.Drawing.Point(107, 62);
            this.txtMASO_DV_SDNS.MaxLength = 50;
            this.txtMASO_DV_SDNS.Name = "txtMASO_DV_SDNS";
            this.txtMASO_DV_SDNS.NewFont = null;
            this.txtMASO_DV_SDNS.NewSize = 0F;
            this.txtMASO_DV_SDNS.onlyInputNumber = false;
            this.txtMASO_DV_SDNS.ReadOnly = true;
            this.txtMASO_DV_SDNS.RegExNot = "";
            this.txtMASO_DV_SDNS.Size = new System.Drawing.Size(127, 20);
            this.txtMASO_DV_SDNS.strToolTip = null;
            this.txtMASO_DV_SDNS.TabIndex = 2;
            // 
            // lbmasoDVSDNSTratien
            // 
            this.lbmasoDVSDNSTratien.app1 = null;
            this.lbmasoDVSDNSTratien.AutoSize = true;
            this.lbmasoDVSDNSTratien.currHeight = 0;
            this.lbmasoDVSDNSTratien.currWidth = 0;
            this.lbmasoDVSDNSTratien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbmasoDVSDNSTratien.Location = new System.Drawing.Point(8, 65);
            this.lbmasoDVSDNSTratien.Name = "lbmasoDVSDNSTratien";
            this.lbmasoDVSDNSTratien.NewFont = null;
            this.lbmasoDVSDNSTratien.NewSize = 0F;
            this.lbmasoDVSDNSTratien.Size = new System.Drawing.Size(74, 13);
            this.lbmasoDVSDNSTratien.TabIndex = 8;
            this.lbmasoDVSDNSTratien.Text = " Mã DVQHNS";
            // 
            // lbDiaChiDVtratien
            // 
            this.lbDiaChiDVtratien.app1 = null;
            this.lbDiaChiDVtratien.AutoSize = true;
            this.lbDiaChiDVtratien.currHeight = 0;
            this.lbDiaChiDVtratien.currWidth = 0;
            this.lbDiaChiDVtratien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDiaChiDVtratien.Location = new System.Drawing.Point(11, 41);
            this.lbDiaChiDVtratien.Name = "lbDiaChiDVtratien";
            this.lbDiaChiDVtratien.NewFont = null;
            this.lbDiaChiDVtratien.NewSize = 0F;
            this.lbDiaChiDVtratien.Size = new System.Drawing.Size(40, 13);
            this.lbDiaChiDVtratien.TabIndex = 7;
            this.lbDiaChiDVtratien.Text = "Địa chỉ";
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
            this.txtTEN_KHOBAC.Location = new System.Drawing.Point(318, 108);
            this.txtTEN_KHOBAC.MaxLength = 200;
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.NewFont = null;
            this.txtTEN_KHOBAC.NewSize = 0F;
            this.txtTEN_KHOBAC.onlyInputNumber = false;
            this.txtTEN_KHOBAC.RegExNot = "";
            this.txtTEN_KHOBAC.Size = new System.Drawing.Size(191, 20);
            this.txtTEN_KHOBAC.strToolTip = null;
            this.txtTEN_KHOBAC.TabIndex = 6;
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(235, 111);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(77, 13);
            this.ifS2008_Label7.TabIndex = 11;
            this.ifS2008_Label7.Text = "Tại KBNN, NH";
            // 
            // txtDIA_CHI_DV
            // 
            this.txtDIA_CHI_DV.app1 = null;
            this.txtDIA_CHI_DV.booAlowSendTabByKeyArrow = true;
            this.txtDIA_CHI_DV.currHeight = 0;
            this.txtDIA_CHI_DV.currWidth = 0;
            this.txtDIA_CHI_DV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDIA_CHI_DV.FormName = "";
            this.txtDIA_CHI_DV.isUpper = false;
            this.txtDIA_CHI_DV.keyName = "F3";
            this.txtDIA_CHI_DV.keyNameOpenForm = "F10";
            this.txtDIA_CHI_DV.keyPressActive = true;
            this.txtDIA_CHI_DV.Location = new System.Drawing.Point(107, 39);
            this.txtDIA_CHI_DV.MaxLength = 200;
            this.txtDIA_CHI_DV.Name = "txtDIA_CHI_DV";
            this.txtDIA_CHI_DV.NewFont = null;
            this.txtDIA_CHI_DV.NewSize = 0F;
            this.txtDIA_CHI_DV.onlyInputNumber = false;
            this.txtDIA_CHI_DV.RegExNot = "";
            this.txtDIA_CHI_DV.Size = new System.Drawing.Size(402, 20);
            this.txtDIA_CHI_DV.strToolTip = null;
            this.txtDIA_CHI_DV.TabIndex = 1;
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
            this.txtSO_TAIKHOAN.Location = new System.Drawing.Point(107, 108);
            this.txtSO_TAIKHOAN.MaxLength = 25;
            this.txtSO_TAIKHOAN.Name = "txtSO_TAIKHOAN";
            this.txtSO_TAIKHOAN.NewFont = null;
            this.txtSO_TAIKHOAN.NewSize = 0F;
            this.txtSO_TAIKHOAN.onlyInputNumber = false;
            this.txtSO_TAIKHOAN.RegExNot = "";
            this.txtSO_TAIKHOAN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSO_TAIKHOAN.Size = new System.Drawing.Size(127, 20);
            this.txtSO_TAIKHOAN.strToolTip = null;
            this.txtSO_TAIKHOAN.TabIndex = 5;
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
            this.txtTEN_DONVI.Location = new System.Drawing.Point(107, 16);
            this.txtTEN_DONVI.MaxLength = 200;
            this.txtTEN_DONVI.Name = "txtTEN_DONVI";
            this.txtTEN_DONVI.NewFont = null;
            this.txtTEN_DONVI.NewSize = 0F;
            this.txtTEN_DONVI.onlyInputNumber = false;
            this.txtTEN_DONVI.ReadOnly = true;
            this.txtTEN_DONVI.RegExNot = "";
            this.txtTEN_DONVI.Size = new System.Drawing.Size(402, 20);
            this.txtTEN_DONVI.strToolTip = null;
            this.txtTEN_DONVI.TabIndex = 0;
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(11, 111);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label4.TabIndex = 10;
            this.ifS2008_Label4.Text = "Tài khoản:";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(11, 20);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label1.TabIndex = 6;
            this.ifS2008_Label1.Text = "Tên đơn vị";
            // 
            // txtDIA_CHI_DV_K
            // 
            this.txtDIA_CHI_DV_K.app1 = null;
            this.txtDIA_CHI_DV_K.booAlowSendTabByKeyArrow = true;
            this.txtDIA_CHI_DV_K.currHeight = 0;
            this.txtDIA_CHI_DV_K.currWidth = 0;
            this.txtDIA_CHI_DV_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDIA_CHI_DV_K.FormName = "";
            this.txtDIA_CHI_DV_K.isUpper = false;
            this.txtDIA_CHI_DV_K.keyName = "F3";
            this.txtDIA_CHI_DV_K.keyNameOpenForm = "F10";
            this.txtDIA_CHI_DV_K.keyPressActive = true;
            this.txtDIA_CHI_DV_K.Location = new System.Drawing.Point(107, 60);
            this.txtDIA_CHI_DV_K.MaxLength = 100;
            this.txtDIA_CHI_DV_K.Name = "txtDIA_CHI_DV_K";
            this.txtDIA_CHI_DV_K.NewFont = null;
            this.txtDIA_CHI_DV_K.NewSize = 0F;
            this.txtDIA_CHI_DV_K.onlyInputNumber = false;
            this.txtDIA_CHI_DV_K.RegExNot = "";
            this.txtDIA_CHI_DV_K.Size = new System.Drawing.Size(402, 20);
            this.txtDIA_CHI_DV_K.strToolTip = null;
            this.txtDIA_CHI_DV_K.TabIndex = 3;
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
            this.txtTEN_KHOBAC_K.Location = new System.Drawing.Point(318, 105);
            this.txtTEN_KHOBAC_K.MaxLength = 200;
            this.txtTEN_KHOBAC_K.Name = "txtTEN_KHOBAC_K";
            this.txtTEN_KHOBAC_K.NewFont = null;
            this.txtTEN_KHOBAC_K.NewSize = 0F;
            this.txtTEN_KHOBAC_K.onlyInputNumber = false;
            this.txtTEN_KHOBAC_K.RegExNot = "";
            this.txtTEN_KHOBAC_K.Size = new System.Drawing.Size(191, 20);
            this.txtTEN_KHOBAC_K.strToolTip = null;
            this.txtTEN_KHOBAC_K.TabIndex = 7;
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.app1 = null;
            this.ifS2008_Label13.AutoSize = true;
            this.ifS2008_Label13.currHeight = 0;
            this.ifS2008_Label13.currWidth = 0;
            this.ifS2008_Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label13.Location = new System.Drawing.Point(7, 40);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.NewFont = null;
            this.ifS2008_Label13.NewSize = 0F;
            this.ifS2008_Label13.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label13.TabIndex = 8;
            this.ifS2008_Label13.Text = "Tên đơn vị";
            // 
            // ifS2008_Label14
            // 
            this.ifS2008_Label14.app1 = null;
            this.ifS2008_Label14.AutoSize = true;
            this.ifS2008_Label14.currHeight = 0;
            this.ifS2008_Label14.currWidth = 0;
            this.ifS2008_Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label14.Location = new System.Drawing.Point(10, 63);
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.NewFont = null;
            this.ifS2008_Label14.NewSize = 0F;
            this.ifS2008_Label14.Size = new System.Drawing.Size(43, 13);
            this.ifS2008_Label14.TabIndex = 9;
            this.ifS2008_Label14.Text = "Địa chỉ:";
            // 
            // ifS2008_Label15
            // 
            this.ifS2008_Label15.app1 = null;
            this.ifS2008_Label15.AutoSize = true;
            this.ifS2008_Label15.currHeight = 0;
            this.ifS2008_Label15.currWidth = 0;
            this.ifS2008_Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label15.Location = new System.Drawing.Point(235, 108);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.NewFont = null;
            this.ifS2008_Label15.NewSize = 0F;
            this.ifS2008_Label15.Size = new System.Drawing.Size(77, 13);
            this.ifS2008_Label15.TabIndex = 12;
            this.ifS2008_Label15.Text = "Tại KBNN, NH";
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(11, 108);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(67, 13);
            this.ifS2008_Label16.TabIndex = 11;
            this.ifS2008_Label16.Text = "Số tài khoản";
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
            this.txtSO_TAIKHOAN_K.Location = new System.Drawing.Point(106, 105);
            this.txtSO_TAIKHOAN_K.MaxLength = 25;
            this.txtSO_TAIKHOAN_K.Name = "txtSO_TAIKHOAN_K";
            this.txtSO_TAIKHOAN_K.NewFont = null;
            this.txtSO_TAIKHOAN_K.NewSize = 0F;
            this.txtSO_TAIKHOAN_K.onlyInputNumber = false;
            this.txtSO_TAIKHOAN_K.RegExNot = "";
            this.txtSO_TAIKHOAN_K.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSO_TAIKHOAN_K.Size = new System.Drawing.Size(128, 20);
            this.txtSO_TAIKHOAN_K.strToolTip = null;
            this.txtSO_TAIKHOAN_K.TabIndex = 6;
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
            this.txtTongTien.Location = new System.Drawing.Point(107, 159);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(402, 63);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 9;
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
            this.txtTEN_DONVI_K.Location = new System.Drawing.Point(107, 37);
            this.txtTEN_DONVI_K.MaxLength = 200;
            this.txtTEN_DONVI_K.Name = "txtTEN_DONVI_K";
            this.txtTEN_DONVI_K.NewFont = null;
            this.txtTEN_DONVI_K.NewSize = 0F;
            this.txtTEN_DONVI_K.onlyInputNumber = false;
            this.txtTEN_DONVI_K.RegExNot = "";
            this.txtTEN_DONVI_K.Size = new System.Drawing.Size(402, 20);
            this.txtTEN_DONVI_K.strToolTip = null;
            this.txtTEN_DONVI_K.TabIndex = 2;
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(7, 164);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label2.TabIndex = 13;
            this.ifS2008_Label2.Text = "Tổng tiền:";
            // 
            // lbMasoDVSDNSNhantien
            // 
            this.lbMasoDVSDNSNhantien.app1 = null;
            this.lbMasoDVSDNSNhantien.AutoSize = true;
            this.lbMasoDVSDNSNhantien.currHeight = 0;
            this.lbMasoDVSDNSNhantien.currWidth = 0;
            this.lbMasoDVSDNSNhantien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMasoDVSDNSNhantien.Location = new System.Drawing.Point(6, 85);
            this.lbMasoDVSDNSNhantien.Name = "lbMasoDVSDNSNhantien";
            this.lbMasoDVSDNSNhantien.NewFont = null;
            this.lbMasoDVSDNSNhantien.NewSize = 0F;
            this.lbMasoDVSDNSNhantien.Size = new System.Drawing.Size(81, 13);
            this.lbMasoDVSDNSNhantien.TabIndex = 10;
            this.lbMasoDVSDNSNhantien.Text = " Mã ĐVCQHNS";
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
            this.txtMASO_DV_SDNS_K.Location = new System.Drawing.Point(107, 82);
            this.txtMASO_DV_SDNS_K.MaxLength = 50;
            this.txtMASO_DV_SDNS_K.Name = "txtMASO_DV_SDNS_K";
            this.txtMASO_DV_SDNS_K.NewFont = null;
            this.txtMASO_DV_SDNS_K.NewSize = 0F;
            this.txtMASO_DV_SDNS_K.onlyInputNumber = false;
            this.txtMASO_DV_SDNS_K.RegExNot = "";
            this.txtMASO_DV_SDNS_K.Size = new System.Drawing.Size(127, 20);
            this.txtMASO_DV_SDNS_K.strToolTip = null;
            this.txtMASO_DV_SDNS_K.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ifS2008_Label6);
            this.groupBox2.Controls.Add(this.txtMA_CTMT_K);
            this.groupBox2.Controls.Add(this.ifS2008_Label8);
            this.groupBox2.Controls.Add(this.txtMACAPNSDVN);
            this.groupBox2.Controls.Add(this.dtNGAYKY);
            this.groupBox2.Controls.Add(this.ifS2008_Label21);
            this.groupBox2.Controls.Add(this.txtMA_DTPN_K);
            this.groupBox2.Controls.Add(this.ifS2008_Label19);
            this.groupBox2.Controls.Add(this.txtTEN_KHOBAC_K);
            this.groupBox2.Controls.Add(this.ifS2008_Label15);
            this.groupBox2.Controls.Add(this.txtMASO_DV_SDNS_K);
            this.groupBox2.Controls.Add(this.lbMasoDVSDNSNhantien);
            this.groupBox2.Controls.Add(this.ifS2008_Label2);
            this.groupBox2.Controls.Add(this.txtTEN_DONVI_K);
            this.groupBox2.Controls.Add(this.txtTongTien);
            this.groupBox2.Controls.Add(this.txtSO_TAIKHOAN_K);
            this.groupBox2.Controls.Add(this.ifS2008_Label16);
            this.groupBox2.Controls.Add(this.ifS2008_Label14);
            this.groupBox2.Controls.Add(this.ifS2008_Label13);
            this.groupBox2.Controls.Add(this.txtDIA_CHI_DV_K);
            this.groupBox2.Location = new System.Drawing.Point(3, 327);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(721, 238);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Đơn vị nhận tiền";
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(240, 85);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(120, 13);
            this.ifS2008_Label6.TabIndex = 30;
            this.ifS2008_Label6.Text = "Mã CTMT,DA và HTCT";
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
            this.txtMA_CTMT_K.Location = new System.Drawing.Point(366, 82);
            this.txtMA_CTMT_K.MaxLength = 10;
            this.txtMA_CTMT_K.Name = "txtMA_CTMT_K";
            this.txtMA_CTMT_K.NewFont = null;
            this.txtMA_CTMT_K.NewSize = 0F;
            this.txtMA_CTMT_K.onlyInputNumber = false;
            this.txtMA_CTMT_K.RegExNot = "";
            this.txtMA_CTMT_K.Size = new System.Drawing.Size(141, 20);
            this.txtMA_CTMT_K.strToolTip = null;
            this.txtMA_CTMT_K.TabIndex = 5;
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(11, 130);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label8.TabIndex = 28;
            this.ifS2008_Label8.Text = "Mã cấp NS";
            // 
            // txtMACAPNSDVN
            // 
            this.txtMACAPNSDVN.app1 = null;
            this.txtMACAPNSDVN.booAlowSendTabByKeyArrow = true;
            this.txtMACAPNSDVN.currHeight = 0;
            this.txtMACAPNSDVN.currWidth = 0;
            this.txtMACAPNSDVN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMACAPNSDVN.FormName = "";
            this.txtMACAPNSDVN.isUpper = false;
            this.txtMACAPNSDVN.keyName = "F3";
            this.txtMACAPNSDVN.keyNameOpenForm = "F10";
            this.txtMACAPNSDVN.keyPressActive = true;
            this.txtMACAPNSDVN.Location = new System.Drawing.Point(106, 129);
            this.txtMACAPNSDVN.MaxLength = 10;
            this.txtMACAPNSDVN.Name = "txtMACAPNSDVN";
            this.txtMACAPNSDVN.NewFont = null;
            this.txtMACAPNSDVN.NewSize = 0F;
            this.txtMACAPNSDVN.onlyInputNumber = false;
            this.txtMACAPNSDVN.RegExNot = "";
            this.txtMACAPNSDVN.Size = new System.Drawing.Size(128, 20);
            this.txtMACAPNSDVN.strToolTip = null;
            this.txtMACAPNSDVN.TabIndex = 8;
            // 
            // dtNGAYKY
            // 
            this.dtNGAYKY.AllowNoValidate = true;
            this.dtNGAYKY.AllowNull = true;
            this.dtNGAYKY.Date_DatabaseType = new System.DateTime(2018, 10, 12, 0, 0, 0, 0);
            this.dtNGAYKY.displayDateDefault = true;
            this.dtNGAYKY.isValidate = true;
            this.dtNGAYKY.keyPressActive = true;
            this.dtNGAYKY.Language = "vi";
            this.dtNGAYKY.Location = new System.Drawing.Point(318, 13);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(121, 20);
            this.dtNGAYKY.TabIndex = 1;
            this.dtNGAYKY.Text = "12102018";
            this.dtNGAYKY.Text_DateDatabaseType = "2018/10/12";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2018;
            // 
            // ifS2008_Label21
            // 
            this.ifS2008_Label21.app1 = null;
            this.ifS2008_Label21.AutoSize = true;
            this.ifS2008_Label21.currHeight = 0;
            this.ifS2008_Label21.currWidth = 0;
            this.ifS2008_Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label21.Location = new System.Drawing.Point(268, 18);
            this.ifS2008_Label21.Name = "ifS2008_Label21";
            this.ifS2008_Label21.NewFont = null;
            this.ifS2008_Label21.NewSize = 0F;
            this.ifS2008_Label21.Size = new System.Drawing.Size(49, 13);
            this.ifS2008_Label21.TabIndex = 26;
            this.ifS2008_Label21.Text = "Ngày lập";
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
            this.txtMA_DTPN_K.Location = new System.Drawing.Point(106, 13);
            this.txtMA_DTPN_K.MaxLength = 50;
            this.txtMA_DTPN_K.Name = "txtMA_DTPN_K";
            this.txtMA_DTPN_K.NewFont = null;
            this.txtMA_DTPN_K.NewSize = 0F;
            this.txtMA_DTPN_K.onlyInputNumber = false;
            this.txtMA_DTPN_K.RegExNot = "";
            this.txtMA_DTPN_K.Size = new System.Drawing.Size(128, 20);
            this.txtMA_DTPN_K.strToolTip = null;
            this.txtMA_DTPN_K.TabIndex = 0;
            // 
            // ifS2008_Label19
            // 
            this.ifS2008_Label19.app1 = null;
            this.ifS2008_Label19.AutoSize = true;
            this.ifS2008_Label19.currHeight = 0;
            this.ifS2008_Label19.currWidth = 0;
            this.ifS2008_Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label19.Location = new System.Drawing.Point(8, 20);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.NewFont = null;
            this.ifS2008_Label19.NewSize = 0F;
            this.ifS2008_Label19.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label19.TabIndex = 7;
            this.ifS2008_Label19.Text = "Mã ĐT pháp nhân";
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
            this.txtSO_CTU_CUOI.Location = new System.Drawing.Point(110, 7);
            this.txtSO_CTU_CUOI.MaxLength = 20;
            this.txtSO_CTU_CUOI.Name = "txtSO_CTU_CUOI";
            this.txtSO_CTU_CUOI.NewFont = null;
            this.txtSO_CTU_CUOI.NewSize = 0F;
            this.txtSO_CTU_CUOI.onlyInputNumber = false;
            this.txtSO_CTU_CUOI.RegExNot = "";
            this.txtSO_CTU_CUOI.Size = new System.Drawing.Size(100, 20);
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
            this.lbSO_CTU_CUOI.Location = new System.Drawing.Point(11, 8);
            this.lbSO_CTU_CUOI.Name = "lbSO_CTU_CUOI";
            this.lbSO_CTU_CUOI.NewFont = null;
            this.lbSO_CTU_CUOI.NewSize = 0F;
            this.lbSO_CTU_CUOI.Size = new System.Drawing.Size(65, 13);
            this.lbSO_CTU_CUOI.TabIndex = 39;
            this.lbSO_CTU_CUOI.Text = "Số chứng từ";
            // 
            // ifS2008_Panel2
            // 
            this.ifS2008_Panel2.Controls.Add(this.ifS2008_GroupBox5);
            this.ifS2008_Panel2.Location = new System.Drawing.Point(3, 191);
            this.ifS2008_Panel2.Name = "ifS2008_Panel2";
            this.ifS2008_Panel2.Size = new System.Drawing.Size(721, 134);
            this.ifS2008_Panel2.TabIndex = 40;
            // 
            // ifS2008_GroupBox5
            // 
            this.ifS2008_GroupBox5.Controls.Add(this.txMA_DTPN_KB_KHOBAC);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label35);
            this.ifS2008_GroupBox5.Controls.Add(this.txtTEN_DONVI_NT_KHOBAC);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label36);
            this.ifS2008_GroupBox5.Controls.Add(this.txMA_DTPN_NT_CQT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label33);
            this.ifS2008_GroupBox5.Controls.Add(this.txtTEN_DONVI_NT_CQT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label34);
            this.ifS2008_GroupBox5.Controls.Add(this.txtMA_CHUONG_NT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label32);
            this.ifS2008_GroupBox5.Controls.Add(this.txtMA_KMCP_NT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label31);
            this.ifS2008_GroupBox5.Controls.Add(this.txtMA_THUE_DVNT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label30);
            this.ifS2008_GroupBox5.Controls.Add(this.txMA_DTPN_NT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label18);
            this.ifS2008_GroupBox5.Controls.Add(this.txtTEN_DONVI_NT);
            this.ifS2008_GroupBox5.Controls.Add(this.ifS2008_Label29);
            this.ifS2008_GroupBox5.Location = new System.Drawing.Point(4, 3);
            this.ifS2008_GroupBox5.Name = "ifS2008_GroupBox5";
            this.ifS2008_GroupBox5.Size = new System.Drawing.Size(715, 126);
            this.ifS2008_GroupBox5.TabIndex = 0;
            this.ifS2008_GroupBox5.TabStop = false;
            this.ifS2008_GroupBox5.Text = "Đơn vị nộp thuế";
            // 
            // txMA_DTPN_KB_KHOBAC
            // 
            this.txMA_DTPN_KB_KHOBAC.app1 = null;
            this.txMA_DTPN_KB_KHOBAC.booAlowSendTabByKeyArrow = true;
            this.txMA_DTPN_KB_KHOBAC.currHeight = 0;
            this.txMA_DTPN_KB_KHOBAC.currWidth = 0;
            this.txMA_DTPN_KB_KHOBAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txMA_DTPN_KB_KHOBAC.FormName = "";
            this.txMA_DTPN_KB_KHOBAC.isUpper = false;
            this.txMA_DTPN_KB_KHOBAC.keyName = "F3";
            this.txMA_DTPN_KB_KHOBAC.keyNameOpenForm = "F10";
            this.txMA_DTPN_KB_KHOBAC.keyPressActive = true;
            this.txMA_DTPN_KB_KHOBAC.Location = new System.Drawing.Point(107, 83);
            this.txMA_DTPN_KB_KHOBAC.MaxLength = 10;
            this.txMA_DTPN_KB_KHOBAC.Name = "txMA_DTPN_KB_KHOBAC";
            this.txMA_DTPN_KB_KHOBAC.NewFont = null;
            this.txMA_DTPN_KB_KHOBAC.NewSize = 0F;
            this.txMA_DTPN_KB_KHOBAC.onlyInputNumber = false;
            this.txMA_DTPN_KB_KHOBAC.RegExNot = "";
            this.txMA_DTPN_KB_KHOBAC.Size = new System.Drawing.Size(112, 20);
            this.txMA_DTPN_KB_KHOBAC.strToolTip = null;
            this.txMA_DTPN_KB_KHOBAC.TabIndex = 31;
            // 
            // ifS2008_Label35
            // 
            this.ifS2008_Label35.app1 = null;
            this.ifS2008_Label35.AutoSize = true;
            this.ifS2008_Label35.currHeight = 0;
            this.ifS2008_Label35.currWidth = 0;
            this.ifS2008_Label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label35.Location = new System.Drawing.Point(6, 88);
            this.ifS2008_Label35.Name = "ifS2008_Label35";
            this.ifS2008_Label35.NewFont = null;
            this.ifS2008_Label35.NewSize = 0F;
            this.ifS2008_Label35.Size = new System.Drawing.Size(64, 13);
            this.ifS2008_Label35.TabIndex = 33;
            this.ifS2008_Label35.Text = "Mã kho bạc";
            // 
            // txtTEN_DONVI_NT_KHOBAC
            // 
            this.txtTEN_DONVI_NT_KHOBAC.app1 = null;
            this.txtTEN_DONVI_NT_KHOBAC.booAlowSendTabByKeyArrow = true;
            this.txtTEN_DONVI_NT_KHOBAC.currHeight = 0;
            this.txtTEN_DONVI_NT_KHOBAC.currWidth = 0;
            this.txtTEN_DONVI_NT_KHOBAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_DONVI_NT_KHOBAC.FormName = "";
            this.txtTEN_DONVI_NT_KHOBAC.isUpper = false;
            this.txtTEN_DONVI_NT_KHOBAC.keyName = "F3";
            this.txtTEN_DONVI_NT_KHOBAC.keyNameOpenForm = "F10";
            this.txtTEN_DONVI_NT_KHOBAC.keyPressActive = true;
            this.txtTEN_DONVI_NT_KHOBAC.Location = new System.Drawing.Point(380, 86);
            this.txtTEN_DONVI_NT_KHOBAC.MaxLength = 200;
            this.txtTEN_DONVI_NT_KHOBAC.Name = "txtTEN_DONVI_NT_KHOBAC";
            this.txtTEN_DONVI_NT_KHOBAC.NewFont = null;
            this.txtTEN_DONVI_NT_KHOBAC.NewSize = 0F;
            this.txtTEN_DONVI_NT_KHOBAC.onlyInputNumber = false;
            this.txtTEN_DONVI_NT_KHOBAC.RegExNot = "";
            this.txtTEN_DONVI_NT_KHOBAC.Size = new System.Drawing.Size(313, 20);
            this.txtTEN_DONVI_NT_KHOBAC.strToolTip = null;
            this.txtTEN_DONVI_NT_KHOBAC.TabIndex = 32;
            // 
            // ifS2008_Label36
            // 
            this.ifS2008_Label36.app1 = null;
            this.ifS2008_Label36.AutoSize = true;
            this.ifS2008_Label36.currHeight = 0;
            this.ifS2008_Label36.currWidth = 0;
            this.ifS2008_Label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label36.Location = new System.Drawing.Point(228, 90);
            this.ifS2008_Label36.Name = "ifS2008_Label36";
            this.ifS2008_Label36.NewFont = null;
            this.ifS2008_Label36.NewSize = 0F;
            this.ifS2008_Label36.Size = new System.Drawing.Size(149, 13);
            this.ifS2008_Label36.TabIndex = 34;
            this.ifS2008_Label36.Text = "Kho bạc hạch toán khoản thu";
            // 
            // txMA_DTPN_NT_CQT
            // 
            this.txMA_DTPN_NT_CQT.app1 = null;
            this.txMA_DTPN_NT_CQT.booAlowSendTabByKeyArrow = true;
            this.txMA_DTPN_NT_CQT.currHeight = 0;
            this.txMA_DTPN_NT_CQT.currWidth = 0;
            this.txMA_DTPN_NT_CQT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txMA_DTPN_NT_CQT.FormName = "";
            this.txMA_DTPN_NT_CQT.isUpper = false;
            this.txMA_DTPN_NT_CQT.keyName = "F3";
            this.txMA_DTPN_NT_CQT.keyNameOpenForm = "F10";
            this.txMA_DTPN_NT_CQT.keyPressActive = true;
            this.txMA_DTPN_NT_CQT.Location = new System.Drawing.Point(107, 60);
            this.txMA_DTPN_NT_CQT.MaxLength = 10;
            this.txMA_DTPN_NT_CQT.Name = "txMA_DTPN_NT_CQT";
            this.txMA_DTPN_NT_CQT.NewFont = null;
            this.txMA_DTPN_NT_CQT.NewSize = 0F;
            this.txMA_DTPN_NT_CQT.onlyInputNumber = false;
            this.txMA_DTPN_NT_CQT.RegExNot = "";
            this.txMA_DTPN_NT_CQT.Size = new System.Drawing.Size(112, 20);
            this.txMA_DTPN_NT_CQT.strToolTip = null;
            this.txMA_DTPN_NT_CQT.TabIndex = 27;
            // 
            // ifS2008_Label33
            // 
            this.ifS2008_Label33.app1 = null;
            this.ifS2008_Label33.AutoSize = true;
            this.ifS2008_Label33.currHeight = 0;
            this.ifS2008_Label33.currWidth = 0;
            this.ifS2008_Label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label33.Location = new System.Drawing.Point(6, 65);
            this.ifS2008_Label33.Name = "ifS2008_Label33";
            this.ifS2008_Label33.NewFont = null;
            this.ifS2008_Label33.NewSize = 0F;
            this.ifS2008_Label33.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label33.TabIndex = 29;
            this.ifS2008_Label33.Text = "Mã CQ thu";
            // 
            // txtTEN_DONVI_NT_CQT
            // 
            this.txtTEN_DONVI_NT_CQT.app1 = null;
            this.txtTEN_DONVI_NT_CQT.booAlowSendTabByKeyArrow = true;
            this.txtTEN_DONVI_NT_CQT.currHeight = 0;
            this.txtTEN_DONVI_NT_CQT.currWidth = 0;
            this.txtTEN_DONVI_NT_CQT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_DONVI_NT_CQT.FormName = "";
            this.txtTEN_DONVI_NT_CQT.isUpper = false;
            this.txtTEN_DONVI_NT_CQT.keyName = "F3";
            this.txtTEN_DONVI_NT_CQT.keyNameOpenForm = "F10";
            this.txtTEN_DONVI_NT_CQT.keyPressActive = true;
            this.txtTEN_DONVI_NT_CQT.Location = new System.Drawing.Point(380, 63);
            this.txtTEN_DONVI_NT_CQT.MaxLength = 200;
            this.txtTEN_DONVI_NT_CQT.Name = "txtTEN_DONVI_NT_CQT";
            this.txtTEN_DONVI_NT_CQT.NewFont = null;
            this.txtTEN_DONVI_NT_CQT.NewSize = 0F;
            this.txtTEN_DONVI_NT_CQT.onlyInputNumber = false;
            this.txtTEN_DONVI_NT_CQT.RegExNot = "";
            this.txtTEN_DONVI_NT_CQT.Size = new System.Drawing.Size(313, 20);
            this.txtTEN_DONVI_NT_CQT.strToolTip = null;
            this.txtTEN_DONVI_NT_CQT.TabIndex = 28;
            // 
            // ifS2008_Label34
            // 
            this.ifS2008_Label34.app1 = null;
            this.ifS2008_Label34.AutoSize = true;
            this.ifS2008_Label34.currHeight = 0;
            this.ifS2008_Label34.currWidth = 0;
            this.ifS2008_Label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label34.Location = new System.Drawing.Point(228, 67);
            this.ifS2008_Label34.Name = "ifS2008_Label34";
            this.ifS2008_Label34.NewFont = null;
            this.ifS2008_Label34.NewSize = 0F;
            this.ifS2008_Label34.Size = new System.Drawing.Size(102, 13);
            this.ifS2008_Label34.TabIndex = 30;
            this.ifS2008_Label34.Text = "Cơ quan quản lý thu";
            // 
            // txtMA_CHUONG_NT
            // 
            this.txtMA_CHUONG_NT.app1 = null;
            this.txtMA_CHUONG_NT.booAlowSendTabByKeyArrow = true;
            this.txtMA_CHUONG_NT.currHeight = 0;
            this.txtMA_CHUONG_NT.currWidth = 0;
            this.txtMA_CHUONG_NT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_CHUONG_NT.FormName = "";
            this.txtMA_CHUONG_NT.isUpper = false;
            this.txtMA_CHUONG_NT.keyName = "F3";
            this.txtMA_CHUONG_NT.keyNameOpenForm = "F10";
            this.txtMA_CHUONG_NT.keyPressActive = true;
            this.txtMA_CHUONG_NT.Location = new System.Drawing.Point(582, 40);
            this.txtMA_CHUONG_NT.MaxLength = 10;
            this.txtMA_CHUONG_NT.Name = "txtMA_CHUONG_NT";
            this.txtMA_CHUONG_NT.NewFont = null;
            this.txtMA_CHUONG_NT.NewSize = 0F;
            this.txtMA_CHUONG_NT.onlyInputNumber = false;
            this.txtMA_CHUONG_NT.RegExNot = "";
            this.txtMA_CHUONG_NT.Size = new System.Drawing.Size(112, 20);
            this.txtMA_CHUONG_NT.strToolTip = null;
            this.txtMA_CHUONG_NT.TabIndex = 25;
            // 
            // ifS2008_Label32
            // 
            this.ifS2008_Label32.app1 = null;
            this.ifS2008_Label32.AutoSize = true;
            this.ifS2008_Label32.currHeight = 0;
            this.ifS2008_Label32.currWidth = 0;
            this.ifS2008_Label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label32.Location = new System.Drawing.Point(505, 45);
            this.ifS2008_Label32.Name = "ifS2008_Label32";
            this.ifS2008_Label32.NewFont = null;
            this.ifS2008_Label32.NewSize = 0F;
            this.ifS2008_Label32.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label32.TabIndex = 26;
            this.ifS2008_Label32.Text = "Mã chương";
            // 
            // txtMA_KMCP_NT
            // 
            this.txtMA_KMCP_NT.app1 = null;
            this.txtMA_KMCP_NT.booAlowSendTabByKeyArrow = true;
            this.txtMA_KMCP_NT.currHeight = 0;
            this.txtMA_KMCP_NT.currWidth = 0;
            this.txtMA_KMCP_NT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_KMCP_NT.FormName = "";
            this.txtMA_KMCP_NT.isUpper = false;
            this.txtMA_KMCP_NT.keyName = "F3";
            this.txtMA_KMCP_NT.keyNameOpenForm = "F10";
            this.txtMA_KMCP_NT.keyPressActive = true;
            this.txtMA_KMCP_NT.Location = new System.Drawing.Point(380, 39);
            this.txtMA_KMCP_NT.MaxLength = 10;
            this.txtMA_KMCP_NT.Name = "txtMA_KMCP_NT";
            this.txtMA_KMCP_NT.NewFont = null;
            this.txtMA_KMCP_NT.NewSize = 0F;
            this.txtMA_KMCP_NT.onlyInputNumber = false;
            this.txtMA_KMCP_NT.RegExNot = "";
            this.txtMA_KMCP_NT.Size = new System.Drawing.Size(115, 20);
            this.txtMA_KMCP_NT.strToolTip = null;
            this.txtMA_KMCP_NT.TabIndex = 23;
            // 
            // ifS2008_Label31
            // 
            this.ifS2008_Label31.app1 = null;
            this.ifS2008_Label31.AutoSize = true;
            this.ifS2008_Label31.currHeight = 0;
            this.ifS2008_Label31.currWidth = 0;
            this.ifS2008_Label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label31.Location = new System.Drawing.Point(228, 42);
            this.ifS2008_Label31.Name = "ifS2008_Label31";
            this.ifS2008_Label31.NewFont = null;
            this.ifS2008_Label31.NewSize = 0F;
            this.ifS2008_Label31.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label31.TabIndex = 24;
            this.ifS2008_Label31.Text = "Mã NDKT";
            // 
            // txtMA_THUE_DVNT
            // 
            this.txtMA_THUE_DVNT.app1 = null;
            this.txtMA_THUE_DVNT.booAlowSendTabByKeyArrow = true;
            this.txtMA_THUE_DVNT.currHeight = 0;
            this.txtMA_THUE_DVNT.currWidth = 0;
            this.txtMA_THUE_DVNT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_THUE_DVNT.FormName = "";
            this.txtMA_THUE_DVNT.isUpper = false;
            this.txtMA_THUE_DVNT.keyName = "F3";
            this.txtMA_THUE_DVNT.keyNameOpenForm = "F10";
            this.txtMA_THUE_DVNT.keyPressActive = true;
            this.txtMA_THUE_DVNT.Location = new System.Drawing.Point(108, 37);
            this.txtMA_THUE_DVNT.MaxLength = 15;
            this.txtMA_THUE_DVNT.Name = "txtMA_THUE_DVNT";
            this.txtMA_THUE_DVNT.NewFont = null;
            this.txtMA_THUE_DVNT.NewSize = 0F;
            this.txtMA_THUE_DVNT.onlyInputNumber = false;
            this.txtMA_THUE_DVNT.RegExNot = "";
            this.txtMA_THUE_DVNT.Size = new System.Drawing.Size(112, 20);
            this.txtMA_THUE_DVNT.strToolTip = null;
            this.txtMA_THUE_DVNT.TabIndex = 21;
            // 
            // ifS2008_Label30
            // 
            this.ifS2008_Label30.app1 = null;
            this.ifS2008_Label30.AutoSize = true;
            this.ifS2008_Label30.currHeight = 0;
            this.ifS2008_Label30.currWidth = 0;
            this.ifS2008_Label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label30.Location = new System.Drawing.Point(7, 42);
            this.ifS2008_Label30.Name = "ifS2008_Label30";
            this.ifS2008_Label30.NewFont = null;
            this.ifS2008_Label30.NewSize = 0F;
            this.ifS2008_Label30.Size = new System.Drawing.Size(60, 13);
            this.ifS2008_Label30.TabIndex = 22;
            this.ifS2008_Label30.Text = "Mã số thuế";
            // 
            // txMA_DTPN_NT
            // 
            this.txMA_DTPN_NT.app1 = null;
            this.txMA_DTPN_NT.booAlowSendTabByKeyArrow = true;
            this.txMA_DTPN_NT.currHeight = 0;
            this.txMA_DTPN_NT.currWidth = 0;
            this.txMA_DTPN_NT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txMA_DTPN_NT.FormName = "";
            this.txMA_DTPN_NT.isUpper = false;
            this.txMA_DTPN_NT.keyName = "F3";
            this.txMA_DTPN_NT.keyNameOpenForm = "F10";
            this.txMA_DTPN_NT.keyPressActive = true;
            this.txMA_DTPN_NT.Location = new System.Drawing.Point(108, 13);
            this.txMA_DTPN_NT.MaxLength = 10;
            this.txMA_DTPN_NT.Name = "txMA_DTPN_NT";
            this.txMA_DTPN_NT.NewFont = null;
            this.txMA_DTPN_NT.NewSize = 0F;
            this.txMA_DTPN_NT.onlyInputNumber = false;
            this.txMA_DTPN_NT.RegExNot = "";
            this.txMA_DTPN_NT.Size = new System.Drawing.Size(112, 20);
            this.txMA_DTPN_NT.strToolTip = null;
            this.txMA_DTPN_NT.TabIndex = 17;
            // 
            // ifS2008_Label18
            // 
            this.ifS2008_Label18.app1 = null;
            this.ifS2008_Label18.AutoSize = true;
            this.ifS2008_Label18.currHeight = 0;
            this.ifS2008_Label18.currWidth = 0;
            this.ifS2008_Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label18.Location = new System.Drawing.Point(7, 18);
            this.ifS2008_Label18.Name = "ifS2008_Label18";
            this.ifS2008_Label18.NewFont = null;
            this.ifS2008_Label18.NewSize = 0F;
            this.ifS2008_Label18.Size = new System.Drawing.Size(100, 13);
            this.ifS2008_Label18.TabIndex = 19;
            this.ifS2008_Label18.Text = "Mã đơn vị nộp thuế";
            // 
            // txtTEN_DONVI_NT
            // 
            this.txtTEN_DONVI_NT.app1 = null;
            this.txtTEN_DONVI_NT.booAlowSendTabByKeyArrow = true;
            this.txtTEN_DONVI_NT.currHeight = 0;
            this.txtTEN_DONVI_NT.currWidth = 0;
            this.txtTEN_DONVI_NT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTEN_DONVI_NT.FormName = "";
            this.txtTEN_DONVI_NT.isUpper = false;
            this.txtTEN_DONVI_NT.keyName = "F3";
            this.txtTEN_DONVI_NT.keyNameOpenForm = "F10";
            this.txtTEN_DONVI_NT.keyPressActive = true;
            this.txtTEN_DONVI_NT.Location = new System.Drawing.Point(380, 16);
            this.txtTEN_DONVI_NT.MaxLength = 200;
            this.txtTEN_DONVI_NT.Name = "txtTEN_DONVI_NT";
            this.txtTEN_DONVI_NT.NewFont = null;
            this.txtTEN_DONVI_NT.NewSize = 0F;
            this.txtTEN_DONVI_NT.onlyInputNumber = false;
            this.txtTEN_DONVI_NT.RegExNot = "";
            this.txtTEN_DONVI_NT.Size = new System.Drawing.Size(314, 20);
            this.txtTEN_DONVI_NT.strToolTip = null;
            this.txtTEN_DONVI_NT.TabIndex = 18;
            // 
            // ifS2008_Label29
            // 
            this.ifS2008_Label29.app1 = null;
            this.ifS2008_Label29.AutoSize = true;
            this.ifS2008_Label29.currHeight = 0;
            this.ifS2008_Label29.currWidth = 0;
            this.ifS2008_Label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label29.Location = new System.Drawing.Point(229, 20);
            this.ifS2008_Label29.Name = "ifS2008_Label29";
            this.ifS2008_Label29.NewFont = null;
            this.ifS2008_Label29.NewSize = 0F;
            this.ifS2008_Label29.Size = new System.Drawing.Size(104, 13);
            this.ifS2008_Label29.TabIndex = 20;
            this.ifS2008_Label29.Text = "Tên đơn vị nộp thuế";
            // 
            // ucInBX_UyNhiemChi2008
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ifS2008_Panel2);
            this.Controls.Add(this.txtSO_CTU_CUOI);
            this.Controls.Add(this.lbSO_CTU_CUOI);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "ucInBX_UyNhiemChi2008";
            this.Size = new System.Drawing.Size(774, 658);
            this.Load += new System.EventHandler(this.ucInBX_UyNhiemChi2008_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ifS2008_Panel2.ResumeLayout(false);
            this.ifS2008_GroupBox5.ResumeLayout(false);
            this.ifS2008_GroupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
