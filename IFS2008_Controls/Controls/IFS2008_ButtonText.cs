/*
 * Rebuilds the button's Font through CtlUtil.NewFont from the current Font, the stored font name
 * and the stored size whenever NewFont or NewSize is set.
 */
using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>The small "..." button beside a text box (choose a file or folder).</summary>
    public class IFS2008_ButtonText : Button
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

        /// <summary>
        /// Set before NewFont, this passes a null name, so the order of the two setters decides
        /// what each call receives.
        /// </summary>
        public float NewSize
        {
            get { return m_newSize; }
            set { m_newSize = value; Font = CtlUtil.NewFont(Font, m_newFont, m_newSize); }
        }
    }
}
