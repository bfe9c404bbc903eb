// Stand-in for Aspose.Cells (a paid spreadsheet library): Workbook, its worksheets, cells and page setup, handed on
// to NPOI 2.7.2, so that what is opened, changed and saved through it is a real .xls/.xlsx file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public enum PaperSizeType
    {
        PaperLetter = 1,
        PaperLegal = 5,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA5 = 11
    }

    public enum PageOrientationType
    {
        Landscape,
        Portrait
    }

    public class Workbook
    {
        private WorksheetCollection worksheets;

        public Workbook()
        {
            Book = new HSSFWorkbook();
            Book.CreateSheet("Sheet1");
            worksheets = new WorksheetCollection(this);
        }

        public Workbook(string file)
        {
            Open(file);
        }

        internal IWorkbook Book { get; private set; }

        public string FileName { get; private set; }

        public WorksheetCollection Worksheets
        {
            get { return worksheets; }
        }

        /// <summary>Reads an .xls or .xlsx file in place of what the workbook held.</summary>
        public void Open(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Book = WorkbookFactory.Create(fs);
            FileName = file;
            worksheets = new WorksheetCollection(this);
        }

        /// <summary>Writes the workbook (.xlsx when the name says so, else .xls).</summary>
        public void Save(string file)
        {
            // Only .xlsx is told apart here: any other name, .csv or .pdf too, is written as .xls,
            // whereas Aspose.Cells picks the save format from the extension.
            bool xlsx = file.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);
            IWorkbook book = Book;
            if (xlsx != (book is XSSFWorkbook))
            {
                // On a change of format only cell values are copied, so styles, column widths and
                // page setup are lost; Aspose.Cells keeps them when it converts.
                book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
                foreach (Worksheet ws in worksheets)
                {
                    ISheet s = book.CreateSheet(ws.Name);
                    foreach (Cell c in ws.Cells)
                    {
                        IRow r = s.GetRow(c.Row) ?? s.CreateRow(c.Row);
                        Stubs.StubFiles.SetCell(r.CreateCell(c.Column), c.Value, null);
                    }
                }
            }
            using (MemoryStream ms = new MemoryStream())
            {
                book.Write(ms, true);
                File.WriteAllBytes(file, ms.ToArray());
            }
            FileName = file;
        }
    }

    public class WorksheetCollection : IEnumerable
    {
        private readonly Workbook wb;
        private readonly Dictionary<ISheet, Worksheet> wrappers = new Dictionary<ISheet, Worksheet>();

        internal WorksheetCollection(Workbook wb)
        {
            this.wb = wb;
        }

        public int Count
        {
            get { return wb.Book.NumberOfSheets; }
        }

        public Worksheet this[int index]
        {
            get
            {
                ISheet s = wb.Book.GetSheetAt(index);
                Worksheet w;
                if (!wrappers.TryGetValue(s, out w)) wrappers[s] = w = new Worksheet(wb, s);
                return w;
            }
        }

        public Worksheet this[string name]
        {
            get
            {
                int i = wb.Book.GetSheetIndex(name);
                return i < 0 ? null : this[i];
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }
    }

    public class Worksheet
    {
        private readonly PageSetup pageSetup;
        private readonly Cells cells;

        internal Worksheet(Workbook wb, ISheet sheet)
        {
            Sheet = sheet;
            pageSetup = new PageSetup(sheet);
            cells = new Cells(sheet);
        }

        internal ISheet Sheet { get; private set; }

        public string Name
        {
            get { return Sheet.SheetName; }
        }

        public PageSetup PageSetup
        {
            get { return pageSetup; }
        }

        public Cells Cells
        {
            get { return cells; }
        }
    }

    /// <summary>Kept on the sheet's print setup, so it is saved with the file.</summary>
    public class PageSetup
    {
        private readonly ISheet sheet;

        internal PageSetup(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public PaperSizeType PaperSize
        {
            get { return (PaperSizeType)sheet.PrintSetup.PaperSize; }
            set { sheet.PrintSetup.PaperSize = (short)value; }
        }

        public PageOrientationType Orientation
        {
            get { return sheet.PrintSetup.Landscape ? PageOrientationType.Landscape : PageOrientationType.Portrait; }
            set { sheet.PrintSetup.Landscape = value == PageOrientationType.Landscape; }
        }

        public double TopMargin
        {
            get { return sheet.GetMargin(MarginType.TopMargin) * 2.54; }
            set { sheet.SetMargin(MarginType.TopMargin, value / 2.54); }
        }

        public double BottomMargin
        {
            get { return sheet.GetMargin(MarginType.BottomMargin) * 2.54; }
            set { sheet.SetMargin(MarginType.BottomMargin, value / 2.54); }
        }

        public double LeftMargin
        {
            get { return sheet.GetMargin(MarginType.LeftMargin) * 2.54; }
            set { sheet.SetMargin(MarginType.LeftMargin, value / 2.54); }
        }

        public double RightMargin
        {
            get { return sheet.GetMargin(MarginType.RightMargin) * 2.54; }
            set { sheet.SetMargin(MarginType.RightMargin, value / 2.54); }
        }
    }

    /// <summary>The cells that hold something, row by row (row and column from 0).</summary>
    public class Cells : IEnumerable
    {
        private readonly ISheet sheet;

        internal Cells(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new Cell(r.GetCell(column) ?? r.CreateCell(column));
            }
        }

        public int MaxRow
        {
            get { return sheet.LastRowNum; }
        }

        public int MaxColumn
        {
            get
            {
                int max = -1;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row != null && row.LastCellNum - 1 > max) max = row.LastCellNum - 1;
                }
                return max;
            }
        }

        public double GetColumnWidth(int column)
        {
            return sheet.GetColumnWidth(column) / 256.0;
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                foreach (ICell c in row.Cells)
                    if (c.CellType != CellType.Blank) yield return new Cell(c);
            }
        }
    }

    public class Cell
    {
        private readonly ICell cell;

        internal Cell(ICell cell)
        {
            this.cell = cell;
        }

        public int Row
        {
            get { return cell.RowIndex; }
        }

        public int Column
        {
            get { return cell.ColumnIndex; }
        }

        public object Value
        {
            get
            {
                CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                if (t == CellType.Numeric) return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                if (t == CellType.String) return cell.StringCellValue;
                if (t == CellType.Boolean) return cell.BooleanCellValue;
                return null;
            }
        }

        /// <summary>The value as the sheet shows it.</summary>
        public string StringValue
        {
            get { return new DataFormatter(System.Globalization.CultureInfo.CurrentCulture).FormatCellValue(cell); }
        }

        public void PutValue(object value)
        {
            if (value == null) cell.SetBlank();
            else Stubs.StubFiles.SetCell(cell, value, null);
        }
    }
}

namespace Aspose.Cells.Rendering
{
    /// <summary>
    /// Empty here; the Aspose.Cells class carries rendering settings such as image type and
    /// resolution.
    /// </summary>
    public class ImageOrPrintOptions
    {
    }
}
