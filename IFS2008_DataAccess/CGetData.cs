/*
 * Reads from PostgreSQL through Npgsql; every query method opens, uses and disposes its own
 * connection, so only the connection string is held. The single-value getters share Scalar and
 * turn a missing or SQL NULL value into "", 0 or 0.0. PostgresException is rethrown as what
 * DbUtil.Wrap returns in every method but GetMaNgamDinh, and other failures such as a refused
 * connection pass through unchanged. The two cache methods never touch the database: they read,
 * through DbUtil.CachedRows, rows that CUpdateData's six-argument Delete handed to
 * DbUtil.KeepRows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace IFS2008_DataAccess
{
    /// <summary>
    /// Reads from the database of the connection string given: each call opens its own connection.
    /// </summary>
    public class CGetData
    {
        public string m_strCon;

        public CGetData(string strCon)
        {
            m_strCon = strCon;
        }

        /// <summary>
        /// ExecuteScalar gives the first column of the first row: null when there are no rows,
        /// DBNull for SQL NULL. The typed getters treat both the same.
        /// </summary>
        private object Scalar(string sql)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_strCon))
                {
                    conn.Open();
                    using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                        return cmd.ExecuteScalar();
                }
            }
            catch (PostgresException ex)
            {
                throw DbUtil.Wrap(ex);
            }
        }

        public DataSet GetDataSetBySql(string sql)
        {
            DataSet ds = new DataSet();
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_strCon))
                {
                    conn.Open();
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, conn))
                        da.Fill(ds);
                }
            }
            catch (PostgresException ex)
            {
                throw DbUtil.Wrap(ex);
            }
            return ds;
        }

        public DataTable GetDataTableBySql(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_strCon))
                {
                    conn.Open();
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(sql, conn))
                        da.Fill(dt);
                }
            }
            catch (PostgresException ex)
            {
                throw DbUtil.Wrap(ex);
            }
            return dt;
        }

        public DataTable GetDataTableBySqlWhere(string tableName, string where)
        {
            // The table name goes through DbUtil.Quote, but the where text is appended as raw SQL.
            // A blank where returns the whole table.
            string sql = "SELECT * FROM " + DbUtil.Quote(tableName);
            if (where != null && where.Trim().Length > 0)
                sql += " WHERE " + where;
            return GetDataTableBySql(sql);
        }

        /// <summary>The first column of every row.</summary>
        public ArrayList GetColAsArrayList(string sql)
        {
            ArrayList arr = new ArrayList();
            // The whole result is filled before the first column is taken. An empty result gives
            // an empty list.
            foreach (DataRow row in GetDataTableBySql(sql).Rows)
                arr.Add(row[0]);
            return arr;
        }

        /// <summary>The first value, or "" when there is none.</summary>
        public string GetDataAsString(string sql)
        {
            object o = Scalar(sql);
            return o == null || o == DBNull.Value ? "" : o.ToString();
        }

        public object GetDataAsObject(string sql)
        {
            return Scalar(sql);
        }

        /// <summary>The first value as a number, 0 when there is none.</summary>
        public int GetDataAsInt(string sql)
        {
            object o = Scalar(sql);
            // Convert.ToInt32 rounds a fractional value to even (2.5 gives 2) and throws
            // OverflowException outside the int range.
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }

        public double GetDataAsDouble(string sql)
        {
            object o = Scalar(sql);
            return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
        }

        /// <summary>Calls a stored function with the parameters "$1", "$2", ... and returns its value.</summary>
        public int GetDataAsIntBySP(string function, Hashtable htbParameters)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_strCon))
                {
                    conn.Open();
                    using (NpgsqlCommand cmd = new NpgsqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = DbUtil.FunctionCall(function, htbParameters, cmd);
                        object o = cmd.ExecuteScalar();
                        // A missing or NULL function result reads as 0, as in GetDataAsInt.
                        return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
                    }
                }
            }
            catch (PostgresException ex)
            {
                throw DbUtil.Wrap(ex);
            }
        }

        /// <summary>The default code of a kind (DEFA_MADUAN, DEFAULT_DSTKCN, ...): its BIEN_HT value, "" when unset.</summary>
        public string GetMaNgamDinh(string strTenBien)
        {
            // Unlike the other reads, the name is bound as parameter @ten, a PostgresException is
            // not wrapped, and the value is trimmed.
            using (NpgsqlConnection conn = new NpgsqlConnection(m_strCon))
            {
                conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT \"GIA_TRI\" FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" = @ten", conn))
                {
                    cmd.Parameters.Add(DbUtil.MakeParameter("ten", strTenBien));
                    object o = cmd.ExecuteScalar();
                    return o == null || o == DBNull.Value ? "" : o.ToString().Trim();
                }
            }
        }

        /// <summary>The rows of a table that CUpdateData.Delete kept (keyed delete), whose column col holds val; null when none.</summary>
        public List<Hashtable> GetDataTableByCache(string tableName, string col, string val)
        {
            // Only rows given to the six-argument Delete in this process can be found here.
            return DbUtil.CachedRows(tableName, col, val);
        }

        /// <summary>The key itself when the kept rows of the table hold it as PR_KEY, else 0.</summary>
        public int GetKeyFromCache(string tableName, int key)
        {
            List<Hashtable> rows = DbUtil.CachedRows(tableName, "PR_KEY", key.ToString());
            // Returns the key itself as the found mark: kept key 15 gives 15, otherwise 0, so a
            // key of 0 reads the same either way.
            return rows == null ? 0 : key;
        }
    }
}
