using System;
using System.Windows.Forms;
using IFS2008_Controls;

namespace IFS2008
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens every form and utility of the parts.
    /// Each group of forms adds its entries in its own file (frmMain.<Group>.cs).
    /// </summary>
    public partial class frmMain : Form
    {
        private MenuStrip menuMain;

        public frmMain()
        {
            IsMdiContainer = true;
            Text = "IFS2008 - " + frmParent.m_strMaDV + " - " + frmParent.m_strNamBC;
            WindowState = FormWindowState.Maximized;
            menuMain = new MenuStrip();
            MainMenuStrip = menuMain;
            Controls.Add(menuMain);
            AddMenuUtil();
            AddMenuEntry();
            AddMenuKETOAN();
            AddMenuPrint();
            AddMenuReport();
            AddMenuReportView();
        }

        partial void AddMenuUtil();
        partial void AddMenuEntry();
        partial void AddMenuKETOAN();
        partial void AddMenuPrint();
        partial void AddMenuReport();
        partial void AddMenuReportView();

        /// <summary>The top menu of the given text, made on first use.</summary>
        public ToolStripMenuItem Menu(string text)
        {
            foreach (ToolStripMenuItem item in menuMain.Items)
                if (item.Text == text)
                    return item;
            ToolStripMenuItem top = new ToolStripMenuItem(text);
            menuMain.Items.Add(top);
            return top;
        }

        /// <summary>Adds an entry that opens the form that create makes, as an MDI child.</summary>
        public ToolStripMenuItem AddForm(string menu, string text, Func<Form> create)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += delegate { OpenChild(create()); };
            Menu(menu).DropDownItems.Add(item);
            return item;
        }

        /// <summary>Adds an entry that runs a utility and reports its end.</summary>
        public ToolStripMenuItem AddAction(string menu, string text, Action run)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += delegate
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    run();
                    MessageBox.Show(this, text + ": xong.", Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            };
            Menu(menu).DropDownItems.Add(item);
            return item;
        }

        public void OpenChild(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }
    }
}
