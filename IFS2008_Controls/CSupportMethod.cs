// Stands in for the program's own helper class IFS2008_Util.CSupportMethod (missing from the first commit).
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Npgsql;

namespace IFS2008_Util
{
    /// <summary>The events written to the usage log (insertToLOG).</summary>
    public enum EventsForLog
    {
        Add, ADD, Insert, insertToDatabase,
        Edit, Update, UPDATE, updatetoDatabase,
        Delete, DELETE
    }

    public class CSupportMethod
    {
        #region Messages
        /// <summary>Shows an error message.</summary>
        public static void msgError(string message, string caption)
        {
            alert.showDialog(message, alertStyle.Error);
        }
        #endregion

        #region Text and numbers
        /// <summary>Doubles the single quotes of a value written inside a SQL string literal.</summary>
        public static string replace(string str)
        {
            if (str == null) return "";
            return str.Replace("'", "''");
        }

        /// <summary>
        /// The next voucher number: the trailing digits count up by one and keep their width
        /// ("PT0099" gives "PT0100", "PT9999" gives "PT10000"); without trailing digits a 1 is added.
        /// </summary>
        public static string GenerateNextString(string str)
        {
            if (str == null) str = "";
            int i = str.Length;
            while (i > 0 && char.IsDigit(str[i - 1])) i--;
            string digits = str.Substring(i);
            if (digits.Length == 0) return str + "1";
            decimal number = decimal.Parse(digits, CultureInfo.InvariantCulture) + 1;
            return str.Substring(0, i) + number.ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
        }

        /// <summary>The number before: the inverse of GenerateNextString ("PT0100" gives "PT0099").</summary>
        public static string GeneratePreviousString(string str)
        {
            if (str == null) str = "";
            int i = str.Length;
            while (i > 0 && char.IsDigit(str[i - 1])) i--;
            string digits = str.Substring(i);
            if (digits.Length == 0) return str;
            decimal number = decimal.Parse(digits, CultureInfo.InvariantCulture);
            if (number == 0) return str;
            return str.Substring(0, i) + (number - 1).ToString(CultureInfo.InvariantCulture).PadLeft(digits.Length, '0');
        }

        /// <summary>
        /// A number as typed (with frmParent.m_strSepaNumber between thousands and m_strDecimal before
        /// the decimals) in the form Convert.ToDouble/ToDecimal read: no group separators, the
        /// current culture's decimal sign.
        /// </summary>
        public static string removeSepaNumber(string str)
        {
            if (str == null) return "";
            string sepa = frmParent.m_strSepaNumber;
            string dec = frmParent.m_strDecimal;
            if (!string.IsNullOrEmpty(sepa)) str = str.Replace(sepa, "");
            string current = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!string.IsNullOrEmpty(dec) && dec != current) str = str.Replace(dec, current);
            return str.Trim();
        }

        /// <summary>A number shown with the program's separators back to plain numeric text.</summary>
        public static string revertFormatNumberic(string str)
        {
            return removeSepaNumber(str);
        }

        /// <summary>Plain numeric text shown with the program's separators ("1234567.5" gives "1,234,567.5").</summary>
        public static string DisplayFormatNumberic(string str)
        {
            decimal value;
            if (str == null || !decimal.TryParse(str.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out value))
                return str;
            return IFS2008_TextBoxNumber.FormatNumber(value, 10, true, true);
        }

        /// <summary>True when the number has more than intLength integer digits or more than decLength decimals.</summary>
        public static bool checkMaxLength(string strNumber, int intLength, int decLength)
        {
            if (strNumber == null) return false;
            string s = strNumber.Trim().TrimStart('-', '+');
            string dec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int pos = s.IndexOf(dec, StringComparison.Ordinal);
            string intPart = pos < 0 ? s : s.Substring(0, pos);
            string decPart = pos < 0 ? "" : s.Substring(pos + dec.Length);
            intPart = intPart.TrimStart('0');
            decPart = decPart.TrimEnd('0');
            return intPart.Length > intLength || decPart.Length > decLength;
        }

        /// <summary>
        /// Converts the characters of a text found in frmParent.m_htConvertTiengViet (the old
        /// one-byte Vietnamese letters) to their Unicode letters.
        /// </summary>
        public static string convertTiengViet(string strTiengViet)
        {
            if (strTiengViet == null) return "";
            StringBuilder strConvert = new StringBuilder(strTiengViet.Length);
            foreach (char c in strTiengViet)
            {
                string s = c.ToString();
                strConvert.Append(frmParent.m_htConvertTiengViet.ContainsKey(s) ? frmParent.m_htConvertTiengViet[s].ToString() : s);
            }
            return strConvert.ToString();
        }

        /// <summary>Lets only digits (and editing keys) into a text box.</summary>
        public static void onlyInputNumber(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>Two cell values are the same: null, DBNull and blank count as one value.</summary>
        public static bool ColumnEqual(object a, object b)
        {
            string sa = (a == null || a == DBNull.Value) ? "" : a.ToString().Trim();
            string sb = (b == null || b == DBNull.Value) ? "" : b.ToString().Trim();
            return sa.Equals(sb);
        }

        /// <summary>Blank values of the insert/update Hashtable become DBNull.</summary>
        public static void changeEmptyValueToDBNull(Hashtable ht)
        {
            foreach (object key in new ArrayList(ht.Keys))
            {
                object value = ht[key];
                if (value == null || (value is string && ((string)value).Trim().Length == 0))
                    ht[key] = DBNull.Value;
            }
        }
        #endregion

        #region Grids
        private static bool cellHasData(DataGridViewCell cell)
        {
            return cell.Value != null && cell.Value != DBNull.Value && cell.Value.ToString().Trim().Length > 0;
        }

        /// <summary>True when a cell of the row outside the given column indexes holds a value.</summary>
        public static bool checkRowHasData(DataGridViewRow row, ArrayList arrColNotSearch)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (arrColNotSearch != null && arrColNotSearch.Contains(cell.ColumnIndex)) continue;
                if (cellHasData(cell)) return true;
            }
            return false;
        }

        public static bool checkRowHasData(DataGridViewRow row)
        {
            return checkRowHasData(row, null);
        }

        /// <summary>With blOnlyCols, true when a cell of the given column indexes holds a value.</summary>
        public static bool checkRowHasData(DataGridViewRow row, ArrayList arrCols, bool blOnlyCols)
        {
            if (!blOnlyCols) return checkRowHasData(row, arrCols);
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (arrCols.Contains(cell.ColumnIndex) && cellHasData(cell)) return true;
            }
            return false;
        }

        /// <summary>True when a column of the data row outside the given column indexes holds a value.</summary>
        public static bool checkRowHasData(DataRow row, ArrayList arrColNotSearch)
        {
            if (row.RowState == DataRowState.Deleted) return false;
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (arrColNotSearch != null && arrColNotSearch.Contains(i)) continue;
                object value = row[i];
                if (value != null && value != DBNull.Value && value.ToString().Trim().Length > 0) return true;
            }
            return false;
        }


        /// <summary>True when a row of the grid holds a value outside the given column indexes.</summary>
        public static bool checkDgrHasData2(DataGridView dgr, ArrayList arrColNotSearch)
        {
            foreach (DataGridViewRow row in dgr.Rows)
            {
                if (row.IsNewRow) continue;
                if (checkRowHasData(row, arrColNotSearch)) return true;
            }
            return false;
        }

        /// <summary>True when a row of the grid holds a value in the named column.</summary>
        public static bool checkColumnHasData(DataGridView dgr, string strColumnName)
        {
            if (!dgr.Columns.Contains(strColumnName)) return false;
            foreach (DataGridViewRow row in dgr.Rows)
            {
                if (row.IsNewRow) continue;
                if (cellHasData(row.Cells[strColumnName])) return true;
            }
            return false;
        }

        /// <summary>The index of the first row whose cell in the column holds the value; -1 when none.</summary>
        public static int getRowIndex(DataGridView dgr, int colIndex, string strValue)
        {
            foreach (DataGridViewRow row in dgr.Rows)
            {
                object value = row.Cells[colIndex].Value;
                if (value != null && value.ToString().Equals(strValue))
                    return row.Index;
            }
            return -1;
        }

        /// <summary>Sets the column headers from the header table of the language (column name to caption).</summary>
        public static void setDgrHeader(ref IFS2008_DataGridView dgr, Hashtable htHeader_vi, Hashtable htHeader_en, string strLanguage)
        {
            Hashtable ht = ("en".Equals(strLanguage) && htHeader_en != null) ? htHeader_en : htHeader_vi;
            if (ht == null) return;
            setDgrHeader(dgr, ht);
        }

        /// <summary>Sets each column's header to its caption in ht (column name or bound field to caption).</summary>
        internal static void setDgrHeader(DataGridView dgr, Hashtable ht)
        {
            foreach (DataGridViewColumn col in dgr.Columns)
            {
                string key = string.IsNullOrEmpty(col.DataPropertyName) ? col.Name : col.DataPropertyName;
                if (ht.ContainsKey(key) && ht[key] != null)
                    col.HeaderText = ht[key].ToString();
            }
        }

        /// <summary>Shades every other row of the grid.</summary>
        public static void DgrChangeColor(ref IFS2008_DataGridView dgr)
        {
            dgr.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(235, 243, 252);
        }
        #endregion

        #region Forms
        /// <summary>
        /// True when a form of the same class (and, with strParam, the same Tag) is already open in
        /// fmain; that form is brought to the front.
        /// </summary>
        public static bool checkForm(Form frm, Form fmain)
        {
            return checkForm(frm, fmain, null);
        }

        public static bool checkForm(Form frm, Form fmain, string strParam)
        {
            if (frm == null || fmain == null) return false;
            foreach (Form f in fmain.MdiChildren)
            {
                if (f == frm || f.GetType() != frm.GetType() || f.IsDisposed) continue;
                if (strParam != null && !strParam.Equals(f.Tag == null ? null : f.Tag.ToString())) continue;
                if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
                f.Activate();
                return true;
            }
            return false;
        }

        /// <summary>A menu item with its image, name, text and click handler.</summary>
        public static ToolStripMenuItem createMenuItem(Image image, string strName, string strText, EventHandler onClick)
        {
            ToolStripMenuItem mi = new ToolStripMenuItem(strText, image, onClick);
            mi.Name = strName;
            return mi;
        }

        /// <summary>Every node below the given one: its Name (the report key) to its depth below baseLevel.</summary>
        public static void getAllChildNodes(TreeNode node, int baseLevel, ref Hashtable htResult)
        {
            foreach (TreeNode child in node.Nodes)
            {
                htResult[child.Name] = child.Level - baseLevel;
                getAllChildNodes(child, baseLevel, ref htResult);
            }
        }

        /// <summary>The date box's own check (a valid date, empty only where allowed, the report year where required).</summary>
        public static bool checkDateValiedate(IFS2008_DateTextBox txtDate)
        {
            if (txtDate.checkDateValidate()) return true;
            txtDate.Focus();
            return false;
        }

        /// <summary>The credit and the debit account of a line are both chosen from the catalogue.</summary>
        public static bool CheckLogic(ref IFS2008_cbbListview_Label cbbTKCO, ref IFS2008_cbbListview_Label cbbTKNO)
        {
            if (cbbTKNO.Text.Trim().Length == 0 || !cbbTKNO.IsValidate)
            {
                alert.showDialog("Bạn hãy chọn tài khoản Nợ.", alertStyle.Warning);
                cbbTKNO.Focus();
                return false;
            }
            if (cbbTKCO.Text.Trim().Length == 0 || !cbbTKCO.IsValidate)
            {
                alert.showDialog("Bạn hãy chọn tài khoản Có.", alertStyle.Warning);
                cbbTKCO.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region Database
        /// <summary>The primary-key column of a table of the accounting database (PR_KEY when it has none).</summary>
        public static string getPKColName(string strTableName)
        {
            string sql = "SELECT kcu.column_name FROM information_schema.table_constraints tc"
                + " JOIN information_schema.key_column_usage kcu ON kcu.constraint_name = tc.constraint_name"
                + " AND kcu.table_schema = tc.table_schema AND kcu.table_name = tc.table_name"
                + " WHERE tc.constraint_type = 'PRIMARY KEY' AND tc.table_name = @t ORDER BY kcu.ordinal_position";
            object result = scalar(sql, strTableName);
            return (result == null || result == DBNull.Value) ? "PR_KEY" : result.ToString();
        }

        /// <summary>The position of the table's primary-key column among its columns.</summary>
        public static int getPKColIndex(string strTableName)
        {
            string sql = "SELECT count(*) FROM information_schema.columns WHERE table_name = @t AND ordinal_position <"
                + " (SELECT ordinal_position FROM information_schema.columns WHERE table_name = @t AND column_name = @c LIMIT 1)";
            object result = scalar(sql, strTableName, getPKColName(strTableName));
            return (result == null || result == DBNull.Value) ? 0 : Convert.ToInt32(result);
        }

        private static object scalar(string sql, string table, string column = null)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon))
            {
                conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("t", table);
                    if (column != null) cmd.Parameters.AddWithValue("c", column);
                    return cmd.ExecuteScalar();
                }
            }
        }

        private static string logEvent(EventsForLog ev)
        {
            switch (ev)
            {
                case EventsForLog.Edit: case EventsForLog.Update: case EventsForLog.UPDATE: case EventsForLog.updatetoDatabase:
                    return "Cập nhật";
                case EventsForLog.Delete: case EventsForLog.DELETE:
                    return "Xóa";
                default:
                    return "Thêm mới";
            }
        }

        private static bool insertLOG(Hashtable ht)
        {
            try
            {
                ht["USER_NAME"] = frmParent.m_strUser;
                ht["MA_DONVI"] = frmParent.m_strMaDVthanhvien;
                ht["NAM"] = frmParent.m_strNamBC;
                ht["THOI_GIAN"] = DateTime.Now;
                return new CUpdateData(frmParent.m_strCon).Insert("LOG", ht);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Writes a voucher event (add, edit, delete) to the usage log, table LOG.</summary>
        public static bool insertToLOG(string strForm, EventsForLog ev, string strMaCTU, string strSoCTU, object ngayCTU, double soTien)
        {
            Hashtable ht = new Hashtable();
            ht["TEN_FORM"] = strForm;
            ht["SU_KIEN"] = logEvent(ev);
            ht["MA_CTU"] = strMaCTU;
            ht["SO_CTU"] = strSoCTU;
            DateTime ngay;
            if (ngayCTU is DateTime)
                ht["NGAY_CTU"] = (DateTime)ngayCTU;
            else if (ngayCTU != null && DateTime.TryParse(ngayCTU.ToString(), out ngay))
                ht["NGAY_CTU"] = ngay;
            ht["SO_TIEN"] = Convert.ToDecimal(soTien);
            return insertLOG(ht);
        }

        /// <summary>Writes an event on the record of the given key to the usage log.</summary>
        public static bool insertToLOG(string strForm, string strKey, EventsForLog ev)
        {
            Hashtable ht = new Hashtable();
            ht["TEN_FORM"] = strForm;
            ht["SU_KIEN"] = logEvent(ev);
            ht["KEY"] = strKey;
            return insertLOG(ht);
        }

        private static object toColumnType(object value, string dataType)
        {
            if (value == null || value == DBNull.Value || value.ToString().Length == 0) return DBNull.Value;
            switch (dataType)
            {
                case "integer": return Convert.ToInt32(value);
                case "bigint": return Convert.ToInt64(value);
                case "smallint": return Convert.ToInt16(value);
                case "numeric": case "double precision": case "real": return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                case "boolean": return Convert.ToBoolean(value);
                case "date": case "timestamp without time zone": case "timestamp with time zone": return Convert.ToDateTime(value);
                default: return value.ToString();
            }
        }

        /// <summary>
        /// Inserts a report definition exported by frmTotalReport (DM_BAOCAO, FD_1, FD_2, FD_FLD,
        /// TK_TUDONG, DM_CTLQ as Table1..Table6) in one transaction, under new keys from getprkey.
        /// The report takes the file's name as its code (B01_H_def.xml gives B01_H_def), in place of
        /// the exported code that Table7 holds, and the user's groups may view it.
        /// </summary>
        public static bool insertImportReport(string strFileName)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(strFileName);
            CGetData getData = new CGetData(frmParent.m_strCon);
            CUpdateData updateData = new CUpdateData(frmParent.m_strCon);
            string[] tables = { "DM_BAOCAO", "FD_1", "FD_2", "FD_FLD", "TK_TUDONG", "DM_CTLQ" };
            string oldCode = ds.Tables["Table7"].Rows[0][0].ToString();
            string code = Path.GetFileNameWithoutExtension(strFileName);
            Hashtable newKeyFD1 = new Hashtable();
            Hashtable newKeyFD2 = new Hashtable();
            Hashtable nextId = new Hashtable();
            NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon);
            NpgsqlTransaction tran = null;
            try
            {
                conn.Open();
                tran = conn.BeginTransaction();
                for (int t = 0; t < tables.Length; t++)
                {
                    string tableName = tables[t];
                    DataTable source = ds.Tables["Table" + (t + 1)];
                    if (source == null) continue;
                    DataTable columns = getData.GetDataTableBySql("SELECT column_name, data_type FROM information_schema.columns WHERE table_name = '" + tableName + "'");
                    foreach (DataRow dr in source.Rows)
                    {
                        Hashtable ht = new Hashtable();
                        foreach (DataRow col in columns.Rows)
                        {
                            string name = col["column_name"].ToString();
                            if (source.Columns.Contains(name))
                                ht[name] = toColumnType(dr[name], col["data_type"].ToString());
                        }
                        foreach (string name in new[] { "KEY", "MA_BIEU", "MA_CTU" })
                            if (ht.ContainsKey(name) && ht[name].ToString() == oldCode)
                                ht[name] = code;
                        switch (tableName)
                        {
                            case "FD_1":
                                object oldFD1 = dr["PR_KEY"].ToString();
                                ht["PR_KEY"] = newKey(getData, "FD_1", "PR_KEY");
                                newKeyFD1[oldFD1] = ht["PR_KEY"];
                                break;
                            case "FD_2":
                                object oldFD2 = dr["UNIQUEID"].ToString();
                                ht["UNIQUEID"] = newKey(getData, "FD_2", "UNIQUEID");
                                newKeyFD2[oldFD2] = ht["UNIQUEID"];
                                if (newKeyFD1.ContainsKey(dr["FR_KEY"].ToString()))
                                    ht["FR_KEY"] = newKeyFD1[dr["FR_KEY"].ToString()];
                                break;
                            case "FD_FLD":
                                ht["UNIQUEID"] = newKey(getData, "FD_FLD", "UNIQUEID");
                                break;
                            case "TK_TUDONG":
                            case "DM_CTLQ":
                                if (tableName == "TK_TUDONG" && source.Columns.Contains("UNIQUEID_FD2") && newKeyFD2.ContainsKey(dr["UNIQUEID_FD2"].ToString()))
                                    ht["UNIQUEID_FD2"] = toColumnType(newKeyFD2[dr["UNIQUEID_FD2"].ToString()], columnType(columns, "UNIQUEID_FD2"));
                                if (ht.ContainsKey("ID"))
                                {
                                    if (!nextId.ContainsKey(tableName))
                                        nextId[tableName] = getData.GetDataAsInt("SELECT COALESCE(MAX(\"ID\"), 0) FROM \"" + tableName + "\"");
                                    nextId[tableName] = (int)nextId[tableName] + 1;
                                    ht["ID"] = toColumnType(nextId[tableName], columnType(columns, "ID"));
                                }
                                break;
                        }
                        if (!updateData.Insert(tableName, ht, conn, ref tran))
                        {
                            tran.Rollback();
                            return false;
                        }
                    }
                }
                // Like a report added or copied in the catalogue, the new one can be viewed by the user's groups.
                NpgsqlCommand pos = new NpgsqlCommand("INSERT INTO \"POS_ON_REPORT\" (\"MA_BIEU\", \"POSGROUP_ID\", \"POS_VIEW\") SELECT @code, \"POSGROUP_ID\", 1 FROM \"USER_POSGROUP\" WHERE \"USER_ID\" = @user", conn, tran);
                pos.Parameters.AddWithValue("@code", code);
                pos.Parameters.AddWithValue("@user", frmParent.m_strUserID);
                pos.ExecuteNonQuery();
                tran.Commit();
                return true;
            }
            catch (Exception)
            {
                if (tran != null && tran.Connection != null) tran.Rollback();
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        private static string columnType(DataTable columns, string name)
        {
            foreach (DataRow col in columns.Rows)
                if (col["column_name"].ToString() == name) return col["data_type"].ToString();
            return "";
        }

        private static int newKey(CGetData getData, string table, string column)
        {
            Hashtable ht = new Hashtable();
            ht.Add("$1", column);
            ht.Add("$2", table);
            return getData.GetDataAsIntBySP("getprkey", ht);
        }
        #endregion

        #region Files
        /// <summary>Writes the object as XML (a DataSet with its schema, so that ReadXml gives it back typed).</summary>
        public static void WriteObjectToXmlFile(string strFileName, object obj, Type type)
        {
            if (obj is DataSet)
            {
                ((DataSet)obj).WriteXml(strFileName, XmlWriteMode.WriteSchema);
                return;
            }
            using (StreamWriter writer = new StreamWriter(strFileName, false, Encoding.UTF8))
                new XmlSerializer(type).Serialize(writer, obj);
        }

        /// <summary>Writes a table to an XML file with its schema.</summary>
        public static void GenXMLfromDataTable(string strFileName, DataTable table)
        {
            if (string.IsNullOrEmpty(table.TableName))
                table.TableName = Path.GetFileNameWithoutExtension(strFileName.Replace('\\', Path.DirectorySeparatorChar));
            table.WriteXml(strFileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>The table of an XML file written by GenXMLfromDataTable.</summary>
        public static DataTable ReadXMLtoDataTable(string strFileName)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(strFileName);
            if (ds.Tables.Count == 0) return new DataTable();
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            return dt;
        }

        /// <summary>Zips the files of a folder into the zip file given.</summary>
        public static void ZipDirectory(string strFolder, string strZipFile)
        {
            new FastZip().CreateZip(strZipFile, strFolder, true, null);
        }

        /// <summary>Ends the processes of that name started since the given time (the Excel that an export opened).</summary>
        public static void killProcess(string strProcessName, DateTime timeStarted)
        {
            foreach (Process p in Process.GetProcessesByName(strProcessName))
            {
                try
                {
                    if (p.StartTime >= timeStarted)
                        p.Kill();
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
    }
}
