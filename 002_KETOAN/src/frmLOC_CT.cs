/*
 * Searches a voucher table for the keys that match the criteria on screen. The constructor records
 * the voucher form that was active and sets the dates to the report year. Tìm runs search, which
 * builds a parameterised query from TableName, Condition, AmountColumn and the filled fields, and
 * returns a PR_KEY table. showResult then sends those keys to the form getOpener picks. A subclass
 * changes the table, the condition, the opener and the way results are shown by overriding those
 * members.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IFS2008_Controls;
using Npgsql;

namespace KETOAN
{
    /// <summary>
    /// Finds vouchers by date, type, number, description and amount, and shows them in the left list
    /// of the voucher form that opened it (frmCNCT_KT or frmCNCT_KT_NN; frmLOC_BIENLAI and
    /// frmLOC_DUTOAN do the same for the receipts and the estimates).
    /// </summary>
    public class frmLOC_CT : frmParent
    {
        protected DateTimePicker dtpTuNgay;
        protected DateTimePicker dtpDenNgay;
        protected IFS2008_TextBox txtMA_CTU;
        protected IFS2008_TextBox txtSO_CTU;
        protected IFS2008_TextBox txtDIEN_GIAI;
        protected IFS2008_TextBox txtTuTien;
        protected IFS2008_TextBox txtDenTien;
        protected IFS2008_Button btnTim;
        protected IFS2008_Button btnDong;
        protected IFS2008_Label lblKetQua;

        /// <summary>The voucher form that was active when this opened.</summary>
        protected Form frmOpener;

        public frmLOC_CT()
        {
            InitializeComponent();
            // This must run while the opener is still the active form; in an MDI container, the
            // active child is taken instead.
            Form main = Form.ActiveForm;
            frmOpener = main == null ? null : (main.IsMdiContainer ? main.ActiveMdiChild : main);
            int nam;
            // A report year that is not a number falls back to the current year.
            if (!int.TryParse(frmParent.m_strNamBC, out nam))
            {
                nam = DateTime.Today.Year;
            }
            dtpTuNgay.Value = new DateTime(nam, 1, 1);
            dtpDenNgay.Value = new DateTime(nam, 12, 31);
        }

        private void InitializeComponent()
        {
            this.dtpTuNgay = new DateTimePicker();
            this.dtpDenNgay = new DateTimePicker();
            this.txtMA_CTU = new IFS2008_TextBox();
            this.txtSO_CTU = new IFS2008_TextBox();
            this.txtDIEN_GIAI = new IFS2008_TextBox();
            this.txtTuTien = new IFS2008_TextBox();
            this.txtDenTien = new IFS2008_TextBox();
            this.btnTim = new IFS2008_Button();
            this.btnDong = new IFS2008_Button();
            this.lblKetQua = new IFS2008_Label();
            this.SuspendLayout();
            string[] captions = { "Từ ngày", "Đến ngày", "Mã chứng từ", "Số chứng từ", "Diễn giải", "Từ số tiền", "Đến số tiền" };
            Control[] inputs = { this.dtpTuNgay, this.dtpDenNgay, this.txtMA_CTU, this.txtSO_CTU, this.txtDIEN_GIAI, this.txtTuTien, this.txtDenTien };
            string[] names = { "dtpTuNgay", "dtpDenNgay", "txtMA_CTU", "txtSO_CTU", "txtDIEN_GIAI", "txtTuTien", "txtDenTien" };
            for (int i = 0; i < inputs.Length; i++)
            {
                IFS2008_Label lbl = new IFS2008_Label();
                lbl.Text = captions[i];
                lbl.Location = new Point(8, 12 + i * 26);
                lbl.Size = new Size(90, 18);
                inputs[i].Name = names[i];
                inputs[i].Location = new Point(100, 9 + i * 26);
                inputs[i].Size = new Size(200, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(lbl);
                this.Controls.Add(inputs[i]);
            }
            this.dtpTuNgay.Format = DateTimePickerFormat.Custom;
            this.dtpTuNgay.CustomFormat = "dd/MM/yyyy";
            this.dtpDenNgay.Format = DateTimePickerFormat.Custom;
            this.dtpDenNgay.CustomFormat = "dd/MM/yyyy";
            this.lblKetQua.Name = "lblKetQua";
            this.lblKetQua.Location = new Point(8, 196);
            this.lblKetQua.Size = new Size(140, 18);
            this.btnTim.Name = "btnTim";
            this.btnTim.Text = "&Tìm";
            this.btnTim.Location = new Point(150, 192);
            this.btnTim.Size = new Size(72, 23);
            this.btnTim.TabIndex = 7;
            this.btnTim.Click += new EventHandler(this.btnTim_Click);
            this.btnDong.Name = "btnDong";
            this.btnDong.Text = "Đó&ng";
            this.btnDong.Location = new Point(228, 192);
            this.btnDong.Size = new Size(72, 23);
            this.btnDong.TabIndex = 8;
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            this.Controls.Add(this.lblKetQua);
            this.Controls.Add(this.btnTim);
            this.Controls.Add(this.btnDong);
            this.AcceptButton = this.btnTim;
            this.Name = "frmLOC_CT";
            this.Text = "Tìm chứng từ";
            this.ClientSize = new Size(310, 224);
            this.ResumeLayout(false);
        }

        /// <summary>The table searched, its date column and the extra condition of the opener's vouchers.</summary>
        protected virtual string TableName { get { return "CTKT"; } }

        protected virtual string Condition
        {
            // Non-NN_1N vouchers are those whose NN_1N is null, so the two voucher forms never
            // list each other's vouchers.
            get { return getOpener() is frmCNCT_KT_NN ? "\"NN_1N\" IN ('1', '2')" : "\"NN_1N\" IS NULL"; }
        }

        /// <summary>
        /// The column the amount bounds are compared with.
        /// </summary>
        protected virtual string AmountColumn { get { return "\"SO_TIEN\""; } }

        protected virtual Form getOpener()
        {
            // Fallback order: the opener if it is a voucher form, then a live frmCNCT_KT, then the
            // static frmCNCT_KT_NN instance, which may be null.
            if (frmOpener is frmCNCT_KT || frmOpener is frmCNCT_KT_NN)
            {
                return frmOpener;
            }
            if (frmCNCT_KT.frmCNCT_KT_loc != null && !frmCNCT_KT.frmCNCT_KT_loc.IsDisposed)
            {
                return frmCNCT_KT.frmCNCT_KT_loc;
            }
            return frmCNCT_KT_NN.frmCNCT_KT_loc;
        }

        /// <summary>Hands the keys found to the opener's left list.</summary>
        protected virtual void showResult(DataTable dtKey)
        {
            Form frm = getOpener();
            if (frm is frmCNCT_KT_NN)
            {
                // frmCNCT_KT_NN takes the key table itself, while frmCNCT_KT takes an ArrayList of
                // key strings.
                frmCNCT_KT_NN.booIsLocCTu = true;
                ((frmCNCT_KT_NN)frm).loadDataToDgrLeft(dtKey);
            }
            else if (frm is frmCNCT_KT)
            {
                frmCNCT_KT.booIsLocCTu = true;
                ((frmCNCT_KT)frm).loadDataToDgrLeft(toArrayList(dtKey));
            }
        }

        protected static ArrayList toArrayList(DataTable dtKey)
        {
            ArrayList arrlstID = new ArrayList();
            foreach (DataRow dr in dtKey.Rows)
            {
                // Keys are passed as strings, in the order of the query.
                arrlstID.Add(dr["PR_KEY"].ToString());
            }
            return arrlstID;
        }

        /// <summary>The keys of the vouchers that meet every filled criterion, in date order.</summary>
        public DataTable search()
        {
            StringBuilder sql = new StringBuilder();
            // The table name is formatted into the text because identifiers cannot be bound as
            // parameters.
            sql.AppendFormat("SELECT \"PR_KEY\" FROM \"{0}\" WHERE \"NGAY_CTU\" >= @tungay AND \"NGAY_CTU\" < @denngay", TableName);
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Parameters.AddWithValue("tungay", dtpTuNgay.Value.Date);
            // The end date moves one day on and is compared with <, so the whole last day is
            // included even when times are stored. For example, an end date of 31/12 gives < 1/1
            // of the next year.
            cmd.Parameters.AddWithValue("denngay", dtpDenNgay.Value.Date.AddDays(1));
            // An empty Condition adds no clause.
            if (Condition.Length > 0)
            {
                sql.Append(" AND ").Append(Condition);
            }
            if (txtMA_CTU.Text.Trim().Length > 0)
            {
                // The voucher code must match exactly, while the number and description only need
                // to contain the text, ignoring case.
                sql.Append(" AND \"MA_CTU\" = @mactu");
                cmd.Parameters.AddWithValue("mactu", txtMA_CTU.Text.Trim());
            }
            if (txtSO_CTU.Text.Trim().Length > 0)
            {
                sql.Append(" AND \"SO_CTU\" ILIKE @soctu");
                cmd.Parameters.AddWithValue("soctu", "%" + txtSO_CTU.Text.Trim() + "%");
            }
            if (txtDIEN_GIAI.Text.Trim().Length > 0)
            {
                sql.Append(" AND \"DIEN_GIAI\" ILIKE @diengiai");
                cmd.Parameters.AddWithValue("diengiai", "%" + txtDIEN_GIAI.Text.Trim() + "%");
            }
            decimal tien;
            // An amount bound applies only when its text parses, so a blank or bad value drops
            // that bound.
            if (decimal.TryParse(IFS2008_Util.CSupportMethod.removeSepaNumber(txtTuTien.Text.Trim()), out tien))
            {
                sql.Append(" AND ").Append(AmountColumn).Append(" >= @tutien");
                cmd.Parameters.AddWithValue("tutien", tien);
            }
            if (decimal.TryParse(IFS2008_Util.CSupportMethod.removeSepaNumber(txtDenTien.Text.Trim()), out tien))
            {
                sql.Append(" AND ").Append(AmountColumn).Append(" <= @dentien");
                cmd.Parameters.AddWithValue("dentien", tien);
            }
            // An empty or "1" unit code adds no unit filter.
            if (!"".Equals(frmParent.m_strMaDVthanhvien) && !"1".Equals(frmParent.m_strMaDVthanhvien))
            {
                sql.Append(" AND \"MA_DONVI\" = @madonvi");
                cmd.Parameters.AddWithValue("madonvi", frmParent.m_strMaDVthanhvien);
            }
            // PR_KEY breaks ties between vouchers on the same date, so the order is the same each
            // run.
            sql.Append(" ORDER BY \"NGAY_CTU\", \"PR_KEY\"");
            DataTable dt = new DataTable();
            // The connection is opened only for this read and disposed once the rows are loaded.
            using (NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon))
            {
                cmd.Connection = conn;
                cmd.CommandText = sql.ToString();
                conn.Open();
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            return dt;
        }

        private void btnTim_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtKey = search();
                lblKetQua.Text = string.Format("Tìm thấy: {0}", dtKey.Rows.Count);
                // With no results, a message is shown and the opener's list is left as it was.
                if (dtKey.Rows.Count == 0)
                {
                    alert.showDialog("Không tìm thấy chứng từ nào.", alertStyle.Information);
                    return;
                }
                showResult(dtKey);
            }
            catch (Exception ex)
            {
                // If search throws, the count label keeps its earlier text, because it is set only
                // after a search succeeds.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
