// The project's own workbook helper (IFS2008_Util.clsExcel), which the first commit lacks: it reads a
// sheet into dsExcelWorkBook (first row = column names) and writes tables to a new workbook, through
// Excel automation (Microsoft.Office.Interop.Excel).
using System;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace IFS2008_Util
{
    /// <summary>
    /// Keeps one Excel instance and workbook in fields between calls. Each load or save starts a
    /// new instance and overwrites those fields, so flush closes only the most recently opened one.
    /// </summary>
    public class clsExcel
    {
        /// <summary>
        /// Read only by loadDataOnExcelFile, so it must be set before that call.
        /// </summary>
        public string strFilePath = "";
        /// <summary>true: an empty cell is read as DBNull; false: as an empty string.</summary>
        public bool booIsAllowNullValue = false;
        /// <summary>
        /// Replaced on each load by a new DataSet that holds a single table named after the sheet.
        /// </summary>
        public DataSet dsExcelWorkBook = new DataSet();

        private Excel.Application excelApp;
        private Excel.Workbook excelWorkBook;

        /// <summary>
        /// intSheetIndex is zero-based and becomes Excel's one-based sheet number below, so 0 reads
        /// the first sheet. The method only returns true; any failure surfaces as an exception.
        /// </summary>
        public bool loadDataOnExcelFile(int intSheetIndex)
        {
            excelApp = new Excel.Application();
            // The third argument opens the workbook read-only.
            excelWorkBook = excelApp.Workbooks.Open(strFilePath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true);
            Excel.Worksheet sheet = (Excel.Worksheet)excelWorkBook.Worksheets[intSheetIndex + 1];
            Excel.Range used = sheet.UsedRange;
            int rows = used.Rows.Count;
            int cols = used.Columns.Count;
            DataTable tb = new DataTable(sheet.Name);
            for (int c = 1; c <= cols; c++)
            {
                object name = ((Excel.Range)sheet.Cells[1, c]).Value2;
                // Each column is typed object, so cells keep the type Value2 gives them, such as a
                // double for numbers and dates. A blank header becomes "F" plus its position; a
                // blank third header gives "F3". Two identical headers make Columns.Add throw.
                tb.Columns.Add(name == null || name.ToString().Trim() == "" ? "F" + c : name.ToString().Trim(), typeof(object));
            }
            // Row 1 supplies the column names, so data starts at row 2.
            for (int r = 2; r <= rows; r++)
            {
                DataRow dr = tb.NewRow();
                bool empty = true;
                for (int c = 1; c <= cols; c++)
                {
                    object value = ((Excel.Range)sheet.Cells[r, c]).Value2;
                    if (value == null || value.ToString() == "")
                    {
                        dr[c - 1] = booIsAllowNullValue ? (object)DBNull.Value : "";
                    }
                    else
                    {
                        dr[c - 1] = value;
                        empty = false;
                    }
                }
                // A row whose cells are all empty is dropped, so the table can have fewer rows
                // than the sheet.
                if (!empty)
                {
                    tb.Rows.Add(dr);
                }
            }
            dsExcelWorkBook = new DataSet();
            dsExcelWorkBook.Tables.Add(tb);
            return true;
        }

        /// <summary>
        /// The table is copied because a DataTable can belong to only one DataSet, and adding the
        /// caller's own table would throw if it already has one.
        /// </summary>
        public void saveDataToExcel(string strFileName, DataTable dtTable, bool booHeader)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dtTable.Copy());
            saveDataToExcel(strFileName, ds, null, booHeader);
        }

        /// <summary>
        /// One sheet per table: the column names (when booHeader), then the rows of the matching
        /// table of dsType (the columns' types), then the data.
        /// </summary>
        public void saveDataToExcel(string strFileName, DataSet dsData, DataSet dsType, bool booHeader)
        {
            excelApp = new Excel.Application();
            excelWorkBook = excelApp.Workbooks.Add(Type.Missing);
            for (int t = 0; t < dsData.Tables.Count; t++)
            {
                // Table t goes to sheet t+1. The new workbook's own sheets are reused first, and
                // any more sheets are added after the last one.
                Excel.Worksheet sheet = t < excelWorkBook.Worksheets.Count
                    ? (Excel.Worksheet)excelWorkBook.Worksheets[t + 1]
                    : (Excel.Worksheet)excelWorkBook.Worksheets.Add(Type.Missing, excelWorkBook.Worksheets[excelWorkBook.Worksheets.Count], Type.Missing, Type.Missing);
                DataTable tb = dsData.Tables[t];
                // The next sheet row to write, one-based.
                int r = 1;
                if (booHeader)
                {
                    for (int c = 0; c < tb.Columns.Count; c++)
                    {
                        ((Excel.Range)sheet.Cells[r, c + 1]).Value2 = tb.Columns[c].ColumnName;
                    }
                    r++;
                }
                // The type table is matched to the data table by position. Each of its rows takes
                // one sheet row, written as text, and only columns whose names appear in both
                // tables are filled.
                if (dsType != null && t < dsType.Tables.Count)
                {
                    foreach (DataRow typeRow in dsType.Tables[t].Rows)
                    {
                        for (int c = 0; c < tb.Columns.Count; c++)
                        {
                            if (dsType.Tables[t].Columns.Contains(tb.Columns[c].ColumnName))
                            {
                                ((Excel.Range)sheet.Cells[r, c + 1]).Value2 = typeRow[tb.Columns[c].ColumnName].ToString();
                            }
                        }
                        r++;
                    }
                }
                foreach (DataRow dr in tb.Rows)
                {
                    for (int c = 0; c < tb.Columns.Count; c++)
                    {
                        // DBNull values leave the cell blank.
                        if (dr[c] != DBNull.Value)
                        {
                            ((Excel.Range)sheet.Cells[r, c + 1]).Value2 = dr[c];
                        }
                    }
                    r++;
                }
            }
            // The workbook stays open after saving, so flush must be called to close it and quit
            // Excel.
            excelWorkBook.SaveAs(strFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        /// <summary>Closes the workbook without saving and quits Excel.</summary>
        public void flush()
        {
            // The null checks let flush run before any load or a second time.
            if (excelWorkBook != null)
            {
                // false discards any changes not yet saved; a save has already happened through
                // SaveAs.
                excelWorkBook.Close(false, Type.Missing, Type.Missing);
            }
            if (excelApp != null)
            {
                excelApp.Quit();
            }
            excelWorkBook = null;
            excelApp = null;
        }
    }
}
