/*
 * Maintains the LOAIPHIEU table on one form: a grid (panDgr.dgr) lists every row loaded by a
 * SELECT ordered by MA_PHIEU, and a group box of text, date and check controls shows the row under
 * the grid's current cell. Toolbar handlers switch between a browse state and an Add, Edit or Copy
 * state held in strAction, and changeState toggles which buttons and fields are usable. Saving
 * runs KiemTraDuLieu, then CheckPrimaryKey, then Update or Insert. These write hTable through
 * m_updateData and then copy the same values into the grid's dtGoc table. booIsHandle is raised
 * around these programmatic grid changes so dgr_CurrentCellChanged does not treat them as the user
 * leaving unsaved input.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
namespace KETOAN
{
    public class frmLOAIPHIEU : frmCNCT_KT_Parent
    {
        private IFS2008_Controls.IFS2008_ToolStrip_Standard toolbar;
        private IFS2008_Controls.IFS2008_btnGoTo btnGoTo;
        private IFS2008_Controls.IFS2008_panDgr panDgr;

        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__TKDU_CO;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__TKDU_CO;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__MA_PHIEU;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__TEN_PHIEU;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__TEN_PHIEU;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__MA_PHIEU;
        private IFS2008_Controls.IFS2008_GroupBox gbCapNhat;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__NGAY_KT_HIEULUC;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__NGAY_BD_HIEULUC;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__PATH_FILE;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__GHI_CHU;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__MA_PH;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__MA_CTU;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__TKDU_NO;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__TK_CO;
        private IFS2008_Controls.IFS2008_Label lblLOAIPHIEU__TK_NO;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__TKDU_NO;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__TK_CO;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__TK_NO;
        private IFS2008_Controls.IFS2008_CheckBox chkLOAIPHIEU__SU_DUNG;
        private IFS2008_Controls.IFS2008_DateTextBox dtbLOAIPHIEU__NGAY_KT_HIEULUC;
        private IFS2008_Controls.IFS2008_DateTextBox dtbLOAIPHIEU__NGAY_BD_HIEULUC;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__PATH_FILE;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__GHI_CHU;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__MA_PH;
        private IFS2008_Controls.IFS2008_TextBox txtLOAIPHIEU__MA_CTU;
        
        /// <summary>
        /// Table, key column, base query and sort order shared by every load, refresh, key check,
        /// update and delete below; the key column name is also used to look up values in hTable
        /// and dtGoc.
        /// </summary>
        private string strTableName = "LOAIPHIEU";
        private string strPKColumnName = "MA_PHIEU";
        private string strSQLCommand = "SELECT * FROM \"LOAIPHIEU\"";
        private string strSortBy = "\"MA_PHIEU\" ASC";
        /// <summary>
        /// Captured from the form's Text in the constructor, so normalState can restore it after
        /// readyForAction appends the action name.
        /// </summary>
        private string strTitle;
        /// <summary>
        /// Current mode: "" while browsing, or "Add", "Edit" or "Copy" between a toolbar click and
        /// a successful save or cancel; save dispatches on it and dgr_CurrentCellChanged prompts
        /// only when it is non-empty.
        /// </summary>
        private string strAction = "";
        /// <summary>
        /// Column-to-value map rebuilt by addDataToHashtable on each save and passed to
        /// m_updateData; its key entry is then used to reselect the saved row.
        /// </summary>
        private Hashtable hTable;
        /// <summary>
        /// Grid row that was current when editing began, recorded by readyForAction;
        /// dgr_CurrentCellChanged reselects it when a prompted save fails, and it stays -1 until
        /// the first edit.
        /// </summary>
        private int intRowIndex = -1;
        /// <summary>
        /// Key of the row last loaded into the controls as text, used as the WHERE value in Update
        /// and to find the grid row in editDataOnDataGrid, so a changed code still updates the
        /// original record.
        /// </summary>
        private string strPK;
        /// <summary>
        /// True only while this code itself adds, edits or reselects grid rows, making
        /// dgr_CurrentCellChanged skip both its save prompt and its reload of the controls.
        /// </summary>
        private bool booIsHandle;
        private System.ComponentModel.IContainer components;
                 private OpenFileDialog ofdLOAIPHIEU__PATH_FILE;
        private IFS2008_Button btnLOAIPHIEU__MA_CTU;
        private IFS2008_ButtonText btnLOAIPHIEU__PATH_FILE;
         /// <summary>
         /// Links the grid to the go-to button and the edit group box, and sets the grid's key
         /// column index and sort string before any data arrives. Edit, Save, Cancel, Copy and
         /// Delete start disabled because no rows are loaded yet; the toolbar click handlers and
         /// the data load are attached later in frmPHIEU_Load.
         /// </summary>
         public frmLOAIPHIEU()
        {
            InitializeComponent();

            btnGoTo.referDgr(ref panDgr.dgr);
            panDgr.referGb(gbCapNhat);

            panDgr.dgr.intPKColumnIndex = CSupportMethod.getPKColIndex(this.strTableName);
            panDgr.dgr.strSortBy = this.strSortBy;
            
            toolbar.tbbtnEdit.Enabled = false;
            toolbar.tbbtnSave.Enabled = false;
            toolbar.tbbtnCancel.Enabled = false;
            toolbar.tbbtnCopy.Enabled = false;
            toolbar.tbbtnDel.Enabled = false;

            // Read after InitializeComponent has set Text, so the stored title is the designer
            // caption.
            this.strTitle = this.Text;

            //Chọn nút Lưu khi rời GroupBox cập nhật
            gbCapNhat.Leave += new EventHandler(gbCapNhat_Leave);

            this.VisibleChanged += new EventHandler(frmPHIEU_VisibleChanged);

            // These grid events drive the form: cell changes reload the controls or prompt to
            // save, and row additions and removals recompute the Delete, Edit and Copy buttons
            // through enableBntDel.
            panDgr.dgr.CellMouseDown += new DataGridViewCellMouseEventHandler(dgr_CellMouseDown);
            panDgr.dgr.CurrentCellChanged += new EventHandler(dgr_CurrentCellChanged);
            panDgr.dgr.RowsAdded += new DataGridViewRowsAddedEventHandler(dgr_RowsAdded);
            panDgr.dgr.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgr_RowsRemoved);
            
            this.btnLOAIPHIEU__PATH_FILE.Click += new EventHandler(btnLOAIPHIEU__PATH_FILE_Click);
           this.btnLOAIPHIEU__MA_CTU.Click += new EventHandler(btnLOAIPHIEU__MA_CTU_Click);
        }

        /// <summary>
        /// Opens a multi-select lookup over MA_CTU and TEN_CTU of DM_CTUKT, ticks the codes already
        /// in the MA_CTU text box, and receives the user's choice through frm_SelectedIDs.
        /// </summary>
        protected void btnLOAIPHIEU__MA_CTU_Click(object sender, EventArgs e)
        {
            string MA_CTU = "MA_CTU";
            string TEN_CTU = "TEN_CTU";
            String TABLENAME = "DM_CTUKT";
            String sql = String.Format("SELECT \"{0}\", \"{1}\" FROM \"{2}\"", MA_CTU, TEN_CTU, TABLENAME);
            DataTable dt = m_getData.GetDataTableBySql(sql);

            Hashtable HSTT = new Hashtable();
            // A column heading comes from frmParent.m_htHeaderDgr_vi when that entry is non-empty;
            // otherwise the raw column name is shown as the heading.
            if (frmParent.m_htHeaderDgr_vi[MA_CTU].ToString() != "")
            {
                HSTT.Add(MA_CTU, frmParent.m_htHeaderDgr_vi[MA_CTU].ToString());
            }
            else
            {
                HSTT.Add(MA_CTU, MA_CTU);
            }

            if (frmParent.m_htHeaderDgr_vi[TEN_CTU].ToString() != "")
            {
                HSTT.Add(TEN_CTU, frmParent.m_htHeaderDgr_vi[TEN_CTU].ToString());
            }
            else
            {
                HSTT.Add(TEN_CTU, TEN_CTU);
            }

            // Column widths for the lookup grid: 100 for the code and 250 for the name.
            Hashtable htSize1 = new Hashtable();
            htSize1.Add(MA_CTU, 100);
            htSize1.Add(TEN_CTU, 250);            

            frmSearch2 frmsearch = new frmSearch2(dt, HSTT, htSize1, MA_CTU, TEN_CTU);
            frmsearch.m_blShowCheckbox = true;
            // The text box may hold one code or a comma-separated list, as written by
            // frm_SelectedIDs; for example "01,05" becomes the list ["01","05"] and both are
            // pre-ticked. Items are split on commas only, so spaces around them are kept.
            string SQD = txtLOAIPHIEU__MA_CTU.Text.Trim();
            if (SQD != "")
            {
                ArrayList arrSQD = new ArrayList();
                if (SQD.Contains(","))
                {
                    arrSQD.AddRange(SQD.Split(','));
                }
                else
                    arrSQD.Add(SQD);
                frmsearch.SetCheckedValue(arrSQD);
            }
            frmsearch.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
            frmsearch.ShowDialog();
        }

        /// <summary>
        /// Validates input before any database call: the code must be non-empty and must parse as
        /// Int32, because addDataToHashtable and the grid methods convert it with Convert.ToInt32.
        /// For example "12" passes, while "A1" or a value past Int32 range such as "99999999999"
        /// fails with a message and refocuses the field.
        /// </summary>
        private bool KiemTraDuLieu()
        {
            if (txtLOAIPHIEU__MA_PHIEU.Text.Trim().Equals(""))
            {
                alert.showDialog(
                    String.Format("Bạn chưa nhập trường \"{0}\".", this.lblLOAIPHIEU__MA_PHIEU.Text),
                    alertStyle.Information);
                txtLOAIPHIEU__MA_PHIEU.Focus();
                return false;
            }
            try
            {
                Int32.Parse(txtLOAIPHIEU__MA_PHIEU.Text.Trim());
            }
            catch (Exception)
            {
                alert.showDialog(
                    "Giá trị nhập vào phải là số",
                    alertStyle.Information);
                txtLOAIPHIEU__MA_PHIEU.Focus();
                txtLOAIPHIEU__MA_PHIEU.Select();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the saved values into a new row of dtGoc so the grid shows the insert without
        /// reloading. The key is stored as an int and an empty date box becomes DBNull, which
        /// loadDataToControl later reads back as an empty date.
        /// </summary>
        private void addNewRowToDataGrid()
        {
            DataRow drwNew = panDgr.dgr.dtGoc.NewRow();
            drwNew["MA_PHIEU"] = Convert.ToInt32(txtLOAIPHIEU__MA_PHIEU.Text.Trim());
            drwNew["TEN_PHIEU"] = txtLOAIPHIEU__TEN_PHIEU.Text.Trim();
            drwNew["TK_NO"] = txtLOAIPHIEU__TK_NO.Text.Trim();
            drwNew["TK_CO"] = txtLOAIPHIEU__TK_CO.Text.Trim();
            drwNew["TKDU_NO"] = txtLOAIPHIEU__TKDU_NO.Text.Trim();
            drwNew["TKDU_CO"] = txtLOAIPHIEU__TKDU_CO.Text.Trim();
            drwNew["MA_CTU"] = txtLOAIPHIEU__MA_CTU.Text.Trim();
            if (!dtbLOAIPHIEU__NGAY_BD_HIEULUC.isTextNull)
            {
                drwNew["NGAY_BD_HIEULUC"] = dtbLOAIPHIEU__NGAY_BD_HIEULUC.Date_DatabaseType;
            }
            else
            {
                drwNew["NGAY_BD_HIEULUC"] = DBNull.Value;
            }
            if (!dtbLOAIPHIEU__NGAY_KT_HIEULUC.isTextNull)
            {
                drwNew["NGAY_KT_HIEULUC"] = dtbLOAIPHIEU__NGAY_KT_HIEULUC.Date_DatabaseType;
            }
            else
            {
                drwNew["NGAY_KT_HIEULUC"] = DBNull.Value;
            }
            drwNew["MA_PH"] = txtLOAIPHIEU__MA_PH.Text.Trim();
            drwNew["GHI_CHU"] = txtLOAIPHIEU__GHI_CHU.Text.Trim();
            drwNew["SU_DUNG"] = this.chkLOAIPHIEU__SU_DUNG.Checked;
            drwNew["PATH_FILE"] = txtLOAIPHIEU__PATH_FILE.Text.Trim();

            panDgr.dgr.dtGoc.Rows.Add(drwNew);
        }

        /// <summary>
        /// Scans dtGoc for the first row whose key text equals strPK (the code before editing) and
        /// overwrites every column, including the key itself, so a renamed code is reflected in the
        /// grid. If no row matches, the grid is left unchanged.
        /// </summary>
        private void editDataOnDataGrid()
        {
            foreach (DataRow dr in panDgr.dgr.dtGoc.Rows)
            {
                if (dr[strPKColumnName].ToString().Equals(strPK))
                {
                    dr["MA_PHIEU"] = Convert.ToInt32(txtLOAIPHIEU__MA_PHIEU.Text.Trim());
                    dr["TEN_PHIEU"] = txtLOAIPHIEU__TEN_PHIEU.Text.Trim();
                    dr["TK_NO"] = txtLOAIPHIEU__TK_NO.Text.Trim();
                    dr["TK_CO"] = txtLOAIPHIEU__TK_CO.Text.Trim();
                    dr["TKDU_NO"] = txtLOAIPHIEU__TKDU_NO.Text.Trim();
                    dr["TKDU_CO"] = txtLOAIPHIEU__TKDU_CO.Text.Trim();
                    dr["MA_CTU"] = txtLOAIPHIEU__MA_CTU.Text.Trim();
                    if (!dtbLOAIPHIEU__NGAY_BD_HIEULUC.isTextNull)
                    {
                        dr["NGAY_BD_HIEULUC"] = dtbLOAIPHIEU__NGAY_BD_HIEULUC.Date_DatabaseType;
                    }
                    else
                    {
                        dr["NGAY_BD_HIEULUC"] = DBNull.Value;
                    }
                    if (!dtbLOAIPHIEU__NGAY_KT_HIEULUC.isTextNull)
                    {
                        dr["NGAY_KT_HIEULUC"] = dtbLOAIPHIEU__NGAY_KT_HIEULUC.Date_DatabaseType;
                    }
                    else
                    {
                        dr["NGAY_KT_HIEULUC"] = DBNull.Value;
                    }
                    dr["MA_PH"] = txtLOAIPHIEU__MA_PH.Text.Trim();
                    dr["GHI_CHU"] = txtLOAIPHIEU__GHI_CHU.Text.Trim();
                    dr["SU_DUNG"] = this.chkLOAIPHIEU__SU_DUNG.Checked;
                    dr["PATH_FILE"] = txtLOAIPHIEU__PATH_FILE.Text.Trim();
                    break;
                }
            }
        }

        /// <summary>
        /// Fills every edit control from grid row index and records that row's key in strPK for a
        /// later Update. It does nothing when the grid is empty. A DBNull date clears the date box
        /// and a DBNull SU_DUNG unchecks the box.
        /// </summary>
        private void loadDataToControl(int index)
        {
            if (panDgr.dgr.RowCount > 0)
            {
                this.strPK = panDgr.dgr[strPKColumnName, index].Value.ToString();

                txtLOAIPHIEU__MA_PHIEU.Text = this.strPK;
                txtLOAIPHIEU__TEN_PHIEU.Text = panDgr.dgr["TEN_PHIEU", index].Value.ToString();
                txtLOAIPHIEU__TK_NO.Text = panDgr.dgr["TK_NO", index].Value.ToString();
                txtLOAIPHIEU__TK_CO.Text = panDgr.dgr["TK_CO", index].Value.ToString();
                txtLOAIPHIEU__TKDU_NO.Text = panDgr.dgr["TKDU_NO", index].Value.ToString();
                txtLOAIPHIEU__TKDU_CO.Text = panDgr.dgr["TKDU_CO", index].Value.ToString();
                txtLOAIPHIEU__MA_CTU.Text = panDgr.dgr["MA_CTU", index].Value.ToString();
                if (panDgr.dgr["NGAY_BD_HIEULUC", index].Value != DBNull.Value)
                {
                    dtbLOAIPHIEU__NGAY_BD_HIEULUC.Date_DatabaseType = Convert.ToDateTime(panDgr.dgr["NGAY_BD_HIEULUC", index].Value.ToString());
                }
                else
                {
                    this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Text = "";
                }
                if (panDgr.dgr["NGAY_KT_HIEULUC", index].Value != DBNull.Value)
                {
                    dtbLOAIPHIEU__NGAY_KT_HIEULUC.Date_DatabaseType = Convert.ToDateTime(panDgr.dgr["NGAY_KT_HIEULUC", index].Value.ToString());
                }
                else
                {
                    this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Text = "";
                }
                txtLOAIPHIEU__MA_PH.Text = panDgr.dgr["MA_PH", index].Value.ToString();
                txtLOAIPHIEU__GHI_CHU.Text = panDgr.dgr["GHI_CHU", index].Value.ToString();
                
                if (panDgr.dgr["SU_DUNG", index].Value != DBNull.Value)
                {
                    this.chkLOAIPHIEU__SU_DUNG.Checked = Convert.ToBoolean(panDgr.dgr["SU_DUNG", index].Value.ToString());
                }
                else
                {
                    this.chkLOAIPHIEU__SU_DUNG.Checked = false;
                }

                txtLOAIPHIEU__PATH_FILE.Text = panDgr.dgr["PATH_FILE", index].Value.ToString();
            }
        }

        /// <summary>
        /// Empties the edit fields before an Add and when the grid has no rows; the SU_DUNG check
        /// box is disabled here rather than unchecked.
        /// </summary>
        private void clearDataOnControl()
        {
            txtLOAIPHIEU__MA_PHIEU.Clear();
            txtLOAIPHIEU__TEN_PHIEU.Clear();
            txtLOAIPHIEU__TK_NO.Clear();
            txtLOAIPHIEU__TK_CO.Clear();
            txtLOAIPHIEU__TKDU_NO.Clear();
            txtLOAIPHIEU__TKDU_CO.Clear();
            txtLOAIPHIEU__MA_CTU.Clear();
            dtbLOAIPHIEU__NGAY_BD_HIEULUC.Clear();
            dtbLOAIPHIEU__NGAY_KT_HIEULUC.Clear();
            txtLOAIPHIEU__MA_PH.Clear();
            txtLOAIPHIEU__GHI_CHU.Clear();
            this.chkLOAIPHIEU__SU_DUNG.Enabled =false;
            txtLOAIPHIEU__PATH_FILE.Clear();
        }

        /// <summary>
        /// Builds the column map for Insert and Update from the trimmed control values; the key is
        /// converted to int, so KiemTraDuLieu must have passed first. An empty date box puts
        /// NpgsqlTypes.NpgsqlDbType.Date into the map in place of a DateTime value.
        /// </summary>
        private void addDataToHashtable()
        {
            hTable = new Hashtable();
            hTable.Add(strPKColumnName, Convert.ToInt32(txtLOAIPHIEU__MA_PHIEU.Text.Trim()));
            hTable.Add("TEN_PHIEU", txtLOAIPHIEU__TEN_PHIEU.Text.Trim());
            hTable.Add("TK_NO", txtLOAIPHIEU__TK_NO.Text.Trim());
            hTable.Add("TK_CO", txtLOAIPHIEU__TK_CO.Text.Trim());
            hTable.Add("TKDU_NO", txtLOAIPHIEU__TKDU_NO.Text.Trim());
            hTable.Add("TKDU_CO", txtLOAIPHIEU__TKDU_CO.Text.Trim());
            hTable.Add("MA_CTU", txtLOAIPHIEU__MA_CTU.Text.Trim());
            if (!dtbLOAIPHIEU__NGAY_BD_HIEULUC.isTextNull)
            {
                hTable.Add("NGAY_BD_HIEULUC", dtbLOAIPHIEU__NGAY_BD_HIEULUC.Date_DatabaseType);
            }
            else
            {
                hTable.Add("NGAY_BD_HIEULUC", NpgsqlTypes.NpgsqlDbType.Date);
            }
            if (!dtbLOAIPHIEU__NGAY_KT_HIEULUC.isTextNull)
            {
                hTable.Add("NGAY_KT_HIEULUC", dtbLOAIPHIEU__NGAY_KT_HIEULUC.Date_DatabaseType);
            }
            else
            {
                hTable.Add("NGAY_KT_HIEULUC", NpgsqlTypes.NpgsqlDbType.Date);
            }
            hTable.Add("MA_PH", txtLOAIPHIEU__MA_PH.Text.Trim());
            hTable.Add("GHI_CHU", txtLOAIPHIEU__GHI_CHU.Text.Trim());
             hTable.Add("SU_DUNG", this.chkLOAIPHIEU__SU_DUNG.Checked);
            hTable.Add("PATH_FILE", txtLOAIPHIEU__PATH_FILE.Text.Trim());
        }

        /// <summary>
        /// Switches the form between browse (flag true) and edit (flag false). Browse enables Add
        /// and Refresh, makes every field read-only and returns focus to the grid. Edit enables
        /// Save and Cancel, unlocks the fields and the two picker buttons, and disables Delete.
        /// Edit and Copy are only enabled when the grid has at least one row.
        /// </summary>
        private void changeState(bool flag)
        {
            toolbar.tbbtnAdd.Enabled = flag;
            if (panDgr.dgr.RowCount != 0)
            {
                toolbar.tbbtnEdit.Enabled = flag;
                toolbar.tbbtnCopy.Enabled = flag;
            }
            else
            {
                toolbar.tbbtnEdit.Enabled = false;
                toolbar.tbbtnCopy.Enabled = false;
            }
            toolbar.tbbtnSave.Enabled = !flag;
            if (flag)
            {
                // In browse mode enableBntDel decides Delete, Edit and Copy from the row count.
                enableBntDel();
            }
            else
            {
                toolbar.tbbtnDel.Enabled = flag;
            }
            toolbar.tbbtnCancel.Enabled = !flag;
            toolbar.tbbtnRefresh.Enabled = flag;

            txtLOAIPHIEU__MA_PHIEU.ReadOnly = flag;
            txtLOAIPHIEU__TEN_PHIEU.ReadOnly = flag;
            txtLOAIPHIEU__TK_NO.ReadOnly = flag;
            txtLOAIPHIEU__TK_CO.ReadOnly = flag;
            txtLOAIPHIEU__TKDU_NO.ReadOnly = flag;
            txtLOAIPHIEU__TKDU_CO.ReadOnly = flag;
            txtLOAIPHIEU__MA_CTU.ReadOnly = flag;
            dtbLOAIPHIEU__NGAY_BD_HIEULUC.ReadOnly = flag;
            dtbLOAIPHIEU__NGAY_KT_HIEULUC.ReadOnly = flag;
            txtLOAIPHIEU__MA_PH.ReadOnly = flag;
            txtLOAIPHIEU__GHI_CHU.ReadOnly = flag;
            this.chkLOAIPHIEU__SU_DUNG.Enabled = !flag;
            this.btnLOAIPHIEU__PATH_FILE.Enabled = !flag;
            this.btnLOAIPHIEU__MA_CTU.Enabled = !flag;
            if (flag)
            {
                panDgr.dgr.Focus();
            }
        }
        /// <summary>
        /// Writes the lookup result into the MA_CTU text box: one code as is, several joined with
        /// commas, for example ["01","05"] gives "01,05". An empty selection leaves the text box
        /// unchanged.
        /// </summary>
        private void frm_SelectedIDs(ArrayList SelectedIDs)
        {

            if (SelectedIDs.Count ==1)
            {
                this.txtLOAIPHIEU__MA_CTU.Text = SelectedIDs[0].ToString();
            }
            else
                if (SelectedIDs.Count > 1)
                {
                    string tmp = "";
                    for (int i = 0; i < SelectedIDs.Count; i++)
                    {
                        tmp += SelectedIDs[i].ToString() + ",";
                    }
                    if (tmp.EndsWith(","))
                        tmp = tmp.Remove(tmp.Length - 1);
                    this.txtLOAIPHIEU__MA_CTU.Text = tmp;
                }

        }
        /// <summary>
        /// Saves an Edit. booPrimaryKeyIsExits comes from CheckPrimaryKey and is true when no row
        /// has the typed code. The save goes ahead when the code is free or is the unchanged old
        /// code, and the row is updated by its old key strPK.
        /// </summary>
        private bool Update(bool booIsFocus, bool booPrimaryKeyIsExits)
        {
            bool result = true;

            // Example: editing row "5" and keeping "5" proceeds although the code exists; changing
            // it to an unused "8" proceeds; changing it to an existing "6" is rejected here.
            bool primaryKeyIsEqualOld = txtLOAIPHIEU__MA_PHIEU.Text.Trim().Equals(strPK) ? true : false;
            if (!booPrimaryKeyIsExits && !primaryKeyIsEqualOld)
            {
                alert.showDialog(
                    String.Format("Trường \"{0}\" không được trùng", lblLOAIPHIEU__MA_PHIEU.Text),
                    alertStyle.Information);
                txtLOAIPHIEU__MA_PHIEU.Focus();
                txtLOAIPHIEU__MA_PHIEU.SelectAll();
                return false;
            }

            if (result)
            {
                addDataToHashtable();
                // The old key goes through CSupportMethod.replace before being quoted into the
                // WHERE clause, so the database row is found even if the code was changed.
                String strPrimaryKey = CSupportMethod.replace(strPK);
                result = m_updateData.Update(strTableName,
                                                hTable,
                                                "\"" + strPKColumnName + "\" = '" + strPrimaryKey + "'");
                if (result)
                {
                    normalState();

                    // booIsHandle stays true while the grid's table is edited, so the resulting
                    // cell events do not reload controls or prompt again.
                    booIsHandle = true;
                    editDataOnDataGrid();
                    booIsHandle = false;

                    // When called from dgr_CurrentCellChanged (booIsFocus true) the caller resets
                    // strAction and loads the newly chosen row itself, so reselecting the saved
                    // row here is skipped.
                    if (!booIsFocus)
                    {
                        strAction = "";
                        SelectCurrentRow(hTable[strPKColumnName].ToString());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Saves an Add or Copy. It is rejected when CheckPrimaryKey found the code already in the
        /// table; this also applies when the key check itself threw, since that returns false. A
        /// copied record therefore needs a new code.
        /// </summary>
        private bool Insert(bool booIsFocus, bool booPrimaryKeyIsExits)
        {
            bool result = true;

            if (!booPrimaryKeyIsExits)
            {
                alert.showDialog(
                    String.Format("Trường \"{0}\" không được trùng", lblLOAIPHIEU__MA_PHIEU.Text),
                    alertStyle.Information);
                txtLOAIPHIEU__MA_PHIEU.Focus();
                txtLOAIPHIEU__MA_PHIEU.SelectAll();
                return false;
            }

            if (result)
            {
                addDataToHashtable();
                result = m_updateData.Insert(strTableName, hTable);
                if (result)
                {
                    // Adding to dtGoc raises RowsAdded, which runs enableBntDel; the flag keeps
                    // the cell-change handler quiet meanwhile.
                    booIsHandle = true;
                    addNewRowToDataGrid();
                    booIsHandle = false;

                    if (!booIsFocus)
                    {
                        strAction = "";
                        // SelectCurrentRow re-sorts, moves to the new row by its code and calls
                        // normalState, which returns the form to browse mode after an insert.
                        SelectCurrentRow(hTable[strPKColumnName].ToString());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Validates, checks the code against the table, then dispatches on strAction; with an
        /// empty strAction the validation result alone is returned. booIsFocus is true only when
        /// the save is triggered by moving to another grid row.
        /// </summary>
        private bool save(bool booIsFocus)
        {
            bool result = KiemTraDuLieu();
            if (result)
            {
                bool booPrimaryKeyIsExits = CheckPrimaryKey(txtLOAIPHIEU__MA_PHIEU.Text.Trim());
                switch (strAction)
                {
                    case "Edit":
                        result = Update(booIsFocus, booPrimaryKeyIsExits);
                        break;

                    case "Add":
                    case "Copy":
                        result = Insert(booIsFocus, booPrimaryKeyIsExits);
                        break;
                }
            }

            return result;
        }



        /// <summary>
        /// Chooses a report file and stores its path relative to the application folder. The dialog
        /// opens in StartupPath\RPT by default, or in the folder given by the current text. When
        /// that text contains both a backslash and a dot, it is split at the last backslash into
        /// folder and file name: "RPT\Sub\a.rpt" gives folder "RPT\Sub" and preselected file
        /// "a.rpt".
        /// </summary>
        protected void btnLOAIPHIEU__PATH_FILE_Click(object sender, EventArgs e)
        {
            string folder = "RPT";
            string strPath = txtLOAIPHIEU__PATH_FILE.Text.Trim();
            if (!strPath.Equals(""))
            {
                folder = strPath;
                if (strPath.Contains("\\") && strPath.Contains("."))
                {
                    int index = strPath.LastIndexOf("\\") + 1;
                    ofdLOAIPHIEU__PATH_FILE.FileName = strPath.Substring(index, strPath.Length - index);
                    folder = strPath.Substring(0, index - 1);
                }
            }
            ofdLOAIPHIEU__PATH_FILE.InitialDirectory = Application.StartupPath + "\\" + folder;
            ofdLOAIPHIEU__PATH_FILE.Filter = "Report files - (*.rpt)|*.rpt";
            if (ofdLOAIPHIEU__PATH_FILE.ShowDialog() == DialogResult.OK)
            {
                // Only files under the application folder are accepted; the folder prefix and one
                // separator are removed, so "<StartupPath>\RPT\a.rpt" becomes "RPT\a.rpt". Any
                // other file leaves the text unchanged and shows a warning.
                if (ofdLOAIPHIEU__PATH_FILE.FileName.StartsWith(Application.StartupPath))
                {
                    string path = ofdLOAIPHIEU__PATH_FILE.FileName.Remove(0, Application.StartupPath.Length + 1);
                    this.txtLOAIPHIEU__PATH_FILE.Text = path;
                }
                else
                {
                    alert.showDialog(
                        "File bạn chọn không thuộc thư mục \"RPT\" hay thư mục con của thư mục \"RPT\".", alertStyle.Warning);
                }
            }
        }

        /// <summary>
        /// Runs once on Load: attaches every toolbar handler and then loads the grid; a load
        /// failure goes to ExceptionHandler and leaves the form open.
        /// </summary>
        private void frmPHIEU_Load(object sender, EventArgs e)
        {
            //Thêm mới
            toolbar.tbbtnAdd_Click += new EventHandler(tbbtnAdd_Click);
            //Sửa
            toolbar.tbbtnEdit_Click += new EventHandler(tbbtnEdit_Click);
            //Lưu
            toolbar.tbbtnSave_Click += new EventHandler(tbbtnSave_Click);
            //Khôi phục lại giá trị trước khi sửa
            toolbar.tbbtnCancel_Click += new EventHandler(tbbtnCancel_Click);
            //Sao chép
            toolbar.tbbtnCopy_Click += new EventHandler(tbbtnCopy_Click);
            //Xoá
            toolbar.tbbtnDel_Click += new EventHandler(tbbtnDel_Click);
            //Làm mới dữ liệu
            toolbar.tbbtnRefresh_Click += new EventHandler(tbbtnRefresh_Click);
            //Tìm kiếm
            toolbar.tbbtnSearch_Click += new EventHandler(tbbtnSearch_Click);
            //In ấn
            toolbar.tbbtnPrint_Click += new EventHandler(tbbtnPrint_Click);
            // Thoát
            toolbar.tbbtnExit_Click += new EventHandler(tbbtnExit_Click);

            try
            {
                //Nạp dữ liệu
                loadData();
            }
            catch (Exception exc)
            {
                ExceptionHandler.Process(exc);
            }
        }

        /// <summary>
        /// Discards unsaved input by reloading the selected row's values into the controls; nothing
        /// is written to the database.
        /// </summary>
        void tbbtnCancel_Click(object sender, EventArgs e)
        {
            if (panDgr.dgr.SelectedCells.Count > 0)
            {
                loadDataToControl(panDgr.dgr.SelectedCells[0].RowIndex);
            }
            strAction = "";
            normalState();
        }

        /// <summary>
        /// Reloads the table from the database, restores the grid's sort column and order, and
        /// reselects the row whose code is in the code box. The local strPK here is separate from
        /// the field, which keeps its value.
        /// </summary>
        void tbbtnRefresh_Click(object sender, EventArgs e)
        {
            strAction = "";

            String strColSorted = panDgr.dgr.strColSorted;
            String strSortOrder = panDgr.dgr.strSortOrder;

            String strPK = txtLOAIPHIEU__MA_PHIEU.Text.Trim();
            panDgr.dgr.dtGoc = m_getData.GetDataTableBySql(strSQLCommand + " ORDER BY " + this.strSortBy);
            panDgr.dgr.DataSource = panDgr.dgr.dtGoc;

            panDgr.dgr.strColSorted = strColSorted;
            panDgr.dgr.strSortOrder = strSortOrder;

            SelectCurrentRow(strPK);
        }

        /// <summary>
        /// Opens the search form over the grid's own rows, showing the code and TEN_PHIEU columns
        /// at widths 70 and 150.
        /// </summary>
        void tbbtnSearch_Click(object sender, EventArgs e)
        {
            Hashtable htSize = new Hashtable();
            htSize.Add(this.strPKColumnName, 70);
            htSize.Add("TEN_PHIEU", 150);

            frmSearch frmsearch = new frmSearch(panDgr.dgr, htSize, strPKColumnName, "TEN_PHIEU");
            frmsearch.ShowDialog();
        }

        /// <summary>
        /// Recomputes buttons from the row count; it runs on every row add or removal and from
        /// changeState in browse mode. With zero rows it also clears the fields. With rows and no
        /// pending action it enables Delete, Edit and Copy; during an action it enables Delete
        /// only.
        /// </summary>
        private void enableBntDel()
        {
            int n = panDgr.dgr.RowCount;
            if (n == 0)
            {
                clearDataOnControl();
                toolbar.tbbtnDel.Enabled = false;
                toolbar.tbbtnEdit.Enabled = false;
                toolbar.tbbtnCopy.Enabled = false;
            }
            else if (n > 0)
            {
                if (strAction.Equals(""))
                {
                    toolbar.tbbtnDel.Enabled = true;
                    toolbar.tbbtnEdit.Enabled = true;
                    toolbar.tbbtnCopy.Enabled = true;
                }
                else
                {
                    toolbar.tbbtnDel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Fills dtGoc with the whole table in key order, binds it to the grid and enters browse
        /// mode; errors are passed to ExceptionHandler.
        /// </summary>
        private void loadData()
        {
            try
            {
                //Nạp dữ liệu cho DataGrid
                this.panDgr.dgr.dtGoc = m_getData.GetDataTableBySql(
                                            strSQLCommand +
                                            " ORDER BY " +
                                            strSortBy);

                panDgr.dgr.DataSource = panDgr.dgr.dtGoc;

                this.normalState();
            }
            catch (Exception e)
            {
                ExceptionHandler.Process(e);
            }
        }

        /// <summary>
        /// Queries the table for the given code and returns true when no row has it, meaning the
        /// code is free. Any exception is reported and returns false, which Insert treats as a
        /// duplicate.
        /// </summary>
        private bool CheckPrimaryKey(String strPrimaryKey)
        {
            try
            {
                strPrimaryKey = CSupportMethod.replace(strPrimaryKey);
                String strSQL = strSQLCommand
                                + " WHERE \""
                                + this.strPKColumnName
                                + "\" = '"
                                + strPrimaryKey
                                + "'";
                DataTable dtbLoaiThongTin = m_getData.GetDataTableBySql(strSQL);
                if (dtbLoaiThongTin.Rows.Count == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Process(e);
                return false;
            }
        }

        /// <summary>
        /// Sorts the grid, then looks through column 0 for the given code and makes that row
        /// current and selected. The search runs only when there are two or more rows. It always
        /// ends by returning to browse mode.
        /// </summary>
        private void SelectCurrentRow(String strMa)
        {
            try
            {
                panDgr.dgr.sortDgr();
                DataGridViewRowCollection drs = panDgr.dgr.Rows;
                if (drs.Count > 1)
                {
                    //Tìm kiếm và focus tới dòng tìm được theo mã
                    foreach (DataGridViewRow dr in drs)
                    {
                        if (panDgr.dgr[0, dr.Index].Value.ToString().Equals(strMa))
                        {
                            panDgr.dgr.CurrentCell = panDgr.dgr[0, dr.Index];
                            panDgr.dgr.CurrentRow.Selected = true;
                            break;
                        }
                    }
                }

                this.normalState();
            }
            catch (Exception e)
            {
                ExceptionHandler.Process(e);
            }
        }

        private void normalState()
        {
            this.Text = strTitle;
            changeState(true);
        }

        /// <summary>
        /// Enters Add, Edit or Copy: shows the action in the title, for example "Loại phiếu -
        /// Edit", unlocks the fields, and remembers the current row index so a failed save can
        /// return to it.
        /// </summary>
        private void readyForAction()
        {
            this.txtLOAIPHIEU__MA_PHIEU.Focus();
            this.Text = strTitle + " - " + this.strAction;
            changeState(false);

            if (panDgr.dgr.CurrentRow != null)
            {
                intRowIndex = panDgr.dgr.CurrentRow.Index;
            }
            panDgr.ShowDetail();
        }

        // Chọn nút Lưu
        private void selectBtnSave()
        {
            if (toolbar.tbbtnSave.Visible && toolbar.tbbtnSave.Enabled)
            {
                toolbar.Focus();
                toolbar.tbbtnSave.Select();
            }
        }

        /// <summary>
        /// Deletes every selected row after a confirmation. Keys are read from grid column 0 and
        /// quoted into one IN list; keys 3 and 7 give "'3', '7'". On success the matching rows are
        /// removed from the bound DataTable, which raises RowsRemoved and so enableBntDel.
        /// </summary>
        void tbbtnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if ((panDgr.dgr.SelectedCells.Count > 0) && (alert.showDialog(
                        "Việc xóa các bản ghi này đồng nghĩa với mọi "
                        + "thông tin liên quan cũng bị hủy theo.\n"
                        + "Bạn có thực sự muốn xóa không?",
                        alertStyle.Question) == DialogResult.Yes))
                {
                    String arrStrPK;
                    String strWhere = "\"{0}\" IN ({1})";
                    ArrayList arrRowIndex = panDgr.dgr.getSelectedRowIndex();

                    String strIDs = "";
                    foreach (int i in arrRowIndex)
                    {
                        arrStrPK = panDgr.dgr[0, i].Value.ToString();
                        arrStrPK = CSupportMethod.replace(arrStrPK);
                        strIDs += strIDs.Equals("") ? "'" + arrStrPK + "'" : ", '" + arrStrPK + "'";
                    }
                    strWhere = String.Format(strWhere, strPKColumnName, strIDs);

                    if (m_updateData.Delete(strTableName, strWhere))
                    {
                        //Xóa thành công
                        strWhere = "{0} IN ({1})";
                        DataTable dtb = (DataTable)panDgr.dgr.DataSource;
                        foreach (DataRow dr in dtb.Select(String.Format(strWhere, strPKColumnName, strIDs)))
                        {
                            dtb.Rows.Remove(dr);
                        }
                    }
                    else
                    {
                        strWhere = "";
                        for (int i = arrRowIndex.Count - 1; i >= 0; i--)
                        {
                            arrStrPK = panDgr.dgr[0, Convert.ToInt32(arrRowIndex[i])].Value.ToString();
                            arrStrPK = CSupportMethod.replace(arrStrPK);
                            if (m_updateData.Delete(strTableName, "\"" + strPKColumnName + "\" = '" + arrStrPK + "'"))
                            {
                                //Xóa thành công
                                DataTable dtb = (DataTable)panDgr.dgr.DataSource;
                                foreach (DataRow dr in dtb.Select(strPKColumnName + " = '" + arrStrPK + "'"))
                                {
                                    dtb.Rows.Remove(dr);
                                }
                            }
                            else
                            {
                                strWhere += arrStrPK + ", ";
                            }
                        }

                        strWhere = strWhere.Substring(0, strWhere.Length - 2);
                        alert.showDialog(
                                    "Các bản ghi có mã là: " + strWhere + " không thể xóa do "
                                    + "có liên kết dữ liêu tới bảng khác.",
                                    alertStyle.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        void tbbtnPrint_Click(object sender, EventArgs e)
        {
            frmQuickPrintDGV_Them frmQPDGV = new frmQuickPrintDGV_Them(panDgr.dgr, this.Text);
            frmQPDGV.ShowDialog();
        }

        //Chọn dòng khi chuột phải
        void dgr_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0)
            {
                if (panDgr.dgr.SelectedRows.Count == 1)
                {
                    panDgr.dgr.Rows[panDgr.dgr.SelectedRows[0].Index].Selected = false;
                }
                panDgr.dgr.Rows[e.RowIndex].Selected = true;
            }
        }

        void tbbtnSave_Click(object sender, EventArgs e)
        {
            save(false);
        }

        /// <summary>
        /// Runs on every change of the grid's current cell. During an unsaved action it asks
        /// whether to save. Yes saves with booIsFocus true, No returns to browse mode without
        /// saving. On success the newly chosen row is loaded. On a failed save the selection moves
        /// back to intRowIndex, with booIsHandle raised so this handler is not re-entered.
        /// </summary>
        void dgr_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (!strAction.Equals("") && !booIsHandle)
                {
                    bool result = true;
                    if (alert.showDialog("Bạn có muốn lưu dữ liệu lại không?", alertStyle.Question) == DialogResult.Yes)
                    {
                        result = save(true);
                    }
                    else
                    {
                        normalState();
                    }

                    if (result)
                    {
                        strAction = "";
                        normalState();

                        loadDataToControl(btnGoTo.dgr.CurrentCell.RowIndex);
                    }
                    else if (intRowIndex != -1)
                        {
                        booIsHandle = true;

                        panDgr.dgr.Rows[btnGoTo.dgr.CurrentCell.RowIndex].Selected = false;
                        panDgr.dgr.Rows[intRowIndex].Selected = true;

                        booIsHandle = false;
                        }
                }
                else
                {
                    //Nạp dữ liệu
                    if (!booIsHandle)
                    {
                        if (panDgr.dgr.SelectedCells.Count > 0)
                        {
                            loadDataToControl(panDgr.dgr.SelectedCells[0].RowIndex);
                        }
                        else
                        {
                            loadDataToControl(panDgr.dgr.CurrentCell.RowIndex);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                ExceptionHandler.Process(e1);
            }
        }
      
        void tbbtnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Add clears the fields before entering edit mode; Copy below keeps the current row's
        /// values so only the code needs changing before the insert.
        /// </summary>
        void tbbtnAdd_Click(object sender, EventArgs e)
        {
            this.strAction = "Add";
            clearDataOnControl();
            readyForAction();
        }

        /// <summary>
        /// Copy and Edit do nothing when the bound table has no rows.
        /// </summary>
        void tbbtnCopy_Click(object sender, EventArgs e)
        {
            if (((DataTable)panDgr.dgr.DataSource).Rows.Count > 0)
            {
                this.strAction = "Copy";
                readyForAction();
            }
        }

        void tbbtnEdit_Click(object sender, EventArgs e)
        {
            if (((DataTable)panDgr.dgr.DataSource).Rows.Count > 0)
            {
                strAction = "Edit";
                readyForAction();
            }
        }

        /// <summary>
        /// Each time visibility changes the detail panel is shown and the grid panel is reset to
        /// its default width.
        /// </summary>
        private void frmPHIEU_VisibleChanged(object sender, EventArgs e)
        {
            panDgr.ShowDetail();
            panDgr.Width = panDgr.DefaultWidth;
            
        }

        void dgr_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            enableBntDel();
        }

        void dgr_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            enableBntDel();
        }

        /// <summary>
        /// Leaving the edit group box moves focus to Save, so Enter or Space can save next.
        /// </summary>
        private void gbCapNhat_Leave(object sender, EventArgs e)
        {
            selectBtnSave();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates and places every control. The edit group box starts hidden and all text boxes
        /// start read-only, matching browse mode until changeState runs after the data loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLOAIPHIEU));
            this.toolbar = new IFS2008_Controls.IFS2008_ToolStrip_Standard();
            this.btnGoTo = new IFS2008_Controls.IFS2008_btnGoTo();
            this.panDgr = new IFS2008_Controls.IFS2008_panDgr();
            this.txtLOAIPHIEU__TKDU_CO = new IFS2008_Controls.IFS2008_TextBox();
            this.lblLOAIPHIEU__TKDU_CO = new IFS2008_Controls.IFS2008_Label();
            this.txtLOAIPHIEU__MA_PHIEU = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__TEN_PHIEU = new IFS2008_Controls.IFS2008_TextBox();
            this.lblLOAIPHIEU__TEN_PHIEU = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__MA_PHIEU = new IFS2008_Controls.IFS2008_Label();
            this.gbCapNhat = new IFS2008_Controls.IFS2008_GroupBox();
            this.btnLOAIPHIEU__PATH_FILE = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnLOAIPHIEU__MA_CTU = new IFS2008_Controls.IFS2008_Button();
            this.chkLOAIPHIEU__SU_DUNG = new IFS2008_Controls.IFS2008_CheckBox();
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__PATH_FILE = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__GHI_CHU = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__MA_PH = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__MA_CTU = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__TKDU_NO = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__TK_CO = new IFS2008_Controls.IFS2008_Label();
            this.lblLOAIPHIEU__TK_NO = new IFS2008_Controls.IFS2008_Label();
            this.txtLOAIPHIEU__TKDU_NO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__TK_CO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__TK_NO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__PATH_FILE = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__GHI_CHU = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__MA_PH = new IFS2008_Controls.IFS2008_TextBox();
            this.txtLOAIPHIEU__MA_CTU = new IFS2008_Controls.IFS2008_TextBox();
            this.ofdLOAIPHIEU__PATH_FILE = new System.Windows.Forms.OpenFileDialog();
            this.gbCapNhat.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbar.htQuyen = ((System.Collections.Hashtable)(resources.GetObject("toolbar.htQuyen")));
            this.toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.sepaAddVisible = true;
            this.toolbar.sepaCancelVisible = true;
            this.toolbar.sepaCopylVisible = true;
            this.toolbar.sepaDelVisible = true;
            this.toolbar.sepaEditVisible = true;
            this.toolbar.sepaSaveVisible = true;
            this.toolbar.Size = new System.Drawing.Size(817, 36);
            this.toolbar.TabIndex = 1;
            this.toolbar.Text = "ifS2008_ToolStrip_Standard1";
            this.toolbar.tsbAddEnable = true;
            this.toolbar.tsbAddImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbAddImage")));
            this.toolbar.tsbAddText = "&Thêm mới";
            this.toolbar.tsbAddVisible = true;
            this.toolbar.tsbAddWidth = 70;
            this.toolbar.tsbCancelEnable = false;
            this.toolbar.tsbCancelImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbCancelImage")));
            this.toolbar.tsbCancelText = "&Khôi phục";
            this.toolbar.tsbCancelVisible = true;
            this.toolbar.tsbCancelWidth = 70;
            this.toolbar.tsbCopyEnable = true;
            this.toolbar.tsbCopyImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbCopyImage")));
            this.toolbar.tsbCopyText = "S&ao chép";
            this.toolbar.tsbCopyVisible = true;
            this.toolbar.tsbCopyWidth = 70;
            this.toolbar.tsbDelEnable = true;
            this.toolbar.tsbDelImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbDelImage")));
            this.toolbar.tsbDelText = "&Xóa";
            this.toolbar.tsbDelVisible = true;
            this.toolbar.tsbDelWidth = 70;
            this.toolbar.tsbEditEnable = true;
            this.toolbar.tsbEditImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbEditImage")));
            this.toolbar.tsbEditText = "&Sửa";
            this.toolbar.tsbEditVisible = true;
            this.toolbar.tsbEditWidth = 70;
            this.toolbar.tsbExitEnable = true;
            this.toolbar.tsbExitImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbExitImage")));
            this.toolbar.tsbExitText = "T&hoát";
            this.toolbar.tsbExitWidth = 70;
            this.toolbar.tsbPrintEnable = true;
            this.toolbar.tsbPrintImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbPrintImage")));
            this.toolbar.tsbPrintText = "I&n";
            this.toolbar.tsbPrintWidth = 70;
            this.toolbar.tsbRefreshEnable = true;
            this.toolbar.tsbRefreshImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbRefreshImage")));
            this.toolbar.tsbRefreshText = "Là&m mới";
            this.toolbar.tsbRefreshWidth = 70;
            this.toolbar.tsbSaveEnable = false;
            this.toolbar.tsbSaveImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbSaveImage")));
            this.toolbar.tsbSaveText = "&Lưu";
            this.toolbar.tsbSaveVisible = true;
            this.toolbar.tsbSaveWidth = 70;
            this.toolbar.tsbSearchEnable = true;
            this.toolbar.tsbSearchImage = ((System.Drawing.Image)(resources.GetObject("toolbar.tsbSearchImage")));
            this.toolbar.tsbSearchText = "Tìm k&iếm";
            this.toolbar.tsbSearchWidth = 70;
            // 
            // btnGoTo
            // 
            this.btnGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.btnGoTo.backColor = System.Drawing.SystemColors.Control;
            this.btnGoTo.flatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnGoTo.Location = new System.Drawing.Point(705, 37);
            this.btnGoTo.Name = "btnGoTo";
            this.btnGoTo.Size = new System.Drawing.Size(112, 22);
            this.btnGoTo.TabIndex = 3;
            // 
            // panDgr
            // 
            this.panDgr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDgr.Location = new System.Drawing.Point(0, 267);
            this.panDgr.Name = "panDgr";
            this.panDgr.Size = new System.Drawing.Size(817, 295);
            this.panDgr.TabIndex = 2;
            // 
            // txtLOAIPHIEU__TKDU_CO
            // 
            this.txtLOAIPHIEU__TKDU_CO.app1 = null;
            this.txtLOAIPHIEU__TKDU_CO.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__TKDU_CO.currHeight = 0;
            this.txtLOAIPHIEU__TKDU_CO.currWidth = 0;
            this.txtLOAIPHIEU__TKDU_CO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__TKDU_CO.FormName = "";
            this.txtLOAIPHIEU__TKDU_CO.isUpper = false;
            this.txtLOAIPHIEU__TKDU_CO.keyName = "F3";
            this.txtLOAIPHIEU__TKDU_CO.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__TKDU_CO.keyPressActive = true;
            this.txtLOAIPHIEU__TKDU_CO.Location = new System.Drawing.Point(367, 66);
            this.txtLOAIPHIEU__TKDU_CO.MaxLength = 200;
            this.txtLOAIPHIEU__TKDU_CO.Name = "txtLOAIPHIEU__TKDU_CO";
            this.txtLOAIPHIEU__TKDU_CO.NewFont = null;
            this.txtLOAIPHIEU__TKDU_CO.NewSize = 0F;
            this.txtLOAIPHIEU__TKDU_CO.onlyInputNumber = false;
            this.txtLOAIPHIEU__TKDU_CO.ReadOnly = true;
            this.txtLOAIPHIEU__TKDU_CO.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__TKDU_CO.strToolTip = null;
            this.txtLOAIPHIEU__TKDU_CO.TabIndex = 3;
            // 
            // lblLOAIPHIEU__TKDU_CO
            // 
            this.lblLOAIPHIEU__TKDU_CO.app1 = null;
            this.lblLOAIPHIEU__TKDU_CO.AutoSize = true;
            this.lblLOAIPHIEU__TKDU_CO.currHeight = 0;
            this.lblLOAIPHIEU__TKDU_CO.currWidth = 0;
            this.lblLOAIPHIEU__TKDU_CO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__TKDU_CO.Location = new System.Drawing.Point(238, 69);
            this.lblLOAIPHIEU__TKDU_CO.Name = "lblLOAIPHIEU__TKDU_CO";
            this.lblLOAIPHIEU__TKDU_CO.NewFont = null;
            this.lblLOAIPHIEU__TKDU_CO.NewSize = 0F;
            this.lblLOAIPHIEU__TKDU_CO.Size = new System.Drawing.Size(110, 13);
            this.lblLOAIPHIEU__TKDU_CO.TabIndex = 78;
            this.lblLOAIPHIEU__TKDU_CO.Text = "Tài khoản đối ứng Có";
            // 
            // txtLOAIPHIEU__MA_PHIEU
            // 
            this.txtLOAIPHIEU__MA_PHIEU.app1 = null;
            this.txtLOAIPHIEU__MA_PHIEU.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__MA_PHIEU.currHeight = 0;
            this.txtLOAIPHIEU__MA_PHIEU.currWidth = 0;
            this.txtLOAIPHIEU__MA_PHIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__MA_PHIEU.FormName = "";
            this.txtLOAIPHIEU__MA_PHIEU.isUpper = true;
            this.txtLOAIPHIEU__MA_PHIEU.keyName = "F3";
            this.txtLOAIPHIEU__MA_PHIEU.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__MA_PHIEU.keyPressActive = true;
            this.txtLOAIPHIEU__MA_PHIEU.Location = new System.Drawing.Point(102, 14);
            this.txtLOAIPHIEU__MA_PHIEU.MaxLength = 20;
            this.txtLOAIPHIEU__MA_PHIEU.Name = "txtLOAIPHIEU__MA_PHIEU";
            this.txtLOAIPHIEU__MA_PHIEU.NewFont = null;
            this.txtLOAIPHIEU__MA_PHIEU.NewSize = 0F;
            this.txtLOAIPHIEU__MA_PHIEU.onlyInputNumber = false;
            this.txtLOAIPHIEU__MA_PHIEU.ReadOnly = true;
            this.txtLOAIPHIEU__MA_PHIEU.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__MA_PHIEU.strToolTip = null;
            this.txtLOAIPHIEU__MA_PHIEU.TabIndex = 0;
            // 
            // txtLOAIPHIEU__TEN_PHIEU
            // 
            this.txtLOAIPHIEU__TEN_PHIEU.app1 = null;
            this.txtLOAIPHIEU__TEN_PHIEU.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__TEN_PHIEU.currHeight = 0;
            this.txtLOAIPHIEU__TEN_PHIEU.currWidth = 0;
            this.txtLOAIPHIEU__TEN_PHIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__TEN_PHIEU.FormName = "";
            this.txtLOAIPHIEU__TEN_PHIEU.isUpper = false;
            this.txtLOAIPHIEU__TEN_PHIEU.keyName = "F3";
            this.txtLOAIPHIEU__TEN_PHIEU.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__TEN_PHIEU.keyPressActive = true;
            this.txtLOAIPHIEU__TEN_PHIEU.Location = new System.Drawing.Point(102, 40);
            this.txtLOAIPHIEU__TEN_PHIEU.MaxLength = 200;
            this.txtLOAIPHIEU__TEN_PHIEU.Name = "txtLOAIPHIEU__TEN_PHIEU";
            this.txtLOAIPHIEU__TEN_PHIEU.NewFont = null;
            this.txtLOAIPHIEU__TEN_PHIEU.NewSize = 0F;
            this.txtLOAIPHIEU__TEN_PHIEU.onlyInputNumber = false;
            this.txtLOAIPHIEU__TEN_PHIEU.ReadOnly = true;
            this.txtLOAIPHIEU__TEN_PHIEU.Size = new System.Drawing.Size(381, 20);
            this.txtLOAIPHIEU__TEN_PHIEU.strToolTip = null;
            this.txtLOAIPHIEU__TEN_PHIEU.TabIndex = 1;
            // 
            // lblLOAIPHIEU__TEN_PHIEU
            // 
            this.lblLOAIPHIEU__TEN_PHIEU.app1 = null;
            this.lblLOAIPHIEU__TEN_PHIEU.AutoSize = true;
            this.lblLOAIPHIEU__TEN_PHIEU.currHeight = 0;
            this.lblLOAIPHIEU__TEN_PHIEU.currWidth = 0;
            this.lblLOAIPHIEU__TEN_PHIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__TEN_PHIEU.Location = new System.Drawing.Point(7, 43);
            this.lblLOAIPHIEU__TEN_PHIEU.Name = "lblLOAIPHIEU__TEN_PHIEU";
            this.lblLOAIPHIEU__TEN_PHIEU.NewFont = null;
            this.lblLOAIPHIEU__TEN_PHIEU.NewSize = 0F;
            this.lblLOAIPHIEU__TEN_PHIEU.Size = new System.Drawing.Size(55, 13);
            this.lblLOAIPHIEU__TEN_PHIEU.TabIndex = 68;
            this.lblLOAIPHIEU__TEN_PHIEU.Text = "Tên phiếu";
            // 
            // lblLOAIPHIEU__MA_PHIEU
            // 
            this.lblLOAIPHIEU__MA_PHIEU.app1 = null;
            this.lblLOAIPHIEU__MA_PHIEU.AutoSize = true;
            this.lblLOAIPHIEU__MA_PHIEU.currHeight = 0;
            this.lblLOAIPHIEU__MA_PHIEU.currWidth = 0;
            this.lblLOAIPHIEU__MA_PHIEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__MA_PHIEU.Location = new System.Drawing.Point(7, 17);
            this.lblLOAIPHIEU__MA_PHIEU.Name = "lblLOAIPHIEU__MA_PHIEU";
            this.lblLOAIPHIEU__MA_PHIEU.NewFont = null;
            this.lblLOAIPHIEU__MA_PHIEU.NewSize = 0F;
            this.lblLOAIPHIEU__MA_PHIEU.Size = new System.Drawing.Size(55, 13);
            this.lblLOAIPHIEU__MA_PHIEU.TabIndex = 71;
            this.lblLOAIPHIEU__MA_PHIEU.Text = "Mã phiếu*";
            // 
            // gbCapNhat
            // 
            this.gbCapNhat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCapNhat.Controls.Add(this.btnLOAIPHIEU__PATH_FILE);
            this.gbCapNhat.Controls.Add(this.btnLOAIPHIEU__MA_CTU);
            this.gbCapNhat.Controls.Add(this.chkLOAIPHIEU__SU_DUNG);
            this.gbCapNhat.Controls.Add(this.dtbLOAIPHIEU__NGAY_KT_HIEULUC);
            this.gbCapNhat.Controls.Add(this.dtbLOAIPHIEU__NGAY_BD_HIEULUC);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__MA_PHIEU);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__NGAY_KT_HIEULUC);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__NGAY_BD_HIEULUC);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__PATH_FILE);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__GHI_CHU);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__MA_PH);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__MA_CTU);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__TKDU_NO);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__TK_CO);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__TK_NO);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__TEN_PHIEU);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__TKDU_NO);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__TK_CO);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__TK_NO);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__TEN_PHIEU);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__MA_PHIEU);
            this.gbCapNhat.Controls.Add(this.lblLOAIPHIEU__TKDU_CO);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__PATH_FILE);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__GHI_CHU);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__MA_PH);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__MA_CTU);
            this.gbCapNhat.Controls.Add(this.txtLOAIPHIEU__TKDU_CO);
            this.gbCapNhat.Location = new System.Drawing.Point(8, 56);
            this.gbCapNhat.Name = "gbCapNhat";
            this.gbCapNhat.Size = new System.Drawing.Size(797, 205);
            this.gbCapNhat.TabIndex = 0;
            this.gbCapNhat.TabStop = false;
            this.gbCapNhat.Visible = false;
            // 
            // btnLOAIPHIEU__PATH_FILE
            // 
            this.btnLOAIPHIEU__PATH_FILE.app1 = null;
            this.btnLOAIPHIEU__PATH_FILE.currHeight = 0;
            this.btnLOAIPHIEU__PATH_FILE.currWidth = 0;
            this.btnLOAIPHIEU__PATH_FILE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLOAIPHIEU__PATH_FILE.Location = new System.Drawing.Point(489, 171);
            this.btnLOAIPHIEU__PATH_FILE.Name = "btnLOAIPHIEU__PATH_FILE";
            this.btnLOAIPHIEU__PATH_FILE.NewFont = null;
            this.btnLOAIPHIEU__PATH_FILE.NewSize = 0F;
            this.btnLOAIPHIEU__PATH_FILE.Size = new System.Drawing.Size(25, 23);
            this.btnLOAIPHIEU__PATH_FILE.TabIndex = 8;
            this.btnLOAIPHIEU__PATH_FILE.Text = "...";
            this.btnLOAIPHIEU__PATH_FILE.UseVisualStyleBackColor = true;
            // 
            // btnLOAIPHIEU__MA_CTU
            // 
            this.btnLOAIPHIEU__MA_CTU.app1 = null;
            this.btnLOAIPHIEU__MA_CTU.currHeight = 0;
            this.btnLOAIPHIEU__MA_CTU.currWidth = 0;
            this.btnLOAIPHIEU__MA_CTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLOAIPHIEU__MA_CTU.Image = global::KETOAN.Properties.Resources.ico_quicksearch;
            this.btnLOAIPHIEU__MA_CTU.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLOAIPHIEU__MA_CTU.Location = new System.Drawing.Point(224, 122);
            this.btnLOAIPHIEU__MA_CTU.Name = "btnLOAIPHIEU__MA_CTU";
            this.btnLOAIPHIEU__MA_CTU.NewFont = null;
            this.btnLOAIPHIEU__MA_CTU.NewSize = 0F;
            this.btnLOAIPHIEU__MA_CTU.Size = new System.Drawing.Size(22, 22);
            this.btnLOAIPHIEU__MA_CTU.TabIndex = 0;
            this.btnLOAIPHIEU__MA_CTU.TabStop = false;
            this.btnLOAIPHIEU__MA_CTU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLOAIPHIEU__MA_CTU.UseVisualStyleBackColor = true;
            // 
            // chkLOAIPHIEU__SU_DUNG
            // 
            this.chkLOAIPHIEU__SU_DUNG.AutoSize = true;
            this.chkLOAIPHIEU__SU_DUNG.keyPressActive = true;
            this.chkLOAIPHIEU__SU_DUNG.Location = new System.Drawing.Point(671, 94);
            this.chkLOAIPHIEU__SU_DUNG.Name = "chkLOAIPHIEU__SU_DUNG";
            this.chkLOAIPHIEU__SU_DUNG.Size = new System.Drawing.Size(93, 17);
            this.chkLOAIPHIEU__SU_DUNG.TabIndex = 12;
            this.chkLOAIPHIEU__SU_DUNG.Text = "Được sử dụng";
            this.chkLOAIPHIEU__SU_DUNG.UseVisualStyleBackColor = true;
            // 
            // dtbLOAIPHIEU__NGAY_KT_HIEULUC
            // 
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.AllowNoValidate = true;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.AllowNull = true;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Date_DatabaseType = new System.DateTime(2009, 1, 14, 0, 0, 0, 0);
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.displayDateDefault = true;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.isValidate = true;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.keyPressActive = true;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Language = "vi";
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Location = new System.Drawing.Point(671, 40);
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Mask = "00/00/0000";
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Name = "dtbLOAIPHIEU__NGAY_KT_HIEULUC";
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.setCheckYearNow = false;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.setCheckYearNowEqual = false;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Size = new System.Drawing.Size(116, 20);
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.TabIndex = 10;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Text = "14012009";
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Text_DateDatabaseType = "2009/01/14";
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.ValidatingType = typeof(System.DateTime);
            this.dtbLOAIPHIEU__NGAY_KT_HIEULUC.Year = 2009;
            // 
            // dtbLOAIPHIEU__NGAY_BD_HIEULUC
            // 
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.AllowNoValidate = true;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.AllowNull = true;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Date_DatabaseType = new System.DateTime(2009, 1, 14, 0, 0, 0, 0);
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.displayDateDefault = true;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.isValidate = true;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.keyPressActive = true;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Language = "vi";
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Location = new System.Drawing.Point(671, 14);
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Mask = "00/00/0000";
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Name = "dtbLOAIPHIEU__NGAY_BD_HIEULUC";
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.setCheckYearNow = false;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.setCheckYearNowEqual = false;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Size = new System.Drawing.Size(116, 20);
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.TabIndex = 9;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Text = "14012009";
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Text_DateDatabaseType = "2009/01/14";
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.ValidatingType = typeof(System.DateTime);
            this.dtbLOAIPHIEU__NGAY_BD_HIEULUC.Year = 2009;
            // 
            // lblLOAIPHIEU__NGAY_KT_HIEULUC
            // 
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.app1 = null;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.AutoSize = true;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.currHeight = 0;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.currWidth = 0;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.Location = new System.Drawing.Point(533, 43);
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.Name = "lblLOAIPHIEU__NGAY_KT_HIEULUC";
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.NewFont = null;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.NewSize = 0F;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.Size = new System.Drawing.Size(114, 13);
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.TabIndex = 68;
            this.lblLOAIPHIEU__NGAY_KT_HIEULUC.Text = "Ngày kết thúc hiệu lực";
            // 
            // lblLOAIPHIEU__NGAY_BD_HIEULUC
            // 
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.app1 = null;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.AutoSize = true;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.currHeight = 0;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.currWidth = 0;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.Location = new System.Drawing.Point(532, 17);
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.Name = "lblLOAIPHIEU__NGAY_BD_HIEULUC";
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.NewFont = null;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.NewSize = 0F;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.Size = new System.Drawing.Size(112, 13);
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.TabIndex = 68;
            this.lblLOAIPHIEU__NGAY_BD_HIEULUC.Text = "Ngày bắt đầu hiệu lực";
            // 
            // lblLOAIPHIEU__PATH_FILE
            // 
            this.lblLOAIPHIEU__PATH_FILE.app1 = null;
            this.lblLOAIPHIEU__PATH_FILE.AutoSize = true;
            this.lblLOAIPHIEU__PATH_FILE.currHeight = 0;
            this.lblLOAIPHIEU__PATH_FILE.currWidth = 0;
            this.lblLOAIPHIEU__PATH_FILE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__PATH_FILE.Location = new System.Drawing.Point(7, 176);
            this.lblLOAIPHIEU__PATH_FILE.Name = "lblLOAIPHIEU__PATH_FILE";
            this.lblLOAIPHIEU__PATH_FILE.NewFont = null;
            this.lblLOAIPHIEU__PATH_FILE.NewSize = 0F;
            this.lblLOAIPHIEU__PATH_FILE.Size = new System.Drawing.Size(61, 13);
            this.lblLOAIPHIEU__PATH_FILE.TabIndex = 68;
            this.lblLOAIPHIEU__PATH_FILE.Text = "Đường đẫn";
            // 
            // lblLOAIPHIEU__GHI_CHU
            // 
            this.lblLOAIPHIEU__GHI_CHU.app1 = null;
            this.lblLOAIPHIEU__GHI_CHU.AutoSize = true;
            this.lblLOAIPHIEU__GHI_CHU.currHeight = 0;
            this.lblLOAIPHIEU__GHI_CHU.currWidth = 0;
            this.lblLOAIPHIEU__GHI_CHU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__GHI_CHU.Location = new System.Drawing.Point(7, 151);
            this.lblLOAIPHIEU__GHI_CHU.Name = "lblLOAIPHIEU__GHI_CHU";
            this.lblLOAIPHIEU__GHI_CHU.NewFont = null;
            this.lblLOAIPHIEU__GHI_CHU.NewSize = 0F;
            this.lblLOAIPHIEU__GHI_CHU.Size = new System.Drawing.Size(44, 13);
            this.lblLOAIPHIEU__GHI_CHU.TabIndex = 68;
            this.lblLOAIPHIEU__GHI_CHU.Text = "Ghi chú";
            // 
            // lblLOAIPHIEU__MA_PH
            // 
            this.lblLOAIPHIEU__MA_PH.app1 = null;
            this.lblLOAIPHIEU__MA_PH.AutoSize = true;
            this.lblLOAIPHIEU__MA_PH.currHeight = 0;
            this.lblLOAIPHIEU__MA_PH.currWidth = 0;
            this.lblLOAIPHIEU__MA_PH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__MA_PH.Location = new System.Drawing.Point(532, 69);
            this.lblLOAIPHIEU__MA_PH.Name = "lblLOAIPHIEU__MA_PH";
            this.lblLOAIPHIEU__MA_PH.NewFont = null;
            this.lblLOAIPHIEU__MA_PH.NewSize = 0F;
            this.lblLOAIPHIEU__MA_PH.Size = new System.Drawing.Size(103, 13);
            this.lblLOAIPHIEU__MA_PH.TabIndex = 68;
            this.lblLOAIPHIEU__MA_PH.Text = "Mã phân hệ kế toán";
            // 
            // lblLOAIPHIEU__MA_CTU
            // 
            this.lblLOAIPHIEU__MA_CTU.app1 = null;
            this.lblLOAIPHIEU__MA_CTU.AutoSize = true;
            this.lblLOAIPHIEU__MA_CTU.currHeight = 0;
            this.lblLOAIPHIEU__MA_CTU.currWidth = 0;
            this.lblLOAIPHIEU__MA_CTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__MA_CTU.Location = new System.Drawing.Point(7, 125);
            this.lblLOAIPHIEU__MA_CTU.Name = "lblLOAIPHIEU__MA_CTU";
            this.lblLOAIPHIEU__MA_CTU.NewFont = null;
            this.lblLOAIPHIEU__MA_CTU.NewSize = 0F;
            this.lblLOAIPHIEU__MA_CTU.Size = new System.Drawing.Size(67, 13);
            this.lblLOAIPHIEU__MA_CTU.TabIndex = 68;
            this.lblLOAIPHIEU__MA_CTU.Text = "Mã chứng từ";
            // 
            // lblLOAIPHIEU__TKDU_NO
            // 
            this.lblLOAIPHIEU__TKDU_NO.app1 = null;
            this.lblLOAIPHIEU__TKDU_NO.AutoSize = true;
            this.lblLOAIPHIEU__TKDU_NO.currHeight = 0;
            this.lblLOAIPHIEU__TKDU_NO.currWidth = 0;
            this.lblLOAIPHIEU__TKDU_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__TKDU_NO.Location = new System.Drawing.Point(238, 95);
            this.lblLOAIPHIEU__TKDU_NO.Name = "lblLOAIPHIEU__TKDU_NO";
            this.lblLOAIPHIEU__TKDU_NO.NewFont = null;
            this.lblLOAIPHIEU__TKDU_NO.NewSize = 0F;
            this.lblLOAIPHIEU__TKDU_NO.Size = new System.Drawing.Size(111, 13);
            this.lblLOAIPHIEU__TKDU_NO.TabIndex = 68;
            this.lblLOAIPHIEU__TKDU_NO.Text = "Tài khoản đối ứng Nợ";
            // 
            // lblLOAIPHIEU__TK_CO
            // 
            this.lblLOAIPHIEU__TK_CO.app1 = null;
            this.lblLOAIPHIEU__TK_CO.AutoSize = true;
            this.lblLOAIPHIEU__TK_CO.currHeight = 0;
            this.lblLOAIPHIEU__TK_CO.currWidth = 0;
            this.lblLOAIPHIEU__TK_CO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__TK_CO.Location = new System.Drawing.Point(7, 95);
            this.lblLOAIPHIEU__TK_CO.Name = "lblLOAIPHIEU__TK_CO";
            this.lblLOAIPHIEU__TK_CO.NewFont = null;
            this.lblLOAIPHIEU__TK_CO.NewSize = 0F;
            this.lblLOAIPHIEU__TK_CO.Size = new System.Drawing.Size(71, 13);
            this.lblLOAIPHIEU__TK_CO.TabIndex = 68;
            this.lblLOAIPHIEU__TK_CO.Text = "Tài khoản Có";
            // 
            // lblLOAIPHIEU__TK_NO
            // 
            this.lblLOAIPHIEU__TK_NO.app1 = null;
            this.lblLOAIPHIEU__TK_NO.AutoSize = true;
            this.lblLOAIPHIEU__TK_NO.currHeight = 0;
            this.lblLOAIPHIEU__TK_NO.currWidth = 0;
            this.lblLOAIPHIEU__TK_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOAIPHIEU__TK_NO.Location = new System.Drawing.Point(7, 69);
            this.lblLOAIPHIEU__TK_NO.Name = "lblLOAIPHIEU__TK_NO";
            this.lblLOAIPHIEU__TK_NO.NewFont = null;
            this.lblLOAIPHIEU__TK_NO.NewSize = 0F;
            this.lblLOAIPHIEU__TK_NO.Size = new System.Drawing.Size(72, 13);
            this.lblLOAIPHIEU__TK_NO.TabIndex = 68;
            this.lblLOAIPHIEU__TK_NO.Text = "Tài khoản Nợ";
            // 
            // txtLOAIPHIEU__TKDU_NO
            // 
            this.txtLOAIPHIEU__TKDU_NO.app1 = null;
            this.txtLOAIPHIEU__TKDU_NO.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__TKDU_NO.currHeight = 0;
            this.txtLOAIPHIEU__TKDU_NO.currWidth = 0;
            this.txtLOAIPHIEU__TKDU_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__TKDU_NO.FormName = "";
            this.txtLOAIPHIEU__TKDU_NO.isUpper = false;
            this.txtLOAIPHIEU__TKDU_NO.keyName = "F3";
            this.txtLOAIPHIEU__TKDU_NO.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__TKDU_NO.keyPressActive = true;
            this.txtLOAIPHIEU__TKDU_NO.Location = new System.Drawing.Point(367, 92);
            this.txtLOAIPHIEU__TKDU_NO.MaxLength = 200;
            this.txtLOAIPHIEU__TKDU_NO.Name = "txtLOAIPHIEU__TKDU_NO";
            this.txtLOAIPHIEU__TKDU_NO.NewFont = null;
            this.txtLOAIPHIEU__TKDU_NO.NewSize = 0F;
            this.txtLOAIPHIEU__TKDU_NO.onlyInputNumber = false;
            this.txtLOAIPHIEU__TKDU_NO.ReadOnly = true;
            this.txtLOAIPHIEU__TKDU_NO.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__TKDU_NO.strToolTip = null;
            this.txtLOAIPHIEU__TKDU_NO.TabIndex = 5;
            // 
            // txtLOAIPHIEU__TK_CO
            // 
            this.txtLOAIPHIEU__TK_CO.app1 = null;
            this.txtLOAIPHIEU__TK_CO.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__TK_CO.currHeight = 0;
            this.txtLOAIPHIEU__TK_CO.currWidth = 0;
            this.txtLOAIPHIEU__TK_CO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__TK_CO.FormName = "";
            this.txtLOAIPHIEU__TK_CO.isUpper = false;
            this.txtLOAIPHIEU__TK_CO.keyName = "F3";
            this.txtLOAIPHIEU__TK_CO.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__TK_CO.keyPressActive = true;
            this.txtLOAIPHIEU__TK_CO.Location = new System.Drawing.Point(102, 92);
            this.txtLOAIPHIEU__TK_CO.MaxLength = 200;
            this.txtLOAIPHIEU__TK_CO.Name = "txtLOAIPHIEU__TK_CO";
            this.txtLOAIPHIEU__TK_CO.NewFont = null;
            this.txtLOAIPHIEU__TK_CO.NewSize = 0F;
            this.txtLOAIPHIEU__TK_CO.onlyInputNumber = false;
            this.txtLOAIPHIEU__TK_CO.ReadOnly = true;
            this.txtLOAIPHIEU__TK_CO.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__TK_CO.strToolTip = null;
            this.txtLOAIPHIEU__TK_CO.TabIndex = 4;
            // 
            // txtLOAIPHIEU__TK_NO
            // 
            this.txtLOAIPHIEU__TK_NO.app1 = null;
            this.txtLOAIPHIEU__TK_NO.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__TK_NO.currHeight = 0;
            this.txtLOAIPHIEU__TK_NO.currWidth = 0;
            this.txtLOAIPHIEU__TK_NO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__TK_NO.FormName = "";
            this.txtLOAIPHIEU__TK_NO.isUpper = false;
            this.txtLOAIPHIEU__TK_NO.keyName = "F3";
            this.txtLOAIPHIEU__TK_NO.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__TK_NO.keyPressActive = true;
            this.txtLOAIPHIEU__TK_NO.Location = new System.Drawing.Point(102, 66);
            this.txtLOAIPHIEU__TK_NO.MaxLength = 200;
            this.txtLOAIPHIEU__TK_NO.Name = "txtLOAIPHIEU__TK_NO";
            this.txtLOAIPHIEU__TK_NO.NewFont = null;
            this.txtLOAIPHIEU__TK_NO.NewSize = 0F;
            this.txtLOAIPHIEU__TK_NO.onlyInputNumber = false;
            this.txtLOAIPHIEU__TK_NO.ReadOnly = true;
            this.txtLOAIPHIEU__TK_NO.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__TK_NO.strToolTip = null;
            this.txtLOAIPHIEU__TK_NO.TabIndex = 2;
            // 
            // txtLOAIPHIEU__PATH_FILE
            // 
            this.txtLOAIPHIEU__PATH_FILE.app1 = null;
            this.txtLOAIPHIEU__PATH_FILE.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__PATH_FILE.currHeight = 0;
            this.txtLOAIPHIEU__PATH_FILE.currWidth = 0;
            this.txtLOAIPHIEU__PATH_FILE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__PATH_FILE.FormName = "";
            this.txtLOAIPHIEU__PATH_FILE.isUpper = false;
            this.txtLOAIPHIEU__PATH_FILE.keyName = "F3";
            this.txtLOAIPHIEU__PATH_FILE.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__PATH_FILE.keyPressActive = true;
            this.txtLOAIPHIEU__PATH_FILE.Location = new System.Drawing.Point(102, 173);
            this.txtLOAIPHIEU__PATH_FILE.MaxLength = 200;
            this.txtLOAIPHIEU__PATH_FILE.Name = "txtLOAIPHIEU__PATH_FILE";
            this.txtLOAIPHIEU__PATH_FILE.NewFont = null;
            this.txtLOAIPHIEU__PATH_FILE.NewSize = 0F;
            this.txtLOAIPHIEU__PATH_FILE.onlyInputNumber = false;
            this.txtLOAIPHIEU__PATH_FILE.ReadOnly = true;
            this.txtLOAIPHIEU__PATH_FILE.Size = new System.Drawing.Size(381, 20);
            this.txtLOAIPHIEU__PATH_FILE.strToolTip = null;
            this.txtLOAIPHIEU__PATH_FILE.TabIndex = 8;
            this.txtLOAIPHIEU__PATH_FILE.TabStop = false;
            // 
            // txtLOAIPHIEU__GHI_CHU
            // 
            this.txtLOAIPHIEU__GHI_CHU.app1 = null;
            this.txtLOAIPHIEU__GHI_CHU.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__GHI_CHU.currHeight = 0;
            this.txtLOAIPHIEU__GHI_CHU.currWidth = 0;
            this.txtLOAIPHIEU__GHI_CHU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__GHI_CHU.FormName = "";
            this.txtLOAIPHIEU__GHI_CHU.isUpper = false;
            this.txtLOAIPHIEU__GHI_CHU.keyName = "F3";
            this.txtLOAIPHIEU__GHI_CHU.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__GHI_CHU.keyPressActive = true;
            this.txtLOAIPHIEU__GHI_CHU.Location = new System.Drawing.Point(102, 148);
            this.txtLOAIPHIEU__GHI_CHU.MaxLength = 200;
            this.txtLOAIPHIEU__GHI_CHU.Name = "txtLOAIPHIEU__GHI_CHU";
            this.txtLOAIPHIEU__GHI_CHU.NewFont = null;
            this.txtLOAIPHIEU__GHI_CHU.NewSize = 0F;
            this.txtLOAIPHIEU__GHI_CHU.onlyInputNumber = false;
            this.txtLOAIPHIEU__GHI_CHU.ReadOnly = true;
            this.txtLOAIPHIEU__GHI_CHU.Size = new System.Drawing.Size(381, 20);
            this.txtLOAIPHIEU__GHI_CHU.strToolTip = null;
            this.txtLOAIPHIEU__GHI_CHU.TabIndex = 7;
            // 
            // txtLOAIPHIEU__MA_PH
            // 
            this.txtLOAIPHIEU__MA_PH.app1 = null;
            this.txtLOAIPHIEU__MA_PH.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__MA_PH.currHeight = 0;
            this.txtLOAIPHIEU__MA_PH.currWidth = 0;
            this.txtLOAIPHIEU__MA_PH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__MA_PH.FormName = "";
            this.txtLOAIPHIEU__MA_PH.isUpper = false;
            this.txtLOAIPHIEU__MA_PH.keyName = "F3";
            this.txtLOAIPHIEU__MA_PH.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__MA_PH.keyPressActive = true;
            this.txtLOAIPHIEU__MA_PH.Location = new System.Drawing.Point(671, 66);
            this.txtLOAIPHIEU__MA_PH.MaxLength = 20;
            this.txtLOAIPHIEU__MA_PH.Name = "txtLOAIPHIEU__MA_PH";
            this.txtLOAIPHIEU__MA_PH.NewFont = null;
            this.txtLOAIPHIEU__MA_PH.NewSize = 0F;
            this.txtLOAIPHIEU__MA_PH.onlyInputNumber = false;
            this.txtLOAIPHIEU__MA_PH.ReadOnly = true;
            this.txtLOAIPHIEU__MA_PH.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__MA_PH.strToolTip = null;
            this.txtLOAIPHIEU__MA_PH.TabIndex = 11;
            // 
            // txtLOAIPHIEU__MA_CTU
            // 
            this.txtLOAIPHIEU__MA_CTU.app1 = null;
            this.txtLOAIPHIEU__MA_CTU.booAlowSendTabByKeyArrow = true;
            this.txtLOAIPHIEU__MA_CTU.currHeight = 0;
            this.txtLOAIPHIEU__MA_CTU.currWidth = 0;
            this.txtLOAIPHIEU__MA_CTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLOAIPHIEU__MA_CTU.FormName = "";
            this.txtLOAIPHIEU__MA_CTU.isUpper = false;
            this.txtLOAIPHIEU__MA_CTU.keyName = "F3";
            this.txtLOAIPHIEU__MA_CTU.keyNameOpenForm = "F10";
            this.txtLOAIPHIEU__MA_CTU.keyPressActive = true;
            this.txtLOAIPHIEU__MA_CTU.Location = new System.Drawing.Point(102, 122);
            this.txtLOAIPHIEU__MA_CTU.MaxLength = 200;
            this.txtLOAIPHIEU__MA_CTU.Name = "txtLOAIPHIEU__MA_CTU";
            this.txtLOAIPHIEU__MA_CTU.NewFont = null;
            this.txtLOAIPHIEU__MA_CTU.NewSize = 0F;
            this.txtLOAIPHIEU__MA_CTU.onlyInputNumber = false;
            this.txtLOAIPHIEU__MA_CTU.ReadOnly = true;
            this.txtLOAIPHIEU__MA_CTU.Size = new System.Drawing.Size(116, 20);
            this.txtLOAIPHIEU__MA_CTU.strToolTip = null;
            this.txtLOAIPHIEU__MA_CTU.TabIndex = 6;
            // 
            // frmLOAIPHIEU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(817, 562);
            this.Controls.Add(this.panDgr);
            this.Controls.Add(this.btnGoTo);
            this.Controls.Add(this.toolbar);
            this.Controls.Add(this.gbCapNhat);
            this.Name = "frmLOAIPHIEU";
            this.Text = "Loại phiếu";
            this.Load += new System.EventHandler(this.frmPHIEU_Load);
            this.VisibleChanged += new System.EventHandler(this.frmPHIEU_VisibleChanged);
            this.gbCapNhat.ResumeLayout(false);
            this.gbCapNhat.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
