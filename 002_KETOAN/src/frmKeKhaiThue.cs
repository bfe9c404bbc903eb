/*
 * Edits the VAT lines of one voucher in a grid. Load fills the grid from a copy of the static
 * tbl_temp, or from an empty CTU_GTGT-shaped table holding one starter line. While lines are
 * edited, a line's tax is worked out again from its amount and rate. Ghi drops the blank lines,
 * puts what is left into tbl_temp, sets booSave and closes the form. FormClosed then calls the
 * voucher form with "handler_event", and with "save" only when Ghi set booSave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace KETOAN
{
    /// <summary>
    /// The VAT lines (CTU_GTGT) of the voucher being entered in frmCNCT_KT. "Ghi" keeps the lines in
    /// tbl_temp, which frmCNCT_KT writes after its voucher is saved, and saves the voucher; closing
    /// hands the voucher form back its focus (Call_CTKT_from_frmTHUE).
    /// </summary>
    public class frmKeKhaiThue : frmParent
    {
        /// <summary>The lines kept for the voucher form to write; null when there are none.</summary>
        public static DataTable tbl_temp;

        public string strAction_CTKT = "";
        public double tongtien = 0;
        public List<string> tk_khue = new List<string>();
        public int Key_CTKT = 0;
        public DateTime ngayCTU = DateTime.Now;
        /// <summary>
        /// Ghi fills this with the grid positions of the lines it dropped, as strings, largest
        /// first.
        /// </summary>
        public List<string> IndexROW_Null = new List<string>();
        public string MA_DTPN = "";

        private DataGridView dgrThue;
        private IFS2008_Label lblTongTien;
        private IFS2008_Button btnGhi;
        private IFS2008_Button btnDong;
        /// <summary>
        /// Set only by Ghi before it calls Close, so FormClosed can tell a save from a plain close.
        /// </summary>
        private bool booSave;

        public frmKeKhaiThue()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgrThue = new DataGridView();
            this.lblTongTien = new IFS2008_Label();
            this.btnGhi = new IFS2008_Button();
            this.btnDong = new IFS2008_Button();
            this.SuspendLayout();
            this.dgrThue.Name = "dgrThue";
            this.dgrThue.Location = new Point(4, 4);
            this.dgrThue.Size = new Size(772, 300);
            this.dgrThue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrThue.CellValueChanged += new DataGridViewCellEventHandler(this.dgrThue_CellValueChanged);
            this.lblTongTien.Name = "lblTongTien";
            this.lblTongTien.Location = new Point(4, 312);
            this.lblTongTien.Size = new Size(400, 20);
            this.lblTongTien.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Text = "&Ghi";
            this.btnGhi.Location = new Point(620, 310);
            this.btnGhi.Size = new Size(75, 23);
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            this.btnDong.Name = "btnDong";
            this.btnDong.Text = "Đó&ng";
            this.btnDong.Location = new Point(700, 310);
            this.btnDong.Size = new Size(75, 23);
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            this.Name = "frmKeKhaiThue";
            this.Text = "Kê khai thuế giá trị gia tăng";
            this.ClientSize = new Size(780, 340);
            this.Controls.Add(this.dgrThue);
            this.Controls.Add(this.lblTongTien);
            this.Controls.Add(this.btnGhi);
            this.Controls.Add(this.btnDong);
            this.Load += new EventHandler(this.frmKeKhaiThue_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmKeKhaiThue_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The lines already kept for this voucher, or one line for the partner MA_DTPN dated as the
        /// voucher, at the default VAT rate.
        /// </summary>
        private void frmKeKhaiThue_Load(object sender, EventArgs e)
        {
            DataTable dt;
            if (tbl_temp != null)
            {
                // Editing a copy leaves tbl_temp unchanged until Ghi, so Đóng throws the edits
                // away.
                dt = tbl_temp.Copy();
            }
            else
            {
                // WHERE FALSE returns no rows but gives the table the CTU_GTGT column layout the
                // grid needs.
                dt = m_getData.GetDataTableBySql("SELECT \"SOHD_KH\", \"NGAYHD_KH\", \"SERIE_VAT\", \"MA_DTPN\", \"TEN_DTPN\", \"DIA_CHI\", \"MASO_VAT\", \"MA_THUE\", \"TEN_HHDV\", \"THUE_XUAT\", \"TIEN_HANG\", \"TIEN_THUE\", \"DSOCHUAVAT\", \"MA_LHHDV\" FROM \"CTU_GTGT\" WHERE FALSE");
                DataRow dr = dt.NewRow();
                dr["NGAYHD_KH"] = ngayCTU;
                dr["MA_DTPN"] = MA_DTPN;
                // Single quotes are doubled to keep the code inside the SQL literal, and a null
                // code is sent as empty.
                DataTable dtDTPN = m_getData.GetDataTableBySql("SELECT \"TEN_DTPN\", \"DIA_CHI\", \"MASO_VAT\" FROM \"DM_DTPN\" WHERE \"MA_DTPN\" = '" + (MA_DTPN ?? "").Replace("'", "''") + "'");
                // An unknown partner leaves its name, address and tax code empty (DBNull).
                if (dtDTPN.Rows.Count > 0)
                {
                    dr["TEN_DTPN"] = dtDTPN.Rows[0]["TEN_DTPN"];
                    dr["DIA_CHI"] = dtDTPN.Rows[0]["DIA_CHI"];
                    dr["MASO_VAT"] = dtDTPN.Rows[0]["MASO_VAT"];
                }
                decimal thueXuat = 0;
                // A missing or unparsable default rate gives 0.
                if (frmParent.m_htBienht.Contains("DEFA_THUE_GTGT"))
                {
                    decimal.TryParse(frmParent.m_htBienht["DEFA_THUE_GTGT"].ToString(), out thueXuat);
                }
                dr["THUE_XUAT"] = thueXuat;
                dt.Rows.Add(dr);
            }
            dgrThue.DataSource = dt;
            // N0 prints the total with thousands separators and no decimals.
            lblTongTien.Text = string.Format("Tổng tiền chứng từ: {0:N0}; tài khoản thuế: {1}", tongtien, string.Join(", ", tk_khue.ToArray()));
        }

        /// <summary>The tax of a line follows its amount and rate; the amount before VAT is the amount.</summary>
        private void dgrThue_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row -1 and have no line to work out.
            if (e.RowIndex < 0)
            {
                return;
            }
            string col = dgrThue.Columns[e.ColumnIndex].Name;
            if (col.Equals("TIEN_HANG") || col.Equals("THUE_XUAT"))
            {
                DataGridViewRow row = dgrThue.Rows[e.RowIndex];
                decimal tienHang = ConvertDecimal(row.Cells["TIEN_HANG"].Value);
                decimal thueXuat = ConvertDecimal(row.Cells["THUE_XUAT"].Value);
                // Example: amount 1,000,000 at rate 10 gives a tax of 100,000. Math.Round on
                // decimal rounds halves to even, so 105 at 10 gives 10.5, which becomes 10.
                // Setting TIEN_THUE raises this event again, but that column is not matched, so it
                // does not loop.
                row.Cells["TIEN_THUE"].Value = Math.Round(tienHang * thueXuat / 100);
                row.Cells["DSOCHUAVAT"].Value = tienHang;
            }
        }

        private static decimal ConvertDecimal(object value)
        {
            decimal d;
            // Null, DBNull (its text is empty) and unparsable text all count as 0.
            return value != null && decimal.TryParse(CSupportMethod.removeSepaNumber(value.ToString()), out d) ? d : 0;
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value is in the copy.
            dgrThue.EndEdit();
            DataTable dt = ((DataTable)dgrThue.DataSource).Copy();
            IndexROW_Null.Clear();
            // The loop runs backwards so that RemoveAt does not move rows not yet checked.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                // A line is dropped only when its amount is DBNull and its invoice number is
                // blank; an amount of 0 keeps the line.
                if (dt.Rows[i]["TIEN_HANG"] == DBNull.Value && dt.Rows[i]["SOHD_KH"].ToString().Trim().Equals(""))
                {
                    IndexROW_Null.Add(i.ToString());
                    dt.Rows.RemoveAt(i);
                }
            }
            // No lines left gives null, so the next Load starts again with one starter line.
            tbl_temp = dt.Rows.Count > 0 ? dt : null;
            booSave = true;
            Close();
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmKeKhaiThue_FormClosed(object sender, FormClosedEventArgs e)
        {
            // If the voucher form is gone, no one is told, and tbl_temp keeps whatever Ghi stored.
            if (frmCNCT_KT.frmCNCT_KT_loc != null && !frmCNCT_KT.frmCNCT_KT_loc.IsDisposed)
            {
                // "handler_event" goes first on every close; "save" follows only after Ghi.
                frmCNCT_KT.frmCNCT_KT_loc.Call_CTKT_from_frmTHUE("handler_event");
                if (booSave)
                {
                    frmCNCT_KT.frmCNCT_KT_loc.Call_CTKT_from_frmTHUE("save");
                }
            }
        }
    }
}
