/*
 * Builds the report's data table for one report: it reads the condition rows (one per report
 * column), runs a query per column, joins the results and reshapes them according to Loaibieu. It
 * first rebuilds the column-to-field map and the list of numeric columns kept on frmRpViewer, and
 * later steps use both to decide which expressions mark quantity columns, which cells are scaled
 * and how each cell is formatted. For Loaibieu 2 it also adds an opening-balance row and running
 * balances. For Loaibieu 2 with one group, and when isBCTH_TonTheokho is set, it pivots the
 * grouped value into C31 and later columns, and it then evaluates the CONGTRUCOT expressions of
 * dtDKsummary row by row. Steps run in a fixed order, because later ones read names, indexes and
 * empty NGAY_HT cells left by earlier ones. Any exception shows its message, and the table is
 * returned as far as it got.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using IFS2008_Controls;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// strSortCol is used as a DataView sort expression, arrOrderCol lists the data columns
        /// turned into long before that sort, strAndWhere goes unchanged into every query builder
        /// call, row 0 of dtBaocao must hold a DateTime in NGAY_DAU when the opening-balance step
        /// runs, and dtableCols is only searched for an SO_TT field. Apart from the returned table,
        /// the method also changes dtDKsummary, dtBangsolieu, arrMa, htTableName_ColName,
        /// cotTon_theoCtu_CCDC and, when prkey is empty, m_dtDieukien.
        /// </summary>
        public DataTable getDataTableSource_CCDC(string strSortCol, ArrayList arrOrderCol, string strAndWhere, DataTable dtBaocao, DataTable dtableCols)
        {
            //tao ra bang cot du lieu va bang object (bo) -> tao ra datatable voi 31 cot trong sach (nhom, ma, ten, dvt)
            DataTable dtSource = new DataTable();
            // Both collections are cleared at the start of every call, so the column map and the
            // numeric list describe only this report's conditions. Entries left by an earlier
            // report would otherwise change how columns are scaled and formatted.
            frmRpViewer.htFieldID_CCDC.Clear();
            frmRpViewer.arrCotCisNumber.Clear();
            try
            {
                #region all
                #region khai bao
                // ds gets one result table per queried column, named "Table_Cxx". The code at 430
                // relies on the number of tables in ds matching the number of trailing data
                // columns after the join.
                DataSet ds = new DataSet(); // dung de luu bo data table
                DataTable dt = new DataTable();

                // strcolDauKy and strcolXuat_trongky hold the padded "Cxx" names of the columns
                // whose condition rows have NGUON_SL "7376" and "7377". They stay "" when no such
                // row exists, and every later step for these columns is skipped on "".
                string strcolDauKy = ""; // luu lai cot dang luu so du dau ky
                string strcolChenhlech = "", strcolXuat_trongky = "";
                // The two rows are detached copies of the removed condition rows. The recorded
                // indexes let the Loaibieu 2 branch put them back into dt at 814.
                DataRow dr_dauky = null, dr_xuat_trongky = null;
                int iColDauky = 0, iCol_Xuat_trongky = 0;
                // These four names are filled from the GHI_CHU text of the two removed rows. Each
                // pair gives the column added and the column subtracted when a running balance is
                // built.
                string cotdt_Nodauky = "", cotdt_Codauky = "";
                string cotdt_Nodauky_ot = "", cotdt_Codauky_ot = "";
                // The first value is the net balance of all rows dated before NGAY_DAU. The second
                // is the derived closing value of the same period. They are the starting values of
                // the two running balances near the end.
                double tonluyKe_dngoai_daukynam = 0, tonluyKe_dngoai_tungay = 0;
                #endregion

                #region lay dieu kien sap xep va bat dau group by

                #region tinh so du dau ky theo don hang giu null, hanghoa ko don hang
                // dt is filled only when prkey is empty. Otherwise dt stays the empty table
                // created above, so every condition-driven loop below finds no rows and no column
                // is queried.
                if (prkey == "")
                {
                    // dt is the same table object as m_dtDieukien, not a copy, so the row removals
                    // below and the reinsertions at 814 change m_dtDieukien itself.
                    dt = m_dtDieukien;

                    // The loop walks backwards because RemoveAt moves every later row up one
                    // place. A forward loop would skip the row that follows each removed one.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (arrCotDuocCongTru.Contains(dt.Rows[i]["COLUMNS_ID"].ToString()))
                        {
                            // Column names are "C" plus COLUMNS_ID, and one-digit ids are padded
                            // to three characters. For example, id 5 gives "C5", which becomes
                            // "C05", while id 12 stays "C12". The same padding appears wherever a
                            // Cxx name is built, so names match across the map, the lists and the
                            // joined table.
                            string strColExpression = "C" + dt.Rows[i]["COLUMNS_ID"].ToString();
                            string strFieldId = dt.Rows[i]["FIELD_ID"].ToString();
                            if (strColExpression.Length == 2)
                            {
                                strColExpression = strColExpression.Replace("C", "C0");
                            }
                            // A row with no FIELD_ID is still listed as a numeric column before it
                            // is removed, so later scaling and formatting still cover its column
                            // even though it gets no query of its own.
                            if (strFieldId == "" &&!frmRpViewer.arrCotCisNumber.Contains(strColExpression))
                            {
                                frmRpViewer.arrCotCisNumber.Add(strColExpression);
                            }
                            // Rows whose COLUMNS_ID is in arrCotDuocCongTru are dropped from the
                            // conditions, so no tree node or query is built for them.
                            dt.Rows.RemoveAt(i);
                        }
                    }
                }
                #endregion

                #region  them cot 'chenhlech' voi bao cao 'bang tinh ton kho theo don hang'  (chi bang bieu bao cao 11)
                // The difference column is built only for the isBCTH_TonTheokho report with
                // exactly one group node. In every other case strcolChenhlech stays "".
                strcolChenhlech = "";
                if (frmRpViewer.isBCTH_TonTheokho && tvGroup.Nodes.Count == 1)
                {
                    // The group node's name minus its first character is read as a column id. For
                    // example, "G12" gives "12". If that text is not a number, fieldid keeps its
                    // default "1".
                    String strGroup = tvGroup.Nodes[0].Name; // co 1 group

                    String fieldid = "1";
                    try
                    {
                        int idSo = System.Convert.ToInt32(strGroup.Substring(1));
                        fieldid = idSo.ToString();
                    }
                    catch (Exception ex)
                    {
                    }
                    // The loop finds the last condition row whose COLUMNS_ID equals fieldid and
                    // the highest numeric COLUMNS_ID. Ids that do not parse as numbers are skipped
                    // by the empty catch.
                    int indexNGUON_SL_1 = -1, indexColExp_Max = -1;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["COLUMNS_ID"].ToString() == fieldid)
                        {
                            indexNGUON_SL_1 = i;
                        }
                        try
                        {
                            if (indexColExp_Max < System.Convert.ToInt32(dt.Rows[i]["COLUMNS_ID"].ToString()))
                            {
                                indexColExp_Max = System.Convert.ToInt32(dt.Rows[i]["COLUMNS_ID"].ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    // The new condition row copies the matched row but carries this FIELD_ID, so
                    // the new column is queried with that field's data.
                    string CONGTRUCOT_chenhlech = "TIEN_NHAP_NTE";
                    if (indexNGUON_SL_1 != -1 && indexColExp_Max != -1)
                    {
                        // them dr
                        DataRow dr_chenhlech = dt.NewRow();
                        // The copy gets the next free id, max + 1. For example, if ids 1 to 9 are
                        // used, the new row gets id 10 and the column "C10".
                        dr_chenhlech.ItemArray = dt.Rows[indexNGUON_SL_1].ItemArray;
                        dr_chenhlech["COLUMNS_ID"] = indexColExp_Max + 1;
                        dr_chenhlech["NGUON_SL"] = 0;
                        dr_chenhlech["TEN_GOI"] = "";
                        dr_chenhlech["FIELD_ID"] = CONGTRUCOT_chenhlech; //TIEN_NHAP_NTE la dau 'chenh lech'
                        // The row goes in before the last row, not after it, so the last row stays
                        // last. The map copy at 123 and the tree loop at 207 both treat the last
                        // row separately.
                        dt.Rows.InsertAt(dr_chenhlech, dt.Rows.Count - 1);

                        // For example, a highest id of 4 gives id 5 and "C5", which the Insert
                        // turns into "C05".
                        strcolChenhlech =
                            "C" + dr_chenhlech["COLUMNS_ID"].ToString();
                        if (strcolChenhlech.Length == 2)
                        {
                            strcolChenhlech = strcolChenhlech.Insert(1, "0");
                        }
                    }
                }
                #endregion

                #region tao ra table luu bo du lieu"htFieldId,arrCotDuocCongTru, arrCotCisNumber"
                // The copy is taken before the NGUON_SL "7376"/"7377" rows are removed at 174, so
                // the map and the numeric list still include those columns.
                frmRpViewer.dtFieldID_CCDC = dt.Copy();
                frmRpViewer.dtFieldID_CCDC.TableName = "dtFieldID_CCDC";

                // A last row with a blank UNIQUEID is dropped from the copy. This matches the tree
                // loop at 207, which also never uses the last condition row.
                if (frmRpViewer.dtFieldID_CCDC.Rows.Count > 0 &&
                    frmRpViewer.dtFieldID_CCDC.Rows[frmRpViewer.dtFieldID_CCDC.Rows.Count - 1]["UNIQUEID"].ToString().Trim() == "")
                {
                    frmRpViewer.dtFieldID_CCDC.Rows.RemoveAt(frmRpViewer.dtFieldID_CCDC.Rows.Count - 1);
                }

                // Only FIELD_ID and COLUMNS_ID are kept. The loop runs backwards so that removing
                // a column does not shift one it has not checked yet.
                for (int i = frmRpViewer.dtFieldID_CCDC.Columns.Count - 1; i >= 0; i--)
                {
                    if (frmRpViewer.dtFieldID_CCDC.Columns[i].ColumnName != "FIELD_ID" && frmRpViewer.dtFieldID_CCDC.Columns[i].ColumnName != "COLUMNS_ID")
                    {
                        frmRpViewer.dtFieldID_CCDC.Columns.RemoveAt(i);
                    }
                }

                if (frmRpViewer.dtFieldID_CCDC.Columns.Contains("FIELD_ID"))
                {
                    //tao bien luu tru htFieldID, arrCotDuocCongTru, arrCotCisNumber
                    for (int i = 0; i < frmRpViewer.dtFieldID_CCDC.Rows.Count; i++)
                    {
                        // Each row adds entries to two collections. An empty FIELD_ID makes the
                        // column numeric only. Otherwise the first FIELD_ID seen for a column is
                        // stored in htFieldID_CCDC, and the column is also marked numeric unless
                        // the field starts with "MA_" or is "TEN_VTU" or "DIA_CHI". For example,
                        // "SL_NHAP" at id 7 maps "C07" and marks it numeric, while "MA_VTU" maps
                        // the column but leaves it out of the numeric list.
                        string strColExpression = "C" + frmRpViewer.dtFieldID_CCDC.Rows[i]["COLUMNS_ID"].ToString();
                        string strFieldId = frmRpViewer.dtFieldID_CCDC.Rows[i]["FIELD_ID"].ToString();
                        if (strColExpression.Length == 2)
                        {
                            strColExpression = strColExpression.Replace("C", "C0");
                        }

                        if (strFieldId == "")
                        {
                            if (!frmRpViewer.arrCotCisNumber.Contains(strColExpression)) frmRpViewer.arrCotCisNumber.Add(strColExpression);
                        }
                        else
                        {
                            // When two rows share a COLUMNS_ID, only the first row's FIELD_ID is
                            // kept in the map, because ContainsKey blocks any later Add.
                            if (!frmRpViewer.htFieldID_CCDC.ContainsKey(strColExpression))
                                frmRpViewer.htFieldID_CCDC.
                                    Add(strColExpression, frmRpViewer.dtFieldID_CCDC.Rows[i]["FIELD_ID"].ToString());
                            if (!frmRpViewer.arrCotCisNumber.Contains(strColExpression))
                            {
                                if (!frmRpViewer.dtFieldID_CCDC.Rows[i]["FIELD_ID"].ToString().StartsWith("MA_") &&
                                    frmRpViewer.dtFieldID_CCDC.Rows[i]["FIELD_ID"].ToString() != "TEN_VTU" &&
                                    frmRpViewer.dtFieldID_CCDC.Rows[i]["FIELD_ID"].ToString() != "DIA_CHI")
                                {
                                    frmRpViewer.arrCotCisNumber.Add(strColExpression);
                                }
                            }
                        }
                    }
                }
                #endregion
                // The NewRow calls create rows with dt's schema that are not added to dt.
                // ItemArray then copies the values of the matched condition rows into them.
                strcolDauKy = ""; strcolXuat_trongky = "";
                dr_dauky = dt.NewRow(); dr_xuat_trongky = dt.NewRow();
                iColDauky = 0; iCol_Xuat_trongky = 0;
                // The loop walks backwards so removals do not shift rows it has not yet visited.
                // If several rows carry the same NGUON_SL, the lowest-index row is the last one
                // processed, so its name and index are the ones kept.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    String nguon_sl = dt.Rows[i]["NGUON_SL"].ToString();
                    // The two NGUON_SL codes select the rows for the two balance columns. Removing
                    // these rows keeps them out of the query loop, and their values are computed
                    // later rather than queried.
                    if (nguon_sl == "7376")
                    {
                        strcolDauKy = "C" + dt.Rows[i]["COLUMNS_ID"].ToString();
                        if (strcolDauKy.Length == 2)
                        {
                            strcolDauKy = strcolDauKy.Insert(1, "0");
                        }
                        dr_dauky.ItemArray = dt.Rows[i].ItemArray;
                        iColDauky = i;
                        dt.Rows.RemoveAt(i);

                    }
                    else if (nguon_sl == "7377")
                    {
                        strcolXuat_trongky = "C" + dt.Rows[i]["COLUMNS_ID"].ToString();
                        if (strcolXuat_trongky.Length == 2)
                        {
                            strcolXuat_trongky = strcolXuat_trongky.Insert(1, "0");
                        }
                        dr_xuat_trongky.ItemArray = dt.Rows[i].ItemArray;
                        iCol_Xuat_trongky = i;
                        dt.Rows.RemoveAt(i);
                    }
                }

                // The field keeps the opening-balance column name after this method returns. It is
                // also used at 1515 to leave that column out of the scaling.
                cotTon_theoCtu_CCDC = strcolDauKy;
                #endregion

                #region Tao ra mot TreeView de chua tat ca cac cot va dieu kien (ac node)
                // The TreeView only serves as an ordered grouping. Each top node is keyed by
                // COLUMNS_ID, and each child is keyed by a condition row index and holds that
                // row's CONG_TRU text. For example, rows 0 and 1 that both have id "7" give node
                // "7" with children "0" and "1", which later become one UNION ALL query.
                TreeView tv = new TreeView();
                // The bound Count - 1 leaves out the last condition row, in line with the
                // trailing-row handling at 107 and 123. Rows with a blank COLUMNS_ID are skipped.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    DataRow dr = dt.Rows[i];
                    if (dr == null || dr["COLUMNS_ID"].ToString().Trim() == "") continue;

                    string strcol = dr["COLUMNS_ID"].ToString();
                    if (!tv.Nodes.ContainsKey(strcol))
                    {
                        tv.Nodes.Add(strcol, (i).ToString());
                    }
                    tv.Nodes[strcol].Nodes.Add(i.ToString(), dr["CONG_TRU"].ToString());
                }
                #endregion

           

                #region Tao ra mot tableData luu tru du lieu(comlumnsName = C_, dataName = dailyExpression, object=CONG_TRU)
                // Only columns present in htFieldID_CCDC are queried, so a column whose rows all
                // had an empty FIELD_ID never gets a result table.
                for (int i = 0; i < tv.Nodes.Count; i++)
                {
                    TreeNode tn = tv.Nodes[i];
                    DataTable dtData = new DataTable();

                    string strTableName_ = "C" + tn.Name;
                    if (strTableName_.Length == 2)
                    {
                        strTableName_ = strTableName_.Replace("C", "C0");
                    }

                    if (frmRpViewer.htFieldID_CCDC.ContainsKey(strTableName_))
                    {
                        // With two or more condition rows, each row's SELECT is appended followed
                        // by " UNION ALL ", and the last separator is cut off afterwards. For
                        // example, three rows give "q0 UNION ALL q1 UNION ALL q2".
                        if (tn.Nodes.Count >= 2)
                        {
                            string strSelect = "";
                            for (int j = 0; j < tn.Nodes.Count; j++)
                            {
                                int iIndex = System.Convert.ToInt32(tn.Nodes[j].Name);
                                strSelect += getStrSelectDieukien_CCDC(dt, iIndex, strAndWhere, arrMaNhom, false);

                                strSelect += " UNION ALL ";
                            }
                            if (strSelect.EndsWith(" UNION ALL "))
                            {
                                strSelect
                                    = strSelect.Substring(0, strSelect.Length - " UNION ALL ".Length);
                            }
                            // The flag chooses where the SQL runs: against the in-memory
                            // dsTotalView through QueryADataSet, or against the database through
                            // m_getData.
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                dtData = QueryADataSet.DsCommand.ExecuteToTable(strSelect, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                // If the server reports a missing _tempTbl, the temp table is
                                // recreated and the query is run once more. Any other Npgsql error
                                // is shown, and dtData stays an empty table with no columns.
                                try
                                {
                                    dtData =
                                    m_getData.GetDataTableBySql(strSelect);
                                }
                                catch (Npgsql.NpgsqlException ex)
                                {
                                    if (ex.Message.Contains("_tempTbl") && ex.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        dtData = m_getData.GetDataTableBySql(strSelect);
                                    }
                                    else alert.showDialog(ex.Message, alertStyle.Error);
                                }
                            }
                            // For Loaibieu 2 and 3, a UNION result with more than one row is
                            // passed to getDtGroupBy_Sum with the index of its last column before
                            // it is joined.
                            if ((Loaibieu == 2 || Loaibieu == 3) 
                                && dtData.Columns.Count > 0 && dtData.Rows.Count > 1)
                            {
                                getDtGroupBy_Sum(dtData, dtData.Columns.Count - 1);
                            }
                        }
                        else
                        {
                            // A single condition row with empty CONG_TRU text is skipped, and no
                            // table is added for that column.
                            if (tn.Nodes[0].Text.Length < 1) continue;

                            int index = System.Convert.ToInt32(tn.Nodes[0].Name);

                            // A single condition row is queried directly with its row index,
                            // without a UNION.
                            string strSelect = getStrSelectDieukien_CCDC(dt, index, strAndWhere, arrMaNhom, false);

                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                dtData = QueryADataSet.DsCommand.ExecuteToTable(strSelect, frmRpViewer.dsTotalView);
                            }
                            else
                            {
                                try
                                {
                                    dtData = m_getData.GetDataTableBySql(strSelect);
                                }
                                catch (Npgsql.NpgsqlException ex)
                                {
                                    if (ex.Message.Contains("_tempTbl") && ex.Message.Contains("does not exist"))
                                    {
                                        checkTempTable();
                                        dtData = m_getData.GetDataTableBySql(strSelect);
                                    }
                                    else alert.showDialog(ex.Message, alertStyle.Error);
                                }
                            }
                        }

                        // Tables with no columns, for example after a reported query error, are
                        // kept out of ds. Such columns then do not appear in the joined table.
                        dtData.TableName = "Table_" + strTableName_;
                        if (dtData.Columns.Count > 0) ds.Tables.Add(dtData);
                    }
                }
                #endregion
                #endregion
                #region tao ra table luu du lieu:dtSource
                // The join depends on Loaibieu. Type 2 passes true to JoinTables, type 3 uses the
                // plain JoinTables, and types 4 and 5 use joinDataTablesNotColMa when there are no
                // group nodes. With any other Loaibieu, or with no result tables, dtSource stays
                // the empty table created at the top.
                if (ds.Tables.Count > 0)
                {
                    if (Loaibieu == 2)
                    {
                        dtSource = dataHelper.JoinTables(ds, true); //bo sung
                    }
                    else if (Loaibieu == 3)
                    {
                        dtSource = dataHelper.JoinTables(ds);
                    }
                    else if (Loaibieu == 4 || Loaibieu == 5)
                    {
                        if (tvGroup.Nodes.Count == 0)
                        {
                            dtSource = joinDataTablesNotColMa(ds);
                        }
                        else 
                        {
                            dtSource = dataHelper.JoinTables(ds);
                        }
                    }
                }
                // The opening-balance column had no query, so it is added to dtSource here. An
                // empty clone of the first result table, with its last column renamed, is also
                // added to ds. This keeps ds.Tables.Count equal to the number of trailing data
                // columns that the code at 430 reads from dtTemp.
                if (strcolDauKy != "")
                {
                    if (!dtSource.Columns.Contains(strcolDauKy))
                    {
                        dtSource.Columns.Add(strcolDauKy);
                        if (ds.Tables.Count > 0)
                        {
                            DataTable dtempty = ds.Tables[0].Clone();
                            dtempty.Columns[dtempty.Columns.Count - 1].ColumnName = strcolDauKy;
                            dtempty.TableName = "Table_" + strcolDauKy;
                            if (!ds.Tables.Contains(dtempty.TableName))
                            {
                                ds.Tables.Add(dtempty);
                            }
                        }
                    }
                }
                // The same is done for the closing-value column. When both names are set, dtSource
                // gains two trailing columns and ds gains two empty tables.
                if (strcolXuat_trongky != "")
                {
                    if (!dtSource.Columns.Contains(strcolXuat_trongky))
                    {
                        dtSource.Columns.Add(strcolXuat_trongky);
                        if (ds.Tables.Count > 0)
                        {
                            DataTable dtempty = ds.Tables[0].Clone();
                            dtempty.Columns[dtempty.Columns.Count - 1].ColumnName = strcolXuat_trongky;
                            dtempty.TableName = "Table_" + strcolXuat_trongky;
                            if (!ds.Tables.Contains(dtempty.TableName))
                            {
                                ds.Tables.Add(dtempty);
                            }
                        }
                    }
                }
                #endregion
                #region su dung cac cot bien: de lay gia tri ton dau ky =
                cotdt_Nodauky = ""; cotdt_Nodauky_ot = "";
                cotdt_Codauky = ""; cotdt_Codauky_ot = "";
                // GHI_CHU must hold two column names joined by "-". For example, "C12 - C13" gives
                // cotdt_Nodauky "C12" and cotdt_Codauky "C13". Anything after a second "-" is
                // ignored. Without a "-", both names stay "", and the balance steps that need them
                // are skipped.
                if (strcolDauKy != "")
                {
                    string str = dr_dauky["GHI_CHU"].ToString();
                    if (str.Contains("-"))
                    {
                        string[] arr = str.Split('-');
                        cotdt_Nodauky = arr[0].Trim();
                        cotdt_Codauky = arr[1].Trim();
                    }
                }

                if (strcolXuat_trongky != "")
                {
                    string str = dr_xuat_trongky["GHI_CHU"].ToString();
                    if (str.Contains("-"))
                    {
                        string[] arr = str.Split('-');
                        cotdt_Nodauky_ot = arr[0].Trim();
                        cotdt_Codauky_ot = arr[1].Trim();
                    }
                }

                // Both starting values are reset to 0, so they stay 0 when the opening-balance
                // block below does not run.
                tonluyKe_dngoai_daukynam = 0; tonluyKe_dngoai_tungay = 0;
                // The opening balance is built only for Loaibieu 2, never for Mabieu "BKE_CTCT",
                // and only when the joined table has NGAY_HT. The cast below throws if NGAY_DAU is
                // not a DateTime, and the outer catch then ends the method.
                if (Mabieu != "BKE_CTCT" && Loaibieu == 2 && dtSource.Columns.Contains("NGAY_HT"))
                {
                    DateTime ngayTu = (DateTime)dtBaocao.Rows[0]["NGAY_DAU"];

                    #region get table so lieu tu dauky toi tungay ko tinh du lieu ngay-03-09-2012
                    //convert ngayht to datetime 
                    if (dtSource.Columns["NGAY_HT"].DataType != typeof(DateTime))
                    {
                        // NGAY_HT is turned into DateTime so that each row can be compared with
                        // ngayTu. It is turned back into text at 605.
                        CSupportForDR.convertColDataType(dtSource, "NGAY_HT", typeof(DateTime));
                    }

                    // dtTemp is a full copy with the same row order, so row indexes found in
                    // dtTemp also point to the same rows in dtSource at 583.
                    DataTable dtTemp = dtSource.Copy();
                    dtTemp.TableName = "tableSumTemp";

                    // The unit-price column is the first condition row with FIELD_ID "DGIA_VON".
                    // With no such row, the name stays "C", and the unit-price step at 564 is
                    // skipped.
                    string strNColTon_sobiet = "C";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["FIELD_ID"].ToString() == "DGIA_VON")
                        {
                            strNColTon_sobiet += dt.Rows[i]["COLUMNS_ID"].ToString();
                            break;
                        }
                    }
                    if (strNColTon_sobiet.Length == 2) strNColTon_sobiet =
                        strNColTon_sobiet.Insert(1, "0");

                    // chi lay cac cot du lieu ten = C_
                    ArrayList arrIndex_temp = new ArrayList(); //cac cot data tieu chi 
                    // The last ds.Tables.Count columns of the joined table are taken to be the
                    // per-column data. For example, 10 columns and 4 tables give columns 6 to 9.
                    // Text columns among them are turned into double so they can be summed.
                    if (dtTemp.Columns.Count > ds.Tables.Count)
                    {
                        for (int icol = dtTemp.Columns.Count - ds.Tables.Count; icol < dtTemp.Columns.Count; icol++)
                        {
                            arrIndex_temp.Add(dtTemp.Columns[icol].ColumnName);
                            if (dtTemp.Columns[icol].DataType == typeof(string))
                            {
                                CSupportForDR.convertColDataType(dtTemp, dtTemp.Columns[icol].ColumnName, typeof(double));
                            }
                        }
                    }

                    // Walking backwards, rows dated on or after ngayTu are dropped from dtTemp.
                    // Rows dated earlier, and rows with an empty NGAY_HT, stay, and their indexes
                    // are recorded. For example, rows dated day 1, day 5 and day 10 with ngayTu on
                    // day 5 leave only row 0, and arrRemove is [0]. Because of the backward walk,
                    // arrRemove lists indexes from highest to lowest.
                    ArrayList arrRemove = new ArrayList();
                    for (int irow = dtTemp.Rows.Count - 1; irow >= 0; irow--)
                    {
                        // lay het cac chi tieu ngay_ht < ngayTu
                        if ((dtTemp.Rows[irow]["NGAY_HT"].ToString() != "" &&
                            DateTime.Compare((DateTime)dtTemp.Rows[irow]["NGAY_HT"], ngayTu) >= 0))
                        {
                            dtTemp.Rows.RemoveAt(irow);
                        }
                        else
                        {
                            arrRemove.Add(irow);
                        }
                    }

                    //giu nguyen data 2 cot cua data
                    for (int icol = dtTemp.Columns.Count - 1; icol >= 0; icol--)
                    {
                        if (!arrIndex_temp.Contains(dtTemp.Columns[icol].ColumnName))
                        {
                            dtTemp.Columns.RemoveAt(icol);
                        }
                    }
                    // After this call, only row 0 of dtTemp is read, as the totals of all earlier
                    // rows.
                    getDtGroupBy_Sum(dtTemp, 0);

                    // sua gia tri cot ton dau ky=gia tri cot no-co
                    if (dtTemp.Rows.Count > 0 &&
                       dtTemp.Columns.Contains(cotdt_Nodauky) &&
                       dtTemp.Columns.Contains(cotdt_Codauky) && dtTemp.Columns.Contains(strcolDauKy))
                    {
                        if (dtTemp.Columns[cotdt_Nodauky].DataType != typeof(double))
                        {
                            CSupportForDR.convertColDataType(dtTemp, cotdt_Nodauky, typeof(double));
                        }

                        if (dtTemp.Columns[cotdt_Codauky].DataType != typeof(double))
                        {
                            CSupportForDR.convertColDataType(dtTemp, cotdt_Codauky, typeof(double));
                        }

                        if (dtTemp.Columns[strcolDauKy].DataType != typeof(double))
                        {
                            CSupportForDR.convertColDataType(dtTemp, strcolDauKy, typeof(double));
                        }

                        // The opening balance is the first total minus the second. For example,
                        // 1500 and 400 give 1100, which goes into the opening-balance column and
                        // into tonluyKe_dngoai_daukynam. The two source cells are then cleared, so
                        // the opening row shows only the net figure.
                        double gtri_no = 0, gtri_co = 0;

                        if (dtTemp.Rows[0][cotdt_Nodauky].ToString() != "")
                        {
                            gtri_no = System.Convert.ToDouble(dtTemp.Rows[0][cotdt_Nodauky].ToString());
                        }

                        if (dtTemp.Rows[0][cotdt_Codauky].ToString() != "")
                        {
                            gtri_co = System.Convert.ToDouble(dtTemp.Rows[0][cotdt_Codauky].ToString());
                        }

                        if (dtTemp.Rows.Count > 0)
                        {
                            dtTemp.Rows[0][strcolDauKy] = tonluyKe_dngoai_daukynam = gtri_no - gtri_co;

                            dtTemp.Rows[0][cotdt_Nodauky] = DBNull.Value;
                            dtTemp.Rows[0][cotdt_Codauky] = DBNull.Value;
                        }
                    }

                    //lay dieu kien cac cot ........doi voi cot ton: ngay-03-09-2012
                    string strColdieukien_Ton = "C", strColdieukien_N = "C", strColdieukien_X = "C";
                    // The loop searches backwards for three columns by FIELD_ID and the exact
                    // THOI_GIAN text, and the last matching row wins for each one. A name counts
                    // as found once it reaches three characters, and the loop stops when all three
                    // are found. Any name left as "C" makes the Contains checks at 550 fail, and
                    // the closing value is skipped.
                    for (int i = dt.Rows.Count - 1; i >= 0; i--)
                    {
                        if (strColdieukien_Ton.Length == 3 &&
                            strColdieukien_N.Length == 3 &&
                            strColdieukien_X.Length == 3) break;

                        if (dt.Rows[i]["FIELD_ID"].ToString() == "TIEN_TON_DN" && dt.Rows[i]["THOI_GIAN"].ToString() == "Empty(ngay_ctu)")
                        {
                            if (strColdieukien_Ton.Length != 3)
                            {
                                strColdieukien_Ton += dt.Rows[i]["COLUMNS_ID"].ToString();
                                if (strColdieukien_Ton.Length == 2) strColdieukien_Ton = strColdieukien_Ton.Insert(1, "0");
                            }
                        }
                        else if (dt.Rows[i]["FIELD_ID"].ToString() == "TIEN_NHAP_VND" && dt.Rows[i]["THOI_GIAN"].ToString() == "(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)")
                        {
                            if (strColdieukien_N.Length != 3)
                            {
                                strColdieukien_N += dt.Rows[i]["COLUMNS_ID"].ToString();
                                if (strColdieukien_N.Length == 2) strColdieukien_N = strColdieukien_N.Insert(1, "0");
                            }
                        }
                        else if (dt.Rows[i]["FIELD_ID"].ToString() == "GIA_VON" || dt.Rows[i]["FIELD_ID"].ToString() == "TIEN_XUAT_VND")
                        {
                            if (dt.Rows[i]["THOI_GIAN"].ToString() == "(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)")
                            {
                                if (strColdieukien_X.Length != 3)
                                {
                                    strColdieukien_X += dt.Rows[i]["COLUMNS_ID"].ToString();
                                    if (strColdieukien_X.Length == 2) strColdieukien_X = strColdieukien_X.Insert(1, "0");
                                }
                            }
                        }
                    }
                    // tin ton don vi chinh - gia so boi sau khi lay tong
                    // phep tinh: don gia so boi={gtri stock closing value}/{so luong stock closing value}
                    if (strcolXuat_trongky != "" && dtTemp.Rows.Count > 0 && dtTemp.Columns.Contains(strcolXuat_trongky))
                    {

                        // The closing value is the stock value plus receipts minus issues. For
                        // example, 2000 + 500 − 300 gives 2200, stored in the closing-value column
                        // and in tonluyKe_dngoai_tungay. TryParse leaves 0 for any cell that is
                        // empty or not a number.
                        decimal tonckhoViTien = 0, nhapCdoan = 0, xuatcdoan_tiente = 0;
                        if (dtTemp.Columns.Contains(strColdieukien_Ton) &&
                            dtTemp.Columns.Contains(strColdieukien_N) &&
                            dtTemp.Columns.Contains(strColdieukien_X))
                        {
                            decimal.TryParse(dtTemp.Rows[0][strColdieukien_Ton].ToString(), out tonckhoViTien);
                            decimal.TryParse(dtTemp.Rows[0][strColdieukien_N].ToString(), out nhapCdoan);
                            decimal.TryParse(dtTemp.Rows[0][strColdieukien_X].ToString(), out xuatcdoan_tiente);

                            dtTemp.Rows[0][strcolXuat_trongky] = 
                                tonckhoViTien + nhapCdoan  - xuatcdoan_tiente;
                                                                
                            tonluyKe_dngoai_tungay = 
                                System.Convert.ToDouble(dtTemp.Rows[0][strcolXuat_trongky]);

                            // The unit price is the closing value divided by the quantity read
                            // from the opening-balance column of row 0. For example, 2200 / 100
                            // gives 22. A quantity of 0, or text that does not parse, gives 0. The
                            // else below belongs to the inner if on soluongchinh.
                            if(dtTemp.Columns.Contains(strNColTon_sobiet))
                            {
                                double soluongchinh=0;
                                double.TryParse(dtTemp.Rows[0][strcolDauKy].ToString(), out soluongchinh);

                                if (soluongchinh != 0)
                                    dtTemp.Rows[0][strNColTon_sobiet] =
                                        System.Convert.ToDouble(dtTemp.Rows[0][strcolXuat_trongky]) / soluongchinh;
                            else
                                dtTemp.Rows[0][strNColTon_sobiet]=0;
                            }
                        }
                    }
                    #endregion

                    #region insert so du ton dau ky vao datatable source.
                    // The table name is set to "dtableGoc" for the steps below and restored at
                    // 608.
                    string datableSource_name = dtSource.TableName;
                    dtSource.TableName = "dtableGoc";

                    // The rows dated before ngayTu are removed from the detail table and replaced
                    // by the single summary row built next. The indexes are in descending order,
                    // so each RemoveAt leaves the indexes still to be removed where they were.
                    for (int i = 0; i < arrRemove.Count; i++)
                    {
                        dtSource.Rows.RemoveAt(System.Convert.ToInt32(arrRemove[i].ToString()));
                    }

                    // The summary row gets the label "Tồn đầu kỳ" in DIEN_GIAI, so dtSource must
                    // have a DIEN_GIAI column. Each dtTemp value is copied into the dtSource
                    // column with the same name. Its NGAY_HT stays empty, so the running-balance
                    // loops later skip this row.
                    DataRow dr_dauky_temp = dtSource.NewRow();
                    dr_dauky_temp["DIEN_GIAI"] = "Tồn đầu kỳ";
                    if (dtTemp.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtTemp.Columns.Count; i++)
                        {
                            {
                                dr_dauky_temp[dtTemp.Columns[i].ColumnName]
                                    = dtTemp.Rows[0][i].ToString();
                            }
                        }
                    }

                    // For Mabieu "S32H11", the summary row is built but not inserted, so the
                    // earlier rows are only removed.
                    if (Mabieu != "S32H11")
                        dtSource.Rows.InsertAt(dr_dauky_temp, 0);  //insert dong "TON DAU KY"
                    // NGAY_HT goes back to text, because the later steps test for an empty NGAY_HT
                    // with ToString() == "".
                    if (dtSource.Columns["NGAY_HT"].DataType == typeof(DateTime))
                    {
                        CSupportForDR.convertColDataType(dtSource, "NGAY_HT", typeof(string));
                    }

                    dtSource.TableName = datableSource_name;
                    #endregion
                }

                #endregion
                #region lay phan du lieu theo dieu kien doi voi radio button BKTH_TonCompare=0
                // For Loaibieu 3, a row is dropped when every three-character C column is blank or
                // exactly "0". Other columns do not count. The test compares text, so "0.00"
                // counts as a value and the row stays.
                if (Loaibieu == 3 && dtSource.Rows.Count > 0)
                {
                    for (int irow = dtSource.Rows.Count - 1; irow >= 0; irow--)
                    {
                        bool kt = true;
                        for (int icol = 0; icol < dtSource.Columns.Count; icol++)
                        {
                            string strname = dtSource.Columns[icol].ColumnName;
                            if (strname.StartsWith("C") && strname.Length == 3)
                            {
                                if (dtSource.Rows[irow][strname].ToString().Trim() != "" &&
                                    dtSource.Rows[irow][strname].ToString().Trim() != "0")
                                {
                                    kt = false;
                                    break;
                                }
                            }
                        }

                        if (kt)
                        {
                            dtSource.Rows.RemoveAt(irow);
                        }
                    }
                }
                #endregion

                #region sap xep dataTable voi bkTH_tonTheokho
                if (Loaibieu == 3 && dtSource.Rows.Count > 0)
                {
                    DataView dv = new DataView(dtSource);
                    // The sort expression lists every arrMaNhom column in ascending order. For
                    // example, ["NHOM1", "NHOM2"] gives "NHOM1 asc, NHOM2 asc". An empty list
                    // leaves the sort empty, and the row order does not change.
                    String sortitem = "";
                    for (int i = 0; i < arrMaNhom.Count; i++)
                    {
                        if (i == 0)
                        {
                            sortitem = arrMaNhom[i].ToString() + " asc";
                        }
                        else
                        {
                            sortitem =
                            sortitem + ", " + arrMaNhom[i].ToString() + " asc";
                        }
                    }
                    dv.Sort = sortitem;
                    dtSource = dv.ToTable().Copy();
                }
                #endregion
                #region phan xu ly cot va tao ra source table
                // gioihan is the number of group columns put at the front. Column removals and
                // group sums further down use ordinal positions counted from it.
                int gioihan = tvGroup.Nodes.Count; // gioi han cot co dinh
                // Outside Loaibieu 2, each tvGroup node adds a column at ordinal i. Its three
                // child nodes give the source column, a 1-based start and a length, where empty or
                // "0" means not set.
                if (Loaibieu != 2) //so chi tiet
                {
                    for (int i = 0; i < tvGroup.Nodes.Count; i++)
                    {
                        String strfield_Name = tvGroup.Nodes[i].Name;
                        dtSource.Columns.Add(strfield_Name);
                        dtSource.Columns[strfield_Name].SetOrdinal(i);

                        int checkstart = 0;
                        int checkEnd = 0;
                        if (tvGroup.Nodes[i].Nodes[1].Text != "" && tvGroup.Nodes[i].Nodes[1].Text != "0")
                        {
                            checkstart = System.Convert.ToInt32(tvGroup.Nodes[i].Nodes[1].Text);
                        }
                        if (tvGroup.Nodes[i].Nodes[2].Text != "" && tvGroup.Nodes[i].Nodes[2].Text != "0")
                        {
                            checkEnd = System.Convert.ToInt32(tvGroup.Nodes[i].Nodes[2].Text);
                        }

                        string strSource = tvGroup.Nodes[i].Nodes[0].Text;

                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            // The start defaults to 1 when not set, so a length alone takes a
                            // prefix. For example, start 2 and length 3 on "ABCDE" give "BCD". The
                            // whole text is copied when neither value is set, or when start plus
                            // length is greater than the text length. For example, start 3 and
                            // length 3 on "ABCDE" give 6 > 5, so "ABCDE" is copied.
                            int batdau = 1; // lay chuoi === 1
                            if (checkstart != 0)
                            {
                                batdau = checkstart;
                            }

                            if (checkstart == 0 && checkEnd == 0 ||
                                batdau + checkEnd > dtSource.Rows[irow][strSource].ToString().Length)
                            {
                                dtSource.Rows[irow][strfield_Name] =
                                    dtSource.Rows[irow][strSource].ToString();
                            }
                            else
                            {
                                dtSource.Rows[irow][strfield_Name] =
                                    dtSource.Rows[irow][strSource].ToString().Substring(batdau - 1, checkEnd);
                            }
                        }
                    }

                    // From the last group to the first, a cell is blanked when it equals the cell
                    // of the group before it and both groups read the same source column. This way
                    // a repeated code is shown once. Ordinal j can be used here because the group
                    // columns sit at ordinals 0 to n−1.
                    if (dtSource.Rows.Count > 0)
                    {
                        for (int j = tvGroup.Nodes.Count - 1; j >= 0; j--)
                        {
                            for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                            {
                                if (j > 0 && dtSource.Rows[irow][j].ToString() == dtSource.Rows[irow][j - 1].ToString()
                                    && tvGroup.Nodes[j].Nodes[0].Text == tvGroup.Nodes[j - 1].Nodes[0].Text)
                                    dtSource.Rows[irow][j] = "";
                            }
                        }
                    }

                    // The arrMaNhom.Count columns right after the group columns are removed,
                    // starting with the last one.
                    for (int i = arrMaNhom.Count - 1; i >= 0; i--)
                    {
                        dtSource.Columns.RemoveAt(gioihan + i);
                    }

                    // With no rows left, the table is returned here, and every step after this
                    // point is skipped, including the sorting and the number formatting.
                    if (dtSource.Rows.Count == 0) return dtSource;

                    // getDtGroupBy_Sum is called with the group column count, and only when there
                    // are at least two arrMaNhom entries.
                    if (arrMaNhom.Count >= 2)
                    {
                        getDtGroupBy_Sum(dtSource, gioihan);
                    }
                }
                else
                {
                    // For Loaibieu 2, the group columns come from tvGroup_NHOM_Sochitiet and are
                    // built with the same start and length rules as above.
                    if (Loaibieu == 2
                              && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                    {
                        for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            String strfield_Name = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Name;
                            dtSource.Columns.Add(strfield_Name);
                            dtSource.Columns[strfield_Name].SetOrdinal(i);


                            int checkstart = 0;
                            int checkEnd = 0;
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text != "" &&
                                frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text != "0")
                            {
                                checkstart = System.Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[1].Text);
                            }
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text != "" &&
                                frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text != "0")
                            {
                                checkEnd = System.Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[2].Text);
                            }
                            string strSource = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;

                            for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                            {
                                int batdau = 1; // lay chuoi === 1
                                if (checkstart != 0)
                                {
                                    batdau = checkstart;
                                }

                                if (checkstart == 0 && checkEnd == 0 ||
                                    batdau + checkEnd > dtSource.Rows[irow][strSource].ToString().Length)
                                {
                                    dtSource.Rows[irow][strfield_Name] =
                                        dtSource.Rows[irow][strSource].ToString();
                                }
                                else
                                {
                                    dtSource.Rows[irow][strfield_Name] =
                                        dtSource.Rows[irow][strSource].ToString().Substring(batdau - 1, checkEnd);
                                }
                            }
                        }

                        if (dtSource.Rows.Count > 0)
                        {
                            for (int j = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; j >= 0; j--)
                            {
                                for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                                {
                                    if (j > 0 && dtSource.Rows[irow][j].ToString() == dtSource.Rows[irow][j - 1].ToString()
                                        && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[0].Text ==
                                        frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j - 1].Nodes[0].Text)
                                        dtSource.Rows[irow][j] = "";
                                }
                            }
                        }


                        // The source column of each group is dropped after its group column has
                        // been built. The one exception is the source column of the first tvGroup
                        // node, which the pivot below still reads.
                        for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            String strSource = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                            if (dtSource.Columns.Contains(strSource))
                            {
                                if (tvGroup.Nodes.Count == 0 || tvGroup.Nodes[0].Nodes[0].Text != strSource)
                                {
                                    dtSource.Columns.Remove(strSource);
                                }
                            }
                        }
                    }
                }


                // The two removed condition rows go back into dt at their recorded indexes only
                // for Loaibieu 2. For other types they stay out of dt, which is m_dtDieukien when
                // prkey is empty.
                if (Loaibieu == 2)
                {
                    if (strcolDauKy != "")
                    {
                        dt.Rows.InsertAt(dr_dauky, iColDauky);
                    }
                    if (strcolXuat_trongky != "")
                    {
                        dt.Rows.InsertAt(dr_xuat_trongky, iCol_Xuat_trongky);
                    }
                }

                // An empty Loaibieu 2 result is returned here, before the pivot and the expression
                // steps.
                if (Loaibieu == 2 && dtSource.Rows.Count == 0) return dtSource;
                #endregion

                #region tao ra cac cot du lieu mac dinh theo dieu kien treeview_DKXD
                // arrMa is rebuilt on every call and ends up holding the group codes that become
                // pivot columns.
                arrMa.Clear();

                //tao ra cac cot du lieu setting Caption theo cac nhom o bao cao 11
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1 && dtSource.Rows.Count > 0)
                {
                    //lay ve ma cua cac nhom
                    String strField_ID = tvGroup.Nodes[0].Nodes[0].Text;
                    String strGroup_name = tvGroup.Nodes[0].Name;
                    ArrayList arrMa_2 = new ArrayList();
                    // dtSource_khongma keeps the schema with no rows, so it stays empty unless the
                    // prefix branch fills it at 930.
                    DataTable dtSource_khongma = dtSource.Clone();

                    // giatri_2 is the length set on the group's third child node. A value of 0
                    // means whole codes are used, and a positive value means only that many
                    // leading characters.
                    int giatri_2 = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        giatri_2 = System.Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }

                    if (giatri_2 == 0)
                    {
                        // With length 0, every distinct full value of the source column becomes a
                        // code, in the order of first appearance.
                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            if (!arrMa.Contains(dtSource.Rows[irow][strField_ID].ToString()))
                            {
                                arrMa.Add(dtSource.Rows[irow][strField_ID].ToString());
                            }
                        }
                    }
                    else if (giatri_2 > 0)
                    {
                        // Only rows with a non-blank group cell supply codes. A value at least
                        // giatri_2 long gives its prefix, and a shorter value is used whole. For
                        // example, with length 3, "152001" gives "152" and "15" gives "15". An
                        // empty value is shorter than any positive length, so it is added as ""
                        // through the second branch.
                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            if (dtSource.Rows[irow][strGroup_name].ToString().Trim() != "")
                            {
                                String gtri = dtSource.Rows[irow][strField_ID].ToString();
                                if (giatri_2 <= gtri.Length)
                                {
                                    if (!arrMa.Contains(gtri.Substring(0, giatri_2)))
                                    {
                                        arrMa.Add(gtri.Substring(0, giatri_2));
                                    }
                                }
                                else if (giatri_2 > gtri.Length)
                                {
                                    if (!arrMa.Contains(gtri))
                                    {
                                        arrMa.Add(gtri);
                                    }
                                }
                                else if (gtri == "")
                                {
                                    if (!arrMa.Contains(""))
                                    {
                                        arrMa.Add("");
                                    }
                                }
                            }
                        }

                        // Rows whose group cell is blank supply extra prefixes to arrMa_2, but
                        // only prefixes that are not already codes in arrMa.
                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            //tong cac du lieu khong co ma
                            if (dtSource.Rows[irow][strGroup_name].ToString().Trim() == "")
                            {
                                // chieu dai list arrMa<chieu dai cua ma
                                String gtri = dtSource.Rows[irow][strField_ID].ToString();
                                if (giatri_2 <= gtri.Length)
                                {
                                    if (!arrMa.Contains(gtri.Substring(0, giatri_2)) &&
                                        !arrMa_2.Contains(gtri.Substring(0, giatri_2)))
                                    {
                                        arrMa_2.Add(gtri.Substring(0, giatri_2));
                                    }
                                }
                                else if (giatri_2 > gtri.Length)
                                {
                                    if (!arrMa.Contains(gtri) && !arrMa_2.Contains(gtri))
                                    {
                                        arrMa_2.Add(gtri);
                                    }
                                }
                            }
                        }

                        //caps nhat cac record khong ma vao so lieu
                        String sSelect = "";
                        // The filter joins one substring test per extra prefix with " or ". For
                        // example, "152" and "153" with length 3 give "substring(F,1,3) = '152' or
                        // substring(F,1,3) = '153'". The matching rows are appended after the
                        // pivot join.
                        for (int i = 0; i < arrMa_2.Count; i++)
                        {
                            if (i == 0)
                            {
                                sSelect = sSelect + "substring(" + strField_ID + ",1," + giatri_2 + ") = '" + arrMa_2[i].ToString() + "'";
                            }
                            else
                            {
                                sSelect = sSelect + " or substring(" + strField_ID + ",1," + giatri_2 + ") = '" +
                                arrMa_2[i].ToString() + "'";
                            }
                        }

                        if (sSelect == "")
                        {
                            dtSource_khongma.Rows.Clear();
                        }
                        else
                        {
                            dtSource_khongma =
                                CSupportForDR.SelectDataTable(dtSource, sSelect, "");
                        }
                    }

                    // The codes are sorted with the default string comparer, and this order
                    // decides which code gets C31, C32 and so on.
                    arrMa.Sort(); //sap xep array 

                    if (!frmRpViewer.isBCTH_TonTheokho)
                    {
                        //luu so lieu vao cac cot tam thoi temp
                        if (dtSource.Columns[strGroup_name].Ordinal != dtSource.Columns.Count - 1)
                        {
                            // The group column is moved to the last position and copied into
                            // "[temp]", so each filtered table carries the value under a column
                            // that can be renamed per code.
                            dtSource.Columns[strGroup_name].SetOrdinal(dtSource.Columns.Count - 1);
                        }
                        string colTemp = "[temp]";
                        dtSource.Columns.Add(colTemp);

                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            dtSource.Rows[irow][colTemp] = dtSource.Rows[irow][strGroup_name].ToString();
                        }

                        // Luu so lieu vao cac table trung wap vao main table
                        DataSet dsnew = new DataSet();
                        htTableName_ColName.Clear();
                        // Each code gets its own filtered table, and its "[temp]" column is
                        // renamed C(31 + i). For example, the codes ["152", "153"] give C31 and
                        // C32, and the code-to-column pairs go into htTableName_ColName. An empty
                        // code selects blank or null values and is stored as "[empty]".
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dtnew = new DataTable();
                            if (arrMa[i].ToString() == "")
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, (strField_ID + " = '' or " + strField_ID + " is null"), "");
                                arrMa[i] = "[empty]";
                            }
                            else if (giatri_2 > 0)
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, "substring(" + strField_ID + ",1," +
                                    giatri_2 + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (giatri_2 == 0)
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, strField_ID +
                                    " = '" + arrMa[i].ToString() + "'", "");
                            }

                            dtnew.TableName = arrMa[i].ToString();
                            dtnew.Columns[colTemp].ColumnName = "C" + System.Convert.ToString(i + 31);
                            htTableName_ColName.Add(arrMa[i].ToString(), "C" + System.Convert.ToString(i + 31));
                            dsnew.Tables.Add(dtnew);
                        }

                        // join
                        if (dsnew.Tables.Count > 0)
                        {
                            // The per-code tables are joined into the new dtSource. The rows
                            // without a code are then added one by one, with each value copied
                            // into the column of the same name, so every column of
                            // dtSource_khongma must exist in the joined table.
                            dtSource = dataHelper.JoinTables(dsnew);
                            //them data khong mã
                            for (int j = 0; j < dtSource_khongma.Rows.Count; j++)
                            {
                                DataRow dr1 = dtSource.NewRow();
                                for (int i = 0; i < dtSource_khongma.Columns.Count; i++)
                                {
                                    dr1[dtSource_khongma.Columns[i].ColumnName] = dtSource_khongma.Rows[j][i].ToString();
                                }
                                dtSource.Rows.Add(dr1);
                            }
                        }


                        // The helper column is removed so it does not appear among the report
                        // columns.
                        if (dtSource.Columns.Contains(colTemp))
                            dtSource.Columns.Remove(colTemp);
                    }
                    else if (frmRpViewer.isBCTH_TonTheokho)
                    {
                        //luu so lieu vao cac cot tam thoi temp
                        if (dtSource.Columns[strGroup_name].Ordinal != dtSource.Columns.Count - 1)
                        {
                            // For the isBCTH_TonTheokho report, two passes are made. The group
                            // value goes to the odd column C(2i + 31), and the difference value
                            // goes to the even column C(2i + 32). For example, code 0 gets C31 and
                            // C32, and code 1 gets C33 and C34.
                            dtSource.Columns[strGroup_name].SetOrdinal(dtSource.Columns.Count - 1);
                        }
                        string colTemp = "[temp]";
                        dtSource.Columns.Add(colTemp);

                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            dtSource.Rows[irow][colTemp] = dtSource.Rows[irow][strGroup_name].ToString();
                        }

                        // Luu so lieu vao cac table trung wap vao main table
                        DataSet dsnew = new DataSet();

                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dtnew = new DataTable();
                            // Codes already renamed "[empty]" by an earlier pass are still matched
                            // to blank or null values here.
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, (strField_ID + " = '' or " + strField_ID + " is null"), "");
                                arrMa[i] = "[empty]";
                            }
                            else if (giatri_2 > 0)
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, "substring(" + strField_ID + ",1," +
                                    giatri_2 + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (giatri_2 == 0)
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, strField_ID +
                                    " = '" + arrMa[i].ToString() + "'", "");
                            }

                            dtnew.TableName = arrMa[i].ToString();
                            dtnew.Columns[colTemp].ColumnName = "C" + System.Convert.ToString(2 * i + 31);
                            dsnew.Tables.Add(dtnew);
                        }

                        // join
                        if (dsnew.Tables.Count > 0)
                        {
                            // The second pass below starts from the table joined here, so it sees
                            // the odd columns and the rows without a code added in this pass.
                            dtSource = dataHelper.JoinTables(dsnew);
                            //them data khong mã
                            for (int j = 0; j < dtSource_khongma.Rows.Count; j++)
                            {
                                DataRow dr1 = dtSource.NewRow();
                                for (int i = 0; i < dtSource_khongma.Columns.Count; i++)
                                {
                                    dr1[dtSource_khongma.Columns[i].ColumnName] = dtSource_khongma.Rows[j][i].ToString();
                                }
                                dtSource.Rows.Add(dr1);
                            }
                        }


                        if (dtSource.Columns.Contains(colTemp))
                            dtSource.Columns.Remove(colTemp);

                        #region  tao ra cac cot du lieu chenh lech "CONGTRUCOT_chenhlech"

                        // strcolChenhlech must name a column of dtSource. That holds only when the
                        // difference condition row was added at 98.
                        if (dtSource.Columns[strcolChenhlech].Ordinal != dtSource.Columns.Count - 1)
                        {
                            dtSource.Columns[strcolChenhlech].SetOrdinal(dtSource.Columns.Count - 1);
                        }

                        colTemp = "[temp]";
                        dtSource.Columns.Add(colTemp);

                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            dtSource.Rows[irow][colTemp] = dtSource.Rows[irow][strcolChenhlech].ToString();
                        }

                        // Luu so lieu vao cac table trung wap vao main table
                        dsnew = new DataSet();

                        htTableName_ColName.Clear();
                        // htTableName_ColName is cleared before this pass, so afterwards it maps
                        // each code only to its even difference column.
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dtnew = new DataTable();
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, (strField_ID + " = '' or " + strField_ID + " is null"), "");
                                arrMa[i] = "[empty]";
                            }
                            else if (giatri_2 > 0)
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, "substring(" + strField_ID + ",1," +
                                    giatri_2 + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (giatri_2 == 0)
                            {
                                dtnew = CSupportForDR.SelectDataTable(dtSource, strField_ID +
                                    " = '" + arrMa[i].ToString() + "'", "");
                            }

                            dtnew.TableName = arrMa[i].ToString();
                            dtnew.Columns[colTemp].ColumnName = "C" + System.Convert.ToString(2 * i + 32);

                            htTableName_ColName.Add(arrMa[i].ToString(), "C" + System.Convert.ToString(2 * i + 32));
                            dsnew.Tables.Add(dtnew);
                        }

                        // join
                        if (dsnew.Tables.Count > 0)
                        {
                            dtSource = dataHelper.JoinTables(dsnew);
                            //them data khong mã
                            for (int j = 0; j < dtSource_khongma.Rows.Count; j++)
                            {
                                DataRow dr1 = dtSource.NewRow();
                                for (int i = 0; i < dtSource_khongma.Columns.Count; i++)
                                {
                                    dr1[dtSource_khongma.Columns[i].ColumnName] = dtSource_khongma.Rows[j][i].ToString();
                                }
                                dtSource.Rows.Add(dr1);
                            }
                        }

                        if (dtSource.Columns.Contains(colTemp))
                            dtSource.Columns.Remove(colTemp);
                        #endregion
                    }
                }

                // For this report, the summary row of the group field is copied with FIELD_ID set
                // to the difference column, so the difference column gets the same summary
                // settings. The row is added to the dtDKsummary field itself, so the change stays
                // after the call.
                if (frmRpViewer.isBCTH_TonTheokho)
                {
                    String tenNhom = tvGroup.Nodes[0].Name;
                    int index1 = -1;
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == tenNhom)
                        {
                            index1 = i;
                            break;
                        }
                    }

                    if (index1 != -1)
                    {
                        DataRow dr = dtDKsummary.NewRow();
                        dr.ItemArray = dtDKsummary.Rows[index1].ItemArray;
                        dr["FIELD_ID"] = strcolChenhlech;
                        dtDKsummary.Rows.Add(dr);
                    }
                }

                // For Loaibieu 2, every pivot column, meaning a three-character C name with a
                // number above 30 such as C31, gets a summary row copied from the group field's
                // row. If that row is not found, drc stays blank apart from FIELD_ID.
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    //lay ve ma cua cac nhom
                    string strField_ID = tvGroup.Nodes[0].Name;
                    DataRow drc = dtDKsummary.NewRow();

                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == strField_ID)
                        {
                            drc.ItemArray = dtDKsummary.Rows[i].ItemArray;
                            break;
                        }
                    }

                    for (int i = 0; i < dtSource.Columns.Count; i++)
                    {
                        if (dtSource.Columns[i].ColumnName.StartsWith("C") &&
                            dtSource.Columns[i].ColumnName.Length == 3 &&
                            System.Convert.ToInt32(dtSource.Columns[i].ColumnName.Substring(1)) > 30)
                        {
                            DataRow dr = dtDKsummary.NewRow();
                            dr.ItemArray = drc.ItemArray;
                            dr["FIELD_ID"] = dtSource.Columns[i].ColumnName;

                            // them cot vao cottinh.
                            if (frmRpViewer.phanheKT == "CCDC" &&
                                !frmRpViewer.arrCotCisNumber.Contains(dtSource.Columns[i].ColumnName))
                                frmRpViewer.arrCotCisNumber.Add(dtSource.Columns[i].ColumnName);

                            // For phanheKT "CCDC", pivot columns are also added to the numeric
                            // list, so they are scaled and formatted like the other numeric
                            // columns.
                            dtDKsummary.Rows.Add(dr);
                        }
                    }
                }
                #endregion

                #region tao ra cac cot va them du lieu theo quan he rang buoc arrField:=arrColGroup_Add+dtDKsummary
                ArrayList arrColGroup_Add = new ArrayList();
                if (Loaibieu == 2)
                {
                    // gtriCot counts the columns that are neither three-character C columns nor
                    // NHOM columns. The count is used below as an offset for where the missing
                    // summary columns are placed.
                    int gtriCot = 0;
                    int batdau = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count;
                    for (int i = 0; i < dtSource.Columns.Count; i++)
                    {
                        if (!dtSource.Columns[i].ColumnName.StartsWith("C") ||
                            dtSource.Columns[i].ColumnName.Length != 3)
                        {
                            if (!dtSource.Columns[i].ColumnName.StartsWith("NHOM"))
                            {
                                gtriCot++;
                            }
                        }

                    }

                    // Each summary FIELD_ID not already among the columns from batdau on is added
                    // and placed at i + batdau + gtriCot. Without group nodes, it is placed at
                    // ordinal i.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        String str = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                        bool check = false;
                        for (int index = batdau; index < dtSource.Columns.Count; index++)
                        {
                            if (dtSource.Columns[index].ColumnName == str)
                            {
                                check = true;
                                break;
                            }
                        }

                        if (!check)
                        {
                            dtSource.Columns.Add(str);
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                                dtSource.Columns[str].SetOrdinal(i + batdau + gtriCot); // insert vao cot '
                            else
                                dtSource.Columns[str].SetOrdinal(i);
                            arrColGroup_Add.Add(str);
                        }
                    }
                }
                else
                {
                    // Outside Loaibieu 2, missing summary columns are searched from the first
                    // column after the group columns and placed right after those groups.
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        String str = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                        bool check = false;
                        for (int index = tvGroup.Nodes.Count; index < dtSource.Columns.Count; index++)
                        {
                            if (dtSource.Columns[index].ColumnName == str)
                            {
                                check = true;
                                break;
                            }
                        }

                        if (!check)
                        {
                            dtSource.Columns.Add(str);
                            if (tvGroup.Nodes.Count > 0)
                                dtSource.Columns[str].SetOrdinal(i + tvGroup.Nodes.Count);
                            else dtSource.Columns[str].SetOrdinal(i);
                            arrColGroup_Add.Add(str);
                        }
                    }
                }

                // getTableSource_daSosanh runs twice, with true before the expression evaluation
                // and with false after it. Types 4 and 5 skip both calls.
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtSource, true);
                }
                #endregion

                #region khoi tao bien kiem tra so luong
                /*
                 * congtruCốt: {value1{op1}value2{op2}value3{op3}...valuen-1{opn-1}valuen}
                 * op just have \{+|-|*|/\}
                 * value just have a cot{C + NUM} or number
                 * NUM > 30
                 */

                _listCotSoluong.Clear();
                // An expression alternates operands and the operators + − * /, and each operand is
                // either a C column or an integer. Operators are applied strictly left to right,
                // with no precedence. For example, with C31 = 10 and C32 = 5, "C31-C32" gives 5
                // and "C31+C32*2" gives 30.
                string[] Patterns = new string[] { "+", "-", "*", "/" };
                ArrayList _listOperbinary = new ArrayList(Patterns);

                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    string congtrucot = 
                        System.Convert.ToString(
                        dtDKsummary.Rows[i]["CONGTRUCOT"]);
                    string fieldID = 
                        System.Convert.ToString(dtDKsummary.Rows[i]["FIELD_ID"]);

                    // Parentheses are removed before evaluation, so they have no effect on the
                    // order. "(C31+C32)*2" and "C31+C32*2" give the same result.
                    congtrucot = congtrucot.Replace("(", "");
                    congtrucot = congtrucot.Replace(")", "");
                    // A non-empty expression with no operator is a single operand and is skipped.
                    // An empty expression also fails the next test, so no value is written for it.
                    if (congtrucot != "" && (
                        !congtrucot.Contains("+") &&
                        !congtrucot.Contains("-") &&
                        !congtrucot.Contains("*") &&
                        !congtrucot.Contains("/")))
          
                        continue;

                    if (congtrucot != "" &&
                        (congtrucot.Contains("+") ||
                        congtrucot.Contains("-") ||
                        congtrucot.Contains("*") ||
                        congtrucot.Contains("/")))
                    {

                        if (congtrucot.Trim().StartsWith("-"))
                        {
                            congtrucot = "0" + congtrucot.Trim();
                        }
                        string[] split = congtrucot.Split(Patterns,
                            StringSplitOptions.RemoveEmptyEntries);
                        // Operators are collected in text order, one fewer than the operands. A
                        // leading minus gets a 0 put in front above, so it reads as 0 minus the
                        // first operand.
                        string[] Opers = new string[split.Length - 1];

                        // An expression that uses only + and − marks its FIELD_ID as a quantity
                        // column if any operand maps to a field starting with "SL_". The
                        // formatting at 1691 then uses the quantity decimals for it.
                        if (!congtrucot.Contains("*") && !congtrucot.Contains("/"))
                            for (int j = 0; j < split.Length; j++)
                            {
                                if (frmRpViewer.htFieldID_CCDC.ContainsKey(split[j]) &&
                                    frmRpViewer.htFieldID_CCDC[split[j]].ToString().StartsWith("SL_"))
                                {
                                    if (_listCotSoluong.Contains(fieldID)) break;
                                    _listCotSoluong.Add(fieldID);
                                    break;
                                }
                            }

                        //parse op to Opers
                        int Oindex = 0;
                        // The expression is scanned a character at a time, so Opers[k] holds the
                        // operator between operand k and operand k + 1.
                        for (int j = 0; j < congtrucot.Length; j++)
                        {
                            if (_listOperbinary.Contains(congtrucot[j].ToString()))
                            {
                                Opers[Oindex] = congtrucot[j].ToString();
                                Oindex++;
                            }
                        }


                        //Update from source table
                        for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                        {
                            //slg = expression[0](-|+|*|/|...)expression[1](-|+|*|/|...)expression[2](-|+|*|/|...)expression[3]...
                            double slg = 0;
                            // For each row, an operand that does not start with "C" and passes
                            // isNumberInt is used as a constant. Any other operand is read from
                            // the row.
                            for (int idex = 0; idex < split.Length; idex++)
                            {
                                string value = "";
                                if (!split[idex].Trim().StartsWith("C") && CSupportForDR.isNumberInt(split[idex].Trim()))
                                    value = split[idex].Trim();
                                else
                                    value = dtSource.Rows[irow][split[idex].Trim()].ToString();

                                // A blank cell counts as 0, except in a division, where a blank
                                // divisor counts as 1 so the running value stays the same.
                                if (idex == 0)
                                {
                                    slg = System.Convert.ToDouble(
                                        value != "" ? value : "0");
                                }
                                else
                                {
                                    char idXuatOper = System.Convert.ToChar(Opers[idex - 1]);
                                    switch (idXuatOper)
                                    {
                                        case '-':
                                            slg -= System.Convert.ToDouble(
                                                value != "" ? value : "0");
                                            break;
                                        case '+':
                                            slg += System.Convert.ToDouble(
                                                value != "" ? value : "0");
                                            break;
                                        case '*':
                                            slg *= System.Convert.ToDouble(
                                                value != "" ? value : "0");
                                            break;
                                        case '/':
                                            slg /= System.Convert.ToDouble(
                                                value != "" ? value : "1");
                                            break;
                                    }
                                }
                            }
                            // The result is written as text into the summary field's column, which
                            // must exist in dtSource.
                            dtSource.Rows[irow][fieldID] = slg.ToString();
                        }
                    }
                }

                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtSource, false);
                }


                #endregion

                #region convert cac cot co ngay-03-09-2012, gia tri-03-09-2012 -> convert data
                // Columns other than the three-character C columns whose names start with "NGAY_"
                // are turned into DateTime, so the sort below orders them as dates.
                for (int i = 0; i < dtSource.Columns.Count; i++)
                {
                    String str = dtSource.Columns[i].ColumnName;
                    if (str.Length != 3 || !str.StartsWith("C"))
                    {
                        if (str.Length >= 5 && str.Substring(0, 5) == "NGAY_")
                        {
                            CSupportForDR.convertColDataType(dtSource, str, typeof(DateTime));
                        }
                    }
                }
                #endregion

                #region sort columns
                if (strSortCol != "")
                {
                    for (int i = 0; i < dtSource.Columns.Count; i++)
                    {
                        string strCol = dtSource.Columns[i].ColumnName;
                        // Data columns named in arrOrderCol, plus CTNX_ID and HDNX_ID, are turned
                        // into long so the DataView sorts them as numbers rather than text. They
                        // are turned back at 1450 after sorting.
                        if (strCol.StartsWith("C") && strCol.Length == 3 && arrOrderCol.Contains(strCol))
                        {
                            CSupportForDR.convertColDataType(dtSource, dtSource.Columns[i].ColumnName, typeof(long));
                        }

                        //CTNX_ID & HDNX_ID not contain in 'arrOrderCol'
                        if (strCol == "CTNX_ID" || strCol == "HDNX_ID")
                        {
                            CSupportForDR.convertColDataType(dtSource, dtSource.Columns[i].ColumnName, typeof(long));
                        }
                    }

                    #region sap xep tang dan
                    // A sort on CHI_TIEU is redirected to DIEN_GIAI when only DIEN_GIAI exists.
                    if (strSortCol.Contains("CHI_TIEU") &&
                        !dtSource.Columns.Contains("CHI_TIEU") &&
                        dtSource.Columns.Contains("DIEN_GIAI"))
                    {
                        strSortCol = strSortCol.Replace("CHI_TIEU", "DIEN_GIAI");
                    }
                    // For Loaibieu 2, document ids are added as tie-breakers. For example,
                    // "NGAY_HT asc" becomes "NGAY_HT asc, CTNX_ID, HDNX_ID asc", and CTNX_ID sorts
                    // ascending by default.
                    if (Loaibieu == 2)
                    {
                        if (dtSource.Columns.Contains("CTKT_NN_ID"))
                        {
                            strSortCol += ", CTKT_NN_ID asc";
                        }
                        else if (dtSource.Columns.Contains("CTNX_ID") && dtSource.Columns.Contains("HDNX_ID"))
                        {
                            strSortCol += ", CTNX_ID, HDNX_ID asc";
                        }
                    }

                    if (dtSource.Rows.Count > 0)
                    {
                        DataView dv = new DataView(dtSource);
                        dv.Sort = strSortCol; //sap xep theo sortdataTable
                        dtSource = dv.ToTable().Copy();
                    }

                    //convert columns -> so
                    for (int i = 0; i < arrOrderCol.Count; i++)
                    {
                        // This overload of convertColDataType is called with only a column name,
                        // after the sort, on the columns turned into long before it.
                        if (arrOrderCol[i].ToString().StartsWith("C") && arrOrderCol[i].ToString().Length == 3)
                        {
                            CSupportForDR.convertColDataType(dtSource, arrOrderCol[i].ToString());
                        }
                    }

                    if (dtSource.Columns.Contains("CTNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtSource, "CTNX_ID");
                    }
                    if (dtSource.Columns.Contains("HDNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtSource, "HDNX_ID");
                    }
                    #endregion
                }
                else if (Loaibieu == 2)
                //neu strSortCol == "" 
                //thi sap xep theo CTNX_ID,HDNX_ID
                {
                    // With no sort given, Loaibieu 2 is ordered by CTKT_NN_ID when present,
                    // otherwise by CTNX_ID and then HDNX_ID as numbers. With neither, the order
                    // stays as it is.
                    if (dtSource.Columns.Contains("CTKT_NN_ID"))
                    {
                        strSortCol = "CTKT_NN_ID asc";
                    }
                    else if (dtSource.Columns.Contains("CTNX_ID") && dtSource.Columns.Contains("HDNX_ID"))
                    {
                        strSortCol = "CTNX_ID, HDNX_ID asc";
                        CSupportForDR.convertColDataType(dtSource, "CTNX_ID", typeof(long));
                        CSupportForDR.convertColDataType(dtSource, "HDNX_ID", typeof(long));
                    }

                    if (dtSource.Rows.Count > 0 && strSortCol != "")
                    {
                        DataView dv = new DataView(dtSource);
                        dv.Sort = strSortCol; //sap xep theo sortdataTable
                        dtSource = dv.ToTable().Copy();
                    }

                    if (dtSource.Columns.Contains("CTNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtSource, "CTNX_ID");
                    }
                    if (dtSource.Columns.Contains("HDNX_ID"))
                    {
                        CSupportForDR.convertColDataType(dtSource, "HDNX_ID");
                    }
                }
                #endregion

                #region Bind cac cot du lieu
                List<string> strArrAll = new List<string>();

                // strArrAll holds the numeric columns that are divided below. Columns mapped to
                // fields starting with "SL_", "TYLE" or "THUE_XUAT" are left out, while numeric
                // columns with no mapping, such as pivot columns, are kept.
                for (int i = 0; i < frmRpViewer.arrCotCisNumber.Count; i++)
                {
                    if (!frmRpViewer.htFieldID_CCDC.ContainsKey(frmRpViewer.arrCotCisNumber[i].ToString()) ||
                         (!frmRpViewer.htFieldID_CCDC[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("SL_") &&
                         !frmRpViewer.htFieldID_CCDC[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("TYLE") &&
                         !frmRpViewer.htFieldID_CCDC[frmRpViewer.arrCotCisNumber[i].ToString()].ToString().StartsWith("THUE_XUAT")
                         )
                        )
                    {
                        strArrAll.Add(frmRpViewer.arrCotCisNumber[i].ToString()); // add -ca column 
                    }
                }

                // The opening-balance column is left out of the scaling. Its running values are
                // scaled through their starting value at 1576 instead.
                if (strcolDauKy != "" && strArrAll.Contains(cotTon_theoCtu_CCDC)) //bo chenh lech
                {
                    strArrAll.Remove(cotTon_theoCtu_CCDC);
                }

                // For Ma_MauBC "S23-H", C08 is also left out of the scaling.
                if (Ma_MauBC == "S23-H" && strArrAll.Contains("C08")) //C08: số ctử; trong bttu" cần xóa column này nhưng trong bttnx thì cần dùng column này
                {
                    strArrAll.Remove("C08");
                }

                // When tygiaNT is above 0 and not 1, every listed non-empty cell is divided by it
                // after spaces are removed. For example, 500000 with a rate of 25000 becomes 20.
                // The result is stored as text.
                if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                {
                    for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                    {
                        for (int icol = 0; icol < dtSource.Columns.Count; icol++)
                        {
                            string strname = dtSource.Columns[icol].ColumnName;
                            if (strArrAll.Contains(strname)
                                && strname.StartsWith("C") && strname.Length == 3) //cot du lieu: stt + ma + ten + dvt + soluong
                            {
                                string strvalue = dtSource.Rows[irow][icol].ToString().Replace(" ", "");
                                if (strvalue != "")
                                {
                                    double tien = System.Convert.ToDouble(strvalue);
                                    dtSource.Rows[irow][icol] = (tien / frmRpViewer.tygiaNT) + "";
                                }
                            }
                        }
                    }
                }

                // Every listed non-empty cell is divided by donvitinh whenever it is not 1. For
                // example, 20000 with 1000 becomes 20.
                if (frmRpViewer.donvitinh != 1)
                {
                    for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                    {
                        for (int icol = 0; icol < dtSource.Columns.Count; icol++)
                        {
                            string strname = dtSource.Columns[icol].ColumnName;
                            if (strArrAll.Contains(strname)
                                && strname.StartsWith("C") && strname.Length == 3) //cot du lieu: stt + ma + ten + dvt + soluong
                            {
                                string strvalue = dtSource.Rows[irow][icol].ToString().Replace(" ", "");
                                if (strvalue != "")
                                {
                                    double tien = System.Convert.ToDouble(strvalue);
                                    dtSource.Rows[irow][icol] = (tien / frmRpViewer.donvitinh) + "";
                                }
                            }
                        }
                    }
                }
                #endregion

                #region them cac cot data mơi cho cac don hang,sua data tung (CTNX_ID,HDNX_ID) trong so-to-chi-tiet theo => gtri tich luy
                // The opening-balance column becomes a running balance. It starts from the net
                // opening value and adds the first GHI_CHU column and subtracts the second on each
                // dated row. For example, 1100 plus 200 minus 50 gives 1250. The row order comes
                // from the sort above.
                if (Loaibieu == 2 &&
                         strcolDauKy != "" && cotdt_Nodauky != "")
                {
                    //CTNX_ID asc, HDNX_ID asc
                    double ton_gtritichluy = tonluyKe_dngoai_daukynam; //so lieu gtri dau ky nam
                    // The starting value is scaled by the same rate and unit as the row values
                    // only when the added column is in the scaled list, so both are in the same
                    // unit.
                    if (strArrAll.Contains(cotdt_Nodauky))
                    {
                        if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                            ton_gtritichluy = ton_gtritichluy / frmRpViewer.tygiaNT;
                        if (frmRpViewer.donvitinh != 1)
                            ton_gtritichluy = ton_gtritichluy / frmRpViewer.donvitinh;
                    }
                    for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                    {
                        // Rows with an empty NGAY_HT, such as the inserted opening row, are
                        // skipped and keep their own value. This test depends on the dates still
                        // being empty here, before 1644 fills them.
                        if (dtSource.Rows[irow]["NGAY_HT"].ToString() == "")
                        {
                        }
                        else
                        {
                            //so lieu gtri cac record tuong or
                            double tonMemory_cothuchien_gtritichluy =
                                System.Convert.ToDouble(dtSource.Rows[irow][cotdt_Nodauky].ToString().Trim() != "" ?
                                    dtSource.Rows[irow][cotdt_Nodauky].ToString().Replace(" ", "") : "0");
                            double tonMemory_khongcothuchien_gtritichluy = 
                                System.Convert.ToDouble(dtSource.Rows[irow][cotdt_Codauky].ToString().Trim() != "" ? 
                                    dtSource.Rows[irow][cotdt_Codauky].ToString().Replace(" ", "") : "0");
                            ton_gtritichluy = 
                                ton_gtritichluy + tonMemory_cothuchien_gtritichluy - tonMemory_khongcothuchien_gtritichluy;
                            dtSource.Rows[irow][strcolDauKy] = 
                                ton_gtritichluy.ToString();
                        }
                    }
                }

                // The closing-value column gets the same running treatment. It starts from
                // tonluyKe_dngoai_tungay and uses the second GHI_CHU pair.
                if (Loaibieu == 2 &&
                    strcolXuat_trongky != "" && cotdt_Nodauky_ot != "")
                {
                    // CTNX_ID asc, HDNX_ID asc
                    double ton_gtritichluy = tonluyKe_dngoai_tungay; //lay gia tri tich of all CTNX_ID and HDNX_ID
                    if (strArrAll.Contains(cotdt_Nodauky_ot))
                    {
                        if (frmRpViewer.tygiaNT > 0 && frmRpViewer.tygiaNT != 1)
                            ton_gtritichluy = ton_gtritichluy / frmRpViewer.tygiaNT;
                        if (frmRpViewer.donvitinh != 1)
                            ton_gtritichluy = ton_gtritichluy / frmRpViewer.donvitinh;
                    }
                    for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                    {
                        if (dtSource.Rows[irow]["NGAY_HT"].ToString() == "")
                        {
                        }
                        else
                        {
                            double tonMemory_cothuchien_gtritichluy =
                                System.Convert.ToDouble(dtSource.Rows[irow][cotdt_Nodauky_ot].ToString().Trim() != "" ?
                                    dtSource.Rows[irow][cotdt_Nodauky_ot].ToString().Replace(" ", "") : "0");
                            double tonMemory_khongcothuchien_gtritichluy =
                                System.Convert.ToDouble(dtSource.Rows[irow][cotdt_Codauky_ot].ToString().Trim() != "" ?
                                    dtSource.Rows[irow][cotdt_Codauky_ot].ToString().Replace(" ", "") : "0");
                            ton_gtritichluy = 
                                ton_gtritichluy + tonMemory_cothuchien_gtritichluy - tonMemory_khongcothuchien_gtritichluy;
                            dtSource.Rows[irow][strcolXuat_trongky] = ton_gtritichluy.ToString();
                        }
                    }
                }
                #endregion


                #region chinh sua cac data trong cot source
                // Empty date cells get a fixed date text. This happens after the running balances,
                // which rely on finding NGAY_HT empty.
                if (dtSource.Columns.Contains("NGAY_CTGS"))
                {
                    for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                    {
                        if (dtSource.Rows[irow]["NGAY_CTGS"].ToString() == "")
                        {
                            dtSource.Rows[irow]["NGAY_CTGS"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }

                if (dtSource.Columns.Contains("NGAY_CTU") && dtSource.Columns.Contains("NGAY_HT"))
                {
                    for (int irow = 0; irow < dtSource.Rows.Count; irow++)
                    {
                        if (dtSource.Rows[irow]["NGAY_CTU"].ToString() == "")
                        {
                            dtSource.Rows[irow]["NGAY_CTU"] = "1/1/1000 12:00:00 AM";
                        }

                        if (dtSource.Rows[irow]["NGAY_HT"].ToString() == "")
                        {
                            dtSource.Rows[irow]["NGAY_HT"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }

                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    // dtBangsolieu gets a copy made before the number formatting below, so it
                    // keeps the values as plain number text.
                    dtBangsolieu = dtSource.Copy();
                }



                // Each numeric C column is formatted according to its mapped field: "TYLE" uses 2
                // decimals, quantity columns use the DEFA_TP_SOLUONG decimals, "DGIA_" or "DG_"
                // fields use the DEFA_TP_DGVND decimals, and every other column uses the plain
                // grouping. A non-empty cell that is not a number throws and ends the method
                // through the outer catch.
                for (int row = 0; row < dtSource.Rows.Count; row++)
                {
                    double no = 0;
                    for (int column = 0; column < dtSource.Columns.Count; column++)
                    {
                        string columnName = dtSource.Columns[column].ColumnName;
                        if (columnName.Length == 3 && columnName.StartsWith("C"))
                        {
                            if (frmRpViewer.arrCotCisNumber.Contains(columnName) && dtSource.Rows[row][column].ToString() != "")//co so luong " hoac khac khoang trang
                            {
                                no = System.Convert.ToDouble(dtSource.Rows[row][column].ToString());

                                // The second test reads as (mapped and "SL_") or the
                                // opening-balance column or a computed quantity column, because &&
                                // binds before ||.
                                if (frmRpViewer.htFieldID_CCDC.ContainsKey(columnName) &&
                                    frmRpViewer.htFieldID_CCDC[columnName].ToString().StartsWith("TYLE"))
                                {
                                    dtSource.Rows[row][column] =
                                        CSupportForDR.getNumberString_AfterGrouping_all(no, true, 2);

                                }
                                else if (frmRpViewer.htFieldID_CCDC.ContainsKey(columnName) &&
                                    frmRpViewer.htFieldID_CCDC[columnName].ToString().StartsWith("SL_") ||
                                    (columnName == strcolDauKy || _listCotSoluong.Contains(columnName)))
                                {
                                    // When the configured number of decimals is 0 or less, the
                                    // plain grouping without decimals is used instead.
                                    if (System.Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                    {
                                        dtSource.Rows[row][column] =
                                                CSupportForDR.getNumberString_AfterGrouping_all(no, true,
                                                System.Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                                    }
                                    else
                                    {
                                        dtSource.Rows[row][column] =
                                            CSupportForDR.getNumberString_AfterGrouping(no, false);
                                    }

                                }
                                else
                                {
                                    if (frmRpViewer.htFieldID_CCDC.ContainsKey(columnName) &&
                                        (frmRpViewer.htFieldID_CCDC[columnName].ToString().StartsWith("DGIA_") ||
                                        frmRpViewer.htFieldID_CCDC[columnName].ToString().StartsWith("DG_")))
                                    {
                                        if (System.Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                        {
                                            dtSource.Rows[row][column] =
                                                    CSupportForDR.getNumberString_AfterGrouping_all(no, true,
                                                    System.Convert.ToInt32(IFS2008_Controls.frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                        }
                                        else
                                        {
                                            dtSource.Rows[row][column] =
                                                CSupportForDR.getNumberString_AfterGrouping(no, false);
                                        }
                                    }
                                    else
                                    {
                                        dtSource.Rows[row][column] =
                                                CSupportForDR.getNumberString_AfterGrouping(no, false);
                                    }
                                }
                            }
                        }
                    }
                }

                /*
                 * BktH CCDC502 - Bo xung cot so tien
                 */
                if (Mabieu == "BKE_CTCT" && dtSource.Columns.Contains("SO_TIEN"))
                {
                    // For Mabieu "BKE_CTCT", SO_TIEN is also grouped. Cells that are not numbers
                    // are left as they are by the empty catch.
                    double doDaiCot = 0;
                    for (int i = 0; i < dtSource.Rows.Count; i++)
                    {
                        doDaiCot = 0;
                        try
                        {
                            doDaiCot = System.Convert.ToDouble(dtSource.Rows[i]["SO_TIEN"].ToString());

                            dtSource.Rows[i]["SO_TIEN"] =
                                CSupportForDR.getNumberString_AfterGrouping(doDaiCot, false);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }


                //setting STT
                for (int i = 0; i < arrAllCols.Count; i++)
                {
                    // Every arrAllCols name that does not start with "NHOM" or "C" and is missing
                    // from the table is added and filled with a single space. The "C" test also
                    // leaves out names such as CTNX_ID.
                    String colname_1 = arrAllCols[i].ToString();
                    if (!colname_1.StartsWith("NHOM") && !colname_1.StartsWith("C"))
                    {
                        bool check = false;
                        for (int index = 0; index < dtSource.Columns.Count; index++)
                        {
                            if (dtSource.Columns[index].ColumnName == colname_1)
                            {
                                check = true;
                                break;
                            }
                        }

                        if (!check)
                        {
                            dtSource.Columns.Add(colname_1);
                            for (int j = 0; j < dtSource.Rows.Count; j++)
                            {
                                dtSource.Rows[j][colname_1] = " ";
                            }
                        }
                    }
                }

                //custom so er bang ke gan dieu chuyen
                bool coKyHieu = false;
                // Numbering by NHOM1 applies only when dtableCols contains an SO_TT field.
                if (dtSource.Columns.Contains("NHOM1"))
                    for (int j = 0; j < dtableCols.Rows.Count; j++)
                    {
                        if (dtableCols.Rows[j]["FIELD_ID"].ToString().Trim() == "SO_TT")
                        {
                            coKyHieu = true;
                            break;
                        }
                    }

                //tinh so tt theo kyhieu
                if (dtSource.Columns.Contains("NHOM1") && coKyHieu)//dieu_kien
                {
                    // SO_TT goes up each time NHOM1 differs from the row before. For example,
                    // NHOM1 values A, A, B, A give 1, 1, 2, 3. dtSource must have an SO_TT column.
                    int stt = 1;
                    string kyhieu = "";
                    if (dtSource.Rows.Count > 0)
                    {
                        kyhieu = dtSource.Rows[0]["NHOM1"].ToString();
                        dtSource.Rows[0]["SO_TT"] = stt.ToString();
                    }

                    for (int i = 1; i < dtSource.Rows.Count; i++)
                    {
                        if (kyhieu != dtSource.Rows[i]["NHOM1"].ToString())
                        {
                            stt++;
                            kyhieu = dtSource.Rows[i]["NHOM1"].ToString();
                        }

                        dtSource.Rows[i]["SO_TT"] = stt.ToString();
                    }
                }
                //end custom
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends the processing here. The message is shown, and dtSource is
                // returned in whatever state it had reached.
                alert.showDialog(ex.Message);
            }

            return dtSource;
        }
    }
}
