using KETOAN;

namespace IFS2008
{
    /// <summary>Voucher entry on the main window's menu (K1, K2 vouchers, K3 receipts, K4 budget estimates, K8 period locks).</summary>
    public partial class frmMain
    {
        partial void AddMenuEntry()
        {
            AddForm("Kế toán", "Cập nhật chứng từ kế toán", () => new frmCNCT_KT());
            AddForm("Kế toán", "Cập nhật chứng từ nợ có", () => new frmCNCT_KT_NN());
            AddForm("Kế toán", "Cập nhật biên lai", () => new frmCNCT_BL_NN());
            AddForm("Kế toán", "Cập nhật chi tiết dự toán", () => new frmCNCT_DUTOAN());
            AddForm("Kế toán", "Khóa sổ kế toán", () => new frmKSKT());
        }
    }
}
