/*
 * Builds one report table from a table of condition rows. The rows are grouped by COLUMNS_ID, and
 * one SQL statement runs per group, either against frmRpViewer.dsTotalView or through m_getData.
 * Each result becomes a table named Table_C plus the id, and these tables are joined into one. The
 * joined table may then be split into per-code columns from C31 upward, have formula columns
 * recomputed from dtDKsummary, and be divided by frmRpViewer.tygiaNT and frmRpViewer.donvitinh.
 * Both methods read and change shared fields of the partial class (arrMaNhom, arrMa, arrMa_Sodu,
 * htTableName_ColName, dtDKsummary, tencotPSCo_NKSC, tencotLKDN_b2), so results depend on earlier
 * calls. createDtDK_by_arrNGUONSL_ID appends condition rows whose COLUMNS_ID comes from the names
 * the split step records in htTableName_ColName.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using IFS2008_DataAccess;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// dtDieukien holds the condition rows, with at least COLUMNS_ID, CONG_TRU and NO_CO
        /// columns. Its TableName chooses several branches: a name starting with SoDu or LuyKe,
        /// "sodu" in any case, SoDuDauKy, or an empty name. Errors are not thrown to the caller.
        /// They are shown in an alert, and whatever dtable holds at that point is returned.
        /// </summary>
        public DataTable createTableSource_SoduLK(DataTable dtDieukien)
        {
            // Stays an empty table when no group yields a result table, or when an exception is
            // raised before the join assigns it.
            DataTable dtable = new DataTable();
            try
            {
                // The TreeView is used only as an ordered, keyed grouping. Each top-level key is a
                // COLUMNS_ID, and its Text is the index of the first row with that id. Each
                // child's Name is a row index, and its Text is CONG_TRU followed by NO_CO.
                // Example: rows 0 and 2 with id "5" and row 1 with id "12" give node "5" with
                // children "0" and "2", then node "12" with child "1".
                TreeView tvTemp = new TreeView();
                for (int i = 0; i < dtDieukien.Rows.Count - 1; i++)
                {
                    DataRow dr = dtDieukien.Rows[i];
                    if (dr != null)
                    {
                        string key = dr["COLUMNS_ID"].ToString().Trim();
                        // Rows whose COLUMNS_ID is blank after trimming are left out of every
                        // group, so they are never queried.
                        if (key != "")
                        {
                            if (!tvTemp.Nodes.ContainsKey(key))
                            {
                                tvTemp.Nodes.Add(key, i.ToString());
                            }
                            // The child Text built here is checked at the single-row branch. When
                            // the two fields together are shorter than two characters, that group
                            // is skipped.
                            tvTemp.Nodes[key].Nodes.Add(i.ToString(), dr["CONG_TRU"].ToString() + dr["NO_CO"].ToString());
                        }
                    }
                }

                // dstemp gets one result table per group, added in the order the COLUMNS_ID values
                // were first seen.
                DataSet dstemp = new DataSet();
                for (int i = 0; i < tvTemp.Nodes.Count; i++)
                {
                    TreeNode node = tvTemp.Nodes[i];
                    DataTable dt = new DataTable();

                    // A group with several condition rows becomes one statement. Each row's SELECT
                    // is joined by UNION ALL, and the combined rows go to getDtGroupBy_Sum. A
                    // group with one row takes the branch further down instead.
                    if (node.Nodes.Count > 1)
                    {
                        string strsql = "";
                        // arrMaNhom is passed to getStrSelectDieukien for every row. For Mabieu
                        // "S32_H" it is emptied at the start of each multi-row group. For other
                        // codes it keeps whatever earlier groups and calls left in it.
                        if (Mabieu == "S32_H")
                        {
                            arrMaNhom.Clear();
                        }
                        for (int j = 0; j < node.Nodes.Count; j++)
                        {
                            // The child Name is the row's index in dtDieukien, which is what
                            // getStrSelectDieukien takes to pick the condition row.
                            int id = Convert.ToInt32(node.Nodes[j].Name);
                            strsql += getStrSelectDieukien(dtDieukien, id, "", arrMaNhom);
                            strsql += " UNION ALL ";
                        }
                        // Removes only the trailing separator. Example: "A UNION ALL B UNION ALL "
                        // becomes "A UNION ALL B".
                        if (strsql.EndsWith(" UNION ALL "))
                        {
                            strsql = strsql.Substring(0, strsql.Length - " UNION ALL ".Length);
                        }
                        // When frmRpViewer.sudung_QueryADataset is set, the SQL runs against the
                        // in-memory frmRpViewer.dsTotalView. In that case the IN_NKSC rewriting
                        // and the temp-table retry below do not apply.
                        if (frmRpViewer.sudung_QueryADataset)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(strsql, frmRpViewer.dsTotalView);
                        }
                        else
                        {
                            if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                            {
                                // For IN_NKSC with a "sodu" table, the NO_CO equality test just
                                // before the year test is removed from every unioned SELECT. Rows
                                // are then returned whatever their NO_CO value. The match is on
                                // the exact text, so a differently spaced filter is left alone.
                                if (dtDieukien.TableName.ToLower() == "sodu")
                                {
                                    strsql = strsql.Replace("and \"NO_CO\" = 'N' and date_part('year'", "and date_part('year'");
                                    strsql = strsql.Replace("and \"NO_CO\" = 'C' and date_part('year'", "and date_part('year'");
                                }
                            }
                            try
                            {
                                dt = m_getData.GetDataTableBySql(strsql);
                            }
                            catch (Npgsql.NpgsqlException ex)
                            {
                                // If the session temp table is missing, checkTempTable is called
                                // and the query is run once more. Any other Npgsql error is
                                // passed on to the outer handler.
                                if (ex.Message.Contains("_tempTbl") && ex.Message.Contains("does not exist"))
                                {
                                    checkTempTable();
                                    dt = m_getData.GetDataTableBySql(strsql);
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }

                        // The index passed is the last column, the same column that the clean-up
                        // loop below treats as the value column.
                        getDtGroupBy_Sum(dt, dt.Columns.Count - 1);

                    }
                    else
                    {
                        // A child Text shorter than two characters means CONG_TRU and NO_CO
                        // together gave at most one character, for example "0" with a blank NO_CO.
                        // Such a group adds no table to dstemp. Multi-row groups have no such
                        // check.
                        if (node.Nodes[0].Text.Length < 2)
                        {
                            continue;
                        }
                        int id = Convert.ToInt32(node.Nodes[0].Name);

                        // The single-row SELECT uses the same shared arrMaNhom as the union
                        // branch, without the S32_H reset.
                        string strsql = getStrSelectDieukien(dtDieukien, id, "", arrMaNhom);

                        if (frmRpViewer.sudung_QueryADataset)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(strsql, frmRpViewer.dsTotalView);
                        }
                        else
                        {
                            if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                            {
                                if (dtDieukien.TableName.ToLower() == "sodu")
                                {
                                    // For a single-row IN_NKSC "sodu" query, the NO_CO test is
                                    // replaced by a non-empty test. The column tested is whichever
                                    // of TK_NO or TK_CO the SELECT aliases as MA_TK, and TK_NO is
                                    // checked first.
                                    string col = "";
                                    if (strsql.Contains("\"TK_NO\" as \"MA_TK\""))
                                    {
                                        col = "\"TK_NO\"";
                                    }
                                    else if (strsql.Contains("\"TK_CO\" as \"MA_TK\""))
                                    {
                                        col = "\"TK_CO\"";
                                    }
                                    strsql = strsql.Replace("and \"NO_CO\" = 'N' and date_part('year'",
                                        "and " + col + " is not null and " + col + " <> '' and date_part('year'");
                                    strsql = strsql.Replace("and \"NO_CO\" = 'C' and date_part('year'",
                                        "and " + col + " is not null and " + col + " <> '' and date_part('year'");
                                }
                            }
                            try
                            {
                                dt = m_getData.GetDataTableBySql(strsql);
                            }
                            catch (Npgsql.NpgsqlException ex)
                            {
                                if (ex.Message.Contains("_tempTbl") && ex.Message.Contains("does not exist"))
                                {
                                    checkTempTable();
                                    dt = m_getData.GetDataTableBySql(strsql);
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }
                    }

                    // Only one-character keys are padded. Key "5" gives Table_C05, "12" gives
                    // Table_C12, and "123" stays Table_C123.
                    string nodename = node.Name;
                    if (node.Name.Length == 1)
                    {

                        nodename = "0" + nodename;
                    }
                    dt.TableName = "Table_C" + nodename;

                    // The last column is treated as the value column. A value ending in ".00"
                    // loses that suffix, so "1500.00" becomes "1500", while "1500.50" is kept. A
                    // blank value, including DBNull, whose text is empty, becomes "0".
                    int colso = dt.Columns.Count - 1;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j][colso] != null && dt.Rows[j][colso].ToString().EndsWith(".00"))
                        {
                            string strtemp = dt.Rows[j][colso].ToString();
                            dt.Rows[j][colso] = strtemp.Substring(0, strtemp.Length - 3);
                        }
                        else if (dt.Rows[j][colso] != null && dt.Rows[j][colso].ToString().Trim() == "")
                        {
                            dt.Rows[j][colso] = "0";
                        }
                    }

                    // An empty result gets one placeholder row, "0" in string columns and DBNull
                    // elsewhere, so the group still has a row when the tables are joined.
                    if (dt.Rows.Count == 0)
                    {
                        DataRow drw = dt.NewRow();
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            if (dt.Columns[j].DataType == typeof(string))
                            {
                                drw[dt.Columns[j].ColumnName] = "0";
                            }
                            else
                            {
                                drw[dt.Columns[j].ColumnName] = DBNull.Value;
                            }
                        }
                        dt.Rows.Add(drw);
                    }

                    // For SoDu and LuyKe sources with no group defined in tvGroup, each table is
                    // cut down to its C columns, meaning names of three characters starting with
                    // C, such as C01. With _isBieu2_nhomSD_LK_theoNHOM1 set, a leading column
                    // whose name starts with MA_ is also kept.
                    if (dtDieukien.TableName.StartsWith("SoDu") || dtDieukien.TableName.StartsWith("LuyKe"))
                    {
                        if (tvGroup.Nodes.Count == 0)
                        {
                            if (frmRpViewer._isBieu2_nhomSD_LK_theoNHOM1)
                            {
                                // Columns are scanned from the right, so RemoveAt only shifts
                                // columns that were already checked.
                                for (int k = dt.Columns.Count - 1; k >= 0; k--)
                                {
                                    if (k == 0 && dt.Columns[k].ColumnName.StartsWith("MA_"))
                                    {
                                        continue;
                                    }
                                    else if (dt.Columns[k].ColumnName.Length == 3 && dt.Columns[k].ColumnName.StartsWith("C"))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        dt.Columns.RemoveAt(k);
                                    }
                                }
                            }
                            else
                            {
                                for (int k = dt.Columns.Count - 1; k >= 0; k--)
                                {
                                    if (dt.Columns[k].ColumnName.Length == 3 && dt.Columns[k].ColumnName.StartsWith("C"))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        dt.Columns.RemoveAt(k);
                                    }
                                }
                            }
                        }


                    }

                    // With the NHOM1 flag, a table left as exactly one MA_ column and one C
                    // column, with more than one row, is summed on column 1. Otherwise a multi-row
                    // table whose first column is a C column is summed on column 0.
                    if (frmRpViewer._isBieu2_nhomSD_LK_theoNHOM1 && dt.Columns.Count == 2)
                    {
                        if (dt.Rows.Count > 1
                            && dt.Columns[0].ColumnName.StartsWith("MA_")
                            && dt.Columns[1].ColumnName.Length == 3 && dt.Columns[1].ColumnName.StartsWith("C"))
                        {
                            getDtGroupBy_Sum(dt, 1);
                        }
                    }
                    else if (dt.Rows.Count > 1 && dt.Columns.Count > 0 && dt.Columns[0].ColumnName.Length == 3 && dt.Columns[0].ColumnName.StartsWith("C"))
                    {
                        getDtGroupBy_Sum(dt, 0);
                    }

                    dstemp.Tables.Add(dt);
                }

                // Without a tvGroup group, code 1439250550 and the NHOM1 flag join with
                // dataHelper.JoinTables. Other reports use joinDataTablesNotColMa, and for SoDu
                // and LuyKe sources the trimming above has left only C columns there.
                if (dstemp.Tables.Count > 0)
                {
                    if (tvGroup.Nodes.Count == 0)
                    {
                        if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")
                        {
                            dtable = dataHelper.JoinTables(dstemp);
                        }
                        else if (frmRpViewer._isBieu2_nhomSD_LK_theoNHOM1)
                        {
                            dtable = dataHelper.JoinTables(dstemp);
                        }
                        else
                        {
                            dtable = joinDataTablesNotColMa(dstemp);
                        }
                    }
                    else
                    {
                        // When frmRpViewer.tvGroup_NHOM_Sochitiet has nodes, every column named in
                        // arrMaNhom is removed from each table, except the first group field.
                        // Working on a clone keeps arrMaNhom itself unchanged for later use.
                        if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                        {
                            ArrayList arrtemp = (ArrayList)arrMaNhom.Clone();

                            if (arrtemp.Contains(tvGroup.Nodes[0].Nodes[0].Text))
                            {
                                arrtemp.Remove(tvGroup.Nodes[0].Nodes[0].Text);
                            }
                            for (int j = 0; j < dstemp.Tables.Count; j++)
                            {
                                for (int i = dstemp.Tables[j].Columns.Count - 1; i >= 0; i--)
                                {
                                    if (arrtemp.Contains(dstemp.Tables[j].Columns[i].ColumnName))
                                    {
                                        dstemp.Tables[j].Columns.Remove(dstemp.Tables[j].Columns[i].ColumnName);
                                    }
                                }
                            }
                        }

                        // The first column of the first table decides the join. A C column means
                        // there is no code column to match on. Otherwise JoinTables is used, and
                        // rows whose group field is "0" or blank are then dropped, scanning
                        // backwards so RemoveAt does not skip rows.
                        if (dstemp.Tables.Count > 0 && dstemp.Tables[0].Columns.Count > 0)
                        {
                            if (dstemp.Tables[0].Columns[0].ColumnName.Length == 3 && dstemp.Tables[0].Columns[0].ColumnName.StartsWith("C"))
                            {
                                dtable = joinDataTablesNotColMa(dstemp);
                            }
                            else
                            {
                                dtable = dataHelper.JoinTables(dstemp);

                                for (int i = dtable.Rows.Count - 1; i >= 0; i--)
                                {
                                    if (dtable.Rows[i][tvGroup.Nodes[0].Nodes[0].Text].ToString() == "0"
                                        || dtable.Rows[i][tvGroup.Nodes[0].Nodes[0].Text].ToString().Trim() == "")
                                    {
                                        dtable.Rows.RemoveAt(i);
                                    }
                                }
                            }
                        }
                    }
                }

                // For code 1439250550 on a SoDuDauKy source, TYGIA_HT is renamed C01 as long as no
                // C01 exists. Rows with a blank or "0" MA_NTE are dropped. Only the first
                // remaining row is filled: C02, C04 and C06 default to "0", and C03, C05 and C07
                // become C01 times C02, C04 and C06. Example: C01 "23000" and C02 "2" give C03
                // "46000".
                if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")
                {
                    if (dtDieukien.TableName == "SoDuDauKy" && dtable.Columns.Contains("TYGIA_HT") && !dtable.Columns.Contains("C01"))
                    {
                        dtable.Columns["TYGIA_HT"].ColumnName = "C01";
                        if (!dtable.Columns.Contains("C03") && !dtable.Columns.Contains("C03") && !dtable.Columns.Contains("C07"))
                        {
                            dtable.Columns.Add("C03");
                            dtable.Columns.Add("C05");
                            dtable.Columns.Add("C07");

                            for (int i = dtable.Rows.Count - 1; i >= 0; i--)
                            {
                                if (dtable.Rows[i]["MA_NTE"].ToString().Trim() == "0" || dtable.Rows[i]["MA_NTE"].ToString().Trim() == "")
                                {
                                    dtable.Rows.RemoveAt(i);
                                }
                            }

                            if (dtable.Rows.Count > 0 && dtable.Columns.Contains("MA_NTE"))
                            {
                                if (dtable.Rows[0]["C01"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C01"] = "0";
                                }
                                if (!dtable.Columns.Contains("C02"))
                                {
                                    dtable.Columns.Add("C02");
                                }
                                if (dtable.Rows[0]["C02"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C02"] = "0";
                                }
                                if (!dtable.Columns.Contains("C04"))
                                {
                                    dtable.Columns.Add("C04");
                                }
                                if (dtable.Rows[0]["C04"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C04"] = "0";
                                }
                                if (!dtable.Columns.Contains("C06"))
                                {
                                    dtable.Columns.Add("C06");
                                }
                                if (dtable.Rows[0]["C06"].ToString().Trim() == "")
                                {
                                    dtable.Rows[0]["C06"] = "0";
                                }

                                dtable.Rows[0]["C03"] = Convert.ToString(Convert.ToDouble(dtable.Rows[0]["C01"].ToString()) * Convert.ToDouble(dtable.Rows[0]["C02"].ToString()));
                                dtable.Rows[0]["C05"] = Convert.ToString(Convert.ToDouble(dtable.Rows[0]["C01"].ToString()) * Convert.ToDouble(dtable.Rows[0]["C04"].ToString()));
                                dtable.Rows[0]["C07"] = Convert.ToString(Convert.ToDouble(dtable.Rows[0]["C01"].ToString()) * Convert.ToDouble(dtable.Rows[0]["C06"].ToString()));
                            }
                        }
                    }
                }

                // This branch stores the group codes and returns the joined table at once, so the
                // split, formula and scaling steps below are skipped. Distinct values of the group
                // field that are neither blank nor "0" are collected from every per-group table.
                // arrMa_Sodu is not cleared here, so values add up across calls, and Contains
                // keeps each value once.
                if (dtDieukien.TableName == "" && Loaibieu == 2 && tvGroup.Nodes.Count == 1) //SO_CD_CHI_TIET (biểu GL-02)
                {
                    string ma = tvGroup.Nodes[0].Nodes[0].Text;
                    for (int j = 0; j < dstemp.Tables.Count; j++)
                    {
                        if (dstemp.Tables[j].Columns.Contains(ma))
                        {
                            for (int i = 0; i < dstemp.Tables[j].Rows.Count; i++)
                            {
                                string value = dstemp.Tables[j].Rows[i][ma].ToString().Trim();
                                if (!arrMa_Sodu.Contains(value)
                                                && value != ""
                                                && value != "0")
                                {
                                    arrMa_Sodu.Add(value);
                                }
                            }
                        }
                    }

                    return dtable;
                }

                // The split step runs only for a named condition table, Loaibieu 2, exactly one
                // group node, at least one data row, and a column named by that node's Name. The
                // node's Name is the value column (columnResult). Child 0's Text is the code
                // column (ma), and child 2's Text is the prefix length.
                if (dtDieukien.TableName != "" && Loaibieu == 2 && tvGroup.Nodes.Count == 1
                    && dtable.Rows.Count > 0
                    && dtable.Columns.Contains(tvGroup.Nodes[0].Name)
                    )
                {
                    string ma = tvGroup.Nodes[0].Nodes[0].Text;

                    string columnResult = tvGroup.Nodes[0].Name;

                    // A prefix length of 0, blank or "0" compares whole codes. Example: with "3",
                    // the filter is substring(ma,1,3) = '111', so codes 1111 and 1112 both fall
                    // under "111". Non-numeric text throws into the outer handler.
                    int doDaiCot = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        doDaiCot = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }

                    // There are three variants. IN_NKSC without the LKDN flag gives paired columns
                    // C(2j+31) and C(2j+32). Other reports without the flag give one column
                    // C(j+31) per code. The flag together with an existing tencotLKDN_b2 column
                    // gives pairs taken from columnResult and tencotLKDN_b2.
                    if (!frmRpViewer.is_bieu2_chiacot_cotLKDN)
                    {
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            string colno = "TK_NO";
                            string colco = "TK_CO";
                            // Both filter columns are set to the group code column, so the _NO and
                            // _CO passes choose rows by ma. The passes differ only in which value
                            // column is copied into [temp].
                            colno = ma;
                            colco = ma;

                            #region bo sung code de dam bao cac bang them vao chi la C31, C32, C33,..
                            // The value column is moved to the end and copied as text into [temp].
                            // Each filtered copy renames [temp], so the value reaches the join
                            // under a distinct C name, while columnResult keeps its own name.
                            if (dtable.Columns[columnResult].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[columnResult].SetOrdinal(dtable.Columns.Count - 1);
                            }
                            string colname_temp = "[temp]";
                            dtable.Columns.Add(colname_temp);
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                dtable.Rows[i][colname_temp] = dtable.Rows[i][columnResult].ToString();
                            }

                            #endregion

                            DataSet dstemp_no = new DataSet();
                            // Each code in arrMa gets a filtered copy of dtable. A blank or
                            // "[empty]" code selects rows whose code is empty or null, and the
                            // entry is rewritten to "[empty]" so later passes and calls see the
                            // marker. Example: ma "MA_TK", code "111", prefix length 0 gives
                            // filter MA_TK = '111', table "111_NO" and column C31. The next code
                            // gets C33.
                            for (int j = 0; j < arrMa.Count; j++)
                            {
                                DataTable dttemp = new DataTable();
                                if (arrMa[j].ToString() == "" || arrMa[j].ToString() == "[empty]")
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, colno + " = '' or " + colno + " is null", "");
                                    arrMa[j] = "[empty]";
                                }
                                else if (doDaiCot > 0)
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, "substring(" + colno + ",1," + doDaiCot + ") = '" + arrMa[j].ToString() + "'", "");
                                }
                                else if (doDaiCot == 0)
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, colno + " = '" + arrMa[j].ToString() + "'", "");
                                }
                                dttemp.TableName = arrMa[j].ToString() + "_NO";

                                dttemp.Columns[colname_temp].ColumnName = "C" + Convert.ToString(2 * j + 31);

                                dstemp_no.Tables.Add(dttemp);
                            }
                            
                            // [temp] is removed from dtable so it can be added again and filled
                            // from the second value column.
                            if (dtable.Columns.Contains(colname_temp))
                            {
                                dtable.Columns.Remove(colname_temp);
                            }
                            // A blank tencotPSCo_NKSC defaults to "C02". The field keeps that
                            // value for later calls.
                            if (tencotPSCo_NKSC == "")
                            {
                                tencotPSCo_NKSC = "C02";
                            }
                            if (dtable.Columns[tencotPSCo_NKSC].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[tencotPSCo_NKSC].SetOrdinal(dtable.Columns.Count - 1);
                            }

                            #region bo sung code de dam bao cac bang them vao chi la C31, C32, C33,..
                            colname_temp = "[temp]";
                            dtable.Columns.Add(colname_temp);
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                dtable.Rows[i][colname_temp] = dtable.Rows[i][tencotPSCo_NKSC].ToString();
                            }

                            #endregion

                            // The second pass names columns C(2j+32), giving C32, C34 and so on.
                            // Each code then has an adjacent pair, for example C31 and C32 for the
                            // first code. The _NO and _CO suffixes keep the table names distinct
                            // within one DataSet, which rejects duplicate names.
                            for (int j = 0; j < arrMa.Count; j++)
                            {
                                DataTable dttemp = new DataTable();
                                if (arrMa[j].ToString() == "" || arrMa[j].ToString() == "[empty]")
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, colco + " = '' or " + colco + " is null", "");
                                    arrMa[j] = "[empty]";
                                }
                                else if (doDaiCot > 0)
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, "substring(" + colco + ",1," + doDaiCot + ") = '" + arrMa[j].ToString() + "'", "");
                                }
                                else if (doDaiCot == 0)
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, colco + " = '" + arrMa[j].ToString() + "'", "");
                                }
                                dttemp.TableName = arrMa[j].ToString() + "_CO";

                                dttemp.Columns[colname_temp].ColumnName = "C" + Convert.ToString(2 * j + 32);

                                dstemp_no.Tables.Add(dttemp);
                            }
                            
                            // All the filtered copies are joined into a new dtable. The helper
                            // [temp] column and the code column are then dropped before summing on
                            // the first column.
                            if (dstemp_no.Tables.Count > 0)
                            {
                                dtable = dataHelper.JoinTables(dstemp_no);
                            }
                            
                            if (dtable.Columns.Contains(colname_temp))
                            {
                                dtable.Columns.Remove(colname_temp);
                            }
                            if (dtable.Columns.Contains(ma))
                            {
                                dtable.Columns.Remove(ma);
                            }
                            getDtGroupBy_Sum(dtable, 0);
                        }
                        else
                        {
                            #region bo sung code de dam bao cac bang them vao chi la C31, C32, C33,..
                            if (dtable.Columns[columnResult].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[columnResult].SetOrdinal(dtable.Columns.Count - 1);
                            }
                            string colname_temp = "[temp]";
                            dtable.Columns.Add(colname_temp);
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                dtable.Rows[i][colname_temp] = dtable.Rows[i][columnResult].ToString();
                            }

                            #endregion

                            // htTableName_ColName maps each code to its column name, for example
                            // "111" to "C31", and createDtDK_by_arrNGUONSL_ID reads it.
                            // Hashtable.Add throws on a repeated code, which then reaches the
                            // outer handler.
                            DataSet dstemp_ma = new DataSet();
                            htTableName_ColName.Clear();
                            for (int j = 0; j < arrMa.Count; j++)
                            {
                                DataTable dttemp = new DataTable();
                                if (arrMa[j].ToString() == "" || arrMa[j].ToString() == "[empty]")
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, ma + " = '' or " + ma + " is null", "");
                                    arrMa[j] = "[empty]";
                                }
                                else if (doDaiCot > 0)
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, "substring(" + ma + ",1," + doDaiCot + ") = '" + arrMa[j].ToString() + "'", "");
                                }
                                else if (doDaiCot == 0)
                                {
                                    dttemp = CSupportForDR.SelectDataTable(dtable, ma + " = '" + arrMa[j].ToString() + "'", "");
                                }
                                dttemp.TableName = arrMa[j].ToString();

                                // A single pass numbers the columns one after another. Three codes
                                // give C31, C32 and C33.
                                dttemp.Columns[colname_temp].ColumnName = "C" + Convert.ToString(j + 31);
                                htTableName_ColName.Add(arrMa[j].ToString(), "C" + Convert.ToString(j + 31));

                                dstemp_ma.Tables.Add(dttemp);
                            }
                            
                            if (dstemp_ma.Tables.Count > 0)
                            {
                                dtable = dataHelper.JoinTables(dstemp_ma);
                            }

                            if (dtable.Columns.Contains(colname_temp))
                            {
                                dtable.Columns.Remove(colname_temp);
                            }
                            if (dtable.Columns.Contains(ma))
                            {
                                dtable.Columns.Remove(ma);
                            }
                            getDtGroupBy_Sum(dtable, 0);
                        }
                    }
                    else if (frmRpViewer.is_bieu2_chiacot_cotLKDN && dtable.Columns.Contains(tencotLKDN_b2))
                    {
                        #region bo sung code de dam bao cac bang them vao chi la C31, C32, C33,..
                        if (dtable.Columns[columnResult].Ordinal != dtable.Columns.Count - 1)
                        {
                            dtable.Columns[columnResult].SetOrdinal(dtable.Columns.Count - 1);
                        }
                        string colname_temp = "[temp]";
                        dtable.Columns.Add(colname_temp);
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            dtable.Rows[i][colname_temp] = dtable.Rows[i][columnResult].ToString();
                        }

                        #endregion

                        DataSet dstemp_ma = new DataSet();
                        for (int j = 0; j < arrMa.Count; j++)
                        {
                            DataTable dttemp = new DataTable();
                            if (arrMa[j].ToString() == "" || arrMa[j].ToString() == "[empty]")
                            {
                                dttemp = CSupportForDR.SelectDataTable(dtable, ma + " = '' or " + ma + " is null", "");
                                arrMa[j] = "[empty]";
                            }
                            else if (doDaiCot > 0)
                            {
                                dttemp = CSupportForDR.SelectDataTable(dtable, "substring(" + ma + ",1," + doDaiCot + ") = '" + arrMa[j].ToString() + "'", "");
                            }
                            else if (doDaiCot == 0)
                            {
                                dttemp = CSupportForDR.SelectDataTable(dtable, ma + " = '" + arrMa[j].ToString() + "'", "");
                            }
                            dttemp.TableName = arrMa[j].ToString();

                            dttemp.Columns[colname_temp].ColumnName = "C" + Convert.ToString(2 * j + 31);
                            dstemp_ma.Tables.Add(dttemp);
                        }
                        if (dstemp_ma.Tables.Count > 0)
                        {
                            dtable = dataHelper.JoinTables(dstemp_ma);
                        }
                        if (dtable.Columns.Contains(colname_temp))
                        {
                            dtable.Columns.Remove(colname_temp);
                        }

                        // A blank tencotLKDN_b2 defaults to "C06". The field keeps that value for
                        // later calls.
                        if (tencotLKDN_b2 == "")
                        {
                            tencotLKDN_b2 = "C06";
                        }
                        if (dtable.Columns[tencotLKDN_b2].Ordinal != dtable.Columns.Count - 1)
                        {
                            dtable.Columns[tencotLKDN_b2].SetOrdinal(dtable.Columns.Count - 1);
                        }

                        #region bo sung code de dam bao cac bang them vao chi la C31, C32, C33,..
                        colname_temp = "[temp]";
                        dtable.Columns.Add(colname_temp);
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            dtable.Rows[i][colname_temp] = dtable.Rows[i][tencotLKDN_b2].ToString();
                        }

                        #endregion

                        // A new DataSet is needed because the first pass's table names, the bare
                        // codes, would clash with this pass's names.
                        dstemp_ma = new DataSet();
                        for (int j = 0; j < arrMa.Count; j++)
                        {
                            DataTable dttemp = new DataTable();
                            if (arrMa[j].ToString() == "" || arrMa[j].ToString() == "[empty]")
                            {
                                dttemp = CSupportForDR.SelectDataTable(dtable, ma + " = '' or " + ma + " is null", "");
                                arrMa[j] = "[empty]";
                            }
                            else if (doDaiCot > 0)
                            {
                                dttemp = CSupportForDR.SelectDataTable(dtable, "substring(" + ma + ",1," + doDaiCot + ") = '" + arrMa[j].ToString() + "'", "");
                            }
                            else if (doDaiCot == 0)
                            {
                                dttemp = CSupportForDR.SelectDataTable(dtable, ma + " = '" + arrMa[j].ToString() + "'", "");
                            }
                            dttemp.TableName = arrMa[j].ToString();

                            dttemp.Columns[colname_temp].ColumnName = "C" + Convert.ToString(2 * j + 32);
                            htTableName_ColName.Add(arrMa[j].ToString(), "C" + Convert.ToString(2 * j + 32));

                            dstemp_ma.Tables.Add(dttemp);
                        }
                        if (dstemp_ma.Tables.Count > 0)
                        {
                            dtable = dataHelper.JoinTables(dstemp_ma);
                        }
                        if (dtable.Columns.Contains(colname_temp))
                        {
                            dtable.Columns.Remove(colname_temp);
                        }
                        if (dtable.Columns.Contains(ma))
                        {
                            dtable.Columns.Remove(ma);
                        }
                        getDtGroupBy_Sum(dtable, 0);
                    }
                }

                // For detail reports (Loaibieu 2) with a group, the dtDKsummary row whose FIELD_ID
                // matches the group node becomes a template. One copy is appended for each split
                // column numbered above 30, with FIELD_ID set to that column. If no row matches,
                // the copies are blank apart from FIELD_ID. dtDKsummary grows with each call.
                if (dtDieukien.TableName.StartsWith("LuyKe"))
                {
                    if (Loaibieu == 2 && tvGroup.Nodes.Count > 0) //biểu mẫu dạng chi tiết, cần group
                    {
                        string fieldid = tvGroup.Nodes[0].Name;
                        DataRow drngsl = dtDKsummary.NewRow();
                        for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                        {
                            if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == fieldid)
                            {
                                drngsl.ItemArray = dtDKsummary.Rows[i].ItemArray;
                                break;
                            }
                        }

                        for (int i = 0; i < dtable.Columns.Count; i++)
                        {
                            if (dtable.Columns[i].ColumnName.StartsWith("C") && dtable.Columns[i].ColumnName.Length == 3 && Convert.ToInt32(dtable.Columns[i].ColumnName.Substring(1)) > 30)
                            {
                                DataRow drw = dtDKsummary.NewRow();
                                drw.ItemArray = drngsl.ItemArray;
                                drw["FIELD_ID"] = dtable.Columns[i].ColumnName;
                                dtDKsummary.Rows.Add(drw);
                            }
                        }
                    }

                    // For Loaibieu 2, each FIELD_ID missing from dtable is added as a column and
                    // moved to that FIELD_ID's row position. tempno stays 0, so both SetOrdinal
                    // branches use i and the search always starts at column 0. Example: FIELD_IDs
                    // C01, C02, C05 with dtable holding C01 and C02 adds C05 at index 2.
                    ArrayList arrextraCol = new ArrayList();
                    int tempno = 0;
                    if (Loaibieu == 2)
                    {
                        for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                        {
                            string colname = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                            bool exists = false;
                            for (int j = tempno; j < dtable.Columns.Count; j++)
                            {
                                if (dtable.Columns[j].ColumnName == colname)
                                {
                                    exists = true;
                                    break;
                                }
                            }

                            if (!exists)
                            {
                                dtable.Columns.Add(colname);
                                if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                                {
                                    dtable.Columns[colname].SetOrdinal(i + tempno);
                                }
                                else
                                {
                                    dtable.Columns[colname].SetOrdinal(i);
                                }
                                arrextraCol.Add(colname);
                            }
                        }
                    }

                    // getTableSource_daSosanh runs with true before the formulas, except for
                    // Loaibieu 4 and 5, and with false after them for every LuyKe source.
                    if (Loaibieu != 4 && Loaibieu != 5)
                    {
                        getTableSource_daSosanh(dtDKsummary, dtable, true);
                    }

                    string[] strTemp = { "+", "-", "*", "/" };
                    ArrayList arr = new ArrayList(strTemp);
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++) //tinh cong tru o cac cot tong cua bao cao, chi su dung cho bao cao lay ke
                    {
                        string congtru = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                        string fieldid = dtDKsummary.Rows[i]["FIELD_ID"].ToString();

                        // Parentheses are removed, so formulas are worked strictly left to right
                        // with no operator precedence. Example: "(C01-C02)/2" with C01 10 and C02
                        // 4 gives 10-4=6, then 6/2=3, and "3" is written to FIELD_ID. "C01+C02*2"
                        // is read as (C01+C02)*2. A formula with no operator, such as "C05",
                        // leaves its column unchanged.
                        congtru = congtru.Replace("(", "");
                        congtru = congtru.Replace(")", "");
                        if (congtru == "") { }
                        else if (!congtru.Contains("+") && !congtru.Contains("-") && !congtru.Contains("*") && !congtru.Contains("/")) { }
                        else
                        {
                            if (congtru.Contains("+") || congtru.Contains("-") || congtru.Contains("*") || congtru.Contains("/"))
                            {
                                if (congtru.Trim().StartsWith("-"))
                                {
                                    congtru = "0" + congtru.Trim();
                                }
                                string[] arrCot = congtru.Split(strTemp, StringSplitOptions.RemoveEmptyEntries);
                                // The operators are collected in order. There is one fewer
                                // operator than operands. A leading minus gets a 0 put in front
                                // above; a leading plus, or two signs in a row, makes the counts
                                // differ and can throw an index error.
                                string[] arrChar = new string[arrCot.Length - 1];
                                int tempKitu = 0;
                                for (int j = 0; j < congtru.Length; j++)
                                {
                                    if (arr.Contains(congtru[j].ToString()))
                                    {
                                        arrChar[tempKitu] = congtru[j].ToString();
                                        tempKitu++;
                                    }
                                }

                                for (int j = 0; j < dtable.Rows.Count; j++)
                                {
                                    double tong = 0;
                                    for (int k = 0; k < arrCot.Length; k++)
                                    {
                                        string value = "";
                                        // An operand that does not start with C and passes
                                        // isNumberInt is a literal. Any other operand is read as a
                                        // column of the row, and a missing column throws into the
                                        // outer handler.
                                        if (!arrCot[k].Trim().StartsWith("C") && CSupportForDR.isNumberInt(arrCot[k].Trim())) //nếu là số
                                        {
                                            value = arrCot[k].Trim();
                                        }
                                        else
                                        {
                                            value = dtable.Rows[j][arrCot[k].Trim()].ToString();
                                        }
                                        if (k == 0)
                                        {
                                            // The first operand starts the running total. A blank
                                            // cell counts as 0.
                                            tong = Convert.ToDouble(value != "" ? value : "0");
                                            continue;
                                        }

                                        switch (Convert.ToChar(arrChar[k - 1]))
                                        {
                                            case '+':
                                                tong += Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '-':
                                                tong -= Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '*':
                                                tong *= Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '/':
                                                // A blank divisor counts as 1, so the total is
                                                // unchanged. A divisor cell of "0" gives a double
                                                // division result of infinity or NaN, with no
                                                // exception.
                                                tong /= Convert.ToDouble(value != "" ? value : "1");
                                                break;
                                        }
                                    }

                                    // The double is stored as text in the current culture's
                                    // format, for example 2.5 as "2.5", and the scaling below
                                    // parses it back.
                                    dtable.Rows[j][fieldid] = tong.ToString();
                                }
                            }
                        }
                    }
                    getTableSource_daSosanh(dtDKsummary, dtable, false);
                }

                // Every non-blank value in a three-character C column is divided by the exchange
                // factor, after spaces are removed so "46 000" parses as 46000. Example: 46000
                // with tygiaNT 23000 becomes "2". Non-numeric text throws, leaving dtable partly
                // scaled.
                if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName.StartsWith("C") && dtable.Columns[j].ColumnName.Length == 3)
                            {

                                string value = dtable.Rows[i][j].ToString().Replace(" ", "");
                                if (value != "")
                                {
                                    double tong = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (tong / frmRpViewer.tygiaNT) + "";
                                }
                            }
                        }
                    }
                }
                // The same pass is run for the display unit. Example: 1500000 with donvitinh 1000
                // becomes "1500". The check is only against 1, so the unit step runs on values
                // already divided by tygiaNT.
                if (frmRpViewer.donvitinh != 1)
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName.StartsWith("C") && dtable.Columns[j].ColumnName.Length == 3)
                            {

                                string value = dtable.Rows[i][j].ToString().Replace(" ", "");
                                if (value != "")
                                {
                                    double tong = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (tong / frmRpViewer.donvitinh) + "";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                // The exception is reported to the user rather than rethrown. The method then
                // returns dtable in whatever state it had reached, which may be empty or partly
                // built.
                IFS2008_Controls.alert.showDialog(exx.Message, IFS2008_Controls.alertStyle.alert);
            }
            return dtable;
        }
        /// <summary>
        /// Appends one copy of drowChuan for each signed id in arrNGUONSL_ID, such as "+12" or
        /// "-7". THOI_GIAN comes from htNSLID_THOIGIAN and NO_CO from htNSLID_NoCo, both looked up
        /// by the id without its sign. CONG_TRU is 0 for "+" and 1 for "-", and with no sign it
        /// keeps drowChuan's value. An id missing from either table makes ToString throw. That
        /// error is alerted, and rows already added stay.
        /// </summary>
        public void createDtDK_by_arrNGUONSL_ID(DataTable dtable
                                        , Hashtable htNSLID_THOIGIAN
                                        , string[] arrNGUONSL_ID
                                        , DataRow drowChuan
                                        , string strType
                                        , string cotMa, string maso)
        {
            try
            {
                for (int i = 0; i < arrNGUONSL_ID.Length; i++)
                {
                    DataRow drow = dtable.NewRow();
                    drow.ItemArray = drowChuan.ItemArray;
                    // Substring(1) drops the first character, whether it is a sign or not. "+12"
                    // is looked up as "12".
                    drow["THOI_GIAN"] = htNSLID_THOIGIAN[arrNGUONSL_ID[i].Substring(1)].ToString();
                    if (arrNGUONSL_ID[i].StartsWith("+"))
                    {
                        drow["CONG_TRU"] = 0;
                    }
                    else if (arrNGUONSL_ID[i].StartsWith("-"))
                    {
                        drow["CONG_TRU"] = 1;
                    }
                    drow["NO_CO"] = htNSLID_NoCo[arrNGUONSL_ID[i].Substring(1)].ToString();
                    // For strType "child" with an existing cotMa column, the row is tied to code
                    // maso. COLUMNS_ID becomes the split column's number without its C, so "C33"
                    // gives "33". This matches the form createTableSource_SoduLK groups on, where
                    // it produces Table_C33. The maso key must already be in htTableName_ColName.
                    if (strType == "child" && cotMa != "" && dtable.Columns.Contains(cotMa))
                    {
                        drow[cotMa] = maso;
                        drow["COLUMNS_ID"] = htTableName_ColName[maso].ToString().Substring(1);
                    }

                    dtable.Rows.Add(drow);
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, IFS2008_Controls.alertStyle.alert);
            }
        }
    }
}
