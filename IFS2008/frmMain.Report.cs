using DynamicReport;

namespace IFS2008
{
    /// <summary>The report catalogue and the approvals of 003_DynamicReport on the main window's menu (R1, R14, R15).</summary>
    public partial class frmMain
    {
        partial void AddMenuReport()
        {
            AddForm("Báo cáo", "Danh mục báo cáo", () => new frmDM_BAOCAO());
            AddForm("Báo cáo", "Báo cáo tài chính", () => new frmDM_BAOCAO { Tag = "param:BCTC" });
            AddForm("Báo cáo", "Ghi thu ghi chi chứng từ", () => new frmDUYET_CTU_GHICHI());
            AddForm("Báo cáo", "Duyệt chứng từ công cụ dụng cụ", () => new frmDuyetCTU_CCDC());
        }
    }
}
