/*
 * Lays out the estimate-entry form: a toolbar over a split view, with a list on the left and, on
 * the right, a header group, a lines grid and a button bar.
 */
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    partial class frmCNCT_DUTOAN
    {
        /// <summary>The form's state, read by the action property of frmCNCT_DUTOAN.designer.cs.</summary>
        private enum Action
        {
            None, Add, Edit, Copy, Closing
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbMain = new IFS2008_ToolStrip_Standard();
            this.ifS2008_SplitContainer1 = new IFS2008_SplitContainer();
            this.btnGoTo = new IFS2008_btnGoTo();
            this.dgrLeft = new IFS2008_DataGridView();
            this.grbDetail = new IFS2008_GroupBox();
            this.lblCTU_DT01__SO_CTU = new IFS2008_Label();
            this.txtCTU_DT01__SO_CTU = new IFS2008_TextBox();
            this.lblCTU_DT01__NGAY_CTU = new IFS2008_Label();
            this.dtbCTU_DT01__NGAY_CTU = new IFS2008_DateTextBox();
            this.lblCTU_DT01__MA_LOAIDT = new IFS2008_Label();
            this.cbbCTU_DT01__MA_LOAIDT = new IFS2008_cbbListview_Label();
            this.pnlCTGS = new IFS2008_Panel();
            this.ifS2008_Label1 = new IFS2008_Label();
            this.txtCTU_DT01__SO_CTGS = new IFS2008_TextBox();
            this.dtbCTU_DT01__NGAY_CTGS = new IFS2008_DateTextBox();
            this.lblCTU_DT01__MA_CHUONG = new IFS2008_Label();
            this.cbbCTU_DT01__MA_CHUONG = new IFS2008_cbbListview_Label();
            this.lblCTU_DT01__MA_LOAIKHOAN = new IFS2008_Label();
            this.cbbCTU_DT01__MA_LOAIKHOAN = new IFS2008_cbbListview_Label();
            this.lblCTU_DT01__MA_PBAN = new IFS2008_Label();
            this.cbbCTU_DT01__MA_PBAN = new IFS2008_cbbListview_Label();
            this.lblCTU_DT01__DIEN_GIAI = new IFS2008_Label();
            this.txtCTU_DT01__DIEN_GIAI = new IFS2008_TextBox();
            this.gbCapNhat = new IFS2008_GroupBox();
            this.rbChuongLoaiKhoan = new IFS2008_RadioButton();
            this.rbMuc = new IFS2008_RadioButton();
            this.rbNhom = new IFS2008_RadioButton();
            this.gbHienThiTheo = new IFS2008_GroupBox();
            this.rbThang = new IFS2008_RadioButton();
            this.rbQuy = new IFS2008_RadioButton();
            this.panBtn = new IFS2008_Panel();
            this.btnAdd = new IFS2008_ButtonText();
            this.btnDel = new IFS2008_ButtonText();
            this.lblSoDong = new IFS2008_Label();
            this.lblTongCong = new IFS2008_Label();
            this.lblKetQuaTongCong = new IFS2008_Label();
            this.lblNote = new IFS2008_Label();
            this.dgrDetail = new IFS2008_DataGridView();
            this.ctmDgrDetail = new IFS2008_ContextMenuStrip();
            this.smiThemDong = new ToolStripMenuItem();
            this.smiXoaDong = new ToolStripMenuItem();
            this.ifS2008_SplitContainer1.Panel1.SuspendLayout();
            this.ifS2008_SplitContainer1.Panel2.SuspendLayout();
            this.ifS2008_SplitContainer1.SuspendLayout();
            this.grbDetail.SuspendLayout();
            this.panBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // tbMain
            // 
            this.tbMain.Name = "tbMain";
            this.tbMain.Dock = DockStyle.Top;
            // 
            // ifS2008_SplitContainer1: the estimates on the left, the estimate on the right
            // 
            this.ifS2008_SplitContainer1.Name = "ifS2008_SplitContainer1";
            this.ifS2008_SplitContainer1.Dock = DockStyle.Fill;
            this.ifS2008_SplitContainer1.Size = new Size(1000, 620);
            this.ifS2008_SplitContainer1.SplitterDistance = 230;
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.dgrLeft);
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.btnGoTo);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.dgrDetail);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.panBtn);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.grbDetail);
            this.btnGoTo.Name = "btnGoTo";
            this.btnGoTo.Dock = DockStyle.Top;
            this.dgrLeft.Name = "dgrLeft";
            this.dgrLeft.Dock = DockStyle.Fill;
            this.dgrLeft.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgrLeft.AllowUserToAddRows = false;
            this.dgrLeft.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // grbDetail: the estimate's header; each combo's caption is the label named after it
            // 
            this.grbDetail.Name = "grbDetail";
            this.grbDetail.Dock = DockStyle.Top;
            this.grbDetail.Size = new Size(770, 170);
            this.grbDetail.Controls.AddRange(new Control[] {
                this.lblCTU_DT01__SO_CTU, this.txtCTU_DT01__SO_CTU, this.lblCTU_DT01__NGAY_CTU, this.dtbCTU_DT01__NGAY_CTU,
                this.lblCTU_DT01__MA_LOAIDT, this.cbbCTU_DT01__MA_LOAIDT, this.pnlCTGS,
                this.lblCTU_DT01__MA_CHUONG, this.cbbCTU_DT01__MA_CHUONG, this.lblCTU_DT01__MA_LOAIKHOAN, this.cbbCTU_DT01__MA_LOAIKHOAN,
                this.lblCTU_DT01__MA_PBAN, this.cbbCTU_DT01__MA_PBAN, this.lblCTU_DT01__DIEN_GIAI, this.txtCTU_DT01__DIEN_GIAI,
                this.gbCapNhat, this.gbHienThiTheo });
            this.lblCTU_DT01__SO_CTU.Name = "lblCTU_DT01__SO_CTU";
            this.lblCTU_DT01__SO_CTU.Text = "Số chứng từ";
            this.lblCTU_DT01__SO_CTU.Location = new Point(8, 22);
            this.lblCTU_DT01__SO_CTU.Size = new Size(90, 18);
            this.txtCTU_DT01__SO_CTU.Name = "txtCTU_DT01__SO_CTU";
            this.txtCTU_DT01__SO_CTU.Location = new Point(100, 19);
            this.txtCTU_DT01__SO_CTU.Size = new Size(100, 20);
            this.txtCTU_DT01__SO_CTU.TabIndex = 1;
            this.lblCTU_DT01__NGAY_CTU.Name = "lblCTU_DT01__NGAY_CTU";
            this.lblCTU_DT01__NGAY_CTU.Text = "Ngày chứng từ";
            this.lblCTU_DT01__NGAY_CTU.Location = new Point(210, 22);
            this.lblCTU_DT01__NGAY_CTU.Size = new Size(85, 18);
            this.dtbCTU_DT01__NGAY_CTU.Name = "dtbCTU_DT01__NGAY_CTU";
            this.dtbCTU_DT01__NGAY_CTU.Location = new Point(296, 19);
            this.dtbCTU_DT01__NGAY_CTU.Size = new Size(80, 20);
            this.dtbCTU_DT01__NGAY_CTU.TabIndex = 2;
            this.lblCTU_DT01__MA_LOAIDT.Name = "lblCTU_DT01__MA_LOAIDT";
            this.lblCTU_DT01__MA_LOAIDT.Text = "Loại dự toán";
            this.lblCTU_DT01__MA_LOAIDT.Location = new Point(8, 48);
            this.lblCTU_DT01__MA_LOAIDT.Size = new Size(90, 18);
            this.cbbCTU_DT01__MA_LOAIDT.Name = "cbbCTU_DT01__MA_LOAIDT";
            this.cbbCTU_DT01__MA_LOAIDT.FormName = "frmDM_LOAIDT";
            this.cbbCTU_DT01__MA_LOAIDT.Location = new Point(100, 45);
            this.cbbCTU_DT01__MA_LOAIDT.Size = new Size(276, 22);
            this.cbbCTU_DT01__MA_LOAIDT.TabIndex = 0;
            this.pnlCTGS.Name = "pnlCTGS";
            this.pnlCTGS.Location = new Point(390, 16);
            this.pnlCTGS.Size = new Size(280, 26);
            this.pnlCTGS.Controls.AddRange(new Control[] { this.ifS2008_Label1, this.txtCTU_DT01__SO_CTGS, this.dtbCTU_DT01__NGAY_CTGS });
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.Text = "Số CTGS";
            this.ifS2008_Label1.Location = new Point(0, 6);
            this.ifS2008_Label1.Size = new Size(60, 18);
            this.txtCTU_DT01__SO_CTGS.Name = "txtCTU_DT01__SO_CTGS";
            this.txtCTU_DT01__SO_CTGS.Location = new Point(62, 3);
            this.txtCTU_DT01__SO_CTGS.Size = new Size(100, 20);
            this.txtCTU_DT01__SO_CTGS.TabIndex = 3;
            this.txtCTU_DT01__SO_CTGS.KeyDown += new KeyEventHandler(this.txtCTU_DT01__SO_CTGS_KeyDown);
            this.txtCTU_DT01__SO_CTGS.MouseDoubleClick += new MouseEventHandler(this.txtCTU_DT01__SO_CTGS_MouseDoubleClick);
            this.txtCTU_DT01__SO_CTGS.TextChanged += new System.EventHandler(this.txtCTU_DT01__SO_CTGS_TextChanged);
            this.dtbCTU_DT01__NGAY_CTGS.Name = "dtbCTU_DT01__NGAY_CTGS";
            this.dtbCTU_DT01__NGAY_CTGS.Location = new Point(166, 3);
            this.dtbCTU_DT01__NGAY_CTGS.Size = new Size(80, 20);
            this.dtbCTU_DT01__NGAY_CTGS.TabIndex = 4;
            this.lblCTU_DT01__MA_CHUONG.Name = "lblCTU_DT01__MA_CHUONG";
            this.lblCTU_DT01__MA_CHUONG.Visible = false;
            this.lblCTU_DT01__MA_CHUONG.Text = "Chương";
            this.lblCTU_DT01__MA_CHUONG.Location = new Point(8, 74);
            this.lblCTU_DT01__MA_CHUONG.Size = new Size(90, 18);
            this.cbbCTU_DT01__MA_CHUONG.Name = "cbbCTU_DT01__MA_CHUONG";
            this.cbbCTU_DT01__MA_CHUONG.Visible = false;
            this.cbbCTU_DT01__MA_CHUONG.FormName = "frmDM_CHUONG";
            this.cbbCTU_DT01__MA_CHUONG.Location = new Point(100, 71);
            this.cbbCTU_DT01__MA_CHUONG.Size = new Size(276, 22);
            this.cbbCTU_DT01__MA_CHUONG.TabIndex = 5;
            this.lblCTU_DT01__MA_LOAIKHOAN.Name = "lblCTU_DT01__MA_LOAIKHOAN";
            this.lblCTU_DT01__MA_LOAIKHOAN.Visible = false;
            this.lblCTU_DT01__MA_LOAIKHOAN.Text = "Loại khoản";
            this.lblCTU_DT01__MA_LOAIKHOAN.Location = new Point(390, 74);
            this.lblCTU_DT01__MA_LOAIKHOAN.Size = new Size(90, 18);
            this.cbbCTU_DT01__MA_LOAIKHOAN.Name = "cbbCTU_DT01__MA_LOAIKHOAN";
            this.cbbCTU_DT01__MA_LOAIKHOAN.Visible = false;
            this.cbbCTU_DT01__MA_LOAIKHOAN.FormName = "frmDM_LOAIKHOAN";
            this.cbbCTU_DT01__MA_LOAIKHOAN.Location = new Point(482, 71);
            this.cbbCTU_DT01__MA_LOAIKHOAN.Size = new Size(276, 22);
            this.cbbCTU_DT01__MA_LOAIKHOAN.TabIndex = 6;
            this.lblCTU_DT01__MA_PBAN.Name = "lblCTU_DT01__MA_PBAN";
            this.lblCTU_DT01__MA_PBAN.Text = "Phòng ban";
            this.lblCTU_DT01__MA_PBAN.Location = new Point(390, 48);
            this.lblCTU_DT01__MA_PBAN.Size = new Size(90, 18);
            this.cbbCTU_DT01__MA_PBAN.Name = "cbbCTU_DT01__MA_PBAN";
            this.cbbCTU_DT01__MA_PBAN.FormName = "frmDM_PBAN";
            this.cbbCTU_DT01__MA_PBAN.Location = new Point(482, 45);
            this.cbbCTU_DT01__MA_PBAN.Size = new Size(276, 22);
            this.cbbCTU_DT01__MA_PBAN.TabIndex = 7;
            this.lblCTU_DT01__DIEN_GIAI.Name = "lblCTU_DT01__DIEN_GIAI";
            this.lblCTU_DT01__DIEN_GIAI.Text = "Diễn giải";
            this.lblCTU_DT01__DIEN_GIAI.Location = new Point(8, 100);
            this.lblCTU_DT01__DIEN_GIAI.Size = new Size(90, 18);
            this.txtCTU_DT01__DIEN_GIAI.Name = "txtCTU_DT01__DIEN_GIAI";
            this.txtCTU_DT01__DIEN_GIAI.Location = new Point(100, 97);
            this.txtCTU_DT01__DIEN_GIAI.Size = new Size(658, 20);
            this.txtCTU_DT01__DIEN_GIAI.TabIndex = 8;
            this.gbCapNhat.Name = "gbCapNhat";
            this.gbCapNhat.Text = "Cập nhật theo";
            this.gbCapNhat.Location = new Point(8, 122);
            this.gbCapNhat.Size = new Size(368, 42);
            this.gbCapNhat.Controls.AddRange(new Control[] { this.rbChuongLoaiKhoan, this.rbMuc, this.rbNhom });
            this.rbChuongLoaiKhoan.Name = "rbChuongLoaiKhoan";
            this.rbChuongLoaiKhoan.Text = "Chương, loại khoản";
            this.rbChuongLoaiKhoan.Location = new Point(8, 16);
            this.rbChuongLoaiKhoan.Size = new Size(140, 20);
            this.rbChuongLoaiKhoan.Checked = true;
            this.rbMuc.Name = "rbMuc";
            this.rbMuc.Text = "Mục";
            this.rbMuc.Location = new Point(160, 16);
            this.rbMuc.Size = new Size(80, 20);
            this.rbNhom.Name = "rbNhom";
            this.rbNhom.Text = "Nhóm";
            this.rbNhom.Location = new Point(250, 16);
            this.rbNhom.Size = new Size(80, 20);
            this.gbHienThiTheo.Name = "gbHienThiTheo";
            this.gbHienThiTheo.Text = "Hiển thị theo";
            this.gbHienThiTheo.Location = new Point(390, 122);
            this.gbHienThiTheo.Size = new Size(200, 42);
            this.gbHienThiTheo.Controls.AddRange(new Control[] { this.rbThang, this.rbQuy });
            this.rbThang.Name = "rbThang";
            this.rbThang.Text = "Tháng";
            this.rbThang.Location = new Point(8, 16);
            this.rbThang.Size = new Size(80, 20);
            this.rbQuy.Name = "rbQuy";
            this.rbQuy.Text = "Quý";
            this.rbQuy.Location = new Point(100, 16);
            this.rbQuy.Size = new Size(80, 20);
            this.rbQuy.Checked = true;
            // 
            // panBtn: the line buttons, the total and the hints
            // 
            this.panBtn.Name = "panBtn";
            this.panBtn.Dock = DockStyle.Bottom;
            this.panBtn.Size = new Size(770, 50);
            this.panBtn.Controls.AddRange(new Control[] { this.btnAdd, this.btnDel, this.lblSoDong, this.lblTongCong, this.lblKetQuaTongCong, this.lblNote });
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Thêm dòng";
            this.btnAdd.Location = new Point(4, 3);
            this.btnAdd.Size = new Size(80, 23);
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "Xóa dòng";
            this.btnDel.Location = new Point(88, 3);
            this.btnDel.Size = new Size(80, 23);
            this.lblSoDong.Name = "lblSoDong";
            this.lblSoDong.Location = new Point(176, 7);
            this.lblSoDong.Size = new Size(100, 18);
            this.lblTongCong.Name = "lblTongCong";
            this.lblTongCong.Text = "Tổng cộng:";
            this.lblTongCong.Location = new Point(480, 7);
            this.lblTongCong.Size = new Size(80, 18);
            this.lblTongCong.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblKetQuaTongCong.Name = "lblKetQuaTongCong";
            this.lblKetQuaTongCong.Location = new Point(560, 5);
            this.lblKetQuaTongCong.Size = new Size(200, 20);
            this.lblKetQuaTongCong.TextAlign = ContentAlignment.MiddleRight;
            this.lblKetQuaTongCong.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblKetQuaTongCong.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblNote.Name = "lblNote";
            this.lblNote.Location = new Point(4, 29);
            this.lblNote.Size = new Size(760, 18);
            this.lblNote.ForeColor = Color.Blue;
            // 
            // dgrDetail: the estimate's lines
            // 
            this.dgrDetail.Name = "dgrDetail";
            this.dgrDetail.Dock = DockStyle.Fill;
            this.dgrDetail.AllowUserToAddRows = false;
            this.ctmDgrDetail.Name = "ctmDgrDetail";
            this.ctmDgrDetail.Items.AddRange(new ToolStripItem[] { this.smiThemDong, this.smiXoaDong });
            this.smiThemDong.Name = "smiThemDong";
            this.smiThemDong.Text = "Thêm dòng";
            this.smiXoaDong.Name = "smiXoaDong";
            this.smiXoaDong.Text = "Xóa dòng";
            // 
            // frmCNCT_DUTOAN
            // 
            this.Name = "frmCNCT_DUTOAN";
            this.Text = "Cập nhật chi tiết dự toán năm";
            this.ClientSize = new Size(1000, 645);
            this.Controls.Add(this.ifS2008_SplitContainer1);
            this.Controls.Add(this.tbMain);
            ((System.ComponentModel.ISupportInitialize)(this.dgrLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrDetail)).EndInit();
            this.panBtn.ResumeLayout(false);
            this.grbDetail.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel1.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel2.ResumeLayout(false);
            this.ifS2008_SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
