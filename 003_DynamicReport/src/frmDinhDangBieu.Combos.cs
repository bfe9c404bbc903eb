/*
 * Loads the field definitions of one report from FD_FLD into the grid dgr and fills the combo
 * boxes on the grouping, formatting and sorting pages. BindDgr_PhanHe_TSCD queries the rows and
 * recomputes SPLITS_COL and FIELD_TYPE before binding. It then formats the columns, calls
 * SHOW_GROUPVALUE to lock cells row by row and, for report types 1, 2, 4 and 5, adds the
 * SHOW_NAME2 and SPLITS_COL editors. The sort-field combos are built from the grid's checked CHON
 * rows, so they must be filled after the grid is bound. ReportType shows, hides or removes
 * controls from the report type and _PhanHe, which it shares with the other methods along with
 * keyValue, dtDM_BAOCAO and m_getData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Microsoft.Win32;
using System.Security.Principal;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;
using System.Linq;

namespace DynamicReport
{
    public partial class frmDinhDangBieu : frmDReport_Parent
    {
        #region BindDgr_PhanHe_TAICHINH

        /// <summary>
        /// Report types "1", "2", "4" and "5" also select SPLITS_COL, SPLITS_LEN and SHOW_NAME, and
        /// only they get the extra combo columns later. Any step that touches those columns must
        /// sit under the same four-value test, or indexing a column that was never selected will
        /// throw.
        /// </summary>
        private void BindDgr_PhanHe_TSCD()
        {
            // The fixed head ends in a comma and space so the optional columns and the fixed tail
            // can be appended to it in this order.
            string strQuery = "SELECT \"CHON\", \"FIELD_ID\", \"FIELD_CAP\", \"GRP1_ID\", \"GRP1_CAP\", \"GRP2_ID\", \"GRP2_CAP\", \"CONGTRUCOT\", \"SO_SANH\", \"TU_NHAP\", \"FIELD_TYPE\", \"WIDTH\", \"FIELD_DEC\", \"HIDDENCOL\", \"HIDDENROW\", \"SHOW_GROUPVALUE\", \"FIELD_LEN\", \"MA_BIEU\", \"FIELD_NUMB\", ";
            // Comparing reportType.ToString() gives the same result whether reportType holds a
            // string or a number. This test is repeated at the row loop and at the combo setup,
            // and all three must agree.
            if (reportType.ToString() == "1" || reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
            {
                strQuery += "\"SPLITS_COL\", \"SPLITS_LEN\", \"SHOW_NAME\", ";
            }
            // Single quotes in keyValue are doubled inside the literal, so a key A'B is sent as
            // 'A''B'. The THUYETMINH field is never loaded.
            strQuery += "\"GRPFOOTER\" ,\"UNIQUEID\", \"PENRED\", \"PENGREEN\", \"PENBLUE\",  \"FILLRED\", \"FILLGREEN\", \"FILLBLUE\", \"FONTFACE\", \"FONTSIZE\", \"FONTSTYLE\", \"VI_TRI\", \"INDEX1\", \"ORDINDEX1\", \"NAMEGROUP\", \"BGCOLOR\", \"FORECOLOR\" FROM \"FD_FLD\"  where \"FIELD_ID\" <> 'THUYETMINH' and \"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' ";
            strQuery += "order by \"FIELD_NUMB\"";

            DataTable dt;
            try
            {
                // On failure the full exception text is shown and the exception is rethrown, so
                // the grid is left unbound and the caller sees the error.
                dt = m_getData.GetDataTableBySql(strQuery);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw ex;
            }


            // Both rewrites run on the DataTable before it is bound, so the grid shows the
            // adjusted values from the start.
            foreach (DataRow row in dt.Rows)
            {
                if (reportType.ToString() == "1" || reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
                {
                    // These are plain substring replacements, applied in this order.
                    // "MA_KMCP,MA_LOAIKHOAN" becomes "MA_TMUC,MA_KHOAN", and any longer code that
                    // contains MA_KMCP is rewritten too.
                    row["SPLITS_COL"] = row["SPLITS_COL"].ToString().Replace("MA_KMCP", "MA_TMUC");
                    row["SPLITS_COL"] = row["SPLITS_COL"].ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN");
                }

                // FIELD_TYPE is recomputed here, not taken from the stored value. A
                // three-character ID such as "C05" parses its last two characters and becomes
                // "Numeric". Because int.Parse accepts a sign, "C-1" does too. "CAB" fails the
                // parse, shows the exception and keeps its stored type. Every other ID gets an
                // empty string.
                if (row["FIELD_ID"].ToString().Substring(0, 1) == "C" && row["FIELD_ID"].ToString().Length == 3)
                {
                    try
                    {
                        int.Parse(row["FIELD_ID"].ToString().Substring(1, 2));
                        row["FIELD_TYPE"] = "Numeric";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else row["FIELD_TYPE"] = "";
            }

            // Rows arrive ordered by FIELD_NUMB from the query.
            this.dgr.DataSource = dt;
            // Turning sorting off on every column keeps the display order equal to the FIELD_NUMB
            // order of the query.
            foreach (DataGridViewColumn col in ((DataGridView)dgr).Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.dgr.Columns["FIELD_CAP"].Width = 250;

            // The column names given here must match the SO_SANH and CONGTRUCOT aliases selected
            // above.
            this.dgr.isAlwaysEdit = true;
            this.dgr.colNameSoSanh = "SO_SANH";
            this.dgr.colNameBieuThuc = "CONGTRUCOT";

            // FIELD_ID and FIELD_TYPE share this one style object, so a later change to it affects
            // both columns.
            DataGridViewCellStyle gray = new DataGridViewCellStyle();
            gray.BackColor = Color.LightGray;
            this.dgr.Columns["FIELD_ID"].DefaultCellStyle = gray;
            this.dgr.Columns["FIELD_TYPE"].DefaultCellStyle = gray;
            this.dgr.Columns["FIELD_LEN"].DefaultCellStyle = GetStyleNumberColumn();
            this.dgr.Columns["WIDTH"].DefaultCellStyle = GetStyleNumberColumn();
            this.dgr.Columns["FIELD_DEC"].DefaultCellStyle = GetStyleNumberColumn();
            // The decimal columns are registered by their current index, so the table must already
            // be bound and no column may be inserted before these calls.
            dgr.addDecimalCol(this.dgr.Columns["FIELD_LEN"].Index, 100, true);
            dgr.addDecimalCol(this.dgr.Columns["WIDTH"].Index, 100, true);
            dgr.addDecimalCol(this.dgr.Columns["FIELD_DEC"].Index, 100, true);
            dgr.addDecimalCol(this.dgr.Columns["GRP1_ID"].Index, 100, true);
            dgr.addDecimalCol(this.dgr.Columns["GRP2_ID"].Index, 100, true);

            // FIELD_TYPE is derived from FIELD_ID on every load, so both columns are kept
            // read-only.
            this.dgr.Columns["FIELD_ID"].ReadOnly = true;
            this.dgr.Columns["FIELD_TYPE"].ReadOnly = true;
            // Hiding these columns only affects the display. Their values stay in the bound table
            // with the rest of the row.
            this.dgr.Columns["UNIQUEID"].Visible = false;
            this.dgr.Columns["MA_BIEU"].Visible = false;
            this.dgr.Columns["FIELD_NUMB"].Visible = false;
            this.dgr.Columns["PENRED"].Visible = false;
            this.dgr.Columns["PENGREEN"].Visible = false;
            this.dgr.Columns["PENBLUE"].Visible = false;
            this.dgr.Columns["FILLRED"].Visible = false;
            this.dgr.Columns["FILLGREEN"].Visible = false;
            this.dgr.Columns["FILLBLUE"].Visible = false;
            this.dgr.Columns["FONTFACE"].Visible = false;
            this.dgr.Columns["FONTSIZE"].Visible = false;
            this.dgr.Columns["FONTSTYLE"].Visible = false;

            this.dgr.Columns["VI_TRI"].Visible = false;
            this.dgr.Columns["INDEX1"].Visible = false;
            this.dgr.Columns["ORDINDEX1"].Visible = false;
            this.dgr.Columns["NAMEGROUP"].Visible = false;
            this.dgr.Columns["BGCOLOR"].Visible = false;
            this.dgr.Columns["FORECOLOR"].Visible = false;

            this.dgr.Columns["FIELD_LEN"].Visible = false;
            this.dgr.Columns["TU_NHAP"].Visible = false;
            this.dgr.Columns["FIELD_DEC"].Visible = false;

            // HIDDENROW is shown, with its own header text, only for report type "2".
            if (reportType.ToString() == "2")
            {
                this.dgr.Columns["HIDDENROW"].Visible = true;
                this.dgr.Columns["HIDDENROW"].HeaderText = "Ẩn giá trị";
            }
            else
            {
                this.dgr.Columns["HIDDENROW"].Visible = false;
            }
            this.dgr.Columns["GRPFOOTER"].Visible = false;
            this.dgr.Columns["CHON"].Width = 50;

            // The whole column is locked first, and SHOW_GROUPVALUE then unlocks single cells. It
            // reads the bound rows, so it must run after DataSource is set.
            this.dgr.Columns["SHOW_GROUPVALUE"].ReadOnly = true;
            this.dgr.Columns["SHOW_GROUPVALUE"].DefaultCellStyle = GetStyleReadOnlyColumn();
            SHOW_GROUPVALUE();

            if (reportType.ToString() == "1" || reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
            {

                // AddCboShowName must run before the header copy below, because SHOW_NAME2 exists
                // only after it is inserted.
                AddCboShowName();
                AddCboSlipt_Col();
                dgr.addDecimalCol(this.dgr.Columns["SPLITS_LEN"].Index, 100, true);
                this.dgr.Columns["SPLITS_LEN"].DefaultCellStyle = GetStyleNumberColumn();
                // Only the SHOW_NAME2 combo stays visible. Its header copies the caption of the
                // hidden SHOW_NAME column it was seeded from.
                this.dgr.Columns["SHOW_NAME"].Visible = false;
                this.dgr.Columns["SHOW_NAME2"].HeaderText = this.dgr.Columns["SHOW_NAME"].HeaderText;
            }

            
        }

        /// <summary>
        /// Makes the SHOW_GROUPVALUE cell editable only on rows whose FIELD_ID starts with "NHOM".
        /// IndexOf must return 0, so "NHOM2" is editable and "MA_NHOM" stays locked with the
        /// read-only style.
        /// </summary>
        private void SHOW_GROUPVALUE()
        {
            if (((DataGridView)dgr).Rows.Count > 0)
            {
                for (int i = 0; i < ((DataGridView)dgr).Rows.Count; i++)
                {
                    string sFIELD_ID = ((DataGridView)dgr).Rows[i].Cells["FIELD_ID"].Value.ToString();
                    if (sFIELD_ID.IndexOf("NHOM") == 0)
                    {
                        dgr.Rows[i].Cells["SHOW_GROUPVALUE"].ReadOnly = false;
                        dgr.Rows[i].Cells["SHOW_GROUPVALUE"].Style = GetStyleNoneColumn();
                    }
                    else
                    {
                        dgr.Rows[i].Cells["SHOW_GROUPVALUE"].ReadOnly = true;
                        dgr.Rows[i].Cells["SHOW_GROUPVALUE"].Style = GetStyleReadOnlyColumn();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a combo column named SHOW_NAME2 over a three-row lookup table with values 0, 1
        /// and 2. Inserting it at GRPFOOTER's index puts it just before GRPFOOTER, which moves one
        /// place right. Each row is then seeded from its SHOW_NAME value.
        /// </summary>
        private void AddCboShowName()
        {
            DataGridViewComboBoxColumn added_ComboBoxColumn = new DataGridViewComboBoxColumn();
            DataTable dt = new DataTable();

            // MA is typed Int32 and is the primary key, so the strings "0" to "2" are stored as
            // integers. These three values are the only entries the combo can match.
            dt.Columns.Add("MA", Type.GetType("System.Int32"));
            dt.Columns.Add("TEN");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["MA"] };
            DataRow dr = dt.NewRow();
            dr["MA"] = "0";
            dr["TEN"] = "Mã";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = "1";
            dr["TEN"] = "Tên";
            dt.Rows.Add(dr);
            dr = dt.NewRow();
            dr["MA"] = "2";
            dr["TEN"] = "Mã và Tên";
            dt.Rows.Add(dr);


            added_ComboBoxColumn.DataSource = dt;
            added_ComboBoxColumn.DisplayMember = "TEN";
            added_ComboBoxColumn.ValueMember = "MA";
            added_ComboBoxColumn.Name = "SHOW_NAME2";

            // Columns after this position shift right, so indexes taken earlier for them no longer
            // hold.
            dgr.Columns.Insert(dgr.Columns["GRPFOOTER"].Index, added_ComboBoxColumn);

            foreach (DataGridViewRow row in ((DataGridView)dgr).Rows)
            {
                // Rows with no split column get no value instead of the stored SHOW_NAME.
                if (row.Cells["SPLITS_COL"].Value == DBNull.Value || row.Cells["SPLITS_COL"].Value.ToString().Length == 0)
                {
                    row.Cells["SHOW_NAME2"].Value = DBNull.Value;
                }
                else
                {
                    // The stored SHOW_NAME value is copied as it is. A value outside 0 to 2 has no
                    // matching item in the list.
                    row.Cells["SHOW_NAME2"].Value = row.Cells["SHOW_NAME"].Value;
                }
            }
        }

        /// <summary>
        /// Replaces the SPLITS_COL editor with a list-view combo. Its rows come from
        /// GetDataTableNhom(_PhanHe), the same source BindCboDoiTuong uses for the group combos.
        /// </summary>
        private void AddCboSlipt_Col()
        {
            IFS2008_Controls.IFS2008_cbbListview added_ComboBoxColumn = new IFS2008_Controls.IFS2008_cbbListview();
            added_ComboBoxColumn.EnterTab = true;
            added_ComboBoxColumn.listviewColWidth1 = 90;
            added_ComboBoxColumn.listviewWidth = 300;
            // A new data-access object is created for this one lookup, so the list reflects the
            // data at the time of the call.
            added_ComboBoxColumn.dataTable = (new WELTADOR.Data.DynamicReport.GetDataIFSDRP()).GetDataTableNhom(_PhanHe);

            dgr.addComboboxListview(this.dgr.Columns["SPLITS_COL"].Index, added_ComboBoxColumn);
        }

        /// <summary>
        /// Removes field rows from dt according to reportType, parsed as an integer, so a
        /// non-numeric value throws. Types 0 and any value outside 1 to 5 leave the table
        /// unchanged. DataRowCollection.Remove takes a row out completely instead of marking it
        /// Deleted, so the table keeps no record of the removed rows as changes.
        /// </summary>
        private void RemoveRowByReportType(DataTable dt, object reportType)
        {
            int iType = int.Parse(reportType.ToString());
            int iRows = dt.Rows.Count;
            switch (iType)
            {
                case 0:
                    break;
                case 1:
                    // dt.Select returns an array snapshot, so removing rows from dt.Rows inside
                    // the loop does not break the enumeration.
                    foreach (DataRow row in dt.Select("", "FIELD_NUMB"))
                    {
                        if (row["FIELD_ID"].ToString() == "MA_NTE")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "TYGIA_TTE")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_SO")
                        {
                            dt.Rows.Remove(row);
                        }
                    }
                    break;
                case 2:
                    // Type 2 removes the same three fields as type 1: MA_NTE, TYGIA_TTE and MA_SO.
                    foreach (DataRow row in dt.Select("", "FIELD_NUMB"))
                    {
                        if (row["FIELD_ID"].ToString() == "MA_NTE")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "TYGIA_TTE")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_SO")
                        {
                            dt.Rows.Remove(row);
                        }
                    }
                    break;
                case 3:
                    // Type 3 removes SO_TT, NGAY_CTU, SO_CTU, MA_CTU, MA_TKDU and MA_SO.
                    foreach (DataRow row in dt.Select("", "FIELD_NUMB"))
                    {
                        if (row["FIELD_ID"].ToString() == "SO_TT")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "NGAY_CTU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "SO_CTU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_CTU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_TKDU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_SO")
                        {
                            dt.Rows.Remove(row);
                        }
                    }
                    break;
                case 4:
                    // Every field whose ID starts with NHOM is dropped first. The second Select
                    // then runs over the remaining rows and removes only SO_TT and MA_TKDU.
                    foreach (DataRow row in dt.Select("FIELD_ID like 'NHOM%'", "FIELD_ID"))
                    {
                        dt.Rows.Remove(row);
                    }
                    foreach (DataRow row in dt.Select("", "FIELD_NUMB"))
                    {
                        if (row["FIELD_ID"].ToString() == "SO_TT")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_TKDU")
                        {
                            dt.Rows.Remove(row);
                        }
                    }
                    break;
                case 5:
                    // Type 5 drops the NHOM fields and the same document fields as type 3, but
                    // keeps MA_SO.
                    foreach (DataRow row in dt.Select("FIELD_ID like 'NHOM%'", "FIELD_ID"))
                    {
                        dt.Rows.Remove(row);
                    }
                    foreach (DataRow row in dt.Select("", "FIELD_NUMB"))
                    {
                        if (row["FIELD_ID"].ToString() == "SO_TT")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "NGAY_CTU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "SO_CTU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_CTU")
                        {
                            dt.Rows.Remove(row);
                        }
                        else if (row["FIELD_ID"].ToString() == "MA_TKDU")
                        {
                            dt.Rows.Remove(row);
                        }
                    }
                    break;

            }
        }
        #endregion

        #region Page Nhom

        /// <summary>
        /// Fetches the group list once. The first combo gets the original table and the other four
        /// get copies, so no two combos share one table instance.
        /// </summary>
        private void BindCboDoiTuong()
        {
            DataTable dt = (new WELTADOR.Data.DynamicReport.GetDataIFSDRP()).GetDataTableNhom(_PhanHe);
            cboDoiTuongNhom1.dataTable = dt;
            cboDoiTuongNhom2.dataTable = dt.Copy();
            cboDoiTuongNhom3.dataTable = dt.Copy();
            cboDoiTuongNhom4.dataTable = dt.Copy();
            cboDoiTuongNhom5.dataTable = dt.Copy();
        }
        #endregion

        #region Page Dinh Dang

        /// <summary>
        /// Lists the installed font families, leaving out names that start with ".Vn". The same
        /// list goes to nine combos: the five group combos plus the detail, heading, number and
        /// report-name combos.
        /// </summary>
        private void BindCboPhongChu()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("TEN");
            System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
            DataRow row;
            foreach (FontFamily font in fonts.Families)
            {
                if (!font.Name.StartsWith(".Vn"))
                {
                    row = dt.NewRow();
                    row["TEN"] = font.Name;
                    dt.Rows.Add(row);
                }
            }

            cboPhongChuNhom1.DataSource = dt;
            cboPhongChuNhom1.DisplayMember = "TEN";

            // Every combo after the first gets its own copy of the table, so none of them share a
            // table instance.
            cboPhongChuNhom2.DataSource = dt.Copy();
            cboPhongChuNhom2.DisplayMember = "TEN";
            cboPhongChuNhom3.DataSource = dt.Copy();
            cboPhongChuNhom3.DisplayMember = "TEN";
            cboPhongChuNhom4.DataSource = dt.Copy();
            cboPhongChuNhom4.DisplayMember = "TEN";
            cboPhongChuNhom5.DataSource = dt.Copy();
            cboPhongChuNhom5.DisplayMember = "TEN";

            cboPhongChuChiTiet.DataSource = dt.Copy();
            cboPhongChuChiTiet.DisplayMember = "TEN";

            cboPhongChuTieuDe.DataSource = dt.Copy();
            cboPhongChuTieuDe.DisplayMember = "TEN";

            cboPhongChuKieuSo.DataSource = dt.Copy();
            cboPhongChuKieuSo.DisplayMember = "TEN";

            cboPhongChuTenBieu.DataSource = dt.Copy();
            cboPhongChuTenBieu.DisplayMember = "TEN";

            // Only the detail font combo is preset, from FONTNAME of the first dtDM_BAOCAO row.
            // When that table is empty, the combo keeps its default.
            if (dtDM_BAOCAO.Rows.Count > 0)
            {
                cboPhongChuChiTiet.Text = dtDM_BAOCAO.Rows[0]["FONTNAME"].ToString();
            }
        }

        /// <summary>
        /// Fills the same four font-style entries into each of the nine style combos.
        /// </summary>
        private void BindCboKieuChu()
        {
            this.BindCboKieuChu(cboKieuChuChiTiet);
            this.BindCboKieuChu(cboKieuChuKieuSo);
            this.BindCboKieuChu(cboKieuChuNhom1);
            this.BindCboKieuChu(cboKieuChuNhom2);
            this.BindCboKieuChu(cboKieuChuNhom3);
            this.BindCboKieuChu(cboKieuChuNhom4);
            this.BindCboKieuChu(cboKieuChuNhom5);
            this.BindCboKieuChu(cboKieuChuTenBieu);
            this.BindCboKieuChu(cboKieuChuTieuDe);
        }

        /// <summary>
        /// With Sorted off, each item's index equals its insert position, from 0 for Regular to 3
        /// for Bold Italic, and index 0 is preselected. The items are not cleared first, so a
        /// second call on the same combo duplicates them.
        /// </summary>
        private void BindCboKieuChu(IFS2008_Controls.IFS2008_ComboBox cbo)
        {
            cbo.Sorted = false;
            cbo.Items.Insert(0, "Regular");
            cbo.Items.Insert(1, "Italic");
            cbo.Items.Insert(2, "Bold");
            cbo.Items.Insert(3, "Bold Italic");
            cbo.SelectedIndex = 0;
        }
        #endregion

        #region Page Sap Xep

        /// <summary>
        /// Each of the five sort-field combos gets a blank first entry, followed by the FIELD_ID of
        /// every grid row whose CHON is true, in grid order. Selecting index 0 leaves every combo
        /// on the blank entry. Nothing is cleared here, so a rebuild has to clear first, as
        /// BindCboTruongSapXep2 does.
        /// </summary>
        private void BindCboTruongSapXep()
        {
            cboTruongSapXep1.Sorted = false;
            cboTruongSapXep2.Sorted = false;
            cboTruongSapXep3.Sorted = false;
            cboTruongSapXep4.Sorted = false;
            cboTruongSapXep5.Sorted = false;
            cboTruongSapXep1.Items.Add("");
            cboTruongSapXep2.Items.Add("");
            cboTruongSapXep3.Items.Add("");
            cboTruongSapXep4.Items.Add("");
            cboTruongSapXep5.Items.Add("");

            foreach (DataGridViewRow row in ((DataGridView)dgr).Rows)
            {
                bool chon = false;
                try
                {
                    // A CHON value that is not a boxed bool, such as DBNull on a new row, throws
                    // on the cast. The catch then leaves the row counted as unchecked.
                    chon = (bool)row.Cells["CHON"].Value;
                }
                catch { }
                if (chon)
                {
                    cboTruongSapXep1.Items.Add(row.Cells["FIELD_ID"].Value.ToString());
                    cboTruongSapXep2.Items.Add(row.Cells["FIELD_ID"].Value.ToString());
                    cboTruongSapXep3.Items.Add(row.Cells["FIELD_ID"].Value.ToString());
                    cboTruongSapXep4.Items.Add(row.Cells["FIELD_ID"].Value.ToString());
                    cboTruongSapXep5.Items.Add(row.Cells["FIELD_ID"].Value.ToString());
                }
            }

            cboTruongSapXep1.SelectedIndex = 0;
            cboTruongSapXep2.SelectedIndex = 0;
            cboTruongSapXep3.SelectedIndex = 0;
            cboTruongSapXep4.SelectedIndex = 0;
            cboTruongSapXep5.SelectedIndex = 0;
        }

        /// <summary>
        /// Each of the five order combos gets the same two entries in fixed order, with the first
        /// one preselected.
        /// </summary>
        private void BindCboSapXep()
        {
            cboSapXep1.Sorted = false;
            cboSapXep2.Sorted = false;
            cboSapXep3.Sorted = false;
            cboSapXep4.Sorted = false;
            cboSapXep5.Sorted = false;
            cboSapXep1.Items.Insert(0, "Tăng");
            cboSapXep1.Items.Insert(1, "Giảm");
            cboSapXep1.SelectedIndex = 0;
            cboSapXep2.Items.Insert(0, "Tăng");
            cboSapXep2.Items.Insert(1, "Giảm");
            cboSapXep2.SelectedIndex = 0;
            cboSapXep3.Items.Insert(0, "Tăng");
            cboSapXep3.Items.Insert(1, "Giảm");
            cboSapXep3.SelectedIndex = 0;
            cboSapXep4.Items.Insert(0, "Tăng");
            cboSapXep4.Items.Insert(1, "Giảm");
            cboSapXep4.SelectedIndex = 0;
            cboSapXep5.Items.Insert(0, "Tăng");
            cboSapXep5.Items.Insert(1, "Giảm");
            cboSapXep5.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the sort-field lists and restores each combo by its text, not its index,
        /// because indexes shift when the checked set changes. If A and B are checked and B sits at
        /// index 2, unchecking A moves B to index 1, and restoring the text still selects B.
        /// </summary>
        private void BindCboTruongSapXep2()
        {
            string s1 = cboTruongSapXep1.Text;
            string s2 = cboTruongSapXep2.Text;
            string s3 = cboTruongSapXep3.Text;
            string s4 = cboTruongSapXep4.Text;
            string s5 = cboTruongSapXep5.Text;

            cboTruongSapXep1.Items.Clear();
            cboTruongSapXep2.Items.Clear();
            cboTruongSapXep3.Items.Clear();
            cboTruongSapXep4.Items.Clear();
            cboTruongSapXep5.Items.Clear();
            BindCboTruongSapXep();

            cboTruongSapXep1.Text = s1;
            cboTruongSapXep2.Text = s2;
            cboTruongSapXep3.Text = s3;
            cboTruongSapXep4.Text = s4;
            cboTruongSapXep5.Text = s5;
        }

        /// <summary>
        /// Adds or removes a single name in all five sort-field combos. Added names go to the end,
        /// so the list order can differ from the grid order until the next full rebuild. Remove
        /// does nothing when the name is absent, and adding a name already present creates a
        /// duplicate.
        /// </summary>
        private void BindCboTruongSapXep(string name, bool b)
        {
            if (b)
            {
                cboTruongSapXep1.Items.Add(name);
                cboTruongSapXep2.Items.Add(name);
                cboTruongSapXep3.Items.Add(name);
                cboTruongSapXep4.Items.Add(name);
                cboTruongSapXep5.Items.Add(name);
            }
            else
            {
                cboTruongSapXep1.Items.Remove(name);
                cboTruongSapXep2.Items.Remove(name);
                cboTruongSapXep3.Items.Remove(name);
                cboTruongSapXep4.Items.Remove(name);
                cboTruongSapXep5.Items.Remove(name);
            }
        }
        #endregion

        #region Report Type
        /// <summary>
        /// Reads REPORTTYPE of the report with the given KEY, with single quotes doubled as in the
        /// field query. The result is returned as object, and callers compare it through
        /// ToString().
        /// </summary>
        private object GetReportType(object keyValue)
        {
            string sql = "SELECT \"REPORTTYPE\" FROM \"DM_BAOCAO\" where \"KEY\" = '" + keyValue.ToString().Replace("'", "''") + "'";
            return m_getData.GetDataAsString(sql);
        }

        /// <summary>
        /// Adjusts the form for report types "1" to "5". Any other value changes nothing. Controls
        /// that a case does not mention keep whatever state they had before the call.
        /// </summary>
        private void ReportType(object reportType)
        {
            switch (reportType.ToString())
            {
                
                case "1":
                    this.chkNhomTheoLK.Visible = false;
                    // The check box for the CTU grouping is shown only when _PhanHe is KTCB. Other
                    // subsystems keep its current visibility.
                    if (_PhanHe == "KTCB")
                    {
                        this.chkNhomTheoCTU.Visible = true;
                    }

                    this.lblHeightHeaderCol.Visible = false;
                    this.numHeightHeaderCol.Visible = false;
                    break;
                case "2":
                    this.chkNhomTheoLK.Visible = false;
                    // Under KTCB, type 2 also shows the group-1 balance check box, besides the
                    // grouping box shown for type 1.
                    if (_PhanHe == "KTCB")
                    {
                        this.chkNhomTheoCTU.Visible = true;
                        this.chkTinhSoDuNhom1.Visible = true;
                    }

                    this.lblHeightHeaderCol.Visible = true;
                    this.numHeightHeaderCol.Visible = true;
                    break;
                case "3":
                    // Type 3 hides the whole sort group box through ReportType3, as well as
                    // setting the check box and header-height controls.
                    ReportType3();
                    this.chkNhomTheoLK.Visible = true;
                    this.lblHeightHeaderCol.Visible = false;
                    this.numHeightHeaderCol.Visible = false;
                    break;
                case "4":
                    // For VTHH, CCDC and LUONG, types 4 and 5 remove the group-format tab page by
                    // its key. The tab stays for every other subsystem.
                    if (_PhanHe == "VTHH")
                    {
                        tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
                    }
                    if (_PhanHe == "CCDC")
                    {
                        tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
                    }
                    if (_PhanHe == "LUONG")
                    {
                        tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
                    }


                    // The panel for groups 1 to 5 is brought to the front, and the five group
                    // labels are hidden.
                    this.pnlNhom1Den5.BringToFront();
                    this.chkNhomTheoLK.Visible = true;
                    this.lblNhom1.Visible = false;
                    this.lblNhom2.Visible = false;
                    this.lblNhom3.Visible = false;
                    this.lblNhom4.Visible = false;
                    this.lblNhom5.Visible = false;

                    this.lblHeightHeaderCol.Visible = true;
                    this.numHeightHeaderCol.Visible = true;
                    break;
                case "5":
                    if (_PhanHe == "VTHH")
                    {
                        tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
                    }
                    if (_PhanHe == "CCDC")
                    {
                        tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
                    }
                    if (_PhanHe == "LUONG")
                    {
                        tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
                    }

                    this.pnlNhom1Den5.BringToFront();
                    this.chkNhomTheoLK.Visible = true;
                    this.lblNhom1.Visible = false;
                    this.lblNhom2.Visible = false;
                    this.lblNhom3.Visible = false;
                    this.lblNhom4.Visible = false;
                    this.lblNhom5.Visible = false;

                    this.lblHeightHeaderCol.Visible = true;
                    this.numHeightHeaderCol.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Hides the sort group box. ReportType calls it only for report type "3".
        /// </summary>
        private void ReportType3()
        {
            this.gruSapXep.Visible = false;
        }

        private void ReportType2()
        {

        }
        
        #endregion

  
    }
}
