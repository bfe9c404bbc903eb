/*
 * Wraps an IFS2008_cbbListview and a Label in one control: the box takes the left part and the
 * label shows col2ListviewValue, the name of the code looked up. Most properties pass straight
 * through to the box, so the box keeps the catalogue, the lookup and the drop-down list. The
 * constructor wires the box's callbacks and events outward with this control as the sender, and
 * sets the label text again on each text change and each change of row. The box's key, focus and
 * double-click events are raised again as this control's own.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls.Delegates;
using IFS2008_Controls.Interfaces;

namespace IFS2008_Controls
{
    /// <summary>
    /// A catalogue code box (IFS2008_cbbListview, widthTextbox wide) with the name of the code chosen shown in
    /// a label beside it. It looks its codes up as the box does and hands on the box's events with itself as
    /// the sender.
    /// </summary>
    public class IFS2008_cbbListview_Label : UserControl, ICbblv
    {
        /// <summary>
        /// Created once and never replaced, so every pass-through property reaches the same box.
        /// </summary>
        private readonly IFS2008_cbbListview m_box = new IFS2008_cbbListview();
        private readonly Label m_label = new Label();
        /// <summary>
        /// When the control is narrower than this, LayoutParts cuts the box to the control's width.
        /// </summary>
        private int m_widthTextbox = 100;
        private bool m_changeSize;
        /// <summary>
        /// Starts true, so a new control draws the underline.
        /// </summary>
        private bool m_isLine = true;

        /// <summary>
        /// These three are read only when the box calls back, so they may be set or changed at any
        /// time after construction.
        /// </summary>
        public keyPressFunc kpFunc;
        public openFormHandle openForm;
        public openFormHandleNew openFormNew;

        public event changeIndexHandle selectedIndexChange;
        public event gotFocusHandler gotFocusDelegate;
        public event gotFocusHandler lostFocusDelegate;
        /// <summary>
        /// If nothing subscribes, the box gets its own current table back (see the relay below).
        /// </summary>
        public event BindDataDelegate GetDataTable;

        public IFS2008_cbbListview_Label()
        {
            // With AutoSize off, LayoutParts alone sets the label's bounds and a long name is cut
            // instead of resizing the label.
            m_label.AutoSize = false;
            m_label.TextAlign = ContentAlignment.MiddleLeft;
            m_label.ForeColor = Color.DarkBlue;
            Controls.Add(m_box);
            Controls.Add(m_label);
            // The box checks its kpFunc for null before calling it, so this relay is always in
            // place; whether a caller set kpFunc is checked only when the key is pressed, and this
            // control is passed instead of the box.
            m_box.kpFunc = delegate { if (kpFunc != null) kpFunc(this); };
            // As in the box, openForm wins when both are set. Because this relay fills the box's
            // openForm, the box itself never calls its own openFormNew.
            m_box.openForm = delegate(object s, string name)
            {
                if (openForm != null) openForm(this, name);
                else if (openFormNew != null) openFormNew(this, name);
            };
            // The box raises this only when the row found changes; the label is set before the
            // outer event, so a handler already sees the new name.
            m_box.selectedIndexChange += delegate(object s, EventArgs e)
            {
                m_label.Text = m_box.col2ListviewValue;
                if (selectedIndexChange != null) selectedIndexChange(this, e);
            };
            m_box.gotFocusDelegate += delegate { if (gotFocusDelegate != null) gotFocusDelegate(this); };
            m_box.lostFocusDelegate += delegate { if (lostFocusDelegate != null) lostFocusDelegate(this); };
            // Without an outer handler this returns the box's present table, so while the box has
            // no table its automatic fetch leaves it empty, and BindDataIFS keeps any table it
            // already has.
            m_box.GetDataTable += delegate { return GetDataTable != null ? GetDataTable() : m_box.dataTable; };
            // The box raises TextChanged from base.OnTextChanged before its Lookup runs, so
            // col2ListviewValue here still belongs to the previous text; when the row changes, the
            // selectedIndexChange relay sets the label again right after.
            m_box.TextChanged += delegate(object s, EventArgs e)
            {
                m_label.Text = m_box.col2ListviewValue;
                OnTextChanged(e);
            };
            // Only keys the box lets through arrive: the search and catalogue keys, Enter,
            // Alt+Down, and Up, Down or Escape while the list is open all return before the box
            // raises KeyDown.
            m_box.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            // These are separate from gotFocusDelegate and lostFocusDelegate, which the box raises
            // from Enter and Leave.
            m_box.GotFocus += delegate(object s, EventArgs e) { OnGotFocus(e); };
            m_box.LostFocus += delegate(object s, EventArgs e) { OnLostFocus(e); };
            // The box raises this event before it opens its catalogue form.
            m_box.MouseDoubleClick += delegate(object s, MouseEventArgs e) { OnMouseDoubleClick(e); };
            LayoutParts();
        }

        /// <summary>
        /// Setting the text runs the box's lookup, and the label follows through the relays above.
        /// </summary>
        public override string Text
        {
            get { return m_box.Text; }
            set { m_box.Text = value; }
        }

        /// <summary>
        /// Hides Control.Focus so that focusing this control puts the caret in the box; a call made
        /// through a Control reference still reaches the base method.
        /// </summary>
        public new bool Focus()
        {
            return m_box.Focus();
        }

        public DataTable dataTable
        {
            get { return m_box.dataTable; }
            // A new table can keep the same row index with a different name, which raises no
            // selectedIndexChange, so the label is set here as well.
            set { m_box.dataTable = value; m_label.Text = m_box.col2ListviewValue; }
        }

        public string FormName { get { return m_box.FormName; } set { m_box.FormName = value; } }
        public string keyName { get { return m_box.keyName; } set { m_box.keyName = value; } }
        public string keyHotLsv { get { return m_box.keyHotLsv; } set { m_box.keyHotLsv = value; } }
        public string ParentName { get { return m_box.ParentName; } set { m_box.ParentName = value; } }
        public string col2ListviewValue { get { return m_box.col2ListviewValue; } set { m_box.col2ListviewValue = value; } }
        public string oldText { get { return m_box.oldText; } set { m_box.oldText = value; } }
        public bool IsValidate { get { return m_box.IsValidate; } set { m_box.IsValidate = value; } }
        /// <summary>
        /// A read-only twin of IsValidate, reading the same value from the box.
        /// </summary>
        public bool IsValidated { get { return m_box.IsValidate; } }
        public bool AcceptNull { get { return m_box.AcceptNull; } set { m_box.AcceptNull = value; } }
        public bool AlowValidate { get { return m_box.AlowValidate; } set { m_box.AlowValidate = value; } }
        public bool EnterTab { get { return m_box.EnterTab; } set { m_box.EnterTab = value; } }
        public bool AutoSendTap { get { return m_box.AutoSendTap; } set { m_box.AutoSendTap = value; } }
        public bool KillHandle { get { return m_box.KillHandle; } set { m_box.KillHandle = value; } }
        public bool autoSetDataTable { get { return m_box.autoSetDataTable; } set { m_box.autoSetDataTable = value; } }
        public bool isOpenForm { get { return m_box.isOpenForm; } set { m_box.isOpenForm = value; } }
        public string Msg { get { return m_box.Msg; } set { m_box.Msg = value; } }
        public string msgOpenForm { get { return m_box.msgOpenForm; } set { m_box.msgOpenForm = value; } }
        public string charHot { get { return m_box.charHot; } set { m_box.charHot = value; } }
        public string Sql { get { return m_box.Sql; } set { m_box.Sql = value; } }
        public string SelectedContent { get { return m_box.SelectedContent; } set { m_box.SelectedContent = value; } }
        public string strToolTip { get { return m_box.strToolTip; } set { m_box.strToolTip = value; } }
        public int listviewColWidth1 { get { return m_box.listviewColWidth1; } set { m_box.listviewColWidth1 = value; } }
        public int listviewWidth { get { return m_box.listviewWidth; } set { m_box.listviewWidth = value; } }
        public int listviewHeigh { get { return m_box.listviewHeigh; } set { m_box.listviewHeigh = value; } }
        public int lsvWidthMax { get { return m_box.lsvWidthMax; } set { m_box.lsvWidthMax = value; } }
        public int Index { get { return m_box.Index; } set { m_box.Index = value; } }
        public bool Sorted { get { return m_box.Sorted; } set { m_box.Sorted = value; } }
        public Color ColorListviewParent { get { return m_box.ColorListviewParent; } set { m_box.ColorListviewParent = value; } }
        public Color ColorListviewChild { get { return m_box.ColorListviewChild; } set { m_box.ColorListviewChild = value; } }
        public Font FontListviewParent { get { return m_box.FontListviewParent; } set { m_box.FontListviewParent = value; } }
        public Font FontListviewChild { get { return m_box.FontListviewChild; } set { m_box.FontListviewChild = value; } }
        public Control ParentControl { get { return m_box.ParentControl; } set { m_box.ParentControl = value; } }
        public Control ChildControl { get { return m_box.ChildControl; } set { m_box.ChildControl = value; } }
        /// <summary>
        /// Setting SelectedIndex or SelectedText changes the box's text, so the label follows as it
        /// does for typing.
        /// </summary>
        public int SelectedIndex { get { return m_box.SelectedIndex; } set { m_box.SelectedIndex = value; } }
        public object SelectedItem { get { return m_box.SelectedItem; } set { m_box.SelectedItem = value; } }
        public string SelectedText { get { return m_box.SelectedText; } set { m_box.SelectedText = value; } }
        public int SelectionStart { get { return m_box.SelectionStart; } set { m_box.SelectionStart = value; } }

        /// <summary>The width of the code box; the label takes the rest.</summary>
        public int widthTextbox
        {
            get { return m_widthTextbox; }
            set { m_widthTextbox = value; LayoutParts(); }
        }

        /// <summary>The code box takes the whole width (no label).</summary>
        public bool ChangeSizeOfTextbox
        {
            get { return m_changeSize; }
            set { m_changeSize = value; LayoutParts(); }
        }

        public Color colorOfLabel
        {
            get { return m_label.ForeColor; }
            set { m_label.ForeColor = value; }
        }

        public Font fontOfLabel
        {
            get { return m_label.Font; }
            set { if (value != null) m_label.Font = value; }
        }

        public float SizeOfLabel
        {
            get { return m_label.Font.Size; }
            // The new Font keeps the current family and style; a size of zero or less is ignored.
            set { if (value > 0) m_label.Font = new Font(m_label.Font.FontFamily, value, m_label.Font.Style); }
        }

        /// <summary>A line is drawn under the name.</summary>
        public bool isLine
        {
            get { return m_isLine; }
            // Invalidate makes OnPaint draw or drop the underline.
            set { m_isLine = value; Invalidate(); }
        }

        public bool InvisibleLine
        {
            get { return !m_isLine; }
            // Goes through isLine's setter so the control is repainted.
            set { isLine = !value; }
        }

        public void BindDataIFS()
        {
            m_box.BindDataIFS();
            // Set here as well, since a new table with an unchanged row raises no
            // selectedIndexChange.
            m_label.Text = m_box.col2ListviewValue;
        }

        public bool checkValue(string strMa)
        {
            return m_box.checkValue(strMa);
        }

        public bool checkValue1(string strMa)
        {
            return m_box.checkValue1(strMa);
        }

        private void LayoutParts()
        {
            // Example: with widthTextbox 100 and the control 250 wide, the box gets 100 and the
            // label starts at 103 with width 147. On a control 80 wide the box gets 80 and the
            // label width falls to 0.
            int w = m_changeSize ? Width : Math.Min(m_widthTextbox, Width);
            // The box keeps its own height; only the label is stretched to the control's height
            // less 2, but never below the box's height.
            m_box.SetBounds(0, 0, w, m_box.Height);
            m_label.SetBounds(w + 3, 0, Math.Max(0, Width - w - 3), Math.Max(m_box.Height, Height - 2));
            m_label.Visible = !m_changeSize;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutParts();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line runs along the bottom pixel row from the label's left edge; the label stops
            // two pixels short of the bottom unless the box is taller, in which case it covers the
            // line.
            if (m_isLine && m_label.Visible)
                using (Pen pen = new Pen(SystemColors.ControlDark))
                    e.Graphics.DrawLine(pen, m_label.Left, Height - 1, Width, Height - 1);
        }
    }
}
