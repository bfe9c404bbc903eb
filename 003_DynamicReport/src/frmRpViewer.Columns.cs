/*
 * Extends the report's column-definition table dtableCols for a few report codes, adding one
 * column row per account group value read from the VW_Total_KTCB view. Each branch runs one SQL
 * query, collects the distinct LOAI values in query order, then clones an existing row of
 * dtableCols as a template for each new column. It overwrites FIELD_ID with the next sequential
 * code and sets FIELD_CAP and, in some branches, GRP1_CAP. The changed table is then assigned to
 * CDataSourceForDR.dtableCols, so the form and that holder share the same DataTable instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using WELTADOR;

using System.Collections;
using DynamicReport;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
namespace DynamicReport
{
    public partial class frmRpViewer : frmDReport_Parent
    {
        #region GenColumns
        /// <summary>
        /// Mabieu picks the branch by exact, case-sensitive string match. The branches are
        /// independent ifs on distinct literals, so at most one runs. For any other code,
        /// dtableCols is left untouched and CDataSourceForDR.dtableCols is not assigned.
        /// </summary>
        private void GendtableCols(String Mabieu)
        {
            #region BCQT

            // Both codes share one layout. Existing grouped columns are dropped, then for each
            // LOAI the code adds a header column captioned TỔNG SỐ followed by one column per
            // LOAIKHOAN, all tagged with that LOAI in GRP1_CAP.
            if (Mabieu == "01_BCQT" || Mabieu == "01_BCQT_DP")
            {
                // Each CASE takes the _NO column when it is non-null and otherwise the _CO column.
                // The GROUP BY makes each (LOAI, LOAIKHOAN) pair appear once, and the ORDER BY
                // keeps rows of the same LOAI together.
                string strSQlLOAIKHOAN = "select  (case when( \"LOAI_NO\" is not null ) then \"LOAI_NO\" else \"LOAI_CO\" end) as \"LOAI\" " +
                                            " ,(case when( \"LOAIKHOAN_NO\" is not null ) then \"LOAIKHOAN_NO\" else \"LOAIKHOAN_CO\" end) as \"LOAIKHOAN\" " +
                                            " from \"VW_Total_KTCB\"  group by \"LOAI\",\"LOAIKHOAN\" order by \"LOAI\",\"LOAIKHOAN\"";

                DataTable dLoaiKhoan = supportDR.m_getData.GetDataTableBySql(strSQlLOAIKHOAN);
                // Holds each distinct trimmed LOAI once, in the order the query returned it. This
                // list drives the outer loop that creates the column groups.
                ArrayList listLoaikhoan = new ArrayList();

                for (int i = 0; i < dLoaiKhoan.Rows.Count; i++)
                {
                    // ArrayList.Contains compares by string equality. A LOAI repeated across
                    // several LOAIKHOAN rows is therefore added only on its first appearance. A
                    // null LOAI becomes an empty string through ToString.
                    if (!listLoaikhoan.Contains(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim()))
                    {
                        listLoaikhoan.Add(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim());
                    }
                }

                #region phan group
                // The loop walks backwards so that RemoveAt does not shift the indices still to be
                // visited. Any row whose GRP1_CAP is non-blank after trimming is removed, which
                // also clears groups left by an earlier run.
                for (int i = dtableCols.Rows.Count - 1; i >= 0; i--)
                {
                    if (dtableCols.Rows[i]["GRP1_CAP"].ToString().Trim().Length > 0)
                    {
                        dtableCols.Rows.RemoveAt(i);
                    }
                }
                // The last remaining row is the template for every new column and the source of
                // the starting ID and FIELD_NUMB. At least one row must survive the removal;
                // otherwise the index is -1 and the row indexer throws.
                DataRow drCuoicung = dtableCols.Rows[dtableCols.Rows.Count - 1];
                // The numeric part of FIELD_ID is obtained by deleting every "C" character. For
                // example, "C05" gives 5, and the next columns continue from there.
                int intcolID = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_ID"].ToString().Replace("C", "").Trim());
                int intNumColumn = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_NUMB"].ToString());
                string strtencol = drCuoicung["FIELD_CAP"].ToString();
                string Col_ID = "C01";

                // Example: template FIELD_ID "C05", LOAI A with khoan a1 and a2, LOAI B with b1.
                // The added rows are C06 TỔNG SỐ/A, C07 a1/A, C08 a2/A, C09 TỔNG SỐ/B and C10
                // b1/B.
                for (int i = 0; i < listLoaikhoan.Count; i++)
                {
                    DataRow dr = dtableCols.NewRow();
                    // Copying ItemArray gives the new row every column value of the template. Only
                    // the fields set below differ, so any other column, such as formatting data,
                    // is inherited.
                    dr.ItemArray = drCuoicung.ItemArray;
                    // intNumColumn is never incremented in this loop, so every added row gets the
                    // same FIELD_NUMB: the template's value plus one.
                    dr["FIELD_NUMB"] = intNumColumn + 1;
                    intcolID = intcolID + 1;
                    // IDs below 10 are zero-padded to two digits, for example 9 becomes "C09" and
                    // 10 becomes "C10". From 100 on, the code grows to "C100" and so on.
                    if (intcolID < 10)
                    {
                        Col_ID = "C0" + intcolID;
                    }
                    else
                    {
                        Col_ID = "C" + intcolID;
                    }
                    dr["FIELD_ID"] = Col_ID;
                    strtencol = "TỔNG SỐ";
                    dr["FIELD_CAP"] = strtencol;
                    dr["GRP1_CAP"] = listLoaikhoan[i];
                    dtableCols.Rows.Add(dr);

                    // Filtering a fresh copy's default view leaves dLoaiKhoan itself unchanged
                    // between iterations. ToTable then returns only the rows of the current LOAI,
                    // in the original query order.
                    DataView dv =dLoaiKhoan.Copy().DefaultView;
                    // Single quotes are doubled so that a LOAI containing an apostrophe stays a
                    // valid RowFilter string literal.
                    dv.RowFilter = "[LOAI]='"+listLoaikhoan[i].ToString().Replace("'", "''")+"'";
                    DataTable tem = dv.ToTable();
                    for (int j = 0; j < tem.Rows.Count; j++)
                    {
                        DataRow dr1 = dtableCols.NewRow();
                        dr1.ItemArray = drCuoicung.ItemArray;
                        dr1["FIELD_NUMB"] =intNumColumn + 1;
                        intcolID = intcolID + 1;
                        if (intcolID < 10)
                        {
                            Col_ID = "C0" + intcolID;
                        }
                        else
                        {
                            Col_ID = "C" + intcolID;
                        }
                        dr1["FIELD_ID"] = Col_ID;
                        strtencol = tem.Rows[j]["LOAIKHOAN"].ToString();
                        dr1["FIELD_CAP"] = strtencol;
                        dr1["GRP1_CAP"] = listLoaikhoan[i];
                        dtableCols.Rows.Add(dr1);
                    }
                }
                // This assigns the same DataTable reference, not a copy, so later edits to
                // dtableCols are also visible through CDataSourceForDR.
                CDataSourceForDR.dtableCols = dtableCols;
                #endregion
            }

            // This layout builds the same LOAI groups twice. The first set is based on the last
            // ungrouped column. Then the row tagged "[none]2" is moved to the end and followed by
            // a second full set of groups based on that row.
            if (Mabieu == "01-02_BCQT")
            {
                string strSQlLOAIKHOAN = "select  (case when( \"LOAI_NO\" is not null ) then \"LOAI_NO\" else \"LOAI_CO\" end) as \"LOAI\" " +
                                            " ,(case when( \"LOAIKHOAN_NO\" is not null ) then \"LOAIKHOAN_NO\" else \"LOAIKHOAN_CO\" end) as \"LOAIKHOAN\" " +
                                            " from \"VW_Total_KTCB\"  group by \"LOAI\",\"LOAIKHOAN\" order by \"LOAI\",\"LOAIKHOAN\"";

                DataTable dLoaiKhoan = supportDR.m_getData.GetDataTableBySql(strSQlLOAIKHOAN);
                ArrayList listLoaikhoan = new ArrayList();

                for (int i = 0; i < dLoaiKhoan.Rows.Count; i++)
                {
                    if (!listLoaikhoan.Contains(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim()))
                    {
                        listLoaikhoan.Add(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim());
                    }
                }

                #region phan group
                DataRow drQuyKhong = null;
                // Grouped rows are removed, except rows tagged "[none]1", which stay in place.
                for (int i = dtableCols.Rows.Count - 1; i >= 0; i--)
                {
                    if (dtableCols.Rows[i]["GRP1_CAP"].ToString().Trim().Length > 0 && dtableCols.Rows[i]["GRP1_CAP"].ToString().Trim() != "[none]1")
                    {
                        if (dtableCols.Rows[i]["GRP1_CAP"].ToString().Trim()== "[none]2")
                        {
                            // The row is taken from a copy of the whole table made before
                            // RemoveAt. It therefore stays usable and belongs to that copy, not to
                            // dtableCols. If several rows carry "[none]2", the backward scan
                            // leaves the one with the lowest index.
                            drQuyKhong = dtableCols.Copy().Rows[i];
                        }
                        dtableCols.Rows.RemoveAt(i);
                    }
                }
                // The template can be a kept "[none]1" row, because such rows are not removed. Its
                // GRP1_CAP is overwritten in every new row anyway.
                DataRow drCuoicung = dtableCols.Rows[dtableCols.Rows.Count - 1];
                int intcolID = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_ID"].ToString().Replace("C", "").Trim());
                int intNumColumn = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_NUMB"].ToString());
                string strtencol = drCuoicung["FIELD_CAP"].ToString();
                string Col_ID = "C01";

                for (int i = 0; i < listLoaikhoan.Count; i++)
                {
                    DataRow dr = dtableCols.NewRow();
                    dr.ItemArray = drCuoicung.ItemArray;
                    dr["FIELD_NUMB"] = intNumColumn + 1;
                    intcolID = intcolID + 1;
                    if (intcolID < 10)
                    {
                        Col_ID = "C0" + intcolID;
                    }
                    else
                    {
                        Col_ID = "C" + intcolID;
                    }
                    dr["FIELD_ID"] = Col_ID;
                    strtencol = "TỔNG SỐ";
                    dr["FIELD_CAP"] = strtencol;
                    dr["GRP1_CAP"] = listLoaikhoan[i];
                    dtableCols.Rows.Add(dr);

                    DataView dv =dLoaiKhoan.Copy().DefaultView;
                    dv.RowFilter = "[LOAI]='"+listLoaikhoan[i].ToString().Replace("'", "''")+"'";
                    DataTable tem = dv.ToTable();
                    for (int j = 0; j < tem.Rows.Count; j++)
                    {
                        DataRow dr1 = dtableCols.NewRow();
                        dr1.ItemArray = drCuoicung.ItemArray;
                        dr1["FIELD_NUMB"] =intNumColumn + 1;
                        intcolID = intcolID + 1;
                        if (intcolID < 10)
                        {
                            Col_ID = "C0" + intcolID;
                        }
                        else
                        {
                            Col_ID = "C" + intcolID;
                        }
                        dr1["FIELD_ID"] = Col_ID;
                        strtencol = tem.Rows[j]["LOAIKHOAN"].ToString();
                        dr1["FIELD_CAP"] = strtencol;
                        dr1["GRP1_CAP"] = listLoaikhoan[i];
                        dtableCols.Rows.Add(dr1);
                    }
                }
                // After the first block of groups, the next ID goes to the "[none]2" row so that
                // it sits directly after them. Example: if the first block ends at C08, that row
                // becomes C09.
                intcolID = intcolID + 1;
                if (intcolID < 10)
                {
                    Col_ID = "C0" + intcolID;
                }
                else
                {
                    Col_ID = "C" + intcolID;
                }
                // This requires that a "[none]2" row was found above. If none was found,
                // drQuyKhong is still null and this line throws.
                drQuyKhong["FIELD_ID"] = Col_ID;
                intNumColumn = WELTADOR.ConvertIFS.ToInt32(drQuyKhong["FIELD_NUMB"].ToString());
                strtencol = drQuyKhong["FIELD_CAP"].ToString();
                // A new row of dtableCols is created from the values of the copied row, because a
                // row of another table cannot be added directly. It keeps its own caption,
                // FIELD_NUMB and "[none]2" tag.
                DataRow drQuykhong2 = dtableCols.NewRow();
                drQuykhong2.ItemArray = drQuyKhong.ItemArray;
                dtableCols.Rows.Add(drQuykhong2);
                // The second block of groups repeats the first but uses the "[none]2" row as the
                // template. FIELD_NUMB here is that row's own value plus one, and numbering
                // continues after its ID, for example from C10.
                for (int i = 0; i < listLoaikhoan.Count ; i++)
                {
                    DataRow dr = dtableCols.NewRow();
                    dr.ItemArray = drQuyKhong.ItemArray;
                    dr["FIELD_NUMB"] = intNumColumn + 1;
                    intcolID = intcolID + 1;
                    if (intcolID < 10)
                    {
                        Col_ID = "C0" + intcolID;
                    }
                    else
                    {
                        Col_ID = "C" + intcolID;
                    }
                    dr["FIELD_ID"] = Col_ID;
                    strtencol = "TỔNG SỐ";
                    dr["FIELD_CAP"] = strtencol;
                    dr["GRP1_CAP"] = listLoaikhoan[i];
                    dtableCols.Rows.Add(dr);

                    DataView dv =dLoaiKhoan.Copy().DefaultView;
                    dv.RowFilter = "[LOAI]='"+listLoaikhoan[i].ToString().Replace("'", "''")+"'";
                    DataTable tem = dv.ToTable();

                    for (int j = 0; j < tem.Rows.Count; j++)
                    {
                        DataRow dr1 = dtableCols.NewRow();
                        dr1.ItemArray = drQuyKhong.ItemArray;
                        dr1["FIELD_NUMB"] =intNumColumn + 1;
                        intcolID = intcolID + 1;
                        if (intcolID < 10)
                        {
                            Col_ID = "C0" + intcolID;
                        }
                        else
                        {
                            Col_ID = "C" + intcolID;
                        }
                        dr1["FIELD_ID"] = Col_ID;
                        strtencol = tem.Rows[j]["LOAIKHOAN"].ToString();
                        dr1["FIELD_CAP"] = strtencol;
                        dr1["GRP1_CAP"] = listLoaikhoan[i];
                        dtableCols.Rows.Add(dr1);
                    }
                }
                CDataSourceForDR.dtableCols = dtableCols;
                #endregion
            }
            #endregion

            #region SQTM_CÔNG TRÌNH

            // Nothing is removed here. Each LOAIKHOAN becomes one flat column appended after the
            // current last row, with no TỔNG SỐ header.
            if (Mabieu == "S101_H")
            {
                string strSQlLOAIKHOAN = "select  (case when( \"LOAI_NO\" is not null ) then \"LOAI_NO\" else \"LOAI_CO\" end) as \"LOAI\" " +
                                            " ,(case when( \"LOAIKHOAN_NO\" is not null ) then \"LOAIKHOAN_NO\" else \"LOAIKHOAN_CO\" end) as \"LOAIKHOAN\" " +
                                            " from \"VW_Total_KTCB\"  group by \"LOAI\",\"LOAIKHOAN\" order by \"LOAI\",\"LOAIKHOAN\"";

                DataTable dLoaiKhoan = supportDR.m_getData.GetDataTableBySql(strSQlLOAIKHOAN);
                ArrayList listLoaikhoan = new ArrayList();

                for (int i = 0; i < dLoaiKhoan.Rows.Count; i++)
                {
                    if (!listLoaikhoan.Contains(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim()))
                    {
                        listLoaikhoan.Add(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim());
                    }
                }

                #region phan group
               // This branch builds no GRP1_CAP groups, so the new rows keep whatever GRP1_CAP the
               // last row already has.
               DataRow drCuoicung = dtableCols.Rows[dtableCols.Rows.Count - 1];
               int intcolID = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_ID"].ToString().Replace("C", "").Trim());
                int intNumColumn = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_NUMB"].ToString());
                string strtencol = drCuoicung["FIELD_CAP"].ToString();
                string Col_ID = "C01";

                // The order follows the distinct LOAI list and then each LOAI's rows in query
                // order. For example, A with a1 and a2 gives C06 "A-a1" and C07 "A-a2" when the
                // last ID was C05.
                for (int i = 0; i < listLoaikhoan.Count; i++)
                {
                    DataView dv =dLoaiKhoan.Copy().DefaultView;
                    dv.RowFilter = "[LOAI]='"+listLoaikhoan[i].ToString().Replace("'", "''")+"'";
                    DataTable tem = dv.ToTable();

                    for (int j = 0; j < tem.Rows.Count; j++)
                    {
                        DataRow dr1 = dtableCols.NewRow();
                        dr1.ItemArray = drCuoicung.ItemArray;
                        dr1["FIELD_NUMB"] =intNumColumn + 1;
                        intcolID = intcolID + 1;
                        if (intcolID < 10)
                        {
                            Col_ID = "C0" + intcolID;
                        }
                        else
                        {
                            Col_ID = "C" + intcolID;
                        }
                        dr1["FIELD_ID"] = Col_ID;
                        strtencol = tem.Rows[j]["LOAIKHOAN"].ToString();
                        // The caption joins the trimmed LOAI, a hyphen and the untrimmed
                        // LOAIKHOAN.
                        dr1["FIELD_CAP"] = listLoaikhoan[i] + "-" + strtencol;
                        dtableCols.Rows.Add(dr1);
                    }
                }
                CDataSourceForDR.dtableCols = dtableCols;
                #endregion
            }

            //SQTM cong trinh XDCB hoan thanh
            if (Mabieu == "S102_H")
            {
                string strSQlLOAIKHOAN = "select (case when( \"LOAI_NO\" is not null ) then \"LOAI_NO\" else \"LOAI_CO\" end) as \"LOAI\" " +
                                            " from \"VW_Total_KTCB\"  group by \"LOAI\" order by \"LOAI\"";

                DataTable dLoaiKhoan = supportDR.m_getData.GetDataTableBySql(strSQlLOAIKHOAN);


                #region phan group
                DataRow drCuoicung = dtableCols.Rows[dtableCols.Rows.Count - 1];
                int intcolID = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_ID"].ToString().Replace("C", "").Trim());
                int intNumColumn = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_NUMB"].ToString());
                string strtencol = drCuoicung["FIELD_CAP"].ToString();
                string Col_ID = "C01";

                // One column is added per returned LOAI, numbered after the last existing row. For
                // example, last C07 and three values give C08, C09 and C10, all with the
                // template's FIELD_NUMB plus one.
                for (int i = 0; i < dLoaiKhoan.Rows.Count; i++)
                {
                    DataRow dr1 = dtableCols.NewRow();
                    dr1.ItemArray = drCuoicung.ItemArray;
                    dr1["FIELD_NUMB"] = intNumColumn + 1;
                    intcolID = intcolID + 1;
                    if (intcolID < 10)
                    {
                        Col_ID = "C0" + intcolID;
                    }
                    else
                    {
                        Col_ID = "C" + intcolID;
                    }
                    dr1["FIELD_ID"] = Col_ID;
                    // The caption here is the raw LOAI value, not trimmed, unlike the trimmed list
                    // used in the other branches.
                    strtencol = dLoaiKhoan.Rows[i]["LOAI"].ToString();
                    dr1["FIELD_CAP"] = strtencol;
                    dtableCols.Rows.Add(dr1);
                }
                CDataSourceForDR.dtableCols = dtableCols;
                #endregion
            }

            //SQTM ban giao cong trinh
            if (Mabieu == "S103_H")
            {
                string strSQlLOAIKHOAN = "select  (case when( \"LOAI_NO\" is not null ) then \"LOAI_NO\" else \"LOAI_CO\" end) as \"LOAI\" " +
                                            " ,(case when( \"LOAIKHOAN_NO\" is not null ) then \"LOAIKHOAN_NO\" else \"LOAIKHOAN_CO\" end) as \"LOAIKHOAN\" " +
                                            " from \"VW_Total_KTCB\"  group by \"LOAI\",\"LOAIKHOAN\" order by \"LOAI\",\"LOAIKHOAN\"";

                DataTable dLoaiKhoan = supportDR.m_getData.GetDataTableBySql(strSQlLOAIKHOAN);
                ArrayList listLoaikhoan = new ArrayList();

                for (int i = 0; i < dLoaiKhoan.Rows.Count; i++)
                {
                    if (!listLoaikhoan.Contains(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim()))
                    {
                        listLoaikhoan.Add(dLoaiKhoan.Rows[i]["LOAI"].ToString().Trim());
                    }
                }

                #region phan group
                DataRow drCuoicung = dtableCols.Rows[dtableCols.Rows.Count - 1];
                int intcolID = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_ID"].ToString().Replace("C", "").Trim());
                int intNumColumn = WELTADOR.ConvertIFS.ToInt32(drCuoicung["FIELD_NUMB"].ToString());
                string strtencol = drCuoicung["FIELD_CAP"].ToString();
                string Col_ID = "C01";

                for (int i = 0; i < listLoaikhoan.Count; i++)
                {
                    // As in the other branches, each iteration filters a copy of the query result,
                    // so dLoaiKhoan keeps every row for the next LOAI.
                    DataView dv =dLoaiKhoan.Copy().DefaultView;
                    dv.RowFilter = "[LOAI]='"+listLoaikhoan[i].ToString().Replace("'", "''")+"'";
                    DataTable tem = dv.ToTable();

                    for (int j = 0; j < tem.Rows.Count; j++)
                    {
                        DataRow dr1 = dtableCols.NewRow();
                        dr1.ItemArray = drCuoicung.ItemArray;
                        dr1["FIELD_NUMB"] = intNumColumn + 1;
                        intcolID = intcolID + 1;
                        if (intcolID < 10)
                        {
                            Col_ID = "C0" + intcolID;
                        }
                        else
                        {
                            Col_ID = "C" + intcolID;
                        }
                        dr1["FIELD_ID"] = Col_ID;
                        strtencol = tem.Rows[j]["LOAIKHOAN"].ToString();
                        dr1["FIELD_CAP"] = listLoaikhoan[i] + "-" + strtencol;
                        dtableCols.Rows.Add(dr1);
                    }
                }
                // The table with all its appended columns is published to CDataSourceForDR in the
                // same way as in the other branches.
                CDataSourceForDR.dtableCols = dtableCols;
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
