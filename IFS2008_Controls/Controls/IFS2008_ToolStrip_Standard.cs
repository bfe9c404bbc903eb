/*
 * Builds a fixed toolbar of ten buttons, nine separators and a hidden drop-down in its
 * constructor, then exposes each button three ways. Each one is a public field, has a public Click
 * event that re-raises its own click, and has pass-through properties for text, enabled state,
 * width and image, plus visibility for most buttons. A button's own Click handler forwards to its
 * event only when a form has subscribed, so a form handles tbbtnSave_Click rather than wiring the
 * button itself. The order given to Items fixes the left-to-right layout.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The standard toolbar of the catalogue and voucher forms: Add, Edit, Save, Delete, Copy, Cancel, Refresh,
    /// Search, Print and Exit buttons (tbbtnX, raising tbbtnX_Click), each followed by its separator (sepaX),
    /// and a drop-down (tbDDbtn1) that a form fills and shows. Save and Cancel start disabled.
    /// </summary>
    public class IFS2008_ToolStrip_Standard : IFS2008_ToolStrip
    {
        /// <summary>
        /// The buttons are public fields, so a form can reach any ToolStripButton member directly.
        /// Reassigning a field does not replace the item already in Items, and the pass-through
        /// properties below act on whatever the field holds at the time.
        /// </summary>
        public ToolStripButton tbbtnAdd;
        public ToolStripButton tbbtnEdit;
        public ToolStripButton tbbtnSave;
        public ToolStripButton tbbtnDel;
        public ToolStripButton tbbtnCopy;
        public ToolStripButton tbbtnCancel;
        public ToolStripButton tbbtnRefresh;
        public ToolStripButton tbbtnSearch;
        public ToolStripButton tbbtnPrint;
        public ToolStripButton tbbtnExit;
        /// <summary>
        /// Each separator follows its own button in Items, so hiding a button without its separator
        /// leaves that separator standing next to the previous one.
        /// </summary>
        public ToolStripSeparator sepaAdd;
        public ToolStripSeparator sepaEdit;
        public ToolStripSeparator sepaSave;
        public ToolStripSeparator sepaDel;
        public ToolStripSeparator sepaCopy;
        public ToolStripSeparator sepaCancel;
        public ToolStripSeparator sepaRefresh;
        public ToolStripSeparator sepaSearch;
        public ToolStripSeparator sepaPrint;
        /// <summary>
        /// A drop-down with no items, hidden until a form fills and shows it; it stands between
        /// sepaPrint and Exit.
        /// </summary>
        public ToolStripDropDownButton tbDDbtn1;

        /// <summary>
        /// Each event is raised from the matching button's Click, with the button as sender; with
        /// no subscriber a click does nothing.
        /// </summary>
        public event EventHandler tbbtnAdd_Click;
        public event EventHandler tbbtnEdit_Click;
        public event EventHandler tbbtnSave_Click;
        public event EventHandler tbbtnDel_Click;
        public event EventHandler tbbtnCopy_Click;
        public event EventHandler tbbtnCancel_Click;
        public event EventHandler tbbtnRefresh_Click;
        public event EventHandler tbbtnSearch_Click;
        public event EventHandler tbbtnPrint_Click;
        public event EventHandler tbbtnExit_Click;

        /// <summary>The user's rights on the buttons (from the form's resources).</summary>
        public Hashtable htQuyen { get; set; }

        /// <summary>
        /// Creates every item, sets the initial enabled and visible states, and adds everything to
        /// Items in one AddRange while layout is suspended.
        /// </summary>
        public IFS2008_ToolStrip_Standard()
        {
            // Layout stays suspended while the twenty items are added; ResumeLayout(false) at the
            // end lifts the suspension without forcing an immediate layout pass.
            SuspendLayout();
            // The anonymous handler reads the event field at click time, so subscribers added
            // after construction are still called, and the null check keeps a click with no
            // subscriber from throwing. The & in each caption marks the access-key letter.
            tbbtnAdd = NewButton("tbbtnAdd", "&Thêm mới", delegate(object s, EventArgs e) { if (tbbtnAdd_Click != null) tbbtnAdd_Click(s, e); });
            sepaAdd = new ToolStripSeparator();
            sepaAdd.Name = "sepaAdd";
            tbbtnEdit = NewButton("tbbtnEdit", "&Sửa", delegate(object s, EventArgs e) { if (tbbtnEdit_Click != null) tbbtnEdit_Click(s, e); });
            sepaEdit = new ToolStripSeparator();
            sepaEdit.Name = "sepaEdit";
            tbbtnSave = NewButton("tbbtnSave", "&Lưu", delegate(object s, EventArgs e) { if (tbbtnSave_Click != null) tbbtnSave_Click(s, e); });
            sepaSave = new ToolStripSeparator();
            sepaSave.Name = "sepaSave";
            tbbtnDel = NewButton("tbbtnDel", "&Xóa", delegate(object s, EventArgs e) { if (tbbtnDel_Click != null) tbbtnDel_Click(s, e); });
            sepaDel = new ToolStripSeparator();
            sepaDel.Name = "sepaDel";
            tbbtnCopy = NewButton("tbbtnCopy", "S&ao chép", delegate(object s, EventArgs e) { if (tbbtnCopy_Click != null) tbbtnCopy_Click(s, e); });
            sepaCopy = new ToolStripSeparator();
            sepaCopy.Name = "sepaCopy";
            tbbtnCancel = NewButton("tbbtnCancel", "&Khôi phục", delegate(object s, EventArgs e) { if (tbbtnCancel_Click != null) tbbtnCancel_Click(s, e); });
            sepaCancel = new ToolStripSeparator();
            sepaCancel.Name = "sepaCancel";
            tbbtnRefresh = NewButton("tbbtnRefresh", "Là&m mới", delegate(object s, EventArgs e) { if (tbbtnRefresh_Click != null) tbbtnRefresh_Click(s, e); });
            sepaRefresh = new ToolStripSeparator();
            sepaRefresh.Name = "sepaRefresh";
            tbbtnSearch = NewButton("tbbtnSearch", "Tìm k&iếm", delegate(object s, EventArgs e) { if (tbbtnSearch_Click != null) tbbtnSearch_Click(s, e); });
            sepaSearch = new ToolStripSeparator();
            sepaSearch.Name = "sepaSearch";
            tbbtnPrint = NewButton("tbbtnPrint", "&In", delegate(object s, EventArgs e) { if (tbbtnPrint_Click != null) tbbtnPrint_Click(s, e); });
            sepaPrint = new ToolStripSeparator();
            sepaPrint.Name = "sepaPrint";
            // Built directly rather than through NewButton, so the drop-down keeps the default
            // size and display style.
            tbDDbtn1 = new ToolStripDropDownButton();
            tbDDbtn1.Name = "tbDDbtn1";
            tbDDbtn1.Visible = false;
            // Exit is created after the drop-down and gets no separator, since it ends the strip.
            tbbtnExit = NewButton("tbbtnExit", "T&hoát", delegate(object s, EventArgs e) { if (tbbtnExit_Click != null) tbbtnExit_Click(s, e); });
            // Only Save and Cancel start disabled. Every other button starts enabled, and tbDDbtn1
            // starts hidden.
            tbbtnSave.Enabled = false;
            tbbtnCancel.Enabled = false;
            // This array alone decides the order on screen: Add, Edit, Save, Delete, Copy, Cancel,
            // Refresh, Search and Print, each followed by its separator, then the drop-down and
            // Exit.
            Items.AddRange(new ToolStripItem[] { tbbtnAdd, sepaAdd, tbbtnEdit, sepaEdit, tbbtnSave, sepaSave, tbbtnDel, sepaDel, tbbtnCopy, sepaCopy, tbbtnCancel, sepaCancel, tbbtnRefresh, sepaRefresh, tbbtnSearch, sepaSearch, tbbtnPrint, sepaPrint, tbDDbtn1, tbbtnExit });
            ResumeLayout(false);
        }

        /// <summary>
        /// Makes one fixed-size button. AutoSize is turned off so that the 70 by 33 Size holds
        /// whatever the caption length, and any image is drawn above the text. The click handler is
        /// attached here, before the button joins the strip.
        /// </summary>
        private static ToolStripButton NewButton(string name, string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text);
            b.Name = name;
            b.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            b.TextImageRelation = TextImageRelation.ImageAboveText;
            b.AutoSize = false;
            b.Size = new Size(70, 33);
            b.Click += click;
            return b;
        }

        /// <summary>
        /// Each group below forwards straight to one item's property, with no checks and no events
        /// of its own. Setting a width sticks because AutoSize is off: tsbAddWidth = 90 widens Add
        /// from 70 to 90 while its height stays 33.
        /// </summary>
        public string tsbAddText { get { return tbbtnAdd.Text; } set { tbbtnAdd.Text = value; } }
        public bool tsbAddEnable { get { return tbbtnAdd.Enabled; } set { tbbtnAdd.Enabled = value; } }
        public int tsbAddWidth { get { return tbbtnAdd.Width; } set { tbbtnAdd.Width = value; } }
        public Image tsbAddImage { get { return tbbtnAdd.Image; } set { tbbtnAdd.Image = value; } }
        public bool tsbAddVisible { get { return tbbtnAdd.Visible; } set { tbbtnAdd.Visible = value; } }
        /// <summary>
        /// Shows or hides only the separator after Add, independently of the button.
        /// </summary>
        public bool sepaAddVisible { get { return sepaAdd.Visible; } set { sepaAdd.Visible = value; } }

        public string tsbEditText { get { return tbbtnEdit.Text; } set { tbbtnEdit.Text = value; } }
        public bool tsbEditEnable { get { return tbbtnEdit.Enabled; } set { tbbtnEdit.Enabled = value; } }
        public int tsbEditWidth { get { return tbbtnEdit.Width; } set { tbbtnEdit.Width = value; } }
        public Image tsbEditImage { get { return tbbtnEdit.Image; } set { tbbtnEdit.Image = value; } }
        public bool tsbEditVisible { get { return tbbtnEdit.Visible; } set { tbbtnEdit.Visible = value; } }
        public bool sepaEditVisible { get { return sepaEdit.Visible; } set { sepaEdit.Visible = value; } }

        public string tsbSaveText { get { return tbbtnSave.Text; } set { tbbtnSave.Text = value; } }
        public bool tsbSaveEnable { get { return tbbtnSave.Enabled; } set { tbbtnSave.Enabled = value; } }
        public int tsbSaveWidth { get { return tbbtnSave.Width; } set { tbbtnSave.Width = value; } }
        public Image tsbSaveImage { get { return tbbtnSave.Image; } set { tbbtnSave.Image = value; } }
        public bool tsbSaveVisible { get { return tbbtnSave.Visible; } set { tbbtnSave.Visible = value; } }
        public bool sepaSaveVisible { get { return sepaSave.Visible; } set { sepaSave.Visible = value; } }

        public string tsbDelText { get { return tbbtnDel.Text; } set { tbbtnDel.Text = value; } }
        public bool tsbDelEnable { get { return tbbtnDel.Enabled; } set { tbbtnDel.Enabled = value; } }
        public int tsbDelWidth { get { return tbbtnDel.Width; } set { tbbtnDel.Width = value; } }
        public Image tsbDelImage { get { return tbbtnDel.Image; } set { tbbtnDel.Image = value; } }
        public bool tsbDelVisible { get { return tbbtnDel.Visible; } set { tbbtnDel.Visible = value; } }
        public bool sepaDelVisible { get { return sepaDel.Visible; } set { sepaDel.Visible = value; } }

        public string tsbCopyText { get { return tbbtnCopy.Text; } set { tbbtnCopy.Text = value; } }
        public bool tsbCopyEnable { get { return tbbtnCopy.Enabled; } set { tbbtnCopy.Enabled = value; } }
        public int tsbCopyWidth { get { return tbbtnCopy.Width; } set { tbbtnCopy.Width = value; } }
        public Image tsbCopyImage { get { return tbbtnCopy.Image; } set { tbbtnCopy.Image = value; } }
        public bool tsbCopyVisible { get { return tbbtnCopy.Visible; } set { tbbtnCopy.Visible = value; } }
        /// <summary>
        /// Visibility of the separator after Copy, under the name sepaCopylVisible.
        /// </summary>
        public bool sepaCopylVisible { get { return sepaCopy.Visible; } set { sepaCopy.Visible = value; } }

        public string tsbCancelText { get { return tbbtnCancel.Text; } set { tbbtnCancel.Text = value; } }
        public bool tsbCancelEnable { get { return tbbtnCancel.Enabled; } set { tbbtnCancel.Enabled = value; } }
        public int tsbCancelWidth { get { return tbbtnCancel.Width; } set { tbbtnCancel.Width = value; } }
        public Image tsbCancelImage { get { return tbbtnCancel.Image; } set { tbbtnCancel.Image = value; } }
        public bool tsbCancelVisible { get { return tbbtnCancel.Visible; } set { tbbtnCancel.Visible = value; } }
        public bool sepaCancelVisible { get { return sepaCancel.Visible; } set { sepaCancel.Visible = value; } }

        /// <summary>
        /// From Refresh on, the groups have no Visible or separator wrappers. To hide one of these
        /// buttons and its separator, a form sets both public fields, e.g. tbbtnPrint.Visible =
        /// false together with sepaPrint.Visible = false.
        /// </summary>
        public string tsbRefreshText { get { return tbbtnRefresh.Text; } set { tbbtnRefresh.Text = value; } }
        public bool tsbRefreshEnable { get { return tbbtnRefresh.Enabled; } set { tbbtnRefresh.Enabled = value; } }
        public int tsbRefreshWidth { get { return tbbtnRefresh.Width; } set { tbbtnRefresh.Width = value; } }
        public Image tsbRefreshImage { get { return tbbtnRefresh.Image; } set { tbbtnRefresh.Image = value; } }

        public string tsbSearchText { get { return tbbtnSearch.Text; } set { tbbtnSearch.Text = value; } }
        public bool tsbSearchEnable { get { return tbbtnSearch.Enabled; } set { tbbtnSearch.Enabled = value; } }
        public int tsbSearchWidth { get { return tbbtnSearch.Width; } set { tbbtnSearch.Width = value; } }
        public Image tsbSearchImage { get { return tbbtnSearch.Image; } set { tbbtnSearch.Image = value; } }

        public string tsbPrintText { get { return tbbtnPrint.Text; } set { tbbtnPrint.Text = value; } }
        public bool tsbPrintEnable { get { return tbbtnPrint.Enabled; } set { tbbtnPrint.Enabled = value; } }
        public int tsbPrintWidth { get { return tbbtnPrint.Width; } set { tbbtnPrint.Width = value; } }
        public Image tsbPrintImage { get { return tbbtnPrint.Image; } set { tbbtnPrint.Image = value; } }

        /// <summary>
        /// Exit has no separator, so its group stops at the text, enabled, width and image
        /// wrappers.
        /// </summary>
        public string tsbExitText { get { return tbbtnExit.Text; } set { tbbtnExit.Text = value; } }
        public bool tsbExitEnable { get { return tbbtnExit.Enabled; } set { tbbtnExit.Enabled = value; } }
        public int tsbExitWidth { get { return tbbtnExit.Width; } set { tbbtnExit.Width = value; } }
        public Image tsbExitImage { get { return tbbtnExit.Image; } set { tbbtnExit.Image = value; } }
    }
}
