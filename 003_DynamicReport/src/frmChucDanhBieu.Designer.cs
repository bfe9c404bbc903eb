namespace DynamicReport
{
    partial class frmChucDanhBieu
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

        private void InitializeComponent()
        {
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txt_TTDV = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_KTT = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_NLB = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.txt_TenTTDV = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_TenKTT = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_TenNLB = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Button1 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Button2 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.txt_ChucVu_Vung1 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_ChucVu_Vung2 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_ChucVu_Vung3 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_ChucVu_Vung4 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_ChucVu_Vung5 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label12 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label13 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label14 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label16 = new IFS2008_Controls.IFS2008_Label();
            this.txt_Ten_Vung1 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_Ten_Vung2 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_Ten_Vung3 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_Ten_Vung4 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_Ten_Vung5 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label17 = new IFS2008_Controls.IFS2008_Label();
            this.cb_AnHien_Vung1 = new IFS2008_Controls.IFS2008_CheckBox();
            this.cb_AnHien_Vung2 = new IFS2008_Controls.IFS2008_CheckBox();
            this.cb_AnHien_Vung3 = new IFS2008_Controls.IFS2008_CheckBox();
            this.cb_AnHien_Vung4 = new IFS2008_Controls.IFS2008_CheckBox();
            this.cb_AnHien_Vung5 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Label18 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label19 = new IFS2008_Controls.IFS2008_Label();
            this.SuspendLayout();
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(71, 407);
            this.ifS2008_Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(138, 20);
            this.ifS2008_Label1.TabIndex = 0;
            this.ifS2008_Label1.Text = "Thủ trường đơn vị";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(71, 436);
            this.ifS2008_Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(118, 20);
            this.ifS2008_Label2.TabIndex = 1;
            this.ifS2008_Label2.Text = "Kế toán trưởng";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(71, 465);
            this.ifS2008_Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(115, 20);
            this.ifS2008_Label3.TabIndex = 2;
            this.ifS2008_Label3.Text = "Người lập biểu";
            // 
            // txt_TTDV
            // 
            this.txt_TTDV.app1 = null;
            this.txt_TTDV.booAlowSendTabByKeyArrow = true;
            this.txt_TTDV.currHeight = 0;
            this.txt_TTDV.currWidth = 0;
            this.txt_TTDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TTDV.FormName = "";
            this.txt_TTDV.isUpper = false;
            this.txt_TTDV.keyName = "F3";
            this.txt_TTDV.keyNameOpenForm = "F9";
            this.txt_TTDV.keyPressActive = true;
            this.txt_TTDV.Location = new System.Drawing.Point(243, 407);
            this.txt_TTDV.Margin = new System.Windows.Forms.Padding(4);
            this.txt_TTDV.Name = "txt_TTDV";
            this.txt_TTDV.NewFont = null;
            this.txt_TTDV.NewSize = 0F;
            this.txt_TTDV.onlyInputNumber = false;
            this.txt_TTDV.RegExNot = "";
            this.txt_TTDV.Size = new System.Drawing.Size(275, 24);
            this.txt_TTDV.strToolTip = null;
            this.txt_TTDV.TabIndex = 3;
            // 
            // txt_KTT
            // 
            this.txt_KTT.app1 = null;
            this.txt_KTT.booAlowSendTabByKeyArrow = true;
            this.txt_KTT.currHeight = 0;
            this.txt_KTT.currWidth = 0;
            this.txt_KTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_KTT.FormName = "";
            this.txt_KTT.isUpper = false;
            this.txt_KTT.keyName = "F3";
            this.txt_KTT.keyNameOpenForm = "F9";
            this.txt_KTT.keyPressActive = true;
            this.txt_KTT.Location = new System.Drawing.Point(243, 436);
            this.txt_KTT.Margin = new System.Windows.Forms.Padding(4);
            this.txt_KTT.Name = "txt_KTT";
            this.txt_KTT.NewFont = null;
            this.txt_KTT.NewSize = 0F;
            this.txt_KTT.onlyInputNumber = false;
            this.txt_KTT.RegExNot = "";
            this.txt_KTT.Size = new System.Drawing.Size(275, 24);
            this.txt_KTT.strToolTip = null;
            this.txt_KTT.TabIndex = 4;
            // 
            // txt_NLB
            // 
            this.txt_NLB.app1 = null;
            this.txt_NLB.booAlowSendTabByKeyArrow = true;
            this.txt_NLB.currHeight = 0;
            this.txt_NLB.currWidth = 0;
            this.txt_NLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_NLB.FormName = "";
            this.txt_NLB.isUpper = false;
            this.txt_NLB.keyName = "F3";
            this.txt_NLB.keyNameOpenForm = "F9";
            this.txt_NLB.keyPressActive = true;
            this.txt_NLB.Location = new System.Drawing.Point(243, 465);
            this.txt_NLB.Margin = new System.Windows.Forms.Padding(4);
            this.txt_NLB.Name = "txt_NLB";
            this.txt_NLB.NewFont = null;
            this.txt_NLB.NewSize = 0F;
            this.txt_NLB.onlyInputNumber = false;
            this.txt_NLB.RegExNot = "";
            this.txt_NLB.Size = new System.Drawing.Size(275, 24);
            this.txt_NLB.strToolTip = null;
            this.txt_NLB.TabIndex = 5;
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(541, 407);
            this.ifS2008_Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(166, 20);
            this.ifS2008_Label4.TabIndex = 6;
            this.ifS2008_Label4.Text = "Tên thủ trưởng đơn vị";
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(546, 436);
            this.ifS2008_Label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(148, 20);
            this.ifS2008_Label5.TabIndex = 7;
            this.ifS2008_Label5.Text = "Tên kế toán trường";
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(549, 465);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(145, 20);
            this.ifS2008_Label6.TabIndex = 8;
            this.ifS2008_Label6.Text = "Tên người lập biểu";
            // 
            // txt_TenTTDV
            // 
            this.txt_TenTTDV.app1 = null;
            this.txt_TenTTDV.booAlowSendTabByKeyArrow = true;
            this.txt_TenTTDV.currHeight = 0;
            this.txt_TenTTDV.currWidth = 0;
            this.txt_TenTTDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TenTTDV.FormName = "";
            this.txt_TenTTDV.isUpper = false;
            this.txt_TenTTDV.keyName = "F3";
            this.txt_TenTTDV.keyNameOpenForm = "F9";
            this.txt_TenTTDV.keyPressActive = true;
            this.txt_TenTTDV.Location = new System.Drawing.Point(749, 407);
            this.txt_TenTTDV.Name = "txt_TenTTDV";
            this.txt_TenTTDV.NewFont = null;
            this.txt_TenTTDV.NewSize = 0F;
            this.txt_TenTTDV.onlyInputNumber = false;
            this.txt_TenTTDV.RegExNot = "";
            this.txt_TenTTDV.Size = new System.Drawing.Size(226, 23);
            this.txt_TenTTDV.strToolTip = null;
            this.txt_TenTTDV.TabIndex = 9;
            // 
            // txt_TenKTT
            // 
            this.txt_TenKTT.app1 = null;
            this.txt_TenKTT.booAlowSendTabByKeyArrow = true;
            this.txt_TenKTT.currHeight = 0;
            this.txt_TenKTT.currWidth = 0;
            this.txt_TenKTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TenKTT.FormName = "";
            this.txt_TenKTT.isUpper = false;
            this.txt_TenKTT.keyName = "F3";
            this.txt_TenKTT.keyNameOpenForm = "F9";
            this.txt_TenKTT.keyPressActive = true;
            this.txt_TenKTT.Location = new System.Drawing.Point(749, 436);
            this.txt_TenKTT.Name = "txt_TenKTT";
            this.txt_TenKTT.NewFont = null;
            this.txt_TenKTT.NewSize = 0F;
            this.txt_TenKTT.onlyInputNumber = false;
            this.txt_TenKTT.RegExNot = "";
            this.txt_TenKTT.Size = new System.Drawing.Size(226, 23);
            this.txt_TenKTT.strToolTip = null;
            this.txt_TenKTT.TabIndex = 10;
            // 
            // txt_TenNLB
            // 
            this.txt_TenNLB.app1 = null;
            this.txt_TenNLB.booAlowSendTabByKeyArrow = true;
            this.txt_TenNLB.currHeight = 0;
            this.txt_TenNLB.currWidth = 0;
            this.txt_TenNLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_TenNLB.FormName = "";
            this.txt_TenNLB.isUpper = false;
            this.txt_TenNLB.keyName = "F3";
            this.txt_TenNLB.keyNameOpenForm = "F9";
            this.txt_TenNLB.keyPressActive = true;
            this.txt_TenNLB.Location = new System.Drawing.Point(749, 465);
            this.txt_TenNLB.Name = "txt_TenNLB";
            this.txt_TenNLB.NewFont = null;
            this.txt_TenNLB.NewSize = 0F;
            this.txt_TenNLB.onlyInputNumber = false;
            this.txt_TenNLB.RegExNot = "";
            this.txt_TenNLB.Size = new System.Drawing.Size(226, 20);
            this.txt_TenNLB.strToolTip = null;
            this.txt_TenNLB.TabIndex = 11;
            // 
            // ifS2008_Button1
            // 
            this.ifS2008_Button1.app1 = null;
            this.ifS2008_Button1.currHeight = 0;
            this.ifS2008_Button1.currWidth = 0;
            this.ifS2008_Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button1.Image = global::DynamicReport.Properties.Resources.save;
            this.ifS2008_Button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button1.Location = new System.Drawing.Point(617, 368);
            this.ifS2008_Button1.Name = "ifS2008_Button1";
            this.ifS2008_Button1.NewFont = null;
            this.ifS2008_Button1.NewSize = 0F;
            this.ifS2008_Button1.Size = new System.Drawing.Size(95, 29);
            this.ifS2008_Button1.TabIndex = 12;
            this.ifS2008_Button1.Text = "&Cập nhật";
            this.ifS2008_Button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ifS2008_Button1.UseVisualStyleBackColor = true;
            this.ifS2008_Button1.Click += new System.EventHandler(this.ifS2008_Button1_Click);
            // 
            // ifS2008_Button2
            // 
            this.ifS2008_Button2.app1 = null;
            this.ifS2008_Button2.currHeight = 0;
            this.ifS2008_Button2.currWidth = 0;
            this.ifS2008_Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button2.Image = global::DynamicReport.Properties.Resources.cancel1;
            this.ifS2008_Button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button2.Location = new System.Drawing.Point(764, 368);
            this.ifS2008_Button2.Name = "ifS2008_Button2";
            this.ifS2008_Button2.NewFont = null;
            this.ifS2008_Button2.NewSize = 0F;
            this.ifS2008_Button2.Size = new System.Drawing.Size(78, 28);
            this.ifS2008_Button2.TabIndex = 13;
            this.ifS2008_Button2.Text = "&Thoát";
            this.ifS2008_Button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ifS2008_Button2.UseVisualStyleBackColor = true;
            this.ifS2008_Button2.Click += new System.EventHandler(this.ifS2008_Button2_Click);
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(55, 102);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(106, 17);
            this.ifS2008_Label7.TabIndex = 14;
            this.ifS2008_Label7.Text = "Chức vụ vùng 1";
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(55, 152);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(106, 17);
            this.ifS2008_Label8.TabIndex = 15;
            this.ifS2008_Label8.Text = "Chức vụ vùng 2";
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label9.Location = new System.Drawing.Point(55, 202);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0F;
            this.ifS2008_Label9.Size = new System.Drawing.Size(106, 17);
            this.ifS2008_Label9.TabIndex = 16;
            this.ifS2008_Label9.Text = "Chức vụ vùng 3";
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(55, 249);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(106, 17);
            this.ifS2008_Label10.TabIndex = 17;
            this.ifS2008_Label10.Text = "Chức vụ vùng 4";
            // 
            // ifS2008_Label11
            // 
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label11.Location = new System.Drawing.Point(55, 295);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0F;
            this.ifS2008_Label11.Size = new System.Drawing.Size(106, 17);
            this.ifS2008_Label11.TabIndex = 18;
            this.ifS2008_Label11.Text = "Chức vụ vùng 5";
            // 
            // txt_ChucVu_Vung1
            // 
            this.txt_ChucVu_Vung1.app1 = null;
            this.txt_ChucVu_Vung1.booAlowSendTabByKeyArrow = true;
            this.txt_ChucVu_Vung1.currHeight = 0;
            this.txt_ChucVu_Vung1.currWidth = 0;
            this.txt_ChucVu_Vung1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ChucVu_Vung1.FormName = "";
            this.txt_ChucVu_Vung1.isUpper = false;
            this.txt_ChucVu_Vung1.keyName = "F3";
            this.txt_ChucVu_Vung1.keyNameOpenForm = "F9";
            this.txt_ChucVu_Vung1.keyPressActive = true;
            this.txt_ChucVu_Vung1.Location = new System.Drawing.Point(207, 99);
            this.txt_ChucVu_Vung1.Name = "txt_ChucVu_Vung1";
            this.txt_ChucVu_Vung1.NewFont = null;
            this.txt_ChucVu_Vung1.NewSize = 0F;
            this.txt_ChucVu_Vung1.onlyInputNumber = false;
            this.txt_ChucVu_Vung1.RegExNot = "";
            this.txt_ChucVu_Vung1.Size = new System.Drawing.Size(311, 25);
            this.txt_ChucVu_Vung1.strToolTip = null;
            this.txt_ChucVu_Vung1.TabIndex = 19;
            // 
            // txt_ChucVu_Vung2
            // 
            this.txt_ChucVu_Vung2.app1 = null;
            this.txt_ChucVu_Vung2.booAlowSendTabByKeyArrow = true;
            this.txt_ChucVu_Vung2.currHeight = 0;
            this.txt_ChucVu_Vung2.currWidth = 0;
            this.txt_ChucVu_Vung2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ChucVu_Vung2.FormName = "";
            this.txt_ChucVu_Vung2.isUpper = false;
            this.txt_ChucVu_Vung2.keyName = "F3";
            this.txt_ChucVu_Vung2.keyNameOpenForm = "F9";
            this.txt_ChucVu_Vung2.keyPressActive = true;
            this.txt_ChucVu_Vung2.Location = new System.Drawing.Point(207, 149);
            this.txt_ChucVu_Vung2.Name = "txt_ChucVu_Vung2";
            this.txt_ChucVu_Vung2.NewFont = null;
            this.txt_ChucVu_Vung2.NewSize = 0F;
            this.txt_ChucVu_Vung2.onlyInputNumber = false;
            this.txt_ChucVu_Vung2.RegExNot = "";
            this.txt_ChucVu_Vung2.Size = new System.Drawing.Size(311, 27);
            this.txt_ChucVu_Vung2.strToolTip = null;
            this.txt_ChucVu_Vung2.TabIndex = 20;
            // 
            // txt_ChucVu_Vung3
            // 
            this.txt_ChucVu_Vung3.app1 = null;
            this.txt_ChucVu_Vung3.booAlowSendTabByKeyArrow = true;
            this.txt_ChucVu_Vung3.currHeight = 0;
            this.txt_ChucVu_Vung3.currWidth = 0;
            this.txt_ChucVu_Vung3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ChucVu_Vung3.FormName = "";
            this.txt_ChucVu_Vung3.isUpper = false;
            this.txt_ChucVu_Vung3.keyName = "F3";
            this.txt_ChucVu_Vung3.keyNameOpenForm = "F9";
            this.txt_ChucVu_Vung3.keyPressActive = true;
            this.txt_ChucVu_Vung3.Location = new System.Drawing.Point(207, 199);
            this.txt_ChucVu_Vung3.Name = "txt_ChucVu_Vung3";
            this.txt_ChucVu_Vung3.NewFont = null;
            this.txt_ChucVu_Vung3.NewSize = 0F;
            this.txt_ChucVu_Vung3.onlyInputNumber = false;
            this.txt_ChucVu_Vung3.RegExNot = "";
            this.txt_ChucVu_Vung3.Size = new System.Drawing.Size(311, 26);
            this.txt_ChucVu_Vung3.strToolTip = null;
            this.txt_ChucVu_Vung3.TabIndex = 21;
            // 
            // txt_ChucVu_Vung4
            // 
            this.txt_ChucVu_Vung4.app1 = null;
            this.txt_ChucVu_Vung4.booAlowSendTabByKeyArrow = true;
            this.txt_ChucVu_Vung4.currHeight = 0;
            this.txt_ChucVu_Vung4.currWidth = 0;
            this.txt_ChucVu_Vung4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ChucVu_Vung4.FormName = "";
            this.txt_ChucVu_Vung4.isUpper = false;
            this.txt_ChucVu_Vung4.keyName = "F3";
            this.txt_ChucVu_Vung4.keyNameOpenForm = "F9";
            this.txt_ChucVu_Vung4.keyPressActive = true;
            this.txt_ChucVu_Vung4.Location = new System.Drawing.Point(207, 246);
            this.txt_ChucVu_Vung4.Name = "txt_ChucVu_Vung4";
            this.txt_ChucVu_Vung4.NewFont = null;
            this.txt_ChucVu_Vung4.NewSize = 0F;
            this.txt_ChucVu_Vung4.onlyInputNumber = false;
            this.txt_ChucVu_Vung4.RegExNot = "";
            this.txt_ChucVu_Vung4.Size = new System.Drawing.Size(311, 27);
            this.txt_ChucVu_Vung4.strToolTip = null;
            this.txt_ChucVu_Vung4.TabIndex = 22;
            // 
            // txt_ChucVu_Vung5
            // 
            this.txt_ChucVu_Vung5.app1 = null;
            this.txt_ChucVu_Vung5.booAlowSendTabByKeyArrow = true;
            this.txt_ChucVu_Vung5.currHeight = 0;
            this.txt_ChucVu_Vung5.currWidth = 0;
            this.txt_ChucVu_Vung5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ChucVu_Vung5.FormName = "";
            this.txt_ChucVu_Vung5.isUpper = false;
            this.txt_ChucVu_Vung5.keyName = "F3";
            this.txt_ChucVu_Vung5.keyNameOpenForm = "F9";
            this.txt_ChucVu_Vung5.keyPressActive = true;
            this.txt_ChucVu_Vung5.Location = new System.Drawing.Point(207, 292);
            this.txt_ChucVu_Vung5.Name = "txt_ChucVu_Vung5";
            this.txt_ChucVu_Vung5.NewFont = null;
            this.txt_ChucVu_Vung5.NewSize = 0F;
            this.txt_ChucVu_Vung5.onlyInputNumber = false;
            this.txt_ChucVu_Vung5.RegExNot = "";
            this.txt_ChucVu_Vung5.Size = new System.Drawing.Size(311, 28);
            this.txt_ChucVu_Vung5.strToolTip = null;
            this.txt_ChucVu_Vung5.TabIndex = 23;
            // 
            // ifS2008_Label12
            // 
            this.ifS2008_Label12.app1 = null;
            this.ifS2008_Label12.AutoSize = true;
            this.ifS2008_Label12.currHeight = 0;
            this.ifS2008_Label12.currWidth = 0;
            this.ifS2008_Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label12.Location = new System.Drawing.Point(556, 102);
            this.ifS2008_Label12.Name = "ifS2008_Label12";
            this.ifS2008_Label12.NewFont = null;
            this.ifS2008_Label12.NewSize = 0F;
            this.ifS2008_Label12.Size = new System.Drawing.Size(80, 17);
            this.ifS2008_Label12.TabIndex = 24;
            this.ifS2008_Label12.Text = "Tên vùng 1";
            // 
            // ifS2008_Label13
            // 
            this.ifS2008_Label13.app1 = null;
            this.ifS2008_Label13.AutoSize = true;
            this.ifS2008_Label13.currHeight = 0;
            this.ifS2008_Label13.currWidth = 0;
            this.ifS2008_Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label13.Location = new System.Drawing.Point(553, 152);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.NewFont = null;
            this.ifS2008_Label13.NewSize = 0F;
            this.ifS2008_Label13.Size = new System.Drawing.Size(80, 17);
            this.ifS2008_Label13.TabIndex = 25;
            this.ifS2008_Label13.Text = "Tên vùng 2";
            // 
            // ifS2008_Label14
            // 
            this.ifS2008_Label14.app1 = null;
            this.ifS2008_Label14.AutoSize = true;
            this.ifS2008_Label14.currHeight = 0;
            this.ifS2008_Label14.currWidth = 0;
            this.ifS2008_Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label14.Location = new System.Drawing.Point(553, 202);
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.NewFont = null;
            this.ifS2008_Label14.NewSize = 0F;
            this.ifS2008_Label14.Size = new System.Drawing.Size(80, 17);
            this.ifS2008_Label14.TabIndex = 26;
            this.ifS2008_Label14.Text = "Tên vùng 3";
            // 
            // ifS2008_Label15
            // 
            this.ifS2008_Label15.app1 = null;
            this.ifS2008_Label15.AutoSize = true;
            this.ifS2008_Label15.currHeight = 0;
            this.ifS2008_Label15.currWidth = 0;
            this.ifS2008_Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label15.Location = new System.Drawing.Point(553, 249);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.NewFont = null;
            this.ifS2008_Label15.NewSize = 0F;
            this.ifS2008_Label15.Size = new System.Drawing.Size(80, 17);
            this.ifS2008_Label15.TabIndex = 27;
            this.ifS2008_Label15.Text = "Tên vùng 4";
            // 
            // ifS2008_Label16
            // 
            this.ifS2008_Label16.app1 = null;
            this.ifS2008_Label16.AutoSize = true;
            this.ifS2008_Label16.currHeight = 0;
            this.ifS2008_Label16.currWidth = 0;
            this.ifS2008_Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label16.Location = new System.Drawing.Point(553, 295);
            this.ifS2008_Label16.Name = "ifS2008_Label16";
            this.ifS2008_Label16.NewFont = null;
            this.ifS2008_Label16.NewSize = 0F;
            this.ifS2008_Label16.Size = new System.Drawing.Size(80, 17);
            this.ifS2008_Label16.TabIndex = 28;
            this.ifS2008_Label16.Text = "Tên vùng 5";
            // 
            // txt_Ten_Vung1
            // 
            this.txt_Ten_Vung1.app1 = null;
            this.txt_Ten_Vung1.booAlowSendTabByKeyArrow = true;
            this.txt_Ten_Vung1.currHeight = 0;
            this.txt_Ten_Vung1.currWidth = 0;
            this.txt_Ten_Vung1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Ten_Vung1.FormName = "";
            this.txt_Ten_Vung1.isUpper = false;
            this.txt_Ten_Vung1.keyName = "F3";
            this.txt_Ten_Vung1.keyNameOpenForm = "F9";
            this.txt_Ten_Vung1.keyPressActive = true;
            this.txt_Ten_Vung1.Location = new System.Drawing.Point(663, 99);
            this.txt_Ten_Vung1.Name = "txt_Ten_Vung1";
            this.txt_Ten_Vung1.NewFont = null;
            this.txt_Ten_Vung1.NewSize = 0F;
            this.txt_Ten_Vung1.onlyInputNumber = false;
            this.txt_Ten_Vung1.RegExNot = "";
            this.txt_Ten_Vung1.Size = new System.Drawing.Size(311, 25);
            this.txt_Ten_Vung1.strToolTip = null;
            this.txt_Ten_Vung1.TabIndex = 29;
            // 
            // txt_Ten_Vung2
            // 
            this.txt_Ten_Vung2.app1 = null;
            this.txt_Ten_Vung2.booAlowSendTabByKeyArrow = true;
            this.txt_Ten_Vung2.currHeight = 0;
            this.txt_Ten_Vung2.currWidth = 0;
            this.txt_Ten_Vung2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Ten_Vung2.FormName = "";
            this.txt_Ten_Vung2.isUpper = false;
            this.txt_Ten_Vung2.keyName = "F3";
            this.txt_Ten_Vung2.keyNameOpenForm = "F9";
            this.txt_Ten_Vung2.keyPressActive = true;
            this.txt_Ten_Vung2.Location = new System.Drawing.Point(663, 149);
            this.txt_Ten_Vung2.Name = "txt_Ten_Vung2";
            this.txt_Ten_Vung2.NewFont = null;
            this.txt_Ten_Vung2.NewSize = 0F;
            this.txt_Ten_Vung2.onlyInputNumber = false;
            this.txt_Ten_Vung2.RegExNot = "";
            this.txt_Ten_Vung2.Size = new System.Drawing.Size(311, 27);
            this.txt_Ten_Vung2.strToolTip = null;
            this.txt_Ten_Vung2.TabIndex = 30;
            // 
            // txt_Ten_Vung3
            // 
            this.txt_Ten_Vung3.app1 = null;
            this.txt_Ten_Vung3.booAlowSendTabByKeyArrow = true;
            this.txt_Ten_Vung3.currHeight = 0;
            this.txt_Ten_Vung3.currWidth = 0;
            this.txt_Ten_Vung3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Ten_Vung3.FormName = "";
            this.txt_Ten_Vung3.isUpper = false;
            this.txt_Ten_Vung3.keyName = "F3";
            this.txt_Ten_Vung3.keyNameOpenForm = "F9";
            this.txt_Ten_Vung3.keyPressActive = true;
            this.txt_Ten_Vung3.Location = new System.Drawing.Point(663, 199);
            this.txt_Ten_Vung3.Name = "txt_Ten_Vung3";
            this.txt_Ten_Vung3.NewFont = null;
            this.txt_Ten_Vung3.NewSize = 0F;
            this.txt_Ten_Vung3.onlyInputNumber = false;
            this.txt_Ten_Vung3.RegExNot = "";
            this.txt_Ten_Vung3.Size = new System.Drawing.Size(311, 26);
            this.txt_Ten_Vung3.strToolTip = null;
            this.txt_Ten_Vung3.TabIndex = 31;
            // 
            // txt_Ten_Vung4
            // 
            this.txt_Ten_Vung4.app1 = null;
            this.txt_Ten_Vung4.booAlowSendTabByKeyArrow = true;
            this.txt_Ten_Vung4.currHeight = 0;
            this.txt_Ten_Vung4.currWidth = 0;
            this.txt_Ten_Vung4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Ten_Vung4.FormName = "";
            this.txt_Ten_Vung4.isUpper = false;
            this.txt_Ten_Vung4.keyName = "F3";
            this.txt_Ten_Vung4.keyNameOpenForm = "F9";
            this.txt_Ten_Vung4.keyPressActive = true;
            this.txt_Ten_Vung4.Location = new System.Drawing.Point(663, 246);
            this.txt_Ten_Vung4.Name = "txt_Ten_Vung4";
            this.txt_Ten_Vung4.NewFont = null;
            this.txt_Ten_Vung4.NewSize = 0F;
            this.txt_Ten_Vung4.onlyInputNumber = false;
            this.txt_Ten_Vung4.RegExNot = "";
            this.txt_Ten_Vung4.Size = new System.Drawing.Size(311, 26);
            this.txt_Ten_Vung4.strToolTip = null;
            this.txt_Ten_Vung4.TabIndex = 32;
            // 
            // txt_Ten_Vung5
            // 
            this.txt_Ten_Vung5.app1 = null;
            this.txt_Ten_Vung5.booAlowSendTabByKeyArrow = true;
            this.txt_Ten_Vung5.currHeight = 0;
            this.txt_Ten_Vung5.currWidth = 0;
            this.txt_Ten_Vung5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Ten_Vung5.FormName = "";
            this.txt_Ten_Vung5.isUpper = false;
            this.txt_Ten_Vung5.keyName = "F3";
            this.txt_Ten_Vung5.keyNameOpenForm = "F9";
            this.txt_Ten_Vung5.keyPressActive = true;
            this.txt_Ten_Vung5.Location = new System.Drawing.Point(663, 292);
            this.txt_Ten_Vung5.Name = "txt_Ten_Vung5";
            this.txt_Ten_Vung5.NewFont = null;
            this.txt_Ten_Vung5.NewSize = 0F;
            this.txt_Ten_Vung5.onlyInputNumber = false;
            this.txt_Ten_Vung5.RegExNot = "";
            this.txt_Ten_Vung5.Size = new System.Drawing.Size(311, 28);
            this.txt_Ten_Vung5.strToolTip = null;
            this.txt_Ten_Vung5.TabIndex = 33;
            // 
            // ifS2008_Label17
            // 
            this.ifS2008_Label17.app1 = null;
            this.ifS2008_Label17.AutoSize = true;
            this.ifS2008_Label17.currHeight = 0;
            this.ifS2008_Label17.currWidth = 0;
            this.ifS2008_Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label17.Location = new System.Drawing.Point(992, 69);
            this.ifS2008_Label17.Name = "ifS2008_Label17";
            this.ifS2008_Label17.NewFont = null;
            this.ifS2008_Label17.NewSize = 0F;
            this.ifS2008_Label17.Size = new System.Drawing.Size(95, 17);
            this.ifS2008_Label17.TabIndex = 34;
            this.ifS2008_Label17.Text = " Ẩn hiện vùng";
            // 
            // cb_AnHien_Vung1
            // 
            this.cb_AnHien_Vung1.AutoSize = true;
            this.cb_AnHien_Vung1.HandledOnCheckChanged = false;
            this.cb_AnHien_Vung1.keyPressActive = true;
            this.cb_AnHien_Vung1.Location = new System.Drawing.Point(1030, 102);
            this.cb_AnHien_Vung1.Name = "cb_AnHien_Vung1";
            this.cb_AnHien_Vung1.Size = new System.Drawing.Size(18, 17);
            this.cb_AnHien_Vung1.TabIndex = 35;
            this.cb_AnHien_Vung1.UseVisualStyleBackColor = true;
            // 
            // cb_AnHien_Vung2
            // 
            this.cb_AnHien_Vung2.AutoSize = true;
            this.cb_AnHien_Vung2.HandledOnCheckChanged = false;
            this.cb_AnHien_Vung2.keyPressActive = true;
            this.cb_AnHien_Vung2.Location = new System.Drawing.Point(1030, 153);
            this.cb_AnHien_Vung2.Name = "cb_AnHien_Vung2";
            this.cb_AnHien_Vung2.Size = new System.Drawing.Size(18, 17);
            this.cb_AnHien_Vung2.TabIndex = 36;
            this.cb_AnHien_Vung2.UseVisualStyleBackColor = true;
            // 
            // cb_AnHien_Vung3
            // 
            this.cb_AnHien_Vung3.AutoSize = true;
            this.cb_AnHien_Vung3.HandledOnCheckChanged = false;
            this.cb_AnHien_Vung3.keyPressActive = true;
            this.cb_AnHien_Vung3.Location = new System.Drawing.Point(1030, 203);
            this.cb_AnHien_Vung3.Name = "cb_AnHien_Vung3";
            this.cb_AnHien_Vung3.Size = new System.Drawing.Size(18, 17);
            this.cb_AnHien_Vung3.TabIndex = 37;
            this.cb_AnHien_Vung3.UseVisualStyleBackColor = true;
            // 
            // cb_AnHien_Vung4
            // 
            this.cb_AnHien_Vung4.AutoSize = true;
            this.cb_AnHien_Vung4.HandledOnCheckChanged = false;
            this.cb_AnHien_Vung4.keyPressActive = true;
            this.cb_AnHien_Vung4.Location = new System.Drawing.Point(1030, 250);
            this.cb_AnHien_Vung4.Name = "cb_AnHien_Vung4";
            this.cb_AnHien_Vung4.Size = new System.Drawing.Size(18, 17);
            this.cb_AnHien_Vung4.TabIndex = 38;
            this.cb_AnHien_Vung4.UseVisualStyleBackColor = true;
            // 
            // cb_AnHien_Vung5
            // 
            this.cb_AnHien_Vung5.AutoSize = true;
            this.cb_AnHien_Vung5.HandledOnCheckChanged = false;
            this.cb_AnHien_Vung5.keyPressActive = true;
            this.cb_AnHien_Vung5.Location = new System.Drawing.Point(1030, 296);
            this.cb_AnHien_Vung5.Name = "cb_AnHien_Vung5";
            this.cb_AnHien_Vung5.Size = new System.Drawing.Size(18, 17);
            this.cb_AnHien_Vung5.TabIndex = 39;
            this.cb_AnHien_Vung5.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Label18
            // 
            this.ifS2008_Label18.app1 = null;
            this.ifS2008_Label18.AutoSize = true;
            this.ifS2008_Label18.currHeight = 0;
            this.ifS2008_Label18.currWidth = 0;
            this.ifS2008_Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label18.Location = new System.Drawing.Point(416, 38);
            this.ifS2008_Label18.Name = "ifS2008_Label18";
            this.ifS2008_Label18.NewFont = null;
            this.ifS2008_Label18.NewSize = 0F;
            this.ifS2008_Label18.Size = new System.Drawing.Size(348, 24);
            this.ifS2008_Label18.TabIndex = 40;
            this.ifS2008_Label18.Text = "Cập nhật chức danh báo biểu theo vùng";
            // 
            // ifS2008_Label19
            // 
            this.ifS2008_Label19.app1 = null;
            this.ifS2008_Label19.AutoSize = true;
            this.ifS2008_Label19.currHeight = 0;
            this.ifS2008_Label19.currWidth = 0;
            this.ifS2008_Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label19.Location = new System.Drawing.Point(58, 343);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.NewFont = null;
            this.ifS2008_Label19.NewSize = 0F;
            this.ifS2008_Label19.Size = new System.Drawing.Size(437, 17);
            this.ifS2008_Label19.TabIndex = 41;
            this.ifS2008_Label19.Text = "";
            // 
            // frmChucDanhBieu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 408);
            this.Controls.Add(this.ifS2008_Label19);
            this.Controls.Add(this.ifS2008_Label18);
            this.Controls.Add(this.cb_AnHien_Vung5);
            this.Controls.Add(this.cb_AnHien_Vung4);
            this.Controls.Add(this.cb_AnHien_Vung3);
            this.Controls.Add(this.cb_AnHien_Vung2);
            this.Controls.Add(this.cb_AnHien_Vung1);
            this.Controls.Add(this.ifS2008_Label17);
            this.Controls.Add(this.txt_Ten_Vung5);
            this.Controls.Add(this.txt_Ten_Vung4);
            this.Controls.Add(this.txt_Ten_Vung3);
            this.Controls.Add(this.txt_Ten_Vung2);
            this.Controls.Add(this.txt_Ten_Vung1);
            this.Controls.Add(this.ifS2008_Label16);
            this.Controls.Add(this.ifS2008_Label15);
            this.Controls.Add(this.ifS2008_Label14);
            this.Controls.Add(this.ifS2008_Label13);
            this.Controls.Add(this.ifS2008_Label12);
            this.Controls.Add(this.txt_ChucVu_Vung5);
            this.Controls.Add(this.txt_ChucVu_Vung4);
            this.Controls.Add(this.txt_ChucVu_Vung3);
            this.Controls.Add(this.txt_ChucVu_Vung2);
            this.Controls.Add(this.txt_ChucVu_Vung1);
            this.Controls.Add(this.ifS2008_Label11);
            this.Controls.Add(this.ifS2008_Label10);
            this.Controls.Add(this.ifS2008_Label9);
            this.Controls.Add(this.ifS2008_Label8);
            this.Controls.Add(this.ifS2008_Label7);
            this.Controls.Add(this.ifS2008_Button2);
            this.Controls.Add(this.ifS2008_Button1);
            this.Controls.Add(this.txt_TenNLB);
            this.Controls.Add(this.txt_TenKTT);
            this.Controls.Add(this.txt_TenTTDV);
            this.Controls.Add(this.ifS2008_Label6);
            this.Controls.Add(this.ifS2008_Label5);
            this.Controls.Add(this.ifS2008_Label4);
            this.Controls.Add(this.txt_NLB);
            this.Controls.Add(this.txt_KTT);
            this.Controls.Add(this.txt_TTDV);
            this.Controls.Add(this.ifS2008_Label3);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.ifS2008_Label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmChucDanhBieu";
            this.Text = "Cập nhật chức danh biểu";
            this.Load += new System.EventHandler(this.frmChucDanhBieu_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_TextBox txt_TTDV;
        private IFS2008_Controls.IFS2008_TextBox txt_KTT;
        private IFS2008_Controls.IFS2008_TextBox txt_NLB;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        private IFS2008_Controls.IFS2008_TextBox txt_TenTTDV;
        private IFS2008_Controls.IFS2008_TextBox txt_TenKTT;
        private IFS2008_Controls.IFS2008_TextBox txt_TenNLB;
        private IFS2008_Controls.IFS2008_Button ifS2008_Button1;
        private IFS2008_Controls.IFS2008_Button ifS2008_Button2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label9;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label11;
        private IFS2008_Controls.IFS2008_TextBox txt_ChucVu_Vung1;
        private IFS2008_Controls.IFS2008_TextBox txt_ChucVu_Vung2;
        private IFS2008_Controls.IFS2008_TextBox txt_ChucVu_Vung3;
        private IFS2008_Controls.IFS2008_TextBox txt_ChucVu_Vung4;
        private IFS2008_Controls.IFS2008_TextBox txt_ChucVu_Vung5;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label12;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label13;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label14;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label15;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label16;
        private IFS2008_Controls.IFS2008_TextBox txt_Ten_Vung1;
        private IFS2008_Controls.IFS2008_TextBox txt_Ten_Vung2;
        private IFS2008_Controls.IFS2008_TextBox txt_Ten_Vung3;
        private IFS2008_Controls.IFS2008_TextBox txt_Ten_Vung4;
        private IFS2008_Controls.IFS2008_TextBox txt_Ten_Vung5;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label17;
        private IFS2008_Controls.IFS2008_CheckBox cb_AnHien_Vung1;
        private IFS2008_Controls.IFS2008_CheckBox cb_AnHien_Vung2;
        private IFS2008_Controls.IFS2008_CheckBox cb_AnHien_Vung3;
        private IFS2008_Controls.IFS2008_CheckBox cb_AnHien_Vung4;
        private IFS2008_Controls.IFS2008_CheckBox cb_AnHien_Vung5;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label18;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label19;
    }
}
