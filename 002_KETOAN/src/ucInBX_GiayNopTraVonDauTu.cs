/*
 * Hosts the input fields built by InitializeComponent, puts the caret at the end of the amount box
 * on focus, and clears the program name once its code is blank. Callers run KiemTraDuLieu, which
 * returns false when the ID issue date is later than now.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
namespace KETOAN
{
    public partial class ucInBX_GiayNopTraVonDauTu : UserControl
    {
        

        public ucInBX_GiayNopTraVonDauTu()
        {
            InitializeComponent();
            // Wired here because txtTongTien only exists once InitializeComponent has run.
            txtTongTien.GotFocus += new EventHandler(txtTongTien_GotFocus);
       }

        #region ucName

         void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            txtTongTien.SelectionStart = txtTongTien.Text.Length;
        }


        private void txtMA_CTMT_K_TextChanged(object sender, EventArgs e)
        {
            // Trim makes a code of only spaces count as empty.
            if (txtMA_CTMT_K.Text.Trim() == "")
            {
                txtTEN_CTMT_K.Text = "";
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void dtNGAYCAP_CMT_DateTimeChangerEventArgs(object obj)
        {

        }
        #endregion
        public bool KiemTraDuLieu()
        {
            bool ret = true;
            // On failure this resets the cursor, alerts, and focuses the date box so the user can
            // correct it.
            if (dtNGAYCAP_CMT.Date_DatabaseType > DateTime.Now)
            {
                ret = false;
                this.Cursor = Cursors.Default;
                alert.showDialog("Ngày cấp CMT không thể lớn hơn ngày hiện tại .", alertStyle.NGOS_VANG_CG_01);
                dtNGAYCAP_CMT.Focus();
                return ret;
            }
            return ret;
        }
    }
}
