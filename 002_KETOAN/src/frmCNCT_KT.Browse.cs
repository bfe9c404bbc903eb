/*
 * Builds the column/value set for one detail row of an accounting voucher, browses the list of
 * vouchers on the left and loads the selected voucher into the header controls and the detail
 * grid. It also keeps the last used voucher number per voucher type and escapes values that are
 * put directly into SQL text. Selecting or sorting a row in dgrleft runs dgrLeftCellChange, which
 * calls loadDataToControl; that method fills the header, the detail grid and the filter combos,
 * then restores the normal state. Saving code uses addDataToHashTableSLGOC for each detail row and
 * updateToDM_CTUKT inside the caller's connection and transaction. The methods share form state:
 * strAction (empty when only browsing), strKey, CTKT_ID and several flags that are raised around
 * programmatic changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using KETOAN;
using Npgsql;
using NpgsqlTypes;
using WELTADOR;
using IFS2008_Controls;

using IFS2008_Util;

namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Phuong thuc thuc hien viec chuyen du lieu DataGridViewrow thanh mang HashTable
        /// to phuong thuc nay khac phuong thuc o lop kehthua no la addDataToHashTable nhung addDataToHashTable phuc vu cho CTKT' khac, con do day la ke thua phuc vu cho CTKT
        /// </summary>
        /// <param name="row"></param>
        /// <param name="booIsInsert">Co phai la them moi khong</param>
        /// <returns></returns>
        private Hashtable addDataToHashTableSLGOC(DataGridViewRow row, bool booIsInsert)
        {
            // Hashtable.Add throws on a duplicate key, so each key below is added on one branch
            // only. The TK key is added once with each suffix: first for the row side, then again
            // after the suffix is flipped.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
            //Lay gia tri no co
            string val_no_co = checkCTU__NO_CO();
            string suffix = "";

            //Ngay ngiep vu mac dinh KB1
            string ma_nvu = dgrDetail["NGHIEP_VU", row.Index].Value.ToString().Trim();
            // An empty NGHIEP_VU cell falls back to business code KB1.
            if (ma_nvu.Equals(""))
                ma_nvu = "KB1";
            hashtable.Add("MA_NVU", ma_nvu);

            if (val_no_co.Equals("N"))
                suffix = "_CO";
            else
                suffix = "_NO";

            //Lay terms
            hashtable.Add("TERMS", dgrDetail["TERMS", row.Index].Value.ToString());

            //Add chung tu ke toan (CTU_KT) info
            hashtable.Add("MA_CTU", cbbDM_CTUKT__MA_CTU.Text);
            hashtable.Add("SO_CTU", txtSoCTU.Text.Trim());
            // An empty date stores the NpgsqlDbType.Date enum value instead of a date. The same
            // pattern is used for NGAY_HT, for NGAY_CTGS (with Timestamp) and for NGAY_HDON.
            if (!txtNgay.isTextNull)
                hashtable.Add("NGAY_CTU", txtNgay.Date_DatabaseType);
            else
                hashtable.Add("NGAY_CTU", NpgsqlDbType.Date);

            //Them ngay hach toan
            if (txtNgayHT.Visible)
            {
                // NGAY_HT is only added while its text box is visible, so the set may not contain
                // this key at all.
                if (!txtNgayHT.isTextNull)
                    hashtable.Add("NGAY_HT", txtNgayHT.Date_DatabaseType);
                else
                    hashtable.Add("NGAY_HT", NpgsqlDbType.Date);
            }

            if (booIsHasCTGS)
            {
                // Uses the CTGS fields only when the form supports them. A non-empty SO_CTGS also
                // needs a readable NGAY_CTGS.
                if (!"".Equals(txtDM_CTGS.Text.Trim()))
                {
                    hashtable.Add("SO_CTGS", txtDM_CTGS.Text.Trim());
                    try
                    {
                        // If the date cannot be read, the user sees an error and the exception is
                        // rethrown, so building this row stops and the caller receives the
                        // failure.
                        hashtable.Add("NGAY_CTGS", txtNgayCTGS.Date_DatabaseType);
                    }
                    catch (Exception)
                    {
                        alert.showDialog("NGAY_CTGS nhập không đúng chuẩn.", alertStyle.Error);
                        throw;
                    }
                }
                else
                {
                    // No CTGS number stores an empty SO_CTGS and a Timestamp marker for its date.
                    hashtable.Add("SO_CTGS", "");
                    hashtable.Add("NGAY_CTGS", NpgsqlDbType.Timestamp);
                }

            }

            hashtable.Add("DIEN_GIAI", dgrDetail["DIEN_GIAI", row.Index].Value.ToString());
            hashtable.Add("NO_CO", val_no_co);

            addDecimalValueToHashTable("SO_TIEN", dgrDetail["SO_TIEN", row.Index].Value.ToString(), hashtable);

            //Them truong tai khoan Ngan hang mac dinh
            string strValuetmp = "";
            // A hidden TKNB_NO column is treated the same as an empty one, and both store DBNull.
            if (row.Cells["TKNB_NO"].Visible)
                strValuetmp = dgrDetail["TKNB_NO", row.Index].Value.ToString();
            if (!strValuetmp.Equals(""))
                hashtable.Add("TKNB_NO", strValuetmp);
            else
                hashtable.Add("TKNB_NO", DBNull.Value);

            strValuetmp = "";
            if (row.Cells["TKNB_CO"].Visible)
                strValuetmp = dgrDetail["TKNB_CO", row.Index].Value.ToString();
            if (!strValuetmp.Equals(""))
                hashtable.Add("TKNB_CO", strValuetmp);
            else
                hashtable.Add("TKNB_CO", DBNull.Value);


            //Them tai khoan doi ung
            strValuetmp = "";
            // The counter account column decides the dimension handling. If it is visible, the
            // account's settings are read from DM_TK. If it is hidden, the else branch nulls the
            // dimensions.
            if (row.Cells["TK_DOI_UNG"].Visible)
            {
                strValuetmp = dgrDetail["TK_DOI_UNG", row.Index].Value.ToString();
                if (!strValuetmp.Trim().Equals(""))
                {
                    string strValue = "";
                    // Get tat ca cac truong cac bo phan cua Kemtheo
                    strValue = "SELECT ";
                    // Each DM_* flag in DM_TK is aliased to the short name of the matching detail
                    // grid column, so that the alias can be used directly as a grid column name
                    // below.
                    strValue += "\"DM_DTPN\" AS \"DTPN\"";
                    strValue += ", \"DM_DUAN\" AS \"DUAN\"";
                    strValue += ", \"DM_CPXD\" AS \"CPXD\"";
                    strValue += ", \"DM_KMCP\" AS \"KMCP\"";
                    strValue += ", \"DM_DTTH\" AS \"DTTH\"";
                    strValue += ", \"DM_NVON\" AS \"NVON\"";
                    strValue += ", \"DM_HMCT\" AS \"HMCT\"";
                    strValue += ", \"DM_HDKT\" AS \"HDKT\"";
                    strValue += ", \"DM_CHUONG\" AS \"CHUONG\"";
                    strValue += ", \"DM_LOAIKHOAN\" AS \"LOAIKHOAN\"";
                    strValue += ", \"DM_LQ1\" AS \"LQ1\"";
                    strValue += ", \"DM_LQ2\" AS \"LQ2\"";
                    strValue += ", \"DM_LQ3\" AS \"LQ3\"";
                    strValue += ", \"DM_LQ4\" AS \"LQ4\"";
                    strValue += ", \"DM_LQ5\" AS \"LQ5\"";
                    strValue += " FROM \"DM_TK\""; ;
                    strValue += " WHERE \"MA_TK\" = '" + escapeSqlValue(strValuetmp) + "'";
                    DataTable dataTableAccount=m_getData.GetDataTableBySql(strValue);
                    ArrayList arlColWith_Privilege = new ArrayList();
                    ArrayList arlOther = new ArrayList();
                    foreach (DataColumn tmp in dataTableAccount.Columns)
                    {
                        // Reads Rows[0], so the account code must exist in DM_TK. A dimension is
                        // taken from the row when the account flags it or its grid column is
                        // visible; all other dimensions are nulled. Every alias must also exist as
                        // a column in dgrDetail.
                        if (Convert.ToBoolean(dataTableAccount.Rows[0][tmp.ColumnName]) || dgrDetail.Columns[tmp.ColumnName].Visible)
                        {
                            arlColWith_Privilege.Add(tmp.ColumnName);
                        }
                        else
                        {
                            arlOther.Add(tmp.ColumnName);
                        }
                    }
                    foreach (string strCol in arlColWith_Privilege)
                    {
                       
                        // LOAIKHOAN cells hold a value with a dot, and only the part after the
                        // first dot is stored. For example, "13.070" splits into ["13","070"] and
                        // "070" is saved. A value without a dot goes through the general branch.
                        if (strCol.Equals("LOAIKHOAN")
                           && row.Cells["LOAIKHOAN"].Value
                                .ToString().Contains("."))
                        {
                            string[] tmpLk = dgrDetail[strCol, row.Index]
                                .Value.ToString().Trim().Split('.');
                            if (tmpLk.Length > 1)
                            {
                                hashtable.Add(strCol + suffix, tmpLk[1]);
                            }
                        }
                        else
                        {
                            // Read-only cells are skipped completely, so no key is added for them,
                            // not even DBNull.
                            if (!dgrDetail[strCol, row.Index].ReadOnly)
                                hashtable.Add(strCol + suffix,
                                    dgrDetail[strCol, row.Index].Value.ToString().Trim());
                        }
                        
                    }
                    // Dimensions neither flagged by the account nor shown in the grid are sent as
                    // DBNull under the row's suffix.
                    foreach (string strCol in arlOther)
                        hashtable.Add(strCol + suffix, DBNull.Value);

                }

                //Kiem tra xem co dang ghi trung khong
                var strSQL = string.Format("SELECT COUNT('') > 0 FROM \"DM_CTUKT\" WHERE \"TK_LQUAN\" ~'^{0}$' AND \"TK_TRUNG\" ~'^{1}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$' AND \"MA_CTU\" ~'^{2}$'", escapeRegexValue(cbbDM_TK__MA_TK.Text), escapeRegexValue(strValuetmp), escapeRegexValue(cbbDM_CTUKT__MA_CTU.Text));
                // Checks whether DM_CTUKT has a rule for this voucher type whose TK_LQUAN is the
                // header account and whose comma-separated TK_TRUNG list contains the counter
                // account. The four alternatives match the whole value, the first item, a middle
                // item and the last item; for example, "111,112,331" matches 112 through
                // ^.+,112,.+$. Escaping makes a dot in an account code match only a dot.
                var dataTmp = m_getData.GetDataTableBySql(strSQL);
                // COUNT('') > 0 returns a PostgreSQL boolean, which DataTable renders as "True" or
                // "False" before Convert.ToBoolean reads it back.
                hashtable.Add("TRUNG_DK", Convert.ToBoolean(dataTmp.Rows[0][0].ToString()));

                // The counter account is stored under the row-side suffix, even when it is empty.
                hashtable.Add("TK" + suffix, strValuetmp);
            }
            else
            {
                // A hidden counter account column nulls ten dimensions and clears the duplicate
                // flag. The LQ1 to LQ5 keys are not added on this path.
                hashtable.Add("DTPN" + suffix, DBNull.Value);
                hashtable.Add("DUAN" + suffix, DBNull.Value);
                hashtable.Add("CPXD" + suffix, DBNull.Value);
                hashtable.Add("KMCP" + suffix, DBNull.Value);
                hashtable.Add("DTTH" + suffix, DBNull.Value);
                hashtable.Add("NVON" + suffix, DBNull.Value);
                hashtable.Add("HMCT" + suffix, DBNull.Value);
                hashtable.Add("HDKT" + suffix, DBNull.Value);
                hashtable.Add("CHUONG" + suffix, DBNull.Value);
                hashtable.Add("LOAIKHOAN" + suffix, DBNull.Value);
                hashtable.Add("TRUNG_DK", false);
                hashtable.Add("TK" + suffix, DBNull.Value);
                
            }

            // Flips the suffix so that the header account goes on the opposite side from the row's
            // counter account.
            if (suffix.Equals("_CO"))
                suffix = "_NO";
            else
                suffix = "_CO";

            hashtable.Add("TK" + suffix, cbbDM_TK__MA_TK.Text);
            // add thông tin bộ phận tự động lọc
            for (int idx = 0; idx < 4; idx++ )
            {
                // The first four combos are the automatic filter dimensions. The loop stops at the
                // first hidden combo, so visible combos after it are not saved.
                IFS2008_cbbListview_Label cbb = lstcbblbl[idx];
                if (!cbb.Visible)
                    break;
                // The key comes from the control name. For "cbbDM_LOAIKHOAN__MA_LOAIKHOAN",
                // splitting on "__" gives "MA_LOAIKHOAN", removing "MA_" gives "LOAIKHOAN", and
                // the suffix is added, e.g. "LOAIKHOAN_NO".
                string strColumnName = cbb.Name.ToString().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace("MA_","") + suffix;
                if (!strColumnName.Equals("LOAIKHOAN" + suffix))
                    hashtable.Add(strColumnName, cbb.Text.Trim());
                else
                {
                    // The filter combo's LOAIKHOAN is cut the same way as the grid cell. Text
                    // without a dot adds no key.
                    string[] lk = cbb.Text.Trim().Split('.');
                    if (lk.Length > 1)
                    {
                        hashtable.Add(strColumnName, lk[1]);
                    }
                }
            }
            // Combos from index 4 onward are saved as typed, with no LOAIKHOAN handling, and this
            // loop also stops at the first hidden combo.
            for (int idx = 4; idx < lstcbblbl.Count; idx++)
            {
                IFS2008_cbbListview_Label cbb = lstcbblbl[idx];
                if (!cbb.Visible)
                    break;
                string strColumnName = cbb.Name.ToString().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace("MA_", "") + suffix;
                hashtable.Add(strColumnName, cbb.Text.Trim());
            }
            //add ghi nho thong tin ngoai te
            if (chbNGOAI_TE.Checked && !cbbNgoaiTe.Text.Trim().Equals("") && cbbNgoaiTe.SelectedIndex != -1)
            {
                // Foreign currency data is sent only when the checkbox is ticked, the combo has
                // text and an item is actually selected.
                hashtable.Add("MA_NTE", cbbNgoaiTe.Text);
                addDecimalValueToHashTable("TYGIA_HT", lblTyGiaHoachToan2.setText, hashtable);
                try
                {
                    //Them luong ngoai te

                    try
                    {
                        // An empty NGOAI_TE cell counts as 0, and "0" is written back into the
                        // cell. booHandeCellValueChange is raised only for that write.
                        string tmp = CSupportMethod.removeSepaNumber(dgrDetail["NGOAI_TE", row.Index].Value.ToString());
                        decimal luongNTe = 0;
                        if (!tmp.Equals(""))
                            luongNTe = Convert.ToDecimal(tmp);
                        else
                        {
                            dgrDetail.booHandeCellValueChange = true;
                            dgrDetail["NGOAI_TE", row.Index].Value = "0";
                            dgrDetail.booHandeCellValueChange = false;

                        }
                        hashtable.Add("LUONG_NTE", luongNTe);
                    }
                    catch (Exception ex)
                    {
                        // If the amount cannot be converted, the error goes to ExceptionHandler
                        // and LUONG_NTE is left out of the set.
                        ExceptionHandler.Process(ex);
                    }

                    // TYGIA_TTE is only added when the actual rate text is not empty.
                    if (!txtTyGiaThucTe.setText.Equals(""))
                        hashtable.Add("TYGIA_TTE", txtTyGiaThucTe.setValue);
                }
                catch (Exception ex)
                {
                    alert.showDialog(ex.ToString(), alertStyle.Error);
                }
            }
            else
            {
                // Without foreign currency, the code and the rates are sent as null or zero. The
                // currency controls on the form are also cleared as a side effect.
                hashtable.Add("MA_NTE", DBNull.Value);
                hashtable.Add("TYGIA_HT", 0);
                hashtable.Add("TYGIA_TTE", 0);
                hashtable.Add("LUONG_NTE", 0);

                cbbNgoaiTe.Text = "";
                lblTyGiaHoachToan2.setValue = "";
                txtTyGiaThucTe.setValue = "";
            }

            // SO_HDON is copied as the raw cell value, which may be null.
            hashtable.Add("SO_HDON", row.Cells["SO_HDON"].Value);
            if (row.Cells["NGAY_HDON"].Value == null || row.Cells["NGAY_HDON"].Value == DBNull.Value)
            {
                hashtable.Add("NGAY_HDON", NpgsqlDbType.Date);

            }
            else
            {
                hashtable.Add("NGAY_HDON", row.Cells["NGAY_HDON"].Value);
            }
            if (booIsInsert)
            {
                // Only a new row is linked to the current voucher and its detail line through
                // intCTKT__PR_KEY and intCTKT_CT__PR_KEY.
                hashtable.Add("CTKT_ID", intCTKT__PR_KEY);
                hashtable.Add("CTKT_CT_ID", intCTKT_CT__PR_KEY);

                Hashtable hashtable3 = new Hashtable();
                hashtable3.Add("$2", "SLGOC");
                hashtable3.Add("$1", "PR_KEY");
                // A new key comes from the getprkey stored procedure, called with "PR_KEY" as $1
                // and "SLGOC" as $2.
                int num = this.m_getData.GetDataAsIntBySP("getprkey", hashtable3);
                hashtable.Add("PR_KEY", num);
            }
            if (!"Edit".Equals(strAction))
            {
                // USER_NAME is not sent when strAction is "Edit".
                hashtable.Add("USER_NAME", frmParent.m_strUser);
            }
            // The finished set goes through CSupportMethod.changeEmptyValueToDBNull before it is
            // returned.
            CSupportMethod.changeEmptyValueToDBNull(hashtable);
            return hashtable;
        }
        /// <summary>
        /// Phuong thuc xy ra khi chuyen du lieu cho dong du lieu trong ListView, bo sung them vuc thuc chi thi nut KEKHAITHUE = Enable = false
        /// de
        /// </summary>
        private void dgrleft_CurrentCellChanged(object sender, EventArgs e)
        {
            // Loads the selected voucher first. inVisible_BtnKKThue runs after that, and then the
            // tax declaration button is shown but disabled whenever tk_khue has entries.
            dgrLeftCellChange();
            inVisible_BtnKKThue();
            //Them dong lenh xuat hien nut btnKekhaithue;
            if (tk_khue.Count > 0)
            {
                btnKekhaithue.Visible = true;
                btnKekhaithue.Enabled = false;
            }

        }

        private void dgrleft_Sorted(object sender, EventArgs e)
        {
            // Sorting can move a different row under the current cell, so the voucher is reloaded.
            dgrLeftCellChange();
        }
        /// <summary>
        /// Phuong thuc chon du lieu o dthand sach ben TRAI CUA CHUONG TRINH
        /// </summary>
        private void dgrLeftCellChange()
        {
            // boolCurrentCellChange stays true for the whole method and is cleared at the end.
            // Exceptions inside are caught, so the flag is always reset.
            boolCurrentCellChange = true;
            if (dgrleft.CurrentCell != null)
            {
                if (dgrleft.Rows.Count == 1 && dgrleft.CurrentCell.RowIndex == 0)
                {
                    // When the list holds exactly one voucher and it is selected, the delete
                    // button is enabled.
                    tbMain.tbbtnDel.Enabled = true;
                }
                intCurrentRow = dgrleft.CurrentCell.RowIndex;

                // booHandeAutoChangeState is raised while the voucher loads and lowered after the
                // try block, also after a handled error.
                booHandeAutoChangeState = true;
                try
                {
                    // The voucher key comes from the hidden PR_KEY column of the selected row.
                    CTKT_ID = Convert.ToInt32(dgrleft["PR_KEY", intCurrentRow].Value.ToString());

                    //Hien thi thong bao neu du lieu dang ghi
                    if (!"".Equals(strAction) && dgrDetail.Rows.Count > 0)
                    {
                        // If an add or edit is in progress and detail rows exist, the user is
                        // asked to save. Yes saves and does not load the newly selected voucher.
                        // No drops the pending changes by loading it and returning to normal
                        // state.
                        if (alert.showDialog("Bạn có muốn lưu lại dữ liệu không", alertStyle.YesNo) == DialogResult.Yes)
                        {
                            saveData();
                        }
                        else
                        {
                            loadDataToControl(CTKT_ID.ToString());
                            normalState();
                        }
                    }
                    else
                    {
                        loadDataToControl(CTKT_ID.ToString());
                    }
                    // Shows the last number used for the current voucher type, and "0" when none
                    // is recorded.
                    string LAST_CTU = getLAST_CTU();
                    txtLAST_CTU.Text = LAST_CTU;
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Process(ex);
                }

                booHandeAutoChangeState = false;
            }
            else
            {
                // With no current cell, only the header combos, the currency fields and the
                // position label are cleared.
                cbbDM_CTUKT__MA_CTU.Text = "";
                cbbDM_TK__MA_TK.Text = "";
                if (cbbNgoaiTe.Visible)
                {
                    cbbNgoaiTe.Text = "";
                    txtTyGiaThucTe.setValue = "";
                    lblTyGiaHoachToan2.setValue = "";
                }
                lblCurrentCell.Text = "";
            }
            boolCurrentCellChange = false;
        }

        /// <summary>
        /// Phuong thuc mo bang Dong CTU ra va hien thi du lieu
        /// </summary>
        /// <param name="strPR_Key"></param>
        private void loadDataToControl(string strPR_Key)
        {
            // strKey keeps the loaded key, which the CTGS check at the end of this method uses.
            strKey = strPR_Key;

            DataTable data = m_getData.GetDataTableBySqlWhere(ALL_TABLE.CTKT.ToString(), "\"PR_KEY\" = '" + escapeSqlValue(strPR_Key) + "'");

            if (data.Rows.Count > 0)
            {
                cbbDM_CTUKT__MA_CTU.Text = data.Rows[0]["MA_CTU"].ToString();
                // Column visibility for foreign currency follows the voucher type before the
                // currency fields are filled.
                visibleColumnNgoaiTe(data.Rows[0]["MA_CTU"].ToString());

                cbbNgoaiTe.Text = data.Rows[0]["MA_NTE"].ToString();

                // If the combo text is still empty after assigning MA_NTE, the currency list is
                // searched for the matching MA_NTE. That row's TEN_NTE and TYGIA_HT are then
                // shown.
                if (cbbNgoaiTe.Text.Equals(""))
                {
                    foreach (DataRow dr in cbbNgoaiTe.dataTable.Rows)
                    {
                        if (dr["MA_NTE"].ToString().Equals(data.Rows[0]["MA_NTE"].ToString()))
                        {
                            cbbNgoaiTe.Text = dr["TEN_NTE"].ToString();
                            lblTyGiaHoachToan2.setValue = dr["TYGIA_HT"].ToString();
                            break;
                        }
                    }
                }
                txtDM_CTGS.Text = data.Rows[0]["SO_CTGS"].ToString();


                string TYGIA_TTE = data.Rows[0]["TYGIA_TTE"].ToString().Trim();

                if (!TYGIA_TTE.Equals(""))
                {
                    // An empty stored actual rate shows 0.
                    txtTyGiaThucTe.setValue = Convert.ToDecimal(TYGIA_TTE);
                }
                else
                {
                    txtTyGiaThucTe.setValue = 0;
                }

                try
                {
                    // A null or unreadable NGAY_CTU clears the field and is passed to
                    // ExceptionHandler, and loading goes on. NGAY_HT below is handled the same
                    // way.
                    txtNgay.Date_DatabaseType = Convert.ToDateTime(data.Rows[0]["NGAY_CTU"].ToString());
                }
                catch (Exception ex)
                {
                    txtNgay.Text = "";
                    ExceptionHandler.Process(ex);
                }
                try
                {
                    txtNgayHT.Date_DatabaseType = Convert.ToDateTime(data.Rows[0]["NGAY_HT"].ToString());
                }
                catch (Exception ex)
                {
                    txtNgayHT.Text = "";
                    ExceptionHandler.Process(ex);
                }

                txtSoCTU.Text = data.Rows[0]["SO_CTU"].ToString();
                txtCTKT__DIEN_GIAI.Text = data.Rows[0]["DIEN_GIAI"].ToString();
                txtUSERS__USER_NAME.Text = data.Rows[0]["USER_NAME"].ToString();
                try
                {
                    // handerSetText is raised only while the total is assigned, and the finally
                    // block lowers it even if the assignment fails.
                    lblTongTien.handerSetText = true;
                    lblTongTien.Text = data.Rows[0]["SO_TIEN"].ToString();
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Process(ex);
                }
                finally
                {
                    lblTongTien.handerSetText = false;
                }

                // booHandeOnRowsAdded stays raised while loadDataToDgrDetail fills the grid and
                // the row count label is set.
                dgrDetail.booHandeOnRowsAdded = true;
                loadDataToDgrDetail(strPR_Key);
                lblSoDong.Text = string.Format("Số dòng: {0}", dgrDetail.RowCount);

                dgrDetail.booHandeOnRowsAdded = false;
                // The first two characters of MA_CTU pick the branch, so the code must be at least
                // two characters long. For NB and DC types, the TKNB columns follow
                // ifS2008_GroupBox1 and the header account is not loaded.
                string strLoaiCTU = cbbDM_CTUKT__MA_CTU.Text.Substring(0, 2);
                if (strLoaiCTU.Equals("NB") || strLoaiCTU.Equals("DC"))
                {
                    Dictionary<string, bool> dic = new Dictionary<string, bool>();
                    dic.Add("TKNB_NO", ifS2008_GroupBox1.Visible);
                    dic.Add("TKNB_CO", ifS2008_GroupBox1.Visible);
                    visibleColumnDgrDetai(dic);
                }
                else
                {
                    cbbDM_TK__MA_TK.Text = data.Rows[0]["MA_TK"].ToString();
                }

                bool booVisibleChange = false;
                if (!data.Rows[0]["MA_LOAIKHOAN"].ToString().Equals("") || !data.Rows[0]["MA_CHUONG"].ToString().Equals("")
                    || !data.Rows[0]["MA_NVON"].ToString().Equals("") || !data.Rows[0]["MA_KMCP"].ToString().Equals(""))
                {
                    // The checkbox is ticked when any of LOAIKHOAN, CHUONG, NVON or KMCP is stored
                    // on the voucher.
                    booVisibleChange = true;
                }
                cbkVisibleChange.Checked = booVisibleChange;

                // load thông tin bộ phan tự động lọc
                for (int idx = 0; idx < 4; idx++)
                {
                    // The first four filter combos are loaded from the voucher column named after
                    // the "__" in the control name, e.g. MA_DTPN. Loading stops at the first
                    // hidden combo, as saving does.
                    IFS2008_cbbListview_Label cbb = lstcbblbl[idx];

                    if (!cbb.Visible)
                        break;
                    if (!cbb.Name.Equals("cbbDM_LOAIKHOAN__MA_LOAIKHOAN"))
                    {
                        string[] strColName = cbb.Name.ToString().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries);
                        cbb.Text = data.Rows[0][strColName[1]].ToString();
                    }
                    else
                    {
                        // LOAIKHOAN is saved without its prefix, so the combo's list is searched
                        // for the item whose part after the dot equals the stored value. For
                        // example, stored "070" selects item "13.070". If nothing matches, the
                        // text is left unchanged.
                        DataTable dateLK = cbb.dataTable;
                        foreach (DataRow row in dateLK.Rows)
                        {
                            string[] strss = row[0].ToString().Split('.');
                            if (strss.Length > 1)
                            {
                                if (strss[1].Equals(data.Rows[0]["MA_LOAIKHOAN"].ToString()))
                                {
                                    cbb.Text = row[0].ToString();
                                    break;
                                }
                            }

                        }
                    }
                    
                        
                }
                // The remaining combos are loaded by their column name only when the control name
                // has a "__" part.
                for (int idx = 4; idx < lstcbblbl.Count; idx++)
                {
                    IFS2008_cbbListview_Label cbb = lstcbblbl[idx];
                    if (!cbb.Visible)
                        break;
                    string[] strColName = cbb.Name.ToString().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strColName.Length > 1)
                    {
                        cbb.Text = data.Rows[0][strColName[1]].ToString();
                    }
                }

            }
            
            // normalState and visibleColumnsByMA_TK run even when no voucher row is found.
            normalState();

            visibleColumnsByMA_TK();

            // When CTGS editing is not allowed for this key, SO_CTGS is taken from the matching
            // row of dtCheckAlowEditCTGS instead of the voucher.
            if (!checkAlowEditCTGS(strKey) && strKey != null && !"".Equals(strKey))
            {
                DataRow[] rowSGGoc = dtCheckAlowEditCTGS.Select("PR_KEY='" + strKey + "'");
                if (rowSGGoc.Length != 0)
                {
                    txtDM_CTGS.Text = rowSGGoc[0]["SO_CTGS"].ToString();
                }
            }
        }

        private void chbNGOAI_TE_CheckedChanged(object sender, EventArgs e)
        {
            // The currency panel and the NGOAI_TE column follow the checkbox only while an action
            // is in progress. While browsing, ticking it changes nothing here.
            if (!strAction.Equals(""))
            {
                panNgoaite.Enabled = chbNGOAI_TE.Checked;
                dgrDetail.Columns["NGOAI_TE"].Visible = chbNGOAI_TE.Checked;
            }
        }

        /// <summary>
        /// Phuong thuc xoa trang du lieu o cac thanh phan dieu khien
        /// </summary>
        private void clearDataOnControl()
        {
            try
            {
                // Clears only the header fields and the detail rows. Combos such as the voucher
                // type and account keep their text.
                txtCTKT__DIEN_GIAI.Text = "";
                txtSoCTU.Text = "";
                txtNgay.Text = "";
                txtNgayHT.Text = "";
                cbbDM_NVU.Text = "";
                cbbTKNB_CO.Text = "";
                cbbTKNB_NO.Text = "";
                txtDM_CTGS.Text = "";

                lblTongTien.handerSetText = true;
                lblTongTien.Text = "";
                lblTongTien.handerSetText = false;
                // Clears the rows of the shared dtSource table and binds it again, so the grid and
                // the table stay the same object.
                dtSource.Rows.Clear();
                dgrDetail.DataSource = dtSource;
                dgrDetail.Refresh();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// Phuong thuc cap nhat luon SO_CTU vao DM_CTUKT
        /// </summary>
        private void updateToDM_CTUKT(ref NpgsqlTransaction tran, ref NpgsqlConnection conn)
        {
            Hashtable hashtablectukt = new Hashtable();
            // Records the voucher number typed on the form as the last number for its type. It
            // runs on the caller's connection and transaction, so it commits or rolls back
            // together with the save.
            hashtablectukt.Add("LAST_CTU", txtSoCTU.Text.Trim());
            //Neu la CN cap nhat vao bang don vi last_ctu

            if (!"1".Equals(frmParent.m_strMaDVthanhvien) && !"".Equals(frmParent.m_strMaDVthanhvien))
            {
                // Member units (any unit code other than "1" or empty) keep their own counter per
                // unit and voucher type in DONVI_LAST_CTU. The row is inserted the first time and
                // updated afterwards.
                string strSQL = string.Format("SELECT \"LAST_CTU\" FROM \"DONVI_LAST_CTU\" WHERE \"MA_DONVI\" ~'^{0}$' AND \"MA_CTU\" ~'^{1}$';", escapeRegexValue(frmParent.m_strMaDVthanhvien), escapeRegexValue(cbbDM_CTUKT__MA_CTU.Text));
                if (m_getData.GetDataTableBySql(strSQL).Rows.Count == 0)
                {
                    // MA_CTU and MA_DONVI are only needed as values when inserting. On update they
                    // appear in the WHERE clause instead.
                    hashtablectukt.Add("MA_CTU", cbbDM_CTUKT__MA_CTU.Text);
                    hashtablectukt.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
                    m_updateData.Insert("DONVI_LAST_CTU", hashtablectukt, conn, ref tran);
                }
                else
                {
                    m_updateData.Update("DONVI_LAST_CTU", hashtablectukt, "\"MA_DONVI\" ~'^" + escapeRegexValue(frmParent.m_strMaDVthanhvien) + "$' AND \"MA_CTU\" ~'^" + escapeRegexValue(cbbDM_CTUKT__MA_CTU.Text.Trim()) + "$'", ref conn, ref tran);
                }
            }
            else
            {
                // The head unit, or an empty unit code, updates the shared LAST_CTU on the
                // DM_CTUKT voucher type row.
                m_updateData.Update("DM_CTUKT", hashtablectukt, "\"MA_CTU\" = '" + escapeSqlValue(cbbDM_CTUKT__MA_CTU.Text.Trim()) + "'", ref conn, ref tran);
            }
        }
        private string getLAST_CTU()
        {
            // Reads the counter from the same table that updateToDM_CTUKT writes for this unit.
            string strSQL = "SELECT \"LAST_CTU\" FROM \"DM_CTUKT\" WHERE \"MA_CTU\" = '" + escapeSqlValue(cbbDM_CTUKT__MA_CTU.Text.Trim()) + "'";
            if (!"1".Equals(frmParent.m_strMaDVthanhvien) && !"".Equals(frmParent.m_strMaDVthanhvien))
            {
                strSQL = string.Format("SELECT \"LAST_CTU\" FROM \"DONVI_LAST_CTU\" WHERE \"MA_DONVI\" ~'^{0}$' AND \"MA_CTU\" ~'^{1}$';", escapeRegexValue(frmParent.m_strMaDVthanhvien), escapeRegexValue(cbbDM_CTUKT__MA_CTU.Text));
            }
            DataTable dt = m_getData.GetDataTableBySql(strSQL);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            // "0" is returned when no counter row exists yet.
            return "0";
        }

        private void changeVisibleColumn(string strColName)
        {
            // Toggles the column's visibility. A name not found in the grid is ignored.
            if (dgrDetail.Columns.Contains(strColName))
                dgrDetail.Columns[strColName].Visible = !dgrDetail.Columns[strColName].Visible;
        }

        public void loadDataToDgrLeft(ArrayList arrlstID)
        {
            // Loads only the listed voucher keys into the left list, with short aliases used as
            // the column names below.
            string strValue = "SELECT \"PR_KEY\", \"SO_CTU\" AS \"SCT\", \"NGAY_CTU\" AS \"NGAY\", \"SO_TIEN\" AS \"TIEN\", \"DIEN_GIAI\", \"USER_NAME\" FROM \"CTKT\" WHERE \"PR_KEY\" IN ( ";
            foreach (string str in arrlstID)
            {
                // Each key is quoted and followed by ", ". The last two characters are then cut
                // before the list is closed; for example, keys 5 and 7 give IN ( '5', '7').
                strValue += "'" + escapeSqlValue(str) + "', ";
            }
            strValue = strValue.Substring(0, strValue.Length - 2) + ")";
            dtDgrLeft = m_getData.GetDataTableBySql(strValue);
            editDgrLeft(dtDgrLeft);

            autoChangeState();
            // In this mode the list comes from the given keys, so the refresh button and its
            // separator are hidden.
            tbMain.tbbtnRefresh.Visible = false;
            tbMain.sepaRefresh.Visible = false;
        }


        /// <summary>
        /// Phuong thuc kiem tra da duyet he thong hay chua
        /// </summary>
        private bool checkDA_DUYET(DataGridViewRow row)
        {
            bool _flag = false;
            // Members of the Admin or DEV groups are never blocked. Other users are only checked
            // when voucher approval is in use and the row has a key.
            if (!frmParent.m_arrNhomquyen.Contains("Admin") && !frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                if (m_booSUDUNG_DUYET_CTU && row.Cells["PR_KEY"].Value != null)
                {
                    string sql = string.Format("SELECT \"DA_DUYET\" FROM \"CTKT\" WHERE \"PR_KEY\" = '{0}'", escapeSqlValue(row.Cells["PR_KEY"].Value.ToString()));
                    DataTable dt = m_getData.GetDataTableBySql(sql);
                    if (dt.Rows.Count > 0)
                    {
                        // The boolean DA_DUYET column reads as "True", and the comparison ignores
                        // case. A true result shows a message and tells the caller that the
                        // voucher is locked.
                        _flag = dt.Rows[0][0].ToString().ToUpper().Equals("TRUE");
                        if (_flag)
                        {
                            alert.showDialog("Chứng từ đã được duyệt bạn không được phép thay đổi hoặc xóa bỏ thông tin.", alertStyle.Information);
                        }
                    }
                }
            }
            return _flag;
        }

        private void editDgrLeft(DataTable dtDgrLeft)
        {
            //Ngan khong cho luu lai do rong cua bang
            dgrleft.booEnableSaveWidthColumn = false;
            // TIEN is passed to dataBinding in the arrlstColumnNotSum list.
            ArrayList arrlstColumnNotSum = new ArrayList();
            arrlstColumnNotSum.Add("TIEN");
            dgrleft.dataBinding(dtDgrLeft, arrlstColumnNotSum);

            dgrleft.Columns["PR_KEY"].Visible = false;
            dgrleft.Columns["SCT"].Width = 40;
            dgrleft.Columns["NGAY"].Width = 40;
            // The amount column takes the width left over. For example, a 200-pixel grid gives 200
            // - 40 - 40 - 2 = 118.
            dgrleft.Columns["TIEN"].Width = dgrleft.Width - dgrleft.Columns["SCT"].Width - dgrleft.Columns["NGAY"].Width - 2;
            dgrleft.Columns["USER_NAME"].Visible = false;

            dgrleft.Columns["NGAY"].HeaderText = "Ngày";
            dgrleft.Columns["TIEN"].HeaderText = "Số tiền";
            dgrleft.Columns["DIEN_GIAI"].HeaderText = "Diễn giải";

            //format ngay CTU
            DataGridViewCellStyle dataViewCellStyle = new DataGridViewCellStyle();
            // Dates show day and month only.
            dataViewCellStyle.Format = "dd/MM";
            dgrleft.Columns["NGAY"].DefaultCellStyle = dataViewCellStyle;
        }

        /// <summary>
        /// Nhan doi dau nhay don de dua gia tri vao chuoi SQL
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            // null becomes an empty string. Doubling single quotes keeps a value inside its SQL
            // literal, e.g. it's becomes it''s.
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Dat dau gach cheo truoc ky tu dac biet cua bieu thuc chinh quy roi nhan doi dau nhay don
        /// </summary>
        private static string escapeRegexValue(string value)
        {
            if (value == null)
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                // A backslash is put before each listed regular expression character so that the
                // value matches literally under the anchored ~ patterns, e.g. "1.2" becomes
                // "1\.2". Single quotes are then doubled for the SQL literal.
                if (".^$*+?()[]{}|\\".IndexOf(c) >= 0)
                    sb.Append('\\');
                sb.Append(c);
            }
            return escapeSqlValue(sb.ToString());
        }

    }
}
