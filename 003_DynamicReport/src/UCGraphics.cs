using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace DynamicReport
{
    public partial class UCGraphics : UserControl
    {
        public void OnlyAddToForm(Form parent)
        {
        }

        public void AddToParentForm(DataTable dtDataSource, DataTable dtableCols, string tileGraphics)
        {
        }
    }
}
