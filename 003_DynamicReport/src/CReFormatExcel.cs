/*
 * Rewrites cells and formatting of Excel workbooks through Excel COM automation, saving each
 * changed workbook back to its own path. ReFormat reads the first sheet listed by the Jet OLE DB
 * schema into a DataTable, then opens the same file in Excel and writes back cells whose text
 * holds only digits, whitespace, parentheses and minus signs as plain numbers, turning
 * parenthesised values negative. The RemoveAllLinksOnFileExcel overloads delete every hyperlink on
 * every worksheet and re-apply the font and edge borders captured before each deletion.
 * FormatDecimal swaps separator characters with sheet-wide replaces. OpenApp and CloseApp supply
 * and release the COM objects these methods use.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using DANHMUC;

using System.Reflection;
using IFS2008_Controls;
namespace DynamicReport
{
    public class CReFormatExcel
    {
        /// <summary>
        /// Columns whose names appear in listColumnIsString are skipped, so their text is never
        /// rewritten; a null list makes every column eligible.
        /// </summary>
        public static void ReFormat(string FilePath,List<string> listColumnIsString)
        {
            DataTable ds = ReadExcelFile(FilePath);
            Excel.ApplicationClass excel = new Excel.ApplicationClass();
            excel.Workbooks.Open(FilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing
                , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // The sheet that was read is written to, found by its name from the schema.
            object sheetKey = 1;
            string sSheetName = ds.TableName;
            // Schema names can arrive wrapped in apostrophes with inner apostrophes doubled, so
            // 'Q1''s Data$' becomes Q1's Data$.
            if (sSheetName.Length > 1 && sSheetName.StartsWith("'") && sSheetName.EndsWith("'"))
            {
                sSheetName = sSheetName.Substring(1, sSheetName.Length - 2).Replace("''", "'");
            }
            // A trailing "$" marks a worksheet, and stripping it gives the name Excel knows.
            // Without it, sheetKey stays 1 and the first worksheet is used.
            if (sSheetName.EndsWith("$"))
            {
                sheetKey = sSheetName.Substring(0, sSheetName.Length - 1);
            }
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)excel.Worksheets.get_Item(sheetKey);
            ((Excel._Worksheet)xlWorkSheet).Activate();
 
            // Counts DataTable rows so each one can be mapped back to its sheet row.
            int row = 0;
            foreach (DataRow r in ds.Rows)
            {
                for (int col = 0; col < ds.Columns.Count; col++)
                {
                    if (listColumnIsString != null && listColumnIsString.Contains(ds.Columns[col].ColumnName))
                    {
                        continue;
                    }
                    // Values whose trimmed text starts with "0" are left alone, so "007" keeps its
                    // leading zeros and is not rewritten as 7.
                    if (CheckCell(r[col].ToString()) && !r[col].ToString().Trim().StartsWith("0") )
                    {                    
                        // Removes every space, so "1 234" becomes "1234".
                        r[col] = ReplaceToNull(r[col].ToString(),' ');
                        // A cell of only spaces ends up empty here and is skipped, leaving the
                        // sheet cell untouched.
                        if (r[col].ToString() == "")
                        {
                            continue;
                        }
                        // The accounting style negative "(1234)" becomes "1234" and then "-1234";
                        // "(-5)" already has its sign and becomes "-5".
                        if(r[col].ToString().Substring(0,1) == "(")
                        {
                            r[col] = ReplaceToNull(r[col].ToString(),'(');
                            r[col] = ReplaceToNull(r[col].ToString(),')');
                            if(r[col].ToString().Substring(0,1) != "-")
                            {
                                r[col] = "-" + r[col].ToString();
                              
                            }
                        }
                        // Row offset 2 skips the header row that HDR=Yes consumed and converts to
                        // 1-based indexing; col + 1 converts to Excel's 1-based columns.
                        excel.Cells[row + 2, col + 1] = r[col].ToString();
                        // Format "#" shows the value as a whole number without group separators.
                        xlWorkSheet.get_Range(excel.Cells[row + 2, col + 1], excel.Cells[row + 2, col + 1]).NumberFormat = "#";
                    }
                }
                row++;
            }
            // Turning off alerts lets Save and Quit run without dialogs.
            excel.AlertBeforeOverwriting = false;
            excel.DisplayAlerts = false;
            excel.Application.Save(System.Type.Missing);
            excel.Application.Quit();

        }
        public static void ReFormat(string FilePath)
        {
            ReFormat(FilePath,null);
        }
        //read excel file
        private static DataTable ReadExcelFile(string FilePath)
        {
            DataTable dt = new DataTable();
            // Jet OLE DB is only available on Windows NT, so other platforms fail here before any
            // connection is attempted.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                throw new PlatformNotSupportedException("Microsoft.Jet.OLEDB.4.0 (Excel reader) only exists on Windows.");
            // HDR=Yes turns the first sheet row into column names, and IMEX=1 makes Jet read
            // mixed-type columns as text, so CheckCell sees the raw strings.
            OleDbConnection oconn = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";data source=" + FilePath);
            oconn.Open();
            DataTable tbSchema = oconn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            // Only the first table in the schema list is read. Its name is kept as the table name
            // so the same sheet is written to.
            String sSheetName = tbSchema.Rows[0]["TABLE_NAME"].ToString();
            // Doubling "]" keeps a sheet name containing a bracket inside one quoted identifier.
            OleDbDataAdapter data = new OleDbDataAdapter("select * from [" + sSheetName.Replace("]", "]]") + "]", oconn);
            data.Fill(dt);
            dt.TableName = sSheetName;
            oconn.Close();
            return dt;

        }
        //check cell content if string return false or not return true
        private static bool CheckCell(string cellContent)
        {
            if (cellContent == "" ||cellContent == null)
            {
                return false;
            }
            // Char.IsNumber also accepts non-ASCII numeric characters. A value of only "-" or "()"
            // passes. "12a" fails on 'a'.
            foreach(char c in cellContent.ToCharArray())
            {
                if (!Char.IsNumber(c) && !Char.IsWhiteSpace(c) && c != '(' && c != ')' && c != '-')
                {
                    return false;
                }
            }
            return true;
        }
        //remove char in  string
        private static string ReplaceToNull(string strSrc, char charRep)
        {
            string output = "";
            for (int i = 0; i < strSrc.Length; i++)
            {
                if (strSrc[i] != charRep)
                {
                    output += strSrc[i].ToString();
                }
            }
            return output;

        }
        /// <summary>
        /// ReleaseComObject returns the remaining reference count of the wrapper, so the loop calls
        /// it until every reference this process holds on the object is released.
        /// </summary>
        private static void CloseApp(object app)
        {
            int ReleaseCount = -1;
            do
            {
               ReleaseCount = Marshal.ReleaseComObject(app);
            }
            while (ReleaseCount != 0);
            
        }
        
        /// <summary>
        /// Because the Excel instance is new, Workbooks[1] is the file just opened. Sheets[1] is
        /// its first sheet and is cast to a worksheet.
        /// </summary>
        public static void OpenApp(ref Excel.ApplicationClass App,ref Excel.Workbook WBook, ref Excel._Worksheet worksheet, string sFileName)
        {
            App = new Excel.ApplicationClass();
            App.Workbooks.Open(sFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing
                , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            WBook = App.Application.Workbooks[1];
            worksheet = (Excel.Worksheet)(object)WBook.Sheets[1];


        }
        /// <summary>
        /// Returns silently when the file does not exist. Any COM failure is rethrown to the
        /// caller.
        /// </summary>
        public static void RemoveAllLinksOnFileExcel(string FilePath)
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            Excel.ApplicationClass App = null;
            Excel._Worksheet worksheet = null;
            Excel.Workbook WBook = null;
            try
            {
                OpenApp(ref App, ref WBook, ref worksheet, FilePath);
                foreach (Excel._Worksheet sheet in WBook.Worksheets)
                {
                    // Deleting link j shifts later links down one index, so a single for pass can
                    // miss some. The while loop repeats passes until the count reaches zero.
                    while (sheet.Hyperlinks.Count > 0)
                    {
                        for (int j = 1; j <= sheet.Hyperlinks.Count; j++)
                        {


                            // The range, font values and edge line styles are read before the
                            // delete so they can be written back onto the same cells afterwards.
                            Excel.Range range = sheet.Hyperlinks[j].Range;
                             Excel.Borders borders1 = range.Borders;
                             object BTopLineS = borders1[Excel.XlBordersIndex.xlEdgeTop].LineStyle;
                             object BBottomLineS = borders1[Excel.XlBordersIndex.xlEdgeBottom].LineStyle;
                             object BLeftLineS = borders1[Excel.XlBordersIndex.xlEdgeLeft].LineStyle;
                             object BRightLineS = borders1[Excel.XlBordersIndex.xlEdgeRight].LineStyle;


                            // Lưu định dạng font về trạng thái cũ vì nó mang định dang link (Thường là kiểu 
                            //chữ gạch dưới và có màu cồn lại chữ là màu đen )
                            object fontname = range.Font.Name;
                            object fontItalic = range.Font.Italic;
                            object fontBold = range.Font.Bold;
                            object fontSize = range.Font.Size;
                            object fontcolor = range.Font.Color;
                            

                            sheet.Hyperlinks[j].Delete();

                            range.Font.Name = fontname;
                            range.Font.Italic = fontItalic;
                            range.Font.Bold = fontBold;
                            range.Font.Size = fontSize;
                            range.Font.Color = fontcolor;

                            borders1[Excel.XlBordersIndex.xlEdgeTop].LineStyle = BTopLineS;
                            borders1[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = BBottomLineS;
                            borders1[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = BLeftLineS;
                            borders1[Excel.XlBordersIndex.xlEdgeRight].LineStyle = BRightLineS;


                        }
                    }
                }
                // Saves and quits Excel before releasing the worksheet, workbook and application
                // wrappers in that order.
                App.Visible = false;
                WBook.Save();
                App.Quit();
                CloseApp(worksheet);
                CloseApp(WBook);
                CloseApp(App);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Works on a running Excel instance whose active cell is set, otherwise it returns at
        /// once. It saves, quits and releases App, so the caller's reference cannot be used
        /// afterwards.
        /// </summary>
        public static void RemoveAllLinksOnFileExcel(Excel.ApplicationClass App)
        {
            if (App == null || App.ActiveCell == null)
            {
                return;
            }
            Excel._Worksheet worksheet = (Excel.Worksheet)(object)App.Sheets[1];
            Excel.Workbook WBook = App.Application.Workbooks[1];
            try
            {
                foreach (Excel._Worksheet sheet in WBook.Worksheets)
                {
                    while (sheet.Hyperlinks.Count > 0)
                    {
                        for (int j = 1; j <= sheet.Hyperlinks.Count; j++)
                        {


                            Excel.Range range = sheet.Hyperlinks[j].Range;
                            Excel.Borders borders1 = range.Borders;
                            object BTopLineS = borders1[Excel.XlBordersIndex.xlEdgeTop].LineStyle;
                            object BBottomLineS = borders1[Excel.XlBordersIndex.xlEdgeBottom].LineStyle;
                            object BLeftLineS = borders1[Excel.XlBordersIndex.xlEdgeLeft].LineStyle;
                            object BRightLineS = borders1[Excel.XlBordersIndex.xlEdgeRight].LineStyle;


                            // Lưu định dạng font về trạng thái cũ vì nó mang định dang link (Thường là kiểu 
                            //chữ gạch dưới và có màu cồn lại chữ là màu đen )
                            object fontname = range.Font.Name;
                            object fontItalic = range.Font.Italic;
                            object fontBold = range.Font.Bold;
                            object fontSize = range.Font.Size;
                            object fontcolor = range.Font.Color;
                            
                           
                            sheet.Hyperlinks[j].Delete();

                            range.Font.Name = fontname;
                            range.Font.Italic = fontItalic;
                            range.Font.Bold = fontBold;
                            range.Font.Size = fontSize;
                            range.Font.Color = fontcolor;

                            borders1[Excel.XlBordersIndex.xlEdgeTop].LineStyle = BTopLineS;
                            borders1[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = BBottomLineS;
                            borders1[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = BLeftLineS;
                            borders1[Excel.XlBordersIndex.xlEdgeRight].LineStyle = BRightLineS;


                        }
                    }
                }
                App.Visible = false;
                WBook.Save();
                App.Quit();
                CloseApp(worksheet);
                CloseApp(WBook);
                CloseApp(App);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        
        /// <summary>
        /// Converts separators from the ones held in frmParent.m_strSepaNumber and m_strDecimal to
        /// the current culture's. The group separator is first parked as "!!" so the decimal
        /// replacement cannot collide with it.
        /// </summary>
        public static void FormatDecimal(string FilePath)
        {
            if (!File.Exists(FilePath))
            {
                return;
            }
            
            string sp;
            string dc;
            sp = frmParent.m_strSepaNumber;
            dc = frmParent.m_strDecimal;
            System.Globalization.NumberFormatInfo nfi = System.Globalization.NumberFormatInfo.CurrentInfo;
            // If the stored group separator equals the current decimal separator, the current
            // group separator is used on the way back; otherwise sp is restored unchanged.
            string tempstrSepaNumber = sp == nfi.NumberDecimalSeparator ? nfi.NumberGroupSeparator : sp;
            string tempstrDecimal = nfi.NumberDecimalSeparator;


            Excel.ApplicationClass App = null;
            Excel._Worksheet worksheet = null;
            Excel.Workbook WBook = null;
            try
            {
                OpenApp(ref App, ref WBook, ref worksheet, FilePath);
                // A single space in sp or dc means that replacement pass is skipped.
                if (sp != " ")
                {
                     // App.Cells is the active sheet, so only that sheet is changed. With sp ","
                     // the text "1,234.5" becomes "1!!234.5".
                     App.Cells.Replace(sp, "!!", Excel.XlLookAt.xlPart, Excel.XlSearchOrder.xlByRows, false, false);
                }
              
                if (dc != " ")
                {
                     // With dc "." and a current decimal separator of ",", "1!!234.5" becomes
                     // "1!!234,5".
                     App.Cells.Replace(dc, nfi.NumberDecimalSeparator, Excel.XlLookAt.xlPart, Excel.XlSearchOrder.xlByRows, false, false);
                }

               
                
                if (sp != " ")
                {

                     // The parked "!!" marks go back to sp, or to the current group separator when
                     // sp equals the current decimal separator. Example: "1!!234,5" becomes
                     // "1.234,5" when the current decimal separator is "," and group is ".".
                     App.Cells.Replace(@"!!", tempstrSepaNumber, Excel.XlLookAt.xlPart, Excel.XlSearchOrder.xlByRows, false, false);
                }
               
                // Saves the workbook in place and releases the COM objects, as in
                // RemoveAllLinksOnFileExcel.
                App.Visible = false;
                WBook.Save();
                App.Quit();
                CloseApp(worksheet);
                CloseApp(WBook);
                CloseApp(App);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
