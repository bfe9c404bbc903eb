using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The program's grid. Amount columns hold text with frmParent's separators ("1,500,000"): dataBinding and
    /// formatCols_ToString turn the numbers of a table into such text, addDecimalCol makes a column one of
    /// these (typed in a number box) and setDecimalCol writes its cells again in that form. With booKeepFootRow
    /// the last row of the table is the totals row (intFootRowIndex). A catalogue box (addComboboxListview)
    /// edits a code column. The statics objOpent and Setvalue tell an open catalogue form which control gets
    /// the code picked there.
    /// </summary>
    public class IFS2008_DataGridView : DataGridView
    {
        public delegate void DlgSetValue(object sender, string ma);
        public delegate void GetHelp(string column, string id, string name);
        public delegate void cbbEndEditHandle(IFS2008_cbbListview sender, DataGridViewCellEventArgs e);
        public delegate object XuLyDuLieuTruocKhiGanXuongCell(IFS2008_DataGridView sender, object value);

        /// <summary>The control that the catalogue form opened from a grid or box sends its code to.</summary>
        public static object objOpent;
        /// <summary>What the catalogue form calls with objOpent and the code picked.</summary>
        public static DlgSetValue Setvalue;
        /// <summary>The catalogue form may close itself after the pick.</summary>
        public static bool booAlowCloseForm = true;

        private readonly Dictionary<int, IFS2008_cbbListview> m_cbbCols = new Dictionary<int, IFS2008_cbbListview>();
        private readonly List<string> m_decimalCols = new List<string>();
        private readonly Dictionary<string, int> m_decimalColIndex = new Dictionary<string, int>();
        private IFS2008_cbbListview m_cbbEditing;
        private int m_cbbRow = -1, m_cbbCol = -1;
        private DataRow m_footRow;
        private bool m_keepFootRow;
        private bool m_changed;

        /// <summary>Raised when the current cell changes: its column header, its code and the name of the code.</summary>
        public event GetHelp GetHelpEventArgs;
        /// <summary>Raised when a catalogue box has written its code into a cell.</summary>
        public event cbbEndEditHandle cbbEndEdit;
        /// <summary>Changes a value before a catalogue box writes it into a cell.</summary>
        public XuLyDuLieuTruocKhiGanXuongCell xuLyDuLieuTruocKhiGanXuongCell;

        public IFS2008_DataGridView()
        {
            TypeDecimal = frmParent.m_strDecimal;
        }

        /// <summary>The table that the grid shows, as loaded.</summary>
        public DataTable dtGoc;
        public int intPKColumnIndex;
        public string strSortBy;
        /// <summary>The column of the last sort and its order ("ASC"/"DESC"), applied again by sortDgr.</summary>
        public string strColSorted = "";
        public string strSortOrder = "";

        public bool booHandeCellValueChange { get; set; }
        public bool booHandeCellLeave { get; set; }
        public bool booHandleOnCellEnter { get; set; }
        public bool booHandeOnRowsAdded { get; set; }
        public bool booHandeOnRowsRemoved { get; set; }
        public bool booHandeUpdate { get; set; }
        public bool isBeginEdit { get; set; }
        public bool booEnableSaveWidthColumn { get; set; }
        public bool AcceptLostfocus { get; set; } = true;
        /// <summary>Rows whose column of this name is true are read-only.</summary>
        public string ColReadonlyName { get; set; } = "READONLY";
        /// <summary>Rows whose column of this name is true are group rows (shown bold).</summary>
        public string ColSplitsName { get; set; } = "SPLITS";
        public bool booAllowSelectNextCellWhenReadonly { get; set; } = true;
        public bool IsChildDGV { get; set; }
        /// <summary>Insert adds a row.</summary>
        public bool booAllowAddRowByHotKey { get; set; } = true;
        /// <summary>Enter in the last cell of the last row adds a row.</summary>
        public bool booAllowAutoAddRows { get; set; } = true;
        public bool booAllowAddRows { get; set; }
        /// <summary>Delete empties the current cell.</summary>
        public bool booAllowDeleteValueOnCell { get; set; } = true;
        public bool booFootRow__Readonly { get; set; }
        public string colNameSoSanh { get; set; }
        public string colNameBieuThuc { get; set; }
        public bool ClearNumberFormatCols { get; set; }
        /// <summary>The decimal mark of the amounts.</summary>
        public string TypeDecimal { get; set; }
        public ArrayList arrColNotSetHeader { get; set; } = new ArrayList();
        public ArrayList arrColNotSetVisible { get; set; } = new ArrayList();
        public ArrayList NumberColumnsName { get; set; }
        public bool SetViSiBleColumnOnResource { get; set; }
        public bool _setDecimalCol { get; set; }
        public bool option { get; set; }
        public Dictionary<string, Dictionary<string, Dictionary<string, string>>> AllHeader { get; set; }
        public Dictionary<string, bool> ColumnStatus { get; set; }

        /// <summary>Cells go into edit mode as soon as they are entered.</summary>
        public bool isAlwaysEdit
        {
            get { return EditMode == DataGridViewEditMode.EditOnEnter; }
            set { EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; }
        }

        /// <summary>Keeps a totals row as the table's last row.</summary>
        public bool booKeepFootRow
        {
            get { return m_keepFootRow; }
            set
            {
                m_keepFootRow = value;
                DataTable table = BoundTable();
                if (value && (m_footRow == null || m_footRow.Table != table || m_footRow.RowState == DataRowState.Detached || m_footRow.RowState == DataRowState.Deleted)
                    && table != null && table.Rows.Count > 0)
                    m_footRow = table.Rows[table.Rows.Count - 1];
                if (value) EnsureFootRow();
            }
        }

        /// <summary>The index of the totals row; -1 when there is none. While the totals row is not kept (a
        /// rebinding: frmCNCT_DUTOAN adds it with addNewRow, then keeps it), the last row.</summary>
        public int intFootRowIndex
        {
            get
            {
                if (!m_keepFootRow)
                    return RowCount - 1;
                if (m_footRow == null || m_footRow.RowState == DataRowState.Detached || m_footRow.RowState == DataRowState.Deleted)
                    return -1;
                for (int i = RowCount - 1; i >= 0; i--)
                {
                    DataRowView v = Rows[i].DataBoundItem as DataRowView;
                    if (v != null && v.Row == m_footRow) return i;
                }
                return -1;
            }
        }

        /// <summary>Shows dt; the columns named in numberCols hold their amounts as text with frmParent's separators.</summary>
        public void dataBinding(DataTable dt)
        {
            dataBinding(dt, null);
        }

        public void dataBinding(DataTable dt, ArrayList numberCols)
        {
            // Mono's grid, as .NET's, ends its own edit before it shows a new source, not the catalogue box's shown in its
            // place: the box's text of the old rows went into the new table's row of that index (K4's delete).
            CommitCbb();
            DataTable shown = numberCols != null && dt != null ? formatCols_ToString(dt, numberCols) : dt;
            dtGoc = shown;
            m_footRow = null;
            // .NET's grid, given a new source, clears its rows (RowsRemoved told while their columns stand) before it makes
            // the columns again; Mono's drops the columns first (K4's RowsRemoved on Thoát → Cancel found no MA_CTMT).
            if (shown != DataSource) Rows.Clear();
            KeepHidden(() => DataSource = shown);
            if (numberCols != null)
                foreach (object c in numberCols)
                    if (Columns.Contains(c.ToString())) addDecimalCol(Columns[c.ToString()].Index, 17, true);
            if (m_keepFootRow) EnsureFootRow();
        }

        /// <summary>Mono's grid makes the columns of its source afresh when it binds again (a new source; its handle
        /// made, as when a tab is first shown); .NET's keeps those of the same fields as they were: a column hidden
        /// stays hidden (K2's detail showed CHUONG_NO... after a save, its VAT grid PR_KEY and FR_KEY). Mono's binding
        /// makes the first column's cell current (.NET's the first shown one): an editor a form opens there is closed
        /// once its column is hidden again (Mono's leaves it open; K1's showed the hidden line key after a delete).</summary>
        private void KeepHidden(Action bind)
        {
            DataGridViewColumn[] before = new DataGridViewColumn[Columns.Count];
            Columns.CopyTo(before, 0);
            bind();
            foreach (DataGridViewColumn c in before)
                if (Columns.Contains(c.Name) && Columns[c.Name] != c) Columns[c.Name].Visible = c.Visible;
            if (IsCurrentCellInEditMode && !CurrentCell.Visible) CancelEdit();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            KeepHidden(() => base.OnHandleCreated(e));
        }

        /// <summary>.NET's grid, bound before it is shown, makes its first cell current (SelectionChanged told) as it is
        /// shown; Mono's does so in the binding itself: the selection is told again as the grid is first shown (K4's Load
        /// binds its list while it ignores the list's selection, and no estimate was loaded).</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible || m_shown) return;
            m_shown = true;
            if (CurrentCell != null) OnSelectionChanged(EventArgs.Empty);
        }

        private bool m_shown;

        /// <summary>A copy of dt whose columns named in cols are text: the amounts with frmParent's separators.</summary>
        public DataTable formatCols_ToString(DataTable dt, ArrayList cols)
        {
            if (dt == null) return null;
            DataTable result = dt.Clone();
            foreach (object c in cols)
            {
                string name = c.ToString();
                if (result.Columns.Contains(name)) result.Columns[name].DataType = typeof(string);
            }
            foreach (DataRow row in dt.Rows)
            {
                DataRow r = result.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    object v = row[i];
                    if (cols.Contains(dt.Columns[i].ColumnName) && v != DBNull.Value) v = NumberFormat(v);
                    r[i] = v;
                }
                result.Rows.Add(r);
            }
            result.AcceptChanges();
            return result;
        }

        /// <summary>An amount as text with frmParent's separators ("" for none).</summary>
        public string NumberFormat(object o)
        {
            if (o == null || o == DBNull.Value) return "";
            string s = o as string;
            if (s != null && s.Trim().Length == 0) return "";
            decimal v = s != null ? IFS2008_TextBoxNumber.ToDecimalText(s) : Convert.ToDecimal(o, CultureInfo.CurrentCulture);
            return IFS2008_TextBoxNumber.FormatNumber(v, 6, true, true);
        }

        /// <summary>The same as NumberFormat for a number in text.</summary>
        public string setNumberValue(string value)
        {
            return NumberFormat(value);
        }

        /// <summary>Makes the column an amount column: right-aligned, typed in a number box of maxLength digits.</summary>
        public void addDecimalCol(int colIndex, int maxLength)
        {
            addDecimalCol(colIndex, maxLength, false);
        }

        public void addDecimalCol(int colIndex, int maxLength, bool allowNegative)
        {
            if (colIndex < 0 || colIndex >= Columns.Count) return;
            DataGridViewColumn col = Columns[colIndex];
            if (!(col.CellTemplate is DataGridViewTextboxNumberCell))
            {
                DataGridViewTextBoxNumberColumn number = new DataGridViewTextBoxNumberColumn();
                number.Name = col.Name;
                number.DataPropertyName = col.DataPropertyName;
                number.HeaderText = col.HeaderText;
                number.Width = col.Width;
                number.Visible = col.Visible;
                // A column of a read-only grid tells ReadOnly true: the new column takes the column's own.
                number.ReadOnly = col.ReadOnly && !ReadOnly;
                number.SortMode = col.SortMode;
                number.DisplayIndex = col.DisplayIndex;
                Columns.RemoveAt(colIndex);
                Columns.Insert(colIndex, number);
                m_decimalColIndex[number.Name] = colIndex;
                ShowColumnsInOrder(colIndex);
                col = number;
            }
            DataGridViewTextBoxNumberEditingControl ctr = ((DataGridViewTextboxNumberCell)col.CellTemplate).m_ctr;
            ctr.MaxLengthInteger = Math.Min(Math.Max(1, maxLength), 27);
            ctr.AllowSoAm = allowNegative;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (!m_decimalCols.Contains(col.Name)) m_decimalCols.Add(col.Name);
        }

        /// <summary>
        /// Shows the columns from the index on in the order of their indexes, when they are not: each is put last
        /// in turn. A column put in between takes the DisplayIndex of one already there, and Mono's grid orders the
        /// columns of equal DisplayIndex at random.
        /// </summary>
        private void ShowColumnsInOrder(int from)
        {
            bool inOrder = true;
            for (int i = from; i < Columns.Count; i++)
                if (Columns[i].DisplayIndex != i) inOrder = false;
            for (int i = from; !inOrder && i < Columns.Count; i++)
            {
                DataGridViewColumn col = Columns[i];
                Columns.Remove(col);
                col.DisplayIndex = Columns.Count;
                Columns.Insert(i, col);
            }
        }

        /// <summary>Writes the cells of the amount columns again as text with frmParent's separators.</summary>
        public void setDecimalCol()
        {
            foreach (string name in m_decimalCols)
            {
                if (!Columns.Contains(name)) continue;
                int c = Columns[name].Index;
                foreach (DataGridViewRow row in Rows)
                {
                    if (row.IsNewRow) continue;
                    object v = row.Cells[c].Value;
                    if (v == null || v == DBNull.Value) continue;
                    string text = NumberFormat(v);
                    if (!text.Equals(v)) row.Cells[c].Value = text;
                }
            }
        }

        public void SetAlignInColumn(int colIndex, DataGridViewContentAlignment align)
        {
            if (colIndex >= 0 && colIndex < Columns.Count) Columns[colIndex].DefaultCellStyle.Alignment = align;
        }

        /// <summary>Shows the column's numbers grouped by sepa (with the decimals when showDecimal).</summary>
        public void setNumberFormat(int colIndex, bool grouped, bool showDecimal, char sepa)
        {
            if (colIndex < 0 || colIndex >= Columns.Count) return;
            NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            nfi.NumberGroupSeparator = sepa.ToString();
            nfi.NumberDecimalSeparator = string.IsNullOrEmpty(TypeDecimal) ? "." : TypeDecimal;
            Columns[colIndex].DefaultCellStyle.FormatProvider = nfi;
            Columns[colIndex].DefaultCellStyle.Format = grouped ? (showDecimal ? "#,##0.##" : "#,##0") : (showDecimal ? "0.##" : "0");
        }

        /// <summary>A catalogue box edits the codes of the column.</summary>
        public void addComboboxListview(int colIndex, IFS2008_cbbListview cbb)
        {
            if (colIndex < 0 || cbb == null) return;
            m_cbbCols[colIndex] = cbb;
            cbb.Visible = false;
            if (cbb.Parent != this) Controls.Add(cbb);
        }

        /// <summary>Puts a combo-box column in place of the column.</summary>
        public void addComboboxListview(int colIndex, DataGridViewComboBoxColumn column)
        {
            if (colIndex < 0 || colIndex >= Columns.Count || column == null) return;
            DataGridViewColumn old = Columns[colIndex];
            column.Name = old.Name;
            column.DataPropertyName = old.DataPropertyName;
            column.HeaderText = old.HeaderText;
            column.Width = old.Width;
            Columns.RemoveAt(colIndex);
            Columns.Insert(colIndex, column);
        }

        /// <summary>Makes the cell (column, row) current, the next one along when it is read-only.</summary>
        public void selectNextCell(int colIndex, int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= RowCount || colIndex < 0 || colIndex >= ColumnCount) return;
            int c = colIndex;
            while (c < ColumnCount && (!Columns[c].Visible || (Rows[rowIndex].Cells[c].ReadOnly && booAllowSelectNextCellWhenReadonly && c != colIndex)))
                c++;
            if (c >= ColumnCount || !Columns[c].Visible) c = colIndex;
            if (!Columns[c].Visible) return;
            CurrentCell = Rows[rowIndex].Cells[c];
        }

        public int GetColumnIndexByName(string name)
        {
            return Columns.Contains(name) ? Columns[name].Index : -1;
        }

        /// <summary>Commits the cell being edited.</summary>
        public void endEdit()
        {
            CommitCbb();
            if (IsCurrentCellInEditMode) EndEdit();
            BindingContext bc = BindingContext;
            if (DataSource != null && bc != null)
            {
                CurrencyManager cm = bc[DataSource, DataMember] as CurrencyManager;
                if (cm != null) cm.EndCurrentEdit();
            }
        }

        /// <summary>Adds an empty row (before the totals row) and makes its first visible cell current.</summary>
        public void addNewRow()
        {
            endEdit();
            DataTable table = BoundTable();
            int index;
            if (table != null)
            {
                DataRow row = table.NewRow();
                int foot = m_footRow != null ? table.Rows.IndexOf(m_footRow) : -1;
                if (foot >= 0) table.Rows.InsertAt(row, foot);
                else table.Rows.Add(row);
                index = -1;
                for (int i = 0; i < RowCount; i++)
                {
                    DataRowView v = Rows[i].DataBoundItem as DataRowView;
                    if (v != null && v.Row == row) index = i;
                }
            }
            else if (DataSource == null)
                index = Rows.Add();
            else
                return;
            if (index < 0) return;
            foreach (DataGridViewColumn col in Columns)
                if (col.Visible)
                {
                    CurrentCell = Rows[index].Cells[col.Index];
                    break;
                }
        }

        /// <summary>The indexes of the rows selected (or of the current row when none is).</summary>
        public ArrayList getSelectedRowIndex()
        {
            ArrayList list = new ArrayList();
            foreach (DataGridViewRow row in SelectedRows) list.Add(row.Index);
            if (list.Count == 0)
                foreach (DataGridViewCell cell in SelectedCells)
                    if (!list.Contains(cell.RowIndex)) list.Add(cell.RowIndex);
            if (list.Count == 0 && CurrentRow != null) list.Add(CurrentRow.Index);
            list.Sort();
            return list;
        }

        /// <summary>Sorts again by the column and order of the last sort.</summary>
        public void sortDgr()
        {
            if (string.IsNullOrEmpty(strColSorted) || !Columns.Contains(strColSorted)) return;
            Sort(Columns[strColSorted], "DESC".Equals(strSortOrder, StringComparison.OrdinalIgnoreCase) ? ListSortDirection.Descending : ListSortDirection.Ascending);
        }

        /// <summary>The totals row in bold.</summary>
        public void VeFontDongTong(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= RowCount) return;
            Rows[rowIndex].DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
        }

        /// <summary>The column widths saved for the form (none are kept here).</summary>
        public void ReadResourceWidthColumn(string formName)
        {
        }

        /// <summary>A comparison: =, &lt;, &gt;, &lt;=, &gt;=, &lt;&gt; or == followed by a number ("" passes).</summary>
        public bool KiemTraBieuThucSoSanh(string bieuThuc)
        {
            string s = (bieuThuc ?? "").Replace(" ", "");
            if (s.Length == 0) return true;
            int i = 0;
            while (i < s.Length && i < 2 && "=<>".IndexOf(s[i]) >= 0) i++;
            if (i == 0) return false;
            decimal d;
            return decimal.TryParse(s.Substring(i), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>A formula over the columns C01..C30 and numbers with + - * / and brackets ("" passes).</summary>
        public bool KiemTraBieuThuc(string bieuThuc)
        {
            string s = (bieuThuc ?? "").Replace(" ", "");
            if (s.Length == 0) return true;
            int depth = 0;
            bool wantOperand = true;
            int i = 0;
            while (i < s.Length)
            {
                char ch = s[i];
                if (ch == '(')
                {
                    if (!wantOperand) return false;
                    depth++;
                    i++;
                }
                else if (ch == ')')
                {
                    if (wantOperand || --depth < 0) return false;
                    i++;
                }
                else if ("+-*/".IndexOf(ch) >= 0)
                {
                    if (wantOperand) return false;
                    wantOperand = true;
                    i++;
                }
                else
                {
                    if (!wantOperand) return false;
                    int j = i;
                    while (j < s.Length && "+-*/()".IndexOf(s[j]) < 0) j++;
                    string item = s.Substring(i, j - i);
                    decimal d;
                    int n;
                    bool ok = char.IsDigit(item[0])
                        ? decimal.TryParse(item, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d)
                        : item.Length == 3 && int.TryParse(item.Substring(1), out n) && n >= 1 && n <= 30;
                    if (!ok) return false;
                    wantOperand = false;
                    i = j;
                }
            }
            return depth == 0 && !wantOperand;
        }

        /// <summary>True when the user changed a cell since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        private DataTable BoundTable()
        {
            DataTable t = DataSource as DataTable;
            if (t != null) return t;
            DataView v = DataSource as DataView;
            if (v != null) return v.Table;
            BindingSource b = DataSource as BindingSource;
            if (b != null) return b.DataSource as DataTable ?? (b.List is DataView ? ((DataView)b.List).Table : null);
            return null;
        }

        private void EnsureFootRow()
        {
            DataTable table = BoundTable();
            if (table == null) return;
            if (m_footRow != null && m_footRow.Table == table && m_footRow.RowState != DataRowState.Detached && m_footRow.RowState != DataRowState.Deleted)
                return;
            m_footRow = table.NewRow();
            table.Rows.Add(m_footRow);
            int foot = intFootRowIndex;
            if (foot >= 0 && booFootRow__Readonly) Rows[foot].ReadOnly = true;
        }

        private static bool IsTrue(object v)
        {
            if (v == null || v == DBNull.Value) return false;
            if (v is bool) return (bool)v;
            string s = v.ToString().Trim();
            return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1";
        }

        /// <summary>
        /// Mono's grid, binding again (a new source, its handle made), puts the columns that it did not make
        /// before those it makes again: an amount column that addDecimalCol put in goes back to its index.
        /// </summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            List<KeyValuePair<string, int>> moved = new List<KeyValuePair<string, int>>(m_decimalColIndex);
            moved.Sort((a, b) => b.Value.CompareTo(a.Value));
            int from = -1;
            foreach (KeyValuePair<string, int> c in moved)
            {
                if (!Columns.Contains(c.Key) || Columns[c.Key].Index == c.Value || c.Value >= Columns.Count) continue;
                DataGridViewColumn col = Columns[c.Key];
                Columns.Remove(col);
                Columns.Insert(c.Value, col);
                from = c.Value;
            }
            if (from >= 0) ShowColumnsInOrder(from);
            base.OnDataBindingComplete(e);
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow) continue;
                DataRowView v = row.DataBoundItem as DataRowView;
                if (v == null) continue;
                if (!string.IsNullOrEmpty(ColReadonlyName) && v.Row.Table.Columns.Contains(ColReadonlyName) && IsTrue(v.Row[ColReadonlyName]))
                    row.ReadOnly = true;
                if (!string.IsNullOrEmpty(ColSplitsName) && v.Row.Table.Columns.Contains(ColSplitsName) && IsTrue(v.Row[ColSplitsName]))
                    row.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
            }
            // Mono's grid tells no RowsAdded for the rows it binds; .NET's does (K2's line count).
            if (RowCount > 0) OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, RowCount));
            // Mono's binding (again when the handle is made) puts its own list handler after Cm_ListChanged: it goes last again.
            if (m_cm != null) { m_cm.ListChanged -= Cm_ListChanged; m_cm.ListChanged += Cm_ListChanged; }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (SortedColumn != null)
            {
                strColSorted = SortedColumn.Name;
                strSortOrder = SortOrder == SortOrder.Descending ? "DESC" : "ASC";
            }
        }

        /// <summary>Mono tells RowsRemoved also when a rebinding clears a grid without rows, and while the grid is
        /// disposed; .NET does not.</summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            if (e.RowCount == 0 || m_disposing || IsDisposed) return;
            base.OnRowsRemoved(e);
        }

        /// <summary>Rows.Remove/RemoveAt of a bound row delete its item from the list, as .NET's grid does (Mono's
        /// took the row out of the grid only: K2's removed lines came back with the table); the current row then
        /// moves as for any deleted item (SetCurrentCellAddressCore).</summary>
        protected override DataGridViewRowCollection CreateRowsInstance()
        {
            return new BoundRowCollection(this);
        }

        private class BoundRowCollection : DataGridViewRowCollection
        {
            public BoundRowCollection(DataGridView grid) : base(grid) { }

            public override void Remove(DataGridViewRow row)
            {
                DataGridView g = DataGridView;
                CurrencyManager cm = g.DataSource != null && g.BindingContext != null ? g.BindingContext[g.DataSource, g.DataMember] as CurrencyManager : null;
                int index = row.Index;
                if (cm != null && !row.IsNewRow && index >= 0 && index < cm.Count) cm.RemoveAt(index);
                else base.Remove(row);
            }
        }

        /// <summary>
        /// A bound grid without a current cell takes the first row added to its list as current, as .NET's grid
        /// does when its list's position moves to that row (Mono's does not; the forms read CurrentRow after
        /// adding the first row).
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (m_cm != null) m_cm.ListChanged -= Cm_ListChanged;
            m_cm = null;
            if (DataSource != null && BindingContext != null)
            {
                m_cm = BindingContext[DataSource, DataMember] as CurrencyManager;
                if (m_cm != null) m_cm.ListChanged += Cm_ListChanged;
            }
        }

        private CurrencyManager m_cm;

        private void Cm_ListChanged(object sender, ListChangedEventArgs e)
        {
            int last = RowCount - (AllowUserToAddRows ? 2 : 1);
            // A deleted item's row out, the cell left in SetCurrentCellAddressCore is entered again: in the row left, or
            // when that row went, in the row then in its place (the one above when it was the last).
            DataGridViewRow left = m_leftRow;
            m_leftRow = null;
            int to = left == null ? -1 : left.DataGridView == this ? left.Index : Math.Min(e.NewIndex, last);
            if (to >= 0 && CurrentCell == null) CurrentCell = this[m_leftCol, to];
            // Mono's grid adds the row of an item put in between at its end and shows the items by position: the
            // read-only and style of the rows from there on go down with their items (the totals row's bold).
            if (e.ListChangedType == ListChangedType.ItemAdded && !m_disposing && e.NewIndex >= 0 && e.NewIndex < last)
            {
                for (int i = last; i > e.NewIndex; i--)
                {
                    Rows[i].ReadOnly = (Rows[i - 1].State & DataGridViewElementStates.ReadOnly) != 0;
                    Rows[i].DefaultCellStyle = Rows[i - 1].HasDefaultCellStyle ? Rows[i - 1].DefaultCellStyle : null;
                }
                Rows[e.NewIndex].ReadOnly = false;
                Rows[e.NewIndex].DefaultCellStyle = null;
            }
            // Mono's grid tells no RowsAdded for the rows of its list's items, added or reset; .NET's tells a reset's
            // before a row is current again (the VAT grids' RowsAdded copies the current line's invoice into the added one).
            if (e.ListChangedType == ListChangedType.Reset && RowCount > 0 && !m_disposing)
            {
                m_inReset = true;
                try { OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, RowCount)); }
                finally { m_inReset = false; }
            }
            if (e.ListChangedType != ListChangedType.ItemAdded || m_disposing || e.NewIndex < 0 || e.NewIndex >= RowCount) return;
            OnRowsAdded(new DataGridViewRowsAddedEventArgs(e.NewIndex, 1));
            if (CurrentCell != null || e.NewIndex >= RowCount) return;
            foreach (DataGridViewColumn col in Columns)
                if (col.Visible)
                {
                    CurrentCell = Rows[e.NewIndex].Cells[col.Index];
                    break;
                }
        }

        private DataGridViewRow m_leftRow;
        private int m_leftCol;

        /// <summary>Mono's grid, told that an item of its list was deleted, moves its current cell before it takes the
        /// item's row out, while that row and those below show the items after theirs (none below the last: K12's Xóa
        /// read a blank row and showed "Object reference not set"). .NET's enters the row then in its place once the
        /// row is out: here the cell is left without telling CurrentCellChanged, CellLeave and RowLeave (.NET's tells none:
        /// K1's CellLeave asked "Bạn có muốn lưu không?" while its save took out an empty line), and Cm_ListChanged enters it.
        /// An edit of that cell is cancelled: Mono's would end it into the item then in its place (K1's Xóa dòng of a line
        /// whose amount was being edited gave that amount to the next line).
        /// Mono's begins an edit on a click of the current cell whatever EditMode says; .NET's not while it is
        /// EditProgrammatically (K1's list showed an edit box, left over its deleted voucher).</summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (m_cm == null || CurrentCell == null || m_cm.Count >= RowCount - (AllowUserToAddRows ? 1 : 0))
            {
                Point to = m_to;
                m_to = new Point(columnIndex, rowIndex);
                try { return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick && EditMode != DataGridViewEditMode.EditProgrammatically); }
                catch (MoveStopped) { return false; }
                finally { m_to = to; }
            }
            m_leftCol = CurrentCell.ColumnIndex;
            m_leftRow = base.CurrentRow;
            if (IsCurrentCellInEditMode) CancelEdit();
            base.SetCurrentCellAddressCore(-1, -1, setAnchorCellAddress, false, false);
            return false;
        }

        /// <summary>.NET's grid, once CellLeave and RowLeave are told, stops the move (returns false) when the cell moved to
        /// is no longer there; Mono's enters it still (K1's Tab out of an empty amount: CellLeave's save took that line
        /// out, OnCellEnter threw ArgumentOutOfRangeException). The move here stops after either when its cell is gone.</summary>
        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            TellLeave(() => base.OnCellLeave(e));
        }

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            TellLeave(() => base.OnRowLeave(e));
        }

        private void TellLeave(Action tell)
        {
            if (m_leftRow != null) return;
            tell();
            if (m_leftRow == null && (m_to.X >= ColumnCount || m_to.Y >= RowCount)) throw new MoveStopped();
        }

        private Point m_to = new Point(-1, -1);

        private class MoveStopped : Exception { }

        /// <summary>
        /// .NET's grid tells RowEnter before its current row moves (the forms compare CurrentRow with the row
        /// entered); Mono's moves it first. While RowEnter is told, CurrentRow is the row that was current before.
        /// </summary>
        public new DataGridViewRow CurrentRow
        {
            get
            {
                if (m_inReset) return null;
                if (!m_inRowEnter) return base.CurrentRow;
                return m_lastRow != null && m_lastRow.DataGridView == this && m_lastRow.Index >= 0 ? m_lastRow : null;
            }
        }

        private DataGridViewRow m_lastRow;
        private bool m_inRowEnter, m_inReset;

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            m_inRowEnter = true;
            try
            {
                base.OnRowEnter(e);
            }
            finally
            {
                m_inRowEnter = false;
                m_lastRow = base.CurrentRow;
            }
        }

        /// <summary>.NET's EndEdit() commits without raising CellValidating; Mono's raises it, also while it is raised: R7's
        /// handlers, which commit the typed text with EndEdit() to check it, called themselves without end (stack overflow).</summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (m_inCellValidating) return;
            m_inCellValidating = true;
            try { base.OnCellValidating(e); }
            finally { m_inCellValidating = false; }
        }

        private bool m_inCellValidating;

        private bool m_disposing;

        protected override void Dispose(bool disposing)
        {
            m_disposing = true;
            base.Dispose(disposing);
        }

        /// <summary>Mono's grid commits every edit, changed or not, with the value type's converter (CommitEdit; no CellParsing):
        /// empty text made a date 0001-01-01 (K1's 'Ngày hóa đơn' passed through with Tab). .NET's leaves the cell DBNull,
        /// the cell style's DataSourceNullValue.</summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (IsCurrentCellInEditMode && CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex) && CurrentCell.Value is ValueType && "".Equals(CurrentCell.EditedFormattedValue))
            {
                CurrentCell.Value = DBNull.Value;
                return;
            }
            if (Focused || IsCurrentCellInEditMode || (m_cbbEditing != null && m_cbbEditing.Focused)) m_changed = true;
            base.OnCellValueChanged(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            if (m_leftRow == null || CurrentCell != null) base.OnCurrentCellChanged(e); // not told while a deleted item's row is left
            if (CurrentCell == null) m_lastRow = null; // no row is current now: the next RowEnter sees none, as in .NET
            if (GetHelpEventArgs == null || CurrentCell == null) return;
            int c = CurrentCell.ColumnIndex;
            object v = CurrentCell.Value;
            string id = v == null || v == DBNull.Value ? "" : v.ToString();
            string name = "";
            IFS2008_cbbListview cbb;
            if (m_cbbCols.TryGetValue(c, out cbb) && cbb.dataTable != null)
            {
                int i = cbb.FindRow(id);
                if (i >= 0 && cbb.dataTable.Columns.Count > 1) name = cbb.dataTable.Rows[i][1].ToString();
            }
            GetHelpEventArgs(Columns[c].HeaderText, id, name);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            IFS2008_cbbListview cbb;
            if (e.Cancel || !m_cbbCols.TryGetValue(e.ColumnIndex, out cbb)) return;
            e.Cancel = true;
            CommitCbb();
            m_cbbEditing = cbb;
            m_cbbRow = e.RowIndex;
            m_cbbCol = e.ColumnIndex;
            Rectangle r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            object v = this[e.ColumnIndex, e.RowIndex].Value;
            cbb.Text = v == null || v == DBNull.Value ? "" : v.ToString();
            cbb.SetBounds(r.X, r.Y, r.Width, r.Height);
            cbb.Visible = true;
            cbb.BringToFront();
            cbb.Focus();
            cbb.SelectAll();
            cbb.Leave -= Cbb_Leave;
            cbb.Leave += Cbb_Leave;
        }

        /// <summary>.NET's grid, made read-only, ends the edit of its current cell: the catalogue box shown in its place is
        /// closed as well (K4's Khôi left the account box open over the totals row, a code typed there went into it).</summary>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            if (ReadOnly) CommitCbb();
            base.OnReadOnlyChanged(e);
        }

        private void Cbb_Leave(object sender, EventArgs e)
        {
            CommitCbb();
        }

        /// <summary>Enter in the catalogue box: its code goes into the cell and the next cell becomes current.</summary>
        internal void CbbEnter()
        {
            CommitCbb();
            Focus();
            ProcessDialogKey(Keys.Enter);
        }

        /// <summary>Writes the code of the catalogue box being used into its cell and hides the box.</summary>
        private void CommitCbb()
        {
            IFS2008_cbbListview cbb = m_cbbEditing;
            if (cbb == null) return;
            m_cbbEditing = null;
            cbb.Visible = false;
            if (m_cbbRow < 0 || m_cbbRow >= RowCount || m_cbbCol >= ColumnCount) return;
            object value = cbb.Text;
            if (xuLyDuLieuTruocKhiGanXuongCell != null) value = xuLyDuLieuTruocKhiGanXuongCell(this, value);
            object old = this[m_cbbCol, m_cbbRow].Value;
            if (!object.Equals(old == DBNull.Value ? "" : old, value)) this[m_cbbCol, m_cbbRow].Value = value;
            if (cbbEndEdit != null) cbbEndEdit(cbb, new DataGridViewCellEventArgs(m_cbbCol, m_cbbRow));
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Enter && m_cbbEditing != null && m_cbbEditing.Focused)
                return false; // the box's own Enter takes the code its list highlights, then CbbEnter
            if (key == Keys.Enter && CurrentCell != null)
            {
                endEdit();
                if (booAllowAutoAddRows && CurrentCell.RowIndex == LastDataRow() && IsLastVisibleColumn(CurrentCell.ColumnIndex) && !ReadOnly)
                {
                    addNewRow();
                    return true;
                }
                return ProcessDataGridViewKey(new KeyEventArgs(Keys.Tab));
            }
            if (key == Keys.Tab && m_cbbEditing != null)
            {
                // Tab in a catalogue box (Mono moves the current cell but leaves the box focused): its code goes into the cell first, as on Enter.
                CommitCbb();
                Focus();
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>.NET's grid, after a keyboard move, scrolls sideways only when the new current cell is not wholly shown,
        /// and then just far enough to show it; hidden columns take no room. Mono's counts their widths as shown ones and
        /// scrolls after its edit box is placed (K1's Tab from "Số tiền" scrolled every column before "Số hóa đơn" out of
        /// sight, its edit box left where that column had stood). The first shown column is set here as .NET's would be,
        /// and the edit box put over the current cell. Tab, Shift+Tab, Left and Right move to the shown column beside, End to
        /// the last shown, as .NET's do; Mono's went from a hidden one on to the next shown (Shift+Tab and Left stayed where
        /// they were: K4's hidden months before QUY_1) or to none (Tab or End from the last shown column left no cell current).</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (s_firstCol == null || CurrentCell == null) return base.ProcessDataGridViewKey(e);
            List<DataGridViewColumn> shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            int first = (int)s_firstCol.GetValue(this), row = CurrentCell.RowIndex;
            int step = e.KeyData == Keys.Tab || e.KeyData == Keys.Right ? 1 : e.KeyData == (Keys.Tab | Keys.Shift) || e.KeyData == Keys.Left ? -1 : 0;
            int to = e.KeyData == Keys.End ? shown.Count - 1 : shown.IndexOf(CurrentCell.OwningColumn) + step;
            if (e.KeyCode == Keys.Tab && (to < 0 || to >= shown.Count))
            {
                row += step;
                to = step > 0 ? 0 : shown.Count - 1;
            }
            bool move = step != 0 || e.KeyData == Keys.End;
            if (move && (to < 0 || to >= shown.Count || row < 0 || row >= RowCount)) return false;
            if (move) CurrentCell = this[shown[to].Index, row];
            else if (!base.ProcessDataGridViewKey(e)) return false;
            if (CurrentCell == null) return true;
            // read after the move: a save on leaving the cell may have bound the grid again, its columns made afresh
            // (K1's Tab out of an empty amount of a new voucher)
            List<DataGridViewColumn> cols = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            Func<int, int, int> width = (from, last) => cols.Skip(from).Take(last - from + 1).Where(c => c.Visible).Sum(c => c.Width);
            int area = ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0);
            int cur = cols.IndexOf(CurrentCell.OwningColumn), at = Math.Min(first, cur);
            while (at < cur && width(at, cur) > area) at++;
            while (at > 0 && width(at - 1, cols.Count - 1) <= area) at--;
            s_firstCol.SetValue(this, at);
            HorizontalScrollingOffset = width(0, at - 1);
            HorizontalScrollBar.Value = Math.Min(HorizontalScrollingOffset, HorizontalScrollBar.Maximum);
            Invalidate();
            Rectangle r = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
            if (m_cbbEditing != null) m_cbbEditing.SetBounds(r.X, r.Y, r.Width, r.Height);
            else if (IsCurrentCellInEditMode) CurrentCell.PositionEditingControl(true, true, r, r, CurrentCell.InheritedStyle, false, false, false, false);
            return true;
        }

        /// <summary>Mono's first shown column (its place in display order); none in .NET's grid.</summary>
        private static readonly FieldInfo s_firstCol = typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert && booAllowAddRowByHotKey && !ReadOnly)
            {
                e.Handled = true;
                addNewRow();
                return;
            }
            if (e.KeyCode == Keys.Delete && booAllowDeleteValueOnCell && CurrentCell != null && !CurrentCell.ReadOnly && !ReadOnly && !IsCurrentCellInEditMode)
            {
                e.Handled = true;
                CurrentCell.Value = CurrentCell.ValueType == typeof(string) || CurrentCell.ValueType == null ? (object)"" : DBNull.Value;
                return;
            }
            base.OnKeyDown(e);
        }

        /// <summary>The key that starts the edit of a catalogue column comes to the grid under Mono, after the
        /// catalogue box has been shown and focused: the box takes it.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (m_cbbEditing != null && m_cbbEditing.Focused && !char.IsControl(e.KeyChar))
            {
                int at = m_cbbEditing.SelectionStart;
                m_cbbEditing.SelectedText = e.KeyChar.ToString();
                m_cbbEditing.Select(at + 1, 0);
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        private int LastDataRow()
        {
            int last = RowCount - 1;
            if (AllowUserToAddRows) last--;
            int foot = intFootRowIndex;
            if (m_keepFootRow && foot >= 0 && foot == last) last--; // a grid keeping no totals row: its last row is a line
            return last;
        }

        private bool IsLastVisibleColumn(int colIndex)
        {
            for (int c = ColumnCount - 1; c >= 0; c--)
                if (Columns[c].Visible && !Columns[c].ReadOnly) return c <= colIndex;
            return true;
        }
    }
}
