/*
 * Builds TreeViews from column and group configuration tables and reorders configuration rows to
 * follow the tree. It also renders LocalReport output to files, printer pages and XML, builds SQL
 * date-filter fragments, and formats and regroups DataTables. createTvField sets the convention
 * the tree methods read back: a leaf key is a field id, a space and its row index, and a leaf Tag
 * is a width. Printing keeps static state: Export fills m_streams with one page image each, Print
 * draws them and Dispose closes and deletes them, in that order. XML export renders to Excel,
 * reads it back by OleDb and writes elements chosen by frmRpViewer.MA_BIEU.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Xml;

using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;
using Microsoft.Reporting.WinForms;
using System.Text;
using Npgsql;
using Excel = Microsoft.Office.Interop.Excel;

namespace DynamicReport
{
    public class CSupportForDR
    {
        /// <summary>
        /// Query helper built from frmParent.m_strCon when the instance is created; the
        /// date-filter, parent-lookup and source-table methods of this instance run their SQL
        /// through it.
        /// </summary>
        public CGetData m_getData = new CGetData(frmParent.m_strCon);
        /// <summary>
        /// Update helper built from the same connection string as m_getData.
        /// </summary>
        public CUpdateData m_updateData = new CUpdateData(frmParent.m_strCon);

        public CSupportForDR()
        {

        }

        /// <summary>
        /// File extension of the page images from the last Export; Dispose deletes every file with
        /// this extension in the startup folder.
        /// </summary>
        private static string strExtension = "";
        /// <summary>
        /// Index of the next page image PrintPage draws; only Dispose sets it back to zero.
        /// </summary>
        private static int m_currentPageIndex;
        /// <summary>
        /// One stream per rendered page, filled by CreateStream during Export and read by PrintPage
        /// in the same order.
        /// </summary>
        private static IList<Stream> m_streams;
        /// <summary>
        /// 1 means portrait; Export stores the caller's value here and Print turns on landscape for
        /// any other value.
        /// </summary>
        private static int orientation = 1;
        /// <summary>
        /// Paper kind chosen by Export; Print matches its enum name against the names of the
        /// printer's paper sizes.
        /// </summary>
        private static PaperKind ePaperKind = System.Drawing.Printing.PaperKind.A4;
        /// <summary>
        /// Number separator read from frmParent.m_htBienht once, when the class is first used; the
        /// XML export strips it from every amount it writes.
        /// </summary>
        private static string _dinhDangTien = frmParent.m_htBienht["NUMBER_SEPARATOR"].ToString();

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara; null is returned as null.
        /// </summary>
        private static string escapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region createTvField

        /// <summary>
        /// Rebuilds tvField from dtCol as a tree of up to four levels: cap3, then GRP2_CAP, then
        /// GRP1_CAP, then the field leaf. Only rows whose CHON reads "true" in any case are placed,
        /// and an empty caption level is skipped, so a row with only GRP1_CAP hangs its leaf under
        /// a root GRP1_CAP node. Header node keys equal their captions, so rows sharing a caption
        /// share one header node.
        /// </summary>
        public void createTvField(TreeView tvField, DataTable dtCol)
        {
            ///Tao hinh hien thi cac cot du lieu
            /// dataCols la nguon du lieu goc : DataTable
            /// field la treeview chua noi hien thị cac cot
            try
            {
                // Clearing first lets sapxepcot call this again after reordering rows and get a
                // tree that matches the new row order.
                tvField.Nodes.Clear();
                for (int i = 0; i < dtCol.Rows.Count; i++)
                {
                    string grp1cap = "";
                    string grp2cap = "";
                    string cap3 = "";
                    // Captions are trimmed, so values differing only by surrounding spaces land
                    // under the same header node.
                    if (dtCol.Rows[i]["cap3"].ToString() != "") cap3 = (dtCol.Rows[i]["cap3"].ToString().Trim());
                    if (dtCol.Rows[i]["GRP2_CAP"].ToString() != "") grp2cap = dtCol.Rows[i]["GRP2_CAP"].ToString().Trim();
                    if (dtCol.Rows[i]["GRP1_CAP"].ToString() != "") grp1cap = (dtCol.Rows[i]["GRP1_CAP"].ToString()).Trim();
                    // A row with no caption at any level is left out of the tree entirely, even
                    // when selected.
                    if (grp1cap == "" && grp2cap == "" && cap3 == "") continue;
                    // CHON is compared as text, so a bool column and a string column holding
                    // "True" both count as selected.
                    if (dtCol.Rows[i]["CHON"].ToString() != "" && dtCol.Rows[i]["CHON"].ToString().ToLower() == "true")
                    {


                        #region
                        // Header nodes are added before leaves so the key indexers further down
                        // find them; ContainsKey stops a second row with the same caption from
                        // adding a duplicate.
                        if (!tvField.Nodes.ContainsKey(cap3) && cap3 != "") tvField.Nodes.Add(cap3, cap3);
                        if (cap3 != "" && !tvField.Nodes[cap3].Nodes.ContainsKey(grp2cap) && grp2cap != "") tvField.Nodes[cap3].Nodes.Add(grp2cap, grp2cap);
                        // Without cap3, GRP2_CAP becomes a root instead of a child.
                        if (cap3 == "" && grp2cap != "" && !tvField.Nodes.ContainsKey(grp2cap)) tvField.Nodes.Add(grp2cap, grp2cap);
                        if (cap3 == "" && grp2cap != "" && !tvField.Nodes[grp2cap].Nodes.ContainsKey(grp1cap) && grp1cap != "") tvField.Nodes[grp2cap].Nodes.Add(grp1cap, grp1cap);
                        // With all three captions, GRP1_CAP sits two levels down, under cap3 and
                        // then GRP2_CAP.
                        if (cap3 != "" && grp2cap != "" && !tvField.Nodes[cap3].Nodes[grp2cap].Nodes.ContainsKey(grp1cap) && grp1cap != "") tvField.Nodes[cap3].Nodes[grp2cap].Nodes.Add(grp1cap, grp1cap);
                        // With only GRP1_CAP set, it becomes a root of its own.
                        if (cap3 == "" && grp2cap == "" && grp1cap != "" && !tvField.Nodes.ContainsKey(grp1cap)) tvField.Nodes.Add(grp1cap, grp1cap);
                        #endregion

                        #region
                        // The key joins FIELD_ID and the row index with a space, e.g. "C01 4";
                        // isNodeOfTV reads the part before the space, and sapxepcot parses the
                        // part after it as the row's position in dtCol and in the grid.
                        string key = (dtCol.Rows[i]["FIELD_ID"].ToString().Trim() + " " + i.ToString());
                        string value = "";
                        value = dtCol.Rows[i]["FIELD_CAP"].ToString().Trim();
                        string strWidth = dtCol.Rows[i]["WIDTH"].ToString().Trim();
                        // A blank WIDTH becomes "0"; otherwise the stored number is divided by 10,
                        // e.g. 25 becomes "2.5", and kept as the leaf Tag that setTagForParentNode
                        // sums.
                        if (strWidth == "") strWidth = "0";
                        else
                        {
                            strWidth = Convert.ToString(Convert.ToDouble(strWidth) / 10);
                        }

                        // A leaf is added only when GRP1_CAP is set; a selected row without it
                        // adds header nodes but no leaf.
                        if (grp1cap != "" && grp2cap != "" && cap3 != "")
                        {
                            tvField.Nodes[cap3].Nodes[grp2cap].Nodes[grp1cap].Nodes.Add(key, value);
                            tvField.Nodes[cap3].Nodes[grp2cap].Nodes[grp1cap].Nodes[key].Tag = strWidth;
                        }
                        else if (grp1cap != "" && grp2cap != "" && cap3 == "")
                        {
                            tvField.Nodes[grp2cap].Nodes[grp1cap].Nodes.Add(key, value);
                            tvField.Nodes[grp2cap].Nodes[grp1cap].Nodes[key].Tag = strWidth;
                        }
                        else if (grp1cap != "" && grp2cap == "" && cap3 == "")
                        {
                            tvField.Nodes[grp1cap].Nodes.Add(key, value);
                            tvField.Nodes[grp1cap].Nodes[key].Tag = strWidth;
                        }
                        #endregion

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column or a non-numeric WIDTH, goes to the shared
                // handler, and the tree stays as far as it was built.
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }
        #endregion

        #region createTvGroup

        /// <summary>
        /// Builds one root node per selected group row with a non-blank NAMEGROUP, keyed by
        /// FIELD_ID and showing FIELD_CAP. Under it, one child per column from index 3 on holds
        /// that column's value, so each child's meaning is its column's position in dtGroup.
        /// </summary>
        public void createTvGroup(TreeView tvGroup, DataTable dtGroup)
        {
            ///Tao hinh hien thi cac cot du lieu Group
            /// dataGroup la nguon du lieu goc : DataTable
            /// tvGroup la treeview chua noi hien thị cac cot Group
            try
            {
                // iIndex counts the roots added so far; since the tree was cleared, the root just
                // added sits at iIndex - 1.
                int iIndex = 0;
                tvGroup.Nodes.Clear();

                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    // NAMEGROUP is trimmed before the blank test, so a value of only spaces leaves
                    // the row out.
                    if (dtGroup.Rows[i]["CHON"].ToString().ToLower() == "true" && dtGroup.Rows[i]["NAMEGROUP"].ToString().Trim() != "")
                    {
                        iIndex += 1;
                        string key = dtGroup.Rows[i]["FIELD_ID"].ToString();
                        tvGroup.Nodes.Add(key, dtGroup.Rows[i]["FIELD_CAP"].ToString());
                        // Columns 0 to 2 are skipped, since the root's key and text already come
                        // from the row.
                        for (int j = 3; j < dtGroup.Columns.Count; j++)
                        {
                            string value = dtGroup.Rows[i][j].ToString();

                            if (dtGroup.Columns[j].ColumnName == "WIDTH")
                            {
                                if (value == "") value = "0";
                                else
                                {
                                    // WIDTH is scaled like field widths: blank becomes "0" and 30
                                    // becomes "3".
                                    value = Convert.ToString(Convert.ToDouble(value) / 10);
                                }
                            }

                            // Child keys prefix the root's position to the column name, e.g.
                            // "0WIDTH" under the first root, so the same column gives a distinct
                            // key under each root.
                            tvGroup.Nodes[iIndex - 1].Nodes.Add(Convert.ToString(iIndex - 1) + dtGroup.Columns[j].ColumnName, value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Builds group nodes from one report row drow instead of a configuration table. Each
        /// column named GROUPn with a value gives a node keyed NHOMn. Its settings come from the
        /// dtGroup row whose FIELD_ID is NHOMn, or from a blank row when none exists. drow is kept
        /// in tvGroup.Tag, where getHtMaso_ValueSumTable reads MA_SO.
        /// </summary>
        public void createTvGroup(TreeView tvGroup, DataTable dtGroup, DataRow drow, int Loaibieu)
        {
            ///Tao hinh hien thi cac cot du lieu Group
            /// dataGroup la nguon du lieu goc : DataTable
            /// tvGroup la treeview chua noi hien thị cac cot Group
            try
            {
                tvGroup.Nodes.Clear();
                // The Tag is set before any node, so it holds drow even when no group column
                // qualifies.
                tvGroup.Tag = drow;
                for (int i = 0; i < drow.Table.Columns.Count; i++)
                {
                    string columName = drow.Table.Columns[i].ColumnName;
                    // Columns are visited in table order, so the nodes follow the order of the
                    // GROUP columns in drow's table.
                    if (columName.StartsWith("GROUP") && drow[columName] != null && drow[columName].ToString().Trim() != "")
                    {
                        // The character at index 5 is the one after "GROUP", e.g. GROUP3 gives
                        // NHOM3 here and LENGROUP3 below.
                        string keyGroup = "NHOM" + columName[5];
                        // dtGroup must have FIELD_ID, CHON, WIDTH, Show and SHOW_GROUPVALUE
                        // columns, as they are read from the copied row below.
                        DataRow[] rows = dtGroup.Select("FIELD_ID = '" + keyGroup + "'");
                        DataRow dr = dtGroup.NewRow();
                        // With no matching configuration row, dr stays a new empty row, so its
                        // CHON, WIDTH, Show and SHOW_GROUPVALUE read as empty text and the node is
                        // added only for Loaibieu 4 or 5.
                        if (rows.Length > 0) dr.ItemArray = rows[0].ItemArray;

                        // Loaibieu 4 and 5 add the node even when the configuration row is not
                        // selected.
                        if (dr["CHON"].ToString().ToLower() == "true" || Loaibieu == 4 || Loaibieu == 5)
                        {
                            tvGroup.Nodes.Add(keyGroup, keyGroup);
                            // The thirteen children below are read by position, not key: value,
                            // "0", LENGROUPn, font name, "0", "11", two blanks, WIDTH, type name,
                            // Show, SHOW_GROUPVALUE and CHON. Adding or reordering them shifts
                            // every later index.
                            tvGroup.Nodes[keyGroup].Nodes.Add(drow[columName].ToString().Trim());
                            tvGroup.Nodes[keyGroup].Nodes.Add("0");
                            // drow's table must hold a LENGROUPn column for each GROUPn column
                            // used.
                            tvGroup.Nodes[keyGroup].Nodes.Add(drow["LENGROUP" + columName[5]].ToString());
                            tvGroup.Nodes[keyGroup].Nodes.Add("Times New Roman");
                            tvGroup.Nodes[keyGroup].Nodes.Add("0");
                            tvGroup.Nodes[keyGroup].Nodes.Add("11");
                            tvGroup.Nodes[keyGroup].Nodes.Add("");
                            tvGroup.Nodes[keyGroup].Nodes.Add("");
                            // WIDTH is copied as stored here, not divided by 10 as the first
                            // overload does.
                            tvGroup.Nodes[keyGroup].Nodes.Add(dr["WIDTH"].ToString());
                            tvGroup.Nodes[keyGroup].Nodes.Add("System.String");
                            tvGroup.Nodes[keyGroup].Nodes.Add(dr["Show"].ToString());
                            tvGroup.Nodes[keyGroup].Nodes.Add(dr["SHOW_GROUPVALUE"].ToString());
                            tvGroup.Nodes[keyGroup].Nodes.Add(dr["CHON"].ToString().ToLower());
                        }
                    }

                    // The scan ends at the GROUP5 column; later columns are not examined.
                    if (columName == "GROUP5") break;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }
        #endregion

        #region getLastChildNodes

        /// <summary>
        /// Collects the leaves of mainTn in depth-first order, looking at most three levels down; a
        /// node on the third level is added whether or not it has children of its own. mainTn
        /// itself is never included, so a node with no children gives an empty list. For root A
        /// with children B (leaves x, y) and C (no children), the result is x, y, C.
        /// </summary>
        public ArrayList getLastChildNodes(TreeNode mainTn)
        {
            ///lay cac nut la (khong co con) cua 1 TreeNode
            ArrayList alrString = new ArrayList();
            if (mainTn.Nodes.Count > 0)
            {
                foreach (TreeNode tn in mainTn.Nodes)
                {
                    if (tn.Nodes.Count > 0)
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (tn1.Nodes.Count > 0)
                            {
                                foreach (TreeNode tn2 in tn1.Nodes)
                                {
                                    // Third-level nodes are taken as leaves without looking
                                    // deeper.
                                    alrString.Add(tn2);
                                }
                            }
                            else { alrString.Add(tn1); }
                        }
                    }
                    else
                    {
                        alrString.Add(tn);
                    }

                }
            }
            return alrString;
        }
        #endregion

        #region getParentNodes

        /// <summary>
        /// Returns mainTn followed by those of its children and grandchildren that have children,
        /// in depth-first order. A childless mainTn gives an empty list, and great-grandchildren
        /// are not examined.
        /// </summary>
        public ArrayList getParentNodes(TreeNode mainTn)
        {
            ///lay cac nut Cha co con  cua 1 TreeNode
            ArrayList alrString = new ArrayList();
            if (mainTn.Nodes.Count > 0)
            {
                alrString.Add(mainTn);
                foreach (TreeNode tn in mainTn.Nodes)
                {
                    if (tn.Nodes.Count > 0)
                    {
                        alrString.Add(tn);
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (tn1.Nodes.Count > 0)
                            {
                                alrString.Add(tn1);
                            }
                        }
                    }
                }
            }
            return alrString;
        }
        #endregion

        #region isNodeOfTV

        /// <summary>
        /// Reports whether any leaf under the roots of tvField has a key whose part before the
        /// first space equals strField, e.g. "C01" matches leaf "C01 4" but not "C012 4". Null or
        /// empty strField gives false without scanning. Every leaf key is expected to contain a
        /// space, as createTvField builds them.
        /// </summary>
        public bool isNodeOfTV(TreeView tvField, string strField)
        {
            ///Xac dinh xem 1 bien (1 ten cot) co thuoc TreeView hay khong
            bool iRes = false;
            if (strField != null && strField != "")
            {
                // Each root is searched through getLastChildNodes, so only leaves within three
                // levels of a root are compared.
                for (int i = 0; i < tvField.Nodes.Count; i++)
                {
                    ArrayList alrString = getLastChildNodes(tvField.Nodes[i]);

                    foreach (TreeNode node in alrString)
                    {
                        string strKey = node.Name;
                        string strTemp = strKey.Substring(0, strKey.IndexOf(" "));

                        if (strTemp == strField) { iRes = true; break; }
                    }

                    // Stops scanning further roots once a match is found.
                    if (iRes) break;
                }
            }
            return iRes;
        }
        #endregion

        #region setTagForParentNode

        /// <summary>
        /// Gives every root, child and grandchild of tvField a four-string ArrayList Tag, unless it
        /// already holds a Tag of another type. Each list holds offsets and a width in centimetres,
        /// the width being the sum of the Tag widths of the node's leaves from getLastChildNodes,
        /// so leaf Tags must be numbers. The order of entries differs per level, as written below.
        /// arrHeight entries 1 to 3 must parse as numbers.
        /// </summary>
        public void setTagForParentNode(TreeView tvField, ArrayList arrHeight)
        {
            ///Thiet lap thuoc tinh cho Tag cua 1 TreeNode Cha
            ///arrHeight la mang chua chieu cao can in phia tren Font, duoi Font, chieu cao noi dung, chieu cao Footer        
            try
            {
                // An empty tree leaves everything as it is.
                if (tvField.Nodes.Count > 0)
                {
                    // The deepest root level decides how much height each root adds; getNodeLevel
                    // returns 0 to 3.
                    int iLever = getMaxlevel(tvField);

                    foreach (TreeNode tn in tvField.Nodes)
                    {
                        int iNodeLever = getNodeLevel(tn);
                        // space collects child widths so each child of this root starts where the
                        // previous one ended; height does the same for grandchildren. Both start
                        // again at zero for each root.
                        double space = 0;
                        double height = 0;

                        // Leaves carry string widths and are not retagged; a node is retagged when
                        // its Tag is empty or a list left by an earlier call.
                        if (tn.Tag == null || (tn.Tag != null && tn.Tag.GetType() == typeof(System.Collections.ArrayList)))
                        {
                            string strPosFooter = arrHeight[3].ToString() + "cm";
                            // Example with arrHeight entries 1, 2 and 3 of 0.5, 0.6 and 0.7: a
                            // level-1 root under a maximum level of 2 gets "1.3cm"; a root two
                            // levels shallower than the maximum gets "1.8cm"; any other root gets
                            // "0.7cm".
                            if (iNodeLever == 1 && iLever - iNodeLever == 1)
                            {
                                strPosFooter = Convert.ToString(Convert.ToDouble(arrHeight[3].ToString()) + Convert.ToDouble(arrHeight[2].ToString())) + "cm";
                            }

                            if (iLever - iNodeLever == 2)//Chenh lech do cao giua node con voi node cha
                            {
                                strPosFooter = Convert.ToString(Convert.ToDouble(arrHeight[3].ToString()) + Convert.ToDouble(arrHeight[2].ToString()) + Convert.ToDouble(arrHeight[1].ToString())) + "cm";
                            }

                            // A root's width spans all its leaves, whatever the depth between.
                            ArrayList alrString = getLastChildNodes(tn);
                            string strPosTop = "0cm";
                            string strPosLeft = "0cm";
                            double dWidth = 0;

                            for (int i = 0; i < alrString.Count; i++)
                            {
                                // Sums leaf widths, e.g. leaves tagged "2.5" and "1.5" give "4cm".
                                dWidth += Convert.ToDouble(((TreeNode)alrString[i]).Tag.ToString());
                            }

                            ArrayList alr = new ArrayList();

                            alr.Add(strPosTop);
                            alr.Add(strPosLeft);
                            alr.Add(dWidth.ToString() + "cm");
                            alr.Add(strPosFooter);

                            // Root lists hold, in order: top "0cm", left "0cm", width and the
                            // value derived from arrHeight above.
                            tn.Tag = alr;
                        }

                        if (tn.Nodes.Count > 0)
                        {
                            foreach (TreeNode tn1 in tn.Nodes)
                            {
                                // Children are retagged under the same rule as roots, each child
                                // using only its own leaves.
                                if (tn1.Tag == null || (tn1.Tag != null && tn1.Tag.GetType() == typeof(System.Collections.ArrayList)))
                                {
                                    // The child's fourth entry starts at arrHeight[2]; when the
                                    // root sits one level below the maximum, arrHeight[1] is
                                    // added.
                                    string strPosTop = arrHeight[2].ToString() + "cm";
                                    if (iLever - iNodeLever == 1)
                                    {
                                        strPosTop = Convert.ToString(Convert.ToDouble(arrHeight[2].ToString()) + Convert.ToDouble(arrHeight[1].ToString())) + "cm";
                                    }

                                    ArrayList alrString = getLastChildNodes(tn1);//Chinh la tvField.Nodes[i].Nodes[j]
                                    string strPosFooter = arrHeight[3].ToString() + "cm";
                                    string strPosLeft = space.ToString() + "cm";
                                    double dWidth = 0;

                                    for (int i = 0; i < alrString.Count; i++)
                                    {
                                        dWidth += Convert.ToDouble(((TreeNode)alrString[i]).Tag.ToString());
                                    }
                                    // With children of widths 4 and 3, the first gets second entry
                                    // "0cm" and the second "4cm".
                                    space += dWidth;

                                    ArrayList alr = new ArrayList();

                                    alr.Add(strPosFooter);
                                    alr.Add(strPosLeft);
                                    alr.Add(dWidth.ToString() + "cm");
                                    alr.Add(strPosTop);
                                    // Child lists hold, in order: arrHeight[3], the running
                                    // offset, the width and the value derived above.
                                    tn1.Tag = alr;
                                }

                                if (tn1.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tn2 in tn1.Nodes)
                                    {
                                        // Grandchildren are retagged under the same rule, each
                                        // from its own leaves.
                                        if (tn2.Tag == null || (tn2.Tag != null && tn2.Tag.GetType() == typeof(System.Collections.ArrayList)))
                                        {
                                            ArrayList alrString = getLastChildNodes(tn2);//Chinh la tvField.Nodes[i].Nodes[j]
                                            // Grandchild lists store the fixed sum of arrHeight[2]
                                            // and arrHeight[3] first, then the running height
                                            // offset, the width and arrHeight[1].
                                            double strPosTop = Convert.ToDouble(arrHeight[2].ToString()) + Convert.ToDouble(arrHeight[3].ToString());
                                            string strPosFooter = height.ToString() + "cm";
                                            string strPosLeft = arrHeight[1].ToString() + "cm";
                                            double dWidth = 0;

                                            for (int i = 0; i < alrString.Count; i++)
                                            {
                                                dWidth += Convert.ToDouble(((TreeNode)alrString[i]).Tag.ToString());
                                            }
                                            height += dWidth;
                                            ArrayList alr = new ArrayList();

                                            alr.Add(strPosTop.ToString() + "cm");
                                            alr.Add(strPosFooter);
                                            alr.Add(dWidth.ToString() + "cm");
                                            alr.Add(strPosLeft);
                                            tn2.Tag = alr;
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
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }
        #endregion

        #region getMaxlevel
        /// <summary>
        /// Returns the greatest getNodeLevel among the roots, 0 for an empty tree.
        /// </summary>
        public int getMaxlevel(TreeView tvField)
        {
            ///Xac dinh mức do so voi Node cha
            int iLever = 0;
            for (int i = 0; i < tvField.Nodes.Count; i++)
            {
                int iNodeLever = getNodeLevel(tvField.Nodes[i]);
                if (iNodeLever > iLever) iLever = iNodeLever;
            }
            return iLever;
        }
        #endregion

        #region getNodeLevel

        /// <summary>
        /// Counts how deep tn3 goes, up to 3: 1 if it has children, 2 if some child has children, 3
        /// if that first branching child has a child with children. Only the first branching child
        /// is followed, so a deeper branch under a later child is not counted. For A with children
        /// B (leaf x) and C (child D with leaf y), the result is 2.
        /// </summary>
        public int getNodeLevel(TreeNode tn3)
        {
            ///Xac dinh Mức độ của 1 phần tử (1 bien) so voi Node GOC (Mac dinh la so voi Node Cha)
            int iLever = 0;
            if (tn3.Nodes.Count > 0)
            {
                // A node with no children stays at 0.
                iLever += 1;
                foreach (TreeNode tn in tn3.Nodes)
                {
                    if (tn.Nodes.Count > 0)
                    {
                        iLever += 1;
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (tn1.Nodes.Count > 0)
                            {
                                iLever += 1;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            return iLever;
        }
        #endregion

        #region sapxepMangInt

        /// <summary>
        /// Sorts arrint in place into ascending order, comparing each position with every later one
        /// and swapping when the later is smaller; n items take n(n-1)/2 comparisons. An empty
        /// array is left as is, and equal values keep no particular order.
        /// </summary>
        public void sapxepMangInt(ref int[] arrint)
        {
            ///Sap xep 1 mang cac so nguyen tu TT beo ASC
            for (int i = 0; i < arrint.Length; i++)
            {
                for (int j = i + 1; j < arrint.Length; j++)
                {
                    if ((int)arrint.GetValue(j) < (int)arrint.GetValue(i))
                    {
                        int iTemp = (int)arrint.GetValue(j);
                        arrint.SetValue((int)arrint.GetValue(i), j);
                        arrint.SetValue(iTemp, i);
                    }
                }
            }
        }

        #endregion

        #region sapxepcot

        /// <summary>
        /// Makes the leaves under treenode occupy consecutive rows in dgrCol and dtableCols,
        /// keeping their order, then rebuilds tvField. The number after the space in each leaf key
        /// is its row index; these are sorted, and each later leaf is moved up with setColumnUp
        /// until it sits right after the one before.
        /// </summary>
        public void sapxepcot(TreeNode treenode, TreeView tvField, DataGridView dgrCol, DataTable dtableCols)
        {
            try
            {
                // The leaves are gathered in tree order, which need not match row order, hence the
                // sort below.
                ArrayList alr = getLastChildNodes(treenode);
                int[] iarray = new int[alr.Count];
                Hashtable htNode = new Hashtable();
                for (int i = 0; i < alr.Count; i++)
                {
                    string tempstr = ((TreeNode)alr[i]).Name;
                    // Key "C01 7" gives 7. Two leaves with the same index would make Hashtable.Add
                    // throw, ending the method through the handler.
                    int index = Convert.ToInt32(tempstr.Substring(tempstr.IndexOf(" ") + 1));
                    htNode.Add(index, (TreeNode)alr[i]);
                    iarray.SetValue(index, i);
                }
                // Sorting the indices and then reading nodes back by index puts the list in row
                // order.
                sapxepMangInt(ref iarray);
                alr.Clear();
                for (int i = 0; i < iarray.Length; i++)
                {
                    alr.Add((TreeNode)htNode[(int)iarray.GetValue(i)]);
                }
                // With one leaf or none there is nothing to close up, and the tree is not rebuilt.
                if (alr.Count > 1)
                {
                    for (int i = 0; i < alr.Count; i++)
                    {
                        if (i + 1 < alr.Count)
                        {
                            int i1 = Convert.ToInt32(((TreeNode)alr[0]).Name.Substring(((TreeNode)alr[0]).Name.IndexOf(" ") + 1));
                            int i2 = Convert.ToInt32(((TreeNode)alr[i + 1]).Name.Substring(((TreeNode)alr[i + 1]).Name.IndexOf(" ") + 1));
                            // Rows are moved so leaf i+1 lands at the first index plus i+1.
                            // Example with indices 3, 7, 9: i = 0 moves row 7 up 3 times to 4; i =
                            // 1 moves row 9 up 9 - 3 - 2 = 4 times to 5, giving rows 3, 4, 5. A
                            // move only shifts rows above the moved row, so later indices read
                            // from the keys still hold.
                            int igrid = i2 - i1 - (i + 1);
                            // setColumnUp moves the grid's current row, so the current cell is
                            // placed on the row to move before each series of moves.
                            dgrCol.CurrentCell = dgrCol.Rows[i2].Cells[2];
                            for (int j = 0; j < igrid; j++)
                            {
                                setColumnUp(dgrCol, dtableCols);
                            }
                        }

                    }
                    // Leaf keys still hold row indexes from before the moves, so the tree is
                    // rebuilt to match the new order.
                    createTvField(tvField, dtableCols);

                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        #endregion

        #region donNhomCot

        /// <summary>
        /// Groups columns level by level from the deepest up: first each third-level group, then
        /// each second-level group, then each root, calling sapxepcot on any node with children.
        /// Because sapxepcot rebuilds tvField, nodes are reached again by index on every pass
        /// rather than through references kept from before.
        /// </summary>
        public void donNhomCot(TreeView tvField, DataGridView dgrCol, DataTable dtableCols)
        {
            ///Don nhom cac cot theo phan cap
            try
            {
                for (int i = 0; i < tvField.Nodes.Count; i++)
                {
                    if (tvField.Nodes[i].Nodes.Count > 0)
                    {
                        for (int j = 0; j < tvField.Nodes[i].Nodes.Count; j++)
                        {
                            // First pass: the groups two levels below each root that hold leaves.
                            if (tvField.Nodes[i].Nodes[j].Nodes.Count > 0)
                            {
                                for (int k = 0; k < tvField.Nodes[i].Nodes[j].Nodes.Count; k++)
                                {
                                    if (tvField.Nodes[i].Nodes[j].Nodes[k].Nodes.Count > 0)
                                    {
                                        sapxepcot(tvField.Nodes[i].Nodes[j].Nodes[k], tvField, dgrCol, dtableCols);
                                    }
                                }
                            }
                        }
                    }
                }
                // Second pass: the groups directly under each root.
                for (int i = 0; i < tvField.Nodes.Count; i++)
                {
                    if (tvField.Nodes[i].Nodes.Count > 0)
                    {
                        for (int k = 0; k < tvField.Nodes[i].Nodes.Count; k++)
                        {
                            if (tvField.Nodes[i].Nodes[k].Nodes.Count > 0)
                            {
                                sapxepcot(tvField.Nodes[i].Nodes[k], tvField, dgrCol, dtableCols);
                            }
                        }
                    }
                }
                // Last pass: each root's whole set of leaves, now that its inner groups are
                // contiguous.
                for (int i = 0; i < tvField.Nodes.Count; i++)
                {
                    if (tvField.Nodes[i].Nodes.Count > 0)
                    {
                        sapxepcot(tvField.Nodes[i], tvField, dgrCol, dtableCols);
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        #endregion

        #region setColumnUp

        /// <summary>
        /// Moves the grid's current row and its dtableCols row up one place and keeps the current
        /// column selected on the moved row. Nothing happens on the first row or when there is no
        /// current row. CHON cells must hold bool values, and grid row i must match table row i.
        /// </summary>
        public void setColumnUp(DataGridView dgrCol, DataTable dtableCols)
        {
            ///Di chuyen 1 dong 1 UP Len
            if (dgrCol.CurrentRow != null && dgrCol.CurrentRow.Index > 0)
            {
                int ixIndex = dgrCol.CurrentRow.Index;
                int ixColIndex = dgrCol.CurrentCell.ColumnIndex;
                // Values showing in the grid are read before the table changes, since the move may
                // refresh a bound grid.
                bool bool1 = (bool)dgrCol["CHON", ixIndex].Value;
                bool bool2 = (bool)dgrCol["CHON", ixIndex - 1].Value;
                string gr1cap1 = getStrCellValue(dgrCol["GRP1_CAP", ixIndex].Value);
                string gr1cap2 = getStrCellValue(dgrCol["GRP1_CAP", ixIndex - 1].Value);
                string gr2cap1 = getStrCellValue(dgrCol["GRP2_CAP", ixIndex].Value);
                string gr2cap2 = getStrCellValue(dgrCol["GRP2_CAP", ixIndex - 1].Value);
                string cap_31 = getStrCellValue(dgrCol["cap3", ixIndex].Value);
                string cap_32 = getStrCellValue(dgrCol["cap3", ixIndex - 1].Value);
                DataRow draupd = dtableCols.NewRow();
                // The row's values are copied into a new row, which goes in one place higher once
                // the original is removed.
                draupd.ItemArray = dtableCols.Rows[ixIndex].ItemArray;
                dtableCols.Rows.RemoveAt(ixIndex);
                dtableCols.Rows.InsertAt(draupd, ixIndex - 1);
                // Grid values read before the move are written back to the swapped positions, so
                // each of the two rows keeps the CHON and caption values that were showing in the
                // grid.
                dgrCol["CHON", ixIndex].Value = bool2;
                dgrCol["CHON", ixIndex - 1].Value = bool1;
                // The old cell is deselected and the same column on the moved row becomes current,
                // so repeated calls keep moving the same row.
                dgrCol.CurrentCell.Selected = false;
                dgrCol.Rows[ixIndex - 1].Cells[ixColIndex].Selected = true;
                dgrCol.CurrentCell = dgrCol.Rows[ixIndex - 1].Cells[ixColIndex];
                dgrCol["GRP1_CAP", ixIndex].Value = gr1cap2;
                dgrCol["GRP1_CAP", ixIndex - 1].Value = gr1cap1;
                dgrCol["GRP2_CAP", ixIndex].Value = gr2cap2;
                dgrCol["GRP2_CAP", ixIndex - 1].Value = gr2cap1;
                dgrCol["cap3", ixIndex].Value = cap_32;
                dgrCol["cap3", ixIndex - 1].Value = cap_31;
            }

        }

        #endregion

        #region setColumnDown

        /// <summary>
        /// Mirror of setColumnUp, moving the current row down one place; nothing happens on the
        /// last row.
        /// </summary>
        public void setColumnDown(DataGridView dgrCol, DataTable dtableCols)
        {
            ///Di chuyen 1 dong 1 Xuong Duoi
            if (dgrCol.CurrentRow != null && dgrCol.CurrentRow.Index < dgrCol.Rows.Count - 1)
            {
                int ixIndex = dgrCol.CurrentRow.Index;
                int ixColIndex = dgrCol.CurrentCell.ColumnIndex;
                bool bool1 = (bool)dgrCol["CHON", ixIndex].Value;
                bool bool2 = (bool)dgrCol["CHON", ixIndex + 1].Value;
                string gr1cap1 = getStrCellValue(dgrCol["GRP1_CAP", ixIndex].Value);
                string gr1cap2 = getStrCellValue(dgrCol["GRP1_CAP", ixIndex + 1].Value);
                string gr2cap1 = getStrCellValue(dgrCol["GRP2_CAP", ixIndex].Value);
                string gr2cap2 = getStrCellValue(dgrCol["GRP2_CAP", ixIndex + 1].Value);
                string cap_31 = getStrCellValue(dgrCol["cap3", ixIndex].Value);
                string cap_32 = getStrCellValue(dgrCol["cap3", ixIndex + 1].Value);
                DataRow draupd = dtableCols.NewRow();
                // The copy goes in at ixIndex + 1 after removal, which places it below the row
                // that was below it.
                draupd.ItemArray = dtableCols.Rows[ixIndex].ItemArray;
                dtableCols.Rows.RemoveAt(ixIndex);
                dtableCols.Rows.InsertAt(draupd, ixIndex + 1);
                dgrCol["CHON", ixIndex].Value = bool2;
                dgrCol["CHON", ixIndex + 1].Value = bool1;
                dgrCol.CurrentCell.Selected = false;
                dgrCol.Rows[ixIndex + 1].Cells[ixColIndex].Selected = true;
                dgrCol.CurrentCell = dgrCol.Rows[ixIndex + 1].Cells[ixColIndex];
                dgrCol["GRP1_CAP", ixIndex].Value = gr1cap2;
                dgrCol["GRP1_CAP", ixIndex + 1].Value = gr1cap1;
                dgrCol["GRP2_CAP", ixIndex].Value = gr2cap2;
                dgrCol["GRP2_CAP", ixIndex + 1].Value = gr2cap1;
                dgrCol["cap3", ixIndex].Value = cap_32;
                dgrCol["cap3", ixIndex + 1].Value = cap_31;
            }

        }

        #endregion

        #region getStrCellValue

        public string getStrCellValue(object objcell)
        {
            ///Lấy giá trị 1 cell dưới dạng xâu
            string value = "";
            // Null gives "", any other value its trimmed text; DBNull gives "" through its
            // ToString.
            if (objcell != null)
            {
                value = objcell.ToString().Trim();
            }
            return value;
        }
        #endregion

        #region displayTV

        /// <summary>
        /// Rewrites each node's Text, down to three levels below the roots, as "Key: name | Value:
        /// text | Tag: tag", followed by " ~ " and each entry when the Tag is a list. It then
        /// places tvField at (x, y) with the given size, anchored right, inside control. Only Text
        /// changes, so key lookups still work; calling it twice wraps the text again.
        /// </summary>
        public void displayTV(TreeView tvField, int x, int y, int width, int height, Control control)
        {
            //Dua treeview treo cac cot vao tren tren form
            try
            {
                foreach (TreeNode tn in tvField.Nodes)
                {
                    if (tn.Nodes.Count > 0)
                    {
                        foreach (TreeNode tn1 in tn.Nodes)
                        {
                            if (tn1.Nodes.Count > 0)
                            {
                                foreach (TreeNode tn2 in tn1.Nodes)
                                {
                                    if (tn2.Nodes.Count > 0)
                                    {
                                        foreach (TreeNode tn3 in tn2.Nodes)
                                        {
                                            if (tn3.Tag != null)
                                            {
                                                // Nodes on the fourth level are rewritten only when
                                                // they carry a Tag.
                                                tn3.Text = "Key: " + tn3.Name + " | Value: " + tn3.Text + " | Tag: " + tn3.Tag;
                                                if (tn3.Tag.GetType() == typeof(ArrayList))
                                                {
                                                    ArrayList lstTag = (ArrayList)tn3.Tag;
                                                    for (int i = 0; i < lstTag.Count; i++)
                                                    {
                                                        tn3.Text = tn3.Text + " ~ " + lstTag[i].ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    tn2.Text = "Key: " + tn2.Name + " | Value: " + tn2.Text + " | Tag: " + tn2.Tag;
                                    if (tn2.Tag.GetType() == typeof(ArrayList))
                                    {
                                        ArrayList lstTag = (ArrayList)tn2.Tag;
                                        for (int i = 0; i < lstTag.Count; i++)
                                        {
                                            tn2.Text = tn2.Text + " ~ " + lstTag[i].ToString();
                                        }
                                    }
                                }
                            }
                            tn1.Text = "Key: " + tn1.Name + " | Value: " + tn1.Text + " | Tag: " + tn1.Tag;
                            if (tn1.Tag.GetType() == typeof(ArrayList))
                            {
                                ArrayList lstTag = (ArrayList)tn1.Tag;
                                for (int i = 0; i < lstTag.Count; i++)
                                {
                                    tn1.Text = tn1.Text + " ~ " + lstTag[i].ToString();
                                }
                            }
                        }
                    }
                    tn.Text = "Key: " + tn.Name + " | Value: " + tn.Text + " | Tag: " + tn.Tag;
                    if (tn.Tag.GetType() == typeof(ArrayList))
                    {
                        ArrayList lstTag = (ArrayList)tn.Tag;
                        for (int i = 0; i < lstTag.Count; i++)
                        {
                            tn.Text = tn.Text + " ~ " + lstTag[i].ToString();
                        }
                    }
                }
                // Placement happens after the text rewrite, so the tree appears with the new
                // texts.
                tvField.Location = new Point(x, y);
                tvField.Size = new Size(width, height);
                tvField.Anchor = AnchorStyles.Right;
                tvField.BringToFront();
                // Removing and re-adding puts tvField last in control's collection.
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
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        #endregion

        #region ExportToWord
        /// <summary>
        /// Renders the report to Excel as temp.xls in the working folder, opens that file with
        /// Aspose.Cells and applies paper size ("A4" or "A3") and orientation (1 portrait, 2
        /// landscape) to the first worksheet. The workbook then goes to ConverterXls2Doc with the
        /// margins and is saved as a Word document at filepath. Other paper or orientation values
        /// keep the workbook's own settings. Returns true only after the save; errors are shown to
        /// the user and give false.
        /// </summary>
        public static bool ExportToWord(string filepath, ReportViewer rpviewer, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin)
        {

            ///Bien chuyen Report dang Excel sang WORD
            bool bres = false;
            try
            {
                // The temp file name has no folder, so it lands in the process's working folder.
                string tempfilename = "temp.xls";
                FileInfo fl = new FileInfo(tempfilename);
                // A leftover temp.xls from an earlier run is removed before the new one is
                // written.
                if (fl.Exists)
                {
                    fl.Delete();
                }
                Microsoft.Reporting.WinForms.Warning[] warnings;
                string[] streamIds;

                string mimeType;//Bien bao tra ve cho Kieu file
                string encoding;//Bien bao tra ve kieu housing
                string extension;//Bien bao tra ve cho phan mo rong sau cua file

                // Rendering with null device info uses the renderer's default Excel settings; page
                // setup is applied afterwards on the workbook.
                byte[] bytes = rpviewer.LocalReport.Render("Excel", null, out mimeType, out encoding, out extension, out streamIds, out warnings);

                FileStream xml = File.Create(tempfilename);
                xml.Write(bytes, 0, bytes.Length);
                xml.Close();

                // Margins are passed to the converter, not to the workbook.
                ConverterXls2Doc cv = new ConverterXls2Doc();
                cv.BottomMargin = BottomMargin;
                cv.TopMargin = TopMargin;
                cv.LeftMargin = LeftMargin;
                cv.RightMargin = RightMargin;
                Aspose.Cells.Workbook wb = new Aspose.Cells.Workbook();
                if (File.Exists(tempfilename))
                {

                    wb.Open(tempfilename);
                    // Paper size changes only the first worksheet.
                    if (papersize == "A4")
                    {
                        wb.Worksheets[0].PageSetup.PaperSize = Aspose.Cells.PaperSizeType.PaperA4;
                    }
                    if (papersize == "A3")
                    {
                        wb.Worksheets[0].PageSetup.PaperSize = Aspose.Cells.PaperSizeType.PaperA3;
                    }
                    if (orientation == 1)//Portrait
                    {
                        wb.Worksheets[0].PageSetup.Orientation = Aspose.Cells.PageOrientationType.Portrait;

                    }
                    if (orientation == 2)//Landscape
                    {
                        wb.Worksheets[0].PageSetup.Orientation = Aspose.Cells.PageOrientationType.Landscape;
                    }


                    // Convert returns the Word document, which is saved straight to filepath in
                    // Doc format.
                    cv.Convert(wb).Save(filepath, Aspose.Words.SaveFormat.Doc);

                    bres = true;
                    // temp.xls is deleted only after a successful save.
                    File.Delete(tempfilename);
                }

            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Alert);
            }
            return bres;
        }

        /// <summary>
        /// Passes the viewer's LocalReport to the overload below.
        /// </summary>
        public static bool ExportToExcel_PDF(string filePath, ReportViewer rpviewer, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin, string FileType)
        {
            return ExportToExcel_PDF(filePath, rpviewer.LocalReport, papersize, orientation, TopMargin, BottomMargin, LeftMargin, RightMargin, FileType);
        }

        /// <summary>
        /// Renders localReport in FileType ("Excel" when blank, or "PDF" in any case) with page
        /// size from papersize and orientation, and writes the bytes to filePath, replacing any
        /// existing file. Returns true once the file is written; any failure returns false without
        /// a message.
        /// </summary>
        public static bool ExportToExcel_PDF(string filePath, LocalReport localReport, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin, string FileType)
        {
            bool bres = false;
            FileStream fs = null;
            try
            {
                // The old file is deleted before rendering, so a failed render leaves no file at
                // filePath.
                FileInfo fl = new FileInfo(filePath);
                if (fl.Exists)
                {
                    fl.Delete();
                }


                // fix lỗi in Excel
                string strWidth = "29.7cm", strHeight = "21cm";

                if (papersize == "A4" && orientation == 1)
                {
                    strWidth = "21cm";
                    strHeight = "29.7cm";
                }
                if (papersize == "A4" && orientation == 2)
                {
                    strWidth = "29.7cm";
                    strHeight = "21cm";
                }
                if (papersize == "A3" && orientation == 1)
                {
                    strWidth = "29.7cm";
                    strHeight = "42cm";
                }
                if (papersize == "A3" && orientation == 2)
                {
                    strWidth = "42cm";
                    strHeight = "29.7cm";
                }

                Microsoft.Reporting.WinForms.Warning[] warnings;
                string[] streamIds;
                string deviceInfo = null;
                // A blank type means Excel; the test below for Excel is exact, while PDF is
                // matched after trimming and upper-casing.
                if (FileType.Trim() == "")
                {
                    FileType = "Excel";
                }

                string mimeType;//Bien bao tra ve cho Kieu file
                string encoding;//Bien bao tra ve kieu housing
                string extension;//Bien bao tra ve cho phan mo rong sau cua file


                // Commas are turned into points so that margins written under a comma-decimal
                // culture still parse in DeviceInfo; the Excel device info adds no unit, while
                // the PDF one and Export add "cm".
                string strTopMargin = TopMargin.ToString().Replace(",", ".");
                string strLeftMargin = LeftMargin.ToString().Replace(",", ".");
                string strRightMargin = RightMargin.ToString().Replace(",", ".");
                string strBottomMargin = BottomMargin.ToString().Replace(",", ".");
                // For a type other than Excel or PDF, deviceInfo stays null and the renderer uses
                // its defaults.
                if (FileType == "Excel")
                {
                    deviceInfo =
                           "<DeviceInfo>" +
                           "  <OutputFormat>Excel</OutputFormat>" +
                         "  <PageWidth>" + strWidth + "</PageWidth>" +
                         "  <PageHeight>" + strHeight + "</PageHeight>" +
                           "  <MarginTop>" + strTopMargin + "</MarginTop>" +
                           "  <MarginLeft>" + strLeftMargin + "</MarginLeft>" +
                           "  <MarginRight>" + strRightMargin + "</MarginRight>" +
                           "  <MarginBottom>" + strBottomMargin + "</MarginBottom>" +
                           "</DeviceInfo>";
                }
                else if (FileType.Trim().ToUpper() == "PDF")
                {
                    deviceInfo =
                           "<DeviceInfo>" +
                           "  <OutputFormat>PDF</OutputFormat>" +
                         "  <PageWidth>" + strWidth + "</PageWidth>" +
                         "  <PageHeight>" + strHeight + "</PageHeight>" +
                           "  <MarginTop>" + strTopMargin + "cm</MarginTop>" +
                           "  <MarginLeft>" + strLeftMargin + "cm</MarginLeft>" +
                           "  <MarginRight>" + strRightMargin + "cm</MarginRight>" +
                           "  <MarginBottom>" + strBottomMargin + "cm</MarginBottom>" +
                           "</DeviceInfo>";
                }

                // The type string is passed to Render as given, so it must be a format the
                // renderer knows.
                byte[] bytes = localReport.Render(FileType, deviceInfo, out mimeType, out encoding, out extension, out streamIds, out warnings);
                fs = File.Create(filePath);
                fs.Write(bytes, 0, bytes.Length);

                fs.Close();
                fs.Dispose();

                bres = true;
            }
            catch (Exception)
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }

            return bres;
        }
        #endregion

        #region Print
        private static Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            ///Xuat ra anh truoc khi in Report
            strExtension = fileNameExtension;
            // Callback that Render calls once per page: it creates "_name.extension" in the
            // working folder, records the extension for Dispose, and keeps the stream in m_streams
            // in page order.
            Stream stream = new FileStream(string.Format("_{0}.{1}", name, fileNameExtension), FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }
        /// <summary>
        /// Renders report as EMF page images into m_streams for Print, and stores orientation and
        /// paper kind for it. Paper sizes and margin text follow ExportToExcel_PDF; an unknown
        /// papersize leaves ePaperKind as it was.
        /// </summary>
        public static void Export(LocalReport report, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin)
        {
            CSupportForDR.orientation = orientation;

            string strWidth = "29.7cm", strHeight = "21cm";

            if (papersize == "A4" && CSupportForDR.orientation == 1)
            {
                ePaperKind = System.Drawing.Printing.PaperKind.A4;
                strWidth = "21cm";
                strHeight = "29.7cm";
            }
            else if (papersize == "A4" && CSupportForDR.orientation == 2)
            {
                ePaperKind = System.Drawing.Printing.PaperKind.A4;
                strWidth = "29.7cm";
                strHeight = "21cm";
            }
            else if (papersize == "A3" && CSupportForDR.orientation == 1)
            {
                ePaperKind = System.Drawing.Printing.PaperKind.A3;
                strWidth = "29.7cm";
                strHeight = "42cm";
            }
            else if (papersize == "A3" && CSupportForDR.orientation == 2)
            {
                ePaperKind = System.Drawing.Printing.PaperKind.A3;
                strWidth = "42cm";
                strHeight = "29.7cm";
            }

            string strTopMargin = TopMargin.ToString().Replace(",", ".");
            string strLeftMargin = LeftMargin.ToString().Replace(",", ".");
            string strRightMargin = RightMargin.ToString().Replace(",", ".");
            string strBottomMargin = BottomMargin.ToString().Replace(",", ".");

            string deviceInfo =
                "<DeviceInfo>" +
                "  <OutputFormat>EMF</OutputFormat>" +
                "  <PageWidth>" + strWidth + "</PageWidth>" +
                "  <PageHeight>" + strHeight + "</PageHeight>" +
                "  <MarginTop>" + strTopMargin + "cm</MarginTop>" +
                "  <MarginLeft>" + strLeftMargin + "cm</MarginLeft>" +
                "  <MarginRight>" + strRightMargin + "cm</MarginRight>" +
                "  <MarginBottom>" + strBottomMargin + "cm</MarginBottom>" +
                "</DeviceInfo>";

            // The list is replaced, not cleared; streams it held are closed only through Dispose,
            // so Dispose goes between two Exports.
            m_streams = new List<Stream>();

            Microsoft.Reporting.WinForms.Warning[] warnings;
            // Rendering to "Image" with EMF output gives one stream per page through CreateStream.
            report.Render("Image", deviceInfo, CreateStream, out warnings);

            // Streams stand at their end after rendering; rewinding lets PrintPage read each one
            // from the start.
            foreach (Stream stream in m_streams)
            {
                stream.Position = 0;
            }
        }
        private static void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Draws the page at m_currentPageIndex stretched to the full page bounds, which is why
            // Print sets zero margins.
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            ev.Graphics.DrawImage(pageImage, ev.PageBounds);

            m_currentPageIndex++;
            // With three pages this handler runs three times and then stops.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Prints the pages from the last Export on the default printer, landscape unless
        /// orientation is 1. Returns at once when no pages exist or the printer settings are not
        /// valid. Print blocks until the document has been spooled.
        /// </summary>
        public static void Print(bool booAllowUserConfig)
        {
            PrintDocument printDoc = new PrintDocument();
            if (m_streams == null || m_streams.Count == 0) return;

            printDoc.DefaultPageSettings.Landscape = (orientation != 1);
            if (!printDoc.PrinterSettings.IsValid)
            {
                // The message goes to the console only; the caller is not told that nothing
                // printed.
                Console.WriteLine(string.Format("Can't find printer \"{0}\".",
                    printDoc.PrinterSettings.PrinterName));
                return;
            }

            // Uses the first printer paper size whose name equals the PaperKind name, such as
            // "A4", and then sets zero margins; with no match, the printer's default paper and
            // margins stay.
            foreach (System.Drawing.Printing.PaperSize ps in printDoc.PrinterSettings.PaperSizes)
            {
                if (ps.PaperName == ePaperKind.ToString())
                {
                    printDoc.DefaultPageSettings.PaperSize = ps;
                    printDoc.DefaultPageSettings.Margins.Top = 0;
                    printDoc.DefaultPageSettings.Margins.Bottom = 0;
                    printDoc.DefaultPageSettings.Margins.Left = 0;
                    printDoc.DefaultPageSettings.Margins.Right = 0;
                    break;
                }
            }

            // The page index is not reset here, so printing the same pages again needs Dispose and
            // a new Export first.
            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            printDoc.Print();

        }
        /// <summary>
        /// Closes and deletes each page file, drops the list, resets the page index to zero and
        /// deletes every file in the startup folder whose extension matches the last recorded one.
        /// A failure while closing is written to the console, and the cleanup in finally still
        /// runs.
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
                        // Page streams are FileStreams from CreateStream, so their Name gives the
                        // file to delete.
                        File.Delete(((FileStream)stream).Name);
                    }
                    m_streams = null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            finally
            {
                m_currentPageIndex = 0;
                // The sweep covers the startup folder only, not subfolders.
                DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
                foreach (FileInfo fi in di.GetFiles(string.Format("*.{0}", strExtension),
                    System.IO.SearchOption.TopDirectoryOnly))
                {
                    // Only delete the required files
                    fi.Delete();
                }
            }
        }

        #endregion
        #region getHtNGUONSL_ID__THOI_GIAN
        /// <summary>
        /// Lấy giá trị Hàm Hashtable chứa cặp giá trị NGUONSL_ID và THOI_GIAN
        /// </summary>
        /// <returns></returns>
        public static Hashtable getHtNGUONSL_ID__THOI_GIAN(Hashtable htNSLID_NoCo)
        {
            // Reads every NGUON_SL row, returning NGUONSL_ID mapped to THOI_GIAN and filling
            // htNSLID_NoCo with NGUONSL_ID mapped to NO_CO; for a repeated ID the first row wins
            // in both. htNSLID_NoCo is cleared first, so it holds only this read. On error the
            // message is shown and the entries gathered so far are returned.
            Hashtable htRes = new Hashtable();
            htNSLID_NoCo.Clear();
            try
            {
                IFS2008_DataAccess.CGetData getdata = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);

                // Columns are read by position below: 0 is NGUONSL_ID, 1 THOI_GIAN, 2 NO_CO.
                string strSql = "select \"NGUONSL_ID\", \"THOI_GIAN\", \"NO_CO\" from \"NGUON_SL\"";
                DataTable DtTemp = getdata.GetDataTableBySql(strSql);
                for (int i = 0; i < DtTemp.Rows.Count; i++)
                {
                    // Keys are the ID's text form, so callers look up with strings.
                    if (!htRes.Contains(DtTemp.Rows[i][0].ToString()))
                        htRes.Add(DtTemp.Rows[i][0].ToString(), DtTemp.Rows[i][1].ToString());
                    if (!htNSLID_NoCo.Contains(DtTemp.Rows[i][0].ToString()))
                        htNSLID_NoCo.Add(DtTemp.Rows[i][0].ToString(), DtTemp.Rows[i][2].ToString());
                }
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Alert);
            }
            return htRes;
        }
        #endregion

        #region getHtDateFilterString

        /// <summary>
        /// Maps filter expressions, used as keys, to SQL fragments that each begin with " and", to
        /// append to a WHERE clause for the report year frmParent.m_strNamBC. ngaydau and ngaycuoi
        /// go in as quoted date literals after their quotes are doubled. Fixed dates use
        /// month/day/year order, e.g. '4/1/' plus the year. Keys must stay distinct, as
        /// Hashtable.Add throws on a repeat.
        /// </summary>
        public Hashtable getHtDateFilterString(string ngaydau, string ngaycuoi)
        {
            Hashtable htDateFilterString = new Hashtable();

            // Only the two dates are quote-doubled; the year is inserted as read from
            // frmParent.m_strNamBC.
            ngaydau = escapeSqlString(ngaydau);
            ngaycuoi = escapeSqlString(ngaycuoi);

            string year = frmParent.m_strNamBC;

            // The date column is NGAY_HT unless the report's topmost parent is in the list read
            // below, in which case it is NGAY_CTU.
            string tenCotNgayTinhSoLieu_1 = "NGAY_HT";

            //TINH_THEO_NGAYCTU
            string TINH_THEO_NGAYCTU = m_getData.GetDataAsString("select \"GIA_TRI\" from \"BIEN_HT\" where \"TEN_BIEN\" = 'TINH_THEO_NGAYCTU';");
            List<string> LST_BIEUS_SUDUNGNGAYCTU = new List<string>();            
            // GIA_TRI is a comma list with empty entries dropped, e.g. "A,,B" gives A and B;
            // entries are not trimmed, so "A, B" gives " B".
            LST_BIEUS_SUDUNGNGAYCTU.AddRange(TINH_THEO_NGAYCTU.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

            // GetParetFromKey climbs DM_BAOCAO to the top ancestor of the current report code, so
            // the list names top-level report groups.
            if (LST_BIEUS_SUDUNGNGAYCTU.Contains(GetParetFromKey(frmRpViewer.MA_BIEU)))
            {
                tenCotNgayTinhSoLieu_1 = "NGAY_CTU";
            }

            // Restricts rows to the report year by the year part of the date column.
            string strYear = " and date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " ";

            // Rows without a date are matched by their NAM column instead.
            htDateFilterString.Add("Empty(ngay_ctu)", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ")");
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <ngay1))",
                " and ((\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ") or (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "' AND date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + "))");

            // An end date is matched by "less than the next day's midnight", so every time on
            // ngaycuoi is included; e.g. ngaycuoi 3/15 admits a 3/15 23:00 entry.
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <=ngay2))",
                " and ((\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ") or (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <  timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY' AND date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + "))");

            // @maloaidt@ is left in the text for a caller to replace.
            htDateFilterString.Add("Empty(ngay_ctu)_NO",
                " and ((\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ") or (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <  timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY' AND date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " and \"MA_LOAIDT\" = '@maloaidt@'))");

            // The chosen period from ngaydau to the end of ngaycuoi, inside the report year.
            htDateFilterString.Add("Betw(ngay_ctu,ngay1,ngay2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '" + ngaydau + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // From the start of the year up to, not including, ngaydau.
            htDateFilterString.Add("(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // Dated rows before the start of the report year, with no year restriction.
            htDateFilterString.Add("(ngay_ctu<ngay_dnam And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" < '1/1/" + year + "')");
            htDateFilterString.Add("(ngay_ctu<ngay1 And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("(ngay_ctu<=ngay2 And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1 And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " and \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("(Betw(ngay_ctu,ngay_dnam,ngay2) And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // No null test here; a NULL date fails the comparison in SQL and is left out anyway.
            htDateFilterString.Add("(ngay_ctu<ngay1)", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay_cnam)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");

            htDateFilterString.Add("(Ngay_ctu>ngay2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >=  timestamp '" + ngaycuoi + "' + INTERVAL '1 DAY')");
            // Keys of this kind apply only the year restriction; "1=1" keeps the fragment a
            // complete condition.
            htDateFilterString.Add("(ngay_dau>=ngay1) and ngay_cuoi<=ngay2", strYear + " and 1=1");
            htDateFilterString.Add("Empty(ngay_dau) and Empty(ngay_cuoi)", strYear);
            htDateFilterString.Add("(ngay_dau=ngay1) and ngay_cuoi=ngay2", strYear + " and 1=1");


            // Quarter ends use the last day plus one day, e.g. '3/31/' plus one day means before
            // April 1.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy1,dCuoi_Quy1)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '3/31/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy2,dCuoi_Quy2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '4/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '6/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy3,dCuoi_Quy3)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '7/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '9/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy4,dCuoi_Quy4)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '10/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            // Months 1 to 11 run from the first of the month up to, not including, the first of
            // the next; e.g. i = 2 gives from '2/1/' to '3/1/'. December is added on its own
            // because there is no month 13.
            for (int i = 1; i <= 11; i++)
            {
                htDateFilterString.Add("Betw(Ngay_ctu,dDau_T" + i + ",dCuoi_T" + i + ")", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '" + i + "/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + Convert.ToString(i + 1) + "/1/" + year + "')");
            }

            // December runs to the end of December 31 by adding one day.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_T12,dCuoi_T12)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '12/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            // These keys again apply the year restriction only.
            htDateFilterString.Add("(ngay_dau>=ngay_dnam) and ngay_cuoi<=ngay2", strYear + " and 1=1");
            htDateFilterString.Add("ngay_cuoi<=ngay2", strYear + " and 1=1");

            // Three-month spans give the same fragments as the quarter keys above.
            htDateFilterString.Add("(ngay_dau>=dDau_T1) and (ngay_cuoi<=dCuoi_T3)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '3/31/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=dDau_T4) and (ngay_cuoi<=dCuoi_T6)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '4/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '6/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=dDau_T7) and (ngay_cuoi<=dCuoi_T9)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '7/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '9/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("(ngay_dau>=dDau_T10) and (ngay_cuoi<=dCuoi_T12)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '10/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            // Rows without a date whose NGAY_TTKB year is earlier than their NAM, within the
            // report year.
            htDateFilterString.Add("(Empty(ngay_ctu) And namTTKB<namBC)", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and date_part('year', \"NGAY_TTKB\") < \"NAM\" and \"NAM\" = " + year + ")");

            return htDateFilterString;
        }

        /// <summary>
        /// Starts from getHtDateFilterString and adds half-year, nine-month, second-half and
        /// whole-year keys on NGAY_HT. These keys are not in the base map, so Add does not collide.
        /// </summary>
        public Hashtable getHtDateFilterString_VTHH(string ngaydau, string ngaycuoi)
        {
            Hashtable htDateFilterString = getHtDateFilterString(ngaydau, ngaycuoi);

            string year = frmParent.m_strNamBC;

            string tenCotNgayTinhSoLieu_1 = "NGAY_HT";

            // The year test here always uses NGAY_HT, whichever column the base map chose.
            string strYear = " and date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " ";

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6T,dCuoi_6T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '6/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_9T,dCuoi_9T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '9/30/" + year + "' + INTERVAL '1 DAY')");

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6TCuoi,dCuoi_6TCuoi)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '7/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            return htDateFilterString;
        }

        /// <summary>
        /// Same additions as getHtDateFilterString_VTHH, on NGAY_HT.
        /// </summary>
        public Hashtable getHtDateFilterString_CCDC(string ngaydau, string ngaycuoi)
        {
            Hashtable htDateFilterString = getHtDateFilterString(ngaydau, ngaycuoi);

            string year = frmParent.m_strNamBC;

            string tenCotNgayTinhSoLieu_1 = "NGAY_HT";

            string strYear = " and date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " ";

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6T,dCuoi_6T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '6/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_9T,dCuoi_9T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '9/30/" + year + "' + INTERVAL '1 DAY')");

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6TCuoi,dCuoi_6TCuoi)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '7/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            return htDateFilterString;
        }

        /// <summary>
        /// Same additions as getHtDateFilterString_VTHH, on NGAY_HT.
        /// </summary>
        public Hashtable getHtDateFilterString_LUONG(string ngaydau, string ngaycuoi)
        {
            Hashtable htDateFilterString = getHtDateFilterString(ngaydau, ngaycuoi);

            string year = frmParent.m_strNamBC;

            string tenCotNgayTinhSoLieu_1 = "NGAY_HT";

            string strYear = " and date_part('year', \"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " ";

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6T,dCuoi_6T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '6/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_9T,dCuoi_9T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '9/30/" + year + "' + INTERVAL '1 DAY')");

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6TCuoi,dCuoi_6TCuoi)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '7/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            return htDateFilterString;
        }

        /// <summary>
        /// Like getHtDateFilterString_VTHH, but the added keys filter on NGAY_CTU; the base keys
        /// keep the column the base method chose.
        /// </summary>
        public Hashtable getHtDateFilterString_TSCD(string ngaydau, string ngaycuoi)
        {
            Hashtable htDateFilterString = getHtDateFilterString(ngaydau, ngaycuoi);

            string year = frmParent.m_strNamBC;
            string tenCotNgayTinhSoLieu_1_TSCD = "NGAY_CTU";

            // Both the year test and the ranges of the added keys use NGAY_CTU.
            string strYear = " and date_part('year', \"" + tenCotNgayTinhSoLieu_1_TSCD + "\") = " + year + " ";
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6T,dCuoi_6T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1_TSCD + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1_TSCD + "\" < Timestamp '6/30/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_9T,dCuoi_9T)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1_TSCD + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1_TSCD + "\" < Timestamp '9/30/" + year + "' + INTERVAL '1 DAY')");

            htDateFilterString.Add("Betw(Ngay_ctu,dDau_6TCuoi,dCuoi_6TCuoi)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1_TSCD + "\" >= '7/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1_TSCD + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1_TSCD + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1_TSCD + "\" < Timestamp '12/31/" + year + "' + INTERVAL '1 DAY')");

            return htDateFilterString;
        }

        /// <summary>
        /// Follows PARENT links in DM_BAOCAO from ma_Bieu upward and returns the last non-blank
        /// parent found; e.g. K with parent P1, whose parent P2 has none, gives P2. The loop runs
        /// until a lookup returns blank or whitespace.
        /// </summary>
        private string GetParetFromKey(string ma_Bieu)
        {
            string strResult = "";
            // Each lookup doubles quotes in the key before it goes into the SQL text.
            string strSqlGetParent = "select \"PARENT\" from \"DM_BAOCAO\" where \"KEY\" = '" + escapeSqlString(ma_Bieu) + "'";
            string strParent = m_getData.GetDataAsString(strSqlGetParent);
            // The do loop records the current parent before looking one level higher, so the value
            // kept is the one whose own parent came back blank.
            do
            {
                strResult = strParent;
                string strSqlGetParent2 = "select \"PARENT\" from \"DM_BAOCAO\" where \"KEY\" = '" + escapeSqlString(strParent) + "'";
                strParent = m_getData.GetDataAsString(strSqlGetParent2);
            } while (!String.IsNullOrWhiteSpace(strParent));
            return strResult;
        }

        /// <summary>
        /// Same idea as getHtDateFilterString, but with year() for the year test, end dates matched
        /// as "&lt;= date 23:59:59", and fixed dates in day/month/year order, e.g. '31/3/' plus the
        /// year. It always filters on NGAY_HT and also defines the previous-period key as a
        /// year-only filter.
        /// </summary>
        public Hashtable getHtDateFilterString2(string ngaydau, string ngaycuoi)
        {
            Hashtable htDateFilterString = new Hashtable();

            ngaydau = escapeSqlString(ngaydau);
            ngaycuoi = escapeSqlString(ngaycuoi);

            string year = frmParent.m_strNamBC;

            string tenCotNgayTinhSoLieu_1 = "NGAY_HT";

            // The year test here uses a year() function instead of date_part.
            string strYear = " and year(\"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " ";

            htDateFilterString.Add("Empty(ngay_ctu)", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ")");
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <ngay1))",
                " and ((\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ") or (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "' AND year(\"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + "))");

            // Times after 23:59:59 on ngaycuoi, such as fractions of that last second, fall
            // outside this bound.
            htDateFilterString.Add("(Empty(ngay_ctu)  OR (ngay_ctu>=ngay_dnam AND ngay_ctu <=ngay2))",
                " and ((\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ") or (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '" + ngaycuoi + " 23:59:59' AND year(\"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + "))");

            htDateFilterString.Add("Empty(ngay_ctu)_NO",
                " and ((\"" + tenCotNgayTinhSoLieu_1 + "\" IS NULL and \"NAM\" = " + year + ") or (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '" + ngaycuoi + " 23:59:59' AND year(\"" + tenCotNgayTinhSoLieu_1 + "\") = " + year + " and \"MA_LOAIDT\" = '@maloaidt@'))");

            // The chosen period from ngaydau through ngaycuoi 23:59:59, inside the report year.
            htDateFilterString.Add("Betw(ngay_ctu,ngay1,ngay2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '" + ngaydau + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("(ngay_ctu<ngay_dnam And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" < '1/1/" + year + "')");
            htDateFilterString.Add("(ngay_ctu<ngay1 And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("(ngay_ctu<=ngay2 And !Empty(ngay_ctu))", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" IS not NULL and \"" + tenCotNgayTinhSoLieu_1 + "\" <= '" + ngaycuoi + " 23:59:59')");
            htDateFilterString.Add("(ngay_ctu<ngay1)", " and (\"" + tenCotNgayTinhSoLieu_1 + "\" < '" + ngaydau + "')");
            htDateFilterString.Add("Betw(ngay_ctu,ngay_dnam,ngay_cnam)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '" + ngaycuoi + " 23:59:59')");

            htDateFilterString.Add("(Ngay_ctu>ngay2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" > '" + ngaycuoi + " 23:59:59')");
            // The previous-period key applies only the year restriction in this map.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)", strYear + " and 1=1");
            htDateFilterString.Add("(ngay_dau>=ngay1) and ngay_cuoi<=ngay2", strYear + " and 1=1");
            htDateFilterString.Add("Empty(ngay_dau) and Empty(ngay_cuoi)", strYear);
            htDateFilterString.Add("(ngay_dau=ngay1) and ngay_cuoi=ngay2", strYear + " and 1=1");

            // Quarter bounds are written day first, e.g. '1/4/' to '30/6/' plus the year.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy1,dCuoi_Quy1)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '31/3/" + year + " 23:59:59')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy2,dCuoi_Quy2)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/4/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '30/6/" + year + " 23:59:59')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy3,dCuoi_Quy3)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/7/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '30/9/" + year + " 23:59:59')");
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_Quy4,dCuoi_Quy4)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/10/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '31/12/" + year + " 23:59:59')");

            // Month keys here use '1/i/' literals, e.g. i = 2 gives '1/2/' to '1/3/'.
            for (int i = 1; i <= 11; i++)
            {
                htDateFilterString.Add("Betw(Ngay_ctu,dDau_T" + i + ",dCuoi_T" + i + ")", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/" + i + "/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" < '1/" + Convert.ToString(i + 1) + "/" + year + "')");
            }

            // December runs through the end of December 31.
            htDateFilterString.Add("Betw(Ngay_ctu,dDau_T12,dCuoi_T12)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/12/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '31/12/" + year + " 23:59:59')");

            htDateFilterString.Add("(ngay_dau>=ngay_dnam) and ngay_cuoi<=ngay2", strYear + " and 1=1");
            htDateFilterString.Add("ngay_cuoi<=ngay2", strYear + " and 1=1");

            htDateFilterString.Add("(ngay_dau>=dDau_T1) and (ngay_cuoi<=dCuoi_T3)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/1/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '31/3/" + year + " 23:59:59')");
            htDateFilterString.Add("(ngay_dau>=dDau_T4) and (ngay_cuoi<=dCuoi_T6)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/4/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '30/6/" + year + " 23:59:59')");
            htDateFilterString.Add("(ngay_dau>=dDau_T7) and (ngay_cuoi<=dCuoi_T9)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/7/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '30/9/" + year + " 23:59:59')");
            htDateFilterString.Add("(ngay_dau>=dDau_T10) and (ngay_cuoi<=dCuoi_T12)", strYear + " and (\"" + tenCotNgayTinhSoLieu_1 + "\" >= '1/10/" + year + "'" + " AND \"" + tenCotNgayTinhSoLieu_1 + "\" <= '31/12/" + year + " 23:59:59')");

            return htDateFilterString;
        }


        #endregion
        #region getDtFD12_NGUONSL_DMBC

        /// <summary>
        /// Loads the source table for report Mabieu from a database function chosen by
        /// frmRpViewer.phanheKT, the default function covering any other value. In the result,
        /// every column whose name starts with MA_, SO_THE or USER_NAME takes the last row's value
        /// in all earlier rows when that value is non-empty. Errors are shown, and the table held
        /// at that point is returned.
        /// </summary>
        public DataTable getDtFD12_NGUONSL_DMBC(string Mabieu)
        {

            DataTable dtres = new DataTable();
            try
            {
                string strMabieu = escapeSqlString(Mabieu);
                // The report code is quote-doubled and passed as a text argument to the function.
                string strSql = "select * from getFD_1_FD_2_NGUON_SL('" + strMabieu + "')";

                // Each later test overrides the default; the values are distinct, so at most one
                // applies.
                if (frmRpViewer.phanheKT == "VTHH")
                {
                    strSql = "select * from getFD_1_FD_2_NGUON_SL_VTHH('" + strMabieu + "')";
                }

                if (frmRpViewer.phanheKT == "CCDC")
                {
                    strSql = "select * from getFD_1_FD_2_NGUON_SL_CCDC('" + strMabieu + "')";
                }
                if (frmRpViewer.phanheKT == "LUONG")
                {
                    strSql = "select * from getFD_1_FD_2_NGUON_SL_LUONG('" + strMabieu + "')";
                }
                if (frmRpViewer.phanheKT == "TSCD")
                {
                    strSql = "select * from getFD_1_FD_2_NGUON_SL_TSCD('" + strMabieu + "')";
                }
                dtres = m_getData.GetDataTableBySql(strSql);
                int irow = dtres.Rows.Count;
                // With no rows there is no last row to copy from.
                if (irow == 0) { return dtres; }
                for (int i = 0; i < dtres.Columns.Count; i++)
                {
                    // Example: with three rows and a last-row MA_TK of "111", rows 0 and 1 are set
                    // to "111" too; a blank last value leaves the column untouched.
                    if (dtres.Columns[i].ColumnName.StartsWith("MA_") || dtres.Columns[i].ColumnName.StartsWith("SO_THE") || dtres.Columns[i].ColumnName.StartsWith("USER_NAME"))
                    {
                        if (dtres.Rows[irow - 1][i] != null && dtres.Rows[irow - 1][i].ToString() != "")
                        {
                            for (int j = 0; j < irow - 1; j++)
                            {
                                dtres.Rows[j][i] = dtres.Rows[irow - 1][i].ToString();
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Alert);
            }
            return dtres;
        }
        #endregion
        #region getHtMaso_ValueSum

        /// <summary>
        /// For prkey's table in dsSource, records a value per column named C plus two characters,
        /// e.g. C01, in CDataSourceForDR.HtMaso_ValueSumTable under "MA_SO_C01", with MA_SO from
        /// the DataRow in tvGroup.Tag. Without group nodes the value is the first row's; with them,
        /// it comes from CDataSourceForDR.getSummaryNhom. Blank values become "0", and existing
        /// keys are kept.
        /// </summary>
        public void getHtMaso_ValueSumTable(DataSet dsSource, string prkey, TreeView tvGroup)
        {
            try
            {
                // A missing or empty table adds nothing.
                if (dsSource.Tables.Contains(prkey) && dsSource.Tables[prkey].Rows.Count > 0)
                {
                    DataTable dttemp = dsSource.Tables[prkey];
                    for (int j = 0; j < dttemp.Columns.Count; j++)
                    {
                        string fieldId = dttemp.Columns[j].ColumnName;
                        // Only three-character names starting with C count, so "C01" qualifies and
                        // "C1" or "C010" do not.
                        if (fieldId.StartsWith("C") && fieldId.Length == 3)
                        {
                            // tvGroup.Tag must hold a DataRow with an MA_SO column, as
                            // createTvGroup's second overload sets it.
                            string keysum = ((DataRow)tvGroup.Tag)["MA_SO"].ToString();
                            // A blank MA_SO stops the whole scan, so no column is recorded.
                            if (keysum == "") break;
                            if (!CDataSourceForDR.HtMaso_ValueSumTable.Contains(keysum + "_" + fieldId))
                            {
                                // The key check keeps the first value stored for a key; later
                                // calls for the same MA_SO and column do not overwrite it.
                                if (tvGroup.Nodes.Count == 0)
                                {
                                    CDataSourceForDR.HtMaso_ValueSumTable.Add(keysum + "_" + fieldId, (dttemp.Rows[0][fieldId].ToString() != "" ? dttemp.Rows[0][fieldId].ToString() : "0"));
                                }
                                else if (tvGroup.Nodes.Count > 0)
                                {
                                    // With group nodes present, the stored value is the "SUMMARY"
                                    // result for the column in tableMain.
                                    string strSumNhom = CDataSourceForDR.getSummaryNhom("SUMMARY", fieldId, "", "f", prkey, "tableMain");
                                    CDataSourceForDR.HtMaso_ValueSumTable.Add(keysum + "_" + fieldId, (strSumNhom.Trim() != "" ? strSumNhom : "0"));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Per-node variant: the table is named by node.Name, MA_SO comes from the DataRow in
        /// node.Tag, and keys carry the text of node.Nodes[0] as a suffix, e.g. "100_C01__TEN".
        /// Values always come from the first row; blank becomes "0".
        /// </summary>
        public void getHtMaso_ValueSumTable(DataSet dsSource, TreeNode node)
        {
            //node.Nodes[1].Text la so lieu
            //node.Nodes[0].Text la ten cot
            try
            {
                string strkey = node.Name;

                // A missing or empty table adds nothing, and node needs at least two children for
                // the reads below.
                if (dsSource.Tables.Contains(strkey) && dsSource.Tables[strkey].Rows.Count > 0)
                {
                    // strValue is read from the second child but the stored value comes from the
                    // table.
                    string strValue = node.Nodes[1].Text;
                    string strColName = node.Nodes[0].Text;
                    DataTable dttemp = dsSource.Tables[strkey];
                    for (int j = 0; j < dttemp.Columns.Count; j++)
                    {
                        string fieldId = dttemp.Columns[j].ColumnName;
                        if (fieldId.StartsWith("C") && fieldId.Length == 3)
                        {
                            string keysum = ((DataRow)node.Tag)["MA_SO"].ToString();
                            if (keysum == "") break;
                            if (!CDataSourceForDR.HtMaso_ValueSumTable.Contains(keysum + "_" + fieldId + "__" + strColName))
                            {
                                // A value of only spaces counts as blank here and is stored as
                                // "0".
                                CDataSourceForDR.HtMaso_ValueSumTable.Add(keysum + "_" + fieldId + "__" + strColName, (dttemp.Rows[0][fieldId].ToString().Trim() != "" ? dttemp.Rows[0][fieldId].ToString() : "0"));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        #endregion

        
        /// <summary>
        /// Moves row oldIndex to newIndex by copying its values, removing it and inserting the
        /// copy. Both indexes must be below the row count, or nothing happens. For rows A, B, C,
        /// moving 0 to 2 gives B, C, A.
        /// </summary>
        public static void setRowIndexInDTable(DataTable dtable, int oldIndex, int newIndex)
        {
            //Hàm chỉnh lại thứ tự hàng trong table
            if (dtable.Rows.Count > 0)
            {
                // Negative indexes are not caught here and make RemoveAt or InsertAt throw.
                if (dtable.Rows.Count > oldIndex && dtable.Rows.Count > newIndex)
                {
                    DataRow draValue = dtable.NewRow();
                    draValue.ItemArray = dtable.Rows[oldIndex].ItemArray;
                    dtable.Rows.RemoveAt(oldIndex);
                    dtable.Rows.InsertAt(draValue, newIndex);
                }
            }
        }

        /// <summary>
        /// Same as the two-argument form with soTP false.
        /// </summary>
        public static string getNumberString_AfterGrouping(double value)
        {
            return getNumberString_AfterGrouping(value, false);
        }

        /// <summary>
        /// Same as getNumberString_AfterGrouping_all with two fraction places.
        /// </summary>
        public static string getNumberString_AfterGrouping(double value, bool soTP)
        {
            return getNumberString_AfterGrouping_all(value, soTP, 2);
        }

        /// <summary>
        /// Uses '#' for each fraction place, so trailing zeros are dropped.
        /// </summary>
        public static string getNumberString_AfterGrouping_all(double value, bool soTP, int sochuso_phanTP)
        {
            return getNumberString_AfterGrouping_all(value, soTP, sochuso_phanTP, "#");
        }

        /// <summary>
        /// Formats value with digits grouped by spaces and up to sochuso_phanTP fraction digits
        /// drawn with charFormatTP, where '#' drops trailing zeros and '0' keeps them. Only whole
        /// numbers are shown when frmRpViewer.tygiaNT and donvitinh are both 1 and soTP is false.
        /// Negatives follow frmRpViewer.strDinhdangSoam: "-", "()" or "(-)". Zero, and a negative
        /// under any other style, gives a single space.
        /// </summary>
        public static string getNumberString_AfterGrouping_all(double value, bool soTP, int sochuso_phanTP, string charFormatTP)
        {
            string strFormatSoTP = "### ### ### ### ###.";
            string strTP = "";
            // sochuso_phanTP of 3 with '0' gives fraction ".000"; 0 or less gives a bare "." with
            // no fraction places.
            for (int i = 0; i < sochuso_phanTP; i++)
            {
                strTP += charFormatTP;
            }
            strFormatSoTP = "### ### ### ### ###." + strTP;
            string res = " ";
            string resAm = "";
            // Positive values use the same whole-number rule as negatives below.
            if (value > 0)
            {
                // In whole-number mode, e.g. 1.6 formats with no fraction and rounds to 2.
                if (frmRpViewer.tygiaNT == 1 && frmRpViewer.donvitinh == 1 && soTP == false)
                {
                    res = value.ToString("### ### ### ### ###").Trim();
                }
                else
                {
                    res = value.ToString(strFormatSoTP).Trim();
                }
                // A value below one formats with no integer digit, e.g. 0.5 gives ".5", so a
                // leading zero is added to make "0.5".
                if (res.StartsWith(".") || res.StartsWith(","))
                {
                    res = "0" + res;
                }
            }
            else if (value < 0)
            {
                if (frmRpViewer.strDinhdangSoam == "-")//-123,00
                {
                    // The sign is stripped so the chosen style can add its own, e.g. -5 with "()"
                    // gives "(5)" and with "(-)" gives "(-5)".
                    if (frmRpViewer.tygiaNT == 1 && frmRpViewer.donvitinh == 1 && soTP == false) resAm = value.ToString("### ### ### ### ###").Replace("-", "").Trim();
                    else resAm = value.ToString(strFormatSoTP).Replace("-", "").Trim();
                    if (resAm.StartsWith(".") || resAm.StartsWith(","))
                    {
                        resAm = "0" + resAm;
                    }
                    // A negative that rounds to nothing at the chosen precision, e.g. -0.2 in
                    // whole-number mode, leaves res as a single space.
                    if (resAm.Trim() != "")
                    {
                        res = "-" + resAm;
                    }
                }
                else if (frmRpViewer.strDinhdangSoam == "()")//(123,00)
                {
                    // Same steps as the "-" style, wrapping the digits in brackets.
                    if (frmRpViewer.tygiaNT == 1 && frmRpViewer.donvitinh == 1 && soTP == false) resAm = value.ToString("### ### ### ### ###").Replace("-", "").Trim();
                    else resAm = value.ToString(strFormatSoTP).Replace("-", "").Trim();
                    if (resAm.StartsWith(".") || resAm.StartsWith(","))
                    {
                        resAm = "0" + resAm;
                    }
                    if (resAm.Trim() != "")
                    {
                        res = "(" + resAm + ")";
                    }
                }
                else if (frmRpViewer.strDinhdangSoam == "(-)")//(-123,00)
                {
                    // Same steps again, wrapping a minus sign and the digits in brackets.
                    if (frmRpViewer.tygiaNT == 1 && frmRpViewer.donvitinh == 1 && soTP == false) resAm = value.ToString("### ### ### ### ###").Replace("-", "").Trim();
                    else resAm = value.ToString(strFormatSoTP).Replace("-", "").Trim();
                    if (resAm.StartsWith(".") || resAm.StartsWith(","))
                    {
                        resAm = "0" + resAm;
                    }
                    if (resAm.Trim() != "")
                    {
                        res = "(-" + resAm + ")";
                    }
                }
            }
            // The current culture may write either a point or a comma as the decimal mark, so both
            // become frmParent.m_strDecimal; group spaces then become frmParent.m_strSepaNumber,
            // except in results shorter than three characters, such as the single-space zero.
            res = res.Replace(".", frmParent.m_strDecimal);
            res = res.Replace(",", frmParent.m_strDecimal);
            if (res.Length >= 3)
                res = res.Replace(" ", frmParent.m_strSepaNumber);
            if (res.StartsWith(".") || res.StartsWith(","))
            {
                res = "0" + res;
            }
            return res;
        }

        /// <summary>
        /// Replaces colName with a column of destType in the same position, parsing each row's
        /// trimmed text. A trailing ",00" or ".00" is removed first, e.g. "12,00" becomes "12" so
        /// int.Parse accepts it; double and decimal values pass through CUtil.removeSepaNumber
        /// first. Blank text, text that fails to parse and a destType not listed leave the new cell
        /// empty.
        /// </summary>
        public static void convertColDataType(DataTable dtable, string colName, Type destType)
        {
            //Hàm chuyển kiểu dữ liệu (datatype) của column cần thay đổi (param : colName) trong DataTable (param: dtable) :
            int orgColindex = dtable.Columns[colName].Ordinal;
            const string str_temp_col = "col_temp";
            // The new column takes a temporary name, is filled, and gets the old name once the
            // original is removed; a table that already has a col_temp column makes Add throw.
            dtable.Columns.Add(str_temp_col, destType);
            int i_cols_count = dtable.Rows.Count;
            for (int i = 0; i < i_cols_count; i++)
            {
                try
                {
                    string orginalCol = dtable.Rows[i][colName].ToString().Trim();
                    if (orginalCol == "") continue;
                    // Replace removes every ",00" in the text, not only the last, e.g. "1,00,00"
                    // becomes "1".
                    if (orginalCol.EndsWith(",00"))
                    {
                        orginalCol = orginalCol.Replace(",00", "");
                    }
                    else if (orginalCol.EndsWith(".00"))
                    {
                        orginalCol = orginalCol.Replace(".00", "");
                    }

                    // int, long and bool are parsed without removing separators, so text such as
                    // "1 000" fails and stays empty.
                    if (destType == typeof(int))
                    {
                        dtable.Rows[i][str_temp_col] = int.Parse(orginalCol);
                    }
                    else if (destType == typeof(long))
                    {
                        long num = long.Parse(orginalCol);
                        dtable.Rows[i][str_temp_col] = num;
                    }
                    else if (destType == typeof(double))
                    {
                        // removeSepaNumber runs before parsing so grouped numbers can be read.
                        double num = double.Parse(CUtil.removeSepaNumber(orginalCol));//- Convert số lẻ
                        dtable.Rows[i][str_temp_col] = num;
                    }
                    else if (destType == typeof(decimal))
                    {
                        decimal num = decimal.Parse(CUtil.removeSepaNumber(orginalCol));//- Convert số lẻ
                        dtable.Rows[i][str_temp_col] = num;
                    }
                    else if (destType == typeof(bool))
                    {
                        dtable.Rows[i][str_temp_col] = bool.Parse(orginalCol);
                    }
                    else if (destType == typeof(DateTime))
                    {
                        // DateTime.Parse follows the current culture's date order.
                        dtable.Rows[i][str_temp_col] = DateTime.Parse(orginalCol);
                    }
                    else if (destType == typeof(string))
                    {
                        dtable.Rows[i][str_temp_col] = Convert.ToString(orginalCol);
                    }
                }
                catch (Exception)
                {

                }
            }
            // Removing the original only after filling keeps its values readable during the loop.
            dtable.Columns.Remove(colName);
            dtable.Columns[str_temp_col].ColumnName = colName;
            // SetOrdinal puts the column back at its original position, so code that reads by
            // index still works.
            dtable.Columns[colName].SetOrdinal(orgColindex);
        }

        /// <summary>
        /// Same replacement with a string column holding each value's ToString, so DBNull becomes
        /// "".
        /// </summary>
        public static void convertColDataType(DataTable dtable, string colName)
        {
            int orgColindex = dtable.Columns[colName].Ordinal;
            const string str_temp_col = "col_temp";
            dtable.Columns.Add(str_temp_col, typeof(string));
            int i_cols_count = dtable.Rows.Count;
            for (int i = 0; i < i_cols_count; i++)
            {
                dtable.Rows[i][str_temp_col] = dtable.Rows[i][colName].ToString();
            }
            dtable.Columns.Remove(colName);
            dtable.Columns[str_temp_col].ColumnName = colName;
            dtable.Columns[colName].SetOrdinal(orgColindex);
        }

        /// <summary>
        /// Copies the rows matching strFilter, in strSort order, into a new table with dtSource's
        /// schema. A filter or sort that Select rejects gives the empty copy.
        /// </summary>
        public static DataTable SelectDataTable(DataTable dtSource, string strFilter, string strSort)
        {
            DataTable dtResult = dtSource.Clone();

            try
            {
                // Null or empty filter and sort select every row in the table's own order.
                DataRow[] dra = dtSource.Select(strFilter, strSort);

                foreach (DataRow item in dra)
                {
                    object[] arr = item.ItemArray;

                    // Rows are added from their values, so the result holds independent copies.
                    dtResult.Rows.Add(arr);
                }

            }
            catch (Exception)
            {
            }
            return dtResult;
        }

        /// <summary>
        /// Returns the parts of str split on chSplit, or str alone when the character is absent;
        /// "a;b" with ';' gives a and b, and "a;" gives a and "".
        /// </summary>
        public static ArrayList splitString(string str, char chSplit)
        {
            if (!str.Contains(chSplit.ToString()))
            {
                return new ArrayList(new string[] { str });
            }
            else
            {
                string[] nhom = str.Split(chSplit);
                return new ArrayList(nhom);
            }
        }

        /// <summary>
        /// Adds a "top" child with a position in centimetres to every item under each root of
        /// tvChenVB and sets the root's Tag to its total height. Items are read by position:
        /// Nodes[0] a kind, Nodes[1] an extra line count, Nodes[4] an optional position, Nodes[10]
        /// a marker. Any error stops the work silently, leaving items done so far tagged.
        /// </summary>
        public static void AddTopForTxtInTvChenVB(TreeView tvChenVB, double txtHeight)
        {
            try
            {
                for (int j = 0; j < tvChenVB.Nodes.Count; j++)
                {
                    // The footer root stacks items until the first of kind 3, 4 or 5; from there
                    // those three kinds form three stacks that each start at the height reached,
                    // and the Tag is the tallest of the four.
                    if (tvChenVB.Nodes[j].Name == "recCVB_FooterReport")
                    {
                        double Top = 0, Top3 = 0, Top4 = 0, Top5 = 0;
                        int count = 0;
                        for (int i = 0; i < tvChenVB.Nodes[j].Nodes.Count; i++)
                        {
                            // Items of any kind other than 3, 4 or 5 are stacked one after
                            // another.
                            if (tvChenVB.Nodes[j].Nodes[i].Nodes[0].Text != "3" && tvChenVB.Nodes[j].Nodes[i].Nodes[0].Text != "4" && tvChenVB.Nodes[j].Nodes[i].Nodes[0].Text != "5")
                            {
                                tvChenVB.Nodes[j].Nodes[i].Nodes.Add("top", Top + "cm");
                                // Each item advances Top by txtHeight times lines plus one, e.g.
                                // 0.5 and "2" give 1.5; the advance is skipped when the next item
                                // has the same non-blank Nodes[4], so those items share a top.
                                if (!(i < tvChenVB.Nodes[j].Nodes.Count - 1 && tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text.Trim().Length > 0 && tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text == tvChenVB.Nodes[j].Nodes[i + 1].Nodes[4].Text))
                                {
                                    Top += txtHeight * (WELTADOR.ConvertIFS.ToInt32(tvChenVB.Nodes[j].Nodes[i].Nodes[1].Text) + 1);
                                }
                            }
                            else
                            {
                                // The first item of kind 3, 4 or 5 ends the first pass; its index
                                // is where the second pass starts.
                                count = i;
                                double iTop = Top;
                                Top5 = iTop;
                                Top4 = iTop;
                                Top3 = iTop;
                                break;
                            }
                            // The marker text "NotAddTopForTxtInTvChenVB" takes one line height
                            // back off.
                            if (tvChenVB.Nodes[j].Nodes[i].Nodes[10].Text.Trim() == "NotAddTopForTxtInTvChenVB")
                            {
                                Top -= txtHeight;
                            }
                            // A non-blank Nodes[4] sets Top outright to that number plus one line
                            // height, overriding the sums above.
                            if (tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text.Trim().Length != 0)
                            {
                                Top = txtHeight + Convert.ToDouble(tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text.Trim());
                            }
                        }

                        // Resumes at the first item of kind 3, 4 or 5; items of other kinds after
                        // it get no top.
                        for (int i = count; i < tvChenVB.Nodes[j].Nodes.Count; i++)
                        {
                            if (tvChenVB.Nodes[j].Nodes[i].Nodes[0].Text == "3")
                            {
                                tvChenVB.Nodes[j].Nodes[i].Nodes.Add("top", Top3 + "cm");
                                Top3 += txtHeight * (WELTADOR.ConvertIFS.ToInt32(tvChenVB.Nodes[j].Nodes[i].Nodes[1].Text) + 1);
                            }
                            else if (tvChenVB.Nodes[j].Nodes[i].Nodes[0].Text == "4")
                            {
                                tvChenVB.Nodes[j].Nodes[i].Nodes.Add("top", Top4 + "cm");
                                Top4 += txtHeight * (WELTADOR.ConvertIFS.ToInt32(tvChenVB.Nodes[j].Nodes[i].Nodes[1].Text) + 1);
                            }
                            else if (tvChenVB.Nodes[j].Nodes[i].Nodes[0].Text == "5")
                            {
                                tvChenVB.Nodes[j].Nodes[i].Nodes.Add("top", Top5 + "cm");
                                Top5 += txtHeight * (WELTADOR.ConvertIFS.ToInt32(tvChenVB.Nodes[j].Nodes[i].Nodes[1].Text) + 1);
                            }
                        }
                        // The root's Tag is the greatest of the four running heights, e.g. Top 2,
                        // Top3 3.5, Top4 1, Top5 2 give "3.5cm".
                        double max = Top;
                        if (Top3 > max)
                        {
                            max = Top3;
                        }
                        if (Top4 > max)
                        {
                            max = Top4;
                        }
                        if (Top5 > max)
                        {
                            max = Top5;
                        }
                        tvChenVB.Nodes[j].Tag = max + "cm";
                    }
                    else
                    {
                        double Top = 0;
                        for (int i = 0; i < tvChenVB.Nodes[j].Nodes.Count; i++)
                        {
                            tvChenVB.Nodes[j].Nodes[i].Nodes.Add("top", Top + "cm");
                            if (!(i < tvChenVB.Nodes[j].Nodes.Count - 1 && tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text.Trim().Length > 0 && tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text == tvChenVB.Nodes[j].Nodes[i + 1].Nodes[4].Text))
                            {
                                Top += txtHeight * (WELTADOR.ConvertIFS.ToDouble(tvChenVB.Nodes[j].Nodes[i].Nodes[1].Text) + 1);
                            }
                            if (tvChenVB.Nodes[j].Nodes[i].Nodes[10].Text.Trim() == "NotAddTopForTxtInTvChenVB")
                            {
                                Top -= txtHeight;
                            }
                            if (tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text.Trim().Length != 0)
                            {
                                Top = txtHeight + Convert.ToDouble(tvChenVB.Nodes[j].Nodes[i].Nodes[4].Text.Trim());
                            }
                        }
                        // The root's Tag is the height after its last item.
                        tvChenVB.Nodes[j].Tag = Top + "cm";
                    }

                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Wraps each comma-separated part in single quotes, e.g. "a,b" gives "'a','b'", for use
        /// inside an SQL IN list. Parts are kept as they are, spaces included.
        /// </summary>
        public static string convertString1(string sourceStr)
        {
            string res = "";
            // Text without a comma becomes one quoted value; an empty string gives "''".
            if (!sourceStr.Contains(","))
            {
                res += "'" + sourceStr + "'";
            }
            else
            {
                string[] arrOfsourStr = sourceStr.Split(',');

                res += "'" + arrOfsourStr[0] + "'";
                for (int i = 1; i < arrOfsourStr.Length; i++)
                {
                    res += ",'" + arrOfsourStr[i] + "'";
                }
            }
            return res;
        }

        /// <summary>
        /// Turns a bracketed negative back into a minus form: "(123)" gives "-123" and "(-123)"
        /// gives "-123". Text without both brackets is returned unchanged.
        /// </summary>
        public static string convertStrSoam_ToStrDouble(string strSoam)
        {
            string res = strSoam;
            if (res.Contains("(") && res.Contains(")"))
            {
                // When a minus is already inside, only the brackets are dropped; otherwise the
                // opening bracket becomes the minus.
                if (res.Contains("-"))
                {
                    res = res.Replace("(", "");
                }
                else
                {
                    res = res.Replace("(", "-");
                }
                res = res.Replace(")", "");
            }
            return res;
        }

        /// <summary>
        /// True only when strNumber is one or more digits and nothing else: "12" is true, while
        /// "-1", "1.5" and "" are false.
        /// </summary>
        public static bool isNumberInt(string strNumber)
        {
            bool res = false;
            System.Text.RegularExpressions.Regex regFor_legalMaLoai = new System.Text.RegularExpressions.Regex("^\\d+$");
            if (regFor_legalMaLoai.Match(strNumber).Success)
            {
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Loads the image file, saves it into memory in imageFormat and returns the bytes as
        /// Base64. A missing file or any load or save error gives "".
        /// </summary>
        public static string getImageStringFromImageFile(string imageFile, ImageFormat imageFormat)
        {
            string res = "";
            try
            {
                if (File.Exists(imageFile))
                {
                    System.Drawing.Image img = System.Drawing.Image.FromFile(imageFile);
                    MemoryStream ms = new MemoryStream();
                    // Re-encoding in imageFormat means the Base64 text matches that format, not
                    // necessarily the file's own bytes.
                    img.Save(ms, imageFormat);
                    res = Convert.ToBase64String(ms.ToArray());
                }
            }
            catch (Exception)
            {
            }
            return res;
        }

        /// <summary>
        /// For each non-empty table, counts lines as a weighted count of group changes and stores
        /// it under the table name. The number of group columns is the run of leading NHOM columns
        /// in the first non-empty table and is reused for the rest. Example with two group columns
        /// and rows (A,x), (A,y), (B,y): column 0 changes at rows 0 and 2, adding 2 × 2; column 1
        /// adds row 1 only, adding 1 × 1; total 5.
        /// </summary>
        public static Hashtable getHtSodongNhom_bieu4(DataSet dsBSL_Nhom_bieu4)
        {
            Hashtable htRes = new Hashtable();
            int soNhom = 0;
            for (int t = 0; t < dsBSL_Nhom_bieu4.Tables.Count; t++)
            {
                if (dsBSL_Nhom_bieu4.Tables[t].Rows.Count > 0)
                {
                    // soNhom is fixed by the first non-empty table, so later tables must share
                    // that layout.
                    if (soNhom == 0)
                    {
                        for (int c = 0; c < dsBSL_Nhom_bieu4.Tables[t].Columns.Count; c++)
                        {
                            // Counting stops at the first column not named NHOM..., so NHOM
                            // columns after it are not counted.
                            if (!dsBSL_Nhom_bieu4.Tables[t].Columns[c].ColumnName.StartsWith("NHOM")) break;
                            soNhom++;
                        }
                    }
                    ArrayList alrRowIndex = new ArrayList();
                    int soDong = 0;
                    try
                    {
                        for (int c = 0; c < soNhom; c++)
                        {
                            string giaTriTruoc = "";
                            ArrayList alrGiaTri = new ArrayList();
                            for (int r = 0; r < dsBSL_Nhom_bieu4.Tables[t].Rows.Count; r++)
                            {
                                string giaTri = dsBSL_Nhom_bieu4.Tables[t].Rows[r][c].ToString();
                                if (giaTriTruoc != giaTri)
                                {
                                    giaTriTruoc = giaTri;
                                    // A row counted at a higher level is not counted again at a
                                    // lower one.
                                    if (!alrRowIndex.Contains(r))
                                    {
                                        alrGiaTri.Add(giaTri);
                                        alrRowIndex.Add(r);
                                    }
                                }
                            }
                            // Higher levels weigh more: with three group columns, a change in
                            // column 0 adds 3, in column 1 adds 2 and in column 2 adds 1.
                            soDong += alrGiaTri.Count * (soNhom - c);
                        }
                        // Tables with a repeated name keep the first count.
                        if (!htRes.ContainsKey(dsBSL_Nhom_bieu4.Tables[t].TableName))
                        {
                            htRes.Add(dsBSL_Nhom_bieu4.Tables[t].TableName, soDong);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return htRes;
        }

        /// <summary>
        /// Reads the first table the Excel file exposes through the ACE OLE DB provider into a
        /// DataTable, the first row giving column names, and deletes the file afterwards when
        /// isDelFileExcel is set. The sheetName argument is replaced by the first schema table
        /// name. Throws PlatformNotSupportedException off Windows; other errors reach the caller.
        /// </summary>
        public static DataTable getTableDataFromExcelUsingOleDb(string fileExcelPath, string sheetName, bool isDelFileExcel)
        {
            DataTable data = new DataTable();
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                throw new PlatformNotSupportedException("Microsoft.ACE.OLEDB.12.0 (Excel reader) only exists on Windows.");
            // HDR=Yes takes column names from the first row and IMEX=1 reads mixed columns as
            // text; columns without a header name get provider names such as F1 and F2, which the
            // XML export looks up.
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileExcelPath + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\";");
            try
            {
                conn.Open();

                // The first row of the provider's table listing is used, whatever sheet name the
                // caller passed.
                sheetName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows[0]["TABLE_NAME"].ToString();

                // The sheet name is bracketed so names containing spaces or a "$" still form a
                // valid table reference.
                OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "]", conn);
                adapter.Fill(data);
                conn.Close();
                // The file is deleted only after the data is read and the connection closed.
                if (isDelFileExcel)
                {
                    File.Delete(fileExcelPath);
                }
            }
            catch (Exception) { throw; }

            return data;
        }

        /// <summary>
        /// Writes dtable with its schema to strFileXMLPath, replacing any existing file. A blank
        /// table name becomes "DataTable1", since WriteXml needs a name for the row elements.
        /// </summary>
        public static bool GenXMLfromDataTable(string strFileXMLPath, DataTable dtable)
        {
            bool bRes = false;
            // The name change stays on the caller's table.
            if (dtable.TableName == "")
            {
                dtable.TableName = "DataTable1";
            }

            try
            {
                FileInfo fl = new FileInfo(strFileXMLPath);
                if (fl.Exists)
                {
                    fl.Delete();
                }

                // Writing the schema lets ReadXMLtoDataTable rebuild the columns and their types.
                dtable.WriteXml(strFileXMLPath, XmlWriteMode.WriteSchema);

                bRes = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRes;
        }
        
        /// <summary>
        /// Writes dtable as a ROWSET file of ROW elements for report frmRpViewer.MA_BIEU. First it
        /// puts MA_QHNS at column 0 filled with the unit id from UnitReaderInstance, renames
        /// columns in order from DM_BCRENAME by SO_TT, inserts LOAI_QT after MA_NV looked up per
        /// row in DM_NVON, and cuts MA_NV to its last two characters. The table is changed in
        /// place.
        /// </summary>
        public static bool GenXMLfromDataTable1(string strFileXMLPath, DataTable dtable)
        {
            bool bRes = false;
            if (dtable.TableName == "")
            {
                dtable.TableName = "DataTable1";
            }

            try
            {
                // An existing MA_QHNS column keeps its position and only gets its values
                // overwritten.
                if (!dtable.Columns.Contains("MA_QHNS"))
                {
                    dtable.Columns.Add("MA_QHNS", typeof(string));
                    dtable.Columns["MA_QHNS"].SetOrdinal(0);
                }

                string strSqlGetDVQHNS = "select * FROM \"DONVI\" where \"MA_DONVI\" = '" + escapeSqlString(frmParent.m_strMaDV) + "'";
                new CGetData(frmParent.m_strConDBSYS).GetDataTableBySql(strSqlGetDVQHNS);
                // The unit id is read through frmParent.m_strXMLPath and written into every row.
                string MaQHNS = UnitReaderInstance.GetUnitIdNumber(frmParent.m_strXMLPath);

                for (int i = 0; i <= dtable.Rows.Count - 1; i++)
                {
                    dtable.Rows[i]["MA_QHNS"] = MaQHNS;
                }

                CGetData gdata = new CGetData(frmParent.m_strCon);

                // Column names for this report come from DM_BCRENAME in SO_TT order.
                string strSqlGetColDM = "select \"COLUMNNAME\" FROM \"DM_BCRENAME\" where \"MA_BIEU\" = '" + escapeSqlString(frmRpViewer.MA_BIEU) +
                              "' order by \"SO_TT\" ";
                DataTable dtGetColDM = gdata.GetDataTableBySql(strSqlGetColDM);


                // Only as many columns as there are names are renamed, counted from column 0,
                // which is now MA_QHNS.
                for (int i = 0; i < dtGetColDM.Rows.Count; i++)
                {
                    if (i < dtable.Columns.Count)
                        dtable.Columns[i].ColumnName = dtGetColDM.Rows[i]["COLUMNNAME"].ToString();
                }
                int k = 1;

                // The table must have an MA_NV column after renaming, since LOAI_QT is placed
                // right after it.
                if (!dtable.Columns.Contains("LOAI_QT"))
                {
                    dtable.Columns.Add("LOAI_QT", typeof(string));
                    k = dtable.Columns["MA_NV"].Ordinal + 1;
                    dtable.Columns["LOAI_QT"].SetOrdinal(k);
                }

                for (int i = 0; i < dtable.Rows.Count; i++)
                {
                    // The lookup uses the full MA_NV before it is shortened below, taking one row.
                    string strSqlGetLoaiQT = gdata.GetDataAsString("select \"LOAI_QT\" from \"DM_NVON\" where \"MA_NVON\"='" + escapeSqlString(dtable.Rows[i]["MA_NV"].ToString()) + "' limit 1");
                    dtable.Rows[i]["LOAI_QT"] = strSqlGetLoaiQT;
                    // "AB12" becomes "12"; a value shorter than two characters throws and ends the
                    // method.
                    dtable.Rows[i]["MA_NV"] = dtable.Rows[i]["MA_NV"].ToString().Substring(dtable.Rows[i]["MA_NV"].ToString().Length - 2, 2);
                }

                //Create xmldoc

                XmlDocument doc = new XmlDocument();

                /*Create root  element*/
                XmlTextWriter xmlWriter = new XmlTextWriter(strFileXMLPath, System.Text.Encoding.UTF8);
                // Indented output writes each element on its own line.
                xmlWriter.Formatting = System.Xml.Formatting.Indented;
                xmlWriter.WriteProcessingInstruction("xml", "version='1.0'");
                string maBieu = frmRpViewer.MA_BIEU;
                xmlWriter.WriteStartElement("ROWSET SoQuyetToan='" + maBieu + "' ");
                xmlWriter.Close();

                // The root is written and closed first, then the file is loaded back into doc so
                // rows can be appended under its root.
                doc.Load(strFileXMLPath);
                XmlNode root = (XmlNode)doc.DocumentElement;

                // Rows are numbered from 1 in the num attribute; each column up to but not
                // including the last becomes a child element named after it.
                for (int i = 1; i <= dtable.Rows.Count; i++)
                {
                    //Create element 1

                    XmlElement child = doc.CreateElement("ROW");
                    root.AppendChild(child);

                    //Add a attribute value to element 
                    string attributeValue = i.ToString();
                    // The attribute holds the 1-based row number as text.
                    child.SetAttribute("num", attributeValue);
                    //Add sub element to element child
                    for (int j = 0; j < dtable.Columns.Count - 1; j++)
                    {
                        string sub_elementValue = dtable.Columns[j].ColumnName.ToString();
                        XmlElement id1 = doc.CreateElement(sub_elementValue);
                        id1.InnerText = dtable.Rows[i - 1][j].ToString();
                        child.AppendChild(id1);
                    }
                }
                doc.Save(strFileXMLPath);
                bRes = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRes;
        }

        /// <summary>
        /// Writes every table of ds with its schema to strFileXMLPath, replacing any existing file.
        /// </summary>
        public static bool GenXMLfromDataSet(string strFileXMLPath, DataSet ds)
        {
            bool bRes = false;

            try
            {
                //Create File
                FileInfo fl = new FileInfo(strFileXMLPath);
                if (fl.Exists)
                {
                    fl.Delete();
                }

                ds.WriteXml(strFileXMLPath, XmlWriteMode.WriteSchema);

                bRes = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRes;
        }
        
        /// <summary>
        /// Loads a DataTable from an XML file; the file must carry its schema, as
        /// GenXMLfromDataTable writes it, because DataTable.ReadXml does not infer one.
        /// </summary>
        public static DataTable ReadXMLtoDataTable(string strFileXMLPath)
        {
            DataTable dataTable = new DataTable();
            FileStream fsread = new FileStream(strFileXMLPath, FileMode.Open, FileAccess.Read);
            try
            {
                dataTable.ReadXml(fsread);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The stream is closed in finally whether or not reading succeeds.
                fsread.Close();
            }
            return dataTable;
        }
        
        /// <summary>
        /// Replaces each character listed in frmParent.m_htConvertTiengViet with its mapped text.
        /// StringBuilder.Replace changes every occurrence of that character at once, and the scan
        /// continues over the changed text.
        /// </summary>
        public static string convertTiengViet(string strTiengViet)
        {
            //"ă" --> "ă"
            //"â" --> "â"
            //"ê" --> "ê"
            //"đ" --> "đ"
            //"ô" --> "ô"
            //"ơ" --> "ơ"
            //"ư" --> "ư"

            System.Text.StringBuilder strConvert = new System.Text.StringBuilder(strTiengViet);

            for (int i = 0; i < strConvert.Length; i++)
            {
                // The key is the single character as a string, so the map must be keyed that way.
                if (frmParent.m_htConvertTiengViet.ContainsKey(strConvert[i].ToString()))
                {
                    strConvert.Replace(strConvert[i].ToString(), frmParent.m_htConvertTiengViet[strConvert[i].ToString()].ToString());
                }
            }

            return strConvert.ToString();
        }

        /// <summary>
        /// Opens the workbook in Excel through interop, reads the first sheet and returns one
        /// string: a fixed prefix, the cell text at (3, 4), then 24 cell texts joined by "~" inside
        /// &lt;S01&gt;&lt;S&gt; and &lt;/S&gt;&lt;/S01&gt;. The workbook is closed without saving
        /// and Excel is quit before returning.
        /// </summary>
        public static string ReadBC_01GTGT(string _filepath)
        {
            ///DOC FILE BC_01GTGT
            Excel.Application vthhApp = new Excel.Application();

            Excel.Worksheet oSheet = null; ;
            // Missing.Value fills each optional Open argument, so Excel's defaults apply.
            Excel.Workbook oBook = vthhApp.Workbooks.Open(_filepath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            // Sheets are numbered from 1 in the interop model.
            oSheet = (Excel.Worksheet)oBook.Sheets[1];
            // The result begins with this fixed text, followed directly by the cell read below.
            string strXML = "aa2.5.001/GTGT";
            //- Ma so thue
            strXML += GetValue(oSheet, 3, 4);
            // Each position pairs arrCol[i] with arrRow[i]; GetValue takes its first number as the
            // row and its second as the column, and these go in that order.
            int[] arrCol = new int[24];
            int[] arrRow = new int[24];
            arrCol[0] = 6; arrRow[0] = 9;
            arrCol[1] = 7; arrRow[1] = 12;
            arrCol[2] = 11; arrRow[2] = 10;
            arrCol[3] = 11; arrRow[3] = 12;
            arrCol[4] = 12; arrRow[4] = 10;
            arrCol[5] = 12; arrRow[5] = 12;
            arrCol[6] = 14; arrRow[6] = 10;
            arrCol[7] = 14; arrRow[7] = 12;
            arrCol[8] = 15; arrRow[8] = 10;
            arrCol[9] = 15; arrRow[9] = 12;
            arrCol[10] = 17; arrRow[10] = 12;
            arrCol[11] = 20; arrRow[11] = 10;
            arrCol[12] = 22; arrRow[12] = 10;
            arrCol[13] = 23; arrRow[13] = 10;
            arrCol[14] = 23; arrRow[14] = 12;
            arrCol[15] = 24; arrRow[15] = 10;
            arrCol[16] = 24; arrRow[16] = 12;
            arrCol[17] = 26; arrRow[17] = 10;
            arrCol[18] = 26; arrRow[18] = 12;
            arrCol[19] = 27; arrRow[19] = 10;
            arrCol[20] = 27; arrRow[20] = 12;
            arrCol[21] = 32; arrRow[21] = 12;
            arrCol[22] = 35; arrRow[22] = 11;
            arrCol[23] = 36; arrRow[23] = 11;
            // Each cell text is followed by "~", so an empty cell still keeps its place.
            string strItem = "<S01><S>";
            for (int i = 0; i < arrCol.Length; i++)
            {
                strItem += GetValue(oSheet, arrCol[i], arrRow[i]) + "~";
            }
            // Drops the "~" after the last cell.
            strItem = strItem.Remove(strItem.Length - 1);
            strItem += "</S></S01>";
            strXML += strItem;
            // Closing with false discards any change to the workbook.
            oBook.Close(false, Missing.Value, Missing.Value);
            vthhApp.Quit();
            return strXML;
        }
        
        /// <summary>
        /// Returns the cell's displayed text, so values come formatted as on the sheet.
        /// </summary>
        public static string GetValue(Excel.Worksheet oSheet, int irow, int icol)
        {
            string res = ((Excel.Range)oSheet.Cells[irow, icol]).Text.ToString();
            return res;
        }

        /// <summary>
        /// Gives a group label for a NHOM column: an indent by level (NHOM1 to NHOM5) plus the name
        /// stored in CDataSourceForDR.htMaTenDM under "&lt;frmRpViewer.htNhom_bieu4
        /// entry&gt;__&lt;value&gt;". Returns "" when the column is not in htNhom_bieu4 or no name
        /// exists for the value.
        /// </summary>
        public static string getContent(System.Data.DataTable DataSource, string ColumnName, object Value)
        {
            string column_content = string.Empty;
            // A column listed in htNhom_bieu4 but not among NHOM1 to NHOM5 gets no indent.
            if (frmRpViewer.htNhom_bieu4.ContainsKey(ColumnName))
            {
                string prefix = "";
                switch (ColumnName)
                {
                    case "NHOM1":
                        prefix = "  + ";
                        break;
                    case "NHOM2":
                        prefix = "     - ";
                        break;
                    case "NHOM3":
                        prefix = "        - ";
                        break;
                    case "NHOM4":
                        prefix = "           ";
                        break;
                    case "NHOM5":
                        prefix = "            ";
                        break;
                }
                // Example: an htNhom_bieu4 entry "DM" and value "A1" look up "DM__A1".
                string vkey = frmRpViewer.htNhom_bieu4[ColumnName].ToString() + "__" + Value.ToString();
                if (CDataSourceForDR.htMaTenDM.ContainsKey(vkey))
                {
                    column_content = prefix + CDataSourceForDR.htMaTenDM[vkey].ToString();
                }
            }

            return column_content;
        }

        /// <summary>
        /// Adds a summary row for the group path of parentRow at level Lever and, below it, rows
        /// for each deeper group, recursing while the next column is a NHOM column and Lever is
        /// under 4, so at most five levels. A path already in DataResult is skipped, so every
        /// distinct path appears once, right after its parent, in first-seen order.
        /// </summary>
        private static void addRow(System.Data.DataTable DataResult, System.Data.DataTable DataSource, int Lever, System.Data.DataRow parentRow)
        {
            // A group value of empty text ends this branch, so no row is added for it or below it.
            if (!string.Empty.Equals(parentRow[Lever]))
            {
                string Mapping = string.Empty;
                // The path joins the values of columns 0 to Lever, each followed by "->", e.g.
                // "A->x->", so the same value under different parents gives different paths.
                for (int i = 0; i <= Lever; i++)
                {
                    Mapping = Mapping + parentRow[i].ToString() + "->";
                }

                System.Text.StringBuilder filter = new System.Text.StringBuilder();
                // Looks up an existing summary row by its path in the Mapping column.
                filter.AppendFormat("[Mapping] = '{1}'", DataResult.Columns[Lever].ColumnName, Mapping);
                System.Data.DataRow[] rows = DataResult.Select(filter.ToString());
                if (rows.Length == 0)
                {
                    System.Data.DataRow row = DataResult.NewRow();
                    // Only this level's group column is set; the other group columns of the
                    // summary row stay empty, and DG gets the label from getContent.
                    row[Lever] = parentRow[Lever];
                    row["DG"] = getContent(DataSource, DataResult.Columns[Lever].ColumnName, parentRow[Lever]);
                    row["Mapping"] = Mapping;
                    DataResult.Rows.Add(row);

                    #region Update data for parent
                    filter = new System.Text.StringBuilder();
                    for (int k = 0; k <= Lever; k++)
                    {
                        filter.AppendFormat("[{0}] = '{1}' AND ",
                            DataSource.Columns[k].ColumnName,
                            parentRow[k]);
                    }
                    // Cuts the final " AND " left by the loop.
                    filter.Remove(filter.Length - 5, 5);
                    rows = DataSource.Select(filter.ToString());
                    // Every column from Lever on, except NHOM columns and DG, gets the sum over
                    // the matching source rows.
                    for (int i = Lever; i < DataSource.Columns.Count; i++)
                    {
                        if (!DataSource.Columns[i].ColumnName.StartsWith("NHOM")
                            && !DataSource.Columns[i].ColumnName.Equals("DG"))
                        {
                            decimal total = 0;

                            foreach (System.Data.DataRow rowChild in rows)
                            {
                                if (!rowChild[i].Equals(System.DBNull.Value))
                                {
                                    // Spaces are removed so space-grouped numbers convert, e.g. "1
                                    // 500" adds 1500; DBNull or blank cells add nothing. Rows
                                    // (A,x,10) and (A,y,5) give A's row 15.
                                    string value = rowChild[i].ToString().Replace(" ", string.Empty);
                                    if (!string.Empty.Equals(value))
                                    {
                                        total += System.Convert.ToDecimal(value);
                                    }
                                }
                            }

                            row[i] = total;
                        }
                    }
                    #endregion

                    // The next level is reached only when the following column is also a NHOM
                    // column.
                    if (Lever < 4 && DataSource.Columns[Lever + 1].ColumnName.StartsWith("NHOM"))
                    {
                        // Recurses on every matching row; the path check stops repeats, so rows
                        // (A,x) and (A,y) add x and y once each under A.
                        foreach (System.Data.DataRow rowParent in rows)
                        {
                            addRow(DataResult, DataSource, Lever + 1, rowParent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a grouped copy of DataSource: each distinct path of leading NHOM values becomes
        /// one row with sums, in tree order, with a DG label column. Example: rows (A,x,10),
        /// (A,y,5) and (B,x,2) give A 15, x 10, y 5, B 2, x 2. The helper Mapping column is dropped
        /// before returning.
        /// </summary>
        public static System.Data.DataTable groupDataOnDataTable(System.Data.DataTable DataSource)
        {
            System.Data.DataTable ResultTable = DataSource.Clone();
            try
            {
                // The result starts with DataSource's schema and no rows.
                ResultTable.Columns.Add("DG", typeof(string));
                ResultTable.Columns.Add("Mapping", typeof(string));

                foreach (System.Data.DataRow row in DataSource.Rows)
                {
                    addRow(ResultTable, DataSource, 0, row);
                }
                // Mapping is needed only while rows are being added, for the duplicate check.
                ResultTable.Columns.Remove("Mapping");
            }
            catch (System.Exception)
            {

                throw;
            }

            return ResultTable;
        }


        #region Dinh Dang Xml 

        /// <summary>
        /// Renders the viewer's report to Excel at filePath, then turns that file into XML elements
        /// on xmlWriter through ConvertExcelToXML. Page sizes follow ExportToExcel_PDF, and only
        /// the Excel type gets device info. Returns false after 16 failed renders, or on any other
        /// error, which is shown to the user.
        /// </summary>
        public static bool ExportToExcel_XML(ref XmlTextWriter xmlWriter, string filePath, ReportViewer localReport, string papersize, int orientation, double TopMargin, double BottomMargin, double LeftMargin, double RightMargin, string FileType)
        {
            bool bres = false;
            FileStream fs = null;
            try
            {

                string strWidth = "29.7cm", strHeight = "21cm";

                if (papersize == "A4" && orientation == 1)
                {
                    strWidth = "21cm";
                    strHeight = "29.7cm";
                }
                if (papersize == "A4" && orientation == 2)
                {
                    strWidth = "29.7cm";
                    strHeight = "21cm";
                }
                if (papersize == "A3" && orientation == 1)
                {
                    strWidth = "29.7cm";
                    strHeight = "42cm";
                }
                if (papersize == "A3" && orientation == 2)
                {
                    strWidth = "42cm";
                    strHeight = "29.7cm";
                }
                Microsoft.Reporting.WinForms.Warning[] warnings;
                string[] streamIds;
                string deviceInfo = null;
                // A blank type means Excel, as in ExportToExcel_PDF.
                if (FileType.Trim() == "")
                {
                    FileType = "Excel";
                }
                string mimeType;
                string encoding;
                string extension;
                string strTopMargin = TopMargin.ToString().Replace(",", ".");
                string strLeftMargin = LeftMargin.ToString().Replace(",", ".");
                string strRightMargin = RightMargin.ToString().Replace(",", ".");
                string strBottomMargin = BottomMargin.ToString().Replace(",", ".");
                if (FileType == "Excel")
                {
                    deviceInfo =
                           "<DeviceInfo>" +
                           "  <OutputFormat>Excel</OutputFormat>" +
                         "  <PageWidth>" + strWidth + "</PageWidth>" +
                         "  <PageHeight>" + strHeight + "</PageHeight>" +
                           "  <MarginTop>" + strTopMargin + "</MarginTop>" +
                           "  <MarginLeft>" + strLeftMargin + "</MarginLeft>" +
                           "  <MarginRight>" + strRightMargin + "</MarginRight>" +
                           "  <MarginBottom>" + strBottomMargin + "</MarginBottom>" +
                           "</DeviceInfo>";
                }


                byte[] bytesXLs = null;
                localReport.RefreshReport();
                localReport.Refresh();
                int retry = 0;

                // Render is tried up to 16 times; an exception on the sixteenth attempt returns
                // false without writing a file.
                while (true)
                {
                    try
                    {
                        retry++;
                        // Rendering goes through the viewer's LocalReport after both refreshes.
                        bytesXLs = localReport.LocalReport.Render(FileType, deviceInfo, out mimeType, out encoding, out extension, out streamIds, out warnings);
                        break;
                    }
                    catch
                    {
                        if (retry < 16)
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    };
                }
                // An existing file is replaced only after rendering succeeds.
                FileInfo fl = new FileInfo(filePath);
                if (fl.Exists)
                {
                    fl.Delete();
                }

                fs = File.Create(filePath);
                fs.Write(bytesXLs, 0, bytesXLs.Length);
                fs.Dispose();
                GC.SuppressFinalize(bytesXLs);
                fs.Close();
                // The result of the export is the result of the conversion.
                bres = ConvertExcelToXML(ref xmlWriter, filePath);
            }
            catch (Exception ex)
            {
                alert.showDialog(ex.Message, alertStyle.Alert);
                if (fs != null)
                {
                    fs.Close();
                }
                return false;
            }
            return bres;
        }

        /// <summary>
        /// Reads the Excel file at filePath through OleDb, writes its content to xmlWriter using
        /// the root, value columns and flags chosen for frmRpViewer.MA_BIEU, and deletes the Excel
        /// file. Returns false on any error; when the error names the ACE OLE DB provider and the
        /// user confirms, AccessDatabaseEngine.exe from the startup folder is launched elevated.
        /// </summary>
        public static bool ConvertExcelToXML(ref XmlTextWriter xmlWriter, string filePath)
        {
            bool bres = false;
            DataTable dtXLS = null;
            try
            {
                dtXLS = getTableDataFromExcelUsingOleDb(filePath, filePath.Substring(filePath.LastIndexOf(@"\") + 1).Replace(".xls", ""), false);
                // The root name and both arrays are looked up from the current report code; the
                // xml path is the Excel path with "xls" replaced.
                bres = ExportToXMLFromExcel(ref xmlWriter, dtXLS, filePath, filePath.Replace("xls", "xml"), GetRootName(frmRpViewer.MA_BIEU), GetArrayValue(frmRpViewer.MA_BIEU), GetArrColumnsFlags(frmRpViewer.MA_BIEU));
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                // Only an error text naming the ACE provider leads to the install offer; other
                // errors just return false.
                if (ex.ToString().Contains("Microsoft.ACE.OLEDB.12.0") && (DialogResult.OK == alert.showDialog("Việc xuất XML cần bộ thư viện Microsoft.ACE.OLEDB.12.0\nBấm OK để tiếp tục.", alertStyle.Confirm)))
                {
                    ExecuteAsAdmin(Application.StartupPath + @"\AccessDatabaseEngine.exe");
                }
                return false;
            }
            return bres;
        }

        /// <summary>
        /// Starts fileName through the shell with the "runas" verb, which asks Windows to run it
        /// with administrator rights; it does not wait for the process to end.
        /// </summary>
        public static void ExecuteAsAdmin(string fileName)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = fileName;
            proc.StartInfo.UseShellExecute = true;
            proc.StartInfo.Verb = "runas";
            proc.Start();
        }

        /// <summary>
        /// Writes the rows of dtFromXLs to xmlWriter in a layout chosen by frmRpViewer.MA_BIEU:
        /// fixed column layouts for three report codes, and a generic layout driven by arrValue and
        /// arrColumnsFlags for the rest. Returns true, or on error closes xmlWriter, shows the
        /// message and returns false.
        /// </summary>
        public static bool ExportToXMLFromExcel(ref XmlTextWriter xmlWriter, DataTable dtFromXLs, string filePathExcel, string filePathXml, string rootName, string[] arrValue, string[] arrColumnsFlags)
        {
            try
            {
                // The first column is named F1 whatever the provider called it, so the lookups
                // below can use F1.
                dtFromXLs.Columns[0].ColumnName = "F1";
                if (frmRpViewer.MA_BIEU == "03_ BCQT")
                {
                    #region M1A

                    //the data start from row 11
                    int Count = 10;
                    // Data rows begin at index 10, and each pass writes Item1, Item2 and so on.
                    // The loop ends once the row at Count + 1 is past the end or wholly blank, and
                    // the break then leaves the outer loop after one pass.
                    while (Count < dtFromXLs.Rows.Count)
                    {
                        int i = 1;
                        do
                        {
                            xmlWriter.WriteStartElement("Item" + i);
                            // Attributes come from F1, F3, F5, F8, F10 and F12, and amounts have
                            // the number separator removed.
                            xmlWriter.WriteAttributeString("CHI_TIEU", dtFromXLs.Rows[Count]["F1"].ToString());
                            xmlWriter.WriteAttributeString("NOI_DUNG", dtFromXLs.Rows[Count]["F3"].ToString());
                            xmlWriter.WriteAttributeString("VALUE1", dtFromXLs.Rows[Count]["F5"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE2", dtFromXLs.Rows[Count]["F8"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE3", dtFromXLs.Rows[Count]["F10"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE4", dtFromXLs.Rows[Count]["F12"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteEndElement();
                            i++;
                            Count++;
                        } while (!IsFinishReadingTable(dtFromXLs, Count + 1));
                        break;
                    }

                    #endregion

                }
                else if (frmRpViewer.MA_BIEU == "01-01_BCQT")
                {
                    #region F1

                    //row 0: caption
                    //row 1: report
                    //row 2-7: The header info
                    //row 8 + 9: grid fields names.
                    //row 10 - 34: Detail
                    //row 35, 36: Lists needs be removed!
                    //the data start from row 11
                    int Count = 9;
                    while (Count < dtFromXLs.Rows.Count)
                    {
                        int i = 1;
                        do
                        {
                            // Data rows begin at index 9; the same row loop as above writes LOAI,
                            // KHOAN, MUC, TIEU_MUC, NOI_DUNG and six amounts.
                            xmlWriter.WriteStartElement("Item" + i);
                            xmlWriter.WriteAttributeString("LOAI", dtFromXLs.Rows[Count][0].ToString());
                            xmlWriter.WriteAttributeString("KHOAN", dtFromXLs.Rows[Count]["F3"].ToString());
                            xmlWriter.WriteAttributeString("MUC", dtFromXLs.Rows[Count]["F4"].ToString());
                            xmlWriter.WriteAttributeString("TIEU_MUC", dtFromXLs.Rows[Count]["F5"].ToString());
                            // NOI_DUNG keeps only the text between the first "+" or "-" and the
                            // next one, e.g. "a+b" gives "b"; the third case keeps an 'L' plus the
                            // text between the first and second 'L'.
                            if (dtFromXLs.Rows[Count]["F7"].ToString().Contains("+"))
                            {
                                xmlWriter.WriteAttributeString("NOI_DUNG", dtFromXLs.Rows[Count]["F7"].ToString().Split('+')[1]);
                            }
                            else if (dtFromXLs.Rows[Count]["F7"].ToString().Contains("-"))
                            {
                                xmlWriter.WriteAttributeString("NOI_DUNG", dtFromXLs.Rows[Count]["F7"].ToString().Split('-')[1]);
                            }
                            else if (dtFromXLs.Rows[Count]["F7"].ToString().Contains("Lương theo ngạch, bậc"))
                            {
                                xmlWriter.WriteAttributeString("NOI_DUNG", 'L' + dtFromXLs.Rows[Count]["F7"].ToString().Split('L')[1]);
                            }
                            else
                            {
                                xmlWriter.WriteAttributeString("NOI_DUNG", dtFromXLs.Rows[Count]["F7"].ToString());
                            }

                            // Amounts come from F10, F12, F15, F21, F24 and F26, with the
                            // separator removed.
                            xmlWriter.WriteAttributeString("VALUE1", dtFromXLs.Rows[Count]["F10"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE2", dtFromXLs.Rows[Count]["F12"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE3", dtFromXLs.Rows[Count]["F15"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE4", dtFromXLs.Rows[Count]["F21"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE5", dtFromXLs.Rows[Count]["F24"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteAttributeString("VALUE6", dtFromXLs.Rows[Count]["F26"].ToString().Replace(_dinhDangTien, ""));
                            xmlWriter.WriteEndElement();
                            i++;
                            Count++;
                        } while (!IsFinishReadingTable(dtFromXLs, Count + 1));
                        break;
                    }

                    #endregion


                }
                else if (frmRpViewer.MA_BIEU == "01_BCQT")
                {
                    #region C1
                    //row 0: caption
                    //row 1: report
                    //row 2-7: The header info
                    //row 8 + 9: grid fields names.
                    //row 10 - 34: Detail
                    //row 35, 36: Lists needs be removed!
                    //the data start from row 11

                    #region them cac cot
                    for (int i = dtFromXLs.Columns.Count - 1; i >= 0; i--)
                    {
                        // Scanning from the right lets RemoveAt drop a column without shifting
                        // those not yet visited; columns with rows 5, 6 and 7 all empty are
                        // removed.
                        if (string.IsNullOrEmpty(dtFromXLs.Rows[5][i].ToString()) && string.IsNullOrEmpty(dtFromXLs.Rows[6][i].ToString()) && string.IsNullOrEmpty(dtFromXLs.Rows[7][i].ToString()))
                        {
                            dtFromXLs.Columns.RemoveAt(i);
                        }
                    }
                    for (int i = dtFromXLs.Columns.Count - 1; i >= 0; i--)
                    {
                        // A column with empty row 7 between two columns numbered n and n + 1 in
                        // row 7 is folded into the next one, which takes its row-6 caption.
                        if (string.IsNullOrEmpty(dtFromXLs.Rows[7][i].ToString()) && Convert.ToInt32(dtFromXLs.Rows[7][i + 1].ToString()) == Convert.ToInt32(dtFromXLs.Rows[7][i - 1].ToString()) + 1)
                        {
                            dtFromXLs.Rows[6][i + 1] = dtFromXLs.Rows[6][i].ToString();
                            dtFromXLs.Columns.RemoveAt(i);
                        }
                    }

                    #endregion

                    for (int i = 8; i < dtFromXLs.Rows.Count; i++)
                    {
                        if (dtFromXLs.Rows.Count < 5)//loi ko xay ra
                        {
                            break;
                        }
                        xmlWriter.WriteStartElement("Item1");
                        // Rows from index 8 on each become an Item1 with STT, CHI_TIEU, CODE and
                        // TONG_SO from columns 0 to 3.
                        xmlWriter.WriteAttributeString("STT", dtFromXLs.Rows[i][0].ToString());
                        xmlWriter.WriteAttributeString("CHI_TIEU", dtFromXLs.Rows[i][1].ToString());
                        xmlWriter.WriteAttributeString("CODE", dtFromXLs.Rows[i][2].ToString());
                        xmlWriter.WriteAttributeString("TONG_SO", dtFromXLs.Rows[i][3].ToString().Replace(_dinhDangTien, ""));
                        // The last column is not visited by this loop.
                        for (int j = 4; j < dtFromXLs.Columns.Count - 1; j++)
                        {
                            // A column whose row-6 text matches the marker IsFinish01_BCQT also
                            // checks opens an Item2 with the row-5 caption and this column's
                            // value. The following columns become Item3 children until the next
                            // marker column or the last column.
                            if (dtFromXLs.Rows[6][j].ToString() == "TỔNG SỐ")
                            {
                                xmlWriter.WriteStartElement("Item2");
                                xmlWriter.WriteAttributeString("TEN_LOAI", dtFromXLs.Rows[5][j].ToString());
                                xmlWriter.WriteAttributeString("TONG_LOAI", dtFromXLs.Rows[i][j].ToString().Replace(_dinhDangTien, ""));
                                do
                                {
                                    // j is advanced inside the group, so the for loop's own j++
                                    // moves on to the next marker column.
                                    j++;
                                    xmlWriter.WriteStartElement("Item3");
                                    xmlWriter.WriteAttributeString("TEN_KHOAN", dtFromXLs.Rows[6][j].ToString());
                                    xmlWriter.WriteAttributeString("VALUE1", dtFromXLs.Rows[i][j].ToString().Replace(_dinhDangTien, ""));
                                    xmlWriter.WriteEndElement();
                                } while (IsFinish01_BCQT(dtFromXLs, j));
                                xmlWriter.WriteEndElement();
                            }
                        }
                        // Closes the Item1 opened for this row after all its groups.
                        xmlWriter.WriteEndElement();
                    }

                    #endregion
                }
                else
                {
                    // arrValue holds the name columns, the value columns and the column checked
                    // for section flags, each as a comma list such as "F1,F3".
                    string pValueOne = arrValue[0];
                    string pValueHi = arrValue[1];
                    string pCheckValue = arrValue[2];
                    // iCount numbers the sections, giving element names Item1, Item2 and so on.
                    int iCount = 1;
                    //ghi noi dung xml
                    for (int i = 0; i < dtFromXLs.Rows.Count; i++)
                    {
                        // A row whose check column equals a flag starts a section that runs to the
                        // row holding the next flag; the last flag's section runs to the first
                        // blank row. WriteXmlParent leaves i on the row with the next flag, so the
                        // following j of this same loop picks up the next section.
                        for (int j = 0; j < arrColumnsFlags.Length; j++)
                        {
                            if (j != arrColumnsFlags.Length - 1)
                            {
                                if (dtFromXLs.Rows[i][pCheckValue].ToString() == arrColumnsFlags[j]
                                    && !(dtFromXLs.Rows[i]["F3"].ToString() == "B" && frmRpViewer.MA_BIEU.ToLower().Trim().Equals("01_BCTCBS".ToLower().Trim())))
                                {
                                    WriteXmlParent(ref xmlWriter, GetItemValue("" + iCount, dtFromXLs, i, pValueOne), GetItemValue("", dtFromXLs, i, pValueHi), dtFromXLs, ref i, pCheckValue, arrColumnsFlags[j + 1], pValueOne, pValueHi);
                                    // Only sections that end at a next flag raise iCount.
                                    iCount++;
                                }
                            }
                            else if (dtFromXLs.Rows[i][pCheckValue].ToString() == arrColumnsFlags[arrColumnsFlags.Length - 1])
                            {
                                // The last flag's section runs to a blank row and shares the
                                // number of the section after the previous one.
                                WriteXmlParent(ref xmlWriter, GetItemValue("" + iCount, dtFromXLs, i, pValueOne), GetItemValue("", dtFromXLs, i, pValueHi), dtFromXLs, ref i, pCheckValue, "", pValueOne, pValueHi);
                            }


                        }
                    }
                }


            }

            catch (Exception ex)
            {
                // The writer is closed on error, so later writes on it fail.
                xmlWriter.Close();
                alert.showDialog("Hàm :ExportToXMLFromExcel ,Lỗi" + ex.ToString(), alertStyle.Alert);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tells the Item3 loop to go on: false on the last column or when the next column's row-6
        /// text is the marker, true otherwise.
        /// </summary>
        private static bool IsFinish01_BCQT(DataTable dt, int indexColum)
        {
            if (indexColum == dt.Columns.Count - 1)
            {
                return false;
            }
            if (dt.Rows[6][indexColum + 1].ToString() == "TỔNG SỐ")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one section: an element named arrName[0], e.g. "Item2", with attributes named by
        /// GetArrTenChiTieu for the other arrName entries and value1, value2 and so on for arrValue
        /// after its label is dropped. Child items "Item2_1", "Item2_2" and so on follow for each
        /// later row until the row whose columnFlag equals flagEnd, or, with flagEnd "", until a
        /// blank row or the end. indexRow is left on the row that ended the section.
        /// </summary>
        private static bool WriteXmlParent(ref XmlTextWriter xmlWriter, ArrayList arrName, ArrayList arrValue, DataTable dt, ref int indexRow, string columnFlag, string flagEnd, string colmnChiTieu, string columnValues)
        {
            try
            {
                xmlWriter.WriteStartElement(arrName[0].ToString());
                for (int i = 1; i < arrName.Count; i++)
                {
                    // Example: for 03_BCQT, name columns F1 and F6 become attributes CHI_TIEU and
                    // CODE.
                    xmlWriter.WriteAttributeString(GetArrTenChiTieu(frmRpViewer.MA_BIEU)[i - 1], arrName[i].ToString());
                }
                // The first entry is the "Item" label, already used as the element name.
                arrValue.RemoveAt(0);
                for (int i = 0; i < arrValue.Count; i++)
                {
                    xmlWriter.WriteAttributeString("value" + (i + 1), arrValue[i].ToString());
                }
                // Children start on the row after the section's flag row.
                indexRow++;
                if (indexRow < dt.Rows.Count)
                {
                    // If the very next row already carries the end flag, no children are written.
                    if (dt.Rows[indexRow][columnFlag].ToString() != flagEnd)
                    {
                        int index = 1;
                        if (flagEnd != "")
                        {
                            do
                            {
                                // The child's name carries the section number, e.g. section Item3
                                // gives Item3_1, Item3_2.
                                WriteXmlItem(ref xmlWriter, GetItemValue(arrName[0].ToString().Replace("Item", "") + "_" + index, dt, indexRow, colmnChiTieu), GetItemValue(arrName[0].ToString().Replace("Item", "") + "_" + index, dt, indexRow, columnValues));
                                indexRow++;
                                index++;
                            }
                            while (dt.Rows[indexRow][columnFlag].ToString() != flagEnd);
                        }
                        else
                        {
                            // The last section reads rows until IsFinishReadingTable reports a
                            // blank row or the end.
                            do
                            {
                                WriteXmlItem(ref xmlWriter, GetItemValue(arrName[0].ToString().Replace("Item", "") + "_" + index, dt, indexRow, colmnChiTieu), GetItemValue(arrName[0].ToString().Replace("Item", "") + "_" + index, dt, indexRow, columnValues));
                                indexRow++;
                                index++;
                            }
                            while (!IsFinishReadingTable(dt, indexRow));
                        }

                    }
                }

                xmlWriter.WriteEndElement();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a single element named arrName[0] with the same attribute naming as
        /// WriteXmlParent, removing the number separator from values. Returns false on any error.
        /// </summary>
        private static bool WriteXmlItem(ref XmlTextWriter xmlWriter, ArrayList arrName, ArrayList arrValue)
        {
            try
            {
                xmlWriter.WriteStartElement(arrName[0].ToString());

                for (int i = 1; i < arrName.Count; i++)
                {
                    xmlWriter.WriteAttributeString(GetArrTenChiTieu(frmRpViewer.MA_BIEU)[i - 1], arrName[i].ToString());
                }
                // The label entry is dropped so values number from value1.
                arrValue.RemoveAt(0);
                for (int i = 0; i < arrValue.Count; i++)
                {
                    xmlWriter.WriteAttributeString("value" + (i + 1), arrValue[i].ToString().Replace(_dinhDangTien, ""));
                }
                xmlWriter.WriteEndElement();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a list whose first entry is "Item" plus indexItem and whose others are the row's
        /// values in the listed columns; e.g. "2", row 5 and "F1,F3" give Item2, then F1 and F3 of
        /// row 5.
        /// </summary>
        private static ArrayList GetItemValue(string indexItem, DataTable dt, int row, string columns)
        {
            ArrayList arrValue = new ArrayList();
            arrValue.Add("Item" + indexItem);
            // Column names are not trimmed, so "F1, F3" would look up a column named " F3".
            foreach (string item in columns.Split(','))
            {
                arrValue.Add(dt.Rows[row][item].ToString());
            }
            return arrValue;
        }

        /// <summary>
        /// True when indexRow is past the last row or every column of that row is empty text;
        /// DBNull counts as empty.
        /// </summary>
        private static bool IsFinishReadingTable(DataTable dt, int indexRow)
        {
            if (indexRow > dt.Rows.Count - 1)
            {
                return true;
            }
            int index = 0;
            foreach (DataColumn col in dt.Columns)
            {
                if (string.IsNullOrEmpty(dt.Rows[indexRow][col.ColumnName].ToString()))
                {
                    index++;
                }
            }
            // All columns must be empty; a single filled cell keeps reading.
            if (index.Equals(dt.Columns.Count))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps report codes to XML root names, comparing case-insensitively after trimming; an
        /// unlisted code is returned as given.
        /// </summary>
        public static string GetRootName(string maBieu)
        {
            string rootName = "";
            rootName = maBieu;
            if (maBieu.ToLower().Trim().Equals("03_BCQT".ToLower().Trim()))
            {
                rootName = "M1A";
            }
            if (maBieu.ToLower().Trim().Equals("02_BCTC".ToLower().Trim()))
            {
                rootName = "M1B";
            }
            // The code here contains a space after the underscore and must be matched exactly so.
            if (maBieu.ToLower().Trim().Equals("05_ BCTC".ToLower().Trim()))
            {
                rootName = "M1B";
            }
            if (maBieu.ToLower().Trim().Equals("01_BCQT".ToLower().Trim()))
            {
                rootName = "M1C";
            }
            if (maBieu.ToLower().Trim().Equals("01-01_BCQT".ToLower().Trim()))
            {
                rootName = "F1";
            }
            return rootName;
        }

        /// <summary>
        /// Maps report codes to file names in the same way; an unlisted code is returned as given.
        /// </summary>
        public static string GetFileName(string maBieu)
        {
            string fileName = "";
            fileName = maBieu;
            if (maBieu.ToLower().Trim().Equals("03_BCQT".ToLower().Trim()))
            {
                fileName = "1A";
            }
            if (maBieu.ToLower().Trim().Equals("02_BCTC".ToLower().Trim()))
            {
                fileName = "1B";
            }
            if (maBieu.ToLower().Trim().Equals("05_ BCTC".ToLower().Trim()))
            {
                fileName = "1B";
            }
            if (maBieu.ToLower().Trim().Equals("01_BCQT".ToLower().Trim()))
            {
                fileName = "1C";
            }
            if (maBieu.ToLower().Trim().Equals("01-01_BCQT".ToLower().Trim()))
            {
                fileName = "F";
            }
            return fileName;
        }

        //1->2: số dự toán in lên dòng bắt đầu;3: số dự toán in lên
        private static string[] GetArrayValue(string maBieu)
        {
            // Three comma lists per report code: name columns, value columns and the flag column.
            // An unlisted code gives an empty array.
            string[] result = new string[0];
            if (maBieu.ToLower().Trim().Equals("03_BCQT".ToLower().Trim()))
            {
                result = new string[3] { "F1,F6", "F7", "F1" };
            }

            if (maBieu.ToLower().Trim().Equals("05_ BCTC".ToLower().Trim()))
            {
                result = new string[3] { "F1,F3,F5", "F6,F7,F8", "F1" };
            }
            // Several codes share one layout; the tests are separate, so a code listed twice would
            // take the last match.
            if (maBieu.ToLower().Trim().Equals("01_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("03b_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("01_BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("03b_BCTC".ToLower().Trim()))
            {
                result = new string[3] { "F1,F3,F8", "F11,F13,F17", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("02_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("02_BCTC".ToLower().Trim()))
            {
                result = new string[3] { "F1,F3,F8", "F11,F12,F16", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_2HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_2H".ToLower().Trim()))
            {
                result = new string[3] { "F1", "F6,F7", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_4HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_4H".ToLower().Trim()))
            {
                result = new string[3] { "F1", "F4,F5,F6", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_10HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_10H".ToLower().Trim()))
            {
                result = new string[3] { "F1", "F3,F4", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_3HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_3H".ToLower().Trim()))
            {
                result = new string[3] { "F1", "F4,F6,F9,F11,F13,F16,F19", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("B04-BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B04-BCTC".ToLower().Trim()))
            {
                result = new string[3] { "F1", "F4,F5", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("B06- 2HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06- 2H".ToLower().Trim()))
            {
                result = new string[3] { "F1", "F8,F11", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("01_BCTCBS".ToLower().Trim()))
            {
                result = new string[3] { "F1,F3,F5", "F6,F7,F10,F11,F12,F14,F15", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("01_BCTCBS2".ToLower().Trim()))
            {
                result = new string[3] { "F1,F4", "F12", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("1B_THQT_B02".ToLower().Trim()))
            {
                result = new string[3] { "F1,F3", "F8,F11,F14,F17", "F1" };
            }
            if (maBieu.ToLower().Trim().Equals("1b_THQT_B05".ToLower().Trim()))
            {
                result = new string[3] { "F1,F3", "F8,F11,F13,F16", "F1" };
            }
            return result;
        }

        /// <summary>
        /// Section flag values per report code, in the order sections appear; ExportToXMLFromExcel
        /// matches each flag against the flag column and ends a section at the next flag. An
        /// unlisted code gives an empty array, so no section is written.
        /// </summary>
        private static string[] GetArrColumnsFlags(string maBieu)
        {
            string[] result = new string[0];
            if (maBieu.ToLower().Trim().Equals("03_BCQT".ToLower().Trim()))
            {
                // Flags are compared with the cell text exactly, trailing spaces included.
                result = new string[3] { "2. Nguồn NSNN trong nước", "3. Nguồn viện trợ", "4. Nguồn vay nợ nước ngoài " };
            }
            if (maBieu.ToLower().Trim().Equals("02_BCTC".ToLower().Trim()))
            {
                result = new string[6] { "I", "II", "III", "IV", "V", "VI" };
            }
            if (maBieu.ToLower().Trim().Equals("05_ BCTC".ToLower().Trim()))
            {
                result = new string[3] { "I", "II", "III" };
            }
            if (maBieu.ToLower().Trim().Equals("01_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("01_BCTC".ToLower().Trim()))
            {
                result = new string[6] { "I", "II", "III", "IV", "V", "VI" };
            }
            if (maBieu.ToLower().Trim().Equals("02_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("03b_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("03b_BCTC".ToLower().Trim()))
            {
                result = new string[7] { "I", "II", "III", "IV", "V", "VI", "VII" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_2HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_2H".ToLower().Trim()))
            {
                result = new string[3] { "1. Tiền", "2. Các khoản phải thu khác", "3. Hàng tồn kho" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_4HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_4H".ToLower().Trim()))
            {
                result = new string[6] { "Nguyên giá", "Số dư đầu năm", "Tăng trong năm", "Giảm trong năm", "Giá trị hao mòn, khấu hao lũy kế", "Giá trị còn lại cuối năm" };
            }
            if (maBieu.ToLower().Trim().Equals("B06_10H".ToLower().Trim()))
            {
                result = new string[10] { "5. Xây dựng cơ bản dở dang", "6. Tài sản khác", "7. Phải trả nợ vay", "8. Tạm thu ", "9. Các quỹ đặc thù", "10. Các khoản nhận trước chưa ghi thu", "11. Nợ phải trả khác", "12. Nguồn vốn kinh doanh", "13. Các quỹ", "14. Tài sản thuần khác " };
            }
            if (maBieu.ToLower().Trim().Equals("B06_3HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_3H".ToLower().Trim()))
            {
                result = new string[4] { "Số dư đầu năm ", "Tăng vốn trong năm ", "Giảm vốn trong năm", "Số dư cuối năm " };
            }
            if (maBieu.ToLower().Trim().Equals("B04-BCTC".ToLower().Trim()))
            {
                result = new string[7] { "1. Hoạt động hành chính, sự nghiệp", "2. Hoạt động sản xuất kinh doanh, dịch vụ", "3. Hoạt động tài chính", "4. Hoạt động khác", "5. Chi phí thuế thu nhập doanh nghiệp", "6. Phân phối cho các quỹ ", "7. Sử dụng kinh phí tiết kiệm của đơn vị hành chính" };
            }
            if (maBieu.ToLower().Trim().Equals("B06- 2HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06- 2H".ToLower().Trim()))
            {
                result = new string[1] { "1. Các giao dịch không bằng tiền trong kỳ ảnh hưởng đến báo cáo lưu chuyển tiền tệ: " };
            }
            if (maBieu.ToLower().Trim().Equals("01_BCTCBS".ToLower().Trim()))
            {
                result = new string[7] { "A", "I", "II", "III", "IV", "B", "C" };
            }
            if (maBieu.ToLower().Trim().Equals("01_BCTCBS2".ToLower().Trim()))
            {
                result = new string[6] { "1", "2", "3", "4", "5", "6" };
            }
            if (maBieu.ToLower().Trim().Equals("1b_THQT_B05".ToLower().Trim()))
            {
                result = new string[3] { "I", "II", "III" };
            }
            return result;
        }

        /// <summary>
        /// Attribute names for the name columns, in the order of GetArrayValue's first list; e.g.
        /// 03_BCQT names F1 and F6 as CHI_TIEU and CODE. An unlisted code gives an empty array.
        /// </summary>
        private static string[] GetArrTenChiTieu(string maBieu)
        {
            string[] result = new string[0];
            // The first matching branch wins, since these tests are chained with else.
            if (maBieu.ToLower().Trim().Equals("03_BCQT".ToLower().Trim()))
            {
                result = new string[2] { "CHI_TIEU", "CODE" };
            }
            else if (maBieu.ToLower().Trim().Equals("02_BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("01_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("02_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("03b_BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("1b_THQT_B05".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("05_ BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("05_BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("01_BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("02_BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("03b_BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("01_BCTCBS".ToLower().Trim()))
            {
                result = new string[3] { "CHI_TIEU", "NOI_DUNG", "CODE" };
            }
            else if (maBieu.ToLower().Trim().Equals("01_BCTCBS2".ToLower().Trim()))
            {
                result = new string[2] { "CHI_TIEU", "NOI_DUNG" };
            }
            else if (maBieu.ToLower().Trim().Equals("B06_2HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_4HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_10HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_3HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B04-BCTCTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06- 2HTH".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_2H".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_4H".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_10H".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06_3H".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B04-BCTC".ToLower().Trim()) || maBieu.ToLower().Trim().Equals("B06- 2H".ToLower().Trim()))
            {
                result = new string[1] { "CHI_TIEU" };
            }
            return result;
        }
        #endregion
    }
}
