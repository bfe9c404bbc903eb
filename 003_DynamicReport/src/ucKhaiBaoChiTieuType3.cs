/*
 * Edits one report's lines and conditions in memory, then writes them back in a single pass.
 * LoadData reads the report's FD_1 rows and every FD_2 row that belongs to them. The lower grid
 * shows a DataView of those conditions, filtered by the current line's PR_KEY whenever the
 * selection changes. Rows added here get negative temporary keys. Removed rows that already exist
 * in the database are queued by key. SaveData first runs the queued deletes, then inserts or
 * updates lines, then conditions (pointing new ones at the real keys of new lines), and reloads.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace DynamicReport
{
    /// <summary>
    /// "Khai báo chỉ tiêu" of the summary reports (REPORTTYPE 4 and 5), the twin of ucKhaiBaoChiTieuType2 for the
    /// detail ones: the report's lines (FD_1: code, caption, formula, order) above, the conditions of the chosen line
    /// (FD_2: which column, data source, plus/minus, period, accounts) below. frmDinhDangBieu hands it the report's
    /// columns (dtFD_FLD) and calls SaveData.
    /// </summary>
    public class ucKhaiBaoChiTieuType3 : UserControl
    {
        /// <summary>
        /// The report code (MA_BIEU) that LoadData filters FD_1 by; on load it is taken from
        /// frmDinhDangBieu only when the caller has not set it.
        /// </summary>
        public object keyValue;
        public DataTable dtFD_FLD;
        private frmDinhDangBieu frm;
        private CGetData m_getData = new CGetData(frmParent.m_strCon);
        private CUpdateData m_updateData = new CUpdateData(frmParent.m_strCon);
        private DataTable dtFD1;
        private DataTable dtFD2;
        /// <summary>
        /// Keys of removed rows that exist in the database (positive keys only); SaveData deletes
        /// them, and LoadData clears both queues.
        /// </summary>
        private ArrayList arrFD1Deleted = new ArrayList();
        private ArrayList arrFD2Deleted = new ArrayList();
        /// <summary>
        /// Counts down from -1 and is shared by lines and conditions, so every unsaved row has a
        /// unique negative key: a first new line gets -1, a condition added next gets -2.
        /// </summary>
        private int newKey = -1;

        private SplitContainer split;
        private IFS2008_DataGridView dgrFD_1;
        private IFS2008_DataGridView dgrFD_2;
        private Panel pnlButtons;
        private IFS2008_ButtonText btnThemChiTieu;
        private IFS2008_ButtonText btnXoaChiTieu;
        private IFS2008_ButtonText btnThemDieuKien;
        private IFS2008_ButtonText btnXoaDieuKien;

        /// <summary>
        /// Each names array pairs with its captions array by position; showColumns also uses that
        /// position as the display order.
        /// </summary>
        private static readonly string[] colsFD1 = { "MA_SO", "CHITIEU_ID", "CHI_TIEU", "CONG_THUC", "THUTU_DONG", "DISABLE" };
        private static readonly string[] capsFD1 = { "Mã số", "STT", "Chỉ tiêu", "Công thức", "Thứ tự", "Ẩn" };
        private static readonly string[] colsFD2 = { "COLUMNS_ID", "NGUON_SL", "CONG_TRU", "THOI_GIAN", "MA_TK", "MA_TKDU", "PHU_DINH", "SO_SANH" };
        private static readonly string[] capsFD2 = { "Cột", "Nguồn số liệu", "Cộng/trừ", "Thời gian", "Tài khoản", "TK đối ứng", "Phủ định TKĐƯ", "So sánh" };

        public ucKhaiBaoChiTieuType3()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            split = new SplitContainer();
            dgrFD_1 = new IFS2008_DataGridView();
            dgrFD_2 = new IFS2008_DataGridView();
            pnlButtons = new Panel();
            btnThemChiTieu = new IFS2008_ButtonText();
            btnXoaChiTieu = new IFS2008_ButtonText();
            btnThemDieuKien = new IFS2008_ButtonText();
            btnXoaDieuKien = new IFS2008_ButtonText();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            split.SplitterDistance = 200;
            dgrFD_1.Dock = DockStyle.Fill;
            dgrFD_1.Name = "dgrFD_1";
            dgrFD_1.AllowUserToAddRows = false;
            dgrFD_2.Dock = DockStyle.Fill;
            dgrFD_2.Name = "dgrFD_2";
            dgrFD_2.AllowUserToAddRows = false;
            split.Panel1.Controls.Add(dgrFD_1);
            split.Panel2.Controls.Add(dgrFD_2);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 32;
            btnThemChiTieu.Text = "Thêm chỉ tiêu";
            btnThemChiTieu.SetBounds(4, 4, 110, 24);
            btnThemChiTieu.Click += new EventHandler(btnThemChiTieu_Click);
            btnXoaChiTieu.Text = "Xóa chỉ tiêu";
            btnXoaChiTieu.SetBounds(118, 4, 110, 24);
            btnXoaChiTieu.Click += new EventHandler(btnXoaChiTieu_Click);
            btnThemDieuKien.Text = "Thêm điều kiện";
            btnThemDieuKien.SetBounds(232, 4, 110, 24);
            btnThemDieuKien.Click += new EventHandler(btnThemDieuKien_Click);
            btnXoaDieuKien.Text = "Xóa điều kiện";
            btnXoaDieuKien.SetBounds(346, 4, 110, 24);
            btnXoaDieuKien.Click += new EventHandler(btnXoaDieuKien_Click);
            pnlButtons.Controls.Add(btnThemChiTieu);
            pnlButtons.Controls.Add(btnXoaChiTieu);
            pnlButtons.Controls.Add(btnThemDieuKien);
            pnlButtons.Controls.Add(btnXoaDieuKien);
            Controls.Add(split);
            Controls.Add(pnlButtons);
            Name = "ucKhaiBaoChiTieuType3";
            Size = new Size(851, 488);
            Load += new EventHandler(ucKhaiBaoChiTieuType3_Load);
            dgrFD_1.SelectionChanged += new EventHandler(dgrFD_1_SelectionChanged);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal; a null value
        /// gives an empty string.
        /// </summary>
        private static string sqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void ucKhaiBaoChiTieuType3_Load(object sender, EventArgs e)
        {
            frm = FindForm() as frmDinhDangBieu;
            if (frm != null && keyValue == null)
                keyValue = frm.keyValue;
            LoadData();
        }

        /// <summary>The report's lines and all their conditions; the lower grid shows those of the current line.</summary>
        public void LoadData()
        {
            // Ordering by THUTU_DONG, then PR_KEY, keeps lines with equal order numbers in a fixed
            // sequence.
            dtFD1 = m_getData.GetDataTableBySql("select * from \"FD_1\" where \"MA_BIEU\" = '" + sqlText(keyValue) + "' order by \"THUTU_DONG\", \"PR_KEY\"");
            // Loads the conditions of all the report's lines at once, through FR_KEY = PR_KEY, so
            // changing the selection only refilters and never queries again.
            dtFD2 = m_getData.GetDataTableBySql("select \"FD_2\".* from \"FD_2\", \"FD_1\" where \"FD_2\".\"FR_KEY\" = \"FD_1\".\"PR_KEY\" and \"FD_1\".\"MA_BIEU\" = '"
                + sqlText(keyValue) + "' order by \"FD_2\".\"COLUMNS_ID\", \"FD_2\".\"UNIQUEID\"");
            // Reloading discards pending edits, so the delete queues must not survive it.
            arrFD1Deleted.Clear();
            arrFD2Deleted.Clear();
            dgrFD_1.AutoGenerateColumns = true;
            dgrFD_1.DataSource = dtFD1;
            showColumns(dgrFD_1, colsFD1, capsFD1);
            dgrFD_2.AutoGenerateColumns = true;
            // Bound through a DataView so that RowFilter can narrow the grid to one line's
            // conditions.
            dgrFD_2.DataSource = new DataView(dtFD2);
            showColumns(dgrFD_2, colsFD2, capsFD2);
            // Applies the filter for the row that is current after binding; with no lines the
            // filter "1 = 0" shows nothing.
            dgrFD_1_SelectionChanged(null, null);
        }

        /// <summary>
        /// Hides every generated column not named in cols, then gives each named column that exists
        /// its caption and its position from the arrays.
        /// </summary>
        private static void showColumns(DataGridView dgr, string[] cols, string[] caps)
        {
            foreach (DataGridViewColumn col in dgr.Columns)
                col.Visible = Array.IndexOf(cols, col.Name) >= 0;
            for (int i = 0; i < cols.Length; i++)
                if (dgr.Columns.Contains(cols[i]))
                {
                    dgr.Columns[cols[i]].HeaderText = caps[i];
                    dgr.Columns[cols[i]].DisplayIndex = i;
                }
            if (dgr.Columns.Contains("CHI_TIEU"))
                dgr.Columns["CHI_TIEU"].Width = 320;
        }

        private object currentFD1Key()
        {
            // Null when the grid has no current row, which the add-condition and delete buttons
            // treat as nothing to do.
            if (dgrFD_1.CurrentRow == null || dgrFD_1.CurrentRow.DataBoundItem == null)
                return null;
            return ((DataRowView)dgrFD_1.CurrentRow.DataBoundItem)["PR_KEY"];
        }

        private void dgrFD_1_SelectionChanged(object sender, EventArgs e)
        {
            DataView dv = dgrFD_2.DataSource as DataView;
            if (dv == null)
                return;
            object key = currentFD1Key();
            // A line not yet saved still filters correctly: key -1 gives "FR_KEY = -1", which
            // matches the conditions added to it.
            dv.RowFilter = key == null || key == DBNull.Value ? "1 = 0" : "FR_KEY = " + Convert.ToInt32(key);
        }

        private void btnThemChiTieu_Click(object sender, EventArgs e)
        {
            // A new line takes the next temporary key, this report's code and an order one above
            // the highest present (orders 3 and 7 give 8; no lines give 1).
            DataRow dr = dtFD1.NewRow();
            dr["PR_KEY"] = newKey--;
            dr["MA_BIEU"] = keyValue;
            int thutu = 0;
            foreach (DataRow r in dtFD1.Rows)
                if (r.RowState != DataRowState.Deleted && r["THUTU_DONG"] != DBNull.Value)
                    thutu = Math.Max(thutu, Convert.ToInt32(r["THUTU_DONG"]));
            dr["THUTU_DONG"] = thutu + 1;
            dtFD1.Rows.Add(dr);
        }

        private void btnXoaChiTieu_Click(object sender, EventArgs e)
        {
            object key = currentFD1Key();
            if (key == null)
                return;
            // The line's conditions go first: Select returns an array, so rows can be removed
            // while looping, and saved ones are queued by UNIQUEID.
            foreach (DataRow r in dtFD2.Select("FR_KEY = " + Convert.ToInt32(key)))
            {
                if (Convert.ToInt32(r["UNIQUEID"]) > 0)
                    arrFD2Deleted.Add(r["UNIQUEID"]);
                dtFD2.Rows.Remove(r);
            }
            // Only a stored line is queued; an unsaved one (negative key) just disappears.
            if (Convert.ToInt32(key) > 0)
                arrFD1Deleted.Add(key);
            // Rows.Remove takes the row out of the table instead of marking it Deleted, so
            // SaveData learns of it only through the queue.
            DataRow row = ((DataRowView)dgrFD_1.CurrentRow.DataBoundItem).Row;
            dtFD1.Rows.Remove(row);
        }

        private void btnThemDieuKien_Click(object sender, EventArgs e)
        {
            object key = currentFD1Key();
            if (key == null)
                return;
            // FR_KEY may still be a negative line key here; SaveData replaces it with the real
            // one.
            DataRow dr = dtFD2.NewRow();
            dr["UNIQUEID"] = newKey--;
            dr["FR_KEY"] = key;
            dr["COLUMNS_ID"] = 1;
            dr["NGUON_SL"] = 1;
            dr["CONG_TRU"] = 0;
            dr["THOI_GIAN"] = "Betw(ngay_ctu,ngay1,ngay2)";
            dr["PHU_DINH"] = false;
            dtFD2.Rows.Add(dr);
        }

        private void btnXoaDieuKien_Click(object sender, EventArgs e)
        {
            if (dgrFD_2.CurrentRow == null || dgrFD_2.CurrentRow.DataBoundItem == null)
                return;
            DataRow row = ((DataRowView)dgrFD_2.CurrentRow.DataBoundItem).Row;
            if (Convert.ToInt32(row["UNIQUEID"]) > 0)
                arrFD2Deleted.Add(row["UNIQUEID"]);
            dtFD2.Rows.Remove(row);
        }

        /// <summary>
        /// Every column except the key, with DBNull turned into null so removeNulls can drop it.
        /// </summary>
        private static Hashtable rowValues(DataRow dr, string keyCol)
        {
            Hashtable ht = new Hashtable();
            foreach (DataColumn col in dr.Table.Columns)
            {
                if (col.ColumnName == keyCol)
                    continue;
                ht.Add(col.ColumnName, dr[col] == DBNull.Value ? null : dr[col]);
            }
            return ht;
        }

        private static void removeNulls(Hashtable ht)
        {
            // The keys are copied first because a Hashtable cannot change while it is enumerated;
            // blank columns are thus left out of the insert or update.
            ArrayList keys = new ArrayList(ht.Keys);
            foreach (object k in keys)
                if (ht[k] == null)
                    ht.Remove(k);
        }

        /// <summary>Writes the lines and their conditions: new ones get keys from getprkey, removed ones are deleted.</summary>
        public bool SaveData()
        {
            // Commits the cell being edited so its value reaches the tables before they are read.
            dgrFD_1.EndEdit();
            dgrFD_2.EndEdit();
            try
            {
                foreach (object key in arrFD2Deleted)
                    m_updateData.Delete("FD_2", "\"UNIQUEID\" = " + Convert.ToInt32(key));
                // For a removed line, its stored conditions are deleted by FR_KEY before the line
                // itself.
                foreach (object key in arrFD1Deleted)
                {
                    m_updateData.Delete("FD_2", "\"FR_KEY\" = " + Convert.ToInt32(key));
                    m_updateData.Delete("FD_1", "\"PR_KEY\" = " + Convert.ToInt32(key));
                }
                // Maps each temporary line key to the key getprkey gives it (for example -1 to
                // 512), so the conditions below can point at it.
                Hashtable htKeys = new Hashtable();
                foreach (DataRow dr in dtFD1.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    int key = Convert.ToInt32(dr["PR_KEY"]);
                    Hashtable ht = rowValues(dr, "PR_KEY");
                    // A negative key is always inserted; a stored row is written only when
                    // Modified, and unchanged rows are skipped.
                    if (key < 0)
                    {
                        int prkey = newPrKey("PR_KEY", "FD_1");
                        htKeys[key] = prkey;
                        removeNulls(ht);
                        ht.Add("PR_KEY", prkey);
                        m_updateData.Insert("FD_1", ht);
                    }
                    else if (dr.RowState == DataRowState.Modified)
                    {
                        removeNulls(ht);
                        m_updateData.Update("FD_1", ht, "\"PR_KEY\" = " + key);
                    }
                }
                // Conditions are handled after lines so that htKeys already holds every new line's
                // key.
                foreach (DataRow dr in dtFD2.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    int key = Convert.ToInt32(dr["UNIQUEID"]);
                    int frkey = Convert.ToInt32(dr["FR_KEY"]);
                    // FR_KEY is rewritten in the row itself, so the values copied next carry the
                    // real line key.
                    if (htKeys.ContainsKey(frkey))
                        dr["FR_KEY"] = htKeys[frkey];
                    Hashtable ht = rowValues(dr, "UNIQUEID");
                    removeNulls(ht);
                    if (key < 0)
                    {
                        ht.Add("UNIQUEID", newPrKey("UNIQUEID", "FD_2"));
                        m_updateData.Insert("FD_2", ht);
                    }
                    else if (dr.RowState == DataRowState.Modified)
                        m_updateData.Update("FD_2", ht, "\"UNIQUEID\" = " + key);
                }
                // Reloading swaps temporary keys for the stored ones and clears the queues; on
                // failure the handler gets the error, false is returned, and the tables keep their
                // edits.
                LoadData();
                return true;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return false;
            }
        }

        /// <summary>
        /// Asks the stored routine getprkey for the next key of a column in a table: $1 is the
        /// column and $2 is the table.
        /// </summary>
        private int newPrKey(string keyCol, string table)
        {
            Hashtable ht = new Hashtable();
            ht.Add("$1", keyCol);
            ht.Add("$2", table);
            return m_getData.GetDataAsIntBySP("getprkey", ht);
        }
    }
}
