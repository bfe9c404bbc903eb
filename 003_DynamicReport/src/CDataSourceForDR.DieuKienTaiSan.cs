/*
 * Builds SQL SELECT text for one condition row of a report definition and reshapes the result
 * tables that come back. getStrSelectDieukien_CCDC and getStrSelectDieukien_TSCD each read one row
 * of dtDieukien and assemble a select list, a source table, WHERE filters, an optional GROUP BY
 * and an optional HAVING. They rely on shared state on frmRpViewer (query mode, category lists,
 * numeric-column lists, the temp-table dictionary) and on the instance members Loaibieu, Mabieu,
 * arrSelectedCols and HtDateFilterString. Both call getStrFilterByMaDM, which uses
 * splitStringByComma, to turn comma-separated code lists into LIKE conditions. getDtGroupBy_Sum
 * merges rows that share leading key columns by adding their numeric cells, with key lookup done
 * by getIndexArr1DinArr2D. joinDataTablesNotColMa and joinDataTables_1colKey combine several
 * per-condition result tables into one, the latter through setValueCellfromTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;
using DynamicReport;
using IFS2008_DataAccess;
using IFS2008_Controls;
using WELTADOR;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Returns one SELECT for the dtDieukien row at index, selecting the row's value field
        /// under a C-prefixed alias, plus group-level and detail columns as Loaibieu and Mabieu
        /// require. On any exception the message is shown and whatever strSelectSQL holds is
        /// returned, which is "" until the value column is appended.
        /// </summary>
        public string getStrSelectDieukien_CCDC(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom, bool isCotsotien)
        {
            ArrayList arrGroupByCols = (ArrayList)arrMaNhom.Clone();
            // Holds only the value column until the full statement is assembled, so an exception
            // before that point makes the method return "".
            string strSelectSQL = "";
            try
            {
                DataRow drDieukien = dtDieukien.Rows[index];
                string mucaoChitietTemp = "";
                if (drDieukien != null)
                {
                    //tab VT_N, VT_X
                    if (frmRpViewer._strMaDKPS == "VT_N" || frmRpViewer._strMaDKPS == "VT_X")
                    {
                        // Substring(3) keeps the suffix after "VT_", so "VT_N" filters NHAP_XUAT =
                        // 'N' and "VT_X" filters NHAP_XUAT = 'X'.
                        strAndWhere += " and \"NHAP_XUAT\" = '" + frmRpViewer._strMaDKPS.Substring(3) + "' ";
                    }

                    // Only grouping columns that also appear in arrMaDMChuan2 enter the select
                    // list. In dataset-query mode they are emitted bare; otherwise each is wrapped
                    // so a null reads as '', e.g. item X becomes CASE WHEN "X" is null THEN ''
                    // ELSE "X" END as "X".
                    for (int i = 0; i < arrGroupByCols.Count; i++)
                    {
                        string item = arrGroupByCols[i].ToString();
                        if (frmRpViewer.arrMaDMChuan2.Contains(item))
                        {
                            //sách chi tiết
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                mucaoChitietTemp += "\"" + item + "\", ";
                            }
                            else
                            {
                                mucaoChitietTemp += "CASE WHEN \"" + item + "\" is null THEN '' ELSE \"" + item + "\" END as \"" + item + "\", ";
                            }
                        }

                    }


                    string strColumnID = drDieukien["COLUMNS_ID"].ToString();
                    if (strColumnID.Length == 1) strColumnID = "0" + strColumnID;

                    //bo tien
                    string tiengocChitietTemp = "";
                    string tiengocSumTemp = "";
                    if (Loaibieu == 2)
                    {
                        // With Loaibieu 2 the same thirteen document columns go into both the
                        // select list and the GROUP BY list; later Replace calls look for exact
                        // pieces of these literals, including the ", " separators.
                        tiengocChitietTemp += "\"CTNXCCDC_ID\", \"HDNXCCDC_ID\", \"MA_CTU\", \"SO_CTU\", \"SO_CTUNHAP\", \"SO_CTUXUAT\", \"NGAY_CTU\", \"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", \"NGAY_HT\", \"DIEN_GIAI\",\"TEN_VTU\",\"MA_VTU\", ";
                        tiengocSumTemp += "\"CTNXCCDC_ID\", \"HDNXCCDC_ID\", \"MA_CTU\", \"SO_CTU\", \"SO_CTUNHAP\", \"SO_CTUXUAT\", \"NGAY_CTU\", \"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", \"NGAY_HT\", \"DIEN_GIAI\",\"TEN_VTU\",\"MA_VTU\", ";
                        if (arrSelectedCols.Contains("SO_CTU_NO") || arrSelectedCols.Contains("SO_CTU_CO"))
                        {
                            // SO_CTU is split by the NO_CO flag into SO_CTU_NO and SO_CTU_CO, each
                            // '' when the flag does not match.
                            tiengocChitietTemp += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_NO\", CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END as \"SO_CTU_CO\", ";
                            // In dataset-query mode the GROUP BY repeats the CASE expressions; in
                            // the other mode it groups by the aliases instead.
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                tiengocSumTemp += "CASE WHEN \"NO_CO\" = 'N' THEN \"SO_CTU\" ELSE '' END, CASE WHEN \"NO_CO\" = 'C' THEN \"SO_CTU\" ELSE '' END, ";
                            }
                            else
                            {
                                tiengocSumTemp += "\"SO_CTU_NO\", \"SO_CTU_CO\", ";
                            }
                        }
                        if (Mabieu == "BKE_CTCT")
                        {
                            // For BKE_CTCT, MA_CTID is CTNXCCDC_ID with the '_HH' suffix when that
                            // id is present, else the CTKT_ID text; e.g. CTNXCCDC_ID 15 gives
                            // '15_HH' and a null one with CTKT_ID 40 gives '40'.
                            string tempCTID = "case when \"CTNXCCDC_ID\" is not null then (cast(\"CTNXCCDC_ID\" as varchar) || '_HH') else cast(\"CTKT_ID\" as varchar) end as \"MA_CTID\"";
                            // Replace substitutes every quoted "CTNXCCDC_ID" in the detail list in
                            // one pass, so the CTNXCCDC_ID inside the inserted text is not
                            // replaced again; the GROUP BY list gets the matching alias names.
                            tiengocChitietTemp = tiengocChitietTemp.Replace("\"CTNXCCDC_ID\"", tempCTID + ", \"CTNXCCDC_ID\" || '_HH' as \"CTNXCCDC_ID\", \"CTKT_ID\", \"CTKT_NN_ID\"");
                            tiengocSumTemp = tiengocSumTemp.Replace("\"CTNXCCDC_ID\"", "\"MA_CTID\", \"CTNXCCDC_ID\", \"CTKT_ID\", \"CTKT_NN_ID\"");
                        }
                    }


                    // The alias is "C" plus COLUMNS_ID, zero-padded for one-digit ids: "7" gives
                    // "C07" and "12" stays "C12".
                    string strField_ALIAS_NAME = "C" + drDieukien["COLUMNS_ID"].ToString();
                    if (strField_ALIAS_NAME.Length == 2) strField_ALIAS_NAME = strField_ALIAS_NAME.Replace("C", "C0");

                    string dksqlSoLieu = "";
                    // A member-unit filter is added only when m_strMaDVthanhvien is neither "" nor
                    // "1".
                    if (frmParent.m_strMaDVthanhvien != ""
                        && frmParent.m_strMaDVthanhvien != "1")
                    {
                        dksqlSoLieu = " and \"MA_DONVI\" = '" + frmParent.m_strMaDVthanhvien + "' ";
                    }


                    string dinhkhoanTemp = "";

                    // The currency columns are added for Loaibieu 2 or when any one of them is a
                    // selected column; the BKE_CTCT branch below may remove them again.
                    if (Loaibieu == 2 || arrSelectedCols.Contains("MA_NTE") || arrSelectedCols.Contains("TYGIA_TTE") || arrSelectedCols.Contains("TYGIA_HT"))
                    {
                        tiengocChitietTemp += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                        tiengocSumTemp += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";

                    }

                    string whereBU = "";

                    string dieukienSelect_TKMI = "";
                    // For BKE_CTCT with TK_NO, TK_CO and SO_TIEN all selected, the currency,
                    // SO_CTUNHAP/SO_CTUXUAT and NGAY_CTUNHAP/NGAY_CTUXUAT pieces are stripped from
                    // both lists and the two code columns plus SO_TIEN added; the removals only
                    // work while the Replace text matches the earlier literals exactly.
                    if (Mabieu == "BKE_CTCT" && arrSelectedCols.Contains("TK_NO") && arrSelectedCols.Contains("TK_CO") && arrSelectedCols.Contains("SO_TIEN"))
                    {
                        tiengocChitietTemp = tiengocChitietTemp.Replace("\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ", "");
                        tiengocSumTemp = tiengocSumTemp.Replace("\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ", "");

                        tiengocChitietTemp = tiengocChitietTemp.Replace("\"SO_CTUNHAP\", \"SO_CTUXUAT\", ", "");
                        tiengocSumTemp = tiengocSumTemp.Replace("\"SO_CTUNHAP\", \"SO_CTUXUAT\", ", "");

                        tiengocChitietTemp = tiengocChitietTemp.Replace("\"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", ", "");
                        tiengocSumTemp = tiengocSumTemp.Replace("\"NGAY_CTUNHAP\", \"NGAY_CTUXUAT\", ", "");

                        tiengocChitietTemp += "\"TK_NO\", \"TK_CO\", \"SO_TIEN\", ";
                        tiengocSumTemp += "\"TK_NO\", \"TK_CO\", \"SO_TIEN\", ";

                        if (drDieukien["MA_TK"].ToString() != "")
                        {
                            ArrayList stpArrMaTkTemp = splitStringByComma(drDieukien["MA_TK"].ToString());
                            string whereBkeCtct = "";
                            // Spaces are removed and single quotes doubled before the code goes
                            // into a quoted LIKE pattern. An entry containing "(NOT)" has its
                            // first five characters dropped, which removes the marker when it
                            // leads.
                            string maTK1 = stpArrMaTkTemp[0].ToString().Replace(" ", "").Replace("'", "''");
                            if (maTK1.ToUpper().Contains("(NOT)"))
                            {
                                whereBkeCtct = " and ((\"TK_NO\" not like '" + maTK1.Substring(5) + "%' and \"TK_CO\" not like '" + maTK1.Substring(5) + "%')";
                            }
                            else
                            {
                                whereBkeCtct = " and ((\"TK_NO\" like '" + maTK1 + "%' or \"TK_CO\" like '" + maTK1 + "%')";
                            }

                            // Later entries are OR'ed in when plain and AND'ed as exclusions when
                            // marked "(NOT)". For MA_TK "111,(NOT)1112" the result is: and
                            // (("TK_NO" like '111%' or "TK_CO" like '111%') and ("TK_NO" not like
                            // '1112%' and "TK_CO" not like '1112%')).
                            if (stpArrMaTkTemp.Count > 1)
                            {
                                for (int u = 1; u < stpArrMaTkTemp.Count; u++)
                                {
                                    string strOr = stpArrMaTkTemp[u].ToString().Replace(" ", "").Replace("'", "''");
                                    if (strOr.ToUpper().Contains("(NOT)"))
                                    {
                                        whereBkeCtct += " and (\"TK_NO\" not like '" + strOr.Substring(5) + "%' and \"TK_CO\" not like '" + strOr.Substring(5) + "%')";
                                    }
                                    else
                                    {
                                        whereBkeCtct += " or (\"TK_NO\" like '" + strOr + "%' or \"TK_CO\" like '" + strOr + "%')";
                                    }
                                }
                            }
                            // Closes the parenthesis opened by the first entry, so the whole list
                            // forms a single condition appended to strAndWhere.
                            whereBkeCtct += ")";
                            strAndWhere += whereBkeCtct;
                        }


                        // The DA_DUYET filter is set only inside the BKE_CTCT branch;
                        // dataset-query mode compares it with 1, the other mode with the literal
                        // true.
                        if (frmRpViewer.Use_DUYET_CTU)
                        {
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                whereBU = " and \"DA_DUYET\" = 1 ";
                            }
                            else
                            {
                                whereBU = " and \"DA_DUYET\" = true ";
                            }
                        }
                    }


                    // Dataset-query mode reads "dtView", or dtFunctionView when grouping by MA_QUY
                    // or MA_THANG; otherwise the table name comes from _dictView_tempTbl, keyed by
                    // the quoted view name, and a missing key throws into the catch below.
                    string tableInput = "";
                    if (frmRpViewer.sudung_QueryADataset)
                    {
                        tableInput = "\"dtView\"";
                        if (arrGroupByCols.Contains("MA_QUY") || arrGroupByCols.Contains("MA_THANG"))
                        {
                            tableInput = "dtFunctionView";

                        }

                    }
                    else
                    {
                        tableInput = frmRpViewer._dictView_tempTbl["\"VW_Total_CCDC\""];
                        if (Mabieu == "BKE_CTCT")
                        {
                            tableInput = frmRpViewer._dictView_tempTbl["\"VW_BKE_CTCT_NTN_MUC_NNVON_NCPHI_LK_NDTPN_NDTTH\""];
                        }

                    }


                    string DAY_Thoi_gian = "";
                    // A THOI_GIAN value with no entry in HtDateFilterString adds no date filter; a
                    // found entry is appended verbatim after the other filters.
                    if (drDieukien["THOI_GIAN"].ToString().Trim() != "" && HtDateFilterString.ContainsKey(drDieukien["THOI_GIAN"].ToString()))
                    {
                        DAY_Thoi_gian = HtDateFilterString[drDieukien["THOI_GIAN"].ToString()].ToString();
                    }



                    string strCong_Tru = "";
                    //add function sum
                    if (drDieukien["CONG_TRU"].ToString() == "0")
                    {
                        strCong_Tru = "\"" + drDieukien["FIELD_ID"].ToString().Trim() + "\"";
                        if (Loaibieu == 3) strCong_Tru = "sum(\"" + drDieukien["FIELD_ID"].ToString().Trim() + "\")";
                    }
                    else if (drDieukien["CONG_TRU"].ToString() == "1")
                    {
                        strCong_Tru = "0 - \"" + drDieukien["FIELD_ID"].ToString().Trim() + "\"";
                        if (Loaibieu == 3) strCong_Tru = "0 - sum(\"" + drDieukien["FIELD_ID"].ToString().Trim() + "\")";
                    }



                    //SO_SANH
                    string strSO_SANH = "", strHavingSoSanh = "";
                    // A comparison is applied only to aliases listed in arrCotCisNumber and only
                    // if SO_SANH contains >, < or =. An aggregated expression goes to HAVING, e.g.
                    // SO_SANH "> 0" with Loaibieu 3 and CONG_TRU "0" gives: having sum("F") > 0;
                    // otherwise it becomes an extra AND in WHERE.
                    if (frmRpViewer.arrCotCisNumber.Contains(strField_ALIAS_NAME))
                    {
                        string strSO_SANH_temp = drDieukien["SO_SANH"].ToString().Trim();
                        if (strSO_SANH_temp != "" && strSO_SANH_temp.IndexOfAny(new char[] { '>', '<', '=' }) >= 0)
                        {
                            if (strCong_Tru.Contains("sum("))
                                strHavingSoSanh = " having " + strCong_Tru + " " + strSO_SANH_temp + " ";
                            else
                                strSO_SANH = " and " + strCong_Tru + " " + strSO_SANH_temp + " ";
                        }
                    }



                    strSelectSQL += strCong_Tru + " as \"" + strField_ALIAS_NAME + "\", ";
                    // Outside Loaibieu 3 the value is not aggregated, so its alias must also be
                    // grouped.
                    if (Loaibieu != 3) tiengocSumTemp = tiengocSumTemp + "\"" + strField_ALIAS_NAME + "\", ";


                    // Column order in the select is group-level columns, then detail columns, then
                    // the value column; the trailing ", " left by the appends is cut off.
                    string allcolChitiettemp = dinhkhoanTemp + mucaoChitietTemp + tiengocChitietTemp + strSelectSQL;
                    if (allcolChitiettemp.EndsWith(", "))
                    {
                        allcolChitiettemp = allcolChitiettemp.Substring(0, allcolChitiettemp.Length - 2);
                    }
                    // "where 1=1" lets every filter fragment start with " and ", whether or not
                    // earlier fragments are empty.
                    strSelectSQL = "Select " + allcolChitiettemp
                        + " from " + tableInput + " where 1=1 " + strAndWhere + strSO_SANH + whereBU + dksqlSoLieu + DAY_Thoi_gian;




                    // Each category column that also exists in dtDieukien adds a filter from this
                    // row's cell; an empty cell adds nothing because getStrFilterByMaDM returns
                    // "".
                    ArrayList arrDMChuan = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
                    for (int i = 0; i < arrDMChuan.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrDMChuan[i].ToString()))
                        {
                            strSelectSQL += getStrFilterByMaDM(arrDMChuan[i].ToString(), drDieukien[arrDMChuan[i].ToString()].ToString(), "");
                        }
                    }




                    // allcol lists every grouping column, including those not in arrMaDMChuan2 and
                    // so not in the select list; it is used only when mucaoChitietTemp is
                    // non-empty.
                    string allcol = "";
                    for (int i = 0; i < arrGroupByCols.Count; i++)
                    {
                        //same order
                        allcol += "\"" + arrGroupByCols[i].ToString() + "\", ";
                    }
                    if (allcol.EndsWith(", "))
                    {
                        allcol = allcol.Substring(0, allcol.Length - 2);
                    }
                    if (tiengocSumTemp.EndsWith(", "))
                    {
                        tiengocSumTemp = tiengocSumTemp.Substring(0, tiengocSumTemp.Length - 2);
                    }

                    // GROUP BY is emitted only when there are group-level or detail columns. With
                    // no group-level columns and detail list "A, B" the text is " group by A, B";
                    // with both, allcol comes first, then a comma, then the detail list.
                    if (mucaoChitietTemp != "" || tiengocSumTemp != "")
                    {
                        strSelectSQL += " group by ";
                        if (mucaoChitietTemp != "")
                        {
                            strSelectSQL += allcol; //muc cao chi tiet
                        }
                        if (tiengocSumTemp != "" && mucaoChitietTemp != "")
                        {
                            strSelectSQL += ", " + tiengocSumTemp;
                        }
                        else if (tiengocSumTemp != "" && mucaoChitietTemp == "")
                        {
                            strSelectSQL += tiengocSumTemp;
                        }
                    }
                    // HAVING has to come after GROUP BY, so it is appended last; it is "" when no
                    // comparison applies.
                    strSelectSQL += strHavingSoSanh;
                }

            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }


            return strSelectSQL;
        }



        /// <summary>
        /// Same construction as getStrSelectDieukien_CCDC for the TSCD data, with these
        /// differences: detail columns need inChiTiet, the source depends on DBFS_SL, date filters
        /// are rewritten, values are summed unless listed in arrCotKoSum, and MA_PBAN gets a
        /// history-aware filter.
        /// </summary>
        public string getStrSelectDieukien_TSCD(DataTable dtDieukien, int index, string strAndWhere, ArrayList arrMaNhom, bool isCotsotien)
        {
            ArrayList arrGroupByCols = (ArrayList)arrMaNhom.Clone();
            string strSelectSQL = "";
            try
            {
                DataRow drDieukien = dtDieukien.Rows[index];
                string mucaoChitietTemp = "";
                if (drDieukien != null)
                {
                    for (int i = 0; i < arrGroupByCols.Count; i++)
                    {
                        string item = arrGroupByCols[i].ToString();
                        if (frmRpViewer.arrMaDMChuan2.Contains(item))
                        {
                            //sách chi tiết
                            if (frmRpViewer.sudung_QueryADataset)
                            {
                                mucaoChitietTemp += "\"" + item + "\", ";
                            }
                            else
                            {
                                mucaoChitietTemp += "CASE WHEN \"" + item + "\" is null THEN '' ELSE \"" + item + "\" END as \"" + item + "\", ";
                            }
                        }

                    }



                    string strColumnID = drDieukien["COLUMNS_ID"].ToString();
                    if (strColumnID.Length == 1) strColumnID = "0" + strColumnID;

                    //bo tien
                    string tiengocChitietTemp = "";
                    string tiengocSumTemp = "";

                    if (Loaibieu == 2 && frmRpViewer.inChiTiet)
                    {
                        // Rows from VW_KH_HM get fixed values for the detail columns ('DF', -1,
                        // null) and NGAY_SDUNG under the NGAY_CTU alias, so the detail columns
                        // carry the same names whichever source is read.
                        if (drDieukien["DBFS_SL"].ToString().Trim() == "VW_KH_HM")
                        {
                            tiengocChitietTemp += "\"TSCD_ID\", 'DF' as \"CTU_GIAM\", cast(-1 as integer) as \"NGIATSCD_ID\", \"SO_THE\", \"MA_NVON\", \"NGAY_SDUNG\" as \"NGAY_CTU\", null as \"SO_CTU\", ";
                            tiengocSumTemp += "\"TSCD_ID\", \"CTU_GIAM\", \"NGIATSCD_ID\", \"SO_THE\", \"MA_NVON\", \"NGAY_CTU\",\"SO_CTU\", ";
                        }
                        else
                        {
                            string tempCTID = "\"NGIATSCD_ID\"";
                            tiengocChitietTemp += "\"TSCD_ID\", \"CTU_GIAM\", " + tempCTID + ", \"SO_THE\", \"MA_NVON\", \"NGAY_CTU\",\"SO_CTU\", ";
                            tiengocSumTemp += "\"TSCD_ID\", \"CTU_GIAM\", \"NGIATSCD_ID\", \"SO_THE\", \"MA_NVON\", \"NGAY_CTU\",\"SO_CTU\", ";
                        }
                        // A column that is already a grouping column is taken out of the detail
                        // lists so it is not listed twice.
                        if (arrGroupByCols.Contains("SO_THE"))
                        {
                            tiengocChitietTemp = tiengocChitietTemp.Replace("\"SO_THE\", ", "");
                            tiengocSumTemp = tiengocSumTemp.Replace("\"SO_THE\", ", "");
                        }
                        if (arrGroupByCols.Contains("MA_NVON"))
                        {
                            tiengocChitietTemp = tiengocChitietTemp.Replace("\"MA_NVON\", ", "");
                            tiengocSumTemp = tiengocSumTemp.Replace("\"MA_NVON\", ", "");
                        }
                    }

                    string strField_ALIAS_NAME = "C" + drDieukien["COLUMNS_ID"].ToString();
                    if (strField_ALIAS_NAME.Length == 2) strField_ALIAS_NAME = strField_ALIAS_NAME.Replace("C", "C0");


                    string dksqlSoLieu = "";
                    if (frmParent.m_strMaDVthanhvien != ""
                        && frmParent.m_strMaDVthanhvien != "1")
                    {
                        dksqlSoLieu = " and \"MA_DONVI\" = '" + frmParent.m_strMaDVthanhvien + "' ";
                    }

                    if (arrSelectedCols.Contains("MA_NTE") || arrSelectedCols.Contains("TYGIA_TTE") || arrSelectedCols.Contains("TYGIA_HT"))
                    {
                        tiengocChitietTemp += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                        tiengocSumTemp += "\"MA_NTE\", \"TYGIA_TTE\", \"TYGIA_HT\", ";
                    }

                    // NAM_SDUNG and THANGNAM_SDUNG are added to both lists only when selected, so
                    // they are never selected without being grouped.
                    if (arrSelectedCols.Contains("NAM_SDUNG"))
                    {
                        tiengocChitietTemp += "\"NAM_SDUNG\", ";
                        tiengocSumTemp += "\"NAM_SDUNG\", ";
                    }

                    if (arrSelectedCols.Contains("THANGNAM_SDUNG"))
                    {
                        tiengocChitietTemp += "\"THANGNAM_SDUNG\", ";
                        tiengocSumTemp += "\"THANGNAM_SDUNG\", ";
                    }

                    string tableInput = "";
                    if (frmRpViewer.sudung_QueryADataset)
                    {
                        tableInput = "\"dtView\"";
                        if (arrGroupByCols.Contains("MA_QUY") || arrGroupByCols.Contains("MA_THANG"))
                        {
                            tableInput = "dtFunctionView";

                        }
                    }
                    else
                    {
                        // VW_KH_HM and VW_Total_TSCD come from the temp-table dictionary, while
                        // DM_NTSCD is queried directly by its quoted name.
                        if (drDieukien["DBFS_SL"].ToString().Trim() == "VW_KH_HM")
                        {
                            tableInput = frmRpViewer._dictView_tempTbl["\"VW_KH_HM\""];
                        }
                        else if (drDieukien["DBFS_SL"].ToString().Trim() == "DM_NTSCD")
                        {
                            tableInput = "\"DM_NTSCD\"";
                        }
                        else
                        {
                            tableInput = frmRpViewer._dictView_tempTbl["\"VW_Total_TSCD\""];
                        }

                    }


                    string DAY_Thoi_gian = "";
                    if (drDieukien["THOI_GIAN"].ToString().Trim() != "" && HtDateFilterString.ContainsKey(drDieukien["THOI_GIAN"].ToString()))
                    {
                        DAY_Thoi_gian = HtDateFilterString[drDieukien["THOI_GIAN"].ToString()].ToString();
                    }

                    // For TSCD the date column in the filter is rewritten: VW_KH_HM uses
                    // NGAY_HM_KH, SO_LUONG_GIAM uses NGAY_KETTHUC and other fields use NGAY_CTU.
                    if (frmRpViewer.phanheKT == "TSCD" && DAY_Thoi_gian.Contains("NGAY_HT"))
                    {
                        if (drDieukien["DBFS_SL"].ToString().Trim() == "VW_KH_HM")
                        {
                            DAY_Thoi_gian = DAY_Thoi_gian.Replace("NGAY_HT", "NGAY_HM_KH");
                        }
                        else
                        {

                            // For NGIA_GKKE the filter becomes: end date null and the test on
                            // NGAY_SDUNG, or the test on NGAY_KETTHUC. E.g. ' and ("NGAY_HT" >=
                            // d)' becomes ' and (("NGAY_KETTHUC" is null and ("NGAY_SDUNG" >= d))
                            // or ("NGAY_KETTHUC" >= d))'. If " and (" is absent, Substring(-1)
                            // throws into the catch.
                            if (drDieukien["FIELD_ID"].ToString().Trim() == "NGIA_GKKE")
                            {
                                DAY_Thoi_gian = DAY_Thoi_gian.Replace("NGAY_HT", "NGAY_KETTHUC");
                                DAY_Thoi_gian = DAY_Thoi_gian.Substring(DAY_Thoi_gian.IndexOf(" and ("));
                                // Replace acts on every "and (" in the fragment, and the added ")"
                                // closes the outer group opened by the replacement text.
                                DAY_Thoi_gian = DAY_Thoi_gian.Replace("and (", " and ((\"NGAY_KETTHUC\" is null" + DAY_Thoi_gian.Replace("NGAY_KETTHUC", "NGAY_SDUNG") + ") or (") + ")";

                            }

                            // After the NGIA_GKKE rewrite no NGAY_HT remains, so the else branch
                            // changes nothing for it, but the end-date clause below is still
                            // appended.
                            if (drDieukien["FIELD_ID"].ToString().Trim() == "SO_LUONG_GIAM")
                            {
                                DAY_Thoi_gian = DAY_Thoi_gian.Replace("NGAY_HT", "NGAY_KETTHUC");
                            }
                            else
                            {
                                DAY_Thoi_gian = DAY_Thoi_gian.Replace("NGAY_HT", "NGAY_CTU");
                            }
                            // Keeps rows whose NGAY_KETTHUC is null, not before ngaydau, or not
                            // after their NGAY_CTU.
                            DAY_Thoi_gian += " and (\"NGAY_KETTHUC\" is null or \"NGAY_KETTHUC\" >= '" + ngaydau + "' or \"NGAY_KETTHUC\" <= \"NGAY_CTU\")";

                        }

                    }


                    string whereKH_HMTemp = "";
                    if (drDieukien["DBFS_SL"].ToString().Trim() == "VW_KH_HM")
                    {
                        // This applies only when THOI_GIAN is exactly one of these two stored
                        // expressions; rows with a MA_STATE are kept only if their SO_THE appears
                        // in VW_Total_TSCD with NGAY_KETTHUC on or after ngaydau.
                        if (drDieukien["THOI_GIAN"].ToString().Trim() == "(ngay_ctu<ngay1 And !Empty(ngay_ctu))" || drDieukien["THOI_GIAN"].ToString().Trim() == "Betw(ngay_ctu,ngay1,ngay2)")
                        {
                            whereKH_HMTemp = " and (\"MA_STATE\" is null or \"MA_STATE\" = '' or  (  \"MA_STATE\" is not null and (\"SO_THE\" in (Select \"SO_THE\" from \"VW_Total_TSCD\" where \"NGAY_KETTHUC\">= '" + ngaydau + "'))))";
                        }
                    }


                    // Values are summed by default. Aliases in arrCotKoSum use the raw field, and
                    // for them CONG_TRU "1" does not negate the value.
                    string strCong_Tru = "";
                    string colField = drDieukien["FIELD_ID"].ToString().Trim();
                    if (drDieukien["CONG_TRU"].ToString() == "0")
                    {
                        strCong_Tru = "\"" + colField + "\"";
                        if (frmRpViewer.arrCotKoSum.Contains(strField_ALIAS_NAME))
                        {
                            strCong_Tru = "\"" + colField + "\"";
                        }
                        else
                        {
                            strCong_Tru = "sum(\"" + colField + "\")";

                        }
                    }
                    else if (drDieukien["CONG_TRU"].ToString() == "1")
                    {
                        strCong_Tru = "0 - \"" + colField + "\"";
                        if (frmRpViewer.arrCotKoSum.Contains(strField_ALIAS_NAME))
                        {
                            strCong_Tru = "\"" + colField + "\"";
                        }
                        else
                        {
                            strCong_Tru =  "0 - sum(\"" + colField + "\")";
                        }

                    }

                    string strSO_SANH = "", strHavingSoSanh = "";
                    if (frmRpViewer.arrCotCisNumber.Contains(strField_ALIAS_NAME))
                    {
                        string strSO_SANH_temp = drDieukien["SO_SANH"].ToString().Trim();
                        if (strSO_SANH_temp != "" && strSO_SANH_temp.IndexOfAny(new char[] { '>', '<', '=' }) >= 0)
                        {
                            if (strCong_Tru.Contains("sum("))
                                strHavingSoSanh = " having " + strCong_Tru + " " + strSO_SANH_temp + " ";
                            else
                                strSO_SANH = " and " + strCong_Tru + " " + strSO_SANH_temp + " ";
                        }
                    }

                    strSelectSQL += strCong_Tru + " as \"" + strField_ALIAS_NAME + "\", ";


                    // Only an unsummed value column has to be grouped, so only arrCotKoSum aliases
                    // join the GROUP BY list.
                    if (frmRpViewer.arrCotKoSum.Contains(strField_ALIAS_NAME))
                    {
                        tiengocSumTemp = tiengocSumTemp + "\"" + strField_ALIAS_NAME + "\", ";
                    }



                    string allcolChitiettemp = mucaoChitietTemp + tiengocChitietTemp + strSelectSQL;
                    if (allcolChitiettemp.EndsWith(", "))
                    {
                        allcolChitiettemp = allcolChitiettemp.Substring(0, allcolChitiettemp.Length - 2);
                    }
                    // DM_NTSCD gets no date filter; this has to run before the WHERE clause is
                    // assembled on the next line.
                    if (drDieukien["DBFS_SL"].ToString().Trim() == "DM_NTSCD") DAY_Thoi_gian = "";
                    strSelectSQL = "Select " + allcolChitiettemp
                        + " from " + tableInput + " where 1=1 " + strAndWhere + strSO_SANH + dksqlSoLieu + DAY_Thoi_gian + whereKH_HMTemp;

                    ArrayList arrDMChuan = (ArrayList)frmRpViewer.arrMaDMChuan2.Clone();
                    for (int i = 0; i < arrDMChuan.Count; i++)
                    {
                        if (dtDieukien.Columns.Contains(arrDMChuan[i].ToString()))
                        {
                            // A non-empty MA_PBAN condition is cut from its first "(" to drop the
                            // leading " and ". An asset then matches if it meets the condition and
                            // has no TSCD_DCNB record, or if its latest TSCD_DCNB record (highest
                            // UNIQUEID per FR_KEY with TU_NGAY up to ngaycuoi) meets the same
                            // condition.
                            if (arrDMChuan[i].ToString() == "MA_PBAN" && drDieukien[arrDMChuan[i].ToString()].ToString().Trim() != "")
                            {

                                string conditionPBTemp = getStrFilterByMaDM(arrDMChuan[i].ToString(), drDieukien[arrDMChuan[i].ToString()].ToString(), "");
                                conditionPBTemp = conditionPBTemp.Substring(conditionPBTemp.IndexOf("("));

                                conditionPBTemp = " and ((" + conditionPBTemp + " and \"TSCD_ID\" not in (select \"FR_KEY\" from \"TSCD_DCNB\"))  or \"TSCD_ID\" in (select dcts.\"FR_KEY\" from \"TSCD_DCNB\" dcts where  dcts.\"UNIQUEID\" in (select \"bang1\".\"UNIQUEID\" from  (select max(\"UNIQUEID\") as \"UNIQUEID\", \"FR_KEY\" from \"TSCD_DCNB\" where \"TU_NGAY\" <= '" + ngaycuoi + "' group by \"FR_KEY\") as \"bang1\") and " + conditionPBTemp + "))";
                                strSelectSQL += conditionPBTemp;
                            }
                            else
                            {
                                strSelectSQL += getStrFilterByMaDM(arrDMChuan[i].ToString(), drDieukien[arrDMChuan[i].ToString()].ToString(), "");
                            }
                        }
                    }




                    // The existing comment refers to column order: the group-by list follows
                    // arrGroupByCols in the same order as the select, so both methods produce
                    // columns in a consistent sequence.
                    string allcol = "";
                    for (int i = 0; i < arrGroupByCols.Count; i++)
                    {
                        //so sanh lai thu tu all cot cua table
                        allcol += "\"" + arrGroupByCols[i].ToString() + "\", ";
                    }
                    if (allcol.EndsWith(", "))
                    {
                        allcol = allcol.Substring(0, allcol.Length - 2);
                    }
                    if (tiengocSumTemp.EndsWith(", "))
                    {
                        tiengocSumTemp = tiengocSumTemp.Substring(0, tiengocSumTemp.Length - 2);
                    }

                    if (mucaoChitietTemp != "" || tiengocSumTemp != "")
                    {
                        strSelectSQL += " group by ";
                        if (mucaoChitietTemp != "")
                        {
                            strSelectSQL += allcol; //muc cao chi tiet
                        }
                        if (tiengocSumTemp != "" && mucaoChitietTemp != "")
                        {
                            strSelectSQL += ", " + tiengocSumTemp;
                        }
                        else if (tiengocSumTemp != "" && mucaoChitietTemp == "")
                        {
                            strSelectSQL += tiengocSumTemp;
                        }
                    }
                    strSelectSQL += strHavingSoSanh;


                }

            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }


            return strSelectSQL;
        }



        /// <summary>
        /// Turns a comma-separated code list into a single parenthesised " and (...)" condition on
        /// one column, or "" when strDieukien is "". NoCo "N" or "C" drops the first three
        /// characters of the column name and adds _NO or _CO ("MA_ABC" gives "ABC_NO"); "" uses the
        /// name as is, and any other NoCo leaves the column name empty.
        /// </summary>
        public string getStrFilterByMaDM(string strTenMaDM, string strDieukien, string NoCo)
        {
            string strWhere = "";
            if (strDieukien != "")
            {
                string strTemp = "";

                if (NoCo == "N")
                {
                    strTemp = strTenMaDM.Substring(3) + "_NO";
                }
                else if (NoCo == "C")
                {
                    strTemp = strTenMaDM.Substring(3) + "_CO";
                }
                else if (NoCo == "")
                {
                    strTemp = strTenMaDM;

                }

                ArrayList stpArrMaKUTemp = splitStringByComma(strDieukien);

                // The literal "[empty]" matches null or '' instead of codes; the ")" closing it is
                // appended at the end of the method.
                if (strDieukien == "[empty]")
                {
                    strWhere = " and (\"" + strTemp + "\" is null or \"" + strTemp + "\" = ''";
                }
                else
                {
                    // Entries are trimmed and single quotes doubled; "(NOT)" entries become NOT
                    // LIKE while still allowing null. MA_VTU is matched exactly and other columns
                    // by prefix.
                    string maKU1 = stpArrMaKUTemp[0].ToString().Trim().Replace("'", "''");
                    if (maKU1.ToUpper().Contains("(NOT)"))
                    {
                        strWhere = " and ((\"" + strTemp + "\" not like '" + maKU1.Substring(5) + "%' or \"" + strTemp + "\" is null)";
                    }
                    else if (strTemp != "MA_VTU")
                    {
                        strWhere = " and (\"" + strTemp + "\" like '" + maKU1 + "%'";
                    }
                    else
                    {
                        strWhere = " and (\"" + strTemp + "\" = '" + maKU1 + "'";
                    }
                }


                // Later entries are OR'ed as prefix matches, even for MA_VTU, and "(NOT)" entries
                // are AND'ed. For "A1,A2" on column X the result is: and ("X" like 'A1%' or "X"
                // like 'A2%').
                if (stpArrMaKUTemp.Count > 1)
                {
                    for (int u = 1; u < stpArrMaKUTemp.Count; u++)
                    {
                        string strOr = stpArrMaKUTemp[u].ToString().Trim().Replace("'", "''");
                        if (strOr.ToUpper().Contains("(NOT)"))
                        {
                            strWhere += " and (\"" + strTemp + "\" not like '" + strOr.Substring(5) + "%' or \"" + strTemp + "\" is null)";
                        }
                        else
                        {
                            strWhere += " or \"" + strTemp + "\" like '" + strOr + "%'";
                        }
                    }
                }


                strWhere += ")";
            }

            return strWhere;
        }

        /// <summary>
        /// A string without a comma gives a one-item list, so "" gives [""]. Otherwise Split keeps
        /// empty items, so "a,,b" gives three items with "" in the middle; a null string throws.
        /// </summary>
        public ArrayList splitStringByComma(string str)
        {
            ArrayList arrResult = null;
            if (!str.Contains(","))
            {
                return arrResult = new ArrayList(new string[] { str });
            }
            return arrResult = new ArrayList(str.Split(','));
        }

        /// <summary>
        /// Treats the first socotTieuchuan columns as a text key. Each later row whose key matches
        /// an earlier row has its numeric cells added into that earlier row and is then removed.
        /// With a key count of 0, every row is summed into row 0. The table is changed in place,
        /// and errors are shown, not thrown.
        /// </summary>
        public static void getDtGroupBy_Sum(DataTable dtable, int socotTieuchuan)
        {
            try
            {
                if (dtable.Rows.Count > 1 && socotTieuchuan > 0)
                {
                    ArrayList arrRemainRowIndex = new ArrayList();

                    // One key slot per row; only rows seen with a new key get their slot filled.
                    // Unfilled slots keep null strings, which never equal a cell's text, so
                    // duplicates can only match the first row holding that key.
                    string[][] arrKeyStr = new string[dtable.Rows.Count][];
                    for (int i = 0; i < arrKeyStr.Length; i++)
                    {
                        arrKeyStr[i] = new string[socotTieuchuan];
                    }

                    for (int i = 0; i < dtable.Rows.Count; i++)//run row
                    {
                        string[] strArrTemp = new string[socotTieuchuan];
                        for (int k = 0; k < socotTieuchuan; k++)//add cot string
                        {
                            strArrTemp[k] = dtable.Rows[i][k].ToString();
                        }

                        int indexRowRemain = getIndexArr1DinArr2D(arrKeyStr, strArrTemp);
                        if (indexRowRemain == -1)//-- arrKeyStr khong co dong nay
                        {
                            for (int index = 0; index < strArrTemp.Length; index++)
                            {
                                arrKeyStr[i][index] = strArrTemp[index];//copy cot string
                            }
                        }
                        else//da ton tai
                        {
                            // Indices are collected in ascending order and removed afterwards,
                            // because removing rows here would shift the indices still held in
                            // arrKeyStr.
                            arrRemainRowIndex.Add(i.ToString());


                            for (int j = socotTieuchuan; j < dtable.Columns.Count; j++)//add cot double
                            {
                                string str1 = dtable.Rows[indexRowRemain][j].ToString();
                                // Cells whose values are not decimal, int or double are treated as
                                // formatted text, and the number separator in m_strSepaNumber is
                                // stripped before parsing.
                                if (!(dtable.Rows[indexRowRemain][j].GetType().ToString() == "System.Decimal"
                                    || dtable.Rows[indexRowRemain][j].GetType().ToString() == "System.Int32"
                                    || dtable.Rows[indexRowRemain][j].GetType().ToString() == "System.Double"))
                                {
                                    str1 = dtable.Rows[indexRowRemain][j].ToString().Replace(frmParent.m_strSepaNumber, "").Trim();
                                }

                                string str2 = dtable.Rows[i][j].ToString();
                                if (!(dtable.Rows[i][j].GetType().ToString() == "System.Decimal"
                                    || dtable.Rows[i][j].GetType().ToString() == "System.Int32"
                                    || dtable.Rows[i][j].GetType().ToString() == "System.Double"))
                                {
                                    str2 = dtable.Rows[i][j].ToString().Replace(frmParent.m_strSepaNumber, "").Trim();
                                }

                                // Outside KTCB only columns listed in arrCotCisNumber are added
                                // up; other columns keep the value of the first row with that key.
                                if (frmRpViewer.phanheKT != "KTCB")
                                {
                                    string keyNameA = dtable.Columns[j].ColumnName;
                                    if (!frmRpViewer.arrCotCisNumber.Contains(keyNameA))
                                    {
                                        continue;
                                    }
                                }

                                // Accounting-style negatives are read as minus signs: "(300)"
                                // becomes "-300", and "(-300)" just loses its parentheses.
                                if (str1.StartsWith("("))
                                {
                                    if (str1.Contains("-"))
                                    {
                                        str1 = str1.Replace("(", "");
                                    }
                                    else
                                    {
                                        str1 = str1.Replace("(", "-");
                                    }
                                    str1 = str1.Replace(")", "");

                                }
                                if (str2.StartsWith("("))
                                {
                                    if (str2.Contains("-"))
                                    {
                                        str2 = str2.Replace("(", "");
                                    }
                                    else
                                    {
                                        str2 = str2.Replace("(", "-");
                                    }
                                    str2 = str2.Replace(")", "");
                                }
                                // Two empty cells give "" for string columns and 0 for others.
                                // Otherwise the sum is stored as double text. E.g. rows
                                // [A,10],[B,5],[A,(3)] with one key column become [A,7],[B,5].
                                if (str1 == "" && str2 == "")
                                {
                                    if (dtable.Columns[j].DataType == typeof(string))//vthh group by ma_vtu, ten_vtu, dvt..
                                    {
                                        dtable.Rows[indexRowRemain][j] = "";
                                    }
                                    else
                                    {
                                        dtable.Rows[indexRowRemain][j] = 0;
                                    }
                                }
                                else if (str1 == "" && str2 != "")
                                {
                                    dtable.Rows[indexRowRemain][j] = Convert.ToDouble(str2.Trim()).ToString();
                                }
                                else if (str1 != "" && str2 == "")
                                {
                                    dtable.Rows[indexRowRemain][j] = Convert.ToDouble(str1.Trim()).ToString();
                                }
                                else
                                {
                                    dtable.Rows[indexRowRemain][j] = Convert.ToString(Convert.ToDouble(str1.Trim()) + Convert.ToDouble(str2.Trim()));
                                }
                            }
                        }

                    }



                    // Removal runs from the highest collected index down, so each earlier index
                    // still points at the intended row.
                    for (int i = arrRemainRowIndex.Count - 1; i >= 0; i--)
                    {
                        dtable.Rows.RemoveAt(Convert.ToInt32(arrRemainRowIndex[i].ToString()));
                    }
                }
                else if (dtable.Rows.Count > 1 && socotTieuchuan == 0)
                {
                    // No key columns: every column is summed down into row 0; for VTHH, CCDC,
                    // LUONG and TSCD only arrCotCisNumber columns are summed, and the others keep
                    // row 0's value.
                    for (int j = socotTieuchuan; j < dtable.Columns.Count; j++)//add cot double
                    {
                        double doubleSum = 0;

                        string valCellTemp = "";
                        if (frmRpViewer.phanheKT == "VTHH" || frmRpViewer.phanheKT == "CCDC" || frmRpViewer.phanheKT == "LUONG" || frmRpViewer.phanheKT == "TSCD")
                        {
                            string keyNameA = dtable.Columns[j].ColumnName;
                            if (!frmRpViewer.arrCotCisNumber.Contains(keyNameA))
                            {
                                continue;
                            }

                        }
                        for (int row = 0; row < dtable.Rows.Count; row++)
                        {
                            if (dtable.Rows[row][j] != null && dtable.Rows[row][j].ToString().Trim() != "")
                            {
                                valCellTemp = dtable.Rows[row][j].ToString().Replace(" ", "").Trim();
                                if (valCellTemp.StartsWith("("))
                                {
                                    if (valCellTemp.Contains("-"))
                                    {
                                        valCellTemp = valCellTemp.Replace("(", "");
                                    }
                                    else
                                    {
                                        valCellTemp = valCellTemp.Replace("(", "-");
                                    }

                                    valCellTemp = valCellTemp.Replace(")", "");
                                }
                                try
                                {
                                    // A thousands separator is assumed only when it occurs before
                                    // the last three characters, so "1,234,567" goes through
                                    // removeSepaNumber while a value like "2,50" is parsed
                                    // directly.
                                    if (valCellTemp.Length > 3
                                        && valCellTemp.Substring(0, valCellTemp.Length - 3).Contains(frmParent.m_strSepaNumber))
                                    {
                                        doubleSum += ConvertIFS.ToDouble(IFS2008_Controls.CUtil.removeSepaNumber(valCellTemp));
                                    }
                                    else doubleSum += Convert.ToDouble(valCellTemp);
                                }
                                catch (Exception)
                                {

                                }

                            }



                        }
                        dtable.Rows[0][j] = Convert.ToString(doubleSum);

                    }

                    // Deletes every row except row 0, which now holds the column totals.
                    for (int row = dtable.Rows.Count - 1; row > 0; row--)
                    {
                        dtable.Rows.RemoveAt(row);
                    }


                }

            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);

            }
        }



        /// <summary>
        /// Returns the index of the first row of arrStr2D whose elements all equal arrStr1D element
        /// by element, or -1; rows that are null never match, and with an empty arrStr1D row 0
        /// matches.
        /// </summary>
        public static int getIndexArr1DinArr2D(string[][] arrStr2D, string[] arrStr1D)
        {
            int indexFound = -1;
            for (int i = 0; i < arrStr2D.Length; i++)
            {
                bool dont = true;
                for (int j = 0; j < arrStr1D.Length; j++)
                {
                    if (arrStr2D[i] == null || arrStr2D[i][j] != arrStr1D[j])
                    {
                        dont = false;
                        break;
                    }
                }
                if (dont == true)
                {
                    indexFound = i;
                    break;
                }
            }
            return indexFound;
        }




        /// <summary>
        /// Builds a one-row table with one column per input table, named after that table's last
        /// column. Each cell takes the first column of that table's first row, which is the same
        /// column when the table has a single column. Tables with no rows leave the cell at "0".
        /// </summary>
        public DataTable joinDataTablesNotColMa(DataSet ds_input)
        {
            DataTable dtable = new DataTable();


            try
            {
                for (int i = 0; i < ds_input.Tables.Count; i++)
                {
                    dtable.Columns.Add(ds_input.Tables[i].Columns[ds_input.Tables[i].Columns.Count - 1].ColumnName);
                }
                object[] valueRowRow = new object[dtable.Columns.Count];
                for (int i = 0; i < valueRowRow.Length; i++)
                {
                    valueRowRow[i] = "0";
                }
                dtable.Rows.Add(valueRowRow);
                for (int i = 0; i < dtable.Columns.Count; i++)
                {
                    if (ds_input.Tables[i].Rows.Count > 0)
                    {
                        dtable.Rows[0][i] = ds_input.Tables[i].Rows[0][0];
                    }
                }

            }
            catch (Exception ex)
            {
                // A duplicate column name or other failure is shown, and the table built so far is
                // returned.
                alert.showDialog(ex.Message, alertStyle.Error);
                return dtable;
            }



            return dtable;
        }


        /// <summary>
        /// Merges all input tables into one, keeps one row per value of columnKey, converts column
        /// types, then fills each table's value column by looking the key up in that table.
        /// arrNameCot records the name of each table's last column, in table order.
        /// </summary>
        public DataTable joinDataTables_1colKey(DataSet ds_input, string columnKey)
        {
            ArrayList arrNameCot = new ArrayList();
            DataTable dtable = new DataTable();
            for (int i = 0; i < ds_input.Tables.Count; i++)
            {
                dtable.Merge(ds_input.Tables[i]);
                arrNameCot.Add(ds_input.Tables[i].Columns[ds_input.Tables[i].Columns.Count - 1].ColumnName);
            }

            //esle phuc tap hon( co the bi chi vao data trung)

            #region remove row duplicate

            List<string> tempListRemove = new List<string>();
            // Scanning from the bottom keeps the last row with each key and removes earlier
            // duplicates.
            for (int row = dtable.Rows.Count - 1; row >= 0; row--)
            {
                if (tempListRemove.Contains(dtable.Rows[row][columnKey].ToString()))
                {
                    dtable.Rows.RemoveAt(row);
                }
                else
                {
                    tempListRemove.Add(dtable.Rows[row][columnKey].ToString());
                }
            }
            #endregion

            for (int i = 0; i < dtable.Columns.Count; i++)
            {
                CSupportForDR.convertColDataType(dtable, dtable.Columns[i].ColumnName);
            }

            try
            {
                int indexNameCol = 0;
                for (int row = 0; row < dtable.Rows.Count; row++)
                {
                    // The loop starts at the first table's value-column index, so with tables
                    // shaped (key, value) it runs once per table. E.g. three tables give merged
                    // columns KEY,V1,V2,V3; col runs 1..3 and indexNameCol runs 0..2, each
                    // matching arrNameCot.
                    for (int col = ds_input.Tables[0].Columns.Count - 1; col < dtable.Columns.Count; col++)
                    {
                        string key_MA_VAT_TU = dtable.Rows[row][columnKey].ToString();



                        dtable.Rows[row][arrNameCot[indexNameCol].ToString()] = setValueCellfromTable(key_MA_VAT_TU, indexNameCol, ds_input, columnKey);
                        indexNameCol++;
                    }
                    // Resets the table counter so the next row starts again from the first input
                    // table.
                    indexNameCol = 0;
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
                return dtable;
            }



            return dtable;
        }

        /// <summary>
        /// Finds rows of table indexTable whose columnName equals valueMa, with quotes doubled
        /// inside the filter literal, and returns the first match's last column as text, or "" when
        /// none match.
        /// </summary>
        private string setValueCellfromTable(string valueMa, int indexTable, DataSet ds, string columnName)
        {
            DataRow[] drs = ds.Tables[indexTable].Select(columnName + " = '" + valueMa.Replace("'", "''") + "'");
            if (drs.Length != 0)
            {
                return drs[0][ds.Tables[indexTable].Columns.Count - 1].ToString();
            }

            return "";

        }
    }
}
