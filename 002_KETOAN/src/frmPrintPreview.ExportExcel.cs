/*
 * Exports the voucher shown in the print preview either to an Excel workbook or to a zipped XML
 * file in the java.beans.XMLDecoder format. The export handler first checks that the report type
 * supports the chosen extension. It then confirms that Excel can be started and, for .xls, copies
 * a per-type template from the TEMPXLS folder over the target. Finally it passes the file name and
 * the value table to the builder for the current type. ExportXML maps header values, table rows
 * and footer values through XML\mapdatatojava.xml, saves the result and zips it. The remaining
 * helpers insert and delete worksheet rows, compose cell and date text, and read, round, total and
 * word money amounts in local or foreign currency. Which currency applies depends on comparing
 * TIEN_HT with DONVITIENTE.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Excel = Microsoft.Office.Interop.Excel;
using IFS2008_Controls;
using System.Collections;
using System.Threading;
using System.Xml;
using System.IO;
namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        /// <summary>
        /// Handles an export request for sFileName. Branches are chosen by the fields m_tyreport,
        /// fileName (the report layout name, not the target) and isGiayRutDuToanNGOAI_TE, and by
        /// frmPhieuNN flags. The method shows a warning and returns early when the type cannot be
        /// exported in that format, when Excel cannot be started, or when the template cannot be
        /// copied. Otherwise the matching builder fills the file.
        /// </summary>
        private void crystalReportViewer1_ExportToXLS_EventArgs(string sFileName, Hashtable htbContainAllNewValue)
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The export builders format numbers under the current thread culture, so en-US forces
            // a dot as the decimal separator. The saved culture is put back on every way out, so
            // the screens keep reading dates in the culture the start set.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");// thiết lập dấu thập phân là dấu chấm
            try
            {
                // .xls is accepted for any type at this point. A type with no template is stopped
                // later, when its template is not found.
                if (!sFileName.EndsWith(".xls"))
                {
                    // Any other extension passes only if it is .xml and the report type is one of
                    // the eight listed here. Each of these has an _XML builder in the dispatch
                    // below. For example, a .pdf target, or a .xml target for PhieuThu, shows the
                    // "not supported" warning.
                    if (!(sFileName.EndsWith(".xml") && (m_tyreport == TypeReport.Bangkechungtuthanhtoan || m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan || m_tyreport == TypeReport.GiayDeNghiThanhToanTamUngVDTC203 || m_tyreport == TypeReport.UyNhiemChi || m_tyreport == TypeReport.RutTienMat || m_tyreport == TypeReport.Rutvondautu || m_tyreport == TypeReport.GiayNopTraKinhPhiBangTienMat || m_tyreport == TypeReport.GiayDeNghiThanhToanTamUngVDTC302)))
                    {
                        alert.showDialog("Không hỗ trợ kết xuất chứng từ này", alertStyle.Warning);
                        Thread.CurrentThread.CurrentCulture = culture;
                        return;
                    }
                }
                // Starting an Excel instance here only tests that Excel automation works. The
                // probe runs for .xml targets as well, so an XML export also fails with
                // msgNotFoundExcelApp on a machine where Excel cannot be started.
                Excel.Application oExcelKTra = new Excel.ApplicationClass();
                if (oExcelKTra == null)
                {
                    alert.showDialog(msgNotFoundExcelApp, alertStyle.Warning); Thread.CurrentThread.CurrentCulture = culture; return;
                }
                else
                {
                    // The probe instance is closed at once. The builders work with their own Excel
                    // objects.
                    oExcelKTra.Quit();
                }
            }
            catch (Exception)
            {
                // A COM failure from creating the Excel object lands here and gets the same
                // message as a null result.
                alert.showDialog(msgNotFoundExcelApp, alertStyle.Warning);
                Thread.CurrentThread.CurrentCulture = culture;
                return;
            }
            // For a workbook target, the per-type template is picked and copied onto sFileName
            // before any builder runs, so each builder writes into a fresh copy of the template.
            if (sFileName.EndsWith(".xls"))
            {
                string fileNameXLS = "";
                // Templates live in a TEMPXLS folder under the application start-up folder, and
                // each name below must exist there.
                string dir = Application.StartupPath + "\\TEMPXLS\\";
                // This selection must stay in step with the dispatch switch further down: the same
                // branch tests decide both the template and the builder. If they diverge, a
                // builder writes into the wrong layout.
                switch (m_tyreport)
                {
                    case TypeReport.Bangkechungtuthanhtoan:
                        {
                            fileNameXLS = "BANGKECHUNGTUTHANHTOAN.xls";
                            break;
                        }
                    case TypeReport.Bangkechitietchungtuketoan:
                        {
                            fileNameXLS = "BANGKECHITIETCHUNGTU.xls";
                            break;
                        }
                    case TypeReport.DutoanngansachKiemChuyenkhoan:
                        {
                            // Three templates exist for this type: foreign currency when
                            // isGiayRutDuToanNGOAI_TE is set, otherwise one of two chosen by
                            // frmPhieuNN.blbieucothueNS.
                            if (!isGiayRutDuToanNGOAI_TE)
                            {
                                if (frmPhieuNN.blbieucothueNS)
                                {
                                    fileNameXLS = "RUTDUTOANNGANSACH.xls";
                                }
                                else
                                {
                                    fileNameXLS = "RUTDUTOANNGANSACH_A.xls";
                                }
                            }
                            else
                            {
                                fileNameXLS = "RUTDUTOANNGANSACHNTE.xls";
                            }
                            break;
                        }
                    case TypeReport.GiaycamketchiNSNN:
                        {
                            fileNameXLS = "CAMKETCHINSNN.xls";
                            break;
                        }
                    case TypeReport.PhieuKeToan:
                        {
                            fileNameXLS = "KETOAN.xls";
                            break;
                        }
                    case TypeReport.PhieuThu:
                        {
                            // The layout name decides the receipt template. If it contains none of
                            // A5, InKim or A4, the detailed A4 template is used. If it contains A5
                            // or A42, the A5 template is used. Otherwise it contains A4 (and not
                            // A42), and InKim wins over plain A4. For example, a name containing
                            // "A42" uses the A5 template even though it also contains "A4".
                            if (!fileName.Contains("A5") && !fileName.Contains("InKim") && !fileName.Contains("A4"))
                            {
                                fileNameXLS = "PHIEUTHU_CHITIETA4.xls";
                            }
                            else
                            {
                                // The A42 test must come before the InKim test. A name with both
                                // A42 and InKim therefore gets the A5 template, not the InKim one.
                                if (fileName.Contains("A5") || fileName.Contains("A42"))
                                {
                                    fileNameXLS = "PHIEUTHU2KHO_A5.xls";
                                }
                                else
                                {
                                    if (fileName.Contains("InKim"))
                                    {
                                        fileNameXLS = "PHIEUTHUINKIM.xls";
                                    }
                                    else
                                    {
                                        fileNameXLS = "PHIEUTHU2KHO_A4.xls";
                                    }
                                }
                            }
                            break;
                        }
                    case TypeReport.BienLaiThu:
                        {
                            fileNameXLS = "BIENLAITHU2KHO_A5.xls";
                            break;
                        }
                    case TypeReport.BienLaiThuPhiLePhi:
                        {
                            fileNameXLS = "BIENLAITHUPHILEPHI2KHO_A5.xls";
                            break;
                        }
                    case TypeReport.PhieuChi:
                        {
                            // Same selection rules as the receipt case above, applied to the
                            // payment voucher templates.
                            if (!fileName.Contains("A5") && !fileName.Contains("InKim") && !fileName.Contains("A4"))
                            {
                                fileNameXLS = "PHIEUCHI_CHITIETA4.xls";
                            }
                            else
                            {
                                if (fileName.Contains("A5") || fileName.Contains("A42"))
                                {
                                    fileNameXLS = "PHIEUCHI2KHO_A5.xls";
                                }
                                else
                                {
                                    if (fileName.Contains("InKim"))
                                    {
                                        fileNameXLS = "PHIEUCHIINKIM.xls";
                                    }
                                    else
                                    {
                                        fileNameXLS = "PHIEUCHI2KHO_A4.xls";
                                    }
                                }
                            }
                            break;
                        }
                    case TypeReport.Rutvondautu:
                        {
                            fileNameXLS = "RUTVONDAUTU.xls";
                            break;
                        }
                    case TypeReport.UyNhiemChi:
                        {
                            // frmPhieuNN.blbieucothueUNC picks between the two payment-order
                            // layouts. The dispatch below uses the same flag to pick the matching
                            // builder.
                            if (frmPhieuNN.blbieucothueUNC)
                            {
                                fileNameXLS = "UYNHIEMCHI.xls";
                            }
                            else
                            {
                                fileNameXLS = "UYNHIEMCHI_A.xls";
                            }
                            break;
                        }
                    case TypeReport.RutTienMat:
                        {
                            fileNameXLS = "RUTTIENMAT.xls";
                            break;
                        }
                    case TypeReport.NopTienMatVaoTK:
                        {
                            fileNameXLS = "NOPTIENMATVAOTK.xls";
                            break;
                        }
                    case TypeReport.GiayNopTraKinhPhiBangTienMat:
                        {
                            fileNameXLS = "NOPTRAKINHPHI.xls";
                            break;
                        }
                    case TypeReport.GiayNopTraVDTBangTienMat:
                        {
                            fileNameXLS = "NOPTRAVONDAUTU.xls";
                            break;
                        }
                    case TypeReport.GiayDeNghiThanhToanTamUngVDTC203:
                        {
                            fileNameXLS = "DENGHITHANHTOANC203.xls";
                            break;
                        }
                    case TypeReport.GiayDeNghiThanhToanTamUngVDTC302:
                        {
                            fileNameXLS = "DENGHITHANHTOANC302.xls";
                            break;
                        }
                }
                // A type missing from the switch leaves fileNameXLS empty, so this checks the
                // folder path itself. File.Exists returns false for a directory, so such a type
                // ends at the "not found" message.
                if (File.Exists(dir + fileNameXLS))
                {
                    try
                    {
                        // The old target is deleted first because File.Copy without overwrite
                        // throws when the destination exists.
                        if (File.Exists(sFileName))
                            File.Delete(sFileName);
                        File.Copy(dir + fileNameXLS, sFileName);
                    }
                    catch (Exception)
                    {
                        // A delete or copy failure is treated as the target being open in another
                        // program, and the user is asked to close it and export again.
                        alert.showDialog("Nếu " + sFileName + " đang được mở bạn hãy đóng lại trước rồi mới Export !", alertStyle.Error);
                        Thread.CurrentThread.CurrentCulture = culture;
                        return;
                    }
                }
                else
                {
                    // The message shows the full template path, so the user can see which file is
                    // missing from TEMPXLS.
                    alert.showDialog("Không tìm thấy " + dir + fileNameXLS + " !", alertStyle.Error);
                    Thread.CurrentThread.CurrentCulture = culture;
                    return;
                }
            }

            // Picks the builder for the report type. For types that allow .xml, the extension
            // chooses between the _XML builder and the workbook builder. Types without an _XML
            // variant only reach here with .xls, because other extensions were rejected above.
            switch (m_tyreport)
            {
                case TypeReport.Bangkechungtuthanhtoan:
                    if (sFileName.EndsWith(".xml"))
                        ExportGBANGKECHUNGTUTHANHTOAN_XML(sFileName, htbContainAllNewValue);
                    else
                        ExportGBANGKECHUNGTUTHANHTOAN(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.Bangkechitietchungtuketoan:
                    ExportGBANGKECHITIETCHUNGTUKETOAN(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.DutoanngansachKiemChuyenkhoan:
                    if (!isGiayRutDuToanNGOAI_TE)
                    {
                        if (frmPhieuNN.blbieucothueNS)
                        {
                            if (sFileName.EndsWith(".xml"))
                                ExportGRutDuToanNganSach_XML(sFileName, htbContainAllNewValue);
                            else
                                ExportGRutDuToanNganSach(sFileName, htbContainAllNewValue);
                        }
                        else
                        {
                            if (sFileName.EndsWith(".xml"))
                                ExportGRutDuToanNganSach_A_XML(sFileName, htbContainAllNewValue);
                            else
                                ExportGRutDuToanNganSach_A(sFileName, htbContainAllNewValue);
                        }
                    }
                    else
                    {
                        if (sFileName.EndsWith(".xml"))
                            ExportGRutDuToanNganSachNTE_XML(sFileName, htbContainAllNewValue);
                        else
                            ExportGRutDuToanNganSachNTE(sFileName, htbContainAllNewValue);
                    }
                    break;
                case TypeReport.GiaycamketchiNSNN:
                    ExportGCamketchiNSNN(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.PhieuKeToan:
                    ExportGKETOAN(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.PhieuThu:
                    // These must be the same tests used to choose the receipt template, so the
                    // builder matches the copied layout.
                    if (!fileName.Contains("A5") && !fileName.Contains("InKim") && !fileName.Contains("A4"))
                    {
                        ExportPHIEUTHU_CHITIET(sFileName, htbContainAllNewValue);
                    }
                    else
                    {
                        if (fileName.Contains("A5") || fileName.Contains("A42"))
                        {
                            ExportPHIEUTHU2KHO_A5(sFileName, htbContainAllNewValue);
                        }
                        else
                        {
                            if (fileName.Contains("InKim"))
                            {
                                ExportPHIEUTHUINKIM(sFileName, htbContainAllNewValue);
                            }
                            else
                            {
                                ExportPHIEUTHU2KHO_A4(sFileName, htbContainAllNewValue);
                            }
                        }
                    }
                    break;
                case TypeReport.BienLaiThu:
                    ExportBIENLAITHU2KHO_A5(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.BienLaiThuPhiLePhi:
                    ExportBIENLAITHUPHILEPHI2KHO_A5(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.PhieuChi:
                    // These mirror the payment voucher template tests above.
                    if (!fileName.Contains("A5") && !fileName.Contains("InKim") && !fileName.Contains("A4"))
                    {
                        ExportPHIEUCHI_CHITIET(sFileName, htbContainAllNewValue);
                    }
                    else
                    {
                        if (fileName.Contains("A5") || fileName.Contains("A42"))
                        {
                            ExportPHIEUCHI2KHO_A5(sFileName, htbContainAllNewValue);
                        }
                        else
                        {
                            if (fileName.Contains("InKim"))
                            {
                                ExportPHIEUCHIINKIM(sFileName, htbContainAllNewValue);
                            }
                            else
                            {
                                ExportPHIEUCHI2KHO_A4(sFileName, htbContainAllNewValue);
                            }
                        }
                    }
                    break;
                case TypeReport.Rutvondautu:
                    if (sFileName.EndsWith(".xml"))
                        ExportGRUTVONDAUTU_XML(sFileName, htbContainAllNewValue);
                    else
                        ExportGRUTVONDAUTU(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.UyNhiemChi:
                    // This flag must be the one that chose the payment-order template, so the _A
                    // builders write into the _A layout.
                    if (frmPhieuNN.blbieucothueUNC)
                    {
                        if (sFileName.EndsWith(".xml"))
                            ExportGUYNHIEMCHI_XML(sFileName, htbContainAllNewValue);
                        else
                            ExportGUYNHIEMCHI(sFileName, htbContainAllNewValue);
                    }
                    else
                    {
                        if (sFileName.EndsWith(".xml"))
                            ExportGUYNHIEMCHI_A_XML(sFileName, htbContainAllNewValue);
                        else
                            ExportGUYNHIEMCHI_A(sFileName, htbContainAllNewValue);
                    }
                    break;
                case TypeReport.RutTienMat:
                    if (sFileName.EndsWith(".xml"))
                        ExportGRutTienMat_XML(sFileName, htbContainAllNewValue);
                    else
                        ExportGRutTienMat(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.NopTienMatVaoTK:
                    ExportGNopTienMatVaoTK(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.GiayNopTraKinhPhiBangTienMat:
                    if (sFileName.EndsWith(".xml"))
                        ExportGNOPTRAKINHPHI_XML(sFileName, htbContainAllNewValue);
                    else
                        ExportGNOPTRAKINHPHI(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.GiayNopTraVDTBangTienMat:
                    ExportGNOPTRAVONDAUTU(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC203:
                    if (sFileName.EndsWith(".xml"))
                        ExportGDENGHITHANHTOANC203_XML(sFileName, htbContainAllNewValue);
                    else
                        ExportGDENGHITHANHTOANC203(sFileName, htbContainAllNewValue);
                    break;
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC302:
                    if (sFileName.EndsWith(".xml"))
                        ExportGDENGHITHANHTOANC302_XML(sFileName, htbContainAllNewValue);
                    else
                        ExportGDENGHITHANHTOANC302(sFileName, htbContainAllNewValue);
                    break;
            }
            // Restores the culture saved on entry after a builder returns normally.
            Thread.CurrentThread.CurrentCulture = culture;
        }
        /// <summary>
        /// Writes an XMLDecoder document for the entry named exportName in XML\mapdatatojava.xml.
        /// Header and footer items take their values from htbContainAllNewValue by each item's map
        /// key. The datatable element turns each row of dtData into an "add" call on a list object.
        /// The saved .xml is then replaced by a .zip holding it. The outcome is reported with a
        /// dialog and nothing is returned to the caller.
        /// </summary>
        private void ExportXML(string fileName, string exportName, Hashtable htbContainAllNewValue, DataTable dtData)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With the resolver cleared, external references in the mapping file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                // The mapping file is found relative to the application base directory, not the
                // working directory.
                string xmlPathname = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"XML\mapdatatojava.xml");
                doc.Load(xmlPathname);
                string className = "";
                string templateRowName = "";
                string pronamenode = string.Empty;
                string datatype = "string";
                string value = "";
                // Entries are matched on their name attribute. When no entry matches, nothing is
                // written and the success message below is still shown.
                XmlNode node = doc.DocumentElement.SelectSingleNode(string.Format("export[@name='{0}']", exportName));

                if (node != null)
                {
                    // Every entry needs a class attribute. A missing one throws here and ends in
                    // the failure message.
                    className = node.Attributes["class"].Value;
                    StringBuilder sb = new StringBuilder();
                    // The prologue and the java and object elements opened here are closed only
                    // after the footer is written.
                    sb.AppendLine(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                    sb.AppendLine(@"<java class=""java.beans.XMLDecoder"" version=""1.7.0_79"">");
                    sb.AppendLine(string.Format("<object class=\"{0}\">", className));
                    XmlNode nodeHeader = node.SelectSingleNode("header");
                    if (nodeHeader != null)
                    {
                        XmlNodeList nodes = nodeHeader.SelectNodes("item");
                        if (nodes != null && nodes.Count > 0)
                        {
                            foreach (XmlNode item in nodes)
                            {
                                // The type is reset for each item, so an item without a datatype
                                // attribute is written as string.
                                datatype = "string";
                                datatype = item.Attributes["datatype"] != null ? item.Attributes["datatype"].Value : datatype;
                                string map = item.Attributes["map"].Value;
                                // A map key absent from the table, or holding null, yields an
                                // empty value.
                                value = htbContainAllNewValue[map] != null ? htbContainAllNewValue[map].ToString() : string.Empty;
                                pronamenode = item.Attributes["name"].Value;
                                string resultstr = "";
                                // An empty value is written as a property element with no value
                                // inside it.
                                if (value.Equals(""))
                                {
                                    resultstr = string.Format("<void property=\"{0}\"></void>", pronamenode);
                                }
                                else
                                {
                                    // The datatype text becomes the element name, and the value is
                                    // escaped for XML. For example, datatype "double", value
                                    // "12.5" and name "soTien" give <void
                                    // property="soTien"><double>12.5</double></void>.
                                    resultstr = string.Format("<void property=\"{0}\"><{1}>{2}</{1}></void>", pronamenode, datatype, System.Security.SecurityElement.Escape(value));
                                }
                                sb.AppendLine(resultstr);
                            }
                        }
                    }
                    XmlNode nodeBody = node.SelectSingleNode("body");
                    if (nodeBody != null)
                    {
                        XmlNode nodeTable = nodeBody.SelectSingleNode("datatable");
                        if (nodeTable != null)
                        {
                            // A datatable element without a templaterow attribute throws here. The
                            // list property name and class default to empty text when absent.
                            templateRowName = nodeTable.Attributes["templaterow"].Value;
                            string datatableName = nodeTable.Attributes["name"] != null ? nodeTable.Attributes["name"].Value : string.Empty;
                            string datatableClass = nodeTable.Attributes["class"] != null ? nodeTable.Attributes["class"].Value : string.Empty;
                            XmlNodeList nd = nodeTable.SelectNodes("column");
                            if (nd != null && nd.Count > 0)
                            {
                                // Both tables are keyed by the column's map attribute, which must
                                // equal a dtData column name. Hashtable.Add throws on a repeated
                                // map, so duplicate columns in the mapping end in the failure
                                // message.
                                Hashtable htbMapToName = new Hashtable();
                                Hashtable htbMapToDatatype = new Hashtable();
                                foreach (XmlNode it in nd)
                                {
                                    htbMapToName.Add(it.Attributes["map"].Value, it.Attributes["name"].Value);
                                    // A column without a datatype takes the current value of
                                    // datatype. After the header loop, that is the last header
                                    // item's type, or "string" when there were no header items.
                                    string _datatype = it.Attributes["datatype"] != null ? it.Attributes["datatype"].Value : datatype;
                                    htbMapToDatatype.Add(it.Attributes["map"].Value, _datatype);
                                }
                                // With no rows, the list property is left out of the document
                                // entirely.
                                if (dtData.Rows.Count > 0)
                                {
                                    sb.AppendLine(string.Format("<void property=\"{0}\">", datatableName));
                                    sb.AppendLine(string.Format("<object class=\"{0}\">", datatableClass));
                                    string pronamedata = string.Empty;
                                    foreach (DataRow dr in dtData.Rows)
                                    {
                                        sb.AppendLine(@"<void method=""add"">");
                                        sb.AppendLine(string.Format("<object class=\"{0}\">", templateRowName));
                                        foreach (DataColumn dc in dtData.Columns)
                                        {
                                            // dtData columns with no mapping are skipped, so a row
                                            // object only gets the mapped properties.
                                            if (htbMapToDatatype[dc.ColumnName] != null && htbMapToName[dc.ColumnName] != null)
                                            {
                                                datatype = htbMapToDatatype[dc.ColumnName].ToString();
                                                pronamedata = htbMapToName[dc.ColumnName].ToString();
                                                // A DBNull cell turns into empty text and is written
                                                // as an empty property.
                                                value = dr[dc.ColumnName].ToString();
                                                string resultstr = string.Empty;
                                                // A non-empty timestamp column is written as a
                                                // java.sql.Timestamp built from milliseconds. An
                                                // empty one goes to the plain branch and becomes an
                                                // empty property.
                                                if (datatype == "timestamp" && value.Length > 0)
                                                {
                                                    if (value.Equals(""))
                                                    {
                                                        resultstr = string.Format("<void property=\"{0}\"></void>", pronamedata);
                                                    }
                                                    else
                                                    {
                                                        // DateTime.Parse reads the cell text under the
                                                        // current thread culture, and text it cannot read
                                                        // throws into the failure message.
                                                        long valuetimestamp = ConvertToTimestamp(DateTime.Parse(value));
                                                        resultstr = string.Format("<void property=\"{0}\"><object  class=\"java.sql.Timestamp\"><long>{1}</long></object></void>", pronamedata, valuetimestamp);
                                                    }
                                                }
                                                else
                                                    if (value.Equals(""))
                                                    {
                                                        resultstr = string.Format("<void property=\"{0}\"></void>", pronamedata);
                                                    }
                                                    else
                                                    {
                                                        resultstr = string.Format("<void property=\"{0}\"><{1}>{2}</{1}></void>", pronamedata, datatype, System.Security.SecurityElement.Escape(value));
                                                    }
                                                sb.AppendLine(resultstr);
                                            }
                                        }
                                        sb.AppendLine(@"</object>");
                                        sb.AppendLine(@"</void>");
                                    }
                                    sb.AppendLine(@"</object>");
                                    sb.AppendLine(@"</void>");
                                }

                            }
                        }

                        // The footer, the closing elements, the save and the zip all sit inside
                        // the body branch. An entry without a body element therefore produces no
                        // file.
                        XmlNode nodeFooter = node.SelectSingleNode("footer");
                        if (nodeFooter != null)
                        {
                            XmlNodeList nodes = nodeFooter.SelectNodes("item");
                            if (nodes != null && nodes.Count > 0)
                            {
                                foreach (XmlNode item in nodes)
                                {
                                    datatype = "string";
                                    datatype = item.Attributes["datatype"] != null ? item.Attributes["datatype"].Value : datatype;
                                    string map = item.Attributes["map"].Value.ToString();
                                    value = htbContainAllNewValue[map] != null ? htbContainAllNewValue[map].ToString() : string.Empty;
                                    pronamenode = item.Attributes["name"].Value;
                                    string resultstr = "";
                                    if (value.Equals(""))
                                    {
                                        resultstr = string.Format("<void property=\"{0}\"></void>", pronamenode);
                                    }
                                    else
                                    {
                                        resultstr = string.Format("<void property=\"{0}\"><{1}>{2}</{1}></void>", pronamenode, datatype, System.Security.SecurityElement.Escape(value));
                                    }
                                    // These four footer properties hold dates. When non-empty they
                                    // are rewritten as Timestamp objects, whatever their datatype
                                    // attribute says.
                                    if (pronamenode == "ngayChungTu" || pronamenode == "ngayHoaDon" || pronamenode == "ngayKy" || pronamenode == "nguoinhanNgaycapCmnd")
                                    {
                                        if (value.Length > 0)
                                        {
                                            if (value.Equals(""))
                                            {
                                                resultstr = string.Format("<void property=\"{0}\"></void>", pronamenode);
                                            }
                                            else
                                            {
                                                long valuetimestamp = ConvertToTimestamp(DateTime.Parse(value));
                                                resultstr = string.Format("<void property=\"{0}\"><object  class=\"java.sql.Timestamp\"><long>{1}</long></object></void>", pronamenode, valuetimestamp);
                                            }
                                        }
                                    }
                                    sb.AppendLine(resultstr);
                                }
                            }
                        }

                        sb.AppendLine(@"</object>");
                        sb.AppendLine(@"</java>");

                        // Loading the built text back checks that it is well-formed XML. A bad
                        // document throws here and is never saved.
                        XmlDocument docdata = new XmlDocument();
                        docdata.XmlResolver = null;
                        docdata.LoadXml(sb.ToString());
                        docdata.Save(fileName);
                        if (System.IO.File.Exists(fileName))
                        {
                            // Replace swaps every ".xml" in the path, not just the extension.
                            string zippedFileName = fileName.Replace(".xml", ".zip");

                            // Assumes a folder in the path. A bare file name makes LastIndexOf
                            // return -1 and Substring throw.
                            string folderName = fileName.Substring(0, fileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

                            // FileInfo supplies the entry name without folders and the write time
                            // stamped on the entry.
                            System.IO.FileInfo fI = new System.IO.FileInfo(fileName);

                            // File.Create overwrites an existing zip of the same name.
                            ICSharpCode.SharpZipLib.Zip.ZipOutputStream outstream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(zippedFileName));
                            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(ICSharpCode.SharpZipLib.Zip.ZipEntry.CleanName(fI.Name));
                            entry.DateTime = fI.LastWriteTime;

                            outstream.PutNextEntry(entry);
                            // Level 9 is the strongest Deflate setting. It is set after the entry
                            // is opened and before any data is written.
                            outstream.SetLevel(9);

                            byte[] buff = new byte[4096];

                            using (FileStream srcStream = System.IO.File.OpenRead(fileName))
                            {
                                int len;
                                // Copies the saved XML into the entry in 4096-byte chunks until
                                // Read returns 0. The last pass writes zero bytes.
                                do
                                {
                                    len = srcStream.Read(buff, 0, buff.Length);

                                    outstream.Write(buff, 0, len);
                                }
                                while (len > 0);
                            }
                            outstream.CloseEntry();

                            // Because the zip stream owns the file stream, Close also closes the
                            // .zip file.
                            outstream.IsStreamOwner = true;
                            outstream.Finish();
                            outstream.Close();
                            // Only the .zip remains after a successful export.
                            File.Delete(fileName);
                        }
                    }
                }

                alert.showDialog("Kết xuất thành công.", alertStyle.Warning);
            }
            catch (Exception err)
            {
                // Any exception from loading, building, saving or zipping ends here, and only the
                // failure message reaches the user.
                alert.showDialog("Kết xuất thất bại.", alertStyle.Error);
            }
        }
        private long ConvertToTimestamp(DateTime value)
        {
            // Converts to Unix milliseconds, as java.sql.Timestamp(long) takes them: 621355968000000000 is the
            // tick count of 1970-01-01 00:00 UTC and 10000 ticks make one millisecond. Example: 1970-01-02 00:00
            // UTC gives 86400000. Converting to UTC first means a local date is shifted by the machine's offset
            // (read back in the same time zone it is that date again), and integer division drops any fraction.
            return (value.ToUniversalTime().Ticks - 621355968000000000) / 10000;
        }
        /// <summary>
        /// Returns the template name for the secondary report type in _TypeReportOther. None and
        /// unknown values return empty text, which callers must treat as "no template".
        /// </summary>
        private string GetFileOther()
        {
            string fileNameXLS = string.Empty;
            switch (_TypeReportOther)
            {
                case TypeReportOther.ChungTuKetChuyen:
                    fileNameXLS = "ChungTuKETCHUYEN.xls";
                    break;
                case TypeReportOther.ChungTuKhoanMuc:
                    fileNameXLS = "BangKeChiTietCTKT_KM.xls";
                    break;
                case TypeReportOther.None:
                    break;
                default:
                    break;
            }
            return fileNameXLS;
        }
        /// <summary>
        /// Dispatches the secondary report types in step with GetFileOther. None and unknown values
        /// do nothing.
        /// </summary>
        private void ExportOther(string sFileName, Hashtable htbContainAllNewValue)
        {
            switch (_TypeReportOther)
            {
                case TypeReportOther.ChungTuKetChuyen:
                    ExportChungTuKetChuyen(sFileName, htbContainAllNewValue);
                    break;
                case TypeReportOther.ChungTuKhoanMuc:
                    ExportChungTuKhoanMuc(sFileName, htbContainAllNewValue);
                    break;
                case TypeReportOther.None:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Deletes the row at iStart numRowDel times. Each deletion pulls the rows below up, so
        /// consecutive rows go. For example, iStart 10 and numRowDel 3 remove the rows that were at
        /// 10, 11 and 12.
        /// </summary>
        private void DELETE_ROWEXCEL(Excel._Worksheet worksheet, int iStart, int numRowDel)
        {
            for (int i = 0; i < numRowDel; i++)
            {
                // A failure in one pass is swallowed and the loop goes on with the next pass.
                try
                {
                    Excel.Range delRange = (Excel.Range)worksheet.Rows[iStart, System.Reflection.Missing.Value];
                    delRange.Select();
                    delRange.Delete(Excel.XlDirection.xlUp);
                }
                catch (Exception ex)
                { }
            }
        }
        /// <summary>
        /// Inserts a whole row at iStart, which pushes the old row down to iStart+1, then copies
        /// that row onto the new one, so it takes the same contents and format. Repeated number
        /// times with iStart 5 and number 2, rows 5 and 6 become copies and the original ends up at
        /// row 7.
        /// </summary>
        private void INSERTROWEXCEL(Excel._Worksheet worksheet, int iStart, int number)
        {
            for (int i = 0; i < number; i++)
            {
                try
                {
                    Excel.Range delRange = worksheet.Rows[iStart, System.Reflection.Missing.Value] as Excel.Range;
                    delRange.Select();
                    delRange.Insert(Excel.XlDirection.xlUp);
                    Excel.Range sourceCopy = worksheet.Rows[iStart + 1, System.Reflection.Missing.Value] as Excel.Range;
                    sourceCopy.Copy(worksheet.Rows[iStart, System.Reflection.Missing.Value] as Excel.Range);
                    
                }
                catch (Exception ex)
                { }
            }
           
        }
        /// <summary>
        /// Formats a date as a leading space then day/month/year without zero padding. For example,
        /// day 5 of month 3 gives " 5/3/" followed by the year.
        /// </summary>
        private string GetFormatDate(object dt)
        {
            if (dt == null)
                return "";
            // 1 January 1970 serves as the "no date" value. Text that Convert.ToDateTime cannot
            // read stays at it, so an unreadable date and that real date both give empty text.
            DateTime d = new DateTime(1970, 01, 01);
            try
            {
                d = System.Convert.ToDateTime(dt);
            }
            catch { }
            if (d.Day == 1 && d.Month == 1 && d.Year == 1970)
                return "";
            return " " + d.Day + "/" + d.Month + "/" + d.Year; ;
        }
        /// <summary>
        /// Same rules as GetFormatDate, but the date is written out in words with Ngày, tháng and
        /// năm before the day, month and year.
        /// </summary>
        private string GetFormatDatebangchu(object dt)
        {
            if (dt == null)
                return "";
            DateTime d = new DateTime(1970, 01, 01);
            try
            {
                d = System.Convert.ToDateTime(dt);
            }
            catch { }
            if (d.Day == 1 && d.Month == 1 && d.Year == 1970)
                return "";
            return " Ngày " + d.Day + " tháng " + d.Month + " năm " + d.Year; ;
        }
        /// <summary>
        /// Does not write the cell. It returns the cell's displayed text, trimmed, plus a space and
        /// newValue, or a space and newValue alone when isAddOldValue is false. The caller must
        /// store the result. columNAME is a column letter such as "B".
        /// </summary>
        private string SETVALUECELL(Excel._Worksheet worksheet, string columNAME, int rowIndex, string newValue, bool isAddOldValue = true)
        {
            string gtriMoi = "";
            try
            {
                Excel.Range r = (Excel.Range)worksheet.Cells[rowIndex, columNAME];
                if (isAddOldValue)
                    gtriMoi = r.Text.ToString().Trim() + " " + newValue;
                else
                    gtriMoi = " " + newValue;
            }
            catch (Exception ex)
            { }
            // A failure reading the cell returns empty text, so the caller would write an empty
            // value.
            return gtriMoi;
        }
        /// <summary>
        /// Returns the cell's displayed text, trimmed, with every FineKiTu replaced by newValue,
        /// without writing it. A null or empty FineKiTu makes Replace throw, and the method returns
        /// empty text.
        /// </summary>
        private string SETVALUECELLByReplace(Excel._Worksheet worksheet, string columNAME, int rowIndex, string newValue, string FineKiTu)
        {
            string gtriMoi = "";
            try
            {
                Excel.Range r = (Excel.Range)worksheet.Cells[rowIndex, columNAME];
                gtriMoi = r.Text.ToString().Trim().Replace(FineKiTu, newValue);
            }
            catch (Exception ex)
            { }
            return gtriMoi;
        }

        /// <summary>
        /// Reads the row's amount from SO_TIEN in local currency or NGOAI_TE in foreign currency,
        /// with banker's rounding. For example, in local currency "1234.5" gives 1234 and "1235.5"
        /// gives 1236.
        /// </summary>
        private decimal LaySoTien(Hashtable htbContainAllNewValue, DataRow ir)
        {
            decimal SO_TIEN = 0;
            string NameTien = string.Empty;
            // The values are compared with object.Equals, so equal strings held in separate
            // objects count as equal, as do two nulls. Differing values send the row to NGOAI_TE.
            if (object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
                NameTien = "SO_TIEN";
            else
                NameTien = "NGOAI_TE";
            try
            {
                // An empty cell leaves the amount at 0. A missing column or unreadable number is
                // caught and also returns 0.
                if (ir[NameTien].ToString().Trim() != string.Empty)
                {
                    SO_TIEN = Convert.ToDecimal(ir[NameTien].ToString().Trim());
                    // If the conversion succeeds but DINHDANG_NTE is missing or not a number, the
                    // catch keeps the unrounded amount already stored.
                    if (NameTien == "NGOAI_TE")
                        SO_TIEN = Decimal.Round(SO_TIEN, Convert.ToInt32(htbContainAllNewValue["DINHDANG_NTE"].ToString()), MidpointRounding.ToEven);
                    else
                        SO_TIEN = Decimal.Round(SO_TIEN, 0, MidpointRounding.ToEven);
                }
            }
            catch { }
            return SO_TIEN;
        }

        /// <summary>
        /// Returns the amount in words from Dichso.DIchso, with the currency name adjusted for
        /// foreign-currency vouchers.
        /// </summary>
        private string DocSo(Hashtable htbContainAllNewValue, decimal sotien)
        {
            string BangChu = "";
            BangChu = Dichso.DIchso(sotien);
            // Object references are compared here, unlike LaySoTien. When the currencies differ, every
            // occurrence of the TIEN_HT text in the words is replaced by the DONVITIENTE text, so
            // the words produced by Dichso must contain the TIEN_HT text exactly.
            if (htbContainAllNewValue["TIEN_HT"] != htbContainAllNewValue["DONVITIENTE"])
                BangChu = BangChu.Replace(htbContainAllNewValue["TIEN_HT"].ToString(), htbContainAllNewValue["DONVITIENTE"].ToString());
            return BangChu;
        }
        /// <summary>
        /// Sums one column of dtSource. A null table, no rows or a missing column gives 0. Each
        /// cell goes through its text, so a DBNull cell throws and the exception reaches the
        /// caller. For example, "100" and "250.5" under en-US sum to 350.5.
        /// </summary>
        private decimal TinhTongCotSoTien(DataTable dtSource, string column)
        {
            decimal tong = 0;
            if (dtSource == null || dtSource.Rows.Count == 0 || !dtSource.Columns.Contains(column))
                return tong;
            foreach (DataRow ir in dtSource.Rows)
            {
                tong += Convert.ToDecimal(ir[column].ToString());
            }
            return tong;
        }
        private decimal LayTongSotienTrong_htbContainAllNewValue(Hashtable htbContainAllNewValue)
        {
            Decimal _Tongsotien = 0;
            // Same value comparison as in LaySoTien. Foreign-currency vouchers total TONGNGOAITE at
            // DINHDANG_NTE decimals, and local ones total SOTIENSO at zero decimals, both with
            // banker's rounding. A missing key throws.
            if (!object.Equals(htbContainAllNewValue["TIEN_HT"], htbContainAllNewValue["DONVITIENTE"]))
            {
                _Tongsotien = Convert.ToDecimal(htbContainAllNewValue["TONGNGOAITE"].ToString());
                _Tongsotien = Decimal.Round(_Tongsotien, Convert.ToInt32(htbContainAllNewValue["DINHDANG_NTE"].ToString()), MidpointRounding.ToEven);
            }
            else
            {
                _Tongsotien = Convert.ToDecimal(htbContainAllNewValue["SOTIENSO"].ToString());
                _Tongsotien = Decimal.Round(_Tongsotien, 0, MidpointRounding.ToEven);
            }
            return _Tongsotien;
        }
        /// <summary>
        /// Builds the exchange-rate line. The rate from TYGIATHUCTE and the TIEN_HT name are
        /// appended only when the two currency entries are different objects. Otherwise the label
        /// is returned alone and the line prints with no rate.
        /// </summary>
        private string GetStringTygia(Hashtable htbContainAllNewValue)
        {
            string Strtygia = "+ Tỷ giá ngoại tệ (Vàng, bạc, đá quý): ";
            if (htbContainAllNewValue["TIEN_HT"] != htbContainAllNewValue["DONVITIENTE"])
                Strtygia = Strtygia + CUtil.PhanTachSo(Convert.ToDecimal(htbContainAllNewValue["TYGIATHUCTE"].ToString()), 3, true) + @" " + @htbContainAllNewValue["TIEN_HT"].ToString() + ".";
            return Strtygia;
        }
        /// <summary>
        /// Builds the converted-amount line from SOTIENSO in TIEN_HT. It uses the same reference
        /// comparison, and returns only the label when the currency entries are the same object.
        /// </summary>
        private string GetStringSoTienQuiDoi(Hashtable htbContainAllNewValue)
        {
            string StrsotienQuiDoi = "+ Số tiền quy đổi: ";
            if (htbContainAllNewValue["TIEN_HT"] != htbContainAllNewValue["DONVITIENTE"])
                StrsotienQuiDoi = StrsotienQuiDoi + CUtil.PhanTachSo(Convert.ToDecimal(htbContainAllNewValue["SOTIENSO"].ToString()), 3, true) + " " + htbContainAllNewValue["TIEN_HT"] + ".";
            return StrsotienQuiDoi;
        }
        /// <summary>
        /// Formats the amount with the foreign currency name when the entries are different
        /// objects, and with TIEN_HT otherwise, ending with a period in both cases.
        /// </summary>
        private string GetStringTongSotienSo(Hashtable htbContainAllNewValue, Decimal sotien)
        {
            string sotien_chu = string.Empty;
            if (htbContainAllNewValue["TIEN_HT"] != htbContainAllNewValue["DONVITIENTE"])
                sotien_chu = sotien_chu + CUtil.PhanTachSo(sotien, 3, true) + " " + htbContainAllNewValue["DONVITIENTE"] + ".";
            else
                sotien_chu = sotien_chu + CUtil.PhanTachSo(sotien, 3, true) + " " + htbContainAllNewValue["TIEN_HT"] + ".";
            return sotien_chu;
        }
        /// <summary>
        /// When blchen is true, the unit text in the field txtdonvitinh follows the formatted
        /// amount after two spaces. Otherwise the amount gets a single trailing space.
        /// </summary>
        private string GetStringTongSotienSoNhapVao(bool blchen, Decimal sotien)
        {
            string sotien_chu = string.Empty;
            if (blchen == true)
                sotien_chu = sotien_chu + CUtil.PhanTachSo(sotien, 3, true) + "  " + txtdonvitinh;
            else
                sotien_chu = sotien_chu + CUtil.PhanTachSo(sotien, 3, true) + " ";
            return sotien_chu;
        }
        /// <summary>
        /// Write-only property that passes the parameter values straight to the report viewer.
        /// </summary>
        public CrystalDecisions.Shared.ParameterFields SetParameterFields
        {
            set
            {
                crystalReportViewer1.ParameterFieldInfo = value;
            }
        }
        /// <summary>
        /// Exposes the title table held in _hstChucDanh.
        /// </summary>
        public Hashtable hstChucDanh
        {
            get { return _hstChucDanh; }
            set { _hstChucDanh = value; }
        }
    }
}
