/*
 * A WinForms user control that gathers the details for an accounting voucher printout: entity
 * code, name, address, attachment count, original-document text, signing date and a multiline
 * total. Callers read the public text boxes directly and call KiemTraDuLieu first, which checks
 * four of them and reports every gap in one error dialog.
 */
using System;
using System.Windows.Forms;

namespace KETOAN
{
    /// <summary>
    /// Control in chứng từ phiếu kế toán
    /// </summary>
    public class ucInBX_PhieuKeToan : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owns designer-created components such as the date box, and is disposed together with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        public IFS2008_Controls.IFS2008_TextBox txtHO_TEN;
        public IFS2008_Controls.IFS2008_TextBox txtDIA_CHI;
        public IFS2008_Controls.IFS2008_TextBox txtCHUNGTUGOC;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        public IFS2008_Controls.IFS2008_TextBox txtKEM_THEO;
        public IFS2008_Controls.IFS2008_TextBox txtSO_CTU_CUOI;
        private IFS2008_Controls.IFS2008_Label lbSO_CTU_CUOI;

        public ucInBX_PhieuKeToan()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because txtTongTien is null until the
            // designer code creates it.
            txtTongTien.GotFocus +=new EventHandler(txtTongTien_GotFocus);

        }

        /// <summary>
        /// Puts the caret after the last character when the total box gains focus, so typing
        /// appends instead of replacing a selection; any exception here is ignored.
        /// </summary>
        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                txtTongTien.SelectionStart = txtTongTien.Text.Length;
            }
            catch { }
        }
        
        /// <summary>
        /// Fields are trimmed, so whitespace-only input counts as empty. Messages are concatenated
        /// in order, and all but the first start with a newline, so if only the address is missing
        /// the text begins with a blank line.
        /// </summary>
        public  bool KiemTraDuLieu()
        {

            bool re = true;
            string ms = "";

            if (string.IsNullOrEmpty(txtHO_TEN.Text.Trim()))
            {
                ms += "Họ và tên chưa nhập";
                re = false;
            }

            if (string.IsNullOrEmpty(txtDIA_CHI.Text.Trim()))
            {
                ms += "\nĐịa chỉ chưa nhập";
                re = false;
            }

            if (string.IsNullOrEmpty(txtKEM_THEO.Text.Trim()))
            {
                ms += "\nKèm theo chưa nhập";
                re = false;
            }

            if (string.IsNullOrEmpty(txtCHUNGTUGOC.Text.Trim()))
            {
                ms += "\nChứng từ gốc chưa nhập";
                re = false;
            }
            if (!re)
                IFS2008_Controls.alert.showDialog(ms, IFS2008_Controls.alertStyle.ERROR);
            return re;
        }
        private void ifS2008_GroupBox1_Enter(object sender, EventArgs e)
        {

        }
        private void ucInBX_PhieuKeToan_Load(object sender, EventArgs e)
        {
            // Runs on Load so the entity-code box has the cursor first.
            txtMA_DTPN.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.txtMA_DTPN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.txtHO_TEN = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.txtKEM_THEO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDIA_CHI = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.txtCHUNGTUGOC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSO_CTU_CUOI = new IFS2008_Controls.IFS2008_TextBox();
            this.lbSO_CTU_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // ifS2008_GroupBox1
            //
            this.ifS2008_GroupBox1.Controls.Add(this.txtSO_CTU_CUOI);
            this.ifS2008_GroupBox1.Controls.Add(this.lbSO_CTU_CUOI);
            this.ifS2008_GroupBox1.Controls.Add(this.dtNGAYKY);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label7);
            this.ifS2008_GroupBox1.Controls.Add(this.txtMA_DTPN);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label6);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label5);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTongTien);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label1);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label4);
            this.ifS2008_GroupBox1.Controls.Add(this.txtHO_TEN);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label3);
            this.ifS2008_GroupBox1.Controls.Add(this.txtKEM_THEO);
            this.ifS2008_GroupBox1.Controls.Add(this.txtDIA_CHI);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label2);
            this.ifS2008_GroupBox1.Controls.Add(this.txtCHUNGTUGOC);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(414, 185);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Enter += new System.EventHandler(this.ifS2008_GroupBox1_Enter);
            //
            // dtNGAYKY
            //
            this.dtNGAYKY.AllowNoValidate = true;
            this.dtNGAYKY.AllowNull = true;
            this.dtNGAYKY.Date_DatabaseType = new System.DateTime(2009, 11, 26, 0, 0, 0, 0);
            this.dtNGAYKY.displayDateDefault = true;
            this.dtNGAYKY.isValidate = true;
            this.dtNGAYKY.keyPressActive = true;
            this.dtNGAYKY.Language = "vi";
            this.dtNGAYKY.Location = new System.Drawing.Point(100, 101);
            this.dtNGAYKY.Mask = "00/00/0000";
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.setCheckYearNow = false;
            this.dtNGAYKY.setCheckYearNowEqual = false;
            this.dtNGAYKY.Size = new System.Drawing.Size(72, 20);
            this.dtNGAYKY.TabIndex = 4;
            this.dtNGAYKY.Text = "26112009";
            this.dtNGAYKY.Text_DateDatabaseType = "2009/11/26";
            this.dtNGAYKY.ValidatingType = typeof(System.DateTime);
            this.dtNGAYKY.Year = 2009;
            //
            // ifS2008_Label7
            //
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(6, 104);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label7.TabIndex = 12;
            this.ifS2008_Label7.Text = "Ngày ký";
            //
            // txtMA_DTPN
            //
            this.txtMA_DTPN.app1 = null;
            this.txtMA_DTPN.booAlowSendTabByKeyArrow = true;
            this.txtMA_DTPN.currHeight = 0;
            this.txtMA_DTPN.currWidth = 0;
            this.txtMA_DTPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMA_DTPN.FormName = "";
            this.txtMA_DTPN.isUpper = false;
            this.txtMA_DTPN.keyName = "F3";
            this.txtMA_DTPN.keyNameOpenForm = "F10";
            this.txtMA_DTPN.keyPressActive = true;
            this.txtMA_DTPN.Location = new System.Drawing.Point(100, 11);
            this.txtMA_DTPN.MaxLength = 50;
            this.txtMA_DTPN.Name = "txtMA_DTPN";
            this.txtMA_DTPN.NewFont = null;
            this.txtMA_DTPN.NewSize = 0F;
            this.txtMA_DTPN.onlyInputNumber = false;
            this.txtMA_DTPN.Size = new System.Drawing.Size(86, 20);
            this.txtMA_DTPN.strToolTip = null;
            this.txtMA_DTPN.TabIndex = 0;
            //
            // ifS2008_Label6
            //
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(6, 14);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(94, 13);
            this.ifS2008_Label6.TabIndex = 6;
            this.ifS2008_Label6.Text = "Mã ĐT pháp nhân";
            //
            // ifS2008_Label5
            //
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(6, 127);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label5.TabIndex = 27;
            this.ifS2008_Label5.Text = "Tổng tiền";
            //
            // txtTongTien
            //
            this.txtTongTien.app1 = null;
            this.txtTongTien.booAlowSendTabByKeyArrow = true;
            this.txtTongTien.currHeight = 0;
            this.txtTongTien.currWidth = 0;
            this.txtTongTien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTongTien.FormName = "";
            this.txtTongTien.isUpper = false;
            this.txtTongTien.keyName = "F3";
            this.txtTongTien.keyNameOpenForm = "F10";
            this.txtTongTien.keyPressActive = true;
            this.txtTongTien.Location = new System.Drawing.Point(100, 124);
            this.txtTongTien.Multiline = true;
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.NewFont = null;
            this.txtTongTien.NewSize = 0F;
            this.txtTongTien.onlyInputNumber = false;
            this.txtTongTien.Size = new System.Drawing.Size(299, 54);
            this.txtTongTien.strToolTip = null;
            this.txtTongTien.TabIndex = 5;
            //
            // ifS2008_Label1
            //
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(6, 37);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(54, 13);
            this.ifS2008_Label1.TabIndex = 7;
            this.ifS2008_Label1.Text = "Họ và tên";
            //
            // ifS2008_Label4
            //
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(200, 81);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(71, 13);
            this.ifS2008_Label4.TabIndex = 10;
            this.ifS2008_Label4.Text = "Chứng từ gốc";
            //
            // txtHO_TEN
            //
            this.txtHO_TEN.app1 = null;
            this.txtHO_TEN.booAlowSendTabByKeyArrow = true;
            this.txtHO_TEN.currHeight = 0;
            this.txtHO_TEN.currWidth = 0;
            this.txtHO_TEN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHO_TEN.FormName = "";
            this.txtHO_TEN.isUpper = false;
            this.txtHO_TEN.keyName = "F3";
            this.txtHO_TEN.keyNameOpenForm = "F10";
            this.txtHO_TEN.keyPressActive = true;
            this.txtHO_TEN.Location = new System.Drawing.Point(100, 34);
            this.txtHO_TEN.MaxLength = 100;
            this.txtHO_TEN.Name = "txtHO_TEN";
            this.txtHO_TEN.NewFont = null;
            this.txtHO_TEN.NewSize = 0F;
            this.txtHO_TEN.onlyInputNumber = false;
            this.txtHO_TEN.Size = new System.Drawing.Size(299, 20);
            this.txtHO_TEN.strToolTip = null;
            this.txtHO_TEN.TabIndex = 1;
            //
            // ifS2008_Label3
            //
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(6, 81);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(52, 13);
            this.ifS2008_Label3.TabIndex = 9;
            this.ifS2008_Label3.Text = "Kèm theo";
            //
            // txtKEM_THEO
            //
            this.txtKEM_THEO.app1 = null;
            this.txtKEM_THEO.booAlowSendTabByKeyArrow = true;
            this.txtKEM_THEO.currHeight = 0;
            this.txtKEM_THEO.currWidth = 0;
            this.txtKEM_THEO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKEM_THEO.FormName = "";
            this.txtKEM_THEO.isUpper = false;
            this.txtKEM_THEO.keyName = "F3";
            this.txtKEM_THEO.keyNameOpenForm = "F10";
            this.txtKEM_THEO.keyPressActive = true;
            this.txtKEM_THEO.Location = new System.Drawing.Point(100, 78);
            this.txtKEM_THEO.MaxLength = 5;
            this.txtKEM_THEO.Name = "txtKEM_THEO";
            this.txtKEM_THEO.NewFont = null;
            this.txtKEM_THEO.NewSize = 0F;
            this.txtKEM_THEO.onlyInputNumber = true;
            this.txtKEM_THEO.Size = new System.Drawing.Size(86, 20);
            this.txtKEM_THEO.strToolTip = null;
            this.txtKEM_THEO.TabIndex = 3;
            //
            // txtDIA_CHI
            //
            this.txtDIA_CHI.app1 = null;
            this.txtDIA_CHI.booAlowSendTabByKeyArrow = true;
            this.txtDIA_CHI.currHeight = 0;
            this.txtDIA_CHI.currWidth = 0;
            this.txtDIA_CHI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDIA_CHI.FormName = "";
            this.txtDIA_CHI.isUpper = false;
            this.txtDIA_CHI.keyName = "F3";
            this.txtDIA_CHI.keyNameOpenForm = "F10";
            this.txtDIA_CHI.keyPressActive = true;
            this.txtDIA_CHI.Location = new System.Drawing.Point(100, 56);
            this.txtDIA_CHI.MaxLength = 100;
            this.txtDIA_CHI.Name = "txtDIA_CHI";
            this.txtDIA_CHI.NewFont = null;
            this.txtDIA_CHI.NewSize = 0F;
            this.txtDIA_CHI.onlyInputNumber = false;
            this.txtDIA_CHI.Size = new System.Drawing.Size(299, 20);
            this.txtDIA_CHI.strToolTip = null;
            this.txtDIA_CHI.TabIndex = 2;
            //
            // ifS2008_Label2
            //
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(6, 59);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(40, 13);
            this.ifS2008_Label2.TabIndex = 8;
            this.ifS2008_Label2.Text = "Địa chỉ";
            //
            // txtCHUNGTUGOC
            //
            this.txtCHUNGTUGOC.app1 = null;
            this.txtCHUNGTUGOC.booAlowSendTabByKeyArrow = true;
            this.txtCHUNGTUGOC.currHeight = 0;
            this.txtCHUNGTUGOC.currWidth = 0;
            this.txtCHUNGTUGOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCHUNGTUGOC.FormName = "";
            this.txtCHUNGTUGOC.isUpper = false;
            this.txtCHUNGTUGOC.keyName = "F3";
            this.txtCHUNGTUGOC.keyNameOpenForm = "F10";
            this.txtCHUNGTUGOC.keyPressActive = true;
            this.txtCHUNGTUGOC.Location = new System.Drawing.Point(365, 78);
            this.txtCHUNGTUGOC.Name = "txtCHUNGTUGOC";
            this.txtCHUNGTUGOC.NewFont = null;
            this.txtCHUNGTUGOC.NewSize = 0F;
            this.txtCHUNGTUGOC.onlyInputNumber = false;
            this.txtCHUNGTUGOC.Size = new System.Drawing.Size(10, 20);
            this.txtCHUNGTUGOC.strToolTip = null;
            this.txtCHUNGTUGOC.TabIndex = 11;
            this.txtCHUNGTUGOC.Visible = false;
            //
            // txtSO_CTU_CUOI
            //
            this.txtSO_CTU_CUOI.app1 = null;
            this.txtSO_CTU_CUOI.booAlowSendTabByKeyArrow = true;
            this.txtSO_CTU_CUOI.currHeight = 0;
            this.txtSO_CTU_CUOI.currWidth = 0;
            this.txtSO_CTU_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSO_CTU_CUOI.FormName = "";
            this.txtSO_CTU_CUOI.isUpper = false;
            this.txtSO_CTU_CUOI.keyName = "F3";
            this.txtSO_CTU_CUOI.keyNameOpenForm = "F10";
            this.txtSO_CTU_CUOI.keyPressActive = true;
            this.txtSO_CTU_CUOI.Location = new System.Drawing.Point(289, 11);
            this.txtSO_CTU_CUOI.MaxLength = 20;
            this.txtSO_CTU_CUOI.Name = "txtSO_CTU_CUOI";
            this.txtSO_CTU_CUOI.NewFont = null;
            this.txtSO_CTU_CUOI.NewSize = 0F;
            this.txtSO_CTU_CUOI.onlyInputNumber = false;
            this.txtSO_CTU_CUOI.Size = new System.Drawing.Size(20, 20);
            this.txtSO_CTU_CUOI.strToolTip = null;
            this.txtSO_CTU_CUOI.TabIndex = 0;
            this.txtSO_CTU_CUOI.Visible = false;
            //
            // lbSO_CTU_CUOI
            //
            this.lbSO_CTU_CUOI.app1 = null;
            this.lbSO_CTU_CUOI.AutoSize = true;
            this.lbSO_CTU_CUOI.currHeight = 0;
            this.lbSO_CTU_CUOI.currWidth = 0;
            this.lbSO_CTU_CUOI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSO_CTU_CUOI.Location = new System.Drawing.Point(218, 16);
            this.lbSO_CTU_CUOI.Name = "lbSO_CTU_CUOI";
            this.lbSO_CTU_CUOI.NewFont = null;
            this.lbSO_CTU_CUOI.NewSize = 0F;
            this.lbSO_CTU_CUOI.Size = new System.Drawing.Size(65, 13);
            this.lbSO_CTU_CUOI.TabIndex = 41;
            this.lbSO_CTU_CUOI.Text = "Số chứng từ";
            this.lbSO_CTU_CUOI.Visible = false;
            //
            // ucInBX_PhieuKeToan
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Name = "ucInBX_PhieuKeToan";
            this.Size = new System.Drawing.Size(426, 197);
            this.Load += new System.EventHandler(this.ucInBX_PhieuKeToan_Load);
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
