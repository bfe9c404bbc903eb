/*
 * Draws a grouped bar chart with a legend, painting it itself rather than using a chart control.
 * AddToParentForm fills three parallel lists: one label per data row, one series name per amount
 * column, and one array of numbers per row. It then shows the control and invalidates it. OnPaint
 * reads only those lists, so a repaint never goes back to the DataTable. Cell text becomes numbers
 * through toNumber, which follows frmRpViewer.decimalSymbol.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicReport
{
    /// <summary>
    /// The viewer's chart ("Xem biểu đồ", frmRpViewer with blXemBieuDo): a bar chart of the report's amount columns
    /// (C01, C02, ...) per report line, the line named by its first text column. frmRpViewer puts it on its form before
    /// it builds the report (OnlyAddToForm) and hands it the built rows afterwards (AddToParentForm).
    /// </summary>
    public partial class UCGraphics : UserControl
    {
        /// <summary>
        /// Series s takes colors[s % 6], so a seventh series repeats the first color.
        /// </summary>
        private static readonly Color[] colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate };
        private readonly List<string> labels = new List<string>();
        private readonly List<string> seriesNames = new List<string>();
        /// <summary>
        /// values[r][s] holds row r's amount in series s, so each array's length equals
        /// seriesNames.Count.
        /// </summary>
        private readonly List<double[]> values = new List<double[]>();
        private string title = "";

        public UCGraphics()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.Dock = DockStyle.Bottom;
            this.Height = 260;
            // The control stays hidden until AddToParentForm has data to draw.
            this.Visible = false;
        }

        public string Title { get { return title; } }
        public IList<string> Labels { get { return labels; } }
        public IList<string> SeriesNames { get { return seriesNames; } }
        public IList<double[]> Values { get { return values; } }

        public void OnlyAddToForm(Form parent)
        {
            parent.Controls.Add(this);
            this.BringToFront();
        }

        /// <summary>
        /// The series are the chosen amount columns of dtableCols (FIELD_ID C + two digits) that the rows hold; the
        /// categories are the rows, named by their first text column (group code or caption).
        /// </summary>
        public void AddToParentForm(DataTable dtDataSource, DataTable dtableCols, string tileGraphics)
        {
            // The lists are cleared so that a second call replaces the chart instead of adding to
            // it. On a null source the title still changes, but Visible is left as it was.
            title = tileGraphics;
            labels.Clear();
            seriesNames.Clear();
            values.Clear();
            if (dtDataSource == null)
                return;
            List<string> cols = new List<string>();
            string labelCol = null;
            foreach (DataRow col in dtableCols.Rows)
            {
                string id = col["FIELD_ID"].ToString();
                // Any three-character FIELD_ID that starts with C and names a column of the source
                // becomes a series, e.g. C01; C1 and C001 do not.
                if (id.Length == 3 && id.StartsWith("C") && dtDataSource.Columns.Contains(id))
                {
                    cols.Add(id);
                    seriesNames.Add(col["FIELD_CAP"].ToString());
                }
                else if (labelCol == null && dtDataSource.Columns.Contains(id))
                    labelCol = id;
            }
            if (labelCol == null && dtDataSource.Columns.Count > 0)
                labelCol = dtDataSource.Columns[0].ColumnName;
            foreach (DataRow row in dtDataSource.Rows)
            {
                double[] v = new double[cols.Count];
                for (int i = 0; i < cols.Count; i++)
                    v[i] = toNumber(row[cols[i]]);
                // A row gets an empty label only when the source has no columns at all.
                labels.Add(labelCol == null ? "" : row[labelCol].ToString());
                values.Add(v);
            }
            this.Visible = true;
            this.Invalidate();
        }

        private static double toNumber(object value)
        {
            // Strips spaces and the opposite separator, then parses the rest with the current
            // culture; text that does not parse counts as 0. With decimalSymbol "," the dots go,
            // so "1.234,5" becomes "1234,5".
            string s = value.ToString().Replace(" ", "").Replace(frmRpViewer.decimalSymbol == "," ? "." : ",", "");
            double d;
            return double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.DrawString(title, this.Font, Brushes.Black, 4, 4);
            if (values.Count == 0 || seriesNames.Count == 0)
                return;
            // Starting max at 1 avoids dividing by zero and keeps values below 1 from filling the
            // whole height. Abs draws negative amounts as upward bars of the same size.
            double max = 1;
            foreach (double[] v in values)
                foreach (double x in v)
                    max = Math.Max(max, Math.Abs(x));
            // The margins leave 24px at the top for the title, 40px on the left, 140px on the
            // right for the legend and 24px below for labels.
            Rectangle area = new Rectangle(40, 24, Math.Max(10, Width - 180), Math.Max(10, Height - 48));
            g.DrawLine(Pens.Gray, area.Left, area.Bottom, area.Right, area.Bottom);
            // Each row gets an equal slot, with 3px kept free on each side. For example, a width
            // of 800 gives an area of 620; 5 rows give slots of 124, and 3 series give bars of
            // (124-6)/3 ≈ 39.3.
            float slot = (float)area.Width / values.Count;
            float bar = Math.Max(1, (slot - 6) / seriesNames.Count);
            for (int r = 0; r < values.Count; r++)
            {
                for (int s = 0; s < seriesNames.Count; s++)
                {
                    float h = (float)(Math.Abs(values[r][s]) / max * area.Height);
                    using (SolidBrush b = new SolidBrush(colors[s % colors.Length]))
                        g.FillRectangle(b, area.Left + r * slot + 3 + s * bar, area.Bottom - h, bar, h);
                }
                g.DrawString(labels[r], this.Font, Brushes.Black, area.Left + r * slot + 3, area.Bottom + 2);
            }
            // Legend swatches are 12px squares placed every 18px down, with the name 16px to their
            // right.
            for (int s = 0; s < seriesNames.Count; s++)
            {
                using (SolidBrush b = new SolidBrush(colors[s % colors.Length]))
                    g.FillRectangle(b, area.Right + 10, area.Top + s * 18, 12, 12);
                g.DrawString(seriesNames[s], this.Font, Brushes.Black, area.Right + 26, area.Top + s * 18);
            }
        }
    }
}
