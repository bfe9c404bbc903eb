/*
 * Builds the table of values behind one dynamic general-accounting report and formats it for
 * display. For each report column, getDataTableSource asks getStrSelectDieukien for one SELECT per
 * condition row, joined with UNION ALL when a column has several rows. It runs the SQL either in
 * memory through QueryADataSet against frmRpViewer.dsTotalView or through m_getData.
 * joinDataTables, with setValueCellfromTable, then merges the per-column results on their shared
 * leading key columns. The merged table goes through group splitting, per-code column splitting,
 * summary columns, column formulas, running balances, sorting, scaling and number formatting, in
 * that order. The work reads and rewrites shared instance state (dtDKsummary, arrMa, dsSodu_LuyKe,
 * htTableName_ColName, dtBangsolieu and, when prkey is empty, m_dtDieukien itself), so each call
 * leaves those changed for whatever runs next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Npgsql;

namespace DynamicReport
{
    /// <summary>
    /// The general-accounting (KTCB) data of a report, which the other pieces of this class call and lack: written from
    /// the twin class CDataSourceForDR_THQT, whose KTCB members are the same code over the THQT viewer's state.
    /// </summary>
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Returns the finished report table. strAndWhere is appended to the WHERE clause of every
        /// generated SELECT. When sudungTKTudong is set, dtTKTudong overrides MA_TK and MA_TKDU of
        /// the condition rows that share its UNIQUEID. dtBaocao row 0 supplies NGAY_DAU for the
        /// report type 2 cutoff. strSortCol is a DataView sort expression, and the three-character
        /// C columns in arrOrderCol are made numeric just for that sort. Every step sits inside one
        /// try, so an exception shows a dialog and returns dtable as it stood at that moment, which
        /// may be only partly processed.
        /// </summary>
        public DataTable getDataTableSource(string strSortCol, ArrayList arrOrderCol, string strAndWhere, bool sudungTKTudong, DataTable dtTKTudong,
                                            DataTable dtBaocao)
        {
            // Created before the try so that the catch block and every early return always have a
            // table to hand back, even when no query ran.
            DataTable dtable = new DataTable();
            try
            {
                // Collects one result table per report column, named Table_Cxx and added in the
                // order the columns first appear among the condition rows; the join below takes
                // its key layout from the first table.
                DataSet ds = new DataSet();
                DataTable dtDieukien = new DataTable();
                #region Xac dinh dtDieukien va dtParent
                // With no PR_KEY, dtDieukien is the same object as m_dtDieukien rather than a
                // copy. Removing rows here, the account overrides, the inserted NKSC/LKDN rows and
                // the temporary removal of the balance row therefore all change the shared table.
                // The loop counts down so that RemoveAt never shifts a row that has not been
                // visited yet.
                if (prkey == "")//neu la sổ nhat ky chung thi không can phan bien PR_KEY, tat ca dieu kien do deu lay//
                {
                    dtDieukien = m_dtDieukien;
                    for (int i = dtDieukien.Rows.Count - 1; i >= 0; i--)
                    {
                        if (arrCotDuocCongTru.Contains(dtDieukien.Rows[i]["COLUMNS_ID"].ToString()))
                        {
                            dtDieukien.Rows.RemoveAt(i);//Xoa dieu kien cua column ma minh ko chon//
                        }
                    }
                }
                else
                {
                    // prkey is pasted into the filter expression as raw text, so it has to read as
                    // a value the expression can compare. Rows with a null PR_KEY are kept next to
                    // the matching ones, so conditions shared by every parent reach each report.
                    dtDieukien = CSupportForDR.SelectDataTable(m_dtDieukien, "PR_KEY = " + prkey + " or PR_KEY is null", "");
                    if (dtDieukien.Rows.Count > 0)
                    {
                        // A leading row without MA_BIEU is moved to the end by adding a copy of
                        // its values and deleting the first row. The position matters because
                        // later code treats the last condition row specially. The column tree
                        // skips it, the extra NKSC/LKDN rows are inserted before it, and the
                        // balance query copies it as its template.
                        if (dtDieukien.Rows[0]["MA_BIEU"] == null || dtDieukien.Rows[0]["MA_BIEU"].ToString() == "")
                        {
                            //danh sach dieu kien duoc tach ra theo ngay, neu dong dieu kien dau tien cua ds la tùy chon thi day no xuong cuoi ds//
                            object[] objarr = dtDieukien.Rows[0].ItemArray;//luu vao cac object nhu column id, no co, cong tru...
                            dtDieukien.Rows.Add(objarr);
                            dtDieukien.Rows.RemoveAt(0);//xóa dòng insert dau tien di//
                        }
                    }
                }
                #endregion
                // The outer loop runs from the last override row to the first, and each override
                // stops at the first condition row with the same UNIQUEID. If two override rows
                // share a UNIQUEID, the one nearer the top of dtTKTudong is written last and
                // therefore wins.
                if (sudungTKTudong)
                {
                    for (int i = dtTKTudong.Rows.Count - 1; i >= 0; i--)
                    {
                        for (int j = 0; j < dtDieukien.Rows.Count; j++)
                        {
                            if (dtTKTudong.Rows[i]["UNIQUEID"].ToString() == dtDieukien.Rows[j]["UNIQUEID"].ToString())
                            {
                                dtDieukien.Rows[j]["MA_TK"] = dtTKTudong.Rows[i]["MA_TK"].ToString();
                                dtDieukien.Rows[j]["MA_TKDU"] = dtTKTudong.Rows[i]["MA_TKDU"].ToString();
                                break;
                            }
                        }
                    }
                }
                // Both extra column names are reset on every call, so a name left from an earlier
                // report cannot reach the summary rows or the column split. They stay empty unless
                // the block below actually creates the extra column.
                tencotLKDN_b2 = "";
                tencotPSCo_NKSC = "";
                //Tạo thêm cột làm việc update//
                if (frmRpViewer.is_bieu2_chiacot_cotLKDN == true || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    // The extra column is only built when exactly one group column is chosen. Its
                    // node name such as "C05" loses the first character and is parsed, giving "5".
                    // A name that does not parse keeps the default "1", because the exception is
                    // swallowed.
                    if (tvGroup.Nodes.Count == 1)
                    {
                        string str = tvGroup.Nodes[0].Name;
                        string cotID = "1";
                        try
                        {
                            cotID = Convert.ToInt32(str.Substring(1)).ToString();

                        }
                        catch (Exception ex) { }
                        // index ends at the last condition row of the chosen column, since the
                        // loop has no break. tongsodong ends at the highest numeric COLUMNS_ID,
                        // and ids that do not parse are skipped. With ids 1, 2 and 5, the new
                        // column becomes 6.
                        int index = -1;
                        int tongsodong = -1;
                        for (int i = 0; i < dtDieukien.Rows.Count; i++)
                        {
                            if (dtDieukien.Rows[i]["COLUMNS_ID"].ToString() == cotID)
                            {
                                index = i;
                            }
                            try
                            {
                                if (tongsodong < Convert.ToInt32(dtDieukien.Rows[i]["COLUMNS_ID"].ToString()))
                                {
                                    tongsodong = Convert.ToInt32(dtDieukien.Rows[i]["COLUMNS_ID"].ToString());
                                }
                            }
                            catch (Exception ex) { }
                        }
                        #region sua doi cho NKSC
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            if (index != -1 && tongsodong != -1)
                            {
                                // Clones the chosen column's condition as a credit-side column:
                                // NGUON_SL 0, no label, NO_CO forced to "C", and the time key
                                // Betw(ngay_ctu,ngay1,ngay2), which must exist in
                                // HtDateFilterString to produce a date filter. It is inserted
                                // before the last row so the column tree still sees it. Id 6
                                // becomes "C6", padded to "C06"; ids of 10 or more are used
                                // unchanged.
                                DataRow newrow = dtDieukien.NewRow();
                                newrow.ItemArray = dtDieukien.Rows[index].ItemArray;
                                newrow["COLUMNS_ID"] = tongsodong + 1;
                                newrow["NGUON_SL"] = 0;
                                newrow["TEN_GOI"] = "";
                                newrow["NO_CO"] = "C";
                                newrow["THOI_GIAN"] = "Betw(ngay_ctu,ngay1,ngay2)";
                                dtDieukien.Rows.InsertAt(newrow, dtDieukien.Rows.Count - 1);
                                tencotPSCo_NKSC = "C" + newrow["COLUMNS_ID"].ToString();
                                if (tencotPSCo_NKSC.Length == 2)
                                {
                                    tencotPSCo_NKSC = tencotPSCo_NKSC.Insert(1, "0");
                                }
                            }
                        }//het sua doi cho NKSC
                        else if (frmRpViewer.is_bieu2_chiacot_cotLKDN == true)
                        {
                            if (index != -1 && tongsodong != -1)
                            {
                                // The LKDN variant keeps the source row's NO_CO and uses the time
                                // key Betw(ngay_ctu,ngay_dnam,ngay2), so the cloned column reads
                                // the same accounts over a different date span. Its name is padded
                                // to three characters in the same way, because later code finds
                                // value columns by "C" plus length three.
                                DataRow newrow = dtDieukien.NewRow();
                                newrow.ItemArray = dtDieukien.Rows[index].ItemArray;
                                newrow["COLUMNS_ID"] = tongsodong + 1;
                                newrow["NGUON_SL"] = 0;
                                newrow["TEN_GOI"] = "";
                                newrow["THOI_GIAN"] = "Betw(ngay_ctu,ngay_dnam,ngay2)";
                                dtDieukien.Rows.InsertAt(newrow, dtDieukien.Rows.Count - 1);
                                tencotLKDN_b2 = "C" + newrow["COLUMNS_ID"].ToString();
                                if (tencotLKDN_b2.Length == 2)
                                {
                                    tencotLKDN_b2 = tencotLKDN_b2.Insert(1, "0");
                                }
                            }
                        }
                        #endregion
                    }
                }
                #region lay tong hop: tong PS no, tong PS co, tong no, tong co
                // The first condition row whose NGUON_SL is 98, 99, 103 or 104 is taken out so
                // that no SQL is generated for it. Its values are computed later as a running
                // balance. Its padded column name, a detached copy of its values and its position
                // are kept so that report type 2 can put it back at the same index before the
                // balance columns are looked up.
                string cottonghop = "";
                DataRow rowPS = dtDieukien.NewRow();
                int indexPS = 0;
                for (int i = 0; i < dtDieukien.Rows.Count; i++)
                {
                    string Nguon_sl = dtDieukien.Rows[i]["NGUON_SL"].ToString();
                    if (Nguon_sl == "98" || Nguon_sl == "99" || Nguon_sl == "103" || Nguon_sl == "104")
                    {
                        cottonghop = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                        if (cottonghop.Length == 2)
                        {
                            cottonghop = cottonghop.Insert(1, "0");
                        }
                        rowPS.ItemArray = dtDieukien.Rows[i].ItemArray;
                        indexPS = i;
                        dtDieukien.Rows.RemoveAt(i);
                        break;
                    }
                }
                #endregion
                #region lay trong treenode danh sach column ID - CONG_TRU
                // An off-screen TreeView serves as an ordered multimap. Each top node is keyed by
                // COLUMNS_ID, and its children are keyed by condition row index with text
                // CONG_TRU+NO_CO, for example "0N". The loop stops one short of the last row, so
                // the trailing row never produces a query. Rows with a blank COLUMNS_ID are
                // ignored.
                TreeView tvdieukien = new TreeView();
                for (int i = 0; i < dtDieukien.Rows.Count - 1; i++)
                {
                    DataRow row = dtDieukien.Rows[i];
                    if (row != null)
                    {
                        string str = row["COLUMNS_ID"].ToString();
                        if (str.Trim() != "")
                        {
                            if (!tvdieukien.Nodes.ContainsKey(str)) tvdieukien.Nodes.Add(str, i.ToString());//id column
                            tvdieukien.Nodes[str].Nodes.Add(i.ToString(), row["CONG_TRU"].ToString() + row["NO_CO"].ToString());
                        }
                    }
                }
                #endregion
                string tenCot = "";
                // Columns with two or more condition rows get a UNION ALL of their SELECTs. A
                // single row is only queried when its node text has at least two characters,
                // meaning both CONG_TRU and NO_CO are set. Otherwise dt stays a table with no
                // columns and is left out of the join.
                for (int i = 0; i < tvdieukien.Nodes.Count; i++)
                {
                    TreeNode tn = tvdieukien.Nodes[i];
                    DataTable dt = new DataTable();
                    string sql = "";
                    if (tn.Nodes.Count >= 2)
                    {
                        for (int j = 0; j < tn.Nodes.Count; j++)
                        {
                            int index = Convert.ToInt32(tn.Nodes[j].Name);
                            sql += getStrSelectDieukien(dtDieukien, index, strAndWhere, arrMaNhom);
                            sql += " UNION ALL ";
                        }
                        // Each SELECT was followed by the separator, so the one after the last
                        // SELECT is cut off before the statement runs.
                        if (sql.EndsWith(" UNION ALL ")) sql = sql.Substring(0, sql.Length - " UNION ALL ".Length);
                        // The same SQL text serves both sources. getStrSelectDieukien already
                        // strips the identifier quotes when the in-memory QueryADataSet path is
                        // active.
                        if (frmRpViewer.sudung_QueryADataset == true)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(sql, frmRpViewer.dsTotalView);
                        }
                        else
                        {
                            dt = m_getData.GetDataTableBySql(sql);
                        }
                        // The union returns one row per condition row for each key, so a key that
                        // several conditions hit appears several times. getDtGroupBy_Sum merges
                        // them so that, for example, a sum of 500 and a negated sum of 200 for the
                        // same account end as one row of 300.
                        if (Loaibieu == 2 || Loaibieu == 3)
                        {
                            if (dt.Columns.Count > 0)
                            {
                                getDtGroupBy_Sum(dt, dt.Columns.Count - 1);//cộng column cuối cùng
                            }
                        }
                        else if (Loaibieu == 4 || Loaibieu == 5)//Liet ke khoan muc: không group thi dòng tổng lại là dòng tổng cộng
                        {
                            if (dt.Columns.Count > 0)
                            {
                                // Without group columns, type 4 and 5 reports have no code column
                                // to group on, so the summing starts from column 0 instead of the
                                // last column.
                                if (tvGroup.Nodes.Count <= 0) getDtGroupBy_Sum(dt, 0);//cộng column từ đầu
                                else getDtGroupBy_Sum(dt, dt.Columns.Count - 1);//cột value cuối cùng
                            }
                        }
                    }
                    else if (tn.Nodes[0].Text.Length >= 2)
                    {
                        int index = Convert.ToInt32(tn.Nodes[0].Name);
                        sql = getStrSelectDieukien(dtDieukien, index, strAndWhere, arrMaNhom);
                        if (frmRpViewer.sudung_QueryADataset == true)
                        {
                            dt = QueryADataSet.DsCommand.ExecuteToTable(sql, frmRpViewer.dsTotalView);
                        }
                        else
                        {
                            dt = m_getData.GetDataTableBySql(sql);
                        }
                    }
                    // Single-digit ids are padded so that table names line up with the value
                    // column names: column "5" becomes Table_C05, and "12" stays Table_C12.
                    string strCotId = tn.Name;
                    if (tn.Name.Length == 1)
                    {
                        strCotId = "0" + strCotId;
                    }
                    dt.TableName = "Table_C" + strCotId;
                    // Only the value column, always last, is touched: "1500.00" becomes "1500",
                    // while "1500.50" is left alone. When the query never ran, dt has no columns
                    // and c is -1, but there are also no rows, so the loop body never indexes with
                    // it.
                    int c = dt.Columns.Count - 1;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j][c] != null && dt.Rows[j][c].ToString().EndsWith(".00"))
                        {
                            string str = dt.Rows[j][c].ToString();
                            dt.Rows[j][c] = str.Substring(0, str.Length - ".00".Length);
                        }
                    }
                    if (dt.Columns.Count > 0)//de ds luon dung thu tu dieu kien nhu vay o duoi//
                    {
                        ds.Tables.Add(dt);
                    }
                }
                // Type 2 and 3 reports, and type 4 and 5 reports with groups, are joined on their
                // shared key columns. Type 4 and 5 reports without groups have no code column to
                // join on and use joinDataTablesNotColMa instead.
                if (ds.Tables.Count > 0)//join column 2 bang voi nhau//
                {
                    if (Loaibieu == 2 || Loaibieu == 3)
                    {
                        dtable = joinDataTables(ds);
                    }
                    else if (Loaibieu == 4 || Loaibieu == 5)
                    {
                        if (tvGroup.Nodes.Count <= 0) dtable = joinDataTablesNotColMa(ds);//vi ko co ma nen khong the join//
                        else dtable = joinDataTables(ds);
                    }
                }
                // Makes sure the balance column exists even though no query produced it, because
                // the running-balance step later writes into it by name.
                if (cottonghop != "" && !dtable.Columns.Contains(cottonghop)) dtable.Columns.Add(cottonghop);
                #region CHO .RDLC SO CHUNG TU GHI SO//
                // For the SDK_CTGS template the table is cut down to the selected columns, minus
                // CHI_TIEU and DIEN_GIAI. Rows are kept only when they have an SO_CTGS, and then
                // summed. The loop walks columns from the end so removals do not shift unvisited
                // ordinals.
                if (Ma_MauBC == "SDK_CTGS")
                {
                    for (int i = dtable.Columns.Count - 1; i >= 0; i--)
                    {
                        if (arrSelectedCols.Contains(dtable.Columns[i].ColumnName) == false ||
                            dtable.Columns[i].ColumnName == "CHI_TIEU" || dtable.Columns[i].ColumnName == "DIEN_GIAI")
                            dtable.Columns.RemoveAt(i);
                    }
                    dtable = CSupportForDR.SelectDataTable(dtable, "SO_CTGS is not null and SO_CTGS <> ''", "");
                    getDtGroupBy_Sum(dtable, 2);
                    if (!dtable.Columns.Contains("DIEN_GIAI")) dtable.Columns.Add("DIEN_GIAI");
                    if (dtable.Columns.Contains("NGAY_CTGS")) CSupportForDR.convertColDataType(dtable, "NGAY_CTGS", typeof(DateTime));
                    // DIEN_GIAI is then filled from the DM_CTGS catalogue row whose SO_CTGS and
                    // NGAY_CTGS both match, taking the first match. The casts need real dates on
                    // both sides; a DBNull NGAY_CTGS throws, and the outer catch then ends the
                    // method.
                    DataTable dtDMctgs = m_getData.GetDataTableBySql("select * from \"DM_CTGS\"");
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtDMctgs.Rows.Count; j++)
                        {
                            if (dtable.Rows[i]["SO_CTGS"].ToString() == dtDMctgs.Rows[j]["SO_CTGS"].ToString() &&
                                (DateTime)dtable.Rows[i]["NGAY_CTGS"] == (DateTime)dtDMctgs.Rows[j]["NGAY_CTGS"])
                            {
                                dtable.Rows[i]["DIEN_GIAI"] = dtDMctgs.Rows[j]["TEN_CTGS"].ToString();
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region CHO .RDLC NKSC
                // Reads tvGroup.Nodes[0], so the NKSC template expects at least one group column.
                // cotValue is empty when no credit column was created, and then the Contains
                // checks fail and nothing changes.
                if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    string cotNhom = tvGroup.Nodes[0].Name;
                    string cotValue = tencotPSCo_NKSC;
                    if (dtable.Columns.Contains("TK_NO") && dtable.Columns.Contains("TK_CO")
                        && dtable.Columns.Contains(cotNhom) && dtable.Columns.Contains(cotValue))
                    {
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            // Only rows that have both a debit and a credit account are touched.
                            // Whichever of the group column and the credit column holds a value is
                            // copied into the other, so both carry the same amount before the
                            // per-account split.
                            if (dtable.Rows[j]["TK_NO"].ToString().Trim() != "" && dtable.Rows[j]["TK_CO"].ToString().Trim() != "")
                            {
                                if (dtable.Rows[j][cotNhom].ToString().Trim() != "")
                                {
                                    dtable.Rows[j][cotValue] = dtable.Rows[j][cotNhom].ToString().Trim();
                                }
                                else if (dtable.Rows[j][cotValue].ToString().Trim() != "")
                                {
                                    dtable.Rows[j][cotNhom] = dtable.Rows[j][cotValue].ToString().Trim();
                                }
                            }
                        }
                    }
                }
                #endregion
                //Lo chung tu chua ghi so khong tham gia so lieu Biểu 2
                if (Loaibieu == 2)
                {
                    // Rows whose NGAY_HT falls before the period start NGAY_DAU are dropped, and
                    // rows with a blank NGAY_HT are kept. The column is made DateTime only for the
                    // comparison and turned back into text afterwards, because the rest of the
                    // method handles cells as strings.
                    if (dtable.Columns.Contains("NGAY_HT"))
                    {
                        DateTime NGAY_DAU = (DateTime)dtBaocao.Rows[0]["NGAY_DAU"];
                        CSupportForDR.convertColDataType(dtable, "NGAY_HT", typeof(DateTime));
                        for (int i = dtable.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dtable.Rows[i]["NGAY_HT"].ToString() != "")
                                if ((DateTime)dtable.Rows[i]["NGAY_HT"] < NGAY_DAU)
                                    dtable.Rows.RemoveAt(i);
                        }
                        CSupportForDR.convertColDataType(dtable, "NGAY_HT", typeof(string));
                    }
                }
                //xoa dong ma ko dc nhom//
                if (Loaibieu == 3)
                {
                    // Keeps a type 3 row only if at least one three-character C column holds
                    // something other than "" or "0". The check is on exact text, so a value
                    // written as "0.0" still keeps its row.
                    if (dtable.Rows.Count > 0)
                    {
                        for (int j = dtable.Rows.Count - 1; j >= 0; j--)
                        {
                            bool isDelete = true;
                            for (int c = 0; c < dtable.Columns.Count; c++)
                            {
                                string col = dtable.Columns[c].ColumnName;
                                if (col.StartsWith("C") && col.Length == 3
                                    && dtable.Rows[j][col].ToString().Trim() != "" && dtable.Rows[j][col].ToString().Trim() != "0")
                                {
                                    isDelete = false;
                                    break;
                                }
                            }
                            if (isDelete) dtable.Rows.RemoveAt(j);
                        }
                    }
                }
                //Lo chung tu co ngay thanh toan chuyen khoan quyet toan, nhom theo ngay HT//
                if (Loaibieu == 3 && arrMaNhom.Contains("MA_QUY") && dtable.Columns.Contains("MA_QUY"))
                {
                    ArrayList arr = new ArrayList();
                    for (int k = 0; k < dtDieukien.Rows.Count; k++)
                    {
                        if (dtDieukien.Rows[k]["THOI_GIAN"].ToString().Contains("Empty(ngay_ctu)"))
                        {
                            string colID = "C" + dtDieukien.Rows[k]["COLUMNS_ID"].ToString();
                            if (colID.Length == 2) colID = colID.Insert(1, "0");
                            if (!arr.Contains(colID)) arr.Add(colID);
                        }
                    }
                    for (int j = 0; j < dtable.Rows.Count; j++)
                    {
                        if (dtable.Rows[j]["MA_QUY"].ToString().Trim() == "")
                        {
                            dtable.Rows[j]["MA_QUY"] = 1;
                            for (int c = 0; c < dtable.Columns.Count; c++)
                            {
                                string col = dtable.Columns[c].ColumnName;

                                if (col.Length == 3 && col.StartsWith("C") && !arr.Contains(col))
                                {
                                    dtable.Rows[j][c] = "";
                                }
                            }
                        }
                    }
                }
                #region Chuan hoa column ma_quy, ma_thang...
                // MA_QUY and MA_THANG become int so that the sort below and later grouping treat
                // them as numbers, putting 10 after 9 rather than after 1.
                for (int i = 0; i < dtable.Columns.Count; i++)
                {
                    string colName = dtable.Columns[i].ColumnName;
                    switch (colName)
                    {
                        case "MA_QUY":
                        case "MA_THANG":
                            CSupportForDR.convertColDataType(dtable, colName, typeof(int));
                            break;
                    }
                }
                #endregion
                // Sorts by every group code in arrMaNhom order, ascending. With no codes the sort
                // string is empty and the row order is left as it is.
                if (Loaibieu == 3)
                {
                    if (dtable.Rows.Count > 0)
                    {
                        DataView dv = new DataView(dtable);
                        string strOrderCol = "";
                        for (int i = 0; i < arrMaNhom.Count; i++)
                        {
                            if (i == 0)
                            {
                                strOrderCol = arrMaNhom[i].ToString() + " asc";
                            }
                            else
                            {
                                strOrderCol = strOrderCol + ", " + arrMaNhom[i].ToString() + " asc";
                            }
                        }
                        dv.Sort = strOrderCol;
                        dtable = dv.ToTable().Copy();
                    }
                }
                // The group count is taken before any group columns are added, because the later
                // removal uses it as the offset at which the source code columns end up.
                int socotNhom = tvGroup.Nodes.Count;
                // Each group node holds its settings in three children: child 0 names the source
                // column, child 1 is a 1-based start position, and child 2 is a length. A new
                // column named after the node is inserted at ordinal j, so the split columns
                // occupy ordinals 0 to n-1 in node order.
                if (Loaibieu != 2)//chỉ dành cho sổ tổng hợp chi tiết//
                {
                    for (int j = 0; j < tvGroup.Nodes.Count; j++)
                    {
                        string colnhom = tvGroup.Nodes[j].Name;//vi tri bat dau tach//
                        dtable.Columns.Add(colnhom);
                        dtable.Columns[colnhom].SetOrdinal(j);
                        //
                        int v1 = 0;
                        int v2 = 0;
                        if (tvGroup.Nodes[j].Nodes[1].Text != "" && tvGroup.Nodes[j].Nodes[1].Text != "0")
                        {
                            v1 = Convert.ToInt32(tvGroup.Nodes[j].Nodes[1].Text);//neu tren ss_Nhom =0 thi hieu la tu vi tri dau tien//
                        }
                        if (tvGroup.Nodes[j].Nodes[2].Text != "" && tvGroup.Nodes[j].Nodes[2].Text != "0")
                        {
                            v2 = Convert.ToInt32(tvGroup.Nodes[j].Nodes[2].Text);
                        }
                        string tennhom = tvGroup.Nodes[j].Nodes[0].Text;
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            int dodaichuoi = 1;//1 la do dai quy nhom//
                            if (v1 != 0)
                            {
                                dodaichuoi = v1;
                            }
                            // The whole value is copied when start and length are both 0, or when
                            // start plus length is longer than the value; otherwise a substring is
                            // taken. For "33311" with start 1 and length 3 the result is "333",
                            // but "33" is kept whole. With start 2 and length 3, "33311" gives
                            // "331".
                            if ((v1 == 0 && v2 == 0) || (dodaichuoi + v2) > dtable.Rows[i][tennhom].ToString().Length)
                            {
                                dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString();
                            }
                            else
                            {
                                int batdau = v1;
                                if (batdau > 0)
                                {
                                    batdau = batdau - 1;
                                }
                                dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString().Substring(batdau, v2);
                            }
                        }
                    }
                    //tach xong tien hanh xoa dong lap//
                    if (dtable.Rows.Count > 0)
                    {
                        // A split cell is blanked when it equals the cell on its left and both
                        // nodes cut the same source column. Two levels of the same account code
                        // therefore do not repeat, for instance when the code is too short for the
                        // second cut. The loop compares by ordinal, which relies on the split
                        // columns sitting at ordinals 0 to n-1.
                        for (int j = tvGroup.Nodes.Count - 1; j >= 0; j--)
                        {
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                if (j > 0 && dtable.Rows[i][j].ToString() == dtable.Rows[i][j - 1].ToString()
                                    && tvGroup.Nodes[j].Nodes[0].Text == tvGroup.Nodes[j - 1].Nodes[0].Text)
                                {
                                    dtable.Rows[i][j] = "";
                                }
                            }
                        }
                    }
                    //xoa tat ca column nhom nhom ban dau di de join voi tu cac bang nho hon//
                    for (int j = arrMaNhom.Count - 1; j >= 0; j--)
                    {
                        // After the insertions, the source code columns sit right after the split
                        // columns. They are removed from the highest ordinal down, which assumes
                        // the joined table began with exactly the arrMaNhom columns in that order.
                        dtable.Columns.RemoveAt(socotNhom + j);
                    }
                    if (dtable.Rows.Count == 0) return dtable;
                    // With two or more codes, different source codes can now fall into the same
                    // split values, so those rows are summed again from the first value position
                    // onward.
                    if (arrMaNhom.Count >= 2) getDtGroupBy_Sum(dtable, socotNhom);//cộng dồn tại vi trí phía sau các cột mã nhóm
                }
                else if (Loaibieu == 2)
                {
                    //Sổ chi tiết
                    if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                    {
                        // The detail ledger splits its own group columns the same way, using
                        // frmRpViewer.tvGroup_NHOM_Sochitiet instead of tvGroup, with the same
                        // three child settings and the same whole-value-or-substring rule.
                        for (int j = 0; j < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; j++)
                        {
                            string colnhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Name;//vi tri bat dau tach//
                            dtable.Columns.Add(colnhom);
                            dtable.Columns[colnhom].SetOrdinal(j);
                            //
                            int v1 = 0;
                            int v2 = 0;
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[1].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[1].Text != "0")
                            {
                                v1 = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[1].Text);//neu tren ss_Nhom =0 thi hieu la tu vi tri dau tien//
                            }
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[2].Text != "" && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[2].Text != "0")
                            {
                                v2 = Convert.ToInt32(frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[2].Text);
                            }
                            string tennhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[0].Text;
                            //
                            for (int i = 0; i < dtable.Rows.Count; i++)
                            {
                                int dodaichuoi = 1;//1 la do dai quy nhom//
                                if (v1 != 0)
                                {
                                    dodaichuoi = v1;
                                }
                                if ((v1 == 0 && v2 == 0) || (dodaichuoi + v2) > dtable.Rows[i][tennhom].ToString().Length)
                                {
                                    dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString();
                                }
                                else
                                {
                                    int batdau = v1;
                                    if (batdau > 0)
                                    {
                                        batdau = batdau - 1;
                                    }
                                    dtable.Rows[i][colnhom] = dtable.Rows[i][tennhom].ToString().Substring(batdau, v2);
                                }
                            }
                        }
                        //tach xong tien hanh xoa dong lap//
                        if (dtable.Rows.Count > 0)
                        {
                            for (int j = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count - 1; j >= 0; j--)
                            {
                                for (int i = 0; i < dtable.Rows.Count; i++)
                                {
                                    if (j > 0 && dtable.Rows[i][j].ToString() == dtable.Rows[i][j - 1].ToString()
                                        && frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j].Nodes[0].Text == frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[j - 1].Nodes[0].Text)
                                    {
                                        dtable.Rows[i][j] = "";
                                    }
                                }
                            }
                        }
                        //xoa column TK_DU di vi no da duoc tach thanh 2 column temp-k-dung nua//
                        for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            // After splitting, a source column is dropped unless it also feeds the
                            // first tvGroup node, because the per-account split below reads that
                            // column by name. For MA_TKDU, when MA_TKDU1 also exists, MA_TKDU1 is
                            // removed and MA_TKDU is kept.
                            string colNhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                            if (dtable.Columns.Contains(colNhom))
                            {
                                if (tvGroup.Nodes.Count != 0 && tvGroup.Nodes[0].Nodes[0].Text == colNhom) { }
                                else
                                {
                                    if (colNhom == "MA_TKDU" && dtable.Columns.Contains("MA_TKDU") && dtable.Columns.Contains("MA_TKDU1"))
                                    {
                                        dtable.Columns.Remove("MA_TKDU1");
                                    }
                                    else
                                        dtable.Columns.Remove(colNhom);
                                }
                            }
                        }
                    }
                }

                //dua lai dong dieu kien tong hop
                if (Loaibieu == 2 && cottonghop != "")
                {
                    // Puts the balance condition back at its index. The running-balance step looks
                    // up columns from dtDieukien, and later code copies its last row, so the order
                    // has to match what it was before the removal.
                    dtDieukien.Rows.InsertAt(rowPS, indexPS);
                }
                // A detail ledger with no movement rows still needs its opening and closing
                // balances. These are loaded into dsSodu_LuyKe, and the empty table is returned
                // without running the split, formula or formatting steps.
                if (Loaibieu == 2 && dtable.Rows.Count == 0)//chi tiết lấy các số dư//
                {
                    //Lấy dòng tổng
                    if (Mabieu != "IN_NKSC" && Ma_MauBC != "IN_NKSC")
                    {
                        dsSodu_LuyKe.Tables.Clear();
                        dsSodu_LuyKe = getDsSodu_LuyKe();
                    }
                    #region Cho in NKSC
                    if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                    {
                        if (tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0)
                        {
                            dsSodu_LuyKe.Tables.Clear();
                            dsSodu_LuyKe = getDsSodu_LuyKe_NKSC(arrMa, tvGroup.Nodes[0].Nodes[0].Text);
                        }
                    }
                    #endregion
                    return dtable;
                }
                // arrMa is shared with the balance loaders and is rebuilt from scratch: first from
                // the codes in the rows below, then from the balance codes.
                arrMa.Clear();
                //
                #region Xử lý phép tính cột động
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0)
                {
                    // With one group column in a type 2 report, each distinct account code becomes
                    // its own value column. strCot_ten names the column that holds the codes, and
                    // strCot names the amount column to be split.
                    string strCot_ten = tvGroup.Nodes[0].Nodes[0].Text;
                    string strCot = tvGroup.Nodes[0].Name;
                    ArrayList cotcontai = new ArrayList(); ;
                    // Clone copies only the schema. This table later collects rows that the
                    // per-code join would lose, so they can be added back afterwards.
                    DataTable dt_tongcuabangJoin = dtable.Clone();
                    #region Chia theo
                    // Child 2 of the first group node gives a prefix length. Zero means the whole
                    // code is used, while 3 would put "33311" and "33312" under "333".
                    int ktra_nhomchia2rieng = 0;
                    if (tvGroup.Nodes[0].Nodes[2].Text != "" && tvGroup.Nodes[0].Nodes[2].Text != "0")
                    {
                        ktra_nhomchia2rieng = Convert.ToInt32(tvGroup.Nodes[0].Nodes[2].Text);
                    }
                    #endregion
                    #region Chưa chia theo
                    if (ktra_nhomchia2rieng == 0)
                    {
                        // With whole codes, NKSC collects every non-empty debit and credit
                        // account, because it builds paired debit and credit columns. Other
                        // templates collect the distinct values of the code column, including an
                        // empty code.
                        if ((Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC") && dtable.Columns.Contains("TK_NO") && dtable.Columns.Contains("TK_CO"))
                        {
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                if (!arrMa.Contains(dtable.Rows[j]["TK_NO"].ToString()) && dtable.Rows[j]["TK_NO"].ToString() != "")
                                {
                                    arrMa.Add(dtable.Rows[j]["TK_NO"].ToString());
                                }
                                if (!arrMa.Contains(dtable.Rows[j]["TK_CO"].ToString()) && dtable.Rows[j]["TK_CO"].ToString() != "")
                                {
                                    arrMa.Add(dtable.Rows[j]["TK_CO"].ToString());
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                if (!arrMa.Contains(dtable.Rows[j][strCot_ten].ToString()))
                                {
                                    arrMa.Add(dtable.Rows[j][strCot_ten].ToString());
                                }
                            }
                        }
                    }
                    #endregion
                    #region Chia theo
                    else if (ktra_nhomchia2rieng > 0)
                    {
                        // Only rows with an amount contribute a code. It is the prefix when the
                        // code is long enough, and the whole code when it is shorter; with length
                        // 3, "33311" gives "333" and "33" stays "33". An empty code is added once
                        // as "".
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            if (dtable.Rows[j][strCot].ToString().Trim() != "")
                            {
                                //cot ma goc chia tk nho tren main table
                                string cotma = dtable.Rows[j][strCot_ten].ToString();

                                if (ktra_nhomchia2rieng <= cotma.Length && !arrMa.Contains(cotma.Substring(0, ktra_nhomchia2rieng)))
                                {
                                    arrMa.Add(cotma.Substring(0, ktra_nhomchia2rieng));
                                }
                                else if (ktra_nhomchia2rieng > cotma.Length && !arrMa.Contains(cotma))
                                // nếu dieu kien rong thi lay chinh no luon
                                {
                                    arrMa.Add(cotma);
                                }
                                    //ma nay la ma null/ghi so ma, cho gom voi nhom tk chinh
                                else if (cotma == "" && !arrMa.Contains(""))
                                {
                                    arrMa.Add("");
                                }
                            }
                        }
                        // Rows without an amount whose prefix matches no collected code are
                        // gathered in cotcontai. They have no column of their own, so they are
                        // selected separately and appended after each join.
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            //Dòng bỏ trống gộp thêm vào nếu trung ma
                            if (dtable.Rows[j][strCot].ToString().Trim() == "")
                            {
                                string cotma = dtable.Rows[j][strCot_ten].ToString();
                                if (ktra_nhomchia2rieng <= cotma.Length && !arrMa.Contains(cotma.Substring(0, ktra_nhomchia2rieng)) && !cotcontai.Contains(cotma.Substring(0, ktra_nhomchia2rieng)))
                                {
                                    cotcontai.Add(cotma.Substring(0, ktra_nhomchia2rieng));
                                }
                                else if (ktra_nhomchia2rieng > cotma.Length && !arrMa.Contains(cotma) && !cotcontai.Contains(cotma))
                                {
                                    cotcontai.Add(cotma);
                                }
                            }
                        }

                        // Builds an OR filter over the gathered prefixes. With length 3 and
                        // prefixes 111 and 112 on MA_TK, the result is substring(MA_TK,1,3) =
                        // '111' or substring(MA_TK,1,3) = '112'.
                        string dieukien = "";
                        for (int i = 0; i < cotcontai.Count; i++)
                        {
                            if (i == 0)
                            {
                                //dung substring chuan
                                dieukien = dieukien + "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + cotcontai[i].ToString() + "'";
                            }
                            else
                            {
                                //dung substring chuan
                                dieukien = dieukien + " or substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + cotcontai[i].ToString() + "'";
                            }
                        }
                        if (dieukien == "") dt_tongcuabangJoin.Rows.Clear();
                        else dt_tongcuabangJoin = CSupportForDR.SelectDataTable(dtable, dieukien, "");
                    }
                    #endregion
                    #region Lay ma tu bang so du dau ky de chia cot
                    // Checks whether the amount column has an opening-balance definition in
                    // frmRpViewer.dtDKSodu_LK. SODU_TYPE 1 to 4 map to N, C, N+C- and N-C+, and 0
                    // maps to none. The id drops the leading C, so "C05" becomes "5".
                    bool isCotSodu = false;
                    string idCotSodu = "";
                    string noCoSodu = "";
                    for (int i = 0; i < frmRpViewer.dtDKSodu_LK.Rows.Count; i++)
                    {
                        if (strCot == frmRpViewer.dtDKSodu_LK.Rows[i]["FIELD_ID"].ToString())
                        {
                            isCotSodu = true;
                            idCotSodu = Convert.ToInt32(strCot.Substring(1)).ToString();
                            switch (frmRpViewer.dtDKSodu_LK.Rows[i]["SODU_TYPE"].ToString())
                            {
                                case "0":
                                    noCoSodu = "";
                                    break;
                                case "1":
                                    noCoSodu = "N";
                                    break;
                                case "2":
                                    noCoSodu = "C";
                                    break;
                                case "3":
                                    noCoSodu = "N+C-";
                                    break;
                                case "4":
                                    noCoSodu = "N-C+";
                                    break;
                            }
                            break;
                        }
                    }
                    // When the column has a balance definition, only its own condition rows are
                    // kept as the template for the balance query; otherwise every condition row is
                    // passed on.
                    DataTable dtDKCot = dtDieukien.Copy();
                    if (isCotSodu)
                    {
                        for (int i = dtDKCot.Rows.Count - 1; i >= 0; i--)
                        {
                            if (dtDKCot.Rows[i]["COLUMNS_ID"].ToString() != idCotSodu)
                            {
                                dtDKCot.Rows.RemoveAt(i);
                            }
                        }
                    }
                    // The balance condition table starts from a copy of the last condition row, or
                    // from a blank row when there are none. Balance rows are added from arrSDDK_No
                    // for the debit-based types and from arrSDDK_Co for the credit-based ones. A
                    // type of none adds nothing.
                    DataTable dtDKSodu = dtDieukien.Clone();
                    DataRow rowDK = dtDKSodu.NewRow();
                    if (dtDieukien.Rows.Count > 0)
                    {
                        rowDK.ItemArray = dtDieukien.Rows[dtDieukien.Rows.Count - 1].ItemArray;
                    }
                    dtDKSodu.Rows.Add(rowDK);
                    Hashtable htNSLID_THOIGIAN = CSupportForDR.getHtNGUONSL_ID__THOI_GIAN(htNSLID_NoCo);
                    if (noCoSodu == "N" || noCoSodu == "N+C-")
                    {
                        createDtDK_by_arrNGUONSL_ID(dtDKSodu, htNSLID_THOIGIAN, arrSDDK_No, dtDKCot, "parent", "", "");
                    }
                    else if (noCoSodu == "C" || noCoSodu == "N-C+")
                    {
                        createDtDK_by_arrNGUONSL_ID(dtDKSodu, htNSLID_THOIGIAN, arrSDDK_Co, dtDKCot, "parent", "", "");
                    }
                    // The first row with an empty PR_KEY is moved to the end, keeping the
                    // convention that the trailing condition row is the special one, before the
                    // table goes to createTableSource_SoduLK.
                    int odong_row = -1;
                    for (int i = 0; i < dtDKSodu.Rows.Count; i++)
                    {
                        if (dtDKSodu.Rows[i]["PR_KEY"].ToString() == "")
                        {
                            odong_row = i;
                            break;
                        }
                    }
                    if (odong_row != -1)
                    {
                        CSupportForDR.setRowIndexInDTable(dtDKSodu, odong_row, dtDKSodu.Rows.Count - 1);
                    }
                    // After the balance source is built, the codes in arrMa_Sodu are merged in. A
                    // code that appears there but has no rows in dtable still gets its own column,
                    // which simply comes out empty.
                    createTableSource_SoduLK(dtDKSodu);
                    for (int i = 0; i < arrMa_Sodu.Count; i++)
                    {
                        if (!arrMa.Contains(arrMa_Sodu[i].ToString()))
                        {
                            arrMa.Add(arrMa_Sodu[i].ToString());
                        }
                    }
                    // Sorting fixes which column each code receives, because the column number is
                    // derived from the code's position in arrMa.
                    arrMa.Sort();
                    #endregion

                    if (frmRpViewer.is_bieu2_chiacot_cotLKDN == false)
                    {
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            // The amount column is moved to the end and copied into [temp], which
                            // therefore becomes the last column. joinDataTables treats the last
                            // column as the value and every earlier column, the amount column
                            // included, as part of the row key.
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                // An empty code, or one already renamed by an earlier pass,
                                // selects rows with a blank debit account. The entry is stored as
                                // "[empty]" so later passes and table names never use an empty
                                // string.
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR.SelectDataTable(dtable, "TK_NO = '' or TK_NO is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR.SelectDataTable(dtable, "substring(TK_NO,1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR.SelectDataTable(dtable, "TK_NO = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                // Each code's rows become a table whose value column is renamed to
                                // an odd number: code 0 gives C31 and code 1 gives C33. The
                                // distinct, sorted arrMa keeps table names unique, which
                                // DataSet.Tables.Add requires.
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 31);//Nợ khi ghi sổ sẽ luôn là cột lẻ, 31,33,35,...//
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                // Joining spreads each code's amount into its own column on shared
                                // key rows. The rows without an amount collected earlier are then
                                // appended, with their values copied as text by column name.
                                dtable = joinDataTables(dsMa);
                                for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                                {
                                    DataRow row = dtable.NewRow();
                                    for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                    {
                                        row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                    }
                                    dtable.Rows.Add(row);
                                }
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }

                            //CO
                            if (dtable.Columns[tencotPSCo_NKSC].Ordinal != dtable.Columns.Count - 1)
                            {
                                // The credit pass repeats the split on the NKSC credit column,
                                // using even numbers C32, C34 and so on. It records each code's
                                // column in htTableName_ColName, which is cleared first because
                                // Hashtable.Add throws on a key that already exists.
                                dtable.Columns[tencotPSCo_NKSC].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][tencotPSCo_NKSC].ToString();
                            }
                            dsMa = new DataSet();
                            htTableName_ColName.Clear();
                            for (int i = 0; i < arrMa.Count; i++)
                            {
                                DataTable dt = new DataTable();
                                if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                                {
                                    dt = CSupportForDR.SelectDataTable(dtable, "TK_CO = '' or TK_CO is null", "");
                                    arrMa[i] = "[empty]";
                                }
                                else if (ktra_nhomchia2rieng > 0)
                                {
                                    //dung substring chuan
                                    dt = CSupportForDR.SelectDataTable(dtable, "substring(TK_CO,1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                }
                                else if (ktra_nhomchia2rieng == 0)
                                {
                                    dt = CSupportForDR.SelectDataTable(dtable, "TK_CO = '" + arrMa[i].ToString() + "'", "");
                                }
                                dt.TableName = arrMa[i].ToString();
                                dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 32);//Có khi ghi sổ sẽ luôn là cột chẵn, 32,34,36,...//
                                htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(2 * i + 32));
                                dsMa.Tables.Add(dt);
                            }
                            if (dsMa.Tables.Count > 0)
                            {
                                dtable = joinDataTables(dsMa);
                                for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                                {
                                    DataRow row = dtable.NewRow();
                                    for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                    {
                                        row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                    }
                                    dtable.Rows.Add(row);
                                }
                            }
                            if (dtable.Columns.Contains(colTemp))
                            {
                                dtable.Columns.Remove(colTemp);
                            }
                        }
                        else
                        {
                            // The other templates use one column per code rather than a pair: code
                            // i goes to C(i+31), giving C31, C32 and so on. Names stay three
                            // characters only up to C99, and the Length == 3 checks elsewhere
                            // ignore longer ones.
                            if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                            {
                                dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                            }
                            string colTemp = "[temp]";
                            dtable.Columns.Add(colTemp);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                            }
                            DataSet dsMa = new DataSet();
                            htTableName_ColName.Clear();
                            if (Mabieu != "IN_NKSC")
                            {
                                for (int i = 0; i < arrMa.Count; i++)
                                {
                                    DataTable dt = new DataTable();
                                    // An empty code selects rows whose code column is blank or
                                    // null and is renamed "[empty]". That name also becomes the
                                    // table name and the htTableName_ColName key.
                                    if (arrMa[i].ToString() == "")
                                    {
                                        dt = CSupportForDR.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                        arrMa[i] = "[empty]";
                                    }
                                    else if (ktra_nhomchia2rieng > 0)
                                    {
                                        //dung substring chuan//
                                        dt = CSupportForDR.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                                    }
                                    else if (ktra_nhomchia2rieng == 0)
                                    {
                                        dt = CSupportForDR.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                                    }
                                    dt.TableName = arrMa[i].ToString();
                                    dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(i + 31);//bat dau tu cột 31//
                                    htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(i + 31));
                                    dsMa.Tables.Add(dt);
                                }
                                if (dsMa.Tables.Count > 0)
                                {
                                    dtable = joinDataTables(dsMa);
                                    for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                                    {
                                        DataRow row = dtable.NewRow();
                                        for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                        {
                                            row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                        }
                                        dtable.Rows.Add(row);
                                    }
                                }
                                if (dtable.Columns.Contains(colTemp))
                                {
                                    dtable.Columns.Remove(colTemp);
                                }
                            }

                        }
                    }
                    else if (frmRpViewer.is_bieu2_chiacot_cotLKDN == true)
                    {
                        // The LKDN split works like the NKSC one, with the debit amounts in odd
                        // columns from C31. It filters on the group's code column instead of TK_NO
                        // and TK_CO.
                        if (dtable.Columns[strCot].Ordinal != dtable.Columns.Count - 1)
                        {
                            dtable.Columns[strCot].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                        }
                        string colTemp = "[temp]";
                        dtable.Columns.Add(colTemp);
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            dtable.Rows[j][colTemp] = dtable.Rows[j][strCot].ToString();
                        }
                        DataSet dsMa = new DataSet();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt = new DataTable();
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dt = CSupportForDR.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                arrMa[i] = "[empty]";
                            }
                            else if (ktra_nhomchia2rieng > 0)
                            {
                                //dung substring chuan
                                dt = CSupportForDR.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (ktra_nhomchia2rieng == 0)
                            {
                                dt = CSupportForDR.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                            }
                            dt.TableName = arrMa[i].ToString();
                            dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 31);//Nợ khi ghi sổ sẽ luôn là cột lẻ, 31,33,35,...//
                            dsMa.Tables.Add(dt);
                        }
                        if (dsMa.Tables.Count > 0)
                        {
                            dtable = joinDataTables(dsMa);
                            for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                            {
                                DataRow row = dtable.NewRow();
                                for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                {
                                    row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                }
                                dtable.Rows.Add(row);
                            }
                        }
                        if (dtable.Columns.Contains(colTemp))
                        {
                            dtable.Columns.Remove(colTemp);
                        }
                        //CO//
                        if (dtable.Columns[tencotLKDN_b2].Ordinal != dtable.Columns.Count - 1)
                        {
                            // The credit pass splits the LKDN column made at the start, so that
                            // column must exist. Its even columns C32, C34 and so on pair with the
                            // odd debit columns of the same code.
                            dtable.Columns[tencotLKDN_b2].SetOrdinal(dtable.Columns.Count - 1);//đưa cột cuối
                        }
                        colTemp = "[temp]";
                        dtable.Columns.Add(colTemp);
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            dtable.Rows[j][colTemp] = dtable.Rows[j][tencotLKDN_b2].ToString();
                        }
                        dsMa = new DataSet();
                        htTableName_ColName.Clear();
                        for (int i = 0; i < arrMa.Count; i++)
                        {
                            DataTable dt = new DataTable();
                            if (arrMa[i].ToString() == "" || arrMa[i].ToString() == "[empty]")
                            {
                                dt = CSupportForDR.SelectDataTable(dtable, strCot_ten + " = '' or " + strCot_ten + " is null", "");
                                arrMa[i] = "[empty]";
                            }
                            else if (ktra_nhomchia2rieng > 0)
                            {
                                //dung substring chuan
                                dt = CSupportForDR.SelectDataTable(dtable, "substring(" + strCot_ten + ",1," + ktra_nhomchia2rieng + ") = '" + arrMa[i].ToString() + "'", "");
                            }
                            else if (ktra_nhomchia2rieng == 0)
                            {
                                dt = CSupportForDR.SelectDataTable(dtable, strCot_ten + " = '" + arrMa[i].ToString() + "'", "");
                            }
                            dt.TableName = arrMa[i].ToString();
                            dt.Columns[colTemp].ColumnName = "C" + Convert.ToString(2 * (i) + 32);//Có khi ghi sổ sẽ luôn là cột chẵn, 32,34,36,...//
                            htTableName_ColName.Add(dt.TableName, "C" + Convert.ToString(2 * i + 32));
                            dsMa.Tables.Add(dt);
                        }
                        if (dsMa.Tables.Count > 0)
                        {
                            dtable = joinDataTables(dsMa);
                            for (int i = 0; i < dt_tongcuabangJoin.Rows.Count; i++)
                            {
                                DataRow row = dtable.NewRow();
                                for (int j = 0; j < dt_tongcuabangJoin.Columns.Count; j++)
                                {
                                    row[dt_tongcuabangJoin.Columns[j].ColumnName] = dt_tongcuabangJoin.Rows[i][j].ToString();
                                }
                                dtable.Rows.Add(row);
                            }
                        }
                        if (dtable.Columns.Contains(colTemp))
                        {
                            dtable.Columns.Remove(colTemp);
                        }
                    }
                    //THÊM CỘT NHÓM Ở ĐÂY, KHÔNG ĐỂ SAU PHẦN TÍNH CÔNG THỨC//
                    if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0)
                    {
                        ArrayList arr = (ArrayList)arrMaNhom.Clone();
                        for (int i = 0; i < frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count; i++)
                        {
                            string th_MaDM = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Nodes[0].Text;
                            // The detail ledger's quarter and month group columns are made int
                            // right after the split. Later formula and formatting steps then see
                            // them as numbers, and they sort numerically.
                            switch (th_MaDM)//Chuan hoa column ma_quy, ma_thang...
                            {
                                case "MA_QUY":
                                case "MA_THANG":
                                    CSupportForDR.convertColDataType(dtable, frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Name, typeof(int));
                                    break;
                            }
                            //Đổi vị trí trong danh sách dữ liệu chuẩn cho giống vĩ trí trong sổ chi tiết//
                            if (arr.Contains(th_MaDM))
                            {
                                int vitriMaDM = arr.IndexOf(th_MaDM);//vị trí của mã danh mục
                                arr.Remove(th_MaDM);
                                arr.Insert(vitriMaDM, frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes[i].Name);
                            }
                        }
                    }
                }
                #endregion
                #region Them dieu kien summary cho cac cot chia
                // The extra NKSC or LKDN column copies the summary settings of the first group
                // column. Each call appends a new row to the shared dtDKsummary, and nothing here
                // removes it again.
                if (frmRpViewer.is_bieu2_chiacot_cotLKDN == true || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    string cotGoc = tvGroup.Nodes[0].Name;
                    int viTriGoc = -1;
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == cotGoc)
                        {
                            viTriGoc = i;
                            break;
                        }
                    }
                    if (viTriGoc != -1)
                    {
                        DataRow newrow = dtDKsummary.NewRow();
                        newrow.ItemArray = dtDKsummary.Rows[viTriGoc].ItemArray;
                        if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            newrow["FIELD_ID"] = tencotPSCo_NKSC;
                        }
                        else if (Mabieu != "IN_NKSC")
                        {
                            newrow["FIELD_ID"] = tencotLKDN_b2;
                        }
                        dtDKsummary.Rows.Add(newrow);
                    }
                }
                // Every generated column numbered above 30 gets a summary row copied from the
                // group column's settings, with only FIELD_ID changed. If the group column has no
                // summary row, the copy is a fresh row of default values. Any three-character C
                // column name must parse as a number here, or the conversion throws.
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                {
                    string cotGoc = tvGroup.Nodes[0].Name;
                    DataRow rowGoc = dtDKsummary.NewRow();
                    for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                    {
                        if (dtDKsummary.Rows[i]["FIELD_ID"].ToString() == cotGoc)
                        {
                            rowGoc.ItemArray = dtDKsummary.Rows[i].ItemArray;
                            break;
                        }
                    }
                    for (int i = 0; i < dtable.Columns.Count; i++)
                    {
                        if (dtable.Columns[i].ColumnName.StartsWith("C") && dtable.Columns[i].ColumnName.Length == 3
                            && Convert.ToInt32(dtable.Columns[i].ColumnName.Substring(1)) > 30)
                        {
                            DataRow newrow = dtDKsummary.NewRow();
                            newrow.ItemArray = rowGoc.ItemArray;
                            newrow["FIELD_ID"] = dtable.Columns[i].ColumnName;
                            dtDKsummary.Rows.Add(newrow);
                        }
                    }
                }
                #endregion
                #region **************** THÊM CỘT NHÓM ********************/
                //Do column ma_nhom la column ao, phia ngoai ko hieu bang nay nen phai them o ben ngoai//
                ArrayList arrnhom = new ArrayList();
                if (Loaibieu == 2)
                {
                    // Counts descriptive columns, meaning every column that is neither a
                    // three-character C column nor an NHOM column. Missing summary fields are
                    // placed after them: with two split group columns and six descriptive ones,
                    // summary row 0 lands at ordinal 8 and row 3 at ordinal 11.
                    int junkCot = 0;//Cot khong phai c1, c2... them vao dataTable//
                    int total_arrNhom = frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count;
                    for (int i = 0; i < dtable.Columns.Count; i++)
                    {
                        if (dtable.Columns[i].ColumnName.StartsWith("C") == false || dtable.Columns[i].ColumnName.Length != 3)
                        {
                            if (dtable.Columns[i].ColumnName.StartsWith("NHOM") == false)
                            {
                                junkCot++;
                            }
                        }
                    }
                    //Them column ma_nhom//
                    for (int j = 0; j < dtDKsummary.Rows.Count; j++)
                    {
                        string colName = dtDKsummary.Rows[j]["FIELD_ID"].ToString();
                        bool isContains = false;
                        // The search starts after the split group columns, so a summary field
                        // named like one of them is still added as a separate column.
                        for (int i = total_arrNhom; i < dtable.Columns.Count; i++)
                        {
                            if (dtable.Columns[i].ColumnName == colName)
                            {
                                isContains = true;
                                break;
                            }
                        }
                        if (!isContains)
                        {
                            dtable.Columns.Add(colName);
                            if (frmRpViewer.tvGroup_NHOM_Sochitiet.Nodes.Count > 0) dtable.Columns[colName].SetOrdinal(j + total_arrNhom + junkCot);
                            else dtable.Columns[colName].SetOrdinal(j);
                            arrnhom.Add(colName);
                        }
                    }
                }
                else
                {
                    // Other report types place missing summary fields right after the tvGroup
                    // columns, at ordinal j plus the group count, so summary row 0 follows the
                    // last group column.
                    for (int j = 0; j < dtDKsummary.Rows.Count; j++)
                    {
                        string colName = dtDKsummary.Rows[j]["FIELD_ID"].ToString();
                        bool isContains = false;
                        for (int i = tvGroup.Nodes.Count; i < dtable.Columns.Count; i++)
                        {
                            if (dtable.Columns[i].ColumnName == colName)
                            {
                                isContains = true;
                                break;
                            }
                        }
                        if (!isContains)
                        {
                            dtable.Columns.Add(colName);
                            if (tvGroup.Nodes.Count > 0) dtable.Columns[colName].SetOrdinal(j + tvGroup.Nodes.Count);
                            else dtable.Columns[colName].SetOrdinal(j);
                            arrnhom.Add(colName);
                        }
                    }
                }
                #endregion
                #region So sánh số dư nợ, dư có trước khi cộng trừ nối dòng//
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    // The same comparison runs twice, with the flag true before the column
                    // formulas and false after them, so both the raw and the computed values are
                    // checked. Type 4 and 5 reports skip both passes.
                    getTableSource_daSosanh(dtDKsummary, dtable, true);
                }
                #endregion
                #region **************** ***** SO SÁNH NGANG_CỘT ********************/
                #region *****Ty gia cho chung tu nhat ky
                // Only for report code 1439250550: C01 is set to the transaction rate when it is
                // non-zero, and otherwise to the booking rate. The code reads TYGIA_TTE too, so
                // that column must be present whenever TYGIA_HT and C01 are.
                if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")//rieng chung tu nhat ky
                {
                    if (dtable.Columns.Contains("TYGIA_HT") && dtable.Columns.Contains("C01"))
                    {
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            double ss = 0;
                            if (dtable.Rows[i]["TYGIA_TTE"].ToString().Trim() != "")//TTE
                            {
                                ss = Convert.ToDouble(dtable.Rows[i]["TYGIA_TTE"].ToString().Trim());
                            }
                            if (ss == 0 && dtable.Rows[i]["TYGIA_HT"].ToString().Trim() != "")//HT
                            {
                                ss = Convert.ToDouble(dtable.Rows[i]["TYGIA_HT"].ToString().Trim());
                            }
                            dtable.Rows[i]["C01"] = ss.ToString();
                        }
                    }
                }
                #endregion
                #region ***** So sánh ngang ********************/
                // Each summary row's CONGTRUCOT formula is evaluated into its FIELD_ID column in
                // summary-row order, so a later formula can use a result written by an earlier
                // one. A formula without an operator is skipped.
                string[] arrSoSanh = { "+", "-", "*", "/" };
                ArrayList arrCooperation = new ArrayList(arrSoSanh);
                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    string strCongthuc = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                    string strCotKQ = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                    strCongthuc.Replace("(", "");//chua su dung ben ben ngoai nay//
                    strCongthuc.Replace(")", "");//chua su dung ben ben ngoai nay//
                    if (strCongthuc != "")
                    {
                        if (strCongthuc.Contains("+") || strCongthuc.Contains("-") || strCongthuc.Contains("*") || strCongthuc.Contains("/"))
                        {
                            // Operands come from splitting on the four operators, and the
                            // operators are collected in the order they appear. For "C01+C02-C03"
                            // the operands are C01, C02 and C03, and the operators are + and -.
                            string[] arrCot = strCongthuc.Split(arrSoSanh, System.StringSplitOptions.RemoveEmptyEntries);
                            string[] arrItem = new string[arrCot.Length - 1];
                            int count = 0;
                            for (int k = 0; k < strCongthuc.Length; k++)
                            {
                                if (arrCooperation.Contains(strCongthuc[k].ToString()))
                                {
                                    arrItem[count] = strCongthuc[k].ToString();
                                    count++;
                                }
                            }
                            // Operators are applied strictly left to right with no precedence:
                            // "C01+C02*C03" with 1, 2 and 3 gives (1+2)*3 = 9. A blank cell counts
                            // as 0, or as 1 when it is the divisor, and the result is stored back
                            // as text.
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                double KQ = 0;
                                for (int k = 0; k < arrCot.Length; k++)
                                {
                                    string value = dtable.Rows[j][arrCot[k].ToString().Trim()].ToString();
                                    if (k == 0)
                                    {
                                        KQ = Convert.ToDouble(value != "" ? value : "0");
                                    }
                                    else
                                    {
                                        char cong_tru_nhan = Convert.ToChar(arrItem[k - 1]);
                                        switch (cong_tru_nhan)
                                        {
                                            case '+':
                                                KQ = KQ + Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '-':
                                                KQ = KQ - Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '*':
                                                KQ = KQ * Convert.ToDouble(value != "" ? value : "0");
                                                break;
                                            case '/':
                                                KQ = KQ / Convert.ToDouble(value != "" ? value : "1");
                                                break;
                                        }
                                    }
                                }
                                dtable.Rows[j][strCotKQ] = KQ.ToString();
                            }
                        }
                    }
                }
                #endregion
                #region So sánh số dư nợ, dư có sau khi cộng trừ nối dòng//
                if (Loaibieu != 4 && Loaibieu != 5)
                {
                    getTableSource_daSosanh(dtDKsummary, dtable, false);
                }
                #endregion
                #endregion
                #region Chuyển kiểu dữ liệu
                // Descriptive NGAY_ columns are made DateTime so the sort below compares dates by
                // time rather than as text.
                for (int j = 0; j < dtable.Columns.Count; j++)
                {
                    string strColName = dtable.Columns[j].ColumnName;
                    if (strColName.Length != 3 || strColName.StartsWith("C") == false)
                    {
                        if (strColName.Length >= 5 && strColName.Substring(0, 5) == "NGAY_")
                        {
                            CSupportForDR.convertColDataType(dtable, strColName, typeof(DateTime));
                        }
                    }
                }
                #endregion
                #region **** SORT **************/
                if (strSortCol != "")
                {
                    #region **CÁC CỘT SỐ CHUYỂN SANG KIỂU SỐ ĐỂ SORT**/
                    // For the SO_NKCH template, the debit/credit flag is placed ahead of the
                    // contra account, descending. "NGAY_CTU, MA_TKDU" becomes "NGAY_CTU, NO_CO
                    // desc, MA_TKDU", and a sort without MA_TKDU gets both keys appended at the
                    // end.
                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")//cho them NO-CO-Ma TK DU vao column muon thi sap xep theo Ghi no ghi co thi tu nho den lon//
                    {
                        if (dtable.Columns.Contains("NO_CO") && dtable.Columns.Contains("MA_TKDU"))
                        {
                            if (strSortCol.Contains("MA_TKDU"))
                            {
                                strSortCol = strSortCol.Replace("MA_TKDU", "NO_CO desc, MA_TKDU");
                            }
                            else
                            {
                                strSortCol += ", NO_CO desc, MA_TKDU desc";
                            }
                        }
                    }
                    // Value columns named in arrOrderCol become Int64 so that 900 sorts before
                    // 1000. After the sort, the one-argument convertColDataType overload is
                    // applied to them again, so the formatting below sees them in that form.
                    for (int i = 0; i < dtable.Columns.Count; i++)
                    {
                        string th_colName = dtable.Columns[i].ColumnName;
                        if (th_colName.StartsWith("C") && th_colName.Length == 3 && arrOrderCol.Contains(th_colName))
                        {
                            CSupportForDR.convertColDataType(dtable, dtable.Columns[i].ColumnName, typeof(System.Int64));
                        }
                    }
                    if (dtable.Rows.Count > 0)
                    {
                        dtable = new DataView(dtable) { Sort = strSortCol }.ToTable().Copy();
                    }
                    for (int i = 0; i < arrOrderCol.Count; i++)//converttype ve kieu double//
                    {
                        if ((arrOrderCol[i].ToString()).StartsWith("C") && arrOrderCol[i].ToString().Length == 3)
                        {
                            CSupportForDR.convertColDataType(dtable, arrOrderCol[i].ToString());
                        }
                    }
                    #endregion
                }
                else if (strSortCol == "")//NKSC sap xep o day luon
                {
                    // Without a sort expression, the two journal templates are ordered by voucher
                    // type, date, number and then debit/credit, so these columns have to exist in
                    // the table.
                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH" || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                    {
                        DataView dv = new DataView(dtable);
                        string strOrderCol = "MA_CTU, NGAY_CTU, SO_CTU, NO_CO desc, MA_TNB desc";
                        dv.Sort = strOrderCol;
                        dtable = dv.ToTable().Copy();
                    }
                }
                #endregion
                #region Tinh ty gia neu la ngoai te -> thanh tien VND//
                // Converts values to the foreign currency, so 2500000 at a rate of 25000 gives
                // 100. Spaces are removed before parsing, and rates of 0 and 1 skip the step. This
                // runs before formatting because grouped strings no longer parse.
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
                                    double value1 = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (value1 / frmRpViewer.tygiaNT).ToString();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Dinh dang don vi tien USER chon//
                // Divides every value by the chosen unit, so 1500000 with a unit of 1000 gives
                // 1500. The order after the currency step means both divisions apply when both are
                // set.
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
                                    double value1 = Convert.ToDouble(value);
                                    dtable.Rows[i][j] = (value1 / frmRpViewer.donvitinh).ToString();
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Lay so du cho so theo doi tai khoan chi tiet
                // Balances are reloaded after sorting and scaling, because the running-balance
                // step below starts from the SDDK table and writes into the SDCK table.
                if (Loaibieu == 2 && Mabieu != "IN_NKSC" && Ma_MauBC != "IN_NKSC")
                {
                    dsSodu_LuyKe.Tables.Clear();
                    dsSodu_LuyKe = getDsSodu_LuyKe();
                }
                #endregion
                #region Lay so du cho so NKSC
                if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                {
                    if (tvGroup.Nodes.Count == 1 && dtable.Rows.Count > 0)
                    {
                        dsSodu_LuyKe.Tables.Clear();
                        dsSodu_LuyKe = getDsSodu_LuyKe_NKSC(arrMa, tvGroup.Nodes[0].Nodes[0].Text);
                    }
                }
                #endregion
                #region Tinh so du = dudauky + psno - psco...
                // Runs only when the balance row was found and taken out earlier. The
                // debit-movement, credit-movement and balance columns are found by lowercased
                // label or by NGUON_SL, and the search stops once all three are known.
                if (Loaibieu == 2 && cottonghop != "")
                {
                    string colPSNo = "";
                    string colPSCo = "";
                    string colSoDu = "";
                    string NoCo_sodu = "";
                    bool issodu_c1_c2_c3 = false;
                    for (int i = 0; i < dtDieukien.Rows.Count; i++)
                    {
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "ps nợ trong kỳ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "8"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "phát sinh nợ ngoại tệ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "101")
                        {
                            colPSNo = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colPSNo.Length == 2) colPSNo = colPSNo.Insert(1, "0");
                        }
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "ps có trong kỳ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "9"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "phát sinh có ngoại tệ"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "102")
                        {
                            colPSCo = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colPSCo.Length == 2) colPSCo = colPSCo.Insert(1, "0");
                        }
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư theo từng chứng từ (dư đầu kỳ nợ+, có-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "98"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư ngoại tệ theo từng chứng từ (n+c-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "103")
                        {
                            colSoDu = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colSoDu.Length == 2) colSoDu = colSoDu.Insert(1, "0");
                            NoCo_sodu = "N+C-";
                        }
                        if (dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư theo từng chứng từ (dư đầu kỳ có+, nợ-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "99"
                            || dtDieukien.Rows[i]["TEN_GOI"].ToString().ToLower() == "số dư ngoại tệ theo từng chứng từ (c+n-)"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "104")
                        {
                            colSoDu = "C" + dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                            if (colSoDu.Length == 2) colSoDu = colSoDu.Insert(1, "0");
                            NoCo_sodu = "C+N-";
                        }
                        if (dtDieukien.Rows[i]["NGUON_SL"].ToString() == "103"
                            || dtDieukien.Rows[i]["NGUON_SL"].ToString() == "104")
                            issodu_c1_c2_c3 = true;
                        if (colPSCo != "" && colPSNo != "" && colSoDu != "")
                        {
                            break;
                        }
                    }
                    string strnewColSoDu_CK_of_recent = "";
                    if (colPSCo != "" && colPSNo != "" && colSoDu != "")
                    {
                        double luyke = 0;
                        // The running balance starts from the opening value in row 0 of the SDDK
                        // table for the balance column, or from 0 when that table, row, column or
                        // value is missing.
                        if (dsSodu_LuyKe.Tables.Contains("SDDK") && dsSodu_LuyKe.Tables["SDDK"].Rows.Count > 0 && dsSodu_LuyKe.Tables["SDDK"].Columns.Contains(colSoDu)
                            && dsSodu_LuyKe.Tables["SDDK"].Rows[0][colSoDu].ToString().Trim() != "")
                        {
                            luyke = Convert.ToDouble(dsSodu_LuyKe.Tables["SDDK"].Rows[0][colSoDu].ToString().Replace(" ", ""));
                        }
                        double duCKTruoc = luyke;
                        // The balance is carried down in the final sort order. Starting at 100,
                        // with N+C- and rows of debit 50 then credit 30, the rows read 150 and
                        // 120. C+N- swaps the signs, and the last value is kept as the closing
                        // balance.
                        for (int i = 0; i < dtable.Rows.Count; i++)
                        {
                            double psNoTheoNgay = Convert.ToDouble(dtable.Rows[i][colPSNo].ToString().Trim() != "" ? dtable.Rows[i][colPSNo].ToString().Replace(" ", "") : "0");
                            double psCoTheoNgay = Convert.ToDouble(dtable.Rows[i][colPSCo].ToString().Trim() != "" ? dtable.Rows[i][colPSCo].ToString().Replace(" ", "") : "0");
                            if (NoCo_sodu == "N+C-")
                            {
                                duCKTruoc = duCKTruoc + psNoTheoNgay - psCoTheoNgay;
                            }
                            else if (NoCo_sodu == "C+N-")
                            {
                                duCKTruoc = duCKTruoc + psCoTheoNgay - psNoTheoNgay;
                            }
                            dtable.Rows[i][colSoDu] = duCKTruoc.ToString();
                            if (i == dtable.Rows.Count - 1)
                            {
                                strnewColSoDu_CK_of_recent = duCKTruoc.ToString();
                            }
                        }
                        #region Sửa cho c1=c2+c3
                        // With the foreign-currency sources 103 and 104, formulas are evaluated
                        // again because they may read the freshly computed balance. Formulas into
                        // columns numbered below the balance column are skipped: with a balance in
                        // C05, C03 is left alone and C07 is recomputed. Names that do not parse
                        // fall through and are recomputed.
                        if (issodu_c1_c2_c3)
                        {
                            string[] arrSoSanh2 = { "+", "-", "*", "/" };
                            ArrayList arrCooperation2 = new ArrayList(arrSoSanh2);
                            for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                            {
                                string strCongthuc = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                                string strCotKQ = dtDKsummary.Rows[i]["FIELD_ID"].ToString();
                                strCongthuc.Replace("(", "");//chua su dung ben ben ngoai nay//
                                strCongthuc.Replace(")", "");//chua su dung ben ben ngoai nay//
                                try
                                {
                                    if (Convert.ToInt32(colSoDu.Substring(1)) > Convert.ToInt32(strCotKQ.Substring(1)))
                                        continue;
                                }
                                catch (Exception ex) { }

                                if (strCongthuc != "")
                                {
                                    if (strCongthuc.Contains("+") || strCongthuc.Contains("-") || strCongthuc.Contains("*") || strCongthuc.Contains("/"))
                                    {
                                        string[] arrCot = strCongthuc.Split(arrSoSanh2, System.StringSplitOptions.RemoveEmptyEntries);
                                        string[] arrItem = new string[arrCot.Length - 1];
                                        int count = 0;
                                        for (int k = 0; k < strCongthuc.Length; k++)
                                        {
                                            if (arrCooperation2.Contains(strCongthuc[k].ToString()))
                                            {
                                                arrItem[count] = strCongthuc[k].ToString();
                                                count++;
                                            }
                                        }
                                        for (int j = 0; j < dtable.Rows.Count; j++)
                                        {
                                            double KQ = 0;
                                            for (int k = 0; k < arrCot.Length; k++)
                                            {
                                                string value = dtable.Rows[j][arrCot[k].ToString().Trim()].ToString();
                                                if (k == 0)
                                                {
                                                    KQ = Convert.ToDouble(value != "" ? value : "0");
                                                }
                                                else
                                                {
                                                    char cong_tru_nhan = Convert.ToChar(arrItem[k - 1]);
                                                    switch (cong_tru_nhan)
                                                    {
                                                        case '+':
                                                            KQ = KQ + Convert.ToDouble(value != "" ? value : "0");
                                                            break;
                                                        case '-':
                                                            KQ = KQ - Convert.ToDouble(value != "" ? value : "0");
                                                            break;
                                                        case '*':
                                                            KQ = KQ * Convert.ToDouble(value != "" ? value : "0");
                                                            break;
                                                        case '/':
                                                            KQ = KQ / Convert.ToDouble(value != "" ? value : "1");
                                                            break;
                                                    }
                                                }
                                            }
                                            dtable.Rows[j][strCotKQ] = KQ.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        // The closing balance of the last row overwrites the first cell of the
                        // SDCK table, so the closing figure matches the running balance shown.
                        if (dsSodu_LuyKe.Tables.Contains("SDCK") && dsSodu_LuyKe.Tables["SDCK"].Rows.Count > 0 && dsSodu_LuyKe.Tables["SDCK"].Columns.Count > 0)
                        {
                            dsSodu_LuyKe.Tables["SDCK"].Rows[0][0] = strnewColSoDu_CK_of_recent;
                        }
                    }
                }
                #endregion
                #region Xu ly ngay ghi so rong
                // This runs after the DateTime conversion. DBNull renders as an empty string, so
                // empty cells match the test and receive the fixed date instead of staying null.
                if (dtable.Columns.Contains("NGAY_CTGS"))
                {
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        if (dtable.Rows[i]["NGAY_CTGS"].ToString() == "")
                        {
                            dtable.Rows[i]["NGAY_CTGS"] = "1/1/1000 12:00:00 AM";
                        }
                    }
                }
                #endregion
                #region Gán vào dtBangsolieu cho hàm summary//
                // The copy is taken before number formatting, so the summary code gets plain
                // numeric text rather than grouped strings.
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    dtBangsolieu = dtable.Copy();
                }
                #endregion
                #region Format so
                // Every non-empty three-character C value must parse as a double and is replaced
                // by its grouped string. For report code 1439250550, columns C01, C02, C04 and C06
                // are left as they are.
                for (int i = 0; i < dtable.Rows.Count; i++)
                {
                    double chuyen_ve_so = 0;
                    for (int j = 0; j < dtable.Columns.Count; j++)
                    {
                        if ((Mabieu == "1439250550" || Ma_MauBC == "1439250550") && dtable.Rows[i][j].ToString() != "")//rieng chung tu nhat ky
                        {
                            if (dtable.Columns[j].ColumnName == "C01" || dtable.Columns[j].ColumnName == "C02"
                                || dtable.Columns[j].ColumnName == "C04" || dtable.Columns[j].ColumnName == "C06"
                                || dtable.Columns[j].ColumnName.Length != 3 || dtable.Columns[j].ColumnName.StartsWith("C") == false)
                                continue;
                            chuyen_ve_so = Convert.ToDouble(dtable.Rows[i][j].ToString());
                            dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(chuyen_ve_so, false);
                        }
                        else
                        {
                            if (Mabieu != "1439250550" && dtable.Rows[i][j].ToString() != "" && dtable.Columns[j].ColumnName.Length == 3 && dtable.Columns[j].ColumnName.StartsWith("C"))
                            {
                                chuyen_ve_so = Convert.ToDouble(dtable.Rows[i][j].ToString());
                                dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(chuyen_ve_so, false);
                            }
                        }
                    }
                }
                #endregion
                #region Dat them cot vao
                // Every column listed in arrAllCols that does not start with NHOM or C is added
                // when missing and filled with a single space. Names starting with C are skipped
                // even when they are not value columns.
                for (int i = 0; i < arrAllCols.Count; i++)
                {
                    string th_colName = arrAllCols[i].ToString();
                    if (th_colName.StartsWith("NHOM") == false && th_colName.StartsWith("C") == false)
                    {
                        bool isExitsCol = false;
                        for (int j = 0; j < dtable.Columns.Count; j++)
                        {
                            if (dtable.Columns[j].ColumnName == th_colName)
                            {
                                isExitsCol = true;
                                break;
                            }
                        }
                        if (!isExitsCol)
                        {
                            dtable.Columns.Add(th_colName);
                            for (int j = 0; j < dtable.Rows.Count; j++)
                            {
                                dtable.Rows[j][th_colName] = " ";
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends up here. The message is shown, and whatever
                // dtable held at that moment is returned, possibly only partly processed.
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return dtable;
            }
            return dtable;
        }

        /// <summary>
        /// Hàm lấy câu select theo điều kiện lọc trong 1 bảng query tổng hợp
        /// </summary>
        /// <param name="dtDieukien"></param>
        /// <param name="index"></param>
        /// <param name="strAndWhere"></param>
        /// <param name="arrMaNhom"></param>
        /// <returns></returns>
        public string getStrSelectDieukien(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom)
        {
            // Builds the SELECT for one condition row. Its shape is detail columns, then group
            // codes, then a signed sum as "Cxx", taken from the view with a WHERE of 1=1 plus
            // filters and ending in a group by. arrMaNhom is cloned because the in-memory MA_TK
            // case below removes an entry, which must not change the caller's list.
            ArrayList arrMaNhom_temp = (ArrayList)arrMaNhom.Clone();
            string sql = "";
            string SoTienStr = "SO_TIEN";
            try
            {
                DataRow row = dtDieukien.Rows[index];
                if (row != null)
                {
                    
                    string maLoaiDT_NO = "";
                    #region check nếu thêm ngày thì đổi khác đi, hiệu quả
                    // A debit condition on Empty(ngay_ctu) that carries an MA_LOAIDT is rewritten
                    // in the row itself, so the change stays in dtDieukien. It switches to the _NO
                    // time key and clears MA_LOAIDT. The key must exist in HtDateFilterString,
                    // because a missing key gives null and the ToString call throws.
                    if (row["THOI_GIAN"].ToString().Trim() == "Empty(ngay_ctu)" 
                    && row["NO_CO"].ToString().Trim() == "N" 
                    && row["MA_LOAIDT"].ToString().Trim() != "")
                    {
                        row["THOI_GIAN"] = "Empty(ngay_ctu)_NO";
                        // The cleared type code is kept only when the time template has an
                        // @maloaidt@ placeholder. It is then put into the date filter instead of
                        // being filtered by getStrFilterByMaDM.
                        if (HtDateFilterString["Empty(ngay_ctu)_NO"].ToString().Contains("@maloaidt@"))
                        {
                            maLoaiDT_NO = row["MA_LOAIDT"].ToString();
                        }
                        row["MA_LOAIDT"] = "";
                    }
                    #endregion
                    ////
                    string maTKNO = "", maTKCO = "";
                    // A debit condition reads TK_NO as its own account and TK_CO as the contra
                    // account, and a credit condition swaps them. Any other NO_CO leaves both
                    // empty, so no account filters are added below.
                    if (row["NO_CO"].ToString() == "N")
                    {
                        maTKNO = "TK_NO";
                        maTKCO = "TK_CO";
                    }
                    else if (row["NO_CO"].ToString() == "C")
                    {
                        maTKNO = "TK_CO";
                        maTKCO = "TK_NO";
                    }

                    //Select
                    string strSelectChinh = "";
                    if (arrMaNhom_temp.Contains("MA_TK"))
                    {
                        strSelectChinh += "\"" + maTKNO + "\" as \"MA_TK\", ";
                    }
                    if (arrMaNhom_temp.Contains("MA_TKDU"))
                    {
                        strSelectChinh += "\"" + maTKCO + "\" as \"MA_TKDU\", ";
                    }
                    // Other group codes are read from side-specific columns: "MA_DT" becomes
                    // "DT_NO" as "MA_DT" on the debit side and "DT_CO" on the credit side. The
                    // database path wraps them in CASE so that nulls group together with empty
                    // strings.
                    for (int i = 0; i < arrMaNhom_temp.Count; i++)
                    {
                        string ten_ma_Nhom = arrMaNhom_temp[i].ToString();
                        if (ten_ma_Nhom != "MA_TK" && ten_ma_Nhom != "MA_TKDU" && frmRpViewer.arrMaDMChuan2.Contains(ten_ma_Nhom) == false)
                        {
                            if (row["NO_CO"].ToString() == "N")
                            {
                                if (frmRpViewer.sudung_QueryADataset == true)
                                {
                                    strSelectChinh = strSelectChinh + "\"" + ten_ma_Nhom.Substring(3) + "_NO\" as \"" + ten_ma_Nhom + "\", ";
                                }
                                else
                                {
                                    strSelectChinh = strSelectChinh + "CASE WHEN \"" + ten_ma_Nhom.Substring(3) + "_NO\" is null THEN '' ELSE \"" + ten_ma_Nhom.Substring(3) + "_NO\" END as \"" + ten_ma_Nhom + "\", ";
                                }
                            }
                            else if (row["NO_CO"].ToString() == "C")
                            {
                                if (frmRpViewer.sudung_QueryADataset == true)
                                {
                                    strSelectChinh = strSelectChinh + "\"" + ten_ma_Nhom.Substring(3) + "_CO\" as \"" + ten_ma_Nhom + "\", ";
                                }
                                else
                                {
                                    strSelectChinh = strSelectChinh + "CASE WHEN \"" + ten_ma_Nhom.Substring(3) + "_CO\" is null THEN '' ELSE \"" + ten_ma_Nhom.Substring(3) + "_CO\" END as \"" + ten_ma_Nhom + "\", ";
                                }
                            }
                        }
                        else if (ten_ma_Nhom != "MA_TK" && ten_ma_Nhom != "MA_TKDU" && frmRpViewer.arrMaDMChuan2.Contains(ten_ma_Nhom))//danh muc chuan 2//
                        {
                            // Standard-2 codes have no debit or credit variant and are selected
                            // under their own name.
                            if (frmRpViewer.sudung_QueryADataset == true)
                            {
                                strSelectChinh = strSelectChinh + "\"" + ten_ma_Nhom + "\", ";
                            }
                            else
                            {
                                strSelectChinh = strSelectChinh + "CASE WHEN \"" + ten_ma_Nhom + "\" is null THEN '' ELSE \"" + ten_ma_Nhom + "\" END as \"" + ten_ma_Nhom + "\", ";
                            }
                        }

                    }

                    //Số lượng ngoại tệ//
                    if (row["DBFS_SL"].ToString() == "SL_NTE")
                    {
                        // Quantity conditions sum LUONG_NTE and keep only positive quantities.
                        // strAndWhere is this method's own copy, so the extra filter applies to
                        // this query alone.
                        SoTienStr = "LUONG_NTE";
                        strAndWhere += " and (\"LUONG_NTE\" is not null and \"LUONG_NTE\" > 0) ";
                    }
                    else
                    {
                        SoTienStr = "SO_TIEN";
                    }
                    string strSum = "";
                    // CONG_TRU "1" negates the sum, so a sum of 300 comes back as -300 and is
                    // subtracted when the union rows are summed.
                    if (row["CONG_TRU"].ToString() == "0")//Neu lay cong
                    {
                        strSum = "sum(\"" + SoTienStr + "\")";
                    }
                    else if (row["CONG_TRU"].ToString() == "1")
                    {
                        strSum = "0-sum(\"" + SoTienStr + "\")";
                    }
                    // The alias is padded the same way as the table names, so column 5 is returned
                    // as C05.
                    string strCot = row["COLUMNS_ID"].ToString();
                    if (strCot.Length == 1)
                    {
                        strCot = "0" + strCot;
                    }
                    //
                    string there_is_duyet_ctu = "";
                    // The approval flags are compared to 1 for the in-memory table and to true for
                    // the database, matching how each source stores them.
                    if (frmRpViewer.Use_DUYET_CTU == true)//Loc chung tu da duyet
                    {
                        if (frmRpViewer.sudung_QueryADataset == true)
                        {
                            there_is_duyet_ctu = " and \"DA_DUYET\" = 1 ";
                        }
                        else
                        {
                            there_is_duyet_ctu = " and \"DA_DUYET\" = true ";
                        }
                    }
                    string kiem_tra_ttkb = "";
                    if (row["DUYET_TTKB"].ToString().ToLower() == "true")
                    {
                        if (frmRpViewer.sudung_QueryADataset == true)
                        {
                            kiem_tra_ttkb = " and \"DUYET_TTKB\" = 1 ";
                        }
                        else
                        {
                            kiem_tra_ttkb = " and \"DUYET_TTKB\" = true ";
                        }
                    }
                    //
                    string select_ctu = "";
                    string group_by_select = "";
                    // Detail reports select and group by voucher identity, so each voucher line
                    // stays a separate row. Condition tables whose name starts with SoDu or LuyKe
                    // are excluded, which keeps balance queries aggregated.
                    if (Loaibieu == 2 && dtDieukien.TableName.StartsWith("SoDu") == false && dtDieukien.TableName.StartsWith("LuyKe") == false)
                    {
                        #region chi tiet
                        select_ctu = "\"CTKT_ID\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"DIEN_GIAI\", ";
                        group_by_select = "\"CTKT_ID\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\", \"NGAY_HT\", \"DIEN_GIAI\", ";
                        // The contra account comes from the opposite side: TK_CO for debit
                        // conditions and TK_NO otherwise, while SO_NKCH uses MA_TK. The in-memory
                        // group by needs the source column, and Substring(1, 5) of the fragment
                        // takes TK_CO, TK_NO or MA_TK from inside the quotes.
                        if (this.arrSelectedCols.Contains("MA_TKDU"))
                        {
                            string temp = "\"TK_NO\" as \"MA_TKDU\", ";
                            if (row["NO_CO"].ToString() == "N")
                            {
                                temp = "\"TK_CO\" as \"MA_TKDU\", ";
                            }
                            if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                            {
                                temp = "\"MA_TK\" as \"MA_TKDU\", ";
                            }
                            select_ctu += temp;
                            //Nhom theo cot goc cua MA_TKDU//
                            if (frmRpViewer.sudung_QueryADataset == true)
                            {
                                group_by_select = group_by_select + "\"" + temp.Substring(1, 5) + "\", ";
                            }
                            else
                            {
                                group_by_select += "\"MA_TKDU\", ";
                            }
                        }
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH" || Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                        {
                            select_ctu += "\"NO_CO\", \"MA_TNB\", ";
                            group_by_select += "\"NO_CO\", \"MA_TNB\", ";
                        }
                        if (this.arrSelectedCols.Contains("TK_NO") && this.arrSelectedCols.Contains("TK_CO"))
                        {
                            select_ctu += "\"TK_NO\", \"TK_CO\", ";
                            group_by_select += "\"TK_NO\", \"TK_CO\", ";
                        }

                        if ((this.arrSelectedCols.Contains("SO_CTGS") || this.arrSelectedCols.Contains("NGAY_CTGS")))
                        {
                            select_ctu += "\"SO_CTGS\", \"NGAY_CTGS\", ";
                            group_by_select += "\"SO_CTGS\", \"NGAY_CTGS\", ";
                        }

                        if (this.arrSelectedCols.Contains("SO_CTU_NO") || this.arrSelectedCols.Contains("SO_CTU_CO"))
                        {
                            // Voucher numbers are split by side into two columns. In memory the
                            // CASE expressions themselves are grouped; the database groups by
                            // their aliases.
                            select_ctu += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_NO\", " + "CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_CO\", ";
                            if (frmRpViewer.sudung_QueryADataset == true)
                            {
                                group_by_select = group_by_select + "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END, " + "CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END, ";
                            }
                            else
                            {
                                group_by_select += "\"SO_CTU_NO\", \"SO_CTU_CO\", ";
                            }
                        }
                        #endregion
                    }
                    //
                    string dieu_kien_so_sanh = "";
                    #region  So sánh trong lúc select số dư
                    // A SO_SANH value such as "> 0" becomes a condition on the summed amount
                    // column, here SO_TIEN > 0. Text without >, < or = is ignored.
                    string strSoSanh = row["SO_SANH"].ToString().Trim();
                    if (strSoSanh != "" && strSoSanh.IndexOfAny(new char[] { '>', '<', '=' }) >= 0)
                    {
                        dieu_kien_so_sanh = " and " + "\"" + SoTienStr + "\" " + strSoSanh + " ";
                    }
                    #endregion
                    //
                    if (dtDieukien.TableName.StartsWith("SoDu") == false && dtDieukien.TableName.StartsWith("LuyKe") == false)
                    {
                        // Currency columns are added for detail reports and whenever one of them
                        // is selected. Balance tables receive MA_NTE and TYGIA_HT only for report
                        // code 1439250550.
                        if (Loaibieu == 2 || this.arrSelectedCols.Contains("MA_NTE") || this.arrSelectedCols.Contains("TYGIA_TTE") || this.arrSelectedCols.Contains("TYGIA_HT"))
                        {
                            select_ctu = select_ctu + "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                            group_by_select = group_by_select + "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                        }
                    }
                    else if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")//so nhat ky: xem ty gia HT cho so du
                    {
                        select_ctu = select_ctu + "\"MA_NTE\", \"TYGIA_HT\", ";
                        group_by_select = group_by_select + "\"MA_NTE\", \"TYGIA_HT\", ";
                    }
                    //
                    string from_table = "";
                    // The in-memory source is dtView, or dtFunctionView when grouping by quarter
                    // or month. SO_NKCH always uses dtView and is limited to this row's
                    // debit/credit side.
                    if (frmRpViewer.sudung_QueryADataset == true)
                    {
                        from_table = "\"dtView\"";
                        if (arrMaNhom_temp.Contains("MA_QUY") || arrMaNhom_temp.Contains("MA_THANG"))
                        {
                            from_table = "dtFunctionView";
                        }
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                        {
                            from_table = "\"dtView\"";
                            strAndWhere = strAndWhere + " and \"NO_CO\" = '" + escapeSqlLiteral(row["NO_CO"].ToString()) + "'";
                        }
                    }
                    else
                    {
                        from_table = "\"VW_SLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB\"";
                        if (arrMaNhom_temp.Contains("MA_QUY") || arrMaNhom_temp.Contains("MA_THANG"))
                        {
                            // The database path reads from a function when grouping by quarter or
                            // month, passing the report year and the template code with its quotes
                            // doubled.
                            from_table = "getSLGOC_SODU_DKY_DT_LK_NTN_MUC_NNVON_NCPHI_TKNB(" + IFS2008_Controls.frmParent.m_strNamBC + ", '" + ("" + Ma_MauBC).Replace("'", "''") + "')";
                        }
                        if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")
                        {
                            from_table = "\"VW_for_Report_NKCHUNG\"";
                            strAndWhere = strAndWhere + " and \"NO_CO\" = '" + escapeSqlLiteral(row["NO_CO"].ToString()) + "'";
                        }

                    }
                    // NKSC rows are always limited to the condition's own debit/credit side, so
                    // the debit and credit halves of an entry land in separate queries.
                    if (Mabieu == "IN_NKSC" || Ma_MauBC == "IN_NKSC")
                    {
                        strAndWhere = strAndWhere + " and \"NO_CO\" = '" + escapeSqlLiteral(row["NO_CO"].ToString()) + "'";
                    }

                    #region MS0164
                    string strWhenGetArises_byDateFilter = "";
                    if (row["THOI_GIAN"].ToString().Trim() != "")
                    {
                        // The time key is looked up in HtDateFilterString, and an unknown key adds
                        // no date filter. For TTKB conditions every NGAY_HT in the fragment
                        // becomes NGAY_TTKB, except in SO_NKCH.
                        if (HtDateFilterString.ContainsKey(row["THOI_GIAN"].ToString()))
                        {
                            strWhenGetArises_byDateFilter = HtDateFilterString[row["THOI_GIAN"].ToString()].ToString();
                            if (maLoaiDT_NO != "") strWhenGetArises_byDateFilter = strWhenGetArises_byDateFilter.Replace("@maloaidt@", maLoaiDT_NO);
                            if (row["DBFS_SL"].ToString() == "TTKB" && Mabieu != "SO_NKCH" && Ma_MauBC != "SO_NKCH")
                            {
                                strWhenGetArises_byDateFilter = strWhenGetArises_byDateFilter.Replace("NGAY_HT", "NGAY_TTKB");
                            }
                        }
                    }
                    // SO_CTGS drops the date filter altogether, while SDK_CTGS moves it from the
                    // booking date to the ledger-voucher date.
                    if (Mabieu == "SO_CTGS" || Ma_MauBC == "SO_CTGS")
                    {
                        strWhenGetArises_byDateFilter = "";
                    }
                    #endregion MS0164
                    if (Mabieu == "SDK_CTGS" || Ma_MauBC == "SDK_CTGS")
                    {
                        //Do tham chieu voi cot ghi so
                        strWhenGetArises_byDateFilter = strWhenGetArises_byDateFilter.Replace("NGAY_HT", "NGAY_CTGS");
                    }
                    // "where 1=1" lets every filter that follows start with " and", including the
                    // account and dimension filters appended after this line, all of which come
                    // before the group by.
                    sql = "Select " + select_ctu + strSelectChinh + strSum + " as \"C" + strCot + "\" from " + from_table +
                          " where 1=1 " + strAndWhere + there_is_duyet_ctu + kiem_tra_ttkb + dieu_kien_so_sanh + strWhenGetArises_byDateFilter;
                    if (Mabieu == "SO_NKCH" || Ma_MauBC == "SO_NKCH")//Riêng trường hợp này lọc theo MA_TK
                    {
                        // SO_NKCH reads from a view with a single MA_TK column, so both account
                        // filters target that column.
                        if (maTKNO != "") maTKNO = "MA_TK";
                        if (maTKCO != "") maTKCO = "MA_TK";
                    }
                    // MA_TK holds a comma list of prefixes. "111, 112" becomes ("TK_NO" like
                    // '111%' or "TK_NO" like '112%'), which also matches sub-accounts. "[empty]"
                    // matches null or empty, and "(NOT)1111" becomes not like '1111%'. Spaces are
                    // removed and every entry is joined with or.
                    if (row["MA_TK"].ToString() != "" && maTKNO != "")
                    {
                        ArrayList arr = splitStringByComma(row["MA_TK"].ToString());
                        string strgan = "";
                        if (row["MA_TK"].ToString() == "[empty]")
                        {
                            strgan = " and (\"" + maTKNO + "\" is null or \"" + maTKNO + "\" = ''";
                        }
                        else
                        {
                            //dung like de lay ca cac tai khoan chi tiet
                            string tentk_dau = arr[0].ToString().Replace(" ", "");
                            if (tentk_dau.ToUpper().Contains("(NOT)"))
                            {
                                strgan = " and (\"" + maTKNO + "\" not like '" + escapeSqlLiteral(tentk_dau.Substring("(NOT)".Length)) + "%'";
                            }
                            else
                            {
                                strgan = " and (\"" + maTKNO + "\" like '" + escapeSqlLiteral(tentk_dau) + "%'";
                            }
                        }
                        if (arr.Count > 1)
                        {
                            for (int i = 1; i < arr.Count; i++)
                            {
                                string tentk_noi = arr[i].ToString().Replace(" ", "");
                                if (tentk_noi.ToUpper().Contains("(NOT)"))
                                {
                                    strgan = strgan + " or \"" + maTKNO + "\" not like '" + escapeSqlLiteral(tentk_noi.Substring("(NOT)".Length)) + "%'";
                                }
                                else
                                {
                                    strgan = strgan + " or \"" + maTKNO + "\" like '" + escapeSqlLiteral(tentk_noi) + "%'";
                                }
                            }
                        }
                        strgan = strgan + ")";
                        sql = sql + strgan;
                    }
                    if (row["MA_TKDU"].ToString() != "" && maTKCO != "")
                    {
                        ArrayList arr = splitStringByComma(row["MA_TKDU"].ToString());
                        string strgan = "";
                        // PHU_DINH must read "True" or "False"; empty text throws, and the catch
                        // then returns the SQL built so far. When it is false, the contra prefixes
                        // are joined with or. When it is true, each prefix becomes a not like and
                        // they are joined with and, so "331,333" excludes both.
                        if (Convert.ToBoolean(row["PHU_DINH"].ToString()) == false)
                        {
                            if (row["MA_TKDU"].ToString() == "[empty]")
                            {
                                strgan = " and (\"" + maTKCO + "\" is null or \"" + maTKCO + "\" = ''";
                            }
                            else
                            {
                                strgan = " and (\"" + maTKCO + "\" like '" + escapeSqlLiteral(arr[0].ToString().Trim()) + "%'";
                            }
                            if (arr.Count > 1)
                            {
                                for (int i = 1; i < arr.Count; i++)
                                {
                                    strgan = strgan + " or \"" + maTKCO + "\" like '" + escapeSqlLiteral(arr[i].ToString().Trim()) + "%'";
                                }
                            }
                        }
                        else if (Convert.ToBoolean(row["PHU_DINH"].ToString()) == true)
                        {
                            if (row["MA_TKDU"].ToString() == "[empty]")
                            {
                                strgan = " and (\"" + maTKCO + "\" is null or \"" + maTKCO + "\" = ''";
                            }
                            else
                            {
                                strgan = " and (\"" + maTKCO + "\" not like '" + escapeSqlLiteral(arr[0].ToString().Trim()) + "%'";
                            }
                            if (arr.Count > 1)
                            {
                                for (int i = 1; i < arr.Count; i++)
                                {
                                    strgan = strgan + " and \"" + maTKCO + "\" not like '" + escapeSqlLiteral(arr[i].ToString().Trim()) + "%'";
                                }
                            }
                        }
                        strgan = strgan + ")";
                        sql = sql + strgan;
                    }
                    #region Cho dieu kien cac ma DM chuan 1
                    // Standard-1 dimensions other than the two account codes are filtered by this
                    // row's value and side through getStrFilterByMaDM, but only where dtDieukien
                    // has a column of that name.
                    ArrayList arrma_temp = (ArrayList)frmRpViewer.arrMaDMChuan1.Clone();
                    arrma_temp.Remove("MA_TK");
                    arrma_temp.Remove("MA_TKDU");
                    #endregion
                    #region Cho dieu kien cac ma DM chuan 2
                    ArrayList arrma_DMChuan2_temp = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
                    #endregion
                    #region Tinh them dk WHERE cho dk theo ban chuan 1
                    for (int i = 0; i < arrma_temp.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrma_temp[i].ToString()))
                        {
                            sql = sql + getStrFilterByMaDM(arrma_temp[i].ToString(), row[arrma_temp[i].ToString()].ToString(), row["NO_CO"].ToString());
                        }
                    }
                    #endregion
                    #region Tinh them dk WHERE cho dk theo ban chuan 2
                    if (frmRpViewer.arrMaDMChuan2.Count > 0)
                    {
                        for (int i = 0; i < arrma_DMChuan2_temp.Count; i++)
                        {
                            if (dtDieukien.Columns.Contains(arrma_DMChuan2_temp[i].ToString()))
                            {
                                // Standard-2 dimensions are filtered the same way but with no
                                // side, since they have no debit or credit variant.
                                sql = sql + getStrFilterByMaDM(arrma_DMChuan2_temp[i].ToString(), row[arrma_DMChuan2_temp[i].ToString()].ToString(), "");
                            }
                        }

                    }
                    #endregion
                    #region group by
                    string group_by_main = "";
                    if (frmRpViewer.sudung_QueryADataset == true)
                    {
                        #region MS0161
                        // In memory, when MA_TK is the only group code and the account was
                        // selected under that alias, it is removed from the grouping list and
                        // strSelectChinh is cleared. The group by below is then built from the
                        // detail columns alone.
                        if (sql.Contains("\"TK_CO\" as \"MA_TK\"") || sql.Contains("\"TK_NO\" as \"MA_TK\""))
                        {
                            if (arrMaNhom_temp.Count == 1 && arrMaNhom_temp.Contains("MA_TK"))
                            {
                                arrMaNhom_temp.Remove("MA_TK");
                                strSelectChinh = "";
                            }
                        }
                        #endregion
                        // In memory the group by names the source columns, such as DT_NO, while
                        // the database groups by the alias names selected above.
                        for (int i = 0; i < arrMaNhom_temp.Count; i++)
                        {
                            string ten_ma_Nhom = arrMaNhom_temp[i].ToString();
                            if (frmRpViewer.arrMaDMChuan2.Contains(ten_ma_Nhom) == false)
                            {
                                if (row["NO_CO"].ToString() == "N")
                                {
                                    group_by_main = group_by_main + "\"" + ten_ma_Nhom.Substring(3) + "_NO\", ";
                                }
                                else if (row["NO_CO"].ToString() == "C")
                                {
                                    group_by_main = group_by_main + "\"" + ten_ma_Nhom.Substring(3) + "_CO\", ";
                                }
                            }
                            else if (frmRpViewer.arrMaDMChuan2.Contains(ten_ma_Nhom))
                            {
                                group_by_main = group_by_main + "\"" + ten_ma_Nhom + "\", ";
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < arrMaNhom_temp.Count; i++)
                        {
                            group_by_main = group_by_main + "\"" + arrMaNhom_temp[i].ToString() + "\", ";
                        }
                    }
                    // The trailing separator is removed from both lists, so the group by clause
                    // can be joined from them with a single ", " in between.
                    if (group_by_main.EndsWith(", ")) group_by_main = group_by_main.Substring(0, group_by_main.Length - ", ".Length);
                    if (frmRpViewer.sudung_QueryADataset)
                    {
                        if (group_by_main.Contains("MA_TK")) group_by_main = group_by_main.Replace("MA_TK", maTKNO);
                        if (group_by_main.Contains("MA_TKDU")) group_by_main = group_by_main.Replace("MA_TKDU", maTKCO);
                    }
                    #endregion
                    if (group_by_select.EndsWith(", ")) group_by_select = group_by_select.Substring(0, group_by_select.Length - ", ".Length);
                    // A group by is only added when something besides the sum is selected. The
                    // group codes come first, followed by the detail columns.
                    if (strSelectChinh != "" || group_by_select != "")
                    {
                        sql = sql + " group by ";
                        if (strSelectChinh != "") sql = sql + group_by_main;
                        if (group_by_select != "" && strSelectChinh != "") sql = sql + ", " + group_by_select;
                        else if (group_by_select != "" && strSelectChinh == "") sql = sql + group_by_select;
                    }
                }
                if (frmRpViewer.sudung_QueryADataset == true)
                {
                    // The in-memory query engine takes bare names, so every double quote is
                    // removed, turning "SO_TIEN" into SO_TIEN.
                    sql = sql.Replace("\"", "");
                }
            }
            catch (Exception ex)
            {
                // On error the message is shown and the SQL built so far is returned, which may be
                // empty or lack its group by.
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
            }
            return sql;
        }

        /// <summary>
        /// Hàm union nhiều bảng lại với nhau
        /// </summary>
        public DataTable joinDataTables(DataSet ds_input)
        {
            // Merges tables that share the same leading key columns. The result has the key
            // columns of the first table, then the last column of each table in order, so
            // T1(MA_TK, C01) and T2(MA_TK, C02) give MA_TK, C01, C02. Every column is added
            // untyped, so all values come out as text. An empty DataSet throws on Tables[0] and
            // returns the empty table.
            DataTable dtable = new DataTable();
            try
            {
                string colMa = ds_input.Tables[0].Columns[0].ColumnName;
                string colDien_giyai = ds_input.Tables[0].Columns[1].ColumnName;
                //add column tai do chuan//
                for (int i = 0; i < ds_input.Tables[0].Columns.Count - 1; i++)
                {
                    // The first table alone fixes the key layout; later tables are matched by
                    // position, and their column names are not checked.
                    dtable.Columns.Add(ds_input.Tables[0].Columns[i].ColumnName);
                }
                //tao dk join
                ArrayList listColumnName = new ArrayList();
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    listColumnName.Add(ds_input.Tables[i].Columns[ds_input.Tables[i].Columns.Count - 1].ColumnName);
                }
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    dtable.Columns.Add(listColumnName[i].ToString());
                }
                //add row value
                ArrayList listKey = new ArrayList();
                object[] arrObj = null;
                string strkey = "";
                // Every row of the first table is added, even when its key repeats. Later tables
                // add only keys not seen yet. The key is the cells' text joined with no separator,
                // and one array is reused because Rows.Add copies its values into a new row.
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    if (i == 0)
                    {
                        arrObj = new object[ds_input.Tables[0].Columns.Count - 1];
                    }
                    for (int j = 0; j < ds_input.Tables[i].Rows.Count; j++)
                    {
                        strkey = "";
                        if (i == 0)
                        {
                            for (int k = 0; k < ds_input.Tables[0].Columns.Count - 1; k++)
                            {
                                arrObj[k] = ds_input.Tables[0].Rows[j][k];
                                strkey += ds_input.Tables[0].Rows[j][k];
                            }
                            // Rows from 111→5 and 112→7 in T1, and from 112→3 and 131→4 in T2,
                            // give three rows: 111, 112 and 131. Their values are filled in below.
                            dtable.Rows.Add(arrObj);
                            listKey.Add(strkey);
                        }
                        else
                        {
                            strkey = "";
                            for (int k = 0; k < ds_input.Tables[i].Columns.Count - 1; k++)
                            {
                                arrObj[k] = ds_input.Tables[i].Rows[j][k];
                                strkey += ds_input.Tables[i].Rows[j][k];
                            }
                            if (!listKey.Contains(strkey))
                            {
                                dtable.Rows.Add(arrObj);
                                listKey.Add(strkey);
                            }
                        }
                    }
                }

                strkey = "";
                int kcap = 0;
                // Each row's key is rebuilt and looked up once per source table, with kcap walking
                // the value columns in table order. For 112 the values are C01 = 7 and C02 = 3,
                // while 111 gets an empty C02 and 131 an empty C01.
                for (int i = 0; i < dtable.Rows.Count; i++)
                {
                    strkey = "";
                    for (int j = 0; j < ds_input.Tables[0].Columns.Count - 1; j++)
                    {
                        strkey = strkey + dtable.Rows[i][j];
                    }
                    for (int j = ds_input.Tables[0].Columns.Count - 1; j < dtable.Columns.Count; j++)
                    {
                        dtable.Rows[i][listColumnName[kcap].ToString()] = setValueCellfromTable(strkey, kcap, ds_input);
                        kcap++;
                    }
                    kcap = 0;
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.Message, alertStyle.Modern);
                return dtable;
            }
            return dtable;
        }

        /// <summary>
        ///Hàm lấy giá trị cột số liệu của bảng thứ indexTable theo khoá dòng
        /// </summary>
        private string setValueCellfromTable(string valueMa, int indexTable, DataSet ds)
        {
            // Finds the first row of the table at indexTable whose joined key text matches, and
            // returns its last column as text, with DBNull giving "". Key width comes from the
            // first table, and "" is returned when nothing matches. Each call scans every row, so
            // a full join takes rows times tables times rows steps.
            string strkey = "";
            for (int i = 0; i < ds.Tables[indexTable].Rows.Count; i++)
            {
                strkey = "";
                for (int j = 0; j < ds.Tables[0].Columns.Count - 1; j++)
                {
                    strkey = strkey + ds.Tables[indexTable].Rows[i][j];
                }
                if (strkey.Equals(valueMa))
                {
                    return ds.Tables[indexTable].Rows[i][ds.Tables[indexTable].Columns.Count - 1].ToString();
                }
            }
            return "";

        }

        /// <summary>
        /// Nhân đôi dấu nháy đơn để đặt giá trị vào chuỗi ký tự SQL
        /// </summary>
        private static string escapeSqlLiteral(string value)
        {
            // Prepending "" turns a null into an empty string. Each single quote is doubled so the
            // value can sit inside a quoted SQL literal, so a'b becomes a''b.
            return ("" + value).Replace("'", "''");
        }
    }
}
