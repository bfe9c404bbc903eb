/*
 * Adds behaviour to the designer layout: the total box puts its caret at the end on focus, a blank
 * program code clears the program name, and entering the group box moves focus to the account code
 * box.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace KETOAN
{
    public partial class UCGiayNopTraKinhPhi : UserControl
    {
        public UCGiayNopTraKinhPhi()
        {
            InitializeComponent();
            txtTongTien.GotFocus += txtTongTien_GotFocus;
        }

          private void txtTongTien_GotFocus(object sender, System.EventArgs e)
        {
            try
            {
                txtTongTien.SelectionStart =txtTongTien.Text.Length;
            }
            catch
            {
            }
        }
        private void txtMA_CTMT_TextChanged(object sender, EventArgs e)
        {
            // Handles TextChanged for txtMA_CTMT, txtMACAPNS and txtTKNOPTRA, but checks only
            // txtMA_CTMT.
            if (txtMA_CTMT.Text.Trim()=="")
            {
                txtTEN_CTMT.Text = "";
            }
        }

        private void grbDonvi_nhantien_Enter(object sender, EventArgs e)
        {
            txtMAKHOBAC.Focus();
        }       
    }
}
