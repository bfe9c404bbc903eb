namespace KETOAN
{
    partial class frmCNCT_KT_SCTC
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgrDM_CTUKT = new IFS2008_Controls.IFS2008_DataGridView();
            this.ifS2008_Panel1 = new IFS2008_Controls.IFS2008_Panel();
            this.btnClose = new IFS2008_Controls.IFS2008_Button();
            this.btnSave = new IFS2008_Controls.IFS2008_Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgrDM_CTUKT)).BeginInit();
            this.ifS2008_Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgrDM_CTUKT
            // 
            this.dgrDM_CTUKT.AcceptLostfocus = true;
            this.dgrDM_CTUKT.AllowUserToAddRows = false;
            this.dgrDM_CTUKT.AllowUserToDeleteRows = false;
            this.dgrDM_CTUKT.AllowUserToResizeRows = false;
            this.dgrDM_CTUKT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgrDM_CTUKT.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgrDM_CTUKT.booAllowAddRowByHotKey = true;
            this.dgrDM_CTUKT.booAllowAutoAddRows = true;
            this.dgrDM_CTUKT.booAllowDeleteValueOnCell = true;
            this.dgrDM_CTUKT.booAllowSelectNextCellWhenReadonly = true;
            this.dgrDM_CTUKT.booEnableSaveWidthColumn = true;
            this.dgrDM_CTUKT.booKeepFootRow = false;
            this.dgrDM_CTUKT.ClearNumberFormatCols = false;
            this.dgrDM_CTUKT.ColReadonlyName = "READONLY";
            this.dgrDM_CTUKT.ColSplitsName = "SPLITS";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgrDM_CTUKT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrDM_CTUKT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 216, 228, 248);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgrDM_CTUKT.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgrDM_CTUKT.GridColor = System.Drawing.Color.FromArgb(255, 61, 149, 255);
            this.dgrDM_CTUKT.isBeginEdit = false;
            this.dgrDM_CTUKT.IsChildDGV = false;
            this.dgrDM_CTUKT.Location = new System.Drawing.Point(2, 2);
            this.dgrDM_CTUKT.Name = "dgrDM_CTUKT";
            this.dgrDM_CTUKT.RowHeadersVisible = false;
            this.dgrDM_CTUKT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgrDM_CTUKT.Size = new System.Drawing.Size(497, 333);
            this.dgrDM_CTUKT.TabIndex = 1;
            // 
            // ifS2008_Panel1
            // 
            this.ifS2008_Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ifS2008_Panel1.Controls.Add(this.dgrDM_CTUKT);
            this.ifS2008_Panel1.Location = new System.Drawing.Point(-2, -2);
            this.ifS2008_Panel1.Name = "ifS2008_Panel1";
            this.ifS2008_Panel1.Size = new System.Drawing.Size(500, 337);
            this.ifS2008_Panel1.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.app1 = null;
            this.btnClose.currHeight = 0;
            this.btnClose.currWidth = 0;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = global::KETOAN.Properties.Resources.Exit;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(422, 341);
            this.btnClose.Name = "btnClose";
            this.btnClose.NewFont = null;
            this.btnClose.NewSize = 0F;
            this.btnClose.Size = new System.Drawing.Size(63, 25);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Đó&ng";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::KETOAN.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(353, 341);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(63, 25);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "&Lưu";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmCNCT_KT_SCTC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(497, 372);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ifS2008_Panel1);
            this.Name = "frmCNCT_KT_SCTC";
            this.Text = "Cap nhat so chung tu";
            this.Load += new System.EventHandler(this.frmCNCT_KT_SCTC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgrDM_CTUKT)).EndInit();
            this.ifS2008_Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IFS2008_Controls.IFS2008_DataGridView dgrDM_CTUKT;
        private IFS2008_Controls.IFS2008_Panel ifS2008_Panel1;
        private IFS2008_Controls.IFS2008_Button btnClose;
        private IFS2008_Controls.IFS2008_Button btnSave;
    }
}
