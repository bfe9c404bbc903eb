/*
 * Holds declarations for the frmCNCT_BL_NN form: static fields that all instances share, a
 * 13-digit decimal ceiling, and toolbar action codes.
 */
using System.Data.OleDb;

using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;
using IFS2008_DataAccess;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;
using ICSharpCode.SharpZipLib.Zip;




namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        public static bool booIsLocCTu = false;

        public static frmCNCT_BL_NN frmCNCT_KT_loc = null;

        private static readonly decimal TIEN_HANG_MAX = (decimal)9999999999999;

        private enum ToolbarClick
        {
            /// <summary>
            /// Each member has an explicit value from 0 to 8, so integer casts of these codes stay
            /// fixed.
            /// </summary>
            Add = 0, Save = 1, Cancel = 2, Delete = 3, Copy = 4, Edit = 5, Default = 6, Search = 7, Print = 8
        }


    }
}
