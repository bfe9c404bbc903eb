using System;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;

namespace DynamicReport
{
    /// <summary>
    /// frmDinhDangBieu's designer code, which the first commit lacks: the fields of frmDinhDangBieu.cs laid out on four
    /// tabs (columns of the report, group formats, indicators, text blocks). The format rows below the column grid are
    /// named by suffix (Nhom1..Nhom5, ChiTiet, TieuDe, KieuSo, TenBieu): the handlers find each row's font, style, size
    /// and colour boxes by those names, and each colour panel holds its sample label first.
    /// </summary>
    public partial class frmDinhDangBieu
    {
        private static void place(Control c, string name, int x, int y, int w, int h, string text)
        {
            c.Name = name;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            if (text != null)
                c.Text = text;
        }

        private void formatRow(Control parent, string suffix, Control caption, IFS2008_ComboBox cboPhongChu, IFS2008_ComboBox cboKieuChu,
            NumericUpDown numKichThuoc, IFS2008_Panel pnlColor, IFS2008_Label lblSample, int y)
        {
            parent.Controls.Add(caption);
            parent.Controls.Add(cboPhongChu);
            parent.Controls.Add(cboKieuChu);
            parent.Controls.Add(numKichThuoc);
            parent.Controls.Add(pnlColor);
            caption.Location = new Point(4, y + 3);
            caption.Size = new Size(110, 20);
            place(cboPhongChu, "cboPhongChu" + suffix, 118, y, 170, 24, null);
            place(cboKieuChu, "cboKieuChu" + suffix, 292, y, 100, 24, null);
            place(numKichThuoc, "numKichThuoc" + suffix, 396, y, 50, 24, null);
            numKichThuoc.Minimum = 6;
            numKichThuoc.Maximum = 72;
            numKichThuoc.Value = 10;
            place(pnlColor, "pnlColor" + suffix, 450, y, 190, 24, null);
            pnlColor.BorderStyle = BorderStyle.FixedSingle;
            pnlColor.Controls.Add(lblSample);
            place(lblSample, lblSample.Name, 2, 2, 184, 18, "AaBbCc 123");
            cboPhongChu.SelectedIndexChanged += new EventHandler(this.cboPhongChuKieuSo_SelectedIndexChanged);
            cboKieuChu.SelectedIndexChanged += new EventHandler(this.cboKieuChuKieuSo_SelectedIndexChanged);
            numKichThuoc.ValueChanged += new EventHandler(this.numKichThuocKieuSo_ValueChanged);
            pnlColor.MouseClick += new MouseEventHandler(this.pnlColorNhom1_MouseClick);
            lblSample.MouseClick += new MouseEventHandler(this.pnlColorNhom1_MouseClick);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab1 = new IFS2008_TabControl();
            this.tabPage1 = new TabPage();
            this.tabPageDinhDangNhom = new TabPage();
            this.tabPage_KhaiBaoChiTieu = new TabPage();
            this.tabPageChenVanBan = new TabPage();
            this.btnThoat = new IFS2008_ButtonText();
            this.btnDinhDangNhom = new IFS2008_ButtonText();
            this.btnSaveAs = new IFS2008_ButtonText();
            this.btnSave = new IFS2008_ButtonText();
            this.rdoDisable = new IFS2008_RadioButton();
            this.rdoShowAllColumns = new IFS2008_RadioButton();
            this.dgr = new IFS2008_DataGridView();
            this.colorDialog1 = new IFS2008_ColorDialog();
            this.pnlNgoai = new IFS2008_Panel();
            this.pnlNhom = new Panel();
            this.pnlNhom1Den5 = new IFS2008_Panel();
            this.panel2 = new Panel();
            this.gruSapXep = new IFS2008_GroupBox();
            this.ifS2008_GroupBox1 = new IFS2008_GroupBox();
            this.btnUp = new IFS2008_Button();
            this.btnDown = new IFS2008_Button();
            this.chkNhomTheoLK = new IFS2008_CheckBox();
            this.chkNhomTheoCTU = new IFS2008_CheckBox();
            this.chkTinhSoDuNhom1 = new IFS2008_CheckBox();
            this.lblHeightHeaderCol = new IFS2008_Label();
            this.ifS2008_Label19 = new IFS2008_Label();
            this.numHeightHeaderCol = new IFS2008_NumericUpDown();
            this.numHeightRow = new IFS2008_NumericUpDown();
            this.lblNhom1 = new IFS2008_ButtonText();
            this.lblNhom2 = new IFS2008_ButtonText();
            this.lblNhom3 = new IFS2008_ButtonText();
            this.lblNhom4 = new IFS2008_ButtonText();
            this.lblNhom5 = new IFS2008_ButtonText();
            this.ifS2008_ButtonText3 = new IFS2008_ButtonText();
            this.ifS2008_ButtonText4 = new IFS2008_ButtonText();
            this.ifS2008_ButtonText5 = new IFS2008_ButtonText();
            this.ifS2008_ButtonText6 = new IFS2008_ButtonText();
            this.cboDoiTuongNhom1 = new IFS2008_cbbListview();
            this.cboDoiTuongNhom2 = new IFS2008_cbbListview();
            this.cboDoiTuongNhom3 = new IFS2008_cbbListview();
            this.cboDoiTuongNhom4 = new IFS2008_cbbListview();
            this.cboDoiTuongNhom5 = new IFS2008_cbbListview();
            this.numTuViTriNhom1 = new NumericUpDown();
            this.numTuViTriNhom2 = new NumericUpDown();
            this.numTuViTriNhom3 = new NumericUpDown();
            this.numTuViTriNhom4 = new NumericUpDown();
            this.numTuViTriNhom5 = new NumericUpDown();
            this.numDoDaiNhom1 = new NumericUpDown();
            this.numDoDaiNhom2 = new NumericUpDown();
            this.numDoDaiNhom3 = new NumericUpDown();
            this.numDoDaiNhom4 = new NumericUpDown();
            this.numDoDaiNhom5 = new NumericUpDown();
            this.cboPhongChuNhom1 = new IFS2008_ComboBox();
            this.cboPhongChuNhom2 = new IFS2008_ComboBox();
            this.cboPhongChuNhom3 = new IFS2008_ComboBox();
            this.cboPhongChuNhom4 = new IFS2008_ComboBox();
            this.cboPhongChuNhom5 = new IFS2008_ComboBox();
            this.cboPhongChuChiTiet = new IFS2008_ComboBox();
            this.cboPhongChuTieuDe = new IFS2008_ComboBox();
            this.cboPhongChuKieuSo = new IFS2008_ComboBox();
            this.cboPhongChuTenBieu = new IFS2008_ComboBox();
            this.cboKieuChuNhom1 = new IFS2008_ComboBox();
            this.cboKieuChuNhom2 = new IFS2008_ComboBox();
            this.cboKieuChuNhom3 = new IFS2008_ComboBox();
            this.cboKieuChuNhom4 = new IFS2008_ComboBox();
            this.cboKieuChuNhom5 = new IFS2008_ComboBox();
            this.cboKieuChuChiTiet = new IFS2008_ComboBox();
            this.cboKieuChuTieuDe = new IFS2008_ComboBox();
            this.cboKieuChuKieuSo = new IFS2008_ComboBox();
            this.cboKieuChuTenBieu = new IFS2008_ComboBox();
            this.numKichThuocNhom1 = new NumericUpDown();
            this.numKichThuocNhom2 = new NumericUpDown();
            this.numKichThuocNhom3 = new NumericUpDown();
            this.numKichThuocNhom4 = new NumericUpDown();
            this.numKichThuocNhom5 = new NumericUpDown();
            this.numKichThuocChiTiet = new NumericUpDown();
            this.numKichThuocTieuDe = new NumericUpDown();
            this.numKichThuocKieuSo = new NumericUpDown();
            this.numKichThuocTenBieu = new NumericUpDown();
            this.pnlColorNhom1 = new IFS2008_Panel();
            this.pnlColorNhom2 = new IFS2008_Panel();
            this.pnlColorNhom3 = new IFS2008_Panel();
            this.pnlColorNhom4 = new IFS2008_Panel();
            this.pnlColorNhom5 = new IFS2008_Panel();
            this.pnlColorChiTiet = new IFS2008_Panel();
            this.pnlColorTieuDe = new IFS2008_Panel();
            this.pnlColorKieuSo = new IFS2008_Panel();
            this.pnlColorTenBieu = new IFS2008_Panel();
            this.ifS2008_Label14 = new IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Label();
            this.ifS2008_Label16 = new IFS2008_Label();
            this.ifS2008_Label17 = new IFS2008_Label();
            this.ifS2008_Label18 = new IFS2008_Label();
            this.ifS2008_Label22 = new IFS2008_Label();
            this.ifS2008_Label23 = new IFS2008_Label();
            this.lblKieuSo = new IFS2008_Label();
            this.ifS2008_Label26 = new IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Label();
            this.ifS2008_Label6 = new IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Label();
            this.ifS2008_Label8 = new IFS2008_Label();
            this.ifS2008_Label9 = new IFS2008_Label();
            this.ifS2008_Label10 = new IFS2008_Label();
            this.ifS2008_Label11 = new IFS2008_Label();
            this.ifS2008_Label12 = new IFS2008_Label();
            this.ifS2008_Label13 = new IFS2008_Label();
            this.cboTruongSapXep1 = new IFS2008_ComboBox();
            this.cboTruongSapXep2 = new IFS2008_ComboBox();
            this.cboTruongSapXep3 = new IFS2008_ComboBox();
            this.cboTruongSapXep4 = new IFS2008_ComboBox();
            this.cboTruongSapXep5 = new IFS2008_ComboBox();
            this.cboSapXep1 = new IFS2008_ComboBox();
            this.cboSapXep2 = new IFS2008_ComboBox();
            this.cboSapXep3 = new IFS2008_ComboBox();
            this.cboSapXep4 = new IFS2008_ComboBox();
            this.cboSapXep5 = new IFS2008_ComboBox();
            this.ifS2008_Panel2 = new IFS2008_Panel();
            this.ifS2008_Panel3 = new IFS2008_Panel();
            this.ifS2008_Panel5 = new IFS2008_Panel();
            this.ifS2008_Panel6 = new IFS2008_Panel();
            this.ifS2008_Panel8 = new IFS2008_Panel();
            this.ifS2008_Panel9 = new IFS2008_Panel();
            this.ifS2008_Panel10 = new IFS2008_Panel();
            this.ifS2008_Panel12 = new IFS2008_Panel();
            this.ifS2008_Panel13 = new IFS2008_Panel();
            this.ifS2008_Panel20 = new IFS2008_Panel();
            this.ifS2008_Panel21 = new IFS2008_Panel();
            this.ifS2008_Panel22 = new IFS2008_Panel();
            this.ifS2008_Panel23 = new IFS2008_Panel();
            this.ifS2008_Panel24 = new IFS2008_Panel();
            this.ifS2008_Panel25 = new IFS2008_Panel();
            this.ifS2008_Panel26 = new IFS2008_Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            this.tab1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();

            // tab1
            this.tab1.Controls.Add(this.tabPage1);
            this.tab1.Controls.Add(this.tabPageDinhDangNhom);
            this.tab1.Controls.Add(this.tabPage_KhaiBaoChiTieu);
            this.tab1.Controls.Add(this.tabPageChenVanBan);
            this.tab1.Dock = DockStyle.Fill;
            this.tab1.Name = "tab1";
            this.tab1.SelectedIndex = 0;
            this.tab1.SelectedIndexChanged += new EventHandler(this.tab1_SelectedIndexChanged);
            this.tab1.Selecting += new TabControlCancelEventHandler(this.tab1_Selecting);
            this.tabPage1.Name = "tabPage1";
            // the page's size inside the 980x670 form, so that the anchored controls below keep their places
            this.tabPage1.Size = new Size(972, 644);
            this.tabPage1.Text = "Định dạng biểu";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPageDinhDangNhom.Name = "tabPageDinhDangNhom";
            this.tabPageDinhDangNhom.Text = "Định dạng nhóm";
            this.tabPageDinhDangNhom.Enter += new EventHandler(this.tabPageDinhDangNhom_Enter);
            this.tabPage_KhaiBaoChiTieu.Name = "tabPage_KhaiBaoChiTieu";
            this.tabPage_KhaiBaoChiTieu.Text = "Khai báo chỉ tiêu";
            this.tabPage_KhaiBaoChiTieu.Enter += new EventHandler(this.tabPage_KhaiBaoChiTieu_Enter);
            this.tabPageChenVanBan.Name = "tabPageChenVanBan";
            this.tabPageChenVanBan.Text = "Chèn văn bản";
            this.tabPageChenVanBan.Enter += new EventHandler(this.tabPageChenVanBan_Enter);

            // tabPage1: the column grid, its options, the format rows and the buttons
            this.tabPage1.Controls.Add(this.dgr);
            this.tabPage1.Controls.Add(this.rdoShowAllColumns);
            this.tabPage1.Controls.Add(this.rdoDisable);
            this.tabPage1.Controls.Add(this.btnUp);
            this.tabPage1.Controls.Add(this.btnDown);
            this.tabPage1.Controls.Add(this.chkNhomTheoLK);
            this.tabPage1.Controls.Add(this.chkNhomTheoCTU);
            this.tabPage1.Controls.Add(this.chkTinhSoDuNhom1);
            this.tabPage1.Controls.Add(this.lblHeightHeaderCol);
            this.tabPage1.Controls.Add(this.numHeightHeaderCol);
            this.tabPage1.Controls.Add(this.ifS2008_Label19);
            this.tabPage1.Controls.Add(this.numHeightRow);
            this.tabPage1.Controls.Add(this.pnlNgoai);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.btnSaveAs);
            this.tabPage1.Controls.Add(this.btnDinhDangNhom);
            this.tabPage1.Controls.Add(this.btnThoat);
            place(this.dgr, "dgr", 4, 4, 960, 300, null);
            this.dgr.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgr.AllowUserToAddRows = false;
            this.dgr.AllowUserToDeleteRows = false;
            this.dgr.CellContentClick += new DataGridViewCellEventHandler(this.dgr_CellContentClick);
            this.dgr.CellEndEdit += new DataGridViewCellEventHandler(this.dgr_CellEndEdit);
            this.dgr.CellEnter += new DataGridViewCellEventHandler(this.dgr_CellEnter);
            this.dgr.CellValidating += new DataGridViewCellValidatingEventHandler(this.dgr_CellValidating);
            this.dgr.DataError += new DataGridViewDataErrorEventHandler(this.dgr_DataError);
            this.dgr.CellValueChanged += new DataGridViewCellEventHandler(this.dgr_CellValueChanged);
            place(this.rdoShowAllColumns, "rdoShowAllColumns", 8, 310, 150, 21, "Hiện tất cả các cột");
            this.rdoShowAllColumns.Click += new EventHandler(this.rdoShowAllColumns_Click);
            place(this.rdoDisable, "rdoDisable", 165, 310, 170, 21, "Ẩn các cột không chọn");
            this.rdoDisable.Click += new EventHandler(this.rdoShowAllColumns_Click);
            place(this.btnUp, "btnUp", 345, 308, 30, 24, "▲");
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            place(this.btnDown, "btnDown", 378, 308, 30, 24, "▼");
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            place(this.chkNhomTheoLK, "chkNhomTheoLK", 420, 310, 190, 21, "Nhóm theo loại khoản");
            this.chkNhomTheoLK.CheckedChanged += new EventHandler(this.chkNhomTheoLK_CheckedChanged);
            place(this.chkNhomTheoCTU, "chkNhomTheoCTU", 420, 310, 190, 21, "Nhóm theo chứng từ");
            this.chkNhomTheoCTU.Visible = false;
            place(this.chkTinhSoDuNhom1, "chkTinhSoDuNhom1", 615, 310, 200, 21, "Tính số dư theo nhóm 1");
            this.chkTinhSoDuNhom1.Visible = false;
            place(this.ifS2008_Label19, "ifS2008_Label19", 8, 340, 140, 20, "Chiều cao dòng (mm)");
            place(this.numHeightRow, "numHeightRow", 150, 336, 60, 24, null);
            place(this.lblHeightHeaderCol, "lblHeightHeaderCol", 230, 340, 200, 20, "Chiều cao tiêu đề cột chia (mm)");
            place(this.numHeightHeaderCol, "numHeightHeaderCol", 435, 336, 60, 24, null);

            place(this.pnlNgoai, "pnlNgoai", 4, 366, 960, 236, null);
            this.pnlNgoai.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlNgoai.AutoScroll = true;
            this.pnlNgoai.Controls.Add(this.panel2);
            this.pnlNgoai.Controls.Add(this.pnlNhom1Den5);
            this.pnlNgoai.Controls.Add(this.gruSapXep);

            // the fixed rows: detail, heading, numbers, report title
            place(this.panel2, "panel2", 0, 0, 650, 116, null);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label1.Text = "Dòng chi tiết";
            this.ifS2008_Label2.Text = "Tiêu đề cột";
            this.ifS2008_Label3.Text = "Kiểu số";
            this.ifS2008_Label4.Text = "Tên biểu";
            this.ifS2008_Label22.Name = "ifS2008_Label22";
            this.ifS2008_Label23.Name = "ifS2008_Label23";
            this.lblKieuSo.Name = "lblKieuSo";
            this.ifS2008_Label26.Name = "ifS2008_Label26";
            formatRow(this.panel2, "ChiTiet", this.ifS2008_Label1, this.cboPhongChuChiTiet, this.cboKieuChuChiTiet, this.numKichThuocChiTiet, this.pnlColorChiTiet, this.ifS2008_Label22, 2);
            formatRow(this.panel2, "TieuDe", this.ifS2008_Label2, this.cboPhongChuTieuDe, this.cboKieuChuTieuDe, this.numKichThuocTieuDe, this.pnlColorTieuDe, this.ifS2008_Label23, 30);
            formatRow(this.panel2, "KieuSo", this.ifS2008_Label3, this.cboPhongChuKieuSo, this.cboKieuChuKieuSo, this.numKichThuocKieuSo, this.pnlColorKieuSo, this.lblKieuSo, 58);
            formatRow(this.panel2, "TenBieu", this.ifS2008_Label4, this.cboPhongChuTenBieu, this.cboKieuChuTenBieu, this.numKichThuocTenBieu, this.pnlColorTenBieu, this.ifS2008_Label26, 86);

            // the group rows: caption button, field, from position, length, then the format row
            place(this.pnlNhom1Den5, "pnlNhom1Den5", 0, 120, 960, 150, null);
            this.pnlNhom1Den5.Controls.Add(this.pnlNhom);
            place(this.pnlNhom, "pnlNhom", 0, 0, 960, 150, null);
            IFS2008_ButtonText[] lbl = { this.lblNhom1, this.lblNhom2, this.lblNhom3, this.lblNhom4, this.lblNhom5 };
            IFS2008_cbbListview[] cboDoiTuong = { this.cboDoiTuongNhom1, this.cboDoiTuongNhom2, this.cboDoiTuongNhom3, this.cboDoiTuongNhom4, this.cboDoiTuongNhom5 };
            NumericUpDown[] numTuViTri = { this.numTuViTriNhom1, this.numTuViTriNhom2, this.numTuViTriNhom3, this.numTuViTriNhom4, this.numTuViTriNhom5 };
            NumericUpDown[] numDoDai = { this.numDoDaiNhom1, this.numDoDaiNhom2, this.numDoDaiNhom3, this.numDoDaiNhom4, this.numDoDaiNhom5 };
            IFS2008_ComboBox[] cboPhongChu = { this.cboPhongChuNhom1, this.cboPhongChuNhom2, this.cboPhongChuNhom3, this.cboPhongChuNhom4, this.cboPhongChuNhom5 };
            IFS2008_ComboBox[] cboKieuChu = { this.cboKieuChuNhom1, this.cboKieuChuNhom2, this.cboKieuChuNhom3, this.cboKieuChuNhom4, this.cboKieuChuNhom5 };
            NumericUpDown[] numKichThuoc = { this.numKichThuocNhom1, this.numKichThuocNhom2, this.numKichThuocNhom3, this.numKichThuocNhom4, this.numKichThuocNhom5 };
            IFS2008_Panel[] pnlColor = { this.pnlColorNhom1, this.pnlColorNhom2, this.pnlColorNhom3, this.pnlColorNhom4, this.pnlColorNhom5 };
            IFS2008_Label[] lblSample = { this.ifS2008_Label14, this.ifS2008_Label15, this.ifS2008_Label16, this.ifS2008_Label17, this.ifS2008_Label18 };
            for (int i = 0; i < 5; i++)
            {
                int y = 2 + i * 28;
                lblSample[i].Name = "ifS2008_Label" + (14 + i);
                Panel row = new Panel();
                row.Name = "pnlRowNhom" + (i + 1);
                row.SetBounds(0, y, 960, 28);
                this.pnlNhom.Controls.Add(row);
                formatRow(row, "Nhom" + (i + 1), lbl[i], cboPhongChu[i], cboKieuChu[i], numKichThuoc[i], pnlColor[i], lblSample[i], 2);
                lbl[i].Name = "lblNhom" + (i + 1);
                lbl[i].Text = "Nhóm " + (i + 1);
                row.Controls.Add(cboDoiTuong[i]);
                row.Controls.Add(numTuViTri[i]);
                row.Controls.Add(numDoDai[i]);
                place(cboDoiTuong[i], "cboDoiTuongNhom" + (i + 1), 646, 2, 150, 24, null);
                place(numTuViTri[i], "numTuViTriNhom" + (i + 1), 800, 2, 60, 24, null);
                place(numDoDai[i], "numDoDaiNhom" + (i + 1), 864, 2, 60, 24, null);
                numTuViTri[i].Maximum = 100;
                numDoDai[i].Maximum = 100;
            }

            // sorting of the groups
            place(this.gruSapXep, "gruSapXep", 0, 274, 650, 176, "Sắp xếp");
            IFS2008_Label[] lblSapXep = { this.ifS2008_Label9, this.ifS2008_Label10, this.ifS2008_Label11, this.ifS2008_Label12, this.ifS2008_Label13 };
            IFS2008_ComboBox[] cboTruong = { this.cboTruongSapXep1, this.cboTruongSapXep2, this.cboTruongSapXep3, this.cboTruongSapXep4, this.cboTruongSapXep5 };
            IFS2008_ComboBox[] cboSapXep = { this.cboSapXep1, this.cboSapXep2, this.cboSapXep3, this.cboSapXep4, this.cboSapXep5 };
            for (int i = 0; i < 5; i++)
            {
                int y = 20 + i * 30;
                this.gruSapXep.Controls.Add(lblSapXep[i]);
                this.gruSapXep.Controls.Add(cboTruong[i]);
                this.gruSapXep.Controls.Add(cboSapXep[i]);
                place(lblSapXep[i], "ifS2008_Label" + (9 + i), 8, y + 4, 100, 20, "Nhóm " + (i + 1));
                place(cboTruong[i], "cboTruongSapXep" + (i + 1), 110, y, 200, 24, null);
                place(cboSapXep[i], "cboSapXep" + (i + 1), 320, y, 120, 24, null);
            }

            place(this.btnSave, "btnSave", 640, 608, 75, 26, "Lưu");
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            place(this.btnSaveAs, "btnSaveAs", 720, 608, 75, 26, "Lưu thành");
            this.btnSaveAs.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveAs.Visible = false;
            this.btnSaveAs.Click += new EventHandler(this.btnSaveAs_Click);
            place(this.btnDinhDangNhom, "btnDinhDangNhom", 800, 608, 75, 26, "Nhóm");
            this.btnDinhDangNhom.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDinhDangNhom.Visible = false;
            this.btnDinhDangNhom.Click += new EventHandler(this.btnDinhDangNhom_Click);
            place(this.btnThoat, "btnThoat", 880, 608, 75, 26, "Thoát");
            this.btnThoat.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnThoat.Click += new EventHandler(this.btnThoat_Click);

            // frmDinhDangBieu
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(980, 670);
            this.Controls.Add(this.tab1);
            this.Name = "frmDinhDangBieu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmDinhDangBieu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tab1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
