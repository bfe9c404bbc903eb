using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using IFS2008_Controls;
using KETOAN;
using Npgsql;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>002_KETOAN voucher entry: K1-K5, K8, and the rules they rest on.</summary>
    [Collection("db")]
    public class EntryTests : IDisposable
    {
        private readonly List<string> msgs = new List<string>();

        public EntryTests()
        {
            alert.TestAnswer = m => { msgs.Add(m); System.IO.File.AppendAllText("/tmp/entry_fc.log", m + "\n" + Environment.StackTrace + "\n----\n"); return DialogResult.Yes; };
            if (System.Diagnostics.Trace.Listeners["entrydbg"] == null) System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener("/tmp/entry_trace.log", "entrydbg")); //DBG
            System.Diagnostics.Trace.AutoFlush = true; //DBG
        }

        public void Dispose()
        {
            alert.TestAnswer = null;
        }

        private static object F(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo mi in o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                if (mi.Name == name && mi.GetParameters().Length == args.Length)
                    return mi.Invoke(o, args);
            throw new MissingMethodException(name);
        }

        private static DataTable Sql(string sql)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection cn = new NpgsqlConnection(frmParent.m_strCon))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cn))
            {
                cn.Open();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    dt.Load(dr);
            }
            return dt;
        }

        [Fact]
        public void K4_EstimateLineOnAccount008IsSavedAndListed()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            Assert.Equal("False", frmParent.m_htBienht["SUDUNG_CLK"]); //DBG
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                Assert.False((bool)Call(f, "checkSuDungCKL")); //DBG
                Call(f, "tbbtnAdd_Click", null, EventArgs.Empty);
                ((IFS2008_cbbListview_Label)F(f, "cbbCTU_DT01__MA_LOAIDT")).Text = "1";
                ((TextBox)F(f, "txtCTU_DT01__SO_CTU")).Text = "DT001";
                ((IFS2008_DateTextBox)F(f, "dtbCTU_DT01__NGAY_CTU")).Date_DatabaseType = new DateTime(2026, 3, 10);
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr["MA_TK", 0].Value = "0081";
                dgr["QUY_1", 0].Value = "1000000";
                Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
                DataTable left = (DataTable)((IFS2008_DataGridView)F(f, "dgrLeft")).DataSource;
                Assert.True(left.Rows.Count > 0, string.Join(" / ", msgs));
                Assert.Equal("DT001", left.Rows[left.Rows.Count - 1]["SO_CTU"].ToString());
            }
            Assert.Contains("Thêm mới thành công", msgs);
            DataTable dt = Sql("SELECT \"MA_TK\", \"SO_TIEN\" FROM \"CTU_DT02\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTU_DT01\" WHERE \"SO_CTU\" = 'DT001')");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("0081", dt.Rows[0][0]);
            Assert.Equal(1000000m, (decimal)dt.Rows[0][1]);
        }

        [Fact]
        public void K8_LockMarchForAllTypes()
        {
            Sql("DELETE FROM \"KSKT\"");
            using (frmKSKT f = new frmKSKT())
            {
                f.Show();
                ComboBox cbbKieu = (ComboBox)F(f, "cbbDM_BACAO__CHOICE_PRIMARY");
                cbbKieu.SelectedIndex = 0;
                ((ComboBox)F(f, "cbbDM_BACAO__CHOICE_THANGQUY")).SelectedIndex = 2;
                Call(f, "btn_KSKT__KhoaSo_Click", null, EventArgs.Empty);
                Call(f, "btnSave_Click", null, EventArgs.Empty);
            }
            Assert.Contains("Cập nhật thành công", msgs);
            DataTable dt = Sql("SELECT \"THANG_03\", \"THANG_04\" FROM \"KSKT\" WHERE \"NAM\" = 2026 AND \"MA_CTU\" = 'PT'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.True((bool)dt.Rows[0][0]);
            Assert.False((bool)dt.Rows[0][1]);
            Sql("DELETE FROM \"KSKT\"");
        }
    }
}
