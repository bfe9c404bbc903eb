namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTotalReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pn_tieuDe_ck.Controls.Add(this.ifS2008_Panel37);
            this.pn_tieuDe_ck.Controls.Add(this.ifS2008_Panel36);
            this.pn_tieuDe_ck.Controls.Add(this.ifS2008_Panel35);
            this.pn_tieuDe_ck.Controls.Add(this.ifS2008_Panel34);
            this.pn_tieuDe_ck.Controls.Add(this.ifS2008_CheckBox11);
            this.pn_tieuDe_ck.Location = new System.Drawing.Point(237, 185);
            this.pn_tieuDe_ck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_tieuDe_ck.Name = "pn_tieuDe_ck";
            this.pn_tieuDe_ck.Size = new System.Drawing.Size(64, 190);
            this.pn_tieuDe_ck.TabIndex = 8;
            this.pn_tieuDe_ck.TabStop = true;
            this.ifS2008_Panel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel38.Controls.Add(this.ifS2008_Panel42);
            this.ifS2008_Panel38.Location = new System.Drawing.Point(0, 155);
            this.ifS2008_Panel38.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel38.Name = "ifS2008_Panel38";
            this.ifS2008_Panel38.Size = new System.Drawing.Size(67, 1);
            this.ifS2008_Panel38.TabIndex = 129;
            this.ifS2008_Panel42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel42.Location = new System.Drawing.Point(60, -4);
            this.ifS2008_Panel42.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel42.Name = "ifS2008_Panel42";
            this.ifS2008_Panel42.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel42.TabIndex = 126;

            this.ckDM_BAOCAO__TITLE5.AutoSize = true;
            this.ckDM_BAOCAO__TITLE5.HandledOnCheckChanged = false;
            this.ckDM_BAOCAO__TITLE5.keyPressActive = true;
            this.ckDM_BAOCAO__TITLE5.Location = new System.Drawing.Point(24, 133);
            this.ckDM_BAOCAO__TITLE5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckDM_BAOCAO__TITLE5.Name = "ckDM_BAOCAO__TITLE5";
            this.ckDM_BAOCAO__TITLE5.Size = new System.Drawing.Size(18, 17);
            this.ckDM_BAOCAO__TITLE5.TabIndex = 12;
            this.ckDM_BAOCAO__TITLE5.UseVisualStyleBackColor = true;
            this.ckDM_BAOCAO__TITLE5.CheckedChanged += new System.EventHandler(this.ckDM_BAOCAO__TITLE5_CheckedChanged);
            // 
            // ckDM_BAOCAO__TITLE4
            // 
            this.ckDM_BAOCAO__TITLE4.AutoSize = true;
            this.ckDM_BAOCAO__TITLE4.HandledOnCheckChanged = false;
            this.ckDM_BAOCAO__TITLE4.keyPressActive = true;
            this.ckDM_BAOCAO__TITLE4.Location = new System.Drawing.Point(24, 103);
            this.ckDM_BAOCAO__TITLE4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckDM_BAOCAO__TITLE4.Name = "ckDM_BAOCAO__TITLE4";
            this.ckDM_BAOCAO__TITLE4.Size = new System.Drawing.Size(18, 17);
            this.ckDM_BAOCAO__TITLE4.TabIndex = 11;
            this.ckDM_BAOCAO__TITLE4.UseVisualStyleBackColor = true;
            this.ckDM_BAOCAO__TITLE4.CheckedChanged += new System.EventHandler(this.ckDM_BAOCAO__TITLE4_CheckedChanged);
            // 
            // ckDM_BAOCAO__TITLE3
            // 
            this.ckDM_BAOCAO__TITLE3.AutoSize = true;
            this.ckDM_BAOCAO__TITLE3.HandledOnCheckChanged = false;
            this.ckDM_BAOCAO__TITLE3.keyPressActive = true;
            this.ckDM_BAOCAO__TITLE3.Location = new System.Drawing.Point(24, 73);
            this.ckDM_BAOCAO__TITLE3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckDM_BAOCAO__TITLE3.Name = "ckDM_BAOCAO__TITLE3";
            this.ckDM_BAOCAO__TITLE3.Size = new System.Drawing.Size(18, 17);
            this.ckDM_BAOCAO__TITLE3.TabIndex = 10;
            this.ckDM_BAOCAO__TITLE3.UseVisualStyleBackColor = true;
            this.ckDM_BAOCAO__TITLE3.CheckedChanged += new System.EventHandler(this.ckDM_BAOCAO__TITLE3_CheckedChanged);
            // 
            // ckDM_BAOCAO__TITLE2
            // 
            this.ckDM_BAOCAO__TITLE2.AutoSize = true;
            this.ckDM_BAOCAO__TITLE2.HandledOnCheckChanged = false;
            this.ckDM_BAOCAO__TITLE2.keyPressActive = true;
            this.ckDM_BAOCAO__TITLE2.Location = new System.Drawing.Point(24, 39);
            this.ckDM_BAOCAO__TITLE2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckDM_BAOCAO__TITLE2.Name = "ckDM_BAOCAO__TITLE2";
            this.ckDM_BAOCAO__TITLE2.Size = new System.Drawing.Size(18, 17);
            this.ckDM_BAOCAO__TITLE2.TabIndex = 9;
            this.ckDM_BAOCAO__TITLE2.UseVisualStyleBackColor = true;
            this.ckDM_BAOCAO__TITLE2.CheckedChanged += new System.EventHandler(this.ckDM_BAOCAO__TITLE2_CheckedChanged);
            // 
            // ckDM_BAOCAO__TITLE1
            // 
            this.ckDM_BAOCAO__TITLE1.AutoSize = true;
            this.ckDM_BAOCAO__TITLE1.HandledOnCheckChanged = false;
            this.ckDM_BAOCAO__TITLE1.keyPressActive = true;
            this.ckDM_BAOCAO__TITLE1.Location = new System.Drawing.Point(24, 7);
            this.ckDM_BAOCAO__TITLE1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ckDM_BAOCAO__TITLE1.Name = "ckDM_BAOCAO__TITLE1";
            this.ckDM_BAOCAO__TITLE1.Size = new System.Drawing.Size(18, 17);
            this.ckDM_BAOCAO__TITLE1.TabIndex = 8;
            this.ckDM_BAOCAO__TITLE1.UseVisualStyleBackColor = true;
            this.ckDM_BAOCAO__TITLE1.CheckedChanged += new System.EventHandler(this.ckDM_BAOCAO__TITLE1_CheckedChanged);
            // 
            // ifS2008_Panel37
            // 
            this.ifS2008_Panel37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel37.Location = new System.Drawing.Point(0, 124);
            this.ifS2008_Panel37.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel37.Name = "ifS2008_Panel37";
            this.ifS2008_Panel37.Size = new System.Drawing.Size(67, 1);
            this.ifS2008_Panel37.TabIndex = 127;
            // 
            // ifS2008_Panel36
            // 
            this.ifS2008_Panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel36.Location = new System.Drawing.Point(0, 94);
            this.ifS2008_Panel36.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel36.Name = "ifS2008_Panel36";
            this.ifS2008_Panel36.Size = new System.Drawing.Size(67, 1);
            this.ifS2008_Panel36.TabIndex = 126;
            // 
            // ifS2008_Panel35
            // 
            this.ifS2008_Panel35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel35.Location = new System.Drawing.Point(0, 62);
            this.ifS2008_Panel35.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel35.Name = "ifS2008_Panel35";
            this.ifS2008_Panel35.Size = new System.Drawing.Size(67, 1);
            this.ifS2008_Panel35.TabIndex = 125;
            // 
            // ifS2008_Panel34
            // 
            this.ifS2008_Panel34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel34.Location = new System.Drawing.Point(0, 31);
            this.ifS2008_Panel34.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel34.Name = "ifS2008_Panel34";
            this.ifS2008_Panel34.Size = new System.Drawing.Size(67, 1);
            this.ifS2008_Panel34.TabIndex = 124;
            // 
            // ifS2008_CheckBox11
            // 
            this.ifS2008_CheckBox11.AutoSize = true;
            this.ifS2008_CheckBox11.Checked = true;
            this.ifS2008_CheckBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ifS2008_CheckBox11.HandledOnCheckChanged = false;
            this.ifS2008_CheckBox11.keyPressActive = true;
            this.ifS2008_CheckBox11.Location = new System.Drawing.Point(24, 164);
            this.ifS2008_CheckBox11.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_CheckBox11.Name = "ifS2008_CheckBox11";
            this.ifS2008_CheckBox11.Size = new System.Drawing.Size(18, 17);
            this.ifS2008_CheckBox11.TabIndex = 13;
            this.ifS2008_CheckBox11.TabStop = false;
            this.ifS2008_CheckBox11.UseVisualStyleBackColor = true;
            // 
            // ifS2008_CheckBox5
            // 
            this.ifS2008_CheckBox5.AutoSize = true;
            this.ifS2008_CheckBox5.Checked = true;
            this.ifS2008_CheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ifS2008_CheckBox5.Enabled = false;
            this.ifS2008_CheckBox5.HandledOnCheckChanged = false;
            this.ifS2008_CheckBox5.keyPressActive = true;
            this.ifS2008_CheckBox5.Location = new System.Drawing.Point(261, 128);
            this.ifS2008_CheckBox5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_CheckBox5.Name = "ifS2008_CheckBox5";
            this.ifS2008_CheckBox5.Size = new System.Drawing.Size(18, 17);
            this.ifS2008_CheckBox5.TabIndex = 126;
            this.ifS2008_CheckBox5.TabStop = false;
            this.ifS2008_CheckBox5.UseVisualStyleBackColor = true;
            // 
            // ifS2008_CheckBox4
            // 
            this.ifS2008_CheckBox4.AutoSize = true;
            this.ifS2008_CheckBox4.Enabled = false;
            this.ifS2008_CheckBox4.HandledOnCheckChanged = false;
            this.ifS2008_CheckBox4.keyPressActive = true;
            this.ifS2008_CheckBox4.Location = new System.Drawing.Point(261, 98);
            this.ifS2008_CheckBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_CheckBox4.Name = "ifS2008_CheckBox4";
            this.ifS2008_CheckBox4.Size = new System.Drawing.Size(18, 17);
            this.ifS2008_CheckBox4.TabIndex = 125;
            this.ifS2008_CheckBox4.TabStop = false;
            this.ifS2008_CheckBox4.UseVisualStyleBackColor = true;
            // 
            // ck_KiBaoCao
            // 
            this.ck_KiBaoCao.AutoSize = true;
            this.ck_KiBaoCao.Checked = true;
            this.ck_KiBaoCao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_KiBaoCao.HandledOnCheckChanged = false;
            this.ck_KiBaoCao.keyPressActive = true;
            this.ck_KiBaoCao.Location = new System.Drawing.Point(261, 66);
            this.ck_KiBaoCao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_KiBaoCao.Name = "ck_KiBaoCao";
            this.ck_KiBaoCao.Size = new System.Drawing.Size(18, 17);
            this.ck_KiBaoCao.TabIndex = 3;
            this.ck_KiBaoCao.TabStop = false;
            this.ck_KiBaoCao.UseVisualStyleBackColor = true;
            // 
            // ifS2008_CheckBox1
            // 
            this.ifS2008_CheckBox1.AutoSize = true;
            this.ifS2008_CheckBox1.Enabled = false;
            this.ifS2008_CheckBox1.HandledOnCheckChanged = false;
            this.ifS2008_CheckBox1.keyPressActive = true;
            this.ifS2008_CheckBox1.Location = new System.Drawing.Point(261, 36);
            this.ifS2008_CheckBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_CheckBox1.Name = "ifS2008_CheckBox1";
            this.ifS2008_CheckBox1.Size = new System.Drawing.Size(18, 17);
            this.ifS2008_CheckBox1.TabIndex = 1;
            this.ifS2008_CheckBox1.TabStop = false;
            this.ifS2008_CheckBox1.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel15
            // 
            this.ifS2008_Panel15.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ifS2008_Panel15.Controls.Add(this.lblNoidung);
            this.ifS2008_Panel15.Controls.Add(this.ifS2008_Panel41);
            this.ifS2008_Panel15.Controls.Add(this.lblHienthi);
            this.ifS2008_Panel15.Location = new System.Drawing.Point(-1, -1);
            this.ifS2008_Panel15.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel15.Name = "ifS2008_Panel15";
            this.ifS2008_Panel15.Size = new System.Drawing.Size(848, 30);
            this.ifS2008_Panel15.TabIndex = 118;
            // 
            // lblNoidung
            // 
            this.lblNoidung.app1 = null;
            this.lblNoidung.AutoSize = true;
            this.lblNoidung.currHeight = 0;
            this.lblNoidung.currWidth = 0;
            this.lblNoidung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoidung.ForeColor = System.Drawing.Color.White;
            this.lblNoidung.Location = new System.Drawing.Point(568, 9);
            this.lblNoidung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoidung.Name = "lblNoidung";
            this.lblNoidung.NewFont = null;
            this.lblNoidung.NewSize = 0F;
            this.lblNoidung.Size = new System.Drawing.Size(65, 17);
            this.lblNoidung.TabIndex = 0;
            this.lblNoidung.Text = "Nội dung";
            // 
            // ifS2008_Panel41
            // 
            this.ifS2008_Panel41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel41.Location = new System.Drawing.Point(237, -6);
            this.ifS2008_Panel41.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel41.Name = "ifS2008_Panel41";
            this.ifS2008_Panel41.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel41.TabIndex = 130;
            // 
            // lblHienthi
            // 
            this.lblHienthi.app1 = null;
            this.lblHienthi.AutoSize = true;
            this.lblHienthi.currHeight = 0;
            this.lblHienthi.currWidth = 0;
            this.lblHienthi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHienthi.ForeColor = System.Drawing.Color.White;
            this.lblHienthi.Location = new System.Drawing.Point(240, 1);
            this.lblHienthi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHienthi.Name = "lblHienthi";
            this.lblHienthi.NewFont = null;
            this.lblHienthi.NewSize = 0F;
            this.lblHienthi.Size = new System.Drawing.Size(56, 17);
            this.lblHienthi.TabIndex = 0;
            this.lblHienthi.Text = "Hiển thị";
            // 
            // ifS2008_Panel11
            // 
            this.ifS2008_Panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel11.Location = new System.Drawing.Point(243, 309);
            this.ifS2008_Panel11.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel11.Name = "ifS2008_Panel11";
            this.ifS2008_Panel11.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel11.TabIndex = 111;
            // 
            // cbbDM_BAOCAO__TITLE4
            // 
            this.cbbDM_BAOCAO__TITLE4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__TITLE4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__TITLE4.FormattingEnabled = true;
            this.cbbDM_BAOCAO__TITLE4.keyPressActive = true;
            this.cbbDM_BAOCAO__TITLE4.Location = new System.Drawing.Point(489, 279);
            this.cbbDM_BAOCAO__TITLE4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbbDM_BAOCAO__TITLE4.Name = "cbbDM_BAOCAO__TITLE4";
            this.cbbDM_BAOCAO__TITLE4.Size = new System.Drawing.Size(180, 24);
            this.cbbDM_BAOCAO__TITLE4.Sorted = true;
            this.cbbDM_BAOCAO__TITLE4.TabIndex = 24;
            // 
            // ifS2008_Panel10
            // 
            this.ifS2008_Panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel10.Location = new System.Drawing.Point(243, 277);
            this.ifS2008_Panel10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel10.Name = "ifS2008_Panel10";
            this.ifS2008_Panel10.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel10.TabIndex = 111;
            // 
            // cbbDM_BAOCAO__TITLE3
            // 
            this.cbbDM_BAOCAO__TITLE3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__TITLE3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__TITLE3.FormattingEnabled = true;
            this.cbbDM_BAOCAO__TITLE3.keyPressActive = true;
            this.cbbDM_BAOCAO__TITLE3.Location = new System.Drawing.Point(489, 247);
            this.cbbDM_BAOCAO__TITLE3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbbDM_BAOCAO__TITLE3.Name = "cbbDM_BAOCAO__TITLE3";
            this.cbbDM_BAOCAO__TITLE3.Size = new System.Drawing.Size(180, 24);
            this.cbbDM_BAOCAO__TITLE3.Sorted = true;
            this.cbbDM_BAOCAO__TITLE3.TabIndex = 21;
            // 
            // cbbDM_BAOCAO__TITLE2
            // 
            this.cbbDM_BAOCAO__TITLE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__TITLE2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__TITLE2.FormattingEnabled = true;
            this.cbbDM_BAOCAO__TITLE2.keyPressActive = true;
            this.cbbDM_BAOCAO__TITLE2.Location = new System.Drawing.Point(489, 217);
            this.cbbDM_BAOCAO__TITLE2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbbDM_BAOCAO__TITLE2.Name = "cbbDM_BAOCAO__TITLE2";
            this.cbbDM_BAOCAO__TITLE2.Size = new System.Drawing.Size(180, 24);
            this.cbbDM_BAOCAO__TITLE2.Sorted = true;
            this.cbbDM_BAOCAO__TITLE2.TabIndex = 18;
            // 
            // cbbDM_BAOCAO__TITLE1
            // 
            this.cbbDM_BAOCAO__TITLE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__TITLE1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__TITLE1.FormattingEnabled = true;
            this.cbbDM_BAOCAO__TITLE1.keyPressActive = true;
            this.cbbDM_BAOCAO__TITLE1.Location = new System.Drawing.Point(489, 186);
            this.cbbDM_BAOCAO__TITLE1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbbDM_BAOCAO__TITLE1.Name = "cbbDM_BAOCAO__TITLE1";
            this.cbbDM_BAOCAO__TITLE1.Size = new System.Drawing.Size(180, 24);
            this.cbbDM_BAOCAO__TITLE1.Sorted = true;
            this.cbbDM_BAOCAO__TITLE1.TabIndex = 15;
            // 
            // ifS2008_Panel14
            // 
            this.ifS2008_Panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel14.Location = new System.Drawing.Point(303, 58);
            this.ifS2008_Panel14.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel14.Name = "ifS2008_Panel14";
            this.ifS2008_Panel14.Size = new System.Drawing.Size(1, 375);
            this.ifS2008_Panel14.TabIndex = 113;
            // 
            // ifS2008_Panel9
            // 
            this.ifS2008_Panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel9.Location = new System.Drawing.Point(243, 246);
            this.ifS2008_Panel9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel9.Name = "ifS2008_Panel9";
            this.ifS2008_Panel9.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel9.TabIndex = 110;
            // 
            // ifS2008_Panel8
            // 
            this.ifS2008_Panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel8.Location = new System.Drawing.Point(243, 215);
            this.ifS2008_Panel8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel8.Name = "ifS2008_Panel8";
            this.ifS2008_Panel8.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel8.TabIndex = 109;
            // 
            // ifS2008_Panel7
            // 
            this.ifS2008_Panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel7.Location = new System.Drawing.Point(212, 153);
            this.ifS2008_Panel7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel7.Name = "ifS2008_Panel7";
            this.ifS2008_Panel7.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel7.TabIndex = 108;
            // 
            // ifS2008_Panel5
            // 
            this.ifS2008_Panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel5.Location = new System.Drawing.Point(212, 89);
            this.ifS2008_Panel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel5.Name = "ifS2008_Panel5";
            this.ifS2008_Panel5.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel5.TabIndex = 106;
            // 
            // ifS2008_Panel4
            // 
            this.ifS2008_Panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel4.Location = new System.Drawing.Point(212, 59);
            this.ifS2008_Panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel4.Name = "ifS2008_Panel4";
            this.ifS2008_Panel4.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel4.TabIndex = 105;
            // 
            // ifS2008_Panel3
            // 
            this.ifS2008_Panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel3.Location = new System.Drawing.Point(0, 27);
            this.ifS2008_Panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel3.Name = "ifS2008_Panel3";
            this.ifS2008_Panel3.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel3.TabIndex = 104;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.GroupBox_PagePrint);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage3.Size = new System.Drawing.Size(913, 573);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // GroupBox_PagePrint
            // 
            this.GroupBox_PagePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupBox_PagePrint.Controls.Add(this.ck_DM_BAOCAO__CHIAPHAN_TUDONG);
            this.GroupBox_PagePrint.Controls.Add(this.ck_Draw);
            this.GroupBox_PagePrint.Controls.Add(this.ifS2008_Label17);
            this.GroupBox_PagePrint.Controls.Add(this.ifS2008_Label4);
            this.GroupBox_PagePrint.Controls.Add(this.ifS2008_Label1);
            this.GroupBox_PagePrint.Controls.Add(this.ifS2008_Label15);
            this.GroupBox_PagePrint.Controls.Add(this.nudDM_BAOCAO__BOTTOMMARGIN);
            this.GroupBox_PagePrint.Controls.Add(this.nudDM_BAOCAO__TOPMARGIN);
            this.GroupBox_PagePrint.Controls.Add(this.nudDM_BAOCAO__LEFTMARGIN);
            this.GroupBox_PagePrint.Controls.Add(this.rdDM__BAOCAO__ORIENTATIO_Lan);
            this.GroupBox_PagePrint.Controls.Add(this.rdDM__BAOCAO__ORIENTATIO_Por);
            this.GroupBox_PagePrint.Controls.Add(this.cbbPageprint);
            this.GroupBox_PagePrint.Location = new System.Drawing.Point(16, 10);
            this.GroupBox_PagePrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.GroupBox_PagePrint.Name = "GroupBox_PagePrint";
            this.GroupBox_PagePrint.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.GroupBox_PagePrint.Size = new System.Drawing.Size(832, 261);
            this.GroupBox_PagePrint.TabIndex = 26;
            this.GroupBox_PagePrint.TabStop = false;
            this.GroupBox_PagePrint.Text = "Cài đặt trang in";
            // 
            // ck_DM_BAOCAO__CHIAPHAN_TUDONG
            // 
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.AutoSize = true;
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.HandledOnCheckChanged = false;
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.keyPressActive = true;
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Location = new System.Drawing.Point(155, 193);
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Name = "ck_DM_BAOCAO__CHIAPHAN_TUDONG";
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Size = new System.Drawing.Size(201, 21);
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.TabIndex = 145;
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Text = "Sử dụng chia phần tự động";
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.UseVisualStyleBackColor = true;
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Visible = false;
            // 
            // ck_Draw
            // 
            this.ck_Draw.AutoSize = true;
            this.ck_Draw.HandledOnCheckChanged = false;
            this.ck_Draw.keyPressActive = true;
            this.ck_Draw.Location = new System.Drawing.Point(155, 161);
            this.ck_Draw.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_Draw.Name = "ck_Draw";
            this.ck_Draw.Size = new System.Drawing.Size(120, 21);
            this.ck_Draw.TabIndex = 145;
            this.ck_Draw.Text = "Vẽ lại báo cáo";
            this.ck_Draw.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Label17
            // 
            this.ifS2008_Label17.app1 = null;
            this.ifS2008_Label17.AutoSize = true;
            this.ifS2008_Label17.currHeight = 0;
            this.ifS2008_Label17.currWidth = 0;
            this.ifS2008_Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label17.Location = new System.Drawing.Point(151, 37);
            this.ifS2008_Label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label17.Name = "ifS2008_Label17";
            this.ifS2008_Label17.NewFont = null;
            this.ifS2008_Label17.NewSize = 0F;
            this.ifS2008_Label17.Size = new System.Drawing.Size(48, 17);
            this.ifS2008_Label17.TabIndex = 144;
            this.ifS2008_Label17.Text = "Khổ in";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(425, 124);
            this.ifS2008_Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(76, 17);
            this.ifS2008_Label4.TabIndex = 143;
            this.ifS2008_Label4.Text = "Trừ lề dưới";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(425, 92);
            this.ifS2008_Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(74, 17);
            this.ifS2008_Label1.TabIndex = 143;
            this.ifS2008_Label1.Text = "Trừ lề trên";
            // 
            // ifS2008_Label15
            // 
            this.ifS2008_Label15.app1 = null;
            this.ifS2008_Label15.AutoSize = true;
            this.ifS2008_Label15.currHeight = 0;
            this.ifS2008_Label15.currWidth = 0;
            this.ifS2008_Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label15.Location = new System.Drawing.Point(425, 60);
            this.ifS2008_Label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.NewFont = null;
            this.ifS2008_Label15.NewSize = 0F;
            this.ifS2008_Label15.Size = new System.Drawing.Size(69, 17);
            this.ifS2008_Label15.TabIndex = 143;
            this.ifS2008_Label15.Text = "Trừ lề trái";
            // 
            // nudDM_BAOCAO__BOTTOMMARGIN
            // 
            this.nudDM_BAOCAO__BOTTOMMARGIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDM_BAOCAO__BOTTOMMARGIN.Location = new System.Drawing.Point(525, 123);
            this.nudDM_BAOCAO__BOTTOMMARGIN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudDM_BAOCAO__BOTTOMMARGIN.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudDM_BAOCAO__BOTTOMMARGIN.Name = "nudDM_BAOCAO__BOTTOMMARGIN";
            this.nudDM_BAOCAO__BOTTOMMARGIN.Size = new System.Drawing.Size(65, 22);
            this.nudDM_BAOCAO__BOTTOMMARGIN.TabIndex = 31;
            // 
            // nudDM_BAOCAO__TOPMARGIN
            // 
            this.nudDM_BAOCAO__TOPMARGIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDM_BAOCAO__TOPMARGIN.Location = new System.Drawing.Point(525, 91);
            this.nudDM_BAOCAO__TOPMARGIN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudDM_BAOCAO__TOPMARGIN.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudDM_BAOCAO__TOPMARGIN.Name = "nudDM_BAOCAO__TOPMARGIN";
            this.nudDM_BAOCAO__TOPMARGIN.Size = new System.Drawing.Size(65, 22);
            this.nudDM_BAOCAO__TOPMARGIN.TabIndex = 30;
            // 
            // nudDM_BAOCAO__LEFTMARGIN
            // 
            this.nudDM_BAOCAO__LEFTMARGIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDM_BAOCAO__LEFTMARGIN.Location = new System.Drawing.Point(525, 59);
            this.nudDM_BAOCAO__LEFTMARGIN.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nudDM_BAOCAO__LEFTMARGIN.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudDM_BAOCAO__LEFTMARGIN.Name = "nudDM_BAOCAO__LEFTMARGIN";
            this.nudDM_BAOCAO__LEFTMARGIN.Size = new System.Drawing.Size(65, 22);
            this.nudDM_BAOCAO__LEFTMARGIN.TabIndex = 29;
            // 
            // rdDM__BAOCAO__ORIENTATIO_Lan
            // 
            this.rdDM__BAOCAO__ORIENTATIO_Lan.AutoSize = true;
            this.rdDM__BAOCAO__ORIENTATIO_Lan.keyPressActive = true;
            this.rdDM__BAOCAO__ORIENTATIO_Lan.Location = new System.Drawing.Point(257, 116);
            this.rdDM__BAOCAO__ORIENTATIO_Lan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdDM__BAOCAO__ORIENTATIO_Lan.Name = "rdDM__BAOCAO__ORIENTATIO_Lan";
            this.rdDM__BAOCAO__ORIENTATIO_Lan.Size = new System.Drawing.Size(109, 21);
            this.rdDM__BAOCAO__ORIENTATIO_Lan.TabIndex = 28;
            this.rdDM__BAOCAO__ORIENTATIO_Lan.Text = "Chiều ngang";
            this.rdDM__BAOCAO__ORIENTATIO_Lan.UseVisualStyleBackColor = true;
            // 
            // rdDM__BAOCAO__ORIENTATIO_Por
            // 
            this.rdDM__BAOCAO__ORIENTATIO_Por.AutoSize = true;
            this.rdDM__BAOCAO__ORIENTATIO_Por.Checked = true;
            this.rdDM__BAOCAO__ORIENTATIO_Por.keyPressActive = true;
            this.rdDM__BAOCAO__ORIENTATIO_Por.Location = new System.Drawing.Point(155, 116);
            this.rdDM__BAOCAO__ORIENTATIO_Por.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rdDM__BAOCAO__ORIENTATIO_Por.Name = "rdDM__BAOCAO__ORIENTATIO_Por";
            this.rdDM__BAOCAO__ORIENTATIO_Por.Size = new System.Drawing.Size(92, 21);
            this.rdDM__BAOCAO__ORIENTATIO_Por.TabIndex = 27;
            this.rdDM__BAOCAO__ORIENTATIO_Por.TabStop = true;
            this.rdDM__BAOCAO__ORIENTATIO_Por.Text = "Chiều dọc";
            this.rdDM__BAOCAO__ORIENTATIO_Por.UseVisualStyleBackColor = true;
            // 
            // cbbPageprint
            // 
            this.cbbPageprint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPageprint.FormattingEnabled = true;
            this.cbbPageprint.keyPressActive = true;
            this.cbbPageprint.Location = new System.Drawing.Point(155, 60);
            this.cbbPageprint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbbPageprint.Name = "cbbPageprint";
            this.cbbPageprint.Size = new System.Drawing.Size(197, 24);
            this.cbbPageprint.Sorted = true;
            this.cbbPageprint.TabIndex = 26;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnDelete);
            this.tabPage4.Controls.Add(this.btnInsert);
            this.tabPage4.Controls.Add(this.btnSave);
            this.tabPage4.Controls.Add(this.cbbTK_TUDONG__TK_CHON);
            this.tabPage4.Controls.Add(this.ifS2008_Label6);
            this.tabPage4.Controls.Add(this.dgr_TK_TUDONG);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage4.Size = new System.Drawing.Size(913, 573);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.app1 = null;
            this.btnDelete.currHeight = 0;
            this.btnDelete.currWidth = 0;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Image = global::DynamicReport.Properties.Resources.xoa1;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(420, 5);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NewFont = null;
            this.btnDelete.NewSize = 0F;
            this.btnDelete.Size = new System.Drawing.Size(73, 28);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Xóa";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.app1 = null;
            this.btnInsert.currHeight = 0;
            this.btnInsert.currWidth = 0;
            this.btnInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInsert.Image = global::DynamicReport.Properties.Resources.Add;
            this.btnInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInsert.Location = new System.Drawing.Point(312, 5);
            this.btnInsert.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.NewFont = null;
            this.btnInsert.NewSize = 0F;
            this.btnInsert.Size = new System.Drawing.Size(100, 28);
            this.btnInsert.TabIndex = 3;
            this.btnInsert.Text = "&Thêm mới";
            this.btnInsert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::DynamicReport.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(755, 343);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Lưu lại";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbbTK_TUDONG__TK_CHON
            // 
            this.cbbTK_TUDONG__TK_CHON.FormattingEnabled = true;
            this.cbbTK_TUDONG__TK_CHON.keyPressActive = true;
            this.cbbTK_TUDONG__TK_CHON.Location = new System.Drawing.Point(128, 7);
            this.cbbTK_TUDONG__TK_CHON.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbbTK_TUDONG__TK_CHON.Name = "cbbTK_TUDONG__TK_CHON";
            this.cbbTK_TUDONG__TK_CHON.Size = new System.Drawing.Size(160, 24);
            this.cbbTK_TUDONG__TK_CHON.Sorted = true;
            this.cbbTK_TUDONG__TK_CHON.TabIndex = 2;
            this.cbbTK_TUDONG__TK_CHON.SelectedIndexChanged += new System.EventHandler(this.cbbTK_TUDONG__TK_CHON_SelectedIndexChanged);
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(12, 11);
            this.ifS2008_Label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(106, 17);
            this.ifS2008_Label6.TabIndex = 1;
            this.ifS2008_Label6.Text = "Tài khoản chọn";
            // 
            // dgr_TK_TUDONG
            // 
            this.dgr_TK_TUDONG.AcceptLostfocus = true;
            this.dgr_TK_TUDONG.AllHeader = ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>>)(resources.GetObject("dgr_TK_TUDONG.AllHeader")));
            this.dgr_TK_TUDONG.AllowUserToAddRows = false;
            this.dgr_TK_TUDONG.AllowUserToDeleteRows = false;
            this.dgr_TK_TUDONG.AllowUserToResizeRows = false;
            this.dgr_TK_TUDONG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgr_TK_TUDONG.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgr_TK_TUDONG.booAllowAddRowByHotKey = true;
            this.dgr_TK_TUDONG.booAllowAddRows = false;
            this.dgr_TK_TUDONG.booAllowAutoAddRows = true;
            this.dgr_TK_TUDONG.booAllowDeleteValueOnCell = true;
            this.dgr_TK_TUDONG.booAllowSelectNextCellWhenReadonly = true;
            this.dgr_TK_TUDONG.booEnableSaveWidthColumn = true;
            this.dgr_TK_TUDONG.booHandeUpdate = false;
            this.dgr_TK_TUDONG.booKeepFootRow = false;
            this.dgr_TK_TUDONG.ClearNumberFormatCols = false;
            this.dgr_TK_TUDONG.ColReadonlyName = "READONLY";
            this.dgr_TK_TUDONG.ColSplitsName = "SPLITS";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgr_TK_TUDONG.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        }
    }
}
