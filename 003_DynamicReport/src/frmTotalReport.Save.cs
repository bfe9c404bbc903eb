/*
 * Saves and reloads a report's stored options, turns the period combo's index into start and end
 * dates, and maps filter-grid rows onto columns of the report's DM_BAOCAO row. Save writes that
 * row and reloads it into Data, which getValueToTableCol_Ma reads through getColOfFilter.
 * getValuesDatefromDB pushes the period into the two date boxes, and their text handler rewrites
 * the period caption only when the user moves the dates off DateFirst and DateLast. insertData
 * seeds the report's DM_CTLQ filter rows once, and the filter dialog toggles their OUTPUT flag
 * before reloading the grid. A small dialog form adds a custom caption to a given combo.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        /// <summary>
        /// The report's own DM_BAOCAO row, refreshed by Save. When it is empty,
        /// getValueToTableCol_Ma returns "" for every filter.
        /// </summary>
        private DataTable Data = new DataTable();
        /// <summary>
        /// These are the dates saved with the report and are used only for period index 0. Null
        /// keeps whatever DateFirst or DateLast already holds.
        /// </summary>
        private DateTime? DateFirstFromDateBase = null;
        private DateTime? DateLastFromDateBase = null;
        private ArrayList arTitle = new ArrayList();
        private ArrayList arChoiceDate = new ArrayList();
        private DataGridViewCellStyle style = new DataGridViewCellStyle();
        private DataTable tblTK_TUDONG = null;
        private frmRpViewer frmRPViewer = null;
        private bool blXemBieuDo = false;
        private bool CheckChange = false;
        private bool handelcbbDM_BACAO__CHOICE_PRIMARY = false;

        /// <summary>
        /// Writes the report's options (AddDatatoHastable) into its DM_BAOCAO row and, for the debt report with grouping
        /// panels, the five NHOM rows of FD_FLD. Data is read again afterwards.
        /// </summary>
        public bool Save()
        {
            try
            {
                Hashtable ht = AddDatatoHastable();
                // The options row is matched by its KEY. On failure the method returns before any
                // FD_FLD rows are touched and before Data is reloaded.
                if (!supportDR.m_updateData.Update("DM_BAOCAO", ht, " \"KEY\" = '" + SqlText(MA_DM_BAOCAO) + "' "))
                {
                    alert.showDialog("Có lỗi xảy ra khi lưu tham số báo cáo", alertStyle.Error);
                    return false;
                }
                // The five group rows NHOM1 to NHOM5 are written only while the debt-report panel
                // is visible. Their Update results do not affect the return value.
                if (pn_BIEU_CNO_AUTO.Visible)
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        supportDR.m_updateData.Update("FD_FLD", AddDatatoHastable_FD_FLD("NHOM" + i),
                            " \"MA_BIEU\" = '" + SqlText(MA_DM_BAOCAO) + "' and \"FIELD_ID\" = 'NHOM" + i + "' ");
                    }
                }
                // Data is reread after the writes so later lookups see the saved values rather
                // than the ones loaded at open.
                Data = supportDR.m_getData.GetDataTableBySql("select * from \"DM_BAOCAO\" where \"KEY\"='" + SqlText(MA_DM_BAOCAO) + "' ");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the writes or the reload is handed to the shared handler and
                // reported as false.
                WELTADOR.ExceptionHandler.Process(ex);
                return false;
            }
        }

        private bool checkDate()
        {
            isShowAlertDate(true);
            // An invalid start, end or print date fails the check without the order warning below.
            if (!dtDM_BACAO__NGAY_DAU.checkDateValidate() || !dtDM_BACAO__NGAY_CUOI.checkDateValidate() || !dtDM_BAOCAO__NGAY_IN.checkDateValidate())
                return false;
            // The order is compared only when both boxes are filled. Equal dates pass, and so does
            // a blank start or end.
            if (!dtDM_BACAO__NGAY_DAU.isTextNull && !dtDM_BACAO__NGAY_CUOI.isTextNull
                && dtDM_BACAO__NGAY_DAU.Date_DatabaseType > dtDM_BACAO__NGAY_CUOI.Date_DatabaseType)
            {
                alert.showDialog("Từ ngày phải nhỏ hơn hoặc bằng đến ngày", alertStyle.ctWarning);
                return false;
            }
            return true;
        }

        /// <summary>Index 0 custom (the dates saved with the report), 1-12 months, 13-16 quarters, 17 first half, 18 nine months, 19 second half, 20 the year.</summary>
        private void getValuesDatefromDB(int indexCbbDM_BACAO__CHOICE1)
        {
            // The year comes from the parent form. A non-numeric value makes Convert.ToInt32 throw
            // before any date is set.
            int year = Convert.ToInt32(frmParent.m_strNamBC);
            // For index 0, a null saved date leaves the current DateFirst or DateLast in place,
            // and that value is still written back to the boxes below.
            if (indexCbbDM_BACAO__CHOICE1 == 0)
            {
                if (DateFirstFromDateBase != null)
                    DateFirst = Convert.ToDateTime(DateFirstFromDateBase);
                if (DateLastFromDateBase != null)
                    DateLast = Convert.ToDateTime(DateLastFromDateBase);
            }
            else if (indexCbbDM_BACAO__CHOICE1 >= 1 && indexCbbDM_BACAO__CHOICE1 <= 12)
            {
                // Example: with index 2, the period runs from 1 February to the day before 1
                // March, so a leap year gives 29 February.
                DateFirst = new DateTime(year, indexCbbDM_BACAO__CHOICE1, 1);
                DateLast = DateFirst.AddMonths(1).AddDays(-1);
            }
            else if (indexCbbDM_BACAO__CHOICE1 >= 13 && indexCbbDM_BACAO__CHOICE1 <= 16)
            {
                // Example: with index 14, (14 - 13) * 3 + 1 = 4, giving 1 April to 30 June.
                DateFirst = new DateTime(year, (indexCbbDM_BACAO__CHOICE1 - 13) * 3 + 1, 1);
                DateLast = DateFirst.AddMonths(3).AddDays(-1);
            }
            else if (indexCbbDM_BACAO__CHOICE1 == 17)
            {
                DateFirst = new DateTime(year, 1, 1);
                DateLast = new DateTime(year, 6, 30);
            }
            else if (indexCbbDM_BACAO__CHOICE1 == 18)
            {
                DateFirst = new DateTime(year, 1, 1);
                DateLast = new DateTime(year, 9, 30);
            }
            else if (indexCbbDM_BACAO__CHOICE1 == 19)
            {
                DateFirst = new DateTime(year, 7, 1);
                DateLast = new DateTime(year, 12, 31);
            }
            else if (indexCbbDM_BACAO__CHOICE1 >= 20)
            {
                // Every index of 20 or more falls here. A negative index matches no branch and
                // keeps the previous dates.
                DateFirst = new DateTime(year, 1, 1);
                DateLast = new DateTime(year, 12, 31);
            }
            // The boxes are filled in every case, which raises their text handler. The handler
            // leaves the caption alone because the dates equal DateFirst and DateLast.
            dtDM_BACAO__NGAY_DAU.Date_DatabaseType = DateFirst;
            dtDM_BACAO__NGAY_CUOI.Date_DatabaseType = DateLast;
            if (indexCbbDM_BACAO__CHOICE1 > 0)
            {
                // For a caption "A - B", the part after the first dash, with its leading spaces
                // trimmed, becomes the period caption. Only the segment up to any second dash is
                // kept.
                txt_KiBaocao.Text = cbbDM_BACAO__CHOICE1.Text.Contains("-") ? cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart() : cbbDM_BACAO__CHOICE1.Text;
            }
        }

        private void dtDM_BACAO__NGAY_CUOI_TextChanged(object sender, EventArgs e)
        {
            // One handler serves both the year box and the end-date box. A typed year only moves
            // both date boxes to that year and never touches the caption.
            if (sender == txtNam)
            {
                int year;
                // The year is applied only when the box is visible and holds exactly four digits,
                // so partial typing is ignored.
                if (txtNam.Visible && txtNam.Text.Length == 4 && int.TryParse(txtNam.Text, out year))
                {
                    dtDM_BACAO__NGAY_DAU.Year = year;
                    dtDM_BACAO__NGAY_CUOI.Year = year;
                }
                return;
            }
            if (dtDM_BACAO__NGAY_DAU.isTextNull || dtDM_BACAO__NGAY_CUOI.isTextNull)
                return;
            // The caption becomes a custom "from–to" text only when the boxes differ from the
            // period chosen in the combo. A combo pick therefore keeps its own caption.
            if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
                txt_KiBaocao.Text = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
        }

        /// <summary>The posting vouchers (DM_CTGS) of the period, shown as "number - date".</summary>
        private void BinCbb_CTGS()
        {
            // The range is half-open, from the start date up to but not including the day after
            // the end date. This keeps vouchers dated on the last day even when NGAY_CTGS carries
            // a time.
            DataTable tb = supportDR.m_getData.GetDataTableBySql("select \"SO_CTGS\", \"NGAY_CTGS\", \"SO_CTGS\" || ' - ' || to_char(\"NGAY_CTGS\", 'DD/MM/YYYY') as \"SO_NGAY_CTGS\", \"TEN_CTGS\" from \"DM_CTGS\" where \"NGAY_CTGS\" >= '"
                + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("yyyy-MM-dd") + "' and \"NGAY_CTGS\" < '" + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.AddDays(1).ToString("yyyy-MM-dd") + "' order by \"NGAY_CTGS\", \"SO_CTGS\"");
            cbbDM_CTGS_TEN_CTGS.dataTable = tb;
        }

        /// <summary>The DM_BAOCAO column that a filter row (catalogue DM_LQUAN, link MA_LQUAN) is saved in, as AddDatatoHastable names it.</summary>
        private static string getColOfFilter(string DM_LQUAN, string MA_LQUAN)
        {
            // TSCD and DONVI are tested first because they have no prefix for the split below.
            if (DM_LQUAN == "TSCD")
                return "SO_THE";
            if (DM_LQUAN == "DONVI")
                return "MA_DONVI";
            // Only the part after the first underscore is used. For example, "DM_LOAIKHOAN"
            // becomes "LOAIKHOAN", and "DM_TK" becomes "TK", which falls to the default "MA_TK".
            string str = DM_LQUAN.Contains("_") ? DM_LQUAN.Split('_')[1] : DM_LQUAN;
            switch (str)
            {
                case "LOAIKHOAN": return MA_LQUAN == "LOAI" ? "MA_LOAI" : "MA_LOAIKHOAN";
                // Example: ("DM_KMCP", "MUC") gives MA_MUC, while ("DM_KMCP", "TIEUMUC") gives
                // MA_KMCP.
                case "KMCP": return MA_LQUAN == "MUC" ? "MA_MUC" : "MA_KMCP";
                // NNVON and NNVON2 have their own columns, and any other link falls back to
                // MA_NVON.
                case "NVON": return MA_LQUAN == "NNVON" ? "MA_NNVON" : (MA_LQUAN == "NNVON2" ? "MA_NNVON2" : "MA_NVON");
                case "CPXD": return MA_LQUAN == "MA_NPCHI" ? "MA_NPCHI" : "MA_CPXD";
                case "DTPN": return MA_LQUAN == "NDTPN" ? "MA_NDTPN" : "MA_DTPN";
                case "DTTH": return MA_LQUAN == "NDTTH" ? "MA_NDTTH" : "MA_DTTH";
                case "LQ2": return MA_LQUAN == "NLQ2" ? "MA_NLQ2" : "MA_LQ2";
                case "HHOA":
                case "CCDC": return "MA_VTU";
                case "NCCDC": return "MA_NVTU";
                case "USERS": return "USER_NAME";
                case "DONVI": return "MA_DONVI";
                case "LCCDC": return "MA_LVTU";
                case "CTUKT": return "MA_CTU";
                case "NX": return "MA_LOHANG";
                case "TSCD": return "SO_THE";
                default: return "MA_" + str;
            }
        }

        /// <summary>The value saved for a filter row in the report's DM_BAOCAO row ("" when none).</summary>
        private string getValueToTableCol_Ma(string MA_LQUAN, string DM_LQUAN)
        {
            if (Data == null || Data.Rows.Count == 0)
                return "";
            string col = getColOfFilter(DM_LQUAN, MA_LQUAN);
            if (!Data.Columns.Contains(col))
                return "";
            // A DBNull cell becomes "" through ToString, so a saved blank and a missing column
            // look the same to callers.
            return Data.Rows[0][col].ToString().Trim();
        }

        /// <summary>Sort key of a filter row: accounts first, then the budget classification, the other catalogues by name.</summary>
        private string getSttSort(string DM_LQUAN, string MA_LQUAN)
        {
            string[] order = { "DM_TK", "DM_CHUONG", "DM_LOAIKHOAN", "DM_KMCP", "DM_NTN", "DM_NVON", "DM_DTPN", "DM_DTTH", "DM_KCHI", "DM_DUAN", "DM_CTMT" };
            // A catalogue outside the list gets index 11, so it sorts after all listed ones and
            // then by its own name.
            int i = Array.IndexOf(order, DM_LQUAN);
            if (i < 0)
                i = order.Length;
            // The two-digit prefix keeps the string order equal to the list order. For example,
            // ("DM_KMCP", "MUC") gives "03DM_KMCP_MUC", which sorts before "11DM_HHOA_…".
            return i.ToString("D2") + DM_LQUAN + "_" + MA_LQUAN;
        }

        /// <summary>BATBUOC 1 wants at least one code, 2 exactly one.</summary>
        private bool checkMA_BATBUOC_col(int type, string value)
        {
            // A blank value fails for every type, including types other than 1 and 2.
            if (value == null || value.Trim().Equals(""))
                return false;
            // With type 2, a comma-separated list such as "01,02" is rejected. Other types accept
            // any non-blank value.
            if (type == 2)
                return !value.Contains(",");
            return true;
        }

        /// <summary>A saved title is "column+caption" (getItemIncbb): the caption when the combo lists it, else the saved text.</summary>
        private string checkExistInCbb(string value, IFS2008_ComboBox cbb)
        {
            // For "COL+Caption", the caption is the text between the first and second plus. A
            // value without a plus is looked up as it stands.
            string caption = value.Contains("+") ? value.Split('+')[1] : value;
            if (cbb.Items.Contains(caption))
                return caption;
            return value;
        }

        /// <summary>The report's own filter rows must exist: the catalogues a report of its PHANHE_KT can be filtered by are added to DM_CTLQ the first time.</summary>
        private void insertData()
        {
            // Any existing row for this report skips the whole seeding, so rows deleted later are
            // not restored.
            if (supportDR.m_getData.GetDataAsInt("select count(*) from \"DM_CTLQ\" where \"MA_CTU\" = '" + SqlText(MA_DM_BAOCAO) + "'") > 0)
                return;
            string[,] rows = {
                { "DM_TK", "MA_TK", "Tài khoản" }, { "DM_CHUONG", "MA_CHUONG", "Chương" }, { "DM_LOAIKHOAN", "LOAI", "Loại" },
                { "DM_LOAIKHOAN", "KHOAN", "Khoản" }, { "DM_KMCP", "MUC", "Mục" }, { "DM_KMCP", "TIEUMUC", "Tiểu mục" },
                { "DM_NVON", "NVON", "Nguồn vốn" }, { "DM_DTPN", "MA_DTPN", "Đối tượng pháp nhân" }, { "DM_DTTH", "MA_DTTH", "Đối tượng tập hợp" } };
            // IDs continue from the table's largest ID, and an empty table starts at 1. The
            // pre-increment below gives each of the nine rows the next number.
            int id = supportDR.m_getData.GetDataAsInt("select coalesce(max(\"ID\"), 0) from \"DM_CTLQ\"");
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                Hashtable ht = new Hashtable();
                ht.Add("ID", ++id);
                ht.Add("PHANHE_KT", PHANHE_KT);
                ht.Add("FORMNAME", "frmTotalReport");
                ht.Add("MA_CTU", MA_DM_BAOCAO);
                ht.Add("DM_LQUAN", rows[i, 0]);
                ht.Add("MA_LQUAN", rows[i, 1]);
                ht.Add("TEN_MA", rows[i, 2]);
                // Seeded rows are shown in the filter grid (OUTPUT true) and not required (BATBUOC
                // 0).
                ht.Add("OUTPUT", true);
                ht.Add("BATBUOC", 0);
                supportDR.m_updateData.Insert("DM_CTLQ", ht);
            }
        }

        /// <summary>"Chỉ tiêu lọc": ticks which of the report's DM_CTLQ rows show in the filter grid (OUTPUT).</summary>
        private void DDChiTieuLoc_Click(object sender, EventArgs e)
        {
            DataTable tb = supportDR.m_getData.GetDataTableBySql("select \"ID\", \"TEN_MA\", \"OUTPUT\" from \"DM_CTLQ\" where \"MA_CTU\" = '" + SqlText(MA_DM_BAOCAO) + "' order by \"TEN_MA\"");
            Form frm = new Form();
            frm.Text = "Chỉ tiêu lọc";
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Size = new Size(320, 400);
            CheckedListBox lst = new CheckedListBox();
            lst.Dock = DockStyle.Fill;
            lst.CheckOnClick = true;
            // List positions follow the table's row order. The loop below relies on this to pair
            // each tick with its row's ID.
            foreach (DataRow row in tb.Rows)
                lst.Items.Add(row["TEN_MA"].ToString(), row["OUTPUT"] != DBNull.Value && Convert.ToBoolean(row["OUTPUT"]));
            Button btnOK = new Button();
            btnOK.Text = "Đồng ý";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.DialogResult = DialogResult.OK;
            frm.Controls.Add(lst);
            frm.Controls.Add(btnOK);
            frm.AcceptButton = btnOK;
            // Closing or cancelling the dialog writes nothing.
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                Hashtable ht = new Hashtable();
                ht.Add("OUTPUT", lst.GetItemChecked(i));
                // Every row is written, changed or not, and the grid is then reloaded to reflect
                // the new OUTPUT flags.
                supportDR.m_updateData.Update("DM_CTLQ", ht, " \"ID\" = " + Convert.ToInt32(tb.Rows[i]["ID"]));
            }
            loadDgr(MA_DM_BAOCAO);
        }

        /// <summary>"Kết xuất báo cáo": the definition goes to <KEY>.xml (saveFileDialog1_FileOk writes it).</summary>
        private void DDExportCT_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
            // The suggested file name is the report's key, so each report exports to its own file
            // by default.
            saveFileDialog1.FileName = MA_DM_BAOCAO + ".xml";
            saveFileDialog1.ShowDialog(this);
        }

        /// <summary>"Cập nhật báo cáo": a definition exported elsewhere is added under new keys (openFileDialog1_FileOk reads it).</summary>
        private void DDImportCT_Insert_Click(object sender, EventArgs e)
        {
            // The mode is set before the dialog opens because the FileOk event is raised while the
            // dialog is still showing.
            Status_DDImportCT = "insert";
            openFileDialog1.Filter = "XML files (*.xml)|*.xml";
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog(this);
        }
    }

    /// <summary>Adds a caption of the user's own to a title combo of frmTotalReport.</summary>
    public class frmTotalReport_insertItemCbb : Form
    {
        /// <summary>
        /// The caller's combo, edited in place. The new caption is added to and selected on that
        /// same instance.
        /// </summary>
        private readonly ComboBox cbb;
        private readonly TextBox txt = new TextBox();

        public frmTotalReport_insertItemCbb(ComboBox cbb)
        {
            this.cbb = cbb;
            Text = "Thêm tiêu đề";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 70);
            txt.SetBounds(10, 10, 340, 22);
            // The box starts with the combo's current text, so an unchanged OK just reselects it.
            txt.Text = cbb.Text;
            Button btnOK = new Button();
            btnOK.Text = "Đồng ý";
            btnOK.SetBounds(190, 38, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "Bỏ qua";
            btnCancel.SetBounds(275, 38, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(txt);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string s = txt.Text.Trim();
            if (s.Length > 0)
            {
                // A caption already in the list is not added again but is still selected.
                if (!cbb.Items.Contains(s))
                    cbb.Items.Add(s);
                cbb.Text = s;
            }
            // OK has no DialogResult of its own, so this handler runs first and then closes the
            // modal dialog. A blank entry still closes it as OK, leaving the combo unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
