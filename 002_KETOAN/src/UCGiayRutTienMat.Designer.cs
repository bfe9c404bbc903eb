using System;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;

namespace KETOAN
{
    public partial class UCGiayRutTienMat : UserControl
    {
        public delegate void ChangPageSizeEventHandler(string typePage_A4OrA5);
        public static bool rdA4;
        public static bool rdA5;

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
            this.grbKhoGiay = new IFS2008_Controls.IFS2008_GroupBox();
            this.rdbA5_1 = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdbA4_1 = new IFS2008_Controls.IFS2008_RadioButton();
            this.txtSO_CTU_CUOI = new IFS2008_Controls.IFS2008_TextBox();
            this.lbSO_CTU_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.grbDonvi_nhantien = new IFS2008_Controls.IFS2008_GroupBox();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.txtMACAPNSDVT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMAKHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.lblCustomer = new IFS2008_Controls.IFS2008_Label();
            this.txtMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.lblAddress = new IFS2008_Controls.IFS2008_Label();
            this.txtDIA_CHI_DV = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.lblKemtheo = new IFS2008_Controls.IFS2008_Label();
            this.grbNguoilinhtien = new IFS2008_Controls.IFS2008_GroupBox();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMA_DIABAN_HC = new IFS2008_Controls.IFS2008_TextBox();
            this.lblChungtugoc = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.txtMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDIA_CHI_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtHO_TEN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_CMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.dtNGAYCAP_CMT_K = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.txtNOICAP_CMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.lbNgayCapCTMT = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.grbKhoGiay.SuspendLayout();
            this.grbDonvi_nhantien.SuspendLayout();
            this.grbNguoilinhtien.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbKhoGiay
            // 
            this.grbKhoGiay.Controls.Add(this.rdbA5_1);
            this.grbKhoGiay.Controls.Add(this.rdbA4_1);
            this.grbKhoGiay.Location = new System.Drawing.Point(386, 420);
            this.grbKhoGiay.Name = "grbKhoGiay";
            this.grbKhoGiay.Size = new System.Drawing.Size(163, 72);
            this.grbKhoGiay.TabIndex = 42;
            this.grbKhoGiay.TabStop = false;
            // 
            // rdbA5_1
            // 
            this.rdbA5_1.AutoSize = true;
            this.rdbA5_1.keyPressActive = true;
            this.rdbA5_1.Location = new System.Drawing.Point(17, 40);
            this.rdbA5_1.Name = "rdbA5_1";
            this.rdbA5_1.Size = new System.Drawing.Size(129, 17);
            this.rdbA5_1.TabIndex = 1;
            this.rdbA5_1.Text = "In 1 liên trên 1 khổ A5";
            this.rdbA5_1.UseVisualStyleBackColor = true;
            this.rdbA5_1.CheckedChanged += new System.EventHandler(this.rdbA5_1_CheckedChanged);
            // 
            // rdbA4_1
            // 
            this.rdbA4_1.AutoSize = true;
            this.rdbA4_1.Checked = true;
            this.rdbA4_1.keyPressActive = true;
            this.rdbA4_1.Location = new System.Drawing.Point(17, 16);
            this.rdbA4_1.Name = "rdbA4_1";
            this.rdbA4_1.Size = new System.Drawing.Size(129, 17);
            this.rdbA4_1.TabIndex = 0;
            this.rdbA4_1.TabStop = true;
            this.rdbA4_1.Text = "In 1 liên trên 1 khổ A4";
            this.rdbA4_1.UseVisualStyleBackColor = true;
            this.rdbA4_1.CheckedChanged += new System.EventHandler(this.rdbA4_1_CheckedChanged);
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
            this.txtSO_CTU_CUOI.Location = new System.Drawing.Point(124, 6);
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
            this.lbSO_CTU_CUOI.Location = new System.Drawing.Point(8, 8);
            this.lbSO_CTU_CUOI.Name = "lbSO_CTU_CUOI";
            this.lbSO_CTU_CUOI.NewFont = null;
            this.lbSO_CTU_CUOI.NewSize = 0F;
            this.lbSO_CTU_CUOI.Size = new System.Drawing.Size(65, 13);
            this.lbSO_CTU_CUOI.TabIndex = 41;
            this.lbSO_CTU_CUOI.Text = "Số chứng từ";
            // 
            // grbDonvi_nhantien
            // 
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label13);
            this.grbDonvi_nhantien.Controls.Add(this.txtMACAPNSDVT);
            this.grbDonvi_nhantien.Controls.Add(this.txtMAKHOBAC);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label12);
            this.grbDonvi_nhantien.Controls.Add(this.txtMA_CTMT);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label7);
            this.grbDonvi_nhantien.Controls.Add(this.lblCustomer);
            this.grbDonvi_nhantien.Controls.Add(this.txtMASO_DV_SDNS);
            this.grbDonvi_nhantien.Controls.Add(this.lblAddress);
            this.grbDonvi_nhantien.Controls.Add(this.txtDIA_CHI_DV);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_KHOBAC);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label6);
            this.grbDonvi_nhantien.Controls.Add(this.txtSO_TAIKHOAN);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_DONVI);
            this.grbDonvi_nhantien.Controls.Add(this.lblKemtheo);
            this.grbDonvi_nhantien.Location = new System.Drawing.Point(3, 31);
            this.grbDonvi_nhantien.Name = "grbDonvi_nhantien";
            this.grbDonvi_nhantien.Size = new System.Drawing.Size(546, 155);
            this.grbDonvi_nhantien.TabIndex = 1;
            this.grbDonvi_nhantien.TabStop = false;
            this.grbDonvi_nhantien.Text = "Đơn vị lĩnh tiền";
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.app1 = null;
            this.ifS2008_Label13.AutoSize = true;
            this.ifS2008_Label13.currHeight = 0;
            this.ifS2008_Label13.currWidth = 0;
            this.ifS2008_Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label13.Location = new System.Drawing.Point(6, 132);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.NewFont = null;
            this.ifS2008_Label13.NewSize = 0F;
            this.ifS2008_Label13.Size = new System.Drawing.Size(111, 13);
            this.ifS2008_Label13.TabIndex = 19;
            this.ifS2008_Label13.Text = "Mã CTMT, DA, HTCT";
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
            this.txtMACAPNSDVT.Location = new System.Drawing.Point(407, 130);
            this.txtMACAPNSDVT.MaxLength = 10;
            this.txtMACAPNSDVT.Name = "txtMACAPNSDVT";
            this.txtMACAPNSDVT.NewFont = null;
            this.txtMACAPNSDVT.NewSize = 0F;
            this.txtMACAPNSDVT.onlyInputNumber = false;
            this.txtMACAPNSDVT.RegExNot = "";
            this.txtMACAPNSDVT.Size = new System.Drawing.Size(134, 20);
            this.txtMACAPNSDVT.strToolTip = null;
            this.txtMACAPNSDVT.TabIndex = 18;
            this.txtMACAPNSDVT.Visible = false;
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
            this.txtMAKHOBAC.Location = new System.Drawing.Point(122, 85);
            this.txtMAKHOBAC.MaxLength = 50;
            this.txtMAKHOBAC.Name = "txtMAKHOBAC";
            this.txtMAKHOBAC.NewFont = null;
            this.txtMAKHOBAC.NewSize = 0F;
            this.txtMAKHOBAC.onlyInputNumber = false;
            this.txtMAKHOBAC.RegExNot = "";
            this.txtMAKHOBAC.Size = new System.Drawing.Size(133, 20);
            this.txtMAKHOBAC.strToolTip = null;
            this.txtMAKHOBAC.TabIndex = 3;
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.app1 = null;
            this.ifS2008_Label12.AutoSize = true;
            this.ifS2008_Label12.currHeight = 0;
            this.ifS2008_Label12.currWidth = 0;
            this.ifS2008_Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label12.Location = new System.Drawing.Point(6, 88);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.NewFont = null;
            this.ifS2008_Label12.NewSize = 0F;
            this.ifS2008_Label12.Size = new System.Drawing.Size(69, 13);
            this.ifS2008_Label12.TabIndex = 9;
            this.ifS2008_Label12.Text = "Mã tài khoản";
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
            this.txtMA_CTMT.Location = new System.Drawing.Point(122, 129);
            this.txtMA_CTMT.MaxLength = 50;
            this.txtMA_CTMT.Name = "txtMA_CTMT";
            this.txtMA_CTMT.NewFont = null;
            this.txtMA_CTMT.NewSize = 0F;
            this.txtMA_CTMT.onlyInputNumber = false;
            this.txtMA_CTMT.RegExNot = "";
            this.txtMA_CTMT.Size = new System.Drawing.Size(133, 20);
            this.txtMA_CTMT.strToolTip = null;
            this.txtMA_CTMT.TabIndex = 6;
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(6, 64);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(85, 13);
            this.ifS2008_Label7.TabIndex = 8;
            this.ifS2008_Label7.Text = "Mã số ĐVQHNS";
            // 
            // lblCustomer
            // 
            this.lblCustomer.app1 = null;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.currHeight = 0;
            this.lblCustomer.currWidth = 0;
            this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(6, 19);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.NewFont = null;
            this.lblCustomer.NewSize = 0F;
            this.lblCustomer.Size = new System.Drawing.Size(80, 13);
            this.lblCustomer.TabIndex = 6;
            this.lblCustomer.Text = "Đơn vị lĩnh tiền";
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
            this.txtMASO_DV_SDNS.Location = new System.Drawing.Point(122, 62);
            this.txtMASO_DV_SDNS.MaxLength = 10;
            this.txtMASO_DV_SDNS.Name = "txtMASO_DV_SDNS";
            this.txtMASO_DV_SDNS.NewFont = null;
            this.txtMASO_DV_SDNS.NewSize = 0F;
            this.txtMASO_DV_SDNS.onlyInputNumber = false;
            this.txtMASO_DV_SDNS.ReadOnly = true;
            this.txtMASO_DV_SDNS.RegExNot = "";
            this.txtMASO_DV_SDNS.Size = new System.Drawing.Size(134, 20);
            this.txtMASO_DV_SDNS.strToolTip = null;
            this.txtMASO_DV_SDNS.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.app1 = null;
            this.lblAddress.AutoSize = true;
            this.lblAddress.currHeight = 0;
            this.lblAddress.currWidth = 0;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(6, 108);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.NewFont = null;
            this.lblAddress.NewSize = 0F;
            this.lblAddress.Size = new System.Drawing.Size(69, 13);
            this.lblAddress.TabIndex = 10;
            this.lblAddress.Text = "Tài khoản số";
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
            this.txtDIA_CHI_DV.Location = new System.Drawing.Point(122, 39);
            this.txtDIA_CHI_DV.MaxLength = 100;
            this.txtDIA_CHI_DV.Name = "txtDIA_CHI_DV";
            this.txtDIA_CHI_DV.NewFont = null;
            this.txtDIA_CHI_DV.NewSize = 0F;
            this.txtDIA_CHI_DV.onlyInputNumber = false;
            this.txtDIA_CHI_DV.RegExNot = "";
            this.txtDIA_CHI_DV.Size = new System.Drawing.Size(416, 20);
            this.txtDIA_CHI_DV.strToolTip = null;
            this.txtDIA_CHI_DV.TabIndex = 1;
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
            this.txtTEN_KHOBAC.Location = new System.Drawing.Point(342, 107);
            this.txtTEN_KHOBAC.MaxLength = 200;
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.NewFont = null;
            this.txtTEN_KHOBAC.NewSize = 0F;
            this.txtTEN_KHOBAC.onlyInputNumber = false;
            this.txtTEN_KHOBAC.RegExNot = "";
            this.txtTEN_KHOBAC.Size = new System.Drawing.Size(198, 20);
            this.txtTEN_KHOBAC.strToolTip = null;
            this.txtTEN_KHOBAC.TabIndex = 5;
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(7, 40);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(40, 13);
            this.ifS2008_Label6.TabIndex = 7;
            this.ifS2008_Label6.Text = "Địa chỉ";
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
            this.txtSO_TAIKHOAN.Location = new System.Drawing.Point(122, 107);
            this.txtSO_TAIKHOAN.MaxLength = 25;
            this.txtSO_TAIKHOAN.Name = "txtSO_TAIKHOAN";
            this.txtSO_TAIKHOAN.NewFont = null;
            this.txtSO_TAIKHOAN.NewSize = 0F;
            this.txtSO_TAIKHOAN.onlyInputNumber = false;
            this.txtSO_TAIKHOAN.RegExNot = "";
            this.txtSO_TAIKHOAN.Size = new System.Drawing.Size(134, 20);
            this.txtSO_TAIKHOAN.strToolTip = null;
            this.txtSO_TAIKHOAN.TabIndex = 4;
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
            this.txtTEN_DONVI.Location = new System.Drawing.Point(122, 16);
            this.txtTEN_DONVI.MaxLength = 200;
            this.txtTEN_DONVI.Name = "txtTEN_DONVI";
            this.txtTEN_DONVI.NewFont = null;
            this.txtTEN_DONVI.NewSize = 0F;
            this.txtTEN_DONVI.onlyInputNumber = false;
            this.txtTEN_DONVI.ReadOnly = true;
            this.txtTEN_DONVI.RegExNot = "";
            this.txtTEN_DONVI.Size = new System.Drawing.Size(416, 20);
            this.txtTEN_DONVI.strToolTip = null;
            this.txtTEN_DONVI.TabIndex = 0;
            this.txtTEN_DONVI.Text = "lay trong bang don vi";
            // 
            // lblKemtheo
            // 
            this.lblKemtheo.app1 = null;
            this.lblKemtheo.AutoSize = true;
            this.lblKemtheo.currHeight = 0;
            this.lblKemtheo.currWidth = 0;
            this.lblKemtheo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKemtheo.Location = new System.Drawing.Point(271, 109);
            this.lblKemtheo.Name = "lblKemtheo";
            this.lblKemtheo.NewFont = null;
            this.lblKemtheo.NewSize = 0F;
            this.lblKemtheo.Size = new System.Drawing.Size(64, 13);
            this.lblKemtheo.TabIndex = 11;
            this.lblKemtheo.Text = "Tại kho bạc";
            // 
            // grbNguoilinhtien
            // 
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_GroupBox1);
            this.grbNguoilinhtien.Controls.Add(this.dtNGAYKY);
            this.grbNguoilinhtien.Controls.Add(this.txtMA_DTPN_K);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label10);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label3);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label8);
            this.grbNguoilinhtien.Controls.Add(this.txtTongTien);
            this.grbNguoilinhtien.Controls.Add(this.txtDIA_CHI_K);
            this.grbNguoilinhtien.Controls.Add(this.txtHO_TEN_K);
            this.grbNguoilinhtien.Controls.Add(this.txtSO_CMT_K);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label9);
            this.grbNguoilinhtien.Controls.Add(this.dtNGAYCAP_CMT_K);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label11);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label1);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label2);
            this.grbNguoilinhtien.Controls.Add(this.txtNOICAP_CMT_K);
            this.grbNguoilinhtien.Controls.Add(this.lbNgayCapCTMT);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label4);
            this.grbNguoilinhtien.Location = new System.Drawing.Point(3, 192);
            this.grbNguoilinhtien.Name = "grbNguoilinhtien";
            this.grbNguoilinhtien.Size = new System.Drawing.Size(546, 226);
            this.grbNguoilinhtien.TabIndex = 2;
            this.grbNguoilinhtien.TabStop = false;
            this.grbNguoilinhtien.Text = "Người lĩnh tiền";
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_DIABAN_HC);
            this.ifS2008_GroupBox1.Controls.Add(this.lblChungtugoc);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label19);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_CTMT);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label5);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(503, 202);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(37, 24);
            this.ifS2008_GroupBox1.TabIndex = 11;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "Người lĩnh tiền";
            this.ifS2008_GroupBox1.Visible = false;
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
            this.txtMA_DIABAN_HC.Location = new System.Drawing.Point(120, 19);
            this.txtMA_DIABAN_HC.MaxLength = 50;
            this.txtMA_DIABAN_HC.Name = "txtMA_DIABAN_HC";
            this.txtMA_DIABAN_HC.NewFont = null;
            this.txtMA_DIABAN_HC.NewSize = 0F;
            this.txtMA_DIABAN_HC.onlyInputNumber = false;
            this.txtMA_DIABAN_HC.RegExNot = "";
            this.txtMA_DIABAN_HC.Size = new System.Drawing.Size(110, 20);
            this.txtMA_DIABAN_HC.strToolTip = null;
            this.txtMA_DIABAN_HC.TabIndex = 3;
            // 
            // lblChungtugoc
            // 
            this.lblChungtugoc.app1 = null;
            this.lblChungtugoc.AutoSize = true;
            this.lblChungtugoc.currHeight = 0;
            this.lblChungtugoc.currWidth = 0;
            this.lblChungtugoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChungtugoc.Location = new System.Drawing.Point(51, 23);
            this.lblChungtugoc.Name = "lblChungtugoc";
            this.lblChungtugoc.NewFont = null;
            this.lblChungtugoc.NewSize = 0F;
            this.lblChungtugoc.Size = new System.Drawing.Size(64, 13);
            this.lblChungtugoc.TabIndex = 2;
            this.lblChungtugoc.Text = "Mã địa bàn ";
            // 
            // ifS2008_Label19
            // 
            this.ifS2008_Label19.app1 = null;
            this.ifS2008_Label19.AutoSize = true;
            this.ifS2008_Label19.currHeight = 0;
            this.ifS2008_Label19.currWidth = 0;
            this.ifS2008_Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label19.Location = new System.Drawing.Point(27, 76);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.NewFont = null;
            this.ifS2008_Label19.NewSize = 0F;
            this.ifS2008_Label19.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label19.TabIndex = 39;
            this.ifS2008_Label19.Text = "Mã ĐTPN ";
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
            this.txtTEN_CTMT.Location = new System.Drawing.Point(120, 44);
            this.txtTEN_CTMT.MaxLength = 100;
            this.txtTEN_CTMT.Name = "txtTEN_CTMT";
            this.txtTEN_CTMT.NewFont = null;
            this.txtTEN_CTMT.NewSize = 0F;
            this.txtTEN_CTMT.onlyInputNumber = false;
            this.txtTEN_CTMT.RegExNot = "";
            this.txtTEN_CTMT.Size = new System.Drawing.Size(198, 20);
            this.txtTEN_CTMT.strToolTip = null;
            this.txtTEN_CTMT.TabIndex = 7;
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(38, 47);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(62, 13);
            this.ifS2008_Label5.TabIndex = 3;
            this.ifS2008_Label5.Text = "Tên CTMT ";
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
            this.dtNGAYKY.Location = new System.Drawing.Point(121, 133);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(76, 20);
            this.dtNGAYKY.TabIndex = 6;
            this.dtNGAYKY.Text = "13102017";
            this.dtNGAYKY.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2017;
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
            this.txtMA_DTPN_K.Location = new System.Drawing.Point(121, 19);
            this.txtMA_DTPN_K.MaxLength = 10;
            this.txtMA_DTPN_K.Name = "txtMA_DTPN_K";
            this.txtMA_DTPN_K.NewFont = null;
            this.txtMA_DTPN_K.NewSize = 0F;
            this.txtMA_DTPN_K.onlyInputNumber = false;
            this.txtMA_DTPN_K.RegExNot = "";
            this.txtMA_DTPN_K.Size = new System.Drawing.Size(134, 20);
            this.txtMA_DTPN_K.strToolTip = null;
            this.txtMA_DTPN_K.TabIndex = 0;
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(5, 136);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label10.TabIndex = 15;
            this.ifS2008_Label10.Text = "Ngày ký";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(271, 90);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(53, 13);
            this.ifS2008_Label3.TabIndex = 12;
            this.ifS2008_Label3.Text = "Ngày cấp";
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(6, 160);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label8.TabIndex = 14;
            this.ifS2008_Label8.Text = "Tổng tiền";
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
            this.txtTongTien.Location = new System.Drawing.Point(122, 157);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(419, 51);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 7;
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
            this.txtDIA_CHI_K.Location = new System.Drawing.Point(122, 64);
            this.txtDIA_CHI_K.MaxLength = 100;
            this.txtDIA_CHI_K.Name = "txtDIA_CHI_K";
            this.txtDIA_CHI_K.NewFont = null;
            this.txtDIA_CHI_K.NewSize = 0F;
            this.txtDIA_CHI_K.onlyInputNumber = false;
            this.txtDIA_CHI_K.RegExNot = "";
            this.txtDIA_CHI_K.Size = new System.Drawing.Size(419, 20);
            this.txtDIA_CHI_K.strToolTip = null;
            this.txtDIA_CHI_K.TabIndex = 2;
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
            this.txtHO_TEN_K.Location = new System.Drawing.Point(122, 42);
            this.txtHO_TEN_K.MaxLength = 100;
            this.txtHO_TEN_K.Name = "txtHO_TEN_K";
            this.txtHO_TEN_K.NewFont = null;
            this.txtHO_TEN_K.NewSize = 0F;
            this.txtHO_TEN_K.onlyInputNumber = false;
            this.txtHO_TEN_K.RegExNot = "";
            this.txtHO_TEN_K.Size = new System.Drawing.Size(419, 20);
            this.txtHO_TEN_K.strToolTip = null;
            this.txtHO_TEN_K.TabIndex = 1;
            // 
            // txtSO_CMT_K
            // 
            this.txtSO_CMT_K.app1 = null;
            this.txtSO_CMT_K.booAlowSendTabByKeyArrow = true;
            this.txtSO_CMT_K.currHeight = 0;
            this.txtSO_CMT_K.currWidth = 0;
            this.txtSO_CMT_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_CMT_K.FormName = "";
            this.txtSO_CMT_K.isUpper = false;
            this.txtSO_CMT_K.keyName = "F3";
            this.txtSO_CMT_K.keyNameOpenForm = "F10";
            this.txtSO_CMT_K.keyPressActive = true;
            this.txtSO_CMT_K.Location = new System.Drawing.Point(122, 87);
            this.txtSO_CMT_K.MaxLength = 20;
            this.txtSO_CMT_K.Name = "txtSO_CMT_K";
            this.txtSO_CMT_K.NewFont = null;
            this.txtSO_CMT_K.NewSize = 0F;
            this.txtSO_CMT_K.onlyInputNumber = false;
            this.txtSO_CMT_K.RegExNot = "";
            this.txtSO_CMT_K.Size = new System.Drawing.Size(134, 20);
            this.txtSO_CMT_K.strToolTip = null;
            this.txtSO_CMT_K.TabIndex = 3;
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label9.Location = new System.Drawing.Point(6, 69);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0F;
            this.ifS2008_Label9.Size = new System.Drawing.Size(43, 13);
            this.ifS2008_Label9.TabIndex = 10;
            this.ifS2008_Label9.Text = "Địa chỉ ";
            // 
            // dtNGAYCAP_CMT_K
            // 
            this.dtNGAYCAP_CMT_K.AllowNoValidate = true;
            this.dtNGAYCAP_CMT_K.AllowNull = true;
            this.dtNGAYCAP_CMT_K.Date_DatabaseType = new System.DateTime(2017, 10, 13, 0, 0, 0, 0);
            this.dtNGAYCAP_CMT_K.displayDateDefault = true;
            this.dtNGAYCAP_CMT_K.isValidate = true;
            this.dtNGAYCAP_CMT_K.keyPressActive = true;
            this.dtNGAYCAP_CMT_K.Language = "vi";
            this.dtNGAYCAP_CMT_K.Location = new System.Drawing.Point(342, 87);
            this.dtNGAYCAP_CMT_K.Mask = "00/00/0000";
            this.dtNGAYCAP_CMT_K.Name = "dtNGAYCAP_CMT_K";
            this.dtNGAYCAP_CMT_K.setCheckYearNow = false;
            this.dtNGAYCAP_CMT_K.setCheckYearNowEqual = false;
            this.dtNGAYCAP_CMT_K.Size = new System.Drawing.Size(76, 20);
            this.dtNGAYCAP_CMT_K.TabIndex = 4;
            this.dtNGAYCAP_CMT_K.Text = "13102017";
            this.dtNGAYCAP_CMT_K.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYCAP_CMT_K.ValidatingType = typeof(System.DateTime);
            this.dtNGAYCAP_CMT_K.Year = 2017;
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label11.Location = new System.Drawing.Point(9, 27);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0F;
            this.ifS2008_Label11.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label11.TabIndex = 8;
            this.ifS2008_Label11.Text = "Mã ĐT pháp nhân";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(6, 47);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(77, 13);
            this.ifS2008_Label1.TabIndex = 9;
            this.ifS2008_Label1.Text = "Người lĩnh tiền";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(6, 90);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label2.TabIndex = 11;
            this.ifS2008_Label2.Text = "Số CMND ";
            // 
            // txtNOICAP_CMT_K
            // 
            this.txtNOICAP_CMT_K.app1 = null;
            this.txtNOICAP_CMT_K.booAlowSendTabByKeyArrow = true;
            this.txtNOICAP_CMT_K.currHeight = 0;
            this.txtNOICAP_CMT_K.currWidth = 0;
            this.txtNOICAP_CMT_K.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNOICAP_CMT_K.FormName = "";
            this.txtNOICAP_CMT_K.isUpper = false;
            this.txtNOICAP_CMT_K.keyName = "F3";
            this.txtNOICAP_CMT_K.keyNameOpenForm = "F10";
            this.txtNOICAP_CMT_K.keyPressActive = true;
            this.txtNOICAP_CMT_K.Location = new System.Drawing.Point(122, 110);
            this.txtNOICAP_CMT_K.MaxLength = 100;
            this.txtNOICAP_CMT_K.Name = "txtNOICAP_CMT_K";
            this.txtNOICAP_CMT_K.NewFont = null;
            this.txtNOICAP_CMT_K.NewSize = 0F;
            this.txtNOICAP_CMT_K.onlyInputNumber = false;
            this.txtNOICAP_CMT_K.RegExNot = "";
            this.txtNOICAP_CMT_K.Size = new System.Drawing.Size(419, 20);
            this.txtNOICAP_CMT_K.strToolTip = null;
            this.txtNOICAP_CMT_K.TabIndex = 5;
            // 
            // lbNgayCapCTMT
            // 
            this.lbNgayCapCTMT.app1 = null;
            this.lbNgayCapCTMT.AutoSize = true;
            this.lbNgayCapCTMT.currHeight = 0;
            this.lbNgayCapCTMT.currWidth = 0;
            this.lbNgayCapCTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNgayCapCTMT.Location = new System.Drawing.Point(256, 110);
            this.lbNgayCapCTMT.Name = "lbNgayCapCTMT";
            this.lbNgayCapCTMT.NewFont = null;
            this.lbNgayCapCTMT.NewSize = 0F;
            this.lbNgayCapCTMT.Size = new System.Drawing.Size(59, 13);
            this.lbNgayCapCTMT.TabIndex = 16;
            this.lbNgayCapCTMT.Text = "Ngày cấp :";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(6, 113);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(47, 13);
            this.ifS2008_Label4.TabIndex = 13;
            this.ifS2008_Label4.Text = "Nơi cấp ";
            // 
            // UCGiayRutTienMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbKhoGiay);
            this.Controls.Add(this.txtSO_CTU_CUOI);
            this.Controls.Add(this.lbSO_CTU_CUOI);
            this.Controls.Add(this.grbDonvi_nhantien);
            this.Controls.Add(this.grbNguoilinhtien);
            this.Name = "UCGiayRutTienMat";
            this.Size = new System.Drawing.Size(558, 503);
            this.Load += new System.EventHandler(this.UCGiayRutTienMat_Load);
            this.grbKhoGiay.ResumeLayout(false);
            this.grbKhoGiay.PerformLayout();
            this.grbDonvi_nhantien.ResumeLayout(false);
            this.grbDonvi_nhantien.PerformLayout();
            this.grbNguoilinhtien.ResumeLayout(false);
            this.grbNguoilinhtien.PerformLayout();
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IFS2008_Label lblCustomer;
        public IFS2008_TextBox txtMASO_DV_SDNS;
        public IFS2008_TextBox txtMA_DIABAN_HC;
        private IFS2008_Label lblAddress;
        public IFS2008_TextBox txtMA_CTMT;
        public IFS2008_TextBox txtTEN_CTMT;
        public IFS2008_TextBox txtTEN_KHOBAC;
        private IFS2008_Label lblChungtugoc;
        private IFS2008_Label ifS2008_Label6;
        private IFS2008_GroupBox grbDonvi_nhantien;
        private IFS2008_Label ifS2008_Label5;
        private IFS2008_Label lblKemtheo;
        public IFS2008_TextBox txtTEN_DONVI;
        public IFS2008_TextBox txtTongTien;
        public IFS2008_TextBox txtHO_TEN_K;
        private IFS2008_Label ifS2008_Label8;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYCAP_CMT_K;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_Label ifS2008_Label2;
        public IFS2008_TextBox txtNOICAP_CMT_K;
        private IFS2008_Label lbNgayCapCTMT;
        private IFS2008_Label ifS2008_Label4;
        public IFS2008_TextBox txtDIA_CHI_K;
        private IFS2008_Label ifS2008_Label9;
        public IFS2008_TextBox txtMA_DTPN_K;
        private IFS2008_Label ifS2008_Label19;
        private IFS2008_Label ifS2008_Label7;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Label ifS2008_Label10;
        private IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_Label ifS2008_Label3;
        public IFS2008_TextBox txtDIA_CHI_DV;
        private IFS2008_GroupBox grbNguoilinhtien;
        private IFS2008_Label ifS2008_Label11;
        public IFS2008_TextBox txtMAKHOBAC;
        private IFS2008_Label ifS2008_Label12;

        public IFS2008_TextBox txtSO_TAIKHOAN;
        public IFS2008_TextBox txtSO_CMT_K;
        public IFS2008_TextBox txtSO_CTU_CUOI;
        private IFS2008_Label lbSO_CTU_CUOI;
        private IFS2008_GroupBox grbKhoGiay;
        public IFS2008_RadioButton rdbA5_1;
        public IFS2008_RadioButton rdbA4_1;
        private IFS2008_Label ifS2008_Label13;
        public IFS2008_TextBox txtMACAPNSDVT;
    }
}
