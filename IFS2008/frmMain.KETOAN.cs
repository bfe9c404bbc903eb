using KETOAN;

namespace IFS2008
{
    /// <summary>The forms of 002_KETOAN that nothing else opens (K6, K7, K10, K11, K12) on the main window's menu.</summary>
    public partial class frmMain
    {
        partial void AddMenuKETOAN()
        {
            AddForm("Kế toán", "Số dư đầu kỳ", () => new frmsodu());
            AddForm("Kế toán", "Chuyển danh mục, số dư sang năm sau", () => new frmXuatNhapSoDu());
            AddForm("Kế toán", "Bảng kê thuế GTGT ra Excel", () => new frmExportThueToExcel());
            AddForm("Kế toán", "Loại phiếu in", () => new frmLOAIPHIEU());
            AddForm("Kế toán", "Tháng sao chép bút toán", () => new frmCopyThangBT { _UCKhaiBaoButtoan = new UCKhaiBaoButtoan() });
        }
    }
}
