using System.Collections.Generic;
using System.Windows.Forms;
using IFS2008_Controls;
using Xunit;

namespace IFS2008.Tests
{
    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void S1_MainWindowOpensEachMenuEntry()
        {
            List<string> messages = new List<string>();
            alert.TestAnswer = m => { messages.Add(m); return DialogResult.OK; };
            try
            {
                using (frmMain main = new frmMain())
                {
                    Assert.True(main.IsMdiContainer);
                    Assert.Equal(eunmRegState.UnRegister, frmParent.eRegState);
                    Assert.StartsWith("Server=127.0.0.1", frmParent.m_strCon);
                    main.Show();
                    int forms = 0;
                    foreach (ToolStripMenuItem top in main.MainMenuStrip.Items)
                        foreach (ToolStripItem item in top.DropDownItems)
                        {
                            if (top.Text == "Tiện ích")
                                continue;
                            System.Console.WriteLine("S1 " + item.Text);
                            try { item.PerformClick(); } catch (System.Exception ex) { throw new System.Exception(item.Text, ex); }
                            Application.DoEvents();
                            forms++;
                            Assert.True(main.MdiChildren.Length >= forms, item.Text);
                        }
                    Assert.True(forms >= 10);
                    Assert.Empty(messages);
                }
            }
            finally
            {
                alert.TestAnswer = null;
            }
        }
    }
}
