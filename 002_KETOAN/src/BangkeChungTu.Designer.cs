using IFS2008_Controls;
namespace KETOAN
{
    public class BangkeChungTu : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public IFS2008_GroupBox ifS2008_GroupBox2;
        public IFS2008_CheckBox cbVitriDongTongBangKE;
        public IFS2008_CheckBox cbTinhTongDenMucVaTieuMuc;
        public IFS2008_TextBox txtTENNVON_BK;
        public IFS2008_TextBox txtTENCTMT_BK;
        private IFS2008_Label ifS2008_Label19;
        public IFS2008_TextBox txtMACTMT_BK;
        private IFS2008_Label ifS2008_Label16;
        public IFS2008_TextBox txtMANVON_BK;
        private IFS2008_Label ifS2008_Label20;
        private IFS2008_Label ifS2008_Label3;
        public IFS2008_CheckBox cbTinhTongDenTMBK;
        private IFS2008_Label ifS2008_Label8;
        public IFS2008_TextBox txtTongTien;
        public IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Label ifS2008_Label10;
        public GetChuongLoaiKhoanMuc m_getclkm;
        public BangkeChungTu()
        {
            InitializeComponent();
            m_getclkm = new GetChuongLoaiKhoanMuc();
            this.txtTongTien.GotFocus += new System.EventHandler(this.txtTongTien_GotFocus);
        }
      

        private void txtTongTien_GotFocus(object sender, System.EventArgs e)
        {
            txtTongTien.SelectionStart = txtTongTien.Text.Length;
        }
        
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
            this.ifS2008_GroupBox2 = new IFS2008_Controls.IFS2008_GroupBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.cbVitriDongTongBangKE = new IFS2008_Controls.IFS2008_CheckBox();
            this.cbTinhTongDenMucVaTieuMuc = new IFS2008_Controls.IFS2008_CheckBox();
            this.txtTENNVON_BK = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTENCTMT_BK = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.txtMACTMT_BK = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.txtMANVON_BK = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label20 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.cbTinhTongDenTMBK = new IFS2008_Controls.IFS2008_CheckBox();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.txtnoiky = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.chkDisplay_ctu = new IFS2008_Controls.IFS2008_CheckBox();
            this.chkDisplay_hdon = new IFS2008_Controls.IFS2008_CheckBox();
            this.chk14page = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifS2008_GroupBox2
            // 
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label8);
            this.ifS2008_GroupBox2.Controls.Add(this.txtTongTien);
            this.ifS2008_GroupBox2.Controls.Add(this.cbVitriDongTongBangKE);
            this.ifS2008_GroupBox2.Controls.Add(this.cbTinhTongDenMucVaTieuMuc);
            this.ifS2008_GroupBox2.Controls.Add(this.txtTENNVON_BK);
            this.ifS2008_GroupBox2.Controls.Add(this.txtTENCTMT_BK);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label19);
            this.ifS2008_GroupBox2.Controls.Add(this.txtMACTMT_BK);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label16);
            this.ifS2008_GroupBox2.Controls.Add(this.txtMANVON_BK);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label20);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label3);
            this.ifS2008_GroupBox2.Controls.Add(this.cbTinhTongDenTMBK);
            this.ifS2008_GroupBox2.Location = new System.Drawing.Point(7, 4);
            this.ifS2008_GroupBox2.Name = "ifS2008_GroupBox2";
            this.ifS2008_GroupBox2.Size = new System.Drawing.Size(634, 166);
            this.ifS2008_GroupBox2.TabIndex = 0;
            this.ifS2008_GroupBox2.TabStop = false;
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(2, 109);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label8.TabIndex = 10;
            this.ifS2008_Label8.Text = "Tổng tiền:";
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
            this.txtTongTien.Location = new System.Drawing.Point(106, 106);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(519, 48);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 7;
            //
            //  cbVitriDongTongBangKE
            //
            this.cbVitriDongTongBangKE.AutoSize = true;
            this.cbVitriDongTongBangKE.Checked = true;
            this.cbVitriDongTongBangKE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVitriDongTongBangKE.HandledOnCheckChanged = false;
            this.cbVitriDongTongBangKE.keyPressActive = true;
            this.cbVitriDongTongBangKE.Location = new System.Drawing.Point(327, 41);
            this.cbVitriDongTongBangKE.Name = "cbVitriDongTongBangKE";
            this.cbVitriDongTongBangKE.Size = new System.Drawing.Size(179, 17);
            this.cbVitriDongTongBangKE.TabIndex = 2;
            this.cbVitriDongTongBangKE.Text = "Đặt dòng tổng trên dòng  chi tiết";
            this.cbVitriDongTongBangKE.UseVisualStyleBackColor = true;
            // 
            // cbTinhTongDenMucVaTieuMuc
            // 
            this.cbTinhTongDenMucVaTieuMuc.AutoSize = true;
            this.cbTinhTongDenMucVaTieuMuc.HandledOnCheckChanged = false;
            this.cbTinhTongDenMucVaTieuMuc.keyPressActive = true;
            this.cbTinhTongDenMucVaTieuMuc.Location = new System.Drawing.Point(106, 22);
            this.cbTinhTongDenMucVaTieuMuc.Name = "cbTinhTongDenMucVaTieuMuc";
            this.cbTinhTongDenMucVaTieuMuc.Size = new System.Drawing.Size(122, 17);
            this.cbTinhTongDenMucVaTieuMuc.TabIndex = 0;
            this.cbTinhTongDenMucVaTieuMuc.Text = "Tính tổng đến Mục ";
            this.cbTinhTongDenMucVaTieuMuc.UseVisualStyleBackColor = true;
            // 
            // txtTENNVON_BK
            // 
            this.txtTENNVON_BK.app1 = null;
            this.txtTENNVON_BK.booAlowSendTabByKeyArrow = true;
            this.txtTENNVON_BK.currHeight = 0;
            this.txtTENNVON_BK.currWidth = 0;
            this.txtTENNVON_BK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTENNVON_BK.FormName = "";
            this.txtTENNVON_BK.isUpper = false;
            this.txtTENNVON_BK.keyName = "F3";
            this.txtTENNVON_BK.keyNameOpenForm = "F10";
            this.txtTENNVON_BK.keyPressActive = true;
            this.txtTENNVON_BK.Location = new System.Drawing.Point(327, 59);
            this.txtTENNVON_BK.MaxLength = 10;
            this.txtTENNVON_BK.Name = "txtTENNVON_BK";
            this.txtTENNVON_BK.NewFont = null;
            this.txtTENNVON_BK.NewSize = 0F;
            this.txtTENNVON_BK.onlyInputNumber = false;
            this.txtTENNVON_BK.ReadOnly = true;
            this.txtTENNVON_BK.RegExNot = "";
            this.txtTENNVON_BK.Size = new System.Drawing.Size(298, 20);
            this.txtTENNVON_BK.strToolTip = null;
            this.txtTENNVON_BK.TabIndex = 4;
            // 
            // txtTENCTMT_BK
            // 
            this.txtTENCTMT_BK.app1 = null;
            this.txtTENCTMT_BK.booAlowSendTabByKeyArrow = true;
            this.txtTENCTMT_BK.currHeight = 0;
            this.txtTENCTMT_BK.currWidth = 0;
            this.txtTENCTMT_BK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTENCTMT_BK.FormName = "";
            this.txtTENCTMT_BK.isUpper = false;
            this.txtTENCTMT_BK.keyName = "F3";
            this.txtTENCTMT_BK.keyNameOpenForm = "F10";
            this.txtTENCTMT_BK.keyPressActive = true;
            this.txtTENCTMT_BK.Location = new System.Drawing.Point(327, 83);
            this.txtTENCTMT_BK.MaxLength = 10;
            this.txtTENCTMT_BK.Name = "txtTENCTMT_BK";
            this.txtTENCTMT_BK.NewFont = null;
            this.txtTENCTMT_BK.NewSize = 0F;
            this.txtTENCTMT_BK.onlyInputNumber = false;
            this.txtTENCTMT_BK.ReadOnly = true;
            this.txtTENCTMT_BK.RegExNot = "";
            this.txtTENCTMT_BK.Size = new System.Drawing.Size(298, 20);
            this.txtTENCTMT_BK.strToolTip = null;
            this.txtTENCTMT_BK.TabIndex = 6;
            // 
            // ifS2008_Label19
            // 
            this.ifS2008_Label19.app1 = null;
            this.ifS2008_Label19.AutoSize = true;
            this.ifS2008_Label19.currHeight = 0;
            this.ifS2008_Label19.currWidth = 0;
            this.ifS2008_Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label19.Location = new System.Drawing.Point(239, 86);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.NewFont = null;
            this.ifS2008_Label19.NewSize = 0F;
            this.ifS2008_Label19.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label19.TabIndex = 12;
            this.ifS2008_Label19.Text = "Tên CTMT";
            // 
            // txtMACTMT_BK
            // 
            this.txtMACTMT_BK.app1 = null;
            this.txtMACTMT_BK.booAlowSendTabByKeyArrow = true;
            this.txtMACTMT_BK.currHeight = 0;
            this.txtMACTMT_BK.currWidth = 0;
            this.txtMACTMT_BK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMACTMT_BK.FormName = "";
            this.txtMACTMT_BK.isUpper = false;
            this.txtMACTMT_BK.keyName = "F3";
            this.txtMACTMT_BK.keyNameOpenForm = "F10";
            this.txtMACTMT_BK.keyPressActive = true;
            this.txtMACTMT_BK.Location = new System.Drawing.Point(106, 83);
            this.txtMACTMT_BK.MaxLength = 10;
            this.txtMACTMT_BK.Name = "txtMACTMT_BK";
            this.txtMACTMT_BK.NewFont = null;
            this.txtMACTMT_BK.NewSize = 0F;
            this.txtMACTMT_BK.onlyInputNumber = false;
            this.txtMACTMT_BK.RegExNot = "";
            this.txtMACTMT_BK.Size = new System.Drawing.Size(127, 20);
            this.txtMACTMT_BK.strToolTip = null;
            this.txtMACTMT_BK.TabIndex = 5;
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(6, 86);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(55, 13);
            this.ifS2008_Label16.TabIndex = 9;
            this.ifS2008_Label16.Text = "Mã CTMT";
            // 
            // txtMANVON_BK
            // 
            this.txtMANVON_BK.app1 = null;
            this.txtMANVON_BK.booAlowSendTabByKeyArrow = true;
            this.txtMANVON_BK.currHeight = 0;
            this.txtMANVON_BK.currWidth = 0;
            this.txtMANVON_BK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMANVON_BK.FormName = "";
            this.txtMANVON_BK.isUpper = false;
            this.txtMANVON_BK.keyName = "F3";
            this.txtMANVON_BK.keyNameOpenForm = "F10";
            this.txtMANVON_BK.keyPressActive = true;
            this.txtMANVON_BK.Location = new System.Drawing.Point(106, 60);
            this.txtMANVON_BK.MaxLength = 10;
            this.txtMANVON_BK.Name = "txtMANVON_BK";
            this.txtMANVON_BK.NewFont = null;
            this.txtMANVON_BK.NewSize = 0F;
            this.txtMANVON_BK.onlyInputNumber = false;
            this.txtMANVON_BK.RegExNot = "";
            this.txtMANVON_BK.Size = new System.Drawing.Size(127, 20);
            this.txtMANVON_BK.strToolTip = null;
            this.txtMANVON_BK.TabIndex = 3;
            // 
            // ifS2008_Label20
            // 
            this.ifS2008_Label20.app1 = null;
            this.ifS2008_Label20.AutoSize = true;
            this.ifS2008_Label20.currHeight = 0;
            this.ifS2008_Label20.currWidth = 0;
            this.ifS2008_Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label20.Location = new System.Drawing.Point(238, 62);
            this.ifS2008_Label20.Name = "ifS2008_Label20";
            this.ifS2008_Label20.NewFont = null;
            this.ifS2008_Label20.NewSize = 0F;
            this.ifS2008_Label20.Size = new System.Drawing.Size(79, 13);
            this.ifS2008_Label20.TabIndex = 11;
            this.ifS2008_Label20.Text = "Tên Nguồn NS";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(6, 63);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(75, 13);
            this.ifS2008_Label3.TabIndex = 8;
            this.ifS2008_Label3.Text = "Mã Nguồn NS";
            // 
            // cbTinhTongDenTMBK
            // 
            this.cbTinhTongDenTMBK.AutoSize = true;
            this.cbTinhTongDenTMBK.Checked = true;
            this.cbTinhTongDenTMBK.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTinhTongDenTMBK.HandledOnCheckChanged = false;
            this.cbTinhTongDenTMBK.keyPressActive = true;
            this.cbTinhTongDenTMBK.Location = new System.Drawing.Point(106, 41);
            this.cbTinhTongDenTMBK.Name = "cbTinhTongDenTMBK";
            this.cbTinhTongDenTMBK.Size = new System.Drawing.Size(138, 17);
            this.cbTinhTongDenTMBK.TabIndex = 1;
            this.cbTinhTongDenTMBK.Text = "Tính tổng đến tiểu mục";
            this.cbTinhTongDenTMBK.UseVisualStyleBackColor = true;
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
            this.dtNGAYKY.Location = new System.Drawing.Point(113, 176);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(68, 20);
            this.dtNGAYKY.TabIndex = 47;
            this.dtNGAYKY.Text = "13102017";
            this.dtNGAYKY.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2017;
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(13, 179);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label10.TabIndex = 48;
            this.ifS2008_Label10.Text = "Ngày ký";
            // 
            // txtnoiky
            // 
            this.txtnoiky.app1 = null;
            this.txtnoiky.booAlowSendTabByKeyArrow = true;
            this.txtnoiky.currHeight = 0;
            this.txtnoiky.currWidth = 0;
            this.txtnoiky.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtnoiky.FormName = "";
            this.txtnoiky.isUpper = false;
            this.txtnoiky.keyName = "F3";
            this.txtnoiky.keyNameOpenForm = "F10";
            this.txtnoiky.keyPressActive = true;
            this.txtnoiky.Location = new System.Drawing.Point(334, 176);
            this.txtnoiky.MaxLength = 15;
            this.txtnoiky.Name = "txtnoiky";
            this.txtnoiky.NewFont = null;
            this.txtnoiky.NewSize = 0F;
            this.txtnoiky.onlyInputNumber = false;
            this.txtnoiky.RegExNot = "";
            this.txtnoiky.Size = new System.Drawing.Size(127, 20);
            this.txtnoiky.strToolTip = null;
            this.txtnoiky.TabIndex = 49;
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(246, 179);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(37, 13);
            this.ifS2008_Label1.TabIndex = 50;
            this.ifS2008_Label1.Text = "Nơi ký";
            // 
            // chkDisplay_ctu
            // 
            this.chkDisplay_ctu.AutoSize = true;
            this.chkDisplay_ctu.Checked = true;
            this.chkDisplay_ctu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplay_ctu.HandledOnCheckChanged = false;
            this.chkDisplay_ctu.keyPressActive = true;
            this.chkDisplay_ctu.Location = new System.Drawing.Point(113, 203);
            this.chkDisplay_ctu.Name = "chkDisplay_ctu";
            this.chkDisplay_ctu.Size = new System.Drawing.Size(151, 17);
            this.chkDisplay_ctu.TabIndex = 51;
            this.chkDisplay_ctu.Text = "Hiển thị thông tin chứng từ";
            this.chkDisplay_ctu.UseVisualStyleBackColor = true;
            // 
            // chkDisplay_hdon
            // 
            this.chkDisplay_hdon.AutoSize = true;
            this.chkDisplay_hdon.Checked = true;
            this.chkDisplay_hdon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplay_hdon.HandledOnCheckChanged = false;
            this.chkDisplay_hdon.keyPressActive = true;
            this.chkDisplay_hdon.Location = new System.Drawing.Point(334, 202);
            this.chkDisplay_hdon.Name = "chkDisplay_hdon";
            this.chkDisplay_hdon.Size = new System.Drawing.Size(149, 17);
            this.chkDisplay_hdon.TabIndex = 52;
            this.chkDisplay_hdon.Text = "Hiển thị thông tin hóa đơn";
            this.chkDisplay_hdon.UseVisualStyleBackColor = true;
            // 
            // chk14page
            // 
            this.chk14page.AutoSize = true;
            this.chk14page.Checked = true;
            this.chk14page.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk14page.HandledOnCheckChanged = false;
            this.chk14page.keyPressActive = true;
            this.chk14page.Location = new System.Drawing.Point(492, 201);
            this.chk14page.Name = "chk14page";
            this.chk14page.Size = new System.Drawing.Size(126, 17);
            this.chk14page.TabIndex = 53;
            this.chk14page.Text = "Trang 2, lùi 1/4 trang";
            this.chk14page.UseVisualStyleBackColor = true;
            // 
            // BangkeChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chk14page);
            this.Controls.Add(this.chkDisplay_hdon);
            this.Controls.Add(this.chkDisplay_ctu);
            this.Controls.Add(this.txtnoiky);
            this.Controls.Add(this.ifS2008_Label1);
            this.Controls.Add(this.dtNGAYKY);
            this.Controls.Add(this.ifS2008_GroupBox2);
            this.Controls.Add(this.ifS2008_Label10);
            this.Name = "BangkeChungTu";
            this.Size = new System.Drawing.Size(648, 276);
            this.ifS2008_GroupBox2.ResumeLayout(false);
            this.ifS2008_GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
       
        public IFS2008_TextBox txtnoiky;
        private IFS2008_Label ifS2008_Label1;
        public IFS2008_CheckBox chkDisplay_ctu;
        public IFS2008_CheckBox chkDisplay_hdon;
        public IFS2008_CheckBox chk14page;
    }
}
