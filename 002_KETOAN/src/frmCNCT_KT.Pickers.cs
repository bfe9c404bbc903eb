/*
 * Fills the account and catalog pickers of the voucher entry form and reshapes them as the voucher
 * type and account change. Choosing a voucher type reloads the account lists, proposes the next
 * voucher number and clears the detail grid. Choosing an account reads its flag columns from DM_TK
 * and lays out up to fifteen label/picker pairs, with the four budget slots first and the rest
 * after them. When a catalog form is opened from a picker, the shared static frmParent.objOpen
 * decides which picker receives the refreshed table. Focus handlers show and clear a key hint in
 * lblTooltip, and a separate check tests an account against tables of included and
 * "(NOT)"-excluded prefixes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IFS2008_Util;
using IFS2008_Controls;
using WELTADOR;
using IFS2008_Controls.Interfaces;
using System.Collections;
using IFS2008_DataAccess;
using IFS2008_Controls.Delegates;
namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Load dữ liệu vào các control từ bảng datatable DM_TK
        /// </summary>
        /// <param name="dtTable"></param>
        private void loadDataFromDM_TK(DataTable dtTable)
        {
            // The ~ operator is a PostgreSQL regular-expression match, so '^0' keeps only account
            // codes beginning with 0, and split accounts are left out. The internal debit and
            // credit pickers share this one table.
            this.cbbTKNB_NO.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_TK\", \"TEN_TK\" FROM \"DM_TK\" WHERE \"MA_TK\" ~'^0' AND (\"SPLITS\"<>'TRUE' OR \"SPLITS\" IS NULL) ORDER BY \"MA_TK\"");
            this.cbbTKNB_CO.dataTable = this.cbbTKNB_NO.dataTable;

            // The main account pickers use the list that depends on the voucher type, so with an
            // empty voucher type the non-0 list is loaded. Both pickers then share one table
            // instance.
            DataTable dt = this.getDatatableForCbbDM_TK__MA_TK();
            this.cbbDM_TK.dataTable = dt;
            this.cbbDM_TK__MA_TK.dataTable = this.cbbDM_TK.dataTable;
        }
        /// <summary>
        /// Account list for the main pickers. Accounts whose code starts with '0' are listed only
        /// for NB voucher types, and split (SPLITS = TRUE) accounts never appear.
        /// </summary>
        private DataTable getDatatableForCbbDM_TK__MA_TK()
        {
            string strOldID, strNewID;
            // Only the new two-character prefix is used here. An empty or one-character voucher
            // text gives "", which takes the non-NB branch.
            this.getOldAndNewValueOfcbbMA_CTU(out strOldID, out strNewID);
            string tsql = "SELECT \"MA_TK\", \"TEN_TK\" FROM \"DM_TK\" WHERE (\"SPLITS\"<>'TRUE' OR \"SPLITS\" IS NULL) {0} ORDER BY \"MA_TK\"";
            // NB selects accounts whose first character is 0. Other types select accounts whose
            // first character is not 0.
            if (!strNewID.Equals("NB"))
            {
                tsql = string.Format(tsql, "AND \"MA_TK\" ~'^[^0]\\.*'");
            }
            else
            {
                tsql = string.Format(tsql, "AND \"MA_TK\" ~'^0\\.*'");
            }
            return this.m_getData.GetDataTableBySql(tsql);
        }
        /// <summary>
        /// Gán các giá trị danh mục cho cbb khi form được focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="dtTable"></param>
        private void setDataTableForControl(object sender, DataTable dtTable)
        {
            try
            {
                // The cast runs before anything else, so a sender that is not an frmParent throws
                // and is handed to the catch below.
                IFS2008_Controls.frmParent frm = (IFS2008_Controls.frmParent)sender;
                // frmParent.objOpen is shared static state holding the picker that opened the
                // catalog form. Nothing is done when it is null.
                if (IFS2008_Controls.frmParent.objOpen != null)
                {
                    if (IFS2008_Controls.frmParent.objOpen.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
                    {

                        IFS2008_Controls.IFS2008_cbbListview cbb = (IFS2008_Controls.IFS2008_cbbListview)IFS2008_Controls.frmParent.objOpen;
                        string cbbName = cbb.Name;
                        switch (cbbName)
                        {
                            // For the two party catalogs inside the grid, the list is narrowed to
                            // the account in the current row's TK_DOI_UNG cell instead of taking
                            // the whole refreshed table.
                            case "DM_DTPN":
                                cbb.dataTable = getDatatableDTPN_ByMA_TK(this.dgrDetail["TK_DOI_UNG", this.dgrDetail.CurrentCell.RowIndex].Value.ToString().Trim());
                                break;
                            case "DM_DTTH":
                                cbb.dataTable = getDatatableDTTH_ByMA_TK(this.dgrDetail["TK_DOI_UNG", this.dgrDetail.CurrentCell.RowIndex].Value.ToString().Trim());
                                break;
                            default:
                                cbb.dataTable = dtTable;
                                break;
                        }

                        // The refreshed table is also pushed to the first visible header picker
                        // bound to the same catalog form, so the header and grid stay in step. The
                        // break means at most one picker is updated.
                        foreach (IFS2008_Controls.IFS2008_cbbListview_Label item in lstcbblbl)
                        {
                            if (item.Visible && item.FormName.Equals(cbb.FormName))
                            {
                                item.dataTable = dtTable;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (IFS2008_Controls.frmParent.objOpen.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
                        {
                            DataView dview;
                            DataTable distinctDTB;

                            IFS2008_Controls.IFS2008_cbbListview_Label cbbLab = (IFS2008_Controls.IFS2008_cbbListview_Label)IFS2008_Controls.frmParent.objOpen;
                            // Drops a three-character prefix from FormName, e.g. "frmDM_DTPN"
                            // becomes "DM_DTPN", so it can match the catalog names used in the
                            // cases.
                            string cbbLabName = cbbLab.FormName.Substring(3);
                            switch (cbbLabName)
                            {
                                case "DM_DTPN":
                                    {
                                        // Header party pickers are filtered by the account
                                        // currently shown in cbbDM_TK__MA_TK.
                                        cbbLab.dataTable = getDatatableDTPN_ByMA_TK(this.cbbDM_TK__MA_TK.Text);
                                        break;
                                    }
                                case "DM_DTTH":
                                    {
                                        cbbLab.dataTable = getDatatableDTTH_ByMA_TK(this.cbbDM_TK__MA_TK.Text);
                                        break;
                                    }
                                default:
                                    {
                                        dview = new DataView(dtTable);
                                        // The sort column comes from the text after the first
                                        // underscore: for "frmDM_NVON", IndexOf('_') is 5, so the
                                        // sort key is "MA_NVON".
                                        dview.Sort = "MA_" + cbbLab.FormName.Substring(cbbLab.FormName.IndexOf('_') + 1);
                                        // ToTable builds a new table in sorted order, so removing
                                        // rows below never touches dtTable itself.
                                        distinctDTB = dview.ToTable().Copy();

                                        // Walks backwards so that RemoveAt does not shift rows
                                        // still to be checked. Rows whose SPLITS reads TRUE in any
                                        // letter case are removed, and tables without a SPLITS
                                        // column are kept whole.
                                        for (int i = distinctDTB.Rows.Count - 1; i >= 0; i--)
                                        {
                                            if (distinctDTB.Columns["SPLITS"] != null &&
                                                distinctDTB.Rows[i]["SPLITS"] != null && distinctDTB.Rows[i]["SPLITS"].ToString().ToUpper().Equals("TRUE"))
                                            {
                                                distinctDTB.Rows.RemoveAt(i);
                                            }
                                        }
                                        cbbLab.dataTable = distinctDTB;

                                        // The filtered copy is handed to the first grid picker
                                        // with the same form name, so both share one table.
                                        foreach (IFS2008_Controls.IFS2008_cbbListview item in lstCbbInGrid)
                                        {
                                            if (item.FormName.Equals(cbbLab.FormName))
                                            {
                                                item.dataTable = distinctDTB;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // When the sending form is the CTGS catalog, dtCTGS is reloaded with
                            // NGAY_CTGS already formatted as DD/MM/YYYY text.
                            if (((Control)frm).Name.Equals("frmDM_CTGS"))
                            {
                                string tSQL = "select \"SO_CTGS\",to_char(\"NGAY_CTGS\",'DD/MM/YYYY') AS \"NGAY_CTGS\",\"TEN_CTGS\" from \"DM_CTGS\"";
                                dtCTGS = m_getData.GetDataTableBySql(tSQL);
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
        /// Dịch từ tên form load danh mục thành tên cho lbl
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        private string transFromDataNameToLableName(string formName)
        {
            // Names not listed fall through the switch and return the empty string.
            string lblName = "";

            switch (formName)
            {
                case "DM_DUAN":
                    lblName = "Dự án";
                    break;
                case "DM_DTPN":
                    lblName = "ĐT Pháp nhân";
                    break;
                case "DM_KMCP":
                    lblName = "Mục lục ngân sách";
                    break;
                case "DM_DTTH":
                    lblName = "ĐT Tập hợp";
                    break;
                case "DM_NVON":
                    lblName = "Nguồn kinh phí";
                    break;
                case "DM_HMCT":
                    lblName = "Hạng mục công trình";
                    break;
                case "DM_CPXD":
                    lblName = "Khoản chi phí";
                    break;
                case "DM_CHUONG":
                    lblName = "Chương";
                    break;
                case "DM_HDKT":
                    lblName = "Hợp đồng KT";
                    break;
                case "DM_LOAIKHOAN":
                    lblName = "Loại khoản";
                    break;
                // The five DM_LQ slots have no fixed caption; their text is looked up in
                // dtForCTLQ.
                case "DM_LQ1":
                    lblName = this.getNameOfDMLQ("DM_LQ1");
                    break;
                case "DM_LQ2":
                    lblName = this.getNameOfDMLQ("DM_LQ2");
                    break;
                case "DM_LQ3":
                    lblName = this.getNameOfDMLQ("DM_LQ3");
                    break;
                case "DM_LQ4":
                    lblName = this.getNameOfDMLQ("DM_LQ4");
                    break;
                case "DM_LQ5":
                    lblName = this.getNameOfDMLQ("DM_LQ5");
                    break;

            }

            return lblName;

        }

        /// <summary>
        /// Returns TEN_MA of the dtForCTLQ row whose DM_LQUAN equals the given column name. Every
        /// row is scanned, so with several matches the last one with a non-null TEN_MA wins. A
        /// missing table or no match gives "".
        /// </summary>
        private string getNameOfDMLQ(string dmlqCol)
        {
            string strResult = "";
            if (this.dtForCTLQ != null)
            {
                foreach (DataRow dr in this.dtForCTLQ.Rows)
                {
                    if (dr["DM_LQUAN"] != DBNull.Value && dr["DM_LQUAN"].ToString() == dmlqCol)
                    {
                        if (dr["TEN_MA"] != DBNull.Value)
                        {
                            strResult = dr["TEN_MA"].ToString();
                        }
                    }
                }
            }

            return strResult;
        }

        private void LoadDataToControl_Tuan(string matk)
        {
            // Reads the account from the picker text, fetches its catalog flags and rebuilds the
            // slot layout from them.
            List<string> lstDMLQ = this.getDMLQ(this.cbbDM_TK__MA_TK.Text);
            this.insertDataForControl(lstDMLQ);

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'K
        /// becomes O''K. Null stays null.
        /// </summary>
        private static string escapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when KSKT has a row for the given year and voucher code whose month flag
        /// column is TRUE.
        /// </summary>
        private bool checkKSKT(int iTHANG, int iNAM, string strMa_CTU)
        {
            // The month column name is padded to two digits: 3 gives THANG_03 and 11 gives
            // THANG_11.
            string strTHANG = "THANG_";
            if (iTHANG < 10)
            {
                strTHANG += "0" + iTHANG.ToString();
            }
            else
            {
                strTHANG += iTHANG.ToString();
            }
            bool IsErr = false;

            // COUNT('') > 0 makes the query return a single boolean row. The year and column name
            // are built from ints, and only the voucher code is quoted.
            string strSql = string.Format("SELECT COUNT('') > 0 FROM \"KSKT\" WHERE \"NAM\" = {0} AND \"MA_CTU\" = '{1}' AND \"{2}\" = TRUE", iNAM, escapeSqlText(strMa_CTU), strTHANG);
            DataTable dt = this.m_getData.GetDataTableBySql(strSql);
            if (dt.Rows.Count > 0)
            {
                // The boolean cell prints as True or False, so the upper-cased compare works on
                // it. An empty result keeps false.
                IsErr = dt.Rows[0][0].ToString().ToUpper().Equals("TRUE");
            }

            return IsErr;
        }

        private List<string> getDMLQ(string matk)
        {
            // The fifteen columns are flag columns of DM_TK, one for each related catalog. Their
            // order here fixes the order of the returned list.
            StringBuilder sbSQL = new StringBuilder("SELECT \"DM_NVON\", \"DM_KMCP\", \"DM_LOAIKHOAN\"");
            sbSQL.Append(", \"DM_CHUONG\", \"DM_LQ5\", \"DM_LQ4\"");
            sbSQL.Append(", \"DM_LQ3\", \"DM_LQ2\", \"DM_LQ1\"");
            sbSQL.Append(", \"DM_HDKT\", \"DM_CPXD\", \"DM_HMCT\"");
            sbSQL.Append(", \"DM_DUAN\", \"DM_DTTH\", \"DM_DTPN\"");
            // The pattern is anchored at both ends, so the whole account code has to match rather
            // than a prefix.
            sbSQL.AppendFormat(" FROM \"DM_TK\" WHERE \"MA_TK\" ~'^{0}$'", escapeSqlText(matk));
            DataTable dtResult = this.m_getData.GetDataTableBySql(sbSQL.ToString());
            List<string> lstResult = new List<string>();

            // Only the first row is read, and each cell must convert to a boolean. Columns that
            // read True are returned under their own names; an account with DM_NVON and DM_DUAN
            // set yields ["DM_NVON", "DM_DUAN"]. An unknown account returns an empty list.
            if (dtResult.Rows.Count > 0)
            {
                foreach (DataColumn dc in dtResult.Columns)
                {
                    if (Convert.ToBoolean(dtResult.Rows[0][dc.ColumnName].ToString()) == true)
                    {
                        lstResult.Add(dc.ColumnName);
                    }
                }
            }

            return lstResult;
        }

        /// <summary>
        /// Lays out the fifteen label/picker slots from a list of catalog names. Slots 0–3 take the
        /// budget catalogs, slots 4–14 take the rest, and unused slots are hidden. lstlbl and
        /// lstcbblbl must hold matching pairs at the same index.
        /// </summary>
        private void insertDataForControl(List<string> lstDmlq)
        {
            try
            {
                // Nothing changes when there are more catalogs than slots.
                if (this.lstcbblbl.Count >= lstDmlq.Count)
                {
                    List<string> lstCTLQ = new List<string>();
                    List<string> lstUngCTLQ = new List<string>();
                    // Iterating backwards reverses the order. With getDMLQ's order and every flag
                    // set, slots 0–3 get DM_CHUONG, DM_LOAIKHOAN, DM_KMCP and DM_NVON. Slots 4–14
                    // get DM_DTPN, DM_DTTH, DM_DUAN and so on down to DM_LQ5.
                    for (int i = lstDmlq.Count - 1; i >= 0; i--)
                    {
                        if (lstDmlq[i].Equals("DM_CHUONG") ||
                            lstDmlq[i].Equals("DM_LOAIKHOAN") ||
                            lstDmlq[i].Equals("DM_KMCP") ||
                            lstDmlq[i].Equals("DM_NVON"))
                        {
                            lstCTLQ.Add(lstDmlq[i]);

                        }
                        else
                        {
                            lstUngCTLQ.Add(lstDmlq[i]);
                        }
                    }
                    // The checkbox is usable only when at least one budget catalog is shown;
                    // otherwise it is unchecked and disabled.
                    if (lstCTLQ.Count != 0)
                    {
                        this.cbkVisibleChange.Enabled = true;
                    }
                    else
                    {
                        this.cbkVisibleChange.Checked = false;
                        this.cbkVisibleChange.Enabled = false;

                    }

                    for (int i = 0; i < this.lstcbblbl.Count; i++)
                    {
                        // Each slot has its own try, so a failure in one slot is reported and the
                        // next slot is still laid out.
                        try
                        {
                            IFS2008_Controls.IFS2008_Label lblChange = (IFS2008_Controls.IFS2008_Label)this.lstlbl[i];
                            IFS2008_Controls.IFS2008_cbbListview_Label cbb = (IFS2008_Controls.IFS2008_cbbListview_Label)lstcbblbl[i];
                            // Slots with i < 4 are budget slots, filled from lstCTLQ[i].
                            if (i < 4)
                            {
                                if (i < lstCTLQ.Count)
                                {
                                    string cbbName = lstCTLQ[i].ToString();
                                    // The text after the last underscore gives the code suffix.
                                    // "DM_NVON" yields "NVON", so the controls are renamed
                                    // lblDM_NVON__MA_NVON and cbbDM_NVON__MA_NVON, the same name
                                    // shape as cbbDM_TK__MA_TK.
                                    string value = cbbName.Substring(cbbName.LastIndexOf("_") + 1);
                                    lblChange.Text = this.transFromDataNameToLableName(cbbName);

                                    lblChange.Name = string.Format("lbl{0}__MA_{1}", cbbName, value);
                                    lblChange.Visible = true;

                                    cbb.Visible = true;
                                    cbb.Name = string.Format("cbb{0}__MA_{1}", cbbName, value);

                                    cbb.keyHotLsv = "F9";
                                    cbb.IsValidate = true;
                                    // Budget pickers read their rows from the preloaded dtset
                                    // table named after the catalog. dictDefaultValue must hold
                                    // the MA_ keys read for the defaults below.
                                    cbb.dataTable = this.dtset.Tables[cbbName];

                                    switch (cbbName)
                                    {
                                        case "DM_NVON":
                                            {
                                                cbb.Text = dictDefaultValue["MA_NVON"];

                                                break;
                                            }
                                        case "DM_CHUONG":
                                            {
                                                cbb.Text = dictDefaultValue["MA_CHUONG"];
                                                break;
                                            }
                                        case "DM_LOAIKHOAN":
                                            {
                                                // The default loại khoản is matched against the part
                                                // after the first dot of each row's first column, so
                                                // a row "A.B" is picked when the default is "B". No
                                                // match leaves the text as it was, and an empty
                                                // default skips the search.
                                                if (!"".Equals(dictDefaultValue["MA_LOAIKHOAN"]))
                                                {
                                                    foreach (DataRow dr in cbb.dataTable.Rows)
                                                    {
                                                        string strLoaiKhoan = dr[0].ToString();
                                                        string[] arrLoaiKhoan = strLoaiKhoan.Split('.');
                                                        if (arrLoaiKhoan.Length > 1
                                                            && arrLoaiKhoan[1].ToString().Equals(dictDefaultValue["MA_LOAIKHOAN"]))
                                                        {
                                                            cbb.Text = dr[0].ToString();
                                                            break;
                                                        }
                                                    }

                                                    break;
                                                }
                                                else
                                                {
                                                    break;
                                                }

                                            }
                                        default:
                                            {
                                                cbb.Text = "";
                                                break;
                                            }
                                    }

                                    #region set thuoc tinh cho tooltip


                                    try
                                    {
                                        // Removing the handlers first keeps repeated rebuilds for
                                        // other accounts from subscribing them again on top of the
                                        // earlier subscription.
                                        cbb.gotFocusDelegate -= HienLabelGoiY;
                                        cbb.lostFocusDelegate -= AnLabelGoiY;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionHandler.Process(ex);
                                    }
                                    finally
                                    {
                                        cbb.gotFocusDelegate += new gotFocusHandler(HienLabelGoiY);
                                        cbb.lostFocusDelegate += new gotFocusHandler(AnLabelGoiY);
                                    }

                                    #endregion
                                }
                                else
                                {
                                    // Budget slots beyond the flagged count are hidden rather than
                                    // cleared.
                                    this.lstlbl[i].Visible = false;

                                    lstcbblbl[i].Visible = false;
                                }
                            }
                            else
                            {
                                // Slots 4 onward map to lstUngCTLQ[i - 4]. The test i <
                                // lstUngCTLQ.Count + 4 keeps that index in range.
                                if (i < lstUngCTLQ.Count + 4)
                                {
                                    string cbbName = lstUngCTLQ[i - 4].ToString();
                                    string value = cbbName.Substring(cbbName.LastIndexOf("_") + 1);
                                    lblChange.Text = this.transFromDataNameToLableName(cbbName);

                                    lblChange.Name = string.Format("lbl{0}__MA_{1}", cbbName, value);
                                    lblChange.Visible = true;

                                    cbb.Visible = true;
                                    cbb.Name = string.Format("cbb{0}__MA_{1}", cbbName, value);

                                    cbb.keyHotLsv = "F9";
                                    cbb.IsValidate = true;

                                    switch (cbbName)
                                    {
                                        // Party pickers get rows narrowed to the selected account
                                        // instead of the full dtset table.
                                        case "DM_DTPN":
                                            {
                                                cbb.dataTable = getDatatableDTPN_ByMA_TK(this.cbbDM_TK__MA_TK.Text);
                                                cbb.Text = "";
                                                break;
                                            }
                                        case "DM_DTTH":
                                            {
                                                cbb.dataTable = getDatatableDTTH_ByMA_TK(this.cbbDM_TK__MA_TK.Text);
                                                cbb.Text = "";
                                                break;
                                            }
                                        // Among these slots, only DM_DUAN gets a default value;
                                        // the others start empty.
                                        case "DM_DUAN":
                                            {
                                                cbb.dataTable = this.dtset.Tables["DM_DUAN"];
                                                cbb.Text = this.dictDefaultValue["MA_DUAN"];

                                                break;
                                            }
                                        default:
                                            {
                                                cbb.dataTable = this.dtset.Tables[cbbName];
                                                cbb.Text = "";
                                                break;
                                            }
                                    }

                                    #region set thuoc tinh cho tooltip
                                    try
                                    {
                                        cbb.gotFocusDelegate -= HienLabelGoiY;
                                        cbb.lostFocusDelegate -= AnLabelGoiY;
                                    }
                                    catch (Exception ex)
                                    {
                                        ExceptionHandler.Process(ex);
                                    }
                                    finally
                                    {
                                        cbb.gotFocusDelegate += new gotFocusHandler(HienLabelGoiY);
                                        cbb.lostFocusDelegate += new gotFocusHandler(AnLabelGoiY);

                                    }
                                    #endregion
                                }
                                else
                                {
                                    this.lstlbl[i].Visible = false;
                                    this.lstcbblbl[i].Visible = false;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            ExceptionHandler.Process(ex);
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
        /// Lost-focus handler. It restores the form caption to the voucher type's converted
        /// description and empties the hint, so the next focused picker can write its own.
        /// </summary>
        private void AnLabelGoiY(object sender)
        {
            this.Text = CSupportMethod.convertTiengViet(this.cbbDM_CTUKT__MA_CTU.col2ListviewValue);
            this.lblTooltip.Text = "";
        }

        /// <summary>
        /// Got-focus handler. The sender must implement ICbblv, and its form name and keys build
        /// the hint text.
        /// </summary>
        private void HienLabelGoiY(object sender)
        {
            try
            {
                IFS2008_Controls.Interfaces.ICbblv cbblv = (IFS2008_Controls.Interfaces.ICbblv)sender;
                string formName = cbblv.FormName;
                string keyName = cbblv.keyName;
                string keyHotLsv = cbblv.keyHotLsv;
                this.setTextForLblToolTip(formName, keyName, keyHotLsv);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Thiet lap gia tri cho label tooltip
        /// </summary>
        /// <param name="strFormName">Tên Form</param>
        /// <param name="strKeyName">Phím mở Form danh mục tìm kiếm</param>
        /// <param name="strKeyHotLsv">Phím hotkey mở Lsv</param>
        private void setTextForLblToolTip(string strFormName, string strKeyName, string strKeyHotLsv)
        {
            // The hint is written only while lblTooltip is empty, so it stays as set until a
            // lost-focus handler clears it.
            if (this.lblTooltip.Text == "")
            {
                // These four catalogs get only the search-form hint. All others also mention the
                // double-click or hotkey that opens the catalog list.
                if (strFormName.Equals("frmDM_TK")
                    || strFormName.Equals("frmDM_CHUONG")
                    || strFormName.Equals("frmDM_LOAIKHOAN")
                    || strFormName.Equals("frmDM_KMCP"))
                {
                    this.lblTooltip.Text = strKeyName + " để mở Form tìm kiếm";
                }
                else
                {
                    this.lblTooltip.Text = string.Format("{0} để mở Form tìm kiếm, click đúp chuột hoặc {1} để mở Form danh mục ", strKeyName, strKeyHotLsv);
                }
            }
        }
        /// <summary>
        /// The parameter hides the field of the same name, so only the controls passed in are
        /// hidden.
        /// </summary>
        private void invisibleControl(params Control[] lstcbblbl)
        {
            foreach (Control ctr in lstcbblbl)
            {
                ctr.Visible = false;
            }
        }

        /// <summary>
        /// Fills the fixed fifteen label slots in order, with Clear first so that repeated calls do
        /// not grow the list. Index i must pair with the same index in addControlIntoArrayList.
        /// </summary>
        private void addLableIntoArrayList()
        {
            this.lstlbl.Clear();
            this.lstlbl.Add(this.lbl1);
            this.lstlbl.Add(this.lbl2);
            this.lstlbl.Add(this.lbl3);
            this.lstlbl.Add(this.lbl4);
            this.lstlbl.Add(this.lbl5);
            this.lstlbl.Add(this.lbl6);
            this.lstlbl.Add(this.lbl7);
            this.lstlbl.Add(this.lbl8);
            this.lstlbl.Add(this.lbl9);
            this.lstlbl.Add(this.lbl10);
            this.lstlbl.Add(this.lbl11);
            this.lstlbl.Add(this.lbl12);
            this.lstlbl.Add(this.lbl13);
            this.lstlbl.Add(this.lbl14);
            this.lstlbl.Add(this.lbl15);

        }
        /// <summary>
        /// Fills the fifteen picker slots in the same order as the labels. insertDataForControl
        /// loops over this list's count and indexes lstlbl with the same value.
        /// </summary>
        private void addControlIntoArrayList()
        {
            this.lstcbblbl.Clear();
            this.lstcbblbl.Add(this.cbb1);
            this.lstcbblbl.Add(this.cbb2);
            this.lstcbblbl.Add(this.cbb3);
            this.lstcbblbl.Add(this.cbb4);
            this.lstcbblbl.Add(this.cbb5);
            this.lstcbblbl.Add(this.cbb6);
            this.lstcbblbl.Add(this.cbb7);
            this.lstcbblbl.Add(this.cbb8);
            this.lstcbblbl.Add(this.cbb9);
            this.lstcbblbl.Add(this.cbb10);
            this.lstcbblbl.Add(this.cbb11);
            this.lstcbblbl.Add(this.cbb12);
            this.lstcbblbl.Add(this.cbb13);
            this.lstcbblbl.Add(this.cbb14);
            this.lstcbblbl.Add(this.cbb15);
        }
        /// <summary>
        /// Loads enabled voucher types whose GHICHU is KTCB into the voucher-type picker, keeping
        /// the table in dtGoc.
        /// </summary>
        private void insertDataForCbbMaChungTu()
        {
            string tsql = "SELECT * FROM \"DM_CTUKT\" WHERE \"GHICHU\"='KTCB' and \"ENABLED\"='TRUE' ORDER BY \"MA_CTU\"";
            this.dtGoc = this.m_getData.GetDataTableBySql(tsql);
            this.cbbDM_CTUKT__MA_CTU.dataTable = this.dtGoc;
        }
        /// <summary>
        /// F3 is written into the text as fixed, while the catalog key comes from the textbox.
        /// </summary>
        private void txtDM_CTGS_GotFocus(object sender, System.EventArgs e)
        {
            this.lblTooltip.Text = "F3 để mở Form tìm kiếm, " + this.txtDM_CTGS.keyNameOpenForm + " để mở Form danh mục ";
        }

        /// <summary>
        /// Leaving the CTGS box clears the hint and then runs setNGAY_CTGS.
        /// </summary>
        private void txtDM_CTGS_LostFocus(object sender, System.EventArgs e)
        {
            this.lblTooltip.Text = "";
            this.setNGAY_CTGS();
        }
        /// <summary>
        /// Sets visibility for each named column that exists in the grid. Names with no matching
        /// column are skipped.
        /// </summary>
        private void visibleColumnDgrDetai(Dictionary<string, bool> dictColState)
        {
            foreach (string str in dictColState.Keys)
            {
                if (this.dgrDetail.Columns.Contains(str))
                {
                    this.dgrDetail.Columns[str].Visible = dictColState[str];
                }
            }
        }
        /// <summary>
        /// Voucher-type change handler. It keys off the first two characters of the code, reloads
        /// the account pickers, proposes the next voucher number, adjusts labels and columns and
        /// clears the grid. It then applies permissions and the caption.
        /// </summary>
        private void cbbDM_CTUKT__MA_CTU_selectedIndexChange(object sender, EventArgs e)
        {
            try
            {
                string strOldID, strNewID;
                getOldAndNewValueOfcbbMA_CTU(out strOldID, out strNewID);
                string LAST_CTU = "";

                // An empty or one-character code only resets the account label and disables
                // printing; the account lists are left as they were.
                if (strNewID.Equals(""))
                {
                    this.lblDM_TK__MA_TK.Text = "Tài khoản";
                    this.tbMain.tbbtnPrint.Enabled = false;
                }
                else
                {
                    LAST_CTU = this.getLAST_CTU();
                    this.txtLAST_CTU.Text = LAST_CTU;

                    //Hien thi de kiem tra so chung tu cuoi neu can
                    txtSoCTU.strToolTip = "Số CTừ cuối : " + LAST_CTU;
                    // The proposed number is the successor of the last number from getLAST_CTU,
                    // and that last number also appears in the field's tooltip.
                    this.txtSoCTU.Text = IFS2008_Util.CSupportMethod.GenerateNextString(LAST_CTU);
                    string tsql = "SELECT \"MA_TK\", \"TEN_TK\" FROM \"DM_TK\" WHERE (\"SPLITS\"<>'TRUE' OR \"SPLITS\" IS NULL) {0} ORDER BY \"MA_TK\"";
                    string strLable = "Tài khoản đối ứng";
                    // NB and DC use the single "account" caption and hide the internal account
                    // group. NB lists code-0 accounts and DC lists the others.
                    if (strNewID.Equals("NB") || strNewID.Equals("DC"))
                    {
                        strLable = "Tài khoản";
                        if (strNewID.Equals("NB"))
                        {
                            tsql = string.Format(tsql, "AND \"MA_TK\" ~'^0\\.*'");
                        }
                        else
                        {
                            tsql = string.Format(tsql, "AND \"MA_TK\" ~'^[^0]\\.*'");
                        }

                        this.ifS2008_GroupBox1.Visible = false;
                        this.tbMain.tbbtnPrint.Enabled = false;

                    }
                    else
                    {


                        tsql = string.Format(tsql, "AND \"MA_TK\" ~'^[^0]\\.*'");
                        this.ifS2008_GroupBox1.Visible = true;
                        // Other types list non-0 accounts and label the main account as debit when
                        // checkCTU__NO_CO returns "N", otherwise as credit. Printing is enabled
                        // only while strAction is non-empty.
                        if (this.checkCTU__NO_CO().Equals("N"))
                        {
                            this.lblDM_TK__MA_TK.Text = "Tài khoản nợ";
                        }
                        else
                        {
                            this.lblDM_TK__MA_TK.Text = "Tài khoản có";
                        }
                        if (!this.strAction.Equals(""))
                        {
                            this.tbMain.tbbtnPrint.Enabled = true;
                        }
                    }
                    this.cbbDM_TK.dataTable = this.m_getData.GetDataTableBySql(tsql);
                    this.cbbDM_TK__MA_TK.dataTable = this.cbbDM_TK.dataTable;
                    if (this.dgrDetail.Columns.Contains("TK_DOI_UNG"))
                    {
                        this.dgrDetail.Columns["TK_DOI_UNG"].HeaderText = strLable;
                    }

                    Dictionary<string, bool> dictColState = new Dictionary<string, bool>();
                    // The TKNB columns follow the group box. Visible reads false while any parent
                    // is hidden, so the columns match what is actually displayed.
                    dictColState.Add("TKNB_NO", this.ifS2008_GroupBox1.Visible);
                    dictColState.Add("TKNB_CO", this.ifS2008_GroupBox1.Visible);
                    visibleColumnDgrDetai(dictColState);
                    // Rows entered under the previous type are discarded, because the account
                    // lists have changed.
                    if (this.dgrDetail.DataSource != null)
                    {
                        ((DataTable)this.dgrDetail.DataSource).Clear();
                        this.dgrDetail.Refresh();

                    }

                }
                string ma_ctu = this.cbbDM_CTUKT__MA_CTU.Text.Trim();
                string ma_ctuOld = this.cbbDM_CTUKT__MA_CTU.oldText.Trim();
                // With the picker enabled, permissions and the foreign-currency setting follow the
                // new code, and the main account takes the TK_LQUAN default of the selected row.
                if (this.cbbDM_CTUKT__MA_CTU.Enabled)
                {
                    this.phanquyen(ma_ctu);
                    this.visibleColumnNgoaiTe(ma_ctu);
                    if (this.cbbDM_CTUKT__MA_CTU.SelectedIndex != -1)
                    {
                        this.cbbDM_TK__MA_TK.Text = this.cbbDM_CTUKT__MA_CTU.dataTable.Rows[this.cbbDM_CTUKT__MA_CTU.SelectedIndex]["TK_LQUAN"].ToString();
                    }
                }
                else if ((!this.boolCurrentCellChange) && (!ma_ctu.Equals("")) && (!this.strAction.Equals("")) && ((this.dgrDetail.Rows.Count > 0)))
                {
                    // When the picker is locked during an action with rows in the grid,
                    // permissions are checked against the previous code. A denied group stops here
                    // with an alert and skips the caption update.
                    this.phanquyen(ma_ctuOld);
                    if (!MaCTU_GOURPDenied.Equals("") && ma_ctuOld.Equals(MaCTU_GOURPDenied))
                    {
                        if (this.checkQuyenInAction(this.strAction))
                        {
                            alert.showDialog("Bạn không có quyền với nhóm chứng từ " + MaCTU_GOURPDenied, alertStyle.error);
                            return;
                        }

                    }
                }
                if (!this.cbbDM_CTUKT__MA_CTU.Enabled)
                {
                    this.Text = "Cap nhat chung tu ke toan";
                }
                else
                {
                    this.Text = CSupportMethod.convertTiengViet(this.cbbDM_CTUKT__MA_CTU.col2ListviewValue);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Splits the picker's previous and current text into two-character prefixes. "NB01" gives
        /// "NB", while text shorter than two characters gives "".
        /// </summary>
        private void getOldAndNewValueOfcbbMA_CTU(out string strOldID, out string strNewID)
        {
            string strOldText = this.cbbDM_CTUKT__MA_CTU.oldText.Trim();
            string strNewText = this.cbbDM_CTUKT__MA_CTU.Text.Trim();

            if (strOldText.Length >= 2)
            {
                strOldID = strOldText.Substring(0, 2);
            }
            else
            {
                strOldID = "";
            }
            if (strNewText.Length >= 2)
            {
                strNewID = strNewText.Substring(0, 2);
            }
            else
            {
                strNewID = "";
            }

        }
        private void visibleColumnNgoaiTe(string strKey)
        {
            // Reads the NGOAI_TE flag of the voucher type. A null flag unchecks the box, and an
            // unknown code leaves the box unchanged.
            string tsql = string.Format("SELECT \"NGOAI_TE\" FROM \"DM_CTUKT\" WHERE \"MA_CTU\" = '{0}'", escapeSqlText(strKey));
            DataTable dat = (DataTable)this.m_getData.GetDataTableBySql(tsql);
            if (dat.Rows.Count > 0)
            {
                bool checkNgoaiTe = false;
                if (dat.Rows[0]["NGOAI_TE"] != DBNull.Value)
                {
                    checkNgoaiTe = System.Convert.ToBoolean(dat.Rows[0]["NGOAI_TE"].ToString());
                }
                this.chbNGOAI_TE.Checked = checkNgoaiTe;
            }
        }
        private void miFilter_Click(object sender, EventArgs e)
        {
            frmCNCT_KT_Parent.OpenFormByName("frmLOC_CT", this.ParentForm);
        }
        /// <summary>
        /// Shows the voucher-number dialog modally, then reloads the voucher types so the picker
        /// reflects DM_CTUKT as it stands after the dialog closes.
        /// </summary>
        private void miSoCtu_Click(object sender, MouseEventArgs e)
        {
            Form frm = new frmCNCT_KT_SCTC();
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
           
            this.insertDataForCbbMaChungTu();
        }
        /// <summary>
        /// Tests an account against two rule tables whose keys are account prefixes. A "(NOT)"
        /// prefix marks an exclusion and "(NOT)ALL" rejects everything. Both the debit/credit rule
        /// and the counter-account rule must pass, and an empty table passes its rule.
        /// </summary>
        private bool checkContainLoaiTK(Hashtable htbNO_CO_DB, Hashtable htbDOIUNG_DB, Hashtable htb_TB_DU,string matk)
        {
            bool checkNo_co = false;
            bool checkDoiung = false;

            ICollection icollectionNO_CO = htbNO_CO_DB.Keys;
            ICollection icollectionDOIUNG = htbDOIUNG_DB.Keys;
            ICollection icollectionTB = htb_TB_DU.Keys;

            bool checkisNotExits = false;
            if (htbNO_CO_DB.Count == 0)
            {
                checkNo_co = true;
            }
            else {
                if (htbNO_CO_DB.Contains("(NOT)ALL"))
                {
                    checkNo_co = false;
                    return false;
                }
                // Exclusion check: a key such as "(NOT)11" matches "(NOT)1111", so account 1111
                // fails here. The lowercase "(not)" form is tried as well.
                foreach (string matkNo_Co in htbNO_CO_DB.Keys)
                {
                    if (("(NOT)" + matk).StartsWith(matkNo_Co) || ("(not)" + matk).StartsWith(matkNo_Co))
                    {
                        checkisNotExits = true;
                        checkNo_co = false;
                        break;
                    }
                }
                if (!checkisNotExits)
                {
                    checkisNotExits = false;
                    // checkisNotExits turns true once a plain key is seen, and an account starting
                    // with a plain key passes at once.
                    foreach (string matkNo_Co in icollectionNO_CO)
                    {
                        if (!matkNo_Co.ToUpper().StartsWith("(NOT)"))
                        {
                            checkisNotExits = true;
                        }
                        if (matk.StartsWith(matkNo_Co))
                        {
                            checkNo_co = true;
                            break;
                        }
                    }
                    // If no plain key was seen and no exclusion hit, the table holds only
                    // exclusions, so the account passes. With plain keys and no prefix match, it
                    // fails.
                    if ((!checkNo_co) && !checkisNotExits)
                    {
                        checkNo_co = true;
                    }
                }
            }
            if (htbDOIUNG_DB.Count == 0)
            {
                checkDoiung = true;
            }
            else
            {
                if (htbDOIUNG_DB.Contains("(NOT)ALL"))
                {
                    checkDoiung = false;
                    return false;
                }
                // Plain counter-account keys are collected upper-cased, and exclusions are kept
                // out.
                Hashtable htbTKDOIUNG = new Hashtable();
                foreach (String matkdoiung in icollectionDOIUNG)
                {
                    if (!matkdoiung.ToUpper().StartsWith("(NOT)"))
                    {
                        htbTKDOIUNG.Add(matkdoiung.ToUpper(), matkdoiung.ToUpper());
                    }
                }

                // With only exclusions, the rule passes when any entry in htb_TB_DU, cut to its
                // first three characters, has no matching "(NOT)" key. For example, "3311" is
                // checked as "331" against "(NOT)331". An empty htb_TB_DU fails.
                if (htbTKDOIUNG.Count == 0)
                {
                    foreach (object obj in icollectionTB)
                    {
                        string matkdoiung = (string)obj;
                        if (matkdoiung.Length > 3)
                        {
                            matkdoiung = matkdoiung.Substring(0, 3);
                        }
                        if (!htbDOIUNG_DB.Contains("(NOT)" + matkdoiung))
                        {
                            checkDoiung = true;
                            break;
                        }
                    }
                }
                else
                {
                    // With plain keys, the rule passes when any htb_TB_DU entry starts with any of
                    // them. The inner break only leaves the inner loop, and the result stays true.
                    foreach (string key in htbTKDOIUNG.Keys)
                    {
                        foreach (object tbTK in icollectionTB)
                        {
                            if (((string)tbTK).StartsWith(key))
                            {
                                checkDoiung = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (checkNo_co && checkDoiung)
            {
                return true;
            }
            else
            {
                return false;
            }
        }



    }
}
