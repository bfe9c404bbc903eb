/*
 * Builds the data table for a balance or cumulative column group of a dynamic report.
 * getDtSodu_LuyKe first fills the condition table by calling createDtDK_by_arrNGUONSL_ID per
 * column table, choosing the debit or credit array that matches the condition table's name and
 * that column's side. It then passes the condition rows to createTableSource_SoduLK. For the
 * account-book templates it looks up the account's balance kind in DM_TK and blanks cells in the
 * first result row that do not fit that kind. It relies on instance state such as Loaibieu,
 * Mabieu, Ma_MauBC, the per-side arrays and m_getData.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Util;
using System.Data;

using IFS2008_DataAccess;



namespace DynamicReport
{
    public partial class CDataSourceForDR
    {

        /// <summary>
        /// arrNoCo holds one side code per table of dsCot, read at the same index, so it needs at
        /// least as many entries as dsCot has tables. Returns the table built by
        /// createTableSource_SoduLK, possibly with cells of its first row replaced by a single
        /// space.
        /// </summary>
        private DataTable getDtSodu_LuyKe(ArrayList arrNoCo,string NoCo_sodu,
        Hashtable htNSLID_THOIGIAN,DataTable dtDieukien, DataSet dsCot
        , DataTable dtCotduocchia)
        {
            if (this.Loaibieu == 2)
            {
                if (tvGroup.Nodes.Count == 1)
                {
                    string firstGroupText = tvGroup.Nodes[0].Nodes[0].Text;
                }
               
            }
            





            // The condition table's name picks which pair of arrays receives the conditions.
            // SoDuDauKy and SoDuDauKyDC both use arrSDDK_No/Co, SoDuCuoiKy uses arrSDCK, and the
            // two cumulative names use their own arrays. A name matching none of them skips this
            // step.
            if (dtDieukien.TableName == "SoDuDauKy")
            {
                for (int i = 0; i < dsCot.Tables.Count; i++)
                {


                    // A column table is processed only when both it and the condition table have
                    // rows; an empty one is skipped without error.
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[i].Rows.Count > 0)
                    {

                        // N+C- counts as debit and N-C+ as credit; any other code leaves this
                        // column table out.
                        if (arrNoCo[i].ToString() == "N" || arrNoCo[i].ToString() == "N+C-")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_No,dsCot.Tables[i]
                                ,"parent","", "");

                        }
                        else if (arrNoCo[i].ToString() == "C" || arrNoCo[i].ToString() == "N-C+")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_Co, dsCot.Tables[i]
                                ,"parent","","");
                        }
                    }
                }
                



            }
            else if (dtDieukien.TableName == "SoDuDauKyDC")
            {
                for (int i = 0; i < dsCot.Tables.Count; i++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[i].Rows.Count > 0)
                    {

                        if (arrNoCo[i].ToString() == "N" || arrNoCo[i].ToString() == "N+C-")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_No, dsCot.Tables[i]
                                , "parent", "","");

                        }
                        else if (arrNoCo[i].ToString() == "C" || arrNoCo[i].ToString() == "N-C+")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDDK_Co, dsCot.Tables[i]
                                , "parent", "","");
                        }
                    }
                }




            }
            else if (dtDieukien.TableName == "SoDuCuoiKy")
            {
                for (int i = 0; i < dsCot.Tables.Count; i++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[i].Rows.Count > 0)
                    {
                        if (arrNoCo[i].ToString() == "N" || arrNoCo[i].ToString() == "N+C-")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDCK_No, dsCot.Tables[i]
                                , "parent","","");
                        }
                        else if (arrNoCo[i].ToString() == "C" || arrNoCo[i].ToString() == "N-C+")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrSDCK_Co, dsCot.Tables[i]
                                , "parent","", "");
                        }
                    }
                }

            }
            else if (dtDieukien.TableName == "LuyKe_tudaunam")
            {
                for (int i = 0; i < dsCot.Tables.Count; i++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[i].Rows.Count > 0)
                    {
                        // Cumulative columns take their side from the NO_CO value in the column
                        // table's first row rather than from arrNoCo, and only plain N or C is
                        // matched.
                        if (dsCot.Tables[i].Rows[0]["NO_CO"].ToString() == "N")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tudaunam_No, dsCot.Tables[i], "parent", "", "");
                        }
                        else if (dsCot.Tables[i].Rows[0]["NO_CO"].ToString() == "C")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tudaunam_Co, dsCot.Tables[i], "parent", "", "");
                        }
                    }
                }

            }
            else if (dtDieukien.TableName == "LuyKe_tukhoidau")
            {
                for (int i = 0; i < dsCot.Tables.Count; i++)
                {
                    if (dtDieukien.Rows.Count >= 1 && dsCot.Tables[i].Rows.Count > 0)
                    {


                        if (dsCot.Tables[i].Rows[0]["NO_CO"].ToString() == "N")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tukhoidau_No, dsCot.Tables[i], "parent", "", "");
                        }
                        else if (dsCot.Tables[i].Rows[0]["NO_CO"].ToString() == "C")
                        {
                            createDtDK_by_arrNGUONSL_ID(dtDieukien, htNSLID_THOIGIAN, arrLK_tukhoidau_Co, dsCot.Tables[i], "parent", "", "");
                        }
                    }
                }
            }


            // Finds the first condition row with an empty PR_KEY. Only that one index is passed,
            // with the last row index, to setRowIndexInDTable, and nothing is done when no PR_KEY
            // is empty.
            int kk = -1;
            for (int i = 0; i < dtDieukien.Rows.Count; i++)
            {
                if (dtDieukien.Rows[i]["PR_KEY"].ToString() == "")
                {

                    kk = i;
                    break;



                }



            }
            if (kk != -1)
            {
                CSupportForDR.setRowIndexInDTable(dtDieukien, kk, dtDieukien.Rows.Count - 1);

            }
            System.Data.DataTable dt = new DataTable();


            // For template S41_2H_185, a copy of the conditions keeps only the first row with
            // COLUMNS_ID 7 and the first with 9, and every other row is kept; e.g. COLUMNS_ID 7,
            // 9, 7, 3 copies 7, 9, 3.
            if (Mabieu == "S41_2H_185")
            {
                bool flagcotluyke = false;
                bool flagcotSLL = false;
                DataTable tmpCloneDt = dtDieukien.Clone();
                for (int i = 0; i < dtDieukien.Rows.Count; i++)
                {
                    DataRow row_old = dtDieukien.Rows[i];
                    DataRow row_new = tmpCloneDt.NewRow();
                    // ItemArray copies the values into a row of the clone, so the source condition
                    // table is not changed.
                    row_new.ItemArray = row_old.ItemArray;

                    if (dtDieukien.Rows[i]["COLUMNS_ID"].ToString() == "7")
                    {
                        if (flagcotluyke == false)
                        {
                            tmpCloneDt.Rows.Add(row_new);
                            flagcotluyke = true;
                        }
                    }
                    else if (dtDieukien.Rows[i]["COLUMNS_ID"].ToString() == "9")
                    {
                        if (flagcotSLL == false)
                        {
                            tmpCloneDt.Rows.Add(row_new);
                            flagcotSLL = true;
                        }
                    }
                    else
                    {
                        tmpCloneDt.Rows.Add(row_new);
                    }

                }

                flagcotluyke = false;
                flagcotSLL = false;

                dt = createTableSource_SoduLK(tmpCloneDt);
            }
            else
            {
                dt = createTableSource_SoduLK(dtDieukien);
            }





            if (Ma_MauBC == "SO_TK" || Ma_MauBC == "SO_TK2")
            {



                // Balance filtering runs only for condition tables whose name starts with sodu in
                // any letter case, so cumulative tables come back unchanged. It also needs at
                // least one result row, because only row 0 is edited.
                if (dtDieukien.TableName.ToLower().StartsWith("sodu"))
                {
                    if (dt.Rows.Count > 0)
                    {



                        bool flagIsOnly_TK_MA = false;
                        string tk_ma = "";
                        // The balance kind defaults to K; the filtering below runs only when
                        // flagIsOnly_TK_MA ends up true.
                        string cacheValueGetFromDanhMucSoDu = "K";
                        if (dtDieukien.Rows.Count > 0 && dtDieukien.Columns.Contains("MA_TK"))
                        {
                            tk_ma = dtDieukien.Rows[0]["MA_TK"].ToString().Trim();





                            // A single account code marks the case for the lookup by equality
                            // below.
                            if (tk_ma != "" && !tk_ma.Contains(","))
                            {
                                flagIsOnly_TK_MA = true;
                            }
                            // For a comma-separated account list, the kind is used only when every
                            // returned DM_TK row has the same DANG_SODU. Mixed kinds or no rows
                            // leave the flag false, so dt is returned unfiltered. Apostrophes are
                            // doubled before the list is passed to convertString1.
                            if (tk_ma.Contains(","))
                            {
                                string sql5 = "select \"DANG_SODU\" from \"DM_TK\" where \"MA_TK\" in ("+CSupportForDR.convertString1(tk_ma.Replace("'", "''"))+")";

                                DataTable tmp = m_getData.GetDataTableBySql(sql5);
                                if (tmp.Rows.Count > 0)
                                {
                                    string tmpGiatri=tmp.Rows[0]["DANG_SODU"].ToString();
                                    flagIsOnly_TK_MA = true;
                                    for (int i = 1; i < tmp.Rows.Count; i++)
                                    {
                                        if (tmpGiatri != tmp.Rows[i]["DANG_SODU"].ToString())
                                        {

                                            flagIsOnly_TK_MA = false;
                                            break;
                                        }
                                    }

                                    if (flagIsOnly_TK_MA)
                                        cacheValueGetFromDanhMucSoDu = tmpGiatri;


                                    



                                }



                            }



                        }
                        string  sql;
                        // The comma test keeps a list, whose common kind is already set, from
                        // being queried again by equality.
                        if (flagIsOnly_TK_MA && !tk_ma.Contains(","))
                        {


                            sql = "select \"DANG_SODU\" from \"DM_TK\" where \"MA_TK\" = '" + tk_ma.Replace("'", "''") + "'";
                            cacheValueGetFromDanhMucSoDu = m_getData.GetDataAsString(sql);
                            // A blank DANG_SODU falls back to K.
                            if (cacheValueGetFromDanhMucSoDu.Trim() == "")
                                cacheValueGetFromDanhMucSoDu = "K";
                        }

                        // An empty or absent MA_TK, or a list without one common kind, returns the
                        // table as built.
                        if (flagIsOnly_TK_MA == false)
                            return dt;


                       
                        // Maps each FIELD_ID in dtDKSodu_LK to its side: SODU_TYPE 1 or 3 gives N,
                        // and 2 or 4 gives C. On a repeated FIELD_ID the first row wins, and other
                        // types are left out.
                        Hashtable htt = new Hashtable();
                        for (int i = 0; i < frmRpViewer.dtDKSodu_LK.Rows.Count; i++)
                        {


                            if (frmRpViewer.dtDKSodu_LK.Rows[i]["SODU_TYPE"].ToString() == "1"
                                || frmRpViewer.dtDKSodu_LK.Rows[i]["SODU_TYPE"].ToString() == "3")
                            {
                                if (!htt.ContainsKey(frmRpViewer.dtDKSodu_LK.Rows[i]["FIELD_ID"].ToString()))
                                {
                                    htt.Add(frmRpViewer.dtDKSodu_LK.Rows[i]["FIELD_ID"].ToString(), "N");
                                }
                            }
                            else if (frmRpViewer.dtDKSodu_LK.Rows[i]["SODU_TYPE"].ToString() == "2"
                                || frmRpViewer.dtDKSodu_LK.Rows[i]["SODU_TYPE"].ToString() == "4")
                            {
                                if (!htt.ContainsKey(frmRpViewer.dtDKSodu_LK.Rows[i]["FIELD_ID"].ToString()))
                                {
                                    htt.Add(frmRpViewer.dtDKSodu_LK.Rows[i]["FIELD_ID"].ToString(), "C");
                                }
                            }

                        }
                        // Kind K is handled as L, so such accounts are filtered by sign.
                        if (cacheValueGetFromDanhMucSoDu == "K")
                        {
                            cacheValueGetFromDanhMucSoDu = "L";
                        }

                        // Only row 0 is changed, and a blanked cell gets a single space. A kind
                        // other than N, C or L leaves dt as built.
                        switch (cacheValueGetFromDanhMucSoDu)
                        {
                            // A debit-kind account hides the fields mapped to C; e.g. with htt
                            // {F1:N, F2:C}, column F2 of row 0 becomes a space and F1 is kept.
                            // Columns missing from htt are kept.
                            case "N":
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    if (htt.ContainsKey(dt.Columns[i].ColumnName))
                                    {

                                        if (htt[dt.Columns[i].ColumnName].ToString() == "C")
                                        {
                                            dt.Rows[0][i] = " ";
                                        }
                                    }
                                }
                            break;
                            // The mirror case: a credit-kind account hides the fields mapped to N.
                            case "C":
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    if (htt.ContainsKey(dt.Columns[i].ColumnName))
                                    {
                                        if (htt[dt.Columns[i].ColumnName].ToString() == "N")
                                        {
                                            dt.Rows[0][i] = " ";
                                        }
                                    }
                                }
                            break;
                            case "K":
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    dt.Rows[0][i]=" ";
                                }
                                break;
                            // For L, each nonblank cell whose value, with spaces removed, reads as
                            // zero or less becomes a space; e.g. "1 500" reads 1500 and stays,
                            // while "-200" is hidden. Parsing uses the current culture. A cell
                            // that does not parse throws into the empty catch, which ends the
                            // loop, so later columns stay as they were.
                            case "L":
                                try
                                {
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        if (dt.Rows[0][i].ToString().Trim() != "" && Convert.ToDouble(dt.Rows[0][i].ToString().Replace(" ", "")) <=0)
                                        {
                                            dt.Rows[0][i] = " ";
                                        }
                                    }
                                }
                                catch (Exception) { 
                                    
                                }
  
                                break;
                        }
                    }


                }
            }
 



            // Returned after any filtering; the cumulative and non-account-book cases come back as
            // createTableSource_SoduLK built them.
            return dt;
           

        }



    }
}
