/*
 * Implements the catalog lookup and the period and setup helpers of the total-report form.
 * btnSearch reads the catalog code in the current dgr row and turns it into a table and two column
 * names. It then builds a PostgreSQL query, or for account-linked DTPN, DTTH and LQ2 catalogs
 * calls the matching ByMA_TK helper, and opens a checkbox frmSearch2 preloaded with the row's
 * comma-separated value. frm_SelectedIDs writes the chosen codes back into that row. The three
 * ByMA_TK helpers share one two-query scheme and return null on no match, so the caller falls back
 * to the plain query. The other methods map a stored date range onto the period combo boxes, open
 * the report designer, and fill the automatic-account tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Collections;
using System.Drawing;

using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;


namespace DynamicReport
{
    public partial class frmTotalReport : DynamicReport.frmDReport_Parent
    {
        #region Private methods
        /// <summary>
        /// Opens the lookup for the catalog named in the current dgr row. The selected codes live
        /// in column 1 of that row, and column 0 is restyled once something is chosen. Results come
        /// back through frm_SelectedIDs, which is subscribed before the modal ShowDialog call.
        /// </summary>
        private void btnSearch()
        {
            //Mã danh mục
            string strMa_DM_Selected = dgr[2, dgr.CurrentCell.RowIndex].Value.ToString();
            //điều kiện fillter dữ liệu
            string strCondition = "";

            // In the CCDC subsystem, the goods, material-group and material-type selections are
            // read from the tool catalogs DM_CCDC, DM_NCCDC and DM_LCCDC. In LUONG, DM_NCBO is
            // read from DM_CBO with a SPLITS filter.
            if (strMa_DM_Selected == "DM_HHOA" && PHANHE_KT == "CCDC")
            {
                strMa_DM_Selected = "DM_CCDC";
            }
            else if (strMa_DM_Selected == "DM_NVTU" && PHANHE_KT == "CCDC")
            {
                strMa_DM_Selected = "DM_NCCDC";
            }
            else if (strMa_DM_Selected == "DM_LVTU" && PHANHE_KT == "CCDC")
            {
                strMa_DM_Selected = "DM_LCCDC";
            }
            else if (strMa_DM_Selected == "DM_NCBO" && PHANHE_KT == "LUONG")
            {
                strMa_DM_Selected = "DM_CBO";
                // This filter only takes effect through the MA_CBO case, which aliases the columns
                // as MA_NCBO/TEN_NCBO. The headers and selected values then follow those aliased
                // names.
                strCondition += "  \"SPLITS\"=true ";
            }

            // Swaps the two-letter prefix for MA and TEN: "DM_HHOA" gives "MA_HHOA" and
            // "TEN_HHOA", and "TSCD" gives "MACD" and "TENCD". A code shorter than two characters
            // throws on Substring.
            string fieldID = "MA" + strMa_DM_Selected.Substring(2);
            string fieldName = "TEN" + strMa_DM_Selected.Substring(2);

            // These two codes get a not-a-catalog message and no query is run; the early return
            // also skips the dialog.
            if (strMa_DM_Selected.Equals("HDON_NX") || strMa_DM_Selected.Equals("CTU_NXHH"))
            {
                alert.showDialog("Không phải danh mục", alertStyle.Message);
                return;
            }
            //Kiểm tra mã danh mục có trùng bảng danh mục hay không
            //Những trường hợp tên đặt không giống
            if (strMa_DM_Selected.Equals("USERS"))
            {
                fieldID = "USER_NAME";
                fieldName = "ADDRESS";
            }
            if (strMa_DM_Selected.Equals("DONVI"))
            {
                fieldID = "MA_DONVI";
                fieldName = "EMAIL";
            }
            string sql = "";
            // Most cases select the key and name columns from the table. Some filter on the row's
            // MA_LQUAN value. Others rename fieldID and fieldName when the table stores its
            // columns under other names. Whatever fieldID and fieldName hold after the switch
            // become the header keys, the width keys and the id and name columns handed to
            // frmSearch2.
            switch (fieldID)
            {
                // LOAI lists the rows with no MA_LOAI (the top level), and KHOAN lists the rows
                // that have one. Any other MA_LQUAN leaves sql empty.
                case "MA_LOAIKHOAN":
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("LOAI"))//Nếu liên quan là LOẠI
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"MA_LOAI\" ='' or \"MA_LOAI\" is null ";
                    }
                    else if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("KHOAN"))//Nếu liên quan là KHOẢN
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"MA_LOAI\" <> '' and \"MA_LOAI\" is not null";
                    }
                    break;
                // MUC lists the rows without a PARENT, and TIEUMUC lists the rows that have one.
                // As in the case above, an unmatched MA_LQUAN leaves sql empty.
                case "MA_KMCP":
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("MUC"))//Nếu liên quan là MỤC
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"PARENT\" ='' or \"PARENT\" is null ";
                    }
                    else if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("TIEUMUC"))//Nếu liên quan là TIỂU MỤC
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"PARENT\" <> '' and \"PARENT\" is not null";
                    }
                    break;
                // NVON lists rows with SPLITS false, while NNVON and NNVON2 both list rows with
                // SPLITS true.
                case "MA_NVON":
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NVON"))
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = FALSE ";
                    }
                    else if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NNVON"))
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = TRUE ";
                    }
                    else if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NNVON2"))
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = TRUE ";
                    }
                    break;
                // NDTPN selects SPLITS rows and anything else selects non-SPLITS rows; MA_DTTH and
                // MA_LQ2 below follow the same rule. This query is only the fallback when the
                // account-based helper isn't used or returns null.
                case "MA_DTPN":
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NDTPN"))
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = TRUE ";
                    }
                    else
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = FALSE ";
                    }
                    break;
                case "MA_DTTH":
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NDTTH"))
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = TRUE ";
                    }
                    else
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = FALSE ";
                    }
                    break;
                case "MA_LQ2":
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NLQ2"))
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = TRUE ";
                    }
                    else
                    {
                        sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected
                            + "\" where \"SPLITS\" = FALSE ";
                    }
                    break;
                // The selected table keeps its code and name in MA_VTU and TEN_VTU, so the fields
                // are renamed before building the query. That keeps the headers and the frmSearch2
                // columns matched to real result columns.
                case "MA_HHOA":
                    fieldID = "MA_VTU";
                    fieldName = "TEN_VTU";
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    break;
                // Reads MA_CTU and TEN_CTU, keeping only rows with ENABLED true, while fieldID
                // stays MA_CTUKT.
                case "MA_CTUKT":
                    sql = "select \"MA_CTU\", \"TEN_CTU\" from \"DM_CTUKT\" where \"ENABLED\" = true ";
                    break;
                // Reached by any four-letter code ending in CD, such as TSCD; it lists SO_THE and
                // TEN_TSCD from TSCD.
                case "MACD": sql = "select \"SO_THE\", \"TEN_TSCD\" from \"TSCD\" ";
                    break;
                case "MA_CCDC":
                    fieldID = "MA_VTU";
                    fieldName = "TEN_VTU";
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    break;
                case "MA_NCCDC":
                    fieldID = "MA_NVTU";
                    fieldName = "TEN_NVTU";
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    break;
                case "USERS":
                    fieldID = "USER_NAME";
                    fieldName = "ADDRESS";
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    break;
                case "MA_LCCDC":
                    fieldID = "MA_LVTU";
                    fieldName = "TEN_LVTU";
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    break;
                // The query text is built with the real column names first. fieldID and fieldName
                // are switched to the aliases only afterwards, because the select still needs the
                // originals.
                case "MA_CBO":
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    if (strCondition.ToString().Trim().Length > 0)
                    {
                        sql = "select \"" + fieldID + "\" as \"MA_NCBO\", \"" + fieldName + "\" as \"TEN_NCBO\" from \"" + strMa_DM_Selected + "\" where  " + strCondition;
                        fieldID = "MA_NCBO";
                        fieldName = "TEN_NCBO";
                    }
                    break;
                // Joins DONVI with DM_DB on MA_DONVI and excludes the two named databases. The
                // result column is aliased EMAIL to match fieldName.
                case "MA_DONVI":
                    sql = "select \"DONVI\".\"" + fieldID + "\", case when (\"DONVI\".\"EMAIL\" != null or \"DONVI\".\"EMAIL\" != '') then \"DONVI\".\"EMAIL\" else \"DONVI\".\"TEN_DONVI\" end as \"EMAIL\" from \"" + strMa_DM_Selected + "\", \"DM_DB\" where \"DONVI\".\"MA_DONVI\" = \"DM_DB\".\"MA_DONVI\" and \"TEN_DB\" not in('IFS2008','THBCQTTC2018' )";
                    break;
                default:
                    sql = "select \"" + fieldID + "\", \"" + fieldName + "\" from \"" + strMa_DM_Selected + "\"";
                    break;
            }

            DataTable datatableResult = null;
            // For the account-linked catalogs, the grid's first row is consulted. When row 0 is
            // tied to DM_TK and has a MA_VALUE, its account codes restrict the list.
            if (fieldID.Equals("MA_DTPN") || fieldID.Equals("MA_DTTH") || fieldID.Equals("MA_LQ2"))
            {
                // MA_LQUAN of the current row chooses parent-level (NDTPN) or child-level (DTPN)
                // entries in the helper.
                if (fieldID.Equals("MA_DTPN") && dgr["DM_LQUAN", 0].Value.ToString().Equals("DM_TK") && dgr["MA_VALUE", 0].Value != null)
                {
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NDTPN"))
                    {
                        datatableResult = getDatatableDTPN_ByMA_TK(dgr["MA_VALUE", 0].Value.ToString(), "NDTPN");
                    }
                    else
                    {
                        datatableResult = getDatatableDTPN_ByMA_TK(dgr["MA_VALUE", 0].Value.ToString(), "DTPN");
                    }
                }
                if (fieldID.Equals("MA_DTTH") && dgr["DM_LQUAN", 0].Value.ToString().Equals("DM_TK") && dgr["MA_VALUE", 0].Value != null)
                {
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NDTTH"))
                    {
                        datatableResult = getDatatableDTTH_ByMA_TK(dgr["MA_VALUE", 0].Value.ToString(), "NDTTH");
                    }
                    else
                    {
                        datatableResult = getDatatableDTTH_ByMA_TK(dgr["MA_VALUE", 0].Value.ToString(), "DTTH");
                    }
                }
                if (fieldID.Equals("MA_LQ2") && dgr["DM_LQUAN", 0].Value.ToString().Equals("DM_TK") && dgr["MA_VALUE", 0].Value != null)
                {
                    if (dgr["MA_LQUAN", dgr.CurrentCell.RowIndex].Value.ToString().Equals("NLQ2"))
                    {
                        datatableResult = getDatatableLQ2_ByMA_TK(dgr["MA_VALUE", 0].Value.ToString(), "NLQ2");
                    }
                    else
                    {
                        datatableResult = getDatatableLQ2_ByMA_TK(dgr["MA_VALUE", 0].Value.ToString(), "LQ2");
                    }
                }
                // Each helper returns null when the accounts match nothing, so the plain query
                // built in the switch is used instead.
                if (datatableResult == null)
                {
                    datatableResult = supportDR.m_getData.GetDataTableBySql(sql);
                }
            }
            else
                if (fieldID.Equals("MA_DONVI"))
                {
                    // DONVI and DM_DB are read through a separate CGetData on the system
                    // connection string, not through supportDR.m_getData.
                    CGetData getData = new CGetData(frmParent.m_strConDBSYS);
                    datatableResult = getData.GetDataTableBySql(sql);
                }
                else
                {
                    datatableResult = supportDR.m_getData.GetDataTableBySql(sql);
                }


            // The field names are looked up in the parent's shared Vietnamese header table. A
            // missing key is added to that shared table with the field name as its own text, so
            // later lookups find it. An empty header text falls back to the field name.
            Hashtable headerName = new Hashtable();
            if (!frmParent.m_htHeaderDgr_vi.ContainsKey(fieldID))
            {
                frmParent.m_htHeaderDgr_vi.Add(fieldID, fieldID);
            }
            if (frmParent.m_htHeaderDgr_vi[fieldID].ToString() != "")
            {
                headerName.Add(fieldID, frmParent.m_htHeaderDgr_vi[fieldID].ToString());
            }
            else
            {
                headerName.Add(fieldID, fieldID);
            }
            if (!frmParent.m_htHeaderDgr_vi.ContainsKey(fieldName))
            {
                frmParent.m_htHeaderDgr_vi.Add(fieldName, fieldName);
            }
            if (frmParent.m_htHeaderDgr_vi[fieldName].ToString() != "")
            {
                headerName.Add(fieldName, frmParent.m_htHeaderDgr_vi[fieldName].ToString());
            }
            else
            {
                headerName.Add(fieldName, fieldName);
            }
            // Code column 100 wide and name column 250 wide, keyed by the same names as the
            // headers.
            Hashtable columnWidth = new Hashtable();
            columnWidth.Add(fieldID, 100);
            columnWidth.Add(fieldName, 250);
            frmSearch2 frm = new frmSearch2(datatableResult, headerName, columnWidth, fieldID.ToString(), fieldName.ToString());
            String MA_VALUE = "";
            // Pre-checks the values already stored in column 1. For example, "A1,B2" splits into
            // "A1" and "B2", and the parts are not trimmed.
            if (dgr[1, dgr.CurrentCell.RowIndex].Value != null)
            {
                MA_VALUE = dgr[1, dgr.CurrentCell.RowIndex].Value.ToString();
            }
            if (!MA_VALUE.Equals(""))
            {
                ArrayList arrTemp = new ArrayList();
                if (MA_VALUE.Contains(","))
                {
                    arrTemp.AddRange(MA_VALUE.Split(','));
                }
                else
                {
                    arrTemp.Add(MA_VALUE);
                }
                frm.SetCheckedValue(arrTemp);
            }
            // Checkbox mode lets several codes be chosen at once. frm_SelectedIDs receives the
            // final list when the dialog reports its selection.
            frm.m_blShowCheckbox = true;
            frm.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
            frm.ShowDialog();
        }

        /// <summary>
        /// Writes the codes chosen in frmSearch2 into column 1 of the current row in upper case.
        /// Column 0 gets the form's bold style when the written value is non-empty. An empty list
        /// reverts column 0's font to regular and clears column 1.
        /// </summary>
        void frm_SelectedIDs(ArrayList SelectedIDs)
        {
            style = new DataGridViewCellStyle();
            style.Font = new Font(dgr.Font.Name, 8, FontStyle.Bold);
            if (SelectedIDs.Count == 1)
            {
                // A single blank ID writes an empty value and leaves the style unchanged.
                dgr[1, dgr.CurrentRow.Index].Value = SelectedIDs[0].ToString().ToUpper();
                if (!SelectedIDs[0].ToString().Equals(""))
                {
                    dgr[0, dgr.CurrentRow.Index].Style = style;
                }
            }
            else
                if (SelectedIDs.Count > 1)
                {
                    // Joins with commas and then drops the trailing one: ["a","b"] becomes "a,b,"
                    // and then "A,B".
                    string strTemp = "";
                    for (int i = 0; i < SelectedIDs.Count; i++)
                    {
                        strTemp = strTemp + SelectedIDs[i].ToString() + ",";
                    }

                    if (strTemp.EndsWith(","))
                    {
                        strTemp = strTemp.Remove(strTemp.Length - 1);
                    }
                    dgr[1, dgr.CurrentRow.Index].Value = strTemp.ToUpper();
                    if (!strTemp.Equals(""))
                    {
                        dgr[0, dgr.CurrentRow.Index].Style = style;
                    }
                }
                else
                {
                    // This changes the font of the cell's existing style object instead of
                    // assigning the shared bold style.
                    dgr[0, dgr.CurrentRow.Index].Style.Font = new Font(dgr.Font.Name, 8, FontStyle.Regular);
                    dgr[1, dgr.CurrentRow.Index].Value = "";
                }
        }

        /// <summary>
        /// Finds DM_DTTH entries whose MATK_LQ list mentions any of the comma-separated account
        /// codes. It then widens the result to the children of matching top-level entries and keeps
        /// only parent-level rows (NDTTH) or child-level rows (anything else). It returns null for
        /// an empty input, no matches, or an empty final result, so btnSearch can fall back.
        /// </summary>
        private DataTable getDatatableDTTH_ByMA_TK(string strMA_TK, string isParent)
        {
            if (!strMA_TK.Equals(""))
            {

                string[] arrMA_TK = strMA_TK.Split(',');
                string strPattern = "";
                foreach (string strItem in arrMA_TK)
                {
                    string strItemPattern = strItem.Trim();
                    // Each code must match a whole element of the comma-separated MATK_LQ: the
                    // only element, the first, a middle one or the last. A code of three or more
                    // characters also matches its first three characters. For example, "1111"
                    // matches "1111,331" and "331,111", while "33" only matches the element "33".
                    if (strItemPattern.Length < 3)
                    {
                        strItemPattern = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", strItemPattern);
                    }
                    else
                    {
                        strItemPattern = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", strItemPattern, strItemPattern.Substring(0, 3));
                    }
                    // The per-code patterns are OR-ed together with "|" into one regex.
                    strPattern += strPattern.Equals("") ? strItemPattern : "|" + strItemPattern;
                }
                DataTable dtResult = new DataTable();
                // ~ is PostgreSQL's case-sensitive regex match. Quotes in the pattern are doubled
                // on the next line so that it stays inside the string literal.
                string sql = @"SELECT ""MA_DTTH"", ""MATK_LQ"", ""PARENT"" FROM ""DM_DTTH"" WHERE ""MATK_LQ"" ~'{0}' ORDER BY ""MA_DTTH""";
                sql = string.Format(sql, strPattern.Replace("'", "''"));
                dtResult = supportDR.m_getData.GetDataTableBySql(sql);
                string strMA_DTTH = "";
                string strParentMA_DTTH = "";
                // Collects every matching code as an exact anchored alternative. Top-level rows
                // (empty PARENT) also add a prefix pattern. For example, row A01 adds ^A01$ and
                // ^A01\d*$, and the latter matches a PARENT of A01 or A0101.
                foreach (DataRow dr in dtResult.Rows)
                {
                    strMA_DTTH += !strMA_DTTH.Equals("") ? string.Format(@"|^{0}$", dr["MA_DTTH"].ToString()) : string.Format(@"^{0}$", dr["MA_DTTH"].ToString());
                    if (dr["PARENT"].ToString().Equals(""))
                    {
                        strParentMA_DTTH += !strParentMA_DTTH.Equals("") ? string.Format(@"|^{0}\d*$", dr["MA_DTTH"].ToString()) : string.Format(@"^{0}\d*$", dr["MA_DTTH"].ToString());
                    }
                }
                // No row referenced the accounts, so there is nothing to list.
                if (!strMA_DTTH.Equals(""))
                {
                    // NDTTH keeps rows with an empty or null PARENT; any other value keeps rows
                    // with a non-empty PARENT.
                    if (isParent.Equals("NDTTH"))
                    {
                        sql = @"SELECT ""MA_DTTH"", ""TEN_DTTH"" FROM ""DM_DTTH"" WHERE ({0} {1}) AND (""PARENT"" ~'^$' OR ""PARENT"" IS NULL) ORDER BY ""MA_DTTH""";
                    }
                    else
                    {
                        sql = @"SELECT ""MA_DTTH"", ""TEN_DTTH"" FROM ""DM_DTTH"" WHERE ({0} {1}) AND (""PARENT"" is not null and ""PARENT""<>'')  ORDER BY ""MA_DTTH""";
                    }
                    strMA_DTTH = string.Format(@"""MA_DTTH"" ~'{0}'", strMA_DTTH);
                    if (!strParentMA_DTTH.Equals(""))
                    {
                        strParentMA_DTTH = string.Format(@"OR ""PARENT"" ~'{0}'", strParentMA_DTTH);
                    }
                    // The filled WHERE reads, for example, ("MA_DTTH" ~'^A01$|^A0101$' OR "PARENT"
                    // ~'^A01\d*$'). When no top-level row was found, {1} becomes empty and only
                    // the code test remains.
                    sql = string.Format(sql, strMA_DTTH, strParentMA_DTTH);
                    dtResult = supportDR.m_getData.GetDataTableBySql(sql);
                    if (dtResult.Rows.Count > 0)
                    {                        
                        return dtResult;
                    }
                    return null;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same two-query scheme as getDatatableDTTH_ByMA_TK, applied to DM_LQ2, with NLQ2
        /// selecting the parent level.
        /// </summary>
        private DataTable getDatatableLQ2_ByMA_TK(string strMA_TK, string isParent)
        {
            if (!strMA_TK.Equals(""))
            {

                string[] arrMA_TK = strMA_TK.Split(',');
                string strPattern = "";
                foreach (string strItem in arrMA_TK)
                {
                    string strItemPattern = strItem.Trim();
                    if (strItemPattern.Length < 3)
                    {
                        strItemPattern = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", strItemPattern);
                    }
                    else
                    {
                        strItemPattern = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", strItemPattern, strItemPattern.Substring(0, 3));
                    }
                    strPattern += strPattern.Equals("") ? strItemPattern : "|" + strItemPattern;
                }
                DataTable dtResult = new DataTable();
                string sql = @"SELECT ""MA_LQ2"", ""MATK_LQ"", ""PARENT"" FROM ""DM_LQ2"" WHERE ""MATK_LQ"" ~'{0}' ORDER BY ""MA_LQ2""";
                sql = string.Format(sql, strPattern.Replace("'", "''"));
                dtResult = supportDR.m_getData.GetDataTableBySql(sql);
                string strMA_LQ2 = "";
                string strParentMA_LQ2 = "";
                foreach (DataRow dr in dtResult.Rows)
                {
                    strMA_LQ2 += !strMA_LQ2.Equals("") ? string.Format(@"|^{0}$", dr["MA_LQ2"].ToString()) : string.Format(@"^{0}$", dr["MA_LQ2"].ToString());
                    if (dr["PARENT"].ToString().Equals(""))
                    {
                        strParentMA_LQ2 += !strParentMA_LQ2.Equals("") ? string.Format(@"|^{0}\d*$", dr["MA_LQ2"].ToString()) : string.Format(@"^{0}\d*$", dr["MA_LQ2"].ToString());
                    }
                }
                if (!strMA_LQ2.Equals(""))
                {
                    if (isParent.Equals("NLQ2"))
                    {
                        sql = @"SELECT ""MA_LQ2"", ""TEN_LQ2"" FROM ""DM_LQ2"" WHERE ({0} {1}) AND (""PARENT"" ~'^$' OR ""PARENT"" IS NULL) ORDER BY ""MA_LQ2""";
                    }
                    else
                    {
                        // The child level here is tested as PARENT matching ^.+$, which keeps only
                        // non-empty, non-null parents.
                        sql = @"SELECT ""MA_LQ2"", ""TEN_LQ2"" FROM ""DM_LQ2"" WHERE ({0} {1}) AND ""PARENT"" ~'^.+$' ORDER BY ""MA_LQ2""";
                    }
                    strMA_LQ2 = string.Format(@"""MA_LQ2"" ~'{0}'", strMA_LQ2);
                    if (!strParentMA_LQ2.Equals(""))
                    {
                        strParentMA_LQ2 = string.Format(@"OR ""PARENT"" ~'{0}'", strParentMA_LQ2);
                    }
                    sql = string.Format(sql, strMA_LQ2, strParentMA_LQ2);
                    dtResult = supportDR.m_getData.GetDataTableBySql(sql);
                    if (dtResult.Rows.Count > 0)
                    {                        
                        return dtResult;
                    }
                    return null;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same two-query scheme as getDatatableDTTH_ByMA_TK, applied to DM_DTPN, with NDTPN
        /// selecting the parent level.
        /// </summary>
        private DataTable getDatatableDTPN_ByMA_TK(string strMA_TK, string isParent)
        {
            if (!strMA_TK.Equals(""))
            {

                string[] arrMA_TK = strMA_TK.Split(',');
                string strPattern = "";
                foreach (string strItem in arrMA_TK)
                {
                    string strItemPattern = strItem.Trim();
                    if (strItemPattern.Length < 3)
                    {
                        strItemPattern = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", strItemPattern);
                    }
                    else
                    {
                        strItemPattern = string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", strItemPattern, strItemPattern.Substring(0, 3));
                    }
                    strPattern += strPattern.Equals("") ? strItemPattern : "|" + strItemPattern;
                }
                DataTable dtResult = new DataTable();
                string sql = @"SELECT ""MA_DTPN"", ""MATK_LQ"", ""PARENT"" FROM ""DM_DTPN"" WHERE ""MATK_LQ"" ~'{0}' ORDER BY ""MA_DTPN""";
                sql = string.Format(sql, strPattern.Replace("'", "''"));
                dtResult = supportDR.m_getData.GetDataTableBySql(sql);
                string strMA_DTPN = "";
                string strParentMA_DTPN = "";
                foreach (DataRow dr in dtResult.Rows)
                {
                    strMA_DTPN += !strMA_DTPN.Equals("") ? string.Format(@"|^{0}$", dr["MA_DTPN"].ToString()) : string.Format(@"^{0}$", dr["MA_DTPN"].ToString());
                    if (dr["PARENT"].ToString().Equals(""))
                    {
                        strParentMA_DTPN += !strParentMA_DTPN.Equals("") ? string.Format(@"|^{0}\d*$", dr["MA_DTPN"].ToString()) : string.Format(@"^{0}\d*$", dr["MA_DTPN"].ToString());
                    }
                }
                if (!strMA_DTPN.Equals(""))
                {
                    if (isParent.Equals("NDTPN"))
                    {
                        sql = @"SELECT ""MA_DTPN"", ""TEN_DTPN"" FROM ""DM_DTPN"" WHERE ({0} {1}) AND (""PARENT"" ~'^$' OR ""PARENT"" IS NULL) ORDER BY ""MA_DTPN""";
                    }
                    else
                    {
                        sql = @"SELECT ""MA_DTPN"", ""TEN_DTPN"" FROM ""DM_DTPN"" WHERE ({0} {1}) AND (""PARENT"" is not null and ""PARENT""<>'') ORDER BY ""MA_DTPN""";
                    }
                    strMA_DTPN = string.Format(@"""MA_DTPN"" ~'{0}'", strMA_DTPN);
                    if (!strParentMA_DTPN.Equals(""))
                    {
                        strParentMA_DTPN = string.Format(@"OR ""PARENT"" ~'{0}'", strParentMA_DTPN);
                    }
                    sql = string.Format(sql, strMA_DTPN, strParentMA_DTPN);
                    dtResult = supportDR.m_getData.GetDataTableBySql(sql);
                    if (dtResult.Rows.Count > 0)
                    {                        
                        return dtResult;
                    }
                    return null;
                }
                return null;
            }
            return null;
        }
        /// <summary>
        /// Picks the CHOICE1 item whose period equals the range stored in DateFirstFromDateBase and
        /// DateLastFromDateBase. After each selection it compares DateFirst and DateLast with that
        /// range. It falls back to index 0 when no item matches.
        /// </summary>
        private void selectCbbfromDate()
        {
            // Index 0 is skipped because it is also the fallback set at the end.
            for (int i = 1; i < cbbDM_BACAO__CHOICE1.Items.Count; i++)
            {
                cbbDM_BACAO__CHOICE1.SelectedIndex = i;
                if (DateFirst.CompareTo(DateFirstFromDateBase) == 0 && DateLast.CompareTo(DateLastFromDateBase) == 0)//Nếu bằng nhau thì break
                {
                    return;
                }
                else
                    if (Convert.ToDateTime(DateFirstFromDateBase).Day.ToString().Equals("1"))
                    {
                        if (Convert.ToDateTime(DateFirstFromDateBase).Month.ToString().Equals("1"))
                        {
                            if (Convert.ToDateTime(DateLastFromDateBase).Day.ToString().Equals("31"))
                            {
                                if (Convert.ToDateTime(DateLastFromDateBase).Month.ToString().Equals("12"))
                                {
                                    cbbDM_BACAO__CHOICE1.SelectedIndex = cbbDM_BACAO__CHOICE1.Items.Count - 1;
                                    return;
                                }
                            }
                        }
                    }
            }

            cbbDM_BACAO__CHOICE1.SelectedIndex = 0;
        }

        /// <summary>
        /// Mirrors CHOICE1 into the primary period type. Index 0 maps to type 0, indexes 1–12
        /// (months) to type 1, and 13–16 (quarters) to type 2, and for months and quarters the
        /// month or quarter list is loaded and CHOICE1's text copied over. The last item (a date
        /// range) maps to type 3. If the list were short enough for the last index to fall within
        /// 1–16, the month or quarter branch would win.
        /// </summary>
        private void selectCbbChoicePrimaryFromCbbChoice1()
        {
            if (cbbDM_BACAO__CHOICE1.SelectedIndex == 0)
            {
                cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 0;
            }
            else
                if (cbbDM_BACAO__CHOICE1.SelectedIndex >= 1 && cbbDM_BACAO__CHOICE1.SelectedIndex <= 12)//chọn tháng
                {
                    cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 1;
                    loadCbbTHANGQUY("THANG");
                    // The text is set with HandleOnSelectedIndexChanged turned on, and the flag is
                    // turned off right after; the quarter branch below sets the text without
                    // touching the flag.
                    cbbDM_BACAO__CHOICE_THANGQUY.HandleOnSelectedIndexChanged = true;
                    cbbDM_BACAO__CHOICE_THANGQUY.Text = cbbDM_BACAO__CHOICE1.Text;
                    cbbDM_BACAO__CHOICE_THANGQUY.HandleOnSelectedIndexChanged = false;
                }
                else
                    if (cbbDM_BACAO__CHOICE1.SelectedIndex >= 13 && cbbDM_BACAO__CHOICE1.SelectedIndex <= 16)//chọn quý
                    {
                        cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 2;
                        loadCbbTHANGQUY("QUY");
                        cbbDM_BACAO__CHOICE_THANGQUY.Text = cbbDM_BACAO__CHOICE1.Text;
                    }
                    else
                        if (cbbDM_BACAO__CHOICE1.SelectedIndex == cbbDM_BACAO__CHOICE1.Items.Count - 1)//chọn từ ngày tới ngày
                        {
                            cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 3;
                        }
        }



        /// <summary>
        /// Opens the report's .rdlc file in the fyiReporting designer, which is shown non-modally.
        /// </summary>
        private void tsbtnViewDesign_Click(object sender, EventArgs e)
        {
            // The path is joined by plain concatenation, so m_strBaobieuPath must already end with
            // a directory separator.
            if (!File.Exists(frmParent.m_strBaobieuPath + MA_DM_BAOCAO + ".rdlc"))
            {
                alert.showDialog("Không tìm thấy file báo cáo \"" + MA_DM_BAOCAO + ".rdlc\"", alertStyle.Alert);
                return;
            }

            bool Report_Designer = false;
            // The REPORT_DESIGNER key must exist in m_htBienht. Any casing of "true" turns the
            // designer flag on.
            if (frmParent.m_htBienht["REPORT_DESIGNER"].ToString().ToLower().Equals("true"))
            {
                Report_Designer = true;
            }

            fyiReporting.RdlDesign.RdlDesigner frmTemp = new fyiReporting.RdlDesign.RdlDesigner(Report_Designer, frmParent.m_strBaobieuPath + MA_DM_BAOCAO + ".rdlc");
            frmTemp.Show();
        }

        /// <summary>
        /// Loads the automatic-account tab. The grid is bound first so that the UNIQUEID column
        /// exists before it is hidden.
        /// </summary>
        private void loadTabFour()
        {
            loadWithCbbNull();
            loadCbbTK_TUDONG__TK_CHON();
            dgr_TK_TUDONG.Columns["UNIQUEID"].Visible = false;
            dgr_TK_TUDONG.booAllowAutoAddRows = false;
        }

        /// <summary>
        /// Lists the FD_2 data-source rows of the current report, joined to NGUON_SL for their
        /// names. The grid is made read-only and grey.
        /// </summary>
        private void loadWithCbbNull()
        {
            string sql = "";
            string condition = "";
            // Looks up the PR_KEY of the FD_1 row with MA_SO '01' for this report. When none is
            // found, FD_2 rows with a null FR_KEY are shown instead.
            string sqlTemp = @"SELECT ""PR_KEY"" FROM ""FD_1"" where ""MA_SO"" = '01' and ""MA_BIEU"" = '" + (MA_DM_BAOCAO ?? "").Replace("'", "''") + "'";
            if (supportDR.m_getData.GetDataAsString(sqlTemp).Equals(""))
            {
                condition = " is null ";
            }
            else
            {
                // The key query runs a second time here, and its result is embedded in the SQL
                // without escaping.
                condition = " = '" + supportDR.m_getData.GetDataAsString(sqlTemp) + "'";
            }
            // CONG_TRU 1 shows "Trừ đi" (subtract) and 0 shows "Cộng vào" (add). Other values give
            // null.
            sql = @"SELECT ""COLUMNS_ID"",""TEN_GOI"",CASE WHEN ""CONG_TRU""=1 THEN 'Trừ đi' WHEN ""CONG_TRU""=0 THEN 'Cộng vào' END,""MA_TK"", ""MA_TKDU"",""UNIQUEID"" FROM ""FD_2"",""NGUON_SL"" where ""FD_2"".""NGUON_SL"" = ""NGUON_SL"".""NGUONSL_ID"" " + @" and ""FR_KEY"" " + condition + @" order by ""COLUMNS_ID"" ";
            DataTable data = new DataTable();
            data = supportDR.m_getData.GetDataTableBySql(sql);
            dgr_TK_TUDONG.DataSource = data;
            dgr_TK_TUDONG.ReadOnly = true;
            dgr_TK_TUDONG.Columns["COLUMNS_ID"].HeaderText = "Mã cột";
            dgr_TK_TUDONG.Columns["TEN_GOI"].HeaderText = "Nguồn số liệu";
            // PostgreSQL names an unaliased CASE column "case", which is why the column is found
            // under that name.
            dgr_TK_TUDONG.Columns["case"].HeaderText = "Cộng trừ";

            for (int i = 0; i < dgr_TK_TUDONG.Columns.Count; i++)
            {
                dgr_TK_TUDONG.Columns[i].DefaultCellStyle.BackColor = Color.LightGray;

            }


        }

        /// <summary>
        /// Refills the TK_CHON combo with the distinct values stored in TK_TUDONG for this report.
        /// </summary>
        private void loadCbbTK_TUDONG__TK_CHON()
        {
            cbbTK_TUDONG__TK_CHON.Items.Clear();
            ArrayList listMa_tk_chon = supportDR.m_getData.GetColAsArrayList("select DISTINCT \"TK_CHON\" from \"TK_TUDONG\" where \"MA_BIEU\" = '" + (MA_DM_BAOCAO ?? "").Replace("'", "''") + "' ");
            // A blank first item is added before the stored values so that no choice can be
            // selected.
            cbbTK_TUDONG__TK_CHON.Items.Add("");
            for (int i = 0; i < listMa_tk_chon.Count; i++)
            {
                cbbTK_TUDONG__TK_CHON.Items.Add(listMa_tk_chon[i].ToString());
            }
        }
        #endregion

    }
}
