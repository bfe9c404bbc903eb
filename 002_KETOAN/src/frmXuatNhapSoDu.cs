/*
 * Exports or imports one year's catalog, opening-balance and fixed-asset tables between PostgreSQL
 * databases, using a zip of one XML file per table. On load it decrypts a config file, connects to
 * a system database, fills the unit list, and builds `strconnection2` pointing at the database
 * named "IFS" plus the year. `btnThucHien_Click` reloads that state and calls `NhanDuLieu`. Export
 * reads from `frmParent.m_strCon` into `SoDu_<year+1>.zip`. Import unzips `SoDu_<year>.zip` into
 * the year database, remaps account and expense-item codes from Excel sheets or user choices, and
 * inserts or updates rows in one transaction per table. Static fields (`YearJob`, `checkChucNang`,
 * `checkNhanSODU`, `strMA_TK_get`) carry state between the handlers, the file-name helper and the
 * code-choice dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Npgsql;
using NpgsqlTypes;
using System.Xml;
using System.Xml.Xsl;
using System.Security.Cryptography;
using System.Collections;
using WELTADOR;
using ICSharpCode.SharpZipLib.Zip;
using TelveLor;
using System.Threading;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
namespace KETOAN
{
    public partial class frmXuatNhapSoDu : frmCNCT_KT_Parent
    {
        #region Khai báo biến
        /// <summary>
        /// Base folder that `btnBrowse_Click` puts in front of `"\SoDuDauNam\"` when it builds the
        /// suggested import path.
        /// </summary>
        public static string strpath = "";
        /// <summary>
        /// Suggested archive name last built by `btnBrowse_Click`; it is static, so it outlives the
        /// form instance.
        /// </summary>
        public static string strFileName = "";
        public static bool checkExistXuatNhap = false;
        /// <summary>
        /// True while function index 0 (export) is selected. It picks the export branch in
        /// `NhanDuLieu` and the year offset in `createFileName`.
        /// </summary>
        public static bool checkChucNang = false;
        /// <summary>
        ///  1. Xuat dl
        //  2. Nhan dl
        // </summary>
        private bool isProcessRunning;
        /// <summary>
        /// The `cfg*` fields are filled only by `getConfig`, each from the first row of one section
        /// of ProjectConfig.xml.
        /// </summary>
        private string cfgFileAppName;
        private string cfgFileIconAppName;
        private string cfgFileMsiName;
        private string cfgFolderApp;
        private string cfgFolderDb;
        private string cfgFolderParent;
        private string cfgFolderStartMenu;
        private string cfgKeyChild;
        private string cfgKeyParent;
        private string cfgProjectName;
        private string cfgServiceAutoBackup;
        private string cfgServiceAutoClient;
        private string cfgServiceMain;
        /// <summary>
        /// Connection string for the per-year database. `Form1_Load` derives it by swapping the
        /// system database name for "IFS" plus `YearJob`. The import writes through it.
        /// </summary>
        public string strconnection2;
        /// <summary>
        /// Working year as text. The constructor seeds it from `frmParent.m_strNamBC` only while it
        /// is empty. `btnThucHien_Click` overwrites it from `nudYear`. Because it is static, a year
        /// chosen once persists for later instances of the form.
        /// </summary>
        public static string YearJob = "";
        public static string strThongBao = "";
        public static string strLink = "";
        public static int intNhan = 0;
        /// <summary>
        /// `checkNhanSODU` is true while index 1 (import) is selected, and then the import includes
        /// the four balance tables. `checkNhanFull` is read only by `btnBrowse_Click`.
        /// </summary>
        public static bool checkNhanSODU = false, checkNhanFull = false;
        /// <summary>
        /// When true, the export leaves out `TON_HHOA`, `TON_CCDC`, `TON_CCDCPBAN` and `SODU_DKY`,
        /// and writes only the catalog and asset tables.
        /// </summary>
        public static bool checkTaoDB = false;
        /// <summary>
        /// Rows of `DM_DB` loaded in `Form1_Load`; it stays empty if that query fails.
        /// </summary>
        private DataTable dtDB;
        private string fileDb = "";
        private int intchucnang;
        private Microsoft.Win32.RegistryKey sk;
        /// <summary>
        /// Static handle to this form's `openFileDialog`, set in the constructor.
        /// </summary>
        public static OpenFileDialog open;
        /// <summary>
        /// System database name read from the config file, and the year database name ("IFS" plus
        /// year) that replaces it in `strconnection2`.
        /// </summary>
        private string strdatabaseIFSSYS = "", strDatabase0 = "";
        /// <summary>
        /// Startup folder set by `getFilePath`. `loadData` needs it to locate the Excel mapping
        /// sheets.
        /// </summary>
        private string strFilePath;
        private string strDirPath;
        /// <summary>
        /// Last mapping sheet read by `loadData`. It is null when the file is missing, and
        /// `NhanDuLieu` checks for that after each load.
        /// </summary>
        private DataTable dtGoc;
        /// <summary>
        /// Account and expense-item codes that currently exist in the year database. They are
        /// filled by `LoadMa_Tk` and `LoadMa_KMCP`, and used to decide whether a code needs the
        /// user to choose a replacement.
        /// </summary>
        public static DataTable dtableMa_TK;
        public static DataTable dtableMa_KMCP;
        private string chucNang = "";
        private string m_strMaDVthanhvien = "";
        /// <summary>
        /// Source archive and target folder handed from `Extract_CloseFile` to `RunExtract` through
        /// static state, because a `ThreadStart` delegate takes no arguments.
        /// </summary>
        private static string _zipFileName = "", _destinationFile = "";
        private BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Replacement code that the import reads after `FormChuyenDoiDM_TK` closes with
        /// acceptance. The same field serves both account and expense-item choices.
        /// </summary>
        public static string strMA_TK_get = "";

        #endregion Khai báo biến

        #region Hàm xử lý sự kiện
        /// <summary>
        /// Setting `cbbChucNang.SelectedIndex` below raises `SelectedIndexChanged`. So the export
        /// flags are set and `Form1_Load` already runs once inside the constructor, before the Load
        /// event runs it again.
        /// </summary>
        public frmXuatNhapSoDu()
        {
            InitializeComponent();
            if (YearJob == "") YearJob = frmParent.m_strNamBC;
            cbbChucNang.SelectedIndex = 0;
            // Captures the path box text as it is at construction, before any browse has filled
            // it.
            strLink = txtpath.Text;
            open = this.openFileDialog;
        }

        /// <summary>
        /// Reads ProjectConfig.xml from the startup folder. `DataSet.ReadXml` turns each section
        /// into a table, and each setting is taken from row 0. A missing section or column throws
        /// rather than leaving a default.
        /// </summary>
        private void getConfig()
        {
            fileDb = "\\ProjectConfig.xml";
            DataSet ds = new DataSet();
            ds.ReadXml(Application.StartupPath + fileDb);

            this.Text = ds.Tables["Title"].Rows[0]["TitleFormConfig"].ToString();
            this.cfgFolderParent = ds.Tables["FolderMain"].Rows[0]["FolderParent"].ToString();
            this.cfgFolderApp = ds.Tables["FolderMain"].Rows[0]["FolderApp"].ToString();
            this.cfgFolderDb = ds.Tables["FolderMain"].Rows[0]["FolderDb"].ToString();
            this.cfgKeyParent = ds.Tables["PathName"].Rows[0]["KeyParent"].ToString();
            this.cfgKeyChild = ds.Tables["PathName"].Rows[0]["KeyChild"].ToString();
            this.cfgServiceMain = ds.Tables["Service"].Rows[0]["ServiceName"].ToString();
            this.cfgServiceAutoBackup = ds.Tables["Service"].Rows[0]["ServiceAutoBackup"].ToString();
            this.cfgServiceAutoClient = ds.Tables["Service"].Rows[0]["ServiceAutoClient"].ToString();
            this.cfgProjectName = ds.Tables["Project"].Rows[0]["ProjectName"].ToString();
            this.cfgFileAppName = ds.Tables["File"].Rows[0]["FileAppName"].ToString();
            this.cfgFileIconAppName = ds.Tables["File"].Rows[0]["FileIconAppName"].ToString();
            this.cfgFileMsiName = ds.Tables["File"].Rows[0]["FileMsiName"].ToString();
            this.cfgFolderStartMenu = ds.Tables["ShortCut"].Rows[0]["AllUserFile"].ToString();
        }

        /// <summary>
        /// Rebuilds every connection setting from scratch. It also runs from the constructor, from
        /// `cbbChucNang_SelectedIndexChanged` and at the start of `btnThucHien_Click`, so
        /// `strconnection2` always follows the current `YearJob`.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            nudYear.Text = YearJob;
            // Drops `"\Baobieu"` from the report path and appends `XML\Config.xml`, then switches
            // separators to the platform's. For example, "C:\App\Baobieu\" gives
            // "C:\App\XML\Config.xml".
            string filename = (frmParent.m_strBaobieuPath.Replace("\\Baobieu", "").ToString() + "XML\\Config.xml").Replace('\\', Path.DirectorySeparatorChar);//lay vi tri cua file config xml   
            // The encrypted copy sits beside the target with an .ifs extension. The decrypted XML
            // exists on disk only until the delete after the reader closes.
            DecryptFile(filename.Replace(".xml", ".ifs"), filename, "98198920");
            XmlTextReader tr = new XmlTextReader(filename);
            string strServerName = "";
            string strPort = "";
            string strUid = "";
            string strPwd = "";

            // `ReadElementString` consumes the whole element and moves past it, so only the
            // fallback branch calls `Read`. Without that `Read`, non-matching nodes would loop
            // forever. If an element name repeats, its last value wins.
            while (!tr.EOF)
            {
                if (tr.MoveToContent() == XmlNodeType.Element && tr.Name == "Server")
                {
                    strServerName = tr.ReadElementString();
                }
                else if (tr.MoveToContent() == XmlNodeType.Element && tr.Name == "Database")
                {
                    strdatabaseIFSSYS = tr.ReadElementString();
                }
                else if (tr.MoveToContent() == XmlNodeType.Element && tr.Name == "Port")
                {
                    strPort = tr.ReadElementString();
                }
                else if (tr.MoveToContent() == XmlNodeType.Element && tr.Name == "Uid")
                {
                    strUid = tr.ReadElementString();
                }
                else if (tr.MoveToContent() == XmlNodeType.Element && tr.Name == "Pwd")
                {
                    strPwd = tr.ReadElementString();
                }
                else
                {
                    tr.Read();
                }
            }
            // Only the literal loopback address is rewritten to `localhost`; other host names pass
            // through unchanged.
            if (strServerName == "127.0.0.1")
            {
                strServerName = "localhost";
            }
            // The reader must be closed before the delete below, otherwise the file is still held
            // open.
            tr.Close();
            if (System.IO.File.Exists(filename))
            {
                System.IO.File.Delete(filename);
            }

            // Each value is inserted into the connection string as read. Elements missing from the
            // XML leave empty values in the string.
            string strConnection = "Server=" + strServerName + ";Port=" + strPort + "; User Id=" + strUid + "; Password=" + strPwd + "; Database=" + strdatabaseIFSSYS;

            NpgsqlConnection conn = new NpgsqlConnection(strConnection);
            conn.Open();
            string cmd_str = "SELECT \"MA_DONVI\",\"TEN_DONVI\",\"MA_DB\" " + "FROM \"DONVI\"";
            NpgsqlCommand cmd = new NpgsqlCommand(cmd_str, conn);
            DataTable dtable = new DataTable();
            NpgsqlDataAdapter adap = new NpgsqlDataAdapter(cmd_str, conn);
            adap.Fill(dtable);
            conn.Close();
            // Each pass overwrites the combo text, so only the last unit name remains. The data
            // binding further down then replaces it anyway.
            for (int i = 0; i < dtable.Rows.Count; i++)
            {
                cbbDonVi.Text = dtable.Rows[i]["TEN_DONVI"].ToString();
            }
            NpgsqlConnection conn_DB = new NpgsqlConnection(strConnection);
            conn_DB.Open();
            // Unit-to-database list. A failure here is only shown in a message box, and loading
            // carries on with `dtDB` empty.
            NpgsqlDataAdapter adap_DB = new NpgsqlDataAdapter("SELECT \"TEN_DB\",\"MA_DB\",\"MA_DONVI\" FROM \"DM_DB\"", conn_DB);
            dtDB = new DataTable();
            try
            {
                adap_DB.Fill(dtDB);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }



            // Binds units by code. `SelectedIndex = 0` throws when `DONVI` has no rows, and
            // `SelectedValue` is read right after it.
            cbbDonVi.DataSource = dtable;
            cbbDonVi.ValueMember = "MA_DONVI";
            cbbDonVi.DisplayMember = "TEN_DONVI";
            cbbDonVi.SelectedIndex = 0;
            string maDV = this.cbbDonVi.SelectedValue.ToString();
            // Filters a copy of the database list down to the selected unit's rows.
            DataView dvDB = dtDB.Copy().DefaultView;
            dvDB.RowFilter = "[MA_DONVI]='" + maDV + "'";
            DataTable dtDB1 = dvDB.ToTable();

            conn_DB.Close();
            // For example, `YearJob` "2017" gives "IFS2017".
            strDatabase0 = "IFS" + YearJob;
            // `String.Replace` swaps every occurrence of the system database name anywhere in the
            // string, not only in the Database part.
            strconnection2 = strConnection.Replace(strdatabaseIFSSYS, strDatabase0);

        }

        /// <summary>
        /// Reads a table back from XML. `ReadXml` relies on the schema embedded by the `Gen*`
        /// writers to restore the table name and column types. The stream is closed in `finally`
        /// whether or not reading throws.
        /// </summary>
        public static DataTable ReadXMLtoDataTable(string strFileXMLPath)
        {
            DataTable dtable = new DataTable();
            FileStream fsReadXml = new FileStream(strFileXMLPath, FileMode.Open, FileAccess.Read);
            try
            {
                dtable.ReadXml(fsReadXml);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                fsReadXml.Close();
            }
            return dtable;
        }
        /// <summary>
        /// Returns true after a successful write; any failure is rethrown, so false is never
        /// returned. An existing file is deleted first, and an empty `TableName` becomes
        /// "DataTable1" because `WriteXml` needs a name.
        /// </summary>
        public static bool GenXMLfromDataTable(string strFileXMLPath, DataTable dtable)
        {
            bool flag = false;
            if (dtable.TableName == "")
            {
                dtable.TableName = "DataTable1";
            }
            try
            {
                FileInfo fInfo = new FileInfo(strFileXMLPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();
                }
                // `WriteSchema` stores column types and the table name alongside the data, which
                // lets `ReadXMLtoDataTable` rebuild the same shape.
                dtable.WriteXml(strFileXMLPath, XmlWriteMode.WriteSchema);
                flag = true;
            }
            catch (Exception)
            {
                throw;
            }
            return flag;
        }
        /// <summary>
        /// Same contract as `GenXMLfromDataTable`, but writes every table of the set into one file
        /// with its schema.
        /// </summary>
        public static bool GenXMLfromDataSet(string strFileXMLPath, DataSet ds)
        {
            bool flag = false;
            try
            {
                FileInfo fInfo = new FileInfo(strFileXMLPath);
                if (fInfo.Exists)
                {
                    fInfo.Delete();
                }
                ds.WriteXml(strFileXMLPath, XmlWriteMode.WriteSchema);
                flag = true;
            }
            catch (Exception)
            {
                throw;
            }
            return flag;
        }
        /// <summary>
        /// DES decryption of a whole file into a text file. The ASCII bytes of `sKey` serve as both
        /// key and IV, so `sKey` must be exactly 8 ASCII characters, or setting `Key` throws.
        /// </summary>
        public static void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

            FileStream fsInput = new FileStream(sInputFilename,
               FileMode.Open,
               FileAccess.Read);

            ICryptoTransform desdecrypt = des.CreateDecryptor();
            CryptoStream cryptostreamDecr = new CryptoStream(fsInput,
               desdecrypt,
               CryptoStreamMode.Read);


            // The decrypted bytes are decoded as text by `StreamReader` and written out through
            // `StreamWriter`. The output is therefore re-encoded text, not a byte-for-byte copy.
            StreamWriter fsOutput = new StreamWriter(sOutputFilename);
            fsOutput.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
            cryptostreamDecr.Close();
            fsOutput.Close();

            fsInput.Close();

        }
        /// <summary>
        /// Maps a hive abbreviation ("CU", "CC", "LM", "U", "CR") to a root key; any other string
        /// falls back to CurrentUser. It then reads `KeyName` directly under that hive's SOFTWARE
        /// key.
        /// </summary>
        public static string ReadRegistryKey(string RegistryKey_, string subKey, string KeyName)
        {
            try
            {
                Microsoft.Win32.RegistryKey rSubRegistryKey = null;
                switch (RegistryKey_)
                {
                    case "CU":
                        rSubRegistryKey = Microsoft.Win32.Registry.CurrentUser;
                        break;
                    case "CC":
                        rSubRegistryKey = Microsoft.Win32.Registry.CurrentConfig;
                        break;
                    case "LM":
                        rSubRegistryKey = Microsoft.Win32.Registry.LocalMachine;
                        break;
                    case "U":
                        rSubRegistryKey = Microsoft.Win32.Registry.Users;
                        break;
                    case "CR":
                        rSubRegistryKey = Microsoft.Win32.Registry.ClassesRoot;
                        break;
                    default:
                        rSubRegistryKey = Microsoft.Win32.Registry.CurrentUser;
                        break;
                }

                // If SOFTWARE cannot be opened or the value is absent, the exception from the null
                // access is caught and an empty string is returned.
                Microsoft.Win32.RegistryKey sk = rSubRegistryKey.OpenSubKey("SOFTWARE");
                string strResult = "";
                strResult = sk.GetValue(KeyName).ToString();


                sk.Close();
                return strResult;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Index 0 sets export mode and index 1 sets import mode. Index -1 clears both flags, which
        /// makes `NhanDuLieu` take the import-file check branch.
        /// </summary>
        private void cbbChucNang_SelectedIndexChanged(object sender, EventArgs e)
        {
            intchucnang = cbbChucNang.SelectedIndex;
            checkChucNang = intchucnang == 0;
            checkNhanSODU = intchucnang == 1;
            this.chucNang = cbbChucNang.GetItemText(cbbChucNang.SelectedItem);
            // Reloads the connections and the unit list whenever the function changes while the
            // combo is enabled.
            if (cbbChucNang.Enabled)
            {
                Form1_Load(sender, e);
            }
        }

        private void executethread()
        {
        }
        /// <summary>
        /// Order matters here: `YearJob` must be updated before `Form1_Load` so that
        /// `strconnection2` targets the chosen year's database before `NhanDuLieu` uses it.
        /// </summary>
        public void btnThucHien_Click(object sender, EventArgs e)
        {
            YearJob = nudYear.Value.ToString();
            Form1_Load(sender, e);
            if (checkChucNang)
            {
                // The wait image and disabled button are shown only for export; `HideImagesWait`
                // runs after either branch.
                MethodInvoker showWait = showImagesWait;
                this.Invoke(showWait);
            }
            NhanDuLieu();
            HideImagesWait();
        }
        /// <summary>
        /// Branches on `checkChucNang`. Export writes the listed tables to a zip and returns before
        /// the final alert. Import requires `SoDu_&lt;YearJob&gt;.zip` and copies each listed table
        /// into the year database. If that file is absent, it alerts and stops.
        /// </summary>
        public void NhanDuLieu()
        {

            // Fixed table order. Import writes tables in this order, so catalog tables such as
            // `DM_CHUONG` and `LOAI_TK` come before the asset and balance tables that refer to
            // their codes.
            ArrayList tables = new ArrayList();
            tables.Add("DM_CHUONG");
            tables.Add("LOAI_TK");
            tables.Add("DM_TK");

            tables.Add("DM_CPXD");
            tables.Add("DM_CTMT");
            tables.Add("DM_PBAN");
            tables.Add("DM_DTPN");
            tables.Add("DM_DTTH");
            tables.Add("DM_DUAN");
            tables.Add("DM_DVT");
            tables.Add("DM_HDCT");
            tables.Add("DM_HDKT");
            tables.Add("DM_LVTU");
            tables.Add("DM_NVTU");
            tables.Add("DM_HHOA");
            tables.Add("DM_HMCT");
            tables.Add("DM_HMDA");
            tables.Add("DM_HMGN");
            tables.Add("DM_HTCV");
            tables.Add("DM_KCHI");
            tables.Add("DM_KHO");
            tables.Add("DM_KMCP");
            tables.Add("DM_LCCDC");
            tables.Add("DM_LHHDV");
            tables.Add("DM_LHLD");
            tables.Add("DM_LOAIDT");
            tables.Add("DM_LOAIKHOAN");
            tables.Add("DM_LOAIQT");
            tables.Add("DM_LQ1");
            tables.Add("DM_LQ2");
            tables.Add("DM_LQ3");
            tables.Add("DM_LQ4");
            tables.Add("DM_LQ5");
            tables.Add("DM_LQ6");
            tables.Add("DM_LYDOTG");
            tables.Add("DM_MAUHDON");
            tables.Add("DM_NCCDC");
            tables.Add("DM_NKBK");
            tables.Add("DM_NPTNX");
            tables.Add("DM_NTN");
            tables.Add("DM_NTSCD");
            tables.Add("DM_NUOC");
            tables.Add("DM_NVON");
            tables.Add("DM_NVU");
            tables.Add("DM_STATE");
            tables.Add("DM_TSCD");
            tables.Add("DM_TTE");
            tables.Add("DM_CCDC");
            tables.Add("USERS");
            tables.Add("TSCD");
            tables.Add("NGIATSCD");
            tables.Add("TSCD_DCNB");
            tables.Add("CTHMTSCD");
            tables.Add("CTKHTSCD");
            tables.Add("TON_HHOA");
            tables.Add("TON_CCDC");
            tables.Add("TON_CCDCPBAN");
            tables.Add("SODU_DKY");

            // Export archive path. For example, report path "C:\App\Baobieu\" with year "2017"
            // gives "C:\App\SoDuDauNam\SoDu_2018.zip".
            string file = (frmParent.m_strBaobieuPath.Replace("\\Baobieu", "") + "SoDuDauNam\\" + "SoDu_" + (ConvertIFS.ToInt32(YearJob) + 1) + ".zip").Replace('\\', Path.DirectorySeparatorChar);
            if (checkChucNang) // XUẤT DỮ LIỆU
            {
                NpgsqlConnection cnn_TH = new NpgsqlConnection(frmParent.m_strCon);
                CGetData getdta = new CGetData(frmParent.m_strCon);
                string cmdString_TH = "";
                // Column metadata for the exported tables. The SQL list mirrors the `tables` list,
                // and with `checkTaoDB` set the last four names are dropped.
                string loadData0 = "SELECT table_name,column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS "
                + "  WHERE TABLE_NAME in (";
                string loadData1 = "'DM_CHUONG','LOAI_TK','DM_TK','DM_CPXD','DM_CTMT','DM_PBAN','DM_DTPN','DM_DTTH','DM_DUAN','DM_DVT','DM_HDCT','DM_HDKT','DM_LVTU','DM_NVTU','DM_HHOA','DM_HMCT','DM_HMDA','DM_HMGN','DM_HTCV','DM_KCHI','DM_KHO','DM_KMCP','DM_LCCDC','DM_LHHDV','DM_LHLD','DM_LOAIDT','DM_LOAIKHOAN','DM_LOAIQT','DM_LQ1','DM_LQ2','DM_LQ3','DM_LQ4','DM_LQ5','DM_LQ6','DM_LYDOTG','DM_MAUHDON','DM_NCCDC','DM_NKBK','DM_NPTNX','DM_NTN','DM_NTSCD','DM_NUOC','DM_NVON','DM_NVU','DM_STATE','DM_TSCD','DM_TTE','DM_CCDC','USERS','TSCD','NGIATSCD','TSCD_DCNB','CTHMTSCD','CTKHTSCD'";

                string loadData2 = ",";
                string loadData3 = "'TON_HHOA','TON_CCDC','TON_CCDCPBAN','SODU_DKY'";
                string loadData4 = ")";
                DataTable tablename = new DataTable();
                if (checkTaoDB)
                {
                    cmdString_TH = loadData0 + loadData1 + loadData4;
                }
                else
                {
                    cmdString_TH = loadData0 + loadData1 + loadData2 + loadData3 + loadData4;
                }
                tablename = getdta.GetDataTableBySql(cmdString_TH);
                // Staging folder with the archive's name minus `.zip`; it holds one XML per table
                // until zipped.
                string folder = file.Replace(".zip", "");
                try
                {
                    cnn_TH.Open();
                    // For each listed table, only its own metadata rows are kept. A table absent
                    // from the source database yields no rows and gets no XML file.
                    for (int i = 0; i < tables.Count; i++)
                    {
                        DataView dvTableName = tablename.Copy().DefaultView;
                        dvTableName.RowFilter = "[table_name]='" + tables[i].ToString() + "'";
                        DataTable tableName = dvTableName.ToTable();
                        if (tableName.Rows.Count != 0)
                        {
                            string dscot = "";
                            // Builds a quoted column list. For example, columns `MA` and `TEN`
                            // give `"MA","TEN"` once the trailing comma is removed.
                            for (int j = 0; j < tableName.Rows.Count; j++)
                            {
                                dscot += "\"" + tableName.Rows[j]["column_name"].ToString() + "\",";
                            }
                            if (dscot.EndsWith(","))
                            {
                                dscot = dscot.Substring(0, dscot.Length - 1);
                            }
                            string cmdString = " select " + dscot + " from \"" + tables[i].ToString() + "\"";
                            DataTable table = new DataTable();
                            table = getdta.GetDataTableBySql(cmdString);


                            // Balance tables keep only rows whose `NAM` is the next year.
                            // Exporting from 2017 writes only `NAM` 2018 rows, which the 2018
                            // import later keeps.
                            if (tables[i].ToString() == "TON_HHOA" || tables[i].ToString() == "TON_CCDC"
                                || tables[i].ToString() == "TON_CCDCPBAN" || tables[i].ToString() == "SODU_DKY")
                            {
                                if (tables[i].ToString() != "CTHMTSCD" && tables[i].ToString() != "CTKHTSCD")
                                {
                                    DataView dvDuLieu = table.Copy().DefaultView;
                                    dvDuLieu.RowFilter = "[NAM]='" + (ConvertIFS.ToInt32(YearJob) + 1).ToString().Trim() + "'";
                                    table = dvDuLieu.ToTable();
                                }
                            }
                            string file_save = tables[i].ToString() + ".xml";
                            if (!System.IO.Directory.Exists(folder))
                            {
                                System.IO.Directory.CreateDirectory(folder);
                            }
                            CSupportMethod.GenXMLfromDataTable(folder + Path.DirectorySeparatorChar + file_save, table);
                        }
                    }
                    // The staging folder is zipped to `file` and then deleted, so only the archive
                    // remains.
                    CSupportMethod.ZipDirectory(folder, file);
                    if (System.IO.Directory.Exists(folder))
                    {
                        System.IO.Directory.Delete(folder, true);
                    }
                    // Export ends here on both success and error, so the success alert at the end
                    // of the method is never shown for an export.
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return;
                }
                finally
                {
                    // Runs after either return above, closing the connection opened for the
                    // export.
                    cnn_TH.Close();
                }
            }
            else if (File.Exists(file.Replace("SoDu_" + (ConvertIFS.ToInt32(YearJob) + 1), "SoDu_" + YearJob))) // NHẬN DỮ LIỆU
            {
                // Must run before `loadData`, which builds the Excel folder from `strFilePath`.
                getFilePath();
                // A `frmParent.m_strLHDV` value of "2" selects a different account mapping sheet.
                if (frmParent.m_strLHDV == "2")
                {
                    loadData("DM_TK_MAP2345");
                }
                else
                {
                    loadData("DM_TK_MAP");
                }
                // `loadData` has already shown the missing sheet's name; the import stops with no
                // data written.
                if (dtGoc == null)
                {
                    return;
                }
                // Maps old account codes (`MA_TK`) to new ones (`MA_TK1`) from the sheet. When a
                // code repeats, its first row wins.
                Hashtable hs = hstable(dtGoc, "MA_TK", "MA_TK1");
                loadData("DM_KMCP_MAP");
                if (dtGoc == null)
                {
                    return;
                }
                // Old-to-new map for expense-item codes, built the same way as the account map.
                Hashtable hs1 = hstable(dtGoc, "MA_KMCP", "MA_KMCP1");
                // `hs2` and `hs3` hold the codes that currently exist in the year database. A
                // value found in neither its mapping sheet nor this list prompts the user for a
                // replacement.
                LoadMa_Tk();
                Hashtable hs2 = hstable(dtableMa_TK, "MA_TK", "TEN_TK");
                LoadMa_KMCP();
                Hashtable hs3 = hstable(dtableMa_KMCP, "MA_KMCP", "TEN_KMCP");
                //GHI RỒI UNZIP FILE
                new clsZipFile().extractZipFiles(file.Replace("SoDu_" + (ConvertIFS.ToInt32(YearJob) + 1), "SoDu_" + YearJob));
                // Folder the archive is extracted to, ending in a separator so that a table name
                // plus ".xml" can be appended directly.
                string folder = file.Replace("SoDu_" + (ConvertIFS.ToInt32(YearJob) + 1), "SoDu_" + YearJob).Replace(".zip", Path.DirectorySeparatorChar.ToString());
                CGetData getdta = new CGetData(strconnection2);
                NpgsqlConnection cnn_TH = new NpgsqlConnection(strconnection2);
                cnn_TH.Open();
                string cmdString_TH = "";
                string loadData0 = "SELECT table_name FROM INFORMATION_SCHEMA.tables "
                + "  WHERE TABLE_NAME in(";
                string loadData1 = "'DM_CHUONG','LOAI_TK','DM_TK','DM_CPXD','DM_CTMT','DM_PBAN','DM_DTPN','DM_DTTH','DM_DUAN','DM_DVT','DM_HDCT','DM_HDKT','DM_LVTU','DM_NVTU','DM_HHOA','DM_HMCT','DM_HMDA','DM_HMGN','DM_HTCV','DM_KCHI','DM_KHO','DM_KMCP','DM_LCCDC','DM_LHHDV','DM_LHLD','DM_LOAIDT','DM_LOAIKHOAN','DM_LOAIQT','DM_LQ1','DM_LQ2','DM_LQ3','DM_LQ4','DM_LQ5','DM_LQ6','DM_LYDOTG','DM_MAUHDON','DM_NCCDC','DM_NKBK','DM_NPTNX','DM_NTN','DM_NTSCD','DM_NUOC','DM_NVON','DM_NVU','DM_STATE','DM_TSCD','DM_TTE','DM_CCDC','USERS','TSCD','NGIATSCD','TSCD_DCNB','CTHMTSCD','CTKHTSCD'";

                string loadData2 = ",";
                string loadData3 = "'TON_HHOA','TON_CCDC','TON_CCDCPBAN','SODU_DKY'";
                string loadData4 = ")";
                DataTable tablename = new DataTable();
                // Catalog import only, unless import mode is selected; in import mode the four
                // balance tables are also looked up and written.
                if (!checkNhanSODU)
                {

                    cmdString_TH = loadData0 + loadData1 + loadData4;
                }
                else
                {
                    cmdString_TH = loadData0 + loadData1 + loadData2 + loadData3 + loadData4;
                }
                tablename = getdta.GetDataTableBySql(cmdString_TH);
                ArrayList arrtables = new ArrayList();
                // Names of the listed tables that actually exist in the year database.
                for (int i = 0; i < tablename.Rows.Count; i++)
                {
                    arrtables.Add(tablename.Rows[i]["table_name"].ToString());
                }
                DataTable dtDuLieu = new DataTable();
                DirectoryInfo dir = new DirectoryInfo(folder);
                // Result of the latest write, or true after a table's setup. It decides whether
                // the table's transaction commits.
                bool blch_xoaSDD_chungtu = false;
                // Replacement codes the user already chose, keyed by old code, so each old code is
                // asked about only once per run.
                Hashtable htTableTaiKhoan = new Hashtable();
                Hashtable htTableKMCP = new Hashtable();
                for (int j = 0; j < tables.Count; j++)
                {
                    // Tables whose XML file is missing from the archive are skipped without
                    // notice.
                    string pa = folder + tables[j].ToString() + ".xml";
                    if (File.Exists(pa))
                    {
                        dtDuLieu = CSupportMethod.ReadXMLtoDataTable(pa);
                        // Only tables that exist in the target and are not `DM_TK`, `DM_NVU` or
                        // `DM_KMCP` are written. Those three files are read but never stored.
                        string tablename_Ma_TK = tables[j].ToString();
                        dtDuLieu.TableName = tablename_Ma_TK;
                        // Kiem tra bang co trong du lieu khong
                        if (arrtables.Contains(tablename_Ma_TK) && !tablename_Ma_TK.Equals("DM_TK") && !tablename_Ma_TK.Equals("DM_NVU") && !tablename_Ma_TK.Equals("DM_KMCP"))
                        {

                            // Lay cac cot
                            string cmdString = "SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + tablename_Ma_TK + "' ";
                            DataTable tableName = new DataTable();
                            // The target table's columns drive the copy. A target column missing
                            // from the XML makes the `DataRow` indexer throw.
                            tableName = getdta.GetDataTableBySql(cmdString);
                            // The connection is closed after each table, so it is reopened before
                            // the next table's transaction.
                            if (cnn_TH.State != ConnectionState.Open)
                            {
                                cnn_TH.Open();
                            }
                            //start transactions
                            NpgsqlTransaction transaction = cnn_TH.BeginTransaction();
                            // `CTHMTSCD` and `CTKHTSCD` are emptied entirely, and `SODU_DKY` only
                            // for `NAM` equal to `YearJob`. A failed delete rolls back and returns
                            // with no alert.
                            if (tablename_Ma_TK == "CTHMTSCD" || tablename_Ma_TK == "CTKHTSCD" || tablename_Ma_TK == "SODU_DKY")
                            {
                                bool blchdel = false;
                                if (tablename_Ma_TK == "SODU_DKY")
                                {
                                    // For example, year 2017 gives the condition `"NAM"='2017'`.
                                    blchdel = Delete(tables[j].ToString(), "\"NAM\"='" + YearJob + "'", cnn_TH, ref transaction);

                                }
                                else
                                {
                                    blchdel = Delete(tablename_Ma_TK, "", cnn_TH, ref transaction);
                                }
                                if (!blchdel)
                                {
                                    transaction.Rollback();
                                    cnn_TH.Close();
                                    return;
                                }

                            }
                            if (tables[j].ToString() == "TON_HHOA" || tables[j].ToString() == "TON_CCDC"
                                || tables[j].ToString() == "TON_CCDCPBAN" || tables[j].ToString() == "SODU_DKY")
                            {
                                if (tables[j].ToString() != "CTHMTSCD" && tables[j].ToString() != "CTKHTSCD")
                                {
                                    // Balance rows are limited to `NAM` equal to `YearJob`,
                                    // matching what the previous year's export wrote.
                                    DataView dvDuLieu = dtDuLieu.Copy().DefaultView;
                                    dvDuLieu.RowFilter = "[NAM]='" + YearJob + "'";
                                    dtDuLieu = dvDuLieu.ToTable();
                                }
                            }

                            // Set before the row loop, so a table with zero rows still commits its
                            // deletes.
                            blch_xoaSDD_chungtu = true;
                            // Builds one column-to-value map per source row; it becomes the column
                            // list and parameters of the INSERT or UPDATE.
                            for (int i = 0; i < dtDuLieu.Rows.Count; i++)
                            {
                                Hashtable htTable = new Hashtable();
                                for (int l = 0; l < tableName.Rows.Count; l++)
                                {
                                    // A row value is `DBNull` rather than null, and `DBNull`'s
                                    // `ToString()` is "", so missing values take this branch.
                                    // `insertNull` stores a type marker that later becomes a typed
                                    // NULL parameter.
                                    if (dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()] == null ||
                                       dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()].ToString().Equals(""))
                                    {
                                        insertNull(htTable, tableName.Rows[l]["column_name"].ToString(), tableName.Rows[l]["data_type"].ToString());
                                    }
                                    else
                                    {
                                        // Account columns are matched by substring of their name,
                                        // so `MA_TK`, `TKNO_` and `TKCO_` variants all qualify,
                                        // while names containing `MATK_LQ` are excluded. A code
                                        // found in the mapping sheet is replaced by its mapped
                                        // code.
                                        if (tableName.Rows[l]["column_name"].ToString().Contains("MA_TK")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TK_")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKNO_")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKCO_")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKGIAVON")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKDTHU"))
                                        {
                                            if (!tableName.Rows[l]["column_name"].ToString().Contains("MATK_LQ"))
                                            {
                                                if (exist_key_hs(dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()], hs))
                                                {
                                                    htTable.Add(tableName.Rows[l]["column_name"].ToString(), hs[dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()]]);
                                                    continue;
                                                }
                                            }
                                        }
                                        // An account code that is neither mapped nor present in
                                        // the year database needs a replacement. A code already
                                        // resolved earlier reuses the cached choice instead of
                                        // showing `FormChuyenDoiDM_TK` again.
                                        if (tableName.Rows[l]["column_name"].ToString().Contains("MA_TK")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TK_")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKNO_")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKCO_")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKGIAVON")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("TKDTHU"))
                                        {
                                            if (!tableName.Rows[l]["column_name"].ToString().Contains("MATK_LQ"))
                                            {
                                                if (!exist_key_hs(dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()], hs2))
                                                {

                                                    FormChuyenDoiDM_TK tkDLCu = new FormChuyenDoiDM_TK();
                                                    tkDLCu.intdm = 1;
                                                    tkDLCu.strMA_tkgoc = dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()].ToString();
                                                    if (!htTableTaiKhoan.Contains(tkDLCu.strMA_tkgoc))
                                                    {
                                                        tkDLCu.ShowDialog();
                                                    }
                                                    else
                                                    {
                                                        htTable.Add(tableName.Rows[l]["column_name"].ToString(), htTableTaiKhoan[dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()].ToString()]);
                                                    }
                                                    // When the choice is not accepted, the column is
                                                    // left out of the row map, so the INSERT or UPDATE
                                                    // omits that column.
                                                    if (!tkDLCu.blchapnhap)
                                                    {
                                                        continue;
                                                    }
                                                    // An accepted choice is read from `strMA_TK_get` and
                                                    // cached under the old code for later rows.
                                                    htTable.Add(tableName.Rows[l]["column_name"].ToString(), strMA_TK_get);
                                                    if (!htTableTaiKhoan.Contains(tkDLCu.strMA_tkgoc))
                                                    {
                                                        htTableTaiKhoan.Add(tkDLCu.strMA_tkgoc, strMA_TK_get);
                                                    }
                                                    continue;
                                                }

                                            }
                                        }
                                        // Expense-item columns follow the same two steps as
                                        // accounts, using `hs1` for mapping, `hs3` for existing
                                        // codes and `htTableKMCP` as the cache.
                                        if (tableName.Rows[l]["column_name"].ToString().Contains("MA_KMCP")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("KMCP_NO")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("KMCP_CO"))
                                        {

                                            if (!tableName.Rows[l]["column_name"].ToString().Contains("MATK_LQ"))
                                            {
                                                if (exist_key_hs(dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()], hs1))
                                                {
                                                    htTable.Add(tableName.Rows[l]["column_name"].ToString(), hs1[dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()]]);
                                                    continue;
                                                }
                                            }
                                        }
                                        if (tableName.Rows[l]["column_name"].ToString().Contains("MA_KMCP")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("KMCP_NO")
                                       || tableName.Rows[l]["column_name"].ToString().Contains("KMCP_CO"))
                                        {
                                            if (!tableName.Rows[l]["column_name"].ToString().Contains("MATK_LQ"))
                                            {
                                                if (!exist_key_hs(dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()], hs3))
                                                {
                                                    FormChuyenDoiDM_TK tkDLCu = new FormChuyenDoiDM_TK();
                                                    // `intdm` 2 asks the shared dialog for an expense
                                                    // item, while 1 asks for an account.
                                                    tkDLCu.intdm = 2;
                                                    tkDLCu.strMA_tkgoc = dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()].ToString();
                                                    if (!htTableKMCP.Contains(tkDLCu.strMA_tkgoc))
                                                    {
                                                        tkDLCu.ShowDialog();
                                                    }
                                                    else
                                                    {
                                                        htTable.Add(tableName.Rows[l]["column_name"].ToString(), htTableKMCP[dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()].ToString()]);
                                                    }
                                                    if (!tkDLCu.blchapnhap)
                                                    {
                                                        continue;
                                                    }
                                                    htTable.Add(tableName.Rows[l]["column_name"].ToString(), strMA_TK_get);
                                                    if (!htTableKMCP.Contains(tkDLCu.strMA_tkgoc))
                                                    {
                                                        htTableKMCP.Add(tkDLCu.strMA_tkgoc, strMA_TK_get);
                                                    }
                                                    continue;
                                                }
                                            }
                                        }
                                        // Values that need no remapping, or whose code already
                                        // exists in the year database, are copied unchanged.
                                        htTable.Add(tableName.Rows[l]["column_name"].ToString(), dtDuLieu.Rows[i][tableName.Rows[l]["column_name"].ToString()]);
                                    }
                                }
                                string cmd42 = "";
                                // Primary-key columns and columns of constraints whose names end
                                // in UNIQUEID, for the listed tables. The result is then filtered
                                // to the current table, and its row order fixes the order of
                                // composite key parts.
                                string loadData42 = "SELECT table_name, column_name FROM information_schema.KEY_COLUMN_USAGE WHERE (constraint_name like '%_pkey' or constraint_name like '%UNIQUEID') and TABLE_NAME in(";

                                string loadData32 = ",";
                                string loadData33 = "'TON_HHOA','TON_CCDC','TON_CCDCPBAN','SODU_DKY'";
                                string loadData34 = ")";
                                // Runs on a separate connection outside the table's transaction,
                                // so rows inserted earlier in the same uncommitted transaction are
                                // not among the existing keys read here.
                                NpgsqlConnection connnection42 = new NpgsqlConnection(strconnection2);
                                connnection42.Open();
                                DataTable tablename42 = new DataTable();
                                if (!checkNhanSODU)
                                {

                                    cmd42 = loadData42 + loadData1 + loadData34;
                                }
                                else
                                {
                                    cmd42 = loadData42 + loadData1 + loadData32 + loadData33 + loadData34;
                                }
                                DataView dvtablename42 = getdta.GetDataTableBySql(cmd42).Copy().DefaultView;
                                dvtablename42.RowFilter = "[table_name]='" + tablename_Ma_TK + "'";
                                DataTable tablename42_loc = dvtablename42.ToTable();
                                string colPPK = "";
                                string strtemp = "";
                                string strPPKValue = "";
                                string strPPKnguyenbang = "";
                                string strPPKAlias = "";
                                ArrayList arrTuKhoa_cu = new ArrayList();
                                //START-------Chu y tiet------kiem tra noi dung da co truoc do chua neu co roi ko trong de muc dich gi tiep 
                                //Neu co PPK thi check PPK
                                if (tablename42_loc.Rows.Count != 0)
                                {
                                    //lay tfe va tuong ung voi ppk
                                    if (tablename42_loc.Rows.Count == 1)
                                    {
                                        // Single-column key: every existing value of that column
                                        // is collected, to tell an update from an insert.
                                        colPPK = "SELECT \"" + tablename42_loc.Rows[0]["column_name"].ToString() + "\" FROM \"" + tablename42_loc.Rows[0]["table_name"].ToString() + "\"";
                                        strPPKAlias = tablename42_loc.Rows[0]["column_name"].ToString();
                                        NpgsqlDataReader readColName = new NpgsqlCommand(colPPK, connnection42).ExecuteReader();
                                        while (readColName.Read())
                                        {
                                            arrTuKhoa_cu.Add(readColName.GetValue(0));
                                        }
                                    }
                                    else
                                    {
                                        // Composite key: existing keys are collected only for
                                        // `DM_PTNX`, `TON_HHOA`, `TON_CCDCPBAN` and `TON_CCDC`.
                                        // For other composite-key tables the list stays empty, so
                                        // their rows are always inserted.
                                        NpgsqlConnection connnection43 = new NpgsqlConnection(strconnection2);
                                        connnection43.Open();
                                        //ham kiem tra noi dung do co trong co so du lieu hay chua,neu co roi thi ko them nua.
                                        if (tablename42_loc.Rows[0]["table_name"].ToString() == "DM_PTNX" || tablename42_loc.Rows[0]["table_name"].ToString() == "TON_HHOA" || tablename42_loc.Rows[0]["table_name"].ToString() == "TON_CCDCPBAN" || tablename42_loc.Rows[0]["table_name"].ToString() == "TON_CCDC")
                                        {
                                            for (int k = 0; k < tablename42_loc.Rows.Count; k++)
                                            { // lay cac column PPK trong SODU
                                                // Builds the quoted key-column list in metadata
                                                // order, such as `"A","B"`; that order also splits
                                                // it back into names later.
                                                strtemp = strtemp + "\"" + tablename42_loc.Rows[k]["column_name"].ToString() + "\",";
                                            }
                                            if (strtemp.EndsWith(","))
                                            {
                                                strtemp = strtemp.Substring(0, strtemp.Length - 1);
                                            }
                                            // noi dung ben trong table cua PPK
                                            if (tablename42_loc.Rows[0]["table_name"].ToString() == "DM_PTNX")
                                            {
                                                colPPK = "SELECT " + strtemp.ToString() + " FROM \"DM_PTNX\"";
                                            }
                                            else if (tablename42_loc.Rows[0]["table_name"].ToString() == "TON_HHOA")
                                            {
                                                colPPK = "SELECT " + strtemp.ToString() + " FROM \"TON_HHOA\"";
                                            }
                                            else if (tablename42_loc.Rows[0]["table_name"].ToString() == "TON_CCDCPBAN")
                                            {
                                                colPPK = "SELECT " + strtemp.ToString() + " FROM \"TON_CCDCPBAN\"";
                                            }
                                            else
                                            {
                                                colPPK = "SELECT " + strtemp.ToString() + " FROM \"TON_CCDC\"";
                                            }
                                            NpgsqlDataReader readColName = new NpgsqlCommand(colPPK, connnection43).ExecuteReader();
                                            while (readColName.Read())
                                            {
                                                strPPKValue = "";
                                                for (int u = 0; u < tablename42_loc.Rows.Count; u++)
                                                {
                                                    // Each existing key becomes one string with quotes
                                                    // doubled. For example, values `K1` and `O'B` give
                                                    // `'K1','O''B'`, the same form used for the incoming
                                                    // row below.
                                                    strPPKValue = strPPKValue + "'" + readColName.GetValue(u).ToString().Replace("'", "''") + "',";
                                                }
                                                if (strPPKValue.ToString().EndsWith(","))
                                                {
                                                    strPPKValue = strPPKValue.ToString().Substring(0, strPPKValue.Length - 1);
                                                }
                                                arrTuKhoa_cu.Add(strPPKValue);
                                            }
                                            connnection43.Close();
                                        }
                                    }
                                }
                                // Part 1 builds the WHERE clause that identifies the row by its
                                // key values.
                                connnection42.Close();
                                //-------------------------------PART 1 SAU
                                object aa = htTable[strPPKAlias];
                                //gan gia tri tren dong
                                object strValue = "";
                                //Split strtemp ra
                                string[] strTem_col = strtemp.Split(',');
                                // Single key gives `"COL"='value'`. A composite key pairs each
                                // quoted column with its value, as in ` "A"='x' AND "B"='y' AND`,
                                // and the trailing AND is cut.
                                if (tablename42_loc.Rows.Count != 0)
                                {
                                    //lay tfe va tuong ung voi ppk
                                    if (tablename42_loc.Rows.Count == 1)
                                    {
                                        strPPKnguyenbang = "\"" + strPPKAlias + "\"='" + System.Convert.ToString(aa).Replace("'", "''") + "'";
                                    }
                                    else
                                    {
                                        //ham kiem tra noi dung do co trong co so du lieu hay chua,neu co roi thi ko them nua.
                                        for (int k = 0; k < tablename42_loc.Rows.Count; k++)
                                        {// lay gia tri tren hastable
                                            // Reads the row's value for each key column in
                                            // metadata order, quoted and escaped exactly like the
                                            // existing-key strings so the two compare as text.
                                            strValue = strValue + "'" + htTable[tablename42_loc.Rows[k]["column_name"]].ToString().Replace("'", "''") + "',";
                                        }
                                        if (System.Convert.ToString(strValue).EndsWith(","))
                                        {
                                            strValue = System.Convert.ToString(strValue).Substring(0, strValue.ToString().Length - 1);
                                        }
                                        //split Value ra de lay value
                                        string[] strVal = strValue.ToString().Split(',');
                                        if (tablename42_loc.Rows[0]["table_name"].ToString() == "DM_PTNX" || tablename42_loc.Rows[0]["table_name"].ToString() == "TON_HHOA" || tablename42_loc.Rows[0]["table_name"].ToString() == "TON_CCDC" || tablename42_loc.Rows[0]["table_name"].ToString() == "TON_CCDCPBAN")
                                        {
                                            for (int k = 0; k < strTem_col.Length; k++)
                                            {
                                                strPPKnguyenbang = strPPKnguyenbang + " " + strTem_col[k] + "=" + strVal[k].ToString() + " AND";
                                            }
                                            if (strPPKnguyenbang.EndsWith("AND"))
                                            {
                                                // Cutting the three letters of AND leaves a trailing
                                                // space, which the `Substring` in part 2 removes.
                                                strPPKnguyenbang = strPPKnguyenbang.Substring(0, strPPKnguyenbang.Length - 3);
                                            }
                                        }
                                    }
                                }
                                //-------------------------------END OF PART 1 

                                //-------------------------------PART 2 SAU

                                // Khai bao bien BOOLEAN
                                // Dung de tra ve gia tri cho ham Insert va Update
                                bool booPPK = false;
                                // Part 2 recomputes the single-key clause and decides whether the
                                // row's key already exists. No key constraint leaves `booPPK`
                                // false, and the row is inserted.
                                if (tablename42_loc.Rows.Count != 0)
                                {
                                    if (tablename42_loc.Rows.Count == 1)
                                    {
                                        strPPKnguyenbang = "\"" + strPPKAlias + "\"='" + System.Convert.ToString(aa).Replace("'", "''") + "'";
                                        booPPK = function_exists(arrTuKhoa_cu, aa);
                                    }
                                    else
                                    {
                                        // Drops the last character, which is the space left after
                                        // cutting the final AND.
                                        strPPKnguyenbang = strPPKnguyenbang.Substring(0, strPPKnguyenbang.Length - 1);
                                        booPPK = function_exists(arrTuKhoa_cu, strValue);
                                    }
                                }
                                // An existing key is updated in place. The three tables cleared
                                // before the loop are always inserted.
                                if (booPPK && tablename_Ma_TK != "CTHMTSCD" && tablename_Ma_TK != "CTKHTSCD" && tablename_Ma_TK != "SODU_DKY")
                                {
                                    blch_xoaSDD_chungtu = Update(tablename_Ma_TK, htTable, strPPKnguyenbang, cnn_TH, ref transaction);
                                }
                                else
                                {
                                    blch_xoaSDD_chungtu = Insert(tablename_Ma_TK, htTable, ref transaction, ref cnn_TH);
                                }
                                // The first failed write stops this table's row loop, and the
                                // rollback follows.
                                if (!blch_xoaSDD_chungtu)
                                {
                                    break;
                                }

                            }
                            // Each table commits on its own, so tables committed before a failing
                            // one stay committed after the rollback and return.
                            if (blch_xoaSDD_chungtu)
                            {
                                transaction.Commit();
                                blch_xoaSDD_chungtu = true;
                            }
                            else
                            {
                                transaction.Rollback();
                                cnn_TH.Close();
                                IFS2008_Controls.alert.showDialog("Nhận dữ liệu không thành công!", alertStyle.Normal);
                                return;
                            }
                            //Close connections 

                            if (cnn_TH.State != ConnectionState.Closed)
                            {
                                cnn_TH.Close();
                            }
                        }
                    }

                }
            } //END NHẬN DỮ LIỆU                   
            else
            {
                // Reached when the import archive for `YearJob` is absent, or when neither
                // function index is selected.
                IFS2008_Controls.alert.showDialog("File này không tồn tại trong thư mục!", alertStyle.Normal);
                IFS2008_Controls.alert.showDialog("Hãy đăng nhập lại", alertStyle.Normal);
                return;
            }
            // Shown only for imports that finish, including when no listed XML file was found.
            IFS2008_Controls.alert.showDialog("Nhận dữ liệu thành công!", alertStyle.Normal);
        }
        /// <summary>
        /// Compares keys and `obj` by their `ToString()` text, so a key matches whatever its
        /// runtime type. The scan is linear and stops at the first match.
        /// </summary>
        private bool exist_key_hs(object obj, Hashtable hs)
        {
            bool blch = false;
            foreach (DictionaryEntry de in hs)
            {
                if (de.Key.ToString() == obj.ToString())
                {
                    return true;
                }
            }
            return blch;
        }

        /// <summary>
        /// Builds a lookup from one column to another. Only the first row for each key is kept;
        /// later duplicates are ignored instead of making `Add` throw.
        /// </summary>
        private Hashtable hstable(DataTable dt, string column_name, string column_name1)
        {
            Hashtable hs = new Hashtable();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (!hs.Contains(dt.Rows[i][column_name]))
                {
                    hs.Add(dt.Rows[i][column_name], dt.Rows[i][column_name1]);
                }
            }
            return hs;
        }

        private void showImagesWait()
        {
            pb_wait.Visible = true;
            btnThucHien.Enabled = false;
        }

        /// <summary>
        /// True when any element's text equals the value's text. For example, an existing key 5
        /// matches the incoming value "5".
        /// </summary>
        public static bool function_exists(ArrayList arr, object value)
        {
            bool booCheck = false;
            for (int i = 0; i < arr.Count; i++)
            {
                if (arr[i].ToString() == value.ToString())
                {
                    booCheck = true;
                    break;
                }
            }
            return booCheck;
        }
        private void HideImagesWait()
        {
            pb_wait.Visible = false;
            btnThucHien.Enabled = true;
        }

        /// <summary>
        /// Leaves the connection open, because the import runs several statements on it inside one
        /// transaction.
        /// </summary>
        public bool Insert(string strTableName, Hashtable htFieldValue, ref NpgsqlTransaction tran, ref NpgsqlConnection conn)
        {
            return Insert(strTableName, htFieldValue, ref tran, ref conn, false);
        }
        /// <summary>
        /// Errors are shown in a message box and reported as false; the caller then rolls back. The
        /// connection is opened here if closed, and closed afterwards only when requested.
        /// </summary>
        public bool Insert(string strTableName, Hashtable htFieldValue, ref NpgsqlTransaction tran, ref NpgsqlConnection conn, bool booCloseConnOnDone)
        {
            bool retValue = false;
            // Column names and `@valueN` placeholders come from one pass over the keys;
            // `addParametersForSQLCommand` numbers the values in the matching order.
            NpgsqlCommand sqlCmd = new NpgsqlCommand(createStringInsertCommandFromHTable(strTableName, htFieldValue), conn, tran);
            addParametersForSQLCommand(htFieldValue, sqlCmd);
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                sqlCmd.ExecuteNonQuery();
                retValue = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (booCloseConnOnDone)
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Failures are swallowed and only reported as a false result. The optional close mirrors
        /// `Insert`.
        /// </summary>
        public bool Update(string strTableName, Hashtable htTable, string strWhere, ref NpgsqlConnection conn, ref NpgsqlTransaction transaction)
        {
            return Update(strTableName, htTable, strWhere, ref conn, ref transaction, false);
        }
        public bool Update(string strTableName, Hashtable htTable, string strWhere, ref NpgsqlConnection conn, ref NpgsqlTransaction transaction, bool booCloseConnOnDone)
        {
            bool retValue = false;
            NpgsqlCommand sqlCmd = new NpgsqlCommand(createStringUpdateCommandFromHTable(strTableName, htTable, strWhere), conn, transaction);
            try
            {
                addParametersForSQLCommand(htTable, sqlCmd);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                sqlCmd.ExecuteNonQuery();
                retValue = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.StartsWith("Failed to establish a connection to"))
                {
                }

            }
            finally
            {
                if (booCloseConnOnDone)
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
            }
            return retValue;
        }
        /// <summary>
        /// This overload, used by the import, never opens the connection, so `conn` must already be
        /// open and enlisted in `transaction`.
        /// </summary>
        public bool Update(string strTableName, Hashtable htTable, string strWhere, NpgsqlConnection conn, ref NpgsqlTransaction transaction)
        {
            bool retValue = false;
            NpgsqlCommand sqlCmd = new NpgsqlCommand(createStringUpdateCommandFromHTable(strTableName, htTable, strWhere), conn, transaction);

            addParametersForSQLCommand(htTable, sqlCmd);
            try
            {
                sqlCmd.ExecuteNonQuery();
                retValue = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.StartsWith("Failed to establish a connection to"))
                {
                }

            }
            return retValue;
        }

        private string createStringInsertCommandFromHTable(string strTableName, Hashtable htFieldValue)
        {
            ICollection keyList = htFieldValue.Keys;
            string strKeyList = string.Empty;
            foreach (string strKey in keyList)
            {
                if (strKeyList != string.Empty) strKeyList += ", ";
                strKeyList += string.Format("\"{0}\"", strKey);
            }
            string strValueList = string.Empty;
            int i = 0;
            for (i = 0; i < keyList.Count; i++)
            {
                if (strValueList != string.Empty) strValueList += ", ";
                strValueList += string.Format("@value{0}", i);
            }
            return string.Format("INSERT INTO \"{0}\" ({1}) values ({2})", strTableName, strKeyList, strValueList);
        }
        private string createStringUpdateCommandFromHTable(string strTableName, Hashtable htTable, string strWhere)
        {
            ICollection keyList = htTable.Keys;
            ICollection valueList = htTable.Values;
            int i = 0;
            string strKeyValuePair = string.Empty;
            foreach (string strKey in keyList)
            {
                if (strKeyValuePair != string.Empty) strKeyValuePair += ", ";
                strKeyValuePair += string.Format("\"{0}\" = @value{1}", strKey, i);
                i++;
            }
            if (strWhere == null || strWhere.Trim().Length == 0) strWhere = "TRUE";
            return string.Format("UPDATE \"{0}\" SET {1} WHERE {2}", strTableName, strKeyValuePair, strWhere);
        }
        /// <summary>
        /// A `Hashtable` enumerates its Keys and Values in the same order, so the Nth value here
        /// binds to the Nth column named by the command builders. A stored `NpgsqlDbType` marks a
        /// NULL of that type.
        /// </summary>
        private void addParametersForSQLCommand(System.Collections.Hashtable htFieldValue, NpgsqlCommand sqlCmd)
        {
            int i = 0;
            foreach (object objValue in htFieldValue.Values)
            {
                if (objValue.GetType() == typeof(NpgsqlDbType))
                {
                    sqlCmd.Parameters.Add(new NpgsqlParameter()
                    {
                        ParameterName = string.Format("@value{0}", i),
                        NpgsqlDbType = (NpgsqlDbType)objValue,
                        Value = DBNull.Value
                    });
                }
                else
                {
                    sqlCmd.Parameters.Add(new NpgsqlParameter()
                    {
                        ParameterName = string.Format("@value{0}", i),
                        Value = objValue
                    });
                }
                i++;
            }
        }
        /// <summary>
        /// Stores a type marker for known numeric, boolean and timestamp column types, so the NULL
        /// parameter is sent typed. Timestamp without time zone maps to `Date`, and other types get
        /// an untyped `DBNull`. A column already present makes `Add` throw.
        /// </summary>
        private static Hashtable insertNull(Hashtable hTable, string ColumnName, string ColType)
        {

            switch (ColType)
            {
                case "boolean":
                    hTable.Add(ColumnName, NpgsqlDbType.Boolean);
                    break;
                case "integer":
                    hTable.Add(ColumnName, NpgsqlDbType.Integer);
                    break;
                case "bigint":
                    hTable.Add(ColumnName, NpgsqlDbType.Bigint);
                    break;
                case "numeric":
                    hTable.Add(ColumnName, NpgsqlDbType.Numeric);
                    break;
                case "smallint":
                    hTable.Add(ColumnName, NpgsqlDbType.Smallint);
                    break;
                case "timestamp without time zone":
                    hTable.Add(ColumnName, NpgsqlDbType.Date);
                    break;
                default:
                    hTable.Add(ColumnName, DBNull.Value);
                    break;
            }
            return hTable;
        }

        public bool Delete(string strTableName, string sqlWhere, NpgsqlConnection connection, ref NpgsqlTransaction transaction)
        {
            bool retValue = false;
            // `WHERE 1=1` lets the optional condition be appended with a plain "and", and leaves
            // the whole table deleted when no condition is given.
            string strQuery = "DELETE FROM \"" + strTableName + "\" WHERE 1=1 ";
            if (sqlWhere != "")
            {
                strQuery += " and " + sqlWhere;
            }
            NpgsqlCommand command = new NpgsqlCommand(strQuery);
            command.Connection = connection;
            command.Transaction = transaction;

            try
            {
                // Needs an already open connection. Errors are swallowed and reported only as a
                // false result.
                command.ExecuteNonQuery();
                retValue = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.StartsWith("Failed to establish a connection to"))
                {
                }

            }
            return retValue;
        }



        private void cbbDonVi_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fills the path box or a dialog name depending on mode. Export only prepares a suggested
        /// name, normal import builds the expected archive path directly, and the remaining case
        /// shows the open dialog.
        /// </summary>
        public void btnBrowse_Click(object sender, EventArgs e)
        {
            if (checkNhanFull)//NHẬN FULL
            {
                saveFileDialog.Filter = "File type ZIP|*.zip";
                strFileName = Application.StartupPath + "\\SoDuDauNam\\" + "SoDu_" + (ConvertIFS.ToInt32(YearJob) + 1);
                saveFileDialog.FileName = strFileName;
            }
            else
            {
                if (cbbChucNang.SelectedIndex == 0 && checkChucNang)//XUẤT DỮ LIỆU
                {
                    saveFileDialog.Filter = "File type ZIP|*.zip";
                    // For example, `YearJob` "2017" in export mode suggests "SoDu_2018", without
                    // the .zip extension.
                    strFileName = "SoDu_" + createFileName(cbbDonVi.SelectedValue.ToString());
                    saveFileDialog.FileName = strFileName;
                }
                else // NHẬN DỮ LIỆU
                {
                    if ((YearJob != "") && (!checkChucNang)) //Nhan binh thuong
                    {
                        try
                        {
                            saveFileDialog.Filter = "File type ZIP|*.zip";
                            // For example, year 2017 with `strpath` "C:\App" gives
                            // "C:\App\SoDuDauNam\SoDu_2017.zip". Any exception, such as a null
                            // `SelectedValue`, leaves the fields unchanged.
                            strFileName = "SoDu_" + createFileName(cbbDonVi.SelectedValue.ToString()) + ".zip";
                            txtpath.Text = strpath + "\\SoDuDauNam\\" + strFileName;
                            openFileDialog.FileName = txtpath.Text;
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else// nhan full
                    {
                        saveFileDialog.Filter = "File type ZIP|*.zip";
                        openFileDialog.ShowDialog();
                    }
                }
            }
        }
        /// <summary>
        /// Both `FileOk` handlers copy the chosen name into the path box.
        /// </summary>
        public void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            txtpath.Text = saveFileDialog.FileName;
        }

        public void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            txtpath.Text = openFileDialog.FileName;
        }
        /// <summary>
        /// Year part of the archive name: `YearJob+1` when exporting, `YearJob` when importing. For
        /// example, "2017" gives "2018" or "2017". An exception goes to `ExceptionHandler`, and
        /// whatever was appended so far is returned.
        /// </summary>
        public static string createFileName(string Madonvi)
        {
            StringBuilder str = new StringBuilder();
            try
            {
                if (checkChucNang)
                {
                    //Nếu xuất thì phải=YearJobLocal+1                 
                    str.Append(ConvertIFS.ToInt32(YearJob) + 1).ToString();
                }
                else // nếu nhận thì phải=YearJob
                {
                    str.Append(YearJob.ToString());
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
            return str.ToString();
        }

        /// <summary>
        /// Left-pads one-character input to two. For example, "5" becomes "05", "12" is returned as
        /// is, and "" becomes "0".
        /// </summary>
        private static string addZero(string strInput)
        {
            if (strInput.Length >= 2)
                return strInput;
            else
                return "0" + strInput;
        }

        /// <summary>
        /// Walks the stream forward entry by entry until `GetNextEntry` returns null; the stream is
        /// left positioned after the last entry.
        /// </summary>
        public static List<ZipEntry> GetZipFiles(ZipInputStream zis)
        {
            List<ZipEntry> zipFiles = new List<ZipEntry>();
            ZipEntry entry = zis.GetNextEntry();
            while (entry != null)
            {
                zipFiles.Add(entry);
                entry = zis.GetNextEntry();
            }
            return zipFiles;
        }

        //Create ZIP form multiple file
        public static void ZipMultiFile(string[] sourceFile, string zipFileName)
        {
            // `Path.GetFileName` keeps only the name, so the archive is created in the current
            // working directory. For example, "C:\out\a.zip" becomes "a.zip" there.
            ZipFile zf = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(Path.GetFileName(zipFileName));
            zf.BeginUpdate();
            foreach (string file in sourceFile)
            {
                zf.Add(file);
            }

            zf.CommitUpdate();
            zf.Close();
        }

        //Create ZIP form single file
        public static void ZipFile(string sourceFile, string zipFileName)
        {
            // Creates the archive at the full given path and adds one file in a single update.
            ZipFile zf = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(zipFileName);
            zf.BeginUpdate();
            zf.Add(sourceFile);
            zf.CommitUpdate();
            zf.Close();
        }

        //Create ZIP form Nested Folders
        public static void ZipDirectory(string sourceFile, string zipFileName)
        {
            // Every file under `sourceFile`, including those in nested folders, is added in one
            // update that `CommitUpdate` writes out.
            ZipFile zf = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(zipFileName);
            zf.BeginUpdate();
            AddToZipFile(zf, sourceFile);
            zf.CommitUpdate();
            zf.Close();
        }
        /// <summary>
        /// Adds this folder's files first, then recurses into each subfolder.
        /// </summary>
        private static void AddToZipFile(ZipFile zipFile, string strDirectoryName)
        {
            foreach (string fileName in Directory.GetFiles(strDirectoryName))
            {
                zipFile.Add(fileName);
            }

            foreach (string directoryName in Directory.GetDirectories(strDirectoryName))
            {
                AddToZipFile(zipFile, directoryName);
            }
        }

        public static void Extract(string zipFileName, string destinationFile)
        {
            // Target folder is the destination path without its extension. For example,
            // "C:\x\SoDu_2017.zip" extracts into "C:\x\SoDu_2017".
            string chuyendoi = Path.GetDirectoryName(destinationFile) + "\\" + Path.GetFileNameWithoutExtension(destinationFile);

            ZipInputStream s = new ZipInputStream(File.Open(zipFileName, FileMode.Open));
            if (!Directory.Exists(chuyendoi))
            {
                Directory.CreateDirectory(chuyendoi);
            }
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                // Only each entry's file name is kept, so entries from different folders with the
                // same name overwrite one another in the flat target folder.
                FileStream streamWriter = File.Create(chuyendoi + "\\" + Path.GetFileName(theEntry.Name));
                int size = 7168;
                byte[] data = new byte[size];
                while (true)
                {
                    // `Read` returns 0 at the end of the current entry, which ends the copy loop
                    // for that entry.
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
                streamWriter.Close();
            }
            s.Close();
        }

        /// <summary>
        /// Same flat extraction as `Extract`, but the archive and target come from the static
        /// fields, and the target is used as given.
        /// </summary>
        public static void RunExtract()
        {
            ZipInputStream s = new ZipInputStream(File.Open(_zipFileName, FileMode.Open));
            if (!Directory.Exists(_destinationFile))
            {
                Directory.CreateDirectory(_destinationFile);
            }
            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                FileStream streamWriter = File.Create(_destinationFile + "\\" + Path.GetFileName(theEntry.Name));
                int size = 7168;
                byte[] data = new byte[size];
                while (true)
                {
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
                streamWriter.Close();
            }
            s.Close();
        }

        /// <summary>
        /// Runs the extraction on a new thread but `Join`s it right away, so the caller still
        /// blocks until it finishes. The static fields are shared, so overlapping calls overwrite
        /// each other's paths.
        /// </summary>
        public static void Extract_CloseFile(string zipFileName, string destinationFile)
        {
            _zipFileName = zipFileName;
            _destinationFile = destinationFile;
            Thread _thread = new Thread(new ThreadStart(RunExtract));
            _thread.Start();
            _thread.Join();
        }
        #endregion

        #region Hàm xử lý dữ liệu

        #endregion
        #region Lay tu excel danh muc
        private void pb_wait_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Must run before `loadData`, which builds its folder from `strFilePath`.
        /// </summary>
        private void getFilePath()
        {
            strFilePath = Application.StartupPath;
            strDirPath = strFilePath + "\\";
        }
        /// <summary>
        /// Reads a mapping sheet from a fixed "2018" folder under the startup path. For example,
        /// "DM_KMCP_MAP" becomes
        /// "&lt;startup&gt;\UpdateData\ExcelFiles\CapNhatDanhMuc\2018\DM_KMCP_MAP.xls". A missing
        /// file shows its name, sets `dtGoc` to null and returns false.
        /// </summary>
        private bool loadData(string _stable)
        {
            dtGoc = new DataTable();
            strDirPath = (strFilePath + "\\UpdateData\\ExcelFiles\\CapNhatDanhMuc\\" + "2018" + "\\").Replace('\\', Path.DirectorySeparatorChar);
            string fileExcel = strDirPath + _stable + ".xls";
            if (!File.Exists(fileExcel))
            {
                MessageBox.Show(_stable);
                dtGoc = null;
                return false;
            }
            else
            {
                //1. Copy to dtGoc
                dtGoc = ImportDataFromExcel(fileExcel, 0);
            }
            return true;
        }
        /// <summary>
        /// Loads only accounts with `SPLITS` false, ordered by code. These are the codes the import
        /// accepts without asking.
        /// </summary>
        private void LoadMa_Tk()
        {
            //2. OPEN CONNECTION
            NpgsqlConnection conn = new NpgsqlConnection(this.strconnection2);
            conn.Open();
            //3. QUERY STRING
            string sql = "SELECT \"MA_TK\",\"TEN_TK\" "
                         + "From \"DM_TK\" where \"SPLITS\"=false order by \"MA_TK\" ";
            dtableMa_TK = new DataTable();
            NpgsqlDataAdapter adap = new NpgsqlDataAdapter(sql, conn);
            adap.Fill(dtableMa_TK);
            conn.Close();
        }
        /// <summary>
        /// Same as `LoadMa_Tk`, for expense-item codes.
        /// </summary>
        private void LoadMa_KMCP()
        {
            //2. OPEN CONNECTION
            NpgsqlConnection conn = new NpgsqlConnection(this.strconnection2);
            conn.Open();
            //3. QUERY STRING
            string sql = "SELECT \"MA_KMCP\",\"TEN_KMCP\" "
                         + "From \"DM_KMCP\" where \"SPLITS\"=false order by \"MA_KMCP\" ";
            dtableMa_KMCP = new DataTable();
            NpgsqlDataAdapter adap = new NpgsqlDataAdapter(sql, conn);
            adap.Fill(dtableMa_KMCP);
            conn.Close();
        }
        /// <summary>
        /// Returns the first table of the loaded workbook, or null when loading reports failure or
        /// throws. Exceptions are shown in an alert, and the reader is flushed in every case.
        /// </summary>
        private DataTable ImportDataFromExcel(string fileName, int intSheetIndex)
        {
            clsExcel excel = null;
            try
            {
                excel = new clsExcel();
                excel.booIsAllowNullValue = true;
                excel.strFilePath = fileName;
                if (excel.loadDataOnExcelFile(intSheetIndex))
                {
                    return excel.dsExcelWorkBook.Tables[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                alert.showDialog("Quá trình load dữ liệu bị lỗi.\nError: " + ex.ToString());
                return null;
            }
            finally
            {
                excel.flush();
            }
        }

        #endregion



        private void frmXuatNhapSoDu_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }









    }

}
