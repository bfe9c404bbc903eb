// Stands in for the program's own IFS2008_Controls.frmSearch2: the catalogue look-up dialog. A grid over the rows
// of a table (code, name and the other columns named in the header table) with a filter box; the codes chosen
// are handed back through SelectChangerEventArgs.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>The look-up dialog asks for the catalogue form to edit the codes chosen.</summary>
    public delegate void UpdateFormEventHandler(ArrayList SelectedIDs);
    /// <summary>The look-up dialog asks for the catalogue form to add a code.</summary>
    public delegate void AddEventHandler();

    /// <summary>
    /// Works on a copy of the caller's table, filters it through its DefaultView and hands codes
    /// out only through events. The caller must subscribe to the events, and set m_blShowCheckbox
    /// and SetCheckedValue, before showing the dialog, because the Load handler reads all of them
    /// once.
    /// </summary>
    public class frmSearch2 : Form
    {
        /// <summary>
        /// Bool column that holds the ticks. It is added at load, placed first, and is the only
        /// column left editable.
        /// </summary>
        private const string COL_CHON = "__CHON";

        /// <summary>Rows are ticked in a check column and every ticked code is handed back.</summary>
        public bool m_blShowCheckbox = false;

        public event SelectChangerEventHandler SelectChangerEventArgs;
        public event ListItemEventHandler ListItemEventArgs;
        public event UpdateFormEventHandler UpdateFormEventArgs;
        public event AddEventHandler AddEventArgs;

        protected DataTable m_dtData;
        protected string m_strColMa;
        protected string m_strColTen;
        private Hashtable m_htHeader;
        private Hashtable m_htWidth;
        /// <summary>
        /// Codes to tick at load, trimmed so they compare equal with codeOf, which also trims.
        /// </summary>
        private ArrayList m_arrChecked = new ArrayList();

        private Label lblTimKiem;
        private TextBox txtTimKiem;
        protected DataGridView dgrSearch;
        private Button btnChon;
        private Button btnDanhMuc;
        private Button btnThem;
        private Button btnSua;
        private Button btnDong;

        public frmSearch2(DataTable dtData, Hashtable htHeader, Hashtable htWidth, string strColMa, string strColTen)
        {
            // DataTable.Copy keeps the added tick column and the row filter off the caller's
            // table. A null table becomes an empty one, so load and filtering find no columns.
            m_dtData = dtData == null ? new DataTable() : dtData.Copy();
            m_htHeader = htHeader ?? new Hashtable();
            m_htWidth = htWidth ?? new Hashtable();
            m_strColMa = strColMa;
            m_strColTen = strColTen;
            InitializeComponent();
        }

        /// <summary>Ticks the rows of the given codes when the dialog opens.</summary>
        public void SetCheckedValue(ArrayList arrCodes)
        {
            // Replaces any earlier list. Ticks are written only in the Load handler, so a call
            // made after the dialog has loaded has no effect. A null list or element throws.
            m_arrChecked = new ArrayList();
            foreach (object code in arrCodes)
                m_arrChecked.Add(code.ToString().Trim());
        }

        private void InitializeComponent()
        {
            this.lblTimKiem = new Label();
            this.txtTimKiem = new TextBox();
            this.dgrSearch = new DataGridView();
            this.btnChon = new Button();
            this.btnDanhMuc = new Button();
            this.btnThem = new Button();
            this.btnSua = new Button();
            this.btnDong = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dgrSearch).BeginInit();
            this.SuspendLayout();

            this.lblTimKiem.AutoSize = true;
            this.lblTimKiem.Location = new Point(10, 13);
            this.lblTimKiem.Text = "Tìm kiếm:";
            this.txtTimKiem.Location = new Point(75, 10);
            this.txtTimKiem.Size = new Size(300, 20);
            this.txtTimKiem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTimKiem.TextChanged += new EventHandler(txtTimKiem_TextChanged);
            this.txtTimKiem.KeyDown += new KeyEventHandler(txtTimKiem_KeyDown);

            this.dgrSearch.Location = new Point(10, 38);
            this.dgrSearch.Size = new Size(465, 300);
            this.dgrSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgrSearch.AllowUserToAddRows = false;
            this.dgrSearch.AllowUserToDeleteRows = false;
            this.dgrSearch.RowHeadersVisible = false;
            this.dgrSearch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgrSearch.MultiSelect = false;
            this.dgrSearch.CellDoubleClick += new DataGridViewCellEventHandler(dgrSearch_CellDoubleClick);
            this.dgrSearch.KeyDown += new KeyEventHandler(dgrSearch_KeyDown);

            Button[] buttons = { btnChon, btnDanhMuc, btnThem, btnSua, btnDong };
            string[] texts = { "Chọn", "Danh mục", "Thêm", "Sửa", "Đóng" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(85, 25);
                buttons[i].Location = new Point(10 + i * 93, 346);
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.Controls.Add(buttons[i]);
            }
            this.btnChon.Click += new EventHandler(btnChon_Click);
            this.btnDanhMuc.Click += new EventHandler(btnDanhMuc_Click);
            this.btnThem.Click += new EventHandler(btnThem_Click);
            this.btnSua.Click += new EventHandler(btnSua_Click);
            this.btnDong.Click += new EventHandler(btnDong_Click);

            this.ClientSize = new Size(485, 380);
            this.Controls.Add(this.lblTimKiem);
            this.Controls.Add(this.txtTimKiem);
            this.Controls.Add(this.dgrSearch);
            this.AcceptButton = this.btnChon;
            this.CancelButton = this.btnDong;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tìm kiếm";
            this.Name = "frmSearch2";
            this.Load += new EventHandler(frmSearch2_Load);
            ((System.ComponentModel.ISupportInitialize)this.dgrSearch).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each button shows only if its event has a handler, so subscriptions made after Show are
        /// not seen.
        /// </summary>
        private void frmSearch2_Load(object sender, EventArgs e)
        {
            btnDanhMuc.Visible = ListItemEventArgs != null;
            btnThem.Visible = AddEventArgs != null;
            btnSua.Visible = UpdateFormEventArgs != null;
            // The Contains check stops a second load from adding the column twice. SetOrdinal(0)
            // runs before binding, so the grid generates the tick column first.
            if (m_blShowCheckbox && !m_dtData.Columns.Contains(COL_CHON))
            {
                DataColumn col = m_dtData.Columns.Add(COL_CHON, typeof(bool));
                col.SetOrdinal(0);
                foreach (DataRow row in m_dtData.Rows)
                    row[COL_CHON] = m_arrChecked.Contains(codeOf(row));
            }
            // Binding to DefaultView lets the filter box narrow the grid without rebuilding it.
            dgrSearch.DataSource = m_dtData.DefaultView;
            foreach (DataGridViewColumn col in dgrSearch.Columns)
            {
                string name = col.DataPropertyName;
                col.ReadOnly = name != COL_CHON;
                if (name == COL_CHON)
                {
                    col.HeaderText = "Chọn";
                    col.Width = 45;
                    continue;
                }
                // Extra columns are shown only when the header table names them. With headers
                // {DIA_CHI: "Địa chỉ"}, DIA_CHI shows under that text and any other extra column
                // stays hidden.
                col.Visible = name == m_strColMa || name == m_strColTen || m_htHeader.ContainsKey(name);
                if (m_htHeader.ContainsKey(name)) col.HeaderText = Convert.ToString(m_htHeader[name]);
                if (m_htWidth.ContainsKey(name)) col.Width = Convert.ToInt32(m_htWidth[name]);
            }
            // When the tick column takes display position 0, code and name move to 1 and 2.
            if (dgrSearch.Columns.Contains(m_strColMa)) dgrSearch.Columns[m_strColMa].DisplayIndex = m_blShowCheckbox ? 1 : 0;
            if (dgrSearch.Columns.Contains(m_strColTen)) dgrSearch.Columns[m_strColTen].DisplayIndex = m_blShowCheckbox ? 2 : 1;
            txtTimKiem.Focus();
        }

        private string codeOf(DataRow row)
        {
            // Without a code column every row's code reads "", so ticks and picked codes all come
            // out "".
            return m_dtData.Columns.Contains(m_strColMa) ? Convert.ToString(row[m_strColMa]).Trim() : "";
        }

        /// <summary>
        /// Escapes text for a DataView LIKE pattern. A quote is doubled so it cannot end the
        /// literal, and [, ], * and % are bracketed so they match themselves instead of acting as
        /// wildcards: "50%" becomes "50[%]".
        /// </summary>
        private static string likeText(string text)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Keeps the rows whose code or name holds the text typed (any case).</summary>
        private void txtTimKiem_TextChanged(object sender, EventArgs e)
        {
            string text = txtTimKiem.Text.Trim();
            if (text.Length == 0)
            {
                m_dtData.DefaultView.RowFilter = "";
                return;
            }
            // Typing "ab" gives Convert([MA], 'System.String') LIKE '%ab%' OR the same on the name
            // column. Convert lets a numeric code column match as text. If neither column exists
            // the filter stays "" and every row shows.
            string pattern = "'%" + likeText(text) + "%'";
            string filter = "";
            foreach (string col in new string[] { m_strColMa, m_strColTen })
            {
                if (col == null || !m_dtData.Columns.Contains(col)) continue;
                if (filter.Length > 0) filter += " OR ";
                filter += "Convert([" + col + "], 'System.String') LIKE " + pattern;
            }
            // Makes the LIKE comparison ignore case.
            m_dtData.CaseSensitive = false;
            m_dtData.DefaultView.RowFilter = filter;
        }

        private void txtTimKiem_KeyDown(object sender, KeyEventArgs e)
        {
            // The Down arrow moves focus into the grid only when rows are left after filtering.
            if (e.KeyCode == Keys.Down && dgrSearch.Rows.Count > 0)
            {
                dgrSearch.Focus();
                e.Handled = true;
            }
        }

        private void dgrSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter chooses the row, like the Chọn button.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                chon();
            }
            else if (e.KeyCode == Keys.Space && m_blShowCheckbox && dgrSearch.CurrentRow != null)
            {
                e.Handled = true;
                toggle(dgrSearch.CurrentRow.Index);
            }
        }

        private void dgrSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so a double-click there is ignored.
            if (e.RowIndex < 0) return;
            if (m_blShowCheckbox)
                toggle(e.RowIndex);
            else
                chon();
        }

        private void toggle(int rowIndex)
        {
            // Writes through the DataRowView so the tick reaches the m_dtData row that
            // getSelectedIDs reads. DBNull counts as unticked, so the first toggle sets true, and
            // EndEdit commits the change.
            DataRowView drv = (DataRowView)dgrSearch.Rows[rowIndex].DataBoundItem;
            drv[COL_CHON] = !(drv[COL_CHON] is bool && (bool)drv[COL_CHON]);
            drv.EndEdit();
        }

        /// <summary>The codes chosen: the ticked rows, or else the current row.</summary>
        protected ArrayList getSelectedIDs()
        {
            // Commits a tick cell still being edited before the table is read. In tick mode every
            // ticked row counts, including rows the filter now hides.
            dgrSearch.EndEdit();
            ArrayList ids = new ArrayList();
            if (m_blShowCheckbox)
            {
                foreach (DataRow row in m_dtData.Rows)
                    if (row[COL_CHON] is bool && (bool)row[COL_CHON])
                        ids.Add(codeOf(row));
            }
            else if (dgrSearch.CurrentRow != null && dgrSearch.CurrentRow.DataBoundItem is DataRowView)
            {
                ids.Add(codeOf(((DataRowView)dgrSearch.CurrentRow.DataBoundItem).Row));
            }
            return ids;
        }

        private void chon()
        {
            ArrayList ids = getSelectedIDs();
            // Without ticks, an empty choice leaves the dialog open. In tick mode an empty list is
            // still handed back.
            if (!m_blShowCheckbox && ids.Count == 0) return;
            // Set before the event so ShowDialog returns OK even if the handler closes other
            // forms.
            this.DialogResult = DialogResult.OK;
            if (SelectChangerEventArgs != null)
                SelectChangerEventArgs(ids);
            this.Close();
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            chon();
        }

        private void btnDanhMuc_Click(object sender, EventArgs e)
        {
            // Close runs before the event with no DialogResult set, so a modal caller's ShowDialog
            // returns Cancel.
            this.Close();
            if (ListItemEventArgs != null)
                ListItemEventArgs();
        }

        private void btnThem_Click(object sender, EventArgs e)
        {
            this.Close();
            if (AddEventArgs != null)
                AddEventArgs();
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            // Codes are read before Close, while the grid's current row and ticks are still in
            // place.
            ArrayList ids = getSelectedIDs();
            this.Close();
            if (UpdateFormEventArgs != null)
                UpdateFormEventArgs(ids);
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
