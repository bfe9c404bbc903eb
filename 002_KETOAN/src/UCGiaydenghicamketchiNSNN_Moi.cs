/*
 * Backs the commitment-request control laid out by InitializeComponent: when a user focuses the
 * total-amount box, the caret jumps to the end of its text, and loading the control focuses the
 * account-code box.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;
using DANHMUC;
namespace KETOAN
{
    public partial class UCGiaydenghicamketchiNSNN_Moi : UserControl
    {
     
        public UCGiaydenghicamketchiNSNN_Moi()
        {
                InitializeComponent();
                // Must follow InitializeComponent, since txtTongTien is null until that call
                // creates it.
                this.txtTongTien.GotFocus += new EventHandler(this.txtTongTien_GotFocus );
             
        }

        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Places the caret after the last character with no selection, so typing adds to
                // the text instead of replacing it.
                txtTongTien.SelectionStart = txtTongTien.Text.Length;
            }
            catch { }
            
        }
        public bool KiemTraDuLieu()
        {
            return true ;
        }

       

        private void UCGiaydutoan_Ngansach_KiemChuyenKhoan_Moi_Load(object sender, EventArgs e)
        {
            this.txtMA_KHOBAC.Focus();
          
        }

        private void dtNGAYCAP_CMT_K_DateTimeChangerEventArgs(object obj)
        {

        }
    }
}
