/*
 * Helpers for grid screens and query parameters: removing the current grid row and moving the
 * current cell, summing named grid columns, evaluating a small arithmetic formula over named
 * values, filling a Hashtable of parameters with Npgsql type markers for empty values, collecting
 * and joining distinct DataTable values, and building a SQL filter on "MA_DONVI". The methods keep
 * no shared state. getDistinctItemInDataTable builds the dictionary that GetStringDistinctItem
 * reads. TinhTong, TinhBieuThuc and AddValueToHashtable convert numbers through ConvertIFS, so
 * unreadable numbers become zero rather than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using NpgsqlTypes;

namespace WELTADOR.Util
{
    public static class UtilVTHH
    {
        /// <summary>
        /// Removes the grid's current row and puts the current cell back in the same column on a
        /// neighbouring row; which neighbour depends on where the removed row sat. Nothing happens
        /// when no row is current.
        /// </summary>
        public static void DeleteDataGridViewRow(IFS2008_DataGridView sender)
        {
            if (sender.CurrentRow == null)
                return;
            int RowIndex = 0;
            int ColumnIndex = 0;
            // The second-to-last row is removed, so the rows below shift up and the saved index
            // now points at what was the last row: with 5 rows and index 3, the former row 4
            // becomes row 3 and takes the cell.
            if (sender.CurrentRow.Index == sender.Rows.Count - 2 && sender.Rows.Count > 2)
            {
                RowIndex = sender.CurrentCell.RowIndex;
                ColumnIndex = sender.CurrentCell.ColumnIndex;
                sender.Rows.Remove(sender.CurrentRow);
                sender.CurrentCell = null;
                sender.CurrentCell = sender.Rows[RowIndex].Cells[ColumnIndex];
            }
            else if (sender.CurrentRow.Index == sender.Rows.Count - 1 && sender.Rows.Count == 2)
            {
                // Two rows with the last one current: after removal only row 0 is left, so the
                // cell moves up one.
                RowIndex = sender.CurrentCell.RowIndex;
                ColumnIndex = sender.CurrentCell.ColumnIndex;
                sender.Rows.Remove(sender.CurrentRow);
                sender.CurrentCell = null;
                sender.CurrentCell = sender.Rows[RowIndex - 1].Cells[ColumnIndex];
            }
            else if (sender.CurrentRow.Index == sender.Rows.Count - 1 && sender.Rows.Count > 2)
            {
                // The last row of three or more is current: nothing lies below it, so the row
                // above takes the cell.
                RowIndex = sender.CurrentCell.RowIndex;
                ColumnIndex = sender.CurrentCell.ColumnIndex;
                sender.Rows.Remove(sender.CurrentRow);
                sender.CurrentCell = null;
                sender.CurrentCell = sender.Rows[RowIndex - 1].Cells[ColumnIndex];
            }
            else
            {
                RowIndex = sender.CurrentCell.RowIndex;
                ColumnIndex = sender.CurrentCell.ColumnIndex;
                // Any other row is removed by index, and the row that slides into that index takes
                // the cell; when the grid ends up empty no cell is set.
                sender.Rows.RemoveAt(RowIndex);
                if (sender.Rows.Count > 0)
                {
                    sender.CurrentCell = null;
                    sender.CurrentCell = sender.Rows[RowIndex].Cells[ColumnIndex];
                }
            }
        }

        /// <summary>
        /// Sums each named column over every grid row and returns the totals in the same order as
        /// colName. Each name must be a column of the grid, since a missing one makes the Cells
        /// lookup throw.
        /// </summary>
        public static decimal[] TinhTong(DataGridView dgr, params string[] colName)
        {
            decimal val = 0;
            decimal[] tong = new decimal[colName.Length];
            ArrayList arraySoTTDK = new ArrayList();
            foreach (DataGridViewRow row in dgr.Rows)
            {
                // When the grid has a SO_TTDK column, only the first row for each SO_TTDK value is
                // counted; later repeats are skipped unless their value converts to 0. For SO_TTDK
                // 7, 7, 0, 0 with amounts 10, 20, 5, 5 the total is 10 + 5 + 5 = 20.
                if (dgr.Columns.Contains("SO_TTDK"))
                {
                    if (!arraySoTTDK.Contains(row.Cells["SO_TTDK"].Value))
                        arraySoTTDK.Add(row.Cells["SO_TTDK"].Value);
                    else if (ConvertIFS.ToInt32(row.Cells["SO_TTDK"].Value) != 0)
                    {
                        continue;
                    }
                }
                for (int i = 0; i < colName.Length; i++)
                {
                    // Empty, null and DBNull cells add nothing. Other text goes through
                    // CUtil.removeSepaNumber and then ConvertIFS.ToDecimal, so text that still
                    // fails to parse adds 0.
                    if (row.Cells[colName[i]].Value == null || row.Cells[colName[i]].Value == DBNull.Value || row.Cells[colName[i]].Value.ToString().Length == 0)
                        continue;
                    val = ConvertIFS.ToDecimal(IFS2008_Controls.CUtil.removeSepaNumber(row.Cells[colName[i]].Value.ToString()));
                    tong[i] += val;
                }
            }
            return tong;
        }

        /// <summary>
        /// tinhBieuThuc theo thu tu
        /// </summary>
        /// <param name="congThuc">*,/,+,-</param>
        public static decimal TinhBieuThuc(string congThuc, Dictionary<string, decimal> giaTriBien)
        {
            // The formula is first split into tokens. Each run of characters between + - * / ( )
            // becomes one operand, looked up in giaTriBien by its exact text or else parsed as a
            // number (0 if unreadable). Each operator or parenthesis becomes a one-character
            // string. Blanks stay part of an operand, so "a + b" looks up "a " and " b".
            ArrayList lstKyTuTinh = new ArrayList();
            int i = 0;
            int count = congThuc.Length;
            string bienNe = "";
            bool isKyTuTinh = false;
            while (i < count)
            {
                if (congThuc[i] == '+' || congThuc[i] == '-' || congThuc[i] == '*' || congThuc[i] == '/' || congThuc[i] == '(' || congThuc[i] == ')')
                {
                    if (bienNe.Length > 0)
                    {
                        if (giaTriBien.ContainsKey(bienNe))
                        {
                            lstKyTuTinh.Add(giaTriBien[bienNe]);
                        }
                        else
                        {
                            lstKyTuTinh.Add(ConvertIFS.ToDecimal(bienNe));
                        }
                        bienNe = "";
                    }
                    lstKyTuTinh.Add(congThuc[i].ToString());
                }
                else
                {
                    bienNe = bienNe + congThuc[i];
                }
                i++;
            }
            // The operand left after the last operator is flushed the same way.
            if (bienNe.Length > 0)
            {
                if (giaTriBien.ContainsKey(bienNe))
                {
                    lstKyTuTinh.Add(giaTriBien[bienNe]);
                }
                else
                {
                    lstKyTuTinh.Add(ConvertIFS.ToDecimal(bienNe));
                }
            }
            // Evaluation runs strictly left to right with no operator precedence. An operator
            // waits on stackKTT and is applied to the last two values in lstKQ as soon as its
            // right operand arrives, so "2+3*4" gives (2+3)*4 = 20; parentheses are the only way
            // to group.
            Stack<string> stackKTT = new Stack<string>();
            ArrayList lstKQ = new ArrayList();
            for (int index = 0; index < lstKyTuTinh.Count; index++)
            {
                if (lstKyTuTinh[index].ToString() == ")")
                {
                    // Pops back to the matching "(". In "2*(3+4)" the + has already turned 3 and 4
                    // into 7 by now, so only "(" is popped, and the waiting * then gives 2*7 = 14.
                    // A ")" with no matching "(" empties the stack, and Stack.Pop throws.
                    while (stackKTT.Pop() != "(")
                    {
                        // ko lam gi
                    }
                    // The group's value is now the right operand of any operator waiting before it.
                    if (stackKTT.Count > 0 && lstKQ.Count > 1 && (stackKTT.Peek() == "+" || stackKTT.Peek() == "-" || stackKTT.Peek() == "*" || stackKTT.Peek() == "/"))
                    {
                        string kyTu = stackKTT.Pop();
                        decimal bien1 = ConvertIFS.ToDecimal(lstKQ[lstKQ.Count - 2]);
                        decimal bien2 = ConvertIFS.ToDecimal(lstKQ[lstKQ.Count - 1]);
                        lstKQ.RemoveAt(lstKQ.Count - 1);
                        lstKQ.RemoveAt(lstKQ.Count - 1);
                        switch (kyTu)
                        {
                            case "+":
                                lstKQ.Add(bien1 + bien2);
                                break;
                            case "-":
                                lstKQ.Add(bien1 - bien2);
                                break;
                            case "*":
                                lstKQ.Add(bien1 * bien2);
                                break;
                            case "/":
                                lstKQ.Add(bien1 / bien2);
                                break;
                        }
                    }
                }
                else
                {
                    // An operator or "(" is pushed, while a value is appended to lstKQ. isKyTuTinh
                    // records which, because only a newly arrived value may complete the operator
                    // on top of the stack.
                    if (lstKyTuTinh[index].ToString() == "+" || lstKyTuTinh[index].ToString() == "-" || lstKyTuTinh[index].ToString() == "*" || lstKyTuTinh[index].ToString() == "/" || lstKyTuTinh[index].ToString() == "(")
                    {
                        stackKTT.Push(lstKyTuTinh[index].ToString());
                        isKyTuTinh = false;
                    }
                    else
                    {
                        lstKQ.Add(lstKyTuTinh[index]);
                        isKyTuTinh = true;
                    }
                    if (stackKTT.Count == 0) continue;
                    // The top is popped to test it and pushed back unchanged when it can't be
                    // applied yet, as with a "(" or an operator that has no right operand so far.
                    string kyTu = stackKTT.Pop();
                    if (isKyTuTinh && lstKQ.Count > 1 && (kyTu == "+" || kyTu == "-" || kyTu == "*" || kyTu == "/"))
                    {
                        decimal bien1 = ConvertIFS.ToDecimal(lstKQ[lstKQ.Count - 2]);
                        decimal bien2 = ConvertIFS.ToDecimal(lstKQ[lstKQ.Count - 1]);
                        lstKQ.Remove(lstKQ[lstKQ.Count - 2]);
                        lstKQ.Remove(lstKQ[lstKQ.Count - 1]);
                        switch (kyTu)
                        {
                            case "+":
                                lstKQ.Add(bien1 + bien2);
                                break;
                            case "-":
                                lstKQ.Add(bien1 - bien2);
                                break;
                            case "*":
                                lstKQ.Add(bien1 * bien2);
                                break;
                            case "/":
                                // A zero divisor makes decimal division throw
                                // DivideByZeroException, which reaches the caller.
                                lstKQ.Add(bien1 / bien2);
                                break;
                        }
                    }
                    else
                    {
                        stackKTT.Push(kyTu);
                    }
                }
            }
            // Operators still on the stack at the end each fold the last two values into one.
            while (lstKQ.Count > 1)
            {
                if (lstKQ.Count > 1 && stackKTT.Count > 0)
                {
                    string kyTu = stackKTT.Pop();
                    decimal bien1 = ConvertIFS.ToDecimal(lstKQ[lstKQ.Count - 2]);
                    decimal bien2 = ConvertIFS.ToDecimal(lstKQ[lstKQ.Count - 1]);
                    lstKQ.Remove(lstKQ[lstKQ.Count - 2]);
                    lstKQ.Remove(lstKQ[lstKQ.Count - 1]);
                    switch (kyTu)
                    {
                        case "+":
                            lstKQ.Add(bien1 + bien2);
                            break;
                        case "-":
                            lstKQ.Add(bien1 - bien2);
                            break;
                        case "*":
                            lstKQ.Add(bien1 * bien2);
                            break;
                        case "/":
                            lstKQ.Add(bien1 / bien2);
                            break;
                    }
                }
            }
            // An empty formula leaves no value and yields 0; otherwise the single remaining value
            // is the result.
            if (lstKQ.Count == 0) return 0;
            return ConvertIFS.ToDecimal(lstKQ[0]);
        }

        /// <summary>
        /// Adds one parameter under key. A missing value (null or DBNull) stores defaultValue or,
        /// with no default, the NpgsqlDbType itself in place of a value. Hashtable.Add throws on a
        /// key already present, so each key can be added only once.
        /// </summary>
        public static void AddValueToHashtable(Hashtable htb, string key, object value, object defaultValue, NpgsqlDbType type)
        {
            if (value == null || value == System.DBNull.Value)
            {
                if (defaultValue == null)
                {
                    htb.Add(key, type);
                }
                else htb.Add(key, defaultValue);
            }
            else
            {
                // A string is stored as given, blanks included, and becomes the type marker only
                // when it is blank and there is no default. A blank string with a default is
                // therefore stored as the blank string, not as the default.
                if (value.GetType() == typeof(string))
                {
                    if ("".Equals(value.ToString().Trim()) && defaultValue == null)
                    {
                        htb.Add(key, type);
                    }
                    else htb.Add(key, value);
                }
                else if (value.GetType() == typeof(decimal))
                {
                    // Decimal and double values are passed through ConvertIFS, which reparses
                    // their text; defaultValue plays no part for them.
                    htb.Add(key, ConvertIFS.ToDecimal(value));
                }
                else if (value.GetType() == typeof(double))
                {
                    htb.Add(key, ConvertIFS.ToDouble(value));
                }
                else
                {
                    // Any other type is stored unless its text is blank, in which case the type
                    // marker is stored, whatever defaultValue is.
                    if (!"".Equals(value.ToString().Trim()))
                    {
                        htb.Add(key, value);
                    }
                    else htb.Add(key, type);
                }
            }
        }

        /// <summary>A text value: a missing or blank one is stored as a typed (Varchar) null.</summary>
        public static void AddValueToHashtable(Hashtable htb, string key, object value)
        {
            AddValueToHashtable(htb, key, value, null, NpgsqlDbType.Varchar);
        }

        /// <summary>A text value with the default that stands for a missing one.</summary>
        public static void AddValueToHashtable(Hashtable htb, string key, object value, object defaultValue)
        {
            AddValueToHashtable(htb, key, value, defaultValue, NpgsqlDbType.Varchar);
        }

        /// <summary>
        /// Collects, for each requested column, the distinct trimmed text values in the table, in
        /// order of first appearance. Every requested name gets a list, which stays empty when the
        /// table lacks that column, and a repeated name gets one entry. DBNull cells are skipped,
        /// and a null table throws.
        /// </summary>
        public static Dictionary<string, ArrayList> getDistinctItemInDataTable(DataTable dtSource, params string[] paramCol)
        {
            if (dtSource == null) throw new Exception("dtSource khong the NULL");
            Dictionary<string, ArrayList> dic = new Dictionary<string, ArrayList>();
            for (int i = 0; i < paramCol.Length; i++)
            {
                if (dic.ContainsKey(paramCol[i]))
                {
                    continue;
                }
                else
                {
                    ArrayList arr = new ArrayList();
                    dic.Add(paramCol[i], arr);
                }

            }
            for (int i = 0; i < dtSource.Rows.Count; i++)
            {
                DataRow row = dtSource.Rows[i];
                for (int j = 0; j < paramCol.Length; j++)
                {
                    string col = paramCol[j];
                    if (dtSource.Columns.Contains(col))
                    {
                        if (row[col] == DBNull.Value || row[col] == null) continue;
                        ArrayList arr = dic[col];
                        // Values are compared after Trim, so "A" and " A " count as one and are
                        // stored as "A".
                        string value = row[col].ToString().Trim();
                        if (!arr.Contains(value))
                        {
                            arr.Add(value);
                        }
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Joins the values under the given keys into one comma-separated string, in key order and
        /// then list order, with each value once across all keys. Keys not in dic are skipped. For
        /// {"A": [1, 2], "B": [2, 3]} and keys A, B the result is "1,2,3".
        /// </summary>
        public static string GetStringDistinctItem(Dictionary<string, ArrayList> dic, params string[] keys)
        {
            string retVal = "";
            ArrayList lstKq = new ArrayList();
            if (dic == null) throw new Exception("dic khong the null");
            foreach (string key in keys)
            {
                if (!dic.ContainsKey(key))
                {
                    continue;
                }
                ArrayList arr = dic[key];
                foreach (object o in arr)
                {
                    if (lstKq.Contains(o))
                    {
                        continue;
                    }
                    else lstKq.Add(o);
                }
            }
            foreach (object o in lstKq)
            {
                // The first value goes in bare and each later one follows a comma; with no values
                // the result is "".
                retVal += retVal == "" ? o : "," + o;
            }
            return retVal;
        }

        /// <summary>
        /// Builds a SQL condition on the quoted "MA_DONVI" column from
        /// frmParent.m_strMaDVthanhvien. It returns no condition when that value is blank or "1";
        /// otherwise the column is compared to the trimmed value, led by " AND " when IsHasAND is
        /// true. Single quotes are doubled, so a value A'B is written as 'A''B'.
        /// </summary>
        public static string GetStringMadvi(bool IsHasAND)
        {
            if (frmParent.m_strMaDVthanhvien.Trim() == "" || frmParent.m_strMaDVthanhvien.Trim() == "1")
            {
                return "";
            }
            else
            {
                if (IsHasAND)
                    return " AND \"MA_DONVI\" ='" + frmParent.m_strMaDVthanhvien.Trim().Replace("'", "''") + "'";
                else
                    return " \"MA_DONVI\" ='" + frmParent.m_strMaDVthanhvien.Trim().Replace("'", "''") + "'";
            }
        }
    }
}
