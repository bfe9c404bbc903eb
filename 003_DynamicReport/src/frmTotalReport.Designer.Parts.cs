/*
 * Positions the filter tab's period and option controls. It then adds the form's top-level
 * controls and resumes the suspended containers' layout, so the form is laid out once at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicReport
{
    /// <summary>
    /// The two parts of frmTotalReport's designer code that the other parts call and lack: part 2 lays out the filter
    /// tab's period and option boxes (the controls InitializeComponent creates and no other part places), part 8 puts
    /// the toolbar, tree and tabs on the form and ends the layout.
    /// </summary>
    public partial class frmTotalReport
    {
        /// <summary>
        /// A null text leaves Text unchanged, while an empty string clears it.
        /// </summary>
        private void setBox(Control c, string name, int x, int y, int w, int h, int tabIndex, string text)
        {
            c.Name = name;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            c.TabIndex = tabIndex;
            if (text != null)
                c.Text = text;
        }

        private void InitializeComponentPart2()
        {
            // ifS2008_GroupBox1: the period and the amount options
            this.ifS2008_GroupBox1.Controls.Add(this.lblDM__BAOCAO_CHOICE1);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbDM_BACAO__CHOICE_PRIMARY);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbDM_BACAO__CHOICE_THANGQUY);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbDM_BACAO__CHOICE1);
            this.ifS2008_GroupBox1.Controls.Add(this.ckDM_BAOCAO__QUYDOI_NTE);
            this.ifS2008_GroupBox1.Controls.Add(this.ckDM_BAOCAO__TONGHOP_DV);
            this.ifS2008_GroupBox1.Controls.Add(this.lblDM_BACAO__LUYKE);
            this.ifS2008_GroupBox1.Controls.Add(this.dtDM_BACAO__LUYKE);
            this.setBox(this.ifS2008_GroupBox1, "ifS2008_GroupBox1", 8, 4, 895, 150, 0, "Kỳ báo cáo");
            this.setBox(this.lblDM__BAOCAO_CHOICE1, "lblDM__BAOCAO_CHOICE1", 12, 26, 90, 17, 0, "Báo cáo theo");
            this.setBox(this.cbbDM_BACAO__CHOICE_PRIMARY, "cbbDM_BACAO__CHOICE_PRIMARY", 110, 22, 120, 24, 1, null);
            this.cbbDM_BACAO__CHOICE_PRIMARY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndexChanged += new EventHandler(this.cbbDM_BACAO__CHOICE_PRIMARY_SelectedIndexChanged);
            this.setBox(this.panelDayToDay, "panelDayToDay", 240, 18, 430, 30, 2, null);
            this.panelDayToDay.Controls.Add(this.lblDM_BACAO__NGAY_DAU);
            this.panelDayToDay.Controls.Add(this.dtDM_BACAO__NGAY_DAU);
            this.panelDayToDay.Controls.Add(this.lblDM_BACAO__NGAY_CUOI);
            this.panelDayToDay.Controls.Add(this.dtDM_BACAO__NGAY_CUOI);
            this.setBox(this.lblDM_BACAO__NGAY_DAU, "lblDM_BACAO__NGAY_DAU", 0, 8, 60, 17, 0, "Từ ngày");
            this.setBox(this.dtDM_BACAO__NGAY_DAU, "dtDM_BACAO__NGAY_DAU", 62, 4, 110, 24, 1, null);
            this.setBox(this.lblDM_BACAO__NGAY_CUOI, "lblDM_BACAO__NGAY_CUOI", 190, 8, 70, 17, 2, "Đến ngày");
            this.setBox(this.dtDM_BACAO__NGAY_CUOI, "dtDM_BACAO__NGAY_CUOI", 262, 4, 110, 24, 3, null);
            this.setBox(this.cbbDM_BACAO__CHOICE_THANGQUY, "cbbDM_BACAO__CHOICE_THANGQUY", 240, 22, 160, 24, 3, null);
            this.cbbDM_BACAO__CHOICE_THANGQUY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndexChanged += new EventHandler(this.cbbDM_BACAO__CHOICE_THANGQUY_SelectedIndexChanged);
            this.setBox(this.txtNam, "txtNam", 240, 22, 80, 24, 4, null);
            this.setBox(this.cbbDM_BACAO__CHOICE1, "cbbDM_BACAO__CHOICE1", 690, 22, 190, 24, 5, null);
            this.cbbDM_BACAO__CHOICE1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbDM_BACAO__CHOICE1.SelectedIndexChanged += new EventHandler(this.cbbDM_BACAO__CHOICE1_SelectedIndexChanged);

            this.setBox(this.ifS2008_Label5, "ifS2008_Label5", 12, 58, 90, 17, 6, "Kiểu in");
            this.setBox(this.cbb_KieuIN, "cbb_KieuIN", 110, 54, 150, 24, 7, null);
            this.cbb_KieuIN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.setBox(this.ckDM_BAOCAO__IN_DVT, "ckDM_BAOCAO__IN_DVT", 280, 56, 120, 21, 8, "In đơn vị tính");
            this.setBox(this.lblDM_TTE__TEN_DVT, "lblDM_TTE__TEN_DVT", 410, 58, 80, 17, 9, "Đơn vị tính");
            this.setBox(this.cbbDM_TTE__TEN_DVT, "cbbDM_TTE__TEN_DVT", 495, 54, 110, 24, 10, null);
            this.cbbDM_TTE__TEN_DVT.DropDownStyle = ComboBoxStyle.DropDownList;

            this.setBox(this.ckDM_BAOCAO__QUYDOI_NTE, "ckDM_BAOCAO__QUYDOI_NTE", 12, 88, 140, 21, 11, "Quy đổi ngoại tệ");
            this.ckDM_BAOCAO__QUYDOI_NTE.CheckedChanged += new EventHandler(this.ckDM_BAOCAO__QUYDOI_NTE_CheckedChanged);
            this.setBox(this.cbbDM_TTE__MA_TTE, "cbbDM_TTE__MA_TTE", 160, 86, 80, 24, 12, null);
            this.cbbDM_TTE__MA_TTE.SelectedIndexChanged += new EventHandler(this.cbbDM_TTE__MA_TTE_SelectedIndexChanged);
            this.setBox(this.lblDM_TTE__TYGIA_NTE, "lblDM_TTE__TYGIA_NTE", 250, 90, 50, 17, 13, "Tỷ giá");
            this.setBox(this.txtDM_TTE__TYGIA_NTE, "txtDM_TTE__TYGIA_NTE", 300, 86, 120, 24, 14, null);
            this.setBox(this.ckDM_BAOCAO__TONGHOP_DV, "ckDM_BAOCAO__TONGHOP_DV", 440, 88, 210, 21, 15, "Xuất dữ liệu gửi cấp trên");
            this.ckDM_BAOCAO__TONGHOP_DV.CheckedChanged += new EventHandler(this.ckDM_BAOCAO__TONGHOP_DV_CheckedChanged);
            this.setBox(this.ifS2008_Cb_CapNhatChucDanh, "ifS2008_Cb_CapNhatChucDanh", 660, 88, 180, 21, 16, "Cập nhật chức danh");

            this.setBox(this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN, "ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN", 12, 118, 190, 21, 17, "Gộp loại và loại khoản");
            this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.CheckedChanged += new EventHandler(this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN_CheckedChanged);
            this.setBox(this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC, "ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC", 210, 118, 190, 21, 18, "Gộp mục và tiểu mục");
            this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.CheckedChanged += new EventHandler(this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC_CheckedChanged);
            this.setBox(this.lblDM_BACAO__LUYKE, "lblDM_BACAO__LUYKE", 410, 122, 110, 17, 19, "Lũy kế từ ngày");
            this.setBox(this.dtDM_BACAO__LUYKE, "dtDM_BACAO__LUYKE", 520, 118, 110, 24, 20, null);

            this.setBox(this.pn_CTGS, "pn_CTGS", 410, 114, 470, 30, 21, null);
            this.pn_CTGS.Visible = false;
            this.pn_CTGS.Controls.Add(this.ifS2008_Label7);
            this.pn_CTGS.Controls.Add(this.cbbDM_CTGS_TEN_CTGS);
            this.setBox(this.ifS2008_Label7, "ifS2008_Label7", 0, 8, 120, 17, 0, "Chứng từ ghi sổ");
            this.setBox(this.cbbDM_CTGS_TEN_CTGS, "cbbDM_CTGS_TEN_CTGS", 125, 4, 330, 24, 1, null);
            this.setBox(this.pn_KINHPHI_DUYET, "pn_KINHPHI_DUYET", 410, 114, 470, 30, 22, null);
            this.pn_KINHPHI_DUYET.Visible = false;
            this.pn_KINHPHI_DUYET.Controls.Add(this.lblSoKinhPhiDuocDuyet);
            this.pn_KINHPHI_DUYET.Controls.Add(this.txt_KINHPHI_DUYET);
            this.setBox(this.lblSoKinhPhiDuocDuyet, "lblSoKinhPhiDuocDuyet", 0, 8, 160, 17, 0, "Số kinh phí được duyệt");
            this.setBox(this.txt_KINHPHI_DUYET, "txt_KINHPHI_DUYET", 165, 4, 160, 24, 1, null);
            this.setBox(this.ifS2008_Panel44, "ifS2008_Panel44", 0, 148, 895, 1, 23, null);
            this.ifS2008_Panel44.BackColor = Color.Black;

            // the filter grid and its notes
            this.setBox(this.dgr, "dgr", 8, 160, 895, 330, 1, null);
            this.dgr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.RowHeadersVisible = false;
            this.setBox(this.ckTK_TUDONG, "ckTK_TUDONG", 370, 506, 220, 21, 3, "Tự động lấy tài khoản đối ứng");
            this.ckTK_TUDONG.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.setBox(this.lbl_SO_TK, "lbl_SO_TK", 8, 536, 895, 34, 4, "");
            this.lbl_SO_TK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_SO_TK.ForeColor = Color.Red;
            this.lbl_SO_TK.Visible = false;

            this.saveFileDialog1.DefaultExt = "xml";
            this.openFileDialog1.DefaultExt = "xml";
        }

        private void InitializeComponentPart8()
        {
            // tabPage2: the titles
            this.tabPage2.Controls.Add(this.pnGrid);
            this.tabPage2.Location = new Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(4);
            this.tabPage2.Size = new Size(913, 573);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Tiêu đề";
            this.tabPage2.AutoScroll = true;
            this.tabPage2.UseVisualStyleBackColor = true;
            this.pnGrid.Controls.Add(this.pn_BIEU_CNO_AUTO);
            this.tabPage3.Text = "Trang in";
            this.tabPage4.Text = "Tài khoản tự động";
            // the contra-account grid, between the account box and the Save button (its part 2 gives no bounds)
            this.setBox(this.dgr_TK_TUDONG, "dgr_TK_TUDONG", 12, 40, 885, 295, 5, null);

            // the form
            this.Controls.Add(this.tab_main);
            this.Controls.Add(this.tviewChoice);
            this.Controls.Add(this.pnTop);
            this.Controls.Add(this.mainToolbar);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1084, 630);
            this.Name = "frmTotalReport";
            this.Text = "Báo cáo";
            this.KeyPreview = true;
            this.Load += new EventHandler(this.frm_TotalReport_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmTotalReport_FormClosing);

            this.mainToolbar.ResumeLayout(false);
            this.mainToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDM_BAOCAO__BOTTOMMARGIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDM_BAOCAO__TOPMARGIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDM_BAOCAO__LEFTMARGIN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgr_TK_TUDONG)).EndInit();
            Control[] suspended = { this.pnLOCTHEO_DKPS, this.pn_TSCD, this.pn_KINHPHI_DUYET, this.pn_CTGS, this.panelDayToDay,
                this.ifS2008_GroupBox1, this.tabPage1, this.pn_nhom5, this.pn_nhom4, this.pn_nhom3, this.pn_nhom2, this.pn_nhom1,
                this.pn_AnHeader, this.pn_InDongChiTiet, this.pn_XacNhanKhoBac, this.pn_MauSo, this.pn_NguoiAnKy, this.pn_CoQuanBH,
                this.pn_BangCanDoi, this.pn_NgayIn, this.ifS2008_Panel38, this.pn_tieuDe_ck, this.ifS2008_Panel15, this.pn_BIEU_CNO_AUTO,
                this.pnGrid, this.tabPage2, this.GroupBox_PagePrint, this.tabPage3, this.tabPage4, this.tab_main };
            foreach (Control c in suspended)
            {
                c.ResumeLayout(false);
                c.PerformLayout();
            }
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
