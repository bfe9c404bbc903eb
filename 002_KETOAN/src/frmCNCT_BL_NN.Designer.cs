using System;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    partial class frmCNCT_BL_NN
    {
        /// <summary>The form is the active window (the amount box asks to save only then).</summary>
        private bool isActive;

        private void frmCNCT_BL_NN_Activated(object sender, EventArgs e)
        {
            isActive = true;
        }

        private void frmCNCT_BL_NN_Deactivate(object sender, EventArgs e)
        {
            isActive = false;
        }

        /// <summary>
        /// The header (type, number, dates, partner, text, currency), the line being entered (business
        /// type, debit and credit accounts with their codes, amount, quantity, invoice), the lines and the
        /// VAT lines below, the vouchers on the left.
        /// </summary>
        private IFS2008_Label lblMA_DTTH;
        private IFS2008_cbbListview_Label cbbMA_DTTH;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbar = new IFS2008_ToolStrip_Standard();
            this.ifS2008_SplitContainer1 = new IFS2008_SplitContainer();
            this.btnGoTo = new IFS2008_btnGoTo();
            this.dgrLeft = new IFS2008_DataGridView();
            this.lblSoCtu = new IFS2008_Label();
            this.cbbLoaiCTU = new IFS2008_cbbListview_Label();
            this.lblLAST_CTU = new IFS2008_Label();
            this.txtLAST_CTU = new IFS2008_TextBox();
            this.pnlSoPhieu = new IFS2008_Panel();
            this.lblSoPhieu = new IFS2008_Label();
            this.txtSoCTU = new IFS2008_TextBox();
            this.pnlNgayNhapXuat = new IFS2008_Panel();
            this.lblNgayNhapXuat = new IFS2008_Label();
            this.txtNgayCTU = new IFS2008_DateTextBox();
            this.pnlNgayHT = new IFS2008_Panel();
            this.ifS2008_Label21 = new IFS2008_Label();
            this.txtNgayHT = new IFS2008_DateTextBox();
            this.pnlCTGS = new IFS2008_Panel();
            this.ifS2008_Label19 = new IFS2008_Label();
            this.txtSoCTGS = new IFS2008_TextBox();
            this.txtNgayCTGS = new IFS2008_DateTextBox();
            this.lblUSERS__USER_NAME = new IFS2008_Label();
            this.txtUSERS__USER_NAME = new IFS2008_TextBox();
            this.lblDTPN = new IFS2008_Label();
            this.cbbDTPN = new IFS2008_cbbListview();
            this.txtTenDTPN = new IFS2008_TextBox();
            this.txtDiaChiDTPN = new IFS2008_TextBox();
            this.lblCTKT__DIEN_GIAI = new IFS2008_Label();
            this.txtNoiDung = new IFS2008_TextBox();
            this.chkNgoaiTe = new IFS2008_CheckBox();
            this.cbbMaNTE = new IFS2008_cbbListview();
            this.lblMA_DTTH = new IFS2008_Label();
            this.cbbMA_DTTH = new IFS2008_cbbListview_Label();
            this.ifS2008_Label10 = new IFS2008_Label();
            this.txtTyGiaHT = new IFS2008_TextBoxNumberUnderline();
            this.ifS2008_Label3 = new IFS2008_Label();
            this.txtTyGiaTT = new IFS2008_TextBoxNumberUnderline();
            this.ifS2008_Label22 = new IFS2008_Label();
            this.cbbNVU = new IFS2008_cbbListview_Label();
            this.ifS2008_Label13 = new IFS2008_Label();
            this.txtDienGiai = new IFS2008_TextBox();
            this.ifS2008_Label2 = new IFS2008_Label();
            this.cbbTKNO = new IFS2008_cbbListview_Label();
            this.ifS2008_Label1 = new IFS2008_Label();
            this.cbbTKCO = new IFS2008_cbbListview_Label();
            this.lblTKNB_NO = new IFS2008_Label();
            this.cbbTKNB_NO = new IFS2008_cbbListview_Label();
            this.lblTKNB_CO = new IFS2008_Label();
            this.cbbTKNB_CO = new IFS2008_cbbListview_Label();
            this.ucTK_MaDM_Left = new ucTK_MaDM();
            this.ucTK_MaDM_Right = new ucTK_MaDM();
            this.lblCHUONG = new IFS2008_Label();
            this.cbbCHUONG = new IFS2008_cbbListview_Label();
            this.lblLOAIKHOAN = new IFS2008_Label();
            this.cbbLOAIKHOAN = new IFS2008_cbbListview_Label();
            this.ifS2008_Label14 = new IFS2008_Label();
            this.txtTienVND = new IFS2008_TextBoxNumber();
            this.ifS2008_Label15 = new IFS2008_Label();
            this.txtTienNTE = new IFS2008_TextBoxNumber();
            this.lblPHONGBAN = new IFS2008_Label();
            this.cbbPhongBan = new IFS2008_cbbListview_Label();
            this.chkSLDM = new IFS2008_CheckBox();
            this.pnlSLDM = new IFS2008_Panel();
            this.txtSO_LUONG = new IFS2008_TextBoxNumber();
            this.txtDON_GIA = new IFS2008_TextBoxNumber();
            this.chkTTHoaDon = new IFS2008_CheckBox();
            this.pnlTTHoaDon = new IFS2008_Panel();
            this.txtSoHoaDon = new IFS2008_TextBox();
            this.txtNgayHoaDon = new IFS2008_DateTextBox();
            this.btnAdd = new IFS2008_ButtonText();
            this.btnDelete = new IFS2008_ButtonText();
            this.btnKeKhaiThue = new IFS2008_ButtonText();
            this.lblSoDong = new IFS2008_Label();
            this.tabBottom = new IFS2008_TabControl();
            this.tabGridMain = new TabPage();
            this.tabKeKhaiThue = new TabPage();
            this.dgrChiTiet = new IFS2008_DataGridView();
            this.dgr_KKThue = new IFS2008_DataGridView();
            this.btnInKeKhaiThue = new IFS2008_ButtonText();
            this.lblTongCong = new IFS2008_Label();
            this.txtTongVND = new IFS2008_TextBoxNumberUnderline();
            this.txtTongNTE = new IFS2008_TextBoxNumberUnderline();
            this.lblHelp = new IFS2008_Label();
            this.ifS2008_SplitContainer1.Panel1.SuspendLayout();
            this.ifS2008_SplitContainer1.Panel2.SuspendLayout();
            this.ifS2008_SplitContainer1.SuspendLayout();
            this.tabBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrChiTiet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgr_KKThue)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Name = "toolbar";
            this.toolbar.Dock = DockStyle.Top;
            this.toolbar.tbbtnAdd_Click += new EventHandler(this.toolbar_tbbtnAdd_Click);
            this.toolbar.tbbtnEdit_Click += new EventHandler(this.toolbar_tbbtnEdit_Click);
            this.toolbar.tbbtnSave_Click += new EventHandler(this.toolbar_tbbtnSave_Click);
            this.toolbar.tbbtnCancel_Click += new EventHandler(this.toolbar_tbbtnCancel_Click);
            this.toolbar.tbbtnCopy_Click += new EventHandler(this.toolbar_tbbtnCopy_Click);
            this.toolbar.tbbtnDel_Click += new EventHandler(this.toolbar_tbbtnDel_Click);
            this.toolbar.tbbtnRefresh_Click += new EventHandler(this.toolbar_tbbtnRefresh_Click);
            this.toolbar.tbbtnSearch_Click += new EventHandler(this.toolbar_tbbtnSearch_Click);
            this.toolbar.tbbtnPrint_Click += new EventHandler(this.toolbar_tbbtnPrint_Click);
            this.toolbar.tbbtnExit_Click += new EventHandler(this.toolbar_tbbtnExit_Click);
            // 
            // ifS2008_SplitContainer1: the vouchers on the left, the voucher on the right
            // 
            this.ifS2008_SplitContainer1.Name = "ifS2008_SplitContainer1";
            this.ifS2008_SplitContainer1.Dock = DockStyle.Fill;
            this.ifS2008_SplitContainer1.Size = new Size(1000, 700);
            this.ifS2008_SplitContainer1.SplitterDistance = 230;
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.dgrLeft);
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.lblSoCtu);
            this.ifS2008_SplitContainer1.Panel1.Controls.Add(this.btnGoTo);
            this.btnGoTo.Name = "btnGoTo";
            this.btnGoTo.Dock = DockStyle.Top;
            this.dgrLeft.Name = "dgrLeft";
            this.dgrLeft.Dock = DockStyle.Fill;
            this.dgrLeft.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgrLeft.AllowUserToAddRows = false;
            this.dgrLeft.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgrLeft.RowEnter += new DataGridViewCellEventHandler(this.dgrLeft_RowEnter);
            this.lblSoCtu.Name = "lblSoCtu";
            this.lblSoCtu.Dock = DockStyle.Bottom;
            this.lblSoCtu.Size = new Size(230, 18);
            Control[] right = {
                this.cbbLoaiCTU, this.lblLAST_CTU, this.txtLAST_CTU, this.pnlSoPhieu, this.pnlNgayNhapXuat, this.pnlNgayHT, this.pnlCTGS,
                this.lblUSERS__USER_NAME, this.txtUSERS__USER_NAME, this.lblDTPN, this.cbbDTPN, this.txtTenDTPN, this.txtDiaChiDTPN,
                this.lblCTKT__DIEN_GIAI, this.txtNoiDung, this.chkNgoaiTe, this.cbbMaNTE, this.lblMA_DTTH, this.cbbMA_DTTH, this.ifS2008_Label10, this.txtTyGiaHT,
                this.ifS2008_Label3, this.txtTyGiaTT, this.ifS2008_Label22, this.cbbNVU, this.ifS2008_Label13, this.txtDienGiai,
                this.ifS2008_Label2, this.cbbTKNO, this.ifS2008_Label1, this.cbbTKCO, this.lblTKNB_NO, this.cbbTKNB_NO, this.lblTKNB_CO,
                this.cbbTKNB_CO, this.ucTK_MaDM_Left, this.ucTK_MaDM_Right, this.lblCHUONG, this.cbbCHUONG, this.lblLOAIKHOAN,
                this.cbbLOAIKHOAN, this.ifS2008_Label14, this.txtTienVND, this.ifS2008_Label15, this.txtTienNTE, this.lblPHONGBAN,
                this.cbbPhongBan, this.chkSLDM, this.pnlSLDM, this.chkTTHoaDon, this.pnlTTHoaDon, this.btnAdd, this.btnDelete,
                this.btnKeKhaiThue, this.lblSoDong, this.tabBottom, this.lblTongCong, this.txtTongVND, this.txtTongNTE, this.lblHelp };
            this.ifS2008_SplitContainer1.Panel2.Controls.AddRange(right);
            this.ifS2008_SplitContainer1.Panel2.AutoScroll = true;
            // 
            // the header
            // 
            this.cbbLoaiCTU.Name = "cbbLoaiCTU";
            this.cbbLoaiCTU.FormName = "frmDM_CTUKT";
            this.cbbLoaiCTU.Location = new Point(4, 4);
            this.cbbLoaiCTU.Size = new Size(420, 22);
            this.cbbLoaiCTU.TabIndex = 0;
            this.cbbLoaiCTU.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbLoaiCTU_selectedIndexChange);
            this.lblLAST_CTU.Name = "lblLAST_CTU";
            this.lblLAST_CTU.Text = "Số CT cuối";
            this.lblLAST_CTU.Location = new Point(440, 8);
            this.lblLAST_CTU.Size = new Size(70, 18);
            this.txtLAST_CTU.Name = "txtLAST_CTU";
            this.txtLAST_CTU.Location = new Point(512, 4);
            this.txtLAST_CTU.Size = new Size(90, 20);
            this.txtLAST_CTU.ReadOnly = true;
            this.txtLAST_CTU.TabStop = false;
            this.txtLAST_CTU.MouseDoubleClick += new MouseEventHandler(this.txtLAST_CTU_MouseDoubleClick);
            this.pnlSoPhieu.Name = "pnlSoPhieu";
            this.pnlSoPhieu.Location = new Point(4, 28);
            this.pnlSoPhieu.Size = new Size(118, 42);
            this.pnlSoPhieu.Controls.Add(this.lblSoPhieu);
            this.pnlSoPhieu.Controls.Add(this.txtSoCTU);
            this.lblSoPhieu.Name = "lblSoPhieu";
            this.lblSoPhieu.Text = "Số chứng từ";
            this.lblSoPhieu.Location = new Point(0, 0);
            this.lblSoPhieu.Size = new Size(110, 18);
            this.txtSoCTU.Name = "txtSoCTU";
            this.txtSoCTU.Location = new Point(0, 19);
            this.txtSoCTU.Size = new Size(110, 20);
            this.txtSoCTU.TabIndex = 1;
            this.pnlNgayNhapXuat.Name = "pnlNgayNhapXuat";
            this.pnlNgayNhapXuat.Location = new Point(124, 28);
            this.pnlNgayNhapXuat.Size = new Size(98, 42);
            this.pnlNgayNhapXuat.Controls.Add(this.lblNgayNhapXuat);
            this.pnlNgayNhapXuat.Controls.Add(this.txtNgayCTU);
            this.lblNgayNhapXuat.Name = "lblNgayNhapXuat";
            this.lblNgayNhapXuat.Text = "Ngày chứng từ";
            this.lblNgayNhapXuat.Location = new Point(0, 0);
            this.lblNgayNhapXuat.Size = new Size(95, 18);
            this.txtNgayCTU.Name = "txtNgayCTU";
            this.txtNgayCTU.Location = new Point(0, 19);
            this.txtNgayCTU.Size = new Size(90, 20);
            this.txtNgayCTU.TabIndex = 2;
            this.pnlNgayHT.Name = "pnlNgayHT";
            this.pnlNgayHT.Location = new Point(224, 28);
            this.pnlNgayHT.Size = new Size(98, 42);
            this.pnlNgayHT.Controls.Add(this.ifS2008_Label21);
            this.pnlNgayHT.Controls.Add(this.txtNgayHT);
            this.ifS2008_Label21.Name = "ifS2008_Label21";
            this.ifS2008_Label21.Text = "Ngày hạch toán";
            this.ifS2008_Label21.Location = new Point(0, 0);
            this.ifS2008_Label21.Size = new Size(95, 18);
            this.txtNgayHT.Name = "txtNgayHT";
            this.txtNgayHT.Location = new Point(0, 19);
            this.txtNgayHT.Size = new Size(90, 20);
            this.txtNgayHT.TabIndex = 3;
            this.pnlCTGS.Name = "pnlCTGS";
            this.pnlCTGS.Location = new Point(324, 28);
            this.pnlCTGS.Size = new Size(196, 42);
            this.pnlCTGS.Controls.Add(this.ifS2008_Label19);
            this.pnlCTGS.Controls.Add(this.txtSoCTGS);
            this.pnlCTGS.Controls.Add(this.txtNgayCTGS);
            this.ifS2008_Label19.Name = "ifS2008_Label19";
            this.ifS2008_Label19.Text = "Số, ngày CTGS";
            this.ifS2008_Label19.Location = new Point(0, 0);
            this.ifS2008_Label19.Size = new Size(120, 18);
            this.txtSoCTGS.Name = "txtSoCTGS";
            this.txtSoCTGS.Location = new Point(0, 19);
            this.txtSoCTGS.Size = new Size(100, 20);
            this.txtSoCTGS.TabIndex = 4;
            this.txtSoCTGS.KeyDown += new KeyEventHandler(this.txtSoCTGS_KeyDown);
            this.txtSoCTGS.MouseDoubleClick += new MouseEventHandler(this.txtSoCTGS_MouseDoubleClick);
            this.txtNgayCTGS.Name = "txtNgayCTGS";
            this.txtNgayCTGS.Location = new Point(102, 19);
            this.txtNgayCTGS.Size = new Size(90, 20);
            this.txtNgayCTGS.TabIndex = 5;
            this.lblUSERS__USER_NAME.Name = "lblUSERS__USER_NAME";
            this.lblUSERS__USER_NAME.Text = "Người lập";
            this.lblUSERS__USER_NAME.Location = new Point(530, 28);
            this.lblUSERS__USER_NAME.Size = new Size(80, 18);
            this.txtUSERS__USER_NAME.Name = "txtUSERS__USER_NAME";
            this.txtUSERS__USER_NAME.Location = new Point(530, 47);
            this.txtUSERS__USER_NAME.Size = new Size(90, 20);
            this.txtUSERS__USER_NAME.ReadOnly = true;
            this.txtUSERS__USER_NAME.TabStop = false;
            this.lblDTPN.Name = "lblDTPN";
            this.lblDTPN.Text = "Đối tượng";
            this.lblDTPN.Location = new Point(4, 77);
            this.lblDTPN.Size = new Size(84, 18);
            this.cbbDTPN.Name = "cbbDTPN";
            this.cbbDTPN.FormName = "frmDM_DTPN";
            this.cbbDTPN.Location = new Point(90, 74);
            this.cbbDTPN.Size = new Size(110, 20);
            this.cbbDTPN.TabIndex = 6;
            this.cbbDTPN.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbDTPN_selectedIndexChange);
            this.txtTenDTPN.Name = "txtTenDTPN";
            this.txtTenDTPN.Location = new Point(204, 74);
            this.txtTenDTPN.Size = new Size(220, 20);
            this.txtTenDTPN.TabIndex = 7;
            this.txtDiaChiDTPN.Name = "txtDiaChiDTPN";
            this.txtDiaChiDTPN.Location = new Point(428, 74);
            this.txtDiaChiDTPN.Size = new Size(320, 20);
            this.txtDiaChiDTPN.TabIndex = 8;
            this.lblCTKT__DIEN_GIAI.Name = "lblCTKT__DIEN_GIAI";
            this.lblCTKT__DIEN_GIAI.Text = "Nội dung";
            this.lblCTKT__DIEN_GIAI.Location = new Point(4, 101);
            this.lblCTKT__DIEN_GIAI.Size = new Size(84, 18);
            this.txtNoiDung.Name = "txtNoiDung";
            this.txtNoiDung.Location = new Point(90, 98);
            this.txtNoiDung.Size = new Size(658, 20);
            this.txtNoiDung.TabIndex = 9;
            this.txtNoiDung.Leave += new EventHandler(this.txtNoiDung_Leave);
            this.chkNgoaiTe.Name = "chkNgoaiTe";
            this.chkNgoaiTe.Text = "Ngoại tệ";
            this.chkNgoaiTe.Location = new Point(4, 123);
            this.chkNgoaiTe.Size = new Size(84, 20);
            this.chkNgoaiTe.TabIndex = 10;
            this.chkNgoaiTe.CheckedChanged += new EventHandler(this.chkNgoaiTe_CheckedChanged);
            this.cbbMaNTE.Name = "cbbMaNTE";
            this.cbbMaNTE.FormName = "frmDM_TTE";
            this.cbbMaNTE.Location = new Point(90, 122);
            this.cbbMaNTE.Size = new Size(80, 20);
            this.cbbMaNTE.TabIndex = 11;
            this.cbbMaNTE.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbMaNTE_selectedIndexChange);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.Text = "Tỷ giá HT";
            this.ifS2008_Label10.Location = new Point(180, 125);
            this.ifS2008_Label10.Size = new Size(60, 18);
            this.txtTyGiaHT.Name = "txtTyGiaHT";
            this.txtTyGiaHT.Location = new Point(242, 122);
            this.txtTyGiaHT.Size = new Size(100, 21);
            this.txtTyGiaHT.Enabled = false;
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.Text = "Tỷ giá TT";
            this.ifS2008_Label3.Location = new Point(352, 125);
            this.ifS2008_Label3.Size = new Size(60, 18);
            this.txtTyGiaTT.Name = "txtTyGiaTT";
            this.txtTyGiaTT.Location = new Point(414, 122);
            this.txtTyGiaTT.Size = new Size(100, 21);
            this.txtTyGiaTT.TabIndex = 12;
            this.txtTyGiaTT.TextBoxNumber.GotFocus += new EventHandler(this.txtTyGiaTT__GotFocus);
            this.txtTyGiaTT.TextBoxNumber.LostFocus += new EventHandler(this.txtTyGiaTT__LostFocus);
            this.lblMA_DTTH.Name = "lblMA_DTTH";
            this.lblMA_DTTH.Text = "ĐT tập hợp";
            this.lblMA_DTTH.Location = new Point(524, 125);
            this.lblMA_DTTH.Size = new Size(70, 18);
            this.cbbMA_DTTH.Name = "cbbMA_DTTH";
            this.cbbMA_DTTH.FormName = "frmDM_DTTH";
            this.cbbMA_DTTH.Location = new Point(596, 122);
            this.cbbMA_DTTH.Size = new Size(152, 22);
            this.cbbMA_DTTH.GetDataTable += () => getDataIFS.GetDM_DTTH();
            this.cbbMA_DTTH.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbMA_DTTH_selectedIndexChange);
            // 
            // the line being entered
            // 
            this.ifS2008_Label22.Name = "ifS2008_Label22";
            this.ifS2008_Label22.Text = "Nghiệp vụ";
            this.ifS2008_Label22.Location = new Point(4, 151);
            this.ifS2008_Label22.Size = new Size(84, 18);
            this.cbbNVU.Name = "cbbNVU";
            this.cbbNVU.FormName = "frmDM_NVU";
            this.cbbNVU.Location = new Point(90, 148);
            this.cbbNVU.Size = new Size(300, 22);
            this.cbbNVU.TabIndex = 13;
            this.cbbNVU.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbNVU_selectedIndexChange);
            this.ifS2008_Label13.Name = "ifS2008_Label13";
            this.ifS2008_Label13.Text = "Diễn giải";
            this.ifS2008_Label13.Location = new Point(398, 151);
            this.ifS2008_Label13.Size = new Size(60, 18);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Location = new Point(460, 148);
            this.txtDienGiai.Size = new Size(288, 20);
            this.txtDienGiai.TabIndex = 14;
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.Text = "TK nợ";
            this.ifS2008_Label2.Location = new Point(4, 175);
            this.ifS2008_Label2.Size = new Size(84, 18);
            this.cbbTKNO.Name = "cbbTKNO";
            this.cbbTKNO.FormName = "frmDM_TK";
            this.cbbTKNO.Location = new Point(90, 172);
            this.cbbTKNO.Size = new Size(280, 22);
            this.cbbTKNO.TabIndex = 15;
            this.cbbTKNO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbTKNO_selectedIndexChange);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.Text = "TK có";
            this.ifS2008_Label1.Location = new Point(384, 175);
            this.ifS2008_Label1.Size = new Size(74, 18);
            this.cbbTKCO.Name = "cbbTKCO";
            this.cbbTKCO.FormName = "frmDM_TK";
            this.cbbTKCO.Location = new Point(460, 172);
            this.cbbTKCO.Size = new Size(288, 22);
            this.cbbTKCO.TabIndex = 16;
            this.cbbTKCO.selectedIndexChange += new IFS2008_Controls.Delegates.changeIndexHandle(this.cbbTKCO_selectedIndexChange);
            this.lblTKNB_NO.Name = "lblTKNB_NO";
            this.lblTKNB_NO.Text = "TK nợ đồng thời";
            this.lblTKNB_NO.Location = new Point(4, 199);
            this.lblTKNB_NO.Size = new Size(84, 18);
            this.cbbTKNB_NO.Name = "cbbTKNB_NO";
            this.cbbTKNB_NO.FormName = "frmDM_TK";
            this.cbbTKNB_NO.Location = new Point(90, 196);
            this.cbbTKNB_NO.Size = new Size(280, 22);
            this.cbbTKNB_NO.TabIndex = 17;
            this.cbbTKNB_NO.Visible = false;
            this.cbbTKNB_NO.VisibleChanged += new EventHandler(this.cbbTKNB_NO_VisibleChanged);
            this.lblTKNB_CO.Name = "lblTKNB_CO";
            this.lblTKNB_CO.Text = "TK có đồng thời";
            this.lblTKNB_CO.Location = new Point(384, 199);
            this.lblTKNB_CO.Size = new Size(74, 18);
            this.cbbTKNB_CO.Name = "cbbTKNB_CO";
            this.cbbTKNB_CO.FormName = "frmDM_TK";
            this.cbbTKNB_CO.Location = new Point(460, 196);
            this.cbbTKNB_CO.Size = new Size(288, 22);
            this.cbbTKNB_CO.TabIndex = 18;
            this.cbbTKNB_CO.Visible = false;
            this.cbbTKNB_CO.VisibleChanged += new EventHandler(this.cbbTKNB_CO_VisibleChanged);
            this.ucTK_MaDM_Left.Name = "ucTK_MaDM_Left";
            this.ucTK_MaDM_Left.Location = new Point(4, 222);
            this.ucTK_MaDM_Left.Size = new Size(370, 100);
            this.ucTK_MaDM_Left.TabIndex = 19;
            this.ucTK_MaDM_Right.Name = "ucTK_MaDM_Right";
            this.ucTK_MaDM_Right.Location = new Point(384, 222);
            this.ucTK_MaDM_Right.Size = new Size(370, 100);
            this.ucTK_MaDM_Right.TabIndex = 20;
            this.lblCHUONG.Name = "lblCHUONG";
            this.lblCHUONG.Text = "Chương";
            this.lblCHUONG.Location = new Point(4, 329);
            this.lblCHUONG.Size = new Size(84, 18);
            this.cbbCHUONG.Name = "cbbCHUONG";
            this.cbbCHUONG.FormName = "frmDM_CHUONG";
            this.cbbCHUONG.Location = new Point(90, 326);
            this.cbbCHUONG.Size = new Size(280, 22);
            this.cbbCHUONG.TabIndex = 21;
            this.lblLOAIKHOAN.Name = "lblLOAIKHOAN";
            this.lblLOAIKHOAN.Text = "Loại khoản";
            this.lblLOAIKHOAN.Location = new Point(384, 329);
            this.lblLOAIKHOAN.Size = new Size(74, 18);
            this.cbbLOAIKHOAN.Name = "cbbLOAIKHOAN";
            this.cbbLOAIKHOAN.FormName = "frmDM_LOAIKHOAN";
            this.cbbLOAIKHOAN.Location = new Point(460, 326);
            this.cbbLOAIKHOAN.Size = new Size(288, 22);
            this.cbbLOAIKHOAN.TabIndex = 22;
            this.ifS2008_Label14.Name = "ifS2008_Label14";
            this.ifS2008_Label14.Text = "Số tiền";
            this.ifS2008_Label14.Location = new Point(4, 353);
            this.ifS2008_Label14.Size = new Size(84, 18);
            this.txtTienVND.Name = "txtTienVND";
            this.txtTienVND.Location = new Point(90, 350);
            this.txtTienVND.Size = new Size(130, 20);
            this.txtTienVND.TabIndex = 23;
            this.txtTienVND.KeyDown += new KeyEventHandler(this.txtTienVND_KeyDown);
            this.txtTienVND.KeyUp += new KeyEventHandler(this.txtTienVND_KeyUp);
            this.txtTienVND.TextChanged += new EventHandler(this.txtTienVND_TextChanged);
            this.txtTienVND.ValueChangerEventHandler += new ValueChangerEventArc(this.txtTienVND_ValueChangerEventHandler);
            this.ifS2008_Label15.Name = "ifS2008_Label15";
            this.ifS2008_Label15.Text = "Ngoại tệ";
            this.ifS2008_Label15.Location = new Point(230, 353);
            this.ifS2008_Label15.Size = new Size(56, 18);
            this.txtTienNTE.Name = "txtTienNTE";
            this.txtTienNTE.Location = new Point(288, 350);
            this.txtTienNTE.Size = new Size(110, 20);
            this.txtTienNTE.TabIndex = 24;
            this.txtTienNTE.KeyDown += new KeyEventHandler(this.txtTienNTE_KeyDown);
            this.txtTienNTE.ValueChangerEventHandler += new ValueChangerEventArc(this.txtTienNTE_ValueChangerEventHandler);
            this.lblPHONGBAN.Name = "lblPHONGBAN";
            this.lblPHONGBAN.Text = "Phòng ban";
            this.lblPHONGBAN.Location = new Point(410, 353);
            this.lblPHONGBAN.Size = new Size(60, 18);
            this.cbbPhongBan.Name = "cbbPhongBan";
            this.cbbPhongBan.FormName = "frmDM_PBAN";
            this.cbbPhongBan.Location = new Point(472, 350);
            this.cbbPhongBan.Size = new Size(276, 22);
            this.cbbPhongBan.TabIndex = 25;
            this.chkSLDM.Name = "chkSLDM";
            this.chkSLDM.Text = "Số lượng, đơn giá";
            this.chkSLDM.Location = new Point(4, 376);
            this.chkSLDM.Size = new Size(124, 20);
            this.chkSLDM.CheckedChanged += new EventHandler(this.chkSLDM_CheckedChanged);
            // Receipt lines keep no quantity or unit price (their query selects neither, their save
            // writes neither), so the voucher form's box for them is not offered here.
            this.chkSLDM.Visible = false;
            this.pnlSLDM.Name = "pnlSLDM";
            this.pnlSLDM.Location = new Point(130, 374);
            this.pnlSLDM.Size = new Size(240, 24);
            this.pnlSLDM.Visible = false;
            this.pnlSLDM.Controls.Add(this.txtSO_LUONG);
            this.pnlSLDM.Controls.Add(this.txtDON_GIA);
            this.txtSO_LUONG.Name = "txtSO_LUONG";
            this.txtSO_LUONG.Location = new Point(0, 2);
            this.txtSO_LUONG.Size = new Size(100, 20);
            this.txtSO_LUONG.KeyUp += new KeyEventHandler(this.txtSO_LUONG_KeyUp);
            this.txtDON_GIA.Name = "txtDON_GIA";
            this.txtDON_GIA.Location = new Point(106, 2);
            this.txtDON_GIA.Size = new Size(120, 20);
            this.txtDON_GIA.KeyUp += new KeyEventHandler(this.txtDON_GIA_KeyUp);
            this.chkTTHoaDon.Name = "chkTTHoaDon";
            this.chkTTHoaDon.Text = "Hóa đơn";
            this.chkTTHoaDon.Location = new Point(384, 376);
            this.chkTTHoaDon.Size = new Size(74, 20);
            this.chkTTHoaDon.CheckedChanged += new EventHandler(this.chkTTHoaDon_CheckedChanged);
            this.pnlTTHoaDon.Name = "pnlTTHoaDon";
            this.pnlTTHoaDon.Location = new Point(460, 374);
            this.pnlTTHoaDon.Size = new Size(240, 24);
            this.pnlTTHoaDon.Visible = false;
            this.pnlTTHoaDon.Controls.Add(this.txtSoHoaDon);
            this.pnlTTHoaDon.Controls.Add(this.txtNgayHoaDon);
            this.txtSoHoaDon.Name = "txtSoHoaDon";
            this.txtSoHoaDon.Location = new Point(0, 2);
            this.txtSoHoaDon.Size = new Size(100, 20);
            this.txtNgayHoaDon.Name = "txtNgayHoaDon";
            this.txtNgayHoaDon.Location = new Point(106, 2);
            this.txtNgayHoaDon.Size = new Size(90, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Ghi dòng";
            this.btnAdd.Location = new Point(4, 402);
            this.btnAdd.Size = new Size(80, 23);
            this.btnAdd.TabIndex = 26;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Xóa dòng";
            this.btnDelete.Location = new Point(88, 402);
            this.btnDelete.Size = new Size(80, 23);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnKeKhaiThue.Name = "btnKeKhaiThue";
            this.btnKeKhaiThue.Text = "Kê khai thuế >>";
            this.btnKeKhaiThue.Location = new Point(172, 402);
            this.btnKeKhaiThue.Size = new Size(110, 23);
            this.btnKeKhaiThue.Click += new EventHandler(this.btnKeKhaiThue_Click);
            this.lblSoDong.Name = "lblSoDong";
            this.lblSoDong.Location = new Point(290, 406);
            this.lblSoDong.Size = new Size(100, 18);
            // 
            // tabBottom: the lines, and the VAT lines
            // 
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.Location = new Point(4, 428);
            this.tabBottom.Size = new Size(750, 220);
            this.tabBottom.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabBottom.Controls.Add(this.tabGridMain);
            this.tabBottom.Controls.Add(this.tabKeKhaiThue);
            this.tabBottom.SelectedIndexChanged += new EventHandler(this.tabBottom_SelectedIndexChanged);
            this.tabGridMain.Name = "tabGridMain";
            this.tabGridMain.Text = "Chi tiết";
            this.tabGridMain.Controls.Add(this.dgrChiTiet);
            this.tabKeKhaiThue.Name = "tabKeKhaiThue";
            this.tabKeKhaiThue.Text = "Kê khai thuế";
            this.tabKeKhaiThue.Controls.Add(this.dgr_KKThue);
            this.tabKeKhaiThue.Controls.Add(this.btnInKeKhaiThue);
            this.dgrChiTiet.Name = "dgrChiTiet";
            this.dgrChiTiet.Dock = DockStyle.Fill;
            this.dgrChiTiet.AllowUserToAddRows = false;
            this.dgrChiTiet.CellValueChanged += new DataGridViewCellEventHandler(this.dgrChiTiet_CellValueChanged);
            this.dgrChiTiet.DataError += new DataGridViewDataErrorEventHandler(this.dgrChiTiet_DataError);
            this.dgrChiTiet.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgrChiTiet_EditingControlShowing);
            this.dgrChiTiet.RowEnter += new DataGridViewCellEventHandler(this.dgrChiTiet_RowEnter);
            this.dgrChiTiet.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgrChiTiet_RowsAdded);
            this.dgrChiTiet.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgrChiTiet_RowsRemoved);
            this.dgr_KKThue.Name = "dgr_KKThue";
            this.dgr_KKThue.Dock = DockStyle.Fill;
            this.dgr_KKThue.AllowUserToAddRows = false;
            this.btnInKeKhaiThue.Name = "btnInKeKhaiThue";
            this.btnInKeKhaiThue.Text = "In hóa đơn";
            this.btnInKeKhaiThue.Dock = DockStyle.Bottom;
            this.btnInKeKhaiThue.Size = new Size(80, 23);
            this.btnInKeKhaiThue.Visible = false;
            this.btnInKeKhaiThue.Click += new EventHandler(this.btnInKeKhaiThue_Click);
            // 
            // the totals and the hint
            // 
            this.lblTongCong.Name = "lblTongCong";
            this.lblTongCong.Text = "Tổng cộng";
            this.lblTongCong.Location = new Point(330, 655);
            this.lblTongCong.Size = new Size(70, 18);
            this.lblTongCong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTongVND.Name = "txtTongVND";
            this.txtTongVND.Location = new Point(402, 652);
            this.txtTongVND.Size = new Size(150, 21);
            this.txtTongVND.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTongVND.TabStop = false;
            this.txtTongNTE.Name = "txtTongNTE";
            this.txtTongNTE.Location = new Point(556, 652);
            this.txtTongNTE.Size = new Size(120, 21);
            this.txtTongNTE.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTongNTE.TabStop = false;
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Location = new Point(4, 676);
            this.lblHelp.Size = new Size(750, 18);
            this.lblHelp.ForeColor = Color.Blue;
            this.lblHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // frmCNCT_BL_NN
            // 
            this.Name = "frmCNCT_BL_NN";
            this.Text = "Cập nhật biên lai";
            this.ClientSize = new Size(1000, 725);
            this.Controls.Add(this.ifS2008_SplitContainer1);
            this.Controls.Add(this.toolbar);
            this.Load += new EventHandler(this.frmCNCT_BL_NN_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmCNCT_HH2_FormClosing);
            this.Activated += new EventHandler(this.frmCNCT_BL_NN_Activated);
            this.Deactivate += new EventHandler(this.frmCNCT_BL_NN_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.dgrLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgrChiTiet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgr_KKThue)).EndInit();
            this.tabBottom.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel1.ResumeLayout(false);
            this.ifS2008_SplitContainer1.Panel2.ResumeLayout(false);
            this.ifS2008_SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
