using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>
    /// The trial state of the installation. The forms compare it under three names
    /// (Registed, Register, Full): they are one value, the registered state.
    /// </summary>
    public enum eunmRegState
    {
        UnRegister = 0,
        Registed = 1,
        Register = Registed,
        Full = Registed
    }

    /// <summary>
    /// The base of the program's forms. Its statics are the session's settings, set once by the start.
    /// </summary>
    public partial class frmParent : Form
    {
        /// <summary>Connection string of the accounting database of the report year.</summary>
        public static string m_strCon = "";
        /// <summary>Connection string of the system database (DONVI, USERS, DM_DB).</summary>
        public static string m_strConDBSYS = "";
        public static string m_strNamBC = DateTime.Today.Year.ToString();
        public static string m_strMaDV = "";
        public static string m_strMaDVthanhvien = "";
        public static string m_strUser = "";
        public static string m_strUserID = "";
        public static string m_strLHDV = "";
        public static string m_strLanguage = "vi";
        public static string m_strVersion = "";
        public static string m_strXMLPath = "";
        public static string m_strBaobieuPath = "";
        public static string m_strSepaNumber = ",";
        public static string m_strDecimal = ".";
        /// <summary>BIEN_HT: the system variables, NAME_VAR to VALUE_VAR.</summary>
        public static Hashtable m_htBienht = new Hashtable();
        public static Hashtable m_htHeaderDgr_vi = new Hashtable();
        public static Hashtable m_htConvertTiengViet = new Hashtable();
        public static Hashtable m_htAllForms = new Hashtable();
        public static ArrayList m_arrNhomquyen = new ArrayList();
        public static DataTable m_dtQuyen_CTU = new DataTable();
        /// <summary>The control that opened the catalogue form now showing.</summary>
        public static object objOpen = null;
        public static eunmRegState eRegState = eunmRegState.UnRegister;
        public static DateTime LimitedDate = DateTime.Today;
        public static string messageThongBaoHetHan = "";

        public frmParent()
        {
        }
    }
}
