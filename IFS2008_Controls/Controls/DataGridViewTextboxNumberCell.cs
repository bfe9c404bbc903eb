using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// A grid cell of an amount column. m_ctr is the number box of the column: its settings (type, digits,
    /// sign) are those of the box that edits the cell, and its Text follows the text being typed.
    /// </summary>
    public class DataGridViewTextboxNumberCell : DataGridViewTextBoxCell
    {
        public DataGridViewTextBoxNumberEditingControl m_ctr = new DataGridViewTextBoxNumberEditingControl();

        public override Type EditType
        {
            get { return typeof(DataGridViewTextBoxNumberEditingControl); }
        }

        public override object Clone()
        {
            DataGridViewTextboxNumberCell cell = (DataGridViewTextboxNumberCell)base.Clone();
            cell.m_ctr = m_ctr;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's DataGridViewTextBoxCell puts a plain text box of its own in place of the number box that the grid made
            // for EditType (m_ctr then never followed the typing): the number box is kept.
            if (!(DataGridView.EditingControl is DataGridViewTextBoxNumberEditingControl))
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewTextBoxNumberEditingControl box = DataGridView.EditingControl as DataGridViewTextBoxNumberEditingControl;
            if (box == null || box == m_ctr) return;
            box.Source = null;
            box.TypeTextBoxNumBer = m_ctr.TypeTextBoxNumBer;
            box.DecimalDigits = m_ctr.DecimalDigits;
            box.MaxLengthInteger = m_ctr.MaxLengthInteger;
            box.MaxLengthDecimalTypeTexBoxNumber = m_ctr.MaxLengthDecimalTypeTexBoxNumber;
            box.AllowSoAm = m_ctr.AllowSoAm;
            box.Text = initialFormattedValue == null ? "" : initialFormattedValue.ToString();
            box.Source = m_ctr;
            m_ctr.Text = box.Text;
        }
    }

    /// <summary>A grid column of amounts typed in a number box.</summary>
    public class DataGridViewTextBoxNumberColumn : DataGridViewColumn
    {
        public DataGridViewTextBoxNumberColumn()
            : base(new DataGridViewTextboxNumberCell())
        {
        }
    }

    /// <summary>The number box that edits an amount cell of a grid.</summary>
    public class DataGridViewTextBoxNumberEditingControl : IFS2008_TextBoxNumber, IDataGridViewEditingControl
    {
        private DataGridView m_grid;
        private bool m_valueChanged;

        /// <summary>The column's box, whose Text follows this one's while it edits.</summary>
        internal DataGridViewTextBoxNumberEditingControl Source;

        public DataGridViewTextBoxNumberEditingControl()
        {
            booAlowSendTabByKeyArrow = false; // Up and Down move the grid's current cell (Mono hands them to the box as well)
        }

        public bool IsShowMessage
        {
            get { return IsShow_Message; }
            set { IsShow_Message = value; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return m_grid; }
            set { m_grid = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return m_valueChanged; }
            set { m_valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
            TextAlign = HorizontalAlignment.Right;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    return false; // the grid's moves (Mono's grid asks with dataGridViewWantsInputKey false)
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            Focus(); // .NET's grid gives its edit box the focus, Mono's leaves that to the box: Enter and the arrows went to the grid
            if (selectAll) SelectAll();
            else SelectionStart = Text.Length;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Source != null) Source.Text = Text;
            if (m_grid != null && Focused)
            {
                m_valueChanged = true;
                m_grid.NotifyCurrentCellDirty(true);
            }
        }
    }

    /// <summary>A grid cell holding a date (frmCNCT_KT does not start editing such cells on entry).</summary>
    public class DataGridViewDateTextBoxCell : DataGridViewTextBoxCell
    {
    }
}
