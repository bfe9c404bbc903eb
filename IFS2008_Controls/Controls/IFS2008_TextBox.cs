using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The program's text box. keyName (F3) calls kpFunc, the form's search; keyNameOpenForm (F9/F10) and a
    /// double click call openForm with FormName, the catalogue form; Enter moves on when keyPressActive.
    /// </summary>
    public class IFS2008_TextBox : TextBox
    {
        public delegate void keyPressFunc(object sender);
        public delegate void openFormHandle(object sender, string strFormName);
        public delegate void SetTextHandle(object sender);

        private string m_newFont;
        private float m_newSize;
        private string m_toolTip;
        private ToolTip m_tip;
        private bool m_changed;

        public keyPressFunc kpFunc;
        public openFormHandle openForm;
        public SetTextHandle SetTextDelegate;

        /// <summary>Tab, Enter, an arrow or another key was pressed in the box.</summary>
        public event CheckOnkeyTabSender CheckOnkeyTabSender;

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

        /// <summary>The catalogue form that keyNameOpenForm opens.</summary>
        public string FormName { get; set; }
        /// <summary>The key of the search (kpFunc), "F3".</summary>
        public string keyName { get; set; } = "F3";
        /// <summary>The key of the catalogue form (openForm).</summary>
        public string keyNameOpenForm { get; set; } = "F9";
        /// <summary>Enter moves the focus to the next control.</summary>
        public bool keyPressActive { get; set; } = true;
        /// <summary>Up and Down move the focus to the previous and next control.</summary>
        public bool booAlowSendTabByKeyArrow { get; set; } = true;
        /// <summary>Only digits can be typed.</summary>
        public bool onlyInputNumber { get; set; }
        /// <summary>The characters that cannot be typed, as a regular expression.</summary>
        public string RegExNot { get; set; } = "";

        public bool isUpper
        {
            get { return CharacterCasing == CharacterCasing.Upper; }
            set { CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; }
        }

        public string strToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                if (m_tip == null && !string.IsNullOrEmpty(value)) m_tip = new ToolTip();
                if (m_tip != null) m_tip.SetToolTip(this, value ?? "");
            }
        }

        /// <summary>True when the user changed the text since the last call.</summary>
        public bool isChangeValue()
        {
            bool changed = m_changed;
            m_changed = false;
            return changed;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (CheckOnkeyTabSender != null) CheckOnkeyTabSender(this, keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode != Keys.None && e.KeyCode == CtlUtil.ParseKey(keyName) && kpFunc != null)
            {
                e.Handled = true;
                kpFunc(this);
            }
            else if (e.KeyCode != Keys.None && e.KeyCode == CtlUtil.ParseKey(keyNameOpenForm) && openForm != null)
            {
                e.Handled = true;
                openForm(this, FormName);
            }
            else if (e.KeyCode == Keys.Enter && keyPressActive && !Multiline)
            {
                e.Handled = e.SuppressKeyPress = true;
                CtlUtil.SendTab(this, !e.Shift);
            }
            else if (booAlowSendTabByKeyArrow && !Multiline && !e.Alt && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                e.Handled = true;
                CtlUtil.SendTab(this, e.KeyCode == Keys.Down);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            if (onlyInputNumber && !char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (!string.IsNullOrEmpty(RegExNot) && Regex.IsMatch(e.KeyChar.ToString(), RegExNot)) e.Handled = true;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (openForm != null && !ReadOnly) openForm(this, FormName);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Focused) m_changed = true;
            base.OnTextChanged(e);
            if (SetTextDelegate != null) SetTextDelegate(this);
        }
    }
}
