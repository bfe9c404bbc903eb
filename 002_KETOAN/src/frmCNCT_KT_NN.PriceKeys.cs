/*
 * Copies the quantity and unit-price text boxes into the detail grid's current row on every key
 * release, and frees the form's components on disposal.
 */
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        private void txtSO_LUONG_KeyUp(object sender, KeyEventArgs e)
        {
            // Cập nhật số lượng vào dòng đang được chọn
            DataGridViewRow drv = dgrChiTiet.CurrentRow;

            // With no current row, such as in an empty grid, the keystroke changes nothing.
            if (drv == null)
                return;
            // The raw text is stored unparsed, so the cell receives whatever was typed.
            drv.Cells["SO_LUONG"].Value = txtSO_LUONG.Text;
        }

        private void txtDON_GIA_KeyUp(object sender, KeyEventArgs e)
        {
            // Cập nhật đơn giá hàng vào dòng đang được chọn
            DataGridViewRow drv = dgrChiTiet.CurrentRow;

            if (drv == null)
                return;
            drv.Cells["DGIA_HANG"].Value = txtDON_GIA.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // The components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
