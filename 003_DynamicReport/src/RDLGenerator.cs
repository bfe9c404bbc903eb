/*
 * Writes a report definition for the main viewer in three steps. It first copies the viewer's and
 * data source's static state into their THQT counterparts and makes sure the output folder exists.
 * It then lets RDLGenerator_THQT write the file, and finally reopens that XML to rewrite or add
 * hyperlink actions by report type. The order is required: the THQT writer reads the copied
 * statics, and the hyperlink pass edits the file the writer has just saved. Each call overwrites
 * the static values left by the previous one.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace DynamicReport
{
    /// <summary>
    /// The report-definition writer of frmRpViewer. It is RDLGenerator_THQT under another name: the THQT copy reads its
    /// state from frmRpViewer_THQT and CDataSourceForDR_THQT, so the viewer's state is handed over to those first.
    /// The main viewer's call also passes a page-break mode, a part label ("2/3") and two unused arguments; the
    /// THQT writer lays the report out the same way for every part.
    /// </summary>
    public class RDLGenerator
    {
        /// <summary>
        /// Hold the values from the most recent GenerateRdl call and are replaced on every call.
        /// </summary>
        public static string Mabieu = "";
        public static string Ma_MauBC = "";

        public static void GenerateRdl(int pageBreak, string Mabieu, string Ma_MauBC, string LoaiBC, int paramLoaibieu, string RpPathFile, DataTable dtableColumns,
            TreeView tvField, ArrayList arrHeight, TreeView tvGroup, TreeView[] arrTviewGroup, ArrayList arrIndexTitle, int paperStyle, Hashtable htParams_Type,
            DataTable dtTableFont, string TopMargin, string BottomMargin, string LeftMargin, string RightMargin, Hashtable htCotSodu_LuyKe,
            Hashtable htAnHienCacTextbox, TreeView tvChenVB, Hashtable htCVB_Align, ArrayList arrCotDuocChia, ArrayList arrDuanInfo, ArrayList arrInLK,
            int soDongInra, string heightTableRow, string PageofPages, Hashtable htOther, bool isOther)
        {
            // The parameters share these fields' names, so the class name is needed to reach the
            // static fields.
            RDLGenerator.Mabieu = Mabieu;
            RDLGenerator.Ma_MauBC = Ma_MauBC;

            // Must run before the THQT writer is called, since it reads only its own statics.
            // Without this copy it would use whatever an earlier run or the defaults left there.
            frmRpViewer_THQT.decimalSymbol = frmRpViewer.decimalSymbol;
            frmRpViewer_THQT.inChiTiet = frmRpViewer.inChiTiet;
            frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN = frmRpViewer.is_bieu2_chiacot_cotLKDN;
            frmRpViewer_THQT.nhomChaLoaikhoan = frmRpViewer.nhomChaLoaikhoan;
            frmRpViewer_THQT.strTextOf_NoneColParent = frmRpViewer.strTextOf_NoneColParent;
            frmRpViewer_THQT.tachrieng_TKTB_TKNB = frmRpViewer.tachrieng_TKTB_TKNB;
            frmRpViewer_THQT.tvB02_1H = frmRpViewer.tvB02_1H;
            frmRpViewer_THQT.tygiaNT = frmRpViewer.tygiaNT;
            frmRpViewer_THQT.donvitinh = frmRpViewer.donvitinh;
            frmRpViewer_THQT.strDinhdangSoam = frmRpViewer.strDinhdangSoam;
            CDataSourceForDR_THQT.dsSumGroup = CDataSourceForDR.dsSumGroup;
            CDataSourceForDR_THQT.dtBangsolieu = CDataSourceForDR.dtBangsolieu;
            CDataSourceForDR_THQT.dtDKsummary = CDataSourceForDR.dtDKsummary;

            // For a bare file name such as "a.rdlc" the folder is "", so nothing is created and
            // the file goes to the current directory. CreateDirectory also creates any missing
            // parent folders.
            string folder = System.IO.Path.GetDirectoryName(RpPathFile);
            if (folder != "" && !System.IO.Directory.Exists(folder))
                System.IO.Directory.CreateDirectory(folder);

            RDLGenerator_THQT.GenerateRdl(Mabieu, Ma_MauBC, LoaiBC, paramLoaibieu, RpPathFile, dtableColumns, tvField, arrHeight, tvGroup, arrTviewGroup,
                arrIndexTitle, paperStyle, htParams_Type, dtTableFont, TopMargin, BottomMargin, LeftMargin, RightMargin, htCotSodu_LuyKe,
                htAnHienCacTextbox, tvChenVB, htCVB_Align, arrCotDuocChia, arrDuanInfo, arrInLK, soDongInra, heightTableRow);
            // Runs only after the writer has saved the file, because it loads and edits that file
            // in place.
            setHyperlinks(RpPathFile, paramLoaibieu);
        }

        /// <summary>
        /// The links frmRpViewer.rpViewer_Hyperlink reads: a detail line of a ledger (type 2) carries its voucher as
        /// "Link:KTCB#code$number*date@key", a group line of a grouped report (type 3) its group code (B01_H: the account).
        /// The THQT writer links the voucher key alone ("NoLink:" + CTKT_ID).
        /// </summary>
        private static void setHyperlinks(string RpPathFile, int paramLoaibieu)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(RpPathFile);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // XPath needs a prefix to match elements in the document's default namespace. Without
            // the "r" mapping, //Hyperlink would match nothing.
            ns.AddNamespace("r", doc.DocumentElement.NamespaceURI);
            // Set when any edit is made. The file is saved only if this is true.
            bool changed = false;
            // The ledger rewrite applies only to type 2 when phanheKT is "KTCB". Other types and
            // systems keep the links the THQT writer produced.
            if (paramLoaibieu == 2 && frmRpViewer.phanheKT == "KTCB")
            {
                foreach (XmlNode link in doc.SelectNodes("//r:Hyperlink", ns))
                {
                    // Only expressions starting exactly with ="NoLink:" are replaced. For example,
                    // ="NoLink:" + Fields!CTKT_ID.Value becomes the full Link:KTCB expression.
                    if (!link.InnerText.StartsWith("=\"NoLink:\""))
                        continue;
                    link.InnerText = "=\"Link:KTCB#\" + Fields!MA_CTU.Value + \"$\" + Fields!SO_CTU.Value + \"*\" + Fields!NGAY_CTU.Value + \"@\" + Fields!CTKT_ID.Value";
                    changed = true;
                }
                // The four fields the new expression uses are added to every dataset, skipping
                // names already declared, so a second pass adds no duplicates. Each DataField
                // equals its name, so the data must carry columns with these exact names.
                if (changed)
                    foreach (XmlNode fields in doc.SelectNodes("//r:DataSet/r:Fields", ns))
                        foreach (string name in new string[] { "MA_CTU", "SO_CTU", "NGAY_CTU", "CTKT_ID" })
                        {
                            if (fields.SelectSingleNode("r:Field[@Name='" + name + "']", ns) != null)
                                continue;
                            XmlElement field = doc.CreateElement("Field", doc.DocumentElement.NamespaceURI);
                            field.SetAttribute("Name", name);
                            XmlElement dataField = doc.CreateElement("DataField", doc.DocumentElement.NamespaceURI);
                            dataField.InnerText = name;
                            field.AppendChild(dataField);
                            fields.AppendChild(field);
                        }
            }
            else if (paramLoaibieu == 3)
            {
                // Matches only values that equal the group-code expression exactly. A textbox that
                // already has an Action is skipped, so repeated passes do not add a second link.
                foreach (XmlNode value in doc.SelectNodes("//r:Textbox/r:Value", ns))
                {
                    if (value.InnerText != "=Fields!NHOM1.Value.ToString()" || value.ParentNode.SelectSingleNode("r:Action", ns) != null)
                        continue;
                    XmlElement action = doc.CreateElement("Action", doc.DocumentElement.NamespaceURI);
                    XmlElement link = doc.CreateElement("Hyperlink", doc.DocumentElement.NamespaceURI);
                    // For example, a group code of 111 yields the link text "Link:111".
                    link.InnerText = "=\"Link:\" + Fields!NHOM1.Value";
                    action.AppendChild(link);
                    value.ParentNode.InsertBefore(action, value);
                    changed = true;
                }
            }
            // Overwrites the same path, and only when a link was rewritten or added.
            if (changed)
                doc.Save(RpPathFile);
        }
    }
}
