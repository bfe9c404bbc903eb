namespace KETOAN
{
    partial class UcLocCTKT
    {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbTK_NO = new IFS2008_Controls.IFS2008_RadioButton();
            this.rbTK_NOCO = new IFS2008_Controls.IFS2008_RadioButton();
            this.rbTK_CO = new IFS2008_Controls.IFS2008_RadioButton();
            this.txtDM_NVON__MA_PHONGBAN = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_NVON__MA_PHONGBAN = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_DM_PHONGBAN = new IFS2008_Controls.IFS2008_Button();
            this.txtDM_CTMT__MA_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_HMCT__MA_CTMT = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_DM_CTMT = new IFS2008_Controls.IFS2008_Button();
            this.pnlDM_DONVI__DM_DONVI = new IFS2008_Controls.IFS2008_Panel();
            this.pnlDM_CTMT__MA_CTMT = new IFS2008_Controls.IFS2008_Panel();
            this.pnlDM_PBAN__MA_PBAN = new IFS2008_Controls.IFS2008_Panel();
            this.txtSLGOC__MA_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSearch_DM_DONVI = new IFS2008_Controls.IFS2008_Button();
            this.lblSLGOC__MA_DONVI = new IFS2008_Controls.IFS2008_Label();
            this.lblUSERS__USER_NAME = new IFS2008_Controls.IFS2008_Label();
            this.txtCTKT__SO_TIEN_2 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtDM_KMCP__MA_KMCP = new IFS2008_Controls.IFS2008_TextBox();
            this.lblSLGOC__MA_NVU = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_DTPN__MA_DTPN = new IFS2008_Controls.IFS2008_TextBox();
            this.lblSLGOC__TK_NO = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtCTKT__SO_TIEN_1 = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtDM_HMCT__MA_HMCT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_CPXD__MA_CPXD = new IFS2008_Controls.IFS2008_TextBox();
            this.lblSLGOC__MA_CTU = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_NVON__MA_NVON = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_DTTH__MA_DTTH = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_CHUONG__MA_CHUONG = new IFS2008_Controls.IFS2008_TextBox();
            this.lblCTKT__NGAY_CTU_1 = new IFS2008_Controls.IFS2008_Label();
            this.txtSLGOC__TK_CO = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_DTPN__MA_DTPN = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch1_DM_TK = new IFS2008_Controls.IFS2008_Button();
            this.lblCTKT__NGAY_CTU_2 = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_DTTH__MA_DTTH = new IFS2008_Controls.IFS2008_TextBox();
            this.lblCTKT__SO_TIEN_1 = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_DM_NVU = new IFS2008_Controls.IFS2008_Button();
            this.lblDM_CHUONG__MA_CHUONG = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_DM_DTTH = new IFS2008_Controls.IFS2008_Button();
            this.lblCTKT__SO_CTGS_1 = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_DM_CPXD = new IFS2008_Controls.IFS2008_Button();
            this.btnSearch_DM_DTPN = new IFS2008_Controls.IFS2008_Button();
            this.btnSearch_DM_CTUKT = new IFS2008_Controls.IFS2008_Button();
            this.lblDM_CPXD__MA_CPXD = new IFS2008_Controls.IFS2008_Label();
            this.lblSLGOC__TK_CO = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_DM_CHUONG = new IFS2008_Controls.IFS2008_Button();
            this.lblCTKT__SO_CTU_1 = new IFS2008_Controls.IFS2008_Label();
            this.txtCTKT__NGAY_CTU_2 = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.btnSearch_DM_KMCP = new IFS2008_Controls.IFS2008_Button();
            this.txtSLGOC__TK_NO = new IFS2008_Controls.IFS2008_TextBox();
            this.lblCTKT__SO_CTGS_2 = new IFS2008_Controls.IFS2008_Label();
            this.txtCTKT__NGAY_CTU_1 = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.lblCTKT__SO_TIEN_2 = new IFS2008_Controls.IFS2008_Label();
            this.txtSLGOC__MA_NVU = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSearch_DM_LOAIKHOAN = new IFS2008_Controls.IFS2008_Button();
            this.btnSearch2_DM_TK = new IFS2008_Controls.IFS2008_Button();
            this.txtCTKT__SO_CTGS_1 = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_NVON__MA_NVON = new IFS2008_Controls.IFS2008_Label();
            this.txtCTKT__SO_CTU_2 = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_HMCT__MA_HMCT = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_KMCP__MA_KMCP = new IFS2008_Controls.IFS2008_Label();
            this.btnSearch_USERS = new IFS2008_Controls.IFS2008_Button();
            this.txtSLGOC__MA_CTU = new IFS2008_Controls.IFS2008_TextBox();
            this.lblCTKT__SO_CTU_2 = new IFS2008_Controls.IFS2008_Label();
            this.txtCTKT__SO_CTGS_2 = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSearch_DM_NVON = new IFS2008_Controls.IFS2008_Button();
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN = new IFS2008_Controls.IFS2008_Label();
            this.txtUSERS__USER_NAME = new IFS2008_Controls.IFS2008_TextBox();
            this.txtCTKT__SO_CTU_1 = new IFS2008_Controls.IFS2008_TextBox();
            this.btnSearch_DM_HMCT = new IFS2008_Controls.IFS2008_Button();
            this.ck_locdongctu = new IFS2008_Controls.IFS2008_CheckBox();
            this.panel1.SuspendLayout();
            this.pnlDM_DONVI__DM_DONVI.SuspendLayout();
            this.pnlDM_CTMT__MA_CTMT.SuspendLayout();
            this.pnlDM_PBAN__MA_PBAN.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbTK_NO);
            this.panel1.Controls.Add(this.rbTK_NOCO);
            this.panel1.Controls.Add(this.rbTK_CO);
            this.panel1.Location = new System.Drawing.Point(4, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 22);
            this.panel1.TabIndex = 11;
            // 
            // rbTK_NO
            // 
            this.rbTK_NO.AutoSize = true;
            this.rbTK_NO.Checked = true;
            this.rbTK_NO.keyPressActive = true;
            this.rbTK_NO.Location = new System.Drawing.Point(5, 4);
            this.rbTK_NO.Name = "rbTK_NO";
            this.rbTK_NO.Size = new System.Drawing.Size(54, 17);
            this.rbTK_NO.TabIndex = 0;
            this.rbTK_NO.TabStop = true;
            this.rbTK_NO.Text = "PS nợ";
            this.rbTK_NO.UseVisualStyleBackColor = true;
            // 
            // rbTK_NOCO
            // 
            this.rbTK_NOCO.AutoSize = true;
            this.rbTK_NOCO.keyPressActive = true;
            this.rbTK_NOCO.Location = new System.Drawing.Point(117, 4);
            this.rbTK_NOCO.Name = "rbTK_NOCO";
            this.rbTK_NOCO.Size = new System.Drawing.Size(75, 17);
            this.rbTK_NOCO.TabIndex = 2;
            this.rbTK_NOCO.Text = "PS nợ - có";
            this.rbTK_NOCO.UseVisualStyleBackColor = true;
            // 
            // rbTK_CO
            // 
            this.rbTK_CO.AutoSize = true;
            this.rbTK_CO.keyPressActive = true;
            this.rbTK_CO.Location = new System.Drawing.Point(61, 4);
            this.rbTK_CO.Name = "rbTK_CO";
            this.rbTK_CO.Size = new System.Drawing.Size(54, 17);
            this.rbTK_CO.TabIndex = 1;
            this.rbTK_CO.Text = "PS có";
            this.rbTK_CO.UseVisualStyleBackColor = true;
            // 
            // txtDM_NVON__MA_PHONGBAN
            // 
            this.txtDM_NVON__MA_PHONGBAN.app1 = null;
            this.txtDM_NVON__MA_PHONGBAN.booAlowSendTabByKeyArrow = true;
            this.txtDM_NVON__MA_PHONGBAN.currHeight = 0;
            this.txtDM_NVON__MA_PHONGBAN.currWidth = 0;
            this.txtDM_NVON__MA_PHONGBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_NVON__MA_PHONGBAN.FormName = "";
            this.txtDM_NVON__MA_PHONGBAN.isUpper = true;
            this.txtDM_NVON__MA_PHONGBAN.keyName = "F3";
            this.txtDM_NVON__MA_PHONGBAN.keyNameOpenForm = "F10";
            this.txtDM_NVON__MA_PHONGBAN.keyPressActive = true;
            this.txtDM_NVON__MA_PHONGBAN.Location = new System.Drawing.Point(131, 3);
            this.txtDM_NVON__MA_PHONGBAN.Name = "txtDM_NVON__MA_PHONGBAN";
            this.txtDM_NVON__MA_PHONGBAN.NewFont = null;
            this.txtDM_NVON__MA_PHONGBAN.NewSize = 0F;
            this.txtDM_NVON__MA_PHONGBAN.onlyInputNumber = false;
            this.txtDM_NVON__MA_PHONGBAN.RegExNot = "";
            this.txtDM_NVON__MA_PHONGBAN.Size = new System.Drawing.Size(121, 20);
            this.txtDM_NVON__MA_PHONGBAN.strToolTip = null;
            this.txtDM_NVON__MA_PHONGBAN.TabIndex = 17;
            // 
            // lblDM_NVON__MA_PHONGBAN
            // 
            this.lblDM_NVON__MA_PHONGBAN.app1 = null;
            this.lblDM_NVON__MA_PHONGBAN.AutoSize = true;
            this.lblDM_NVON__MA_PHONGBAN.currHeight = 0;
            this.lblDM_NVON__MA_PHONGBAN.currWidth = 0;
            this.lblDM_NVON__MA_PHONGBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_NVON__MA_PHONGBAN.Location = new System.Drawing.Point(2, 7);
            this.lblDM_NVON__MA_PHONGBAN.Name = "lblDM_NVON__MA_PHONGBAN";
            this.lblDM_NVON__MA_PHONGBAN.NewFont = null;
            this.lblDM_NVON__MA_PHONGBAN.NewSize = 0F;
            this.lblDM_NVON__MA_PHONGBAN.Size = new System.Drawing.Size(76, 13);
            this.lblDM_NVON__MA_PHONGBAN.TabIndex = 39;
            this.lblDM_NVON__MA_PHONGBAN.Text = "Mã phòng ban";
            // 
            // btnSearch_DM_PHONGBAN
            // 
            this.btnSearch_DM_PHONGBAN.app1 = null;
            this.btnSearch_DM_PHONGBAN.currHeight = 0;
            this.btnSearch_DM_PHONGBAN.currWidth = 0;
            this.btnSearch_DM_PHONGBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_PHONGBAN.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_PHONGBAN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_PHONGBAN.Location = new System.Drawing.Point(253, 4);
            this.btnSearch_DM_PHONGBAN.Name = "btnSearch_DM_PHONGBAN";
            this.btnSearch_DM_PHONGBAN.NewFont = null;
            this.btnSearch_DM_PHONGBAN.NewSize = 0F;
            this.btnSearch_DM_PHONGBAN.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_PHONGBAN.TabIndex = 29;
            this.btnSearch_DM_PHONGBAN.TabStop = false;
            this.btnSearch_DM_PHONGBAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_PHONGBAN.UseVisualStyleBackColor = true;
            this.btnSearch_DM_PHONGBAN.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtDM_CTMT__MA_CTMT
            // 
            this.txtDM_CTMT__MA_CTMT.app1 = null;
            this.txtDM_CTMT__MA_CTMT.booAlowSendTabByKeyArrow = true;
            this.txtDM_CTMT__MA_CTMT.currHeight = 0;
            this.txtDM_CTMT__MA_CTMT.currWidth = 0;
            this.txtDM_CTMT__MA_CTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_CTMT__MA_CTMT.FormName = "";
            this.txtDM_CTMT__MA_CTMT.isUpper = true;
            this.txtDM_CTMT__MA_CTMT.keyName = "F3";
            this.txtDM_CTMT__MA_CTMT.keyNameOpenForm = "F10";
            this.txtDM_CTMT__MA_CTMT.keyPressActive = true;
            this.txtDM_CTMT__MA_CTMT.Location = new System.Drawing.Point(133, 2);
            this.txtDM_CTMT__MA_CTMT.Name = "txtDM_CTMT__MA_CTMT";
            this.txtDM_CTMT__MA_CTMT.NewFont = null;
            this.txtDM_CTMT__MA_CTMT.NewSize = 0F;
            this.txtDM_CTMT__MA_CTMT.onlyInputNumber = false;
            this.txtDM_CTMT__MA_CTMT.RegExNot = "";
            this.txtDM_CTMT__MA_CTMT.Size = new System.Drawing.Size(121, 20);
            this.txtDM_CTMT__MA_CTMT.strToolTip = null;
            this.txtDM_CTMT__MA_CTMT.TabIndex = 37;
            // 
            // lblDM_HMCT__MA_CTMT
            // 
            this.lblDM_HMCT__MA_CTMT.app1 = null;
            this.lblDM_HMCT__MA_CTMT.AutoSize = true;
            this.lblDM_HMCT__MA_CTMT.currHeight = 0;
            this.lblDM_HMCT__MA_CTMT.currWidth = 0;
            this.lblDM_HMCT__MA_CTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_HMCT__MA_CTMT.Location = new System.Drawing.Point(2, 6);
            this.lblDM_HMCT__MA_CTMT.Name = "lblDM_HMCT__MA_CTMT";
            this.lblDM_HMCT__MA_CTMT.NewFont = null;
            this.lblDM_HMCT__MA_CTMT.NewSize = 0F;
            this.lblDM_HMCT__MA_CTMT.Size = new System.Drawing.Size(103, 13);
            this.lblDM_HMCT__MA_CTMT.TabIndex = 36;
            this.lblDM_HMCT__MA_CTMT.Text = "Mã chương trình MT";
            // 
            // btnSearch_DM_CTMT
            // 
            this.btnSearch_DM_CTMT.app1 = null;
            this.btnSearch_DM_CTMT.currHeight = 0;
            this.btnSearch_DM_CTMT.currWidth = 0;
            this.btnSearch_DM_CTMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_CTMT.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_CTMT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_CTMT.Location = new System.Drawing.Point(255, 3);
            this.btnSearch_DM_CTMT.Name = "btnSearch_DM_CTMT";
            this.btnSearch_DM_CTMT.NewFont = null;
            this.btnSearch_DM_CTMT.NewSize = 0F;
            this.btnSearch_DM_CTMT.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_CTMT.TabIndex = 38;
            this.btnSearch_DM_CTMT.TabStop = false;
            this.btnSearch_DM_CTMT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_CTMT.UseVisualStyleBackColor = true;
            // 
            // pnlDM_CTMT__MA_CTMT
            // 
            this.pnlDM_CTMT__MA_CTMT.Controls.Add(this.txtDM_CTMT__MA_CTMT);
            this.pnlDM_CTMT__MA_CTMT.Controls.Add(this.lblDM_HMCT__MA_CTMT);
            this.pnlDM_CTMT__MA_CTMT.Controls.Add(this.btnSearch_DM_CTMT);
            this.pnlDM_CTMT__MA_CTMT.Location = new System.Drawing.Point(510, 143);
            this.pnlDM_CTMT__MA_CTMT.Name = "pnlDM_CTMT__MA_CTMT";
            this.pnlDM_CTMT__MA_CTMT.Size = new System.Drawing.Size(280, 26);
            // 
            // pnlDM_PBAN__MA_PBAN
            // 
            this.pnlDM_PBAN__MA_PBAN.Controls.Add(this.txtDM_NVON__MA_PHONGBAN);
            this.pnlDM_PBAN__MA_PBAN.Controls.Add(this.lblDM_NVON__MA_PHONGBAN);
            this.pnlDM_PBAN__MA_PBAN.Controls.Add(this.btnSearch_DM_PHONGBAN);
            this.pnlDM_PBAN__MA_PBAN.Location = new System.Drawing.Point(234, 143);
            this.pnlDM_PBAN__MA_PBAN.Name = "pnlDM_PBAN__MA_PBAN";
            this.pnlDM_PBAN__MA_PBAN.Size = new System.Drawing.Size(276, 26);
            // 
            // pnlDM_DONVI__DM_DONVI
            // 
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.txtSLGOC__MA_DONVI);
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.btnSearch_DM_DONVI);
            this.pnlDM_DONVI__DM_DONVI.Controls.Add(this.lblSLGOC__MA_DONVI);
            this.pnlDM_DONVI__DM_DONVI.Location = new System.Drawing.Point(2, 143);
            this.pnlDM_DONVI__DM_DONVI.Name = "pnlDM_DONVI__DM_DONVI";
            this.pnlDM_DONVI__DM_DONVI.Size = new System.Drawing.Size(230, 25);
            this.pnlDM_DONVI__DM_DONVI.TabIndex = 22;
            this.pnlDM_DONVI__DM_DONVI.Visible = false;
            // 
            // txtSLGOC__MA_DONVI
            // 
            this.txtSLGOC__MA_DONVI.app1 = null;
            this.txtSLGOC__MA_DONVI.booAlowSendTabByKeyArrow = true;
            this.txtSLGOC__MA_DONVI.currHeight = 0;
            this.txtSLGOC__MA_DONVI.currWidth = 0;
            this.txtSLGOC__MA_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLGOC__MA_DONVI.FormName = "";
            this.txtSLGOC__MA_DONVI.isUpper = true;
            this.txtSLGOC__MA_DONVI.keyName = "F3";
            this.txtSLGOC__MA_DONVI.keyNameOpenForm = "F10";
            this.txtSLGOC__MA_DONVI.keyPressActive = true;
            this.txtSLGOC__MA_DONVI.Location = new System.Drawing.Point(82, 3);
            this.txtSLGOC__MA_DONVI.Name = "txtSLGOC__MA_DONVI";
            this.txtSLGOC__MA_DONVI.NewFont = null;
            this.txtSLGOC__MA_DONVI.NewSize = 0F;
            this.txtSLGOC__MA_DONVI.onlyInputNumber = false;
            this.txtSLGOC__MA_DONVI.RegExNot = "";
            this.txtSLGOC__MA_DONVI.Size = new System.Drawing.Size(121, 20);
            this.txtSLGOC__MA_DONVI.strToolTip = null;
            this.txtSLGOC__MA_DONVI.TabIndex = 0;
            this.txtSLGOC__MA_DONVI.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // btnSearch_DM_DONVI
            // 
            this.btnSearch_DM_DONVI.app1 = null;
            this.btnSearch_DM_DONVI.currHeight = 0;
            this.btnSearch_DM_DONVI.currWidth = 0;
            this.btnSearch_DM_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_DONVI.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_DONVI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_DONVI.Location = new System.Drawing.Point(204, 2);
            this.btnSearch_DM_DONVI.Name = "btnSearch_DM_DONVI";
            this.btnSearch_DM_DONVI.NewFont = null;
            this.btnSearch_DM_DONVI.NewSize = 0F;
            this.btnSearch_DM_DONVI.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_DONVI.TabIndex = 1;
            this.btnSearch_DM_DONVI.TabStop = false;
            this.btnSearch_DM_DONVI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_DONVI.UseVisualStyleBackColor = true;
            this.btnSearch_DM_DONVI.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblSLGOC__MA_DONVI
            // 
            this.lblSLGOC__MA_DONVI.app1 = null;
            this.lblSLGOC__MA_DONVI.AutoSize = true;
            this.lblSLGOC__MA_DONVI.currHeight = 0;
            this.lblSLGOC__MA_DONVI.currWidth = 0;
            this.lblSLGOC__MA_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSLGOC__MA_DONVI.Location = new System.Drawing.Point(2, 7);
            this.lblSLGOC__MA_DONVI.Name = "lblSLGOC__MA_DONVI";
            this.lblSLGOC__MA_DONVI.NewFont = null;
            this.lblSLGOC__MA_DONVI.NewSize = 0F;
            this.lblSLGOC__MA_DONVI.Size = new System.Drawing.Size(74, 13);
            this.lblSLGOC__MA_DONVI.TabIndex = 4;
            this.lblSLGOC__MA_DONVI.Text = "Mã ĐV T.Viên";
            // 
            // lblUSERS__USER_NAME
            // 
            this.lblUSERS__USER_NAME.app1 = null;
            this.lblUSERS__USER_NAME.AutoSize = true;
            this.lblUSERS__USER_NAME.currHeight = 0;
            this.lblUSERS__USER_NAME.currWidth = 0;
            this.lblUSERS__USER_NAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUSERS__USER_NAME.Location = new System.Drawing.Point(3, 7);
            this.lblUSERS__USER_NAME.Name = "lblUSERS__USER_NAME";
            this.lblUSERS__USER_NAME.NewFont = null;
            this.lblUSERS__USER_NAME.NewSize = 0F;
            this.lblUSERS__USER_NAME.Size = new System.Drawing.Size(85, 13);
            this.lblUSERS__USER_NAME.TabIndex = 4;
            this.lblUSERS__USER_NAME.Text = "Người tạo CTừ 1";
            // 
            // txtCTKT__SO_TIEN_2
            // 
            this.txtCTKT__SO_TIEN_2.AllowSoAm = true;
            this.txtCTKT__SO_TIEN_2.app1 = null;
            this.txtCTKT__SO_TIEN_2.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_TIEN_2.Calculated = false;
            this.txtCTKT__SO_TIEN_2.currHeight = 0;
            this.txtCTKT__SO_TIEN_2.currWidth = 0;
            this.txtCTKT__SO_TIEN_2.DecimalDigits = 0;
            this.txtCTKT__SO_TIEN_2.DecimalSeparator = ".";
            this.txtCTKT__SO_TIEN_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_TIEN_2.FormName = "";
            this.txtCTKT__SO_TIEN_2.GroupSeparator = " ";
            this.txtCTKT__SO_TIEN_2.IsShow_Message = true;
            this.txtCTKT__SO_TIEN_2.isUpper = false;
            this.txtCTKT__SO_TIEN_2.keyName = "F3";
            this.txtCTKT__SO_TIEN_2.keyNameOpenForm = "F10";
            this.txtCTKT__SO_TIEN_2.keyPressActive = true;
            this.txtCTKT__SO_TIEN_2.Location = new System.Drawing.Point(693, 27);
            this.txtCTKT__SO_TIEN_2.MaxLengthDecimalTypeTexBoxNumber = ((byte)(4));
            this.txtCTKT__SO_TIEN_2.MaxLengthInteger = 17;
            this.txtCTKT__SO_TIEN_2.Name = "txtCTKT__SO_TIEN_2";
            this.txtCTKT__SO_TIEN_2.NewFont = null;
            this.txtCTKT__SO_TIEN_2.NewSize = 0;
            this.txtCTKT__SO_TIEN_2.onlyInputNumber = false;
            this.txtCTKT__SO_TIEN_2.RegExNot = "";
            this.txtCTKT__SO_TIEN_2.Required = false;
            this.txtCTKT__SO_TIEN_2.Size = new System.Drawing.Size(92, 21);
            this.txtCTKT__SO_TIEN_2.strToolTip = null;
            this.txtCTKT__SO_TIEN_2.TabIndex = 9;
            this.txtCTKT__SO_TIEN_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCTKT__SO_TIEN_2.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Decimal;
            this.txtCTKT__SO_TIEN_2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCTKT__SO_TIEN_2._AllowCelling = false;
            this.txtCTKT__SO_TIEN_2._DecimalSeperate = '.';
            this.txtCTKT__SO_TIEN_2._GroupSeperate = ' ';
            this.txtCTKT__SO_TIEN_2._MaxLength = ((IFS2008_Controls.OverDecimal)((17)));
            this.txtCTKT__SO_TIEN_2._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)((0)));
            this.txtCTKT__SO_TIEN_2._NumOfGroup = ((IFS2008_Controls.NumofGroup)((3)));
            this.txtCTKT__SO_TIEN_2._SetPathFileConfig = "confnb.resx";
            // 
            // txtDM_KMCP__MA_KMCP
            // 
            this.txtDM_KMCP__MA_KMCP.app1 = null;
            this.txtDM_KMCP__MA_KMCP.booAlowSendTabByKeyArrow = true;
            this.txtDM_KMCP__MA_KMCP.currHeight = 0;
            this.txtDM_KMCP__MA_KMCP.currWidth = 0;
            this.txtDM_KMCP__MA_KMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_KMCP__MA_KMCP.FormName = "";
            this.txtDM_KMCP__MA_KMCP.isUpper = true;
            this.txtDM_KMCP__MA_KMCP.keyName = "F3";
            this.txtDM_KMCP__MA_KMCP.keyNameOpenForm = "F10";
            this.txtDM_KMCP__MA_KMCP.keyPressActive = true;
            this.txtDM_KMCP__MA_KMCP.Location = new System.Drawing.Point(365, 101);
            this.txtDM_KMCP__MA_KMCP.Name = "txtDM_KMCP__MA_KMCP";
            this.txtDM_KMCP__MA_KMCP.NewFont = null;
            this.txtDM_KMCP__MA_KMCP.NewSize = 0F;
            this.txtDM_KMCP__MA_KMCP.onlyInputNumber = false;
            this.txtDM_KMCP__MA_KMCP.RegExNot = "";
            this.txtDM_KMCP__MA_KMCP.Size = new System.Drawing.Size(121, 20);
            this.txtDM_KMCP__MA_KMCP.strToolTip = null;
            this.txtDM_KMCP__MA_KMCP.TabIndex = 16;
            this.txtDM_KMCP__MA_KMCP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblSLGOC__MA_NVU
            // 
            this.lblSLGOC__MA_NVU.app1 = null;
            this.lblSLGOC__MA_NVU.AutoSize = true;
            this.lblSLGOC__MA_NVU.currHeight = 0;
            this.lblSLGOC__MA_NVU.currWidth = 0;
            this.lblSLGOC__MA_NVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSLGOC__MA_NVU.Location = new System.Drawing.Point(4, 124);
            this.lblSLGOC__MA_NVU.Name = "lblSLGOC__MA_NVU";
            this.lblSLGOC__MA_NVU.NewFont = null;
            this.lblSLGOC__MA_NVU.NewSize = 0F;
            this.lblSLGOC__MA_NVU.Size = new System.Drawing.Size(72, 13);
            this.lblSLGOC__MA_NVU.TabIndex = 4;
            this.lblSLGOC__MA_NVU.Text = "Mã nghiệp vụ";
            // 
            // txtDM_DTPN__MA_DTPN
            // 
            this.txtDM_DTPN__MA_DTPN.app1 = null;
            this.txtDM_DTPN__MA_DTPN.booAlowSendTabByKeyArrow = true;
            this.txtDM_DTPN__MA_DTPN.currHeight = 0;
            this.txtDM_DTPN__MA_DTPN.currWidth = 0;
            this.txtDM_DTPN__MA_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DTPN__MA_DTPN.FormName = "";
            this.txtDM_DTPN__MA_DTPN.isUpper = true;
            this.txtDM_DTPN__MA_DTPN.keyName = "F3";
            this.txtDM_DTPN__MA_DTPN.keyNameOpenForm = "F10";
            this.txtDM_DTPN__MA_DTPN.keyPressActive = true;
            this.txtDM_DTPN__MA_DTPN.Location = new System.Drawing.Point(643, 79);
            this.txtDM_DTPN__MA_DTPN.Name = "txtDM_DTPN__MA_DTPN";
            this.txtDM_DTPN__MA_DTPN.NewFont = null;
            this.txtDM_DTPN__MA_DTPN.NewSize = 0F;
            this.txtDM_DTPN__MA_DTPN.onlyInputNumber = false;
            this.txtDM_DTPN__MA_DTPN.RegExNot = "";
            this.txtDM_DTPN__MA_DTPN.Size = new System.Drawing.Size(121, 20);
            this.txtDM_DTPN__MA_DTPN.strToolTip = null;
            this.txtDM_DTPN__MA_DTPN.TabIndex = 19;
            this.txtDM_DTPN__MA_DTPN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblSLGOC__TK_NO
            // 
            this.lblSLGOC__TK_NO.app1 = null;
            this.lblSLGOC__TK_NO.AutoSize = true;
            this.lblSLGOC__TK_NO.currHeight = 0;
            this.lblSLGOC__TK_NO.currWidth = 0;
            this.lblSLGOC__TK_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSLGOC__TK_NO.Location = new System.Drawing.Point(3, 58);
            this.lblSLGOC__TK_NO.Name = "lblSLGOC__TK_NO";
            this.lblSLGOC__TK_NO.NewFont = null;
            this.lblSLGOC__TK_NO.NewSize = 0F;
            this.lblSLGOC__TK_NO.Size = new System.Drawing.Size(55, 13);
            this.lblSLGOC__TK_NO.TabIndex = 4;
            this.lblSLGOC__TK_NO.Text = "Tài khoản";
            // 
            // txtDM_LOAIKHOAN__MA_LOAIKHOAN
            // 
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.app1 = null;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.booAlowSendTabByKeyArrow = true;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.currHeight = 0;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.currWidth = 0;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.FormName = "";
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.isUpper = true;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.keyName = "F3";
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.keyNameOpenForm = "F10";
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.keyPressActive = true;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.Location = new System.Drawing.Point(365, 79);
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.Name = "txtDM_LOAIKHOAN__MA_LOAIKHOAN";
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.NewFont = null;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.NewSize = 0F;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.onlyInputNumber = false;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.RegExNot = "";
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.Size = new System.Drawing.Size(121, 20);
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.strToolTip = null;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.TabIndex = 15;
            this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // txtCTKT__SO_TIEN_1
            // 
            this.txtCTKT__SO_TIEN_1.AllowSoAm = true;
            this.txtCTKT__SO_TIEN_1.app1 = null;
            this.txtCTKT__SO_TIEN_1.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_TIEN_1.Calculated = false;
            this.txtCTKT__SO_TIEN_1.currHeight = 0;
            this.txtCTKT__SO_TIEN_1.currWidth = 0;
            this.txtCTKT__SO_TIEN_1.DecimalDigits = 0;
            this.txtCTKT__SO_TIEN_1.DecimalSeparator = ".";
            this.txtCTKT__SO_TIEN_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_TIEN_1.FormName = "";
            this.txtCTKT__SO_TIEN_1.GroupSeparator = " ";
            this.txtCTKT__SO_TIEN_1.IsShow_Message = true;
            this.txtCTKT__SO_TIEN_1.isUpper = false;
            this.txtCTKT__SO_TIEN_1.keyName = "F3";
            this.txtCTKT__SO_TIEN_1.keyNameOpenForm = "F10";
            this.txtCTKT__SO_TIEN_1.keyPressActive = true;
            this.txtCTKT__SO_TIEN_1.Location = new System.Drawing.Point(693, 4);
            this.txtCTKT__SO_TIEN_1.MaxLengthDecimalTypeTexBoxNumber = ((byte)(4));
            this.txtCTKT__SO_TIEN_1.MaxLengthInteger = 17;
            this.txtCTKT__SO_TIEN_1.Name = "txtCTKT__SO_TIEN_1";
            this.txtCTKT__SO_TIEN_1.NewFont = null;
            this.txtCTKT__SO_TIEN_1.NewSize = 0;
            this.txtCTKT__SO_TIEN_1.onlyInputNumber = false;
            this.txtCTKT__SO_TIEN_1.RegExNot = "";
            this.txtCTKT__SO_TIEN_1.Required = false;
            this.txtCTKT__SO_TIEN_1.Size = new System.Drawing.Size(92, 21);
            this.txtCTKT__SO_TIEN_1.strToolTip = null;
            this.txtCTKT__SO_TIEN_1.TabIndex = 8;
            this.txtCTKT__SO_TIEN_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCTKT__SO_TIEN_1.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Decimal;
            this.txtCTKT__SO_TIEN_1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCTKT__SO_TIEN_1._AllowCelling = false;
            this.txtCTKT__SO_TIEN_1._DecimalSeperate = '.';
            this.txtCTKT__SO_TIEN_1._GroupSeperate = ' ';
            this.txtCTKT__SO_TIEN_1._MaxLength = ((IFS2008_Controls.OverDecimal)((17)));
            this.txtCTKT__SO_TIEN_1._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)((0)));
            this.txtCTKT__SO_TIEN_1._NumOfGroup = ((IFS2008_Controls.NumofGroup)((3)));
            this.txtCTKT__SO_TIEN_1._SetPathFileConfig = "confnb.resx";
            // 
            // txtDM_HMCT__MA_HMCT
            // 
            this.txtDM_HMCT__MA_HMCT.app1 = null;
            this.txtDM_HMCT__MA_HMCT.booAlowSendTabByKeyArrow = true;
            this.txtDM_HMCT__MA_HMCT.currHeight = 0;
            this.txtDM_HMCT__MA_HMCT.currWidth = 0;
            this.txtDM_HMCT__MA_HMCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_HMCT__MA_HMCT.FormName = "";
            this.txtDM_HMCT__MA_HMCT.isUpper = true;
            this.txtDM_HMCT__MA_HMCT.keyName = "F3";
            this.txtDM_HMCT__MA_HMCT.keyNameOpenForm = "F10";
            this.txtDM_HMCT__MA_HMCT.keyPressActive = true;
            this.txtDM_HMCT__MA_HMCT.Location = new System.Drawing.Point(643, 123);
            this.txtDM_HMCT__MA_HMCT.Name = "txtDM_HMCT__MA_HMCT";
            this.txtDM_HMCT__MA_HMCT.NewFont = null;
            this.txtDM_HMCT__MA_HMCT.NewSize = 0F;
            this.txtDM_HMCT__MA_HMCT.onlyInputNumber = false;
            this.txtDM_HMCT__MA_HMCT.RegExNot = "";
            this.txtDM_HMCT__MA_HMCT.Size = new System.Drawing.Size(121, 20);
            this.txtDM_HMCT__MA_HMCT.strToolTip = null;
            this.txtDM_HMCT__MA_HMCT.TabIndex = 21;
            this.txtDM_HMCT__MA_HMCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // txtDM_CPXD__MA_CPXD
            // 
            this.txtDM_CPXD__MA_CPXD.app1 = null;
            this.txtDM_CPXD__MA_CPXD.booAlowSendTabByKeyArrow = true;
            this.txtDM_CPXD__MA_CPXD.currHeight = 0;
            this.txtDM_CPXD__MA_CPXD.currWidth = 0;
            this.txtDM_CPXD__MA_CPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_CPXD__MA_CPXD.FormName = "";
            this.txtDM_CPXD__MA_CPXD.isUpper = true;
            this.txtDM_CPXD__MA_CPXD.keyName = "F3";
            this.txtDM_CPXD__MA_CPXD.keyNameOpenForm = "F10";
            this.txtDM_CPXD__MA_CPXD.keyPressActive = true;
            this.txtDM_CPXD__MA_CPXD.Location = new System.Drawing.Point(643, 101);
            this.txtDM_CPXD__MA_CPXD.Name = "txtDM_CPXD__MA_CPXD";
            this.txtDM_CPXD__MA_CPXD.NewFont = null;
            this.txtDM_CPXD__MA_CPXD.NewSize = 0F;
            this.txtDM_CPXD__MA_CPXD.onlyInputNumber = false;
            this.txtDM_CPXD__MA_CPXD.RegExNot = "";
            this.txtDM_CPXD__MA_CPXD.Size = new System.Drawing.Size(121, 20);
            this.txtDM_CPXD__MA_CPXD.strToolTip = null;
            this.txtDM_CPXD__MA_CPXD.TabIndex = 20;
            this.txtDM_CPXD__MA_CPXD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblSLGOC__MA_CTU
            // 
            this.lblSLGOC__MA_CTU.app1 = null;
            this.lblSLGOC__MA_CTU.AutoSize = true;
            this.lblSLGOC__MA_CTU.currHeight = 0;
            this.lblSLGOC__MA_CTU.currWidth = 0;
            this.lblSLGOC__MA_CTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSLGOC__MA_CTU.Location = new System.Drawing.Point(3, 30);
            this.lblSLGOC__MA_CTU.Name = "lblSLGOC__MA_CTU";
            this.lblSLGOC__MA_CTU.NewFont = null;
            this.lblSLGOC__MA_CTU.NewSize = 0F;
            this.lblSLGOC__MA_CTU.Size = new System.Drawing.Size(68, 13);
            this.lblSLGOC__MA_CTU.TabIndex = 4;
            this.lblSLGOC__MA_CTU.Text = "Mã Chứng từ";
            // 
            // txtDM_NVON__MA_NVON
            // 
            this.txtDM_NVON__MA_NVON.app1 = null;
            this.txtDM_NVON__MA_NVON.booAlowSendTabByKeyArrow = true;
            this.txtDM_NVON__MA_NVON.currHeight = 0;
            this.txtDM_NVON__MA_NVON.currWidth = 0;
            this.txtDM_NVON__MA_NVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_NVON__MA_NVON.FormName = "";
            this.txtDM_NVON__MA_NVON.isUpper = true;
            this.txtDM_NVON__MA_NVON.keyName = "F3";
            this.txtDM_NVON__MA_NVON.keyNameOpenForm = "F10";
            this.txtDM_NVON__MA_NVON.keyPressActive = true;
            this.txtDM_NVON__MA_NVON.Location = new System.Drawing.Point(365, 123);
            this.txtDM_NVON__MA_NVON.Name = "txtDM_NVON__MA_NVON";
            this.txtDM_NVON__MA_NVON.NewFont = null;
            this.txtDM_NVON__MA_NVON.NewSize = 0F;
            this.txtDM_NVON__MA_NVON.onlyInputNumber = false;
            this.txtDM_NVON__MA_NVON.RegExNot = "";
            this.txtDM_NVON__MA_NVON.Size = new System.Drawing.Size(121, 20);
            this.txtDM_NVON__MA_NVON.strToolTip = null;
            this.txtDM_NVON__MA_NVON.TabIndex = 17;
            this.txtDM_NVON__MA_NVON.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblDM_DTTH__MA_DTTH
            // 
            this.lblDM_DTTH__MA_DTTH.app1 = null;
            this.lblDM_DTTH__MA_DTTH.AutoSize = true;
            this.lblDM_DTTH__MA_DTTH.currHeight = 0;
            this.lblDM_DTTH__MA_DTTH.currWidth = 0;
            this.lblDM_DTTH__MA_DTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DTTH__MA_DTTH.Location = new System.Drawing.Point(514, 60);
            this.lblDM_DTTH__MA_DTTH.Name = "lblDM_DTTH__MA_DTTH";
            this.lblDM_DTTH__MA_DTTH.NewFont = null;
            this.lblDM_DTTH__MA_DTTH.NewSize = 0F;
            this.lblDM_DTTH__MA_DTTH.Size = new System.Drawing.Size(110, 13);
            this.lblDM_DTTH__MA_DTTH.TabIndex = 4;
            this.lblDM_DTTH__MA_DTTH.Text = "Mã Đối tượng tập hợp";
            // 
            // txtDM_CHUONG__MA_CHUONG
            // 
            this.txtDM_CHUONG__MA_CHUONG.app1 = null;
            this.txtDM_CHUONG__MA_CHUONG.booAlowSendTabByKeyArrow = true;
            this.txtDM_CHUONG__MA_CHUONG.currHeight = 0;
            this.txtDM_CHUONG__MA_CHUONG.currWidth = 0;
            this.txtDM_CHUONG__MA_CHUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_CHUONG__MA_CHUONG.FormName = "";
            this.txtDM_CHUONG__MA_CHUONG.isUpper = true;
            this.txtDM_CHUONG__MA_CHUONG.keyName = "F3";
            this.txtDM_CHUONG__MA_CHUONG.keyNameOpenForm = "F10";
            this.txtDM_CHUONG__MA_CHUONG.keyPressActive = true;
            this.txtDM_CHUONG__MA_CHUONG.Location = new System.Drawing.Point(365, 56);
            this.txtDM_CHUONG__MA_CHUONG.Name = "txtDM_CHUONG__MA_CHUONG";
            this.txtDM_CHUONG__MA_CHUONG.NewFont = null;
            this.txtDM_CHUONG__MA_CHUONG.NewSize = 0F;
            this.txtDM_CHUONG__MA_CHUONG.onlyInputNumber = false;
            this.txtDM_CHUONG__MA_CHUONG.RegExNot = "";
            this.txtDM_CHUONG__MA_CHUONG.Size = new System.Drawing.Size(121, 20);
            this.txtDM_CHUONG__MA_CHUONG.strToolTip = null;
            this.txtDM_CHUONG__MA_CHUONG.TabIndex = 14;
            this.txtDM_CHUONG__MA_CHUONG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblCTKT__NGAY_CTU_1
            // 
            this.lblCTKT__NGAY_CTU_1.app1 = null;
            this.lblCTKT__NGAY_CTU_1.AutoSize = true;
            this.lblCTKT__NGAY_CTU_1.currHeight = 0;
            this.lblCTKT__NGAY_CTU_1.currWidth = 0;
            this.lblCTKT__NGAY_CTU_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__NGAY_CTU_1.Location = new System.Drawing.Point(235, 7);
            this.lblCTKT__NGAY_CTU_1.Name = "lblCTKT__NGAY_CTU_1";
            this.lblCTKT__NGAY_CTU_1.NewFont = null;
            this.lblCTKT__NGAY_CTU_1.NewSize = 0F;
            this.lblCTKT__NGAY_CTU_1.Size = new System.Drawing.Size(46, 13);
            this.lblCTKT__NGAY_CTU_1.TabIndex = 4;
            this.lblCTKT__NGAY_CTU_1.Text = "Từ ngày";
            // 
            // txtSLGOC__TK_CO
            // 
            this.txtSLGOC__TK_CO.app1 = null;
            this.txtSLGOC__TK_CO.booAlowSendTabByKeyArrow = true;
            this.txtSLGOC__TK_CO.currHeight = 0;
            this.txtSLGOC__TK_CO.currWidth = 0;
            this.txtSLGOC__TK_CO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLGOC__TK_CO.FormName = "";
            this.txtSLGOC__TK_CO.isUpper = true;
            this.txtSLGOC__TK_CO.keyName = "F3";
            this.txtSLGOC__TK_CO.keyNameOpenForm = "F10";
            this.txtSLGOC__TK_CO.keyPressActive = true;
            this.txtSLGOC__TK_CO.Location = new System.Drawing.Point(84, 99);
            this.txtSLGOC__TK_CO.Name = "txtSLGOC__TK_CO";
            this.txtSLGOC__TK_CO.NewFont = null;
            this.txtSLGOC__TK_CO.NewSize = 0F;
            this.txtSLGOC__TK_CO.onlyInputNumber = false;
            this.txtSLGOC__TK_CO.RegExNot = "";
            this.txtSLGOC__TK_CO.Size = new System.Drawing.Size(121, 20);
            this.txtSLGOC__TK_CO.strToolTip = null;
            this.txtSLGOC__TK_CO.TabIndex = 12;
            this.txtSLGOC__TK_CO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblDM_DTPN__MA_DTPN
            // 
            this.lblDM_DTPN__MA_DTPN.app1 = null;
            this.lblDM_DTPN__MA_DTPN.AutoSize = true;
            this.lblDM_DTPN__MA_DTPN.currHeight = 0;
            this.lblDM_DTPN__MA_DTPN.currWidth = 0;
            this.lblDM_DTPN__MA_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DTPN__MA_DTPN.Location = new System.Drawing.Point(512, 82);
            this.lblDM_DTPN__MA_DTPN.Name = "lblDM_DTPN__MA_DTPN";
            this.lblDM_DTPN__MA_DTPN.NewFont = null;
            this.lblDM_DTPN__MA_DTPN.NewSize = 0F;
            this.lblDM_DTPN__MA_DTPN.Size = new System.Drawing.Size(125, 13);
            this.lblDM_DTPN__MA_DTPN.TabIndex = 4;
            this.lblDM_DTPN__MA_DTPN.Text = "Mã Đối tượng pháp nhân";
            // 
            // btnSearch1_DM_TK
            // 
            this.btnSearch1_DM_TK.app1 = null;
            this.btnSearch1_DM_TK.currHeight = 0;
            this.btnSearch1_DM_TK.currWidth = 0;
            this.btnSearch1_DM_TK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch1_DM_TK.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch1_DM_TK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch1_DM_TK.Location = new System.Drawing.Point(205, 55);
            this.btnSearch1_DM_TK.Name = "btnSearch1_DM_TK";
            this.btnSearch1_DM_TK.NewFont = null;
            this.btnSearch1_DM_TK.NewSize = 0F;
            this.btnSearch1_DM_TK.Size = new System.Drawing.Size(22, 22);
            this.btnSearch1_DM_TK.TabIndex = 25;
            this.btnSearch1_DM_TK.TabStop = false;
            this.btnSearch1_DM_TK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch1_DM_TK.UseVisualStyleBackColor = true;
            this.btnSearch1_DM_TK.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblCTKT__NGAY_CTU_2
            // 
            this.lblCTKT__NGAY_CTU_2.app1 = null;
            this.lblCTKT__NGAY_CTU_2.AutoSize = true;
            this.lblCTKT__NGAY_CTU_2.currHeight = 0;
            this.lblCTKT__NGAY_CTU_2.currWidth = 0;
            this.lblCTKT__NGAY_CTU_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__NGAY_CTU_2.Location = new System.Drawing.Point(235, 29);
            this.lblCTKT__NGAY_CTU_2.Name = "lblCTKT__NGAY_CTU_2";
            this.lblCTKT__NGAY_CTU_2.NewFont = null;
            this.lblCTKT__NGAY_CTU_2.NewSize = 0F;
            this.lblCTKT__NGAY_CTU_2.Size = new System.Drawing.Size(53, 13);
            this.lblCTKT__NGAY_CTU_2.TabIndex = 4;
            this.lblCTKT__NGAY_CTU_2.Text = "Đến ngày";
            // 
            // txtDM_DTTH__MA_DTTH
            // 
            this.txtDM_DTTH__MA_DTTH.app1 = null;
            this.txtDM_DTTH__MA_DTTH.booAlowSendTabByKeyArrow = true;
            this.txtDM_DTTH__MA_DTTH.currHeight = 0;
            this.txtDM_DTTH__MA_DTTH.currWidth = 0;
            this.txtDM_DTTH__MA_DTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DTTH__MA_DTTH.FormName = "";
            this.txtDM_DTTH__MA_DTTH.isUpper = true;
            this.txtDM_DTTH__MA_DTTH.keyName = "F3";
            this.txtDM_DTTH__MA_DTTH.keyNameOpenForm = "F10";
            this.txtDM_DTTH__MA_DTTH.keyPressActive = true;
            this.txtDM_DTTH__MA_DTTH.Location = new System.Drawing.Point(643, 56);
            this.txtDM_DTTH__MA_DTTH.Name = "txtDM_DTTH__MA_DTTH";
            this.txtDM_DTTH__MA_DTTH.NewFont = null;
            this.txtDM_DTTH__MA_DTTH.NewSize = 0F;
            this.txtDM_DTTH__MA_DTTH.onlyInputNumber = false;
            this.txtDM_DTTH__MA_DTTH.RegExNot = "";
            this.txtDM_DTTH__MA_DTTH.Size = new System.Drawing.Size(121, 20);
            this.txtDM_DTTH__MA_DTTH.strToolTip = null;
            this.txtDM_DTTH__MA_DTTH.TabIndex = 18;
            this.txtDM_DTTH__MA_DTTH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblCTKT__SO_TIEN_1
            // 
            this.lblCTKT__SO_TIEN_1.app1 = null;
            this.lblCTKT__SO_TIEN_1.AutoSize = true;
            this.lblCTKT__SO_TIEN_1.currHeight = 0;
            this.lblCTKT__SO_TIEN_1.currWidth = 0;
            this.lblCTKT__SO_TIEN_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_TIEN_1.Location = new System.Drawing.Point(617, 7);
            this.lblCTKT__SO_TIEN_1.Name = "lblCTKT__SO_TIEN_1";
            this.lblCTKT__SO_TIEN_1.NewFont = null;
            this.lblCTKT__SO_TIEN_1.NewSize = 0F;
            this.lblCTKT__SO_TIEN_1.Size = new System.Drawing.Size(54, 13);
            this.lblCTKT__SO_TIEN_1.TabIndex = 4;
            this.lblCTKT__SO_TIEN_1.Text = "Từ số tiền";
            // 
            // btnSearch_DM_NVU
            // 
            this.btnSearch_DM_NVU.app1 = null;
            this.btnSearch_DM_NVU.currHeight = 0;
            this.btnSearch_DM_NVU.currWidth = 0;
            this.btnSearch_DM_NVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_NVU.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_NVU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_NVU.Location = new System.Drawing.Point(206, 121);
            this.btnSearch_DM_NVU.Name = "btnSearch_DM_NVU";
            this.btnSearch_DM_NVU.NewFont = null;
            this.btnSearch_DM_NVU.NewSize = 0F;
            this.btnSearch_DM_NVU.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_NVU.TabIndex = 27;
            this.btnSearch_DM_NVU.TabStop = false;
            this.btnSearch_DM_NVU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_NVU.UseVisualStyleBackColor = true;
            this.btnSearch_DM_NVU.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblDM_CHUONG__MA_CHUONG
            // 
            this.lblDM_CHUONG__MA_CHUONG.app1 = null;
            this.lblDM_CHUONG__MA_CHUONG.AutoSize = true;
            this.lblDM_CHUONG__MA_CHUONG.currHeight = 0;
            this.lblDM_CHUONG__MA_CHUONG.currWidth = 0;
            this.lblDM_CHUONG__MA_CHUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_CHUONG__MA_CHUONG.Location = new System.Drawing.Point(236, 61);
            this.lblDM_CHUONG__MA_CHUONG.Name = "lblDM_CHUONG__MA_CHUONG";
            this.lblDM_CHUONG__MA_CHUONG.NewFont = null;
            this.lblDM_CHUONG__MA_CHUONG.NewSize = 0F;
            this.lblDM_CHUONG__MA_CHUONG.Size = new System.Drawing.Size(61, 13);
            this.lblDM_CHUONG__MA_CHUONG.TabIndex = 4;
            this.lblDM_CHUONG__MA_CHUONG.Text = "Mã chương";
            // 
            // btnSearch_DM_DTTH
            // 
            this.btnSearch_DM_DTTH.app1 = null;
            this.btnSearch_DM_DTTH.currHeight = 0;
            this.btnSearch_DM_DTTH.currWidth = 0;
            this.btnSearch_DM_DTTH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_DTTH.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_DTTH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_DTTH.Location = new System.Drawing.Point(765, 56);
            this.btnSearch_DM_DTTH.Name = "btnSearch_DM_DTTH";
            this.btnSearch_DM_DTTH.NewFont = null;
            this.btnSearch_DM_DTTH.NewSize = 0F;
            this.btnSearch_DM_DTTH.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_DTTH.TabIndex = 35;
            this.btnSearch_DM_DTTH.TabStop = false;
            this.btnSearch_DM_DTTH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_DTTH.UseVisualStyleBackColor = true;
            this.btnSearch_DM_DTTH.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblCTKT__SO_CTGS_1
            // 
            this.lblCTKT__SO_CTGS_1.app1 = null;
            this.lblCTKT__SO_CTGS_1.AutoSize = true;
            this.lblCTKT__SO_CTGS_1.currHeight = 0;
            this.lblCTKT__SO_CTGS_1.currWidth = 0;
            this.lblCTKT__SO_CTGS_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_CTGS_1.Location = new System.Drawing.Point(485, 7);
            this.lblCTKT__SO_CTGS_1.Name = "lblCTKT__SO_CTGS_1";
            this.lblCTKT__SO_CTGS_1.NewFont = null;
            this.lblCTKT__SO_CTGS_1.NewSize = 0F;
            this.lblCTKT__SO_CTGS_1.Size = new System.Drawing.Size(66, 13);
            this.lblCTKT__SO_CTGS_1.TabIndex = 4;
            this.lblCTKT__SO_CTGS_1.Text = "Từ số CTGS";
            // 
            // btnSearch_DM_CPXD
            // 
            this.btnSearch_DM_CPXD.app1 = null;
            this.btnSearch_DM_CPXD.currHeight = 0;
            this.btnSearch_DM_CPXD.currWidth = 0;
            this.btnSearch_DM_CPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_CPXD.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_CPXD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_CPXD.Location = new System.Drawing.Point(765, 101);
            this.btnSearch_DM_CPXD.Name = "btnSearch_DM_CPXD";
            this.btnSearch_DM_CPXD.NewFont = null;
            this.btnSearch_DM_CPXD.NewSize = 0F;
            this.btnSearch_DM_CPXD.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_CPXD.TabIndex = 33;
            this.btnSearch_DM_CPXD.TabStop = false;
            this.btnSearch_DM_CPXD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_CPXD.UseVisualStyleBackColor = true;
            this.btnSearch_DM_CPXD.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearch_DM_DTPN
            // 
            this.btnSearch_DM_DTPN.app1 = null;
            this.btnSearch_DM_DTPN.currHeight = 0;
            this.btnSearch_DM_DTPN.currWidth = 0;
            this.btnSearch_DM_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_DTPN.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_DTPN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_DTPN.Location = new System.Drawing.Point(765, 78);
            this.btnSearch_DM_DTPN.Name = "btnSearch_DM_DTPN";
            this.btnSearch_DM_DTPN.NewFont = null;
            this.btnSearch_DM_DTPN.NewSize = 0F;
            this.btnSearch_DM_DTPN.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_DTPN.TabIndex = 34;
            this.btnSearch_DM_DTPN.TabStop = false;
            this.btnSearch_DM_DTPN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_DTPN.UseVisualStyleBackColor = true;
            this.btnSearch_DM_DTPN.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearch_DM_CTUKT
            // 
            this.btnSearch_DM_CTUKT.app1 = null;
            this.btnSearch_DM_CTUKT.currHeight = 0;
            this.btnSearch_DM_CTUKT.currWidth = 0;
            this.btnSearch_DM_CTUKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_CTUKT.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_CTUKT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_CTUKT.Location = new System.Drawing.Point(204, 25);
            this.btnSearch_DM_CTUKT.Name = "btnSearch_DM_CTUKT";
            this.btnSearch_DM_CTUKT.NewFont = null;
            this.btnSearch_DM_CTUKT.NewSize = 0F;
            this.btnSearch_DM_CTUKT.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_CTUKT.TabIndex = 24;
            this.btnSearch_DM_CTUKT.TabStop = false;
            this.btnSearch_DM_CTUKT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_CTUKT.UseVisualStyleBackColor = true;
            this.btnSearch_DM_CTUKT.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblDM_CPXD__MA_CPXD
            // 
            this.lblDM_CPXD__MA_CPXD.app1 = null;
            this.lblDM_CPXD__MA_CPXD.AutoSize = true;
            this.lblDM_CPXD__MA_CPXD.currHeight = 0;
            this.lblDM_CPXD__MA_CPXD.currWidth = 0;
            this.lblDM_CPXD__MA_CPXD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_CPXD__MA_CPXD.Location = new System.Drawing.Point(512, 104);
            this.lblDM_CPXD__MA_CPXD.Name = "lblDM_CPXD__MA_CPXD";
            this.lblDM_CPXD__MA_CPXD.NewFont = null;
            this.lblDM_CPXD__MA_CPXD.NewSize = 0F;
            this.lblDM_CPXD__MA_CPXD.Size = new System.Drawing.Size(92, 13);
            this.lblDM_CPXD__MA_CPXD.TabIndex = 4;
            this.lblDM_CPXD__MA_CPXD.Text = "Mã Khoản chi phí";
            // 
            // lblSLGOC__TK_CO
            // 
            this.lblSLGOC__TK_CO.app1 = null;
            this.lblSLGOC__TK_CO.AutoSize = true;
            this.lblSLGOC__TK_CO.currHeight = 0;
            this.lblSLGOC__TK_CO.currWidth = 0;
            this.lblSLGOC__TK_CO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSLGOC__TK_CO.Location = new System.Drawing.Point(4, 101);
            this.lblSLGOC__TK_CO.Name = "lblSLGOC__TK_CO";
            this.lblSLGOC__TK_CO.NewFont = null;
            this.lblSLGOC__TK_CO.NewSize = 0F;
            this.lblSLGOC__TK_CO.Size = new System.Drawing.Size(60, 13);
            this.lblSLGOC__TK_CO.TabIndex = 4;
            this.lblSLGOC__TK_CO.Text = "TK đối ứng";
            // 
            // btnSearch_DM_CHUONG
            // 
            this.btnSearch_DM_CHUONG.app1 = null;
            this.btnSearch_DM_CHUONG.currHeight = 0;
            this.btnSearch_DM_CHUONG.currWidth = 0;
            this.btnSearch_DM_CHUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_CHUONG.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_CHUONG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_CHUONG.Location = new System.Drawing.Point(487, 56);
            this.btnSearch_DM_CHUONG.Name = "btnSearch_DM_CHUONG";
            this.btnSearch_DM_CHUONG.NewFont = null;
            this.btnSearch_DM_CHUONG.NewSize = 0F;
            this.btnSearch_DM_CHUONG.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_CHUONG.TabIndex = 31;
            this.btnSearch_DM_CHUONG.TabStop = false;
            this.btnSearch_DM_CHUONG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_CHUONG.UseVisualStyleBackColor = true;
            this.btnSearch_DM_CHUONG.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblCTKT__SO_CTU_1
            // 
            this.lblCTKT__SO_CTU_1.app1 = null;
            this.lblCTKT__SO_CTU_1.AutoSize = true;
            this.lblCTKT__SO_CTU_1.currHeight = 0;
            this.lblCTKT__SO_CTU_1.currWidth = 0;
            this.lblCTKT__SO_CTU_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_CTU_1.Location = new System.Drawing.Point(364, 7);
            this.lblCTKT__SO_CTU_1.Name = "lblCTKT__SO_CTU_1";
            this.lblCTKT__SO_CTU_1.NewFont = null;
            this.lblCTKT__SO_CTU_1.NewSize = 0F;
            this.lblCTKT__SO_CTU_1.Size = new System.Drawing.Size(57, 13);
            this.lblCTKT__SO_CTU_1.TabIndex = 4;
            this.lblCTKT__SO_CTU_1.Text = "Từ số CTừ";
            // 
            // txtCTKT__NGAY_CTU_2
            // 
            this.txtCTKT__NGAY_CTU_2.AllowNoValidate = true;
            this.txtCTKT__NGAY_CTU_2.AllowNull = true;
            this.txtCTKT__NGAY_CTU_2.Date_DatabaseType = new System.DateTime(2012, 5, 25, 0, 0, 0, 0);
            this.txtCTKT__NGAY_CTU_2.displayDateDefault = true;
            this.txtCTKT__NGAY_CTU_2.isValidate = true;
            this.txtCTKT__NGAY_CTU_2.keyPressActive = true;
            this.txtCTKT__NGAY_CTU_2.Language = "vi";
            this.txtCTKT__NGAY_CTU_2.Location = new System.Drawing.Point(295, 26);
            this.txtCTKT__NGAY_CTU_2.Mask = "00/00/0000";
            this.txtCTKT__NGAY_CTU_2.Name = "txtCTKT__NGAY_CTU_2";
            this.txtCTKT__NGAY_CTU_2.setCheckYearNow = false;
            this.txtCTKT__NGAY_CTU_2.setCheckYearNowEqual = false;
            this.txtCTKT__NGAY_CTU_2.Size = new System.Drawing.Size(67, 20);
            this.txtCTKT__NGAY_CTU_2.TabIndex = 3;
            this.txtCTKT__NGAY_CTU_2.Text = "25052012";
            this.txtCTKT__NGAY_CTU_2.Text_DateDatabaseType = "2012/05/25";
            this.txtCTKT__NGAY_CTU_2.ValidatingType = typeof(System.DateTime);
            this.txtCTKT__NGAY_CTU_2.Year = 2012;
            // 
            // btnSearch_DM_KMCP
            // 
            this.btnSearch_DM_KMCP.app1 = null;
            this.btnSearch_DM_KMCP.currHeight = 0;
            this.btnSearch_DM_KMCP.currWidth = 0;
            this.btnSearch_DM_KMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_KMCP.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_KMCP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_KMCP.Location = new System.Drawing.Point(487, 101);
            this.btnSearch_DM_KMCP.Name = "btnSearch_DM_KMCP";
            this.btnSearch_DM_KMCP.NewFont = null;
            this.btnSearch_DM_KMCP.NewSize = 0F;
            this.btnSearch_DM_KMCP.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_KMCP.TabIndex = 29;
            this.btnSearch_DM_KMCP.TabStop = false;
            this.btnSearch_DM_KMCP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_KMCP.UseVisualStyleBackColor = true;
            this.btnSearch_DM_KMCP.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSLGOC__TK_NO
            // 
            this.txtSLGOC__TK_NO.app1 = null;
            this.txtSLGOC__TK_NO.booAlowSendTabByKeyArrow = true;
            this.txtSLGOC__TK_NO.currHeight = 0;
            this.txtSLGOC__TK_NO.currWidth = 0;
            this.txtSLGOC__TK_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLGOC__TK_NO.FormName = "";
            this.txtSLGOC__TK_NO.isUpper = true;
            this.txtSLGOC__TK_NO.keyName = "F3";
            this.txtSLGOC__TK_NO.keyNameOpenForm = "F10";
            this.txtSLGOC__TK_NO.keyPressActive = true;
            this.txtSLGOC__TK_NO.Location = new System.Drawing.Point(83, 55);
            this.txtSLGOC__TK_NO.Name = "txtSLGOC__TK_NO";
            this.txtSLGOC__TK_NO.NewFont = null;
            this.txtSLGOC__TK_NO.NewSize = 0F;
            this.txtSLGOC__TK_NO.onlyInputNumber = false;
            this.txtSLGOC__TK_NO.RegExNot = "";
            this.txtSLGOC__TK_NO.Size = new System.Drawing.Size(121, 20);
            this.txtSLGOC__TK_NO.strToolTip = null;
            this.txtSLGOC__TK_NO.TabIndex = 10;
            this.txtSLGOC__TK_NO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblCTKT__SO_CTGS_2
            // 
            this.lblCTKT__SO_CTGS_2.app1 = null;
            this.lblCTKT__SO_CTGS_2.AutoSize = true;
            this.lblCTKT__SO_CTGS_2.currHeight = 0;
            this.lblCTKT__SO_CTGS_2.currWidth = 0;
            this.lblCTKT__SO_CTGS_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_CTGS_2.Location = new System.Drawing.Point(485, 29);
            this.lblCTKT__SO_CTGS_2.Name = "lblCTKT__SO_CTGS_2";
            this.lblCTKT__SO_CTGS_2.NewFont = null;
            this.lblCTKT__SO_CTGS_2.NewSize = 0F;
            this.lblCTKT__SO_CTGS_2.Size = new System.Drawing.Size(73, 13);
            this.lblCTKT__SO_CTGS_2.TabIndex = 4;
            this.lblCTKT__SO_CTGS_2.Text = "Đến số CTGS";
            // 
            // txtCTKT__NGAY_CTU_1
            // 
            this.txtCTKT__NGAY_CTU_1.AllowNoValidate = true;
            this.txtCTKT__NGAY_CTU_1.AllowNull = true;
            this.txtCTKT__NGAY_CTU_1.Date_DatabaseType = new System.DateTime(2012, 5, 25, 0, 0, 0, 0);
            this.txtCTKT__NGAY_CTU_1.displayDateDefault = true;
            this.txtCTKT__NGAY_CTU_1.isValidate = true;
            this.txtCTKT__NGAY_CTU_1.keyPressActive = true;
            this.txtCTKT__NGAY_CTU_1.Language = "vi";
            this.txtCTKT__NGAY_CTU_1.Location = new System.Drawing.Point(295, 4);
            this.txtCTKT__NGAY_CTU_1.Mask = "00/00/0000";
            this.txtCTKT__NGAY_CTU_1.Name = "txtCTKT__NGAY_CTU_1";
            this.txtCTKT__NGAY_CTU_1.setCheckYearNow = false;
            this.txtCTKT__NGAY_CTU_1.setCheckYearNowEqual = false;
            this.txtCTKT__NGAY_CTU_1.Size = new System.Drawing.Size(67, 20);
            this.txtCTKT__NGAY_CTU_1.TabIndex = 2;
            this.txtCTKT__NGAY_CTU_1.Text = "25052012";
            this.txtCTKT__NGAY_CTU_1.Text_DateDatabaseType = "2012/05/25";
            this.txtCTKT__NGAY_CTU_1.ValidatingType = typeof(System.DateTime);
            this.txtCTKT__NGAY_CTU_1.Year = 2012;
            // 
            // lblCTKT__SO_TIEN_2
            // 
            this.lblCTKT__SO_TIEN_2.app1 = null;
            this.lblCTKT__SO_TIEN_2.AutoSize = true;
            this.lblCTKT__SO_TIEN_2.currHeight = 0;
            this.lblCTKT__SO_TIEN_2.currWidth = 0;
            this.lblCTKT__SO_TIEN_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_TIEN_2.Location = new System.Drawing.Point(617, 29);
            this.lblCTKT__SO_TIEN_2.Name = "lblCTKT__SO_TIEN_2";
            this.lblCTKT__SO_TIEN_2.NewFont = null;
            this.lblCTKT__SO_TIEN_2.NewSize = 0F;
            this.lblCTKT__SO_TIEN_2.Size = new System.Drawing.Size(61, 13);
            this.lblCTKT__SO_TIEN_2.TabIndex = 4;
            this.lblCTKT__SO_TIEN_2.Text = "Đến số tiền";
            // 
            // txtSLGOC__MA_NVU
            // 
            this.txtSLGOC__MA_NVU.app1 = null;
            this.txtSLGOC__MA_NVU.booAlowSendTabByKeyArrow = true;
            this.txtSLGOC__MA_NVU.currHeight = 0;
            this.txtSLGOC__MA_NVU.currWidth = 0;
            this.txtSLGOC__MA_NVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLGOC__MA_NVU.FormName = "";
            this.txtSLGOC__MA_NVU.isUpper = true;
            this.txtSLGOC__MA_NVU.keyName = "F3";
            this.txtSLGOC__MA_NVU.keyNameOpenForm = "F10";
            this.txtSLGOC__MA_NVU.keyPressActive = true;
            this.txtSLGOC__MA_NVU.Location = new System.Drawing.Point(84, 121);
            this.txtSLGOC__MA_NVU.Name = "txtSLGOC__MA_NVU";
            this.txtSLGOC__MA_NVU.NewFont = null;
            this.txtSLGOC__MA_NVU.NewSize = 0F;
            this.txtSLGOC__MA_NVU.onlyInputNumber = false;
            this.txtSLGOC__MA_NVU.RegExNot = "";
            this.txtSLGOC__MA_NVU.Size = new System.Drawing.Size(121, 20);
            this.txtSLGOC__MA_NVU.strToolTip = null;
            this.txtSLGOC__MA_NVU.TabIndex = 13;
            this.txtSLGOC__MA_NVU.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // btnSearch_DM_LOAIKHOAN
            // 
            this.btnSearch_DM_LOAIKHOAN.app1 = null;
            this.btnSearch_DM_LOAIKHOAN.currHeight = 0;
            this.btnSearch_DM_LOAIKHOAN.currWidth = 0;
            this.btnSearch_DM_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_LOAIKHOAN.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_LOAIKHOAN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_LOAIKHOAN.Location = new System.Drawing.Point(487, 79);
            this.btnSearch_DM_LOAIKHOAN.Name = "btnSearch_DM_LOAIKHOAN";
            this.btnSearch_DM_LOAIKHOAN.NewFont = null;
            this.btnSearch_DM_LOAIKHOAN.NewSize = 0F;
            this.btnSearch_DM_LOAIKHOAN.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_LOAIKHOAN.TabIndex = 30;
            this.btnSearch_DM_LOAIKHOAN.TabStop = false;
            this.btnSearch_DM_LOAIKHOAN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_LOAIKHOAN.UseVisualStyleBackColor = true;
            this.btnSearch_DM_LOAIKHOAN.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearch2_DM_TK
            // 
            this.btnSearch2_DM_TK.app1 = null;
            this.btnSearch2_DM_TK.currHeight = 0;
            this.btnSearch2_DM_TK.currWidth = 0;
            this.btnSearch2_DM_TK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch2_DM_TK.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch2_DM_TK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch2_DM_TK.Location = new System.Drawing.Point(206, 99);
            this.btnSearch2_DM_TK.Name = "btnSearch2_DM_TK";
            this.btnSearch2_DM_TK.NewFont = null;
            this.btnSearch2_DM_TK.NewSize = 0F;
            this.btnSearch2_DM_TK.Size = new System.Drawing.Size(22, 22);
            this.btnSearch2_DM_TK.TabIndex = 26;
            this.btnSearch2_DM_TK.TabStop = false;
            this.btnSearch2_DM_TK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch2_DM_TK.UseVisualStyleBackColor = true;
            this.btnSearch2_DM_TK.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtCTKT__SO_CTGS_1
            // 
            this.txtCTKT__SO_CTGS_1.app1 = null;
            this.txtCTKT__SO_CTGS_1.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_CTGS_1.currHeight = 0;
            this.txtCTKT__SO_CTGS_1.currWidth = 0;
            this.txtCTKT__SO_CTGS_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_CTGS_1.FormName = "";
            this.txtCTKT__SO_CTGS_1.isUpper = false;
            this.txtCTKT__SO_CTGS_1.keyName = "F3";
            this.txtCTKT__SO_CTGS_1.keyNameOpenForm = "F10";
            this.txtCTKT__SO_CTGS_1.keyPressActive = true;
            this.txtCTKT__SO_CTGS_1.Location = new System.Drawing.Point(561, 4);
            this.txtCTKT__SO_CTGS_1.Name = "txtCTKT__SO_CTGS_1";
            this.txtCTKT__SO_CTGS_1.NewFont = null;
            this.txtCTKT__SO_CTGS_1.NewSize = 0F;
            this.txtCTKT__SO_CTGS_1.onlyInputNumber = false;
            this.txtCTKT__SO_CTGS_1.RegExNot = "";
            this.txtCTKT__SO_CTGS_1.Size = new System.Drawing.Size(54, 20);
            this.txtCTKT__SO_CTGS_1.strToolTip = null;
            this.txtCTKT__SO_CTGS_1.TabIndex = 6;
            // 
            // lblDM_NVON__MA_NVON
            // 
            this.lblDM_NVON__MA_NVON.app1 = null;
            this.lblDM_NVON__MA_NVON.AutoSize = true;
            this.lblDM_NVON__MA_NVON.currHeight = 0;
            this.lblDM_NVON__MA_NVON.currWidth = 0;
            this.lblDM_NVON__MA_NVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_NVON__MA_NVON.Location = new System.Drawing.Point(236, 127);
            this.lblDM_NVON__MA_NVON.Name = "lblDM_NVON__MA_NVON";
            this.lblDM_NVON__MA_NVON.NewFont = null;
            this.lblDM_NVON__MA_NVON.NewSize = 0F;
            this.lblDM_NVON__MA_NVON.Size = new System.Drawing.Size(97, 13);
            this.lblDM_NVON__MA_NVON.TabIndex = 4;
            this.lblDM_NVON__MA_NVON.Text = "Mã nguồn kinh phí";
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
            this.txtCTKT__SO_CTU_2.Location = new System.Drawing.Point(429, 26);
            this.txtCTKT__SO_CTU_2.Name = "txtCTKT__SO_CTU_2";
            this.txtCTKT__SO_CTU_2.NewFont = null;
            this.txtCTKT__SO_CTU_2.NewSize = 0F;
            this.txtCTKT__SO_CTU_2.onlyInputNumber = false;
            this.txtCTKT__SO_CTU_2.RegExNot = "";
            this.txtCTKT__SO_CTU_2.Size = new System.Drawing.Size(54, 20);
            this.txtCTKT__SO_CTU_2.strToolTip = null;
            this.txtCTKT__SO_CTU_2.TabIndex = 5;
            // 
            // lblDM_HMCT__MA_HMCT
            // 
            this.lblDM_HMCT__MA_HMCT.app1 = null;
            this.lblDM_HMCT__MA_HMCT.AutoSize = true;
            this.lblDM_HMCT__MA_HMCT.currHeight = 0;
            this.lblDM_HMCT__MA_HMCT.currWidth = 0;
            this.lblDM_HMCT__MA_HMCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_HMCT__MA_HMCT.Location = new System.Drawing.Point(512, 127);
            this.lblDM_HMCT__MA_HMCT.Name = "lblDM_HMCT__MA_HMCT";
            this.lblDM_HMCT__MA_HMCT.NewFont = null;
            this.lblDM_HMCT__MA_HMCT.NewSize = 0F;
            this.lblDM_HMCT__MA_HMCT.Size = new System.Drawing.Size(104, 13);
            this.lblDM_HMCT__MA_HMCT.TabIndex = 4;
            this.lblDM_HMCT__MA_HMCT.Text = "Mã công trình XDCB";
            // 
            // lblDM_KMCP__MA_KMCP
            // 
            this.lblDM_KMCP__MA_KMCP.app1 = null;
            this.lblDM_KMCP__MA_KMCP.AutoSize = true;
            this.lblDM_KMCP__MA_KMCP.currHeight = 0;
            this.lblDM_KMCP__MA_KMCP.currWidth = 0;
            this.lblDM_KMCP__MA_KMCP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_KMCP__MA_KMCP.Location = new System.Drawing.Point(236, 105);
            this.lblDM_KMCP__MA_KMCP.Name = "lblDM_KMCP__MA_KMCP";
            this.lblDM_KMCP__MA_KMCP.NewFont = null;
            this.lblDM_KMCP__MA_KMCP.NewSize = 0F;
            this.lblDM_KMCP__MA_KMCP.Size = new System.Drawing.Size(116, 13);
            this.lblDM_KMCP__MA_KMCP.TabIndex = 4;
            this.lblDM_KMCP__MA_KMCP.Text = "Mã Mục lục ngân sách";
            // 
            // btnSearch_USERS
            // 
            this.btnSearch_USERS.app1 = null;
            this.btnSearch_USERS.currHeight = 0;
            this.btnSearch_USERS.currWidth = 0;
            this.btnSearch_USERS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_USERS.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_USERS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_USERS.Location = new System.Drawing.Point(204, 3);
            this.btnSearch_USERS.Name = "btnSearch_USERS";
            this.btnSearch_USERS.NewFont = null;
            this.btnSearch_USERS.NewSize = 0F;
            this.btnSearch_USERS.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_USERS.TabIndex = 23;
            this.btnSearch_USERS.TabStop = false;
            this.btnSearch_USERS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_USERS.UseVisualStyleBackColor = true;
            this.btnSearch_USERS.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSLGOC__MA_CTU
            // 
            this.txtSLGOC__MA_CTU.app1 = null;
            this.txtSLGOC__MA_CTU.booAlowSendTabByKeyArrow = true;
            this.txtSLGOC__MA_CTU.currHeight = 0;
            this.txtSLGOC__MA_CTU.currWidth = 0;
            this.txtSLGOC__MA_CTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLGOC__MA_CTU.FormName = "";
            this.txtSLGOC__MA_CTU.isUpper = true;
            this.txtSLGOC__MA_CTU.keyName = "F3";
            this.txtSLGOC__MA_CTU.keyNameOpenForm = "F10";
            this.txtSLGOC__MA_CTU.keyPressActive = true;
            this.txtSLGOC__MA_CTU.Location = new System.Drawing.Point(83, 26);
            this.txtSLGOC__MA_CTU.Name = "txtSLGOC__MA_CTU";
            this.txtSLGOC__MA_CTU.NewFont = null;
            this.txtSLGOC__MA_CTU.NewSize = 0F;
            this.txtSLGOC__MA_CTU.onlyInputNumber = false;
            this.txtSLGOC__MA_CTU.RegExNot = "";
            this.txtSLGOC__MA_CTU.Size = new System.Drawing.Size(120, 20);
            this.txtSLGOC__MA_CTU.strToolTip = null;
            this.txtSLGOC__MA_CTU.TabIndex = 1;
            this.txtSLGOC__MA_CTU.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
            // 
            // lblCTKT__SO_CTU_2
            // 
            this.lblCTKT__SO_CTU_2.app1 = null;
            this.lblCTKT__SO_CTU_2.AutoSize = true;
            this.lblCTKT__SO_CTU_2.currHeight = 0;
            this.lblCTKT__SO_CTU_2.currWidth = 0;
            this.lblCTKT__SO_CTU_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTKT__SO_CTU_2.Location = new System.Drawing.Point(364, 29);
            this.lblCTKT__SO_CTU_2.Name = "lblCTKT__SO_CTU_2";
            this.lblCTKT__SO_CTU_2.NewFont = null;
            this.lblCTKT__SO_CTU_2.NewSize = 0F;
            this.lblCTKT__SO_CTU_2.Size = new System.Drawing.Size(64, 13);
            this.lblCTKT__SO_CTU_2.TabIndex = 4;
            this.lblCTKT__SO_CTU_2.Text = "Đến số CTừ";
            // 
            // txtCTKT__SO_CTGS_2
            // 
            this.txtCTKT__SO_CTGS_2.app1 = null;
            this.txtCTKT__SO_CTGS_2.booAlowSendTabByKeyArrow = true;
            this.txtCTKT__SO_CTGS_2.currHeight = 0;
            this.txtCTKT__SO_CTGS_2.currWidth = 0;
            this.txtCTKT__SO_CTGS_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCTKT__SO_CTGS_2.FormName = "";
            this.txtCTKT__SO_CTGS_2.isUpper = false;
            this.txtCTKT__SO_CTGS_2.keyName = "F3";
            this.txtCTKT__SO_CTGS_2.keyNameOpenForm = "F10";
            this.txtCTKT__SO_CTGS_2.keyPressActive = true;
            this.txtCTKT__SO_CTGS_2.Location = new System.Drawing.Point(561, 26);
            this.txtCTKT__SO_CTGS_2.Name = "txtCTKT__SO_CTGS_2";
            this.txtCTKT__SO_CTGS_2.NewFont = null;
            this.txtCTKT__SO_CTGS_2.NewSize = 0F;
            this.txtCTKT__SO_CTGS_2.onlyInputNumber = false;
            this.txtCTKT__SO_CTGS_2.RegExNot = "";
            this.txtCTKT__SO_CTGS_2.Size = new System.Drawing.Size(54, 20);
            this.txtCTKT__SO_CTGS_2.strToolTip = null;
            this.txtCTKT__SO_CTGS_2.TabIndex = 7;
            // 
            // btnSearch_DM_NVON
            // 
            this.btnSearch_DM_NVON.app1 = null;
            this.btnSearch_DM_NVON.currHeight = 0;
            this.btnSearch_DM_NVON.currWidth = 0;
            this.btnSearch_DM_NVON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_NVON.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_NVON.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_NVON.Location = new System.Drawing.Point(487, 123);
            this.btnSearch_DM_NVON.Name = "btnSearch_DM_NVON";
            this.btnSearch_DM_NVON.NewFont = null;
            this.btnSearch_DM_NVON.NewSize = 0F;
            this.btnSearch_DM_NVON.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_NVON.TabIndex = 28;
            this.btnSearch_DM_NVON.TabStop = false;
            this.btnSearch_DM_NVON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_NVON.UseVisualStyleBackColor = true;
            this.btnSearch_DM_NVON.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblDM_LOAIKHOAN__MA_LOAIKHOAN
            // 
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.app1 = null;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.AutoSize = true;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.currHeight = 0;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.currWidth = 0;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.Location = new System.Drawing.Point(236, 82);
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.Name = "lblDM_LOAIKHOAN__MA_LOAIKHOAN";
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.NewFont = null;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.NewSize = 0F;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.Size = new System.Drawing.Size(74, 13);
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.TabIndex = 4;
            this.lblDM_LOAIKHOAN__MA_LOAIKHOAN.Text = "Mã loại khoản";
            // 
            // txtUSERS__USER_NAME
            // 
            this.txtUSERS__USER_NAME.app1 = null;
            this.txtUSERS__USER_NAME.booAlowSendTabByKeyArrow = true;
            this.txtUSERS__USER_NAME.currHeight = 0;
            this.txtUSERS__USER_NAME.currWidth = 0;
            this.txtUSERS__USER_NAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUSERS__USER_NAME.FormName = "";
            this.txtUSERS__USER_NAME.isUpper = true;
            this.txtUSERS__USER_NAME.keyName = "F3";
            this.txtUSERS__USER_NAME.keyNameOpenForm = "F10";
            this.txtUSERS__USER_NAME.keyPressActive = true;
            this.txtUSERS__USER_NAME.Location = new System.Drawing.Point(83, 4);
            this.txtUSERS__USER_NAME.Name = "txtUSERS__USER_NAME";
            this.txtUSERS__USER_NAME.NewFont = null;
            this.txtUSERS__USER_NAME.NewSize = 0F;
            this.txtUSERS__USER_NAME.onlyInputNumber = false;
            this.txtUSERS__USER_NAME.RegExNot = "";
            this.txtUSERS__USER_NAME.Size = new System.Drawing.Size(120, 20);
            this.txtUSERS__USER_NAME.strToolTip = null;
            this.txtUSERS__USER_NAME.TabIndex = 0;
            this.txtUSERS__USER_NAME.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMa_KeyDown);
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
            this.txtCTKT__SO_CTU_1.Location = new System.Drawing.Point(429, 4);
            this.txtCTKT__SO_CTU_1.Name = "txtCTKT__SO_CTU_1";
            this.txtCTKT__SO_CTU_1.NewFont = null;
            this.txtCTKT__SO_CTU_1.NewSize = 0F;
            this.txtCTKT__SO_CTU_1.onlyInputNumber = false;
            this.txtCTKT__SO_CTU_1.RegExNot = "";
            this.txtCTKT__SO_CTU_1.Size = new System.Drawing.Size(54, 20);
            this.txtCTKT__SO_CTU_1.strToolTip = null;
            this.txtCTKT__SO_CTU_1.TabIndex = 4;
            // 
            // btnSearch_DM_HMCT
            // 
            this.btnSearch_DM_HMCT.app1 = null;
            this.btnSearch_DM_HMCT.currHeight = 0;
            this.btnSearch_DM_HMCT.currWidth = 0;
            this.btnSearch_DM_HMCT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch_DM_HMCT.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnSearch_DM_HMCT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch_DM_HMCT.Location = new System.Drawing.Point(765, 123);
            this.btnSearch_DM_HMCT.Name = "btnSearch_DM_HMCT";
            this.btnSearch_DM_HMCT.NewFont = null;
            this.btnSearch_DM_HMCT.NewSize = 0F;
            this.btnSearch_DM_HMCT.Size = new System.Drawing.Size(22, 22);
            this.btnSearch_DM_HMCT.TabIndex = 32;
            this.btnSearch_DM_HMCT.TabStop = false;
            this.btnSearch_DM_HMCT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch_DM_HMCT.UseVisualStyleBackColor = true;
            this.btnSearch_DM_HMCT.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ck_locdongctu
            // 
            this.ck_locdongctu.AutoSize = true;
            this.ck_locdongctu.HandledOnCheckChanged = false;
            this.ck_locdongctu.keyPressActive = true;
            this.ck_locdongctu.Location = new System.Drawing.Point(791, 4);
            this.ck_locdongctu.Name = "ck_locdongctu";
            this.ck_locdongctu.Size = new System.Drawing.Size(96, 17);
            this.ck_locdongctu.TabIndex = 40;
            this.ck_locdongctu.Text = "Lọc dòng CTU";
            this.ck_locdongctu.UseVisualStyleBackColor = true;
            // 
            // UcLocCTKT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ck_locdongctu);
            this.Controls.Add(this.pnlDM_PBAN__MA_PBAN);
            this.Controls.Add(this.pnlDM_CTMT__MA_CTMT);
            this.Controls.Add(this.pnlDM_DONVI__DM_DONVI);
            this.Controls.Add(this.lblUSERS__USER_NAME);
            this.Controls.Add(this.txtCTKT__SO_TIEN_2);
            this.Controls.Add(this.txtDM_KMCP__MA_KMCP);
            this.Controls.Add(this.lblSLGOC__MA_NVU);
            this.Controls.Add(this.txtDM_DTPN__MA_DTPN);
            this.Controls.Add(this.lblSLGOC__TK_NO);
            this.Controls.Add(this.txtDM_LOAIKHOAN__MA_LOAIKHOAN);
            this.Controls.Add(this.txtCTKT__SO_TIEN_1);
            this.Controls.Add(this.txtDM_HMCT__MA_HMCT);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtDM_CPXD__MA_CPXD);
            this.Controls.Add(this.lblSLGOC__MA_CTU);
            this.Controls.Add(this.txtDM_NVON__MA_NVON);
            this.Controls.Add(this.lblDM_DTTH__MA_DTTH);
            this.Controls.Add(this.txtDM_CHUONG__MA_CHUONG);
            this.Controls.Add(this.lblCTKT__NGAY_CTU_1);
            this.Controls.Add(this.txtSLGOC__TK_CO);
            this.Controls.Add(this.lblDM_DTPN__MA_DTPN);
            this.Controls.Add(this.btnSearch1_DM_TK);
            this.Controls.Add(this.lblCTKT__NGAY_CTU_2);
            this.Controls.Add(this.txtDM_DTTH__MA_DTTH);
            this.Controls.Add(this.lblCTKT__SO_TIEN_1);
            this.Controls.Add(this.btnSearch_DM_NVU);
            this.Controls.Add(this.lblDM_CHUONG__MA_CHUONG);
            this.Controls.Add(this.btnSearch_DM_DTTH);
            this.Controls.Add(this.lblCTKT__SO_CTGS_1);
            this.Controls.Add(this.btnSearch_DM_CPXD);
            this.Controls.Add(this.btnSearch_DM_DTPN);
            this.Controls.Add(this.btnSearch_DM_CTUKT);
            this.Controls.Add(this.lblDM_CPXD__MA_CPXD);
            this.Controls.Add(this.lblSLGOC__TK_CO);
            this.Controls.Add(this.btnSearch_DM_CHUONG);
            this.Controls.Add(this.lblCTKT__SO_CTU_1);
            this.Controls.Add(this.txtCTKT__NGAY_CTU_2);
            this.Controls.Add(this.btnSearch_DM_KMCP);
            this.Controls.Add(this.txtSLGOC__TK_NO);
            this.Controls.Add(this.lblCTKT__SO_CTGS_2);
            this.Controls.Add(this.txtCTKT__NGAY_CTU_1);
            this.Controls.Add(this.lblCTKT__SO_TIEN_2);
            this.Controls.Add(this.txtSLGOC__MA_NVU);
            this.Controls.Add(this.btnSearch_DM_LOAIKHOAN);
            this.Controls.Add(this.btnSearch2_DM_TK);
            this.Controls.Add(this.txtCTKT__SO_CTGS_1);
            this.Controls.Add(this.lblDM_NVON__MA_NVON);
            this.Controls.Add(this.txtCTKT__SO_CTU_2);
            this.Controls.Add(this.lblDM_HMCT__MA_HMCT);
            this.Controls.Add(this.lblDM_KMCP__MA_KMCP);
            this.Controls.Add(this.btnSearch_USERS);
            this.Controls.Add(this.txtSLGOC__MA_CTU);
            this.Controls.Add(this.lblCTKT__SO_CTU_2);
            this.Controls.Add(this.txtCTKT__SO_CTGS_2);
            this.Controls.Add(this.btnSearch_DM_NVON);
            this.Controls.Add(this.lblDM_LOAIKHOAN__MA_LOAIKHOAN);
            this.Controls.Add(this.txtUSERS__USER_NAME);
            this.Controls.Add(this.txtCTKT__SO_CTU_1);
            this.Controls.Add(this.btnSearch_DM_HMCT);
            this.Name = "UcLocCTKT";
            this.Size = new System.Drawing.Size(901, 177);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDM_DONVI__DM_DONVI.ResumeLayout(false);
            this.pnlDM_DONVI__DM_DONVI.PerformLayout();
            this.pnlDM_CTMT__MA_CTMT.ResumeLayout(false);
            this.pnlDM_CTMT__MA_CTMT.PerformLayout();
            this.pnlDM_PBAN__MA_PBAN.ResumeLayout(false);
            this.pnlDM_PBAN__MA_PBAN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public IFS2008_Controls.IFS2008_Label lblUSERS__USER_NAME;
        public IFS2008_Controls.IFS2008_TextBoxNumber txtCTKT__SO_TIEN_2;
        public IFS2008_Controls.IFS2008_Label lblSLGOC__MA_DONVI;
        public IFS2008_Controls.IFS2008_Label lblSLGOC__MA_NVU;
        public IFS2008_Controls.IFS2008_Label lblSLGOC__TK_NO;
        public IFS2008_Controls.IFS2008_TextBoxNumber txtCTKT__SO_TIEN_1;
        public System.Windows.Forms.Panel panel1;
        public IFS2008_Controls.IFS2008_RadioButton rbTK_NO;
        public IFS2008_Controls.IFS2008_RadioButton rbTK_NOCO;
        public IFS2008_Controls.IFS2008_RadioButton rbTK_CO;
        public IFS2008_Controls.IFS2008_Label lblSLGOC__MA_CTU;
        public IFS2008_Controls.IFS2008_Label lblDM_DTTH__MA_DTTH;
        public IFS2008_Controls.IFS2008_Label lblCTKT__NGAY_CTU_1;
        public IFS2008_Controls.IFS2008_Label lblDM_DTPN__MA_DTPN;
        public IFS2008_Controls.IFS2008_Label lblCTKT__NGAY_CTU_2;
        public IFS2008_Controls.IFS2008_Label lblCTKT__SO_TIEN_1;
        public IFS2008_Controls.IFS2008_Label lblDM_CHUONG__MA_CHUONG;
        public IFS2008_Controls.IFS2008_Label lblCTKT__SO_CTGS_1;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_CPXD;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_CTUKT;
        public IFS2008_Controls.IFS2008_Label lblSLGOC__TK_CO;
        public IFS2008_Controls.IFS2008_Label lblCTKT__SO_CTU_1;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_KMCP;
        public IFS2008_Controls.IFS2008_Label lblCTKT__SO_CTGS_2;
        public IFS2008_Controls.IFS2008_Label lblCTKT__SO_TIEN_2;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_LOAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txtCTKT__SO_CTGS_1;
        public IFS2008_Controls.IFS2008_Label lblDM_NVON__MA_NVON;
        public IFS2008_Controls.IFS2008_Label lblDM_HMCT__MA_HMCT;
        public IFS2008_Controls.IFS2008_Button btnSearch_USERS;
        public IFS2008_Controls.IFS2008_Label lblCTKT__SO_CTU_2;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_NVON;
        public IFS2008_Controls.IFS2008_TextBox txtUSERS__USER_NAME;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_HMCT;
        public IFS2008_Controls.IFS2008_TextBox txtCTKT__SO_CTU_1;
        public IFS2008_Controls.IFS2008_Label lblDM_LOAIKHOAN__MA_LOAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txtCTKT__SO_CTGS_2;
        public IFS2008_Controls.IFS2008_TextBox txtSLGOC__MA_CTU;
        public IFS2008_Controls.IFS2008_Label lblDM_KMCP__MA_KMCP;
        public IFS2008_Controls.IFS2008_TextBox txtCTKT__SO_CTU_2;
        public IFS2008_Controls.IFS2008_TextBox txtSLGOC__MA_DONVI;
        public IFS2008_Controls.IFS2008_Button btnSearch2_DM_TK;
        public IFS2008_Controls.IFS2008_TextBox txtSLGOC__MA_NVU;
        public IFS2008_Controls.IFS2008_DateTextBox txtCTKT__NGAY_CTU_1;
        public IFS2008_Controls.IFS2008_TextBox txtSLGOC__TK_NO;
        public IFS2008_Controls.IFS2008_DateTextBox txtCTKT__NGAY_CTU_2;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_CHUONG;
        public IFS2008_Controls.IFS2008_Label lblDM_CPXD__MA_CPXD;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_DTPN;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_DONVI;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_DTTH;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_NVU;
        public IFS2008_Controls.IFS2008_TextBox txtDM_DTTH__MA_DTTH;
        public IFS2008_Controls.IFS2008_Button btnSearch1_DM_TK;
        public IFS2008_Controls.IFS2008_TextBox txtSLGOC__TK_CO;
        public IFS2008_Controls.IFS2008_TextBox txtDM_CHUONG__MA_CHUONG;
        public IFS2008_Controls.IFS2008_TextBox txtDM_NVON__MA_NVON;
        public IFS2008_Controls.IFS2008_TextBox txtDM_CPXD__MA_CPXD;
        public IFS2008_Controls.IFS2008_TextBox txtDM_HMCT__MA_HMCT;
        public IFS2008_Controls.IFS2008_TextBox txtDM_LOAIKHOAN__MA_LOAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txtDM_DTPN__MA_DTPN;
        public IFS2008_Controls.IFS2008_TextBox txtDM_KMCP__MA_KMCP;
        public IFS2008_Controls.IFS2008_Panel pnlDM_DONVI__DM_DONVI;
        public IFS2008_Controls.IFS2008_Panel pnlDM_CTMT__MA_CTMT;
        public IFS2008_Controls.IFS2008_Panel pnlDM_PBAN__MA_PBAN;
        public IFS2008_Controls.IFS2008_TextBox txtDM_CTMT__MA_CTMT;
        public IFS2008_Controls.IFS2008_Label lblDM_HMCT__MA_CTMT;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_CTMT;
        public IFS2008_Controls.IFS2008_TextBox txtDM_NVON__MA_PHONGBAN;
        public IFS2008_Controls.IFS2008_Label lblDM_NVON__MA_PHONGBAN;
        public IFS2008_Controls.IFS2008_Button btnSearch_DM_PHONGBAN;
        private IFS2008_Controls.IFS2008_CheckBox ck_locdongctu;
    }
}
