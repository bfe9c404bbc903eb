/*
 * Handles the lookup and tax-declaration behaviour of this accounting entry form. OpenFrmSearch
 * cuts a control's table down to two columns and opens frmSearch2 as a modal picker. It first
 * stores the control in the shared field objTemp, because the picker's event handler
 * frm_SelectedIDs reads objTemp to know where to write the picked code. setDataForCbb reloads the
 * data source of whichever control frmParent.objOpen holds, and setTextForCbb checks a code before
 * writing it into the sending control. The tax grid dgr_KKThue fills partner details and amounts
 * as cells are left, and carries invoice fields down into new rows. The button and tab handlers
 * switch between the main grid and the tax tab.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;

using WELTADOR;
using WELTADOR.Data;
using IFS2008_Controls;
using DANHMUC;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Static slot typed as this form, reachable without an instance; Call_CTKT_from_frmTHUE
        /// reads the same-named field on frmCNCT_KT, not this one.
        /// </summary>
        public static frmCNCT_KT_NN frmCNCT_KT_loc;

        #region gộp với  IFS_Parent (frmSearch.cs) share Code dùng cho mọi form
        /// <summary>
        /// Reloads the data of the control held in frmParent.objOpen, not of sender; sender only
        /// has to be a frmParent. The control's Name picks where the fresh table comes from. Any
        /// exception, including a failed cast, ends in the catch below.
        /// </summary>
        private void setDataForCbb(object sender, DataTable dtTable)
        {
            try
            {
                #region truong hop ie frmParent => Combobox editable
                // Throws InvalidCastException when sender is not a frmParent, which sends control
                // straight to the catch.
                frmParent dgrTmp = (frmParent)sender;

                //truong hop ie frmParent => Combobox editable
                if (frmParent.objOpen != null)
                {
                    // GetType equality is exact, so a subclass of either combo type matches
                    // neither branch and nothing is reloaded.
                    if (frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview_Label))
                    {
                        IFS2008_cbbListview_Label cbbTemp = (IFS2008_cbbListview_Label)frmParent.objOpen;
                        DataView dataview = new DataView(dtTable);
                        // Sort column comes from FormName: "frmDM_TK" has '_' at index 5, giving
                        // "TK" and so "MA_TK". Without an underscore IndexOf gives -1 and the
                        // whole FormName is used. If the column is missing from dtTable, the
                        // assignment throws and the catch shows the error.
                        dataview.Sort = "MA_" + cbbTemp.FormName.Substring(cbbTemp.FormName.IndexOf('_') + 1);

                        // Listed names get a new table from getDataIFS or rebind their paired
                        // panel combos; any other name falls to BindDataIFS on the control itself.
                        switch (cbbTemp.Name)
                        {
                            case "cbbCHUONG":
                                cbbTemp.dataTable = getDataIFS.GetDM_CHUONG();
                                break;
                            case "cbbPhongBan":
                                cbbTemp.dataTable = getDataIFS.GetDM_PBAN();
                                break;
                            case "cbbLOAIKHOAN":
                                cbbTemp.dataTable = getDataIFS.GetDM_LOAIKHOAN();
                                break;
                            case "cbbNVU":
                                cbbTemp.dataTable = getDataIFS.GetDM_NVU();
                                break;
                            case "cbbTKNO":
                                cbbTemp.dataTable = getDataIFS.GetDM_TK();
                                break;
                            case "cbbTKCO":
                                cbbTemp.dataTable = getDataIFS.GetDM_TK();
                                break;
                            case "cbbTKNB_NO":
                                // Both internal-account combos get the account list filtered to
                                // codes that start with 0.
                                cbbTemp.dataTable = getDataIFS.GetDM_TK2("\"MA_TK\" like '0%'");
                                break;
                            case "cbbTKNB_CO":
                                cbbTemp.dataTable = getDataIFS.GetDM_TK2("\"MA_TK\" like '0%'");
                                break;
                            // Refreshes this.cbbDTPN, then gives each side panel its partner list
                            // filtered by an account code: the left panel uses cbbTKNO's text and
                            // the right panel uses cbbTKCO's.
                            case "cbbDTPN":
                                this.cbbDTPN.dataTable = getDataIFS.GetDTPhapNhan();
                                ucTK_MaDM_Left.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(this.cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(this.cbbTKCO.Text);

                                break;
                            case "cbbDTTH":
                                ucTK_MaDM_Left.cbbDTTH.dataTable = getDatatableDTTH_ByMA_TK(this.cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbDTTH.dataTable = getDatatableDTTH_ByMA_TK(this.cbbTKCO.Text);
                                break;
                            case "cbbLQ2":
                                ucTK_MaDM_Left.cbbLQ2.dataTable = getDatatableLQ2_ByMA_TK(this.cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbLQ2.dataTable = getDatatableLQ2_ByMA_TK(this.cbbTKCO.Text);
                                break;
                            // For these names, the same-named combos in both side panels rebind
                            // themselves; cbbTemp itself is left unchanged.
                            case "cbbNVON":
                                ucTK_MaDM_Left.cbbNVON.BindDataIFS();
                                ucTK_MaDM_Right.cbbNVON.BindDataIFS();
                                break;
                            case "cbbKMCP":
                                ucTK_MaDM_Left.cbbKMCP.BindDataIFS();
                                ucTK_MaDM_Right.cbbKMCP.BindDataIFS();
                                break;
                            case "cbbDUAN":
                                ucTK_MaDM_Left.cbbDUAN.BindDataIFS();
                                ucTK_MaDM_Right.cbbDUAN.BindDataIFS();
                                break;
                            case "cbbHMDA":
                                ucTK_MaDM_Left.cbbHMDA.BindDataIFS();
                                ucTK_MaDM_Right.cbbHMDA.BindDataIFS();
                                break;
                            case "cbbCPXD":
                                ucTK_MaDM_Left.cbbCPXD.BindDataIFS();
                                ucTK_MaDM_Right.cbbCPXD.BindDataIFS();
                                break;
                            case "cbbHDKT":
                                ucTK_MaDM_Left.cbbHDKT.BindDataIFS();
                                ucTK_MaDM_Right.cbbHDKT.BindDataIFS();
                                break;
                            case "cbbHMCT":
                                ucTK_MaDM_Left.cbbHMCT.BindDataIFS();
                                ucTK_MaDM_Right.cbbHMCT.BindDataIFS();
                                break;
                            case "cbbHMGN":
                                ucTK_MaDM_Left.cbbHMGN.BindDataIFS();
                                ucTK_MaDM_Right.cbbHMGN.BindDataIFS();
                                break;

                            default:
                                cbbTemp.BindDataIFS();
                                break;
                        }
                    }
                    else if (frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview))
                    {
                        IFS2008_cbbListview cbbTemp = (IFS2008_cbbListview)frmParent.objOpen;
                        DataView dataview = new DataView(dtTable);
                        // "frmDM_HANGHOA" yields "HANGHOA", which is renamed to "VTU", so the view
                        // sorts on "MA_VTU".
                        string s1 = cbbTemp.FormName.Substring(cbbTemp.FormName.IndexOf('_') + 1);
                        if (s1 == "HANGHOA") s1 = "VTU";
                        dataview.Sort = "MA_" + s1;

                        switch (cbbTemp.Name)
                        {
                            case "cbbMaNTE":
                                cbbTemp.dataTable = getDataIFS.GetNgoaiTe();
                                break;

                            case "cbbDTPN":
                                cbbTemp.dataTable = getDataIFS.GetDTPhapNhan();
                                ucTK_MaDM_Left.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(this.cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(this.cbbTKCO.Text);
                                break;

                            default:
                                // Only this branch uses the sorted view: ToTable yields rows in
                                // sort order, copied into a new table for the combo.
                                cbbTemp.dataTable = dataview.ToTable().Copy();
                                break;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included, instead of letting it
                // propagate.
                alert.showDialog(ex.ToString(), alertStyle.Alert);
            }
        }

        /// <summary>
        /// Writes a code picked elsewhere into the sending control. Combos accept it only if their
        /// own check passes; a text box accepts it without a check. Every branch ends with focus
        /// back on a control, and booAlowCloseForm is set afterwards for any sender type.
        /// </summary>
        private void setTextForCbb(object sender, string strMa)
        {
            #region truong hop ie frmParent => Combobox editable
            if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
            {
                IFS2008_cbbListview_Label cbbTemp = (IFS2008_cbbListview_Label)sender;

                // The label combo validates with checkValue1 and the plain combo with checkValue.
                // On rejection the text is left unchanged, a warning is shown, and focus stays on
                // the combo.
                if (cbbTemp.checkValue1(strMa))
                {
                    cbbTemp.Text = strMa;

                    cbbTemp.Focus();
                }
                else
                {
                    alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.Warning);
                    cbbTemp.Focus();
                }
            }
            #endregion

            #region truong hop ie IFS_ComboboxEditable => cbbListview
            else if (sender.GetType() == typeof(IFS2008_cbbListview))
            {
                IFS2008_cbbListview cbbTemp = (IFS2008_cbbListview)sender;

                if (cbbTemp.checkValue(strMa))
                {
                    cbbTemp.Text = strMa;
                    // For combos inside the grid (names containing "cbbGrid"), focus moves to
                    // btnDelete, then a synthetic Tab press and release advances focus onward from
                    // there.
                    if (cbbTemp.Name.Contains("cbbGrid"))
                    {
                        this.btnDelete.Focus();
                        keybd_event(IFS2008_Controls.CharacterCheck.VK_TAB, 0, 0, UIntPtr.Zero);
                        keybd_event(IFS2008_Controls.CharacterCheck.VK_TAB, 0, CharacterCheck.KEYEVENTF_KEYUP, UIntPtr.Zero);
                    }
                    else
                        cbbTemp.Focus();
                }
                else
                {
                    alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.Warning);
                    cbbTemp.Focus();
                }
            }
            #endregion

            #region truong hop ie common.IFS_TextBox
            else if (sender.GetType() == typeof(IFS2008_TextBox))
            {
                IFS2008_TextBox txtTemp = (IFS2008_TextBox)sender;
                txtTemp.Text = strMa;

				// Only the CTGS voucher text box also fills the date, looked up by txtSoCTGS's
				// text in GetDM_CTGS; when nothing matches, txtNgayCTGS keeps its old value.
				if (txtTemp.FormName == "frmDM_CTGS")
				{
                    DataRow[] dr = GetDM_CTGS().Select("SO_CTGS = '" + this.txtSoCTGS.Text + "'");
						if (dr.Length > 0)
                            this.txtNgayCTGS.Text = dr[0]["NGAY_CTGS"].ToString();
				}
                txtTemp.Focus();
            }
            #endregion
            IFS2008_DataGridView.booAlowCloseForm = true;
        }

        /// <summary>
        /// Opens the two-column search dialog for a combo or the CTGS text box and routes the
        /// result to frm_SelectedIDs. A sender of any other type still opens the dialog, with an
        /// empty table and empty column names.
        /// </summary>
        void OpenFrmSearch(object sender)
        {
            string strForm = "";
            string strMa = "";
            string strTen = "";

            // Must be set before ShowDialog, because frm_SelectedIDs runs while the dialog is open
            // and reads objTemp to find its target.
            objTemp = sender;

            DataTable dtTable = new DataTable();

            #region truong hop ie IFS_ComboboxEditable
            if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
            {
                IFS2008_cbbListview_Label cbbTemp = (IFS2008_cbbListview_Label)sender;
                // Copies the table so that trimming columns does not change the combo's own data.
                dtTable = cbbTemp.dataTable.Copy();

                if (dtTable.Columns.Count > 2)
                {
                    // Removes columns from the last one down to index 2, keeping the first two;
                    // going backwards keeps the remaining indices valid. Five columns means
                    // indices 4, 3, then 2 are removed.
                    for (int i = dtTable.Columns.Count - 1; i > 1; i--)
                    {
                        dtTable.Columns.RemoveAt(i);
                    }
                }

                // "frmDM_TK" gives "DM_TK", and Substring(2) gives "_TK", so the columns are
                // "MA_TK" and "TEN_TK". A FormName shorter than five characters throws here.
                strForm = cbbTemp.FormName.Substring(3);
                strMa = "MA" + strForm.Substring(2);
                strTen = "TEN" + strForm.Substring(2);
            }
            #endregion

            #region truong hop ie cbbListview
            // A plain if, but because the type test is exact, at most one of the three branches
            // matches a given sender.
            if (sender.GetType() == typeof(IFS2008_cbbListview))
            {
                IFS2008_cbbListview cbbTemp = (IFS2008_cbbListview)sender;
                dtTable = cbbTemp.dataTable.Copy();
                if (dtTable.Columns.Count > 2)
                {
                    for (int i = dtTable.Columns.Count - 1; i > 1; i--)
                    {
                        dtTable.Columns.RemoveAt(i);
                    }
                }

                strForm = cbbTemp.FormName.Substring(3);
                strMa = "MA" + strForm.Substring(2);
                strTen = "TEN" + strForm.Substring(2);
            }
            #endregion

            #region truong hop ie IFS_TextBox
            else if (sender.GetType() == typeof(IFS2008_TextBox))
            {
                IFS2008_TextBox txtTemp = (IFS2008_TextBox)sender;
                // A read-only voucher box opens no search.
                if (txtTemp.ReadOnly)
                    return;

                dtTable = GetDM_CTGS();

                // "DM_CTGS" gives "_CTGS", so the dialog shows "SO_CTGS" as the code column and
                // "NGAY_CTGS" as the name column.
                strForm = "DM_CTGS";
                strMa = "SO" + strForm.Substring(2);
                strTen = "NGAY" + strForm.Substring(2);

            }
            #endregion
            // Maps form-derived names onto the real column names: HANGHOA becomes VTU and
            // LOAIKHOAN2 becomes LOAIKHOAN.
            if (strMa == "MA_HANGHOA") strMa = "MA_VTU";
            if (strMa == "MA_LOAIKHOAN2") strMa = "MA_LOAIKHOAN";
            if (strTen == "TEN_HANGHOA") strTen = "TEN_VTU";
            if (strTen == "TEN_LOAIKHOAN2") strTen = "TEN_LOAIKHOAN";

            Hashtable htCaption = new Hashtable(), htBoFomat = new Hashtable();
            // The caption comes from the shared Vietnamese header table when it has a non-empty
            // entry; otherwise the raw column name is used.
            if (frmParent.m_htHeaderDgr_vi != null && frmParent.m_htHeaderDgr_vi.Contains(strMa) && frmParent.m_htHeaderDgr_vi[strMa].ToString() != "")
                htCaption.Add(strMa, frmParent.m_htHeaderDgr_vi[strMa].ToString());
            else
                htCaption.Add(strMa, strMa);
            if (frmParent.m_htHeaderDgr_vi != null && frmParent.m_htHeaderDgr_vi.Contains(strTen) && frmParent.m_htHeaderDgr_vi[strTen].ToString() != "")
                htCaption.Add(strTen, frmParent.m_htHeaderDgr_vi[strTen].ToString());
            else
                htCaption.Add(strTen, strTen);
            // Per-column values handed to frmSearch2: 100 for the code column and 250 for the name
            // column.
            htBoFomat.Add(strMa, 100);
            htBoFomat.Add(strTen, 250);
            IFS2008_Controls.frmSearch2 frmSearch2_Form = new IFS2008_Controls.frmSearch2(dtTable, htCaption, htBoFomat, strMa, strTen);
            // Detaching before attaching means the handler is subscribed exactly once on this new
            // dialog.
            try
            {
                frmSearch2_Form.SelectChangerEventArgs -= new SelectChangerEventHandler(frm_SelectedIDs);
            }
            catch { }
            frmSearch2_Form.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
            // Blocks until the dialog closes; the selection event fires during this call.
            frmSearch2_Form.ShowDialog();

        }

        /// <summary>
        /// Writes the first selected code into the control stored in objTemp; any further selected
        /// IDs are ignored.
        /// </summary>
        void frm_SelectedIDs(System.Collections.ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count > 0)
            {
                #region truong hop ie IFS_ComboboxEditable
                if (objTemp.GetType() == typeof(IFS2008_cbbListview_Label))
                {
                    IFS2008_cbbListview_Label cbbTemp = (IFS2008_cbbListview_Label)objTemp;
                    cbbTemp.Text = SelectedIDs[0].ToString();
                }
                #endregion

                #region truong hop ie IFS_ComboboxEditable
                // Exact type tests keep this check from also matching the label combo handled
                // above.
                if (objTemp.GetType() == typeof(IFS2008_cbbListview))
                {
                    IFS2008_cbbListview cbbTemp = (IFS2008_cbbListview)objTemp;
                    cbbTemp.Text = SelectedIDs[0].ToString();

                    // A hidden combo is made visible and the handler returns at once, so no
                    // further handling runs for it.
                    if (!cbbTemp.Visible)
                    {
                        cbbTemp.Visible = true;
                        return;
                    }
                }
                #endregion

                #region truong hop ie common.IFS_TextBox
                else if (objTemp.GetType() == typeof(IFS2008_TextBox))
                {
                    IFS2008_TextBox txtTemp = (IFS2008_TextBox)objTemp;
                    txtTemp.Text = SelectedIDs[0].ToString();
					// Looks in dtTableCTGS, not GetDM_CTGS. An unknown voucher number clears
					// txtSoCTGS and leaves the date alone; a known one fills txtNgayCTGS.
					DataRow[] dr = dtTableCTGS.Select("SO_CTGS = '" + SelectedIDs[0].ToString() + "'");
					if (dr.Length == 0)
                    {
						this.txtSoCTGS.Text = "";
					}
					else
					{
						this.txtNgayCTGS.Text = dr[0]["NGAY_CTGS"].ToString();
					}

                }
                #endregion
            }
            else
            {//k chon gia tri nao
                // With nothing selected, focus goes to txtSoCTGS whichever control opened the
                // search.
                this.txtSoCTGS.Focus();
            }
        }
        #endregion

        #region Sub
        /// <summary>
        /// Takes a string command. "handler_event" re-enables this form and its detail grid, but
        /// only while frmCNCT_KT's instance is visible; "save" runs SaveData; any other value does
        /// nothing.
        /// </summary>
        public void Call_CTKT_from_frmTHUE(string param)
        {
            if (param == "handler_event")
            {
                if (frmCNCT_KT.frmCNCT_KT_loc.Visible)
                {
                    this.Enabled = true;
                    this.dgrChiTiet.Enabled = true;

                    this.dgrChiTiet.Focus();
                    this.MinimizeBox = true;
                    this.dgrChiTiet.CurrentCell.Selected = true;

                    // Clears both grid flags; confirmSaveTHue also returns booHandeCellLeave to
                    // false after its save.
                    this.dgrChiTiet.booHandeCellLeave = false;
                    this.dgrChiTiet.booHandleOnCellEnter = false;
                }

            }
            else if (param == "save")
            {
                SaveData();

            }

        }

        /// <summary>
        /// Runs per column when a tax-grid cell is left: it fills partner details, triggers
        /// tinhthue, recomputes TIEN_HANG or offers to save. Any exception, such as a missing
        /// partner row or a null cell value, goes to ExceptionHandler.Process.
        /// </summary>
        private void dgr_KKThue_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Needs a non-null MA_THUE and a non-blank partner code. It takes the first row of
                // cbbDM_DTPN.dataTable that matches MA_DTPN and copies its name and VAT number;
                // DIA_CHI is copied only when the cell is empty, so a typed address is kept.
                if (this.dgr_KKThue.Columns[e.ColumnIndex].Name == "MA_DTPN" && this.dgr_KKThue.CurrentRow.Cells["MA_THUE"].Value != null &&
                 !this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.CurrentRow.Index].Value.ToString().Trim().Equals(""))
                {
                    this.dgr_KKThue["TEN_DTPN", this.dgr_KKThue.CurrentRow.Index].Value =
                        cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.CurrentRow.Index].Value + "' ")[0]["TEN_DTPN"].ToString();
                    if (this.dgr_KKThue["DIA_CHI", this.dgr_KKThue.CurrentRow.Index].Value.ToString().Equals(""))
                        this.dgr_KKThue["DIA_CHI", this.dgr_KKThue.CurrentRow.Index].Value =
                            cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.CurrentRow.Index].Value + "' ")[0]["DIA_CHI"].ToString();
                    this.dgr_KKThue["MASO_VAT", this.dgr_KKThue.CurrentRow.Index].Value =
                        cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.CurrentRow.Index].Value + "' ")[0]["MASO_VAT"].ToString();
                }
                // Leaving MA_THUE with a non-blank code recomputes the tax through tinhthue.
                if (this.dgr_KKThue.Columns[e.ColumnIndex].Name == "MA_THUE" && this.dgr_KKThue.CurrentRow.Cells["MA_THUE"].Value != null &&
                  !this.dgr_KKThue.CurrentRow.Cells["MA_THUE"].Value.ToString().Trim().Equals(""))
                {
                    tinhthue();
                }

                #region dñ TIEN_KETOAN
                // EndEdit commits the typed price first, so the product uses the new value.
                // Example: SO_LUONG 3 and DON_GIA 150000 give TIEN_HANG 450000. Both cells must be
                // non-empty.
                if (this.dgr_KKThue.Columns[e.ColumnIndex].Name == "DON_GIA" && this.dgr_KKThue.Rows.Count > 0)
                {
                    this.dgr_KKThue.EndEdit();
                    if (this.dgr_KKThue["SO_LUONG", this.dgr_KKThue.CurrentRow.Index].Value.ToString() != ""
                        && this.dgr_KKThue["DON_GIA", this.dgr_KKThue.CurrentRow.Index].Value.ToString() != "")
                    {
                        decimal soLuong = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(this.dgr_KKThue["SO_LUONG", this.dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        decimal donGia = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(this.dgr_KKThue["DON_GIA", this.dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        this.dgr_KKThue["TIEN_HANG", this.dgr_KKThue.CurrentRow.Index].Value = soLuong * donGia;
                    }
                }
                #endregion

                #region dñ TIEN_KETOAN
                // Does the same calculation when SO_LUONG is left, so the amount is updated
                // whichever of the two cells is edited last.
                if (this.dgr_KKThue.Columns[e.ColumnIndex].Name == "SO_LUONG" && this.dgr_KKThue.Rows.Count > 0)
                {
                    this.dgr_KKThue.EndEdit();
                    if (this.dgr_KKThue["DON_GIA", this.dgr_KKThue.CurrentRow.Index].Value.ToString() != ""
                        && this.dgr_KKThue["SO_LUONG", this.dgr_KKThue.CurrentRow.Index].Value.ToString() != "")
                    {
                        decimal soLuong = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(this.dgr_KKThue["SO_LUONG", this.dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        decimal donGia = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(this.dgr_KKThue["DON_GIA", this.dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        decimal d = soLuong * donGia;
                        this.dgr_KKThue["TIEN_HANG", this.dgr_KKThue.CurrentRow.Index].Value = d;
                    }
                }
                #endregion

                #region hoi cau xac nhan luu k
                // Reads the cell's editing control text rather than its stored value. An empty or
                // "0" amount when leaving TIEN_HANG, with more than one row in the grid, prompts
                // for a save.
                if (this.dgr_KKThue.Columns[e.ColumnIndex].Name == "TIEN_HANG" && this.dgr_KKThue.Rows.Count > 1)
                {
                    IFS2008_Controls.DataGridViewTextBoxNumberEditingControl eControl =
                        ((IFS2008_Controls.DataGridViewTextboxNumberCell)this.dgr_KKThue["TIEN_HANG", e.RowIndex]).m_ctr;
                    if (eControl.Text.Trim().Equals("") || eControl.Text.Trim().Equals("0"))
                    {
                        confirmSaveTHue();
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        /// <summary>
        /// On Yes, saves through the toolbar handler. booHandeCellLeave stays true during the save
        /// so that CellLeave does not start a tax calculation, and is then reset to false.
        /// </summary>
        private void confirmSaveTHue()
        {
            if (alert.showDialog("Bạn có muốn lưu không", alertStyle.YesNo) == DialogResult.Yes)
            {
                this.dgr_KKThue.booHandeCellLeave = true; //tranh xung dot CellLeave gọi tính thuế
                toolbar_tbbtnSave_Click(null, null);
                this.dgr_KKThue.booHandeCellLeave = false;
            }
        }

        /// <summary>
        /// Pre-fills the new last row, but only when there are at least two rows and the current
        /// row is not the last one. The partner code comes from the MA_DTPN field, and the invoice
        /// number, date, series, template and address are copied from the row above when those are
        /// non-empty.
        /// </summary>
        private void dgr_KKThue_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (this.dgr_KKThue.Rows.Count > 1 && this.dgr_KKThue.CurrentRow != null && this.dgr_KKThue.CurrentRow.Index != this.dgr_KKThue.Rows.Count - 1)
            {
                this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.Rows.Count - 1].Value = MA_DTPN;
                // The [0] indexer throws if MA_DTPN has no row in the partner table, since this
                // handler has no catch.
                if (!MA_DTPN.Equals(""))
                    this.dgr_KKThue["TEN_DTPN", this.dgr_KKThue.Rows.Count - 1].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + MA_DTPN + "' ")[0]["TEN_DTPN"];
                //SOHD_KH,NGAYHD_KH,SERIE_VAT,DIA_CHI,MA_MAUHDON;
                if (!this.dgr_KKThue["SOHD_KH", this.dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    this.dgr_KKThue["SOHD_KH", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["SOHD_KH", this.dgr_KKThue.Rows.Count - 2].Value;
                if (!this.dgr_KKThue["NGAYHD_KH", this.dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    this.dgr_KKThue["NGAYHD_KH", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["NGAYHD_KH", this.dgr_KKThue.Rows.Count - 2].Value;
                if (!this.dgr_KKThue["SERIE_VAT", this.dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    this.dgr_KKThue["SERIE_VAT", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["SERIE_VAT", this.dgr_KKThue.Rows.Count - 2].Value;
                if (!this.dgr_KKThue["MA_MAUHDON", this.dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    this.dgr_KKThue["MA_MAUHDON", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["MA_MAUHDON", this.dgr_KKThue.Rows.Count - 2].Value;
                if (!this.dgr_KKThue["DIA_CHI", this.dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    this.dgr_KKThue["DIA_CHI", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["DIA_CHI", this.dgr_KKThue.Rows.Count - 2].Value;

                // When the form-level partner code is empty, the previous row's partner code and
                // name are carried down instead.
                if (MA_DTPN.Equals("") && !this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                {
                    this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["MA_DTPN", this.dgr_KKThue.Rows.Count - 2].Value;
                    this.dgr_KKThue["TEN_DTPN", this.dgr_KKThue.Rows.Count - 1].Value = this.dgr_KKThue["TEN_DTPN", this.dgr_KKThue.Rows.Count - 2].Value;
                }
            }

        }

        /// <summary>
        /// Toggles on the button text: text containing "&gt;&gt;" opens the tax tab, any other text
        /// returns to the main grid and hides the print button.
        /// </summary>
        private void btnKeKhaiThue_Click(object sender, EventArgs e)
        {
            if (btnKeKhaiThue.Visible)
            {
                if (btnKeKhaiThue.Text.Contains(">>"))
                {
                    this.tabBottom.SelectedTab = tabKeKhaiThue;
                    btnKeKhaiThue.Text = "<< Bảng kê";

                    // The print button appears only when the left grid has rows and the current
                    // action is not ToolbarClick.Default.
                    if (this.dgrLeft.RowCount > 0 && action != ToolbarClick.Default)
                    {
                        btnInKeKhaiThue.Visible = true;
                    }

                    if (this.dgr_KKThue.Rows.Count == 0)
                            this.btnAdd.Focus();
                }
                else
                {
                    tabBottom.SelectedTab = tabGridMain;
                    btnKeKhaiThue.Text = "Kê khai thuế >>";
                    btnInKeKhaiThue.Visible = false;
                }
            }
        }

        /// <summary>
        /// Keeps the button label matched to the tab. The first visit with no DataSource only loads
        /// the grid and returns, so the DM_THUE reload and the MA_LHHDV column check run on later
        /// visits.
        /// </summary>
        private void tabBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabBottom.SelectedTab == this.tabKeKhaiThue)
            {
                btnKeKhaiThue.Text = "<< Bảng kê";
                btnKeKhaiThue.Visible = true;
                if (this.dgr_KKThue.DataSource == null)
                {
                    loadGridThue(key1);
                    return;
                }

                //MA_LHHDV
                cbbDM_THUE.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_THUE\",\"TEN_THUE\",* FROM \"DM_THUE\" where " + strWhere_Thue() + "  ORDER BY \"MA_THUE\"");
                string s = strWhere_Thue();
                // The test reduces to whether s contains "true": if so, MA_LHHDV is shown. If s
                // contains only "false", the column is hidden; if it contains neither, visibility
                // is left as it was.
                if (s.Contains("false") && s.Contains("true") || s.Contains("true"))
                    dgr_KKThue.Columns["MA_LHHDV"].Visible = true;
                else if (s.Contains("false"))
                    dgr_KKThue.Columns["MA_LHHDV"].Visible = false;
            }
            else
            {
                // Only the label changes here; btnInKeKhaiThue keeps whatever visibility it had.
                btnKeKhaiThue.Text = "Kê khai thuế >>";
            }
        }

        #endregion
    }

}
