/*
 * Builds one report table for the payroll module from condition rows, running one SQL query per
 * chosen column and joining the per-column results through dataHelper. After the join, the same
 * method adds group columns, pivots codes into numbered value columns for report type 2, fills in
 * missing summary columns, evaluates column formulas, sorts, divides amounts by the exchange rate
 * and display unit, computes running balances and turns numbers into display strings, in that
 * order. State shared with the viewer, such as htFieldID_LUONG, arrCotCisNumber and
 * dtFieldID_LUONG, is rebuilt at the start and read again by the conversion and formatting steps
 * near the end. Instance fields such as arrMa, htTableName_ColName, dtDKsummary,
 * cotTon_theoCtu_LUONG and dtBangsolieu are written along the way for use outside the method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using QueryADataSet;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Builds the report table for the payroll module. It fetches each chosen column as its own
        /// query, joins the results, groups, sorts and computes columns, converts and formats the
        /// numbers, and returns the table. Any exception is shown in a dialog and the table is
        /// returned in whatever state it has reached.
        /// </summary>
        public DataTable getDataTableSource_LUONG(
            string strSortCol,
            ArrayList arrOrderCol,
            string strAndWhere,
            DataTable dtBaocao,
            DataTable dtableCols)
        {
            // returnResult starts as an empty table with no columns. Any exit before the join, and
            // any failure caught at the bottom, hands the caller whatever this table holds at that
            // moment, which may be nothing at all.
            DataTable returnResult = new DataTable();
            // Both viewer collections are cleared on every call because this method refills them
            // from the current condition rows. Without the clear, keys from an earlier report
            // would stay marked numeric or mapped to old field ids, and the formatting and
            // conversion steps near the end would act on them.
            frmRpViewer.htFieldID_LUONG.Clear();
            frmRpViewer.arrCotCisNumber.Clear();
            // _dtDieukien is the working list of condition rows. Every later step reads column
            // ids, field ids, source codes, notes and formulas from it, so the removals and
            // insertions made on it change what gets queried.
            DataTable _dtDieukien;
            try
            {
                DataSet _dsBaocao = new DataSet();

                // When prkey is not empty, _dtDieukien stays this new table with no columns and no
                // rows. The loops below then run zero times, no query is built, and the method
                // goes on with an empty join result.
                _dtDieukien = new DataTable();
                // An empty prkey is the only case in which condition rows are loaded from
                // m_dtDieukien.
                if (prkey == "")
                {
                    // Assignment shares the same DataTable object instead of copying it. The
                    // RemoveAt calls below therefore also take those rows out of m_dtDieukien
                    // itself, and later insertions show up there too.
                    _dtDieukien = m_dtDieukien;
                    // This walks backwards because rows are removed inside the loop. A forward
                    // index would skip the row that slides into the freed slot.
                    for (int i = _dtDieukien.Rows.Count - 1; i >= 0; i--)
                    {
                        // Only rows whose column id appears in arrCotDuocCongTru are dropped here.
                        // All other condition rows stay in the list and are queried later.
                        if (arrCotDuocCongTru.Contains(_dtDieukien.Rows[i]["COLUMNS_ID"].ToString()))
                        {
                            string colName2 = "C" + _dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            string fieldid2 = _dtDieukien.Rows[i]["FIELD_ID"].ToString();
                            // This pads one-digit column ids to two digits, so id 5 becomes "C05".
                            // Every column key in this method has three characters, and the checks
                            // on length 3 elsewhere depend on that.
                            if (colName2.Length == 2)
                            {
                                // Replace on "C5" gives "C05". It runs only at length 2, when the
                                // leading C is the only C in the string, so no other character is
                                // changed.
                                colName2 = colName2.Replace("C", "C0");
                            }
                            // A column that is removed here is still marked numeric when it has no
                            // field id, so it keeps number formatting later.
                            if (fieldid2 == "" && !frmRpViewer.arrCotCisNumber.Contains(colName2))
                            {
                                frmRpViewer.arrCotCisNumber.Add(colName2);
                            }
                            // The row is removed only after its id and field id have been read and
                            // the numeric mark has been recorded. Its column therefore keeps
                            // number formatting even though it is never queried.
                            _dtDieukien.Rows.RemoveAt(i);
                        }
                    }
                }

                // cotTon stays empty unless the isBCTH_TonTheokho branch below clones a row. Later
                // steps that move or summarise the cotTon column check this value or depend on it
                // being set.
                string cotTon = "";
                // Stock-by-warehouse mode with exactly one group node. A copy of the grouped
                // column's definition row is cloned to act as the balance column.
                if (frmRpViewer.isBCTH_TonTheokho && tvGroup.Nodes.Count == 1)
                {
                    // For a node name such as "C05", Substring(1) gives "05" and Convert.ToInt32
                    // turns it into 5. That matches COLUMNS_ID values stored without padding,
                    // which the loop below compares against as text.
                    string grpnode_ColID = tvGroup.Nodes[0].Name;
                    
                    // This falls back to "1" when the node name after its first character is not
                    // an integer.
                    string grpnode_ColID_real = "1";
                    try
                    {
                        int cot_grp = Convert.ToInt32(grpnode_ColID.Substring(1));
                        grpnode_ColID_real = cot_grp.ToString();
                    }
                    catch (Exception) { }

                    // The loop does not break, so idx_TonCu ends on the last row whose id matches
                    // the grouped column. coidMax tracks the largest id that parses as an integer
                    // across all rows.
                    int idx_TonCu = -1;
                    int coidMax = -1;
                    for (int j = 0; j < _dtDieukien.Rows.Count; j++)
                    {
                        if (_dtDieukien.Rows[j]["COLUMNS_ID"].ToString() == grpnode_ColID_real)
                        {
                            idx_TonCu = j;
                        }
                        try
                        {
                            // Column ids that do not parse are skipped, so coidMax only covers
                            // numeric ids.
                            if (coidMax < Convert.ToInt32(_dtDieukien.Rows[j]["COLUMNS_ID"].ToString()))
                            {
                                coidMax = Convert.ToInt32(_dtDieukien.Rows[j]["COLUMNS_ID"].ToString());
                            }
                        }
                        catch (Exception) { }
                    }

                    // KhoaCot is written as the FIELD_ID of the clone. The cloned column is
                    // therefore mapped and queried under that field rather than under the grouped
                    // column's own field.
                    string KhoaCot = "TIEN_NHAP_NTE";
                    // The clone is made only when the grouped column's row was found and at least
                    // one id parsed. In every other case cotTon stays empty.
                    if (idx_TonCu != -1 && coidMax != -1)
                    {
                        // NewRow gives a detached row with _dtDieukien's schema. Copying ItemArray
                        // duplicates every value of the source row, and the lines after that
                        // overwrite the id, source, name and field.
                        DataRow drowTonCu = _dtDieukien.NewRow();
                        drowTonCu.ItemArray = _dtDieukien.Rows[idx_TonCu].ItemArray;
                        // The clone takes the next free id, so with a highest id of 12 the new
                        // column is C13.
                        drowTonCu["COLUMNS_ID"] = coidMax + 1;
                        // NGUON_SL is set to 0, so the clone matches neither "7076" nor "7077" and
                        // is not pulled out by the balance-row loop further down.
                        drowTonCu["NGUON_SL"] = 0;
                        drowTonCu["TEN_GOI"] = "";
                        drowTonCu["FIELD_ID"] = KhoaCot;
                        // This inserts the clone before the last row, because the last row is
                        // treated as a trailing row. Line 107 drops it when its UNIQUEID is blank.
                        _dtDieukien.Rows.InsertAt(drowTonCu, _dtDieukien.Rows.Count - 1);
                        // cotTon uses the same C plus two-digit form as the other keys, so id 13
                        // gives "C13" and id 7 gives "C07".
                        cotTon = "C" + drowTonCu["COLUMNS_ID"].ToString();
                        if (cotTon.Length == 2)
                        {
                            cotTon = cotTon.Insert(1, "0");
                        }
                    }
                }
                
                // The copy is the column-to-field map published on the viewer. The cloned balance
                // row, if any, is already in it.
                frmRpViewer.dtFieldID_LUONG = _dtDieukien.Copy();
                frmRpViewer.dtFieldID_LUONG.TableName = "dtFieldID_LUONG";
                
                // The query loop below also stops before the last row. Dropping a blank-UNIQUEID
                // last row here keeps that row out of the published map as well.
                if (frmRpViewer.dtFieldID_LUONG.Rows.Count > 0 && frmRpViewer.dtFieldID_LUONG.Rows[frmRpViewer.dtFieldID_LUONG.Rows.Count - 1]["UNIQUEID"].ToString().Trim() == "")
                {
                    frmRpViewer.dtFieldID_LUONG.Rows.RemoveAt(frmRpViewer.dtFieldID_LUONG.Rows.Count - 1);
                }
                // Only FIELD_ID and COLUMNS_ID are kept in the published copy. The loop runs
                // backwards so removal does not shift the columns still to be checked.
                for (int i = frmRpViewer.dtFieldID_LUONG.Columns.Count - 1; i >= 0; i--)
                {
                    if (frmRpViewer.dtFieldID_LUONG.Columns[i].ColumnName != "FIELD_ID" && frmRpViewer.dtFieldID_LUONG.Columns[i].ColumnName != "COLUMNS_ID")
                        frmRpViewer.dtFieldID_LUONG.Columns.RemoveAt(i);
                }

                // Without a FIELD_ID column no key is mapped and nothing new is marked numeric
                // here. Only columns flagged during the earlier removal pass then count as
                // numeric.
                if (frmRpViewer.dtFieldID_LUONG.Columns.Contains("FIELD_ID"))
                {
                    // For each published row, the padded key is built the same way as elsewhere.
                    // htFieldID_LUONG keeps the first field id seen for a key, because ContainsKey
                    // skips later duplicates. A TEN_VTU field gets mapped but is not marked
                    // numeric.
                    for (int i = 0; i < frmRpViewer.dtFieldID_LUONG.Rows.Count; i++)
                    {
                        string colName = "C" + frmRpViewer.dtFieldID_LUONG.Rows[i]["COLUMNS_ID"].ToString();
                        string fieldid = frmRpViewer.dtFieldID_LUONG.Rows[i]["FIELD_ID"].ToString();
                        if (colName.Length == 2)
                        {
                            colName = colName.Replace("C", "C0");
                        }
                        // A column with no field id counts as numeric. A column with a field id is
                        // numeric unless it starts with MA_ or is TEN_VTU or DIA_CHI.
                        if (fieldid == "")
                        {
                            if (!frmRpViewer.arrCotCisNumber.Contains(colName))
                            {
                                frmRpViewer.arrCotCisNumber.Add(colName);
                            }
                        }
                        else
                        {
                            if (!frmRpViewer.htFieldID_LUONG.ContainsKey(colName))
                            {
                                frmRpViewer.htFieldID_LUONG.Add(colName, frmRpViewer.dtFieldID_LUONG.Rows[i]["FIELD_ID"].ToString());
                            }
                            if (!frmRpViewer.arrCotCisNumber.Contains(colName))
                            {
                                if (!frmRpViewer.dtFieldID_LUONG.Rows[i]["FIELD_ID"].ToString().StartsWith("MA_") && frmRpViewer.dtFieldID_LUONG.Rows[i]["FIELD_ID"].ToString() != "TEN_VTU" && frmRpViewer.dtFieldID_LUONG.Rows[i]["FIELD_ID"].ToString() != "DIA_CHI")
                                {
                                    frmRpViewer.arrCotCisNumber.Add(colName);
                                }
                            }
                        }
                    }
                }

                // cotTon_theoCtu and KhoaCot12 get the padded keys of the 7076 and 7077 rows. Each
                // stays empty when no such row exists, and every later balance step tests for
                // that.
                string cotTon_theoCtu = "";
                string KhoaCot12 = "";
                // These rows are created even when no matching source is found, so the null checks
                // below are always true. The GHI_CHU checks only make sense when the matching
                // column string is not empty.
                DataRow drowTonTruocCtu = _dtDieukien.NewRow();
                DataRow drowTonTruocKy2 = _dtDieukien.NewRow();
                // These indexes record where the removed rows sat, so report type 2 can insert
                // them back at those positions after the grouping work.
                int idxTonTruocCtu = 0;
                int idxTonTruocKy2 = 0;
                // Rows with source 7076 (balance by voucher) and 7077 are taken out of the query
                // set. They are computed as running balances after the join instead, and their
                // data is saved to put back later.
                for (int i = _dtDieukien.Rows.Count - 1; i >= 0; i--)
                {
                    // When several rows share source 7076 or 7077, the backwards loop reaches the
                    // lowest index last. That row's key, values and index are the ones that
                    // remain.
                    string nguonsl = _dtDieukien.Rows[i]["NGUON_SL"].ToString();
                    if (nguonsl == "7076")
                    {
                        cotTon_theoCtu = "C" + _dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                        if (cotTon_theoCtu.Length == 2)
                        {
                            cotTon_theoCtu = cotTon_theoCtu.Insert(1, "0");
                        }
                        // ItemArray copies the values into the row created earlier, so the data
                        // survives the RemoveAt on the following line.
                        drowTonTruocCtu.ItemArray = _dtDieukien.Rows[i].ItemArray;
                        idxTonTruocCtu = i;
                        _dtDieukien.Rows.RemoveAt(i);
                    }
                    else if (nguonsl == "7077")
                    {
                        KhoaCot12 = "C" + _dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                        if (KhoaCot12.Length == 2)
                        {
                            KhoaCot12 = KhoaCot12.Insert(1, "0");
                        }
                        drowTonTruocKy2.ItemArray = _dtDieukien.Rows[i].ItemArray;
                        idxTonTruocKy2 = i;
                        _dtDieukien.Rows.RemoveAt(i);
                    }
                }
                // This stores the result on the instance for use outside this method.
                cotTon_theoCtu_LUONG = cotTon_theoCtu;
                
                // tvSearch serves only as an in-memory grouping structure. It is never shown, and
                // only node names and texts are read from it.
                TreeView tvSearch = new TreeView();
                // The loop stops before the last row, so the trailing row is never queried.
                for (int i = 0; i < _dtDieukien.Rows.Count-1; i++)
                {
                    DataRow dtrow = _dtDieukien.Rows[i];
                    if (dtrow == null) continue;
                    // A row with a blank column id is not grouped or queried at all.
                    if (dtrow["COLUMNS_ID"].ToString().Trim()== "") continue;
                    string strcolid = dtrow["COLUMNS_ID"].ToString();

                    // This groups condition rows by column id. Each child node is keyed by the row
                    // index and its text holds CONG_TRU.
                    if (!tvSearch.Nodes.ContainsKey(strcolid))
                    {
                        // The parent node's text is the index of the first row for that id. Only
                        // the parent's Name and its children are read later.
                        tvSearch.Nodes.Add(strcolid, i.ToString()); 
                    }
                    tvSearch.Nodes[strcolid].Nodes.Add(i.ToString(), dtrow["CONG_TRU"].ToString());
                }

                // Each distinct column id is handled once. Its query result is named after the
                // padded key and collected in _dsBaocao for the join.
                for (int i = 0; i < tvSearch.Nodes.Count; i++)
                {
                    TreeNode colnode = tvSearch.Nodes[i];
                    // dtSearchCol is a fresh table for every column. A column whose query fails
                    // with an Npgsql error that is shown rather than rethrown keeps this table
                    // with no columns and is left out of the join.
                    DataTable dtSearchCol = new DataTable();
                    string colName = "C" + colnode.Name;
                    if (colName.Length == 2)
                    {
                        colName = colName.Replace("C", "C0");
                    }
                    // htFieldID_LUONG holds only keys with a non-empty field id. Columns without
                    // one therefore get no query and no table here.
                    if (frmRpViewer.htFieldID_LUONG.ContainsKey(colName))
                    {
                        // A column with several condition rows gets one query per row, combined
                        // with UNION ALL. For report types 2 and 3 the combined result is then
                        // summed by group on its last column.
                        if (colnode.Nodes.Count >= 2)
                        {
                            // strUnionSelect gathers the parts with a separator after each one.
                            // For three condition rows A, B and C it becomes "A UNION ALL B UNION
                            // ALL C" once the last separator is trimmed.
                            string strUnionSelect = "";
                            for (int j = 0; j < colnode.Nodes.Count; j++)
                            {
                                // A child node's Name is the row index stored when the tree was
                                // built. It refers to _dtDieukien as it stood after the 7076 and
                                // 7077 rows were removed, so the list must not change between
                                // building the tree and this loop.
                                int coidx = Convert.ToInt32(colnode.Nodes[j].Name);
                                strUnionSelect += getStrSelectDieukien_LUONG(_dtDieukien, coidx, strAndWhere, arrMaNhom, false);
                                strUnionSelect += " UNION ALL ";
                            }
                            // This drops the trailing separator that the loop appends after every
                            // part.
                            if (strUnionSelect.EndsWith(" UNION ALL "))
                            {
                                strUnionSelect = strUnionSelect.Substring(0, strUnionSelect.Length - " UNION ALL ".Length);
                            }
                            // sudung_QueryADataset chooses where the SQL runs. When it is set,
                            // DsCommand runs the SQL against the in-memory dsTotalView. Otherwise
                            // m_getData runs it, and only that path catches Npgsql errors.
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                // Errors from DsCommand are not caught here. They go to the outer
                                // catch, which shows the message and returns the table as it
                                // stands.
                                dtSearchCol = DsCommand.ExecuteToTable(strUnionSelect, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    dtSearchCol = m_getData.GetDataTableBySql(strUnionSelect);
                                }
                                catch (Npgsql.NpgsqlException er)
                                {
                                    // If the temporary table is missing, it is rebuilt once and
                                    // the query is retried. Any other Npgsql error is shown, and
                                    // dtSearchCol stays an empty table with no columns.
                                    if (er.Message.Contains("_tempTbl") && er.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        // The retry is not wrapped in a try block, so a second
                                        // failure also lands in the outer catch and ends the
                                        // method.
                                        dtSearchCol = m_getData.GetDataTableBySql(strUnionSelect);
                                    }
                                    else IFS2008_Controls.alert.showDialog(er.Message, IFS2008_Controls.alertStyle.Error);
                                }
                            }
                            // The column-count check keeps getDtGroupBy_Sum from receiving index
                            // -1 when a failed query left a table with no columns.
                            if ((Loaibieu == 2 || Loaibieu == 3) && dtSearchCol.Columns.Count > 0 && dtSearchCol.Rows.Count > 1)
                            {
                                getDtGroupBy_Sum(dtSearchCol, dtSearchCol.Columns.Count - 1);
                            }
                        }
                        else
                        {
                            // This skips a single row whose CONG_TRU text is empty, so the column
                            // is never queried.
                            if (colnode.Nodes[0].Text.Length < 1)
                            {
                                // Skipping here adds no table for the column. If dtDKsummary lists
                                // it, the summary step later adds it as an empty column.
                                continue;
                            }
                            // A column with a single condition row runs one plain query. There is
                            // no UNION and no grouping step afterwards.
                            int coidx = Convert.ToInt32(colnode.Nodes[0].Name);
                            string strSQLSearchCol = getStrSelectDieukien_LUONG(_dtDieukien, coidx, strAndWhere, arrMaNhom, false);
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                dtSearchCol = DsCommand.ExecuteToTable(strSQLSearchCol, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    dtSearchCol = m_getData.GetDataTableBySql(strSQLSearchCol);
                                }
                                catch (Npgsql.NpgsqlException er)
                                {
                                    if (er.Message.Contains("_tempTbl") && er.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        dtSearchCol = m_getData.GetDataTableBySql(strSQLSearchCol);
                                    }
                                    else IFS2008_Controls.alert.showDialog(er.Message, IFS2008_Controls.alertStyle.Error);
                                }
                            }
                        }
                        // The Table_ name plus padded key is the name that the balance steps below
                        // check with Tables.Contains to avoid adding a duplicate.
                        dtSearchCol.TableName = "Table_" + colName;
                        // A result with no columns is left out of the join.
                        if (dtSearchCol.Columns.Count > 0)
                        {
                            _dsBaocao.Tables.Add(dtSearchCol);
                        }
                    }
                }

                // When no query produced columns, the join is skipped and returnResult stays an
                // empty table. Later steps then add columns to a table without rows.
                if (_dsBaocao.Tables.Count > 0)
                {
                    // Report type 2 joins with the extra flag, type 3 uses the default join, and
                    // types 4 and 5 skip the code-column join when there is no grouping. Any other
                    // type leaves returnResult empty.
                    if (Loaibieu == 2)
                    {
                        // All per-column tables are joined in one call. The true flag is passed
                        // only for report type 2.
                        returnResult = dataHelper.JoinTables(_dsBaocao, true);
                    }
                    else if (Loaibieu == 3)
                    {
                        returnResult = dataHelper.JoinTables(_dsBaocao);
                    }
                    else if (Loaibieu == 4 || Loaibieu == 5)
                    {
                        if (tvGroup.Nodes.Count == 0)
                        {
                            // For types 4 and 5 with no group node, joinDataTablesNotColMa does
                            // the join instead of dataHelper.
                            returnResult = joinDataTablesNotColMa(_dsBaocao);
                        }
                        else
                        {
                            returnResult = dataHelper.JoinTables(_dsBaocao);
                        }
                    }
                }

                // The balance columns have no query of their own, so empty columns are added here
                // for them. A clone of the first query table is registered under the balance
                // column's name so that later steps find a table for it.
                if (cotTon_theoCtu != "")
                {
                    // The balance column is added only if the join did not already produce it. It
                    // starts with no values and, for report type 2, is filled by the
                    // running-balance loop further down.
                    if (!returnResult.Columns.Contains(cotTon_theoCtu))
                    {
                        returnResult.Columns.Add(cotTon_theoCtu);
                        if (_dsBaocao.Tables.Count > 0)
                        {
                            // Clone copies the first query table's columns without its rows.
                            // Renaming the last column to the balance key gives an empty table
                            // under Table_ plus that key.
                            DataTable dtcolKhoa = _dsBaocao.Tables[0].Clone();
                            dtcolKhoa.Columns[dtcolKhoa.Columns.Count - 1].ColumnName = cotTon_theoCtu;
                            dtcolKhoa.TableName = "Table_" + cotTon_theoCtu;
                            if (!_dsBaocao.Tables.Contains(dtcolKhoa.TableName))
                            {
                                _dsBaocao.Tables.Add(dtcolKhoa);
                            }
                        }
                    }
                }
                // The 7077 column in KhoaCot12 gets the same treatment as the 7076 column.
                if (KhoaCot12 != "")
                {
                    if (!returnResult.Columns.Contains(KhoaCot12))
                    {
                        returnResult.Columns.Add(KhoaCot12);
                        if (_dsBaocao.Tables.Count > 0)
                        {
                            DataTable dtcolKhoa = _dsBaocao.Tables[0].Clone();
                            dtcolKhoa.Columns[dtcolKhoa.Columns.Count - 1].ColumnName = KhoaCot12;
                            dtcolKhoa.TableName = "Table_" + KhoaCot12;
                            if (!_dsBaocao.Tables.Contains(dtcolKhoa.TableName))
                            {
                                _dsBaocao.Tables.Add(dtcolKhoa);
                            }
                        }
                    }
                }

                // soxong and soxong_TK name the in and out columns for the KhoaCot12 balance. They
                // stay empty when the note has no dash, and an empty soxong turns that balance
                // loop off.
                string soxong = "";
                string soxong_TK = "";
                if (KhoaCot12 != "")
                {
                    if (drowTonTruocKy2 != null)
                    {
                        // GHI_CHU is read from the saved copy of the 7077 row, because the row
                        // itself was removed from _dtDieukien.
                        string ghichu_SoXong = drowTonTruocKy2["GHI_CHU"].ToString();
                        // GHI_CHU is expected as "in - out". For example, "C05 - C06" makes the
                        // running balance add C05 and subtract C06 on each row. A note without a
                        // dash leaves both empty.
                        if (ghichu_SoXong.Contains("-"))
                        {
                            // Split keeps only the first two parts when there is more than one
                            // dash. "C05 - C06 - C07" gives C05 and C06, and C07 is ignored.
                            string[] soxong_lr_SoXong = ghichu_SoXong.Split('-');
                            soxong = soxong_lr_SoXong[0].Trim();
                            soxong_TK = soxong_lr_SoXong[1].Trim();
                        }
                    }
                }
                // The 7076 row's note is split the same way to get the in and out columns for
                // cotTon_theoCtu.
                string soxong_TonTheoCtu = "";
                string soxong_TK_TonTheoCtu = "";
                if (cotTon_theoCtu != "")
                {
                    if (drowTonTruocCtu != null)
                    {
                        string ghichu_TonTruocCtu = drowTonTruocCtu["GHI_CHU"].ToString();
                        if (ghichu_TonTruocCtu.Contains("-"))
                        {
                            string[] soxong_lr_TonTruocCtu = ghichu_TonTruocCtu.Split('-');
                            soxong_TonTheoCtu = soxong_lr_TonTruocCtu[0].Trim();
                            soxong_TK_TonTheoCtu = soxong_lr_TonTruocCtu[1].Trim();
                        }
                    }
                }

                // TonDau seeds the voucher balance in cotTon_theoCtu and TonChot_sum seeds the
                // KhoaCot12 balance.
                double TonDau = 0;
                double TonChot_sum = 0;

                // Report type 3 drops rows in which every three-character C column is empty or
                // "0".
                if (Loaibieu == 3)
                {
                    if (returnResult.Rows.Count > 0)
                    {
                        for (int i = returnResult.Rows.Count - 1; i >= 0; i--)
                        {
                            // A row counts as empty only if none of its value cells holds anything
                            // other than "" or "0". A cell reading "0.00" keeps the row, because
                            // only those two exact strings are treated as empty.
                            bool check = true;
                            for (int j = 0; j < returnResult.Columns.Count; j++)
                            {
                                string colname = returnResult.Columns[j].ColumnName;
                                // Only three-character names starting with C count as value
                                // columns, so group and code columns never keep a row alive.
                                if (colname.StartsWith("C") && colname.Length == 3 && returnResult.Rows[i][colname].ToString().Trim() != "" && returnResult.Rows[i][colname].ToString().Trim() != "0")
                                {
                                    check = false;
                                    break;
                                }
                            }
                            if (check == true)
                            {
                                returnResult.Rows.RemoveAt(i);
                            }
                        }
                    }
                }

                if (Loaibieu == 3)
                {
                    if (returnResult.Rows.Count > 0)
                    {
                        // Sorting goes through a DataView, and ToTable produces a new table that
                        // replaces returnResult. Rows then appear in ascending order of the group
                        // codes.
                        DataView dv = new DataView(returnResult);
                        string sortString = "";
                        // The sort keys are the group code columns in arrMaNhom, all ascending. An
                        // empty list leaves the sort string empty.
                        for (int i = 0; i < arrMaNhom.Count; i++)
                        {
                            if (i == 0)
                            {
                                sortString = arrMaNhom[i].ToString() + " asc";
                            }
                            else
                            {
                                sortString = sortString + ", " + arrMaNhom[i].ToString() + " asc";
                            }
                        }
                        // With an empty arrMaNhom the sort expression is empty, and the DataView
                        // keeps the existing row order.
                        dv.Sort = sortString;
                        returnResult = dv.ToTable().Copy();
                    }
                }

                // ban and num both hold the number of group nodes. ban is the offset past the
                // inserted group columns, and num is the starting column index given to the
                // regrouping call.
                int ban = tvGroup.Nodes.Count;
                int num = ban;
                if (Loaibieu != 2)
                {
                    // This adds one group column per grouping node at the front. Child nodes 0, 1
                    // and 2 hold the source column, the 1-based start and the length.
                    for (int i = 0; i < tvGroup.Nodes.Count; i++)
                    {
                        // Each new column is named after its node and moved to position i. The
                        // group columns therefore take the first tvGroup.Nodes.Count positions in
                        // node order.
                        string newColid = tvGroup.Nodes[i].Name;
                        returnResult.Columns.Add(newColid);
                        returnResult.Columns[newColid].SetOrdinal(i);

                        int catBD = 0;
                        int catChuoi = 0;
                        // Empty or "0" in child nodes 1 and 2 leaves start and length at 0, which
                        // copies the whole source value. Other non-numeric text makes
                        // Convert.ToInt32 throw into the outer catch.
                        if (tvGroup.Nodes[i].Nodes[1].Text != "" && tvGroup.Nodes[i].Nodes[1].Text != "0")
                        {
                            catBD = Convert.ToInt32(tvGroup.Nodes[i].Nodes[1].Text);
                        }
                        if (tvGroup.Nodes[i].Nodes[2].Text != "" && tvGroup.Nodes[i].Nodes[2].Text != "0")
                        {
                            catChuoi = Convert.ToInt32(tvGroup.Nodes[i].Nodes[2].Text);
                        }
                        // colid names the source column in returnResult. If that column is
                        // missing, the row lookup below throws and the method returns through the
                        // outer catch.
                        string colid = tvGroup.Nodes[i].Nodes[0].Text;

                        for (int j = 0; j < returnResult.Rows.Count; j++)
                        {
                            // The substring is used only when it fits. Start 3 with length 2 on
                            // "ABCDE" gives "CD". A value that is too short is copied whole.
                            int catBD_tam = 1;
                            // A zero start is read as position 1. Start 2 with length 2 on "ABCD"
                            // gives 2+2 = 4, which is not above 4, so "BC" is taken. Length 3
                            // gives 5, so "ABCD" is copied whole.
                            if (catBD != 0)
                                catBD_tam = catBD;
                            // A non-zero start with a zero length gets past this test when the
                            // start fits. Substring with length 0 then stores an empty string.
                            if ((catBD == 0 && catChuoi == 0) || (catBD_tam + catChuoi > returnResult.Rows[j][colid].ToString().Length))
                            {
                                returnResult.Rows[j][newColid] = returnResult.Rows[j][colid].ToString();
                            }
                            else
                            {
                                // The 1-based start is turned into the 0-based index that
                                // Substring needs.
                                if (catBD_tam > 0)
                                    catBD_tam--;
                                returnResult.Rows[j][newColid] = returnResult.Rows[j][colid].ToString().Substring(catBD_tam, catChuoi);
                            }
                        }
                    }
                    if (returnResult.Rows.Count > 0)
                    {
                        // When two adjacent group levels come from the same source column and hold
                        // the same value, the deeper cell is blanked so the value shows once.
                        for (int i = tvGroup.Nodes.Count - 1; i >= 0; i--)
                        {
                            for (int j = 0; j < returnResult.Rows.Count; j++)
                            {
                                if (i > 0)
                                {
                                    // The comparison uses column positions, which holds only
                                    // because the group columns were placed at positions 0 to n-1.
                                    if (returnResult.Rows[j][i].ToString() == returnResult.Rows[j][i - 1].ToString())
                                    {
                                        if (tvGroup.Nodes[i].Nodes[0].Text == tvGroup.Nodes[i - 1].Nodes[0].Text)
                                        {
                                            returnResult.Rows[j][i] = "";
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // This removes the group code columns, which sit right after the new group
                    // columns. It assumes the join put arrMaNhom first.
                    for (int i = arrMaNhom.Count - 1; i >= 0; i--)
                    {
                        // ban + i points past the group columns. Removing from the highest i down
                        // keeps the lower positions in place while deleting.
                        returnResult.Columns.RemoveAt(ban + i);
                    }
                    if (returnResult.Rows.Count == 0)
                    {
                        // An empty result returns here, before summary columns, formulas,
                        // conversion and formatting.
                        return returnResult;
                    }
                    // With two or more group codes, rows are summed by group again from column
                    // index num onward.
                    if (arrMaNhom.Count >= 2)
                    {
                        // num equals the number of group columns, so regrouping starts just after
                        // them.
                        getDtGroupBy_Sum(returnResult, num);
                    }
                }
                else if (Loaibieu == 2)
                {
                    // Report type 2 builds its leading group columns from the viewer's
                    // tvGroup_NHOM_Sochitiet rather than from tvGroup.
                    if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                    {
                        for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            // The same start-and-length substring rule as for tvGroup applies to
                            // each node here.
                            string newColid = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Name;
                            returnResult.Columns.Add(newColid);
                            returnResult.Columns[newColid].SetOrdinal(i);

                            int catBD = 0;
                            int catChuoi = 0;
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text != "0")
                            {
                                catBD = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text);
                            }
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text != "0")
                            {
                                catChuoi = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text);
                            }
                            string colid = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;

                            for (int j = 0; j < returnResult.Rows.Count; j++)
                            {
                                int catBD_tam = 1;
                                if (catBD != 0)
                                    catBD_tam = catBD;
                                if ((catBD == 0 && catChuoi == 0) || (catBD_tam + catChuoi > returnResult.Rows[j][colid].ToString().Length))
                                {
                                    returnResult.Rows[j][newColid] = returnResult.Rows[j][colid].ToString();
                                }
                                else
                                {
                                    if (catBD_tam > 0)
                                        catBD_tam--;
                                    returnResult.Rows[j][newColid] = returnResult.Rows[j][colid].ToString().Substring(catBD_tam, catChuoi);
                                }
                            }
                        }

                        if (returnResult.Rows.Count > 0)
                        {
                            // Blanking uses positions 0 to n-1, which hold the columns just
                            // inserted from tvGroup_NHOM_Sochitiet.
                            for (int i = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; i >= 0; i--)
                            {
                                for (int j = 0; j < returnResult.Rows.Count; j++)
                                {
                                    if (i > 0)
                                    {
                                        if (returnResult.Rows[j][i].ToString() == returnResult.Rows[j][i - 1].ToString())
                                        {
                                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text == frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i - 1].Nodes[0].Text)
                                            {
                                                returnResult.Rows[j][i] = "";
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // This drops the source columns of the detail-book groups, except the one
                        // that the first main grouping node uses.
                        for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            string colid_NHOM = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                            if (returnResult.Columns.Contains(colid_NHOM))
                            {
                                // A source column is kept when tvGroup's first node reads from it,
                                // because the pivot step below looks that column up by name.
                                if (tvGroup.Nodes.Count == 0 || tvGroup.Nodes[0].Nodes[0].Text != colid_NHOM)
                                {
                                    returnResult.Columns.Remove(colid_NHOM);
                                }
                            }
                        }
                    }
                }

                // The saved 7076 and 7077 rows go back into _dtDieukien only for report type 2.
                // When prkey is empty that list is m_dtDieukien itself, so the rows reappear there
                // as well.
                if (Loaibieu == 2)
                {
                    // Thêm lại dòng chứng từ tồn vào datatable
                    if (cotTon_theoCtu != "")
                    {
                        _dtDieukien.Rows.InsertAt(drowTonTruocCtu, idxTonTruocCtu);
                    }
                    if (KhoaCot12 != "")
                    {
                        _dtDieukien.Rows.InsertAt(drowTonTruocKy2, idxTonTruocKy2);
                    }
                }
                // Type 2 with no rows returns here, after the rows are put back, and skips the
                // pivot and formatting steps.
                if (Loaibieu == 2 && returnResult.Rows.Count == 0)
                {
                    return returnResult;
                }

                // arrMa is cleared on every call even when no pivot happens, so afterwards it only
                // holds codes from the current report.
                arrMa.Clear();
                // Report type 2 with one grouping node pivots the data: each distinct code becomes
                // its own value column, numbered from C31.
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1 && returnResult.Rows.Count > 0)
                {
                    // id_mathem is the source column of the first group node, and colid is the
                    // group column built from it. Codes come from id_mathem and the pivoted values
                    // from colid.
                    string id_mathem = tvGroup.Nodes[0].Nodes[0].Text;
                    string colid = tvGroup.Nodes[0].Name;
                    ArrayList arrMaChuoi = new ArrayList();
                    // dtSoDu starts as an empty clone with returnResult's columns. It gets rows
                    // only when a prefix length is set and some prefixes occur solely in rows
                    // whose group value is blank.
                    DataTable dtSoDu = returnResult.Clone();
                    int catChuoi = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        // Only the length in child node 2 matters for the pivot. The start in node
                        // 1 is ignored, and prefixes are always taken from the first character.
                        catChuoi = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }

                    if (catChuoi == 0)
                    {
                        // Without a length, every distinct full value of id_mathem becomes a code,
                        // including an empty one.
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            if (!arrMa.Contains(returnResult.Rows[i][id_mathem].ToString()))
                            {
                                arrMa.Add(returnResult.Rows[i][id_mathem].ToString());
                            }
                        }
                    }
                    else if (catChuoi > 0)
                    {
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            // With a prefix length, rows whose grouped value is blank are not used
                            // to collect codes. Their prefixes go to arrMaChuoi and become balance
                            // rows in dtSoDu.
                            if (returnResult.Rows[i][colid].ToString().Trim() == "") continue;
                            string nn = returnResult.Rows[i][id_mathem].ToString();
                            // With length 3, "64211" adds "642". A shorter value such as "64", or
                            // an empty one, is added as it is.
                            if (catChuoi <= nn.Length)
                            {
                                if (!arrMa.Contains(nn.Substring(0, catChuoi)))
                                {
                                    arrMa.Add(nn.Substring(0, catChuoi));
                                }
                            }
                            else if (catChuoi > nn.Length)
                            {
                                if (!arrMa.Contains(nn))
                                {
                                    arrMa.Add(nn);
                                }
                            }
                            else if (nn == "")
                            {
                                if (!arrMa.Contains(""))
                                {
                                    arrMa.Add("");
                                }
                            }
                        }
                        // In the second pass, rows with a blank group value add prefixes only when
                        // those prefixes never appeared among rows that have a value.
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            if (returnResult.Rows[i][colid].ToString().Trim() != "") continue;
                            string nn = returnResult.Rows[i][id_mathem].ToString();
                            if (catChuoi <= nn.Length)
                            {
                                if (!arrMa.Contains(nn.Substring(0, catChuoi)))
                                {
                                    if (!arrMaChuoi.Contains(nn.Substring(0, catChuoi)))
                                        arrMaChuoi.Add(nn.Substring(0, catChuoi));
                                }
                            }
                            else if (catChuoi > nn.Length)
                            {
                                if (!arrMa.Contains(nn))
                                {
                                    if (!arrMaChuoi.Contains(nn))
                                        arrMaChuoi.Add(nn);
                                }
                            }
                        }
                        // dk is a filter in the expression form that CSupportForDR.SelectDataTable
                        // takes, joined with or. For prefixes 642 and 643 of length 3 it reads
                        // substring(id_mathem,1,3) = '642' or substring(id_mathem,1,3) = '643',
                        // with the real column name in place of id_mathem.
                        string dk = "";
                        for (int i = 0; i < arrMaChuoi.Count; i++)
                        {
                            if (i == 0)
                            {
                                dk = dk + "substring(" + id_mathem + ",1," + catChuoi + ") = '" + arrMaChuoi[i].ToString() + "'";
                            }
                            else
                            {
                                dk = dk + " or substring(" + id_mathem + ",1," + catChuoi + ") = '" + arrMaChuoi[i].ToString() + "'";
                            }
                        }
                        
                        if (dk == "")
                        {
                            // With no balance prefixes, dtSoDu has no rows and nothing is appended
                            // after the join.
                            dtSoDu.Rows.Clear();
                        }
                        else
                        {
                            dtSoDu = CSupportForDR.SelectDataTable(returnResult, dk, ""); 
                        }

                    }
                    // Codes are sorted, so the pivot columns come in code order.
                    arrMa.Sort();

                    // Outside isBCTH_TonTheokho mode each code gets one value column. In that mode
                    // each code gets a pair, filled in two passes.
                    if (frmRpViewer.isBCTH_TonTheokho == false)
                    {
                        // After this move colid is the last column, and the [temp] column added
                        // next follows it.
                        if (returnResult.Columns[colid].Ordinal != returnResult.Columns.Count - 1)
                        {
                            returnResult.Columns[colid].SetOrdinal(returnResult.Columns.Count - 1);
                        }
                        // The grouped value is copied to a temporary column, which each per-code
                        // table then renames to that code's target column.
                        string tam = "[temp]";
                        returnResult.Columns.Add(tam);
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            returnResult.Rows[i][tam] = returnResult.Rows[i][colid].ToString();
                        }
                        
                        DataSet ds2 = new DataSet();
                        // The map is emptied first so it holds only this report's codes.
                        // Hashtable.Add throws if a key is added twice.
                        htTableName_ColName.Clear();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt2 = new DataTable();
                            if (arrMa[i].ToString() == "")
                            {
                                // Rows whose id_mathem is empty or null form the table for the
                                // empty code.
                                dt2 = CSupportForDR.SelectDataTable(returnResult, id_mathem + " = '' or " + id_mathem + " is null", ""); 
                                // An empty code is renamed "[empty]" because it becomes a table
                                // name and a map key.
                                arrMa[i] = "[empty]";
                            }
                            else if (catChuoi > 0)
                            {
                                // With a prefix length, a code matches the first catChuoi
                                // characters of id_mathem. Without one, the whole value must
                                // match.
                                dt2 = CSupportForDR.SelectDataTable(returnResult, "substring(" + id_mathem + ",1," + catChuoi + ") = " + "'" + arrMa[i].ToString() + "'", ""); 
                            }
                            else if (catChuoi == 0)
                            {
                                dt2 = CSupportForDR.SelectDataTable(returnResult, id_mathem + " = '" + arrMa[i].ToString() + "'", ""); 
                            }

                            // After the rename, the per-code tables share every column name except
                            // this one value column.
                            dt2.TableName = arrMa[i].ToString();
                            // Here the codes map to C31, C32 and so on. htTableName_ColName
                            // records which column each code uses.
                            dt2.Columns[tam].ColumnName = "C" + Convert.ToString(i + 31);
                            // With sorted codes A and B, A maps to C31 and B to C32.
                            htTableName_ColName.Add(arrMa[i].ToString(), "C" + Convert.ToString(i + 31));
                            ds2.Tables.Add(dt2);
                        }
                        // When arrMa is empty, ds2 has no tables and returnResult stays unjoined.
                        // The [temp] column is still removed below.
                        if (ds2.Tables.Count > 0)
                        {
                            returnResult = dataHelper.JoinTables(ds2);
                            // The balance rows are added after the join, with their values copied
                            // as text.
                            for (int i = 0; i < dtSoDu.Rows.Count; i++)
                            {
                                // NewRow gives a row with the joined schema. Each dtSoDu value is
                                // written by column name, so every dtSoDu column must exist in the
                                // joined table, or the assignment throws into the outer catch.
                                DataRow tamdt = returnResult.NewRow();
                                for (int j = 0; j < dtSoDu.Columns.Count; j++)
                                {
                                    tamdt[dtSoDu.Columns[j].ColumnName] = dtSoDu.Rows[i][j].ToString();
                                }
                                returnResult.Rows.Add(tamdt);
                            }
                        }
                        // The Contains check avoids an exception when no column named [temp] is
                        // left.
                        if (returnResult.Columns.Contains(tam))
                        {
                            returnResult.Columns.Remove(tam);
                        }
                    }
                    else if (frmRpViewer.isBCTH_TonTheokho == true)
                    {
                        if (returnResult.Columns[colid].Ordinal != returnResult.Columns.Count - 1)
                        {
                            returnResult.Columns[colid].SetOrdinal(returnResult.Columns.Count - 1);
                        }
                        string tam = "[temp]";
                        returnResult.Columns.Add(tam);
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            returnResult.Rows[i][tam] = returnResult.Rows[i][colid].ToString();
                        }

                        DataSet ds2 = new DataSet();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt2 = new DataTable();
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                // An empty code selects rows whose id_mathem is empty or null, and
                                // arrMa is then renamed to "[empty]" for the second pass.
                                dt2 = CSupportForDR.SelectDataTable(returnResult, id_mathem + " = '' or " + id_mathem + " is null", ""); 
                                arrMa[i] = "[empty]";
                            }
                            else if (catChuoi > 0)
                            {
                                dt2 = CSupportForDR.SelectDataTable(returnResult, "substring(" + id_mathem + ",1," + catChuoi + ") = " + "'" + arrMa[i].ToString() + "'", ""); 
                            }
                            else if (catChuoi == 0)
                            {
                                dt2 = CSupportForDR.SelectDataTable(returnResult, id_mathem + " = '" + arrMa[i].ToString() + "'", ""); 
                            }
                            dt2.TableName = arrMa[i].ToString();
                            // Stock-by-warehouse mode uses paired columns. The odd ones, C31, C33
                            // and so on, take the grouped value, and the even ones, C32, C34 and
                            // so on, take the balance in the second pass below. The map records
                            // only the balance columns.
                            dt2.Columns[tam].ColumnName = "C" + Convert.ToString(i * 2 + 31);
                            ds2.Tables.Add(dt2);
                        }
                        if (ds2.Tables.Count > 0)
                        {
                            returnResult = dataHelper.JoinTables(ds2);
                            for (int i = 0; i < dtSoDu.Rows.Count; i++)
                            {
                                DataRow tamdt = returnResult.NewRow();
                                for (int j = 0; j < dtSoDu.Columns.Count; j++)
                                {
                                    tamdt[dtSoDu.Columns[j].ColumnName] = dtSoDu.Rows[i][j].ToString();
                                }
                                returnResult.Rows.Add(tamdt);
                            }
                        }
                        if (returnResult.Columns.Contains(tam))
                        {
                            returnResult.Columns.Remove(tam);
                        }

                        // This needs cotTon to have been set at line 96. Otherwise the lookup of
                        // the empty column name throws.
                        if (returnResult.Columns[cotTon].Ordinal != returnResult.Columns.Count - 1)
                        {
                            returnResult.Columns[cotTon].SetOrdinal(returnResult.Columns.Count - 1);
                        }
                        // The second pass repeats the split with cotTon's values, reading cotTon
                        // from the table produced by the first join.
                        tam = "[temp]";
                        returnResult.Columns.Add(tam);
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            returnResult.Rows[i][tam] = returnResult.Rows[i][cotTon].ToString();
                        }
                        ds2 = new DataSet();
                        htTableName_ColName.Clear();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt2 = new DataTable();
                            // By this pass the empty code has already become "[empty]" in arrMa,
                            // and that value is matched here as well.
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dt2 = CSupportForDR.SelectDataTable(returnResult, id_mathem + " = '' or " + id_mathem + " is null", "");
                                arrMa[i] = "[empty]";
                            }
                            else if (catChuoi > 0)
                            {
                                dt2 = CSupportForDR.SelectDataTable(returnResult, "substring(" + id_mathem + ",1," + catChuoi + ") = " + "'" + arrMa[i].ToString() + "'", "");
                            }
                            else if (catChuoi == 0)
                            {
                                dt2 = CSupportForDR.SelectDataTable(returnResult, id_mathem + " = '" + arrMa[i].ToString() + "'", "");
                            }

                            dt2.TableName = arrMa[i].ToString();
                            // Index 0 gives C32 and index 2 gives C36, so the map points each code
                            // at its even column.
                            dt2.Columns[tam].ColumnName = "C" + Convert.ToString(i * 2 + 32);
                            htTableName_ColName.Add(arrMa[i].ToString(), "C" + Convert.ToString(i * 2 + 32));
                            ds2.Tables.Add(dt2);
                        }
                        if (ds2.Tables.Count > 0)
                        {
                            returnResult = dataHelper.JoinTables(ds2);
                            for (int i = 0; i < dtSoDu.Rows.Count; i++)
                            {
                                DataRow tamdt = returnResult.NewRow();
                                for (int j = 0; j < dtSoDu.Columns.Count; j++)
                                {
                                    tamdt[dtSoDu.Columns[j].ColumnName] = dtSoDu.Rows[i][j].ToString();
                                }
                                returnResult.Rows.Add(tamdt);
                            }
                        }
                        if (returnResult.Columns.Contains(tam))
                        {
                            returnResult.Columns.Remove(tam);
                        }
                    }
                }
                // This adds a summary definition for the cotTon balance column, copied from the
                // grouping node's entry.
                if (frmRpViewer.isBCTH_TonTheokho && cotTon != "")
                {
                    string mathem_ton = tvGroup.Nodes[0].Name;
                    int index_mathem_ton = -1;
                    // The first summary row whose FIELD_ID equals the group node name is the
                    // template. Without a match, no row is added for cotTon.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == mathem_ton)
                        {
                            index_mathem_ton = i;
                            break;
                        }
                    }
                    if (index_mathem_ton != -1)
                    {
                        DataRow drowMaThemTon = dtDKsummary.NewRow();
                        drowMaThemTon.ItemArray = dtDKsummary.Rows[index_mathem_ton].ItemArray;
                        drowMaThemTon["FIELD_ID"] = cotTon;
                        dtDKsummary.Rows.Add(drowMaThemTon);
                    }
                }
                // drowMaThemTon starts as a new blank row. If no summary row matches the group
                // node name it stays blank, and the copies made below carry only their new
                // FIELD_ID.
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    string mathem_ton = tvGroup.Nodes[0].Name;
                    DataRow drowMaThemTon = dtDKsummary.NewRow();
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == mathem_ton)
                        {
                            drowMaThemTon.ItemArray = dtDKsummary.Rows[i].ItemArray;
                            break;
                        }
                    }

                    // Every pivot column whose number is above 30 gets a summary definition copied
                    // from the grouping entry. In the payroll module it is also marked numeric.
                    for (int i = 0; i < returnResult.Columns.Count; i++)
                    {
                        // The part after C must parse as an integer. C31 gives 31 and qualifies,
                        // while C05 gives 5 and does not.
                        if (returnResult.Columns[i].ColumnName.StartsWith("C") && returnResult.Columns[i].ColumnName.Length == 3 && Convert.ToInt32(returnResult.Columns[i].ColumnName.Substring(1)) > 30)
                        {
                            DataRow drow1 = dtDKsummary.NewRow();
                            drow1.ItemArray = drowMaThemTon.ItemArray;
                            drow1["FIELD_ID"] = returnResult.Columns[i].ColumnName;
                            if (frmRpViewer.phanheKT == "LUONG" && !frmRpViewer.arrCotCisNumber.Contains(returnResult.Columns[i].ColumnName))
                            {
                                frmRpViewer.arrCotCisNumber.Add(returnResult.Columns[i].ColumnName);
                            }

                            dtDKsummary.Rows.Add(drow1);
                        }
                    }
                }

                // arrCotDaCanhChinh collects the ids of summary columns that had to be added
                // because the result lacked them.
                ArrayList arrCotDaCanhChinh = new ArrayList();

                if (Loaibieu == 2)
                {
                    // This counts leading columns that are neither C-value nor NHOM columns. The
                    // count offsets where missing summary columns are inserted.
                    int sothemtruoc = 0;
                    // dasonhom is the number of group columns at the front, so the search for
                    // existing summary columns starts after them.
                    int dasonhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count;
                    for (int i = 0; i < returnResult.Columns.Count; i++)
                    {
                        // Every column in the table is checked wherever it sits, and each name
                        // that is neither a three-character C name nor a NHOM name adds one to
                        // sothemtruoc.
                        if (!returnResult.Columns[i].ColumnName.StartsWith("C") || returnResult.Columns[i].ColumnName.Length != 3)
                        {
                            if (!returnResult.Columns[i].ColumnName.StartsWith("NHOM"))
                            {
                                sothemtruoc++;
                            }
                        }
                    }
                    // Every summary field missing from the result is added as an empty column at
                    // its summary position.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        string colid = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                        bool check = false;
                        for (int j = dasonhom; j < returnResult.Columns.Count; j++)
                        {
                            if (returnResult.Columns[j].ColumnName == colid)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (!check)
                        {
                            returnResult.Columns.Add(colid);
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                            {
                                // The target position is the summary row index plus both offsets.
                                // With 2 group columns, 3 other columns and summary index 4, the
                                // column goes to position 9. SetOrdinal throws if that is past the
                                // last column.
                                returnResult.Columns[colid].SetOrdinal(i + dasonhom + sothemtruoc);
                            }
                            else
                            {
                                returnResult.Columns[colid].SetOrdinal(i);
                            }
                            arrCotDaCanhChinh.Add(colid);
                        } 
                    }
                }
                else
                {
                    // Other report types search from ban, past the group columns, and place a
                    // missing column at its summary index plus ban.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        string colid = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                        bool check = false;
                        for (int j = ban; j < returnResult.Columns.Count; j++)
                        {
                            if (returnResult.Columns[j].ColumnName == colid)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (!check)
                        {
                            returnResult.Columns.Add(colid);
                            if (tvGroup.Nodes.Count > 0)
                            {
                                returnResult.Columns[colid].SetOrdinal(i + ban);
                            }
                            else
                            {
                                returnResult.Columns[colid].SetOrdinal(i);
                            }
                            arrCotDaCanhChinh.Add(colid);
                        }
                    }
                }

                // Comparison columns are computed before and after the formulas, for report types
                // other than 4 and 5.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, returnResult, true);
                }

                // _listCotSoluong is refilled by the formula loop with output fields that count as
                // quantities, and the formatting step reads it.
                _listCotSoluong.Clear();

                // keysToSplit is used both to split a formula into terms and, through arrStrSplit,
                // to pick out the operators one character at a time.
                string[] keysToSplit = new string[] { "+", "-", "*", "/" };
                ArrayList arrStrSplit = new ArrayList(keysToSplit);
                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    // CONGTRUCOT holds the formula text, and FIELD_ID names the output column that
                    // receives the result.
                    string colid_cot_output = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                    string fieldid_cot_output = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                    // Parentheses are dropped, so a formula is worked strictly left to right with
                    // no precedence. "C01+C02*2" gives (C01+C02)*2.
                    colid_cot_output = colid_cot_output.Replace("(", "");
                    colid_cot_output = colid_cot_output.Replace(")", "");

                    // A formula is evaluated only if it contains an operator. A bare integer
                    // passes this test but matches no operator below, so nothing is written for
                    // it.
                    if (colid_cot_output != "" && (colid_cot_output.Contains("+") || colid_cot_output.Contains("-") || colid_cot_output.Contains("*") || colid_cot_output.Contains("/") || CSupportForDR.isNumberInt(colid_cot_output)) == true)
                    {
                        if (colid_cot_output.Contains("+") || colid_cot_output.Contains("-") || colid_cot_output.Contains("*") || colid_cot_output.Contains("/"))
                        {
                            if (colid_cot_output.Trim().StartsWith("-"))
                            {
                                // A leading minus becomes "0-". "-C05" then splits into 0 and C05
                                // and evaluates to 0 minus C05.
                                colid_cot_output = "0" + colid_cot_output.Trim();
                            }
                            // There is one operator fewer than there are terms, which sets the
                            // size of _listOP.
                            string[] _listSplit = colid_cot_output.Split(keysToSplit, StringSplitOptions.RemoveEmptyEntries);
                            string[] _listOP = new string[_listSplit.Length - 1];
                            // A pure sum or difference that uses any SL_ column makes the output a
                            // quantity column, which changes its decimal format below.
                            if (!colid_cot_output.Contains("*") && !colid_cot_output.Contains("/"))
                            {
                                for (int j = 0; j < _listSplit.Length; j++)
                                {
                                    // A term counts as a quantity when its mapped field id starts
                                    // with SL_. One such term is enough to mark the output, so the
                                    // loop breaks.
                                    if (frmRpViewer.htFieldID_LUONG.ContainsKey(_listSplit[j]) && frmRpViewer.htFieldID_LUONG[_listSplit[j]].ToString().StartsWith("SL_"))
                                    {
                                        if (_listCotSoluong.Contains(fieldid_cot_output) == false)
                                        {
                                            _listCotSoluong.Add(fieldid_cot_output);
                                        }
                                        break;
                                    }
                                }
                            }
                            int k = 0;
                            // Operators are collected in the order they appear, so for "C01+C02*2"
                            // _listOP holds + and then *.
                            for (int nh = 0; nh < colid_cot_output.Length; nh++)
                            {
                                if (arrStrSplit.Contains(colid_cot_output[nh].ToString()))
                                {
                                    _listOP[k] = colid_cot_output[nh].ToString();
                                    k++;
                                }

                            }
                            // The formula runs once per row and writes into the FIELD_ID column,
                            // which must exist. The summary step above added every missing summary
                            // column.
                            for (int j = 0; j < returnResult.Rows.Count; j++)
                            {
                                double kq = 0;
                                for (int nh = 0; nh < _listSplit.Length; nh++)
                                {
                                    string _cotmathem = "";
                                    // A purely numeric term is used as a constant. Anything else
                                    // is read as a column name in the row.
                                    if (!_listSplit[nh].Trim().StartsWith("C") && CSupportForDR.isNumberInt(_listSplit[nh].Trim()))
                                    {
                                        _cotmathem = _listSplit[nh].Trim();
                                    }
                                    else
                                    {
                                        // A term that names a missing column throws here, and the
                                        // outer catch shows the message and returns the table
                                        // computed so far.
                                        _cotmathem = returnResult.Rows[j][_listSplit[nh].Trim()].ToString();
                                    }
                                    if (nh == 0)
                                    {
                                        // An empty cell counts as 0 for the first term and for +,
                                        // - and *.
                                        kq = Convert.ToDouble(_cotmathem != "" ? _cotmathem : "0");
                                    }
                                    else
                                    {
                                        char chr = Convert.ToChar(_listOP[nh - 1]);
                                        switch (chr)
                                        {
                                            case '*':
                                                kq = kq * Convert.ToDouble(_cotmathem != "" ? _cotmathem : "0");
                                                break;
                                            case '+':
                                                kq = kq + Convert.ToDouble(_cotmathem != "" ? _cotmathem : "0");
                                                break;
                                            case '-':
                                                kq = kq - Convert.ToDouble(_cotmathem != "" ? _cotmathem : "0");
                                                break;
                                            case '/':
                                                // An empty divisor counts as 1, so a missing value
                                                // leaves the result unchanged instead of dividing by
                                                // zero.
                                                kq = kq / Convert.ToDouble(_cotmathem != "" ? _cotmathem : "1");
                                                break;
                                        }
                                    }
                                }
                                // With C01 = 10, C02 = 5 and "C01-C02/2", the loop gives 10, then
                                // 5, then 2.5. The result is stored as text.
                                returnResult.Rows[j][fieldid_cot_output] = kq.ToString();
                            }
                        }
                    }
                }

                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, returnResult, false);
                }

                // Non-value columns whose names start with NGAY_ are turned into dates, so sorting
                // and display treat them as dates.
                for (int i = 0; i < returnResult.Columns.Count; i++)
                {
                    string colName = returnResult.Columns[i].ColumnName;
                    // Three-character C columns are value columns and are never converted here,
                    // even if such a name followed the date pattern.
                    if (colName.Length != 3 || !colName.StartsWith("C"))
                    {
                        // Substring(0, 5) is taken only when the name has at least five
                        // characters.
                        if (colName.Length >= 5 && colName.Substring(0, 5) == "NGAY_")
                        {
                            CSupportForDR.convertColDataType(returnResult, colName, typeof(DateTime));
                        }
                    }
                }

                // strSortCol is a DataView sort expression. When it is empty, only report type 2
                // gets a default voucher sort.
                if (strSortCol != "")
                {
                    for (int i = 0; i < returnResult.Columns.Count; i++)
                    {
                        string colName2 = returnResult.Columns[i].ColumnName;
                        // Sort columns are made Int64 for a numeric sort and turned back after the
                        // sort at line 1105.
                        if (colName2.StartsWith("C") && colName2.Length == 3 && arrOrderCol.Contains(colName2))
                        {
                            // A C column becomes Int64 only if arrOrderCol lists it. Other columns
                            // keep sorting as text, where "10" comes before "9".
                            CSupportForDR.convertColDataType(returnResult, returnResult.Columns[i].ColumnName, typeof(Int64));
                        }
                        // The voucher ids are converted whenever they are present, whether or not
                        // they are sort keys.
                        if (colName2 == "CTNX_ID" || colName2 == "HDNX_ID")
                        {
                            CSupportForDR.convertColDataType(returnResult, returnResult.Columns[i].ColumnName, typeof(Int64));
                        }
                    }
                    // CHI_TIEU is sorted as DIEN_GIAI when only DIEN_GIAI exists.
                    if (strSortCol.Contains("CHI_TIEU") && !returnResult.Columns.Contains("CHI_TIEU") && returnResult.Columns.Contains("DIEN_GIAI"))
                    {
                        // Replace changes every CHI_TIEU in the expression, including one that is
                        // part of a longer name.
                        strSortCol = strSortCol.Replace("CHI_TIEU", "DIEN_GIAI");
                    }
                    if (Loaibieu == 2)
                    {
                        // For report type 2, sorting ends with the voucher ids so the order is
                        // stable.
                        if (returnResult.Columns.Contains("CTKT_NN_ID"))
                            strSortCol = strSortCol + ", CTKT_NN_ID asc";
                        else if (returnResult.Columns.Contains("CTNX_ID") && returnResult.Columns.Contains("HDNX_ID"))
                            strSortCol = strSortCol + ", CTNX_ID, HDNX_ID asc";
                    }
                    if (returnResult.Rows.Count > 0)
                    {
                        DataView dv = new DataView(returnResult);
                        // An unknown column name in the sort expression makes the DataView throw
                        // into the outer catch.
                        dv.Sort = strSortCol;
                        returnResult = dv.ToTable().Copy();
                    }

                    // The conversion back runs even when the table had no rows and the sort was
                    // skipped.
                    for (int i = 0; i < arrOrderCol.Count; i++)
                    {
                        if (arrOrderCol[i].ToString().StartsWith("C") && arrOrderCol[i].ToString().Length == 3)
                        {
                            CSupportForDR.convertColDataType(returnResult, arrOrderCol[i].ToString());
                        }
                    }
                    if (returnResult.Columns.Contains("CTNX_ID"))
                    {
                        CSupportForDR.convertColDataType(returnResult, "CTNX_ID");
                    }
                    if (returnResult.Columns.Contains("HDNX_ID"))
                    {
                        CSupportForDR.convertColDataType(returnResult, "HDNX_ID");
                    }
                }
                else
                {
                    if (Loaibieu == 2)
                    {
                        if (returnResult.Columns.Contains("CTKT_NN_ID"))
                            strSortCol = "CTKT_NN_ID asc";
                        else if (returnResult.Columns.Contains("CTNX_ID") && returnResult.Columns.Contains("HDNX_ID"))
                        {
                            // The ids become Int64 only in this branch, so with CTKT_NN_ID present
                            // the sort uses that column as it stands.
                            strSortCol = "CTNX_ID, HDNX_ID asc";
                            CSupportForDR.convertColDataType(returnResult, "CTNX_ID", typeof(Int64));
                            CSupportForDR.convertColDataType(returnResult, "HDNX_ID", typeof(Int64));
                        }
                        if (returnResult.Rows.Count > 0 && strSortCol != "")
                        {
                            DataView dv = new DataView(returnResult);
                            dv.Sort = strSortCol;
                            returnResult = dv.ToTable().Copy();
                        }
                        if (returnResult.Columns.Contains("CTNX_ID"))
                        {
                            CSupportForDR.convertColDataType(returnResult, "CTNX_ID");
                        }
                        if (returnResult.Columns.Contains("HDNX_ID"))
                        {
                            CSupportForDR.convertColDataType(returnResult, "HDNX_ID");
                        }
                    }
                }

                // These columns get the currency and unit conversion: numeric columns that are not
                // quantities (SL_), rates (TYLE) or tax (THUE_XUAT). The voucher balance column is
                // also left out.
                List<string> arrHSLPC = new List<string>();
                // A numeric column without a field id in the map is always included, because the
                // first condition is already true for it.
                for (int i = 0; i < frmRpViewer.arrCotCisNumber.Count; i++)
                {
                    if (!frmRpViewer.htFieldID_LUONG.ContainsKey(frmRpViewer.arrCotCisNumber[i].ToString()) || !(frmRpViewer.htFieldID_LUONG[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("SL_") || frmRpViewer.htFieldID_LUONG[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("TYLE") || frmRpViewer.htFieldID_LUONG[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("THUE_XUAT")))
                    {
                        arrHSLPC.Add(frmRpViewer.arrCotCisNumber[i].ToString());
                    }
                }

                if (cotTon_theoCtu != "")
                {
                    // The removal uses cotTon_theoCtu_LUONG, which was set from cotTon_theoCtu
                    // earlier, so both hold the same key.
                    if (arrHSLPC.Contains(cotTon_theoCtu_LUONG))
                    {
                        arrHSLPC.Remove(cotTon_theoCtu_LUONG);
                    }
                }
                // When Ma_MauBC is S23-H, C08 is kept out of the conversion.
                if (Ma_MauBC == "S23-H" && arrHSLPC.Contains("C08"))
                {
                    arrHSLPC.Remove("C08");
                }

                // Amounts are divided by the exchange rate. At a rate of 25000, 50000000 becomes
                // 2000. A rate of 0, a negative rate or a rate of 1 leaves them as they are.
                if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                {
                    for (int i = 0; i < returnResult.Rows.Count; i++)
                    {
                        for (int j = 0; j < returnResult.Columns.Count; j++)
                        {
                            string colName = returnResult.Columns[j].ColumnName;
                            if (arrHSLPC.Contains(colName) && colName.StartsWith("C") && colName.Length == 3)
                            {
                                string ss = returnResult.Rows[i][j].ToString().Replace(" ", "");
                                if (ss != "")
                                {
                                    double sd = Convert.ToDouble(ss);
                                    // The quotient is stored as text, and the unit step below
                                    // divides it again. With a rate of 25000 and a unit of 1000,
                                    // 50000000 ends as 2.
                                    returnResult.Rows[i][j] = (sd / frmRpViewer.tygiaNT).ToString();
                                }
                            }
                        }
                    }
                }
                // Amounts are divided by the display unit. A unit of 1000 shows 2500000 as 2500.
                if (frmRpViewer.donvitinh != 1.0)
                {
                    for (int i = 0; i < returnResult.Rows.Count; i++)
                    {
                        for (int j = 0; j < returnResult.Columns.Count; j++)
                        {
                            string colName = returnResult.Columns[j].ColumnName;
                            if (arrHSLPC.Contains(colName) && colName.StartsWith("C") && colName.Length == 3)
                            {
                                string ss = returnResult.Rows[i][j].ToString().Replace(" ", "");
                                if (ss != "")
                                {
                                    double sd = Convert.ToDouble(ss);
                                    returnResult.Rows[i][j] = (sd / frmRpViewer.donvitinh).ToString();
                                }
                            }
                        }
                    }
                }

                // Running balance by voucher, starting from zero. Rows with an empty NGAY_HT, such
                // as pivot balance rows, are skipped and keep their value.
                if (Loaibieu == 2 && cotTon_theoCtu != "" && soxong_TonTheoCtu != "")
                {
                    // tamTon builds up across rows in the current sort order. The balance
                    // therefore depends on the sort done above, and rows are not sorted again
                    // here.
                    double tamTon = TonDau;
                    for (int i = 0; i < returnResult.Rows.Count; i++)
                    {
                        if (returnResult.Rows[i]["NGAY_HT"].ToString() == "")
                            continue;

                        // A blank in or out cell counts as 0. This runs after the currency and
                        // unit division, so the balance is in the divided figures.
                        double tonvao = Convert.ToDouble(returnResult.Rows[i][soxong_TonTheoCtu].ToString().Trim() != "" ? returnResult.Rows[i][soxong_TonTheoCtu].ToString().Replace(" ", "") : "0");
                        double tonra = Convert.ToDouble(returnResult.Rows[i][soxong_TK_TonTheoCtu].ToString().Trim() != "" ? returnResult.Rows[i][soxong_TK_TonTheoCtu].ToString().Replace(" ", "") : "0");
                        tamTon += tonvao - tonra;
                        returnResult.Rows[i][cotTon_theoCtu] = tamTon.ToString();
                    }
                }

                // The KhoaCot12 balance adds soxong and subtracts soxong_TK. It runs only when the
                // 7077 note had a dash.
                if (Loaibieu == 2 && KhoaCot12 != "" && soxong != "")
                {
                    double tamTon = TonChot_sum;
                    for (int i = 0; i < returnResult.Rows.Count; i++)
                    {
                        if (returnResult.Rows[i]["NGAY_HT"].ToString() == "")
                            continue;

                        double tonvao = Convert.ToDouble(returnResult.Rows[i][soxong].ToString().Trim() != "" ? returnResult.Rows[i][soxong].ToString().Replace(" ", "") : "0");
                        double tonra = Convert.ToDouble(returnResult.Rows[i][soxong_TK].ToString().Trim() != "" ? returnResult.Rows[i][soxong_TK].ToString().Replace(" ", "") : "0");
                        tamTon += tonvao - tonra;
                        returnResult.Rows[i][KhoaCot12] = tamTon.ToString();
                    }
                }

                // Empty dates get a placeholder so the date columns still convert.
                if (returnResult.Columns.Contains("NGAY_CTGS"))
                {
                    for (int i = 0; i < returnResult.Rows.Count; i++)
                    {
                        if (returnResult.Rows[i]["NGAY_CTGS"].ToString() == "")
                        {
                            returnResult.Rows[i]["NGAY_CTGS"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }
                // This runs after the running balances, which skip rows with an empty NGAY_HT.
                // Filling the placeholder any earlier would make those rows count.
                if (returnResult.Columns.Contains("NGAY_CTU") && returnResult.Columns.Contains("NGAY_HT"))
                {
                    for (int i = 0; i < returnResult.Rows.Count; i++)
                    {
                        if (returnResult.Rows[i]["NGAY_CTU"].ToString() == "")
                        {
                            returnResult.Rows[i]["NGAY_CTU"] = "1/1/1000 12:00:00 AM";
                        }
                        if (returnResult.Rows[i]["NGAY_HT"].ToString() == "")
                        {
                            returnResult.Rows[i]["NGAY_HT"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }

                // An unformatted copy is kept before the numbers are turned into display strings.
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    // dtBangsolieu is a separate copy, so the string formatting below does not
                    // change it.
                    dtBangsolieu = returnResult.Copy();
                }

                /// format number colunm
                for (int i = 0; i < returnResult.Rows.Count; i++)
                {
                    // d is reused across cells and set again by every parse.
                    double d = 0;
                    for (int j = 0; j < returnResult.Columns.Count; j++)
                    {
                        string colName = returnResult.Columns[j].ColumnName;
                        // A cell is formatted only if its C column was marked numeric and the cell
                        // is not empty. Other C columns keep their text.
                        if (colName.Length == 3 && colName.StartsWith("C") && frmRpViewer.arrCotCisNumber.Contains(colName) && returnResult.Rows[i][j].ToString() != "")
                        {
                            d = Convert.ToDouble(returnResult.Rows[i][j].ToString());
                            // Decimals by field: HSL gets 2, PC and HSPC get 4 except PCKHAC1 to
                            // PCKHAC5, quantities and unit prices use the system settings, and
                            // everything else uses the default grouping.
                            if (frmRpViewer.htFieldID_LUONG.ContainsKey(colName) && frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("HSL"))
                            {
                                returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(d, true, 2);
                            }
                            else if (frmRpViewer.htFieldID_LUONG.ContainsKey(colName) && (frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("PC") || frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("HSPC") || frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("PC")) && frmRpViewer.htFieldID_LUONG[colName].ToString() != "PCKHAC1" && frmRpViewer.htFieldID_LUONG[colName].ToString() != "PCKHAC2" && frmRpViewer.htFieldID_LUONG[colName].ToString() != "PCKHAC3" && frmRpViewer.htFieldID_LUONG[colName].ToString() != "PCKHAC4" && frmRpViewer.htFieldID_LUONG[colName].ToString() != "PCKHAC5")
                            {
                                returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(d, true, 4);
                            }
                            else if (colName == cotTon_theoCtu || (frmRpViewer.htFieldID_LUONG.ContainsKey(colName) && frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("SL_")) || _listCotSoluong.Contains(colName))
                            {
                                // DEFA_TP_SOLUONG is read from frmParent's settings. A positive
                                // value sets the decimals, while 0, a negative value or a missing
                                // key, which converts to 0, falls back to
                                // getNumberString_AfterGrouping with false.
                                if (Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                {
                                    returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(d, true, Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                                }
                                else
                                {
                                    returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(d, false);
                                }
                            }
                            else if (frmRpViewer.htFieldID_LUONG.ContainsKey(colName) && (frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_LUONG[colName].ToString().StartsWith("DG_")))
                            {
                                // DEFA_TP_DGVND controls unit-price decimals in the same way.
                                if (Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                {
                                    returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(d, true, Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                }
                                else
                                {
                                    returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(d, false);
                                }
                            }
                            else
                            {
                                returnResult.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(d, false);
                            }
                        }
                    }
                }

                // For report code BKE_CTCT, SO_TIEN is formatted even though it is not a C column.
                // Cells that do not parse are left as they are.
                if (Mabieu == "BKE_CTCT")
                {
                    if (returnResult.Columns.Contains("SO_TIEN"))
                    {
                        double _SOTIEN = 0;
                        for (int i = 0; i < returnResult.Rows.Count; i++)
                        {
                            _SOTIEN = 0;
                            try
                            {
                                _SOTIEN = Convert.ToDouble(returnResult.Rows[i]["SO_TIEN"].ToString());
                                returnResult.Rows[i]["SO_TIEN"] = CSupportForDR.getNumberString_AfterGrouping(_SOTIEN, false);
                            }
                            catch (Exception) { }
                        }
                    }
                }

                // Any non-C, non-NHOM column the layout expects is added and filled with a single
                // space.
                for (int i = 0; i < arrAllCols.Count; i++)
                {
                    // Names starting with C or NHOM are never added here. The prefix test also
                    // skips fields such as CHI_TIEU or CTNX_ID.
                    string colName = arrAllCols[i].ToString();
                    if (colName.StartsWith("NHOM") || colName.StartsWith("C"))
                    {
                        continue;
                    }
                    bool check = false;
                    for (int j = 0; j < returnResult.Columns.Count; j++)
                    {
                        if (returnResult.Columns[j].ColumnName == colName)
                        {
                            check = true;
                            break;
                        }
                    }
                    if (!check)
                    {
                        returnResult.Columns.Add(colName);
                        for (int k = 0; k < returnResult.Rows.Count; k++)
                        {
                            returnResult.Rows[k][colName] = " ";
                        }
                    }
                }

                // Rows are numbered by group only when the layout has an SO_TT field. The number
                // rises each time NHOM1 changes from the row above, so the rows must already be
                // sorted by group.
                bool KhoaDDSO = false;
                // Writing SO_TT below needs that column in returnResult. The fill loop above adds
                // it only when SO_TT is in arrAllCols.
                if (returnResult.Columns.Contains("NHOM1"))
                {
                    for (int i = 0; i < dtableCols.Rows.Count; i++)
                    {
                        if (dtableCols.Rows[i]["FIELD_ID"].ToString().Trim() == "SO_TT")
                        {
                            KhoaDDSO = true;
                            break;
                        }
                    }
                }
                /// khoa danh dau so thu tu
                if (returnResult.Columns.Contains("NHOM1") && KhoaDDSO == true)
                {
                    // With NHOM1 values A, A, B, A the numbers are 1, 1, 2, 3, because a value
                    // that comes back later counts as a new group.
                    int danhdau_so = 1;
                    string xoi = "";
                    if (returnResult.Rows.Count > 0)
                    {
                        xoi = returnResult.Rows[0]["NHOM1"].ToString();
                        returnResult.Rows[0]["SO_TT"] = danhdau_so.ToString();
                    }
                    for (int i = 1; i < returnResult.Rows.Count; i++)
                    {
                        if (xoi != returnResult.Rows[i]["NHOM1"].ToString())
                        {
                            danhdau_so += 1;
                            xoi = returnResult.Rows[i]["NHOM1"].ToString();
                        }
                        returnResult.Rows[i]["SO_TT"] = danhdau_so.ToString();
                    }
                }

            }
            catch (Exception er)
            {
                // The dialog shows only the message. The returned table may lack columns or still
                // hold unformatted numbers, depending on where the failure happened.
                IFS2008_Controls.alert.showDialog(er.Message);
                return returnResult;
            }

            return returnResult;
        }
    }
}
