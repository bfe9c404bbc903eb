using System;
using System.Collections.Specialized;
using System.Data;
using IFS2008_Controls;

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
            frmParent.m_strCon = settings["ConnectionString"];
            frmParent.m_strConDBSYS = settings["ConnectionStringSYS"];
            frmParent.m_strNamBC = settings["NamBC"];
            frmParent.m_strMaDV = settings["MaDV"];
            frmParent.m_strMaDVthanhvien = settings["MaDV"];
            frmParent.m_strUser = settings["User"];
            frmParent.m_strLanguage = settings["Language"] ?? "vi";
            frmParent.m_strXMLPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML");
            frmParent.m_strBaobieuPath = AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
