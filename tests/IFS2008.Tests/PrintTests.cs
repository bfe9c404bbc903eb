using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using KETOAN;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>The voucher printing jobs P1-P14 and the rules they rest on.</summary>
    [Collection("db")]
    public class PrintTests
    {
        private static void Sql(string sql)
        {
            new CUpdateData(frmParent.m_strCon).UpdateBySql(sql);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(target);
        }

        [Fact]
        public void P13_PrintedVoucherLog_ShowsTodaysPaymentAndFindsItByType()
        {
            Sql("DELETE FROM \"PHIEUIN\" WHERE \"ID\" = 97001;" +
                "INSERT INTO \"PHIEUIN\" (\"ID\", \"MA_CTU\", \"LOAI_PHIEU\", \"CTKT_ID\", \"NGAY_CTU\", \"USERNAME\", \"FILEPATH\")" +
                " VALUES (97001, 'PC', 2, 97001, CURRENT_DATE, 'admin', '')");
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmPhieuDaIn f = new frmPhieuDaIn();
                f.MdiParent = main;
                f.Show();
                DataGridView grid = Field<DataGridView>(f, "dgrPhieu");
                Func<DataGridViewRow> row = () =>
                {
                    foreach (DataGridViewRow r in grid.Rows)
                        if (r.Cells["ID"].Value.ToString() == "97001") return r;
                    return null;
                };
                Assert.Equal("Phiếu chi", row().Cells["TenLoaiPhieu"].Value);

                Field<ComboBox>(f, "cbbLoaiCT").SelectedValue = "2";
                Field<Control>(f, "txtTuNgay").Text = DateTime.Today.ToString("dd/MM/yyyy");
                Field<Control>(f, "txtDenNgay").Text = DateTime.Today.ToString("dd/MM/yyyy");
                Call(f, "toolbar_tbbtnSearch_Click", null, EventArgs.Empty);
                Assert.NotNull(row());
                Assert.All(((DataView)grid.DataSource).ToTable().Rows.Cast<DataRow>(), r => Assert.Equal(2, Convert.ToInt32(r["LOAI_PHIEU"])));
            }
            Sql("DELETE FROM \"PHIEUIN\" WHERE \"ID\" = 97001");
        }

        [Fact]
        public void P14_ExtraDetailsForm_OpensByNameInTheMainWindow()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                Form f = frmParent.OpenFormByName("frmInBX", main);
                Assert.IsType<frmInBX>(f);
                Assert.Same(main, f.MdiParent);
                f.Close();
            }
        }
    }
}
