// Stand-in for Microsoft.Office.Interop.Excel (Excel automation through COM; there is no Excel here): the
// Application, Workbooks, Workbook, Sheets, Worksheet and Range that the code drives, handing the work on to NPOI
// 2.7.2, so that a workbook opened, filled and saved through it is a real .xls/.xlsx file holding what was written.
// Nothing is shown on screen: Visible only keeps the flag.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Carries Excel automation calls over to NPOI workbooks held in memory. Application keeps a
    /// Workbooks list, and the last workbook in that list counts as active. Activate moves a
    /// workbook to the end of the list, so Application's Cells, Sheets and get_Range all go to it.
    /// Each Workbook wraps one IWorkbook, and its Sheets hands out one cached Worksheet per NPOI
    /// sheet. Saving converts between the .xls and .xlsx formats when the target calls for the
    /// other one.
    /// </summary>
    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDash = -4115,
        xlDashDot = 4,
        xlDashDotDot = 5,
        xlDot = -4118,
        xlDouble = -4119,
        xlSlantDashDot = 13,
        xlLineStyleNone = -4142
    }

    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4
    }

    public enum XlSearchOrder
    {
        xlByRows = 1,
        xlByColumns = 2
    }

    public enum XlLookAt
    {
        xlWhole = 1,
        xlPart = 2
    }

    public enum XlPlatform
    {
        xlMacintosh = 1,
        xlWindows = 2,
        xlMSDOS = 3
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    public enum XlInsertShiftDirection
    {
        xlShiftDown = -4121,
        xlShiftToRight = -4161
    }

    public enum XlDeleteShiftDirection
    {
        xlShiftUp = -4162,
        xlShiftToLeft = -4159
    }

    public enum XlDirection
    {
        xlDown = -4121,
        xlToLeft = -4159,
        xlToRight = -4161,
        xlUp = -4162
    }

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143,
        xlExcel8 = 56,
        xlOpenXMLWorkbook = 51,
        xlCSV = 6
    }

    public class COMAddIns
    {
        public int Count
        {
            // Always 0 in this stub, whereas Excel counts the COM add-ins it has installed.
            get { return 0; }
        }
    }

    internal static class Com
    {
        public static bool Given(object o)
        {
            return o != null && !(o is System.Reflection.Missing);
        }

        public static COMException Error(string message)
        {
            return new COMException(message, unchecked((int)0x800A03EC));
        }

        /// <summary>1-based column number from a number or letters ("A", "AB").</summary>
        public static int Column(object col)
        {
            string s = col as string;
            if (s == null) return Convert.ToInt32(col);
            int n;
            if (int.TryParse(s, out n)) return n;
            n = 0;
            foreach (char c in s.Trim().ToUpperInvariant())
            {
                if (c < 'A' || c > 'Z') throw Error("Invalid column '" + s + "'.");
                n = n * 26 + (c - 'A' + 1);
            }
            return n;
        }
    }

    public class _Application
    {
        private readonly Workbooks workbooks;
        private readonly COMAddIns addIns = new COMAddIns();

        internal _Application()
        {
            workbooks = new Workbooks((Application)this);
            DisplayAlerts = true;
            AlertBeforeOverwriting = true;
            ScreenUpdating = true;
        }

        public Application Application
        {
            get { return (Application)this; }
        }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool UserControl { get; set; }

        public COMAddIns COMAddIns
        {
            get { return addIns; }
        }

        public Workbook ActiveWorkbook
        {
            get { return workbooks.Active; }
        }

        private Workbook Need()
        {
            Workbook wb = workbooks.Active;
            if (wb == null) throw Com.Error("No workbook is open.");
            return wb;
        }

        public Sheets Worksheets
        {
            get { return Need().Worksheets; }
        }

        public Sheets Sheets
        {
            get { return Need().Sheets; }
        }

        public object ActiveSheet
        {
            get { return Need().ActiveSheet; }
        }

        public Range Cells
        {
            get { return ((Worksheet)Need().ActiveSheet).Cells; }
        }

        public Range Rows
        {
            get { return ((Worksheet)Need().ActiveSheet).Rows; }
        }

        public Range Columns
        {
            get { return ((Worksheet)Need().ActiveSheet).Columns; }
        }

        /// <summary>The top-left cell of the active sheet, or null when no workbook is open.</summary>
        public Range ActiveCell
        {
            get
            {
                Workbook wb = workbooks.Active;
                return wb == null ? null : (Range)((Worksheet)wb.ActiveSheet).Cells[1, 1];
            }
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return ((Worksheet)Need().ActiveSheet).get_Range(Cell1, Cell2);
        }

        /// <summary>Saves the active workbook.</summary>
        public void Save(object Filename = null)
        {
            Workbook wb = Need();
            if (Com.Given(Filename)) wb.SaveAs(Filename);
            else wb.Save();
        }

        public void Quit()
        {
            // Drops every open workbook without saving or prompting, even when DisplayAlerts is
            // true.
            workbooks.Close();
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks : IEnumerable
    {
        private readonly Application app;
        private readonly List<Workbook> items = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        internal Workbook Active
        {
            get { return items.Count == 0 ? null : items[items.Count - 1]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Workbook this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    foreach (Workbook wb in items)
                        if (string.Equals(wb.Name, name, StringComparison.OrdinalIgnoreCase)) return wb;
                    throw Com.Error("Workbook '" + name + "' is not open.");
                }
                int i = Convert.ToInt32(Index);
                if (i < 1 || i > items.Count) throw Com.Error("Workbook index " + i + " is out of range.");
                return items[i - 1];
            }
        }

        public Workbook get_Item(object Index)
        {
            return this[Index];
        }

        /// <summary>Opens an .xls or .xlsx file (an empty file as a blank workbook); a missing or unreadable file throws
        /// COMException as Excel does.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Only Filename and ReadOnly are read; Password, Format, Delimiter and the other
            // arguments are ignored, while Excel applies them.
            string path = Path.GetFullPath(Filename);
            if (!File.Exists(path))
                throw Com.Error("'" + Filename + "' could not be found. Check the spelling of the file name, and verify that the file location is correct.");
            IWorkbook book = Read(path);
            Workbook wb = new Workbook(app, book, path, Com.Given(ReadOnly) && Convert.ToBoolean(ReadOnly));
            items.Add(wb);
            return wb;
        }

        private static IWorkbook Read(string path)
        {
            if (new FileInfo(path).Length == 0)
            {
                IWorkbook blank = path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
                blank.CreateSheet("Sheet1");
                return blank;
            }
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    return WorkbookFactory.Create(fs);
            }
            catch (Exception ex)
            {
                throw new COMException("Excel cannot open the file '" + Path.GetFileName(path) + "': " + ex.Message, unchecked((int)0x800A03EC));
            }
        }

        /// <summary>A new workbook with one sheet, or a copy of the template file given.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb;
            string t = Template as string;
            if (t != null)
            {
                wb = Open(t);
                items.Remove(wb);
                wb = new Workbook(app, wb.Book, null, false);
            }
            else
            {
                // A workbook made without a template is always the .xls format, and a Template
                // that is not a string is ignored.
                IWorkbook book = new HSSFWorkbook();
                book.CreateSheet("Sheet1");
                wb = new Workbook(app, book, null, false);
            }
            items.Add(wb);
            return wb;
        }

        public void Close()
        {
            items.Clear();
        }

        internal void Remove(Workbook wb)
        {
            items.Remove(wb);
        }

        internal void Activate(Workbook wb)
        {
            if (items.Remove(wb)) items.Add(wb);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Workbook
    {
        private readonly Application app;
        private readonly Sheets sheets;
        private string path;
        private readonly bool readOnly;

        internal Workbook(Application app, IWorkbook book, string path, bool readOnly)
        {
            this.app = app;
            Book = book;
            this.path = path;
            this.readOnly = readOnly;
            sheets = new Sheets(this);
            Saved = true;
        }

        internal IWorkbook Book { get; private set; }

        public Application Application
        {
            get { return app; }
        }

        public string FullName
        {
            get { return path ?? Name; }
        }

        public string Name
        {
            // Every unsaved workbook is named Book1 here, whereas Excel numbers new workbooks
            // Book1, Book2 and so on.
            get { return path != null ? System.IO.Path.GetFileName(path) : "Book1"; }
        }

        public string Path
        {
            get { return path != null ? System.IO.Path.GetDirectoryName(path) : ""; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
        }

        public bool Saved { get; set; }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        public Sheets Sheets
        {
            get { return sheets; }
        }

        public object ActiveSheet
        {
            get { return sheets.Get(Book.ActiveSheetIndex); }
        }

        public void Activate()
        {
            app.Workbooks.Activate(this);
        }

        /// <summary>Writes the workbook back to the file it came from.</summary>
        public void Save()
        {
            if (path == null) throw Com.Error("The workbook has not been saved yet; use SaveAs.");
            if (readOnly) throw Com.Error("'" + Name + "' is read-only. To save a copy, use SaveAs.");
            Write(path, null);
            Saved = true;
        }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            string target = System.IO.Path.GetFullPath(System.Convert.ToString(Filename));
            Write(target, Com.Given(FileFormat) ? (int?)System.Convert.ToInt32(FileFormat) : null);
            path = target;
            Saved = true;
        }

        public void SaveCopyAs(object Filename)
        {
            Write(System.IO.Path.GetFullPath(System.Convert.ToString(Filename)), null);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // With SaveChanges omitted, the workbook closes without saving, whereas Excel asks the
            // user when there are unsaved changes.
            if (Com.Given(SaveChanges) && System.Convert.ToBoolean(SaveChanges))
            {
                if (Com.Given(Filename)) SaveAs(Filename);
                else Save();
            }
            app.Workbooks.Remove(this);
        }

        private void Write(string target, int? format)
        {
            // A FileFormat of 51 gives .xlsx, and any other number, xlCSV included, gives binary
            // .xls, where Excel would write a text file for xlCSV. With no format given, a name
            // ending in .xlsx or .xlsm gives .xlsx.
            bool xlsx = format.HasValue ? format.Value == (int)XlFileFormat.xlOpenXMLWorkbook
                : target.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || target.EndsWith(".xlsm", StringComparison.OrdinalIgnoreCase);
            IWorkbook book = Book;
            if (xlsx != (book is XSSFWorkbook)) book = ToFormat(book, xlsx);
            using (MemoryStream ms = new MemoryStream())
            {
                book.Write(ms, true);
                File.WriteAllBytes(target, ms.ToArray());
            }
        }

        /// <summary>Copies the values, merged areas and column widths into the other file format.</summary>
        private static IWorkbook ToFormat(IWorkbook src, bool xlsx)
        {
            // The conversion keeps values, row heights, merged areas and the first 256 column
            // widths. Fonts, fills, borders and other styles are lost.
            IWorkbook dst = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ICellStyle date = dst.CreateCellStyle();
            date.DataFormat = dst.CreateDataFormat().GetFormat("dd/mm/yyyy");
            for (int s = 0; s < src.NumberOfSheets; s++)
            {
                ISheet a = src.GetSheetAt(s), b = dst.CreateSheet(a.SheetName);
                for (int r = a.FirstRowNum; r <= a.LastRowNum; r++)
                {
                    IRow ra = a.GetRow(r);
                    if (ra == null) continue;
                    IRow rb = b.CreateRow(r);
                    rb.HeightInPoints = ra.HeightInPoints;
                    for (int c = Math.Max(0, (int)ra.FirstCellNum); c < ra.LastCellNum; c++)
                    {
                        ICell ca = ra.GetCell(c);
                        if (ca == null) continue;
                        ICell cb = rb.CreateCell(c);
                        // A formula cell keeps only its cached result, so the formula itself is
                        // gone after the conversion. A date-formatted number is shown as
                        // dd/mm/yyyy, whatever its format was before.
                        CellType t = ca.CellType == CellType.Formula ? ca.CachedFormulaResultType : ca.CellType;
                        if (t == CellType.Numeric)
                        {
                            cb.SetCellValue(ca.NumericCellValue);
                            if (DateUtil.IsCellDateFormatted(ca)) cb.CellStyle = date;
                        }
                        else if (t == CellType.Boolean) cb.SetCellValue(ca.BooleanCellValue);
                        else if (t == CellType.String) cb.SetCellValue(ca.StringCellValue);
                    }
                }
                for (int c = 0; c < 256; c++) b.SetColumnWidth(c, a.GetColumnWidth(c));
                for (int m = 0; m < a.NumMergedRegions; m++) b.AddMergedRegion(a.GetMergedRegion(m));
            }
            return dst;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        private readonly Dictionary<ISheet, Worksheet> wrappers = new Dictionary<ISheet, Worksheet>();

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
        }

        internal Worksheet Get(int index0)
        {
            ISheet s = wb.Book.GetSheetAt(index0);
            Worksheet w;
            if (!wrappers.TryGetValue(s, out w))
            {
                w = new Worksheet(wb, s);
                wrappers[s] = w;
            }
            return w;
        }

        public int Count
        {
            get { return wb.Book.NumberOfSheets; }
        }

        /// <summary>A sheet by 1-based number or by name.</summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    int i = wb.Book.GetSheetIndex(name);
                    if (i < 0) throw Com.Error("Sheet '" + name + "' not found.");
                    return Get(i);
                }
                int n = System.Convert.ToInt32(Index);
                if (n < 1 || n > Count) throw Com.Error("Sheet index " + n + " is out of range.");
                return Get(n - 1);
            }
        }

        public object get_Item(object Index)
        {
            return this[Index];
        }

        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Before, After, Count and Type are ignored, so one sheet is always appended at the
            // end. Excel instead inserts the new sheet before the active one when no position is
            // given.
            ISheet s = wb.Book.CreateSheet();
            return Get(wb.Book.GetSheetIndex(s));
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return Get(i);
        }
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoFalse = 0,
        msoTrue = -1,
        msoCTrue = 1,
        msoTriStateMixed = -2,
        msoTriStateToggle = -3
    }
}
