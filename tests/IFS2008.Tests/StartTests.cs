using System.Windows.Forms;
using IFS2008_Controls;
using Xunit;

namespace IFS2008.Tests
{
    [Collection("db")]
    public class StartTests
    {
        [Fact]
        public void S1_MainWindowIsMdiParentWithMenu()
        {
            using (frmMain main = new frmMain())
            {
                Assert.True(main.IsMdiContainer);
                Assert.NotNull(main.MainMenuStrip);
                Assert.Equal(eunmRegState.UnRegister, frmParent.eRegState);
                Assert.StartsWith("Server=127.0.0.1", frmParent.m_strCon);
            }
        }
    }
}
