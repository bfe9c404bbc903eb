/*
 * Drives the report catalogue, the report editing dialogs and two voucher approval forms end to
 * end against a PostgreSQL database, calling their private handlers through reflection instead of
 * clicking. Most tests first delete and reinsert the rows they need under fixed keys, so reruns
 * start from the same state. Each test then opens a form, fills its private controls, and checks
 * both the tree or grid it shows and the rows left in the database. Every message passed to
 * alert.TestAnswer is recorded and answered Yes, so tests can check what was said. Dialogs that
 * block a handler call are answered from a WinForms timer that finds them among
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DynamicReport;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>003_DynamicReport's catalogue and approvals: R1-R4, R9, R14, R15.</summary>
    [Collection("db")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Messages passed to alert.TestAnswer during the current test, in order. xUnit builds a
        /// new instance for each test, so this list starts empty every time, and Assert.Empty(said)
        /// means no message was raised.
        /// </summary>
        private readonly List<string> said = new List<string>();

        public ReportTests()
        {
            // Installs the hook before any form is created. Answering Yes lets confirmation
            // prompts go ahead, and recording the text lets tests check which message was raised.
            alert.TestAnswer = m => { said.Add(m); return DialogResult.Yes; };
        }

        public void Dispose()
        {
            // Clears the static hook after each test, so a later form cannot add messages to a
            // finished test's list.
            alert.TestAnswer = null;
        }

        /// <summary>
        /// Builds a fresh data reader over the program's connection string on each access. It is
        /// used only for reads in assertions and for loading the catalogue.
        /// </summary>
        private static CGetData Db { get { return new CGetData(frmParent.m_strCon); } }

        private static void Sql(string sql)
        {
            // Fails the test at once if UpdateBySql reports a failed SQL batch, so setup or
            // cleanup errors show up here rather than as confusing assertions later.
            Assert.True(new CUpdateData(frmParent.m_strCon).UpdateBySql(sql));
        }

        private static object Call(object o, string method, params object[] args)
        {
            // Invokes a method by name, public or private. Most calls pass null as sender and
            // EventArgs.Empty. A misspelt name makes GetMethod return null, so Invoke throws
            // NullReferenceException. Exceptions thrown by the method arrive wrapped in
            // TargetInvocationException.
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        private static T Get<T>(object o, string field)
        {
            // Reads a designer control or other field by name so tests can fill it in. A wrong
            // name throws NullReferenceException and a wrong type throws InvalidCastException;
            // neither returns a default value.
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        private static DataTable Catalogue()
        {
            // Loads the whole catalogue table. The add, copy and group dialogs are handed this
            // table through dtDM_BAOCAO, and R4 checks that the new group is added to it.
            return Db.GetDataTableBySql("SELECT * FROM \"DM_BAOCAO\"");
        }

        private static void AddReport(string key, string parent)
        {
            // Deleting and then inserting makes the row the same on every run. The report goes one
            // level below parent, with MA_BIEU equal to its key. For example, AddReport("QV01",
            // "BC_HCSN") gives KEY and MA_BIEU 'QV01', PARENT 'BC_HCSN' and LEVEL 1.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = '" + key + "'; INSERT INTO \"DM_BAOCAO\" (\"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"TEN_BIEU\") VALUES ('" + key + "', '" + parent + "', 1, '" + key + "', 'Sổ " + key + "')");
        }

        [Fact]
        public void R1_CatalogueFromTheMenuOpensOnItsGroupAndViewsAReport()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Clicks the catalogue entry in the Báo cáo menu as a user would; First throws if
                // the entry is missing.
                main.Menu("Báo cáo").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Báo cáo tài chính").PerformClick();
                frmDM_BAOCAO frm = main.MdiChildren.OfType<frmDM_BAOCAO>().Single();
                // The catalogue must open already on the BC_HCSN group, without the test choosing
                // one.
                Assert.Equal("BC_HCSN", frm.tviewMain.SelectedNode.Name);
                TreeNode b01 = frm.tviewChild.Nodes.Find("B01_H", true).Single();
                // Gray marks a report the user may not view, as the rights test below shows; B01_H
                // must be viewable.
                Assert.NotEqual(System.Drawing.Color.Gray, b01.ForeColor);
                frm.tviewChild.SelectedNode = b01;
                // Viewing must open an frmTotalReport MDI child bound to the selected report and
                // raise no message.
                Call(frm, "btnSearch_Click", null, EventArgs.Empty);
                Assert.Equal("B01_H", main.MdiChildren.OfType<frmTotalReport>().Single().MA_DM_BAOCAO);
                Assert.Empty(said);
            }
        }

        [Fact]
        public void Rule_ViewRightComesFromAnyOfTheUsersGroups()
        {
            // QV01 and QV02 sit under BC_HCSN, which the param:BCTC catalogue lists in tviewChild
            // without the test selecting a group.
            AddReport("QV01", "BC_HCSN");
            AddReport("QV02", "BC_HCSN");
            // QV01's only rule denies viewing (POS_VIEW 0). QV02 is denied for group 1 but granted
            // for group 2, and the current user is added to group 2. QV01 must therefore be
            // refused, while QV02 must be viewable because one of the user's groups grants it.
            Sql("DELETE FROM \"POS_ON_REPORT\" WHERE \"MA_BIEU\" IN ('QV01', 'QV02'); DELETE FROM \"USER_POSGROUP\" WHERE \"POSGROUP_ID\" = 2;"
                + "INSERT INTO \"USER_POSGROUP\" (\"USER_ID\", \"POSGROUP_ID\") VALUES ('" + frmParent.m_strUserID + "', 2);"
                + "INSERT INTO \"POS_ON_REPORT\" (\"MA_BIEU\", \"POSGROUP_ID\", \"POS_VIEW\") VALUES ('QV01', 1, 0), ('QV02', 1, 0), ('QV02', 2, 1)");
            // The finally removes the user's group-2 membership so later tests see the user's
            // usual rights. The POS_ON_REPORT rows are cleared by the next run's delete.
            try
            {
                using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
                {
                    frm.Tag = "param:BCTC";
                    frm.Show();
                    frm.SelectedNode(frm.tviewChild, "QV01");
                    // A refused report is drawn gray, and asking to view it raises that one
                    // message and nothing else.
                    Assert.Equal(System.Drawing.Color.Gray, frm.tviewChild.SelectedNode.ForeColor);
                    Call(frm, "btnSearch_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Bạn không có quyền xem báo cáo này." }, said);
                    // QV02 is not gray, because one granting group is enough.
                    Assert.NotEqual(System.Drawing.Color.Gray, frm.tviewChild.Nodes.Find("QV02", true)[0].ForeColor);
                    // The context menu's "view" item keeps the same rule.
                    Call(frm, "miViewReport_Click", null, EventArgs.Empty);
                    // The list now holds the same message twice, since the context menu also
                    // refused.
                    Assert.Equal(new[] { "Bạn không có quyền xem báo cáo này.", "Bạn không có quyền xem báo cáo này." }, said);
                }
            }
            finally
            {
                Sql("DELETE FROM \"USER_POSGROUP\" WHERE \"POSGROUP_ID\" = 2");
            }
        }

        [Fact]
        public void Rule_MovedReportTakesItsNewGroup()
        {
            // MV01 starts under BC_HCSN. GRP_Y is a new top-level group (empty PARENT and MA_BIEU,
            // LEVEL 0) to move it into.
            AddReport("MV01", "BC_HCSN");
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'GRP_Y'; INSERT INTO \"DM_BAOCAO\" (\"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"TEN_BIEU\") VALUES ('GRP_Y', '', 0, '', 'Nhóm Y')");
            using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
            {
                frm.Tag = "param:BCTC";
                frm.Show();
                // The selected node is the report the move dialog acts on. The dialog is given the
                // catalogue form, whose trees are checked after the move.
                frm.SelectedNode(frm.tviewChild, "MV01");
                using (frmChuyenBaoCao chuyen = new frmChuyenBaoCao(frm))
                {
                    chuyen.Show();
                    Get<ComboBox>(chuyen, "cbxSoTheoDoi").SelectedValue = "GRP_Y";
                    Call(chuyen, "btnOk_Click", null, EventArgs.Empty);
                }
                // After the move, the catalogue switches to the new group and lists MV01 there
                // exactly once. The row's PARENT must also be updated in the database.
                Assert.Equal("GRP_Y", frm.tviewMain.SelectedNode.Name);
                Assert.Single(frm.tviewChild.Nodes.Find("MV01", true));
            }
            Assert.Equal("GRP_Y", Db.GetDataAsString("SELECT \"PARENT\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'MV01'"));
        }

        [Fact]
        public void Rule_FolderDroppedIntoItsOwnSubfolderStaysPut()
        {
            // DF02 is a folder inside DF01 (LEVEL 2 under LEVEL 1); both have an empty MA_BIEU.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" IN ('DF01', 'DF02'); INSERT INTO \"DM_BAOCAO\" (\"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"TEN_BIEU\") VALUES"
                + " ('DF01', 'BC_HCSN', 1, '', 'Thư mục DF01'), ('DF02', 'DF01', 2, '', 'Thư mục DF02')");
            using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
            {
                frm.Tag = "param:BCTC";
                frm.Show();
                TreeNode df01 = frm.tviewChild.Nodes.Find("DF01", true).Single(), df02 = df01.Nodes.Find("DF02", true).Single();
                // Expanding DF01 gives DF02 non-empty Bounds. A TreeNode that is not visible
                // reports empty bounds, and the drop point would then miss it.
                df01.Expand();
                // tviewChild_DragDrop takes the dragged node from the private dragNode field, so
                // the field is set directly instead of starting a real drag.
                frm.GetType().GetField("dragNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, df01);
                // DragEventArgs carries screen coordinates, so a point 2 pixels inside DF02's row
                // is converted from tree client coordinates. For example, Bounds at (19, 16) give
                // the client point (21, 18), which is then offset by the tree's screen position.
                System.Drawing.Point p = frm.tviewChild.PointToScreen(new System.Drawing.Point(df02.Bounds.X + 2, df02.Bounds.Y + 2));
                Call(frm, "tviewChild_DragDrop", frm.tviewChild, new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                // Dropping a folder into its own subfolder must be ignored. The same TreeNode
                // object must still be in the tree, and DF01's PARENT must stay BC_HCSN.
                Assert.Same(df01, frm.tviewChild.Nodes.Find("DF01", true).Single());
            }
            Assert.Equal("BC_HCSN", Db.GetDataAsString("SELECT \"PARENT\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'DF01'"));
        }

        [Fact]
        public void Rule_ReportDroppedOnItsGroupLeavesTheYearsHiddenReportsOut()
        {
            // GRP_H holds folder DH01, which holds report DH02. DH03 sits directly under GRP_H but
            // is listed in HIDE_DMBC for the report year m_strNamBC, so the catalogue must not
            // show it.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" IN ('GRP_H', 'DH01', 'DH02'); DELETE FROM \"HIDE_DMBC\" WHERE \"KEY\" = 'DH03';"
                + "INSERT INTO \"DM_BAOCAO\" (\"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"TEN_BIEU\") VALUES ('GRP_H', '', 0, '', 'Nhóm H'), ('DH01', 'GRP_H', 1, '', 'Thư mục DH01'), ('DH02', 'DH01', 2, 'DH02', 'Sổ DH02');"
                + "INSERT INTO \"HIDE_DMBC\" (\"KEY\", \"NAM\") VALUES ('DH03', " + frmParent.m_strNamBC + ")");
            AddReport("DH03", "GRP_H");
            using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
            {
                // No Tag is set here, so the group is chosen by selecting it in tviewMain.
                frm.Show();
                frm.tviewMain.SelectedNode = frm.tviewMain.Nodes["GRP_H"];
                Assert.Empty(frm.tviewChild.Nodes.Find("DH03", true));
                frm.GetType().GetField("dragNode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, frm.tviewChild.Nodes.Find("DH02", true).Single());
                // Uses a point 5 pixels in from the bottom-left of the tree's client area. The few
                // nodes here leave that spot empty, so DH02 is dropped onto the group itself
                // rather than onto a node.
                System.Drawing.Point p = frm.tviewChild.PointToScreen(new System.Drawing.Point(5, frm.tviewChild.ClientSize.Height - 5));
                Call(frm, "tviewChild_DragDrop", frm.tviewChild, new DragEventArgs(null, 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
                // DH02 must now be a top-level node (Find with searchAllChildren false), and the
                // hidden DH03 must still be absent after the drop.
                Assert.Single(frm.tviewChild.Nodes.Find("DH02", false));
                Assert.Empty(frm.tviewChild.Nodes.Find("DH03", true));
            }
        }

        [Fact]
        public void Rule_ReportsGroupedIntoANewFolderLeaveItSelected()
        {
            // Removes GRP_G and any folder left named 'Nhóm gộp' by an earlier run, so the final
            // selection can only be the folder this run creates.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'GRP_G' OR \"TEN_BIEU\" = 'Nhóm gộp';"
                + "INSERT INTO \"DM_BAOCAO\" (\"KEY\", \"PARENT\", \"LEVEL\", \"MA_BIEU\", \"TEN_BIEU\") VALUES ('GRP_G', '', 0, '', 'Nhóm G')");
            foreach (string key in new[] { "GP01", "GP02", "GP03" })
                AddReport(key, "GRP_G");
            using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
            {
                frm.Show();
                frm.tviewMain.SelectedNode = frm.tviewMain.Nodes["GRP_G"];
                // Nodes[2] is the third of the three reports. The grouping must end with the new
                // folder selected, not this report.
                frm.tviewChild.SelectedNode = frm.tviewChild.Nodes[2];
                // btnGroup_Click does not return while the grouping dialog is open, so the dialog
                // is filled in from a WinForms timer that ticks inside its message loop. The timer
                // polls every 200 ms until the dialog is visible.
                Timer t = new Timer { Interval = 200, Enabled = true };
                t.Tick += delegate
                {
                    frmDM_BAOCAO_Nhom nhom = Application.OpenForms.OfType<frmDM_BAOCAO_Nhom>().FirstOrDefault(f => f.Visible);
                    if (nhom == null) return;
                    // Stops the timer before driving the dialog, since the calls below can pump
                    // messages and would otherwise tick it again.
                    t.Stop();
                    try
                    {
                        Get<ComboBox>(nhom, "cboNhomBieu").SelectedValue = "GRP_G";
                        ListBox reports = Get<ListBox>(nhom, "listBieu1");
                        // Selects every report listed for GRP_G in listBieu1. Then btnChon_Click
                        // runs, the name is set, and btnSave_Click runs, in that order.
                        for (int i = 0; i < reports.Items.Count; i++)
                            reports.SetSelected(i, true);
                        Call(nhom, "btnChon_Click", null, EventArgs.Empty);
                        Get<TextBox>(nhom, "txtTenNhomBieu").Text = "Nhóm gộp";
                        Call(nhom, "btnSave_Click", null, EventArgs.Empty);
                    }
                    finally { nhom.Close(); }
                };
                Call(frm, "btnGroup_Click", null, EventArgs.Empty);
                // Disposes the timer once btnGroup_Click has returned.
                t.Dispose();
                // The new folder must be selected and must hold all three reports GP01 to GP03.
                Assert.Equal("Nhóm gộp", frm.tviewChild.SelectedNode.Text);
                Assert.Equal(3, frm.tviewChild.SelectedNode.Nodes.Count);
            }
        }

        [Fact]
        public void Rule_MonthAndQuarterChoicesFillTheirFirstAndLastDays()
        {
            using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
            {
                frm.Show();
                // The expected dates use the current year, because the form fills the chosen
                // period for DateTime.Now's year.
                int year = DateTime.Now.Year;
                ComboBox choice = Get<ComboBox>(frm, "cbbDM_BACAO__CHOICE1");
                // Index 2 yields February. The first day is 1 February, and the last day is 1
                // March minus one day, which is 28 or 29 February depending on the leap year.
                choice.SelectedIndex = 2;
                Assert.Equal(new DateTime(year, 2, 1), Get<IFS2008_DateTextBox>(frm, "dtDM_BACAO__NGAY_DAU").Date_DatabaseType);
                Assert.Equal(new DateTime(year, 3, 1).AddDays(-1), Get<IFS2008_DateTextBox>(frm, "dtDM_BACAO__NGAY_CUOI").Date_DatabaseType);
                // Index 14 yields 1 April to 30 June.
                choice.SelectedIndex = 14;
                Assert.Equal(new DateTime(year, 4, 1), Get<IFS2008_DateTextBox>(frm, "dtDM_BACAO__NGAY_DAU").Date_DatabaseType);
                Assert.Equal(new DateTime(year, 6, 30), Get<IFS2008_DateTextBox>(frm, "dtDM_BACAO__NGAY_CUOI").Date_DatabaseType);
            }
        }

        [Fact]
        public void R2_NewReportIsSavedWithItsDefaultColumns()
        {
            // Clears any TEST01 report and its FD_FLD rows from a previous run, because the add
            // dialog creates both.
            Sql("DELETE FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'TEST01'; DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'TEST01'");
            using (frmDM_BAOCAO_ThemMoi frm = new frmDM_BAOCAO_ThemMoi())
            {
                // ParentBC and dtDM_BAOCAO are set before Show; the new report goes under BC_HCSN.
                frm.ParentBC = "BC_HCSN";
                frm.dtDM_BAOCAO = Catalogue();
                frm.Show();
                Get<TextBox>(frm, "txtMaBieu").Text = "TEST01";
                Get<TextBox>(frm, "txtTenBieu").Text = "Sổ thử";
                Call(frm, "btnDongY_Click", null, EventArgs.Empty);
                // MaBieu reports back the code just saved.
                Assert.Equal("TEST01", frm.MaBieu);
            }
            // Success is shown as a message. The row lands under BC_HCSN at LEVEL 1, and exactly
            // 51 FD_FLD rows are created for it.
            Assert.Contains("Thành công", said);
            Assert.Equal("BC_HCSN", Db.GetDataAsString("SELECT \"PARENT\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'TEST01'"));
            Assert.Equal(1, Db.GetDataAsInt("SELECT \"LEVEL\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'TEST01'"));
            Assert.Equal(51, Db.GetDataAsInt("SELECT count(*) FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'TEST01'"));
        }

        [Fact]
        public void Rule_EditingAReportTwiceKeepsOneUnitColumn()
        {
            // Gives TEST02 the same clean start as TEST01 gets in R2.
            Sql("DELETE FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'TEST02'; DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'TEST02'");
            using (frmDM_BAOCAO_ThemMoi frm = new frmDM_BAOCAO_ThemMoi())
            {
                frm.ParentBC = "BC_HCSN";
                frm.dtDM_BAOCAO = Catalogue();
                frm.Show();
                Get<TextBox>(frm, "txtMaBieu").Text = "TEST02";
                Get<TextBox>(frm, "txtTenBieu").Text = "Sổ thử";
                Call(frm, "btnDongY_Click", null, EventArgs.Empty);
            }
            // Setting MaBieu before Show opens the dialog on the existing TEST02. These two passes
            // are therefore edits, renaming it to 'Sổ thử 0' and then 'Sổ thử 1'.
            for (int i = 0; i < 2; i++)
                using (frmDM_BAOCAO_ThemMoi frm = new frmDM_BAOCAO_ThemMoi())
                {
                    frm.ParentBC = "BC_HCSN";
                    frm.MaBieu = "TEST02";
                    frm.dtDM_BAOCAO = Catalogue();
                    frm.Show();
                    Get<TextBox>(frm, "txtTenBieu").Text = "Sổ thử " + i;
                    Call(frm, "btnDongY_Click", null, EventArgs.Empty);
                }
            // The last edit's name wins. After the create and two edits, only one MA_DONVI row may
            // exist in FD_FLD for TEST02.
            Assert.Equal("Sổ thử 1", Db.GetDataAsString("SELECT \"TEN_BIEU\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'TEST02'"));
            Assert.Equal(1, Db.GetDataAsInt("SELECT count(*) FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'TEST02' AND \"FIELD_ID\" = 'MA_DONVI'"));
        }

        /// <summary>A report SRC_<paramref name="copy"/> with one row in each definition table (keys 9000xx), copied to <paramref name="copy"/>.</summary>
        private void CopySample(string copy)
        {
            // The source code is SRC_ followed by the copy's code, e.g. SRC_CPY1 for the copy
            // CPY1.
            string src = "SRC_" + copy;
            AddReport(src, "BC_HCSN");
            // Removes an earlier copy from every definition table. FD_2 rows are found through
            // FD_1's PR_KEY, so they are deleted before FD_1. The inserts then link the sample:
            // FD_2 row 900101 points at FD_1 row 900101 through FR_KEY, and TK_TUDONG stores
            // FD_2's UNIQUEID as the text '900101'.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"KEY\" = '" + copy + "'; DELETE FROM \"FD_2\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"FD_1\" WHERE \"MA_BIEU\" = '" + copy + "');"
                + "DELETE FROM \"FD_1\" WHERE \"MA_BIEU\" = '" + copy + "'; DELETE FROM \"FD_FLD\" WHERE \"MA_BIEU\" = '" + copy + "'; DELETE FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = '" + copy + "'; DELETE FROM \"DM_CTLQ\" WHERE \"MA_CTU\" = '" + copy + "';"
                + "INSERT INTO \"FD_FLD\" (\"UNIQUEID\", \"MA_BIEU\", \"FIELD_ID\", \"FIELD_NUMB\") VALUES (900101, '" + src + "', 'C01', 1), (900102, '" + src + "', 'C02', 2);"
                + "INSERT INTO \"FD_1\" (\"PR_KEY\", \"MA_BIEU\", \"MA_SO\") VALUES (900101, '" + src + "', '01');"
                + "INSERT INTO \"FD_2\" (\"UNIQUEID\", \"FR_KEY\", \"MA_TK\") VALUES (900101, 900101, '111');"
                + "INSERT INTO \"TK_TUDONG\" (\"ID\", \"MA_BIEU\", \"MA_TK\", \"UNIQUEID_FD2\") VALUES (900101, '" + src + "', '111', '900101');"
                + "INSERT INTO \"DM_CTLQ\" (\"ID\", \"MA_CTU\", \"DM_LQUAN\") VALUES (900101, '" + src + "', 'DM_TK')");
            // The finally deletes FD_1 and FD_2 by the fixed key 900101, which would also remove
            // the copy's rows if the copy kept those keys. The source DM_BAOCAO row is left for
            // AddReport to replace next time.
            try
            {
                using (frmDM_BAOCAO_SaoChep frm = new frmDM_BAOCAO_SaoChep())
                {
                    frm.ParentBC = "BC_HCSN";
                    // MA_BIEU names the report to copy before Show and, as asserted below, holds
                    // the new code after confirming.
                    frm.MA_BIEU = src;
                    frm.dtDM_BAOCAO = Catalogue();
                    frm.Show();
                    Get<TextBox>(frm, "txtMaBieu").Text = copy;
                    Get<TextBox>(frm, "txtTenBieu").Text = "Bản sao";
                    Call(frm, "btnDongY_Click", null, EventArgs.Empty);
                    Assert.Equal(copy, frm.MA_BIEU);
                }
            }
            finally
            {
                Sql("DELETE FROM \"FD_FLD\" WHERE \"MA_BIEU\" = '" + src + "'; DELETE FROM \"FD_1\" WHERE \"PR_KEY\" = 900101; DELETE FROM \"FD_2\" WHERE \"UNIQUEID\" = 900101;"
                    + "DELETE FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = '" + src + "'; DELETE FROM \"DM_CTLQ\" WHERE \"MA_CTU\" = '" + src + "'");
            }
        }

        [Fact]
        public void R3_CopyCarriesTheReportAndItsDefinition()
        {
            CopySample("CPY1");
            Assert.Contains("Thành công", said);
            // The copy keeps the source's parent BC_HCSN and takes the new name. Each definition
            // table gets rows under CPY1, with the sample's exact counts: two FD_FLD rows and one
            // DM_CTLQ row.
            Assert.Equal("Bản sao", Db.GetDataAsString("SELECT \"TEN_BIEU\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'CPY1' AND \"PARENT\" = 'BC_HCSN'"));
            foreach (string table in new[] { "FD_FLD", "FD_1", "TK_TUDONG" })
                Assert.NotEqual(0, Db.GetDataAsInt("SELECT count(*) FROM \"" + table + "\" WHERE \"MA_BIEU\" = 'CPY1'"));
            Assert.Equal(2, Db.GetDataAsInt("SELECT count(*) FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'CPY1'"));
            Assert.Equal(1, Db.GetDataAsInt("SELECT count(*) FROM \"DM_CTLQ\" WHERE \"MA_CTU\" = 'CPY1'"));
        }

        [Fact]
        public void Rule_CopyTakesNewKeysAndRepointsItsConditions()
        {
            // Copies to CPY2 so its rows do not clash with R3's CPY1.
            CopySample("CPY2");
            // No copied column row may keep the source's UNIQUEID 900101 or 900102.
            Assert.Equal(0, Db.GetDataAsInt("SELECT count(*) FROM \"FD_FLD\" WHERE \"MA_BIEU\" = 'CPY2' AND \"UNIQUEID\" IN (900101, 900102)"));
            int fd1 = Db.GetDataAsInt("SELECT \"PR_KEY\" FROM \"FD_1\" WHERE \"MA_BIEU\" = 'CPY2'");
            Assert.NotEqual(900101, fd1);
            // The copied FD_2 row is found through the copy's new FD_1 key, so its FR_KEY must
            // have been repointed. The non-zero check makes sure a row was actually read before
            // its key is compared.
            int fd2 = Db.GetDataAsInt("SELECT \"UNIQUEID\" FROM \"FD_2\" WHERE \"FR_KEY\" = " + fd1);
            Assert.NotEqual(0, fd2);
            Assert.NotEqual(900101, fd2);
            // TK_TUDONG's UNIQUEID_FD2 text must follow the new FD_2 key. For example, if FD_2 got
            // 900205, it must read '900205', not the source's '900101'.
            Assert.Equal(fd2.ToString(), Db.GetDataAsString("SELECT \"UNIQUEID_FD2\" FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = 'CPY2'"));
            // The TK_TUDONG and DM_CTLQ rows must also get new IDs.
            Assert.NotEqual(900101, Db.GetDataAsInt("SELECT \"ID\" FROM \"TK_TUDONG\" WHERE \"MA_BIEU\" = 'CPY2'"));
            Assert.NotEqual(900101, Db.GetDataAsInt("SELECT \"ID\" FROM \"DM_CTLQ\" WHERE \"MA_CTU\" = 'CPY2'"));
        }

        [Fact]
        public void R4_NewGroupIsATopLevelFolder()
        {
            // Clears groups from earlier runs so exactly one row with this name can exist
            // afterwards.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"TEN_BIEU\" = 'Nhóm thử'");
            DataTable catalogue = Catalogue();
            using (frmDM_BAOCAO_ThemNhom frm = new frmDM_BAOCAO_ThemNhom())
            {
                // The dialog gets the same DataTable that is checked later, so the test can see
                // the dialog adding to it.
                frm.dtDM_BAOCAO = catalogue;
                frm.Show();
                Get<TextBox>(frm, "txtTenBieu").Text = "Nhóm thử";
                Call(frm, "btnDongY_Click", null, EventArgs.Empty);
            }
            DataTable dt = Db.GetDataTableBySql("SELECT \"KEY\", \"LEVEL\", \"MA_BIEU\" FROM \"DM_BAOCAO\" WHERE \"TEN_BIEU\" = 'Nhóm thử'");
            // The saved group must be a top-level folder with LEVEL 0 and an empty MA_BIEU, and
            // its generated KEY must also appear in the in-memory catalogue.
            Assert.Single(dt.Rows);
            Assert.Equal(0, Convert.ToInt32(dt.Rows[0]["LEVEL"]));
            Assert.Equal("", dt.Rows[0]["MA_BIEU"]);
            Assert.Single(catalogue.Select("KEY = '" + dt.Rows[0]["KEY"] + "'"));
            // R1 drops the dialogs it shows; a dialog that showed a message box owns it. Their finalization
            // must leave the program running.
            for (int i = 0; i < 10; i++)
            {
                // Each dialog opens modally, gives itself an owned Form from its Shown event, and
                // closes. Neither form is disposed, so their cleanup is left to finalization.
                frmDM_BAOCAO_ThemNhom dropped = new frmDM_BAOCAO_ThemNhom { dtDM_BAOCAO = catalogue };
                dropped.Shown += delegate { new Form { Owner = dropped }; dropped.Close(); };
                dropped.ShowDialog();
            }
            // Forces those finalizers to run now; the test passes only if the process survives
            // them.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void Rule_AddingOrRenumberingAGroupKeepsTheSelectedOne()
        {
            // Removes groups A and B from earlier runs so the Single lookup below finds exactly
            // one node.
            Sql("DELETE FROM \"DM_BAOCAO\" WHERE \"TEN_BIEU\" IN ('Nhóm A', 'Nhóm B')");
            using (frmDM_BAOCAO frm = new frmDM_BAOCAO())
            {
                frm.Show();
                // Opens the group dialog through the given catalogue handler and fills it from a
                // timer, because the handler does not return while the dialog is open. The name
                // goes into txtTenBieu and sortIndex into txtSoThuTu.
                Action<string, string, decimal> group = (handler, name, sortIndex) =>
                {
                    Timer t = new Timer { Interval = 200, Enabled = true };
                    t.Tick += delegate
                    {
                        frmDM_BAOCAO_ThemNhom dlg = Application.OpenForms.OfType<frmDM_BAOCAO_ThemNhom>().FirstOrDefault(f => f.Visible);
                        if (dlg == null) return;
                        t.Stop();
                        try
                        {
                            Get<TextBox>(dlg, "txtTenBieu").Text = name;
                            Get<IFS2008_TextBoxNumber>(dlg, "txtSoThuTu").Value = sortIndex;
                            Call(dlg, "btnDongY_Click", null, EventArgs.Empty);
                        }
                        finally { dlg.Close(); }
                    };
                    Call(frm, handler, null, EventArgs.Empty);
                    t.Dispose();
                };
                // The first add runs with no group selected at all, so the handler must cope with
                // a null selection.
                Assert.Null(frm.tviewMain.SelectedNode);
                group("themToolStripMenuItem_Click", "Nhóm A", 0);
                // BC_HCSN's SORTINDEX is 1: a new group at 0 sorts before it, one renumbered to 5 after it.
                frm.tviewMain.SelectedNode = frm.tviewMain.Nodes["BC_HCSN"];
                // Adding a group must keep BC_HCSN selected rather than jump to the new group.
                group("themToolStripMenuItem_Click", "Nhóm B", 0);
                Assert.Equal("BC_HCSN", frm.tviewMain.SelectedNode.Name);
                // Group nodes' text ends with a dot followed by the name, so Nhóm B is found by
                // its '.Nhóm B' ending; Single fails if a stale copy is present.
                frm.tviewMain.SelectedNode = frm.tviewMain.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(".Nhóm B"));
                // Renumbering Nhóm B from 0 to 5 moves it past BC_HCSN, yet it must stay selected.
                group("suaToolStripMenuItem_Click", "Nhóm B", 5);
                Assert.EndsWith(".Nhóm B", frm.tviewMain.SelectedNode.Text);
            }
        }

        [Fact]
        public void R9_SignatoryTitlesAreSavedOnTheReportAndShowInIt()
        {
            // Snapshots B01_H's row so the finally can put its signatory columns back, because
            // this test writes to a shared report.
            DataTable before = Db.GetDataTableBySql("SELECT * FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'B01_H'");
            try
            {
                using (frmChucDanhBieu frm = new frmChucDanhBieu("B01_H"))
                {
                    frm.Show();
                    // A '#' in a title marks a line break; it appears as Environment.NewLine in
                    // the report parameters checked below.
                    Get<TextBox>(frm, "txt_ChucVu_Vung1").Text = "Người lập biểu#(Ký, họ và tên)";
                    Get<TextBox>(frm, "txt_Ten_Vung1").Text = "Nguyễn Văn A";
                    Get<TextBox>(frm, "txt_Ten_Vung3").Text = "Trần Thị B";
                    // Area 2 is ticked and area 3 unticked. AN_HIEN_VUNG keeps the numbers of
                    // shown areas and leaves the other slots blank, giving '1,2,,,5' with areas 3
                    // and 4 blank.
                    Get<CheckBox>(frm, "cb_AnHien_Vung2").Checked = true;
                    Get<CheckBox>(frm, "cb_AnHien_Vung3").Checked = false;
                    Call(frm, "ifS2008_Button1_Click", null, EventArgs.Empty);
                    // isCapNhat reports the save, and CAPNHAT_CHUCDANH must be stored as true.
                    Assert.True(frm.isCapNhat);
                }
                DataTable dt = Db.GetDataTableBySql("SELECT * FROM \"DM_BAOCAO\" WHERE \"KEY\" = 'B01_H'");
                Assert.Equal("Nguyễn Văn A", dt.Rows[0]["TEN_VUNG1"]);
                Assert.Equal("1,2,,,5", dt.Rows[0]["AN_HIEN_VUNG"]);
                Assert.Equal(true, dt.Rows[0]["CAPNHAT_CHUCDANH"]);
                // Opening B01_H and running the toolbar save handler fills frmRPViewer, whose
                // htParams holds the values passed to the report.
                using (frmTotalReport frm = new frmTotalReport())
                {
                    frm.MA_DM_BAOCAO = "B01_H";
                    frm.Show();
                    Call(frm, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
                    using (frmRpViewer viewer = Get<frmRpViewer>(frm, "frmRPViewer"))
                    {
                        System.Collections.Hashtable shown = Get<System.Collections.Hashtable>(viewer, "htParams");
                        // Area 1's typed name and its two-line title must reach the report. One
                        // name parameter is expected empty, and NguoiKybieu must hold a title this
                        // test did not type.
                        Assert.Equal("Nguyễn Văn A", shown["Ten_NguoiLapbieu"]);
                        Assert.Equal("Người lập biểu" + Environment.NewLine + "(Ký, họ và tên)", shown["NguoiLapbieu"]);
                        Assert.Equal("", shown["Ten_PhutrachKT"]);
                        Assert.Equal("Thủ trưởng đơn vị" + Environment.NewLine + "(Ký, họ tên, đóng dấu)", shown["NguoiKybieu"]);
                    }
                }
            }
            finally
            {
                DataRow r = before.Rows[0];
                // Restores each column to its snapshot, writing NULL for DBNull and the quoted
                // value otherwise, e.g. "AN_HIEN_VUNG" = NULL or "TEN_VUNG1" = 'old name'.
                Func<string, string> old = c => "\"" + c + "\" = " + (r[c] == DBNull.Value ? "NULL" : "'" + r[c] + "'");
                string sql = "UPDATE \"DM_BAOCAO\" SET " + old("AN_HIEN_VUNG") + ", " + old("CAPNHAT_CHUCDANH");
                // Covers the title and name columns of all five areas.
                for (int v = 1; v <= 5; v++)
                    sql += ", " + old("CHUCDANH_VUNG" + v) + ", " + old("TEN_VUNG" + v);
                Sql(sql + " WHERE \"KEY\" = 'B01_H'");
            }
        }

        [Fact]
        public void R14_TickedVoucherIsMarkedGhiThuGhiChi()
        {
            Sql("DELETE FROM \"SLGOC\" WHERE \"CTKT_ID\" = 880001; DELETE FROM \"CTKT\" WHERE \"PR_KEY\" = 880001;"
                + "INSERT INTO \"CTKT\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"SO_TIEN\", \"THU_CHI\", \"NN_1N\", \"USER_NAME\", \"MA_DONVI\")"
                + " VALUES (880001, 'PT', 'PT8801', '" + frmParent.m_strNamBC + "-03-10', 1000000, false, 1, 'admin', '" + frmParent.m_strMaDVthanhvien + "');"
                + "INSERT INTO \"CTKT_NN\" (\"PR_KEY\", \"FR_KEY\", \"TK_NO\", \"TK_CO\", \"SO_TIEN\", \"MA_NVU\") VALUES (880001, 880001, '6422', '111', 1000000, 'KB5');"
                + "INSERT INTO \"SLGOC\" (\"PR_KEY\", \"CTKT_ID\", \"MA_CTU\", \"SO_TIEN\", \"MA_NVU\") VALUES (880001, 880001, 'PT', 1000000, 'KB5')");
            using (frmDUYET_CTU_GHICHI frm = new frmDUYET_CTU_GHICHI())
            {
                frm.Show();
                IFS2008_Mutil_DataGridView dgr = Get<IFS2008_Mutil_DataGridView>(frm, "dgr");
                DataGridViewRow row = null;
                // Finds the inserted voucher among the listed rows. On failure, the assertion
                // message shows the row count and any messages raised.
                foreach (DataGridViewRow r in dgr.Rows)
                    if (r.Cells["PR_KEY"].Value.ToString() == "880001")
                        row = r;
                Assert.True(row != null, dgr.Rows.Count + " rows; " + string.Join(" | ", said));
                Assert.Equal(false, row.Cells["Thuchi"].Value);
                // Making the voucher current fills the child grid with its detail line. The child
                // grid must not cover the Thuchi cell that the user has to tick.
                dgr.CurrentCell = row.Cells["MA_CTU"];
                Assert.False(dgr.DGVChild.Bounds.IntersectsWith(dgr.GetCellDisplayRectangle(row.Cells["Thuchi"].ColumnIndex, row.Index, false)));
                Assert.Equal("6422|111", dgr.DGVChild["TK_NO", 0].Value + "|" + dgr.DGVChild["TK_CO", 0].Value);
                row.Cells["Thuchi"].Value = true;
                Call(frm, "btnOk_Click", null, EventArgs.Empty);
            }
            // CTKT.THU_CHI reads back as .NET's 'True', while the SLGOC concatenation uses
            // PostgreSQL's lower-case 'true'. The SLGOC row's MA_NVU must change from KB5 to KB1.
            Assert.Contains("Đã ghi thu ghi chi thành công", said);
            Assert.Equal("True", Db.GetDataAsString("SELECT \"THU_CHI\" FROM \"CTKT\" WHERE \"PR_KEY\" = 880001"));
            Assert.Equal("true KB1", Db.GetDataAsString("SELECT \"THU_CHI\" || ' ' || \"MA_NVU\" FROM \"SLGOC\" WHERE \"CTKT_ID\" = 880001"));
        }

        [Fact]
        public void OpenFormByName_OpensAReportFormAsAChildOfTheMainWindow()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Opens a form from its class name with main as parent. It must appear exactly
                // once among main's MDI children and raise no message.
                frmDReport_Parent.OpenFormByName("frmDuyetCTU_CCDC", main);
                Assert.Single(main.MdiChildren.OfType<frmDuyetCTU_CCDC>());
                Assert.Empty(said);
            }
        }

        [Fact]
        public void R15_ApprovedToolVoucherIsMarkedInSlgoc()
        {
            // Builds the shared middle of each VALUES tuple. It closes the NGAY_CTU string (5
            // March of the report year) and supplies NO_CO 'N' and SO_TIEN 100000, so each tuple
            // continues with its CTNXCCDC_ID.
            string ngay = frmParent.m_strNamBC + "-03-05', 'N', 100000, ";
            // Creates three unapproved tool vouchers, 77001 to 77003, for the current member unit;
            // they are removed first so reruns start unapproved.
            Sql("DELETE FROM \"SLGOC\" WHERE \"CTNXCCDC_ID\" IN (77001, 77002, 77003); INSERT INTO \"SLGOC\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NO_CO\", \"SO_TIEN\", \"CTNXCCDC_ID\", \"DA_DUYET\", \"MA_DONVI\")"
                + " VALUES (990001, 'CC01', 'CC0001', '" + ngay + "77001, false, '" + frmParent.m_strMaDVthanhvien + "'),"
                + " (990002, 'CC01', 'CC0002', '" + ngay + "77002, false, '" + frmParent.m_strMaDVthanhvien + "'),"
                + " (990003, 'CC01', 'CC0003', '" + ngay + "77003, false, '" + frmParent.m_strMaDVthanhvien + "')");
            using (frmDuyetCTU_CCDC frm = new frmDuyetCTU_CCDC())
            {
                frm.Show();
                IFS2008_Mutil_DataGridView dgr = Get<IFS2008_Mutil_DataGridView>(frm, "dgrDetail");
                // A filter value of 'ZZ' must leave both the grid and the child grid empty,
                // columns included.
                Get<IFS2008_TextBox>(frm, "txtKTCB__DM_CTUKT").Text = "ZZ";
                Call(frm, "btnLocCtu_Click", null, EventArgs.Empty);
                Assert.Equal(0, dgr.Rows.Count);
                Assert.Empty(dgr.DGVChild.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // Clearing the filter reloads the vouchers, with DA_DUYET as the second column.
                Get<IFS2008_TextBox>(frm, "txtKTCB__DM_CTUKT").Text = "";
                Call(frm, "btnLocCtu_Click", null, EventArgs.Empty);
                Assert.Equal(1, dgr.Columns["DA_DUYET"].Index);
                // Making 77002 current must show only its own row in the child grid.
                foreach (DataGridViewRow r in dgr.Rows)
                    if (r.Cells["CTNXCCDC_ID"].Value.ToString() == "77002")
                        dgr.CurrentCell = r.Cells["SO_CTU"];
                Assert.Equal("77002", string.Join(",", dgr.DGVChild.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CTNXCCDC_ID"].Value)));
                int ticked = 0;
                // Ticks 77001 and 77002, whose DA_DUYET cells must be editable. The count check
                // fails with the row count and messages if either voucher was not listed.
                foreach (DataGridViewRow r in dgr.Rows)
                    if (r.Cells["CTNXCCDC_ID"].Value.ToString() == "77001" || r.Cells["CTNXCCDC_ID"].Value.ToString() == "77002")
                    {
                        Assert.False(r.Cells["DA_DUYET"].ReadOnly);
                        r.Cells["DA_DUYET"].Value = true;
                        ticked++;
                    }
                Assert.True(ticked == 2, dgr.Rows.Count + " rows; " + string.Join(" | ", said));
                Call(frm, "btnOk_Click", null, EventArgs.Empty);
            }
            Assert.Contains("Dữ liệu đã được cập nhật thành công.", said);
            // string_agg joins each ID with its approval in ID order, and initcap turns
            // PostgreSQL's 'true' into 'True'. The two ticked vouchers must be approved and 77003
            // left untouched.
            Assert.Equal("77001 True;77002 True;77003 False", Db.GetDataAsString("SELECT string_agg(\"CTNXCCDC_ID\" || ' ' || initcap(\"DA_DUYET\"::text), ';' ORDER BY \"CTNXCCDC_ID\") FROM \"SLGOC\" WHERE \"CTNXCCDC_ID\" IN (77001, 77002, 77003)"));
        }
    }
}
