/*
 * Exercises the accounting forms and helpers against the test database. Each test seeds or empties
 * tables with raw SQL through Sql, opens a form, sets its private controls through F and runs its
 * private handlers through Call. It then compares database rows, grid cells or the messages shown.
 * The constructor sends every message box to msgs and answers Yes, so confirmations go ahead
 * without a window blocking the run, and Dispose removes that hook. Rows turns a result set into
 * one sorted string, so two queries compare equal whatever order they return rows in, and the "db"
 * collection makes xUnit run these tests one at a time with the other classes in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IFS2008_Controls;
using KETOAN;
using Npgsql;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>002_KETOAN K6, K7, K9-K14: balances, year-end transfer, print-form types, VAT lists.</summary>
    [Collection("db")]
    public class KetoanTests : IDisposable
    {
        /// <summary>
        /// Texts of every message shown during one test, in order; tests check membership or the
        /// last entry.
        /// </summary>
        private readonly List<string> msgs = new List<string>();

        public KetoanTests()
        {
            // Answering Yes lets delete and overwrite questions proceed, and each question's text
            // is still recorded.
            alert.TestAnswer = m => { msgs.Add(m); return DialogResult.Yes; };
            // Appends a directory separator only when it is missing, so constructing the class
            // once per test never doubles it.
            if (!frmParent.m_strBaobieuPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                frmParent.m_strBaobieuPath += Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            // Drops the hook so message boxes no longer write into this test's list.
            alert.TestAnswer = null;
        }

        /// <summary>
        /// Looks only on the object's own runtime type, not its base classes; an unknown name makes
        /// GetField return null and GetValue then throws NullReferenceException.
        /// </summary>
        private static object F(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a method of any visibility; an overloaded name makes GetMethod throw
        /// AmbiguousMatchException, and an exception inside the handler arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Opens a fresh connection per call and loads whatever the command returns; for DELETE or
        /// INSERT batches the table simply stays empty, so one helper both seeds and queries, and
        /// semicolon-separated statements go in one command.
        /// </summary>
        private static DataTable Sql(string con, string sql)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection cn = new NpgsqlConnection(con))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
            {
                cn.Open();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    dt.Load(dr);
            }
            return dt;
        }

        /// <summary>
        /// Runs against the application's own connection string.
        /// </summary>
        private static DataTable Sql(string sql)
        {
            return Sql(frmParent.m_strCon, sql);
        }

        /// <summary>
        /// Joins each row's values with "|", sorts the row strings and joins them with ";": rows
        /// (2, 3331) and (1, 111) become "1|111;2|3331" in either order.
        /// </summary>
        private static string Rows(DataTable dt)
        {
            List<string> l = new List<string>();
            foreach (DataRow r in dt.Rows)
                l.Add(string.Join("|", r.ItemArray));
            l.Sort();
            return string.Join(";", l);
        }

        /// <summary>
        /// Exports catalogues and balances to an archive named for the following year, imports it
        /// with that year selected, and compares the working database with the one the import
        /// wrote.
        /// </summary>
        [Fact]
        public void K7_ExportThenImportCarriesCataloguesAndBalances()
        {
            // The import reads its mapping workbooks beside the program (Application.StartupPath): the runner
            // must run from this folder, or the code's "file missing" message box would wait for ever.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "UpdateData", "ExcelFiles", "CapNhatDanhMuc", "2018", "DM_TK_MAP.xls")), Application.StartupPath);
            // Two balances for the later year and one for the year before; only the later year's
            // two should reach the imported database.
            Sql("DELETE FROM \"SODU_DKY\"; INSERT INTO \"SODU_DKY\" (\"UNIQUEID\", \"NAM\", \"MA_TK\", \"NO_DKY\", \"CO_DKY\") VALUES (1, 2026, '111', 10000000, NULL), (2, 2026, '3331', NULL, 250000), (3, 2025, '112', 5, NULL)");
            // Deleted first so the existence check proves this run wrote the archive.
            string zip = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoDuDauNam", "SoDu_2026.zip");
            if (File.Exists(zip)) File.Delete(zip);
            using (frmXuatNhapSoDu f = new frmXuatNhapSoDu())
            {
                // Showing the form runs its load code, so the controls exist and hold their
                // defaults before the test changes them.
                f.Show();
                ((NumericUpDown)F(f, "nudYear")).Value = 2025;
                ((ComboBox)F(f, "cbbChucNang")).SelectedIndex = 0;
                // Function 0 with the earlier year is the export; the archive it writes is named
                // for the following year.
                f.btnThucHien_Click(null, EventArgs.Empty);
                Assert.True(File.Exists(zip));
                List<string> names = new List<string>();
                // Only entry names, stripped of folders, are collected to check that the account
                // catalogue and the balances are both inside.
                using (ICSharpCode.SharpZipLib.Zip.ZipFile z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
                    foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry e in z)
                        names.Add(Path.GetFileName(e.Name));
                Assert.Contains("DM_TK.xml", names);
                Assert.Contains("SODU_DKY.xml", names);

                ((ComboBox)F(f, "cbbChucNang")).SelectedIndex = 1;
                ((NumericUpDown)F(f, "nudYear")).Value = 2026;
                // Function 1 with the later year imports the archive just written.
                f.btnThucHien_Click(null, EventArgs.Empty);
            }
            // The import's success message.
            Assert.Contains("Nhận dữ liệu thành công!", msgs);
            string cols = "SELECT \"UNIQUEID\", \"MA_TK\", \"NO_DKY\", \"CO_DKY\" FROM \"SODU_DKY\" WHERE \"NAM\" = 2026";
            // The year's database is reached by replacing the working database name in the
            // connection string; both must hold the same rows, compared as sorted strings.
            Assert.Equal(Rows(Sql(cols)), Rows(Sql(frmParent.m_strCon.Replace("ifs2008_ketoan", "IFS2026"), cols)));
            // Exactly two rows, so the earlier year's balance was not carried over.
            Assert.Equal(2, Sql(frmParent.m_strCon.Replace("ifs2008_ketoan", "IFS2026"), cols).Rows.Count);
        }

        /// <summary>
        /// Edits one title on the titles form and checks that saving writes it back into the
        /// Hashtable the caller handed over.
        /// </summary>
        [Fact]
        public void K9_ChangedTitleGoesBackToThePrintForm()
        {
            // The form gets all eight title keys, empty except the chief accountant's, as a caller
            // would pass them.
            Hashtable ht = new Hashtable();
            foreach (string k in new[] { "CHUCDANH_GD", "CHUCDANH_KTT", "CHUCDANH_NLB", "KETOAN_TRUONG", "TEN_GIAMDOC_TTDV", "NGUOILAPPHIEU", "TEN_THUKHO", "THU_QUY" })
                ht[k] = "";
            ht["CHUCDANH_KTT"] = "Kế toán trưởng";
            using (frmCapNhatChucDanh f = new frmCapNhatChucDanh())
            {
                f.hstChucDanh = ht;
                f.Show();
                ((TextBox)F(f, "txtDM_DONVI__CHUCDANH_KTT")).Text = "Phụ trách kế toán";
                // The save handler is private, so it is reached through Call.
                Call(f, "btnSave_Click", null, EventArgs.Empty);
            }
            // The same Hashtable instance holds the typed text, so the save writes into the
            // caller's table.
            Assert.Equal("Phụ trách kế toán", ht["CHUCDANH_KTT"]);
            // Saving also adds a key the caller never supplied, with a fixed text.
            Assert.Equal("Kiểm soát", ht["KBNN__CHUCDANH_NKS"]);
        }

        /// <summary>
        /// Checks that the copy dialog hands its month, year and row choice to the entry control,
        /// and that Cancel resets the choice.
        /// </summary>
        [Fact]
        public void K10_CopyDialogSetsMonthAndRows()
        {
            // The entry control receiving the copy settings; it is never shown.
            UCKhaiBaoButtoan uc = new UCKhaiBaoButtoan();
            using (frmCopyThangBT f = new frmCopyThangBT())
            {
                f._UCKhaiBaoButtoan = uc;
                f.Show();
                ((NumericUpDown)F(f, "cbThang")).Value = 5;
                ((RadioButton)F(f, "rdoCopyAll")).Checked = true;
                // Month 5 with all rows: the control gets ALL, month 5 and the report year parsed
                // from m_strNamBC.
                Call(f, "btnCopy_Click", null, EventArgs.Empty);
            }
            Assert.Equal(TypeRowCopy.ALL, uc.CopyRowState);
            Assert.Equal(5, uc.CopyToThang);
            Assert.Equal(int.Parse(frmParent.m_strNamBC), uc.CopyToNam);
            // A second dialog, never shown, on the same control: Cancel alone sets CopyRowState
            // back to NONE.
            using (frmCopyThangBT f = new frmCopyThangBT())
            {
                f._UCKhaiBaoButtoan = uc;
                Call(f, "btnCancel_Click", null, EventArgs.Empty);
            }
            Assert.Equal(TypeRowCopy.NONE, uc.CopyRowState);
        }
        /// <summary>
        /// Builds the VAT sales list workbook from one invoice at rate 10 and checks that it lands
        /// in the 10% group of the sheet.
        /// </summary>
        [Fact]
        public void K11_SalesListPutsA10PercentInvoiceUnder10Percent()
        {
            // Deletes, then inserts, key 9901 in both tables so reruns start clean: tax 100000 on
            // 1000000 at rate 10.
            Sql("DELETE FROM \"CTU_GTGT\" WHERE \"PR_KEY\" = 9901; DELETE FROM \"CTKT\" WHERE \"PR_KEY\" = 9901;"
                + "INSERT INTO \"CTKT\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\") VALUES (9901, 'PT', 'PT0001', '2026-03-15', '2026-03-15');"
                + "INSERT INTO \"CTU_GTGT\" (\"PR_KEY\", \"FR_KEY\", \"SOHD_KH\", \"NGAYHD_KH\", \"MA_MAUHDON\", \"SERIE_VAT\", \"TEN_DTPN\", \"MASO_VAT\", \"MA_THUE\", \"TEN_HHDV\", \"THUE_XUAT\", \"TIEN_THUE\", \"DSOCHUAVAT\")"
                + " VALUES (9901, 9901, '0000123', '2026-03-15', '01GTKT', 'AA/26E', 'Công ty A', '0101', 'VR3', 'Văn phòng phẩm', 10, 100000, 1000000)");
            // Old output removed so the assertions read this run's file.
            string output = Path.Combine(Path.GetTempPath(), "K11_banra.xls");
            if (File.Exists(output)) File.Delete(output);
            using (frmExportThueToExcel f = new frmExportThueToExcel())
            {
                f.Show();
                // What the path button does before its save dialog: month 3, the five groups, the file name.
                typeof(frmExportThueToExcel).GetField("Month", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, 3);
                // The five group tables, each built by tblExportExcel from its key; the first key
                // is empty and the last names a group instead of a rate.
                string[] groups = { "tblGTGT", "tblGTGT_0", "tblGTGT_5", "tblGTGT_10", "tblGTGT_15" };
                string[] keys = { "", "0%", "5%", "10%", "HHDV_KhongKhaiBanRa" };
                for (int i = 0; i < 5; i++)
                    typeof(frmExportThueToExcel).GetField(groups[i], BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, Call(f, "tblExportExcel", keys[i]));
                ((SaveFileDialog)F(f, "saveFileExcel")).FileName = output;
                ((TextBox)F(f, "txtPath_SaveExcel")).Text = output;
                // The export runs on a worker thread kept in field t; the loop waits for it while
                // still processing window messages, instead of blocking the form's thread with
                // Join.
                Call(f, "btnExportToExcel_Click", null, EventArgs.Empty);
                System.Threading.Thread t = (System.Threading.Thread)F(f, "t");
                while (t.IsAlive)
                    Application.DoEvents();
            }
            // Cleanup comes before the assertions so a failing check leaves no test rows behind.
            Sql("DELETE FROM \"CTU_GTGT\" WHERE \"PR_KEY\" = 9901; DELETE FROM \"CTKT\" WHERE \"PR_KEY\" = 9901;");
            Assert.Contains("Kết xuất thành công", msgs);
            using (FileStream fs = File.OpenRead(output))
            {
                // NPOI row indexes start at 0, so GetRow(25) is sheet row 26.
                NPOI.SS.UserModel.ISheet sh = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
                // Group 4 (10%): title on row 26, its data row 27, its subtotal row 28.
                Assert.StartsWith("4.", sh.GetRow(25).GetCell(1).StringCellValue);
                // The invoice number text with leading zeros is written as the number 123 in
                // column E.
                Assert.Equal(123, sh.GetRow(26).GetCell(4).NumericCellValue);
                Assert.Equal(1000000, sh.GetRow(26).GetCell(9).NumericCellValue);
                // Rate 10 appears as the fraction 0.1.
                Assert.Equal(0.1, sh.GetRow(26).GetCell(10).NumericCellValue, 6);
                // The group's subtotal row carries the tax 100000 in column L.
                Assert.Equal(100000, sh.GetRow(27).GetCell(11).NumericCellValue);
                // Sheet row 24 has no row at all.
                Assert.Null(sh.GetRow(23));
            }
        }

        /// <summary>
        /// Checks that the voucher filter's date range takes the whole last day and nothing outside
        /// the month.
        /// </summary>
        [Fact]
        public void K13_DateRangeSelectsOnlyThatMonthsVouchers()
        {
            // Three vouchers: the evening before the range, late on its last day, and the first
            // day after; each has one line in CTKT_NN.
            Sql("DELETE FROM \"CTKT\" WHERE \"PR_KEY\" BETWEEN 9911 AND 9913;"
                + "INSERT INTO \"CTKT\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NN_1N\") VALUES (9911, 'PT', 'F1', '2026-02-28 10:00', 1), (9912, 'PT', 'M1', '2026-03-31 17:30', 1), (9913, 'PT', 'A1', '2026-04-01', 1);"
                + "INSERT INTO \"CTKT_NN\" (\"PR_KEY\", \"FR_KEY\", \"TK_NO\", \"TK_CO\", \"SO_TIEN\") VALUES (9911, 9911, '111', '5111', 1), (9912, 9912, '111', '5111', 1), (9913, 9913, '111', '5111', 1)");
            UcLocCTKT uc = new UcLocCTKT();
            uc.m_getData = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
            uc.txtCTKT__NGAY_CTU_1.Date_DatabaseType = new DateTime(2026, 3, 1);
            uc.txtCTKT__NGAY_CTU_2.Date_DatabaseType = new DateTime(2026, 3, 31);
            // search() returns SQL text ending in a condition, so a further AND limits it to the
            // three test vouchers; its first column is the voucher key.
            DataTable keys = Sql(uc.search() + " AND \"FR_KEY\" BETWEEN 9911 AND 9913");
            // Cleanup runs before the assertions so a failed check leaves no vouchers.
            Sql("DELETE FROM \"CTKT\" WHERE \"PR_KEY\" BETWEEN 9911 AND 9913");
            Assert.Single(keys.Rows);
            // Only the voucher timed late on the last day, so the end date covers that full day.
            Assert.Equal(9912, Convert.ToInt32(keys.Rows[0][0]));
        }
        /// <summary>
        /// Grid cells may hold null, DBNull, an empty string or text with thousands separators:
        /// "10,000,000" gives 10000000 and empty gives 0.
        /// </summary>
        private static decimal Amount(object cell)
        {
            return cell == null || cell == DBNull.Value || cell.ToString() == "" ? 0 : decimal.Parse(cell.ToString().Replace(",", ""), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The same steps as a user: Add, pick the account, type the debit, Save.
        /// </summary>
        private static void AddBalance(frmsodu f, string tk, decimal no)
        {
            Call(f, "tbmain_tbbtnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, "cbTaiKhoan")).Text = tk;
            ((IFS2008_TextBoxNumber)F(f, "txtDN")).Value = no;
            Call(f, "tbmain_tbbtnSave_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Adds balances, deletes one, and checks the grid rows, its total row and what is stored.
        /// </summary>
        [Fact]
        public void K6_AddAndDeleteOpeningBalancesChangeRowsAndTotals()
        {
            // Empty table so the grid shows only what this test adds.
            Sql("DELETE FROM \"SODU_DKY\"");
            using (frmsodu f = new frmsodu())
            {
                f.Show();
                DataGridView g = (DataGridView)F(f, "dgrNhapSoDu");
                AddBalance(f, "111", 10000000m);
                Assert.Contains("Thêm mới thành công !", msgs);
                // Row 0 is the new balance, and row 1 is the total row below it with the same sum.
                Assert.Equal(10000000m, Amount(g.Rows[0].Cells["NO_DKY"].Value));
                Assert.Equal(10000000m, Amount(g.Rows[1].Cells["NO_DKY"].Value));
                g.Rows[0].Selected = true;
                // Deletes the row just selected.
                Call(f, "tbmain_tbbtnDel_Click", null, EventArgs.Empty);
                g.Refresh();
                Assert.Equal("Xóa thành công !", msgs[msgs.Count - 1]);
                // Only the total row remains, now 0.
                Assert.Equal(1, g.Rows.Count);
                Assert.Equal(0m, Amount(g.Rows[0].Cells["NO_DKY"].Value));
                AddBalance(f, "111", 10000000m);
                AddBalance(f, "112", 2000000m);
                // The total row is last: 10000000 + 2000000 = 12000000.
                Assert.Equal(12000000m, Amount(g.Rows[g.Rows.Count - 1].Cells["NO_DKY"].Value));
                // Only the total row gets a bold default style.
                Assert.Equal("False False True", string.Join(" ", g.Rows.Cast<DataGridViewRow>().Select(r => r.HasDefaultCellStyle && r.DefaultCellStyle.Font != null && r.DefaultCellStyle.Font.Bold)));
            }
            // NO_DKY comes back with two decimals, and NAM is the report year.
            Assert.Equal("111|10000000.00|2026;112|2000000.00|2026", Rows(Sql("SELECT \"MA_TK\", \"NO_DKY\", \"NAM\" FROM \"SODU_DKY\"")));
        }
        /// <summary>
        /// An exchange rate longer than the field allows stops the save with the field check's
        /// message and stores nothing.
        /// </summary>
        [Fact]
        public void K6_TooManyDigitsAreRefusedByTheFieldCheck()
        {
            Sql("DELETE FROM \"SODU_DKY\"");
            using (frmsodu f = new frmsodu())
            {
                f.Show();
                Call(f, "tbmain_tbbtnAdd_Click", null, EventArgs.Empty);
                ((IFS2008_cbbListview_Label)F(f, "cbTaiKhoan")).Text = "111";
                ((IFS2008_TextBoxNumber)F(f, "txtDN")).Value = 10000000m;
                ((IFS2008_TextBoxNumber)F(f, "txtTGia")).Value = 1000000000000000m;
                Call(f, "tbmain_tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Contains(msgs, m => m.Contains("phải nhỏ hơn hoặc bằng 100000000000000"));
            Assert.DoesNotContain("Thêm mới thành công !", msgs);
            Assert.Empty(Sql("SELECT 1 FROM \"SODU_DKY\"").Rows);
        }

        /// <summary>
        /// Filtering by account hides rows, and the same total row object is rewritten with the
        /// sums of the rows still shown.
        /// </summary>
        [Fact]
        public void K6_AccountFilterTotalsOnlyTheRowsShown()
        {
            // Account 111 has two rows (7000000 and 500000); 3331 holds the only credit.
            Sql("DELETE FROM \"SODU_DKY\"; INSERT INTO \"SODU_DKY\" (\"UNIQUEID\", \"NAM\", \"MA_TK\", \"NO_DKY\", \"CO_DKY\", \"MA_DONVI\") VALUES (1, 2026, '111', 7000000, NULL, 'DV01'), (2, 2026, '112', 2000000, NULL, 'DV01'), (3, 2026, '111', 500000, NULL, 'DV01'), (4, 2026, '3331', NULL, 900000, 'DV01')");
            using (frmsodu f = new frmsodu())
            {
                f.Show();
                DataGridView g = (DataGridView)F(f, "dgrNhapSoDu");
                // Kept across the filter, so the totals must be updated in this same row.
                DataGridViewRow tong = g.Rows[g.Rows.Count - 1];
                // 7000000 + 2000000 + 500000 = 9500000.
                Assert.Equal(9500000m, Amount(tong.Cells["NO_DKY"].Value));
                Assert.Equal(900000m, Amount(tong.Cells["CO_DKY"].Value));
                ((IFS2008_cbbListview_Label)F(f, "cbTKLoc")).Text = "111";
                // Only the two 111 rows: 7000000 + 500000 = 7500000, and no credit because the
                // 3331 row is hidden.
                Assert.Equal(7500000m, Amount(tong.Cells["NO_DKY"].Value));
                Assert.Equal(0m, Amount(tong.Cells["CO_DKY"].Value));
            }
        }

        /// <summary>
        /// What K6's export button does after its save dialog (with the exported table changed by edit, if
        /// given), then SODU_DKY emptied and what its import button does after its open dialog, on the form's thread.
        /// </summary>
        private static void ExportEmptyAndImport(frmsodu f, string file, Action<DataTable> edit)
        {
            IFS2008_Util.clsExcel ex = new IFS2008_Util.clsExcel();
            // Called with an empty argument; the returned table is what the export button writes.
            DataTable tb = (DataTable)Call(f, "GetDatToExportExcel", "");
            if (edit != null) edit(tb);
            DataSet ds = new DataSet();
            ds.Tables.Add(tb);
            DataSet dsType = new DataSet();
            // Column types go in a second data set alongside the values.
            dsType.Tables.Add((DataTable)Call(f, "GetDataType"));
            ex.saveDataToExcel(file, ds, dsType, true);
            // Called before the import reads the file.
            ex.flush();

            // Emptying the table makes the import alone responsible for any rows that follow.
            Sql("DELETE FROM \"SODU_DKY\"");
            // filImport takes the file the open dialog would return; NewTask then imports on the
            // calling thread.
            typeof(frmsodu).GetField("filImport", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, file);
            Call(f, "NewTask");
        }

        /// <summary>
        /// Exports the balances, empties the table, imports the file, and expects the stored rows
        /// to match.
        /// </summary>
        [Fact]
        public void K6_ExportThenImportGivesTheSameRows()
        {
            string cols = "SELECT \"MA_TK\", \"NO_DKY\", \"CO_DKY\", \"NAM\", \"MA_DONVI\" FROM \"SODU_DKY\"";
            // A fractional credit and a description with diacritics both have to survive the round
            // trip.
            Sql("DELETE FROM \"SODU_DKY\"; INSERT INTO \"SODU_DKY\" (\"UNIQUEID\", \"NAM\", \"MA_TK\", \"DESCRIP\", \"NO_DKY\", \"CO_DKY\", \"MA_DONVI\") VALUES (1, 2026, '111', 'Tiền mặt', 7000000, NULL, 'DV01'), (2, 2026, '3331', 'Thuế GTGT', NULL, 250000.5, 'DV01')");
            // Taken before the export, for comparison after the import.
            string before = Rows(Sql(cols));
            string file = Path.Combine(Path.GetTempPath(), "K6_sodu.xls");
            using (frmsodu f = new frmsodu())
            {
                f.Show();
                ExportEmptyAndImport(f, file, null);
                DataGridView g = (DataGridView)F(f, "dgrNhapSoDu");
                // Two balances plus the total row.
                Assert.Equal(3, g.Rows.Count);
            }
            Assert.Contains("Nhập thành công !", msgs);
            Assert.Equal(before, Rows(Sql(cols)));
        }

        /// <summary>
        /// One oversized amount in the second row of the file must keep every row out.
        /// </summary>
        [Fact]
        public void K6_ImportWithABadLaterRowInsertsNothing()
        {
            Sql("DELETE FROM \"SODU_DKY\"; INSERT INTO \"SODU_DKY\" (\"UNIQUEID\", \"NAM\", \"MA_TK\", \"NO_DKY\", \"MA_DONVI\") VALUES (1, 2026, '111', 7000000, 'DV01'), (2, 2026, '112', 2000000, 'DV01')");
            string file = Path.Combine(Path.GetTempPath(), "K6_sodu_bad.xls");
            using (frmsodu f = new frmsodu())
            {
                f.Show();
                ExportEmptyAndImport(f, file, tb => tb.Rows[1]["NO_DKY"] = 1e19m); // more digits than NO_DKY holds
            }
            Assert.DoesNotContain("Nhập thành công !", msgs);
            // Even the valid first row is absent, so the import stores all rows or none.
            Assert.Empty(Sql("SELECT 1 FROM \"SODU_DKY\"").Rows);
        }
        /// <summary>
        /// Saves a print-form type, then refuses a second one with the same code.
        /// </summary>
        [Fact]
        public void K12_AddPrintFormType()
        {
            Sql("DELETE FROM \"LOAIPHIEU\" WHERE \"MA_PHIEU\" = 2");
            using (frmLOAIPHIEU f = new frmLOAIPHIEU())
            {
                f.Show();
                Call(f, "tbbtnAdd_Click", null, EventArgs.Empty);
                ((TextBox)F(f, "txtLOAIPHIEU__MA_PHIEU")).Text = "2";
                ((TextBox)F(f, "txtLOAIPHIEU__TEN_PHIEU")).Text = "Phiếu chi";
                ((TextBox)F(f, "txtLOAIPHIEU__TK_NO")).Text = "(NOT)ALL";
                ((TextBox)F(f, "txtLOAIPHIEU__TK_CO")).Text = "111";
                Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
                // A second type with the same code 2 must be refused with the duplicate message.
                Call(f, "tbbtnAdd_Click", null, EventArgs.Empty);
                ((TextBox)F(f, "txtLOAIPHIEU__MA_PHIEU")).Text = "2";
                Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Contains("Trường \"Mã phiếu*\" không được trùng", msgs);
            DataTable dt = Sql("SELECT \"TEN_PHIEU\", \"TK_NO\", \"TK_CO\" FROM \"LOAIPHIEU\" WHERE \"MA_PHIEU\" = 2");
            // The stored row keeps the first save's values.
            Assert.Equal("Phiếu chi|(NOT)ALL|111", Rows(dt));
        }

        /// <summary>K12: 15 of 15 and 16 deleted with the toolbar's Xóa: no error, the boxes show 16, the row then current.</summary>
        [Fact]
        public void K12_DeleteATypeNotTheLastShowsTheNext()
        {
            // Type 15 has a NULL name and an empty credit account.
            Sql("DELETE FROM \"LOAIPHIEU\" WHERE \"MA_PHIEU\" > 14; INSERT INTO \"LOAIPHIEU\" (\"MA_PHIEU\", \"TEN_PHIEU\", \"TK_NO\", \"TK_CO\") VALUES (15, NULL, '112', ''), (16, 'Phieu thu NH thu', '112', '5111')");
            using (frmLOAIPHIEU f = new frmLOAIPHIEU())
            {
                f.Show();
                DataGridView g = ((IFS2008_panDgr)F(f, "panDgr")).dgr;
                // The second-to-last grid row, the one holding 15.
                g.CurrentCell = g["MA_PHIEU", g.RowCount - 2];
                Call(f, "tbbtnDel_Click", null, EventArgs.Empty);
                // After the delete, both the boxes and the current row move to 16.
                Assert.Equal("16|Phieu thu NH thu|16", ((TextBox)F(f, "txtLOAIPHIEU__MA_PHIEU")).Text + "|" + ((TextBox)F(f, "txtLOAIPHIEU__TEN_PHIEU")).Text + "|" + g.CurrentRow.Cells["MA_PHIEU"].Value);
            }
            Assert.Single(msgs); // the question only: no error box
            Assert.Equal(0, Sql("SELECT 1 FROM \"LOAIPHIEU\" WHERE \"MA_PHIEU\" = 15").Rows.Count);
            // Cleanup so the table keeps only codes up to 14.
            Sql("DELETE FROM \"LOAIPHIEU\" WHERE \"MA_PHIEU\" > 14");
        }

        /// <summary>
        /// Subtotal rows for each budget item, placed either below or above the item's lines.
        /// </summary>
        [Fact]
        public void K14_PaymentListGetsASubtotalRowPerBudgetItem()
        {
            DataTable tb = new DataTable();
            tb.Columns.Add("PR_KEY", typeof(int));
            tb.Columns.Add("MA_KMCP", typeof(string));
            tb.Columns.Add("DIEN_GIAI", typeof(string));
            tb.Columns.Add("SO_TIEN", typeof(double));
            // Two lines for 6001 (100 and 200) around one for 6051 (300).
            tb.Rows.Add(1, "6001", "Lương", 100);
            tb.Rows.Add(2, "6051", "Tiền công", 300);
            tb.Rows.Add(3, "6001", "Lương", 200);
            BKchungTu bk = new BKchungTu();
            DataTable below = tb.Copy();
            // With false, each group's lines come first, followed by a subtotal row with key -2,
            // the group's sum (100 + 200 = 300) and a fixed description per item.
            bk.RunToTalbk(ref below, "MA_KMCP ASC", new ArrayList { "MA_KMCP" }, false);
            Assert.Equal("1|6001|Lương|100;3|6001|Lương|200;-2|6001|Lương ngạch bậc|300;2|6051|Tiền công|300;-2|6051|Tiền công hợp đồng|300",
                string.Join(";", Array.ConvertAll(below.Select(), r => string.Join("|", r.ItemArray))));
            DataTable above = tb.Copy();
            // With true, the subtotal comes first: row 0 is 6001's with 300, and row 3, after
            // 6001's two lines, is 6051's.
            bk.RunToTalbk(ref above, "MA_KMCP ASC", new ArrayList { "MA_KMCP" }, true);
            Assert.Equal(-2, above.Rows[0]["PR_KEY"]);
            Assert.Equal(300.0, above.Rows[0]["SO_TIEN"]);
            Assert.Equal(-2, above.Rows[3]["PR_KEY"]);
            Assert.Equal("6051", above.Rows[3]["MA_KMCP"]);
        }
        [Fact]
        public void K14_AddingToAnEmptyListKeepsTheOtherListsRows()
        {
            DataTable tb1 = new DataTable();
            tb1.Columns.Add("MA_KMCP", typeof(string));
            tb1.Columns.Add("SO_TIEN", typeof(double));
            DataTable tb2 = tb1.Clone();
            tb2.Rows.Add("6001", 100);
            tb2.Rows.Add("6051", 300);
            // The first table is empty, so the result is just the second table's rows, in order.
            DataTable kq = new BKchungTu().CONG2Table(tb1, tb2, "SO_TIEN", new string[] { "MA_KMCP" }, "SO_TIEN");
            Assert.Equal("6001|100;6051|300", string.Join(";", Array.ConvertAll(kq.Select(), r => string.Join("|", r.ItemArray))));
        }
        [Fact]
        public void MenuOpensTheFormsNothingElseOpens()
        {
            // Four items of the "Kế toán" menu, clicked by their text, must open exactly these
            // four child windows in this order and show no message.
            using (frmMain main = new frmMain())
            {
                main.Show();
                List<string> opened = new List<string>();
                foreach (string text in new[] { "Số dư đầu kỳ", "Chuyển danh mục, số dư sang năm sau", "Bảng kê thuế GTGT ra Excel", "Loại phiếu in" })
                {
                    foreach (ToolStripItem item in main.Menu("Kế toán").DropDownItems)
                        if (item.Text == text)
                            item.PerformClick();
                }
                foreach (Form child in main.MdiChildren)
                    opened.Add(child.GetType().Name);
                Assert.Equal(new[] { "frmsodu", "frmXuatNhapSoDu", "frmExportThueToExcel", "frmLOAIPHIEU" }, opened.ToArray());
                Assert.Empty(msgs);
            }
        }
        [Fact]
        public void K12_FormTypesDecideWhichPrintFormsAVoucherOffers()
        {
            // Sets type 2 to debit "(NOT)ALL" and credit 111 for this test.
            Sql("UPDATE \"LOAIPHIEU\" SET \"TK_NO\" = '(NOT)ALL', \"TK_CO\" = '111', \"TKDU_NO\" = '' WHERE \"MA_PHIEU\" = 2");
            DataTable dt = Sql("SELECT \"MA_PHIEU\", \"TEN_PHIEU\", \"TK_NO\", \"TK_CO\", \"TKDU_NO\", \"TKDU_CO\" FROM \"LOAIPHIEU\"");
            // The one contra account given to checkContainLoaiTK.
            Hashtable contra = new Hashtable { { "6422", "6422" } };
            Phieu_Util util = new Phieu_Util();
            using (frmCNCT_KT k1 = new frmCNCT_KT())
            {
                // offered sets which side the voucher account is on through blIsNo, lets the form
                // build its debit and credit tables from the types, then asks Phieu_Util whether
                // the account matches.
                Func<bool, frmPhieu.typePhieu, string, bool> offered = (debit, type, account) =>
                {
                    typeof(frmCNCT_KT).GetField("blIsNo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(k1, debit);
                    // a goes to Call as the argument array itself, so after the call a[1] and a[2]
                    // hold whatever the method left there, even through ref parameters.
                    object[] a = { dt, new Hashtable(), new Hashtable(), type };
                    Call(k1, "GetItemForHashTableReprt", a);
                    return util.checkContainLoaiTK((Hashtable)a[1], (Hashtable)a[2], contra, account);
                };
                // A payment on credit 111 is offered; 112 is not, and neither is 111 on the debit
                // side; a receipt needs the debit side.
                Assert.True(offered(false, frmPhieu.typePhieu.PhieuChi, "111"));
                Assert.False(offered(false, frmPhieu.typePhieu.PhieuChi, "112"));
                Assert.False(offered(true, frmPhieu.typePhieu.PhieuChi, "111"));
                Assert.False(offered(false, frmPhieu.typePhieu.PhieuThu, "111"));
                Assert.True(offered(true, frmPhieu.typePhieu.PhieuThu, "111"));
            }
        }
    }
}
