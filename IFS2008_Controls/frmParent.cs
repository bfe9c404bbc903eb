using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using IFS2008_DataAccess;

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
        public static Hashtable m_htHeaderDgr_en = new Hashtable();
        /// <summary>The one-byte (TCVN3) Vietnamese letters and their Unicode letters, for CSupportMethod.convertTiengViet.</summary>
        public static Hashtable m_htConvertTiengViet = new Hashtable
        {
            { "\u00A8", "ă" }, { "\u00A9", "â" }, { "\u00AA", "ê" }, { "\u00AE", "đ" },
            { "\u00AB", "ô" }, { "\u00AC", "ơ" }, { "\u00AD", "ư" }
        };
        /// <summary>The program's forms: class name to namespace.</summary>
        public static Hashtable m_htAllForms = new Hashtable();
        public static ArrayList m_arrNhomquyen = new ArrayList();
        public static DataTable m_dtQuyen_CTU = new DataTable();
        /// <summary>The control that opened the catalogue form now showing.</summary>
        public static object objOpen = null;
        public static eunmRegState eRegState = eunmRegState.UnRegister;
        public static DateTime LimitedDate = DateTime.Today;
        public static string messageThongBaoHetHan = "Bản dùng thử chỉ cho phép nhập chứng từ có ngày không quá 30 ngày sau hôm nay. Bạn nên đăng ký bản quyền để tiếp tục sử dụng.";

        /// <summary>Reads and writes of the accounting database (frmParent.m_strCon).</summary>
        public CGetData m_getData;
        public CUpdateData m_updateData;

        /// <summary>False keeps the window at its size: no maximize box, fixed border.</summary>
        public bool AllowReSizeForm
        {
            get { return MaximizeBox; }
            set
            {
                MaximizeBox = value;
                if (!value && FormBorderStyle == FormBorderStyle.Sizable)
                    FormBorderStyle = FormBorderStyle.FixedSingle;
            }
        }
        /// <summary>Set by the print-preview windows.</summary>
        public bool IsShowPreview { get; set; }

        public frmParent()
        {
            m_getData = new CGetData(m_strCon);
            m_updateData = new CUpdateData(m_strCon);
            if (m_htAllForms.Count == 0)
                LoadAllForms();
        }

        /// <summary>
        /// A dialog shown with ShowDialog is dropped undisposed, still owning the message boxes it showed. Under Mono
        /// the finalization of either (Form.Dispose(false)) takes the box off the dialog and lays the dialog out on
        /// the finalizer thread, with its fonts already finalized, which ends the program: the closed form lets go
        /// of its owned forms here, while its fonts are alive.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form owned in OwnedForms)
                owned.Owner = null;
            base.OnFormClosed(e);
        }

        /// <summary>Maps the class name of every form of the loaded program assemblies to its namespace.</summary>
        public static void LoadAllForms()
        {
            ArrayList assemblies = new ArrayList(AppDomain.CurrentDomain.GetAssemblies());
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry != null)
            {
                foreach (AssemblyName name in entry.GetReferencedAssemblies())
                {
                    try { assemblies.Add(Assembly.Load(name)); }
                    catch (Exception) { }
                }
            }
            foreach (Assembly assembly in assemblies)
            {
                if (assembly.GlobalAssemblyCache || assembly.IsDynamic) continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (Type type in types)
                {
                    if (type != null && !type.IsAbstract && typeof(Form).IsAssignableFrom(type) && !m_htAllForms.ContainsKey(type.Name))
                        m_htAllForms[type.Name] = type.Namespace;
                }
            }
        }

        /// <summary>The form class of the given name, looked up through m_htAllForms.</summary>
        public static Type GetFormType(string strFormName)
        {
            if (!m_htAllForms.ContainsKey(strFormName))
                LoadAllForms();
            if (!m_htAllForms.ContainsKey(strFormName))
                return null;
            object ns = m_htAllForms[strFormName];
            string fullName = (ns == null || ns.ToString() == "") ? strFormName : ns + "." + strFormName;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                    return type;
            }
            return null;
        }

        /// <summary>
        /// Opens the form of the given class name as a window of fmain; a form of that class already
        /// open there is brought to the front instead.
        /// </summary>
        public static Form OpenFormByName(string strFormName, Form fmain)
        {
            try
            {
                Type type = GetFormType(strFormName);
                Form f = (Form)type.GetConstructor(Type.EmptyTypes).Invoke(null);
                if (IFS2008_Util.CSupportMethod.checkForm(f, fmain))
                {
                    f.Dispose();
                    return null;
                }
                if (fmain != null && fmain.IsMdiContainer)
                    f.MdiParent = fmain;
                f.Show();
                return f;
            }
            catch (Exception)
            {
                alert.showDialog("Có lỗi xảy ra, không thể mở form này", default(alertStyle));
                return null;
            }
        }
    }
}
