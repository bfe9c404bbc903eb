/*
 * Keeps each name box tied to its code box: blanking the funding-source or CTMT code clears the
 * matching name. On load, focus goes to the funding-source code box, and entering the amount box
 * puts the caret after its text.
 */
using System;
using System.Windows.Forms;

namespace KETOAN
{
    public partial class UCGiayNopTraVDTBangCK : UserControl
    {
        public UCGiayNopTraVDTBangCK()
        {
            InitializeComponent();
            // Wired after InitializeComponent, since txtTongTien is null until it runs.
            txtTongTien.GotFocus += new EventHandler(txtTongTien_GotFocus);
        }

        private void txtMA_TCNKP_TextChanged(object sender, EventArgs e)
        {
            // Only a blank or all-space code clears the name; changing to another code keeps the
            // old name.
            if (txtMA_TCNKP.Text.Trim() == "")
            {
                txtTEN_TCNKP.Text = "";
            }
        }

        private void txtMA_CTMT_K_TextChanged(object sender, EventArgs e)
        {
            if (txtMA_CTMT_K.Text.Trim() == "")
            {
                txtTEN_CTMT_K.Text = "";
            }
        }

        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            // Moves the caret to the end: for "1500", SelectionStart becomes 4.
            txtTongTien.SelectionStart = txtTongTien.Text.Length;
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {
        }

        private void UCGiayNopTraVDTBangCK_Load(object sender, EventArgs e)
        {
            txtMA_TCNKP.Focus();
        }
    }
}
