/*
 * The caller sets intdm and strMA_tkgoc before the form loads, because the Load handler reads both
 * to pick the table, its column names and the label text. Load and the accept handler each pick
 * the same table from intdm, so the positions in the list line up with the rows of that table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace KETOAN
{
    /// <summary>
    /// Asks, during frmXuatNhapSoDu's import, which code of the next year's catalogue replaces an
    /// old code that it lacks: intdm 1 for an account (DM_TK), 2 for a budget item (DM_KMCP). The
    /// choice goes to frmXuatNhapSoDu.strMA_TK_get, and blchapnhap tells whether it was accepted.
    /// </summary>
    public class FormChuyenDoiDM_TK : Form
    {
        public int intdm = 1;
        public string strMA_tkgoc = "";
        public bool blchapnhap = false;

        private Label lblMaGoc;
        private ComboBox cbbMaMoi;
        private Button btnChapNhan;
        private Button btnBoQua;

        public FormChuyenDoiDM_TK()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMaGoc = new Label();
            this.cbbMaMoi = new ComboBox();
            this.btnChapNhan = new Button();
            this.btnBoQua = new Button();
            this.SuspendLayout();
            this.lblMaGoc.Location = new System.Drawing.Point(12, 12);
            this.lblMaGoc.Size = new System.Drawing.Size(400, 32);
            this.cbbMaMoi.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbMaMoi.Location = new System.Drawing.Point(12, 50);
            this.cbbMaMoi.Size = new System.Drawing.Size(400, 21);
            this.btnChapNhan.Location = new System.Drawing.Point(236, 84);
            this.btnChapNhan.Size = new System.Drawing.Size(85, 23);
            this.btnChapNhan.Text = "&Chấp nhận";
            this.btnChapNhan.Click += new EventHandler(this.btnChapNhan_Click);
            this.btnBoQua.Location = new System.Drawing.Point(327, 84);
            this.btnBoQua.Size = new System.Drawing.Size(85, 23);
            this.btnBoQua.Text = "&Bỏ qua";
            this.btnBoQua.Click += new EventHandler(this.btnBoQua_Click);
            this.ClientSize = new System.Drawing.Size(424, 118);
            this.Controls.Add(this.lblMaGoc);
            this.Controls.Add(this.cbbMaMoi);
            this.Controls.Add(this.btnChapNhan);
            this.Controls.Add(this.btnBoQua);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Chuyển đổi danh mục";
            this.Load += new EventHandler(this.FormChuyenDoiDM_TK_Load);
            this.ResumeLayout(false);
        }

        private void FormChuyenDoiDM_TK_Load(object sender, EventArgs e)
        {
            DataTable dt = intdm == 2 ? frmXuatNhapSoDu.dtableMa_KMCP : frmXuatNhapSoDu.dtableMa_TK;
            string ma = intdm == 2 ? "MA_KMCP" : "MA_TK";
            string ten = intdm == 2 ? "TEN_KMCP" : "TEN_TK";
            lblMaGoc.Text = (intdm == 2 ? "Mục " : "Tài khoản ") + strMA_tkgoc + " không có trong danh mục năm mới. Chọn mã thay thế:";
            foreach (DataRow r in dt.Rows)
            {
                // Items are added in row order with no sorting, so SelectedIndex is also the row
                // index that the accept handler reads.
                cbbMaMoi.Items.Add(r[ma].ToString() + " - " + r[ten].ToString());
            }
            if (cbbMaMoi.Items.Count > 0)
            {
                // With an empty table nothing is selected, and pressing accept then returns
                // without doing anything.
                cbbMaMoi.SelectedIndex = 0;
            }
        }

        private void btnChapNhan_Click(object sender, EventArgs e)
        {
            if (cbbMaMoi.SelectedIndex < 0)
            {
                return;
            }
            DataTable dt = intdm == 2 ? frmXuatNhapSoDu.dtableMa_KMCP : frmXuatNhapSoDu.dtableMa_TK;
            // Reads the first column of the row by position, not by the MA_TK or MA_KMCP name, so
            // the column order of the table matters.
            frmXuatNhapSoDu.strMA_TK_get = dt.Rows[cbbMaMoi.SelectedIndex][0].ToString();
            blchapnhap = true;
            this.Close();
        }

        private void btnBoQua_Click(object sender, EventArgs e)
        {
            blchapnhap = false;
            this.Close();
        }
    }
}
