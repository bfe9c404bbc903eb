// Shared by the stand-ins for the report renderers (Crystal Reports, ReportViewer): writes what a report was handed
// (its parameters and data tables) as a plain .xls/.xlsx (NPOI), .docx (NPOI), .pdf (written out here) or .txt file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;

namespace Stubs
{
    internal class StubTable
    {
        public string Name;
        public DataTable Table;

        public StubTable(string name, DataTable table)
        {
            Name = name;
            Table = table;
        }
    }

    internal static class StubFiles
    {
        public static DataTable ToTable(object value)
        {
            if (value == null) return null;
            DataTable dt = value as DataTable;
            if (dt != null) return dt;
            DataView dv = value as DataView;
            if (dv != null) return dv.ToTable();
            DataSet ds = value as DataSet;
            if (ds != null) return ds.Tables.Count > 0 ? ds.Tables[0] : null;
            System.Collections.IEnumerable list = value as System.Collections.IEnumerable;
            if (list != null && !(value is string))
            {
                DataTable t = new DataTable();
                foreach (object item in list)
                {
                    if (item == null) continue;
                    if (t.Columns.Count == 0)
                        foreach (System.Reflection.PropertyInfo p in item.GetType().GetProperties())
                            t.Columns.Add(p.Name, typeof(object));
                    DataRow r = t.NewRow();
                    foreach (System.Reflection.PropertyInfo p in item.GetType().GetProperties())
                        r[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                    t.Rows.Add(r);
                }
                return t;
            }
            return null;
        }

        public static string Text(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            // Dates always come out as dd/MM/yyyy and numbers in the invariant culture, whatever
            // format the report design gives the field in the real renderers.
            if (v is DateTime) return ((DateTime)v).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            if (v is IFormattable) return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            return v.ToString();
        }

        public static bool IsNumber(object v)
        {
            return v is byte || v is short || v is int || v is long || v is float || v is double || v is decimal
                || v is sbyte || v is ushort || v is uint || v is ulong;
        }

        public static bool IsNumberType(Type t)
        {
            return t == typeof(byte) || t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(float)
                || t == typeof(double) || t == typeof(decimal) || t == typeof(sbyte) || t == typeof(ushort) || t == typeof(uint) || t == typeof(ulong);
        }

        public static string SheetName(string name, ICollection<string> used)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in name ?? "")
                sb.Append("[]:*?/\\".IndexOf(c) >= 0 ? '_' : c);
            string s = sb.ToString().Trim();
            if (s.Length == 0) s = "Sheet";
            if (s.Length > 31) s = s.Substring(0, 31);
            string b = s;
            int n = 2;
            while (used.Contains(s.ToUpperInvariant()))
            {
                string suffix = "_" + n++;
                s = (b.Length + suffix.Length > 31 ? b.Substring(0, 31 - suffix.Length) : b) + suffix;
            }
            used.Add(s.ToUpperInvariant());
            return s;
        }

        public static void SetCell(NPOI.SS.UserModel.ICell cell, object v, ICellStyle dateStyle)
        {
            if (v == null || v == DBNull.Value) return;
            if (v is bool) cell.SetCellValue((bool)v);
            else if (IsNumber(v)) cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
            else if (v is DateTime)
            {
                cell.SetCellValue((DateTime)v);
                if (dateStyle != null) cell.CellStyle = dateStyle;
            }
            else cell.SetCellValue(v.ToString());
        }

        /// <summary>One sheet per table (header row, then the rows), then a sheet of the parameters.</summary>
        public static byte[] Workbook(bool xlsx, IList<StubTable> tables, IList<KeyValuePair<string, string>> parameters)
        {
            IWorkbook wb = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ICellStyle dateStyle = wb.CreateCellStyle();
            dateStyle.DataFormat = wb.CreateDataFormat().GetFormat("dd/mm/yyyy");
            IFont bold = wb.CreateFont();
            bold.IsBold = true;
            ICellStyle head = wb.CreateCellStyle();
            head.SetFont(bold);
            List<string> used = new List<string>();
            foreach (StubTable t in tables)
            {
                ISheet sh = wb.CreateSheet(SheetName(t.Name, used));
                if (t.Table == null) continue;
                IRow hr = sh.CreateRow(0);
                for (int c = 0; c < t.Table.Columns.Count; c++)
                {
                    NPOI.SS.UserModel.ICell cell = hr.CreateCell(c);
                    cell.SetCellValue(t.Table.Columns[c].ColumnName);
                    cell.CellStyle = head;
                }
                int r = 1;
                foreach (DataRow row in t.Table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    if (r > (xlsx ? 1048575 : 65535)) break;
                    IRow xr = sh.CreateRow(r++);
                    for (int c = 0; c < t.Table.Columns.Count; c++)
                        SetCell(xr.CreateCell(c), row[c], dateStyle);
                }
            }
            if (parameters != null && parameters.Count > 0)
            {
                ISheet ps = wb.CreateSheet(SheetName("Parameters", used));
                int r = 0;
                foreach (KeyValuePair<string, string> p in parameters)
                {
                    IRow xr = ps.CreateRow(r++);
                    xr.CreateCell(0).SetCellValue(p.Key);
                    xr.CreateCell(1).SetCellValue(p.Value ?? "");
                }
            }
            if (wb.NumberOfSheets == 0) wb.CreateSheet("Sheet1");
            using (MemoryStream ms = new MemoryStream())
            {
                wb.Write(ms, true);
                return ms.ToArray();
            }
        }

        /// <summary>A heading, the parameters as lines, then each table as a Word table.</summary>
        public static byte[] Docx(string title, IList<StubTable> tables, IList<KeyValuePair<string, string>> parameters)
        {
            XWPFDocument doc = new XWPFDocument();
            XWPFRun tr = doc.CreateParagraph().CreateRun();
            tr.IsBold = true;
            tr.FontSize = 14;
            tr.SetText(title ?? "");
            if (parameters != null)
                foreach (KeyValuePair<string, string> p in parameters)
                    doc.CreateParagraph().CreateRun().SetText(p.Key + ": " + (p.Value ?? ""));
            foreach (StubTable t in tables)
            {
                if (t.Table == null) continue;
                XWPFRun nr = doc.CreateParagraph().CreateRun();
                nr.IsBold = true;
                nr.SetText(t.Name);
                int cols = Math.Max(1, t.Table.Columns.Count);
                List<DataRow> rows = new List<DataRow>();
                foreach (DataRow row in t.Table.Rows)
                    if (row.RowState != DataRowState.Deleted) rows.Add(row);
                XWPFTable wt = doc.CreateTable(rows.Count + 1, cols);
                for (int c = 0; c < t.Table.Columns.Count; c++)
                    wt.GetRow(0).GetCell(c).SetText(t.Table.Columns[c].ColumnName);
                for (int r = 0; r < rows.Count; r++)
                    for (int c = 0; c < t.Table.Columns.Count; c++)
                        wt.GetRow(r + 1).GetCell(c).SetText(Text(rows[r][c]));
            }
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Write(ms);
                return ms.ToArray();
            }
        }

        public static List<string> Lines(string title, IList<StubTable> tables, IList<KeyValuePair<string, string>> parameters)
        {
            List<string> lines = new List<string>();
            lines.Add(title ?? "");
            lines.Add("");
            if (parameters != null)
                foreach (KeyValuePair<string, string> p in parameters)
                    lines.Add(p.Key + ": " + (p.Value ?? ""));
            foreach (StubTable t in tables)
            {
                if (t.Table == null) continue;
                lines.Add("");
                lines.Add("[" + t.Name + "]");
                List<string> h = new List<string>();
                foreach (DataColumn c in t.Table.Columns) h.Add(c.ColumnName);
                lines.Add(string.Join(" | ", h.ToArray()));
                foreach (DataRow row in t.Table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    List<string> v = new List<string>();
                    foreach (object o in row.ItemArray) v.Add(Text(o));
                    lines.Add(string.Join(" | ", v.ToArray()));
                }
            }
            return lines;
        }

        public static string Ascii(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in (s ?? "").Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark) continue;
                // Any other character outside printable ASCII becomes '?' and a tab becomes a
                // space, so this PDF loses text that the real renderers' PDF export, with its
                // embedded fonts, keeps.
                sb.Append(ch < 128 && ch >= 32 ? ch : (ch == '\t' ? ' ' : '?'));
            }
            return sb.ToString();
        }

        /// <summary>A valid PDF (A4, Courier) listing the lines, accents dropped.</summary>
        public static byte[] Pdf(IList<string> lines)
        {
            // The pages list the text lines in Courier, not the report design the real renderers
            // lay out. Lines are cut every 95 characters, 60 lines to a page, so 130 lines give 3
            // pages.
            const int perPage = 60;
            const int maxChars = 95;
            List<string> wrapped = new List<string>();
            foreach (string l in lines)
            {
                string a = Ascii(l);
                do
                {
                    wrapped.Add(a.Length > maxChars ? a.Substring(0, maxChars) : a);
                    a = a.Length > maxChars ? a.Substring(maxChars) : "";
                } while (a.Length > 0);
            }
            int pages = Math.Max(1, (wrapped.Count + perPage - 1) / perPage);
            List<string> objs = new List<string>();
            objs.Add("<< /Type /Catalog /Pages 2 0 R >>");
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < pages; p++) kids.Append((4 + p * 2) + " 0 R ");
            objs.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            for (int p = 0; p < pages; p++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                for (int i = p * perPage; i < Math.Min(wrapped.Count, (p + 1) * perPage); i++)
                    content.Append("(" + wrapped[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                content.Append("ET");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + p * 2) + " 0 R >>");
                objs.Add("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }
            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> w = s => { byte[] b = Encoding.ASCII.GetBytes(s); ms.Write(b, 0, b.Length); };
            w("%PDF-1.4\n");
            for (int i = 0; i < objs.Count; i++)
            {
                offsets.Add(ms.Position);
                w((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            w("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) w(o.ToString("D10") + " 00000 n \n");
            w("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        /// <summary>An EMF file holding the page as one bitmap (header, StretchDIBits, end).</summary>
        public static byte[] Emf(System.Drawing.Bitmap bmp)
        {
            int w = bmp.Width, h = bmp.Height, stride = (w * 3 + 3) & ~3, bits = stride * h;
            int stretchSize = 80 + 40 + bits, total = 88 + stretchSize + 20;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(1); bw.Write(88); bw.Write(0); bw.Write(0); bw.Write(w - 1); bw.Write(h - 1);
            bw.Write(0); bw.Write(0); bw.Write((int)(w * 2540.0 / 96) - 1); bw.Write((int)(h * 2540.0 / 96) - 1);
            bw.Write(0x464D4520); bw.Write(0x10000); bw.Write(total); bw.Write(3); bw.Write((short)1); bw.Write((short)0);
            bw.Write(0); bw.Write(0); bw.Write(0);
            bw.Write(w); bw.Write(h); bw.Write((int)(w * 25.4 / 96)); bw.Write((int)(h * 25.4 / 96));
            bw.Write(81); bw.Write(stretchSize); bw.Write(0); bw.Write(0); bw.Write(w - 1); bw.Write(h - 1);
            bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(w); bw.Write(h);
            bw.Write(80); bw.Write(40); bw.Write(120); bw.Write(bits); bw.Write(0); bw.Write(0x00CC0020); bw.Write(w); bw.Write(h);
            bw.Write(40); bw.Write(w); bw.Write(h); bw.Write((short)1); bw.Write((short)24); bw.Write(0); bw.Write(bits);
            bw.Write(3780); bw.Write(3780); bw.Write(0); bw.Write(0);
            System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, w, h),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[stride];
                for (int y = h - 1; y >= 0; y--)
                {
                    System.Runtime.InteropServices.Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, w * 3);
                    bw.Write(row);
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            bw.Write(14); bw.Write(20); bw.Write(0); bw.Write(16); bw.Write(20);
            return ms.ToArray();
        }

        public static byte[] Txt(IList<string> lines)
        {
            return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, new List<string>(lines).ToArray()));
        }
    }
}
