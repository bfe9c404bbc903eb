/*
 * Builds the result table of a dynamic report in the VTHH variant. Condition rows in dtDKsql
 * become one SQL query per output column, run either on the database or on the in-memory
 * dsTotalView, and the per-column tables are joined into dtResult. The same pass fills shared
 * state on frmRpViewer: htFieldID_VTHH maps each Cxx column to its FIELD_ID, and arrCotCisNumber
 * lists the numeric columns, which later decide scaling and number format. The table is then
 * reshaped by Loaibieu: kind 2 can get an opening-balance row, running balances and per-code
 * columns C31 and up, while other kinds get leading group columns from tvGroup. Summary columns,
 * CONGTRUCOT formulas, sorting, division by tygiaNT and donvitinh, number formatting and SO_TT
 * numbering follow in that order; formatting must come after the arithmetic because it turns
 * numbers into text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Parameters as used below: strSortCol is a DataView sort expression applied near the end,
        /// and arrOrderCol lists the Cxx columns switched to Int64 while sorting. strAndWhere is
        /// passed into every per-column SELECT. dtBaocao must hold a DateTime NGAY_DAU in row 0
        /// whenever an opening balance is built, and dtableCols is only searched for a SO_TT field.
        /// Any exception is shown in a dialog, and dtResult is still returned in whatever state it
        /// had reached.
        /// </summary>
        public DataTable getDataTableSource_VTHH(string strSortCol, ArrayList arrOrderCol, string strAndWhere, DataTable dtBaocao, DataTable dtableCols)
        {
            //Phase A. Khai bao va gan gia tri ban dau//
            DataTable dtResult = new DataTable();
            // Receives one table per queried output column, named "Table_Cxx". Its table count is
            // used later to decide how many trailing columns of the joined result hold values.
            DataSet dsResult = new DataSet();

            //dataset report for VTHH
            frmRpViewer.htFieldID_VTHH.Clear();
            // Both shared collections are cleared here and rebuilt from the condition rows below.
            // The formula, scaling and formatting steps near the end read them, so entries left
            // over from an earlier report would change those steps.
            frmRpViewer.arrCotCisNumber.Clear();

            try
            {
                DataTable dtDKsql = new DataTable();

                #region //1. phan chia tham so trao doi
                // With an empty prkey the condition table is m_dtDieukien itself, not a copy, so
                // rows removed or inserted through dtDKsql also change m_dtDieukien. Otherwise
                // dtDKsql stays an empty table with no rows, and the row loops below do nothing.
                if (prkey == "")
                {
                    dtDKsql = m_dtDieukien;
                    // Walks backwards because rows are removed by index inside the loop; going
                    // forwards would skip the row that slides into a removed slot.
                    for (int i = dtDKsql.Rows.Count - 1; i >= 0; i--)
                    {
                        // Rows for columns listed in arrCotDuocCongTru are taken out of the query
                        // table whatever their FIELD_ID. If such a row has no FIELD_ID, its padded
                        // name is recorded as a numeric column first, so it still gets number
                        // formatting and scaling.
                        if (arrCotDuocCongTru.Contains(dtDKsql.Rows[i]["COLUMNS_ID"].ToString()))
                        {
                            string colset = "C" + dtDKsql.Rows[i]["COLUMNS_ID"].ToString();
                            //Phát hiện dòng có 1 tham số dạng C + columns_id k có FIELD_ID
                            string fieldIDName = dtDKsql.Rows[i]["FIELD_ID"].ToString();

                            //doi format C9 thanh C09
                            if (colset.Length == 2)
                            {
                                // A one-digit id is padded so every column name has the Cxx form:
                                // "C9" becomes "C09", while "C12" already has length 3 and is left
                                // alone. Many later checks rely on this by testing Length == 3.
                                colset = colset.Replace("C", "C0");
                            }

                            //Add cac cot so huu tham so dang Cxx vao frmReportViewer.arrCotCisNumber
                            if (fieldIDName == "" && !frmRpViewer.arrCotCisNumber.Contains(colset))
                            {
                                frmRpViewer.arrCotCisNumber.Add(colset);
                            }

                            dtDKsql.Rows.RemoveAt(i);
                        }
                    }
                }

                string tienTon_CotHienPheDT = "";
                // This block runs only when isBCTH_TonTheokho is set and tvGroup has exactly one
                // node. It clones the condition row of the group's column into a second column,
                // which is later split per code alongside the first one.
                if (frmRpViewer.isBCTH_TonTheokho && tvGroup.Nodes.Count == 1)
                {
                    string node0Name = tvGroup.Nodes[0].Name;
                    string columnsId_node0Name = "1";
                    try
                    {
                        // The node name is read as "C" plus the column number: "C05" gives "05",
                        // which is parsed to 5 and turned back into "5" to match the unpadded
                        // COLUMNS_ID text. A name that doesn't parse leaves the default "1".
                        int ghetso = Convert.ToInt32(node0Name.Substring(1));
                        columnsId_node0Name = ghetso.ToString();
                    }
                    catch (Exception) { }

                    //get index in dtDK table
                    int index_node0Name = -1;
                    // Tracks the largest numeric COLUMNS_ID so the cloned row can take the next
                    // free id. Ids that are not numbers are ignored by the inner catch. If several
                    // rows match the node's id, the last one wins.
                    int maxColIndex = -1;
                    for (int i = 0; i < dtDKsql.Rows.Count; i++)
                    {
                        if (dtDKsql.Rows[i]["COLUMNS_ID"].ToString() == columnsId_node0Name)
                        {
                            index_node0Name = i;
                        }
                        try
                        {
                            if (maxColIndex < Convert.ToInt32(dtDKsql.Rows[i]["COLUMNS_ID"].ToString()))
                            {
                                maxColIndex = Convert.ToInt32(dtDKsql.Rows[i]["COLUMNS_ID"].ToString());
                            }
                        }
                        catch (Exception) { }
                    }
                    string fieldId_dauKy_ThongTu = "TIEN_NHAP_NTE";

                    if (index_node0Name != -1 && maxColIndex != -1)
                    {
                        DataRow dr_insert = dtDKsql.NewRow();
                        dr_insert.ItemArray = dtDKsql.Rows[index_node0Name].ItemArray;
                        // The clone takes the id after the largest one, so a largest id of 12
                        // gives 13 and the column name C13. Setting NGUON_SL to 0 keeps the copy
                        // out of the 7076/7077 extraction below. Setting FIELD_ID to TIEN_NHAP_NTE
                        // gives it its own mapping and query.
                        dr_insert["COLUMNS_ID"] = maxColIndex + 1;
                        dr_insert["NGUON_SL"] = 0;
                        dr_insert["TEN_GOI"] = "";
                        dr_insert["FIELD_ID"] = fieldId_dauKy_ThongTu;
                        // The clone is inserted before the last row rather than appended, because
                        // the final row is handled specially: the query-building loop skips it,
                        // and the FIELD_ID copy drops it when its UNIQUEID is blank.
                        dtDKsql.Rows.InsertAt(dr_insert, dtDKsql.Rows.Count - 1);

                        // This padded name is used later for the second per-code split into the
                        // even columns C32, C34, and so on, and for a matching dtDKsummary row.
                        tienTon_CotHienPheDT = "C" + dr_insert["COLUMNS_ID"].ToString();
                        if (tienTon_CotHienPheDT.Length == 2)
                        {
                            tienTon_CotHienPheDT = tienTon_CotHienPheDT.Insert(1, "0");
                        }
                    }
                }
                #endregion

                #region Lay bien FIELD_ID
                // Works on a copy so that dropping columns below leaves dtDKsql untouched; dtDKsql
                // still needs all its columns for the queries.
                frmRpViewer.dtFieldID_VTHH = dtDKsql.Copy();
                frmRpViewer.dtFieldID_VTHH.TableName = "dtFieldID_VTHH";
                //remove last dong blank
                int rdsohl = frmRpViewer.dtFieldID_VTHH.Rows.Count;
                if (frmRpViewer.dtFieldID_VTHH.Rows.Count > 0)
                {
                    // Drops the trailing row when its UNIQUEID is blank, so that row gets no
                    // FIELD_ID mapping and does not count as a numeric column.
                    if (frmRpViewer.dtFieldID_VTHH.Rows[rdsohl - 1]["UNIQUEID"].ToString().Trim() == "")
                    {
                        frmRpViewer.dtFieldID_VTHH.Rows.RemoveAt(rdsohl - 1);
                    }
                }

                //chi giu lai cot FIELD_ID va COLUMNS_ID
                for (int colIndex = frmRpViewer.dtFieldID_VTHH.Columns.Count - 1; colIndex >= 0; colIndex--)
                {
                    // Only FIELD_ID and COLUMNS_ID are kept. The loop runs backwards because
                    // columns are removed by index.
                    if (frmRpViewer.dtFieldID_VTHH.Columns[colIndex].ColumnName != "FIELD_ID" && frmRpViewer.dtFieldID_VTHH.Columns[colIndex].ColumnName != "COLUMNS_ID")
                    {
                        frmRpViewer.dtFieldID_VTHH.Columns.RemoveAt(colIndex);
                    }
                }
                if (frmRpViewer.dtFieldID_VTHH.Columns.Contains("FIELD_ID"))
                {
                    for (int i = 0; i < frmRpViewer.dtFieldID_VTHH.Rows.Count; i++)
                    {
                        string colset2 = "C" + frmRpViewer.dtFieldID_VTHH.Rows[i]["COLUMNS_ID"].ToString();
                        string fieldIDName = frmRpViewer.dtFieldID_VTHH.Rows[i]["FIELD_ID"].ToString();
                        if (colset2.Length == 2)
                        {
                            colset2 = colset2.Replace("C", "C0");
                        }
                        // Each column is classified here. Without a FIELD_ID it is numeric. With a
                        // FIELD_ID it is mapped to that field, and the first row wins when a
                        // column name repeats. It is also numeric unless the field starts with MA_
                        // or is TEN_VTU or DIA_CHI. Example: C05 with an SL_ field is mapped and
                        // numeric, while a column whose field starts with MA_ is only mapped.
                        if (fieldIDName == "")
                        {
                            if (!frmRpViewer.arrCotCisNumber.Contains(colset2))
                            {
                                frmRpViewer.arrCotCisNumber.Add(colset2);
                            }
                        }
                        else
                        {
                            if (!frmRpViewer.htFieldID_VTHH.ContainsKey(colset2))
                            {
                                frmRpViewer.htFieldID_VTHH.Add(colset2, frmRpViewer.dtFieldID_VTHH.Rows[i]["FIELD_ID"].ToString());
                            }

                            if (!frmRpViewer.arrCotCisNumber.Contains(colset2)
                                && !frmRpViewer.dtFieldID_VTHH.Rows[i]["FIELD_ID"].ToString().StartsWith("MA_")
                                && frmRpViewer.dtFieldID_VTHH.Rows[i]["FIELD_ID"].ToString() != "TEN_VTU"
                                && frmRpViewer.dtFieldID_VTHH.Rows[i]["FIELD_ID"].ToString() != "DIA_CHI"
                                )
                            {
                                frmRpViewer.arrCotCisNumber.Add(colset2);
                            }
                        }
                    }
                }
                #endregion

                //1.2.2 goi table tham so con --> copy vao DataSet
                string cotTon_theoCtu = "";
                string cotTon_theoCtu_ThongTu = "";
                // These detached rows are built from dtDKsql's schema so they can take the
                // ItemArray of the balance rows removed below. They are reinserted into dtDKsql
                // for report kind 2.
                DataRow dr_cotTon_theoCtu = dtDKsql.NewRow();
                DataRow dr_cotTon_theoCtu_ThongTu = dtDKsql.NewRow();
                int indexdr_cotTon_theoCtu = 0;
                int indexdr_cotTon_theoCtu_ThongTu = 0;
                // Rows with NGUON_SL 7076 or 7077 are removed so no query runs for them; their
                // padded column names, contents and positions are kept. Walking backwards keeps
                // each stored index equal to the row's original position. If several rows share a
                // code, the one with the lowest index is kept, because it is seen last.
                for (int i = dtDKsql.Rows.Count - 1; i >= 0; i--)
                {
                    object nguonsl_obj = dtDKsql.Rows[i]["NGUON_SL"];
                    string nguonsl = nguonsl_obj.ToString();

                    //Phan biet cot NGUON_SL = 7076 la ton theo chung tu, doc lap voi loai bao cao (bien hien thi cot ton)
                    if (nguonsl == "7076")
                    {
                        cotTon_theoCtu = "C" + dtDKsql.Rows[i]["COLUMNS_ID"].ToString();
                        if (cotTon_theoCtu.Length == 2)
                        {
                            cotTon_theoCtu = cotTon_theoCtu.Insert(1, "0");
                        }
                        dr_cotTon_theoCtu.ItemArray = dtDKsql.Rows[i].ItemArray;
                        indexdr_cotTon_theoCtu = i;

                        dtDKsql.Rows.RemoveAt(i);
                    }
                    //tuong ung cot NGUON_SL = 7077
                    else if (nguonsl == "7077")
                    {
                        cotTon_theoCtu_ThongTu = "C" + dtDKsql.Rows[i]["COLUMNS_ID"].ToString();
                        if (cotTon_theoCtu_ThongTu.Length == 2)
                        {
                            cotTon_theoCtu_ThongTu = cotTon_theoCtu_ThongTu.Insert(1, "0");
                        }
                        dr_cotTon_theoCtu_ThongTu.ItemArray = dtDKsql.Rows[i].ItemArray;
                        indexdr_cotTon_theoCtu_ThongTu = i;

                        dtDKsql.Rows.RemoveAt(i);
                    }
                }

                // Publishes the 7076 column name on the instance field so other code can read it
                // after this call.
                cotTon_theoCtu_VTHH = cotTon_theoCtu;

                #region 20200621 Count col with dr.desc in tableDK

                // A TreeView serves only as an ordered, keyed collection. Each COLUMNS_ID gets one
                // top node, keyed by the id, with the index of its first row as text. Under it,
                // each condition row gets one child, keyed by the row index, with CONG_TRU as
                // text. Top nodes keep the order in which ids first appear.
                System.Windows.Forms.TreeView tvCountTableList = new System.Windows.Forms.TreeView();
                //ko xet dong cuoi la ton dau
                for (int i = 0; i < dtDKsql.Rows.Count - 1; i++)
                {
                    DataRow dr_DK = dtDKsql.Rows[i];
                    if (dr_DK == null) { continue; }
                    // Rows with a blank COLUMNS_ID are left out, since they can't form a column
                    // name.
                    if (dr_DK["COLUMNS_ID"].ToString().Trim() == "") { continue; }

                    string col_dsohl = dr_DK["COLUMNS_ID"].ToString();//31,32,...
                    if (!tvCountTableList.Nodes.ContainsKey(col_dsohl))
                    {
                        tvCountTableList.Nodes.Add(col_dsohl, i.ToString());
                    }

                    //add Ds Congtru vao tableDK tren cot do
                    tvCountTableList.Nodes[col_dsohl].Nodes.Add(i.ToString(), dr_DK["CONG_TRU"].ToString());
                }
                //moi columns_id sinh ra 1 table
                for (int i = 0; i < tvCountTableList.Nodes.Count; i++)
                {
                    System.Windows.Forms.TreeNode nodeCol_i = tvCountTableList.Nodes[i];
                    DataTable table_i = new DataTable();

                    string col_id_i = "C" + nodeCol_i.Name;
                    if (col_id_i.Length == 2)
                    {
                        col_id_i = col_id_i.Replace("C", "C0");
                    }
                    // Only columns with a FIELD_ID mapping get a query. Columns without one
                    // produce no table here.
                    if (frmRpViewer.htFieldID_VTHH.ContainsKey(col_id_i))
                    {
                        // Several condition rows for the same column become one query by joining
                        // their SELECTs with UNION ALL. For example, rows 3 and 4 of column 12
                        // give "select(3) UNION ALL select(4)", stored as Table_C12.
                        if (nodeCol_i.Nodes.Count >= 2)
                        {
                            string String_select_union = "";
                            for (int node = 0; node < nodeCol_i.Nodes.Count; node++)
                            {
                                // The child key is the row's index in dtDKsql. That still matches
                                // here because no rows are added to or removed from dtDKsql
                                // between building the tree and this loop.
                                int index_dtdk = Convert.ToInt32(nodeCol_i.Nodes[node].Name);

                                string select_temp = getStrSelectDieukien_VTHH(dtDKsql, index_dtdk, strAndWhere, arrMaNhom, false);

                                String_select_union += select_temp;
                                String_select_union += " UNION ALL ";
                            }
                            if (String_select_union.EndsWith(" UNION ALL "))
                            {
                                // Removes the separator left after the last SELECT: "A UNION ALL B
                                // UNION ALL " becomes "A UNION ALL B".
                                String_select_union = String_select_union.Substring(0, String_select_union.Length - " UNION ALL ".Length);
                            }
                            // With sudung_QueryADataset set, the SQL runs against the in-memory
                            // dsTotalView instead of the database, so the Npgsql retry below does
                            // not apply on that path.
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                table_i = QueryADataSet.DsCommand.ExecuteToTable(String_select_union, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    table_i = m_getData.GetDataTableBySql(String_select_union);
                                }
                                catch (Npgsql.NpgsqlException npgsqlEx)
                                {
                                    // If the error says the temp table is missing, it is rebuilt
                                    // once and the query retried. Any other Npgsql error is shown,
                                    // leaves table_i empty, and the Columns.Count check below then
                                    // skips the column.
                                    if (npgsqlEx.Message.Contains("_tempTbl") && npgsqlEx.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        table_i = m_getData.GetDataTableBySql(String_select_union);
                                    }
                                    else
                                    {
                                        IFS2008_Controls.alert.showDialog(npgsqlEx.Message, IFS2008_Controls.alertStyle.Error);
                                    }
                                }
                            }

                            // For kinds 2 and 3, a unioned result with more than one row is passed
                            // to getDtGroupBy_Sum with the index of its last column. A table that
                            // has no columns or only one row is left as it is.
                            if (Loaibieu == 2 || Loaibieu == 3)
                            {
                                if (table_i.Columns.Count > 0 && table_i.Rows.Count > 1)
                                {
                                    getDtGroupBy_Sum(table_i, table_i.Columns.Count - 1);
                                }
                            }
                        }
                        else if (nodeCol_i.Nodes.Count == 1)
                        {
                            // A single condition row whose CONG_TRU text is empty yields no table;
                            // continue skips naming and adding it. The multi-row branch above does
                            // not check CONG_TRU.
                            if (nodeCol_i.Nodes[0].Text.Length < 1)
                            {
                                continue;
                            }
                            int index_dtdk = Convert.ToInt32(nodeCol_i.Nodes[0].Name);

                            string select_temp = getStrSelectDieukien_VTHH(dtDKsql, index_dtdk, strAndWhere, arrMaNhom, false);

                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                table_i = QueryADataSet.DsCommand.ExecuteToTable(select_temp, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    table_i = m_getData.GetDataTableBySql(select_temp);
                                }
                                catch (Npgsql.NpgsqlException npgsqlEx)
                                {
                                    if (npgsqlEx.Message.Contains("_tempTbl") && npgsqlEx.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        table_i = m_getData.GetDataTableBySql(select_temp);
                                    }
                                    else
                                    {
                                        IFS2008_Controls.alert.showDialog(npgsqlEx.Message, IFS2008_Controls.alertStyle.Error);
                                    }
                                }
                            }

                        }

                        table_i.TableName = "Table_" + col_id_i;
                        // A table with no columns, as left by a failed query, is not added. It
                        // therefore takes no part in the join and does not count toward
                        // dsResult.Tables.Count.
                        if (table_i.Columns.Count > 0)
                        {
                            dsResult.Tables.Add(table_i);
                        }
                    }
                }
                #endregion

                #region Xu ly Dataset  
                //20200708 ket vao 1 bang
                if (dsResult.Tables.Count > 0)
                {
                    // How the per-column tables are merged depends on Loaibieu. Kind 2 calls
                    // JoinTables with true and kind 3 calls it without. Kinds 4 and 5 use
                    // joinDataTablesNotColMa when tvGroup has no nodes. For any other kind, or
                    // when no table was built, dtResult stays the empty table created at the
                    // start.
                    if (Loaibieu == 2)
                    {
                        dtResult = dataHelper.JoinTables(dsResult, true);
                    }
                    else if (Loaibieu == 3)
                    {
                        dtResult = dataHelper.JoinTables(dsResult);
                    }
                    else if (Loaibieu == 4 || Loaibieu == 5)
                    {
                        //V / v Tổng hợp Xuất - Nhập - Tồn
                        if (tvGroup.Nodes.Count == 0)
                        {
                            dtResult = joinDataTablesNotColMa(dsResult);
                        }
                        else
                        {
                            dtResult = dataHelper.JoinTables(dsResult);
                        }
                    }
                }

                #region 20200731 Nhap xuat ton
                if (cotTon_theoCtu != "")
                {
                    // When the join has no 7076 column, an empty one is added. A schema-only clone
                    // named Table_Cxx, with its last column renamed, is also added to dsResult.
                    // That extra table makes dsResult.Tables.Count include the balance column, so
                    // the opening-balance step counts it among the trailing value columns.
                    if (!dtResult.Columns.Contains(cotTon_theoCtu))
                    {
                        dtResult.Columns.Add(cotTon_theoCtu);

                        if (dsResult.Tables.Count > 0)
                        {
                            DataTable table_Dau = dsResult.Tables[0].Clone();
                            table_Dau.Columns[table_Dau.Columns.Count - 1].ColumnName = cotTon_theoCtu;
                            table_Dau.TableName = "Table_" + cotTon_theoCtu;
                            if (!dsResult.Tables.Contains(table_Dau.TableName))
                            {
                                dsResult.Tables.Add(table_Dau);
                            }
                        }
                    }
                    
                }
                if (cotTon_theoCtu_ThongTu != "")
                {
                    // The 7077 column gets the same handling, for the same reason.
                    if (!dtResult.Columns.Contains(cotTon_theoCtu_ThongTu))
                    {
                        dtResult.Columns.Add(cotTon_theoCtu_ThongTu);

                        if (dsResult.Tables.Count > 0)
                        {
                            DataTable table_Dau = dsResult.Tables[0].Clone();
                            table_Dau.Columns[table_Dau.Columns.Count - 1].ColumnName = cotTon_theoCtu_ThongTu;
                            table_Dau.TableName = "Table_" + cotTon_theoCtu_ThongTu;
                            if (!dsResult.Tables.Contains(table_Dau.TableName))
                            {
                                dsResult.Tables.Add(table_Dau);
                            }
                        }
                    }
                    
                }
                #endregion
                #endregion

                #region Tach do dtResult.. + Null

                string pCtu = "";
                string pcolumssId = "";
                // GHI_CHU of the saved 7076 row names the two columns the balance is built from,
                // written as "A-B": A is added and B is subtracted. Example: "C05 - C06" gives
                // pCtu "C05" and pcolumssId "C06". Without a dash both stay empty and the running
                // balance further down is skipped. Only the first two parts of the split are used.
                if (cotTon_theoCtu != "")
                {
                    string colId_tondk = dr_cotTon_theoCtu["GHI_CHU"].ToString();
                    if (colId_tondk.Contains("-"))
                    {
                        string[] arrTrinhTu = colId_tondk.Split(new char[] { '-' });
                        pCtu = arrTrinhTu[0].Trim();
                        pcolumssId = arrTrinhTu[1].Trim();
                    }
                }
                string pCtu_TT = "";
                string pcolumssId_TT = "";
                // The 7077 row's GHI_CHU is read the same way into pCtu_TT and pcolumssId_TT,
                // which drive the second running balance.
                if (cotTon_theoCtu_ThongTu != "")
                {
                    string dkTon = dr_cotTon_theoCtu_ThongTu["GHI_CHU"].ToString();
                    if (dkTon.Contains("-"))
                    {
                        string[] arrTrinhTu = dkTon.Split(new char[] { '-' });
                        pCtu_TT = arrTrinhTu[0].Trim();
                        pcolumssId_TT = arrTrinhTu[1].Trim();
                    }
                }

                #region Tinh ton dau ky
                // Both opening values stay 0 unless the block below computes them. The running
                // balances near the end start from these values.
                double sl_TonDauKy = 0;
                double sl_TonDauKy_TT = 0;

                // The opening-balance row is built only for kind 2, only when Mabieu is not
                // BKE_CTCT, and only when the result has an NGAY_HT column.
                if (Mabieu != "BKE_CTCT" && Loaibieu == 2)
                {
                    if (dtResult.Columns.Contains("NGAY_HT"))
                    {
                        // Row 0 of dtBaocao must hold NGAY_DAU as a DateTime. A null or any other
                        // type makes this cast throw, which ends in the outer catch.
                        DateTime dtm_tungay = (DateTime)dtBaocao.Rows[0]["NGAY_DAU"];

                        #region kiem tra column datatype = DateTime.Convert DateTime
                        // NGAY_HT is switched to DateTime so the filter below can cast and compare
                        // each value.
                        if (dtResult.Columns["NGAY_HT"].DataType != typeof(DateTime))
                        {
                            CSupportForDR.convertColDataType(dtResult, "NGAY_HT", typeof(DateTime));
                        }
                        #endregion

                        // Works on a copy so rows and columns can be dropped freely, while
                        // dtResult keeps every row until the early ones are removed below.
                        DataTable dtFilter = dtResult.Copy();
                        dtFilter.TableName = "tableSumTemp";

                        //index of DGIA_VON
                        string columnIndex_TIEN_TON_DN = "C";
                        // The first DGIA_VON row gives the unit-price column. If there is none,
                        // the name stays "C" with length 1, so it is not padded and matches no
                        // column, and the unit-price step below is skipped.
                        for (int j = 0; j < dtDKsql.Rows.Count; j++)
                        {
                            if (dtDKsql.Rows[j]["FIELD_ID"].ToString() == "DGIA_VON")
                            {
                                columnIndex_TIEN_TON_DN += dtDKsql.Rows[j]["COLUMNS_ID"].ToString();
                                break;
                            }
                        }
                        if (columnIndex_TIEN_TON_DN.Length == 2)
                        {
                            columnIndex_TIEN_TON_DN = columnIndex_TIEN_TON_DN.Insert(1, "0");
                        }

                        //Step.3 loc = column
                        ArrayList arrCoLStillLeft = new ArrayList();
                        // The last N columns of the joined table are taken as value columns, where
                        // N is the number of tables in dsResult. Example: 9 columns and 3 tables
                        // keep columns 6, 7 and 8. Text columns among them are converted to double
                        // so they can be summed.
                        if (dtFilter.Columns.Count > dsResult.Tables.Count)
                        {
                            for (int i = dtFilter.Columns.Count - dsResult.Tables.Count; i < dtFilter.Columns.Count; i++)
                            {
                                arrCoLStillLeft.Add(dtFilter.Columns[i].ColumnName);
                                if (dtFilter.Columns[i].DataType == typeof(string))
                                {
                                    //convert neu la String
                                    CSupportForDR.convertColDataType(dtFilter, dtFilter.Columns[i].ColumnName, typeof(double));
                                }
                            }
                        }

                        //Step.1 loc < from date                        
                        ArrayList arrOut = new ArrayList();
                        // Rows dated on or after the start date are dropped from the copy. Rows
                        // dated before it, or undated, stay, and their indices go into arrOut.
                        // Because the loop runs backwards, arrOut is in descending order and each
                        // index still equals that row's index in dtResult.
                        for (int i = dtFilter.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dtFilter.Rows[i]["NGAY_HT"].ToString() != "")
                            {
                                if (DateTime.Compare((DateTime)dtFilter.Rows[i]["NGAY_HT"], dtm_tungay) >= 0)
                                {
                                    dtFilter.Rows.RemoveAt(i);
                                }
                                else
                                {
                                    arrOut.Add(i);
                                }
                            }
                            else
                            {
                                arrOut.Add(i);
                            }
                        }


                        // Every column except the value columns is removed, so the summing call
                        // below adds up only values.
                        for (int i = dtFilter.Columns.Count - 1; i >= 0; i--)
                        {
                            if (!arrCoLStillLeft.Contains(dtFilter.Columns[i].ColumnName))
                            {
                                dtFilter.Columns.RemoveAt(i);
                            }
                        }

                        //tinh 2.1. gia tri dong dau tien
                        getDtGroupBy_Sum(dtFilter, 0);

                        //2.2. Ton = nhap - xuat
                        if (dtFilter.Rows.Count > 0)
                        {
                            // All three columns must be among the value columns for the opening
                            // quantity to be computed. They are forced to double before their row
                            // 0 cells are parsed.
                            if (dtFilter.Columns.Contains(pCtu) && dtFilter.Columns.Contains(pcolumssId) && dtFilter.Columns.Contains(cotTon_theoCtu))
                            {
                                if (dtFilter.Columns[pCtu].DataType != typeof(double))
                                {
                                    CSupportForDR.convertColDataType(dtFilter, pCtu, typeof(double));
                                }
                                if (dtFilter.Columns[pcolumssId].DataType != typeof(double))
                                {
                                    CSupportForDR.convertColDataType(dtFilter, pcolumssId, typeof(double));
                                }
                                if (dtFilter.Columns[cotTon_theoCtu].DataType != typeof(double))
                                {
                                    CSupportForDR.convertColDataType(dtFilter, cotTon_theoCtu, typeof(double));
                                }

                                double soNhap = 0d;
                                double soXuat = 0d;

                                if (dtFilter.Rows[0][pCtu].ToString() != "")
                                {
                                    soNhap = Convert.ToDouble(dtFilter.Rows[0][pCtu].ToString());
                                }
                                if (dtFilter.Rows[0][pcolumssId].ToString() != "")
                                {
                                    soXuat = Convert.ToDouble(dtFilter.Rows[0][pcolumssId].ToString());
                                }

                                if (dtFilter.Rows.Count > 0)
                                {
                                    // The opening quantity is "in" minus "out" from the summed row
                                    // 0; for example, 120 and 45 give 75. The chained assignment
                                    // stores 75 both in the 7076 cell and in sl_TonDauKy for the
                                    // running balance. The two source cells are cleared so the
                                    // opening row shows only the balance.
                                    dtFilter.Rows[0][cotTon_theoCtu] = sl_TonDauKy = soNhap - soXuat;
                                    dtFilter.Rows[0][pCtu] = DBNull.Value;
                                    dtFilter.Rows[0][pcolumssId] = DBNull.Value;
                                }
                            }
                        }

                        #region pCtu_TT = ton dau + nhap - xuat
                        // Each prefix gets the padded COLUMNS_ID of the first matching row,
                        // scanning from the bottom. A length of 3 marks a column as found, and the
                        // scan stops once all three are found.
                        string pCtu_TT_NHAP = "C";
                        string pCtu_TT_NHAP_NT = "C";
                        string pCtu_TT_XUAT = "C";


                        for (int i = dtDKsql.Rows.Count - 1; i >= 0; i--)
                        {
                            if (pCtu_TT_NHAP.Length == 3 && pCtu_TT_NHAP_NT.Length == 3 && pCtu_TT_XUAT.Length == 3) { break; }
                            // A match needs both the FIELD_ID and the exact THOI_GIAN text.
                            // THOI_GIAN with any other spacing does not match.
                            if (dtDKsql.Rows[i]["FIELD_ID"].ToString() == "TIEN_TON_DN" && dtDKsql.Rows[i]["THOI_GIAN"].ToString() == "Empty(ngay_ctu)")
                            {
                                if (pCtu_TT_NHAP.Length != 3)
                                {
                                    pCtu_TT_NHAP += dtDKsql.Rows[i]["COLUMNS_ID"].ToString();
                                    if (pCtu_TT_NHAP.Length == 2)
                                    {
                                        pCtu_TT_NHAP = pCtu_TT_NHAP.Insert(1, "0");
                                    }
                                }
                            }
                            else if (dtDKsql.Rows[i]["FIELD_ID"].ToString() == "TIEN_NHAP_VND" && dtDKsql.Rows[i]["THOI_GIAN"].ToString() == "(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)")
                            {
                                if (pCtu_TT_NHAP_NT.Length != 3)
                                {
                                    pCtu_TT_NHAP_NT += dtDKsql.Rows[i]["COLUMNS_ID"].ToString();
                                    if (pCtu_TT_NHAP_NT.Length == 2)
                                    {
                                        pCtu_TT_NHAP_NT = pCtu_TT_NHAP_NT.Insert(1, "0");
                                    }
                                }
                            }
                            else if (dtDKsql.Rows[i]["FIELD_ID"].ToString() == "GIA_VON" || dtDKsql.Rows[i]["FIELD_ID"].ToString() == "TIEN_XUAT_VND")
                            {
                                if (dtDKsql.Rows[i]["THOI_GIAN"].ToString() == "(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)")
                                {
                                    if (pCtu_TT_XUAT.Length != 3)
                                    {
                                        pCtu_TT_XUAT += dtDKsql.Rows[i]["COLUMNS_ID"].ToString();
                                        if (pCtu_TT_XUAT.Length == 2)
                                        {
                                            pCtu_TT_XUAT = pCtu_TT_XUAT.Insert(1, "0");
                                        }
                                    }
                                }
                            }
                        }
                        // The 7077 opening value is TIEN_TON_DN plus TIEN_NHAP_VND minus the "out"
                        // column, all read from the summed row 0. TryParse leaves 0 for a blank or
                        // unparseable cell. Example: 1,000 + 500 − 300 = 1,200. The sum is done in
                        // decimal, then converted to double for sl_TonDauKy_TT.
                        if (cotTon_theoCtu_ThongTu != "" && dtFilter.Rows.Count > 0)
                        {
                            if (dtFilter.Columns.Contains(cotTon_theoCtu_ThongTu))
                            {
                                decimal get_TIEN_TON_DN = 0, get_TIEN_NHAP_VND = 0, get_TIEN_XUAT_VND = 0;
                                if (dtFilter.Columns.Contains(pCtu_TT_NHAP) && dtFilter.Columns.Contains(pCtu_TT_NHAP_NT)
                                    && dtFilter.Columns.Contains(pCtu_TT_XUAT))
                                {
                                    decimal.TryParse(dtFilter.Rows[0][pCtu_TT_NHAP].ToString(), out get_TIEN_TON_DN);
                                    decimal.TryParse(dtFilter.Rows[0][pCtu_TT_NHAP_NT].ToString(), out get_TIEN_NHAP_VND);
                                    decimal.TryParse(dtFilter.Rows[0][pCtu_TT_XUAT].ToString(), out get_TIEN_XUAT_VND);

                                    dtFilter.Rows[0][cotTon_theoCtu_ThongTu] = get_TIEN_TON_DN + get_TIEN_NHAP_VND - get_TIEN_XUAT_VND;
                                    sl_TonDauKy_TT = Convert.ToDouble(dtFilter.Rows[0][cotTon_theoCtu_ThongTu]);

                                    //don gia dau ky = tien ton / so luong ton
                                    if (dtFilter.Columns.Contains(columnIndex_TIEN_TON_DN))
                                    {
                                        // The opening unit price is the 7077 value divided by the
                                        // 7076 quantity; for example, 1,200 / 75 = 16. A zero or
                                        // unparseable quantity writes 0 instead of dividing.
                                        double get_SO_LUONG_TON_DN = 0;
                                        double.TryParse(dtFilter.Rows[0][cotTon_theoCtu].ToString(), out get_SO_LUONG_TON_DN);
                                        if (get_SO_LUONG_TON_DN != 0)
                                        {
                                            dtFilter.Rows[0][columnIndex_TIEN_TON_DN] = Convert.ToDouble(dtFilter.Rows[0][cotTon_theoCtu_ThongTu])
                                                / get_SO_LUONG_TON_DN;
                                        }
                                        else
                                        {
                                            dtFilter.Rows[0][columnIndex_TIEN_TON_DN] = 0;
                                        }

                                    }

                                }
                            }
                        }

                        #endregion
                        // The table name is swapped out while rows are removed, then restored, so
                        // the caller sees the original name.
                        string dtResultTableName = dtResult.TableName;
                        dtResult.TableName = "dtableGoc";
                        //clear rows in dataGoc
                        for (int i = 0; i < arrOut.Count; i++)
                        {
                            // Removes the pre-period rows from the result. Because arrOut is
                            // descending, removing a higher index never shifts a lower one that is
                            // still to be removed.
                            dtResult.Rows.RemoveAt(Convert.ToInt32(arrOut[i].ToString()));
                        }

                        //add to dataGoc                        
                        DataRow dr = dtResult.NewRow();
                        // The opening row gets only the label and the summed value columns, as
                        // text. Its other columns, NGAY_HT included, stay empty, and that is how
                        // the running balances below skip it. It is inserted as the first row.
                        dr["DIEN_GIAI"] = "Tồn đầu kỳ";
                        if (dtFilter.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtFilter.Columns.Count; i++)
                            {
                                dr[dtFilter.Columns[i].ColumnName] = dtFilter.Rows[0][i].ToString();
                            }
                        }
                        dtResult.Rows.InsertAt(dr, 0);

                        //6/09/2020 chuyen lai datatype cua NGAY_HT ve nhu ban dau
                        if (dtResult.Columns["NGAY_HT"].DataType == typeof(DateTime))
                        {
                            CSupportForDR.convertColDataType(dtResult, "NGAY_HT", typeof(string));
                        }

                        dtResult.TableName = dtResultTableName;
                    }
                }
                #endregion

                #region BangKeThuHoiCT  Ton theo semester
                // For kind 3, rows whose every Cxx column is blank or "0" are dropped first. The
                // remaining rows are then sorted ascending by the arrMaNhom columns.
                if (Loaibieu == 3 && dtResult.Rows.Count > 0)
                {
                    //bo row khong co gia tri
                    for (int r = dtResult.Rows.Count - 1; r >= 0; r--)
                    {
                        bool isAllColNull = true;
                        for (int c = 0; c < dtResult.Columns.Count; c++)
                        {
                            string colName = dtResult.Columns[c].ColumnName;
                            //check if one col contain value & exit for
                            if (colName.StartsWith("C") && colName.Length == 3
                                && dtResult.Rows[r][colName].ToString().Trim() != ""
                                && dtResult.Rows[r][colName].ToString().Trim() != "0")
                            {
                                isAllColNull = false;
                                break;
                            }
                        }
                        if (isAllColNull)
                        {
                            dtResult.Rows.RemoveAt(r);
                        }
                    }


                    if (dtResult.Rows.Count > 0)
                    {
                        DataView dview = new DataView(dtResult);
                        string filedSort = "";
                        // Example: arrMaNhom {NHOM1, NHOM2} gives "NHOM1 asc, NHOM2 asc". ToTable
                        // builds a new table, so dtResult is replaced by the sorted copy.
                        for (int i = 0; i < arrMaNhom.Count; i++)
                        {
                            if (i == 0)
                            {
                                filedSort = arrMaNhom[i].ToString() + " asc";
                            }
                            else
                            {
                                filedSort += ", " + arrMaNhom[i].ToString() + " asc";
                            }
                        }
                        dview.Sort = filedSort;
                        dtResult = dview.ToTable().Copy();
                    }

                }
                #endregion

                #region Xu ly NHOM
                // This is the number of group columns placed at the front. It is the offset past
                // them when columns are removed and summed below.
                int tvNodeCount = tvGroup.Nodes.Count;
                //add cot nhom tu truoc den sau
                if (Loaibieu != 2)
                {
                    // Each group node adds a column named after the node at position iNode, so the
                    // group columns lead in tree order. A node's children are read as: [0] the
                    // source field, [1] the start position counted from 1, and [2] the length.
                    // Blank or "0" counts as 0.
                    for (int iNode = 0; iNode < tvGroup.Nodes.Count; iNode++)
                    {

                        string fieleID_i = tvGroup.Nodes[iNode].Name;
                        dtResult.Columns.Add(fieleID_i);
                        dtResult.Columns[fieleID_i].SetOrdinal(iNode);

                        int groupLeft1 = 0, groupLeft2 = 0;
                        if (tvGroup.Nodes[iNode].Nodes[1].Text != "" && tvGroup.Nodes[iNode].Nodes[1].Text != "0")
                        {
                            groupLeft1 = Convert.ToInt32(tvGroup.Nodes[iNode].Nodes[1].Text);
                        }
                        if (tvGroup.Nodes[iNode].Nodes[2].Text != "" && tvGroup.Nodes[iNode].Nodes[2].Text != "0")
                        {
                            groupLeft2 = Convert.ToInt32(tvGroup.Nodes[iNode].Nodes[2].Text);
                        }
                        string fieldID_i = tvGroup.Nodes[iNode].Nodes[0].Text;
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            int beginIndex = 1;
                            if (groupLeft1 != 0)
                            {
                                beginIndex = groupLeft1;
                            }
                            
                            // Example: source "15210001" with start 1 and length 3 gives
                            // Substring(0, 3) = "152". When both numbers are 0, or start plus
                            // length exceeds the value's length, the whole value is used: start 3
                            // and length 2 on "152" gives 5 > 3, so the cell is "152".
                            if ((groupLeft1 == 0 && groupLeft2 == 0) || (beginIndex + groupLeft2 > (dtResult.Rows[iRow][fieldID_i].ToString().Length)))
                            {
                                dtResult.Rows[iRow][fieleID_i] = dtResult.Rows[iRow][fieldID_i].ToString();
                            }
                            else
                            {
                                int startIndex = groupLeft1;
                                if (startIndex > 0)
                                {
                                    startIndex = startIndex - 1;
                                }

                                dtResult.Rows[iRow][fieleID_i] = dtResult.Rows[iRow][fieldID_i].ToString().Substring(startIndex, groupLeft2);
                            }

                        }
                    }
                    if (dtResult.Rows.Count > 0)
                    {
                        // Runs right to left and blanks a group cell that equals the cell to its
                        // left, when both nodes read the same source field. Going right to left
                        // means each comparison still sees the unblanked left value. Indexing by
                        // iNode works because the group columns sit at the front.
                        for (int iNode = tvGroup.Nodes.Count - 1; iNode >= 0; iNode--)
                        {
                            for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                            {
                                if (iNode > 0)
                                {
                                    if (dtResult.Rows[iRow][iNode].ToString() == dtResult.Rows[iRow][iNode - 1].ToString()
                                         && tvGroup.Nodes[iNode].Nodes[0].Text == tvGroup.Nodes[iNode - 1].Nodes[0].Text)
                                    {
                                        //repeated
                                        dtResult.Rows[iRow][iNode] = "";
                                    }
                                }
                            }
                        }
                    }

                    //Remove col Ghi Nhom
                    for (int iCol = arrMaNhom.Count - 1; iCol >= 0; iCol--)
                    {
                        // Removes arrMaNhom.Count columns that sit right after the tvNodeCount
                        // group columns. The highest position goes first so lower positions don't
                        // shift.
                        dtResult.Columns.RemoveAt(tvNodeCount + iCol);
                    }

                    if (dtResult.Rows.Count == 0)
                    {
                        // An empty result is returned here. This skips summary columns, formulas,
                        // formatting and the dtBangsolieu copy.
                        return dtResult;
                    }

                    //Group Sum by NHOM1 and NHOM2
                    if (arrMaNhom.Count >= 2)
                    {
                        // Summing starts at column tvNodeCount and runs only when arrMaNhom has at
                        // least two entries.
                        getDtGroupBy_Sum(dtResult, tvNodeCount);
                    }
                }
                else if (Loaibieu == 2 && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                {
                    //multi col
                    for (int iNode = 0; iNode < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; iNode++)
                    {

                        // Kind 2 builds its leading group columns the same way from
                        // tvGroup_NHOM_Sochitiet, using the same substring rule and the same
                        // blanking of repeats.
                        string fieleID_i = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Name;
                        dtResult.Columns.Add(fieleID_i);
                        dtResult.Columns[fieleID_i].SetOrdinal(iNode);

                        int groupLeft1 = 0, groupLeft2 = 0;
                        if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[1].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[1].Text != "0")
                        {
                            groupLeft1 = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[1].Text);
                        }
                        if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[2].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[2].Text != "0")
                        {
                            groupLeft2 = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[2].Text);
                        }
                        string fieldID_i = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[0].Text;
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            int beginIndex = 1;
                            if (groupLeft1 != 0)
                            {
                                beginIndex = groupLeft1;
                            }

                            if ((groupLeft1 == 0 && groupLeft2 == 0) || (beginIndex + groupLeft2 > (dtResult.Rows[iRow][fieldID_i].ToString().Length)))
                            {
                                dtResult.Rows[iRow][fieleID_i] = dtResult.Rows[iRow][fieldID_i].ToString();
                            }
                            else
                            {
                                int startIndex = groupLeft1;
                                if (startIndex > 0)
                                {
                                    startIndex = startIndex - 1;
                                }

                                dtResult.Rows[iRow][fieleID_i] = dtResult.Rows[iRow][fieldID_i].ToString().Substring(startIndex, groupLeft2);
                            }

                        }
                    }

                    if (dtResult.Rows.Count > 0)
                    {
                        for (int iNode = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; iNode >= 0; iNode--)
                        {
                            for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                            {
                                if (iNode > 0)
                                {
                                    if (dtResult.Rows[iRow][iNode].ToString() == dtResult.Rows[iRow][iNode - 1].ToString()
                                         && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode].Nodes[0].Text == frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iNode - 1].Nodes[0].Text)
                                    {
                                        //repeated
                                        dtResult.Rows[iRow][iNode] = "";
                                    }
                                }
                            }
                        }
                    }

                    //Remove col Ghi Nhom
                    for (int iCol = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; iCol >= 0; iCol--)
                    {
                        // The source field of each of these groups is then dropped. The exception
                        // is the field read by tvGroup's first node, because the per-code split
                        // below still filters on it.
                        string usedFieldID = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[iCol].Nodes[0].Text;
                        if (dtResult.Columns.Contains(usedFieldID))
                        {
                            if (tvGroup.Nodes.Count == 0 || tvGroup.Nodes[0].Nodes[0].Text != usedFieldID)
                            {
                                dtResult.Columns.Remove(usedFieldID);
                            }
                        }
                    }
                }

                #endregion

                #region AddColumns from dtDK
                if (Loaibieu == 2)
                {
                    #region 20201027 add back 2 cot ton neu bi remove
                    if (cotTon_theoCtu != "")
                    {
                        // For kind 2 the saved 7076 and 7077 rows are put back into dtDKsql at
                        // their stored positions, 7076 first. When dtDKsql is m_dtDieukien, that
                        // shared table gets the rows back as well.
                        dtDKsql.Rows.InsertAt(dr_cotTon_theoCtu, indexdr_cotTon_theoCtu);
                    }
                    if (cotTon_theoCtu_ThongTu != "")
                    {
                        dtDKsql.Rows.InsertAt(dr_cotTon_theoCtu_ThongTu, indexdr_cotTon_theoCtu_ThongTu);
                    }
                    #endregion
                }

                if (Loaibieu == 2 && dtResult.Rows.Count == 0)
                {
                    // Kind 2 with no rows returns here, before the per-code split, the summary
                    // columns and the formatting.
                    return dtResult;
                }

                #region Tach cot theo ma nhom
                // arrMa is an instance list. It is refilled below only for kind 2 with exactly one
                // group node; in every other case it is left empty after this call.
                arrMa.Clear();
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1 && dtResult.Rows.Count > 0)
                {
                    // For kind 2 with a single group node, rows are split into one value column
                    // per distinct code of the group's source field. When the node's length child
                    // is set, a code is a prefix of doDaiNhom characters instead.
                    string fieldID_nhom = tvGroup.Nodes[0].Nodes[0].Text;
                    string colNhom = tvGroup.Nodes[0].Name;
                    ArrayList arrMaKhongNhom = new ArrayList();
                    DataTable dtKhongNhom = dtResult.Clone();
                    int doDaiNhom = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        doDaiNhom = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }

                    if (doDaiNhom == 0)
                    {
                        // With no length set, each distinct full value becomes a code, kept in
                        // order of appearance until the sort below.
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            if (!arrMa.Contains(dtResult.Rows[iRow][fieldID_nhom].ToString()))
                            {
                                arrMa.Add(dtResult.Rows[iRow][fieldID_nhom].ToString());
                            }
                        }
                    }
                    else if (doDaiNhom > 0)
                    {
                        //dong co nhom
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            // Rows with a non-blank group cell supply the codes. With doDaiNhom 3,
                            // "15210001" gives "152"; a value shorter than 3 characters is taken
                            // whole.
                            if (dtResult.Rows[iRow][colNhom].ToString().Trim() != "")
                            {
                                string maRow = dtResult.Rows[iRow][fieldID_nhom].ToString();
                                if (doDaiNhom <= maRow.Length && !arrMa.Contains(maRow.Substring(0, doDaiNhom)))
                                {
                                    arrMa.Add(maRow.Substring(0, doDaiNhom));
                                }
                                else if (doDaiNhom > maRow.Length && !arrMa.Contains(maRow))
                                {
                                    arrMa.Add(maRow);
                                }
                                else if (maRow == "" && !arrMa.Contains(""))
                                {
                                    arrMa.Add("");
                                }
                            }
                        }
                        //dong khong co nhom
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            // Rows with a blank group cell whose prefix is not among the codes are
                            // collected separately. They get no column of their own and are
                            // appended to the joined result as extra rows.
                            if (dtResult.Rows[iRow][colNhom].ToString().Trim() == "")
                            {
                                string maRow = dtResult.Rows[iRow][fieldID_nhom].ToString();
                                if (doDaiNhom <= maRow.Length && !arrMa.Contains(maRow.Substring(0, doDaiNhom)) && !arrMaKhongNhom.Contains(maRow.Substring(0, doDaiNhom)))
                                {
                                    arrMaKhongNhom.Add(maRow.Substring(0, doDaiNhom));
                                }
                                else if (doDaiNhom > maRow.Length && !arrMa.Contains(maRow) && !arrMaKhongNhom.Contains(maRow))
                                {
                                    arrMaKhongNhom.Add(maRow);
                                }
                            }
                        }

                        string dieuKienKhongNhom = "";
                        for (int iMa = 0; iMa < arrMaKhongNhom.Count; iMa++)
                        {
                            if (iMa == 0)
                            {
                                // Builds an OR filter over those prefixes, such as
                                // "substring(F,1,3) = '153' or substring(F,1,3) = '154'", where F
                                // is the source field. When there is no prefix, dtKhongNhom is
                                // left with no rows, so no extra rows are appended.
                                dieuKienKhongNhom += "substring(" + fieldID_nhom + ",1," + doDaiNhom + ") = '" + arrMaKhongNhom[iMa].ToString() + "'";
                            }
                            else
                            {
                                dieuKienKhongNhom += " or substring(" + fieldID_nhom + ",1," + doDaiNhom + ") = '" + arrMaKhongNhom[iMa].ToString() + "'";
                            }
                        }
                        if (dieuKienKhongNhom == "")
                        {
                            dtKhongNhom.Rows.Clear();
                        }
                        else
                        {
                            dtKhongNhom = CSupportForDR.SelectDataTable(dtResult, dieuKienKhongNhom, "");
                        }
                    }
                    // Sorting makes the column numbers follow code order; an empty code sorts
                    // first.
                    arrMa.Sort();

                    if (!frmRpViewer.isBCTH_TonTheokho)
                    {
                        // The group column is moved to the end and copied into [temp]. Each code
                        // then gets a filtered table with [temp] renamed C31, C32 and so on, in
                        // code order, and htTableName_ColName records the code-to-column pairs.
                        // Example: codes "", "152" and "153" give [empty] as C31, 152 as C32 and
                        // 153 as C33.
                        if (dtResult.Columns[colNhom].Ordinal != dtResult.Columns.Count - 1)
                        {
                            dtResult.Columns[colNhom].SetOrdinal(dtResult.Columns.Count - 1);
                        }
                        string tempCol = "[temp]";
                        dtResult.Columns.Add(tempCol);
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            dtResult.Rows[iRow][tempCol] = dtResult.Rows[iRow][colNhom].ToString();
                        }

                        DataSet dsTheoMa = new DataSet();
                        htTableName_ColName.Clear();
                        for (int iMa = 0; iMa < arrMa.Count; iMa++)
                        {
                            DataTable tableMa = new DataTable();
                            if (arrMa[iMa].ToString() == "")
                            {
                                // An empty code matches empty or null values. It is renamed
                                // "[empty]" in arrMa, and that name then serves as table name and
                                // key.
                                tableMa = CSupportForDR.SelectDataTable(dtResult, fieldID_nhom + " = '' or " + fieldID_nhom + " is null", "");
                                arrMa[iMa] = "[empty]";
                            }
                            else if (doDaiNhom > 0)
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, "substring(" + fieldID_nhom + ",1," + doDaiNhom + ") = '" + arrMa[iMa].ToString() + "'", "");
                            }
                            else if (doDaiNhom == 0)
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, fieldID_nhom + " = '" + arrMa[iMa].ToString() + "'", "");
                            }
                            tableMa.TableName = arrMa[iMa].ToString();
                            tableMa.Columns[tempCol].ColumnName = "C" + (iMa + 31).ToString();
                            htTableName_ColName.Add(arrMa[iMa].ToString(), "C" + (iMa + 31).ToString());
                            dsTheoMa.Tables.Add(tableMa);
                        }
                        if (dsTheoMa.Tables.Count > 0)
                        {
                            // The per-code tables are passed to JoinTables, which forms the new
                            // dtResult. The ungrouped rows are then copied in by column name as
                            // text, so each of their columns must exist in the joined table.
                            dtResult = dataHelper.JoinTables(dsTheoMa);
                            for (int iRow = 0; iRow < dtKhongNhom.Rows.Count; iRow++)
                            {
                                DataRow drKhongNhom = dtResult.NewRow();
                                for (int iCol = 0; iCol < dtKhongNhom.Columns.Count; iCol++)
                                {
                                    drKhongNhom[dtKhongNhom.Columns[iCol].ColumnName] = dtKhongNhom.Rows[iRow][iCol].ToString();
                                }
                                dtResult.Rows.Add(drKhongNhom);
                            }
                        }
                        if (dtResult.Columns.Contains(tempCol))
                        {
                            dtResult.Columns.Remove(tempCol);
                        }
                    }
                    else if (frmRpViewer.isBCTH_TonTheokho)
                    {
                        //cot so luong theo kho
                        if (dtResult.Columns[colNhom].Ordinal != dtResult.Columns.Count - 1)
                        {
                            dtResult.Columns[colNhom].SetOrdinal(dtResult.Columns.Count - 1);
                        }
                        string tempCol = "[temp]";
                        dtResult.Columns.Add(tempCol);
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            dtResult.Rows[iRow][tempCol] = dtResult.Rows[iRow][colNhom].ToString();
                        }

                        DataSet dsTheoMa = new DataSet();
                        for (int iMa = 0; iMa < arrMa.Count; iMa++)
                        {
                            DataTable tableMa = new DataTable();
                            // "[empty]" is accepted as well, because an earlier pass may already
                            // have renamed the empty code.
                            if (arrMa[iMa].ToString() == "" || arrMa[iMa].ToString() == "[empty]")
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, fieldID_nhom + " = '' or " + fieldID_nhom + " is null", "");
                                arrMa[iMa] = "[empty]";
                            }
                            else if (doDaiNhom > 0)
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, "substring(" + fieldID_nhom + ",1," + doDaiNhom + ") = '" + arrMa[iMa].ToString() + "'", "");
                            }
                            else if (doDaiNhom == 0)
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, fieldID_nhom + " = '" + arrMa[iMa].ToString() + "'", "");
                            }
                            tableMa.TableName = arrMa[iMa].ToString();
                            tableMa.Columns[tempCol].ColumnName = "C" + (2 * iMa + 31).ToString();
                            dsTheoMa.Tables.Add(tableMa);
                        }
                        if (dsTheoMa.Tables.Count > 0)
                        {
                            dtResult = dataHelper.JoinTables(dsTheoMa);
                            for (int iRow = 0; iRow < dtKhongNhom.Rows.Count; iRow++)
                            {
                                DataRow drKhongNhom = dtResult.NewRow();
                                for (int iCol = 0; iCol < dtKhongNhom.Columns.Count; iCol++)
                                {
                                    drKhongNhom[dtKhongNhom.Columns[iCol].ColumnName] = dtKhongNhom.Rows[iRow][iCol].ToString();
                                }
                                dtResult.Rows.Add(drKhongNhom);
                            }
                        }
                        if (dtResult.Columns.Contains(tempCol))
                        {
                            dtResult.Columns.Remove(tempCol);
                        }

                        //cot tien ton theo kho
                        if (dtResult.Columns[tienTon_CotHienPheDT].Ordinal != dtResult.Columns.Count - 1)
                        {
                            dtResult.Columns[tienTon_CotHienPheDT].SetOrdinal(dtResult.Columns.Count - 1);
                        }
                        tempCol = "[temp]";
                        dtResult.Columns.Add(tempCol);
                        for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                        {
                            dtResult.Rows[iRow][tempCol] = dtResult.Rows[iRow][tienTon_CotHienPheDT].ToString();
                        }

                        dsTheoMa = new DataSet();
                        // Cleared before this pass only, so htTableName_ColName ends up holding
                        // the even columns.
                        htTableName_ColName.Clear();
                        for (int iMa = 0; iMa < arrMa.Count; iMa++)
                        {
                            DataTable tableMa = new DataTable();
                            if (arrMa[iMa].ToString() == "" || arrMa[iMa].ToString() == "[empty]")
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, fieldID_nhom + " = '' or " + fieldID_nhom + " is null", "");
                                arrMa[iMa] = "[empty]";
                            }
                            else if (doDaiNhom > 0)
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, "substring(" + fieldID_nhom + ",1," + doDaiNhom + ") = '" + arrMa[iMa].ToString() + "'", "");
                            }
                            else if (doDaiNhom == 0)
                            {
                                tableMa = CSupportForDR.SelectDataTable(dtResult, fieldID_nhom + " = '" + arrMa[iMa].ToString() + "'", "");
                            }
                            tableMa.TableName = arrMa[iMa].ToString();
                            tableMa.Columns[tempCol].ColumnName = "C" + (2 * iMa + 32).ToString();
                            htTableName_ColName.Add(arrMa[iMa].ToString(), "C" + (2 * iMa + 32).ToString());
                            dsTheoMa.Tables.Add(tableMa);
                        }
                        if (dsTheoMa.Tables.Count > 0)
                        {
                            dtResult = dataHelper.JoinTables(dsTheoMa);
                            for (int iRow = 0; iRow < dtKhongNhom.Rows.Count; iRow++)
                            {
                                DataRow drKhongNhom = dtResult.NewRow();
                                for (int iCol = 0; iCol < dtKhongNhom.Columns.Count; iCol++)
                                {
                                    drKhongNhom[dtKhongNhom.Columns[iCol].ColumnName] = dtKhongNhom.Rows[iRow][iCol].ToString();
                                }
                                dtResult.Rows.Add(drKhongNhom);
                            }
                        }
                        if (dtResult.Columns.Contains(tempCol))
                        {
                            dtResult.Columns.Remove(tempCol);
                        }
                    }
                }

                if (frmRpViewer.isBCTH_TonTheokho)
                {
                    // For isBCTH_TonTheokho, the dtDKsummary row whose FIELD_ID equals the first
                    // group node's name is copied, with FIELD_ID set to tienTon_CotHienPheDT. This
                    // gives that column its own summary entry; nothing is added when no row
                    // matches.
                    string nhomTon = tvGroup.Nodes[0].Name;
                    int indexNhomTon = -1;
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == nhomTon)
                        {
                            indexNhomTon = i;
                            break;
                        }
                    }
                    if (indexNhomTon != -1)
                    {
                        DataRow drTienTon = dtDKsummary.NewRow();
                        drTienTon.ItemArray = dtDKsummary.Rows[indexNhomTon].ItemArray;
                        drTienTon["FIELD_ID"] = tienTon_CotHienPheDT;
                        dtDKsummary.Rows.Add(drTienTon);
                    }
                }

                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    // For kind 2 with groups, every column numbered above 30 gets a dtDKsummary
                    // row copied from the first group node's entry. When no entry matches, the
                    // copy has a new row's default values. Under phanheKT "VTHH", these columns
                    // also join the numeric list, so they are formatted as numbers.
                    string nhomDauTien = tvGroup.Nodes[0].Name;
                    DataRow drNhomDauTien = dtDKsummary.NewRow();
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == nhomDauTien)
                        {
                            drNhomDauTien.ItemArray = dtDKsummary.Rows[i].ItemArray;
                            break;
                        }
                    }
                    //cac cot C31 tro len sinh ra khi tach theo ma nhom
                    for (int i = 0; i < dtResult.Columns.Count; i++)
                    {
                        if (dtResult.Columns[i].ColumnName.StartsWith("C") && dtResult.Columns[i].ColumnName.Length == 3
                            && Convert.ToInt32(dtResult.Columns[i].ColumnName.Substring(1)) > 30)
                        {
                            DataRow drCotNhom = dtDKsummary.NewRow();
                            drCotNhom.ItemArray = drNhomDauTien.ItemArray;
                            drCotNhom["FIELD_ID"] = dtResult.Columns[i].ColumnName;
                            if (frmRpViewer.phanheKT == "VTHH" && !frmRpViewer.arrCotCisNumber.Contains(dtResult.Columns[i].ColumnName))
                            {
                                frmRpViewer.arrCotCisNumber.Add(dtResult.Columns[i].ColumnName);
                            }
                            dtDKsummary.Rows.Add(drCotNhom);
                        }
                    }
                }
                #endregion

                ArrayList addCol = new ArrayList();
                if (Loaibieu == 2)
                {
                    // existCount counts columns that are neither Cxx nor start with NHOM. It is
                    // part of the position offset for summary columns when tvGroup_NHOM_Sochitiet
                    // has nodes.
                    int existCount = 0;
                    int nhomForPhanLoai = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count;
                    for (int i = 0; i < dtResult.Columns.Count; i++)
                    {
                        //cot khong phai Cxx va khong phai NHOM la co san
                        if (!dtResult.Columns[i].ColumnName.StartsWith("C") || dtResult.Columns[i].ColumnName.Length != 3)
                        {
                            if (!dtResult.Columns[i].ColumnName.StartsWith("NHOM"))
                            {
                                existCount++;
                            }
                        }
                    }
                    // Each dtDKsummary FIELD_ID gets a column unless one with that name already
                    // exists past the group columns. Its position is iSummary plus the group count
                    // plus existCount. Example: with 1 group node and 2 plain columns, the first
                    // summary column goes to position 3.
                    for (int iSummary = 0; iSummary < dtDKsummary.Rows.Count; iSummary++)
                    {
                        string usedFieldName = dtDKsummary.Rows[iSummary]["FIELD_ID"].ToString();

                        //20201008 neu co ton tai cot da su dung thi ko su dung
                        bool isExistField = false;
                        for (int i = nhomForPhanLoai; i < dtResult.Columns.Count; i++)
                        {
                            if (dtResult.Columns[i].ColumnName == usedFieldName)
                            {
                                isExistField = true;
                                break;
                            }
                        }
                        if (!isExistField)
                        {
                            dtResult.Columns.Add(usedFieldName);

                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                            {
                                dtResult.Columns[usedFieldName].SetOrdinal(iSummary + nhomForPhanLoai + existCount);
                            }
                            else
                            {
                                dtResult.Columns[usedFieldName].SetOrdinal(iSummary);
                            }
                            addCol.Add(usedFieldName);
                        }
                    }
                }
                else
                {
                    // Other kinds place summary columns right after the tvGroup columns, at
                    // iSummary plus the node count, or at iSummary when there are no groups.
                    for (int iSummary = 0; iSummary < dtDKsummary.Rows.Count; iSummary++)
                    {
                        string usedFieldName = dtDKsummary.Rows[iSummary]["FIELD_ID"].ToString();

                        //20201008 neu co ton tai cot da su dung thi ko su dung
                        bool isExistField = false;
                        for (int i = tvGroup.Nodes.Count; i < dtResult.Columns.Count; i++)
                        {
                            if (dtResult.Columns[i].ColumnName == usedFieldName)
                            {
                                isExistField = true;
                                break;
                            }
                        }
                        if (!isExistField)
                        {
                            dtResult.Columns.Add(usedFieldName);
                            if (tvGroup.Nodes.Count > 0)
                            {
                                dtResult.Columns[usedFieldName].SetOrdinal(iSummary + tvGroup.Nodes.Count);
                            }
                            else
                            {
                                dtResult.Columns[usedFieldName].SetOrdinal(iSummary);
                            }
                            addCol.Add(usedFieldName);
                        }
                    }
                }

                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    // Called with true before the formulas are evaluated and with false after
                    // them. Kinds 4 and 5 skip both calls.
                    getTableSource_daSosanh(dtDKsummary, dtResult, true);
                }
                #endregion

                // Rebuilt on each call. It lists the formula columns that add or subtract a column
                // whose FIELD_ID starts with SL_, so the formatting step gives them quantity
                // decimals.
                _listCotSoluong.Clear();

                //22. getTableSource_daCongThucTuTruong                
                string[] strArray = { "+", "-", "*", "/" };
                ArrayList arrCongThuc = new ArrayList(strArray);

                for (int dkRow_i = 0; dkRow_i < dtDKsummary.Rows.Count; dkRow_i++)
                {
                    // CONGTRUCOT holds a formula over Cxx columns and integer literals, and its
                    // result goes to the column named by FIELD_ID. Parentheses are stripped and
                    // the formula is evaluated strictly left to right, with no operator
                    // precedence: "C05+C06*2" with values 3 and 4 gives (3+4)*2 = 14.
                    string congthuc_i = dtDKsummary.Rows[dkRow_i]["CONGTRUCOT"].ToString();
                    string fieldID_cthuc = dtDKsummary.Rows[dkRow_i]["FIELD_ID"].ToString();

                    //Loc dau ngoac
                    congthuc_i = congthuc_i.Replace("(", "");
                    congthuc_i = congthuc_i.Replace(")", "");

                    if (congthuc_i != "")
                    {
                        if (congthuc_i.Contains("+") || congthuc_i.Contains("-")
                            || congthuc_i.Contains("*") || congthuc_i.Contains("/"))
                        {
                            // A leading minus gets a 0 in front so the first operand is a number:
                            // "-C05+C06" becomes "0-C05+C06", with operands 0, C05 and C06 and
                            // operators - and +.
                            if (congthuc_i.Trim().StartsWith("-"))
                            {
                                congthuc_i = "0" + congthuc_i.Trim();
                            }
                            string[] splitArray = congthuc_i.Split(strArray, StringSplitOptions.RemoveEmptyEntries);                                                       
                            // RemoveEmptyEntries drops blanks between operators. One fewer
                            // operator slot than operands is allocated.
                            string[] congthucArray = new string[splitArray.Length - 1];

                            // Only plain +/- formulas are checked. Once an operand maps to a
                            // FIELD_ID starting with SL_, the target column is recorded once and
                            // the scan stops.
                            if (!congthuc_i.Contains("*") && !congthuc_i.Contains("/"))
                            {
                                for (int idtable = 0; idtable < splitArray.Length; idtable++)
                                {                                    
                                    if (frmRpViewer.htFieldID_VTHH.ContainsKey(splitArray[idtable]))
                                    {
                                        if (frmRpViewer.htFieldID_VTHH[splitArray[idtable]].ToString().StartsWith("SL_"))
                                        {
                                            if (_listCotSoluong.Contains(fieldID_cthuc))
                                            {
                                                break;
                                            }
                                            _listCotSoluong.Add(fieldID_cthuc);

                                            //goi break de khi tap(+-) co nhieu FIELD_ID chi tinh so luong
                                            break;
                                        }
                                    }
                                }
                            }

                            int cOperator_i = 0;
                            // Operators are collected in the order they appear, so the n-th
                            // operator joins operand n and operand n+1.
                            for (int ik = 0; ik < congthuc_i.Length; ik++)
                            {
                                if (arrCongThuc.Contains(congthuc_i[ik].ToString()))
                                {
                                    congthucArray[cOperator_i] = congthuc_i[ik].ToString();
                                    cOperator_i++;
                                }
                            }

                            //33. xu ly tung row trong result
                            for (int iRow = 0; iRow < dtResult.Rows.Count; iRow++)
                            {
                                double tamt_ketqua = 0;
                                for (int itongtru = 0; itongtru < splitArray.Length; itongtru++)
                                {
                                    string stringSoHang = "";
                                    // An operand that doesn't start with C and passes isNumberInt
                                    // is used as a literal. Anything else is read as a column of
                                    // the current row.
                                    if (!splitArray[itongtru].Trim().StartsWith("C") && CSupportForDR.isNumberInt(splitArray[itongtru].Trim()))
                                    {
                                        stringSoHang = splitArray[itongtru].Trim();
                                    }
                                    else
                                    {
                                        stringSoHang = dtResult.Rows[iRow][splitArray[itongtru].Trim()].ToString();
                                    }

                                    if (itongtru == 0)
                                    {
                                        // A blank operand counts as 0, except as a divisor, where
                                        // it counts as 1.
                                        tamt_ketqua = Convert.ToDouble(stringSoHang != "" ? stringSoHang : "0");
                                    }
                                    else
                                    {
                                        char cOperator1 = Convert.ToChar(congthucArray[itongtru - 1]);
                                        switch (cOperator1)
                                        {
                                            case '+':
                                                tamt_ketqua += Convert.ToDouble(stringSoHang != "" ? stringSoHang : "0");
                                                break;
                                            case '-':
                                                tamt_ketqua -= Convert.ToDouble(stringSoHang != "" ? stringSoHang : "0");
                                                break;
                                            case '*':
                                                tamt_ketqua *= Convert.ToDouble(stringSoHang != "" ? stringSoHang : "0");
                                                break;
                                            case '/':
                                                tamt_ketqua /= Convert.ToDouble(stringSoHang != "" ? stringSoHang : "1");
                                                break;
                                        }
                                    }

                                }
                                // The result is written as text into the target column, replacing
                                // whatever value it held.
                                dtResult.Rows[iRow][fieldID_cthuc] = tamt_ketqua.ToString();
                            }
                        }
                    }
                } //23. end congthuc

                #region 20201027 so sanh xong xoa di
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtResult, false);
                }
                #endregion

                //Step10. Modify col data type
                for (int i = 0; i < dtResult.Columns.Count; i++)
                {
                    string colName = dtResult.Columns[i].ColumnName;
                    if (colName.Length == 3 && colName.StartsWith("C"))
                    {
                        continue;//C31,C32               
                    }
                    // Non-Cxx columns whose names start with NGAY_ become DateTime. The length
                    // test keeps Substring from throwing on names shorter than five characters.
                    if (colName.Length >= 5 && colName.Substring(0, 5) == "NGAY_")
                    {
                        CSupportForDR.convertColDataType(dtResult, colName, typeof(DateTime));
                    }

                }

                #region Step24. xu ly Order by
                // While sorting, the Cxx columns in arrOrderCol and CTNX_ID/HDNX_ID are switched
                // to Int64 so they order by value; as text, "10" sorts before "9". The
                // two-argument convertColDataType switches them back afterwards.
                if (strSortCol != "")
                {
                    for (int i = 0; i < dtResult.Columns.Count; i++)
                    {
                        string colNameResult = dtResult.Columns[i].ColumnName;

                        if (colNameResult.StartsWith("C") && colNameResult.Length == 3 && arrOrderCol.Contains(colNameResult))
                        {
                            CSupportForDR.convertColDataType(dtResult, dtResult.Columns[i].ColumnName, typeof(Int64));
                        }
                        //201020 add more ORDER BY
                        if (colNameResult == "CTNX_ID" || colNameResult == "HDNX_ID")
                        {
                            CSupportForDR.convertColDataType(dtResult, dtResult.Columns[i].ColumnName, typeof(Int64));
                        }
                    }

                    if (strSortCol.Contains("CHI_TIEU") && !dtResult.Columns.Contains("CHI_TIEU") && dtResult.Columns.Contains("DIEN_GIAI"))
                    {
                        // A sort on CHI_TIEU falls back to DIEN_GIAI when only that column exists.
                        strSortCol = strSortCol.Replace("CHI_TIEU", "DIEN_GIAI");
                    }

                    //loai bao cao so chi tiet
                    if (Loaibieu == 2)
                    {
                        // Kind 2 appends tie-breakers to the sort: CTKT_NN_ID if present,
                        // otherwise CTNX_ID then HDNX_ID.
                        if (dtResult.Columns.Contains("CTKT_NN_ID"))
                        {
                            strSortCol += ", CTKT_NN_ID asc";
                        }
                        else if (dtResult.Columns.Contains("CTNX_ID") && dtResult.Columns.Contains("HDNX_ID"))
                        {
                            strSortCol += ", CTNX_ID, HDNX_ID asc";
                        }

                    }
                    if (dtResult.Rows.Count > 0)
                    {
                        #region Sort chinh
                        DataView dview = new DataView(dtResult);
                        dview.Sort = strSortCol;
                        dtResult = dview.ToTable().Copy();
                        #endregion
                    }

                    //modify col datatype back
                    for (int i = 0; i < arrOrderCol.Count; i++)
                    {
                        if (arrOrderCol[i].ToString().StartsWith("C") && arrOrderCol[i].ToString().Length == 3)
                        {
                            CSupportForDR.convertColDataType(dtResult, arrOrderCol[i].ToString());
                        }
                    }

                    if (dtResult.Columns.Contains("CTNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtResult, "CTNX_ID");
                    }
                    if (dtResult.Columns.Contains("HDNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtResult, "HDNX_ID");
                    }
                }
                else if (Loaibieu == 2)
                {
                    // Without a sort expression, kind 2 still orders by the same tie-breaker
                    // columns.
                    if (dtResult.Columns.Contains("CTKT_NN_ID"))
                    {
                        strSortCol = "CTKT_NN_ID asc";
                    }
                    else if (dtResult.Columns.Contains("CTNX_ID") && dtResult.Columns.Contains("HDNX_ID"))
                    {
                        strSortCol = "CTNX_ID, HDNX_ID asc";
                        CSupportForDR.convertColDataType(dtResult, "CTNX_ID", typeof(Int64));
                        CSupportForDR.convertColDataType(dtResult, "HDNX_ID", typeof(Int64));
                    }

                    if (dtResult.Rows.Count > 0 && strSortCol != "")
                    {
                        DataView dview = new DataView(dtResult);
                        dview.Sort = strSortCol;
                        dtResult = dview.ToTable().Copy();
                    }
                    if (dtResult.Columns.Contains("CTNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtResult, "CTNX_ID");
                    }
                    if (dtResult.Columns.Contains("HDNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtResult, "HDNX_ID");
                    }
                }
                #endregion

                #region Danh sach cot duoc quy doi
                // Despite its name, this list holds the columns divided below. These are numeric
                // columns with no FIELD_ID mapping, or whose field doesn't start with SL_, TYLE or
                // THUE_XUAT. The 7076 column is then removed from it, and so is C08 for template
                // S23-H.
                List<string> listCannotChange_VTHH = new List<string>();

                for (int i = 0; i < frmRpViewer.arrCotCisNumber.Count; i++)
                {
                    if (!frmRpViewer.htFieldID_VTHH.ContainsKey(frmRpViewer.arrCotCisNumber[i].ToString()) || (!frmRpViewer.htFieldID_VTHH[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("SL_")
                        && !frmRpViewer.htFieldID_VTHH[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("TYLE") 
                        && !frmRpViewer.htFieldID_VTHH[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("THUE_XUAT")))                        
                    {
                        listCannotChange_VTHH.Add(frmRpViewer.arrCotCisNumber[i].ToString());
                    }
                }

                if (cotTon_theoCtu != "" && listCannotChange_VTHH.Contains(cotTon_theoCtu))
                {
                    listCannotChange_VTHH.Remove(cotTon_theoCtu);
                }
                if (Ma_MauBC == "S23-H" && listCannotChange_VTHH.Contains("C08"))
                {
                    listCannotChange_VTHH.Remove("C08");
                }
                #endregion

                //Phuc vu cho bao cao ngoai te
                #region if_tygiaNT
                if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtResult.Columns.Count; j++)
                        {
                            string colName = dtResult.Columns[j].ColumnName;
                            if (listCannotChange_VTHH.Contains(colName) && colName.StartsWith("C") && colName.Length == 3)
                            {
                                string giatri = dtResult.Rows[i][j].ToString().Replace(" ", "");
                                if (giatri != "")
                                {
                                    double soTien = Convert.ToDouble(giatri);
                                    dtResult.Rows[i][j] = (soTien / frmRpViewer.tygiaNT).ToString();

                                }
                            }
                        }
                    }
                }
                #endregion


                #region if donvitinh 27/6
                // Every listed cell is divided by donvitinh when it isn't 1; for example,
                // 5,000,000 with 1,000 gives 5,000. This runs after the tygiaNT step, so the two
                // divisions stack.
                if (frmRpViewer.donvitinh != 1)
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtResult.Columns.Count; j++)
                        {
                            string colName = dtResult.Columns[j].ColumnName;
                            if (listCannotChange_VTHH.Contains(colName) && colName.StartsWith("C") && colName.Length == 3)
                            {
                                string giatri = dtResult.Rows[i][j].ToString().Replace(" ", "");
                                if (giatri != "")
                                {
                                    double soTien = Convert.ToDouble(giatri);
                                    dtResult.Rows[i][j] = (soTien / frmRpViewer.donvitinh).ToString();

                                }
                            }
                        }
                    }
                }
                #endregion


                #region 20200731 ton luy ke theo chung tu
                if (Loaibieu == 2)
                {
                    // Builds the running balance in the 7076 column. Starting from the opening
                    // value, each dated row adds its "in" column and subtracts its "out" column.
                    // Example: 75, then +10, then −5 gives 85 and then 80. Rows without NGAY_HT,
                    // such as the opening row, are skipped and keep their value.
                    if (cotTon_theoCtu != "" && pCtu != "" && pcolumssId != "")
                    {
                        double sl_TonDauKi_Temp = sl_TonDauKy;

                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            if (dtResult.Rows[i]["NGAY_HT"].ToString() != "")
                            {
                                double soNhap = Convert.ToDouble(dtResult.Rows[i][pCtu].ToString().Trim() != "" ? (dtResult.Rows[i][pCtu].ToString().Replace(" ", "")) : "0");
                                double soXuat = Convert.ToDouble(dtResult.Rows[i][pcolumssId].ToString().Trim() != "" ? (dtResult.Rows[i][pcolumssId].ToString().Replace(" ", "")) : "0");

                                sl_TonDauKi_Temp += soNhap - soXuat;
                                dtResult.Rows[i][cotTon_theoCtu] = sl_TonDauKi_Temp.ToString();
                            }
                        }
                    }

                }
                #endregion
                #region 20200731 ton luy ke theo thong tu
                if (Loaibieu == 2)
                {
                    if (cotTon_theoCtu_ThongTu != "" && pCtu_TT != "" && pcolumssId_TT != "")
                    {
                        // The 7077 opening value was computed before scaling. It is divided here
                        // by the same factors when pCtu_TT is among the scaled columns, so it
                        // matches the already divided row values it is added to.
                        double sl_TonDauKi_Temp_TT = sl_TonDauKy_TT;
                        if (listCannotChange_VTHH.Contains(pCtu_TT))
                        {
                            if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                            {
                                sl_TonDauKi_Temp_TT /= frmRpViewer.tygiaNT;
                            }
                            if (frmRpViewer.donvitinh != 1)
                            {
                                sl_TonDauKi_Temp_TT /= frmRpViewer.donvitinh;
                            }
                        }

                        // Applies the same running sum to the 7077 column, adding pCtu_TT and
                        // subtracting pcolumssId_TT on each dated row.
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            if (dtResult.Rows[i]["NGAY_HT"].ToString() != "")
                            {
                                double nhapnt_vnd = Convert.ToDouble(dtResult.Rows[i][pCtu_TT].ToString().Trim()
                                    != "" ? (dtResult.Rows[i][pCtu_TT].ToString().Replace(" ", "")) : "0");
                                double giavon_vnd = Convert.ToDouble(dtResult.Rows[i][pcolumssId_TT].ToString().Trim()
                                    != "" ? (dtResult.Rows[i][pcolumssId_TT].ToString().Replace(" ", "")) : "0");
                                sl_TonDauKi_Temp_TT += nhapnt_vnd - giavon_vnd;
                                dtResult.Rows[i][cotTon_theoCtu_ThongTu] = sl_TonDauKi_Temp_TT.ToString();

                            }
                        }
                    }
                }
                #endregion

                #region NGAY_CTGS if_Null --> blank
                if (dtResult.Columns.Contains("NGAY_CTGS"))
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        if (dtResult.Rows[i]["NGAY_CTGS"].ToString() == "")
                        {
                            // Empty NGAY_CTGS values are set to the fixed date text "1/1/1000
                            // 12:00:00 AM".
                            dtResult.Rows[i]["NGAY_CTGS"] = "1/1/1000 12:00:00 AM";
                        }

                    }
                }
                #endregion


                #region NGAY_CTU, NGAY_HT if_Null --> blank
                // Both columns must exist before either one is filled.
                if (dtResult.Columns.Contains("NGAY_CTU") && dtResult.Columns.Contains("NGAY_HT"))
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        if (dtResult.Rows[i]["NGAY_CTU"].ToString() == "")
                        {
                            dtResult.Rows[i]["NGAY_CTU"] = "1/1/1000 12:00:00 AM";
                        }
                        if (dtResult.Rows[i]["NGAY_HT"].ToString() == "")
                        {
                            dtResult.Rows[i]["NGAY_HT"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }
                #endregion

                #endregion

                #region  dinh dang so cho cac cot arrCotCisNumber
                // Numeric Cxx cells are turned into formatted text, so this has to come after
                // every arithmetic step. TYLE fields get 2 decimals. SL_ fields, the 7076 column
                // and quantity formula columns use DEFA_TP_SOLUONG from m_htBienht, while DGIA_
                // and DG_ fields use DEFA_TP_DGVND. A setting of 0 or less, and any other column,
                // uses the plain grouping call.
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    double tong = 0;
                    for (int j = 0; j < dtResult.Columns.Count; j++)
                    {
                        /*kiem tra co phai cot tong hay ko*/
                        string namecols = dtResult.Columns[j].ColumnName;
                        if (namecols.Length == 3 && namecols.StartsWith("C")
                            && frmRpViewer.arrCotCisNumber.Contains(namecols)
                            && (dtResult.Rows[i][j].ToString() != ""))
                        {
                            tong = Convert.ToDouble(dtResult.Rows[i][j].ToString());

                            if (frmRpViewer.htFieldID_VTHH.ContainsKey(namecols) && frmRpViewer.htFieldID_VTHH[namecols].ToString().StartsWith("TYLE"))
                            {
                                dtResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(tong,
                                    true,
                                    2);
                            }
                            else if (frmRpViewer.htFieldID_VTHH.ContainsKey(namecols) && frmRpViewer.htFieldID_VTHH[namecols].ToString().StartsWith("SL_")
                                || (namecols == cotTon_theoCtu || _listCotSoluong.Contains(namecols)))
                            {
                                //20200711 hien thi phan thap phan so luong
                                if (Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                {
                                    //soluong
                                    dtResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(tong,
                                        true, Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                                }
                                else
                                {
                                    dtResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(tong, false);
                                }
                            }
                            else if (frmRpViewer.htFieldID_VTHH.ContainsKey(namecols)
                                && (frmRpViewer.htFieldID_VTHH[namecols].ToString().StartsWith("DGIA_")
                                || frmRpViewer.htFieldID_VTHH[namecols].ToString().StartsWith("DG_")))
                            {
                                //20200711 hien thi phan thap phan don gia
                                if (Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                {
                                    dtResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(tong,
                                        true, Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                }
                                else
                                {
                                    dtResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(tong, false);
                                }
                            }
                            else
                            {
                                dtResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(tong, false);
                            }
                        }
                    }
                }

                // For BKE_CTCT only, SO_TIEN is formatted as well. A cell that doesn't parse is
                // left as it is.
                if (Mabieu == "BKE_CTCT" && dtResult.Columns.Contains("SO_TIEN"))
                {
                    double tongg = 0;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        tongg = 0;
                        try
                        {
                            tongg = Convert.ToDouble(dtResult.Rows[i]["SO_TIEN"].ToString());
                            dtResult.Rows[i]["SO_TIEN"] = CSupportForDR.getNumberString_AfterGrouping(tongg, false);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                #endregion


                //20201009 add cot phuc vu lien ket MauBC
                for (int i = 0; i < arrAllCols.Count; i++)
                {
                    // Every column in arrAllCols that doesn't start with NHOM or C, and is missing
                    // from the result, is added with a single space in each row.
                    string namecol = arrAllCols[i].ToString();
                    if (!namecol.StartsWith("NHOM") && !namecol.StartsWith("C"))
                    {
                        bool colExisted = false;
                        for (int j = 0; j < dtResult.Columns.Count; j++)
                        {
                            if (dtResult.Columns[j].ColumnName == namecol)
                            {
                                colExisted = true;
                                break;
                            }
                        }
                        if (!colExisted)
                        {
                            dtResult.Columns.Add(namecol);
                            for (int j = 0; j < dtResult.Rows.Count; j++)
                            {
                                dtResult.Rows[j][namecol] = " ";
                            }
                        }
                    }
                }

                //20201010 set STT for report
                bool checkExistSoThuTu = false;
                if (dtResult.Columns.Contains("NHOM1"))
                {
                    for (int i = 0; i < dtableCols.Rows.Count; i++)
                    {
                        if (dtableCols.Rows[i]["FIELD_ID"].ToString().Trim() == "SO_TT")
                        {
                            checkExistSoThuTu = true;
                            break;
                        }                        
                    }
                }
                // SO_TT numbering runs only when the result has NHOM1 and dtableCols lists SO_TT.
                // The number rises each time NHOM1 differs from the previous row: A, A, B, B, C
                // gives 1, 1, 2, 2, 3. Rows must therefore already be ordered by NHOM1 for equal
                // groups to share one number.
                if (dtResult.Columns.Contains("NHOM1") & checkExistSoThuTu)
                {
                    int count_SoThu_Tu = 1;
                    string previousFirstColumn = "";
                    if (dtResult.Rows.Count > 0)
                    {
                        previousFirstColumn = dtResult.Rows[0]["NHOM1"].ToString();
                        dtResult.Rows[0]["SO_TT"] = count_SoThu_Tu.ToString();
                    }
                    for (int i = 1; i < dtResult.Rows.Count; i++)
                    {
                        if (previousFirstColumn != dtResult.Rows[i]["NHOM1"].ToString())
                        {
                            count_SoThu_Tu++;
                            previousFirstColumn = dtResult.Rows[i]["NHOM1"].ToString();
                        }
                        dtResult.Rows[i]["SO_TT"] = count_SoThu_Tu.ToString();
                    }
                }

                #region Luu giu bien private de lay du lieu tu cac bao cao khac ra
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    // A copy is kept, not the returned table itself, so later changes the caller
                    // makes to the result don't reach dtBangsolieu.
                    dtBangsolieu = dtResult.Copy();
                }
                #endregion

                // Runs last, after the result and dtBangsolieu are final.
                chendulieuchovanban();
            }
            catch (Exception ex)
            {
                // Any failure is shown in an error dialog. The method still returns dtResult as
                // far as it got, which may be empty or only partly processed.
                IFS2008_Controls.alert.showDialog(ex.Message, IFS2008_Controls.alertStyle.Error);
            }

            return dtResult;//Phase40. Tra ket qua ve
        }
    }
}
