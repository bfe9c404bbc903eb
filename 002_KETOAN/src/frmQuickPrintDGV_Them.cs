/*
 * Lets the user pick a title and which of a grid's visible columns to print, then previews or
 * prints the grid through one PrintDocument. The constructor fills the checklist from the grid.
 * Both buttons call chooseColumns to take the checked columns and the title before their dialog
 * runs. printDocument_PrintPage draws one page per call and keeps its place in intNextRow, so the
 * next call resumes at the first row that did not fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    /// <summary>
    /// Prints a grid as it shows: a title, the chosen visible columns and every row, page after page.
    /// </summary>
    public class frmQuickPrintDGV_Them : Form
    {
        private readonly DataGridView dgrSource;
        private IFS2008_TextBox txtTieuDe;
        private CheckedListBox clbCot;
        private IFS2008_Button btnXem;
        private IFS2008_Button btnIn;
        private IFS2008_Button btnDong;
        private readonly PrintDocument printDocument = new PrintDocument();
        /// <summary>
        /// Columns to print, in checklist order. chooseColumns rebuilds this list, and it must be
        /// set before PrintPage runs.
        /// </summary>
        private List<DataGridViewColumn> lstCot;
        /// <summary>
        /// Index of the next grid row to draw. It is shared across PrintPage calls so each page
        /// continues where the last one stopped.
        /// </summary>
        private int intNextRow;

        public frmQuickPrintDGV_Them(DataGridView dgr, string strTitle)
        {
            dgrSource = dgr;
            InitializeComponent();
            txtTieuDe.Text = strTitle;
            foreach (DataGridViewColumn col in dgr.Columns)
            {
                if (col.Visible)
                {
                    // Each item starts checked, so by default every visible column prints.
                    clbCot.Items.Add(new ColumnItem(col), true);
                }
            }
            // intNextRow is reset at the start of each job, so a preview followed by a print both
            // start again from the first row and show the title.
            printDocument.BeginPrint += delegate { intNextRow = 0; };
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
        }

        private void InitializeComponent()
        {
            this.txtTieuDe = new IFS2008_TextBox();
            this.clbCot = new CheckedListBox();
            this.btnXem = new IFS2008_Button();
            this.btnIn = new IFS2008_Button();
            this.btnDong = new IFS2008_Button();
            this.SuspendLayout();
            this.txtTieuDe.Name = "txtTieuDe";
            this.txtTieuDe.Location = new Point(8, 8);
            this.txtTieuDe.Size = new Size(300, 20);
            this.clbCot.Name = "clbCot";
            this.clbCot.Location = new Point(8, 34);
            this.clbCot.Size = new Size(300, 200);
            this.clbCot.CheckOnClick = true;
            this.btnXem.Name = "btnXem";
            this.btnXem.Text = "&Xem";
            this.btnXem.Location = new Point(74, 242);
            this.btnXem.Size = new Size(75, 23);
            this.btnXem.Click += new EventHandler(this.btnXem_Click);
            this.btnIn.Name = "btnIn";
            this.btnIn.Text = "&In";
            this.btnIn.Location = new Point(154, 242);
            this.btnIn.Size = new Size(75, 23);
            this.btnIn.Click += new EventHandler(this.btnIn_Click);
            this.btnDong.Name = "btnDong";
            this.btnDong.Text = "Đó&ng";
            this.btnDong.Location = new Point(234, 242);
            this.btnDong.Size = new Size(75, 23);
            this.btnDong.Click += delegate { Close(); };
            this.Name = "frmQuickPrintDGV_Them";
            this.Text = "In nhanh";
            this.ClientSize = new Size(316, 272);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] { this.txtTieuDe, this.clbCot, this.btnXem, this.btnIn, this.btnDong });
            this.ResumeLayout(false);
        }

        private class ColumnItem
        {
            public readonly DataGridViewColumn Column;
            public ColumnItem(DataGridViewColumn col) { Column = col; }
            public override string ToString() { return Column.HeaderText; }
        }

        private void chooseColumns()
        {
            lstCot = new List<DataGridViewColumn>();
            foreach (object item in clbCot.CheckedItems)
            {
                lstCot.Add(((ColumnItem)item).Column);
            }
            printDocument.DocumentName = txtTieuDe.Text;
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            chooseColumns();
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = printDocument;
                dlg.ShowDialog(this);
            }
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            chooseColumns();
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = printDocument;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    printDocument.Print();
                }
            }
        }

        /// <summary>The title on the first page, the header row on every page, then the rows that fit.</summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = e.MarginBounds;
            using (Font font = new Font("Arial", 8f))
            using (Font bold = new Font("Arial", 8f, FontStyle.Bold))
            using (Font title = new Font("Arial", 12f, FontStyle.Bold))
            {
                float y = area.Top;
                if (intNextRow == 0)
                {
                    e.Graphics.DrawString(txtTieuDe.Text, title, Brushes.Black, area.Left, y);
                    y += title.GetHeight(e.Graphics) + 8;
                }
                int totalWidth = 0;
                foreach (DataGridViewColumn col in lstCot)
                {
                    totalWidth += col.Width;
                }
                // Grid pixel widths are scaled to fill the margin width. For example, columns of
                // 100 and 200 on a 600-wide area give scale 2, so they are drawn 200 and 400 wide.
                // With no columns checked the width sum is 0, and scale falls back to 1 so nothing
                // divides by zero.
                float scale = totalWidth > 0 ? (float)area.Width / totalWidth : 1f;
                float lineHeight = font.GetHeight(e.Graphics) + 4;
                float x = area.Left;
                foreach (DataGridViewColumn col in lstCot)
                {
                    e.Graphics.DrawString(col.HeaderText, bold, Brushes.Black, new RectangleF(x, y, col.Width * scale, lineHeight));
                    x += col.Width * scale;
                }
                y += lineHeight;
                e.Graphics.DrawLine(Pens.Black, area.Left, y, area.Right, y);
                while (intNextRow < dgrSource.Rows.Count)
                {
                    // A row that would cross the bottom margin is left for the next page.
                    // intNextRow is not advanced, so the next call draws that row first.
                    if (y + lineHeight > area.Bottom)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    DataGridViewRow row = dgrSource.Rows[intNextRow];
                    x = area.Left;
                    foreach (DataGridViewColumn col in lstCot)
                    {
                        // FormattedValue is printed so values read as the grid shows them, and
                        // Convert.ToString turns a null value into an empty string.
                        string text = Convert.ToString(row.Cells[col.Index].FormattedValue);
                        e.Graphics.DrawString(text, font, Brushes.Black, new RectangleF(x, y, col.Width * scale, lineHeight));
                        x += col.Width * scale;
                    }
                    y += lineHeight;
                    intNextRow++;
                }
                e.HasMorePages = false;
            }
        }
    }
}
