/*
 * Expands template rows into per-source condition rows and blanks report cells that fail
 * comparison rules. The two createDtDK_by_arrNGUONSL_ID overloads copy a template row once per
 * signed source id (such as "+10") into a target table. They look up the time in a table the
 * caller passes and the NO_CO value and column id in hashtables held by the class.
 * getTableSource_daSosanh then reads rule rows and overwrites failing cells in a data table with
 * "". The build methods read the class's Mabieu and alert members, and report any exception
 * through alert.showDialog.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport    
{
    public partial class CDataSourceForDR
    {
        #region common
        /// <summary>
        /// Adds one row to dtable for each pair of template row and source id, so 2 template rows
        /// and ids {"+10","-12"} give 4 rows. Each new row starts as a copy of the template row's
        /// values, and THOI_GIAN, CONG_TRU, NO_CO and the child columns are then set per id.
        /// </summary>
        public void createDtDK_by_arrNGUONSL_ID(DataTable dtable, Hashtable htNSLID_THOIGIAN, string[] arrNGUONSL_ID, DataTable dtChuan, string strType, string cotMa, string maso)
        {
            try
            {
                DataTable dtTemp = dtChuan.Clone();
                DataRow drowTemp = dtTemp.NewRow();
                // For these report codes only the first template row is used: dtChuan is swapped
                // for a one-row clone, and an empty dtChuan throws here into the catch.
                if (Mabieu == "SO_TK" || Mabieu == "SO_TK2")
                {
                    DataRow drowTemp1 = dtChuan.Rows[0];
                    drowTemp.ItemArray = drowTemp1.ItemArray;
                    dtTemp.Rows.Add(drowTemp);
                    dtChuan = dtTemp;
                }
                // Keeps the untouched ids so that each template row starts again from them.
                string[] arrNGUONSL_ID_goc = (string[])arrNGUONSL_ID.Clone();
                for (int ct = 0; ct < dtChuan.Rows.Count; ct++)
                {
                    arrNGUONSL_ID = (string[])arrNGUONSL_ID_goc.Clone();
                    // Template rows whose DBFS_SL is "TTKB" use other lookup codes for three of
                    // the source ids.
                    if (dtChuan.Rows[ct]["DBFS_SL"].ToString() == "TTKB")
                    {
                        for (int ns = 0; ns < arrNGUONSL_ID.Length; ns++)
                        {
                            // The ids are rewritten in a copy made for this row, so the caller's
                            // array and the later rows keep the original ids.
                            if (arrNGUONSL_ID[ns].Substring(1) == "10")
                            {
                                // For "+10", Substring(1) is "10" and Replace gives "+107", so the
                                // lookups below use the key "107".
                                arrNGUONSL_ID[ns] = arrNGUONSL_ID[ns].Replace("10", "107");
                            }
                            else if (arrNGUONSL_ID[ns].Substring(1) == "12")
                            {
                                arrNGUONSL_ID[ns] = arrNGUONSL_ID[ns].Replace("12", "106");
                            }
                            else if (arrNGUONSL_ID[ns].Substring(1) == "18")
                            {
                                arrNGUONSL_ID[ns] = arrNGUONSL_ID[ns].Replace("18", "109");
                            }
                        }
                    }
                    for (int ns = 0; ns < arrNGUONSL_ID.Length; ns++)
                    {
                        DataRow drow = dtable.NewRow();
                        drow.ItemArray = dtChuan.Rows[ct].ItemArray;
                        // The lookup key is the id without its sign character, so "+10" looks up
                        // "10". A missing key gives null, and its ToString throws into the catch.
                        drow["THOI_GIAN"] = htNSLID_THOIGIAN[arrNGUONSL_ID[ns].Substring(1)].ToString();
                        // Tables whose name starts with "LuyKe" keep the template's CONG_TRU and
                        // NO_CO values.
                        if (!dtable.TableName.StartsWith("LuyKe"))
                        {
                            // The sign becomes CONG_TRU: '+' gives 0 and '-' gives 1. Any other
                            // first character leaves the copied value in place.
                            if (arrNGUONSL_ID[ns].StartsWith("+")) drow["CONG_TRU"] = 0;
                            else if (arrNGUONSL_ID[ns].StartsWith("-")) drow["CONG_TRU"] = 1;
                            drow["NO_CO"] = htNSLID_NoCo[arrNGUONSL_ID[ns].Substring(1)].ToString();
                        }
                        // Only "child" rows for a named column that exists in dtable get the code
                        // and a column id.
                        if (strType == "child" && cotMa != "" && dtable.Columns.Contains(cotMa))
                        {
                            drow[cotMa] = maso;
                            // The column id is the text stored for maso minus its first character.
                            drow["COLUMNS_ID"] = htTableName_ColName[maso].ToString().Substring(1);
                        }
                        dtable.Rows.Add(drow);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay in dtable, and the rest of the ids and
                // template rows are skipped.
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }

        /// <summary>
        /// Single-row form of the builder. It skips the report-code and "TTKB" handling, always
        /// sets CONG_TRU and NO_CO whatever the table name is, and takes the column id from the
        /// caller.
        /// </summary>
        public void createDtDK_by_arrNGUONSL_ID(DataTable dtable, Hashtable htNSLID_THOIGIAN, string[] arrNGUONSL_ID, DataRow drowChuan, string strType, string cotMa, string maso, int columnID)
        {
            try
            {
                for (int ns = 0; ns < arrNGUONSL_ID.Length; ns++)
                {
                    DataRow drow = dtable.NewRow();
                    drow.ItemArray = drowChuan.ItemArray;

                    drow["THOI_GIAN"] = htNSLID_THOIGIAN[arrNGUONSL_ID[ns].Substring(1)].ToString();
                    if (arrNGUONSL_ID[ns].StartsWith("+")) drow["CONG_TRU"] = 0;
                    else if (arrNGUONSL_ID[ns].StartsWith("-")) drow["CONG_TRU"] = 1;
                    drow["NO_CO"] = htNSLID_NoCo[arrNGUONSL_ID[ns].Substring(1)].ToString();
                    if (strType == "child" && cotMa != "" && dtable.Columns.Contains(cotMa))
                    {
                        drow[cotMa] = maso;
                        // Here COLUMNS_ID is the columnID argument, not a hashtable lookup.
                        drow["COLUMNS_ID"] = columnID.ToString();
                    }
                    dtable.Rows.Add(drow);
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }

        /// <summary>
        /// Applies each rule in dtDKsummary to dtable by writing "" into the FIELD_ID column of
        /// every row that fails it. The rules run in order on the same table, so a cell blanked by
        /// one rule is seen as empty by the later ones.
        /// </summary>
        private void getTableSource_daSosanh(DataTable dtDKsummary, DataTable dtable, bool isCotTudo)
        {
            try
            {
                // The first operator found in the rule text wins, so ">=" is listed before ">" and
                // "<" to stop "X>=5" from matching ">". If no operator is found the index stays 0,
                // the split gives one part, and reading part 1 throws.
                ArrayList arrayList = new System.Collections.ArrayList(new string[] { ">=", "<=", "==", "<>", "!=", ">", "<" });
                // Lay ra tung dieu kien de dua vao filter
                for (int i = 0; i < dtDKsummary.Rows.Count; i++)
                {
                    string congtruCot = dtDKsummary.Rows[i]["CONGTRUCOT"].ToString();
                    string soSanh = dtDKsummary.Rows[i]["SO_SANH"].ToString();
                    string cotSelected = dtDKsummary.Rows[i]["FIELD_ID"].ToString();

                    int indexEquLess = 0;
                    double conditionValue = 0;

                    if (soSanh.Trim() == "") continue;
                    // With isCotTudo only rules without CONGTRUCOT are applied, and otherwise only
                    // rules that have it.
                    if (isCotTudo)
                    {
                        if (congtruCot.Trim() != "") continue;
                    }
                    else
                    {
                        if (congtruCot.Trim() == "") continue;
                    }


                    // "EX:" rules compare text: the field named left of the operator is tested
                    // against the literal on the right, and the FIELD_ID column is what gets
                    // blanked.
                    if (soSanh.Contains("EX:"))//Ex:BA=C 
                    {
                        soSanh = soSanh.Substring(3);
                        string conditionTruongDulieu = "";
                        string conditionChuoiSoSanh = "";
                        for (int m = 0; m < arrayList.Count; m++)
                        {
                            if (soSanh.Contains(arrayList[m].ToString()))
                            {
                                indexEquLess = m;
                                break;
                            }
                        }
                        // "LOAI==\"C\"" splits on "==" into "LOAI" and "\"C\"".
                        string[] arr_conditionEX = soSanh.Trim().Split(new string[] { arrayList[indexEquLess].ToString() }, StringSplitOptions.None);
                        if (arr_conditionEX[1].Trim() != "")
                        {
                            conditionChuoiSoSanh = arr_conditionEX[1].Trim();
                            // This assignment strips double quotes from the trimmed value, so
                            // "\"C\"" compares as C.
                            conditionChuoiSoSanh = arr_conditionEX[1].Trim().Trim('\"');
                        }
                        if (arr_conditionEX[0].Trim() != "")
                        {
                            conditionTruongDulieu = arr_conditionEX[0].Trim();
                        }
                        // Dua loc vao tung dòng
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            // The left part is used as a column name, so it must name a column of
                            // dtable.
                            string valueOfField = dtable.Rows[j][conditionTruongDulieu].ToString();
                            switch (indexEquLess)
                            {
                                // In text rules ">=" and "<=" change nothing, and ">" and "<" have
                                // no case, so only the equality operators filter.
                                case 0://>=
                                    break;
                                case 1://<=
                                    break;
                                case 2://==
                                    // With LOAI==C, rows whose LOAI is not exactly "C" lose their
                                    // FIELD_ID value.
                                    if (valueOfField != conditionChuoiSoSanh)
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 3://<>
                                    if (valueOfField == conditionChuoiSoSanh)
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 4://!=
                                    if (valueOfField == conditionChuoiSoSanh)
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                            }    
                        }
                    }
                    else
                    {
                        #region comparing
                        for (int m = 0; m < arrayList.Count; m++)
                        {
                            if (soSanh.Contains(arrayList[m].ToString()))
                            {
                                indexEquLess = m;
                                break;
                            }
                        }
                        // In numeric rules the text left of the operator is ignored, and the rule
                        // is tested against FIELD_ID itself.
                        string[] arr_condition = soSanh.Trim().Split(new string[] { arrayList[indexEquLess].ToString() }, StringSplitOptions.None);
                        if (arr_condition[1].Trim() != "")
                        {
                            // A blank right side leaves the threshold at 0. Text that is not a
                            // number throws, and the empty catch below then skips all the
                            // remaining rules.
                            conditionValue = Convert.ToDouble(arr_condition[1].Trim());
                        }
                        // Dua loc vao tung dòng
                        for (int j = 0; j < dtable.Rows.Count; j++)
                        {
                            // Empty cells are never tested or converted, including cells blanked
                            // by an earlier rule.
                            string valueOfField = dtable.Rows[j][cotSelected].ToString();
                            switch (indexEquLess)
                            {
                                case 0://>=
                                    // For ">=100" a value of 80 is below 100, so the cell is
                                    // cleared, while 100 and 150 stay.
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) < conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 1://<=
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) > conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 2://==
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) != conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                // The case values follow the list positions, not the order of the
                                // cases, so ">" is 5 and "<" is 6.
                                case 5://>
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) <= conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 6://<
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) >= conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 3://<>
                                    // "<>" and "!=" behave the same and clear only cells equal to
                                    // the threshold.
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) == conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                                case 4://!=
                                    if (valueOfField != "" && (Convert.ToDouble(valueOfField) == conditionValue))
                                    {
                                        dtable.Rows[j][cotSelected] = "";
                                    }
                                    break;
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
