/*
 * Moves the report node selected in the owner's child tree under a different parent. On load it
 * finds that node's row in the owner's shared table, appends the row's column 5 to the label, and
 * fills the combo with candidate parents chosen by the node's level. On OK it writes the new
 * PARENT value to DM_BAOCAO, updates the in-memory row to match, and refreshes the owner's trees.
 * OK relies on nodeInfo, which only the load handler sets.
 */
using IFS2008_Controls;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DynamicReport
{
    public partial class frmChuyenBaoCao : frmDReport_Parent
    {
        public frmChuyenBaoCao(frmDM_BAOCAO owner)
        {
            this.InitializeComponent();
            this.Text = "Chuyen bao cao";
            this.owner = owner;
            // Keeps combo items in the order the filtered rows are added.
            this.cbxSoTheoDoi.Sorted = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void frmChuyenBaoCao_Load(object sender, EventArgs e)
        {
            TreeNode parent = null;
            if (this.owner.tviewChild.SelectedNode != null)
            {
                parent = this.owner.tviewChild.SelectedNode;
            }
            if (parent != null)
            {
                // The tree node's Name is the row's KEY and is passed through the owner's replace
                // before quoting. rows[0] assumes a match exists.
                DataRow[] rows = this.owner.dtable.Select("KEY = '" + this.owner.replace(parent.Name) + "'");
                this.nodeInfo = rows[0].ItemArray;
                this.lblChuyen.Text = this.lblChuyen.Text + this.nodeInfo[5].ToString();
                // Column 2 is the node's level. Level 1 offers every level-0 row, level 2 offers
                // the children of the main tree's selected node, and level 3 or more offers the
                // children of the tree grandparent. Any other level leaves the filter empty.
                int num = Convert.ToInt16(this.nodeInfo[2].ToString());
                string filterExpression = "";
                if (num == 1)
                {
                    filterExpression = "LEVEL = 0";
                }
                else if (num == 2)
                {
                    filterExpression = "[PARENT] = '" + this.owner.tviewMain.SelectedNode.Name + "'";
                }
                else if (num > 2)
                {
                    filterExpression = "[PARENT] = '" + parent.Parent.Parent.Name + "'";
                }
                if (!frmParent.m_arrNhomquyen.Contains("Admin"))
                {
                    filterExpression = filterExpression + " AND HIDDEN = 'FALSE'";
                }
                rows = this.owner.dtable.Select(filterExpression);
                DataTable table = new DataTable();
                table.Columns.Add("KEY");
                table.Columns.Add("TITLE");
                foreach (DataRow row in rows)
                {
                    // Column 1 holds the current parent key, so the parent the node already has is
                    // left out.
                    if (!row[0].ToString().Equals(this.nodeInfo[1].ToString()))
                    {
                        table.Rows.Add(new object[] { row[0].ToString(), row[5].ToString() });
                    }
                }
                this.cbxSoTheoDoi.DataSource = table;
                this.cbxSoTheoDoi.DisplayMember = "TITLE";
                this.cbxSoTheoDoi.ValueMember = "KEY";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            bool condition = true;
            if (this.cbxSoTheoDoi.SelectedIndex != -1)
            {
                if (condition)
                {
                    // SelectedValue is the chosen parent's KEY, which ValueMember binds.
                    DataRow[] rowArray2 = this.owner.dtable.Select("KEY = '" + this.cbxSoTheoDoi.SelectedValue.ToString() + "'");
                    object[] itemArray = rowArray2[0].ItemArray;
                    Hashtable hashtable = new Hashtable();
                    string str = itemArray[0].ToString();
                    itemArray[5].ToString();
                    hashtable.Add("PARENT", str);
                    string where = "\"KEY\" = '" + this.owner.replace(this.nodeInfo[0].ToString()) + "'";
                    if (m_updateData.Update("DM_BAOCAO", hashtable, where))
                    {
                        this.owner.arrnodes.Add(hashtable["PARENT"].ToString());
                        // Copies the new parent into column 1 so the shared table matches the
                        // database without a reload.
                        rowArray2 = this.owner.dtable.Select("Key = '" + this.owner.replace(this.nodeInfo[0].ToString()) + "'");
                        rowArray2[0][1] = str;
                        // A level-0 parent lives in the main tree, so it is selected there. Other
                        // parents need the child tree rebuilt before the moved node is reselected.
                        if (itemArray[2].ToString().Equals("0"))
                        {
                            this.owner.tviewMain.SelectedNode = (TreeNode)this.owner.tviewMain.Nodes.Find(str, true)[0];
                        }
                        else
                        {
                            this.owner.loadTviewChild();
                        }
                        this.owner.SelectedNode(this.owner.tviewChild, this.nodeInfo[0].ToString());
                    }
                }
            }
        }
    }
}
