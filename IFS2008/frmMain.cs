using System;
using System.Windows.Forms;
using DynamicReport;
using IFS2008_Controls;
using IFS2008_Util;
using KETOAN;
using Npgsql;
using TelveLor;

namespace IFS2008
{
    /// <summary>
    /// The main window: an MDI parent whose menu opens every form and utility of the parts that nothing
    /// else opens; the other forms open from these as the code does.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuMain;

        public frmMain()
        {
            IsMdiContainer = true;
            Text = "IFS2008 - " + frmParent.m_strMaDV + " - " + frmParent.m_strNamBC;
            WindowState = FormWindowState.Maximized;
            menuMain = new MenuStrip();
            MainMenuStrip = menuMain;
            Controls.Add(menuMain);
            AddMenus();
        }

        private void AddMenus()
        {
            // 001_IFS2008Util: U1, U2.
            AddAction("Tiện ích", "Tạo lại sổ cái từ chứng từ vật tư hàng hóa", () =>
            {
                if (!new BackupSLGocVTHH().BackupSLGoc())
                    throw new Exception("Không tạo lại được sổ cái từ chứng từ vật tư hàng hóa.");
            });
            AddAction("Tiện ích", "Tạo lại bút toán hao mòn và khấu hao tài sản cố định", () =>
            {
                BackupSLGocTSCD tscd = new BackupSLGocTSCD();
                if (!tscd.BackupSLGocHM() || !tscd.BackupSLGocKH())
                    throw new Exception("Không tạo lại được bút toán hao mòn và khấu hao tài sản cố định.");
            });
            // 002_KETOAN: voucher entry K1-K4, K8; K6, K7, K10-K12; the printed-voucher log P13.
            AddForm("Kế toán", "Cập nhật chứng từ kế toán", () => new frmCNCT_KT());
            AddForm("Kế toán", "Cập nhật chứng từ nợ có", () => new frmCNCT_KT_NN());
            AddForm("Kế toán", "Cập nhật biên lai", () => new frmCNCT_BL_NN());
            AddForm("Kế toán", "Cập nhật chi tiết dự toán", () => new frmCNCT_DUTOAN());
            AddForm("Kế toán", "Khóa sổ kế toán", () => new frmKSKT());
            AddForm("Kế toán", "Số dư đầu kỳ", () => new frmsodu());
            AddForm("Kế toán", "Chuyển danh mục, số dư sang năm sau", () => new frmXuatNhapSoDu());
            AddForm("Kế toán", "Bảng kê thuế GTGT ra Excel", () => new frmExportThueToExcel());
            AddForm("Kế toán", "Loại phiếu in", () => new frmLOAIPHIEU());
            AddForm("Kế toán", "Tháng sao chép bút toán", () => new frmCopyThangBT { _UCKhaiBaoButtoan = new UCKhaiBaoButtoan() });
            AddForm("Kế toán", "Danh sách phiếu đã in", () => new frmPhieuDaIn());
            // 003_DynamicReport: the catalogue R1, approvals R14, R15, the settlement viewer R12, the XML export R13.
            AddForm("Báo cáo", "Danh mục báo cáo", () => new frmDM_BAOCAO());
            AddForm("Báo cáo", "Báo cáo tài chính", () => new frmDM_BAOCAO { Tag = "param:BCTC" });
            AddForm("Báo cáo", "Ghi thu ghi chi chứng từ", () => new frmDUYET_CTU_GHICHI());
            AddForm("Báo cáo", "Duyệt chứng từ công cụ dụng cụ", () => new frmDuyetCTU_CCDC());
            AddForm("Báo cáo", "Báo cáo tổng hợp quyết toán", () => new frmRpViewer_THQT { Mabieu = "B01_H", velaiBC = true, KyBC = KyBaoCao("B01_H") });
            AddForm("Báo cáo", "Kết xuất XML gửi cấp trên", () => new frmExportXML());
        }

        /// <summary>
        /// The period (KyBaocao) of a report whose viewer takes its data between the report's saved dates (DM_BAOCAO's
        /// NGAY_DAU, NGAY_CUOI), worded as frmTotalReport words dates that match no quarter or month.
        /// </summary>
        private static string KyBaoCao(string mabieu)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon))
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT \"NGAY_DAU\", \"NGAY_CUOI\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = @p0", conn))
            {
                cmd.Parameters.AddWithValue("p0", mabieu);
                conn.Open();
                using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    return dr.Read() && dr[0] is DateTime && dr[1] is DateTime
                        ? "Từ ngày " + ((DateTime)dr[0]).ToString("dd/MM/yyyy") + " đến ngày " + ((DateTime)dr[1]).ToString("dd/MM/yyyy") : "";
            }
        }

        /// <summary>The top menu of the given text, made on first use.</summary>
        public ToolStripMenuItem Menu(string text)
        {
            foreach (ToolStripMenuItem item in menuMain.Items)
                if (item.Text == text)
                    return item;
            ToolStripMenuItem top = new ToolStripMenuItem(text);
            menuMain.Items.Add(top);
            return top;
        }

        /// <summary>Adds an entry that opens the form that create makes, as an MDI child.</summary>
        public ToolStripMenuItem AddForm(string menu, string text, Func<Form> create)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += delegate { OpenChild(create()); };
            Menu(menu).DropDownItems.Add(item);
            return item;
        }

        /// <summary>Adds an entry that runs a utility and reports its end.</summary>
        public ToolStripMenuItem AddAction(string menu, string text, Action run)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += delegate
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    run();
                    MessageBox.Show(this, text + ": xong.", Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            };
            Menu(menu).DropDownItems.Add(item);
            return item;
        }

        public void OpenChild(Form form)
        {
            form.MdiParent = this;
            form.Show();
        }
    }
}
