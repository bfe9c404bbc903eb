// Stands in for the program's own message box (IFS2008_Controls.alert) and its styles.
using System;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The look of an alert. The forms name the same few kinds under many names: a notice
    /// (information, success), a warning, an error, and the questions (Yes/No, Yes/No/Cancel, OK/Cancel).
    /// </summary>
    public enum alertStyle
    {
        Default = 0,
        Normal, NormalStyle, Modern, FormStandard, AlertStyle, Style2, Vertical, glass, Message, OkOnly, OK,
        Information, INFORMATION, information, infomation, Info, info,
        Success, success, Green, Green_ok, filing, Accept,
        Warning, WARNING, warning, Warring, warring, Orange_warning, ctWarning, Alert, alert, ctAlert, ulgy, NGOS_VANG_CG_01,
        Error, ERROR, error, Red, red, Red_Error, FAIL,
        Question, DialogQuestion, YesNo, YESNO, yesNo, YesNo_Question, questionYesNo, alertQuestionYesNo, MessageBox_YESNO,
        warning_yesno, Confirm, confirm,
        YesNoCancel, YNC, alertQuestionYesNoCancel,
        OKCancel
    }

    /// <summary>The program's message box.</summary>
    public class alert
    {
        /// <summary>For tests: when set, showDialog returns its answer to the message instead of showing a box.</summary>
        public static Func<string, DialogResult> TestAnswer;

        public static DialogResult showDialog(string message)
        {
            return showDialog(message, alertStyle.Default);
        }

        public static DialogResult showDialog(string message, alertStyle style)
        {
            if (TestAnswer != null)
                return TestAnswer(message);

            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            switch (style)
            {
                case alertStyle.Warning: case alertStyle.WARNING: case alertStyle.warning: case alertStyle.Warring:
                case alertStyle.warring: case alertStyle.Orange_warning: case alertStyle.ctWarning: case alertStyle.Alert:
                case alertStyle.alert: case alertStyle.ctAlert: case alertStyle.ulgy: case alertStyle.NGOS_VANG_CG_01:
                    icon = MessageBoxIcon.Warning;
                    break;
                case alertStyle.Error: case alertStyle.ERROR: case alertStyle.error: case alertStyle.Red:
                case alertStyle.red: case alertStyle.Red_Error: case alertStyle.FAIL:
                    icon = MessageBoxIcon.Error;
                    break;
                case alertStyle.Question: case alertStyle.DialogQuestion: case alertStyle.YesNo: case alertStyle.YESNO:
                case alertStyle.yesNo: case alertStyle.YesNo_Question: case alertStyle.questionYesNo:
                case alertStyle.alertQuestionYesNo: case alertStyle.MessageBox_YESNO: case alertStyle.Confirm:
                case alertStyle.confirm:
                    buttons = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Question;
                    break;
                case alertStyle.warning_yesno:
                    buttons = MessageBoxButtons.YesNo;
                    icon = MessageBoxIcon.Warning;
                    break;
                case alertStyle.YesNoCancel: case alertStyle.YNC: case alertStyle.alertQuestionYesNoCancel:
                    buttons = MessageBoxButtons.YesNoCancel;
                    icon = MessageBoxIcon.Question;
                    break;
                case alertStyle.OKCancel:
                    buttons = MessageBoxButtons.OKCancel;
                    icon = MessageBoxIcon.Question;
                    break;
            }
            Control focused = null;
            foreach (Form f in Application.OpenForms) focused = focused ?? FocusedIn(f);
            DialogResult result = MessageBox.Show(Form.ActiveForm, message, "Thông báo", buttons, icon);
            // Mono gives the focus back to no control when the box closes (Windows to the one that had it).
            if (focused != null && !focused.IsDisposed && focused.CanFocus) focused.Focus();
            // The callers of an OK/Cancel question read the agreement as Yes.
            if (buttons == MessageBoxButtons.OKCancel && result == DialogResult.OK)
                result = DialogResult.Yes;
            return result;
        }

        private static Control FocusedIn(Control c)
        {
            if (c.Focused) return c;
            Control focused = null;
            foreach (Control k in c.Controls) focused = focused ?? FocusedIn(k);
            return focused;
        }
    }
}
