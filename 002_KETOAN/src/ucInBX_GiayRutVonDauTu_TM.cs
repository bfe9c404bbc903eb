/*
 * Panel of input fields: emptying a code box also clears its paired name box, loading focuses
 * txtMA_TCNKP, and KiemTraDuLieu rejects a dtNGAYCAP_CMT date later than now.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using DANHMUC;

namespace KETOAN
{
    public partial class ucInBX_GiayRutVonDauTu_TM : UserControl
    {
        public ucInBX_GiayRutVonDauTu_TM()
        {
            InitializeComponent();
            txtTongTien.GotFocus += new EventHandler(txtTongTien_GotFocus);
        }
        void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            // Puts the caret after the last character whenever the box gains focus.
            txtTongTien.SelectionStart = txtTongTien.Text.Length;
        }
        private void txtMA_CTMT_K_TextChanged(object sender, EventArgs e)
        {
            // Trim makes a whitespace-only code count as empty too.
            if (txtMA_CTMT_K.Text.Trim() == "")
            {
                txtTEN_CTMT_K.Text = "";
            }
        }
        private void txtMA_TCNKP_TextChanged(object sender, EventArgs e)
        {
            if (txtMA_TCNKP.Text.Trim() == "")
            {
                txtTEN_TCNKP.Text = "";
            }
        }

        private void ucInBX_GiayRutVonDauTu_TM_Load(object sender, EventArgs e)
        {
            txtMA_TCNKP.Focus();
        }
        /// <summary>
        /// Returns true when valid; otherwise shows an error dialog, focuses the date box and
        /// returns false.
        /// </summary>
        public bool KiemTraDuLieu()
        {
            bool is_ok = true;
            // DateTime.Now includes the time of day, so today's date passes.
            if (dtNGAYCAP_CMT.Date_DatabaseType > DateTime.Now)
            {
                is_ok = false;
                alert.showDialog(lbNgayCapCTMT.Text + " không thể lớn hơn ngày hiện tại .", alertStyle.Error);
                dtNGAYCAP_CMT.Focus();
            }
            return is_ok;
        }
    }
}
