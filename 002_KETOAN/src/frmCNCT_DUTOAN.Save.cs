/*
 * Saves the form's voucher as one header row in CTU_DT01 and its detail lines in CTU_DT02, and
 * deletes a voucher chosen in the left list. save() is the entry point: it runs checkData() and,
 * if the checks pass, calls update() when action is Edit or insert() for every action other than
 * None. insert() and update() share the transaction field, m_updateData.m_dbConn and strKey. They
 * build one Hashtable per filled detail row with addDataToHashTableCtu_dt02, which stamps the
 * header key into FR_KEY. getArrColNotSearch() feeds the same column-index list to every
 * row-has-data test, so validation, saving and RemoveRowsEmpty all treat the same rows as filled.
 * After a commit, the left list grid is updated in memory rather than reloaded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;
using Npgsql;
using DANHMUC;
namespace KETOAN
{
    public partial class frmCNCT_DUTOAN : frmCNCT_KT_Parent
    {
        #region Methods
        /// <summary>
        /// Hàm thêm dữ liệu vào Hashtable
        /// </summary>
        private Hashtable addDataToHashTableCtu_dt02(int key, DataGridViewRow row)
        {
            // Turns one detail grid row into a column-name to value Hashtable for CTU_DT02, with
            // FR_KEY set to the given header key. Which code columns hold real values and which
            // hold DBNull depends on cell ReadOnly flags, the rbChuongLoaiKhoan/rbMuc radio
            // buttons and the checkSuDungCKL/PBAN/CTMT switches. Any exception is passed to
            // WELTADOR.ExceptionHandler.Process and an empty Hashtable is returned. The caller
            // hands that table straight to Insert or Update without checking it.
            try
            {
                Hashtable ht = new Hashtable();
                // Value.ToString() is called directly on these cells, so a cell whose Value is
                // null throws and sends the whole row down the catch path that returns an empty
                // table.
                ht.Add("MA_TK", row.Cells["MA_TK"].Value.ToString().Trim());
                ht.Add("MA_NVU", row.Cells["MA_NVU"].Value.ToString().Trim());
                ht.Add("MA_NVON", row.Cells["MA_NVON"].Value.ToString().Trim());
                // A read-only project cell is stored as DBNull rather than its displayed text, so
                // values the grid locks are not written. The same rule is used for MA_HMCT below
                // and for MA_PBAN and MA_CTMT when their features are on.
                if (!row.Cells["MA_DUAN"].ReadOnly)
                {
                    ht.Add("MA_DUAN", row.Cells["MA_DUAN"].Value.ToString().Trim());
                }
                else
                {
                    ht.Add("MA_DUAN", DBNull.Value);
                }
                if (!row.Cells["MA_HMCT"].ReadOnly)
                {
                    ht.Add("MA_HMCT", row.Cells["MA_HMCT"].Value.ToString().Trim());
                }
                else
                {
                    ht.Add("MA_HMCT", DBNull.Value);
                }
                // When rbChuongLoaiKhoan is off, the line is keyed by MA_NTN, and by MA_KMCP only
                // when rbMuc is checked, while MA_CHUONG and MA_LOAIKHOAN are nulled. When it is
                // on, the opposite holds: MA_NTN and MA_KMCP are nulled and the chapter and loại
                // khoản codes are used only if checkSuDungCKL() is true.
                if (!rbChuongLoaiKhoan.Checked)
                {
                    ht.Add("MA_NTN", row.Cells["MA_NTN"].Value.ToString().Trim());
                    if (rbMuc.Checked)
                    {
                        ht.Add("MA_KMCP", row.Cells["MA_KMCP"].Value.ToString().Trim());
                    }
                    else
                    {
                        ht.Add("MA_KMCP", DBNull.Value);
                    }

                    ht.Add("MA_CHUONG", DBNull.Value);
                    ht.Add("MA_LOAIKHOAN", DBNull.Value);
                }
                else
                {
                    if (checkSuDungCKL())
                    {
                        ht.Add("MA_CHUONG", row.Cells["MA_CHUONG"].Value.ToString().Trim());
                        try
                        {
                            // Only the second dot-separated segment of MA_LOAIKHOAN is stored:
                            // "A.B" gives "B" and "A.B.C" also gives "B". If the cell is blank or
                            // holds no dot, no MA_LOAIKHOAN entry is added at all, so the key is
                            // missing from the table rather than set to DBNull.
                            if (!row.Cells["MA_LOAIKHOAN"].Value.ToString().Trim().Equals(""))
                            {
                                string []parts= row.Cells["MA_LOAIKHOAN"].Value.ToString().Split('.');
                                if (parts.Length>1)
                                {
                                    ht.Add("MA_LOAIKHOAN", parts[1]);
                                }
                            }
                        }
                        catch(Exception)
                        {
                            throw;
                        }
                    }
                    else
                    {
                        ht.Add("MA_CHUONG", DBNull.Value);
                        ht.Add("MA_LOAIKHOAN", DBNull.Value);
                    }
                    ht.Add("MA_NTN", DBNull.Value);
                    ht.Add("MA_KMCP", DBNull.Value);
                }

                // The department code is written only when checkSuDungPBAN() is on and the cell is
                // editable. Otherwise MA_PBAN is DBNull, so the column is always present in the
                // table.
                if (checkSuDungPBAN())
                {
                    if (!row.Cells["MA_PBAN"].ReadOnly)
                    {
                        ht.Add("MA_PBAN", row.Cells["MA_PBAN"].Value.ToString().Trim());
                    }
                    else
                    {
                        ht.Add("MA_PBAN", DBNull.Value);
                    }
                }
                else
                {
                    ht.Add("MA_PBAN", DBNull.Value);
                }
                // The CTMT column follows the same two-level rule as MA_PBAN: the feature switch
                // first, then the cell's ReadOnly flag.
                if (checkSuDungCTMT())
                {
                    if (!row.Cells["MA_CTMT"].ReadOnly)
                    {
                        ht.Add("MA_CTMT", row.Cells["MA_CTMT"].Value.ToString().Trim());
                    }
                    else
                    {
                        ht.Add("MA_CTMT", DBNull.Value);
                    }
                }
                else
                {
                    ht.Add("MA_CTMT", DBNull.Value);
                }
                ht.Add("MA_DTPN", row.Cells["MA_DTPN"].Value.ToString().Trim());
                ht.Add("MA_DTTH", row.Cells["MA_DTTH"].Value.ToString().Trim());
                ht.Add("MA_LQ2", row.Cells["MA_LQ2"].Value.ToString().Trim());
                // SO_TIEN collects the sum of every month value added below, so the stored total
                // always matches the THANG_xx entries in this table.
                decimal SO_TIEN = 0;
                if (booIsShowMonth)
                {
                    #region Tinh theo thang
                    // Monthly mode reads THANG_12 down to THANG_01. Numbers under 10 get a leading
                    // zero, so i = 3 gives "THANG_03".
                    for (int i = 12; i > 0; i--)
                    {
                        string THANG = "THANG_";
                        THANG += (i < 10) ? "0" + i.ToString() : i.ToString();
                        decimal temp = decimal.Zero;
                        try
                        {
                            // A hidden or blank month cell counts as zero. Otherwise the text
                            // passes through CSupportMethod.removeSepaNumber before
                            // Convert.ToDecimal.
                            temp = (row.Cells[THANG].Visible && !row.Cells[THANG].Value.ToString().Trim().Equals("")) ? Convert.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells[THANG].Value.ToString().Trim())) : decimal.Zero;
                            //Neu combobox ly do dao chung tu duoc chon la loai ghi am thi may rac may cac gia tri tien tai cac cell THANG_xx phai la gia tri am
                            if ("3".Equals(cbbCTU_DT01__MA_LOAIDT.Text) && temp > decimal.Zero)
                            {
                                temp = decimal.MinusOne * temp;
                                // The negated amount is written back to the grid so the screen
                                // shows what is stored. A later save then finds a value that is
                                // not positive and leaves it as it is, so the sign is flipped only
                                // once.
                                row.Cells[THANG].Value = temp;
                            }
                        }
                        catch (Exception ex)
                        {
                            // If conversion fails, temp keeps its last value, zero in the
                            // conversion case. The finally block still adds it to SO_TIEN and to
                            // the table, so each THANG key is added exactly once per row.
                            WELTADOR.ExceptionHandler.Process(ex);
                        }
                        finally
                        {
                            SO_TIEN += temp;
                            ht.Add(THANG, temp);
                        }
                    }
                    #endregion
                }
                else
                {
                    #region Tinh theo quy
                    // Quarterly mode first zeroes every month except 1, 4, 7 and 10, both in the
                    // table and in the grid cells. This clears any monthly figures left over from
                    // monthly mode.
                    for (int i = 12; i > 0; i--)
                    {
                        string THANG = "THANG_";
                        THANG += (i < 10) ? "0" + i.ToString() : i.ToString();
                        if (i == 1 || i == 4 || i == 7 || i == 10)
                        {
                            continue;
                        }
                        ht.Add(THANG, 0);
                        row.Cells[THANG].Value = 0;
                    }
                    // This loop places each quarter's whole amount in the quarter's first month. i
                    // = 10 pairs with QUY_4 and THANG_10, i = 7 with QUY_3 and THANG_07, i = 4
                    // with QUY_2 and THANG_04, and i = 1 with QUY_1 and THANG_01. THANG2 counts
                    // down from 4 in step with i.
                    int THANG2 = 4;
                    for (int i = 10; i > 0; i = i - 3)
                    {
                        string QUY = "QUY_" + THANG2.ToString();
                        decimal temp = decimal.Zero;
                        string THANG = "THANG_";
                        THANG += (i < 10) ? "0" + i.ToString() : i.ToString();
                        try
                        {
                            temp = (row.Cells[QUY].Visible && !row.Cells[QUY].Value.ToString().Trim().Equals("")) ? Convert.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells[QUY].Value.ToString().Trim())) : decimal.Zero;
                            if ("3".Equals(cbbCTU_DT01__MA_LOAIDT.Text) && temp > decimal.Zero)
                            {
                                temp = decimal.MinusOne * temp;
                                row.Cells[QUY].Value = temp;
                            }
                        }
                        catch (Exception ex)
                        {
                            WELTADOR.ExceptionHandler.Process(ex);
                        }
                        finally
                        {
                            SO_TIEN += temp;
                            ht.Add(THANG, temp);
                        }
                        THANG2--;
                    }
                    #endregion
                }
                // Example: quarters of 100, 200, 0 and 50 give SO_TIEN = 350, held in THANG_01,
                // THANG_04 and THANG_10 (THANG_07 gets 0) with the other months at 0.
                ht.Add("SO_TIEN", SO_TIEN);
                ht.Add("FR_KEY", key);
                // A new PR_KEY is taken when the row has none or when the form is copying, which
                // gives copied lines fresh keys. The key is written back to the cell, so a later
                // save of the same grid finds a key and updates the row instead of inserting it
                // again. An existing key is not put into the table; update() uses it only in the
                // WHERE clause.
                if (row.Cells["PR_KEY"].Value.ToString().Equals("") || action == Action.Copy)
                {
                    int next_key = getNextPrKey("CTU_DT02");
                    ht.Add("PR_KEY", next_key);
                    row.Cells["PR_KEY"].Value = next_key;
                }
                // This is called last so it sees every entry added above, including the zero month
                // values and the new PR_KEY.
                IFS2008_Util.CSupportMethod.changeEmptyValueToDBNull(ht);
                return ht;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                // An empty Hashtable is returned on failure, so callers receive a table in either
                // case.
                return new Hashtable();
            }
        }
        /// <summary>
        /// Hàm kiểm tra tính hợp lệ của dữ liệu
        /// </summary>
        private bool checkData()
        {
            // Checks the header first and then every filled detail row, stopping at the first
            // problem. On a problem it shows a dialog, moves focus to the offending control or
            // cell, and returns false. An exception also returns false, which blocks the save.
            try
            {
                // The SO_CTGS number is checked only when its panel is shown and the text is not
                // empty, and it must match a row of GetDM_CTGS(). Single quotes are doubled for
                // the DataTable.Select filter, so A'1 becomes 'A''1'.
                if (pnlCTGS.Visible && txtCTU_DT01__SO_CTGS.Text.Trim().Length > 0 && GetDM_CTGS().Select("SO_CTGS = '" + txtCTU_DT01__SO_CTGS.Text.Replace("'", "''") + "'").Length == 0)
                {
                    alert.showDialog("Số CTGS chưa đúng.", alertStyle.Warning);
                    txtCTU_DT01__SO_CTGS.Focus();
                    return false;
                }

                // An invalid date returns false by setting the control's isShowAlert flag rather
                // than showing a dialog here. An empty date is caught next with its own message.
                if (!CSupportMethod.checkDateValiedate(dtbCTU_DT01__NGAY_CTU))
                {
                    dtbCTU_DT01__NGAY_CTU.isShowAlert = true;
                    return false;
                }
                bool valid = true;
                string strAlert = "";
                if (dtbCTU_DT01__NGAY_CTU.isTextNull)
                {
                    strAlert = "Trường \"" + lblCTU_DT01__NGAY_CTU.Text + "\" không được nhập thiếu.";
                    valid = false;
                }
                if (!valid)
                {
                    alert.showDialog(strAlert, alertStyle.Warning);
                    dtbCTU_DT01__NGAY_CTU.Focus();
                    return false;
                }

                // Every visible combo in arrlstCbbs must be non-empty and have IsValidated set.
                // The message label is found by replacing the first three characters of the
                // combo's name with "lbl", so a combo named "cbbX" looks up "lblX" in grbDetail.
                foreach (IFS2008_cbbListview_Label item in arrlstCbbs)
                {
                    if (item.Visible)
                    {
                        if (item.Text.Trim().Equals(""))
                        {
                            alert.showDialog("Trường \"" + ((IFS2008_Label)grbDetail.Controls["lbl" + item.Name.Substring(3, item.Name.Length - 3)]).Text + "\" không được nhập thiếu.", alertStyle.Warning);
                            item.Focus();
                            return false;
                        }
                        if (!item.IsValidated)
                        {
                            alert.showDialog(string.Format("Trường \"{0}\" dữ liệu chưa tồn tại.", ((IFS2008_Label)grbDetail.Controls["lbl" + item.Name.Substring(3, item.Name.Length - 3)]).Text), alertStyle.Warning);
                            item.Focus();
                            return false;
                        }
                    }
                }

                // index counts filled detail rows, and zero of them blocks the save. found and
                // message are shared across rows, but they change only right before a return, so a
                // later row never sees a changed value.
                int index = 0;
                bool found = true;
                string message = "Trường \"{0}\" không được nhập thiếu.";
                // The same column list is used by insert, update and RemoveRowsEmpty, so the rows
                // checked here are exactly the rows that will be saved.
                ArrayList arrlstColIndex = getArrColNotSearch();
                foreach (DataGridViewRow row in dgrDetail.Rows)
                {
                    // The footer row at intFootRowIndex is never validated or saved.
                    if ((row.Index != dgrDetail.intFootRowIndex))
                    {
                        if (IFS2008_Util.CSupportMethod.checkRowHasData(row, arrlstColIndex))
                        {
                            index++;
                            // The account column is always required. Project, work item and CTMT
                            // are required only when the cell is both visible and editable, which
                            // matches how addDataToHashTableCtu_dt02 decides whether to store
                            // them.
                            if (row.Cells["MA_TK"].Value.ToString().Trim().Equals(""))
                            {
                                alert.showDialog(string.Format(message, dgrDetail.Columns["MA_TK"].HeaderText), alertStyle.Info);
                                dgrDetail.selectNextCell(row.Cells["MA_TK"].ColumnIndex, row.Index);
                                return false;
                            }

                            if (row.Cells["MA_DUAN"].Visible && !row.Cells["MA_DUAN"].ReadOnly && row.Cells["MA_DUAN"].Value.ToString().Trim().Equals(""))
                            {
                                alert.showDialog(string.Format(message, dgrDetail.Columns["MA_DUAN"].HeaderText), alertStyle.Info);
                                dgrDetail.selectNextCell(row.Cells["MA_DUAN"].ColumnIndex, row.Index);
                                return false;
                            }

                            if (row.Cells["MA_HMCT"].Visible && !row.Cells["MA_HMCT"].ReadOnly && row.Cells["MA_HMCT"].Value.ToString().Trim().Equals(""))
                            {
                                alert.showDialog(string.Format(message, dgrDetail.Columns["MA_HMCT"].HeaderText), alertStyle.Info);
                                dgrDetail.selectNextCell(row.Cells["MA_HMCT"].ColumnIndex, row.Index);
                                return false;
                            }

                            if (row.Cells["MA_CTMT"].Visible && !row.Cells["MA_CTMT"].ReadOnly && row.Cells["MA_CTMT"].Value.ToString().Trim().Equals(""))
                            {
                                alert.showDialog(string.Format(message, dgrDetail.Columns["MA_CTMT"].HeaderText), alertStyle.Info);
                                dgrDetail.selectNextCell(row.Cells["MA_CTMT"].ColumnIndex, row.Index);
                                return false;
                            }

                            // In group-only mode, MA_NTN must be present and unique among the
                            // filled rows. Each row scans only the rows after it, which still
                            // catches every duplicate pair because the earlier row of the pair
                            // finds the later one.
                            if (!rbChuongLoaiKhoan.Checked)
                            {
                                if (rbNhom.Checked)
                                {
                                    if (row.Cells["MA_NTN"].Value != null)
                                    {
                                        if (row.Cells["MA_NTN"].Value.ToString().Trim().Equals(""))
                                        {
                                            found = false;
                                        }
                                    }
                                    else
                                    {
                                        found = false;
                                    }
                                    if (found)
                                    {
                                        int temp = 0;
                                        for (int i = row.Index + 1; i < dgrDetail.Rows.Count; i++)
                                        {
                                            if (IFS2008_Util.CSupportMethod.checkRowHasData(dgrDetail.Rows[i], arrlstColIndex))
                                            {
                                                if (IFS2008_Util.CSupportMethod.ColumnEqual(row.Cells["MA_NTN"].Value, dgrDetail.Rows[i].Cells["MA_NTN"].Value))
                                                {
                                                    temp++;
                                                    break;
                                                }
                                            }
                                        }
                                        if (temp > 0)
                                        {
                                            found = false;
                                            message = "Trường \"{0}\" không được nhập trùng.";
                                        }
                                    }
                                    if (!found)
                                    {
                                        alert.showDialog(string.Format(message, dgrDetail.Columns["MA_NTN"].HeaderText), alertStyle.Info);
                                        dgrDetail.selectNextCell(row.Cells["MA_NTN"].ColumnIndex, row.Index);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // With rbMuc checked, MA_KMCP is required and the pair of
                                    // MA_NTN and MA_KMCP must be unique. Rows (N1,K1) and (N1,K2)
                                    // pass, but two rows of (N1,K1) are rejected with focus on the
                                    // item column.
                                    if (row.Cells["MA_KMCP"].Value != null)
                                    {
                                        if (row.Cells["MA_KMCP"].Value.ToString().Trim().Equals(""))
                                        {
                                            found = false;
                                            message = "Trường \"Khoản mục\" không được nhập thiếu.";
                                        }
                                    }
                                    else
                                    {
                                        found = false;
                                        message = "Trường \"Khoản mục\" không được nhập thiếu.";
                                    }
                                    if (found)
                                    {
                                        int temp = 0;
                                        for (int i = row.Index + 1; i < dgrDetail.Rows.Count; i++)
                                        {
                                            if (IFS2008_Util.CSupportMethod.checkRowHasData(dgrDetail.Rows[i], arrlstColIndex))
                                            {
                                                if (IFS2008_Util.CSupportMethod.ColumnEqual(row.Cells["MA_NTN"].Value, dgrDetail.Rows[i].Cells["MA_NTN"].Value) && IFS2008_Util.CSupportMethod.ColumnEqual(row.Cells["MA_KMCP"].Value, dgrDetail.Rows[i].Cells["MA_KMCP"].Value))
                                                {
                                                    temp++;
                                                    break;
                                                }
                                            }
                                        }
                                        if (temp > 0)
                                        {
                                            found = false;
                                            message = "Dự toán không được phép trùng cả trường \"Nhóm\" và trường \"Khoản mục\".";
                                        }
                                    }
                                    if (!found)
                                    {
                                        alert.showDialog(message, alertStyle.Warning);
                                        dgrDetail.selectNextCell(row.Cells["MA_KMCP"].ColumnIndex, row.Index);
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // In chương/loại khoản mode, both codes are required when
                                // checkSuDungCKL() is on. The department is checked only when that
                                // switch is off and checkSuDungPBAN() is on.
                                if (checkSuDungCKL())
                                {
                                    if ("".Equals(row.Cells["MA_CHUONG"].Value.ToString().Trim()))
                                    {
                                        alert.showDialog(string.Format(message, "Chương"), alertStyle.Info);
                                        dgrDetail.selectNextCell(row.Cells["MA_CHUONG"].ColumnIndex, row.Index);
                                        return false;
                                    }
                                    if ("".Equals(row.Cells["MA_LOAIKHOAN"].Value.ToString().Trim()))
                                    {
                                        alert.showDialog(string.Format(message, "Loại khoản"), alertStyle.Info);
                                        dgrDetail.selectNextCell(row.Cells["MA_LOAIKHOAN"].ColumnIndex, row.Index);
                                        return false;
                                    }
                                }
                                else if (checkSuDungPBAN())
                                {
                                    if ("".Equals(row.Cells["MA_PBAN"].Value.ToString().Trim()))
                                    {
                                        alert.showDialog(string.Format(message, "Phòng ban"), alertStyle.Info);
                                        dgrDetail.selectNextCell(row.Cells["MA_PBAN"].ColumnIndex, row.Index);
                                        return false;
                                    }
                                }
                            }
                            // A filled row with no amount is refused, and focus goes to QUY_1
                            // whichever of monthly or quarterly mode is shown.
                            if (checkKhongNhapTien(row))
                            {
                                alert.showDialog("Bạn không thể nhập 1 dự toán chi tiết mà số tiền là 0.", alertStyle.Info);
                                dgrDetail.selectNextCell(row.Cells["QUY_1"].ColumnIndex, row.Index);
                                return false;
                            }
                        }
                    }
                }
                if (index == 0)
                {
                    alert.showDialog("Dự toán này không dược phép lưu nếu không có bản ghi chi tiết.", alertStyle.Warning);
                    btnAdd.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return false;
            }
        }
        /// <summary>
        /// Hàm insert dữ liệu
        /// </summary>
        private bool insert()
        {
            // Opens the connection if needed and starts the shared transaction. It then inserts
            // the header under a new CTU_DT01 key and inserts each filled detail row with that key
            // as FR_KEY. The first failed detail insert stops the loop and rolls the transaction
            // back. On commit, the form returns to normal state and a matching row is added to the
            // left list.
            bool success = false;
            if (m_updateData.m_dbConn.State != ConnectionState.Open)
            {
                m_updateData.m_dbConn.Open();
            }
            transaction = m_updateData.m_dbConn.BeginTransaction();
            try
            {
                // The header key is taken before the header Hashtable is built because the same
                // value becomes strKey and the FR_KEY of every detail row.
                int currentKey = getNextPrKey("CTU_DT01");
                Hashtable hashTableToInsert_dt01 = addDataToHashTableCtu_dt01(currentKey);

                success = m_updateData.Insert("CTU_DT01", hashTableToInsert_dt01, ref transaction, ref m_updateData.m_dbConn);
                if (success)
                {
                    strKey = currentKey.ToString();
                    // The log entry is written as soon as the header insert succeeds, before the
                    // detail rows are inserted.
                    IFS2008_Util.CSupportMethod.insertToLOG(Text, strKey, EventsForLog.Insert);
                    ArrayList arrlstColIndex = getArrColNotSearch();

                    // Detail rows are inserted in grid order. Each row's new PR_KEY is taken
                    // inside addDataToHashTableCtu_dt02 and written back to the grid.
                    foreach (DataGridViewRow row in dgrDetail.Rows)
                    {
                        if ((row.Index != dgrDetail.intFootRowIndex))
                        {
                            if (IFS2008_Util.CSupportMethod.checkRowHasData(row, arrlstColIndex))
                            {
                                hashTableToInsert_dt01 = addDataToHashTableCtu_dt02(currentKey, row);
                                success = m_updateData.Insert("CTU_DT02", hashTableToInsert_dt01, ref transaction, ref m_updateData.m_dbConn);
                                if (!success)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (success)
                    {
                        transaction.Commit();
                        IFS2008_Controls.alert.showDialog("Thêm mới thành công", alertStyle.Information);
                        normalState();
                        string key = currentKey.ToString();
                        // The new left-list row is filled by position: column 0 gets the voucher
                        // number, 2 the total label text, 3 the key and 4 the current user, with
                        // NGAY_CTU set by name. This depends on the column order of the left
                        // grid's DataTable.
                        DataTable dtLeft = dgrLeft.DataSource as DataTable;

                        DataRow newRow = dtLeft.NewRow();
                        newRow[0] = txtCTU_DT01__SO_CTU.Text.Trim();

                        if (!dtbCTU_DT01__NGAY_CTU.isTextNull)
                        {
                            newRow["NGAY_CTU"] = dtbCTU_DT01__NGAY_CTU.Date_DatabaseType;
                        }
                        else
                        {
                            newRow["NGAY_CTU"] = DBNull.Value;
                        }

                        newRow[2] = lblKetQuaTongCong.Text;
                        newRow[3] = key;
                        newRow[4] = IFS2008_Controls.frmParent.m_strUser;

                        dtLeft.Rows.Add(newRow);
                        dgrLeft.Refresh();
                        if (!booHandleDgrLeft)
                        {
                            foreach (DataGridViewRow temp in dgrLeft.Rows)
                            {
                                // Finds the row just added by its key, selects it and reloads the
                                // form from the database through loadDataToControl.
                                if (dgrLeft["PR_KEY", temp.Index].Value.ToString().Equals(key))
                                {
                                    booHandleDgrLeft = false;
                                    dgrLeft.selectNextCell(0, temp.Index);
                                    dgrLeft.CurrentRow.Selected = true;
                                    loadDataToControl(key);
                                    strKey = key;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        alert.showDialog("Thêm mới thất bại", alertStyle.Info);
                        transaction.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception leads to a rollback and a false result, and the finally block
                // closes the connection either way.
                success = false;
                WELTADOR.ExceptionHandler.Process(ex);
                transaction.Rollback();
            }
            finally
            {
                if (m_updateData.m_dbConn.State != ConnectionState.Closed)
                {
                    m_updateData.m_dbConn.Close();
                }
            }
            return success;
        }
        /// <summary>
        /// Hàm update dữ liệu
        /// </summary>
        private bool update(bool saveOnChange)
        {
            // Updates the header whose PR_KEY is strKey and then applies each detail row: a filled
            // row without a key is inserted, a filled row with a key is updated, and an empty row
            // that still has a key is deleted. All of this runs on the shared transaction and
            // connection, and the first failure stops the loop and rolls back.
            bool success = false;
            try
            {
                Hashtable hashTableToInsert_dt01 = addDataToHashTableCtu_dt01(Convert.ToInt32(strKey));

                // The WHERE clause is built from strKey, the same value used as FR_KEY for the
                // detail rows.
                success = m_updateData.Update("CTU_DT01", hashTableToInsert_dt01, string.Format("\"PR_KEY\" = {0}", strKey), ref m_updateData.m_dbConn, ref transaction);
                if (success)
                {
                    IFS2008_Util.CSupportMethod.insertToLOG(Text, strKey, EventsForLog.Update);
                    foreach (DataGridViewRow row in dgrDetail.Rows)
                    {
                        if (row.Index != dgrDetail.intFootRowIndex)
                        {
                            ArrayList arrlstColIndex = getArrColNotSearch();
                            if (IFS2008_Util.CSupportMethod.checkRowHasData(row, arrlstColIndex))
                            {
                                // The key must be read before addDataToHashTableCtu_dt02 runs,
                                // because that call writes a new PR_KEY into a blank cell. Reading
                                // it afterwards would send new lines to Update instead of Insert.
                                string key = row.Cells["PR_KEY"].Value.ToString();
                                hashTableToInsert_dt01 = addDataToHashTableCtu_dt02(Convert.ToInt32(strKey), row);
                                if (key.Equals(""))
                                {
                                    success = m_updateData.Insert("CTU_DT02", hashTableToInsert_dt01, ref transaction, ref m_updateData.m_dbConn);
                                }
                                else
                                {
                                    success = m_updateData.Update("CTU_DT02", hashTableToInsert_dt01, string.Format("\"PR_KEY\" = {0}", key), ref m_updateData.m_dbConn, ref transaction);
                                }
                                if (!success)
                                {
                                    break;
                                }
                            }
                            else if (!row.Cells["PR_KEY"].Value.ToString().Equals(""))
                            {
                                // A saved line the user emptied is deleted in this transaction.
                                success = m_updateData.Delete("CTU_DT02", string.Format("\"PR_KEY\" = {0}", row.Cells["PR_KEY"].Value), m_updateData.m_dbConn, ref transaction);
                                if (!success)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (success)
                    {
                        // After the commit, only the matching left-list row's SO_CTU, NGAY_CTU and
                        // TONGCONG cells are changed in memory. The left list is not reloaded.
                        transaction.Commit();
                        IFS2008_Controls.alert.showDialog("Cập nhật thành công", alertStyle.Information);
                        normalState();
                        foreach (DataGridViewRow temp in dgrLeft.Rows)
                        {
                            if (dgrLeft["PR_KEY", temp.Index].Value.ToString().Equals(strKey))
                            {
                                temp.Cells["SO_CTU"].Value = txtCTU_DT01__SO_CTU.Text;

                                if (!dtbCTU_DT01__NGAY_CTU.isTextNull)
                                {
                                    temp.Cells["NGAY_CTU"].Value = dtbCTU_DT01__NGAY_CTU.Date_DatabaseType;
                                }
                                else
                                {
                                    temp.Cells["NGAY_CTU"].Value = DBNull.Value;
                                }

                                temp.Cells["TONGCONG"].Value = lblKetQuaTongCong.Text.Trim();
                                break;
                            }
                        }
                    }
                    else
                    {
                        alert.showDialog("Cập nhật thất bại", alertStyle.Info);
                        transaction.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception rolls back the shared transaction. The connection is closed in the
                // finally block either way.
                WELTADOR.ExceptionHandler.Process(ex);
                transaction.Rollback();
            }
            finally
            {
                if (m_updateData.m_dbConn.State != ConnectionState.Closed)
                {
                    m_updateData.m_dbConn.Close();
                }
            }
            return success;
        }
        /// <summary>
        /// Hàm Remove các dòng trống
        /// </summary>
        private void RemoveRowsEmpty(ArrayList arrlstColIndex)
        {
            // Removes detail rows with no data from the grid's DataTable, walking backwards so
            // that RemoveAt does not shift rows still to be visited. dt.Rows is indexed by the
            // grid's row index, so grid rows and table rows are assumed to line up. In Edit mode,
            // each removed row that has a key also gets a CTU_DT02 delete on the shared
            // transaction. Exceptions are reported, and rows already removed stay removed.
            try
            {
                DataTable dt = (DataTable)dgrDetail.DataSource;
                for (int i = dgrDetail.RowCount - 1; i >= 0; i--)
                {
                    if (!IFS2008_Util.CSupportMethod.checkRowHasData(dt.Rows[i], arrlstColIndex))
                    {
                        if (action == Action.Edit)
                        {
                            if (dt.Rows[i]["PR_KEY"] != DBNull.Value || !"".Equals(dt.Rows[i]["PR_KEY"].ToString()))
                            {
                                m_updateData.Delete("CTU_DT02", string.Format("\"PR_KEY\" = {0}", dt.Rows[i]["PR_KEY"].ToString()), m_updateData.m_dbConn, ref transaction);
                            }
                        }
                        dt.Rows.RemoveAt(i);
                    }
                }
                dgrDetail.Refresh();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Hàm xử lý insert hoặc update dữ liệu
        /// </summary>
        private bool save(bool saveOnchange)
        {
            // enableCellByMA_TK and dgrDetail.endEdit run before checkData, so validation and the
            // Hashtables read the grid as these calls leave it.
            bool success = false;
            try
            {
                enableCellByMA_TK();
                dgrDetail.endEdit();

                success = checkData();
                if (success)
                {
                    // Action.None saves nothing, but success is still true from checkData, so the
                    // cleanup below runs. Every action other than None and Edit, including Copy,
                    // takes the insert path.
                    switch (action)
                    {
                        case Action.None:
                            break;
                        case Action.Edit:
                            success = update(saveOnchange);
                            break;
                        default:
                            success = insert();
                            break;
                    }
                }
                if (success)
                {
                    // The empty-row cleanup runs only after a successful save. A right-arrow key
                    // press and release is then sent through the Win32 keybd_event call while
                    // tbMain has focus.
                    ArrayList arrlstColIndex = getArrColNotSearch();
                    RemoveRowsEmpty(arrlstColIndex);
                    tbMain.Focus();
                    keybd_event(VK_RIGHT, 0, 0, UIntPtr.Zero);
                    keybd_event(VK_RIGHT, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
                }
                return success;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return success;
            }
        }
        /// <summary>
        /// Lay danh sách các cột không tính hay kiểm tra dữ liệu
        /// </summary>
        private ArrayList getArrColNotSearch()
        {
            // Collects the grid indexes of the detail code and key columns for the row-has-data
            // test. If a named column is missing, the exception is reported and the list is
            // returned holding only the indexes added before it.
            ArrayList arrlstColIndex = new ArrayList();
            try
            {
                arrlstColIndex.Add(dgrDetail.Columns["MA_CTMT"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_DTPN"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_DTTH"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_LQ2"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_TK"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_NTN"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_KMCP"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_DUAN"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_HMCT"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["PR_KEY"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["FR_KEY"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_CHUONG"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_LOAIKHOAN"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_PBAN"].Index);
                arrlstColIndex.Add(dgrDetail.Columns["MA_NVON"].Index);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            return arrlstColIndex;
        }
        /// <summary>
        /// Ham xoa du lieu 
        /// </summary>
        private bool deleteData()
        {
            // Needs a selected cell in the left list and a Yes answer to the confirmation. It then
            // deletes the CTU_DT01 row whose PR_KEY is in the current left-list row. This Delete
            // call uses no transaction. On success, the form is cleared and the delete is logged,
            // with strKey left holding the deleted key.
            bool success = false;
            try
            {
                success = dgrLeft.SelectedCells.Count > 0 ? true : false;
                if (success)
                {
                    // The row is taken from CurrentRow rather than from the selected cells, so the
                    // deleted voucher is the one under the current cell.
                    DataGridViewRow currentRow = dgrLeft.Rows[dgrLeft.CurrentRow.Index];

                    success = alert.showDialog("Bạn có muốn xóa dự toán này không?", alertStyle.Question) == DialogResult.Yes ? true : false;

                    if (success)
                    {
                        strKey = currentRow.Cells["PR_KEY"].Value.ToString();

                        success = m_updateData.Delete("CTU_DT01", "\"PR_KEY\" = " + strKey);
                        if (success)
                        {
                            clearAll();
                            IFS2008_Util.CSupportMethod.insertToLOG(Text, strKey, EventsForLog.Delete);
                        }
                    }
                }
                return success;
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
                return success;
            }
        }
        #endregion
    }
}
