/*
 * Exports one month's or one quarter's VAT invoices into an Excel workbook, as either the sales
 * list or the purchase list, starting from a template held in resources. Picking the save path
 * runs the SQL builders and stores five DataTables in fields. The export button then copies the
 * templates to the temp folder and starts a worker thread. The worker opens the template through
 * Excel interop, inserts and fills rows for each group in a fixed order, writes group subtotals
 * and saves a copy at the chosen path. flush and close then release the COM objects, end Excel and
 * reset the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using IFS2008_Controls;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using IFS2008_Util;
using KETOAN.Properties;

namespace KETOAN
{
    /// <summary>
    /// All interop state and query results are kept in instance fields, so a form runs only one
    /// export at a time. btnExportToExcel_Click enforces this by checking whether the worker thread
    /// is still alive.
    /// </summary>
    public class frmExportThueToExcel : frmCNCT_KT_Parent
    {
        /// <summary>
        /// The sheet, the last range touched and the Excel application are shared by
        /// openExcelWrite, setValueCells and setValueCell. flush releases all three and sets them
        /// to null.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet;
        private Microsoft.Office.Interop.Excel.Range excelRange;
        private Microsoft.Office.Interop.Excel.Application excelApp;
        /// <summary>
        /// Reset just before Excel is started. close passes it to CSupportMethod.killProcess
        /// together with the process name EXCEL.
        /// </summary>
        private DateTime timeAppStarted = System.DateTime.Now;
        private String myPath = "";
        /// <summary>
        /// Month is the single month used by tblExportExcel. MonthStart and MonthEnd bound the
        /// inclusive month range used by tblExportExcelQuy. btnPath_SaveExcel_Click sets them from
        /// the period combo before either builder runs; for example, "Q2 - Quý 2" gives 4 and 6.
        /// </summary>
        private int Month = 1;
        private int MonthStart = 1;
        private int MonthEnd = 1;
        /// <summary>
        /// Worker thread that runs run. The export button starts a new one only when none is alive,
        /// and close aborts it.
        /// </summary>
        private Thread t;
        /// <summary>
        /// Set to false when an export starts and to true only after SaveAs, Close and Quit all
        /// succeed. HideImagesWait shows the success message only when it is true.
        /// </summary>
        private bool exportOk;
        /// <summary>
        /// Five result sets, loaded when the save path is picked, in the order the groups are
        /// written to the sheet. For the sales list they hold the VR0, VR1, 5%, 10% and VR4
        /// queries. For the purchase list they hold the '01', '02', '03' and '04' queries, then the
        /// VK7 query.
        /// </summary>
        private DataTable tblGTGT,tblGTGT_0,tblGTGT_5,tblGTGT_10,tblGTGT_15;
        /// <summary>
        /// Running totals of DSOCHUAVAT and TIEN_THUE for the group being written. openExcelWrite
        /// writes them under the group and then resets them to 0. sumTIEN_THUE also uses -1 as a
        /// marker meaning the tax subtotal is left unwritten.
        /// </summary>
        private decimal sumDSOCHUAVAT;
        private decimal sumTIEN_THUE;

        private System.ComponentModel.IContainer components = null;
        private IFS2008_Controls.IFS2008_ComboBox cbbLoaiBK;
        private IFS2008_Controls.IFS2008_ComboBox cbbMonth_ExportExcel;
        private IFS2008_Controls.IFS2008_TextBox txtPath_SaveExcel;
        private IFS2008_Controls.IFS2008_ButtonText btnPath_SaveExcel;
        private IFS2008_Controls.IFS2008_Button btnExportToExcel;
        private IFS2008_Controls.IFS2008_Button btnExit;
        private System.Windows.Forms.SaveFileDialog saveFileExcel;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_PictureBox pb_wait;
        private IFS2008_Controls.IFS2008_Label lblProcess;

        public frmExportThueToExcel()
        {
            InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // A click while the worker thread is still alive does nothing, so two exports never
            // run at once.
            if (t != null && t.IsAlive) return;
            // The path box is read-only and is filled only by the dialog's FileOk handler. Since
            // btnPath_SaveExcel_Click loads the tables before opening that dialog, a non-empty
            // path means the data has been queried.
            if (!txtPath_SaveExcel.Text.Trim().Equals(""))
            {
                // Both templates are written from resources on every click, overwriting any copy
                // left in the temp folder. HideImagesWait deletes them when the export ends.
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "Bangkebanra.xls"), Resources.Bangkebanra);
                File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "Bangkemuavao.xls"), Resources.Bangkemuavao);
                // Index 0 is the sales list and any other index is the purchase list, matching how
                // btnPath_SaveExcel_Click chose the tables for the same combo.
                if (cbbLoaiBK.SelectedIndex == 0)
                {
                    // The existence check comes after the write. A missing file ends the click
                    // with an error, and no thread is started.
                    if (File.Exists(Path.Combine(Path.GetTempPath(), "Bangkebanra.xls")))
                    {
                        myPath = Path.Combine(Path.GetTempPath(), "Bangkebanra.xls");
                    }
                    else
                    {
                        alert.showDialog("không tồn tại file temp Bangkebanra.xls", alertStyle.ERROR);
                        return;
                    }
                }
                else
                {
                    if (File.Exists(Path.Combine(Path.GetTempPath(), "Bangkemuavao.xls")))
                    {
                        myPath = Path.Combine(Path.GetTempPath(), "Bangkemuavao.xls");
                    }
                    else
                    {
                        alert.showDialog("không tồn tại file temp Bangkemuavao.xls", alertStyle.ERROR);
                        return;    
                    }
                }
                // openExcelWrite reads the target path from the dialog's FileName, so it is copied
                // from the box here before the worker starts.
                saveFileExcel.FileName = txtPath_SaveExcel.Text;
                // The export runs off the UI thread while Excel works, and the worker updates
                // controls through Invoke.
                t = new Thread(run);
                t.Start();
            }
        }

        #region Save Excel
        /// <summary>
        /// Fills the combos, hides the wait image and hooks FileOk, so that a confirmed dialog
        /// copies its file name into the read-only path box.
        /// </summary>
        private void frmExportThueToExcel_Load(object sender, EventArgs e)
        {
            loadCbbMonthExportExcel();
            pb_wait.Visible = false;
            this.saveFileExcel.FileOk += new System.ComponentModel.CancelEventHandler(saveFileExecl_FileOk);
        }

        void saveFileExecl_FileOk(object sender, CancelEventArgs e)
        {
            txtPath_SaveExcel.Text = saveFileExcel.FileName;
        }
        #region Nhóm hàm Export Excel

        /// <summary>
        /// Sorted is turned off before the items are added, so the twelve months stay in order,
        /// followed by Q1 to Q4. cbbLoaiBK keeps the designer's Sorted setting, but its two items
        /// sort into the order they are added, so index 0 stays the sales list.
        /// </summary>
        private void loadCbbMonthExportExcel()
        {
            cbbMonth_ExportExcel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbMonth_ExportExcel.Sorted = false;
            for (int i = 1; i <= 12; i++)
            {
                cbbMonth_ExportExcel.Items.Add(i + " - Tháng " + i);
            }
            for (int i = 1; i <= 4; i++)
            {
                cbbMonth_ExportExcel.Items.Add("Q" + i + " - Quý " + i);
            }
            // Index 0 makes month 1 the default period.
            cbbMonth_ExportExcel.SelectedIndex = 0;
            cbbLoaiBK.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbLoaiBK.Items.Add("Bảng kê bán ra");
            cbbLoaiBK.Items.Add("Bảng kê mua vào");
            cbbLoaiBK.SelectedIndex = 0;
        }

        /*----------------------------------------------
         *          Xử lý nút chọn Excel File
         * ---------------------------------------------*/
        private void btnPath_SaveExcel_Click(object sender, EventArgs e)
        {
            // The export data is queried here, before the dialog opens, for the period and list
            // type selected at that moment. Changing either combo afterwards has no effect until a
            // path is picked again. Any period text containing "Q" is a quarter, and its first two
            // characters pick the month range.
            if (cbbMonth_ExportExcel.Text.Contains("Q"))
            {
                if (cbbMonth_ExportExcel.Text.Substring(0, 2) == "Q1")
                {
                    MonthStart = 1;
                    MonthEnd = 3;
                }
                else if (cbbMonth_ExportExcel.Text.Substring(0, 2) == "Q2")
                {
                    MonthStart = 4;
                    MonthEnd = 6;
                }
                else if (cbbMonth_ExportExcel.Text.Substring(0, 2) == "Q3")
                {
                    MonthStart = 7;
                    MonthEnd = 9;
                }
                else if (cbbMonth_ExportExcel.Text.Substring(0, 2) == "Q4")
                {
                    MonthStart = 10;
                    MonthEnd = 12;
                }
                if (cbbLoaiBK.SelectedIndex == 0)
                {
                    // The suggested file name joins a fixed prefix with the combo text, giving for
                    // example "Bang ke ban ra_TQ1 - Quý 1".
                    saveFileExcel.FileName = "Bang ke ban ra_T" + cbbMonth_ExportExcel.Text;
                    // The quarterly builder is called once per group, in the order the groups are
                    // written to the sheet. The empty key selects the VR0 rows.
                    tblGTGT = this.tblExportExcelQuy("");
                    tblGTGT_0 = this.tblExportExcelQuy("0%");
                    tblGTGT_5 = this.tblExportExcelQuy("5%");
                    tblGTGT_10 = this.tblExportExcelQuy("10%");
                    tblGTGT_15 = this.tblExportExcelQuy("HHDV_KhongKhaiBanRa");
                }
                else
                {
                    saveFileExcel.FileName = "Bang ke mua vao_T" + cbbMonth_ExportExcel.Text;
                    // The purchase keys pick MA_LHHDV '01' without VK7, then '02', '03' and '04',
                    // and finally VK7.
                    tblGTGT = this.tblExportExcelQuy("SXKD_ChiuThue");
                    tblGTGT_0 = this.tblExportExcelQuy("SXKD_KhongChiuThue");
                    tblGTGT_5 = this.tblExportExcelQuy("SXKD_ChiuThue_KhongChiuThue");
                    tblGTGT_10 = this.tblExportExcelQuy("DUAN_DAUTU");
                    tblGTGT_15 = this.tblExportExcelQuy("HHDV_KhongKhaiMuaVao");
                }
            }

            else
            {
                // The first two characters hold the month number, with a trailing space for single
                // digits. "3 - Tháng 3" gives "3 ", which trims to 3, and "11 - Tháng 11" gives
                // 11.
                Month = Convert.ToInt32(cbbMonth_ExportExcel.Text.Substring(0, 2).Trim());
                if (cbbLoaiBK.SelectedIndex == 0)
                {
                    saveFileExcel.FileName = "Bang ke ban ra_T" + cbbMonth_ExportExcel.Text;
                    // The same five keys as in the quarter branch, but each query is filtered on
                    // Month alone.
                    tblGTGT = this.tblExportExcel("");
                    tblGTGT_0 = this.tblExportExcel("0%");
                    tblGTGT_5 = this.tblExportExcel("5%");
                    tblGTGT_10 = this.tblExportExcel("10%");
                    tblGTGT_15 = this.tblExportExcel("HHDV_KhongKhaiBanRa");
                }
                else
                {
                    saveFileExcel.FileName = "Bang ke mua vao_T" + cbbMonth_ExportExcel.Text;
                    tblGTGT = this.tblExportExcel("SXKD_ChiuThue");
                    tblGTGT_0 = this.tblExportExcel("SXKD_KhongChiuThue");
                    tblGTGT_5 = this.tblExportExcel("SXKD_ChiuThue_KhongChiuThue");
                    tblGTGT_10 = this.tblExportExcel("DUAN_DAUTU");
                    tblGTGT_15 = this.tblExportExcel("HHDV_KhongKhaiMuaVao");
                }
            }
            // The dialog result is not checked. Only FileOk, raised when a name is confirmed,
            // updates the path box. A cancelled dialog therefore leaves the box as it was, while
            // the tables above have already been replaced.
            saveFileExcel.Filter = "Excel file |*.xls";
            saveFileExcel.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread. The wait indicator is shown through Invoke because the
        /// controls belong to the UI thread, and then openExcelWrite performs the export.
        /// </summary>
        private void run()
        {
            MethodInvoker t = new MethodInvoker(showImagesWait);
            this.Invoke(t);
            this.openExcelWrite();
            this.Invoke(t);
        }

        /// <summary>
        /// Called through Invoke from run, so it runs on the UI thread.
        /// </summary>
        private void showImagesWait()
        {
            lblProcess.Text = "Đang kết xuất số liệu";
            pb_wait.Visible = true;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from close and from the error paths. Clearing the
        /// path box forces a new pick, and therefore a fresh query, before the next export. The
        /// temp templates are deleted, and any failure while deleting them is ignored.
        /// </summary>
        private void HideImagesWait()
        {
            lblProcess.Text = "";
            txtPath_SaveExcel.Text = "";
            pb_wait.Visible = false;
            try
            {
                if (File.Exists(Path.Combine(Path.GetTempPath(), "Bangkebanra.xls"))) File.Delete(Path.Combine(Path.GetTempPath(), "Bangkebanra.xls"));
                if (File.Exists(Path.Combine(Path.GetTempPath(), "Bangkemuavao.xls"))) File.Delete(Path.Combine(Path.GetTempPath(), "Bangkemuavao.xls"));
            }
            catch { }
            if (exportOk)
                alert.showDialog("Kết xuất thành công",alertStyle.INFORMATION);
        }

        /// <summary>
        /// Fills the template in Excel and saves it under the chosen path. Every return path calls
        /// flush, either directly or through the finally block, so the COM objects are released and
        /// the form is reset whether or not the export worked.
        /// </summary>
        private void openExcelWrite()
        {
            try
            {
                exportOk = false;
                // Recorded before Excel starts, so close can pass it on with the process name.
                timeAppStarted = System.DateTime.Now;
                try
                {
                    // Creating the Application starts Excel through COM. Any failure here is
                    // reported as Office not being installed.
                    excelApp = new Excel.Application();
                }
                catch (Exception)
                {
                    alert.showDialog("Bạn chưa cài office", alertStyle.ERROR);
                    this.flush();
                    return;
                }
                // The code expects each group in the template to have one data row directly above
                // its subtotal row. index_temp tracks the subtotal row of the current group.
                // Starting from 16 and adding 3 per group puts the first subtotal at row 19 and
                // its data row at 18.
                int index, index_temp;
                index = 19;
                index_temp = 16;
                // The template is opened read-only (third argument true). Output reaches disk only
                // through SaveAs to the user's path, so the temp copy is not changed.
                excelApp.Workbooks.Open(myPath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true);

                // All cell writes go to the first sheet.
                excelWorkSheet = (Excel.Worksheet)excelApp.Sheets[1];

                // The tables are added in group order. A DataTable can belong to only one DataSet,
                // so each export needs freshly queried tables, which the cleared path box makes
                // happen.
                DataSet dataSet = new DataSet();
                
                dataSet.Tables.Add(tblGTGT);
                dataSet.Tables.Add(tblGTGT_0);
                dataSet.Tables.Add(tblGTGT_5);
                dataSet.Tables.Add(tblGTGT_10);
                dataSet.Tables.Add(tblGTGT_15);
                for (int i = 0; i < dataSet.Tables.Count; i++)
                {
                    // Example with three rows in the first group: index_temp and index become 19,
                    // and two rows are inserted at row 19. index_temp then reaches 21, the data
                    // goes to rows 18, 19 and 20, and the subtotals go to row 21. The next group
                    // starts at index 24.
                    index_temp += 3;
                    index = index_temp;
                    // Column 2 is used only to reach the whole row, where new rows are inserted
                    // and the subtotal row is pushed down.
                    excelRange = (Excel.Range)excelWorkSheet.Cells[index, 2];
                    Excel.Range xlRng = excelRange.EntireRow;
                    DataTable tblSource = (DataTable)dataSet.Tables[i];
                    // One row fewer than the table holds is inserted, because the template's own
                    // data row takes the first record. A one-row table inserts nothing, writes to
                    // row 18 and puts its subtotal in row 19.
                    for (int j = 0; j < tblSource.Rows.Count - 1; j++)
                    {
                        xlRng.Insert(Excel.XlInsertShiftDirection.xlShiftDown,
                            System.Type.Missing);
                        index_temp += 1;
                    }
                    int indexRowTable = 0;
                    // An empty table inserts and writes nothing, so the template's blank data row
                    // and subtotal row stay as they are. index_temp still advances by 3, so when
                    // the first group is empty the second group's subtotal row is 22.
                    if (tblSource.Rows.Count > 0)
                    {
                        // Writes sheet rows from index-1 up to index_temp-1, one per table row, in
                        // the query's order.
                        for (int rowCells = index - 1; rowCells < index_temp; rowCells++)
                        {
                            try
                            {
                                setValueCells(rowCells,indexRowTable,tblSource);
                            }
                            catch (Exception)
                            {
                                throw;    
                            }
                            indexRowTable += 1;
                        }

                        try
                        {
                            // Every non-empty group gets a net subtotal in column 10. Column 12 is
                            // skipped when setValueCells left sumTIEN_THUE at -1, as happens for
                            // the sales VR0 group, whose rows all carry that code. Resetting both
                            // sums keeps one group's totals out of the next.
                            setValueCell(sumDSOCHUAVAT, index_temp, 10);
                            if(sumTIEN_THUE != -1)
                                setValueCell(sumTIEN_THUE, index_temp, 12);
                            sumDSOCHUAVAT = 0;
                            sumTIEN_THUE = 0;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error while filling cells is shown in full and ends the export without
                // saving.
                alert.showDialog(ex.ToString(),alertStyle.ERROR);
                MethodInvoker t = new MethodInvoker(HideImagesWait);
                this.Invoke(t);
                this.flush();
                return;
            }

            // An existing file at the target path is deleted before SaveAs. If it cannot be
            // deleted, for example because it is open, the export stops with a message.
            if (File.Exists(saveFileExcel.FileName))
            {
                try
                {
                    File.Delete(saveFileExcel.FileName);
                }
                catch (Exception)
                {
                    alert.showDialog("File đã tồn tại đang mở hoặc không thể truy cập",alertStyle.ERROR);
                    MethodInvoker t = new MethodInvoker(HideImagesWait);
                    this.Invoke(t);
                    this.flush();
                    return;
                }
            }
            try
            {
                // Saves without a backup copy and without changing the access mode, then closes
                // the workbook and quits Excel. exportOk becomes true only when all three steps
                // succeed.
                excelApp.Workbooks[1].SaveAs(saveFileExcel.FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                excelApp.Workbooks.Close();
                excelApp.Application.Quit();
                exportOk = true;
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(),alertStyle.ERROR);
                MethodInvoker t = new MethodInvoker(HideImagesWait);
                this.Invoke(t);
                this.flush();
                return;
            }

            finally
            {
                // After a successful save, this finally block is what calls flush.
                this.flush();
            }
        }

        /// <summary>
        /// Writes one table row into one sheet row, columns 3 to 13, and adds its amounts to the
        /// group sums. The column names must match those selected by both SQL builders. The tax
        /// rate and tax amount, in columns 11 and 12, depend on THUE_XUAT and the trimmed MA_THUE.
        /// </summary>
        private void setValueCells(int indexrow, int indexrowinTable, DataTable tblSource)
        {
            excelWorkSheet = (Excel.Worksheet)excelApp.Sheets[1];

            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 3];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["MA_MAUHDON"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 4];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["SERIE_VAT"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 5];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["SOHD_KH"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 6];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["NGAYHD_KH"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 7];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["TEN_DTPN"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 8];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["MASO_VAT"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 9];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["TEN_HHDV"];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 10];
            // The net amount is written as it comes, null included, but only non-null values are
            // added to sumDSOCHUAVAT.
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["DSOCHUAVAT"];
            if (tblSource.Rows[indexrowinTable]["DSOCHUAVAT"] != System.DBNull.Value)
            {
                sumDSOCHUAVAT += Convert.ToDecimal(tblSource.Rows[indexrowinTable]["DSOCHUAVAT"]);
            }
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 11];
            // A row with no rate that is not VR0 or VK0 gets 0 in both the rate and tax cells. Any
            // TIEN_THUE it carries still counts toward the subtotal.
            if (tblSource.Rows[indexrowinTable]["THUE_XUAT"] == System.DBNull.Value && !tblSource.Rows[indexrowinTable]["MA_THUE"].ToString().Trim().Equals("VR0") && !tblSource.Rows[indexrowinTable]["MA_THUE"].ToString().Trim().Equals("VK0"))
            {
                excelRange.Value2 = 0;
                excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 12];
                excelRange.Value2 = 0;
                if (sumTIEN_THUE == -1) sumTIEN_THUE = 0;
                if (tblSource.Rows[indexrowinTable]["TIEN_THUE"] != System.DBNull.Value)
                {
                    sumTIEN_THUE += Convert.ToDecimal(tblSource.Rows[indexrowinTable]["TIEN_THUE"]);
                }
            }
            else if (tblSource.Rows[indexrowinTable]["THUE_XUAT"] != System.DBNull.Value && !tblSource.Rows[indexrowinTable]["MA_THUE"].ToString().Trim().Equals("VR0") && !tblSource.Rows[indexrowinTable]["MA_THUE"].ToString().Trim().Equals("VK0"))
            {
                // Rates are stored as whole percentages and written as fractions, so a THUE_XUAT
                // of 10 puts 0.1 in column 11. A -1 marker left by an earlier VR0 or VK0 row is
                // cleared first. For example, a VR0 row followed by a 10% row with tax 50 moves
                // the sum from 0 to -1, then to 0, then to 50.
                if (sumTIEN_THUE == -1) sumTIEN_THUE = 0;
                excelRange.Value2 = Convert.ToDecimal(tblSource.Rows[indexrowinTable]["THUE_XUAT"]) / 100;
                excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 12];
                excelRange.Value2 = tblSource.Rows[indexrowinTable]["TIEN_THUE"];
                if (tblSource.Rows[indexrowinTable]["TIEN_THUE"] != System.DBNull.Value)
                {
                    sumTIEN_THUE += Convert.ToDecimal(tblSource.Rows[indexrowinTable]["TIEN_THUE"]);
                }
            }
            else
            {
                // VR0 and VK0 rows leave the rate and tax cells as the template has them. They
                // mark the group's tax subtotal as unwritten only while no tax has been added in
                // the group.
                if (sumTIEN_THUE == 0) sumTIEN_THUE = -1;
            }
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexrow, 13];
            excelRange.Value2 = tblSource.Rows[indexrowinTable]["GHICHU"];
        }

        /// <summary>
        /// Writes one value into one cell of the first sheet. openExcelWrite uses it for the group
        /// subtotals.
        /// </summary>
        private void setValueCell(Object value, int indexRow, int indexCol)
        {
            excelWorkSheet = (Excel.Worksheet)excelApp.Sheets[1];
            excelRange = (Excel.Range)excelWorkSheet.Cells[indexRow, indexCol];
            excelRange.Value2 = value;
        }

        /// <summary>
        /// Builds and runs the query for one group in a single month. It joins two sources with
        /// UNION ALL. The first is CTU_GTGT rows linked to CTKT, filtered on the month of NGAY_HT.
        /// The second is CTU_NXHH rows linked to HDON_NX, filtered on the month of NGAY_VAOSO, and
        /// it requires an invoice number, an invoice date and a serial. Both keep only invoices
        /// dated in the year frmParent.m_strNamBC. Both select lists must keep the same twelve
        /// columns in the same order.
        /// </summary>
        private DataTable tblExportExcel(String loaiGTGT)
        {
            String sqlGTGT_ano = "";
            String sqlGTGT_not = "";
            sqlGTGT_ano += " select \"SOHD_KH\",\"NGAYHD_KH\",\"MA_MAUHDON\",\"SERIE_VAT\",\"TEN_DTPN\",\"TEN_HHDV\",";
            // GHICHU joins MA_CTU, SO_CTU and the posting date, formatted DD/MM/YYYY, with dashes
            // between them.
            sqlGTGT_ano += "\"MA_THUE\",\"MASO_VAT\",\"THUE_XUAT\",\"TIEN_THUE\",\"DSOCHUAVAT\",\"MA_CTU\" || '-' || \"SO_CTU\" || '-' || to_char(\"NGAY_HT\",'DD/MM/YYYY') as \"GHICHU\" from \"CTU_GTGT\",";
            sqlGTGT_ano += " \"CTKT\" where \"CTKT\".\"PR_KEY\" = \"CTU_GTGT\".\"FR_KEY\" and  date_part('year', \"NGAYHD_KH\") = " + frmParent.m_strNamBC;
            // The second source looks up the partner name and VAT number in DM_DTPN by MA_DTPN,
            // and returns the item name TEN_VTU as TEN_HHDV.
            sqlGTGT_not += " select \"SOHD_KH\",\"NGAYHD_KH\",\"MA_MAUHDON\",\"SERIE_VAT\",(select \"TEN_DTPN\"  from \"DM_DTPN\" where \"MA_DTPN\" = \"CTU_NXHH\".\"MA_DTPN\") as \"TEN_DTPN\",\"TEN_VTU\" as \"TEN_HHDV\",";
            sqlGTGT_not += "\"MA_THUE\",(select \"MASO_VAT\"  from \"DM_DTPN\" where \"MA_DTPN\" = \"CTU_NXHH\".\"MA_DTPN\") as \"MASO_VAT\",\"THUE_XUAT\",\"TIEN_THUE\",\"DSOCHUAVAT\",";
            sqlGTGT_not += "\"MA_CTU\" || '-' || \"SO_CTU\" || '-' || to_char(\"NGAY_VAOSO\",'DD/MM/YYYY') as \"GHICHU\" from \"CTU_NXHH\",";
            sqlGTGT_not += " \"HDON_NX\" where \"CTU_NXHH\".\"PR_KEY\" = \"HDON_NX\".\"FR_KEY\" and  date_part('year', \"NGAYHD_KH\") = " + frmParent.m_strNamBC;

            // Each case appends its group filters to both halves, ends the first half with UNION
            // ALL and then appends the second half. Sales keys use tax codes from DM_THUE with
            // VAT_DAUVAO false. Purchase keys use VAT_DAUVAO true and split on MA_LHHDV '01' to
            // '04'.
            switch (loaiGTGT)
            {
                #region Bang ke ban ra => thue GTGT dau ra
                case "": //Hàng hoá dịch vụ không chịu thuế
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VR0' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;

                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" = 'VR0' ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "HHDV_KhongKhaiBanRa": //Hàng hoá dịch vụ không khai báo, Hàng hoá dịch vụ không phải tổng hợp trên tờ khai 01/GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VR4' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;

                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" = 'VR4' ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "0%":
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VR1'  ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;

                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" = 'VR1' ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "5%":
                    // The 5% and 10% groups filter on the rate value, and the first source also
                    // keeps VR4 rows out.
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VR4' ";
                    sqlGTGT_ano += " and \"THUE_XUAT\" = 5 ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;

                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"THUE_XUAT\" = 5 ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "10%":
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VR4' ";
                    sqlGTGT_ano += " and \"THUE_XUAT\" = 10 ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;

                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"THUE_XUAT\" = 10 ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;
                #endregion

                #region Bang ke mua vao => thue GTGT dau vao
                // In this group, only the first source excludes VK7.
                case "SXKD_ChiuThue": //Hàng hóa, dịch vụ dùng riêng cho SXKD chịu thuế GTGT đủ điều kiện khấu trừ thuế
                    sqlGTGT_ano += " and \"MA_THUE\" <>'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "HHDV_KhongKhaiMuaVao": // Hàng hoá dịch vụ không kê khai  theo tờ khai 01GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;
                    // The VK7 filter for the second source is added before UNION ALL is appended
                    // to the first string. The two strings are built separately, so this order
                    // changes nothing in the final query.
                    sqlGTGT_not += " and \"MA_THUE\" = 'VK7' ";


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "SXKD_KhongChiuThue": //Hàng hoá dịch vụ dùng riêng cho SXKD chịu thuế và không chịu thuế  ghi trên dòng SXKD không chịu thuế trên tờ khai GTGT đủ điều kiện khấu trừ thuế
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '02'";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '02' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "SXKD_ChiuThue_KhongChiuThue": //Hàng hoá, dịch vụ dùng chung cho SXKD chịu thuế và  không chịu thuế đủ điều kiện khấu trừ thuế ghi trên dòng 23 Tờ khai GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '03'";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;


                    sqlGTGT_ano += " Union All";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '03' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "DUAN_DAUTU": //Hàng hoá, dịch vụ mua vào phục vụ trực tiếp cho dự  án đầu tư đủ điều kiện khấu trừ thuế ghi trên dòng 25 Tờ khai GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '04' ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  = " + Month;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '04' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  = " + Month;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;
                #endregion
            }
            // The ORDER BY follows the second source, so it sorts the whole union by invoice date
            // and then by invoice number. Every case ends with a trailing space before it.
            sqlGTGT_ano += "order by \"NGAYHD_KH\",\"SOHD_KH\" ";
            return m_getData.GetDataTableBySql(sqlGTGT_ano);
        }

        /// <summary>
        /// The same query as tblExportExcel, except that the month filters take the inclusive range
        /// MonthStart to MonthEnd. For Q3, both sources keep months 7, 8 and 9.
        /// </summary>
        private DataTable tblExportExcelQuy(String loaiGTGT)
        {
            String sqlGTGT_ano = "";
            String sqlGTGT_not = "";
            sqlGTGT_ano += " select \"SOHD_KH\",\"NGAYHD_KH\",\"MA_MAUHDON\",\"SERIE_VAT\",\"TEN_DTPN\",\"TEN_HHDV\",";
            sqlGTGT_ano += "\"MA_THUE\",\"MASO_VAT\",\"THUE_XUAT\",\"TIEN_THUE\",\"DSOCHUAVAT\",\"MA_CTU\" || '-' || \"SO_CTU\" || '-' || to_char(\"NGAY_HT\",'DD/MM/YYYY') as \"GHICHU\" from \"CTU_GTGT\",";
            sqlGTGT_ano += " \"CTKT\" where \"CTKT\".\"PR_KEY\" = \"CTU_GTGT\".\"FR_KEY\" and  date_part('year', \"NGAYHD_KH\") = " + frmParent.m_strNamBC;
            sqlGTGT_not += " select \"SOHD_KH\",\"NGAYHD_KH\",\"MA_MAUHDON\",\"SERIE_VAT\",(select \"TEN_DTPN\"  from \"DM_DTPN\" where \"MA_DTPN\" = \"CTU_NXHH\".\"MA_DTPN\") as \"TEN_DTPN\",\"TEN_VTU\" as \"TEN_HHDV\",";
            sqlGTGT_not += "\"MA_THUE\",(select \"MASO_VAT\"  from \"DM_DTPN\" where \"MA_DTPN\" = \"CTU_NXHH\".\"MA_DTPN\") as \"MASO_VAT\",\"THUE_XUAT\",\"TIEN_THUE\",\"DSOCHUAVAT\",";
            sqlGTGT_not += "\"MA_CTU\" || '-' || \"SO_CTU\" || '-' || to_char(\"NGAY_VAOSO\",'DD/MM/YYYY') as \"GHICHU\" from \"CTU_NXHH\",";
            sqlGTGT_not += " \"HDON_NX\" where \"CTU_NXHH\".\"PR_KEY\" = \"HDON_NX\".\"FR_KEY\" and  date_part('year', \"NGAYHD_KH\") = " + frmParent.m_strNamBC;

            switch (loaiGTGT)
            {
                #region Bang ke ban ra => thue GTGT dau ra
                case "": //Hàng hoá dịch vụ không chịu thuế
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VR0' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;
                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" = 'VR0' ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "HHDV_KhongKhaiBanRa": //Hàng hoá dịch vụ không khai báo, Hàng hoá dịch vụ không phải tổng hợp trên tờ khai 01/GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VR4' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;
                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" = 'VR4' ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "0%":
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VR1'  ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;
                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" = 'VR1' ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "5%":
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VR4' ";
                    sqlGTGT_ano += " and \"THUE_XUAT\" = 5 ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;
                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"THUE_XUAT\" = 5 ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "10%":
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VR4' ";
                    sqlGTGT_ano += " and \"THUE_XUAT\" = 10 ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;
                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"THUE_XUAT\" = 10 ";
                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = false ) ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;
                #endregion

                #region Bang ke mua vao => thue GTGT dau vao

                case "SXKD_ChiuThue": //Hàng hóa, dịch vụ dùng riêng cho SXKD chịu thuế GTGT đủ điều kiện khấu trừ thuế
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "HHDV_KhongKhaiMuaVao": // Hàng hoá dịch vụ không kê khai  theo tờ khai 01GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" = 'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"MA_THUE\" = 'VK7' ";


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '01' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "SXKD_KhongChiuThue": //Hàng hoá dịch vụ dùng riêng cho SXKD chịu thuế và không chịu thuế  ghi trên dòng SXKD không chịu thuế trên tờ khai GTGT đủ điều kiện khấu trừ thuế
                    // Unlike the monthly builder, the first source here excludes VK7 in the '02',
                    // '03' and '04' groups as well as in '01'.
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '02'";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '02' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "SXKD_ChiuThue_KhongChiuThue": //Hàng hoá, dịch vụ dùng chung cho SXKD chịu thuế và  không chịu thuế đủ điều kiện khấu trừ thuế ghi trên dòng 23 Tờ khai GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '03'";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '03' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;

                case "DUAN_DAUTU": //Hàng hoá, dịch vụ mua vào phục vụ trực tiếp cho dự  án đầu tư đủ điều kiện khấu trừ thuế ghi trên dòng 25 Tờ khai GTGT
                    sqlGTGT_ano += " and \"MA_THUE\" <> 'VK7' ";
                    sqlGTGT_ano += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '04' ";
                    sqlGTGT_ano += " and date_part('month', \"NGAY_HT\")  >= " + MonthStart + " and date_part('month', \"NGAY_HT\")  <= " + MonthEnd;


                    sqlGTGT_ano += " Union All";

                    sqlGTGT_not += " and \"MA_THUE\" in ( select \"MA_THUE\" from \"DM_THUE\" where \"VAT_DAUVAO\" = true ) and \"MA_LHHDV\" = '04' ";
                    sqlGTGT_not += " and date_part('month', \"NGAY_VAOSO\")  >= " + MonthStart + " and date_part('month', \"NGAY_VAOSO\")  <= " + MonthEnd;
                    sqlGTGT_not += " and \"SOHD_KH\" is not null and \"SOHD_KH\" <> '' and \"NGAYHD_KH\" is not null ";
                    sqlGTGT_not += " and \"SERIE_VAT\" is not null and \"SERIE_VAT\" <>'' ";
                    sqlGTGT_ano += sqlGTGT_not;
                    break;
                #endregion
            }
            sqlGTGT_ano += "order by \"NGAYHD_KH\",\"SOHD_KH\" ";
            return m_getData.GetDataTableBySql(sqlGTGT_ano);
        }

        /// <summary>
        /// Releases the COM references held in the fields, then calls close from the finally block
        /// so the form is reset even if a release throws.
        /// </summary>
        public void flush()
        {
            try
            {
                //Release COM Object from Worksheet

                if (excelApp != null && Marshal.IsComObject(excelApp))
                {
                    if (excelWorkSheet != null)
                        Marshal.ReleaseComObject(excelWorkSheet);

                    if (excelRange != null)
                        Marshal.ReleaseComObject(excelRange);

                    // ReleaseComObject returns the remaining reference count. It is called
                    // repeatedly until that count is 0, so the runtime wrapper gives up every
                    // reference to the Excel application.
                    int rc = -1;
                    do
                    {
                        rc = System.Runtime.InteropServices.Marshal.ReleaseComObject(excelApp);
                    } while (rc != 0);
                }

                // Clearing the fields means the next export creates fresh interop objects.
                excelRange = null;
                excelWorkSheet = null;
                excelApp = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                close();
            }
        }

        /// <summary>
        /// Hides the wait indicator through Invoke, passes the process name and the export's start
        /// time to CSupportMethod.killProcess, and aborts the worker thread. When openExcelWrite
        /// reaches this through flush on that worker, the abort ends the worker at this point.
        /// </summary>
        public void close()
        {
            MethodInvoker t = new MethodInvoker(HideImagesWait);
            this.Invoke(t);
            CSupportMethod.killProcess("EXCEL", timeAppStarted);
            CSupportMethod.killProcess("EXCEL", timeAppStarted);
            this.t.Abort();            
        }

        #endregion Nhóm hàm Export Excel

        #endregion

        /// <summary>
        /// Disposes the designer container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The path box is set read-only and the three button handlers
        /// are wired here, while FileOk is wired in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbbLoaiBK = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbMonth_ExportExcel = new IFS2008_Controls.IFS2008_ComboBox();
            this.txtPath_SaveExcel = new IFS2008_Controls.IFS2008_TextBox();
            this.btnPath_SaveExcel = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnExportToExcel = new IFS2008_Controls.IFS2008_Button();
            this.btnExit = new IFS2008_Controls.IFS2008_Button();
            this.saveFileExcel = new System.Windows.Forms.SaveFileDialog();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.pb_wait = new IFS2008_Controls.IFS2008_PictureBox();
            this.lblProcess = new IFS2008_Controls.IFS2008_Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_wait)).BeginInit();
            this.SuspendLayout();
            // 
            // cbbLoaiBK
            // 
            this.cbbLoaiBK.FormattingEnabled = true;
            this.cbbLoaiBK.keyPressActive = true;
            this.cbbLoaiBK.Location = new System.Drawing.Point(111, 15);
            this.cbbLoaiBK.Name = "cbbLoaiBK";
            this.cbbLoaiBK.Size = new System.Drawing.Size(121, 21);
            this.cbbLoaiBK.Sorted = true;
            this.cbbLoaiBK.TabIndex = 0;
            // 
            // cbbMonth_ExportExcel
            // 
            this.cbbMonth_ExportExcel.FormattingEnabled = true;
            this.cbbMonth_ExportExcel.keyPressActive = true;
            this.cbbMonth_ExportExcel.Location = new System.Drawing.Point(111, 50);
            this.cbbMonth_ExportExcel.Name = "cbbMonth_ExportExcel";
            this.cbbMonth_ExportExcel.Size = new System.Drawing.Size(62, 21);
            this.cbbMonth_ExportExcel.Sorted = true;
            this.cbbMonth_ExportExcel.TabIndex = 0;
            // 
            // txtPath_SaveExcel
            // 
            this.txtPath_SaveExcel.app1 = null;
            this.txtPath_SaveExcel.booAlowSendTabByKeyArrow = true;
            this.txtPath_SaveExcel.currHeight = 0;
            this.txtPath_SaveExcel.currWidth = 0;
            this.txtPath_SaveExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPath_SaveExcel.FormName = "";
            this.txtPath_SaveExcel.isUpper = false;
            this.txtPath_SaveExcel.keyName = "F3";
            this.txtPath_SaveExcel.keyNameOpenForm = "F9";
            this.txtPath_SaveExcel.keyPressActive = true;
            this.txtPath_SaveExcel.Location = new System.Drawing.Point(111, 85);
            this.txtPath_SaveExcel.Name = "txtPath_SaveExcel";
            this.txtPath_SaveExcel.NewFont = null;
            this.txtPath_SaveExcel.NewSize = 0F;
            this.txtPath_SaveExcel.onlyInputNumber = false;
            this.txtPath_SaveExcel.ReadOnly = true;
            this.txtPath_SaveExcel.RegExNot = "";
            this.txtPath_SaveExcel.Size = new System.Drawing.Size(222, 20);
            this.txtPath_SaveExcel.strToolTip = null;
            this.txtPath_SaveExcel.TabIndex = 1;
            // 
            // btnPath_SaveExcel
            // 
            this.btnPath_SaveExcel.app1 = null;
            this.btnPath_SaveExcel.currHeight = 0;
            this.btnPath_SaveExcel.currWidth = 0;
            this.btnPath_SaveExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPath_SaveExcel.Image = global::KETOAN.Properties.Resources.OpenedFolder;
            this.btnPath_SaveExcel.Location = new System.Drawing.Point(339, 83);
            this.btnPath_SaveExcel.Name = "btnPath_SaveExcel";
            this.btnPath_SaveExcel.NewFont = null;
            this.btnPath_SaveExcel.NewSize = 0F;
            this.btnPath_SaveExcel.Size = new System.Drawing.Size(27, 22);
            this.btnPath_SaveExcel.TabIndex = 2;
            this.btnPath_SaveExcel.UseVisualStyleBackColor = true;
            this.btnPath_SaveExcel.Click += new System.EventHandler(this.btnPath_SaveExcel_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.app1 = null;
            this.btnExportToExcel.currHeight = 0;
            this.btnExportToExcel.currWidth = 0;
            this.btnExportToExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToExcel.Image = global::KETOAN.Properties.Resources.excel;
            this.btnExportToExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportToExcel.Location = new System.Drawing.Point(208, 126);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.NewFont = null;
            this.btnExportToExcel.NewSize = 0F;
            this.btnExportToExcel.Size = new System.Drawing.Size(73, 23);
            this.btnExportToExcel.TabIndex = 3;
            this.btnExportToExcel.Text = "&Kết xuất";
            this.btnExportToExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportToExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnExit
            // 
            this.btnExit.app1 = null;
            this.btnExit.currHeight = 0;
            this.btnExit.currWidth = 0;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Image = global::KETOAN.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(287, 126);
            this.btnExit.Name = "btnExit";
            this.btnExit.NewFont = null;
            this.btnExit.NewSize = 0F;
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "&Thoát";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(12, 18);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(69, 13);
            this.ifS2008_Label1.TabIndex = 4;
            this.ifS2008_Label1.Text = "Loại bảng kê";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(12, 53);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(46, 13);
            this.ifS2008_Label2.TabIndex = 4;
            this.ifS2008_Label2.Text = "Theo kỳ";
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(12, 88);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(96, 13);
            this.ifS2008_Label3.TabIndex = 4;
            this.ifS2008_Label3.Text = "Đường dẫn lưu file ";
            // 
            // pb_wait
            // 
            this.pb_wait.Image = global::KETOAN.Properties.Resources.loader;
            this.pb_wait.Location = new System.Drawing.Point(180, 45);
            this.pb_wait.Name = "pb_wait";
            this.pb_wait.Size = new System.Drawing.Size(32, 32);
            this.pb_wait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_wait.TabIndex = 5;
            this.pb_wait.TabStop = false;
            // 
            // lblProcess
            // 
            this.lblProcess.app1 = null;
            this.lblProcess.AutoSize = true;
            this.lblProcess.currHeight = 0;
            this.lblProcess.currWidth = 0;
            this.lblProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcess.Location = new System.Drawing.Point(232, 53);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.NewFont = null;
            this.lblProcess.NewSize = 0F;
            this.lblProcess.Size = new System.Drawing.Size(0, 13);
            this.lblProcess.TabIndex = 6;
            // 
            // frmExportThueToExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(374, 161);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.pb_wait);
            this.Controls.Add(this.ifS2008_Label3);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.ifS2008_Label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnPath_SaveExcel);
            this.Controls.Add(this.txtPath_SaveExcel);
            this.Controls.Add(this.cbbMonth_ExportExcel);
            this.Controls.Add(this.cbbLoaiBK);
            this.Name = "frmExportThueToExcel";
            this.Load += new System.EventHandler(this.frmExportThueToExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_wait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
