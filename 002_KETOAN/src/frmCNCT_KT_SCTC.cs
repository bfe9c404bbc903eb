/*
 * Loads the accounting document types whose GHICHU contains KTCB into a grid, each joined with its
 * last document number for the current report year and member unit. Edits are written back in one
 * database transaction. For each row, updateLastCTu first inserts or updates the DM_SOCTU number,
 * then updateDM_CTUKT writes ENABLED and TEN_CTU, and the first failing row rolls back all rows.
 * On load the form fills the grid and then saves every row at once, so the default numbers
 * computed by the query are stored. dtSource is shared by the grid and the save path, so
 * loadDataToGrid must run before updateDatabase.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;
using Npgsql;

namespace KETOAN
{
    public partial class frmCNCT_KT_SCTC : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Grid data source; its row states decide which rows a normal save writes. It stays null
        /// until loadDataToGrid runs.
        /// </summary>
        private DataTable dtSource;
        public frmCNCT_KT_SCTC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// updateDatabase opens the connection but leaves it open, so the finally block here closes
        /// it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.updateDatabase(false))
                {
                    alert.showDialog("Cập nhật thành công.", alertStyle.information);
                }
                else
                {
                    alert.showDialog("Cập nhật thất bại!", alertStyle.error);
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.ProcessNotShowMessage(exc);
                alert.showDialog("Có lỗi xảy ra hoặc khóa chính bị trùng", alertStyle.error);
            }
            finally
            {
                if (m_updateData.m_dbConn.State != ConnectionState.Closed)
                {
                    m_updateData.m_dbConn.Close();
                }
            }
        }

        /// <summary>
        /// With isUpdateAll true every row is written; with false only rows added, edited or
        /// deleted since the table was loaded or last accepted. The result is true only if at least
        /// one row was processed and every step succeeded.
        /// </summary>
        private Boolean updateDatabase(Boolean isUpdateAll)
        {
            Boolean Value = false;
            NpgsqlTransaction trans = null;
            try
            {
                if (m_updateData.m_dbConn.State != ConnectionState.Open)
                {
                    m_updateData.m_dbConn.Open();
                }
                trans = m_updateData.m_dbConn.BeginTransaction();

                DataTable changedTable = null;
                if (!isUpdateAll)
                {
                    // GetChanges returns null when nothing changed; Clone gives an empty table, so
                    // the loop is skipped, Value stays false, the transaction rolls back and the
                    // user sees the failure message.
                    changedTable = dtSource.GetChanges() ?? dtSource.Clone();
                }
                else
                {
                    changedTable = dtSource;
                }

                foreach (DataRow row in changedTable.Rows)
                {

                    // DM_SOCTU is written before DM_CTUKT, and the second step runs only if the
                    // first succeeded.
                    Value = this.updateLastCTu(ref trans, row);

                    if (Value)
                    {
                        Value = this.updateDM_CTUKT(ref trans, row);
                    }

                    if (!Value)
                    {
                        break;
                    }
                }

                if (Value)
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
            }
            catch (Exception exc)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }

                ExceptionHandler.Process(exc);
            }
            return Value;
        }

        /// <summary>
        /// UPDATE cho bang DM_CTUKT
        /// </summary>
        private Boolean updateDM_CTUKT(ref NpgsqlTransaction trans, DataRow row)
        {
            Boolean Value = false;
            try
            {
                Hashtable ht = this.addDataToHashTableDM_CTUKT(row);
                // MA_CTU is matched with an anchored regex, ~'^code$', on the quote-doubled value.
                Value = m_updateData.Update("DM_CTUKT", ht, string.Format("\"MA_CTU\" ~'^{0}$'", escapeSql(row["MA_CTU"])), ref m_updateData.m_dbConn, ref trans);
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
            return Value;
        }


        /// <summary>
        /// Only ENABLED and TEN_CTU are written, and MA_CTU serves as the key. If a column is
        /// missing, the error is handled and a partly filled table is returned.
        /// </summary>
        private Hashtable addDataToHashTableDM_CTUKT(DataRow row)
        {
            Hashtable ht = new Hashtable();
            try
            {
                ht.Add("ENABLED", row["ENABLED"]);
                ht.Add("TEN_CTU", row["TEN_CTU"]);
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
            return ht;
        }

        /// <summary>
        /// UPDATE LAST_CTU
        /// </summary>
        private Boolean updateLastCTu(ref NpgsqlTransaction trans, DataRow dataRow)
        {
            // Chooses insert or update from checkRecordIsExists, keyed on unit, document code and
            // report year.
            Boolean Value = false;
            try
            {
                Hashtable ht = this.addDataToHashTable(dataRow);
                if (!this.checkRecordIsExists(dataRow))
                {
                    Value = m_updateData.Insert("DM_SOCTU", ht, m_updateData.m_dbConn, ref trans);
                }
                else
                {
                    // The year is placed unquoted, so m_strNamBC must be numeric text.
                    Value = m_updateData.Update("DM_SOCTU", ht, "\"MA_DONVI\" ~'^" + escapeSql(dataRow["MA_DONVI"]) + "$' AND \"MA_CTU\" ~'^" + escapeSql(dataRow["MA_CTU"]) + "$' AND \"NAM\" = " + frmParent.m_strNamBC + "", ref m_updateData.m_dbConn, ref trans);
                }
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
            return Value;
        }

        private Boolean checkRecordIsExists(DataRow row)
        {
            Boolean value = false;
            try
            {
                // COUNT('') = 1 yields a boolean that is true only for exactly one match. Zero or
                // several matches give false, which leads to an insert.
                StringBuilder sql = new StringBuilder("SELECT (COUNT('') = 1) FROM \"DM_SOCTU\"");
                sql.AppendFormat(" WHERE \"MA_CTU\" ~'^{0}$' AND \"NAM\" = {1} AND \"MA_DONVI\" ~'^{2}$'", escapeSql(row["MA_CTU"]), frmParent.m_strNamBC, escapeSql(row["MA_DONVI"]));
                DataTable result = m_getData.GetDataTableBySql(sql.ToString());
                // true.Equals accepts only a boxed true, so any other value counts as not
                // existing.
                value = true.Equals(result.Rows[0][0]);

            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
            return value;
        }

        private static string escapeSql(object value)
        {
            // Doubles single quotes so the value can sit inside a SQL string literal. Null and
            // DBNull become an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        private Hashtable addDataToHashTable(DataRow dataRow)
        {
            Hashtable hashTable = new Hashtable();
            try
            {
                hashTable.Add("MA_DONVI", dataRow["MA_DONVI"]);
                hashTable.Add("MA_CTU", dataRow["MA_CTU"]);
                hashTable.Add("LAST_CTU", dataRow["LAST_CTU"]);
                // NAM is stored as an int. A non-numeric year throws here, and the table is
                // returned without NAM.
                hashTable.Add("NAM", Convert.ToInt32(frmParent.m_strNamBC));
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
            return hashTable;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void loadDataToGrid()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT \"DM_CTUKT\".\"MA_CTU\"");
            sql.Append(",\"TEN_CTU\",\"NAME\"");
            // When no number is stored or it is blank, a starting number is derived: listed codes
            // get fixed values, and any other code gets '0000' appended, for example 'ABC' becomes
            // 'ABC0000'.
            sql.Append(", CASE WHEN \"DM_SOCTU\".\"LAST_CTU\" IS NULL OR \"DM_SOCTU\".\"LAST_CTU\" ~'^ *$' THEN");
            sql.Append(" CASE WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^CTHM$' THEN 'HM000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^CTHM$' THEN 'HM000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^CTKH$' THEN 'KH000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^KHAC$' THEN 'K0000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^NB01$' THEN 'NBN00'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^NB02$' THEN 'NBC00'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^NH1$' THEN 'BC000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^NH2$' THEN 'BN000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^TM1$' THEN 'T0000'");
            sql.Append(" WHEN \"DM_CTUKT\".\"MA_CTU\" ~'^TM2$' THEN 'C0000'");
            sql.Append(" ELSE \"DM_CTUKT\".\"MA_CTU\" || '0000' ");
            sql.Append(" END ELSE \"DM_SOCTU\".\"LAST_CTU\" END AS \"LAST_CTU\"");
            // An empty unit code falls back to the current member unit, which is the same unit the
            // joined subquery is filtered to.
            sql.AppendFormat(",CASE WHEN \"MA_DONVI\" IS NULL OR \"MA_DONVI\" ~'^ *$' THEN '{0}'", escapeSql(frmParent.m_strMaDVthanhvien));
            sql.Append("ELSE \"MA_DONVI\" END AS \"MA_DONVI\"");
            sql.Append(",\"ENABLED\"");
            sql.Append("FROM \"DM_CTUKT\" ");
            sql.Append("LEFT JOIN ");
            // Filtering DM_SOCTU to one year and unit before the LEFT JOIN keeps every DM_CTUKT
            // row, with null number columns when no match exists.
            sql.AppendFormat("(SELECT * FROM \"DM_SOCTU\" WHERE \"NAM\" = {0} AND \"MA_DONVI\" = '{1}') AS \"DM_SOCTU\"", frmParent.m_strNamBC, escapeSql(frmParent.m_strMaDVthanhvien));
            sql.Append("ON \"DM_CTUKT\".\"MA_CTU\" = \"DM_SOCTU\".\"MA_CTU\"");
            // Rows tagged KTCB are kept, except the codes KHAC1 and KHAC2.
            sql.Append(" WHERE \"GHICHU\" ~'KTCB' AND \"DM_CTUKT\".\"MA_CTU\" !~'^KHAC[12]$'");
            sql.Append(" ORDER BY \"MA_CTU\"");

            dtSource = m_getData.GetDataTableBySql(sql.ToString());

            dgrDM_CTUKT.DataSource = dtSource;
            this.changeStateColumns();
        }

        private void changeStateColumns()
        {
            // Only one name column is shown: TEN_CTU for "vi", NAME for any other language.
            if ("vi".Equals(frmParent.m_strLanguage))
            {
                dgrDM_CTUKT.Columns["NAME"].Visible = false;
            }
            else
            {
                dgrDM_CTUKT.Columns["TEN_CTU"].Visible = false;
            }
            dgrDM_CTUKT.Columns["MA_DONVI"].Visible = false;
            dgrDM_CTUKT.Columns["MA_CTU"].ReadOnly = true;
            dgrDM_CTUKT.Columns["ENABLED"].HeaderText = "Đang sử dụng";


        }

        private void frmCNCT_KT_SCTC_Load(object sender, EventArgs e)
        {
            try
            {
                this.dgrDM_CTUKT.AllowUserToAddRows = false;
                loadDataToGrid();
                // Saving every row right after loading stores the query's default numbers and unit
                // codes in DM_SOCTU.
                this.updateDatabase(true);
                this.dgrDM_CTUKT.isBeginEdit = true;
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
        }
    }
}
