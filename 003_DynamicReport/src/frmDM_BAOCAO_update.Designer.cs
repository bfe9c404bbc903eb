namespace DynamicReport
{
    partial class frmDM_BAOCAO_update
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
            this.chkDM_BAOCAO__NOPROTECT = new IFS2008_Controls.IFS2008_CheckBox();
            this.cbxDM_BAOCAO__PARENT = new IFS2008_Controls.IFS2008_ComboBox();
            this.txtDM_BAOCAO__KEY = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_BAOCAO__KEY = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_BAOCAO__TITLE = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_BAOCAO__TITLE = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_BAOCAO__PARENT = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_BAOCAO__SORTINDEX = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_BAOCAO__SORTINDEX = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_BAOCAO__MA_BIEU = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_BAOCAO__MA_BIEU = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_BAOCAO__PICTURE = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_BAOCAO__PICTURE = new IFS2008_Controls.IFS2008_Label();
            this.chkDM_BAOCAO__HIDDENT = new IFS2008_Controls.IFS2008_CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnOpenFileDialog = new IFS2008_Controls.IFS2008_ButtonText();
            this.pnl1 = new IFS2008_Controls.IFS2008_Panel();
            this.toolbar = new IFS2008_Controls.IFS2008_ToolStrip_Standard();
            this.pnl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkDM_BAOCAO__NOPROTECT
            // 
            this.chkDM_BAOCAO__NOPROTECT.AutoSize = true;
            this.chkDM_BAOCAO__NOPROTECT.keyPressActive = true;
            this.chkDM_BAOCAO__NOPROTECT.Location = new System.Drawing.Point(94, 75);
            this.chkDM_BAOCAO__NOPROTECT.Name = "chkDM_BAOCAO__NOPROTECT";
            this.chkDM_BAOCAO__NOPROTECT.Size = new System.Drawing.Size(51, 17);
            this.chkDM_BAOCAO__NOPROTECT.TabIndex = 2;
            this.chkDM_BAOCAO__NOPROTECT.Text = "Khóa";
            this.chkDM_BAOCAO__NOPROTECT.UseVisualStyleBackColor = true;
            // 
            // cbxDM_BAOCAO__PARENT
            // 
            this.cbxDM_BAOCAO__PARENT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDM_BAOCAO__PARENT.FormattingEnabled = true;
            this.cbxDM_BAOCAO__PARENT.keyPressActive = true;
            this.cbxDM_BAOCAO__PARENT.Location = new System.Drawing.Point(97, 100);
            this.cbxDM_BAOCAO__PARENT.Name = "cbxDM_BAOCAO__PARENT";
            this.cbxDM_BAOCAO__PARENT.Size = new System.Drawing.Size(276, 21);
            this.cbxDM_BAOCAO__PARENT.Sorted = true;
            this.cbxDM_BAOCAO__PARENT.TabIndex = 3;
            // 
            // txtDM_BAOCAO__KEY
            // 
            this.txtDM_BAOCAO__KEY.app1 = null;
            this.txtDM_BAOCAO__KEY.currHeight = 0;
            this.txtDM_BAOCAO__KEY.currWidth = 0;
            this.txtDM_BAOCAO__KEY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__KEY.keyPressActive = true;
            this.txtDM_BAOCAO__KEY.Location = new System.Drawing.Point(97, 53);
            this.txtDM_BAOCAO__KEY.MaxLength = 255;
            this.txtDM_BAOCAO__KEY.Name = "txtDM_BAOCAO__KEY";
            this.txtDM_BAOCAO__KEY.NewFont = null;
            this.txtDM_BAOCAO__KEY.NewSize = 0F;
            this.txtDM_BAOCAO__KEY.onlyInputNumber = false;
            this.txtDM_BAOCAO__KEY.Size = new System.Drawing.Size(180, 20);
            this.txtDM_BAOCAO__KEY.strToolTip = null;
            this.txtDM_BAOCAO__KEY.TabIndex = 4;
            // 
            // lblDM_BAOCAO__KEY
            // 
            this.lblDM_BAOCAO__KEY.app1 = null;
            this.lblDM_BAOCAO__KEY.AutoSize = true;
            this.lblDM_BAOCAO__KEY.currHeight = 0;
            this.lblDM_BAOCAO__KEY.currWidth = 0;
            this.lblDM_BAOCAO__KEY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BAOCAO__KEY.Location = new System.Drawing.Point(12, 56);
            this.lblDM_BAOCAO__KEY.Name = "lblDM_BAOCAO__KEY";
            this.lblDM_BAOCAO__KEY.NewFont = null;
            this.lblDM_BAOCAO__KEY.NewSize = 0F;
            this.lblDM_BAOCAO__KEY.Size = new System.Drawing.Size(43, 13);
            this.lblDM_BAOCAO__KEY.TabIndex = 5;
            this.lblDM_BAOCAO__KEY.Text = "Mã số *";
            // 
            // lblDM_BAOCAO__TITLE
            // 
            this.lblDM_BAOCAO__TITLE.app1 = null;
            this.lblDM_BAOCAO__TITLE.AutoSize = true;
            this.lblDM_BAOCAO__TITLE.currHeight = 0;
            this.lblDM_BAOCAO__TITLE.currWidth = 0;
            this.lblDM_BAOCAO__TITLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BAOCAO__TITLE.Location = new System.Drawing.Point(12, 79);
            this.lblDM_BAOCAO__TITLE.Name = "lblDM_BAOCAO__TITLE";
            this.lblDM_BAOCAO__TITLE.NewFont = null;
            this.lblDM_BAOCAO__TITLE.NewSize = 0F;
            this.lblDM_BAOCAO__TITLE.Size = new System.Drawing.Size(44, 13);
            this.lblDM_BAOCAO__TITLE.TabIndex = 5;
            this.lblDM_BAOCAO__TITLE.Text = "Tiêu đề";
            // 
            // txtDM_BAOCAO__TITLE
            // 
            this.txtDM_BAOCAO__TITLE.app1 = null;
            this.txtDM_BAOCAO__TITLE.currHeight = 0;
            this.txtDM_BAOCAO__TITLE.currWidth = 0;
            this.txtDM_BAOCAO__TITLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__TITLE.keyPressActive = true;
            this.txtDM_BAOCAO__TITLE.Location = new System.Drawing.Point(97, 76);
            this.txtDM_BAOCAO__TITLE.MaxLength = 255;
            this.txtDM_BAOCAO__TITLE.Name = "txtDM_BAOCAO__TITLE";
            this.txtDM_BAOCAO__TITLE.NewFont = null;
            this.txtDM_BAOCAO__TITLE.NewSize = 0F;
            this.txtDM_BAOCAO__TITLE.onlyInputNumber = false;
            this.txtDM_BAOCAO__TITLE.Size = new System.Drawing.Size(221, 20);
            this.txtDM_BAOCAO__TITLE.strToolTip = null;
            this.txtDM_BAOCAO__TITLE.TabIndex = 4;
            // 
            // lblDM_BAOCAO__PARENT
            // 
            this.lblDM_BAOCAO__PARENT.app1 = null;
            this.lblDM_BAOCAO__PARENT.AutoSize = true;
            this.lblDM_BAOCAO__PARENT.currHeight = 0;
            this.lblDM_BAOCAO__PARENT.currWidth = 0;
            this.lblDM_BAOCAO__PARENT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BAOCAO__PARENT.Location = new System.Drawing.Point(12, 103);
            this.lblDM_BAOCAO__PARENT.Name = "lblDM_BAOCAO__PARENT";
            this.lblDM_BAOCAO__PARENT.NewFont = null;
            this.lblDM_BAOCAO__PARENT.NewSize = 0F;
            this.lblDM_BAOCAO__PARENT.Size = new System.Drawing.Size(68, 13);
            this.lblDM_BAOCAO__PARENT.TabIndex = 5;
            this.lblDM_BAOCAO__PARENT.Text = "Báo cáo cha";
            // 
            // txtDM_BAOCAO__SORTINDEX
            // 
            this.txtDM_BAOCAO__SORTINDEX.app1 = null;
            this.txtDM_BAOCAO__SORTINDEX.currHeight = 0;
            this.txtDM_BAOCAO__SORTINDEX.currWidth = 0;
            this.txtDM_BAOCAO__SORTINDEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__SORTINDEX.keyPressActive = true;
            this.txtDM_BAOCAO__SORTINDEX.Location = new System.Drawing.Point(93, 4);
            this.txtDM_BAOCAO__SORTINDEX.MaxLength = 2;
            this.txtDM_BAOCAO__SORTINDEX.Name = "txtDM_BAOCAO__SORTINDEX";
            this.txtDM_BAOCAO__SORTINDEX.NewFont = null;
            this.txtDM_BAOCAO__SORTINDEX.NewSize = 0F;
            this.txtDM_BAOCAO__SORTINDEX.onlyInputNumber = false;
            this.txtDM_BAOCAO__SORTINDEX.Size = new System.Drawing.Size(58, 20);
            this.txtDM_BAOCAO__SORTINDEX.strToolTip = null;
            this.txtDM_BAOCAO__SORTINDEX.TabIndex = 4;
            this.txtDM_BAOCAO__SORTINDEX.Text = "0";
            this.txtDM_BAOCAO__SORTINDEX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDM_BAOCAO__SORTINDEX_KeyPress);
            // 
            // lblDM_BAOCAO__SORTINDEX
            // 
            this.lblDM_BAOCAO__SORTINDEX.app1 = null;
            this.lblDM_BAOCAO__SORTINDEX.AutoSize = true;
            this.lblDM_BAOCAO__SORTINDEX.currHeight = 0;
            this.lblDM_BAOCAO__SORTINDEX.currWidth = 0;
            this.lblDM_BAOCAO__SORTINDEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BAOCAO__SORTINDEX.Location = new System.Drawing.Point(8, 7);
            this.lblDM_BAOCAO__SORTINDEX.Name = "lblDM_BAOCAO__SORTINDEX";
            this.lblDM_BAOCAO__SORTINDEX.NewFont = null;
            this.lblDM_BAOCAO__SORTINDEX.NewSize = 0F;
            this.lblDM_BAOCAO__SORTINDEX.Size = new System.Drawing.Size(38, 13);
            this.lblDM_BAOCAO__SORTINDEX.TabIndex = 5;
            this.lblDM_BAOCAO__SORTINDEX.Text = "Thứ tự";
            // 
            // txtDM_BAOCAO__MA_BIEU
            // 
            this.txtDM_BAOCAO__MA_BIEU.app1 = null;
            this.txtDM_BAOCAO__MA_BIEU.currHeight = 0;
            this.txtDM_BAOCAO__MA_BIEU.currWidth = 0;
            this.txtDM_BAOCAO__MA_BIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__MA_BIEU.keyPressActive = true;
            this.txtDM_BAOCAO__MA_BIEU.Location = new System.Drawing.Point(93, 27);
            this.txtDM_BAOCAO__MA_BIEU.MaxLength = 255;
            this.txtDM_BAOCAO__MA_BIEU.Name = "txtDM_BAOCAO__MA_BIEU";
            this.txtDM_BAOCAO__MA_BIEU.NewFont = null;
            this.txtDM_BAOCAO__MA_BIEU.NewSize = 0F;
            this.txtDM_BAOCAO__MA_BIEU.onlyInputNumber = false;
            this.txtDM_BAOCAO__MA_BIEU.Size = new System.Drawing.Size(276, 20);
            this.txtDM_BAOCAO__MA_BIEU.strToolTip = null;
            this.txtDM_BAOCAO__MA_BIEU.TabIndex = 4;
            // 
            // lblDM_BAOCAO__MA_BIEU
            // 
            this.lblDM_BAOCAO__MA_BIEU.app1 = null;
            this.lblDM_BAOCAO__MA_BIEU.AutoSize = true;
            this.lblDM_BAOCAO__MA_BIEU.currHeight = 0;
            this.lblDM_BAOCAO__MA_BIEU.currWidth = 0;
            this.lblDM_BAOCAO__MA_BIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BAOCAO__MA_BIEU.Location = new System.Drawing.Point(8, 30);
            this.lblDM_BAOCAO__MA_BIEU.Name = "lblDM_BAOCAO__MA_BIEU";
            this.lblDM_BAOCAO__MA_BIEU.NewFont = null;
            this.lblDM_BAOCAO__MA_BIEU.NewSize = 0F;
            this.lblDM_BAOCAO__MA_BIEU.Size = new System.Drawing.Size(45, 13);
            this.lblDM_BAOCAO__MA_BIEU.TabIndex = 5;
            this.lblDM_BAOCAO__MA_BIEU.Text = "Mã biểu";
            // 
            // txtDM_BAOCAO__PICTURE
            // 
            this.txtDM_BAOCAO__PICTURE.app1 = null;
            this.txtDM_BAOCAO__PICTURE.currHeight = 0;
            this.txtDM_BAOCAO__PICTURE.currWidth = 0;
            this.txtDM_BAOCAO__PICTURE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__PICTURE.keyPressActive = true;
            this.txtDM_BAOCAO__PICTURE.Location = new System.Drawing.Point(93, 50);
            this.txtDM_BAOCAO__PICTURE.MaxLength = 255;
            this.txtDM_BAOCAO__PICTURE.Name = "txtDM_BAOCAO__PICTURE";
            this.txtDM_BAOCAO__PICTURE.NewFont = null;
            this.txtDM_BAOCAO__PICTURE.NewSize = 0F;
            this.txtDM_BAOCAO__PICTURE.onlyInputNumber = false;
            this.txtDM_BAOCAO__PICTURE.Size = new System.Drawing.Size(276, 20);
            this.txtDM_BAOCAO__PICTURE.strToolTip = null;
            this.txtDM_BAOCAO__PICTURE.TabIndex = 4;
            // 
            // lblDM_BAOCAO__PICTURE
            // 
            this.lblDM_BAOCAO__PICTURE.app1 = null;
            this.lblDM_BAOCAO__PICTURE.AutoSize = true;
            this.lblDM_BAOCAO__PICTURE.currHeight = 0;
            this.lblDM_BAOCAO__PICTURE.currWidth = 0;
            this.lblDM_BAOCAO__PICTURE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_BAOCAO__PICTURE.Location = new System.Drawing.Point(8, 53);
            this.lblDM_BAOCAO__PICTURE.Name = "lblDM_BAOCAO__PICTURE";
            this.lblDM_BAOCAO__PICTURE.NewFont = null;
            this.lblDM_BAOCAO__PICTURE.NewSize = 0F;
            this.lblDM_BAOCAO__PICTURE.Size = new System.Drawing.Size(28, 13);
            this.lblDM_BAOCAO__PICTURE.TabIndex = 5;
            this.lblDM_BAOCAO__PICTURE.Text = "Icon";
            // 
            // chkDM_BAOCAO__HIDDENT
            // 
            this.chkDM_BAOCAO__HIDDENT.AutoSize = true;
            this.chkDM_BAOCAO__HIDDENT.keyPressActive = true;
            this.chkDM_BAOCAO__HIDDENT.Location = new System.Drawing.Point(158, 75);
            this.chkDM_BAOCAO__HIDDENT.Name = "chkDM_BAOCAO__HIDDENT";
            this.chkDM_BAOCAO__HIDDENT.Size = new System.Drawing.Size(39, 17);
            this.chkDM_BAOCAO__HIDDENT.TabIndex = 2;
            this.chkDM_BAOCAO__HIDDENT.Text = "Ẩn";
            this.chkDM_BAOCAO__HIDDENT.UseVisualStyleBackColor = true;
            // 
            // btnOpenFileDialog
            // 
            this.btnOpenFileDialog.app1 = null;
            this.btnOpenFileDialog.currHeight = 0;
            this.btnOpenFileDialog.currWidth = 0;
            this.btnOpenFileDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenFileDialog.Location = new System.Drawing.Point(377, 50);
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.NewFont = null;
            this.btnOpenFileDialog.NewSize = 0F;
            this.btnOpenFileDialog.Size = new System.Drawing.Size(36, 21);
            this.btnOpenFileDialog.TabIndex = 6;
            this.btnOpenFileDialog.Text = "...";
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.lblDM_BAOCAO__SORTINDEX);
            this.pnl1.Controls.Add(this.txtDM_BAOCAO__SORTINDEX);
            this.pnl1.Controls.Add(this.btnOpenFileDialog);
            this.pnl1.Controls.Add(this.lblDM_BAOCAO__MA_BIEU);
            this.pnl1.Controls.Add(this.lblDM_BAOCAO__PICTURE);
            this.pnl1.Controls.Add(this.txtDM_BAOCAO__MA_BIEU);
            this.pnl1.Controls.Add(this.txtDM_BAOCAO__PICTURE);
            this.pnl1.Controls.Add(this.chkDM_BAOCAO__HIDDENT);
            this.pnl1.Controls.Add(this.chkDM_BAOCAO__NOPROTECT);
            this.pnl1.Location = new System.Drawing.Point(4, 122);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(423, 97);
            this.pnl1.TabIndex = 7;
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.sepaAddVisible = true;
            this.toolbar.sepaCancelVisible = true;
            this.toolbar.sepaCopylVisible = true;
            this.toolbar.sepaDelVisible = false;
            this.toolbar.sepaEditVisible = true;
            this.toolbar.sepaSaveVisible = true;
            this.toolbar.Size = new System.Drawing.Size(434, 36);
            this.toolbar.TabIndex = 96;
            this.toolbar.Text = "ifS2008_ToolStrip_Standard1";
            this.toolbar.tsbAddEnable = false;
            this.toolbar.tsbAddText = "&Add";
            this.toolbar.tsbAddVisible = true;
            this.toolbar.tsbCancelEnable = false;
            this.toolbar.tsbCancelText = "&Khôi phục";
            this.toolbar.tsbCancelVisible = true;
            this.toolbar.tsbCopyEnable = true;
            this.toolbar.tsbCopyText = "&Sao chép";
            this.toolbar.tsbCopyVisible = true;
            this.toolbar.tsbDelEnable = true;
            this.toolbar.tsbDelText = "&Xóa";
            this.toolbar.tsbDelVisible = false;
            this.toolbar.tsbEditEnable = true;
            this.toolbar.tsbEditText = "&Sửa";
            this.toolbar.tsbEditVisible = true;
            this.toolbar.tsbExitEnable = true;
            this.toolbar.tsbExitText = "&Thoát";
            this.toolbar.tsbPrintEnable = true;
            this.toolbar.tsbPrintText = "&In";
            this.toolbar.tsbRefreshEnable = true;
            this.toolbar.tsbRefreshText = "&Làm mới";
            this.toolbar.tsbSaveEnable = false;
            this.toolbar.tsbSaveText = "&Lưu";
            this.toolbar.tsbSaveVisible = true;
            this.toolbar.tsbSearchEnable = true;
            this.toolbar.tsbSearchText = "&Tìm kiếm";
            // 
            // frmDM_BAOCAO_update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(434, 222);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.lblDM_BAOCAO__KEY);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.lblDM_BAOCAO__TITLE);
            this.Controls.Add(this.txtDM_BAOCAO__KEY);
            this.Controls.Add(this.lblDM_BAOCAO__PARENT);
            this.Controls.Add(this.txtDM_BAOCAO__TITLE);
            this.Controls.Add(this.cbxDM_BAOCAO__PARENT);
            this.Name = "frmDM_BAOCAO_update";
            this.Text = "Cập nhật";
            this.Load += new System.EventHandler(this.frmDM_BAOCAO_update_Load);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IFS2008_Controls.IFS2008_CheckBox chkDM_BAOCAO__NOPROTECT;
        private IFS2008_Controls.IFS2008_ComboBox cbxDM_BAOCAO__PARENT;
        private IFS2008_Controls.IFS2008_TextBox txtDM_BAOCAO__KEY;
        private IFS2008_Controls.IFS2008_Label lblDM_BAOCAO__KEY;
        private IFS2008_Controls.IFS2008_Label lblDM_BAOCAO__TITLE;
        private IFS2008_Controls.IFS2008_TextBox txtDM_BAOCAO__TITLE;
        private IFS2008_Controls.IFS2008_Label lblDM_BAOCAO__PARENT;
        private IFS2008_Controls.IFS2008_TextBox txtDM_BAOCAO__SORTINDEX;
        private IFS2008_Controls.IFS2008_Label lblDM_BAOCAO__SORTINDEX;
        private IFS2008_Controls.IFS2008_TextBox txtDM_BAOCAO__MA_BIEU;
        private IFS2008_Controls.IFS2008_Label lblDM_BAOCAO__MA_BIEU;
        private IFS2008_Controls.IFS2008_TextBox txtDM_BAOCAO__PICTURE;
        private IFS2008_Controls.IFS2008_Label lblDM_BAOCAO__PICTURE;
        private IFS2008_Controls.IFS2008_CheckBox chkDM_BAOCAO__HIDDENT;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private IFS2008_Controls.IFS2008_ButtonText btnOpenFileDialog;
        private IFS2008_Controls.IFS2008_Panel pnl1;
        private IFS2008_Controls.IFS2008_ToolStrip_Standard toolbar;
    }
}
