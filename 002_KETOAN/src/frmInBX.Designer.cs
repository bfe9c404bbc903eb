namespace KETOAN
{
    partial class frmInBX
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ifS2008_RadioButton4 = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_RadioButton5 = new IFS2008_Controls.IFS2008_RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ifS2008_TextBox4 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_TextBox3 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_TextBox2 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_TextBox1 = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_ButtonText2 = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_ButtonText1 = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_RadioButton7 = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_RadioButton6 = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_RadioButton3 = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_RadioButton2 = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPhieuThuChi = new IFS2008_Controls.IFS2008_RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ifS2008_RadioButton4);
            this.groupBox1.Controls.Add(this.ifS2008_RadioButton5);
            this.groupBox1.Location = new System.Drawing.Point(19, 131);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(134, 66);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // ifS2008_RadioButton4
            // 
            this.ifS2008_RadioButton4.AutoSize = true;
            this.ifS2008_RadioButton4.Checked = true;
            this.ifS2008_RadioButton4.Location = new System.Drawing.Point(7, 16);
            this.ifS2008_RadioButton4.Name = "ifS2008_RadioButton4";
            this.ifS2008_RadioButton4.Size = new System.Drawing.Size(93, 17);
            this.ifS2008_RadioButton4.TabIndex = 7;
            this.ifS2008_RadioButton4.TabStop = true;
            this.ifS2008_RadioButton4.Text = "Khổ giấy in A4";
            this.ifS2008_RadioButton4.UseVisualStyleBackColor = true;
            // 
            // ifS2008_RadioButton5
            // 
            this.ifS2008_RadioButton5.AutoSize = true;
            this.ifS2008_RadioButton5.Location = new System.Drawing.Point(7, 41);
            this.ifS2008_RadioButton5.Name = "ifS2008_RadioButton5";
            this.ifS2008_RadioButton5.Size = new System.Drawing.Size(93, 17);
            this.ifS2008_RadioButton5.TabIndex = 8;
            this.ifS2008_RadioButton5.TabStop = true;
            this.ifS2008_RadioButton5.Text = "Khổ giấy in A5";
            this.ifS2008_RadioButton5.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ifS2008_TextBox4);
            this.groupBox2.Controls.Add(this.ifS2008_TextBox3);
            this.groupBox2.Controls.Add(this.ifS2008_Label1);
            this.groupBox2.Controls.Add(this.ifS2008_TextBox2);
            this.groupBox2.Controls.Add(this.ifS2008_Label2);
            this.groupBox2.Controls.Add(this.ifS2008_TextBox1);
            this.groupBox2.Controls.Add(this.ifS2008_Label3);
            this.groupBox2.Controls.Add(this.ifS2008_Label4);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new System.Drawing.Point(24, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(499, 216);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // ifS2008_TextBox4
            // 
            this.ifS2008_TextBox4.app1 = null;
            this.ifS2008_TextBox4.currHeight = 0;
            this.ifS2008_TextBox4.currWidth = 0;
            this.ifS2008_TextBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_TextBox4.keyPressActive = true;
            this.ifS2008_TextBox4.Location = new System.Drawing.Point(277, 87);
            this.ifS2008_TextBox4.Name = "ifS2008_TextBox4";
            this.ifS2008_TextBox4.NewFont = null;
            this.ifS2008_TextBox4.NewSize = 0F;
            this.ifS2008_TextBox4.Size = new System.Drawing.Size(193, 20);
            this.ifS2008_TextBox4.TabIndex = 19;
            // 
            // ifS2008_TextBox3
            // 
            this.ifS2008_TextBox3.app1 = null;
            this.ifS2008_TextBox3.currHeight = 0;
            this.ifS2008_TextBox3.currWidth = 0;
            this.ifS2008_TextBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_TextBox3.keyPressActive = true;
            this.ifS2008_TextBox3.Location = new System.Drawing.Point(102, 87);
            this.ifS2008_TextBox3.Name = "ifS2008_TextBox3";
            this.ifS2008_TextBox3.NewFont = null;
            this.ifS2008_TextBox3.NewSize = 0F;
            this.ifS2008_TextBox3.Size = new System.Drawing.Size(62, 20);
            this.ifS2008_TextBox3.TabIndex = 18;
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(16, 25);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(57, 13);
            this.ifS2008_Label1.TabIndex = 3;
            this.ifS2008_Label1.Text = "Họ và tên:";
            // 
            // ifS2008_TextBox2
            // 
            this.ifS2008_TextBox2.app1 = null;
            this.ifS2008_TextBox2.currHeight = 0;
            this.ifS2008_TextBox2.currWidth = 0;
            this.ifS2008_TextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_TextBox2.keyPressActive = true;
            this.ifS2008_TextBox2.Location = new System.Drawing.Point(102, 54);
            this.ifS2008_TextBox2.Name = "ifS2008_TextBox2";
            this.ifS2008_TextBox2.NewFont = null;
            this.ifS2008_TextBox2.NewSize = 0F;
            this.ifS2008_TextBox2.Size = new System.Drawing.Size(368, 20);
            this.ifS2008_TextBox2.TabIndex = 17;
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(19, 54);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(43, 13);
            this.ifS2008_Label2.TabIndex = 4;
            this.ifS2008_Label2.Text = "Địa chỉ:";
            // 
            // ifS2008_TextBox1
            // 
            this.ifS2008_TextBox1.app1 = null;
            this.ifS2008_TextBox1.currHeight = 0;
            this.ifS2008_TextBox1.currWidth = 0;
            this.ifS2008_TextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_TextBox1.keyPressActive = true;
            this.ifS2008_TextBox1.Location = new System.Drawing.Point(102, 22);
            this.ifS2008_TextBox1.Name = "ifS2008_TextBox1";
            this.ifS2008_TextBox1.NewFont = null;
            this.ifS2008_TextBox1.NewSize = 0F;
            this.ifS2008_TextBox1.Size = new System.Drawing.Size(205, 20);
            this.ifS2008_TextBox1.TabIndex = 16;
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(19, 90);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label3.TabIndex = 5;
            this.ifS2008_Label3.Text = "Kèm theo";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(179, 90);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(71, 13);
            this.ifS2008_Label4.TabIndex = 6;
            this.ifS2008_Label4.Text = "Chứng từ gốc";
            // 
            // ifS2008_ButtonText2
            // 
            this.ifS2008_ButtonText2.app1 = null;
            this.ifS2008_ButtonText2.currHeight = 0;
            this.ifS2008_ButtonText2.currWidth = 0;
            this.ifS2008_ButtonText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_ButtonText2.Location = new System.Drawing.Point(448, 306);
            this.ifS2008_ButtonText2.Name = "ifS2008_ButtonText2";
            this.ifS2008_ButtonText2.NewFont = null;
            this.ifS2008_ButtonText2.NewSize = 0F;
            this.ifS2008_ButtonText2.Size = new System.Drawing.Size(75, 23);
            this.ifS2008_ButtonText2.TabIndex = 12;
            this.ifS2008_ButtonText2.Text = "Bỏ qua";
            this.ifS2008_ButtonText2.UseVisualStyleBackColor = true;
            // 
            // ifS2008_ButtonText1
            // 
            this.ifS2008_ButtonText1.app1 = null;
            this.ifS2008_ButtonText1.currHeight = 0;
            this.ifS2008_ButtonText1.currWidth = 0;
            this.ifS2008_ButtonText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_ButtonText1.Location = new System.Drawing.Point(358, 306);
            this.ifS2008_ButtonText1.Name = "ifS2008_ButtonText1";
            this.ifS2008_ButtonText1.NewFont = null;
            this.ifS2008_ButtonText1.NewSize = 0F;
            this.ifS2008_ButtonText1.Size = new System.Drawing.Size(75, 23);
            this.ifS2008_ButtonText1.TabIndex = 11;
            this.ifS2008_ButtonText1.Text = "Đồng ý";
            this.ifS2008_ButtonText1.UseVisualStyleBackColor = true;
            // 
            // ifS2008_RadioButton7
            // 
            this.ifS2008_RadioButton7.AutoSize = true;
            this.ifS2008_RadioButton7.Location = new System.Drawing.Point(10, 41);
            this.ifS2008_RadioButton7.Name = "ifS2008_RadioButton7";
            this.ifS2008_RadioButton7.Size = new System.Drawing.Size(113, 17);
            this.ifS2008_RadioButton7.TabIndex = 10;
            this.ifS2008_RadioButton7.TabStop = true;
            this.ifS2008_RadioButton7.Text = "Xem trên màn hình";
            this.ifS2008_RadioButton7.UseVisualStyleBackColor = true;
            // 
            // ifS2008_RadioButton6
            // 
            this.ifS2008_RadioButton6.AutoSize = true;
            this.ifS2008_RadioButton6.Checked = true;
            this.ifS2008_RadioButton6.Location = new System.Drawing.Point(10, 18);
            this.ifS2008_RadioButton6.Name = "ifS2008_RadioButton6";
            this.ifS2008_RadioButton6.Size = new System.Drawing.Size(68, 17);
            this.ifS2008_RadioButton6.TabIndex = 9;
            this.ifS2008_RadioButton6.TabStop = true;
            this.ifS2008_RadioButton6.Text = "In ra giấy";
            this.ifS2008_RadioButton6.UseVisualStyleBackColor = true;
            // 
            // ifS2008_RadioButton3
            // 
            this.ifS2008_RadioButton3.AutoSize = true;
            this.ifS2008_RadioButton3.Location = new System.Drawing.Point(407, 17);
            this.ifS2008_RadioButton3.Name = "ifS2008_RadioButton3";
            this.ifS2008_RadioButton3.Size = new System.Drawing.Size(116, 17);
            this.ifS2008_RadioButton3.TabIndex = 2;
            this.ifS2008_RadioButton3.TabStop = true;
            this.ifS2008_RadioButton3.Text = "Giấy rút vốn đầu tư";
            this.ifS2008_RadioButton3.UseVisualStyleBackColor = true;
            // 
            // ifS2008_RadioButton2
            // 
            this.ifS2008_RadioButton2.AutoSize = true;
            this.ifS2008_RadioButton2.Location = new System.Drawing.Point(188, 17);
            this.ifS2008_RadioButton2.Name = "ifS2008_RadioButton2";
            this.ifS2008_RadioButton2.Size = new System.Drawing.Size(153, 17);
            this.ifS2008_RadioButton2.TabIndex = 1;
            this.ifS2008_RadioButton2.TabStop = true;
            this.ifS2008_RadioButton2.Text = "Giấy rút dự toán ngân sách";
            this.ifS2008_RadioButton2.UseVisualStyleBackColor = true;
            // 
            // rdoPhieuThuChi
            // 
            this.rdoPhieuThuChi.AutoSize = true;
            this.rdoPhieuThuChi.Checked = true;
            this.rdoPhieuThuChi.Location = new System.Drawing.Point(24, 17);
            this.rdoPhieuThuChi.Name = "rdoPhieuThuChi";
            this.rdoPhieuThuChi.Size = new System.Drawing.Size(94, 17);
            this.rdoPhieuThuChi.TabIndex = 0;
            this.rdoPhieuThuChi.TabStop = true;
            this.rdoPhieuThuChi.Text = "Phiếu Thu/Chi";
            this.rdoPhieuThuChi.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ifS2008_RadioButton7);
            this.groupBox3.Controls.Add(this.ifS2008_RadioButton6);
            this.groupBox3.Location = new System.Drawing.Point(24, 278);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(164, 69);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            // 
            // frmInBX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 365);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ifS2008_ButtonText2);
            this.Controls.Add(this.ifS2008_ButtonText1);
            this.Controls.Add(this.ifS2008_RadioButton3);
            this.Controls.Add(this.ifS2008_RadioButton2);
            this.Controls.Add(this.rdoPhieuThuChi);
            this.Name = "frmInBX";
            this.Text = "Bổ xung thêm trước khi in";
            this.Load += new System.EventHandler(this.frmInBX_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IFS2008_Controls.IFS2008_RadioButton rdoPhieuThuChi;
        private IFS2008_Controls.IFS2008_RadioButton ifS2008_RadioButton2;
        private IFS2008_Controls.IFS2008_RadioButton ifS2008_RadioButton3;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_RadioButton ifS2008_RadioButton4;
        private IFS2008_Controls.IFS2008_RadioButton ifS2008_RadioButton5;
        private IFS2008_Controls.IFS2008_RadioButton ifS2008_RadioButton6;
        private IFS2008_Controls.IFS2008_RadioButton ifS2008_RadioButton7;
        private IFS2008_Controls.IFS2008_ButtonText ifS2008_ButtonText1;
        private IFS2008_Controls.IFS2008_ButtonText ifS2008_ButtonText2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private IFS2008_Controls.IFS2008_TextBox ifS2008_TextBox1;
        private IFS2008_Controls.IFS2008_TextBox ifS2008_TextBox2;
        private IFS2008_Controls.IFS2008_TextBox ifS2008_TextBox3;
        private IFS2008_Controls.IFS2008_TextBox ifS2008_TextBox4;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
