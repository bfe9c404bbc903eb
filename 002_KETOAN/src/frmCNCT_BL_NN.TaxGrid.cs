/*
 * Builds and runs the tax-declaration grid dgr_KKThue. It loads the CTU_GTGT invoice rows for one
 * key, binds them, attaches lookup combos for partner, goods type and tax code, and limits the tax
 * codes to output or input VAT according to the tax accounts found in the detail grid dgrChiTiet.
 * inVisible_BtnKKThue rebuilds the shared tk_khue list that strWhere_Thue reads, so loadGridThue
 * calls it before filtering the tax codes. During editing, tinhthue derives the tax and pre-tax
 * amounts of the current row. Before saving, checkMATHUE and checkTiengHang_TiengThue validate the
 * grid, and subRowGridThue collects the PR_KEY of removed saved rows in arPR_KEY_del.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;
using DANHMUC;

namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        #region load grid Kê khai thuế

        /// <summary>
        /// Order matters here: the grid is bound before any column is looked up by name,
        /// setPropetiesDgr runs after binding because it reads the bound column templates, and
        /// inVisible_BtnKKThue runs before strWhere_Thue because it refills tk_khue.
        /// </summary>
        private void loadGridThue(object key)
        {
            m_getData.GetColAsArrayList(@"select ""GIA_TRI"" from ""BIEN_HT"" where ""TEN_BIEN"" = 'DEFA_THUE_GTGT' or ""TEN_BIEN"" = 'DEFA_TKTHUE_GTGT_RA' or ""TEN_BIEN"" = 'DEFA_TKTHUE_GTGT_VAO' order by ""TEN_BIEN"" ");

            // The flag is set before inVisible_BtnKKThue reads it, so on this path the button's
            // visibility depends only on grid rows and tax accounts.
            chophep_kekhaithue = true;

            DataTable dtbKKThue = new DataTable();
            string sql = @" select ""SERIE_VAT"",""SOHD_KH"",""NGAYHD_KH"",""MA_DTPN"",""TEN_DTPN"",""DIA_CHI"",""MASO_VAT"",""TEN_HHDV"",""DVT"", ""SO_LUONG"",""DON_GIA"", ""TIEN_HANG"",";
            sql += @" ""MA_THUE"",""THUE_XUAT"",""TIEN_THUE"",""DSOCHUAVAT"",""MA_LHHDV"",""PR_KEY"",""FR_KEY"" from ""CTU_GTGT""";

			// A null key gives a condition that matches nothing, so the grid still gets every
			// CTU_GTGT column but no rows.
			if (key != null)
				sql += " where \"FR_KEY\" = " + key;
			else
				sql += " where 1=2 ";

			
            // Tạo Datetime style.
			DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
			dgvStyle.Format = "dd/MM/yyyy";
			
			dtbKKThue = m_getData.GetDataTableBySql(sql);

            // Hiển thị dữ liệu ra nưới.
			ArrayList ar = new ArrayList();
			// setPropetiesDgr later casts the templates of exactly these six columns to
			// DataGridViewTextboxNumberCell, so this list and that method must name the same
			// columns.
			ar.Add("THUE_XUAT");
			ar.Add("TIEN_HANG");
			ar.Add("TIEN_THUE");
            ar.Add("DSOCHUAVAT");
            ar.Add("DON_GIA");
		    ar.Add("SO_LUONG");
			dgr_KKThue.dataBinding(dtbKKThue, ar);
			
			((DataGridView)dgr_KKThue).Columns["NGAYHD_KH"].DefaultCellStyle = dgvStyle;
			
            ((DataGridView)dgr_KKThue).Columns["PR_KEY"].Visible = false;
            ((DataGridView)dgr_KKThue).Columns["FR_KEY"].Visible = false;
            ((DataGridView)dgr_KKThue).Columns["MA_LHHDV"].Visible = false;
            ((DataGridView)dgr_KKThue).Columns["DSOCHUAVAT"].Visible = false;
            
			// Bổ sung loại hàng hóa vật tư vào grid.
            dgr_KKThue.addComboboxListview(((DataGridView)dgr_KKThue).Columns["MA_DTPN"].Index, cbbDM_DTPN);
            // MA_LHHDV gets a lookup even though it was hidden above; checkMATHUE only requires it
            // while the column is visible.
            dgr_KKThue.addComboboxListview(((DataGridView)dgr_KKThue).Columns["MA_LHHDV"].Index, cbbDM_LHHDV);
			dgr_KKThue.addComboboxListview(((DataGridView)dgr_KKThue).Columns["MA_THUE"].Index, cbbDM_THUE);

            // Partners with SPLITS true are left out of the lookup. setTextForControl splits each
            // code here on '.', so every code in this table needs a dot.
            cbbDM_DTPN.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_DTPN\", \"TEN_DTPN\",\"DIA_CHI\",\"MASO_VAT\" FROM \"DM_DTPN\" where \"SPLITS\" = false  ORDER BY \"MA_DTPN\" ");
			cbbDM_LHHDV.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_LHHDV\", \"TEN_LHHDV\" FROM \"DM_LHHDV\" ORDER BY \"MA_LHHDV\"");
            
			// Bổ sung sử danh mục ctrl F9.
			cbbDM_DTPN.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
			cbbDM_DTPN.AllowDrop = true;
			cbbDM_DTPN.keyHotLsv = "F9";
			
			cbbDM_THUE.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbInGrid);
			cbbDM_THUE.AllowDrop = true;
			cbbDM_THUE.keyHotLsv = "F9";
			
			// Must follow dataBinding, because it reads the column templates by name.
			setPropetiesDgr();
			inVisible_BtnKKThue();
			string Where_Thue = this.strWhere_Thue();
			// When strWhere_Thue returns 1=2 the tax-code table is empty, and tinhthue then skips
			// both catalog lookups.
			cbbDM_THUE.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_THUE\",\"TEN_THUE\",* FROM \"DM_THUE\" where " + Where_Thue + "  ORDER BY \"MA_THUE\"");

        }

        private void binGridThueData(object key)
        {
            loadGridThue(key);
        }

        /// <summary>
        /// Builds the WHERE text for DM_THUE from the accounts in tk_khue. Example with output
        /// prefix 3331, input prefix 133 and tk_khue sorted to [1331, 33311]: entry 1 matches
        /// output and gives VAT_DAUVAO = false, " or " is appended, entry 0 matches input and adds
        /// VAT_DAUVAO = true, and the whole is wrapped with the TS exclusion.
        /// </summary>
        private string strWhere_Thue()
        {
            string strWhere_Thue = "";

            // With no tax accounts on the voucher, no tax code may be chosen.
            if (this.tk_khue.Count == 0)
            {
                return "1=2";
            }

            // Lấy tài khoản thuế GTGT đầu ra, đầu vào.
            DataTable dtbTkThue = m_getData.GetDataTableBySql(@"select ""TEN_BIEN"",""GIA_TRI"" from ""BIEN_HT"" where ""TEN_BIEN"" = 'DEFA_TKTHUE_GTGT_RA' or ""TEN_BIEN"" = 'DEFA_TKTHUE_GTGT_VAO' order by ""TEN_BIEN""");
            // Ordering by TEN_BIEN puts ..._RA ('R') before ..._VAO ('V'), so Rows[0] is the
            // output account and Rows[1] the input account. Both variables must exist in BIEN_HT
            // or the indexing throws.
            string strTKRa = dtbTkThue.Rows[0]["GIA_TRI"] + "";
            string strTKVao = dtbTkThue.Rows[1]["GIA_TRI"] + "";
            
            // Sorting fixes which two accounts the else branch looks at; entries after the second
            // are never examined.
            tk_khue.Sort();

            // With a single account, the output test and the input test are made independently of
            // each other.
            if (this.tk_khue.Count == 1)
            {
                if (tk_khue[0].ToString().StartsWith(strTKRa) && tkValidate(strTKRa))
                {
                    strWhere_Thue += " \"VAT_DAUVAO\" = false ";
                }

                if (tk_khue[0].ToString().StartsWith(strTKVao) && tkValidate(strTKVao))
                {
                    strWhere_Thue += " \"VAT_DAUVAO\" = true ";
                }
            }
            else
            {
                if (tk_khue[0].ToString().StartsWith(strTKRa) && tkValidate(strTKRa))
                {
                    strWhere_Thue += " \"VAT_DAUVAO\" = false ";
                }
                else if (tk_khue[1].ToString().StartsWith(strTKRa) && tkValidate(strTKRa))
                {
                    strWhere_Thue += " \"VAT_DAUVAO\" = false ";
                }

                // The separator is added only after an output clause, so an input-only result has
                // no leading "or".
                if(strWhere_Thue.Contains("false")) strWhere_Thue += " or ";

                if (tk_khue[0].ToString().StartsWith(strTKVao) && tkValidate(strTKVao))
                {
                    strWhere_Thue += " \"VAT_DAUVAO\" = true ";
                }
                else if (tk_khue[1].ToString().StartsWith(strTKVao) && tkValidate(strTKVao))
                {
                    strWhere_Thue += " \"VAT_DAUVAO\" = true ";
                }

                // When no input clause followed, this strips the trailing "or" so only the output
                // clause remains.
                if(!strWhere_Thue.Contains("true")) strWhere_Thue = strWhere_Thue.Replace("or","");
            } 

            // No account matched a prefix, so the condition again selects no tax codes.
            if (strWhere_Thue == "")
            {
                strWhere_Thue = " 1=2 ";
            }
			else
			{
                // The whole condition is wrapped in parentheses so the exclusion applies to both
                // clauses.
                strWhere_Thue = "(" + strWhere_Thue + ") and \"MA_THUE\" not like 'TS%' ";
			}

            return strWhere_Thue;
        }

        /// <summary>
        /// Returns true when value is non-empty and starts with either the output or the input tax
        /// prefix. Those prefixes come from frmParent.m_htBienht, not from the BIEN_HT query used
        /// by strWhere_Thue.
        /// </summary>
        private bool tkValidate(string value)
        {
            string c_TKThueRA = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_RA"].ToString();
            string c_TKThueVAO = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_VAO"].ToString();

            if (value.StartsWith(c_TKThueRA) || value.StartsWith(c_TKThueVAO))
            {
                if (value != "")
                {
                    return true;
                }
            }

            return false;
        }
 
        /// <summary>
        /// Recomputes TIEN_THUE and DSOCHUAVAT for the current row. endEdit runs first so that the
        /// value being typed is committed before it is read. Example with tax included: TIEN_HANG
        /// 110 at rate 10 gives 110*10/110 = 10 tax and DSOCHUAVAT 100. Example with tax excluded:
        /// 100 at rate 10 gives 10 tax and DSOCHUAVAT 100.
        /// </summary>
        private void tinhthue()
        {
            try
            {
            	dgr_KKThue.endEdit();
            	
                bool tinh_vat_td_vao = false;
                decimal thue_xuat;
                thue_xuat = 0;
                decimal tien_hang;
                tien_hang = 0;

                if(cbbDM_THUE.dataTable.Rows.Count > 0)
                {
                    // VAT_TTIEP of the row's tax code selects the tax-included formula. If the
                    // code is not in the table, indexing [0] throws, the catch reports it, and the
                    // row keeps its old amounts.
                    tinh_vat_td_vao = Convert.ToBoolean(cbbDM_THUE.dataTable.Select(" MA_THUE = '" + ((DataGridView)dgr_KKThue)["MA_THUE", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value + "' ")[0]["VAT_TTIEP"]);
                }

                // The rate is copied from the catalog only when the current cell is MA_THUE, so a
                // rate typed by hand survives edits in other columns.
                if (((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).CurrentCell.ColumnIndex].Name == "MA_THUE" && cbbDM_THUE.dataTable.Rows.Count > 0)
                {
                    ((DataGridView)dgr_KKThue)["THUE_XUAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = cbbDM_THUE.dataTable.Select(" MA_THUE = '" + ((DataGridView)dgr_KKThue)["MA_THUE", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value + "' ")[0]["THUE_XUAT"];
                }

                if (!"".Equals(((DataGridView)dgr_KKThue)["THUE_XUAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()))
                {
                    // The rate is converted with ToInt32, which matches the zero-decimal setting
                    // given to THUE_XUAT in setPropetiesDgr.
                    thue_xuat = Convert.ToInt32(CSupportMethod.removeSepaNumber(((DataGridView)dgr_KKThue)["THUE_XUAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()));
                }

                if (!"".Equals(((DataGridView)dgr_KKThue)["DSOCHUAVAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()))
                {
                    Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)dgr_KKThue)["DSOCHUAVAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()));
                }

                if (!"".Equals(((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()))
                {
                    tien_hang = Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()));
                }

                // Tax-included mode extracts the tax from a gross amount, and the pre-tax amount
                // is the gross minus that tax.
                if (tinh_vat_td_vao)
                {
                    ((DataGridView)dgr_KKThue)["TIEN_THUE", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = tien_hang * thue_xuat / (100 + thue_xuat);
                    if (!"".Equals(((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()))
                    {
                        if (!"".Equals(((DataGridView)dgr_KKThue)["TIEN_THUE", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()))
                        {
                            ((DataGridView)dgr_KKThue)["DSOCHUAVAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString())) - Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)dgr_KKThue)["TIEN_THUE", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()));
                        }
                        else
                        {
                            ((DataGridView)dgr_KKThue)["DSOCHUAVAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()));
                        }
                    }
                }
                else
                {
                    ((DataGridView)dgr_KKThue)["TIEN_THUE", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = (tien_hang * thue_xuat / 100);
                    // Tax-excluded mode treats TIEN_HANG itself as the pre-tax amount.
                    if (!"".Equals(((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString()))
                    {
                        ((DataGridView)dgr_KKThue)["DSOCHUAVAT", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = ((DataGridView)dgr_KKThue)["TIEN_HANG", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported rather than rethrown, so an edit event that calls this
                // method does not fail.
                ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// A row counts as filled when any column other than keys, date, partner and invoice
        /// identity has a non-blank value. Such a row must have MA_THUE, and also MA_LHHDV while
        /// that column is visible. Rows are scanned from last to first, so if rows 1 and 3 both
        /// lack a code, row 3 is reported.
        /// </summary>
        private bool checkMATHUE()
        {
            string temp = "";
            for (int i = ((DataGridView)dgr_KKThue).Rows.Count - 1; i >= 0; i--)
            {
                temp = "";
                for (int j = ((DataGridView)dgr_KKThue).Columns.Count - 1; j >= 0; j--)
                {
                    if (!((DataGridView)dgr_KKThue).Columns[j].Name.Equals("PR_KEY") && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("FR_KEY")
                        && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("NGAYHD_KH")
                        && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("MA_DTPN") && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("TEN_DTPN")
                        && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("SOHD_KH") && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("SERIE_VAT")
                        && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("DIA_CHI") && !((DataGridView)dgr_KKThue).Columns[j].Name.Equals("MASO_VAT")
                        && ((DataGridView)dgr_KKThue)[j, i].Value != DBNull.Value && !((DataGridView)dgr_KKThue)[j, i].Value.ToString().Trim().Equals(""))
                    {
                        // Only whether temp is empty matters; the marker text is just a flag.
                        temp += "codulieu";
                    }
                }
                if (!temp.Equals(""))
                {
                    if (((DataGridView)dgr_KKThue)["MA_THUE", i].Value.ToString().Equals(""))
                    {
                        alert.showDialog("Bạn chưa nhập đủ mã thuế", alertStyle.Error);
                        return false;
                    }
                    // Only this error moves the cursor to the missing cell and opens it for
                    // editing; the MA_THUE error just shows the message.
                    if (((DataGridView)dgr_KKThue).Columns.Contains("MA_LHHDV") && ((DataGridView)dgr_KKThue).Columns["MA_LHHDV"].Visible && ((DataGridView)dgr_KKThue)["MA_LHHDV", i].Value.ToString().Equals(""))
                    {
                        alert.showDialog("Bạn chưa nhập đủ mã loại hàng hóa vật tư", alertStyle.Error);
                        dgr_KKThue.selectNextCell(((DataGridView)dgr_KKThue).Columns["MA_LHHDV"].Index, i);
                        ((DataGridView)dgr_KKThue).BeginEdit(true);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Each call adds another subscription to the handlers, so it must run once per grid.
        /// </summary>
        private void createEventGridThue()
        {
            ((DataGridView)dgr_KKThue).CellLeave += new DataGridViewCellEventHandler(dgr_KKThue_CellLeave);
            ((DataGridView)dgr_KKThue).RowsAdded += new DataGridViewRowsAddedEventHandler(dgr_KKThue_RowsAdded);
            ((DataGridView)dgr_KKThue).SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Turns off sorting on every column. It replaces the text templates to cap input length
        /// (10 for invoice number and series, 20 for codes and tax number, 100 for names and
        /// address) and sets up the numeric editors. New templates govern cells created after the
        /// swap.
        /// </summary>
        private void setPropetiesDgr()
        {
			DataGridViewTextBoxCell dgvText = null;
            
            for (int i = 0; i < ((DataGridView)dgr_KKThue).Columns.Count; i++)
            {
                ((DataGridView)dgr_KKThue).Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                switch (((DataGridView)dgr_KKThue).Columns[i].Name)
                {
                    case "SOHD_KH":
                    case "SERIE_VAT":
                        dgvText = new DataGridViewTextBoxCell();
						dgvText.MaxInputLength = 10;
						((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).Columns[i].Name].CellTemplate = dgvText;   
                        break;
                    case "MA_DTPN":
                        dgvText = new DataGridViewTextBoxCell();
						dgvText.MaxInputLength = 20;
						((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).Columns[i].Name].CellTemplate = dgvText;   
						break;
                    case "TEN_DTPN":
                    case "DIA_CHI":
                        dgvText = new DataGridViewTextBoxCell();
						dgvText.MaxInputLength = 100;
						((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).Columns[i].Name].CellTemplate = dgvText;   
						break;
                    case "MASO_VAT":
                        dgvText = new DataGridViewTextBoxCell();
						dgvText.MaxInputLength = 20;
						((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).Columns[i].Name].CellTemplate = dgvText;   
						break;
                    case "MA_THUE":
						dgvText = new DataGridViewTextBoxCell();
						dgvText.MaxInputLength = 20;
						((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).Columns[i].Name].CellTemplate = dgvText;   
						break;
                    case "TEN_HHDV":
						dgvText = new DataGridViewTextBoxCell();
						dgvText.MaxInputLength = 100;
						((DataGridView)dgr_KKThue).Columns[((DataGridView)dgr_KKThue).Columns[i].Name].CellTemplate = dgvText;   
						break;
                }
            }
            
            // Cột tiền thuế.
            DataGridViewTextBoxNumberEditingControl ctrl_TIEN_THUE = ((DataGridViewTextboxNumberCell)((DataGridView)dgr_KKThue).Columns["TIEN_THUE"].CellTemplate).m_ctr;
            // The amount columns accept signed values with no thousands separators and up to
            // twelve or more digits, and they show no message when the limit is hit.
            ctrl_TIEN_THUE.TypeTextBoxNumBer = TypeTextBox.Signed_NotSeperated;
            ctrl_TIEN_THUE._MaxLength = OverDecimal.twelve_DigitsOrMore;
			ctrl_TIEN_THUE.IsShowMessage = false;
            
            DataGridViewTextBoxNumberEditingControl ctrl_DS_CHUA_VAT = ((DataGridViewTextboxNumberCell)((DataGridView)dgr_KKThue).Columns["DSOCHUAVAT"].CellTemplate).m_ctr;
            ctrl_DS_CHUA_VAT.TypeTextBoxNumBer = TypeTextBox.Signed_NotSeperated;
            ctrl_DS_CHUA_VAT._MaxLength = OverDecimal.twelve_DigitsOrMore;
			ctrl_DS_CHUA_VAT.IsShowMessage = false;

			// Thuế suất.
			DataGridViewTextBoxNumberEditingControl ctrl_THUE_XUAT = ((DataGridViewTextboxNumberCell)((DataGridView)dgr_KKThue).Columns["THUE_XUAT"].CellTemplate).m_ctr;
			// No decimals and at most two digits keep the rate between 0 and 99, which matches the
			// integer conversion in tinhthue.
			ctrl_THUE_XUAT._NumOfAfterDigitDecimal = ApterDecimal.zero_Digit;
			ctrl_THUE_XUAT._MaxLength = OverDecimal.two_Digits;
			ctrl_THUE_XUAT.IsShowMessage = false;
			
			// Tiền hàng.
			DataGridViewTextBoxNumberEditingControl ctrl_TIEN_HANG = ((DataGridViewTextboxNumberCell)((DataGridView)dgr_KKThue).Columns["TIEN_HANG"].CellTemplate).m_ctr;
			ctrl_TIEN_HANG.TypeTextBoxNumBer = TypeTextBox.Signed_NotSeperated;
			ctrl_TIEN_HANG._MaxLength = OverDecimal.twelve_DigitsOrMore;
			ctrl_TIEN_HANG.IsShowMessage = false;

            // Đơn giá.
            DataGridViewTextBoxNumberEditingControl ctrl_DON_GIA = ((DataGridViewTextboxNumberCell)((DataGridView)dgr_KKThue).Columns["DON_GIA"].CellTemplate).m_ctr;
            ctrl_DON_GIA.TypeTextBoxNumBer = TypeTextBox.Signed_NotSeperated;
            ctrl_DON_GIA._MaxLength = OverDecimal.twelve_DigitsOrMore;
			ctrl_DON_GIA.IsShowMessage = false;
			
			// Số lượng hàng hóa.
			DataGridViewTextBoxNumberEditingControl ctrl_SO_LUONG = ((DataGridViewTextboxNumberCell)((DataGridView)dgr_KKThue).Columns["SO_LUONG"].CellTemplate).m_ctr;
			ctrl_SO_LUONG.TypeTextBoxNumBer = TypeTextBox.Signed_NotSeperated;
			ctrl_SO_LUONG._MaxLength = OverDecimal.twelve_DigitsOrMore;
			ctrl_SO_LUONG.IsShowMessage = false;

            // Cột DSOCHUAVAT không cho editing.
            ((DataGridView)dgr_KKThue).Columns["DSOCHUAVAT"].DefaultCellStyle.BackColor = Color.LightGray;
            ((DataGridView)dgr_KKThue).Columns["DSOCHUAVAT"].ReadOnly = true;
        }
        
		// Hàm xử lý ctrl F9.
        private void openfrmDM_cbbInGrid(object sender, string strFormname)
        {
        	// Anything other than IFS2008_cbbListview is cast to the label variant to read its
        	// form name and text. A failed cast is reported, and the catalog still opens with
        	// empty names.
        	string strFormName = ""; string strText = "";
			
        	try 
			{
				if(!sender.GetType().ToString().Equals("IFS2008_Controls.IFS2008_cbbListview"))
				{
					strFormName = ((IFS2008_cbbListview_Label)sender).FormName;
					strText =((IFS2008_cbbListview_Label)sender).Text;
				}
				else
				{
					strFormName = ((IFS2008_cbbListview)sender).FormName;
					strText =((IFS2008_cbbListview)sender).Text;
				}	
			} catch (Exception ex) { ExceptionHandler.Process(ex); }
			
            // The sender and the callback are stored in static fields before the form opens, so
            // the chosen code can be sent back through setTextForControl to the control that
            // pressed F9.
            IFS2008_DataGridView.objOpent = sender;
            IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);
            frmDANHMUC_Parent.OpenFormByName(strFormName, ParentForm, sender);
            // The jump delegate is optional and receives the control's current text.
            if (frmDANHMUC_Parent.DM_DelegateJump != null)
            {
                frmDANHMUC_Parent.DM_DelegateJump(sender, strText);
            }
        }
        
		// Vì F9 vừa ở IFS2008_cbbListview và IFS2008_cbbListview_Label và trong grid thì
        // Check xem là grid MA_DTPN hay MA_THUE mới được nhận ct F9.
        private void setTextForControl(object sender, string strMa)
        {
            // Null senders are ignored. For the partner combo, the part of each code after the
            // first '.' is compared with strMa: with a row "X.12" and strMa "12", Text becomes
            // "X.12". Other label controls accept strMa only if checkValue1 passes.
            if (sender != null)
            {
                if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
                {
                    IFS2008_cbbListview_Label objMa_thue = (IFS2008_cbbListview_Label)sender;
                    bool flag = false;

                    // Cột MA_DTPN trong grid.
                    if (objMa_thue.Name.Equals(cbbDM_DTPN.Name))
                    {
                        // Có dấu chấm.
                        for (int i = 0; i < cbbDM_DTPN.dataTable.Rows.Count; i++)
                        {
                            // A code without a dot has no element [1], so the Split indexing
                            // throws.
                            if (cbbDM_DTPN.dataTable.Rows[i][0].ToString().Split('.')[1].Equals(strMa))
                            {
                                cbbDM_DTPN.Text = cbbDM_DTPN.dataTable.Rows[i][0].ToString();
                                flag = true;
                                break;
                            }
                        }
                    }
                    // Không phải grid không có dấu chấm.
                    else if (objMa_thue.checkValue1(strMa))
                    {
                        objMa_thue.Text = strMa;
                        flag = true;
                    }

                    // When nothing matches, the user is warned and the focus stays where it was.
                    if (!flag)
                    {
                        alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.Error);
                        return;
                    }

                    objMa_thue.Focus();
                    return;
                }
                else if (sender.GetType() == typeof(IFS2008_cbbListview))
                {
                    IFS2008_cbbListview objMa_thue = (IFS2008_cbbListview)sender;

                    // The plain combo accepts the code only when checkValue approves it; on
                    // success it also takes the focus.
                    if (objMa_thue.checkValue(strMa))
                    {
                        objMa_thue.Text = strMa;
                        objMa_thue.Focus();
                        return;
                    }
                    else
                    {
                        alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a row, moves to its first cell, and prefills the partner from the header combo
        /// cbbDTPN. A non-empty header code must exist in cbbDM_DTPN's table, because
        /// Select(...)[0] throws when it is missing.
        /// </summary>
        private void addNewRowGridThue()
        {
            dgr_KKThue.addNewRow();
            dgr_KKThue.selectNextCell(0, ((DataGridView)dgr_KKThue).Rows.Count - 1);

            string value1 = cbbDTPN.Text;
            ((DataGridView)dgr_KKThue)["MA_DTPN", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = value1;
            if (!value1.Equals(""))
            {
                ((DataGridView)dgr_KKThue)["TEN_DTPN", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + value1 + "' ")[0]["TEN_DTPN"];
            }
        }

        /// <summary>
        /// Rows loaded from the database have a PR_KEY, which is kept in arPR_KEY_del before the
        /// row is removed. New rows have an empty key and are simply dropped.
        /// </summary>
        private void subRowGridThue()
        {
            if (((DataGridView)dgr_KKThue).Rows.Count > 0)
            {
                if (!((DataGridView)dgr_KKThue)["PR_KEY", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString().Equals(""))
                {
                    arPR_KEY_del.Add(((DataGridView)dgr_KKThue)["PR_KEY", ((DataGridView)dgr_KKThue).CurrentRow.Index].Value.ToString());
                }
                ((DataGridView)dgr_KKThue).Rows.Remove(((DataGridView)dgr_KKThue).CurrentRow);
            }
        }

		/// <summary>
		/// Rebuilds tk_khue from dgrChiTiet: debit accounts starting with the input prefix and
		/// credit accounts starting with the output prefix, with each account listed once.
		/// </summary>
		private void inVisible_BtnKKThue()
		{
			// Hiển thị button nếu có tài khoản thuế GTGT.
			string c_TKThueRA = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_RA"].ToString();
			string c_TKThueVAO = frmParent.m_htBienht["DEFA_TKTHUE_GTGT_VAO"].ToString();
			tk_khue = new List<string>();
            
            string tk_no;
            string tk_co;

            foreach (DataGridViewRow dr in ((DataGridView)dgrChiTiet).Rows)
            {
                tk_no = dr.Cells["TK_NO"].Value.ToString().Trim();
                tk_co = dr.Cells["TK_CO"].Value.ToString().Trim();
                if (tk_no.StartsWith(c_TKThueVAO) && !tk_khue.Contains(tk_no))
                {
                    tk_khue.Add(tk_no);
                }
                if (tk_co.StartsWith(c_TKThueRA) && !tk_khue.Contains(tk_co))
                {
                    tk_khue.Add(tk_co);
                }
            }
            
			// The button is shown only when the grid already has rows or tax accounts were found,
			// and chophep_kekhaithue is set; in every other case it is hidden.
			if(((DataTable)((DataGridView)dgr_KKThue).DataSource).Rows.Count > 0 || tk_khue.Count > 0)
			{
				if(chophep_kekhaithue)
	            {
	                // Hiển thị form kê khai thuế.
	                btnKeKhaiThue.Visible = true;
	                btnKeKhaiThue.Enabled = true;
	                return;
	            }
			}

			// Không hiển thị form kê khai thuế.
			((Control)btnKeKhaiThue).Visible = false;
        }

        private bool checkTiengHang_TiengThue()
        {
            // Sums DSOCHUAVAT and TIEN_THUE over all rows, skipping blank and zero cells. Example:
            // rows (100, 10) and (200, 20) give 330, which must equal txtTongVND.
            decimal sotien = 0;
            for (int i = 0; i < ((DataGridView)this.dgr_KKThue).Rows.Count; i++)
            {
                if (((DataGridView)this.dgr_KKThue)["DSOCHUAVAT", i].Value != null && !((DataGridView)this.dgr_KKThue)["DSOCHUAVAT", i].Value.ToString().Trim().Equals("") &&
                    Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)this.dgr_KKThue)["DSOCHUAVAT", i].Value.ToString())) != 0)
                {
                    sotien += Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)this.dgr_KKThue)["DSOCHUAVAT", i].Value.ToString()));
                }
                if (((DataGridView)this.dgr_KKThue)["TIEN_THUE", i].Value != null && !((DataGridView)this.dgr_KKThue)["TIEN_THUE", i].Value.ToString().Trim().Equals("") &&
                    Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)this.dgr_KKThue)["TIEN_THUE", i].Value.ToString())) != 0)
                {
                    sotien += Convert.ToDecimal(CSupportMethod.removeSepaNumber(((DataGridView)this.dgr_KKThue)["TIEN_THUE", i].Value.ToString()));
                }
            }

            // The voucher total must equal pre-tax amount plus tax. The comparison uses decimal
            // so that fractional amounts are summed exactly.
            if (Convert.ToDecimal(this.txtTongVND.TextBoxNumber.Value) != sotien)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
