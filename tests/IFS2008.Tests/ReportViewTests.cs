/*
 * Runs xUnit cases in the "db" collection that drive the report forms (frmTotalReport,
 * frmRpViewer, frmRpViewer_THQT, frmDinhDangBieu, frmChenVanBan) and CDataSourceForDR against a
 * live database, then check what reaches the grid, the database, the generated .rdlc and the
 * exported Excel and XML files. Each case gets a fresh instance: the constructor seeds accounts,
 * an opening balance and three vouchers under keys 990001-990009, and Dispose removes them.
 * Reflection helpers reach private fields and event handlers, so the cases can press buttons and
 * read state without real user input. Several viewer members are static and shared between cases,
 * so every case that changes them restores them in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DynamicReport;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>003_DynamicReport's report parameters, viewing, design and export: R5-R8, R10-R13.</summary>
    [Collection("db")]
    public class ReportViewTests : IDisposable
    {
        /// <summary>
        /// Collects every message handed to alert.TestAnswer, in order; cases assert on it directly
        /// and also join it with " | " into failure messages, so a broken step shows the prompt
        /// that caused it.
        /// </summary>
        private readonly List<string> said = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for every case, so this setup and Dispose wrap each case
        /// separately.
        /// </summary>
        public ReportViewTests()
        {
            // Answers every prompt with Yes so confirmations go ahead; a case that needs its
            // prompts declined swaps in a delegate answering No.
            alert.TestAnswer = m => { said.Add(m); return DialogResult.Yes; };
            // Deletes leftovers first so a run that stopped midway cannot collide on the fixed
            // keys; accounts go in only where missing, keeping any existing catalogue rows. The
            // opening debit on 1119 is 10,000,000; the vouchers on 10 Feb (1119/5119, 500,000) and
            // 5 Mar (6429/1119, 200,000) fall inside the quarter set on both reports, while the
            // one on 2 Apr (700,000) falls outside and must never be counted.
            Sql("DELETE FROM \"SLGOC\" WHERE \"PR_KEY\" BETWEEN 990001 AND 990009; DELETE FROM \"SODU_DKY\" WHERE \"UNIQUEID\" = 990001;"
                + "INSERT INTO \"DM_TK\" (\"MA_TK\", \"TEN_TK\") SELECT v.a, v.b FROM (VALUES ('1119', 'Tiền mặt thử'), ('5119', 'Thu thử'), ('6429', 'Chi thử')) v(a, b)"
                + " WHERE NOT EXISTS (SELECT 1 FROM \"DM_TK\" WHERE \"MA_TK\" = v.a);"
                + "INSERT INTO \"SODU_DKY\" (\"UNIQUEID\", \"NAM\", \"MA_TK\", \"NO_DKY\", \"CO_DKY\") VALUES (990001, 2026, '1119', 10000000, 0);"
                + "INSERT INTO \"SLGOC\" (\"PR_KEY\", \"CTKT_ID\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"DIEN_GIAI\", \"TK_NO\", \"TK_CO\", \"SO_TIEN\") VALUES"
                + " (990001, 990001, 'PT', 'PT0001', '2026-02-10', '2026-02-10', 'Thu phí', '1119', '5119', 500000),"
                + " (990002, 990002, 'PC', 'PC0001', '2026-03-05', '2026-03-05', 'Chi mua', '6429', '1119', 200000),"
                + " (990003, 990003, 'PT', 'PT0002', '2026-04-02', '2026-04-02', 'Thu quý 2', '1119', '5119', 700000);"
                + "UPDATE \"DM_BAOCAO\" SET \"NGAY_DAU\" = '2026-01-01', \"NGAY_CUOI\" = '2026-03-31', \"MA_TK\" = NULL WHERE \"KEY\" = 'SO_TK';"
                + "UPDATE \"DM_BAOCAO\" SET \"MA_TK\" = '1119,5119,6429', \"NGAY_DAU\" = '2026-01-01', \"NGAY_CUOI\" = '2026-03-31' WHERE \"KEY\" = 'B01_H'");
        }

        /// <summary>
        /// Runs after each case, even a failed one, undoing the constructor and the static switches
        /// that Build sets.
        /// </summary>
        public void Dispose()
        {
            alert.TestAnswer = null;
            // Build leaves this static flag on; clearing it keeps the next case from building its
            // viewers the export way.
            frmTotalReport.isExportXML = false;
            // Only the seeded rows and the account filters are reset here; report settings that a
            // case changes are restored by that case itself.
            Sql("DELETE FROM \"SLGOC\" WHERE \"PR_KEY\" BETWEEN 990001 AND 990009; DELETE FROM \"SODU_DKY\" WHERE \"UNIQUEID\" = 990001;"
                + "UPDATE \"DM_BAOCAO\" SET \"MA_TK\" = NULL WHERE \"KEY\" IN ('B01_H', 'SO_TK')");
        }

        /// <summary>
        /// Each access opens a new CGetData on the application's connection string, so the reads
        /// share no state with one another.
        /// </summary>
        private static CGetData Db { get { return new CGetData(frmParent.m_strCon); } }

        private static void Sql(string sql)
        {
            // A failed setup or cleanup statement stops the case at once, instead of leaving it to
            // fail later on data that was never written.
            Assert.True(new CUpdateData(frmParent.m_strCon).UpdateBySql(sql));
        }

        /// <summary>
        /// Finds the method by name among public and non-public, instance and static members, then
        /// invokes it; a missing name leaves GetMethod returning null and the call throws, and an
        /// overloaded name makes GetMethod throw, so only methods with a single overload can be
        /// reached. Exceptions thrown inside come back wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
        }

        /// <summary>
        /// Reads an instance field of the object's runtime type; private fields declared only on a
        /// base class are not found this way.
        /// </summary>
        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Reads a static field by name; the viewers keep their last data table this way, so the
        /// value is whatever the most recent build left there.
        /// </summary>
        private static T Static<T>(Type t, string field)
        {
            return (T)t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        /// <summary>The viewer of <paramref name="mabieu"/> built without its waiting dialog (the XML export's way).</summary>
        private static frmRpViewer Build(string mabieu, bool redraw)
        {
            // Turned on before the form is built, so every viewer from here is built the export
            // way until Dispose or the case clears the flag again.
            frmTotalReport.isExportXML = true;
            frmRpViewer frm = new frmRpViewer();
            frm.Mabieu = mabieu;
            // True makes loadRp rewrite the report's .rdlc, which the cases that read the
            // generated file rely on.
            frm.velaiBC = redraw;
            // Builds the report synchronously, so when Build returns the data table and the report
            // path are already set.
            frm.loadRp();
            return frm;
        }

        /// <summary>
        /// Linear search on the trimmed NHOM1 text; the first matching row wins.
        /// </summary>
        private static DataRow Account(DataTable dt, string tk)
        {
            foreach (DataRow r in dt.Rows)
                if (r["NHOM1"].ToString().Trim() == tk)
                    return r;
            // Null when the account is missing, so a caller that indexes the result fails with
            // NullReferenceException; the first case asserts non-null first so its message carries
            // the prompts.
            return null;
        }

        [Fact]
        public void R5_B01_H_ForTheFirstQuarterShowsItsAccountsAndRedraws()
        {
            // Deleting the file first means its existence afterwards proves that this save wrote
            // it.
            string rdlc = Path.Combine(frmParent.m_strBaobieuPath, "B01_H.rdlc");
            if (File.Exists(rdlc))
                File.Delete(rdlc);
            using (frmTotalReport frm = new frmTotalReport())
            {
                frm.MA_DM_BAOCAO = "B01_H";
                frm.Show();
                // The period entry at index 13; the later check that viewer.KyBC reads "Quý 1"
                // pins down which period this is.
                Get<ComboBox>(frm, "cbbDM_BACAO__CHOICE1").SelectedIndex = 13;
                Get<CheckBox>(frm, "ck_Draw").Checked = true;
                // The toolbar's save click builds the viewer and stores it in the form's
                // frmRPViewer field, which is read next.
                Call(frm, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
                // Disposing the viewer at the end of the block keeps it from lingering among the
                // open forms that later lookups scan.
                using (frmRpViewer viewer = Get<frmRpViewer>(frm, "frmRPViewer"))
                {
                    // The static table holds the data of the viewer built last, here the one just
                    // opened.
                    DataTable dt = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                    Assert.True(Account(dt, "1119") != null, string.Join(" | ", said));
                    // 500,000 is the 10 Feb receipt debited to 1119; the 700,000 of 2 Apr is
                    // outside the quarter and not added.
                    Assert.Equal(500000, Amount(Account(dt, "1119")["C03"]));
                    Assert.True(File.Exists(rdlc));
                    Assert.Equal(rdlc, viewer.rpViewer.LocalReport.ReportPath);
                    Assert.Equal("Quý 1", viewer.KyBC);
                    // The Excel button: the file, then the reformatting that fails here as an ordinary error.
                    string xls = Path.Combine(Path.GetTempPath(), "Report B01_H.xls");
                    // Writes the report to an .xls file through the viewer, as the Excel button
                    // does, before any reformatting.
                    Assert.True(CSupportForDR.ExportToExcel_PDF(xls, viewer.rpViewer, "A4", 2, 1, 1, 1, 0.5, "Excel"));
                    Assert.Throws<PlatformNotSupportedException>(() => CReFormatExcel.ReFormat(xls));
                    // Forces collection and pending finalizers to run now, so anything they do
                    // happens inside this case and not during a later one.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // The file is still the plain export, since the reformatting threw; its 1119
                    // row is read by column heading.
                    Dictionary<string, NPOI.SS.UserModel.ICell> cells = SheetRow(xls, "1119");
                    Assert.Equal("Tiền mặt thử", cells["CHI_TIEU"].StringCellValue);
                    Assert.Equal(500000, cells["C03"].NumericCellValue);
                    // Both forms must be usable again after the export, with nothing left
                    // disabled.
                    Assert.True(viewer.Enabled && frm.Enabled);
                }
                // The chart button builds a new viewer into the same field, which the next block
                // reads and disposes.
                Call(frm, "btnGraPhics_Click", null, EventArgs.Empty);
                using (frmRpViewer viewer = Get<frmRpViewer>(frm, "frmRPViewer"))
                {
                    UCGraphics chart = Get<UCGraphics>(viewer, "gp");
                    // One label per account on the report and four series, as the chart control
                    // was filled.
                    Assert.Equal(new[] { "1119", "5119", "6429" }, chart.Labels.ToArray());
                    Assert.Equal(4, chart.SeriesNames.Count);
                }
            }
        }

        /// <summary>The cells, by column heading, of the first data sheet's row whose first cell is <paramref name="code"/>.</summary>
        private static Dictionary<string, NPOI.SS.UserModel.ICell> SheetRow(string xls, string code)
        {
            // Keys are the headings in row 0; if several data rows start with the code, the last
            // one's cells win, and if none does the dictionary stays empty and indexing it throws
            // KeyNotFoundException.
            Dictionary<string, NPOI.SS.UserModel.ICell> cells = new Dictionary<string, NPOI.SS.UserModel.ICell>();
            using (FileStream st = File.OpenRead(xls))
            {
                NPOI.SS.UserModel.ISheet sh = new NPOI.HSSF.UserModel.HSSFWorkbook(st).GetSheetAt(0);
                // Data rows start at 1 because row 0 holds the headings; the first cell is
                // compared through ToString, so a numeric code is matched as its text.
                for (int r = 1; r <= sh.LastRowNum; r++)
                    if (sh.GetRow(r).GetCell(0).ToString() == code)
                        foreach (NPOI.SS.UserModel.ICell c in sh.GetRow(0).Cells)
                            cells[c.StringCellValue] = sh.GetRow(r).GetCell(c.ColumnIndex);
            }
            // The stream is closed here, but the returned ICell objects still belong to the
            // workbook loaded in memory.
            return cells;
        }

        /// <summary>The link the report writes on a row, worked out as the viewer's link click gets it.</summary>
        private static string LinkOf(frmRpViewer frm, DataRow row)
        {
            // Looks up a non-public instance method named Hyperlink on LocalReport and hands it
            // the data row; its string is what rpViewer_Hyperlink receives in the cases.
            LocalReport report = frm.rpViewer.LocalReport;
            return (string)typeof(LocalReport).GetMethod("Hyperlink", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, new object[] { row });
        }

        private static frmRpViewer OpenViewer(string mabieu)
        {
            // Returns the first open viewer for the code, or null when none is open, which the
            // caller asserts on.
            foreach (Form f in Application.OpenForms)
                if (f is frmRpViewer && ((frmRpViewer)f).Mabieu == mabieu)
                    return (frmRpViewer)f;
            return null;
        }

        [Fact]
        public void R5_HeaderCarriesTheUnitName()
        {
            // Settings.xml has no unit id: the sample unit's example name.
            using (frmRpViewer frm = Build("B01_H", false))
                Assert.Equal("Example Support Center - Tel: 555-0100 Fax: 555-0101", Get<System.Collections.Hashtable>(frm, "htParams")["TenDonvi"]);
        }

        [Fact]
        public void R6_AnAccountOpensItsLedgerAndAVoucherLineOpensTheVoucher()
        {
            // An MDI container, because the links open their forms as MDI children of the viewer's
            // fMain.
            using (Form main = new Form { IsMdiContainer = true })
            {
                main.Show();
                using (frmRpViewer b01 = Build("B01_H", true))
                {
                    // The viewer opens linked forms under fMain, so it must be set before the link
                    // is clicked.
                    b01.fMain = main;
                    DataTable dt = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                    // The .rdlc writes links as "Link:" + NHOM1, so account 1119 gives
                    // "Link:1119".
                    string link = LinkOf(b01, Account(dt, "1119"));
                    Assert.Equal("Link:1119", link);
                    // Turned off so the ledger that the link opens is built the ordinary way, not
                    // the export way Build used.
                    frmTotalReport.isExportXML = false;
                    // Invoked as the viewer's own Hyperlink event, with the viewer as sender.
                    Call(b01, "rpViewer_Hyperlink", b01.rpViewer, new HyperlinkEventArgs(link));
                }
                using (frmRpViewer ledger = OpenViewer("SO_TK"))
                {
                    Assert.True(ledger != null, string.Join(" | ", said));
                    // No prompt at all may have appeared while the ledger opened.
                    Assert.Empty(said);
                    DataTable rows = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                    // Only the seeded vouchers (keys starting with 99) count: 990001 (10 Feb) and
                    // 990002 (5 Mar) touch 1119 within the quarter; 990003 (2 Apr) falls outside.
                    Assert.Equal(new[] { "990001", "990002" }, rows.Rows.Cast<DataRow>().Select(r => r["CTKT_ID"].ToString()).Where(k => k.StartsWith("99")).OrderBy(k => k).ToArray());
                    DataRow line = rows.Select("CTKT_ID = '990001'")[0];
                    // A voucher line's link opens its voucher form as an MDI child of main.
                    Call(ledger, "rpViewer_Hyperlink", ledger.rpViewer, new HyperlinkEventArgs(LinkOf(ledger, line)));
                    Assert.Contains(main.MdiChildren, f => f.Name == "frmCNCT_KT_NN");
                }
                // The constructor cleared SO_TK's MA_TK; it must still be empty, so opening the
                // ledger from the link did not store 1119 in its definition.
                Assert.Equal("", Db.GetDataAsString("SELECT coalesce(\"MA_TK\", '') FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'SO_TK'"));
            }
        }

        [Fact]
        public void R7_UntickedColumnIsSavedAndTheRedrawnReportLacksIt()
        {
            // C04 is ticked first so that unticking it below is a real change to save.
            Sql("UPDATE \"FD_FLD\" SET \"CHON\" = true WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'");
            try
            {
                using (frmDinhDangBieu frm = new frmDinhDangBieu())
                {
                    frm.keyValue = "B01_H";
                    frm.PhanHe = "KTCB";
                    frm.Show();
                    // Unticks C04 in the grid as a user would, before SaveData writes the grid
                    // back.
                    foreach (DataGridViewRow row in frm.DgrDinhDangBieu.Rows)
                        if (row.Cells["FIELD_ID"].Value.ToString() == "C04")
                            row.Cells["CHON"].Value = false;
                    // The Save button must lie within the grid's parent's client area, so it is
                    // reachable and not pushed out of view.
                    Assert.True(frm.DgrDinhDangBieu.Parent.ClientRectangle.Contains(Get<Control>(frm, "btnSave").Bounds));
                    Assert.True((bool)Call(frm, "SaveData"), string.Join(" | ", said));
                    // From here prompts are answered No, so questions raised while switching tabs
                    // are declined and do not save or discard anything.
                    alert.TestAnswer = m => { said.Add(m); return DialogResult.No; };
                    TabControl tabs = Get<TabControl>(frm, "tab1");
                    // These pages fill their content on entering; the DoEvents lets the
                    // selection's events run first.
                    foreach (string page in new[] { "tabPageDinhDangNhom", "tabPage_KhaiBaoChiTieu", "tabPageChenVanBan" })
                    {
                        TabPage tab = tabs.TabPages[page];
                        tabs.SelectedTab = tab;
                        Application.DoEvents();
                        // When selecting the page did not fire its Enter handler, the handler is
                        // called directly so the page still fills.
                        if (tab.Controls.Count == 0)
                            Call(frm, page + "_Enter", null, EventArgs.Empty);
                        Pump(1500);
                        Assert.True(tab.Controls.Count > 0, page + ": " + string.Join(" | ", said));
                    }
                    // Assert.Single both checks that the page holds exactly one control and
                    // returns it for the cast.
                    ucChenVanBan text = (ucChenVanBan)Assert.Single(tabs.TabPages["tabPageChenVanBan"].Controls);
                    Assert.True(Get<DataGridView>(text, "dgr").Visible, string.Join(" | ", said));
                    alert.TestAnswer = m => { said.Add(m); return DialogResult.No; };
                }
                // The boolean column comes back through .NET's bool text, so unticked reads
                // "False".
                Assert.Equal("False", Db.GetDataAsString("SELECT \"CHON\" FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'"));
                using (frmRpViewer frm = Build("B01_H", true))
                {
                    // The redrawn .rdlc no longer references C04, while ticked C03 is still there.
                    Assert.DoesNotContain("Fields!C04.Value", File.ReadAllText(frm.rpViewer.LocalReport.ReportPath));
                    Assert.Contains("Fields!C03.Value", File.ReadAllText(frm.rpViewer.LocalReport.ReportPath));
                    // The viewer's Excel file holds the report's columns only.
                    string xls = Path.Combine(Path.GetTempPath(), "Report B01_H.xls");
                    Assert.True(CSupportForDR.ExportToExcel_PDF(xls, frm.rpViewer, "A4", 2, 1, 1, 1, 0.5, "Excel"));
                    // Exactly the report's five columns, in this order; C04 is absent from the
                    // exported headings too.
                    Assert.Equal(new[] { "NHOM1", "CHI_TIEU", "C01", "C02", "C03" }, SheetRow(xls, "1119").Keys);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later cases see C04 ticked again.
                Sql("UPDATE \"FD_FLD\" SET \"CHON\" = true WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'");
            }
        }

        /// <summary>R7: Tab out of a column's CONGTRUCOT, whose CellValidating commits the typed formula with EndEdit()
        /// to check it: a wrong one shows "Biểu thức sai" and keeps the cell, a right one goes on and is saved.</summary>
        [Fact]
        public void R7_ColumnFormulaIsCheckedOnLeavingItsCellAndSaved()
        {
            try
            {
                using (frmDinhDangBieu frm = new frmDinhDangBieu())
                {
                    frm.keyValue = "B01_H";
                    frm.PhanHe = "KTCB";
                    frm.Show();
                    IFS2008_DataGridView dgr = frm.DgrDinhDangBieu;
                    // Finds C03's row by FIELD_ID, so the case does not depend on the grid's row
                    // order.
                    DataGridViewRow c03 = dgr.Rows.Cast<DataGridViewRow>().First(r => r.Cells["FIELD_ID"].Value.ToString() == "C03");
                    dgr.CurrentCell = c03.Cells["CONGTRUCOT"]; // its CellEnter begins the edit
                    // Text typed into the editing control is not yet the cell's value; leaving the
                    // cell commits it.
                    dgr.EditingControl.Text = "C01++";
                    // ProcessDialogKey with Tab moves on as the Tab key would, so CellValidating
                    // runs and rejects the wrong formula.
                    Call(dgr, "ProcessDialogKey", Keys.Tab);
                    Assert.Equal(new[] { "Biểu thức sai" }, said);
                    // The rejected text is still committed to the cell and the cell keeps focus,
                    // so the user can correct it where it is.
                    Assert.Equal("C01++", c03.Cells["CONGTRUCOT"].Value);
                    Assert.Same(c03.Cells["CONGTRUCOT"], dgr.CurrentCell);
                    dgr.EditingControl.Text = "C01+C02";
                    // A valid formula passes validation, so this time the current cell moves on.
                    Call(dgr, "ProcessDialogKey", Keys.Tab);
                    Assert.NotSame(c03.Cells["CONGTRUCOT"], dgr.CurrentCell);
                    Assert.Equal("C01+C02", c03.Cells["CONGTRUCOT"].Value);
                    // Still only the single message from the first attempt; the valid formula
                    // raised none.
                    Assert.Single(said);
                    Assert.True((bool)Call(frm, "SaveData"), string.Join(" | ", said));
                }
                // The saved CONGTRUCOT is the valid formula typed last.
                Assert.Equal("C01+C02", Db.GetDataAsString("SELECT \"CONGTRUCOT\" FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C03'"));
            }
            finally
            {
                // Clears the formula whether or not the case passed.
                Sql("UPDATE \"FD_FLD\" SET \"CONGTRUCOT\" = NULL WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C03'");
            }
        }

        /// <summary>R7's indicator lines of a type-1 report (ucKhaiBaoChiTieuType1) on a report with none yet.</summary>
        [Fact]
        public void R7_IndicatorLineAddedThenEditedAfterAFailedSaveIsSaved()
        {
            alert.TestAnswer = m => { said.Add(m); return DialogResult.No; };
            List<string> boxes = new List<string>();
            // A Windows Forms timer ticks only while messages are pumped, which a modal message
            // box does; every 200 ms it records and closes any open form whose type name contains
            // MessageBox.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (o, e) =>
            {
                // The open forms are copied to a list first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    boxes.Add(f.Text);
                    f.Close();
                }
            };
            closer.Start();
            try
            {
                using (frmDinhDangBieu frm = new frmDinhDangBieu())
                {
                    frm.keyValue = "B01_H";
                    frm.PhanHe = "KTCB";
                    frm.Show();
                    // Set after Show to T12, the code whose FD_1 and FD_2 rows the final query and
                    // the cleanup read.
                    frm.keyValue = "T12";
                    ucKhaiBaoChiTieuType1 uc = new ucKhaiBaoChiTieuType1();
                    // The control is placed on the selected tab page so it is hosted and created
                    // like the form's own pages.
                    Get<TabControl>(frm, "tab1").SelectedTab.Controls.Add(uc);
                    DataGridView dgr = Get<DataGridView>(uc, "dgrFD_2");
                    Call(uc, "btnXoaDong_Click", null, EventArgs.Empty); // no line to delete: nothing happens
                    // Adds the one line that the three saves below work on.
                    Call(uc, "btnThemDong_Click", null, EventArgs.Empty);
                    dgr.Rows[0].Cells["MA_TK"].Value = "T12A";
                    uc.SaveData();
                    dgr.Rows[0].Cells["MA_TK"].Value = new string('9', 201); // longer than MA_TK takes: this save fails
                    // Only the failed save should raise a box; the timer closes it and records its
                    // title.
                    uc.SaveData();
                    dgr.Rows[0].Cells["MA_TK"].Value = "T12B";
                    uc.SaveData();
                }
                // Exactly one box over the three saves.
                Assert.Single(boxes);
                // string_agg over every line of T12 gives exactly T12B: one line survived the
                // failed save, and it holds the value from the last edit.
                Assert.Equal("T12B", Db.GetDataAsString("SELECT string_agg(f2.\"MA_TK\", ',') FROM \"FD_2\" f2 JOIN \"FD_1\" f1 ON f1.\"PR_KEY\" = f2.\"FR_KEY\" WHERE f1.\"MA_BIEU\" = 'T12'"));
            }
            finally
            {
                closer.Dispose();
                // Lines first, then their FD_1 header, because FD_2 refers to FD_1 through FR_KEY.
                Sql("DELETE FROM \"FD_2\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"FD_1\" WHERE \"MA_BIEU\" = 'T12'); DELETE FROM \"FD_1\" WHERE \"MA_BIEU\" = 'T12'");
            }
        }

        /// <summary>Lets the forms' timers run for <paramref name="ms"/> milliseconds.</summary>
        private static void Pump(int ms)
        {
            // Calls DoEvents about every 50 ms until the time is up, so 1500 ms gives roughly 30
            // passes in which timers and posted messages run.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; System.Threading.Thread.Sleep(50))
                Application.DoEvents();
        }

        /// <summary>Runs <paramref name="body"/> and then puts back the report viewer's shared catalogue list and view map,
        /// which the data-source cases set.</summary>
        private static void KeepViewerLists(Action body)
        {
            // The copies are shallow; the items are strings, so that is enough to restore them.
            ArrayList dmChuan = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
            Dictionary<string, string> views = new Dictionary<string, string>(frmRpViewer._dictView_tempTbl);
            try
            {
                body();
            }
            finally
            {
                // Restored in place rather than replaced, so code still holding the same list and
                // dictionary objects sees the old contents again.
                frmRpViewer.arrMaDMChuan2.Clear();
                frmRpViewer.arrMaDMChuan2.AddRange(dmChuan);
                frmRpViewer._dictView_tempTbl.Clear();
                foreach (KeyValuePair<string, string> v in views)
                    frmRpViewer._dictView_tempTbl[v.Key] = v.Value;
            }
        }

        /// <summary>Runs <paramref name="open"/>, which shows a modal <typeparamref name="T"/>; <paramref name="work"/> gets the dialog once it is up.</summary>
        private static void WithDialog<T>(Action open, Action<T> work) where T : Form
        {
            // The timer is started before open runs, because open blocks in the modal loop until
            // the dialog is closed, and only the timer's ticks inside that loop can reach the
            // dialog.
            Timer timer = new Timer { Interval = 300 };
            Exception failed = null;
            // work runs only if a visible T appears while open is running; if open shows no such
            // dialog, work is never called and nothing fails.
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        // Stopped first so that a slow work cannot be entered a second time by the
                        // next tick.
                        timer.Stop();
                        // An exception thrown inside a tick would go to the message loop, not to
                        // the test, so it is kept and thrown after the dialog returns.
                        try { work((T)f); }
                        catch (Exception ex) { failed = ex; }
                        // Closing the dialog ends its modal loop, which lets open return.
                        f.Close();
                        return;
                    }
            };
            timer.Start();
            // Blocks here until the dialog is closed by the tick handler.
            open();
            timer.Dispose();
            // Thrown as a new exception carrying the full text of the first, which keeps the
            // original stack trace readable in the case's failure output.
            if (failed != null)
                throw new Exception(failed.ToString());
        }

        [Fact]
        public void R8_TextBlockTypedInTheEditorIsSavedOnTheReport()
        {
            // Clears every text line of B01_H so the editor starts with none shown.
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
            using (frmTotalReport frm = new frmTotalReport())
            {
                frm.MA_DM_BAOCAO = "B01_H";
                frm.Show();
                // The editor's control is the last one added to the dialog; the loop waits up to
                // 20 × 100 ms for its grid to show.
                WithDialog<frmChenVanBan>(() => Call(frm, "btnInsertEditor_Click", null, EventArgs.Empty), dlg =>
                {
                    ucChenVanBan2 uc = (ucChenVanBan2)dlg.Controls[dlg.Controls.Count - 1];
                    for (int i = 0; i < 20 && !Get<DataGridView>(uc, "dgr").Visible; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    DataGridView dgr = Get<DataGridView>(uc, "dgr");
                    // The first text goes into the first visible row, the row the editor shows
                    // when nothing is set.
                    dgr.CurrentCell = dgr.Rows[dgr.Rows.GetFirstRow(DataGridViewElementStates.Visible)].Cells["COMMENT"];
                    dgr.BeginEdit(false);
                    dgr.EditingControl.Text = "Người lập biểu ký tên";
                    // The add button brings in another line, which becomes the current cell for
                    // the second text.
                    Call(uc, "btnThem_Click", null, EventArgs.Empty);
                    dgr.BeginEdit(false);
                    dgr.EditingControl.Text = "Kế toán trưởng ký tên";
                    // SaveData writes both texts to FD_FLD before the dialog is closed.
                    Assert.True(uc.SaveData());
                });
                List<string> shown = new List<string>();
                // Reopening the editor reads back from the database, so the visible rows show what
                // was saved.
                WithDialog<frmChenVanBan>(() => Call(frm, "btnInsertEditor_Click", null, EventArgs.Empty), dlg =>
                {
                    DataGridView dgr = Get<DataGridView>(dlg.Controls[dlg.Controls.Count - 1], "dgr");
                    for (int i = 0; i < 20 && !dgr.Visible; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    foreach (DataGridViewRow row in dgr.Rows)
                        if (row.Visible)
                            shown.Add(row.Cells["COMMENT"].Value.ToString());
                });
                // Both texts, in the order they were typed.
                Assert.Equal(new[] { "Người lập biểu ký tên", "Kế toán trưởng ký tên" }, shown);
                // Both blocks reach the redrawn report (the first was typed in the row the editor shows at first).
                Get<CheckBox>(frm, "ck_Draw").Checked = true;
                Call(frm, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
                using (Get<frmRpViewer>(frm, "frmRPViewer")) { }
                string rdl = File.ReadAllText(Path.Combine(frmParent.m_strBaobieuPath, "B01_H.rdlc"));
                Assert.True(rdl.Contains("Người lập biểu ký tên") && rdl.Contains("Kế toán trưởng ký tên"), string.Join(" | ", said));
            }
            // Exactly one FD_FLD row holds the first text, so it was saved once and not copied to
            // other lines.
            Assert.Equal(1, Db.GetDataAsInt("SELECT count(*) FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H' AND \"COMMENT\" = 'Người lập biểu ký tên'"));
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
        }

        [Fact]
        public void R8_DeletedLineIsHidden()
        {
            // Only C01 and C02 get text ("Dòng C01", "Dòng C02"), so the editor shows two lines.
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'; UPDATE \"FD_FLD\" SET \"COMMENT\" = 'Dòng ' || \"FIELD_ID\" WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" IN ('C01', 'C02')");
            try
            {
                using (frmChenVanBan dlg = new frmChenVanBan())
                {
                    ucChenVanBan2 uc = new ucChenVanBan2 { keyValue = "B01_H", frm = dlg };
                    dlg.Controls.Add(uc);
                    dlg.Show();
                    DataGridView dgr = Get<DataGridView>(uc, "dgr");
                    // Waits up to 20 × 100 ms for the grid to appear.
                    for (int i = 0; i < 20 && !dgr.Visible; i++)
                        Pump(100);
                    // Picks the last visible line, so the deletion has a line left above it.
                    dgr.CurrentCell = dgr.Rows[dgr.Rows.GetLastRow(DataGridViewElementStates.Visible)].Cells["COMMENT"];
                    Call(uc, "btnXoa_Click", null, EventArgs.Empty);
                    // One of the two lines stays visible; the deleted line is hidden in the grid.
                    Assert.Equal(1, dgr.Rows.GetRowCount(DataGridViewElementStates.Visible));
                }
            }
            finally
            {
                Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
            }
        }

        /// <summary>Opens B01_H's text lines in R8's editor and in R7's "Chèn văn bản" tab, as the program does, and runs the
        /// check on each one's control.</summary>
        private static void InBothTextEditors(Action<Control> check)
        {
            // The standalone editor comes first and is disposed before the design form opens, so
            // the two never share the grid at the same time.
            using (frmChenVanBan dlg = new frmChenVanBan())
            {
                ucChenVanBan2 uc = new ucChenVanBan2 { keyValue = "B01_H", frm = dlg };
                dlg.Controls.Add(uc);
                dlg.Show();
                Pump(1200);
                check(uc);
            }
            // The same lines opened through the design form's "Chèn văn bản" page.
            using (frmDinhDangBieu frm = new frmDinhDangBieu { keyValue = "B01_H", PhanHe = "KTCB" })
            {
                frm.Show();
                TabControl tabs = Get<TabControl>(frm, "tab1");
                tabs.SelectedTab = tabs.TabPages["tabPageChenVanBan"];
                Application.DoEvents();
                // Calls the page's Enter handler when selecting the page did not fill it.
                if (tabs.SelectedTab.Controls.Count == 0)
                    Call(frm, "tabPageChenVanBan_Enter", null, EventArgs.Empty);
                Pump(1500);
                // The page's one control is handed to check, in the same way as the standalone
                // editor.
                check(tabs.SelectedTab.Controls[0]);
            }
        }

        /// <summary>R8's editor and R7's "Chèn văn bản" tab: + on the last line, with a removed line above it, shows that
        /// line and then turns itself off, as none is left hidden (it looked only below and indexed past the last row).</summary>
        [Fact]
        public void R8_AddOnTheLastLineShowsTheRemovedLineAbove()
        {
            // Every field gets a text except C02, whose NULL leaves one line removed among the
            // others.
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = 'Dòng ' || \"FIELD_ID\" WHERE \"MA_BIEU\" = 'B01_H'; UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C02'");
            try
            {
                InBothTextEditors(uc =>
                {
                    DataGridView dgr = Get<DataGridView>(uc, "dgr");
                    // The current cell is on the last row, below the removed line.
                    dgr.CurrentCell = dgr.Rows[dgr.Rows.Count - 1].Cells["COMMENT"];
                    Call(uc, "btnThem_Click", null, EventArgs.Empty);
                    // All rows are visible once the removed line is shown again.
                    Assert.Equal(dgr.Rows.Count, dgr.Rows.GetRowCount(DataGridViewElementStates.Visible));
                    Assert.False(Get<Control>(uc, "btnThem").Enabled);
                });
            }
            finally
            {
                Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
            }
        }

        /// <summary>R8's editor and R7's "Chèn văn bản" tab, sorted by the text and a line then edited: a sorted grid reruns
        /// its refresh on a changed value, and the values that refresh copies no longer start it again each time (they did
        /// without end: the stack overflowed). The count of values set stops such a run here.</summary>
        [Fact]
        public void R8_SortedTextLinesStayShownAfterAnEdit()
        {
            // Two lines: "Dòng C01" and "Dòng C02".
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'; UPDATE \"FD_FLD\" SET \"COMMENT\" = 'Dòng ' || \"FIELD_ID\" WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" IN ('C01', 'C02')");
            try
            {
                InBothTextEditors(uc =>
                {
                    DataGridView dgr = Get<DataGridView>(uc, "dgr");
                    // Counts every column value set on the grid's table; the 200th set fails the
                    // case with this message.
                    int set = 0;
                    ((DataTable)dgr.DataSource).ColumnChanged += (o, e) => Assert.True(++set < 200, "the refresh started itself again");
                    // Descending text order puts "Dòng C02" first, since the texts first differ
                    // where '2' follows '1'.
                    dgr.Sort(dgr.Columns["COMMENT"], System.ComponentModel.ListSortDirection.Descending);
                    // The last visible line is "Dòng C01", the one being edited.
                    dgr.Rows[dgr.Rows.GetLastRow(DataGridViewElementStates.Visible)].Cells["COMMENT"].Value = "Dòng C01 sửa";
                    Pump(300);
                    // "Dòng C02" still sorts before "Dòng C01 sửa", since they differ at '2'
                    // against '1' before the added text, and both lines stay visible.
                    Assert.Equal(new[] { "Dòng C02", "Dòng C01 sửa" }, dgr.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells["COMMENT"].Value.ToString()));
                });
            }
            finally
            {
                Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
            }
        }

        /// <summary>R8's editor and R7's "Chèn văn bản" tab, opened and saved, keep a line's position (ALIGNMENT, stored as
        /// text): their refresh read it as an int, failed, and set it to 0; and R7's tab saved its data source into a number
        /// column, so its save failed.</summary>
        [Fact]
        public void R8_TextLinePositionIsKeptOnSave()
        {
            // Only C01 has text and ALIGNMENT '5', stored as text.
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'; UPDATE \"FD_FLD\" SET \"COMMENT\" = 'Trên giám đốc', \"ALIGNMENT\" = '5' WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C01'");
            try
            {
                InBothTextEditors(uc =>
                {
                    // The standalone editor saves with SaveData and the tab's control with
                    // SavaData; each returns whether the save went through.
                    Assert.True(uc is ucChenVanBan2 ? ((ucChenVanBan2)uc).SaveData() : ((ucChenVanBan)uc).SavaData());
                    Assert.Equal("5", Db.GetDataAsString("SELECT \"ALIGNMENT\" FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C01'"));
                });
            }
            finally
            {
                Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL, \"ALIGNMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
            }
        }

        [Fact]
        public void R10_ContraAccountsForAChosenAccountAreSavedPerCondition()
        {
            // Removes earlier rows so the counts below see only this case's save.
            Sql("DELETE FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = 'B01_H'");
            using (frmTotalReport frm = new frmTotalReport())
            {
                frm.MA_DM_BAOCAO = "B01_H";
                frm.Show();
                ComboBox tkChon = Get<ComboBox>(frm, "cbbTK_TUDONG__TK_CHON");
                tkChon.Text = "1119";
                // With 1119 chosen, the insert button fills the grid with its rows; the case
                // expects four.
                Call(frm, "btnInsert_Click", null, EventArgs.Empty);
                DataGridView dgr = Get<DataGridView>(frm, "dgr_TK_TUDONG");
                // Four rows, which are saved later with UNIQUEID_FD2 values that include 903 and
                // 904.
                Assert.Equal(4, dgr.Rows.Count);
                // The grid must sit below the account box and be wider than 600 pixels, so it is
                // laid out in full view.
                Assert.True(dgr.Top > tkChon.Bottom && dgr.Width > 600, dgr.Bounds.ToString());
                dgr["MA_TKDU", 2].Value = "6429";
                dgr["MA_TKDU", 3].Value = "5119";
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                // After saving, 1119 appears among the account box's choices, so the saved rows
                // can be reached again.
                Assert.Contains("1119", tkChon.Items.Cast<object>().Select(o => o.ToString()));
            }
            // Read back ordered by UNIQUEID_FD2, so that row 0 is the first saved row.
            DataTable saved = Db.GetDataTableBySql("SELECT \"TK_CHON\", \"MA_TKDU\", \"UNIQUEID_FD2\" FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = 'B01_H' ORDER BY \"UNIQUEID_FD2\"");
            Assert.Equal(4, saved.Rows.Count);
            Assert.Equal("1119", saved.Rows[0]["TK_CHON"]);
            // The third grid row is stored under 903 and the fourth under 904, with the contra
            // accounts typed into them.
            Assert.Equal("6429", saved.Select("UNIQUEID_FD2 = '903'")[0]["MA_TKDU"]);
            Assert.Equal("5119", saved.Select("UNIQUEID_FD2 = '904'")[0]["MA_TKDU"]);
            // Reopened on account 1119 with the mapping on: the tab shows the saved rows, and the
            // debit and credit columns count only the mapped contra accounts (1119 has none there).
            Sql("UPDATE \"DM_BAOCAO\" SET \"MA_TK\" = '1119', \"AUTO_TK\" = true WHERE \"KEY\" = 'B01_H'");
            try
            {
                using (frmTotalReport frm = new frmTotalReport())
                {
                    frm.MA_DM_BAOCAO = "B01_H";
                    frm.Show();
                    // Choosing 1119 reloads the saved rows into the grid, with 6429 in the third
                    // row.
                    Get<ComboBox>(frm, "cbbTK_TUDONG__TK_CHON").SelectedItem = "1119";
                    Assert.Equal("6429", Get<DataGridView>(frm, "dgr_TK_TUDONG")["MA_TKDU", 2].Value.ToString());
                    Get<ComboBox>(frm, "cbbDM_BACAO__CHOICE1").SelectedIndex = 13;
                    Call(frm, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
                    using (frmRpViewer viewer = Get<frmRpViewer>(frm, "frmRPViewer"))
                    {
                        DataRow tk = Account(Static<DataTable>(typeof(frmRpViewer), "dtDataSource"), "1119");
                        // C01 is still 1119's 10,000,000 opening debit.
                        Assert.Equal(10000000, Amount(tk["C01"]));
                        // Without the mapping these columns hold 500,000 and 200,000 (as the
                        // quarter case checks); with it on, both are 0.
                        Assert.Equal(0, Amount(tk["C03"]));
                        Assert.Equal(0, Amount(tk["C04"]));
                    }
                }
            }
            finally
            {
                // Turns the mapping off and removes the saved rows, even when the case fails.
                Sql("UPDATE \"DM_BAOCAO\" SET \"AUTO_TK\" = false WHERE \"KEY\" = 'B01_H'; DELETE FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = 'B01_H'");
            }
        }

        /// <summary>
        /// The key is pasted into the statements as it stands, so callers pass fixed codes without
        /// quotes.
        /// </summary>
        private static void DropReport(string key)
        {
            // FD_2 goes first, through its FD_1 parents; DM_BAOCAO, the report itself, is removed
            // last.
            Sql("DELETE FROM \"FD_2\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"FD_1\" WHERE \"MA_BIEU\" = '" + key + "');"
                + "DELETE FROM \"FD_1\" WHERE \"MA_BIEU\" = '" + key + "'; DELETE FROM \"FD_FLD\" WHERE \"MA_BIEU\" = '" + key + "';"
                + "DELETE FROM \"DM_CTLQ\" WHERE \"MA_CTU\" = '" + key + "'; DELETE FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = '" + key + "';"
                + "DELETE FROM \"POS_ON_REPORT\" WHERE \"MA_BIEU\" = '" + key + "';"
                + "DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = '" + key + "'");
        }

        /// <summary>
        /// Table, column and key are all pasted into the SQL text, so only fixed names are passed.
        /// </summary>
        private static int Count(string table, string col, string key)
        {
            return Db.GetDataAsInt("SELECT count(*) FROM \"" + table + "\" WHERE \"" + col + "\" = '" + key + "'");
        }

        [Fact]
        public void R11_DefinitionExportedThenImportedUnderANewCodeAndTheDesignerOpens()
        {
            string file = Path.Combine(Path.GetTempPath(), "B01_H_def.xml");
            // Drops any copy left by an earlier run, so the import inserts a new report.
            DropReport("B01_H_def");
            try
            {
                using (frmTotalReport frm = new frmTotalReport())
                {
                    frm.MA_DM_BAOCAO = "B01_H";
                    frm.Show();
                    Get<SaveFileDialog>(frm, "saveFileDialog1").FileName = file;
                    // Calls the dialog's FileOk handler directly, with the file name already set,
                    // so no dialog opens.
                    Call(frm, "saveFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
                    Assert.Contains("Kết xuất báo cáo thành công", said);

                    // The file, as exported, is imported under its own name as the new code.
                    Get<OpenFileDialog>(frm, "openFileDialog1").FileName = file;
                    // The private status field chooses the import's mode; "insert" makes the
                    // FileOk handler add a new report instead of replacing one.
                    typeof(frmTotalReport).GetField("Status_DDImportCT", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, "insert");
                    Call(frm, "openFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
                    Assert.Contains("Cập nhật thành công", said);

                    // Building the viewer with redraw writes B01_H.rdlc, so the designer has a
                    // file to open.
                    Build("B01_H", true).Dispose();
                    frmTotalReport.isExportXML = false;
                    Call(frm, "tsbtnViewDesign_Click", null, EventArgs.Empty);
                    // The first open RdlDesigner form; First throws if the click opened none.
                    Form designer = Application.OpenForms.Cast<Form>().First(f => f is fyiReporting.RdlDesign.RdlDesigner);
                    Assert.EndsWith("B01_H.rdlc", designer.Text);
                    designer.Close();
                }
                // Each table holds as many rows for the copy as for B01_H.
                foreach (string[] t in new[] { new[] { "FD_FLD", "MA_BIEU" }, new[] { "FD_1", "MA_BIEU" }, new[] { "DM_CTLQ", "MA_CTU" }, new[] { "DM_BAOCAO", "KEY" } })
                    Assert.Equal(Count(t[0], t[1], "B01_H"), Count(t[0], t[1], "B01_H_def"));
                // The copy's four indicator lines, reached through its FD_1 keys.
                Assert.Equal(4, Db.GetDataAsInt("SELECT count(*) FROM \"FD_2\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"FD_1\" WHERE \"MA_BIEU\" = 'B01_H_def')"));
                Assert.NotEqual(0, Count("POS_ON_REPORT", "MA_BIEU", "B01_H_def"));
                string[] columns = ColumnsOf("B01_H");
                // Both redrawn reports have the same fields in the same order.
                Assert.Equal(columns, ColumnsOf("B01_H_def"));
                Assert.Contains("C04", columns);
            }
            finally
            {
                DropReport("B01_H_def");
            }
        }

        /// <summary>R11: insertImportReport, given B01_H's exported definition under the new code B01_H_old, stops at a later
        /// table (its settings lines go in without their ID): nothing is kept and the key counters are as before.</summary>
        [Fact]
        public void R11_ImportThatFailsPartwayKeepsNothing()
        {
            string file = Path.Combine(Path.GetTempPath(), "B01_H_old.xml");
            DropReport("B01_H_old");
            // One text of the form "FD_1 count|DM_BAOCAO count|LASTID list", with LIST_ID values
            // ordered by TABLES, so a single comparison catches a leftover report, line or
            // counter.
            string state = "SELECT (SELECT count(*) FROM \"FD_1\") || '|' || (SELECT count(*) FROM \"DM_BAOCAO\") || '|' || (SELECT COALESCE(string_agg(\"LASTID\"::text, ',' ORDER BY \"TABLES\"), '') FROM \"LIST_ID\")";
            using (frmTotalReport frm = new frmTotalReport())
            {
                frm.MA_DM_BAOCAO = "B01_H";
                frm.Show();
                Get<SaveFileDialog>(frm, "saveFileDialog1").FileName = file;
                Call(frm, "saveFileDialog1_FileOk", null, new System.ComponentModel.CancelEventArgs());
                DataSet ds = new DataSet();
                ds.ReadXml(file);
                // The exported report row is in Table1; renaming its KEY makes the import add it
                // as a new code.
                ds.Tables["Table1"].Rows[0]["KEY"] = "B01_H_old";
                // WriteSchema keeps the column types, so the file reads back as the export wrote
                // it.
                ds.WriteXml(file, XmlWriteMode.WriteSchema);
                string before = Db.GetDataAsString(state);
                Get<OpenFileDialog>(frm, "openFileDialog1").FileName = file;
                // Called directly, without the FileOk handler, and with no arguments.
                Call(frm, "insertImportReport");
                Assert.Contains("Có lỗi xảy ra trong quá trình thêm mới báo cáo", said);
                // The same counts and counters as before the import.
                Assert.Equal(before, Db.GetDataAsString(state));
            }
        }

        /// <summary>The data fields of the report's redrawn .rdlc.</summary>
        private static string[] ColumnsOf(string mabieu)
        {
            // Rewrites the .rdlc, then takes each Field Name in file order; \w+ accepts letters,
            // digits and underscores.
            using (frmRpViewer frm = Build(mabieu, true))
                return System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(frm.rpViewer.LocalReport.ReportPath), "<Field Name=\"(\\w+)\">")
                    .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void R12_SettlementViewerRedrawsItsDefinitionAndExportsToExcel()
        {
            // The settlement viewer keeps its .rdlc under THQT\RDL beside the program; deleting it
            // first shows that this run wrote it.
            string rdlc = Path.Combine(Application.StartupPath, "THQT", "RDL", "B01_H.rdlc");
            if (File.Exists(rdlc))
                File.Delete(rdlc);
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Clicks the menu item as a user would; the viewer opens as main's only MDI child.
                main.Menu("Báo cáo").DropDownItems.Cast<ToolStripItem>().First(m => m.Text == "Báo cáo tổng hợp quyết toán").PerformClick();
                // Taken as the first MDI child, so main must have no other child open at this
                // point.
                frmRpViewer_THQT frm = (frmRpViewer_THQT)main.MdiChildren[0];
                Assert.True(frm.Enabled && main.Enabled);
                Assert.True(File.Exists(rdlc), string.Join(" | ", said));
                Assert.Equal(rdlc, frm.rpViewer.LocalReport.ReportPath);
                // Settings.xml has no unit id: the export buttons are off, switched off from the building thread.
                Assert.False(Get<ToolStripButton>(frm, "tbbtnExportToExcel").Enabled);
                // One row per account of B01_H, three in all.
                DataTable dt = (DataTable)frm.rpViewer.LocalReport.DataSources["dsAll"].Value;
                Assert.Equal(3, dt.Rows.Count);
                string xls = Path.Combine(Path.GetTempPath(), "Report B01_H.xls");
                Assert.True(CSupportForDR_THQT.ExportToExcel_PDF(xls, frm.rpViewer, "A4", 2, 1, 1, 1, 0.5, "Excel"));
                Assert.True(new FileInfo(xls).Length > 0);
                // The Excel button's reformatting reads the file through Jet OLE DB, absent here: an ordinary error
                // that leaves no connection for the finalizer to throw from.
                Assert.Throws<PlatformNotSupportedException>(() => CReFormatExcel.ReFormat(xls));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // 1119's C03 is the 10 Feb receipt of 500,000.
                Assert.Equal(500000, SheetRow(xls, "1119")["C03"].NumericCellValue);
                using (FileStream st = File.OpenRead(xls))
                {
                    // The export also writes the report's parameters to a sheet named
                    // "Parameters", with names in the first cell and values in the second.
                    NPOI.SS.UserModel.ISheet ps = new NPOI.HSSF.UserModel.HSSFWorkbook(st).GetSheet("Parameters");
                    string ky = null;
                    // If the name occurs more than once, the last row wins.
                    for (int r = 0; r <= ps.LastRowNum; r++)
                        if (ps.GetRow(r).GetCell(0).StringCellValue == "KyBaocao")
                            ky = ps.GetRow(r).GetCell(1).StringCellValue;
                    // The period text matches the dates the constructor set on B01_H.
                    Assert.Equal("Từ ngày 01/01/2026 đến ngày 31/03/2026", ky);
                }
            }
        }

        /// <summary>
        /// A copy of B01_H as a summary report (type 4) grouped by loại-khoản code: chapter I with lines 01-03,
        /// chapter II with line 04 (FD_1 keys from <paramref name="key"/> + 1; line 04's is + 6).
        /// </summary>
        private static void AddGroupedSummary(string code, int uniqueIdOffset, int key)
        {
            DropReport(code);
            // Copies B01_H's report row and its field rows through temporary tables, changing only
            // the codes, the report type and the grouping switch; the tables are dropped in the
            // same batch, so the next call can create them again.
            Sql("CREATE TEMP TABLE t_bc AS SELECT * FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'B01_H';"
                + "UPDATE t_bc SET \"KEY\" = '" + code + "', \"MA_BIEU\" = '" + code + "', \"REPORTTYPE\" = 4, \"NHOM_LOAIKHOAN\" = true;"
                + "INSERT INTO \"DM_BAOCAO\" SELECT * FROM t_bc; DROP TABLE t_bc;"
                + "CREATE TEMP TABLE t_fd AS SELECT * FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H';"
                + "UPDATE t_fd SET \"MA_BIEU\" = '" + code + "', \"UNIQUEID\" = \"UNIQUEID\" + " + uniqueIdOffset + "; INSERT INTO \"FD_FLD\" SELECT * FROM t_fd; DROP TABLE t_fd;");
            // Each entry is MA_SO, THUTU_DONG, CHI_TIEU and CHITIEU_ID; the two chapter headings
            // have an empty MA_SO.
            string[] lines = { "'', 1, 'Chương I', 'I'", "'01', 2, 'Dòng 1', '1'", "'02', 3, 'Dòng 2', '2'", "'03', 4, 'Dòng 3', '3'", "'', 5, 'Chương II', 'II'", "'04', 6, 'Dòng 4', '4'" };
            Sql("INSERT INTO \"FD_1\" (\"PR_KEY\", \"MA_BIEU\", \"MA_SO\", \"THUTU_DONG\", \"CHI_TIEU\", \"CHITIEU_ID\") VALUES "
                + string.Join(", ", lines.Select((l, i) => "(" + (key + i + 1) + ", '" + code + "', " + l + ")")));
        }

        [Fact]
        public void R12_SummaryGroupedByCodeFindsTheDataOfTheLastChapter()
        {
            // A summary report (type 4) grouped by loại-khoản codes A and B: chapter I has three lines, chapter II
            // one. Only chapter II's line has a data table, under B (the last table); lines without one add none.
            // The viewer draws B's part of chapter II and not A's.
            AddGroupedSummary("B02_T", 9000, 9900);
            try
            {
                string rdlc = Path.Combine(Application.StartupPath, "THQT", "RDL", "B02_T.rdlc");
                DataTable line = new DataTable("9906_B");
                foreach (string c in new[] { "NHOM1", "CHI_TIEU", "C01" })
                    line.Columns.Add(c);
                line.Rows.Add("B", "Dòng 4", "100");
                using (frmRpViewer_THQT frm = new frmRpViewer_THQT { Mabieu = "B02_T", velaiBC = true })
                {
                    // Codes A and B, in this order, so B is the last code.
                    frm.arrLoaikhoan.AddRange(new[] { "A", "B" });
                    frm.dsData.Tables.Add(line);
                    // Showing the form builds the report and writes its .rdlc.
                    frm.Show();
                    Assert.Empty(said);
                    string rdl = File.ReadAllText(rdlc);
                    // Chapter II's table is drawn for B only.
                    Assert.Contains("\"table_II_B\"", rdl);
                    Assert.DoesNotContain("\"table_II_A\"", rdl);
                }
            }
            finally
            {
                DropReport("B02_T");
            }
        }

        [Fact]
        public void R5_SummaryGroupedByCodeBuildsWhenItsLinesHaveNoTables()
        {
            // R12's grouped summary in the R5 viewer, with codes on: chapter I's three lines hold no table, so the
            // tables end before chapter I's tree slots do. The viewer builds it without its error message.
            AddGroupedSummary("B02_R", 9100, 9910);
            // The old value is kept so the finally block can put it back.
            object clk = frmParent.m_htBienht["SUDUNG_CLK"];
            frmParent.m_htBienht["SUDUNG_CLK"] = "True";
            // Builds the viewer the export way, as Build does.
            frmTotalReport.isExportXML = true;
            try
            {
                // Keys 9911 to 9916; no data tables are added, so chapter I's lines have none.
                using (frmRpViewer frm = new frmRpViewer { Mabieu = "B02_R", velaiBC = true })
                {
                    frm.arrLoaikhoan.AddRange(new[] { "A", "B" });
                    frm.loadRp();
                    Assert.Empty(said);
                    Assert.Equal(Path.Combine(frmParent.m_strBaobieuPath, "B02_R.rdlc"), frm.rpViewer.LocalReport.ReportPath);
                }
            }
            finally
            {
                frmParent.m_htBienht["SUDUNG_CLK"] = clk;
                DropReport("B02_R");
            }
        }

        [Fact]
        public void R5_R12_ColumnWithNoWidthStillBuildsTheReport()
        {
            // B01_H's C04 has no width: both viewers build the report without their error message.
            Sql("UPDATE \"FD_FLD\" SET \"WIDTH\" = NULL WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'");
            try
            {
                // A NULL width must not stop the .rdlc from being written; the report path shows
                // it was.
                using (frmRpViewer frm = Build("B01_H", true))
                    Assert.Equal(Path.Combine(frmParent.m_strBaobieuPath, "B01_H.rdlc"), frm.rpViewer.LocalReport.ReportPath);
                Assert.Empty(said);
                using (frmRpViewer_THQT frm = new frmRpViewer_THQT { Mabieu = "B01_H", velaiBC = true })
                {
                    frm.Show();
                    Assert.Empty(said);
                    Assert.Equal(Path.Combine(Application.StartupPath, "THQT", "RDL", "B01_H.rdlc"), frm.rpViewer.LocalReport.ReportPath);
                }
            }
            finally
            {
                // Puts back a fixed width of 30 for C04.
                Sql("UPDATE \"FD_FLD\" SET \"WIDTH\" = 30 WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'");
            }
        }

        [Fact]
        public void R5_R12_TitlesShowTheFilterByCodeAndNameAndTheTypedText()
        {
            // Title 1 is the account filter (1119,5119,6429) shown by code and name; title 2 is typed text; title 3 repeats
            // title 1's column, and title 4 the budget item filter (6000) shown by name.
            Sql("UPDATE \"DM_BAOCAO\" SET \"SHOWTITLE1\" = true, \"TITLE1\" = 'MA_TK+Tài khoản', \"SHOWNAME_TITLE1\" = 2,"
                + " \"SHOWTITLE2\" = true, \"TITLE2\" = 'Phòng kế toán', \"SHOWTITLE3\" = true, \"TITLE3\" = 'MA_TK+Tài khoản', \"SHOWNAME_TITLE3\" = 2,"
                + " \"SHOWTITLE4\" = true, \"TITLE4\" = 'MA_KMCP+Mục', \"SHOWNAME_TITLE4\" = 1, \"MA_KMCP\" = '6000' WHERE \"KEY\" = 'B01_H'");
            try
            {
                // Each account shown as "code - name", joined with ", ".
                string title1 = "Tài khoản: 1119 - Tiền mặt thử, 5119 - Thu thử, 6429 - Chi thử";
                using (frmRpViewer frm = Build("B01_H", true))
                {
                    Hashtable p = Get<Hashtable>(frm, "htParams");
                    // Title5 is not shown and comes out as an empty string.
                    Assert.Equal(new[] { title1, "Phòng kế toán", title1, "Mục: Tiền lương", "" }, new[] { p["Title1"], p["Title2"], p["Title3"], p["Title4"], p["Title5"] });
                }
                using (frmRpViewer_THQT frm = new frmRpViewer_THQT { Mabieu = "B01_H", velaiBC = true })
                {
                    frm.Show();
                    // Reads the settlement viewer's parameters through a non-public
                    // ParameterValues method on LocalReport, as name and value pairs.
                    List<KeyValuePair<string, string>> p = (List<KeyValuePair<string, string>>)Call(frm.rpViewer.LocalReport, "ParameterValues");
                    Assert.Equal(new[] { title1, "Phòng kế toán", title1, "Mục: Tiền lương", "" }, new[] { "Title1", "Title2", "Title3", "Title4", "Title5" }.Select(t => p.First(kv => kv.Key == t).Value));
                }
            }
            finally
            {
                // Turns every title off and clears the budget item filter, even when the case
                // fails.
                Sql("UPDATE \"DM_BAOCAO\" SET \"SHOWTITLE1\" = false, \"TITLE1\" = NULL, \"SHOWNAME_TITLE1\" = 0, \"SHOWTITLE2\" = false, \"TITLE2\" = NULL, \"SHOWTITLE3\" = false,"
                    + " \"TITLE3\" = NULL, \"SHOWNAME_TITLE3\" = 0, \"SHOWTITLE4\" = false, \"TITLE4\" = NULL, \"SHOWNAME_TITLE4\" = 0, \"MA_KMCP\" = NULL WHERE \"KEY\" = 'B01_H'");
            }
        }

        [Fact]
        public void R13_ExportWritesEachReportsRootAndStopsAtTheExcelReader()
        {
            List<string> files = new List<string>();
            // Deleted first, so its existence afterwards shows that this export wrote it.
            string xls = Path.Combine(Path.GetTempPath(), "Report B01_H.xls");
            if (File.Exists(xls))
                File.Delete(xls);
            int done = 0;
            // files collects the written XML paths and done is passed by reference.
            bool ok = new ExportXML().ExportXML_Core(new List<string> { "B01_H" }, ref files, Db, Path.GetTempPath(), "", ref done);
            // The export returns false, yet its .xls is already written.
            Assert.False(ok);
            Assert.True(File.Exists(xls));
            // The message names the OLE DB provider the Excel reader asks for.
            Assert.Contains(said, m => m.Contains("Microsoft.ACE.OLEDB.12.0"));
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            // The first written file is read whole before its root is checked.
            using (FileStream st = File.OpenRead(files[0]))
                xml.Load(st);
            // The root is "M" followed by the report code.
            Assert.Equal("MB01_H", xml.DocumentElement.Name);
            // The year attribute is the program's reporting year.
            Assert.Equal(frmParent.m_strNamBC, xml.DocumentElement.GetAttribute("Nam"));
            Assert.True(xml.DocumentElement.HasAttribute("MaQHNS"));
            Assert.Equal("Nam", xml.DocumentElement.FirstChild.Name);
        }

        [Fact]
        public void Rule_DataSourceTakesTheQuarterOnlyAndTotalsIt()
        {
            // No redraw: only the data source is built.
            using (frmRpViewer frm = Build("B01_H", false))
            {
                DataTable dt = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                // One row per account, in account order.
                Assert.Equal(new[] { "1119", "5119", "6429" }, dt.Rows.Cast<DataRow>().Select(r => r["NHOM1"].ToString()).ToArray());
                Assert.Equal(10000000, Amount(Account(dt, "1119")["C01"]));
                Assert.Equal(500000, Amount(Account(dt, "1119")["C03"]));
                Assert.Equal(200000, Amount(Account(dt, "1119")["C04"]));
                // The totals are kept in a static data set: C01 is only 1119's 10,000,000; C03 is
                // 500,000 + 200,000 and C04 is 200,000 + 500,000.
                DataTable total = CDataSourceForDR.dsSumGroup.Tables["Total_tableMain"];
                Assert.Equal(10000000, Amount(total.Rows[0]["C01"]));
                Assert.Equal(700000, Amount(total.Rows[0]["C03"]));
                Assert.Equal(700000, Amount(total.Rows[0]["C04"]));
            }
        }

        [Fact]
        public void Rule_ToolReportConditionOnASummedColumnKeepsTheGroupsWhoseTotalMeetsIt()
        {
            // A summary (type 3) report on tools and equipment, grouped by store, whose column C01
            // sums SO_TIEN with the condition "> 1000000": store K1 (600,000 + 900,000) meets it,
            // store K2 (300,000) does not.
            string dv = frmParent.m_strMaDVthanhvien;
            // Two tool vouchers: K1 with 600,000 + 900,000 = 1,500,000 and K2 with 300,000.
            Sql("DELETE FROM \"HDON_NXCCDC\" WHERE \"PR_KEY\" BETWEEN 990101 AND 990109; DELETE FROM \"CTU_NXCCDC\" WHERE \"PR_KEY\" BETWEEN 990101 AND 990109;"
                + "INSERT INTO \"CTU_NXCCDC\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NHAP_XUAT\", \"MA_KHO\", \"MA_DONVI\") VALUES"
                + " (990101, 'CC01', 'CC9901', '2026-02-10', 'N', 'K1', '" + dv + "'), (990102, 'CC01', 'CC9902', '2026-02-11', 'N', 'K2', '" + dv + "');"
                + "INSERT INTO \"HDON_NXCCDC\" (\"PR_KEY\", \"FR_KEY\", \"MA_VTU\", \"TIEN_HANG\", \"MA_DONVI\") VALUES"
                + " (990101, 990101, 'V1', 600000, '" + dv + "'), (990102, 990101, 'V2', 900000, '" + dv + "'), (990103, 990102, 'V1', 300000, '" + dv + "')");
            // Four static viewer settings are saved here, since this case changes all of them.
            ArrayList dmChuan = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
            ArrayList cotSo = (ArrayList)frmRpViewer.arrCotCisNumber.Clone();
            Dictionary<string, string> views = new Dictionary<string, string>(frmRpViewer._dictView_tempTbl);
            string dkps = frmRpViewer._strMaDKPS;
            try
            {
                // Grouping is by store only.
                frmRpViewer.arrMaDMChuan2.Clear();
                frmRpViewer.arrMaDMChuan2.Add("MA_KHO");
                frmRpViewer.arrCotCisNumber.Clear();
                frmRpViewer.arrCotCisNumber.Add("C01");
                // The view name maps to itself, so queries read the view under its own name.
                frmRpViewer._dictView_tempTbl["\"VW_Total_CCDC\""] = "\"VW_Total_CCDC\"";
                frmRpViewer._strMaDKPS = "";
                // One condition: column 1 sums SO_TIEN with "> 1000000".
                DataTable dk = new DataTable();
                foreach (string c in new[] { "COLUMNS_ID", "FIELD_ID", "CONG_TRU", "SO_SANH", "THOI_GIAN", "MA_TK" })
                    dk.Columns.Add(c);
                dk.Rows.Add("1", "SO_TIEN", "0", "> 1000000", "", "");
                // Only the report type (3) and the condition table matter here; the tree and lists
                // stay empty.
                CDataSourceForDR source = new CDataSourceForDR("TEST_CCDC", "", 3, new TreeView(), new ArrayList(), new ArrayList(), new ArrayList(), "", dk, new Hashtable());
                // Returns the SQL text, limited here to the seeded vouchers, which the case then
                // runs itself.
                string sql = source.getStrSelectDieukien_CCDC(dk, 0, " and \"CTNXCCDC_ID\" between 990101 and 990109 ", new ArrayList { "MA_KHO" }, false);
                DataTable dt = Db.GetDataTableBySql(sql);
                // Only K1, whose 1,500,000 passes the condition; C01 is converted through decimal
                // to long.
                Assert.Equal(new[] { "K1 1500000" }, dt.Rows.Cast<DataRow>().Select(r => r["MA_KHO"] + " " + (long)Convert.ToDecimal(r["C01"])).ToArray());
            }
            finally
            {
                // Restored in place, together with the other three saved settings.
                frmRpViewer.arrMaDMChuan2.Clear();
                frmRpViewer.arrMaDMChuan2.AddRange(dmChuan);
                frmRpViewer.arrCotCisNumber.Clear();
                frmRpViewer.arrCotCisNumber.AddRange(cotSo);
                frmRpViewer._dictView_tempTbl.Clear();
                foreach (KeyValuePair<string, string> v in views)
                    frmRpViewer._dictView_tempTbl[v.Key] = v.Value;
                frmRpViewer._strMaDKPS = dkps;
                Sql("DELETE FROM \"HDON_NXCCDC\" WHERE \"PR_KEY\" BETWEEN 990101 AND 990109; DELETE FROM \"CTU_NXCCDC\" WHERE \"PR_KEY\" BETWEEN 990101 AND 990109");
            }
        }

        [Fact]
        public void Rule_AssetGroupCutFromTheSecondCharacterCutsEveryRowAlike()
        {
            // A summary asset report grouped by card number from character 2 for 3 characters.
            string dv = frmParent.m_strMaDVthanhvien;
            // Three cards: A1234, B5678 and C9012.
            Sql("DELETE FROM \"TSCD\" WHERE \"PR_KEY\" BETWEEN 990201 AND 990209;"
                + "INSERT INTO \"TSCD\" (\"PR_KEY\", \"SO_THE\", \"MA_DONVI\") VALUES (990201, 'A1234', '" + dv + "'), (990202, 'B5678', '" + dv + "'), (990203, 'C9012', '" + dv + "')");
            try
            {
                KeepViewerLists(() =>
                {
                    frmRpViewer.arrMaDMChuan2.Add("SO_THE");
                    frmRpViewer._dictView_tempTbl["\"VW_Total_TSCD\""] = "\"VW_Total_TSCD\"";
                    TreeView groups = new TreeView();
                    // NHOM1's child nodes give the field, the start character and the length.
                    groups.Nodes.Add("NHOM1", "NHOM1").Nodes.AddRange(new[] { new TreeNode("SO_THE"), new TreeNode("2"), new TreeNode("3") });
                    DataTable dk = new DataTable();
                    foreach (string c in new[] { "COLUMNS_ID", "FIELD_ID", "CONG_TRU", "SO_SANH", "THOI_GIAN", "DBFS_SL", "UNIQUEID" })
                        dk.Columns.Add(c);
                    // One condition on TSCD_ID, followed by a blank row.
                    dk.Rows.Add("1", "TSCD_ID", "0", "", "", "", "1");
                    dk.Rows.Add("", "", "", "", "", "", "");
                    CDataSourceForDR source = new CDataSourceForDR("TEST_TSCD", "", 3, groups, new ArrayList(), new ArrayList(), new ArrayList(), "", dk, new Hashtable());
                    string sort = "";
                    // Reads the seeded cards and groups them by the cut part of SO_THE.
                    DataTable dt = source.getDataTableSource_TSCD(ref sort, new ArrayList(), " and \"TSCD_ID\" between 990201 and 990209 ", new DataTable(), new DataTable());
                    // From character 2 for 3 characters: A1234 gives 123, B5678 gives 567, C9012
                    // gives 901.
                    Assert.Equal(new[] { "123", "567", "901" }, dt.Rows.Cast<DataRow>().Select(r => r["NHOM1"].ToString()).ToArray());
                });
            }
            finally
            {
                Sql("DELETE FROM \"TSCD\" WHERE \"PR_KEY\" BETWEEN 990201 AND 990209");
            }
        }

        [Fact]
        public void Rule_AssetGroupsPastTheTenthGetTheirOwnRomanNumbers()
        {
            // A summary asset report grouped by funding, department and card, over eleven fundings.
            string dv = frmParent.m_strMaDVthanhvien;
            // Eleven assets T1-T11, each with its own funding N01-N11 and the same department PB.
            Sql("DELETE FROM \"TSCD\" WHERE \"PR_KEY\" BETWEEN 990211 AND 990221;"
                + "INSERT INTO \"TSCD\" (\"PR_KEY\", \"SO_THE\", \"MA_NVON\", \"MA_PBAN\", \"MA_DONVI\") VALUES "
                + string.Join(", ", Enumerable.Range(1, 11).Select(n => "(" + (990210 + n) + ", 'T" + n + "', 'N" + n.ToString("00") + "', 'PB', '" + dv + "')")));
            try
            {
                KeepViewerLists(() =>
                {
                    frmRpViewer.arrMaDMChuan2.AddRange(new[] { "MA_NVON", "MA_PBAN", "SO_THE" });
                    frmRpViewer._dictView_tempTbl["\"VW_Total_TSCD\""] = "\"VW_Total_TSCD\"";
                    TreeView groups = new TreeView();
                    // Three levels, each with a field and an empty start and length, so the whole
                    // value is used.
                    foreach (string g in new[] { "NHOM1 MA_NVON", "NHOM2 MA_PBAN", "NHOM3 SO_THE" })
                        groups.Nodes.Add(g.Split(' ')[0], g.Split(' ')[0]).Nodes.AddRange(new[] { new TreeNode(g.Split(' ')[1]), new TreeNode(""), new TreeNode("") });
                    DataTable dk = new DataTable(), cols = new DataTable();
                    foreach (string c in new[] { "COLUMNS_ID", "FIELD_ID", "CONG_TRU", "SO_SANH", "THOI_GIAN", "DBFS_SL", "UNIQUEID" })
                        dk.Columns.Add(c);
                    dk.Rows.Add("1", "TSCD_ID", "0", "", "", "", "1");
                    dk.Rows.Add("", "", "", "", "", "", "");
                    cols.Columns.Add("FIELD_ID");
                    cols.Rows.Add("SO_TT");
                    // SO_TT is asked for as a column, which adds the numbering columns.
                    CDataSourceForDR source = new CDataSourceForDR("TEST_TSCD", "", 3, groups, new ArrayList { "SO_TT" }, new ArrayList(), new ArrayList(), "", dk, new Hashtable());
                    string sort = "";
                    DataTable dt = source.getDataTableSource_TSCD(ref sort, new ArrayList(), " and \"TSCD_ID\" between 990211 and 990221 ", new DataTable(), cols);
                    // The funding level is numbered in Roman numerals, XI for the eleventh.
                    Assert.Equal(new[] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI" }, dt.Rows.Cast<DataRow>().Select(r => r["SO_TT1"].ToString()).ToArray());
                    // The eleventh funding's only department is numbered "11.1".
                    Assert.Equal("11.1", dt.Rows[10]["SO_TT2"].ToString());
                });
            }
            finally
            {
                Sql("DELETE FROM \"TSCD\" WHERE \"PR_KEY\" BETWEEN 990211 AND 990221");
            }
        }

        [Fact]
        public void Rule_ColumnWhoseQueryFailsIsReported()
        {
            // Column 1 of one condition and column 2 of two read a field that the asset, pay and tools views lack.
            KeepViewerLists(() =>
            {
                // Each view gets its own condition table and its own data-source method.
                foreach (string view in new[] { "TSCD", "LUONG", "CCDC" })
                {
                    frmRpViewer._dictView_tempTbl["\"VW_Total_" + view + "\""] = "\"VW_Total_" + view + "\"";
                    DataTable dk = new DataTable();
                    foreach (string c in new[] { "COLUMNS_ID", "FIELD_ID", "CONG_TRU", "SO_SANH", "THOI_GIAN", "DBFS_SL", "NGUON_SL", "UNIQUEID" })
                        dk.Columns.Add(c);
                    // Column 1 has one condition; column 2 has two, with CONG_TRU 0 and 1.
                    dk.Rows.Add("1", view + "_KHONGCO", "0", "", "", "", "", "1");
                    dk.Rows.Add("2", view + "_KHONGCO", "0", "", "", "", "", "2");
                    dk.Rows.Add("2", view + "_KHONGCO", "1", "", "", "", "", "3");
                    dk.Rows.Add("", "", "", "", "", "", "", "");
                    // Report type 3 with an empty tree and empty lists, as in the other summary
                    // cases.
                    CDataSourceForDR source = new CDataSourceForDR("TEST_" + view, "", 3, new TreeView(), new ArrayList(), new ArrayList(), new ArrayList(), "", dk, new Hashtable());
                    string sort = "";
                    // Chooses the data-source method for each view.
                    if (view == "TSCD")
                        source.getDataTableSource_TSCD(ref sort, new ArrayList(), "", new DataTable(), new DataTable());
                    else if (view == "LUONG")
                        source.getDataTableSource_LUONG("", new ArrayList(), "", new DataTable(), new DataTable());
                    else
                        source.getDataTableSource_CCDC("", new ArrayList(), "", new DataTable(), new DataTable());
                    // One message per failing column, two in all; said keeps earlier views'
                    // messages, so only those naming this view's field are counted.
                    Assert.Equal(2, said.Count(m => m.Contains(view + "_KHONGCO")));
                }
            });
        }

        [Fact]
        public void Rule_ReferencedLineTakesTheSignBeforeItsBrackets()
        {
            // Line 01 is 02 - 03: (01+04)*05 is (5 - 2 + 1) * 2 and 06-(01) is 10 - (5 - 2).
            Hashtable formulas = (Hashtable)CDataSourceForDR.HtMaso_Congthuc.Clone(), values = (Hashtable)CDataSourceForDR.HtMaso_ValueSumTable.Clone();
            // The two static tables are saved as clones and put back in the finally block by
            // assignment.
            try
            {
                CDataSourceForDR.HtMaso_Congthuc.Clear();
                CDataSourceForDR.HtMaso_Congthuc["01"] = "02-03";
                // Values are stored under the line code plus "_C03", the column being summed.
                foreach (string v in new[] { "02=5", "03=2", "04=1", "05=2", "06=10" })
                    CDataSourceForDR.HtMaso_ValueSumTable[v.Split('=')[0] + "_C03"] = v.Split('=')[1];
                // Compared through getNumberString_AfterGrouping, so the check follows the
                // program's number format: 8 is (5 - 2 + 1) * 2.
                Assert.Equal(CSupportForDR.getNumberString_AfterGrouping(8, false), CDataSourceForDR.getValueSummaryTable_byCONGTHUC("C03", "(01+04)*05", ""));
                Assert.Equal(CSupportForDR.getNumberString_AfterGrouping(7, false), CDataSourceForDR.getValueSummaryTable_byCONGTHUC("C03", "06-(01)", ""));
            }
            finally
            {
                // Reassigning the fields drops every entry the case added.
                CDataSourceForDR.HtMaso_Congthuc = formulas;
                CDataSourceForDR.HtMaso_ValueSumTable = values;
            }
        }

        [Fact]
        public void Rule_VatReturnCellsAreJoinedWithoutATrailingSeparator()
        {
            string xls = Path.Combine(Path.GetTempPath(), "BC_01GTGT_test.xls");
            // An empty file is enough for this check.
            File.WriteAllBytes(xls, new byte[0]);
            // The result has its fixed start, 23 tildes and the closing tags, with nothing after
            // the last tilde.
            Assert.Equal("aa2.5.001/GTGT<S01><S>" + new string('~', 23) + "</S></S01>", CSupportForDR.ReadBC_01GTGT(xls));
            File.Delete(xls);
        }

        private static double Amount(object cell)
        {
            // Removes spaces, commas and periods, so "10,000,000" becomes 10000000; a decimal
            // point is also removed, so "1.5" reads as 15.
            string s = cell.ToString().Replace(" ", "").Replace(",", "").Replace(".", "");
            // An empty cell, a DBNull one included, counts as 0.
            return s == "" ? 0 : double.Parse(s);
        }

        [Fact]
        public void Rule_GeneratedRdlHasTheChosenColumnsInOrderOnALandscapePage()
        {
            using (frmRpViewer frm = Build("B01_H", true))
            {
                string rdl = File.ReadAllText(frm.rpViewer.LocalReport.ReportPath);
                string[] heads = { "Tài khoản", "Tên tài khoản", "Số dư Nợ đầu năm", "Số dư Có đầu năm", "Phát sinh Nợ", "Phát sinh Có" };
                // The position of each heading in the file; -1 means it is missing.
                int[] at = heads.Select(h => rdl.IndexOf("<Value>" + h + "</Value>")).ToArray();
                Assert.DoesNotContain(-1, at);
                // The positions must already be in ascending order, so the headings appear in this
                // order.
                Assert.Equal(at.OrderBy(x => x), at);
                foreach (string c in new[] { "NHOM1", "C01", "C02", "C03", "C04" })
                    Assert.Contains("<Field Name=\"" + c + "\">", rdl);
                Assert.DoesNotContain("GHI_CHU", rdl);
                // 29.7 cm is the long side of an A4 sheet, so the page is landscape.
                Assert.Contains("<PageWidth>29.7cm</PageWidth>", rdl);
                Assert.Contains("<Hyperlink>=\"Link:\" + Fields!NHOM1.Value</Hyperlink>", rdl);
            }
        }

        [Fact]
        public void Rule_ExcelRowsOfASettlementFormBecomeItemsWithoutGroupMarks()
        {
            // The static report code is saved and put back in the finally block.
            string old = frmRpViewer.MA_BIEU;
            frmRpViewer.MA_BIEU = "03_ BCQT";
            try
            {
                DataTable sheet = new DataTable();
                // Columns F1-F12 and twelve empty rows; only row 10 is filled.
                for (int c = 1; c <= 12; c++)
                    sheet.Columns.Add("F" + c);
                for (int r = 0; r < 12; r++)
                    sheet.Rows.Add(sheet.NewRow());
                // F1, F3, F5 and F8 of row 10 carry the code, the text and two amounts.
                sheet.Rows[10]["F1"] = "01";
                sheet.Rows[10]["F3"] = "Thu sự nghiệp";
                sheet.Rows[10]["F5"] = "1,500,000";
                sheet.Rows[10]["F8"] = "2,000";
                StringWriter text = new StringWriter();
                System.Xml.XmlTextWriter xml = new System.Xml.XmlTextWriter(text);
                xml.WriteStartElement("M03_BCQT");
                // Writes the items under the root element that the case opened itself.
                Assert.True(CSupportForDR.ExportToXMLFromExcel(ref xml, sheet, "", "", "M03_BCQT", new string[0], new string[0]));
                xml.WriteEndElement();
                xml.Flush();
                // One Item1 from row 10: F1 to CHI_TIEU, F3 to NOI_DUNG, F5 "1,500,000" to VALUE1
                // as 1500000, and F8 "2,000" to VALUE2 as 2000; the empty rows give no items.
                Assert.Equal("<M03_BCQT><Item1 CHI_TIEU=\"01\" NOI_DUNG=\"Thu sự nghiệp\" VALUE1=\"1500000\" VALUE2=\"2000\" VALUE3=\"\" VALUE4=\"\" /></M03_BCQT>", text.ToString());
            }
            finally
            {
                // Runs even when the export fails, so later cases see the old code.
                frmRpViewer.MA_BIEU = old;
            }
        }
    }
}
