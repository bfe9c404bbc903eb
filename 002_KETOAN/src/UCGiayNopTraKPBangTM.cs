/*
 * Adds two behaviours to the designer-built layout: the multiline total box puts its caret at the
 * start on focus, and emptying the program code clears its read-only name box.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.OleDb;
using IFS2008_DataAccess;
using System.Windows.Forms;
using IFS2008_Util;
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Interop.Excel;

namespace KETOAN
{
    public partial class UCGiayNopTraKPBangTM : System.Windows.Forms.UserControl
    {
        public UCGiayNopTraKPBangTM()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the text box this subscribes to.
            this.txtTongTien.GotFocus += new EventHandler(txtTongTien_GotFocus);
        }

        void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                this.txtTongTien.SelectionStart = 0;
            }
            catch { }
        }

        private void txtMA_CTMT_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty; any other text leaves the name as is.
            if (this.txtMA_CTMT.Text.Trim() == "")
            {
                this.txtTEN_CTMT.Text = "";
            }
        }
    }
}
