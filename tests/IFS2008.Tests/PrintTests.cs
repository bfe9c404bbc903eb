/*
 * Checks voucher printing end to end inside a real main window. Helpers create a voucher on K1, K2
 * or K3, save it, press Print and return the newest print-choice child window, whose visible radio
 * buttons are the forms offered. Preview presses OK while a timer looks for the preview window,
 * hands it to a callback for checks and closes it from inside that call. Messages go to msgs and
 * are answered Yes; Dispose deletes every voucher numbered in Vouchers with its lines, saved print
 * details and print log. The rule tests call the account matching and the amount in words
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ICSharpCode.SharpZipLib.Zip;
using IFS2008_Controls;
using IFS2008_DataAccess;
using KETOAN;
using Xunit;

namespace IFS2008.Tests
{
    /// <summary>
    /// Voucher printing P1-P14, from the Print buttons of K1 (frmCNCT_KT), K2 (frmCNCT_KT_NN) and K3 (frmCNCT_BL_NN)
    /// in the main window, and the rules they rest on.
    /// </summary>
    [Collection("db")]
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// Message texts in order; several tests clear it just before the step they check.
        /// </summary>
        private readonly List<string> msgs = new List<string>();
        /// <summary>
        /// Every voucher number the tests create, ready as an SQL IN list; a new test's number has
        /// to be added here, or Dispose leaves its rows.
        /// </summary>
        private static readonly string Vouchers = "'PTP1','BLP2','DTP3','VDP5','UNP6','RTP7','NTP8','NVP8','KTP9','BKP10','BKP10N','T97501','T97601','T97701','UNP6N','PCP13','PTP14','DTP4','BKP12'";

        public PrintTests()
        {
            alert.TestAnswer = m => { msgs.Add(m); return DialogResult.Yes; };
        }

        /// <summary>The test's vouchers, postings and logs go again.</summary>
        public void Dispose()
        {
            alert.TestAnswer = null;
            // Subquery text reused by several deletes below.
            string keys = "SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" IN (" + Vouchers + ")";
            // Order: print log, then saved print details (keyed by the header key as text, of
            // either CTKT or CTBL), fee receipt lines and headers, SLGOC, and voucher lines; CTKT
            // headers go last because the earlier subqueries read them.
            Sql("DELETE FROM \"PHIEUIN\" WHERE \"CTKT_ID\" IN (" + keys + ");" +
                "DELETE FROM \"CTKT_BX\" WHERE \"MA_CTU\" IN (SELECT \"PR_KEY\"::varchar FROM \"CTKT\" WHERE \"SO_CTU\" IN (" + Vouchers + ")" +
                " UNION SELECT \"PR_KEY\"::varchar FROM \"CTBL\" WHERE \"SO_CTU\" IN (" + Vouchers + "));" +
                "DELETE FROM \"CTBL_NN\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTBL\" WHERE \"SO_CTU\" IN (" + Vouchers + "));" +
                "DELETE FROM \"CTBL\" WHERE \"SO_CTU\" IN (" + Vouchers + "); DELETE FROM \"SLGOC\" WHERE \"SO_CTU\" IN (" + Vouchers + ");" +
                "DELETE FROM \"CTKT_NN\" WHERE \"FR_KEY\" IN (" + keys + "); DELETE FROM \"CTKT_CT\" WHERE \"FR_KEY\" IN (" + keys + ");" +
                "DELETE FROM \"CTKT\" WHERE \"SO_CTU\" IN (" + Vouchers + ")");
        }

        /// <summary>
        /// Walks from the runtime type up through the base classes and includes static fields, so
        /// controls declared on a base form are found; an unknown name throws
        /// MissingFieldException.
        /// </summary>
        private static object F(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Takes the first method with that name and argument count, so overloads are told apart by
        /// arity only.
        /// </summary>
        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>
        /// Goes through the application's own data access class, on its connection string.
        /// </summary>
        private static DataTable Sql(string sql)
        {
            return new CGetData(frmParent.m_strCon).GetDataTableBySql(sql);
        }

        /// <summary>
        /// The first control named pnTop anywhere in the form; only its direct radio buttons that
        /// are visible, by name, in control order.
        /// </summary>
        private static string[] Offered(Form f)
        {
            return f.Controls.Find("pnTop", true)[0].Controls.OfType<RadioButton>().Where(r => r.Visible).Select(r => r.Name).ToArray();
        }

        /// <summary>
        /// Checking a button that is already checked raises no CheckedChanged, which is why P10
        /// checks another button before picking the same choice again.
        /// </summary>
        private static void Pick(Form f, string radio)
        {
            ((RadioButton)F(f, radio)).Checked = true;
        }

        /// <summary>K2 or K3: one line debit tkNo / credit tkCo saved (dated 12/03/2026 unless ngay is given), then the Print button.</summary>
        private static frmPhieuNN PrintNN(frmMain main, string form, string loai, string soCTU, string tkNo, string tkCo, decimal tien, string kmcp = null, DateTime? ngay = null)
        {
            // Removes an earlier voucher with this number from both header tables so the save
            // starts clean.
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = '" + soCTU + "'; DELETE FROM \"CTBL\" WHERE \"SO_CTU\" = '" + soCTU + "'");
            // The entry form is found by name in the KETOAN assembly, so K2 and K3 share this
            // helper; a wrong name throws.
            Form f = (Form)Activator.CreateInstance(typeof(frmPhieuNN).Assembly.GetType("KETOAN." + form, true));
            // Runs as a child of main, where the helper then looks for the print form.
            f.MdiParent = main;
            f.Show();
            Call(f, "toolbar_tbbtnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, "cbbLoaiCTU")).Text = loai;
            ((TextBox)F(f, "txtSoCTU")).Text = soCTU;
            ((IFS2008_DateTextBox)F(f, "txtNgayCTU")).Date_DatabaseType = ngay ?? new DateTime(2026, 3, 12);
            ((IFS2008_DateTextBox)F(f, "txtNgayHT")).Date_DatabaseType = ngay ?? new DateTime(2026, 3, 12);
            ((TextBox)F(f, "txtNoiDung")).Text = "Nội dung";
            ((IFS2008_cbbListview_Label)F(f, "cbbTKNO")).Text = tkNo;
            ((IFS2008_cbbListview_Label)F(f, "cbbTKCO")).Text = tkCo;
            // The budget item box is filled only when kmcp is given.
            if (kmcp != null) ((ucTK_MaDM)F(f, "ucTK_MaDM_Left")).cbbKMCP.Text = kmcp;
            ((IFS2008_TextBoxNumber)F(f, "txtTienVND")).Value = tien;
            Call(f, "toolbar_tbbtnSave_Click", null, EventArgs.Empty);
            Call(f, "toolbar_tbbtnPrint_Click", null, EventArgs.Empty);
            // Last() takes the newest print form, since earlier calls in the same test may have
            // left others open.
            return main.MdiChildren.OfType<frmPhieuNN>().Last();
        }

        /// <summary>K2: a voucher of several lines (put in by SQL) opened in its list, then the Print button.</summary>
        private static frmPhieuNN PrintNNLines(frmMain main, int key, params string[] lines)
        {
            // The header number is "T" plus the key, with type KHAC and amount 700000.
            Sql("DELETE FROM \"CTKT\" WHERE \"PR_KEY\" = " + key + ";" +
                "INSERT INTO \"CTKT\" (\"PR_KEY\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"SO_TIEN\", \"DIEN_GIAI\", \"NN_1N\")" +
                " VALUES (" + key + ", 'KHAC', 'T" + key + "', '2026-03-12', '2026-03-12', 700000, 'Nội dung', 1)");
            // Each "debit/credit" line gets key + i as its key and i + 1 as its order, with a
            // fixed amount and budget codes: key 97501 with three lines gives line keys 97501 to
            // 97503; an empty part, as in "/009", leaves that account empty.
            for (int i = 0; i < lines.Length; i++)
                Sql("INSERT INTO \"CTKT_NN\" (\"PR_KEY\", \"FR_KEY\", \"SO_TTDK\", \"TK_NO\", \"TK_CO\", \"SO_TIEN\", \"DIEN_GIAI\", \"KMCP_NO\", \"NVON_NO\", \"LOAIKHOAN_NO\")" +
                    " VALUES (" + (key + i) + ", " + key + ", " + (i + 1) + ", '" + lines[i].Split('/')[0] + "', '" + lines[i].Split('/')[1] + "', 700000, 'Nội dung', '6001', '12', '341')");
            frmCNCT_KT_NN f = new frmCNCT_KT_NN();
            f.MdiParent = main;
            f.Show();
            // Loads the saved voucher by key, as its list would; nothing is saved through the
            // form.
            f.loadDataToDgrLeft(key.ToString());
            Call(f, "toolbar_tbbtnPrint_Click", null, EventArgs.Empty);
            return main.MdiChildren.OfType<frmPhieuNN>().Last();
        }

        /// <summary>K1: voucher type loai on account tk with lines "contra/KMCP/amount", saved, then the Print button.</summary>
        private static frmPhieu PrintK1(frmMain main, string loai, string tk, string soCTU, params string[] lines)
        {
            // Deletes an earlier voucher with the same number.
            Sql("DELETE FROM \"CTKT\" WHERE \"SO_CTU\" = '" + soCTU + "'");
            frmCNCT_KT f = new frmCNCT_KT();
            f.MdiParent = main;
            f.Show();
            Call(f, "tbMain_tbbtnAdd_Click", null, EventArgs.Empty);
            ((IFS2008_cbbListview_Label)F(f, "cbbDM_CTUKT__MA_CTU")).Text = loai;
            ((IFS2008_cbbListview_Label)F(f, "cbbDM_TK__MA_TK")).Text = tk;
            ((TextBox)F(f, "txtSoCTU")).Text = soCTU;
            ((IFS2008_DateTextBox)F(f, "txtNgay")).Date_DatabaseType = new DateTime(2026, 3, 12);
            ((IFS2008_DateTextBox)F(f, "txtNgayHT")).Date_DatabaseType = new DateTime(2026, 3, 12);
            ((TextBox)F(f, "txtCTKT__DIEN_GIAI")).Text = "Nội dung";
            IFS2008_DataGridView dgr = (IFS2008_DataGridView)F(f, "dgrDetail");
            for (int i = 0; i < lines.Length; i++)
            {
                // "6612/6001/100000" gives contra 6612, budget item 6001 and amount 100000; in
                // "008//1000000" the empty item leaves that cell alone.
                string[] l = lines[i].Split('/');
                // Adds grid row i before its cells are written.
                Call(f, "btnAdd_Click", null, EventArgs.Empty);
                dgr["TK_DOI_UNG", i].Value = l[0];
                dgr["DIEN_GIAI", i].Value = "Dòng " + i;
                if (l[1] != "") dgr["KMCP", i].Value = l[1];
                dgr["SO_TIEN", i].Value = l[2];
            }
            Call(f, "tbMain_tbbtnSave_Click", null, EventArgs.Empty);
            // The K1 print command opens the frmPhieu print choice.
            Call(f, "miInBX_Click", null, EventArgs.Empty);
            return main.MdiChildren.OfType<frmPhieu>().Last();
        }

        /// <summary>Clicks OK; the preview it opens is handed to seen, then closed. Null when none opened.</summary>
        private static frmPrintPreview Preview(Form f, Action<frmPrintPreview> seen)
        {
            // shown stays null unless a visible preview appears while OK runs.
            frmPrintPreview shown = null;
            Timer t = new Timer { Interval = 100 };
            // The timer fires while btnOK_Click is still running, so the preview is found and
            // closed from inside that call.
            t.Tick += delegate
            {
                // ToArray copies the list first, because closing a form changes OpenForms during
                // the loop.
                foreach (Form o in Application.OpenForms.Cast<Form>().ToArray())
                    if (o is frmPrintPreview && o.Visible)
                    {
                        // Stopped before the callback so a later tick cannot handle the same
                        // preview again.
                        t.Stop();
                        shown = (frmPrintPreview)o;
                        if (seen != null) seen(shown);
                        o.Close();
                    }
            };
            t.Start();
            Call(f, "btnOK_Click", null, EventArgs.Empty);
            // Stops the timer when OK returned without any preview.
            t.Stop();
            return shown;
        }

        private static string Template(frmPrintPreview p)
        {
            // Backslashes become slashes so GetFileName strips the folders whichever separator was
            // used, leaving, for example, "PhieuThuA5.rpt".
            return Path.GetFileName(((ReportDocument)p.crystalReportViewer1.ReportSource).FileName.Replace('\\', '/'));
        }

        private static string Param(frmPrintPreview p, string name)
        {
            // The first current value of the named discrete parameter, as text.
            return ((ParameterDiscreteValue)p.crystalReportViewer1.ParameterFieldInfo[name].CurrentValues[0]).Value.ToString();
        }

        private static string[] SavedForms(string soCTU)
        {
            // Form codes of the saved print details; CTKT_BX keeps the voucher key as text, so the
            // header key is cast to varchar for the join.
            return Sql("SELECT b.\"MA_LOAI_CTU\" FROM \"CTKT_BX\" b JOIN \"CTKT\" c ON b.\"MA_CTU\" = c.\"PR_KEY\"::varchar WHERE c.\"SO_CTU\" = '" + soCTU + "'")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>
        /// A K2 cash receipt printed on A5: template, parameters, a print attempt and the saved
        /// print details.
        /// </summary>
        [Fact]
        public void P1_ReceiptVoucher_A5WithTheNameAndTheAmountInWords()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Debit 111, credit 5111: only the receipt is offered.
                frmPhieuNN f = PrintNN(main, "frmCNCT_KT_NN", "PT", "PTP1", "111", "5111", 1500000m);
                Assert.Equal(new[] { "rdoPhieuthu" }, Offered(f));
                UCPhieuThuChi uc = (UCPhieuThuChi)F(f, "ucPhieuThu");
                // A5 size and a payer name, both of which go into the print.
                uc.rdbA5.Checked = true;
                uc.txtHO_TEN_K.Text = "Nguyễn Văn A";
                string[] seen = null;
                bool open = false;
                Preview(f, p =>
                {
                    // The template file and three parameters: payer, amount in words, unit header.
                    seen = new[] { Template(p), Param(p, "NGUOINHANTIEN"), Param(p, "SOTIENCHU"), Param(p, "TENDONVI") };
                    // Clicks the "In" button on the viewer toolbar while the preview is open.
                    p.crystalReportViewer1.Controls.OfType<ToolStrip>().First().Items.Cast<ToolStripItem>().First(i => i.Text == "In").PerformClick();
                    // Read right after printing: the preview is still open.
                    open = p.Visible;
                });
                Assert.Equal(new[] { "PhieuThuA5.rpt", "Nguyễn Văn A", "Một triệu năm trăm nghìn đồng./.",
                    "Công ty Phần mềm Mẫu - ĐT: 0123.456789 Fax: 0123.456780" }, seen);
                Assert.True(open);
                // The last message is the text of InvalidPrinterException for default printer
                // settings, so the print failure is reported as a message.
                Assert.Equal(new InvalidPrinterException(new PrinterSettings()).Message, msgs.Last());
                // Printing saved one detail row, form 1, with the payer name in HO_TEN_K.
                Assert.Equal(new[] { "1" }, SavedForms("PTP1"));
                Assert.Equal("Nguyễn Văn A", Sql("SELECT \"HO_TEN_K\" FROM \"CTKT_BX\" b JOIN \"CTKT\" c ON b.\"MA_CTU\" = c.\"PR_KEY\"::varchar WHERE c.\"SO_CTU\" = 'PTP1'").Rows[0][0]);
            }
        }

        [Fact]
        public void P2_FeeReceiptVoucher_OffersOnlyTheFeeReceipt()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // A K3 fee receipt offers only the fee receipt form.
                frmPhieuNN f = PrintNN(main, "frmCNCT_BL_NN", "BL2", "BLP2", "111", "3373", 200000m);
                Assert.Equal(new[] { "rdoBienlaithutienphilephi" }, Offered(f));
                string tpl = null;
                Preview(f, p => tpl = Template(p));
                Assert.Equal("BienLaiThuPhiLePhiA5.rpt", tpl);
            }
        }

        [Fact]
        public void P3_BudgetWithdrawalInCash_FromAK1VoucherOn008()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // A K1 receipt on 111 with contra 008; the cash withdrawal choice is among those
                // offered.
                frmPhieu f = PrintK1(main, "PT", "111", "DTP3", "008//1000000");
                Assert.Contains("rdoDutoanNganSachKiemLinhTienMat", Offered(f));
                Pick(f, "rdoDutoanNganSachKiemLinhTienMat");
                string tpl = null;
                Preview(f, p => tpl = Template(p));
                Assert.Equal("DutoanngansachKiemLinhTienMat.rpt", tpl);
                // Form code 4 is saved for this choice.
                Assert.Contains("4", SavedForms("DTP3"));
            }
        }

        [Fact]
        public void P4_CommitmentRequest_From2018LoadsTheCT2018Template()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Debit 6612, credit 0081 offers these four choices, in this order.
                frmPhieuNN f = PrintNN(main, "frmCNCT_KT_NN", "KHAC", "DTP4", "6612", "0081", 500000m);
                Assert.Equal(new[] { "rdoDenghicamketchiNSNN", "rdoBangke", "rdoPhieuKeToan", "rdoDutoanNganSachKiemLinhTienMat" }, Offered(f));
                Pick(f, "rdoDutoanNganSachKiemLinhTienMat");
                string tpl = null;
                Preview(f, p => tpl = Template(p));
                // For this voucher, the cash withdrawal choice prints the transfer template with
                // the _a suffix.
                Assert.Equal("DutoanngansachKiemChuyenkhoan_a.rpt", tpl);
                Pick(f, "rdoDenghicamketchiNSNN");
                string file = null;
                // The full path is kept so the CT2018 folder can be checked.
                Preview(f, p => file = ((ReportDocument)p.crystalReportViewer1.ReportSource).FileName.Replace('\\', '/'));
                Assert.EndsWith("/Rpt/CT2018/GiaycamketchiNSNN.rpt", file);
            }
        }

        [Fact]
        public void P5_InvestmentWithdrawalByTransfer_SavesItsDetailsAsForm6()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // A K1 payment on 3664 with contra 2411.
                frmPhieu f = PrintK1(main, "PC", "3664", "VDP5", "2411//1000000");
                Assert.Contains("rdoVondautuCK", Offered(f));
                Pick(f, "rdoVondautuCK");
                string tpl = null;
                Preview(f, p => tpl = Template(p));
                Assert.Equal("RutVonDauTuKiemChuyenKhoan.rpt", tpl);
                // Saved as form 6.
                Assert.Contains("6", SavedForms("VDP5"));

                // Both deleted first so the existence checks prove this run wrote them;
                // File.Delete does nothing for a missing file.
                string xls = Path.Combine(Path.GetTempPath(), "VDP5.xls"), zip = Path.Combine(Path.GetTempPath(), "GRUTVONDAUTU.zip");
                File.Delete(xls);
                File.Delete(zip);
                frmPhieuNN nn = PrintNNLines(main, 97701, "111/009");
                Pick(nn, "rdoVondautuTM");
                Preview(nn, p =>
                {
                    // The export handler is called directly with the viewer's collected values,
                    // once with an .xls path and once with an .xml path.
                    foreach (string file in new[] { xls, zip.Replace(".zip", ".xml") })
                        Call(p, "crystalReportViewer1_ExportToXLS_EventArgs", file, F(p.crystalReportViewer1, "htbContainAllNewValue"));
                });
                Assert.True(File.Exists(xls));
                // The .xml export leaves a .zip with the same name.
                Assert.True(File.Exists(zip));
            }
        }

        [Fact]
        public void P6_PaymentOrder_TreasuryCodeFillsTheTreasuryAndItsAccount()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // A K1 bank payment on 112.
                frmPhieu f = PrintK1(main, "NH2", "112", "UNP6", "6612//1000000");
                Assert.Contains("rdoUynhiemChi", Offered(f));
                Pick(f, "rdoUynhiemChi");
                object uc = F(f, "ucUyNhiemChi");
                IFS2008_TextBox ma = (IFS2008_TextBox)F(uc, "txtMAKHOBAC");
                ma.Text = "kb01";
                // The form's Tab check on the treasury code box fills the treasury name and
                // account from the code.
                Call(f, "txtMA_CheckOnkeyTabSender", ma, Keys.Tab);
                Assert.Equal("KBNN Quận 1", ((TextBox)F(uc, "txtTEN_KHOBAC")).Text);
                Assert.Equal("9523.1.1234567", ((TextBox)F(uc, "txtSO_TAIKHOAN")).Text);

                string zip = Path.Combine(Path.GetTempPath(), "UNP6.zip");
                File.Delete(zip);
                // The K2 version, with budget item 6001.
                frmPhieuNN nn = PrintNN(main, "frmCNCT_KT_NN", "NH2", "UNP6N", "6612", "112", 1000000m, "6001");
                Pick(nn, "rdoUynhiemChi");
                // The XML export; the zip holds UNP6.xml, named after the voucher, whose tongTien
                // is the amount.
                Preview(nn, p => Call(p, "crystalReportViewer1_ExportToXLS_EventArgs", zip.Replace(".zip", ".xml"), F(p.crystalReportViewer1, "htbContainAllNewValue")));
                using (ZipFile z = new ZipFile(zip))
                using (StreamReader r = new StreamReader(z.GetInputStream(z.GetEntry("UNP6.xml"))))
                    Assert.Matches("\"tongTien\">\\s*<string>1000000</string>", r.ReadToEnd());
            }
        }

        [Fact]
        public void P6_PaymentOrder2008_ACodeInTheTaxOfficeOrTreasuryBoxLeavesThePayeeAsTyped()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmPhieuNN nn = PrintNN(main, "frmCNCT_KT_NN", "NH2", "UNP6N", "6612", "112", 1000000m, "6001");
                Pick(nn, "rdoUynhiemChi");
                object uc = F(nn, "ucUyNhiemChi2008");
                ((TextBox)F(uc, "txtTEN_DONVI_K")).Text = "Công ty A";
                ((TextBox)F(uc, "txtSO_TAIKHOAN_K")).Text = "0011";
                // The same code typed into the tax office box and into the treasury box.
                foreach (string box in new[] { "txMA_DTPN_NT_CQT", "txMA_DTPN_KB_KHOBAC" })
                {
                    IFS2008_TextBox ma = (IFS2008_TextBox)F(uc, box);
                    ma.Text = "kb01";
                    Call(nn, "txtMA_CheckOnkeyTabSender", ma, Keys.Tab);
                }
                // Each box fills its own name box, while the payee's name and account stay as
                // typed.
                Assert.Equal("KBNN Quận 1", ((TextBox)F(uc, "txtTEN_DONVI_NT_CQT")).Text);
                Assert.Equal("KBNN Quận 1", ((TextBox)F(uc, "txtTEN_DONVI_NT_KHOBAC")).Text);
                Assert.Equal("Công ty A", ((TextBox)F(uc, "txtTEN_DONVI_K")).Text);
                Assert.Equal("0011", ((TextBox)F(uc, "txtSO_TAIKHOAN_K")).Text);
            }
        }

        [Fact]
        public void P7_CashWithdrawal_IdCardIssuedInTheFutureIsRefused()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmPhieuNN f = PrintNN(main, "frmCNCT_KT_NN", "KHAC", "RTP7", "111", "112", 700000m);
                Pick(f, "rdoRutTienMat");
                ((IFS2008_DateTextBox)F(F(f, "ucRutTienMat"), "dtNGAYCAP_CMT_K")).Date_DatabaseType = DateTime.Today.AddDays(3);
                // Cleared so only the messages from OK are checked.
                msgs.Clear();
                // No preview opens, and exactly one message explains why.
                Assert.Null(Preview(f, null));
                Assert.Equal(new[] { "Ngày cấp : không thể lớn hơn ngày hiện tại ." }, msgs);
            }
        }

        [Fact]
        public void P8_RefundSlips_OfFundsAndOfInvestmentCapital()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The fund refund has debit 3371, and the capital refund after it has debit 3664;
                // each picks its own template.
                frmPhieuNN f = PrintNN(main, "frmCNCT_KT_NN", "KHAC", "NTP8", "3371", "111", 700000m);
                Pick(f, "rdoNopTraKinhPhiBangTienMat");
                string tpl = null;
                Preview(f, p => tpl = Template(p));
                Assert.Equal("GiayNopTraKinhPhi.rpt", tpl);
                f = PrintNN(main, "frmCNCT_KT_NN", "KHAC", "NVP8", "3664", "111", 700000m);
                Pick(f, "rdoNopTraVDTBangTienMat");
                Preview(f, p => tpl = Template(p));
                Assert.Equal("GiaNopTraVonDauTu.rpt", tpl);
            }
        }

        [Fact]
        public void P9_AccountingVoucher_ListsTheDebitAndCreditOfTheEntry()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                frmPhieuNN f = PrintNN(main, "frmCNCT_KT_NN", "KHAC", "KTP9", "6612", "3311", 700000m);
                Assert.Equal(new[] { "rdoPhieuKeToan" }, Offered(f));
                DataRow line = null;
                string tpl = null;
                // m_dataSource is the table the preview prints, and its first row holds the entry.
                Preview(f, p => { tpl = Template(p); line = p.m_dataSource.Rows[0]; });
                Assert.Equal("PhieuKeToan_NN.rpt", tpl);
                // TK_DOI_UNG carries the debit account and TERMS the credit account.
                Assert.Equal("6612|3311|700000", line["TK_DOI_UNG"] + "|" + line["TERMS"] + "|" + Convert.ToDecimal(line["SO_TIEN"]));
            }
        }

        [Fact]
        public void P10_PaymentList_SumsEachItemUnderItsSubtotalAndSaysWhenEmpty()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Two lines for 6001 (100000 + 200000) and one for 6051 (50000).
                frmPhieu f = PrintK1(main, "PC", "111", "BKP10", "6612/6001/100000", "6612/6001/200000", "6612/6051/50000");
                Assert.Equal(new[] { "rdoPhieuChi", "rdoBangke" }, Offered(f));
                Pick(f, "rdoBangke");
                string[] rows = null;
                Action<frmPrintPreview> seen = p => rows = p.m_dataSource.Rows.Cast<DataRow>().Select(r => r["MA_KMCP"] + " " + r["DIEN_GIAI"] + " " + Convert.ToDouble(r["SO_TIEN"])).ToArray();
                Preview(f, seen);
                // For each item, a subtotal row with a fixed description comes first, then one row
                // with the item's lines summed: 300000 for 6001.
                Assert.Equal(new[] { "6001 Lương ngạch bậc 300000", "6001 Nội dung 300000", "6051 Tiền công hợp đồng 50000", "6051 Nội dung 50000" }, rows);

                // With the lines deleted, the same choice has nothing to print.
                Sql("DELETE FROM \"CTKT_CT\" WHERE \"FR_KEY\" IN (SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'BKP10')");
                // Another choice is picked first, since picking the checked one again changes
                // nothing.
                Pick(f, "rdoPhieuChi");
                Pick(f, "rdoBangke");
                msgs.Clear();
                Assert.Null(Preview(f, null));
                // Only the "no data" message, and no preview.
                Assert.Equal(new[] { "Không có dữ liệu !" }, msgs);

                // A one-line K2 payment gives its subtotal row and the line, whose description is
                // empty, with no message.
                frmPhieuNN nn = PrintNN(main, "frmCNCT_KT_NN", "PC", "BKP10N", "6612", "111", 700000m, "6001");
                msgs.Clear();
                Pick(nn, "rdoBangke");
                Preview(nn, seen);
                Assert.Empty(msgs);
                Assert.Equal(new[] { "6001 Lương ngạch bậc 700000", "6001  700000" }, rows);
            }
        }

        [Fact]
        public void P11_MissingTemplate_SaysFileNotFound()
        {
            using (frmPrintPreview p = new frmPrintPreview())
            {
                p.m_ObjectParameter = new PhieuCNCTKT();
                // A template path that does not exist.
                p.loadFile(Application.StartupPath + "\\Rpt\\CT2007\\KhongCo.rpt");
            }
            // The message puts the uppercased path right after its text, with no space.
            Assert.Equal(new[] { "File Not Found !" + (Application.StartupPath + "\\Rpt\\CT2007\\KhongCo.rpt").ToUpper() }, msgs);
        }

        [Fact]
        public void P12_InvestmentWithdrawal_ExportedAsTheTreasuryXmlZip()
        {
            string file = Path.Combine(Path.GetTempPath(), "GRUTVONDAUTU.xml");
            // The .xml names go to the export, which writes the .zip files; they are deleted first
            // so the checks read this run's files.
            string zip = file.Replace(".xml", ".zip"), bk = Path.Combine(Path.GetTempPath(), "BKP12.zip");
            if (File.Exists(zip)) File.Delete(zip);
            File.Delete(bk);
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Lines "2411/3664" and "/009", the second with no debit account.
                frmPhieuNN f = PrintNNLines(main, 97601, "2411/3664", "/009");
                Pick(f, "rdoVondautuTM");
                Preview(f, p =>
                {
                    IFS2008_CrystalReportViewer v = p.crystalReportViewer1;
                    Call(p, "crystalReportViewer1_ExportToXLS_EventArgs", file, F(v, "htbContainAllNewValue"));
                });
                // A payment with its own date, so the bank list's dates can be told apart from the
                // first voucher's.
                f = PrintNN(main, "frmCNCT_KT_NN", "PC", "BKP12", "6612", "111", 700000m, "6001", new DateTime(2026, 3, 20));
                Pick(f, "rdoBangke");
                Preview(f, p => Call(p, "crystalReportViewer1_ExportToXLS_EventArgs", bk.Replace(".zip", ".xml"), F(p.crystalReportViewer1, "htbContainAllNewValue")));
            }
            Assert.Contains("Kết xuất thành công.", msgs);
            // Only the zip remains, with no loose .xml.
            Assert.False(File.Exists(file));
            // A date property of the XML: java.sql.Timestamp milliseconds, read back as the local date.
            Func<string, string, DateTime> stamp = (xml, name) => DateTimeOffset.FromUnixTimeMilliseconds(long.Parse(System.Text.RegularExpressions.Regex.Match(xml, "\"" + name + "\">\\s*<object class=\"java.sql.Timestamp\">\\s*<long>(-?\\d+)</long>").Groups[1].Value)).LocalDateTime;
            using (ZipFile z = new ZipFile(zip))
            using (StreamReader r = new StreamReader(z.GetInputStream(z.GetEntry("GRUTVONDAUTU.xml"))))
            {
                string xml = r.ReadToEnd();
                Assert.StartsWith("<java class=\"java.beans.XMLDecoder\"", xml.Split('\n')[1].Trim());
                Assert.Contains("<object class=\"kbnn.ChiTiet\">", xml);
                Assert.Contains("<double>700000</double>", xml);
                // The voucher date comes back unchanged through the milliseconds.
                Assert.Equal(new DateTime(2026, 3, 12), stamp(xml, "ngayChungTu"));
            }
            using (ZipFile z = new ZipFile(bk))
            using (StreamReader r = new StreamReader(z.GetInputStream(z.GetEntry("BKP12.xml"))))
            {
                string xml = r.ReadToEnd();
                // Both the invoice date and the voucher date carry the payment's own date.
                Assert.Equal(new DateTime(2026, 3, 20), stamp(xml, "ngayHoaDon"));
                Assert.Equal(new DateTime(2026, 3, 20), stamp(xml, "ngayChungTu"));
            }
            // Checks that the runner's culture reads this text day first.
            Assert.Equal(new DateTime(2026, 3, 12), DateTime.Parse("12/03/2026"));
        }

        /// <summary>Column B of the given rows of an exported Excel form, trimmed.</summary>
        private static string[] CellsB(string xls, params int[] rows)
        {
            // Opens the workbook in Excel through COM, reads each requested row's column B as
            // displayed text, then closes the workbook without saving.
            Microsoft.Office.Interop.Excel.ApplicationClass app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook book = app.Workbooks.Open(xls);
            Microsoft.Office.Interop.Excel._Worksheet sheet = (Microsoft.Office.Interop.Excel._Worksheet)book.Sheets[1];
            string[] text = rows.Select(r => ((Microsoft.Office.Interop.Excel.Range)sheet.Cells[r, "B"]).Text.ToString().Trim()).ToArray();
            book.Close(false);
            return text;
        }

        [Fact]
        public void P12_PaymentOrderExcelForm_WritesTheTaxOfficeAndThePayee()
        {
            string xls = Path.Combine(Path.GetTempPath(), "T97501.xls");
            using (frmMain main = new frmMain())
            {
                main.Show();
                // Three lines: a tax line, a payment line, and 6612 against 33311.
                frmPhieuNN nn = PrintNNLines(main, 97501, "33311/112", "6612/112", "6612/33311");
                Pick(nn, "rdoUynhiemChi");
                object uc = F(nn, "ucUyNhiemChi2008");
                ((TextBox)F(uc, "txtTEN_DONVI_NT")).Text = "Công ty B";
                ((TextBox)F(uc, "txtTEN_DONVI_NT_CQT")).Text = "Chi cục Thuế";
                ((TextBox)F(uc, "txtTEN_DONVI_K")).Text = "Công ty A";
                ((TextBox)F(uc, "txtSO_TAIKHOAN_K")).Text = "9523.1.1234567";
                ((TextBox)F(uc, "txtMASO_DV_SDNS_K")).Text = "1052345";
                // The export is called with the viewer's values after the boxes are typed.
                Preview(nn, p => Call(p, "crystalReportViewer1_ExportToXLS_EventArgs", xls, F(p.crystalReportViewer1, "htbContainAllNewValue")));
            }
            // A tax line and a payment line (the 3331 credit line picks the form with the tax part): the totals on
            // row 16, then the tax office (23) and the payee (27).
            Assert.Equal(new[] { "Chi cục Thuế", "Công ty A" }, CellsB(xls, 23, 27));
        }

        [Fact]
        public void P12_ForeignCurrencyWithdrawalExcelForm_PutsTheLabelsUnderTheLastCashOrTransferLine()
        {
            string xls = Path.Combine(Path.GetTempPath(), "GRNT.xls");
            // Every header value is empty except the partner's account, which the form writes
            // after its label.
            Hashtable values = new Hashtable();
            foreach (string k in "NIENDO,SOCT,TENDONVI,MASODVSDNS,SOTAIKHOAN,TENKHOBACNN,MACAPNS,TENCTMT,MACTMT,TYGIATHUCTE,TENDONVI_DOITAC,TENKHOBACNN_DOITAC,TENKHOBACNN1,TENKBNN_NGANHANG,SOTAIKHOANKHOBACNN".Split(','))
                values[k] = "";
            values["SOTAIKHOAN_DOITAC"] = "0011";
            // Two cash lines, or two transfer lines (the _CK columns, without PR_KEY).
            Func<bool, string[]> export = ck =>
            {
                DataTable lines = new DataTable();
                // Each column is added with its _CK twin right after it, 16 columns in all, with
                // PR_KEY and its twin as int.
                foreach (string c in "NVON,CHUONG,LOAIKHOAN,KMCP,MA_NTE,NGOAI_TE,SO_TIEN,PR_KEY".Split(','))
                    foreach (string name in new[] { c, c + "_CK" })
                        lines.Columns.Add(name, c == "PR_KEY" ? typeof(int) : typeof(string));
                foreach (int i in new[] { 1, 2 })
                {
                    DataRow r = lines.Rows.Add();
                    string[] v = { "12", "422", "341", "6001", "USD", "10", "250000", i.ToString() };
                    // Column 2*c is the plain column and 2*c + 1 its _CK twin: for c = 7 the key
                    // goes to PR_KEY (14) for cash or to PR_KEY_CK (15) for transfer, leaving
                    // PR_KEY empty.
                    for (int c = 0; c < v.Length; c++) r[2 * c + (ck ? 1 : 0)] = v[c];
                }
                // The preview is set up directly as the foreign-currency withdrawal by transfer
                // and is never shown.
                using (frmPrintPreview p = new frmPrintPreview { m_dataSource = lines, isGiayRutDuToanNGOAI_TE = true, m_tyreport = frmPrintPreview.TypeReport.DutoanngansachKiemChuyenkhoan })
                    Call(p, "crystalReportViewer1_ExportToXLS_EventArgs", xls, values);
                return CellsB(xls, 17, 18, 19, 20, 21, 22);
            };
            // Cash lines give two cash labels, then the fee and one transfer label; transfer lines
            // give one cash label, the fee, then two transfer labels; the account row follows the
            // last label.
            Assert.Equal(new[] { "Tiền mặt:", "Tiền mặt:", "Phí ngân hàng:", "Tiền chuyển khoản:", "Số tài khoản: 0011", "Tên tài khoản:" }, export(false));
            Assert.Equal(new[] { "Tiền mặt:", "Phí ngân hàng:", "Tiền chuyển khoản:", "Tiền chuyển khoản:", "Số tài khoản: 0011", "Tên tài khoản:" }, export(true));
        }

        [Fact]
        public void P13_PrintedVoucherLog_ShowsAPrintedPaymentAndFindsItByType()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                // A K1 payment printed with no callback, so that it reaches the print log.
                frmPhieu pc = PrintK1(main, "PC", "111", "PCP13", "6422//500000");
                Pick(pc, "rdoPhieuChi");
                Preview(pc, null);
                string key = Sql("SELECT \"PR_KEY\" FROM \"CTKT\" WHERE \"SO_CTU\" = 'PCP13'").Rows[0][0].ToString();
                frmPhieuDaIn f = new frmPhieuDaIn();
                f.MdiParent = main;
                f.Show();
                DataGridView grid = (DataGridView)F(f, "dgrPhieu");
                // Finds the grid row for this voucher's key, or null.
                Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["CTKT_ID"].Value.ToString() == key);
                // The voucher is listed under its type name.
                Assert.Equal("Phiếu chi", row().Cells["TenLoaiPhieu"].Value);
                ((ComboBox)F(f, "cbbLoaiCT")).SelectedValue = "2";
                ((Control)F(f, "txtTuNgay")).Text = "13/01/2026";
                // The end date starts as today.
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), ((Control)F(f, "txtDenNgay")).Text);
                ((IFS2008_ToolStrip_Standard)F(f, "toolbar")).tbbtnSearch.PerformClick();
                // After Search, the voucher is still shown, and every row is of type 2.
                Assert.NotNull(row());
                Assert.All(((DataView)grid.DataSource).ToTable().Rows.Cast<DataRow>(), r => Assert.Equal(2, Convert.ToInt32(r["LOAI_PHIEU"])));
            }
        }

        [Fact]
        public void P14_ExtraDetailsForm_OpensFromK1sPrintButton()
        {
            using (frmMain main = new frmMain())
            {
                main.Show();
                PrintK1(main, "PT", "111", "PTP14", "5111//300000");
                ((IFS2008_ToolStrip_Standard)F(main.MdiChildren.OfType<frmCNCT_KT>().Last(), "tbMain")).tbbtnPrint.PerformClick();
                Assert.Single(main.MdiChildren.OfType<frmInBX>());
            }
        }

        [Fact]
        public void Rule_AccountsDecideTheForms_PrefixesExclusionsAndNotAll()
        {
            DataTable lines = new DataTable();
            foreach (string c in new[] { "TK_NO", "TK_CO", "TKNB_CO", "MA_PHIEU" }) lines.Columns.Add(c);
            // Two lines, debit 1111 credit 5111 and debit 6612 credit 3311, with MA_PHIEU empty.
            lines.Rows.Add("1111", "5111", "", null);
            lines.Rows.Add("6612", "3311", "", null);
            // offers fills a debit table and a credit table from comma lists and asks whether the
            // lines match for the accounting voucher.
            Func<string, string, bool> offers = (no, co) =>
            {
                Hashtable n = new Hashtable(), c = new Hashtable();
                foreach (string k in no.Split(',').Where(k => k != "")) n[k] = k;
                foreach (string k in co.Split(',').Where(k => k != "")) c[k] = k;
                return new Phieu_Util().checkContainLoaiTK(n, c, lines, frmPhieuNN.typePhieu.PhieuKeToan);
            };
            // "111" matches 1111 as a prefix and "112" matches nothing; excluding 111 and 66 rules
            // out both lines, yet (NOT)111 with (NOT)511 still lets 6612/3311 through; "(NOT)ALL"
            // matches nothing, and empty lists match.
            Assert.True(offers("111", ""));
            Assert.False(offers("112", ""));
            Assert.False(offers("(NOT)111,(NOT)66", ""));
            Assert.True(offers("(NOT)111", "(NOT)511"));
            Assert.False(offers("(NOT)ALL", ""));
            Assert.True(offers("", ""));
            // After these checks, "7" is in MA_PHIEU of the second line.
            Assert.Equal("7", lines.Rows[1]["MA_PHIEU"]);
        }

        [Fact]
        public void Rule_AmountInWords_OfTheForeignCurrencyColumnNamesThatCurrency()
        {
            using (frmPhieuNN f = new frmPhieuNN())
            {
                // The currency name used for the foreign currency column.
                f.htbParam = new Hashtable { { "DONVITIENTE", "đô la Mỹ" } };
                DataTable t = new DataTable();
                t.Columns.Add("SO_TIEN");
                t.Columns.Add("NGOAI_TE");
                t.Rows.Add("2000", "10");
                t.Rows.Add("15", "5");
                // The table whose columns GetTONGTIEN sums.
                typeof(frmPhieuNN).GetField("m_tbPrintTheoLoaiPhieu", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, t);
                // NGOAI_TE gives 10 + 5 = 15 in the named currency; SO_TIEN gives 2000 + 15 = 2015
                // in đồng.
                Assert.Equal("Mười lăm đô la Mỹ./.", Call(f, "GetTONGTIEN", "NGOAI_TE"));
                Assert.Equal("Hai nghìn không trăm mười lăm đồng./.", Call(f, "GetTONGTIEN", "SO_TIEN"));
            }
        }
    }
}
