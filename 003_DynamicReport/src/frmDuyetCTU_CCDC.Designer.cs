namespace DynamicReport
{
    partial class frmDuyetCTU_CCDC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private IFS2008_Controls.IFS2008_GroupBox grb;
        private IFS2008_Controls.IFS2008_Label lblTrangThai;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_CTUKT;
        private IFS2008_Controls.IFS2008_Label lblCTKT__NGAY_CTU_1;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_HHOA;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_PTNX;
        private IFS2008_Controls.IFS2008_Label lblCTKT__NGAY_CTU_2;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_HHOA;
        private IFS2008_Controls.IFS2008_Label lblKTCB__USERS;
        private IFS2008_Controls.IFS2008_Label lblCTKT__SO_CTU_1;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_KHO;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_CTUKT;
        private IFS2008_Controls.IFS2008_Label lblCTKT__SO_CTU_2;
        private IFS2008_Controls.IFS2008_Label lblCTKT__SO_TIEN_2;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_KHO;
        private IFS2008_Controls.IFS2008_Label lblCTKT__SO_TIEN_1;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_PTNX;
        private IFS2008_Controls.IFS2008_Button btnBoTat;
        private IFS2008_Controls.IFS2008_Button btnExit;
        private IFS2008_Controls.IFS2008_Button btnOk;
        private IFS2008_Controls.IFS2008_Button btnChonTat;
        private IFS2008_Controls.IFS2008_Button btnLocCtu;
        private IFS2008_Controls.IFS2008_Mutil_DataGridView dgrDetail;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_NVON;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_NVON;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_LOAIKHOAN;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_DTTH;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_CPXD;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_CHUONG;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_DTPN;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_LOAIKHOAN;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_DTTH;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_CPXD;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_CHUONG;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_DTPN;
        private IFS2008_Controls.IFS2008_Button btnKTCB__USERS;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_CTUKT;
        private IFS2008_Controls.IFS2008_TextBox txtCTKT__SO_CTU_1;
        private IFS2008_Controls.IFS2008_TextBox txtCTKT__SO_CTU_2;
        private IFS2008_Controls.IFS2008_DateTextBox dtbCTKT__NGAY_CTU_1;
        private IFS2008_Controls.IFS2008_DateTextBox dtbCTKT__NGAY_CTU_2;
        private IFS2008_Controls.IFS2008_ComboBox cbbTrangThai;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtCTKT__SO_TIEN_2;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtCTKT__SO_TIEN_1;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__USERS;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_CPXD;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_DTTH;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_DTPN;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_LOAIKHOAN;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_CHUONG;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_NVON;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_PTNX;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_HHOA;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_KHO;
        private IFS2008_Controls.IFS2008_Panel pnlDM_DONVI__DM_DONVI;
        private IFS2008_Controls.IFS2008_Button btnDM_DONVI__DM_DONVI;
        private IFS2008_Controls.IFS2008_TextBox txtDM_DONVI__DM_DONVI;
        private IFS2008_Controls.IFS2008_Label lblDM_DONVI__DM_DONVI;
        private IFS2008_Controls.IFS2008_TextBox txtKTCB__DM_KMCP;
        private IFS2008_Controls.IFS2008_Button btnKTCB__DM_KMCP;
        private IFS2008_Controls.IFS2008_Label lblKTCB__DM_KMCP;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuyetCTU_CCDC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grb = new IFS2008_Controls.IFS2008_GroupBox();
            this.pnlDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Panel();
            this.btnDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Button();
            this.txtDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Label();
            this.txtCTKT__SO_TIEN_1 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtCTKT__SO_TIEN_2 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.cbbTrangThai = new IFS2008_Controls.IFS2008_ComboBox();
            this.dtbCTKT__NGAY_CTU_2 = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.dtbCTKT__NGAY_CTU_1 = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtCTKT__SO_CTU_2 = new IFS2008_Controls.IFS2008_TextBox();
            this.txtCTKT__SO_CTU_1 = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__USERS = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_CPXD = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_DTTH = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_DTPN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_KMCP = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_CHUONG = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_NVON = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_PTNX = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_HHOA = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_KHO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKTCB__DM_CTUKT = new IFS2008_Controls.IFS2008_TextBox();
            this.btnKTCB__DM_HHOA = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_KMCP = new IFS2008_Controls.IFS2008_Button();
            this.lblTrangThai = new IFS2008_Controls.IFS2008_Label();
            this.btnKTCB__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_DTTH = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_NVON = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__USERS = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_CPXD = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_CHUONG = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_DTPN = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_PTNX = new IFS2008_Controls.IFS2008_Button();
            this.btnKTCB__DM_CTUKT = new IFS2008_Controls.IFS2008_Button();
            this.lblKTCB__DM_CTUKT = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_HHOA = new IFS2008_Controls.IFS2008_Label();
            this.lblCTKT__NGAY_CTU_1 = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__USERS = new IFS2008_Controls.IFS2008_Label();
            this.btnKTCB__DM_KHO = new IFS2008_Controls.IFS2008_Button();
            this.lblCTKT__NGAY_CTU_2 = new IFS2008_Controls.IFS2008_Label();
            this.lblCTKT__SO_TIEN_2 = new IFS2008_Controls.IFS2008_Label();
            this.lblCTKT__SO_CTU_2 = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_KHO = new IFS2008_Controls.IFS2008_Label();
            this.lblCTKT__SO_CTU_1 = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_KMCP = new IFS2008_Controls.IFS2008_Label();
            this.lblCTKT__SO_TIEN_1 = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_DTTH = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_NVON = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_CPXD = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_CHUONG = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_DTPN = new IFS2008_Controls.IFS2008_Label();
            this.lblKTCB__DM_PTNX = new IFS2008_Controls.IFS2008_Label();
            this.btnBoTat = new IFS2008_Controls.IFS2008_Button();
            this.btnExit = new IFS2008_Controls.IFS2008_Button();
            this.btnOk = new IFS2008_Controls.IFS2008_Button();
            this.btnChonTat = new IFS2008_Controls.IFS2008_Button();
            this.btnLocCtu = new IFS2008_Controls.IFS2008_Button();
            this.dgrDetail = new IFS2008_Controls.IFS2008_Mutil_DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.grb.SuspendLayout();
            this.pnlDM_DONVI__DM_DONVI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb.Controls.Add(this.pnlDM_DONVI__DM_DONVI);
            this.grb.Controls.Add(this.txtCTKT__SO_TIEN_1);
            this.grb.Controls.Add(this.txtCTKT__SO_TIEN_2);
            this.grb.Controls.Add(this.cbbTrangThai);
            this.grb.Controls.Add(this.dtbCTKT__NGAY_CTU_2);
            this.grb.Controls.Add(this.dtbCTKT__NGAY_CTU_1);
            this.grb.Controls.Add(this.txtCTKT__SO_CTU_2);
            this.grb.Controls.Add(this.txtCTKT__SO_CTU_1);
            this.grb.Controls.Add(this.txtKTCB__USERS);
            this.grb.Controls.Add(this.txtKTCB__DM_CPXD);
            this.grb.Controls.Add(this.txtKTCB__DM_DTTH);
            this.grb.Controls.Add(this.txtKTCB__DM_DTPN);
            this.grb.Controls.Add(this.txtKTCB__DM_KMCP);
            this.grb.Controls.Add(this.txtKTCB__DM_LOAIKHOAN);
            this.grb.Controls.Add(this.txtKTCB__DM_CHUONG);
            this.grb.Controls.Add(this.txtKTCB__DM_NVON);
            this.grb.Controls.Add(this.txtKTCB__DM_PTNX);
            this.grb.Controls.Add(this.txtKTCB__DM_HHOA);
            this.grb.Controls.Add(this.txtKTCB__DM_KHO);
            this.grb.Controls.Add(this.txtKTCB__DM_CTUKT);
            this.grb.Controls.Add(this.btnKTCB__DM_HHOA);
            this.grb.Controls.Add(this.btnKTCB__DM_KMCP);
            this.grb.Controls.Add(this.lblTrangThai);
            this.grb.Controls.Add(this.btnKTCB__DM_LOAIKHOAN);
            this.grb.Controls.Add(this.btnKTCB__DM_DTTH);
            this.grb.Controls.Add(this.btnKTCB__DM_NVON);
            this.grb.Controls.Add(this.btnKTCB__USERS);
            this.grb.Controls.Add(this.btnKTCB__DM_CPXD);
            this.grb.Controls.Add(this.btnKTCB__DM_CHUONG);
            this.grb.Controls.Add(this.btnKTCB__DM_DTPN);
            this.grb.Controls.Add(this.btnKTCB__DM_PTNX);
            this.grb.Controls.Add(this.btnKTCB__DM_CTUKT);
            this.grb.Controls.Add(this.lblKTCB__DM_CTUKT);
            this.grb.Controls.Add(this.lblKTCB__DM_HHOA);
            this.grb.Controls.Add(this.lblCTKT__NGAY_CTU_1);
            this.grb.Controls.Add(this.lblKTCB__USERS);
            this.grb.Controls.Add(this.btnKTCB__DM_KHO);
            this.grb.Controls.Add(this.lblCTKT__NGAY_CTU_2);
            this.grb.Controls.Add(this.lblCTKT__SO_TIEN_2);
            this.grb.Controls.Add(this.lblCTKT__SO_CTU_2);
            this.grb.Controls.Add(this.lblKTCB__DM_KHO);
            this.grb.Controls.Add(this.lblCTKT__SO_CTU_1);
            this.grb.Controls.Add(this.lblKTCB__DM_KMCP);
            this.grb.Controls.Add(this.lblCTKT__SO_TIEN_1);
            this.grb.Controls.Add(this.lblKTCB__DM_LOAIKHOAN);
            this.grb.Controls.Add(this.lblKTCB__DM_DTTH);
            this.grb.Controls.Add(this.lblKTCB__DM_NVON);
            this.grb.Controls.Add(this.lblKTCB__DM_CPXD);
            this.grb.Controls.Add(this.lblKTCB__DM_CHUONG);
            this.grb.Controls.Add(this.lblKTCB__DM_DTPN);
            this.grb.Controls.Add(this.lblKTCB__DM_PTNX);
            this.grb.Location = new System.Drawing.Point(7, -1);
            this.grb.Name = "grb";
            this.grb.Size = new System.Drawing.Size(882, 176);
            this.grb.TabIndex = 0;
            this.grb.TabStop = false;
            // 
            // pnlDM_DONVI__DM_DONVI
            // 
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.btnDM_DONVI__DM_DONVI);
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.txtDM_DONVI__DM_DONVI);
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.lblDM_DONVI__DM_DONVI);
            this.pnlDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(608, 104);
            this.pnlDM_DONVI__DM_DONVI.Name = "pnlDM_DONVI__DM_DONVI";
            this.pnlDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(268, 25);
            this.pnlDM_DONVI__DM_DONVI.TabIndex = 18;
            this.pnlDM_DONVI__DM_DONVI.Visible = false;
            // 
            // btnDM_DONVI__DM_DONVI
            // 
            this.btnDM_DONVI__DM_DONVI.app1 = null;
            this.btnDM_DONVI__DM_DONVI.currHeight = 0;
            this.btnDM_DONVI__DM_DONVI.currWidth = 0;
            this.btnDM_DONVI__DM_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDM_DONVI__DM_DONVI.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnDM_DONVI__DM_DONVI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(245, 1);
            this.btnDM_DONVI__DM_DONVI.Name = "btnDM_DONVI__DM_DONVI";
            this.btnDM_DONVI__DM_DONVI.NewFont = null;
            this.btnDM_DONVI__DM_DONVI.NewSize = 0F;
            this.btnDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(22, 20);
            this.btnDM_DONVI__DM_DONVI.TabIndex = 0;
            this.btnDM_DONVI__DM_DONVI.TabStop = false;
            this.btnDM_DONVI__DM_DONVI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDM_DONVI__DM_DONVI.UseVisualStyleBackColor = true;
            // 
            // txtDM_DONVI__DM_DONVI
            // 
            this.txtDM_DONVI__DM_DONVI.app1 = null;
            this.txtDM_DONVI__DM_DONVI.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__DM_DONVI.currHeight = 0;
            this.txtDM_DONVI__DM_DONVI.currWidth = 0;
            this.txtDM_DONVI__DM_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__DM_DONVI.FormName = "";
            this.txtDM_DONVI__DM_DONVI.isUpper = false;
            this.txtDM_DONVI__DM_DONVI.keyName = "F3";
            this.txtDM_DONVI__DM_DONVI.keyNameOpenForm = "F9";
            this.txtDM_DONVI__DM_DONVI.keyPressActive = true;
            this.txtDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(134, 1);
            this.txtDM_DONVI__DM_DONVI.Name = "txtDM_DONVI__DM_DONVI";
            this.txtDM_DONVI__DM_DONVI.NewFont = null;
            this.txtDM_DONVI__DM_DONVI.NewSize = 0F;
            this.txtDM_DONVI__DM_DONVI.onlyInputNumber = false;
            this.txtDM_DONVI__DM_DONVI.RegExNot = "";
            this.txtDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(111, 20);
            this.txtDM_DONVI__DM_DONVI.strToolTip = null;
            this.txtDM_DONVI__DM_DONVI.TabIndex = 0;
            // 
            // lblDM_DONVI__DM_DONVI
            // 
            this.lblDM_DONVI__DM_DONVI.app1 = null;
            this.lblDM_DONVI__DM_DONVI.AutoSize = true;
            this.lblDM_DONVI__DM_DONVI.currHeight = 0;
            this.lblDM_DONVI__DM_DONVI.currWidth = 0;
            this.lblDM_DONVI__DM_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(5, 4);
            this.lblDM_DONVI__DM_DONVI.Name = "lblDM_DONVI__DM_DONVI";
            this.lblDM_DONVI__DM_DONVI.NewFont = null;
            this.lblDM_DONVI__DM_DONVI.NewSize = 0F;
            this.lblDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(38, 13);
            this.lblDM_DONVI__DM_DONVI.TabIndex = 0;
            this.lblDM_DONVI__DM_DONVI.Text = "Đơn vị";
            // 
            // txtCTKT__SO_TIEN_1
            // 
            this.txtCTKT__SO_TIEN_1._AllowCelling = false;
            this.txtCTKT__SO_TIEN_1._DecimalSeperate = '.';
            this.txtCTKT__SO_TIEN_1._GroupSeperate = ' ';
            this.txtCTKT__SO_TIEN_1._MaxLength = IFS2008_Controls.OverDecimal._13;
            this.txtCTKT__SO_TIEN_1._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Two;
            this.txtCTKT__SO_TIEN_1._NumOfGroup = IFS2008_Controls.NumofGroup._03;
            this.txtCTKT__SO_TIEN_1._SetPathFileConfig = "confnb.resx";
            this.txtCTKT__SO_TIEN_1.AllowSoAm = false;
            this.txtCTKT__SO_TIEN_1.app1 = null;
            this.txtCTKT__SO_TIEN_1.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_TIEN_1.Calculated = false;
            this.txtCTKT__SO_TIEN_1.currHeight = 0;
            this.txtCTKT__SO_TIEN_1.currWidth = 0;
            this.txtCTKT__SO_TIEN_1.DecimalDigits = 2;
            this.txtCTKT__SO_TIEN_1.DecimalSeparator = ".";
            this.txtCTKT__SO_TIEN_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_TIEN_1.FormName = "";
            this.txtCTKT__SO_TIEN_1.GroupSeparator = " ";
            this.txtCTKT__SO_TIEN_1.IsShow_Message = true;
            this.txtCTKT__SO_TIEN_1.isUpper = false;
            this.txtCTKT__SO_TIEN_1.keyName = "F3";
            this.txtCTKT__SO_TIEN_1.keyNameOpenForm = "F10";
            this.txtCTKT__SO_TIEN_1.keyPressActive = true;
            this.txtCTKT__SO_TIEN_1.Location = new System.Drawing.Point(88, 120);
            this.txtCTKT__SO_TIEN_1.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtCTKT__SO_TIEN_1.MaxLengthInteger = 13;
            this.txtCTKT__SO_TIEN_1.Name = "txtCTKT__SO_TIEN_1";
            this.txtCTKT__SO_TIEN_1.NewFont = null;
            this.txtCTKT__SO_TIEN_1.NewSize = 0;
            this.txtCTKT__SO_TIEN_1.onlyInputNumber = false;
            this.txtCTKT__SO_TIEN_1.RegExNot = "";
            this.txtCTKT__SO_TIEN_1.Required = false;
            this.txtCTKT__SO_TIEN_1.Size = new System.Drawing.Size(96, 20);
            this.txtCTKT__SO_TIEN_1.strToolTip = null;
            this.txtCTKT__SO_TIEN_1.TabIndex = 6;
            this.txtCTKT__SO_TIEN_1.Text = "0.00";
            this.txtCTKT__SO_TIEN_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCTKT__SO_TIEN_1.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Decimal_4;
            this.txtCTKT__SO_TIEN_1.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // txtCTKT__SO_TIEN_2
            // 
            this.txtCTKT__SO_TIEN_2._AllowCelling = false;
            this.txtCTKT__SO_TIEN_2._DecimalSeperate = '.';
            this.txtCTKT__SO_TIEN_2._GroupSeperate = ' ';
            this.txtCTKT__SO_TIEN_2._MaxLength = IFS2008_Controls.OverDecimal._13;
            this.txtCTKT__SO_TIEN_2._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Two;
            this.txtCTKT__SO_TIEN_2._NumOfGroup = IFS2008_Controls.NumofGroup._03;
            this.txtCTKT__SO_TIEN_2._SetPathFileConfig = "confnb.resx";
            this.txtCTKT__SO_TIEN_2.AllowSoAm = false;
            this.txtCTKT__SO_TIEN_2.app1 = null;
            this.txtCTKT__SO_TIEN_2.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_TIEN_2.Calculated = false;
            this.txtCTKT__SO_TIEN_2.currHeight = 0;
            this.txtCTKT__SO_TIEN_2.currWidth = 0;
            this.txtCTKT__SO_TIEN_2.DecimalDigits = 2;
            this.txtCTKT__SO_TIEN_2.DecimalSeparator = ".";
            this.txtCTKT__SO_TIEN_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_TIEN_2.FormName = "";
            this.txtCTKT__SO_TIEN_2.GroupSeparator = " ";
            this.txtCTKT__SO_TIEN_2.IsShow_Message = true;
            this.txtCTKT__SO_TIEN_2.isUpper = false;
            this.txtCTKT__SO_TIEN_2.keyName = "F3";
            this.txtCTKT__SO_TIEN_2.keyNameOpenForm = "F10";
            this.txtCTKT__SO_TIEN_2.keyPressActive = true;
            this.txtCTKT__SO_TIEN_2.Location = new System.Drawing.Point(221, 120);
            this.txtCTKT__SO_TIEN_2.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txtCTKT__SO_TIEN_2.MaxLengthInteger = 13;
            this.txtCTKT__SO_TIEN_2.Name = "txtCTKT__SO_TIEN_2";
            this.txtCTKT__SO_TIEN_2.NewFont = null;
            this.txtCTKT__SO_TIEN_2.NewSize = 0;
            this.txtCTKT__SO_TIEN_2.onlyInputNumber = false;
            this.txtCTKT__SO_TIEN_2.RegExNot = "";
            this.txtCTKT__SO_TIEN_2.Required = false;
            this.txtCTKT__SO_TIEN_2.Size = new System.Drawing.Size(94, 20);
            this.txtCTKT__SO_TIEN_2.strToolTip = null;
            this.txtCTKT__SO_TIEN_2.TabIndex = 7;
            this.txtCTKT__SO_TIEN_2.Text = "0.00";
            this.txtCTKT__SO_TIEN_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCTKT__SO_TIEN_2.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Decimal_4;
            this.txtCTKT__SO_TIEN_2.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // cbbTrangThai
            // 
            this.cbbTrangThai.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbbTrangThai.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbbTrangThai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTrangThai.FormattingEnabled = true;
            this.cbbTrangThai.Items.AddRange(new object[] {
            "Chưa duyệt",
            "Đã duyệt",
            "Tất cả"});
            this.cbbTrangThai.keyPressActive = true;
            this.cbbTrangThai.Location = new System.Drawing.Point(88, 19);
            this.cbbTrangThai.Name = "cbbTrangThai";
            this.cbbTrangThai.Size = new System.Drawing.Size(96, 21);
            this.cbbTrangThai.Sorted = true;
            this.cbbTrangThai.TabIndex = 0;
            this.cbbTrangThai.SelectedIndexChanged += new System.EventHandler(this.cbbTrangThai_SelectedIndexChanged);
            // 
            // dtbCTKT__NGAY_CTU_2
            // 
            this.dtbCTKT__NGAY_CTU_2.AllowNoValidate = true;
            this.dtbCTKT__NGAY_CTU_2.AllowNull = true;
            this.dtbCTKT__NGAY_CTU_2.Date_DatabaseType = new System.DateTime(2012, 5, 24, 0, 0, 0, 0);
            this.dtbCTKT__NGAY_CTU_2.displayDateDefault = true;
            this.dtbCTKT__NGAY_CTU_2.isValidate = true;
            this.dtbCTKT__NGAY_CTU_2.keyPressActive = true;
            this.dtbCTKT__NGAY_CTU_2.Language = "vi";
            this.dtbCTKT__NGAY_CTU_2.Location = new System.Drawing.Point(221, 94);
            this.dtbCTKT__NGAY_CTU_2.Mask = "00/00/0000";
            this.dtbCTKT__NGAY_CTU_2.Name = "dtbCTKT__NGAY_CTU_2";
            this.dtbCTKT__NGAY_CTU_2.setCheckYearNow = false;
            this.dtbCTKT__NGAY_CTU_2.setCheckYearNowEqual = false;
            this.dtbCTKT__NGAY_CTU_2.Size = new System.Drawing.Size(94, 20);
            this.dtbCTKT__NGAY_CTU_2.TabIndex = 5;
            this.dtbCTKT__NGAY_CTU_2.Text = "24052012";
            this.dtbCTKT__NGAY_CTU_2.Text_DateDatabaseType = "2012/05/24";
            this.dtbCTKT__NGAY_CTU_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtbCTKT__NGAY_CTU_2.ValidatingType = typeof(System.DateTime);
            this.dtbCTKT__NGAY_CTU_2.Year = 2012;
            // 
            // dtbCTKT__NGAY_CTU_1
            // 
            this.dtbCTKT__NGAY_CTU_1.AllowNoValidate = true;
            this.dtbCTKT__NGAY_CTU_1.AllowNull = true;
            this.dtbCTKT__NGAY_CTU_1.Date_DatabaseType = new System.DateTime(2012, 5, 24, 0, 0, 0, 0);
            this.dtbCTKT__NGAY_CTU_1.displayDateDefault = true;
            this.dtbCTKT__NGAY_CTU_1.isValidate = true;
            this.dtbCTKT__NGAY_CTU_1.keyPressActive = true;
            this.dtbCTKT__NGAY_CTU_1.Language = "vi";
            this.dtbCTKT__NGAY_CTU_1.Location = new System.Drawing.Point(89, 94);
            this.dtbCTKT__NGAY_CTU_1.Mask = "00/00/0000";
            this.dtbCTKT__NGAY_CTU_1.Name = "dtbCTKT__NGAY_CTU_1";
            this.dtbCTKT__NGAY_CTU_1.setCheckYearNow = false;
            this.dtbCTKT__NGAY_CTU_1.setCheckYearNowEqual = false;
            this.dtbCTKT__NGAY_CTU_1.Size = new System.Drawing.Size(94, 20);
            this.dtbCTKT__NGAY_CTU_1.TabIndex = 4;
            this.dtbCTKT__NGAY_CTU_1.Text = "24052012";
            this.dtbCTKT__NGAY_CTU_1.Text_DateDatabaseType = "2012/05/24";
            this.dtbCTKT__NGAY_CTU_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtbCTKT__NGAY_CTU_1.ValidatingType = typeof(System.DateTime);
            this.dtbCTKT__NGAY_CTU_1.Year = 2012;
            // 
            // txtCTKT__SO_CTU_2
            // 
            this.txtCTKT__SO_CTU_2.app1 = null;
            this.txtCTKT__SO_CTU_2.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_CTU_2.currHeight = 0;
            this.txtCTKT__SO_CTU_2.currWidth = 0;
            this.txtCTKT__SO_CTU_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_CTU_2.FormName = "";
            this.txtCTKT__SO_CTU_2.isUpper = false;
            this.txtCTKT__SO_CTU_2.keyName = "F3";
            this.txtCTKT__SO_CTU_2.keyNameOpenForm = "F10";
            this.txtCTKT__SO_CTU_2.keyPressActive = true;
            this.txtCTKT__SO_CTU_2.Location = new System.Drawing.Point(221, 69);
            this.txtCTKT__SO_CTU_2.MaxLength = 10;
            this.txtCTKT__SO_CTU_2.Name = "txtCTKT__SO_CTU_2";
            this.txtCTKT__SO_CTU_2.NewFont = null;
            this.txtCTKT__SO_CTU_2.NewSize = 0F;
            this.txtCTKT__SO_CTU_2.onlyInputNumber = false;
            this.txtCTKT__SO_CTU_2.RegExNot = "";
            this.txtCTKT__SO_CTU_2.Size = new System.Drawing.Size(95, 20);
            this.txtCTKT__SO_CTU_2.strToolTip = null;
            this.txtCTKT__SO_CTU_2.TabIndex = 3;
            // 
            // txtCTKT__SO_CTU_1
            // 
            this.txtCTKT__SO_CTU_1.app1 = null;
            this.txtCTKT__SO_CTU_1.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_CTU_1.currHeight = 0;
            this.txtCTKT__SO_CTU_1.currWidth = 0;
            this.txtCTKT__SO_CTU_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_CTU_1.FormName = "";
            this.txtCTKT__SO_CTU_1.isUpper = false;
            this.txtCTKT__SO_CTU_1.keyName = "F3";
            this.txtCTKT__SO_CTU_1.keyNameOpenForm = "F10";
            this.txtCTKT__SO_CTU_1.keyPressActive = true;
            this.txtCTKT__SO_CTU_1.Location = new System.Drawing.Point(89, 69);
            this.txtCTKT__SO_CTU_1.MaxLength = 10;
            this.txtCTKT__SO_CTU_1.Name = "txtCTKT__SO_CTU_1";
            this.txtCTKT__SO_CTU_1.NewFont = null;
            this.txtCTKT__SO_CTU_1.NewSize = 0F;
            this.txtCTKT__SO_CTU_1.onlyInputNumber = false;
            this.txtCTKT__SO_CTU_1.RegExNot = "";
            this.txtCTKT__SO_CTU_1.Size = new System.Drawing.Size(95, 20);
            this.txtCTKT__SO_CTU_1.strToolTip = null;
            this.txtCTKT__SO_CTU_1.TabIndex = 2;
            // 
            // txtKTCB__USERS
            // 
            this.txtKTCB__USERS.app1 = null;
            this.txtKTCB__USERS.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__USERS.currHeight = 0;
            this.txtKTCB__USERS.currWidth = 0;
            this.txtKTCB__USERS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__USERS.FormName = "";
            this.txtKTCB__USERS.isUpper = false;
            this.txtKTCB__USERS.keyName = "F3";
            this.txtKTCB__USERS.keyNameOpenForm = "F10";
            this.txtKTCB__USERS.keyPressActive = true;
            this.txtKTCB__USERS.Location = new System.Drawing.Point(742, 82);
            this.txtKTCB__USERS.Name = "txtKTCB__USERS";
            this.txtKTCB__USERS.NewFont = null;
            this.txtKTCB__USERS.NewSize = 0F;
            this.txtKTCB__USERS.onlyInputNumber = false;
            this.txtKTCB__USERS.RegExNot = "";
            this.txtKTCB__USERS.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__USERS.strToolTip = null;
            this.txtKTCB__USERS.TabIndex = 18;
            // 
            // txtKTCB__DM_CPXD
            // 
            this.txtKTCB__DM_CPXD.app1 = null;
            this.txtKTCB__DM_CPXD.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_CPXD.currHeight = 0;
            this.txtKTCB__DM_CPXD.currWidth = 0;
            this.txtKTCB__DM_CPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_CPXD.FormName = "";
            this.txtKTCB__DM_CPXD.isUpper = false;
            this.txtKTCB__DM_CPXD.keyName = "F3";
            this.txtKTCB__DM_CPXD.keyNameOpenForm = "F10";
            this.txtKTCB__DM_CPXD.keyPressActive = true;
            this.txtKTCB__DM_CPXD.Location = new System.Drawing.Point(742, 59);
            this.txtKTCB__DM_CPXD.Name = "txtKTCB__DM_CPXD";
            this.txtKTCB__DM_CPXD.NewFont = null;
            this.txtKTCB__DM_CPXD.NewSize = 0F;
            this.txtKTCB__DM_CPXD.onlyInputNumber = false;
            this.txtKTCB__DM_CPXD.RegExNot = "";
            this.txtKTCB__DM_CPXD.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_CPXD.strToolTip = null;
            this.txtKTCB__DM_CPXD.TabIndex = 17;
            // 
            // txtKTCB__DM_DTTH
            // 
            this.txtKTCB__DM_DTTH.app1 = null;
            this.txtKTCB__DM_DTTH.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_DTTH.currHeight = 0;
            this.txtKTCB__DM_DTTH.currWidth = 0;
            this.txtKTCB__DM_DTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_DTTH.FormName = "";
            this.txtKTCB__DM_DTTH.isUpper = false;
            this.txtKTCB__DM_DTTH.keyName = "F3";
            this.txtKTCB__DM_DTTH.keyNameOpenForm = "F10";
            this.txtKTCB__DM_DTTH.keyPressActive = true;
            this.txtKTCB__DM_DTTH.Location = new System.Drawing.Point(742, 37);
            this.txtKTCB__DM_DTTH.Name = "txtKTCB__DM_DTTH";
            this.txtKTCB__DM_DTTH.NewFont = null;
            this.txtKTCB__DM_DTTH.NewSize = 0F;
            this.txtKTCB__DM_DTTH.onlyInputNumber = false;
            this.txtKTCB__DM_DTTH.RegExNot = "";
            this.txtKTCB__DM_DTTH.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_DTTH.strToolTip = null;
            this.txtKTCB__DM_DTTH.TabIndex = 16;
            // 
            // txtKTCB__DM_DTPN
            // 
            this.txtKTCB__DM_DTPN.app1 = null;
            this.txtKTCB__DM_DTPN.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_DTPN.currHeight = 0;
            this.txtKTCB__DM_DTPN.currWidth = 0;
            this.txtKTCB__DM_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_DTPN.FormName = "";
            this.txtKTCB__DM_DTPN.isUpper = false;
            this.txtKTCB__DM_DTPN.keyName = "F3";
            this.txtKTCB__DM_DTPN.keyNameOpenForm = "F10";
            this.txtKTCB__DM_DTPN.keyPressActive = true;
            this.txtKTCB__DM_DTPN.Location = new System.Drawing.Point(742, 15);
            this.txtKTCB__DM_DTPN.Name = "txtKTCB__DM_DTPN";
            this.txtKTCB__DM_DTPN.NewFont = null;
            this.txtKTCB__DM_DTPN.NewSize = 0F;
            this.txtKTCB__DM_DTPN.onlyInputNumber = false;
            this.txtKTCB__DM_DTPN.RegExNot = "";
            this.txtKTCB__DM_DTPN.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_DTPN.strToolTip = null;
            this.txtKTCB__DM_DTPN.TabIndex = 15;
            // 
            // txtKTCB__DM_KMCP
            // 
            this.txtKTCB__DM_KMCP.app1 = null;
            this.txtKTCB__DM_KMCP.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_KMCP.currHeight = 0;
            this.txtKTCB__DM_KMCP.currWidth = 0;
            this.txtKTCB__DM_KMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_KMCP.FormName = "";
            this.txtKTCB__DM_KMCP.isUpper = false;
            this.txtKTCB__DM_KMCP.keyName = "F3";
            this.txtKTCB__DM_KMCP.keyNameOpenForm = "F10";
            this.txtKTCB__DM_KMCP.keyPressActive = true;
            this.txtKTCB__DM_KMCP.Location = new System.Drawing.Point(468, 150);
            this.txtKTCB__DM_KMCP.Name = "txtKTCB__DM_KMCP";
            this.txtKTCB__DM_KMCP.NewFont = null;
            this.txtKTCB__DM_KMCP.NewSize = 0F;
            this.txtKTCB__DM_KMCP.onlyInputNumber = false;
            this.txtKTCB__DM_KMCP.RegExNot = "";
            this.txtKTCB__DM_KMCP.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_KMCP.strToolTip = null;
            this.txtKTCB__DM_KMCP.TabIndex = 14;
            // 
            // txtKTCB__DM_LOAIKHOAN
            // 
            this.txtKTCB__DM_LOAIKHOAN.app1 = null;
            this.txtKTCB__DM_LOAIKHOAN.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_LOAIKHOAN.currHeight = 0;
            this.txtKTCB__DM_LOAIKHOAN.currWidth = 0;
            this.txtKTCB__DM_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_LOAIKHOAN.FormName = "";
            this.txtKTCB__DM_LOAIKHOAN.isUpper = false;
            this.txtKTCB__DM_LOAIKHOAN.keyName = "F3";
            this.txtKTCB__DM_LOAIKHOAN.keyNameOpenForm = "F10";
            this.txtKTCB__DM_LOAIKHOAN.keyPressActive = true;
            this.txtKTCB__DM_LOAIKHOAN.Location = new System.Drawing.Point(468, 127);
            this.txtKTCB__DM_LOAIKHOAN.Name = "txtKTCB__DM_LOAIKHOAN";
            this.txtKTCB__DM_LOAIKHOAN.NewFont = null;
            this.txtKTCB__DM_LOAIKHOAN.NewSize = 0F;
            this.txtKTCB__DM_LOAIKHOAN.onlyInputNumber = false;
            this.txtKTCB__DM_LOAIKHOAN.RegExNot = "";
            this.txtKTCB__DM_LOAIKHOAN.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_LOAIKHOAN.strToolTip = null;
            this.txtKTCB__DM_LOAIKHOAN.TabIndex = 13;
            // 
            // txtKTCB__DM_CHUONG
            // 
            this.txtKTCB__DM_CHUONG.app1 = null;
            this.txtKTCB__DM_CHUONG.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_CHUONG.currHeight = 0;
            this.txtKTCB__DM_CHUONG.currWidth = 0;
            this.txtKTCB__DM_CHUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_CHUONG.FormName = "";
            this.txtKTCB__DM_CHUONG.isUpper = false;
            this.txtKTCB__DM_CHUONG.keyName = "F3";
            this.txtKTCB__DM_CHUONG.keyNameOpenForm = "F10";
            this.txtKTCB__DM_CHUONG.keyPressActive = true;
            this.txtKTCB__DM_CHUONG.Location = new System.Drawing.Point(468, 105);
            this.txtKTCB__DM_CHUONG.Name = "txtKTCB__DM_CHUONG";
            this.txtKTCB__DM_CHUONG.NewFont = null;
            this.txtKTCB__DM_CHUONG.NewSize = 0F;
            this.txtKTCB__DM_CHUONG.onlyInputNumber = false;
            this.txtKTCB__DM_CHUONG.RegExNot = "";
            this.txtKTCB__DM_CHUONG.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_CHUONG.strToolTip = null;
            this.txtKTCB__DM_CHUONG.TabIndex = 12;
            // 
            // txtKTCB__DM_NVON
            // 
            this.txtKTCB__DM_NVON.app1 = null;
            this.txtKTCB__DM_NVON.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_NVON.currHeight = 0;
            this.txtKTCB__DM_NVON.currWidth = 0;
            this.txtKTCB__DM_NVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_NVON.FormName = "";
            this.txtKTCB__DM_NVON.isUpper = false;
            this.txtKTCB__DM_NVON.keyName = "F3";
            this.txtKTCB__DM_NVON.keyNameOpenForm = "F10";
            this.txtKTCB__DM_NVON.keyPressActive = true;
            this.txtKTCB__DM_NVON.Location = new System.Drawing.Point(468, 82);
            this.txtKTCB__DM_NVON.Name = "txtKTCB__DM_NVON";
            this.txtKTCB__DM_NVON.NewFont = null;
            this.txtKTCB__DM_NVON.NewSize = 0F;
            this.txtKTCB__DM_NVON.onlyInputNumber = false;
            this.txtKTCB__DM_NVON.RegExNot = "";
            this.txtKTCB__DM_NVON.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_NVON.strToolTip = null;
            this.txtKTCB__DM_NVON.TabIndex = 11;
            // 
            // txtKTCB__DM_PTNX
            // 
            this.txtKTCB__DM_PTNX.app1 = null;
            this.txtKTCB__DM_PTNX.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_PTNX.currHeight = 0;
            this.txtKTCB__DM_PTNX.currWidth = 0;
            this.txtKTCB__DM_PTNX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_PTNX.FormName = "";
            this.txtKTCB__DM_PTNX.isUpper = false;
            this.txtKTCB__DM_PTNX.keyName = "F3";
            this.txtKTCB__DM_PTNX.keyNameOpenForm = "F10";
            this.txtKTCB__DM_PTNX.keyPressActive = true;
            this.txtKTCB__DM_PTNX.Location = new System.Drawing.Point(468, 59);
            this.txtKTCB__DM_PTNX.Name = "txtKTCB__DM_PTNX";
            this.txtKTCB__DM_PTNX.NewFont = null;
            this.txtKTCB__DM_PTNX.NewSize = 0F;
            this.txtKTCB__DM_PTNX.onlyInputNumber = false;
            this.txtKTCB__DM_PTNX.RegExNot = "";
            this.txtKTCB__DM_PTNX.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_PTNX.strToolTip = null;
            this.txtKTCB__DM_PTNX.TabIndex = 10;
            // 
            // txtKTCB__DM_HHOA
            // 
            this.txtKTCB__DM_HHOA.app1 = null;
            this.txtKTCB__DM_HHOA.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_HHOA.currHeight = 0;
            this.txtKTCB__DM_HHOA.currWidth = 0;
            this.txtKTCB__DM_HHOA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_HHOA.FormName = "";
            this.txtKTCB__DM_HHOA.isUpper = false;
            this.txtKTCB__DM_HHOA.keyName = "F3";
            this.txtKTCB__DM_HHOA.keyNameOpenForm = "F10";
            this.txtKTCB__DM_HHOA.keyPressActive = true;
            this.txtKTCB__DM_HHOA.Location = new System.Drawing.Point(468, 37);
            this.txtKTCB__DM_HHOA.Name = "txtKTCB__DM_HHOA";
            this.txtKTCB__DM_HHOA.NewFont = null;
            this.txtKTCB__DM_HHOA.NewSize = 0F;
            this.txtKTCB__DM_HHOA.onlyInputNumber = false;
            this.txtKTCB__DM_HHOA.RegExNot = "";
            this.txtKTCB__DM_HHOA.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_HHOA.strToolTip = null;
            this.txtKTCB__DM_HHOA.TabIndex = 9;
            // 
            // txtKTCB__DM_KHO
            // 
            this.txtKTCB__DM_KHO.app1 = null;
            this.txtKTCB__DM_KHO.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_KHO.currHeight = 0;
            this.txtKTCB__DM_KHO.currWidth = 0;
            this.txtKTCB__DM_KHO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_KHO.FormName = "";
            this.txtKTCB__DM_KHO.isUpper = false;
            this.txtKTCB__DM_KHO.keyName = "F3";
            this.txtKTCB__DM_KHO.keyNameOpenForm = "F10";
            this.txtKTCB__DM_KHO.keyPressActive = true;
            this.txtKTCB__DM_KHO.Location = new System.Drawing.Point(468, 15);
            this.txtKTCB__DM_KHO.Name = "txtKTCB__DM_KHO";
            this.txtKTCB__DM_KHO.NewFont = null;
            this.txtKTCB__DM_KHO.NewSize = 0F;
            this.txtKTCB__DM_KHO.onlyInputNumber = false;
            this.txtKTCB__DM_KHO.RegExNot = "";
            this.txtKTCB__DM_KHO.Size = new System.Drawing.Size(111, 20);
            this.txtKTCB__DM_KHO.strToolTip = null;
            this.txtKTCB__DM_KHO.TabIndex = 8;
            // 
            // txtKTCB__DM_CTUKT
            // 
            this.txtKTCB__DM_CTUKT.app1 = null;
            this.txtKTCB__DM_CTUKT.booAlowSendTabByKeyArrow = true;
            this.txtKTCB__DM_CTUKT.currHeight = 0;
            this.txtKTCB__DM_CTUKT.currWidth = 0;
            this.txtKTCB__DM_CTUKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKTCB__DM_CTUKT.FormName = "";
            this.txtKTCB__DM_CTUKT.isUpper = false;
            this.txtKTCB__DM_CTUKT.keyName = "F3";
            this.txtKTCB__DM_CTUKT.keyNameOpenForm = "F10";
            this.txtKTCB__DM_CTUKT.keyPressActive = true;
            this.txtKTCB__DM_CTUKT.Location = new System.Drawing.Point(89, 44);
            this.txtKTCB__DM_CTUKT.Name = "txtKTCB__DM_CTUKT";
            this.txtKTCB__DM_CTUKT.NewFont = null;
            this.txtKTCB__DM_CTUKT.NewSize = 0F;
            this.txtKTCB__DM_CTUKT.onlyInputNumber = false;
            this.txtKTCB__DM_CTUKT.RegExNot = "";
            this.txtKTCB__DM_CTUKT.Size = new System.Drawing.Size(203, 20);
            this.txtKTCB__DM_CTUKT.strToolTip = null;
            this.txtKTCB__DM_CTUKT.TabIndex = 1;
            // 
            // btnKTCB__DM_HHOA
            // 
            this.btnKTCB__DM_HHOA.app1 = null;
            this.btnKTCB__DM_HHOA.currHeight = 0;
            this.btnKTCB__DM_HHOA.currWidth = 0;
            this.btnKTCB__DM_HHOA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_HHOA.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_HHOA.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_HHOA.Location = new System.Drawing.Point(580, 38);
            this.btnKTCB__DM_HHOA.Name = "btnKTCB__DM_HHOA";
            this.btnKTCB__DM_HHOA.NewFont = null;
            this.btnKTCB__DM_HHOA.NewSize = 0F;
            this.btnKTCB__DM_HHOA.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_HHOA.TabIndex = 34;
            this.btnKTCB__DM_HHOA.TabStop = false;
            this.btnKTCB__DM_HHOA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_HHOA.UseVisualStyleBackColor = true;
            this.btnKTCB__DM_HHOA.Click += new System.EventHandler(this.btnKTCB__DM_HHOA_Click);
            // 
            // btnKTCB__DM_KMCP
            // 
            this.btnKTCB__DM_KMCP.app1 = null;
            this.btnKTCB__DM_KMCP.currHeight = 0;
            this.btnKTCB__DM_KMCP.currWidth = 0;
            this.btnKTCB__DM_KMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_KMCP.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_KMCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_KMCP.Location = new System.Drawing.Point(580, 150);
            this.btnKTCB__DM_KMCP.Name = "btnKTCB__DM_KMCP";
            this.btnKTCB__DM_KMCP.NewFont = null;
            this.btnKTCB__DM_KMCP.NewSize = 0F;
            this.btnKTCB__DM_KMCP.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_KMCP.TabIndex = 38;
            this.btnKTCB__DM_KMCP.TabStop = false;
            this.btnKTCB__DM_KMCP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_KMCP.UseVisualStyleBackColor = true;
            // 
            // lblTrangThai
            // 
            this.lblTrangThai.app1 = null;
            this.lblTrangThai.AutoSize = true;
            this.lblTrangThai.currHeight = 0;
            this.lblTrangThai.currWidth = 0;
            this.lblTrangThai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrangThai.Location = new System.Drawing.Point(8, 22);
            this.lblTrangThai.Name = "lblTrangThai";
            this.lblTrangThai.NewFont = null;
            this.lblTrangThai.NewSize = 0F;
            this.lblTrangThai.Size = new System.Drawing.Size(55, 13);
            this.lblTrangThai.TabIndex = 19;
            this.lblTrangThai.Text = "Trạng thái";
            // 
            // btnKTCB__DM_LOAIKHOAN
            // 
            this.btnKTCB__DM_LOAIKHOAN.app1 = null;
            this.btnKTCB__DM_LOAIKHOAN.currHeight = 0;
            this.btnKTCB__DM_LOAIKHOAN.currWidth = 0;
            this.btnKTCB__DM_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_LOAIKHOAN.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_LOAIKHOAN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_LOAIKHOAN.Location = new System.Drawing.Point(580, 127);
            this.btnKTCB__DM_LOAIKHOAN.Name = "btnKTCB__DM_LOAIKHOAN";
            this.btnKTCB__DM_LOAIKHOAN.NewFont = null;
            this.btnKTCB__DM_LOAIKHOAN.NewSize = 0F;
            this.btnKTCB__DM_LOAIKHOAN.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_LOAIKHOAN.TabIndex = 38;
            this.btnKTCB__DM_LOAIKHOAN.TabStop = false;
            this.btnKTCB__DM_LOAIKHOAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_LOAIKHOAN.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_DTTH
            // 
            this.btnKTCB__DM_DTTH.app1 = null;
            this.btnKTCB__DM_DTTH.currHeight = 0;
            this.btnKTCB__DM_DTTH.currWidth = 0;
            this.btnKTCB__DM_DTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_DTTH.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_DTTH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_DTTH.Location = new System.Drawing.Point(853, 37);
            this.btnKTCB__DM_DTTH.Name = "btnKTCB__DM_DTTH";
            this.btnKTCB__DM_DTTH.NewFont = null;
            this.btnKTCB__DM_DTTH.NewSize = 0F;
            this.btnKTCB__DM_DTTH.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_DTTH.TabIndex = 44;
            this.btnKTCB__DM_DTTH.TabStop = false;
            this.btnKTCB__DM_DTTH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_DTTH.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_NVON
            // 
            this.btnKTCB__DM_NVON.app1 = null;
            this.btnKTCB__DM_NVON.currHeight = 0;
            this.btnKTCB__DM_NVON.currWidth = 0;
            this.btnKTCB__DM_NVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_NVON.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_NVON.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_NVON.Location = new System.Drawing.Point(580, 82);
            this.btnKTCB__DM_NVON.Name = "btnKTCB__DM_NVON";
            this.btnKTCB__DM_NVON.NewFont = null;
            this.btnKTCB__DM_NVON.NewSize = 0F;
            this.btnKTCB__DM_NVON.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_NVON.TabIndex = 36;
            this.btnKTCB__DM_NVON.TabStop = false;
            this.btnKTCB__DM_NVON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_NVON.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__USERS
            // 
            this.btnKTCB__USERS.app1 = null;
            this.btnKTCB__USERS.currHeight = 0;
            this.btnKTCB__USERS.currWidth = 0;
            this.btnKTCB__USERS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__USERS.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__USERS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__USERS.Location = new System.Drawing.Point(853, 82);
            this.btnKTCB__USERS.Name = "btnKTCB__USERS";
            this.btnKTCB__USERS.NewFont = null;
            this.btnKTCB__USERS.NewSize = 0F;
            this.btnKTCB__USERS.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__USERS.TabIndex = 46;
            this.btnKTCB__USERS.TabStop = false;
            this.btnKTCB__USERS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__USERS.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_CPXD
            // 
            this.btnKTCB__DM_CPXD.app1 = null;
            this.btnKTCB__DM_CPXD.currHeight = 0;
            this.btnKTCB__DM_CPXD.currWidth = 0;
            this.btnKTCB__DM_CPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_CPXD.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_CPXD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_CPXD.Location = new System.Drawing.Point(853, 59);
            this.btnKTCB__DM_CPXD.Name = "btnKTCB__DM_CPXD";
            this.btnKTCB__DM_CPXD.NewFont = null;
            this.btnKTCB__DM_CPXD.NewSize = 0F;
            this.btnKTCB__DM_CPXD.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_CPXD.TabIndex = 45;
            this.btnKTCB__DM_CPXD.TabStop = false;
            this.btnKTCB__DM_CPXD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_CPXD.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_CHUONG
            // 
            this.btnKTCB__DM_CHUONG.app1 = null;
            this.btnKTCB__DM_CHUONG.currHeight = 0;
            this.btnKTCB__DM_CHUONG.currWidth = 0;
            this.btnKTCB__DM_CHUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_CHUONG.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_CHUONG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_CHUONG.Location = new System.Drawing.Point(580, 105);
            this.btnKTCB__DM_CHUONG.Name = "btnKTCB__DM_CHUONG";
            this.btnKTCB__DM_CHUONG.NewFont = null;
            this.btnKTCB__DM_CHUONG.NewSize = 0F;
            this.btnKTCB__DM_CHUONG.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_CHUONG.TabIndex = 37;
            this.btnKTCB__DM_CHUONG.TabStop = false;
            this.btnKTCB__DM_CHUONG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_CHUONG.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_DTPN
            // 
            this.btnKTCB__DM_DTPN.app1 = null;
            this.btnKTCB__DM_DTPN.currHeight = 0;
            this.btnKTCB__DM_DTPN.currWidth = 0;
            this.btnKTCB__DM_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_DTPN.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_DTPN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_DTPN.Location = new System.Drawing.Point(853, 15);
            this.btnKTCB__DM_DTPN.Name = "btnKTCB__DM_DTPN";
            this.btnKTCB__DM_DTPN.NewFont = null;
            this.btnKTCB__DM_DTPN.NewSize = 0F;
            this.btnKTCB__DM_DTPN.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_DTPN.TabIndex = 43;
            this.btnKTCB__DM_DTPN.TabStop = false;
            this.btnKTCB__DM_DTPN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_DTPN.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_PTNX
            // 
            this.btnKTCB__DM_PTNX.app1 = null;
            this.btnKTCB__DM_PTNX.currHeight = 0;
            this.btnKTCB__DM_PTNX.currWidth = 0;
            this.btnKTCB__DM_PTNX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_PTNX.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_PTNX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_PTNX.Location = new System.Drawing.Point(580, 60);
            this.btnKTCB__DM_PTNX.Name = "btnKTCB__DM_PTNX";
            this.btnKTCB__DM_PTNX.NewFont = null;
            this.btnKTCB__DM_PTNX.NewSize = 0F;
            this.btnKTCB__DM_PTNX.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_PTNX.TabIndex = 35;
            this.btnKTCB__DM_PTNX.TabStop = false;
            this.btnKTCB__DM_PTNX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_PTNX.UseVisualStyleBackColor = true;
            // 
            // btnKTCB__DM_CTUKT
            // 
            this.btnKTCB__DM_CTUKT.app1 = null;
            this.btnKTCB__DM_CTUKT.currHeight = 0;
            this.btnKTCB__DM_CTUKT.currWidth = 0;
            this.btnKTCB__DM_CTUKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_CTUKT.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_CTUKT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_CTUKT.Location = new System.Drawing.Point(294, 43);
            this.btnKTCB__DM_CTUKT.Name = "btnKTCB__DM_CTUKT";
            this.btnKTCB__DM_CTUKT.NewFont = null;
            this.btnKTCB__DM_CTUKT.NewSize = 0F;
            this.btnKTCB__DM_CTUKT.Size = new System.Drawing.Size(22, 22);
            this.btnKTCB__DM_CTUKT.TabIndex = 47;
            this.btnKTCB__DM_CTUKT.TabStop = false;
            this.btnKTCB__DM_CTUKT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_CTUKT.UseVisualStyleBackColor = true;
            // 
            // lblKTCB__DM_CTUKT
            // 
            this.lblKTCB__DM_CTUKT.app1 = null;
            this.lblKTCB__DM_CTUKT.AutoSize = true;
            this.lblKTCB__DM_CTUKT.currHeight = 0;
            this.lblKTCB__DM_CTUKT.currWidth = 0;
            this.lblKTCB__DM_CTUKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_CTUKT.Location = new System.Drawing.Point(8, 48);
            this.lblKTCB__DM_CTUKT.Name = "lblKTCB__DM_CTUKT";
            this.lblKTCB__DM_CTUKT.NewFont = null;
            this.lblKTCB__DM_CTUKT.NewSize = 0F;
            this.lblKTCB__DM_CTUKT.Size = new System.Drawing.Size(67, 13);
            this.lblKTCB__DM_CTUKT.TabIndex = 20;
            this.lblKTCB__DM_CTUKT.Text = "Mã chứng từ";
            // 
            // lblKTCB__DM_HHOA
            // 
            this.lblKTCB__DM_HHOA.app1 = null;
            this.lblKTCB__DM_HHOA.AutoSize = true;
            this.lblKTCB__DM_HHOA.currHeight = 0;
            this.lblKTCB__DM_HHOA.currWidth = 0;
            this.lblKTCB__DM_HHOA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_HHOA.Location = new System.Drawing.Point(329, 42);
            this.lblKTCB__DM_HHOA.Name = "lblKTCB__DM_HHOA";
            this.lblKTCB__DM_HHOA.NewFont = null;
            this.lblKTCB__DM_HHOA.NewSize = 0F;
            this.lblKTCB__DM_HHOA.Size = new System.Drawing.Size(106, 13);
            this.lblKTCB__DM_HHOA.TabIndex = 28;
            this.lblKTCB__DM_HHOA.Text = "Mã công cụ dụng cụ";
            // 
            // lblCTKT__NGAY_CTU_1
            // 
            this.lblCTKT__NGAY_CTU_1.app1 = null;
            this.lblCTKT__NGAY_CTU_1.AutoSize = true;
            this.lblCTKT__NGAY_CTU_1.currHeight = 0;
            this.lblCTKT__NGAY_CTU_1.currWidth = 0;
            this.lblCTKT__NGAY_CTU_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__NGAY_CTU_1.Location = new System.Drawing.Point(8, 97);
            this.lblCTKT__NGAY_CTU_1.Name = "lblCTKT__NGAY_CTU_1";
            this.lblCTKT__NGAY_CTU_1.NewFont = null;
            this.lblCTKT__NGAY_CTU_1.NewSize = 0F;
            this.lblCTKT__NGAY_CTU_1.Size = new System.Drawing.Size(46, 13);
            this.lblCTKT__NGAY_CTU_1.TabIndex = 22;
            this.lblCTKT__NGAY_CTU_1.Text = "Từ ngày";
            // 
            // lblKTCB__USERS
            // 
            this.lblKTCB__USERS.app1 = null;
            this.lblKTCB__USERS.AutoSize = true;
            this.lblKTCB__USERS.currHeight = 0;
            this.lblKTCB__USERS.currWidth = 0;
            this.lblKTCB__USERS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__USERS.Location = new System.Drawing.Point(613, 86);
            this.lblKTCB__USERS.Name = "lblKTCB__USERS";
            this.lblKTCB__USERS.NewFont = null;
            this.lblKTCB__USERS.NewSize = 0F;
            this.lblKTCB__USERS.Size = new System.Drawing.Size(98, 13);
            this.lblKTCB__USERS.TabIndex = 42;
            this.lblKTCB__USERS.Text = "Người tạo chứng từ";
            // 
            // btnKTCB__DM_KHO
            // 
            this.btnKTCB__DM_KHO.app1 = null;
            this.btnKTCB__DM_KHO.currHeight = 0;
            this.btnKTCB__DM_KHO.currWidth = 0;
            this.btnKTCB__DM_KHO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKTCB__DM_KHO.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnKTCB__DM_KHO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKTCB__DM_KHO.Location = new System.Drawing.Point(580, 14);
            this.btnKTCB__DM_KHO.Name = "btnKTCB__DM_KHO";
            this.btnKTCB__DM_KHO.NewFont = null;
            this.btnKTCB__DM_KHO.NewSize = 0F;
            this.btnKTCB__DM_KHO.Size = new System.Drawing.Size(22, 20);
            this.btnKTCB__DM_KHO.TabIndex = 33;
            this.btnKTCB__DM_KHO.TabStop = false;
            this.btnKTCB__DM_KHO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKTCB__DM_KHO.UseVisualStyleBackColor = true;
            // 
            // lblCTKT__NGAY_CTU_2
            // 
            this.lblCTKT__NGAY_CTU_2.app1 = null;
            this.lblCTKT__NGAY_CTU_2.AutoSize = true;
            this.lblCTKT__NGAY_CTU_2.currHeight = 0;
            this.lblCTKT__NGAY_CTU_2.currWidth = 0;
            this.lblCTKT__NGAY_CTU_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__NGAY_CTU_2.Location = new System.Drawing.Point(189, 99);
            this.lblCTKT__NGAY_CTU_2.Name = "lblCTKT__NGAY_CTU_2";
            this.lblCTKT__NGAY_CTU_2.NewFont = null;
            this.lblCTKT__NGAY_CTU_2.NewSize = 0F;
            this.lblCTKT__NGAY_CTU_2.Size = new System.Drawing.Size(27, 13);
            this.lblCTKT__NGAY_CTU_2.TabIndex = 25;
            this.lblCTKT__NGAY_CTU_2.Text = "Đến";
            // 
            // lblCTKT__SO_TIEN_2
            // 
            this.lblCTKT__SO_TIEN_2.app1 = null;
            this.lblCTKT__SO_TIEN_2.AutoSize = true;
            this.lblCTKT__SO_TIEN_2.currHeight = 0;
            this.lblCTKT__SO_TIEN_2.currWidth = 0;
            this.lblCTKT__SO_TIEN_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_TIEN_2.Location = new System.Drawing.Point(189, 125);
            this.lblCTKT__SO_TIEN_2.Name = "lblCTKT__SO_TIEN_2";
            this.lblCTKT__SO_TIEN_2.NewFont = null;
            this.lblCTKT__SO_TIEN_2.NewSize = 0F;
            this.lblCTKT__SO_TIEN_2.Size = new System.Drawing.Size(27, 13);
            this.lblCTKT__SO_TIEN_2.TabIndex = 26;
            this.lblCTKT__SO_TIEN_2.Text = "Đến";
            // 
            // lblCTKT__SO_CTU_2
            // 
            this.lblCTKT__SO_CTU_2.app1 = null;
            this.lblCTKT__SO_CTU_2.AutoSize = true;
            this.lblCTKT__SO_CTU_2.currHeight = 0;
            this.lblCTKT__SO_CTU_2.currWidth = 0;
            this.lblCTKT__SO_CTU_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_CTU_2.Location = new System.Drawing.Point(189, 71);
            this.lblCTKT__SO_CTU_2.Name = "lblCTKT__SO_CTU_2";
            this.lblCTKT__SO_CTU_2.NewFont = null;
            this.lblCTKT__SO_CTU_2.NewSize = 0F;
            this.lblCTKT__SO_CTU_2.Size = new System.Drawing.Size(27, 13);
            this.lblCTKT__SO_CTU_2.TabIndex = 24;
            this.lblCTKT__SO_CTU_2.Text = "Đến";
            // 
            // lblKTCB__DM_KHO
            // 
            this.lblKTCB__DM_KHO.app1 = null;
            this.lblKTCB__DM_KHO.AutoSize = true;
            this.lblKTCB__DM_KHO.currHeight = 0;
            this.lblKTCB__DM_KHO.currWidth = 0;
            this.lblKTCB__DM_KHO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_KHO.Location = new System.Drawing.Point(329, 20);
            this.lblKTCB__DM_KHO.Name = "lblKTCB__DM_KHO";
            this.lblKTCB__DM_KHO.NewFont = null;
            this.lblKTCB__DM_KHO.NewSize = 0F;
            this.lblKTCB__DM_KHO.Size = new System.Drawing.Size(43, 13);
            this.lblKTCB__DM_KHO.TabIndex = 27;
            this.lblKTCB__DM_KHO.Text = "Mã kho";
            // 
            // lblCTKT__SO_CTU_1
            // 
            this.lblCTKT__SO_CTU_1.app1 = null;
            this.lblCTKT__SO_CTU_1.AutoSize = true;
            this.lblCTKT__SO_CTU_1.currHeight = 0;
            this.lblCTKT__SO_CTU_1.currWidth = 0;
            this.lblCTKT__SO_CTU_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_CTU_1.Location = new System.Drawing.Point(8, 72);
            this.lblCTKT__SO_CTU_1.Name = "lblCTKT__SO_CTU_1";
            this.lblCTKT__SO_CTU_1.NewFont = null;
            this.lblCTKT__SO_CTU_1.NewSize = 0F;
            this.lblCTKT__SO_CTU_1.Size = new System.Drawing.Size(79, 13);
            this.lblCTKT__SO_CTU_1.TabIndex = 21;
            this.lblCTKT__SO_CTU_1.Text = "Từ số chứng từ";
            // 
            // lblKTCB__DM_KMCP
            // 
            this.lblKTCB__DM_KMCP.app1 = null;
            this.lblKTCB__DM_KMCP.AutoSize = true;
            this.lblKTCB__DM_KMCP.currHeight = 0;
            this.lblKTCB__DM_KMCP.currWidth = 0;
            this.lblKTCB__DM_KMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_KMCP.Location = new System.Drawing.Point(329, 153);
            this.lblKTCB__DM_KMCP.Name = "lblKTCB__DM_KMCP";
            this.lblKTCB__DM_KMCP.NewFont = null;
            this.lblKTCB__DM_KMCP.NewSize = 0F;
            this.lblKTCB__DM_KMCP.Size = new System.Drawing.Size(118, 13);
            this.lblKTCB__DM_KMCP.TabIndex = 32;
            this.lblKTCB__DM_KMCP.Text = "Mã  mục lục ngân sách";
            // 
            // lblCTKT__SO_TIEN_1
            // 
            this.lblCTKT__SO_TIEN_1.app1 = null;
            this.lblCTKT__SO_TIEN_1.AutoSize = true;
            this.lblCTKT__SO_TIEN_1.currHeight = 0;
            this.lblCTKT__SO_TIEN_1.currWidth = 0;
            this.lblCTKT__SO_TIEN_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_TIEN_1.Location = new System.Drawing.Point(8, 123);
            this.lblCTKT__SO_TIEN_1.Name = "lblCTKT__SO_TIEN_1";
            this.lblCTKT__SO_TIEN_1.NewFont = null;
            this.lblCTKT__SO_TIEN_1.NewSize = 0F;
            this.lblCTKT__SO_TIEN_1.Size = new System.Drawing.Size(54, 13);
            this.lblCTKT__SO_TIEN_1.TabIndex = 23;
            this.lblCTKT__SO_TIEN_1.Text = "Từ số tiền";
            // 
            // lblKTCB__DM_LOAIKHOAN
            // 
            this.lblKTCB__DM_LOAIKHOAN.app1 = null;
            this.lblKTCB__DM_LOAIKHOAN.AutoSize = true;
            this.lblKTCB__DM_LOAIKHOAN.currHeight = 0;
            this.lblKTCB__DM_LOAIKHOAN.currWidth = 0;
            this.lblKTCB__DM_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_LOAIKHOAN.Location = new System.Drawing.Point(329, 130);
            this.lblKTCB__DM_LOAIKHOAN.Name = "lblKTCB__DM_LOAIKHOAN";
            this.lblKTCB__DM_LOAIKHOAN.NewFont = null;
            this.lblKTCB__DM_LOAIKHOAN.NewSize = 0F;
            this.lblKTCB__DM_LOAIKHOAN.Size = new System.Drawing.Size(77, 13);
            this.lblKTCB__DM_LOAIKHOAN.TabIndex = 32;
            this.lblKTCB__DM_LOAIKHOAN.Text = "Mã  loại khoản";
            // 
            // lblKTCB__DM_DTTH
            // 
            this.lblKTCB__DM_DTTH.app1 = null;
            this.lblKTCB__DM_DTTH.AutoSize = true;
            this.lblKTCB__DM_DTTH.currHeight = 0;
            this.lblKTCB__DM_DTTH.currWidth = 0;
            this.lblKTCB__DM_DTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_DTTH.Location = new System.Drawing.Point(613, 41);
            this.lblKTCB__DM_DTTH.Name = "lblKTCB__DM_DTTH";
            this.lblKTCB__DM_DTTH.NewFont = null;
            this.lblKTCB__DM_DTTH.NewSize = 0F;
            this.lblKTCB__DM_DTTH.Size = new System.Drawing.Size(109, 13);
            this.lblKTCB__DM_DTTH.TabIndex = 40;
            this.lblKTCB__DM_DTTH.Text = "Mã đối tượng tập hợp";
            // 
            // lblKTCB__DM_NVON
            // 
            this.lblKTCB__DM_NVON.app1 = null;
            this.lblKTCB__DM_NVON.AutoSize = true;
            this.lblKTCB__DM_NVON.currHeight = 0;
            this.lblKTCB__DM_NVON.currWidth = 0;
            this.lblKTCB__DM_NVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_NVON.Location = new System.Drawing.Point(329, 85);
            this.lblKTCB__DM_NVON.Name = "lblKTCB__DM_NVON";
            this.lblKTCB__DM_NVON.NewFont = null;
            this.lblKTCB__DM_NVON.NewSize = 0F;
            this.lblKTCB__DM_NVON.Size = new System.Drawing.Size(97, 13);
            this.lblKTCB__DM_NVON.TabIndex = 30;
            this.lblKTCB__DM_NVON.Text = "Mã nguồn kinh phí";
            // 
            // lblKTCB__DM_CPXD
            // 
            this.lblKTCB__DM_CPXD.app1 = null;
            this.lblKTCB__DM_CPXD.AutoSize = true;
            this.lblKTCB__DM_CPXD.currHeight = 0;
            this.lblKTCB__DM_CPXD.currWidth = 0;
            this.lblKTCB__DM_CPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_CPXD.Location = new System.Drawing.Point(613, 63);
            this.lblKTCB__DM_CPXD.Name = "lblKTCB__DM_CPXD";
            this.lblKTCB__DM_CPXD.NewFont = null;
            this.lblKTCB__DM_CPXD.NewSize = 0F;
            this.lblKTCB__DM_CPXD.Size = new System.Drawing.Size(58, 13);
            this.lblKTCB__DM_CPXD.TabIndex = 41;
            this.lblKTCB__DM_CPXD.Text = "Mã chi phí";
            // 
            // lblKTCB__DM_CHUONG
            // 
            this.lblKTCB__DM_CHUONG.app1 = null;
            this.lblKTCB__DM_CHUONG.AutoSize = true;
            this.lblKTCB__DM_CHUONG.currHeight = 0;
            this.lblKTCB__DM_CHUONG.currWidth = 0;
            this.lblKTCB__DM_CHUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_CHUONG.Location = new System.Drawing.Point(329, 107);
            this.lblKTCB__DM_CHUONG.Name = "lblKTCB__DM_CHUONG";
            this.lblKTCB__DM_CHUONG.NewFont = null;
            this.lblKTCB__DM_CHUONG.NewSize = 0F;
            this.lblKTCB__DM_CHUONG.Size = new System.Drawing.Size(64, 13);
            this.lblKTCB__DM_CHUONG.TabIndex = 31;
            this.lblKTCB__DM_CHUONG.Text = "Mã  chương";
            // 
            // lblKTCB__DM_DTPN
            // 
            this.lblKTCB__DM_DTPN.app1 = null;
            this.lblKTCB__DM_DTPN.AutoSize = true;
            this.lblKTCB__DM_DTPN.currHeight = 0;
            this.lblKTCB__DM_DTPN.currWidth = 0;
            this.lblKTCB__DM_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_DTPN.Location = new System.Drawing.Point(613, 19);
            this.lblKTCB__DM_DTPN.Name = "lblKTCB__DM_DTPN";
            this.lblKTCB__DM_DTPN.NewFont = null;
            this.lblKTCB__DM_DTPN.NewSize = 0F;
            this.lblKTCB__DM_DTPN.Size = new System.Drawing.Size(124, 13);
            this.lblKTCB__DM_DTPN.TabIndex = 39;
            this.lblKTCB__DM_DTPN.Text = "Mã đối tượng pháp nhân";
            // 
            // lblKTCB__DM_PTNX
            // 
            this.lblKTCB__DM_PTNX.app1 = null;
            this.lblKTCB__DM_PTNX.AutoSize = true;
            this.lblKTCB__DM_PTNX.currHeight = 0;
            this.lblKTCB__DM_PTNX.currWidth = 0;
            this.lblKTCB__DM_PTNX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKTCB__DM_PTNX.Location = new System.Drawing.Point(329, 63);
            this.lblKTCB__DM_PTNX.Name = "lblKTCB__DM_PTNX";
            this.lblKTCB__DM_PTNX.NewFont = null;
            this.lblKTCB__DM_PTNX.NewSize = 0F;
            this.lblKTCB__DM_PTNX.Size = new System.Drawing.Size(135, 13);
            this.lblKTCB__DM_PTNX.TabIndex = 29;
            this.lblKTCB__DM_PTNX.Text = "Mã phương thức nhập xuất";
            // 
            // btnBoTat
            // 
            this.btnBoTat.app1 = null;
            this.btnBoTat.currHeight = 0;
            this.btnBoTat.currWidth = 0;
            this.btnBoTat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBoTat.Image = DynamicReport.Properties.Resources.cancel1;
            this.btnBoTat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBoTat.Location = new System.Drawing.Point(176, 181);
            this.btnBoTat.Name = "btnBoTat";
            this.btnBoTat.NewFont = null;
            this.btnBoTat.NewSize = 0F;
            this.btnBoTat.Size = new System.Drawing.Size(70, 24);
            this.btnBoTat.TabIndex = 3;
            this.btnBoTat.Text = "&Bỏ tất";
            this.btnBoTat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBoTat.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            this.btnExit.app1 = null;
            this.btnExit.currHeight = 0;
            this.btnExit.currWidth = 0;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = DynamicReport.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(340, 181);
            this.btnExit.Name = "btnExit";
            this.btnExit.NewFont = null;
            this.btnExit.NewSize = 0F;
            this.btnExit.Size = new System.Drawing.Size(82, 24);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "&Thoát ra";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.app1 = null;
            this.btnOk.currHeight = 0;
            this.btnOk.currWidth = 0;
            this.btnOk.Enabled = false;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Image = DynamicReport.Properties.Resources.icon_register;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(252, 181);
            this.btnOk.Name = "btnOk";
            this.btnOk.NewFont = null;
            this.btnOk.NewSize = 0F;
            this.btnOk.Size = new System.Drawing.Size(82, 24);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Đồ&ng ý";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnChonTat
            // 
            this.btnChonTat.app1 = null;
            this.btnChonTat.currHeight = 0;
            this.btnChonTat.currWidth = 0;
            this.btnChonTat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChonTat.Image = DynamicReport.Properties.Resources.a37;
            this.btnChonTat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChonTat.Location = new System.Drawing.Point(95, 181);
            this.btnChonTat.Name = "btnChonTat";
            this.btnChonTat.NewFont = null;
            this.btnChonTat.NewSize = 0F;
            this.btnChonTat.Size = new System.Drawing.Size(75, 24);
            this.btnChonTat.TabIndex = 2;
            this.btnChonTat.Text = "&Chọn tất";
            this.btnChonTat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChonTat.UseVisualStyleBackColor = true;
            // 
            // btnLocCtu
            // 
            this.btnLocCtu.app1 = null;
            this.btnLocCtu.currHeight = 0;
            this.btnLocCtu.currWidth = 0;
            this.btnLocCtu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLocCtu.Image = DynamicReport.Properties.Resources.printpreview;
            this.btnLocCtu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLocCtu.Location = new System.Drawing.Point(7, 181);
            this.btnLocCtu.Name = "btnLocCtu";
            this.btnLocCtu.NewFont = null;
            this.btnLocCtu.NewSize = 0F;
            this.btnLocCtu.Size = new System.Drawing.Size(82, 24);
            this.btnLocCtu.TabIndex = 1;
            this.btnLocCtu.Text = "&Lọc CTừ";
            this.btnLocCtu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLocCtu.UseVisualStyleBackColor = true;
            this.btnLocCtu.Click += new System.EventHandler(this.btnLocCtu_Click_1);
            // 
            // dgrDetail
            // 
            this.dgrDetail.AcceptLostfocus = true;
            this.dgrDetail.AllHeader = ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>>)(resources.GetObject("dgrDetail.AllHeader")));
            this.dgrDetail.AllowUserToAddRows = false;
            this.dgrDetail.AllowUserToDeleteRows = false;
            this.dgrDetail.AllowUserToResizeRows = false;
            this.dgrDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrDetail.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgrDetail.booAllowAddRowByHotKey = true;
            this.dgrDetail.booAllowAddRows = false;
            this.dgrDetail.booAllowAutoAddRows = true;
            this.dgrDetail.booAllowDeleteValueOnCell = true;
            this.dgrDetail.booAllowSelectNextCellWhenReadonly = true;
            this.dgrDetail.booEnableSaveWidthColumn = true;
            this.dgrDetail.booHandeUpdate = false;
            this.dgrDetail.booKeepFootRow = false;
            this.dgrDetail.childBindingSource = null;
            this.dgrDetail.ChildDGVReadonly = false;
            this.dgrDetail.ClearNumberFormatCols = false;
            this.dgrDetail.ColReadonlyName = "READONLY";
            this.dgrDetail.ColSplitsName = "SPLITS";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgrDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1});
            this.dgrDetail.ColumnStatus = ((System.Collections.Generic.Dictionary<string, bool>)(resources.GetObject("dgrDetail.ColumnStatus")));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrDetail.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgrDetail.FormatDateCols = null;
            this.dgrDetail.GridColor = System.Drawing.Color.FromArgb(61, 149, 255);
            this.dgrDetail.isBeginEdit = false;
            this.dgrDetail.IsChildDGV = false;
            this.dgrDetail.Location = new System.Drawing.Point(0, 211);
            this.dgrDetail.Name = "dgrDetail";
            this.dgrDetail.NumberColumnsName = ((System.Collections.ArrayList)(resources.GetObject("dgrDetail.NumberColumnsName")));
            this.dgrDetail.p_DGVChild = null;
            this.dgrDetail.ReadOnlyCols = null;
            this.dgrDetail.RowHeadersVisible = false;
            this.dgrDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrDetail.SetViSiBleColumnOnResource = false;
            this.dgrDetail.Size = new System.Drawing.Size(894, 296);
            this.dgrDetail.TabIndex = 4;
            this.dgrDetail.VisibleCols = null;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 32;
            // 
            // frmDuyetCTU_CCDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(894, 506);
            this.Controls.Add(this.dgrDetail);
            this.Controls.Add(this.grb);
            this.Controls.Add(this.btnBoTat);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnChonTat);
            this.Controls.Add(this.btnLocCtu);
            this.Name = "frmDuyetCTU_CCDC";
            this.Text = "Duyet chung tu cong cu dung cu";
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.pnlDM_DONVI__DM_DONVI.ResumeLayout(false);
            this.pnlDM_DONVI__DM_DONVI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
