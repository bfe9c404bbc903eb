/*
 * Holds the entry fields and radio buttons for a receipt or payment voucher, and keeps two choices
 * in static state shared with other code. The chosen paper layout is stored in
 * CUtil._SetDefaultForPhieuThuChi, and the address-versus-department choice is stored in
 * frmPrintPreview.isBoPhan. The constructor and the Load handler read these values back into the
 * radio buttons. Every layout change is also announced through ChangPageSizeEventArgs.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;


namespace KETOAN
{
    public partial class UCPhieuThuChi : UserControl
    {
        #region "Constructer"
        public UCPhieuThuChi()
        {
            InitializeComponent();
            // Hooked up here rather than in the designer, so it must run after InitializeComponent
            // has created the box.
            txtTongTien.GotFocus +=new EventHandler(txtTongTien_GotFocus);
            // đoạn check mặc địn hiển thị của phiếu thu chi từng user
            CheckPhieuThuChiTheUser();
            txtMA_CTMT.TextChanged += new System.EventHandler(this.txtMA_CTMT_TextChanged);

        }
        #endregion End Constructer

        #region "Sự kiện A4, A5" //Sự kiện A4, A5
       
        private void txtMA_CTMT_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only codes count as empty; a non-empty code leaves the name untouched.
            if (txtMA_CTMT.Text.Trim() == "")
            {
                txtTEN_CTMT.Text = "";
            }
        }
        private void CheckPhieuThuChiTheUser()
        {
            switch (CUtil._SetDefaultForPhieuThuChi)
            {
                case CUtil.SetDefaultForPhieuThuChi.A4_2:
                    rdbA4_2.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.A5:
                    rdbA5.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.A4_Inkiem:
                    rdbInkiem.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.A4_1:
                    rdbA4_1.Checked = true;
                    break;
                case CUtil.SetDefaultForPhieuThuChi.Phieudang:
                    rdphieudang.Checked = true;
                    break;
                default:
                    break;
            }
        }
      
        void txtTongTien_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Puts the caret after the last character; any exception is swallowed.
                txtTongTien.SelectionStart = txtTongTien.Text.Length;
            }
            catch
            {
            }
        }
        
        //delegate: tạo sự kiện truyền tham số được cacsh thuc hien
        public delegate void ChangPageSizeEventHandler(string typePage_A4OrA5);
        public event ChangPageSizeEventHandler ChangPageSizeEventArgs;
        private void rdbA4_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the checked states rather than the sender, so the stored setting follows
            // whichever button is checked now; if none is checked, the old value stays but the
            // event is still raised.
            if (rdbA4_2.Checked)
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.A4_2;
            else if (rdbA5.Checked)
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.A5;
            else if (rdbInkiem.Checked)
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.A4_Inkiem;
            else if (rdbA4_1.Checked)
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.A4_1;
            else if (rdphieudang.Checked)
                CUtil._SetDefaultForPhieuThuChi = CUtil.SetDefaultForPhieuThuChi.Phieudang;
            if (ChangPageSizeEventArgs != null)
            {
                // Sends the enum's integer value as text, so handlers must parse it back.
                ChangPageSizeEventArgs(((int)CUtil._SetDefaultForPhieuThuChi).ToString());
            }
        }

        private void UCPhieuThuChi_Load(object sender, EventArgs e)
        {
            txtMA_DTPN_K.Focus();
            if (!frmPrintPreview.isBoPhan)
            {
                // Setting Checked in code raises no Click, but unchecking rdbBoPhan fires its
                // CheckedChanged, which writes false.
                rdbDiaChi.Checked = true;
            }
            else
            {
                rdbBoPhan.Checked = true;
            }
        }

        /// <summary>
        /// Serves rdbBoPhan's CheckedChanged and rdbDiaChi's Click, so it tests both buttons
        /// instead of the sender.
        /// </summary>
        private void rdbBoPhan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbBoPhan.Checked)
            {
                frmPrintPreview.isBoPhan = true;
            }
            if (this.rdbDiaChi.Checked)
            {
                frmPrintPreview.isBoPhan = false;
            }
        }
        #endregion
    }
}
