/*
 * Moves a report definition between the database and an XML DataSet, and drives parts of the
 * report form's UI. Export loads the open report's DM_BAOCAO, FD_1, FD_2, FD_FLD, TK_TUDONG and
 * DM_CTLQ rows, plus a one-row table holding its code, and writes them as one XML DataSet. Import
 * reads that DataSet back by position as Table1 to Table7. In insert mode it resyncs the LIST_ID
 * counters and then runs CSupportMethod.insertImportReport. In update mode updateImportReport
 * overwrites existing rows matched by key and report code, while insertImportReport adds a new
 * report in one transaction with renumbered keys.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using System.Data;
using Npgsql;
using Microsoft.Reporting.WinForms;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using IFS2008_Util;
using DevExpress.XtraCharts;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        /// <summary>
        /// Holds m_strNamBC followed by a two-character period code, written by the period combo
        /// handlers below; static, so every instance of the form sees the same value, and it hides
        /// a base member of the same name.
        /// </summary>
        public new static string pathquynam;

        /// <summary>
        /// Runs once the user has picked an import file; Status_DDImportCT selects insert or update
        /// mode, and any other value does nothing.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Status_DDImportCT.Equals("insert"))
            {
                String query = "";
                // Each LIST_ID counter is set to the current maximum key of its table, or 0 when
                // the table is empty, so keys handed out by the import continue after existing
                // rows. Example: FD_1 holding PR_KEY 5, 9 and 12 sets the FD_1 counter to 12.
                query += "update \"LIST_ID\" set \"LASTID\" = (select CASE WHEN (select count('') from \"FD_FLD\") > 0 THEN (select max(\"UNIQUEID\") from \"FD_FLD\") ELSE 0 END) where \"TABLES\" = 'FD_FLD';";
                query += "update \"LIST_ID\" set \"LASTID\" = (select CASE WHEN (select count('') from \"FD_1\") > 0 THEN (select max(\"PR_KEY\") from \"FD_1\") ELSE 0 END) where \"TABLES\" = 'FD_1';";
                query += "update \"LIST_ID\" set \"LASTID\" = (select CASE WHEN (select count('') from \"FD_2\") > 0 THEN (select max(\"UNIQUEID\") from \"FD_2\") ELSE 0 END) where \"TABLES\" = 'FD_2'; ";

                // Runs outside any transaction and before the import, so the resync stays applied
                // even when the import that follows fails.
                supportDR.m_updateData.UpdateBySql(query);
                // On success the file is parsed again only to read the report code in Table7; the
                // form is reloaded only when that code equals the report currently open.
                if (CSupportMethod.insertImportReport(openFileDialog1.FileName))
                {
                    alert.showDialog("Cập nhật thành công", alertStyle.Success);
                    DataSet ds = new DataSet();
                    ds.ReadXml(openFileDialog1.FileName);
                    String MA_DM_BAOCAO_XML = ds.Tables["Table7"].Rows[0][0].ToString();
                    if (MA_DM_BAOCAO.Equals(MA_DM_BAOCAO_XML))
                    {
                        this.loadAll();
                    }
                }
                else
                {
                    alert.showDialog("Có lỗi xảy ra trong cập nhật", alertStyle.Error);
                }
            }
            else if (Status_DDImportCT.Equals("update"))
            {
                // Update mode checks the report code itself and shows its own messages.
                this.updateImportReport();
            }
        }
        
        /// <summary>
        /// Adds the entry for a column whose imported value is null or empty. For the listed
        /// PostgreSQL type names the entry holds an NpgsqlDbType value ("timestamp without time
        /// zone" maps to Date), for any other type it holds DBNull. Mutates and returns the same
        /// Hashtable; Hashtable.Add throws if the column name is already a key.
        /// </summary>
        private Hashtable insertNull(Hashtable hTable, String ColumnName, String ColType)
        {
            switch (ColType)
            {
                case "boolean":
                    hTable.Add(ColumnName, NpgsqlTypes.NpgsqlDbType.Boolean);
                    break;
                case "integer":
                    hTable.Add(ColumnName, NpgsqlTypes.NpgsqlDbType.Integer);
                    break;
                case "bigint":
                    hTable.Add(ColumnName, NpgsqlTypes.NpgsqlDbType.Bigint);
                    break;
                case "numeric":
                    hTable.Add(ColumnName, NpgsqlTypes.NpgsqlDbType.Numeric);
                    break;
                case "smallint":
                    hTable.Add(ColumnName, NpgsqlTypes.NpgsqlDbType.Smallint);
                    break;
                case "timestamp without time zone":
                    hTable.Add(ColumnName, NpgsqlTypes.NpgsqlDbType.Date);
                    break;
                default:
                    hTable.Add(ColumnName, DBNull.Value);
                    break;
            }
            return hTable;

        }

        /// <summary>
        /// Inserts the selected XML as a new report whose code is the file name without its folder
        /// and ".xml". It stops with a message if DM_BAOCAO already has that KEY. Every write uses
        /// one transaction on its own connection, so any exception rolls all tables back and shows
        /// an error, and the connection is closed in every case. Schema and LIST_ID reads go
        /// through supportDR.m_getData, not through that connection.
        /// </summary>
        private void insertImportReport()
        {
            // Example: a path ending in \BC01.xml gives BC01. Replace removes every ".xml" in the
            // name, not only the suffix.
            String MA_DM_BAOCAO = openFileDialog1.FileName.Substring(openFileDialog1.FileName.LastIndexOf("\\") + 1).Replace(".xml", "");
            // Embedded single quotes are doubled before the code is placed in the literal.
            if (supportDR.m_getData.GetColAsArrayList("select '' from \"DM_BAOCAO\" where  \"KEY\" = '" + MA_DM_BAOCAO.Replace("'", "''") + "'").Count > 0)
            {
                alert.showDialog("Báo cáo này đã tồn tại", alertStyle.Success);
                return;
            }
            NpgsqlConnection cn = new NpgsqlConnection(frmParent.m_strCon);
            NpgsqlTransaction tran = null;
            try
            {
                cn.Open();
                tran = cn.BeginTransaction();
                DataSet ds = new DataSet();
                ds.ReadXml(openFileDialog1.FileName);
                String query = "";
                String nameColumn = "(";
                String valueColumn = "(";
                Hashtable HSTable = new System.Collections.Hashtable();
                // The live DM_BAOCAO columns decide which fields are copied. Each must also be a
                // column of Table1, or the DataRow indexer throws and the import rolls back.
                DataTable dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DM_BAOCAO'");

                // Table1 is expected to hold a single row. HSTable is shared across iterations, so
                // a second row would repeat column keys, which Hashtable.Add rejects.
                foreach (DataRow dr in ds.Tables["Table1"].Rows)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // DBNull values take this branch as well, because DBNull.ToString()
                        // returns an empty string.
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);
                        }

                    }
                    supportDR.m_updateData.Insert("DM_BAOCAO", HSTable, cn, ref tran);
                }

                // The rows are ordered by table name, so ls[0], ls[1] and ls[2] are the FD_1, FD_2
                // and FD_FLD counters ("1" and "2" sort before "F"). This needs exactly these
                // three LIST_ID rows.
                ArrayList ls = supportDR.m_getData.GetColAsArrayList(" select \"LASTID\" from \"LIST_ID\" where \"TABLES\" = 'FD_1' or \"TABLES\" = 'FD_2' or \"TABLES\" = 'FD_FLD' order by \"TABLES\" ");
                int Fd1_LastID = Convert.ToInt32(ls[0]);
                int Fd2_LastID = Convert.ToInt32(ls[1]);
                int Fld_LastID = Convert.ToInt32(ls[2]);
                DataTable dtTable1 = ds.Tables["Table2"];
                DataTable dtTable2 = ds.Tables["Table3"];
                DataTable dtTable4 = ds.Tables["Table5"];
                Hashtable hstableKeyOldTable1 = new Hashtable();
                Hashtable hstableKeyOldTable2 = new Hashtable();

                // Gives each FD_1 row the next counter value in row order and records new key to
                // old PR_KEY text. Example: counter 40 and rows with PR_KEY 7, 8, 9 give 41→7,
                // 42→8, 43→9, and 43 is written back as the new FD_1 counter.
                foreach (DataRow dr1 in dtTable1.Rows)
                {
                    Fd1_LastID = Fd1_LastID + 1;
                    hstableKeyOldTable1.Add(Fd1_LastID, dr1["PR_KEY"].ToString());
                }
                // The counter update joins the transaction, so a rollback also restores it.
                supportDR.m_updateData.ExecuteQuery(" update \"LIST_ID\" set \"LASTID\" = '" + Fd1_LastID + "' where  \"TABLES\" = 'FD_1' ", cn, ref tran);
                // Renumbers FD_2 rows by UNIQUEID in the same way, starting from the FD_2 counter.
                foreach (DataRow dr2 in dtTable2.Rows)
                {
                    Fd2_LastID = Fd2_LastID + 1;
                    hstableKeyOldTable2.Add(Fd2_LastID, dr2["UNIQUEID"].ToString());
                }
                IDictionaryEnumerator keyCreate = hstableKeyOldTable1.GetEnumerator();
                IDictionaryEnumerator keyCreate2 = hstableKeyOldTable2.GetEnumerator();
                supportDR.m_updateData.ExecuteQuery(" update \"LIST_ID\" set \"LASTID\" = '" + Fd2_LastID + "' where  \"TABLES\" = 'FD_2' ", cn, ref tran);
                Hashtable newKeyTable1 = new Hashtable();
                Hashtable newKeyTable2 = new Hashtable();
                // Inverts both maps to old key text → new key, so imported rows can be looked up
                // by the values they carry. Example: 41→7 becomes "7"→41.
                while (keyCreate.MoveNext())
                {
                    newKeyTable1[keyCreate.Value] = keyCreate.Key;
                }
                while (keyCreate2.MoveNext())
                {
                    newKeyTable2[keyCreate2.Value] = keyCreate2.Key;
                }
                // Rewrites the keys inside the DataSet rows themselves; the insert loops further
                // down read these rewritten values.
                foreach (DataRow dr1 in dtTable1.Rows)
                {
                    if (newKeyTable1.ContainsKey(dr1["PR_KEY"].ToString()))
                    {
                        dr1["PR_KEY"] = newKeyTable1[dr1["PR_KEY"].ToString()];
                    }
                }
                // An FD_2 row gets its parent reference FR_KEY moved to the new FD_1 key and its
                // own UNIQUEID renumbered. Values with no entry in the maps are kept as imported.
                foreach (DataRow dr2 in dtTable2.Rows)
                {
                    if (newKeyTable1.ContainsKey(dr2["FR_KEY"].ToString()))
                    {
                        dr2["FR_KEY"] = newKeyTable1[dr2["FR_KEY"].ToString()];
                    }
                    if (newKeyTable2.ContainsKey(dr2["UNIQUEID"].ToString()))
                    {
                        dr2["UNIQUEID"] = newKeyTable2[dr2["UNIQUEID"].ToString()];
                    }
                }
                // TK_TUDONG rows (Table5) follow their FD_2 parent through UNIQUEID_FD2. FD_FLD
                // and DM_CTLQ rows are not remapped.
                foreach (DataRow dr3 in dtTable4.Rows)
                {
                    if (newKeyTable2.ContainsKey(dr3["UNIQUEID_FD2"].ToString()))
                    {
                        dr3["UNIQUEID_FD2"] = newKeyTable2[dr3["UNIQUEID_FD2"].ToString()];
                    }
                }
                //bang FD_1
                query = "";
                nameColumn = "(";
                valueColumn = "(";
                // Builds one literal INSERT per FD_1 row, listing every live column in schema
                // order. Each value comes from strQueyJoinInsert with its own trailing comma,
                // which is trimmed below. Example: integer A = 1 and character varying B = x give
                // insert into "FD_1" ("A","B") values('1','x').
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'FD_1'");

                foreach (DataRow dr in dtTable1.Rows)
                {
                    nameColumn = "(";
                    valueColumn = "(";
                    query = "insert into \"FD_1\" ";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        nameColumn = nameColumn + "\"" + dt.Rows[i]["column_name"].ToString() + "\",";
                        valueColumn = valueColumn + strQueyJoinInsert(dt.Rows[i]["column_name"].ToString(), dr[(dt.Rows[i]["column_name"]).ToString()], dt.Rows[i]["data_type"].ToString());
                    }
                    nameColumn = nameColumn.TrimEnd(',');
                    nameColumn = nameColumn + ")";
                    valueColumn = valueColumn.TrimEnd(',');
                    valueColumn = valueColumn + ")";
                    query = query + nameColumn + " values" + valueColumn;
                    supportDR.m_updateData.ExecuteQuery(query, cn, ref tran);
                }

                //bang FD_2
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'FD_2'");

                // The FD_2 inserts carry the FR_KEY and UNIQUEID values rewritten above, so the
                // new child rows point at the new FD_1 keys.
                foreach (DataRow dr in dtTable2.Rows)
                {
                    query = "";
                    nameColumn = "(";
                    valueColumn = "(";
                    query = "insert into \"FD_2\" ";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        nameColumn = nameColumn + "\"" + dt.Rows[i]["column_name"].ToString() + "\",";
                        valueColumn = valueColumn + strQueyJoinInsert(dt.Rows[i]["column_name"].ToString(), dr[(dt.Rows[i]["column_name"]).ToString()], dt.Rows[i]["data_type"].ToString());
                    }
                    nameColumn = nameColumn.TrimEnd(',');
                    nameColumn = nameColumn + ")";
                    valueColumn = valueColumn.TrimEnd(',');
                    valueColumn = valueColumn + ")";
                    query = query + nameColumn + " values" + valueColumn;
                    supportDR.m_updateData.ExecuteQuery(query, cn, ref tran);
                }
                //TK_TUDONG
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TK_TUDONG' and column_name <> 'ID' ");

                // ID is left out of the column list, so each inserted TK_TUDONG row gets the
                // table's default for ID.
                foreach (DataRow dr4 in dtTable4.Rows)
                {
                    query = "";
                    nameColumn = "(";
                    valueColumn = "(";
                    query = "insert into \"TK_TUDONG\" ";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        nameColumn = nameColumn + "\"" + dt.Rows[i]["column_name"].ToString() + "\",";
                        valueColumn = valueColumn + strQueyJoinInsert(dt.Rows[i]["column_name"].ToString(), dr4[(dt.Rows[i]["column_name"]).ToString()], dt.Rows[i]["data_type"].ToString());
                    }
                    nameColumn = nameColumn.TrimEnd(',');
                    nameColumn = nameColumn + ")";
                    valueColumn = valueColumn.TrimEnd(',');
                    valueColumn = valueColumn + ")";
                    query = query + nameColumn + " values" + valueColumn;
                    supportDR.m_updateData.ExecuteQuery(query, cn, ref tran);
                }
                // FD_FLD
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'FD_FLD' and column_name <> 'UNIQUEID' ");
                // UNIQUEID is left out of the schema list and appended last with a fresh counter
                // value. The comma left by the loop serves as the separator before it, so nothing
                // is trimmed here. Example: counter 100 and two rows give 101 and 102, and 102 is
                // written back.
                foreach (DataRow dr in ds.Tables["Table4"].Rows)
                {
                    Fld_LastID = Fld_LastID + 1;
                    query = "";
                    nameColumn = "(";
                    valueColumn = "(";
                    query = "insert into \"FD_FLD\" ";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        nameColumn = nameColumn + "\"" + dt.Rows[i]["column_name"].ToString() + "\",";
                        valueColumn = valueColumn + strQueyJoinInsert(dt.Rows[i]["column_name"].ToString(), dr[(dt.Rows[i]["column_name"]).ToString()], dt.Rows[i]["data_type"].ToString());
                    }
                    nameColumn = nameColumn + "\"" + "UNIQUEID" + "\"" + ")";
                    valueColumn = valueColumn + Fld_LastID + ")";
                    query = query + nameColumn + " values" + valueColumn;
                    supportDR.m_updateData.ExecuteQuery(query, cn, ref tran);
                }
                // Stores the last FD_FLD key used, inside the transaction.
                supportDR.m_updateData.ExecuteQuery(" update \"LIST_ID\" set \"LASTID\" = '" + Fld_LastID + "' where  \"TABLES\" = 'FD_FLD' ", cn, ref tran);

                // DM_CTLQ rows are inserted as imported, without their ID column.
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DM_CTLQ' and column_name <> 'ID' ");
                foreach (DataRow dr in ds.Tables["Table6"].Rows)
                {
                    query = "";
                    nameColumn = "(";
                    valueColumn = "(";
                    query = "insert into \"DM_CTLQ\" ";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        nameColumn = nameColumn + "\"" + dt.Rows[i]["column_name"].ToString() + "\",";
                        valueColumn = valueColumn + strQueyJoinInsert(dt.Rows[i]["column_name"].ToString(), dr[(dt.Rows[i]["column_name"]).ToString()], dt.Rows[i]["data_type"].ToString());
                    }
                    nameColumn = nameColumn.TrimEnd(',');
                    nameColumn = nameColumn + ")";
                    valueColumn = valueColumn.TrimEnd(',');
                    valueColumn = valueColumn + ")";
                    query = query + nameColumn + " values" + valueColumn;
                    supportDR.m_updateData.ExecuteQuery(query, cn, ref tran);
                }
                // Commits only after all six tables and the three counters have been written.
                tran.Commit();
                alert.showDialog("Thêm mới báo cáo thành công", alertStyle.Success);
            }
            catch (Exception)
            {
                // tran is still null when Open or BeginTransaction threw, and then there is
                // nothing to roll back.
                if (tran != null) tran.Rollback();
                alert.showDialog("Có lỗi xảy ra trong quá trình thêm mới báo cáo", alertStyle.Error);
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Overwrites the open report's rows with the rows in the selected XML, table by table,
        /// after checking that Table7 names the open report. Each row becomes a column→value map
        /// over the live table's columns. Update receives a WHERE clause that ties the row to both
        /// its key and MA_DM_BAOCAO, so rows of other reports stay untouched. Rows whose keys
        /// aren't found change nothing, and nothing is inserted. No transaction is opened here, so
        /// tables updated before an exception keep their changes.
        /// </summary>
        private void updateImportReport()
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(openFileDialog1.FileName);
                String whereSql = "";
                // Table7's single value is the report code written by the export; a mismatch stops
                // before any table is touched.
                if (!ds.Tables["Table7"].Rows[0][0].ToString().Equals(MA_DM_BAOCAO))
                {
                    alert.showDialog("Không đúng mã biểu", alertStyle.Warning);
                    return;
                }
                Hashtable HSTable;
                DataTable dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DM_BAOCAO'");
                foreach (DataRow dr in ds.Tables["Table1"].Rows)
                {
                    // A fresh map for each row, so a table with several rows updates each one
                    // separately.
                    HSTable = new System.Collections.Hashtable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);

                        }
                    }
                    // DM_BAOCAO is matched on KEY alone; the code check above already ties the
                    // file to the open report.
                    whereSql = " \"KEY\" = '" + dr["KEY"].ToString().Replace("'", "''") + "' ";
                    supportDR.m_updateData.Update("DM_BAOCAO", HSTable, whereSql);
                }
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'FD_1'");
                foreach (DataRow dr in ds.Tables["Table2"].Rows)
                {
                    HSTable = new System.Collections.Hashtable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);

                        }
                    }
                    // Matches FD_1 on its key and its own report code column.
                    whereSql = "  \"PR_KEY\" = " + toSqlLiteral(dr["PR_KEY"]) + " and \"MA_BIEU\" = " + toSqlLiteral(MA_DM_BAOCAO) + " ";
                    supportDR.m_updateData.Update("FD_1", HSTable, whereSql);
                }

                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'FD_2'");
                foreach (DataRow dr in ds.Tables["Table3"].Rows)
                {
                    HSTable = new System.Collections.Hashtable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);

                        }
                    }
                    // FD_2 rows are tied to the report through their FD_1 parent, so the UNIQUEID
                    // is also required to belong to an FD_2 row whose FR_KEY points at this
                    // report's FD_1 rows.
                    whereSql = " \"UNIQUEID\" = " + toSqlLiteral(dr["UNIQUEID"]) + " and \"UNIQUEID\" in (select \"FD_2\".\"UNIQUEID\" from \"FD_1\",\"FD_2\" where \"FD_1\".\"PR_KEY\" = \"FD_2\".\"FR_KEY\" and \"FD_1\".\"MA_BIEU\" = " + toSqlLiteral(MA_DM_BAOCAO) + ") ";
                    supportDR.m_updateData.Update("FD_2", HSTable, whereSql);
                }
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'FD_FLD'");
                foreach (DataRow dr in ds.Tables["Table4"].Rows)
                {
                    HSTable = new System.Collections.Hashtable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);

                        }
                    }
                    // FD_FLD rows are matched on UNIQUEID plus their report code.
                    whereSql = "  \"UNIQUEID\" = " + toSqlLiteral(dr["UNIQUEID"]) + " and \"MA_BIEU\" = " + toSqlLiteral(MA_DM_BAOCAO) + " ";
                    supportDR.m_updateData.Update("FD_FLD", HSTable, whereSql);
                }
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TK_TUDONG'");
                foreach (DataRow dr in ds.Tables["Table5"].Rows)
                {
                    HSTable = new System.Collections.Hashtable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);

                        }
                    }
                    // TK_TUDONG must match on ID, on an FD_2 parent of this report and on its own
                    // MA_BIEU, all three at once.
                    whereSql = "  \"ID\" = " + toSqlLiteral(dr["ID"]) + " and \"UNIQUEID_FD2\" in (select \"FD_2\".\"UNIQUEID\" from \"FD_1\",\"FD_2\" where \"FD_1\".\"PR_KEY\" = \"FD_2\".\"FR_KEY\" and \"FD_1\".\"MA_BIEU\" = " + toSqlLiteral(MA_DM_BAOCAO) + ")  and \"MA_BIEU\" = " + toSqlLiteral(MA_DM_BAOCAO) + " ";
                    supportDR.m_updateData.Update("TK_TUDONG", HSTable, whereSql);
                }
                dt = supportDR.m_getData.GetDataTableBySql("SELECT column_name,data_type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'DM_CTLQ'");
                foreach (DataRow dr in ds.Tables["Table6"].Rows)
                {
                    HSTable = new System.Collections.Hashtable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dr[(dt.Rows[i]["column_name"]).ToString()] == null || dr[(dt.Rows[i]["column_name"]).ToString()].ToString().Equals(""))
                        {
                            insertNull(HSTable, dt.Rows[i]["column_name"].ToString(), dt.Rows[i]["data_type"].ToString());
                        }
                        else
                        {
                            HSTable.Add(dt.Rows[i]["column_name"].ToString(), dr[((dt.Rows[i]["column_name"]).ToString())]);

                        }
                    }
                    // DM_CTLQ carries the report code in MA_CTU rather than MA_BIEU.
                    whereSql = " \"ID\" = " + toSqlLiteral(dr["ID"]) + " and \"MA_CTU\" = " + toSqlLiteral(MA_DM_BAOCAO) + " ";
                    supportDR.m_updateData.Update("DM_CTLQ", HSTable, whereSql);
                }
                alert.showDialog("Cập nhật báo cáo thành công", alertStyle.Success);
                // Control.Refresh only repaints the form; unlike the insert path it doesn't call
                // loadAll.
                this.Refresh();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Builds one "column"=value fragment for an UPDATE SET list, ending in a comma for the
        /// caller to trim. DBNull gives NULL, an empty string gives '', character varying and
        /// timestamp values are quoted with their quotes doubled, and any other value goes through
        /// toSqlLiteral. Example: a'b in a character varying column NAME gives "NAME"='a''b',.
        /// </summary>
        private String strQueyJoin(string colName, object value, string colType)
        {
            String strQuery = "";
            if (value == DBNull.Value)
            {
                strQuery += " \"" + colName + "\"=NULL,";
            }
            else if (value.ToString().Equals(""))
            {
                strQuery += " \"" + colName + "\"='',";
            }
            else if (colType.ToString().Equals("character varying") || colType.ToString().Equals("timestamp without time zone"))
            {
                strQuery += " \"" + colName + "\"='" + value.ToString().Replace("'", "''") + "',";
            }
            else
            {
                strQuery += " \"" + colName + "\"=" + toSqlLiteral(value) + ",";
            }
            return strQuery;
        }

        /// <summary>
        /// Value-only form of strQueyJoin, used by the INSERT builders, with the same DBNull, empty
        /// and quoting rules.
        /// </summary>
        private String strQueyJoinInsert(string colName, object value, string colType)
        {
            String strQuery = "";
            // Only DBNull is handled as missing; a plain C# null would throw on ToString below.
            if (value == DBNull.Value)
            {
                strQuery += "NULL,";
            }
            else if (value.ToString().Equals(""))
            {
                strQuery += "'',";
            }
            else if (colType.ToString().Equals("character varying") || colType.ToString().Equals("timestamp without time zone"))
            {
                if (colType.ToString().Equals("timestamp without time zone"))
                {
                    // Cuts a timestamp to its date by a round trip through ToShortDateString, so a
                    // time of 14:30 becomes 00:00:00 of the same day. The literal is that
                    // DateTime's ToString under the current culture.
                    var rs = Convert.ToDateTime(Convert.ToDateTime(value).ToShortDateString());
                    strQuery += " '" + rs + "',";
                }
                else
                {
                    strQuery += "'" + value.ToString().Replace("'", "''") + "',";
                }
            }
            else
            {
                strQuery += toSqlLiteral(value) + ",";
            }
            return strQuery;
        }

        /// <summary>
        /// Wraps any value as a single-quoted SQL string with embedded quotes doubled. Numbers are
        /// quoted too, and PostgreSQL coerces the literal to the column type. Convert.ToString
        /// returns an empty string for null and DBNull, so both become ''.
        /// </summary>
        private static String toSqlLiteral(object value)
        {
            return "'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Exports the open report. When checkChange reports edits it saves them first, so the XML
        /// matches the database. It then loads every row of the report from the six tables into one
        /// DataSet and writes it to the chosen path. Any exception is shown with its full text.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                isDataChanged = checkChange();
                if (isDataChanged)
                {
                    this.Save();
                }
                DataSet ds = new DataSet();
                DataTable dt1 = supportDR.m_getData.GetDataTableBySql("select * from \"DM_BAOCAO\" where \"KEY\" = '" + MA_DM_BAOCAO + "' ");
                DataTable dt2 = supportDR.m_getData.GetDataTableBySql("select * from \"FD_1\" where \"MA_BIEU\" = '" + MA_DM_BAOCAO + "' ");
                // FD_2 rows are selected through their FD_1 parents' MA_BIEU.
                DataTable dt3 = supportDR.m_getData.GetDataTableBySql("select * from \"FD_2\" where \"FR_KEY\" in (select \"PR_KEY\" from \"FD_1\" where \"MA_BIEU\" = '" + MA_DM_BAOCAO + "')  ");
                DataTable dt5 = supportDR.m_getData.GetDataTableBySql("select * from \"FD_FLD\" where \"MA_BIEU\" = '" + MA_DM_BAOCAO + "' ");
                DataTable dt4 = supportDR.m_getData.GetDataTableBySql("select * from \"TK_TUDONG\" where \"MA_BIEU\" = '" + MA_DM_BAOCAO + "'");
                DataTable dt6 = supportDR.m_getData.GetDataTableBySql("select * from \"DM_CTLQ\" where \"MA_CTU\" = '" + MA_DM_BAOCAO + "'");
                // One-column, one-row table holding the report code; both import paths read it as
                // Table7 to check which report the XML belongs to.
                DataTable dt7 = new DataTable();
                DataColumn col = new DataColumn("tenbieu");
                dt7.Columns.Add(col);
                DataRow dr = dt7.NewRow();
                dr[0] = MA_DM_BAOCAO;
                dt7.Rows.Add(dr);
                // Add order is the contract with the import, which reads tables by position.
                // FD_FLD goes in before TK_TUDONG, so they become the fourth and fifth tables.
                ds.Tables.Add(dt1);
                ds.Tables.Add(dt2);
                ds.Tables.Add(dt3);
                ds.Tables.Add(dt5);
                ds.Tables.Add(dt4);
                ds.Tables.Add(dt6);
                ds.Tables.Add(dt7);

                CSupportMethod.WriteObjectToXmlFile(saveFileDialog1.FileName, ds, ds.GetType());
                alert.showDialog("Kết xuất báo cáo thành công", alertStyle.Success);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.ToString(), alertStyle.Error);
            }
        }

        /// <summary>
        /// Ctrl+F12 opens the report's layout file (m_strBaobieuPath + code + ".rdlc") in the RDL
        /// designer, or warns when that file is missing. The key then still goes to the base
        /// handler. On any exception the method returns false, so the key counts as not processed.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            System.Windows.Forms.KeysConverter kc = new KeysConverter();
            try
            {
                if (keyData == (Keys)kc.ConvertFromString("Ctrl+F12"))
                {
                    if (!System.IO.File.Exists(m_strBaobieuPath + MA_DM_BAOCAO + ".rdlc"))
                    {
                        alert.showDialog("Không tìm thấy file báo cáo \"" + MA_DM_BAOCAO + ".rdlc\"", alertStyle.Warning);
                    }
                    else
                    {
                        fyiReporting.RdlDesign.RdlDesigner r = new fyiReporting.RdlDesign.RdlDesigner(true, m_strBaobieuPath + MA_DM_BAOCAO + ".rdlc");
                        r.Show();
                    }
                }

                return base.ProcessDialogKey(keyData);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void dgr_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Text typed into the grid's edit boxes is forced to upper case.
            if (e.Control is TextBox)
            {
                TextBox textbox = (TextBox)e.Control;
                textbox.CharacterCasing = CharacterCasing.Upper;
            }
        }

        private void dgr_TK_TUDONG_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Starts editing as soon as a cell is entered; false means the existing text is not
            // selected.
            dgr_TK_TUDONG.BeginEdit(false);
        }

        private void dgr_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgr.BeginEdit(false);
        }

        private void dgr_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click in column 3 commits the pending edit first, so the search sees the new
            // value.
            if (e.ColumnIndex == 3)
            {
                dgr.endEdit();
                this.btnSearch();
            }
        }

        /// <summary>
        /// Event del mã chỉ tiêu
        /// </summary>
        /// <param name="MA_LQUAN"></param>
        /// <param name="valueMaTK"></param>
        private void txtMa_Endedit(string MA_LQUAN, string valueMaTK)
        {
            try
            {
                // MA_LQUAN holds one code or a comma-separated list; an empty or blank value does
                // nothing. The search runs only when none of the codes is already a child node of
                // tviewMa's valueMaTK node. Example: "A,B" with B present skips the search. Split
                // parts aren't trimmed, so "A, B" looks up " B".
                string maLQ = MA_LQUAN.Trim();
                if (maLQ != string.Empty)
                {
                    if (maLQ.Contains(","))
                    {
                        var ma_LQs = maLQ.Split(',');
                        var check = false;
                        for (int i = 0; i < ma_LQs.Length; i++)
                        {
                            // Nodes[string] returns null for an unknown valueMaTK; the resulting
                            // exception is caught below and shown as an alert.
                            if (tviewMa.Nodes[valueMaTK].Nodes.ContainsKey(ma_LQs[i]))
                            {
                                check = true;
                                break;
                            }
                        }

                        if (!check)
                        {
                            this.btnSearch();
                        }
                    }
                    else
                    {
                        if (!tviewMa.Nodes[valueMaTK].Nodes.ContainsKey(maLQ))
                        {
                            this.btnSearch();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Error);
            }
        }

        private void dgr_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After column 1 is edited, column 0 of the same row is restyled. Its text turns red
            // when BATBUOC is "1" or "2" and black otherwise. The font is bold 8pt when the edited
            // value is non-empty and regular 8pt when it is empty or null.
            if (e.ColumnIndex == 1)
            {
                // Replaces the style field with a new object for every edit, so rows don't share
                // one style instance.
                style = new DataGridViewCellStyle();
                if (dgr["BATBUOC", e.RowIndex].Value.ToString().Equals("1") || dgr["BATBUOC", e.RowIndex].Value.ToString().Equals("2"))
                {
                    style.ForeColor = System.Drawing.Color.Red;
                }
                else
                    style.ForeColor = System.Drawing.Color.Black;  
                if (dgr[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    if (!dgr[e.ColumnIndex, e.RowIndex].Value.ToString().Equals(""))
                    {
                        style.Font = new System.Drawing.Font(dgr.Font.Name, 8, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        style.Font = new System.Drawing.Font(dgr.Font.Name, 8, System.Drawing.FontStyle.Regular);
                    }

                }
                else
                {
                    style.Font = new System.Drawing.Font(dgr.Font.Name, 8, System.Drawing.FontStyle.Regular);
                }
                dgr[0, e.RowIndex].Style = style;
            }
        }

        private void cbbDM_BACAO__CHOICE_PRIMARY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While handelcbbDM_BACAO__CHOICE_PRIMARY is false the handler only refocuses the
            // combo, so selection changes made in that state have no side effects.
            if (!handelcbbDM_BACAO__CHOICE_PRIMARY)
            {
                cbbDM_BACAO__CHOICE_PRIMARY.Select();
                return;
            }
            // Index 0 shows the period combo and the date-range panel, 1 and 2 load the "THANG" or
            // "QUY" list, and any other index switches to a whole year taken from txtNam.
            if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0)
            {
                cbbDM_BACAO__CHOICE_THANGQUY.Visible = true;
                panelDayToDay.Visible = true;
                txtNam.Visible = false;
                cbbDM_BACAO__CHOICE1.SelectedIndex = 0;
                changedTabControl(0);
            }
            else if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1 || cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 2)
            {
                cbbDM_BACAO__CHOICE_THANGQUY.Visible = true;
                panelDayToDay.Visible = false;
                txtNam.Visible = false;
                if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1)
                {
                    loadCbbTHANGQUY("THANG");
                    cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = 0;
                    changedTabControl(1);

                }
                else
                {
                    loadCbbTHANGQUY("QUY");
                    cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = 0;
                    changedTabControl(1);
                    // pathquynam becomes the year text plus the first two characters of the chosen
                    // period text. The text needs at least two characters or Substring throws.
                    // Indexes 0 and 1 leave the value as it was.
                    pathquynam = cbbDM_BACAO__CHOICE_THANGQUY.Text.Substring(0, 2);
                    pathquynam = m_strNamBC + pathquynam;
                }
            }
            else
            {
                cbbDM_BACAO__CHOICE_THANGQUY.Visible = false;
                panelDayToDay.Visible = false;
                txtNam.Visible = true;
                // The whole-year case picks the last CHOICE1 item and sets both date pickers' Year
                // from txtNam, which must parse as an integer.
                cbbDM_BACAO__CHOICE1.SelectedIndex = cbbDM_BACAO__CHOICE1.Items.Count - 1;
                dtDM_BACAO__NGAY_DAU.Year = Convert.ToInt32(txtNam.Text);
                dtDM_BACAO__NGAY_CUOI.Year = Convert.ToInt32(txtNam.Text);
                changedTabControl(2);
                // "Q0" stands in the period slot when a whole year is chosen.
                pathquynam = m_strNamBC + "Q0";
            }
            // The SO_CTGS report needs its extra combo rebound whenever the period changes.
            if (MA_DM_BAOCAO == "SO_CTGS")
            {
                BinCbb_CTGS();
            }
        }

        private void cbbDM_BACAO__CHOICE_THANGQUY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the chosen period into CHOICE1. pathquynam is recomputed from it for either
            // list, so with the "THANG" list it also takes the first two characters of that text.
            cbbDM_BACAO__CHOICE1.Text = cbbDM_BACAO__CHOICE_THANGQUY.Text;
            pathquynam = cbbDM_BACAO__CHOICE_THANGQUY.Text.Substring(0, 2);
            pathquynam = m_strNamBC + pathquynam;
            if (MA_DM_BAOCAO == "SO_CTGS")
            {
                BinCbb_CTGS();
            }
        }
    }
}
