using IFS2008_Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicReport
{
    public partial class frmChuyenBaoCao
    {
        private IContainer components = null;
        private frmDM_BAOCAO owner;
        private object[] nodeInfo;
        private IFS2008_Button btnOk;
        private IFS2008_ComboBox cbxSoTheoDoi;
        private IFS2008_Label lblDen;
        private IFS2008_Button btnCancel;
       private IFS2008_Label lblChuyen;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new IFS2008_Button();
            this.cbxSoTheoDoi = new IFS2008_ComboBox();
            this.lblDen = new IFS2008_Label();
            this.btnCancel = new IFS2008_Button();
            this.lblChuyen = new IFS2008_Label();
            base.SuspendLayout();
            this.btnOk.app1 = null;
            this.btnOk.currHeight = 0;
            this.btnOk.currWidth = 0;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnOk.Image = Properties.Resources._checked;
            this.btnOk.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOk.Location = new Point(278, 58);
            this.btnOk.Name = "btnOk";
            this.btnOk.NewFont = null;
            this.btnOk.NewSize = 0f;
            this.btnOk.Size = new Size(75, 0x17);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.TextAlign = ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.cbxSoTheoDoi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxSoTheoDoi.FormattingEnabled = true;
            this.cbxSoTheoDoi.Location = new Point(0x5d, 0x1f);
            this.cbxSoTheoDoi.Name = "cbxSoTheoDoi";
            this.cbxSoTheoDoi.Size = new Size(0x155, 0x15);
            this.cbxSoTheoDoi.TabIndex = 2;
            this.lblDen.app1 = null;
            this.lblDen.AutoSize = true;
            this.lblDen.currHeight = 0;
            this.lblDen.currWidth = 0;
            this.lblDen.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDen.Location = new Point(12, 0x22);
            this.lblDen.Name = "lblDen";
            this.lblDen.NewFont = null;
            this.lblDen.NewSize = 0f;
            this.lblDen.Size = new Size(0x1b, 13);
            this.lblDen.TabIndex = 3;
            this.lblDen.Text = "Đến";
            this.btnCancel.app1 = null;
            this.btnCancel.currHeight = 0;
            this.btnCancel.currWidth = 0;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.Image = Properties.Resources.Exit;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(0x167, 0x3a);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NewFont = null;
            this.btnCancel.NewSize = 0f;
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Đóng";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblChuyen.app1 = null;
            this.lblChuyen.AutoSize = true;
            this.lblChuyen.currHeight = 0;
            this.lblChuyen.currWidth = 0;
            this.lblChuyen.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblChuyen.Location = new Point(12, 9);
            this.lblChuyen.Name = "lblChuyen";
            this.lblChuyen.NewFont = null;
            this.lblChuyen.NewSize = 0f;
            this.lblChuyen.Size = new Size(0x2e, 13);
            this.lblChuyen.TabIndex = 3;
            this.lblChuyen.Text = "Chuyển ";
            base.AcceptButton = this.btnOk;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.ClientSize = new Size(0x1ba, 90);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblDen);
            base.Controls.Add(this.lblChuyen);
            base.Controls.Add(this.cbxSoTheoDoi);
            base.Controls.Add(this.btnOk);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmChuyenBaoCao";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Chuyển báo cáo";
            base.Load += new EventHandler(this.frmChuyenBaoCao_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
