/*
 * Lets the user edit a report layout's formatting. BindDgr loads the report's field rows from
 * FD_FLD into the grid dgr and sets up its columns. BindColor and BindColor2 then copy font, color
 * and grouping values from that grid's DataTable into the named controls for the group, detail,
 * title, number and report-name sections. Because BindColor reads the DataTable held in
 * dgr.DataSource, the grid must be filled before it runs. The remaining handlers pick panel
 * colors, move grid rows, lock the grouping controls for one report type and save only after
 * validation passes.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using IFS2008_Controls;
using System.Windows.Forms;

namespace DynamicReport
{
    public partial class frmDinhDangBieu : frmDReport_Parent
    {
        /// <summary>
        /// Handles a click either on a color panel or on an IFS2008_Label placed inside one, and
        /// ignores right clicks. The picked color becomes the panel's ForeColor, not its BackColor.
        /// Cancelling the dialog leaves the panel unchanged.
        /// </summary>
        private void pnlColorChiTiet_MouseClick(object sender, MouseEventArgs e)
        {
            // MouseButtons.Right.ToString() gives "Right", so the lowercased text matches only a
            // right click.
            if (e.Button.ToString().ToLower() == "right")
            {
                return;
            }

            Panel pnlColoChiTiet;
            // A label click is redirected to the label's parent panel, so the label and its panel
            // share one handler; any other sender is treated as the panel itself.
            if (sender.GetType().Name == "IFS2008_Label")
            {
                pnlColoChiTiet = (sender as IFS2008_Label).Parent as Panel;
            }
            else
            {
                pnlColoChiTiet = sender as Panel;
            }
            // colorDialog1 keeps its Color between calls, so it opens on the last color chosen in
            // it.
            DialogResult Result = colorDialog1.ShowDialog();

            // DialogResult.Cancel.ToString() is "Cancel"; any other result, such as OK, applies
            // the color.
            if (Result.ToString() == "Cancel")
            {
                return;
            }
            pnlColoChiTiet.ForeColor = colorDialog1.Color;
        }

        /// <summary>
        /// Passes 1 to MoveRow for the up button, while the down button passes 0; nothing happens
        /// when the grid has no current cell.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgr.CurrentCell == null)
            {
                return;
            }
            string FIELD_ID = dgr.CurrentRow.Cells["FIELD_ID"].Value.ToString();
            // Outside the VTHH, CCDC, LUONG and TSCD subsystems, rows with three-character ids
            // starting with "C" stay fixed. For example "C01" is blocked, while "C1" (length 2)
            // and "CHON" (length 4) may move. These are the ids that BindDgr types as Numeric and
            // BindColor2 reads.
            if (_PhanHe != "VTHH" && _PhanHe != "CCDC" && _PhanHe != "LUONG" && _PhanHe != "TSCD"
                && FIELD_ID.Length == 3 && FIELD_ID.Substring(0, 1) == "C")
            {
                return;
            }
            MoveRow(dgr, 1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgr.CurrentCell == null)
            {
                return;
            }
            string FIELD_ID = dgr.CurrentRow.Cells["FIELD_ID"].Value.ToString();
            // Uses the same lock rule as the up button, so both directions treat fixed "C" rows
            // alike.
            if (_PhanHe != "VTHH" && _PhanHe != "CCDC" && _PhanHe != "LUONG" && _PhanHe != "TSCD"
                && FIELD_ID.Length == 3 && FIELD_ID.Substring(0, 1) == "C")
            {
                return;
            }
            MoveRow(dgr, 0);
        }

        /// <summary>
        /// Acts only when reportType is "3". Checking the box sets group 1 to MA_LOAI and group 2
        /// to MA_KHOAN with start position and length 0, then disables those controls and calls
        /// dgr_ReadOnly1(true). Unchecking re-enables everything but keeps the values set here.
        /// </summary>
        private void chkNhomTheoLK_CheckedChanged(object sender, EventArgs e)
        {
            if (reportType.ToString() != "3")
            {
                return;
            }
            if (chkNhomTheoLK.Checked)
            {
                cboDoiTuongNhom1.Text = "MA_LOAI";
                cboDoiTuongNhom2.Text = "MA_KHOAN";
                numTuViTriNhom1.Value = 0;
                numTuViTriNhom2.Value = 0;
                numDoDaiNhom1.Value = 0;
                numDoDaiNhom2.Value = 0;
                cboDoiTuongNhom1.Enabled = false;
                cboDoiTuongNhom2.Enabled = false;
                numTuViTriNhom1.Enabled = false;
                numTuViTriNhom2.Enabled = false;
                numDoDaiNhom1.Enabled = false;
                numDoDaiNhom2.Enabled = false;
                dgr_ReadOnly1(true);
                lblNhom1.Enabled = false;
                lblNhom2.Enabled = false;
            }
            else
            {
                cboDoiTuongNhom1.Enabled = true;
                cboDoiTuongNhom2.Enabled = true;
                numTuViTriNhom1.Enabled = true;
                numTuViTriNhom2.Enabled = true;
                numDoDaiNhom1.Enabled = true;
                numDoDaiNhom2.Enabled = true;
                dgr_ReadOnly1(false);
                lblNhom1.Enabled = true;
                lblNhom2.Enabled = true;
            }
        }

        /// <summary>
        /// SaveDataDinhDangBieu runs only when IsValidateDinhDangBieu returns true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!IsValidateDinhDangBieu())
            {
                return;
            }
            this.SaveDataDinhDangBieu();
        }

        /// <summary>
        /// For each group row (FIELD_ID starting with "NHOM"), fills the matching group's controls.
        /// The controls are found by name plus the group number, for example "cboPhongChuNhom2".
        /// BindColor2 then handles the fixed C01–C04 rows.
        /// </summary>
        private void BindColor()
        {
            // Rows are sorted by FIELD_ID, so NHOM1 is handled before NHOM2. If two rows map to
            // the same group, the later row's values win.
            DataRow[] row = (dgr.DataSource as DataTable).Select("FIELD_ID like 'NHOM%'", "FIELD_ID");
            foreach (DataRow r in row)
            {
                // The group number is the fifth character of FIELD_ID: "NHOM3" gives 3, and
                // "NHOM12" gives 1. When that character is missing or not a digit, the parse fails
                // and the number stays 1. Values above 5 are capped, so "NHOM7" fills the group 5
                // controls.
                int STT = 1;
                try { STT = int.Parse(r["FIELD_ID"].ToString().Substring(4, 1)); }
                catch { }
                if (STT > 5)
                {
                    STT = 5;
                }
                BindColorNhom(STT, r);
                // CHON is parsed with bool.Parse, so its text must be "True" or "False";
                // AnHienNhom receives the row id and that flag.
                AnHienNhom(r["FIELD_ID"].ToString(), bool.Parse(r["CHON"].ToString()));
                // Controls.Find with true searches nested containers as well, and [0] takes the
                // first control with that name.
                IFS2008_ComboBox cboPhongChu = this.Controls.Find("cboPhongChuNhom" + STT.ToString(), true)[0] as IFS2008_ComboBox;
                cboPhongChu.Text = r["FONTFACE"].ToString();
                // The same variable is reused for the font-style combo, because FONTSTYLE is
                // stored as an item index.
                cboPhongChu = this.Controls.Find("cboKieuChuNhom" + STT.ToString(), true)[0] as IFS2008_ComboBox;
                try { cboPhongChu.SelectedIndex = int.Parse(r["FONTSTYLE"].ToString()); }
                catch { }
                try
                {
                    IFS2008_cbbListview cboDoiTuongNhom = this.Controls.Find("cboDoiTuongNhom" + STT.ToString(), true)[0] as IFS2008_cbbListview;
                    // MA_KMCP is rewritten as MA_TMUC in the DataTable row itself, so the change
                    // stays in the grid's data. The MA_LOAIKHOAN to MA_KHOAN change is applied
                    // only to the combo's text.
                    r["NAMEGROUP"] = r["NAMEGROUP"].ToString().Replace("MA_KMCP", "MA_TMUC");
                    cboDoiTuongNhom.Text = r["NAMEGROUP"].ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN"); ;
                }
                catch { }

                NumericUpDown DoDaiNhom = this.Controls.Find("numDoDaiNhom" + STT.ToString(), true)[0] as NumericUpDown;
                // Each numeric assignment is wrapped in its own try. A parse failure, or a value
                // outside the NumericUpDown's Minimum–Maximum range (which throws
                // ArgumentOutOfRangeException), is swallowed and the control keeps its old value.
                try { DoDaiNhom.Value = decimal.Parse(r["FIELD_LEN"].ToString()); }
                catch { }

                NumericUpDown KichThuocNhom = this.Controls.Find("numKichThuocNhom" + STT.ToString(), true)[0] as NumericUpDown;
                try { KichThuocNhom.Value = decimal.Parse(r["FONTSIZE"].ToString()); }
                catch { }

                NumericUpDown TuViTriNhom = this.Controls.Find("numTuViTriNhom" + STT.ToString(), true)[0] as NumericUpDown;
                try { TuViTriNhom.Value = decimal.Parse(r["VI_TRI"].ToString()); }
                catch { }

                IFS2008_ComboBox CboTruong = this.Controls.Find("cboTruongSapXep" + STT.ToString(), true)[0] as IFS2008_ComboBox;
                // Selects the sort field by matching the INDEX1 text against the combo's items.
                CboTruong.SelectedItem = r["INDEX1"].ToString();

                IFS2008_ComboBox Cbo = this.Controls.Find("cboSapXep" + STT.ToString(), true)[0] as IFS2008_ComboBox;
                // ORDINDEX1 holds the sort-order index; invalid text or an out-of-range index is
                // ignored.
                try { Cbo.SelectedIndex = int.Parse(r["ORDINDEX1"].ToString()); }
                catch { }

            }
            BindColor2();
        }

        /// <summary>
        /// Copies settings from the fixed rows C01 (detail), C02 (title), C03 (number style) and
        /// C04 (report name). LIKE without a wildcard matches the id exactly, and only the first
        /// match is used. When a row is absent, its section's controls are left as they were.
        /// </summary>
        private void BindColor2()
        {
            DataTable table = dgr.DataSource as DataTable;
            DataRow[] row = table.Select("FIELD_ID like 'C01'", "FIELD_ID");
            if (row.Length != 0)
            {
                cboPhongChuChiTiet.Text = row[0]["FONTFACE"].ToString();
                try { cboKieuChuChiTiet.SelectedIndex = int.Parse(row[0]["FONTSTYLE"].ToString()); }
                catch { }

                try { numKichThuocChiTiet.Value = decimal.Parse(row[0]["FONTSIZE"].ToString()); }
                catch { }

                try
                {
                    // The casts unbox the PEN columns as int, so a null or non-int value throws.
                    // Color.FromArgb also throws for components outside 0–255. Either failure is
                    // swallowed and the panel color stays as it was.
                    pnlColorChiTiet.ForeColor = Color.FromArgb((int)row[0]["PENRED"],
                        (int)row[0]["PENGREEN"], (int)row[0]["PENBLUE"]);
                }
                catch { }
            }

            row = table.Select("FIELD_ID like 'C02'", "FIELD_ID");
            if (row.Length != 0)
            {
                cboPhongChuTieuDe.Text = row[0]["FONTFACE"].ToString();
                try { cboKieuChuTieuDe.SelectedIndex = int.Parse(row[0]["FONTSTYLE"].ToString()); }
                catch { }

                try { numKichThuocTieuDe.Value = decimal.Parse(row[0]["FONTSIZE"].ToString()); }
                catch { }

                try
                {
                    pnlColorTieuDe.ForeColor = Color.FromArgb((int)row[0]["PENRED"],
                        (int)row[0]["PENGREEN"], (int)row[0]["PENBLUE"]);
                }
                catch { }
            }

            row = table.Select("FIELD_ID like 'C03'", "FIELD_ID");
            if (row.Length != 0)
            {
                // For C03 only the size and color come from the row; the font face and style boxes
                // are cleared instead.
                cboPhongChuKieuSo.Text = "";
                cboKieuChuKieuSo.Text = "";

                try { numKichThuocKieuSo.Value = decimal.Parse(row[0]["FONTSIZE"].ToString()); }
                catch { }

                try
                {
                    pnlColorKieuSo.ForeColor = Color.FromArgb((int)row[0]["PENRED"],
                        (int)row[0]["PENGREEN"], (int)row[0]["PENBLUE"]);
                }
                catch { }

            }

            row = table.Select("FIELD_ID like 'C04'", "FIELD_ID");
            if (row.Length != 0)
            {
                cboPhongChuTenBieu.Text = row[0]["FONTFACE"].ToString();
                try { cboKieuChuTenBieu.SelectedIndex = int.Parse(row[0]["FONTSTYLE"].ToString()); }
                catch { }

                try { numKichThuocTenBieu.Value = decimal.Parse(row[0]["FONTSIZE"].ToString()); }
                catch { }

                try
                {
                    pnlColorTenBieu.ForeColor = Color.FromArgb((int)row[0]["PENRED"],
                        (int)row[0]["PENGREEN"], (int)row[0]["PENBLUE"]);
                }
                catch { }
            }

            // The number-style sample label takes its font face from the detail section and its
            // size from the number section. It is built after all four blocks so it shows the
            // values just loaded.
            lblKieuSo.Font = new Font(cboPhongChuChiTiet.Text, (float)numKichThuocKieuSo.Value);
        }

        /// <summary>
        /// Sets ForeColor from the PEN columns and BackColor from the FILL columns on pnlColorNhom1
        /// to pnlColorNhom5, chosen by i; any other i changes nothing. A failure in the FILL values
        /// is swallowed after ForeColor has already been set.
        /// </summary>
        private void BindColorNhom(int i, DataRow row)
        {
            try
            {
                switch (i)
                {
                    case 1:
                        pnlColorNhom1.ForeColor = Color.FromArgb((int)row["PENRED"],
                            (int)row["PENGREEN"], (int)row["PENBLUE"]);
                        pnlColorNhom1.BackColor = Color.FromArgb((int)row["FILLRED"],
                            (int)row["FILLGREEN"], (int)row["FILLBLUE"]);
                        break;
                    case 2:
                        pnlColorNhom2.ForeColor = Color.FromArgb((int)row["PENRED"],
                            (int)row["PENGREEN"], (int)row["PENBLUE"]);
                        pnlColorNhom2.BackColor = Color.FromArgb((int)row["FILLRED"],
                            (int)row["FILLGREEN"], (int)row["FILLBLUE"]);
                        break;
                    case 3:
                        pnlColorNhom3.ForeColor = Color.FromArgb((int)row["PENRED"],
                            (int)row["PENGREEN"], (int)row["PENBLUE"]);
                        pnlColorNhom3.BackColor = Color.FromArgb((int)row["FILLRED"],
                            (int)row["FILLGREEN"], (int)row["FILLBLUE"]);
                        break;

                    case 4:
                        pnlColorNhom4.ForeColor = Color.FromArgb((int)row["PENRED"],
                            (int)row["PENGREEN"], (int)row["PENBLUE"]);
                        pnlColorNhom4.BackColor = Color.FromArgb((int)row["FILLRED"],
                            (int)row["FILLGREEN"], (int)row["FILLBLUE"]);
                        break;
                    case 5:
                        pnlColorNhom5.ForeColor = Color.FromArgb((int)row["PENRED"],
                            (int)row["PENGREEN"], (int)row["PENBLUE"]);
                        pnlColorNhom5.BackColor = Color.FromArgb((int)row["FILLRED"],
                            (int)row["FILLGREEN"], (int)row["FILLBLUE"]);
                        break;
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// The VTHH, CCDC, LUONG and TSCD subsystem codes have their own loaders; every other code
        /// uses the generic BindDgr.
        /// </summary>
        private void BindDgr(string phanHe)
        {
            switch (phanHe)
            {
                case "VTHH":
                    BindDgr_PhanHe_VTHH();
                    break;
                case "CCDC":
                    BindDgr_PhanHe_CCDC();
                    break;
                case "LUONG":
                    BindDgr_PhanHe_LUONG();
                    break;
                case "TSCD":
                    BindDgr_PhanHe_TSCD();
                    break;
                default:
                    BindDgr();
                    break;
            }
        }

        private void BindDgr()
        {
            // Which columns are selected depends on reportType. SPLITS_COL, SPLITS_LEN and
            // SHOW_NAME are added for types 1, 2, 4 and 5, and DULIEU only for types 1 and 2.
            // Later code touches these columns only under the same conditions.
            string strSql = @"SELECT ""CHON"", ""FIELD_ID"", ""FIELD_CAP"", ""GRP1_ID"", ""GRP1_CAP"", ""GRP2_ID"", ""GRP2_CAP"", ""CONGTRUCOT"", ""SO_SANH"", ""TU_NHAP"", ""FIELD_TYPE"", ""WIDTH"", ""FIELD_DEC"", ""HIDDENCOL"", ""HIDDENROW"", ""SHOW_GROUPVALUE"", ""FIELD_LEN"", ""MA_BIEU"", ""FIELD_NUMB"", ";
            if (reportType.ToString() == "1" || reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
            {
                strSql += @"""SPLITS_COL"", ""SPLITS_LEN"", ""SHOW_NAME"", ";
            }
            strSql += @"""GRPFOOTER"" ,""UNIQUEID"", ""PENRED"", ""PENGREEN"", ""PENBLUE"",  ""FILLRED"", ""FILLGREEN"", ""FILLBLUE"", ""FONTFACE"", ""FONTSIZE"", ""FONTSTYLE"", ""VI_TRI"", ""INDEX1"", ""ORDINDEX1"", ""NAMEGROUP"", ""BGCOLOR"", ""FORECOLOR"" ";
            if (reportType.ToString() == "1" || reportType.ToString() == "2")
            {
                strSql += @", ""DULIEU"" ";
            }
            // Single quotes in keyValue are doubled inside the literal, so O'K becomes 'O''K'.
            strSql += @"FROM ""FD_FLD""  where  ""MA_BIEU"" = '" + keyValue.ToString().Replace("'", "''") + "' ";
            // Each report type excludes its own list of system fields; any other reportType value
            // excludes none.
            switch (reportType.ToString())
            {
                case "1":
                    strSql += @" and ""FIELD_ID"" <> 'MA_NTE'  and ""FIELD_ID"" <> 'TYGIA_TTE'  and ""FIELD_ID"" <> 'MA_SO' ";
                    break;
                case "2":
                    strSql += @" and ""FIELD_ID"" <> 'MA_SO' ";
                    break;
                case "3":
                    strSql += @" and ""FIELD_ID"" <> 'SO_TT'  and ""FIELD_ID"" <> 'NGAY_CTU'  and ""FIELD_ID"" <> 'SO_CTU'  and ""FIELD_ID"" <> 'MA_CTU'  and ""FIELD_ID"" <> 'MA_TKDU'  and ""FIELD_ID"" <> 'MA_SO' ";
                    break;
                case "4":
                    strSql += @" and ""FIELD_ID"" <> 'SO_TT'  and ""FIELD_ID"" <> 'NGAY_HT'  and ""FIELD_ID"" <> 'MA_TKDU' ";
                    break;
                case "5":
                    strSql += @" and ""FIELD_ID"" <> 'SO_TT'  and ""FIELD_ID"" <> 'NGAY_CTU'  and ""FIELD_ID"" <> 'SO_CTU'  and ""FIELD_ID"" <> 'MA_CTU'  and ""FIELD_ID"" <> 'NGAY_HT'  and ""FIELD_ID"" <> 'MA_TKDU' ";
                    break;
            }
            // Ordering by FIELD_NUMB fixes the row order the grid shows.
            strSql += @"order by ""FIELD_NUMB""";

            DataTable data;
            try
            {
                data = m_getData.GetDataTableBySql(strSql);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw ex;
            }
            foreach (DataRow r in data.Rows)
            {
                // The SPLITS_COL code replacements run only for the report types whose query
                // selected that column.
                if (reportType.ToString() == "1" || reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
                {
                    r["SPLITS_COL"] = r["SPLITS_COL"].ToString().Replace("MA_KMCP", "MA_TMUC");
                    r["SPLITS_COL"] = r["SPLITS_COL"].ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN");
                }
                // A three-character id starting with "C" is typed Numeric when its last two
                // characters parse, so "C05" becomes Numeric. For "CAB" the parse fails, the error
                // is shown and the row keeps its stored FIELD_TYPE. All other rows get an empty
                // type.
                if (r["FIELD_ID"].ToString().Substring(0, 1) == "C" && r["FIELD_ID"].ToString().Length == 3)
                {
                    try
                    {
                        int value = int.Parse(r["FIELD_ID"].ToString().Substring(1, 2));
                        r["FIELD_TYPE"] = "Numeric";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    r["FIELD_TYPE"] = "";
                }
            }
            // The column settings below need the columns that data binding creates, so they must
            // come after this assignment.
            dgr.DataSource = data;
            foreach (DataGridViewColumn c in dgr.Columns)
            {
                // Turning off header sorting keeps the FIELD_NUMB order from the query in place.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgr.Columns["FIELD_CAP"].Width = 250;
            dgr.isAlwaysEdit = true;
            dgr.colNameSoSanh = "SO_SANH";
            dgr.colNameBieuThuc = "CONGTRUCOT";
            // One shared light-gray style marks FIELD_ID and FIELD_TYPE, which are also made
            // read-only below.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = Color.LightGray;
            dgr.Columns["FIELD_ID"].DefaultCellStyle = style;
            dgr.Columns["FIELD_TYPE"].DefaultCellStyle = style;
            dgr.Columns["FIELD_LEN"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["WIDTH"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["FIELD_DEC"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.addDecimalCol(dgr.Columns["FIELD_LEN"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["WIDTH"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["FIELD_DEC"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP1_ID"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP2_ID"].Index, 100, true);

            dgr.Columns["FIELD_ID"].ReadOnly = true;
            dgr.Columns["FIELD_TYPE"].ReadOnly = true;

            // The color, font and grouping columns are hidden but remain in the DataTable, which
            // is where BindColor and BindColor2 read them.
            dgr.Columns["UNIQUEID"].Visible = false;
            dgr.Columns["MA_BIEU"].Visible = false;
            dgr.Columns["FIELD_NUMB"].Visible = true;
            dgr.Columns["PENRED"].Visible = false;
            dgr.Columns["PENGREEN"].Visible = false;
            dgr.Columns["PENBLUE"].Visible = false;
            dgr.Columns["FILLRED"].Visible = false;
            dgr.Columns["FILLGREEN"].Visible = false;
            dgr.Columns["FILLBLUE"].Visible = false;
            dgr.Columns["FONTFACE"].Visible = false;
            dgr.Columns["FONTSIZE"].Visible = false;
            dgr.Columns["FONTSTYLE"].Visible = false;
            dgr.Columns["VI_TRI"].Visible = false;
            dgr.Columns["INDEX1"].Visible = false;
            dgr.Columns["ORDINDEX1"].Visible = false;
            dgr.Columns["NAMEGROUP"].Visible = false;
            dgr.Columns["BGCOLOR"].Visible = false;
            dgr.Columns["FORECOLOR"].Visible = false;
            dgr.Columns["FIELD_LEN"].Visible = false;
            dgr.Columns["TU_NHAP"].Visible = false;
            dgr.Columns["FIELD_DEC"].Visible = false;
            // The HIDDENROW column is shown, with its own header, only for report type 2.
            if (reportType.ToString() == "2")
            {
                dgr.Columns["HIDDENROW"].Visible = true;
                dgr.Columns["HIDDENROW"].HeaderText = "Ẩn giá trị";
            }
            else
            {
                dgr.Columns["HIDDENROW"].Visible = false;
            }
            dgr.Columns["GRPFOOTER"].Visible = false;
            dgr.Columns["CHON"].Width = 50;
            // SHOW_GROUPVALUE is made read-only and given the read-only style before the
            // SHOW_GROUPVALUE method runs.
            dgr.Columns["SHOW_GROUPVALUE"].ReadOnly = true;
            dgr.Columns["SHOW_GROUPVALUE"].DefaultCellStyle = GetStyleReadOnlyColumn();
            SHOW_GROUPVALUE();

            // SHOW_NAME2 is not one of the selected columns; the raw SHOW_NAME column is hidden
            // and its header text is copied onto SHOW_NAME2.
            if (reportType.ToString() == "1" || reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
            {
                AddCboShowName();
                AddCboSlipt_Col();
                dgr.addDecimalCol(dgr.Columns["SPLITS_LEN"].Index, 100, true);
                dgr.Columns["SPLITS_LEN"].DefaultCellStyle = GetStyleNumberColumn();

                dgr.Columns["SHOW_NAME"].Visible = false;
                dgr.Columns["SHOW_NAME2"].HeaderText = dgr.Columns["SHOW_NAME"].HeaderText;
            }
        }
    }
}
