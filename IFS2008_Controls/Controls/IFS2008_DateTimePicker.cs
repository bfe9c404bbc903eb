using System;
using System.Globalization;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The date box (IFS2008_DateTextBox is the one the designers place; the forms also cast it to this name).
    /// A date typed as dd/MM/yyyy (Mask "00/00/0000"). Date_DatabaseType is the date, Text_DateDatabaseType
    /// its text for the database, yyyy/MM/dd, as the forms write it into SQL ('2017/10/13') and split it
    /// (year/month/day). An empty box is isTextNull; with displayDateDefault it shows today instead.
    /// </summary>
    public class IFS2008_DateTimePicker : MaskedTextBox
    {
        private const string DatabaseFormat = "yyyy/MM/dd";

        private bool m_displayDateDefault = true;
        private bool m_settingDefault;
        private bool m_changed;
        private bool m_selectOnMouseUp;
        private int m_year;
        private DateTime? m_lastDate;

        /// <summary>The date changed.</summary>
        public event DateTimeChangerEventHandler DateTimeChangerEventArgs;

        public delegate void DateTimeChangerEventHandler(object obj);

        public IFS2008_DateTimePicker()
        {
            Mask = "00/00/0000";
            ValidatingType = typeof(DateTime);
            ShowDefault();
        }

        /// <summary>Enter moves the focus to the next control.</summary>
        public bool keyPressActive { get; set; } = true;
        public string Language { get; set; } = "vi";
        public bool AllowNull { get; set; } = true;
        public bool AllowNoValidate { get; set; } = true;
        /// <summary>An invalid date left in the box is told with a message.</summary>
        public bool isShowAlert { get; set; } = true;
        public bool isSetTextAuto { get; set; }
        /// <summary>The date's year must be Year (or the report year, frmParent.m_strNamBC, when Year is 0).</summary>
        public bool setCheckYearNow { get; set; }
        public bool setCheckYearNowEqual { get; set; }
        /// <summary>The box held a valid date (or nothing) when last checked.</summary>
        public bool isValidate { get; set; } = true;

        /// <summary>An empty box shows today's date.</summary>
        public bool displayDateDefault
        {
            get { return m_displayDateDefault; }
            set { m_displayDateDefault = value; }
        }

        /// <summary>No digit typed.</summary>
        public bool isTextNull
        {
            get { return Digits().Length == 0; }
        }

        /// <summary>The date; DateTime.MinValue when the box holds none.</summary>
        public DateTime Date_DatabaseType
        {
            get
            {
                DateTime? d = ParseDate(Text);
                return d.HasValue ? d.Value : DateTime.MinValue;
            }
            set
            {
                Text = value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The date as yyyy/MM/dd; "" when the box holds none. It takes yyyy/MM/dd, yyyy-MM-dd or dd/MM/yyyy.</summary>
        public string Text_DateDatabaseType
        {
            get
            {
                DateTime? d = ParseDate(Text);
                return d.HasValue ? d.Value.ToString(DatabaseFormat, CultureInfo.InvariantCulture) : "";
            }
            set
            {
                DateTime? d = ParseDatabaseText(value);
                if (d.HasValue) Date_DatabaseType = d.Value;
                else Text = "";
            }
        }

        /// <summary>The date's year; the year checked against when the box is empty.</summary>
        public int Year
        {
            get
            {
                DateTime? d = ParseDate(Text);
                return d.HasValue ? d.Value.Year : m_year;
            }
            set { m_year = value; }
        }

        public int Month
        {
            get { return Date_DatabaseType.Month; }
        }

        /// <summary>The day of the month.</summary>
        public int Date
        {
            get { return Date_DatabaseType.Day; }
        }

        /// <summary>The date (time 00:00).</summary>
        public DateTime GetValue2()
        {
            return Date_DatabaseType.Date;
        }

        /// <summary>True when the box holds a valid date in the allowed year, or is empty and may be.</summary>
        public bool checkDateValidate()
        {
            string message = null;
            if (isTextNull)
            {
                if (!AllowNull) message = "Bạn phải nhập ngày.";
            }
            else
            {
                DateTime? d = ParseDate(Text);
                if (!d.HasValue)
                    message = "Ngày không hợp lệ.";
                else if (setCheckYearNow || setCheckYearNowEqual)
                {
                    int year = m_year;
                    if (year == 0) int.TryParse(frmParent.m_strNamBC, out year);
                    if (year != 0 && d.Value.Year != year) message = "Ngày phải thuộc năm " + year + ".";
                }
            }
            isValidate = message == null;
            if (!isValidate && isShowAlert) alert.showDialog(message, alertStyle.Warning);
            return isValidate;
        }

        /// <summary>True when the user changed the date since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        /// <summary>The date that dd/MM/yyyy (with or without its slashes) stands for.</summary>
        private static DateTime? ParseDate(string text)
        {
            string digits = "";
            foreach (char c in text ?? "") if (char.IsDigit(c)) digits += c;
            if (digits.Length != 8) return null;
            DateTime d;
            if (DateTime.TryParseExact(digits, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        /// <summary>The date of a text yyyy/MM/dd, yyyy-MM-dd or dd/MM/yyyy.</summary>
        private static DateTime? ParseDatabaseText(string text)
        {
            if (text == null) return null;
            DateTime d;
            string[] formats = { "yyyy/MM/dd", "yyyy-MM-dd", "yyyy/M/d", "yyyy-M-d", "dd/MM/yyyy", "d/M/yyyy" };
            if (DateTime.TryParseExact(text.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        private string Digits()
        {
            string digits = "";
            foreach (char c in Text ?? "") if (char.IsDigit(c)) digits += c;
            return digits;
        }

        private void ShowDefault()
        {
            if (!m_displayDateDefault || m_settingDefault || !isTextNull) return;
            m_settingDefault = true;
            try
            {
                Date_DatabaseType = DateTime.Today;
            }
            finally
            {
                m_settingDefault = false;
            }
        }

        /// <summary>An empty box set while it has no focus shows today (set here, not in OnTextChanged: Mono's
        /// MaskedTextBox keeps only its own text for a Text set from inside its TextChanged).</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (!Focused) ShowDefault();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Focused) m_changed = true;
            base.OnTextChanged(e);
            DateTime? d = ParseDate(Text);
            if (d != m_lastDate)
            {
                m_lastDate = d;
                if (DateTimeChangerEventArgs != null) DateTimeChangerEventArgs(this);
            }
        }

        /// <summary>Entering the box (by key or click) selects its date, so that a typed date replaces it.</summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SelectAll();
            m_selectOnMouseUp = MouseButtons != MouseButtons.None;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_selectOnMouseUp && SelectionLength == 0) SelectAll();
            m_selectOnMouseUp = false;
        }

        protected override void OnLeave(EventArgs e)
        {
            ShowDefault();
            base.OnLeave(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            checkDateValidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && keyPressActive)
            {
                e.Handled = e.SuppressKeyPress = true;
                CtlUtil.SendTab(this, !e.Shift);
            }
        }
    }
}
