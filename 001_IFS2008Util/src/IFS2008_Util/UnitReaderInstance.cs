using System;
using System.IO;
using System.Xml;

namespace IFS2008_Util
{
    /// <summary>
    /// Reads the unit's id number (mã số đơn vị sử dụng ngân sách) from the XML settings file,
    /// the element UnitIdNumber; "" when the file or the element is missing.
    /// </summary>
    public class UnitReaderInstance
    {
        public static string GetUnitIdNumber(string xmlPath)
        {
            if (string.IsNullOrEmpty(xmlPath) || !File.Exists(xmlPath))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            XmlNodeList nodes = doc.GetElementsByTagName("UnitIdNumber");
            return nodes.Count == 0 ? "" : nodes[0].InnerText.Trim();
        }
    }
}
