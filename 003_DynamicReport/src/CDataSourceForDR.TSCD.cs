/*
 * Builds the source table for a TSCD dynamic report. The condition rows of m_dtDieukien become one
 * SQL query per report column, run either against the in-memory dsTotalView or the database, and
 * the per-column results are joined into one table whose shape depends on Loaibieu. Group-code
 * columns are then derived from tvGroup or tvGroup_NHOM_Sochitiet, group codes may be pivoted into
 * C31-onward columns, and summary and formula columns come from dtDKsummary, before the numeric
 * cells are sorted, rescaled and formatted as text. Column classification lives in frmRpViewer's
 * shared htFieldID_TSCD, arrCotCisNumber and arrCotKoSum, which are filled mainly at the start and
 * read by the later steps. Every step works on the same dtTableSource in sequence, so reordering
 * steps changes which columns exist when a step looks for them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using Npgsql;
using QueryADataSet;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Returns the report's source table, or whatever it holds when an exception is caught.
        /// strSortCol is passed by ref, so the sort text chosen or extended below goes back to the
        /// caller. strAndWhere is handed to getStrSelectDieukien_TSCD for every column query,
        /// arrOrderCol lists the columns to sort numerically, and dtableCols is read only to see
        /// whether a SO_TT field is requested.
        /// </summary>
        public System.Data.DataTable getDataTableSource_TSCD(ref string strSortCol, ArrayList arrOrderCol, string strAndWhere, System.Data.DataTable dtBaocao, DataTable dtableCols)
        {
            System.Data.DataTable dtTableSource = new System.Data.DataTable();
            // htFieldID_TSCD and arrCotCisNumber are rebuilt on every call. arrCotKoSum is not
            // cleared here, so column IDs added by earlier calls remain in it.
            frmRpViewer.htFieldID_TSCD.Clear();
            frmRpViewer.arrCotCisNumber.Clear();
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataTable dtAllFilter = new System.Data.DataTable();

                // copy from Bang chinh:
                if (prkey == "")
                {
                    // DataTable is a reference type, so dtAllFilter and m_dtDieukien are the same
                    // table and the removals below delete rows from m_dtDieukien itself. When
                    // prkey is not empty, dtAllFilter stays the new empty table, no column query
                    // runs, and ds ends up with no tables.
                    dtAllFilter = m_dtDieukien;

                    // Rows whose COLUMNS_ID is in arrCotDuocCongTru are dropped so no query is
                    // built for them. Walking from the last index down keeps RemoveAt from
                    // shifting rows not yet visited. Such a row with an empty FIELD_ID still marks
                    // its column as numeric.
                    for (int i = dtAllFilter.Rows.Count - 1; i >= 0; i--)
                    {
                        if (arrCotDuocCongTru.Contains(dtAllFilter.Rows[i]["COLUMNS_ID"].ToString()))
                        {
                            string strHasDataColID = "C" + dtAllFilter.Rows[i]["COLUMNS_ID"].ToString();
                            string strField = dtAllFilter.Rows[i]["FIELD_ID"].ToString();
                            // Single-digit IDs are padded so every column key has three
                            // characters: COLUMNS_ID 5 gives C5, then C05, while 12 gives C12
                            // unchanged. Later steps recognise columns by starting with C and
                            // having length 3, so this padding must stay in step with those
                            // checks.
                            if (strHasDataColID.Length == 2) { strHasDataColID = strHasDataColID.Replace("C", "C0"); }
                            if (strField == "" && !frmRpViewer.arrCotCisNumber.Contains(strHasDataColID))
                            {
                                frmRpViewer.arrCotCisNumber.Add(strHasDataColID); // col co du lieu la so lieu dc cong tru.
                            }
                            // Because the rows leave the shared table, a later call on the same
                            // m_dtDieukien finds none of these arrCotDuocCongTru rows left.
                            dtAllFilter.Rows.RemoveAt(i);
                        }
                    }
                }

                // The copy is a separate table, so trimming its rows and columns below leaves
                // dtAllFilter, which still drives the queries, untouched.
                frmRpViewer.dtFieldID_TSCD = dtAllFilter.Copy();
                frmRpViewer.dtFieldID_TSCD.TableName = "dtFieldID_TSCD";
                // A final row with a blank UNIQUEID is dropped from the copy only, so it adds no
                // entry to the column lists.
                if (frmRpViewer.dtFieldID_TSCD.Rows.Count > 0 && frmRpViewer.dtFieldID_TSCD.Rows[frmRpViewer.dtFieldID_TSCD.Rows.Count - 1]["UNIQUEID"].ToString().Trim() == "")
                {
                    frmRpViewer.dtFieldID_TSCD.Rows.RemoveAt(frmRpViewer.dtFieldID_TSCD.Rows.Count - 1);
                }
                // Only FIELD_ID and COLUMNS_ID are kept. Removing backwards avoids skipping the
                // column that would slide into a removed position.
                for (int i = frmRpViewer.dtFieldID_TSCD.Columns.Count - 1; i >= 0; i--)
                {
                    if (frmRpViewer.dtFieldID_TSCD.Columns[i].ColumnName != "FIELD_ID" && frmRpViewer.dtFieldID_TSCD.Columns[i].ColumnName != "COLUMNS_ID")
                    {
                        frmRpViewer.dtFieldID_TSCD.Columns.RemoveAt(i);
                    }
                }

                if (frmRpViewer.dtFieldID_TSCD.Columns.Contains("FIELD_ID"))
                {
                    for (int i = 0; i < frmRpViewer.dtFieldID_TSCD.Rows.Count; i++)
                    {
                        // Same padding as above, so these keys match the C-keys used for the query
                        // results and the joined table.
                        string col_ID = "C" + frmRpViewer.dtFieldID_TSCD.Rows[i]["COLUMNS_ID"].ToString();
                        string field_ID = frmRpViewer.dtFieldID_TSCD.Rows[i]["FIELD_ID"].ToString();
                        if (col_ID.Length == 2) { col_ID = col_ID.Replace("C", "C0"); }
                        // A column with no FIELD_ID is treated as numeric and gets no entry in
                        // htFieldID_TSCD, so no query is run for it below.
                        if (field_ID == "") // cot doi, ko có field id, chi co data
                        {
                            if (!frmRpViewer.arrCotCisNumber.Contains(col_ID))
                            {
                                frmRpViewer.arrCotCisNumber.Add(col_ID);
                            }
                        }
                        else
                        {
                            // When several condition rows share a column, only the first FIELD_ID
                            // is recorded for it.
                            if (!frmRpViewer.htFieldID_TSCD.ContainsKey(col_ID))
                            {
                                frmRpViewer.htFieldID_TSCD.Add(col_ID, field_ID);
                            }

                            // Fields with one of these prefixes go to arrCotKoSum, the list the
                            // VW_KH_HM merge checks before adding a column's values together. Any
                            // field without them is marked numeric instead.
                            if (field_ID.StartsWith("MA_") || field_ID.StartsWith("TYLE_") || field_ID.StartsWith("TK")
                                || field_ID.StartsWith("CTU_") || field_ID.StartsWith("TEN_") || field_ID.StartsWith("THONGSO_KT")
                                || field_ID.StartsWith("NUOC_") || field_ID.StartsWith("NAM_") || field_ID.StartsWith("SO_HIEU") || field_ID.StartsWith("SO_CTU")
                                || field_ID.StartsWith("NGAY_") || field_ID.StartsWith("PARENT") || field_ID.StartsWith("TU_NGAY") || field_ID.StartsWith("THANG") || field_ID.StartsWith("SO_THE"))
                            {
                                if (!frmRpViewer.arrCotKoSum.Contains(col_ID))
                                {
                                    frmRpViewer.arrCotKoSum.Add(col_ID);
                                    if (field_ID.StartsWith("SO_LUONG") && !frmRpViewer.inChiTiet && arrMaNhom.Count > 0 
                                        && arrMaNhom[arrMaNhom.Count - 1].ToString() == "MA_NTSCD")
                                    {
                                        frmRpViewer.arrCotKoSum.Remove(col_ID);
                                    }
                                }
                                // A TYLE_ field therefore ends up in both lists: not added up by
                                // the merge, yet parsed and formatted as a number.
                                if ((field_ID.StartsWith("TYLE_") || field_ID.StartsWith("SO_LUONG") || field_ID.StartsWith("SONAM_"))
                                    && !frmRpViewer.arrCotCisNumber.Contains(col_ID))
                                {
                                    // sonam, ty le, so luong convert ve so, con cac ma nhom ko can
                                    frmRpViewer.arrCotCisNumber.Add(col_ID);
                                }
                            }
                            else if (!frmRpViewer.arrCotCisNumber.Contains(col_ID))
                            {
                                // Every remaining field, for example one starting with SO_LUONG,
                                // is marked numeric, so its cells are parsed and formatted as
                                // numbers later.
                                frmRpViewer.arrCotCisNumber.Add(col_ID);
                            }

                        }

                    }
                }

                // Reset on each call and set below when a visited condition row has DBFS_SL equal
                // to VW_KH_HM. This enables the merge of NGIATSCD_ID -1 rows near the end.
                isUsingVW_KH_HM = false;
                // The TreeView serves only as a grouping structure. There is one top node per
                // COLUMNS_ID, named by that ID with the first row index as its text, and under it
                // one child per condition row, named by the row index with CONG_TRU as its text.
                System.Windows.Forms.TreeView tvTemp = new System.Windows.Forms.TreeView();
                // nhom cac cot lai cung 1 node
                for (int i = 0; i < dtAllFilter.Rows.Count - 1; i++)
                {
                    // The loop bound Count - 1 leaves the last row of dtAllFilter out of both the
                    // grouping and the VW_KH_HM check.
                    System.Data.DataRow dr = dtAllFilter.Rows[i];
                    if (dr["DBFS_SL"].ToString().Trim() == "VW_KH_HM" && !isUsingVW_KH_HM) isUsingVW_KH_HM = true;
                    if (dr != null && dr["COLUMNS_ID"].ToString().Trim() != "")
                    {
                        string colID = dr["COLUMNS_ID"].ToString();
                        if (!tvTemp.Nodes.ContainsKey(colID))
                        {
                            tvTemp.Nodes.Add(colID, i.ToString());
                        }

                        // Example: rows 3 and 4 both with COLUMNS_ID 7 give top node 7 with text 3
                        // and children 3 and 4, so both rows feed one report column.
                        tvTemp.Nodes[colID].Nodes.Add(i.ToString(), dr["CONG_TRU"].ToString());
                    }
                }

                // Produces one query result per report column. The node's name is turned into the
                // padded C-key that later names the result table.
                for (int i = 0; i < tvTemp.Nodes.Count; i++)
                {
                    System.Windows.Forms.TreeNode tn = tvTemp.Nodes[i];
                    System.Data.DataTable dtTempData = new System.Data.DataTable();
                    string colID = "C" + tn.Name;
                    if (colID.Length == 2) { colID = colID.Replace("C", "C0"); }
                    // Only columns recorded with a FIELD_ID are queried. Columns without one are
                    // skipped here and get no result table.
                    if (frmRpViewer.htFieldID_TSCD.ContainsKey(colID))
                    {
                        // Two or more condition rows for one column are combined with UNION ALL,
                        // so the column's result holds the rows of every condition, duplicates
                        // included.
                        if (tn.Nodes.Count >= 2) // nhom 3 trong cot lai ket nhau
                        {
                            string strViewProc = "";
                            for (int j = 0; j < tn.Nodes.Count; j++)
                            {
                                int dong = Convert.ToInt32(tn.Nodes[j].Name);
                                strViewProc += getStrSelectDieukien_TSCD(dtAllFilter, dong, strAndWhere, arrMaNhom, false);
                                strViewProc += " UNION ALL ";
                            }
                            // Removes the separator left after the last part: with two rows, 'A
                            // UNION ALL B UNION ALL ' becomes 'A UNION ALL B'.
                            if (strViewProc.EndsWith(" UNION ALL "))
                                strViewProc = strViewProc.Substring(0, strViewProc.Length - " UNION ALL ".Length);
                            #region

                            // sudung_QueryADataset decides whether the text runs on the in-memory
                            // frmRpViewer.dsTotalView through DsCommand or on the database through
                            // m_getData.
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                dtTempData = DsCommand.ExecuteToTable(strViewProc, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    dtTempData = m_getData.GetDataTableBySql(strViewProc);
                                }
                                catch (NpgsqlException ex)
                                {
                                    // If the session temp table is gone, it is recreated once and
                                    // the query is retried. Any other Npgsql error is shown and
                                    // leaves dtTempData empty, so the column is left out.
                                    if (ex.Message.Contains("_tempTbl") && ex.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        dtTempData = m_getData.GetDataTableBySql(strViewProc);
                                    }
                                    else alert.showDialog(ex.Message, alertStyle.ERROR);
                                }
                            }

                            // Runs on each column's result when blBC_QD32 is set, using tvGroup.
                            // The whole table gets the same call again at the end of the method.
                            if (blBC_QD32) convertDM_NTSCD62_32(tvGroup, dtTempData);
                            #endregion
                            // Only multi-row results of Loaibieu 2 or 3 go to getDtGroupBy_Sum,
                            // with the last column's index. Single-condition columns below skip
                            // this step.
                            if ((Loaibieu == 2 || Loaibieu == 3) && dtTempData.Columns.Count > 0 && dtTempData.Rows.Count > 1)
                            {
                                getDtGroupBy_Sum(dtTempData, dtTempData.Columns.Count - 1);
                            }
                        }
                        else
                        {
                            // A column backed by a single condition row with an empty CONG_TRU is
                            // skipped entirely and gets no result table.
                            if (tn.Nodes[0].Text.Length < 1) continue;
                            int dong = Convert.ToInt32(tn.Nodes[0].Name);
                            string strViewProc = getStrSelectDieukien_TSCD(dtAllFilter, dong, strAndWhere, arrMaNhom, false);
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                dtTempData = DsCommand.ExecuteToTable(strViewProc, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    dtTempData = m_getData.GetDataTableBySql(strViewProc);
                                }
                                catch (NpgsqlException ex)
                                {
                                    if (ex.Message.Contains("_tempTbl") && ex.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        dtTempData = m_getData.GetDataTableBySql(strViewProc);
                                    }
                                    else alert.showDialog(ex.Message, alertStyle.ERROR);
                                }
                            }
                            if (blBC_QD32) convertDM_NTSCD62_32(tvGroup, dtTempData);
                        }

                        if (frmRpViewer.htFieldID_TSCD.ContainsKey(colID))
                        {
                            // Applies to a SO_LUONG column outside inChiTiet mode, with group
                            // codes in arrMaNhom and a TSCD_ID column in the result. Each TSCD_ID
                            // keeps its quantity only on its first row, so the quantity appears
                            // once per TSCD_ID.
                            if (frmRpViewer.htFieldID_TSCD[colID].ToString().StartsWith("SO_LUONG") && !frmRpViewer.inChiTiet
                                && arrMaNhom.Count > 0 && dtTempData.Rows.Count > 0 && dtTempData.Columns.Contains("TSCD_ID"))
                            {
                                // TSCD_ID svar o trong ds muc sdung
                                List<string> arrTSCD_ID = new List<string>();
                                for (int i2 = 0; i2 < dtTempData.Rows.Count; i2++)
                                {
                                    if (!arrTSCD_ID.Contains(dtTempData.Rows[i2]["TSCD_ID"].ToString()))
                                    {
                                        arrTSCD_ID.Add(dtTempData.Rows[i2]["TSCD_ID"].ToString());
                                    }
                                    else
                                    {
                                        // Example: TSCD_ID values 7, 7, 9 keep the first 7 and the
                                        // 9, while the second 7 row has this column set to DBNull.
                                        dtTempData.Rows[i2][colID] = DBNull.Value;
                                    }
                                }
                            }

                            // Each result is named Table_ plus the column key, such as Table_C05,
                            // before it joins ds.
                            dtTempData.TableName = "Table_" + colID;
                            if (dtTempData.Columns.Count > 0)
                            {
                                ds.Tables.Add(dtTempData);
                            }
                        }
                    }
                }
                if (ds.Tables.Count > 0)
                {
                    #region join tables
                    // How the per-column tables are merged depends on Loaibieu: 2 passes true to
                    // dataHelper.JoinTables, 3 uses the one-argument call, and 4 or 5 choose by
                    // tvGroup. Any other Loaibieu, or an empty ds, leaves dtTableSource as the new
                    // empty table.
                    if (Loaibieu == 2)
                    {
                        dtTableSource = dataHelper.JoinTables(ds, true);
                    }
                    else
                        if (Loaibieu == 3)
                    {
                        dtTableSource = dataHelper.JoinTables(ds);
                    }
                    else
                        if ((Loaibieu == 4 || Loaibieu == 5) && ds.Tables.Count > 0)
                    {
                        // With no tvGroup nodes, Loaibieu 4 and 5 use joinDataTablesNotColMa
                        // instead of dataHelper.JoinTables.
                        if (tvGroup.Nodes.Count == 0)
                        {
                            dtTableSource = joinDataTablesNotColMa(ds);
                        }
                        else dtTableSource = dataHelper.JoinTables(ds);
                    }
                    #endregion
                }

                // For the SCT_TSCD1 report, rows with a blank C04 are dropped, walking backwards
                // so RemoveAt does not skip a row.
                if (Mabieu == "SCT_TSCD1" && dtTableSource.Columns.Contains("C04"))
                {
                    for (int i = dtTableSource.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dtTableSource.Rows[i]["C04"].ToString().Trim() == "")
                        {
                            dtTableSource.Rows.RemoveAt(i);
                        }
                    }
                }

                // For Loaibieu 3, a row is kept only if some column with a three-character name
                // starting with C holds a value other than blank, 0, 0,00 or 0.00. Example: C05
                // '0,00' and C06 '' removes the row, while C06 '12' keeps it.
                if (Loaibieu == 3 && dtTableSource.Rows.Count > 0)
                {
                    ArrayList arrNotColName = new ArrayList();
                    arrNotColName.AddRange(new string[] { "0", "0,00", "0.00" });
                    for (int i = dtTableSource.Rows.Count - 1; i >= 0; i--)
                    {
                        bool blRemove = true;
                        for (int j = 0; j < dtTableSource.Columns.Count; j++)
                        {
                            string colname = dtTableSource.Columns[j].ColumnName;
                            if (colname.StartsWith("C") && colname.Length == 3
                                && dtTableSource.Rows[i][colname].ToString().Trim() != ""
                                && !arrNotColName.Contains(dtTableSource.Rows[i][colname].ToString().Trim()))
                            {
                                blRemove = false;
                                break;
                            }
                        }
                        if (blRemove)
                        {
                            dtTableSource.Rows.RemoveAt(i);
                        }
                    }
                }

                // Sorts by every arrMaNhom column ascending, so codes X and Y give 'X asc, Y asc'.
                // With arrMaNhom empty the sort text is empty and the rows keep their joined
                // order.
                if (Loaibieu == 3 && dtTableSource.Rows.Count > 0)
                {
                    DataView dv = new DataView(dtTableSource);
                    string strSort = "";
                    for (int i = 0; i < arrMaNhom.Count; i++)
                    {
                        if (i == 0)
                        {
                            strSort = arrMaNhom[i].ToString() + " asc";
                        }
                        else
                        {
                            strSort += ", " + arrMaNhom[i].ToString() + " asc";
                        }
                    }
                    dv.Sort = strSort;
                    dtTableSource = dv.ToTable().Copy();
                }

                // Taken before group columns are added, so it equals the number of columns
                // inserted at the front. It is also the offset used afterwards to find the
                // arrMaNhom columns.
                int m_cotmaNhom = tvGroup.Nodes.Count;
                if (Loaibieu != 2)
                {
                    #region add col nhom
                    //Loaibieu != 2 // add cot ma nhom                    
                    for (int i = 0; i < tvGroup.Nodes.Count; i++)
                    {
                        // Each tvGroup node describes one derived group column. The node name is
                        // the new column, child 0 holds the source field, child 1 a start position
                        // and child 2 a length, and 0 or blank means not set. SetOrdinal(i) puts
                        // the group columns first, in node order.
                        string manhom = tvGroup.Nodes[i].Name;
                        dtTableSource.Columns.Add(manhom);
                        dtTableSource.Columns[manhom].SetOrdinal(i);
                        // Non-numeric start or length text makes Convert.ToInt32 throw. The outer
                        // catch then shows the message and the method returns the table as built
                        // so far.
                        int vitri = 0, doxa = 0;
                        if (tvGroup.Nodes[i].Nodes[1].Text != "" && tvGroup.Nodes[i].Nodes[1].Text != "0")
                            vitri = Convert.ToInt32(tvGroup.Nodes[i].Nodes[1].Text);
                        if (tvGroup.Nodes[i].Nodes[2].Text != "" && tvGroup.Nodes[i].Nodes[2].Text != "0")
                            doxa = Convert.ToInt32(tvGroup.Nodes[i].Nodes[2].Text);
                        string field = tvGroup.Nodes[i].Nodes[0].Text;
                        for (int j = 0; j < dtTableSource.Rows.Count; j++)
                        {
                            int indexing = 1;
                            if (vitri != 0) indexing = vitri;
                            // The whole value is used when neither start nor length is set, or
                            // when start plus length exceeds the value's length. Otherwise
                            // Substring takes length characters from the start. Example: value
                            // 21131 with start 2 and length 3 gives 113, and value 21 with start 0
                            // and length 3 gives 21.
                            if ((vitri == 0 && doxa == 0) || indexing + doxa > dtTableSource.Rows[j][field].ToString().Length)
                            {
                                dtTableSource.Rows[j][manhom] = dtTableSource.Rows[j][field].ToString();
                            }
                            else
                            {
                                // This turns the row's start into a 0-based index.
                                if (indexing > 0) indexing--;
                                dtTableSource.Rows[j][manhom] = dtTableSource.Rows[j][field].ToString().Substring(indexing, doxa);
                            }
                        }
                    }
                    // Walking from the last group column to the second, a row's group value is
                    // blanked when it equals the value to its left and both nodes use the same
                    // source field. Example: a one-character and a three-character group on the
                    // same field with value 2 both give 2, so the second shows blank. Going right
                    // to left compares each column with a neighbour not yet blanked.
                    if (dtTableSource.Rows.Count > 0)
                    {
                        for (int i = tvGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < dtTableSource.Rows.Count; j++)
                            {
                                if (i > 0 &&
                                    dtTableSource.Rows[j][i].ToString() == dtTableSource.Rows[j][i - 1].ToString()
                                    && tvGroup.Nodes[i].Nodes[0].Text == tvGroup.Nodes[i - 1].Nodes[0].Text)
                                {
                                    dtTableSource.Rows[j][i] = "";
                                }
                            }
                        }
                    }
                    #endregion
                    // remove ma nhom columns
                    for (int i = arrMaNhom.Count - 1; i >= 0; i--)
                    {
                        // The arrMaNhom columns are removed by position, from m_cotmaNhom onward,
                        // so the joined table must start with them in arrMaNhom order. Going from
                        // the last index down keeps each position valid.
                        dtTableSource.Columns.RemoveAt(m_cotmaNhom + i);
                    }

                    // This return and the Loaibieu 2 one below leave the method from inside try,
                    // so the final convertDM_NTSCD62_32 call is skipped for empty results.
                    if (dtTableSource.Rows.Count == 0) return dtTableSource;
                    // getDtGroupBy_Sum is given the number of leading group columns and runs only
                    // when arrMaNhom has two or more entries.
                    if (arrMaNhom.Count >= 2) // chi in theo nhom bc? ko tinh bengtinhform
                        getDtGroupBy_Sum(dtTableSource, m_cotmaNhom);
                }
                else
                    if (Loaibieu == 2 && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                {
                    #region add cot nhom sochitiet
                    // chi tiet
                    if (blBC_QD32) convertDM_NTSCD62_32(frmRpViewer.tvGroup_NHOM_Sochitiet, dtTableSource);
                    // Same derivation and blanking as for tvGroup, but driven by
                    // tvGroup_NHOM_Sochitiet, whose nodes carry field, start and length in
                    // children 0, 1 and 2.
                    for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                    {
                        string manhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Name;
                        dtTableSource.Columns.Add(manhom);
                        dtTableSource.Columns[manhom].SetOrdinal(i);
                        int vitri = 0, doxa = 0;
                        if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text != "0")
                            vitri = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text);
                        if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text != "0")
                            doxa = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text);
                        string field = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                        for (int j = 0; j < dtTableSource.Rows.Count; j++)
                        {
                            int indexing = 1;
                            if (vitri != 0) indexing = vitri;
                            if ((vitri == 0 && doxa == 0) || indexing + doxa > dtTableSource.Rows[j][field].ToString().Length)
                            {
                                dtTableSource.Rows[j][manhom] = dtTableSource.Rows[j][field].ToString();
                            }
                            else
                            {
                                if (indexing > 0) indexing--;
                                dtTableSource.Rows[j][manhom] = dtTableSource.Rows[j][field].ToString().Substring(indexing, doxa);
                            }
                        }

                    }
                    if (dtTableSource.Rows.Count > 0)
                    {
                        for (int i = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < dtTableSource.Rows.Count; j++)
                            {
                                if (i > 0 &&
                                    dtTableSource.Rows[j][i].ToString() == dtTableSource.Rows[j][i - 1].ToString()
                                    && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text == frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i - 1].Nodes[0].Text)
                                {
                                    dtTableSource.Rows[j][i] = "";
                                }
                            }
                        }
                    }
                    #endregion

                    // Once the group columns are filled, their source field columns are dropped.
                    // The exception is the field used by tvGroup's first node, which the C31 pivot
                    // below reads.
                    for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                    {
                        string manhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                        if (dtTableSource.Columns.Contains(manhom))
                        {
                            // ma nhom dung lam nhom cot thi ko duoc xoa
                            if (tvGroup.Nodes.Count == 0 || tvGroup.Nodes[0].Nodes[0].Text != manhom)
                            {
                                dtTableSource.Columns.Remove(manhom);
                            }
                        }
                    }
                }

                // An empty Loaibieu 2 result returns here, before the C31 pivot and the summary
                // columns are added.
                if (Loaibieu == 2 && dtTableSource.Rows.Count == 0) return dtTableSource;

                #region  add cot 31 voi bang dan cheo
                // For Loaibieu 2 with exactly one tvGroup node, each distinct group code becomes
                // its own column: C31, C32 and so on. arrMa and htTableName_ColName are shared
                // fields and still hold the codes and their column names after the method returns.
                arrMa.Clear();
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1 && dtTableSource.Rows.Count > 0)
                {
                    // name is the source field read from child 0, and value is the derived group
                    // column named by the node. When a length is set, rows whose value column is
                    // blank are handled separately.
                    string arrMaNhomSD31_name = tvGroup.Nodes[0].Nodes[0].Text;
                    string arrMaNhomSD31_value = tvGroup.Nodes[0].Name;
                    ArrayList arrMaKHac = new ArrayList();
                    System.Data.DataTable dtTemp = dtTableSource.Clone();
                    int sokytu = 0;
                    // sokytu is the node's length. When it is set, codes are prefixes of that many
                    // characters; otherwise they are whole field values.
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0") sokytu = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    // lay ra ma nhom
                    if (sokytu == 0) // khong tính dấu phẩy
                    {
                        // Every distinct full value becomes a code, kept in first-seen order until
                        // the sort below.
                        for (int i = 0; i < dtTableSource.Rows.Count; i++)
                        {
                            if (!arrMa.Contains(dtTableSource.Rows[i][arrMaNhomSD31_name].ToString()))
                                arrMa.Add(dtTableSource.Rows[i][arrMaNhomSD31_name].ToString());
                        }
                    }
                    else if (sokytu > 0)
                    {

                        // ktra format cac dong trc

                        for (int i = 0; i < dtTableSource.Rows.Count; i++)
                        {
                            // First pass: rows with a group value contribute codes. A value
                            // shorter than sokytu is used whole, and an empty value adds the empty
                            // code.
                            if (dtTableSource.Rows[i][arrMaNhomSD31_value].ToString().Trim() == "") continue; //start with format
                            string temp = dtTableSource.Rows[i][arrMaNhomSD31_name].ToString();
                            if (sokytu <= temp.Length && !arrMa.Contains(temp.Substring(0, sokytu)))
                                arrMa.Add(temp.Substring(0, sokytu));
                            else if (sokytu > temp.Length && !arrMa.Contains(temp)) arrMa.Add(temp);
                            else if (temp == "" && !arrMa.Contains("")) arrMa.Add("");
                        }
                        // Second pass: rows without a group value whose prefix is not already a
                        // code are gathered once each in arrMaKHac. Example with sokytu 3: a row
                        // 2111 with a group value gives code 211, and a row 2141 without one puts
                        // 214 in arrMaKHac.
                        for (int i = 0; i < dtTableSource.Rows.Count; i++)
                        {
                            if (dtTableSource.Rows[i][arrMaNhomSD31_value].ToString().Trim() != "") continue;
                            string temp = dtTableSource.Rows[i][arrMaNhomSD31_name].ToString();
                            if (sokytu <= temp.Length && !arrMa.Contains(temp.Substring(0, sokytu))
                                && !arrMaKHac.Contains(temp.Substring(0, sokytu)))
                                arrMaKHac.Add(temp.Substring(0, sokytu));
                            else if (sokytu > temp.Length && !arrMa.Contains(temp)
                                && !arrMaKHac.Contains(temp))
                                arrMaKHac.Add(temp);
                        }

                        // The extra prefixes are joined with or into one substring(field,1,n)
                        // filter. CSupportForDR.SelectDataTable fills dtTemp with the matching
                        // rows, which are appended after the pivot.
                        string strDieuKien = "";
                        for (int i = 0; i < arrMaKHac.Count; i++)
                        {
                            if (i == 0)
                                strDieuKien += "substring(" + arrMaNhomSD31_name + ",1," + sokytu + ") = '" + arrMaKHac[i].ToString() + "'";
                            else
                                strDieuKien += " or substring(" + arrMaNhomSD31_name + ",1," + sokytu + ") = '" + arrMaKHac[i].ToString() + "'";
                        }
                        // With no extra prefixes dtTemp stays an empty copy of the schema, so
                        // nothing is appended. With sokytu 0 it is never filled either.
                        if (strDieuKien == "") dtTemp.Rows.Clear();
                        else dtTemp = CSupportForDR.SelectDataTable(dtTableSource, strDieuKien, "");
                    }

                    // Sorting fixes which code gets which column. The empty code, if present,
                    // sorts before every other string and so becomes C31.
                    arrMa.Sort();
                    // When isBCTH_TonTheokho is set, arrMa is still filled but the table is not
                    // pivoted.
                    if (!frmRpViewer.isBCTH_TonTheokho)
                    {
                        // format lai cot ma nhom                    
                        if (dtTableSource.Columns[arrMaNhomSD31_value].Ordinal != dtTableSource.Columns.Count - 1)
                            dtTableSource.Columns[arrMaNhomSD31_value].SetOrdinal(dtTableSource.Columns.Count - 1);
                        // add cot tam
                        string colTemp = "[temp]";
                        // The value column is moved to the end and copied into [temp]. Each code's
                        // subset renames its own [temp] to that code's column before
                        // dataHelper.JoinTables merges the subsets.
                        dtTableSource.Columns.Add(colTemp);
                        for (int i = 0; i < dtTableSource.Rows.Count; i++)
                        {
                            dtTableSource.Rows[i][colTemp] = dtTableSource.Rows[i][arrMaNhomSD31_value].ToString();
                        }
                        DataSet dsTemp = new System.Data.DataSet();
                        htTableName_ColName.Clear();
                        // Example: sorted codes 211 and 214 give tables named 211 and 214 whose
                        // [temp] columns become C31 and C32, and htTableName_ColName maps 211 to
                        // C31 and 214 to C32.
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            // get rows co ma nhom tuong ung.                         
                            System.Data.DataTable dtTemp1 = new System.Data.DataTable();
                            // The empty code selects rows whose field is empty or null. It is then
                            // renamed [empty], which becomes its table name and key.
                            if (arrMa[i].ToString() == "")
                            {
                                // 2 dieu kien
                                dtTemp1 = CSupportForDR.SelectDataTable(dtTableSource, arrMaNhomSD31_name + " = '' or " + arrMaNhomSD31_name + " is null", "");
                                arrMa[i] = "[empty]";
                            }
                            else
                        if (sokytu > 0)
                            {
                                dtTemp1 = CSupportForDR.SelectDataTable(dtTableSource, "substring(" + arrMaNhomSD31_name + ",1," + sokytu + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else
                        if (sokytu == 0)
                            {
                                // ko tinh dau phay
                                dtTemp1 = CSupportForDR.SelectDataTable(dtTableSource, arrMaNhomSD31_name + " = '" + arrMa[i].ToString() + "'", "");
                            }
                            dtTemp1.TableName = arrMa[i].ToString();
                            dtTemp1.Columns[colTemp].ColumnName = "C" + System.Convert.ToString(i + 31);
                            htTableName_ColName.Add(arrMa[i].ToString(), "C" + System.Convert.ToString(i + 31));
                            dsTemp.Tables.Add(dtTemp1);
                        }
                        // The joined subsets replace dtTableSource. The dtTemp rows are then added
                        // as new rows, copying each value as text by column name, and [temp] is
                        // removed if the join kept it.
                        if (dsTemp.Tables.Count > 0)
                        {
                            dtTableSource = dataHelper.JoinTables(dsTemp);
                            for (int i = 0; i < dtTemp.Rows.Count; i++)
                            {
                                DataRow drTemp = dtTableSource.NewRow();
                                for (int j = 0; j < dtTemp.Columns.Count; j++)
                                {
                                    drTemp[dtTemp.Columns[j].ColumnName] = dtTemp.Rows[i][j].ToString();
                                }
                                dtTableSource.Rows.Add(drTemp);
                            }
                        }
                        // remove cot temp
                        if (dtTableSource.Columns.Contains(colTemp)) dtTableSource.Columns.Remove(colTemp);
                    }
                }
                #endregion
                // For Loaibieu 2 with group nodes, every column C31 or above gets a dtDKsummary
                // row. It is copied from the row whose FIELD_ID equals the first node's name, with
                // FIELD_ID set to the column. The rows are added to the shared dtDKsummary itself,
                // so they remain after the call.
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    #region add 
                    string arrMaNhomSD31_name = tvGroup.Nodes[0].Name;                // get row              
                    // If no row matches, the template stays a fresh row holding the table's
                    // default values.
                    DataRow drTemp = dtDKsummary.NewRow();
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == arrMaNhomSD31_name) // same row
                        {
                            drTemp.ItemArray = dtDKsummary.Rows[i].ItemArray;
                            break;
                        }
                    }
                    for (int i = 0; i < dtTableSource.Columns.Count; i++)
                    {
                        // The digits after C are parsed, so C31 qualifies and C05 does not.
                        if (dtTableSource.Columns[i].ColumnName.StartsWith("C") && dtTableSource.Columns[i].ColumnName.Length == 3
                              && Convert.ToInt32(dtTableSource.Columns[i].ColumnName.Substring(1)) > 30)
                        {
                            DataRow drNew = dtDKsummary.NewRow();
                            drNew.ItemArray = drTemp.ItemArray;
                            drNew["FIELD_ID"] = dtTableSource.Columns[i].ColumnName;
                            // In the TSCD phanheKT, the pivot columns are also marked numeric so
                            // they are formatted as numbers later.
                            if (frmRpViewer.phanheKT == "TSCD" && !frmRpViewer.arrCotCisNumber.Contains(dtTableSource.Columns[i].ColumnName))
                                frmRpViewer.arrCotCisNumber.Add(dtTableSource.Columns[i].ColumnName);
                            dtDKsummary.Rows.Add(drNew);
                        }
                    }
                }
                ArrayList arrMaNhomSD31_40_formCol = new ArrayList();
                if (Loaibieu == 2)
                {
                    // In Loaibieu 2 the derived Sochitiet group columns lead the table, so the
                    // search for existing fields starts after them.
                    int m_manhom_dbh = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count;

                    int j = 0;
                    // j counts the columns that are neither three-character C-columns nor NHOM
                    // columns. It is counted once, before any field is added.
                    for (int i = 0; i < dtTableSource.Columns.Count; i++)
                    {
                        if (dtTableSource.Columns[i].ColumnName.StartsWith("C") && dtTableSource.Columns[i].ColumnName.Length == 3)
                        {

                        }
                        else
                        {
                            if (!dtTableSource.Columns[i].ColumnName.StartsWith("NHOM"))
                            {
                                j++;
                            }
                        }
                    }
                    // Every dtDKsummary FIELD_ID not yet present as a column is added, recorded in
                    // arrMaNhomSD31_40_formCol, and moved to a position derived from its summary
                    // row index. Example: 2 Sochitiet groups and 3 other plain columns put the
                    // field of summary row 1 at ordinal 1 + 2 + 3 = 6.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        string strFIELD_ID = dtDKsummary.Rows[i]["FIELD_ID"].ToString();

                        bool fieldExisted = false;
                        for (int n = m_manhom_dbh; n < dtTableSource.Columns.Count; n++)
                        {
                            if (dtTableSource.Columns[n].ColumnName == strFIELD_ID)
                            {
                                fieldExisted = true;
                                break;
                            }
                        }
                        if (!fieldExisted)
                        {
                            dtTableSource.Columns.Add(strFIELD_ID);
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                            {
                                dtTableSource.Columns[strFIELD_ID].SetOrdinal(i + m_manhom_dbh + j);
                            }
                            else
                                dtTableSource.Columns[strFIELD_ID].SetOrdinal(i);
                            arrMaNhomSD31_40_formCol.Add(strFIELD_ID);
                        }
                    }
                }
                else
                {
                    // Other Loaibieu values place missing fields right after the tvGroup columns.
                    // The ordinal is the summary row index plus the group count, or just the row
                    // index when there are no groups.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        string strFIELD_ID = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                        bool fieldExisted = false;
                        for (int n = tvGroup.Nodes.Count; n < dtTableSource.Columns.Count; n++)
                        {
                            if (dtTableSource.Columns[n].ColumnName == strFIELD_ID)
                            {
                                fieldExisted = true;
                                break;
                            }
                        }
                        if (!fieldExisted)
                        {
                            dtTableSource.Columns.Add(strFIELD_ID);
                            if (tvGroup.Nodes.Count > 0)
                            {
                                dtTableSource.Columns[strFIELD_ID].SetOrdinal(i + tvGroup.Nodes.Count);
                            }
                            else
                                dtTableSource.Columns[strFIELD_ID].SetOrdinal(i);
                            arrMaNhomSD31_40_formCol.Add(strFIELD_ID);
                        }
                    }
                }
                #endregion

                #region getTable 31-40
                // Except for Loaibieu 4 and 5, getTableSource_daSosanh runs with true before the
                // formula columns are computed and with false after them.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtTableSource, true);
                }
                #region cot cong tru 31-40
                //cot cong tru
                string[] arrOpe = { "+", "-", "*", "/" };
                // Each dtDKsummary row with a CONGTRUCOT formula fills its FIELD_ID column row by
                // row. Rows are handled in dtDKsummary order, so a formula may read a column
                // computed by an earlier one.
                ArrayList arrilstOpe = new ArrayList(arrOpe);
                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    string colSum30ID_1 = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                    string colSum30ID_2 = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                    // Parentheses are removed and the terms are then applied strictly left to
                    // right. Example: C06-C07*2 with C06 10 and C07 5 gives (10-5)*2 = 10.
                    colSum30ID_1 = colSum30ID_1.Replace("(", "");
                    colSum30ID_1 = colSum30ID_1.Replace(")", "");
                    if (colSum30ID_1 != "")
                    {
                        // A formula with no operator, such as a bare C05, is not evaluated, and
                        // its column is left as it is.
                        if (colSum30ID_1.Contains("+") || colSum30ID_1.Contains("-") || colSum30ID_1.Contains("*") || colSum30ID_1.Contains("/")
                            || colSum30ID_1.Contains("+") || colSum30ID_1.Contains("-") || colSum30ID_1.Contains("*") || colSum30ID_1.Contains("/"))
                        {
                            // A leading minus gets a 0 in front so the first term exists: -C05+C06
                            // becomes 0-C05+C06.
                            if (colSum30ID_1.Trim().StartsWith("-"))
                            {
                                colSum30ID_1 = "0" + colSum30ID_1.Trim();
                            }
                            // Terms come from splitting on the operators. arrOperator collects the
                            // operator characters in order, one fewer than the terms.
                            string[] arrArg = colSum30ID_1.Split(arrOpe, StringSplitOptions.RemoveEmptyEntries);
                            string[] arrOperator = new string[arrArg.Length - 1];
                            int m_dem = 0;
                            for (int j = 0; j < colSum30ID_1.Length; j++)
                            {
                                if (arrilstOpe.Contains(colSum30ID_1[j].ToString()))
                                {
                                    arrOperator[m_dem] = colSum30ID_1[j].ToString();
                                    m_dem++;
                                }
                            }
                            for (int j = 0; j < dtTableSource.Rows.Count; j++)
                            {
                                double m_Tong_cots = 0;
                                for (int colchinh = 0; colchinh < arrArg.Length; colchinh++)
                                {
                                    string argValue = "";
                                    // vd:chi tu30 = C6+C7-100
                                    if (!arrArg[colchinh].Trim().StartsWith("C") && CSupportForDR.isNumberInt(arrArg[colchinh].Trim()))
                                    {
                                        // tu 30 - des operator la number
                                        argValue = arrArg[colchinh].Trim();
                                    }
                                    else
                                    {
                                        // A term is a literal only when it does not start with C
                                        // and isNumberInt accepts it. Anything else is read as a
                                        // column name of the current row.
                                        argValue = dtTableSource.Rows[j][arrArg[colchinh].Trim()].ToString();
                                    }
                                    // The first term seeds the total. A blank cell counts as 0 for
                                    // +, - and *, and as 1 for /.
                                    if (colchinh == 0)
                                        m_Tong_cots = Convert.ToDouble(argValue != "" ? argValue : "0");
                                    else
                                    {

                                        char m_Dau = Convert.ToChar(arrOperator[colchinh - 1]);
                                        switch (m_Dau)
                                        {
                                            case '+':
                                                m_Tong_cots += Convert.ToDouble(argValue != "" ? argValue : "0");
                                                break;
                                            case '-':
                                                m_Tong_cots -= Convert.ToDouble(argValue != "" ? argValue : "0");
                                                break;
                                            case '*':
                                                m_Tong_cots *= Convert.ToDouble(argValue != "" ? argValue : "0");
                                                break;
                                            case '/':
                                                m_Tong_cots /= Convert.ToDouble(argValue != "" ? argValue : "1");
                                                break;
                                        }
                                    }
                                }
                                // The result is stored as the double's default text, which follows
                                // the current culture, for example 7.5 or 7,5.
                                dtTableSource.Rows[j][colSum30ID_2] = m_Tong_cots.ToString();
                            }
                        }
                    }
                }
                #endregion

                // Second getTableSource_daSosanh pass with false, now that the formulas have been
                // applied.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtTableSource, false);
                }
                #endregion

                // Two kinds of column are converted to DateTime: three-character C-columns whose
                // FIELD_ID contains NGAY, and any column whose own name contains NGAY.
                for (int j = 0; j < dtTableSource.Columns.Count; j++)
                {
                    string colname = dtTableSource.Columns[j].ColumnName;
                    if (colname.Length == 3 && colname.StartsWith("C"))
                    {

                        if (frmRpViewer.htFieldID_TSCD.ContainsKey(colname) && frmRpViewer.htFieldID_TSCD[colname].ToString().Contains("NGAY"))
                        {
                            CSupportForDR.convertColDataType(dtTableSource, colname, Type.GetType("System.DateTime"));
                        }
                    }
                    if (colname.Contains("NGAY"))
                    {
                        CSupportForDR.convertColDataType(dtTableSource, colname, Type.GetType("System.DateTime"));
                    }
                }

                // With a sort given, numeric sort columns and the two ID columns are switched to
                // Int64 for the sort, so 10 sorts after 9 rather than before it as text would.
                // After the sort they are passed back through the two-argument convertColDataType.
                if (strSortCol != "")
                {
                    for (int j = 0; j < dtTableSource.Columns.Count; j++)
                    {
                        string colname = dtTableSource.Columns[j].ColumnName;
                        if (colname.StartsWith("C") && colname.Length == 3 && arrOrderCol.Contains(colname)
                            && frmRpViewer.arrCotCisNumber.Contains(colname))
                        {
                            CSupportForDR.convertColDataType(dtTableSource, dtTableSource.Columns[j].ColumnName, System.Type.GetType("System.Int64"));
                        }
                        if (colname == "TSCD_ID" || colname == "NGIATSCD_ID")
                        {
                            CSupportForDR.convertColDataType(dtTableSource, dtTableSource.Columns[j].ColumnName, System.Type.GetType("System.Int64"));
                        }
                    }

                    // CHI_TIEU in the sort text is redirected to DIEN_GIAI when only DIEN_GIAI
                    // exists, so the DataView sort does not name a missing column.
                    if (strSortCol.Contains("CHI_TIEU") && !dtTableSource.Columns.Contains("CHI_TIEU") && dtTableSource.Columns.Contains("DIEN_GIAI"))
                    {
                        strSortCol = strSortCol.Replace("CHI_TIEU", "DIEN_GIAI");
                    }

                    if (dtTableSource.Columns.Contains("TSCD_ID") && dtTableSource.Columns.Contains("NGIATSCD_ID"))
                    {
                        // The ID columns are appended as tie-breakers. Because strSortCol is by
                        // ref, the caller sees 'C05 desc' come back as 'C05 desc, TSCD_ID,
                        // NGIATSCD_ID asc'.
                        strSortCol += ", TSCD_ID, NGIATSCD_ID asc";
                    }
                    if (dtTableSource.Rows.Count > 0)
                    {
                        DataView dv = new DataView(dtTableSource);
                        dv.Sort = strSortCol;
                        dtTableSource = dv.ToTable().Copy();
                    }
                    for (int i = 0; i < arrOrderCol.Count; i++)
                    {
                        if (arrOrderCol[i].ToString().StartsWith("C") && arrOrderCol[i].ToString().Length == 3)
                        {
                            CSupportForDR.convertColDataType(dtTableSource, arrOrderCol[i].ToString());
                        }
                    }
                    if (dtTableSource.Columns.Contains("TSCD_ID"))
                    {
                        CSupportForDR.convertColDataType(dtTableSource, "TSCD_ID");
                    }
                    if (dtTableSource.Columns.Contains("NGIATSCD_ID"))
                    {
                        CSupportForDR.convertColDataType(dtTableSource, "NGIATSCD_ID");
                    }
                }
                else
                {
                    // Without a requested sort, a table with both IDs is sorted by them, and
                    // strSortCol is set to that order for the caller. Rows of one TSCD_ID thus end
                    // up adjacent, which the VW_KH_HM merge depends on.
                    if (dtTableSource.Columns.Contains("TSCD_ID") && dtTableSource.Columns.Contains("NGIATSCD_ID"))
                    {
                        strSortCol = "TSCD_ID, NGIATSCD_ID asc";
                        CSupportForDR.convertColDataType(dtTableSource, "TSCD_ID", System.Type.GetType("System.Int64"));
                        CSupportForDR.convertColDataType(dtTableSource, "NGIATSCD_ID", System.Type.GetType("System.Int64"));
                        if (dtTableSource.Rows.Count > 0)
                        {
                            DataView dv = new DataView(dtTableSource);
                            dv.Sort = strSortCol;
                            dtTableSource = dv.ToTable().Copy();
                        }
                        CSupportForDR.convertColDataType(dtTableSource, "TSCD_ID");
                        CSupportForDR.convertColDataType(dtTableSource, "NGIATSCD_ID");
                    }
                }

                // Rescaling covers numeric columns except those whose FIELD_ID starts with
                // SO_LUONG or TYLE. Numeric columns without a FIELD_ID are always included.
                ArrayList arrCisNbColumns = new ArrayList();
                for (int i = 0; i < frmRpViewer.arrCotCisNumber.Count; i++)
                {
                    if (!frmRpViewer.htFieldID_TSCD.ContainsKey(frmRpViewer.arrCotCisNumber[i].ToString()) || (!frmRpViewer.htFieldID_TSCD[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("SO_LUONG")
                        && !frmRpViewer.htFieldID_TSCD[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("TYLE")))
                        arrCisNbColumns.Add(frmRpViewer.arrCotCisNumber[i].ToString());
                }
                // Reports whose Ma_MauBC starts with B04 never rescale C08.
                if (Ma_MauBC.StartsWith("B04") && arrCisNbColumns.Contains("C08"))
                {
                    arrCisNbColumns.Remove("C08");
                }

                // Values are divided by tygiaNT when it is positive and not 1, with spaces removed
                // before parsing. Example: 1500000 with tygiaNT 25000 becomes 60.
                if (frmRpViewer.tygiaNT>0d && frmRpViewer.tygiaNT != 1d)
                {
                    for (int i = 0; i < dtTableSource.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtTableSource.Columns.Count; j++)
                        {
                            string colname = dtTableSource.Columns[j].ColumnName;
                            if (arrCisNbColumns.Contains(colname) && colname.StartsWith("C") && colname.Length == 3)
                            {
                                string tempstr = dtTableSource.Rows[i][j].ToString().Replace(" ", "");
                                if(tempstr != "")
                                {
                                    double temp = Convert.ToDouble(tempstr);
                                    dtTableSource.Rows[i][j] = (temp / frmRpViewer.tygiaNT).ToString();
                                }
                               
                            }
                        }
                    }
                }

                // Values are then divided by donvitinh when it is not 1, so 60 with donvitinh 1000
                // becomes 0.06. Both divisions write the double's culture-dependent text back into
                // the cell.
                if (frmRpViewer.donvitinh != 1d)
                {
                    for (int i = 0; i < dtTableSource.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtTableSource.Columns.Count; j++)
                        {
                            string colname = dtTableSource.Columns[j].ColumnName;
                            if (arrCisNbColumns.Contains(colname) && colname.StartsWith("C") && colname.Length == 3)
                            {
                                string tempstr = dtTableSource.Rows[i][j].ToString().Replace(" ", "");
                                if (tempstr != "")
                                {
                                    double temp = Convert.ToDouble(tempstr);
                                    dtTableSource.Rows[i][j] = (temp / frmRpViewer.donvitinh).ToString();
                                }

                            }
                        }
                    }
                }

                #region TSCD_ID loc duy nhat 1 dong khi ton dau nam/ngay 1.
                // Runs when a VW_KH_HM condition was seen. Each row whose NGIATSCD_ID is -1 is
                // merged into the following rows with the same TSCD_ID and MA_NVON, and the
                // formulas are then recomputed. The scan depends on the TSCD_ID sort above keeping
                // such rows adjacent.
                if (isUsingVW_KH_HM && dtTableSource.Columns.Contains("TSCD_ID") && dtTableSource.Columns.Contains("NGIATSCD_ID"))
                {
                    string tscd_id = "";
                    // The last row is never taken as a source, since no row follows it.
                    for (int i = 0; i < dtTableSource.Rows.Count - 1; i++)
                    {
                        DataRow dr = dtTableSource.Rows[i];
                        if (dr["NGIATSCD_ID"].ToString() == "-1")
                        {
                            tscd_id = dr["TSCD_ID"].ToString();
                            string nvon = dr["MA_NVON"].ToString();
                            string ngayctu = dr["NGAY_CTU"].ToString();
                            for (int j = i + 1; j < dtTableSource.Rows.Count; j++)
                            {
                                // The inner scan stops at the first row with a different TSCD_ID.
                                if (dtTableSource.Rows[j]["TSCD_ID"].ToString() != tscd_id) break;
                                else
                                {

                                    if (dtTableSource.Rows[j]["MA_NVON"].ToString() == nvon)
                                    {
                                        // Only numeric three-character C-columns with a non-blank
                                        // value in the -1 row are carried over.
                                        for (int k = 0; k < dtTableSource.Columns.Count; k++)
                                        {
                                            string colname = dtTableSource.Columns[k].ColumnName;
                                            if (colname.StartsWith("C") && colname.Length == 3 && frmRpViewer.arrCotCisNumber.Contains(colname)
                                                && dtTableSource.Rows[i][colname].ToString().Trim() != "")
                                            {
                                                if (dtTableSource.Rows[j][colname].ToString().Trim() != "")
                                                {
                                                    // A summed column adds the two values as decimals:
                                                    // source 100 and target 50 make the target 150, and
                                                    // the source is then set to 0.
                                                    if (!frmRpViewer.arrCotKoSum.Contains(colname))
                                                    {
                                                        Decimal m_Tong_cots = Convert.ToDecimal(dtTableSource.Rows[j][colname].ToString().Trim())
                                                        + Convert.ToDecimal(dtTableSource.Rows[i][colname].ToString().Trim());
                                                        dtTableSource.Rows[j][colname] = Convert.ToString(m_Tong_cots);// tSo
                                                    }
                                                }
                                                else
                                                {
                                                    // An empty target takes the source value as is,
                                                    // whether the column is summed or not.
                                                    dtTableSource.Rows[j][colname] = dtTableSource.Rows[i][colname];
                                                }
                                                // After the first match, the source holds 0 in
                                                // summed columns, so later matching rows of the same
                                                // TSCD_ID receive only 0. Non-summed columns keep
                                                // their value and can be copied again.
                                                if (!frmRpViewer.arrCotKoSum.Contains(colname))
                                                {
                                                    dtTableSource.Rows[i][colname] = "0";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #region cot cong tru
                    //cot cong tru
                    string[] arrOpe_KH = { "+", "-", "*", "/" };
                    ArrayList arrilstOpe_KH = new ArrayList(arrOpe_KH);
                    // Repeats the left-to-right formula evaluation from above so the formula
                    // columns reflect the merged values.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        string colSum30ID_1 = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                        string colSum30ID_2 = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                        colSum30ID_1 = colSum30ID_1.Replace("(", "");
                        colSum30ID_1 = colSum30ID_1.Replace(")", "");
                        if (colSum30ID_1 != "")
                        {
                            if (colSum30ID_1.Contains("+") || colSum30ID_1.Contains("-") || colSum30ID_1.Contains("*") || colSum30ID_1.Contains("/")
                                || colSum30ID_1.Contains("+") || colSum30ID_1.Contains("-") || colSum30ID_1.Contains("*") || colSum30ID_1.Contains("/"))
                            {
                                if (colSum30ID_1.Trim().StartsWith("-"))
                                {
                                    colSum30ID_1 = "0" + colSum30ID_1.Trim();
                                }
                                string[] arrArg = colSum30ID_1.Split(arrOpe_KH, StringSplitOptions.RemoveEmptyEntries);
                                string[] arrOperator = new string[arrArg.Length - 1];
                                int m_dem = 0;
                                for (int j = 0; j < colSum30ID_1.Length; j++)
                                {
                                    if (arrilstOpe_KH.Contains(colSum30ID_1[j].ToString()))
                                    {
                                        arrOperator[m_dem] = colSum30ID_1[j].ToString();
                                        m_dem++;
                                    }
                                }
                                for (int j = 0; j < dtTableSource.Rows.Count; j++)
                                {
                                    double m_Tong_cots = 0;
                                    for (int colchinh = 0; colchinh < arrArg.Length; colchinh++)
                                    {
                                        string argValue = "";
                                        // vd:chi tu30 = C6+C7-100
                                        if (!arrArg[colchinh].Trim().StartsWith("C") && CSupportForDR.isNumberInt(arrArg[colchinh].Trim()))
                                        {
                                            // tu 30 - des operator la number
                                            argValue = arrArg[colchinh].Trim();
                                        }
                                        else
                                        {
                                            argValue = dtTableSource.Rows[j][arrArg[colchinh].Trim()].ToString();
                                        }
                                        if (colchinh == 0)
                                            m_Tong_cots = Convert.ToDouble(argValue != "" ? argValue : "0");
                                        else
                                        {

                                            char m_Dau = Convert.ToChar(arrOperator[colchinh - 1]);
                                            switch (m_Dau)
                                            {
                                                case '+':
                                                    m_Tong_cots += Convert.ToDouble(argValue != "" ? argValue : "0");
                                                    break;
                                                case '-':
                                                    m_Tong_cots -= Convert.ToDouble(argValue != "" ? argValue : "0");
                                                    break;
                                                case '*':
                                                    m_Tong_cots *= Convert.ToDouble(argValue != "" ? argValue : "0");
                                                    break;
                                                case '/':
                                                    m_Tong_cots /= Convert.ToDouble(argValue != "" ? argValue : "1");
                                                    break;
                                            }
                                        }
                                    }
                                    dtTableSource.Rows[j][colSum30ID_2] = m_Tong_cots.ToString();
                                }
                            }
                        }
                    }
                    #endregion
                }

                #endregion

                // A further getTableSource_daSosanh pass with false, run whether or not the merge
                // ran.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtTableSource, false);
                }
                #region convert date in ngay_ctgs
                // Empty or null NGAY_CTGS cells, whose text is empty, receive the fixed date text,
                // so no row of the column is left without a date.
                if (dtTableSource.Columns.Contains("NGAY_CTGS"))
                {
                    for (int i = 0; i < dtTableSource.Rows.Count; i++)
                    {
                        if (dtTableSource.Rows[i]["NGAY_CTGS"].ToString() == "")
                        {
                            dtTableSource.Rows[i]["NGAY_CTGS"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }
                // NGAY_CTU and NGAY_HT are filled the same way, but only when both columns exist.
                if (dtTableSource.Columns.Contains("NGAY_CTU") && dtTableSource.Columns.Contains("NGAY_HT"))
                {
                    for (int i = 0; i < dtTableSource.Rows.Count; i++)
                    {
                        if (dtTableSource.Rows[i]["NGAY_CTU"].ToString() == "")
                        {
                            dtTableSource.Rows[i]["NGAY_CTU"] = "1/1/1000 12:00:00 AM";
                        }
                        if (dtTableSource.Rows[i]["NGAY_HT"].ToString() == "")
                        {
                            dtTableSource.Rows[i]["NGAY_HT"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }

                // Any three-character C-column with a NGAY field that is still not DateTime is
                // converted again.
                for (int j = 0; j < dtTableSource.Columns.Count; j++)
                {
                    string colname = dtTableSource.Columns[j].ColumnName;
                    if (colname.StartsWith("C") && colname.Length == 3
                    && dtTableSource.Columns[j].DataType != typeof(DateTime) && frmRpViewer.htFieldID_TSCD.ContainsKey(colname)
                        && frmRpViewer.htFieldID_TSCD[colname].ToString().Contains("NGAY"))
                    {
                        CSupportForDR.convertColDataType(dtTableSource, colname, Type.GetType("System.DateTime"));
                    }
                }
                #endregion

                // For Loaibieu 2 and 3, dtBangsolieu keeps a copy taken before the numbers below
                // are turned into formatted text.
                if (Loaibieu == 2 || Loaibieu == 3) dtBangsolieu = dtTableSource.Copy();

                #region che do dai
                for (int i = 0; i < dtTableSource.Rows.Count; i++)
                {
                    double number = 0;
                    for (int j = 0; j < dtTableSource.Columns.Count; j++)
                    {
                        string colID = dtTableSource.Columns[j].ColumnName;
                        if (colID.Length == 3 && colID.StartsWith("C")
                            && frmRpViewer.arrCotCisNumber.Contains(colID)
                            && dtTableSource.Rows[i][j].ToString() != "")
                        {
                            number = Convert.ToDouble(dtTableSource.Rows[i][j].ToString());
                            // TYLE fields use the two-decimal variant. If the resulting text has a
                            // comma, its decimals are padded to two digits.
                            if (frmRpViewer.htFieldID_TSCD.ContainsKey(colID) && frmRpViewer.htFieldID_TSCD[colID].ToString().StartsWith("TYLE"))
                            {
                                dtTableSource.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(number, true, 2);
                                int lenErr = 0;
                                if (dtTableSource.Rows[i][j].ToString().Contains(","))
                                {
                                    // Example: 12,5 has one digit after the comma, so one 0 is
                                    // added, giving 12,50. With more than two digits the pad width
                                    // is below the length, and PadRight returns the text
                                    // unchanged.
                                    lenErr = dtTableSource.Rows[i][j].ToString().Length - dtTableSource.Rows[i][j].ToString().IndexOf(",") - 1;
                                    if (lenErr != 2)
                                    {
                                        dtTableSource.Rows[i][j] = dtTableSource.Rows[i][j].ToString().PadRight(dtTableSource.Rows[i][j].ToString().Length + (2 - lenErr), '0');
                                    }
                                }

                            }
                            else
                            {
                                // In the S24_H report, C08 and C10 are formatted with true instead
                                // of false and skip the general call.
                                if (Mabieu == "S24_H")
                                {
                                    if (colID == "C08" || colID == "C10")
                                    {
                                        dtTableSource.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(number, true);// Tinh tran nguyen k chia 1000
                                        continue;
                                    }
                                }

                                dtTableSource.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(number, false);
                            }
                        }

                    }
                }
                #endregion

                #region check them bc_data cho TCT

                // Each arrAllCols entry not starting with NHOM or C that the table lacks is added
                // with a single space in every row, so the table carries every listed field.
                for (int i = 0; i < arrAllCols.Count; i++)
                {
                    string field = arrAllCols[i].ToString();
                    if (!field.StartsWith("NHOM") && !field.StartsWith("C"))
                    {
                        bool fieldIsExist = false;
                        for (int j = 0; j < dtTableSource.Columns.Count; j++)
                        {
                            if (dtTableSource.Columns[j].ColumnName == field)
                            {
                                fieldIsExist = true;
                                break;
                            }
                        }
                        if (!fieldIsExist)
                        {
                            dtTableSource.Columns.Add(field);
                            for (int j = 0; j < dtTableSource.Rows.Count; j++)
                            {
                                dtTableSource.Rows[j][field] = " ";
                            }
                        }
                    }
                }
                #endregion



                // Row numbers are written only when a NHOM1 column exists and dtableCols requests
                // a SO_TT field.
                bool loopForIssoThuTu = false;
                if (dtTableSource.Columns.Contains("NHOM1"))
                {
                    for (int i = 0; i < dtableCols.Rows.Count; i++)
                    {
                        if (dtableCols.Rows[i]["FIELD_ID"].ToString().Trim() == "SO_TT")
                        {
                            loopForIssoThuTu = true;
                            break;
                        }
                    }
                }

                if (dtTableSource.Columns.Contains("NHOM1") && loopForIssoThuTu)
                {
                    // With only NHOM1, SO_TT counts NHOM1 groups. Values A, A, B, A give 1, 1, 2,
                    // 3, because a group that reappears after another counts as new.
                    int numSTT = 1;
                    string temp = "";
                    if (!dtTableSource.Columns.Contains("NHOM2")) // neu cac manhom cua cot chi cac cau don
                    {
                        if (dtTableSource.Rows.Count > 0)
                        {
                            temp = dtTableSource.Rows[0]["NHOM1"].ToString();
                            dtTableSource.Rows[0]["SO_TT"] = numSTT.ToString();
                        }
                        for (int n = 1; n < dtTableSource.Rows.Count; n++)
                        {
                            if (temp != dtTableSource.Rows[n]["NHOM1"].ToString())
                            {
                                numSTT++;
                                temp = dtTableSource.Rows[n]["NHOM1"].ToString();
                            }
                            dtTableSource.Rows[n]["SO_TT"] = numSTT.ToString();
                        }
                    }
                    else
                    if (dtTableSource.Columns.Contains("NHOM2") && dtTableSource.Columns.Contains("NHOM3"))
                    {
                        // With NHOM1, NHOM2 and NHOM3, SO_TT1 and SO_TT2 are added as string
                        // columns when both are missing. With NHOM2 but no NHOM3, neither branch
                        // runs and SO_TT is left as it is.
                        if (!dtTableSource.Columns.Contains("SO_TT1") && !dtTableSource.Columns.Contains("SO_TT2"))
                        {

                            dtTableSource.Columns.Add("SO_TT1", typeof(string));
                            dtTableSource.Columns.Add("SO_TT2", typeof(string));
                        }

                        // Roman numerals past X are built from hundreds, tens and units (24 gives
                        // XX + IV), as many as the table has rows, so every NHOM1 group has one.
                        ArrayList arrAlphaBet = new ArrayList(new string[] { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" });
                        string[] arrChuc = { "", "X", "XX", "XXX", "XL", "L", "LX", "LXX", "LXXX", "XC" };
                        string[] arrTram = { "", "C", "CC", "CCC", "CD", "D", "DC", "DCC", "DCCC", "CM" };
                        // Example: 140 gives C, XL and nothing for the units, so CXL, and 1999
                        // gives M, CM, XC and IX.
                        for (int kk = arrAlphaBet.Count + 1; kk <= dtTableSource.Rows.Count; kk++)
                            arrAlphaBet.Add(new string('M', kk / 1000) + arrTram[kk / 100 % 10] + arrChuc[kk / 10 % 10] + (kk % 10 == 0 ? "" : arrAlphaBet[kk % 10 - 1]));
                        // Reverse map from each numeral to its number, used to start SO_TT2 with
                        // the NHOM1 group's number.
                        Hashtable htblArrAlphaBet = new Hashtable();
                        for (int kk = 1; kk <= arrAlphaBet.Count; kk++)
                        {
                            htblArrAlphaBet.Add(arrAlphaBet[kk - 1].ToString(), kk.ToString());
                        }
                        string temp1 = "";
                        string temp2 = "";
                        int numBaiTaiSo1 = 0;
                        int numBaiTaiSo2 = 1;
                        if (dtTableSource.Rows.Count > 0)
                        {
                            temp1 = dtTableSource.Rows[0]["NHOM1"].ToString();
                            temp2 = dtTableSource.Rows[0]["NHOM2"].ToString();
                            dtTableSource.Rows[0]["SO_TT1"] = "I";
                            dtTableSource.Rows[0]["SO_TT2"] = "1.1";
                        }
                        // A new NHOM1 value moves to the next numeral and restarts the NHOM2 count
                        // at 1. Otherwise, a new NHOM2 value increments the count.
                        for (int n = 1; n < dtTableSource.Rows.Count; n++)
                        {
                            if (dtTableSource.Rows[n]["NHOM1"].ToString() != temp1)
                            {
                                temp1 = dtTableSource.Rows[n]["NHOM1"].ToString();
                                numBaiTaiSo1++;
                                numBaiTaiSo2 = 1;
                                temp2 = dtTableSource.Rows[n]["NHOM2"].ToString();
                            }
                            else
                            if (dtTableSource.Rows[n]["NHOM2"].ToString() != temp2)
                            {
                                temp2 = dtTableSource.Rows[n]["NHOM2"].ToString();
                                numBaiTaiSo2++;
                            }

                            dtTableSource.Rows[n]["SO_TT1"] = arrAlphaBet[numBaiTaiSo1].ToString();
                            // Example: rows (A,x), (A,y), (B,z) get SO_TT1 I, I, II and SO_TT2
                            // 1.1, 1.2, 2.1.
                            dtTableSource.Rows[n]["SO_TT2"] = htblArrAlphaBet[arrAlphaBet[numBaiTaiSo1].ToString()].ToString() + "." + numBaiTaiSo2;
                        }
                        // In this branch, SO_TT itself is the plain 1-based row number.
                        int numSoThuTu = 0;
                        for (int n = 0; n < dtTableSource.Rows.Count; n++)
                        {
                            numSoThuTu++;
                            dtTableSource.Rows[n]["SO_TT"] = numSoThuTu.ToString();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the steps above is shown as an error dialog, and the table is
                // returned in whatever state it had reached.
                alert.showDialog(ex.Message, alertStyle.ERROR);
            }
            // Applied to the finished table when blBC_QD32 is set. It is reached after a caught
            // exception too, but not after the two early returns.
            if (blBC_QD32) convertDM_NTSCD62_32(tvGroup, dtTableSource);
            return dtTableSource;
        }
    }
}
