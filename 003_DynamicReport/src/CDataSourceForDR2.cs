/*
 * Answers prefix-based account-code checks and remaps indicator codes in a report table.
 * Comma-separated account prefixes are read through m_getData. The remapping pairs each top-level
 * tree node with the table column at the same position. Codes are looked up in the shared
 * dtDM_NTSCD3262 table.
 */
namespace DynamicReport
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class CDataSourceForDR
    {
        /// <summary>
        /// Returns true when matk starts with any prefix in the DEFAULT_DSTKCN setting; empty
        /// entries are dropped, so "A,,B" yields two prefixes.
        /// </summary>
        private bool Istaikhoancongno(string matk)
        {
            bool flag = false;
            string[] strArray = this.m_getData.GetMaNgamDinh("DEFAULT_DSTKCN").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < strArray.Length; i++)
            {
                if (matk.StartsWith(strArray[i].ToString()))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        private bool Istaikhoanlaygiatrikhongam(string matk)
        {
            bool flag = false;
            // For report code 03b_BCTC the prefix list is never read and the result is false.
            if (frmRpViewer.MA_BIEU == "03b_BCTC")
            {
                return false;
            }
            string[] strArray = this.m_getData.GetMaNgamDinh("DEFAULT_DSTKGIATRI_DUONG").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < strArray.Length; i++)
            {
                if (matk.StartsWith(strArray[i].ToString()))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary> Hàm chuyển đổi bảng Danh mục chỉ tiêu BCTC thông tư 200 về thông tư 32 </summary>
        /// <param name="tvGroup"></param>
        /// <param name="dtChild"></param>
        public static void convertDM_NTSCD62_32(TreeView tvGroup, DataTable dtChild)
        {
            // Node j is paired with column j, so the tree needs no more nodes than the table has
            // columns, and each node needs a child.
            for (int j = 0; j < tvGroup.Nodes.Count; j++)
            {
                string strFieldCol = tvGroup.Nodes[j].Name;
                string strFieldChild = tvGroup.Nodes[j].Nodes[0].Text;
                // A column is rewritten only when its name at position j equals the child node's
                // text.
                if (dtChild.Columns[j].ColumnName == strFieldChild)
                {
                    for (int i = 0; i < dtChild.Rows.Count; i++)
                    {
                        string valueChild = dtChild.Rows[i][strFieldChild].ToString();
                        // DefaultView is shared, so its RowFilter is replaced on every row and
                        // stays set after the loop.
                        DataView dv_NTSCD = dtDM_NTSCD3262.DefaultView;
                        // Single quotes are doubled so a code like O'K stays a valid filter
                        // literal.
                        dv_NTSCD.RowFilter = "MA_NTSCD='" + valueChild.Replace("'", "''") + "'";
                        if (dv_NTSCD.Count > 0)
                        { //Nếu tìm thấy trong danh mục nguồn thì đặt chỉ tiêu mới theo chỉ tiêu trong danh mục nguồn
                            dtChild.Rows[i][strFieldChild] = dv_NTSCD[0]["MA_NTSCD1"].ToString();
                        }
                    }
                }
            }
        }
    }
}
