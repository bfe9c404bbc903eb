using System.Windows.Forms;
using IFS2008_Controls;

namespace DynamicReport
{
    partial class frmDM_BAOCAO_ThemNhom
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
            this.txtTenBieu = new IFS2008_Controls.IFS2008_TextBox();
            this.lblTenBieu = new IFS2008_Controls.IFS2008_Label();
            this.btnBoQua = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnDongY = new IFS2008_Controls.IFS2008_ButtonText();
            this.lblSoThuTu = new IFS2008_Controls.IFS2008_Label();
            this.txtSoThuTu = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.chkHidden = new IFS2008_Controls.IFS2008_CheckBox();
            this.SuspendLayout();
            // 
            // txtTenBieu
            // 
            this.txtTenBieu.app1 = null;
            this.txtTenBieu.booAlowSendTabByKeyArrow = true;
            this.txtTenBieu.currHeight = 0;
            this.txtTenBieu.currWidth = 0;
            this.txtTenBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenBieu.FormName = "";
            this.txtTenBieu.isUpper = false;
            this.txtTenBieu.keyName = "F3";
            this.txtTenBieu.keyNameOpenForm = "F10";
            this.txtTenBieu.keyPressActive = true;
            this.txtTenBieu.Location = new System.Drawing.Point(76, 12);
            this.txtTenBieu.MaxLength = 200;
            this.txtTenBieu.Name = "txtTenBieu";
            this.txtTenBieu.NewFont = null;
            this.txtTenBieu.NewSize = 0F;
            this.txtTenBieu.onlyInputNumber = false;
            this.txtTenBieu.Size = new System.Drawing.Size(350, 20);
            this.txtTenBieu.strToolTip = null;
            this.txtTenBieu.TabIndex = 2;
            // 
            // lblTenBieu
            // 
            this.lblTenBieu.app1 = null;
            this.lblTenBieu.AutoSize = true;
            this.lblTenBieu.currHeight = 0;
            this.lblTenBieu.currWidth = 0;
            this.lblTenBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTenBieu.Location = new System.Drawing.Point(12, 15);
            this.lblTenBieu.Name = "lblTenBieu";
            this.lblTenBieu.NewFont = null;
            this.lblTenBieu.NewSize = 0F;
            this.lblTenBieu.Size = new System.Drawing.Size(55, 13);
            this.lblTenBieu.TabIndex = 0;
            this.lblTenBieu.Text = "Tên nhóm";
            // 
            // btnBoQua
            // 
            this.btnBoQua.app1 = null;
            this.btnBoQua.currHeight = 0;
            this.btnBoQua.currWidth = 0;
            this.btnBoQua.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBoQua.Location = new System.Drawing.Point(222, 69);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.NewFont = null;
            this.btnBoQua.NewSize = 0F;
            this.btnBoQua.Size = new System.Drawing.Size(75, 23);
            this.btnBoQua.TabIndex = 11;
            this.btnBoQua.Text = "&Bỏ qua";
            this.btnBoQua.UseVisualStyleBackColor = true;
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // btnDongY
            // 
            this.btnDongY.app1 = null;
            this.btnDongY.currHeight = 0;
            this.btnDongY.currWidth = 0;
            this.btnDongY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDongY.Location = new System.Drawing.Point(141, 69);
            this.btnDongY.Name = "btnDongY";
            this.btnDongY.NewFont = null;
            this.btnDongY.NewSize = 0F;
            this.btnDongY.Size = new System.Drawing.Size(75, 23);
            this.btnDongY.TabIndex = 10;
            this.btnDongY.Text = "Đồ&ng ý";
            this.btnDongY.UseVisualStyleBackColor = true;
            this.btnDongY.Click += new System.EventHandler(this.btnDongY_Click);
            // 
            // lblSoThuTu
            // 
            this.lblSoThuTu.app1 = null;
            this.lblSoThuTu.AutoSize = true;
            this.lblSoThuTu.currHeight = 0;
            this.lblSoThuTu.currWidth = 0;
            this.lblSoThuTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoThuTu.Location = new System.Drawing.Point(12, 43);
            this.lblSoThuTu.Name = "lblSoThuTu";
            this.lblSoThuTu.NewFont = null;
            this.lblSoThuTu.NewSize = 0F;
            this.lblSoThuTu.Size = new System.Drawing.Size(50, 13);
            this.lblSoThuTu.TabIndex = 12;
            this.lblSoThuTu.Text = "Số thứ tự";
            // 
            // txtSoThuTu
            // 
            this.txtSoThuTu._AllowCelling = false;
            this.txtSoThuTu._blAlowWrite = false;
            this.txtSoThuTu._DecimalSeperate = '.';
            this.txtSoThuTu._GroupSeperate = ' ';
            this.txtSoThuTu._IsDecimal = false;
            this.txtSoThuTu._MaxLength = IFS2008_Controls.OverDecimal._17;
            this.txtSoThuTu._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal._0;
            this.txtSoThuTu._NumOfGroup = IFS2008_Controls.NumofGroup._3;
            this.txtSoThuTu._SetPathFileConfig = "confnb.resx";
            this.txtSoThuTu.AllowSoAm = false;
            this.txtSoThuTu.app1 = null;
            this.txtSoThuTu.booAlowSendTabByKeyArrow = true;
            this.txtSoThuTu.currHeight = 0;
            this.txtSoThuTu.currWidth = 0;
            this.txtSoThuTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoThuTu.FormName = "";
            this.txtSoThuTu.isUpper = false;
            this.txtSoThuTu.keyName = "F3";
            this.txtSoThuTu.keyNameOpenForm = "F10";
            this.txtSoThuTu.keyPressActive = true;
            this.txtSoThuTu.Location = new System.Drawing.Point(76, 38);
            this.txtSoThuTu.MaxLength = 100;
            this.txtSoThuTu.Name = "txtSoThuTu";
            this.txtSoThuTu.NewFont = null;
            this.txtSoThuTu.NewSize = 0;
            this.txtSoThuTu.onlyInputNumber = false;
            this.txtSoThuTu.Size = new System.Drawing.Size(71, 20);
            this.txtSoThuTu.strToolTip = null;
            this.txtSoThuTu.TabIndex = 3;
            this.txtSoThuTu.Text = "0";
            this.txtSoThuTu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoThuTu.Value = ((object)(0));
            // 
            // chkHidden
            // 
            this.chkHidden.AutoSize = true;
            this.chkHidden.keyPressActive = true;
            this.chkHidden.Location = new System.Drawing.Point(165, 42);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.Size = new System.Drawing.Size(81, 17);
            this.chkHidden.TabIndex = 17;
            this.chkHidden.Text = "Ẩn báo cáo";
            this.chkHidden.UseVisualStyleBackColor = true;
            this.chkHidden.Visible = false;
            // 
            // frmDM_BAOCAO_ThemNhom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 100);
            this.Controls.Add(this.chkHidden);
            this.Controls.Add(this.txtSoThuTu);
            this.Controls.Add(this.lblSoThuTu);
            this.Controls.Add(this.txtTenBieu);
            this.Controls.Add(this.lblTenBieu);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnDongY);
            this.Name = "frmDM_BAOCAO_ThemNhom";
            this.Text = "frmDM_BAOCAO_ThemNhom";
            this.Load += new System.EventHandler(this.frmDM_BAOCAO_ThemNhom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IFS2008_Controls.IFS2008_TextBox txtTenBieu;
        private IFS2008_Controls.IFS2008_Label lblTenBieu;
        private IFS2008_Controls.IFS2008_ButtonText btnBoQua;
        private IFS2008_Controls.IFS2008_ButtonText btnDongY;
        private IFS2008_Controls.IFS2008_Label lblSoThuTu;
        private IFS2008_TextBoxNumber txtSoThuTu;
        private IFS2008_CheckBox chkHidden;
    }
}
