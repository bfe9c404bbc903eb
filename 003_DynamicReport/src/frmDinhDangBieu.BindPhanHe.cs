/*
 * Loads the field definitions of one report from the FD_FLD table and binds them to the form's
 * grid dgr for editing. There is one method per module, and all three run the same steps. Each
 * method builds a SELECT for the rows whose MA_BIEU equals keyValue and rewrites SPLITS_COL and
 * FIELD_TYPE in the loaded table. It then sets that table as the grid's DataSource and styles,
 * hides, locks and captions columns by name. reportType decides both which columns are selected
 * and which column setup runs, so the query and the later steps must agree on it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmDinhDangBieu : frmDReport_Parent
    {
        /// <summary>
        /// Phần binding dữ liệu vào DataGridView của phân hệ VTHH
        /// </summary>
        private void BindDgr_PhanHe_VTHH()
        {
            // The column list is built in three pieces so that SPLITS_COL, SPLITS_LEN and
            // SHOW_NAME are selected only for report types 1, 2, 4 and 5. Each piece ends with a
            // comma and a space so the next piece can follow directly.
            string strArr = "SELECT \"CHON\", \"FIELD_ID\", \"FIELD_CAP\", \"GRP1_ID\", \"GRP1_CAP\", \"GRP2_ID\", \"GRP2_CAP\", \"CONGTRUCOT\", \"SO_SANH\", \"TU_NHAP\", \"FIELD_TYPE\", \"WIDTH\", \"FIELD_DEC\", \"HIDDENCOL\", \"HIDDENROW\", \"SHOW_GROUPVALUE\", \"FIELD_LEN\", \"MA_BIEU\", \"FIELD_NUMB\", ";
            // reportType is compared through its string form, so any value whose ToString gives 1,
            // 2, 4 or 5 counts. The method checks this list three times and all three must match,
            // because the loop and the final block address SPLITS_COL, SPLITS_LEN and SHOW_NAME by
            // name.
            if (reportType.ToString() == "1"
                || reportType.ToString() == "2"
                || reportType.ToString() == "4"
                || reportType.ToString() == "5")
            {
                strArr += "\"SPLITS_COL\", \"SPLITS_LEN\", \"SHOW_NAME\", ";
            }

            // Rows whose FIELD_ID is THUYETMINH are left out. Each single quote in keyValue is
            // doubled so the key stays one SQL string literal; for example, O'K is sent as 'O''K'.
            strArr +="\"GRPFOOTER\" ,\"UNIQUEID\", \"PENRED\", \"PENGREEN\", \"PENBLUE\",  \"FILLRED\", \"FILLGREEN\", \"FILLBLUE\", \"FONTFACE\", \"FONTSIZE\", \"FONTSTYLE\", \"VI_TRI\", \"INDEX1\", \"ORDINDEX1\", \"NAMEGROUP\", \"BGCOLOR\", \"FORECOLOR\" FROM \"FD_FLD\"  where \"FIELD_ID\" <> 'THUYETMINH' and \"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' ";
            // Ordering by FIELD_NUMB sets the row order the grid shows, and sorting is switched
            // off on every column below, so the user cannot change that order.
            strArr += "order by \"FIELD_NUMB\"";
            DataTable dt;
            try
            {
                // If the query fails, the exception text is shown and the exception is thrown
                // again. Nothing after this point runs, so dt is used only once it holds a result.
                dt = m_getData.GetDataTableBySql(strArr);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw ex;
            }

            //biến xét điều kiện Spilts_COL == MA_KMCP, nếu đúng sẽ chuyển Spilts_COL == MA_TMUC
            foreach (DataRow dr in dt.Rows)
            {
                if (reportType.ToString() == "1"
                    || reportType.ToString() == "2"
                    || reportType.ToString() == "4"
                    || reportType.ToString() == "5")
                {
                    // Replace works on substrings, so every occurrence is rewritten; for example,
                    // MA_KMCP,MA_LOAIKHOAN becomes MA_TMUC,MA_KHOAN. These edits are made to the
                    // loaded DataTable before it is bound.
                    dr["SPLITS_COL"] = dr["SPLITS_COL"].ToString().Replace("MA_KMCP", "MA_TMUC");
                    dr["SPLITS_COL"] = dr["SPLITS_COL"].ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN");
                   
                }

                //Những loại có định dạng "C%" chuyển lại FIELD_TYPE = "Numberic"
                if (dr["FIELD_ID"].ToString().Substring(0, 1) == "C" && dr["FIELD_ID"].ToString().Length == 3)
                {
                    // A FIELD_ID of exactly three characters that starts with C counts as numeric
                    // when its last two characters parse as an int, so C05 gives Numeric. Any
                    // other FIELD_ID, such as CODE or TEN, falls through to the empty FIELD_TYPE
                    // below.
                    try
                    {
                        // The parsed value is discarded because only success matters. int.Parse
                        // also accepts a sign, so C-1 counts as numeric too.
                        int.Parse(dr["FIELD_ID"].ToString().Substring(1, 2));
                        dr["FIELD_TYPE"] = "Numeric";
                        continue;
                    }
                    catch (Exception ex)
                    {
                        // When the two characters are not a number, as in CAB, the exception text
                        // is shown. The row then keeps the FIELD_TYPE read from the database,
                        // because continue skips the reset below.
                        MessageBox.Show(ex.ToString());
                        continue;
                    }
                }
                // Every row that is not a numeric C field ends with an empty FIELD_TYPE, whatever
                // the database held.
                dr["FIELD_TYPE"] = "";

            }

            // Sét Data Soure to DataGridView
            dgr.DataSource = dt;

            // Back No sort Dgr Columns
            foreach (DataGridViewColumn column in dgr.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Cap.Width = 250
            dgr.Columns["FIELD_CAP"].Width = 250;


            // Bật chức năng luôn Edit Cell
            dgr.isAlwaysEdit = true;

            // These two properties tell dgr by name which columns hold SO_SANH and CONGTRUCOT, so
            // the strings must match the selected column names.
            dgr.colNameSoSanh = "SO_SANH";
            dgr.colNameBieuThuc = "CONGTRUCOT";
            
            // A single shared style gives FIELD_ID and FIELD_TYPE a light gray background, marking
            // the two columns that are made read-only further down. FIELD_TYPE is computed in the
            // loop above, not typed in.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = System.Drawing.Color.LightGray;
            dgr.Columns["FIELD_ID"].DefaultCellStyle = style;
            dgr.Columns["FIELD_TYPE"].DefaultCellStyle = style;


            // Set Style cho các Colimn
            dgr.Columns["FIELD_LEN"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["WIDTH"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["FIELD_DEC"].DefaultCellStyle = GetStyleNumberColumn();
            
            // addDecimalCol takes columns by index, so it has to follow the DataSource assignment
            // that creates them. GRP1_ID and GRP2_ID are registered here but keep the default cell
            // style.
            dgr.addDecimalCol(dgr.Columns["FIELD_LEN"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["WIDTH"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["FIELD_DEC"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP1_ID"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP2_ID"].Index, 100, true);


            // setDgrHeader receives both header tables and m_strLanguage. It runs after binding so
            // the columns it captions exist, and before the HIDDENROW and SHOW_NAME2 captions
            // below, so those two are applied last.
            CSupportMethod.setDgrHeader(ref dgr, m_htHeaderDgr_vi, m_htHeaderDgr_en, m_strLanguage);

            dgr.Columns["FIELD_ID"].ReadOnly = true;
            dgr.Columns["FIELD_TYPE"].ReadOnly = true;

            // Hidden columns stay in the bound DataTable; they are only kept out of the user's
            // view.
            dgr.Columns["UNIQUEID"].Visible = false;
            dgr.Columns["MA_BIEU"].Visible = false;
            dgr.Columns["FIELD_NUMB"].Visible = false;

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
            // FIELD_LEN and FIELD_DEC are hidden even though they were given number styling and
            // decimal registration above.
            dgr.Columns["FIELD_LEN"].Visible = false;
            dgr.Columns["TU_NHAP"].Visible = false;
            dgr.Columns["FIELD_DEC"].Visible = false;


            // HIDDENROW is shown only for report type 2, with a fixed Vietnamese caption that
            // replaces the one setDgrHeader gave it. For every other type it stays hidden.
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

            // SHOW_GROUPVALUE is locked and given the read-only style before the SHOW_GROUPVALUE()
            // call below.
            dgr.Columns["SHOW_GROUPVALUE"].ReadOnly = true;
            dgr.Columns["SHOW_GROUPVALUE"].DefaultCellStyle = GetStyleReadOnlyColumn();

            // SHOW_GROUPVALUE() runs only after the data source, headers, styles and visibility
            // are set.
            SHOW_GROUPVALUE();
            

            if (reportType.ToString() == "1"
                || reportType.ToString() == "2"
                || reportType.ToString() == "4"
                || reportType.ToString() == "5")
            {
                // AddCboShowName and AddCboSlipt_Col run only for the report types whose query
                // selected SHOW_NAME and SPLITS_COL.
                AddCboShowName();

                AddCboSlipt_Col();

                // SPLITS_LEN gets the same decimal registration and number style as the numeric
                // columns above. The column exists only in this branch.
                dgr.addDecimalCol(dgr.Columns["SPLITS_LEN"].Index, 100, true);
                dgr.Columns["SPLITS_LEN"].DefaultCellStyle = GetStyleNumberColumn();

                dgr.Columns["SHOW_NAME"].Visible = false;
                // SHOW_NAME is hidden and SHOW_NAME2 takes the caption setDgrHeader gave it. This
                // lookup needs a column named SHOW_NAME2 to be in the grid by now, because neither
                // the query nor the DataTable supplies one.
                dgr.Columns["SHOW_NAME2"].HeaderText = dgr.Columns["SHOW_NAME"].HeaderText;
            }
        }
        /// <summary>
        /// Binds this module's fields with the same query, row rewrites and column setup as
        /// BindDgr_PhanHe_VTHH, step for step. A change to any of the three methods has to be
        /// copied to the others to keep the modules alike.
        /// </summary>
        private void BindDgr_PhanHe_CCDC()
        {
            string strArr = "SELECT \"CHON\", \"FIELD_ID\", \"FIELD_CAP\", \"GRP1_ID\", \"GRP1_CAP\", \"GRP2_ID\", \"GRP2_CAP\", \"CONGTRUCOT\", \"SO_SANH\", \"TU_NHAP\", \"FIELD_TYPE\", \"WIDTH\", \"FIELD_DEC\", \"HIDDENCOL\", \"HIDDENROW\", \"SHOW_GROUPVALUE\", \"FIELD_LEN\", \"MA_BIEU\", \"FIELD_NUMB\", ";
            // The same report-type list decides the extra columns here, and the later checks in
            // this method must keep matching it.
            if (reportType.ToString() == "1"
                || reportType.ToString() == "2"
                || reportType.ToString() == "4"
                || reportType.ToString() == "5")
            {
                strArr += "\"SPLITS_COL\", \"SPLITS_LEN\", \"SHOW_NAME\", ";
            }

            // As above, THUYETMINH rows are excluded and quotes in keyValue are doubled before it
            // goes into the literal.
            strArr += "\"GRPFOOTER\" ,\"UNIQUEID\", \"PENRED\", \"PENGREEN\", \"PENBLUE\",  \"FILLRED\", \"FILLGREEN\", \"FILLBLUE\", \"FONTFACE\", \"FONTSIZE\", \"FONTSTYLE\", \"VI_TRI\", \"INDEX1\", \"ORDINDEX1\", \"NAMEGROUP\", \"BGCOLOR\", \"FORECOLOR\" FROM \"FD_FLD\"  where \"FIELD_ID\" <> 'THUYETMINH' and \"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' ";
            strArr += "order by \"FIELD_NUMB\"";
            DataTable dt;
            try
            {
                // On failure the exception is shown and rethrown, so binding stops before dt is
                // used.
                dt = m_getData.GetDataTableBySql(strArr);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw ex;
            }

            //biến xét điều kiện Spilts_COL == MA_KMCP, nếu đúng sẽ chuyển Spilts_COL == MA_TMUC
            foreach (DataRow dr in dt.Rows)
            {
                if (reportType.ToString() == "1"
                    || reportType.ToString() == "2"
                    || reportType.ToString() == "4"
                    || reportType.ToString() == "5")
                {
                    // This runs only when SPLITS_COL was selected, because reading a column the
                    // DataTable lacks throws.
                    dr["SPLITS_COL"] = dr["SPLITS_COL"].ToString().Replace("MA_KMCP", "MA_TMUC");
                    dr["SPLITS_COL"] = dr["SPLITS_COL"].ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN");
                }
                

                //Những loại có định dạng "C%" chuyển lại FIELD_TYPE = "Numberic"
                if (dr["FIELD_ID"].ToString().Substring(0, 1) == "C" && dr["FIELD_ID"].ToString().Length == 3)
                {
                    try
                    {
                        // This is the same numeric test as above. C12 becomes Numeric, C1X shows
                        // the parse error and keeps its loaded FIELD_TYPE, and any other FIELD_ID
                        // gets an empty one.
                        int.Parse(dr["FIELD_ID"].ToString().Substring(1, 2));
                        dr["FIELD_TYPE"] = "Numeric";
                        continue;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        continue;
                    }
                }
                // Rows that reach this line lose whatever FIELD_TYPE the database stored.
                dr["FIELD_TYPE"] = "";

            }

            // Sét Data Soure to DataGridView
            dgr.DataSource = dt;

            // Back No sort Dgr Columns
            foreach (DataGridViewColumn column in dgr.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Cap.Width = 250
            dgr.Columns["FIELD_CAP"].Width = 250;


            // Bật chức năng luôn Edit Cell
            dgr.isAlwaysEdit = true;

            dgr.colNameSoSanh = "SO_SANH";
            dgr.colNameBieuThuc = "CONGTRUCOT";
            

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = System.Drawing.Color.LightGray;
            dgr.Columns["FIELD_ID"].DefaultCellStyle = style;
            dgr.Columns["FIELD_TYPE"].DefaultCellStyle = style;


            // Set Style cho các Colimn
            dgr.Columns["FIELD_LEN"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["WIDTH"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["FIELD_DEC"].DefaultCellStyle = GetStyleNumberColumn();

            // Registration by index needs the bound columns, so this stays after the DataSource
            // assignment.
            dgr.addDecimalCol(dgr.Columns["FIELD_LEN"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["WIDTH"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["FIELD_DEC"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP1_ID"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP2_ID"].Index, 100, true);


            // Captions are set after binding and before the explicit HIDDENROW and SHOW_NAME2
            // captions, which therefore win.
            CSupportMethod.setDgrHeader(ref dgr, m_htHeaderDgr_vi, m_htHeaderDgr_en, m_strLanguage);

            dgr.Columns["FIELD_ID"].ReadOnly = true;
            dgr.Columns["FIELD_TYPE"].ReadOnly = true;

            dgr.Columns["UNIQUEID"].Visible = false;
            dgr.Columns["MA_BIEU"].Visible = false;
            dgr.Columns["FIELD_NUMB"].Visible = false;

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

            // Only report type 2 shows HIDDENROW, under its fixed caption.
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

            dgr.Columns["SHOW_GROUPVALUE"].ReadOnly = true;
            dgr.Columns["SHOW_GROUPVALUE"].DefaultCellStyle = GetStyleReadOnlyColumn();

            // This is called after all column setup, in the same place as in the other two
            // methods.
            SHOW_GROUPVALUE();


            if (reportType.ToString() == "1"
                || reportType.ToString() == "2"
                || reportType.ToString() == "4"
                || reportType.ToString() == "5")
            {
                AddCboShowName();

                // This runs only in the branch where SHOW_NAME and SPLITS_COL were selected.
                AddCboSlipt_Col();

                dgr.addDecimalCol(dgr.Columns["SPLITS_LEN"].Index, 100, true);
                dgr.Columns["SPLITS_LEN"].DefaultCellStyle = GetStyleNumberColumn();

                dgr.Columns["SHOW_NAME"].Visible = false;
                // This needs a SHOW_NAME2 column in the grid and copies the caption from the now
                // hidden SHOW_NAME.
                dgr.Columns["SHOW_NAME2"].HeaderText = dgr.Columns["SHOW_NAME"].HeaderText;
            }
        }
        /// <summary>
        /// Binds this module's fields exactly as the two methods above do, from the same FD_FLD
        /// query to the same column setup.
        /// </summary>
        private void BindDgr_PhanHe_LUONG()
        {
            string strArr = "SELECT \"CHON\", \"FIELD_ID\", \"FIELD_CAP\", \"GRP1_ID\", \"GRP1_CAP\", \"GRP2_ID\", \"GRP2_CAP\", \"CONGTRUCOT\", \"SO_SANH\", \"TU_NHAP\", \"FIELD_TYPE\", \"WIDTH\", \"FIELD_DEC\", \"HIDDENCOL\", \"HIDDENROW\", \"SHOW_GROUPVALUE\", \"FIELD_LEN\", \"MA_BIEU\", \"FIELD_NUMB\", ";
            if (reportType.ToString() == "1"
                || reportType.ToString() == "2"
                || reportType.ToString() == "4"
                || reportType.ToString() == "5")
            {
                strArr += "\"SPLITS_COL\", \"SPLITS_LEN\", \"SHOW_NAME\", ";
            }

            // THUYETMINH rows are left out and keyValue has its single quotes doubled, as in the
            // other methods.
            strArr += "\"GRPFOOTER\" ,\"UNIQUEID\", \"PENRED\", \"PENGREEN\", \"PENBLUE\",  \"FILLRED\", \"FILLGREEN\", \"FILLBLUE\", \"FONTFACE\", \"FONTSIZE\", \"FONTSTYLE\", \"VI_TRI\", \"INDEX1\", \"ORDINDEX1\", \"NAMEGROUP\", \"BGCOLOR\", \"FORECOLOR\" FROM \"FD_FLD\"  where \"FIELD_ID\" <> 'THUYETMINH' and \"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' ";
            strArr += "order by \"FIELD_NUMB\"";
            DataTable dt;
            try
            {
                // Showing and rethrowing the failure keeps an unassigned dt from reaching the
                // loop.
                dt = m_getData.GetDataTableBySql(strArr);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw ex;
            }

            //biến xét điều kiện Spilts_COL == MA_KMCP, nếu đúng sẽ chuyển Spilts_COL == MA_TMUC
            foreach (DataRow dr in dt.Rows)
            {
                if (reportType.ToString() == "1"
                    || reportType.ToString() == "2"
                    || reportType.ToString() == "4"
                    || reportType.ToString() == "5")
                {
                    // Every MA_KMCP and MA_LOAIKHOAN substring in SPLITS_COL is rewritten, and
                    // only for the report types that selected it.
                    dr["SPLITS_COL"] = dr["SPLITS_COL"].ToString().Replace("MA_KMCP", "MA_TMUC");
                    dr["SPLITS_COL"] = dr["SPLITS_COL"].ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN");
                }
                

                //Những loại có định dạng "C%" chuyển lại FIELD_TYPE = "Numberic"
                if (dr["FIELD_ID"].ToString().Substring(0, 1) == "C" && dr["FIELD_ID"].ToString().Length == 3)
                {
                    try
                    {
                        // C07 parses and becomes Numeric, while C0Z shows the error and keeps its
                        // stored FIELD_TYPE.
                        int.Parse(dr["FIELD_ID"].ToString().Substring(1, 2));
                        dr["FIELD_TYPE"] = "Numeric";
                        continue;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                        continue;
                    }
                }
                dr["FIELD_TYPE"] = "";

            }

            // Sét Data Soure to DataGridView
            dgr.DataSource = dt;

            // Back No sort Dgr Columns
            foreach (DataGridViewColumn column in dgr.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Cap.Width = 250
            dgr.Columns["FIELD_CAP"].Width = 250;


            // Bật chức năng luôn Edit Cell
            dgr.isAlwaysEdit = true;
            
            dgr.colNameSoSanh = "SO_SANH";
            dgr.colNameBieuThuc = "CONGTRUCOT";

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = System.Drawing.Color.LightGray;
            dgr.Columns["FIELD_ID"].DefaultCellStyle = style;
            dgr.Columns["FIELD_TYPE"].DefaultCellStyle = style;


            // Set Style cho các Colimn
            dgr.Columns["FIELD_LEN"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["WIDTH"].DefaultCellStyle = GetStyleNumberColumn();
            dgr.Columns["FIELD_DEC"].DefaultCellStyle = GetStyleNumberColumn();

            // These index lookups need the columns created by the DataSource assignment.
            dgr.addDecimalCol(dgr.Columns["FIELD_LEN"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["WIDTH"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["FIELD_DEC"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP1_ID"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["GRP2_ID"].Index, 100, true);


            // The captions applied here are later overridden for HIDDENROW under type 2 and for
            // SHOW_NAME2.
            CSupportMethod.setDgrHeader(ref dgr, m_htHeaderDgr_vi, m_htHeaderDgr_en, m_strLanguage);

            dgr.Columns["FIELD_ID"].ReadOnly = true;
            dgr.Columns["FIELD_TYPE"].ReadOnly = true;

            dgr.Columns["UNIQUEID"].Visible = false;
            dgr.Columns["MA_BIEU"].Visible = false;
            dgr.Columns["FIELD_NUMB"].Visible = false;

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

            // HIDDENROW is visible only for report type 2.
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

            dgr.Columns["SHOW_GROUPVALUE"].ReadOnly = true;
            dgr.Columns["SHOW_GROUPVALUE"].DefaultCellStyle = GetStyleReadOnlyColumn();

            // This runs once the grid is fully configured.
            SHOW_GROUPVALUE();


            if (reportType.ToString() == "1"
                || reportType.ToString() == "2"
                || reportType.ToString() == "4"
                || reportType.ToString() == "5")
            {
                AddCboShowName();

                AddCboSlipt_Col();

                dgr.addDecimalCol(dgr.Columns["SPLITS_LEN"].Index, 100, true);
                dgr.Columns["SPLITS_LEN"].DefaultCellStyle = GetStyleNumberColumn();

                dgr.Columns["SHOW_NAME"].Visible = false;
                // The caption is copied from the hidden SHOW_NAME, which setDgrHeader captioned
                // earlier.
                dgr.Columns["SHOW_NAME2"].HeaderText = dgr.Columns["SHOW_NAME"].HeaderText;
            }
        }

        
    }
}
