/*
 * Builds code-to-name lookups and grouped summary tables for a report DataTable. getHtMaTenDanhmuc
 * picks a catalogue table from the code column name and module flags, then adds its rows to a
 * hashtable under keys of the form column + "__" + code; getStrTenDanhmuc reads names back using
 * the same key form. getDsSumGroup makes one summary table per group TreeView node from the
 * distinct NHOM value combinations, applies report-specific edits, adds a "Total_" table to
 * dsSumGroup, and may then delete rows from tableMain. FormatDataTable turns numeric C-columns
 * into grouped strings, and getSumGroup sums one column over rows matching a tilde-joined key.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Windows.Forms;

using System.Linq;



using WELTADOR.Util;
using WELTADOR;
using IFS2008_DataAccess;
using IFS2008_Controls;

using Aspose.Words;
using Aspose.Cells;
using Excel = Microsoft.Office.Interop.Excel;


namespace DynamicReport
{
    public partial class CDataSourceForDR
    {   
        /// <summary>
        /// The name column and table come from the code column minus its first two characters: for
        /// "MA_KH", Substring(2) is "_KH", so it reads "TEN_KH" from "DM_KH". Existing keys are
        /// never overwritten, so repeated calls only add new codes. A cotMA shorter than two
        /// characters makes Substring throw, and the catch shows the message.
        /// </summary>
        public void getHtMaTenDanhmuc(ref Hashtable htable, String cotMA)
        {
            try
            {
                String cotTEN = "TEN" + cotMA.Substring(2);
                String strTableDM = "DM" + cotMA.Substring(2);

                // The overrides below run in order, and a later match replaces the table or column
                // chosen earlier, for example by module value in frmRpViewer.phanheKT.
                if (cotMA == "MA_VTU")
                {
                    strTableDM = "DM_HHOA";
                    if (frmRpViewer.phanheKT == "CCDC")
                    {
                        strTableDM = "DM_CCDC";
                    }
                }
                if (cotMA == "MA_NVTU" && frmRpViewer.phanheKT == "CCDC")
                {
                    strTableDM = "DM_NCCDC";
                }
                if (cotMA == "MA_LVTU" && frmRpViewer.phanheKT == "CCDC")
                {
                    strTableDM = "DM_LCCDC";
                }
                if (cotMA == "SO_THE")
                {
                    strTableDM = "VW_DMTSCD";
                    cotTEN = "TEN_TSCD";
                }

                // MA_New holds the key prefix to use when the query runs against different column
                // names. For MA_NCBO under LUONG, the query reads MA_CBO/TEN_CBO, but the keys
                // still start with "MA_NCBO__".
                String MA_New = "";
                if (cotMA == "MA_NCBO" && frmRpViewer.phanheKT == "LUONG")
                {
                    strTableDM = "DM_CBO";
                    MA_New = "MA_NCBO";

                    cotMA = "MA_CBO";
                    cotTEN = "TEN_CBO";
                }

                if (Mabieu == "BKE_CTCT" && cotMA == "MA_CTID")
                {
                    strTableDM = "VW_DM_CTID";
                }

                if (blBC_QD32 && cotMA == "MA_NTSCD")
                {
                    strTableDM = "DM_NTSCD32";
                }
                

                // Identifiers are double-quoted, so their case is kept exactly as built above.
                String sql = "select \"" + cotMA + "\", \"" + cotTEN + "\" from \"" + strTableDM + "\"";
                // All five account-type code columns take their names from the same account list,
                // so the generic query is replaced rather than adjusted.
                if (cotMA == "TK_NGIA" || cotMA == "TKNO_GTHM" || cotMA == "TKCO_GTHM" ||
                    cotMA == "TKNO_KH" || cotMA == "TKCO_KH")
                    sql = "select \"MA_TK\", \"TEN_TK\" from \"DM_TK\"";
                if (cotMA == "MA_KHOAN")
                {
                    // Only rows with SPLITS false are read. The loop below reads columns by
                    // position, so only the order of the two selected columns matters.
                    sql = "SELECT \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\" \"SPLITS\" FROM \"DM_LOAIKHOAN\" where \"SPLITS\"=false";
                }

                // This restores the key prefix after the query was built with the substituted
                // column name.
                if (MA_New != "")
                    cotMA = MA_New;

                // Column 0 of each row is taken as the code and column 1 as the name.
                DataTable dt = m_getData.GetDataTableBySql(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The Contains check keeps the first name seen for a key and stops
                    // Hashtable.Add from throwing on duplicate codes.
                    if (!htable.Contains(cotMA + "__" + dt.Rows[i][0].ToString()))
                    {
                        htable.Add(cotMA + "__" + dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                    }
                }
            }
            catch (Exception ex) 
            {
                alert.showDialog(ex.Message, alertStyle.Alert); 
            }
        }
        /// <summary>
        /// For each group node k, this builds a table named node name + "_" + dtable name. It keeps
        /// NHOM columns only up to column index k, plus the C-columns. Rows are filled from the
        /// distinct NHOM value combinations in dtable, and each C-cell gets its value from
        /// getSummaryNhom. NHOM values are read from dtable by the same column index as in the
        /// summary table, so the NHOM columns must be dtable's leading columns. Example: for NHOM1,
        /// NHOM2, C01, C02, node 0 keeps NHOM1, C01, C02, and node 1 keeps all four.
        /// </summary>
        public void getDsSumGroup(DataTable dtable, TreeView tvGroup, bool isBieu2_chiacot)
        {
            try
            {
                // Clone copies only the schema, so this template has no rows.
                DataTable tbSumGroup = dtable.Clone();

                // The loop runs backwards so that RemoveAt does not shift the columns still to be
                // checked.
                for (int i = tbSumGroup.Columns.Count - 1; i >= 0; i--)
                {
                    // A column is kept if its name starts with "C" and has at least three
                    // characters, or if it starts with "NHOM". For example, "C01" and "NHOM1"
                    // stay, while "CO" and "MA_TK" go.
                    if ((!tbSumGroup.Columns[i].ColumnName.StartsWith("C")) || (tbSumGroup.Columns[i].ColumnName.Length < 3))
                    {
                        if (!tbSumGroup.Columns[i].ColumnName.StartsWith("NHOM"))
                            tbSumGroup.Columns.RemoveAt(i);
                    }
                }
                // arrCotCisNumber is a shared static list, so adding SO_TIEN here also affects the
                // Total_ column filter below and FormatDataTable.
                if (Mabieu == "BKE_CTCT" && !frmRpViewer.arrCotCisNumber.Contains("SO_TIEN"))
                    frmRpViewer.arrCotCisNumber.Add("SO_TIEN");

                // These extra columns become summary columns, so getSummaryNhom is asked to fill
                // them too.
                if (Mabieu == "BKE_CTCT")
                {
                    if (!tbSumGroup.Columns.Contains("SO_TIEN"))
                        tbSumGroup.Columns.Add("SO_TIEN");
                    if (!tbSumGroup.Columns.Contains("MA_CTU"))
                        tbSumGroup.Columns.Add("MA_CTU");
                    if (!tbSumGroup.Columns.Contains("NGAY_CTU"))
                        tbSumGroup.Columns.Add("NGAY_CTU");
                    if (!tbSumGroup.Columns.Contains("SO_CTU"))
                        tbSumGroup.Columns.Add("SO_CTU");
                    if (!tbSumGroup.Columns.Contains("NGAY_CTGS"))
                        tbSumGroup.Columns.Add("NGAY_CTGS");
                    if (!tbSumGroup.Columns.Contains("SO_CTGS"))
                        tbSumGroup.Columns.Add("SO_CTGS");
                }

                // For Loaibieu 3 under KTCB, the last node gets no summary table.
                int nCount = tvGroup.Nodes.Count; 
                if (Loaibieu == 3 && frmRpViewer.phanheKT == "KTCB")
                    nCount = nCount - 1;

                for (int k = 0; k < nCount; k++)
                {
                    // Each node starts from a fresh copy of the template, so removing NHOM columns
                    // for one node does not affect the next.
                    DataTable tbSummary = tbSumGroup.Clone(); 
                    tbSummary.TableName = tvGroup.Nodes[k].Name + "_" + dtable.TableName;

                    String strCotNhom = "";
                    // The check is on column position (j > k), not on the number in the NHOM name.
                    for (int j = tbSummary.Columns.Count - 1; j >= 0; j--)
                    {
                        if (tbSummary.Columns[j].ColumnName.StartsWith("NHOM") && j > k)
                             tbSummary.Columns.RemoveAt(j);
                    }
                    // This builds the list of group columns, such as "NHOM1~NHOM2", which
                    // getSummaryNhom receives unchanged.
                    for (int j = 0; j < tbSummary.Columns.Count; j++)
                    {
                        if (tbSummary.Columns[j].ColumnName.StartsWith("NHOM"))
                            strCotNhom = strCotNhom + tbSummary.Columns[j].ColumnName + "~";
                    }
                    if (strCotNhom.EndsWith("~"))
                        strCotNhom = strCotNhom.Substring(0, strCotNhom.Length - 1);

                    // Distinct keys are kept in first-seen order. For example, a row with NHOM1
                    // "A" and NHOM2 "X" gives "A~X", and later rows with the same pair add
                    // nothing.
                    ArrayList arrValueNhom = new ArrayList();
                    for (int i = 0; i < dtable.Rows.Count; i++)
                    {
                        String strValueNhom = "";
                        for (int j = 0; j < tbSummary.Columns.Count; j++)
                        {
                            if (tbSummary.Columns[j].ColumnName.StartsWith("NHOM"))
                                strValueNhom = strValueNhom + dtable.Rows[i][j].ToString() + "~";
                        }
                        if (strValueNhom.EndsWith("~"))
                            strValueNhom = strValueNhom.Substring(0, strValueNhom.Length - 1);

                        if (!arrValueNhom.Contains(strValueNhom))
                            arrValueNhom.Add(strValueNhom);
                    }

                    // Each distinct key becomes one summary row, in the same order as
                    // arrValueNhom.
                    for (int i = 0; i < arrValueNhom.Count; i++)
                    {
                        DataRow row = tbSummary.NewRow();
                        
                        // The key parts are written to columns 0, 1, …, which again assumes the
                        // NHOM columns come first.
                        ArrayList arrValue_Nhom = CSupportForDR.splitString(arrValueNhom[i].ToString(), '~');
                        for (int j = 0; j < arrValue_Nhom.Count; j++)
                        {
                            row[j] = arrValue_Nhom[j].ToString();
                        }

                        // The remaining columns are the C-columns (and the BKE_CTCT extras). An
                        // empty result in a DateTime column is stored as DBNull, because a
                        // DateTime column cannot hold "".
                        for (int j = arrValue_Nhom.Count; j < tbSummary.Columns.Count; j++)
                        {
                            String sTmp = getSummaryNhom(strCotNhom, tbSummary.Columns[j].ColumnName, arrValueNhom[i].ToString(), "t", "", dtable.TableName);
                            if (tbSummary.Columns[j].DataType == typeof(DateTime) && sTmp.Trim() == "")
                                row[j] = DBNull.Value;
                            else
                                row[j] = sTmp;
                        }

                        tbSummary.Rows.Add(row);
                    }

                    //Chi xu ly khi Ma_Mau QĐ 32 Phí
                    if (Mabieu == "S41_2H_185")
                    {
                        // S41_2H_185 turns C08 into a running total by NHOM1. For each key, it
                        // sums C08 over rows whose NHOM1 is numerically less than or equal to the
                        // key. Example: keys 1, 2, 3 with C08 values 10, 20, 30 become 10, 30, 60.
                        // The copy keeps the original values, since tbSummary is overwritten as
                        // the loop runs.
                        DataTable dtableTmp = tbSummary.Copy();
                        for (int i = 0; i < arrValueNhom.Count; i++)
                        {
                            if (arrValueNhom[i].ToString().Trim().Length>0)
                            {
                                //Lay tong
                                double tongCong = 0;
                                // Rows with a blank NHOM1, or tables missing NHOM1 or C08, add
                                // nothing to the total.
                                for (int j = 0; j < tbSummary.Rows.Count; j++)
                                {
                                    if (tbSummary.Columns.Contains("NHOM1")
                                        && tbSummary.Columns.Contains("C08")
                                        && tbSummary.Rows[j]["NHOM1"].ToString().Trim().Length>0
                                        && ConvertIFS.ToInt32(tbSummary.Rows[j]["NHOM1"].ToString()) <= ConvertIFS.ToInt32(arrValueNhom[i].ToString()))
                                        tongCong += System.Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(dtableTmp.Rows[j]["C08"].ToString().Replace(frmParent.m_strSepaNumber, "")));
                                }

                                //The gia tri tong cong vao dong Tong cong
                                for (int j = 0; j < tbSummary.Rows.Count; j++)
                                {
                                    // The total is written only to rows whose NHOM1 equals the
                                    // current key, formatted by getNumberString_AfterGrouping.
                                    if (tbSummary.Rows[j]["NHOM1"].ToString().Trim().Length>0 &&
                                        ConvertIFS.ToInt32(tbSummary.Rows[j]["NHOM1"].ToString()) == ConvertIFS.ToInt32(arrValueNhom[i].ToString()))
                                        tbSummary.Rows[j]["C08"] = CSupportForDR.getNumberString_AfterGrouping(tongCong, false);
                                }
                            }
                        }
                    }
                    // For B01_H and S05_H with m_strLHDV "4", rows whose NHOM2 is in arrDM_TK_LT
                    // are netted. C07 is netted against C08 and C01 against C02, the difference
                    // goes to one side, and the other side is blanked.
                    if (Mabieu == "B01_H" || Mabieu == "S05_H")
                    {
                        if (frmParent.m_strLHDV == "4")
                        {
                            for (int i = 0; i < arrValueNhom.Count; i++)
                            {
                                if (arrValueNhom[i].ToString().Trim().Length > 0)
                                {
                                    // A fresh copy is taken for each key, so each pass reads the
                                    // values left by the previous pass.
                                    DataTable dtableTmp = tbSummary.Copy();
                                    for (int j = 0; j < tbSummary.Rows.Count; j++)
                                    {
                                        if (tbSummary.Columns.Contains("NHOM2") && arrDM_TK_LT.Contains(tbSummary.Rows[j]["NHOM2"].ToString().Trim()))
                                        {
                                            // Example: C07 100 and C08 30 give 70, so C07 becomes
                                            // 70 and C08 becomes "". C07 20 and C08 50 give -30,
                                            // so C08 becomes 30 and C07 is cleared.
                                            double so_tien = ConvertIFS.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(dtableTmp.Rows[j]["C07"].ToString().Replace(frmParent.m_strSepaNumber, ""))) -
                                                             ConvertIFS.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(dtableTmp.Rows[j]["C08"].ToString().Replace(frmParent.m_strSepaNumber, "")));
                                            
                                            // A zero difference takes the else branch, so C07 is
                                            // cleared and C08 gets the formatted zero.
                                            if (so_tien > 0)
                                            {
                                                tbSummary.Rows[j]["C07"] = CSupportForDR.getNumberString_AfterGrouping(so_tien, false);
                                                tbSummary.Rows[j]["C08"] = "";
                                            }
                                            else
                                            {
                                                tbSummary.Rows[j]["C08"] = CSupportForDR.getNumberString_AfterGrouping(-1*so_tien, false);
                                                tbSummary.Rows[j]["C07"] = "";
                                            }

                                            // The same netting applies to the C01/C02 pair,
                                            // independently of C07/C08.
                                            double so_tien2 = ConvertIFS.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(dtableTmp.Rows[j]["C01"].ToString().Replace(frmParent.m_strSepaNumber, ""))) -
                                                            ConvertIFS.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(dtableTmp.Rows[j]["C02"].ToString().Replace(frmParent.m_strSepaNumber, "")));
                                            if (so_tien2 > 0)
                                            {
                                                tbSummary.Rows[j]["C01"] = CSupportForDR.getNumberString_AfterGrouping(so_tien2, false);
                                                tbSummary.Rows[j]["C02"] = "";
                                            }
                                            else
                                            {
                                                tbSummary.Rows[j]["C02"] = CSupportForDR.getNumberString_AfterGrouping(-1 * so_tien2, false);
                                                tbSummary.Rows[j]["C01"] = "";
                                            }
                                        }  
                                    }
                                }
                            }
                        }

                    }

                    // These columns were filled as text above, so they are converted to DateTime
                    // for display.
                    if (Mabieu == "BKE_CTCT")
                    {
                        if (tbSummary.Columns.Contains("NGAY_CTU"))
                            CSupportForDR.convertColDataType(tbSummary, "NGAY_CTU", typeof(DateTime));
                        if (tbSummary.Columns.Contains("NGAY_HT"))
                            CSupportForDR.convertColDataType(tbSummary, "NGAY_HT", typeof(DateTime));
                        if (tbSummary.Columns.Contains("NGAY_CTGS"))
                            CSupportForDR.convertColDataType(tbSummary, "NGAY_CTGS", typeof(DateTime));
                    }
                    // Under TSCD, C-columns numbered 00 to 30 whose field ID in htFieldID_TSCD
                    // starts with "NGAY_" are converted to DateTime.
                    if (frmRpViewer.phanheKT == "TSCD")
                    { 
                        for (int i = 0; i < tbSummary.Columns.Count; i++)
                        {
                            String strCotField = tbSummary.Columns[i].ColumnName;
                            // Three-character C names must have a numeric suffix here, because
                            // Convert.ToInt32 throws on one that is not. That exception would end
                            // the method through the outer catch.
                            if (strCotField.StartsWith("C") && strCotField.Length == 3 &&
                                Convert.ToInt32(strCotField.Substring(1)) < 31)
                            {
                                if ((tbSummary.Columns[strCotField].DataType != typeof(DateTime) &&
                                    frmRpViewer.htFieldID_TSCD.ContainsKey(strCotField)) &&
                                    frmRpViewer.htFieldID_TSCD[strCotField].ToString().StartsWith("NGAY_"))
                                {
                                    CSupportForDR.convertColDataType(tbSummary, strCotField, typeof(DateTime));
                                }
                            }
                        }

                        //Xoa tuy theo tinh trang giam
                        if (Mabieu == "S31_H19")
                        {
                            // For S31_H19, C16 is blanked on every row where C14 is empty.
                            for (int i = 0; i < tbSummary.Rows.Count; i++)
                            {
                                if (tbSummary.Rows[i]["C14"].ToString().Length <= 0)
                                    tbSummary.Rows[i]["C16"] = "";
                            }
                        }
                    }

                    // If a table with this name already exists in dsSumGroup, it is kept. A second
                    // call for the same node and table therefore leaves the first result in place.
                    if (!dsSumGroup.Tables.Contains(tbSummary.TableName)) 
                        dsSumGroup.Tables.Add(tbSummary);
                }
                //add thanh tien theo node
                DataTable tbSummary_Grand = new DataTable();
                // blCoSummary becomes true when the first node's table has a non-blank value in
                // row 0 or row 1, in any column after column 0.
                bool blCoSummary = false;
                if (tvGroup.Nodes.Count > 0)
                {
                    String strGroup0 = tvGroup.Nodes[0].Name + "_" + dtable.TableName;
                    if (dsSumGroup.Tables.Contains(strGroup0) && dsSumGroup.Tables[strGroup0].Rows.Count > 0)
                    {
                        // The loop starts at 1 to skip column 0, which holds the first NHOM key
                        // rather than a summary value.
                        for (int i = 1; i < dsSumGroup.Tables[strGroup0].Columns.Count; i++)
                        {
                            if (dsSumGroup.Tables[strGroup0].Rows[0][i].ToString().Trim() != "")
                            {
                                blCoSummary = true;
                                break;
                            }
                            else
                                if (dsSumGroup.Tables[strGroup0].Rows.Count > 1)
                                {
                                    if (dsSumGroup.Tables[strGroup0].Rows[1][i].ToString().Trim() != "")
                                    {
                                        blCoSummary = true;
                                        break;
                                    }
                                }
                        }
                    }
                    
                    // A Total_ table is built here only when the first node produced real values.
                    // Otherwise the fallback block below builds it from the raw data.
                    if (dsSumGroup.Tables.Contains(strGroup0) && blCoSummary)
                    {
                        // For VTHH, CCDC and LUONG, the total is built from dtable's own rows.
                        // Only three-character C-columns are kept, plus SO_TIEN for BKE_CTCT,
                        // before the table goes to getDtGroupBy_Sum.
                        if (frmRpViewer.phanheKT == "VTHH" || frmRpViewer.phanheKT == "CCDC" || frmRpViewer.phanheKT == "LUONG")
                        {
                            tbSummary_Grand = dtable.Copy();
                            tbSummary_Grand.TableName = "Total_" + dtable.TableName;
                            for (int i = tbSummary_Grand.Columns.Count - 1; i >= 0; i--)
                            {
                                if (tbSummary_Grand.Columns[i].ColumnName.Length != 3 || !tbSummary_Grand.Columns[i].ColumnName.StartsWith("C"))
                                {
                                    if (Mabieu != "BKE_CTCT" || tbSummary_Grand.Columns[i].ColumnName != "SO_TIEN")
                                        tbSummary_Grand.Columns.RemoveAt(i);
                                }
                            }
                            getDtGroupBy_Sum(tbSummary_Grand, 0);
                        }
                        else
                        {
                            // Otherwise the total starts from a copy of a node summary. For
                            // B01_H/S05_H with m_strLHDV "4", that means a node named "NHOM2" must
                            // exist, or the indexer returns no table and Copy throws.
                            if (Mabieu == "B01_H" || Mabieu == "S05_H")
                            {
                                if (frmParent.m_strLHDV == "4")
                                {
                                    tbSummary_Grand = dsSumGroup.Tables["NHOM2_" + dtable.TableName].Copy();
                                }
                                else
                                    tbSummary_Grand = dsSumGroup.Tables[strGroup0].Copy();
                            }
                            else
                                tbSummary_Grand = dsSumGroup.Tables[strGroup0].Copy();

                            tbSummary_Grand.TableName = "Total_" + dtable.TableName;
                            // Column 0 is the group key column of the copied summary, and it is
                            // dropped before totalling.
                            tbSummary_Grand.Columns.RemoveAt(0);
                            getDtGroupBy_Sum(tbSummary_Grand,0);
                        }
                    }
                }

                //add thanh tien goc neu khong co nhom
                if (tvGroup.Nodes.Count == 0 || !blCoSummary)
                {
                    // Reached when there are no grouping nodes; tvGroup.Nodes[0] is read only when
                    // the tree has nodes.
                    if (tvGroup.Nodes.Count > 0 && dsSumGroup.Tables.Count > 0 && dsSumGroup.Tables.Contains(tvGroup.Nodes[0].Name + "_" + dtable.TableName))
                        tbSummary_Grand = dsSumGroup.Tables[tvGroup.Nodes[0].Name + "_" + dtable.TableName].Copy();
                    else
                        tbSummary_Grand = dtable.Copy();
                    // This fallback also runs when the tree has nodes but the first node's table
                    // held no values, in which case that table is the source.
                    tbSummary_Grand.TableName = "Total_" + dtable.TableName;
                    for (int i = tbSummary_Grand.Columns.Count - 1; i >= 0; i--)
                    {
                        // A C-column of at least three characters is kept when the module is KTCB
                        // or when the column is listed in arrCotCisNumber. SO_TIEN is always kept,
                        // and every other column is removed.
                        if (!tbSummary_Grand.Columns[i].ColumnName.StartsWith("C") || tbSummary_Grand.Columns[i].ColumnName.Length < 3 ||
                            !(frmRpViewer.phanheKT == "KTCB" || (frmRpViewer.phanheKT != "KTCB" && frmRpViewer.arrCotCisNumber.Contains(tbSummary_Grand.Columns[i].ColumnName))))
                        {
                            if (tbSummary_Grand.Columns[i].ColumnName != "SO_TIEN")
                            tbSummary_Grand.Columns.RemoveAt(i);
                        }
                    }
                    // This matters only for KTCB, since for other modules the filter above has
                    // already removed unlisted C-columns.
                    if (Mabieu == "TAIKHOAN_SDDK")
                    {
                        for (int i = tbSummary_Grand.Columns.Count-1; i >= 0; i--)
                        {
                            if (tbSummary_Grand.Columns[i].ColumnName.StartsWith("C") && tbSummary_Grand.Columns[i].ColumnName.Length >= 3 &&
                                !frmRpViewer.arrCotCisNumber.Contains(tbSummary_Grand.Columns[i].ColumnName))
                            {
                                tbSummary_Grand.Columns.RemoveAt(i);
                            }
                        }
                    }

                    // For Loaibieu 2, the opening-balance column or columns are zeroed before
                    // totalling. The column is found through NGUON_SL codes in m_dtDieukien.
                    if (Loaibieu == 2)
                    {
                        if (frmRpViewer.phanheKT == "KTCB")
                        {
                            String strCotSLDauKy = "";
                            // The first matching row wins. COLUMNS_ID "6" gives "C6", which is
                            // padded to "C06". Any other length, such as "12" giving "C12", is
                            // used as is.
                            for (int i = 0; i < m_dtDieukien.Rows.Count; i++)
                            {
                                String sNguonSL = m_dtDieukien.Rows[i]["NGUON_SL"].ToString();
                                if (sNguonSL == "98" || sNguonSL == "99" || sNguonSL == "103" || sNguonSL == "104")
                                {
                                    strCotSLDauKy = "C" + m_dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                                    if (strCotSLDauKy.Length != 2)
                                        break;
                                    
                                    strCotSLDauKy = strCotSLDauKy.Insert(1, "0");

                                    break;
                                }
                            }
                            //dac thu TT107
                            String strCotSLDauKy1 = "";
                            // For this report code, when the opening column is C06 and C07 exists,
                            // C07 is zeroed as well.
                            if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")
                            {
                                if (strCotSLDauKy == "C06" && tbSummary_Grand.Columns.Contains("C07"))
                                    strCotSLDauKy1 = "C07";
                            }    
                            
                            //het dac thu TT107
                            for (int i = 0; i < tbSummary_Grand.Rows.Count; i++)
                            {
                                // Every row is zeroed, including the last one, but only if the
                                // column exists.
                                if (tbSummary_Grand.Columns.Contains(strCotSLDauKy))
                                    tbSummary_Grand.Rows[i][strCotSLDauKy] = "0";
                                if (strCotSLDauKy1 != "")
                                    tbSummary_Grand.Rows[i][strCotSLDauKy1] = "0";
                            }
                        }
                        else
                        if (frmRpViewer.phanheKT == "VTHH" || frmRpViewer.phanheKT == "CCDC" || frmRpViewer.phanheKT == "LUONG")
                        {
                            // Unlike the KTCB search, this loop has no break, so the last matching
                            // row in m_dtDieukien decides each column.
                            String strCotSLDauKy = "";
                            String strCotTienDauKy = "";
                            for (int i = 0; i < m_dtDieukien.Rows.Count; i++)
                            {
                                if (m_dtDieukien.Rows[i]["NGUON_SL"].ToString() == "7076" || m_dtDieukien.Rows[i]["NGUON_SL"].ToString() == "7376")
                                {
                                    strCotSLDauKy = "C" + m_dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                                    if (strCotSLDauKy.Length == 2)
                                        strCotSLDauKy = strCotSLDauKy.Insert(1, "0");
                                }

                                if (m_dtDieukien.Rows[i]["NGUON_SL"].ToString() == "7077" || m_dtDieukien.Rows[i]["NGUON_SL"].ToString() == "7377")
                                {
                                    strCotTienDauKy = "C" + m_dtDieukien.Rows[i]["COLUMNS_ID"].ToString();
                                    if (strCotTienDauKy.Length == 2)
                                        strCotTienDauKy = strCotTienDauKy.Insert(1, "0");
                                }
                            }
                            // The loop stops at Count - 1, so the last row keeps its opening
                            // values while all rows above it are zeroed.
                            for (int i = 0; i < tbSummary_Grand.Rows.Count - 1; i++)
                            {
                                if (strCotSLDauKy != "" && tbSummary_Grand.Columns.Contains(strCotSLDauKy))
                                    tbSummary_Grand.Rows[i][strCotSLDauKy] = "0";
                                if (strCotTienDauKy != "" && tbSummary_Grand.Columns.Contains(strCotTienDauKy))
                                    tbSummary_Grand.Rows[i][strCotTienDauKy] = "0";
                            }
                        }
                    }

                    // The zeroing above happens before this call, so getDtGroupBy_Sum works on the
                    // adjusted values.
                    getDtGroupBy_Sum(tbSummary_Grand, 0);

                    // Row 0's C01 is cleared after totalling for this report code.
                    if (Mabieu == "1439250550" || Ma_MauBC == "1439250550")
                    {
                        if (tbSummary_Grand.Rows.Count > 0 && tbSummary_Grand.Columns.Contains("C01"))
                            tbSummary_Grand.Rows[0]["C01"] = System.DBNull.Value;
                    }
                    // For SOCAI_CT, every cell of row 0 is cleared except those in columns whose
                    // name contains "C20".
                    if (Mabieu == "SOCAI_CT" || Ma_MauBC == "SOCAI_CT")
                    {
                        if (tbSummary_Grand.Rows.Count > 0)
                        { 
                            for (int i = 0; i < tbSummary_Grand.Columns.Count; i++)
                            {
                                if (!(tbSummary_Grand.Columns[i].ColumnName.Contains("C20")))
                                    tbSummary_Grand.Rows[0][i] = System.DBNull.Value;
                            } 
                        }

                    }
                }
                // tbSummary_Grand is always named "Total_" + table name at this point, because
                // every path above replaces the initial empty table.
                if (!dsSumGroup.Tables.Contains(tbSummary_Grand.TableName)) 
                    dsSumGroup.Tables.Add(tbSummary_Grand);
                
                //Xu ly xoa nhung tong cong doc ngang theo tung nhom vi da duoc tinh o cot tong cong roi
                if (Loaibieu == 2 && dsSumGroup.Tables.Count >= tvGroup.Nodes.Count && !isBieu2_chiacot && 
                    Mabieu != "BKE_CTCT" && frmRpViewer.phanheKT != "TSCD")
                {
                    // For each node, rows carrying only key values are dropped from its summary.
                    // Matching rows in tableMain are deleted too, because their totals already
                    // appear in the total column. This runs only for Loaibieu 2 and outside
                    // BKE_CTCT and TSCD.
                    for (int i = 0; i < tvGroup.Nodes.Count; i++)
                    {
                        // Summary tables are addressed by node name and source table name, as they
                        // were added to dsSumGroup above.
                        DataTable dtbTmp = dsSumGroup.Tables[tvGroup.Nodes[i].Name + "_" + dtable.TableName];

                        //lay danh sach cac dong co chi co cot nhom tuong ung
                        ArrayList arr_index_row_tong_nhom = new ArrayList();
                        // A row qualifies when every three-character C-column is blank or exactly
                        // "0". A formatted zero such as "0.00" counts as a value.
                        for (int j = 0; j < dtbTmp.Rows.Count; j++)
                        {
                            bool blOk = true;
                            for (int k = 0; k < dtbTmp.Columns.Count; k++)
                            {
                                String cot = dtbTmp.Columns[k].ColumnName;
                                if (cot.StartsWith("C") && cot.Length == 3 &&
                                    dtbTmp.Rows[j][cot].ToString().Trim() != "" && dtbTmp.Rows[j][cot].ToString().Trim() != "0")
                                {
                                    blOk = false;
                                    break;
                                }
                            }
                            if (blOk)
                                arr_index_row_tong_nhom.Add(j);
                        }

                        //lay danh sach cac gia tri nhom cac cot nhom cuoi
                        ArrayList arr_groupRowTmp = new ArrayList();
                        // The loop runs backwards so each RemoveAt leaves the stored indexes of
                        // earlier rows valid. The first i + 1 cells are taken as that row's NHOM
                        // keys.
                        for (int j = arr_index_row_tong_nhom.Count - 1; j >= 0; j--)
                        {
                            ArrayList arr_groupRow = new ArrayList();
                            for (int k = 0; k <= i; k++)
                            {
                                arr_groupRow.Add(dtbTmp.Rows[Convert.ToInt32(arr_index_row_tong_nhom[j].ToString())][k].ToString());
                            }
                            arr_groupRowTmp.Add(arr_groupRow);
                            dtbTmp.Rows.RemoveAt(Convert.ToInt32(arr_index_row_tong_nhom[j].ToString()));
                        }
                        //Xoa trong dataSource cac dong theo tong cong
                        if (arr_groupRowTmp.Count > 0)
                        {
                            // All deletes are joined into one command string, one statement per
                            // removed row.
                            String cau_lenh = "";
                            for (int j = 0; j < arr_groupRowTmp.Count; j++)
                            {
                                // Example: keys "A" and "O'B" give "delete from tableMain where
                                // NHOM1= 'A' and NHOM2= 'O''B'", with single quotes doubled.
                                String strCmd = "delete from tableMain where ";
                                ArrayList arr = (ArrayList)(arr_groupRowTmp[j]);
                                for (int k = 1; k <= arr.Count; k++)
                                {
                                    strCmd = strCmd + "NHOM"+k+"= '"+arr[k-1].ToString().Replace("'", "''")+"' and ";
                                   
                                }
                                // This trims the trailing "and " and ends the statement with "; "
                                // and a newline.
                                if (strCmd.EndsWith("and "))
                                    strCmd = strCmd.Substring(0, strCmd.Length - 4) + "; \n";
                                cau_lenh = cau_lenh + strCmd;
                            }
                            
                            // For QT_011, the summary rows are still removed above, but the delete
                            // statements are not run.
                            if (cau_lenh != "" && Mabieu != "QT_011")
                            QueryADataSet.DsCommand.ExecuteNonQuery(cau_lenh, dtable);
                        }
                    }
                }

            }
            catch (Exception ex) 
            {
                alert.showDialog(ex.Message, alertStyle.Alert); 
            }
        }

        public static DataTable FormatDataTable(DataTable dtable)
        {
            for (int i = 0; i < dtable.Rows.Count; i++)
            {
                Double myValue = 0;
                for (int j = 0; j < dtable.Columns.Count; j++)
                {
                    String cotTmp = dtable.Columns[j].ColumnName;
                    // The column must already hold text or accept strings, since the formatted
                    // string is written back into the same cell.
                    if (cotTmp.Length == 3 && cotTmp.StartsWith("C") && (frmRpViewer.arrCotCisNumber.Contains(cotTmp)) &&
                        dtable.Rows[i][j].ToString() != "")
                    {
                        myValue = Convert.ToDouble(dtable.Rows[i][j].ToString());

                        // Precision is chosen by field-ID prefix in htFieldID_CCDC, in this order:
                        // "TYLE" gets two decimals; "SL_", or a name in _listCotSoluong, gets
                        // DEFA_TP_SOLUONG; "DGIA_" or "DG_" gets DEFA_TP_DGVND; anything else gets
                        // the default format.
                        if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotTmp) && frmRpViewer.htFieldID_CCDC[cotTmp].ToString().StartsWith("TYLE"))
                        {
                            dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(myValue, true, 2);
                        }
                        else
                        if ((frmRpViewer.htFieldID_CCDC.ContainsKey(cotTmp) && frmRpViewer.htFieldID_CCDC[cotTmp].ToString().StartsWith("SL_")) || _listCotSoluong.Contains(cotTmp))
                        {
                            // If the DEFA_TP_SOLUONG setting is missing, the Hashtable returns
                            // null and Convert.ToInt32(null) gives 0, so the default format is
                            // used.
                            if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(myValue, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                            else
                                dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(myValue, false);
                            
                        }
                        else
                        { 
                            // DEFA_TP_DGVND follows the same rule, falling back to the default
                            // format when the setting is missing or not positive.
                            if( frmRpViewer.htFieldID_CCDC.ContainsKey(cotTmp) && 
                                (frmRpViewer.htFieldID_CCDC[cotTmp].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_CCDC[cotTmp].ToString().StartsWith("DG_") ))
                            {
                                if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                    dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping_all(myValue, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                else
                                    dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(myValue, false);
                            }
                            else
                                dtable.Rows[i][j] = CSupportForDR.getNumberString_AfterGrouping(myValue, false);
                        }  
                    }
                }
            }
            return dtable;
        }

        /// <summary>
        /// Returns "" when no entry is found. The key form cotMA + "__" + maso matches the one
        /// built by getHtMaTenDanhmuc.
        /// </summary>
        public static String getStrTenDanhmuc(String cotMA, String maso)
        {
            String value = "";
            // For BCTH2, the lookup uses maso alone in htMaTenDM_DONVI, and cotMA is ignored.
            if (frmRpViewer.MA_BIEU == "BCTH2")
            {
                if (htMaTenDM_DONVI.ContainsKey(maso))
                {
                    value = htMaTenDM_DONVI[maso].ToString();
                }
            }
            else
            {
                if (htMaTenDM.ContainsKey(cotMA + "__" + maso))
                {
                    value = htMaTenDM[cotMA + "__" + maso].ToString();
                }
            }
            return value;
        }

        /// <summary>
        /// Sums cotSummary_C over rows whose group columns match valueNhom part by part, as exact
        /// string comparisons. Example: cotNhom "NHOM1~NHOM2" with valueNhom "A~X" counts rows with
        /// NHOM1 "A" and NHOM2 "X", while a row with NHOM2 "Y" stops at the first mismatch. Summing
        /// uses decimal and converts to double only at the end.
        /// </summary>
        private static double getSumGroup(String cotNhom, String cotSummary_C, String valueNhom, DataTable dtBangSL)
        {
            decimal myValue = new decimal();
            try
            {
                ArrayList arr_cotnhom = CSupportForDR.splitString(cotNhom, '~');
                ArrayList arr_valueNhom = CSupportForDR.splitString(valueNhom, '~');

                for (int i = 0; i < dtBangSL.Rows.Count; i++)
                {
                    // A row counts only if the last group column exists and the value is
                    // non-empty, both with the separator removed and with spaces removed.
                    if (dtBangSL.Columns.Contains(arr_cotnhom[arr_cotnhom.Count - 1].ToString()) &&
                        dtBangSL.Rows[i][cotSummary_C].ToString() != "" &&
                        dtBangSL.Rows[i][cotSummary_C].ToString().Replace(frmParent.m_strSepaNumber, "") != "" &&
                        dtBangSL.Rows[i][cotSummary_C].ToString().Replace(" ", "") != "")
                    {
                        Boolean chonDong = true;
                        // If valueNhom has fewer parts than cotNhom, indexing throws, and the
                        // outer catch returns the sum reached so far.
                        for (int j = 0; j < arr_cotnhom.Count; j++)
                        {
                            if (dtBangSL.Rows[i][arr_cotnhom[j].ToString()].ToString() != arr_valueNhom[j].ToString())
                            {
                                chonDong = false;
                                break;
                            }
                        }

                        if (chonDong)
                        {
                            // The value is parsed with m_strSepaNumber removed first. If that
                            // fails, it is parsed again with spaces removed. A failure on the
                            // retry escapes to the outer catch, which stops summing.
                            try
                            {
                                myValue = myValue + decimal.Parse(CSupportForDR.convertStrSoam_ToStrDouble(dtBangSL.Rows[i][cotSummary_C].ToString().Replace(frmParent.m_strSepaNumber, "")));
                            }
                            catch (Exception)
                            {
                                myValue = myValue + decimal.Parse(CSupportForDR.convertStrSoam_ToStrDouble(dtBangSL.Rows[i][cotSummary_C].ToString().Replace(" ", "")));
                            }
                            
                        }
                    }
                }
            }
            catch (Exception) { }
            // Every failure is swallowed, so callers always get a number, which is 0 when nothing
            // matched.
            return Convert.ToDouble(myValue);
        }
    }
}
