/*
 * Displays a voucher's invoice data read-only. The caller fills m_dataGTGT, m_dataGTTT and
 * objHoaDon before showing the form. The Load handler then binds the two tables to the grids on
 * two tabs and joins the header fields into lines of text. The print button passes the grid of the
 * selected tab, with that tab's title, to frmQuickPrintDGV_Them, shown as a modal dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;


namespace KETOAN
{
    /// <summary>
    /// Shows the VAT declaration of a voucher as invoices: the header (objHoaDon) and its lines, as a
    /// VAT invoice (m_dataGTGT) and as a sales invoice (m_dataGTTT), each printable.
    /// </summary>
    public class frmBrow : Form
    {
        public DataTable m_dataGTGT;
        public DataTable m_dataGTTT;
        /// <summary>
        /// May be null, in which case the text box stays empty.
        /// </summary>
        public InHoaDonThue objHoaDon;

        private TextBox txtHoaDon;
        private TabControl tabHoaDon;
        private DataGridView dgrGTGT;
        private DataGridView dgrGTTT;
        private IFS2008_Button btnIn;
        private IFS2008_Button btnDong;

        public frmBrow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtHoaDon = new TextBox();
            this.tabHoaDon = new TabControl();
            this.dgrGTGT = new DataGridView();
            this.dgrGTTT = new DataGridView();
            this.btnIn = new IFS2008_Button();
            this.btnDong = new IFS2008_Button();
            TabPage tabGTGT = new TabPage("Hóa đơn GTGT");
            TabPage tabGTTT = new TabPage("Hóa đơn bán hàng");
            this.SuspendLayout();
            this.txtHoaDon.Name = "txtHoaDon";
            this.txtHoaDon.Multiline = true;
            this.txtHoaDon.ReadOnly = true;
            this.txtHoaDon.ScrollBars = ScrollBars.Vertical;
            this.txtHoaDon.Location = new Point(4, 4);
            this.txtHoaDon.Size = new Size(692, 110);
            this.txtHoaDon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrGTGT.Name = "dgrGTGT";
            this.dgrGTGT.Dock = DockStyle.Fill;
            this.dgrGTGT.ReadOnly = true;
            this.dgrGTGT.AllowUserToAddRows = false;
            this.dgrGTTT.Name = "dgrGTTT";
            this.dgrGTTT.Dock = DockStyle.Fill;
            this.dgrGTTT.ReadOnly = true;
            this.dgrGTTT.AllowUserToAddRows = false;
            tabGTGT.Controls.Add(this.dgrGTGT);
            tabGTTT.Controls.Add(this.dgrGTTT);
            this.tabHoaDon.Name = "tabHoaDon";
            this.tabHoaDon.Location = new Point(4, 118);
            this.tabHoaDon.Size = new Size(692, 270);
            this.tabHoaDon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabHoaDon.TabPages.Add(tabGTGT);
            this.tabHoaDon.TabPages.Add(tabGTTT);
            this.btnIn.Name = "btnIn";
            this.btnIn.Text = "&In";
            this.btnIn.Location = new Point(540, 394);
            this.btnIn.Size = new Size(75, 23);
            this.btnIn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnIn.Click += new EventHandler(this.btnIn_Click);
            this.btnDong.Name = "btnDong";
            this.btnDong.Text = "Đó&ng";
            this.btnDong.Location = new Point(620, 394);
            this.btnDong.Size = new Size(75, 23);
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDong.Click += delegate { Close(); };
            this.Name = "frmBrow";
            this.Text = "Hóa đơn";
            this.ClientSize = new Size(700, 422);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] { this.txtHoaDon, this.tabHoaDon, this.btnIn, this.btnDong });
            this.Load += new EventHandler(this.frmBrow_Load);
            this.ResumeLayout(false);
        }

        private void frmBrow_Load(object sender, EventArgs e)
        {
            // Binding happens at Load, so the fields must be set before the form is shown.
            dgrGTGT.DataSource = m_dataGTGT;
            dgrGTTT.DataSource = m_dataGTTT;
            if (objHoaDon != null)
            {
                txtHoaDon.Text = string.Join(Environment.NewLine, new string[]
                {
                    objHoaDon.CTLien,
                    "Đơn vị bán hàng: " + objHoaDon.DONVI,
                    "Địa chỉ: " + objHoaDon.DIACHI + "   Điện thoại: " + objHoaDon.DIENTHOAI + "   Số tài khoản: " + objHoaDon.SoTK,
                    "Mẫu số: " + objHoaDon.MA_MAUHDON + "   Ký hiệu, số: " + objHoaDon.SoHD + "   " + objHoaDon.NgayThang,
                    "Đơn vị mua hàng: " + objHoaDon.TEN_DV + "   Số tài khoản: " + objHoaDon.SOTK_2,
                    "Cộng tiền hàng: " + objHoaDon.TongCong + "   Thuế suất: " + objHoaDon.ThueSuat + "   Tiền thuế: " + objHoaDon.TienThue,
                    "Tổng cộng tiền thanh toán: " + objHoaDon.TongThanhToan + " (" + objHoaDon.TONGTIENCHU + ")"
                });
            }
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            // Tab 0 holds the VAT invoice; any other tab holds the sales invoice.
            DataGridView dgr = tabHoaDon.SelectedIndex == 0 ? dgrGTGT : dgrGTTT;
            // The using block disposes the print dialog once it closes.
            using (frmQuickPrintDGV_Them frm = new frmQuickPrintDGV_Them(dgr, tabHoaDon.SelectedTab.Text))
            {
                frm.ShowDialog(this);
            }
        }
    }
}
