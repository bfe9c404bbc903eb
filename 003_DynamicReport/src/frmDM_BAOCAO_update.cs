/*
 * Adds or edits one row of the DM_BAOCAO report tree for an owning frmDM_BAOCAO form, then mirrors
 * the change in the owner's cached DataTable, its arrnodes list and its two tree views. The second
 * constructor stores the action and a row's values in objInfo, fills the controls when editing,
 * and fills the parent combo for every case except editing a top-level row. Save checks the key,
 * calls addDataToHashTable to gather the fields into hTable, and writes it through m_updateData.
 * Cached rows change only after the matching database call returns true. The toolbar handlers are
 * attached in the Load handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Drawing;

using WELTADOR;
using IFS2008_Controls;
using System.Diagnostics;
using IFS2008_Util;


namespace DynamicReport
{
    public partial class frmDM_BAOCAO_update : frmDReport_Parent
    {
        /// <summary>
        /// Host form whose dtable, arrnodes, tviewMain and tviewChild are read here and updated
        /// after each save; its replace helper is applied to keys before they go into SQL text.
        /// </summary>
        private frmDM_BAOCAO owner;
        /// <summary>
        /// Them means add and Sua means edit. Any other value takes the insert branch in Save but
        /// the edit-style filters in addItemsToCbx.
        /// </summary>
        private enumAction Action;
        /// <summary>
        /// Row values in column order: 0 KEY, 1 PARENT, 2 LEVEL, 3 MA_BIEU, 4 SORTINDEX, 5 TITLE, 6
        /// PICTURE, 7 NOPROTECT, 8 HIDDEN. For an add it holds the selected row, whose key is
        /// preselected as parent and whose level plus one becomes the new level. It stays null with
        /// the first constructor.
        /// </summary>
        private object[] objInfo;
        /// <summary>
        /// Column-name-to-value map built fresh by addDataToHashTable and passed to Insert or
        /// Update; Save reads it back to refresh the owner's caches.
        /// </summary>
        private Hashtable hTable;
        /// <summary>
        /// Level of the row in objInfo, where 0 marks a top-level row. It stays 0 with the first
        /// constructor.
        /// </summary>
        private int intLevel;

        /// <summary>
        /// Used without an existing row: the parent label and combo are hidden and the panel moves
        /// up to where the parent label sat, closing the gap.
        /// </summary>
        public frmDM_BAOCAO_update(frmDM_BAOCAO owner, enumAction Action)
        {
            InitializeComponent();
            this.owner = owner;
            this.Action = Action;
            this.Text = this.Text + " - " + Action.ToString();
            this.lblDM_BAOCAO__PARENT.Visible = false;
            this.cbxDM_BAOCAO__PARENT.Visible = false;
            this.pnl1.Top = this.lblDM_BAOCAO__PARENT.Top;
            
        }

        public frmDM_BAOCAO_update(frmDM_BAOCAO owner, enumAction Action, object[] objInfo)
        {
            InitializeComponent();
            this.owner = owner;
            this.Action = Action;
            this.Text = this.Text + " - " + Action.ToString();
            this.objInfo = objInfo;

            // An add starts with empty controls; every other action shows the row's current
            // values.
            if (Action != enumAction.Them)
                LoadDataToControl();

            // Example: objInfo[2] of "2" gives intLevel 2. Convert.ToInt32 throws if the text is
            // not an integer.
            intLevel = Convert.ToInt32(objInfo[2].ToString());

            // A top-level row being edited gets no parent choice, so addDataToHashTable keeps its
            // PARENT empty and LEVEL at 0.
            if (intLevel != 0 || Action == enumAction.Them)
                addItemsToCbx();
            else
            {
                this.lblDM_BAOCAO__PARENT.Visible = false;
                this.cbxDM_BAOCAO__PARENT.Visible = false;
                this.pnl1.Top = this.lblDM_BAOCAO__PARENT.Top;
            }          
        }


        private void btnDong_Click(object sender, EventArgs e)
        {            
            this.Close();
        }

        /// <summary>
        /// Returns true when a DM_BAOCAO row already has the key typed in txtDM_BAOCAO__KEY. If the
        /// query throws, the error is processed and true is returned, so Save then treats the key
        /// as taken.
        /// </summary>
        private bool CheckPrimaryKey(String strPrimaryKey)
        {
            try
            {
                String strSQL = "SELECT \"KEY\" FROM \"DM_BAOCAO\" WHERE \"KEY\" = '";
                strSQL += owner.replace(this.txtDM_BAOCAO__KEY.Text) + "'";
                if (m_getData.GetDataTableBySql(strSQL).Rows.Count == 0)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
                return true;
            }
           
        }
        /// <summary>
        /// Gathers the controls into a new hTable under the column names Insert and Update receive.
        /// Level and parent follow the constructor's test: for an add, LEVEL is intLevel + 1 (a
        /// selected row at level 1 gives 2); for an edit of a non-top-level row LEVEL stays
        /// intLevel. PARENT is the combo's value, or empty when nothing is selected.
        /// </summary>
        private void addDataToHashTable()
        {
            try
            {
                hTable = new System.Collections.Hashtable();
                hTable.Add("KEY", this.txtDM_BAOCAO__KEY.Text.Trim());
                int intLevelTemp = intLevel;
                String strParent = "";

                if (intLevel != 0 || Action == enumAction.Them)
                {
                    if (Action == enumAction.Them)
                        intLevelTemp++;

                    if (cbxDM_BAOCAO__PARENT.SelectedIndex != -1)
                        strParent = cbxDM_BAOCAO__PARENT.SelectedValue.ToString();
                }

                hTable.Add("LEVEL", intLevelTemp);
                hTable.Add("PARENT", strParent);
                hTable.Add("MA_BIEU", this.txtDM_BAOCAO__MA_BIEU.Text);
                hTable.Add("TITLE", this.txtDM_BAOCAO__TITLE.Text);
                hTable.Add("PICTURE", this.txtDM_BAOCAO__PICTURE.Text);
                hTable.Add("NOPROTECT", this.chkDM_BAOCAO__NOPROTECT.Checked);
                hTable.Add("HIDDEN", this.chkDM_BAOCAO__HIDDENT.Checked);
                // An empty sort box, as left by ClearDataOnControl, is shown and saved as 0.
                if (this.txtDM_BAOCAO__SORTINDEX.Text.Equals(""))
                    this.txtDM_BAOCAO__SORTINDEX.Text = "0";
                hTable.Add("SORTINDEX", Convert.ToInt32(this.txtDM_BAOCAO__SORTINDEX.Text));
            }
            catch (Exception ex)
            {
                // When the sort text cannot be converted, SORTINDEX falls back to 0 after the
                // other eight keys are already in place.
                hTable.Add("SORTINDEX", 0);
                Console.WriteLine("Error: " + ex.ToString());
            }                               
            
        }

        /// <summary>
        /// Checks and writes the form's row, then syncs the owner's caches and trees. booIsContinue
        /// true keeps the form open after a successful save; false closes it. Any exception is
        /// shown in an error message and the form stays open.
        /// </summary>
        private void Save(bool booIsContinue)
        {
            try
            {
                // kiểm tra khoá chính
                if (this.txtDM_BAOCAO__KEY.Text.Trim().Equals(""))
                {
                    alert.showDialog("Khoá chính không được để trống.", alertStyle.Warning);
                    this.txtDM_BAOCAO__KEY.Focus();
                    this.txtDM_BAOCAO__KEY.SelectAll();
                    return;
                }

                // lưu nếu là sửa
                Boolean booIsExist = CheckPrimaryKey(this.txtDM_BAOCAO__KEY.Text);
                // An edit may keep its own key; only a key that exists and differs from objInfo[0]
                // is rejected.
                if (Action == enumAction.Sua)
                {
                    bool booIsEqualedKey = this.txtDM_BAOCAO__KEY.Text.Equals(objInfo[0].ToString());
                    if (booIsExist && !booIsEqualedKey)
                    {
                        alert.showDialog("Khóa chính bi trùng.");
                        this.txtDM_BAOCAO__KEY.Focus();
                        this.txtDM_BAOCAO__KEY.SelectAll();
                        return;
                    }

                    // The original key locates both the row to update and its children, since the
                    // typed key may differ from it.
                    String keyMaskCotDeSua = owner.replace(objInfo[0].ToString());                    

                    // update the info data
                    addDataToHashTable();
                    
                    if (m_updateData.Update("DM_BAOCAO", hTable, 
                        "\"KEY\" = '" + keyMaskCotDeSua + "'"))
                    {
                        String filter = "KEY = '" + keyMaskCotDeSua + "'";
                        // Only the first matching cached row is refreshed, with column positions
                        // in the same order as objInfo.
                        DataRow[] rows = owner.dtable.Select(filter);
                        if (rows.Length != 0)
                        {
                            rows[0][0] = hTable["KEY"].ToString();
                            rows[0][1] = hTable["PARENT"].ToString();
                            rows[0][2] = hTable["LEVEL"].ToString();
                            rows[0][3] = hTable["MA_BIEU"].ToString();
                            rows[0][4] = hTable["SORTINDEX"].ToString();
                            rows[0][5] = hTable["TITLE"].ToString();
                            rows[0][6] = hTable["PICTURE"].ToString();
                            rows[0][7] = bool.Parse(hTable["NOPROTECT"].ToString());
                            rows[0][8] = bool.Parse(hTable["HIDDEN"].ToString());                       
                        }
                    }

                    // arrnodes swaps the old key for the new one even when the row update returned
                    // false.
                    owner.arrnodes.Remove(objInfo[0].ToString());
                    owner.arrnodes.Add(hTable["KEY"].ToString());
                    Hashtable htChange = new Hashtable();
                    htChange.Add("PARENT", hTable["KEY"].ToString());

                    // Re-points every child whose PARENT is the old key to the new key, first in
                    // the database and then in the cached table. This runs even when the key is
                    // unchanged.
                    if (m_updateData.Update("DM_BAOCAO",
                        htChange,
                        "\"KEY\" IN ("
                            + "SELECT \"KEY\" from \"DM_BAOCAO\""
                            + " WHERE \"PARENT\" = '" + keyMaskCotDeSua + "')"))
                    {
                        String filter = "[PARENT] = '" + keyMaskCotDeSua + "'";
                        DataRow[] rows = owner.dtable.Select(filter);
                        foreach (DataRow row in rows)
                            row[1] = hTable["KEY"].ToString();

                        owner.arrnodes.Add(hTable["PARENT"].ToString());

                        //cap nhat tren cay
                        if (intLevel != 0 || Action == enumAction.Them)
                        {
                            // Non-top-level rows are shown in tviewChild: the parent's node is
                            // searched at every depth of tviewMain and selected if it is not
                            // already; otherwise tviewChild is reloaded directly. The saved key is
                            // then selected in tviewChild.
                            String strShowTviewMain = hTable["PARENT"].ToString();
                            TreeNode[] tNode = owner.tviewMain.Nodes.Find(hTable["PARENT"].ToString(), true);

                            if (tNode.Length != 0 && !(owner.tviewMain.SelectedNode.Name.Equals(strShowTviewMain)))
                                owner.tviewMain.SelectedNode = (TreeNode)tNode.GetValue(0);
                            else
                                owner.loadTviewChild();

                            owner.SelectedNode(owner.tviewChild, hTable["KEY"].ToString());                            
                        }
                        else
                        {
                            // A top-level row is shown in tviewMain, so that tree is rebuilt from
                            // the cached table and the saved key selected.
                            owner.loadTreeViewMainByDataTable("vi", owner.tviewMain);
                            owner.SelectedNode(owner.tviewMain, hTable["KEY"].ToString());
                        }

                        // The form closes only after the child update returns true.
                        if (!booIsContinue)
                            this.Close();
                    }   
                }
                else//isSave
                {
                    // An add rejects any key already present.
                    if (booIsExist)
                    {
                        alert.showDialog("Khoa chinh bi trung");
                        this.txtDM_BAOCAO__KEY.Focus();
                        this.txtDM_BAOCAO__KEY.SelectAll();
                        return;
                    }

                    addDataToHashTable();
                    
                    if (m_updateData.Insert("DM_BAOCAO", hTable))
                    {
                        // Values go in the cached table's column order; all but the two flags are
                        // stored as strings.
                        owner.dtable.Rows.Add(hTable["KEY"].ToString(),
                            hTable["PARENT"].ToString(),
                            hTable["LEVEL"].ToString(),
                            hTable["MA_BIEU"].ToString(),
                            hTable["SORTINDEX"].ToString(),
                            hTable["TITLE"].ToString(),
                            hTable["PICTURE"].ToString(),
                            bool.Parse(hTable["NOPROTECT"].ToString()),
                            bool.Parse(hTable["HIDDEN"].ToString()));                        
                 
                        owner.arrnodes.Add(hTable["PARENT"].ToString()); //cộng thêm                   

                        //cap nhat tren cay
                        if (intLevel != 0 || Action == enumAction.Them)
                        {
                            // Same tree refresh as the edit branch.
                            String strShowTviewMain = hTable["PARENT"].ToString();
                            TreeNode[] tNode = owner.tviewMain.Nodes.Find(hTable["PARENT"].ToString(), true);

                            if (tNode.Length != 0 && !(owner.tviewMain.SelectedNode.Name.Equals(strShowTviewMain)))
                                owner.tviewMain.SelectedNode = (TreeNode)tNode.GetValue(0);
                            else
                                owner.loadTviewChild();

                            owner.SelectedNode(owner.tviewChild, hTable["KEY"].ToString());
                        }
                        else
                        {
                            owner.loadTreeViewMainByDataTable("vi", owner.tviewMain);
                            owner.SelectedNode(owner.tviewMain, hTable["KEY"].ToString());
                        }

                        if (!booIsContinue)
                            this.Close();
                    }
                }                                               
                
            }
            catch (Exception ex)
            {
                CSupportMethod.msgError(ex.ToString(), "Error");
            }            
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            Save(false);
        }

        /// <summary>
        /// Restores the controls: cleared for an add, reloaded from objInfo otherwise. The parent
        /// combo is left as it is.
        /// </summary>
        private void btnKhoiPhuc_Click(object sender, EventArgs e)
        {
            if (Action == enumAction.Them)
                ClearDataOnControl();
            else
                LoadDataToControl();
        }

        /// <summary>
        /// Fills the parent combo with candidate rows from owner.dtable and preselects the current
        /// parent for an edit or the selected row for an add. For an edit, level 1 offers top-level
        /// rows, level 2 the children of tviewMain's selected node, and deeper levels the children
        /// of the selected tviewChild node's grandparent.
        /// </summary>
        private void addItemsToCbx()
        {
            TreeNode tNodeTviewChild = owner.tviewChild.SelectedNode;
            String strFilter = "";
            if (intLevel > 0)
            {
                if (Action != enumAction.Them)
                {
                    if (intLevel == 1)
                        strFilter = "LEVEL = 0";
                    else if (intLevel == 2)
                    {
                        strFilter = "[PARENT] = '"
                                    + owner.tviewMain.SelectedNode.Name + "'";
                    }
                    else if (intLevel > 2)
                    {
                        strFilter = "[PARENT] = '"
                            + tNodeTviewChild.Parent.Parent.Name + "'";
                    }
                }
                else
                {
                    // An add at level 1 offers the children of tviewMain's selected node; deeper
                    // adds offer the rows sharing a parent with tviewChild's selected node.
                    if (intLevel == 1)//act = them
                    {
                        strFilter = "[PARENT] = '" + owner.tviewMain.SelectedNode.Name + "'";
                    }
                    else
                    {
                        strFilter = "[PARENT] = '" + tNodeTviewChild.Parent.Name + "'";
                    }
                }
            }
            else
            {
                // Reached only for an add from a top-level row, since the constructor skips this
                // method when editing a top-level row; top-level rows are offered.
                strFilter = "LEVEL = 0";
            }
            // Users outside the Admin group are not offered hidden rows.
            if (!frmParent.m_arrNhomquyen.Contains("Admin"))
            {
                strFilter += " AND HIDDEN = 'FALSE'";
            }

            // filter data table into rows
            DataRow[] rows = owner.dtable.Select(strFilter);

            // create new datatable store info of report
            DataTable dtReportName = new DataTable();
            dtReportName.Columns.Add("KEY");
            dtReportName.Columns.Add("TITLE");
            // The table is bound before rows are added, and the code relies on each newly added
            // row being the last item, so Items.Count - 1 is its index.
            cbxDM_BAOCAO__PARENT.DataSource = dtReportName;
            cbxDM_BAOCAO__PARENT.DisplayMember = "TITLE";
            cbxDM_BAOCAO__PARENT.ValueMember = "KEY";

            String strSelected = "";
            if (Action != enumAction.Them) // if sua
                strSelected = objInfo[1].ToString();
            else // Them
                strSelected = objInfo[0].ToString();

            foreach (DataRow row in rows)
            {
                dtReportName.Rows.Add(row[0].ToString(), row[5].ToString());

                if (row[0].ToString().Equals(strSelected))
                    cbxDM_BAOCAO__PARENT.SelectedIndex = cbxDM_BAOCAO__PARENT.Items.Count - 1;
            }
        }

        

        /// <summary>
        /// Fills every control but the parent combo from objInfo; the two flags are converted from
        /// text, so they must read as true or false.
        /// </summary>
        private void LoadDataToControl()
        {
            this.txtDM_BAOCAO__KEY.Text = objInfo[0].ToString();
            this.txtDM_BAOCAO__MA_BIEU.Text = objInfo[3].ToString();
            this.txtDM_BAOCAO__SORTINDEX.Text = objInfo[4].ToString();
            this.txtDM_BAOCAO__TITLE.Text = objInfo[5].ToString();
            this.txtDM_BAOCAO__PICTURE.Text = objInfo[6].ToString();
            this.chkDM_BAOCAO__NOPROTECT.Checked = Convert.ToBoolean(objInfo[7].ToString());
            this.chkDM_BAOCAO__HIDDENT.Checked = Convert.ToBoolean(objInfo[8].ToString());
        }

        /// <summary>
        /// Empties the inputs and unchecks both flags; the empty sort box later saves as 0.
        /// </summary>
        private void ClearDataOnControl()
        {
            this.txtDM_BAOCAO__KEY.Clear();
            this.txtDM_BAOCAO__MA_BIEU.Clear();
            this.txtDM_BAOCAO__SORTINDEX.Clear();
            this.txtDM_BAOCAO__TITLE.Clear();
            this.txtDM_BAOCAO__PICTURE.Clear();
            this.chkDM_BAOCAO__NOPROTECT.Checked = false;
            this.chkDM_BAOCAO__HIDDENT.Checked = false;
        }

        private void btnSaveAndContinue_Click(object sender, EventArgs e)
        {
            Save(true);
        }

        private void txtDM_BAOCAO__SORTINDEX_KeyPress(object sender, KeyPressEventArgs e)
        {
            CSupportMethod.onlyInputNumber(e);
        }    

        
        /// <summary>
        /// Hides the toolbar buttons and separators this form does not use and wires the rest. The
        /// Edit button is reused as Save and continue and widened by 20 pixels for its longer text.
        /// </summary>
        private void frmDM_BAOCAO_update_Load(object sender, EventArgs e)
        {
            toolbar.tbbtnAdd.Visible = false;
            toolbar.tbbtnDel.Visible = false;
            toolbar.sepaDel.Visible = false;
            toolbar.tbbtnRefresh.Visible = false;
            toolbar.sepaRefresh.Visible = false;
            toolbar.tbbtnPrint.Visible = false;
            toolbar.sepaPrint.Visible = false;
            toolbar.tbbtnSearch.Visible = false;
            toolbar.sepaSearch.Visible = false;
            toolbar.tbbtnCopy.Visible = false;
            toolbar.sepaCopy.Visible = false;

            toolbar.tbbtnEdit.Text = "Lưu và tiếp tục";
            toolbar.tbbtnEdit.Size = new Size(toolbar.tbbtnEdit.Size.Width + 20, toolbar.tbbtnEdit.Size.Height);
            toolbar.tbbtnEdit_Click += new EventHandler(btnSaveAndContinue_Click);

            // Cancel and Save start disabled in the designer, so they are enabled here.
            toolbar.tbbtnCancel_Click += new EventHandler(btnKhoiPhuc_Click);
            toolbar.tbbtnCancel.Enabled = true;
            toolbar.tbbtnExit_Click += new EventHandler(btnDong_Click);
            toolbar.tbbtnSave_Click += new EventHandler(btnLuu_Click);
            toolbar.tbbtnSave.Enabled = true;
        }
    }
}
