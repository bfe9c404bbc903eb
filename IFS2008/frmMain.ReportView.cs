using DynamicReport;

namespace IFS2008
{
    /// <summary>
    /// The report viewing of 003_DynamicReport that nothing else opens (R12, R13): the settlement-summary viewer on the
    /// sample report and the XML export to the superior unit. R5-R11 open from the report catalogue (R1).
    /// </summary>
    public partial class frmMain
    {
        partial void AddMenuReportView()
        {
            AddForm("Báo cáo", "Báo cáo tổng hợp quyết toán", () => new frmRpViewer_THQT { Mabieu = "B01_H", velaiBC = true });
            AddForm("Báo cáo", "Kết xuất XML gửi cấp trên", () => new frmExportXML());
        }
    }
}
