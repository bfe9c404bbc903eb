/*
 * Declares form fields read by the slip print builders: a text box, a row table and two tax
 * account codes.
 */
using System.Data;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmPhieuNN
    {
        private IFS2008_TextBox txtDonviTT;
        /// <summary>
        /// May be null, and then LAY_TKNO_TKCO returns empty account lists.
        /// </summary>
        private DataTable m_tbPrintTheoLoaiPhieu;
        private string TK_THUE_DAURA = "";
        private string TK_THUE_DAUVAO = "";
    }
}
