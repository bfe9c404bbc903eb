/*
 * Four buttons share the control's width and move a linked grid's current cell to its first,
 * previous, next or last data row. Button_Click reads the move from the clicked button's Tag.
 * Clicks do nothing until referDgr has given the control a grid that has rows. The buttons are
 * laid out again on every resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// First / previous / next / last buttons over a grid (referDgr). After a move booBtnIsClicked is true and
    /// the row reached is selected.
    /// </summary>
    public class IFS2008_btnGoTo : UserControl
    {
        public IFS2008_DataGridView dgr;
        public bool booBtnIsClicked;
        private readonly Button[] m_buttons;

        public IFS2008_btnGoTo()
        {
            string[] texts = { "|<", "<", ">", ">|" };
            m_buttons = new Button[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                Button b = new Button();
                b.Text = texts[i];
                // Tag is the move that Button_Click switches on: 0 first, 1 previous, 2 next, 3
                // last.
                b.Tag = i;
                b.TabStop = false;
                b.Click += Button_Click;
                m_buttons[i] = b;
                Controls.Add(b);
            }
            LayoutButtons();
        }

        public Color backColor
        {
            get { return m_buttons[0].BackColor; }
            set { foreach (Button b in m_buttons) b.BackColor = value; }
        }

        public FlatStyle flatStyle
        {
            get { return m_buttons[0].FlatStyle; }
            set { foreach (Button b in m_buttons) b.FlatStyle = value; }
        }

        public void referDgr(ref IFS2008_DataGridView grid)
        {
            dgr = grid;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (dgr == null || dgr.RowCount == 0) return;
            // The new-row line is not counted: RowCount 6 with the add row shown gives count 5, so
            // last goes to row 4.
            int count = dgr.RowCount - (dgr.AllowUserToAddRows ? 1 : 0);
            if (count <= 0) return;
            int current = dgr.CurrentCell != null ? dgr.CurrentCell.RowIndex : 0;
            int target;
            switch ((int)((Button)sender).Tag)
            {
                case 0: target = 0; break;
                // Previous and next are clamped, so they stay put at either end.
                case 1: target = Math.Max(0, current - 1); break;
                case 2: target = Math.Min(count - 1, current + 1); break;
                default: target = count - 1; break;
            }
            int col = dgr.CurrentCell != null ? dgr.CurrentCell.ColumnIndex : -1;
            // The current cell must be in a visible column, so a hidden or missing current column
            // is replaced by the first visible one; with none visible the click is dropped.
            if (col < 0 || !dgr.Columns[col].Visible)
                foreach (DataGridViewColumn c in dgr.Columns)
                    if (c.Visible) { col = c.Index; break; }
            if (col < 0) return;
            // Set before CurrentCell changes, so it is already true while the grid handles the
            // move; this class never sets it back to false.
            booBtnIsClicked = true;
            dgr.ClearSelection();
            dgr.CurrentCell = dgr.Rows[target].Cells[col];
            dgr.Rows[target].Selected = true;
        }

        private void LayoutButtons()
        {
            // Integer division: a 203-pixel control gives buttons 50 wide and leaves 3 pixels
            // unused; the minimum of 1 covers widths under 4.
            int w = Math.Max(1, Width / m_buttons.Length);
            for (int i = 0; i < m_buttons.Length; i++) m_buttons[i].SetBounds(i * w, 0, w, Height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }
    }
}
