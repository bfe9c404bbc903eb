/*
 * Builds the SDDK, SDCK, SDDKDC, LK_Tudaunam and LK_Tukhoidau tables and returns them together in
 * a DataSet. getDsSodu_LuyKe_NKSC reads column settings from FD_FLD for the current Mabieu and
 * fills a condition table with eight COLUMNS_ID groups. It passes each pair of groups to
 * createTableSource_SoduLK, then blanks the side of each account column pair that DM_TK's
 * DANG_SODU rules out. getDsSodu_LuyKe reads its settings from frmRpViewer.dtDKSodu_LK, splits the
 * rows of m_dtDieukien by source column and calls getDtSodu_LuyKe once per output table. Both
 * methods reset and refill the shared htCotSodu_LuyKe flags and the m_arrCot* column lists, set
 * bltinhdcSoDu only around the SDDKDC call, and on an exception show an error dialog and return
 * the tables already added.
 */
using System;
using IFS2008_DataAccess;
using IFS2008_Controls;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DynamicReport
{
    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Returns an empty DataSet unless the first matching FD_FLD column has SODU_TYPE 3;
        /// otherwise it returns up to four tables, named through htTableName. arrMa is the list of
        /// account codes whose column pairs, counted from C31, are cleaned by DANG_SODU.
        /// </summary>
        public DataSet getDsSodu_LuyKe_NKSC(ArrayList arrMa, string cotMaDM)
        {
            m_arrCotSodu.Clear();
            m_arrCotLKDN.Clear();
            m_arrCotLKKD.Clear();

            // C31 to C99, 69 names, go into the balance and LKDN lists; m_arrCotLKKD stays empty
            // on this path.
            for (int z = 31; z < 100; z++)
            {
                m_arrCotSodu.Add("C" + z);
                m_arrCotLKDN.Add("C" + z);

            }
            DataSet dsA = new DataSet();
            try
            {
                string NSL = "";

                // All three flags start true and are lowered below from the first FD_FLD row, or
                // all set false when no row matches.
                htCotSodu_LuyKe.Clear();
                htCotSodu_LuyKe.Add("sodu", "true");
                htCotSodu_LuyKe.Add("luykekhoidau", "true");
                htCotSodu_LuyKe.Add("luykedaunam", "true");

                // Only three-character FIELD_IDs that start with C, have SODU_TYPE above zero and
                // have CHON true are read. Single quotes in Mabieu are doubled so the value stays
                // inside the SQL literal, and a null Mabieu becomes an empty string.
                DataTable dtCot = m_getData.GetDataTableBySql("select \"FIELD_ID\", \"SODU_TYPE\", \"ADDLKEKDAU\", \"ADDLKEDNAM\" from \"FD_FLD\" where \"MA_BIEU\" = '" + (Mabieu ?? "").Replace("'", "''") + "' and (substring(\"FIELD_ID\" from 1 for 1) = 'C' and length(\"FIELD_ID\") = 3) and (\"SODU_TYPE\" > 0) and \"CHON\" = true order by \"FIELD_ID\"");
                if (dtCot.Rows.Count > 0)
                {
                    // Only row 0, the lowest FIELD_ID after ordering, sets NSL and the two
                    // running-total flags; any text other than true, in any letter case, turns a
                    // flag off.
                    string fld_id = dtCot.Rows[0]["FIELD_ID"].ToString();
                    NSL = dtCot.Rows[0]["SODU_TYPE"].ToString();

                    if (dtCot.Rows[0]["ADDLKEKDAU"].ToString().ToLower() != "true")
                        htCotSodu_LuyKe["luykekhoidau"] = "false";
                    if (dtCot.Rows[0]["ADDLKEDNAM"].ToString().ToLower() != "true")
                        htCotSodu_LuyKe["luykedaunam"] = "false";
                }
                else if (dtCot.Rows.Count == 0)
                {
                    htCotSodu_LuyKe["sodu"] = "false"; htCotSodu_LuyKe["luykekhoidau"] = htCotSodu_LuyKe["luykedaunam"] = "false"; 
                }

                // NSL stays empty when no row matched, so that case returns the empty DataSet too,
                // just like any SODU_TYPE other than 3, after the flags above are already set.
                if (NSL != "3") return dsA;

                Hashtable htNSLID_TG = CSupportForDR.getHtNGUONSL_ID__THOI_GIAN(htNSLID_NoCo);
                DataTable dtCopy = m_dtDieukien.Clone();
                DataRow tmpRow = dtCopy.NewRow();
                int colH = 0;
                if (tencotPSCo_NKSC != "")
                    colH = Convert.ToInt32(tencotPSCo_NKSC.Substring(1));
                int columnID_luukekhoidau = 0;
                if (tvGroup.Nodes.Count > 0)
                    columnID_luukekhoidau = Convert.ToInt32(tvGroup.Nodes[0].Name.Substring(1));

                // The numbers 1 to 8 passed last line up with the COLUMNS_ID pairs filtered in the
                // loop below: 1-2 feed SDDK, 3-4 SDCK, 5-6 LK_Tudaunam and 7-8 SDDKDC. Keep this
                // order of arrays when changing the calls.
                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrSDDK_No, tmpRow, "child", cotMaDM, "", 1);
                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrSDDK_Co, tmpRow, "child", cotMaDM, "", 2);

                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrSDCK_No, tmpRow, "child", cotMaDM, "", 3);
                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrSDCK_Co, tmpRow, "child", cotMaDM, "", 4);

                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrLK_tudaunam_No, tmpRow, "child", cotMaDM, "", 5);
                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrLK_tudaunam_Co, tmpRow, "child", cotMaDM, "", 6);

                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrSDDN_No, tmpRow, "child", cotMaDM, "", 7);
                createDtDK_by_arrNGUONSL_ID(dtCopy, htNSLID_TG, arrSDDN_Co, tmpRow, "child", cotMaDM, "", 8);
                // Key i + 1 names the table built in pass i from COLUMNS_ID 2i+1 and 2i+2.
                Hashtable htTableName = new Hashtable();
             
                htTableName.Add(1, "SDDK");
                htTableName.Add(2, "SDCK");
                htTableName.Add(3, "LK_Tudaunam");
                htTableName.Add(4, "SDDKDC");
                // If dtCopy lacks the cotMaDM column, the loop is skipped and the DataSet is
                // returned with no tables.
                if (dtCopy.Columns.Contains(cotMaDM))
                {
                    dtCopy.TableName = "SoDu";
                      
                    // Loads each account's DANG_SODU into a lookup keyed by MA_TK; when an MA_TK
                    // repeats, the first row's value is kept.
                    string sql = "select \"MA_TK\", \"DANG_SODU\" from \"DM_TK\"";
                    Hashtable htDanghochSodu = new Hashtable();
                    DataTable dtDanghochSodu = m_getData.GetDataTableBySql(sql);
                    for (int g = 0; g < dtDanghochSodu.Rows.Count; g++)
                    {
                        if (!htDanghochSodu.ContainsKey(dtDanghochSodu.Rows[g]["MA_TK"].ToString()))
                        {
                            htDanghochSodu.Add(dtDanghochSodu.Rows[g]["MA_TK"].ToString(), dtDanghochSodu.Rows[g]["DANG_SODU"].ToString());
                        }
                    }

                    // Example: i = 2 selects COLUMNS_ID 5 or 6, renumbers them to 1 and 2, and
                    // names the result LK_Tudaunam. i = 3 selects 7 or 8 and is the only pass run
                    // with bltinhdcSoDu set.
                    for (int i = 0; i < 4; i++)
                    {
                        string dieukienLoc = "COLUMNS_ID = " + Convert.ToString(2 * i + 1) + " or COLUMNS_ID = " + Convert.ToString(2 * i + 2);
                        int in3 = 0;
                        if (i == 3)
                        {
                            dieukienLoc = "COLUMNS_ID = " + Convert.ToString(2 * i + 1) + " or COLUMNS_ID = " + Convert.ToString(2 * i + 2);
                            in3 = 3;
                        }
                        // The selected pair gets one extra empty row appended before it is
                        // renumbered and passed on.
                        DataTable dtch = CSupportForDR.SelectDataTable(dtCopy, dieukienLoc, "");
                        DataRow r = dtch.NewRow();
                        dtch.Rows.Add(r);

                        // Odd ids 3, 5 and 7 become 1 and even ids 4, 6 and 8 become 2, so every
                        // pair reaches the builder numbered 1 and 2, as the first pair already is.
                        for (int f = 0; f < dtch.Rows.Count; f++)
                        {
                            if (dtch.Rows[f]["COLUMNS_ID"].ToString() == "3" || dtch.Rows[f]["COLUMNS_ID"].ToString() == "5" || dtch.Rows[f]["COLUMNS_ID"].ToString() == "7")
                                dtch.Rows[f]["COLUMNS_ID"] = "1";
                            else if (dtch.Rows[f]["COLUMNS_ID"].ToString() == "4" || dtch.Rows[f]["COLUMNS_ID"].ToString() == "6" || dtch.Rows[f]["COLUMNS_ID"].ToString() == "8")
                                dtch.Rows[f]["COLUMNS_ID"] = "2";
                        }
                        // The flag is reset right after the call, so the next pass runs with it
                        // false. If the call throws, the reset is skipped and the flag stays true.
                        if (in3 == 3)
                        {
                            bltinhdcSoDu = true;
                        }
                        DataTable dSdTmp = getDtSodu_LuyKe_NKSC(dtch);
                        bltinhdcSoDu = false;
                        // Names come from htTableName, so pass i yields SDDK, SDCK, LK_Tudaunam,
                        // then SDDKDC.
                        dSdTmp.TableName = htTableName[i + 1].ToString();
                        if (!dsA.Tables.Contains(dSdTmp.TableName))
                        {
                            // Only tables whose name starts with SD and that have at least one row
                            // are cleaned, and only their first row is changed; LK_Tudaunam is
                            // added untouched.
                            if (dSdTmp.TableName.StartsWith("SD") && dSdTmp.Rows.Count > 0)
                                for (int h = 0; h < arrMa.Count; h++)
                                {
                                    // Account h uses columns C(31+2h) and C(32+2h): h = 0 gives
                                    // C31 and C32, h = 2 gives C35 and C36, within the C31 to C99
                                    // names registered at the top.
                                    string dc = "C" + Convert.ToString(30 + 2 * h + 1);
                                    string cc = "C" + Convert.ToString(30 + 2 * h + 2);
                                    // A code missing from DM_TK, or one with an empty DANG_SODU,
                                    // falls to K, and K is then turned into L, so the K case below
                                    // is never reached from here.
                                    string DanghocSD = "K";
                                    if (htDanghochSodu.ContainsKey(arrMa[h].ToString()))
                                    {
                                        DanghocSD = htDanghochSodu[arrMa[h].ToString()].ToString();
                                    }
                                    if (DanghocSD == "")
                                        DanghocSD = "K";
                                    if (DanghocSD == "K")
                                        DanghocSD = "L";
                                    // When either column of the pair is missing, that account's
                                    // values are left as they are.
                                    if (dSdTmp.Columns.Contains(dc) && dSdTmp.Columns.Contains(cc))
                                        switch (DanghocSD)
                                        {
                                            // N keeps only the dc column; C keeps only the cc
                                            // column.
                                            case "N":
                                                if (dSdTmp.Rows[0][cc].ToString().Trim() != "")
                                                    dSdTmp.Rows[0][cc] = "";
                                                break;
                                            case "C":
                                                if (dSdTmp.Rows[0][dc].ToString().Trim() != "")
                                                    dSdTmp.Rows[0][dc] = "";
                                                break;
                                            case "K":
                                                dSdTmp.Rows[0][dc] = dSdTmp.Rows[0][cc] = "";
                                                break;
                                            // L blanks each side whose text, with spaces removed,
                                            // parses to zero or less. For example, dc "1 500"
                                            // stays and cc "-20" is blanked. If dc fails to parse,
                                            // the exception ends the case before cc is checked.
                                            case "L":
                                                try
                                                {
                                                    if (dSdTmp.Rows[0][dc].ToString().Trim() != "" && Convert.ToDouble(dSdTmp.Rows[0][dc].ToString().Replace(" ", "")) <= 0)
                                                        dSdTmp.Rows[0][dc] = "";
                                                    if (dSdTmp.Rows[0][cc].ToString().Trim() != "" && Convert.ToDouble(dSdTmp.Rows[0][cc].ToString().Replace(" ", "")) <= 0)
                                                        dSdTmp.Rows[0][cc] = "";
                                                }
                                                catch (Exception)
                                                {

                                                }
                                                break;
                                        }
                                }

                            // A table is added only if the DataSet does not already hold one of
                            // the same name.
                            dsA.Tables.Add(dSdTmp);
                        }
                    }
                }
            }
            catch (Exception exx)
            {
                // The DataSet returned after an error holds only the tables added before the
                // failure.
                alert.showDialog(exx.Message, alertStyle.Error);
            }
            return dsA;
        }
        /// <summary>
        /// Delegates to createTableSource_SoduLK; the result is whatever that builder makes from
        /// the given condition table.
        /// </summary>
        public DataTable getDtSodu_LuyKe_NKSC(DataTable dtDieukien)
        {
            return createTableSource_SoduLK(dtDieukien);
        }

        /// <summary>
        /// Adds SDDK, SDCK, LK_Tudaunam and LK_Tukhoidau, plus SDDKDC when isbieumaudcSodu is set.
        /// Each comes from getDtSodu_LuyKe, or is an empty table when its flag or sources rule the
        /// call out. Column settings come from frmRpViewer.dtDKSodu_LK and condition rows from
        /// m_dtDieukien.
        /// </summary>
        public DataSet getDsSodu_LuyKe()
        {
            DataSet dsA = new DataSet();
            try
            {
                ArrayList arrNguonSL = new ArrayList();
                ArrayList arrSoduType = new ArrayList();

                // The cotSodu, cotLKKD and cotLKDN slots are filled with FIELD_IDs below, and a
                // third or later field adds a new key such as cotSodu3 through the indexer. Each
                // flag starts true: the plain key covers the whole kind, and keys ending 1 and 2
                // cover the first two fields.
                htCotSodu_LuyKe.Clear();
                htCotSodu_LuyKe.Add("cotSodu1", "");
                htCotSodu_LuyKe.Add("cotSodu2", "");
                htCotSodu_LuyKe.Add("cotLKKD1", "");
                htCotSodu_LuyKe.Add("cotLKKD2", "");
                htCotSodu_LuyKe.Add("cotLKDN1", "");
                htCotSodu_LuyKe.Add("cotLKDN2", "");
                htCotSodu_LuyKe.Add("sodu", "true");
                htCotSodu_LuyKe.Add("sodu1", "true");
                htCotSodu_LuyKe.Add("sodu2", "true");
                htCotSodu_LuyKe.Add("luykekhoidau", "true");
                htCotSodu_LuyKe.Add("luykekhoidau1", "true");
                htCotSodu_LuyKe.Add("luykekhoidau2", "true");
                htCotSodu_LuyKe.Add("luykedaunam", "true");
                htCotSodu_LuyKe.Add("luykedaunam1", "true");
                htCotSodu_LuyKe.Add("luykedaunam2", "true");

                // Only fields with SODU_TYPE above zero are read; arrNguonSL and arrSoduType stay
                // aligned with these rows by index.
                DataTable dtCopyOfD = CSupportForDR.SelectDataTable(frmRpViewer.dtDKSodu_LK, "SODU_TYPE > 0", "");
                for (int l = 1; l <= dtCopyOfD.Rows.Count; l++)
                {
                    arrNguonSL.Add(dtCopyOfD.Rows[l - 1]["FIELD_ID"].ToString());
                    arrSoduType.Add(dtCopyOfD.Rows[l - 1]["SODU_TYPE"].ToString());
                    htCotSodu_LuyKe["cotSodu" + l] = dtCopyOfD.Rows[l - 1]["FIELD_ID"].ToString();
                }
                m_arrCotSodu.Clear();
                // m_arrCotSodu becomes a separate copy of the list, so later additions to it leave
                // arrNguonSL unchanged.
                m_arrCotSodu = (ArrayList)(arrNguonSL.Clone());

                // cotHeader is set only for Loaibieu 2 and is the first tree node's name. When
                // that name is among the balance fields, C31 to C99 are appended to the balance
                // list as well.
                string cotHeader = "";
                if (Loaibieu == 2 && tvGroup.Nodes.Count > 0)
                    cotHeader = tvGroup.Nodes[0].Name;
                if (cotHeader != "" && m_arrCotSodu.Contains(cotHeader))
                    for (int z = 31; z < 100; z++)
                        m_arrCotSodu.Add("C" + z);

                DataTable dtCopyOfDLKDN = CSupportForDR.SelectDataTable(frmRpViewer.dtDKSodu_LK, "ADDLKEDNAM = true", "");
                DataTable dtCopyOfDLKKD = CSupportForDR.SelectDataTable(frmRpViewer.dtDKSodu_LK, "ADDLKEKDAU = true", "");
                m_arrCotLKDN.Clear();
                m_arrCotLKKD.Clear();
                ArrayList arrNguonSL_LKD_ND = new ArrayList();//mang nguon sl Co luy ke dau nam

                for (int l = 1; l <= dtCopyOfDLKDN.Rows.Count; l++)
                {
                    htCotSodu_LuyKe["cotLKDN" + l] = dtCopyOfDLKDN.Rows[l - 1]["FIELD_ID"].ToString();
                    // The source number is the FIELD_ID without its first letter, as an integer
                    // string: C07 gives 7, so leading zeros drop and the result can match trimmed
                    // COLUMNS_ID text. A non-numeric tail throws and ends in the outer catch.
                    arrNguonSL_LKD_ND.Add(Convert.ToInt32(htCotSodu_LuyKe["cotLKDN" + l].ToString().Substring(1)).ToString());
                    m_arrCotLKDN.Add(dtCopyOfDLKDN.Rows[l - 1]["FIELD_ID"].ToString());
                }
                // As with the balance list, header column C31 to C99 names are appended only when
                // the header field is among the LKDN fields.
                if (cotHeader != "" && m_arrCotLKDN.Contains(cotHeader))
                    for (int z = 31; z < 100; z++)
                        m_arrCotLKDN.Add("C" + z);

                ArrayList arrNguonSL_LKK = new ArrayList();
                for (int l = 1; l <= dtCopyOfDLKKD.Rows.Count; l++)
                {
                    htCotSodu_LuyKe["cotLKKD" + l] = dtCopyOfDLKKD.Rows[l - 1]["FIELD_ID"].ToString();
                    arrNguonSL_LKK.Add(Convert.ToInt32(htCotSodu_LuyKe["cotLKKD" + l].ToString().Substring(1)).ToString());
                    m_arrCotLKKD.Add(dtCopyOfDLKKD.Rows[l - 1]["FIELD_ID"].ToString());
                }
                if (cotHeader != "" && m_arrCotLKKD.Contains(cotHeader))
                    for (int z = 31; z < 100; z++)
                        m_arrCotLKKD.Add("C" + z);

                // With no balance fields every sodu flag is false, and with one field row 0
                // decides all three. With two or more, the plain flag falls only when both of the
                // first two have type 0, and sodu1 and sodu2 follow rows 0 and 1. Fields past the
                // second get no flag.
                if (dtCopyOfD.Rows.Count == 0)
                {
                    htCotSodu_LuyKe["sodu"] = "false";
                    htCotSodu_LuyKe["sodu1"] = htCotSodu_LuyKe["sodu2"] = "false";
                }
                else if (dtCopyOfD.Rows.Count == 1)
                {
                    if (dtCopyOfD.Rows[0]["SODU_TYPE"].ToString() == "0")
                    {
                        htCotSodu_LuyKe["sodu"] = "false";
                        htCotSodu_LuyKe["sodu1"] = htCotSodu_LuyKe["sodu2"] = "false";
                    }
                }
                else if (dtCopyOfD.Rows.Count >= 2)
                {
                    if (dtCopyOfD.Rows[0]["SODU_TYPE"].ToString() == "0" && dtCopyOfD.Rows[1]["SODU_TYPE"].ToString() == "0")
                        htCotSodu_LuyKe["sodu"] = "false";
                    if (dtCopyOfD.Rows[0]["SODU_TYPE"].ToString() == "0")
                        htCotSodu_LuyKe["sodu1"] = "false";
                    if (dtCopyOfD.Rows[1]["SODU_TYPE"].ToString() == "0")
                        htCotSodu_LuyKe["sodu2"] = "false";
                }

                // Same scheme for the luykekhoidau flags, keyed on ADDLKEKDAU compared
                // case-insensitively with false.
                if (dtCopyOfDLKKD.Rows.Count == 0)
                {
                    htCotSodu_LuyKe["luykekhoidau"] = "false";
                    htCotSodu_LuyKe["luykekhoidau1"] = htCotSodu_LuyKe["luykekhoidau2"] = "false";
                }
                else if (dtCopyOfDLKKD.Rows.Count == 1)
                {
                    if (dtCopyOfDLKKD.Rows[0]["ADDLKEKDAU"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykekhoidau"] = "false";
                        htCotSodu_LuyKe["luykekhoidau1"] = htCotSodu_LuyKe["luykekhoidau2"] = "false";
                    }
                }
                else if (dtCopyOfDLKKD.Rows.Count >= 2)
                {
                    if (dtCopyOfDLKKD.Rows[0]["ADDLKEKDAU"].ToString().ToLower() == "false" && dtCopyOfDLKKD.Rows[1]["ADDLKEKDAU"].ToString().ToLower() == "false")
                        htCotSodu_LuyKe["luykekhoidau"] = "false";
                    if (dtCopyOfDLKKD.Rows[0]["ADDLKEKDAU"].ToString().ToLower() == "false")
                        htCotSodu_LuyKe["luykekhoidau1"] = "false";
                    if (dtCopyOfDLKKD.Rows[1]["ADDLKEKDAU"].ToString().ToLower() == "false")
                        htCotSodu_LuyKe["luykekhoidau2"] = "false";
                }

                // Same scheme again for the luykedaunam flags, keyed on ADDLKEDNAM.
                if (dtCopyOfDLKDN.Rows.Count == 0)
                {
                    htCotSodu_LuyKe["luykedaunam"] = "false";
                    htCotSodu_LuyKe["luykedaunam1"] = htCotSodu_LuyKe["luykedaunam2"] = "false";
                }
                else if (dtCopyOfDLKDN.Rows.Count == 1)
                {
                    if (dtCopyOfDLKDN.Rows[0]["ADDLKEDNAM"].ToString().ToLower() == "false")
                    {
                        htCotSodu_LuyKe["luykedaunam"] = "false";
                        htCotSodu_LuyKe["luykedaunam1"] = htCotSodu_LuyKe["luykedaunam2"] = "false";
                    }
                }
                else if (dtCopyOfDLKDN.Rows.Count >= 2)
                {
                    if (dtCopyOfDLKDN.Rows[0]["ADDLKEDNAM"].ToString().ToLower() == "false" && dtCopyOfDLKDN.Rows[1]["ADDLKEDNAM"].ToString().ToLower()  == "false")
                        htCotSodu_LuyKe["luykedaunam"] = "false";
                    if (dtCopyOfDLKDN.Rows[0]["ADDLKEDNAM"].ToString().ToLower()  == "false")
                        htCotSodu_LuyKe["luykedaunam1"] = "false";
                    if (dtCopyOfDLKDN.Rows[1]["ADDLKEDNAM"].ToString().ToLower()  == "false")
                        htCotSodu_LuyKe["luykedaunam2"] = "false";
                }

                // arr1 holds the balance fields' source numbers in arrNguonSL order, e.g. C03
                // becomes 3.
                ArrayList arr1 = new ArrayList(); 
                for (int i = 0; i < arrNguonSL.Count; i++)
                {
                    arr1.Add(Convert.ToInt32(arrNguonSL[i].ToString().Substring(1)).ToString());
                }
                ArrayList arr2 = new ArrayList();
                // Maps SODU_TYPE 0 to 4 onto an empty string, N, C, N+C- or N-C+. Any other value
                // adds no entry, so arr2 lines up with arrNguonSL only while every type is 0 to 4.
                for (int i = 0; i < arrSoduType.Count; i++)
                {
                    switch (arrSoduType[i].ToString())
                    {
                        case "0":
                            arr2.Add("");
                            break;
                        case "1":
                            arr2.Add("N");
                            break;
                        case "2":
                            arr2.Add("C");
                            break;
                        case "3":
                            arr2.Add("N+C-");
                            break;
                        case "4":
                            arr2.Add("N-C+");
                            break;
                    }
                }

                //Phát sinh chi tiet so du va luyke de co tuy chon in them 1 bang phu
                DataTable dtSodu_LuyKe_part = m_dtDieukien.Copy();
                DataSet dsSoDu_Part = new DataSet();
                // There is one empty clone per source number, named by that number and added in
                // arr1 order. dsSoDu_Part.Tables[n] therefore belongs to arrNguonSL[n], which the
                // header lookup further down relies on. A repeated number makes Tables.Add throw.
                for (int r = 0; r < arr1.Count; r++)
                {
                    DataTable dt0 = dtSodu_LuyKe_part.Clone();
                    dt0.TableName = arr1[r].ToString();
                    dsSoDu_Part.Tables.Add(dt0);
                }
                DataSet dsLuyKe_Part = new DataSet();
                for (int r = 0; r < arrNguonSL_LKD_ND.Count; r++)
                {
                    DataTable dt0 = dtSodu_LuyKe_part.Clone();
                    dt0.TableName = arrNguonSL_LKD_ND[r].ToString();
                    dsLuyKe_Part.Tables.Add(dt0);
                }
                DataSet dsLuyKe_LKKD_ND_Part = new DataSet();
                for (int r = 0; r < arrNguonSL_LKK.Count; r++)
                {
                    DataTable dt0 = dtSodu_LuyKe_part.Clone();
                    dt0.TableName = arrNguonSL_LKK[r].ToString();
                    dsLuyKe_LKKD_ND_Part.Tables.Add(dt0);
                }

                // Rows are walked from last to first, so each part table receives its rows in
                // reverse order. TEN_GOI, THOI_GIAN and NGUON_SL are nulled before copying, so the
                // copies hold nulls there too. A row whose COLUMNS_ID is in several lists is
                // copied into each.
                for (int n = dtSodu_LuyKe_part.Rows.Count - 1; n >= 0; n--)
                {
                    dtSodu_LuyKe_part.Rows[n]["TEN_GOI"] = dtSodu_LuyKe_part.Rows[n]["THOI_GIAN"] = dtSodu_LuyKe_part.Rows[n]["NGUON_SL"] = DBNull.Value;
                    if (arr1.Contains(dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()))
                    {
                        DataRow dr = dsSoDu_Part.Tables[dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()].NewRow();
                        dr.ItemArray = dtSodu_LuyKe_part.Rows[n].ItemArray;
                        dsSoDu_Part.Tables[dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()].Rows.Add(dr);
                    }
                    if (arrNguonSL_LKD_ND.Contains(dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()))
                    {
                        DataRow dr = dsLuyKe_Part.Tables[dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()].NewRow();
                        dr.ItemArray = dtSodu_LuyKe_part.Rows[n].ItemArray;
                        dsLuyKe_Part.Tables[dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()].Rows.Add(dr);
                    }
                    if (arrNguonSL_LKK.Contains(dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()))
                    {
                        DataRow dr = dsLuyKe_LKKD_ND_Part.Tables[dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()].NewRow();
                        dr.ItemArray = dtSodu_LuyKe_part.Rows[n].ItemArray;
                        dsLuyKe_LKKD_ND_Part.Tables[dtSodu_LuyKe_part.Rows[n]["COLUMNS_ID"].ToString().Trim()].Rows.Add(dr);
                    }
                }

                // This lookup is built once and shared by every getDtSodu_LuyKe call below.
                Hashtable htNgung = CSupportForDR.getHtNGUONSL_ID__THOI_GIAN(htNSLID_NoCo);

                // Only rows with an empty or null MA_BIEU remain; they seed every output table
                // copied below.
                for (int n = dtSodu_LuyKe_part.Rows.Count - 1; n >= 0; n--)
                    if (dtSodu_LuyKe_part.Rows[n]["MA_BIEU"].ToString() != "")
                        dtSodu_LuyKe_part.Rows.RemoveAt(n);

                string NguonSoLieu = "";
                string NguonSoLieu_luyKeDauNam = "";
                DataTable dtNguonSLPart = new DataTable();
                // Only a Loaibieu 2 report with exactly one tree node picks a source. NguonSoLieu
                // gets the sign code of the balance field named like the node, and dtNguonSLPart a
                // copy of that field's part table. In any other case both stay empty.
                if (Loaibieu == 2 && tvGroup.Nodes.Count == 1)
                //Neu la bieu k phai la bieu NKSC => xet 1 cot =SoDu => check lai tyuw in nao cot nao
                {
                    string colName = tvGroup.Nodes[0].Name;
                    if (dsSoDu_Part.Tables.Count > 0 && arrNguonSL.Count > 0)
                        for (int n = 0; n < arrNguonSL.Count; n++)
                        {
                            if (arrNguonSL[n].ToString() == colName)
                            {
                                NguonSoLieu = arr2[n].ToString();
                                dtNguonSLPart = dsSoDu_Part.Tables[n].Copy();
                                break;
                            }
                        }
                    //nguon sl luy ke dau nam
                    NguonSoLieu_luyKeDauNam = Convert.ToInt32(colName.Substring(1)).ToString();
                }          
               
                //so du dau ky
                DataTable dtSoDu_Part = dtSodu_LuyKe_part.Copy();
                dtSoDu_Part.TableName = "SoDuDauKy";

                DataTable dtSodu_luykeDk = new DataTable();
                // When arr2 is empty or the sodu flag is false, SDDK is added as a new empty table
                // with no columns.
                if (arr2.Count > 0 && htCotSodu_LuyKe["sodu"].ToString() == "true")
                    dtSodu_luykeDk = getDtSodu_LuyKe(arr2, NguonSoLieu, htNgung, dtSoDu_Part, dsSoDu_Part, dtNguonSLPart);
                dtSodu_luykeDk.TableName = "SDDK";
                if (!dsA.Tables.Contains("SDDK"))
                {
                    // Except for the five listed Ma_MauBC values, every cell whose trimmed text
                    // starts with a minus sign is replaced by a single space; for example, "-250"
                    // becomes " ".
                    if (Ma_MauBC != "SO_TK" && Ma_MauBC != "SO_TK2" && Ma_MauBC != "1222890423" && Ma_MauBC != "2129080773" && Ma_MauBC != "1439250550")
                    {
                        for (int i = 0; i < dtSodu_luykeDk.Rows.Count; i++)
                        {
                            for (int j = 0; j < dtSodu_luykeDk.Columns.Count; j++)
                            {
                                if (dtSodu_luykeDk.Rows[i][j].ToString().Trim().StartsWith("-"))
                                {
                                    dtSodu_luykeDk.Rows[i][j] = " ";
                                }
                            }
                        }
                    }
                    dsA.Tables.Add(dtSodu_luykeDk);
                }
                // SDDKDC is built only for forms with isbieumaudcSodu set, from its own copy of
                // the template rows but the same part tables as SDDK.
                if (isbieumaudcSodu)
                {
                    DataTable dtSoDu_Part_DC = dtSodu_LuyKe_part.Copy();
                    dtSoDu_Part_DC.TableName = "SoDuDauKyDC";
                    DataTable dsb = new DataTable();
                    if (arr2.Count > 0 && htCotSodu_LuyKe["sodu"].ToString() == "true")
                    {
                        // The flag is true only for this call, and the reset is skipped if the
                        // call throws.
                        bltinhdcSoDu = true;                       
                        dsb = getDtSodu_LuyKe(arr2, NguonSoLieu, htNgung, dtSoDu_Part_DC, dsSoDu_Part, dtNguonSLPart);
                        bltinhdcSoDu = false;
                    }
                    dsb.TableName = "SDDKDC";
                    if (!dsA.Tables.Contains("SDDKDC"))
                    {
                        // SDDKDC uses the same five-value exclusion list as SDDK before minus-sign
                        // cells are blanked.
                        if (Ma_MauBC != "SO_TK" && Ma_MauBC != "SO_TK2" && Ma_MauBC != "1222890423" && Ma_MauBC != "2129080773" && Ma_MauBC != "1439250550")
                        {
                            for (int i = 0; i < dsb.Rows.Count; i++)
                            {
                                for (int j = 0; j < dsb.Columns.Count; j++)
                                {
                                    if (dsb.Rows[i][j].ToString().Trim().StartsWith("-"))
                                    {
                                        dsb.Rows[i][j] = " ";
                                    }
                                }
                            }
                        }
                        dsA.Tables.Add(dsb);
                    }
                }

                // so du cuoi ky
                DataTable dtSodu_Part = dtSodu_LuyKe_part.Copy();
                dtSodu_Part.TableName = "SoDuCuoiKy";
                DataTable dtSodu_luykeCk = new DataTable();
                // SDCK uses the same arr2, NguonSoLieu and part tables as SDDK, but runs on its
                // own copy of the template rows.
                if (arr2.Count > 0 && htCotSodu_LuyKe["sodu"].ToString() == "true")
                    dtSodu_luykeCk = getDtSodu_LuyKe(arr2, NguonSoLieu, htNgung, dtSodu_Part, dsSoDu_Part, dtNguonSLPart);
                dtSodu_luykeCk.TableName = "SDCK";
                if (!dsA.Tables.Contains("SDCK"))
                {
                    // SDCK keeps negative cells only for SO_TK and SO_TK2, a shorter list than
                    // SDDK and SDDKDC use.
                    if (Ma_MauBC != "SO_TK" && Ma_MauBC != "SO_TK2")
                    {
                        for (int i = 0; i < dtSodu_luykeCk.Rows.Count; i++)
                        {
                            for (int j = 0; j < dtSodu_luykeCk.Columns.Count; j++)
                            {
                                if (dtSodu_luykeCk.Rows[i][j].ToString().Trim().StartsWith("-"))
                                {
                                    dtSodu_luykeCk.Rows[i][j] = " ";

                                }
                            }
                        }
                    }
                    dsA.Tables.Add(dtSodu_luykeCk);

                }


                // Luy ke dau nam
                DataTable dtSodu_Part_LKDN = dtSodu_LuyKe_part.Copy();
                dtSodu_Part_LKDN.TableName = "LuyKe_tudaunam";
                DataTable dtNguonSLPartOfLukeDN = new DataTable();

                // The LKDN part table is chosen by the tree node's number rather than by
                // arrNguonSL; with no match, an empty table is passed.
                if (arrNguonSL_LKD_ND.Count > 0 && dsLuyKe_Part.Tables.Count > 0)
                    for (int n = 0; n < arrNguonSL_LKD_ND.Count; n++)
                    {
                        if (arrNguonSL_LKD_ND[n].ToString() == NguonSoLieu_luyKeDauNam)
                        {
                            dtNguonSLPartOfLukeDN = dsLuyKe_Part.Tables[n].Copy();
                            break;
                        }
                    }

                DataTable dtLKDN = new DataTable();
                // The running-total calls pass null where the balance calls pass arr2, yet still
                // pass NguonSoLieu from the balance lookup.
                if (htCotSodu_LuyKe["luykedaunam"].ToString() == "true")
                    dtLKDN = getDtSodu_LuyKe(null, NguonSoLieu, htNgung, dtSodu_Part_LKDN, dsLuyKe_Part, dtNguonSLPartOfLukeDN);

                dtLKDN.TableName = "LK_Tudaunam";
                if (!dsA.Tables.Contains("LK_Tudaunam"))
                {                 
                    dsA.Tables.Add(dtLKDN);
                }
                

                DataTable dtSodu_Part_LKKD = dtSodu_LuyKe_part.Copy();
                dtSodu_Part_LKKD.TableName = "LuyKe_tukhoidau";

                DataTable dtNguonSLPartLKKD = new DataTable();
                // LK_Tukhoidau is also matched against NguonSoLieu_luyKeDauNam, this time among
                // the ADDLKEKDAU field numbers.
                if (arrNguonSL_LKK.Count > 0 && dsLuyKe_LKKD_ND_Part.Tables.Count > 0)
                    for (int n = 0; n < arrNguonSL_LKK.Count; n++)
                    {
                        if (arrNguonSL_LKK[n].ToString() == NguonSoLieu_luyKeDauNam)
                        {
                            dtNguonSLPartLKKD = dsLuyKe_LKKD_ND_Part.Tables[n].Copy();
                            break;
                        }
                    }

                DataTable dtLKKD = new DataTable();
                // When luykekhoidau is false, LK_Tukhoidau is added as an empty table with no
                // columns.
                if (htCotSodu_LuyKe["luykekhoidau"].ToString() == "true")
                    dtLKKD = getDtSodu_LuyKe(null, NguonSoLieu, htNgung, dtSodu_Part_LKKD, dsLuyKe_LKKD_ND_Part, dtNguonSLPartLKKD);

                dtLKKD.TableName = "LK_Tukhoidau";
                if (!dsA.Tables.Contains("LK_Tukhoidau"))
                {                 
                    dsA.Tables.Add(dtLKKD);
                }

                //Xong cac bang nguon luy ke, bang so du
            }
            catch (Exception ex)
            {
                // On error, the dialog shows the message and the method returns the tables added
                // so far.
                alert.showDialog(ex.Message, alertStyle.Error);
            }

            return dsA;
        }
    }
}
