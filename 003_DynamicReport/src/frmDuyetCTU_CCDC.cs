/*
 * Builds PostgreSQL queries from the filter boxes, loads voucher headers (one row per CTNXCCDC_ID
 * with the summed SO_TIEN of its lines) and their line items from SLGOC into a related DataSet
 * shown in dgrDetail, and writes the DA_DUYET flag of every shown header back in one transaction.
 * Lookup buttons and Enter or Tab in a code box open a checkbox search dialog. The dialog's
 * choices come back through frm_SelectedIDs into whichever box the txtSender field points at. A
 * filter run goes filter, then check, then loadData, which calls getDtParent and then getDtChild
 * with the parent table; the grid is then formatted and locked except for its first two columns.
 * Lookup handlers are attached in Load only after addControlToArr has filled the control lists,
 * and database access goes through m_getData and m_updateData from the base form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;
namespace DynamicReport
{
    public partial class frmDuyetCTU_CCDC : frmParent
    {
        //khai bao
        //cac biến điều kiện lọc
        protected List<IFS2008_TextBox> lstTxt = new List<IFS2008_TextBox>();
        /// <summary>
        /// Lookup buttons, filled by addControlToArr in the same order as lstTxt above; addEvent
        /// attaches btn_Click to each, and each button's name minus its "btn" prefix, with "txt"
        /// put in front, names its text box.
        /// </summary>
        protected List<IFS2008_Button> lstBtn = new List<IFS2008_Button>();

        /// <summary>
        /// Text box that receives the result of the current search dialog; getTxtControl points it
        /// at the form's box before the dialog opens. Until then it is a fresh box that is not on
        /// the form, so results written to it are not shown.
        /// </summary>
        protected IFS2008_TextBox txtSender = new IFS2008_TextBox();//textbox dùng cho tìm kiếm

        //Dataview Master và Child
        private BindingSource masterBindingSource = new BindingSource();
        /// <summary>
        /// Bound to masterBindingSource through the relation named strRelation in loadData, so it
        /// exposes only the lines of the current header row; the grid shows them as its child grid.
        /// </summary>
        private BindingSource detailsBindingSource = new BindingSource();
        /// <summary>
        /// Table names given to the parent and child DataTables and the name of the DataRelation
        /// joining them; loadData and the relation-bound detail source look them up by these names.
        /// </summary>
        string tblParent = "SLGOC1", tblChild = "SLGOC2", strRelation = "Relation_SLGOC1_SLGOC2";

        /// <summary>
        /// Wires the form's own handlers; the lookup handlers are attached later in Load because
        /// the control lists are empty until addControlToArr runs.
        /// </summary>
        public frmDuyetCTU_CCDC()
        {
            InitializeComponent();
            // The handler name says HHOA but it is this form's Load handler; it sets the default
            // date range and then wires the lookups.
            this.Load += new EventHandler(frmDuyetCTU_HHOA_Load);

            // The designer fills both amount boxes with "0.00"; clearing them means getDtParent
            // adds no SO_TIEN condition until the user types an amount.
            txtCTKT__SO_TIEN_1.Text = "";
            txtCTKT__SO_TIEN_2.Text = "";
            // Setting the index raises SelectedIndexChanged; cbbTrangThai_SelectedIndexChanged
            // runs filter only when m_getData is already set, so whether data loads here depends
            // on the base form.
            cbbTrangThai.SelectedIndex = 0;
            btnBoTat.Click += new EventHandler(btnBoTat_Click);
            btnChonTat.Click += new EventHandler(btnChonTat_Click);
            btnExit.Click += new EventHandler(btnExit_Click);
            btnLocCtu.Click += new EventHandler(btnLocCtu_Click);
            btnOk.Click += new EventHandler(btnOk_Click);
            // The unit picker panel is hidden by the designer and shown only when the base field
            // m_strMaDVthanhvien is exactly "1"; getDtParent checks the panel's Visible flag to
            // choose how to restrict by unit.
            if ("1".Equals(m_strMaDVthanhvien))
            {
                pnlDM_DONVI__DM_DONVI.Visible = true;
            }
        }

        /// <summary>
        /// Runs once the form loads: presets the date range from the report year, then fills the
        /// control lists and attaches lookup events in that order.
        /// </summary>
        protected void frmDuyetCTU_HHOA_Load(object sender, EventArgs e)
        {
            if (!m_strNamBC.Trim().Equals(""))
            {
                // With a report year Y in m_strNamBC, the range becomes January 1 to December 31
                // of Y; Convert.ToInt32 throws if the text is not a whole number.
                dtbCTKT__NGAY_CTU_1.Date_DatabaseType = new DateTime(Convert.ToInt32(m_strNamBC), 1, 1);
                dtbCTKT__NGAY_CTU_2.Date_DatabaseType = new DateTime(Convert.ToInt32(m_strNamBC), 12, 31);
            }
            // Must come before addEvent, which walks lstTxt and lstBtn; with empty lists no lookup
            // would be wired.
            addControlToArr();
            addEvent();
        }

        #region Các hàm dùng chung cho các form con
        /// <summary>
        /// Attaches btn_Click to every lookup button and txt_KeyDown plus the kpFunc delegate to
        /// every code box, and hooks the grid's cell-content click so that editing the approval
        /// column enables OK.
        /// </summary>
        private void addEvent()
        {
            try
            {
                foreach (IFS2008_Button btn in lstBtn)
                {
                    btn.Click += new EventHandler(btn_Click);
                }

                foreach (IFS2008_TextBox txt in lstTxt)
                {
                    txt.KeyDown += new KeyEventHandler(txt_KeyDown);
                    // kpFunc is the IFS2008_TextBox delegate slot; OpenFormSearch is given to it
                    // so the box's own key handling can open the same search dialog with the box
                    // as sender.
                    txt.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFormSearch);
                }
                dgrDetail.CellContentClick += new DataGridViewCellEventHandler(dgrDetail_CellContentClick);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Enables OK the first time a cell in the column named DA_DUYET is clicked; clicks on the
        /// header row (ColumnIndex -1) and other columns are ignored.
        /// </summary>
        protected void dgrDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnOk.Enabled == false && e.ColumnIndex > -1 && "DA_DUYET".Equals(dgrDetail.Columns[e.ColumnIndex].Name))
            {
                btnOk.Enabled = true;
            }
        }

        /// <summary>
        /// Sự kiện khi ấn nút tìm kiếm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the button itself; OpenFormSearch maps the button's name to its
                // text box and lookup table.
                OpenFormSearch(sender);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Sự kiện khi nhấn Enter hoặc Tab khi txt đang Focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void txt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                IFS2008_TextBox txt = (IFS2008_TextBox)sender;
                // Only Enter or Tab with non-empty text opens the search; OpenFormSearch itself
                // returns without a dialog when every typed code is already known.
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (!txt.Text.Trim().Equals(""))
                    {
                        // hiển thị form
                        OpenFormSearch(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion

        #region Xử lý dữ liệu

        #region Các hàm khởi tạo

        /// <summary>
        /// Thêm các control textbox thuộc groupbox điều kiện lọc
        /// </summary>
        private void addControlToArr()
        {
            try
            {
                #region add Control TextBox
                // Lists are cleared first so a repeat call does not add the same controls twice;
                // OpenFormSearch and getTxtControl find boxes by name in lstTxt, so a box missing
                // here cannot receive search results.
                lstTxt.Clear();
                lstTxt.Add(txtKTCB__DM_CTUKT);
                lstTxt.Add(txtKTCB__DM_KHO);
                lstTxt.Add(txtKTCB__DM_HHOA);
                lstTxt.Add(txtKTCB__DM_PTNX);
                lstTxt.Add(txtKTCB__DM_NVON);
                lstTxt.Add(txtKTCB__DM_CHUONG);
                lstTxt.Add(txtKTCB__DM_LOAIKHOAN);
                lstTxt.Add(txtKTCB__DM_KMCP);
                lstTxt.Add(txtKTCB__DM_DTPN);
                lstTxt.Add(txtKTCB__DM_DTTH);
                lstTxt.Add(txtKTCB__DM_CPXD);
                lstTxt.Add(txtKTCB__USERS);
                // The unit box is listed even when its panel is hidden, so its lookup is wired in
                // every case.
                lstTxt.Add(txtDM_DONVI__DM_DONVI);
                #endregion

                #region add Control Button
                lstBtn.Clear();
                lstBtn.Add(btnKTCB__DM_CTUKT);
                lstBtn.Add(btnKTCB__DM_KHO);
                lstBtn.Add(btnKTCB__DM_HHOA);
                lstBtn.Add(btnKTCB__DM_PTNX);
                lstBtn.Add(btnKTCB__DM_NVON);
                lstBtn.Add(btnKTCB__DM_CHUONG);
                lstBtn.Add(btnKTCB__DM_LOAIKHOAN);
                lstBtn.Add(btnKTCB__DM_KMCP);
                lstBtn.Add(btnKTCB__DM_DTPN);
                lstBtn.Add(btnKTCB__DM_DTTH);
                lstBtn.Add(btnKTCB__DM_CPXD);
                lstBtn.Add(btnKTCB__USERS);
                // Order matches lstTxt, but lookups pair a button with its box by name, not by
                // position.
                lstBtn.Add(btnDM_DONVI__DM_DONVI);
                #endregion
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        #endregion

        #region Hàm mở Search Form

        /// <summary>
        /// Derives the table name from the sender's name (the part after "__", or USERS for the
        /// user controls), picks code and name columns, loads the lookup rows, and opens a checkbox
        /// dialog with the box's current codes pre-checked. Example: txtKTCB__DM_KHO gives table
        /// DM_KHO, code MA_KHO and name TEN_KHO. Senders of any other type leave colName empty and
        /// nothing happens.
        /// </summary>
        private void OpenFormSearch(object sender)
        {
            string colName = "";
            StringBuilder strQuery = new StringBuilder();
            string txtName = "", txtbtnName = "", txtMa="",txtTen="";

            #region Lấy tên txt

            if (sender.GetType() == typeof(IFS2008_TextBox))
            {
                IFS2008_TextBox txtSender = (IFS2008_TextBox)sender;
                // The user controls are special-cased because their table is USERS with USER_ID
                // and USER_NAME, which the "__" split plus the MA_/TEN_ naming below would not
                // produce.
                if (!txtSender.Name.Equals(txtKTCB__USERS.Name))
                    colName = txtSender.Name.Substring(txtSender.Name.IndexOf("__") + 2);
                else
                    colName = "USERS";

                txtName = txtSender.Name;
            }
            else if (sender.GetType() == typeof(IFS2008_Button))
            {
                IFS2008_Button btnSender = (IFS2008_Button)sender;
                if (!btnSender.Name.Equals(btnKTCB__USERS.Name))
                    colName = btnSender.Name.Substring(btnSender.Name.IndexOf("__") + 2);
                else
                    colName = "USERS";

                txtbtnName = btnSender.Name;
            }
            #endregion

            // An empty colName here means the sender was neither an IFS2008_TextBox nor an
            // IFS2008_Button; the exact type checks also mean subclasses of either type fall
            // through.
            if (!colName.Equals(""))
            {
                DataTable dtSearch = new DataTable();
                if ("USERS".Equals(colName))
                {
                    txtMa = "USER_ID";
                    txtTen = "USER_NAME";
                    strQuery = new StringBuilder();
                    // Lists USER_ID and USER_NAME from USERS, leaving out rows whose upper-cased
                    // USER_NAME is DEV or ADMINISTRATOR.
                    strQuery.AppendFormat("SELECT \"{0}\", \"{1}\" FROM \"{2}\" WHERE upper(\"{1}\") NOT IN ('DEV', 'ADMINISTRATOR') ORDER BY \"{0}\"", txtMa, txtTen, colName);
                    dtSearch = m_getData.GetDataTableBySql(strQuery.ToString());
                }
                else if ("DM_LOAIKHOAN".Equals(colName))
                {
                    txtMa = "MA_LOAIKHOAN";
                    txtTen = "TEN_LOAIKHOAN";
                    // The code shown is MA_LOAI and MA_LOAIKHOAN joined by a dot, from non-split
                    // rows only; frm_SelectedIDs later keeps only the part after the dot.
                    strQuery = new StringBuilder("SELECT (\"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\") AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\" FROM \"DM_LOAIKHOAN\" WHERE \"SPLITS\"='FALSE' ORDER BY \"MA_LOAIKHOAN\"");
                    dtSearch = m_getData.GetDataTableBySql(strQuery.ToString());
                    foreach (DataRow row in dtSearch.Rows)
                    {
                        string strIndex = row[0].ToString().Trim();
                        if (!strIndex.Equals(""))
                        {
                            // An empty MA_LOAI yields ".X"; stripping the leading dot leaves "X"
                            // so the entry still matches what the user types.
                            if (strIndex[0].Equals('.'))
                            {
                                row[0] = strIndex.TrimStart('.');
                            }
                        }
                    }
                }
                else
                {
                    if ("DM_HHOA".Equals(colName) || "DM_CCDC".Equals(colName))
                    {
                        txtMa = "MA_VTU";
                        txtTen = "TEN_VTU";
                    }
                    else
                    {
                        // Name column is "TEN" plus everything from the first underscore: DM_PTNX
                        // gives TEN_PTNX.
                        txtTen = "TEN" + colName.Substring(colName.IndexOf('_'));
                        if ("DM_CTGS".Equals(colName))
                        {
                            // DM_CTGS uses a number column instead of a code column: Substring(2)
                            // of DM_CTGS is "_CTGS", giving SO_CTGS.
                            txtMa = "SO" + colName.Substring(2);
                        }
                        else
                        {
                            txtMa = "MA" + colName.Substring(colName.IndexOf('_'));
                        }
                    }
                    // DM_CTUKT would produce MA_CTUKT and TEN_CTUKT; that table's columns are
                    // MA_CTU and TEN_CTU, and only codes matching the regular expression ^VT.*$
                    // (starting with VT) are offered.
                    if ("MA_CTUKT".Equals(txtMa))
                    {
                        txtMa = "MA_CTU";
                        txtTen = "TEN_CTU";
                        strQuery = new StringBuilder();
                        strQuery.AppendFormat("SELECT \"{0}\", \"{1}\" FROM \"{2}\" WHERE \"{0}\" ~'^VT.*$' ORDER BY \"{0}\"", txtMa, txtTen, colName);

                    }
                    else if ((!"".Equals(txtName) && "DM_HHOA".Equals(txtName.Substring(txtName.IndexOf("__") + 2))) ||
                        (!"".Equals(txtbtnName) && "DM_HHOA".Equals(txtbtnName.Substring(txtbtnName.IndexOf("__") + 2))))
                    {
                        // Both the DM_HHOA box and its button take this branch, so the item lookup
                        // reads MA_VTU and TEN_VTU from DM_CCDC, non-split rows only, rather than
                        // from a DM_HHOA table.
                        strQuery = new StringBuilder("SELECT \"MA_VTU\", \"TEN_VTU\" FROM \"DM_CCDC\" WHERE \"SPLITS\"='FALSE' ORDER BY \"MA_VTU\"");
                    }
                    else
                    {
                        // Most lookup tables are limited to rows with SPLITS 'FALSE'; the switch
                        // below clears that condition for DM_KHO, DM_PTNX, DM_DONVI and DM_KMCP,
                        // which are listed whole.
                        string strWhere = "WHERE \"SPLITS\"='FALSE'";
                        switch (colName)
                        {
                            case "DM_KHO":
                                strWhere = "";
                                break;
                            case "DM_PTNX":
                                strWhere = "";
                                break;
                            case "DM_DONVI":
                                strWhere = "";
                                break;
                            case "DM_KMCP":
                                strWhere = "";
                                break;
                        }
                        strQuery = new StringBuilder();
                        strQuery.AppendFormat("SELECT \"{0}\", \"{1}\" FROM \"{2}\" {3} ORDER BY \"{0}\"", txtMa, txtTen, colName, strWhere);
                    }
                    dtSearch = m_getData.GetDataTableBySql(strQuery.ToString());
                }
                if (sender.GetType() == typeof(IFS2008_TextBox))
                {
                    IFS2008_TextBox txtSender = (IFS2008_TextBox)sender;
                    // When a box is the sender and any one of its comma-separated entries matches
                    // a code in the first column (case-insensitively), the dialog is skipped.
                    // Example: "K01,ZZ" with K01 present returns here. Entries are compared
                    // exactly as split, without trimming.
                    if (ValidateTextBox(dtSearch, splitStringByComma(txtSender.Text)))
                    {
                        return;
                    }
                }
                Hashtable htSearch = new Hashtable();
                // Column captions come from the base form's m_htHeaderDgr_vi; a missing or empty
                // caption falls back to the raw column name.
                if (m_htHeaderDgr_vi[txtMa] != null && !"".Equals(m_htHeaderDgr_vi[txtMa].ToString()))
                {
                    htSearch.Add(txtMa, m_htHeaderDgr_vi[txtMa].ToString());
                }
                else
                {
                    htSearch.Add(txtMa, txtMa);
                }
                if (m_htHeaderDgr_vi[txtTen] != null && !"".Equals(m_htHeaderDgr_vi[txtTen].ToString()))
                {
                    htSearch.Add(txtTen, m_htHeaderDgr_vi[txtTen].ToString());
                }
                else
                {
                    htSearch.Add(txtTen, txtTen);
                }

                // Hashtable chọn kích thước column
                Hashtable htSearchSize = new Hashtable();
                // Fixed dialog column widths: 100 for the code and 250 for the name.
                htSearchSize.Add(txtMa, 100);
                htSearchSize.Add(txtTen, 250);

                // hiển thị form
                IFS2008_Controls.frmSearch2 frmSearch = new IFS2008_Controls.frmSearch2(dtSearch, htSearch, htSearchSize, txtMa, txtTen);
                // Checkboxes let the user pick several codes, which frm_SelectedIDs joins with
                // commas.
                frmSearch.m_blShowCheckbox = true;
                if (!"".Equals(txtName))
                {
                    getTxtControl(txtName, lstTxt);
                }
                else if (!"".Equals(txtbtnName))
                {
                    // A button name maps to its box by swapping the "btn" prefix: btnKTCB__DM_KHO
                    // becomes txtKTCB__DM_KHO. If no box matches, txtSender keeps the box from the
                    // previous search.
                    getTxtControl("txt" + txtbtnName.Substring(3), lstTxt);
                }
                // The box's current text, split on commas, is pre-checked in the dialog so an
                // existing selection can be edited rather than re-entered.
                if (this.txtSender != null)
                {
                    string strTemp = this.txtSender.Text.Trim();
                    if (!"".Equals(strTemp))
                    {
                        ArrayList arrList = new ArrayList();
                        if (strTemp.Contains(","))
                        {
                            arrList.AddRange(strTemp.Split(','));
                        }
                        else
                        {
                            arrList.Add(strTemp);
                        }
                        frmSearch.SetCheckedValue(arrList);
                    }
                }
                // frm_SelectedIDs writes into this.txtSender, so that field must already point at
                // the right box, which getTxtControl above ensures.
                frmSearch.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
                frmSearch.ShowDialog();
            }
        }
        //sự kiện đc gọi khi kết thúc tìm kiếm
        protected void frm_SelectedIDs(ArrayList SelectedIDs)
        {
            // For the loan-type box, each chosen "MA_LOAI.MA_LOAIKHOAN" code is cut to the part
            // after the first dot: "1.02" becomes "02"; entries without a dot stay as they are.
            if (txtSender.Name.Equals(txtKTCB__DM_LOAIKHOAN.Name))
            {
                for (int i = 0; i < SelectedIDs.Count; i++)
                {
                    string[] temp = SelectedIDs[i].ToString().Split('.');
                    if (temp.Length > 1)
                    {
                        SelectedIDs[i] = temp[1];
                    }
                }
            }
            else if (txtSender.Name.Equals(txtKTCB__USERS.Name) && SelectedIDs.Count > 0)
            {
                // Chosen USER_IDs are replaced by their USER_NAMEs, because getDtParent filters
                // the USER_NAME column with this box's text.
                string strQuery = "SELECT \"USER_NAME\" FROM \"USERS\" WHERE \"USER_ID\" ~'{0}'";
                string strWhere = "";
                foreach (string id in SelectedIDs)
                {
                    // Builds an anchored alternation such as "^u1$|^u2$", so each ID must match
                    // whole; only quotes are escaped, and other characters keep their regex
                    // meaning.
                    strWhere += string.Format("^{0}$|", escapeSql(id));
                }
                DataTable dtTemp = m_getData.GetDataTableBySql(string.Format(strQuery, strWhere.TrimEnd('|')));
                // The list is rebuilt from the query result, so names come back in the database's
                // row order and IDs with no row drop out; if none match, the box is cleared below.
                SelectedIDs.Clear();
                foreach (DataRow row in dtTemp.Rows)
                {
                    SelectedIDs.Add(row[0].ToString());
                }
            }
            // Zero choices clear the box, one choice is written as is, and several are joined with
            // commas with no spaces, the format splitStringByComma and LocTheoDM split on.
            if (SelectedIDs.Count == 0)
            {
                this.txtSender.Text = "";
            }
            else if (SelectedIDs.Count == 1)
            {
                this.txtSender.Text = SelectedIDs[0].ToString();
            }
            else if (SelectedIDs.Count > 1)
            {
                // Each ID gets a trailing comma, and the last one is removed afterwards: [A, B]
                // gives "A,B,", then "A,B".
                string addText = "";
                for (int i = 0; i < SelectedIDs.Count; i++)
                {
                    addText += SelectedIDs[i].ToString() + ",";
                }
                if (addText.EndsWith(","))
                {
                    addText = addText.Remove(addText.Length - 1);
                }
                this.txtSender.Text = addText;
            }

            // Focus returns to the box that received the result.
            this.txtSender.Focus();
        }
        /// <summary>
        /// Points the txtSender field at the listed box whose Name equals txtName; an empty name or
        /// empty list leaves it unchanged.
        /// </summary>
        private void getTxtControl(string txtName, List<IFS2008_TextBox> lstTxt)
        {
            try
            {
                if ((!txtName.Equals("") && (lstTxt.Count > 0)))
                {
                    foreach (IFS2008_TextBox txt in lstTxt)
                    {
                        if (txt.Name.Equals(txtName))
                        {
                            this.txtSender = txt;
                            break;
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
        /// Returns a one-item list of the whole string when there is no comma; otherwise the Split
        /// pieces, untrimmed and with empty pieces kept: "a,,b" gives "a", "", "b".
        /// </summary>
        public List<string> splitStringByComma(string str)
        {
            List<string> outStr = new List<string>();
            if (!str.Contains(","))
            {
                outStr.Add(str);
            }
            else
            {
                outStr.AddRange(str.Split(','));
            }
            return outStr;
        }

        /// <summary>
        /// True if any entry equals, ignoring case, the first-column value of any row; an empty
        /// table or empty list gives false, so the dialog opens.
        /// </summary>
        private bool ValidateTextBox(DataTable dt, List<string> lstText)
        {
            foreach (string str in lstText)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row[0].ToString().ToLower().Equals(str.ToLower()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Các hàm xử lý datagridview
        /// <summary>
        /// Formats the header grid's TONGTIEN column: width 125, right-aligned, number-formatted
        /// with the group separator, and registered as a decimal column with 16 as the value the
        /// grid's addDecimalCol takes. A missing column throws and is passed to the shared
        /// exception handler.
        /// </summary>
        private void changeStateColumnsDgrDetail()
        {
            try
            {
                // Only the first character of m_strSepaNumber is used as the group separator; an
                // empty string makes the indexer throw, which the catch reports.
                char sepaNumberValue = Convert.ToChar(m_strSepaNumber[0]);
                string strDecimal = m_strDecimal;
                this.dgrDetail.TypeDecimal = strDecimal;
                this.dgrDetail.Columns["TONGTIEN"].Width = 125;
                this.dgrDetail.SetAlignInColumn(this.dgrDetail.Columns["TONGTIEN"].Index, DataGridViewContentAlignment.MiddleRight);
                this.dgrDetail.setNumberFormat(this.dgrDetail.Columns["TONGTIEN"].Index, true, false, sepaNumberValue);
                this.dgrDetail.addDecimalCol(this.dgrDetail.Columns["TONGTIEN"].Index, 16, true);
                this.dgrDetail.setDecimalCol();

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Formats the child grid's TIEN_HANG column the same way as the header grid's TONGTIEN;
        /// the grid calls this through its changeStateColumns event, registered in filter.
        /// </summary>
        private void changeStateColumnsDgrChild()
        {
            // Convert.ToChar on a string throws unless it has exactly one character, and this runs
            // before the try, so such an exception reaches the caller; the try below only writes
            // errors to the console.
            char sepaNumberValue = Convert.ToChar(m_strSepaNumber);
            string strDecimal = m_strDecimal;
            this.dgrDetail.DGVChild.TypeDecimal = strDecimal;
            try
            {
                this.dgrDetail.DGVChild.Columns["TIEN_HANG"].Width = 125;
                this.dgrDetail.DGVChild.SetAlignInColumn(this.dgrDetail.DGVChild.Columns["TIEN_HANG"].Index, DataGridViewContentAlignment.MiddleRight);
                this.dgrDetail.DGVChild.setNumberFormat(this.dgrDetail.DGVChild.Columns["TIEN_HANG"].Index, true, false, sepaNumberValue);
                this.dgrDetail.DGVChild.addDecimalCol(this.dgrDetail.DGVChild.Columns["TIEN_HANG"].Index, 16, true);
                this.dgrDetail.DGVChild.setDecimalCol();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        /// <summary>
        /// Xử lý nút Ok
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows nothing is opened or written; the finally still runs and closes the
                // connection if it is not closed.
                if (this.dgrDetail.RowCount > 0)
                {
                    bool blIsSuccess = true;


                    #region Cập nhật CTu
                    // The connection is opened only if needed, because BeginTransaction requires
                    // an open connection.
                    if (m_updateData.m_dbConn.State != ConnectionState.Open)
                    {
                        m_updateData.m_dbConn.Open();
                    }
                    // One transaction covers all rows, so the approval flags of the shown vouchers
                    // are saved together or not at all.
                    Npgsql.NpgsqlTransaction tran = m_updateData.m_dbConn.BeginTransaction();
                    foreach (DataGridViewRow row in this.dgrDetail.Rows)
                    {
                        Hashtable returnHash = addDataToHashTable(row);
                        // Every visible header row is written, changed or not. The WHERE clause
                        // matches on CTNXCCDC_ID, so all SLGOC lines of that voucher get the row's
                        // DA_DUYET value. Once blIsSuccess is false, && skips later updates.
                        blIsSuccess = blIsSuccess && m_updateData.Update("SLGOC", returnHash, string.Format("\"CTNXCCDC_ID\" = {0}", row.Cells["CTNXCCDC_ID"].Value), ref m_updateData.m_dbConn, ref tran);
                        if (!blIsSuccess)
                        {
                            // Stops at the first failed update so the rollback below undoes
                            // earlier rows of this batch.
                            break;
                        }
                    }
                    #endregion

                    #region Rollback Transaction if returnHash insert, update fail
                    // The success message is shown only after Commit; a failed update rolls back
                    // without a message.
                    if (blIsSuccess)
                    {
                        tran.Commit();
                        alert.showDialog("Dữ liệu đã được cập nhật thành công.", alertStyle.Warning);
                    }
                    else
                    {
                        tran.Rollback();
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                alert.showDialog("Có lỗi xảy ra cập nhật thất bại. \n\n" + ex.ToString(), alertStyle.Warning);
            }
            finally
            {
                // Runs on success, failure and exception alike, returning the shared m_updateData
                // connection to the closed state.
                if (m_updateData.m_dbConn.State != ConnectionState.Closed)
                {
                    m_updateData.m_dbConn.Close();
                }
            }
        }

        /// <summary>
        /// Builds the column-to-value map for the UPDATE; only DA_DUYET is written, taken as the
        /// cell's value.
        /// </summary>
        protected Hashtable addDataToHashTable(DataGridViewRow row)
        {
            // tạo table
            Hashtable htReturn = new Hashtable();
            htReturn.Add("DA_DUYET", row.Cells["DA_DUYET"].Value);

            return htReturn;
        }
        #endregion

        #region Hàm xứ lý Parent và Child
        /// <summary>
        /// Lọc dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnLocCtu_Click(object sender, EventArgs e)
        {
            filter();
        }

        /// <summary>
        /// Lọc dữ liệu Parent và Child
        /// </summary>
        private void filter()
        {
            // OK is disabled on each reload; it comes back through the select-all or clear-all
            // buttons or a click in the DA_DUYET column.
            btnOk.Enabled = false;
            // Order matters: check swaps a reversed date range before loadData builds the date
            // condition from those boxes.
            check();
            loadData();
            //Re-Format Number cột tổng tiền và cột số tiền
            changeStateColumnsDgrDetail();
            // The grid raises changeStateColumns with its child grid, so the TIEN_HANG formatting
            // is applied by changeStateColumnsDgrChild.
            dgrDetail.changeStateColumns += changeStateColumnsDgrChild;

            //Lock lưới
            for (int i = 2; i < dgrDetail.Columns.Count; i++)
            {
                // Columns 0 and 1 stay editable; column 1 is the one the select-all and clear-all
                // buttons set, and every column from index 2 on is made read-only after each
                // reload.
                dgrDetail.Columns[i].ReadOnly = true;
            }
        }

        /// <summary>
        /// When both dates are filled and the start is later than the end, the two are swapped so
        /// the BETWEEN below gets them in order; if either is empty nothing changes.
        /// </summary>
        protected void check()
        {
            if (!dtbCTKT__NGAY_CTU_1.isTextNull && !dtbCTKT__NGAY_CTU_2.isTextNull &&
                dtbCTKT__NGAY_CTU_1.Date_DatabaseType > dtbCTKT__NGAY_CTU_2.Date_DatabaseType)
            {
                DateTime dtTemp = dtbCTKT__NGAY_CTU_1.Date_DatabaseType;
                dtbCTKT__NGAY_CTU_1.Date_DatabaseType = dtbCTKT__NGAY_CTU_2.Date_DatabaseType;
                dtbCTKT__NGAY_CTU_2.Date_DatabaseType = dtTemp;
            }
        }

        /// <summary>
        /// Builds two queries: the outer one returns distinct header rows with TONGTIEN, the
        /// per-CTNXCCDC_ID sum of SO_TIEN over all its lines, and the inner one (sbDonVi) returns
        /// the PR_KEYs of the lines that pass the filters. A voucher appears if any of its lines
        /// passes, while TONGTIEN still counts every line.
        /// </summary>
        protected DataTable getDtParent()
        {
            StringBuilder sbQueryChild = new StringBuilder();
            // DISTINCT over these columns gives one row per voucher only when its matching lines
            // agree on all of them; lines differing in, say, NO_CO yield more than one row for one
            // CTNXCCDC_ID.
            sbQueryChild.Append("SELECT DISTINCT \"DA_DUYET\", \"MA_CTU\", \"SO_CTU\", \"NGAY_CTU\"");
            sbQueryChild.Append(", \"TONGTIEN\", \"NO_CO\", \"SLGOC\".\"CTNXCCDC_ID\"");
            // The derived table sums SO_TIEN per CTNXCCDC_ID over every SLGOC line that has an ID,
            // independent of the filters below.
            sbQueryChild.Append("FROM \"SLGOC\", (SELECT \"CTNXCCDC_ID\", SUM(\"SO_TIEN\") AS \"TONGTIEN\" FROM \"SLGOC\" ");
            sbQueryChild.Append("WHERE \"CTNXCCDC_ID\" IS NOT NULL GROUP BY \"CTNXCCDC_ID\") AS \"tblTONGTIEN\"");
            sbQueryChild.Append("WHERE \"tblTONGTIEN\".\"CTNXCCDC_ID\" = \"SLGOC\".\"CTNXCCDC_ID\"");
            // {0} is filled later by string.Format with the whole inner PR_KEY query; anything
            // appended to sbQueryChild after this line lands in the outer WHERE.
            sbQueryChild.Append("AND \"PR_KEY\" IN ({0})");

            // Lấy thông tin phần đơn vị
            StringBuilder sbDonVi = new StringBuilder();
            // With the unit picker shown, the inner query has no unit limit and a typed unit code
            // becomes a prefix match on MA_DONVI in the outer query. Otherwise a non-empty
            // m_strMaDVthanhvien limits lines to exactly that unit through ^code$, and an empty
            // one allows all units.
            if (pnlDM_DONVI__DM_DONVI.Visible)
            {
                sbDonVi.Append("SELECT \"PR_KEY\" FROM \"SLGOC\" WHERE \"CTNXCCDC_ID\" IS NOT NULL");
                if (!"".Equals(txtDM_DONVI__DM_DONVI.Text.Trim()))
                {
                    LocTheoDM(sbQueryChild, txtDM_DONVI__DM_DONVI.Text, "MA_DONVI", false);
                }
            }
            else if (!"".Equals(m_strMaDVthanhvien.Trim()))
            {
                sbDonVi.AppendFormat("SELECT \"PR_KEY\" FROM \"SLGOC\" WHERE \"MA_DONVI\" ~'^{0}$' AND \"CTNXCCDC_ID\" IS NOT NULL", escapeSql(m_strMaDVthanhvien));
            }
            else
            {
                sbDonVi.Append("SELECT \"PR_KEY\" FROM \"SLGOC\" WHERE \"CTNXCCDC_ID\" IS NOT NULL");
            }
            #region Xử lý "Trạng thái" khi lọc
            // Index 0 keeps lines where DA_DUYET is false or TRUNG_DK is null, index 1 keeps lines
            // where DA_DUYET is true, and any other index adds no status condition.
            if (cbbTrangThai.SelectedIndex == 0)
            {
                sbDonVi.Append(" AND (\"DA_DUYET\" = false OR \"TRUNG_DK\" IS NULL)");
            }
            else if (cbbTrangThai.SelectedIndex == 1)
            {
                sbDonVi.Append(" AND \"DA_DUYET\" = true");
            }
            #endregion

            // Mã số CT   
            TimTheoMaCTu(sbDonVi);

            // Ngày ctu
            if (!dtbCTKT__NGAY_CTU_1.isTextNull && !dtbCTKT__NGAY_CTU_2.isTextNull)
            {
                // The end bound is the end date plus one day at midnight, and BETWEEN includes it,
                // so every time on the end date is included: an end date D admits rows up to D+1
                // at 00:00.
                sbDonVi.AppendFormat(" AND \"NGAY_CTU\" BETWEEN '{0}' AND (TIMESTAMP '{1}' + INTERVAL '1 days')", dtbCTKT__NGAY_CTU_1.Text_DateDatabaseType, dtbCTKT__NGAY_CTU_2.Text_DateDatabaseType);
            }
            else if (!dtbCTKT__NGAY_CTU_1.isTextNull)
            {
                sbDonVi.AppendFormat(" AND (\"NGAY_CTU\" >= '{0}')", dtbCTKT__NGAY_CTU_1.Text_DateDatabaseType);
            }
            else if (!dtbCTKT__NGAY_CTU_2.isTextNull)
            {
                sbDonVi.AppendFormat(" AND (\"NGAY_CTU\" <= '{0}')", dtbCTKT__NGAY_CTU_2.Text_DateDatabaseType);
            }
            // Số tiền
            if (!txtCTKT__SO_TIEN_1.Text.Trim().Equals("") && !txtCTKT__SO_TIEN_2.Text.Trim().Equals(""))
            {
                double doSoTien1 = Convert.ToDouble(CSupportMethod.removeSepaNumber(txtCTKT__SO_TIEN_1.Text));
                double doSoTien2 = Convert.ToDouble(CSupportMethod.removeSepaNumber(txtCTKT__SO_TIEN_2.Text));
                if (doSoTien1 > doSoTien2)
                {
                    // Swaps the two values without a temporary: with 500 and 200, d1 becomes 700,
                    // d2 becomes 700-200=500, then d1 becomes 700-500=200.
                    doSoTien1 = doSoTien1 + doSoTien2;
                    doSoTien2 = doSoTien1 - doSoTien2;
                    doSoTien1 = doSoTien1 - doSoTien2;
                }
                // The range condition is added only when the upper amount is above zero; two zeros
                // add no amount condition.
                if (doSoTien2 > 0)
                {
                    sbDonVi.AppendFormat(" AND \"SO_TIEN\" BETWEEN {0} AND {1}", doSoTien1, doSoTien2);
                }
            }
            else if (!txtCTKT__SO_TIEN_1.Text.Trim().Equals(""))
            {
                double doSoTien1 = Convert.ToDouble(CSupportMethod.removeSepaNumber(txtCTKT__SO_TIEN_1.Text));
                sbDonVi.AppendFormat(" AND \"SO_TIEN\" >= {0}", doSoTien1);
            }
            else if (!txtCTKT__SO_TIEN_2.Text.Trim().Equals(""))
            {

                double doSoTien2 = Convert.ToDouble(CSupportMethod.removeSepaNumber(txtCTKT__SO_TIEN_2.Text));
                sbDonVi.AppendFormat(" AND \"SO_TIEN\" <= {0}", doSoTien2);
            }
            // Mã kho
            if (!txtKTCB__DM_KHO.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_KHO.Text.Trim(), "MA_KHO", false);
            }
            // Mã chứng từ hàng hóa
            if (!txtKTCB__DM_HHOA.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_HHOA.Text.Trim(), "MA_VTU", false);
            }
            // Mã phương thức nhập xuất
            if (!txtKTCB__DM_PTNX.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_PTNX.Text.Trim(), "MA_PTNX", false);
            }
            // Mã nguồn kinh phí
            if (!txtKTCB__DM_NVON.Text.Trim().Equals(""))
            {
                // The true flag makes LocTheoDM test both NVON_CO and NVON_NO, so a line matches
                // on either side; the same holds for the chapter, loan-type, cost-item, DTPN, DTTH
                // and CPXD filters below.
                LocTheoDM(sbDonVi, txtKTCB__DM_NVON.Text.Trim(), "NVON", true);
            }
            // Mã chương
            if (!txtKTCB__DM_CHUONG.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_CHUONG.Text.Trim(), "CHUONG", true);
            }
            // Mã loại khoản
            if (!txtKTCB__DM_LOAIKHOAN.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_LOAIKHOAN.Text.Trim(), "LOAIKHOAN", true);
            }
            // Mã khoản mục chi phí
            if (!txtKTCB__DM_KMCP.Text.Trim().Equals(""))
            {
                // Cost-item codes are first expanded to their children by getStrMA_KMCP, then
                // matched as prefixes on KMCP_CO or KMCP_NO.
                string strMa_KMCP = getStrMA_KMCP();
                LocTheoDM(sbDonVi, strMa_KMCP, "KMCP", true);
            }
            // Mã đối tượng pháp nhân
            if (!txtKTCB__DM_DTPN.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_DTPN.Text.Trim(), "DTPN", true);
            }
            // Mã đối tượng tập hợp
            if (!txtKTCB__DM_DTTH.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_DTTH.Text.Trim(), "DTTH", true);
            }
            // Mã chi phí xây dựng
            if (!txtKTCB__DM_CPXD.Text.Trim().Equals(""))
            {
                LocTheoDM(sbDonVi, txtKTCB__DM_CPXD.Text.Trim(), "CPXD", true);
            }
            // Người tạo chứng từ
            if (!txtKTCB__USERS.Text.Equals(""))
            {
                // This box holds USER_NAMEs (frm_SelectedIDs converts chosen IDs to names),
                // matched as prefixes on the lines' USER_NAME.
                LocTheoDM(sbDonVi, txtKTCB__USERS.Text.Trim(), "USER_NAME", false);
            }
            // Lấy thông tin số tiền, phần tử cha
            string strQuery = string.Format(sbQueryChild.ToString(), sbDonVi.ToString());
            // The filled-in query is run through m_getData; a syntax error or bad value surfaces
            // as an exception caught in loadData.
            DataTable dtParent = m_getData.GetDataTableBySql(strQuery);
            ArrayList arrayColumns = new ArrayList();
            arrayColumns.Add("TONGTIEN");
            // TONGTIEN is passed through the grid's formatCols_ToString before binding; the result
            // is renamed to tblParent so loadData's relation and DataMember find it.
            DataTable dtParentAfterformat = this.dgrDetail.formatCols_ToString(dtParent, arrayColumns);
            dtParentAfterformat.TableName = tblParent;
            return dtParentAfterformat;
        }

        /// <summary>
        /// Turns the comma-separated cost-item box into the list used for filtering: each code is
        /// replaced by all codes whose PARENT equals it exactly, or kept as typed when it has no
        /// children. Example: "01,02" where 01 has children 011 and 012 gives "011,012,02".
        /// </summary>
        private string getStrMA_KMCP()
        {
            string str = "";
            foreach (string strTemp in txtKTCB__DM_KMCP.Text.Split(','))
            {
                // One query per typed code; the ^...$ anchors make PARENT match the whole trimmed
                // code.
                DataTable dtTemp = m_getData.GetDataTableBySql(string.Format("SELECT \"MA_KMCP\" FROM \"DM_KMCP\" WHERE \"PARENT\" ~'^{0}$'", escapeSql(strTemp.Trim())));
                if (dtTemp.Rows.Count != 0)
                {
                    foreach (DataRow row in dtTemp.Rows)
                    {
                        str += "," + row["MA_KMCP"].ToString();
                    }
                }
                else
                {
                    str += "," + strTemp.Trim();
                }
            }
            // Every code is added with a leading comma, so only the first comma is removed to get
            // the joined list.
            str = str.TrimStart(',');
            return str;
        }

        /// <summary>
        /// Loads the line items of the given headers, renaming the credit-side columns (NVON_CO to
        /// NVON and so on) for display; CTNXCCDC_ID is kept so the relation in loadData can join
        /// lines to headers.
        /// </summary>
        protected DataTable getDtChild(DataTable dtParent)
        {
            string strQuery = "";
            StringBuilder sbQueryChild = new StringBuilder();
            sbQueryChild.Append("SELECT \"NHAP_XUAT\", \"MA_PTNX\", \"MA_KHO\", \"MA_VTU\"");
            sbQueryChild.Append(", \"MA_DVT\", \"MA_LOHANG\", \"SO_LUONG\"");
            sbQueryChild.Append(", \"DGIA_HANG\", \"SO_TIEN\",\"NO_CO\", \"TK_CO\", \"TK_NO\", \"MA_THUE\"");
            sbQueryChild.Append(", \"NVON_CO\" AS \"NVON\", \"CHUONG_CO\" AS \"CHUONG\", \"LOAIKHOAN_CO\" AS \"LOAIKHOAN\"");
            sbQueryChild.Append(", \"KMCP_CO\" AS \"KMCP\"");
            sbQueryChild.Append(", \"DTPN_CO\" AS \"DTPN\", \"DTTH_CO\" AS \"DTTH\", \"CPXD_CO\" AS \"CPXD\", \"CTNXCCDC_ID\", \"USER_NAME\"");
            sbQueryChild.Append(" FROM \"SLGOC\"");
            // Lấy thông tin mã CTU
            if (dtParent.Rows.Count > 0)
            {
                // An empty m_strMaDVthanhvien or "1" loads lines of every unit; any other value
                // limits lines to exactly that unit.
                if ("".Equals(m_strMaDVthanhvien) || "1".Equals(m_strMaDVthanhvien))
                {
                    sbQueryChild.Append(" WHERE \"CTNXCCDC_ID\" IN ({0})");
                }
                else
                {
                    sbQueryChild.Append(" WHERE \"MA_DONVI\" ~'^" + escapeSql(m_strMaDVthanhvien) + "$' AND \"CTNXCCDC_ID\" IN ({0})");
                }
                StringBuilder sbDonVi = new StringBuilder();
                foreach (DataRow row in dtParent.Rows)
                {
                    // Each header ID is added as a quoted literal with quotes escaped, giving "
                    // 'a', 'b'," before the trailing comma is trimmed; an ID repeated across
                    // header rows is simply listed again.
                    sbDonVi.AppendFormat(" '{0}',", escapeSql(row["CTNXCCDC_ID"].ToString()));
                }
                strQuery = string.Format(sbQueryChild.ToString(), sbDonVi.ToString().TrimEnd(','));

            }
            else
            {
                // With no headers the query still runs with WHERE FALSE, giving an empty table
                // with the full column set so the relation in loadData can still be created.
                sbQueryChild.Append(" WHERE FALSE");
                strQuery = sbQueryChild.ToString();
            }
            // Lấy thông tin số tiền
            
            DataTable dtChild = m_getData.GetDataTableBySql(strQuery);
            
            ArrayList arrayColumns = new ArrayList();
            arrayColumns.Add("TIEN_HANG");
            DataTable dtChildAfterformat = this.dgrDetail.formatCols_ToString(dtChild, arrayColumns);
            dtChildAfterformat.TableName = tblChild;
            return dtChildAfterformat;
        }


        #region Load data
        /// <summary>
        /// load dữ liệu lên Datagridview
        /// </summary>
        private void loadData()
        {
            try
            {
                // Puts the header and line tables in one DataSet joined on CTNXCCDC_ID. Adding the
                // relation also adds a unique constraint on the header column and a foreign key on
                // the lines, so duplicate header IDs make Add throw, and the catch below shows the
                // error.
                DataSet dt = new DataSet();

                //Lấy dữ liệu
                DataTable dtParent = getDtParent(); // dữ liệu parent
                dt.Tables.Add(dtParent);
                dt.Tables.Add(getDtChild(dtParent)); // dữ liệu child
                DataRelation d = new DataRelation(strRelation, dt.Tables[0].Columns["CTNXCCDC_ID"], dt.Tables[1].Columns["CTNXCCDC_ID"]);
                dt.Relations.Add(d);
                // The detail source is detached before the master changes data source, so it does
                // not resolve the relation while the master is being switched to the new DataSet.
                this.detailsBindingSource.DataSource = null;
                this.masterBindingSource.DataSource = dt;
                this.masterBindingSource.DataMember = tblParent;
                // Binding the detail source to the master with the relation name as DataMember
                // makes it list only the lines of the current header row.
                this.detailsBindingSource.DataSource = this.masterBindingSource;
                this.detailsBindingSource.DataMember = this.strRelation;

                // set dữ liệu vào binding
                dgrDetail.childBindingSource = this.detailsBindingSource;
                dgrDetail.ChildDGVReadonly = true;
                this.dgrDetail.DataSource = this.masterBindingSource;

            }
            catch (Exception ex)
            {
                // Any failure while loading or binding is shown in a dialog, and the grid keeps
                // its previous data source.
                alert.showDialog(ex.ToString(),alertStyle.Information);
            }
        }

        #endregion

        #region Sub Methods

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL string literal; null is returned
        /// unchanged.
        /// </summary>
        private static string escapeSql(string str)
        {
            return str == null ? str : str.Replace("'", "''");
        }

        /// <summary>
        /// Adds the voucher-code, from-number and to-number conditions to the inner query. The code
        /// condition is added even when the box is empty: Split gives one empty piece, so the
        /// pattern is "^.*$", which matches any non-null MA_CTU.
        /// </summary>
        private void TimTheoMaCTu(StringBuilder sbQuery)
        {
            string[] textCopy = txtKTCB__DM_CTUKT.Text.Split(',');
            string strWhere = "";
            foreach (string strText in textCopy)
            {
                // Each comma-separated piece becomes a prefix pattern: "PN,PX" gives
                // "^PN.*$|^PX.*$". Only quotes are escaped, so other characters keep their regex
                // meaning.
                strWhere += string.Format("^{0}.*$|", escapeSql(strText));
            }
            sbQuery.AppendFormat(" AND lower(\"MA_CTU\") ~lower('{0}')", strWhere.TrimEnd('|'));
            if (!txtCTKT__SO_CTU_1.Text.Trim().Equals(""))
            {
                // Voucher numbers are compared as lowercased text, so "9" sorts after "10".
                sbQuery.AppendFormat(" AND lower(\"SO_CTU\") >= lower('{0}')", escapeSql(txtCTKT__SO_CTU_1.Text.Trim()));
            }
            if (!txtCTKT__SO_CTU_2.Text.Trim().Equals(""))
            {
                sbQuery.AppendFormat(" AND lower(\"SO_CTU\") <= lower('{0}')", escapeSql(txtCTKT__SO_CTU_2.Text.Trim()));
            }
        }

        /// <summary>
        /// Appends a case-insensitive prefix match of the comma-separated values against one
        /// column, or, when booTachNo_Co is true, against both the "_CO" and "_NO" forms of the
        /// column name joined with OR.
        /// </summary>
        private void LocTheoDM(StringBuilder sbQuery, string strGiaTri, string strTenMaDM, bool booTachNo_Co)
        {
            string[] textCopy = strGiaTri.Split(',');
            string strWhere = "";
            foreach (string strText in textCopy)
            {
                strWhere += string.Format("^{0}.*$|", escapeSql(strText));
            }
            if (!booTachNo_Co)
            {
                sbQuery.AppendFormat(" AND lower(\"{0}\") ~lower('{1}')", strTenMaDM, strWhere.TrimEnd('|'));
            }
            else
            {
                // Example: strTenMaDM "CHUONG" with "01" tests CHUONG_CO and CHUONG_NO against
                // "^01.*$".
                sbQuery.AppendFormat(" AND (lower(\"{0}_CO\") ~lower('{1}') OR lower(\"{0}_NO\") ~lower('{1}'))", strTenMaDM, strWhere.TrimEnd('|'));
            }
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Thoát khỏi form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExit_Click(object sender, EventArgs e)
        {
            // Closing the form leaves any unsaved flag changes unwritten.
            this.Close();
        }

        /// <summary>
        /// Chọn tất
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnChonTat_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                // Sets column 1, the first editable column after the grid's leading column, to
                // true on every header row; nothing is saved until OK is clicked.
                row.Cells[1].Value = true;
            }
            btnOk.Enabled = true;
        }

        /// <summary>
        /// Bỏ chọn tất
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBoTat_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgrDetail.Rows)
            {
                row.Cells[1].Value = false;
            }
            // OK is enabled because the flags may now differ from the database.
            btnOk.Enabled = true;
        }

        #region Các hàm sự kiện

        /// <summary>
        /// Tương tự như lọc chứng từ --> trạng thái thay đổi --> lọc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbTrangThai_SelectedIndexChanged(object sender, EventArgs e)
        {
            // m_getData comes from the base form; this check lets the constructor's initial index
            // change pass without loading when it is not yet set.
            if (m_getData != null)
            {
                filter();
            }
        }

        #endregion

        /// <summary>
        /// Has no body; the Lọc CTừ button filters through btnLocCtu_Click, attached in the
        /// constructor.
        /// </summary>
        private void btnLocCtu_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; the item lookup for this button runs through btn_Click, attached in
        /// addEvent.
        /// </summary>
        private void btnKTCB__DM_HHOA_Click(object sender, EventArgs e)
        {

        }

    }
}
