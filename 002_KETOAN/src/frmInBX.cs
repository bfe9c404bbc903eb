/*
 * Shows a form of print choices (voucher kind, A4/A5 paper, print or on-screen view) built by
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace KETOAN
{
    public partial class frmInBX : frmCNCT_KT_Parent
    {
        public frmInBX()
        {
            // Creates every control and attaches the Load handler, so it must run before the form
            // is used.
            InitializeComponent();
        }

        private void frmInBX_Load(object sender, EventArgs e)
        {

        }
    }
}
