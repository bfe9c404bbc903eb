/*
 * Runs the VAT declaration grid dgr_KKThue on this voucher form. It loads the CTU_GTGT invoice
 * rows for one voucher key, attaches lookup comboboxes to the grid columns, recomputes tax and
 * pre-tax amounts for the current row, checks rows before they are accepted, and adds or removes
 * rows. inVisible_BtnKKThue scans the detail grid dgrChiTiet for accounts that start with the
 * configured output or input VAT prefixes and keeps them in tk_khue. strWhere_Thue turns that list
 * into the filter that limits the tax-code lookup. Removed rows that already have a PR_KEY are
 * queued in arPR_KEY_del. Catalog forms opened with F9 write the chosen code back through
 * setTextForControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using IFS2008_Util;
using Microsoft.Win32;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Rebuilds the tax grid for one voucher. The order matters: bind the table first, then
        /// work out tk_khue and the tax filter, then style the columns and attach the lookups, and
        /// finally set the cell templates.
        /// </summary>
        private void loadGridThue(Object key)
        {
            m_getData.GetColAsArrayList("select \"GIA_TRI\" from \"BIEN_HT\" where \"TEN_BIEN\" = 'DEFA_THUE_GTGT' or \"TEN_BIEN\" = 'DEFA_TKTHUE_GTGT_RA' or \"TEN_BIEN\" = 'DEFA_TKTHUE_GTGT_VAO' order by \"TEN_BIEN\" ");
            chophep_kekhaithue = true;
            System.Data.DataTable dtbl = new System.Data.DataTable();
            string strSql = " select \"MA_MAUHDON\",\"SERIE_VAT\",\"SOHD_KH\",\"NGAYHD_KH\",\"MA_DTPN\",\"TEN_DTPN\",\"DIA_CHI\",\"MASO_VAT\",\"TEN_HHDV\",\"DVT\", \"SO_LUONG\",\"DON_GIA\", \"TIEN_HANG\",";
            strSql += " \"MA_THUE\",\"THUE_XUAT\",\"TIEN_THUE\",\"DSOCHUAVAT\",\"MA_LHHDV\",\"PR_KEY\",\"FR_KEY\" from \"CTU_GTGT\"";
            // The key is appended as text, so its ToString must be a valid FR_KEY literal. A null
            // key selects no rows through 1=2, yet the query still returns the full column schema,
            // so a new voucher gets an empty grid with the same layout.
            if (key != null)
                strSql += " where \"FR_KEY\" = " + key + "";
            else
                strSql += " where 1=2 ";

            // The tax-code filter depends on tk_khue. That list is rebuilt by inVisible_BtnKKThue
            // once the grid is bound, so the filter is built after that and uses this voucher's
            // accounts.
            string Where_Thue;
            // Gives the invoice date column a day/month/year display. It is applied to NGAYHD_KH
            // only after binding, because the column does not exist before that.
            DataGridViewCellStyle dataForMat = new DataGridViewCellStyle();
            dataForMat.Format = "dd/MM/yyyy";
            dtbl = m_getData.GetDataTableBySql(strSql);
            // Lists the numeric columns passed to dataBinding. setPropetiesDgr later reads these
            // same six columns as DataGridViewTextboxNumberCell templates, so the names here and
            // there have to stay in step.
            ArrayList rAr = new ArrayList();
            rAr.Add("THUE_XUAT");
            rAr.Add("TIEN_HANG");
            rAr.Add("TIEN_THUE");
            rAr.Add("DSOCHUAVAT");
            rAr.Add("DON_GIA");
            rAr.Add("SO_LUONG");

            //set dua du lieu vao grid
            dgr_KKThue.dataBinding(dtbl, rAr);
            inVisible_BtnKKThue();
            Where_Thue = strWhere_Thue();
            dgr_KKThue.Columns["NGAYHD_KH"].DefaultCellStyle = dataForMat;
            // PR_KEY stays in the data while hidden, because subRowGridThue reads it. Hiding
            // MA_LHHDV also makes checkMATHUE skip its missing-value check, since that check only
            // runs while the column is visible.
            dgr_KKThue.Columns["PR_KEY"].Visible = false;
            dgr_KKThue.Columns["FR_KEY"].Visible = false;
            dgr_KKThue.Columns["MA_LHHDV"].Visible = false;
            dgr_KKThue.Columns["DSOCHUAVAT"].Visible = false;

            // Each lookup is tied to a column by index, so these calls need the columns created by
            // dataBinding. The lookup data tables are filled afterwards.
            dgr_KKThue.addComboboxListview(dgr_KKThue.Columns["MA_DTPN"].Index, cbbDM_DTPN);
            dgr_KKThue.addComboboxListview(dgr_KKThue.Columns["MA_LHHDV"].Index, cbbDM_LHHDV);
            dgr_KKThue.addComboboxListview(dgr_KKThue.Columns["MA_THUE"].Index, cbbDM_THUE);
            dgr_KKThue.addComboboxListview(dgr_KKThue.Columns["MA_MAUHDON"].Index, cbbDM_MAUHDON);

            cbbDM_MAUHDON.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_MAUHDON\", \"TEN_MAUHDON\" FROM \"DM_MAUHDON\" ORDER BY \"MA_MAUHDON\" ");
            // Only partners with SPLITS false are offered. addNewRowGridThue looks the header
            // partner up in this same table.
            cbbDM_DTPN.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_DTPN\", \"TEN_DTPN\",\"DIA_CHI\",\"MASO_VAT\" FROM \"DM_DTPN\" where \"SPLITS\" = false  ORDER BY \"MA_DTPN\" ");
            cbbDM_LHHDV.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_LHHDV\", \"TEN_LHHDV\" FROM \"DM_LHHDV\" ORDER BY \"MA_LHHDV\"");
            // Where_Thue is either 1=2, which gives an empty lookup, or a VAT_DAUVAO condition
            // that also excludes codes starting with TS. The trailing * brings in VAT_TTIEP and
            // THUE_XUAT, which tinhthue reads from this table.
            cbbDM_THUE.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_THUE\",\"TEN_THUE\",* FROM \"DM_THUE\" where " + Where_Thue + "  ORDER BY \"MA_THUE\"");

            // F9 on these three lookups opens their catalog form through openfrmDM_cbbInGrid.
            // cbbDM_LHHDV gets no such handler.
            cbbDM_DTPN.openForm = new Delegates.openFormHandle(openfrmDM_cbbInGrid);
            cbbDM_DTPN.AllowDrop = true;
            cbbDM_DTPN.keyHotLsv = "F9";

            cbbDM_THUE.openForm = new Delegates.openFormHandle(openfrmDM_cbbInGrid);
            cbbDM_THUE.AllowDrop = true;
            cbbDM_THUE.keyHotLsv = "F9";

            cbbDM_MAUHDON.openForm = new Delegates.openFormHandle(openfrmDM_cbbInGrid);
            cbbDM_MAUHDON.AllowDrop = true;
            cbbDM_MAUHDON.keyHotLsv = "F9";

            // Called again after column setup. This second call recomputes tk_khue from dgrChiTiet
            // and sets the declare button from the now bound grid.
            setPropetiesDgr();
            inVisible_BtnKKThue();
        }

        //doan nay dung cho chi tiết đã loc
        void binGridThueData(object key)
        {
            // Thin entry point that reloads the grid for the given key with the full load
            // sequence.
            loadGridThue(key);
        }

        #region Event trên control
        /// <summary>
        /// Builds the WHERE fragment for the DM_THUE lookup from the sorted tk_khue list. Only the
        /// first two entries are examined. Example: with one output-prefix account and one
        /// input-prefix account the result is "( VAT_DAUVAO = false or VAT_DAUVAO = true ) and
        /// MA_THUE not like 'TS%'". With a single output account it is "( VAT_DAUVAO = false ) and
        /// ...".
        /// </summary>
        string strWhere_Thue()
        {
            string returnString = "";

            //khi chon xoa dong, vi tri nay load grid k dung cung dc
            if (tk_khue.Count == 0)
            {
                // With no VAT accounts in the detail lines, the lookup is made empty rather than
                // unfiltered.
                return "1=2";
            }

            // Row order relies on sorting by TEN_BIEN: DEFA_TKTHUE_GTGT_RA sorts before
            // DEFA_TKTHUE_GTGT_VAO, so row 0 is the output prefix and row 1 the input prefix. Both
            // settings must exist, or Rows[1] throws.
            DataTable dtTK = m_getData.GetDataTableBySql("select \"TEN_BIEN\",\"GIA_TRI\" from \"BIEN_HT\" where \"TEN_BIEN\" = 'DEFA_TKTHUE_GTGT_RA' or \"TEN_BIEN\" = 'DEFA_TKTHUE_GTGT_VAO' order by \"TEN_BIEN\"");
            string DEFA_GTGT_DAURA = dtTK.Rows[0]["GIA_TRI"] + "";
            string DEFA_GTGT_DAUVAO = dtTK.Rows[1]["GIA_TRI"] + "";

            //sap xep để lua chon biến thuế lấy data cho Filter cbbMathue
            tk_khue.Sort();
            // With one account, each prefix test adds its own condition, so the output and input
            // conditions are tested separately.
            if (tk_khue.Count == 1)
            {
                if (tk_khue[0].ToString().StartsWith(DEFA_GTGT_DAURA) && tkValidate(DEFA_GTGT_DAURA))
                {
                    returnString += " \"VAT_DAUVAO\" = false ";
                }
                if (tk_khue[0].ToString().StartsWith(DEFA_GTGT_DAUVAO) && tkValidate(DEFA_GTGT_DAUVAO))
                {
                    returnString += " \"VAT_DAUVAO\" = true ";
                }
            }
            else
            {
                // With two or more accounts, the output condition is added once if either of the
                // first two accounts matches the output prefix. The input condition is handled the
                // same way below, and " or " joins the two.
                if (tk_khue[0].ToString().StartsWith(DEFA_GTGT_DAURA) && tkValidate(DEFA_GTGT_DAURA))
                {
                    returnString += " \"VAT_DAUVAO\" = false ";
                }
                else if (tk_khue[1].ToString().StartsWith(DEFA_GTGT_DAURA) && tkValidate(DEFA_GTGT_DAURA))
                {
                    returnString += " \"VAT_DAUVAO\" = false ";
                }

                if (returnString.Contains("false"))
                {
                    returnString += " or ";
                }

                if (tk_khue[0].ToString().StartsWith(DEFA_GTGT_DAUVAO) && tkValidate(DEFA_GTGT_DAUVAO))
                {
                    returnString += " \"VAT_DAUVAO\" = true ";
                }
                else if (tk_khue[1].ToString().StartsWith(DEFA_GTGT_DAUVAO) && tkValidate(DEFA_GTGT_DAUVAO))
                {
                    returnString += " \"VAT_DAUVAO\" = true ";
                }

                // When no input condition followed, the joining "or" is stripped so the output
                // condition stands alone.
                if (!returnString.Contains("true"))
                {
                    returnString = returnString.Replace("or", "");
                }
            }

            // Neither prefix matched, so the lookup is emptied through 1=2.
            if (returnString == "")
            {
                returnString = " 1=2 ";
            }
            else
            {
                // The parentheses make the TS exclusion apply to both OR branches, not just the
                // last one.
                returnString = "(" + returnString + ") and \"MA_THUE\" not like 'TS%' ";
            }

            return returnString;
        }

        /// <summary>
        /// Returns true when the value is non-empty and starts with either VAT prefix cached in
        /// frmParent.m_htBienht. Callers pass the prefix read from BIEN_HT, so this compares the
        /// database setting with the cached one.
        /// </summary>
        bool tkValidate(string value)
        {
            string tkGTGTRa = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_RA"].ToString();
            string tkGTGTVao = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_VAO"].ToString();
            if (value.StartsWith(tkGTGTRa) || value.StartsWith(tkGTGTVao))
            {
                if (value != "")
                    return true;
            }
            return false;
        }

        // Tinh so thu
        private void tinhthue()
        {
            // Recomputes TIEN_THUE and DSOCHUAVAT for the current row from TIEN_HANG and the rate
            // THUE_XUAT.
            try
            {
                // Commits the cell being edited so the values read below include what was just
                // typed.
                dgr_KKThue.endEdit();

                bool vatTT = false;
                decimal dbtachTTGT = 0;
                decimal dbtien_hang = 0;

                if (cbbDM_THUE.dataTable.Rows.Count > 0)
                {
                    // VAT_TTIEP comes from the DM_THUE row whose MA_THUE matches the current row.
                    // Select(...)[0] requires such a row; otherwise the exception goes to the
                    // catch below.
                    vatTT = Convert.ToBoolean(cbbDM_THUE.dataTable.Select(" MA_THUE = '" + dgr_KKThue["MA_THUE", dgr_KKThue.CurrentRow.Index].Value + "'" + " ")[0]["VAT_TTIEP"]);
                }

                // The rate is copied from the lookup only when the edit happened in the MA_THUE
                // column. Edits elsewhere keep the rate already in the row.
                if (dgr_KKThue.Columns[dgr_KKThue.CurrentCell.ColumnIndex].Name == "MA_THUE" && cbbDM_THUE.dataTable.Rows.Count > 0)
                {
                    dgr_KKThue["THUE_XUAT", dgr_KKThue.CurrentRow.Index].Value = cbbDM_THUE.dataTable.Select(" MA_THUE = '" + dgr_KKThue["MA_THUE", dgr_KKThue.CurrentRow.Index].Value + "'" + " ")[0]["THUE_XUAT"];

                }
                if (!"".Equals(dgr_KKThue["THUE_XUAT", dgr_KKThue.CurrentRow.Index].Value.ToString()))
                {
                    // Separators are removed and the rate is parsed as a whole number, matching
                    // the zero-decimal, two-digit rate editor set in setPropetiesDgr.
                    dbtachTTGT = Convert.ToInt32(CSupportMethod.removeSepaNumber(dgr_KKThue["THUE_XUAT", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                }
                if (!"".Equals(dgr_KKThue["DSOCHUAVAT", dgr_KKThue.CurrentRow.Index].Value.ToString()))
                {
                    Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["DSOCHUAVAT", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                }
                if (!"".Equals(dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value.ToString()))
                {
                    dbtien_hang = Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                }

                // With VAT_TTIEP set, TIEN_HANG includes tax, so tax = amount × rate / (100 +
                // rate). Example: 1,100,000 at 10 gives 100,000 tax and DSOCHUAVAT 1,000,000.
                if (vatTT)
                {
                    dgr_KKThue["TIEN_THUE", dgr_KKThue.CurrentRow.Index].Value = (dbtien_hang * dbtachTTGT) / (100 + dbtachTTGT);


                    // DSOCHUAVAT
                    if (!"".Equals(dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value.ToString()))
                    {
                        if (!"".Equals(dgr_KKThue["TIEN_THUE", dgr_KKThue.CurrentRow.Index].Value.ToString()))
                        {
                            dgr_KKThue["DSOCHUAVAT", dgr_KKThue.CurrentRow.Index].Value = Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value.ToString())) -
                                                                                        Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_THUE", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        }
                        else
                        {
                            dgr_KKThue["DSOCHUAVAT", dgr_KKThue.CurrentRow.Index].Value = Convert.ToDecimal(CSupportMethod.removeSepaNumber(dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        }
                    }
                }
                else
                {
                    // Otherwise TIEN_HANG excludes tax. Example: 1,000,000 at 10 gives 100,000
                    // tax, and DSOCHUAVAT is a copy of TIEN_HANG.
                    dgr_KKThue["TIEN_THUE", dgr_KKThue.CurrentRow.Index].Value = (dbtien_hang * dbtachTTGT) / 100;

                    if (!"".Equals(dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value.ToString()))
                    {
                        dgr_KKThue["DSOCHUAVAT", dgr_KKThue.CurrentRow.Index].Value = dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown tax code, is reported here. Cells already
                // written before the failure keep their new values.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Scans rows from the bottom up and returns false at the first row that has data but lacks
        /// MA_THUE, or lacks MA_LHHDV while that column is visible. A warning is shown first.
        /// </summary>
        bool checkMATHUE()
        {
            string value = "";

            for (int i = dgr_KKThue.Rows.Count - 1; i >= 0; i--)
            {
                value = "";
                for (int j = dgr_KKThue.Columns.Count - 1; j >= 0; j--)
                {
                    // Partner, invoice header and key columns are ignored here, so a row holding
                    // only those is treated as blank and is not checked.
                    if (!dgr_KKThue.Columns[j].Name.Equals("PR_KEY")
                        && !dgr_KKThue.Columns[j].Name.Equals("FR_KEY") &&
                        !dgr_KKThue.Columns[j].Name.Equals("NGAYHD_KH") &&
                        !dgr_KKThue.Columns[j].Name.Equals("MA_DTPN") &&
                        !dgr_KKThue.Columns[j].Name.Equals("TEN_DTPN") &&
                        !dgr_KKThue.Columns[j].Name.Equals("SOHD_KH") &&
                        !dgr_KKThue.Columns[j].Name.Equals("SERIE_VAT") &&
                        !dgr_KKThue.Columns[j].Name.Equals("DIA_CHI") &&
                        !dgr_KKThue.Columns[j].Name.Equals("MA_MAUHDON") &&
                        !dgr_KKThue.Columns[j].Name.Equals("MASO_VAT"))
                    {
                        // DBNull and whitespace-only cells count as empty. Any other value marks
                        // the row as holding data.
                        if (dgr_KKThue[j, i].Value != DBNull.Value && !dgr_KKThue[j, i].Value.ToString().Trim().Equals(""))
                        {
                            value = value + "codulieu";
                        }
                    }
                }
                if (!value.Equals(""))
                {
                    if (dgr_KKThue["MA_THUE", i].Value.ToString().Equals(""))
                    {
                        alert.showDialog("Bạn chưa nhập đủ mã thuế", alertStyle.Warning);
                        return false;
                    }
                    // For MA_LHHDV the failing cell is also selected and opened for editing, so
                    // the user lands on it.
                    if (dgr_KKThue.Columns.Contains("MA_LHHDV") && (dgr_KKThue.Columns["MA_LHHDV"].Visible && dgr_KKThue["MA_LHHDV", i].Value.ToString().Equals("")))
                    {
                        alert.showDialog("Bạn chưa nhập đủ mã loại hàng hóa vật tư", alertStyle.Warning);
                        dgr_KKThue.selectNextCell(dgr_KKThue.Columns["MA_LHHDV"].Index, i);
                        dgr_KKThue.BeginEdit(true);
                        return false;
                    }
                }                
            }
            return true;
        }

        /// <summary>
        /// Each call adds another subscription to CellLeave and RowsAdded, so it should run once
        /// per grid instance.
        /// </summary>
        void createEventGridThue()
        {
            dgr_KKThue.CellLeave +=new DataGridViewCellEventHandler(dgr_KKThue_CellLeave);
            dgr_KKThue.RowsAdded += new DataGridViewRowsAddedEventHandler(dgr_KKThue_RowsAdded);
            dgr_KKThue.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Sorting is disabled on every column so the displayed row order stays the bound order.
        /// Text columns get length limits through new cell templates. The money columns are limited
        /// to whole numbers of up to twelve digits, and the rate to two digits with no decimals.
        /// </summary>
        void setPropetiesDgr()
        {
            DataGridViewTextBoxCell tbxCell = null;

            for (int i = 0; i < dgr_KKThue.Columns.Count; i++)
            {
                dgr_KKThue.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                switch (dgr_KKThue.Columns[i].Name)
                {
                    case "SOHD_KH":
                    case "SERIE_VAT":
                        tbxCell = new DataGridViewTextBoxCell();
                        tbxCell.MaxInputLength = 10;
                        dgr_KKThue.Columns[dgr_KKThue.Columns[i].Name].CellTemplate = tbxCell;
                        break;
                    case "MA_DTPN":
                        tbxCell = new DataGridViewTextBoxCell();
                        tbxCell.MaxInputLength = 20;
                        dgr_KKThue.Columns[dgr_KKThue.Columns[i].Name].CellTemplate = tbxCell;
                        break;
                    case "TEN_DTPN":
                    case "DIA_CHI":
                        tbxCell = new DataGridViewTextBoxCell();
                        tbxCell.MaxInputLength = 100;
                        dgr_KKThue.Columns[dgr_KKThue.Columns[i].Name].CellTemplate = tbxCell;
                        break;
                    case "MASO_VAT":
                        tbxCell = new DataGridViewTextBoxCell();
                        tbxCell.MaxInputLength = 20;
                        dgr_KKThue.Columns[dgr_KKThue.Columns[i].Name].CellTemplate = tbxCell;
                        break;
                     case "MA_THUE":
                        tbxCell = new DataGridViewTextBoxCell();
                        tbxCell.MaxInputLength = 20;
                        dgr_KKThue.Columns[dgr_KKThue.Columns[i].Name].CellTemplate = tbxCell;
                        break;
                    case "TEN_HHDV":
                        tbxCell = new DataGridViewTextBoxCell();
                        tbxCell.MaxInputLength = 100;
                        dgr_KKThue.Columns[dgr_KKThue.Columns[i].Name].CellTemplate = tbxCell;
                        break;
                }
            }
            DataGridViewTextBoxNumberEditingControl ctrTIEN_THUE = ((DataGridViewTextboxNumberCell)dgr_KKThue.Columns["TIEN_THUE"].CellTemplate).m_ctr;
            ctrTIEN_THUE.TypeTextBoxNumBer = TypeTextBox.INTERGER;
            ctrTIEN_THUE._MaxLength = OverDecimal.TWELVE;
            ctrTIEN_THUE.IsShowMessage = false;

            DataGridViewTextBoxNumberEditingControl ctrDSOCHUAVAT = ((DataGridViewTextboxNumberCell)dgr_KKThue.Columns["DSOCHUAVAT"].CellTemplate).m_ctr;
            ctrDSOCHUAVAT.TypeTextBoxNumBer = TypeTextBox.INTERGER;
            ctrDSOCHUAVAT._MaxLength = OverDecimal.TWELVE;
            ctrDSOCHUAVAT.IsShowMessage = false;

            DataGridViewTextBoxNumberEditingControl ctrTHUE_XUAT = ((DataGridViewTextboxNumberCell)dgr_KKThue.Columns["THUE_XUAT"].CellTemplate).m_ctr;
            ctrTHUE_XUAT._NumOfAfterDigitDecimal = ApterDecimal.ZERO;
            ctrTHUE_XUAT._MaxLength = OverDecimal.TWO;
            ctrTHUE_XUAT.IsShowMessage = false;

            DataGridViewTextBoxNumberEditingControl ctrTIEN_HANG = ((DataGridViewTextboxNumberCell)dgr_KKThue.Columns["TIEN_HANG"].CellTemplate).m_ctr;
            ctrTIEN_HANG.TypeTextBoxNumBer = TypeTextBox.INTERGER;
            ctrTIEN_HANG._MaxLength = OverDecimal.TWELVE;
            ctrTIEN_HANG.IsShowMessage = false;

            DataGridViewTextBoxNumberEditingControl ctrDON_GIA = ((DataGridViewTextboxNumberCell)dgr_KKThue.Columns["DON_GIA"].CellTemplate).m_ctr;
            ctrDON_GIA.TypeTextBoxNumBer = TypeTextBox.INTERGER;
            ctrDON_GIA._MaxLength = OverDecimal.TWELVE;
            ctrDON_GIA.IsShowMessage = false;

            DataGridViewTextBoxNumberEditingControl ctrSO_LUONG = ((DataGridViewTextboxNumberCell)dgr_KKThue.Columns["SO_LUONG"].CellTemplate).m_ctr;
            ctrSO_LUONG.TypeTextBoxNumBer = TypeTextBox.INTERGER;
            ctrSO_LUONG._MaxLength = OverDecimal.TWELVE;
            ctrSO_LUONG.IsShowMessage = false;
            // DSOCHUAVAT is greyed and read-only because tinhthue always derives it.
            dgr_KKThue.Columns["DSOCHUAVAT"].DefaultCellStyle.BackColor = Color.LightGray;
            dgr_KKThue.Columns["DSOCHUAVAT"].ReadOnly = true;
        }

        /// <summary>
        /// Works out which catalog form to open from the sender. The label variant and the plain
        /// IFS2008_cbbListview both carry FormName and Text. A failed cast is reported, and the
        /// method goes on with empty names.
        /// </summary>
        void openfrmDM_cbbInGrid(Object sender, String strFormname)
        {
            String strFormName = "";
            String strEnglishFormName = "";
            try
            {
                if (!sender.GetType().ToString().Equals("IFS2008_Controls.IFS2008_cbbListview"))
                {
                    strFormName = ((IFS2008_cbbListview_Label)sender).FormName;
                    strEnglishFormName = ((IFS2008_cbbListview_Label)sender).Text;
                }
                else
                {
                    strFormName = ((IFS2008_cbbListview)sender).FormName;
                    strEnglishFormName = ((IFS2008_cbbListview)sender).Text;
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }


            // These static slots let the opened catalog form find the originating control and send
            // the picked code back through setTextForControl. They are set before the form opens.
            IFS2008_DataGridView.objOpent = sender;
            IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);

            DANHMUC.frmDANHMUC_Parent.OpenFormByName(strFormName, this.ParentForm, sender);
            if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
            {
                DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(sender, strEnglishFormName);
            }
        }

        /// <summary>
        /// Applies a code chosen in a catalog form to the control that opened it. A code the
        /// control does not accept gives a warning and leaves the text unchanged.
        /// </summary>
        void setTextForControl(object sender, string strMa)
        {
            if (sender != null)
            {
                if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
                {
                    IFS2008_cbbListview_Label txt = (IFS2008_cbbListview_Label)sender;
                    bool flag = false;
                    if (txt.Name.Equals(cbbDM_DTPN.Name))
                    {

                        // Partner codes are matched on the part after the first '.'; the full code
                        // is then put in the text. Every code in this table therefore needs a '.',
                        // or Split(...)[1] throws.
                        for (int i = 0; i < cbbDM_DTPN.dataTable.Rows.Count; i++)
                        {
                            if (cbbDM_DTPN.dataTable.Rows[i][0].ToString().Split('.')[1].Equals(strMa))
                            {
                                cbbDM_DTPN.Text = cbbDM_DTPN.dataTable.Rows[i][0].ToString();
                                flag = true;
                                break;
                            }
                        }
                    }
                    else if (txt.checkValue1(strMa))
                    {
                        txt.Text = strMa;
                        flag = true;
                    }
                    if (!flag)
                    {
                        alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.Warning);
                        return;
                    }
                    txt.Focus();
                }
                else if (sender.GetType() == typeof(IFS2008_cbbListview))
                {
                    IFS2008_cbbListview txt = (IFS2008_cbbListview)sender;
                    if (txt.checkValue(strMa))
                    {
                        txt.Text = strMa;
                        txt.Focus();
                    }
                    else
                    {
                        alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.Warning);
                    }
                }
            }
        }
        #endregion
        #region function

        //them cac dong trong grid thue
        void addNewRowGridThue()
        {
            // The new row is selected first because the prefills below write through CurrentRow.
            dgr_KKThue.addNewRow();
            dgr_KKThue.selectNextCell(0, dgr_KKThue.Rows.Count - 1);
            string MA_DTPN = cbbDTPN.Text;
            // Prefills the partner from the header cbbDTPN and looks up its name. Select(...)[0]
            // needs that code to be in cbbDM_DTPN's table, which holds only SPLITS = false
            // partners.
            dgr_KKThue["MA_DTPN", dgr_KKThue.CurrentRow.Index].Value = MA_DTPN;
            if (!MA_DTPN.Equals(""))
            {
                dgr_KKThue["TEN_DTPN", dgr_KKThue.CurrentRow.Index].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + MA_DTPN + "' ")[0]["TEN_DTPN"];
            }
        }

        //Xoa cac dong trong grid thue
        void subRowGridThue()
        {
            // A row that was already saved has a PR_KEY, which is queued in arPR_KEY_del before
            // the row leaves the grid. Rows never saved have an empty PR_KEY and are simply
            // removed.
            if (dgr_KKThue.Rows.Count > 0)
            {
                if (!dgr_KKThue["PR_KEY", dgr_KKThue.CurrentRow.Index].Value.ToString().Equals(""))
                {
                    arPR_KEY_del.Add(dgr_KKThue["PR_KEY", dgr_KKThue.CurrentRow.Index].Value.ToString());
                }
                dgr_KKThue.Rows.Remove(dgr_KKThue.CurrentRow);
            }
        }

        //kiem tra an hien nut ke khai thue
        void inVisible_BtnKKThue()
        {
            // Rebuilds tk_khue from scratch on every call from the TK_NO and TK_CO cells of
            // dgrChiTiet. It keeps each distinct account on either side that starts with the
            // output or input VAT prefix.
            string DEFA_GTGT_DAURA = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_RA"].ToString();
            string DEFA_GTGT_DAUVAO = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_VAO"].ToString();
            tk_khue = new List<string>();
            foreach (DataGridViewRow row in dgrChiTiet.Rows)
            {
                // Value.ToString() requires every detail row to have non-null TK_NO and TK_CO
                // values.
                string tk_no = row.Cells["TK_NO"].Value.ToString().Trim();
                string tk_co = row.Cells["TK_CO"].Value.ToString().Trim();
                if (tk_no.StartsWith(DEFA_GTGT_DAUVAO) && !tk_khue.Contains(tk_no))
                {
                    tk_khue.Add(tk_no);
                }
                if (tk_no.StartsWith(DEFA_GTGT_DAURA) && !tk_khue.Contains(tk_no))
                {
                    tk_khue.Add(tk_no);
                }
                if (tk_co.StartsWith(DEFA_GTGT_DAURA) && !tk_khue.Contains(tk_co))
                {
                    tk_khue.Add(tk_co);
                }
                if (tk_co.StartsWith(DEFA_GTGT_DAUVAO) && !tk_khue.Contains(tk_co))
                {
                    tk_khue.Add(tk_co);
                }
            }


            // The cast assumes the grid is already bound to a DataTable, so this must follow
            // dataBinding. The button shows when there are tax rows or VAT accounts, but only if
            // chophep_kekhaithue allows it.
            if ((dgr_KKThue.DataSource as DataTable).Rows.Count > 0 || (tk_khue.Count > 0))
            {
                if (chophep_kekhaithue)
                {
                    btnKeKhaiThue.Visible = true;
                    btnKeKhaiThue.Enabled = true;
                }
                else
                {
                    btnKeKhaiThue.Visible = false;
                }
            }
            else
            {
                btnKeKhaiThue.Visible = false;
            }
        }
        #endregion
    }
}
