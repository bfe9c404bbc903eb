using System;
using System.Globalization;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The program's label. After isNumber(true, ...) it shows an amount: a text set while handerSetText is
    /// true is read as a number and shown with frmParent's separators.
    /// </summary>
    public class IFS2008_Label : Label
    {
        private string m_newFont;
        private float m_newSize;

        public string app1 { get; set; }
        public int currHeight { get; set; }
        public int currWidth { get; set; }

        public string NewFont
        {
            get { return m_newFont; }
            set { m_newFont = value; Font = CtlUtil.NewFont(Font, m_newFont, m_newSize); }
        }

        public float NewSize
        {
            get { return m_newSize; }
            set { m_newSize = value; Font = CtlUtil.NewFont(Font, m_newFont, m_newSize); }
        }

        private bool m_isNumber;

        /// <summary>While true, a number set as Text is shown formatted.</summary>
        public bool handerSetText { get; set; }

        public void isNumber(bool number, string sepaNumber)
        {
            m_isNumber = number;
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (m_isNumber && handerSetText && !string.IsNullOrEmpty(value) && value.Trim().Length > 0)
                {
                    decimal v;
                    if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out v))
                        v = IFS2008_TextBoxNumber.ParseNumber(value);
                    value = IFS2008_TextBoxNumber.FormatNumber(v, 2, true, true);
                }
                base.Text = value;
            }
        }
    }
}
