namespace KETOAN
{
    public partial class frmPhieu
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new IFS2008_Controls.IFS2008_Button();
            this.btnOK = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_SplitContainer1 = new IFS2008_Controls.IFS2008_SplitContainer();
            this.pnleft = new IFS2008_Controls.IFS2008_Panel();
            this.pnContent = new IFS2008_Controls.IFS2008_Panel();
            this.lbHelp = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox2 = new IFS2008_Controls.IFS2008_GroupBox();
            this.pnTop = new IFS2008_Controls.IFS2008_Panel();
            this.rdoPhieuthu = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPhieuChi = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoUynhiemChi = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoDutoanNganSachKiemChuyenkhoan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoDutoanNganSachKiemLinhTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoVondautuTM = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoVondautuCK = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoRutTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraKinhPhiBangTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraKinhPhiBangChuyenKhoan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraVDTBangChuyenKhoan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNopTraVDTBangTienMat = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoBangke = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPhieuKeToan = new IFS2008_Controls.IFS2008_RadioButton();
            this.grbdiengiai = new IFS2008_Controls.IFS2008_GroupBox();
            this.pnBottom = new IFS2008_Controls.IFS2008_Panel();
            this.cbGopNoiDungKinhTe = new IFS2008_Controls.IFS2008_CheckBox();
            this.rdoPrint = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoPriview = new IFS2008_Controls.IFS2008_RadioButton();
            this.cbbCapNhatChucDanh = new IFS2008_Controls.IFS2008_CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ifS2008_SplitContainer1)).BeginInit();
            this.ifS2008_SplitContainer1.Panel1.SuspendLayout();
            this.ifS2008_SplitContainer1.Panel2.SuspendLayout();
            this.ifS2008_SplitContainer1.SuspendLayout();
            this.pnleft.SuspendLayout();
            this.ifS2008_GroupBox2.SuspendLayout();
            this.pnTop.SuspendLayout();
            this.grbdiengiai.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(300, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Thoát";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(134, 29);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&Xem chứng từ ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ifS2008_SplitContainer1
            // 
            this.ifS2008_SplitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ifS2008_SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ifS2008_SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.ifS2008_SplitContainer1.Name = "ifS2008_SplitContainer1";
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.pnleft);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.btnOK);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.btnClose);
            this.ifS2008_SplitContainer1.Panel2.Controls.Add(this.ifS2008_GroupBox2);
            this.ifS2008_SplitContainer1.Size = new System.Drawing.Size(1200, 700);
            this.ifS2008_SplitContainer1.SplitterDistance = 780;
            this.ifS2008_SplitContainer1.TabIndex = 90;
            // 
            // pnleft
            // 
            this.pnleft.Controls.Add(this.pnContent);
            this.pnleft.Controls.Add(this.lbHelp);
            this.pnleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnleft.AutoScroll = true;
            this.pnleft.Name = "pnleft";
            this.pnleft.TabIndex = 0;
            // 
            // pnContent
            // 
            this.pnContent.Location = new System.Drawing.Point(0, 0);
            this.pnContent.Name = "pnContent";
            this.pnContent.Size = new System.Drawing.Size(770, 650);
            this.pnContent.TabIndex = 1;
            // 
            // lbHelp
            // 
            this.lbHelp.AutoSize = true;
            this.lbHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.TabIndex = 32;
            // 
            // ifS2008_GroupBox2
            // 
            this.ifS2008_GroupBox2.Controls.Add(this.pnTop);
            this.ifS2008_GroupBox2.Location = new System.Drawing.Point(4, 0);
            this.ifS2008_GroupBox2.Name = "ifS2008_GroupBox2";
            this.ifS2008_GroupBox2.Size = new System.Drawing.Size(400, 420);
            this.ifS2008_GroupBox2.TabIndex = 3;
            this.ifS2008_GroupBox2.TabStop = false;
            // 
            // pnTop
            // 
            this.pnTop.Controls.Add(this.rdoPhieuthu);
            this.pnTop.Controls.Add(this.rdoPhieuChi);
            this.pnTop.Controls.Add(this.rdoUynhiemChi);
            this.pnTop.Controls.Add(this.rdoDutoanNganSachKiemChuyenkhoan);
            this.pnTop.Controls.Add(this.rdoDutoanNganSachKiemLinhTienMat);
            this.pnTop.Controls.Add(this.rdoVondautuTM);
            this.pnTop.Controls.Add(this.rdoVondautuCK);
            this.pnTop.Controls.Add(this.rdoRutTienMat);
            this.pnTop.Controls.Add(this.rdoNopTraKinhPhiBangTienMat);
            this.pnTop.Controls.Add(this.rdoNopTraKinhPhiBangChuyenKhoan);
            this.pnTop.Controls.Add(this.rdoNopTraVDTBangChuyenKhoan);
            this.pnTop.Controls.Add(this.rdoNopTraVDTBangTienMat);
            this.pnTop.Controls.Add(this.rdoBangke);
            this.pnTop.Controls.Add(this.rdoPhieuKeToan);
            this.pnTop.Controls.Add(this.grbdiengiai);
            this.pnTop.Controls.Add(this.cbbCapNhatChucDanh);
            this.pnTop.Location = new System.Drawing.Point(8, 14);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(386, 400);
            this.pnTop.TabIndex = 0;
            // 
            // rdoPhieuthu
            // 
            this.rdoPhieuthu.AutoSize = true;
            this.rdoPhieuthu.Enabled = false;
            this.rdoPhieuthu.Location = new System.Drawing.Point(8, 6);
            this.rdoPhieuthu.Name = "rdoPhieuthu";
            this.rdoPhieuthu.TabIndex = 0;
            this.rdoPhieuthu.Text = "Phiếu Thu";
            this.rdoPhieuthu.UseVisualStyleBackColor = true;
            this.rdoPhieuthu.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoPhieuChi
            // 
            this.rdoPhieuChi.AutoSize = true;
            this.rdoPhieuChi.Enabled = false;
            this.rdoPhieuChi.Location = new System.Drawing.Point(8, 26);
            this.rdoPhieuChi.Name = "rdoPhieuChi";
            this.rdoPhieuChi.TabIndex = 0;
            this.rdoPhieuChi.Text = "Phiếu Chi";
            this.rdoPhieuChi.UseVisualStyleBackColor = true;
            this.rdoPhieuChi.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoUynhiemChi
            // 
            this.rdoUynhiemChi.AutoSize = true;
            this.rdoUynhiemChi.Enabled = false;
            this.rdoUynhiemChi.Location = new System.Drawing.Point(8, 46);
            this.rdoUynhiemChi.Name = "rdoUynhiemChi";
            this.rdoUynhiemChi.TabIndex = 0;
            this.rdoUynhiemChi.Text = "Uỷ nhiệm chi";
            this.rdoUynhiemChi.UseVisualStyleBackColor = true;
            this.rdoUynhiemChi.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoDutoanNganSachKiemChuyenkhoan
            // 
            this.rdoDutoanNganSachKiemChuyenkhoan.AutoSize = true;
            this.rdoDutoanNganSachKiemChuyenkhoan.Enabled = false;
            this.rdoDutoanNganSachKiemChuyenkhoan.Location = new System.Drawing.Point(8, 66);
            this.rdoDutoanNganSachKiemChuyenkhoan.Name = "rdoDutoanNganSachKiemChuyenkhoan";
            this.rdoDutoanNganSachKiemChuyenkhoan.TabIndex = 0;
            this.rdoDutoanNganSachKiemChuyenkhoan.Text = "Giấy rút dự toán ngân sách kiêm chuyển khoản";
            this.rdoDutoanNganSachKiemChuyenkhoan.UseVisualStyleBackColor = true;
            this.rdoDutoanNganSachKiemChuyenkhoan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoDutoanNganSachKiemLinhTienMat
            // 
            this.rdoDutoanNganSachKiemLinhTienMat.AutoSize = true;
            this.rdoDutoanNganSachKiemLinhTienMat.Enabled = false;
            this.rdoDutoanNganSachKiemLinhTienMat.Location = new System.Drawing.Point(8, 86);
            this.rdoDutoanNganSachKiemLinhTienMat.Name = "rdoDutoanNganSachKiemLinhTienMat";
            this.rdoDutoanNganSachKiemLinhTienMat.TabIndex = 0;
            this.rdoDutoanNganSachKiemLinhTienMat.Text = "Giấy rút dự toán ngân sách kiêm lĩnh tiền mặt";
            this.rdoDutoanNganSachKiemLinhTienMat.UseVisualStyleBackColor = true;
            this.rdoDutoanNganSachKiemLinhTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoVondautuTM
            // 
            this.rdoVondautuTM.AutoSize = true;
            this.rdoVondautuTM.Enabled = false;
            this.rdoVondautuTM.Location = new System.Drawing.Point(8, 106);
            this.rdoVondautuTM.Name = "rdoVondautuTM";
            this.rdoVondautuTM.TabIndex = 0;
            this.rdoVondautuTM.Text = "Giấy rút vốn đầu tư Kiêm LTM";
            this.rdoVondautuTM.UseVisualStyleBackColor = true;
            this.rdoVondautuTM.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoVondautuCK
            // 
            this.rdoVondautuCK.AutoSize = true;
            this.rdoVondautuCK.Enabled = false;
            this.rdoVondautuCK.Location = new System.Drawing.Point(8, 126);
            this.rdoVondautuCK.Name = "rdoVondautuCK";
            this.rdoVondautuCK.TabIndex = 0;
            this.rdoVondautuCK.Text = "Giấy rút vốn đầu tư Kiêm CK";
            this.rdoVondautuCK.UseVisualStyleBackColor = true;
            this.rdoVondautuCK.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoRutTienMat
            // 
            this.rdoRutTienMat.AutoSize = true;
            this.rdoRutTienMat.Enabled = false;
            this.rdoRutTienMat.Location = new System.Drawing.Point(8, 146);
            this.rdoRutTienMat.Name = "rdoRutTienMat";
            this.rdoRutTienMat.TabIndex = 0;
            this.rdoRutTienMat.Text = "Rút tiền mặt";
            this.rdoRutTienMat.UseVisualStyleBackColor = true;
            this.rdoRutTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraKinhPhiBangTienMat
            // 
            this.rdoNopTraKinhPhiBangTienMat.AutoSize = true;
            this.rdoNopTraKinhPhiBangTienMat.Enabled = false;
            this.rdoNopTraKinhPhiBangTienMat.Location = new System.Drawing.Point(8, 166);
            this.rdoNopTraKinhPhiBangTienMat.Name = "rdoNopTraKinhPhiBangTienMat";
            this.rdoNopTraKinhPhiBangTienMat.TabIndex = 0;
            this.rdoNopTraKinhPhiBangTienMat.Text = "Nộp trả kinh phí bằng tiền mặt";
            this.rdoNopTraKinhPhiBangTienMat.UseVisualStyleBackColor = true;
            this.rdoNopTraKinhPhiBangTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraKinhPhiBangChuyenKhoan
            // 
            this.rdoNopTraKinhPhiBangChuyenKhoan.AutoSize = true;
            this.rdoNopTraKinhPhiBangChuyenKhoan.Enabled = false;
            this.rdoNopTraKinhPhiBangChuyenKhoan.Location = new System.Drawing.Point(8, 186);
            this.rdoNopTraKinhPhiBangChuyenKhoan.Name = "rdoNopTraKinhPhiBangChuyenKhoan";
            this.rdoNopTraKinhPhiBangChuyenKhoan.TabIndex = 0;
            this.rdoNopTraKinhPhiBangChuyenKhoan.Text = "Nộp trả kinh phí bằng chuyển khoản";
            this.rdoNopTraKinhPhiBangChuyenKhoan.UseVisualStyleBackColor = true;
            this.rdoNopTraKinhPhiBangChuyenKhoan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraVDTBangChuyenKhoan
            // 
            this.rdoNopTraVDTBangChuyenKhoan.AutoSize = true;
            this.rdoNopTraVDTBangChuyenKhoan.Enabled = false;
            this.rdoNopTraVDTBangChuyenKhoan.Location = new System.Drawing.Point(8, 206);
            this.rdoNopTraVDTBangChuyenKhoan.Name = "rdoNopTraVDTBangChuyenKhoan";
            this.rdoNopTraVDTBangChuyenKhoan.TabIndex = 0;
            this.rdoNopTraVDTBangChuyenKhoan.Text = "Nộp trả vốn đầu tư bằng chuyển khoản";
            this.rdoNopTraVDTBangChuyenKhoan.UseVisualStyleBackColor = true;
            this.rdoNopTraVDTBangChuyenKhoan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoNopTraVDTBangTienMat
            // 
            this.rdoNopTraVDTBangTienMat.AutoSize = true;
            this.rdoNopTraVDTBangTienMat.Enabled = false;
            this.rdoNopTraVDTBangTienMat.Location = new System.Drawing.Point(8, 226);
            this.rdoNopTraVDTBangTienMat.Name = "rdoNopTraVDTBangTienMat";
            this.rdoNopTraVDTBangTienMat.TabIndex = 0;
            this.rdoNopTraVDTBangTienMat.Text = "Nộp trả vốn đầu tư bằng tiền mặt";
            this.rdoNopTraVDTBangTienMat.UseVisualStyleBackColor = true;
            this.rdoNopTraVDTBangTienMat.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoBangke
            // 
            this.rdoBangke.AutoSize = true;
            this.rdoBangke.Enabled = false;
            this.rdoBangke.Location = new System.Drawing.Point(8, 246);
            this.rdoBangke.Name = "rdoBangke";
            this.rdoBangke.TabIndex = 0;
            this.rdoBangke.Text = "Bảng kê chứng từ";
            this.rdoBangke.UseVisualStyleBackColor = true;
            this.rdoBangke.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // rdoPhieuKeToan
            // 
            this.rdoPhieuKeToan.AutoSize = true;
            this.rdoPhieuKeToan.Enabled = false;
            this.rdoPhieuKeToan.Location = new System.Drawing.Point(8, 266);
            this.rdoPhieuKeToan.Name = "rdoPhieuKeToan";
            this.rdoPhieuKeToan.TabIndex = 0;
            this.rdoPhieuKeToan.Text = "Phiếu kế toán";
            this.rdoPhieuKeToan.UseVisualStyleBackColor = true;
            this.rdoPhieuKeToan.CheckedChanged += new System.EventHandler(this.rdoPhieuthu_CheckedChanged);
            // 
            // grbdiengiai
            // 
            this.grbdiengiai.Controls.Add(this.pnBottom);
            this.grbdiengiai.Location = new System.Drawing.Point(4, 290);
            this.grbdiengiai.Name = "grbdiengiai";
            this.grbdiengiai.Size = new System.Drawing.Size(370, 90);
            this.grbdiengiai.TabIndex = 4;
            this.grbdiengiai.TabStop = false;
            // 
            // pnBottom
            // 
            this.pnBottom.Controls.Add(this.cbGopNoiDungKinhTe);
            this.pnBottom.Controls.Add(this.rdoPrint);
            this.pnBottom.Controls.Add(this.rdoPriview);
            this.pnBottom.Location = new System.Drawing.Point(6, 14);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(300, 72);
            this.pnBottom.TabIndex = 0;
            // 
            // cbGopNoiDungKinhTe
            // 
            this.cbGopNoiDungKinhTe.AutoSize = true;
            this.cbGopNoiDungKinhTe.Checked = true;
            this.cbGopNoiDungKinhTe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGopNoiDungKinhTe.Location = new System.Drawing.Point(4, 50);
            this.cbGopNoiDungKinhTe.Name = "cbGopNoiDungKinhTe";
            this.cbGopNoiDungKinhTe.TabIndex = 5;
            this.cbGopNoiDungKinhTe.Text = "Gộp mã nội dung kinh tế";
            this.cbGopNoiDungKinhTe.UseVisualStyleBackColor = true;
            // 
            // rdoPrint
            // 
            this.rdoPrint.AutoSize = true;
            this.rdoPrint.Checked = true;
            this.rdoPrint.Location = new System.Drawing.Point(4, 4);
            this.rdoPrint.Name = "rdoPrint";
            this.rdoPrint.TabIndex = 0;
            this.rdoPrint.TabStop = true;
            this.rdoPrint.Text = "Diễn giải mặc định";
            this.rdoPrint.UseVisualStyleBackColor = true;
            // 
            // rdoPriview
            // 
            this.rdoPriview.AutoSize = true;
            this.rdoPriview.Location = new System.Drawing.Point(4, 27);
            this.rdoPriview.Name = "rdoPriview";
            this.rdoPriview.TabIndex = 0;
            this.rdoPriview.Text = "Diễn giải theo MLNS";
            this.rdoPriview.UseVisualStyleBackColor = true;
            // 
            // cbbCapNhatChucDanh
            // 
            this.cbbCapNhatChucDanh.AutoSize = true;
            this.cbbCapNhatChucDanh.Location = new System.Drawing.Point(8, 380);
            this.cbbCapNhatChucDanh.Name = "cbbCapNhatChucDanh";
            this.cbbCapNhatChucDanh.TabIndex = 5;
            this.cbbCapNhatChucDanh.Text = "Cập nhật chức danh";
            this.cbbCapNhatChucDanh.UseVisualStyleBackColor = false;
            this.cbbCapNhatChucDanh.CheckedChanged += new System.EventHandler(this.cbbCapNhatChucDanh_CheckedChanged);
            // 
            // frmPhieu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.ifS2008_SplitContainer1);
            this.Name = "frmPhieu";
            this.Text = "In phiếu";
            this.Load += new System.EventHandler(this.frmPhieu_Load);
            this.ifS2008_SplitContainer1.Panel1.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ifS2008_SplitContainer1)).EndInit();
            this.ifS2008_SplitContainer1.ResumeLayout(false);
            this.pnleft.ResumeLayout(false);
            this.pnleft.PerformLayout();
            this.ifS2008_GroupBox2.ResumeLayout(false);
            this.pnTop.ResumeLayout(false);
            this.pnTop.PerformLayout();
            this.grbdiengiai.ResumeLayout(false);
            this.pnBottom.ResumeLayout(false);
            this.pnBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
