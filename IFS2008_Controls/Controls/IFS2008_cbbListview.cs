using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls.Delegates;
using IFS2008_Controls.Interfaces;

namespace IFS2008_Controls
{
    /// <summary>
    /// A code box over a catalogue. dataTable holds the catalogue: its first column the code, its second the
    /// name. The text typed is looked up in it: SelectedIndex is the row of the code (-1 for none),
    /// col2ListviewValue its name, IsValidate whether the code can be chosen, and selectedIndexChange tells a
    /// change of row. Rows whose ParentName column (SPLITS) is true are group rows: they are listed but cannot
    /// be chosen. While typing, the rows that start with the text are listed under the box; Enter or a click
    /// takes one. keyName (F3) calls kpFunc, the form's search; keyHotLsv (F9) and a double click open the
    /// catalogue form FormName through openForm or openFormNew.
    /// </summary>
    public class IFS2008_cbbListview : IFS2008_TextBox, ICbblv
    {
        private DataTable m_table;
        private int m_index = -1;
        private string m_lastText = "";
        private bool m_setting;
        private ListView m_list;

        public new Delegates.keyPressFunc kpFunc;
        public new Delegates.openFormHandle openForm;
        public openFormHandleNew openFormNew;

        public event changeIndexHandle selectedIndexChange;
        public event gotFocusHandler gotFocusDelegate;
        public event gotFocusHandler lostFocusDelegate;
        /// <summary>Gives the catalogue when the box needs it (BindDataIFS).</summary>
        public event BindDataDelegate GetDataTable;

        public IFS2008_cbbListview()
        {
            keyNameOpenForm = "";
            booAlowSendTabByKeyArrow = false;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>The catalogue: code, name, other columns.</summary>
        public DataTable dataTable
        {
            get { return m_table; }
            set
            {
                m_table = value;
                Lookup();
            }
        }

        /// <summary>The key that opens the catalogue form, "F9".</summary>
        public string keyHotLsv { get; set; } = "F9";
        /// <summary>The column that marks group rows (true: a group, which cannot be chosen).</summary>
        public string ParentName { get; set; }
        public string ParentValue { get; set; }
        /// <summary>The text before the last change of row.</summary>
        public string oldText { get; set; } = "";
        /// <summary>The name of the row chosen.</summary>
        public string col2ListviewValue { get; set; }
        /// <summary>The text holds a code that can be chosen (or nothing, when AcceptNull).</summary>
        public bool IsValidate { get; set; } = true;
        /// <summary>Enter moves the focus on.</summary>
        public bool EnterTab { get; set; } = true;
        public bool AcceptNull { get; set; } = true;
        /// <summary>The catalogue is taken from GetDataTable when the box first needs it.</summary>
        public bool autoSetDataTable { get; set; } = true;
        public bool AlowValidate { get; set; }
        public bool AutoSendTap { get; set; } = true;
        public bool KillHandle { get; set; }
        public bool isOpenForm { get; set; } = true;
        public string Msg { get; set; }
        public string msgOpenForm { get; set; }
        public string charHot { get; set; }
        public string Sql { get; set; }
        public string SelectedContent { get; set; }
        public string TextForDgr { get; set; }
        public int listviewColWidth1 { get; set; } = 70;
        public int listviewWidth { get; set; } = 267;
        public int listviewHeigh { get; set; } = 150;
        public int lsvWidthMax { get; set; } = 400;
        public int RowDisplayNumber { get; set; } = 8;
        public int Index { get; set; } = -1;
        public int CurrHeight { get; set; }
        public int CurrWidth { get; set; }
        public bool InvisibleLine { get; set; }
        public bool isStandard { get; set; } = true;
        public bool DRG { get; set; }
        public bool ParentIsForm { get; set; }
        public bool AlowParentFormBackcolor { get; set; }
        public bool Sorted { get; set; }
        public Color colorOfText { get; set; }
        public Color ColorListviewParent { get; set; } = Color.Blue;
        public Color ColorListviewChild { get; set; } = Color.Blue;
        public Font FontListviewParent { get; set; }
        public Font FontListviewChild { get; set; }
        public Control ParentControl { get; set; }
        public Control ChildControl { get; set; }

        /// <summary>The row of the code in the text; -1 for none. Setting it puts that row's code in the text.</summary>
        public int SelectedIndex
        {
            get { return m_index; }
            set
            {
                if (m_table != null && value >= 0 && value < m_table.Rows.Count)
                    Text = Code(m_table.Rows[value]);
                else if (value < 0 && m_index >= 0)
                    Text = "";
            }
        }

        /// <summary>The row chosen (a DataRow), or null.</summary>
        public object SelectedItem
        {
            get { return m_index >= 0 ? m_table.Rows[m_index] : null; }
            set
            {
                DataRow row = value as DataRow;
                if (row != null && m_table != null) SelectedIndex = m_table.Rows.IndexOf(row);
            }
        }

        /// <summary>The code chosen; setting it chooses that code.</summary>
        public new string SelectedText
        {
            get { return m_index >= 0 ? Code(m_table.Rows[m_index]) : ""; }
            set { Text = value ?? ""; }
        }

        /// <summary>Takes the catalogue from GetDataTable.</summary>
        public void BindDataIFS()
        {
            if (GetDataTable != null) dataTable = GetDataTable();
        }

        /// <summary>The code is in the catalogue and is not a group row.</summary>
        public bool checkValue(string strMa)
        {
            EnsureData();
            int i = FindRow(strMa);
            return i >= 0 && !IsParentRow(m_table.Rows[i]);
        }

        /// <summary>The same check as checkValue.</summary>
        public bool checkValue1(string strMa)
        {
            return checkValue(strMa);
        }

        /// <summary>The row whose code is strMa (the same letters, any case); -1 for none.</summary>
        internal int FindRow(string strMa)
        {
            if (m_table == null || m_table.Columns.Count == 0 || strMa == null) return -1;
            string code = strMa.Trim();
            if (code.Length == 0) return -1;
            int other = -1;
            for (int i = 0; i < m_table.Rows.Count; i++)
            {
                string c = Code(m_table.Rows[i]);
                if (c == code) return i;
                if (other < 0 && string.Equals(c, code, StringComparison.OrdinalIgnoreCase)) other = i;
            }
            return other;
        }

        /// <summary>A row of the ParentName column set true: a group of the catalogue.</summary>
        internal bool IsParentRow(DataRow row)
        {
            if (string.IsNullOrEmpty(ParentName) || !row.Table.Columns.Contains(ParentName)) return false;
            object v = row[ParentName];
            if (v == null || v == DBNull.Value) return false;
            if (v is bool) return (bool)v;
            string s = v.ToString().Trim();
            return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1";
        }

        private static string Code(DataRow row)
        {
            return row[0] == DBNull.Value ? "" : row[0].ToString().Trim();
        }

        private static string Name2(DataRow row)
        {
            return row.Table.Columns.Count > 1 && row[1] != DBNull.Value ? row[1].ToString() : "";
        }

        private void EnsureData()
        {
            if (m_table == null && autoSetDataTable && GetDataTable != null) BindDataIFS();
        }

        /// <summary>Finds the text's row; tells a change of row through selectedIndexChange.</summary>
        private void Lookup()
        {
            if (m_setting) return;
            m_setting = true;
            try
            {
                int index = FindRow(Text);
                col2ListviewValue = index >= 0 ? Name2(m_table.Rows[index]) : "";
                IsValidate = index >= 0 ? !IsParentRow(m_table.Rows[index]) : (Text.Trim().Length == 0 && AcceptNull);
                bool changed = index != m_index;
                if (Text.Trim() != m_lastText.Trim())
                {
                    oldText = m_lastText;
                    m_lastText = Text;
                }
                m_index = index;
                if (changed && selectedIndexChange != null) selectedIndexChange(this, EventArgs.Empty);
            }
            finally
            {
                m_setting = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            EnsureData();
            base.OnTextChanged(e);
            Lookup();
            if (Focused && !ReadOnly && Text.Length > 0) ShowList();
            else HideList();
        }

        protected override void OnEnter(EventArgs e)
        {
            EnsureData();
            base.OnEnter(e);
            if (gotFocusDelegate != null) gotFocusDelegate(this);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (m_list != null && m_list.Visible && IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { if (!Focused && !m_list.Focused) HideList(); });
            base.OnLeave(e);
            if (lostFocusDelegate != null) lostFocusDelegate(this);
        }

        /// <summary>Mono raises no Leave when the focused box is hidden (the grid hides it as its code goes into the cell): its list goes with it.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) HideList();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.None && e.KeyCode == CtlUtil.ParseKey(keyName) && kpFunc != null)
            {
                e.Handled = true;
                HideList();
                kpFunc(this);
                return;
            }
            if (e.KeyCode != Keys.None && e.KeyCode == CtlUtil.ParseKey(keyHotLsv))
            {
                e.Handled = true;
                HideList();
                OpenCatalogue();
                return;
            }
            bool listShown = m_list != null && m_list.Visible;
            if (listShown && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                e.Handled = true;
                MoveInList(e.KeyCode == Keys.Down ? 1 : -1);
                return;
            }
            if (e.KeyCode == Keys.Down && e.Alt)
            {
                e.Handled = true;
                ShowList();
                return;
            }
            if (e.KeyCode == Keys.Escape && listShown)
            {
                e.Handled = true;
                HideList();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (listShown && m_list.SelectedItems.Count > 0) TakeFromList();
                HideList();
                IFS2008_DataGridView grid = Parent as IFS2008_DataGridView;
                if (grid != null)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    grid.CbbEnter();
                    return;
                }
                if (EnterTab)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    CtlUtil.SendTab(this, !e.Shift);
                }
                else e.Handled = e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OpenCatalogue();
        }

        private void OpenCatalogue()
        {
            if (!isOpenForm || ReadOnly) return;
            if (openForm != null) openForm(this, FormName);
            else if (openFormNew != null) openFormNew(this, FormName);
        }

        private void ShowList()
        {
            if (m_table == null || !IsHandleCreated || !Visible) return;
            if (m_list == null)
            {
                m_list = new ListView();
                m_list.View = View.Details;
                m_list.FullRowSelect = true;
                m_list.HideSelection = false;
                m_list.MultiSelect = false;
                m_list.HeaderStyle = ColumnHeaderStyle.None;
                m_list.Columns.Add("", listviewColWidth1);
                m_list.Columns.Add("", Math.Max(50, listviewWidth - listviewColWidth1 - 4));
                m_list.TabStop = false;
                m_list.Visible = false;
                m_list.BorderStyle = BorderStyle.FixedSingle;
                m_list.MouseClick += delegate { TakeFromList(); HideList(); Focus(); };
            }
            string prefix = Text.Trim();
            m_list.BeginUpdate();
            m_list.Items.Clear();
            foreach (DataRow row in m_table.Rows)
            {
                string code = Code(row);
                if (!code.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) continue;
                ListViewItem item = new ListViewItem(new[] { code, Name2(row) });
                bool parent = IsParentRow(row);
                item.ForeColor = parent ? ColorListviewParent : ColorListviewChild;
                Font f = parent ? FontListviewParent : FontListviewChild;
                if (f != null) item.Font = f;
                item.Tag = row;
                m_list.Items.Add(item);
            }
            m_list.EndUpdate();
            if (m_list.Items.Count == 0)
            {
                HideList();
                return;
            }
            m_list.Items[0].Selected = true;
            Size size = new Size(Math.Min(Math.Max(listviewWidth, Width), lsvWidthMax > 0 ? Math.Max(lsvWidthMax, Width) : int.MaxValue), listviewHeigh);
            Control host = FindForm();
            if (host == null) return;
            if (m_list.Parent != host) host.Controls.Add(m_list);
            Point at = host.PointToClient(PointToScreen(new Point(0, Height)));
            m_list.SetBounds(at.X, at.Y, size.Width, size.Height);
            m_list.BringToFront();
            m_list.Visible = true;
        }

        private void MoveInList(int step)
        {
            if (m_list.Items.Count == 0) return;
            int i = m_list.SelectedIndices.Count > 0 ? m_list.SelectedIndices[0] + step : 0;
            i = Math.Max(0, Math.Min(m_list.Items.Count - 1, i));
            m_list.Items[i].Selected = true;
            m_list.EnsureVisible(i);
        }

        private void TakeFromList()
        {
            if (m_list == null || m_list.SelectedItems.Count == 0) return;
            DataRow row = (DataRow)m_list.SelectedItems[0].Tag;
            Text = Code(row);
            SelectionStart = Text.Length;
        }

        private void HideList()
        {
            if (m_list != null && m_list.Visible) m_list.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_list != null) m_list.Dispose();
            base.Dispose(disposing);
        }
    }
}
