/*
 * Builds the text shown in the group and grand-total cells of a dynamically generated report,
 * working entirely from static state of CDataSourceForDR and frmRpViewer. The five-argument
 * getSummaryNhom reads a value already stored in a dsSumGroup table and formats it by the module
 * code in frmRpViewer.phanheKT. The six-argument overload instead computes the value from raw
 * rows, following the rule dtDKsummary holds for the column, and formats it the same way.
 * getSodu_Luyke_theoNHOM1 reads figures from dsSodu_LuyKe. The data sets, the rule table, the
 * field-id maps and the frmParent.m_htBienht decimal settings must all be filled before any of
 * these is called.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using IFS2008_Controls;

namespace DynamicReport
{
    /// <summary>
    /// To create DataTables which will be use in RDL file
    /// </summary>
    public partial class CDataSourceForDR
    {
        #region method

        /// <summary>
        /// Returns a stored summary for one column. It picks a dsSumGroup table by name: "Total_" +
        /// tableName when cotNhom is "SUMMARY", otherwise the last '~' part of cotNhom + "_" +
        /// tableName, so cotNhom "NHOM1~NHOM2" with tableName "tableMain" reads "NHOM2_tableMain".
        /// With isSumGroup "t" it returns the matching group row's cell as text, with dates as
        /// dd/MM/yyyy. With isSumGroup "f" and "SUMMARY" it formats row 0 of the total table as a
        /// number. Any other combination, or no match, returns a single space.
        /// </summary>
        public static string getSummaryNhom(string cotNhom, string cotSummary_C, string valueNhom, string isSumGroup, string tableName)
        {
            // A single space, not an empty string, is what callers get when no table, row or
            // column matches.
            string stringReturn = " ";

            string cotTheoDoiTonList = "";
            // Group columns and group values are paired by position, so valueNhom needs at least
            // as many '~' parts as cotNhom; "A~B" with "x~y" means column A must equal "x" and
            // column B must equal "y".
            ArrayList arrCotNhom = CSupportForDR.splitString(cotNhom, '~');
            ArrayList arrValueNhom = CSupportForDR.splitString(valueNhom, '~');
            if (cotNhom == "SUMMARY")
            {
                cotTheoDoiTonList = "Total_" + tableName;
            }
            else
            {
                cotTheoDoiTonList = arrCotNhom[arrCotNhom.Count - 1].ToString() + "_" + tableName;
            }

            // Group lookup: rows of the chosen table are scanned in order, and the first row whose
            // every group column matches is used.
            if (isSumGroup == "t" && cotNhom != "")
            {
                if (dsSumGroup.Tables.Contains(cotTheoDoiTonList))
                {
                    for (int i = 0; i < dsSumGroup.Tables[cotTheoDoiTonList].Rows.Count; i++)
                    {
                        bool rowOK = true;
                        for (int j = 0; j < arrCotNhom.Count; j++)
                        {
                            // Cells are compared as text through ToString, so a numeric cell 5
                            // matches the value "5", and a DBNull cell matches only an empty
                            // value.
                            if (dsSumGroup.Tables[cotTheoDoiTonList].Rows[i][arrCotNhom[j].ToString()].ToString() != arrValueNhom[j].ToString())
                            {
                                rowOK = false;
                                break;
                            }
                        }
                        // If the table has no column cotSummary_C, no row qualifies, the loop runs
                        // to the end and the single space is returned.
                        if (rowOK && dsSumGroup.Tables[cotTheoDoiTonList].Columns.Contains(cotSummary_C))
                        {
                            // Operator precedence makes this "name starts with NGAY_" or "the TSCD
                            // field map has the column and its id starts with NGAY_"; either one
                            // marks a date column.
                            if (cotSummary_C.StartsWith("NGAY_") || frmRpViewer.htFieldID_TSCD.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_TSCD[cotSummary_C].ToString().StartsWith("NGAY_"))
                            {
                                // Only a DateTime-typed column with a non-null cell is formatted
                                // as a date. A null cell, or a column of another type, falls
                                // through to the plain text below, so a DBNull date shows as an
                                // empty string.
                                if (dsSumGroup.Tables[cotTheoDoiTonList].Columns[cotSummary_C].DataType == typeof(System.DateTime) &&
                                    dsSumGroup.Tables[cotTheoDoiTonList].Rows[i][cotSummary_C] != DBNull.Value)
                                {
                                    stringReturn = ((DateTime)dsSumGroup.Tables[cotTheoDoiTonList].Rows[i][cotSummary_C]).ToString("dd/MM/yyyy");
                                    break;
                                }
                            }

                            // Non-date cells are returned exactly as ToString gives them; this
                            // branch does no number formatting.
                            stringReturn = dsSumGroup.Tables[cotTheoDoiTonList].Rows[i][cotSummary_C].ToString();
                            break;
                        }
                    }
                }
            }
            else if (isSumGroup == "f" && cotNhom == "SUMMARY")
            {
                // Total branch: only the first row of the "Total_" table is read, and that table
                // must contain the requested column.
                if (dsSumGroup.Tables.Contains(cotTheoDoiTonList) &&
                    dsSumGroup.Tables[cotTheoDoiTonList].Rows.Count > 0 && dsSumGroup.Tables[cotTheoDoiTonList].Columns.Contains(cotSummary_C))
                {
                    // Every occurrence of frmParent.m_strSepaNumber is removed before parsing, and
                    // an empty result becomes "0", so an empty total cell is formatted as zero.
                    stringReturn = dsSumGroup.Tables[cotTheoDoiTonList].Rows[0][cotSummary_C].ToString().Replace(frmParent.m_strSepaNumber, "");
                    if (stringReturn == "")
                    {
                        stringReturn = "0";
                    }

                    // Any parse or conversion failure in the formatting below is swallowed, which
                    // leaves stringReturn as the stripped text, or "0", assigned above.
                    try
                    {
                        // Formatting depends on the module code in frmRpViewer.phanheKT. "KTCB",
                        // "VTHH", "CCDC" and "LUONG" have their own branches, and every other code
                        // uses the TSCD field map.
                        if (frmRpViewer.phanheKT == "KTCB")
                        {
                            // For one specific report, matched on either RDLGenerator.Mabieu or
                            // RDLGenerator.Ma_MauBC, the columns C02, C04 and C06 get two decimals
                            // and all other columns get default grouping.
                            if (RDLGenerator.Mabieu == "1439250550" || RDLGenerator.Ma_MauBC == "1439250550")
                            {
                                if (cotSummary_C == "C02" || cotSummary_C == "C04" || cotSummary_C == "C06")
                                {
                                    if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ".")
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn).Replace(",", ".")), true, 2, "0");
                                    }
                                    else
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn)), true, 2, "0").Replace(".", ",");
                                    }
                                }
                                else
                                {
                                    // Default grouping with no explicit decimal count.
                                    stringReturn = CSupportForDR.getNumberString_AfterGrouping(Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn)));
                                }
                            }
                            else
                            {
                                stringReturn = CSupportForDR.getNumberString_AfterGrouping(Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn)));
                            }
                        }
                        else if (frmRpViewer.phanheKT == "VTHH")
                        {
                            // A column is numeric here when its name is three characters starting
                            // with "C" and is listed in arrCotCisNumber, or when its name contains
                            // "SO_TIEN". For example, "C05" in the list is formatted, while "C05"
                            // not in the list is blanked further down.
                            if ((cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") && frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && stringReturn != "") || (cotSummary_C.Contains("SO_TIEN")))
                            {
                                // The value is parsed once, with the same separator handling as
                                // above; between the cases that follow, only the decimal count
                                // changes.
                                double tempCheckTinhTToan = 0;
                                if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ".")
                                {
                                    tempCheckTinhTToan = Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn).Replace(",", "."));
                                }
                                else
                                {
                                    tempCheckTinhTToan = Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn));
                                }

                                // Field ids starting with "TYLE" get two decimals.
                                if (frmRpViewer.htFieldID_VTHH.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("TYLE"))
                                {
                                    stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, 2);
                                }
                                else if (frmRpViewer.htFieldID_VTHH.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("SL_") || (cotSummary_C == cotTon_theoCtu_VTHH || _listCotSoluong.Contains(cotSummary_C)))
                                {
                                    // Reached for quantity columns: a field id starting with
                                    // "SL_", the column cotTon_theoCtu_VTHH, or any column in
                                    // _listCotSoluong. The decimal count comes from
                                    // m_htBienht["DEFA_TP_SOLUONG"]; a setting of 3 shows three
                                    // decimals, while 0 or less falls back to default grouping.
                                    if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                                    }
                                    else
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                    }
                                }
                                else
                                {
                                    // Unit-price columns, whose field id starts with "DGIA_" or
                                    // "DG_", take their decimal count from
                                    // m_htBienht["DEFA_TP_DGVND"] in the same way.
                                    if (frmRpViewer.htFieldID_VTHH.ContainsKey(cotSummary_C) && (frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("DGIA_") ||  frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("DG_")))
                                    {
                                        if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                        {
                                            stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                        }
                                        else
                                        {
                                            stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                        }
                                    }
                                    else
                                    {
                                        // Any other numeric column uses default grouping.
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                    }
                                }
                            }
                            else if (cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") && !frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && stringReturn != "")
                            {
                                // A three-character "C" column not listed in arrCotCisNumber is
                                // treated as text, and its total cell is shown empty instead of
                                // with the stored value.
                                stringReturn = "";
                            }
                        }
                        else if (frmRpViewer.phanheKT == "CCDC")
                        {
                            // Same rules as the "VTHH" branch, read from htFieldID_CCDC and
                            // cotTon_theoCtu_CCDC. There is no blanking case here, so a
                            // non-numeric "C" column keeps its stored text.
                            if ((cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") && frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && stringReturn != "") || cotSummary_C.Contains("SO_TIEN"))
                            {
                                double tempCheckTinhTToan = 0;
                                if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ".")
                                {
                                    tempCheckTinhTToan = Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn).Replace(",", "."));
                                }
                                else
                                {
                                    tempCheckTinhTToan = Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn));
                                }

                                if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("TYLE"))
                                {
                                    stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, 2);
                                }
                                else if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("SL_") || (cotSummary_C == cotTon_theoCtu_CCDC || _listCotSoluong.Contains(cotSummary_C)))
                                {
                                    if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                                    }
                                    else
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                    }
                                }
                                else
                                {
                                    if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotSummary_C) && (frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("DG_")))
                                    {
                                        if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                        {
                                            stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                        }
                                        else
                                        {
                                            stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                        }
                                    }
                                    else
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                    }
                                }
                            }
                        }
                        else if (frmRpViewer.phanheKT == "LUONG")
                        {
                            // Same rules again, using htFieldID_LUONG and cotTon_theoCtu_LUONG,
                            // except that two decimals go to field ids starting with "HS" instead
                            // of "TYLE".
                            if ((cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") && frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && stringReturn != "") || cotSummary_C.Contains("SO_TIEN"))
                            {
                                double tempCheckTinhTToan = 0;
                                if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ".")
                                {
                                    tempCheckTinhTToan = Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn).Replace(",", "."));
                                }
                                else
                                {
                                    tempCheckTinhTToan = Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn));
                                }

                                if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("HS"))
                                {
                                    stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, 2);
                                }
                                else if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("SL_") || (cotSummary_C == cotTon_theoCtu_LUONG || _listCotSoluong.Contains(cotSummary_C)))
                                {
                                    if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                                    }
                                    else
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                    }
                                }
                                else
                                {
                                    if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && (frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("DG_")))
                                    {
                                        if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                                        {
                                            stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(tempCheckTinhTToan, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                                        }
                                        else
                                        {
                                            stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                        }
                                    }
                                    else
                                    {
                                        stringReturn = CSupportForDR.getNumberString_AfterGrouping(tempCheckTinhTToan);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Remaining modules: two decimals for "TYLE" field ids in
                            // htFieldID_TSCD and default grouping otherwise. The text is converted
                            // without the separator adjustment the other branches apply.
                            if (frmRpViewer.htFieldID_TSCD.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_TSCD[cotSummary_C].ToString().StartsWith("TYLE"))
                            {
                                stringReturn = CSupportForDR.getNumberString_AfterGrouping_all(Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn)), true, 2);
                            }
                            else 
                            {
                                stringReturn = CSupportForDR.getNumberString_AfterGrouping(Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(stringReturn)));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                }
            }
            return stringReturn;
        }

        /// <summary>
        /// Computes a group or grand total from raw rows instead of reading a stored one. It
        /// chooses the source table and reads the column's rule from dtDKsummary. It then does one
        /// of four things: sums the column over the whole table, sums it over one group, returns
        /// the group's first non-blank raw value, or evaluates a formula with an optional
        /// condition. The resulting number is formatted by module code; for "VTHH", "CCDC" and
        /// "LUONG", a zero or non-qualifying column comes back as an empty string.
        /// </summary>
        public static string getSummaryNhom(string cotNhom, string cotSummary_C, string valueNhom, string isSumGroup,
            string prkey, string tableName)
        {
            // Holds the same DataTable object as dtDKsummary; no rows are copied.
            DataTable dtDKsummaryCopy = dtDKsummary;
            // This new table is replaced in every branch below, so it never reaches the summing
            // code.
            DataTable dttemp = new DataTable();
            // With no prkey, the data comes from dtBangsolieu when tableName is empty or
            // "tableMain"; any other name is looked up in frmRpViewer.dsData_TKTB_TKNB.
            if (prkey == "")
            {
                if (tableName == "" || tableName == "tableMain")
                {
                    dttemp = dtBangsolieu;
                }
                else
                {
                    dttemp = frmRpViewer.dsData_TKTB_TKNB.Tables[tableName]; // ds lay du lieu tu cac bang phu cho cac TKTB
                }
            }
            else
            {
                // With a prkey, the table in dsBangsolieu is named by prkey, or, when
                // frmRpViewer.nhomChaLoaikhoan is set, by the part of tableName after its first
                // "_".
                if (frmRpViewer.nhomChaLoaikhoan) // if loai khoan that su duoc nhom chua
                {
                    // For tableName "NHOM1_ABC" this reads table "ABC". With no "_", IndexOf gives
                    // -1 and Substring(0) keeps the whole name.
                    dttemp = dsBangsolieu.Tables[tableName.Substring(tableName.IndexOf("_") + 1)];
                }
                else
                {
                    dttemp = dsBangsolieu.Tables[prkey];
                }
            }

            // summaryboGroup holds the whole-table total and summaryGroup the per-group result;
            // only one of them is formatted at the end.
            double summaryboGroup = 0;
            double summaryGroup = 0;
            string summaryType = "";
            // Stays -1 when dtDKsummary has no rule row for the column, which skips every
            // computation and leaves both totals at 0.
            int rowIndex = -1;
            // The first rule row whose FIELD_ID equals cotSummary_C wins.
            for (int j = 0; j < dtDKsummaryCopy.Rows.Count; j++)
            {
                if (cotSummary_C == dtDKsummaryCopy.Rows[j]["FIELD_ID"].ToString())
                {
                    rowIndex = j;
                    break;
                }
            }
            // so sánh kpi để biết thuộc tính sum hay ko.
            if (rowIndex != -1)
            {
                // The rule is read from the dtDKsummary column named after the last '~' part of
                // cotNhom, so cotNhom "NHOM1~NHOM2" reads column "NHOM2" and a grand total reads
                // column "SUMMARY". The recognised rules are "SUM", "IIF(SUM>0,SUM,0)", and
                // formula text with an optional ",condition".
                ArrayList arrCotSum = CSupportForDR.splitString(cotNhom, '~');
                summaryType = dtDKsummaryCopy.Rows[rowIndex][arrCotSum[arrCotSum.Count - 1].ToString()].ToString().Trim();
            }
            // A parse failure inside this loop ends it, keeping the sum of the rows read so far.
            try
            {
                // summaryboGroup: Tổng cộng
                if (rowIndex != -1 && cotNhom == "SUMMARY")
                {
                    if (summaryType == "SUM" || summaryType == "IIF(SUM>0,SUM,0)")
                    {
                        // The whole-table total is built only for a grand-total call, meaning an
                        // empty valueNhom and isSumGroup "f".
                        if (valueNhom == "" && isSumGroup == "f")
                        {
                            for (int i = 0; i < dttemp.Rows.Count; i++)
                            {
                                // Rows whose text is empty after removing m_strSepaNumber are
                                // skipped; spaces are removed before the text is normalised and
                                // converted.
                                if (dttemp.Rows[i][cotSummary_C].ToString().Replace(frmParent.m_strSepaNumber, "") != "")
                                {
                                    summaryboGroup = summaryboGroup + Convert.ToDouble(CSupportForDR.convertStrSoam_ToStrDouble(dttemp.Rows[i][cotSummary_C].ToString().Replace(" ", "")));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // add lấy cái từng nhóm
            if (rowIndex != -1)
            {
                if (summaryType == "SUM" || summaryType == "IIF(SUM>0,SUM,0)")
                {
                    // Per-group sums need a group value and isSumGroup "t".
                    if (valueNhom != "" && isSumGroup == "t")
                    {
                        // Some columns count as non-numeric for their module: those not in
                        // arrCotCisNumber for "VTHH", "CCDC" and "LUONG", and those listed in
                        // arrCotKoSum for "TSCD". These are not summed; the group's first
                        // meaningful raw value is returned instead, skipping all number
                        // formatting.
                        if ((frmRpViewer.phanheKT == "VTHH" && !frmRpViewer.arrCotCisNumber.Contains(cotSummary_C)) || (frmRpViewer.phanheKT == "CCDC" && !frmRpViewer.arrCotCisNumber.Contains(cotSummary_C)) || (frmRpViewer.phanheKT == "LUONG" && !frmRpViewer.arrCotCisNumber.Contains(cotSummary_C)) || (frmRpViewer.phanheKT == "TSCD" && frmRpViewer.arrCotKoSum.Contains(cotSummary_C)))
                        {
                            string strFilterNhom = "";
                            DataTable tableData;
                            string summaryCot;
                            // Builds a DataTable filter with single quotes doubled; cotNhom "A~B"
                            // with valueNhom "x~it's" gives "A = 'x' and B = 'it''s'".
                            if (!cotNhom.Contains("~"))
                            {
                                strFilterNhom = cotNhom + " = '" + valueNhom.Replace("'", "''") + "'";
                            }
                            else
                            {
                                ArrayList arrCotNhom2 = CSupportForDR.splitString(cotNhom, '~');
                                ArrayList arrCotValue2 = CSupportForDR.splitString(valueNhom, '~');
                                strFilterNhom = arrCotNhom2[0].ToString() + " = '" + arrCotValue2[0].ToString().Replace("'", "''") + "'";
                                for (int i = 1; i < arrCotNhom2.Count; i++)
                                {
                                    strFilterNhom = strFilterNhom + " and " + arrCotNhom2[i].ToString() + " = '" + arrCotValue2[i].ToString().Replace("'", "''") + "'";
                                }
                            }

                            // Returns the group's rows with no sort order.
                            tableData = CSupportForDR.SelectDataTable(dttemp, strFilterNhom, "");
                            summaryCot = "";
                            for (int i = 0; i < tableData.Rows.Count; i++)
                            {
                                // Blank cells and the zero texts "0,0000" and "0.0000" are passed
                                // over; any other text, including "0", is returned trimmed. If no
                                // cell qualifies, the result is an empty string.
                                if (tableData.Rows[i][cotSummary_C].ToString().Trim() != ""&& tableData.Rows[i][cotSummary_C].ToString().Trim() != "0,0000" && tableData.Rows[i][cotSummary_C].ToString().Trim() != "0.0000")
                                {
                                    summaryCot = tableData.Rows[i][cotSummary_C].ToString().Trim(); 
                                    break;
                                }
                            }
                            return summaryCot;
                        }
                        else
                        {
                            // Summable columns add the group total from getSumGroup.
                            summaryGroup += getSumGroup(cotNhom, cotSummary_C, valueNhom, dttemp);
                        }
                    }
                }
            }

            // Any other non-empty rule is a formula, evaluated only for a group row, meaning a
            // non-empty valueNhom and isSumGroup "t".
            if (rowIndex != -1 && summaryType != "SUM" && summaryType != "IIF(SUM>0,SUM,0)" && summaryType != "")
            {
                if (valueNhom != "" && isSumGroup == "t")
                {
                    string formulaStr = "";
                    string conditionStr = "";
                    // Text before the first comma is the formula and text after it is the
                    // condition, so "C01+C02, >=0" gives formula "C01+C02" and condition ">=0".
                    // Text after a second comma is not used.
                    if (summaryType.Contains(","))
                    {
                        formulaStr = summaryType.Split(',')[0].Trim();
                        conditionStr = summaryType.Split(',')[1].Trim();
                    }
                    else
                    {
                        formulaStr = summaryType.Trim();
                    }
                    // The same operator set is used to split the operands and to pick out the
                    // operators in order.
                    string[] arrOpe = { "+", "-", "*", "/" };
                    ArrayList arrOpeAct = new ArrayList(arrOpe);
                    if (formulaStr != "")
                    {
                        // A formula with no operator sums cotSummary_C itself over the group, and
                        // only for "VTHH", "CCDC" and "LUONG"; other modules leave summaryGroup at
                        // 0 here.
                        if (!formulaStr.Contains("+") && !formulaStr.Contains("-") && !formulaStr.Contains("*") && !formulaStr.Contains("/"))
                        {
                            // no opectator
                            if (frmRpViewer.phanheKT == "VTHH")
                            {
                                summaryGroup += getSumGroup(cotNhom, cotSummary_C, valueNhom, dttemp);
                            }

                            if (frmRpViewer.phanheKT == "CCDC")
                            {
                                summaryGroup += getSumGroup(cotNhom, cotSummary_C, valueNhom, dttemp);
                            }

                            if (frmRpViewer.phanheKT == "LUONG")
                            {
                                summaryGroup += getSumGroup(cotNhom, cotSummary_C, valueNhom, dttemp);
                            }
                        }
                        if (formulaStr != "")
                        {
                            if (formulaStr.Contains("+") || formulaStr.Contains("-") || formulaStr.Contains("*") || formulaStr.Contains("/"))
                            {
                                Char kt;
                                // Operand names are the pieces between operators. Operators are
                                // collected left to right, one fewer than the operands, so
                                // operator i-1 joins the running result with operand i.
                                string[] tempArrSumArithmetic = formulaStr.Split(arrOpe, StringSplitOptions.RemoveEmptyEntries);
                                string[] tempArrOpeArithmetic = new string[tempArrSumArithmetic.Length - 1];
                                int tempArrCot = 0;
                                for (int i = 0; i < formulaStr.Length; i++)
                                {
                                    if (arrOpeAct.Contains((kt = formulaStr[i]).ToString()))
                                    {
                                        tempArrOpeArithmetic[tempArrCot] = formulaStr[i].ToString();
                                        tempArrCot++;
                                    }
                                }

                                // Evaluation runs strictly left to right with no precedence: group
                                // sums 10, 5 and 2 for "C01+C02*C03" give (10+5)*2 = 30, not 20.
                                // The first operand resets summaryGroup, so earlier values are not
                                // carried in.
                                for (int i = 0; i < tempArrSumArithmetic.Length; i++)
                                {
                                    // Each operand is a column name, trimmed and then summed over
                                    // the group by getSumGroup.
                                    double tempTinhTong = getSumGroup(cotNhom, tempArrSumArithmetic[i].ToString().Trim(), valueNhom, dttemp);
                                    if (i == 0)
                                    {
                                        summaryGroup = tempTinhTong;
                                    }
                                    else
                                    {
                                        switch (Convert.ToChar(tempArrOpeArithmetic[i - 1]))
                                        {
                                            case '+':
                                                summaryGroup = summaryGroup + tempTinhTong;
                                                break;
                                            case '-':
                                                summaryGroup = summaryGroup - tempTinhTong;
                                                break;
                                            case '*':
                                                summaryGroup = summaryGroup * tempTinhTong;
                                                break;
                                            case '/':
                                                // A zero divisor gives infinity or NaN for a double,
                                                // not an exception.
                                                summaryGroup = summaryGroup / tempTinhTong;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (conditionStr != "")
                    {
                        ArrayList condArrOperator = new ArrayList(new string[]{">=", "<=", "=", ">", "<", "<>"});
                        // Index into condArrOperator of the operator found; the same index selects
                        // the comparison case below.
                        int tempCheckToansu = 0;
                        // Operators are tried in list order and the first one contained in the
                        // condition wins, so ">=" and "<=" must stay ahead of "=", ">" and "<";
                        // otherwise "x>=5" would match "=" first. "<>" comes last, so a condition
                        // written with "<>" starts the search at "<>" and is read as "not equal".
                        for (int i = conditionStr.Contains("<>") ? 5 : 0; i < condArrOperator.Count; i++)
                        {
                            if (conditionStr.Contains(condArrOperator[i].ToString()))
                            {
                                tempCheckToansu = i;
                                break;
                            }
                        }
                        double tempValueCotTst = 0;
                        string[] tempArrValue = conditionStr.Trim().Split(new[] {condArrOperator[tempCheckToansu].ToString()}, StringSplitOptions.None);
                        if (tempArrValue[1].Trim() != "")
                        {
                            tempValueCotTst = Convert.ToDouble(tempArrValue[1].Trim());
                        }
                        // The condition keeps summaryGroup when it holds and sets it to 0
                        // otherwise. With ">=0", a sum of -20 becomes 0 and a sum of 15 stays 15.
                        switch (tempCheckToansu)
                        {
                            case 0:
                                if (summaryGroup < tempValueCotTst)
                                {
                                    summaryGroup = 0;
                                }
                                break;
                            case 1:
                                if (summaryGroup > tempValueCotTst)
                                {
                                    summaryGroup = 0;
                                }
                                break;
                            case 2:
                                if (summaryGroup != tempValueCotTst)
                                {
                                    summaryGroup = 0;
                                }
                                break;
                            case 3:
                                if (summaryGroup <= tempValueCotTst)
                                {
                                    summaryGroup = 0;
                                }
                                break;
                            case 4:
                                if (summaryGroup >= tempValueCotTst)
                                {
                                    summaryGroup = 0;
                                }
                                break;
                            case 5:
                                if (summaryGroup == tempValueCotTst)
                                {
                                    summaryGroup = 0;
                                }
                                break;
                        }
                    }
                }
            }

            // Stays empty when a "VTHH", "CCDC" or "LUONG" column fails the numeric test below.
            string summaryReturn = "";
            double summaryTemp = 0;
            // summaryboGroup: Tổng cộng
            if (cotNhom == "SUMMARY" && (summaryType == "SUM" || summaryType == "IIF(SUM>0,SUM,0)") && isSumGroup == "f" && prkey != "")
            {
                // The whole-table total is used only for a "SUMMARY" call with a SUM-type rule,
                // isSumGroup "f" and a non-empty prkey.
                summaryTemp = summaryboGroup;
            }
            else
            {
                // Every other call formats summaryGroup, including a grand total with an empty
                // prkey.
                summaryTemp = summaryGroup;
            }

            // tinh toan thuc theo loai chung tu
            if (frmRpViewer.phanheKT == "KTCB")
            {
                // "KTCB" totals use default grouping, and zero is not blanked.
                summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
            }
            else if (frmRpViewer.phanheKT == "VTHH")
            {
                // A total is shown only for a three-character "C" column or exactly "SO_TIEN" that
                // is listed in arrCotCisNumber and has a non-zero value; a zero total therefore
                // displays as an empty cell.
                if ((cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") || (cotSummary_C == "SO_TIEN")) && (frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && summaryTemp != 0))
                {
                    if (frmRpViewer.htFieldID_VTHH.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("TYLE"))
                    {
                        summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, 2);
                    }
                    else if (frmRpViewer.htFieldID_VTHH.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("SL_") || (cotSummary_C == cotTon_theoCtu_VTHH || _listCotSoluong.Contains(cotSummary_C)))
                    {
                        if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                        }
                        else
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                        }
                    }
                    else
                    {
                        if (frmRpViewer.htFieldID_VTHH.ContainsKey(cotSummary_C) && (frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_VTHH[cotSummary_C].ToString().StartsWith("DG_")))
                        {
                            if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                            }
                            else
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                            }
                        }
                        else
                        {
                            // Plain money columns in this module take their decimal count from
                            // m_htBienht["DEFA_TP_TIEN_VND"], unlike "CCDC" and "LUONG", which use
                            // default grouping here.
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_TIEN_VND"]));
                        }
                    }
                }
            }
            else if (frmRpViewer.phanheKT == "CCDC")
            {
                // Same gating and decimal rules as "VTHH", using htFieldID_CCDC and
                // cotTon_theoCtu_CCDC, except that plain money columns use default grouping.
                if ((cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") || (cotSummary_C == "SO_TIEN")) && (frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && summaryTemp != 0))
                {
                    if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("TYLE"))
                    {
                        summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, 2);
                    }
                    else if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("SL_") || (cotSummary_C == cotTon_theoCtu_CCDC || _listCotSoluong.Contains(cotSummary_C)))
                    {
                        if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                        }
                        else
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                        }
                    }
                    else
                    {
                        if (frmRpViewer.htFieldID_CCDC.ContainsKey(cotSummary_C) && (frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_CCDC[cotSummary_C].ToString().StartsWith("DG_")))
                        {
                            if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                            }
                            else
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                            }
                        }
                        else
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                        }
                    }
                }
            }
            else if (frmRpViewer.phanheKT == "LUONG")
            {
                // Same gating for "LUONG". "TYLE" ids get two decimals first, and among the
                // remaining non-price columns, "HS" ids also get two.
                if ((cotSummary_C.Length == 3 && cotSummary_C.StartsWith("C") || (cotSummary_C == "SO_TIEN")) && (frmRpViewer.arrCotCisNumber.Contains(cotSummary_C) && summaryTemp != 0))
                {
                    if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("TYLE"))
                    {
                        summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, 2);
                    }
                    else if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("SL_") || (cotSummary_C == cotTon_theoCtu_LUONG || _listCotSoluong.Contains(cotSummary_C)))
                    {
                        if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]) > 0)
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_SOLUONG"]));
                        }
                        else
                        {
                            summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                        }
                    }
                    else
                    {
                        if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && (frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("DGIA_") || frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("DG_")))
                        {
                            if (Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]) > 0)
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, Convert.ToInt32(frmParent.m_htBienht["DEFA_TP_DGVND"]));
                            }
                            else
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                            }
                        }
                        else
                        {
                            if (frmRpViewer.htFieldID_LUONG.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_LUONG[cotSummary_C].ToString().StartsWith("HS"))
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, 2);
                            }
                            else
                            {
                                summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                            }
                        }
                    }
                }
            }
            else
            {
                // Other modules read htFieldID_TSCD: two decimals for "TYLE" ids and default
                // grouping otherwise. Zero is formatted here, not blanked.
                if (frmRpViewer.htFieldID_TSCD.ContainsKey(cotSummary_C) && frmRpViewer.htFieldID_TSCD[cotSummary_C].ToString().StartsWith("TYLE"))
                {
                    summaryReturn = CSupportForDR.getNumberString_AfterGrouping_all(summaryTemp, true, 2);
                }
                else
                {
                    summaryReturn = CSupportForDR.getNumberString_AfterGrouping(summaryTemp);
                }
            }
            return summaryReturn;
        }

        /// <summary>
        /// Returns a figure for one group from the dsSodu_LuyKe table named tableName. For a
        /// non-empty valueNhom it reads column tencot from the first row whose tenCotMaNHOM1 equals
        /// valueNhom. For an empty valueNhom it adds tencot over every row whose tenCotMaNHOM1 is
        /// not empty. The number is formatted with default grouping, and for listed columns of some
        /// tables a blank result becomes "0".
        /// </summary>
        public static string getSodu_Luyke_theoNHOM1(string tableName, string tenCotMaNHOM1, string tencot, string valueNhom)
        {
            double sumGroup = 0;
            // The table must exist, have rows, and contain both the value column and the group
            // column; otherwise sumGroup stays 0.
            if (dsSodu_LuyKe.Tables.Contains(tableName) && dsSodu_LuyKe.Tables[tableName].Rows.Count > 0 && dsSodu_LuyKe.Tables[tableName].Columns.Contains(tencot) && dsSodu_LuyKe.Tables[tableName].Columns.Contains(tenCotMaNHOM1))
            {
                string strSoam = "";
                // Only the first matching row is read; no match leaves strSoam empty and sumGroup
                // at 0.
                DataRow[] rowWantGet = dsSodu_LuyKe.Tables[tableName].Select(tenCotMaNHOM1 + "= '" + valueNhom.Replace("'", "''") + "'");
                if (rowWantGet.Length != 0)
                {
                    strSoam = rowWantGet[0][tencot].ToString().Replace(" ", "");
                }
                if (frmRpViewer.decimalSymbol != ".")
                {
                    strSoam = strSoam.ToString().Replace(frmRpViewer.decimalSymbol, ".");
                }
                if (strSoam != "")
                {
                    sumGroup = Convert.ToDouble(strSoam);
                }
                // An empty valueNhom marks the total row: the single-row value read above is
                // replaced by the sum over all rows whose group code is not empty.
                if (valueNhom == "")
                {
                    // Tổng cộng 
                    DataRow[] tempRowGet = dsSodu_LuyKe.Tables[tableName].Select(tenCotMaNHOM1 + "<> '" + valueNhom + "'");
                    double tempSum = 0;
                    string tempStrSoam = "";
                    for (int i = 0; i < tempRowGet.Length; i++)
                    {
                        // Each row's text gets the same space removal and decimal-symbol change;
                        // empty cells add nothing.
                        tempStrSoam = tempRowGet[i][tencot].ToString().Replace(" ", "");
                        if (frmRpViewer.decimalSymbol != ".")
                        {
                            tempStrSoam = tempStrSoam.ToString().Replace(frmRpViewer.decimalSymbol, ".");
                        }
                        if (tempStrSoam != "")
                        {
                            tempSum = tempSum + Convert.ToDouble(tempStrSoam);
                        }
                    }
                    sumGroup = tempSum;
                }
            }

            string tempStr = CSupportForDR.getNumberString_AfterGrouping(sumGroup);
            // When default grouping yields blank text, "0" is shown instead, but only for columns
            // listed in m_arrCotSodu for "SDCK", m_arrCotLKKD for "LK_Tukhoidau" and m_arrCotLKDN
            // for "LK_Tudaunam". "SDDK" and all other tables keep the blank.
            if (tempStr.Trim() == "")
            {
                if (tableName != "SDDK")
                {
                    if (tableName == "SDCK")
                    {
                        if (m_arrCotSodu.Contains(tencot))
                        {
                            tempStr = "0";
                        }    
                    }
                    else if (tableName == "LK_Tukhoidau")
                    {
                        if (m_arrCotLKKD.Contains(tencot))
                        {
                            tempStr = "0";
                        }
                    }
                    else if (tableName == "LK_Tudaunam")
                    {
                        if (m_arrCotLKDN.Contains(tencot))
                        {
                            tempStr = "0";
                        }
                    }
                }
            }
            return tempStr;
        }
        #endregion
    }
}
