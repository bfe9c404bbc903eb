// Stands in for the program's own KETOAN.frmCNCT_KT_Parent (also written IFS2008_Controls.frmCNCT_KT_Parent by one
// file; that caller now names KETOAN.frmCNCT_KT_Parent): the base of the voucher forms.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    public class frmCNCT_KT_Parent : frmParent
    {
        public const uint KEYEVENTF_KEYUP = 0x0002;
        public const byte VK_RIGHT = 0x27;

        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void user32_keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private static bool m_blNoUser32 = false;
        private static bool m_blShiftDown = false;

        public frmCNCT_KT_Parent()
        {
        }

        /// <summary>
        /// Presses (or, with KEYEVENTF_KEYUP, releases) a key as if typed: user32's keybd_event; where
        /// user32 is missing (Mono) the key press goes through SendKeys.
        /// </summary>
        public static void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo)
        {
            if (!m_blNoUser32)
            {
                try
                {
                    user32_keybd_event(bVk, bScan, dwFlags, dwExtraInfo);
                    return;
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                    m_blNoUser32 = true;
                }
            }
            bool keyUp = (dwFlags & KEYEVENTF_KEYUP) != 0;
            Keys key = (Keys)bVk;
            if (key == Keys.ShiftKey || key == Keys.LShiftKey || key == Keys.RShiftKey)
            {
                m_blShiftDown = !keyUp;
                return;
            }
            if (keyUp) return;
            string code;
            switch (key)
            {
                case Keys.Tab: code = "{TAB}"; break;
                case Keys.Right: code = "{RIGHT}"; break;
                case Keys.Left: code = "{LEFT}"; break;
                case Keys.Up: code = "{UP}"; break;
                case Keys.Down: code = "{DOWN}"; break;
                case Keys.Enter: code = "{ENTER}"; break;
                default: return;
            }
            try
            {
                SendKeys.Send((m_blShiftDown ? "+" : "") + code);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
