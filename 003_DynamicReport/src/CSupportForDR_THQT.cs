/*
 * Builds and maintains the tree views and column grid that describe a dynamic report's layout, and
 * renders, exports and prints the finished report. createTvField and createTvGroup turn column and
 * group tables into TreeView hierarchies, and setTagForParentNode then walks the field tree and
 * stores position and size lists on group nodes, sized from the leaf widths kept in each field
 * node's Tag. Grid rows are reordered one step at a time by setColumnUp and setColumnDown, which
 * sapxepcot and donNhomCot drive so that the fields of each group sit in adjacent rows. Export
 * fills shared static page streams that Print and PrintPage read and Dispose closes and deletes,
 * so Export must run before Print and Dispose after it. The remaining static and instance helpers
 * build SQL date filter fragments, format and parse numbers, and copy, move or retype DataTable
 * columns and rows.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;
using IFS2008_DataAccess;
using Microsoft.Reporting.WinForms;

#endregion

namespace DynamicReport
{
    /// <summary>
    /// Instances hold data-access helpers for the instance methods, while the export and print
    /// members keep their state in static fields shared by every caller.
    /// </summary>
    public class CSupportForDR_THQT
    {
        /// <summary>
        /// Created together with the instance from the connection string held on frmParent, so that
        /// string must be set before this class is constructed; getDtFD12_NGUONSL_DMBC runs its
        /// query through this object.
        /// </summary>
        private CGetData m_getData = new CGetData(frmParent.m_strCon); // su dung cho get du lieu dong
        private CUpdateData m_updateData = new CUpdateData(frmParent.m_strCon);
        #region func for main_DynamicReport form
        /// <summary>
        /// Rebuilds tvField from dtCol, one row per field, with cap3 as the outermost group level,
        /// then GRP2_CAP, then GRP1_CAP, and the field as a leaf under the innermost caption
        /// present. Group nodes are keyed by their caption text, so rows sharing a caption share a
        /// node. Each leaf's Tag holds the field width divided by ten as a string, which
        /// setTagForParentNode later sums.
        /// </summary>
        public void createTvField(TreeView tvField, DataTable dtCol)
        {
            try
            {
                // The tree is cleared first because this method is also called after grid rows
                // move, and every key it builds carries a row index that changes when rows move.
                tvField.Nodes.Clear();
                for (int i = 0; i < dtCol.Rows.Count; i++)
                {
                    string strGroupName1 = "";
                    string strGroupName2 = "";
                    string strGroupName3 = "";

                    if (dtCol.Rows[i]["cap3"].ToString() != "")
                        strGroupName3 = dtCol.Rows[i]["cap3"].ToString().Trim();

                    if (dtCol.Rows[i]["GRP2_CAP"].ToString() != "")
                        strGroupName2 = dtCol.Rows[i]["GRP2_CAP"].ToString().Trim();

                    if (dtCol.Rows[i]["GRP1_CAP"].ToString() != "")
                        strGroupName1 = dtCol.Rows[i]["GRP1_CAP"].ToString().Trim();

                    // A row with no caption at any of the three levels never appears in the tree,
                    // even when it is selected.
                    if (strGroupName1 == "" && strGroupName2 == "" && strGroupName3 == "")
                        continue;

                    // CHON is compared case-insensitively with "true"; DBNull or any other text
                    // leaves the row out of the tree.
                    if (dtCol.Rows[i]["CHON"].ToString() != "" && dtCol.Rows[i]["CHON"].ToString().ToLower() == "true")
                    {
                        // ContainsKey keeps one node per caption at each level, so the first row
                        // that names a caption creates it and later rows reuse it.
                        if (!tvField.Nodes.ContainsKey(strGroupName3) && strGroupName3 != "")
                            tvField.Nodes.Add(strGroupName3, strGroupName3);

                        if (strGroupName3 != "" && !tvField.Nodes[strGroupName3].Nodes.ContainsKey(strGroupName2) && strGroupName2 != "")
                            tvField.Nodes[strGroupName3].Nodes.Add(strGroupName2, strGroupName2);

                        // With cap3 empty, GRP2_CAP becomes a top-level node instead of a child of
                        // a cap3 node.
                        if (strGroupName3 == "" && strGroupName2 != "" && !tvField.Nodes.ContainsKey(strGroupName2))
                            tvField.Nodes.Add(strGroupName2, strGroupName2);

                        if (strGroupName3 == "" && strGroupName2 != "" && !tvField.Nodes[strGroupName2].Nodes.ContainsKey(strGroupName1) && strGroupName1 != "")
                            tvField.Nodes[strGroupName2].Nodes.Add(strGroupName1, strGroupName1);

                        if (strGroupName3 != "" && strGroupName2 != "" && !tvField.Nodes[strGroupName3].Nodes[strGroupName2].Nodes.ContainsKey(strGroupName1) && strGroupName1 != "")
                            tvField.Nodes[strGroupName3].Nodes[strGroupName2].Nodes.Add(strGroupName1, strGroupName1);

                        // With only GRP1_CAP set, that caption itself is a top-level node.
                        if (strGroupName3 == "" && strGroupName2 == "" && strGroupName1 != "" && !tvField.Nodes.ContainsKey(strGroupName1))
                            tvField.Nodes.Add(strGroupName1, strGroupName1);

                        // The key is FIELD_ID, a space, then the row index in dtCol, e.g. "ABC 4"
                        // for row 4; isNodeOfTV reads the part before the space and sapxepcot the
                        // part after it, and the index keeps keys unique when a FIELD_ID repeats.
                        var strFieldIDIndex = dtCol.Rows[i]["FIELD_ID"].ToString().Trim() + " " + i;

                        var strFieldCaption = "";
                        strFieldCaption = dtCol.Rows[i]["FIELD_CAP"].ToString().Trim();

                        var strFieldWidth = dtCol.Rows[i]["WIDTH"].ToString().Trim();
                        if (strFieldWidth == "")
                            strFieldWidth = "0";
                        else
                            strFieldWidth = Convert.ToString(Convert.ToDouble(strFieldWidth) / 10);


                        // A leaf is added only under one of these three caption patterns; a row
                        // whose captions fit none of them adds group nodes but no field.
                        if (strGroupName1 != "" && strGroupName2 != "" && strGroupName3 != "")
                        {
                            tvField.Nodes[strGroupName3].Nodes[strGroupName2].Nodes[strGroupName1].Nodes.Add(strFieldIDIndex, strFieldCaption);
                            tvField.Nodes[strGroupName3].Nodes[strGroupName2].Nodes[strGroupName1].Nodes[strFieldIDIndex].Tag = strFieldWidth; // do rong cua
                            // truong
                        }

                        if (strGroupName1 != "" && strGroupName2 != "" && strGroupName3 == "")
                        {
                            tvField.Nodes[strGroupName2].Nodes[strGroupName1].Nodes.Add(strFieldIDIndex, strFieldCaption);
                            tvField.Nodes[strGroupName2].Nodes[strGroupName1].Nodes[strFieldIDIndex].Tag = strFieldWidth;
                        }

                        if (strGroupName1 != "" && strGroupName2 == "" && strGroupName3 == "")
                        {
                            tvField.Nodes[strGroupName1].Nodes.Add(strFieldIDIndex, strFieldCaption);
                            tvField.Nodes[strGroupName1].Nodes[strFieldIDIndex].Tag = strFieldWidth;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the build where it happened, leaving the tree partly filled.
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Rebuilds tvGroup with one top-level node per row whose CHON is "true" and whose
        /// NAMEGROUP is not blank, keyed by FIELD_ID and showing FIELD_CAP. Under it, one child per
        /// table column from index 3 onward holds that column's value in column order, so code
        /// reading these nodes addresses each property by its position.
        /// </summary>
        public void createTvGroup(TreeView tvGroup, DataTable dtGroup)
        {
            try
            {
                int numGroup = 0;
                tvGroup.Nodes.Clear();

                for (int irow = 0; irow < dtGroup.Rows.Count; irow++)
                {
                    if (dtGroup.Rows[irow]["CHON"].ToString().ToLower() == "true" && dtGroup.Rows[irow]["NAMEGROUP"].ToString().Trim() != "")
                    {
                        // numGroup counts only the groups actually added, so numGroup - 1 is the
                        // index of the node just created even when skipped rows leave gaps in
                        // irow.
                        numGroup = numGroup + 1;
                        var nodename = dtGroup.Rows[irow]["FIELD_ID"].ToString();

                        tvGroup.Nodes.Add(nodename, dtGroup.Rows[irow]["FIELD_CAP"].ToString());

                        // Columns 0 to 2 are not copied; the first child always corresponds to
                        // column 3.
                        for (int icolumn = 3; icolumn < dtGroup.Columns.Count; icolumn++)
                        {
                            var strValue = dtGroup.Rows[irow][icolumn].ToString();
                            // WIDTH is scaled by ten and defaulted to "0" the same way
                            // createTvField treats field widths.
                            if (dtGroup.Columns[icolumn].ColumnName == "WIDTH")
                            {
                                if (strValue == "")
                                    strValue = "0";
                                else
                                    strValue = Convert.ToString(Convert.ToDouble(strValue) / 10);
                            }

                            // Child keys are the group index followed by the column name, e.g.
                            // "0WIDTH" under the first group, which keeps them unique within the
                            // tree.
                            tvGroup.Nodes[numGroup - 1].Nodes.Add(Convert.ToString(numGroup - 1) + dtGroup.Columns[icolumn].ColumnName, strValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Builds tvGroup from a single report row instead of a settings table: each column named
        /// GROUPn with a non-blank value yields a node NHOMn whose thirteen unkeyed children form a
        /// fixed positional list, the group value, "0", LENGROUPn, a font name, "0", "11", two
        /// blanks, WIDTH, a type name, Show, SHOW_GROUPVALUE and the lowercased CHON. Display
        /// settings come from the dtGroup row whose FIELD_ID is NHOMn.
        /// </summary>
        public void createTvGroup(TreeView tvGroup, DataTable dtGroup, DataRow drow, int Loaibieu)
        {
            try
            {
                tvGroup.Nodes.Clear();
                // The row is kept on the tree so both getHtMaso_ValueSumTable overloads can later
                // read MA_SO from the Tag.
                tvGroup.Tag = drow;
                for (int icolumn = 0; icolumn < drow.Table.Columns.Count; icolumn++)
                {
                    var strColName = drow.Table.Columns[icolumn].ColumnName;
                    if (strColName.StartsWith("GROUP") && drow[strColName] != null && drow[strColName].ToString().Trim() != "")
                    {
                        // Only the single character after "GROUP" is taken, so column GROUP2 maps
                        // to node NHOM2 and to column LENGROUP2.
                        string nodeName = "NHOM" + strColName.Substring(5, 1); //NHOM1
                        var drows = dtGroup.Select("FIELD_ID = '" + nodeName + "'");
                        // When no dtGroup row matches, dr stays a blank new row, so CHON is empty
                        // and the group is shown only when Loaibieu is 4 or 5, with empty WIDTH,
                        // Show and SHOW_GROUPVALUE.
                        DataRow dr = dtGroup.NewRow();
                        if (drows.Length != 0)
                            dr.ItemArray = drows[0].ItemArray;

                        // Loaibieu 4 and 5 include every non-blank group regardless of its CHON
                        // setting.
                        if (dr["CHON"].ToString().ToLower() == "true" || Loaibieu == 4 || Loaibieu == 5)
                        {
                            tvGroup.Nodes.Add(nodeName, nodeName);
                            tvGroup.Nodes[nodeName].Nodes.Add(drow[strColName].ToString().Trim());
                            tvGroup.Nodes[nodeName].Nodes.Add("0");
                            tvGroup.Nodes[nodeName].Nodes.Add(drow["LENGROUP" + strColName.Substring(5, 1)].ToString());
                            tvGroup.Nodes[nodeName].Nodes.Add("Times New Roman");
                            tvGroup.Nodes[nodeName].Nodes.Add("0");
                            tvGroup.Nodes[nodeName].Nodes.Add("11");
                            tvGroup.Nodes[nodeName].Nodes.Add("");
                            tvGroup.Nodes[nodeName].Nodes.Add("");
                            tvGroup.Nodes[nodeName].Nodes.Add(dr["WIDTH"].ToString());
                            tvGroup.Nodes[nodeName].Nodes.Add("System.String");
                            tvGroup.Nodes[nodeName].Nodes.Add(dr["Show"].ToString());
                            tvGroup.Nodes[nodeName].Nodes.Add(dr["SHOW_GROUPVALUE"].ToString());
                            tvGroup.Nodes[nodeName].Nodes.Add(dr["CHON"].ToString().ToLower());
                        }
                    }
                    // The loop ends after the column named GROUP5, so any column ordered after it
                    // is never examined whatever its name.
                    if (strColName == "GROUP5")
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Collects the leaves under mainTn down to three levels, in tree order; a child without
        /// children counts as a leaf. A third-level node is returned as it is even if it has
        /// children of its own, and mainTn is never included, so a node with no children yields an
        /// empty list.
        /// </summary>
        public ArrayList getLastChildNodes(TreeNode mainTn)
        {
            ArrayList x = new ArrayList();
            if (mainTn.Nodes.Count > 0)
                foreach (TreeNode tn1 in mainTn.Nodes)
                {
                    if (tn1.Nodes.Count > 0)
                        foreach (TreeNode tn2 in tn1.Nodes)
                        {
                            if (tn2.Nodes.Count > 0)
                                foreach (TreeNode tn3 in tn2.Nodes)
                                {
                                    x.Add(tn3);
                                }
                            else
                                x.Add(tn2);
                        }
                    else
                        x.Add(tn1);
                }
            return x;
        }

        /// <summary>
        /// Returns mainTn and every descendant within two levels that has children, in pre-order:
        /// mainTn, then each child with children followed by its own children that have children. A
        /// node without children gives an empty list, and third-level nodes are never included.
        /// </summary>
        public ArrayList getParentNodes(TreeNode mainTn)
        {
            ArrayList x = new ArrayList();
            if (mainTn.Nodes.Count > 0)
            {
                x.Add(mainTn);
                foreach (TreeNode tn1 in mainTn.Nodes)
                {
                    if (tn1.Nodes.Count > 0)
                    {
                        x.Add(tn1);
                        foreach (TreeNode tn2 in tn1.Nodes)
                        {
                            if (tn2.Nodes.Count > 0)
                            {
                                x.Add(tn2);
                            }
                        }
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Reports whether a leaf under any top-level node has a FIELD_ID equal to strField,
        /// recovered from the "FIELD_ID index" keys that createTvField builds. Top-level nodes
        /// without children contribute no leaves, since getLastChildNodes never returns its
        /// argument. A null or empty strField returns false without searching.
        /// </summary>
        public bool isNodeOfTV(TreeView tvField, string strField)
        {
            bool isNode = false;

            if ((strField != null) && (strField != ""))
            {
                for (int nGroup = 0; nGroup < tvField.Nodes.Count; nGroup++)
                {
                    foreach (TreeNode var in this.getLastChildNodes(tvField.Nodes[nGroup]))
                    {
                        string val = var.Name;
                        // Keeps the text before the first space, e.g. key "ABC 12" gives "ABC".
                        string newStr = val.Substring(0, val.IndexOf(" "));

                        if (newStr == strField)
                        {
                            isNode = true;
                            break;
                        }
                    }

                    if (isNode)
                        break;
                }
            }
            return isNode;
        }

        /// <summary>
        /// Stores a four-item layout list of strings in the Tag of group nodes down to three
        /// levels, computing widths from the leaf width strings in Tags and heights from header row
        /// heights in arrHeight at indices 1 to 3. A node whose Tag is already a non-list value is
        /// left alone, which keeps the width strings on field leaves. It must run after
        /// createTvField, because the widths it sums come from the leaf Tags that method sets.
        /// </summary>
        public void setTagForParentNode(TreeView tvField, ArrayList arrHeight)
        {
            try
            {
                if (tvField.Nodes.Count > 0)
                {
                    // maxLevel is the deepest group nesting anywhere in the tree, so shallower top
                    // groups can be stretched down to the same bottom line.
                    int maxLevel = this.getMaxlevel(tvField);
                    foreach (TreeNode var in tvField.Nodes)
                    {
                        int level = this.getNodeLevel(var);
                        double left = 0;
                        double top = 0;

                        if ((var.Tag == null) || ((var.Tag != null) && (var.Tag.GetType() == typeof(ArrayList))))
                        {
                            // A top node is arrHeight[3] tall by default, plus arrHeight[2] when
                            // it is one level deep in a two-level tree, plus arrHeight[2] and
                            // arrHeight[1] when it is two levels shallower than maxLevel; e.g.
                            // heights 1, 0.8 and 0.6 give "1cm", "1.8cm" or "2.4cm".
                            string node_height = arrHeight[3] + "cm";
                            if ((level == 1) && ((maxLevel - level) == 1))
                            {
                                node_height = (Convert.ToDouble(arrHeight[3]) + Convert.ToDouble(arrHeight[2])) + "cm";
                            }
                            if ((maxLevel - level) == 2)
                            {
                                node_height = (Convert.ToDouble(arrHeight[3]) + Convert.ToDouble(arrHeight[2]) +
                                               Convert.ToDouble(arrHeight[1])) + "cm";
                            }
                            ArrayList arrLastChildNodes = this.getLastChildNodes(var);

                            String node_top = "0cm";
                            String node_left = "0cm";
                            double node_width = 0.0;
                            // The width is the sum of the leaf widths below, e.g. leaves tagged
                            // "2.5" and "3" give "5.5cm"; every top node gets top and left of
                            // "0cm".
                            for (int icol = 0; icol < arrLastChildNodes.Count; icol++)
                                node_width += Convert.ToDouble(((TreeNode)arrLastChildNodes[icol]).Tag.ToString());

                            ArrayList arrTag1 = new ArrayList();
                            arrTag1.Add(node_top);
                            arrTag1.Add(node_left);
                            arrTag1.Add(node_width + "cm");
                            arrTag1.Add(node_height);

                            var.Tag = arrTag1;
                        }

                        if (var.Nodes.Count > 0)
                        {
                            foreach (TreeNode vars in var.Nodes)
                            {
                                if ((vars.Tag == null) || ((vars.Tag != null) && (vars.Tag.GetType() == typeof(ArrayList))))
                                {
                                    // Second-level nodes sit one header row down at arrHeight[3]
                                    // and are placed left to right within their parent; left
                                    // restarts at 0 for each top node. Their height is
                                    // arrHeight[2], extended by arrHeight[1] when the parent is
                                    // one level short of maxLevel.
                                    string node_height = arrHeight[2] + "cm";
                                    if ((maxLevel - level) == 1)
                                    {
                                        node_height = (Convert.ToDouble(arrHeight[2]) + Convert.ToDouble(arrHeight[1])) + "cm";
                                    }
                                    ArrayList arrLastChildNodes = this.getLastChildNodes(vars);

                                    String node_top = arrHeight[3] + "cm";
                                    String node_left = left + "cm";
                                    double node_width = 0.0;
                                    for (int icol = 0; icol < arrLastChildNodes.Count; icol++)
                                        node_width += Convert.ToDouble(((TreeNode)arrLastChildNodes[icol]).Tag.ToString());
                                    // Example: two children of widths 2 and 3 get left values
                                    // "0cm" and "2cm".
                                    left = left + node_width;

                                    ArrayList arrTag1 = new ArrayList();
                                    arrTag1.Add(node_top);
                                    arrTag1.Add(node_left);
                                    arrTag1.Add(node_width + "cm");
                                    arrTag1.Add(node_height);

                                    vars.Tag = arrTag1;
                                }

                                if (vars.Nodes.Count > 0)
                                {
                                    foreach (TreeNode varss in vars.Nodes)
                                    {
                                        // Third-level lists use a different order: height
                                        // (arrHeight[2] plus arrHeight[3]), a running top, width,
                                        // and arrHeight[1] with "cm". top is declared once per top
                                        // node, so it keeps growing across all second-level
                                        // parents inside it. Code that reads these Tags must
                                        // follow this order.
                                        if ((varss.Tag == null) || ((varss.Tag != null) && (varss.Tag.GetType() == typeof(ArrayList))))
                                        {
                                            ArrayList arrLastChildNodes = this.getLastChildNodes(varss);

                                            double node_height = Convert.ToDouble(arrHeight[2]) + Convert.ToDouble(arrHeight[3]);
                                            String node_top = top + "cm";
                                            String node_left = arrHeight[1] + "cm";
                                            double node_width = 0.0;
                                            for (int icol = 0; icol < arrLastChildNodes.Count; icol++)
                                                node_width += Convert.ToDouble(((TreeNode)arrLastChildNodes[icol]).Tag.ToString());
                                            top = top + node_width;

                                            ArrayList arrTag1 = new ArrayList();
                                            arrTag1.Add(node_height + "cm");
                                            arrTag1.Add(node_top);
                                            arrTag1.Add(node_width + "cm");
                                            arrTag1.Add(node_left);

                                            varss.Tag = arrTag1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception part-way leaves earlier nodes tagged and later ones untouched.
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Returns the largest getNodeLevel among the top-level nodes: 0 for an empty tree or one
        /// whose top nodes are all leaves, and never more than 3.
        /// </summary>
        public int getMaxlevel(TreeView tvField)
        {
            int maxLevel = 0;
            for (int i = 0; i < tvField.Nodes.Count; i++)
            {
                int intlevel = this.getNodeLevel(tvField.Nodes[i]);
                if (intlevel > maxLevel)
                    maxLevel = intlevel;
            }
            return maxLevel;
        }

        /// <summary>
        /// Counts depth below tn3, capped at 3: 0 for a leaf, 1 if it has children, 2 if one of
        /// them has children, 3 if that child has a child with children. Only the first child that
        /// has children is examined for the next step, so for A with children B (a leaf) and C,
        /// where C has a child with children, the result is 3, while a deeper branch under a later
        /// sibling is not counted.
        /// </summary>
        public int getNodeLevel(TreeNode tn3)
        {
            int level = 0;
            if (tn3.Nodes.Count > 0)
            {
                level++;
                foreach (TreeNode tn1 in tn3.Nodes)
                {
                    if (tn1.Nodes.Count > 0)
                    {
                        level++;
                        foreach (TreeNode tn2 in tn1.Nodes)
                        {
                            if (tn2.Nodes.Count > 0)
                            {
                                level++;
                                break;
                            }

                        }
                        break;
                    }

                }
            }
            return level;
        }

        /// <summary>
        /// Sorts the array ascending in place with an exchange sort: position i ends up holding the
        /// smallest remaining value, since any later smaller value is swapped into it. Example: {5,
        /// 2, 4} becomes {2, 5, 4} at i = 0 and {2, 4, 5} at i = 1; equal values are never swapped.
        /// </summary>
        public void sapxepMangInt(ref int[] arrint)
        {
            for (int i = 0; i < arrint.Length; i++)
            {
                for (int j = i + 1; j < arrint.Length; j++)
                {
                    int temp;
                    if ((int)arrint.GetValue(j) < (int)arrint.GetValue(i))
                    {
                        temp = (int)arrint.GetValue(j);
                        arrint.SetValue((int)arrint.GetValue(i), j);
                        arrint.SetValue(temp, i);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the grid rows of all fields under treenode so they follow the first of them
        /// without gaps, then rebuilds tvField. Row indexes come from the number after the space in
        /// each leaf key, are sorted, and each later field is moved up one row at a time with
        /// setColumnUp. Example with rows 2, 5 and 7: row 5 moves up 5 - 2 - 1 = 2 steps to row 3,
        /// then row 7 moves 7 - 2 - 2 = 3 steps to row 4, giving rows 2, 3 and 4.
        /// </summary>
        public void sapxepcot(TreeNode treenode, TreeView tvField, DataGridView dgrCol, DataTable dtableCols)
        {
            try
            {
                ArrayList arrayNode = getLastChildNodes(treenode);
                int[] arrcol = new int[arrayNode.Count];
                Hashtable htcol = new Hashtable();
                for (int inode = 0; inode < arrayNode.Count; inode++)
                {
                    string val = ((TreeNode)arrayNode[inode]).Name;
                    string newStr = val.Substring(val.IndexOf(" ") + 1);
                    int intcol = Convert.ToInt32(newStr);

                    // Hashtable.Add throws on a repeated key; the row indexes in createTvField
                    // keys are distinct within one tree.
                    htcol.Add(intcol, (TreeNode)arrayNode[inode]);
                    arrcol.SetValue(intcol, inode);
                }
                sapxepMangInt(ref arrcol);

                arrayNode.Clear();
                for (int icol = 0; icol < arrcol.Length; icol++)
                {
                    arrayNode.Add((TreeNode)htcol[(int)arrcol.GetValue(icol)]);
                }

                // With a single field nothing moves and the tree is not rebuilt.
                if (arrayNode.Count > 1)
                {
                    for (int i = 0; i < arrayNode.Count; i++)
                    {
                        if (i < arrayNode.Count - 1)
                        {
                            // Subtracting i + 1 accounts for the fields already placed directly
                            // after the first one; rows below the one being moved are unaffected,
                            // so the sorted indexes still hold.
                            string val1 = ((TreeNode)arrayNode[0]).Name;
                            string newStr1 = val1.Substring(val1.IndexOf(" ") + 1);
                            int firstCol = Convert.ToInt32(newStr1);

                            string val2 = ((TreeNode)arrayNode[i + 1]).Name;
                            string newStr2 = val2.Substring(val2.IndexOf(" ") + 1);
                            int nextCol = Convert.ToInt32(newStr2);

                            int subCol = nextCol - firstCol - (i + 1);
                            // setColumnUp acts on the current row, so the row to move is made
                            // current first, here through its cell in column 2.
                            dgrCol.CurrentCell = dgrCol.Rows[nextCol].Cells[2];
                            for (int j = 0; j < subCol; j++)
                            {
                                setColumnUp(dgrCol, dtableCols);
                            }
                        }
                    }
                    // The rebuild is needed because the leaf keys still hold the row indexes from
                    // before the moves.
                    createTvField(tvField, dtableCols);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Makes the rows of every group adjacent in the grid, working from the deepest groups
        /// outward: third-level groups with children first, then second-level groups, then
        /// top-level groups. Each loop reads tvField afresh by index, which matters because every
        /// sapxepcot call that moves rows clears and rebuilds the tree. Rows are moved in ascending
        /// order during the outer passes, so runs packed by an inner pass stay together.
        /// </summary>
        public void donNhomCot(TreeView tvField, DataGridView dgrCol, DataTable dtableCols)
        {
            try
            {
                for (int l1Child = 0; l1Child < tvField.Nodes.Count; l1Child++)
                {
                    if (tvField.Nodes[l1Child].Nodes.Count > 0)
                    {
                        for (int l2Child = 0; l2Child < tvField.Nodes[l1Child].Nodes.Count; l2Child++)
                        {
                            if (tvField.Nodes[l1Child].Nodes[l2Child].Nodes.Count > 0)
                            {
                                for (int l3Child = 0; l3Child < tvField.Nodes[l1Child].Nodes[l2Child].Nodes.Count; l3Child++)
                                {
                                    if (tvField.Nodes[l1Child].Nodes[l2Child].Nodes[l3Child].Nodes.Count > 0)
                                    {
                                        sapxepcot(tvField.Nodes[l1Child].Nodes[l2Child].Nodes[l3Child], tvField, dgrCol, dtableCols);
                                    }
                                }
                            }
                        }
                    }
                }

                for (int l1Child = 0; l1Child < tvField.Nodes.Count; l1Child++)
                {
                    if (tvField.Nodes[l1Child].Nodes.Count > 0)
                    {
                        for (int l2Child = 0; l2Child < tvField.Nodes[l1Child].Nodes.Count; l2Child++)
                        {
                            if (tvField.Nodes[l1Child].Nodes[l2Child].Nodes.Count > 0)
                            {
                                sapxepcot(tvField.Nodes[l1Child].Nodes[l2Child], tvField, dgrCol, dtableCols);
                            }
                        }
                    }
                }

                for (int l1Child = 0; l1Child < tvField.Nodes.Count; l1Child++)
                {
                    if (tvField.Nodes[l1Child].Nodes.Count > 0)
                    {
                        sapxepcot(tvField.Nodes[l1Child], tvField, dgrCol, dtableCols);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Swaps the current grid row with the one above: the dtableCols row is moved up one place,
        /// the CHON flags and the three caption cells of both rows are written back in swapped
        /// order, and the selection moves up with the row. It does nothing when there is no current
        /// row or it is the first one.
        /// </summary>
        public void setColumnUp(DataGridView dgrCol, DataTable dtableCols)
        {
            if ((dgrCol.CurrentRow != null) && (dgrCol.CurrentRow.Index > 0))
            {
                var index = dgrCol.CurrentRow.Index;
                var column = dgrCol.CurrentCell.ColumnIndex;
                // The casts need bool values in both CHON cells; a null or DBNull value throws,
                // and the exception goes to the caller since this method has no catch.
                bool chk = (bool)dgrCol["CHON", index].Value;
                bool chk2 = (bool)dgrCol["CHON", index - 1].Value;
                var strGroup1 = getStrCellValue(dgrCol["GRP1_CAP", index].Value);
                var strGroup2 = getStrCellValue(dgrCol["GRP1_CAP", index - 1].Value);
                var strGroup3 = getStrCellValue(dgrCol["GRP2_CAP", index].Value);
                var strGroup4 = getStrCellValue(dgrCol["GRP2_CAP", index - 1].Value);
                var strGroup5 = getStrCellValue(dgrCol["cap3", index].Value);
                var strGroup6 = getStrCellValue(dgrCol["cap3", index - 1].Value);
                DataRow dr = dtableCols.NewRow();
                // The row is copied into a new DataRow before removal, and the copy is inserted
                // one place higher.
                dr.ItemArray = dtableCols.Rows[index].ItemArray;
                dtableCols.Rows.RemoveAt(index);
                dtableCols.Rows.InsertAt(dr, index - 1);

                dgrCol["CHON", index].Value = chk2;
                dgrCol["CHON", index - 1].Value = chk;

                // The selection follows the moved row, so repeated calls keep moving the same
                // field upward, which sapxepcot relies on.
                dgrCol.CurrentCell.Selected = false;
                dgrCol.Rows[index - 1].Cells[column].Selected = true;
                dgrCol.CurrentCell = dgrCol.Rows[index - 1].Cells[column];

                dgrCol["GRP1_CAP", index].Value = strGroup2;
                dgrCol["GRP1_CAP", index - 1].Value = strGroup1;
                dgrCol["GRP2_CAP", index].Value = strGroup4;
                dgrCol["GRP2_CAP", index - 1].Value = strGroup3;
                dgrCol["cap3", index].Value = strGroup6;
                dgrCol["cap3", index - 1].Value = strGroup5;
            }
        }

        /// <summary>
        /// Mirror of setColumnUp: swaps the current row with the one below and moves the selection
        /// down. It does nothing on the last row or when there is no current row, and the same bool
        /// requirement applies to the CHON cells.
        /// </summary>
        public void setColumnDown(DataGridView dgrCol, DataTable dtableCols)
        {
            if ((dgrCol.CurrentRow != null) && (dgrCol.CurrentRow.Index < dgrCol.Rows.Count - 1))
            {
                var index = dgrCol.CurrentRow.Index;
                var column = dgrCol.CurrentCell.ColumnIndex;
                bool chk = (bool)dgrCol["CHON", index].Value;
                bool chk2 = (bool)dgrCol["CHON", index + 1].Value;
                var strGroup1 = getStrCellValue(dgrCol["GRP1_CAP", index].Value);
                var strGroup2 = getStrCellValue(dgrCol["GRP1_CAP", index + 1].Value);
                var strGroup3 = getStrCellValue(dgrCol["GRP2_CAP", index].Value);
                var strGroup4 = getStrCellValue(dgrCol["GRP2_CAP", index + 1].Value);
                var strGroup5 = getStrCellValue(dgrCol["cap3", index].Value);
                var strGroup6 = getStrCellValue(dgrCol["cap3", index + 1].Value);

                DataRow dr = dtableCols.NewRow();
                dr.ItemArray = dtableCols.Rows[index].ItemArray;
                dtableCols.Rows.RemoveAt(index);
                dtableCols.Rows.InsertAt(dr, index + 1);

                dgrCol["CHON", index].Value = chk2;
                dgrCol["CHON", index + 1].Value = chk;
                dgrCol.CurrentCell.Selected = false;
                dgrCol.Rows[index + 1].Cells[column].Selected = true;
                dgrCol.CurrentCell = dgrCol.Rows[index + 1].Cells[column];

                dgrCol["GRP1_CAP", index].Value = strGroup2;
                dgrCol["GRP1_CAP", index + 1].Value = strGroup1;
                dgrCol["GRP2_CAP", index].Value = strGroup4;
                dgrCol["GRP2_CAP", index + 1].Value = strGroup3;
                dgrCol["cap3", index].Value = strGroup6;
                dgrCol["cap3", index + 1].Value = strGroup5;
            }
        }

        /// <summary>
        /// Returns "" for null and the trimmed text otherwise; DBNull also gives "", since its text
        /// is empty.
        /// </summary>
        public string getStrCellValue(object objcell)
        {
            var strRes = "";
            if (objcell != null)
                strRes = objcell.ToString().Trim();
            return strRes;
        }

        /// <summary>
        /// Rewrites the text of every node down to four levels as "Key: name | Value: old text |
        /// Tag: tag", followed by " ~ " and each item when the Tag is a list, then places tvField
        /// inside control at the given bounds. Fourth-level nodes are changed only when their Tag
        /// is set; at levels one to three the Tag is read directly, so a node without a Tag ends
        /// the pass at the catch. Any later reader of node Text sees these changed strings.
        /// </summary>
        public void displayTV(TreeView tvField, int x, int y, int width, int height, Control control)
        {
            try
            {
                foreach (TreeNode varLevel1 in tvField.Nodes)
                {
                    if (varLevel1.Nodes.Count > 0)
                    {
                        foreach (TreeNode varLevel2 in varLevel1.Nodes)
                        {
                            if (varLevel2.Nodes.Count > 0)
                            {
                                foreach (TreeNode varLevel3 in varLevel2.Nodes)
                                {
                                    if (varLevel3.Nodes.Count > 0)
                                    {
                                        foreach (TreeNode varLevel4 in varLevel3.Nodes)
                                        {
                                            if (varLevel4.Tag != null)
                                            {
                                                // Example: a leaf keyed "ABC 3" with text "Amount"
                                                // and Tag "2.5" becomes "Key: ABC 3 | Value: Amount
                                                // | Tag: 2.5".
                                                varLevel4.Text = "Key: " + varLevel4.Name + " | Value: " + varLevel4.Text + " | Tag: " + varLevel4.Tag;
                                                if (varLevel4.Tag.GetType() == typeof(ArrayList))
                                                {
                                                    ArrayList arr = (ArrayList)varLevel4.Tag;
                                                    for (int i = 0; i < arr.Count; i++)
                                                    {
                                                        varLevel4.Text += " ~ " + arr[i].ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    varLevel3.Text = "Key: " + varLevel3.Name + " | Value: " + varLevel3.Text + " | Tag: " + varLevel3.Tag;
                                    if (varLevel3.Tag.GetType() == typeof(ArrayList))
                                    {
                                        ArrayList arr = (ArrayList)varLevel3.Tag;
                                        for (int i = 0; i < arr.Count; i++)
                                        {
                                            varLevel3.Text += " ~ " + arr[i].ToString();
                                        }
                                    }
                                }
                            }
                            varLevel2.Text = "Key: " + varLevel2.Name + " | Value: " + varLevel2.Text + " | Tag: " + varLevel2.Tag;
                            if (varLevel2.Tag.GetType() == typeof(ArrayList))
                            {
                                ArrayList arr = (ArrayList)varLevel2.Tag;
                                for (int i = 0; i < arr.Count; i++)
                                {
                                    varLevel2.Text += " ~ " + arr[i].ToString();
                                }
                            }
                        }
                    }
                    varLevel1.Text = "Key: " + varLevel1.Name + " | Value: " + varLevel1.Text + " | Tag: " + varLevel1.Tag;
                    if (varLevel1.Tag.GetType() == typeof(ArrayList))
                    {
                        ArrayList arr = (ArrayList)varLevel1.Tag;
                        for (int i = 0; i < arr.Count; i++)
                        {
                            varLevel1.Text += " ~ " + arr[i].ToString();
                        }
                    }
                }

                /*treeview co chiu cach dinh dang*/
                tvField.Location = new Point(x, y);
                tvField.Size = new Size(width, height);
                tvField.Anchor = AnchorStyles.Right;
                tvField.BringToFront();
                // Removing and re-adding makes tvField a direct child of control; Contains also
                // matches deeper descendants, and in that case Controls.Remove does nothing and
                // the Add moves the tree into control.
                if (control.Contains(tvField))
                {
                    control.Controls.Remove(tvField);
                }

                if (!control.Controls.Contains(tvField))
                {
                    control.Controls.Add(tvField);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Makes a Word file by rendering the report to Excel bytes, writing them to temp.xls in
        /// the working directory, loading that file with Aspose.Cells to set paper size and
        /// orientation on the first sheet, and converting the workbook to DOC at filepath with
        /// ConverterXls2Doc using the given margins. Papersize values other than A4 or A3, and
        /// orientations other than 1 (portrait) or 2 (landscape), leave the workbook's own setting.
        /// Returns true only when the DOC is saved; errors show a red alert and return false.
        /// </summary>
        public static bool ExportToWord(string filepath, ReportViewer rpviewer, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin)
        {
            bool bres = false;
            try
            {
                //Render the report in Excel format. It will return the bytes of that file.
                string fileExcelname = "temp.xls";
                // A temp.xls left in the working directory is deleted before rendering.
                FileInfo fexcel = new FileInfo(fileExcelname);
                if (fexcel.Exists)
                    fexcel.Delete();

                Warning[] warnings;
                string[] streamIds;
                string mimeType;
                string encoding;
                string extension;
                byte[] bytes =rpviewer.LocalReport.Render(
                                   "Excel", null, out encoding,
                                     out extension,
                                     out mimeType,
                                     out streamIds,
                                     out warnings);

                //new File stream. Open an Excel File for writing the report to it.
                FileStream fs = File.Create(fileExcelname);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();

                //Creates converter instance
                ConverterXls2Doc converter = new ConverterXls2Doc();                
                converter.BottomMargin = BottomMargin;
                converter.TopMargin = TopMargin;
                converter.LeftMargin = LeftMargin;
                converter.RightMargin = RightMargin;             
                //Loads an XLS file
                Aspose.Cells.Workbook _workbook = new Aspose.Cells.Workbook();

                if (File.Exists(fileExcelname))
                {
                    _workbook.Open(fileExcelname);
                    if (papersize == "A4")
                        _workbook.Worksheets[0].PageSetup.PaperSize = Aspose.Cells.PaperSizeType.PaperA4;
                    if (papersize == "A3")
                        _workbook.Worksheets[0].PageSetup.PaperSize = Aspose.Cells.PaperSizeType.PaperA3;
                    if (orientation == 1)
                        _workbook.Worksheets[0].PageSetup.Orientation = Aspose.Cells.PageOrientationType.Portrait;
                    if (orientation == 2)
                        _workbook.Worksheets[0].PageSetup.Orientation = Aspose.Cells.PageOrientationType.Landscape;

                    //Converts XLS to DOC
                    converter.Convert(_workbook).Save(filepath, Aspose.Words.SaveFormat.Doc);
                    bres = true;
                    // The temp file is removed only after a successful save; after an exception it
                    // stays until the next call deletes it at the start.
                    File.Delete(fileExcelname);
                }
                        
            }

            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so callers see only the false
                // result.
                alert.showDialog(ex.Message, alertStyle.Red);
            }
            return bres;
        }

        /// <summary>
        /// Xuat report va xu ly
        /// </summary>
        /// <param name="filePath">Path cua file luu tren o dia</param>
        /// <param name="rpviewer"> Report Viewer chua du lieu</param>        
        /// <param name="papersize">A4, A3</param>
        /// <param name="orientation">trang dung , trang ngang</param>
        /// <param name="FileType"> Excel, Pdf</param>
        public static bool ExportToExcel_PDF(String filePath, ReportViewer rpviewer, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin, string FileType)
        {
            // bres becomes true only after all bytes are written; failures are swallowed without a
            // message, the stream is closed if it was opened, and false is returned.
            bool bres = false;
            FileStream fs = null;
            try
            {
            
                // The existing output file is deleted before rendering, so a failed render leaves
                // no file at filePath.
                FileInfo fexcel = new FileInfo(filePath);
                if (fexcel.Exists)
                    fexcel.Delete();

                // A4 landscape (29.7 × 21 cm) is the default for any papersize other than A4 or A3
                // and any orientation other than 1 or 2; A3 portrait, for example, becomes 29.7 ×
                // 42 cm.
                string strPaperSizeWidth = "29.7cm";
                string strPaperSizeHeigh = "21cm";
                if (papersize == "A4" && orientation == 1)
                {                   
                    strPaperSizeWidth = "21cm";
                    strPaperSizeHeigh = "29.7cm";
                }
                if (papersize == "A4" && orientation == 2)
                {                   
                    strPaperSizeWidth = "29.7cm";
                    strPaperSizeHeigh = "21cm";
                }
                if (papersize == "A3" && orientation == 1)
                {                    
                    strPaperSizeWidth = "29.7cm";
                    strPaperSizeHeigh = "42cm";
                }
                if (papersize == "A3" && orientation == 2)
                {                    
                    strPaperSizeWidth = "42cm";
                    strPaperSizeHeigh = "29.7cm";
                }

                Warning[] warnings;
                string[] streamIds;
               
                String _strDeviceInfo = null;
                // An empty FileType means Excel. Device info is built for Excel and PDF; other
                // formats get null and use the report's own page settings.
                if (FileType.Trim() == "")
                    FileType = "Excel";
                if (FileType == "Excel")
                {
                    // Excel margins go in as the plain text of each double, while the PDF branch
                    // below appends "cm" and turns a comma decimal separator into a point, so 1,5
                    // under a comma culture becomes "1.5cm".
                    _strDeviceInfo = "<DeviceInfo>" +
                                             "  <OutputFormat>Excel</OutputFormat>" +
                                             "  <PageWidth>" + strPaperSizeWidth + "</PageWidth>" +
                                             "  <PageHeight>" + strPaperSizeHeigh + "</PageHeight>" +
                                             "  <MarginTop>" + TopMargin + "</MarginTop>" +
                                             "  <MarginLeft>" + LeftMargin + "</MarginLeft>" +
                                             "  <MarginRight>" + RightMargin + "</MarginRight>" +
                                             "  <MarginBottom>" + BottomMargin + "</MarginBottom>" +
                                             "</DeviceInfo>";
                }
                else if (FileType.Trim().ToUpper() == "PDF")
                {
                    _strDeviceInfo = "<DeviceInfo>" +
                                             "  <OutputFormat>PDF</OutputFormat>" +
                                             "  <PageWidth>" + strPaperSizeWidth + "</PageWidth>" +
                                             "  <PageHeight>" + strPaperSizeHeigh + "</PageHeight>" +
                                             "  <MarginTop>" + TopMargin.ToString().Replace(",", ".") + "cm</MarginTop>" +
                                             "  <MarginLeft>" + LeftMargin.ToString().Replace(",", ".") + "cm</MarginLeft>" +
                                             "  <MarginRight>" + RightMargin.ToString().Replace(",", ".") + "cm</MarginRight>" +
                                             "  <MarginBottom>" + BottomMargin.ToString().Replace(",", ".") + "cm</MarginBottom>" +
                                             "</DeviceInfo>";
                }
                                 
                string mimeType;
                string encoding;
                string extension;                

                byte[] bytes =rpviewer.LocalReport.Render(
                               FileType, _strDeviceInfo, out mimeType, out encoding, out extension,
                                out streamIds,
                                out warnings);
                //new File stream. Open an Excel File for writing the report to it.
                fs = File.Create(filePath);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
                bres = true;
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
            }
            return bres;
        }


        #region export report and process functions

        /// <summary>
        /// Extension of the last page file CreateStream made; Dispose uses it to delete leftover
        /// page files.
        /// </summary>
        private static string strExtension = "";
        /// <summary>
        /// Set by Export and read by Print: 1 means portrait, any other value landscape.
        /// </summary>
        private static int orientation = 1;
        /// <summary>
        /// Set by Export only for A4 or A3 and otherwise keeps its earlier value, starting at A4;
        /// Print matches printer paper by this enum's name.
        /// </summary>
        private static PaperKind ePaperKind = PaperKind.A4;
        /// <summary>
        /// Index of the next page PrintPage draws; it is advanced per page and reset to 0 only by
        /// Dispose.
        /// </summary>
        private static int m_currentPageIndex;
        /// <summary>
        /// One open stream per rendered page, filled by CreateStream during Export, read by
        /// PrintPage and closed and deleted by Dispose; this list is shared by all callers.
        /// </summary>
        private static IList<Stream> m_streams;

        /// <summary>
        /// Render callback that creates or truncates a file named "_" plus the page name and
        /// extension in the working directory, e.g. "_P.emf" for name "P" and extension "emf",
        /// keeps it open in m_streams and returns it for the renderer to write.
        /// </summary>
        private static Stream CreateStream(string name, string fileNameExtension, Encoding encoding,
                                           string mimeType, bool willSeek)
        {
            strExtension = fileNameExtension;
            Stream stream = new FileStream(string.Format("_{0}.{1}", name, fileNameExtension), FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }

        /// <summary>
        /// Renders the report into EMF page images, one file per page through CreateStream, so
        /// Print can send them to a printer later. Paper size and orientation pick page dimensions
        /// from the same table as ExportToExcel_PDF and are stored in the static fields Print
        /// reads. Margins are written with "cm" appended to the current-culture text of each
        /// double.
        /// </summary>
        public static void Export(LocalReport report, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin)
        {

            // The parameter has the same name as the static field, so the field is reached through
            // the class name.
            CSupportForDR_THQT.orientation = orientation;
            string strPaperSizeWidth = "29.7cm";
            string strPaperSizeHeigth = "21cm";

            if (papersize == "A4" && CSupportForDR_THQT.orientation == 1)
            {
                ePaperKind = PaperKind.A4;
                strPaperSizeWidth = "21cm";
                strPaperSizeHeigth = "29.7cm";
            }

            if (papersize == "A4" && CSupportForDR_THQT.orientation == 2)
            {
                ePaperKind = PaperKind.A4;
                strPaperSizeWidth = "29.7cm";
                strPaperSizeHeigth = "21cm";
            }

            if (papersize == "A3" && CSupportForDR_THQT.orientation == 1)
            {
                ePaperKind = PaperKind.A3;
                strPaperSizeWidth = "29.7cm";
                strPaperSizeHeigth = "42cm";
            }

            if (papersize == "A3" && CSupportForDR_THQT.orientation == 2)
            {
                ePaperKind = PaperKind.A3;
                strPaperSizeWidth = "42cm";
                strPaperSizeHeigth = "29.7cm";
            }

            string deviceInfo =
              "<DeviceInfo>" +
              "  <OutputFormat>EMF</OutputFormat>" +
              "  <PageWidth>" + strPaperSizeWidth + "</PageWidth>" +
              "  <PageHeight>" + strPaperSizeHeigth + "</PageHeight>" +
              "  <MarginTop>" + TopMargin + "cm</MarginTop>" +
              "  <MarginLeft>" + LeftMargin + "cm</MarginLeft>" +
              "  <MarginRight>" + RightMargin + "cm</MarginRight>" +
              "  <MarginBottom>" + BottomMargin + "cm</MarginBottom>" +
              "</DeviceInfo>";
            Warning[] warnings;
            // A new list replaces the previous one, so Dispose reaches only the streams from the
            // latest Export.
            m_streams = new List<Stream>();
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            foreach (Stream stream in m_streams)
            {
                // Each stream is rewound after rendering so PrintPage reads every page image from
                // its start.
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Draws one page image per event, scaled to the full sheet through PageBounds, then
        /// advances the page index and asks for another page while streams remain; e.g. with 3
        /// streams the third call sets HasMorePages to false.
        /// </summary>
        private static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            ev.Graphics.DrawImage(pageImage, ev.PageBounds);
            m_currentPageIndex++;
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Prints the pages from the last Export on the default printer. It returns silently when
        /// no pages exist and with a console message when the printer settings are invalid. The
        /// paper is the printer size whose name equals the stored PaperKind name, and with no match
        /// the printer's default paper and margins stay.
        /// </summary>
        public static void Print(bool booAllowUserConfig)
        {
            PrintDocument printDoc = new PrintDocument();

            if ((m_streams == null) || (m_streams.Count == 0))
            {
                return;
            }
            // Orientation 1 prints portrait; any other stored value prints landscape.
            printDoc.DefaultPageSettings.Landscape = orientation != 1;
            if (!printDoc.PrinterSettings.IsValid)
            {
                Console.WriteLine(String.Format("Can't find printer \"{0}\".", printDoc.PrinterSettings.PrinterName));
                return;
            }
            foreach (System.Drawing.Printing.PaperSize ps in printDoc.PrinterSettings.PaperSizes)
            {
                // Matching is by exact name, so only a paper named exactly "A4" or "A3" is
                // selected.
                if (ps.PaperName == ePaperKind.ToString())
                {
                    printDoc.DefaultPageSettings.PaperSize = ps;
                    // Margins are zeroed only when a matching paper is found, which fits PrintPage
                    // drawing over the whole page bounds.
                    printDoc.DefaultPageSettings.Margins.Top = 0;
                    printDoc.DefaultPageSettings.Margins.Bottom = 0;
                    printDoc.DefaultPageSettings.Margins.Left = 0;
                    printDoc.DefaultPageSettings.Margins.Right = 0;
                    break;
                }
            }

            // The handler is attached to a new PrintDocument on each call, so each call prints the
            // pages once.
            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);


            printDoc.Print();
        }
        /// <summary>
        /// Closes and deletes every page file from the last Export and clears the list, then always
        /// resets the page index and deletes each file in the application's startup folder whose
        /// extension matches the last page extension. Page files are created relative to the
        /// working directory, while this final sweep scans the startup folder, so the two meet only
        /// when those folders are the same.
        /// </summary>
        public static void Dispose()
        {
            try
            {
                if (m_streams != null)
                {
                    foreach (Stream stream in m_streams)
                    {
                        stream.Close();
                        // The cast to FileStream holds because CreateStream only ever creates
                        // FileStream objects.
                        File.Delete(((FileStream)stream).Name);
                    }
                    m_streams = null;
                }
            }
            catch (Exception e)
            {
                // Errors while closing or deleting go to the console, and the finally block still
                // runs.
                Console.WriteLine(e.ToString());
            }
            finally
            {
                m_currentPageIndex = 0;
                DirectoryInfo info = new DirectoryInfo(Application.StartupPath);
                FileInfo[] Images = info.GetFiles(string.Format("*.{0}", strExtension), SearchOption.TopDirectoryOnly);
                foreach (FileInfo fl in Images)
                {
                    fl.Delete();
                }
            }
        }


        /// <summary>
        /// function lay hash table ngay hieu luc cua nguon so lieu co tong hop
        /// </summary>
        /// <returns></returns>
        public static Hashtable getHtNGUONSL_ID__THOI_GIAN(Hashtable htNSLID_NoCo)
        {
            // Reads every NGUON_SL row and returns NGUONSL_ID mapped to THOI_GIAN, while refilling
            // the caller's htNSLID_NoCo with NGUONSL_ID mapped to NO_CO. For a repeated ID the
            // first row wins in both tables, and values are stored as text, so DBNull becomes "".
            // On error a red alert is shown and whatever was filled so far is returned.
            Hashtable htNGUONSL_ID__THOI_GIAN = new Hashtable();
            // The caller's table is emptied before the query, so after a failure it holds no
            // entries from an earlier call.
            htNSLID_NoCo.Clear();
            try
            {
                // A static method cannot use the instance field m_getData, so it builds its own
                // helper from the same connection string.
                CGetData m_getData = new CGetData(frmParent.m_strCon);
                var strSql = "select \"NGUONSL_ID\", \"THOI_GIAN\", \"NO_CO\" from \"NGUON_SL\"";
                DataTable dtNguonSL = m_getData.GetDataTableBySql(strSql);
                for (int i = 0; i < dtNguonSL.Rows.Count; i++)
                {
                    if (!htNGUONSL_ID__THOI_GIAN.Contains(dtNguonSL.Rows[i][0].ToString()))
                        htNGUONSL_ID__THOI_GIAN.Add(dtNguonSL.Rows[i][0].ToString(), dtNguonSL.Rows[i][1].ToString());

                    if (!htNSLID_NoCo.Contains(dtNguonSL.Rows[i][0].ToString()))
                        htNSLID_NoCo.Add(dtNguonSL.Rows[i][0].ToString(), dtNguonSL.Rows[i][2].ToString());
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Red);
            }
            return htNGUONSL_ID__THOI_GIAN;
        }

        /// <summary>
        /// function get hash table of date filter string
        /// </summary>
        /// <param name="ngaydau"></param>
        /// <param name="ngaycuoi"></param>
        /// <returns></returns>
        public Hashtable getHtDateFilterString(string ngaydau, string ngaycuoi)
        {
            // Maps each date-condition expression, taken as literal key text, to an SQL fragment
            // starting with " and " that limits NGAY_HT to the report year frmParent.m_strNamBC
            // and the period ngaydau to ngaycuoi; callers look up a key and append the fragment to
            // a WHERE clause. The fragments use PostgreSQL-style date_part, timestamp literals and
            // INTERVAL, and write literals month/day/year. Hashtable.Add throws on a repeated key,
            // so every key here must be distinct.
            Hashtable htDateFilterString = new Hashtable();
            var strNamBC = frmParent.m_strNamBC;
            var strDateColName = "NGAY_HT";
            // Quotes are doubled so the dates can sit inside SQL string literals, and null becomes
            // "".
            ngaydau = (ngaydau ?? "").Replace("'", "''");
            ngaycuoi = (ngaycuoi ?? "").Replace("'", "''");
            var strYearFilter = " and date_part('year', \"" + strDateColName + "\") = " + strNamBC + " ";
            // Keys testing for an empty date match rows with NULL NGAY_HT and limit them by the
            // NAM column instead of by date.
            htDateFilterString.Add("Empty(ngay_ctu)", " and (\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ")");
            // "Before ngay1" conditions use a strict < ngaydau, so the start day itself is
            // excluded, while "up to ngay2" conditions use < ngaycuoi plus one day so the whole
            // last day is included.
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <ngay1))", " and ((\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ") or (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < '" + ngaydau + "' AND date_part('year', \"" + strDateColName + "\") = " + strNamBC + "))");
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <=ngay2))", " and ((\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ") or (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <  timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY' AND date_part('year', \"" + strDateColName + "\") = " + strNamBC + "))");
            // The _NO variant adds an MA_LOAIDT condition containing the literal placeholder
            // @maloaidt@, which this method leaves unfilled.
            htDateFilterString.Add("Empty(ngay_ctu)_NO", " and ((\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ") or (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <  timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY' AND date_part('year', \"" + strDateColName + "\") = " + strNamBC + " and \"MA_LOAIDT\" = '@maloaidt@'))");
            htDateFilterString.Add("Betw(ngay_ctu,ngay1,ngay2)", strYearFilter + " and (\"" + strDateColName + "\" >= '" + ngaydau + "' AND \"" + strDateColName + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay2)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // These "before" keys carry no year filter and so reach back into earlier years.
            htDateFilterString.Add("(ngay_ctu<ngay_dnam And !Empty(ngay_ctu))", " and (\"" + strDateColName + "\" IS not NULL and \"" + strDateColName + "\" < '1/1/" + strNamBC + "')");
            htDateFilterString.Add("(ngay_ctu<ngay1 And !Empty(ngay_ctu))", " and (\"" + strDateColName + "\" IS not NULL and \"" + strDateColName + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("(ngay_ctu<=ngay2 And !Empty(ngay_ctu))", " and (\"" + strDateColName + "\" IS not NULL and \"" + strDateColName + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // No IS NOT NULL test is added here; rows with NULL NGAY_HT still drop out, because a
            // comparison with NULL is never true in SQL.
            htDateFilterString.Add("(ngay_ctu<ngay1)", " and (\"" + strDateColName + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay_cnam)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(Ngay_ctu>ngay2)", strYearFilter + " and (\"" + strDateColName + "\" >=  timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // Keys mapped to " and 1=1" add nothing beyond the report-year filter.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYearFilter + " and 1=1");
            htDateFilterString.Add("(ngay_dau>=ngay1) and ngay_cuoi<=ngay2", strYearFilter + " and 1=1");
            htDateFilterString.Add("Empty(ngay_dau) and Empty(ngay_cuoi)", strYearFilter);
            htDateFilterString.Add("(ngay_dau=ngay1) and ngay_cuoi=ngay2", strYearFilter + " and 1=1");
            // Quarter fragments use fixed end days 3/31, 6/30, 9/30 and 12/31, each plus one day,
            // so the last day of the quarter is included.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy1,dCuoi_Quy1)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '3/31/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy2,dCuoi_Quy2)", strYearFilter + " and (\"" + strDateColName + "\" >= '4/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '6/30/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy3,dCuoi_Quy3)", strYearFilter + " and (\"" + strDateColName + "\" >= '7/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '9/30/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy4,dCuoi_Quy4)", strYearFilter + " and (\"" + strDateColName + "\" >= '10/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '12/31/" + strNamBC + "' + INTERVAL '1 DAY')");
            // Months 1 to 11 run from the first of month i up to but not including the first of
            // month i + 1, e.g. i = 2 covers 2/1 until 3/1 whatever February's length; December is
            // added separately because 13/1 would not be a date.
            for (var i = 1; i <= 11; i++)
            {
                htDateFilterString.Add("Betw(Ngay_ctu,dDau_T" + i + ",dCuoi_T" + i + ")", strYearFilter + " and (\"" + strDateColName + "\" >= '" + i + "/1/" + strNamBC + "' AND \"" + strDateColName + "\" < '" + Convert.ToString(i + 1) + "/1/" + strNamBC + "')");
            }
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_T12,dCuoi_T12)", strYearFilter + " and (\"" + strDateColName + "\" >= '12/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '12/31/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=ngay_dnam) and ngay_cuoi<=ngay2", strYearFilter + " and 1=1");
            htDateFilterString.Add("ngay_cuoi<=ngay2", strYearFilter + " and 1=1");
            // These month-range keys map to the same spans as the matching quarter keys above.
            htDateFilterString.Add("(ngay_dau>=dDau_T1) and (ngay_cuoi<=dCuoi_T3)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '3/31/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=dDau_T4) and (ngay_cuoi<=dCuoi_T6)", strYearFilter + " and (\"" + strDateColName + "\" >= '4/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '6/30/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=dDau_T7) and (ngay_cuoi<=dCuoi_T9)", strYearFilter + " and (\"" + strDateColName + "\" >= '7/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '9/30/" + strNamBC + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=dDau_T10) and (ngay_cuoi<=dCuoi_T12)", strYearFilter + " and (\"" + strDateColName + "\" >= '10/1/" + strNamBC + "' AND \"" + strDateColName + "\" < Timestamp '12/31/" + strNamBC + "' + INTERVAL '1 DAY')");
            return htDateFilterString;
        }
        /// <summary>
        /// function get hash table of date filter string
        /// </summary>
        /// <param name="ngaydau"></param>
        /// <param name="ngaycuoi"></param>
        /// <returns></returns>
        public Hashtable getHtDateFilterString2(string ngaydau, string ngaycuoi)
        {
            // Same keys as getHtDateFilterString, but the fragments use a year() function and
            // inclusive upper bounds written as the day followed by " 23:59:59" instead of adding
            // an interval of one day.
            Hashtable htDateFilterString = new Hashtable();
            var strNamBC = frmParent.m_strNamBC;
            var strDateColName = "NGAY_HT";
            ngaydau = (ngaydau ?? "").Replace("'", "''");
            ngaycuoi = (ngaycuoi ?? "").Replace("'", "''");
            // Example: with report year N the prefix is " and year(\"NGAY_HT\") = N ".
            var strYearFilter = " and year(\"" + strDateColName + "\") = " + strNamBC + " ";
            htDateFilterString.Add("Empty(ngay_ctu)", " and (\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ")");
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <ngay1))", " and ((\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ") or (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < '" + ngaydau + "' AND year(\"" + strDateColName + "\") = " + strNamBC + "))");
            // Example: ngaycuoi "3/15/N" gives an upper bound of <= '3/15/N 23:59:59'.
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <=ngay2))", " and ((\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ") or (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + ngaycuoi + " 23:59:59' AND year(\"" + strDateColName + "\") = " + strNamBC + "))");
            htDateFilterString.Add("Empty(ngay_ctu)_NO", " and ((\"" + strDateColName + "\" IS NULL and \"NAM\" = " + strNamBC + ") or (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + ngaycuoi + " 23:59:59' AND year(\"" + strDateColName + "\") = " + strNamBC + " and \"MA_LOAIDT\" = '@maloaidt@'))");
            htDateFilterString.Add("Betw(ngay_ctu,ngay1,ngay2)", strYearFilter + " and (\"" + strDateColName + "\" >= '" + ngaydau + "' AND \"" + strDateColName + "\" <= '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay2)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("(ngay_ctu<ngay_dnam And !Empty(ngay_ctu))", " and (\"" + strDateColName + "\" IS not NULL and \"" + strDateColName + "\" < '1/1/" + strNamBC + "')");
            htDateFilterString.Add("(ngay_ctu<ngay1 And !Empty(ngay_ctu))", " and (\"" + strDateColName + "\" IS not NULL and \"" + strDateColName + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("(ngay_ctu<=ngay2 And !Empty(ngay_ctu))", " and (\"" + strDateColName + "\" IS not NULL and \"" + strDateColName + "\" <= '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("(ngay_ctu<ngay1)", " and (\"" + strDateColName + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay_cnam)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + ngaycuoi + " 23:59:59')");
            // "After ngay2" means later than 23:59:59 on ngaycuoi, still within the report year.
            htDateFilterString.Add("(Ngay_ctu>ngay2)", strYearFilter + " and (\"" + strDateColName + "\" > '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYearFilter + " and 1=1");
            htDateFilterString.Add("(ngay_dau>=ngay1) and ngay_cuoi<=ngay2", strYearFilter + " and 1=1");
            htDateFilterString.Add("Empty(ngay_dau) and Empty(ngay_cuoi)", strYearFilter);
            htDateFilterString.Add("(ngay_dau=ngay1) and ngay_cuoi=ngay2", strYearFilter + " and 1=1");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy1,dCuoi_Quy1)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "3/31/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy2,dCuoi_Quy2)", strYearFilter + " and (\"" + strDateColName + "\" >= '4/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "6/30/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy3,dCuoi_Quy3)", strYearFilter + " and (\"" + strDateColName + "\" >= '7/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "9/30/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy4,dCuoi_Quy4)", strYearFilter + " and (\"" + strDateColName + "\" >= '10/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "12/31/" + strNamBC + " 23:59:59" + "')");
            // Month bounds for months 1 to 11 are built exactly as in getHtDateFilterString.
            for (var i = 1; i <= 11; i++)
            {
                htDateFilterString.Add("Betw(Ngay_ctu,dDau_T" + i + ",dCuoi_T" + i + ")", strYearFilter + " and (\"" + strDateColName + "\" >= '" + i + "/1/" + strNamBC + "' AND \"" + strDateColName + "\" < '" + Convert.ToString(i + 1) + "/1/" + strNamBC + "')");
            }
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_T12,dCuoi_T12)", strYearFilter + " and (\"" + strDateColName + "\" >= '12/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "12/31/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("(ngay_dau>=ngay_dnam) and ngay_cuoi<=ngay2", strYearFilter + " and 1=1");
            htDateFilterString.Add("ngay_cuoi<=ngay2", strYearFilter + " and 1=1");
            htDateFilterString.Add("(ngay_dau>=dDau_T1) and (ngay_cuoi<=dCuoi_T3)", strYearFilter + " and (\"" + strDateColName + "\" >= '1/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "3/31/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("(ngay_dau>=dDau_T4) and (ngay_cuoi<=dCuoi_T6)", strYearFilter + " and (\"" + strDateColName + "\" >= '4/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "6/30/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("(ngay_dau>=dDau_T7) and (ngay_cuoi<=dCuoi_T9)", strYearFilter + " and (\"" + strDateColName + "\" >= '7/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "9/30/" + strNamBC + " 23:59:59" + "')");
            htDateFilterString.Add("(ngay_dau>=dDau_T10) and (ngay_cuoi<=dCuoi_T12)", strYearFilter + " and (\"" + strDateColName + "\" >= '10/1/" + strNamBC + "' AND \"" + strDateColName + "\" <= '" + "12/31/" + strNamBC + " 23:59:59" + "')");
            return htDateFilterString;
        }
        /// <summary>
        /// function get du lieu FD1, FD2 cua nguon so lieu
        /// </summary>
        /// <returns></returns>
        public DataTable getDtFD12_NGUONSL_DMBC(string Mabieu)
        {
            // Calls the database function getFD_1_FD_2_NGUON_SL with Mabieu, quotes doubled, and
            // returns its rows after copying every non-blank MA_ column value of the last row into
            // the same column of all earlier rows. An empty result is returned unchanged; on error
            // a red alert is shown and the table as it then stands is returned.
            DataTable dt = new DataTable();
            try
            {
                var strSql = "select * from getFD_1_FD_2_NGUON_SL('" + (Mabieu ?? "").Replace("'", "''") + "')";
                dt = m_getData.GetDataTableBySql(strSql);
                var n = dt.Rows.Count;
                if (n == 0)
                    return dt;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Example: if the last row has MA_X = "K1", every earlier row gets "K1" in
                    // MA_X; a blank or null value in the last row leaves that column as queried.
                    if (dt.Columns[i].ColumnName.StartsWith("MA_") && dt.Rows[n - 1][i] != null && dt.Rows[n - 1][i].ToString() != "")
                    {
                        for (int j = 0; j < n - 1; j++)
                        {
                            dt.Rows[j][i] = dt.Rows[n - 1][i].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Red);
            }
            return dt;
        }

        /// <summary>
        /// Records sums for table prkey in the shared CDataSourceForDR_THQT.HtMaso_ValueSumTable,
        /// one entry per column whose name is "C" plus two characters, keyed MA_SO, "_", then the
        /// column name, e.g. "100_C01". MA_SO is read from the DataRow that createTvGroup stored in
        /// tvGroup.Tag. With no group nodes the first row's value is stored, otherwise the result
        /// of getSummaryNhom; blank values are stored as "0".
        /// </summary>
        public void getHtMaso_ValueSumTable(DataSet dsSource, string prkey, TreeView tvGroup)
        {
            try
            {
                if (dsSource.Tables.Contains(prkey) && dsSource.Tables[prkey].Rows.Count > 0)
                {
                    DataTable dtable = dsSource.Tables[prkey];
                    for (int icol = 0; icol < dtable.Columns.Count; icol++)
                    {
                        string strColName = dtable.Columns[icol].ColumnName;
                        if (strColName.StartsWith("C") && strColName.Length == 3)
                        {
                            string strMaso = ((DataRow)tvGroup.Tag)["MA_SO"].ToString();
                            // A blank MA_SO ends the loop, so nothing is recorded for this table.
                            if (strMaso == "")
                                break;

                            // An existing key is never overwritten; the first value stored for it
                            // stays.
                            if (!CDataSourceForDR_THQT.HtMaso_ValueSumTable.Contains(strMaso + "_" + strColName))
                            {
                                if (tvGroup.Nodes.Count == 0)
                                {
                                    CDataSourceForDR_THQT.HtMaso_ValueSumTable.Add(strMaso + "_" + strColName, dtable.Rows[0][strColName].ToString() != "" ? dtable.Rows[0][strColName].ToString() : "0");
                                }
                                else if (tvGroup.Nodes.Count > 0)
                                {

                                    var valueColSum = CDataSourceForDR_THQT.getSummaryNhom("SUMMARY", strColName, "", "f", prkey, "tableMain");
                                    CDataSourceForDR_THQT.HtMaso_ValueSumTable.Add(strMaso + "_" + strColName, valueColSum.Trim() != "" ? valueColSum : "0");

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Records the first row of the table named by node.Name for each "C" plus two characters
        /// column, keyed MA_SO, "_", the column name, "__" and the text of the node's first child,
        /// e.g. "100_C01__A". The node needs at least two children and a DataRow with MA_SO in its
        /// Tag, blank values are stored as "0", and existing keys are left unchanged.
        /// </summary>
        public void getHtMaso_ValueSumTable(DataSet dsSource, TreeNode node)
        {
            try
            {
                string strCustomSumGroup = node.Name;
                if (dsSource.Tables.Contains(strCustomSumGroup) && dsSource.Tables[strCustomSumGroup].Rows.Count > 0)
                {
                    string strSourceGroup = node.Nodes[1].Text;
                    string strPrefixGroup = node.Nodes[0].Text;
                    DataTable dtable = dsSource.Tables[strCustomSumGroup];
                    for (int icol = 0; icol < dtable.Columns.Count; icol++)
                    {
                        string strColName = dtable.Columns[icol].ColumnName;
                        if (strColName.StartsWith("C") && strColName.Length == 3)
                        {
                            string strMaso = ((DataRow)node.Tag)["MA_SO"].ToString();
                            if (strMaso == "")
                                break;

                            if (!CDataSourceForDR_THQT.HtMaso_ValueSumTable.Contains(strMaso + "_" + strColName + "__" + strPrefixGroup))
                                CDataSourceForDR_THQT.HtMaso_ValueSumTable.
                                    Add(strMaso + "_" + strColName + "__" + strPrefixGroup,
                                        dtable.Rows[0][strColName].ToString().Trim() != "" ? dtable.Rows[0][strColName].ToString() : "0");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// hoan doi vi tri dong trong bang
        /// </summary>
        /// <param name="dtable"></param>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>
        public static void setRowIndexInDTable(DataTable dtable, int oldIndex, int newIndex)
        {
            // Moves the row at oldIndex to newIndex, shifting the rows between them by one: rows
            // A, B, C, D with old 0 and new 2 become B, C, A, D. Nothing happens on an empty table
            // or when either index is past the last row; the moved row is a new copy of the
            // original values.
            if (dtable.Rows.Count > 0 && dtable.Rows.Count > oldIndex && dtable.Rows.Count > newIndex)
            {
                var dr = dtable.NewRow();
                dr.ItemArray = dtable.Rows[oldIndex].ItemArray;
                dtable.Rows.RemoveAt(oldIndex);
                dtable.Rows.InsertAt(dr, newIndex);
            }
        }

        /// <summary>
        /// function get value to display on report follow user's format
        /// </summary>
        /// <param name="value"></param>
        /// <param name="soTP">so thap phan dac biet khac voi quy dinh nhom tien hay cac nhom khac trong bao cao</param>
        /// <returns></returns>
        public static string getNumberString_AfterGrouping(double value, bool soTP)
        {
            // Formats value using settings held on frmRpViewer_THQT: whole numbers when tygiaNT
            // and donvitinh are both 1 and soTP is false, otherwise up to two decimals. In these
            // custom patterns the spaces are literal and "#" drops leading zeros, so 1234567 gives
            // "1 234 567" after trimming. Negatives lose the minus sign ToString adds and get "-
            // ", "( )" or "(- )" according to strDinhdangSoam, while any other setting and zero
            // both give a single space.
            var res = " ";
            var strAmAm = "### ### ### ### ###";
            var strAmThap = "### ### ### ### ###.##";
            if (value > 0)
            {
                if (frmRpViewer_THQT.tygiaNT == 1 && frmRpViewer_THQT.donvitinh == 1 && !soTP)
                    res = value.ToString(strAmAm).Trim();
                else
                    res = value.ToString(strAmThap).Trim();
            }
            else if (value < 0)
            {
                if (frmRpViewer_THQT.strDinhdangSoam == "-")
                {
                    if (frmRpViewer_THQT.tygiaNT == 1 && frmRpViewer_THQT.donvitinh == 1 && !soTP)
                        res = "- " + value.ToString(strAmAm).Replace("-", "").Trim();
                    else
                        res = "- " + value.ToString(strAmThap).Replace("-", "").Trim();
                }
                else if (frmRpViewer_THQT.strDinhdangSoam == "()")
                {
                    if (frmRpViewer_THQT.tygiaNT == 1 && frmRpViewer_THQT.donvitinh == 1 && !soTP)
                        res = "(" + value.ToString(strAmAm).Replace("-", "").Trim() + ")";
                    else
                        res = "(" + value.ToString(strAmThap).Replace("-", "").Trim() + ")";
                }
                else if (frmRpViewer_THQT.strDinhdangSoam == "(-)")
                {
                    if (frmRpViewer_THQT.tygiaNT == 1 && frmRpViewer_THQT.donvitinh == 1 && !soTP)
                        res = "(- " + value.ToString(strAmAm).Replace("-", "").Trim() + ")";
                    else
                        res = "(- " + value.ToString(strAmThap).Replace("-", "").Trim() + ")";
                }
            }
            // Example: 0.5 formats as ".5" and becomes "0.5"; the check matches only a point, so a
            // comma decimal culture or a bracketed negative such as "(.5)" is left as it is.
            if (res.StartsWith("."))
                res = "0" + res;
            return res;
        }

        public static void convertColDataType(DataTable dtable, string colName, Type destType)
        {
            // Retypes a column by copying each row's text, converted to destType, into a temporary
            // column, dropping the original, then renaming the temporary column and putting it
            // back at the old position. A row whose text fails to convert, including an empty cell
            // for the numeric, bool and date types, stays DBNull in the new column. A destType
            // outside the six listed leaves every row DBNull.
            int oldIndex = dtable.Columns[colName].Ordinal;
            // add temp col name
            string tempColName = "col_temp";
            // Columns.Add throws if the table already has a column named col_temp.
            dtable.Columns.Add(tempColName, destType);
            //copy data in colName to temp col
            for (int irow = 0; irow < dtable.Rows.Count; irow++)
            {
                try
                {
                    if (destType == typeof(Int32))
                        dtable.Rows[irow][tempColName] = Convert.ToInt32(dtable.Rows[irow][colName].ToString());
                    else if (destType == typeof(Int64))
                        dtable.Rows[irow][tempColName] = Convert.ToInt64(dtable.Rows[irow][colName].ToString());
                    else if (destType == typeof(Double))
                        dtable.Rows[irow][tempColName] = Convert.ToDouble(dtable.Rows[irow][colName].ToString());
                    else if (destType == typeof(bool))
                        dtable.Rows[irow][tempColName] = Convert.ToBoolean(dtable.Rows[irow][colName].ToString());
                    else if (destType == typeof(DateTime))
                        dtable.Rows[irow][tempColName] = Convert.ToDateTime(dtable.Rows[irow][colName].ToString());
                    else if (destType == typeof(string))
                        dtable.Rows[irow][tempColName] = Convert.ToString(dtable.Rows[irow][colName].ToString());
                }
                catch (Exception ex)
                {
                }
            }
            //remove column has data wrong format
            dtable.Columns.Remove(colName);
            //rename col temp
            dtable.Columns[tempColName].ColumnName = colName;
            //change col position
            dtable.Columns[colName].SetOrdinal(oldIndex);
        }

        /// <summary>
        /// Same column swap as the overload above, but always to string: each value's text is
        /// copied, so DBNull becomes "".
        /// </summary>
        public static void convertColDataType(DataTable dtable, string colName)
        {
            int oldIndex = dtable.Columns[colName].Ordinal;
            // add temp col name
            string tempColName = "col_temp";
            dtable.Columns.Add(tempColName, typeof(string));
            //copy data in colName to temp col
            for (int irow = 0; irow < dtable.Rows.Count; irow++)
            {
                dtable.Rows[irow][tempColName] = dtable.Rows[irow][colName].ToString();
            }
            //remove column has data wrong format
            dtable.Columns.Remove(colName);
            //rename col temp
            dtable.Columns[tempColName].ColumnName = colName;
            //change col position
            dtable.Columns[colName].SetOrdinal(oldIndex);
        }

        public static DataTable SelectDataTable(DataTable dtSource, string strFilter, string strSort)
        {
            // Returns a new table with the same schema holding copies of the rows that match
            // strFilter, in strSort order. An invalid filter or sort expression is swallowed and
            // the empty copy returned.
            DataTable dtRes = dtSource.Clone();
            try
            {
                DataRow[] drFilterss = dtSource.Select(strFilter, strSort);
                foreach (DataRow dr in drFilterss)
                {
                    Object[] objs = dr.ItemArray;
                    dtRes.Rows.Add(objs);
                }
            }
            catch (Exception ex)
            {

            }
            return dtRes;
        }

        public static ArrayList splitString(string str, char chSplit)
        {
            // Returns a single-item list when chSplit is absent, otherwise every piece including
            // empty ones, e.g. "a,,b" gives "a", "" and "b".
            if (!str.Contains(chSplit.ToString()))
                return new ArrayList(new string[] { str });
            else
                return new ArrayList(str.Split(chSplit));
        }

        /// <summary>
        /// function add tag for text node in header or footer, sum of height all top node must be less or equal to heigh of header or footer
        /// </summary>
        /// <param name="tvChenVB"></param>
        /// <param name="txtHeight"></param>
        public static void AddTopForTxtInTvChenVB(TreeView tvChenVB, double txtHeight)
        {
            // Stacks text items vertically within each top node of tvChenVB, adding to each item a
            // child keyed "top" with its offset in cm and setting the top node's Tag to the total
            // height. An item's height is txtHeight times one more than the integer in its second
            // child, and its first child holds a code. Example with txtHeight 0.5 and counts 0 and
            // 2: tops "0cm" and "0.5cm", total "2cm". Each call adds another "top" child, and
            // errors are silently ignored.
            try
            {
                for (int l1 = 0; l1 < tvChenVB.Nodes.Count; l1++)
                {
                    if (tvChenVB.Nodes[l1].Name == "recCVB_FooterReport")
                    {
                        double topL = 0;
                        double topR = 0;
                        double topC = 0;
                        double topFB = 0;
                        int kk = 0;

                        for (int l2 = 0; l2 < tvChenVB.Nodes[l1].Nodes.Count; l2++)
                        {
                            // Each item needs at least two children, the second holding an
                            // integer; items before the first code 3, 4 or 5 share one column.
                            if (tvChenVB.Nodes[l1].Nodes[l2].Nodes[0].Text != "3" && tvChenVB.Nodes[l1].Nodes[l2].Nodes[0].Text != "4" && tvChenVB.Nodes[l1].Nodes[l2].Nodes[0].Text != "5")
                            {
                                tvChenVB.Nodes[l1].Nodes[l2].Nodes.Add("top", topL + "cm");
                                topL += txtHeight * (Convert.ToInt32(tvChenVB.Nodes[l1].Nodes[l2].Nodes[1].Text) + 1);
                            }
                            else
                            {
                                // From the first item with code 3, 4 or 5, those codes each stack
                                // in their own column starting at the height reached so far; if no
                                // such item exists, kk stays 0 and the second loop adds nothing.
                                kk = l2;
                                topFB = topR = topC = topL;
                                break;
                            }
                        }

                        for (int l2 = kk; l2 < tvChenVB.Nodes[l1].Nodes.Count; l2++)
                        {
                            // In this second loop, items whose code is not 3, 4 or 5 get no "top"
                            // child.
                            if (tvChenVB.Nodes[l1].Nodes[l2].Nodes[0].Text == "3")
                            {
                                tvChenVB.Nodes[l1].Nodes[l2].Nodes.Add("top", topR + "cm");
                                topR += txtHeight * (Convert.ToInt32(tvChenVB.Nodes[l1].Nodes[l2].Nodes[1].Text) + 1);
                            }
                            else if (tvChenVB.Nodes[l1].Nodes[l2].Nodes[0].Text == "4")
                            {
                                tvChenVB.Nodes[l1].Nodes[l2].Nodes.Add("top", topC + "cm");
                                topC += txtHeight * (Convert.ToInt32(tvChenVB.Nodes[l1].Nodes[l2].Nodes[1].Text) + 1);
                            }
                            else if (tvChenVB.Nodes[l1].Nodes[l2].Nodes[0].Text == "5")
                            {
                                tvChenVB.Nodes[l1].Nodes[l2].Nodes.Add("top", topFB + "cm");
                                topFB += txtHeight * (Convert.ToInt32(tvChenVB.Nodes[l1].Nodes[l2].Nodes[1].Text) + 1);
                            }
                        }
                        // The footer's height is the tallest of the four columns.
                        double max = topL;
                        if (topR > max)
                            max = topR;
                        if (topC > max)
                            max = topC;
                        if (topFB > max)
                            max = topFB;

                        tvChenVB.Nodes[l1].Tag = max + "cm";
                    }
                    else
                    {
                        // Other top nodes stack all their items in one column.
                        double topChildcol = 0;
                        for (int l2 = 0; l2 < tvChenVB.Nodes[l1].Nodes.Count; l2++)
                        {
                            tvChenVB.Nodes[l1].Nodes[l2].Nodes.Add("top", topChildcol + "cm");
                            topChildcol += txtHeight * (Convert.ToInt32(tvChenVB.Nodes[l1].Nodes[l2].Nodes[1].Text) + 1);
                        }
                        tvChenVB.Nodes[l1].Tag = topChildcol + "cm";
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// function convert a sourice string to a special string for query
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        public static string convertString1(string sourceStr)
        {
            // Turns a comma-separated list into a quoted SQL list with single quotes doubled, e.g.
            // a,b'c becomes 'a','b''c'. Pieces are not trimmed, so "a, b" gives 'a',' b', and null
            // input throws.
            string resStr = "";
            sourceStr = sourceStr.Replace("'", "''");
            if (!sourceStr.Contains(","))
            {
                resStr += "'" + sourceStr + "'";
            }
            else
            {
                string[] str = sourceStr.Split(',');
                resStr += "'" + str[0] + "'";
                for (int i = 1; i < str.Length; i++)
                    resStr += ",'" + str[i] + "'";
            }
            return resStr;
        }

        public static string convertStrSoam_ToStrDouble(string strSoam)
        {
            // Turns bracketed negatives back into minus form: "(1 234)" becomes "-1 234", and "(-
            // 1 234)" keeps its own minus and becomes "- 1 234". Text without both brackets is
            // returned unchanged, and spaces are never removed.
            string strRes = strSoam;
            if (strRes.Contains("(") && strRes.Contains(")"))
            {
                if (strRes.Contains("-"))
                {
                    strRes = strRes.Replace("(", "");
                }else
                    strRes = strRes.Replace("(", "-");

                strRes = strRes.Replace(")", "");
            }

            return strRes;
        }

        public static bool isNumberInt(string strNumber)
        {
            // True only for one or more decimal digits with no sign, point or spaces, where .NET's
            // \d also accepts non-ASCII digits and $ also allows one trailing newline; "" is false
            // and null throws.
            bool isNumberInt = false;
            var regex = new Regex(@"^\d+$");
            if (regex.Match(strNumber).Success)
                isNumberInt = true;
            return isNumberInt;
        }


        #endregion
        #endregion

    }
}
