namespace DynamicReport
{
    partial class frmExportXML
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportXML));
            this.panelMain = new System.Windows.Forms.Panel();
            this.pnlPath = new IFS2008_Controls.IFS2008_Panel();
            this.txtPath = new IFS2008_Controls.IFS2008_TextBox();
            this.lblBackupTo = new IFS2008_Controls.IFS2008_Label();
            this.btnOpenBackupDialog = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnExportXML = new IFS2008_Controls.IFS2008_Button();
            this.btnCancel = new IFS2008_Controls.IFS2008_Button();
            this.txtNam = new IFS2008_Controls.IFS2008_TextBox();
            this.cbbDM_BACAO__CHOICE_THANGQUY = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BACAO__CHOICE_PRIMARY = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BACAO__CHOICE1 = new IFS2008_Controls.IFS2008_ComboBox();
            this.panelDayToDay = new IFS2008_Controls.IFS2008_Panel();
            this.dtDM_BACAO__NGAY_CUOI = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.lblDM_BACAO__NGAY_DAU = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_BACAO__NGAY_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.dtDM_BACAO__NGAY_DAU = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnPath_Save = new IFS2008_Controls.IFS2008_Button();
            this.txt_PathExportXML = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.panelMain.SuspendLayout();
            this.pnlPath.SuspendLayout();
            this.panelDayToDay.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.pnlPath);
            this.panelMain.Controls.Add(this.btnExportXML);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.txtNam);
            this.panelMain.Controls.Add(this.cbbDM_BACAO__CHOICE_THANGQUY);
            this.panelMain.Controls.Add(this.cbbDM_BACAO__CHOICE_PRIMARY);
            this.panelMain.Controls.Add(this.cbbDM_BACAO__CHOICE1);
            this.panelMain.Controls.Add(this.panelDayToDay);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.btnPath_Save);
            this.panelMain.Controls.Add(this.txt_PathExportXML);
            this.panelMain.Controls.Add(this.ifS2008_Label1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(656, 92);
            this.panelMain.TabIndex = 1;
            // 
            // pnlPath
            // 
            this.pnlPath.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlPath.Controls.Add(this.txtPath);
            this.pnlPath.Controls.Add(this.lblBackupTo);
            this.pnlPath.Controls.Add(this.btnOpenBackupDialog);
            this.pnlPath.Location = new System.Drawing.Point(6, 20);
            this.pnlPath.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPath.Name = "pnlPath";
            this.pnlPath.Size = new System.Drawing.Size(641, 25);
            this.pnlPath.TabIndex = 30;
            // 
            // txtPath
            // 
            this.txtPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPath.app1 = null;
            this.txtPath.booAlowSendTabByKeyArrow = true;
            this.txtPath.currHeight = 0;
            this.txtPath.currWidth = 0;
            this.txtPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath.FormName = "";
            this.txtPath.isUpper = false;
            this.txtPath.keyName = "F3";
            this.txtPath.keyNameOpenForm = "F10";
            this.txtPath.keyPressActive = true;
            this.txtPath.Location = new System.Drawing.Point(72, 0);
            this.txtPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtPath.Name = "txtPath";
            this.txtPath.NewFont = null;
            this.txtPath.NewSize = 0F;
            this.txtPath.onlyInputNumber = false;
            this.txtPath.ReadOnly = true;
            this.txtPath.RegExNot = "";
            this.txtPath.Size = new System.Drawing.Size(526, 24);
            this.txtPath.strToolTip = null;
            this.txtPath.TabIndex = 5;
            this.txtPath.TabStop = false;
            // 
            // lblBackupTo
            // 
            this.lblBackupTo.app1 = null;
            this.lblBackupTo.AutoSize = true;
            this.lblBackupTo.currHeight = 0;
            this.lblBackupTo.currWidth = 0;
            this.lblBackupTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackupTo.Location = new System.Drawing.Point(3, 4);
            this.lblBackupTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBackupTo.Name = "lblBackupTo";
            this.lblBackupTo.NewFont = null;
            this.lblBackupTo.NewSize = 0F;
            this.lblBackupTo.Size = new System.Drawing.Size(52, 17);
            this.lblBackupTo.TabIndex = 6;
            this.lblBackupTo.Text = "Nơi lưu";
            // 
            // btnOpenBackupDialog
            // 
            this.btnOpenBackupDialog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOpenBackupDialog.app1 = null;
            this.btnOpenBackupDialog.currHeight = 0;
            this.btnOpenBackupDialog.currWidth = 0;
            this.btnOpenBackupDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenBackupDialog.Location = new System.Drawing.Point(601, -1);
            this.btnOpenBackupDialog.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenBackupDialog.Name = "btnOpenBackupDialog";
            this.btnOpenBackupDialog.NewFont = null;
            this.btnOpenBackupDialog.NewSize = 0F;
            this.btnOpenBackupDialog.Size = new System.Drawing.Size(41, 27);
            this.btnOpenBackupDialog.TabIndex = 1;
            this.btnOpenBackupDialog.Text = "...";
            this.btnOpenBackupDialog.UseVisualStyleBackColor = true;
            this.btnOpenBackupDialog.Click += new System.EventHandler(this.btnOpenBackupDialog_Click);
            // 
            // btnExportXML
            // 
            this.btnExportXML.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExportXML.app1 = null;
            this.btnExportXML.currHeight = 0;
            this.btnExportXML.currWidth = 0;
            this.btnExportXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportXML.Image = ((System.Drawing.Image)(resources.GetObject("btnExportXML.Image")));
            this.btnExportXML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportXML.Location = new System.Drawing.Point(420, 53);
            this.btnExportXML.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportXML.Name = "btnExportXML";
            this.btnExportXML.NewFont = null;
            this.btnExportXML.NewSize = 0F;
            this.btnExportXML.Size = new System.Drawing.Size(133, 28);
            this.btnExportXML.TabIndex = 2;
            this.btnExportXML.Text = "&Kết xuất báo cáo";
            this.btnExportXML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportXML.UseVisualStyleBackColor = true;
            this.btnExportXML.Click += new System.EventHandler(this.btnExportXML_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.app1 = null;
            this.btnCancel.currHeight = 0;
            this.btnCancel.currWidth = 0;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(560, 53);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NewFont = null;
            this.btnCancel.NewSize = 0F;
            this.btnCancel.Size = new System.Drawing.Size(87, 28);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "&Thoát                         ";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // txtNam
            // 
            this.txtNam.app1 = null;
            this.txtNam.booAlowSendTabByKeyArrow = true;
            this.txtNam.currHeight = 0;
            this.txtNam.currWidth = 0;
            this.txtNam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.FormName = "";
            this.txtNam.isUpper = false;
            this.txtNam.keyName = "F3";
            this.txtNam.keyNameOpenForm = "F9";
            this.txtNam.keyPressActive = true;
            this.txtNam.Location = new System.Drawing.Point(293, 249);
            this.txtNam.Margin = new System.Windows.Forms.Padding(4);
            this.txtNam.Name = "txtNam";
            this.txtNam.NewFont = null;
            this.txtNam.NewSize = 0F;
            this.txtNam.onlyInputNumber = false;
            this.txtNam.RegExNot = "";
            this.txtNam.Size = new System.Drawing.Size(132, 24);
            this.txtNam.strToolTip = null;
            this.txtNam.TabIndex = 29;
            this.txtNam.Visible = false;
            // 
            // cbbDM_BACAO__CHOICE_THANGQUY
            // 
            this.cbbDM_BACAO__CHOICE_THANGQUY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE_THANGQUY.FormattingEnabled = true;
            this.cbbDM_BACAO__CHOICE_THANGQUY.keyPressActive = true;
            this.cbbDM_BACAO__CHOICE_THANGQUY.Location = new System.Drawing.Point(293, 249);
            this.cbbDM_BACAO__CHOICE_THANGQUY.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BACAO__CHOICE_THANGQUY.Name = "cbbDM_BACAO__CHOICE_THANGQUY";
            this.cbbDM_BACAO__CHOICE_THANGQUY.Size = new System.Drawing.Size(160, 24);
            this.cbbDM_BACAO__CHOICE_THANGQUY.Sorted = true;
            this.cbbDM_BACAO__CHOICE_THANGQUY.TabIndex = 28;
            // 
            // cbbDM_BACAO__CHOICE_PRIMARY
            // 
            this.cbbDM_BACAO__CHOICE_PRIMARY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE_PRIMARY.FormattingEnabled = true;
            this.cbbDM_BACAO__CHOICE_PRIMARY.keyPressActive = true;
            this.cbbDM_BACAO__CHOICE_PRIMARY.Location = new System.Drawing.Point(109, 249);
            this.cbbDM_BACAO__CHOICE_PRIMARY.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BACAO__CHOICE_PRIMARY.Name = "cbbDM_BACAO__CHOICE_PRIMARY";
            this.cbbDM_BACAO__CHOICE_PRIMARY.Size = new System.Drawing.Size(160, 24);
            this.cbbDM_BACAO__CHOICE_PRIMARY.Sorted = true;
            this.cbbDM_BACAO__CHOICE_PRIMARY.TabIndex = 26;
            // 
            // cbbDM_BACAO__CHOICE1
            // 
            this.cbbDM_BACAO__CHOICE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE1.FormattingEnabled = true;
            this.cbbDM_BACAO__CHOICE1.keyPressActive = true;
            this.cbbDM_BACAO__CHOICE1.Location = new System.Drawing.Point(345, 215);
            this.cbbDM_BACAO__CHOICE1.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BACAO__CHOICE1.Name = "cbbDM_BACAO__CHOICE1";
            this.cbbDM_BACAO__CHOICE1.Size = new System.Drawing.Size(80, 24);
            this.cbbDM_BACAO__CHOICE1.Sorted = true;
            this.cbbDM_BACAO__CHOICE1.TabIndex = 27;
            this.cbbDM_BACAO__CHOICE1.TabStop = false;
            this.cbbDM_BACAO__CHOICE1.Visible = false;
            // 
            // panelDayToDay
            // 
            this.panelDayToDay.Controls.Add(this.dtDM_BACAO__NGAY_CUOI);
            this.panelDayToDay.Controls.Add(this.lblDM_BACAO__NGAY_DAU);
            this.panelDayToDay.Controls.Add(this.lblDM_BACAO__NGAY_CUOI);
            this.panelDayToDay.Controls.Add(this.dtDM_BACAO__NGAY_DAU);
            this.panelDayToDay.Location = new System.Drawing.Point(293, 245);
            this.panelDayToDay.Margin = new System.Windows.Forms.Padding(4);
            this.panelDayToDay.Name = "panelDayToDay";
            this.panelDayToDay.Size = new System.Drawing.Size(331, 33);
            this.panelDayToDay.TabIndex = 20;
            // 
            // dtDM_BACAO__NGAY_CUOI
            // 
            this.dtDM_BACAO__NGAY_CUOI.AllowNoValidate = true;
            this.dtDM_BACAO__NGAY_CUOI.AllowNull = true;
            this.dtDM_BACAO__NGAY_CUOI.Date_DatabaseType = new System.DateTime(2019, 5, 15, 0, 0, 0, 0);
            this.dtDM_BACAO__NGAY_CUOI.displayDateDefault = true;
            this.dtDM_BACAO__NGAY_CUOI.isValidate = true;
            this.dtDM_BACAO__NGAY_CUOI.keyPressActive = true;
            this.dtDM_BACAO__NGAY_CUOI.Language = "vi";
            this.dtDM_BACAO__NGAY_CUOI.Location = new System.Drawing.Point(215, 4);
            this.dtDM_BACAO__NGAY_CUOI.Margin = new System.Windows.Forms.Padding(4);
            this.dtDM_BACAO__NGAY_CUOI.Mask = "00/00/0000";
            this.dtDM_BACAO__NGAY_CUOI.Name = "dtDM_BACAO__NGAY_CUOI";
            this.dtDM_BACAO__NGAY_CUOI.setCheckYearNow = false;
            this.dtDM_BACAO__NGAY_CUOI.setCheckYearNowEqual = false;
            this.dtDM_BACAO__NGAY_CUOI.Size = new System.Drawing.Size(93, 22);
            this.dtDM_BACAO__NGAY_CUOI.TabIndex = 3;
            this.dtDM_BACAO__NGAY_CUOI.Text = "15052019";
            this.dtDM_BACAO__NGAY_CUOI.Text_DateDatabaseType = "2019/05/15";
            this.dtDM_BACAO__NGAY_CUOI.ValidatingType = typeof(System.DateTime);
            this.dtDM_BACAO__NGAY_CUOI.Year = 2019;
            // 
            // lblDM_BACAO__NGAY_DAU
            // 
            this.lblDM_BACAO__NGAY_DAU.app1 = null;
            this.lblDM_BACAO__NGAY_DAU.AutoSize = true;
            this.lblDM_BACAO__NGAY_DAU.currHeight = 0;
            this.lblDM_BACAO__NGAY_DAU.currWidth = 0;
            this.lblDM_BACAO__NGAY_DAU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BACAO__NGAY_DAU.Location = new System.Drawing.Point(4, 6);
            this.lblDM_BACAO__NGAY_DAU.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDM_BACAO__NGAY_DAU.Name = "lblDM_BACAO__NGAY_DAU";
            this.lblDM_BACAO__NGAY_DAU.NewFont = null;
            this.lblDM_BACAO__NGAY_DAU.NewSize = 0F;
            this.lblDM_BACAO__NGAY_DAU.Size = new System.Drawing.Size(25, 17);
            this.lblDM_BACAO__NGAY_DAU.TabIndex = 0;
            this.lblDM_BACAO__NGAY_DAU.Text = "Từ";
            // 
            // lblDM_BACAO__NGAY_CUOI
            // 
            this.lblDM_BACAO__NGAY_CUOI.app1 = null;
            this.lblDM_BACAO__NGAY_CUOI.AutoSize = true;
            this.lblDM_BACAO__NGAY_CUOI.currHeight = 0;
            this.lblDM_BACAO__NGAY_CUOI.currWidth = 0;
            this.lblDM_BACAO__NGAY_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BACAO__NGAY_CUOI.Location = new System.Drawing.Point(171, 9);
            this.lblDM_BACAO__NGAY_CUOI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDM_BACAO__NGAY_CUOI.Name = "lblDM_BACAO__NGAY_CUOI";
            this.lblDM_BACAO__NGAY_CUOI.NewFont = null;
            this.lblDM_BACAO__NGAY_CUOI.NewSize = 0F;
            this.lblDM_BACAO__NGAY_CUOI.Size = new System.Drawing.Size(34, 17);
            this.lblDM_BACAO__NGAY_CUOI.TabIndex = 0;
            this.lblDM_BACAO__NGAY_CUOI.Text = "Đến";
            // 
            // dtDM_BACAO__NGAY_DAU
            // 
            this.dtDM_BACAO__NGAY_DAU.AllowNoValidate = true;
            this.dtDM_BACAO__NGAY_DAU.AllowNull = true;
            this.dtDM_BACAO__NGAY_DAU.Date_DatabaseType = new System.DateTime(2019, 5, 15, 0, 0, 0, 0);
            this.dtDM_BACAO__NGAY_DAU.displayDateDefault = true;
            this.dtDM_BACAO__NGAY_DAU.isValidate = true;
            this.dtDM_BACAO__NGAY_DAU.keyPressActive = true;
            this.dtDM_BACAO__NGAY_DAU.Language = "vi";
            this.dtDM_BACAO__NGAY_DAU.Location = new System.Drawing.Point(39, 4);
            this.dtDM_BACAO__NGAY_DAU.Margin = new System.Windows.Forms.Padding(4);
            this.dtDM_BACAO__NGAY_DAU.Mask = "00/00/0000";
            this.dtDM_BACAO__NGAY_DAU.Name = "dtDM_BACAO__NGAY_DAU";
            this.dtDM_BACAO__NGAY_DAU.setCheckYearNow = false;
            this.dtDM_BACAO__NGAY_DAU.setCheckYearNowEqual = false;
            this.dtDM_BACAO__NGAY_DAU.Size = new System.Drawing.Size(99, 22);
            this.dtDM_BACAO__NGAY_DAU.TabIndex = 2;
            this.dtDM_BACAO__NGAY_DAU.Text = "15052019";
            this.dtDM_BACAO__NGAY_DAU.Text_DateDatabaseType = "2019/05/15";
            this.dtDM_BACAO__NGAY_DAU.ValidatingType = typeof(System.DateTime);
            this.dtDM_BACAO__NGAY_DAU.Year = 2019;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 251);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "Kỳ báo cáo";
            // 
            // btnPath_Save
            // 
            this.btnPath_Save.app1 = null;
            this.btnPath_Save.currHeight = 0;
            this.btnPath_Save.currWidth = 0;
            this.btnPath_Save.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPath_Save.Image = ((System.Drawing.Image)(resources.GetObject("btnPath_Save.Image")));
            this.btnPath_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPath_Save.Location = new System.Drawing.Point(517, 310);
            this.btnPath_Save.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPath_Save.Name = "btnPath_Save";
            this.btnPath_Save.NewFont = null;
            this.btnPath_Save.NewSize = 0F;
            this.btnPath_Save.Size = new System.Drawing.Size(29, 30);
            this.btnPath_Save.TabIndex = 12;
            this.btnPath_Save.Text = "...";
            this.btnPath_Save.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPath_Save.UseVisualStyleBackColor = true;
            this.btnPath_Save.Visible = false;
            // 
            // txt_PathExportXML
            // 
            this.txt_PathExportXML.app1 = null;
            this.txt_PathExportXML.booAlowSendTabByKeyArrow = true;
            this.txt_PathExportXML.currHeight = 0;
            this.txt_PathExportXML.currWidth = 0;
            this.txt_PathExportXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_PathExportXML.FormName = "";
            this.txt_PathExportXML.isUpper = false;
            this.txt_PathExportXML.keyName = "F3";
            this.txt_PathExportXML.keyNameOpenForm = "F9";
            this.txt_PathExportXML.keyPressActive = true;
            this.txt_PathExportXML.Location = new System.Drawing.Point(108, 313);
            this.txt_PathExportXML.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txt_PathExportXML.Name = "txt_PathExportXML";
            this.txt_PathExportXML.NewFont = null;
            this.txt_PathExportXML.NewSize = 0F;
            this.txt_PathExportXML.onlyInputNumber = false;
            this.txt_PathExportXML.RegExNot = "";
            this.txt_PathExportXML.Size = new System.Drawing.Size(401, 27);
            this.txt_PathExportXML.strToolTip = null;
            this.txt_PathExportXML.TabIndex = 11;
            this.txt_PathExportXML.Visible = false;
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(23, 316);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(74, 17);
            this.ifS2008_Label1.TabIndex = 10;
            this.ifS2008_Label1.Text = "Nơi lưu file";
            this.ifS2008_Label1.Visible = false;
            // 
            // frmExportXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 92);
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmExportXML";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kết xuất báo cáo gửi đơn vị cấp trên";
            this.Load += new System.EventHandler(this.frmExportXML_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.pnlPath.ResumeLayout(false);
            this.pnlPath.PerformLayout();
            this.panelDayToDay.ResumeLayout(false);
            this.panelDayToDay.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelMain;
        private IFS2008_Controls.IFS2008_Panel pnlPath;
        private IFS2008_Controls.IFS2008_TextBox txtPath;
        private IFS2008_Controls.IFS2008_Label lblBackupTo;
        private IFS2008_Controls.IFS2008_ButtonText btnOpenBackupDialog;
        private IFS2008_Controls.IFS2008_Button btnExportXML;
        private IFS2008_Controls.IFS2008_Button btnCancel;
        private IFS2008_Controls.IFS2008_TextBox txtNam;
        private IFS2008_Controls.IFS2008_ComboBox cbbDM_BACAO__CHOICE_THANGQUY;
        private IFS2008_Controls.IFS2008_ComboBox cbbDM_BACAO__CHOICE_PRIMARY;
        private IFS2008_Controls.IFS2008_ComboBox cbbDM_BACAO__CHOICE1;
        private IFS2008_Controls.IFS2008_Panel panelDayToDay;
        private IFS2008_Controls.IFS2008_DateTextBox dtDM_BACAO__NGAY_CUOI;
        private IFS2008_Controls.IFS2008_Label lblDM_BACAO__NGAY_DAU;
        private IFS2008_Controls.IFS2008_Label lblDM_BACAO__NGAY_CUOI;
        private IFS2008_Controls.IFS2008_DateTextBox dtDM_BACAO__NGAY_DAU;
        private System.Windows.Forms.Label label1;
        private IFS2008_Controls.IFS2008_Button btnPath_Save;
        private IFS2008_Controls.IFS2008_TextBox txt_PathExportXML;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
    }
}
