// Stand-in for Microsoft ReportViewer (Microsoft.Reporting.WinForms): the ReportViewer control, LocalReport,
// ReportDataSource, ReportParameter. It does not lay out the .rdlc; it keeps the report path, parameters and data
// sources it is handed, shows them in grids, and renders them as plain files (Excel: .xls/.xlsx through NPOI,
// Word: .docx through NPOI, PDF: a listing of the rows, Image: one page per file), each with only the data columns
// that the report's body names (Fields!X.Value), in that order. A column that the report's table fills through its
// code classes (=Code.Instance.Method(...), such as the account names) is worked out on each row;
// in Excel, the text of a field that the definition types as a number is written as that number.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Stubs;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A ReportViewer control holds a LocalReport that collects the report path, parameters (a
    /// later one replaces an earlier one of the same name, ignoring case) and data sources it is
    /// handed. Both RefreshReport and Render call LocalReport.Tables, which reads the definition
    /// file again on every call. It orders the data sources by the data sets that file names, cuts
    /// each to the fields its body uses and adds the columns its code classes compute. The viewer
    /// hands these tables and the joined parameter values to its grid panel, while Render passes
    /// them to the StubFiles writers for the requested format.
    /// </summary>
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public enum ZoomMode
    {
        Percent,
        PageWidth,
        FullPage
    }

    public enum Severity
    {
        Warning,
        Error
    }

    public sealed class Warning
    {
        internal Warning(string code, string message)
        {
            Code = code;
            Message = message;
            Severity = Severity.Warning;
        }

        public string Code { get; private set; }
        public string Message { get; private set; }
        public Severity Severity { get; private set; }
    }

    public class ReportViewerException : Exception
    {
        public ReportViewerException(string message) : base(message) { }
        public ReportViewerException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class LocalProcessingException : ReportViewerException
    {
        public LocalProcessingException(string message, Exception inner) : base(message, inner) { }
    }

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class ReportParameter
    {
        private readonly StringCollection values = new StringCollection();

        public ReportParameter()
        {
            Visible = true;
        }

        public ReportParameter(string name) : this()
        {
            Name = name;
        }

        public ReportParameter(string name, string value) : this(name)
        {
            values.Add(value);
        }

        public ReportParameter(string name, string[] values) : this(name)
        {
            if (values != null) this.values.AddRange(values);
        }

        public ReportParameter(string name, string value, bool visible) : this(name, value)
        {
            Visible = visible;
        }

        public ReportParameter(string name, string[] values, bool visible) : this(name, values)
        {
            Visible = visible;
        }

        public string Name { get; set; }
        public StringCollection Values { get { return values; } }
        public bool Visible { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name)
        {
            Name = name;
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public ReportDataSource(string name, DataTable dataSourceValue) : this(name, (object)dataSourceValue) { }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get
            {
                foreach (ReportDataSource ds in this)
                    if (string.Equals(ds.Name, name, StringComparison.OrdinalIgnoreCase)) return ds;
                return null;
            }
        }
    }

    public sealed class ReportPageSettings
    {
        internal ReportPageSettings(PaperSize paperSize, Margins margins, bool landscape)
        {
            PaperSize = paperSize;
            Margins = margins;
            IsLandscape = landscape;
        }

        public PaperSize PaperSize { get; private set; }
        public Margins Margins { get; private set; }
        public bool IsLandscape { get; private set; }
    }

    public sealed class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        private readonly List<string> trustedModules = new List<string>();

        public string ReportPath { get; set; }
        public string DisplayName { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get { return dataSources; } }

        public void AddTrustedCodeModuleInCurrentAppDomain(string assemblyName)
        {
            trustedModules.Add(assemblyName);
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                if (p == null) continue;
                this.parameters.RemoveAll(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                this.parameters.Add(p);
            }
        }

        /// <summary>
        /// This does nothing in this stub, unlike ReportViewer, where refreshing the local report
        /// has it processed again. Here each Render and RefreshReport reads the definition and data
        /// sources anew on its own.
        /// </summary>
        public void Refresh()
        {
        }

        internal List<KeyValuePair<string, string>> ParameterValues()
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (ReportParameter p in parameters)
            {
                string[] v = new string[p.Values.Count];
                p.Values.CopyTo(v, 0);
                list.Add(new KeyValuePair<string, string>(p.Name, string.Join(", ", v)));
            }
            return list;
        }

        /// <summary>The data sources, those the report definition names first, in the order it names them.</summary>
        internal List<StubTable> Tables()
        {
            List<string> named = new List<string>();
            XmlDocument rdl = Definition();
            if (rdl != null)
                foreach (XmlNode n in rdl.GetElementsByTagName("DataSetName"))
                    if (!named.Contains(n.InnerText.Trim())) named.Add(n.InnerText.Trim());
            List<ReportDataSource> sorted = new List<ReportDataSource>(dataSources);
            sorted.Sort((a, b) =>
            {
                int ia = named.IndexOf(a.Name), ib = named.IndexOf(b.Name);
                if (ia < 0) ia = int.MaxValue;
                if (ib < 0) ib = int.MaxValue;
                return ia != ib ? ia.CompareTo(ib) : dataSources.IndexOf(a).CompareTo(dataSources.IndexOf(b));
            });
            List<StubTable> tables = new List<StubTable>();
            foreach (ReportDataSource ds in sorted)
                tables.Add(new StubTable(ds.Name, CodeColumns(rdl, ds.Name, Shown(rdl, StubFiles.ToTable(ds.Value)))));
            return tables;
        }

        /// <summary>The rows with only the columns that the definition's body names (Fields!X.Value), in the order it
        /// first names them, as the report shows no others (all of them when it names none).</summary>
        private static DataTable Shown(XmlDocument rdl, DataTable dt)
        {
            XmlNodeList body = rdl == null || dt == null ? null : rdl.GetElementsByTagName("Body");
            if (body == null || body.Count == 0) return dt;
            List<string> used = new List<string>();
            foreach (Match m in Regex.Matches(body[0].InnerXml, @"Fields!(\w+)\.Value"))
                if (dt.Columns.Contains(m.Groups[1].Value) && !used.Contains(m.Groups[1].Value)) used.Add(m.Groups[1].Value);
            return new DataView(dt).ToTable(dt.TableName, false, used.ToArray());
        }

        /// <summary>
        /// The rows with the columns that the definition's tables fill through the report's code classes: a column the
        /// data lacks (its header cell named "COL_header") whose group or detail cell is "=Code.Instance.Method(...)" of
        /// literals and Fields!X.Value is added to a copy with that call's value on each row (the first such cell wins).
        /// </summary>
        private DataTable CodeColumns(XmlDocument rdl, string dataSet, DataTable dt)
        {
            if (rdl == null || dt == null) return dt;
            DataTable copy = null;
            foreach (XmlElement table in rdl.GetElementsByTagName("Table"))
            {
                XmlElement dsName = Child(table, "DataSetName"), header = Child(table, "Header");
                if (dsName == null || header == null || dsName.InnerText.Trim() != dataSet) continue;
                List<string> cols = new List<string>();
                foreach (XmlElement row in header.GetElementsByTagName("TableRow"))
                {
                    List<string> names = new List<string>();
                    foreach (XmlElement box in row.GetElementsByTagName("Textbox"))
                    {
                        string name = box.GetAttribute("Name");
                        names.Add(name.EndsWith("_header") ? name.Substring(0, name.Length - "_header".Length) : "");
                    }
                    if (names.FindAll(n => n != "").Count > cols.FindAll(n => n != "").Count) cols = names;
                }
                List<XmlElement> rows = new List<XmlElement>();
                foreach (XmlElement group in table.GetElementsByTagName("TableGroup"))
                    if (Child(group, "Header") != null) rows.AddRange(Rows(Child(group, "Header")));
                if (Child(table, "Details") != null) rows.AddRange(Rows(Child(table, "Details")));
                foreach (XmlElement row in rows)
                {
                    int k = 0;
                    foreach (XmlElement box in row.GetElementsByTagName("Textbox"))
                    {
                        string col = k < cols.Count ? cols[k] : "";
                        k++;
                        XmlElement value = Child(box, "Value");
                        if (col == "" || dt.Columns.Contains(col) || value == null || !value.InnerText.Trim().StartsWith("=Code.")) continue;
                        if (copy == null) copy = dt.Copy();
                        if (!copy.Columns.Contains(col)) copy.Columns.Add(col).SetOrdinal(Math.Min(k - 1, copy.Columns.Count - 1));
                        foreach (DataRow r in copy.Rows)
                            if (r.RowState != DataRowState.Deleted && StubFiles.Text(r[col]).Trim() == "")
                                r[col] = Call(rdl, value.InnerText.Trim(), r) ?? r[col];
                    }
                }
            }
            return copy ?? dt;
        }

        /// <summary>
        /// The tables with the text of each field that the definition types as a number (rd:TypeName) read as that
        /// number, as Excel gets a numeric textbox: spaces (the group mark of the program's amounts) left out, "(x)"
        /// negative, then the report's Language; text that is no number (" " for zero) stays as it is.
        /// </summary>
        private List<StubTable> Numbers(List<StubTable> tables)
        {
            XmlDocument rdl = Definition();
            if (rdl == null) return tables;
            CultureInfo lang = CultureInfo.InvariantCulture;
            try { lang = new CultureInfo(Element(rdl, "Language") ?? ""); }
            catch (ArgumentException) { }
            List<StubTable> typed = new List<StubTable>();
            foreach (StubTable t in tables)
            {
                DataTable copy = null;
                foreach (XmlElement ds in rdl.GetElementsByTagName("DataSet"))
                    if (ds.GetAttribute("Name") == t.Name && t.Table != null)
                        foreach (XmlElement f in ds.GetElementsByTagName("Field"))
                        {
                            XmlElement type = Child(f, "TypeName"), field = Child(f, "DataField");
                            string name = field == null ? "" : field.InnerText.Trim();
                            if (type == null || !StubFiles.IsNumberType(Type.GetType(type.InnerText.Trim()))
                                || !t.Table.Columns.Contains(name) || t.Table.Columns[name].DataType != typeof(string)) continue;
                            if (copy == null) copy = t.Table.Copy();
                            DataColumn text = copy.Columns[name];
                            DataColumn number = copy.Columns.Add(text.ColumnName + "#", typeof(object));
                            foreach (DataRow r in copy.Rows)
                            {
                                if (r.RowState == DataRowState.Deleted) continue;
                                string v = StubFiles.Text(r[text]).Replace(" ", "").Replace("\u00A0", "");
                                if (v.StartsWith("(") && v.EndsWith(")")) v = "-" + v.Trim('(', ')').TrimStart('-');
                                decimal d;
                                r[number] = decimal.TryParse(v, NumberStyles.Number, lang, out d) ? (object)d : r[text];
                            }
                            int ordinal = text.Ordinal;
                            copy.Columns.Remove(text);
                            number.ColumnName = name;
                            number.SetOrdinal(ordinal);
                        }
                typed.Add(copy == null ? t : new StubTable(t.Name, copy));
            }
            return typed;
        }

        private static List<XmlElement> Rows(XmlElement part)
        {
            List<XmlElement> rows = new List<XmlElement>();
            foreach (XmlElement row in part.GetElementsByTagName("TableRow"))
                rows.Add(row);
            return rows;
        }

        private static XmlElement Child(XmlElement e, string name)
        {
            foreach (XmlNode n in e.ChildNodes)
                if (n is XmlElement && n.LocalName == name) return (XmlElement)n;
            return null;
        }

        /// <summary>"=Code.Instance.Method(args)" worked out for one row, the class found through the definition's
        /// Classes in a trusted code module ("#Error" when the call throws, as ReportViewer shows it); null when an
        /// argument is neither a literal nor a field.</summary>
        private object Call(XmlDocument rdl, string expr, DataRow row)
        {
            string body = expr.Substring("=Code.".Length);
            int dot = body.IndexOf('.'), open = body.IndexOf('(');
            if (dot < 0 || open < dot || !body.EndsWith(")")) return null;
            string instance = body.Substring(0, dot), method = body.Substring(dot + 1, open - dot - 1);
            List<object> args = new List<object>();
            foreach (string part in Arguments(body.Substring(open + 1, body.Length - open - 2)))
            {
                string p = part.Trim();
                if (p.StartsWith("\"") && p.EndsWith("\"") && p.Length >= 2)
                    args.Add(p.Substring(1, p.Length - 2).Replace("\"\"", "\""));
                else if (p.StartsWith("Fields!") && (p.EndsWith(".Value") || p.EndsWith(".Value.ToString()")))
                {
                    string col = p.Substring(7, p.IndexOf(".Value") - 7);
                    args.Add(row.Table.Columns.Contains(col) ? StubFiles.Text(row[col]) : "");
                }
                else return null;
            }
            string className = null;
            foreach (XmlElement c in rdl.GetElementsByTagName("Class"))
                if (Child(c, "InstanceName") != null && Child(c, "InstanceName").InnerText.Trim() == instance && Child(c, "ClassName") != null)
                    className = Child(c, "ClassName").InnerText.Trim();
            if (className == null) return null;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!trustedModules.Contains(a.GetName().Name)) continue;
                Type t = a.GetType(className);
                System.Reflection.MethodInfo m = t == null ? null : t.GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (m == null || m.GetParameters().Length != args.Count) continue;
                try
                {
                    return m.Invoke(m.IsStatic ? null : Activator.CreateInstance(t), args.ToArray());
                }
                catch (System.Reflection.TargetInvocationException)
                {
                    return "#Error";
                }
            }
            return null;
        }

        /// <summary>The arguments of a call, split at the commas outside string literals.</summary>
        private static List<string> Arguments(string list)
        {
            List<string> parts = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            foreach (char ch in list)
            {
                if (ch == '"') quoted = !quoted;
                if (ch == ',' && !quoted)
                {
                    parts.Add(sb.ToString());
                    sb.Length = 0;
                }
                else sb.Append(ch);
            }
            if (list.Trim().Length > 0) parts.Add(sb.ToString());
            return parts;
        }

        internal XmlDocument Definition()
        {
            if (string.IsNullOrEmpty(ReportPath) || !File.Exists(ReportPath)) return null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ReportPath);
                return doc;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        internal string Title
        {
            get { return !string.IsNullOrEmpty(DisplayName) ? DisplayName : Path.GetFileNameWithoutExtension(ReportPath ?? ""); }
        }

        private void CheckDefinition()
        {
            if (string.IsNullOrEmpty(ReportPath))
                throw new LocalProcessingException("An error occurred during local report processing.",
                    new ReportViewerException("The report definition for report '' has not been specified"));
            if (!File.Exists(ReportPath))
                throw new LocalProcessingException("An error occurred during local report processing.",
                    new FileNotFoundException("Could not find file '" + Path.GetFullPath(ReportPath) + "'.", ReportPath));
        }

        private static double Length(string value, double fallback)
        {
            if (string.IsNullOrEmpty(value)) return fallback;
            value = value.Trim().ToLowerInvariant();
            double factor = 1;
            if (value.EndsWith("cm")) factor = 1 / 2.54;
            else if (value.EndsWith("mm")) factor = 1 / 25.4;
            else if (value.EndsWith("pt")) factor = 1 / 72.0;
            else if (value.EndsWith("in")) factor = 1;
            double d;
            if (!double.TryParse(value.TrimEnd('c', 'm', 'p', 't', 'i', 'n', ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return fallback;
            return d * factor;
        }

        private static string Element(XmlDocument doc, string name)
        {
            if (doc == null) return null;
            XmlNodeList l = doc.GetElementsByTagName(name);
            return l.Count > 0 ? l[0].InnerText : null;
        }

        /// <summary>Page size and margins as the report definition sets them (hundredths of an inch).</summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            XmlDocument rdl = Definition();
            double w = Length(Element(rdl, "PageWidth"), 8.27), h = Length(Element(rdl, "PageHeight"), 11.69);
            Margins m = new Margins(
                (int)Math.Round(Length(Element(rdl, "LeftMargin"), 0) * 100),
                (int)Math.Round(Length(Element(rdl, "RightMargin"), 0) * 100),
                (int)Math.Round(Length(Element(rdl, "TopMargin"), 0) * 100),
                (int)Math.Round(Length(Element(rdl, "BottomMargin"), 0) * 100));
            PaperSize ps = new PaperSize("Custom", (int)Math.Round(Math.Min(w, h) * 100), (int)Math.Round(Math.Max(w, h) * 100));
            return new ReportPageSettings(ps, m, w > h);
        }

        public byte[] Render(string format)
        {
            return Render(format, null);
        }

        public byte[] Render(string format, string deviceInfo)
        {
            string mimeType, encoding, extension;
            string[] streams;
            Warning[] warnings;
            return Render(format, deviceInfo, out mimeType, out encoding, out extension, out streams, out warnings);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            CheckDefinition();
            encoding = null;
            streams = new string[0];
            // The warnings are always empty in this stub, whereas ReportViewer can return the
            // warnings raised while processing the report.
            warnings = new Warning[0];
            List<StubTable> tables = Tables();
            List<KeyValuePair<string, string>> pars = ParameterValues();
            switch ((format ?? "").Trim().ToUpperInvariant())
            {
                case "EXCEL":
                    mimeType = "application/vnd.ms-excel";
                    fileNameExtension = "xls";
                    return StubFiles.Workbook(false, Numbers(tables), pars);
                case "EXCELOPENXML":
                    mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    fileNameExtension = "xlsx";
                    return StubFiles.Workbook(true, Numbers(tables), pars);
                case "WORD":
                case "WORDOPENXML":
                    mimeType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                    fileNameExtension = "docx";
                    return StubFiles.Docx(Title, tables, pars);
                case "PDF":
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    return StubFiles.Pdf(StubFiles.Lines(Title, tables, pars));
                case "IMAGE":
                    // This stub always returns a PNG of the first page only and does not read
                    // OutputFormat from deviceInfo, unlike ReportViewer's image renderer, which
                    // defaults to TIFF holding every page.
                    mimeType = "image/png";
                    fileNameExtension = "png";
                    List<Bitmap> pages = Pages(deviceInfo);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        pages[0].Save(ms, ImageFormat.Png);
                        foreach (Bitmap b in pages) b.Dispose();
                        return ms.ToArray();
                    }
                default:
                    throw new LocalProcessingException("An error occurred during local report processing.",
                        new ArgumentException("Specified argument was out of the range of valid values.", "format"));
            }
        }

        /// <summary>"Image": each page handed to createStream as a picture (EMF when deviceInfo asks for it, else PNG).</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            if ((format ?? "").Trim().ToUpperInvariant() != "IMAGE")
            {
                string mimeType, encoding, extension;
                string[] streams;
                byte[] bytes = Render(format, deviceInfo, out mimeType, out encoding, out extension, out streams, out warnings);
                Stream s = createStream(Title, extension, null, mimeType, false);
                s.Write(bytes, 0, bytes.Length);
                return;
            }
            CheckDefinition();
            warnings = new Warning[0];
            // When deviceInfo gives no OutputFormat, this stub writes EMF pages, whereas
            // ReportViewer's image renderer defaults to TIFF.
            string output = (Element(DeviceInfo(deviceInfo), "OutputFormat") ?? "EMF").Trim().ToUpperInvariant();
            List<Bitmap> pages = Pages(deviceInfo);
            for (int i = 0; i < pages.Count; i++)
            {
                string name = Title + "_" + (i + 1);
                if (output == "EMF")
                {
                    byte[] emf = StubFiles.Emf(pages[i]);
                    createStream(name, "emf", null, "image/emf", true).Write(emf, 0, emf.Length);
                    continue;
                }
                Stream s = createStream(name, "png", null, "image/png", true);
                pages[i].Save(s, ImageFormat.Png);
            }
            foreach (Bitmap b in pages) b.Dispose();
        }

        private static XmlDocument DeviceInfo(string deviceInfo)
        {
            if (string.IsNullOrEmpty(deviceInfo)) return null;
            try
            {
                XmlDocument d = new XmlDocument();
                d.LoadXml(deviceInfo);
                return d;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        /// <summary>The listing drawn on pages of the size deviceInfo gives (96 dpi).</summary>
        private List<Bitmap> Pages(string deviceInfo)
        {
            XmlDocument di = DeviceInfo(deviceInfo);
            int w = (int)(Length(Element(di, "PageWidth"), 8.27) * 96), h = (int)(Length(Element(di, "PageHeight"), 11.69) * 96);
            List<string> lines = StubFiles.Lines(Title, Tables(), ParameterValues());
            List<Bitmap> pages = new List<Bitmap>();
            using (Font font = new Font(FontFamily.GenericMonospace, 8f))
            {
                int lineHeight = (int)Math.Ceiling(font.GetHeight(96)) + 1;
                int perPage = Math.Max(1, (h - 96) / lineHeight);
                for (int start = 0; start < lines.Count || pages.Count == 0; start += perPage)
                {
                    Bitmap b = new Bitmap(w, h);
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.White);
                        for (int i = start; i < Math.Min(lines.Count, start + perPage); i++)
                            g.DrawString(lines[i], font, Brushes.Black, 48, 48 + (i - start) * lineHeight);
                    }
                    pages.Add(b);
                }
            }
            return pages;
        }

        /// <summary>The report's first hyperlink expression worked out for one data row: literals and Fields!X.Value joined by +.</summary>
        internal string Hyperlink(DataRow row)
        {
            XmlDocument rdl = Definition();
            if (rdl == null) return null;
            XmlNodeList links = rdl.GetElementsByTagName("Hyperlink");
            if (links.Count == 0) return null;
            string expr = links[0].InnerText.Trim();
            if (!expr.StartsWith("=")) return expr;
            StringBuilder sb = new StringBuilder();
            foreach (string part in expr.Substring(1).Split(new[] { '+', '&' }))
            {
                string p = part.Trim();
                if (p.StartsWith("\"") && p.EndsWith("\"") && p.Length >= 2)
                    sb.Append(p.Substring(1, p.Length - 2).Replace("\"\"", "\""));
                else if (p.StartsWith("Fields!") && p.EndsWith(".Value"))
                {
                    string col = p.Substring(7, p.Length - 13);
                    if (row.Table.Columns.Contains(col)) sb.Append(StubFiles.Text(row[col]));
                }
            }
            return sb.ToString();
        }
    }

    public sealed class HyperlinkEventArgs : System.ComponentModel.CancelEventArgs
    {
        public HyperlinkEventArgs(string hyperlink)
        {
            Hyperlink = hyperlink;
        }

        public string Hyperlink { get; private set; }
    }

    public delegate void HyperlinkEventHandler(object sender, HyperlinkEventArgs e);

    public class ReportViewer : UserControl
    {
        private LocalReport localReport = new LocalReport();
        private readonly StubReportPanel panel = new StubReportPanel();
        private PrinterSettings m_printerSettings;
        private PageSettings m_pageSettings;

        public event HyperlinkEventHandler Hyperlink;

        public ReportViewer()
        {
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            ShowExportButton = true;
            ShowPrintButton = true;
            ShowRefreshButton = true;
            ShowToolBar = true;
            ZoomMode = ZoomMode.Percent;
            ZoomPercent = 100;
            // This stub raises Hyperlink when a row of its grid is double-clicked, using the
            // report's first Hyperlink expression for that row. ReportViewer raises it when a
            // hyperlink in the rendered report is clicked.
            panel.RowDoubleClick += (name, row) =>
            {
                if (!localReport.EnableHyperlinks || Hyperlink == null) return;
                string link = localReport.Hyperlink(row);
                if (!string.IsNullOrEmpty(link)) Hyperlink(this, new HyperlinkEventArgs(link));
            };
        }

        public LocalReport LocalReport { get { return localReport; } }
        public bool ShowExportButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        /// <summary>
        /// In this stub these toolbar and zoom settings are only stored and change nothing on
        /// screen, unlike ReportViewer, where they show or hide toolbar buttons and set the zoom.
        /// </summary>
        public bool ShowToolBar { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; }
        public DisplayMode DisplayMode { get; private set; }

        public PrinterSettings PrinterSettings
        {
            get { return m_printerSettings ?? (m_printerSettings = new PrinterSettings()); }
            set { m_printerSettings = value; }
        }

        public PageSettings GetPageSettings()
        {
            return m_pageSettings ?? new PageSettings(PrinterSettings);
        }

        /// <summary>
        /// This stub only records the mode and the display stays the same, unlike ReportViewer,
        /// which switches between the normal view and print layout.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        /// <summary>Shows the report on the viewer's own thread: the report views call this from the thread that builds
        /// their data, and grids made there are never painted.</summary>
        public void RefreshReport()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(RefreshReport));
                return;
            }
            panel.ShowReport(localReport.Title, localReport.Tables(), localReport.ParameterValues());
        }

        public void Reset()
        {
            localReport = new LocalReport();
            panel.ShowReport("", new List<StubTable>(), null);
        }
    }
}
