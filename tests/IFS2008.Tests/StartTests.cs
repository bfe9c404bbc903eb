/*
 * Drives the main window through its menus. One window checks the container flag, registration
 * state, connection string and day-first dates. Then each drop-down item of every top-level menu
 * except one is clicked in a fresh window, which must then hold exactly one child form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IFS2008_Controls;
using Xunit;

namespace IFS2008.Tests
{
    [Collection("db")]
    public class StartTests
    {
        /// <summary>S1: the main window's menu opens each form once (each in a main window of its own).</summary>
        [Fact]
        public void S1_MainWindowOpensEachMenuEntry()
        {
            List<string> messages = new List<string>();
            // Each alert text is recorded and answered OK so no dialog blocks, and any recorded
            // text fails the test.
            alert.TestAnswer = m => { messages.Add(m); return DialogResult.OK; };
            try
            {
                int count;
                using (frmMain main = new frmMain())
                {
                    Assert.True(main.IsMdiContainer);
                    Assert.Equal(eunmRegState.UnRegister, frmParent.eRegState);
                    Assert.StartsWith("Server=127.0.0.1", frmParent.m_strCon);
                    // "10/12/2026" must parse as 10 December, so the current culture reads day
                    // before month.
                    Assert.Equal(new DateTime(2026, 12, 10), DateTime.Parse("10/12/2026"));
                    Assert.Equal("13/12/2026", new DateTime(2026, 12, 13).ToShortDateString());
                    count = main.MainMenuStrip.Items.Count;
                }
                int forms = 0;
                // The inner loop ends when i passes the menu's item count or reaches the skipped
                // menu.
                for (int top = 0; top < count; top++)
                    for (int i = 0; ; i++)
                        using (frmMain main = new frmMain())
                        {
                            ToolStripMenuItem menu = (ToolStripMenuItem)main.MainMenuStrip.Items[top];
                            if (menu.Text == "Tiện ích" || i >= menu.DropDownItems.Count)
                                break;
                            main.Show();
                            menu.DropDownItems[i].PerformClick();
                            // Lets queued window messages run before the child forms are counted.
                            Application.DoEvents();
                            Assert.True(main.MdiChildren.Length == 1, menu.DropDownItems[i].Text);
                            forms++;
                        }
                Assert.True(forms >= 14);
                Assert.Empty(messages);
            }
            finally
            {
                // Restores normal alerts even when an assertion throws.
                alert.TestAnswer = null;
            }
        }
    }
}
