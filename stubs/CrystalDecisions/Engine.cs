// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine: ReportDocument and the report objects.
// It cannot read the .rpt layout; it keeps the file name, the data source and the parameter values it is handed,
// and exports or prints them as a plain listing (see Stubs.StubFiles).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using CrystalDecisions.Shared;
using Stubs;

namespace CrystalDecisions.CrystalReports.Engine
{
    public enum ReportObjectKind
    {
        FieldObject,
        TextObject,
        LineObject,
        BoxObject,
        SubreportObject,
        PictureObject,
        ChartObject
    }

    public class ObjectFormat
    {
        public bool EnableSuppress { get; set; }
        public bool EnableCanGrow { get; set; }
    }

    public class Border
    {
        public Color BorderColor { get; set; }
        public Color BackgroundColor { get; set; }
    }

    public abstract class ReportObject
    {
        private readonly ObjectFormat format = new ObjectFormat();
        private readonly Border border = new Border();

        public Border Border
        {
            get { return border; }
        }

        public string Name { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public abstract ReportObjectKind Kind { get; }

        public ObjectFormat ObjectFormat
        {
            get { return format; }
        }
    }

    public class FieldObject : ReportObject
    {
        public FieldObject()
        {
            Font = SystemFonts.DefaultFont;
            Color = Color.Black;
        }

        public Font Font { get; private set; }
        public Color Color { get; set; }

        public void ApplyFont(Font font)
        {
            Font = font;
        }

        public override ReportObjectKind Kind
        {
            get { return ReportObjectKind.FieldObject; }
        }
    }

    public class TextObject : ReportObject
    {
        public TextObject()
        {
            Font = SystemFonts.DefaultFont;
            Color = Color.Black;
            Text = "";
        }

        public string Text { get; set; }
        public Font Font { get; private set; }
        public Color Color { get; set; }

        public void ApplyFont(Font font)
        {
            Font = font;
        }

        public override ReportObjectKind Kind
        {
            get { return ReportObjectKind.TextObject; }
        }
    }

    public class PictureObject : ReportObject
    {
        public override ReportObjectKind Kind
        {
            get { return ReportObjectKind.PictureObject; }
        }
    }

    public class BoxObject : ReportObject
    {
        public Color LineColor { get; set; }
        public Color FillColor { get; set; }

        public override ReportObjectKind Kind
        {
            get { return ReportObjectKind.BoxObject; }
        }
    }

    public class LineObject : ReportObject
    {
        public override ReportObjectKind Kind
        {
            get { return ReportObjectKind.LineObject; }
        }
    }

    public class ReportObjects : IEnumerable
    {
        private readonly List<ReportObject> items = new List<ReportObject>();

        public int Count
        {
            get { return items.Count; }
        }

        public ReportObject this[int index]
        {
            get { return items[index]; }
        }

        public ReportObject this[string name]
        {
            get
            {
                foreach (ReportObject o in items)
                    if (string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)) return o;
                throw new IndexOutOfRangeException("Invalid report object name.");
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ReportDefinition
    {
        private readonly ReportObjects objects = new ReportObjects();

        public ReportObjects ReportObjects
        {
            get { return objects; }
        }
    }

    public class ParameterFieldDefinition
    {
        private readonly ParameterField field;

        internal ParameterFieldDefinition(ParameterField field)
        {
            this.field = field;
        }

        public string Name
        {
            get { return field.ParameterFieldName; }
        }

        public string ParameterFieldName
        {
            get { return field.ParameterFieldName; }
        }

        public ParameterValues CurrentValues
        {
            get { return field.CurrentValues; }
        }

        public void ApplyCurrentValues(ParameterValues values)
        {
            field.CurrentValues = values;
        }
    }

    public class ParameterFieldDefinitions : IEnumerable
    {
        private readonly ParameterFields fields;

        internal ParameterFieldDefinitions(ParameterFields fields)
        {
            this.fields = fields;
        }

        public int Count
        {
            get { return fields.Count; }
        }

        public ParameterFieldDefinition this[int index]
        {
            get { return new ParameterFieldDefinition(fields[index]); }
        }

        public ParameterFieldDefinition this[string name]
        {
            get
            {
                ParameterField f = fields[name];
                if (f == null) throw new IndexOutOfRangeException("Invalid parameter field name.");
                return new ParameterFieldDefinition(f);
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (ParameterField f in fields) yield return new ParameterFieldDefinition(f);
        }
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions parameterFields;

        internal DataDefinition(ParameterFields fields)
        {
            parameterFields = new ParameterFieldDefinitions(fields);
        }

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }

    public class PrintOptions
    {
        public PaperOrientation PaperOrientation { get; set; }
        public CrystalDecisions.Shared.PaperSize PaperSize { get; set; }
        public string PrinterName { get; set; }
    }

    public class ReportDocument : IDisposable, CrystalDecisions.ReportSource.IReportSource
    {
        private readonly ParameterFields parameterFields = new ParameterFields();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly PrintOptions printOptions = new PrintOptions();
        private readonly List<StubTable> tables = new List<StubTable>();
        private DataDefinition dataDefinition;

        public string FileName { get; private set; }

        public bool IsLoaded
        {
            get { return FileName != null; }
        }

        public ParameterFields ParameterFields
        {
            get { return parameterFields; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition ?? (dataDefinition = new DataDefinition(parameterFields)); }
        }

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        /// <summary>A missing file throws FileNotFoundException; a file that is not a report throws "Load report failed.".</summary>
        public virtual void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new FileNotFoundException("Could not find file '" + filename + "'.", filename);
            try
            {
                using (FileStream fs = File.OpenRead(filename)) { }
            }
            catch (Exception ex)
            {
                throw new CrystalReportsException("Load report failed.", ex);
            }
            // Only the name is kept and the layout is not read, so ReportDefinition.ReportObjects
            // stays empty and looking an object up by name throws; Crystal Reports fills the
            // objects and parameter fields from the .rpt.
            FileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            foreach (DataTable t in dataSet.Tables) tables.Add(new StubTable(t.TableName, t));
        }

        public void SetDataSource(DataTable dataTable)
        {
            tables.Clear();
            tables.Add(new StubTable(dataTable.TableName, dataTable));
        }

        public void SetDataSource(IEnumerable enumerable)
        {
            DataSet ds = enumerable as DataSet;
            if (ds != null)
            {
                SetDataSource(ds);
                return;
            }
            tables.Clear();
            tables.Add(new StubTable("Data", StubFiles.ToTable(enumerable)));
        }

        public void SetDataSource(object val)
        {
            DataSet ds = val as DataSet;
            if (ds != null)
            {
                SetDataSource(ds);
                return;
            }
            tables.Clear();
            tables.Add(new StubTable("Data", StubFiles.ToTable(val)));
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterField f = parameterFields[name];
            if (f == null)
            {
                // A name the report does not define is added here as a new parameter; Crystal
                // Reports rejects it instead.
                f = new ParameterField { ParameterFieldName = name };
                parameterFields.Add(f);
            }
            f.CurrentValues.Clear();
            AddValues(f.CurrentValues, val);
        }

        public void SetParameterValue(int index, object val)
        {
            ParameterField f = parameterFields[index];
            f.CurrentValues.Clear();
            AddValues(f.CurrentValues, val);
        }

        private static void AddValues(ParameterValues values, object val)
        {
            ParameterValue pv = val as ParameterValue;
            ParameterValues many = val as ParameterValues;
            if (pv != null) values.Add(pv);
            else if (many != null) values.AddRange(many);
            else values.AddValue(val);
        }

        internal List<StubTable> Tables
        {
            get { return tables; }
        }

        internal List<KeyValuePair<string, string>> ParameterValues(ParameterFields extra)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            foreach (ParameterField f in parameterFields)
                list.Add(new KeyValuePair<string, string>(f.ParameterFieldName, f.CurrentValues.Text()));
            if (extra != null)
                foreach (ParameterField f in extra)
                {
                    list.RemoveAll(p => string.Equals(p.Key, f.ParameterFieldName, StringComparison.OrdinalIgnoreCase));
                    list.Add(new KeyValuePair<string, string>(f.ParameterFieldName, f.CurrentValues.Text()));
                }
            return list;
        }

        internal string Title
        {
            get { return Path.GetFileNameWithoutExtension(FileName ?? GetType().Name); }
        }

        internal List<string> Lines(ParameterFields extra)
        {
            return StubFiles.Lines(Title, tables, ParameterValues(extra));
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Export(formatType, null));
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllBytes(fileName, Export(formatType, null));
        }

        internal byte[] Export(ExportFormatType formatType, ParameterFields extra)
        {
            List<KeyValuePair<string, string>> pars = ParameterValues(extra);
            switch (formatType)
            {
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord:
                    return StubFiles.Workbook(false, tables, pars);
                case ExportFormatType.ExcelWorkbook:
                    return StubFiles.Workbook(true, tables, pars);
                // Word and both RTF kinds are all written as .docx here, where Crystal Reports
                // writes RTF for RichText and EditableRTF.
                case ExportFormatType.WordForWindows:
                case ExportFormatType.RichText:
                case ExportFormatType.EditableRTF:
                    return StubFiles.Docx(Title, tables, pars);
                case ExportFormatType.PortableDocFormat:
                    return StubFiles.Pdf(Lines(extra));
                // CSV and tab-separated exports give the same file as Text here, where Crystal
                // Reports gives each its own separator.
                case ExportFormatType.Text:
                case ExportFormatType.CharacterSeparatedValues:
                case ExportFormatType.TabSeperatedText:
                    return StubFiles.Txt(Lines(extra));
                default:
                    throw new CrystalReportsException("Invalid export format.");
            }
        }

        /// <summary>Prints the listing on PrintOptions.PrinterName (or the default printer); with no printer installed
        /// PrintDocument throws InvalidPrinterException.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            // startPageN and endPageN are ignored, so every page prints; Crystal Reports prints
            // only that range, with 0 and 0 meaning all.
            Print(nCopies, collated, null);
        }

        internal void Print(int nCopies, bool collated, ParameterFields extra)
        {
            List<string> lines = Lines(extra);
            int next = 0;
            using (PrintDocument pd = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printOptions.PrinterName)) pd.PrinterSettings.PrinterName = printOptions.PrinterName;
                pd.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
                pd.PrinterSettings.Collate = collated;
                // PrintOptions.PaperSize is not applied here, so the printer's default paper is
                // used; Crystal Reports prints on the size set.
                pd.DefaultPageSettings.Landscape = printOptions.PaperOrientation == PaperOrientation.Landscape;
                pd.DocumentName = Title;
                pd.PrintPage += (s, e) =>
                {
                    using (Font font = new Font(FontFamily.GenericMonospace, 8f))
                    {
                        float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                        while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                            y += h;
                        }
                    }
                    e.HasMorePages = next < lines.Count;
                };
                pd.Print();
            }
        }

        /// <summary>
        /// Does nothing here; in Crystal Reports it discards the report's saved data so that it is
        /// read again.
        /// </summary>
        public void Refresh()
        {
        }

        public void Close()
        {
            FileName = null;
            tables.Clear();
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual string FullResourceName
        {
            get { return ResourceName; }
            set { ResourceName = value; }
        }
    }
}
