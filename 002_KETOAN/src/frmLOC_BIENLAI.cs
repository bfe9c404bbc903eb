/*
 * Points the inherited voucher search at the CTBL table and the NN_1N codes 1 and 2. It sends the
 * keys it finds to a frmCNCT_BL_NN, while the search and the buttons stay those of frmLOC_CT.
 */
using System.Data;
using System.Windows.Forms;

namespace KETOAN
{
    /// <summary>frmLOC_CT over the receipts (CTBL), for frmCNCT_BL_NN's left list.</summary>
    public class frmLOC_BIENLAI : frmLOC_CT
    {
        public frmLOC_BIENLAI()
        {
            Name = "frmLOC_BIENLAI";
            Text = "Tìm biên lai";
        }

        protected override string TableName { get { return "CTBL"; } }

        protected override string Condition { get { return "\"NN_1N\" IN ('1', '2')"; } }

        protected override Form getOpener()
        {
            // Falls back to the static frmCNCT_BL_NN instance. When that is null, showResult does
            // nothing.
            return frmOpener is frmCNCT_BL_NN ? frmOpener : frmCNCT_BL_NN.frmCNCT_KT_loc;
        }

        protected override void showResult(DataTable dtKey)
        {
            frmCNCT_BL_NN frm = getOpener() as frmCNCT_BL_NN;
            if (frm != null)
            {
                // The flag is raised before the list is loaded, as in the base class.
                frmCNCT_BL_NN.booIsLocCTu = true;
                frm.loadDataToDgrLeft(dtKey);
            }
        }
    }
}
