/*
 * Adds two static fields to the report form class; every instance shares them, and they keep their
 * values for the life of the process.
 */
using System.Windows.Forms;


using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;


using System.Resources;

using Npgsql;

using Reports.Khoquy;
using IFS2008_DataAccess.Business;

using IFS2008_Util;
using ProcTable_Business;
namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
     
        public static string pathquynam = "";
        /// <summary>
        /// Starts false, and any instance that sets it changes it for all the others.
        /// </summary>
        public static bool isExportXML = false;



    }
}
