namespace KETOAN
{
    partial class frmCopyThangBT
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
            this.cbThang = new System.Windows.Forms.NumericUpDown();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.cbNam = new System.Windows.Forms.NumericUpDown();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.btnCopy = new IFS2008_Controls.IFS2008_Button();
            this.btnCancel = new IFS2008_Controls.IFS2008_Button();
            this.rdoCopyAll = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoCopyCurrentRows = new IFS2008_Controls.IFS2008_RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.cbThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNam)).BeginInit();
            this.SuspendLayout();
            // 
            // cbThang
            // 
            this.cbThang.Location = new System.Drawing.Point(129, 12);
            this.cbThang.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.cbThang.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.cbThang.Name = "cbThang";
            this.cbThang.Size = new System.Drawing.Size(63, 20);
            this.cbThang.TabIndex = 0;
            this.cbThang.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(14, 12);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(104, 13);
            this.ifS2008_Label1.TabIndex = 0;
            this.ifS2008_Label1.Text = "Sao chép vào tháng";
            // 
            // cbNam
            // 
            this.cbNam.Location = new System.Drawing.Point(129, 41);
            this.cbNam.Name = "cbNam";
            this.cbNam.Size = new System.Drawing.Size(63, 20);
            this.cbNam.TabIndex = 1;
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(14, 41);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label2.TabIndex = 0;
            this.ifS2008_Label2.Text = "Của năm ";
            // 
            // btnCopy
            // 
            this.btnCopy.app1 = null;
            this.btnCopy.currHeight = 0;
            this.btnCopy.currWidth = 0;
            this.btnCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Image = global::KETOAN.Properties.Resources.save;
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(101, 111);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.NewFont = null;
            this.btnCopy.NewSize = 0F;
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "&Sao chép";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.app1 = null;
            this.btnCancel.currHeight = 0;
            this.btnCancel.currWidth = 0;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::KETOAN.Properties.Resources.closeButton;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(187, 111);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NewFont = null;
            this.btnCancel.NewSize = 0F;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Quay lại";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rdoCopyAll
            // 
            this.rdoCopyAll.AutoSize = true;
            this.rdoCopyAll.keyPressActive = true;
            this.rdoCopyAll.Location = new System.Drawing.Point(129, 88);
            this.rdoCopyAll.Name = "rdoCopyAll";
            this.rdoCopyAll.Size = new System.Drawing.Size(56, 17);
            this.rdoCopyAll.TabIndex = 3;
            this.rdoCopyAll.TabStop = true;
            this.rdoCopyAll.Text = "Tất cả";
            this.rdoCopyAll.UseVisualStyleBackColor = true;
            // 
            // rdoCopyCurrentRows
            // 
            this.rdoCopyCurrentRows.AutoSize = true;
            this.rdoCopyCurrentRows.Checked = true;
            this.rdoCopyCurrentRows.keyPressActive = true;
            this.rdoCopyCurrentRows.Location = new System.Drawing.Point(129, 67);
            this.rdoCopyCurrentRows.Name = "rdoCopyCurrentRows";
            this.rdoCopyCurrentRows.Size = new System.Drawing.Size(133, 17);
            this.rdoCopyCurrentRows.TabIndex = 2;
            this.rdoCopyCurrentRows.TabStop = true;
            this.rdoCopyCurrentRows.Text = "Chỉ bản ghi được chọn";
            this.rdoCopyCurrentRows.UseVisualStyleBackColor = true;
            // 
            // frmCopyThangBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 141);
            this.Controls.Add(this.rdoCopyCurrentRows);
            this.Controls.Add(this.rdoCopyAll);
            this.Controls.Add(this.ifS2008_Label1);
            this.Controls.Add(this.cbThang);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.cbNam);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCopy);
            this.Name = "frmCopyThangBT";
            this.Text = "Sao chép bút toán";
            this.Load += new System.EventHandler(this.frmCopyThangBT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown cbThang;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private System.Windows.Forms.NumericUpDown cbNam;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Button btnCopy;
        private IFS2008_Controls.IFS2008_Button btnCancel;
        private IFS2008_Controls.IFS2008_RadioButton rdoCopyAll;
        private IFS2008_Controls.IFS2008_RadioButton rdoCopyCurrentRows;
    }
}
