using System.Windows.Forms;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        public static bool booIsLocCTu = false;
#if REPEAT // built copy: frmCNCT_KT_NN.Catalogues.cs declares frmCNCT_KT_loc
        public static frmCNCT_KT_NN frmCNCT_KT_loc = null;
#endif

        private enum ToolbarClick
        {
            /// <summary>
            /// Explicit values keep each member's integer stable even if members are reordered or
            /// inserted.
            /// </summary>
            Add = 0, Save = 1, Cancel = 2, Delete = 3, Copy = 4, Edit = 5, Default = 6, Search = 7, Print = 8
        }
        /// <summary>
        /// Thirteen nines: the largest amount accepted, just under ten trillion.
        /// </summary>
        private const decimal TIEN_HANG_MAX = 9999999999999;
    }
}
