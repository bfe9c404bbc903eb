// Shared by the stand-ins for the report viewers (CrystalReportViewer, ReportViewer): shows what a report was handed,
// its title, its parameter values in a grid and each data table in a grid of its own tab.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Stubs
{
    internal class StubReportPanel : Panel
    {
        private readonly Label title = new Label();
        private readonly TabControl tabs = new TabControl();

        public event Action<string, DataRow> RowDoubleClick;

        public StubReportPanel()
        {
            title.Dock = DockStyle.Top;
            title.Height = 22;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            Controls.Add(title);
        }

        public TabControl Tabs
        {
            get { return tabs; }
        }

        public void ShowReport(string caption, IList<StubTable> tables, IList<KeyValuePair<string, string>> parameters)
        {
            title.Text = caption ?? "";
            tabs.TabPages.Clear();
            DataTable pt = new DataTable("Parameters");
            pt.Columns.Add("Name");
            pt.Columns.Add("Value");
            if (parameters != null)
                foreach (KeyValuePair<string, string> p in parameters)
                    pt.Rows.Add(p.Key, p.Value);
            AddTab("Parameters", pt);
            foreach (StubTable t in tables)
                if (t.Table != null) AddTab(t.Name, t.Table);
        }

        private void AddTab(string name, DataTable table)
        {
            TabPage page = new TabPage(name);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            foreach (DataColumn c in table.Columns)
            {
                int i = grid.Columns.Add(c.ColumnName, c.ColumnName);
                if (StubFiles.IsNumberType(c.DataType))
                    grid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                object[] cells = new object[table.Columns.Count];
                // Every cell is shown as text from StubFiles.Text, not in the field formats the
                // real viewers take from the report design.
                for (int c = 0; c < cells.Length; c++) cells[c] = StubFiles.Text(row[c]);
                grid.Rows[grid.Rows.Add(cells)].Tag = row;
            }
            grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0 || RowDoubleClick == null) return;
                DataRow row = grid.Rows[e.RowIndex].Tag as DataRow;
                if (row != null) RowDoubleClick(name, row);
            };
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }
    }
}
