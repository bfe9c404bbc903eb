/*
 * A WinForms user control that lays out an entry panel in three stacked group boxes: a budget
 * section with a signing date, three budget-level radio buttons and code/name boxes; a
 * receiving-unit section; and a recipient section with identity details and a total. Most text
 * boxes are public, so code outside the control fills and reads them directly. The constructor
 * builds the controls before wiring the total box's focus handler, Load puts focus on the signing
 * date, and KiemTraDuLieu is the only check on the entered values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace KETOAN
{
    public class UCGiaydutoan_Ngansach : UserControl
    {
        /// <summary>
        /// Owns the two date boxes, which are built with this container, and is disposed with them
        /// in Dispose.
        /// </summary>
        private IContainer components;

        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC;

        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC;

        public IFS2008_Controls.IFS2008_TextBox txtSO_TAIKHOAN;

        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI;

        private IFS2008_Controls.IFS2008_Label lblKemtheo;

        private IFS2008_Controls.IFS2008_Label lblChungtugoc;

        private IFS2008_Controls.IFS2008_Label lblAddress;

        private IFS2008_Controls.IFS2008_Label lblCustomer;

        private IFS2008_Controls.IFS2008_GroupBox grbDonvi_nhantien;

        private IFS2008_Controls.IFS2008_GroupBox grbNguoilinhtien;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;

        public IFS2008_Controls.IFS2008_TextBox txtNOICAP_CMT;

        private IFS2008_Controls.IFS2008_Label lbNgayCapCTMT;

        public IFS2008_Controls.IFS2008_TextBox txtSO_CMT;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;

        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS;

        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT;

        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;

        public IFS2008_Controls.IFS2008_DateTextBox txtNGAYCAP_CMT;

        public IFS2008_Controls.IFS2008_TextBox txtHO_TEN;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;

        public IFS2008_Controls.IFS2008_TextBox txtTongTien;

        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label9;

        /// <summary>
        /// These three share one group box, so only one stays checked; the central-level option
        /// starts checked.
        /// </summary>
        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TrungUong;

        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TinhThanhPho;

        protected internal IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_QuanHuyen;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label17;

        public IFS2008_Controls.IFS2008_TextBox txtTEN_TCNKP;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label18;

        public IFS2008_Controls.IFS2008_TextBox txtMA_TCNKP;

        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;

        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;

        public IFS2008_Controls.IFS2008_TextBox txtDIA_CHI;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;

        public IFS2008_Controls.IFS2008_TextBox txtMAKHOBAC;

        private IFS2008_Controls.IFS2008_Label ifS2008_Label11;

        public UCGiaydutoan_Ngansach()
        {
            this.InitializeComponent();
            // Wired only after InitializeComponent, because txtTongTien is null until then.
            this.txtTongTien.GotFocus += this.txtTongTien_GotFocus;
        }

        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Puts the caret after the last character, e.g. text "1500" gives SelectionStart
                // 4, so typing appends. Any exception from the control is swallowed.
                this.txtTongTien.SelectionStart = this.txtTongTien.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false only when the issue date is later than the current moment, and then
        /// restores the cursor, warns and focuses the date box. The comparison includes the time of
        /// day, so a date entered as today at midnight passes.
        /// </summary>
        public bool KiemTraDuLieu()
        {
            bool result = true;
            if (this.txtNGAYCAP_CMT.Date_DatabaseType > DateTime.Now)
            {
                result = false;
                base.Cursor = Cursors.Default;
                IFS2008_Controls.alert.showDialog("Ngày cấp CMT không thể lớn hơn ngày hiện tại .", IFS2008_Controls.alertStyle.WARNING);
                this.txtNGAYCAP_CMT.Focus();
            }
            return result;
        }

        private void txtTEN_CTMT_TextChanged(object sender, EventArgs e)
        {
        }

        private void UCGiaydutoan_Ngansach_Load(object sender, EventArgs e)
        {
            // Starts input at the signing date rather than the first tab stop.
            this.dtNGAYKY.Focus();
        }

        private void txtNGAYCAP_CMT_DateTimeChangerEventArgs(object obj)
        {
        }

        private void txtMA_CTMT_TextChanged(object sender, EventArgs e)
        {
            // Trims first, so a code of only spaces also clears the name; the name box is disabled
            // and read-only, so the user cannot clear it by hand.
            if (this.txtMA_CTMT.Text.Trim() == "")
            {
                this.txtTEN_CTMT.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each group box and the control before children are added, then
        /// resumed, so positions are computed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grbNguoilinhtien = new IFS2008_Controls.IFS2008_GroupBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DTPN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDIA_CHI = new IFS2008_Controls.IFS2008_TextBox();
            this.txtHO_TEN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txtNGAYCAP_CMT = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.txtNOICAP_CMT = new IFS2008_Controls.IFS2008_TextBox();
            this.lbNgayCapCTMT = new IFS2008_Controls.IFS2008_Label();
            this.txtSO_CMT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.grbDonvi_nhantien = new IFS2008_Controls.IFS2008_GroupBox();
            this.lblCustomer = new IFS2008_Controls.IFS2008_Label();
            this.txtMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMAKHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DIABAN_HC = new IFS2008_Controls.IFS2008_TextBox();
            this.lblAddress = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label11 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.lblKemtheo = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.lblChungtugoc = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.rdoNGANSACH_TrungUong = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TinhThanhPho = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_QuanHuyen = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_Label17 = new IFS2008_Controls.IFS2008_Label();
            this.txtTEN_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label18 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.grbNguoilinhtien.SuspendLayout();
            this.grbDonvi_nhantien.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label8);
            this.grbNguoilinhtien.Controls.Add(this.txtTongTien);
            this.grbNguoilinhtien.Controls.Add(this.txtMA_DTPN);
            this.grbNguoilinhtien.Controls.Add(this.txtDIA_CHI);
            this.grbNguoilinhtien.Controls.Add(this.txtHO_TEN);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label9);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label3);
            this.grbNguoilinhtien.Controls.Add(this.txtNGAYCAP_CMT);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label1);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label2);
            this.grbNguoilinhtien.Controls.Add(this.txtNOICAP_CMT);
            this.grbNguoilinhtien.Controls.Add(this.lbNgayCapCTMT);
            this.grbNguoilinhtien.Controls.Add(this.txtSO_CMT);
            this.grbNguoilinhtien.Controls.Add(this.ifS2008_Label4);
            this.grbNguoilinhtien.Location = new Point(6, 259);
            this.grbNguoilinhtien.Name = "grbNguoilinhtien";
            this.grbNguoilinhtien.Size = new Size(546, 185);
            this.grbNguoilinhtien.TabIndex = 2;
            this.grbNguoilinhtien.TabStop = false;
            this.grbNguoilinhtien.Text = "Người lĩnh tiền";
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label8.Location = new Point(6, 141);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0f;
            this.ifS2008_Label8.Size = new Size(55, 13);
            this.ifS2008_Label8.TabIndex = 13;
            this.ifS2008_Label8.Text = "Tổng tiền:";
            this.txtTongTien.app1 = null;
            this.txtTongTien.booAlowSendTabByKeyArrow = true;
            this.txtTongTien.currHeight = 0;
            this.txtTongTien.currWidth = 0;
            this.txtTongTien.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTongTien.FormName = "";
            this.txtTongTien.isUpper = false;
            this.txtTongTien.keyName = "F3";
            this.txtTongTien.keyNameOpenForm = "F10";
            this.txtTongTien.keyPressActive = true;
            this.txtTongTien.Location = new Point(123, 134);
            this.txtTongTien.MaxLength = 200;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0f;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.RegExNot = "";
            this.txtTongTien.Size = new Size(416, 42);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 6;
            this.txtMA_DTPN.app1 = null;
            this.txtMA_DTPN.booAlowSendTabByKeyArrow = true;
            this.txtMA_DTPN.currHeight = 0;
            this.txtMA_DTPN.currWidth = 0;
            this.txtMA_DTPN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMA_DTPN.FormName = "";
            this.txtMA_DTPN.isUpper = false;
            this.txtMA_DTPN.keyName = "F3";
            this.txtMA_DTPN.keyNameOpenForm = "F10";
            this.txtMA_DTPN.keyPressActive = true;
            this.txtMA_DTPN.Location = new Point(123, 19);
            this.txtMA_DTPN.MaxLength = 10;
            this.txtMA_DTPN.Name = "txtMA_DTPN";
            this.txtMA_DTPN.NewFont = null;
            this.txtMA_DTPN.NewSize = 0f;
            this.txtMA_DTPN.onlyInputNumber = false;
            this.txtMA_DTPN.RegExNot = "";
            this.txtMA_DTPN.Size = new Size(112, 20);
            this.txtMA_DTPN.strToolTip = null;
            this.txtMA_DTPN.TabIndex = 0;
            this.txtDIA_CHI.app1 = null;
            this.txtDIA_CHI.booAlowSendTabByKeyArrow = true;
            this.txtDIA_CHI.currHeight = 0;
            this.txtDIA_CHI.currWidth = 0;
            this.txtDIA_CHI.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDIA_CHI.FormName = "";
            this.txtDIA_CHI.isUpper = false;
            this.txtDIA_CHI.keyName = "F3";
            this.txtDIA_CHI.keyNameOpenForm = "F10";
            this.txtDIA_CHI.keyPressActive = true;
            this.txtDIA_CHI.Location = new Point(123, 65);
            this.txtDIA_CHI.MaxLength = 100;
            this.txtDIA_CHI.Name = "txtDIA_CHI";
            this.txtDIA_CHI.NewFont = null;
            this.txtDIA_CHI.NewSize = 0f;
            this.txtDIA_CHI.onlyInputNumber = false;
            this.txtDIA_CHI.RegExNot = "";
            this.txtDIA_CHI.Size = new Size(416, 20);
            this.txtDIA_CHI.strToolTip = null;
            this.txtDIA_CHI.TabIndex = 2;
            this.txtHO_TEN.app1 = null;
            this.txtHO_TEN.booAlowSendTabByKeyArrow = true;
            this.txtHO_TEN.currHeight = 0;
            this.txtHO_TEN.currWidth = 0;
            this.txtHO_TEN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtHO_TEN.FormName = "";
            this.txtHO_TEN.isUpper = false;
            this.txtHO_TEN.keyName = "F3";
            this.txtHO_TEN.keyNameOpenForm = "F10";
            this.txtHO_TEN.keyPressActive = true;
            this.txtHO_TEN.Location = new Point(123, 42);
            this.txtHO_TEN.MaxLength = 100;
            this.txtHO_TEN.Name = "txtHO_TEN";
            this.txtHO_TEN.NewFont = null;
            this.txtHO_TEN.NewSize = 0f;
            this.txtHO_TEN.onlyInputNumber = false;
            this.txtHO_TEN.RegExNot = "";
            this.txtHO_TEN.Size = new Size(416, 20);
            this.txtHO_TEN.strToolTip = null;
            this.txtHO_TEN.TabIndex = 1;
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label9.Location = new Point(6, 24);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0f;
            this.ifS2008_Label9.Size = new Size(58, 13);
            this.ifS2008_Label9.TabIndex = 7;
            this.ifS2008_Label9.Text = "Mã ĐTPN ";
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label3.Location = new Point(6, 70);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0f;
            this.ifS2008_Label3.Size = new Size(40, 13);
            this.ifS2008_Label3.TabIndex = 9;
            this.ifS2008_Label3.Text = "Địa chỉ";
            this.txtNGAYCAP_CMT.AllowNoValidate = true;
            this.txtNGAYCAP_CMT.AllowNull = true;
            this.txtNGAYCAP_CMT.Date_DatabaseType = new DateTime(2017, 10, 13, 0, 0, 0, 0);
            this.txtNGAYCAP_CMT.displayDateDefault = true;
            this.txtNGAYCAP_CMT.isValidate = true;
            this.txtNGAYCAP_CMT.keyPressActive = true;
            this.txtNGAYCAP_CMT.Language = "vi";
            this.txtNGAYCAP_CMT.Location = new Point(315, 88);
            this.txtNGAYCAP_CMT.Mask = "00/00/0000";
            this.txtNGAYCAP_CMT.Name = "txtNGAYCAP_CMT";
            this.txtNGAYCAP_CMT.setCheckYearNow = false;
            this.txtNGAYCAP_CMT.setCheckYearNowEqual = false;
            this.txtNGAYCAP_CMT.Size = new Size(72, 20);
            this.txtNGAYCAP_CMT.TabIndex = 4;
            this.txtNGAYCAP_CMT.Text = "13102017";
            this.txtNGAYCAP_CMT.Text_DateDatabaseType = "2017/10/13";
            this.txtNGAYCAP_CMT.ValidatingType = typeof(DateTime);
            this.txtNGAYCAP_CMT.Year = 2017;
            this.txtNGAYCAP_CMT.DateTimeChangerEventArgs += this.txtNGAYCAP_CMT_DateTimeChangerEventArgs;
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label1.Location = new Point(6, 47);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0f;
            this.ifS2008_Label1.Size = new Size(77, 13);
            this.ifS2008_Label1.TabIndex = 8;
            this.ifS2008_Label1.Text = "Họ và tên  NL ";
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label2.Location = new Point(6, 91);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0f;
            this.ifS2008_Label2.Size = new Size(65, 13);
            this.ifS2008_Label2.TabIndex = 10;
            this.ifS2008_Label2.Text = "Số CMTND ";
            this.txtNOICAP_CMT.app1 = null;
            this.txtNOICAP_CMT.booAlowSendTabByKeyArrow = true;
            this.txtNOICAP_CMT.currHeight = 0;
            this.txtNOICAP_CMT.currWidth = 0;
            this.txtNOICAP_CMT.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtNOICAP_CMT.FormName = "";
            this.txtNOICAP_CMT.isUpper = false;
            this.txtNOICAP_CMT.keyName = "F3";
            this.txtNOICAP_CMT.keyNameOpenForm = "F10";
            this.txtNOICAP_CMT.keyPressActive = true;
            this.txtNOICAP_CMT.Location = new Point(123, 111);
            this.txtNOICAP_CMT.MaxLength = 100;
            this.txtNOICAP_CMT.Name = "txtNOICAP_CMT";
            this.txtNOICAP_CMT.NewFont = null;
            this.txtNOICAP_CMT.NewSize = 0f;
            this.txtNOICAP_CMT.onlyInputNumber = false;
            this.txtNOICAP_CMT.RegExNot = "";
            this.txtNOICAP_CMT.Size = new Size(416, 20);
            this.txtNOICAP_CMT.strToolTip = null;
            this.txtNOICAP_CMT.TabIndex = 5;
            this.lbNgayCapCTMT.app1 = null;
            this.lbNgayCapCTMT.AutoSize = true;
            this.lbNgayCapCTMT.currHeight = 0;
            this.lbNgayCapCTMT.currWidth = 0;
            this.lbNgayCapCTMT.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbNgayCapCTMT.Location = new Point(242, 91);
            this.lbNgayCapCTMT.Name = "lbNgayCapCTMT";
            this.lbNgayCapCTMT.NewFont = null;
            this.lbNgayCapCTMT.NewSize = 0f;
            this.lbNgayCapCTMT.Size = new Size(56, 13);
            this.lbNgayCapCTMT.TabIndex = 11;
            this.lbNgayCapCTMT.Text = "Ngày cấp ";
            this.txtSO_CMT.app1 = null;
            this.txtSO_CMT.booAlowSendTabByKeyArrow = true;
            this.txtSO_CMT.currHeight = 0;
            this.txtSO_CMT.currWidth = 0;
            this.txtSO_CMT.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSO_CMT.FormName = "";
            this.txtSO_CMT.isUpper = false;
            this.txtSO_CMT.keyName = "F3";
            this.txtSO_CMT.keyNameOpenForm = "F10";
            this.txtSO_CMT.keyPressActive = true;
            this.txtSO_CMT.Location = new Point(123, 88);
            this.txtSO_CMT.MaxLength = 20;
            this.txtSO_CMT.Name = "txtSO_CMT";
            this.txtSO_CMT.NewFont = null;
            this.txtSO_CMT.NewSize = 0f;
            this.txtSO_CMT.onlyInputNumber = false;
            this.txtSO_CMT.RegExNot = "";
            this.txtSO_CMT.Size = new Size(112, 20);
            this.txtSO_CMT.strToolTip = null;
            this.txtSO_CMT.TabIndex = 3;
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label4.Location = new Point(6, 114);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0f;
            this.ifS2008_Label4.Size = new Size(47, 13);
            this.ifS2008_Label4.TabIndex = 12;
            this.ifS2008_Label4.Text = "Nơi cấp ";
            this.grbDonvi_nhantien.Controls.Add(this.lblCustomer);
            this.grbDonvi_nhantien.Controls.Add(this.txtMASO_DV_SDNS);
            this.grbDonvi_nhantien.Controls.Add(this.txtMAKHOBAC);
            this.grbDonvi_nhantien.Controls.Add(this.txtMA_DIABAN_HC);
            this.grbDonvi_nhantien.Controls.Add(this.lblAddress);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label11);
            this.grbDonvi_nhantien.Controls.Add(this.txtMA_CTMT);
            this.grbDonvi_nhantien.Controls.Add(this.txtSO_TAIKHOAN);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_CTMT);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_KHOBAC);
            this.grbDonvi_nhantien.Controls.Add(this.lblKemtheo);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label7);
            this.grbDonvi_nhantien.Controls.Add(this.lblChungtugoc);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label6);
            this.grbDonvi_nhantien.Controls.Add(this.ifS2008_Label5);
            this.grbDonvi_nhantien.Controls.Add(this.txtTEN_DONVI);
            this.grbDonvi_nhantien.Location = new Point(6, 97);
            this.grbDonvi_nhantien.Name = "grbDonvi_nhantien";
            this.grbDonvi_nhantien.Size = new Size(546, 156);
            this.grbDonvi_nhantien.TabIndex = 1;
            this.grbDonvi_nhantien.TabStop = false;
            this.grbDonvi_nhantien.Text = "Đơn vị nhận tiền";
            this.lblCustomer.app1 = null;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.currHeight = 0;
            this.lblCustomer.currWidth = 0;
            this.lblCustomer.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCustomer.Location = new Point(6, 19);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.NewFont = null;
            this.lblCustomer.NewSize = 0f;
            this.lblCustomer.Size = new Size(59, 13);
            this.lblCustomer.TabIndex = 8;
            this.lblCustomer.Text = "Tên đơn vị";
            this.txtMASO_DV_SDNS.app1 = null;
            this.txtMASO_DV_SDNS.booAlowSendTabByKeyArrow = true;
            this.txtMASO_DV_SDNS.currHeight = 0;
            this.txtMASO_DV_SDNS.currWidth = 0;
            this.txtMASO_DV_SDNS.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMASO_DV_SDNS.FormName = "";
            this.txtMASO_DV_SDNS.isUpper = false;
            this.txtMASO_DV_SDNS.keyName = "F3";
            this.txtMASO_DV_SDNS.keyNameOpenForm = "F10";
            this.txtMASO_DV_SDNS.keyPressActive = true;
            this.txtMASO_DV_SDNS.Location = new Point(123, 40);
            this.txtMASO_DV_SDNS.MaxLength = 10;
            this.txtMASO_DV_SDNS.Name = "txtMASO_DV_SDNS";
            this.txtMASO_DV_SDNS.NewFont = null;
            this.txtMASO_DV_SDNS.NewSize = 0f;
            this.txtMASO_DV_SDNS.onlyInputNumber = false;
            this.txtMASO_DV_SDNS.ReadOnly = true;
            this.txtMASO_DV_SDNS.RegExNot = "";
            this.txtMASO_DV_SDNS.Size = new Size(112, 20);
            this.txtMASO_DV_SDNS.strToolTip = null;
            this.txtMASO_DV_SDNS.TabIndex = 1;
            this.txtMAKHOBAC.app1 = null;
            this.txtMAKHOBAC.booAlowSendTabByKeyArrow = true;
            this.txtMAKHOBAC.currHeight = 0;
            this.txtMAKHOBAC.currWidth = 0;
            this.txtMAKHOBAC.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMAKHOBAC.FormName = "";
            this.txtMAKHOBAC.isUpper = false;
            this.txtMAKHOBAC.keyName = "F3";
            this.txtMAKHOBAC.keyNameOpenForm = "F10";
            this.txtMAKHOBAC.keyPressActive = true;
            this.txtMAKHOBAC.Location = new Point(123, 63);
            this.txtMAKHOBAC.MaxLength = 10;
            this.txtMAKHOBAC.Name = "txtMAKHOBAC";
            this.txtMAKHOBAC.NewFont = null;
            this.txtMAKHOBAC.NewSize = 0f;
            this.txtMAKHOBAC.onlyInputNumber = false;
            this.txtMAKHOBAC.RegExNot = "";
            this.txtMAKHOBAC.Size = new Size(112, 20);
            this.txtMAKHOBAC.strToolTip = null;
            this.txtMAKHOBAC.TabIndex = 3;
            this.txtMA_DIABAN_HC.app1 = null;
            this.txtMA_DIABAN_HC.booAlowSendTabByKeyArrow = true;
            this.txtMA_DIABAN_HC.currHeight = 0;
            this.txtMA_DIABAN_HC.currWidth = 0;
            this.txtMA_DIABAN_HC.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMA_DIABAN_HC.FormName = "";
            this.txtMA_DIABAN_HC.isUpper = false;
            this.txtMA_DIABAN_HC.keyName = "F3";
            this.txtMA_DIABAN_HC.keyNameOpenForm = "F10";
            this.txtMA_DIABAN_HC.keyPressActive = true;
            this.txtMA_DIABAN_HC.Location = new Point(314, 40);
            this.txtMA_DIABAN_HC.MaxLength = 10;
            this.txtMA_DIABAN_HC.Name = "txtMA_DIABAN_HC";
            this.txtMA_DIABAN_HC.NewFont = null;
            this.txtMA_DIABAN_HC.NewSize = 0f;
            this.txtMA_DIABAN_HC.onlyInputNumber = false;
            this.txtMA_DIABAN_HC.RegExNot = "";
            this.txtMA_DIABAN_HC.Size = new Size(122, 20);
            this.txtMA_DIABAN_HC.strToolTip = null;
            this.txtMA_DIABAN_HC.TabIndex = 2;
            this.lblAddress.app1 = null;
            this.lblAddress.AutoSize = true;
            this.lblAddress.currHeight = 0;
            this.lblAddress.currWidth = 0;
            this.lblAddress.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAddress.Location = new Point(6, 86);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.NewFont = null;
            this.lblAddress.NewSize = 0f;
            this.lblAddress.Size = new Size(67, 13);
            this.lblAddress.TabIndex = 11;
            this.lblAddress.Text = "Số tài khoản";
            this.ifS2008_Label11.app1 = null;
            this.ifS2008_Label11.AutoSize = true;
            this.ifS2008_Label11.currHeight = 0;
            this.ifS2008_Label11.currWidth = 0;
            this.ifS2008_Label11.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label11.Location = new Point(6, 68);
            this.ifS2008_Label11.Name = "ifS2008_Label11";
            this.ifS2008_Label11.NewFont = null;
            this.ifS2008_Label11.NewSize = 0f;
            this.ifS2008_Label11.Size = new Size(65, 13);
            this.ifS2008_Label11.TabIndex = 10;
            this.ifS2008_Label11.Text = "Mã Kho bạc";
            this.txtMA_CTMT.app1 = null;
            this.txtMA_CTMT.booAlowSendTabByKeyArrow = true;
            this.txtMA_CTMT.currHeight = 0;
            this.txtMA_CTMT.currWidth = 0;
            this.txtMA_CTMT.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMA_CTMT.FormName = "";
            this.txtMA_CTMT.isUpper = false;
            this.txtMA_CTMT.keyName = "F3";
            this.txtMA_CTMT.keyNameOpenForm = "F10";
            this.txtMA_CTMT.keyPressActive = true;
            this.txtMA_CTMT.Location = new Point(123, 108);
            this.txtMA_CTMT.MaxLength = 10;
            this.txtMA_CTMT.Name = "txtMA_CTMT";
            this.txtMA_CTMT.NewFont = null;
            this.txtMA_CTMT.NewSize = 0f;
            this.txtMA_CTMT.onlyInputNumber = false;
            this.txtMA_CTMT.RegExNot = "";
            this.txtMA_CTMT.Size = new Size(112, 20);
            this.txtMA_CTMT.strToolTip = null;
            this.txtMA_CTMT.TabIndex = 6;
            this.txtMA_CTMT.TextChanged += this.txtMA_CTMT_TextChanged;
            this.txtSO_TAIKHOAN.app1 = null;
            this.txtSO_TAIKHOAN.booAlowSendTabByKeyArrow = true;
            this.txtSO_TAIKHOAN.currHeight = 0;
            this.txtSO_TAIKHOAN.currWidth = 0;
            this.txtSO_TAIKHOAN.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtSO_TAIKHOAN.FormName = "";
            this.txtSO_TAIKHOAN.isUpper = false;
            this.txtSO_TAIKHOAN.keyName = "F3";
            this.txtSO_TAIKHOAN.keyNameOpenForm = "F10";
            this.txtSO_TAIKHOAN.keyPressActive = true;
            this.txtSO_TAIKHOAN.Location = new Point(123, 86);
            this.txtSO_TAIKHOAN.MaxLength = 25;
            this.txtSO_TAIKHOAN.Name = "txtSO_TAIKHOAN";
            this.txtSO_TAIKHOAN.NewFont = null;
            this.txtSO_TAIKHOAN.NewSize = 0f;
            this.txtSO_TAIKHOAN.onlyInputNumber = false;
            this.txtSO_TAIKHOAN.RegExNot = "";
            this.txtSO_TAIKHOAN.RightToLeft = RightToLeft.No;
            this.txtSO_TAIKHOAN.Size = new Size(112, 20);
            this.txtSO_TAIKHOAN.strToolTip = null;
            this.txtSO_TAIKHOAN.TabIndex = 4;
            this.txtTEN_CTMT.app1 = null;
            this.txtTEN_CTMT.booAlowSendTabByKeyArrow = true;
            this.txtTEN_CTMT.currHeight = 0;
            this.txtTEN_CTMT.currWidth = 0;
            this.txtTEN_CTMT.Enabled = false;
            this.txtTEN_CTMT.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTEN_CTMT.FormName = "";
            this.txtTEN_CTMT.isUpper = false;
            this.txtTEN_CTMT.keyName = "F3";
            this.txtTEN_CTMT.keyNameOpenForm = "F10";
            this.txtTEN_CTMT.keyPressActive = true;
            this.txtTEN_CTMT.Location = new Point(315, 110);
            this.txtTEN_CTMT.MaxLength = 200;
            this.txtTEN_CTMT.Name = "txtTEN_CTMT";
            this.txtTEN_CTMT.NewFont = null;
            this.txtTEN_CTMT.NewSize = 0f;
            this.txtTEN_CTMT.onlyInputNumber = false;
            this.txtTEN_CTMT.ReadOnly = true;
            this.txtTEN_CTMT.RegExNot = "";
            this.txtTEN_CTMT.Size = new Size(224, 20);
            this.txtTEN_CTMT.strToolTip = null;
            this.txtTEN_CTMT.TabIndex = 7;
            this.txtTEN_CTMT.TextChanged += this.txtTEN_CTMT_TextChanged;
            this.txtTEN_KHOBAC.app1 = null;
            this.txtTEN_KHOBAC.booAlowSendTabByKeyArrow = true;
            this.txtTEN_KHOBAC.currHeight = 0;
            this.txtTEN_KHOBAC.currWidth = 0;
            this.txtTEN_KHOBAC.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTEN_KHOBAC.FormName = "";
            this.txtTEN_KHOBAC.isUpper = false;
            this.txtTEN_KHOBAC.keyName = "F3";
            this.txtTEN_KHOBAC.keyNameOpenForm = "F10";
            this.txtTEN_KHOBAC.keyPressActive = true;
            this.txtTEN_KHOBAC.Location = new Point(315, 86);
            this.txtTEN_KHOBAC.MaxLength = 200;
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.NewFont = null;
            this.txtTEN_KHOBAC.NewSize = 0f;
            this.txtTEN_KHOBAC.onlyInputNumber = false;
            this.txtTEN_KHOBAC.RegExNot = "";
            this.txtTEN_KHOBAC.Size = new Size(224, 20);
            this.txtTEN_KHOBAC.strToolTip = null;
            this.txtTEN_KHOBAC.TabIndex = 5;
            this.lblKemtheo.app1 = null;
            this.lblKemtheo.AutoSize = true;
            this.lblKemtheo.currHeight = 0;
            this.lblKemtheo.currWidth = 0;
            this.lblKemtheo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblKemtheo.Location = new Point(241, 89);
            this.lblKemtheo.Name = "lblKemtheo";
            this.lblKemtheo.NewFont = null;
            this.lblKemtheo.NewSize = 0f;
            this.lblKemtheo.Size = new Size(64, 13);
            this.lblKemtheo.TabIndex = 14;
            this.lblKemtheo.Text = "Tại kho bạc";
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label7.Location = new Point(6, 43);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0f;
            this.ifS2008_Label7.Size = new Size(114, 13);
            this.ifS2008_Label7.TabIndex = 9;
            this.ifS2008_Label7.Text = " Mã đơn vị có QHVNS";
            this.lblChungtugoc.app1 = null;
            this.lblChungtugoc.AutoSize = true;
            this.lblChungtugoc.currHeight = 0;
            this.lblChungtugoc.currWidth = 0;
            this.lblChungtugoc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblChungtugoc.Location = new Point(241, 42);
            this.lblChungtugoc.Name = "lblChungtugoc";
            this.lblChungtugoc.NewFont = null;
            this.lblChungtugoc.NewSize = 0f;
            this.lblChungtugoc.Size = new Size(61, 13);
            this.lblChungtugoc.TabIndex = 13;
            this.lblChungtugoc.Text = "Mã ĐB HC ";
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label6.Location = new Point(8, 109);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0f;
            this.ifS2008_Label6.Size = new Size(58, 13);
            this.ifS2008_Label6.TabIndex = 12;
            this.ifS2008_Label6.Text = "Mã CTMT ";
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label5.Location = new Point(241, 113);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0f;
            this.ifS2008_Label5.Size = new Size(62, 13);
            this.ifS2008_Label5.TabIndex = 15;
            this.ifS2008_Label5.Text = "Tên CTMT ";
            this.txtTEN_DONVI.app1 = null;
            this.txtTEN_DONVI.booAlowSendTabByKeyArrow = true;
            this.txtTEN_DONVI.currHeight = 0;
            this.txtTEN_DONVI.currWidth = 0;
            this.txtTEN_DONVI.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTEN_DONVI.FormName = "";
            this.txtTEN_DONVI.isUpper = false;
            this.txtTEN_DONVI.keyName = "F3";
            this.txtTEN_DONVI.keyNameOpenForm = "F10";
            this.txtTEN_DONVI.keyPressActive = true;
            this.txtTEN_DONVI.Location = new Point(123, 15);
            this.txtTEN_DONVI.MaxLength = 200;
            this.txtTEN_DONVI.Name = "txtTEN_DONVI";
            this.txtTEN_DONVI.NewFont = null;
            this.txtTEN_DONVI.NewSize = 0f;
            this.txtTEN_DONVI.onlyInputNumber = false;
            this.txtTEN_DONVI.ReadOnly = true;
            this.txtTEN_DONVI.RegExNot = "";
            this.txtTEN_DONVI.Size = new Size(416, 20);
            this.txtTEN_DONVI.strToolTip = null;
            this.txtTEN_DONVI.TabIndex = 0;
            this.txtTEN_DONVI.Text = "lay trong bang don vi";
            this.rdoNGANSACH_TrungUong.AutoSize = true;
            this.rdoNGANSACH_TrungUong.Checked = true;
            this.rdoNGANSACH_TrungUong.keyPressActive = true;
            this.rdoNGANSACH_TrungUong.Location = new Point(9, 19);
            this.rdoNGANSACH_TrungUong.Name = "rdoNGANSACH_TrungUong";
            this.rdoNGANSACH_TrungUong.Size = new Size(80, 17);
            this.rdoNGANSACH_TrungUong.TabIndex = 1;
            this.rdoNGANSACH_TrungUong.TabStop = true;
            this.rdoNGANSACH_TrungUong.Text = "Trung ương";
            this.rdoNGANSACH_TrungUong.UseVisualStyleBackColor = true;
            this.rdoNGANSACH_TinhThanhPho.AutoSize = true;
            this.rdoNGANSACH_TinhThanhPho.keyPressActive = true;
            this.rdoNGANSACH_TinhThanhPho.Location = new Point(9, 42);
            this.rdoNGANSACH_TinhThanhPho.Name = "rdoNGANSACH_TinhThanhPho";
            this.rdoNGANSACH_TinhThanhPho.Size = new Size(101, 17);
            this.rdoNGANSACH_TinhThanhPho.TabIndex = 2;
            this.rdoNGANSACH_TinhThanhPho.Text = "Tỉnh,Thành phố";
            this.rdoNGANSACH_TinhThanhPho.UseVisualStyleBackColor = true;
            this.rdoNGANSACH_QuanHuyen.AutoSize = true;
            this.rdoNGANSACH_QuanHuyen.keyPressActive = true;
            this.rdoNGANSACH_QuanHuyen.Location = new Point(9, 65);
            this.rdoNGANSACH_QuanHuyen.Name = "rdoNGANSACH_QuanHuyen";
            this.rdoNGANSACH_QuanHuyen.Size = new Size(117, 17);
            this.rdoNGANSACH_QuanHuyen.TabIndex = 3;
            this.rdoNGANSACH_QuanHuyen.Text = "Quận,Huyện,Thị xã";
            this.rdoNGANSACH_QuanHuyen.UseVisualStyleBackColor = true;
            this.ifS2008_Label17.app1 = null;
            this.ifS2008_Label17.AutoSize = true;
            this.ifS2008_Label17.currHeight = 0;
            this.ifS2008_Label17.currWidth = 0;
            this.ifS2008_Label17.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label17.Location = new Point(242, 66);
            this.ifS2008_Label17.Name = "ifS2008_Label17";
            this.ifS2008_Label17.NewFont = null;
            this.ifS2008_Label17.NewSize = 0f;
            this.ifS2008_Label17.Size = new Size(65, 13);
            this.ifS2008_Label17.TabIndex = 29;
            this.ifS2008_Label17.Text = "Tên TCNKP";
            this.txtTEN_TCNKP.app1 = null;
            this.txtTEN_TCNKP.booAlowSendTabByKeyArrow = true;
            this.txtTEN_TCNKP.currHeight = 0;
            this.txtTEN_TCNKP.currWidth = 0;
            this.txtTEN_TCNKP.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtTEN_TCNKP.FormName = "";
            this.txtTEN_TCNKP.isUpper = false;
            this.txtTEN_TCNKP.keyName = "F3";
            this.txtTEN_TCNKP.keyNameOpenForm = "F10";
            this.txtTEN_TCNKP.keyPressActive = true;
            this.txtTEN_TCNKP.Location = new Point(314, 63);
            this.txtTEN_TCNKP.MaxLength = 200;
            this.txtTEN_TCNKP.Name = "txtTEN_TCNKP";
            this.txtTEN_TCNKP.NewFont = null;
            this.txtTEN_TCNKP.NewSize = 0f;
            this.txtTEN_TCNKP.onlyInputNumber = false;
            this.txtTEN_TCNKP.RegExNot = "";
            this.txtTEN_TCNKP.Size = new Size(225, 20);
            this.txtTEN_TCNKP.strToolTip = null;
            this.txtTEN_TCNKP.TabIndex = 6;
            this.ifS2008_Label18.app1 = null;
            this.ifS2008_Label18.AutoSize = true;
            this.ifS2008_Label18.currHeight = 0;
            this.ifS2008_Label18.currWidth = 0;
            this.ifS2008_Label18.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label18.Location = new Point(242, 46);
            this.ifS2008_Label18.Name = "ifS2008_Label18";
            this.ifS2008_Label18.NewFont = null;
            this.ifS2008_Label18.NewSize = 0f;
            this.ifS2008_Label18.Size = new Size(61, 13);
            this.ifS2008_Label18.TabIndex = 32;
            this.ifS2008_Label18.Text = "Mã TCNKP";
            this.txtMA_TCNKP.app1 = null;
            this.txtMA_TCNKP.booAlowSendTabByKeyArrow = true;
            this.txtMA_TCNKP.currHeight = 0;
            this.txtMA_TCNKP.currWidth = 0;
            this.txtMA_TCNKP.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMA_TCNKP.FormName = "";
            this.txtMA_TCNKP.isUpper = false;
            this.txtMA_TCNKP.keyName = "F3";
            this.txtMA_TCNKP.keyNameOpenForm = "F10";
            this.txtMA_TCNKP.keyPressActive = true;
            this.txtMA_TCNKP.Location = new Point(314, 40);
            this.txtMA_TCNKP.MaxLength = 10;
            this.txtMA_TCNKP.Name = "txtMA_TCNKP";
            this.txtMA_TCNKP.NewFont = null;
            this.txtMA_TCNKP.NewSize = 0f;
            this.txtMA_TCNKP.onlyInputNumber = false;
            this.txtMA_TCNKP.RegExNot = "";
            this.txtMA_TCNKP.Size = new Size(122, 20);
            this.txtMA_TCNKP.strToolTip = null;
            this.txtMA_TCNKP.TabIndex = 5;
            this.ifS2008_GroupBox1.Controls.Add(this.dtNGAYKY);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label10);
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label18);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTEN_TCNKP);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label17);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_QuanHuyen);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TinhThanhPho);
            this.ifS2008_GroupBox1.Controls.Add(this.rdoNGANSACH_TrungUong);
            this.ifS2008_GroupBox1.Location = new Point(6, 3);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new Size(546, 91);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "Ngân Sách ";
            this.dtNGAYKY.AllowNoValidate = true;
            this.dtNGAYKY.AllowNull = true;
            this.dtNGAYKY.Date_DatabaseType = new DateTime(2017, 10, 13, 0, 0, 0, 0);
            this.dtNGAYKY.displayDateDefault = true;
            this.dtNGAYKY.isValidate = true;
            this.dtNGAYKY.keyPressActive = true;
            this.dtNGAYKY.Language = "vi";
            this.dtNGAYKY.Location = new Point(315, 17);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new Size(72, 20);
            this.dtNGAYKY.TabIndex = 4;
            this.dtNGAYKY.Text = "13102017";
            this.dtNGAYKY.Text_DateDatabaseType = "2017/10/13";
            this.dtNGAYKY.ValidatingType = typeof(DateTime);
            this.dtNGAYKY.Year = 2017;
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ifS2008_Label10.Location = new Point(242, 20);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0f;
            this.ifS2008_Label10.Size = new Size(46, 13);
            this.ifS2008_Label10.TabIndex = 33;
            this.ifS2008_Label10.Text = "Ngày ký";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.ifS2008_GroupBox1);
            base.Controls.Add(this.grbNguoilinhtien);
            base.Controls.Add(this.grbDonvi_nhantien);
            base.Name = "UCGiaydutoan_Ngansach";
            base.Size = new Size(559, 452);
            this.Load += this.UCGiaydutoan_Ngansach_Load;
            this.grbNguoilinhtien.ResumeLayout(false);
            this.grbNguoilinhtien.PerformLayout();
            this.grbDonvi_nhantien.ResumeLayout(false);
            this.grbDonvi_nhantien.PerformLayout();
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
