// Stands in for QueryADataSet.DsCommand: runs a SQL query over the tables of a DataSet. Here the tables are
// copied into temporary tables of the accounting database (frmParent.m_strCon), under their name and its
// lower-case form (a name left unquoted in the SQL), and the query runs there. ExecuteNonQuery runs DELETE
// statements on one DataTable in memory.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using IFS2008_Controls;
using Npgsql;

namespace QueryADataSet
{
    public class DsCommand
    {
        private static string pgType(Type type)
        {
            if (type == typeof(int) || type == typeof(short)) return "integer";
            if (type == typeof(long)) return "bigint";
            if (type == typeof(decimal) || type == typeof(double) || type == typeof(float)) return "numeric";
            if (type == typeof(bool)) return "boolean";
            if (type == typeof(DateTime)) return "timestamp";
            return "text";
        }

        /// <summary>The result of the query over the DataSet's tables, each reachable by its TableName.</summary>
        public static DataTable ExecuteToTable(string strSql, DataSet ds)
        {
            DataTable result = new DataTable();
            using (NpgsqlConnection conn = new NpgsqlConnection(frmParent.m_strCon))
            {
                conn.Open();
                using (NpgsqlTransaction tran = conn.BeginTransaction())
                {
                    foreach (DataTable table in ds.Tables)
                    foreach (string name in new HashSet<string> { table.TableName, table.TableName.ToLower() })
                    {
                        StringBuilder create = new StringBuilder("CREATE TEMP TABLE \"" + name + "\" (");
                        StringBuilder insert = new StringBuilder("INSERT INTO \"" + name + "\" VALUES (");
                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            string sep = i == 0 ? "" : ", ";
                            create.Append(sep).Append('"').Append(table.Columns[i].ColumnName).Append("\" ").Append(pgType(table.Columns[i].DataType));
                            insert.Append(sep).Append("@p").Append(i);
                        }
                        create.Append(") ON COMMIT DROP");
                        insert.Append(')');
                        new NpgsqlCommand(create.ToString(), conn, tran).ExecuteNonQuery();
                        using (NpgsqlCommand cmd = new NpgsqlCommand(insert.ToString(), conn, tran))
                        {
                            foreach (DataRow row in table.Rows)
                            {
                                cmd.Parameters.Clear();
                                for (int i = 0; i < table.Columns.Count; i++)
                                {
                                    object value = row[i];
                                    if (pgType(table.Columns[i].DataType) == "text" && value != DBNull.Value) value = value.ToString();
                                    cmd.Parameters.AddWithValue("p" + i, value);
                                }
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(new NpgsqlCommand(strSql, conn, tran)))
                        da.Fill(result);
                    tran.Commit();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs "delete from &lt;table&gt; where &lt;condition&gt;" statements, separated by ";", on the rows
        /// of the table given; the condition is read as a DataTable filter. Returns the rows deleted.
        /// </summary>
        public static int ExecuteNonQuery(string strSql, DataTable dtable)
        {
            int count = 0;
            foreach (string statement in splitStatements(strSql))
            {
                Match m = Regex.Match(statement, @"^\s*delete\s+from\s+\S+\s+where\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (!m.Success) continue;
                foreach (DataRow row in dtable.Select(m.Groups[1].Value))
                {
                    dtable.Rows.Remove(row);
                    count++;
                }
            }
            return count;
        }

        private static List<string> splitStatements(string strSql)
        {
            List<string> list = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool inText = false;
            foreach (char c in strSql)
            {
                if (c == '\'') inText = !inText;
                if (c == ';' && !inText)
                {
                    list.Add(sb.ToString());
                    sb.Length = 0;
                }
                else sb.Append(c);
            }
            list.Add(sb.ToString());
            return list;
        }
    }
}
