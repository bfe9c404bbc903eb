/*
 * Adds behaviour to the control whose fields InitializeComponent creates. It moves the caret in
 * txtTongTien on focus, checks the ID issue date before use, and mirrors the two paper-size radio
 * buttons into the static rdA4 and rdA5 flags. Because those flags are static, every instance of
 * this control shares them.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;

namespace KETOAN
{
    public partial class UCGiayRutTienMat : UserControl
    {
        public UCGiayRutTienMat()
        {
            // This must run before the event hookup below, because txtTongTien is only created
            // inside InitializeComponent.
            InitializeComponent();

            //Sự kiện get focus
            this.txtTongTien.GotFocus += new System.EventHandler(this.txtTongTien_GotFocus);
        }

        private void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Putting the caret after the existing text makes new typing append to it.
                txtTongTien.SelectionStart = txtTongTien.Text.Length;
            }
            catch { }
        }

        /// <summary>
        /// hàm kiểm tra dữ liệu hợp lệ hay không
        /// </summary>
        /// <returns>Trả về true hoặc false</returns>
        public bool KiemTraDuLieu()
        {
            bool flag = true;
            // If the issue date is later than now, the method resets the cursor, shows a message
            // built from the label text, focuses the date box and returns false.
            if (this.dtNGAYCAP_CMT_K.Date_DatabaseType > System.DateTime.Now)
            {
                flag = false;
                this.Cursor = Cursors.Default;
                alert.showDialog(lbNgayCapCTMT.Text + " không thể lớn hơn ngày hiện tại .", alertStyle.Information);
                this.dtNGAYCAP_CMT_K.Focus();
            }

            return flag;
        }
        public event ChangPageSizeEventHandler ChangPageSizeEventArgs;
        private void UCGiayRutTienMat_Load(object sender, EventArgs e)
        {
            this.txtDIA_CHI_DV.Focus();
            // The designer sets Checked before it attaches CheckedChanged, so the handlers never
            // see the initial state. This copies it instead: rdA4 starts true and rdA5 false.
            if (rdbA4_1.Checked)
            {
                rdA4 = true;
            }
            else
            {
                rdA4 = false;
            }
          
            if (rdbA5_1.Checked)
            {
                rdA5 = true;
            }
            else
            {
                rdA5 = false;
            }
        }
       
        /// <summary>
        /// Both radio buttons sit in grbKhoGiay, so switching the choice fires both handlers. That
        /// keeps exactly one flag true.
        /// </summary>
        private void rdbA4_1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbA4_1.Checked)
            {
                rdA4 = true;
            }
            else
            {
                rdA4 = false;
            }
        }

        private void rdbA5_1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbA5_1.Checked)
            {
                rdA5 = true;
            }
            else
            {
                rdA5 = false;
            }
        }     
    }
}
