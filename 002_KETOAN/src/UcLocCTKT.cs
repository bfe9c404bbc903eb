/*
 * Turns the values typed into this filter panel into one SQL query, and lets the user pick codes
 * from lookup lists. search first has createSbQueryParent build a query on CTKT header rows that
 * returns PR_KEY. createSbQuery(StringBuilder) then wraps that query in an IN clause over CTKT_NN
 * detail lines and adds account, amount and category conditions. Every code field goes through the
 * createSbQuery overload, which turns a comma-separated list into an anchored regex match.
 * Pressing Enter in a code box, or clicking a search button, sets strKey from the two
 * dictionaries, loads dtSearch through m_getData and opens frmSearch2. The codes the user picks
 * come back through frm_SelectedIDs into the box that strKey names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace KETOAN
{
    using IFS2008_Controls;
    using IFS2008_DataAccess;
    using IFS2008_Util;

    public partial class UcLocCTKT : UserControl
    {
        /// <summary>
        /// Any nonzero value other than 1 formats as False, so it behaves like 2.
        /// </summary>
        public int iDA_DUYET = 0; // 0 la lay tat ca,1 la da duyet, 2 la chua duyet
        /// <summary>
        /// Only the value 1 has an effect: it limits NN_1N to 1 or 2. Any other value adds no
        /// condition.
        /// </summary>
        public int iTypeCTKT = 1;
        /// <summary>
        /// Only 1 and -1 add a condition. With -1, rows whose THU_CHI is NULL count as not
        /// recorded.
        /// </summary>
        public int iDA_GHITHUCHI = 0; // 0 la lay tat ca, 1 la da ghi thu ghi chi, -1 la chua ghi
        public int iDA_CHI = 0; // 0: ghi SLGOC cho chung tu duoc chon, 1: xoa SLGOC cua chung tu bo chon


        /// <summary>
        /// Maps a lookup key to its code box. A key is a table name, optionally followed by @ and a
        /// suffix. The part before @ is the table that getDtSearch loads, so DM_TK@CO and DM_TK@NO
        /// read the same table.
        /// </summary>
        private Dictionary<string, IFS2008_TextBox> dictTxtlMa = new Dictionary<string, IFS2008_TextBox>();
        /// <summary>
        /// Uses exactly the same keys as dictTxtlMa, so a key found from a button also finds the
        /// code box that showFrmSearch and frm_SelectedIDs read and write.
        /// </summary>
        private Dictionary<string, IFS2008_Button> dictBtnSearch = new Dictionary<string, IFS2008_Button>();
        /// <summary>
        /// Key of the box or button that opened the current lookup. frm_SelectedIDs writes the
        /// user's selection back through it, so it must be set before showFrmSearch runs.
        /// </summary>
        private string strKey;
        /// <summary>
        /// Cache of the last lookup table, keyed by its TableName. It is reloaded only when a
        /// different table is needed, so both account keys reuse one load.
        /// </summary>
        private DataTable dtSearch;
        /// <summary>
        /// Data access used by getDtSearch. The host must assign it before any lookup is opened.
        /// </summary>
        public CGetData m_getData;


        /// <summary>
        /// Clearing the amount boxes overrides the designer's zero Value. Both query builders skip
        /// empty text, so no SO_TIEN condition is added until the user types an amount.
        /// </summary>
        public UcLocCTKT()
        {
            InitializeComponent();

            dictTxtlMa.Add("USERS", this.txtUSERS__USER_NAME);
            dictTxtlMa.Add("DM_CTUKT", this.txtSLGOC__MA_CTU);
            dictTxtlMa.Add("DM_TK@CO", this.txtSLGOC__TK_CO);
            dictTxtlMa.Add("DM_TK@NO", this.txtSLGOC__TK_NO);
            dictTxtlMa.Add("DM_NVU", this.txtSLGOC__MA_NVU);
            dictTxtlMa.Add("DM_DONVI", this.txtSLGOC__MA_DONVI);
            dictTxtlMa.Add("DM_CHUONG", this.txtDM_CHUONG__MA_CHUONG);
            dictTxtlMa.Add("DM_LOAIKHOAN", this.txtDM_LOAIKHOAN__MA_LOAIKHOAN);
            dictTxtlMa.Add("DM_KMCP", this.txtDM_KMCP__MA_KMCP);
            dictTxtlMa.Add("DM_NVON", this.txtDM_NVON__MA_NVON);
            dictTxtlMa.Add("DM_DTTH", this.txtDM_DTTH__MA_DTTH);
            dictTxtlMa.Add("DM_DTPN", this.txtDM_DTPN__MA_DTPN);
            dictTxtlMa.Add("DM_CPXD", this.txtDM_CPXD__MA_CPXD);
            dictTxtlMa.Add("DM_HMCT", this.txtDM_HMCT__MA_HMCT);
            dictTxtlMa.Add("DM_CTMT", this.txtDM_CTMT__MA_CTMT);

            dictBtnSearch.Add("USERS", this.btnSearch_USERS);
            dictBtnSearch.Add("DM_CTUKT", this.btnSearch_DM_CTUKT);
            dictBtnSearch.Add("DM_TK@CO", this.btnSearch1_DM_TK);
            dictBtnSearch.Add("DM_TK@NO", this.btnSearch2_DM_TK);
            dictBtnSearch.Add("DM_NVU", this.btnSearch_DM_NVU);
            dictBtnSearch.Add("DM_DONVI", this.btnSearch_DM_DONVI);
            dictBtnSearch.Add("DM_CHUONG", this.btnSearch_DM_CHUONG);
            dictBtnSearch.Add("DM_LOAIKHOAN", this.btnSearch_DM_LOAIKHOAN);
            dictBtnSearch.Add("DM_KMCP", this.btnSearch_DM_KMCP);
            dictBtnSearch.Add("DM_NVON", this.btnSearch_DM_NVON);
            dictBtnSearch.Add("DM_DTTH", this.btnSearch_DM_DTTH);
            dictBtnSearch.Add("DM_DTPN", this.btnSearch_DM_DTPN);
            dictBtnSearch.Add("DM_CPXD", this.btnSearch_DM_CPXD);
            dictBtnSearch.Add("DM_HMCT", this.btnSearch_DM_HMCT);
            dictBtnSearch.Add("DM_CTMT", this.btnSearch_DM_CTMT);
            this.txtCTKT__SO_TIEN_1.Text = "";
            this.txtCTKT__SO_TIEN_2.Text = "";
        }

        /// <summary>
        /// The header query is built first because the detail query embeds its text. The result
        /// lists the distinct header keys that pass both the header and the detail conditions.
        /// </summary>
        public string search()
        {
            StringBuilder sbQueryParent = createSbQueryParent();
            StringBuilder sbQuery = createSbQuery(sbQueryParent);
            return sbQuery.ToString();
        }

        private StringBuilder createSbQueryParent()
        {
            // WHERE TRUE lets every later condition start with AND, whichever ones end up present.
            StringBuilder sbQueryParent = new StringBuilder("SELECT \"PR_KEY\" FROM \"CTKT\" WHERE TRUE");
            string strValue = string.Empty;

            #region Từ đây SbQuery

            // The user name goes through the regex overload, so a comma list such as "A,B" matches
            // either name.
            strValue = this.txtUSERS__USER_NAME.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQueryParent, strValue, "\"USER_NAME\"", false, false);
            }

            strValue = this.txtSLGOC__MA_CTU.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQueryParent, strValue, "\"MA_CTU\"", false, false);
            }

            // When both dates are set and reversed, they are swapped and written back into the
            // boxes, so the user sees the range that was actually queried.
            if (!this.txtCTKT__NGAY_CTU_1.isTextNull && !this.txtCTKT__NGAY_CTU_2.isTextNull && this.txtCTKT__NGAY_CTU_1.Date_DatabaseType > this.txtCTKT__NGAY_CTU_2.Date_DatabaseType)
            {
                DateTime d = this.txtCTKT__NGAY_CTU_1.Date_DatabaseType;
                this.txtCTKT__NGAY_CTU_1.Date_DatabaseType = this.txtCTKT__NGAY_CTU_2.Date_DatabaseType;
                this.txtCTKT__NGAY_CTU_2.Date_DatabaseType = d;
            }

            if (!this.txtCTKT__NGAY_CTU_1.isTextNull)
            {
                sbQueryParent.AppendFormat(" AND \"NGAY_CTU\" >= '{0}'", this.txtCTKT__NGAY_CTU_1.Text_DateDatabaseType);
            }
            if (!this.txtCTKT__NGAY_CTU_2.isTextNull)
            {
                // The end bound is "less than end date plus one day", so any time of day on the
                // end date is still included.
                sbQueryParent.AppendFormat(" AND \"NGAY_CTU\" < (TIMESTAMP '{0}' + INTERVAL '1 days')", this.txtCTKT__NGAY_CTU_2.Text_DateDatabaseType);
            }

            // Voucher numbers are compared as lowercase text, so the ordering is textual: "10"
            // sorts before "9". Single quotes are doubled before the value is embedded.
            strValue = this.txtCTKT__SO_CTU_1.Text.Trim().ToLower();
            if (!"".Equals(strValue))
            {
                sbQueryParent.AppendFormat(" AND lower(\"SO_CTU\") >= '{0}'", strValue.Replace("'", "''"));
            }
            strValue = this.txtCTKT__SO_CTU_2.Text.Trim().ToLower();
            if (!"".Equals(strValue))
            {
                sbQueryParent.AppendFormat(" AND lower(\"SO_CTU\") <= '{0}'", strValue.Replace("'", "''"));
            }

            strValue = this.txtCTKT__SO_CTGS_1.Text.Trim().ToLower();
            if (!"".Equals(strValue))
            {
                sbQueryParent.AppendFormat(" AND lower(\"SO_CTGS\") >= '{0}'", strValue.Replace("'", "''"));
            }
            strValue = this.txtCTKT__SO_CTGS_2.Text.Trim().ToLower();
            if (!"".Equals(strValue))
            {
                sbQueryParent.AppendFormat(" AND lower(\"SO_CTGS\") <= '{0}'", strValue.Replace("'", "''"));
            }

            // The amount range is applied here on the header only when the line-filter box is
            // unchecked. When it is checked, createSbQuery applies the same logic to detail lines
            // instead. A lone "-" is skipped because it is not a number yet.
            if (!this.ck_locdongctu.Checked)
            {
                
                string strValue1 = this.txtCTKT__SO_TIEN_1.Text.Trim();
                string strValue2 = this.txtCTKT__SO_TIEN_2.Text.Trim();
                if (!"".Equals(strValue1) && !"".Equals(strValue2)
                   && !"-".Equals(strValue1) && !"-".Equals(strValue2))
                {
                    //xac dinh so tien bat dau
                    double d1 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue1));
                    //xac dinh so tien ket thuc
                    double d2 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue2));
                    // Swaps without a temporary. For d1=500 and d2=100: d1 becomes 600, then d2
                    // becomes 500, then d1 becomes 100.
                    if (d1 > d2)
                    {
                        d1 = d1 + d2;
                        d2 = d1 - d2;
                        d1 = d1 - d2;
                    }
                    sbQueryParent.AppendFormat(" AND \"SO_TIEN\" BETWEEN {0} AND {1}", d1,d2);
                }
                else if (!"".Equals(strValue1) && !"-".Equals(strValue1))
                {
                    //xac dinh so bat dau
                    double d1 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue1));
                    sbQueryParent.AppendFormat(" AND \"SO_TIEN\" >= {0}",d1);
                }
                else if (!"".Equals(strValue2) && !"-".Equals(strValue2))
                {
                    //xac dinh so ket thuc
                    double d2 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue2));
                    sbQueryParent.AppendFormat(" AND \"SO_TIEN\" <= {0}", d2);
                }
            }

            // The unit condition applies only while its panel is visible. The designer hides that
            // panel, so the host must show it to enable this filter.
            if (this.pnlDM_DONVI__DM_DONVI.Visible)
            {
                strValue = this.txtSLGOC__MA_DONVI.Text.Trim();
                if (!"".Equals(strValue))
                {
                    this.createSbQuery(sbQueryParent, strValue, "\"MA_DONVI\"", false, false);
                }
            }

            if (iTypeCTKT == 1)
            {
                sbQueryParent.Append(" AND (\"NN_1N\" = 1 OR \"NN_1N\" = 2)");
            }
            if (iDA_DUYET != 0)
            {
                // A bool formats as True or False, which the SQL accepts as a boolean literal.
                Boolean boDA_DUYET = (iDA_DUYET == 1 ? true : false);
                sbQueryParent.AppendFormat(" AND \"DA_DUYET\" = {0}", boDA_DUYET);
            }
            if (iDA_GHITHUCHI == 1)
            {
                sbQueryParent.Append(" AND \"THU_CHI\" = True");
            }
            else if (iDA_GHITHUCHI == -1)
            {
                sbQueryParent.Append(" AND (\"THU_CHI\" = False OR \"THU_CHI\" IS NULL)");
            }

            #endregion
            return sbQueryParent;
        }

        private StringBuilder createSbQuery(StringBuilder sbQueryParent)
        {
            StringBuilder sbQuery = new StringBuilder();
            // DISTINCT is needed because several detail lines of one voucher can match, and the
            // caller should get each voucher key once.
            sbQuery.AppendFormat("SELECT DISTINCT \"FR_KEY\" AS \"PR_KEY\" FROM \"CTKT_NN\" WHERE \"FR_KEY\" IN ({0})", sbQueryParent);

            string strValue = string.Empty;

            // In the two single-side modes each box filters one column. With PS có, the
            // contra-account box filters TK_CO and the account box filters TK_NO. In the default
            // PS nợ mode the two are crossed: the account box filters TK_CO.
            if (!this.rbTK_NOCO.Checked)
            {
                string strValue1 = string.Empty;
                string strValue2 = string.Empty;
                if (this.rbTK_CO.Checked)
                {
                    strValue1 = this.txtSLGOC__TK_CO.Text.Trim();
                    strValue2 = this.txtSLGOC__TK_NO.Text.Trim();
                }
                else
                {
                    strValue1 = this.txtSLGOC__TK_NO.Text.Trim();
                    strValue2 = this.txtSLGOC__TK_CO.Text.Trim();
                }

                if (!"".Equals(strValue1))
                {
                    this.createSbQuery(sbQuery, strValue1, "\"TK_CO\"", false, false);
                }
                if (!"".Equals(strValue2))
                {
                    this.createSbQuery(sbQuery, strValue2, "\"TK_NO\"", false, false);
                }
            }
            else
            {
                // In debit-and-credit mode both boxes are merged into one list. Trimming commas
                // drops the separator when one box is empty, e.g. "111" and "" give "111". The
                // list is then matched against TK_CO or TK_NO.
                strValue = this.txtSLGOC__TK_CO.Text.Trim() + "," + this.txtSLGOC__TK_NO.Text.Trim();
                strValue = strValue.Trim(',');
                if (!"".Equals(strValue))
                {
                    this.createSbQuery(sbQuery, strValue, "TK", true, true);
                }
            }

            // The same amount logic as the header query, applied to SO_TIEN on each detail line
            // when the box is checked.
            if (this.ck_locdongctu.Checked)
            {
                string strValue1 = this.txtCTKT__SO_TIEN_1.Text.Trim();
                string strValue2 = this.txtCTKT__SO_TIEN_2.Text.Trim();
                if (!"".Equals(strValue1) && !"".Equals(strValue2)
                   && !"-".Equals(strValue1) && !"-".Equals(strValue2))
                {
                    //xac dinh so tien bat dau
                    double d1 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue1));
                    //xac dinh so tien ket thuc
                    double d2 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue2));
                    if (d1 > d2)
                    {
                        d1 = d1 + d2;
                        d2 = d1 - d2;
                        d1 = d1 - d2;
                    }
                    sbQuery.AppendFormat(" AND \"SO_TIEN\" BETWEEN {0} AND {1}", d1, d2);
                }
                else if (!"".Equals(strValue1) && !"-".Equals(strValue1))
                {
                    //xac dinh so bat dau
                    double d1 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue1));
                    sbQuery.AppendFormat(" AND \"SO_TIEN\" >= {0}", d1);
                }
                else if (!"".Equals(strValue2) && !"-".Equals(strValue2))
                {
                    //xac dinh so ket thuc
                    double d2 = Convert.ToDouble(CSupportMethod.removeSepaNumber(strValue2));
                    sbQuery.AppendFormat(" AND \"SO_TIEN\" <= {0}", d2);
                }
            }

            strValue = this.txtSLGOC__MA_NVU.Text.Trim();
            if (!"".Equals(strValue))
            {
                // The nghiệp vụ code is matched against the single quoted column MA_NVU.
                this.createSbQuery(sbQuery, strValue, "MA_NVU", false, true);
            }

            strValue = this.txtDM_CHUONG__MA_CHUONG.Text.Trim();
            if (!"".Equals(strValue))
            {
                // Category codes set isUseNO_CO, so "CHUONG" matches either "CHUONG_CO" or
                // "CHUONG_NO". A line matches if either side carries one of the listed codes.
                this.createSbQuery(sbQuery, strValue, "CHUONG", true, true);
            }
            
            strValue = this.txtDM_LOAIKHOAN__MA_LOAIKHOAN.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "LOAIKHOAN", true, true);
            }
            
            strValue = this.txtDM_KMCP__MA_KMCP.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "KMCP", true, true);
            }
            
            strValue = this.txtDM_NVON__MA_NVON.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "NVON", true, true);
            }

            strValue = this.txtDM_DTTH__MA_DTTH.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "DTTH", true, true);
            }

            strValue = this.txtDM_DTPN__MA_DTPN.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "DTPN", true, true);
            }

            strValue = this.txtDM_CPXD__MA_CPXD.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "CPXD", true, true);
            }

            strValue = this.txtDM_HMCT__MA_HMCT.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "HMCT", true, true);
            }

            strValue = this.txtDM_CTMT__MA_CTMT.Text.Trim();
            if (!"".Equals(strValue))
            {
                this.createSbQuery(sbQuery, strValue, "CTMT", true, true);
            }
            return sbQuery;
        }

        /// <summary>
        /// Lowercases the whole value because every match compares against lower(column). Empty
        /// items are kept: "a,,b" gives "a", "" and "b", and the empty item becomes ^$, which
        /// matches an empty column value.
        /// </summary>
        private List<string> splitString(string strValue)
        {
            strValue = strValue.ToLower();
            List<string> lstValue = new List<string>();
            string[] arrValue = strValue.Split(',');
            foreach (string s in arrValue)
            {
                lstValue.Add(s.Trim());
            }

            return lstValue;
        }

        /// <summary>
        /// Builds one anchored alternation from the list. For example "A01, B02" gives ^a01$|^b02$,
        /// which matches exactly one of those codes and nothing longer. When themNhaykep is false,
        /// the caller passes an identifier it has already quoted.
        /// </summary>
        private void createSbQuery(StringBuilder sbQuery, string strValue, string fieldName, bool isUseNO_CO, bool themNhaykep)
        {
            List<string> lstValue = splitString(strValue);
            // The lookup lists loại khoản codes as MA_LOAI.MA_LOAIKHOAN (see getDtSearch), so only
            // the part after the dot is matched. For example "1.23" becomes "23".
            if ("LOAIKHOAN".Equals(fieldName))
            {
                for (int i = 0; i < lstValue.Count; i++)
                {
                    if (lstValue[i].Contains("."))
                        lstValue[i] = (lstValue[i].Split('.'))[1];
                }
            }
            StringBuilder sbTemp = new StringBuilder();

            foreach (string s in lstValue)
            {
                sbTemp.AppendFormat("^{0}${1}", s, "|");
            }

            // The trailing separator is removed before quotes are doubled, so the pattern ends
            // with a code, not an empty alternative.
            string value = sbTemp.ToString().TrimEnd('|').Replace("'", "''");

            // isUseNO_CO chooses between one column and the _CO/_NO pair. themNhaykep wraps the
            // name in double quotes.
            if (!isUseNO_CO)
            {
                if (themNhaykep)
                {
                    sbQuery.AppendFormat(" AND lower(\"{0}\") ~'{1}'", fieldName, value);
                }
                else
                {
                    sbQuery.AppendFormat(" AND lower({0}) ~'{1}'", fieldName, value);
                }
            }
            else
            {
                if (themNhaykep)
                {
                    sbQuery.AppendFormat(" AND (lower(\"{0}_CO\") ~'{1}' OR lower(\"{0}_NO\") ~'{1}')", fieldName, value);
                }
                else
                {
                    sbQuery.AppendFormat(" AND (lower({0}_CO) ~'{1}' OR lower({0}_NO) ~'{1}')", fieldName, value);
                }
            }
        }

        /// <summary>
        /// Enter opens the lookup only when no comma-separated entry in the box exactly equals a
        /// code in the first column of the table. When at least one entry is found, the typed text
        /// is left as it is.
        /// </summary>
        private void txtMa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                strKey = string.Empty;
                foreach (string key in dictTxtlMa.Keys)
                {
                    if (sender.Equals(dictTxtlMa[key]))
                    {
                        strKey = key;
                        break;
                    }
                }

                // The @ suffix is dropped so that both account boxes share the DM_TK table.
                string strTableName = strKey.Split('@')[0];

                if ((dtSearch == null) || !dtSearch.TableName.Equals(strTableName))
                {
                    getDtSearch(strTableName);
                }
                bool boExistValueInData = false;
                string[] arrValue = dictTxtlMa[strKey].Text.Split(',');
                foreach (string s in arrValue)
                {
                    // For DM_LOAIKHOAN, the first column is the combined code alias, so a typed
                    // entry must include the dot form to be found.
                    if (dtSearch.Select(string.Format("{0} = '{1}'", dtSearch.Columns[0].ColumnName, s.Trim())).Length != 0)
                    {
                        boExistValueInData = true;
                        break;
                    }
                }

                if (!boExistValueInData)
                {
                    this.showFrmSearch();
                }


            }
        }

        /// <summary>
        /// Unlike Enter, a click always opens the lookup, whatever the box holds.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            strKey = string.Empty;
            foreach (string key in dictBtnSearch.Keys)
            {
                if (sender.Equals(dictBtnSearch[key]))
                {
                    strKey = key;
                    break;
                }
            }
            string strTableName = strKey.Split('@')[0];

            if ((dtSearch == null) || !dtSearch.TableName.Equals(strTableName))
            {
                getDtSearch(strTableName);
            }
            this.showFrmSearch();
        }

        /// <summary>
        /// Column headers come from frmParent.m_htHeaderDgr_vi. A column missing there is added
        /// with its own name as the header text, and an empty header text also falls back to the
        /// column name.
        /// </summary>
        private void showFrmSearch()
        {
            string ma = dtSearch.Columns[0].ColumnName;
            string ten = dtSearch.Columns[1].ColumnName;

            Hashtable htHeaderText = new Hashtable();
            if (!frmParent.m_htHeaderDgr_vi.ContainsKey(ma))
            {
                frmParent.m_htHeaderDgr_vi.Add(ma, ma);
            }
            if (!"".Equals(frmParent.m_htHeaderDgr_vi[ma].ToString()))
            {
                htHeaderText.Add(ma, frmParent.m_htHeaderDgr_vi[ma].ToString());
            }
            else
            {
                htHeaderText.Add(ma, ma);
            }

            if (!frmParent.m_htHeaderDgr_vi.ContainsKey(ten))
            {
                frmParent.m_htHeaderDgr_vi.Add(ten, ten);
            }
            if (!"".Equals(frmParent.m_htHeaderDgr_vi[ten].ToString()))
            {
                htHeaderText.Add(ten, frmParent.m_htHeaderDgr_vi[ten].ToString());
            }
            else
            {
                htHeaderText.Add(ten, ten);
            }

            // Fixed widths: 100 for the code column and 250 for the name column.
            Hashtable htColumnWith = new Hashtable();
            htColumnWith.Add(ma, 100);
            htColumnWith.Add(ten, 250);

            frmSearch2 frm = new frmSearch2(dtSearch, htHeaderText, htColumnWith, ma, ten);
            
            frm.m_blShowCheckbox = true;
            // The box's current comma list is passed in as the checked items, so reopening the
            // lookup keeps earlier picks ticked.
            string strValue = dictTxtlMa[strKey].Text.Trim();
            if (!"".Equals(strValue))
            {
                ArrayList alIDs = new ArrayList();
                if (strValue.Contains(","))
                {
                    alIDs.AddRange(strValue.Split(','));
                }
                else
                {
                    alIDs.Add(strValue);
                }

                frm.SetCheckedValue(alIDs);
            }

            // A new form is created and subscribed on each call. ShowDialog blocks until it
            // closes, and frm_SelectedIDs runs with the strKey that is current at that time.
            frm.SelectChangerEventArgs += frm_SelectedIDs;
            frm.ShowDialog();
        }

        /// <summary>
        /// Column names are derived from the table name after its first two characters. For example
        /// "DM_CHUONG" gives "MA_CHUONG" and "TEN_CHUONG". The cases below override this for tables
        /// laid out differently.
        /// </summary>
        private void getDtSearch(string strTableName)
        {

            string ma = "MA" + strTableName.Substring(2);
            string ten = "TEN" + strTableName.Substring(2);
            string sqlWhere = string.Empty;
            string sortBy = ma;
            switch (strTableName)
            {
                case "DM_DTTH":
                case "DM_DTPN":
                case "DM_KMCP":
                    // For these tables only rows with a non-empty PARENT are listed.
                    sqlWhere = " WHERE \"PARENT\" IS NOT NULL AND \"PARENT\" <> '' ";
                    break;
                case "DM_CPXD":
                    sqlWhere = " WHERE \"MA_NHOM\" IS NOT NULL AND \"MA_NHOM\" <> '' ";
                    break;
                case "DM_NVON":
                    sqlWhere = " WHERE \"MA_NHOM\" IS NOT NULL AND \"MA_NHOM\" <> '' ";
                    break;
                case "DM_LOAIKHOAN":
                    // The code column is an expression joining MA_LOAI and MA_LOAIKHOAN with a
                    // dot, aliased back to MA_LOAIKHOAN. That is why this table uses the unquoted
                    // format below.
                    ma = "(\"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\") AS \"MA_LOAIKHOAN\"";
                    sqlWhere = " WHERE \"MA_LOAI\" IS NOT NULL AND \"MA_LOAI\" <> '' ";
                    sortBy = "MA_LOAIKHOAN";
                    break;
                case "USERS":
                    ma = "USER_NAME";
                    ten = "USER_ID";
                    // The two named accounts are excluded by an anchored regex, and the list is
                    // sorted by USER_ID.
                    sqlWhere = " WHERE \"USER_NAME\" !~'^ADMINISTRATOR$|^DEV$' ";
                    sortBy = "USER_ID";
                    break;
                case "DM_CTUKT":
                    ma = "MA_CTU";
                    ten = "TEN_CTU";
                    sqlWhere = " WHERE \"ENABLED\" = true AND \"GHICHU\" = 'KTCB' ";
                    sortBy = "MA_CTU";
                    break;
            }
            
            string sql = string.Empty;
            if (!"DM_LOAIKHOAN".Equals(strTableName))
            {
                sql = string.Format("SELECT \"{0}\", \"{1}\" FROM \"{2}\" {3} ORDER BY \"{4}\";", ma, ten, strTableName, sqlWhere, sortBy);
            }
            else
            {
                sql = string.Format("SELECT {0}, \"{1}\" FROM \"{2}\" {3} ORDER BY \"{4}\";", ma, ten, strTableName, sqlWhere, sortBy);
            }
            dtSearch = m_getData.GetDataTableBySql(sql);
            // Setting TableName to the requested table is what lets the cache check in the
            // handlers skip reloading.
            dtSearch.TableName = strTableName;
        }

        /// <summary>
        /// One pick replaces the box text. Several picks are joined with commas, e.g. "A", "B" give
        /// "A,B". An empty selection leaves the box unchanged. The foreach casts each item to
        /// string.
        /// </summary>
        private void frm_SelectedIDs(ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count == 1)
            {
                dictTxtlMa[strKey].Text = SelectedIDs[0].ToString();
            }
            else if (SelectedIDs.Count > 1)
            {
                string strValue = string.Empty;
                foreach (string s in SelectedIDs)
                {
                    strValue += s + ",";
                }

                strValue = strValue.TrimEnd(',');
                dictTxtlMa[strKey].Text = strValue;
            }
        }

    }
}
