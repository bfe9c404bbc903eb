/*
 * Lets the user build a new report group. A combo of existing groups (DM_BAOCAO rows with an empty
 * MA_BIEU) filters the left list of reports, and the user moves reports into the right list.
 * Saving inserts one group row and re-parents each chosen report under it. The insert goes through
 * GetHtbDM_BAOCAO, which fixes the new KEY in maBieuMoi and the group level in _Level, and the
 * re-parenting step then reads both. Every database write is repeated in the caller-supplied table
 * passed through dtDM_BAOCAO, so that table must be set before saving.
 */
using IFS2008_Controls;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicReport
{
    public class frmDM_BAOCAO_Nhom : frmDReport_Parent
    {
        /// <summary>
        /// Key of the row the group is created under, supplied through ParentBC; it may be replaced
        /// by that row's own parent during save.
        /// </summary>
        private string _Parent = "";
        /// <summary>
        /// KEY generated for the inserted group, read later when the chosen reports are
        /// re-parented.
        /// </summary>
        private string maBieuMoi;
        /// <summary>
        /// LEVEL given to the new group; each moved report gets this value plus one.
        /// </summary>
        private int _Level = 0;
        private DataTable _dtDM_BAOCAO;
        /// <summary>
        /// Rows are added and edited here in step with the database, so the table must hold a row
        /// for every report moved, since UpdateRowToDataTableDM_BaoCao takes the first match by
        /// KEY.
        /// </summary>
        public DataTable dtDM_BAOCAO
        {
            set
            {
                _dtDM_BAOCAO = value;
            }
        }
        public string ParentBC
        {
            set { _Parent = value; }
        }

        public frmDM_BAOCAO_Nhom()
        {
            this.InitializeComponent();
            this.Text = "Tao nhom bao cao";
        }

        private void frmGroupBaoCao_Load(object sender, EventArgs e)
        {
            BindCboNhomBieu();

            listBieu2.DisplayMember = "TEN_BIEU";
            listBieu2.ValueMember = "KEY";
        }

        private void BindCboNhomBieu()
        {
            // Groups are the rows with no MA_BIEU. A blank first row is inserted ahead of them,
            // and its KEY is left unset.
            string sql = @"SELECT ""KEY"", ""PARENT"", ""LEVEL"", ""MA_BIEU"", ""TEN_BIEU"", ""TITLE"" FROM ""DM_BAOCAO"" where ""MA_BIEU"" is null or ""MA_BIEU"" = ''";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            DataRow row = dt.NewRow();
            row["TEN_BIEU"] = "Tất cả";

            dt.Rows.InsertAt(row, 0);
            cboNhomBieu.DataSource = dt;
            cboNhomBieu.DisplayMember = "TEN_BIEU";
            cboNhomBieu.ValueMember = "KEY";
        }

        private void BindListBieu1()
        {
            string sql = @"SELECT ""KEY"", ""PARENT"", ""LEVEL"", ""MA_BIEU"", ""TEN_BIEU"", ""TITLE"" FROM ""DM_BAOCAO"" where (""MA_BIEU"" <> null or ""MA_BIEU"" <> '') ";
            // Selecting the blank combo row gives an unset KEY, which becomes an empty string
            // here, so no PARENT filter is added and every report is listed.
            if (cboNhomBieu.SelectedValue.ToString().Length > 0)
            {
                // Otherwise only reports whose PARENT equals the selected group's KEY are shown.
                sql += "AND \"PARENT\" = '" + EscapeSql(cboNhomBieu.SelectedValue.ToString()) + "'";
            }
            
            DataTable dt = m_getData.GetDataTableBySql(sql);

            listBieu1.DataSource = dt;
            listBieu1.DisplayMember = "TEN_BIEU";
            listBieu1.ValueMember = "KEY";
        }

        private void cboNhomBieu_SelectedValueChanged(object sender, EventArgs e)
        {
            BindListBieu1();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both checks return before any database write.
            if (txtTenNhomBieu.Text.Trim().Length == 0)
            {
                alert.showDialog("Bạn hãy nhập Tên nhóm biểu.", alertStyle.warning);
                return;
            }
            if (listBieu2.Items.Count == 0)
            {
                alert.showDialog("Không có biểu để nhóm. Bạn hãy chọn biểu.", alertStyle.warning);
                return;
            }
            // The insert must run first because it sets maBieuMoi and _Level, which the update
            // step reads. On any failure the exception goes to the handler and the form stays
            // open.
            try
            {
                DM_BAOCAO_Insert();
                DM_BAOCAO_Update();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return;
            }

            alert.showDialog("Thành công", alertStyle.success);
            this.Close();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnChon_Click(object sender, EventArgs e)
        {
            if (listBieu1.SelectedItems.Count == 0)
                return;

            // Rows are added as DataRowView objects to the unbound right list. A row whose KEY is
            // already there is skipped, so choosing the same report twice adds it only once.
            foreach (var item in listBieu1.SelectedItems)
            {
                DataRowView drview = item as DataRowView;
                bool exists = false;
                foreach (var item2 in listBieu2.Items)
                {
                    DataRowView drview2 = item2 as DataRowView;
                    if (drview2["KEY"].ToString() == drview["KEY"].ToString())
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                    listBieu2.Items.Add(drview);
            }
        }

        private void btnHuy_Click(object sender, EventArgs e)
        {
            // Walks backwards because each removal shrinks SelectedItems.
            for (int index = listBieu2.SelectedItems.Count - 1; index >= 0; index--)
            {
                listBieu2.Items.Remove(listBieu2.SelectedItems[index]);
            }
        }

        #region Ham Insert Du Lieu

        void DM_BAOCAO_Insert()
        {
            string table = "DM_BAOCAO";
            Hashtable htb = GetHtbDM_BAOCAO();
            try
            {
                m_updateData.Insert(table, htb);
                // The local table gets the row only after the database insert has succeeded.
                AddRowToDataTableDM_BaoCao(htb);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void DM_BAOCAO_Update()
        {
            foreach (var item in listBieu2.Items)
            {
                DataRowView dr = item as DataRowView;
                DM_BAOCAO_UpdateParent(dr["KEY"].ToString(), maBieuMoi);
            }
        }
        void DM_BAOCAO_UpdateParent(string key, string parent)
        {
            // Each report's LEVEL becomes _Level + 1; for example, a group placed at level 2 gives
            // its reports level 3.
            string sql = @"update ""DM_BAOCAO"" set   ""PARENT"" = '" + EscapeSql(parent) + @"',   ""LEVEL"" = '" + (_Level + 1).ToString() + @"' where ""KEY"" = '" + EscapeSql(key) + @"'";
            try
            {
                m_updateData.UpdateBySql(sql);
                UpdateRowToDataTableDM_BaoCao(key, parent);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        Hashtable GetHtbDM_BAOCAO()
        {
            // A non-empty MA_BIEU means the given key is a report rather than a group, so the new
            // group is placed under that report's parent instead.
            if (GetMaBieuByKey(_Parent).Length > 0)
            {
                _Parent = GetParentBieuByKey(_Parent);
            }
            // An empty _Parent (root) gives level 1; a parent stored at LEVEL 1 gives level 2.
            _Level = GetLevelBieuByParent(_Parent) + 1;

            Hashtable htb = new Hashtable();
            maBieuMoi = CreateKEY();
            htb.Add("KEY", maBieuMoi);
            htb.Add("MA_BIEU", "");
            htb.Add("TEN_BIEU", txtTenNhomBieu.Text);
            htb.Add("PARENT", _Parent);
            htb.Add("LEVEL", _Level);
            return htb;
        }

        void AddRowToDataTableDM_BaoCao(Hashtable htb)
        {
            DataRow row = _dtDM_BAOCAO.NewRow();
            row["KEY"] = htb["KEY"];
            row["MA_BIEU"] = htb["MA_BIEU"];
            row["PARENT"] = htb["PARENT"];
            row["LEVEL"] = htb["LEVEL"];
            // New groups start visible, with sort index 0.
            row["HIDDEN"] = false;
            row["TEN_BIEU"] = htb["TEN_BIEU"]; ;
            row["SORTINDEX"] = 0;
            _dtDM_BAOCAO.Rows.Add(row);
        }
        void UpdateRowToDataTableDM_BaoCao(string key, string parent)
        {
            // Quotes in the key are doubled for the filter expression. The first match is used, so
            // a key missing from the table throws here.
            DataRow row = _dtDM_BAOCAO.Select("KEY = '" + (key == null ? key : key.Replace("'", "''")) + "'")[0];
            row["PARENT"] = parent;
            row["LEVEL"] = _Level + 1;
        }

        #region new key
        string CreateKEY()
        {
            // The first candidate comes from 0 to 9,999,999. Retries draw from the full
            // non-negative int range until IsExits finds no row with that KEY.
            Random rd = new Random();
            int key = rd.Next(10000000);
            bool exits = IsExits("DM_BAOCAO", "KEY", "", key.ToString(), false);
            while (exits)
            {
                key = rd.Next();
                exits = IsExits("DM_BAOCAO", "KEY", "", key.ToString(), false);
            }
            return key.ToString();
        }
        #endregion

        #region Get Data

        /// <summary>
        /// An empty parent stands for the root and returns 0 without a query.
        /// </summary>
        int GetLevelBieuByParent(string parent)
        {
            if (parent.Length == 0)
                return 0;
            string sql = @"select ""LEVEL"" from ""DM_BAOCAO"" where ""KEY"" = '" + EscapeSql(parent) + @"'";
            return m_getData.GetDataAsInt(sql);
        }
        string GetParentBieuByKey(string key)
        {
            string sql = @"select ""PARENT"" from ""DM_BAOCAO"" where ""KEY"" = '" + EscapeSql(key) + @"'";
            return m_getData.GetDataAsString(sql);
        }
        string GetMaBieuByKey(string key)
        {
            string sql = @"select ""MA_BIEU"" from ""DM_BAOCAO"" where ""KEY"" = '" + EscapeSql(key) + @"'";
            return m_getData.GetDataAsString(sql);
        }
        #endregion

        static string EscapeSql(string value)
        {
            // Null is returned unchanged. Otherwise single quotes and backslashes are doubled for
            // use inside quoted SQL literals.
            if (value == null)
                return value;
            return value.Replace("'", "''").Replace("\\", "\\\\");
        }

        /// <summary>
        /// Reports whether columnName already holds newKey. With isUpdate set, the row still
        /// holding oldKey is excluded so that a record can keep its own value. Returns true when
        /// the query yields at least one row.
        /// </summary>
        bool IsExits(string tableName, string columnName, object oldKey, object newKey, bool isUpdate)
        {
            bool exits = false;
            string query = "";

            if (oldKey != null)
                oldKey = oldKey.ToString().Replace("'", "''").Replace("\\", "\\\\"); ;

            newKey = newKey.ToString().Replace("'", "''").Replace("\\", "\\\\"); ;

            if (isUpdate)
                query = @"Select """ + columnName + @""" FROM """ + tableName + @""" WHERE """ + columnName + @""" ='" + newKey + @"' and  """ + columnName + @""" <>'" + oldKey + @"'";
            else
                query = @"Select """ + columnName + @""" FROM """ + tableName + @""" WHERE """ + columnName + @""" ='" + newKey + @"'";

            DataSet ds = m_getData.GetDataSetBySql(query);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                exits = true;

            return exits;

        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label1;
        private IFS2008_Controls.IFS2008_Label ifS2008_Label2;
        private IFS2008_Controls.IFS2008_TextBox txtTenNhomBieu;
        private IFS2008_Controls.IFS2008_ListBox listBieu1;
        private IFS2008_Controls.IFS2008_ListBox listBieu2;
        private IFS2008_Controls.IFS2008_ButtonText btnSave;
        private IFS2008_Controls.IFS2008_ButtonText btnThoat;
        private IFS2008_Controls.IFS2008_ButtonText btnChon;
        private IFS2008_Controls.IFS2008_ButtonText btnHuy;
        private System.Windows.Forms.ComboBox cboNhomBieu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the button clicks, the combo's SelectedValueChanged to the
        /// list refresh, and Load to the group binding. Both lists allow multi-selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.txtTenNhomBieu = new IFS2008_Controls.IFS2008_TextBox();
            this.listBieu1 = new IFS2008_Controls.IFS2008_ListBox();
            this.listBieu2 = new IFS2008_Controls.IFS2008_ListBox();
            this.btnSave = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnThoat = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnChon = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnHuy = new IFS2008_Controls.IFS2008_ButtonText();
            this.cboNhomBieu = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(9, 52);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(58, 13);
            this.ifS2008_Label1.TabIndex = 2;
            this.ifS2008_Label1.Text = "Nhóm biểu";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(315, 52);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(78, 13);
            this.ifS2008_Label2.TabIndex = 3;
            this.ifS2008_Label2.Text = "Tên nhóm biểu";
            // 
            // txtTenNhomBieu
            // 
            this.txtTenNhomBieu.app1 = null;
            this.txtTenNhomBieu.booAlowSendTabByKeyArrow = true;
            this.txtTenNhomBieu.currHeight = 0;
            this.txtTenNhomBieu.currWidth = 0;
            this.txtTenNhomBieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenNhomBieu.FormName = "";
            this.txtTenNhomBieu.isUpper = false;
            this.txtTenNhomBieu.keyName = "F3";
            this.txtTenNhomBieu.keyNameOpenForm = "F10";
            this.txtTenNhomBieu.keyPressActive = true;
            this.txtTenNhomBieu.Location = new System.Drawing.Point(318, 69);
            this.txtTenNhomBieu.MaxLength = 200;
            this.txtTenNhomBieu.Name = "txtTenNhomBieu";
            this.txtTenNhomBieu.NewFont = null;
            this.txtTenNhomBieu.NewSize = 0F;
            this.txtTenNhomBieu.onlyInputNumber = false;
            this.txtTenNhomBieu.Size = new System.Drawing.Size(257, 20);
            this.txtTenNhomBieu.strToolTip = null;
            this.txtTenNhomBieu.TabIndex = 5;
            // 
            // listBieu1
            // 
            this.listBieu1.FormattingEnabled = true;
            this.listBieu1.Location = new System.Drawing.Point(12, 95);
            this.listBieu1.Name = "listBieu1";
            this.listBieu1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBieu1.Size = new System.Drawing.Size(256, 329);
            this.listBieu1.TabIndex = 1;
            // 
            // listBieu2
            // 
            this.listBieu2.FormattingEnabled = true;
            this.listBieu2.Location = new System.Drawing.Point(317, 95);
            this.listBieu2.Name = "listBieu2";
            this.listBieu2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBieu2.Size = new System.Drawing.Size(257, 329);
            this.listBieu2.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(12, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 100;
            this.btnSave.Text = "&Ghi lại";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.app1 = null;
            this.btnThoat.currHeight = 0;
            this.btnThoat.currWidth = 0;
            this.btnThoat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThoat.Location = new System.Drawing.Point(93, 12);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.NewFont = null;
            this.btnThoat.NewSize = 0F;
            this.btnThoat.Size = new System.Drawing.Size(75, 23);
            this.btnThoat.TabIndex = 101;
            this.btnThoat.Text = "&Thoát ra";
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnChon
            // 
            this.btnChon.app1 = null;
            this.btnChon.currHeight = 0;
            this.btnChon.currWidth = 0;
            this.btnChon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChon.Location = new System.Drawing.Point(274, 201);
            this.btnChon.Name = "btnChon";
            this.btnChon.NewFont = null;
            this.btnChon.NewSize = 0F;
            this.btnChon.Size = new System.Drawing.Size(37, 23);
            this.btnChon.TabIndex = 3;
            this.btnChon.Text = ">>";
            this.btnChon.UseVisualStyleBackColor = true;
            this.btnChon.Click += new System.EventHandler(this.btnChon_Click);
            // 
            // btnHuy
            // 
            this.btnHuy.app1 = null;
            this.btnHuy.currHeight = 0;
            this.btnHuy.currWidth = 0;
            this.btnHuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHuy.Location = new System.Drawing.Point(274, 230);
            this.btnHuy.Name = "btnHuy";
            this.btnHuy.NewFont = null;
            this.btnHuy.NewSize = 0F;
            this.btnHuy.Size = new System.Drawing.Size(37, 23);
            this.btnHuy.TabIndex = 4;
            this.btnHuy.Text = "<<";
            this.btnHuy.UseVisualStyleBackColor = true;
            this.btnHuy.Click += new System.EventHandler(this.btnHuy_Click);
            // 
            // cboNhomBieu
            // 
            this.cboNhomBieu.FormattingEnabled = true;
            this.cboNhomBieu.Location = new System.Drawing.Point(12, 69);
            this.cboNhomBieu.Name = "cboNhomBieu";
            this.cboNhomBieu.Size = new System.Drawing.Size(256, 21);
            this.cboNhomBieu.TabIndex = 0;
            this.cboNhomBieu.SelectedValueChanged += new System.EventHandler(this.cboNhomBieu_SelectedValueChanged);
            // 
            // frmDM_BAOCAO_Nhom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 438);
            this.Controls.Add(this.cboNhomBieu);
            this.Controls.Add(this.btnHuy);
            this.Controls.Add(this.btnChon);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.listBieu2);
            this.Controls.Add(this.listBieu1);
            this.Controls.Add(this.txtTenNhomBieu);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.ifS2008_Label1);
            this.Name = "frmDM_BAOCAO_Nhom";
            this.Text = "frmDM_BAOCAO_Nhom";
            this.Load += new System.EventHandler(this.frmGroupBaoCao_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
