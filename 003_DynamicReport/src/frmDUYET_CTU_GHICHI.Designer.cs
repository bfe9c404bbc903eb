namespace DynamicReport
{
    partial class frmDUYET_CTU_GHICHI
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The first commit has the fields and handlers of this form but not its layout: the filter
        /// area (module and status, the unit box, one tab per module with KETOAN's UcLocCTKT on the
        /// first), the buttons, and the master-detail grid whose column 0 is the expand image.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.lblPhanHe = new IFS2008_Controls.IFS2008_Label();
            this.cbbPhanHe = new IFS2008_Controls.IFS2008_ComboBox();
            this.lblTrangThai = new IFS2008_Controls.IFS2008_Label();
            this.cbbTrangThai = new IFS2008_Controls.IFS2008_ComboBox();
            this.pnlDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Panel();
            this.lblDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.btnDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Button();
            this.tabctrPhanHe = new IFS2008_Controls.IFS2008_TabControl();
            this.tpKTCB = new System.Windows.Forms.TabPage();
            this.tpDuToan = new System.Windows.Forms.TabPage();
            this.tpSoDu = new System.Windows.Forms.TabPage();
            this.ucLocCTKT1 = new KETOAN.UcLocCTKT();
            this.pnlDuToan = new IFS2008_Controls.IFS2008_Panel();
            this.pnlSoDu = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan_Ngay1 = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan_Ngay2 = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan_So1 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan_So2 = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDuToan_TKNB = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan__DM_TK = new IFS2008_Controls.IFS2008_TextBox();
            this.btnDuToan__DM_TK = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan__DM_LOAIDT = new IFS2008_Controls.IFS2008_TextBox();
            this.btnDuToan__DM_LOAIDT = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan__DM_CHUONG = new IFS2008_Controls.IFS2008_TextBox();
            this.btnDuToan__DM_CHUONG = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.txtDuToan__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.btnDuToan__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.cbbDuToan_UserName = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label14 = new IFS2008_Controls.IFS2008_Label();
            this.lblTK = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu__DM_TK = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSoDu__DM_TK = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu__DM_CHUONG = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSoDu__DM_CHUONG = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label21 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSoDu__DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label25 = new IFS2008_Controls.IFS2008_Label();
            this.cbbSoDu_UserName = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu_TienNo1 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu_TienNo2 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lblSodu_TienCo1 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu_TienCo1 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lblSoDu_Tien2 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoDu_TienCo2 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ifS2008_Label23 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label24 = new IFS2008_Controls.IFS2008_Label();
            this.btnLocCtu = new IFS2008_Controls.IFS2008_Button();
            this.btnChonTat = new IFS2008_Controls.IFS2008_Button();
            this.btnBoTat = new IFS2008_Controls.IFS2008_Button();
            this.btnOk = new IFS2008_Controls.IFS2008_Button();
            this.btnExit = new IFS2008_Controls.IFS2008_Button();
            this.dgr = new IFS2008_Controls.IFS2008_Mutil_DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(920, 262);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.Text = "Điều kiện lọc";
            this.Controls.Add(this.ifS2008_GroupBox1);
            // 
            // lblPhanHe
            // 
            this.lblPhanHe.Location = new System.Drawing.Point(8, 20);
            this.lblPhanHe.Name = "lblPhanHe";
            this.lblPhanHe.Size = new System.Drawing.Size(60, 13);
            this.lblPhanHe.TabIndex = 0;
            this.lblPhanHe.Text = "Phân hệ";
            this.lblPhanHe.AutoSize = true;
            this.ifS2008_GroupBox1.Controls.Add(this.lblPhanHe);
            // 
            // cbbPhanHe
            // 
            this.cbbPhanHe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPhanHe.Location = new System.Drawing.Point(75, 16);
            this.cbbPhanHe.Name = "cbbPhanHe";
            this.cbbPhanHe.Size = new System.Drawing.Size(170, 21);
            this.cbbPhanHe.TabIndex = 1;
            this.ifS2008_GroupBox1.Controls.Add(this.cbbPhanHe);
            // 
            // lblTrangThai
            // 
            this.lblTrangThai.Location = new System.Drawing.Point(260, 20);
            this.lblTrangThai.Name = "lblTrangThai";
            this.lblTrangThai.Size = new System.Drawing.Size(60, 13);
            this.lblTrangThai.TabIndex = 2;
            this.lblTrangThai.Text = "Trạng thái";
            this.lblTrangThai.AutoSize = true;
            this.ifS2008_GroupBox1.Controls.Add(this.lblTrangThai);
            // 
            // cbbTrangThai
            // 
            this.cbbTrangThai.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTrangThai.Location = new System.Drawing.Point(325, 16);
            this.cbbTrangThai.Name = "cbbTrangThai";
            this.cbbTrangThai.Size = new System.Drawing.Size(180, 21);
            this.cbbTrangThai.TabIndex = 3;
            this.ifS2008_GroupBox1.Controls.Add(this.cbbTrangThai);
            // 
            // pnlDM_DONVI__DM_DONVI
            // 
            this.pnlDM_DONVI__DM_DONVI.Visible = false;
            this.pnlDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(520, 12);
            this.pnlDM_DONVI__DM_DONVI.Name = "pnlDM_DONVI__DM_DONVI";
            this.pnlDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(300, 28);
            this.pnlDM_DONVI__DM_DONVI.TabIndex = 4;
            this.ifS2008_GroupBox1.Controls.Add(this.pnlDM_DONVI__DM_DONVI);
            // 
            // lblDM_DONVI__DM_DONVI
            // 
            this.lblDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(3, 7);
            this.lblDM_DONVI__DM_DONVI.Name = "lblDM_DONVI__DM_DONVI";
            this.lblDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(50, 13);
            this.lblDM_DONVI__DM_DONVI.TabIndex = 0;
            this.lblDM_DONVI__DM_DONVI.Text = "Đơn vị";
            this.lblDM_DONVI__DM_DONVI.AutoSize = true;
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.lblDM_DONVI__DM_DONVI);
            // 
            // txtDM_DONVI__DM_DONVI
            // 
            this.txtDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(60, 4);
            this.txtDM_DONVI__DM_DONVI.Name = "txtDM_DONVI__DM_DONVI";
            this.txtDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(200, 20);
            this.txtDM_DONVI__DM_DONVI.TabIndex = 1;
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.txtDM_DONVI__DM_DONVI);
            // 
            // btnDM_DONVI__DM_DONVI
            // 
            this.btnDM_DONVI__DM_DONVI.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(264, 3);
            this.btnDM_DONVI__DM_DONVI.Name = "btnDM_DONVI__DM_DONVI";
            this.btnDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(24, 22);
            this.btnDM_DONVI__DM_DONVI.TabIndex = 2;
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.btnDM_DONVI__DM_DONVI);
            // 
            // tabctrPhanHe
            // 
            this.tabctrPhanHe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabctrPhanHe.Location = new System.Drawing.Point(4, 44);
            this.tabctrPhanHe.Name = "tabctrPhanHe";
            this.tabctrPhanHe.Size = new System.Drawing.Size(912, 214);
            this.tabctrPhanHe.TabIndex = 5;
            this.ifS2008_GroupBox1.Controls.Add(this.tabctrPhanHe);
            // 
            // tpKTCB
            // 
            this.tpKTCB.Location = new System.Drawing.Point(4, 22);
            this.tpKTCB.Name = "tpKTCB";
            this.tpKTCB.Size = new System.Drawing.Size(904, 188);
            this.tpKTCB.TabIndex = 0;
            this.tpKTCB.Text = "Kế toán cơ bản";
            this.tpKTCB.UseVisualStyleBackColor = true;
            this.tabctrPhanHe.Controls.Add(this.tpKTCB);
            // 
            // tpDuToan
            // 
            this.tpDuToan.Location = new System.Drawing.Point(4, 22);
            this.tpDuToan.Name = "tpDuToan";
            this.tpDuToan.Size = new System.Drawing.Size(904, 188);
            this.tpDuToan.TabIndex = 1;
            this.tpDuToan.Text = "Dự toán";
            this.tpDuToan.UseVisualStyleBackColor = true;
            this.tabctrPhanHe.Controls.Add(this.tpDuToan);
            // 
            // tpSoDu
            // 
            this.tpSoDu.Location = new System.Drawing.Point(4, 22);
            this.tpSoDu.Name = "tpSoDu";
            this.tpSoDu.Size = new System.Drawing.Size(904, 188);
            this.tpSoDu.TabIndex = 2;
            this.tpSoDu.Text = "Số dư";
            this.tpSoDu.UseVisualStyleBackColor = true;
            this.tabctrPhanHe.Controls.Add(this.tpSoDu);
            // 
            // ucLocCTKT1
            // 
            this.ucLocCTKT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLocCTKT1.Location = new System.Drawing.Point(0, 0);
            this.ucLocCTKT1.Name = "ucLocCTKT1";
            this.ucLocCTKT1.Size = new System.Drawing.Size(904, 188);
            this.ucLocCTKT1.TabIndex = 0;
            this.tpKTCB.Controls.Add(this.ucLocCTKT1);
            // 
            // pnlDuToan
            // 
            this.pnlDuToan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDuToan.Location = new System.Drawing.Point(0, 0);
            this.pnlDuToan.Name = "pnlDuToan";
            this.pnlDuToan.Size = new System.Drawing.Size(904, 188);
            this.pnlDuToan.TabIndex = 0;
            this.tpDuToan.Controls.Add(this.pnlDuToan);
            // 
            // pnlSoDu
            // 
            this.pnlSoDu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSoDu.Location = new System.Drawing.Point(0, 0);
            this.pnlSoDu.Name = "pnlSoDu";
            this.pnlSoDu.Size = new System.Drawing.Size(904, 188);
            this.pnlSoDu.TabIndex = 0;
            this.tpSoDu.Controls.Add(this.pnlSoDu);
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.Location = new System.Drawing.Point(8, 12);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label3.TabIndex = 0;
            this.ifS2008_Label3.Text = "Từ ngày";
            this.ifS2008_Label3.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label3);
            // 
            // txtDuToan_Ngay1
            // 
            this.txtDuToan_Ngay1.Location = new System.Drawing.Point(90, 9);
            this.txtDuToan_Ngay1.Name = "txtDuToan_Ngay1";
            this.txtDuToan_Ngay1.Size = new System.Drawing.Size(100, 20);
            this.txtDuToan_Ngay1.TabIndex = 1;
            this.pnlDuToan.Controls.Add(this.txtDuToan_Ngay1);
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.Location = new System.Drawing.Point(210, 12);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label4.TabIndex = 2;
            this.ifS2008_Label4.Text = "Đến ngày";
            this.ifS2008_Label4.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label4);
            // 
            // txtDuToan_Ngay2
            // 
            this.txtDuToan_Ngay2.Location = new System.Drawing.Point(290, 9);
            this.txtDuToan_Ngay2.Name = "txtDuToan_Ngay2";
            this.txtDuToan_Ngay2.Size = new System.Drawing.Size(100, 20);
            this.txtDuToan_Ngay2.TabIndex = 3;
            this.pnlDuToan.Controls.Add(this.txtDuToan_Ngay2);
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.Location = new System.Drawing.Point(8, 40);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label5.TabIndex = 4;
            this.ifS2008_Label5.Text = "Từ số";
            this.ifS2008_Label5.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label5);
            // 
            // txtDuToan_So1
            // 
            this.txtDuToan_So1.Location = new System.Drawing.Point(90, 37);
            this.txtDuToan_So1.Name = "txtDuToan_So1";
            this.txtDuToan_So1.Size = new System.Drawing.Size(100, 20);
            this.txtDuToan_So1.TabIndex = 5;
            this.pnlDuToan.Controls.Add(this.txtDuToan_So1);
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.Location = new System.Drawing.Point(210, 40);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label6.TabIndex = 6;
            this.ifS2008_Label6.Text = "Đến số";
            this.ifS2008_Label6.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label6);
            // 
            // txtDuToan_So2
            // 
            this.txtDuToan_So2.Location = new System.Drawing.Point(290, 37);
            this.txtDuToan_So2.Name = "txtDuToan_So2";
            this.txtDuToan_So2.Size = new System.Drawing.Size(100, 20);
            this.txtDuToan_So2.TabIndex = 7;
            this.pnlDuToan.Controls.Add(this.txtDuToan_So2);
            // 
            // lblDuToan_TKNB
            // 
            this.lblDuToan_TKNB.Location = new System.Drawing.Point(8, 68);
            this.lblDuToan_TKNB.Name = "lblDuToan_TKNB";
            this.lblDuToan_TKNB.Size = new System.Drawing.Size(70, 13);
            this.lblDuToan_TKNB.TabIndex = 8;
            this.lblDuToan_TKNB.Text = "Tài khoản";
            this.lblDuToan_TKNB.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.lblDuToan_TKNB);
            // 
            // txtDuToan__DM_TK
            // 
            this.txtDuToan__DM_TK.Location = new System.Drawing.Point(90, 65);
            this.txtDuToan__DM_TK.Name = "txtDuToan__DM_TK";
            this.txtDuToan__DM_TK.Size = new System.Drawing.Size(272, 20);
            this.txtDuToan__DM_TK.TabIndex = 9;
            this.pnlDuToan.Controls.Add(this.txtDuToan__DM_TK);
            // 
            // btnDuToan__DM_TK
            // 
            this.btnDuToan__DM_TK.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnDuToan__DM_TK.Location = new System.Drawing.Point(366, 64);
            this.btnDuToan__DM_TK.Name = "btnDuToan__DM_TK";
            this.btnDuToan__DM_TK.Size = new System.Drawing.Size(24, 22);
            this.btnDuToan__DM_TK.TabIndex = 10;
            this.pnlDuToan.Controls.Add(this.btnDuToan__DM_TK);
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.Location = new System.Drawing.Point(8, 96);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label8.TabIndex = 11;
            this.ifS2008_Label8.Text = "Loại dự toán";
            this.ifS2008_Label8.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label8);
            // 
            // txtDuToan__DM_LOAIDT
            // 
            this.txtDuToan__DM_LOAIDT.Location = new System.Drawing.Point(90, 93);
            this.txtDuToan__DM_LOAIDT.Name = "txtDuToan__DM_LOAIDT";
            this.txtDuToan__DM_LOAIDT.Size = new System.Drawing.Size(272, 20);
            this.txtDuToan__DM_LOAIDT.TabIndex = 12;
            this.pnlDuToan.Controls.Add(this.txtDuToan__DM_LOAIDT);
            // 
            // btnDuToan__DM_LOAIDT
            // 
            this.btnDuToan__DM_LOAIDT.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnDuToan__DM_LOAIDT.Location = new System.Drawing.Point(366, 92);
            this.btnDuToan__DM_LOAIDT.Name = "btnDuToan__DM_LOAIDT";
            this.btnDuToan__DM_LOAIDT.Size = new System.Drawing.Size(24, 22);
            this.btnDuToan__DM_LOAIDT.TabIndex = 13;
            this.pnlDuToan.Controls.Add(this.btnDuToan__DM_LOAIDT);
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.Location = new System.Drawing.Point(420, 12);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label9.TabIndex = 14;
            this.ifS2008_Label9.Text = "Chương";
            this.ifS2008_Label9.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label9);
            // 
            // txtDuToan__DM_CHUONG
            // 
            this.txtDuToan__DM_CHUONG.Location = new System.Drawing.Point(500, 9);
            this.txtDuToan__DM_CHUONG.Name = "txtDuToan__DM_CHUONG";
            this.txtDuToan__DM_CHUONG.Size = new System.Drawing.Size(272, 20);
            this.txtDuToan__DM_CHUONG.TabIndex = 15;
            this.pnlDuToan.Controls.Add(this.txtDuToan__DM_CHUONG);
            // 
            // btnDuToan__DM_CHUONG
            // 
            this.btnDuToan__DM_CHUONG.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnDuToan__DM_CHUONG.Location = new System.Drawing.Point(776, 8);
            this.btnDuToan__DM_CHUONG.Name = "btnDuToan__DM_CHUONG";
            this.btnDuToan__DM_CHUONG.Size = new System.Drawing.Size(24, 22);
            this.btnDuToan__DM_CHUONG.TabIndex = 16;
            this.pnlDuToan.Controls.Add(this.btnDuToan__DM_CHUONG);
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.Location = new System.Drawing.Point(420, 40);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label12.TabIndex = 17;
            this.ifS2008_Label12.Text = "Loại khoản";
            this.ifS2008_Label12.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label12);
            // 
            // txtDuToan__DM_LOAIKHOAN
            // 
            this.txtDuToan__DM_LOAIKHOAN.Location = new System.Drawing.Point(500, 37);
            this.txtDuToan__DM_LOAIKHOAN.Name = "txtDuToan__DM_LOAIKHOAN";
            this.txtDuToan__DM_LOAIKHOAN.Size = new System.Drawing.Size(272, 20);
            this.txtDuToan__DM_LOAIKHOAN.TabIndex = 18;
            this.pnlDuToan.Controls.Add(this.txtDuToan__DM_LOAIKHOAN);
            // 
            // btnDuToan__DM_LOAIKHOAN
            // 
            this.btnDuToan__DM_LOAIKHOAN.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnDuToan__DM_LOAIKHOAN.Location = new System.Drawing.Point(776, 36);
            this.btnDuToan__DM_LOAIKHOAN.Name = "btnDuToan__DM_LOAIKHOAN";
            this.btnDuToan__DM_LOAIKHOAN.Size = new System.Drawing.Size(24, 22);
            this.btnDuToan__DM_LOAIKHOAN.TabIndex = 19;
            this.pnlDuToan.Controls.Add(this.btnDuToan__DM_LOAIKHOAN);
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.Location = new System.Drawing.Point(420, 68);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.Size = new System.Drawing.Size(70, 13);
            this.ifS2008_Label13.TabIndex = 20;
            this.ifS2008_Label13.Text = "Người tạo";
            this.ifS2008_Label13.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label13);
            // 
            // cbbDuToan_UserName
            // 
            this.cbbDuToan_UserName.Location = new System.Drawing.Point(500, 65);
            this.cbbDuToan_UserName.Name = "cbbDuToan_UserName";
            this.cbbDuToan_UserName.Size = new System.Drawing.Size(200, 21);
            this.cbbDuToan_UserName.TabIndex = 21;
            this.pnlDuToan.Controls.Add(this.cbbDuToan_UserName);
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.Location = new System.Drawing.Point(8, 124);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.Size = new System.Drawing.Size(300, 13);
            this.ifS2008_Label7.TabIndex = 22;
            this.ifS2008_Label7.Text = "Để trống một điều kiện là lấy tất cả.";
            this.ifS2008_Label7.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label7);
            // 
            // ifS2008_Label14
            // 
            this.ifS2008_Label14.Location = new System.Drawing.Point(420, 96);
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.Size = new System.Drawing.Size(300, 13);
            this.ifS2008_Label14.TabIndex = 23;
            this.ifS2008_Label14.Text = "Nhiều mã cách nhau bởi dấu phẩy.";
            this.ifS2008_Label14.AutoSize = true;
            this.pnlDuToan.Controls.Add(this.ifS2008_Label14);
            // 
            // lblTK
            // 
            this.lblTK.Location = new System.Drawing.Point(8, 12);
            this.lblTK.Name = "lblTK";
            this.lblTK.Size = new System.Drawing.Size(80, 13);
            this.lblTK.TabIndex = 0;
            this.lblTK.Text = "Tài khoản";
            this.lblTK.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.lblTK);
            // 
            // txtSoDu__DM_TK
            // 
            this.txtSoDu__DM_TK.Location = new System.Drawing.Point(100, 9);
            this.txtSoDu__DM_TK.Name = "txtSoDu__DM_TK";
            this.txtSoDu__DM_TK.Size = new System.Drawing.Size(262, 20);
            this.txtSoDu__DM_TK.TabIndex = 1;
            this.pnlSoDu.Controls.Add(this.txtSoDu__DM_TK);
            // 
            // btnSoDu__DM_TK
            // 
            this.btnSoDu__DM_TK.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnSoDu__DM_TK.Location = new System.Drawing.Point(366, 8);
            this.btnSoDu__DM_TK.Name = "btnSoDu__DM_TK";
            this.btnSoDu__DM_TK.Size = new System.Drawing.Size(24, 22);
            this.btnSoDu__DM_TK.TabIndex = 2;
            this.pnlSoDu.Controls.Add(this.btnSoDu__DM_TK);
            // 
            // ifS2008_Label19
            // 
            this.ifS2008_Label19.Location = new System.Drawing.Point(8, 40);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.Size = new System.Drawing.Size(80, 13);
            this.ifS2008_Label19.TabIndex = 3;
            this.ifS2008_Label19.Text = "Chương";
            this.ifS2008_Label19.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label19);
            // 
            // txtSoDu__DM_CHUONG
            // 
            this.txtSoDu__DM_CHUONG.Location = new System.Drawing.Point(100, 37);
            this.txtSoDu__DM_CHUONG.Name = "txtSoDu__DM_CHUONG";
            this.txtSoDu__DM_CHUONG.Size = new System.Drawing.Size(262, 20);
            this.txtSoDu__DM_CHUONG.TabIndex = 4;
            this.pnlSoDu.Controls.Add(this.txtSoDu__DM_CHUONG);
            // 
            // btnSoDu__DM_CHUONG
            // 
            this.btnSoDu__DM_CHUONG.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnSoDu__DM_CHUONG.Location = new System.Drawing.Point(366, 36);
            this.btnSoDu__DM_CHUONG.Name = "btnSoDu__DM_CHUONG";
            this.btnSoDu__DM_CHUONG.Size = new System.Drawing.Size(24, 22);
            this.btnSoDu__DM_CHUONG.TabIndex = 5;
            this.pnlSoDu.Controls.Add(this.btnSoDu__DM_CHUONG);
            // 
            // ifS2008_Label21
            // 
            this.ifS2008_Label21.Location = new System.Drawing.Point(8, 68);
            this.ifS2008_Label21.Name = "ifS2008_Label21";
            this.ifS2008_Label21.Size = new System.Drawing.Size(80, 13);
            this.ifS2008_Label21.TabIndex = 6;
            this.ifS2008_Label21.Text = "Loại khoản";
            this.ifS2008_Label21.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label21);
            // 
            // txtSoDu__DM_LOAIKHOAN
            // 
            this.txtSoDu__DM_LOAIKHOAN.Location = new System.Drawing.Point(100, 65);
            this.txtSoDu__DM_LOAIKHOAN.Name = "txtSoDu__DM_LOAIKHOAN";
            this.txtSoDu__DM_LOAIKHOAN.Size = new System.Drawing.Size(262, 20);
            this.txtSoDu__DM_LOAIKHOAN.TabIndex = 7;
            this.pnlSoDu.Controls.Add(this.txtSoDu__DM_LOAIKHOAN);
            // 
            // btnSoDu__DM_LOAIKHOAN
            // 
            this.btnSoDu__DM_LOAIKHOAN.Image = DynamicReport.Properties.Resources.ico_quicksearch;
            this.btnSoDu__DM_LOAIKHOAN.Location = new System.Drawing.Point(366, 64);
            this.btnSoDu__DM_LOAIKHOAN.Name = "btnSoDu__DM_LOAIKHOAN";
            this.btnSoDu__DM_LOAIKHOAN.Size = new System.Drawing.Size(24, 22);
            this.btnSoDu__DM_LOAIKHOAN.TabIndex = 8;
            this.pnlSoDu.Controls.Add(this.btnSoDu__DM_LOAIKHOAN);
            // 
            // ifS2008_Label25
            // 
            this.ifS2008_Label25.Location = new System.Drawing.Point(8, 96);
            this.ifS2008_Label25.Name = "ifS2008_Label25";
            this.ifS2008_Label25.Size = new System.Drawing.Size(80, 13);
            this.ifS2008_Label25.TabIndex = 9;
            this.ifS2008_Label25.Text = "Người tạo";
            this.ifS2008_Label25.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label25);
            // 
            // cbbSoDu_UserName
            // 
            this.cbbSoDu_UserName.Location = new System.Drawing.Point(100, 93);
            this.cbbSoDu_UserName.Name = "cbbSoDu_UserName";
            this.cbbSoDu_UserName.Size = new System.Drawing.Size(200, 21);
            this.cbbSoDu_UserName.TabIndex = 10;
            this.pnlSoDu.Controls.Add(this.cbbSoDu_UserName);
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.Location = new System.Drawing.Point(420, 12);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.Size = new System.Drawing.Size(90, 13);
            this.ifS2008_Label10.TabIndex = 11;
            this.ifS2008_Label10.Text = "Dư nợ từ";
            this.ifS2008_Label10.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label10);
            // 
            // txtSoDu_TienNo1
            // 
            this.txtSoDu_TienNo1.Location = new System.Drawing.Point(520, 9);
            this.txtSoDu_TienNo1.Name = "txtSoDu_TienNo1";
            this.txtSoDu_TienNo1.Size = new System.Drawing.Size(130, 20);
            this.txtSoDu_TienNo1.TabIndex = 12;
            this.pnlSoDu.Controls.Add(this.txtSoDu_TienNo1);
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.Location = new System.Drawing.Point(660, 12);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.Size = new System.Drawing.Size(40, 13);
            this.ifS2008_Label11.TabIndex = 13;
            this.ifS2008_Label11.Text = "đến";
            this.ifS2008_Label11.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label11);
            // 
            // txtSoDu_TienNo2
            // 
            this.txtSoDu_TienNo2.Location = new System.Drawing.Point(705, 9);
            this.txtSoDu_TienNo2.Name = "txtSoDu_TienNo2";
            this.txtSoDu_TienNo2.Size = new System.Drawing.Size(130, 20);
            this.txtSoDu_TienNo2.TabIndex = 14;
            this.pnlSoDu.Controls.Add(this.txtSoDu_TienNo2);
            // 
            // lblSodu_TienCo1
            // 
            this.lblSodu_TienCo1.Location = new System.Drawing.Point(420, 40);
            this.lblSodu_TienCo1.Name = "lblSodu_TienCo1";
            this.lblSodu_TienCo1.Size = new System.Drawing.Size(90, 13);
            this.lblSodu_TienCo1.TabIndex = 15;
            this.lblSodu_TienCo1.Text = "Dư có từ";
            this.lblSodu_TienCo1.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.lblSodu_TienCo1);
            // 
            // txtSoDu_TienCo1
            // 
            this.txtSoDu_TienCo1.Location = new System.Drawing.Point(520, 37);
            this.txtSoDu_TienCo1.Name = "txtSoDu_TienCo1";
            this.txtSoDu_TienCo1.Size = new System.Drawing.Size(130, 20);
            this.txtSoDu_TienCo1.TabIndex = 16;
            this.pnlSoDu.Controls.Add(this.txtSoDu_TienCo1);
            // 
            // lblSoDu_Tien2
            // 
            this.lblSoDu_Tien2.Location = new System.Drawing.Point(660, 40);
            this.lblSoDu_Tien2.Name = "lblSoDu_Tien2";
            this.lblSoDu_Tien2.Size = new System.Drawing.Size(40, 13);
            this.lblSoDu_Tien2.TabIndex = 17;
            this.lblSoDu_Tien2.Text = "đến";
            this.lblSoDu_Tien2.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.lblSoDu_Tien2);
            // 
            // txtSoDu_TienCo2
            // 
            this.txtSoDu_TienCo2.Location = new System.Drawing.Point(705, 37);
            this.txtSoDu_TienCo2.Name = "txtSoDu_TienCo2";
            this.txtSoDu_TienCo2.Size = new System.Drawing.Size(130, 20);
            this.txtSoDu_TienCo2.TabIndex = 18;
            this.pnlSoDu.Controls.Add(this.txtSoDu_TienCo2);
            // 
            // ifS2008_Label23
            // 
            this.ifS2008_Label23.Location = new System.Drawing.Point(420, 68);
            this.ifS2008_Label23.Name = "ifS2008_Label23";
            this.ifS2008_Label23.Size = new System.Drawing.Size(300, 13);
            this.ifS2008_Label23.TabIndex = 19;
            this.ifS2008_Label23.Text = "Để trống số tiền là không giới hạn.";
            this.ifS2008_Label23.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label23);
            // 
            // ifS2008_Label24
            // 
            this.ifS2008_Label24.Location = new System.Drawing.Point(420, 96);
            this.ifS2008_Label24.Name = "ifS2008_Label24";
            this.ifS2008_Label24.Size = new System.Drawing.Size(300, 13);
            this.ifS2008_Label24.TabIndex = 20;
            this.ifS2008_Label24.Text = "Nhiều mã cách nhau bởi dấu phẩy.";
            this.ifS2008_Label24.AutoSize = true;
            this.pnlSoDu.Controls.Add(this.ifS2008_Label24);
            // 
            // btnLocCtu
            // 
            this.btnLocCtu.Image = DynamicReport.Properties.Resources.printpreview;
            this.btnLocCtu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLocCtu.Location = new System.Drawing.Point(5, 266);
            this.btnLocCtu.Name = "btnLocCtu";
            this.btnLocCtu.Size = new System.Drawing.Size(90, 24);
            this.btnLocCtu.TabIndex = 1;
            this.btnLocCtu.Text = "&Lọc CTừ";
            this.Controls.Add(this.btnLocCtu);
            // 
            // btnChonTat
            // 
            this.btnChonTat.Location = new System.Drawing.Point(100, 266);
            this.btnChonTat.Name = "btnChonTat";
            this.btnChonTat.Size = new System.Drawing.Size(90, 24);
            this.btnChonTat.TabIndex = 2;
            this.btnChonTat.Text = "&Chọn tất";
            this.Controls.Add(this.btnChonTat);
            // 
            // btnBoTat
            // 
            this.btnBoTat.Location = new System.Drawing.Point(195, 266);
            this.btnBoTat.Name = "btnBoTat";
            this.btnBoTat.Size = new System.Drawing.Size(90, 24);
            this.btnBoTat.TabIndex = 3;
            this.btnBoTat.Text = "&Bỏ tất";
            this.Controls.Add(this.btnBoTat);
            // 
            // btnOk
            // 
            this.btnOk.Image = DynamicReport.Properties.Resources.save;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(290, 266);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Đồng ý";
            this.Controls.Add(this.btnOk);
            // 
            // btnExit
            // 
            this.btnExit.Image = DynamicReport.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(385, 266);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 24);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "&Thoát";
            this.Controls.Add(this.btnExit);
            // 
            // dgr
            // 
            this.dgr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.RowHeadersVisible = false;
            this.dgr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1});
            this.dgr.Location = new System.Drawing.Point(0, 296);
            this.dgr.Name = "dgr";
            this.dgr.Size = new System.Drawing.Size(920, 304);
            this.dgr.TabIndex = 6;
            this.Controls.Add(this.dgr);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 32;
            // 
            // frmDUYET_CTU_GHICHI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(920, 600);
            this.Name = "frmDUYET_CTU_GHICHI";
            this.Text = "Ghi thu ghi chi chứng từ";
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
