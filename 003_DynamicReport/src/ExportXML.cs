/*
 * Writes one XML file per report code into C:/Temp, each holding a year section and four quarter
 * sections. The unit code is read once from the system database. For each code the file is
 * recreated, the root element and its attributes are written, and a new frmTotalReport is set up
 * for each period and asked to fill the open section through the shared XmlTextWriter. File paths
 * go into ListFileZip and indexOfMaBieu advances once per finished file, both by reference, so the
 * caller sees progress even after a failure; the first failed period stops all remaining work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Reporting.WinForms;
using IFS2008_DataAccess;
using System.IO;
using System.Windows.Forms;
using IFS2008_Controls;

namespace DynamicReport
{
    public class ExportXML
    {
        /* THAM SỐ */
        public  string m_fileExcelPath { get; set; }
        public ReportViewer m_localReport { get; set; }
        public string m_papersize { get; set; }
        public int m_orientation { get; set; }
        public Double m_TopMargin { get; set; }
        public Double m_BottomMargin { get; set; }
        public Double m_LeftMargin { get; set; }
        public Double m_RightMargin { get; set; }
        /* THAM SỐ */
        public bool ExportXML_Core(List<string> arrMaBieuTemp, ref List<string> ListFileZip, CGetData getData, string txt_PathExportXML, string txt_KiBaocao, ref int indexOfMaBieu)
        {
            // Becomes true only when a period export succeeds, so an empty code list returns
            // false.
            bool rs = false;
            // Doubling single quotes keeps the unit code inside the SQL string literal; a null
            // code becomes an empty string.
            string maDV = (frmParent.m_strMaDV ?? "").Replace("'", "''");
            string valUnit = "SELECT  \"MASO_DV_SDNS\" FROM \"DONVI\" WHERE \"MA_DONVI\" = '" + maDV + "'";
            string valueUnit = new CGetData(frmParent.m_strConDBSYS).GetDataAsString(valUnit);

            DateTime dNow = DateTime.Now;
            DateTime date = dNow.Date;
            try
            {
                Directory.CreateDirectory("C:/Temp");
                //Thực hiện mở
                foreach (string reportID in arrMaBieuTemp)
                {
                    string strName = getData.GetDataAsString("select \"TEN_BIEU\"  from \"DM_BAOCAO\" where \"KEY\" = '" + (reportID ?? "").Replace("'", "''") + "'");
                    // The path is added to ListFileZip before the file is written, so a code whose
                    // export fails is still listed.
                    string pathFileExportXML = "C:/Temp/" + reportID + ".xml";
                    ListFileZip.Add(pathFileExportXML);
                    //Mở file lên
                    if (System.IO.File.Exists(pathFileExportXML))
                        System.IO.File.Delete(pathFileExportXML);
                    System.Xml.XmlTextWriter XmlWrt = new System.Xml.XmlTextWriter(File.Create(pathFileExportXML), Encoding.UTF8);
                    XmlWrt.WriteStartDocument();
                    // The root element name is "M" plus the code with spaces removed, e.g. code "B
                    // 02" gives element "MB02".
                    XmlWrt.WriteStartElement("M" + reportID.Replace(" ", ""));
                    XmlWrt.WriteAttributeString("MaQHNS", valueUnit);
                    XmlWrt.WriteAttributeString("Title", strName);
                    // date is today at midnight, formatted with the current culture.
                    XmlWrt.WriteAttributeString("Date", date.ToString());
                    XmlWrt.WriteAttributeString("Nam", frmParent.m_strNamBC);
                    // Pass 0 selects the year (choice index 3, tag Nam); passes 1 to 4 select
                    // choice index 2 with quarter index i - 1, e.g. i = 3 gives "Quý 3", tag Quy3
                    // and quarter index 2.
                    for (int i = 0; i < 5; i++)
                    {
                        frmTotalReport frmTotal = new frmTotalReport();
                        frmTotal.MA_DM_BAOCAO = reportID;
                        
                        string txt_KyBaoCao, TagName;
                        // The static flag is set before loadTotal is called on the new form.
                        frmTotalReport.isExportXML = true;
                        frmTotal.loadTotal();
                        if (i == 0)
                        {
                            txt_KyBaoCao = "Năm " + frmParent.m_strNamBC;
                            TagName = "Nam";
                            frmTotal.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 3;
                        }
                        else
                        {
                            txt_KyBaoCao = "Quý " + i;
                            TagName = "Quy" + i;
                            frmTotal.cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 2;
                            frmTotal.cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = i - 1;
                        }
                        XmlWrt.WriteStartElement(TagName);
                        frmTotal.txtKyBaoCaoFromExportXML = txt_KyBaoCao;

                        // The form writes this period's data inside the element just opened, using
                        // the same writer.
                        rs = frmTotal.ExportXML_BCTH(txt_PathExportXML, ref XmlWrt);
                        if (!rs)
                        {
                            // The file is closed without its end elements; break leaves the period
                            // loop and the check below leaves the code loop, so false is returned.
                            XmlWrt.Close();
                            break;
                        }
                        XmlWrt.WriteEndElement();
                    }
                    if (!rs)
                    {
                        break;
                    }
                    XmlWrt.WriteEndElement();
                    XmlWrt.WriteEndDocument();
                    XmlWrt.Close();
                    // Counts only completed files; the new count is shown through
                    // frmExportXML.updateTitle.
                    indexOfMaBieu++;
                    frmExportXML.updateTitle(indexOfMaBieu);
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as failing to create a file in C:/Temp, is shown to the user
                // and ends the export with false.
                alert.showDialog("Lỗi: "+ ex, alertStyle.Alert);
                return false;
            }
            return rs;
        }
    }
}
