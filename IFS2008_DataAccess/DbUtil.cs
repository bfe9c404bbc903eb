/*
 * Turns Hashtable values into Npgsql parameters, builds the SELECT that calls a stored function
 * with them, and recasts server errors into one message form. It also keeps copies of rows in a
 * store shared by the whole process. FunctionCall passes each argument through MakeParameter, in
 * the order KeyOrder gives. KeepRows fills the store and CachedRows searches it, both under one
 * lock, and nothing here removes rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace IFS2008_DataAccess
{
    /// <summary>
    /// What CGetData and CUpdateData share: parameters from the typed Hashtable values that
    /// UtilVTHH.AddValueToHashtable makes, the error form the callers read ("ERROR: 22003: ..."),
    /// and the rows kept from deletes (GetDataTableByCache).
    /// </summary>
    internal static class DbUtil
    {
        /// <summary>
        /// Table names match case-insensitively, so "Orders" and "orders" share one list; each row
        /// is a Hashtable from column name to value.
        /// </summary>
        private static readonly Dictionary<string, List<Hashtable>> m_cache = new Dictionary<string, List<Hashtable>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A value as a parameter: an NpgsqlDbType is a typed null, a string goes as unknown so the server casts it.</summary>
        public static NpgsqlParameter MakeParameter(string name, object value)
        {
            NpgsqlParameter p = new NpgsqlParameter();
            p.ParameterName = name;
            // Checked first, so an NpgsqlDbType is never sent as data; it only types a null.
            // Values not caught by the branches below keep the type Npgsql infers from them.
            if (value is NpgsqlDbType)
            {
                p.NpgsqlDbType = (NpgsqlDbType)value;
                p.Value = DBNull.Value;
            }
            else if (value == null || value == DBNull.Value)
            {
                p.Value = DBNull.Value;
            }
            else if (value is string || value is char)
            {
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
                p.Value = value.ToString();
            }
            else if (value is Enum)
            {
                p.NpgsqlDbType = NpgsqlDbType.Unknown;
                p.Value = value.ToString();
            }
            else
            {
                p.Value = value;
            }
            return p;
        }

        /// <summary>
        /// Trims spaces, then double quotes at either end, and wraps the rest in one pair: ' "Name"
        /// ' and 'Name' both give "Name".
        /// </summary>
        public static string Quote(string name)
        {
            return "\"" + name.Trim().Trim('"') + "\"";
        }

        /// <summary>Parameters "$1", "$2", ... of a stored function, in their order.</summary>
        public static string FunctionCall(string function, Hashtable htb, NpgsqlCommand cmd)
        {
            List<string> keys = new List<string>();
            if (htb != null)
                foreach (object k in htb.Keys)
                    keys.Add(k.ToString());
            // Orders by the number in each key: "$2", "@1", "3" rank 2, 1, 3, so "@1" becomes p0.
            // Keys with no number all rank int.MaxValue and go last, in no set order among
            // themselves.
            keys.Sort(delegate (string a, string b) { return KeyOrder(a).CompareTo(KeyOrder(b)); });
            List<string> args = new List<string>();
            for (int i = 0; i < keys.Count; i++)
            {
                // Parameters are named by position, not by key: keys "$1" and "$2" give SELECT
                // f(@p0, @p1). A null or empty Hashtable gives SELECT f().
                string pname = "p" + i;
                cmd.Parameters.Add(MakeParameter(pname, htb[keys[i]]));
                args.Add("@" + pname);
            }
            return "SELECT " + function + "(" + string.Join(", ", args.ToArray()) + ")";
        }

        private static int KeyOrder(string key)
        {
            int n;
            return int.TryParse(key.TrimStart('$', '@', ':'), out n) ? n : int.MaxValue;
        }

        /// <summary>A server error in the form the callers compare: "ERROR: 22003: numeric field overflow".</summary>
        public static Exception Wrap(Exception ex)
        {
            PostgresException pe = ex as PostgresException;
            if (pe != null)
                return new NpgsqlException("ERROR: " + pe.SqlState + ": " + pe.MessageText, pe);
            // Other exceptions come back as they are.
            return ex;
        }

        /// <summary>
        /// Appends a copy of each row to the table's list, making the list on first use; calling
        /// again with the same rows stores them twice.
        /// </summary>
        public static void KeepRows(string table, DataTable dt)
        {
            lock (m_cache)
            {
                List<Hashtable> list;
                if (!m_cache.TryGetValue(table, out list))
                {
                    list = new List<Hashtable>();
                    m_cache[table] = list;
                }
                foreach (DataRow row in dt.Rows)
                {
                    Hashtable htb = new Hashtable();
                    foreach (DataColumn col in dt.Columns)
                        htb[col.ColumnName] = row[col];
                    list.Add(htb);
                }
            }
        }

        public static List<Hashtable> CachedRows(string table, string col, string val)
        {
            lock (m_cache)
            {
                List<Hashtable> list;
                if (!m_cache.TryGetValue(table, out list))
                    return null;
                List<Hashtable> found = new List<Hashtable>();
                // Compares each value's ToString() with val, ordinal and case-sensitive, so an int
                // 7 matches "7"; a row lacking the column never matches.
                foreach (Hashtable htb in list)
                    if (htb[col] != null && htb[col].ToString() == val)
                        found.Add(htb);
                // Null for an unknown table and for no match alike; the Hashtables returned are
                // the stored ones, not copies.
                return found.Count > 0 ? found : null;
            }
        }
    }
}
