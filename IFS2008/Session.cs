using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using IFS2008_Controls;
using Npgsql;

namespace IFS2008
{
    /// <summary>
    /// Sets frmParent's statics from the settings, as the program does at its start.
    /// The tests call it too, so that they run the forms as the program joins them.
    /// </summary>
    public static class Session
    {
        public static void Load(NameValueCollection settings)
        {
            // The code reads and shows dates day first (dd/MM/yyyy) through the thread's culture; numbers keep
            // the culture's format, the code applies BIEN_HT's separators itself. The dates it writes into SQL
            // text are month first ('3/31/2026'), as the databases read them (DateStyle ISO, MDY).
            CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.DateTimeFormat.DateSeparator = "/";
            culture.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";
            CultureInfo.DefaultThreadCurrentCulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            frmParent.m_strCon = settings["ConnectionString"];
            frmParent.m_strConDBSYS = settings["ConnectionStringSYS"];
            frmParent.m_strNamBC = settings["NamBC"];
            frmParent.m_strMaDV = settings["MaDV"];
            frmParent.m_strMaDVthanhvien = settings["MaDV"];
            frmParent.m_strUser = settings["User"];
            frmParent.m_strLanguage = settings["Language"] ?? "vi";
            frmParent.m_strXMLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["SettingsXml"] ?? "Settings.xml");
            frmParent.m_strBaobieuPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            frmParent.m_strVersion = typeof(Session).Assembly.GetName().Version.ToString();
            try
            {
                LoadFromDatabases();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.ProcessNotShowMessage(ex);
            }
        }

        /// <summary>
        /// BIEN_HT into m_htBienht (and the number separators it names); the user's id (USERS), permission
        /// groups (USER_POSGROUP, POS_GROUP) and the unit's kind (DONVI.MA_LHDV).
        /// </summary>
        private static void LoadFromDatabases()
        {
            Hashtable bienht = new Hashtable();
            foreach (DataRow row in Query(frmParent.m_strCon, "SELECT \"TEN_BIEN\", \"GIA_TRI\" FROM \"BIEN_HT\"").Rows)
                bienht[row["TEN_BIEN"].ToString()] = row["GIA_TRI"] == DBNull.Value ? "" : row["GIA_TRI"].ToString();
            frmParent.m_htBienht = bienht;
            string sepa = bienht["NUMBER_SEPARATOR"] as string;
            if (sepa == "." || sepa == ",")
            {
                frmParent.m_strSepaNumber = sepa;
                frmParent.m_strDecimal = sepa == "," ? "." : ",";
            }

            DataTable user = Query(frmParent.m_strConDBSYS, "SELECT \"USER_ID\" FROM \"USERS\" WHERE \"USER_NAME\" = @p0", frmParent.m_strUser);
            if (user.Rows.Count == 0)
                user = Query(frmParent.m_strCon, "SELECT \"USER_ID\" FROM \"USERS\" WHERE \"USER_NAME\" = @p0", frmParent.m_strUser);
            frmParent.m_strUserID = user.Rows.Count == 0 ? "" : user.Rows[0][0].ToString();

            ArrayList nhom = new ArrayList();
            foreach (DataRow row in Query(frmParent.m_strCon, "SELECT \"POSGROUP_NAME\" FROM \"USER_POSGROUP\" INNER JOIN \"POS_GROUP\" ON \"USER_POSGROUP\".\"POSGROUP_ID\" = \"POS_GROUP\".\"POSGROUP_ID\" WHERE \"USER_ID\" = @p0", frmParent.m_strUserID).Rows)
                nhom.Add(row[0].ToString().Trim());
            frmParent.m_arrNhomquyen = nhom;

            DataTable donvi = Query(frmParent.m_strConDBSYS, "SELECT \"MA_LHDV\" FROM \"DONVI\" WHERE \"MA_DONVI\" = @p0", frmParent.m_strMaDV);
            frmParent.m_strLHDV = donvi.Rows.Count == 0 ? "" : donvi.Rows[0][0].ToString().Trim();
        }

        private static DataTable Query(string con, string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection conn = new NpgsqlConnection(con))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i] ?? (object)DBNull.Value);
                conn.Open();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    dt.Load(dr);
            }
            return dt;
        }
    }
}
