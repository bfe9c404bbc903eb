using KETOAN;

namespace IFS2008
{
    /// <summary>Voucher printing on the main window's menu: the printed-voucher log (P13).</summary>
    public partial class frmMain
    {
        partial void AddMenuPrint()
        {
            AddForm("Kế toán", "Danh sách phiếu đã in", () => new frmPhieuDaIn());
        }
    }
}
