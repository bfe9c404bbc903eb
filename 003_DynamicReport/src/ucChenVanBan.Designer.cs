namespace DynamicReport
{
    partial class ucChenVanBan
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
            this.dgr = new IFS2008_Controls.IFS2008_DataGridView();
            this.btnApDung = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnThem = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnXoa = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnSave = new IFS2008_Controls.IFS2008_ButtonText();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            this.SuspendLayout();
            // 
            // dgr
            // 
            this.dgr.AcceptLostfocus = true;
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.AllowUserToResizeRows = false;
            this.dgr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgr.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgr.booAllowAddRowByHotKey = true;
            this.dgr.booAllowAutoAddRows = true;
            this.dgr.booAllowDeleteValueOnCell = true;
            this.dgr.booAllowSelectNextCellWhenReadonly = true;
            this.dgr.booEnableSaveWidthColumn = true;
            this.dgr.booKeepFootRow = false;
            this.dgr.ClearNumberFormatCols = false;
            this.dgr.ColReadonlyName = "READONLY";
            this.dgr.ColSplitsName = "SPLITS";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgr.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(149)))), ((int)(((byte)(255)))));
            this.dgr.isBeginEdit = false;
            this.dgr.IsChildDGV = false;
            this.dgr.Location = new System.Drawing.Point(0, 0);
            this.dgr.Name = "dgr";
            this.dgr.RowHeadersVisible = false;
            this.dgr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgr.Size = new System.Drawing.Size(815, 448);
            this.dgr.TabIndex = 0;
            this.dgr.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgr_CellValueChanged);
            this.dgr.Sorted += new System.EventHandler(this.dgr_Sorted);
            this.dgr.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgr_RowValidating);
            this.dgr.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgr_DataError);
            this.dgr.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgr_CellEnter);
            // 
            // btnApDung
            // 
            this.btnApDung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApDung.app1 = null;
            this.btnApDung.currHeight = 0;
            this.btnApDung.currWidth = 0;
            this.btnApDung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApDung.Location = new System.Drawing.Point(779, 454);
            this.btnApDung.Name = "btnApDung";
            this.btnApDung.NewFont = null;
            this.btnApDung.NewSize = 0F;
            this.btnApDung.Size = new System.Drawing.Size(75, 23);
            this.btnApDung.TabIndex = 1;
            this.btnApDung.Text = "Á&p dụng";
            this.btnApDung.UseVisualStyleBackColor = true;
            this.btnApDung.Visible = false;
            this.btnApDung.Click += new System.EventHandler(this.btnApDung_Click);
            // 
            // btnThem
            // 
            this.btnThem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThem.app1 = null;
            this.btnThem.CausesValidation = false;
            this.btnThem.currHeight = 0;
            this.btnThem.currWidth = 0;
            this.btnThem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThem.Location = new System.Drawing.Point(821, 3);
            this.btnThem.Name = "btnThem";
            this.btnThem.NewFont = null;
            this.btnThem.NewSize = 0F;
            this.btnThem.Size = new System.Drawing.Size(29, 23);
            this.btnThem.TabIndex = 2;
            this.btnThem.Text = "+";
            this.btnThem.UseVisualStyleBackColor = true;
            this.btnThem.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXoa.app1 = null;
            this.btnXoa.currHeight = 0;
            this.btnXoa.currWidth = 0;
            this.btnXoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXoa.Location = new System.Drawing.Point(821, 32);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.NewFont = null;
            this.btnXoa.NewSize = 0F;
            this.btnXoa.Size = new System.Drawing.Size(29, 23);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "-";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(3, 454);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 209;
            this.btnSave.Text = "&Lưu";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucChenVanBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnThem);
            this.Controls.Add(this.btnApDung);
            this.Controls.Add(this.dgr);
            this.Name = "ucChenVanBan";
            this.Size = new System.Drawing.Size(854, 480);
            this.Load += new System.EventHandler(this.ucChenVanBan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            this.ResumeLayout(false);
        }

        private IFS2008_Controls.IFS2008_DataGridView dgr;
        private IFS2008_Controls.IFS2008_ButtonText btnApDung;
        private IFS2008_Controls.IFS2008_ButtonText btnThem;
        private IFS2008_Controls.IFS2008_ButtonText btnXoa;
        private IFS2008_Controls.IFS2008_ButtonText btnSave;
    }
}
