/*
 * Builds in code a user control with two group boxes of labelled text fields. The first is for the
 * unit receiving the money, whose fields end in _K. The second is for the paying unit and also
 * holds the signing date and the total. A third box holds three radio buttons for the budget
 * level. The fields are public, so a containing form reads and fills them directly. KiemTraDuLieu
 * returns true in every case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    public class UCGiaydutoan_Ngansach_KiemChuyenKhoan : UserControl
    {
        private IContainer components;
        public IFS2008_Controls.IFS2008_DateTextBox dtNGAYKY;
        public IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_QuanHuyen;
        public IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TinhThanhPho;
        public IFS2008_Controls.IFS2008_RadioButton rdoNGANSACH_TrungUong;
        public IFS2008_Controls.IFS2008_TextBox txMASO_DV_SDNS;
        public IFS2008_Controls.IFS2008_TextBox txSO_TAIKHOAN;
        public IFS2008_Controls.IFS2008_TextBox txSO_TAIKHOAN_K;
        public IFS2008_Controls.IFS2008_TextBox txtDIA_CHI_DV_K;
        public IFS2008_Controls.IFS2008_TextBox txtMAKHOBAC;
        public IFS2008_Controls.IFS2008_TextBox txtMASO_DV_SDNS_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT;
        public IFS2008_Controls.IFS2008_TextBox txtMA_CTMT_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DIABAN_HC_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_DTPN_K;
        public IFS2008_Controls.IFS2008_TextBox txtMA_TCNKP;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_CTMT_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_DONVI_K;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC;
        public IFS2008_Controls.IFS2008_TextBox txtTEN_KHOBAC_K;
        public IFS2008_Controls.IFS2008_TextBox txtTenTEN_TCNKP;
        public IFS2008_Controls.IFS2008_TextBox txtTongTien;
        private IFS2008_Controls.IFS2008_GroupBox grb0;
        private IFS2008_Controls.IFS2008_GroupBox grb1;
        private IFS2008_Controls.IFS2008_GroupBox grbNganSach;

        public UCGiaydutoan_Ngansach_KiemChuyenKhoan()
        {
            this.InitializeComponent();
            // Hooked up after InitializeComponent, because txtTongTien is only created there.
            this.txtTongTien.GotFocus += this.txtTongTien_GotFocus;
        }

        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Puts the caret after the last character when the total field gains focus. Any
                // exception raised here is swallowed, so gaining focus never fails.
                this.txtTongTien.SelectionStart = this.txtTongTien.Text.Length;
            }
            catch
            {
            }
        }

        public bool KiemTraDuLieu()
        {
            return true;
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
        /// Labels sit at x 8 and 384 and boxes at x 130 and 506, in rows 26 pixels apart from y 18.
        /// TabIndex runs 0 to 20 through the first group and then the second. The district budget
        /// button starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dtNGAYKY = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.rdoNGANSACH_QuanHuyen = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TinhThanhPho = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdoNGANSACH_TrungUong = new IFS2008_Controls.IFS2008_RadioButton();
            this.txMASO_DV_SDNS = new IFS2008_Controls.IFS2008_TextBox();
            this.txSO_TAIKHOAN = new IFS2008_Controls.IFS2008_TextBox();
            this.txSO_TAIKHOAN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDIA_CHI_DV_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMAKHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMASO_DV_SDNS_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DIABAN_HC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DIABAN_HC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_DTPN_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtMA_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_CTMT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_CTMT_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_DONVI_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTEN_KHOBAC_K = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTenTEN_TCNKP = new IFS2008_Controls.IFS2008_TextBox();
            this.txtTongTien = new IFS2008_Controls.IFS2008_TextBox();
            this.grb0 = new IFS2008_Controls.IFS2008_GroupBox();
            this.grb1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.grbNganSach = new IFS2008_Controls.IFS2008_GroupBox();
            base.SuspendLayout();
            this.grb0.Text = "Đơn vị nhận tiền";
            this.grb0.Location = new Point(6, 6);
            this.grb0.Size = new Size(760, 152);
            this.grb0.Name = "grb0";
            IFS2008_Controls.IFS2008_Label txSO_TAIKHOAN_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txSO_TAIKHOAN_K_lbl.Text = "Tài khoản:";
            txSO_TAIKHOAN_K_lbl.Location = new Point(8, 21);
            txSO_TAIKHOAN_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txSO_TAIKHOAN_K_lbl);
            this.txSO_TAIKHOAN_K.Name = "txSO_TAIKHOAN_K";
            this.txSO_TAIKHOAN_K.Location = new Point(130, 18);
            this.txSO_TAIKHOAN_K.Size = new Size(240, 20);
            this.txSO_TAIKHOAN_K.TabIndex = 0;
            this.grb0.Controls.Add(this.txSO_TAIKHOAN_K);
            IFS2008_Controls.IFS2008_Label txtDIA_CHI_DV_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtDIA_CHI_DV_K_lbl.Text = "Địa chỉ:";
            txtDIA_CHI_DV_K_lbl.Location = new Point(384, 21);
            txtDIA_CHI_DV_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtDIA_CHI_DV_K_lbl);
            this.txtDIA_CHI_DV_K.Name = "txtDIA_CHI_DV_K";
            this.txtDIA_CHI_DV_K.Location = new Point(506, 18);
            this.txtDIA_CHI_DV_K.Size = new Size(240, 20);
            this.txtDIA_CHI_DV_K.TabIndex = 1;
            this.grb0.Controls.Add(this.txtDIA_CHI_DV_K);
            IFS2008_Controls.IFS2008_Label txtMASO_DV_SDNS_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMASO_DV_SDNS_K_lbl.Text = "Mã ĐVQHNS:";
            txtMASO_DV_SDNS_K_lbl.Location = new Point(8, 47);
            txtMASO_DV_SDNS_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtMASO_DV_SDNS_K_lbl);
            this.txtMASO_DV_SDNS_K.Name = "txtMASO_DV_SDNS_K";
            this.txtMASO_DV_SDNS_K.Location = new Point(130, 44);
            this.txtMASO_DV_SDNS_K.Size = new Size(240, 20);
            this.txtMASO_DV_SDNS_K.TabIndex = 2;
            this.grb0.Controls.Add(this.txtMASO_DV_SDNS_K);
            IFS2008_Controls.IFS2008_Label txtMA_CTMT_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMA_CTMT_K_lbl.Text = "Mã CTMT, DA:";
            txtMA_CTMT_K_lbl.Location = new Point(384, 47);
            txtMA_CTMT_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtMA_CTMT_K_lbl);
            this.txtMA_CTMT_K.Name = "txtMA_CTMT_K";
            this.txtMA_CTMT_K.Location = new Point(506, 44);
            this.txtMA_CTMT_K.Size = new Size(240, 20);
            this.txtMA_CTMT_K.TabIndex = 3;
            this.grb0.Controls.Add(this.txtMA_CTMT_K);
            IFS2008_Controls.IFS2008_Label txtMA_DIABAN_HC_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMA_DIABAN_HC_K_lbl.Text = "Mã địa bàn HC:";
            txtMA_DIABAN_HC_K_lbl.Location = new Point(8, 73);
            txtMA_DIABAN_HC_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtMA_DIABAN_HC_K_lbl);
            this.txtMA_DIABAN_HC_K.Name = "txtMA_DIABAN_HC_K";
            this.txtMA_DIABAN_HC_K.Location = new Point(130, 70);
            this.txtMA_DIABAN_HC_K.Size = new Size(240, 20);
            this.txtMA_DIABAN_HC_K.TabIndex = 4;
            this.grb0.Controls.Add(this.txtMA_DIABAN_HC_K);
            IFS2008_Controls.IFS2008_Label txtMA_DTPN_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMA_DTPN_K_lbl.Text = "Mã ĐTPN:";
            txtMA_DTPN_K_lbl.Location = new Point(384, 73);
            txtMA_DTPN_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtMA_DTPN_K_lbl);
            this.txtMA_DTPN_K.Name = "txtMA_DTPN_K";
            this.txtMA_DTPN_K.Location = new Point(506, 70);
            this.txtMA_DTPN_K.Size = new Size(240, 20);
            this.txtMA_DTPN_K.TabIndex = 5;
            this.grb0.Controls.Add(this.txtMA_DTPN_K);
            IFS2008_Controls.IFS2008_Label txtTEN_CTMT_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTEN_CTMT_K_lbl.Text = "Tên CTMT, DA:";
            txtTEN_CTMT_K_lbl.Location = new Point(8, 99);
            txtTEN_CTMT_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtTEN_CTMT_K_lbl);
            this.txtTEN_CTMT_K.Name = "txtTEN_CTMT_K";
            this.txtTEN_CTMT_K.Location = new Point(130, 96);
            this.txtTEN_CTMT_K.Size = new Size(240, 20);
            this.txtTEN_CTMT_K.TabIndex = 6;
            this.grb0.Controls.Add(this.txtTEN_CTMT_K);
            IFS2008_Controls.IFS2008_Label txtTEN_DONVI_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTEN_DONVI_K_lbl.Text = "Tên đơn vị:";
            txtTEN_DONVI_K_lbl.Location = new Point(384, 99);
            txtTEN_DONVI_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtTEN_DONVI_K_lbl);
            this.txtTEN_DONVI_K.Name = "txtTEN_DONVI_K";
            this.txtTEN_DONVI_K.Location = new Point(506, 96);
            this.txtTEN_DONVI_K.Size = new Size(240, 20);
            this.txtTEN_DONVI_K.TabIndex = 7;
            this.grb0.Controls.Add(this.txtTEN_DONVI_K);
            IFS2008_Controls.IFS2008_Label txtTEN_KHOBAC_K_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTEN_KHOBAC_K_lbl.Text = "Kho bạc:";
            txtTEN_KHOBAC_K_lbl.Location = new Point(8, 125);
            txtTEN_KHOBAC_K_lbl.Size = new Size(120, 18);
            this.grb0.Controls.Add(txtTEN_KHOBAC_K_lbl);
            this.txtTEN_KHOBAC_K.Name = "txtTEN_KHOBAC_K";
            this.txtTEN_KHOBAC_K.Location = new Point(130, 122);
            this.txtTEN_KHOBAC_K.Size = new Size(240, 20);
            this.txtTEN_KHOBAC_K.TabIndex = 8;
            this.grb0.Controls.Add(this.txtTEN_KHOBAC_K);
            this.Controls.Add(this.grb0);
            this.grb1.Text = "Đơn vị trả tiền";
            this.grb1.Location = new Point(6, 164);
            this.grb1.Size = new Size(760, 178);
            this.grb1.Name = "grb1";
            IFS2008_Controls.IFS2008_Label dtNGAYKY_lbl = new IFS2008_Controls.IFS2008_Label();
            dtNGAYKY_lbl.Text = "Ngày ký:";
            dtNGAYKY_lbl.Location = new Point(8, 21);
            dtNGAYKY_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(dtNGAYKY_lbl);
            this.dtNGAYKY.Name = "dtNGAYKY";
            this.dtNGAYKY.Location = new Point(130, 18);
            this.dtNGAYKY.Size = new Size(240, 20);
            this.dtNGAYKY.TabIndex = 9;
            this.grb1.Controls.Add(this.dtNGAYKY);
            IFS2008_Controls.IFS2008_Label txMASO_DV_SDNS_lbl = new IFS2008_Controls.IFS2008_Label();
            txMASO_DV_SDNS_lbl.Text = "Mã ĐVQHNS:";
            txMASO_DV_SDNS_lbl.Location = new Point(384, 21);
            txMASO_DV_SDNS_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txMASO_DV_SDNS_lbl);
            this.txMASO_DV_SDNS.Name = "txMASO_DV_SDNS";
            this.txMASO_DV_SDNS.Location = new Point(506, 18);
            this.txMASO_DV_SDNS.Size = new Size(240, 20);
            this.txMASO_DV_SDNS.TabIndex = 10;
            this.grb1.Controls.Add(this.txMASO_DV_SDNS);
            IFS2008_Controls.IFS2008_Label txSO_TAIKHOAN_lbl = new IFS2008_Controls.IFS2008_Label();
            txSO_TAIKHOAN_lbl.Text = "Tài khoản:";
            txSO_TAIKHOAN_lbl.Location = new Point(8, 47);
            txSO_TAIKHOAN_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txSO_TAIKHOAN_lbl);
            this.txSO_TAIKHOAN.Name = "txSO_TAIKHOAN";
            this.txSO_TAIKHOAN.Location = new Point(130, 44);
            this.txSO_TAIKHOAN.Size = new Size(240, 20);
            this.txSO_TAIKHOAN.TabIndex = 11;
            this.grb1.Controls.Add(this.txSO_TAIKHOAN);
            IFS2008_Controls.IFS2008_Label txtMAKHOBAC_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMAKHOBAC_lbl.Text = "Mã KBNN:";
            txtMAKHOBAC_lbl.Location = new Point(384, 47);
            txtMAKHOBAC_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtMAKHOBAC_lbl);
            this.txtMAKHOBAC.Name = "txtMAKHOBAC";
            this.txtMAKHOBAC.Location = new Point(506, 44);
            this.txtMAKHOBAC.Size = new Size(240, 20);
            this.txtMAKHOBAC.TabIndex = 12;
            this.grb1.Controls.Add(this.txtMAKHOBAC);
            IFS2008_Controls.IFS2008_Label txtMA_CTMT_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMA_CTMT_lbl.Text = "Mã CTMT, DA:";
            txtMA_CTMT_lbl.Location = new Point(8, 73);
            txtMA_CTMT_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtMA_CTMT_lbl);
            this.txtMA_CTMT.Name = "txtMA_CTMT";
            this.txtMA_CTMT.Location = new Point(130, 70);
            this.txtMA_CTMT.Size = new Size(240, 20);
            this.txtMA_CTMT.TabIndex = 13;
            this.grb1.Controls.Add(this.txtMA_CTMT);
            IFS2008_Controls.IFS2008_Label txtMA_DIABAN_HC_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMA_DIABAN_HC_lbl.Text = "Mã địa bàn HC:";
            txtMA_DIABAN_HC_lbl.Location = new Point(384, 73);
            txtMA_DIABAN_HC_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtMA_DIABAN_HC_lbl);
            this.txtMA_DIABAN_HC.Name = "txtMA_DIABAN_HC";
            this.txtMA_DIABAN_HC.Location = new Point(506, 70);
            this.txtMA_DIABAN_HC.Size = new Size(240, 20);
            this.txtMA_DIABAN_HC.TabIndex = 14;
            this.grb1.Controls.Add(this.txtMA_DIABAN_HC);
            IFS2008_Controls.IFS2008_Label txtMA_TCNKP_lbl = new IFS2008_Controls.IFS2008_Label();
            txtMA_TCNKP_lbl.Text = "Mã TCNKP:";
            txtMA_TCNKP_lbl.Location = new Point(8, 99);
            txtMA_TCNKP_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtMA_TCNKP_lbl);
            this.txtMA_TCNKP.Name = "txtMA_TCNKP";
            this.txtMA_TCNKP.Location = new Point(130, 96);
            this.txtMA_TCNKP.Size = new Size(240, 20);
            this.txtMA_TCNKP.TabIndex = 15;
            this.grb1.Controls.Add(this.txtMA_TCNKP);
            IFS2008_Controls.IFS2008_Label txtTEN_CTMT_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTEN_CTMT_lbl.Text = "Tên CTMT, DA:";
            txtTEN_CTMT_lbl.Location = new Point(384, 99);
            txtTEN_CTMT_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtTEN_CTMT_lbl);
            this.txtTEN_CTMT.Name = "txtTEN_CTMT";
            this.txtTEN_CTMT.Location = new Point(506, 96);
            this.txtTEN_CTMT.Size = new Size(240, 20);
            this.txtTEN_CTMT.TabIndex = 16;
            this.grb1.Controls.Add(this.txtTEN_CTMT);
            IFS2008_Controls.IFS2008_Label txtTEN_DONVI_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTEN_DONVI_lbl.Text = "Tên đơn vị:";
            txtTEN_DONVI_lbl.Location = new Point(8, 125);
            txtTEN_DONVI_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtTEN_DONVI_lbl);
            this.txtTEN_DONVI.Name = "txtTEN_DONVI";
            this.txtTEN_DONVI.Location = new Point(130, 122);
            this.txtTEN_DONVI.Size = new Size(240, 20);
            this.txtTEN_DONVI.TabIndex = 17;
            this.grb1.Controls.Add(this.txtTEN_DONVI);
            IFS2008_Controls.IFS2008_Label txtTEN_KHOBAC_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTEN_KHOBAC_lbl.Text = "Kho bạc:";
            txtTEN_KHOBAC_lbl.Location = new Point(384, 125);
            txtTEN_KHOBAC_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtTEN_KHOBAC_lbl);
            this.txtTEN_KHOBAC.Name = "txtTEN_KHOBAC";
            this.txtTEN_KHOBAC.Location = new Point(506, 122);
            this.txtTEN_KHOBAC.Size = new Size(240, 20);
            this.txtTEN_KHOBAC.TabIndex = 18;
            this.grb1.Controls.Add(this.txtTEN_KHOBAC);
            IFS2008_Controls.IFS2008_Label txtTenTEN_TCNKP_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTenTEN_TCNKP_lbl.Text = "Tên TCNKP:";
            txtTenTEN_TCNKP_lbl.Location = new Point(8, 151);
            txtTenTEN_TCNKP_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtTenTEN_TCNKP_lbl);
            this.txtTenTEN_TCNKP.Name = "txtTenTEN_TCNKP";
            this.txtTenTEN_TCNKP.Location = new Point(130, 148);
            this.txtTenTEN_TCNKP.Size = new Size(240, 20);
            this.txtTenTEN_TCNKP.TabIndex = 19;
            this.grb1.Controls.Add(this.txtTenTEN_TCNKP);
            IFS2008_Controls.IFS2008_Label txtTongTien_lbl = new IFS2008_Controls.IFS2008_Label();
            txtTongTien_lbl.Text = "Tổng tiền:";
            txtTongTien_lbl.Location = new Point(384, 151);
            txtTongTien_lbl.Size = new Size(120, 18);
            this.grb1.Controls.Add(txtTongTien_lbl);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.Location = new Point(506, 148);
            this.txtTongTien.Size = new Size(240, 20);
            this.txtTongTien.TabIndex = 20;
            this.grb1.Controls.Add(this.txtTongTien);
            this.Controls.Add(this.grb1);
            this.grbNganSach.Text = "Ngân sách";
            this.grbNganSach.Location = new Point(6, 348);
            this.grbNganSach.Size = new Size(760, 44);
            this.grbNganSach.Name = "grbNganSach";
            this.rdoNGANSACH_QuanHuyen.Name = "rdoNGANSACH_QuanHuyen";
            this.rdoNGANSACH_QuanHuyen.Text = "NS Quận, huyện";
            this.rdoNGANSACH_QuanHuyen.Location = new Point(8, 18);
            this.rdoNGANSACH_QuanHuyen.AutoSize = true;
            this.rdoNGANSACH_QuanHuyen.Checked = true;
            this.grbNganSach.Controls.Add(this.rdoNGANSACH_QuanHuyen);
            this.rdoNGANSACH_TinhThanhPho.Name = "rdoNGANSACH_TinhThanhPho";
            this.rdoNGANSACH_TinhThanhPho.Text = "NS Tỉnh, TP";
            this.rdoNGANSACH_TinhThanhPho.Location = new Point(188, 18);
            this.rdoNGANSACH_TinhThanhPho.AutoSize = true;
            this.grbNganSach.Controls.Add(this.rdoNGANSACH_TinhThanhPho);
            this.rdoNGANSACH_TrungUong.Name = "rdoNGANSACH_TrungUong";
            this.rdoNGANSACH_TrungUong.Text = "NS Trung ương";
            this.rdoNGANSACH_TrungUong.Location = new Point(368, 18);
            this.rdoNGANSACH_TrungUong.AutoSize = true;
            this.grbNganSach.Controls.Add(this.rdoNGANSACH_TrungUong);
            this.Controls.Add(this.grbNganSach);
            this.Name = "UCGiaydutoan_Ngansach_KiemChuyenKhoan";
            this.Size = new Size(780, 404);
            base.ResumeLayout(false);
        }
    }
}
