// Stand-in for Microsoft.Office.Interop.Excel: Worksheet, Range, Font, Borders, Hyperlinks and Shapes, working on
// the NPOI sheet under them (values, number formats, fonts, borders, row inserts and deletes, pictures).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Imitates the Excel worksheet and range objects on top of an NPOI sheet. A Range is only a
    /// 1-based rectangle of corners plus a kind (cells, rows or columns); every read or write goes
    /// to the NPOI cells it covers. Formatting setters give each cell a new style that _Worksheet
    /// caches per old style and change, so equal changes share one style. Ranges over more than
    /// 100000 cells touch only cells that already exist.
    /// </summary>
    public class _Worksheet
    {
        private readonly Workbook wb;
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

        internal _Worksheet(Workbook wb, ISheet sheet)
        {
            this.wb = wb;
            Sheet = sheet;
        }

        internal ISheet Sheet { get; private set; }

        internal IWorkbook Book
        {
            get { return wb.Book; }
        }

        internal int MaxRow
        {
            get { return Book.SpreadsheetVersion.MaxRows; }
        }

        internal int MaxColumn
        {
            get { return Book.SpreadsheetVersion.MaxColumns; }
        }

        public Application Application
        {
            get { return wb.Application; }
        }

        public object Parent
        {
            get { return wb; }
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Book.SetSheetName(Book.GetSheetIndex(Sheet), value); }
        }

        public int Index
        {
            get { return Book.GetSheetIndex(Sheet) + 1; }
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, MaxRow, MaxColumn, RangeKind.Cells); }
        }

        public Range Rows
        {
            get { return new Range(this, 1, 1, MaxRow, MaxColumn, RangeKind.Rows); }
        }

        public Range Columns
        {
            get { return new Range(this, 1, 1, MaxRow, MaxColumn, RangeKind.Columns); }
        }

        public Range UsedRange
        {
            get
            {
                int lastCol = 1;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row != null && row.LastCellNum > lastCol) lastCol = row.LastCellNum;
                }
                return new Range(this, Sheet.FirstRowNum + 1, 1, Math.Max(Sheet.LastRowNum + 1, 1), lastCol, RangeKind.Cells);
            }
        }

        /// <summary>A range from an address ("A1", "A1:C3") or between two cells or ranges.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range a = Resolve(Cell1);
            if (!Com.Given(Cell2)) return a;
            Range b = Resolve(Cell2);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), RangeKind.Cells);
        }

        private Range Resolve(object cell)
        {
            Range r = cell as Range;
            if (r != null) return r;
            string address = Convert.ToString(cell).Replace("$", "");
            CellRangeAddress cra = CellRangeAddress.ValueOf(address);
            int r1 = cra.FirstRow < 0 ? 0 : cra.FirstRow, c1 = cra.FirstColumn < 0 ? 0 : cra.FirstColumn;
            int r2 = cra.LastRow < 0 ? MaxRow - 1 : cra.LastRow, c2 = cra.LastColumn < 0 ? MaxColumn - 1 : cra.LastColumn;
            return new Range(this, r1 + 1, c1 + 1, r2 + 1, c2 + 1, RangeKind.Cells);
        }

        public Hyperlinks Hyperlinks
        {
            get { return new Hyperlinks(this); }
        }

        public Shapes Shapes
        {
            get { return new Shapes(this); }
        }

        public void Activate()
        {
            Book.SetActiveSheet(Book.GetSheetIndex(Sheet));
            wb.Activate();
        }

        public void Select(object Replace = null)
        {
            Activate();
        }

        public void Delete()
        {
            Book.RemoveSheetAt(Book.GetSheetIndex(Sheet));
        }

        /// <summary>Moves the rows from start (0-based) to the end by n, and the merged areas with them (an area that the
        /// start cuts grows or shrinks).</summary>
        internal void ShiftRows(int start, int n)
        {
            List<CellRangeAddress> merged = new List<CellRangeAddress>();
            for (int i = Sheet.NumMergedRegions - 1; i >= 0; i--)
            {
                merged.Add(Sheet.GetMergedRegion(i));
                Sheet.RemoveMergedRegion(i);
            }
            Sheet.ShiftRows(start, Sheet.LastRowNum, n, true, false);
            foreach (CellRangeAddress m in merged)
            {
                int first = m.FirstRow, last = m.LastRow;
                if (first >= start)
                {
                    first += n;
                    last += n;
                }
                else if (last >= start) last = Math.Max(first, last + n);
                if (first < 0 || (first == last && m.FirstColumn == m.LastColumn)) continue;
                try
                {
                    Sheet.AddMergedRegion(new CellRangeAddress(first, last, m.FirstColumn, m.LastColumn));
                }
                catch (Exception)
                {
                }
            }
        }

        internal ICell Cell(int row1, int col1, bool create)
        {
            IRow row = Sheet.GetRow(row1 - 1);
            if (row == null)
            {
                if (!create) return null;
                row = Sheet.CreateRow(row1 - 1);
            }
            ICell cell = row.GetCell(col1 - 1);
            if (cell == null && create) cell = row.CreateCell(col1 - 1);
            return cell;
        }

        /// <summary>A copy of the cell's style changed by change, made once per style and change.</summary>
        internal void Restyle(ICell cell, string key, Action<ICellStyle> change)
        {
            string k = cell.CellStyle.Index + "|" + key;
            ICellStyle st;
            if (!styles.TryGetValue(k, out st))
            {
                st = Book.CreateCellStyle();
                st.CloneStyleFrom(cell.CellStyle);
                change(st);
                styles[k] = st;
            }
            cell.CellStyle = st;
        }

        internal IFont FontCopy(ICellStyle style, Action<IFont> change)
        {
            IFont f = style.GetFont(Book);
            IFont n = Book.CreateFont();
            n.FontName = f.FontName;
            n.FontHeight = f.FontHeight;
            n.IsBold = f.IsBold;
            n.IsItalic = f.IsItalic;
            n.Underline = f.Underline;
            n.Color = f.Color;
            n.IsStrikeout = f.IsStrikeout;
            change(n);
            return n;
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook wb, ISheet sheet) : base(wb, sheet)
        {
        }
    }

    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns
    }

    public class Range : IEnumerable
    {
        private readonly _Worksheet ws;
        private readonly RangeKind kind;

        internal Range(_Worksheet ws, int r1, int c1, int r2, int c2, RangeKind kind)
        {
            this.ws = ws;
            R1 = r1;
            C1 = c1;
            R2 = r2;
            C2 = c2;
            this.kind = kind;
        }

        internal int R1 { get; private set; }
        internal int C1 { get; private set; }
        internal int R2 { get; private set; }
        internal int C2 { get; private set; }

        public Application Application
        {
            get { return ws.Application; }
        }

        public object Worksheet
        {
            get { return ws; }
        }

        public int Row
        {
            get { return R1; }
        }

        public int Column
        {
            get { return C1; }
        }

        public int Count
        {
            get
            {
                if (kind == RangeKind.Rows) return R2 - R1 + 1;
                if (kind == RangeKind.Columns) return C2 - C1 + 1;
                return (R2 - R1 + 1) * (C2 - C1 + 1);
            }
        }

        public string Address
        {
            get
            {
                string a = "$" + CellReference.ConvertNumToColString(C1 - 1) + "$" + R1;
                if (R1 == R2 && C1 == C2) return a;
                return a + ":$" + CellReference.ConvertNumToColString(C2 - 1) + "$" + R2;
            }
        }

        public Range Cells
        {
            get { return new Range(ws, R1, C1, R2, C2, RangeKind.Cells); }
        }

        public Range Rows
        {
            get { return new Range(ws, R1, C1, R2, C2, RangeKind.Rows); }
        }

        public Range Columns
        {
            get { return new Range(ws, R1, C1, R2, C2, RangeKind.Columns); }
        }

        public Range EntireRow
        {
            get { return new Range(ws, R1, 1, R2, ws.MaxColumn, RangeKind.Rows); }
        }

        public Range EntireColumn
        {
            get { return new Range(ws, 1, C1, ws.MaxRow, C2, RangeKind.Columns); }
        }

        /// <summary>A cell (row, column counted from this range's corner; column as number or letters), or with one
        /// argument the n-th cell, row or column. Setting it sets that cell's value.</summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value2 = value; }
        }

        public Range get_Item(object RowIndex, object ColumnIndex = null)
        {
            return At(RowIndex, ColumnIndex);
        }

        private Range At(object rowIndex, object columnIndex)
        {
            if (!Com.Given(columnIndex))
            {
                int n = Convert.ToInt32(rowIndex);
                if (kind == RangeKind.Rows) return new Range(ws, R1 + n - 1, C1, R1 + n - 1, C2, RangeKind.Rows);
                if (kind == RangeKind.Columns) return new Range(ws, R1, C1 + n - 1, R2, C1 + n - 1, RangeKind.Columns);
                int width = C2 - C1 + 1;
                return new Range(ws, R1 + (n - 1) / width, C1 + (n - 1) % width, R1 + (n - 1) / width, C1 + (n - 1) % width, RangeKind.Cells);
            }
            int r = R1 + Convert.ToInt32(rowIndex) - 1, c = C1 + Com.Column(columnIndex) - 1;
            if (r < 1 || c < 1 || r > ws.MaxRow || c > ws.MaxColumn) throw Com.Error("Cell (" + rowIndex + ", " + columnIndex + ") is outside the sheet.");
            return new Range(ws, r, c, r, c, RangeKind.Cells);
        }

        public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
        {
            int dr = Com.Given(RowOffset) ? Convert.ToInt32(RowOffset) : 0, dc = Com.Given(ColumnOffset) ? Convert.ToInt32(ColumnOffset) : 0;
            return new Range(ws, R1 + dr, C1 + dc, R2 + dr, C2 + dc, kind);
        }

        public Range get_Resize(object RowSize = null, object ColumnSize = null)
        {
            int rows = Com.Given(RowSize) ? Convert.ToInt32(RowSize) : R2 - R1 + 1, cols = Com.Given(ColumnSize) ? Convert.ToInt32(ColumnSize) : C2 - C1 + 1;
            return new Range(ws, R1, C1, R1 + rows - 1, C1 + cols - 1, kind);
        }

        /// <summary>The cells that exist (were ever written) inside this range.</summary>
        private IEnumerable<ICell> Existing()
        {
            ISheet s = ws.Sheet;
            int last = Math.Min(R2 - 1, s.LastRowNum);
            for (int r = Math.Max(R1 - 1, 0); r <= last; r++)
            {
                IRow row = s.GetRow(r);
                if (row == null) continue;
                int lastC = Math.Min(C2 - 1, row.LastCellNum - 1);
                for (int c = Math.Max(C1 - 1, 0); c <= lastC; c++)
                {
                    ICell cell = row.GetCell(c);
                    if (cell != null) yield return cell;
                }
            }
        }

        private bool Large
        {
            get { return (long)(R2 - R1 + 1) * (C2 - C1 + 1) > 100000; }
        }

        /// <summary>Every cell of the range, made if missing (large ranges: only the existing ones).</summary>
        private IEnumerable<ICell> All()
        {
            if (Large)
            {
                foreach (ICell c in new List<ICell>(Existing())) yield return c;
                yield break;
            }
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    yield return ws.Cell(r, c, true);
        }

        public IEnumerator GetEnumerator()
        {
            if (kind == RangeKind.Rows)
            {
                for (int r = R1; r <= R2; r++) yield return new Range(ws, r, C1, r, C2, RangeKind.Rows);
                yield break;
            }
            if (kind == RangeKind.Columns)
            {
                for (int c = C1; c <= C2; c++) yield return new Range(ws, R1, c, R2, c, RangeKind.Columns);
                yield break;
            }
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    yield return new Range(ws, r, c, r, c, RangeKind.Cells);
        }

        private static object Read(ICell cell, bool dates)
        {
            if (cell == null) return null;
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.Numeric:
                    if (dates && DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    // Error cells give NPOI's error code as an int, unlike Excel, whose Value
                    // returns the large negative CVErr numbers instead.
                    return (int)cell.ErrorCellValue;
                default:
                    return null;
            }
        }

        /// <summary>Writes one value as Excel takes it: numbers and number-like text as numbers, "=..." as a formula,
        /// dates as dates, null as empty.</summary>
        private void Write(ICell cell, object v)
        {
            if (v == null || v == DBNull.Value || v is System.Reflection.Missing)
            {
                cell.SetBlank();
                return;
            }
            if (v is bool)
            {
                cell.SetCellValue((bool)v);
                return;
            }
            if (v is DateTime)
            {
                cell.SetCellValue((DateTime)v);
                if (!DateUtil.IsCellDateFormatted(cell))
                {
                    short fmt = ws.Book.CreateDataFormat().GetFormat("dd/mm/yyyy");
                    ws.Restyle(cell, "fmt:dd/mm/yyyy", st => st.DataFormat = fmt);
                }
                return;
            }
            if (Stubs.StubFiles.IsNumber(v))
            {
                cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                return;
            }
            string s = v.ToString();
            if (s.StartsWith("=") && s.Length > 1)
            {
                try
                {
                    cell.SetCellFormula(s.Substring(1));
                    return;
                }
                catch (Exception)
                {
                }
            }
            double d;
            string trimmed = s.Trim();
            if (trimmed.Length > 0 && cell.CellStyle.DataFormat != 49
                && double.TryParse(trimmed, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.CurrentCulture, out d))
            {
                cell.SetCellValue(d);
                return;
            }
            if (s.StartsWith("'")) s = s.Substring(1);
            cell.SetCellValue(s);
        }

        private object Get(bool dates)
        {
            if (R1 == R2 && C1 == C2) return Read(ws.Cell(R1, C1, false), dates);
            // Excel returns an array for a range of any size; this stub throws once the range
            // passes 100000 cells.
            if (Large) throw Com.Error("Range too large to read at once.");
            object[,] a = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    a[r - R1 + 1, c - C1 + 1] = Read(ws.Cell(r, c, false), dates);
            return a;
        }

        private void Set(object value)
        {
            Range other = value as Range;
            if (other != null) value = other.Value2;
            Array arr = value as Array;
            if (arr != null && arr.Rank == 2)
            {
                int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                for (int r = 0; r <= Math.Min(R2 - R1, arr.GetLength(0) - 1); r++)
                    for (int c = 0; c <= Math.Min(C2 - C1, arr.GetLength(1) - 1); c++)
                        Write(ws.Cell(R1 + r, C1 + c, true), arr.GetValue(lr + r, lc + c));
                return;
            }
            if (arr != null && arr.Rank == 1)
            {
                for (int c = 0; c <= Math.Min(C2 - C1, arr.Length - 1); c++)
                    Write(ws.Cell(R1, C1 + c, true), arr.GetValue(arr.GetLowerBound(0) + c));
                return;
            }
            foreach (ICell cell in All()) Write(cell, value);
        }

        public object Value2
        {
            get { return Get(false); }
            set { Set(value); }
        }

        public object Value
        {
            get { return Get(true); }
            set { Set(value); }
        }

        public object get_Value(object RangeValueDataType = null)
        {
            return Get(true);
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Set(value);
        }

        /// <summary>The first cell's text as shown, with its number format.</summary>
        public object Text
        {
            get
            {
                ICell cell = ws.Cell(R1, C1, false);
                if (cell == null) return "";
                DataFormatter f = new DataFormatter(CultureInfo.CurrentCulture);
                try
                {
                    return f.FormatCellValue(cell, ws.Book.GetCreationHelper().CreateFormulaEvaluator());
                }
                catch (Exception)
                {
                    return f.FormatCellValue(cell);
                }
            }
        }

        public object Formula
        {
            get
            {
                ICell cell = ws.Cell(R1, C1, false);
                if (cell == null) return "";
                // Only the first cell is looked at, so a multi-cell range gives a single string
                // here, while Excel gives an array of formulas.
                if (cell.CellType == CellType.Formula) return "=" + cell.CellFormula;
                object v = Read(cell, false);
                return v == null ? "" : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            set { Set(value); }
        }

        public object NumberFormat
        {
            get
            {
                ICell cell = ws.Cell(R1, C1, false);
                return cell == null ? "General" : cell.CellStyle.GetDataFormatString();
            }
            set
            {
                string format = Convert.ToString(value);
                short fmt = ws.Book.CreateDataFormat().GetFormat(format);
                foreach (ICell cell in All()) ws.Restyle(cell, "fmt:" + format, st => st.DataFormat = fmt);
            }
        }

        public object HorizontalAlignment
        {
            get
            {
                ICell cell = ws.Cell(R1, C1, false);
                // This gives the cast NPOI alignment value, not Excel's xlHAlign constants;
                // centred text reads back as NPOI's number, not as -4108.
                return cell == null ? 1 : (int)cell.CellStyle.Alignment;
            }
            set
            {
                int v = Convert.ToInt32(value);
                HorizontalAlignment a = v == -4108 ? NPOI.SS.UserModel.HorizontalAlignment.Center
                    : v == -4131 ? NPOI.SS.UserModel.HorizontalAlignment.Left
                    : v == -4152 ? NPOI.SS.UserModel.HorizontalAlignment.Right
                    : v == -4130 ? NPOI.SS.UserModel.HorizontalAlignment.Justify
                    : NPOI.SS.UserModel.HorizontalAlignment.General;
                foreach (ICell cell in All()) ws.Restyle(cell, "ha:" + a, st => st.Alignment = a);
            }
        }

        public object VerticalAlignment
        {
            get
            {
                ICell cell = ws.Cell(R1, C1, false);
                // As with the horizontal getter, this gives NPOI's vertical alignment number
                // rather than Excel's xlVAlign constants such as -4108 or -4160.
                return cell == null ? -4107 : (int)cell.CellStyle.VerticalAlignment;
            }
            set
            {
                int v = Convert.ToInt32(value);
                VerticalAlignment a = v == -4108 ? NPOI.SS.UserModel.VerticalAlignment.Center
                    : v == -4160 ? NPOI.SS.UserModel.VerticalAlignment.Top
                    : NPOI.SS.UserModel.VerticalAlignment.Bottom;
                foreach (ICell cell in All()) ws.Restyle(cell, "va:" + a, st => st.VerticalAlignment = a);
            }
        }

        public object WrapText
        {
            get
            {
                ICell cell = ws.Cell(R1, C1, false);
                return cell != null && cell.CellStyle.WrapText;
            }
            set
            {
                bool b = Convert.ToBoolean(value);
                foreach (ICell cell in All()) ws.Restyle(cell, "wrap:" + b, st => st.WrapText = b);
            }
        }

        public object MergeCells
        {
            get
            {
                for (int i = 0; i < ws.Sheet.NumMergedRegions; i++)
                    if (ws.Sheet.GetMergedRegion(i).IsInRange(R1 - 1, C1 - 1)) return true;
                return false;
            }
            set
            {
                if (Convert.ToBoolean(value)) Merge();
                else UnMerge();
            }
        }

        public void Merge(object Across = null)
        {
            // Across is ignored: Excel with Across true merges each row of the range separately,
            // but this always merges the whole rectangle.
            if (R1 == R2 && C1 == C2) return;
            UnMerge();
            ws.Sheet.AddMergedRegion(new CellRangeAddress(R1 - 1, R2 - 1, C1 - 1, C2 - 1));
        }

        public void UnMerge()
        {
            for (int i = ws.Sheet.NumMergedRegions - 1; i >= 0; i--)
            {
                CellRangeAddress m = ws.Sheet.GetMergedRegion(i);
                if (m.FirstRow <= R2 - 1 && m.LastRow >= R1 - 1 && m.FirstColumn <= C2 - 1 && m.LastColumn >= C1 - 1)
                    ws.Sheet.RemoveMergedRegion(i);
            }
        }

        public object ColumnWidth
        {
            get { return ws.Sheet.GetColumnWidth(C1 - 1) / 256.0; }
            set
            {
                int w = (int)Math.Round(Convert.ToDouble(value) * 256);
                // Only the first 1001 columns of the range are set, so a whole-row range does not
                // get every column widened as in Excel.
                for (int c = C1; c <= Math.Min(C2, C1 + 1000); c++) ws.Sheet.SetColumnWidth(c - 1, w);
            }
        }

        public object RowHeight
        {
            get
            {
                IRow row = ws.Sheet.GetRow(R1 - 1);
                return row == null ? (double)ws.Sheet.DefaultRowHeightInPoints : row.HeightInPoints;
            }
            set
            {
                float h = Convert.ToSingle(value);
                // Only up to 10001 rows are given the height, unlike Excel, which sets every row
                // of the range.
                for (int r = R1; r <= Math.Min(R2, R1 + 10000); r++)
                    (ws.Sheet.GetRow(r - 1) ?? ws.Sheet.CreateRow(r - 1)).HeightInPoints = h;
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Borders Borders
        {
            get { return new Borders(this); }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        internal _Worksheet Sheet
        {
            get { return ws; }
        }

        internal IEnumerable<ICell> CellsMade()
        {
            return All();
        }

        internal ICell First()
        {
            return ws.Cell(R1, C1, false);
        }

        public object Select()
        {
            // Nothing is selected here; Excel's Range.Select changes the selection on the sheet.
            return true;
        }

        public object Activate()
        {
            // No cell becomes active here, unlike Excel, where Activate moves the active cell.
            return true;
        }

        public object AutoFit()
        {
            // Only the range's first 256 columns are sized, and always their widths; Excel's
            // AutoFit on a Rows range fits row heights instead.
            for (int c = C1; c <= Math.Min(C2, C1 + 255); c++)
            {
                try
                {
                    ws.Sheet.AutoSizeColumn(c - 1);
                }
                catch (Exception)
                {
                }
            }
            return true;
        }

        public object Clear()
        {
            foreach (ICell cell in new List<ICell>(Existing()))
            {
                cell.SetBlank();
                cell.CellStyle = ws.Book.GetCellStyleAt(0);
            }
            return true;
        }

        public object ClearContents()
        {
            foreach (ICell cell in new List<ICell>(Existing())) cell.SetBlank();
            return true;
        }

        /// <summary>Inserts as many whole rows as this range has above it (the rows below move down), formatted like the
        /// row above them.</summary>
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored and whole rows always go in; Excel inserts only the
            // range's cells, shifting them down or right as Shift says, unless the range is whole
            // rows.
            int n = R2 - R1 + 1;
            ISheet s = ws.Sheet;
            int start = R1 - 1;
            if (start <= s.LastRowNum) ws.ShiftRows(start, n);
            IRow above = start > 0 ? s.GetRow(start - 1) : null;
            for (int r = start; r < start + n; r++)
            {
                IRow row = s.GetRow(r) ?? s.CreateRow(r);
                if (above == null) continue;
                row.Height = above.Height;
                if (above.RowStyle != null) row.RowStyle = above.RowStyle;
                for (int c = Math.Max(0, (int)above.FirstCellNum); c < above.LastCellNum; c++)
                {
                    ICell a = above.GetCell(c);
                    if (a != null) (row.GetCell(c) ?? row.CreateCell(c)).CellStyle = a.CellStyle;
                }
            }
            return true;
        }

        /// <summary>Deletes the whole rows of this range; the rows below move up.</summary>
        public object Delete(object Shift = null)
        {
            ISheet s = ws.Sheet;
            // Shift is ignored and whole rows are always removed; Excel deletes only the range's
            // cells and shifts up or left unless the range is whole rows.
            int first = R1 - 1, last = Math.Min(R2 - 1, Math.Max(s.LastRowNum, R1 - 1)), n = R2 - R1 + 1;
            for (int i = s.NumMergedRegions - 1; i >= 0; i--)
            {
                CellRangeAddress m = s.GetMergedRegion(i);
                if (m.FirstRow >= first && m.LastRow <= R2 - 1) s.RemoveMergedRegion(i);
            }
            for (int r = first; r <= last; r++)
            {
                IRow row = s.GetRow(r);
                if (row != null) s.RemoveRow(row);
            }
            if (R2 <= s.LastRowNum) ws.ShiftRows(R2, -n);
            return true;
        }

        /// <summary>Copies values, formulas and formats (and, for whole rows, the row height) to the destination's corner.</summary>
        public object Copy(object Destination = null)
        {
            Range d = Destination as Range;
            // With no destination nothing is copied and true is returned; Excel would put the
            // range on the clipboard.
            if (d == null) return true;
            ISheet s = ws.Sheet, t = d.ws.Sheet;
            int lastRow = Math.Min(R2, s.LastRowNum + 1);
            List<Action> writes = new List<Action>();
            for (int r = R1; r <= lastRow; r++)
            {
                IRow src = s.GetRow(r - 1);
                int tr = d.R1 + (r - R1);
                if (src == null) continue;
                if (kind == RangeKind.Rows)
                {
                    short h = src.Height;
                    writes.Add(() => (t.GetRow(tr - 1) ?? t.CreateRow(tr - 1)).Height = h);
                }
                int lastC = Math.Min(C2, (int)src.LastCellNum);
                for (int c = C1; c <= lastC; c++)
                {
                    ICell a = src.GetCell(c - 1);
                    if (a == null) continue;
                    int tc = d.C1 + (c - C1);
                    CellType type = a.CellType;
                    object v = type == CellType.Formula ? (object)a.CellFormula : Read(a, false);
                    ICellStyle st = a.CellStyle;
                    writes.Add(() =>
                    {
                        ICell b = d.ws.Cell(tr, tc, true);
                        if (ReferenceEquals(ws.Book, d.ws.Book)) b.CellStyle = st;
                        if (type == CellType.Formula) b.SetCellFormula((string)v);
                        else if (v == null) b.SetBlank();
                        else if (v is double) b.SetCellValue((double)v);
                        else if (v is bool) b.SetCellValue((bool)v);
                        else b.SetCellValue(Convert.ToString(v));
                    });
                }
            }
            foreach (Action w in writes) w();
            return true;
        }

        /// <summary>Replaces text inside the cells' values (whole or part, case as asked); number-like results become numbers.</summary>
        public bool Replace(object What, object Replacement, object LookAt = null, object SearchOrder = null, object MatchCase = null,
            object MatchByte = null, object SearchFormat = null, object ReplaceFormat = null)
        {
            string what = Convert.ToString(What), with = Convert.ToString(Replacement);
            if (string.IsNullOrEmpty(what)) return true;
            bool whole = Com.Given(LookAt) && Convert.ToInt32(LookAt) == (int)XlLookAt.xlWhole;
            bool matchCase = Com.Given(MatchCase) && Convert.ToBoolean(MatchCase);
            StringComparison cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            foreach (ICell cell in new List<ICell>(Existing()))
            {
                if (cell.CellType == CellType.Formula || cell.CellType == CellType.Blank) continue;
                object v = Read(cell, false);
                if (v == null) continue;
                string text = v is double ? ((double)v).ToString("R", CultureInfo.CurrentCulture) : Convert.ToString(v, CultureInfo.CurrentCulture);
                string result;
                if (whole) result = string.Equals(text, what, cmp) ? with : text;
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    int pos = 0, i;
                    while ((i = text.IndexOf(what, pos, cmp)) >= 0)
                    {
                        sb.Append(text, pos, i - pos).Append(with);
                        pos = i + what.Length;
                    }
                    sb.Append(text.Substring(pos));
                    result = sb.ToString();
                }
                if (result != text) Write(cell, result);
            }
            return true;
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        private IFont Current()
        {
            ICell cell = range.First();
            return (cell != null ? cell.CellStyle : range.Sheet.Book.GetCellStyleAt(0)).GetFont(range.Sheet.Book);
        }

        private void Change(string key, Action<IFont> change)
        {
            foreach (ICell cell in range.CellsMade())
            {
                ICellStyle style = cell.CellStyle;
                range.Sheet.Restyle(cell, "font:" + key, st => st.SetFont(range.Sheet.FontCopy(style, change)));
            }
        }

        public object Name
        {
            get { return Current().FontName; }
            set { string v = Convert.ToString(value); Change("name=" + v, f => f.FontName = v); }
        }

        public object Size
        {
            get { return Current().FontHeightInPoints; }
            set { double v = Convert.ToDouble(value); Change("size=" + v, f => f.FontHeightInPoints = v); }
        }

        public object Bold
        {
            get { return Current().IsBold; }
            set { bool v = Convert.ToBoolean(value); Change("bold=" + v, f => f.IsBold = v); }
        }

        public object Italic
        {
            get { return Current().IsItalic; }
            set { bool v = Convert.ToBoolean(value); Change("italic=" + v, f => f.IsItalic = v); }
        }

        public object Underline
        {
            // Any underline reads back as 2, the single style, even a double one, which Excel
            // reports as -4119.
            get { return Current().Underline == FontUnderlineType.None ? -4142 : 2; }
            set
            {
                int v = Convert.ToInt32(value);
                FontUnderlineType u = v == -4142 || v == 0 ? FontUnderlineType.None : v == -4119 ? FontUnderlineType.Double : FontUnderlineType.Single;
                Change("underline=" + u, f => f.Underline = u);
            }
        }

        /// <summary>Colour as Excel's BGR number; written as the nearest palette colour.</summary>
        public object Color
        {
            get
            {
                IFont f = Current();
                NPOI.HSSF.Util.HSSFColor c = NPOI.HSSF.Util.HSSFColor.GetIndexHash().ContainsKey(f.Color) ? NPOI.HSSF.Util.HSSFColor.GetIndexHash()[f.Color] : null;
                if (c == null) return 0.0;
                byte[] rgb = c.GetTriplet();
                return (double)(rgb[0] | (rgb[1] << 8) | (rgb[2] << 16));
            }
            set
            {
                int bgr = Convert.ToInt32(value);
                short idx = Palette.Nearest(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
                Change("color=" + idx, f => f.Color = idx);
            }
        }
    }

    internal static class Palette
    {
        public static short Nearest(int r, int g, int b)
        {
            short best = NPOI.HSSF.Util.HSSFColor.Automatic.Index;
            int dist = int.MaxValue;
            foreach (KeyValuePair<int, NPOI.HSSF.Util.HSSFColor> kv in NPOI.HSSF.Util.HSSFColor.GetIndexHash())
            {
                byte[] t = kv.Value.GetTriplet();
                int d = (t[0] - r) * (t[0] - r) + (t[1] - g) * (t[1] - g) + (t[2] - b) * (t[2] - b);
                if (d < dist)
                {
                    dist = d;
                    best = (short)kv.Key;
                }
            }
            return best;
        }
    }

    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public object Color
        {
            get
            {
                ICell cell = range.First();
                // This gives the NPOI palette index of the fill, not the BGR colour number that
                // Excel's Interior.Color returns; an unset cell gives white's number.
                return cell == null ? 16777215.0 : (double)cell.CellStyle.FillForegroundColor;
            }
            set
            {
                int bgr = Convert.ToInt32(value);
                short idx = Palette.Nearest(bgr & 0xFF, (bgr >> 8) & 0xFF, (bgr >> 16) & 0xFF);
                foreach (ICell cell in range.CellsMade())
                    range.Sheet.Restyle(cell, "fill:" + idx, st =>
                    {
                        st.FillForegroundColor = idx;
                        st.FillPattern = FillPattern.SolidForeground;
                    });
            }
        }
    }

    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex edge;

        internal Border(Range range, XlBordersIndex edge)
        {
            this.range = range;
            this.edge = edge;
        }

        private static BorderStyle Get(ICellStyle st, XlBordersIndex edge)
        {
            switch (edge)
            {
                case XlBordersIndex.xlEdgeLeft: return st.BorderLeft;
                case XlBordersIndex.xlEdgeRight: return st.BorderRight;
                case XlBordersIndex.xlEdgeTop:
                case XlBordersIndex.xlInsideHorizontal: return st.BorderTop;
                case XlBordersIndex.xlEdgeBottom: return st.BorderBottom;
                case XlBordersIndex.xlInsideVertical: return st.BorderLeft;
                default: return st.BorderDiagonalLineStyle;
            }
        }

        private static void Put(ICellStyle st, XlBordersIndex edge, BorderStyle b)
        {
            switch (edge)
            {
                case XlBordersIndex.xlEdgeLeft: st.BorderLeft = b; break;
                case XlBordersIndex.xlEdgeRight: st.BorderRight = b; break;
                case XlBordersIndex.xlEdgeTop: st.BorderTop = b; break;
                case XlBordersIndex.xlEdgeBottom: st.BorderBottom = b; break;
                case XlBordersIndex.xlInsideHorizontal: st.BorderTop = b; st.BorderBottom = b; break;
                case XlBordersIndex.xlInsideVertical: st.BorderLeft = b; st.BorderRight = b; break;
                default: st.BorderDiagonalLineStyle = b; break;
            }
        }

        private bool OnEdge(ICell cell)
        {
            int r = cell.RowIndex + 1, c = cell.ColumnIndex + 1;
            switch (edge)
            {
                case XlBordersIndex.xlEdgeLeft: return c == range.C1;
                case XlBordersIndex.xlEdgeRight: return c == range.C2;
                case XlBordersIndex.xlEdgeTop: return r == range.R1;
                case XlBordersIndex.xlEdgeBottom: return r == range.R2;
                case XlBordersIndex.xlInsideHorizontal: return r != range.R1 && r != range.R2 || range.R1 == range.R2;
                case XlBordersIndex.xlInsideVertical: return c != range.C1 && c != range.C2 || range.C1 == range.C2;
                default: return true;
            }
        }

        private static int ToExcel(BorderStyle b)
        {
            switch (b)
            {
                case BorderStyle.None: return (int)XlLineStyle.xlLineStyleNone;
                case BorderStyle.Dashed:
                case BorderStyle.MediumDashed: return (int)XlLineStyle.xlDash;
                case BorderStyle.Dotted:
                case BorderStyle.Hair: return (int)XlLineStyle.xlDot;
                case BorderStyle.Double: return (int)XlLineStyle.xlDouble;
                case BorderStyle.DashDot:
                case BorderStyle.MediumDashDot: return (int)XlLineStyle.xlDashDot;
                case BorderStyle.DashDotDot:
                case BorderStyle.MediumDashDotDot: return (int)XlLineStyle.xlDashDotDot;
                default: return (int)XlLineStyle.xlContinuous;
            }
        }

        private static BorderStyle FromExcel(int v, BorderStyle weight)
        {
            switch (v)
            {
                case (int)XlLineStyle.xlLineStyleNone: return BorderStyle.None;
                case (int)XlLineStyle.xlDash: return BorderStyle.Dashed;
                case (int)XlLineStyle.xlDot: return BorderStyle.Dotted;
                case (int)XlLineStyle.xlDouble: return BorderStyle.Double;
                case (int)XlLineStyle.xlDashDot: return BorderStyle.DashDot;
                case (int)XlLineStyle.xlDashDotDot: return BorderStyle.DashDotDot;
                default: return weight;
            }
        }

        private void Apply(string key, Func<BorderStyle, BorderStyle> change)
        {
            foreach (ICell cell in range.CellsMade())
            {
                if (!OnEdge(cell)) continue;
                BorderStyle now = Get(cell.CellStyle, edge), next = change(now);
                if (now != next) range.Sheet.Restyle(cell, "border:" + edge + "=" + next, st => Put(st, edge, next));
            }
        }

        public object LineStyle
        {
            get
            {
                ICell cell = range.First();
                return ToExcel(cell == null ? BorderStyle.None : Get(cell.CellStyle, edge));
            }
            set
            {
                int v = Convert.ToInt32(value);
                Apply("ls" + v, now => FromExcel(v, now == BorderStyle.None ? BorderStyle.Thin : now));
            }
        }

        public object Weight
        {
            get
            {
                ICell cell = range.First();
                BorderStyle b = cell == null ? BorderStyle.None : Get(cell.CellStyle, edge);
                return b == BorderStyle.Medium ? (int)XlBorderWeight.xlMedium : b == BorderStyle.Thick ? (int)XlBorderWeight.xlThick
                    : b == BorderStyle.Hair ? (int)XlBorderWeight.xlHairline : (int)XlBorderWeight.xlThin;
            }
            set
            {
                int v = Convert.ToInt32(value);
                BorderStyle b = v == (int)XlBorderWeight.xlMedium ? BorderStyle.Medium : v == (int)XlBorderWeight.xlThick ? BorderStyle.Thick
                    : v == (int)XlBorderWeight.xlHairline ? BorderStyle.Hair : BorderStyle.Thin;
                Apply("w" + v, now => b);
            }
        }
    }

    public class Borders : IEnumerable
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex Index]
        {
            get { return new Border(range, Index); }
        }

        /// <summary>Sets the line of the outer edges and the inside lines together.</summary>
        public object LineStyle
        {
            get { return this[XlBordersIndex.xlEdgeTop].LineStyle; }
            set
            {
                foreach (Border b in this) b.LineStyle = value;
            }
        }

        public object Weight
        {
            get { return this[XlBordersIndex.xlEdgeTop].Weight; }
            set
            {
                foreach (Border b in this) b.Weight = value;
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (XlBordersIndex i in new[] { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeBottom,
                XlBordersIndex.xlEdgeRight, XlBordersIndex.xlInsideVertical, XlBordersIndex.xlInsideHorizontal })
                yield return new Border(range, i);
        }
    }

    public class Hyperlink
    {
        private readonly _Worksheet ws;
        private readonly IHyperlink link;

        internal Hyperlink(_Worksheet ws, IHyperlink link)
        {
            this.ws = ws;
            this.link = link;
        }

        public string Address
        {
            get { return link.Address; }
        }

        public Range Range
        {
            get { return new Range(ws, link.FirstRow + 1, link.FirstColumn + 1, link.LastRow + 1, link.LastColumn + 1, RangeKind.Cells); }
        }

        /// <summary>Removes the link from its cells; their values and formats stay.</summary>
        public void Delete()
        {
            for (int r = link.FirstRow; r <= link.LastRow; r++)
                for (int c = link.FirstColumn; c <= link.LastColumn; c++)
                {
                    ICell cell = ws.Cell(r + 1, c + 1, false);
                    if (cell != null && cell.Hyperlink != null) cell.RemoveHyperlink();
                }
        }
    }

    public class Hyperlinks : IEnumerable
    {
        private readonly _Worksheet ws;

        internal Hyperlinks(_Worksheet ws)
        {
            this.ws = ws;
        }

        private List<IHyperlink> List()
        {
            return new List<IHyperlink>(ws.Sheet.GetHyperlinkList());
        }

        public int Count
        {
            get { return List().Count; }
        }

        /// <summary>The n-th link (from 1).</summary>
        public Hyperlink this[object Index]
        {
            get
            {
                List<IHyperlink> l = List();
                int i = Convert.ToInt32(Index);
                if (i < 1 || i > l.Count) throw Com.Error("Hyperlink index " + i + " is out of range.");
                return new Hyperlink(ws, l[i - 1]);
            }
        }

        public void Delete()
        {
            foreach (IHyperlink h in List()) new Hyperlink(ws, h).Delete();
        }

        public IEnumerator GetEnumerator()
        {
            foreach (IHyperlink h in List()) yield return new Hyperlink(ws, h);
        }
    }

    public class Shape
    {
        internal Shape(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class Shapes
    {
        private readonly _Worksheet ws;

        internal Shapes(_Worksheet ws)
        {
            this.ws = ws;
        }

        private int ColumnAt(double points, out int offsetPx)
        {
            double x = 0;
            for (int c = 0; c < 1000; c++)
            {
                double w = ws.Sheet.GetColumnWidthInPixels(c) * 0.75;
                if (x + w > points)
                {
                    offsetPx = (int)((points - x) / 0.75);
                    return c;
                }
                x += w;
            }
            offsetPx = 0;
            return 999;
        }

        private int RowAt(double points, out int offsetPt)
        {
            double y = 0;
            for (int r = 0; r < 100000; r++)
            {
                IRow row = ws.Sheet.GetRow(r);
                double h = row != null ? row.HeightInPoints : ws.Sheet.DefaultRowHeightInPoints;
                if (y + h > points)
                {
                    offsetPt = (int)(points - y);
                    return r;
                }
                y += h;
            }
            offsetPt = 0;
            return 99999;
        }

        /// <summary>Puts the picture file on the sheet at the given place and size (points).</summary>
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored: the picture's bytes are always stored
            // in the workbook, whereas Excel can link to the file instead.
            byte[] data = File.ReadAllBytes(Filename);
            string ext = Path.GetExtension(Filename).ToLowerInvariant();
            PictureType type = ext == ".png" ? PictureType.PNG : ext == ".bmp" ? PictureType.DIB : PictureType.JPEG;
            int idx = ws.Book.AddPicture(data, type);
            IDrawing drawing = ws.Sheet.DrawingPatriarch ?? ws.Sheet.CreateDrawingPatriarch();
            IClientAnchor anchor = ws.Book.GetCreationHelper().CreateClientAnchor();
            int dx1, dy1, dx2, dy2;
            int c1 = ColumnAt(Left, out dx1), r1 = RowAt(Top, out dy1);
            int c2 = ColumnAt(Left + Width, out dx2), r2 = RowAt(Top + Height, out dy2);
            bool xssf = ws.Book is XSSFWorkbook;
            anchor.Col1 = c1;
            anchor.Row1 = r1;
            anchor.Col2 = c2;
            anchor.Row2 = r2;
            if (xssf)
            {
                anchor.Dx1 = dx1 * 9525;
                anchor.Dy1 = dy1 * 12700;
                anchor.Dx2 = dx2 * 9525;
                anchor.Dy2 = dy2 * 12700;
            }
            anchor.AnchorType = AnchorType.MoveAndResize;
            drawing.CreatePicture(anchor, idx);
            return new Shape(Path.GetFileName(Filename));
        }
    }
}
