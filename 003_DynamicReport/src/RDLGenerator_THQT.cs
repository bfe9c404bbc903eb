/*
 * Writes a report definition file in the 2005 RDL schema through an XmlTextWriter: a top rectangle
 * of titles, optional inserted-text rectangles, one or more data tables, a signature rectangle,
 * datasets, embedded code and a page footer. GenerateRdl drives the whole file. It first resets
 * the shared static layout fields, then calls helpers that each open and close only their own
 * elements inside the parent the caller has open. Sizes travel as strings such as 0.6cm and are
 * summed by addDouble_cm, which parses under the current culture and returns "." as separator.
 * Static fields keep their values between calls, and txtindex keeps counting across reports.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.IO;
using IFS2008_Controls;

namespace DynamicReport
{
    public class RDLGenerator_THQT
    {
        /// <summary>
        /// Standard height of one text line outside the table: child title, period line,
        /// project-info rows, title slots, signature boxes and the page counter. GenerateRdl writes
        /// the same value again at the start of every call, and DrawTextbox_recTop multiplies it by
        /// the number of project rows to reserve their space.
        /// </summary>
        static string height = "0.63492cm";
        /// <summary>
        /// Height of each top-header line and each inserted-text line. GenerateRdl briefly switches
        /// its separator to decimalSymbol so it can be parsed as a double, then switches it back.
        /// Several helpers replace decimalSymbol with "." again before writing it, so it must hold
        /// "." whenever it reaches the XML.
        /// </summary>
        static string heightTxtTop = "0.6cm";
        /// <summary>
        /// Horizontal offset added to right-side items: form-number block, main title, unit line
        /// and page counter. GenerateRdl sets it to 0.7cm before any drawing, so on A4 the main
        /// title starts at 0.7 + 1.5 = 2.2cm.
        /// </summary>
        static string goRight = "0cm";
        /// <summary>
        /// Height of one group header row. Each createTableGroup call copies rowHeight into it, and
        /// GenerateRdl reads it afterwards to add one row per group level to its table-height
        /// estimates. Until the first group of a call is written, it still holds the value left by
        /// an earlier call, or its initial 0cm.
        /// </summary>
        static string rowHeightGroup = "0cm";
        /// <summary>
        /// Height of detail, footer, balance and numbering rows. GenerateRdl overwrites it with
        /// heightTableRow plus "cm", with the culture separator replaced by ".".
        /// </summary>
        static string rowHeight = "0.7cm";
        /// <summary>
        /// Suffix counter for the parent-heading textboxes inside spanning header cells. It is
        /// post-incremented for every such textbox and never reset, so names stay unique within one
        /// report and keep growing across reports: txt_100_tableMain, then txt_101_tableMain, and
        /// so on.
        /// </summary>
        static int txtindex = 100;

        /// <summary>
        /// Default border width that setStyle and createTableCell_asRectangle fall back to when
        /// arrBorderWidth[0] is empty. GenerateRdl sets it to 0.6pt and also passes it explicitly
        /// as the Bottom width of header, total and balance cells.
        /// </summary>
        static string borderWidth = "";

        /// <summary>
        /// Report kind copied from paramLoaibieu. The code branches on 2 (detail row, total row and
        /// balance rows), 3 (group visibility rules, per-group sums from dtDKsummary, optional
        /// total footer) and 4 or 5 (group labels with a prefix).
        /// </summary>
        static int Loaibieu = 3;
        /// <summary>
        /// Form code copied from GenerateRdl's parameter of the same name so helpers can compare it
        /// with IN_NKSC; inside GenerateRdl the parameter hides this field.
        /// </summary>
        static string Mabieu = "";
        /// <summary>
        /// Second form code, copied the same way. Most special-form checks accept a match on either
        /// Mabieu or Ma_MauBC; a few checks in GenerateRdl test Mabieu alone.
        /// </summary>
        static string Ma_MauBC = "";

        /// <summary>
        /// Key of the tvChenVB root node for the text block under the tables. GenerateRdl draws
        /// that rectangle only when the key exists, and Chenvanban gives only this block its
        /// three-column placement.
        /// </summary>
        static string recFooterReport = "recCVB_FooterReport";
        /// <summary>
        /// Key of the tvChenVB root node for the text block between recTop and the table. When this
        /// key is present, GenerateRdl also widens the gap above the table from 0.2cm to 0.4cm.
        /// </summary>
        static string recHeaderReport = "recCVB_HeaderReport";
        /// <summary>
        /// Key of the tvChenVB root node for the text block in the page footer, which is drawn
        /// 0.2cm under the page counter when present.
        /// </summary>
        static string recFooterPage = "recCVB_FooterPage";

        static string decimalSymbol = ".";
        /// <summary>
        /// Separator looked for in child node names of the grouped summary tree. A name containing
        /// it is a category node drawn as its own table; a name without it forms a parent_child key
        /// checked against arrInLK. GenerateRdl declares a local with the same value and uses that
        /// one.
        /// </summary>
        static string strExprSeparatorDM = "_";

        #region private methods
        /// <summary>
        /// Writes one Style element into the element the caller has open, a Textbox in every caller
        /// here. Sides, alignment, format, colours and font parts are written only when non-empty.
        /// Padding is written on all four sides even when empty, and FontFamily falls back to Times
        /// New Roman. arrBorderWidth is read as Default, Left, Right, Top, Bottom and must have
        /// five entries. An empty Default falls back to the static borderWidth, so some default
        /// width is always written.
        /// </summary>
        private static void setStyle(XmlTextWriter writer, string defaultBorderStyle, string borderLeft, string borderRight, string borderTop, string borderBottom, string padding,
                string textAlign, string verticalAlign, string format, string BgColor, string color, string fontFamily, string fontWeight, string fontStyle, string textDecoration, string fontSize, string[] arrBorderWidth){
            writer.WriteStartElement("Style");

            // BorderStyle is always written; when all five style arguments are empty it stays an
            // empty element.
            writer.WriteStartElement("BorderStyle");
            if (defaultBorderStyle != "")
            {
                writer.WriteElementString("Default", defaultBorderStyle);
            }
            if (borderLeft != "") {
                writer.WriteElementString("Left", borderLeft);
            }
            if (borderRight != "") {
                writer.WriteElementString("Right", borderRight);
            }
            if (borderTop != "") {
                writer.WriteElementString("Top", borderTop);
            }
            if (borderBottom != "") {
                writer.WriteElementString("Bottom", borderBottom);
            }
            writer.WriteEndElement();

            // Width slots follow the order of the style arguments: index 0 Default, 1 Left, 2
            // Right, 3 Top, 4 Bottom.
            writer.WriteStartElement("BorderWidth");
            if (arrBorderWidth[0] != "")
            {
                writer.WriteElementString("Default", arrBorderWidth[0]);
            }
            else
            {
                // An empty default width falls back to the shared borderWidth, 0.6pt once
                // GenerateRdl has set it.
                writer.WriteElementString("Default", borderWidth);
            }
            if (arrBorderWidth[1] != "") {
                writer.WriteElementString("Left", arrBorderWidth[1]);
            }
            if (arrBorderWidth[2] != "") {
                writer.WriteElementString("Right", arrBorderWidth[2]);
            }
            if (arrBorderWidth[3] != "") {
                writer.WriteElementString("Top", arrBorderWidth[3]);
            }
            if (arrBorderWidth[4] != "") {
                writer.WriteElementString("Bottom", arrBorderWidth[4]);
            }
            writer.WriteEndElement();

            // The same padding goes on all four sides; every caller here passes 2pt.
            writer.WriteElementString("PaddingLeft", padding);
            writer.WriteElementString("PaddingBottom", padding);
            writer.WriteElementString("PaddingRight", padding);
            writer.WriteElementString("PaddingTop", padding);
            if (textAlign != "") {
                writer.WriteElementString("TextAlign", textAlign);
            }
            if (verticalAlign != "") {
                writer.WriteElementString("VerticalAlign", verticalAlign);
            }
            if (format != "") {
                writer.WriteElementString("Format", format);
            }
            if (BgColor != "") {
                writer.WriteElementString("BackgroundColor", BgColor);
            }
            if (color != "") {
                writer.WriteElementString("Color", color);
            }
            // FontFamily is the only font element with a fallback. Weight, style, decoration and
            // size are left out when empty, so they take the report's defaults.
            if (fontFamily != "") {
                writer.WriteElementString("FontFamily", fontFamily);
            }
            else {
                writer.WriteElementString("FontFamily", "Times New Roman");
            }

            if (fontWeight != "") {
                writer.WriteElementString("FontWeight", fontWeight);
            }
            if (fontStyle != "") {
                writer.WriteElementString("FontStyle", fontStyle);
            }
            if (textDecoration != "") {
                writer.WriteElementString("TextDecoration", textDecoration);
            }
            if (fontSize != "") {
                writer.WriteElementString("FontSize", fontSize);
            }
            
            // Closes Style only; the caller's Textbox stays open for its CanGrow and Value
            // elements.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one TableCell holding a single Textbox, then closes Textbox, ReportItems and
        /// TableCell again. It must therefore be called while a TableCells element is open, and
        /// each call fills exactly one column unless strColSpan is set. An empty defaultBorderStyle
        /// becomes Outset, padding is fixed at 2pt, and an empty value becomes a single space so
        /// Value is never empty. Textbox names must be unique across the whole report, which is why
        /// callers append column keys, indexes and table names.
        /// </summary>
        private static void createTableCell(XmlTextWriter writer, string tboxName, string zIndex, string defaultBorderStyle, string borderLeft, string borderRight, string borderTop, string borderBottom,
                        string textAlign, string verticalAlign, string format, string BgColor, string color, string fontFamily, string fontWeight, string fontStyle, string textDecoration, string fontSize,
                        string value, string strColSpan, bool usingHyperLink, string[] arrBorderWidth) {
            writer.WriteStartElement("TableCell");
            // ColSpan is written only when non-empty. The spanning header cells of grouped columns
            // come from createTableCell_asRectangle instead.
            if (strColSpan!="") {
                writer.WriteElementString("ColSpan", strColSpan);
            }

            writer.WriteStartElement("ReportItems");
            writer.WriteStartElement("Textbox");
            // The Name attribute and rd:DefaultName carry the same text.
            writer.WriteAttributeString("Name", null, tboxName);
            writer.WriteElementString("rd:DefaultName", tboxName);

            // ZIndex is optional; group, detail and footer cells pass 1, 2 or 20, header cells
            // pass nothing.
            if (zIndex != "") {
                writer.WriteElementString("ZIndex", zIndex);
            }

            // A drill-through Hyperlink is added only for non-blank values when usingHyperLink is
            // true. The expression prepends NoLink: to Fields!CTKT_ID.Value, so the table's
            // dataset needs a CTKT_ID field. GenerateRdl adds that field when Loaibieu is 2, the
            // case in which detail DIEN_GIAI and CHI_TIEU cells request a link.
            if (usingHyperLink && value.Trim()!="") {
                string ctkt_id = "Fields!CTKT_ID.Value";

                writer.WriteStartElement("Action");
                writer.WriteElementString("Hyperlink", "=\"NoLink:\" + " + ctkt_id);
                writer.WriteEndElement();
            }
            

            // An empty default style falls back to Outset, so every cell has a visible default
            // border unless the caller names another style.
            if (defaultBorderStyle == "") {
                defaultBorderStyle = "Outset";
            }
            // Format, colours and font pass straight through. The cell's Style sits inside the
            // Textbox, not on the TableCell.
            setStyle(writer, defaultBorderStyle, borderLeft, borderRight, borderTop, borderBottom, "2pt",
                    textAlign, verticalAlign, format, BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize, arrBorderWidth);

            // CanGrow lets long text make the row taller instead of being cut off.
            writer.WriteElementString("CanGrow", "true");

            // An empty value becomes one space. A value starting with "=" is evaluated as an
            // expression by the report; any other text is shown as written.
            if (value != "") {
                writer.WriteElementString("Value", value);
            }
            else {
                writer.WriteElementString("Value", " ");
            }

            // Closes Textbox, ReportItems and TableCell in that order, matching the three elements
            // opened above.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        //chi dung de tao rectangle.
        private static void createTableCell_asRectangle(XmlTextWriter writer, int NumOfColumns, string RecName, ArrayList arrParentNodes, ArrayList arrChildNodes, string defaultBorderStyle,
                    string textAlign, string verticalAlign, string format, string BgColor, string color, string fontFamily, string fontWeight, string fontStyle, string textDecoration, string fontSize,
                    ArrayList arrChildTitle, ArrayList arrChildColWidth, ArrayList arrHeight, string[] arrBorderWidth,TreeView tvField,string tableName) {

            // Writes one header cell that spans NumOfColumns table columns and holds a Rectangle
            // of absolutely positioned textboxes. There is one textbox per parent heading node,
            // placed from the node's Tag list, and one per leaf column title, placed under the
            // headings at the running left offset. TableCell, ReportItems, Rectangle and the inner
            // ReportItems are all closed before returning. arrChildTitle, arrChildColWidth and
            // arrChildNodes need at least NumOfColumns entries; arrHeight needs a first entry,
            // plus a second one whenever a leaf sits under a hidden heading.
            writer.WriteStartElement("TableCell");
            // ColSpan is always written here. GenerateRdl advances its column loop by the leaf
            // count so the spanned dtableColumns rows get no cells of their own.
            writer.WriteElementString("ColSpan", NumOfColumns.ToString());

            writer.WriteStartElement("ReportItems");
            writer.WriteStartElement("Rectangle");
            // The Rectangle name includes tableName so the same heading can appear in several
            // tables without a name clash.
            writer.WriteAttributeString("Name", null, RecName+"_" + tableName);

            writer.WriteStartElement("ReportItems");
            //vertical alignment nen thay doi cho phu hop voi rdlc bieu 2;
            if (frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC") {
                verticalAlign = "Middle";
            }
            //write heading of column;
            for (int i = 0; i < arrParentNodes.Count; i++) {
                // Each parent node's Tag must be an ArrayList of at least four entries. They are
                // used as ready-made lengths with units, since no cm is appended here.
                ArrayList arr = (ArrayList)((TreeNode)arrParentNodes[i]).Tag;

                string zname = ((TreeNode)arrParentNodes[i]).Name;
                // Entry 0 is later passed in the Top slot of createTextbox and entry 1 in its Left
                // slot, because createTextbox takes left before top; entries 2 and 3 are width and
                // height.
                string l = arr[0].ToString();
                string t = arr[1].ToString();
                string w = arr[2].ToString();
                string h = arr[3].ToString();

                // The separator replacement lets Tag values produced under a comma culture still
                // be written with ".".
                if (decimalSymbol != ".")
                {
                    l = l.Replace(decimalSymbol, ".");
                    t = t.Replace(decimalSymbol, ".");
                    w = w.Replace(decimalSymbol, ".");
                    h = h.Replace(decimalSymbol, ".");
                }

                // Parent headings whose name begins with frmRpViewer_THQT.strTextOf_NoneColParent
                // get no textbox. The leaf loop below stretches their children upward to cover the
                // empty space.
                if (zname.Trim().StartsWith(frmRpViewer_THQT.strTextOf_NoneColParent))
                {
                    continue;
                }

                // Strips at most four leading "~" characters from the displayed heading, so
                // "~~Total" is shown as Total; a fifth "~" would remain.
                for (int ii = 0; ii < 4; ii++)
                {
                    if (!zname.StartsWith("~"))
                        break;

                    zname = zname.Substring(1);
                }

                // txtindex++ gives each heading textbox a fresh name. The all-empty width array
                // means only the default border width applies.
                createTextbox(writer, "txt_" + (txtindex++) + "_" + tableName, "", t, l, w, h, defaultBorderStyle, "", "", "", "", "2pt", textAlign, verticalAlign, "", color, fontFamily, fontWeight, fontStyle,
                    textDecoration, fontSize, zname, new string[] { "", "", "", "", "" });
                
            }
            //write heading (fixed title) of column.
            for (int i = 1; i <= NumOfColumns; i++) {
                string title=arrChildTitle[i-1].ToString();
                string width=arrChildColWidth[i-1].ToString()+"cm";

                // Example: widths 2, 3 and 4 give left offsets 0, 2 and 5cm for columns 1, 2 and
                // 3.
                double pl = 0;
                if (i == 1)
                    pl = 0;
                else
                {
                    for (int j = 2; j <= i; j++)
                    {
                        pl += Convert.ToDouble(arrChildColWidth[j - 2].ToString());
                    }
                }

                // Leaf titles sit below every parent heading row. Their top is the sum of
                // arrHeight[1] onward, skipping null or empty entries, and arrHeight[0] is the
                // leaf row's own height. Example: arrHeight 0.8, 0.6, 0.5 puts the leaf titles at
                // 1.1cm with height 0.8cm.
                double pt = 0;
                for (int ii = 1; ii < arrHeight.Count; ii++)
                {
                    if (arrHeight[ii] != null && arrHeight[ii].ToString() != "")
                    {
                        pt += Convert.ToDouble(arrHeight[ii].ToString());
                    }
                }

                string parentColName = "";
                double h = Convert.ToDouble(arrHeight[0].ToString());
                try
                {
                    // Looks up the leaf's node in tvField by Name at any depth and takes its
                    // parent's Name. Any failure, such as no match or a top-level node with no
                    // parent, is swallowed and leaves the name empty, so no adjustment follows.
                    parentColName = tvField.Nodes.Find(((TreeNode)arrChildNodes[i - 1]).Name, true)[0].Parent.Name;
                }
                catch (Exception) { }
                // Under a hidden parent heading the title moves up by one heading row and grows by
                // the same amount. With the example above it starts at 0.5cm with height 1.4cm.
                if (parentColName.StartsWith(frmRpViewer_THQT.strTextOf_NoneColParent))
                {
                    pt -= Convert.ToDouble(arrHeight[1].ToString());
                    h += Convert.ToDouble(arrHeight[1].ToString());
                }

                // The doubles become culture-formatted strings here and are given "." just below.
                string locationTop = pt.ToString();
                string locationLeft = pl.ToString();
                string width_txt = width;
                string height_txt = h.ToString();

                if (decimalSymbol != ".")
                {
                    locationTop = locationTop.Replace(decimalSymbol, ".");
                    locationLeft = locationLeft.Replace(decimalSymbol, ".");
                    width_txt = width_txt.Replace(decimalSymbol, ".");
                    height_txt = height_txt.Replace(decimalSymbol, ".");
                }

                // Leaf title textboxes are named from RecName, the 1-based column number and
                // tableName, and are always vertically centred.
                createTextbox(writer, RecName + "_textbox" + i.ToString() + "_" + tableName, "", locationLeft + "cm", locationTop + "cm", width_txt, height_txt + "cm", defaultBorderStyle, "", "", "", "", "2pt", textAlign, "Middle","", color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize, title, new string[] { "", "", "", "", "" });

            }

            // Closes the rectangle's ReportItems. The rectangle's own Style follows, repeating the
            // border-width fallback of setStyle.
            writer.WriteEndElement();

            writer.WriteStartElement("Style");
            writer.WriteStartElement("BorderStyle");
            // The rectangle always gets an Outset border, whatever defaultBorderStyle the caller
            // gave the textboxes inside it.
            writer.WriteElementString("Default", "Outset");
            writer.WriteEndElement();

            writer.WriteStartElement("BorderWidth");
            if (arrBorderWidth[0] != "")
            {
                writer.WriteElementString("Default", arrBorderWidth[0]);
            }
            else
            {
                writer.WriteElementString("Default", borderWidth);
            }
            if (arrBorderWidth[1] != "")
            {
                writer.WriteElementString("Left", arrBorderWidth[1]);
            }
            if (arrBorderWidth[2] != "")
            {
                writer.WriteElementString("Right", arrBorderWidth[2]);
            }
            if (arrBorderWidth[3] != "")
            {
                writer.WriteElementString("Top", arrBorderWidth[3]);
            }
            if (arrBorderWidth[4] != "")
            {
                writer.WriteElementString("Bottom", arrBorderWidth[4]);
            }
            writer.WriteEndElement();

            // The background colour goes on the rectangle only; the textboxes inside receive an
            // empty colour and write none.
            if (BgColor != "")
            {
                writer.WriteElementString("BackgroundColor", BgColor);
            }
            
            // Closes Style, Rectangle, ReportItems and TableCell, in reverse order of opening.
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one free-standing Textbox into the ReportItems element the caller has open, then
        /// closes it. Position and size elements are written only when non-empty, and Format is
        /// always left out. An empty value becomes a single space.
        /// </summary>
        private static void createTextbox(XmlTextWriter writer, string tboxName, string zIndex, string left, string top, string width, string height, string defaultBorderStyle, string borderLeft, string borderRight, string borderTop, string borderBottom,
            string padding, string textAlign, string verticalAlign, string BgColor, string color, string fontFamily, string fontWeight, string fontStyle,
            string textDecoration, string fontSize, string value, string[] arrBorderWidth)
        {
            writer.WriteStartElement("Textbox");
            // The name must be unique across the whole report; callers build it from a fixed
            // prefix plus an index, key or table name.
            writer.WriteAttributeString("Name", null, tboxName);
            writer.WriteElementString("rd:DefaultName", tboxName);
            if (left != "") {
                writer.WriteElementString("Left", left);
            }
            if (top != "") {
                writer.WriteElementString("Top", top);
            }
            if (zIndex != "") {
                writer.WriteElementString("ZIndex", zIndex);
            }
            if (width != "") {
                writer.WriteElementString("Width", width);
            }
            if (height != "") {
                writer.WriteElementString("Height", height);
            }
            // Format is passed as empty, so dates or numbers in free textboxes appear exactly as
            // their expression returns them.
            setStyle(writer, defaultBorderStyle, borderLeft, borderRight, borderTop, borderBottom, padding,
                textAlign, verticalAlign, "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize, arrBorderWidth);


            // CanGrow lets a long title or inserted line grow downward instead of being cut off.
            writer.WriteElementString("CanGrow", "true");

            if (value != "") {
                writer.WriteElementString("Value", value);
            }
            else
            {
                writer.WriteElementString("Value", " ");
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one TableGroup for level levelGroup: a Grouping on the last field named in
        /// strField, an optional Visibility rule, and a header row whose cells must add up to
        /// exactly dtableColumns.Rows.Count columns. grpInd holds the index of the last cell
        /// written, starting at -1, so dtableColumns.Rows[grpInd + 1] is the column the next cell
        /// fills. The row holds: a cell per shown level, blanks up to CHI_TIEU or DIEN_GIAI, a
        /// label there, blanks, money cells for the C columns, then trailing blanks.
        /// </summary>
        private static void createTableGroup(XmlTextWriter writer, int NumOfParentGroupIsShow, int NumOfChildGroupIsShow, int NumOfCols, int IndOfCHITIEU, string groupName, string strField, int start, int len,
            string BgColor, string color, string fontFamily, bool Bold, bool Italic, string textDecoration, string fontSize, string fontSizeSotien, bool isShow, TreeView tvGroup, DataTable dtableColumns,int levelGroup,
            int maxLevelGroupIsShow,int NumOfShowGroup,int soCotC,string strBeginGroupValue,string prkey,string tableName) {
            
            // Side effect read by GenerateRdl: once any group is written, rowHeightGroup equals
            // the current rowHeight, and GenerateRdl adds it once per group level when estimating
            // table heights.
            rowHeightGroup = rowHeight;

            writer.WriteStartElement("TableGroup");

            writer.WriteStartElement("Grouping");
            // Group names include tableName because the same groupName, such as Group0, is reused
            // in the TKNB table and in every stacked summary table.
            writer.WriteAttributeString("Name", null, groupName + "_" + tableName);

            string expression = "";
            // arr is expected to hold the "~"-separated field names of strField. The group key is
            // the last one, so for MA_A~MA_B the expression is =Fields!MA_B.Value.ToString().
            ArrayList arr = CSupportForDR_THQT.splitString(strField, '~');
            expression = "=Fields!" + arr[arr.Count - 1].ToString() + ".Value.ToString()";

            writer.WriteStartElement("GroupExpressions");
            writer.WriteElementString("GroupExpression", expression);
            writer.WriteEndElement();
            writer.WriteEndElement();
            

            // For Loaibieu 3 with nhomChaLoaikhoan set, level 0 only groups rows: the TableGroup
            // is closed straight after its Grouping, with no visibility rule and no header row.
            if (Loaibieu == 3 && frmRpViewer_THQT.nhomChaLoaikhoan && levelGroup == 0)
            {
                writer.WriteEndElement();
                return;
            }

            
            // Levels below the first get a visibility rule unless Loaibieu is 2. For Loaibieu 3
            // the last level is hidden outright when frmRpViewer_THQT.inChiTiet is false. Any
            // other such level is hidden when its own field and the fields of all deeper levels
            // are blank after Trim.
            if (levelGroup > 0 && levelGroup < tvGroup.Nodes.Count && Loaibieu!=2)
            {
                if (levelGroup == tvGroup.Nodes.Count - 1 && !frmRpViewer_THQT.inChiTiet && Loaibieu==3)
                {
                    writer.WriteStartElement("Visibility");
                    writer.WriteElementString("Hidden", "true");
                    writer.WriteEndElement();
                }
                else
                {
                    // Example for level 1 of three levels on MA_A, MA_B, MA_C:
                    // =iif(Fields!MA_B.Value.ToString().Trim()="" and
                    // Fields!MA_C.Value.ToString().Trim()="", true, false).
                    string strHidden_genenral = "=iif(Fields!" + arr[arr.Count - 1].ToString() + ".Value.ToString().Trim()=\"\"";
                    for (int i = levelGroup + 1; i < tvGroup.Nodes.Count; i++)
                    {
                        strHidden_genenral += " and Fields!" + tvGroup.Nodes[i].Name + ".Value.ToString().Trim()=\"\"";
                    }

                    writer.WriteStartElement("Visibility");
                    writer.WriteElementString("Hidden", strHidden_genenral + ", true, false)");
                    writer.WriteEndElement();
                }
            }

            
            // Header, TableRows, TableRow and TableCells are opened here and closed in reverse at
            // the end of the method, after the Height element.
            writer.WriteStartElement("Header");
            writer.WriteStartElement("TableRows");

            writer.WriteStartElement("TableRow");
            writer.WriteStartElement("TableCells");
            // Group cells pass this style as their top and bottom border. Group rows are therefore
            // separated by dashed lines, while the sides keep the Outset default that
            // createTableCell supplies.
            string optDefaultBorderStyle = "Outset";
            optDefaultBorderStyle = "Dashed";
            string fontWeight = "";
            string fontStyle = "";
            // Style flags from the group level become RDL values: bold is weight 700, italic is
            // the Italic font style.
            if (Bold) {
                fontWeight = "700";
            }
            if (Italic) {
                fontStyle = "Italic";
            }

            // grpInd is the number of cells written so far minus one. It must reach
            // dtableColumns.Rows.Count - 1 by the end for the row to match the table's columns.
            int grpInd = -1;
            // Label used when a level is hidden: the literal prefix strBeginGroupValue followed by
            // the group field. For example, prefix "  + " and =Fields!MA_B.Value.ToString() give
            // ="  + " + Fields!MA_B.Value.ToString(). Replace removes every "=", and the grouping
            // expression contains only its leading one.
            string genera_text_group = "=\"" + strBeginGroupValue + "\" + " + expression.Replace("=", "");

            // One leading cell per shown ancestor level, named with index i. When this level
            // itself is hidden, the cell at index maxLevelGroupIsShow (the first shown level)
            // carries this group's label, so the value still appears in that column; the other
            // cells stay blank.
            for (int i = 0; i < NumOfParentGroupIsShow; i++) {
                if (!isShow && maxLevelGroupIsShow == i)
                {
                    createTableCell(writer, "G_" + groupName + "_" + i + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "Left", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                                        genera_text_group, "", false, new string[] { "", "", "", "", "" });
                }
                else
                {
                    createTableCell(writer, "G_" + groupName + "_" + i + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "Left", "", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                        " ", "", false, new string[] { "", "", "", "", "" });
                }

                grpInd++;
            }

            // A shown level writes its own value in the next cell. At level 0, when the first
            // child node of the level node has Text MA_TNB, the value is blanked; the money cells
            // further down are blanked the same way.
            if (isShow) {
                if (levelGroup == 0 && tvGroup.Nodes[levelGroup].Nodes[0].Text == "MA_TNB")
                {
                    expression = "";
                }

                createTableCell(writer, "G_" + groupName + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "Left", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                        expression, "", false, new string[] { "", "", "", "", "" });
                grpInd++;
            }
            // Blank cells keep the columns of the shown deeper levels empty on this level's row.
            for (int i = 0; i < NumOfChildGroupIsShow; i++) {
                createTableCell(writer, "G2_" + groupName + "_" + i + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "Left", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                        " ", "", false, new string[] { "", "", "", "", "" });
                grpInd++;
            }


            //cac cot rang (khac) nhom, truoc chi tieu.
            if (dtableColumns.Rows[grpInd + 1]["FIELD_ID"].ToString() != "CHI_TIEU") {
                // When the next column is not CHI_TIEU, blanks fill the non-group columns before
                // it. After the group cells grpInd equals NumOfShowGroup - 1, so IndOfCHITIEU - 1
                // - NumOfShowGroup blanks bring the next column to 1-based position IndOfCHITIEU.
                // Example: CHI_TIEU fifth with two shown levels gives two blanks. A zero or
                // negative count writes nothing.
                for (int i = 0; i < IndOfCHITIEU - 1 - NumOfShowGroup; i++) {
                    createTableCell(writer, "G_OtherCol1_" + groupName + i + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "Left", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                        " ", "", false, new string[] { "", "", "", "", "" });
                    grpInd++;
                }
            }
            // The CHI_TIEU or DIEN_GIAI column gets a label that the report builds with
            // Code.CMethodForDR_THQT.getTenDM from a catalogue name and the group value. The
            // catalogue name is the Text of the level node's first child, with some codes renamed
            // first: MA_MUC is looked up as MA_KMCP, and both MA_NNVON and MA_NNVON2 as MA_NVON.
            if (dtableColumns.Rows[grpInd + 1]["FIELD_ID"].ToString() == "CHI_TIEU" || dtableColumns.Rows[grpInd + 1]["FIELD_ID"].ToString() == "DIEN_GIAI") {
                string colName = tvGroup.Nodes[levelGroup].Nodes[0].Text;
                if (colName == "MA_LOAI") colName = "MA_LOAIKHOAN";
                if (colName == "MA_MUC") colName = "MA_KMCP";
                if (colName == "MA_TKDU") colName = "MA_TK";
                if (colName == "MA_NNVON") colName = "MA_NVON";
                if (colName == "MA_NNVON2") colName = "MA_NVON";
                if (colName == "MA_NCPHI") colName = "MA_CPXD";

                // dataValue uses the level node's Name. GenerateRdl builds strField so that this
                // is the same field as the grouping key.
                string dataValue="Fields!" + tvGroup.Nodes[levelGroup].Name + ".Value.ToString()";
                string expr="";
                string txtAlign="Left";
                // Loaibieu 2 and 3 show the plain getTenDM result, and Loaibieu 4 and 5 prefix
                // strBeginGroupValue. Any other Loaibieu leaves expr empty, which createTableCell
                // turns into a blank.
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    expr = "=Code.CMethodForDR_THQT.getTenDM(\"" + colName + "\"," + dataValue + ")";

                    // Level 1 under nhomChaLoaikhoan is labelled from getMALOAI and the raw value
                    // joined by literal words, and is centred instead of left-aligned.
                    if (Loaibieu == 3 && frmRpViewer_THQT.nhomChaLoaikhoan && levelGroup == 1)//nhom dang la loai
                    {
                        expr = "=\"Loại \" + Code.CMethodForDR_THQT.getMALOAI(" + dataValue + ") + \" khoản \" + " + dataValue;

                        txtAlign = "Center";
                    }
                }
                else if (Loaibieu == 4 || Loaibieu == 5)
                {
                    expr = "=\"" + strBeginGroupValue + "\"+ Code.CMethodForDR_THQT.getTenDM(\"" + colName + "\"," + dataValue + ")";
                }

                // Group label cells never carry the drill-through link.
                bool usingHyperLink = false;

                createTableCell(writer, "G_CT_" + groupName + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, txtAlign, "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                        expr, "", usingHyperLink, new string[] { "", "", "", "", "" });

                grpInd++;
            }
            
            // IndOfCHITIEU 0 means neither CHI_TIEU nor DIEN_GIAI exists. From here on the C
            // columns are taken to start after position NumOfCols - soCotC, so 8 columns with 3 C
            // columns give 5. The filler step above has already run with the original value.
            if (IndOfCHITIEU == 0) {
                IndOfCHITIEU = NumOfCols - soCotC;
            }


            // lastIndCT is the number of columns after the last Cxx column (a three-character
            // FIELD_ID starting with C); the loop keeps the last match. Example: 10 columns with
            // the last C column at index 7 give 2; C columns at the very end give 0.
            int lastIndCT = 0;
            for (int i = 0; i < dtableColumns.Rows.Count; i++)
            {
                if (dtableColumns.Rows[i]["FIELD_ID"].ToString().StartsWith("C") && dtableColumns.Rows[i]["FIELD_ID"].ToString().Length == 3)
                {
                    lastIndCT = dtableColumns.Rows.Count - (i + 1);
                }
            }

            //cac cot tien dang hien.
            if (!dtableColumns.Rows[grpInd + 1]["FIELD_ID"].ToString().StartsWith("C")) {
                // When the next column is not a C column, blanks fill the gap up to the money
                // columns: NumOfCols - IndOfCHITIEU - soCotC - lastIndCT cells. Example: 10
                // columns, CHI_TIEU third, 4 C columns and 2 trailing columns give one blank, so
                // the money cells start at index 4.
                for (int i = 0; i < (NumOfCols - IndOfCHITIEU - soCotC - lastIndCT); i++) {
                    createTableCell(writer, "G_OtherCol2_" + groupName + i + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "Left", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSize,
                        " ", "", false, new string[] { "", "", "", "", "" });
                    grpInd++;
                }
            }

            // Money cells are right-aligned on every level.
            string txtAlign_val = "Right";
            
            // Every level except the last writes one money cell per C column, starting at
            // NumOfCols - soCotC - lastIndCT, so the C columns must sit next to each other. The
            // last level writes its C cells in the block further down instead.
            if (levelGroup < tvGroup.Nodes.Count - 1) {
                int startInd = NumOfCols - soCotC - lastIndCT;
                bool usingHyperLink = false;

                for (int k = 0; k < soCotC; k++){
                    string vl = " ";

                    string curCol = dtableColumns.Rows[startInd + k]["FIELD_ID"].ToString();

                    string strNodeName = "";
                    // Joins the current values of all group fields up to this level with "~" and
                    // trims the trailing +"~"+ (five characters). Example: arr MA_A, MA_B gives
                    // Fields!MA_A.Value.ToString()+"~"+Fields!MA_B.Value.ToString().
                    for (int j = 0; j < arr.Count; j++)
                    {
                        strNodeName += "Fields!" + arr[j].ToString() + ".Value.ToString()+\"~\"+";
                    }
                    if (strNodeName.EndsWith("+\"~\"+"))
                    {
                        strNodeName = strNodeName.Substring(0, strNodeName.Length - 5);
                    }

                    // The report calls Code.CMethodForDR_THQT.getSummaryNhom at run time with the
                    // group path, the column, the joined group values, the flag t, prkey and
                    // tableName; no sum is computed while the file is written.
                    vl="=Code.CMethodForDR_THQT.getSummaryNhom(\"" + strField + "\", \"" + curCol + "\", " + strNodeName
                            + ", \"t\", \"" + prkey + "\", \"" + tableName + "\")";

                    if (levelGroup == 0 && tvGroup.Nodes[levelGroup].Nodes[0].Text == "MA_TNB")
                    {
                        vl = "";
                    }
                    // Here grpInd advances before the cell is written rather than after; the
                    // resulting count is the same.
                    grpInd++;
                    // Money cells use fontSizeSotien, the size read for money columns, not the
                    // level's own font size.
                    createTableCell(writer, "G3_" + groupName + "_" + k + "_" + tableName, "2", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, txtAlign_val, "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSizeSotien,
                        vl, "", usingHyperLink, new string[] { "", "", "", "", "" });
                }
            }

            //ve cot fixed.
            if (levelGroup == tvGroup.Nodes.Count - 1)
            {
                // The deepest level writes its C column cells by scanning all columns. Non-C
                // columns are skipped here and are covered by the trailing blanks at the end.
                string format = "";

                for (int i = 0; i < dtableColumns.Rows.Count; i++)
                {
                    string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                    string dataType = dtableColumns.Rows[i]["FIELD_TYPE"].ToString();
                    string txtAlign = "Left";
                    
                    if (curCol.StartsWith("C") && curCol.Length == 3)
                    {
                        txtAlign = txtAlign_val;

                        string condi = " ";
                        // For Loaibieu other than 2, a C cell shows the row's own value only when
                        // CDataSourceForDR_THQT.dtDKsummary has a row for this column and that row
                        // holds SUM, after Trim, in the column named after the group field.
                        // Otherwise the cell stays blank.
                        if (Loaibieu != 2)
                        {
                            int ind = -1;
                            for (int j = 0; j < CDataSourceForDR_THQT.dtDKsummary.Rows.Count; j++)
                            {
                                if (CDataSourceForDR_THQT.dtDKsummary.Rows[j]["FIELD_ID"].ToString() == curCol)
                                {
                                    ind = j;
                                    break;
                                }
                            }

                            // groupNodeName is the group key field; dtDKsummary needs a column of
                            // that name for the SUM test to pass.
                            string groupNodeName = arr[arr.Count - 1].ToString();
                            if (ind != -1 && CDataSourceForDR_THQT.dtDKsummary.Columns.Contains(groupNodeName) && CDataSourceForDR_THQT.dtDKsummary.Rows[ind][groupNodeName].ToString().Trim() == "SUM")
                            {
                                condi = "=Fields!" + curCol + ".Value";
                            }
                        }
                        else
                        {
                            // Loaibieu 2 uses the same run-time getSummaryNhom call as the upper
                            // levels, with the joined values of every group field.
                            string strNodeName = "";
                            for (int j = 0; j < arr.Count; j++)
                            {
                                strNodeName += "Fields!" + arr[j].ToString() + ".Value.ToString()+\"~\"+";
                            }
                            if (strNodeName.EndsWith("+\"~\"+"))
                            {
                                strNodeName = strNodeName.Substring(0, strNodeName.Length - 5);
                            }

                            condi = "=Code.CMethodForDR_THQT.getSummaryNhom(\"" + strField + "\", \"" + curCol + "\", " + strNodeName
                                            + ", \"t\", \"" + prkey + "\", \"" + tableName + "\")";
                        }
                        
                        format = "";
                        // Date columns get the short date format d; other types keep the default.
                        if (dataType == "System.DateTime")
                        {
                            format = "d";
                        }

                        grpInd++;
                        // Deepest-level C cells are named from groupName, the column and
                        // tableName, and use ZIndex 1 rather than 2.
                        createTableCell(writer, groupName + "_" + curCol + "_" + tableName, "1", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, txtAlign, "Middle", format, BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSizeSotien,
                            condi, "", false, new string[] { "", "", "", "", "" });
                    }
                }
            }
            

            // Pads the row with blank cells until its cell count equals the column count:
            // Rows.Count - 1 - grpInd more cells. Example: 10 columns with grpInd at 7 add two
            // blanks. Only the count matters for the layout; the names reuse the first FIELD_IDs
            // in the list.
            if (grpInd < dtableColumns.Rows.Count - 1) {
                for (int i = 0; i < dtableColumns.Rows.Count - 1 - grpInd; i++) {
                    string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();

                    createTableCell(writer, groupName + "_" + curCol + "_" + tableName, "1", "", "", "", optDefaultBorderStyle, optDefaultBorderStyle, "", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, textDecoration, fontSizeSotien,
                        " ", "", false, new string[] { "", "", "", "", "" });
               }
            }

            writer.WriteEndElement(); //TableCells

            // The row height comes from rowHeightGroup, set to rowHeight at the start of this
            // call.
            writer.WriteElementString("Height", rowHeightGroup);

            writer.WriteEndElement(); //TableRow
            writer.WriteEndElement(); //TableRows
            writer.WriteEndElement(); //Header

            writer.WriteEndElement(); //TableGroup
        }

        /// <summary>
        /// Writes one TableColumn inside the TableColumns element the caller has open. The width is
        /// a number string from the WIDTH column and gets "." before donvi is appended, so "2,5"
        /// with cm becomes 2.5cm.
        /// </summary>
        private static void setColWidth(XmlTextWriter writer,string width, string donvi)
        {
            writer.WriteStartElement("TableColumn");
            if (decimalSymbol != ".")
            {
                width = width.ToString().Replace(decimalSymbol, ".");
            }
            writer.WriteElementString("Width", width + donvi);
            writer.WriteEndElement();
        }
        #endregion

        
        private static string addDouble_cm(string str1, string str2)
        {
            string result = "0cm";

            // Switching "." to the culture symbol lets inputs written either way parse; when the
            // symbol is already "." nothing changes.
            if (decimalSymbol != ".")
            {
                str1 = str1.Replace(".", decimalSymbol);
                str2 = str2.Replace(".", decimalSymbol);
            }
            try
            {
                // Only the two-letter cm suffix is handled. Any other unit, or an empty string,
                // leaves the 0cm result.
                if (str1.EndsWith("cm") && str2.EndsWith("cm"))
                {
                    // Example with "," as the culture separator: 1,5 plus 0,6 gives 2,1 and the
                    // string 2,1cm, which becomes 2.1cm below.
                    result = (Convert.ToDouble(str1.Substring(0, str1.Length - 2)) + Convert.ToDouble(str2.Substring(0, str2.Length - 2))).ToString() + "cm";
                }
            }
            catch (Exception) { }

            // Whole-number sums such as 2cm contain no separator and are returned as they are;
            // fractional sums are switched back to ".".
            if (!result.Contains(decimalSymbol)) return result;

            return result.Replace(decimalSymbol, ".");
        }

        /// <summary>
        /// Writes the textboxes of the top rectangle into the ReportItems element GenerateRdl has
        /// open, and returns the rectangle's height through heightRecTop. Positions depend on
        /// paperStyle (1, 2 or 3, 4) and on flags in htAnHienCacTextbox. That table must contain
        /// txtTENDV2, soKT, cacTxtTopOfHeader, childTitle and txtKyBC, plus Noibanhanh_longer for
        /// paperStyle 2 to 4. Top to bottom: header lines, main title, optional child title,
        /// optional period line, project-info rows, then up to five title slots. Any other
        /// paperStyle leaves positions empty and heightRecTop unchanged.
        /// </summary>
        public static void DrawTextbox_recTop(int paperStyle, XmlTextWriter writer, ArrayList arrIndexTitle, ref string heightRecTop,Hashtable htAnHienCacTextbox, DataTable dtTableFont,ArrayList arrDuanInfo,String recWidth_body)
        { 
            //font of 'TenDonvi' textboxes.
            string fontStyle_TenDonvi = "";
            string fontWeight_TenDonvi = "";
            string bgColor_TenDonvi = "White";
            string foreColor_TenDonvi = "Black";
            string fontFace_TenDonvi = "Times New Roman";
            string fontSize_TenDonvi = "10pt";
            // Header lines, child title, period line and title slots use the C02 font row. The
            // defaults above stay when dtTableFont has fewer than four rows.
            getFontFromColC(dtTableFont, "C02", ref fontStyle_TenDonvi, ref fontWeight_TenDonvi, ref bgColor_TenDonvi, ref foreColor_TenDonvi, ref fontFace_TenDonvi, ref fontSize_TenDonvi);
      
            //font of main title.
            string fontStyle_Ngay = "";
            string fontWeight_Ngay = "";
            string bgColor_Ngay = "White";
            string foreColor_Ngay = "Black";
            string fontFace_Ngay = "Times New Roman";
            string fontSize_Ngay = "10pt";
            // The main title uses the C04 font row.
            getFontFromColC(dtTableFont, "C04", ref fontStyle_Ngay, ref fontWeight_Ngay, ref bgColor_Ngay, ref foreColor_Ngay, ref fontFace_Ngay, ref fontSize_Ngay);
            
            string left_Donvi = "";
            string width_Donvi = "";
            string top_DVCQ = "";
            string top_TenDV = "";
            string top_TenDV2 = "";
            string top_MaSoDV = "";
            string left_TenDV2 = "";
            string width_TenDV2 = "";

            string left_Mauso = "";
            // width_Mauso starts at 7.0cm, but every known paper size overwrites it.
            string width_Mauso = "7.0cm";
            string top_Mauso = "";
            string top_Noibanhanh1 = "";
            string top_Noibanhanh2 = "";

            string MainTitle_X = "";
            string MainTitle_Y = "";
            string MainTitle_Width = "";
            string MainTitle_Height = "";

            string childTitle_X = "";
            string childTitle_Y = "";
            string childTitle_Width = "";
            string childTitle_Height = "";

            string txtKyBC_X = "";
            string txtKyBC_Y = "";
            string txtKyBC_Width = "";
            string txtKyBC_Height = "";

            string locationLeft = "";
            string width_txtTitle = "";
            string height_txtTitle = "";
            
            // X_org_txtTitle[i] ends up holding the Top of title slot i and Y_org_txtTitle[i] its
            // Height; the five slots match the parameters Title1 to Title5.
            string[] Y_org_txtTitle = new string[5]; //5 is maxlength of IndexTitle Array.
            string[] X_org_txtTitle = new string[5];
            
            int lastTxtTitleInd = 0;
            // Fixed gap between the lowest header line and the main title.
            string khoangCachBaoSoDVCQThangDonviTenDonvi = "0.6cm";
            // recDuan always starts at the left edge of recTop; its Top is computed per paper
            // size.
            string recDuan_Left = "0cm";
            string top_recDuan = "0cm";

            // Project rows are sized from the width GenerateRdl passes in, recTop_Width.
            string recWidth = recWidth_body;

            // Space reserved for the project-info rows, one height per arrDuanInfo entry: three
            // entries give 3 × 0.63492 = 1.90476cm, and an empty list gives 0cm.
            string tong_do_cao_cac_group = "0cm";
            for (int i = 0; i < arrDuanInfo.Count; i++)
            {
                tong_do_cao_cac_group = addDouble_cm(tong_do_cao_cac_group, height);
            }

            // A4 layout: unit block on the left, 9.6cm wide, and the form-number block on the
            // right.
            if (paperStyle == 1)//a4.
            {
                left_Donvi = "0cm";
                width_Donvi = "9.6cm";

                // Header lines stack at heightTxtTop steps: 0, 0.6 and 1.2cm.
                top_DVCQ = "0cm";
                top_TenDV = addDouble_cm(top_DVCQ, heightTxtTop);
                top_TenDV2 = addDouble_cm(top_TenDV, heightTxtTop);

                // With the second unit-name line hidden, top_MaSoDV is not used for drawing; the
                // unit code goes on the third line instead (see maSoDV_Y_2).
                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    top_MaSoDV = "0cm";
                }
                else
                {
                    top_MaSoDV = addDouble_cm(top_TenDV2, heightTxtTop);
                    // soKT false indents the second name line by 3cm and narrows it by the same
                    // amount, so its right edge stays at 9.6cm; otherwise the line uses the full
                    // block.
                    if (htAnHienCacTextbox["soKT"].ToString() == "false")
                    {
                        left_TenDV2 = "3.0cm";
                        width_TenDV2 = "6.6cm";
                    }
                    else
                    {
                        left_TenDV2 = left_Donvi;
                        width_TenDV2 = width_Donvi;
                    }
                }

                // The form-number block starts at goRight + 9.2cm, which is 9.9cm once GenerateRdl
                // has set goRight, and is 8.2cm wide.
                left_Mauso = addDouble_cm(goRight, "9.2cm");
                width_Mauso = "8.2cm";

                top_Mauso = top_DVCQ;
                top_Noibanhanh1 = addDouble_cm(top_Mauso, heightTxtTop);
                top_Noibanhanh2 = addDouble_cm(top_Noibanhanh1, heightTxtTop);
                // When the header lines are hidden ("false", case-insensitive), the reference line
                // for the main title is pulled up by three or four line heights so the title moves
                // to the top. Example: with the second name line hidden, top_TenDV2 becomes 1.2 -
                // 3 × 0.6 = -0.6cm. The main title then sits at -0.6 + 0.6 + 0.01 + 0.6 = 0.61cm
                // instead of 2.41cm.
                if (htAnHienCacTextbox["cacTxtTopOfHeader"].ToString().ToLower() == "false")
                {
                    if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            top_TenDV2 = addDouble_cm(top_TenDV2, "-" + heightTxtTop);
                        }
                    }
                    else if (htAnHienCacTextbox["soKT"].ToString() == "true")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            top_TenDV2 = addDouble_cm(top_TenDV2, "-" + heightTxtTop);
                        }
                    }
                    else
                    {
                        // Four lines are removed here because the unit code sits on a fourth line,
                        // below the second name line.
                        for (int i = 0; i < 4; i++)
                        {
                            top_MaSoDV = addDouble_cm(top_MaSoDV, "-" + heightTxtTop);
                        }
                    }
                }

                // The main title starts 1.5cm right of goRight, i.e. at 2.2cm.
                MainTitle_X = addDouble_cm(goRight, "1.5cm");
                
                // The main title sits under the lowest visible header line, plus 0.01cm and the
                // fixed gap. That is the third line when the second name line is hidden or soKT is
                // true, otherwise the fourth line, which holds the unit code.
                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_TenDV2, heightTxtTop), "0.01cm");
                }
                else if (htAnHienCacTextbox["soKT"].ToString() == "true")
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_TenDV2, heightTxtTop), "0.01cm");
                }
                else
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_MaSoDV, heightTxtTop), "0.01cm");
                }
                MainTitle_Y = addDouble_cm(MainTitle_Y, khoangCachBaoSoDVCQThangDonviTenDonvi);

                // A4 title lines are 12.8cm wide; the main title is 0.79365cm tall.
                MainTitle_Width = "12.8cm";
                MainTitle_Height = "0.79365cm";

                childTitle_X = MainTitle_X;
                // The child title sits directly under the main title. Its height is 0cm when
                // hidden, so everything below moves up.
                childTitle_Y = addDouble_cm(MainTitle_Y, MainTitle_Height);
                childTitle_Width = MainTitle_Width;

                if (htAnHienCacTextbox["childTitle"].ToString() == "true")
                {
                    childTitle_Height = height;
                }
                else
                {
                    childTitle_Height = "0cm";
                }
                // The period line sits directly under the child title and is also 0cm tall when
                // hidden.
                txtKyBC_X = MainTitle_X;
                txtKyBC_Y = addDouble_cm(childTitle_Y, childTitle_Height);
                txtKyBC_Width = MainTitle_Width;

                if (htAnHienCacTextbox["txtKyBC"].ToString() == "true")
                {
                    txtKyBC_Height = height;
                }
                else
                {
                    txtKyBC_Height = "0cm";
                }
                // Project-info rows start right under the period line.
                top_recDuan = addDouble_cm(txtKyBC_Y, txtKyBC_Height);

                locationLeft = txtKyBC_X;
                width_txtTitle = txtKyBC_Width;
                height_txtTitle = height;

                // Each of the five title slots is shown when its index appears in arrIndexTitle.
                // Entries are compared as strings, so 2 and "2" both match. Slots stack downward
                // from the end of the project rows, each starting at the previous slot's top plus
                // that slot's height.
                for (int i = 0; i < 5; i++)
                {
                    bool bl_isIn = false;
                    for (int j = 0; j < arrIndexTitle.Count; j++)
                    {
                        if (i.ToString() == arrIndexTitle[j].ToString())
                        {
                            bl_isIn = true;
                            break;
                        }
                    }

                    if (bl_isIn)
                    {
                        if (i == 0)
                        {
                            // Slot 0 starts below the project rows reserved in
                            // tong_do_cao_cac_group.
                            X_org_txtTitle[0] = addDouble_cm(top_recDuan, tong_do_cao_cac_group);
                        }
                        else
                        {
                            X_org_txtTitle[i] = addDouble_cm(X_org_txtTitle[i - 1], Y_org_txtTitle[i - 1]);
                        }

                        Y_org_txtTitle[i] = height_txtTitle;

                        // Title slot i shows report parameter Title(i+1) in the C02 font, centred
                        // across the title width.
                        createTextbox(writer, "txtTitle" + Convert.ToInt32(i + 1), "", locationLeft, X_org_txtTitle[i], width_txtTitle, Y_org_txtTitle[i], "", "", "", "", "", "2pt", "Center", "",
                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Title" + Convert.ToInt32(i + 1) + ".Value", new string[] { "", "", "", "", "" });
                    }
                    else
                    {
                        // A hidden slot keeps the running position with height 0cm, so later slots
                        // close the gap.
                        if (i == 0)
                        {
                            X_org_txtTitle[0] = addDouble_cm(top_recDuan, tong_do_cao_cac_group);
                        }
                        else
                        {
                            X_org_txtTitle[i] = addDouble_cm(X_org_txtTitle[i - 1], Y_org_txtTitle[i - 1]);
                        }

                        Y_org_txtTitle[i] = "0cm";
                    }
                }

                
                // The rectangle height is the bottom of the fifth slot: its top plus its height,
                // shown or not. Example: with no project rows or titles and both optional lines
                // shown, it is 2.41 + 0.79365 + 2 × 0.63492 = 4.47349cm.
                lastTxtTitleInd = Y_org_txtTitle.Length - 1;
                heightRecTop = addDouble_cm(X_org_txtTitle[lastTxtTitleInd], Y_org_txtTitle[lastTxtTitleInd]);
            }
            // A3 layout, shared by paperStyle 2 and 3: a wider 14cm unit block and 18cm title
            // lines; otherwise the same stacking as A4.
            if (paperStyle == 2 || paperStyle == 3)//a3
            {
                left_Donvi = "0cm";
                width_Donvi = "14cm";

                top_DVCQ = "0cm";
                top_TenDV = addDouble_cm(top_DVCQ, heightTxtTop);
                top_TenDV2 = addDouble_cm(top_TenDV, heightTxtTop);

                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    top_MaSoDV = "0cm";
                }
                else
                {
                    top_MaSoDV = addDouble_cm(top_TenDV2, heightTxtTop);
                    if (htAnHienCacTextbox["soKT"].ToString() == "false")
                    {
                        // Indented second name line: 3cm in and 11cm wide, ending at the block's
                        // 14cm edge.
                        left_TenDV2 = "3.0cm";
                        width_TenDV2 = "11cm";
                    }
                    else
                    {
                        left_TenDV2 = left_Donvi;
                        width_TenDV2 = width_Donvi;
                    }
                }

                // Noibanhanh_longer moves the right block 2.4cm left and makes it 2.4cm wider, so
                // its right edge stays at goRight + 25.3cm either way (17.1 + 8.2 = 14.7 + 10.6).
                if (htAnHienCacTextbox["Noibanhanh_longer"].ToString() == "false")
                {
                    left_Mauso = addDouble_cm(goRight, "17.1cm");
                    width_Mauso = "8.2cm";
                }
                else
                {
                    left_Mauso = addDouble_cm(goRight, "14.7cm");
                    width_Mauso = "10.6cm";
                }

                top_Mauso = top_DVCQ;
                top_Noibanhanh1 = addDouble_cm(top_Mauso, heightTxtTop);
                top_Noibanhanh2 = addDouble_cm(top_Noibanhanh1, heightTxtTop);
                // Same upward shift as the A4 layout when the header lines are hidden.
                if (htAnHienCacTextbox["cacTxtTopOfHeader"].ToString().ToLower() == "false")
                {
                    if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            top_TenDV2 = addDouble_cm(top_TenDV2, "-" + heightTxtTop);
                        }
                    }
                    else if (htAnHienCacTextbox["soKT"].ToString() == "true")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            top_TenDV2 = addDouble_cm(top_TenDV2, "-" + heightTxtTop);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            top_MaSoDV = addDouble_cm(top_MaSoDV, "-" + heightTxtTop);
                        }
                    }
                }

                // The main title starts at goRight + 3.5cm, i.e. 4.2cm, and is 18cm wide.
                MainTitle_X = addDouble_cm(goRight, "3.5cm");
                
                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_TenDV2, heightTxtTop), "0.01cm");
                }
                else if (htAnHienCacTextbox["soKT"].ToString() == "true")
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_TenDV2, heightTxtTop), "0.01cm");
                }
                else
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_MaSoDV, heightTxtTop), "0.01cm");
                }
                MainTitle_Y = addDouble_cm(MainTitle_Y, khoangCachBaoSoDVCQThangDonviTenDonvi);

                // A3 and A2 title lines share the 18cm width and the 0.79365cm main-title height.
                MainTitle_Width = "18cm";
                MainTitle_Height = "0.79365cm";

                childTitle_X = MainTitle_X;
                childTitle_Y = addDouble_cm(MainTitle_Y, MainTitle_Height);
                childTitle_Width = MainTitle_Width;

                if (htAnHienCacTextbox["childTitle"].ToString() == "true")
                {
                    childTitle_Height = height;
                }
                else
                {
                    childTitle_Height = "0cm";
                }

                txtKyBC_X = MainTitle_X;
                txtKyBC_Y = addDouble_cm(childTitle_Y, childTitle_Height);
                txtKyBC_Width = MainTitle_Width;

                if (htAnHienCacTextbox["txtKyBC"].ToString() == "true")
                {
                    txtKyBC_Height = height;
                }
                else
                {
                    txtKyBC_Height = "0cm";
                }
                top_recDuan = addDouble_cm(txtKyBC_Y, txtKyBC_Height);

                locationLeft = txtKyBC_X;
                width_txtTitle = txtKyBC_Width;
                height_txtTitle = height;
                
                // Title slot stacking works as in the A4 layout.
                for (int i = 0; i < 5; i++)
                {
                    bool bl_isIn = false;
                    for (int j = 0; j < arrIndexTitle.Count; j++)
                    {
                        if (i.ToString() == arrIndexTitle[j].ToString())
                        {
                            bl_isIn = true;
                            break;
                        }
                    }

                    if (bl_isIn)
                    {
                        if (i == 0)
                        {
                            X_org_txtTitle[0] = addDouble_cm(top_recDuan, tong_do_cao_cac_group);
                        }
                        else
                        {
                            X_org_txtTitle[i] = addDouble_cm(X_org_txtTitle[i - 1], Y_org_txtTitle[i - 1]);
                        }

                        Y_org_txtTitle[i] = height_txtTitle;

                        createTextbox(writer, "txtTitle" + Convert.ToInt32(i + 1), "", locationLeft, X_org_txtTitle[i], width_txtTitle, Y_org_txtTitle[i], "", "", "", "", "", "2pt", "Center", "",
                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Title" + Convert.ToInt32(i + 1) + ".Value", new string[] { "", "", "", "", "" });
                    }
                    else
                    {
                        if (i == 0)
                        {
                            X_org_txtTitle[0] = addDouble_cm(top_recDuan, tong_do_cao_cac_group);
                        }
                        else
                        {
                            X_org_txtTitle[i] = addDouble_cm(X_org_txtTitle[i - 1], Y_org_txtTitle[i - 1]);
                        }

                        Y_org_txtTitle[i] = "0cm";
                    }
                }


                // The rectangle height is the bottom of the fifth slot.
                lastTxtTitleInd = Y_org_txtTitle.Length - 1;
                heightRecTop = addDouble_cm(X_org_txtTitle[lastTxtTitleInd], Y_org_txtTitle[lastTxtTitleInd]);
            }

            // A2 layout: 15cm unit block and a right block at goRight + 28.8cm, or 26.4cm with
            // Noibanhanh_longer, ending at goRight + 37cm either way.
            if (paperStyle == 4)//a2
            {
                left_Donvi = "0cm";
                width_Donvi = "15cm";

                top_DVCQ = "0cm";
                top_TenDV = addDouble_cm(top_DVCQ, heightTxtTop);
                top_TenDV2 = addDouble_cm(top_TenDV, heightTxtTop);

                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    top_MaSoDV = "0cm";
                }
                else
                {
                    top_MaSoDV = addDouble_cm(top_TenDV2, heightTxtTop);
                    if (htAnHienCacTextbox["soKT"].ToString() == "false")
                    {
                        // Indented second name line: 3cm in and 12cm wide, ending at the block's
                        // 15cm edge.
                        left_TenDV2 = "3.0cm";
                        width_TenDV2 = "12cm";
                    }
                    else
                    {
                        left_TenDV2 = left_Donvi;
                        width_TenDV2 = width_Donvi;
                    }
                }

                if (htAnHienCacTextbox["Noibanhanh_longer"].ToString() == "false")
                {
                    // With goRight at 0.7cm the right block starts at 29.5cm and is 8.2cm wide.
                    left_Mauso = addDouble_cm(goRight, "28.8cm");
                    width_Mauso = "8.2cm";
                }
                else
                {
                    left_Mauso = addDouble_cm(goRight, "26.4cm");
                    width_Mauso = "10.6cm";
                }

                top_Mauso = top_DVCQ;
                top_Noibanhanh1 = addDouble_cm(top_Mauso, heightTxtTop);
                top_Noibanhanh2 = addDouble_cm(top_Noibanhanh1, heightTxtTop);
                // Same upward shift as the other paper sizes.
                if (htAnHienCacTextbox["cacTxtTopOfHeader"].ToString().ToLower() == "false")
                {
                    if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            top_TenDV2 = addDouble_cm(top_TenDV2, "-" + heightTxtTop);
                        }
                    }
                    else if (htAnHienCacTextbox["soKT"].ToString() == "true")
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            top_TenDV2 = addDouble_cm(top_TenDV2, "-" + heightTxtTop);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            top_MaSoDV = addDouble_cm(top_MaSoDV, "-" + heightTxtTop);
                        }
                    }
                }

                // The main title starts at goRight + 10.3cm, i.e. 11.0cm, so an 18cm title ends
                // near 29cm on the 38cm-wide rectangle.
                MainTitle_X = addDouble_cm(goRight, "10.3cm");
                
                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_TenDV2, heightTxtTop), "0.01cm");
                }
                else if (htAnHienCacTextbox["soKT"].ToString() == "true")
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_TenDV2, heightTxtTop), "0.01cm");
                }
                else
                {
                    MainTitle_Y = addDouble_cm(addDouble_cm(top_MaSoDV, heightTxtTop), "0.01cm");
                }
                MainTitle_Y = addDouble_cm(MainTitle_Y, khoangCachBaoSoDVCQThangDonviTenDonvi);

                MainTitle_Width = "18cm";
                MainTitle_Height = "0.79365cm";

                childTitle_X = MainTitle_X;
                childTitle_Y = addDouble_cm(MainTitle_Y, MainTitle_Height);
                childTitle_Width = MainTitle_Width;

                if (htAnHienCacTextbox["childTitle"].ToString() == "true")
                {
                    childTitle_Height = height;
                }
                else
                {
                    childTitle_Height = "0cm";
                }

                txtKyBC_X = MainTitle_X;
                txtKyBC_Y = addDouble_cm(childTitle_Y, childTitle_Height);
                txtKyBC_Width = MainTitle_Width;

                if (htAnHienCacTextbox["txtKyBC"].ToString() == "true")
                {
                    txtKyBC_Height = height;
                }
                else
                {
                    txtKyBC_Height = "0cm";
                }
                top_recDuan = addDouble_cm(txtKyBC_Y, txtKyBC_Height);

                locationLeft = txtKyBC_X;
                width_txtTitle = txtKyBC_Width;
                height_txtTitle = height;

                // Title slot stacking works as in the A4 layout.
                for (int i = 0; i < 5; i++)
                {
                    bool bl_isIn = false;
                    for (int j = 0; j < arrIndexTitle.Count; j++)
                    {
                        if (i.ToString() == arrIndexTitle[j].ToString())
                        {
                            bl_isIn = true;
                            break;
                        }
                    }

                    if (bl_isIn)
                    {
                        if (i == 0)
                        {
                            X_org_txtTitle[0] = addDouble_cm(top_recDuan, tong_do_cao_cac_group);
                        }
                        else
                        {
                            X_org_txtTitle[i] = addDouble_cm(X_org_txtTitle[i - 1], Y_org_txtTitle[i - 1]);
                        }

                        Y_org_txtTitle[i] = height_txtTitle;

                        createTextbox(writer, "txtTitle" + Convert.ToInt32(i + 1), "", locationLeft, X_org_txtTitle[i], width_txtTitle, Y_org_txtTitle[i], "", "", "", "", "", "2pt", "Center", "",
                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Title" + Convert.ToInt32(i + 1) + ".Value", new string[] { "", "", "", "", "" });
                    }
                    else
                    {
                        if (i == 0)
                        {
                            X_org_txtTitle[0] = addDouble_cm(top_recDuan, tong_do_cao_cac_group);
                        }
                        else
                        {
                            X_org_txtTitle[i] = addDouble_cm(X_org_txtTitle[i - 1], Y_org_txtTitle[i - 1]);
                        }

                        Y_org_txtTitle[i] = "0cm";
                    }
                }

                // The rectangle height is the bottom of the fifth slot.
                lastTxtTitleInd = Y_org_txtTitle.Length - 1;
                heightRecTop = addDouble_cm(X_org_txtTitle[lastTxtTitleInd], Y_org_txtTitle[lastTxtTitleInd]);
            }

            // heightTxtTop gets "." before it is written as the Height of the header lines.
            if (decimalSymbol != ".")
            {
                heightTxtTop = heightTxtTop.ToString().Replace(decimalSymbol, ".");
            }
            // Header lines are drawn only when cacTxtTopOfHeader is "true" (case-insensitive);
            // their positions above were computed either way.
            if (htAnHienCacTextbox["cacTxtTopOfHeader"].ToString().ToLower() == "true")
            {
                // soKT true centres the header lines and shows the DVCQ parameter on the first
                // line. soKT false keeps them left-aligned, shows a line made of a literal label
                // and the Machuong parameter, and adds the unit-code line.
                string alignHorzMaChuong = "Left";
                if (htAnHienCacTextbox["soKT"].ToString() == "true")
                {
                    alignHorzMaChuong = "Center";
                }
                if (htAnHienCacTextbox["soKT"].ToString() == "false")
                {
                    // This line passes an empty alignment, so no TextAlign is written and the
                    // report default applies.
                    createTextbox(writer, "txtMachuong", "", left_Donvi, top_DVCQ, width_Donvi, heightTxtTop, "", "", "", "", "", "2pt", "", "",
                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=\"Mã chương: \"+ Parameters!Machuong.Value", new string[] { "", "", "", "", "" });
                }
                else
                {
                    createTextbox(writer, "txtDVCQ", "", left_Donvi, top_DVCQ, width_Donvi, heightTxtTop, "", "", "", "", "", "2pt", alignHorzMaChuong, "",
                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!DVCQ.Value", new string[] { "", "", "", "", "" });
                }

                // add txt Tendv, tenDV1, TenDV2;
                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    // A single unit-name line from TenDonvi when the second line is hidden;
                    // otherwise two lines from TenDonvi1 and TenDonvi2, the second one at its own
                    // left and width.
                    createTextbox(writer, "txtTENDV", "", left_Donvi, top_TenDV, width_Donvi, heightTxtTop, "", "", "", "", "", "2pt", alignHorzMaChuong, "",
                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!TenDonvi.Value", new string[] { "", "", "", "", "" });
                }
                else
                {
                    createTextbox(writer, "txtTENDV1", "", left_Donvi, top_TenDV, width_Donvi, heightTxtTop, "", "", "", "", "", "2pt", alignHorzMaChuong, "",
                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!TenDonvi1.Value", new string[] { "", "", "", "", "" });

                    createTextbox(writer, "txtTENDV2", "", left_TenDV2, top_TenDV2, width_TenDV2, heightTxtTop, "", "", "", "", "", "2pt", alignHorzMaChuong, "",
                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!TenDonvi2.Value", new string[] { "", "", "", "", "" });

                }

                // The unit code goes on the third line when there is no second name line,
                // otherwise on the fourth.
                string maSoDV_Y_2 = "";
                if (htAnHienCacTextbox["txtTENDV2"].ToString() == "false")
                {
                    maSoDV_Y_2 = top_TenDV2;
                }
                else
                {
                    maSoDV_Y_2 = top_MaSoDV;
                }
                // The unit-code line, a literal label joined with the MasoDV parameter, appears
                // only when soKT is false.
                if (htAnHienCacTextbox["soKT"].ToString() == "false")
                {
                    createTextbox(writer, "txtMaSoDV", "", left_Donvi, maSoDV_Y_2, width_Donvi, heightTxtTop, "", "", "", "", "", "2pt", "", "",
                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=\"Mã đơn vị QHNS: \"+ Parameters!MasoDV.Value", new string[] { "", "", "", "", "" });
                }

                // Right block: Mauso on the first line and the two NoiBanhanh parameters below it.
                // Those two get no font weight, so they are never bold even when the C02 row is.
                createTextbox(writer, "txtMauso", "", left_Mauso, top_Mauso, width_Mauso, heightTxtTop, "", "", "", "", "", "2pt", "Center", "",
                    bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Mauso.Value", new string[] { "", "", "", "", "" });
                createTextbox(writer, "txtNoibanhanh1", "", left_Mauso, top_Noibanhanh1, width_Mauso, heightTxtTop, "", "", "", "", "", "2pt", "Center", "",
                    bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, "", fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!NoiBanhanh1.Value", new string[] { "", "", "", "", "" });
                createTextbox(writer, "txtNoibanhanh2", "", left_Mauso, top_Noibanhanh2, width_Mauso, heightTxtTop, "", "", "", "", "", "2pt", "Center", "",
                    bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, "", fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!NoiBanhanh2.Value", new string[] { "", "", "", "", "" });
            }
            // The main title is always drawn, in the C04 font, from the MainTitle parameter.
            createTextbox(writer, "txtMainTitle", "", MainTitle_X, MainTitle_Y, MainTitle_Width, MainTitle_Height, "", "", "", "", "", "2pt", "Center", "",
                            bgColor_Ngay, foreColor_Ngay, fontFace_Ngay, fontWeight_Ngay, fontStyle_Ngay, "", fontSize_Ngay, "=Parameters!MainTitle.Value", new string[] { "", "", "", "", "" });

            // The child title and period lines appear only when their flags are "true", matching
            // the heights reserved for them above.
            if (htAnHienCacTextbox["childTitle"].ToString() == "true")
            {
                createTextbox(writer, "txtChildTitle", "", childTitle_X, childTitle_Y, childTitle_Width, childTitle_Height, "", "", "", "", "", "2pt", "Center", "",
                    bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!childTitle.Value", new string[] { "", "", "", "", "" });
            }

            if (htAnHienCacTextbox["txtKyBC"].ToString() == "true")
            {
                createTextbox(writer, "txtKybaocao", "", txtKyBC_X, txtKyBC_Y, txtKyBC_Width, txtKyBC_Height, "", "", "", "", "", "2pt", "Center", "",
                    bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!KyBaocao.Value", new string[] { "", "", "", "", "" });
            }

            //ve txt cua khong gian cong trinh;
            if (arrDuanInfo.Count > 0)
            {
                // Project-info block: a nested rectangle recDuan with one italic textbox per
                // arrDuanInfo entry, stacked at height steps from 0cm. Each entry's ToString() is
                // the value, so an entry starting with "=" is evaluated as an expression. No
                // rectangle is written when the list is empty.
                writer.WriteStartElement("Rectangle");
                writer.WriteAttributeString("Name", null, "recDuan");

                writer.WriteElementString("Left", recDuan_Left);

                writer.WriteStartElement("ReportItems");

                string curTop = "0cm";
                for (int i = 0; i < arrDuanInfo.Count; i++)
                {
                    // Rows are indented 1cm and are 1.5cm narrower than recWidth, so an 18.2cm
                    // rectangle gives 16.7cm; text is left-aligned and vertically centred.
                    createTextbox(writer, "txt_" + i + "_recDuan", "", "1.0cm", curTop, addDouble_cm(recWidth, "-1.5cm"), height, "", "", "", "", "", "2pt", "Left", "Middle",
                                    bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, "", "Italic", "", fontSize_TenDonvi, arrDuanInfo[i].ToString(), new string[] { "", "", "", "", "" });
                    
                    curTop = addDouble_cm(curTop, height);
                }

                // Top, Height and Width of recDuan follow its ReportItems; the height equals the
                // space reserved before the title slots.
                writer.WriteEndElement();

                writer.WriteElementString("Top", top_recDuan);
                writer.WriteElementString("Height", tong_do_cao_cac_group);
                writer.WriteElementString("Width", recWidth);

                writer.WriteEndElement();

            }
        }

       
        /// <summary>
        /// Writes the signature block of recBottom into the ReportItems element GenerateRdl has
        /// open, and returns its height through heightRecBottom: the top of the name row plus one
        /// line height. paperStyle 1 and 4 place three signer columns. paperStyle 2 and 3 do the
        /// same, or, with xacnhan_khobac "true", replace the first column with a four-box block of
        /// literal captions and move the other signers down. htAnHienCacTextbox must contain
        /// xacnhan_khobac for every paperStyle, because the final choice reads it first.
        /// </summary>
        public static void DrawTextbox_recBottom(int paperStyle, XmlTextWriter writer,DataTable dtTableFont, ref string heightRecBottom, Hashtable htAnHienCacTextbox)
        {
            string fontStyle_TenDonvi = "";
            string fontWeight_TenDonvi = "";
            string bgColor_TenDonvi = "White";
            string foreColor_TenDonvi = "Black";
            string fontFace_TenDonvi = "Times New Roman";
            string fontSize_TenDonvi = "10pt";
            // All signature textboxes use the C02 font row.
            getFontFromColC(dtTableFont, "C02", ref fontStyle_TenDonvi, ref fontWeight_TenDonvi, ref bgColor_TenDonvi, ref foreColor_TenDonvi, ref fontFace_TenDonvi, ref fontSize_TenDonvi);
   
            
            string NLB_X = "";
            string NLB_Y = "";
            string NLB_Width = "";
            string TenNLB_Y = "";

            string PTKT_X = "";
            string PTKT_Y = "";
            string PTKT_Width = "";
            string TenPTKT_Y = "";

            string NKB_X = "";
            string Ngayin_Width = "";
            string Ngayin_X = "";
            string Ngayin_Y = "";
            string NKB_Y = "";
            string TenNKB_Y = "";

            string XacnhanKB_X = "";
            string XacnhanKB_Y = "";
            string XacnhanKB_Width = "";
            string DVSDNS_X = "";
            string DVSDNS_Y = "";
            string DVSDNS_Width = "";
            string KetoanKB_X = "";
            string KetoanKB_Y = "";
            string KetoanKB_Width = "";
            string KetoanTKB_X = "";
            string KetoanTKB_Y = "";
            string KetoanTKB_Width = "";

            // A4: signer columns at 0.4, 6.0 and 12.0cm, caption row at 1.04445cm, name row at
            // 3.7cm.
            if (paperStyle == 1)
            {
                NLB_X = "0.4cm";
                NLB_Y = "1.04445cm";
                NLB_Width = "4.70296cm";

                PTKT_X = "6.0cm";
                PTKT_Y = NLB_Y;

                string labelTenXuatCach = "3.7cm";
                TenNLB_Y = labelTenXuatCach;
                TenNKB_Y = labelTenXuatCach;
                TenPTKT_Y = labelTenXuatCach;
                PTKT_Width = "5.33796cm";
                
                // The print-date line and the right signer share the same left edge and width.
                Ngayin_X = NKB_X = "12.0cm";
                Ngayin_Width = "6.0cm";
                // The print-date line sits one line above the right signer's caption: 1.04445 -
                // 0.63492 = 0.40953cm.
                Ngayin_Y = addDouble_cm(NLB_Y, "-" + height);
                NKB_Y = NLB_Y;
            }

            // A3, shared by paperStyle 2 and 3.
            if (paperStyle == 2 || paperStyle == 3)
            {
                if (htAnHienCacTextbox["xacnhan_khobac"].ToString() == "true")
                {
                    // Confirmation block: a centred caption at 4.7cm, 0.5cm from the top, 6cm
                    // wide.
                    XacnhanKB_X = "4.7cm";
                    XacnhanKB_Y = "0.5cm";
                    XacnhanKB_Width = "6.0cm";

                    KetoanKB_X = "2cm";
                    // The two signer captions under it sit two lines lower: 0.5 + 2 × 0.63492 =
                    // 1.76984cm.
                    KetoanKB_Y = addDouble_cm(addDouble_cm(XacnhanKB_Y, height), height);
                    KetoanKB_Width = "5.3cm";

                    // The second signer follows the first with a 0.4cm gap: 2 + 5.3 + 0.4 = 7.7cm.
                    KetoanTKB_X = addDouble_cm(addDouble_cm(KetoanKB_X, KetoanKB_Width), "0.4cm");
                    KetoanTKB_Y = KetoanKB_Y;
                    KetoanTKB_Width = XacnhanKB_Width;

                    // The right-hand caption uses the same row and width as the confirmation
                    // caption.
                    DVSDNS_X = "17.1cm";
                    DVSDNS_Y = XacnhanKB_Y;
                    DVSDNS_Width = XacnhanKB_Width;
                }
                else
                {
                    // Without the confirmation block, the A3 layout mirrors A4, with columns at
                    // 1.86984, 10.22434 and 18.88243cm.
                    NLB_X = "1.86984cm";
                    NLB_Y = "1.04445cm";
                    NLB_Width = "4.70296cm";
                }

                if (htAnHienCacTextbox["xacnhan_khobac"].ToString() == "true")
                {
                    // The middle signer drops to the second-caption row, and both remaining name
                    // rows move to 4.5cm. TenNLB_Y stays empty because the first column is not
                    // drawn in this case.
                    PTKT_X = "14.3cm";
                    PTKT_Y = KetoanKB_Y;
                    TenPTKT_Y = TenNKB_Y = "4.5cm";
                    PTKT_Width = "5.4cm";
                }
                else
                {
                    PTKT_X = "10.22434cm";
                    PTKT_Y = NLB_Y;
                    string labelTenXuatCach = "3.7cm";
                    TenNLB_Y = labelTenXuatCach;
                    TenNKB_Y = labelTenXuatCach;
                    TenPTKT_Y = labelTenXuatCach;
                    PTKT_Width = "5.33796cm";
                }
                

                if (htAnHienCacTextbox["xacnhan_khobac"].ToString() == "true")
                {
                    // The print-date line stays on the right caption's column while the right
                    // signer moves 3.2cm further right.
                    Ngayin_X = "17.1cm";
                    NKB_X = "20.3cm";
                    Ngayin_Width = "6.0cm";
                    // One line above the signer row: 1.76984 - 0.63492 = 1.13492cm.
                    Ngayin_Y = addDouble_cm(PTKT_Y, "-" + height);
                    NKB_Y = PTKT_Y;
                }
                else
                {
                    // Without the confirmation block, the print-date line and the right signer
                    // share one column.
                    Ngayin_X = NKB_X = "18.88243cm";
                    Ngayin_Width = "6.0cm";
                    Ngayin_Y = addDouble_cm(NLB_Y, "-" + height);
                    NKB_Y = NLB_Y;
                }
            }

            // A2: columns at 3, 15 and 28cm, with the same rows as A4.
            if (paperStyle == 4)
            {
                NLB_X = "3cm";
                NLB_Y = "1.04445cm";
                NLB_Width = "4.70296cm";

                PTKT_X = "15cm";
                PTKT_Y = NLB_Y;

                string labelTenXuatCach = "3.7cm";
                TenNLB_Y = labelTenXuatCach;
                TenNKB_Y = labelTenXuatCach;
                TenPTKT_Y = labelTenXuatCach;
                PTKT_Width = "5.33796cm";

                Ngayin_X = NKB_X = "28cm";
                Ngayin_Width = "6.0cm";
                Ngayin_Y = addDouble_cm(NLB_Y, "-" + height);
                NKB_Y = NLB_Y;
            }


            // Example heights: 3.7 + 0.63492 = 4.33492cm normally, or 4.5 + 0.63492 = 5.13492cm
            // with the confirmation block. For an unknown paperStyle TenNKB_Y is empty, and
            // addDouble_cm returns 0cm.
            heightRecBottom = addDouble_cm(TenNKB_Y, height);

            // The confirmation captions are literal text expressions, not parameters. In every
            // other case the first signer's caption and name come from the NguoiLapbieu
            // parameters.
            if (htAnHienCacTextbox["xacnhan_khobac"].ToString() == "true" && (paperStyle == 2 || paperStyle == 3))
            {
                createTextbox(writer, "txtDVSDNS", "", DVSDNS_X, DVSDNS_Y, DVSDNS_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "= \"Đơn vị sử dụng ngân sách\"", new string[] { "", "", "", "", "" });

                createTextbox(writer, "txtXacnhanKB", "", XacnhanKB_X, XacnhanKB_Y, XacnhanKB_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "= \"Xác nhận của kho bạc\"", new string[] { "", "", "", "", "" });

                createTextbox(writer, "txtKetoan_KB", "", KetoanKB_X, KetoanKB_Y, KetoanKB_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "= \"Kế toán\"", new string[] { "", "", "", "", "" });

                createTextbox(writer, "txtKetoanT_KB", "", KetoanTKB_X, KetoanTKB_Y, KetoanTKB_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                        bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "= \"Kế toán trưởng\"", new string[] { "", "", "", "", "" });
            }
            else
            {
                //ten nguoi lap bieu
                createTextbox(writer, "txtNLB", "", NLB_X, NLB_Y, NLB_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!NguoiLapbieu.Value", new string[] { "", "", "", "", "" });
                createTextbox(writer, "txtTenNLB", "", NLB_X, TenNLB_Y, NLB_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Ten_NguoiLapbieu.Value", new string[] { "", "", "", "", "" });
            }
            
            // Middle signer caption and name come from the PhutrachKT parameters.
            createTextbox(writer, "txtPTKT", "", PTKT_X, PTKT_Y, PTKT_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!PhutrachKT.Value", new string[] { "", "", "", "", "" });
            createTextbox(writer, "txtTenPTKT", "", PTKT_X, TenPTKT_Y, PTKT_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Ten_PhutrachKT.Value", new string[] { "", "", "", "", "" });
            
            // The print-date line is italic and never bold.
            createTextbox(writer, "txtNgayin", "", Ngayin_X, Ngayin_Y, Ngayin_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, "", "Italic", "", fontSize_TenDonvi, "=Parameters!Ngayin.Value", new string[] { "", "", "", "", "" });

            // Right signer caption and name use the print-date width so the column lines up.
            createTextbox(writer, "txtNKB", "", NKB_X, NKB_Y, Ngayin_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!NguoiKybieu.Value", new string[] { "", "", "", "", "" });
            createTextbox(writer, "txtTenNKB", "", NKB_X, TenNKB_Y, Ngayin_Width, height, "", "", "", "", "", "2pt", "Center", "",
                                            bgColor_TenDonvi, foreColor_TenDonvi, fontFace_TenDonvi, fontWeight_TenDonvi, fontStyle_TenDonvi, "", fontSize_TenDonvi, "=Parameters!Ten_NguoiKybieu.Value", new string[] { "", "", "", "", "" });
       
        }
        
        /// <summary>
        /// Writes one header row that labels each column and adds rowHeight to
        /// heightOf_HeaderOfTableMain. Non-C columns get letters A, B, C in order, C columns
        /// numbered up to 30 get 1, 2, 3, and C columns above 30 get the last plain number, a dot
        /// and a counter that runs across the whole row. Example: SO_TT, CHI_TIEU, C01, C31, C32,
        /// C02, C33 give A, B, 1, 1.1, 1.2, 2, 2.3.
        /// </summary>
        private static void createHeaderTableRowABC123(XmlTextWriter writer,ref string heightOf_HeaderOfTableMain,string rowHeight,DataTable dtableColumns,string BgColor, string color, string fontFamily, string fontWeight, string fontStyle,string textDecoration, string fontSize)
        {
            // Must be called inside an open TableRows element; the row is opened and closed here.
            writer.WriteStartElement("TableRow");
            writer.WriteStartElement("TableCells");

            Hashtable hts = new Hashtable();
            // Letters for 1 to 26 come from character code 64 + i, so 1 is A; the row therefore
            // supports at most 26 non-C columns.
            for (int i = 1; i <= 26; i++)
            {
                hts.Add(i, Convert.ToChar(i + 64).ToString());
            }

            // c counts non-C columns, ca the plain C numbers, and sa the sub-number for C columns
            // above 30, which is never reset within the row.
            int c = 1;//for chi tieu;
            int ca = 1;//for so tien;
            int sa = 1;//for child nodes;

            ArrayList arrAdded = new ArrayList();
            int initA1 = 1;//for CX columns.
            for (int i = 0; i < dtableColumns.Rows.Count; i++)
            {
                string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                string curColTitle="";

                if (curCol.StartsWith("C") && curCol.Length == 3)
                {
                    // The number after C decides between a plain number and a sub-number.
                    if (Convert.ToInt32(curCol.Substring(1)) <= 30)
                    {
                        curColTitle = ((object)ca) + "" ?? "";
                        initA1 = ca;
                        ca++;
                    }
                    else
                    {
                        curColTitle = ((object)initA1) + "." + ((object)sa) + "" ?? "";
                        sa++;
                    }
                }
                else
                {
                    string str = hts[c].ToString() ?? "";
                    if (str == null) str = "";
                    curColTitle = str;
                    c++;
                }

                // A repeated FIELD_ID gets its row index in the name to keep names unique: a
                // second C05 at index 7 becomes C05_7_headerIndex.
                if (!arrAdded.Contains(curCol))
                {
                    // The Bottom border width is set to the shared borderWidth; the default also
                    // falls back to it.
                    createTableCell(writer, curCol + "_headerIndex", "", "", "", "", "", "", "Center", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, "", fontSize, curColTitle, "", false, new string[] { "", "", "", "", borderWidth });
                }
                else
                {
                    createTableCell(writer, curCol+"_"+i + "_headerIndex", "", "", "", "", "", "", "Center", "Middle", "", BgColor, color, fontFamily, fontWeight, fontStyle, "", fontSize, curColTitle, "", false, new string[] { "", "", "", "", borderWidth });
                }
                
                arrAdded.Add(curCol);
            }


            writer.WriteEndElement();

            // The header height passed by reference grows by this row, so the caller can size the
            // table.
            heightOf_HeaderOfTableMain = addDouble_cm(heightOf_HeaderOfTableMain, rowHeight);
            writer.WriteElementString("Height", rowHeight);
            writer.WriteEndElement();
        }

        #region Chen van ban
        /// <summary>
        /// Reads one row of dtTableFont into the ref arguments. The row index is the number from
        /// the third character of colC onward, minus one, so C01 to C04 map to rows 0 to 3. Nothing
        /// changes when the table has fewer than four rows, so the caller's defaults stay.
        /// FONTSTYLE 1 sets italic, 2 bold (weight 700), 3 both; any other value leaves weight and
        /// style as given. Colours, face and size are always copied from the row.
        /// </summary>
        private static void getFontFromColC(DataTable dtTableFont, string colC, ref string fontStyle, ref string fontWeight, ref string bgColor, ref string foreColor, ref string fontFace, ref string fontSize)
        {
            int rowInd = 0;
            //khi lay ct thi doi colC thanh rowInd (C06->5) khi lay ma viet ra colC, ma ban chat la rowInd.
            rowInd = Convert.ToInt32(colC.Substring(2)) - 1;

            int fontStyle_Id = 0;
            if (dtTableFont.Rows.Count >= 4)
            {
                // FONTSTYLE must parse as an integer; Convert.ToInt32 throws otherwise.
                fontStyle_Id = Convert.ToInt32(dtTableFont.Rows[rowInd]["FONTSTYLE"].ToString());
                switch (fontStyle_Id)
                {
                    case 1:
                        fontStyle = "Italic";
                        break;
                    case 2:
                        fontWeight = "700";
                        break;
                    case 3:
                        fontWeight = "700";
                        fontStyle = "Italic";
                        break;
                }
                bgColor = dtTableFont.Rows[rowInd]["BGCOLOR"].ToString();
                foreColor = dtTableFont.Rows[rowInd]["FORECOLOR"].ToString();
                fontFace = dtTableFont.Rows[rowInd]["FONTFACE"].ToString();
                
                // The size is stored as a bare number, so 11 becomes 11pt.
                fontSize = dtTableFont.Rows[rowInd]["FONTSIZE"].ToString() + "pt";
            }
        }

        /// <summary>
        /// Writes one textbox per child of the tvChenVB root node recName into the ReportItems the
        /// caller has open, and returns the block height from the root node's Tag through
        /// heightRecCVB. For each line node, Text is the value and Nodes[0].Text is both the
        /// htCVB_Align key and the column selector. Nodes[2].Text "true" makes the line bold, and
        /// the child named top gives its Top. GenerateRdl calls
        /// CSupportForDR_THQT.AddTopForTxtInTvChenVB before any block is drawn.
        /// </summary>
        private static void Chenvanban(XmlTextWriter writer, DataTable dtTableFont,TreeView tvChenVB,Hashtable htCVB_Align,string recName,ref string heightRecCVB, string widthRecCVB)
        {
            string fontStyle_txt = "";
            string fontWeight_txt="";
            string bgColor_txt = "White";
            string foreColor_txt = "Black";
            string fontFace_txt = "Times New Roman";
            string fontSize_txt = "10pt";
            // Inserted text uses the C02 font row; only the weight changes per line.
            getFontFromColC(dtTableFont, "C02", ref fontStyle_txt, ref fontWeight_txt, ref bgColor_txt, ref foreColor_txt, ref fontFace_txt, ref fontSize_txt);

            // locationvertical is used as each textbox's Left; lines start 0.2cm in from the
            // rectangle edge.
            string locationvertical = "0.2cm";
            // Full-width lines leave 0.2cm on each side.
            string width = addDouble_cm(widthRecCVB, "-" + "0.4cm");
            //khoai lang trong chen van ban, 3 o cach deu voi left ab right. cot F, G, H alias 5,6,7.
            string O_width_tb = addDouble_cm(width, "-" + "1cm");
            // Three-column width: the usable width less 1cm, split in three. Example: widthRecCVB
            // 18.2cm gives 17.8cm, then 16.8 / 3 = 5.6cm. The middle column starts at 0.2 + 5.6 +
            // 0.5 = 6.3cm and the right one at 6.3 + 5.6 + 0.5 = 12.4cm.
            if (decimalSymbol != ".")
            {
                O_width_tb = O_width_tb.Replace(".", decimalSymbol);
            }
            // The number before cm is parsed in the culture format; the quotient is formatted the
            // same way and gets "." further down.
            O_width_tb = (Convert.ToDouble(O_width_tb.Split(new string[] { "cm" }, StringSplitOptions.None)[0]) / 3).ToString() + "cm";

            string locationhorizontal_F = addDouble_cm(locationvertical, O_width_tb);
            locationhorizontal_F = addDouble_cm(locationhorizontal_F, "0.5cm");

            string locationhorizontal_G = addDouble_cm(locationhorizontal_F, O_width_tb);
            locationhorizontal_G = addDouble_cm(locationhorizontal_G, "0.5cm");

            // The column width gets "." before it is written.
            if (decimalSymbol != ".")
            {
                O_width_tb = O_width_tb.ToString().Replace(decimalSymbol, ".");
            }
            // Every child of the root node is one line; their order only affects the textbox
            // names, since each line has its own top.
            for(int i=0;i<tvChenVB.Nodes[recName].Nodes.Count;i++){
	
	            // Only the block under the tables supports columns: selector 3, 4 and 5 place a
	            // line in the left, middle or right third. Any other selector, and every line in
	            // the other blocks, spans the full width.
	            if (recName == recFooterReport) {
		            if (tvChenVB.Nodes[recName].Nodes[i].Nodes[0].Text == "3") {
                        locationvertical = "0.2cm";
                        width = O_width_tb;
		            }
		            else if (tvChenVB.Nodes[recName].Nodes[i].Nodes[0].Text == "4") {
                        locationvertical = locationhorizontal_F;
                        width = O_width_tb;
		            }
		            else if (tvChenVB.Nodes[recName].Nodes[i].Nodes[0].Text == "5") {
                        locationvertical = locationhorizontal_G;
                        width = O_width_tb;
		            }					
		            else {
                        locationvertical = "0.2cm";
                        width = addDouble_cm(widthRecCVB, "-0.4cm");
		            }
	            }
	            else{
                    locationvertical = "0.2cm";
                    width = addDouble_cm(widthRecCVB, "-0.4cm");
	            }

                // The weight is reset for every line, so bold does not carry over to the next one.
                if (tvChenVB.Nodes[recName].Nodes[i].Nodes[2].Text.ToLower() == "true")
                    fontWeight_txt = "700";
                else
                    fontWeight_txt = "";

                // The child node named top must exist; its Text is the line's Top.
                string locationTop=tvChenVB.Nodes[recName].Nodes[i].Nodes["top"].Text;

                // Top and heightTxtTop get "." before they are written; every inserted line has
                // the header-line height.
                if (decimalSymbol != ".")
                {
                    locationTop = locationTop.ToString().Replace(decimalSymbol, ".");
                    heightTxtTop = heightTxtTop.ToString().Replace(decimalSymbol, ".");
                }
                // The name combines the block key and the line index. The alignment is looked up
                // in htCVB_Align by the selector text, which must be a key there.
                createTextbox(writer, "txtCVB_" + recName + "_" + i, "", locationvertical, locationTop, width, heightTxtTop, "", "", "", "", "", "2pt", 
                                htCVB_Align[tvChenVB.Nodes[recName].Nodes[i].Nodes[0].Text].ToString(), "",
                                bgColor_txt, foreColor_txt, fontFace_txt, fontWeight_txt, fontStyle_txt, "", fontSize_txt, tvChenVB.Nodes[recName].Nodes[i].Text, new string[] { "", "", "", "", "" });
            }

            // The block height comes from the root node's Tag, as a string with "." applied.
            heightRecCVB = tvChenVB.Nodes[recName].Tag.ToString();
            if (decimalSymbol != ".")
            {
                heightRecCVB = heightRecCVB.ToString().Replace(decimalSymbol, ".");
            }

        }
        #endregion

        /// <summary>
        /// Creates or overwrites RpPathFile and writes the complete report definition. First come
        /// page settings and parameters, then a Body with recTop, optional header text, the tables,
        /// the unit line, optional footer text and recBottom, then datasets, code, classes and the
        /// page footer. LoaiBC chitiet writes one grouped table, plus a second one for Loaibieu 3
        /// with frmRpViewer_THQT.tachrieng_TKTB_TKNB set; tonghop writes a header-only table and a
        /// stack of tables. Errors while writing are shown in a dialog, and the file is flushed and
        /// closed in every case.
        /// </summary>
        public static void GenerateRdl(string Mabieu, string Ma_MauBC, string LoaiBC, int paramLoaibieu,string RpPathFile, DataTable dtableColumns, TreeView tvField, ArrayList arrHeight,
            TreeView tvGroup, TreeView[] arrTviewGroup, ArrayList arrIndexTitle, int paperStyle, Hashtable htParams_Type, DataTable dtTableFont, string TopMargin, string BottomMargin,
            string LeftMargin, string RightMargin,Hashtable htCotSodu_LuyKe, Hashtable htAnHienCacTextbox, TreeView tvChenVB, Hashtable htCVB_Align, ArrayList arrCotDuocChia, ArrayList arrDuanInfo,ArrayList arrInLK,
            int soDongInra,
            string heightTableRow)
        {
            
            // The class-qualified assignments are needed because the parameters hide the static
            // fields; createTableCell_asRectangle reads the statics.
            RDLGenerator_THQT.Mabieu = Mabieu;
            RDLGenerator_THQT.Ma_MauBC = Ma_MauBC;
            Loaibieu = paramLoaibieu;
            // Culture separator, used throughout to turn numeric strings into RDL lengths.
            decimalSymbol = frmRpViewer_THQT.decimalSymbol;
            string donvi = "cm";

            // Margins arrive as bare numbers; cm is appended and the separator normalised, so
            // "1,5" becomes 1.5cm.
            TopMargin += donvi;
            BottomMargin += donvi;
            LeftMargin += donvi;
            RightMargin += donvi;

            if (decimalSymbol != ".")
            {
                TopMargin = TopMargin.ToString().Replace(decimalSymbol, ".");
                BottomMargin = BottomMargin.ToString().Replace(decimalSymbol, ".");
                LeftMargin = LeftMargin.ToString().Replace(decimalSymbol, ".");
                RightMargin = RightMargin.ToString().Replace(decimalSymbol, ".");
            }

            //source to write file.
            borderWidth = "0.6pt";
            // The bottom border of the last table is drawn thicker than the shared 0.6pt border.
            string borderWidth_bottomTableMain = "0.8pt";

            // Layout statics are reset on every call so a previous report's values do not carry
            // over; txtindex is not among them.
            height = "0.63492cm";
            heightTxtTop = "0.6cm";
            goRight = "0.7cm";
            
            // Table row height from the caller: "0,7" becomes 0.7cm.
            rowHeight = heightTableRow + "cm";
            if (decimalSymbol != ".")
            {
                rowHeight = rowHeight.ToString().Replace(decimalSymbol, ".");
            }
            // recTop_Width is the body width used for every rectangle: 18.2cm for paperStyle 1,
            // 26cm for 2 and 3, 38cm for 4, and 26cm for any other value.
            string recTop_Top = "0cm";
            string FooterReport_height = "4.42cm";
            string recTop_Width = "26cm";
            if (paperStyle == 1)
            {
                recTop_Width = "18.2cm";
            }
            if (paperStyle == 2)
            {
                recTop_Width = "26cm";
            }
            if (paperStyle == 3)
            {
                recTop_Width = "26cm";
            }
            if (paperStyle == 4)
            {
                recTop_Width = "38cm";
            }

            // heightTxtTop is parsed as a double under the current culture, then given "." again.
            if (decimalSymbol != ".")
            {
                heightTxtTop = heightTxtTop.Replace(".", decimalSymbol);
            }
            double heightTxtTopDB = Convert.ToDouble(heightTxtTop.Split(new string[] { "cm" }, StringSplitOptions.None)[0]);
            if (decimalSymbol != ".")
            {
                heightTxtTop = heightTxtTop.ToString().Replace(decimalSymbol, ".");
            }

            // Called with the numeric line height before any inserted-text block is drawn.
            // Chenvanban reads each line's top child node afterwards.
            CSupportForDR_THQT.AddTopForTxtInTvChenVB(tvChenVB, heightTxtTopDB);

            string fontWeight_txt_Thongke = "";
            string fontStyle_txt = "";
            string bgColor_txt_Thongke = "White";
            string foreColor_txt_Thongke = "Black";
            string fontFace_txt_Thongke = "Times New Roman";
            string fontSize_txt_Thongke = "10pt";
            // C01 row: font for table body, headers, totals and the page counter.
            getFontFromColC(dtTableFont, "C01", ref fontStyle_txt, ref fontWeight_txt_Thongke, ref bgColor_txt_Thongke, ref foreColor_txt_Thongke, ref fontFace_txt_Thongke, ref fontSize_txt_Thongke);

            string fontWeight_txt_Loaikhoan = "";
            string fontStyle_txt_Loaikhoan = "";
            string bgColor_txt_Loaikhoan = "White";
            string foreColor_txt_Loaikhoan = "Black";
            string fontFace_Loaikhoan = "Times New Roman";
            string fontSize_txt_Loaikhoan = "10pt";

            // The C03 row is read for the money columns, but only its font size survives; weight,
            // style, colour and face are replaced by the C01 values just below.
            getFontFromColC(dtTableFont, "C03", ref fontStyle_txt_Loaikhoan, ref fontWeight_txt_Loaikhoan, ref bgColor_txt_Loaikhoan, ref foreColor_txt_Loaikhoan, ref fontFace_Loaikhoan, ref fontSize_txt_Loaikhoan);

            fontWeight_txt_Loaikhoan = fontWeight_txt_Thongke;
            fontStyle_txt_Loaikhoan = fontStyle_txt;
            // Both background colours become empty, so setStyle writes no BackgroundColor for
            // table cells.
            bgColor_txt_Loaikhoan = bgColor_txt_Thongke = "";
            foreColor_txt_Loaikhoan = foreColor_txt_Thongke;
            fontFace_Loaikhoan = fontFace_txt_Thongke;

            // File.Create runs outside the try block, so a failure to create the file reaches the
            // caller rather than the dialog.
            FileStream dlyRp = File.Create(RpPathFile);
            XmlTextWriter writer = new XmlTextWriter(dlyRp, System.Text.Encoding.UTF8);
            
            #region create_RDL_file_TEMPLATE
            try
            {
                // Indented output only affects how the file reads.
                writer.Formatting = Formatting.Indented;
                // The XML declaration is written as a processing instruction.
                writer.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
                writer.WriteStartElement("Report");
                // Default namespace of the 2005 report definition schema; the rd prefix marks
                // designer-only elements.
                writer.WriteAttributeString("xmlns", null, "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
                writer.WriteAttributeString("xmlns:rd", null, "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");

                // A single shared data source reference; every dataset below names DataSource1.
                // The rd:DataSourceID value is a designer identifier copied as is.
                writer.WriteStartElement("DataSources");
                writer.WriteStartElement("DataSource");
                writer.WriteAttributeString("Name", null, "DataSource1");
                writer.WriteElementString("DataSourceReference", "DataSource1");
                writer.WriteElementString("rd:DataSourceID", "8571896c-6c4c-4157-8316-4ad0041af3d7");
                writer.WriteEndElement(); //datasource
                writer.WriteEndElement(); //datasources

                // Margins are spread across the Report element: bottom and right here, left after
                // the Body, top near the end.
                writer.WriteElementString("BottomMargin", BottomMargin);
                writer.WriteElementString("RightMargin", RightMargin);

                // PageWidth: 21cm for paperStyle 1, 29.7cm for 2 and 3, 42cm for 4; nothing is
                // written for other values.
                if (paperStyle == 1)
                {
                    writer.WriteElementString("PageWidth", "21.0cm");
                }
                if (paperStyle == 2)
                {
                    writer.WriteElementString("PageWidth", "29.7cm");
                }
                if (paperStyle == 3)
                {
                    writer.WriteElementString("PageWidth", "29.7cm");
                }
                if (paperStyle == 4)
                {
                    writer.WriteElementString("PageWidth", "42cm");
                }

                #region Write danh sach cac params
                // One parameter per key of htParams_Type, with the value as DataType, blanks
                // allowed and the name as prompt. The order follows the Hashtable's enumeration,
                // not insertion.
                writer.WriteStartElement("ReportParameters");
                foreach (string pname in htParams_Type.Keys)
                {
                    writer.WriteStartElement("ReportParameter");
                    writer.WriteAttributeString("Name", null, pname);
                    writer.WriteElementString("DataType", htParams_Type[pname].ToString());
                    writer.WriteElementString("AllowBlank", "true");
                    writer.WriteElementString("Prompt", pname);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                #endregion

                writer.WriteElementString("rd:DrawGrid", "true");

                // InteractiveWidth equals the paper width for the same four paper sizes, and stays
                // empty for others.
                string recWidth = "";
                if (paperStyle == 1)
                {
                    recWidth = "21.0cm";
                }
                if (paperStyle == 2)
                {
                    recWidth = "29.7cm";
                }
                if (paperStyle == 3)
                {
                    recWidth = "29.7cm";
                }
                if (paperStyle == 4)
                {
                    recWidth = "42cm";
                }
                writer.WriteElementString("InteractiveWidth", recWidth);

                // Grid spacing and snapping only affect the report designer.
                writer.WriteElementString("rd:GridSpacing", "0.2cm");
                writer.WriteElementString("rd:SnapToGrid", "false");
                
                #region body
                // Body contents are placed top-down; each rectangle's Top is derived from the
                // heights of the items above it.
                writer.WriteStartElement("Body");
                // Top of recBottom. It stays 0cm when recBottom is not drawn, which also makes the
                // body height just FooterReport_height.
                string locationTop_recBottom = "0cm";
                {
                    writer.WriteStartElement("ReportItems");

                    #region recTop
                    // recTop's items are written first so DrawTextbox_recTop can return the height
                    // that is written after them.
                    writer.WriteStartElement("Rectangle");
                    string optRecTop_Top = "";
                    {
                        writer.WriteAttributeString("Name", null, "recTop");
                        writer.WriteElementString("Left", "0cm");
                        
                        writer.WriteStartElement("ReportItems");
                        {
                            DrawTextbox_recTop(paperStyle,writer,arrIndexTitle, ref optRecTop_Top,htAnHienCacTextbox,dtTableFont,arrDuanInfo,recTop_Width);

                        }
                        writer.WriteEndElement(); //report items

                        // recTop always starts at the top of the body.
                        recTop_Top = "0cm";
                        writer.WriteElementString("Top", recTop_Top);
                        writer.WriteElementString("Height", optRecTop_Top);
                        writer.WriteElementString("Width", recTop_Width);

                        writer.WriteEndElement(); //recTop
                    }

                    #endregion

                    #region recHeaderReport
                    // Header text block between recTop and the table, 0.2cm under recTop. Its
                    // height stays 0cm when tvChenVB has no such root node.
                    string optRecHeaderReport_Height = "0cm";
                    if (tvChenVB.Nodes.ContainsKey(recHeaderReport))
                    {
                        writer.WriteStartElement("Rectangle");
                        writer.WriteAttributeString("Name", null, recHeaderReport);
                        writer.WriteElementString("Left", "0cm");
                        
                        writer.WriteStartElement("ReportItems");
                        Chenvanban(writer, dtTableFont, tvChenVB, htCVB_Align,recHeaderReport, ref optRecHeaderReport_Height, recTop_Width);
                        writer.WriteEndElement();

                        writer.WriteElementString("Top", addDouble_cm(optRecTop_Top, "0.2cm"));
                        writer.WriteElementString("Height", optRecHeaderReport_Height);
                        writer.WriteElementString("Width", recTop_Width);

                        writer.WriteEndElement();
                    }
                    #endregion

                    #region recTableMain
                    // Gap above the table: 0.4cm after a header text block, 0.2cm directly after
                    // recTop.
                    string recTableMain_SpaceToTop = "0.4cm";
                    if (!tvChenVB.Nodes.ContainsKey(recHeaderReport))
                    {
                        recTableMain_SpaceToTop = "0.2cm";
                    }
                    
                    // recTableMain_Top is the top of the unit line. The table itself starts one
                    // height lower, at recTableMain_Top_new, leaving that line for the txtDonviTT
                    // textbox.
                    string recTableMain_Top = addDouble_cm(optRecTop_Top, optRecHeaderReport_Height);
                    recTableMain_Top = addDouble_cm(recTableMain_Top, recTableMain_SpaceToTop);

                    // Inside GenerateRdl this local, not the static field of the same value, is
                    // what the summary-tree walks compare node names against.
                    string strExprSeparatorDM = "_";
                    // recTableMain_Height collects the estimated height of the whole table area;
                    // items below the tables are placed from it.
                    string recTableMain_Height = "0cm";
                    string recTableMain_Top_new = addDouble_cm(height, recTableMain_Top);

                    // Detail report: one grouped table bound to dsAll, or to dtTKTB when the
                    // TKTB/TKNB split flag is set.
                    if (LoaiBC == "chitiet")
                    {
                        writer.WriteStartElement("Table");
                        string tableName = "";
                        if (!frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                        {
                            tableName = "tableMain";
                        }
                        else
                        {
                            tableName = "TKTB";
                        }
                        writer.WriteAttributeString("Name", null, tableName);
                        writer.WriteElementString("Left", "0cm");
                        if (!frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                        {
                            writer.WriteElementString("DataSetName", "dsAll");
                        }
                        else
                        {
                            writer.WriteElementString("DataSetName", "dtTKTB");
                        }
                        
                        writer.WriteElementString("Top", recTableMain_Top_new);
                        writer.WriteElementString("ZIndex", "2");

                        // The table width is the sum of the column widths: 2, 6 and 3 give 11cm.
                        string recTableMain_Width = "0cm";
                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            recTableMain_Width = addDouble_cm(recTableMain_Width, dtableColumns.Rows[i]["WIDTH"].ToString() + "cm");
                        }
                        writer.WriteElementString("Width", recTableMain_Width);
                        
                        // NumOfCKT counts C columns (three-character FIELD_ID starting with C).
                        // indOfCHITIEU is the 1-based position of the last CHI_TIEU or DIEN_GIAI
                        // column, or 0 when there is none.
                        int NumOfCKT = 0;//number of c column.
                        int indOfCHITIEU = 0;//index of column chi_tieu.

                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            if (dtableColumns.Rows[i]["FIELD_ID"].ToString().StartsWith("C") && dtableColumns.Rows[i]["FIELD_ID"].ToString().Length == 3)
                            {
                                NumOfCKT++;
                            }

                            if (dtableColumns.Rows[i]["FIELD_ID"].ToString() == "CHI_TIEU" || dtableColumns.Rows[i]["FIELD_ID"].ToString() == "DIEN_GIAI")
                            {
                                indOfCHITIEU = i + 1;
                            }
                        }

                        #region TableGroups
                        // TableGroups are written when there are group levels, or for Loaibieu 2,
                        // which may need the opening-balance group even without levels.
                        if (tvGroup.Nodes.Count > 0 || Loaibieu == 2)
                        {
                            // Indexes of shown levels: a level is shown when its node's eleventh
                            // child, Nodes[10], reads true.
                            ArrayList arrNodesShow = new ArrayList();
                            for (int i = 0; i < tvGroup.Nodes.Count; i++)
                            {
                                if (Convert.ToBoolean(tvGroup.Nodes[i].Nodes[10].Text))
                                {
                                    arrNodesShow.Add(i.ToString());
                                }
                            }
                            
                            //so nhan group duoc show
                            int nOfNodesShow = arrNodesShow.Count;
                            //nhan duoc show dau tien.
                            int maxInd_GroupIsShow = -1;
                            // maxInd_GroupIsShow holds the first shown level, or -1 when none;
                            // createTableGroup uses it to place a hidden level's label.
                            if (nOfNodesShow > 0)
                            {
                                maxInd_GroupIsShow = Convert.ToInt32(arrNodesShow[0].ToString());
                            }

                            // TableGroups opens here for real levels; the opening-balance block
                            // opens its own when there are none.
                            if (tvGroup.Nodes.Count > 0)
                            {
                                writer.WriteStartElement("TableGroups");
                            }

                            // Opening-balance row for Loaibieu 2 with sodu "true": a TableGroup on
                            // the constant "", so the whole dataset forms one group, whose header
                            // row carries the balance. Which columns receive a value depends on
                            // the form, per the branches below.
                            if (Loaibieu == 2 && htCotSodu_LuyKe.ContainsKey("sodu") && htCotSodu_LuyKe["sodu"].ToString() == "true")
                            {
                                if (tvGroup.Nodes.Count == 0)
                                {
                                    writer.WriteStartElement("TableGroups");
                                }
                                writer.WriteStartElement("TableGroup");

                                writer.WriteStartElement("Grouping");
                                writer.WriteAttributeString("Name", null, "Group_SDDK");
                                writer.WriteStartElement("GroupExpressions");
                                writer.WriteElementString("GroupExpression", "\"\"");
                                writer.WriteEndElement();
                                writer.WriteEndElement();

                                writer.WriteStartElement("Header");
                                writer.WriteStartElement("TableRows");
                                writer.WriteStartElement("TableRow");
                                writer.WriteStartElement("TableCells");
                                string sotiTitle = "Số dư đầu kỳ";
                                // For forms other than IN_NKSC: S42_H marks C03 to C30 and the
                                // configured cotSodu columns, but keeps the getSodu_LuyKe
                                // expression only for C01 and blanks the rest. Other forms put the
                                // expression in every C column and every configured column.
                                if (Mabieu != "IN_NKSC")
                                {
                                    if (Mabieu == "S42_H" || Ma_MauBC == "S42_H")
                                    {
                                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                        {
                                            string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                            if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                            {
                                                // The description column carries the literal balance
                                                // title, bold and centred.
                                                createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                // && binds tighter than ||: a C03 to C30 column
                                                // qualifies on its own; otherwise cotSodu1 with
                                                // sodu1, or cotSodu2 with sodu2, must match. Those
                                                // keys must exist in htCotSodu_LuyKe whenever the
                                                // first test fails.
                                                if (curCol.StartsWith("C") && curCol.Length == 3 && Convert.ToInt32(curCol.Substring(1)) <= 30 && Convert.ToInt32(curCol.Substring(1)) > 2 || (curCol == htCotSodu_LuyKe["cotSodu1"].ToString() && htCotSodu_LuyKe["sodu1"].ToString() == "true") || curCol == htCotSodu_LuyKe["cotSodu2"].ToString() && htCotSodu_LuyKe["sodu2"].ToString() == "true")
                                                {
                                                    // The balance is looked up at run time by
                                                    // getSodu_LuyKe with the key SDDK and the column.
                                                    string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"SDDK\", \"" + curCol + "\")";
                                                    if (curCol != "C01")
                                                    {
                                                        value = " ";
                                                    }
                                                    createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                        {
                                            string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                            if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                            {
                                                createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                if (curCol.StartsWith("C") && curCol.Length == 3 || (curCol == htCotSodu_LuyKe["cotSodu1"].ToString() && htCotSodu_LuyKe["sodu1"].ToString() == "true") || (curCol == htCotSodu_LuyKe["cotSodu2"].ToString() && htCotSodu_LuyKe["sodu2"].ToString() == "true"))
                                                {
                                                    string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"SDDK\", \"" + curCol + "\")";
                                                    createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                                {
                                    // IN_NKSC puts the opening balance only in C columns numbered
                                    // above 30.
                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                    new string[] { "", "", "", "", borderWidth });
                                        }
                                        else
                                        {
                                            if (curCol.StartsWith("C") && curCol.Length == 3 && Convert.ToInt32(curCol.Substring(1)) > 30)
                                            {
                                                string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"SDDK\", \"" + curCol + "\")";
                                                createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                createTableCell(writer, "SoDuDauKy_" + curCol, "", "", "", "", "", "", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                        }
                                    }
                                }

                                // Closes cells, row, rows, header and group, and the wrapper too
                                // when there are no levels.
                                writer.WriteEndElement(); //tablecells
                                writer.WriteElementString("Height", rowHeight);
                                writer.WriteEndElement(); //table row
                                writer.WriteEndElement(); //table rows
                                writer.WriteEndElement(); //header.
                                writer.WriteEndElement(); //table group

                                if (tvGroup.Nodes.Count == 0)
                                {
                                    writer.WriteEndElement();
                                }

                                // The balance row adds one row height to the table estimate.
                                recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeight);
                            }

                            // One TableGroup per level. Level i groups on the names of levels 0 to
                            // i joined with "~", so level 1 gets MA_A~MA_B.
                            for(int i=0;i<tvGroup.Nodes.Count;i++)
                            {
                                string strField = "";

                                for (int ii = 0; ii <= i; ii++)
                                    strField = strField + tvGroup.Nodes[ii].Name + "~";
                                     
                                if (strField.EndsWith("~"))
                                    strField = strField.Substring(0, strField.Length - 1);
                                //tao td cho table group.
                                TreeNodeCollection childNodes = tvGroup.Nodes[i].Nodes;
                                int len = 0;
                                bool Italic = false;
                                bool Bold = false;
                                // Level node children are read by position: [1] and [2] must parse
                                // as integers, [3] is the font face, [4] the style code, [5] the
                                // font size, [6] the background, [7] the colour, and [10] the
                                // shown flag.
                                bool isShow = Convert.ToBoolean(childNodes[10].Text);
                                len=Convert.ToInt32(childNodes[4].Text);

                                // Style code 1 is italic, 2 bold, 3 both; any other value gives
                                // plain text.
                                switch (len)
                                {
                                    case 1:
                                        Italic = true;
                                        break;
                                    case 2:
                                        Bold = true;
                                        break;
                                    case 3:
                                        Italic = Bold = true;
                                        break;
                                }

                                // Counts the shown levels above and below this one;
                                // createTableGroup writes one cell for each.
                                int NumOfParentGroupIsShow = 0;
                                int NumOfChildGroupIsShow = 0;
                                //xac dinh so nhoidung cua node cha vaf con dang dc show (tại cột A2, B2, ...).
                                for (int iii = 0; iii < i; iii++)
                                {
                                    if (Convert.ToBoolean(tvGroup.Nodes[iii].Nodes[10].Text)) NumOfParentGroupIsShow++;
                                }

                                for (int iii = i + 1; iii < tvGroup.Nodes.Count; iii++)
                                {
                                    if (Convert.ToBoolean(tvGroup.Nodes[iii].Nodes[10].Text)) NumOfChildGroupIsShow++;
                                }
                                
                                // The label prefix grows by one space per level up to level 4;
                                // deeper levels get none. It only appears in Loaibieu 4 and 5
                                // labels and in labels of hidden levels.
                                string txtTabs = "";
                                switch (i)
                                {
                                    case 0:
                                        txtTabs = "";
                                        break;
                                    case 1:
                                        txtTabs = " ";
                                        break;
                                    case 2:
                                        txtTabs = "  ";
                                        break;
                                    case 3:
                                        txtTabs = "   ";
                                        break;
                                    case 4:
                                        txtTabs = "    ";
                                        break;
                                }

                                // Money cells use the C03 font size, and prkey is empty for this
                                // table.
                                createTableGroup(writer,NumOfParentGroupIsShow,NumOfChildGroupIsShow, dtableColumns.Rows.Count, indOfCHITIEU,
                                                   "Group" + i, strField, Convert.ToInt32(childNodes[1].Text), Convert.ToInt32(childNodes[2].Text),
                                                   childNodes[6].Text, childNodes[7].Text, childNodes[3].Text, Bold, Italic, "", childNodes[5].Text + "pt", fontSize_txt_Loaikhoan, isShow, tvGroup,dtableColumns,
                                                    i,maxInd_GroupIsShow,nOfNodesShow,NumOfCKT,txtTabs,"",tableName);
                            }

                            if (tvGroup.Nodes.Count > 0)
                            {
                                //tableGroups.
                                writer.WriteEndElement();
                            }
                        }
                        #endregion

                        
                        #region details
                        // Detail rows exist only for Loaibieu 2; other kinds show group rows only.
                        if (Loaibieu == 2)
                        {
                            writer.WriteStartElement("Details");
                            writer.WriteStartElement("TableRows");
                            writer.WriteStartElement("TableRow");
                            writer.WriteStartElement("TableCells");
                            
                            string txtAlign = "Left";

                            //get row must have Dashed border ended.
                            ArrayList hashDashedRow = new ArrayList();
                            // For SO_NKCH, collects the 1-based numbers of rows in
                            // CDataSourceForDR_THQT.dtBangsolieu that start a new voucher (MA_CTU,
                            // SO_CTU or NGAY_CTU differs from the previous row), or whose MA_TKDU
                            // starts with 0. Those rows get a solid top border. Example: rows 0
                            // and 1 share a voucher and row 2 differs, so 3 is stored. The numbers
                            // come from the data present now.
                            if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                            {
                                if (CDataSourceForDR_THQT.dtBangsolieu.Rows.Count > 0 && CDataSourceForDR_THQT.dtBangsolieu.Columns.Contains("MA_CTU") &&
                                    CDataSourceForDR_THQT.dtBangsolieu.Columns.Contains("SO_CTU") && CDataSourceForDR_THQT.dtBangsolieu.Columns.Contains("NGAY_CTU"))
                                {
                                    string oldValueMaCtu = CDataSourceForDR_THQT.dtBangsolieu.Rows[0]["MA_CTU"].ToString();
                                    string oldValueSoCtu = CDataSourceForDR_THQT.dtBangsolieu.Rows[0]["SO_CTU"].ToString();
                                    string oldValueNgayCtu = CDataSourceForDR_THQT.dtBangsolieu.Rows[0]["NGAY_CTU"].ToString();
                                    for (int k = 1; k < CDataSourceForDR_THQT.dtBangsolieu.Rows.Count; k++)
                                    {
                                        if (oldValueMaCtu != CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["MA_CTU"].ToString() ||
                                            oldValueSoCtu != CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["SO_CTU"].ToString() ||
                                            oldValueNgayCtu != CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["NGAY_CTU"].ToString())
                                        {
                                            hashDashedRow.Add(k + 1);
                                        }
                                        else
                                        {
                                            if (CDataSourceForDR_THQT.dtBangsolieu.Columns.Contains("MA_TKDU") && CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["MA_TKDU"].ToString().StartsWith("0"))
                                            {
                                                hashDashedRow.Add(k + 1);
                                            }
                                        }

                                        oldValueMaCtu = CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["MA_CTU"].ToString();
                                        oldValueSoCtu = CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["SO_CTU"].ToString();
                                        oldValueNgayCtu = CDataSourceForDR_THQT.dtBangsolieu.Rows[k]["NGAY_CTU"].ToString();
                                    }
                                }
                                
                            }
                            //set visibility for recordDate.
                            bool bl_hasNgayHT = false;
                            // Records whether date columns exist, to choose the field that hides
                            // empty detail rows.
                            bool bl_hasNgayHT_CTU = false;

                            for (int i = 0; i < dtableColumns.Rows.Count; i++)
                            {
                                string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                string valueColTable = "Fields!" + curCol + ".Value";
                                string fontSize = fontSize_txt_Thongke;
                                bool isUsingHyperLink = false;

                                // NHOM columns are never filled in detail rows; they are also left
                                // out of the dataset fields.
                                if (curCol.StartsWith("NHOM"))
                                {
                                    valueColTable = "\"\"";
                                }

                                // Date columns are shown as day, month and year built from the
                                // date's parts and joined by "/", without leading zeros.
                                if (curCol == "NGAY_CTU" || curCol == "NGAY_HT" || curCol == "NGAY_CTGS")
                                {
                                    valueColTable = "cdate(" + valueColTable + ").Day().ToString()+ \"/\" + cdate(" + valueColTable + ").Month().ToString()+ \"/\" + cdate(" + valueColTable + ").Year().ToString()";

                                    // NGAY_CTGS shows nothing when its text contains 1000.
                                    if (curCol == "NGAY_CTGS")
                                    {
                                        valueColTable = "iif(Fields!NGAY_CTGS.Value.ToString().Contains(\"1000\"), Nothing, " + valueColTable + ")";
                                    }

                                    // With no rows in dtBangsolieu, date cells get an empty string
                                    // instead of the conversion.
                                    if (CDataSourceForDR_THQT.dtBangsolieu.Rows.Count == 0)
                                    {
                                        valueColTable = "\"\"";
                                    }

                                    if (curCol == "NGAY_HT")
                                    {
                                        bl_hasNgayHT = true;
                                    }

                                    if (curCol == "NGAY_CTU")
                                    {
                                        bl_hasNgayHT_CTU=true;
                                    }
                                }
                                
                                
                                // SO_TT shows the running row number within dsAll, centred.
                                if (Loaibieu == 2 && curCol == "SO_TT")
                                {
                                    valueColTable = "RowNumber(\"dsAll\").ToString()";
                                    txtAlign = "Center";
                                }

                                // Alignment: amount and C columns right with the money font size,
                                // dates and voucher numbers centred, description and account
                                // columns left. txtAlign is not reset per column, so a column
                                // matching none of these keeps the previous column's alignment.
                                if (curCol == "SO_TIEN" || curCol.StartsWith("C") && curCol.Length == 3)
                                {
                                    txtAlign = "Right";
                                    fontSize = fontSize_txt_Loaikhoan;
                                }
                                else if (curCol == "NGAY_CTU" || curCol == "NGAY_HT" || curCol == "NGAY_CTGS" || curCol.StartsWith("SO_CTGS") || curCol.StartsWith("SO_CTU"))
                                    txtAlign = "Center";
                                else if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU" || curCol=="TK_NO" || curCol=="TK_CO")
                                {
                                    txtAlign = "Left";
                                }

                                string dataType = dtableColumns.Rows[i]["FIELD_TYPE"].ToString();

                                // Top border of detail cells: Dashed, or for SO_NKCH an expression
                                // that switches to Outset on the stored rows. Rows 3 and 7 give
                                // =iif(RowNumber("tableMain").ToString()="3" or
                                // RowNumber("tableMain").ToString()="7", "Outset", "Dashed").
                                string itemOfRowStyle = "Dashed";
                                if(Mabieu=="SO_NKCH" || Ma_MauBC=="SO_NKCH"){
                                    if (hashDashedRow.Count > 0)
                                    {
                                        itemOfRowStyle = "=iif(RowNumber(\"tableMain\").ToString()=\"" + hashDashedRow[0].ToString() + "\"";
                                    }
                                    for (int ii = 1; ii < hashDashedRow.Count; ii++)
                                    {
                                        itemOfRowStyle = itemOfRowStyle + " or RowNumber(\"tableMain\").ToString()=\"" + hashDashedRow[ii].ToString() + "\"";
                                    }

                                    itemOfRowStyle += ", \"Outset\", \"Dashed\")";

                                    // For SO_NKCH, MA_TKDU is right-aligned on rows whose NO_CO is
                                    // C and left-aligned otherwise; NO_CO is added to the dataset
                                    // fields for this form.
                                    if (curCol == "MA_TKDU")
                                    {
                                        txtAlign = "=iif(Fields!NO_CO.Value.ToString()=\"C\", \"Right\", \"Left\")";
                                    }
                                }

                                // Values become expressions; a column with HIDDENROW true gets a
                                // blank in detail rows.
                                string _temp_valueColTable = "="+valueColTable;
                                if (Loaibieu == 2 && dtableColumns.Rows[i]["HIDDENROW"].ToString().ToLower()=="true")
                                {
                                    _temp_valueColTable = " ";
                                }

                                // Description columns link to the row's CTKT_ID.
                                if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                {
                                    isUsingHyperLink = true;
                                }
                                // Detail cells get a Dashed bottom and the computed top, and the
                                // sides stay Outset.
                                createTableCell(writer, "Detail_" + curCol, "1", "", "", "", itemOfRowStyle, "Dashed", txtAlign, "Middle", ((dataType == "System.DateTime") ? "d" : ""),
                                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, fontWeight_txt_Thongke, fontStyle_txt, "", fontSize, _temp_valueColTable, "", isUsingHyperLink,
                                                new string[] { "", "", "", "", "" });
                            }

                            writer.WriteEndElement(); //table cells.

                            writer.WriteElementString("Height", rowHeight);

                            writer.WriteEndElement(); //table row
                            writer.WriteEndElement(); //table rows

                            #region details visibility
                            // Details are hidden entirely when inChiTiet is false. Otherwise a row
                            // is hidden when NGAY_HT, or NGAY_CTU if NGAY_HT is absent, is
                            // Nothing; without either column no visibility rule is written.
                            if (!frmRpViewer_THQT.inChiTiet)
                            {
                                writer.WriteStartElement("Visibility");
                                writer.WriteElementString("Hidden", "true");
                                writer.WriteEndElement();
                            }
                            else
                            {
                                string strHiddenRow = "";
                                if (bl_hasNgayHT)
                                {
                                    strHiddenRow="NGAY_HT";
                                }
                                else if (bl_hasNgayHT_CTU)
                                {
                                    strHiddenRow="NGAY_CTU";
                                }

                                if (strHiddenRow != "")
                                {
                                    writer.WriteStartElement("Visibility");
                                    writer.WriteElementString("Hidden", "=iif(IsNothing(Fields!" + strHiddenRow + ".Value), true, false)");
                                    writer.WriteEndElement();
                                }
                            }
                            #endregion

                            writer.WriteEndElement(); //details
                        }
                        #endregion

                        #region table_TableStyle
                            
                        // Table border: Outset all round with the shared width; the thicker bottom
                        // is added only when the tables are not split.
                        writer.WriteStartElement("Style");
                        writer.WriteStartElement("BorderStyle");
                        writer.WriteElementString("Default", "Outset");
                        writer.WriteElementString("Bottom", "Outset");
                        writer.WriteEndElement();
                        
                        writer.WriteStartElement("BorderWidth");
                        writer.WriteElementString("Default", borderWidth);
                        if (!frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                        {
                            writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                        }
                        writer.WriteEndElement();
                        
                        writer.WriteEndElement(); //style

                        #endregion

                        #region table header
                        // Header: a caption row, then optionally the A/B/1/2 numbering row; it
                        // repeats on every page.
                        writer.WriteStartElement("Header");
                        writer.WriteStartElement("TableRows");
                        writer.WriteStartElement("TableRow");
                        writer.WriteStartElement("TableCells");

                        int NumOfAbc = 0;
                        ArrayList arrAddHeader = new ArrayList();

                        // Columns listed in tvField get a spanning cell: the top-level tvField
                        // node at NumOfAbc supplies its leaves and parent headings, and i jumps
                        // past the leaves so their columns get no cells of their own. The leaves'
                        // columns must be contiguous, and tvField's top nodes must follow the
                        // column order. Example: a node with three leaves met at column 4 gives
                        // one cell over columns 4 to 6, and the loop continues at column 7.
                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                            CSupportForDR csfDR = new CSupportForDR();
                            if (csfDR.isNodeOfTV(tvField, curCol) && tvField.Nodes.Count > NumOfAbc)
                            {
                                //lay nhung phan tu cuoi cung (dai dien cho mot cot cua column; truong nay k co node con).
                                TreeNode node = tvField.Nodes[NumOfAbc];
                                ArrayList arrChildNode = csfDR.getLastChildNodes(node);
                                ArrayList arrParentNode = csfDR.getParentNodes(node);

                                int NumOfCols = arrChildNode.Count;
                                ArrayList arrChildTitle = new ArrayList();
                                ArrayList arrChidWidth = new ArrayList();
                                for (int j = 0; j < NumOfCols; j++)
                                {
                                    arrChildTitle.Add(((TreeNode)arrChildNode[j]).Text);
                                    // Leaf Tags must be strings holding the column width.
                                    arrChidWidth.Add((string)((TreeNode)arrChildNode[j]).Tag);
                                    i++;
                                }
                                
                                i--;

                                createTableCell_asRectangle(writer, NumOfCols, "rec_" + NumOfAbc, arrParentNode, arrChildNode, "Outset", "Center", "",
                                    "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                    arrChildTitle, arrChidWidth, arrHeight, new string[] { "", "", "", "", borderWidth },tvField,tableName);
                                // NumOfAbc moves to the next top-level tvField node; the bound
                                // check above stops once all of them are used.
                                NumOfAbc++;
                            }
                            else
                            {
                                //tranh lap, re duplicate
                                if (!arrAddHeader.Contains(curCol))
                                {
                                    // Plain columns show FIELD_CAP. A repeated FIELD_ID gets its
                                    // index in the name, such as C05_9_header.
                                    createTableCell(writer, curCol + "_header", "", "", "", "", "", "", "Center", "", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                        dtableColumns.Rows[i]["FIELD_CAP"].ToString(), "", false, new string[] { "", "", "", "", borderWidth });
                                }
                                else
                                {
                                    createTableCell(writer, curCol + "_" + i + "_header", "", "", "", "", "", "", "Center", "", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                        dtableColumns.Rows[i]["FIELD_CAP"].ToString(), "", false, new string[] { "", "", "", "", borderWidth });
                                }
                                
                            }

                            arrAddHeader.Add(curCol);
                        }

                        writer.WriteEndElement(); //tablecells

                        //calc height of TableABC row.
                        string numHeight_HeaderOfTableMain = "";
                        // Caption row height: the only arrHeight entry, or the sum of the
                        // non-empty entries, so 0.8, 0.6 and an empty entry give 1.4cm.
                        if (arrHeight.Count == 1)
                        {
                            numHeight_HeaderOfTableMain = arrHeight[0].ToString() + "cm";
                        }
                        else if (arrHeight.Count > 1)
                        {
                            double d = 0;
                            for (int i = 0; i < arrHeight.Count; i++)
                            {
                                if (arrHeight[i].ToString() != "")
                                {
                                    d = d + Convert.ToDouble(arrHeight[i].ToString());
                                }
                            }
                            numHeight_HeaderOfTableMain = d.ToString() + "cm";
                        }
                        if (decimalSymbol != ".")
                        {
                            numHeight_HeaderOfTableMain = numHeight_HeaderOfTableMain.ToString().Replace(decimalSymbol, ".");
                        }
                        writer.WriteElementString("Height", numHeight_HeaderOfTableMain);

                        writer.WriteEndElement(); //tablerow
                        //ABC123.
                        if (!frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN && Mabieu!="IN_NKSC")
                        {
                            // The numbering row is left out for the split-column layout and for
                            // Mabieu IN_NKSC; when written it adds rowHeight to the header height.
                            createHeaderTableRowABC123(writer,ref numHeight_HeaderOfTableMain, rowHeight,dtableColumns,bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke);
                        }

                        writer.WriteEndElement(); //tablerows
                        // The header rows repeat at the top of every page the table spans.
                        writer.WriteElementString("RepeatOnNewPage", "true");
                        writer.WriteEndElement(); //table header.

                        #endregion

                        #region table table column
                        // One TableColumn per dtableColumns row, in the same order as the cells.
                        writer.WriteStartElement("TableColumns");

                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            setColWidth(writer, dtableColumns.Rows[i]["WIDTH"].ToString(), "cm");
                        }
                        writer.WriteEndElement(); //tablecolumns
                        #endregion

                        // Height estimate: header rows, one group row per level, and the detail
                        // row for Loaibieu 2.
                        recTableMain_Height = addDouble_cm(recTableMain_Height,numHeight_HeaderOfTableMain);

                        for (int i = 0; i < tvGroup.Nodes.Count; i++)
                        {
                            recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeightGroup);
                        }
                        if (Loaibieu == 2)
                        {
                            recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeight);
                        }

                        // The Height is written now. Footer rows added to recTableMain_Height
                        // afterwards only move the items placed below the table.
                        writer.WriteElementString("Height", recTableMain_Height);

                        // Empty in both cases. It is passed as the background of the Loaibieu 3
                        // footer cells, so no BackgroundColor is written there.
                        string footerTableMainTitleString="";
                        if (frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                        {
                            footerTableMainTitleString = "";
                        }

                        #region footer
                        // Loaibieu 2 footer: a total row, then optional closing-balance,
                        // year-to-date and since-start rows, each adding one row height.
                        if (Loaibieu == 2)
                        {
                            writer.WriteStartElement("Footer");
                            writer.WriteStartElement("TableRows");
                            writer.WriteStartElement("TableRow");
                            writer.WriteStartElement("TableCells");

                            // Literal label shown in the description column of the total row.
                            string footerTitle = "Cộng";
                            for (int i = 0; i < dtableColumns.Rows.Count; i++)
                            {
                                string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                if (curCol == "DIEN_GIAI" || curCol=="CHI_TIEU")
                                {
                                    createTableCell(writer, "Tongcong_" + curCol, "", "", "", "", "", "Outset", "Center", "Middle", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, footerTitle, "", false, new string[] { "", "", "", "", borderWidth });
                                }
                                else if (curCol.StartsWith("C") && curCol.Length == 3)
                                {
                                    // Totals are computed in the report by getSummaryNhom with the
                                    // SUMMARY key, an empty group path and the flag f.
                                    string summary = "=Code.CMethodForDR_THQT.getSummaryNhom(\"SUMMARY\", \"" + curCol + "\", \"\", \"f\", \"\", \"" + tableName + "\")";
                                    createTableCell(writer, "Tongcong_" + curCol, "", "", "", "", "", "Outset", "Right", "Middle", "",
                                                 bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, summary, "", false, new string[] { "", "", "", "", borderWidth });
                                }
                                else
                                {
                                    createTableCell(writer, "Tongcong_" + curCol, "", "", "", "", "", "Outset", "Left", "", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", borderWidth });
                                }
                            }
                            writer.WriteEndElement(); //tablecells

                            recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeight);
                            writer.WriteElementString("Height", rowHeight);


                            writer.WriteEndElement(); //table row


                            // First divided column, if any. Columns numbered above 30 take
                            // year-to-date or since-start values when a configured cotLKDN column
                            // equals it.
                            string colChiaChaCot = "";
                            if (arrCotDuocChia.Count > 0)
                            {
                                colChiaChaCot = arrCotDuocChia[0].ToString();
                            }
                            // Closing-balance row: the same column rules as the opening row,
                            // except that for S42_H only C06 keeps the getSodu_LuyKe expression,
                            // with key SDCK. Cells have Outset tops.
                            if (htCotSodu_LuyKe.ContainsKey("sodu") && htCotSodu_LuyKe["sodu"].ToString() == "true")
                            {
                                writer.WriteStartElement("TableRow");
                                writer.WriteStartElement("TableCells");

                                string sotiTitle = "Số dư cuối kỳ";
                                if (Mabieu != "IN_NKSC")
                                {
                                    if (Mabieu == "S42_H" || Ma_MauBC == "S42_H")
                                    {
                                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                        {
                                            string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                            if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                            {
                                                createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                if (curCol.StartsWith("C") && curCol.Length == 3 && Convert.ToInt32(curCol.Substring(1)) <= 30 && Convert.ToInt32(curCol.Substring(1)) > 2 || (curCol == htCotSodu_LuyKe["cotSodu1"].ToString() && htCotSodu_LuyKe["sodu1"].ToString() == "true") || curCol == htCotSodu_LuyKe["cotSodu2"].ToString() && htCotSodu_LuyKe["sodu2"].ToString() == "true")
                                                {
                                                    string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"SDCK\", \"" + curCol + "\")";
                                                    // For S42_H every qualifying column other than C06
                                                    // is blanked.
                                                    if (curCol != "C06")
                                                    {
                                                        value = " ";
                                                    }

                                                    createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                        {
                                            string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                            if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                            {
                                                createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                if (curCol.StartsWith("C") && curCol.Length == 3 || (curCol == htCotSodu_LuyKe["cotSodu1"].ToString() && htCotSodu_LuyKe["sodu1"].ToString() == "true") || (curCol == htCotSodu_LuyKe["cotSodu2"].ToString() && htCotSodu_LuyKe["sodu2"].ToString() == "true"))
                                                {
                                                    string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"SDCK\", \"" + curCol + "\")";
                                                    createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                                {
                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                    new string[] { "", "", "", "", borderWidth });
                                        }
                                        else
                                        {
                                            if (curCol.StartsWith("C") && curCol.Length == 3 && Convert.ToInt32(curCol.Substring(1)) > 30)
                                            {
                                                string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"SDCK\", \"" + curCol + "\")";
                                                createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                createTableCell(writer, "Soducuoiky_" + curCol, "", "", "", "", "Outset", "", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                        }
                                    }
                                }

                                writer.WriteEndElement(); //table cells
                                recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeight);
                                writer.WriteElementString("Height", rowHeight);
                                writer.WriteEndElement(); //table row
                            }


                            // Year-to-date row: C03 to C30 always get the value. Other C columns
                            // qualify when they are cotLKDN1 or cotLKDN2 with the matching
                            // luykedaunam flag, or when they are numbered above 30 while that
                            // cotLKDN column is the first divided column. IN_NKSC again uses only
                            // columns above 30.
                            if (htCotSodu_LuyKe.ContainsKey("luykedaunam") && htCotSodu_LuyKe["luykedaunam"].ToString() == "true")
                            {
                                writer.WriteStartElement("TableRow");
                                writer.WriteStartElement("TableCells");

                                string sotiTitle = "Lũy kế từ đầu năm";
                                if (Mabieu != "IN_NKSC")
                                {
                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                        }
                                        else
                                        {
                                            if (curCol.StartsWith("C") && curCol.Length == 3)
                                            {
                                                // Needs the keys cotLKDN1, cotLKDN2, luykedaunam1
                                                // and luykedaunam2 whenever a C column lies outside
                                                // C03 to C30.
                                                if (Convert.ToInt32(curCol.Substring(1)) <= 30 && Convert.ToInt32(curCol.Substring(1)) > 2 || ((curCol == htCotSodu_LuyKe["cotLKDN1"].ToString() || Convert.ToInt32(curCol.Substring(1)) > 30 && htCotSodu_LuyKe["cotLKDN1"].ToString() == colChiaChaCot) && htCotSodu_LuyKe["luykedaunam1"].ToString() == "true" || (curCol == htCotSodu_LuyKe["cotLKDN2"].ToString() || Convert.ToInt32(curCol.Substring(1)) > 30 && htCotSodu_LuyKe["cotLKDN2"].ToString() == colChiaChaCot) && htCotSodu_LuyKe["luykedaunam2"].ToString() == "true"))
                                                {
                                                    string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"LK_Tudaunam\", \"" + curCol + "\")";
                                                    createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                            }
                                            else
                                            {
                                                createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                        }
                                    }
                                }
                                else if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                                {
                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                        }
                                        else
                                        {
                                            if (curCol.StartsWith("C") && curCol.Length == 3 && Convert.ToInt32(curCol.Substring(1)) > 30)
                                            {
                                                string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"LK_Tudaunam\", \"" + curCol + "\")";
                                                createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                createTableCell(writer, "LKtudaunam_" + curCol, "", "", "", "", "Outset", "Outset", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                        }
                                    }
                                }
                                writer.WriteEndElement(); //table cells

                                recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeight);
                                writer.WriteElementString("Height", rowHeight);

                                writer.WriteEndElement(); //table row
                            }

                            // Since-start row: the same pattern, matching columns against cotLKKD1
                            // and cotLKKD2, while the above-30 test still compares cotLKDN1 and
                            // cotLKDN2 with the first divided column. The flags are luykekhoidau1
                            // and luykekhoidau2.
                            if (htCotSodu_LuyKe.ContainsKey("luykekhoidau") && htCotSodu_LuyKe["luykekhoidau"].ToString() == "true")
                            {
                                writer.WriteStartElement("TableRow");
                                writer.WriteStartElement("TableCells");

                                string sotiTitle = "Lũy kế từ khởi đầu";
                                if (Mabieu != "IN_NKSC")
                                {
                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                        }
                                        else
                                        {
                                            if (curCol.StartsWith("C") && curCol.Length == 3)
                                            {
                                                // Needs cotLKKD1, cotLKKD2, cotLKDN1, cotLKDN2 and
                                                // both luykekhoidau flags whenever a C column lies
                                                // outside C03 to C30.
                                                if (Convert.ToInt32(curCol.Substring(1)) <= 30 && Convert.ToInt32(curCol.Substring(1)) > 2 || ((curCol == htCotSodu_LuyKe["cotLKKD1"].ToString() || Convert.ToInt32(curCol.Substring(1)) > 30 && htCotSodu_LuyKe["cotLKDN1"].ToString() == colChiaChaCot) && htCotSodu_LuyKe["luykekhoidau1"].ToString() == "true" || (curCol == htCotSodu_LuyKe["cotLKKD2"].ToString() || Convert.ToInt32(curCol.Substring(1)) > 30 && htCotSodu_LuyKe["cotLKDN2"].ToString() == colChiaChaCot) && htCotSodu_LuyKe["luykekhoidau2"].ToString() == "true"))
                                                {
                                                    string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"LK_Tukhoidau\", \"" + curCol + "\")";
                                                    createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false, new string[] { "", "", "", "", borderWidth });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                            new string[] { "", "", "", "", borderWidth });
                                                }
                                            }
                                            else
                                            {
                                                createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                        }
                                    }
                                }
                                else if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                                {
                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        if (curCol == "DIEN_GIAI" || curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Center", "Middle", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, sotiTitle, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                        }
                                        else
                                        {
                                            if (curCol.StartsWith("C") && curCol.Length == 3 && Convert.ToInt32(curCol.Substring(1)) > 30)
                                            {
                                                string value = "=Code.CMethodForDR_THQT.getSodu_LuyKe(\"LK_Tukhoidau\", \"" + curCol + "\")";
                                                createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Right", "Middle", "", bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, value, "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                            else
                                            {
                                                createTableCell(writer, "LKtukhoidau_" + curCol, "", "", "", "", "Outset", "Outset", "Left", "", "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false,
                                                        new string[] { "", "", "", "", borderWidth });
                                            }
                                        }
                                    }
                                }
                                writer.WriteEndElement(); //table cells

                                recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeight);
                                writer.WriteElementString("Height", rowHeight);

                                writer.WriteEndElement(); //table row
                            }
                            
                            writer.WriteEndElement(); //table rows
                            writer.WriteEndElement(); //table footer
                        }
                        else if(Loaibieu==3){
                            // Loaibieu 3 footer: one total row, written only when at least one
                            // dtDKsummary row has a non-empty SUMMARY.
                            bool bl_hasSumValue = false;
                            for (int i = 0; i < CDataSourceForDR_THQT.dtDKsummary.Rows.Count; i++)
                            {
                                if (CDataSourceForDR_THQT.dtDKsummary.Rows[i]["SUMMARY"].ToString().Trim() != "")
                                {
                                    bl_hasSumValue = true;
                                    break;
                                }
                            }

                            if (bl_hasSumValue)
                            {
                                // The footer row counts toward the table-area estimate, though the
                                // table's Height has already been written.
                                recTableMain_Height = addDouble_cm(recTableMain_Height, rowHeightGroup);

                                writer.WriteStartElement("Footer");
                                writer.WriteStartElement("TableRows");
                                writer.WriteStartElement("TableRow");
                                writer.WriteStartElement("TableCells");

                                // Without a description column, the label goes at position
                                // Rows.Count - NumOfCKT, just before the C columns.
                                if (indOfCHITIEU == 0)
                                {
                                    indOfCHITIEU = dtableColumns.Rows.Count - NumOfCKT;
                                }

                                // Cells: blanks before the label, the literal label, blanks up to
                                // the C columns, then one total per C column. This adds up to the
                                // column count: 8 columns with the label third and 4 C columns
                                // give 2 + 1 + 1 + 4.
                                for (int i = 0; i < indOfCHITIEU - 1; i++)
                                {
                                    createTableCell(writer, "Footer_" + i, "20", "", "", "", "", "", "", "", "", footerTableMainTitleString, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", "" });
                                }

                                createTableCell(writer, "Footer_Tongcong_" + tableName, "20", "", "", "", "", "",
                                                        "Center", "Middle", "", footerTableMainTitleString, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, "Cộng", "", false, new string[] { "", "", "", "", "" });

                                for (int i = 0; i < dtableColumns.Rows.Count - (indOfCHITIEU - 1) - NumOfCKT - 1; i++)
                                {
                                    createTableCell(writer, "Footer_" + Convert.ToString(i + indOfCHITIEU) + "_" + tableName, "", "", "", "", "", "", "", "", "", footerTableMainTitleString, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", "" });
                                }


                                for (int i = 0; i < NumOfCKT; i++)
                                {
                                    // The C columns are taken to be the last NumOfCKT columns of
                                    // the table.
                                    string curCol = dtableColumns.Rows[(dtableColumns.Rows.Count - NumOfCKT) + i]["FIELD_ID"].ToString();
                                    createTableCell(writer, "Footer_cotCso" + i + "_" + tableName, "20", "", "", "", "", "", "Right", "Middle", "", footerTableMainTitleString, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, "=Code.CMethodForDR_THQT.getSummaryNhom(\"SUMMARY\", \"" + curCol + "\", \"\", \"f\", \"\", \"" + tableName + "\")", "", false, new string[] { "", "", "", "", "" });
                                }

                                writer.WriteEndElement(); //table cells

                                writer.WriteElementString("Height", rowHeightGroup);

                                writer.WriteEndElement(); //table row
                                writer.WriteEndElement(); //table rows
                                writer.WriteEndElement(); //table footer.
                            }
                        }    
                        #endregion
                        
                        // Closes the first table; the second one below is placed from its
                        // estimated height.
                        writer.WriteEndElement(); //table tableMain
                        //tableMain - body.
                        if (Loaibieu == 3 && frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                        {
                            // Loaibieu 3 with the split flag: a second table TKNB on dataset
                            // dtTKNB, directly under TKTB, with the same groups and columns but no
                            // header rows.
                            tableName = "TKNB";
                            writer.WriteStartElement("Table");
                            writer.WriteAttributeString("Name", null, tableName);
                            writer.WriteElementString("Left", "0cm");
                            writer.WriteElementString("DataSetName", "dtTKNB");
                            // The Top is the first table's Top plus its estimated height.
                            writer.WriteElementString("Top", addDouble_cm(recTableMain_Height, recTableMain_Top_new));
                            writer.WriteElementString("ZIndex", "3");

                            writer.WriteElementString("Width", recTableMain_Width);

                            #region TableGroups
                            // Same group writing as the first table. createTableGroup receives
                            // tableName TKNB, so group and cell names stay distinct.
                            if (tvGroup.Nodes.Count > 0)
                            {
                                ArrayList arrNodesShow = new ArrayList();
                                for (int i = 0; i < tvGroup.Nodes.Count; i++)
                                {
                                    if (Convert.ToBoolean(tvGroup.Nodes[i].Nodes[10].Text))
                                    {
                                        arrNodesShow.Add(i.ToString());
                                    }
                                }

                                //so nhan group duoc show
                                int nOfNodesShow = arrNodesShow.Count;
                                //nhan duoc show dau tien.
                                int maxInd_GroupIsShow = -1;
                                if (nOfNodesShow > 0)
                                {
                                    maxInd_GroupIsShow = Convert.ToInt32(arrNodesShow[0].ToString());
                                }


                                writer.WriteStartElement("TableGroups");

                                for (int i = 0; i < tvGroup.Nodes.Count; i++)
                                {
                                    string strField = "";

                                    for (int ii = 0; ii <= i; ii++)
                                        strField = strField + tvGroup.Nodes[ii].Name + "~";
                                     
                                    if (strField.EndsWith("~"))
                                        strField = strField.Substring(0, strField.Length - 1);
                                    //tao td cho table group.
                                    TreeNodeCollection childNodes = tvGroup.Nodes[i].Nodes;
                                    int len = 0;
                                    bool Italic = false;
                                    bool Bold = false;
                                    bool isShow = Convert.ToBoolean(childNodes[10].Text);
                                    len = Convert.ToInt32(childNodes[4].Text);

                                    switch (len)
                                    {
                                        case 1:
                                            Italic = true;
                                            break;
                                        case 2:
                                            Bold = true;
                                            break;
                                        case 3:
                                            Italic = Bold = true;
                                            break;
                                    }

                                    int NumOfParentGroupIsShow = 0;
                                    int NumOfChildGroupIsShow = 0;
                                    //xac dinh so nhoidung cua node cha vaf con dang dc show (tại cột A2, B2, ...).
                                    for (int iii = 0; iii < i; iii++)
                                    {
                                        if (Convert.ToBoolean(tvGroup.Nodes[iii].Nodes[10].Text)) NumOfParentGroupIsShow++;
                                    }

                                    for (int iii = i + 1; iii < tvGroup.Nodes.Count; iii++)
                                    {
                                        if (Convert.ToBoolean(tvGroup.Nodes[iii].Nodes[10].Text)) NumOfChildGroupIsShow++;
                                    }

                                    string txtTabs = "";
                                    switch (i)
                                    {
                                        case 0:
                                            txtTabs = "";
                                            break;
                                        case 1:
                                            txtTabs = " ";
                                            break;
                                        case 2:
                                            txtTabs = "  ";
                                            break;
                                        case 3:
                                            txtTabs = "   ";
                                            break;
                                        case 4:
                                            txtTabs = "    ";
                                            break;
                                    }

                                    createTableGroup(writer, NumOfParentGroupIsShow, NumOfChildGroupIsShow, dtableColumns.Rows.Count, indOfCHITIEU,
                                                        "Group" + i, strField, Convert.ToInt32(childNodes[1].Text), Convert.ToInt32(childNodes[2].Text),
                                                        childNodes[6].Text, childNodes[7].Text, childNodes[3].Text, Bold, Italic, "", childNodes[5].Text + "pt", fontSize_txt_Loaikhoan, isShow, tvGroup, dtableColumns,
                                                         i, maxInd_GroupIsShow, nOfNodesShow, NumOfCKT, txtTabs,"",tableName);
                                }
                                writer.WriteEndElement(); //tablegroups.
                            }
                            #endregion

                            #region Table_TableStyle

                            writer.WriteStartElement("Style");
                            writer.WriteStartElement("BorderStyle");
                            writer.WriteElementString("Default", "Outset");
                            writer.WriteElementString("Bottom", "Outset");
                            writer.WriteEndElement();

                            writer.WriteStartElement("BorderWidth");
                            writer.WriteElementString("Default", borderWidth);
                            // TKNB always gets the thicker bottom border.
                            writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                            writer.WriteEndElement();

                            writer.WriteEndElement(); //style

                            #endregion

                            #region table_column
                            writer.WriteStartElement("TableColumns");

                            for (int i = 0; i < dtableColumns.Rows.Count; i++)
                            {
                                setColWidth(writer, dtableColumns.Rows[i]["WIDTH"].ToString(), "cm");
                            }
                            writer.WriteEndElement(); //tablecolumns
                            #endregion

                            // TKNB height: one group row per level, plus the footer row when
                            // written.
                            string recTableMain_TKNB_Height = "0cm";
                            for (int i = 0; i < tvGroup.Nodes.Count; i++)
                            {
                                recTableMain_TKNB_Height = addDouble_cm(recTableMain_TKNB_Height, rowHeightGroup);
                            }
                            writer.WriteElementString("Height", recTableMain_TKNB_Height);

                            if (Loaibieu == 3)
                            {
                                bool bl_hasSumValue = false;
                                for (int i = 0; i < CDataSourceForDR_THQT.dtDKsummary.Rows.Count; i++)
                                {
                                    if (CDataSourceForDR_THQT.dtDKsummary.Rows[i]["SUMMARY"].ToString().Trim() != "")
                                    {
                                        bl_hasSumValue = true;
                                        break;
                                    }
                                }

                                // The TKNB footer also needs a non-empty Total_TKNB table in
                                // CDataSourceForDR_THQT.dsSumGroup.
                                if (bl_hasSumValue && CDataSourceForDR_THQT.dsSumGroup.Tables.Contains("Total_TKNB") && CDataSourceForDR_THQT.dsSumGroup.Tables["Total_TKNB"].Rows.Count > 0)
                                {
                                    recTableMain_TKNB_Height = addDouble_cm(recTableMain_TKNB_Height, rowHeightGroup);

                                    writer.WriteStartElement("Footer");
                                    writer.WriteStartElement("TableRows");
                                    writer.WriteStartElement("TableRow");
                                    writer.WriteStartElement("TableCells");

                                    for (int i = 0; i < indOfCHITIEU - 1; i++)
                                    {
                                        createTableCell(writer, "Footer_" + i + "_" + tableName, "20", "", "", "", "", "", "", "", "",
                                            footerTableMainTitleString, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                            " ", "", false, new string[] { "", "", "", "", "" });
                                    }

                                    createTableCell(writer, "Footer_Tongcong_" + tableName, "20", "", "", "", "", "", "Center", "Middle", "",
                                                        footerTableMainTitleString, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, "Cộng", "", false, new string[] { "", "", "", "", "" });

                                    for (int i = 0; i < dtableColumns.Rows.Count - (indOfCHITIEU - 1) - NumOfCKT - 1; i++)
                                    {
                                        createTableCell(writer, "Footer_" + Convert.ToString(i + indOfCHITIEU) + "_" + tableName, "", "", "", "", "", "", "", "", "",
                                            footerTableMainTitleString, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                            " ", "", false, new string[] { "", "", "", "", "" });
                                    }

                                    for (int i = 0; i < NumOfCKT; i++)
                                    {
                                        string curCol = dtableColumns.Rows[(dtableColumns.Rows.Count - NumOfCKT) + i]["FIELD_ID"].ToString();
                                        createTableCell(writer, "Footer_cotCso" + i + "_" + tableName, "20", "", "", "", "", "", "Right", "Middle", "",
                                            footerTableMainTitleString, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, "700", fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan,
                                            "=Code.CMethodForDR_THQT.getSummaryNhom(\"SUMMARY\", \"" + curCol + "\", \"\", \"f\", \"\", \"" + tableName + "\")", "", false, new string[] { "", "", "", "", "" });
                                    }

                                    writer.WriteEndElement(); //table cells

                                    writer.WriteElementString("Height", rowHeightGroup);

                                    writer.WriteEndElement(); //table row
                                    writer.WriteEndElement(); //table rows
                                    writer.WriteEndElement(); //table footer.
                                }
                            }
                            writer.WriteEndElement(); //table - TKNB;
                            // The table-area height now covers both tables.
                            recTableMain_Height = addDouble_cm(recTableMain_TKNB_Height, recTableMain_Height);
                        }
                    }//end - chitiet -
                    else if (LoaiBC == "tonghop")
                    {
                        // Summary report: tableMain, bound to dsHeader, holds only the header
                        // rows; the group rows follow as separately stacked tables.
                        writer.WriteStartElement("Table");
                        writer.WriteAttributeString("Name", null, "tableMain");
                        writer.WriteElementString("Left", "0cm");
                        writer.WriteElementString("DataSetName", "dsHeader");

                        writer.WriteElementString("Top", recTableMain_Top_new);
                        writer.WriteElementString("ZIndex", "2");

                        string recTableMain_Width = "0cm";
                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            recTableMain_Width = addDouble_cm(recTableMain_Width, dtableColumns.Rows[i]["WIDTH"].ToString() + "cm");
                        }
                        writer.WriteElementString("Width", recTableMain_Width);

                        #region table style
                        writer.WriteStartElement("Style");
                        writer.WriteStartElement("BorderStyle");
                        writer.WriteElementString("Default", "Outset");
                        writer.WriteElementString("Bottom", "Outset");
                        writer.WriteEndElement();

                        writer.WriteStartElement("BorderWidth");
                        writer.WriteElementString("Default", borderWidth);
                        // The thicker bottom is used only when no group trees follow.
                        if (arrTviewGroup.Length == 0)
                            writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                        writer.WriteEndElement();

                        writer.WriteEndElement(); //style
                        #endregion

                        #region table header
                        writer.WriteStartElement("Header");
                        writer.WriteStartElement("TableRows");
                        writer.WriteStartElement("TableRow");
                        writer.WriteStartElement("TableCells");

                        int NumOfAbc = 0;
                        ArrayList arrAddHeader = new ArrayList();
                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                            CSupportForDR csfDR = new CSupportForDR();
                            // Same spanning-header logic as the detail table, without the check on
                            // the remaining tvField nodes.
                            if (csfDR.isNodeOfTV(tvField, curCol))
                            {
                                //lay nhung phan tu cuoi cung (dai dien cho mot cot cua column; truong nay k co node con).
                                TreeNode node = tvField.Nodes[NumOfAbc];
                                ArrayList arrChildNode = csfDR.getLastChildNodes(node);
                                ArrayList arrParentNode = csfDR.getParentNodes(node);

                                int NumOfCols = arrChildNode.Count;
                                ArrayList arrChildTitle = new ArrayList();
                                ArrayList arrChidWidth = new ArrayList();
                                for (int j = 0; j < NumOfCols; j++)
                                {
                                    arrChildTitle.Add(((TreeNode)arrChildNode[j]).Text);
                                    arrChidWidth.Add((string)((TreeNode)arrChildNode[j]).Tag);
                                    i++;
                                }

                                i--;

                                createTableCell_asRectangle(writer, NumOfCols, "rec_" + NumOfAbc, arrParentNode, arrChildNode, "Outset", "Center", "",
                                    "", bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                    arrChildTitle, arrChidWidth, arrHeight, new string[] { "", "", "", "", borderWidth }, tvField,"tableMain");

                                NumOfAbc++;
                            }
                            else
                            {
                                //tranh lap, re duplicate
                                if (!arrAddHeader.Contains(curCol))
                                {
                                    createTableCell(writer, "tbMain_" + curCol + "_header", "", "", "", "", "", "", "Center", "", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                        dtableColumns.Rows[i]["FIELD_CAP"].ToString(), "", false, new string[] { "", "", "", "", borderWidth });
                                }
                                else
                                {
                                    createTableCell(writer, "tbMain_" + curCol + "_" + i + "_header", "", "", "", "", "", "", "Center", "", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke,
                                        dtableColumns.Rows[i]["FIELD_CAP"].ToString(), "", false, new string[] { "", "", "", "", borderWidth });
                                }
                                
                            }
                            arrAddHeader.Add(curCol);

                        }

                        writer.WriteEndElement(); //tablecells

                        //calc height of TableABC row.
                        string numHeight_HeaderOfTableMain = "";
                        if (arrHeight.Count == 1)
                        {
                            numHeight_HeaderOfTableMain = arrHeight[0].ToString() + "cm";
                        }
                        else if (arrHeight.Count > 1)
                        {
                            double d = 0;
                            for (int i = 0; i < arrHeight.Count; i++)
                            {
                                if (arrHeight[i].ToString() != "")
                                {
                                    d = d + Convert.ToDouble(arrHeight[i].ToString());
                                }
                            }
                            numHeight_HeaderOfTableMain = d.ToString() + "cm";
                        }
                        if (decimalSymbol != ".")
                        {
                            numHeight_HeaderOfTableMain = numHeight_HeaderOfTableMain.ToString().Replace(decimalSymbol, ".");
                        }
                        writer.WriteElementString("Height", numHeight_HeaderOfTableMain);
                        writer.WriteEndElement(); //tablerow

                        // The numbering row is always added here.
                        createHeaderTableRowABC123(writer,ref numHeight_HeaderOfTableMain, rowHeight,dtableColumns,bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke);

                        writer.WriteEndElement(); //tablerows
                        writer.WriteEndElement(); //table header.

                        #endregion

                        #region table table column
                        writer.WriteStartElement("TableColumns");

                        for (int i = 0; i < dtableColumns.Rows.Count; i++)
                        {
                            setColWidth(writer, dtableColumns.Rows[i]["WIDTH"].ToString(), "cm");
                        }
                        writer.WriteEndElement(); //tablecolumns
                        #endregion

                        // The height estimate restarts from the header height; each stacked table
                        // adds its own height below.
                        recTableMain_Height=numHeight_HeaderOfTableMain;
                        writer.WriteElementString("Height", numHeight_HeaderOfTableMain);

                        writer.WriteEndElement();
                        #region create table divided
                        
                        // line_Top_LoaiKhoan is the running Top for stacked tables, starting right
                        // under the header table.
                        string line_Top_LoaiKhoan = addDouble_cm(numHeight_HeaderOfTableMain, recTableMain_Top_new);
                        string tableHeight = "0cm";
                        // With nhomChaLoaikhoan, tables follow the static tree
                        // frmRpViewer_THQT.tvB02_1H: one per parent row, then for each child
                        // either a separate keyed table or a category table. countTreeView counts
                        // tables written and indexes arrTviewGroup. The DataSets section repeats
                        // the same walk, so dataset names match the tables' DataSetName values.
                        if (frmRpViewer_THQT.nhomChaLoaikhoan)
                        {
                            TreeView _tviewGroup = frmRpViewer_THQT.tvB02_1H;
                            // The tree's Tag must be an integer string giving the number of tables
                            // in use; it picks the table that gets the thick bottom border.
                            int soNhomSuDung = Convert.ToInt32(_tviewGroup.Tag.ToString());
                            //parent.
                            int countTreeView = 0;
                            for (int i = 0; i < _tviewGroup.Nodes.Count; i++)
                            {
                                // Each parent node's Tag is a DataRow with DISABLE, FONTBOLD and
                                // columns named like the FIELD_IDs.
                                DataRow dtParent = (DataRow)_tviewGroup.Nodes[i].Tag;
                                string strPrKeyParent = _tviewGroup.Nodes[i].Name;
                                string strTablenameParent = "table_" + strPrKeyParent;

                                // DISABLE 3 writes no parent table, and the table count does not
                                // move.
                                if (dtParent["DISABLE"].ToString() != "3")
                                {
                                    writer.WriteStartElement("Table");
                                    writer.WriteAttributeString("Name", null, strTablenameParent);
                                    writer.WriteElementString("Left", "0cm");

                                    writer.WriteElementString("DataSetName", "dt_" + strPrKeyParent);

                                    writer.WriteElementString("Top", line_Top_LoaiKhoan);
                                    writer.WriteElementString("ZIndex", "2");

                                    writer.WriteElementString("Width", recTableMain_Width);

                                    writer.WriteStartElement("Style");
                                    writer.WriteStartElement("BorderStyle");
                                    writer.WriteElementString("Default", "None");
                                    writer.WriteElementString("Top", "Dashed");
                                    // The bottom side is Outset only for the table at position
                                    // soDongInra - 1; all others get Dashed.
                                    if (countTreeView != soDongInra - 1)
                                    {
                                        writer.WriteElementString("Bottom", "Dashed");
                                    }
                                    else
                                    {
                                        writer.WriteElementString("Bottom", "Outset");
                                    }
                                    writer.WriteEndElement();

                                    writer.WriteStartElement("BorderWidth");
                                    writer.WriteElementString("Default", borderWidth);
                                    if (countTreeView == soNhomSuDung - 1)
                                    {
                                        writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                                    }
                                    writer.WriteEndElement();

                                    writer.WriteEndElement(); //style

                                    #region table header
                                    // Parent header row unless DISABLE is empty or 1: CHI_TIEU and
                                    // CHITIEU_ID show the parent row's values, the other columns
                                    // are blank.
                                    if (dtParent["DISABLE"].ToString() != "" && dtParent["DISABLE"].ToString() != "1")
                                    {
                                        writer.WriteStartElement("Header");
                                        writer.WriteStartElement("TableRows");
                                        writer.WriteStartElement("TableRow");
                                        writer.WriteStartElement("TableCells");

                                        for (int i2 = 0; i2 < dtableColumns.Rows.Count; i2++)
                                        {
                                            string curCol = dtableColumns.Rows[i2]["FIELD_ID"].ToString();
                                            string isBold = "";
                                            if (dtParent["FONTBOLD"].ToString().ToLower() == "true")
                                            {
                                                isBold = "700";
                                            }
                                            
                                            if (curCol == "CHI_TIEU")
                                            {
                                                createTableCell(writer, "tb_" + strPrKeyParent + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Left", "Middle", "",
                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, dtParent[curCol].ToString(), "", false,
                                                new string[] { "", "", "", "", "" });
                                            }
                                            else if (curCol == "CHITIEU_ID")
                                            {
                                                createTableCell(writer, "tb_" + strPrKeyParent + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Center", "Middle", "",
                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, dtParent[curCol].ToString(), "", false,
                                                new string[] { "", "", "", "", "" });
                                            }
                                            else
                                            {
                                                createTableCell(writer, "tb_" + strPrKeyParent + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Left", "", "",
                                                    bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, fontWeight_txt_Thongke, fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", "" });
                                            }
                                        }
                                        // A header row makes the table one row tall.
                                        tableHeight = rowHeight;
                                        writer.WriteEndElement();
                                        writer.WriteElementString("Height", rowHeight);
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                    }
                                    #endregion

                                    #region table column
                                    writer.WriteStartElement("TableColumns");

                                    for (int i2 = 0; i2 < dtableColumns.Rows.Count; i2++)
                                    {
                                        setColWidth(writer, dtableColumns.Rows[i2]["WIDTH"].ToString(), "cm");
                                    }
                                    writer.WriteEndElement(); //tablecolumns
                                    #endregion

                                    // The next table starts under this one, and the area estimate
                                    // grows by the same height.
                                    line_Top_LoaiKhoan = addDouble_cm(line_Top_LoaiKhoan, tableHeight);
                                    writer.WriteElementString("Height", tableHeight);
                                    recTableMain_Height = addDouble_cm(recTableMain_Height, tableHeight);

                                    writer.WriteEndElement();
                                    countTreeView++;
                                }

                                //child.
                                string prtableNameString = "";

                                for (int j = 0; j < _tviewGroup.Nodes[i].Nodes.Count; j++)
                                {
                                    // arrTviewGroup[countTreeView] is read for every child before
                                    // the skip tests, so it needs an entry for each position
                                    // reached.
                                    TreeView tviewGroup = arrTviewGroup[countTreeView];
                                    // A child name without the separator forms the key
                                    // parent_child. If the key is not in arrInLK, it is remembered
                                    // so the matching category node is skipped below. If it is in
                                    // arrInLK, a separate one-row table table_parent_child is
                                    // written, showing the child's Text in the CHI_TIEU column.
                                    if (!(_tviewGroup.Nodes[i].Nodes[j].Name.Contains(strExprSeparatorDM)))
                                    {
                                        string _exprKey = _tviewGroup.Nodes[i].Name + "_" + _tviewGroup.Nodes[i].Nodes[j].Name;
                                        if (!arrInLK.Contains(_exprKey))
                                        {
                                            prtableNameString = _exprKey;
                                        }
                                        else
                                        {
                                            //tao bieu rieng.
                                            string strTablenameChild = "table_" + _exprKey;

                                            writer.WriteStartElement("Table");
                                            writer.WriteAttributeString("Name", null, strTablenameChild);
                                            writer.WriteElementString("Left", "0cm");

                                            writer.WriteElementString("DataSetName", "dt_" + _exprKey);

                                            writer.WriteElementString("Top", line_Top_LoaiKhoan);
                                            writer.WriteElementString("ZIndex", "2");

                                            writer.WriteElementString("Width", recTableMain_Width);

                                            writer.WriteStartElement("Style");
                                            writer.WriteStartElement("BorderStyle");
                                            writer.WriteElementString("Default", "None");
                                            writer.WriteElementString("Top", "Dashed");
                                            if (countTreeView != soDongInra - 1)
                                            {
                                                writer.WriteElementString("Bottom", "Dashed");
                                            }
                                            else
                                            {
                                                writer.WriteElementString("Bottom", "Outset");
                                            }
                                            writer.WriteEndElement();

                                            writer.WriteStartElement("BorderWidth");
                                            writer.WriteElementString("Default", borderWidth);
                                            if (countTreeView == soNhomSuDung - 1)
                                            {
                                                writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                                            }
                                            writer.WriteEndElement();

                                            writer.WriteEndElement(); //style

                                            #region table header
                                            // The separate table's header row follows the parent
                                            // row's DISABLE and FONTBOLD.
                                            if (dtParent["DISABLE"].ToString() != "" && dtParent["DISABLE"].ToString() != "1")
                                            {
                                                writer.WriteStartElement("Header");
                                                writer.WriteStartElement("TableRows");
                                                writer.WriteStartElement("TableRow");
                                                writer.WriteStartElement("TableCells");

                                                for (int j1 = 0; j1 < dtableColumns.Rows.Count; j1++)
                                                {
                                                    string curCol = dtableColumns.Rows[j1]["FIELD_ID"].ToString();
                                                    string isBold = "";
                                                    if (dtParent["FONTBOLD"].ToString().ToLower() == "true")
                                                    {
                                                        isBold = "700";
                                                    }

                                                    if (curCol == "CHI_TIEU")
                                                    {
                                                        createTableCell(writer, "tb_" + _exprKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Center", "Middle", "",
                                                            bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, _tviewGroup.Nodes[i].Nodes[j].Text , "", false,
                                                            new string[] { "", "", "", "", "" });
                                                    }
                                                    else if (curCol == "CHITIEU_ID")
                                                    {
                                                        createTableCell(writer, "tb_" + _exprKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Center", "Middle", "",
                                                            bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, " " , "", false,
                                                            new string[] { "", "", "", "", "" });
                                                    }
                                                    else
                                                    {
                                                        createTableCell(writer, "tb_" + _exprKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Left", "", "",
                                                            bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, fontWeight_txt_Thongke, fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", "" });
                                                    }
                                                }
                                                tableHeight = rowHeight;
                                                writer.WriteEndElement();
                                                writer.WriteElementString("Height", rowHeight);
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                                writer.WriteEndElement();
                                            }
                                            #endregion

                                            #region table column
                                            writer.WriteStartElement("TableColumns");

                                            for (int i2 = 0; i2 < dtableColumns.Rows.Count; i2++)
                                            {
                                                setColWidth(writer, dtableColumns.Rows[i2]["WIDTH"].ToString(), "cm");
                                            }
                                            writer.WriteEndElement(); //tablecolumns
                                            #endregion

                                            line_Top_LoaiKhoan = addDouble_cm(line_Top_LoaiKhoan, tableHeight);
                                            writer.WriteElementString("Height", tableHeight);
                                            recTableMain_Height = addDouble_cm(recTableMain_Height, tableHeight);
                                            writer.WriteEndElement();
                                            countTreeView++;
                                        }
                                        continue;
                                    }

                                    DataRow _dtLoai = (DataRow)_tviewGroup.Nodes[i].Nodes[j].Tag;
                                    string strPrKey = _tviewGroup.Nodes[i].Nodes[j].Name;
                                    string strMaso = _tviewGroup.Nodes[i].Nodes[j].Nodes[0].Text;

                                    if (prtableNameString.Contains("_"))
                                    {
                                        if (prtableNameString.Split('_')[0] == _tviewGroup.Nodes[i].Name && prtableNameString.Split('_')[1] == strMaso)
                                        {
                                            continue;
                                        }
                                    }
                                    //kieu dl dc disable la loai
                                    if (_dtLoai["DISABLE"].ToString() != "" && _dtLoai["DISABLE"].ToString() == "3")
                                    {
                                        continue;
                                    }
                                    string strPrKeyValue = _dtLoai["PR_KEY"].ToString();
                                    tableHeight = "0cm";

                                    string strTablename = "table_" + strPrKey;
                                    writer.WriteStartElement("Table");
                                    writer.WriteAttributeString("Name", null, strTablename);
                                    writer.WriteElementString("Left", "0cm");

                                    writer.WriteElementString("DataSetName", "dt_" + strPrKey);

                                    writer.WriteElementString("Top", line_Top_LoaiKhoan);
                                    writer.WriteElementString("ZIndex", "2");

                                    writer.WriteElementString("Width", recTableMain_Width);

                                    #region TableGroups
                                    if (_dtLoai["DISABLE"].ToString() != "" && _dtLoai["DISABLE"].ToString() != "2" && tviewGroup.Nodes.Count > 0)
                                    {
                                        int NumOfCKT_for_GroupFunc = 0;//number of c column.
                                        int indOfCHITIEU_for_GroupFunc = 0;//index of column chi_tieu.

                                        for (int ii = 0; ii < dtableColumns.Rows.Count; ii++)
                                        {
                                            if (dtableColumns.Rows[ii]["FIELD_ID"].ToString().StartsWith("C") && dtableColumns.Rows[ii]["FIELD_ID"].ToString().Length == 3)
                                            {
                                                NumOfCKT_for_GroupFunc++;
                                            }

                                            if (dtableColumns.Rows[ii]["FIELD_ID"].ToString() == "CHI_TIEU")
                                            {
                                                indOfCHITIEU_for_GroupFunc = ii + 1;
                                            }
                                        }

                                        ArrayList arrNodesShow = new ArrayList();

                                        if (tviewGroup.Nodes.Count > 0)
                                        {
                                            for (int ii = 0; ii < tviewGroup.Nodes.Count; ii++)
                                            {
                                                if (Convert.ToBoolean(tviewGroup.Nodes[ii].Nodes[10].Text))
                                                    arrNodesShow.Add(ii.ToString());
                                            }
                                        }

                                        //so nhan group duoc show
                                        int nOfNodesShow = arrNodesShow.Count;
                                        //nhan duoc show dau tien.
                                        int maxInd_GroupIsShow = -1;
                                        if (nOfNodesShow > 0)
                                        {
                                            maxInd_GroupIsShow = Convert.ToInt32(arrNodesShow[0].ToString());
                                        }

                                        if (tviewGroup.Nodes.Count > 0)
                                        {
                                            writer.WriteStartElement("TableGroups");

                                            for (int ii = 0; ii < tviewGroup.Nodes.Count; ii++)
                                            {
                                                string streExpr = "";

                                                for (int iii = 0; iii <= ii; iii++)
                                                    streExpr = streExpr + tviewGroup.Nodes[iii].Name + "~";

                                                if (streExpr.EndsWith("~"))
                                                    streExpr = streExpr.Substring(0, streExpr.Length - 1);
                                                //tao td cho table group.
                                                TreeNodeCollection childNodes = tviewGroup.Nodes[ii].Nodes;
                                                bool Italic = false;
                                                bool Bold = false;
                                                bool isShow = Convert.ToBoolean(childNodes[10].Text);
                                                if (childNodes.Count > 12)
                                                {
                                                    if (childNodes[12].Text == "false")
                                                    {
                                                        isShow = false;
                                                    }
                                                }
                                                
                                                if (fontWeight_txt_Thongke.Trim() == "700")
                                                {
                                                    Bold = true;
                                                }
                                                if (fontStyle_txt.Trim().ToLower() == "italic")
                                                {
                                                    Italic = true;
                                                }

                                                int NumOfParentGroupIsShow = 0;
                                                int NumOfChildGroupIsShow = 0;
                                                //xac dinh so nhoidung cua node cha vaf con dang dc show (tại cột A2, B2, ...).
                                                for (int iii = 0; iii < ii; iii++)
                                                {
                                                    bool bl_show_node = Convert.ToBoolean(tviewGroup.Nodes[iii].Nodes[10].Text);
                                                    if (tviewGroup.Nodes[iii].Nodes.Count > 12)
                                                    {
                                                        if (tviewGroup.Nodes[iii].Nodes[12].Text == "false")
                                                        {
                                                            bl_show_node = false;
                                                        }
                                                    }
                                                    if (bl_show_node) NumOfParentGroupIsShow++;
                                                }

                                                for (int iii = ii + 1; iii < tviewGroup.Nodes.Count; iii++)
                                                {
                                                    bool bl_show_node = Convert.ToBoolean(tviewGroup.Nodes[iii].Nodes[10].Text);
                                                    if (tviewGroup.Nodes[iii].Nodes.Count > 12)
                                                    {
                                                        if (tviewGroup.Nodes[iii].Nodes[12].Text == "false")
                                                        {
                                                            bl_show_node = false;
                                                        }
                                                    }
                                                    if (bl_show_node) NumOfChildGroupIsShow++;
                                                }

                                                string txtTabs = "";
                                                switch (ii)
                                                {
                                                    case 0:
                                                        txtTabs = "  + ";
                                                        break;
                                                    case 1:
                                                        txtTabs = "     - ";
                                                        break;
                                                    case 2:
                                                        txtTabs = "        - ";
                                                        break;
                                                    case 3:
                                                        txtTabs = "           ";
                                                        break;
                                                    case 4:
                                                        txtTabs = "            ";
                                                        break;
                                                }

                                                createTableGroup(writer, NumOfParentGroupIsShow, NumOfChildGroupIsShow, dtableColumns.Rows.Count, indOfCHITIEU_for_GroupFunc,
                                                                   "tb_" + strPrKey + "_Group" + ii, streExpr, Convert.ToInt32(childNodes[1].Text), Convert.ToInt32(childNodes[2].Text),
                                                                   bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, Bold, Italic, "", fontSize_txt_Thongke, fontSize_txt_Loaikhoan, isShow, tviewGroup, dtableColumns,
                                                                    ii, maxInd_GroupIsShow, nOfNodesShow, NumOfCKT_for_GroupFunc, txtTabs,strPrKeyValue,strTablename);
                                            }
                                            writer.WriteEndElement(); //tablegroups.
                                        }
                                    }
                                    #endregion

                                    #region TableStyle
                                    writer.WriteStartElement("Style");
                                    writer.WriteStartElement("BorderStyle");
                                    writer.WriteElementString("Default", "None");
                                    writer.WriteElementString("Top", "Dashed");
                                    if (countTreeView != soDongInra - 1)
                                    {
                                        writer.WriteElementString("Bottom", "Dashed");
                                    }
                                    else
                                    {
                                        writer.WriteElementString("Bottom", "Outset");
                                    }
                                    writer.WriteEndElement();

                                    writer.WriteStartElement("BorderWidth");
                                    writer.WriteElementString("Default", borderWidth);
                                    if (countTreeView == soNhomSuDung-1)
                                    {
                                        writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                                    }
                                    writer.WriteEndElement();

                                    writer.WriteEndElement(); //style
                                    #endregion

                                    #region table header
                                    if (_dtLoai["DISABLE"].ToString() != "" && _dtLoai["DISABLE"].ToString() != "1")
                                    {
                                        writer.WriteStartElement("Header");
                                        writer.WriteStartElement("TableRows");
                                        writer.WriteStartElement("TableRow");
                                        writer.WriteStartElement("TableCells");

                                        for (int i2 = 0; i2 < dtableColumns.Rows.Count; i2++)
                                        {
                                            string curCol = dtableColumns.Rows[i2]["FIELD_ID"].ToString();
                                            string isBold = "";
                                            if (_dtLoai["FONTBOLD"].ToString().ToLower() == "true")
                                            {
                                                isBold = "700";
                                            }

                                            if (curCol == "CHI_TIEU")
                                            {
                                                createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Left", "Middle", "",
                                                    bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, _dtLoai[curCol].ToString(), "", false,
                                                    new string[] { "", "", "", "", "" });
                                            }
                                            else if (curCol == "MA_SO")
                                            {
                                                createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Center", "Middle", "",
                                                    bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, _dtLoai[curCol].ToString(), "", false,
                                                    new string[] { "", "", "", "", "" });
                                            }
                                            else if (curCol == "CHITIEU_ID")
                                            {
                                                createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Center", "Middle", "",
                                                    bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, _dtLoai[curCol].ToString(), "", false,
                                                    new string[] { "", "", "", "", "" });
                                            }
                                            else if (curCol.StartsWith("C") && curCol.Length == 3)
                                            {
                                                if (_dtLoai["MA_SO"] != null && _dtLoai["MA_SO"].ToString() != ""
                                                    && (_dtLoai["CONG_THUC"] == null || _dtLoai["CONG_THUC"].ToString() == ""))
                                                {
                                                    if (tviewGroup.Nodes.Count == 0)
                                                    {
                                                        createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Right", "Middle", "",
                                                        bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, "=Fields!" + curCol + ".Value", "", false,
                                                        new string[] { "", "", "", "", "" });
                                                    }
                                                    else
                                                    {
                                                        string valueSummary = "=Code.CMethodForDR_THQT.getSummaryNhom(\"SUMMARY\", \"" + curCol + "\", \"\", \"f\", \"" + strPrKeyValue + "\", \"" + strTablename + "\")";
                                                        createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Right", "Middle", "",
                                                        bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, valueSummary, "", false,
                                                        new string[] { "", "", "", "", "" });
                                                    }
                                                }
                                                else if (_dtLoai["MA_SO"] != null && _dtLoai["MA_SO"].ToString() != ""
                                                && _dtLoai["CONG_THUC"] != null && _dtLoai["CONG_THUC"].ToString().Trim() != "")
                                                {
                                                    string valueSummary = "=Code.CMethodForDR_THQT.getValueSummaryTable_byCONGTHUC(\"" + curCol + "\", \"" + _dtLoai["CONG_THUC"].ToString().Trim() + "\", \"" + strMaso + "\")";
                                                    createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Right", "Middle", "",
                                                        bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, valueSummary, "", false,
                                                        new string[] { "", "", "", "", "" });
                                                }
                                                else
                                                {
                                                    createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Left", "Middle", "",
                                                        bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, " ", "", false,
                                                        new string[] { "", "", "", "", "" });
                                                }
                                            }
                                            else
                                            {
                                                createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "", "", "Left", "", "",
                                                    bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, fontWeight_txt_Thongke, fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", "" });
                                            }
                                        }
                                        tableHeight = rowHeight;
                                        writer.WriteEndElement();
                                        writer.WriteElementString("Height", rowHeight);
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                    }
                                    #endregion

                                    #region table column
                                    writer.WriteStartElement("TableColumns");

                                    for (int i2 = 0; i2 < dtableColumns.Rows.Count; i2++)
                                    {
                                        setColWidth(writer, dtableColumns.Rows[i2]["WIDTH"].ToString(), "cm");
                                    }
                                    writer.WriteEndElement(); //tablecolumns
                                    #endregion

                                    if (_dtLoai["DISABLE"].ToString() != "" && _dtLoai["DISABLE"].ToString() != "2")
                                    {
                                        for (int i2 = 0; i2 < tviewGroup.Nodes.Count; i2++)
                                        {
                                            tableHeight = addDouble_cm(tableHeight, rowHeight);
                                        }
                                    }

                                    line_Top_LoaiKhoan = addDouble_cm(line_Top_LoaiKhoan, tableHeight);
                                    writer.WriteElementString("Height", tableHeight);
                                    recTableMain_Height = addDouble_cm(recTableMain_Height, tableHeight);
                                    writer.WriteEndElement();
                                    countTreeView++;
                                }
                            }
                        }
                        else
                        {
                            for (int _i = 0; _i < arrTviewGroup.Length; _i++)
                            {
                                TreeView ltv = (TreeView)arrTviewGroup[_i];
                                DataRow dtLoai = (DataRow)ltv.Tag;

                                if (dtLoai["DISABLE"] != null && dtLoai["DISABLE"].ToString() == "3")
                                {
                                    continue;
                                }

                                string strPrKey = dtLoai["PR_KEY"].ToString();

                                tableHeight = "0cm";

                                string strTablename = "table_" + strPrKey;

                                writer.WriteStartElement("Table");
                                writer.WriteAttributeString("Name", null, strTablename);
                                writer.WriteElementString("Left", "0cm");

                                writer.WriteElementString("DataSetName", "dt_" + strPrKey);

                                writer.WriteElementString("Top", line_Top_LoaiKhoan);
                                writer.WriteElementString("ZIndex", "2");

                                writer.WriteElementString("Width", recTableMain_Width);

                                #region TableGroups
                                if (dtLoai["DISABLE"] != null && dtLoai["DISABLE"].ToString() != "2" && ltv.Nodes.Count > 0)
                                {
                                    int NumOfCKT_for_GroupFunc = 0;//number of c column.
                                    int indOfCHITIEU_for_GroupFunc = 0;//index of column chi_tieu.

                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        if (dtableColumns.Rows[i]["FIELD_ID"].ToString().StartsWith("C") && dtableColumns.Rows[i]["FIELD_ID"].ToString().Length == 3)
                                        {
                                            NumOfCKT_for_GroupFunc++;
                                        }

                                        if (dtableColumns.Rows[i]["FIELD_ID"].ToString() == "CHI_TIEU")
                                        {
                                            indOfCHITIEU_for_GroupFunc = i + 1;
                                        }
                                    }

                                    ArrayList arrNodesShow_for_GroupFunc = new ArrayList();
                                    if (ltv.Nodes.Count > 0)
                                    {
                                        for (int i = 0; i < ltv.Nodes.Count; i++)
                                        {
                                            if (Convert.ToBoolean(ltv.Nodes[i].Nodes[10].Text))
                                            {
                                                arrNodesShow_for_GroupFunc.Add(i.ToString());
                                            }
                                        }
                                    }

                                    //so nhan group duoc show
                                    int nOfNodesShow_for_GroupFunc = arrNodesShow_for_GroupFunc.Count;
                                    //nhan duoc show dau tien.
                                    int maxInd_GroupIsShow_for_GroupFunc = -1;
                                    if (nOfNodesShow_for_GroupFunc > 0)
                                    {
                                        maxInd_GroupIsShow_for_GroupFunc = Convert.ToInt32(arrNodesShow_for_GroupFunc[0].ToString());
                                    }


                                    if (ltv.Nodes.Count > 0)
                                    {
                                        writer.WriteStartElement("TableGroups");

                                        for (int i = 0; i < ltv.Nodes.Count; i++)
                                        {
                                            string strField = "";

                                            for (int ii = 0; ii <= i; ii++)
                                                strField = strField + ltv.Nodes[ii].Name + "~";

                                            if (strField.EndsWith("~"))
                                                strField = strField.Substring(0, strField.Length - 1);
                                            //tao td cho table group.
                                            TreeNodeCollection childNodes = ltv.Nodes[i].Nodes;
                                            bool Italic = false;
                                            bool Bold = false;
                                            bool isShow = Convert.ToBoolean(childNodes[10].Text);
                                            if (childNodes.Count > 12)
                                            {
                                                if (childNodes[12].Text == "false")
                                                {
                                                    isShow = false;
                                                }
                                            }
                                            
                                            if (fontWeight_txt_Thongke.Trim() == "700")
                                            {
                                                Bold = true;
                                            }
                                            if (fontStyle_txt.Trim().ToLower() == "italic")
                                            {
                                                Italic = true;
                                            }

                                            int NumOfParentGroupIsShow = 0;
                                            int NumOfChildGroupIsShow = 0;
                                            //xac dinh so nhoidung cua node cha vaf con dang dc show (tại cột A2, B2, ...).
                                            for (int iii = 0; iii < i; iii++)
                                            {
                                                bool bl_show_node = Convert.ToBoolean(ltv.Nodes[iii].Nodes[10].Text);
                                                if (ltv.Nodes[iii].Nodes.Count > 12)
                                                {
                                                    if (ltv.Nodes[iii].Nodes[12].Text == "false")
                                                    {
                                                        bl_show_node = false;
                                                    }
                                                }
                                                if (bl_show_node) NumOfParentGroupIsShow++;
                                            }

                                            for (int iii = i + 1; iii < ltv.Nodes.Count; iii++)
                                            {
                                                bool bl_show_node = Convert.ToBoolean(ltv.Nodes[iii].Nodes[10].Text);
                                                if (ltv.Nodes[iii].Nodes.Count > 12)
                                                {
                                                    if (ltv.Nodes[iii].Nodes[12].Text == "false")
                                                    {
                                                        bl_show_node = false;
                                                    }
                                                }
                                                if (bl_show_node) NumOfChildGroupIsShow++;
                                            }

                                            string txtTabs = "";
                                            switch (i)
                                            {
                                                case 0:
                                                    txtTabs = "  + ";
                                                    break;
                                                case 1:
                                                    txtTabs = "     - ";
                                                    break;
                                                case 2:
                                                    txtTabs = "        - ";
                                                    break;
                                                case 3:
                                                    txtTabs = "           ";
                                                    break;
                                                case 4:
                                                    txtTabs = "            ";
                                                    break;
                                            }

                                            createTableGroup(writer, NumOfParentGroupIsShow, NumOfChildGroupIsShow, dtableColumns.Rows.Count, indOfCHITIEU_for_GroupFunc,
                                                                "tb_" + strPrKey + "_Group" + i, strField, Convert.ToInt32(childNodes[1].Text), Convert.ToInt32(childNodes[2].Text),
                                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, Bold, Italic, "", fontSize_txt_Thongke, fontSize_txt_Loaikhoan, isShow, ltv, dtableColumns,
                                                                 i, maxInd_GroupIsShow_for_GroupFunc, nOfNodesShow_for_GroupFunc, NumOfCKT_for_GroupFunc, txtTabs, strPrKey, strTablename);
                                        }
                                        writer.WriteEndElement(); //tablegroups.
                                    }
                                }
                                #endregion

                                #region TableStyle
                                writer.WriteStartElement("Style");
                                writer.WriteStartElement("BorderStyle");
                                writer.WriteElementString("Default", "None");
                                writer.WriteElementString("Top", "None");
                                writer.WriteElementString("Right", "Outset");
                                writer.WriteElementString("Left", "Outset");
                                if (_i != arrTviewGroup.Length - 1)
                                {
                                    writer.WriteElementString("Bottom", "None");
                                }
                                else
                                {
                                    writer.WriteElementString("Bottom", "Outset");
                                }
                                writer.WriteEndElement();

                                writer.WriteStartElement("BorderWidth");
                                writer.WriteElementString("Default", borderWidth);
                                if (_i == arrTviewGroup.Length - 1)
                                {
                                    writer.WriteElementString("Bottom", borderWidth_bottomTableMain);
                                }
                                writer.WriteEndElement();

                                writer.WriteEndElement(); //style
                                #endregion

                                #region table header
                                if (dtLoai["DISABLE"] != null && dtLoai["DISABLE"].ToString() != "1")
                                {
                                    writer.WriteStartElement("Header");
                                    writer.WriteStartElement("TableRows");
                                    writer.WriteStartElement("TableRow");
                                    writer.WriteStartElement("TableCells");

                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        string curCol = dtableColumns.Rows[i]["FIELD_ID"].ToString();
                                        string isBold = "";
                                        if (dtLoai["FONTBOLD"].ToString().ToLower() == "true")
                                        {
                                            isBold = "700";
                                        }

                                        if (curCol == "CHI_TIEU")
                                        {
                                            createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Left", "Middle", "",
                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, dtLoai[curCol].ToString(), "", false,
                                                new string[] { "", "", "", "", "" });
                                        }
                                        else if (curCol == "MA_SO")
                                        {
                                            createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Center", "Middle", "",
                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, dtLoai[curCol].ToString(), "", false,
                                                new string[] { "", "", "", "", "" });
                                        }
                                        else if (curCol == "CHITIEU_ID")
                                        {
                                            createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Center", "Middle", "",
                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, isBold, fontStyle_txt, "", fontSize_txt_Thongke, dtLoai[curCol].ToString(), "", false,
                                                new string[] { "", "", "", "", "" });
                                        }
                                        else if (curCol.StartsWith("C") && curCol.Length == 3)
                                        {
                                            if (dtLoai["MA_SO"] != null && dtLoai["MA_SO"].ToString() != ""
                                                && (dtLoai["CONG_THUC"] == null || dtLoai["CONG_THUC"].ToString() == ""))
                                            {
                                                if (ltv.Nodes.Count == 0)
                                                {
                                                    createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Right", "Middle", "",
                                                        bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, "=Fields!" + curCol + ".Value", "", false,
                                                        new string[] { "", "", "", "", "" });
                                                }
                                                else
                                                {
                                                    string valueSummary = "=Code.CMethodForDR_THQT.getSummaryNhom(\"SUMMARY\", \"" + curCol + "\", \"\", \"f\", \"" + strPrKey + "\", \"" + strTablename + "\")";
                                                    createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Right", "Middle", "",
                                                        bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, valueSummary, "", false,
                                                        new string[] { "", "", "", "", "" });
                                                }
                                            }
                                            else if (dtLoai["MA_SO"] != null && dtLoai["MA_SO"].ToString() != ""
                                            && dtLoai["CONG_THUC"] != null && dtLoai["CONG_THUC"].ToString().Trim() != "")
                                            {
                                                string valueSummary = "=Code.CMethodForDR_THQT.getValueSummaryTable_byCONGTHUC(\"" + curCol + "\", \"" + dtLoai["CONG_THUC"].ToString().Trim() + "\", \"\")";
                                                createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Right", "Middle", "",
                                                    bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, valueSummary, "", false,
                                                    new string[] { "", "", "", "", "" });
                                            }
                                            else
                                            {
                                                createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Left", "Middle", "",
                                                    bgColor_txt_Loaikhoan, foreColor_txt_Loaikhoan, fontFace_Loaikhoan, isBold, fontStyle_txt_Loaikhoan, "", fontSize_txt_Loaikhoan, " ", "", false,
                                                    new string[] { "", "", "", "", "" });
                                            }
                                            
                                        }
                                        else
                                        {
                                            createTableCell(writer, "tb_" + strPrKey + "_" + curCol + "_header", "", "None", "Outset", "Outset", "Dashed", "Dashed", "Left", "", "",
                                                bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, fontWeight_txt_Thongke, fontStyle_txt, "", fontSize_txt_Thongke, " ", "", false, new string[] { "", "", "", "", "" });
                                        }
                                    }
                                    tableHeight = rowHeight;
                                    writer.WriteEndElement();
                                    writer.WriteElementString("Height", rowHeight);
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                    writer.WriteEndElement();
                                }
                                #endregion

                                #region table column
                                writer.WriteStartElement("TableColumns");

                                for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                {
                                    setColWidth(writer, dtableColumns.Rows[i]["WIDTH"].ToString(), "cm");
                                }
                                writer.WriteEndElement(); //tablecolumns
                                #endregion

                                if (dtLoai["DISABLE"] != null && dtLoai["DISABLE"].ToString() != "2")
                                {
                                    for (int i = 0; i < ltv.Nodes.Count; i++)
                                    {
                                        tableHeight = addDouble_cm(tableHeight, rowHeight);
                                    }
                                }

                                line_Top_LoaiKhoan = addDouble_cm(line_Top_LoaiKhoan, tableHeight);
                                writer.WriteElementString("Height", tableHeight);
                                recTableMain_Height = addDouble_cm(recTableMain_Height, tableHeight);
                                writer.WriteEndElement();
                            }
                        }
                        #endregion
                    }//end tonghop table

                    #endregion

                    string locationLeft_recBottom_2 = "";
                    string locationLeft_recBottom_3 = "";
                    string locationLeft_recBottom_3_2 = "";
                    if (paperStyle == 1)
                    {
                        locationLeft_recBottom_2 = addDouble_cm(goRight, "11.0cm");
                        locationLeft_recBottom_3 = "0cm";
                        locationLeft_recBottom_3_2 = "6.09365cm";
                    }
                    if (paperStyle == 2)
                    {
                        locationLeft_recBottom_2 = addDouble_cm(goRight, "19.06347cm");
                        locationLeft_recBottom_3 = "0cm";
                        locationLeft_recBottom_3_2 = "6.09365cm";
                    }
                    if (paperStyle == 3)
                    {
                        locationLeft_recBottom_2 = addDouble_cm(goRight, "19.06347cm");
                        locationLeft_recBottom_3 = "0cm";
                        locationLeft_recBottom_3_2 = "6.09365cm";
                    }
                    if (paperStyle == 4)
                    {
                        locationLeft_recBottom_2 = addDouble_cm(goRight, "30.0cm");
                        locationLeft_recBottom_3 = "0cm";
                        locationLeft_recBottom_3_2 = "6.09365cm";
                    }

                    locationLeft_recBottom_3 = addDouble_cm(locationLeft_recBottom_3, recTableMain_Top);

                    //create textbox 'Don vi tinh'.
                    if (htAnHienCacTextbox["txtDonviTT"].ToString() == "true")
                    {
                        createTextbox(writer, "txtDonviTT", "", locationLeft_recBottom_2, locationLeft_recBottom_3, locationLeft_recBottom_3_2, height, "", "", "", "", "", "2pt", "Right", "",
                            bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, "700", fontStyle_txt, "", fontSize_txt_Thongke, "=\"Đơn vị tính: \"+Parameters!" + "DonviTT.Value", new string[] { "", "", "", "", "" });
                    }

                    //title footer page.
                    string locationTop_recFooterThongketin = "0cm";
                    locationTop_recFooterThongketin = addDouble_cm(height, recTableMain_Height);
                    string recFooter_Height = "0cm";

                    string locationTop_recFooterReport = addDouble_cm(addDouble_cm(locationTop_recFooterThongketin, recTableMain_Top), "0.5cm");

                    if (tvChenVB.Nodes.ContainsKey(recFooterReport))
                    {
                        writer.WriteStartElement("Rectangle");
                        writer.WriteAttributeString("Name", null, recFooterReport);
                        writer.WriteElementString("Left", "0cm");

                        writer.WriteStartElement("ReportItems");
                        Chenvanban(writer, dtTableFont, tvChenVB, htCVB_Align,recFooterReport, ref recFooter_Height, recTop_Width);
                        writer.WriteEndElement();

                        writer.WriteElementString("Top", locationTop_recFooterReport);
                        writer.WriteElementString("Height", recFooter_Height);
                        writer.WriteElementString("Width", recTop_Width);
                        writer.WriteEndElement();
                    }

                    if (htAnHienCacTextbox["cacTxtInRecBottom"].ToString() == "true")
                    {
                        writer.WriteStartElement("Rectangle");
                        writer.WriteAttributeString("Name", null, "recBottom");
                        writer.WriteElementString("Left", "0cm");

                        writer.WriteStartElement("ReportItems");
                        DrawTextbox_recBottom(paperStyle, writer, dtTableFont, ref FooterReport_height, htAnHienCacTextbox);
                        writer.WriteEndElement();

                        string khoangCachVB_1 = "0.2cm";
                        if (tvChenVB.Nodes.ContainsKey(recFooterReport))
                        {
                            locationTop_recBottom = addDouble_cm(locationTop_recFooterReport, recFooter_Height);
                        }
                        else
                        {
                            locationTop_recBottom = addDouble_cm(addDouble_cm(recTableMain_Top, locationTop_recFooterThongketin), khoangCachVB_1);
                        }

                        writer.WriteElementString("Top", locationTop_recBottom);
                        writer.WriteElementString("Height", FooterReport_height);
                        writer.WriteElementString("ZIndex", "3");
                        writer.WriteElementString("Width", recTop_Width);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement(); //report items
                }

                string recBody_Height = addDouble_cm(locationTop_recBottom, FooterReport_height);
                writer.WriteElementString("Height", recBody_Height);
                writer.WriteEndElement(); //body
                #endregion

                writer.WriteElementString("rd:ReportID", "9f5506bd-8da4-48f0-b3ed-10002377f635");
                writer.WriteElementString("LeftMargin", LeftMargin);
                
                if (LoaiBC == "chitiet")
                {
                    writer.WriteStartElement("CodeModules");
                    writer.WriteElementString("CodeModule", "DynamicReport");
                    writer.WriteEndElement(); //code modules

                    #region Datasets
                    writer.WriteStartElement("DataSets");
                    writer.WriteStartElement("DataSet");
                    if (!frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                    {
                        writer.WriteAttributeString("Name", null, "dsAll");
                    }
                    else
                    {
                        writer.WriteAttributeString("Name", null, "dtTKTB");
                    }
                    writer.WriteStartElement("Query");
                    writer.WriteElementString("rd:UseGenericDesigner", "true");
                    writer.WriteStartElement("CommandText");

                    writer.WriteEndElement(); //command text.

                    writer.WriteElementString("DataSourceName", "DataSource1");
                    writer.WriteEndElement(); //query


                    writer.WriteStartElement("Fields");
                    
                    //tranh dung 1 query cho 2 group;
                    ArrayList counter=new ArrayList();
                    for (int ii = 0; ii < tvGroup.Nodes.Count; ii++)
                    {
                        string curcol = tvGroup.Nodes[ii].Name;
                        if (!counter.Contains(curcol))
                        {
                            if (!curcol.EndsWith("_"))
                            {
                                writer.WriteStartElement("Field");
                                writer.WriteAttributeString("Name", null, curcol);
                                writer.WriteElementString("rd:TypeName", "System.String");
                                writer.WriteElementString("DataField", curcol);
                                writer.WriteEndElement();

                                counter.Add(curcol);
                            }
                        }
                    }

                    for (int ii = 0; ii < dtableColumns.Rows.Count; ii++)
                    {
                        if (!counter.Contains(dtableColumns.Rows[ii]["FIELD_ID"].ToString()))
                        {
                            if (!dtableColumns.Rows[ii]["FIELD_ID"].ToString().StartsWith("NHOM"))
                            {
                                writer.WriteStartElement("Field");
                                writer.WriteAttributeString("Name", null, dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                writer.WriteElementString("rd:TypeName", dtableColumns.Rows[ii]["FIELD_TYPE"].ToString());
                                writer.WriteElementString("DataField", dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                writer.WriteEndElement();

                                counter.Add(dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                            }
                        }
                    }

                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                    {
                        if (!counter.Contains("NO_CO"))
                        {
                            writer.WriteStartElement("Field");
                            writer.WriteAttributeString("Name", null, "NO_CO");
                            writer.WriteElementString("rd:TypeName", "System.String");
                            writer.WriteElementString("DataField", "NO_CO");
                            writer.WriteEndElement();

                            counter.Add("NO_CO");
                        }
                    }

                    if (Loaibieu == 2)
                    {
                        if (!counter.Contains("CTKT_ID"))
                        {
                            writer.WriteStartElement("Field");
                            writer.WriteAttributeString("Name", null, "CTKT_ID");
                            writer.WriteElementString("rd:TypeName", "System.String");
                            writer.WriteElementString("DataField", "CTKT_ID");
                            writer.WriteEndElement();

                            counter.Add("CTKT_ID");
                        }
                    }

                    writer.WriteEndElement();//fields
                    writer.WriteEndElement();
                    
                    
                    if (frmRpViewer_THQT.tachrieng_TKTB_TKNB)
                    {
                        writer.WriteStartElement("DataSet");
                        writer.WriteAttributeString("Name", null, "dtTKNB");

                        writer.WriteStartElement("Query");
                        writer.WriteElementString("rd:UseGenericDesigner", "true");
                        writer.WriteStartElement("CommandText");

                        writer.WriteEndElement(); //command text.

                        writer.WriteElementString("DataSourceName", "DataSource1");
                        writer.WriteEndElement(); //query


                        writer.WriteStartElement("Fields");

                        //tranh dung 1 query cho 2 group;
                        counter = new ArrayList();
                        for (int ii = 0; ii < tvGroup.Nodes.Count; ii++)
                        {
                            string curcol = tvGroup.Nodes[ii].Name;
                            if (!counter.Contains(curcol))
                            {
                                if (!curcol.EndsWith("_"))
                                {
                                    writer.WriteStartElement("Field");
                                    writer.WriteAttributeString("Name", null, curcol);
                                    writer.WriteElementString("rd:TypeName", "System.String");
                                    writer.WriteElementString("DataField", curcol);
                                    writer.WriteEndElement();

                                    counter.Add(curcol);
                                }
                            }
                        }

                        for (int ii = 0; ii < dtableColumns.Rows.Count; ii++)
                        {
                            if (!counter.Contains(dtableColumns.Rows[ii]["FIELD_ID"].ToString()))
                            {
                                if (!dtableColumns.Rows[ii]["FIELD_ID"].ToString().StartsWith("NHOM"))
                                {
                                    writer.WriteStartElement("Field");
                                    writer.WriteAttributeString("Name", null, dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                    writer.WriteElementString("rd:TypeName", dtableColumns.Rows[ii]["FIELD_TYPE"].ToString());
                                    writer.WriteElementString("DataField", dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                    writer.WriteEndElement();
                                    counter.Add(dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                }
                            }
                        }

                        writer.WriteEndElement();//fields
                        writer.WriteEndElement();
                    }
                   
                    writer.WriteEndElement();
                    #endregion

                    string htCode = "\nPublic Function setColor(ByVal GroupId as Int32) as String" +
                    "\n\tIF GroupId <= 3 Then " +
                    "\n\t\tReturn \"Red\" " +
                    "\n\tEnd IF\n\tIF GroupId > 3 and GroupId <= 6 Then " +
                    "\n\t\tReturn \"Green\" " +
                    "\n\tEnd IF\n\tIF GroupId > 6 Then " +
                    "\n\t\tReturn \"Blue\" " +
                    "\n\tEnd IF \nEnd Function\n";

                    writer.WriteElementString("Code", htCode);
                }
                else if (LoaiBC == "tonghop")
                {
                    writer.WriteStartElement("CodeModules");
                    writer.WriteElementString("CodeModule", "DynamicReport");
                    writer.WriteEndElement(); //code modules

                    writer.WriteStartElement("DataSets");
                    //chi can lap 1 lan xuat phat tu table & dataset ngoai cung.
                    if (frmRpViewer_THQT.nhomChaLoaikhoan)
                    {
                        TreeView _tviewGroup = frmRpViewer_THQT.tvB02_1H;

                        //parent.
                        int countTreeView = 0;
                        for (int i = 0; i < _tviewGroup.Nodes.Count; i++)
                        {
                            DataRow dtParent = (DataRow)_tviewGroup.Nodes[i].Tag;

                            if (dtParent["DISABLE"].ToString() != "3")
                            {
                                writer.WriteStartElement("DataSet");
                                writer.WriteAttributeString("Name", null, "dt_" + _tviewGroup.Nodes[i].Name);
                                writer.WriteStartElement("Query");
                                writer.WriteElementString("rd:UseGenericDesigner", "true");
                                writer.WriteStartElement("CommandText");

                                writer.WriteEndElement(); //command text.

                                writer.WriteElementString("DataSourceName", "DataSource1");
                                writer.WriteEndElement(); //query

                                writer.WriteEndElement();

                                countTreeView++;
                            }

                            //children.
                            string prtableNameString = "";
                            for (int j = 0; j < _tviewGroup.Nodes[i].Nodes.Count; j++)
                            {
                                TreeView tviewGroup = arrTviewGroup[countTreeView];
                                if (!(_tviewGroup.Nodes[i].Nodes[j].Name.Contains(strExprSeparatorDM)))
                                {
                                    string _exprKey = _tviewGroup.Nodes[i].Name + "_" + _tviewGroup.Nodes[i].Nodes[j].Name;
                                    if (!arrInLK.Contains(_exprKey))
                                    {
                                        prtableNameString = _exprKey;
                                    }
                                    else
                                    {
                                        writer.WriteStartElement("DataSet");
                                        writer.WriteAttributeString("Name", null, "dt_" + _tviewGroup.Nodes[i].Name + "_" + _tviewGroup.Nodes[i].Nodes[j].Name);
                                        writer.WriteStartElement("Query");
                                        writer.WriteElementString("rd:UseGenericDesigner", "true");
                                        writer.WriteStartElement("CommandText");

                                        writer.WriteEndElement(); //command text.

                                        writer.WriteElementString("DataSourceName", "DataSource1");
                                        writer.WriteEndElement(); //query

                                        writer.WriteEndElement();
                                        countTreeView++;
                                    }
                                    continue;
                                }

                                DataRow _dtLoai = (DataRow)_tviewGroup.Nodes[i].Nodes[j].Tag;
                                string strPrKey = _tviewGroup.Nodes[i].Nodes[j].Name;
                                string strMaso = _tviewGroup.Nodes[i].Nodes[j].Nodes[0].Text;

                                if (prtableNameString.Contains("_"))
                                {
                                    if (prtableNameString.Split('_')[0] == _tviewGroup.Nodes[i].Name && prtableNameString.Split('_')[1] == strMaso)
                                    {
                                        continue;
                                    }
                                }
                                //kieu dl dc disable la loai
                                if (_dtLoai["DISABLE"].ToString() != "" && _dtLoai["DISABLE"].ToString() == "3")
                                {
                                    continue;
                                }

                                writer.WriteStartElement("DataSet");
                                writer.WriteAttributeString("Name", null, "dt_" + strPrKey);
                                writer.WriteStartElement("Query");
                                writer.WriteElementString("rd:UseGenericDesigner", "true");
                                writer.WriteStartElement("CommandText");

                                writer.WriteEndElement(); //command text.

                                writer.WriteElementString("DataSourceName", "DataSource1");
                                writer.WriteEndElement(); //query

                                //fields.
                                if (_dtLoai["MA_SO"] != null && _dtLoai["MA_SO"].ToString() != "")
                                {
                                    if (_dtLoai["CONG_THUC"] == null || _dtLoai["CONG_THUC"].ToString() == "")
                                    {
                                        writer.WriteStartElement("Fields");

                                        ArrayList counterHeader = new ArrayList();
                                        for (int iii = 0; iii < tviewGroup.Nodes.Count; iii++)
                                        {
                                            string curColHeading = tviewGroup.Nodes[iii].Name;
                                            if (!counterHeader.Contains(curColHeading))
                                            {
                                                if (!curColHeading.EndsWith("_"))
                                                {
                                                    writer.WriteStartElement("Field");
                                                    writer.WriteAttributeString("Name", null, curColHeading);
                                                    writer.WriteElementString("rd:TypeName", "System.String");
                                                    writer.WriteElementString("DataField", curColHeading);
                                                    writer.WriteEndElement();

                                                    counterHeader.Add(curColHeading);
                                                }
                                            }
                                        }

                                        for (int ii = 0; ii < dtableColumns.Rows.Count; ii++)
                                        {
                                            if (!counterHeader.Contains(dtableColumns.Rows[ii]["FIELD_ID"].ToString()))
                                            {
                                                if (!dtableColumns.Rows[ii]["FIELD_ID"].ToString().StartsWith("NHOM"))
                                                {
                                                    writer.WriteStartElement("Field");
                                                    writer.WriteAttributeString("Name", null, dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                                    writer.WriteElementString("rd:TypeName", dtableColumns.Rows[ii]["FIELD_TYPE"].ToString());
                                                    writer.WriteElementString("DataField", dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                                    writer.WriteEndElement();
                                                    counterHeader.Add(dtableColumns.Rows[ii]["FIELD_ID"].ToString());
                                                }
                                            }
                                        }
                                        writer.WriteEndElement(); //fields
                                    }
                                }
                                writer.WriteEndElement();
                                countTreeView++;
                            }
                        }
                    }
                    else
                    {
                        for (int _i = 0; _i < arrTviewGroup.Length; _i++)
                        {
                            TreeView ltv = (TreeView)arrTviewGroup[_i];
                            DataRow dtLoai = (DataRow)ltv.Tag;


                            string strPrKey = dtLoai["PR_KEY"].ToString();

                            if (dtLoai["DISABLE"] != null &&  dtLoai["DISABLE"].ToString() == "3")
                            {
                                continue;
                            }

                            writer.WriteStartElement("DataSet");
                            writer.WriteAttributeString("Name", null, "dt_" + strPrKey);
                            writer.WriteStartElement("Query");
                            writer.WriteElementString("rd:UseGenericDesigner", "true");
                            writer.WriteStartElement("CommandText");

                            writer.WriteEndElement(); //command text.

                            writer.WriteElementString("DataSourceName", "DataSource1");
                            writer.WriteEndElement(); //query

                            //fields.
                            if (dtLoai["MA_SO"] != null && dtLoai["MA_SO"].ToString() != "")
                            {
                                if (dtLoai["CONG_THUC"] == null || dtLoai["CONG_THUC"].ToString() == "")
                                {
                                    writer.WriteStartElement("Fields");

                                    ArrayList counterHeader = new ArrayList();
                                    for (int i = 0; i < ltv.Nodes.Count; i++)
                                    {
                                        string curColHeading = ltv.Nodes[i].Name;
                                        if (!counterHeader.Contains(curColHeading))
                                        {
                                            if (!curColHeading.EndsWith("_"))
                                            {
                                                writer.WriteStartElement("Field");
                                                writer.WriteAttributeString("Name", null, curColHeading);
                                                writer.WriteElementString("rd:TypeName", "System.String");
                                                writer.WriteElementString("DataField", curColHeading);
                                                writer.WriteEndElement();

                                                counterHeader.Add(curColHeading);
                                            }
                                        }
                                    }

                                    for (int i = 0; i < dtableColumns.Rows.Count; i++)
                                    {
                                        if (!counterHeader.Contains(dtableColumns.Rows[i]["FIELD_ID"].ToString()))
                                        {
                                            if (!dtableColumns.Rows[i]["FIELD_ID"].ToString().StartsWith("NHOM"))
                                            {
                                                writer.WriteStartElement("Field");
                                                writer.WriteAttributeString("Name", null, dtableColumns.Rows[i]["FIELD_ID"].ToString());
                                                writer.WriteElementString("rd:TypeName", dtableColumns.Rows[i]["FIELD_TYPE"].ToString());
                                                writer.WriteElementString("DataField", dtableColumns.Rows[i]["FIELD_ID"].ToString());
                                                writer.WriteEndElement();
                                                counterHeader.Add(dtableColumns.Rows[i]["FIELD_ID"].ToString());
                                            }
                                        }
                                    }
                                    writer.WriteEndElement(); //fields
                                }
                            }
                            writer.WriteEndElement();
                        }
                    }
                    //dataset for header & footer.
                    writer.WriteStartElement("DataSet");
                    writer.WriteAttributeString("Name", null, "dsHeader");
                    writer.WriteStartElement("Query");
                    writer.WriteElementString("rd:UseGenericDesigner", "true");
                    writer.WriteStartElement("CommandText");

                    writer.WriteEndElement(); //command text.

                    writer.WriteElementString("DataSourceName", "DataSource1");
                    writer.WriteEndElement(); //query

                    writer.WriteEndElement();

                    writer.WriteEndElement(); //end datasets
                    string htCode = "\nPublic Function setColor(ByVal GroupId as Int32) as String" +
                    "\n\tIF GroupId <= 3 Then " +
                    "\n\t\tReturn \"Red\" " +
                    "\n\tEnd IF\n\tIF GroupId > 3 and GroupId <= 6 Then " +
                    "\n\t\tReturn \"Green\" " +
                    "\n\tEnd IF\n\tIF GroupId > 6 Then " +
                    "\n\t\tReturn \"Blue\" " +
                    "\n\tEnd IF \nEnd Function\n";

                    writer.WriteElementString("Code", htCode);
                }

                string recReportWidth = recTop_Width;
                string recReportHeight = "";
                if (paperStyle == 1)
                {
                    recReportHeight = "29.7cm";
                }
                if (paperStyle == 2)
                {
                    recReportHeight = "21.0cm";
                }
                if (paperStyle == 3)
                {
                    recReportHeight = "42.0cm";
                }
                if (paperStyle == 4)
                {
                    recReportHeight = "29.7cm";
                }
                writer.WriteElementString("Width", recReportWidth);
                writer.WriteElementString("InteractiveHeight", recReportHeight);

                writer.WriteElementString("Language", "en-US");

                writer.WriteStartElement("Classes");
                writer.WriteStartElement("Class");
                writer.WriteElementString("ClassName", "DynamicReport.CMethodForDR_THQT");
                writer.WriteElementString("InstanceName", "CMethodForDR_THQT");
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement("PageFooter");
                {
                    writer.WriteStartElement("ReportItems");

                    #region txt page
                    //in phia chan giay.
                    string Page_X = "";
                    string Page_Y = "";
                    string Page_W = "";

                    if (paperStyle == 1)
                    {
                        Page_X = addDouble_cm(goRight, "13.3cm");
                        Page_Y = "0cm";
                        Page_W = "3.25396cm";
                    }
                    if (paperStyle == 2)
                    {
                        Page_X = addDouble_cm(goRight, "20.877cm");
                        Page_Y = "0cm";
                        Page_W = "3.25396cm";
                    }
                    if (paperStyle == 3)
                    {
                        Page_X = addDouble_cm(goRight, "20.877cm");
                        Page_Y = "0cm";
                        Page_W = "3.25396cm";
                    }
                    if (paperStyle == 4)
                    {
                        Page_X = addDouble_cm(goRight, "32.3cm");
                        Page_Y = "0cm";
                        Page_W = "3.25396cm";
                    }

                    createTextbox(writer, "txtPage", "", Page_X, Page_Y, Page_W, height, "", "", "", "", "", "2pt",
                                        "Right", "",
                                        bgColor_txt_Thongke, foreColor_txt_Thongke, fontFace_txt_Thongke, fontWeight_txt_Thongke, fontStyle_txt, "", fontSize_txt_Thongke, "=\"Trang : \" + Globals!PageNumber.ToString() + \"/\" + Globals!TotalPages.ToString()", new string[] { "", "", "", "", "" });

                   
                    string recFooterPage_height = "0cm";
                    if (tvChenVB.Nodes.ContainsKey(recFooterPage))
                    {
                        writer.WriteStartElement("Rectangle");
                        writer.WriteAttributeString("Name", null, recFooterPage);
                        writer.WriteElementString("Left", "0cm");

                        writer.WriteStartElement("ReportItems");
                        Chenvanban(writer, dtTableFont, tvChenVB, htCVB_Align,recFooterPage, ref recFooterPage_height, recTop_Width);
                        writer.WriteEndElement();


                        writer.WriteElementString("Top", addDouble_cm(height, "0.2cm"));
                        writer.WriteElementString("Height", recFooterPage_height);
                        writer.WriteElementString("Width", recTop_Width);
                        writer.WriteEndElement();
                    }
                    #endregion

                    writer.WriteEndElement();

                    if (tvChenVB.Nodes.ContainsKey(recFooterPage))
                    {
                        writer.WriteElementString("Height", addDouble_cm(addDouble_cm(height, "0.2cm"), recFooterPage_height));
                    }
                    else
                    {
                        writer.WriteElementString("Height", height);
                    }
                    writer.WriteElementString("PrintOnLastPage", "true");
                    writer.WriteElementString("PrintOnFirstPage", "true");
                }
                writer.WriteEndElement();

                writer.WriteElementString("TopMargin", TopMargin);
                
                string recReport_Height = "";
                if (paperStyle == 1)
                {
                    recReport_Height = "29.7cm";
                }
                if (paperStyle == 2)
                {
                    recReport_Height = "21.0cm";
                }
                if (paperStyle == 3)
                {
                    recReport_Height = "42.0cm";
                }
                if (paperStyle == 4)
                {
                    recReport_Height = "29.7cm";
                }
                writer.WriteElementString("PageHeight", recReport_Height);

                writer.WriteComment ("============================================== >>>>>>>>>> D Y N A M I C R E P O R T <<<<<<<<<< ==============================================");

                writer.WriteEndElement();


            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
            finally
            {
                writer.Flush();
                dlyRp.Close();
            }
            #endregion
        }

    }
}
