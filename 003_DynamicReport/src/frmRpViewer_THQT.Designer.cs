namespace DynamicReport
{
    partial class frmRpViewer_THQT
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolbar = new IFS2008_Controls.IFS2008_ToolStrip();
            this.tsCbbKieuIn = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepaKieuin = new System.Windows.Forms.ToolStripSeparator();
            this.tsCbbPhanIn = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepaPhanin = new System.Windows.Forms.ToolStripSeparator();
            this.tsCbbNgonngu = new System.Windows.Forms.ToolStripComboBox();
            this.tsSepaNgonngu = new System.Windows.Forms.ToolStripSeparator();
            this.tsLblExport = new System.Windows.Forms.ToolStripLabel();
            this.tbbtnExportToWord = new System.Windows.Forms.ToolStripButton();
            this.tbbtnExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.tbbtnExportToPdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelMayin = new System.Windows.Forms.ToolStripLabel();
            this.tsCbbPrinterList = new System.Windows.Forms.ToolStripComboBox();
            this.tbbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.rpViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCbbKieuIn,
            this.tsSepaKieuin,
            this.tsCbbPhanIn,
            this.tsSepaPhanin,
            this.tsCbbNgonngu,
            this.tsSepaNgonngu,
            this.tsLblExport,
            this.tbbtnExportToWord,
            this.tbbtnExportToExcel,
            this.tbbtnExportToPdf,
            this.toolStripSeparator1,
            this.tsLabelMayin,
            this.tsCbbPrinterList,
            this.tbbtnPrint,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.tbbtnExit,
            this.toolStripSeparator13});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(998, 25);
            this.toolbar.TabIndex = 3;
            this.toolbar.Text = "ifS2008_ToolStrip1";
            // 
            // tsCbbKieuIn
            // 
            this.tsCbbKieuIn.AutoSize = false;
            this.tsCbbKieuIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbKieuIn.Name = "tsCbbKieuIn";
            this.tsCbbKieuIn.Size = new System.Drawing.Size(80, 21);
            // 
            // tsSepaKieuin
            // 
            this.tsSepaKieuin.Name = "tsSepaKieuin";
            this.tsSepaKieuin.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCbbPhanIn
            // 
            this.tsCbbPhanIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbPhanIn.Items.AddRange(new object[] {
            "Phần 1",
            "Phần 2",
            "Phần 3",
            "Phần 4"});
            this.tsCbbPhanIn.Name = "tsCbbPhanIn";
            this.tsCbbPhanIn.Size = new System.Drawing.Size(75, 25);
            // 
            // tsSepaPhanin
            // 
            this.tsSepaPhanin.Name = "tsSepaPhanin";
            this.tsSepaPhanin.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCbbNgonngu
            // 
            this.tsCbbNgonngu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbNgonngu.Items.AddRange(new object[] {
            "Tiếng Việt",
            "Tiếng Anh",
            "VIệt và Anh"});
            this.tsCbbNgonngu.Name = "tsCbbNgonngu";
            this.tsCbbNgonngu.Size = new System.Drawing.Size(100, 25);
            // 
            // tsSepaNgonngu
            // 
            this.tsSepaNgonngu.Name = "tsSepaNgonngu";
            this.tsSepaNgonngu.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLblExport
            // 
            this.tsLblExport.Name = "tsLblExport";
            this.tsLblExport.Size = new System.Drawing.Size(70, 22);
            this.tsLblExport.Text = "Xuất báo cáo";
            // 
            // tbbtnExportToWord
            // 
            this.tbbtnExportToWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExportToWord.Image = global::DynamicReport.Properties.Resources.word1;
            this.tbbtnExportToWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExportToWord.Name = "tbbtnExportToWord";
            this.tbbtnExportToWord.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExportToWord.Text = "Export to Word";
            this.tbbtnExportToWord.ToolTipText = "Xuất ra Word";
            this.tbbtnExportToWord.Click += new System.EventHandler(this.tbbtnExportToWord_Click);
            // 
            // tbbtnExportToExcel
            // 
            this.tbbtnExportToExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExportToExcel.Image = global::DynamicReport.Properties.Resources.excel;
            this.tbbtnExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExportToExcel.Name = "tbbtnExportToExcel";
            this.tbbtnExportToExcel.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExportToExcel.Text = "Xuất ra Excel";
            this.tbbtnExportToExcel.Click += new System.EventHandler(this.tbbtnExportToExcel_Click);
            // 
            // tbbtnExportToPdf
            // 
            this.tbbtnExportToPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExportToPdf.Image = global::DynamicReport.Properties.Resources.icon_acrobat;
            this.tbbtnExportToPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExportToPdf.Name = "tbbtnExportToPdf";
            this.tbbtnExportToPdf.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExportToPdf.Text = "Xuất ra PDF";
            this.tbbtnExportToPdf.Click += new System.EventHandler(this.tbbtnExportToPdf_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsLabelMayin
            // 
            this.tsLabelMayin.Name = "tsLabelMayin";
            this.tsLabelMayin.Size = new System.Drawing.Size(38, 22);
            this.tsLabelMayin.Text = "Máy in";
            // 
            // tsCbbPrinterList
            // 
            this.tsCbbPrinterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCbbPrinterList.Items.AddRange(new object[] {
            "Tiếng Việt",
            "Tiếng Anh",
            "VIệt và Anh"});
            this.tsCbbPrinterList.Name = "tsCbbPrinterList";
            this.tsCbbPrinterList.Size = new System.Drawing.Size(200, 25);
            this.tsCbbPrinterList.SelectedIndexChanged += new System.EventHandler(this.tsCbbPrinterList_SelectedIndexChanged);
            // 
            // tbbtnPrint
            // 
            this.tbbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnPrint.Image = global::DynamicReport.Properties.Resources.print;
            this.tbbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnPrint.Name = "tbbtnPrint";
            this.tbbtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tbbtnPrint.Text = "In báo cáo";
            this.tbbtnPrint.Click += new System.EventHandler(this.tbbtnPrint_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::DynamicReport.Properties.Resources.HoadonNhap;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnExit
            // 
            this.tbbtnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExit.Image = global::DynamicReport.Properties.Resources.Exit;
            this.tbbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExit.Name = "tbbtnExit";
            this.tbbtnExit.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExit.Text = "Exit";
            this.tbbtnExit.ToolTipText = "Thoát";
            this.tbbtnExit.Click += new System.EventHandler(this.tbbtnExit_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // rpViewer
            // 
            this.rpViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rpViewer.Location = new System.Drawing.Point(0, 26);
            this.rpViewer.Name = "rpViewer";
            this.rpViewer.ShowExportButton = false;
            this.rpViewer.Size = new System.Drawing.Size(998, 648);
            this.rpViewer.TabIndex = 4;
            // 
            // frmRpViewer_THQT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 674);
            this.Controls.Add(this.rpViewer);
            this.Controls.Add(this.toolbar);
            this.Name = "frmRpViewer_THQT";
            this.Text = "Report";
            this.Load += new System.EventHandler(this.frmRpViewer_THQT_Load);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IFS2008_Controls.IFS2008_ToolStrip toolbar;
        private System.Windows.Forms.ToolStripComboBox tsCbbKieuIn;
        private System.Windows.Forms.ToolStripSeparator tsSepaKieuin;
        private System.Windows.Forms.ToolStripComboBox tsCbbPhanIn;
        private System.Windows.Forms.ToolStripSeparator tsSepaPhanin;
        private System.Windows.Forms.ToolStripComboBox tsCbbNgonngu;
        private System.Windows.Forms.ToolStripSeparator tsSepaNgonngu;
        private System.Windows.Forms.ToolStripLabel tsLblExport;
        private System.Windows.Forms.ToolStripButton tbbtnExportToWord;
        private System.Windows.Forms.ToolStripButton tbbtnExportToExcel;
        private System.Windows.Forms.ToolStripButton tbbtnExportToPdf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tsLabelMayin;
        private System.Windows.Forms.ToolStripComboBox tsCbbPrinterList;
        private System.Windows.Forms.ToolStripButton tbbtnPrint;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbbtnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        public Microsoft.Reporting.WinForms.ReportViewer rpViewer;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
    }
}
