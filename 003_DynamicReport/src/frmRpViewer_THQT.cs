/*
 * Static helpers called from report expressions, plus a helper that joins several tables into one
 * row per key. CMethodForDR_THQT forwards its calls to CDataSourceForDR_THQT, except getMALOAI,
 * which reads the frmRpViewer_THQT.htLoaikhoan table. DataHelper.JoinTables treats the last column
 * of each table as its value column and all other columns as keys. It converts every column to
 * string, merges the tables, keeps one row per distinct key combination, then fills each value
 * column from its own table by filtering on those keys. Its two protected collections are cleared
 * and rebuilt on each JoinTables call and read by the later steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Controls;
using Microsoft.Reporting.WinForms;
using IFS2008_DataAccess;
using DANHMUC;
using KETOAN;
using DevExpress.XtraCharts;
namespace DynamicReport
{
    public class CMethodForDR_THQT
    {
        public static string getTenDM(string cotMA, string maso)
        {
            return CDataSourceForDR_THQT.getStrTenDanhmuc(cotMA, maso);
        }
        public static string getMALOAI(string maKhoan)
        {
            // An unknown code gives the placeholder " ... " instead of an error.
            if (frmRpViewer_THQT.htLoaikhoan.Contains(maKhoan))
            {
                return frmRpViewer_THQT.htLoaikhoan[maKhoan].ToString();
            }
            else
            {
                return " ... ";
            }
        }
        public static string getSummaryNhom(string cotNhom, string cotSummary, string valueNhom, string isSumGroup, string prkey, string tableName)
        {
            // A non-empty prkey selects the overload that takes it; an empty prkey uses the
            // overload without it.
            if (prkey != "")
            {
                return CDataSourceForDR_THQT.getSummaryNhom(cotNhom, cotSummary, valueNhom, isSumGroup, prkey, tableName);
            }
            else
            {
                return CDataSourceForDR_THQT.getSummaryNhom(cotNhom, cotSummary, valueNhom, isSumGroup, tableName);
            }
        }
        public static string getSodu_LuyKe(string tableName, string tencot)
        {
            return CDataSourceForDR_THQT.getSodu_LuyKe(tableName, tencot);
        }
        public static string getValueSummaryTable_byCONGTHUC(string tencotC, string congthuc, string khoan)
        {
            return CDataSourceForDR_THQT.getValueSummaryTable_byCONGTHUC(tencotC, congthuc, khoan);
        }
    }
        
    public class DataHelper
    {
        /// <summary>
        /// Key column names gathered from all tables, used both to pick distinct rows and to build
        /// filters.
        /// </summary>
        protected List<string> lstNameColID = new List<string>();
        /// <summary>
        /// Maps each value column name to the name of the table it comes from.
        /// </summary>
        protected Dictionary<string, string> dictColName = new Dictionary<string, string>();
    
        public virtual DataTable JoinTables(DataSet DataSource)
        {
            // Quotes are swapped for a token and restored by default.
            return JoinTables(DataSource, true);
        }

        public virtual DataTable JoinTables(DataSet DataSource, bool isReplaceNhaydon)
        {
            DataTable dtTableFinal = new DataTable();

            clearDataOnList();                                      // Xoa du lieu trong 2 bien lstNameColID & dictColName

            foreach (DataTable dtable in DataSource.Tables)
            {
                // Example: tables T1(MA, TEN, C01) and T2(MA, TEN, C02) give keys [TEN, MA] and
                // the map {C01: T1, C02: T2}.
                getListColumnsIDAndListColumnsValue(dtable);        // Lay ra 2 list: List colum ID & List Column Value

                // Add cac column Text cua cac table vao table ket qua, 
                for (int i = 0; i < dtable.Columns.Count; i++)
                    convertColDataType(dtable, dtable.Columns[i].ColumnName, isReplaceNhaydon);                 // Thay cac du nhay don bangACII code~{{#~

                // Thay ket hop cac bang lai voi nhau
                dtTableFinal.Merge(dtable, false, MissingSchemaAction.Add);
            }
            // The merged table has columns MA, TEN, C01, C02; SelectDistinct copies only key
            // values, so every value cell is filled by the loop below.
            dtTableFinal = SelectDistinct(dtTableFinal, lstNameColID);
            
            foreach (DataRow dr in dtTableFinal.Rows)
            {

                // Any exception for a row is passed on to the caller.
                try
                {
                    // e.g. "[TEN] = 'x' AND [MA] = 'y'"; quotes inside values were already
                    // replaced by the token, so they cannot end the literal early.
                    string strCommand = createSelectDatatableCommand(lstNameColID, dr);

                    foreach (string colName in dictColName.Keys)
                    {
                        // The source table is found by name, and all of its rows with this key are
                        // matched.
                        DataRow[] drs = DataSource.Tables[dictColName[colName]].Select(strCommand);
                        if (drs.Length > 0)
                        {
                            try
                            {
                                double result = 0;
                                // For this report and column C04 the sum is rounded after each
                                // addition, e.g. 1.6 and 1.6 give Math.Round(1.6) = 2, then
                                // Math.Round(3.6) = 4, where the general path gives 3.2; a single
                                // match is parsed and rounded.
                                if ((frmRpViewer.MA_BIEU.Equals("SCT_TSCD1")) && (colName == "C04"))
                                {
                                    for (int i = 0; i < drs.Length; i++)
                                    {
                                        result = Math.Round(result + Convert.ToDouble(drs[i][colName]));
                                    }
                                    if (drs.Length == 1)
                                    {
                                        dr[colName] = Math.Round(double.Parse(drs[0][colName].ToString()));
                                    }
                                    else
                                    {
                                        dr[colName] = result;
                                    }
                                    continue;

                                }
                                for (int i = 0; i < drs.Length; i++)
                                {
                                    result += Convert.ToDouble(drs[i][colName]);
                                }
                                // A single match copies the string unchanged, so non-numeric
                                // values survive; only several matches need numbers.
                                if (drs.Length == 1)
                                {
                                    dr[colName] = drs[0][colName];
                                }
                                else
                                {
                                    dr[colName] = result;
                                }

                            }
                            catch (Exception ex)
                            {
                                // When a matched value is not numeric, the first match is used
                                // instead of a sum.
                                dr[colName] = drs[0][colName];
                            }
                        }
                    }
                    // Restores quotes in every column of the row, both keys and values.
                    if (isReplaceNhaydon)
                    {
                        foreach (DataColumn dc in dtTableFinal.Columns)
                            dr[dc.ColumnName] = dr[dc.ColumnName].ToString().Replace("~{{#~", "'");
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
            return dtTableFinal;

        }

        #region Private Mothod
        /// <summary>Thay the nhay don "'" = ASCII code."~{{#~"</summary>
        private void convertColDataType(DataTable dtable, string colName, bool isReplaceNhaydon)
        {
            // The position is kept so column order is unchanged after the swap.
            int pos = dtable.Columns[colName].Ordinal;
            string strTemp = "col_temp";
            // Every column becomes a string column, so merging, sorting and filtering compare
            // text; e.g. "10" sorts before "9".
            dtable.Columns.Add(strTemp, typeof(string));

            if (isReplaceNhaydon)
                for (int i = 0; i < dtable.Rows.Count; i++) dtable.Rows[i][strTemp] = dtable.Rows[i][colName].ToString().Replace("'", "~{{#~");
            else
                for (int i = 0; i < dtable.Rows.Count; i++) dtable.Rows[i][strTemp] = dtable.Rows[i][colName].ToString();

            // Removing the original and renaming the copy replaces the column in place.
            dtable.Columns.Remove(colName);
            dtable.Columns[strTemp].ColumnName = colName;
            dtable.Columns[colName].SetOrdinal(pos);
        }

        private void clearDataOnList()
        {
            lstNameColID.Clear();
            dictColName.Clear();



        }

        private void getListColumnsIDAndListColumnsValue(DataTable dtChild)
        {
            // Walks from the second-to-last column down to the first, so keys are listed in
            // reverse column order; names already seen in earlier tables are not added again.
            for (int i = dtChild.Columns.Count - 2; i >= 0; i--)
            {
                if (!lstNameColID.Contains(dtChild.Columns[i].ColumnName))
                    lstNameColID.Add(dtChild.Columns[i].ColumnName);
            }

            // Only the first table with a given value column name is mapped; later tables with
            // that name are not read when values are filled.
            if (!dictColName.ContainsKey(dtChild.Columns[dtChild.Columns.Count - 1].ColumnName))
                dictColName.Add(dtChild.Columns[dtChild.Columns.Count - 1].ColumnName, dtChild.TableName);
        }

        private string createSelectDatatableCommand(List<string> lstCol, DataRow row)
        {
            string strCommand = String.Empty;
            foreach (string colName in lstCol)
            {
                strCommand += String.Format(" AND [{0}] = '{1}'", colName, row[colName]);
            }

            // Strips the leading " AND " (5 characters); with no keys the filter stays empty and
            // Select returns all rows.
            if (!"".Equals(strCommand)) strCommand = strCommand.Remove(0, 5);
            return strCommand;
        }

        private DataTable SelectDistinct(DataTable SourceTable, List<string> FieldNames)
        {
            Dictionary<string, object> lastValues = new Dictionary<string, object>();
            DataTable newTable = SourceTable.Clone();

            // Sorting by the keys puts equal combinations next to each other, so each row is
            // compared only with the last kept row.
            DataRow[] rows = SourceTable.Select(string.Empty, string.Join(", ", FieldNames.ToArray()));
            foreach (DataRow row in rows)
            {
                if (!fieldValuesAreEqual(lastValues, row))
                {
                    // Copies key fields only; the value columns start as DBNull.
                    newTable.Rows.Add(createRowClone(row, newTable.NewRow(), FieldNames));
                    setLastValues(lastValues, row, FieldNames);
                }
            }

            return newTable;
        }

        private bool fieldValuesAreEqual(Dictionary<string, object> lastValues, DataRow currentRow)
        {
            // False while nothing has been kept yet, so the first row is always added.
            bool areEqual = (lastValues.Count > 0);
            foreach (string key in lastValues.Keys)
            {
                if (!object.Equals(lastValues[key], currentRow[key]))
                {
                    areEqual = false;
                    break;
                }
            }
            return areEqual;
        }

        private DataRow createRowClone(DataRow sourceRow, DataRow newRow, List<string> fieldNames)
        {
            foreach (string field in fieldNames)
                newRow[field] = sourceRow[field];
            return newRow;
        }

        private void setLastValues(Dictionary<string, object> lastValues, DataRow sourceRow,
          List<string> fieldNames)
        {
            lastValues.Clear();
            foreach (string field in fieldNames)
                lastValues.Add(field, sourceRow[field]);
        }
        #endregion
    }
    
}
