/*
 * Adds behaviour to the designer-built control: txtTongTien puts its caret at the end when
 * focused, blanking txtMA_CTMT clears txtTEN_CTMT, and loading focuses txtMA_TCNKP.
 */
using System;
using System.Windows.Forms;
using IFS2008_Util;
using IFS2008_DataAccess;
using IFS2008_Controls;
using Npgsql;
namespace KETOAN
{
    public partial class UCGiayNopTraKPBangCK : UserControl
    {
        public UCGiayNopTraKPBangCK()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates txtTongTien; subscribing earlier
            // would hit a null field.
            this.txtTongTien.GotFocus += new EventHandler(txtTongTien_GotFocus);
        }
        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // A caret at the text length sits after the last character, so typing appends; any
                // exception is swallowed.
                this.txtTongTien.SelectionStart = this.txtTongTien.Text.Length;
            }
            catch
            {
            }
        }
        private void txtMA_CTMT_TextChanged(object sender, EventArgs e)
        {
            // Only an empty or all-whitespace code clears the name; any other text leaves
            // txtTEN_CTMT unchanged.
            if (this.txtMA_CTMT.Text.Trim() == "")
            {
                this.txtTEN_CTMT.Text = "";
            }
        }
        private void UCGiayNopTraKPBangCK_Load(object sender, EventArgs e)
        {
            this.txtMA_TCNKP.Focus();
        }
    }
}
