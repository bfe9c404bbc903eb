/*
 * Narrows the base search form to budget estimate headers and hands the keys it finds to the
 * estimate-entry form.
 */
using System.Data;
using System.Windows.Forms;

namespace KETOAN
{
    /// <summary>frmLOC_CT over the budget estimates (CTU_DT01, amount the sum of their lines), for frmCNCT_DUTOAN.</summary>
    public class frmLOC_DUTOAN : frmLOC_CT
    {
        public frmLOC_DUTOAN()
        {
            Name = "frmLOC_DUTOAN";
            Text = "Tìm dự toán";
            txtMA_CTU.Enabled = false;
        }

        protected override string TableName { get { return "CTU_DT01"; } }

        protected override string Condition { get { return ""; } }

        protected override string AmountColumn
        {
            // This correlated subquery totals each header's lines by FR_KEY, so a header with no
            // lines gets NULL, not 0.
            get { return "(SELECT SUM(\"SO_TIEN\") FROM \"CTU_DT02\" WHERE \"CTU_DT02\".\"FR_KEY\" = \"CTU_DT01\".\"PR_KEY\")"; }
        }

        protected override Form getOpener()
        {
            // The opener is used only when it is an frmCNCT_DUTOAN; otherwise the form falls back
            // to the one held in frmCNCT_DUTOAN_loc.
            return frmOpener is frmCNCT_DUTOAN ? frmOpener : frmCNCT_DUTOAN.frmCNCT_DUTOAN_loc;
        }

        protected override void showResult(DataTable dtKey)
        {
            frmCNCT_DUTOAN frm = getOpener() as frmCNCT_DUTOAN;
            if (frm != null)
            {
                frm.loadDataToDgrLeft(toArrayList(dtKey));
            }
        }
    }
}
