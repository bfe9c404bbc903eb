// Stand-in for DevExpress XtraCharts, XtraGrid and XtraBars (commercial WinForms controls): plain controls, nothing drawn.
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control
    {
    }
}

namespace DevExpress.XtraCharts.Designer
{
    public class ChartDesigner
    {
        public ChartDesigner(object chart)
        {
        }

        public DialogResult ShowDialog()
        {
            return DialogResult.Cancel;
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
    }
}

namespace DevExpress.XtraBars
{
    public class BarManager
    {
    }
}
