/*
 * Keeps the receipt form's print-layout and party-choice radio buttons in step with two shared
 * static settings, CUtil._SetDefaultForPhieuThuChi and frmPrintPreview.isBoPhan. On construction
 * the stored layout picks the checked button, and on Load the stored bộ phận/địa chỉ flag picks
 * the other pair. Each later user change writes back to the same static, so the next instance
 * opens with the last choice. A layout change also raises ChangPageSizeEventArgs with the layout's
 * integer value as text.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;


namespace KETOAN
{
    /// <summary>
    /// Class for UC UCBienLaiThuTien.
    /// </summary>	
    public partial class UCBienLaiThuTien : UserControl
    {
        /// <summary>
        /// Create UCBienLaiThuTien class object.
        /// </summary>
        public UCBienLaiThuTien()
        {
            //Initialize all object in UCBienLaiThuTien
            InitializeComponent();
            // move the caret to the end of txtTongTien when it gets focus
            this.txtTongTien.GotFocus += new EventHandler(txtTongTien_GotFocus);
            // Runs after InitializeComponent, so it replaces the designer's default rdbA5 check.
            // No outside handler can be attached to ChangPageSizeEventArgs yet, so this only syncs
            // the buttons.
            this.CheckPhieuThuChiTheUser();
            this.txtHinhthucTT.TextChanged += new System.EventHandler(this.txtMA_CTMT_TextChanged);
        }

        void txtMA_CTMT_TextChanged(object sender, EventArgs e)
        {
        }
        #region -TheUser-

        private void CheckPhieuThuChiTheUser()
        {
            // A value matching no case leaves the designer default in place and writes nothing
            // back.
            switch (CUtil._SetDefaultForPhieuThuChi)
            {
                case CUtil.SetDefaultForPhieuThuChi.PhieuThu_IN_2LIEN_2KHOGIAY_A4:
                    this.rdbA4_2.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.PhieuThu_IN_2LIEN_2KHOGIAY_A5:
                    this.rdbA5.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.PhieuThu_INKIM_NEN_2LIEN_GIAY_LIEN_TUC:
                    this.rdbInkiem.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.PhieuThu_INTRENKHOGIAY_A4_2LIEN:
                    this.rdbA4_1.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.INCHITIEUIN_TRENKHOGIAY_A4_4LIEN:
                    this.rdphieudang.Checked = true;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Moves the caret to the end of txtTongTien when it gets focus.
        /// </summary>
        /// <param name="sender">Source control</param>
        /// <param name="e">Event arguments</param>
        void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Putting the caret after the last character lets typing continue the existing
                // multiline amount text. Any exception here is swallowed, so focus still succeeds.
                txtTongTien.SelectionStart = txtTongTien.Text.Length;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Change size print pagesize.
        /// </summary>
        public event ChangPageSizeEventHandler ChangPageSizeEventArgs;
        /// <summary>
        /// Change typePage_A4OrA5 of print form.
        /// </summary>
        /// <param name="typePage_A4OrA5">type of pageSize A5 or A4</param>
        public delegate void ChangPageSizeEventHandler(String typePage_A4OrA5);

        /// <summary>
        /// Change Page size A4 <=> A5.
        /// </summary>
        /// <param name="sender">Source control</param>
        /// <param name="e">Event arguments</param>
        private void rdbA4_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one button also unchecks its sibling, so this handler can run more than
            // once per click. It reads the current checked state instead of the sender, so each
            // run stores the same result.
            if (rdbA4_2.Checked == true)
            {
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.PhieuThu_IN_2LIEN_2KHOGIAY_A4;
            }
            else if (rdbA5.Checked == true)
            {
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.PhieuThu_IN_2LIEN_2KHOGIAY_A5;
            }
            else if (rdbInkiem.Checked == true)
            {
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.PhieuThu_INKIM_NEN_2LIEN_GIAY_LIEN_TUC;
            }
            else if (rdbA4_1.Checked)
            {
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.PhieuThu_INTRENKHOGIAY_A4_2LIEN;
            }
            else if (rdphieudang.Checked)
            {
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.INCHITIEUIN_TRENKHOGIAY_A4_4LIEN;
            }

            // Sends the enum's integer value as a string; for example, a member with value 2 is
            // sent as "2".
            if (ChangPageSizeEventArgs != null)
            {
                ChangPageSizeEventArgs(((Int32)CUtil._SetDefaultForPhieuThuChi).ToString());
            }
        }

        private void UCPhieuThuChi_Load(object sender, EventArgs e)
        {
            this.txtMA_DTPN_K.Focus();
            // Checking a radio button here unchecks its sibling. That raises
            // rdbBoPhan_CheckedChanged, which writes the same flag back.
            if (frmPrintPreview.isBoPhan == false)
            {
                rdbDiaChi.Checked = true;
                return;
            }
            rdbBoPhan.Checked = true;
        }

        /// <summary>
        /// This also serves rdbDiaChi, which is wired through Click, and rdbBoPhan's uncheck event.
        /// If neither button is checked, isBoPhan keeps its previous value.
        /// </summary>
        private void rdbBoPhan_CheckedChanged(object sender, EventArgs e)
        {
            #region -BoPhan-
            if (rdbBoPhan.Checked == true)
            {
                frmPrintPreview.isBoPhan = true;
            }
            if (rdbDiaChi.Checked == true)
            {
                frmPrintPreview.isBoPhan = false;
            }
            #endregion
        }

        private void ifS2008_GroupBox1_Enter(object sender, EventArgs e)
        {

        }
    }

}
