using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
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
        private readonly List<string> said = new List<string>();

        public ReportViewTests()
        {
            alert.TestAnswer = m => { said.Add(m); return DialogResult.Yes; };
            Sql("DELETE FROM \"SLGOC\" WHERE \"PR_KEY\" BETWEEN 990001 AND 990009; DELETE FROM \"SODU_DKY\" WHERE \"UNIQUEID\" = 990001;"
                + "INSERT INTO \"DM_TK\" (\"MA_TK\", \"TEN_TK\") SELECT v.a, v.b FROM (VALUES ('111', 'Tiền mặt'), ('5111', 'Thu sự nghiệp'), ('6422', 'Chi hoạt động')) v(a, b)"
                + " WHERE NOT EXISTS (SELECT 1 FROM \"DM_TK\" WHERE \"MA_TK\" = v.a);"
                + "INSERT INTO \"SODU_DKY\" (\"UNIQUEID\", \"NAM\", \"MA_TK\", \"NO_DKY\", \"CO_DKY\") VALUES (990001, 2026, '111', 10000000, 0);"
                + "INSERT INTO \"SLGOC\" (\"PR_KEY\", \"CTKT_ID\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"DIEN_GIAI\", \"TK_NO\", \"TK_CO\", \"SO_TIEN\") VALUES"
                + " (990001, 990001, 'PT', 'PT0001', '2026-02-10', '2026-02-10', 'Thu phí', '111', '5111', 500000),"
                + " (990002, 990002, 'PC', 'PC0001', '2026-03-05', '2026-03-05', 'Chi mua', '6422', '111', 200000),"
                + " (990003, 990003, 'PT', 'PT0002', '2026-04-02', '2026-04-02', 'Thu quý 2', '111', '5111', 700000)");
        }

        public void Dispose()
        {
            alert.TestAnswer = null;
            frmTotalReport.isExportXML = false;
            Sql("DELETE FROM \"SLGOC\" WHERE \"PR_KEY\" BETWEEN 990001 AND 990009; DELETE FROM \"SODU_DKY\" WHERE \"UNIQUEID\" = 990001");
        }

        private static CGetData Db { get { return new CGetData(frmParent.m_strCon); } }

        private static void Sql(string sql)
        {
            Assert.True(new CUpdateData(frmParent.m_strCon).UpdateBySql(sql));
        }

        private static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
        }

        private static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        private static T Static<T>(Type t, string field)
        {
            return (T)t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        /// <summary>The viewer of <paramref name="mabieu"/> built without its waiting dialog (the XML export's way).</summary>
        private static frmRpViewer Build(string mabieu, bool redraw)
        {
            frmTotalReport.isExportXML = true;
            frmRpViewer frm = new frmRpViewer();
            frm.Mabieu = mabieu;
            frm.velaiBC = redraw;
            frm.loadRp();
            return frm;
        }

        private static DataRow Account(DataTable dt, string tk)
        {
            foreach (DataRow r in dt.Rows)
                if (r["NHOM1"].ToString().Trim() == tk)
                    return r;
            return null;
        }

        [Fact]
        public void R5_B01_H_ForTheFirstQuarterShowsItsAccountsAndRedraws()
        {
            string rdlc = Path.Combine(frmParent.m_strBaobieuPath, "B01_H.rdlc");
            if (File.Exists(rdlc))
                File.Delete(rdlc);
            using (frmTotalReport frm = new frmTotalReport())
            {
                frm.MA_DM_BAOCAO = "B01_H";
                frm.Show();
                Get<ComboBox>(frm, "cbbDM_BACAO__CHOICE1").SelectedIndex = 13;
                Get<CheckBox>(frm, "ck_Draw").Checked = true;
                Call(frm, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
                using (frmRpViewer viewer = Get<frmRpViewer>(frm, "frmRPViewer"))
                {
                    DataTable dt = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                    Assert.True(Account(dt, "111") != null, string.Join(" | ", said));
                    Assert.Equal("500 000", Account(dt, "111")["C03"].ToString().Replace(",", " ").Replace(".", " "));
                    Assert.True(File.Exists(rdlc));
                    Assert.Equal(rdlc, viewer.rpViewer.LocalReport.ReportPath);
                    Assert.Equal("Quý 1", viewer.KyBC);
                }
            }
        }

        /// <summary>The link the report writes on a row, worked out as the viewer's link click gets it.</summary>
        private static string LinkOf(frmRpViewer frm, DataRow row)
        {
            LocalReport report = frm.rpViewer.LocalReport;
            return (string)typeof(LocalReport).GetMethod("Hyperlink", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, new object[] { row });
        }

        private static frmRpViewer OpenViewer(Form main, string mabieu)
        {
            foreach (Form f in Application.OpenForms)
                if (f is frmRpViewer && ((frmRpViewer)f).Mabieu == mabieu)
                    return (frmRpViewer)f;
            return null;
        }

        [Fact]
        public void R6_AnAccountOpensItsLedgerAndAVoucherLineOpensTheVoucher()
        {
            using (Form main = new Form { IsMdiContainer = true })
            {
                main.Show();
                frmRpViewer b01;
                using (b01 = Build("B01_H", true))
                {
                    b01.fMain = main;
                    DataTable dt = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                    string link = LinkOf(b01, Account(dt, "111"));
                    Assert.Equal("Link:111", link);
                    frmTotalReport.isExportXML = false;
                    Call(b01, "rpViewer_Hyperlink", b01.rpViewer, new HyperlinkEventArgs(link));
                }
                using (frmRpViewer ledger = OpenViewer(main, "SO_TK"))
                {
                    Assert.True(ledger != null, string.Join(" | ", said));
                    DataTable rows = Static<DataTable>(typeof(frmRpViewer), "dtDataSource");
                    DataRow line = rows.Select("CTKT_ID = '990001'")[0];
                    Call(ledger, "rpViewer_Hyperlink", ledger.rpViewer, new HyperlinkEventArgs(LinkOf(ledger, line)));
                    Assert.Contains(main.MdiChildren, f => f.Name == "frmCNCT_KT_NN");
                }
                Assert.Equal("", Db.GetDataAsString("SELECT coalesce(\"MA_TK\", '') FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'SO_TK'"));
            }
        }

        [Fact]
        public void R7_UntickedColumnIsSavedAndTheRedrawnReportLacksIt()
        {
            Sql("UPDATE \"FD_FLD\" SET \"CHON\" = true WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'");
            try
            {
                using (frmDinhDangBieu frm = new frmDinhDangBieu())
                {
                    frm.keyValue = "B01_H";
                    frm.PhanHe = "KTCB";
                    frm.Show();
                    foreach (DataGridViewRow row in frm.DgrDinhDangBieu.Rows)
                        if (row.Cells["FIELD_ID"].Value.ToString() == "C04")
                            row.Cells["CHON"].Value = false;
                    Assert.True((bool)Call(frm, "SaveData"), string.Join(" | ", said));
                    alert.TestAnswer = m => { said.Add(m); return DialogResult.No; };
                    TabControl tabs = Get<TabControl>(frm, "tab1");
                    foreach (string page in new[] { "tabPageDinhDangNhom", "tabPage_KhaiBaoChiTieu", "tabPageChenVanBan" })
                    {
                        TabPage tab = tabs.TabPages[page];
                        tabs.SelectedTab = tab;
                        Application.DoEvents();
                        if (tab.Controls.Count == 0)
                            Call(frm, page + "_Enter", null, EventArgs.Empty);
                        Application.DoEvents();
                        Assert.True(tab.Controls.Count > 0, page + ": " + string.Join(" | ", said));
                    }
                    alert.TestAnswer = m => { said.Add(m); return DialogResult.No; };
                }
                Assert.Equal("False", Db.GetDataAsString("SELECT \"CHON\" FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'"));
                using (frmRpViewer frm = Build("B01_H", true))
                {
                    Assert.DoesNotContain("Fields!C04.Value", File.ReadAllText(frm.rpViewer.LocalReport.ReportPath));
                    Assert.Contains("Fields!C03.Value", File.ReadAllText(frm.rpViewer.LocalReport.ReportPath));
                }
            }
            finally
            {
                Sql("UPDATE \"FD_FLD\" SET \"CHON\" = true WHERE \"MA_BIEU\" = 'B01_H' AND \"FIELD_ID\" = 'C04'");
            }
        }

        /// <summary>Runs <paramref name="open"/>, which shows a modal <typeparamref name="T"/>; <paramref name="work"/> gets the dialog once it is up.</summary>
        private static void WithDialog<T>(Action open, Action<T> work) where T : Form
        {
            Timer timer = new Timer { Interval = 300 };
            Exception failed = null;
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        timer.Stop();
                        try { work((T)f); }
                        catch (Exception ex) { failed = ex; }
                        f.Close();
                        return;
                    }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failed != null)
                throw new Exception(failed.ToString());
        }

        [Fact]
        public void R8_TextBlockTypedInTheEditorIsSavedOnTheReport()
        {
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
            using (frmTotalReport frm = new frmTotalReport())
            {
                frm.MA_DM_BAOCAO = "B01_H";
                frm.Show();
                WithDialog<frmChenVanBan>(() => Call(frm, "btnInsertEditor_Click", null, EventArgs.Empty), dlg =>
                {
                    ucChenVanBan2 uc = (ucChenVanBan2)dlg.Controls[dlg.Controls.Count - 1];
                    for (int i = 0; i < 20 && !Get<DataGridView>(uc, "dgr").Visible; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                    DataGridView dgr = Get<DataGridView>(uc, "dgr");
                    Call(uc, "btnThem_Click", null, EventArgs.Empty);
                    dgr.CurrentRow.Cells["COMMENT"].Value = "Người lập biểu ký tên";
                    Assert.True(uc.SaveData());
                });
            }
            Assert.Equal(1, Db.GetDataAsInt("SELECT count(*) FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'B01_H' AND \"COMMENT\" = 'Người lập biểu ký tên'"));
            Sql("UPDATE \"FD_FLD\" SET \"COMMENT\" = NULL WHERE \"MA_BIEU\" = 'B01_H'");
        }
    }
}
