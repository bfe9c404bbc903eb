using IFS2008_Controls;

namespace DynamicReport
{
    partial class frmDM_BAOCAO_ThemMoi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_RadioButton rdoThemNhomBieu;
        private IFS2008_RadioButton rdoThemBieu;
        private IFS2008_ButtonText btnDongY;
        private IFS2008_ButtonText btnBoQua;
        private IFS2008_Panel ifS2008_Panel1;
        private IFS2008_TextBox txtMauSo;
        private IFS2008_TextBox txtTenBieu;
        private IFS2008_Label lblTenBieu;
        private IFS2008_GroupBox ifS2008_GroupBox2;
        private IFS2008_RadioButton rdoBaoCaoTaiChinhCT;
        private IFS2008_RadioButton rdoBaoCaoTaiChinhTH;
        private IFS2008_RadioButton rdoSoKTTongHop;
        private IFS2008_RadioButton rdoSoKTChiTiet;
        private IFS2008_Label ifS2008_Label3;
        private IFS2008_CheckBox chkLoaiTienTe;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_TextBoxNumber txtSoThuTu;
        private IFS2008_CheckBox chkHidden;
        private IFS2008_ComboBox cboNhom;
        private IFS2008_CheckBox chkSoKeToan;
        private IFS2008_TextBox txtMaBieu;
        private IFS2008_Label ifS2008_Label4;
        private IFS2008_CheckBox chkEnableGrap;
        private IFS2008_Label ifS2008_Label2;
        private IFS2008_ComboBox cboPhanHe;
        private IFS2008_CheckBox chkLocBaoCaoPS;  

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
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.rdoThemNhomBieu = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoThemBieu = new IFS2008_Controls.IFS2008_RadioButton();
            this.btnDongY = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnBoQua = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_Panel1 = new IFS2008_Controls.IFS2008_Panel();
            this.txtMaBieu = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoThuTu = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtMauSo = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTenBieu = new IFS2008_Controls.IFS2008_TextBox();
            this.lblTenBieu = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox2 = new IFS2008_Controls.IFS2008_GroupBox();
            this.rdoBaoCaoTaiChinhCT = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoBaoCaoTaiChinhTH = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoSoKTTongHop = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoSoKTChiTiet = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.chkLoaiTienTe = new IFS2008_Controls.IFS2008_CheckBox();
            this.chkHidden = new IFS2008_Controls.IFS2008_CheckBox();
            this.cboNhom = new IFS2008_Controls.IFS2008_ComboBox();
            this.chkSoKeToan = new IFS2008_Controls.IFS2008_CheckBox();
            this.chkEnableGrap = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.cboPhanHe = new IFS2008_Controls.IFS2008_ComboBox();
            this.chkLocBaoCaoPS = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.ifS2008_Panel1.SuspendLayout();
            this.ifS2008_GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.rdoThemNhomBieu);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoThemBieu);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(7, 6);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(420, 36);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            // 
            // rdoThemNhomBieu
            // 
            this.rdoThemNhomBieu.AutoSize = true;
            this.rdoThemNhomBieu.keyPressActive = true;
            this.rdoThemNhomBieu.Location = new System.Drawing.Point(142, 12);
            this.rdoThemNhomBieu.Name = "rdoThemNhomBieu";
            this.rdoThemNhomBieu.Size = new System.Drawing.Size(104, 17);
            this.rdoThemNhomBieu.TabIndex = 1;
            this.rdoThemNhomBieu.Text = "Thêm nhóm biểu";
            this.rdoThemNhomBieu.UseVisualStyleBackColor = true;
            this.rdoThemNhomBieu.CheckedChanged += new System.EventHandler(this.rdoThemBieu_CheckedChanged);
            // 
            // rdoThemBieu
            // 
            this.rdoThemBieu.AutoSize = true;
            this.rdoThemBieu.Checked = true;
            this.rdoThemBieu.keyPressActive = true;
            this.rdoThemBieu.Location = new System.Drawing.Point(7, 12);
            this.rdoThemBieu.Name = "rdoThemBieu";
            this.rdoThemBieu.Size = new System.Drawing.Size(75, 17);
            this.rdoThemBieu.TabIndex = 0;
            this.rdoThemBieu.TabStop = true;
            this.rdoThemBieu.Text = "Thêm biểu";
            this.rdoThemBieu.UseVisualStyleBackColor = true;
            this.rdoThemBieu.CheckedChanged += new System.EventHandler(this.rdoThemBieu_CheckedChanged);
            // 
            // btnDongY
            // 
            this.btnDongY.app1 = null;
            this.btnDongY.currHeight = 0;
            this.btnDongY.currWidth = 0;
            this.btnDongY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDongY.Location = new System.Drawing.Point(433, 13);
            this.btnDongY.Name = "btnDongY";
            this.btnDongY.NewFont = null;
            this.btnDongY.NewSize = 0F;
            this.btnDongY.Size = new System.Drawing.Size(75, 23);
            this.btnDongY.TabIndex = 9;
            this.btnDongY.Text = "Đồ&ng ý";
            this.btnDongY.UseVisualStyleBackColor = true;
            this.btnDongY.Click += new System.EventHandler(this.btnDongY_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.app1 = null;
            this.btnBoQua.currHeight = 0;
            this.btnBoQua.currWidth = 0;
            this.btnBoQua.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBoQua.Location = new System.Drawing.Point(433, 43);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.NewFont = null;
            this.btnBoQua.NewSize = 0F;
            this.btnBoQua.Size = new System.Drawing.Size(75, 23);
            this.btnBoQua.TabIndex = 10;
            this.btnBoQua.Text = "&Bỏ qua";
            this.btnBoQua.UseVisualStyleBackColor = true;
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // ifS2008_Panel1
            // 
            this.ifS2008_Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ifS2008_Panel1.Controls.Add(this.txtMaBieu);
            this.ifS2008_Panel1.Controls.Add(this.ifS2008_Label4);
            this.ifS2008_Panel1.Controls.Add(this.ifS2008_Label1);
            this.ifS2008_Panel1.Controls.Add(this.txtSoThuTu);
            this.ifS2008_Panel1.Controls.Add(this.txtMauSo);
            this.ifS2008_Panel1.Controls.Add(this.txtTenBieu);
            this.ifS2008_Panel1.Controls.Add(this.lblTenBieu);
            this.ifS2008_Panel1.Location = new System.Drawing.Point(7, 48);
            this.ifS2008_Panel1.Name = "ifS2008_Panel1";
            this.ifS2008_Panel1.Size = new System.Drawing.Size(420, 91);
            this.ifS2008_Panel1.TabIndex = 1;
            // 
            // txtMaBieu
            // 
            this.txtMaBieu.app1 = null;
            this.txtMaBieu.booAlowSendTabByKeyArrow = true;
            this.txtMaBieu.currHeight = 0;
            this.txtMaBieu.currWidth = 0;
            this.txtMaBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaBieu.FormName = "";
            this.txtMaBieu.isUpper = false;
            this.txtMaBieu.keyName = "F3";
            this.txtMaBieu.keyNameOpenForm = "F10";
            this.txtMaBieu.keyPressActive = true;
            this.txtMaBieu.Location = new System.Drawing.Point(59, 34);
            this.txtMaBieu.MaxLength = 200;
            this.txtMaBieu.Name = "txtMaBieu";
            this.txtMaBieu.NewFont = null;
            this.txtMaBieu.NewSize = 0F;
            this.txtMaBieu.onlyInputNumber = false;
            this.txtMaBieu.Size = new System.Drawing.Size(159, 20);
            this.txtMaBieu.strToolTip = null;
            this.txtMaBieu.TabIndex = 1;
            this.txtMaBieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaBieu_KeyPress);
            this.txtMaBieu.TextChanged += new System.EventHandler(this.txtMaBieu_TextChanged);
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(4, 37);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(45, 13);
            this.ifS2008_Label4.TabIndex = 11;
            this.ifS2008_Label4.Text = "Mã biểu";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(4, 66);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(50, 13);
            this.ifS2008_Label1.TabIndex = 10;
            this.ifS2008_Label1.Text = "Số thứ tự";
            // 
            // txtSoThuTu
            // 
            this.txtSoThuTu._AllowCelling = false;
            this.txtSoThuTu._DecimalSeperate = '.';
            this.txtSoThuTu._GroupSeperate = ' ';
            this.txtSoThuTu._MaxLength = ((IFS2008_Controls.OverDecimal)(17));
            this.txtSoThuTu._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)(0));
            this.txtSoThuTu._NumOfGroup = ((IFS2008_Controls.NumofGroup)(3));
            this.txtSoThuTu._SetPathFileConfig = "confnb.resx";
            this.txtSoThuTu.AllowSoAm = false;
            this.txtSoThuTu.app1 = null;
            this.txtSoThuTu.booAlowSendTabByKeyArrow = true;
            this.txtSoThuTu.currHeight = 0;
            this.txtSoThuTu.currWidth = 0;
            this.txtSoThuTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoThuTu.FormName = "";
            this.txtSoThuTu.IsShow_Message = true;
            this.txtSoThuTu.isUpper = false;
            this.txtSoThuTu.keyName = "F3";
            this.txtSoThuTu.keyNameOpenForm = "F10";
            this.txtSoThuTu.keyPressActive = true;
            this.txtSoThuTu.Location = new System.Drawing.Point(59, 61);
            this.txtSoThuTu.MaxLength = 100;
            this.txtSoThuTu.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtSoThuTu.Name = "txtSoThuTu";
            this.txtSoThuTu.NewFont = null;
            this.txtSoThuTu.NewSize = 0;
            this.txtSoThuTu.onlyInputNumber = false;
            this.txtSoThuTu.Size = new System.Drawing.Size(61, 21);
            this.txtSoThuTu.strToolTip = null;
            this.txtSoThuTu.TabIndex = 3;
            this.txtSoThuTu.Text = "0";
            this.txtSoThuTu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoThuTu.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.TUYENG;
            this.txtSoThuTu.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtMauSo
            // 
            this.txtMauSo.app1 = null;
            this.txtMauSo.booAlowSendTabByKeyArrow = true;
            this.txtMauSo.currHeight = 0;
            this.txtMauSo.currWidth = 0;
            this.txtMauSo.Enabled = false;
            this.txtMauSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMauSo.FormName = "";
            this.txtMauSo.isUpper = false;
            this.txtMauSo.keyName = "F3";
            this.txtMauSo.keyNameOpenForm = "F10";
            this.txtMauSo.keyPressActive = true;
            this.txtMauSo.Location = new System.Drawing.Point(224, 34);
            this.txtMauSo.MaxLength = 200;
            this.txtMauSo.Name = "txtMauSo";
            this.txtMauSo.NewFont = null;
            this.txtMauSo.NewSize = 0F;
            this.txtMauSo.onlyInputNumber = false;
            this.txtMauSo.Size = new System.Drawing.Size(191, 20);
            this.txtMauSo.strToolTip = null;
            this.txtMauSo.TabIndex = 2;
            // 
            // txtTenBieu
            // 
            this.txtTenBieu.app1 = null;
            this.txtTenBieu.booAlowSendTabByKeyArrow = true;
            this.txtTenBieu.currHeight = 0;
            this.txtTenBieu.currWidth = 0;
            this.txtTenBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenBieu.FormName = "";
            this.txtTenBieu.isUpper = false;
            this.txtTenBieu.keyName = "F3";
            this.txtTenBieu.keyNameOpenForm = "F10";
            this.txtTenBieu.keyPressActive = true;
            this.txtTenBieu.Location = new System.Drawing.Point(59, 8);
            this.txtTenBieu.MaxLength = 200;
            this.txtTenBieu.Name = "txtTenBieu";
            this.txtTenBieu.NewFont = null;
            this.txtTenBieu.NewSize = 0F;
            this.txtTenBieu.onlyInputNumber = false;
            this.txtTenBieu.Size = new System.Drawing.Size(356, 20);
            this.txtTenBieu.strToolTip = null;
            this.txtTenBieu.TabIndex = 0;
            // 
            // lblTenBieu
            // 
            this.lblTenBieu.app1 = null;
            this.lblTenBieu.AutoSize = true;
            this.lblTenBieu.currHeight = 0;
            this.lblTenBieu.currWidth = 0;
            this.lblTenBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenBieu.Location = new System.Drawing.Point(4, 11);
            this.lblTenBieu.Name = "lblTenBieu";
            this.lblTenBieu.NewFont = null;
            this.lblTenBieu.NewSize = 0F;
            this.lblTenBieu.Size = new System.Drawing.Size(49, 13);
            this.lblTenBieu.TabIndex = 0;
            this.lblTenBieu.Text = "Tên biểu";
            // 
            // ifS2008_GroupBox2
            // 
            this.ifS2008_GroupBox2.Controls.Add(this.rdoBaoCaoTaiChinhCT);
            this.ifS2008_GroupBox2.Controls.Add(this.rdoBaoCaoTaiChinhTH);
            this.ifS2008_GroupBox2.Controls.Add(this.rdoSoKTTongHop);
            this.ifS2008_GroupBox2.Controls.Add(this.rdoSoKTChiTiet);
            this.ifS2008_GroupBox2.Location = new System.Drawing.Point(7, 145);
            this.ifS2008_GroupBox2.Name = "ifS2008_GroupBox2";
            this.ifS2008_GroupBox2.Size = new System.Drawing.Size(420, 125);
            this.ifS2008_GroupBox2.TabIndex = 2;
            this.ifS2008_GroupBox2.TabStop = false;
            this.ifS2008_GroupBox2.Text = "Dạng biểu";
            // 
            // rdoBaoCaoTaiChinhCT
            // 
            this.rdoBaoCaoTaiChinhCT.keyPressActive = true;
            this.rdoBaoCaoTaiChinhCT.Location = new System.Drawing.Point(28, 84);
            this.rdoBaoCaoTaiChinhCT.Name = "rdoBaoCaoTaiChinhCT";
            this.rdoBaoCaoTaiChinhCT.Size = new System.Drawing.Size(347, 32);
            this.rdoBaoCaoTaiChinhCT.TabIndex = 3;
            this.rdoBaoCaoTaiChinhCT.TabStop = true;
            this.rdoBaoCaoTaiChinhCT.Text = "Báo cáo tài chính chi tiết (Khai báo chỉ tiêu bà mã chỉ tiêu báo cáo nhưng có th" +
    "êm 5 nhóm chi tiết liên quan theo yêu cầu quản lý)";
            this.rdoBaoCaoTaiChinhCT.UseVisualStyleBackColor = true;
            // 
            // rdoBaoCaoTaiChinhTH
            // 
            this.rdoBaoCaoTaiChinhTH.AutoSize = true;
            this.rdoBaoCaoTaiChinhTH.keyPressActive = true;
            this.rdoBaoCaoTaiChinhTH.Location = new System.Drawing.Point(28, 64);
            this.rdoBaoCaoTaiChinhTH.Name = "rdoBaoCaoTaiChinhTH";
            this.rdoBaoCaoTaiChinhTH.Size = new System.Drawing.Size(354, 17);
            this.rdoBaoCaoTaiChinhTH.TabIndex = 2;
            this.rdoBaoCaoTaiChinhTH.TabStop = true;
            this.rdoBaoCaoTaiChinhTH.Text = "Báo cáo tài chính tổng hợp (Khai báo chỉ tiêu và mã chỉ tiêu báo cáo)";
            this.rdoBaoCaoTaiChinhTH.UseVisualStyleBackColor = true;
            // 
            // rdoSoKTTongHop
            // 
            this.rdoSoKTTongHop.AutoSize = true;
            this.rdoSoKTTongHop.keyPressActive = true;
            this.rdoSoKTTongHop.Location = new System.Drawing.Point(28, 41);
            this.rdoSoKTTongHop.Name = "rdoSoKTTongHop";
            this.rdoSoKTTongHop.Size = new System.Drawing.Size(347, 17);
            this.rdoSoKTTongHop.TabIndex = 1;
            this.rdoSoKTTongHop.TabStop = true;
            this.rdoSoKTTongHop.Text = "Sổ kế toán tổng hợp (Chỉ có 4 nhóm chi tiết liên quan theo Y/C QLý)";
            this.rdoSoKTTongHop.UseVisualStyleBackColor = true;
            // 
            // rdoSoKTChiTiet
            // 
            this.rdoSoKTChiTiet.AutoSize = true;
            this.rdoSoKTChiTiet.Checked = true;
            this.rdoSoKTChiTiet.keyPressActive = true;
            this.rdoSoKTChiTiet.Location = new System.Drawing.Point(28, 18);
            this.rdoSoKTChiTiet.Name = "rdoSoKTChiTiet";
            this.rdoSoKTChiTiet.Size = new System.Drawing.Size(289, 17);
            this.rdoSoKTChiTiet.TabIndex = 0;
            this.rdoSoKTChiTiet.TabStop = true;
            this.rdoSoKTChiTiet.Text = "Sổ kế toán chi tiết (Chi tiết đến từng chứng từ phát sinh)";
            this.rdoSoKTChiTiet.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(7, 279);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(35, 13);
            this.ifS2008_Label3.TabIndex = 5;
            this.ifS2008_Label3.Text = "Nhóm";
            // 
            // chkLoaiTienTe
            // 
            this.chkLoaiTienTe.AutoSize = true;
            this.chkLoaiTienTe.keyPressActive = true;
            this.chkLoaiTienTe.Location = new System.Drawing.Point(10, 337);
            this.chkLoaiTienTe.Name = "chkLoaiTienTe";
            this.chkLoaiTienTe.Size = new System.Drawing.Size(216, 17);
            this.chkLoaiTienTe.TabIndex = 5;
            this.chkLoaiTienTe.Text = "Cho phép được lựa chọn các loại tiền tệ";
            this.chkLoaiTienTe.UseVisualStyleBackColor = true;
            // 
            // chkHidden
            // 
            this.chkHidden.AutoSize = true;
            this.chkHidden.keyPressActive = true;
            this.chkHidden.Location = new System.Drawing.Point(243, 337);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Size = new System.Drawing.Size(81, 17);
            this.chkHidden.TabIndex = 6;
            this.chkHidden.Text = "Ẩn báo cáo";
            this.chkHidden.UseVisualStyleBackColor = true;
            // 
            // cboNhom
            // 
            this.cboNhom.FormattingEnabled = true;
            this.cboNhom.keyPressActive = true;
            this.cboNhom.Location = new System.Drawing.Point(64, 276);
            this.cboNhom.Name = "cboNhom";
            this.cboNhom.Size = new System.Drawing.Size(359, 21);
            this.cboNhom.Sorted = true;
            this.cboNhom.TabIndex = 3;
            // 
            // chkSoKeToan
            // 
            this.chkSoKeToan.AutoSize = true;
            this.chkSoKeToan.keyPressActive = true;
            this.chkSoKeToan.Location = new System.Drawing.Point(342, 337);
            this.chkSoKeToan.Name = "chkSoKeToan";
            this.chkSoKeToan.Size = new System.Drawing.Size(78, 17);
            this.chkSoKeToan.TabIndex = 7;
            this.chkSoKeToan.Text = "Sổ kế toán";
            this.chkSoKeToan.UseVisualStyleBackColor = true;
            // 
            // chkEnableGrap
            // 
            this.chkEnableGrap.AutoSize = true;
            this.chkEnableGrap.keyPressActive = true;
            this.chkEnableGrap.Location = new System.Drawing.Point(243, 360);
            this.chkEnableGrap.Name = "chkEnableGrap";
            this.chkEnableGrap.Size = new System.Drawing.Size(87, 17);
            this.chkEnableGrap.TabIndex = 9;
            this.chkEnableGrap.Text = "Hiện biểu đồ";
            this.chkEnableGrap.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(7, 306);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(47, 13);
            this.ifS2008_Label2.TabIndex = 5;
            this.ifS2008_Label2.Text = "Phân hệ";
            // 
            // cboPhanHe
            // 
            this.cboPhanHe.FormattingEnabled = true;
            this.cboPhanHe.keyPressActive = true;
            this.cboPhanHe.Location = new System.Drawing.Point(64, 303);
            this.cboPhanHe.Name = "cboPhanHe";
            this.cboPhanHe.Size = new System.Drawing.Size(359, 21);
            this.cboPhanHe.Sorted = true;
            this.cboPhanHe.TabIndex = 4;
            this.cboPhanHe.SelectedValueChanged += new System.EventHandler(this.cboPhanHe_SelectedValueChanged);
            // 
            // chkLocBaoCaoPS
            // 
            this.chkLocBaoCaoPS.AutoSize = true;
            this.chkLocBaoCaoPS.keyPressActive = true;
            this.chkLocBaoCaoPS.Location = new System.Drawing.Point(10, 360);
            this.chkLocBaoCaoPS.Name = "chkLocBaoCaoPS";
            this.chkLocBaoCaoPS.Size = new System.Drawing.Size(174, 17);
            this.chkLocBaoCaoPS.TabIndex = 8;
            this.chkLocBaoCaoPS.Text = "Lọc báo cáo theo điều kiện PS";
            this.chkLocBaoCaoPS.UseVisualStyleBackColor = true;
            // 
            // frmDM_BAOCAO_ThemMoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 390);
            this.Controls.Add(this.chkSoKeToan);
            this.Controls.Add(this.cboPhanHe);
            this.Controls.Add(this.cboNhom);
            this.Controls.Add(this.chkLocBaoCaoPS);
            this.Controls.Add(this.chkEnableGrap);
            this.Controls.Add(this.chkHidden);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.chkLoaiTienTe);
            this.Controls.Add(this.ifS2008_Label3);
            this.Controls.Add(this.ifS2008_GroupBox2);
            this.Controls.Add(this.ifS2008_Panel1);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnDongY);
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Name = "frmDM_BAOCAO_ThemMoi";
            this.Text = "frmDM_BAOCAO_ThemMoi";
            this.Load += new System.EventHandler(this.frmDM_BAOCAO_ThemMoi_Load);
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ifS2008_Panel1.ResumeLayout(false);
            this.ifS2008_Panel1.PerformLayout();
            this.ifS2008_GroupBox2.ResumeLayout(false);
            this.ifS2008_GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
