using System.Windows.Forms;
using IFS2008_Controls;
namespace KETOAN
{
    public class ucInBX_UyNhiemChi : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ucInBX_UyNhiemChi()
        {
            InitializeComponent();
            this.txtTongTien.GotFocus += new System.EventHandler(txtTongTien_GotFocus);
        }

        void txtTongTien_GotFocus(object sender, System.EventArgs e)
        {             
                 try
                {
                    this.txtTongTien.SelectionStart = 0;
                }
                catch { }           
        }
        public bool KiemTraDuLieu()
        {
            bool ret = true;
            string thongbao = "";
            if (string.IsNullOrEmpty(this.txtTEN_DONVI.Text.Trim()))
            {
                thongbao += "Tên đơn vị trả tiền chưa nhập";
                ret = false;
            }
            if (string.IsNullOrEmpty(this.txtSO_TAIKHOAN.Text.Trim()))
            {
                thongbao += "\nSố tài khoản chưa nhập";
                ret = false;
            }
            if (string.IsNullOrEmpty(this.txtTEN_KHOBAC.Text.Trim()))
            {
                thongbao += "\nTại kho bạc chưa nhập";
                ret = false;
            }
             if (string.IsNullOrEmpty(this.txtTEN_DONVI_K.Text.Trim()))
                {
                    thongbao += "\nTên đơn vị nhận tiền chưa nhập";
                    ret = false;
                }
            if (string.IsNullOrEmpty(this.txtDIA_CHI_DV_K.Text.Trim()))
            {
                thongbao += "\nĐịa chỉ chưa nhập";
                ret = false;
            }
            if (string.IsNullOrEmpty(this.txtTEN_KHOBAC_K.Text.Trim()))
            {
                thongbao += "\nTại KBNN, NH chưa nhập";
                ret = false;
            }
            if (string.IsNullOrEmpty(this.txtSO_TAIKHOAN_K.Text.Trim()))
            {
                thongbao += "\nTK chưa nhập";
                ret = false;
            }
          

            if (!ret)
                IFS2008_Controls.alert.showDialog(thongbao, IFS2008_Controls.alertStyle.glass);
            return ret;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.txtMACAPNSDVT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMAKHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.xtMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label14 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDIA_CHI_DV_K = new IFS2008_Controls.IFS2008_TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtMACAPNSDVN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_DONVI_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ifS2008_Label11);
            this.groupBox1.Controls.Add(this.txtMACAPNSDVT);
            this.groupBox1.Controls.Add(this.txtMAKHOBAC);
            this.groupBox1.Controls.Add(this.ifS2008_Label6);
            this.groupBox1.Controls.Add(this.xtMASO_DV_SDNS);
            this.groupBox1.Controls.Add(this.ifS2008_Label3);
            this.groupBox1.Controls.Add(this.txtTEN_KHOBAC);
            this.groupBox1.Controls.Add(this.txtSO_TAIKHOAN);
            this.groupBox1.Controls.Add(this.txtTEN_DONVI);
            this.groupBox1.Controls.Add(this.ifS2008_Label7);
            this.groupBox1.Controls.Add(this.ifS2008_Label5);
            this.groupBox1.Controls.Add(this.ifS2008_Label4);
            this.groupBox1.Controls.Add(this.ifS2008_Label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(497, 146);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Đơn vị trả tiền";
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label11.Location = new System.Drawing.Point(7, 114);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0F;
            this.ifS2008_Label11.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label11.TabIndex = 15;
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
            this.txtMACAPNSDVT.Location = new System.Drawing.Point(88, 111);
            this.txtMACAPNSDVT.MaxLength = 10;
            this.txtMACAPNSDVT.Name = "txtMACAPNSDVT";
            this.txtMACAPNSDVT.NewFont = null;
            this.txtMACAPNSDVT.NewSize = 0F;
            this.txtMACAPNSDVT.onlyInputNumber = false;
            this.txtMACAPNSDVT.RegExNot = "";
            this.txtMACAPNSDVT.Size = new System.Drawing.Size(119, 20);
            this.txtMACAPNSDVT.strToolTip = null;
            this.txtMACAPNSDVT.TabIndex = 14;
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
            this.txtMAKHOBAC.Location = new System.Drawing.Point(88, 62);
            this.txtMAKHOBAC.MaxLength = 10;
            this.txtMAKHOBAC.Name = "txtMAKHOBAC";
            this.txtMAKHOBAC.NewFont = null;
            this.txtMAKHOBAC.NewSize = 0F;
            this.txtMAKHOBAC.onlyInputNumber = false;
            this.txtMAKHOBAC.RegExNot = "";
            this.txtMAKHOBAC.Size = new System.Drawing.Size(118, 20);
            this.txtMAKHOBAC.strToolTip = null;
            this.txtMAKHOBAC.TabIndex = 2;
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(6, 65);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(65, 13);
            this.ifS2008_Label6.TabIndex = 7;
            this.ifS2008_Label6.Text = "Mã Kho bạc";
            // 
            // xtMASO_DV_SDNS
            // 
            this.xtMASO_DV_SDNS.app1 = null;
            this.xtMASO_DV_SDNS.booAlowSendTabByKeyArrow = true;
            this.xtMASO_DV_SDNS.currHeight = 0;
            this.xtMASO_DV_SDNS.currWidth = 0;
            this.xtMASO_DV_SDNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtMASO_DV_SDNS.FormName = "";
            this.xtMASO_DV_SDNS.isUpper = false;
            this.xtMASO_DV_SDNS.keyName = "F3";
            this.xtMASO_DV_SDNS.keyNameOpenForm = "F10";
            this.xtMASO_DV_SDNS.keyPressActive = true;
            this.xtMASO_DV_SDNS.Location = new System.Drawing.Point(88, 39);
            this.xtMASO_DV_SDNS.MaxLength = 10;
            this.xtMASO_DV_SDNS.Name = "xtMASO_DV_SDNS";
            this.xtMASO_DV_SDNS.NewFont = null;
            this.xtMASO_DV_SDNS.NewSize = 0F;
            this.xtMASO_DV_SDNS.onlyInputNumber = false;
            this.xtMASO_DV_SDNS.ReadOnly = true;
            this.xtMASO_DV_SDNS.RegExNot = "";
            this.xtMASO_DV_SDNS.Size = new System.Drawing.Size(118, 20);
            this.xtMASO_DV_SDNS.strToolTip = null;
            this.xtMASO_DV_SDNS.TabIndex = 1;
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(388, 46);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(10, 13);
            this.ifS2008_Label3.TabIndex = 10;
            this.ifS2008_Label3.Text = "-";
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
            this.txtTEN_KHOBAC.Location = new System.Drawing.Point(305, 86);
            this.txtTEN_KHOBAC.MaxLength = 200;
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.NewFont = null;
            this.txtTEN_KHOBAC.NewSize = 0F;
            this.txtTEN_KHOBAC.onlyInputNumber = false;
            this.txtTEN_KHOBAC.RegExNot = "";
            this.txtTEN_KHOBAC.Size = new System.Drawing.Size(186, 20);
            this.txtTEN_KHOBAC.strToolTip = null;
            this.txtTEN_KHOBAC.TabIndex = 4;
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
            this.txtSO_TAIKHOAN.Location = new System.Drawing.Point(88, 86);
            this.txtSO_TAIKHOAN.MaxLength = 25;
            this.txtSO_TAIKHOAN.Name = "txtSO_TAIKHOAN";
            this.txtSO_TAIKHOAN.NewFont = null;
            this.txtSO_TAIKHOAN.NewSize = 0F;
            this.txtSO_TAIKHOAN.onlyInputNumber = false;
            this.txtSO_TAIKHOAN.RegExNot = "";
            this.txtSO_TAIKHOAN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSO_TAIKHOAN.Size = new System.Drawing.Size(118, 20);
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
            this.txtTEN_DONVI.Location = new System.Drawing.Point(89, 16);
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
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(223, 89);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(64, 13);
            this.ifS2008_Label7.TabIndex = 9;
            this.ifS2008_Label7.Text = "Tại kho bạc";
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(7, 86);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(67, 13);
            this.ifS2008_Label5.TabIndex = 8;
            this.ifS2008_Label5.Text = "Số tài khoản";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(7, 42);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(77, 13);
            this.ifS2008_Label4.TabIndex = 6;
            this.ifS2008_Label4.Text = "Mã SĐVSDNS";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(7, 20);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label1.TabIndex = 5;
            this.ifS2008_Label1.Text = "Tên đơn vị";
            // 
            // ifS2008_Label14
            // 
            this.ifS2008_Label14.app1 = null;
            this.ifS2008_Label14.AutoSize = true;
            this.ifS2008_Label14.currHeight = 0;
            this.ifS2008_Label14.currWidth = 0;
            this.ifS2008_Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label14.Location = new System.Drawing.Point(7, 65);
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.NewFont = null;
            this.ifS2008_Label14.NewSize = 0F;
            this.ifS2008_Label14.Size = new System.Drawing.Size(40, 13);
            this.ifS2008_Label14.TabIndex = 8;
            this.ifS2008_Label14.Text = "Địa chỉ";
            // 
            // ifS2008_Label15
            // 
            this.ifS2008_Label15.app1 = null;
            this.ifS2008_Label15.AutoSize = true;
            this.ifS2008_Label15.currHeight = 0;
            this.ifS2008_Label15.currWidth = 0;
            this.ifS2008_Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label15.Location = new System.Drawing.Point(223, 88);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.NewFont = null;
            this.ifS2008_Label15.NewSize = 0F;
            this.ifS2008_Label15.Size = new System.Drawing.Size(80, 13);
            this.ifS2008_Label15.TabIndex = 10;
            this.ifS2008_Label15.Text = "Tại KBNN, NH:";
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.app1 = null;
            this.ifS2008_Label13.AutoSize = true;
            this.ifS2008_Label13.currHeight = 0;
            this.ifS2008_Label13.currWidth = 0;
            this.ifS2008_Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label13.Location = new System.Drawing.Point(7, 42);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.NewFont = null;
            this.ifS2008_Label13.NewSize = 0F;
            this.ifS2008_Label13.Size = new System.Drawing.Size(59, 13);
            this.ifS2008_Label13.TabIndex = 7;
            this.ifS2008_Label13.Text = "Tên đơn vị";
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(7, 85);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(67, 13);
            this.ifS2008_Label16.TabIndex = 9;
            this.ifS2008_Label16.Text = "Số tài khoản";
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
            this.txtTEN_KHOBAC_K.Location = new System.Drawing.Point(305, 85);
            this.txtTEN_KHOBAC_K.MaxLength = 200;
            this.txtTEN_KHOBAC_K.Name = "txtTEN_KHOBAC_K";
            this.txtTEN_KHOBAC_K.NewFont = null;
            this.txtTEN_KHOBAC_K.NewSize = 0F;
            this.txtTEN_KHOBAC_K.onlyInputNumber = false;
            this.txtTEN_KHOBAC_K.RegExNot = "";
            this.txtTEN_KHOBAC_K.Size = new System.Drawing.Size(186, 20);
            this.txtTEN_KHOBAC_K.strToolTip = null;
            this.txtTEN_KHOBAC_K.TabIndex = 4;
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
            this.txtDIA_CHI_DV_K.Location = new System.Drawing.Point(89, 62);
            this.txtDIA_CHI_DV_K.MaxLength = 100;
            this.txtDIA_CHI_DV_K.Name = "txtDIA_CHI_DV_K";
            this.txtDIA_CHI_DV_K.NewFont = null;
            this.txtDIA_CHI_DV_K.NewSize = 0F;
            this.txtDIA_CHI_DV_K.onlyInputNumber = false;
            this.txtDIA_CHI_DV_K.RegExNot = "";
            this.txtDIA_CHI_DV_K.Size = new System.Drawing.Size(402, 20);
            this.txtDIA_CHI_DV_K.strToolTip = null;
            this.txtDIA_CHI_DV_K.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ifS2008_Label8);
            this.groupBox2.Controls.Add(this.txtMACAPNSDVN);
            this.groupBox2.Controls.Add(this.txtMA_DTPN_K);
            this.groupBox2.Controls.Add(this.ifS2008_Label19);
            this.groupBox2.Controls.Add(this.ifS2008_Label2);
            this.groupBox2.Controls.Add(this.txtTEN_DONVI_K);
            this.groupBox2.Controls.Add(this.txtTongTien);
            this.groupBox2.Controls.Add(this.txtSO_TAIKHOAN_K);
            this.groupBox2.Controls.Add(this.ifS2008_Label16);
            this.groupBox2.Controls.Add(this.ifS2008_Label15);
            this.groupBox2.Controls.Add(this.ifS2008_Label14);
            this.groupBox2.Controls.Add(this.ifS2008_Label13);
            this.groupBox2.Controls.Add(this.txtTEN_KHOBAC_K);
            this.groupBox2.Controls.Add(this.txtDIA_CHI_DV_K);
            this.groupBox2.Location = new System.Drawing.Point(3, 151);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(497, 206);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Đơn vị nhận tiền";
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(7, 112);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(61, 13);
            this.ifS2008_Label8.TabIndex = 15;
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
            this.txtMACAPNSDVN.Location = new System.Drawing.Point(88, 109);
            this.txtMACAPNSDVN.MaxLength = 10;
            this.txtMACAPNSDVN.Name = "txtMACAPNSDVN";
            this.txtMACAPNSDVN.NewFont = null;
            this.txtMACAPNSDVN.NewSize = 0F;
            this.txtMACAPNSDVN.onlyInputNumber = false;
            this.txtMACAPNSDVN.RegExNot = "";
            this.txtMACAPNSDVN.Size = new System.Drawing.Size(118, 20);
            this.txtMACAPNSDVN.strToolTip = null;
            this.txtMACAPNSDVN.TabIndex = 14;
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
            this.txtMA_DTPN_K.Location = new System.Drawing.Point(89, 16);
            this.txtMA_DTPN_K.MaxLength = 10;
            this.txtMA_DTPN_K.Name = "txtMA_DTPN_K";
            this.txtMA_DTPN_K.NewFont = null;
            this.txtMA_DTPN_K.NewSize = 0F;
            this.txtMA_DTPN_K.onlyInputNumber = false;
            this.txtMA_DTPN_K.RegExNot = "";
            this.txtMA_DTPN_K.Size = new System.Drawing.Size(118, 20);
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
            this.ifS2008_Label19.Location = new System.Drawing.Point(7, 21);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.NewFont = null;
            this.ifS2008_Label19.NewSize = 0F;
            this.ifS2008_Label19.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label19.TabIndex = 6;
            this.ifS2008_Label19.Text = "Mã ĐTPN ";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(7, 135);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label2.TabIndex = 11;
            this.ifS2008_Label2.Text = "Tổng tiền";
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
            this.txtTEN_DONVI_K.Location = new System.Drawing.Point(89, 39);
            this.txtTEN_DONVI_K.MaxLength = 200;
            this.txtTEN_DONVI_K.Name = "txtTEN_DONVI_K";
            this.txtTEN_DONVI_K.NewFont = null;
            this.txtTEN_DONVI_K.NewSize = 0F;
            this.txtTEN_DONVI_K.onlyInputNumber = false;
            this.txtTEN_DONVI_K.RegExNot = "";
            this.txtTEN_DONVI_K.Size = new System.Drawing.Size(402, 20);
            this.txtTEN_DONVI_K.strToolTip = null;
            this.txtTEN_DONVI_K.TabIndex = 1;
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
            this.txtTongTien.Location = new System.Drawing.Point(89, 136);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new System.Drawing.Size(402, 62);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 5;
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
            this.txtSO_TAIKHOAN_K.Location = new System.Drawing.Point(89, 85);
            this.txtSO_TAIKHOAN_K.MaxLength = 25;
            this.txtSO_TAIKHOAN_K.Name = "txtSO_TAIKHOAN_K";
            this.txtSO_TAIKHOAN_K.NewFont = null;
            this.txtSO_TAIKHOAN_K.NewSize = 0F;
            this.txtSO_TAIKHOAN_K.onlyInputNumber = false;
            this.txtSO_TAIKHOAN_K.RegExNot = "";
            this.txtSO_TAIKHOAN_K.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSO_TAIKHOAN_K.Size = new System.Drawing.Size(118, 20);
            this.txtSO_TAIKHOAN_K.strToolTip = null;
            this.txtSO_TAIKHOAN_K.TabIndex = 3;
            // 
            // ucInBX_UyNhiemChi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "ucInBX_UyNhiemChi";
            this.Size = new System.Drawing.Size(506, 367);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private IFS2008_Label ifS2008_Label7;
        private IFS2008_Label ifS2008_Label4;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_Label ifS2008_Label14;
        private IFS2008_Label ifS2008_Label15;
        private IFS2008_Label ifS2008_Label13;
        private IFS2008_Label ifS2008_Label16;
        private System.Windows.Forms.GroupBox groupBox2;
        private IFS2008_Label ifS2008_Label3;
        public IFS2008_TextBox txtTEN_KHOBAC;
        public IFS2008_TextBox txtSO_TAIKHOAN;
        public IFS2008_TextBox txtTEN_DONVI;
        public IFS2008_TextBox txtTEN_KHOBAC_K;
        public IFS2008_TextBox txtDIA_CHI_DV_K;
        public IFS2008_TextBox txtSO_TAIKHOAN_K;
        public IFS2008_TextBox txtTEN_DONVI_K;
        public IFS2008_TextBox txtTongTien;
        private IFS2008_Label ifS2008_Label2;
        public IFS2008_TextBox txtMA_DTPN_K;
        private IFS2008_Label ifS2008_Label19;
        public IFS2008_TextBox xtMASO_DV_SDNS;
        private IFS2008_Label ifS2008_Label5;
        public IFS2008_TextBox txtMAKHOBAC;
        private IFS2008_Label ifS2008_Label6;
        private IFS2008_Label ifS2008_Label11;
        public IFS2008_TextBox txtMACAPNSDVT;
        private IFS2008_Label ifS2008_Label8;
        public IFS2008_TextBox txtMACAPNSDVN;

    }
}
