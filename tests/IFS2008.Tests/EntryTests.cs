using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
            alert.TestAnswer = m => { msgs.Add(m); return DialogResult.Yes; };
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

        /// <summary>Keys typed into a control that has the focus, as the keyboard sends them.</summary>
        private static void Type(Control c, string keys)
        {
            c.Focus();
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char ch in keys) onKeyPress.Invoke(c, new object[] { new KeyPressEventArgs(ch) });
        }

        /// <summary>A voucher form by name (as OpenFormByName finds it), shown.</summary>
        private static Form Open(string name)
        {
            Form f = (Form)Activator.CreateInstance(typeof(frmKSKT).Assembly.GetType("KETOAN." + name, true));
            f.Show();
            return f;
        }

        /// <summary>K1's vouchers of these numbers and their ledger lines, deleted.</summary>
        private static void DropK1(params string[] soCTU)
        {
            string list = "'" + string.Join("', '", soCTU) + "'";
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" IN (" + list + "); DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" IN (" + list + ")");
        }

        /// <summary>K1: type PT (account 111), one line on 6422, saved (in f when given, a new form otherwise).</summary>
        private frmCNCT_KT SaveK1(string soCTU, DateTime ngay, string tien, frmCNCT_KT f = null)
        {
            f = FillK1(soCTU, ngay, tien, f);
            Call(f, "tbMain_tbbtnSave_Click", null, EventArgs.Empty);
            return f;
        }

        /// <summary>K1: Thêm, type PT (account 111), one line on 6422, not yet saved (in f when given, a new form otherwise).</summary>
        private static frmCNCT_KT FillK1(string soCTU, DateTime ngay, string tien, frmCNCT_KT f = null)
        {
            if (f == null) (f = new frmCNCT_KT()).Show();
            Call(f, "tbMain_tbbtnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, "cbbDM_CTUKT__MA_CTU")).Text = "PT";
            ((TextBox)F(f, "txtSoCTU")).Text = soCTU;
            ((IFS2008_DateTextBox)F(f, "txtNgay")).Date_DatabaseType = ngay;
            ((IFS2008_DateTextBox)F(f, "txtNgayHT")).Date_DatabaseType = ngay;
            ((TextBox)F(f, "txtCTKT__DIEN_GIAI")).Text = "Thu tiền";
            IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
            Call(f, "btnAdd_Click", null, EventArgs.Empty);
            dgr["TK_DOI_UNG", 0].Value = "6422";
            dgr["DIEN_GIAI", 0].Value = "Chi phí";
            dgr["SO_TIEN", 0].Value = tien;
            return f;
        }

        [Fact]
        public void K1_VoucherPT111With6422IsSavedInOneTransaction()
        {
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTK1'");
            using (Form f = SaveK1("PTK1", new DateTime(2026, 3, 5), "1000000"))
            {
                Assert.True(msgs.Contains("Thêm mới chứng từ thành công"), string.Join(" / ", msgs));
            }
            DataTable ct = Sql("SELECT c.\"MA_TK\", d.\"MA_TK\", d.\"SO_TIEN\", s.\"TK_NO\", s.\"TK_CO\", s.\"SO_TIEN\" FROM \"CTKT\" c JOIN \"CTKT_CT\" d ON d.\"FR_KEY\" = c.\"PR_KEY\" JOIN \"SLGOC\" s ON s.\"CTKT_CT_ID\" = d.\"PR_KEY\" AND s.\"CTKT_ID\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTK1'");
            Assert.Equal(1, ct.Rows.Count);
            Assert.Equal("111|6422|1000000.00|111|6422|1000000.00", string.Join("|", ct.Rows[0].ItemArray));
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTK1'");
        }

        /// <summary>K1: Sửa, a line of 250000, then an empty line whose amount is current; Lưu saves the voucher once
        /// (the empty line taken out is not left through CellLeave, whose save question saved it again).</summary>
        [Fact]
        public void K1_EditWithAnEmptyLastLineCurrentSavesOnce()
        {
            DropK1("PTE1");
            using (Form f = SaveK1("PTE1", new DateTime(2026, 3, 8), "400000"))
            {
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr["TK_DOI_UNG", 1].Value = "6422";
                dgr["SO_TIEN", 1].Value = "250000";
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr.CurrentCell = dgr["SO_TIEN", 2];
                dgr.BeginEdit(true);
                msgs.Clear();
                Call(f, "tbMain_tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal("Cập nhật chứng từ thành công", string.Join(" / ", msgs));
            Assert.Equal("1|650000.00", string.Join("|", Sql("SELECT COUNT(DISTINCT c.\"PR_KEY\"), SUM(d.\"SO_TIEN\") FROM \"CTKT\" c JOIN \"CTKT_CT\" d ON d.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTE1'").Rows[0].ItemArray));
            DropK1("PTE1");
        }

        /// <summary>K1: Sửa, a line of 200000 and an empty line added, the saved line deleted (Xóa dòng), Lưu: no error
        /// box, and only the 200000 line is kept (the empty one is taken out).</summary>
        [Fact]
        public void K1_DeletingASavedLineThenSavingKeepsOnlyTheFilledLines()
        {
            DropK1("PTD1");
            using (Form f = SaveK1("PTD1", new DateTime(2026, 3, 10), "100000"))
            {
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr["TK_DOI_UNG", 1].Value = "6422";
                dgr["SO_TIEN", 1].Value = "200000";
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr.Focus();
                dgr.CurrentCell = dgr["SO_TIEN", 0];
                Call(f, "btnDel_Click", null, EventArgs.Empty);
                msgs.Clear();
                Call(f, "tbMain_tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal("Cập nhật chứng từ thành công", string.Join(" / ", msgs));
            Assert.Equal("1|200000.00", string.Join("|", Sql("SELECT COUNT(*), SUM(d.\"SO_TIEN\") FROM \"CTKT\" c JOIN \"CTKT_CT\" d ON d.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTD1'").Rows[0].ItemArray));
            DropK1("PTD1");
        }

        /// <summary>K1: PTX2 and PTX3 saved, PTX3's number clicked twice in the list (EditProgrammatically: no edit box,
        /// as .NET), Xóa: no edit box is left and PTX2 is shown.</summary>
        [Fact]
        public void K1_DeleteAfterTwoClicksOnTheListedNumberShowsTheVoucherAbove()
        {
            DropK1("PTX2", "PTX3");
            using (frmCNCT_KT f = SaveK1("PTX2", new DateTime(2026, 3, 20), "400000"))
            {
                SaveK1("PTX3", new DateTime(2026, 3, 20), "300000", f);
                IFS2008_DataGridView left = (IFS2008_DataGridView)F(f, "dgrleft");
                Rectangle r = left.GetCellDisplayRectangle(left.Columns["SCT"].Index, left.CurrentCell.RowIndex, true);
                MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int i = 0; i < 2; i++) onMouseDown.Invoke(left, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + 5, 0) });
                Call(f, "tbMain_tbbtnDel_Click", null, EventArgs.Empty);
                Assert.Null(left.EditingControl);
                Assert.Equal("PTX2", ((TextBox)F(f, "txtSoCTU")).Text);
            }
            DropK1("PTX2", "PTX3");
        }

        /// <summary>K1: Sửa, an empty line whose amount is current, Tab: "Bạn có muốn lưu không?", Yes saves once and the
        /// grid goes on (the Tab's move stops, its cell's line having been taken out by the save).</summary>
        [Fact]
        public void K1_TabOutOfAnEmptyLastAmountSavesAndGoesOn()
        {
            DropK1("PTT1");
            using (Form f = SaveK1("PTT1", new DateTime(2026, 3, 9), "400000"))
            {
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr.CurrentCell = dgr["SO_TIEN", 1];
                dgr.BeginEdit(true);
                msgs.Clear();
                Call(dgr, "ProcessDialogKey", Keys.Tab);
            }
            Assert.Equal("Bạn có muốn lưu không? / Cập nhật chứng từ thành công", string.Join(" / ", msgs));
            Assert.Equal("1|400000.00", string.Join("|", Sql("SELECT COUNT(DISTINCT c.\"PR_KEY\"), SUM(d.\"SO_TIEN\") FROM \"CTKT\" c JOIN \"CTKT_CT\" d ON d.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTT1'").Rows[0].ItemArray));
            DropK1("PTT1");
        }

        /// <summary>K1: Thêm, a line of 50000 and an empty one whose amount is current, Tab: "Bạn có muốn lưu không?", Yes
        /// saves the new voucher, which binds the line grid again (its columns made afresh), and the grid goes on.</summary>
        [Fact]
        public void K1_TabOutOfAnEmptyAmountOfANewVoucherSavesAndGoesOn()
        {
            DropK1("PTN1");
            using (frmCNCT_KT f = FillK1("PTN1", new DateTime(2026, 3, 16), "50000"))
            {
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr.CurrentCell = dgr["SO_TIEN", 1];
                dgr.BeginEdit(true);
                msgs.Clear();
                Call(dgr, "ProcessDialogKey", Keys.Tab);
            }
            Assert.Equal("Bạn có muốn lưu không? / Thêm mới chứng từ thành công", string.Join(" / ", msgs));
            Assert.Equal("50000.00", Sql("SELECT SUM(d.\"SO_TIEN\") FROM \"CTKT\" c JOIN \"CTKT_CT\" d ON d.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTN1'").Rows[0][0].ToString());
            DropK1("PTN1");
        }

        /// <summary>K1: Tab from "Số tiền" to "Số hóa đơn", while the line grid's shown columns fit, scrolls nothing (its
        /// hidden columns take no room) and the edit box lies over the current cell, as on Enter; Shift+Tab goes back over
        /// the hidden columns between, and Tab from the last shown column goes on to the next line's first; Enter in the last
        /// line's last shown column adds a line (no totals row kept: the last line is no totals row).</summary>
        [Fact]
        public void K1_TabFromTheAmountKeepsTheLineInView()
        {
            using (frmCNCT_KT f = new frmCNCT_KT())
            {
                f.Show();
                f.WindowState = FormWindowState.Maximized;
                Call(f, "tbMain_tbbtnAdd_Click", null, EventArgs.Empty);
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr.CurrentCell = dgr["SO_TIEN", 0];
                dgr.BeginEdit(true);
                Assert.True(dgr.EditingControl.Focused); // its Enter goes to the grid's ProcessDialogKey (the next cell), arrows move the caret
                Call(dgr, "ProcessDialogKey", Keys.Tab);
                Assert.Equal("SO_HDON", dgr.CurrentCell.OwningColumn.Name);
                Assert.Equal(0, dgr.HorizontalScrollingOffset);
                Assert.Equal(dgr.GetCellDisplayRectangle(dgr.CurrentCell.ColumnIndex, 0, false).X + 3, dgr.EditingControl.Left);
                Call(dgr, "ProcessDialogKey", Keys.Tab | Keys.Shift);
                Assert.Equal("SO_TIEN", dgr.CurrentCell.OwningColumn.Name);
                dgr.CurrentCell = dgr["NGAY_HDON", 0];
                Call(dgr, "ProcessDialogKey", Keys.Tab);
                Assert.Equal("1 NGHIEP_VU", dgr.CurrentCell.RowIndex + " " + dgr.CurrentCell.OwningColumn.Name);
                dgr.CurrentCell = dgr["NGAY_HDON", 1];
                Call(dgr, "ProcessDialogKey", Keys.Enter); // Enter in the last line's last shown column adds a line
                Assert.Equal("3 2 NGHIEP_VU", dgr.RowCount + " " + dgr.CurrentCell.RowIndex + " " + dgr.CurrentCell.OwningColumn.Name);
            }
        }

        /// <summary>K1: the line's "Ngày hóa đơn" passed through with Tab, nothing typed (Shift+Tab back to "Số hóa đơn"),
        /// Lưu: the line is saved with NGAY_HDON NULL (Mono's grid made the empty edit 0001-01-01).</summary>
        [Fact]
        public void K1_InvoiceDatePassedThroughWithTabIsSavedNull()
        {
            DropK1("PTH1");
            using (frmCNCT_KT f = FillK1("PTH1", new DateTime(2026, 3, 17), "100000"))
            {
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                dgr["SO_HDON", 0].Value = "HD01";
                dgr.CurrentCell = dgr["SO_HDON", 0];
                Call(dgr, "ProcessDialogKey", Keys.Tab);
                Assert.True(dgr.IsCurrentCellInEditMode && dgr.CurrentCell.OwningColumn.Name == "NGAY_HDON");
                Call(dgr, "ProcessDialogKey", Keys.Tab | Keys.Shift);
                Call(f, "tbMain_tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Equal("HD01|True", string.Join("|", Sql("SELECT d.\"SO_HDON\", d.\"NGAY_HDON\" IS NULL FROM \"CTKT\" c JOIN \"CTKT_CT\" d ON d.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTH1'").Rows[0].ItemArray));
            DropK1("PTH1");
        }

        /// <summary>K1: a voucher saved with two VAT lines, the second's invoice number longer than its column: the
        /// voucher is kept and neither VAT line is.</summary>
        [Fact]
        public void K1_VatLinesWithABadLaterLineAreAllLeftOut()
        {
            string clean = "DELETE FROM \"CTU_GTGT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTG1')";
            Sql(clean);
            DropK1("PTG1");
            DataTable vat = new IFS2008_DataAccess.CGetData(frmParent.m_strCon).GetDataTableBySql("SELECT \"SOHD_KH\", \"NGAYHD_KH\", \"SERIE_VAT\", \"MA_DTPN\", \"TEN_DTPN\", \"DIA_CHI\", \"MASO_VAT\", \"MA_THUE\", \"TEN_HHDV\", \"THUE_XUAT\", \"TIEN_HANG\", \"TIEN_THUE\", \"DSOCHUAVAT\", \"MA_LHHDV\" FROM \"CTU_GTGT\" WHERE FALSE");
            // As frmKeKhaiThue reads its lines: no column length is kept, so the grid takes any invoice number.
            foreach (string soHD in new[] { "HD01", new string('9', 51) })
            {
                DataRow r = vat.NewRow();
                r["SOHD_KH"] = soHD;
                r["TIEN_HANG"] = 100000m;
                vat.Rows.Add(r);
            }
            using (frmCNCT_KT f = FillK1("PTG1", new DateTime(2026, 3, 18), "100000"))
            {
                frmKeKhaiThue.tbl_temp = vat;
                Call(f, "tbMain_tbbtnSave_Click", null, EventArgs.Empty);
                frmKeKhaiThue.tbl_temp = null;
            }
            Assert.Contains("Thêm mới chứng từ thành công", msgs);
            Assert.Equal("1|0", string.Join("|", Sql("SELECT COUNT(DISTINCT c.\"PR_KEY\"), COUNT(g.\"PR_KEY\") FROM \"CTKT\" c LEFT JOIN \"CTU_GTGT\" g ON g.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTG1'").Rows[0].ItemArray));
            Sql(clean);
            DropK1("PTG1");
        }

        /// <summary>K1: Down and Up in an edited amount (its box focused) go to the line below and back, as before the box
        /// took the focus.</summary>
        [Fact]
        public void K1_DownAndUpInTheAmountMoveTheLine()
        {
            using (frmCNCT_KT f = new frmCNCT_KT())
            {
                f.Show();
                Call(f, "tbMain_tbbtnAdd_Click", null, EventArgs.Empty);
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr.CurrentCell = dgr["SO_TIEN", 0];
                dgr.BeginEdit(true);
                Call(dgr, "ProcessKeyPreview", Message.Create(dgr.EditingControl.Handle, 0x100, (IntPtr)Keys.Down, IntPtr.Zero));
                Assert.Equal("1 SO_TIEN", dgr.CurrentCell.RowIndex + " " + dgr.CurrentCell.OwningColumn.Name);
                Call(dgr, "ProcessKeyPreview", Message.Create(dgr.EditingControl.Handle, 0x100, (IntPtr)Keys.Up, IntPtr.Zero));
                Assert.Equal(0, dgr.CurrentCell.RowIndex);
            }
        }

        /// <summary>K1: a saved voucher's amount (CTKT.SO_TIEN) is shown whole in the list's "Số tiền" column (the column
        /// fills the list's width left after SCT and NGAY: no row headers, the list's width read at Load).</summary>
        [Fact]
        public void K1_SavedVoucherShowsItsAmountInTheList()
        {
            DropK1("PTL1");
            using (Form f = SaveK1("PTL1", new DateTime(2026, 3, 15), "400000"))
            {
                IFS2008_DataGridView left = (IFS2008_DataGridView)F(f, "dgrleft");
                DataGridViewCell cell = left["TIEN", left.CurrentCell.RowIndex];
                Assert.Equal("400000", cell.FormattedValue);
                Assert.InRange(left.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Right, 0, left.ClientSize.Width - 1);
            }
            Assert.Equal("400000.00", Sql("SELECT \"SO_TIEN\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTL1'").Rows[0][0].ToString());
            DropK1("PTL1");
        }

        /// <summary>K1: Sửa, then Khôi shows the voucher's total again (the reload's rows removed do not sum the lines).</summary>
        [Fact]
        public void K1_CancelOfAnEditShowsTheVoucherTotal()
        {
            DropK1("PTC1");
            using (Form f = SaveK1("PTC1", new DateTime(2026, 3, 15), "400000"))
            {
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                Call(f, "tbMain_tbbtnCancel_Click", null, EventArgs.Empty);
                Assert.Equal("400,000", ((Label)F(f, "lblTongTien")).Text);
            }
            DropK1("PTC1");
        }

        [Fact]
        public void K1_NextVoucherOfTheTypeProposesTheFollowingNumber()
        {
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PT0099'");
            using (Form f = SaveK1("PT0099", new DateTime(2026, 3, 6), "500000"))
            {
                Call(f, "tbMain_tbbtnAdd_Click", null, EventArgs.Empty);
                ((IFS2008_cbbListview_Label)F(f, "cbbDM_CTUKT__MA_CTU")).Text = "PT";
                Assert.Equal("PT0100", ((TextBox)F(f, "txtSoCTU")).Text);
                Call(f, "tbMain_tbbtnCancel_Click", null, EventArgs.Empty);
            }
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PT0099'");
        }

        [Fact]
        public void K1_LockedMonthZeroAmountAndTrialCapAreRefused()
        {
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" LIKE 'PTR%'; DELETE FROM \"KSKT\"; INSERT INTO \"KSKT\" (\"NAM\", \"MA_CTU\", \"THANG_03\") VALUES (2026, 'PT', TRUE)");
            using (Form f = SaveK1("PTR1", new DateTime(2026, 3, 7), "200000")) { }
            Assert.Contains("Đã khóa sổ kế toán bạn không được phép thêm mới, sửa đổi chứng từ.", msgs);
            Sql("DELETE FROM \"KSKT\"");
            using (Form f = SaveK1("PTR2", new DateTime(2026, 4, 7), "0")) { }
            Assert.Contains("Trường \"Số tiền\" không được nhập thiếu.", msgs);
            Sql("INSERT INTO \"CTKT\" (\"PR_KEY\", \"SO_CTU\") SELECT -g, 'PTR' || g FROM generate_series(1, 100) g");
            try
            {
                using (Form f = SaveK1("PTR3", new DateTime(2026, 4, 8), "300000")) { }
                Assert.Contains("Bản dùng thử chỉ cho phép nhập tối đa 100 bản ghi. Bạn nên đăng ký bản quyền để tiếp tục sử dụng.", msgs);
            }
            finally
            {
                Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" LIKE 'PTR%'");
            }
            Assert.Equal(0, Sql("SELECT 1 FROM \"CTKT_CT\" WHERE \"FR_KEY\" NOT IN (SELECT \"PR_KEY\" FROM \"CTKT\")").Rows.Count);
        }

        /// <summary>K2 (or K3, same screen): one line debit tkNo / credit tkCo for tien, saved.</summary>
        private Form SaveNN(string form, string loai, string soCTU, DateTime ngay, string tkNo, string tkCo, decimal tien, Action<Form> vat = null, bool save = true)
        {
            Form f = Open(form);
            Call(f, "toolbar_tbbtnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, "cbbLoaiCTU")).Text = loai;
            ((TextBox)F(f, "txtSoCTU")).Text = soCTU;
            Type((Control)F(f, "txtNgayCTU"), ngay.ToString("ddMMyyyy"));
            ((IFS2008_DateTextBox)F(f, "txtNgayHT")).Date_DatabaseType = ngay;
            ((TextBox)F(f, "txtNoiDung")).Text = "Thu bán hàng";
            ((IFS2008_cbbListview_Label)F(f, "cbbTKNO")).Text = tkNo;
            ((IFS2008_cbbListview_Label)F(f, "cbbTKCO")).Text = tkCo;
            // The amount is typed: the box's key and leave handlers copy it to the line.
            IFS2008_TextBoxNumber txtTien = (IFS2008_TextBoxNumber)F(f, "txtTienVND");
            txtTien.Value = tien;
            Call(f, "txtTienVND_KeyDown", txtTien, new KeyEventArgs(Keys.D0));
            Call(f, "txtTienVND_KeyUp", txtTien, new KeyEventArgs(Keys.D0));
            Call(f, "txt_Leave", txtTien, EventArgs.Empty);
            if (vat != null) vat(f);
            if (save) Call(f, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
            return f;
        }

        /// <summary>K2 or K3: a second line whose account box (cbbTKNO or cbbTKCO) takes tk, of the amount, then a new
        /// line on the VAT tab.</summary>
        private static IFS2008_DataGridView VatRow(Form f, string box, string tk, decimal amount)
        {
            Call(f, "btnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, box)).Text = tk;
            IFS2008_TextBoxNumber txtTien = (IFS2008_TextBoxNumber)F(f, "txtTienVND");
            txtTien.Value = amount;
            Call(f, "txt_Leave", txtTien, EventArgs.Empty);
            ((TabControl)F(f, "tabBottom")).SelectedTab = (TabPage)F(f, "tabKeKhaiThue");
            IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgr_KKThue");
            dgr.addNewRow();
            return dgr;
        }

        /// <summary>K2 or K3: a second line 111/3331 of 50000, then on the VAT tab a line of goods 500000 (type 1)
        /// whose tax code VR3 is typed into its MA_THUE cell's box and taken by Enter (the form works the tax out).</summary>
        private static void VatLine(Form f)
        {
            IFS2008_DataGridView dgr = VatRow(f, "cbbTKCO", "3331", 50000m);
            dgr["MA_LHHDV", 0].Value = "1";
            dgr["TIEN_HANG", 0].Value = "500000";
            dgr.CurrentCell = dgr["MA_THUE", 0];
            dgr.BeginEdit(true);
            IFS2008_cbbListview cbb = (IFS2008_cbbListview)F(f, "cbbDM_THUE");
            cbb.Text = "VR3";
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cbb, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void K2_DebitCreditVoucherIsSavedAndListed()
        {
            Sql("DELETE FROM \"KSKT\"; DELETE FROM \"CTU_GTGT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTN1'); DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTN1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTN1'");
            using (Form f = SaveNN("frmCNCT_KT_NN", "PT", "PTN1", new DateTime(2026, 3, 9), "111", "5111", 500000m, k2 =>
            {
                VatLine(k2);
                // The VAT tab shown first made the grid's handle: its keys stay hidden.
                DataGridViewColumnCollection vat = ((DataGridView)F(k2, "dgr_KKThue")).Columns;
                Assert.False(vat["PR_KEY"].Visible || vat["FR_KEY"].Visible || vat["MA_LHHDV"].Visible);
            }))
            {
                Assert.Equal("2", ((Label)F(f, "lblSoDong")).Text);
                DataTable left = (DataTable)((DataGridView)F(f, "dgrLeft")).DataSource;
                Assert.True(left.Select("SO_CTU = 'PTN1'").Length == 1, string.Join(" / ", msgs));
                // The saved voucher's lines are bound again: the columns hidden at the start stay hidden.
                DataGridViewColumnCollection cols = ((DataGridView)F(f, "dgrChiTiet")).Columns;
                string[] shown = new string[cols.Count];
                foreach (DataGridViewColumn c in cols) shown[c.DisplayIndex] = c.Visible ? c.Name : "";
                Assert.StartsWith("MA_NVU DIEN_GIAI TK_NO TK_CO TKNB_NO TKNB_CO SO_TIEN ", string.Join(" ", Array.FindAll(shown, n => n != "")));
            }
            DataTable dt = Sql("SELECT n.\"TK_NO\", n.\"TK_CO\", n.\"SO_TIEN\", s.\"TK_NO\", s.\"TK_CO\", s.\"SO_TIEN\" FROM \"CTKT\" c JOIN \"CTKT_NN\" n ON n.\"FR_KEY\" = c.\"PR_KEY\" JOIN \"SLGOC\" s ON s.\"CTKT_ID\" = c.\"PR_KEY\" AND s.\"CTKT_NN_ID\" = n.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTN1' AND c.\"NN_1N\" = 1");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("111|5111|500000.00|111|5111|500000.00", string.Join("|", dt.Select("TK_CO = '5111'")[0].ItemArray));
            Assert.DoesNotContain(msgs, m => m.StartsWith("Input string") || m.StartsWith("Bạn tính thuế không đúng"));
            Assert.Equal("10|50000.00|500000.00", string.Join("|", Sql("SELECT g.\"THUE_XUAT\", g.\"TIEN_THUE\", g.\"DSOCHUAVAT\" FROM \"CTU_GTGT\" g JOIN \"CTKT\" c ON c.\"PR_KEY\" = g.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'PTN1'").Rows[0].ItemArray));
            Assert.Equal(new DateTime(2026, 3, 9), Sql("SELECT \"NGAY_CTU\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTN1'").Rows[0][0]);
            Assert.Equal("PTN1", Sql("SELECT \"LAST_CTU\" FROM \"DM_SOCTU\" WHERE \"MA_CTU\" = 'PT' AND \"NAM\" = 2026").Rows[0][0]);
            Sql("DELETE FROM \"CTU_GTGT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTN1'); DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTN1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTN1'");
        }

        /// <summary>K2: PC 6422/111 with a line 1331/111 of 100000; on the VAT tab goods of 1000000, VK3 typed in the
        /// MA_THUE cell's box and left by Tab (the keys reach the grid as dialog keys), the type typed in MA_LHHDV's box
        /// ("0" lists the sample types) and taken by Enter; K11 lists the line in its purchase group 1 (type 01).</summary>
        [Fact]
        public void K2_InputVatLineLeftByTabIsWorkedOutAndK11ListsItUnderItsType()
        {
            string clean = "DELETE FROM \"KSKT\"; DELETE FROM \"CTU_GTGT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PCV1'); DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PCV1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PCV1'";
            Sql(clean);
            MethodInfo dialogKey = typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
            using (Form f = SaveNN("frmCNCT_KT_NN", "PC", "PCV1", new DateTime(2026, 3, 14), "6422", "111", 1000000m, k2 =>
            {
                IFS2008_DataGridView dgr = VatRow(k2, "cbbTKNO", "1331", 100000m);
                dgr["NGAYHD_KH", 0].Value = new DateTime(2026, 3, 14);
                dgr["TIEN_HANG", 0].Value = "1000000";
                dgr.CurrentCell = dgr["MA_THUE", 0];
                dgr.BeginEdit(true);
                IFS2008_cbbListview thue = (IFS2008_cbbListview)F(k2, "cbbDM_THUE");
                thue.Text = "VK3";
                dialogKey.Invoke(thue, new object[] { Keys.Tab });
                Assert.Equal("VK3|10", dgr["MA_THUE", 0].Value + "|" + dgr["THUE_XUAT", 0].Value);
                dgr.CurrentCell = dgr["MA_LHHDV", 0];
                dgr.BeginEdit(true);
                IFS2008_cbbListview loai = (IFS2008_cbbListview)F(k2, "cbbDM_LHHDV");
                List<Control> shown = new List<Control>();
                foreach (Control c in k2.Controls) if (c.Visible) shown.Add(c);
                loai.Text = "0";
                ListView list = null;
                foreach (Control c in k2.Controls) if (c is ListView && c.Visible && !shown.Contains(c)) list = (ListView)c;
                Assert.NotNull(list);
                string listed = "";
                foreach (ListViewItem i in list.Items) listed += i.Text + " ";
                Assert.Equal("01 02 03 04 ", listed);
                // Enter as the message loop hands it on: the box's KeyDown gets it unless a dialog key handler took it; the box takes 01, its list's first
                Message enter = Message.Create(loai.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                if (!loai.PreProcessMessage(ref enter)) typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loai, new object[] { new KeyEventArgs(Keys.Enter) });
                Assert.False(list.Visible, "the list stays on screen");
                // A second line: its typed amount is seen when it is left (no save question); an emptied one is asked about in a real box, answered
                // No, and the grid has the focus again. The line is removed.
                dgr.addNewRow();
                dgr.CurrentCell = dgr["TIEN_HANG", 1];
                dgr.BeginEdit(true);
                dgr.EditingControl.Text = "500000";
                dgr.CurrentCell = dgr["MA_THUE", 1];
                Assert.DoesNotContain("Bạn có muốn lưu không", msgs);
                dgr.CurrentCell = dgr["TIEN_HANG", 1];
                dgr.BeginEdit(true);
                dgr.EditingControl.Text = "";
                Func<string, DialogResult> answer = alert.TestAnswer;
                alert.TestAnswer = null;
                Timer no = new Timer { Interval = 500, Enabled = true };
                no.Tick += delegate { no.Stop(); for (int i = Application.OpenForms.Count - 1; i >= 0; i--) if (Application.OpenForms[i].Text == "Thông báo") Application.OpenForms[i].DialogResult = DialogResult.No; };
                dgr.CurrentCell = dgr["MA_THUE", 1];
                alert.TestAnswer = answer;
                Assert.True(dgr.Focused, "the focus is not given back");
                Call(k2, "btnDelete_Click", null, EventArgs.Empty);
            })) { }
            Assert.DoesNotContain(msgs, m => m.StartsWith("Bạn tính thuế không đúng") || m.StartsWith("Index"));
            Assert.Equal("10|100000.00|1000000.00|01", string.Join("|", Sql("SELECT g.\"THUE_XUAT\", g.\"TIEN_THUE\", g.\"DSOCHUAVAT\", g.\"MA_LHHDV\" FROM \"CTU_GTGT\" g JOIN \"CTKT\" c ON c.\"PR_KEY\" = g.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'PCV1'").Rows[0].ItemArray));
            using (frmExportThueToExcel k11 = new frmExportThueToExcel())
            {
                typeof(frmExportThueToExcel).GetField("Month", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(k11, 3);
                Assert.Single(((DataTable)Call(k11, "tblExportExcel", "SXKD_ChiuThue")).Select("GHICHU LIKE 'PC-PCV1-%'"));
            }
            Sql(clean);
        }

        /// <summary>K2 or K3: a voucher saved with two VAT lines, the second's invoice number longer than its column: the
        /// voucher is kept and neither VAT line is.</summary>
        [Theory]
        [InlineData("frmCNCT_KT_NN", "PT", "CTKT")]
        [InlineData("frmCNCT_BL_NN", "BL1", "CTBL")]
        public void K2_K3_VatLinesWithABadLaterLineAreAllLeftOut(string form, string loai, string table)
        {
            string keys = " WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"" + table + "\" WHERE \"SO_CTU\" = 'PTG2'); ";
            string clean = "DELETE FROM \"KSKT\"; DELETE FROM \"CTU_GTGT\"" + keys + "DELETE FROM \"" + table + "_NN\"" + keys
                + "DELETE FROM \"" + table + "\" WHERE \"SO_CTU\" = 'PTG2'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTG2'";
            Sql(clean);
            using (Form f = SaveNN(form, loai, "PTG2", new DateTime(2026, 3, 9), "111", "5111", 500000m, k2 =>
            {
                VatLine(k2);
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(k2, "dgr_KKThue");
                dgr.addNewRow();
                dgr["SOHD_KH", 1].Value = new string('9', 51);
                dgr["TIEN_HANG", 1].Value = "100000";
                dgr["MA_THUE", 1].Value = "VR3";
            })) { }
            Assert.Equal("1|0", string.Join("|", Sql("SELECT COUNT(DISTINCT c.\"PR_KEY\"), COUNT(g.\"PR_KEY\") FROM \"" + table + "\" c LEFT JOIN \"CTU_GTGT\" g ON g.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" = 'PTG2'").Rows[0].ItemArray));
            Sql(clean);
        }

        [Fact]
        public void K2_BudgetCodeRowOf6612ShowsBelowTKNoAndItsItemIsSaved()
        {
            string clean = "DELETE FROM \"KSKT\"; DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PCN1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PCN1'";
            Sql(clean);
            try
            {
                // SUDUNG_DINHKHOAN_DONGTHOI is off: the budget-code row takes the hidden inner-account row, under TK nợ.
                using (Form f = SaveNN("frmCNCT_KT_NN", "PC", "PCN1", new DateTime(2026, 3, 13), "6612", "111", 700000m, k2 =>
                {
                    ucTK_MaDM left = (ucTK_MaDM)F(k2, "ucTK_MaDM_Left");
                    Control tkNo = (Control)F(k2, "cbbTKNO");
                    Assert.True(left.cbbKMCP.Visible && left.Top >= tkNo.Bottom && left.Top < tkNo.Bottom + 23, left.Top + " / " + tkNo.Bottom);
                    left.cbbKMCP.Text = "6001";
                })) { }
                Assert.Equal("6001", Sql("SELECT n.\"KMCP_NO\" FROM \"CTKT_NN\" n JOIN \"CTKT\" c ON c.\"PR_KEY\" = n.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'PCN1'").Rows[0][0]);
            }
            finally
            {
                Sql(clean);
            }
        }

        /// <summary>K3: two receipts, one with a VAT line, saved after a K2 voucher PTB1 with a VAT line (the counts of CTKT
        /// and CTBL levelled first, as on a fresh database where both start at 1); each form's VAT grid holds only its own line; BLT1 deleted
        /// from the list of both with the toolbar's Xóa.</summary>
        [Fact]
        public void K3_TwoTypedReceiptsAddCTBLRowsAndZeroIsRefused()
        {
            string clean = "DELETE FROM \"CTU_GTGT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTBL\" WHERE \"SO_CTU\" LIKE 'BLT_'); DELETE FROM \"CTBL_NN\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTBL\" WHERE \"SO_CTU\" LIKE 'BLT_'); DELETE FROM \"CTBL\" WHERE \"SO_CTU\" LIKE 'BLT_'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" LIKE 'BLT_'"
                + "; DELETE FROM \"KSKT\"; DELETE FROM \"CTU_GTGT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTB1'); DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTB1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTB1'";
            Sql(clean);
            Sql("INSERT INTO \"LIST_ID\" SELECT t, 'PR_KEY', (SELECT COALESCE(MAX(k), 0) FROM (SELECT \"PR_KEY\" k FROM \"CTKT\" UNION ALL SELECT \"PR_KEY\" FROM \"CTBL\" UNION ALL SELECT \"LASTID\" FROM \"LIST_ID\" WHERE \"TABLES\" IN ('CTKT', 'CTBL')) a) FROM unnest(ARRAY['CTKT', 'CTBL']) t"
                + " ON CONFLICT (\"TABLES\", \"FIELD_NAME\") DO UPDATE SET \"LASTID\" = EXCLUDED.\"LASTID\"");
            int before = Sql("SELECT 1 FROM \"CTBL\"").Rows.Count;
            using (Form k2 = SaveNN("frmCNCT_KT_NN", "PT", "PTB1", new DateTime(2026, 3, 10), "111", "5111", 400000m, VatLine))
            {
                using (Form f = SaveNN("frmCNCT_BL_NN", "BL1", "BLT1", new DateTime(2026, 3, 10), "111", "5111", 500000m, VatLine))
                {
                    Assert.Equal(1, ((DataTable)((DataGridView)F(f, "dgrLeft")).DataSource).Select("SO_CTU = 'BLT1'").Length);
                    Assert.Equal(1, ((DataGridView)F(f, "dgr_KKThue")).Rows.Count);
                }
                DataGridView left = (DataGridView)F(k2, "dgrLeft");
                foreach (DataGridViewRow r in left.Rows) if (r.Cells["SO_CTU"].Value.Equals("PTB1")) Call(k2, "dgrLeft_RowEnter", left, new DataGridViewCellEventArgs(0, r.Index));
                Assert.Equal(1, ((DataGridView)F(k2, "dgr_KKThue")).Rows.Count);
            }
            using (Form f = SaveNN("frmCNCT_BL_NN", "BL1", "BLT2", new DateTime(2026, 3, 11), "111", "5111", 250000m)) { }
            using (Form f = SaveNN("frmCNCT_BL_NN", "BL1", "BLT3", new DateTime(2026, 3, 12), "111", "5111", 0m)) { }
            Assert.Contains("Bạn hãy nhập số tiền khác 0.", msgs);
            Assert.Equal(before + 2, Sql("SELECT 1 FROM \"CTBL\"").Rows.Count);
            DataTable dt = Sql("SELECT c.\"SO_CTU\", n.\"TK_NO\", n.\"TK_CO\", n.\"SO_TIEN\" FROM \"CTBL\" c JOIN \"CTBL_NN\" n ON n.\"FR_KEY\" = c.\"PR_KEY\" WHERE c.\"SO_CTU\" LIKE 'BLT_' ORDER BY 1, 3");
            Assert.Equal("BLT1|111|3331|50000.00;BLT1|111|5111|500000.00;BLT2|111|5111|250000.00", string.Join(";", Array.ConvertAll(dt.Select(), r => string.Join("|", r.ItemArray))));
            Assert.Equal("10|50000.00|500000.00", string.Join("|", Sql("SELECT g.\"THUE_XUAT\", g.\"TIEN_THUE\", g.\"DSOCHUAVAT\" FROM \"CTU_GTGT\" g JOIN \"CTBL\" c ON c.\"PR_KEY\" = g.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'BLT1'").Rows[0].ItemArray));
            // Both found (as Tìm lists them) and BLT1, the first, deleted: the form shows BLT2, the row then current.
            using (Form f = Open("frmCNCT_BL_NN"))
            {
                ((frmCNCT_BL_NN)f).loadDataToDgrLeft(Sql("SELECT \"PR_KEY\" FROM \"CTBL\" WHERE \"SO_CTU\" LIKE 'BLT_'"));
                DataGridView left = (DataGridView)F(f, "dgrLeft");
                left.Sort(left.Columns["SO_CTU"], System.ComponentModel.ListSortDirection.Ascending);
                left.CurrentCell = left["SO_CTU", 0];
                Assert.Equal("BLT1|2", left.CurrentCell.Value + "|" + left.RowCount);
                Call(f, "toolbar_tbbtnDel_Click", null, EventArgs.Empty);
                Assert.Equal("BLT2|BLT2", ((TextBox)F(f, "txtSoCTU")).Text + "|" + left.CurrentRow.Cells["SO_CTU"].Value);
            }
            Assert.Equal(0, Sql("SELECT 1 FROM \"CTBL\" WHERE \"SO_CTU\" = 'BLT1'").Rows.Count);
            Sql(clean);
        }

        /// <summary>K4: Thêm, type 1, an estimate of this number dated in March 2026, a line of 500,000 in QUY_1 on each
        /// account, saved.</summary>
        private static void SaveK4(frmCNCT_DUTOAN f, string soCTU, int day, params string[] accounts)
        {
            IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
            Call(f, "tbbtnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, "cbbCTU_DT01__MA_LOAIDT")).Text = "1";
            ((TextBox)F(f, "txtCTU_DT01__SO_CTU")).Text = soCTU;
            ((IFS2008_DateTextBox)F(f, "dtbCTU_DT01__NGAY_CTU")).Date_DatabaseType = new DateTime(2026, 3, day);
            for (int i = 0; i < accounts.Length; i++)
            {
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr["MA_TK", i].Value = accounts[i];
                dgr.CurrentCell = dgr["QUY_1", i];
                dgr.EditingControl.Text = "500000";
                dgr.EndEdit();
            }
            Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void K4_EstimateLineOnAccount008IsSavedAndListed()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                Call(f, "tbbtnAdd_Click", null, EventArgs.Empty);
                ((IFS2008_cbbListview_Label)F(f, "cbbCTU_DT01__MA_LOAIDT")).Text = "1";
                ((TextBox)F(f, "txtCTU_DT01__SO_CTU")).Text = "DT001";
                ((IFS2008_DateTextBox)F(f, "dtbCTU_DT01__NGAY_CTU")).Date_DatabaseType = new DateTime(2026, 3, 10);
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr["MA_TK", 0].Value = "0081";
                foreach (string q in new[] { "QUY_1", "QUY_2" })
                {
                    dgr.CurrentCell = dgr[q, 0];
                    dgr.EditingControl.Text = "500000";
                    dgr.EndEdit();
                }
                Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
                DataTable left = (DataTable)((IFS2008_DataGridView)F(f, "dgrLeft")).DataSource;
                Assert.Equal("DT001", left.Rows[left.Rows.Count - 1]["SO_CTU"].ToString());
                Assert.Equal("1000000", IFS2008_Util.CSupportMethod.removeSepaNumber(left.Rows[left.Rows.Count - 1]["TONGCONG"].ToString()));
            }
            Assert.Contains("Thêm mới thành công", msgs);
            Assert.DoesNotContain(msgs, m => m.StartsWith("Object reference"));
            DataTable dt = Sql("SELECT \"MA_TK\", \"SO_TIEN\" FROM \"CTU_DT02\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTU_DT01\" WHERE \"SO_CTU\" = 'DT001')");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("0081", dt.Rows[0][0]);
            Assert.Equal(1000000m, (decimal)dt.Rows[0][1]);
        }

        /// <summary>K4: Sửa, then Khôi: the grid, read-only again, shows no catalogue box (Mono's left the account box open
        /// over the totals row, and a code typed there went into it).</summary>
        [Fact]
        public void K4_CancellingAnEditLeavesNoCatalogueBoxOpen()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                SaveK4(f, "DT001", 10, "0081");
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                Call(f, "tbbtnCancel_Click", null, EventArgs.Empty);
                Assert.True(dgr.ReadOnly);
                foreach (Control c in dgr.Controls) Assert.False(c is IFS2008_cbbListview && c.Visible, c.Name);
            }
        }

        /// <summary>K4: Thêm, then Thoát answered Cancel to "Bạn có muốn lưu dữ liệu lại không?": the form shows the
        /// estimate again and closes, with no error box.</summary>
        [Fact]
        public void K4_ClosingWithCancelWhileAddingShowsNoError()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                SaveK4(f, "DT001", 10, "0081");
                Call(f, "tbbtnAdd_Click", null, EventArgs.Empty);
                alert.TestAnswer = m => { msgs.Add(m); return DialogResult.Cancel; };
                Call(f, "tbbtnExit_Click", null, EventArgs.Empty);
                Assert.True(f.IsDisposed);
            }
            Assert.Contains("Bạn có muốn lưu dữ liệu lại không?", msgs);
            Assert.DoesNotContain(msgs, m => m.StartsWith("Object reference"));
        }

        /// <summary>K4: DT01 (one line) deleted before DT02 (two lines): the form shows DT02's lines, and Sửa → Lưu
        /// saves them with their accounts.</summary>
        [Fact]
        public void K4_DeletingAOneLineEstimateShowsTheNextWithItsAccounts()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail"), left = (IFS2008_DataGridView)F(f, "dgrLeft");
                SaveK4(f, "DT01", 5, "0081");
                SaveK4(f, "DT02", 10, "0081", "0082");
                left.CurrentCell = left["SO_CTU", 0];
                Assert.Equal("DT01|2", left.CurrentCell.Value + "|" + dgr.RowCount);
                Call(f, "tbbtnDel_Click", null, EventArgs.Empty);
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                Assert.Equal("DT02|0081|0082", left.CurrentRow.Cells["SO_CTU"].Value + "|" + dgr["MA_TK", 0].Value + "|" + dgr["MA_TK", 1].Value);
                Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Contains("Cập nhật thành công", msgs);
            DataTable lines = Sql("SELECT d.\"MA_TK\" FROM \"CTU_DT02\" d JOIN \"CTU_DT01\" c ON c.\"PR_KEY\" = d.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'DT02' ORDER BY 1");
            Assert.Equal("0081;0082|DT02", string.Join(";", Array.ConvertAll(lines.Select(), r => r[0].ToString())) + "|" + Sql("SELECT \"SO_CTU\" FROM \"CTU_DT01\"").Rows[0][0]);
        }

        /// <summary>K4: Sửa on DT02 (two lines), the second line emptied (account and amounts), Lưu: that line is gone from
        /// CTU_DT02 too, so the stored lines add up to the estimate's total.</summary>
        [Fact]
        public void K4_EmptyingASavedLineInAnEditDeletesIt()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                SaveK4(f, "DT02", 10, "0081", "0082");
                Call(f, "tbbtnEdit_Click", null, EventArgs.Empty);
                foreach (DataGridViewColumn c in dgr.Columns)
                    if (c.Name.StartsWith("THANG_") || c.Name.StartsWith("QUY_") || c.Name == "SO_TIEN" || c.Name == "MA_TK") dgr[c.Index, 1].Value = "";
                Call(f, "tbbtnSave_Click", null, EventArgs.Empty);
            }
            Assert.Contains("Cập nhật thành công", msgs);
            DataTable lines = Sql("SELECT d.\"MA_TK\", d.\"SO_TIEN\" FROM \"CTU_DT02\" d JOIN \"CTU_DT01\" c ON c.\"PR_KEY\" = d.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'DT02' ORDER BY 1");
            Assert.Equal("0081|500000.00", string.Join(";", Array.ConvertAll(lines.Select(), r => string.Join("|", r.ItemArray))));
        }

        /// <summary>K4 opened with two estimates saved shows the first listed with its line, and Sửa on.</summary>
        [Fact]
        public void K4_OpeningShowsTheFirstListedEstimate()
        {
            Sql("DELETE FROM \"CTU_DT01\"");
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                SaveK4(f, "DT01", 10, "0081");
                SaveK4(f, "DT02", 10, "0081");
            }
            using (frmCNCT_DUTOAN f = new frmCNCT_DUTOAN())
            {
                f.Show();
                IFS2008_DataGridView left = (IFS2008_DataGridView)F(f, "dgrLeft"), dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
                Assert.Equal(left["SO_CTU", 0].Value + "|1|True", ((TextBox)F(f, "txtCTU_DT01__SO_CTU")).Text + "|" + (dgr.RowCount - 1)
                    + "|" + ((IFS2008_ToolStrip_Standard)F(f, "tbMain")).tbbtnEdit.Enabled);
            }
        }

        [Fact]
        public void K8_LockedMarchRefusesEditingAMarchPTVoucherInK2()
        {
            Sql("DELETE FROM \"KSKT\"; DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTK8'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTK8'");
            using (Form k2 = SaveNN("frmCNCT_KT_NN", "PT", "PTK8", new DateTime(2026, 3, 11), "111", "5111", 100000m))
            {
                using (frmKSKT f = new frmKSKT())
                {
                    f.Show();
                    ((ComboBox)F(f, "cbbDM_BACAO__CHOICE_PRIMARY")).SelectedIndex = 0;
                    ((ComboBox)F(f, "cbbDM_BACAO__CHOICE_THANGQUY")).SelectedIndex = 2;
                    Call(f, "btn_KSKT__KhoaSo_Click", null, EventArgs.Empty);
                    Call(f, "btnSave_Click", null, EventArgs.Empty);
                }
                Assert.Contains("Cập nhật thành công", msgs);
                DataTable dt = Sql("SELECT \"THANG_03\", \"THANG_04\" FROM \"KSKT\" WHERE \"NAM\" = 2026 AND \"MA_CTU\" = 'PT'");
                Assert.True((bool)dt.Rows[0][0]);
                Assert.False((bool)dt.Rows[0][1]);
                Call(k2, "toolbar_tbbtnEdit_Click", null, EventArgs.Empty);
                Assert.Contains("Đã khóa sổ kế toán bạn không được phép sửa đổi chứng từ.", msgs);
            }
            Sql("DELETE FROM \"KSKT\"; DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTK8'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTK8'");
        }

        [Fact]
        public void K5_PTSetToPT0099ThenTheNextPTVoucherProposesPT0100()
        {
            using (frmCNCT_KT_SCTC f = new frmCNCT_KT_SCTC())
            {
                f.Show();
                DataTable dt = (DataTable)((DataGridView)F(f, "dgrDM_CTUKT")).DataSource;
                dt.Select("MA_CTU = 'PT'")[0]["LAST_CTU"] = "PT0099";
                Call(f, "btnSave_Click", null, EventArgs.Empty);
            }
            Assert.Contains("Cập nhật thành công.", msgs);
            using (frmCNCT_KT_NN k2 = new frmCNCT_KT_NN())
            {
                k2.Show();
                Call(k2, "toolbar_tbbtnAdd_Click", null, EventArgs.Empty);
                ((IFS2008_cbbListview_Label)F(k2, "cbbLoaiCTU")).Text = "PT";
                Assert.Equal("PT0100", ((TextBox)F(k2, "txtSoCTU")).Text);
                Call(k2, "toolbar_tbbtnCancel_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void K2_ClosingInAddModeOffersToSaveTheNewVoucher()
        {
            string clean = "DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTC1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PTC1'";
            Sql("DELETE FROM \"KSKT\"; " + clean);
            // Filled in after Thêm, not saved, and the form closed: Yes to the save prompt keeps the voucher.
            using (Form f = SaveNN("frmCNCT_KT_NN", "PT", "PTC1", new DateTime(2026, 3, 9), "111", "5111", 300000m, null, false))
            {
                f.Close();
            }
            Assert.Equal(1, Sql("SELECT 1 FROM \"CTKT\" WHERE \"SO_CTU\" = 'PTC1'").Rows.Count);
            Sql(clean);
        }

        [Fact]
        public void K2_AmountZeroAndADateBeyondTheTrialAreRefused()
        {
            using (Form f = SaveNN("frmCNCT_KT_NN", "PT", "PTZ0", new DateTime(2026, 4, 2), "111", "5111", 0m)) { }
            Assert.Contains("Bạn hãy nhập số tiền khác 0.", msgs);
            using (Form f = SaveNN("frmCNCT_KT_NN", "PT", "PTZ1", DateTime.Today.AddDays(38), "111", "5111", 500000m)) { }
            Assert.Contains(frmParent.messageThongBaoHetHan, msgs);
            Assert.StartsWith("Bản dùng thử", frmParent.messageThongBaoHetHan);
            Assert.Equal(0, Sql("SELECT 1 FROM \"CTKT\" WHERE \"SO_CTU\" IN ('PTZ0', 'PTZ1')").Rows.Count);
        }

        [Fact]
        public void K2_LinesRemovedWithXoaDongStayRemovedOnSave()
        {
            string clean = "DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = 'PCX1'; DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" = 'PCX1'";
            Sql("DELETE FROM \"KSKT\"; " + clean);
            using (Form f = SaveNN("frmCNCT_KT_NN", "PC", "PCX1", new DateTime(2026, 3, 9), "6612", "111", 200000m, k2 =>
            {
                foreach (string b in new[] { "btnAdd_Click", "btnAdd_Click", "btnDelete_Click", "btnDelete_Click" }) Call(k2, b, null, EventArgs.Empty);
                DataGridView dgr = (DataGridView)F(k2, "dgrChiTiet");
                Assert.Equal(1, ((DataTable)dgr.DataSource).Rows.Count);
                // Line 1 item 6051, line 2 300000 item 6001; line 1 clicked and deleted: line 2 is what is saved.
                ucTK_MaDM left = (ucTK_MaDM)F(k2, "ucTK_MaDM_Left");
                left.cbbKMCP.Text = "6051";
                Call(k2, "btnAdd_Click", null, EventArgs.Empty);
                IFS2008_TextBoxNumber txtTien = (IFS2008_TextBoxNumber)F(k2, "txtTienVND");
                txtTien.Value = 300000m;
                Call(k2, "txt_Leave", txtTien, EventArgs.Empty);
                left.cbbKMCP.Text = "6001";
                dgr.CurrentCell = dgr["TK_NO", 0];
                Call(k2, "btnDelete_Click", null, EventArgs.Empty);
            })) { }
            Assert.Contains("Chứng từ đã thêm mới thành công.", msgs);
            DataTable dt = Sql("SELECT n.\"SO_TIEN\", n.\"KMCP_NO\" FROM \"CTKT_NN\" n JOIN \"CTKT\" c ON c.\"PR_KEY\" = n.\"FR_KEY\" WHERE c.\"SO_CTU\" = 'PCX1'");
            Assert.Equal("300000.00|6001", string.Join(";", Array.ConvertAll(dt.Select(), r => string.Join("|", r.ItemArray))));
            Sql(clean);
        }
    }
}
