using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DynamicReport;
using IFS2008_Controls;
using IFS2008_DataAccess;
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
    }
}
