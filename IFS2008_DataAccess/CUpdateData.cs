/*
 * Writes to PostgreSQL through Npgsql. Each public method builds one command and passes it to
 * Execute, which chooses the connection. With no connection given, a fresh one is opened and
 * disposed per call; a given one is opened if closed, joined to the transaction when that is
 * non-null, and left open. Insert and Update bind the hashtable values as @p0, @p1, … and quote
 * table and column names with DbUtil.Quote, while where clauses and the SQL-text methods run as
 * given. Insert reports whether a row was written. Update and Delete return true once their
 * command runs, whatever the row count, and a PostgresException is rethrown as what DbUtil.Wrap
 * returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Npgsql;

namespace IFS2008_DataAccess
{
    /// <summary>
    /// Writes to the database of the connection string given. The plain forms run on a connection of
    /// their own; the forms that take a connection and a transaction run on them (opening the
    /// connection when it is closed) and leave both to the caller. m_dbConn is the connection that
    /// callers open and hand back in for their transactions.
    /// </summary>
    public class CUpdateData
    {
        public string m_strCon;
        /// <summary>
        /// Made from the same string but not opened here. The shown methods use it only when a
        /// caller passes it back in as conn.
        /// </summary>
        public NpgsqlConnection m_dbConn;

        public CUpdateData(string strCon)
        {
            m_strCon = strCon;
            m_dbConn = new NpgsqlConnection(strCon);
        }

        /// <summary>
        /// With conn null, tran is ignored. The command is disposed on every path, so it cannot be
        /// reused, and a caller's connection is never closed here.
        /// </summary>
        private int Execute(NpgsqlCommand cmd, NpgsqlConnection conn, NpgsqlTransaction tran)
        {
            try
            {
                if (conn == null)
                {
                    using (NpgsqlConnection own = new NpgsqlConnection(m_strCon))
                    {
                        own.Open();
                        cmd.Connection = own;
                        return cmd.ExecuteNonQuery();
                    }
                }
                // A connection opened here stays open afterwards, and closing it is left to the
                // caller.
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                cmd.Connection = conn;
                if (tran != null)
                    cmd.Transaction = tran;
                return cmd.ExecuteNonQuery();
            }
            catch (PostgresException ex)
            {
                throw DbUtil.Wrap(ex);
            }
            finally
            {
                cmd.Dispose();
            }
        }

        private static NpgsqlCommand InsertCommand(string tableName, Hashtable htb)
        {
            NpgsqlCommand cmd = new NpgsqlCommand();
            StringBuilder cols = new StringBuilder();
            StringBuilder vals = new StringBuilder();
            int i = 0;
            foreach (DictionaryEntry de in htb)
            {
                if (i > 0)
                {
                    cols.Append(", ");
                    vals.Append(", ");
                }
                cols.Append(DbUtil.Quote(de.Key.ToString()));
                vals.Append("@p" + i);
                cmd.Parameters.Add(DbUtil.MakeParameter("p" + i, de.Value));
                i++;
            }
            cmd.CommandText = "INSERT INTO " + DbUtil.Quote(tableName) + " (" + cols + ") VALUES (" + vals + ")";
            return cmd;
        }

        private static NpgsqlCommand UpdateCommand(string tableName, Hashtable htb, string where)
        {
            NpgsqlCommand cmd = new NpgsqlCommand();
            StringBuilder sets = new StringBuilder();
            int i = 0;
            foreach (DictionaryEntry de in htb)
            {
                if (i > 0)
                    sets.Append(", ");
                sets.Append(DbUtil.Quote(de.Key.ToString()) + " = @p" + i);
                cmd.Parameters.Add(DbUtil.MakeParameter("p" + i, de.Value));
                i++;
            }
            // The where text is appended raw; a blank one makes the update reach every row.
            cmd.CommandText = "UPDATE " + DbUtil.Quote(tableName) + " SET " + sets + Where(where);
            return cmd;
        }

        private static string Where(string where)
        {
            return where != null && where.Trim().Length > 0 ? " WHERE " + where : "";
        }

        public bool Insert(string tableName, Hashtable htb)
        {
            // True when at least one row was written.
            return Execute(InsertCommand(tableName, htb), null, null) > 0;
        }

        public bool Insert(string tableName, Hashtable htb, NpgsqlConnection conn, ref NpgsqlTransaction tran)
        {
            return Execute(InsertCommand(tableName, htb), conn, tran) > 0;
        }

        public bool Insert(string tableName, Hashtable htb, ref NpgsqlTransaction tran, ref NpgsqlConnection conn)
        {
            // Same as the other transactional Insert. Only the argument order differs, and neither
            // ref argument is reassigned.
            return Execute(InsertCommand(tableName, htb), conn, tran) > 0;
        }

        public bool Update(string tableName, Hashtable htb, string where)
        {
            // An empty hashtable returns true without touching the database, since there would be
            // no SET list.
            if (htb.Count == 0) return true;
            Execute(UpdateCommand(tableName, htb, where), null, null);
            return true;
        }

        public bool Update(string tableName, Hashtable htb, string where, NpgsqlConnection conn, ref NpgsqlTransaction tran)
        {
            if (htb.Count == 0) return true;
            Execute(UpdateCommand(tableName, htb, where), conn, tran);
            return true;
        }

        public bool Update(string tableName, Hashtable htb, string where, ref NpgsqlConnection conn, ref NpgsqlTransaction tran)
        {
            if (htb.Count == 0) return true;
            Execute(UpdateCommand(tableName, htb, where), conn, tran);
            return true;
        }

        public bool Delete(string tableName, string where)
        {
            // A blank where deletes every row of the table.
            Execute(new NpgsqlCommand("DELETE FROM " + DbUtil.Quote(tableName) + Where(where)), null, null);
            return true;
        }

        public bool Delete(string tableName, string where, NpgsqlConnection conn, ref NpgsqlTransaction tran)
        {
            Execute(new NpgsqlCommand("DELETE FROM " + DbUtil.Quote(tableName) + Where(where)), conn, tran);
            return true;
        }

        /// <summary>
        /// Deletes as the four-argument form, keeping the deleted rows whose keyCol is keyVal first,
        /// so that CGetData.GetDataTableByCache can still show them.
        /// </summary>
        public bool Delete(string tableName, string where, NpgsqlConnection conn, ref NpgsqlTransaction tran, string keyCol, object keyVal)
        {
            // Reads on the caller's connection and transaction, so it sees the rows the delete is
            // about to remove. Only rows whose keyCol equals keyVal are kept, not everything the
            // where deletes.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            DataTable dt = new DataTable();
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT * FROM " + DbUtil.Quote(tableName) + " WHERE " + DbUtil.Quote(keyCol) + " = @key", conn))
            {
                if (tran != null)
                    cmd.Transaction = tran;
                // The key is bound as text, so 15 is sent as "15". A null key binds null.
                cmd.Parameters.Add(DbUtil.MakeParameter("key", keyVal == null ? null : keyVal.ToString()));
                try
                {
                    using (NpgsqlDataReader dr = cmd.ExecuteReader())
                        dt.Load(dr);
                }
                catch (PostgresException ex)
                {
                    throw DbUtil.Wrap(ex);
                }
            }
            bool ok = Delete(tableName, where, conn, ref tran);
            // The rows are kept only after the delete returns, so a failed delete keeps nothing.
            DbUtil.KeepRows(tableName, dt);
            return ok;
        }

        public bool UpdateBySql(string sql)
        {
            // The SQL-text methods run the text as given on a connection of their own and return
            // true whatever the row count.
            Execute(new NpgsqlCommand(sql), null, null);
            return true;
        }

        public bool InsertBySql(string sql)
        {
            Execute(new NpgsqlCommand(sql), null, null);
            return true;
        }

        public bool executeNonQuery(string sql)
        {
            Execute(new NpgsqlCommand(sql), null, null);
            return true;
        }

        public bool ExecuteQuery(string sql, NpgsqlConnection conn, ref NpgsqlTransaction tran)
        {
            Execute(new NpgsqlCommand(sql), conn, tran);
            return true;
        }

        /// <summary>Calls a stored function with the parameters "$1", "$2", ...</summary>
        public bool UpdateDataBySP(string function, Hashtable htbParameters)
        {
            // The text from DbUtil.FunctionCall runs on a connection of its own, and the
            // function's result is not read.
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.CommandText = DbUtil.FunctionCall(function, htbParameters, cmd);
            Execute(cmd, null, null);
            return true;
        }
    }
}
