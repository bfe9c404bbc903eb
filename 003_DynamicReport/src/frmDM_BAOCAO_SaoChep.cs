/*
 * Copies one report definition into a new report key: its DM_BAOCAO row, FD_FLD rows, FD_1 rows,
 * the FD_2 rows under each FD_1 row, the TK_TUDONG rows tied to each FD_2 row, and its DM_CTLQ
 * rows. The caller sets MA_BIEU, ParentBC, dtDM_BAOCAO and SaoChepChuyenNhom before showing the
 * form. Load binds both combo boxes and then fills the read-only source fields. OK validates the
 * input and inserts the DM_BAOCAO row first; every later copy reads the source rows by _MA_BIEU
 * and writes them under maBieuMoi. If a step after the first insert fails, everything written
 * under the new key is deleted. On return MA_BIEU holds the new key after a successful copy, or an
 * empty string after cancel or failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using IFS2008_Controls;

namespace DynamicReport
{
    /// <summary>
    /// Dialog that duplicates a report. The copy runs only from the OK button handler.
    /// </summary>
    public class frmDM_BAOCAO_SaoChep : frmDReport_Parent
    {
        #region MEMBER

        /// <summary>
        /// When true, the group list holds every top-level group except the source's own group, and
        /// the new name and form number start as the source's values. When false, the list also
        /// holds the rows under the ParentBC group.
        /// </summary>
        public bool SaoChepChuyenNhom
        {
            set { this._SaoChepChuyenNhom = value; }
        }

        /// <summary>
        /// Group key that BindCboNhomBieu expands with its child rows. It is also written into the
        /// group combo's text.
        /// </summary>
        public string ParentBC
        {
            set { this._Parent = value; }
        }

        /// <summary>
        /// Source report key on entry; every copy query filters by it. It becomes the new key only
        /// after all inserts succeed, and "" after cancel or failure, so the caller can tell the
        /// outcome.
        /// </summary>
        private string _MA_BIEU = null;
        public string MA_BIEU
        {
            get { return _MA_BIEU; }
            set { _MA_BIEU = value; }
        }

        private string _TenBieu = null;
        public string TenBieu
        {
            set { this._TenBieu = value; }
        }

        private string _Parent = null;

        private int _Level = 0;
        public int Level
        {
            set { this._Level = value; }
        }

        /// <summary>
        /// Key of the new copy. DM_BAOCAO_Insert sets it, and every later insert and the rollback
        /// use it.
        /// </summary>
        private string maBieuMoi;

        /// <summary>
        /// Caller's report table. DM_BAOCAO_Insert appends the new row to it and XoaBieuDaChep
        /// removes that row. It must be set before OK is pressed.
        /// </summary>
        private DataTable _dtDM_BAOCAO = null;
        public DataTable dtDM_BAOCAO
        {
            set { this._dtDM_BAOCAO = value; }
        }

        /// <summary>
        /// Prefix for the target form number. For example, typing code B01 gives "Mẫu số B01".
        /// </summary>
        private const string _MauSo = "Mẫu số ";

        private bool _SaoChepChuyenNhom = false;

        #endregion

        private System.ComponentModel.IContainer components = null;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox1;
        private IFS2008_Controls.IFS2008_TextBox txtNhomBieuNguon;
        private IFS2008_Controls.IFS2008_TextBox txtTenBieuNguon;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label3;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_GroupBox ifS2008_GroupBox2;
        private IFS2008_Controls.IFS2008_CheckBox chkLoaiTienTe;
        private IFS2008_Controls.IFS2008_TextBox txtTenBieu;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label6;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label4;
        private IFS2008_Controls.IFS2008_ButtonText btnDongY;
        private IFS2008_Controls.IFS2008_ButtonText btnBoQua;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtSoThuTuNguon;
        private IFS2008_Controls.IFS2008_TextBoxNumber txtSoThuTu;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label7;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label8;
        private IFS2008_Controls.IFS2008_TextBox txtMaBieu;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label5;
        private IFS2008_Controls.IFS2008_TextBox txtMauSo;
        private IFS2008_Controls.IFS2008_TextBox txtMaBieuNguon;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label9;
        private IFS2008_Controls.IFS2008_TextBox txtMauSoNguon;
        private IFS2008_Controls.IFS2008_TextBox txtPhanHe;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_ComboBox cboPhanHe;
        private IFS2008_Controls.IFS2008_ComboBox cboNhomBieu;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label10;

        /// <summary>
        /// Turning off Sorted, which the designer sets to true, keeps rows in query order, so child
        /// groups stay right after their parent.
        /// </summary>
        public frmDM_BAOCAO_SaoChep()
        {
            InitializeComponent();
            this.Text = "Sao chep bao cao";
            cboNhomBieu.Sorted = false;
            cboPhanHe.Sorted = false;
        }

        /// <summary>
        /// Both combos must be bound before LoadThongTinNguon sets their SelectedValue and edits
        /// the group table.
        /// </summary>
        private void frmDM_BAOCAO_SaoChep_Load(object sender, EventArgs e)
        {
            BindCboPhanHe();
            BindCboNhomBieu();
            LoadThongTinNguon();
        }

        #region HÀM
        /// <summary>
        /// Subsystem list: the combo value is MA and the displayed text is TEN.
        /// </summary>
        private void BindCboPhanHe()
        {
            WELTADOR.Data.DynamicReport.GetDataIFSDRP m_data = new WELTADOR.Data.DynamicReport.GetDataIFSDRP();

            cboPhanHe.DataSource = m_data.GetDM_PHAN_HE();
            cboPhanHe.DisplayMember = "TEN";
            cboPhanHe.ValueMember = "MA";
        }

        /// <summary>
        /// Fills the source fields from the DM_BAOCAO row of _MA_BIEU. It returns without filling
        /// anything if the key is not found.
        /// </summary>
        private void LoadThongTinNguon()
        {
            string sql = "SELECT \"PARENT\", \"KEY\", \"TEN_BIEU\", \"TITLE\", \"MAU_SO\", \"PHANHE_KT\" FROM \"DM_BAOCAO\" where \"KEY\" = '" +
                EscapeSql(_MA_BIEU) + "'";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            if (dt.Rows.Count == 0) return;

            txtTenBieuNguon.Text = dt.Rows[0]["TEN_BIEU"].ToString();
            txtMaBieuNguon.Text = _MA_BIEU;
            txtMauSoNguon.Text = dt.Rows[0]["MAU_SO"].ToString();
            cboPhanHe.SelectedValue = dt.Rows[0]["PHANHE_KT"].ToString();
            // Runs after SelectedValue is set, so the read-only box shows the subsystem name
            // rather than its code.
            txtPhanHe.Text = cboPhanHe.Text;
            // Preselects the source's group as the target group.
            cboNhomBieu.SelectedValue = dt.Rows[0]["PARENT"].ToString();
            txtNhomBieuNguon.Text = GetTenBieu(dt.Rows[0]["PARENT"].ToString());

            // In move-to-group mode the source's own group is taken out of the combo's table, so
            // the copy must go to a different group.
            if (_SaoChepChuyenNhom)
            {
                txtTenBieu.Text = txtTenBieuNguon.Text;
                txtMauSo.Text = txtMauSoNguon.Text;

                DataTable dtNhomBieu = cboNhomBieu.DataSource as DataTable;
                DataRow[] rows = dtNhomBieu.Select("KEY = '" + dt.Rows[0]["PARENT"].ToString() + "'");
                if (rows.Length > 0)
                    dtNhomBieu.Rows.Remove(rows[0]);
            }
        }

        /// <summary>
        /// Loads top-level rows (LEVEL 0) ordered by TITLE. PARENT is aliased to PARENT2.
        /// </summary>
        private void BindCboNhomBieu()
        {
            string sql = "SELECT \"KEY\", \"PARENT\" as \"PARENT2\", \"LEVEL\", \"MA_BIEU\", \"TITLE\", \"TEN_BIEU\" FROM \"DM_BAOCAO\" where \"LEVEL\" = 0 order by \"TITLE\"";
            DataTable dt = m_getData.GetDataTableBySql(sql);

            if (_SaoChepChuyenNhom)
                cboNhomBieu.DataSource = dt;
            else
            {
                // Builds a new table that places the rows returned for _Parent right after the
                // _Parent row. For example, groups A, B, C with _Parent = B give A, B, B's rows,
                // C. ItemArray is copied by position, so the returned rows must have the same
                // column order.
                DataTable dtNew = dt.Clone();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtNew.Rows.Add(dt.Rows[i].ItemArray);

                    if (dt.Rows[i]["KEY"].ToString() == _Parent)
                    {
                        DataTable dtchild = null;
                        WELTADOR.Data.DynamicReport.GetDataIFSDRP m_data = new WELTADOR.Data.DynamicReport.GetDataIFSDRP(m_getData);
                        m_data.DM_BAOCAO_GetNhomChaBy_PARENT(_Parent, ref dtchild);
                        for (int j = 0; j < dtchild.Rows.Count; j++)
                        {
                            dtNew.Rows.Add(dtchild.Rows[j].ItemArray);
                        }
                    }
                }

                cboNhomBieu.DataSource = dtNew;
            }
            cboNhomBieu.DisplayMember = "TEN_BIEU";
            cboNhomBieu.ValueMember = "KEY";
            // Sets the combo text to the group key given by ParentBC.
            cboNhomBieu.Text = _Parent;
        }

        /// <summary>
        /// Runs the copy. FD_FLD, FD_1, FD_2 and DM_CTLQ all depend on maBieuMoi, which
        /// DM_BAOCAO_Insert sets. FD_2 must follow FD_1 because it pairs the new FD_1 rows with the
        /// old ones.
        /// </summary>
        private void btnDongY_Click(object sender, EventArgs e)
        {
            if (!KiemTraDuLieu())
                return;

            // Becomes true only after DM_BAOCAO_Insert succeeds. Before that, the method has
            // already cleaned up its own temp table and nothing exists under the new key to
            // delete.
            bool daTaoBieu = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                DM_BAOCAO_Insert();
                daTaoBieu = true;
                FD_FLD_Insert();
                FD_1_Insert();
                FD_2_Insert();
                DM_CTLQ_Insert();

                // Assigned last because every insert above still reads the source rows through
                // _MA_BIEU.
                _MA_BIEU = maBieuMoi;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);

                if (daTaoBieu)
                    XoaBieuDaChep();
                // An empty key tells the caller the copy did not happen.
                _MA_BIEU = "";

                this.Cursor = Cursors.Default;
                return;
            }
            this.Cursor = Cursors.Default;

            IFS2008_Controls.alert.showDialog("Thành công", IFS2008_Controls.alertStyle.info);
            this.Close();
        }

        /// <summary>
        /// Cancel: clears the key so the caller sees that nothing was copied.
        /// </summary>
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            _MA_BIEU = "";
            this.Close();
        }

        /// <summary>
        /// Removes the rows written for maBieuMoi from the database and from the caller's table.
        /// </summary>
        private void XoaBieuDaChep()
        {
            try
            {
                // One command with six deletes, ordered so FD_2 rows are found through FD_1 before
                // the FD_1 rows are deleted. DM_BAOCAO is deleted last.
                using (Npgsql.NpgsqlConnection conn = new Npgsql.NpgsqlConnection(frmParent.m_strCon))
                {
                    conn.Open();
                    using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(
                        "delete from \"TK_TUDONG\" where \"MA_BIEU\" = @key; " +
                        "delete from \"FD_2\" where \"FR_KEY\" in (select \"PR_KEY\" from \"FD_1\" where \"MA_BIEU\" = @key); " +
                        "delete from \"FD_1\" where \"MA_BIEU\" = @key; " +
                        "delete from \"FD_FLD\" where \"MA_BIEU\" = @key; " +
                        "delete from \"DM_CTLQ\" where \"MA_CTU\" = @key; " +
                        "delete from \"DM_BAOCAO\" where \"KEY\" = @key", conn))
                    {
                        cmd.Parameters.AddWithValue("key", maBieuMoi);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // A database error is reported and not rethrown, so the in-memory row below is
                // still removed.
                WELTADOR.ExceptionHandler.Process(ex);
            }

            // Walks backwards so RemoveAt does not shift rows not yet visited. Deleted rows are
            // skipped because their current values cannot be read.
            for (int i = _dtDM_BAOCAO.Rows.Count - 1; i >= 0; i--)
            {
                if (_dtDM_BAOCAO.Rows[i].RowState != DataRowState.Deleted &&
                    _dtDM_BAOCAO.Rows[i]["KEY"].ToString() == maBieuMoi)
                    _dtDM_BAOCAO.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// Sets maBieuMoi and writes the new DM_BAOCAO row. A blank code field gets a generated
        /// key; otherwise the trimmed code is used with quotes and backslashes doubled.
        /// </summary>
        private void DM_BAOCAO_Insert()
        {
            if (txtMaBieu.Text.Trim().Length == 0)
                maBieuMoi = CreateKEY();
            else
                maBieuMoi = txtMaBieu.Text.Trim().Replace("'", "''").Replace(@"\", @"\\");

            // The source row is cloned into tbltemp, so every column not updated below keeps the
            // source's value when the row is inserted back.
            string sql1 = "create  table  \"tbltemp\"  as select * from \"DM_BAOCAO\" where \"KEY\" = '" + EscapeSql(_MA_BIEU) + "'";
            // SORTINDEX goes through int.Parse, so a non-integer value throws before any SQL runs.
            string sql2 = "update \"tbltemp\" set " +
                " \"KEY\" = '" + EscapeSql(maBieuMoi) + "', " +
                " \"MAU_SO\" = '" + txtMauSo.Text.Replace("'", "''").Replace(@"\", @"\\") + "', " +
                " \"TEN_BIEU\" = '" + txtTenBieu.Text.Replace("'", "''").Replace(@"\", @"\\") + "', " +
                " \"SORTINDEX\" = '" + int.Parse(txtSoThuTu.Value.ToString()) + "', ";
            if (cboPhanHe.SelectedValue != null)
            {
                sql2 +=
                   " \"PHANHE_KT\" = '" + EscapeSql(cboPhanHe.SelectedValue) + "', ";
            }

            // The new level is the parent's level plus one. For example, a parent at level 0 gives
            // 1; with no group chosen the level is also 1.
            if (cboNhomBieu.SelectedValue != null)
            {
                sql2 +=
                    " \"PARENT\" = '" + EscapeSql(cboNhomBieu.SelectedValue) + "', " +
                    " \"GROUPACCT\" = '" + EscapeSql(cboNhomBieu.SelectedValue) + "', ";
                int levelCha = GetLevelBieuByMaBieu(cboNhomBieu.SelectedValue.ToString());
                sql2 +=
                    " \"LEVEL\" = '" + (levelCha + 1) + "', ";
            }
            else
                sql2 +=
                    " \"LEVEL\" = '" + 1 + "', ";
            
            // CHON_NTE is stored as the text "True" or "False". The same batch inserts the updated
            // clone and drops tbltemp.
            sql2 +=
                " \"CHON_NTE\" = '" + chkLoaiTienTe.Checked.ToString() + "' " +
                "where \"KEY\" = '" + EscapeSql(_MA_BIEU) + "'" +
                ";" + "insert into \"DM_BAOCAO\" select * from \"tbltemp\"" +
                "; drop table \"tbltemp\"";

            // True only between creating tbltemp and finishing the second batch, so the catch
            // drops the table only when it may still exist.
            bool daTaoBangTam = false;
            try
            {
                m_updateData.UpdateBySql(sql1);
                daTaoBangTam = true;
                m_updateData.UpdateBySql(sql2);
                // Reset after the batch has dropped tbltemp, so a failure while adding the
                // in-memory row does not try to drop it again.
                daTaoBangTam = false;
                AddRowToDataTableDM_BaoCao();
            }
            catch (Exception ex)
            {
                if (daTaoBangTam)
                {
                    try
                    {
                        // Errors from this drop are ignored so that the original exception is the
                        // one rethrown.
                        m_updateData.UpdateBySql("drop table \"tbltemp\"");
                    }
                    catch
                    {
                    }
                }
                _MA_BIEU = "";
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors the inserted report in the caller's table. LEVEL is computed the same way as in
        /// the SQL, and a group must be selected.
        /// </summary>
        private void AddRowToDataTableDM_BaoCao()
        {
            DataRow row = _dtDM_BAOCAO.NewRow();
            row["KEY"] = maBieuMoi;
            row["MA_BIEU"] = maBieuMoi;
            row["PARENT"] = cboNhomBieu.SelectedValue.ToString();
            int levelCha = GetLevelBieuByMaBieu(cboNhomBieu.SelectedValue.ToString());
            row["LEVEL"] = levelCha + 1;
            row["HIDDEN"] = false;
            row["TEN_BIEU"] = txtTenBieu.Text;
            row["MAU_SO"] = txtMauSo.Text;
            row["PHANHE_KT"] = cboPhanHe.SelectedValue;

            _dtDM_BAOCAO.Rows.Add(row);
        }

        /// <summary>
        /// Copies the source's column definitions. Each row gets a fresh UNIQUEID from getprkey and
        /// the new report key before it is inserted.
        /// </summary>
        private void FD_FLD_Insert()
        {
            // Lấy thông tin cột: row gốc
            string sql = "select * from \"FD_FLD\" where \"MA_BIEU\" = '" + EscapeSql(_MA_BIEU) + "'";
            DataTable dt = m_getData.GetDataTableBySql(sql);

            foreach (DataRow rowItem in dt.Rows)
            {
                rowItem["UNIQUEID"] = GetNextID("FD_FLD", "UNIQUEID");
                rowItem["MA_BIEU"] = maBieuMoi;

                try
                {
                    m_updateData.Insert("FD_FLD", GetHashtable(rowItem));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Copies the source's FD_1 rows in PR_KEY order, giving each a new PR_KEY. FD_2_Insert
        /// pairs rows by position, so this only works if the new keys sort in the same order as the
        /// source keys.
        /// </summary>
        private void FD_1_Insert()
        {
            //Lấy thông tin phuong thức gốc
            string sql = "select * from \"FD_1\" where \"MA_BIEU\" = '" + EscapeSql(_MA_BIEU) + "' order by \"PR_KEY\"";
            DataTable dt = m_getData.GetDataTableBySql(sql);

            foreach (DataRow rowItem in dt.Rows)
            {
                rowItem["PR_KEY"] = GetNextID("FD_1", "UNIQUEID");
                rowItem["MA_BIEU"] = maBieuMoi;

                try
                {
                    m_updateData.Insert("FD_1", GetHashtable(rowItem));
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }

        /// <summary>
        /// Reads the FD_1 rows of the new and old report, both sorted by PR_KEY, and pairs them by
        /// index. For example, old 10 and 12 copied as 40 and 41 means the FD_2 rows of 10 get
        /// FR_KEY 40. It stops early when the new report has no FD_1 rows.
        /// </summary>
        private void FD_2_Insert()
        {
            DataTable dtNew = GetFD_1(maBieuMoi);
            DataTable dtOld = GetFD_1(_MA_BIEU);
            if (dtNew.Rows.Count == 0) return;

            for (int i = 0; i < dtNew.Rows.Count; i++)
            {
                DataTable dt = GetFD_2(dtOld.Rows[i]["PR_KEY"]);

                object FD2KeyOld = null;
                foreach (DataRow rowItem in dt.Rows)
                {
                    rowItem["FR_KEY"] = dtNew.Rows[i]["PR_KEY"];

                    // Cần giữ lại key gốc để xử lý Tài khoản 
                    FD2KeyOld = rowItem["UNIQUEID"];

                    rowItem["UNIQUEID"] = GetNextID("FD_2", "UNIQUEID");

                    Hashtable htb = GetHashtable(rowItem);
                    try
                    {
                        // GetHashtable leaves out empty columns, so a missing NGAY_ID makes
                        // ToString throw and the value falls back to 1. BO_XUNG and PHU_DINH below
                        // fall back to false in the same way.
                        htb["NGAY_ID"] = int.Parse(htb["NGAY_ID"].ToString());
                    }
                    catch
                    {
                        htb["NGAY_ID"] = 1;
                    }

                    try
                    {
                        htb["BO_XUNG"] = bool.Parse(htb["BO_XUNG"].ToString());
                    }
                    catch
                    {
                        htb["BO_XUNG"] = false;
                    }

                    try
                    {
                        htb["PHU_DINH"] = bool.Parse(htb["PHU_DINH"].ToString());
                    }
                    catch
                    {
                        htb["PHU_DINH"] = false;
                    }

                    try
                    {
                        m_updateData.Insert("FD_2", htb);
                    }
                    catch (Exception ex)
                    {

                        throw ex;
                    }

                    // After each FD_2 row is inserted, the TK_TUDONG rows of the old FD_2 key are
                    // copied to the new key.
                    TK_TUDONG_Insert(FD2KeyOld.ToString(), rowItem["UNIQUEID"].ToString());
                }
            }
        }

        /// <summary>
        /// Maps column names to values, leaving out every value whose text is empty (DBNull or "").
        /// Those columns are then left out of the insert.
        /// </summary>
        private Hashtable GetHashtable(DataRow row)
        {
            Hashtable htb = new Hashtable();
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (row[i].ToString().Length > 0)
                    htb.Add(row.Table.Columns[i].ColumnName, row[i]);
            }
            return htb;
        }

        private Hashtable GetHtbDM_BAOCAO()
        {
            _Level = 1;
            Hashtable temp = new Hashtable()
            {
                {"KEY", CreateKEY()},
                {"PHANHE_KT", txtPhanHe.Text},
                {"MAU_SO", txtMauSo.Text},
                {"TEN_BIEU", txtTenBieu.Text},
                {"PARENT", cboNhomBieu.SelectedValue.ToString()},
                {"LEVEL", _Level}
            };
            return temp;
        }

        /// <summary>
        /// FD_1 rows of one report, ordered by PR_KEY so FD_2_Insert can pair new and old rows by
        /// index.
        /// </summary>
        private DataTable GetFD_1(string maBieu)
        {
            string sql = "select * from \"FD_1\" where \"MA_BIEU\" = '" + EscapeSql(maBieu) + "' order by \"PR_KEY\"";
            return m_getData.GetDataTableBySql(sql);
        }

        /// <summary>
        /// FD_2 rows whose FR_KEY matches the given key, compared as quoted text.
        /// </summary>
        private DataTable GetFD_2(object FR_Key)
        {
            string sql = "select * from \"FD_2\" where \"FR_KEY\" = '" + EscapeSql(FR_Key) + "'";
            return m_getData.GetDataTableBySql(sql);
        }

        /// <summary>
        /// Copies the DM_CTLQ rows linked to the source. The ID column is removed so GetHtbDM_CTLQ
        /// can add a new one without a duplicate key.
        /// </summary>
        private void DM_CTLQ_Insert()
        {
            string sql = "select * from \"DM_CTLQ\" where \"MA_CTU\" = '" + EscapeSql(_MA_BIEU) + "'";
            DataTable dt = m_getData.GetDataTableBySql(sql);

            dt.Columns.Remove("ID");
            foreach (DataRow row in dt.Rows)
            {
                row["MA_CTU"] = maBieuMoi;

                try
                {
                    m_updateData.Insert("DM_CTLQ", GetHtbDM_CTLQ(row));
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }

        /// <summary>
        /// Same mapping as GetHashtable, plus ID set to the current maximum plus one. Rows are
        /// inserted one at a time, so a maximum of 57 gives 58 and then 59.
        /// </summary>
        private Hashtable GetHtbDM_CTLQ(DataRow row)
        {
            Hashtable htb = new Hashtable();
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (row[i].ToString().Length > 0)
                    htb.Add(row.Table.Columns[i].ColumnName, row[i]);
            }

            htb.Add("ID", GetMaxID("DM_CTLQ", "ID") + 1);

            return htb;
        }

        /// <summary>
        /// Copies the source report's TK_TUDONG rows for one old FD_2 key, pointing them to the new
        /// report and the new FD_2 key. Each copy gets ID = maximum + 1.
        /// </summary>
        private void TK_TUDONG_Insert(string keyFD2Old, string keyFD2New)
        {
            string sql = "select * from \"TK_TUDONG\" where \"MA_BIEU\" = '" + EscapeSql(_MA_BIEU) + "'" +
                " and \"UNIQUEID_FD2\" = '" + EscapeSql(keyFD2Old) + "'";

            DataTable dt = m_getData.GetDataTableBySql(sql);

            dt.Columns.Remove("ID");
            foreach (DataRow row in dt.Rows)
            {
                row["MA_BIEU"] = maBieuMoi;
                row["UNIQUEID_FD2"] = keyFD2New;

                try
                {
                    m_updateData.Insert("TK_TUDONG", GetHtbTK_TUDONG(row));
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }

        private void TK_TUDONG_Insert()
        {
            string sql = "select * from \"TK_TUDONG\" where \"MA_BIEU\" = '" + EscapeSql(_MA_BIEU) + "'";

            DataTable dt = m_getData.GetDataTableBySql(sql);

            dt.Columns.Remove("ID");
            foreach (DataRow row in dt.Rows)
            {
                row["MA_BIEU"] = maBieuMoi;

                try
                {
                    m_updateData.Insert("TK_TUDONG", GetHtbTK_TUDONG(row));
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }
        }

        /// <summary>
        /// Column-to-value map for TK_TUDONG without empty values, with an ID one above the table's
        /// current maximum.
        /// </summary>
        private Hashtable GetHtbTK_TUDONG(DataRow row)
        {
            Hashtable htb = new Hashtable();
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (row[i].ToString().Length > 0)
                    htb.Add(row.Table.Columns[i].ColumnName, row[i]);
            }
            htb.Add("ID", GetMaxID("TK_TUDONG", "ID") + 1);
            return htb;
        }

        /// <summary>
        /// Checks the input in order: a non-blank name, a code with no special characters, a code
        /// not already used (a blank code is allowed and generated later), and a selected group. It
        /// stops at the first failure and shows a message.
        /// </summary>
        private bool KiemTraDuLieu()
        {
            if (txtTenBieu.Text.Trim().Length == 0)
            {
                IFS2008_Controls.alert.showDialog("Bạn hãy nhập Tên biểu.", IFS2008_Controls.alertStyle.warning);
                return false;
            }

            // The character check runs on the untrimmed text, so it also catches pasted characters
            // that the key filter does not block.
            Regex regexSpecialChar = new Regex(@"[\[\]\^:;""'<,>?/\\|+)(*&%#@!~`{}\$]");
            if (regexSpecialChar.IsMatch(txtMaBieu.Text))
            {
                IFS2008_Controls.alert.showDialog("Mã biểu không được nhập ký tự đặc biệt.", IFS2008_Controls.alertStyle.error);
                txtMaBieu.Focus();
                return false;
            }

            if (txtMaBieu.Text.Trim().Length > 0 &&
                IsExits("DM_BAOCAO", "KEY", "", txtMaBieu.Text.Trim(), false))
            {
                IFS2008_Controls.alert.showDialog("Trùng Mã biểu. Bạn hãy nhập Mã biểu khác.", IFS2008_Controls.alertStyle.warning);
                return false;
            }

            if (cboNhomBieu.SelectedValue == null)
            {
                IFS2008_Controls.alert.showDialog("Bạn hãy chọn Nhóm biểu.", IFS2008_Controls.alertStyle.warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Trả về ID lớn nhất có trong Bảng = Table
        /// </summary>
        /// <param name="tableName">Tên Bảng có thực trong CSDL</param>
        /// <param name="colName">Cột của bảng được chọn</param>
        public long GetMaxID(string tableName, string colName)
        {
            // Callers add one to the result to get the next ID.
            string sqlSub = "select max(\"" + colName + "\") from \"" + tableName + "\"";

            return m_getData.GetDataAsInt(sqlSub);
        }

        /// <summary>
        /// Hàm này tạo ra tự động tạo ra Key
        /// </summary>
        private string CreateKEY()
        {
            Random rd = new Random();
            int rand = rd.Next();
            bool isReRand = IsExits("DM_BAOCAO", "KEY", "", rand + "_" + _MA_BIEU, false);

            while (isReRand)
            {
                rand = rd.Next();
                isReRand = IsExits("DM_BAOCAO", "KEY", "", rand + "_" + _MA_BIEU, false);
            }

            return rand + "_" + _MA_BIEU;
        }

        /// <summary>
        /// Kiểm tra trong bảng tableName có tồn tại columnName = newKey không
        /// </summary>
        /// <param name="tableName">Bảng cần kiểm tra</param>
        /// <param name="columnName">Cột cần kiểm tra</param>
        /// <param name="oldKey">Giá trị trường columnName ban đầu</param>
        /// <param name="newKey">Giá trị trường columnName sau</param>
        /// <param name="isUpdate">Cập nhật hay là thêm mới</param>
        /// <returns>True: nếu columnName = newKey có trùng, còn lại ngược lại</returns>
        private bool IsExits(string tableName, string columnName, object oldKey, object newKey, bool isUpdate)
        {
            bool isExits = false;
            string sql = "";

            if (oldKey != null) oldKey = oldKey.ToString().Replace("'", "''").Replace(@"\", @"\\");
            newKey = newKey.ToString().Replace("'", "''").Replace(@"\", @"\\");

            if (isUpdate)
                sql = "Select \"" + columnName + "\" FROM \"" + tableName + "\"" +
                           " WHERE \"" + columnName + "\" ='" + newKey + "'" +
                           " and  \"" + columnName + "\" <>'" + oldKey + "'";
            else
                sql = "Select \"" + columnName + "\" FROM \"" + tableName + "\"" +
                           " WHERE \"" + columnName + "\" ='" + newKey + "'";

            DataSet ds = m_getData.GetDataSetBySql(sql);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) isExits = true;

            return isExits;
        }

        /// <summary>
        /// A null value becomes an empty string. Otherwise single quotes and backslashes are
        /// doubled before the text is placed between quotes.
        /// </summary>
        private static string EscapeSql(object value)
        {
            if (value == null)
                return "";
            return value.ToString().Replace("'", "''").Replace(@"\", @"\\");
        }

        #endregion

        private void cboNhomBieu_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Calls the getprkey procedure with $1 set to the key column name and $2 set to the table
        /// name, on a new CGetData for frmParent.m_strCon. Each call returns one integer used as a
        /// new key.
        /// </summary>
        private int GetNextID(string tableName, string keyName)
        {
            Hashtable htb = new Hashtable();
            htb.Add("$2", tableName);
            htb.Add("$1", keyName);
            IFS2008_DataAccess.CGetData cGet = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
            return cGet.GetDataAsIntBySP("getprkey", htb);
        }

        private void txtMaBieu_TextChanged(object sender, EventArgs e)
        {
            // Rewrites the form number on every change, so a prefilled source form number lasts
            // only until the code is edited.
            txtMauSo.Text = _MauSo + txtMaBieu.Text.Trim();
        }

        private string GetTenBieu(string key)
        {
            string sql = "select \"TEN_BIEU\" from \"DM_BAOCAO\" WHERE \"KEY\" = '" + EscapeSql(key) + "'";
            return m_getData.GetDataAsString(sql);
        }

        /// <summary>
        /// An empty key returns 0 without a query, so callers that add one get level 1.
        /// </summary>
        private int GetLevelBieuByMaBieu(string maBieu)
        {
            if (maBieu.Length == 0)
                return 0;
            string sql = "select \"LEVEL\" from \"DM_BAOCAO\" where \"KEY\" = '" + EscapeSql(maBieu) + "'";
            return m_getData.GetDataAsInt(sql);
        }

        private void txtMaBieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks typing a single quote or backslash. Pasted text is still checked by the
            // character check in KiemTraDuLieu.
            if (e.KeyChar == '\'' || e.KeyChar == '\\')
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a read-only source group and an editable target group. cboPhanHe is disabled,
        /// so the target keeps the source's subsystem. The method also wires the Load, key, text
        /// and button events.
        /// </summary>
        private void InitializeComponent()
        {
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.txtMaBieuNguon = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label9 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.txtMauSoNguon = new IFS2008_Controls.IFS2008_TextBox();
            this.txtSoThuTuNguon = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtPhanHe = new IFS2008_Controls.IFS2008_TextBox();
            this.txtNhomBieuNguon = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.txtTenBieuNguon = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label3 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_GroupBox2 = new IFS2008_Controls.IFS2008_GroupBox();
            this.cboPhanHe = new IFS2008_Controls.IFS2008_ComboBox();
            this.cboNhomBieu = new IFS2008_Controls.IFS2008_ComboBox();
            this.txtMaBieu = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.txtMauSo = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label8 = new IFS2008_Controls.IFS2008_Label();
            this.txtSoThuTu = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.chkLoaiTienTe = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Label10 = new IFS2008_Controls.IFS2008_Label();
            this.txtTenBieu = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.btnDongY = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnBoQua = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.ifS2008_GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Controls.Add(this.txtMaBieuNguon);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label9);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label7);
            this.ifS2008_GroupBox1.Controls.Add(this.txtMauSoNguon);
            this.ifS2008_GroupBox1.Controls.Add(this.txtSoThuTuNguon);
            this.ifS2008_GroupBox1.Controls.Add(this.txtPhanHe);
            this.ifS2008_GroupBox1.Controls.Add(this.txtNhomBieuNguon);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label2);
            this.ifS2008_GroupBox1.Controls.Add(this.txtTenBieuNguon);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label3);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label1);
            this.ifS2008_GroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ifS2008_GroupBox1.Name = "ifS2008_GroupBox1";
            this.ifS2008_GroupBox1.Size = new System.Drawing.Size(416, 152);
            this.ifS2008_GroupBox1.TabIndex = 0;
            this.ifS2008_GroupBox1.TabStop = false;
            this.ifS2008_GroupBox1.Text = "Copy từ biểu";
            // 
            // txtMaBieuNguon
            // 
            this.txtMaBieuNguon.app1 = null;
            this.txtMaBieuNguon.booAlowSendTabByKeyArrow = true;
            this.txtMaBieuNguon.currHeight = 0;
            this.txtMaBieuNguon.currWidth = 0;
            this.txtMaBieuNguon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaBieuNguon.FormName = "";
            this.txtMaBieuNguon.isUpper = false;
            this.txtMaBieuNguon.keyName = "F3";
            this.txtMaBieuNguon.keyNameOpenForm = "F10";
            this.txtMaBieuNguon.keyPressActive = true;
            this.txtMaBieuNguon.Location = new System.Drawing.Point(78, 45);
            this.txtMaBieuNguon.MaxLength = 200;
            this.txtMaBieuNguon.Name = "txtMaBieuNguon";
            this.txtMaBieuNguon.NewFont = null;
            this.txtMaBieuNguon.NewSize = 0F;
            this.txtMaBieuNguon.onlyInputNumber = false;
            this.txtMaBieuNguon.ReadOnly = true;
            this.txtMaBieuNguon.Size = new System.Drawing.Size(159, 20);
            this.txtMaBieuNguon.strToolTip = null;
            this.txtMaBieuNguon.TabIndex = 1;
            // 
            // ifS2008_Label9
            // 
            this.ifS2008_Label9.app1 = null;
            this.ifS2008_Label9.AutoSize = true;
            this.ifS2008_Label9.currHeight = 0;
            this.ifS2008_Label9.currWidth = 0;
            this.ifS2008_Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label9.Location = new System.Drawing.Point(7, 48);
            this.ifS2008_Label9.Name = "ifS2008_Label9";
            this.ifS2008_Label9.NewFont = null;
            this.ifS2008_Label9.NewSize = 0F;
            this.ifS2008_Label9.Size = new System.Drawing.Size(45, 13);
            this.ifS2008_Label9.TabIndex = 104;
            this.ifS2008_Label9.Text = "Mã biểu";
            // 
            // ifS2008_Label7
            // 
            this.ifS2008_Label7.app1 = null;
            this.ifS2008_Label7.AutoSize = true;
            this.ifS2008_Label7.currHeight = 0;
            this.ifS2008_Label7.currWidth = 0;
            this.ifS2008_Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label7.Location = new System.Drawing.Point(7, 128);
            this.ifS2008_Label7.Name = "ifS2008_Label7";
            this.ifS2008_Label7.NewFont = null;
            this.ifS2008_Label7.NewSize = 0F;
            this.ifS2008_Label7.Size = new System.Drawing.Size(50, 13);
            this.ifS2008_Label7.TabIndex = 11;
            this.ifS2008_Label7.Text = "Số thứ tự";
            // 
            // txtMauSoNguon
            // 
            this.txtMauSoNguon.app1 = null;
            this.txtMauSoNguon.booAlowSendTabByKeyArrow = true;
            this.txtMauSoNguon.currHeight = 0;
            this.txtMauSoNguon.currWidth = 0;
            this.txtMauSoNguon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMauSoNguon.FormName = "";
            this.txtMauSoNguon.isUpper = false;
            this.txtMauSoNguon.keyName = "F3";
            this.txtMauSoNguon.keyNameOpenForm = "F10";
            this.txtMauSoNguon.keyPressActive = true;
            this.txtMauSoNguon.Location = new System.Drawing.Point(243, 45);
            this.txtMauSoNguon.MaxLength = 200;
            this.txtMauSoNguon.Name = "txtMauSoNguon";
            this.txtMauSoNguon.NewFont = null;
            this.txtMauSoNguon.NewSize = 0F;
            this.txtMauSoNguon.onlyInputNumber = false;
            this.txtMauSoNguon.ReadOnly = true;
            this.txtMauSoNguon.Size = new System.Drawing.Size(166, 20);
            this.txtMauSoNguon.strToolTip = null;
            this.txtMauSoNguon.TabIndex = 2;
            // 
            // txtSoThuTuNguon
            // 
            this.txtSoThuTuNguon._AllowCelling = false;
            this.txtSoThuTuNguon._blAlowWrite = false;
            this.txtSoThuTuNguon._DecimalSeperate = '.';
            this.txtSoThuTuNguon._GroupSeperate = ' ';
            this.txtSoThuTuNguon._IsDecimal = false;
            this.txtSoThuTuNguon._MaxLength = ((IFS2008_Controls.OverDecimal)(17));
            this.txtSoThuTuNguon._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)(0));
            this.txtSoThuTuNguon._NumOfGroup = ((IFS2008_Controls.NumofGroup)(3));
            this.txtSoThuTuNguon._SetPathFileConfig = "confnb.resx";
            this.txtSoThuTuNguon.AllowSoAm = false;
            this.txtSoThuTuNguon.app1 = null;
            this.txtSoThuTuNguon.booAlowSendTabByKeyArrow = true;
            this.txtSoThuTuNguon.currHeight = 0;
            this.txtSoThuTuNguon.currWidth = 0;
            this.txtSoThuTuNguon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoThuTuNguon.FormName = "";
            this.txtSoThuTuNguon.isUpper = false;
            this.txtSoThuTuNguon.keyName = "F3";
            this.txtSoThuTuNguon.keyNameOpenForm = "F10";
            this.txtSoThuTuNguon.keyPressActive = true;
            this.txtSoThuTuNguon.Location = new System.Drawing.Point(78, 123);
            this.txtSoThuTuNguon.Name = "txtSoThuTuNguon";
            this.txtSoThuTuNguon.NewFont = null;
            this.txtSoThuTuNguon.NewSize = 0;
            this.txtSoThuTuNguon.onlyInputNumber = false;
            this.txtSoThuTuNguon.ReadOnly = true;
            this.txtSoThuTuNguon.Size = new System.Drawing.Size(61, 21);
            this.txtSoThuTuNguon.strToolTip = null;
            this.txtSoThuTuNguon.TabIndex = 5;
            this.txtSoThuTuNguon.Text = "0";
            this.txtSoThuTuNguon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoThuTuNguon.Value = 0;
            // 
            // txtPhanHe
            // 
            this.txtPhanHe.app1 = null;
            this.txtPhanHe.booAlowSendTabByKeyArrow = true;
            this.txtPhanHe.currHeight = 0;
            this.txtPhanHe.currWidth = 0;
            this.txtPhanHe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhanHe.FormName = "";
            this.txtPhanHe.isUpper = false;
            this.txtPhanHe.keyName = "F3";
            this.txtPhanHe.keyNameOpenForm = "F10";
            this.txtPhanHe.keyPressActive = true;
            this.txtPhanHe.Location = new System.Drawing.Point(78, 97);
            this.txtPhanHe.Name = "txtPhanHe";
            this.txtPhanHe.NewFont = null;
            this.txtPhanHe.NewSize = 0F;
            this.txtPhanHe.onlyInputNumber = false;
            this.txtPhanHe.ReadOnly = true;
            this.txtPhanHe.Size = new System.Drawing.Size(331, 20);
            this.txtPhanHe.strToolTip = null;
            this.txtPhanHe.TabIndex = 4;
            // 
            // txtNhomBieuNguon
            // 
            this.txtNhomBieuNguon.app1 = null;
            this.txtNhomBieuNguon.booAlowSendTabByKeyArrow = true;
            this.txtNhomBieuNguon.currHeight = 0;
            this.txtNhomBieuNguon.currWidth = 0;
            this.txtNhomBieuNguon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNhomBieuNguon.FormName = "";
            this.txtNhomBieuNguon.isUpper = false;
            this.txtNhomBieuNguon.keyName = "F3";
            this.txtNhomBieuNguon.keyNameOpenForm = "F10";
            this.txtNhomBieuNguon.keyPressActive = true;
            this.txtNhomBieuNguon.Location = new System.Drawing.Point(78, 71);
            this.txtNhomBieuNguon.Name = "txtNhomBieuNguon";
            this.txtNhomBieuNguon.NewFont = null;
            this.txtNhomBieuNguon.NewSize = 0F;
            this.txtNhomBieuNguon.onlyInputNumber = false;
            this.txtNhomBieuNguon.ReadOnly = true;
            this.txtNhomBieuNguon.Size = new System.Drawing.Size(331, 20);
            this.txtNhomBieuNguon.strToolTip = null;
            this.txtNhomBieuNguon.TabIndex = 3;
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(7, 100);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(47, 13);
            this.ifS2008_Label2.TabIndex = 2;
            this.ifS2008_Label2.Text = "Phân hệ";
            // 
            // txtTenBieuNguon
            // 
            this.txtTenBieuNguon.app1 = null;
            this.txtTenBieuNguon.booAlowSendTabByKeyArrow = true;
            this.txtTenBieuNguon.currHeight = 0;
            this.txtTenBieuNguon.currWidth = 0;
            this.txtTenBieuNguon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenBieuNguon.FormName = "";
            this.txtTenBieuNguon.isUpper = false;
            this.txtTenBieuNguon.keyName = "F3";
            this.txtTenBieuNguon.keyNameOpenForm = "F10";
            this.txtTenBieuNguon.keyPressActive = true;
            this.txtTenBieuNguon.Location = new System.Drawing.Point(78, 19);
            this.txtTenBieuNguon.Name = "txtTenBieuNguon";
            this.txtTenBieuNguon.NewFont = null;
            this.txtTenBieuNguon.NewSize = 0F;
            this.txtTenBieuNguon.onlyInputNumber = false;
            this.txtTenBieuNguon.ReadOnly = true;
            this.txtTenBieuNguon.Size = new System.Drawing.Size(331, 20);
            this.txtTenBieuNguon.strToolTip = null;
            this.txtTenBieuNguon.TabIndex = 0;
            // 
            // ifS2008_Label3
            // 
            this.ifS2008_Label3.app1 = null;
            this.ifS2008_Label3.AutoSize = true;
            this.ifS2008_Label3.currHeight = 0;
            this.ifS2008_Label3.currWidth = 0;
            this.ifS2008_Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label3.Location = new System.Drawing.Point(7, 74);
            this.ifS2008_Label3.Name = "ifS2008_Label3";
            this.ifS2008_Label3.NewFont = null;
            this.ifS2008_Label3.NewSize = 0F;
            this.ifS2008_Label3.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label3.TabIndex = 2;
            this.ifS2008_Label3.Text = "Nhóm biểu";
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(7, 22);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(49, 13);
            this.ifS2008_Label1.TabIndex = 0;
            this.ifS2008_Label1.Text = "Tên biểu";
            // 
            // ifS2008_GroupBox2
            // 
            this.ifS2008_GroupBox2.Controls.Add(this.cboPhanHe);
            this.ifS2008_GroupBox2.Controls.Add(this.cboNhomBieu);
            this.ifS2008_GroupBox2.Controls.Add(this.txtMaBieu);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label5);
            this.ifS2008_GroupBox2.Controls.Add(this.txtMauSo);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label8);
            this.ifS2008_GroupBox2.Controls.Add(this.txtSoThuTu);
            this.ifS2008_GroupBox2.Controls.Add(this.chkLoaiTienTe);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label10);
            this.ifS2008_GroupBox2.Controls.Add(this.txtTenBieu);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label6);
            this.ifS2008_GroupBox2.Controls.Add(this.ifS2008_Label4);
            this.ifS2008_GroupBox2.Location = new System.Drawing.Point(12, 170);
            this.ifS2008_GroupBox2.Name = "ifS2008_GroupBox2";
            this.ifS2008_GroupBox2.Size = new System.Drawing.Size(416, 177);
            this.ifS2008_GroupBox2.TabIndex = 1;
            this.ifS2008_GroupBox2.TabStop = false;
            this.ifS2008_GroupBox2.Text = "Copy sang biểu";
            // 
            // cboPhanHe
            // 
            this.cboPhanHe.Enabled = false;
            this.cboPhanHe.FormattingEnabled = true;
            this.cboPhanHe.keyPressActive = true;
            this.cboPhanHe.Location = new System.Drawing.Point(78, 99);
            this.cboPhanHe.Name = "cboPhanHe";
            this.cboPhanHe.Size = new System.Drawing.Size(331, 21);
            this.cboPhanHe.Sorted = true;
            this.cboPhanHe.TabIndex = 4;
            // 
            // cboNhomBieu
            // 
            this.cboNhomBieu.FormattingEnabled = true;
            this.cboNhomBieu.keyPressActive = true;
            this.cboNhomBieu.Location = new System.Drawing.Point(78, 72);
            this.cboNhomBieu.Name = "cboNhomBieu";
            this.cboNhomBieu.Size = new System.Drawing.Size(331, 21);
            this.cboNhomBieu.Sorted = true;
            this.cboNhomBieu.TabIndex = 3;
            // 
            // txtMaBieu
            // 
            this.txtMaBieu.app1 = null;
            this.txtMaBieu.booAlowSendTabByKeyArrow = true;
            this.txtMaBieu.currHeight = 0;
            this.txtMaBieu.currWidth = 0;
            this.txtMaBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaBieu.FormName = "";
            this.txtMaBieu.isUpper = false;
            this.txtMaBieu.keyName = "F3";
            this.txtMaBieu.keyNameOpenForm = "F10";
            this.txtMaBieu.keyPressActive = true;
            this.txtMaBieu.Location = new System.Drawing.Point(78, 46);
            this.txtMaBieu.MaxLength = 200;
            this.txtMaBieu.Name = "txtMaBieu";
            this.txtMaBieu.NewFont = null;
            this.txtMaBieu.NewSize = 0F;
            this.txtMaBieu.onlyInputNumber = false;
            this.txtMaBieu.Size = new System.Drawing.Size(159, 20);
            this.txtMaBieu.strToolTip = null;
            this.txtMaBieu.TabIndex = 1;
            this.txtMaBieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaBieu_KeyPress);
            this.txtMaBieu.TextChanged += new System.EventHandler(this.txtMaBieu_TextChanged);
            // 
            // ifS2008_Label5
            // 
            this.ifS2008_Label5.app1 = null;
            this.ifS2008_Label5.AutoSize = true;
            this.ifS2008_Label5.currHeight = 0;
            this.ifS2008_Label5.currWidth = 0;
            this.ifS2008_Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label5.Location = new System.Drawing.Point(10, 49);
            this.ifS2008_Label5.Name = "ifS2008_Label5";
            this.ifS2008_Label5.NewFont = null;
            this.ifS2008_Label5.NewSize = 0F;
            this.ifS2008_Label5.Size = new System.Drawing.Size(45, 13);
            this.ifS2008_Label5.TabIndex = 14;
            this.ifS2008_Label5.Text = "Mã biểu";
            // 
            // txtMauSo
            // 
            this.txtMauSo.app1 = null;
            this.txtMauSo.booAlowSendTabByKeyArrow = true;
            this.txtMauSo.currHeight = 0;
            this.txtMauSo.currWidth = 0;
            this.txtMauSo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMauSo.FormName = "";
            this.txtMauSo.isUpper = false;
            this.txtMauSo.keyName = "F3";
            this.txtMauSo.keyNameOpenForm = "F10";
            this.txtMauSo.keyPressActive = true;
            this.txtMauSo.Location = new System.Drawing.Point(243, 46);
            this.txtMauSo.MaxLength = 200;
            this.txtMauSo.Name = "txtMauSo";
            this.txtMauSo.NewFont = null;
            this.txtMauSo.NewSize = 0F;
            this.txtMauSo.onlyInputNumber = false;
            this.txtMauSo.Size = new System.Drawing.Size(166, 20);
            this.txtMauSo.strToolTip = null;
            this.txtMauSo.TabIndex = 2;
            // 
            // ifS2008_Label8
            // 
            this.ifS2008_Label8.app1 = null;
            this.ifS2008_Label8.AutoSize = true;
            this.ifS2008_Label8.currHeight = 0;
            this.ifS2008_Label8.currWidth = 0;
            this.ifS2008_Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label8.Location = new System.Drawing.Point(10, 131);
            this.ifS2008_Label8.Name = "ifS2008_Label8";
            this.ifS2008_Label8.NewFont = null;
            this.ifS2008_Label8.NewSize = 0F;
            this.ifS2008_Label8.Size = new System.Drawing.Size(50, 13);
            this.ifS2008_Label8.TabIndex = 11;
            this.ifS2008_Label8.Text = "Số thứ tự";
            // 
            // txtSoThuTu
            // 
            this.txtSoThuTu._AllowCelling = false;
            this.txtSoThuTu._blAlowWrite = false;
            this.txtSoThuTu._DecimalSeperate = '.';
            this.txtSoThuTu._GroupSeperate = ' ';
            this.txtSoThuTu._IsDecimal = false;
            this.txtSoThuTu._MaxLength = ((IFS2008_Controls.OverDecimal)(17));
            this.txtSoThuTu._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)(0));
            this.txtSoThuTu._NumOfGroup = ((IFS2008_Controls.NumofGroup)(3));
            this.txtSoThuTu._SetPathFileConfig = "confnb.resx";
            this.txtSoThuTu.AllowSoAm = false;
            this.txtSoThuTu.app1 = null;
            this.txtSoThuTu.booAlowSendTabByKeyArrow = true;
            this.txtSoThuTu.currHeight = 0;
            this.txtSoThuTu.currWidth = 0;
            this.txtSoThuTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoThuTu.FormName = "";
            this.txtSoThuTu.isUpper = false;
            this.txtSoThuTu.keyName = "F3";
            this.txtSoThuTu.keyNameOpenForm = "F10";
            this.txtSoThuTu.keyPressActive = true;
            this.txtSoThuTu.Location = new System.Drawing.Point(78, 126);
            this.txtSoThuTu.MaxLength = 100;
            this.txtSoThuTu.Name = "txtSoThuTu";
            this.txtSoThuTu.NewFont = null;
            this.txtSoThuTu.NewSize = 0;
            this.txtSoThuTu.onlyInputNumber = false;
            this.txtSoThuTu.Size = new System.Drawing.Size(61, 21);
            this.txtSoThuTu.strToolTip = null;
            this.txtSoThuTu.TabIndex = 5;
            this.txtSoThuTu.Text = "0";
            this.txtSoThuTu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoThuTu.Value = 0;
            // 
            // chkLoaiTienTe
            // 
            this.chkLoaiTienTe.AutoSize = true;
            this.chkLoaiTienTe.keyPressActive = true;
            this.chkLoaiTienTe.Location = new System.Drawing.Point(10, 153);
            this.chkLoaiTienTe.Name = "chkLoaiTienTe";
            this.chkLoaiTienTe.Size = new System.Drawing.Size(216, 17);
            this.chkLoaiTienTe.TabIndex = 6;
            this.chkLoaiTienTe.Text = "Cho phép được lựa chọn các loại tiền tệ";
            this.chkLoaiTienTe.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Label10
            // 
            this.ifS2008_Label10.app1 = null;
            this.ifS2008_Label10.AutoSize = true;
            this.ifS2008_Label10.currHeight = 0;
            this.ifS2008_Label10.currWidth = 0;
            this.ifS2008_Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label10.Location = new System.Drawing.Point(10, 102);
            this.ifS2008_Label10.Name = "ifS2008_Label10";
            this.ifS2008_Label10.NewFont = null;
            this.ifS2008_Label10.NewSize = 0F;
            this.ifS2008_Label10.Size = new System.Drawing.Size(47, 13);
            this.ifS2008_Label10.TabIndex = 2;
            this.ifS2008_Label10.Text = "Phân hệ";
            // 
            // txtTenBieu
            // 
            this.txtTenBieu.app1 = null;
            this.txtTenBieu.booAlowSendTabByKeyArrow = true;
            this.txtTenBieu.currHeight = 0;
            this.txtTenBieu.currWidth = 0;
            this.txtTenBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenBieu.FormName = "";
            this.txtTenBieu.isUpper = false;
            this.txtTenBieu.keyName = "F3";
            this.txtTenBieu.keyNameOpenForm = "F10";
            this.txtTenBieu.keyPressActive = true;
            this.txtTenBieu.Location = new System.Drawing.Point(78, 20);
            this.txtTenBieu.MaxLength = 200;
            this.txtTenBieu.Name = "txtTenBieu";
            this.txtTenBieu.NewFont = null;
            this.txtTenBieu.NewSize = 0F;
            this.txtTenBieu.onlyInputNumber = false;
            this.txtTenBieu.Size = new System.Drawing.Size(331, 20);
            this.txtTenBieu.strToolTip = null;
            this.txtTenBieu.TabIndex = 0;
            // 
            // ifS2008_Label6
            // 
            this.ifS2008_Label6.app1 = null;
            this.ifS2008_Label6.AutoSize = true;
            this.ifS2008_Label6.currHeight = 0;
            this.ifS2008_Label6.currWidth = 0;
            this.ifS2008_Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label6.Location = new System.Drawing.Point(10, 75);
            this.ifS2008_Label6.Name = "ifS2008_Label6";
            this.ifS2008_Label6.NewFont = null;
            this.ifS2008_Label6.NewSize = 0F;
            this.ifS2008_Label6.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label6.TabIndex = 2;
            this.ifS2008_Label6.Text = "Nhóm biểu";
            // 
            // ifS2008_Label4
            // 
            this.ifS2008_Label4.app1 = null;
            this.ifS2008_Label4.AutoSize = true;
            this.ifS2008_Label4.currHeight = 0;
            this.ifS2008_Label4.currWidth = 0;
            this.ifS2008_Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label4.Location = new System.Drawing.Point(10, 23);
            this.ifS2008_Label4.Name = "ifS2008_Label4";
            this.ifS2008_Label4.NewFont = null;
            this.ifS2008_Label4.NewSize = 0F;
            this.ifS2008_Label4.Size = new System.Drawing.Size(49, 13);
            this.ifS2008_Label4.TabIndex = 0;
            this.ifS2008_Label4.Text = "Tên biểu";
            // 
            // btnDongY
            // 
            this.btnDongY.app1 = null;
            this.btnDongY.currHeight = 0;
            this.btnDongY.currWidth = 0;
            this.btnDongY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDongY.Location = new System.Drawing.Point(434, 12);
            this.btnDongY.Name = "btnDongY";
            this.btnDongY.NewFont = null;
            this.btnDongY.NewSize = 0F;
            this.btnDongY.Size = new System.Drawing.Size(75, 23);
            this.btnDongY.TabIndex = 2;
            this.btnDongY.Text = "Đồ&ng ý";
            this.btnDongY.UseVisualStyleBackColor = true;
            this.btnDongY.Click += new System.EventHandler(this.btnDongY_Click);
            // 
            // btnBoQua
            // 
            this.btnBoQua.app1 = null;
            this.btnBoQua.currHeight = 0;
            this.btnBoQua.currWidth = 0;
            this.btnBoQua.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBoQua.Location = new System.Drawing.Point(434, 39);
            this.btnBoQua.Name = "btnBoQua";
            this.btnBoQua.NewFont = null;
            this.btnBoQua.NewSize = 0F;
            this.btnBoQua.Size = new System.Drawing.Size(75, 23);
            this.btnBoQua.TabIndex = 3;
            this.btnBoQua.Text = "&Bỏ qua";
            this.btnBoQua.UseVisualStyleBackColor = true;
            this.btnBoQua.Click += new System.EventHandler(this.btnBoQua_Click);
            // 
            // frmDM_BAOCAO_SaoChep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 357);
            this.Controls.Add(this.btnBoQua);
            this.Controls.Add(this.btnDongY);
            this.Controls.Add(this.ifS2008_GroupBox2);
            this.Controls.Add(this.ifS2008_GroupBox1);
            this.Name = "frmDM_BAOCAO_SaoChep";
            this.Text = "frmDM_BAOCAO_SaoChep";
            this.Load += new System.EventHandler(this.frmDM_BAOCAO_SaoChep_Load);
            this.ifS2008_GroupBox1.ResumeLayout(false);
            this.ifS2008_GroupBox1.PerformLayout();
            this.ifS2008_GroupBox2.ResumeLayout(false);
            this.ifS2008_GroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
