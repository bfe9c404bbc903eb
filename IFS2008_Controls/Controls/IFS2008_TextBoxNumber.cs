/*
 * Keeps a decimal value and the text that shows it in step, using the static separators
 * frmParent.m_strSepaNumber and frmParent.m_strDecimal both ways. A value set from code is
 * rounded, turned into text by FormatNumber and written through ShowText. Typed text is first
 * filtered key by key in OnKeyPress, then read back by ParseNumber in OnTextChanged. Both paths
 * raise ValueChangerEventHandler only on a real change, and OnLeave rewrites the text in the box's
 * own format.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// A box for amounts. It keeps Value (a decimal) and shows it with frmParent.m_strSepaNumber between
    /// groups of thousands and frmParent.m_strDecimal before the decimals. Every change of the value raises
    /// ValueChangerEventHandler; a handler that sets CanCell puts the previous value back.
    /// </summary>
    public class IFS2008_TextBoxNumber : IFS2008_TextBox
    {
        /// <summary>
        /// m_value is the value itself; m_setting is true only while ShowText writes Text, so
        /// OnTextChanged does not read that text back.
        /// </summary>
        private decimal m_value;
        private bool m_setting;
        private int m_decimals;
        private int m_maxInteger = 15;

        public event ValueChangerEventArc ValueChangerEventHandler;

        public IFS2008_TextBoxNumber()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public TypeTextBox TypeTextBoxNumBer { get; set; } = TypeTextBox.Number;

        /// <summary>Digits after the decimal mark (the same setting as _NumOfAfterDigitDecimal).</summary>
        public int DecimalDigits
        {
            get { return m_decimals; }
            // A negative count becomes 0.
            set { m_decimals = Math.Max(0, value); }
        }

        public ApterDecimal _NumOfAfterDigitDecimal
        {
            get { return (ApterDecimal)m_decimals; }
            set { DecimalDigits = (int)value; }
        }

        /// <summary>Most digits before the decimal mark (the same setting as _MaxLength).</summary>
        public int MaxLengthInteger
        {
            get { return m_maxInteger; }
            // At least one integer digit is always allowed.
            set { m_maxInteger = Math.Max(1, value); }
        }

        public OverDecimal _MaxLength
        {
            get { return (OverDecimal)m_maxInteger; }
            set { MaxLengthInteger = (int)value; }
        }

        /// <summary>Most digits after the decimal mark of a TypeTextBox.Decimal box.</summary>
        public byte MaxLengthDecimalTypeTexBoxNumber { get; set; } = 4;
        public NumofGroup _NumOfGroup { get; set; } = NumofGroup.Three;
        /// <summary>A minus sign may be typed.</summary>
        public bool AllowSoAm { get; set; }
        /// <summary>The box takes typing.</summary>
        public bool _blAlowWrite { get; set; } = true;
        /// <summary>Set while the form moves the focus itself: the box then raises no Leave.</summary>
        public bool boolHandleLeave { get; set; }
        public bool _IsDecimal { get; set; }
        public bool _AllowCelling { get; set; }
        public char _DecimalSeperate { get; set; } = '.';
        public char _GroupSeperate { get; set; } = ' ';
        public string _SetPathFileConfig { get; set; }
        public bool IsShow_Message { get; set; } = true;
        public bool Calculated { get; set; }
        public string DecimalSeparator { get; set; } = ".";
        public string GroupSeparator { get; set; } = " ";
        public bool Required { get; set; }

        /// <summary>The largest value the box holds: MaxLengthInteger nines.</summary>
        public decimal MaxNumberValue
        {
            get
            {
                // From 28 digits on it returns decimal.MaxValue instead of multiplying further; 3
                // digits gives 1000 - 1 = 999.
                if (m_maxInteger >= 28) return decimal.MaxValue;
                decimal max = 1;
                for (int i = 0; i < m_maxInteger; i++) max *= 10;
                return max - 1;
            }
        }

        /// <summary>The value: a decimal. It takes a number, a number as text, or "" and DBNull for 0.</summary>
        public object Value
        {
            get { return m_value; }
            set
            {
                // null, DBNull and a blank string all give 0 shown as empty text.
                bool empty = value == null || value == DBNull.Value || (value is string && ((string)value).Trim() == "");
                decimal v = empty ? 0 : ToDecimal(value);
                // Rounds away from zero to Decimals places: with 2 places, 1.005 becomes 1.01.
                v = Math.Round(v, Decimals, MidpointRounding.AwayFromZero);
                decimal old = m_value;
                m_value = v;
                // Setting 0 over 0 while the text is already empty keeps it empty rather than
                // showing "0".
                if (v == 0 && old == 0 && Text.Length == 0) empty = true;
                ShowText(empty ? "" : Format(v));
                // The event is raised only when the value really moves; a handler may take the
                // change back through CanCell.
                if (v != old) RaiseValueChanged(old);
            }
        }

        private int Decimals
        {
            get
            {
                switch (TypeTextBoxNumBer)
                {
                    case TypeTextBox.Integer:
                    case TypeTextBox.LongTyte:
                        return 0;
                    case TypeTextBox.Decimal:
                        // A Decimal box keeps the larger of DecimalDigits and
                        // MaxLengthDecimalTypeTexBoxNumber; Format then drops trailing zeros for
                        // it.
                        return Math.Max(m_decimals, MaxLengthDecimalTypeTexBoxNumber);
                    default:
                        return m_decimals;
                }
            }
        }

        private bool Grouped
        {
            // Only Signed_NotSeperated is shown without group separators.
            get { return TypeTextBoxNumBer != TypeTextBox.Signed_NotSeperated; }
        }

        private bool Signed
        {
            get { return AllowSoAm || TypeTextBoxNumBer == TypeTextBox.Signed_NotSeperated; }
        }

        /// <summary>The text of v as the box shows it.</summary>
        private string Format(decimal v)
        {
            return FormatNumber(v, Decimals, TypeTextBoxNumBer == TypeTextBox.Decimal, Grouped);
        }

        /// <summary>
        /// v with frmParent.m_strSepaNumber between groups of groupSize digits and frmParent.m_strDecimal before
        /// the decimals; trimZeros drops the decimals' trailing zeros.
        /// </summary>
        internal static string FormatNumber(decimal v, int decimals, bool trimZeros, bool grouped, int groupSize = 3)
        {
            // The rounded absolute value is written invariantly, so '.' always splits the integer
            // and decimal parts.
            decimal abs = Math.Round(Math.Abs(v), decimals, MidpointRounding.AwayFromZero);
            string s = abs.ToString("F" + decimals, CultureInfo.InvariantCulture);
            string intPart = s, decPart = "";
            int dot = s.IndexOf('.');
            if (dot >= 0)
            {
                intPart = s.Substring(0, dot);
                decPart = s.Substring(dot + 1);
                // "1.5000" keeps "5"; when every decimal is zero, decPart is empty and no decimal
                // mark is shown.
                if (trimZeros) decPart = decPart.TrimEnd('0');
            }
            StringBuilder sb = new StringBuilder();
            string sepa = grouped ? (frmParent.m_strSepaNumber ?? "") : "";
            for (int i = 0; i < intPart.Length; i++)
            {
                // A separator goes before digit i when the digits left are a multiple of
                // groupSize: with a space as separator, "1234567" becomes "1 234 567".
                if (i > 0 && (intPart.Length - i) % groupSize == 0) sb.Append(sepa);
                sb.Append(intPart[i]);
            }
            if (decPart.Length > 0) sb.Append(frmParent.m_strDecimal).Append(decPart);
            // The sign is added only if the rounded value is non-zero, so -0.001 at 2 places shows
            // "0".
            return v < 0 && abs != 0 ? "-" + sb : sb.ToString();
        }

        /// <summary>The number that a text written with frmParent's separators stands for; 0 when it is none.</summary>
        internal static decimal ParseNumber(string text)
        {
            if (text == null) return 0;
            string s = text.Trim();
            // The group mark is removed before the decimal mark is turned into '.': with "." for
            // groups and "," for decimals, "1.234,5" becomes "1234,5", then "1234.5". In the other
            // order the new '.' would be removed as well.
            if (!string.IsNullOrEmpty(frmParent.m_strSepaNumber)) s = s.Replace(frmParent.m_strSepaNumber, "");
            if (!string.IsNullOrEmpty(frmParent.m_strDecimal)) s = s.Replace(frmParent.m_strDecimal, ".");
            s = s.Replace(" ", "");
            decimal v;
            // The styles allow no group marks, so text that still holds any, text that is empty or
            // a lone "-" all give 0.
            if (s.Length == 0 || s == "-" || !decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out v))
                return 0;
            return v;
        }

        /// <summary>
        /// A number written with frmParent's separators (or a number itself) as the text that
        /// Convert.ToDecimal/ToDouble read in the current culture.
        /// </summary>
        public static string ReplaceSotheoHeThong(object so)
        {
            if (so == null || so == DBNull.Value) return "0";
            // A number that is not text is converted directly, without frmParent's separators.
            if (!(so is string)) return Convert.ToDecimal(so).ToString(CultureInfo.CurrentCulture);
            string s = ((string)so).Trim();
            if (s.Length == 0) return "0";
            return ParseNumber(s).ToString(CultureInfo.CurrentCulture);
        }

        private static decimal ToDecimal(object value)
        {
            string s = value as string;
            if (s == null) return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            return ToDecimalText(s);
        }

        /// <summary>A number in text: as the current culture writes it, else with frmParent's separators.</summary>
        internal static decimal ToDecimalText(string s)
        {
            decimal v;
            // The culture's reading is trusted only when its decimal mark equals frmParent's;
            // otherwise its own group mark could be read in the wrong way, so ParseNumber decides.
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out v)
                && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == frmParent.m_strDecimal)
                return v;
            return ParseNumber(s);
        }

        private void ShowText(string text)
        {
            // try/finally clears the flag even when a TextChanged handler throws.
            m_setting = true;
            try
            {
                Text = text;
            }
            finally
            {
                m_setting = false;
            }
        }

        private void RaiseValueChanged(decimal old)
        {
            if (ValueChangerEventHandler == null) return;
            // CanCell starts false, so the change stands unless a handler sets it.
            ValueEventArgs e = new ValueEventArgs(false);
            ValueChangerEventHandler(this, e);
            if (e.CanCell)
            {
                // The text put back goes through ShowText, so OnTextChanged ignores it and the
                // event is not raised again.
                m_value = old;
                ShowText(Format(old));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (m_setting) return;
            // Text that cannot be read counts as 0, so clearing the box sets the value to 0.
            decimal v = ParseNumber(Text);
            if (v == m_value) return;
            decimal old = m_value;
            m_value = v;
            RaiseValueChanged(old);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            if (!_blAlowWrite || ReadOnly)
            {
                e.Handled = true;
                return;
            }
            // The text as it will be once the typed key replaces the selection.
            string text = Text.Remove(SelectionStart, SelectionLength);
            int caret = SelectionStart;
            string dec = string.IsNullOrEmpty(frmParent.m_strDecimal) ? "." : frmParent.m_strDecimal;
            char ch = e.KeyChar;
            // A decimal key is the mark itself, or '.' or ',' when it is neither the mark nor the
            // group separator. It is refused when there are no decimals or a mark is already
            // present; a substitute key inserts the real mark instead.
            if (ch == dec[0] || (ch == '.' || ch == ',') && dec.IndexOf(ch) < 0 && frmParent.m_strSepaNumber != ch.ToString())
            {
                if (Decimals == 0 || text.Contains(dec)) e.Handled = true;
                else if (ch != dec[0])
                {
                    e.Handled = true;
                    SelectedText = dec;
                }
                return;
            }
            if (ch == '-')
            {
                // A minus is allowed only in a Signed box, only at the start, and only once.
                if (!Signed || caret != 0 || text.StartsWith("-")) e.Handled = true;
                return;
            }
            if (!char.IsDigit(ch))
            {
                e.Handled = true;
                return;
            }
            string after = text.Insert(caret, ch.ToString());
            // Digits are counted before the mark, ignoring separators, and characters after it.
            // With MaxLengthInteger 3, typing 1 after "999" makes 4 digits and is refused.
            int at = after.IndexOf(dec, StringComparison.Ordinal);
            string intPart = at >= 0 ? after.Substring(0, at) : after;
            string decPart = at >= 0 ? after.Substring(at + dec.Length) : "";
            int intDigits = 0;
            foreach (char c in intPart) if (char.IsDigit(c)) intDigits++;
            if (intDigits > m_maxInteger || decPart.Length > Decimals) e.Handled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Non-empty text is rewritten from m_value on leaving: typed "1234" is shown with
            // group separators, and empty text stays empty.
            if (Text.Trim().Length > 0) ShowText(Format(m_value));
            // When boolHandleLeave is set, base.OnLeave is skipped, so Leave handlers do not run,
            // though the text is already reformatted.
            if (boolHandleLeave) return;
            base.OnLeave(e);
        }
    }
}
