/*
 * Builds the viewer's dynamically generated RDLC report and reloads it into rpViewer.
 * changePart_S61H and reload_bieu4 follow the same path: trim the column definitions into a query
 * table, pick a paper case, gather free-text blocks from createtreeviewchenvanan, write the .rdlc
 * file with RDLGenerator.GenerateRdl, then reset the viewer to load that file with parameters and
 * data sources. changePart_S61H keeps only the columns of the part chosen in tsCbbPhanIn, using
 * the split indexes in arrChisoCot_duocchia. reload_bieu4 renders all columns, but hands off to
 * changePart_S61H when automatic splitting is on for form types 4 and 5. Both read shared form
 * state such as Mabieu, Loaibieu, dtBaocao and arrParams and both set ePaperKind; changePart_S61H
 * also rewrites tvField, htAnHienCacTextbox and, for type 2, tvGroup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DynamicReport;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using Microsoft.Reporting.WinForms;
using Aspose.Words;
using Aspose.Cells;
using System.Data.OleDb;
using System.Net.Mail;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using System.Collections;

namespace DynamicReport
{
    public partial class frmRpViewer : frmDReport_Parent
    {

        #region Declare Variable

        /// <summary>
        /// Returns true only when mabieu exactly equals one of the listed codes; the comparison is
        /// ordinal and case-sensitive, so variants differing only in spacing each need their own
        /// entry, and null gives false.
        /// </summary>
        public static bool isbaocaotaichinh(string mabieu)
        {
            bool ketqua = false;
            if (mabieu == "01_BCTC" || mabieu == "02_BCTC" || mabieu == "03a_BCTC" || mabieu == "03b_BCTC") ketqua = true;
            else if (mabieu == "B06_2H" || mabieu == "B06_4H" || mabieu == "B06_10H" || mabieu == "B06_3H" || mabieu == "B04-BCTC" || mabieu == "B06- 2H" || mabieu == "05_BCTC" || mabieu == "05_ BCTC" || mabieu == "05 _BCTC" || mabieu == "05  _ BCTC" || mabieu == "1156529235_B06_4H" || mabieu == "496446173_05  _ BCTC" || mabieu == "1296068449_496446173_05  _ BCTC")
                ketqua = true;

            return ketqua;
        }
        /// <summary>
        /// Builds a tree of the form's free-text blocks: top nodes are placement groups, each block
        /// is a child holding its text, and the block's layout attributes hang below it as
        /// grandchildren.
        /// </summary>
        TreeView createtreeviewchenvanan()
        {
            // Reads the unit row for m_strMaDV, with null treated as empty and single quotes
            // doubled so the value stays inside the SQL literal; the row supplies the signer names
            // used for form 05_DCSDTKKBNN below.
            string sql_donvi = @"select * FROM ""DONVI"" where ""MA_DONVI"" = '" + (frmDReport_Parent.m_strMaDV ?? "").Replace("'", "''") + @"'";
            DataTable dt_donvi = new CGetData(frmDReport_Parent.m_strConDBSYS).GetDataTableBySql(sql_donvi);


            // Loads every text block of the current form whose COMMENT is neither null nor empty;
            // ordering by FIELD_NUMB then ALIGNMENT fixes the order in which blocks and groups
            // enter the tree.
            string sql = @"select ""UNIQUEID"",""FIELD_NUMB"", ""COMMENT"", ""ALIGNMENT"", ""CACH_DONG"", ""FONTBOLD"", ""LEFT_VB"", ""TOP_VB"", ""WIDTH_VB"",  ""BORDERSTYLE_LEFT"", ""BORDERSTYLE_RIGHT"", ""BORDERSTYLE_TOP"", ""BORDERSTYLE_BOTTOM"" from ""FD_FLD"" where ""MA_BIEU"" = '" + (Mabieu ?? "").Replace("'", "''") + @"' and ""COMMENT"" is not null and ""COMMENT"" <> '' order by ""FIELD_NUMB"",""ALIGNMENT""";
            DataTable dt = this.supportDR.m_getData.GetDataTableBySql(sql);
            // For codes containing 01_SDKPĐVDT, the row with FIELD_NUMB 40 serves as a template
            // for a 5 by 5 grid of blank text cells appended to dt.
            if (Mabieu.Contains("01_SDKPĐVDT"))
            {
                // Select runs on a copy, so the template row belongs to the copy and edits to it
                // never change the original row in dt; at least one row with FIELD_NUMB 40 is
                // assumed to exist.
                DataRow[] arr = dt.Copy().Select("FIELD_NUMB=40");
                double left = Convert.ToDouble(arr[0]["LEFT_VB"].ToString());
                for (int i = 0; i < 5; i++)
                {
                    //left
                    DataRow rw2 = arr[0];

                    // Each outer pass moves one column right by the template width: with LEFT_VB 2
                    // and WIDTH_VB 1.5 the five columns sit at 3.5, 5, 6.5, 8 and 9.5.
                    left += Convert.ToDouble(rw2["WIDTH_VB"].ToString());
                    rw2["LEFT_VB"] = left;

                    //top
                    double top = 0.7;
                    // Five rows per column, stepping down 0.6 from 0.7: TOP_VB 0.7, 1.3, 1.9, 2.5,
                    // 3.1.
                    for (int j = 0; j < 5; j++)
                    {
                        if (j == 0)
                        { top = 0.7; }
                        else
                        {
                            top += 0.6;
                        }
                        rw2["TOP_VB"] = top;
                        // The same template row is edited on every pass, so the increments
                        // accumulate: with UNIQUEID 100 the 25 new rows get 2100, 4100 up to 50100
                        // and FIELD_NUMB 50, 60 up to 290, giving each cell its own key in the
                        // tree.
                        rw2["UNIQUEID"] = Convert.ToInt32(rw2["UNIQUEID"].ToString()) + 2000;
                        rw2["FIELD_NUMB"] = Convert.ToInt32(rw2["FIELD_NUMB"].ToString()) + 10;
                        // Two spaces give each grid cell a non-empty but blank text.
                        rw2["COMMENT"] = "  ";

                        DataRow rw = dt.NewRow();
                        // The values are copied into a row created by dt because the template row
                        // belongs to the copied table and cannot be added to dt itself.
                        rw.ItemArray = rw2.ItemArray;
                        dt.Rows.Add(rw);
                    }
                }
            }



            TreeView tvChenVanAn = new TreeView();




            //-Khởi tạo giá trị cho tvChenVanAn
            string tenReport = "recCVB_FooterReport";
            string tenHeader = "recCVB_HeaderReport";
            string tenFooter = "recCVB_FooterPage";

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                //Ghi nhận những node, những mức cần thêm (không trùng lặp)
                int temp = 0;
                // An empty ALIGNMENT counts as 0 and lands in the report group; a non-numeric
                // value throws and ends the method.
                if (dt.Rows[i]["ALIGNMENT"].ToString() != "")
                {
                    temp = Convert.ToInt32(dt.Rows[i]["ALIGNMENT"].ToString());
                }
                string node = "";
                // ALIGNMENT 0 to 5 goes to recCVB_FooterReport, 6 to 11 to recCVB_HeaderReport,
                // and any other value, negative or above 11, to recCVB_FooterPage.
                if (temp >= 0 && temp <= 5)
                {
                    node = tenReport;
                }
                else if (temp >= 6 && temp <= 11)
                {
                    node = tenHeader;
                }
                else
                {
                    node = tenFooter;
                }

                // A group node is created once, keyed by its own name, when its first row appears,
                // so groups follow the order of their first rows in the query.
                if (!tvChenVanAn.Nodes.ContainsKey(node))
                {
                    tvChenVanAn.Nodes.Add(node, node);
                }

                //Ghi nhận thông tin vào node
                string uniqueid = dt.Rows[i]["UNIQUEID"].ToString();
                string comment = dt.Rows[i]["COMMENT"].ToString();

                // Only form 05_DCSDTKKBNN, and only for a comment containing Kiem_soat, replaces
                // the text with a signature line built from the unit's names.
                if (Mabieu == "05_DCSDTKKBNN")
                {


                    if (dt.Rows[i]["COMMENT"].ToString().Contains("Kiem_soat"))
                    {

                        // Placeholder template; Kiểm_soát and Giám_đốc are stripped, leaving only
                        // the two placeholders that later take the names.
                        string hotToEditCVA = "Kiểm_soát              Giám_đốc                                                               Kế_toán_trưởng                Chủ_tài_khoản";

                        hotToEditCVA = hotToEditCVA.Replace("Kiểm_soát", "");
                        hotToEditCVA = hotToEditCVA.Replace("Giám_đốc", "");


                        // Without a unit row both names are empty, so the total length is 0.
                        string kttruong = dt_donvi.Rows.Count > 0 ? dt_donvi.Rows[0]["KETOAN_TRUONG"].ToString() : "";

                        string tengiamdoc = dt_donvi.Rows.Count > 0 ? dt_donvi.Rows[0]["TEN_GIAMDOC_TTDV"].ToString() : "";
                        // Spacing is picked from the combined name length, tested top to bottom:
                        // 41 or more, 38 to 40, 35 to 37, 31 to 34, 26 to 30, under 15, 15 to 22,
                        // and 23 to 25; a total of 28 takes the over-25 layout, 20 the under-23
                        // layout, and every total matches one branch, so the template above is
                        // always replaced.
                        if (kttruong.Length + tengiamdoc.Length > 40)
                        {
                            hotToEditCVA = "                                                                             Kế_toán_trưởng      Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length > 37)
                        {
                            hotToEditCVA = "                                                                               Kế_toán_trưởng           Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length > 34)
                        {
                            hotToEditCVA = "                                                                            Kế_toán_trưởng      Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length > 30)
                        {
                            hotToEditCVA = "                                                                                Kế_toán_trưởng                 Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length > 25)
                        {
                            hotToEditCVA = "                                                                                   Kế_toán_trưởng                     Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length < 15)
                        {
                            hotToEditCVA = "                                                                                      Kế_toán_trưởng                                  Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length < 23)
                        {
                            hotToEditCVA = "                                                                                      Kế_toán_trưởng                           Chủ_tài_khoản";
                        }
                        else if (kttruong.Length + tengiamdoc.Length <= 25)
                        {
                            hotToEditCVA = "                                                                                    Kế_toán_trưởng                     Chủ_tài_khoản";
                        }





                        // The chief accountant name takes the place of Kế_toán_trưởng and the
                        // director name that of Chủ_tài_khoản.
                        hotToEditCVA = hotToEditCVA.Replace("Kế_toán_trưởng", kttruong);
                        hotToEditCVA = hotToEditCVA.Replace("Chủ_tài_khoản", tengiamdoc);


                        // Twenty-nine leading spaces indent the whole signature line.
                        comment = "                             " + hotToEditCVA;
                    }

                }

                // Each block becomes a child keyed by UNIQUEID with the comment as its text; if a
                // UNIQUEID repeats within a group, Nodes[uniqueid] returns the first node with
                // that key and the attributes below attach there.
                tvChenVanAn.Nodes[node].Nodes.Add(uniqueid, comment);
                // Attribute children carry no keys, so only their position identifies them:
                // alignment, line spacing, bold, left, top, width, left, right, top and bottom
                // border, then one top flag; this order must stay fixed. The alignment is the
                // parsed number, so an empty value appears as 0.
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(temp.ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["CACH_DONG"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["FONTBOLD"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["LEFT_VB"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["TOP_VB"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["WIDTH_VB"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["BORDERSTYLE_LEFT"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["BORDERSTYLE_RIGHT"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["BORDERSTYLE_TOP"].ToString());
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add(dt.Rows[i]["BORDERSTYLE_BOTTOM"].ToString());

                // For 01_SDKPĐVDT, report and header rows with FIELD_NUMB 5 or more, grid cells
                // included, get NotAddTopForTxtInTvChenVB and skip the other flag via continue;
                // every other row gets AddTopForTxtInTvChenVB, so each block ends with exactly one
                // flag.
                if (Mabieu.Contains("01_SDKPĐVDT"))
                {
                    if (node == tenHeader || node == tenReport)
                    {
                        if (Convert.ToInt32(dt.Rows[i]["FIELD_NUMB"].ToString().Trim()) >= 5)
                        {
                            tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add("NotAddTopForTxtInTvChenVB");
                            continue;
                        }
                    }
                }
                tvChenVanAn.Nodes[node].Nodes[uniqueid].Nodes.Add("AddTopForTxtInTvChenVB");

            }

            //Hashtable hash chứa Alignment của TextBox chèn văn bản
            System.Collections.Hashtable htAlignment_ChenVB = new System.Collections.Hashtable();
            htAlignment_ChenVB.Add("0", "Left");
            htAlignment_ChenVB.Add("1", "Right");
            htAlignment_ChenVB.Add("2", "Center");
            htAlignment_ChenVB.Add("3", "Center");
            htAlignment_ChenVB.Add("4", "Center");
            htAlignment_ChenVB.Add("5", "Center");
            htAlignment_ChenVB.Add("6", "Left");
            htAlignment_ChenVB.Add("7", "Right");
            htAlignment_ChenVB.Add("8", "Center");
            htAlignment_ChenVB.Add("9", "Left");
            htAlignment_ChenVB.Add("10", "Right");
            htAlignment_ChenVB.Add("11", "Center");
            htAlignment_ChenVB.Add("12", "Left");
            htAlignment_ChenVB.Add("13", "Right");
            htAlignment_ChenVB.Add("14", "Center");

            return tvChenVanAn;
        }

        #endregion

        #region Initial To View


        /// <summary>
        /// Keeps copies of the data and column tables plus the title as the chart source, so later
        /// edits to the caller's tables do not reach the chart.
        /// </summary>
        private void SetSourceForGraphics(DataTable dtDataSource, DataTable dtableCols, string tileGraphics)
        {
            dtDataSourceGraPhics = dtDataSource.Copy();
            dtableColsGraPhics = dtableCols.Copy();
            this.tileGraphics = tileGraphics;
        }

        /// <summary>
        /// Disposes the waiting dialog if one was created; with none it does nothing.
        /// </summary>
        void onDone()
        {
            if (this.dialogWating != null)
                this.dialogWating.Dispose();
        }


        #endregion

        #region Excel Function

        /// <summary>
        /// Regenerates the RDLC for the part selected in tsCbbPhanIn and loads it into rpViewer;
        /// isReload_bieu4 forces page-break mode 1.
        /// </summary>
        void changePart_S61H(bool isReload_bieu4)
        {
            try
            {
                string node_tempfield = "";

                // Types 2 and 3 use template node chitiet, 4 and 5 tonghop, and any other type
                // passes an empty string.
                if (Loaibieu == 2 || Loaibieu == 3)
                {
                    node_tempfield = "chitiet";
                }
                else if (Loaibieu == 4 || Loaibieu == 5)
                {
                    node_tempfield = "tonghop";
                }


                string ten_bieu = Mabieu + ".rdlc";
                DataTable dt = dtableCols.Copy();






                int start = 0;
                int end = dt.Rows.Count - 1;

                // Index 0 is the whole report, 1 the first part, the last index the final part,
                // and any other a middle part; arrChisoCot_duocchia holds the row where each later
                // part starts. With 12 rows, splits [4, 8] and four items, index 1 keeps rows 0 to
                // 3, index 2 keeps 4 to 7, and index 3 keeps 8 to 11. With only two items, index 1
                // takes the first-part branch.
                if (tsCbbPhanIn.SelectedIndex == 0)
                {
                    start = 0;
                    end = dt.Rows.Count - 1;
                }
                else if (tsCbbPhanIn.SelectedIndex == 1)
                {
                    start = 0;
                    end = Convert.ToInt32(arrChisoCot_duocchia[0].ToString()) - 1;
                }
                else if (tsCbbPhanIn.SelectedIndex == tsCbbPhanIn.Items.Count - 1)
                {
                    start = Convert.ToInt32(arrChisoCot_duocchia[arrChisoCot_duocchia.Count - 1].ToString());
                    end = dt.Rows.Count - 1;
                }//Ở giữa
                else
                {
                    start = Convert.ToInt32(arrChisoCot_duocchia[tsCbbPhanIn.SelectedIndex - 2].ToString());
                    end = Convert.ToInt32(arrChisoCot_duocchia[tsCbbPhanIn.SelectedIndex - 1].ToString()) - 1;
                }


                if (tsCbbPhanIn.SelectedIndex != 0)
                {
                    // Rows past end go first, removed from the tail so indexes stay valid; then
                    // row 0 is removed start times, each removal shifting the rest up.
                    for (int i = dt.Rows.Count - 1; i > end; i--)
                    {
                        dt.Rows.RemoveAt(i);
                    }
                    for (int i = 0; i < start; i++)
                    {
                        dt.Rows.RemoveAt(0);
                    }
                }









                // tvField is rebuilt from the kept columns only, so the generated table holds just
                // this part's fields.
                this.supportDR.createTvField(this.tvField, dt);


                //-Tính toán Height cho TextBox
                string heightTextBox = "1.2";
                string heightTable = "0.7";

                //Clone HeightRow và đảo ngược
                ArrayList arrHeightTextBox = (ArrayList)arrHeight.Clone();
                arrHeightTextBox.Reverse();
                arrHeightTextBox.RemoveAt(arrHeight.Count - 1); //remove HeightRow hiện tại
                arrHeightTextBox.Insert(0, heightTextBox);
                try
                {
                    // HEIGHT_TABLE_ROW is stored in tenths, so 8 gives 0.8; a missing row or an
                    // empty or non-numeric value leaves 0.7.
                    heightTable = (Convert.ToDouble(dtBaocao.Rows[0]["HEIGHT_TABLE_ROW"].ToString()) / 10).ToString();
                }
                catch (Exception)
                {
                }



                this.supportDR.setTagForParentNode(tvField, arrHeightTextBox);

                DataTable dtbangquery = dt.Copy();

                // Keeps only FIELD_ID, FIELD_CAP, WIDTH, FIELD_TYPE and HIDDENROW; walking
                // backward stops removals from shifting columns not yet checked.
                for (int i = dtbangquery.Columns.Count - 1; i >= 0; i--)
                {
                    if (dtbangquery.Columns[i].ColumnName != "FIELD_ID" && dtbangquery.Columns[i].ColumnName != "FIELD_CAP" &&
                        dtbangquery.Columns[i].ColumnName != "WIDTH" && dtbangquery.Columns[i].ColumnName != "FIELD_TYPE" && dtbangquery.Columns[i].ColumnName != "HIDDENROW")
                        dtbangquery.Columns.RemoveAt(i);
                }
                // WIDTH is swapped for a new column of the default string type at the same
                // position, so it holds the text values written below whatever the source type
                // was.
                dtbangquery.Columns.Add("WIDTH1");
                dtbangquery.Columns["WIDTH1"].SetOrdinal(dtbangquery.Columns["WIDTH"].Ordinal);
                for (int i = 0; i < dtbangquery.Rows.Count; i++)
                {
                    dtbangquery.Rows[i]["WIDTH1"] = dtbangquery.Rows[i]["WIDTH"].ToString();
                }
                dtbangquery.Columns.RemoveAt(dtbangquery.Columns["WIDTH"].Ordinal);
                dtbangquery.Columns["WIDTH1"].ColumnName = "WIDTH";

                for (int i = 0; i < dtbangquery.Rows.Count; i++)
                {
                    // An empty width becomes 3; otherwise tenths are divided by 10, so 25 becomes
                    // 2.5.
                    if (dtbangquery.Rows[i]["WIDTH"].ToString() == "")
                    {
                        dtbangquery.Rows[i]["WIDTH"] = "3";
                    }
                    else
                    {
                        dtbangquery.Rows[i]["WIDTH"] = Convert.ToString(Convert.ToDouble(dtbangquery.Rows[i]["WIDTH"]) / 10); //Chieu ngang font luoi
                    }
                }


                // Type 2 clears the nodes of the tree tvGroup held until now, switches tvGroup to
                // tvGroup_NHOM_Sochitiet, and renames the first CHI_TIEU field to DIEN_GIAI.
                if (Loaibieu == 2)
                {
                    tvGroup.Nodes.Clear();
                    tvGroup = tvGroup_NHOM_Sochitiet;

                    for (int i = 0; i < dtbangquery.Rows.Count; i++)
                    {
                        if (dtbangquery.Rows[i]["FIELD_ID"].ToString() == "CHI_TIEU")
                        {
                            dtbangquery.Rows[i]["FIELD_ID"] = "DIEN_GIAI";
                            break;
                        }
                    }
                }




                // A4 with orientation 1 gives case 1, A4 with 2 gives 2, A3 with 1 gives 3, A3
                // with 2 gives 4; any other pair keeps case 2 and leaves ePaperKind unchanged.
                int nCase = 2;
                if (papersize == "A4" && orientation == 1)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A4;
                    nCase = 1;
                }
                else if (papersize == "A4" && orientation == 2)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A4;
                    nCase = 2;
                }
                else if (papersize == "A3" && orientation == 1)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A3;
                    nCase = 3;
                }
                else if (papersize == "A3" && orientation == 2)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A3;
                    nCase = 4;
                }

                //Hashtable hash chứa Alignment của TextBox chèn văn bản
                TreeView tvChenVanAn = new TreeView();

                System.Collections.Hashtable htAlignment_ChenVB = new System.Collections.Hashtable();
                // Keys are alignment codes as strings, matching the alignment child stored by
                // createtreeviewchenvanan: 0, 6, 9 and 12 are Left; 1, 7, 10 and 13 Right; 2 to 5,
                // 8, 11 and 14 Center.
                htAlignment_ChenVB.Add("0", "Left");
                htAlignment_ChenVB.Add("1", "Right");
                htAlignment_ChenVB.Add("2", "Center");
                htAlignment_ChenVB.Add("3", "Center");
                htAlignment_ChenVB.Add("4", "Center");
                htAlignment_ChenVB.Add("5", "Center");
                htAlignment_ChenVB.Add("6", "Left");
                htAlignment_ChenVB.Add("7", "Right");
                htAlignment_ChenVB.Add("8", "Center");
                htAlignment_ChenVB.Add("9", "Left");
                htAlignment_ChenVB.Add("10", "Right");
                htAlignment_ChenVB.Add("11", "Center");
                htAlignment_ChenVB.Add("12", "Left");
                htAlignment_ChenVB.Add("13", "Right");
                htAlignment_ChenVB.Add("14", "Center");

                tvChenVanAn = createtreeviewchenvanan();

                ArrayList arr_ChenVB = new ArrayList();

                // Array.Clone is shallow, so arrParams_temp shares its ReportParameter objects
                // with arrParams and edits to Values reach both; the whole and first-part branches
                // therefore refill the titles from htParams after other parts have blanked them.
                ReportParameter[] arrParams_temp = (ReportParameter[])arrParams.Clone();

                if (tsCbbPhanIn.SelectedIndex == 0)
                {//Trang đầu
                    // The whole report shows the header, signature block and period as the report
                    // row sets them, and the child title only when CHILD_TITLE is not blank.
                    htAnHienCacTextbox["cacTxtTopOfHeader"] = dtBaocao.Rows[0]["IN_HEADER"].ToString().ToLower();
                    htAnHienCacTextbox["cacTxtInRecBottom"] = dtBaocao.Rows[0]["IN_KYTEN"].ToString().ToLower();
                    htAnHienCacTextbox["txtKyBC"] = dtBaocao.Rows[0]["SHOWDATE"].ToString().ToLower();
                    if (dtBaocao.Rows[0]["CHILD_TITLE"].ToString().Trim() != "")
                    {
                        htAnHienCacTextbox["childTitle"] = "true";
                    }
                    else
                    {
                        htAnHienCacTextbox["childTitle"] = "false";
                    }

                    for (int i = 0; i < arrParams_temp.Length; i++)
                    {
                        if (arrParams_temp[i].Name == "MainTitle" || arrParams_temp[i].Name.StartsWith("Title"))
                        {
                            for (int j = 0; j < arrParams_temp[i].Values.Count; j++)
                            {
                                arrParams_temp[i].Values[j] = htParams[arrParams_temp[i].Name].ToString();
                            }
                        }
                    }
                }
                else if (tsCbbPhanIn.SelectedIndex == 1)
                {//Trang 2
                    // The first part hides the signature block but keeps the header, period and
                    // child title like the whole report.
                    htAnHienCacTextbox["cacTxtInRecBottom"] = false;
                    htAnHienCacTextbox["cacTxtTopOfHeader"] = dtBaocao.Rows[0]["IN_HEADER"].ToString().ToLower();
                    htAnHienCacTextbox["txtKyBC"] = dtBaocao.Rows[0]["SHOWDATE"].ToString().ToLower();
                    if (dtBaocao.Rows[0]["CHILD_TITLE"].ToString().Trim() != "")
                    {
                        htAnHienCacTextbox["childTitle"] = "true";
                    }
                    else
                    {
                        htAnHienCacTextbox["childTitle"] = "false";
                    }

                    for (int i = 0; i < arrParams_temp.Length; i++)
                    {
                        if (arrParams_temp[i].Name == "MainTitle" || arrParams_temp[i].Name.StartsWith("Title"))
                        {
                            for (int j = 0; j < arrParams_temp[i].Values.Count; j++)
                            {
                                arrParams_temp[i].Values[j] = htParams[arrParams_temp[i].Name].ToString();
                            }
                        }
                    }
                }
                else if (tsCbbPhanIn.SelectedIndex == tsCbbPhanIn.Items.Count - 1)
                {//Trang cuối

                    // The last part hides the header, period and child title, keeps the signature
                    // block per IN_KYTEN, and blanks MainTitle and every Title parameter.
                    htAnHienCacTextbox["cacTxtTopOfHeader"] = false;
                    htAnHienCacTextbox["cacTxtInRecBottom"] = dtBaocao.Rows[0]["IN_KYTEN"].ToString().ToLower();
                    htAnHienCacTextbox["txtKyBC"] = htAnHienCacTextbox["childTitle"] = false;

                    for (int i = 0; i < arrParams.Length; i++)
                    {
                        if (arrParams[i].Name == "MainTitle" || arrParams[i].Name.StartsWith("Title"))
                        {
                            for (int j = 0; j < arrParams_temp[i].Values.Count; j++)
                            {
                                arrParams_temp[i].Values[j] = "";
                            }
                        }
                    }
                }
                else
                { //Trang ở giữa
                    // Middle parts hide the header, signature block, period and child title, and
                    // blank the titles.
                    htAnHienCacTextbox["cacTxtInRecBottom"] = false;
                    htAnHienCacTextbox["cacTxtTopOfHeader"] = false;
                    htAnHienCacTextbox["txtKyBC"] = htAnHienCacTextbox["childTitle"] = false;

                    for (int i = 0; i < arrParams.Length; i++)
                    {
                        if (arrParams[i].Name == "MainTitle" || arrParams[i].Name.StartsWith("Title"))
                        {
                            for (int j = 0; j < arrParams_temp[i].Values.Count; j++)
                            {
                                arrParams_temp[i].Values[j] = "";
                            }
                        }
                    }
                }

                string PageofPages = "";
                if (tsCbbPhanIn.SelectedIndex > 0)
                {
                    // Part label as index over part count: index 2 with four items gives 2/3; the
                    // whole report gets none.
                    PageofPages = tsCbbPhanIn.SelectedIndex + "/" + Convert.ToString(tsCbbPhanIn.Items.Count - 1);
                }
                // Mode 2 by default; mode 1 when grouping trees exist with isBieu4_Conhom set, or
                // on a reload.
                int pageBreak = 2;
                if (arrTviewGroup != null && isBieu4_Conhom)
                {
                    pageBreak = 1;
                }
                if (isReload_bieu4)
                {
                    pageBreak = 1;
                }

                // Writes the .rdlc under strRpPath; the viewer below loads the same file, so this
                // has to come first.
                RDLGenerator.GenerateRdl(pageBreak, Mabieu, Ma_MauBC, node_tempfield, Loaibieu,
                strRpPath + ten_bieu, dtbangquery, tvField, arrHeight, tvGroup, arrTviewGroup, arrIndexTitle, nCase,
                htParams_Type, dtFont, TopMargin.ToString(), BottomMargin.ToString(), LeftMargin.ToString(), RightMargin.ToString(), htCotSodu_LuyKe,
                htAnHienCacTextbox, tvChenVanAn, htAlignment_ChenVB, arrCotDuocChia, arr_ChenVB, arrInLK, soDongInra, heightTable, PageofPages,
                new System.Collections.Hashtable(), false);




                // Reset gives the viewer a fresh local report, so the rewritten file is read
                // instead of the previous definition.
                this.rpViewer.Reset();
                this.rpViewer.LocalReport.EnableHyperlinks = true;
                // Lets expressions in the generated report call code in the DynamicReport
                // assembly.
                this.rpViewer.LocalReport.AddTrustedCodeModuleInCurrentAppDomain("DynamicReport");

                this.rpViewer.LocalReport.ReportPath = strRpPath + ten_bieu;
                rpViewer.LocalReport.DisplayName = "Report " + Mabieu;


                this.rpViewer.LocalReport.SetParameters(arrParams_temp);
                rpViewer.LocalReport.DataSources.Clear();
                // Source names must match the datasets in the generated definition: types 4 and 5
                // bind each dsSource table as dt_ plus its name and an empty dsHeader table, other
                // types bind dtDataSource as dsAll.
                if (Loaibieu == 4 || Loaibieu == 5)
                {
                    for (int i = 0; i < dsSource.Tables.Count; i++)
                    {
                        rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dt_" + dsSource.Tables[i].TableName, dsSource.Tables[i]));

                    }

                    DataTable dt2 = new DataTable();
                    rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dsHeader", dt2));
                }
                else
                {
                    rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dsAll", dtDataSource));
                }


                this.rpViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                this.rpViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                this.rpViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // Any failure while building or loading goes to the exception handler, and the
                // viewer stays in whatever state it reached.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds and reloads the report with all columns in one part.
        /// </summary>
        private void reload_bieu4()
        {
            // For types 4 and 5 with automatic splitting on, the reload goes through
            // changePart_S61H for the selected part with page-break mode 1.
            if (Loaibieu == 4 || Loaibieu == 5)
            {
                if (this.sudung_chiaphan_tudong)
                {
                    changePart_S61H(true);

                    return;
                }
            }
            try
            {
                // Uses template node tonghop for every type and slices nothing: dtableCols goes in
                // whole and tvField is used as already built.
                string node_tempfield = "tonghop";



                string tenbieu = Mabieu + ".rdlc";

                //-Tính toán Height cho TextBox
                string heightTable = "0.7";
                try
                {
                    heightTable = (Convert.ToDouble(dtBaocao.Rows[0]["HEIGHT_TABLE_ROW"].ToString()) / 10).ToString();
                }
                catch (Exception)
                {
                }

                DataTable dtbangquery = dtableCols.Copy();

                for (int i = dtbangquery.Columns.Count - 1; i >= 0; i--)
                {
                    if (dtbangquery.Columns[i].ColumnName != "FIELD_ID" && dtbangquery.Columns[i].ColumnName != "FIELD_CAP" &&
                        dtbangquery.Columns[i].ColumnName != "WIDTH" && dtbangquery.Columns[i].ColumnName != "FIELD_TYPE"
                        && dtbangquery.Columns[i].ColumnName != "HIDDENROW")
                        dtbangquery.Columns.RemoveAt(i);
                }

                dtbangquery.Columns.Add("WIDTH1");
                dtbangquery.Columns["WIDTH1"].SetOrdinal(dtbangquery.Columns["WIDTH"].Ordinal);
                for (int i = 0; i < dtbangquery.Rows.Count; i++)
                {
                    dtbangquery.Rows[i]["WIDTH1"] = dtbangquery.Rows[i]["WIDTH"].ToString();
                }
                dtbangquery.Columns.RemoveAt(dtbangquery.Columns["WIDTH"].Ordinal);
                dtbangquery.Columns["WIDTH1"].ColumnName = "WIDTH";

                for (int i = 0; i < dtbangquery.Rows.Count; i++)
                {
                    if (dtbangquery.Rows[i]["WIDTH"].ToString() == "")
                    {
                        dtbangquery.Rows[i]["WIDTH"] = "3";
                    }
                    else
                    {
                        dtbangquery.Rows[i]["WIDTH"] = Convert.ToString(Convert.ToDouble(dtbangquery.Rows[i]["WIDTH"]) / 10); //Chieu ngang font luoi
                    }
                }





                int nCase = 2;
                if (papersize == "A4" && orientation == 1)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A4;
                    nCase = 1;
                }
                else if (papersize == "A4" && orientation == 2)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A4;
                    nCase = 2;
                }
                else if (papersize == "A3" && orientation == 1)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A3;
                    nCase = 3;
                }
                else if (papersize == "A3" && orientation == 2)
                {
                    ePaperKind = System.Drawing.Printing.PaperKind.A3;
                    nCase = 4;
                }

                //Hashtable hash chứa Alignment của TextBox chèn văn bản
                TreeView tvChenVanAn = new TreeView();

                System.Collections.Hashtable htAlignment_ChenVB = new System.Collections.Hashtable();

                htAlignment_ChenVB.Add("0", "Left");
                htAlignment_ChenVB.Add("1", "Right");
                htAlignment_ChenVB.Add("2", "Center");
                htAlignment_ChenVB.Add("3", "Center");
                htAlignment_ChenVB.Add("4", "Center");
                htAlignment_ChenVB.Add("5", "Center");
                htAlignment_ChenVB.Add("6", "Left");
                htAlignment_ChenVB.Add("7", "Right");
                htAlignment_ChenVB.Add("8", "Center");
                htAlignment_ChenVB.Add("9", "Left");
                htAlignment_ChenVB.Add("10", "Right");
                htAlignment_ChenVB.Add("11", "Center");
                htAlignment_ChenVB.Add("12", "Left");
                htAlignment_ChenVB.Add("13", "Right");
                htAlignment_ChenVB.Add("14", "Center");

                ArrayList arr_ChenVB = new ArrayList();

                tvChenVanAn = createtreeviewchenvanan();

                // Parameters go in with the values they hold now, since the clone shares the
                // ReportParameter objects and nothing here refills titles.
                ReportParameter[] arrParams_temp = (ReportParameter[])arrParams.Clone();

                string PageofPages = "";

                // Page-break mode 1 and an empty part label.
                RDLGenerator.GenerateRdl(1, Mabieu, Ma_MauBC, node_tempfield, Loaibieu,
                strRpPath + tenbieu, dtbangquery, tvField, arrHeight, tvGroup, arrTviewGroup, arrIndexTitle, nCase,
                htParams_Type, dtFont, TopMargin.ToString(), BottomMargin.ToString(), LeftMargin.ToString(), RightMargin.ToString(), htCotSodu_LuyKe,
                htAnHienCacTextbox, tvChenVanAn, htAlignment_ChenVB, arrCotDuocChia, arr_ChenVB, arrInLK, soDongInra, heightTable, PageofPages,
                new System.Collections.Hashtable(), false);




                this.rpViewer.Reset();
                this.rpViewer.LocalReport.EnableHyperlinks = true;
                this.rpViewer.LocalReport.AddTrustedCodeModuleInCurrentAppDomain("DynamicReport");

                this.rpViewer.LocalReport.ReportPath = strRpPath + tenbieu;
                rpViewer.LocalReport.DisplayName = "Report " + Mabieu;


                this.rpViewer.LocalReport.SetParameters(arrParams_temp);
                rpViewer.LocalReport.DataSources.Clear();

                // Unlike changePart_S61H, this binds the dsSource tables and dsHeader whatever the
                // form type.
                for (int i = 0; i < dsSource.Tables.Count; i++)
                {
                    rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dt_" + dsSource.Tables[i].TableName, dsSource.Tables[i]));

                }
                DataTable dt2 = new DataTable();
                rpViewer.LocalReport.DataSources.Add(new ReportDataSource("dsHeader", dt2));


                this.rpViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                this.rpViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
                this.rpViewer.RefreshReport();

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

    }
}
