/*
 * Handles the toolbar of a form that keeps opening-balance rows of the SODU_DKY table in the grid
 * dgrNhapSoDu. The handlers cover save, add, copy, edit, cancel, delete, export to Excel and
 * import from Excel. Add, Copy and Edit set m_TypyToolbarClick and lock the grid and the filter
 * combo; Save reads that mode to choose an insert or an update, and Save or Cancel resets it to
 * Default and unlocks them. Import runs NewTask on a worker thread while a modal waiting form
 * blocks the click handler, and the blImport and tbOlde fields carry the outcome back. The grid's
 * data table ends with a total row whose UNIQUEID is -12, appended by addRowTong.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using System.Data.SqlClient;
using System.Collections;
using System.Threading;
using Npgsql;
using CrystalDecisions.CrystalReports.Engine;
using Hashtable = System.Collections.Hashtable;

namespace KETOAN
{
    public partial class frmsodu : frmCNCT_KT_Parent
    {
        #region Sự kiện của chương trình.

        #region sự kiện lưu bản ghi
        /// <summary>
        /// Saves the form either as a new row (Add or copy mode) or as a change to the current grid
        /// row (Update mode); in any other mode only the validation runs and nothing is written.
        /// </summary>
        void tbmain_tbbtnSave_Click(object sender, EventArgs e)
        {
            // Form-level checks run first; a failure stops the save before any database check.
            if (!Validata()) return;

            #region Kiểm tra ràng buộc khóa ngoại khi sửa , xoa, them
            string strErMsg;
            // clRowName pairs each checked column of SODU_DKY with its label caption, and
            // hsRowValue pairs the same column with its input control, so both lists must use the
            // same keys.
            IFS2008_Util.CValidataField validataField = new IFS2008_Util.CValidataField();
            IFS2008_Util.CustomList clRowName = new IFS2008_Util.CustomList();
            clRowName.Add("CO_DKY", lbDC.Text);
            clRowName.Add("CO_DKY_NTE", lbDCNT.Text);
            clRowName.Add("LKPS_CO", lbLKPSCo.Text);
            clRowName.Add("LKPSCKD", lbLKPSCoKD.Text);

            clRowName.Add("NO_DKY", lbDN.Text);
            clRowName.Add("NO_DKY_NTE", lbDNNT.Text);
            clRowName.Add("LKPS_NO", lbLKPSNo.Text);
            clRowName.Add("LKPSNKD", lbLKPSNoKD.Text);

            clRowName.Add("TYGIA_HT", lbTGia.Text);



            Hashtable hsRowValue = new Hashtable();
            hsRowValue.Add("CO_DKY", txtDC);
            hsRowValue.Add("CO_DKY_NTE", txtDCNT);
            hsRowValue.Add("LKPS_CO", txtLKPSCo);
            hsRowValue.Add("LKPSCKD", txtLKPSCKD);

            hsRowValue.Add("NO_DKY", txtDN);
            hsRowValue.Add("NO_DKY_NTE", txtDNNT);
            hsRowValue.Add("LKPS_NO", txtLKPSNo);
            hsRowValue.Add("LKPSNKD", txtLKPSNKD);
            hsRowValue.Add("TYGIA_HT", txtTGia);


            // A non-empty message from the column check aborts the save after it is shown; an
            // empty string means every listed field passed.
            strErMsg = validataField.ValidataField(IFS2008_Controls.frmParent.m_strCon, "SODU_DKY", clRowName, hsRowValue);
            if (strErMsg != "")
            {
                IFS2008_Controls.alert.showDialog(strErMsg, IFS2008_Controls.alertStyle.alert);
                return;
            }
            #endregion

            if (m_TypyToolbarClick == TypyToolbarClick.Add || m_TypyToolbarClick == TypyToolbarClick.copy)
            {
                // The key is obtained before the insert and stored in strCrrentID only when the
                // insert reports success.
                int newkey = GetNewKey();
                Hashtable hash = GetHastableUpdateData();
                try
                {
                    hash.Add("UNIQUEID", newkey);
                    if (m_updateData.Insert("SODU_DKY", hash))
                    {
                        strCrrentID = newkey.ToString();
                        IFS2008_Controls.alert.showDialog("Thêm mới thành công !", IFS2008_Controls.alertStyle.infomation);
                        // The logged amount is the credit opening balance when it is above zero,
                        // otherwise the debit one; for example txtDC 0 and txtDN 500 log 500.
                        IFS2008_Util.CSupportMethod.insertToLOG(Text, IFS2008_Util.EventsForLog.insertToDatabase, cbTaiKhoan.Text, "", System.DateTime.Now, ((double.Parse(txtDC.Value.ToString()) > 0) ? double.Parse(txtDC.Value.ToString()) : double.Parse(txtDN.Value.ToString())));
                        // The steps after a successful insert return the form to browse mode: they
                        // refresh the new row, clear the dirty and error flags, recompute totals
                        // and re-enable the toolbar, the grid and the filter combo.
                        dgrNhapSoDu.option = false;
                        this.m_TypyToolbarClick = TypyToolbarClick.Default;
                        RefeshRowAfterAddNew();
                        blMustSave = false;
                        blErr = false;
                        GetTotalValue(dgrNhapSoDu.Rows.Count);
                        EnabelCbbAndText();
                        SetFocustbbtAdd();
                        EnabelToolBar();
                        EnabelGridAndComboLoc(true);
                    }
                }
                catch (Exception ex)
                {
                    IFS2008_Controls.alert.showDialog("Không thể cập nhật bản dữ liệu" + Environment.NewLine + ex.Message, IFS2008_Controls.alertStyle.alert);
                    System.Console.Out.WriteLine(ex.Message);
                }
            }
            else if (m_TypyToolbarClick == TypyToolbarClick.Update)
            {
                // The row to update is taken from m_iCurrentIndex, not from the grid's current
                // row, because the grid is disabled while editing.
                string strUniqueID = dgrNhapSoDu.Rows[m_iCurrentIndex].Cells["UNIQUEID"].Value.ToString();
                Hashtable hash = GetHastableUpdateData();
                try
                {
                    // USER_NAME is dropped from the values, so the update is sent without it.
                    hash.Remove("USER_NAME");
                    if (m_updateData.Update("SODU_DKY", hash, " \"UNIQUEID\" = '" + strUniqueID + "' "))
                    {
                        IFS2008_Controls.alert.showDialog("Cập nhật thành công !", IFS2008_Controls.alertStyle.infomation);
                        IFS2008_Util.CSupportMethod.insertToLOG(Text, IFS2008_Util.EventsForLog.updatetoDatabase, cbTaiKhoan.Text, "", System.DateTime.Now, ((double.Parse(txtDC.Value.ToString()) > 0) ? double.Parse(txtDC.Value.ToString()) : double.Parse(txtDN.Value.ToString())));
                        dgrNhapSoDu.option = false;
                        this.m_TypyToolbarClick = TypyToolbarClick.Default;
                        RefeshRowAfterEdit();
                        blMustSave = false;
                        blErr = false;
                        GetTotalValue(dgrNhapSoDu.Rows.Count);
                        EnabelCbbAndText();
                        SetFocustbbtAdd();
                        EnabelToolBar();
                        EnabelGridAndComboLoc(true);
                        // When the filter combo names an account other than the one just saved,
                        // the filter is applied again so the grid still shows only that account.
                        if (cbTKLoc.Text.Trim() != "" && cbTKLoc.Text.Trim() != "Tất cả" && cbTKLoc.Text.Trim() != cbTaiKhoan.Text.Trim())
                        {
                            setVisibleRow(cbTKLoc.Text.Trim());
                        }


                    }
                }
                catch (Exception ex)
                {
                    // Insert and update errors are reported and written to the console; the form
                    // stays in its edit mode so the user can correct and save again.
                    IFS2008_Controls.alert.showDialog("Không thể cập nhật bản dữ liệu" + Environment.NewLine + ex.Message, IFS2008_Controls.alertStyle.alert);
                    System.Console.Out.WriteLine(ex.Message);
                }
            }
        }
        #endregion
        #region sự kiện thêm mới bản ghi
        /// <summary>
        /// Starts a new entry: it clears the adjustment box, resets the filter to "Tất cả",
        /// switches to Add mode and binds the inputs with the total-row marker -12, then locks the
        /// grid and filter until Save or Cancel.
        /// </summary>
        void tbmain_tbbtnAdd_Click(object sender, EventArgs e)
        {
            blErr = false;
            chkDieuChinhSD.Checked = false;
            cbTKLoc.Text = "Tất cả";
            m_TypyToolbarClick = TypyToolbarClick.Add;
            BindingText(-12);

            cbTaiKhoan.Focus();
            cbCoNTOrNot.Checked = false;
            EnabelToolBar();
            EnabelCbbAndText();
            cbTaiKhoan.Focus();
            EnabelGridAndComboLoc(false);

        }
        #endregion
        #region sự kiện bỏ qua sửa hoac thêm mới
        /// <summary>
        /// Leaves Add, copy or Edit mode without saving, rebinding the inputs from the grid's
        /// current row, or from m_iCurrentIndex when the grid has no current row.
        /// </summary>
        void tbmain_tbbtnCancel_Click(object sender, System.EventArgs e)
        {
            blErr = false;
            m_TypyToolbarClick = TypyToolbarClick.Default;
            if (dgrNhapSoDu.CurrentRow != null && dgrNhapSoDu.CurrentRow.Index != -1)
            {
                BindingText(((DataGridView)dgrNhapSoDu).CurrentRow.Index);
            }
            else
            {
                BindingText(this.m_iCurrentIndex);
            }
            OrderAndShowControl();
            EnabelToolBar();
            EnabelCbbAndText();
            EnabelGridAndComboLoc(true);
   
        }

        /// <summary>
        /// Hàm chung
        /// </summary>
        /// <param name="Value"></param>
        void EnabelGridAndComboLoc(bool Value)
        {
            // The same flag drives both controls: false while a row is being entered or edited,
            // true again after Save, Cancel or a successful save.
            dgrNhapSoDu.Enabled = Value;
            cbTKLoc.Enabled = Value;
     
        }
        #endregion
        #region sự kiện copy tạo mới bản ghi
        /// <summary>
        /// Enters copy mode without rebinding, so the values already shown are kept and Save
        /// inserts them under a new key.
        /// </summary>
        void tbmain_tbbtnCopy_Click(object sender, System.EventArgs e)
        {
            m_TypyToolbarClick = TypyToolbarClick.copy;
            EnabelToolBar();
            EnabelCbbAndText();
            cbTaiKhoan.Focus();
            blErr = false;
            EnabelGridAndComboLoc(false);
        }
        #endregion
        #region sự kiện xóa bản ghi hiện hàng!
        /// <summary>
        /// Deletes every selected row that is not approved, after one confirmation, and then
        /// removes the same rows from the bound table so the grid updates without a reload.
        /// </summary>
        void tbmain_tbbtnDel_Click(object sender, System.EventArgs e)
        {
            if (!ShowMessageErroNotEdit())
                return;

            string strUniqueID = "";
            Hashtable hsNumUniqueID = new Hashtable();
            Hashtable hsUpdatedData = new Hashtable();
            // Rows whose DA_DUYET is null or false are collected; approved rows are skipped
            // silently. The hashtable drops duplicates, and strUniqueID becomes a quoted list such
            // as '5','7' for the IN clause.
            foreach (DataGridViewRow ir in dgrNhapSoDu.SelectedRows)
            {
                if (ir.Cells["DA_DUYET"].Value == DBNull.Value || (bool)ir.Cells["DA_DUYET"].Value == false)
                {
                    if (!hsNumUniqueID.Contains(ir.Cells["UNIQUEID"].Value.ToString()))
                    {
                        hsNumUniqueID.Add(ir.Cells["UNIQUEID"].Value.ToString(), ir.Cells["UNIQUEID"].Value.ToString());
                        strUniqueID += strUniqueID == "" ? "'" + ir.Cells["UNIQUEID"].Value.ToString() + "'" : ",'" + ir.Cells["UNIQUEID"].Value.ToString() + "'";
                    }
                }
            }
            // An empty list means that every selected row was approved, so only the warning is
            // shown and the inputs are rebound.
            if (strUniqueID == "")
            {
                IFS2008_Controls.alert.showDialog("Bản ghi này đã duyện nên không thể sửa hoặc xóa !", IFS2008_Controls.alertStyle.warning);
                if (dgrNhapSoDu.CurrentCell != null)
                    BindingText(dgrNhapSoDu.CurrentCell.RowIndex);
                return;
            }
            string strXoa = "Bạn muốn xóa bỏ bản ghi này ?";
            string strXoaMutilZoom = "Bạn muốn xóa bỏ những bản ghi này ?";
            // The plural confirmation text is chosen when more than one distinct row will be
            // deleted.
            if ((int)DialogResult.Yes == (int)IFS2008_Controls.alert.showDialog((hsNumUniqueID.Count > 1) ? strXoaMutilZoom : strXoa, IFS2008_Controls.alertStyle.confirm))
            {
                // blImport is held true while rows are taken out of the bound table and is reset
                // on each exit path.
                this.blImport = true;
                try
                {
                    m_updateData.Delete("SODU_DKY", "\"UNIQUEID\" IN (" + strUniqueID + ")");
                    IFS2008_Controls.alert.showDialog("Xóa thành công !", IFS2008_Controls.alertStyle.infomation);

                    DataTable tbRemove = dgrNhapSoDu.DataSource as DataTable;
                    // The total row's key -12 is removed from the set so the local total row is
                    // never taken out of the table.
                    if (hsNumUniqueID.Contains("-12"))
                    {
                        hsNumUniqueID.Remove("-12");
                    }
                    foreach (string key in hsNumUniqueID.Keys)
                    {
                        // The table is scanned from the end, and the first row matching the key is
                        // removed.
                        for (int i = tbRemove.Rows.Count - 1; i >= 0; i--)
                        {
                            if (tbRemove.Rows[i]["UNIQUEID"].ToString() == hsNumUniqueID[key].ToString())
                            {
                                tbRemove.Rows.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }

                    this.blImport = false;

                    // A filter other than the first combo entry is applied again after the
                    // removal.
                    if (cbTKLoc.SelectedIndex != 0)
                    {
                        setVisibleRow(cbTKLoc.Text);
                    }




                    dgrNhapSoDu.Focus();
                    // A count of one or less means at most the total row is left, so the inputs
                    // are bound to the marker -12 and the total row is restyled if it is the first
                    // visible row.
                    if (dgrNhapSoDu.Rows.Count <= 1)
                    {
                        BindingText(-12);
                        // Totals are computed over Rows.Count - 1 rows, which leaves out the
                        // trailing total row.
                        GetTotalValue(dgrNhapSoDu.Rows.Count - 1);

                        int iCurrentRow = dgrNhapSoDu.Rows.GetNextRow(-1, DataGridViewElementStates.Visible);
                        if (iCurrentRow >= 0 && dgrNhapSoDu.Rows[iCurrentRow].Cells["UNIQUEID"].Value != DBNull.Value &&
                                int.Parse(dgrNhapSoDu.Rows[iCurrentRow].Cells["UNIQUEID"].Value.ToString()) == -12)
                        {
                            this.blImport = false;
                            VeFontDongTong(iCurrentRow);
                        }

                        EnabelToolBar();
                    }
                    else
                    {
                        dgrNhapSoDu.Refresh();
                        GetTotalValue(dgrNhapSoDu.Rows.Count - 1);

                        if (dgrNhapSoDu.CurrentCell != null)
                        {
                            int iRowIndex = dgrNhapSoDu.CurrentCell.RowIndex;
                            int iColumnIndex = dgrNhapSoDu.CurrentCell.ColumnIndex;
                            // The current cell is cleared and set again at the same position; if
                            // that position is now the last row (the total row), the previous
                            // visible row is chosen instead when one exists.
                            dgrNhapSoDu.CurrentCell = null;
                            if (dgrNhapSoDu.Rows.Count > iRowIndex && dgrNhapSoDu.Columns[iColumnIndex].Visible)
                            {

                                if (iRowIndex + 1 != dgrNhapSoDu.Rows.Count)
                                {
                                    dgrNhapSoDu.CurrentCell = dgrNhapSoDu.Rows[iRowIndex].Cells[iColumnIndex];
                                }
                                else
                                {

                                    int iCurrentRow = dgrNhapSoDu.Rows.GetPreviousRow(iRowIndex, DataGridViewElementStates.Visible);
                                    if (iCurrentRow >= 0)
                                    {
                                        dgrNhapSoDu.CurrentCell = dgrNhapSoDu.Rows[iCurrentRow].Cells[iColumnIndex];
                                    }
                                    else
                                    {
                                        dgrNhapSoDu.CurrentCell = dgrNhapSoDu.Rows[iRowIndex].Cells[iColumnIndex];
                                    }
                                }

                            }

                        }
                    }

                }
                catch (Exception erro)
                {
                    WELTADOR.ExceptionHandler.Process(erro);
                }

            }
            this.blImport = false;
        }

        #endregion
        #region sự kiện sửa
        /// <summary>
        /// Enters Edit mode only when ShowMessageErroNotEdit allows it; the exchange-rate box
        /// follows the enabled state of the currency combo.
        /// </summary>
        void tbmain_tbbtnEdit_Click(object sender, System.EventArgs e)
        {
            if (!ShowMessageErroNotEdit())
                return;

            this.m_TypyToolbarClick = TypyToolbarClick.Update;
            EnabelCbbAndText();
            EnabelToolBar();
            cbTaiKhoan.Focus();
            EnabelGridAndComboLoc(false);
            txtTGia.Enabled = cbNT.Enabled;
        }
        #endregion
        #region sự kiện thóat ra ngòai
        void tbmain_tbbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region sự kiện xuất excel
        /// <summary>
        /// Exports the balances to an .xls file chosen by the user; the outer catch covers failures
        /// to create the Excel helper or the dialog and shows a library-load warning.
        /// </summary>
        void tbmain_tbbtnPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                IFS2008_Util.clsExcel ex = new IFS2008_Util.clsExcel();
                SaveFileDialog sa = new SaveFileDialog();
                sa.Title = "Export";
                sa.Filter = "Exel file (*.xls)|*.xls";
                if (DialogResult.OK == sa.ShowDialog() && sa.FileName != "")
                {
                   
                    try
                    {
                        // The filter value "Tất cả" is passed as an empty account code, which
                        // exports every row of the report year; any other value exports only that
                        // account.
                        DataTable tbdata = GetDatToExportExcel(cbTKLoc.Text == "Tất cả" ? "" : cbTKLoc.Text);
                        if (tbdata != null)
                        {
                            if (tbdata.Rows.Count > 0)
                            {
                                // When column type data is available, both tables go into DataSets
                                // and the type table is copied, because a DataTable can belong to
                                // only one DataSet at a time.
                                DataTable tbType = GetDataType();
                                if (tbType !=null)
                                {
                                    DataSet dsType = new DataSet();
                                    dsType.Tables.Add(tbType.Copy());
                                    DataSet ds = new DataSet();
                                    ds.Tables.Add(tbdata);
                                    ex.saveDataToExcel(sa.FileName, ds, dsType, true);
                                }
                                else
                                {
                                    ex.saveDataToExcel(sa.FileName, tbdata, true);
                                }
                                
                                ex.flush();
                     
                            }
                            else
                            {
                                IFS2008_Controls.alert.showDialog("Không có dữ liệu !", IFS2008_Controls.alertStyle.warning);
                            }
                        }
                    }
                    catch (Exception ez)
                    {
                        ex.flush();
                        WELTADOR.ExceptionHandler.Process(ez);
                    }
                }
            }
            catch
            {
                IFS2008_Controls.alert.showDialog("Không load được thư viện", IFS2008_Controls.alertStyle.warning);
            }
        }

        /// <summary>
        /// Reloads the grid after a successful import; NewTask calls it through Invoke so it runs
        /// on the UI thread.
        /// </summary>
        void setDataSource()
        {
            GetDataSDUDK();
            // blThayDoiDaTaSource is false only while the total row is appended, and the totals
            // then skip that last row.
            this.blThayDoiDaTaSource = false;
            addRowTong();
            this.blThayDoiDaTaSource = true;
            GetTotalValue(dgrNhapSoDu.Rows.Count - 1);
            EnabelToolBar();
            dgrNhapSoDu.ReadResourceWidthColumn(this.Name);
        }
        /// <summary>
        /// Hàm gắn dữ liệu vào Hashtable
        /// </summary>
        /// <param name="newkey"></param>
        /// <param name="ir"></param>
        /// <returns></returns>
        System.Collections.Hashtable SaveAllDataFromEXCEL(int newkey, DataRow ir)
        {
            // Builds the column-to-value map for one imported sheet row under the given key; text
            // codes pass through SetValueDB and amounts through SetDataNumForUpdateDB.
            Hashtable hash = new Hashtable();


            // Reading a column that the sheet lacks throws, which makes NewTask roll back and
            // report the missing field name.
            hash.Add("MA_TK", SetValueDB(ir["MA_TK"].ToString()));
            hash.Add("DESCRIP", ir["DESCRIP"]);
            hash.Add("NO_DKY", SetDataNumForUpdateDB(ir["NO_DKY"]));
            hash.Add("CO_DKY", SetDataNumForUpdateDB(ir["CO_DKY"]));
            hash.Add("MA_NTE", ir["MA_NTE"]);
            hash.Add("TYGIA_HT", SetDataNumForUpdateDB(ir["TYGIA_HT"]));
            hash.Add("NO_DKY_NTE", SetDataNumForUpdateDB(ir["NO_DKY_NTE"]));
            hash.Add("CO_DKY_NTE", SetDataNumForUpdateDB(ir["CO_DKY_NTE"]));
            hash.Add("MA_DTPN", SetValueDB(ir["MA_DTPN"]));
            hash.Add("MA_KMCP", SetValueDB(ir["MA_KMCP"]));
            hash.Add("MA_DTTH", SetValueDB(ir["MA_DTTH"]));
            hash.Add("MA_NVON", SetValueDB(ir["MA_NVON"]));
            hash.Add("MA_CHUONG", SetValueDB(ir["MA_CHUONG"]));
            hash.Add("MA_PBAN", SetValueDB(ir["MA_PBAN"]));
            hash.Add("MA_LOAIKHOAN", SetValueDB(ir["MA_LOAIKHOAN"]));
            hash.Add("MA_DUAN", SetValueDB(ir["MA_DUAN"]));
            
            hash.Add("MA_HMCT", SetValueDB(ir["MA_HMCT"]));
            hash.Add("MA_CPXD", SetValueDB(ir["MA_CPXD"]));
            hash.Add("MA_HDKT", SetValueDB(ir["MA_HDKT"]));
            hash.Add("MA_HMDA", SetValueDB(ir["MA_HMDA"]));
            hash.Add("MA_HMGN", SetValueDB(ir["MA_HMGN"]));
            hash.Add("MA_LQ1", SetValueDB(ir["MA_LQ1"]));
            hash.Add("MA_LQ2", SetValueDB(ir["MA_LQ2"]));
            hash.Add("MA_LQ3", SetValueDB(ir["MA_LQ3"]));
            hash.Add("MA_LQ4", SetValueDB(ir["MA_LQ4"]));
            hash.Add("MA_LQ5", SetValueDB(ir["MA_LQ5"]));
            // The user name and the unit code come from the logged-in session, not from the sheet.
            hash.Add("USER_NAME", IFS2008_Controls.frmParent.m_strUser);
            hash.Add("UNIQUEID", newkey);
            hash.Add("LKPS_CO", SetDataNumForUpdateDB(ir["LKPS_CO"]));
            hash.Add("LKPS_NO", SetDataNumForUpdateDB(ir["LKPS_NO"]));
            hash.Add("LKPSNKD", SetDataNumForUpdateDB(ir["LKPSNKD"]));
            hash.Add("NAM", SetDataNumForUpdateDB(ir["NAM"]));
            hash.Add("LKPSCKD", SetDataNumForUpdateDB(ir["LKPSCKD"]));
            // The generated key is written back into the source row as well as into the map.
            ir["UNIQUEID"] = newkey;
            hash.Add("MA_DONVI", SetValueDB(IFS2008_Controls.frmParent.m_strMaDVthanhvien.Trim()));
            // MA_NVU is optional: when the sheet has no such column the exception is swallowed and
            // the key is left out.
            try
            {
                hash.Add("MA_NVU", SetValueDB(ir["MA_NVU"]));
            }
            catch
            {

            }
            return hash;
        }
       


        /// <summary>
        /// Selects the export columns from SODU_DKY, limited either to the report year or to one
        /// account code, and always adds the clause from GetStringMadvi; the result is null when
        /// the query fails after the error is handled.
        /// </summary>
        DataTable GetDatToExportExcel(string tk)
        {
            DataTable tb = null;
            string Sql = " Select " +
            " \"MA_TK\", \"DESCRIP\", \"NO_DKY\", \"CO_DKY\",   \"MA_DTPN\", \"MA_KMCP\", \"MA_DTTH\",  " +
            " \"MA_NVON\", \"MA_CHUONG\", \"MA_PBAN\", \"MA_LOAIKHOAN\", \"MA_DUAN\", \"MA_HMDA\",  " +
            " \"MA_HMGN\", \"MA_HMCT\", \"MA_CPXD\", \"MA_HDKT\", \"MA_NTN\", \"MA_KCHI\",  " +
            " \"MA_NVU\", \"NVTT_KBAC\", \"SO_BKKB\", \"NGAY_BKKB\", \"CHUA_DUYET\",  " +
            " \"TKNO_TTKB\", \"TKCO_TTKB\", \"NO_TKNB\", \"CO_TKNB\", \"PAYMENT_ID\",  " +
            " \"PAYM_DATE\", \"PAYM_NUMB\", \"LAI_XUAT\", \"THOI_HAN\", \"HAN_TRA\",  " +
            " \"UNIQUEID\",\"MA_NTE\", \"TYGIA_HT\", \"NO_DKY_NTE\", \"CO_DKY_NTE\", \"MA_LQ1\", \"MA_LQ2\", \"MA_LQ3\", \"MA_LQ4\", \"MA_LQ5\",  " +
            " \"USER_NAME\",\"LKPS_NO\",\"LKPS_CO\",\"LKPSNKD\",\"LKPSCKD\",\"DA_DUYET\" ,\"NAM\",\"MA_DONVI\", \"DIEUCHINH_SODKY\" From \"SODU_DKY\" " +
            (tk.Trim() == "" ? " WHERE \"NAM\" = '" + IFS2008_Controls.frmParent.m_strNamBC + "' " + GetStringMadvi() : " WHERE \"MA_TK\" ='" + tk.Replace("'", "''") + "' " + GetStringMadvi());
            try
            {
                tb = m_getData.GetDataTableBySql(Sql);
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            return tb;
        }



        /// <summary>
        /// Runs on the worker thread started by the import click and writes all sheet rows in one
        /// transaction, so either every row is stored or none is.
        /// </summary>
        void NewTask()
        {
            NpgsqlConnection cn = null;
            NpgsqlTransaction tran = null;
            System.Console.WriteLine(DateTime.Now.ToString());

            // blImport stays true unless the commit succeeds; the import click reads it after the
            // waiting form closes to choose between a refresh and restoring tbOlde.
            this.blImport = true;
            IFS2008_Util.clsExcel cls = new IFS2008_Util.clsExcel();
            cls.strFilePath = this.filImport;
            // A file the loader cannot read throws; it takes the else branch below.
            bool blDoc = false;
            try { blDoc = cls.loadDataOnExcelFile(0); }
            catch { }
            if (blDoc)
            {
                tbImport = cls.dsExcelWorkBook.Tables[0];
                if (tbImport.Rows.Count > 0)
                {
                    // The first row read from the sheet is dropped before any insert.
                    tbImport.Rows.RemoveAt(0);
                }
                // The current table is kept in tbOlde so the grid can be restored if the import
                // fails.
                tbOlde = dgrNhapSoDu.DataSource as DataTable;
                // Keys are handed out one after another from the value GetNewKey returns; with a
                // start of 100 and three rows, the rows get 100, 101 and 102.
                int newKey = GetNewKey();


                string strUni = "";
                int iIndex = 0;
                Exception erro = null;
                try
                {
                    cn = new Npgsql.NpgsqlConnection(IFS2008_Controls.frmParent.m_strCon);
                    if (cn.State == ConnectionState.Closed)
                    {
                        cn.Open();
                    }
                    tran = cn.BeginTransaction();

                    bool blOk = true;
                    foreach (DataRow ir in tbImport.Rows)
                    {
                        strUni += strUni == "" ? newKey.ToString() : "," + newKey.ToString();

                        System.Collections.Hashtable hash = SaveAllDataFromEXCEL(newKey, ir);

                        m_updateData.Insert("SODU_DKY", hash, cn, ref tran);
                        // When blIsNhapLKTKD is false, the first row whose LKPSNKD or LKPSCKD
                        // value came back as a Decimal clears blOk, and a warning is shown after
                        // the commit.
                        if (!blIsNhapLKTKD)
                        {
                            if (blOk)
                            {
                                if (hash["LKPSNKD"].GetType() == typeof(Decimal) || hash["LKPSCKD"].GetType() == typeof(Decimal))
                                {
                                    blOk = false;
                                }
                            }
                        }

                        newKey++;
                        // iIndex counts rows already inserted, so a failure on the first row
                        // reports 0.
                        iIndex++;

                    }
                    tran.Commit();
                    if (tbImport.Rows.Count > 0)
                    {
                        if (!blOk)
                        {
                            CheckShowMessageNotSetNamLuyKe(null, null, false);
                        }
                        IFS2008_Controls.alert.showDialog("Nhập thành công !", IFS2008_Controls.alertStyle.infomation);
                    }
                    else
                    {
                        IFS2008_Controls.alert.showDialog("Không có dữ liệu !", IFS2008_Controls.alertStyle.warning);
                    }
                    this.blImport = false;

                    if (cn.State == ConnectionState.Open)
                    {
                        cn.Close();
                    }

                    // Grid updates go through Invoke because this method runs on the worker
                    // thread.
                    MethodInvoker setTB = new MethodInvoker(setDataSource);
                    this.Invoke(setTB);

                    cls.flush();
                }
                catch (Exception ex)
                {
                    erro = ex;
                    // On any failure the transaction is rolled back, the connection is closed and
                    // the grid is reset to tbOlde.
                    if (tran != null)
                        tran.Rollback();
                    if (cn != null && cn.State == ConnectionState.Open)
                    {
                        cn.Close();
                    }
                    MethodInvoker oldTB = new MethodInvoker(setDataSourceOLD);
                    this.Invoke(oldTB);
                    System.Console.WriteLine("Exception" + DateTime.Now.ToString());
                }
                // The waiting form is closed on both paths; this ends the modal ShowDialog in the
                // import click handler.
                MethodInvoker clse = new MethodInvoker(CLOSEMESSAGE);
                this.Invoke(clse);

                System.Console.WriteLine("ket thuc " + DateTime.Now.ToString());
                if (erro != null)
                {
                    string strErr = erro.Message;
                    try { cls.flush(); }
                    catch { }
                    // A missing-column error is cut down to the quoted name; for example "Column
                    // 'MA_DTPN' does not belong to table Table1." gives 'MA_DTPN'.
                    if (strErr.Contains("does not belong to table Table1"))
                    {
                        // Substring starts at the first quote, and the second Substring keeps
                        // everything up to and including the next quote.
                        string strField = strErr.Substring(strErr.IndexOf("'"));
                        strField = strField.Substring(0, strField.IndexOf("'", 1) + 1);
                        IFS2008_Controls.alert.showDialog("Bảng dữ liệu thiếu trường " + strField, IFS2008_Controls.alertStyle.alert);
                    }
                    else if (strErr.Contains("in a correct format"))
                        IFS2008_Controls.alert.showDialog("File nhập dữ liệu bị lỗi ở bảng ghi thứ " + iIndex.ToString(), IFS2008_Controls.alertStyle.alert);
                    else IFS2008_Controls.alert.showDialog(strErr, IFS2008_Controls.alertStyle.alert);
                }
            }
            else
            {
                // When the file could not be read, blImport is still true, so the click handler
                // restores this saved table.
                tbOlde = dgrNhapSoDu.DataSource as DataTable;
                this.Invoke(new MethodInvoker(CLOSEMESSAGE));
            }
        }
        /// <summary>
        /// Closes and disposes the waiting form, ignoring any error, for example when it is already
        /// closed.
        /// </summary>
        void CLOSEMESSAGE()
        {
            try
            {
                if (this.frmdl != null)
                {
                    this.frmdl.Close();
                    this.frmdl.Dispose();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Puts the table saved in tbOlde back as the grid's data source.
        /// </summary>
        void setDataSourceOLD()
        {
            dgrNhapSoDu.DataSource = tbOlde;
        }

        /// <summary>
        /// Imports balances from an .xls file: it remembers the current row's key, starts NewTask
        /// on a new thread and shows the waiting form modally until the worker closes it.
        /// </summary>
        void tbmain_tbbtnSearch_Click(object sender, System.EventArgs e)
        {
            IFS2008_Util.clsExcel cls = new IFS2008_Util.clsExcel();
            if (dgrNhapSoDu.CurrentRow != null)
            {
                strUNIQUEID = dgrNhapSoDu.CurrentRow.Cells["UNIQUEID"].Value.ToString();
            }
            try
            {
                filImport = "";
                frmdl = new IFS2008_Controls.frmWaiting();
                OpenFileDialog op = new OpenFileDialog();
                op.Filter = "Exel file (*.xls)|*.xls";
                op.Title = "Import";
                if (DialogResult.OK == op.ShowDialog() && op.FileName != "")
                {
                    filImport = op.FileName;

                    // The thread starts before the dialog is shown; the IsDisposed check skips
                    // ShowDialog if the worker has already closed the form.
                    th = new Thread(new ThreadStart(NewTask));
                    th.Start();
                    if (frmdl != null && !frmdl.IsDisposed)
                    {
                        frmdl.ShowDialog();
                    }

                    // blImport false means the import committed, so the grid is reloaded through
                    // the refresh handler; otherwise the flag is cleared and the earlier table is
                    // bound again.
                    if (!blImport)
                    {
                        System.Console.WriteLine("load lai " + DateTime.Now.ToString());
                        tbmain_tbbtnRefresh_Click(null, null);
                    }
                    else
                    {
                        blImport = false;
                        dgrNhapSoDu.DataSource = tbOlde;
                    }
                }
            }
            catch
            {
                try { cls.flush(); }
                catch { }
                IFS2008_Controls.alert.showDialog("lỗi dữ liệu !", IFS2008_Controls.alertStyle.warning);
            }
        }
        /// <summary>
        /// Replaces the rows of the bound table with copies of the given table's rows; the values
        /// are copied by position, so both tables need the same column order.
        /// </summary>
        void copySource(DataTable tb)
        {
            DataTable tbSource = dgrNhapSoDu.DataSource as DataTable;
            tbSource.Rows.Clear();
            foreach (DataRow ir in tb.Rows)
            {
                tbSource.Rows.Add(ir.ItemArray);

            }
        }

        /// <summary>
        /// Appends the total row to the end of the bound table: key -12, placeholder codes in MA_TK
        /// and MA_DTPN, and a caption. It returns true whenever a data source exists, even if the
        /// insert itself throws.
        /// </summary>
        bool addRowTong()
        {
            if (dgrNhapSoDu.DataSource != null)
            {
                DataRow newRow = (dgrNhapSoDu.DataSource as DataTable).NewRow();
                newRow["UNIQUEID"] = -12;
                newRow["MA_TK"] = "x            ";
                newRow["MA_DTPN"] = "x            ";

                newRow["DESCRIP"] = "Tổng cộng";


                try
                {
                    // The insert position is the current row count, so the total row always goes
                    // last.
                    int inewRow = (dgrNhapSoDu.DataSource as DataTable).Rows.Count;

                    (dgrNhapSoDu.DataSource as DataTable).Rows.InsertAt(newRow, inewRow);
                }
                catch (Exception e) { };
                return true;

            }
            return false;
        }

        #endregion

        #endregion
    }
}
