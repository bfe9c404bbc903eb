/*
 * Fills and drives the lookup controls of a voucher-entry form and runs its tax-declaration grid.
 * OpenFrmSearch stores the sender in objTemp, trims a copy of its data to two columns and opens
 * frmSearch2 modally; frm_SelectedIDs then writes the first chosen code back into objTemp.
 * setDataForCbb reloads data for whichever control sits in the static frmParent.objOpen, chosen by
 * control name, and setTextForCbb validates a chosen code before showing it. The dgr_KKThue
 * handlers fill partner details, compute TIEN_HANG and copy invoice fields into new rows. The tax
 * tab and its toggle button are kept in step.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using WELTADOR;
using WELTADOR.Data;
using IFS2008_Controls;
using DANHMUC;
namespace KETOAN
{
    public partial class frmCNCT_BL_NN : frmCNCT_KT_Parent
    {
        //Set du lieu cho combobox

        private void setDataForCbb(object sender, DataTable dtTable)
        {
            // Any exception in here, including the sender cast and the sort below, is caught and
            // shown with its full text in an error dialog.
            try
            {
                // The cast throws when sender is not a frmParent, and that lands in the catch.
                frmParent frm = (frmParent)sender;

                // The control to refresh comes from the static frmParent.objOpen and not from
                // sender; when it is null the method does nothing.
                if (IFS2008_Controls.frmParent.objOpen != null)
                {
                    // The exact type is compared, so a subclass of IFS2008_cbbListview_Label
                    // matches neither branch.
                    if (IFS2008_Controls.frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview_Label))
                    {
                        IFS2008_cbbListview_Label cbb = (IFS2008_cbbListview_Label)IFS2008_Controls.frmParent.objOpen;
                        DataView dataView = new DataView(dtTable);
                        // The sort column comes from the text after the first underscore of
                        // FormName, e.g. "frmDM_TK" gives "MA_TK"; without an underscore IndexOf
                        // returns -1 and the whole name is used. Sorting on a column the table
                        // lacks throws.
                        dataView.Sort = "MA_" + cbb.FormName.Substring(cbb.FormName.IndexOf('_') + 1);

                        // Each named case reloads its catalogue through getDataIFS or BindDataIFS
                        // and ignores dtTable.
                        switch (cbb.Name)
                        {
                            case "cbbCHUONG":
                                cbb.dataTable = getDataIFS.GetDM_CHUONG();
                                break;
                            case "cbbPhongBan":
                                cbb.dataTable = getDataIFS.GetDM_PBAN();
                                break;
                            case "cbbLOAIKHOAN":
                                cbb.dataTable = getDataIFS.GetDM_LOAIKHOAN();
                                break;
                            case "cbbNVU":
                                cbb.dataTable = getDataIFS.GetDM_NVU();
                                break;
                            // Debit and credit accounts both get the full account catalogue.
                            case "cbbTKNO":
                                cbb.dataTable = getDataIFS.GetDM_TK();
                                break;
                            case "cbbTKCO":
                                cbb.dataTable = getDataIFS.GetDM_TK();
                                break;

                            case "cbbTKNB_NO":
                                // Off-balance accounts are limited to those whose MA_TK starts
                                // with '0'; the double quotes around MA_TK belong to the filter
                                // text.
                                cbb.dataTable = getDataIFS.GetDM_TK2("\"MA_TK\" like '0%'");
                                break;

                            case "cbbTKNB_CO":
                                cbb.dataTable = getDataIFS.GetDM_TK2("\"MA_TK\" like '0%'");
                                break;
                            case "cbbDTPN":
                                // This case fills the form's own cbbDTPN field instead of cbb. It
                                // also fills the left and right detail panels, filtered by the
                                // account in cbbTKNO for the left and cbbTKCO for the right.
                                cbbDTPN.dataTable = getDataIFS.GetDTPhapNhan();
                                ucTK_MaDM_Left.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(cbbTKCO.Text);
                                break;
                            case "cbbDTTH":
                                // Both detail panels get the same DTTH table, and the opening
                                // control is not touched.
                                ucTK_MaDM_Left.cbbDTTH.dataTable = getDataIFS.GetDM_DTTH();
                                ucTK_MaDM_Right.cbbDTTH.dataTable = getDataIFS.GetDM_DTTH();
                                break;
                            case "cbbLQ2":
                                // LQ2 lists depend on the chosen account, so each side is filtered
                                // by its own debit or credit account.
                                ucTK_MaDM_Left.cbbLQ2.dataTable = getDatatableLQ2_ByMA_TK(cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbLQ2.dataTable = getDatatableLQ2_ByMA_TK(cbbTKCO.Text);
                                break;
                            case "cbbNVON":
                                // From here on, each case rebinds the same-named combobox in both
                                // detail panels and not the opening control.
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
                                // Any name not listed rebinds the opening control itself.
                                cbb.BindDataIFS();
                                break;
                        }
                    }

                    // This is a separate if and not an else, but the exact types differ, so at
                    // most one branch runs.
                    if (IFS2008_Controls.frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview))
                    {
                        IFS2008_cbbListview cbb = (IFS2008_cbbListview)IFS2008_Controls.frmParent.objOpen;
                        DataView dataView = new DataView(dtTable);
                        string subStr = cbb.FormName.Substring(cbb.FormName.IndexOf('_') + 1);
                        // Goods catalogues are keyed by VTU columns, so "frmDM_HANGHOA" sorts on
                        // "MA_VTU".
                        if (subStr == "HANGHOA")
                            subStr = "VTU";
                        dataView.Sort = "MA_" + subStr;

                        switch (cbb.Name)
                        {
                            case "cbbMaNTE":
                                cbb.dataTable = getDataIFS.GetNgoaiTe();
                                break;
                            case "cbbDTPN":
                                cbb.dataTable = getDataIFS.GetDTPhapNhan();
                                ucTK_MaDM_Left.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(cbbTKNO.Text);
                                ucTK_MaDM_Right.cbbDTPN.dataTable = getDatatableDTPN_ByMA_TK(cbbTKCO.Text);
                                break;
                            default:
                                // ToTable turns the sorted view into a new table in that order,
                                // and Copy detaches it again before it is handed to the combobox.
                                cbb.dataTable = dataView.ToTable().Copy();
                                break;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // ex.ToString includes the stack trace in the dialog text.
                alert.showDialog(ex.ToString(), alertStyle.error);
            }
        }

        //Set gia tri cho combobox

        private void setTextForCbb(object sender, string strMa)
        {
            // Three sender types are handled: label combobox, plain combobox and textbox; any
            // other type only reaches the flag at the end.
            if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
            {
                IFS2008_cbbListview_Label cbb = (IFS2008_cbbListview_Label)sender;

                // A rejected code leaves Text unchanged, shows a warning and still returns focus
                // to the control.
                if (cbb.checkValue1(strMa))
                {
                    cbb.Text = strMa;
                    cbb.Focus();
                }
                else
                {
                    alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.warning);
                    cbb.Focus();
                }
            }
            else
                if (sender.GetType() == typeof(IFS2008_cbbListview))
                {
                    IFS2008_cbbListview cbb = (IFS2008_cbbListview)sender;
                    if (cbb.checkValue(strMa))
                    {
                        cbb.Text = strMa;

                        // For grid-embedded comboboxes, focus moves to btnDelete and then a
                        // synthetic Tab press and release goes through keybd_event; flag 2 is the
                        // key-up event. This moves focus on instead of back into the combobox.
                        if (cbb.Name.Contains("cbbGrid"))
                        {
                            btnDelete.Focus();
                            keybd_event((byte)Keys.Tab, 0, 0, (UIntPtr)0);
                            keybd_event((byte)Keys.Tab, 0, 2, (UIntPtr)0);
                        }
                        else
                        {
                            cbb.Focus();
                        }
                    }
                    else
                    {
                        alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.warning);
                        cbb.Focus();
                    }
                }
                else
                {
                    if (sender.GetType() == typeof(IFS2008_TextBox))
                    {
                        IFS2008_TextBox txt = (IFS2008_TextBox)sender;
                        txt.Text = strMa;
                        // For the CTGS voucher picker, the date is looked up by txtSoCTGS.Text and
                        // not by strMa; when no row matches, txtNgayCTGS keeps its old value.
                        if (txt.FormName == "frmDM_CTGS")
                        {
                            DataRow[] dr = GetDM_CTGS().Select("SO_CTGS = '" + txtSoCTGS.Text + "'");
                            if (dr.Length > 0)
                            {
                                txtNgayCTGS.Text = dr[0]["NGAY_CTGS"].ToString();
                            }
                        }

                        txt.Focus();
                    }
                }

            // The flag is set for every sender, including rejected codes and unhandled types.
            IFS2008_DataGridView.booAlowCloseForm = true;
        }

        //Mo form tra cuu

        private void OpenFrmSearch(object sender)
        {
            String strMaDM = "";
            String strMaID = "";
            String strTenID = "";

            // objTemp must hold the sender before ShowDialog, because frm_SelectedIDs writes the
            // selection back through it.
            objTemp = sender;
            DataTable dtb = new DataTable();

            if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
            {
                IFS2008_cbbListview_Label cbb = (IFS2008_cbbListview_Label)sender;
                // The copy lets columns be removed without changing the combobox's own table.
                dtb = cbb.dataTable.Copy();


                if (dtb.Columns.Count > 2)
                {
                    // Only the first two columns (code and name) are kept; removal runs from the
                    // end so indexes stay valid, e.g. with 5 columns it removes 4, 3 and then 2.
                    for (int i = dtb.Columns.Count - 1; i > 1; i--)
                    {
                        dtb.Columns.RemoveAt(i);
                    }
                }
                // The first three characters of FormName are dropped and the next two are skipped
                // for the column stem, e.g. "frmDM_TK" gives "DM_TK", then "MA_TK" and "TEN_TK"; a
                // FormName shorter than five characters throws here.
                strMaDM = cbb.FormName.Substring(3);
                strMaID = "MA" + strMaDM.Substring(2);
                strTenID = "TEN" + strMaDM.Substring(2);
            }

            if (sender.GetType() == typeof(IFS2008_cbbListview))
            {
                IFS2008_cbbListview cbb = (IFS2008_cbbListview)sender;
                dtb = cbb.dataTable.Copy();

                if (dtb.Columns.Count > 2)
                {
                    for (int i = dtb.Columns.Count - 1; i > 1; i--)
                    {
                        dtb.Columns.RemoveAt(i);
                    }
                }
                strMaDM = cbb.FormName.Substring(3);
                strMaID = "MA" + strMaDM.Substring(2);
                strTenID = "TEN" + strMaDM.Substring(2);

            }
            else
                if (sender.GetType() == typeof(IFS2008_TextBox))
                {

                    // A read-only textbox opens no search.
                    if (((IFS2008_TextBox)sender).ReadOnly == true)
                        return;

                    // A textbox always searches CTGS vouchers, with "DM_CTGS" giving the columns
                    // SO_CTGS and NGAY_CTGS.
                    dtb = GetDM_CTGS();
                    strMaDM = "DM_CTGS";
                    strMaID = "SO" + strMaDM.Substring(2);
                    strTenID = "NGAY" + strMaDM.Substring(2);
                }
            // Alias stems are mapped to the real column names, HANGHOA to VTU and LOAIKHOAN2 to
            // LOAIKHOAN, before headers are looked up and the search form is built.
            if (strMaID == "MA_HANGHOA")
                strMaID = "MA_VTU";
            if (strMaID == "MA_LOAIKHOAN2")
                strMaID = "MA_LOAIKHOAN";
            Hashtable htHeader = new Hashtable();
            // The header uses the Vietnamese caption from m_htHeaderDgr_vi when it exists and is
            // not empty; otherwise the column name itself is shown.
            if (frmParent.m_htHeaderDgr_vi != null && frmParent.m_htHeaderDgr_vi.Contains(strMaID) && frmParent.m_htHeaderDgr_vi[strMaID].ToString() != "")
                htHeader.Add(strMaID, frmParent.m_htHeaderDgr_vi[strMaID].ToString());
            else
                htHeader.Add(strMaID, strMaID);

            if (strTenID == "TEN_HANGHOA")
                strTenID = "TEN_VTU";
            if (strTenID == "TEN_LOAIKHOAN2")
                strTenID = "TEN_LOAIKHOAN";

            if (frmParent.m_htHeaderDgr_vi != null && frmParent.m_htHeaderDgr_vi.Contains(strTenID) && frmParent.m_htHeaderDgr_vi[strTenID].ToString() != "")
                htHeader.Add(strTenID, frmParent.m_htHeaderDgr_vi[strTenID].ToString());
            else
                htHeader.Add(strTenID, strTenID);

            Hashtable htWidth = new Hashtable();
            // Column widths are 100 for the code and 250 for the name.
            htWidth.Add(strMaID, 100);
            htWidth.Add(strTenID, 250);

            frmSearch2 frm = new frmSearch2(dtb, htHeader, htWidth, strMaID, strTenID);
            try
            {
                // Removing the handler and then adding it leaves exactly one frm_SelectedIDs
                // subscription; the empty catch ignores any failure to remove it.
                frm.SelectChangerEventArgs -= new SelectChangerEventHandler(frm_SelectedIDs);
            }
            catch (Exception ex)
            {
            }
            frm.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
            // The call is modal, so OpenFrmSearch returns only after the search form closes.
            frm.ShowDialog();
        }

        private void frm_SelectedIDs(ArrayList SelectedIDs)
        {

            // Only the first selected ID is used, even when several come back.
            if (SelectedIDs.Count > 0)
            {

                if (objTemp.GetType() == typeof(IFS2008_cbbListview_Label))
                {
                    IFS2008_cbbListview_Label cbb = (IFS2008_cbbListview_Label)objTemp;

                    cbb.Text = SelectedIDs[0].ToString();
                }

                if (objTemp.GetType() == typeof(IFS2008_cbbListview))
                {
                    IFS2008_cbbListview cbb = (IFS2008_cbbListview)objTemp;

                    cbb.Text = SelectedIDs[0].ToString();
                    // A hidden combobox is made visible and the method returns at once.
                    if (!cbb.Visible)
                    {
                        cbb.Visible = true;
                        return;

                    }
                }
                else
                {
                    if (objTemp.GetType() == typeof(IFS2008_TextBox))
                    {
                        IFS2008_TextBox txtBox = (IFS2008_TextBox)objTemp;
                        txtBox.Text = SelectedIDs[0].ToString();

                        // The date comes from the dtTableCTGS field. When the chosen number is not
                        // found, txtSoCTGS is cleared, not the sender textbox.
                        DataRow[] dr = dtTableCTGS.Select("SO_CTGS = '" + SelectedIDs[0].ToString() + "'");
                        if (dr.Length == 0)
                        {
                            txtSoCTGS.Text = "";
                            return;
                        }
                        txtNgayCTGS.Text = dr[0]["NGAY_CTGS"].ToString();
                    }
                }

            }
            else
            {
                // An empty selection sends focus to txtSoCTGS whatever the sender was.
                txtSoCTGS.Focus();
            }
        }

        //Goi den chung tu ke toan
        public void Call_CTKT_from_frmTHUE(string param)
        {
            // "handler_event" re-enables the form and grid only when frmCNCT_KT.frmCNCT_KT_loc is
            // visible, "save" calls SaveData, and any other value does nothing.
            switch (param)
            {
                case "handler_event":
                    if (frmCNCT_KT.frmCNCT_KT_loc.Visible)
                    {
                        this.Enabled = true;
                        dgrChiTiet.Enabled = true;
                        dgrChiTiet.Focus();
                        this.MinimizeBox = true;
                        // This needs dgrChiTiet to have a current cell; both cell-handling flags
                        // are then switched off.
                        dgrChiTiet.CurrentCell.Selected = true;
                        dgrChiTiet.booHandeCellLeave = false;
                        dgrChiTiet.booHandleOnCellEnter = false;
                    }
                    break;
                case "save":
                    SaveData();
                    break;
            }
        }

        //Tinh lai thue GTGT

        private void dgr_KKThue_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Exceptions, including a failed catalogue lookup, go to
            // WELTADOR.ExceptionHandler.Process.
            try
            {
                if (dgr_KKThue.Columns[e.ColumnIndex].Name == "MA_DTPN")
                {
                    // Partner details are filled only when MA_THUE is not null and MA_DTPN is not
                    // blank. Each value comes from the first cbbDM_DTPN row with that code, and a
                    // code with no row throws an index error into the catch.
                    if (dgr_KKThue.CurrentRow.Cells["MA_THUE"].Value != null && !dgr_KKThue["MA_DTPN", dgr_KKThue.CurrentRow.Index].Value.ToString().Trim().Equals(""))
                    {
                        dgr_KKThue["TEN_DTPN", dgr_KKThue.CurrentRow.Index].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + dgr_KKThue["MA_DTPN", dgr_KKThue.CurrentRow.Index].Value + "' ")[0]["TEN_DTPN"].ToString();
                        // The address is filled only when empty, so an address typed by the user
                        // is kept; name and VAT code are always overwritten.
                        if (dgr_KKThue["DIA_CHI", dgr_KKThue.CurrentRow.Index].Value.ToString().Equals(""))
                        {
                            dgr_KKThue["DIA_CHI", dgr_KKThue.CurrentRow.Index].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + dgr_KKThue["MA_DTPN", dgr_KKThue.CurrentRow.Index].Value + "' ")[0]["DIA_CHI"].ToString();
                        }
                        dgr_KKThue["MASO_VAT", dgr_KKThue.CurrentRow.Index].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + dgr_KKThue["MA_DTPN", dgr_KKThue.CurrentRow.Index].Value + "' ")[0]["MASO_VAT"].ToString();
                    }
                }

                //cap nhat tien thue
                if (dgr_KKThue.Columns[e.ColumnIndex].Name == "MA_THUE")
                {
                    // A non-blank tax code recalculates the tax through tinhthue.
                    if (dgr_KKThue.CurrentRow.Cells["MA_THUE"].Value != null && !dgr_KKThue.CurrentRow.Cells["MA_THUE"].Value.ToString().Trim().Equals(""))
                    {
                        tinhthue();
                    }
                }
                // nhat ky mua hang
                if (dgr_KKThue.Columns[e.ColumnIndex].Name == "DON_GIA" && dgr_KKThue.Rows.Count > 0)
                {
                    // EndEdit commits the cell being edited so its value can be read. Separators
                    // are removed before the decimal conversion, e.g. SO_LUONG 3 and DON_GIA 20000
                    // give TIEN_HANG 60000.
                    dgr_KKThue.EndEdit();
                    if (dgr_KKThue["SO_LUONG", dgr_KKThue.CurrentRow.Index].Value.ToString() != "" && dgr_KKThue["DON_GIA", dgr_KKThue.CurrentRow.Index].Value.ToString() != "")
                    {
                        decimal soLuong = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(dgr_KKThue["SO_LUONG", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        decimal donGia = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(dgr_KKThue["DON_GIA", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value = soLuong * donGia;
                    }

                }
                // This mirrors the DON_GIA case, so leaving either factor recomputes TIEN_HANG,
                // but only when both cells are non-empty.
                if (dgr_KKThue.Columns[e.ColumnIndex].Name == "SO_LUONG" && dgr_KKThue.Rows.Count > 0)
                {
                    dgr_KKThue.EndEdit();
                    if (dgr_KKThue["DON_GIA", dgr_KKThue.CurrentRow.Index].Value.ToString() != "" && dgr_KKThue["SO_LUONG", dgr_KKThue.CurrentRow.Index].Value.ToString() != "")
                    {
                        decimal soLuong = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(dgr_KKThue["SO_LUONG", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        decimal donGia = ConvertIFS.ToDecimal(CUtil.removeSepaNumber(dgr_KKThue["DON_GIA", dgr_KKThue.CurrentRow.Index].Value.ToString()));
                        decimal tienHang = soLuong * donGia;
                        dgr_KKThue["TIEN_HANG", dgr_KKThue.CurrentRow.Index].Value = tienHang;
                    }
                }

                //cap nhat thue vat
                if ((dgr_KKThue.Columns[e.ColumnIndex].Name == "TIEN_HANG") && dgr_KKThue.Rows.Count > 1)
                {
                    // This reads the live editing control's text and not the committed cell value.
                    // With more than one row, a blank or "0" amount asks whether to save.
                    DataGridViewTextBoxNumberEditingControl ctr = ((DataGridViewTextboxNumberCell)dgr_KKThue["TIEN_HANG", e.RowIndex]).m_ctr;
                    if (ctr.Text.Trim().Equals("") || ctr.Text.Trim().Equals("0"))
                    {
                        confirmSaveTHue();
                    }
                }


            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }

        /// <summary>
        /// booHandeCellLeave is raised only for the length of the toolbar save and lowered again
        /// afterwards.
        /// </summary>
        private void confirmSaveTHue()
        {
            if (alert.showDialog("Bạn có muốn lưu không", alertStyle.warning_yesno) == DialogResult.Yes)
            {
                dgr_KKThue.booHandeCellLeave = true;
                toolbar_tbbtnSave_Click(null, null);
                dgr_KKThue.booHandeCellLeave = false;
            }
        }

        private void dgr_KKThue_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            // New rows are defaulted only when the current row is not the last one; more than one
            // row is needed because the row at Count - 2 is read as the previous row.
            if (dgr_KKThue.Rows.Count > 1 && dgr_KKThue.CurrentRow != null)
            {
                if (dgr_KKThue.CurrentRow.Index != dgr_KKThue.Rows.Count - 1)
                {
                    // The form field MA_DTPN is written even when empty, and its name is looked up
                    // only when it is not empty.
                    dgr_KKThue["MA_DTPN", dgr_KKThue.Rows.Count - 1].Value = MA_DTPN;
                    if (!MA_DTPN.Equals(""))
                    {
                        dgr_KKThue["TEN_DTPN", dgr_KKThue.Rows.Count - 1].Value = cbbDM_DTPN.dataTable.Select(" MA_DTPN = '" + MA_DTPN + "' ")[0]["TEN_DTPN"];
                    }

                    // Invoice number, date, series and address carry over from the previous row
                    // when it has them.
                    if (!dgr_KKThue["SOHD_KH", dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    {
                        dgr_KKThue["SOHD_KH", dgr_KKThue.Rows.Count - 1].Value = dgr_KKThue["SOHD_KH", dgr_KKThue.Rows.Count - 2].Value;
                    }

                    if (!dgr_KKThue["NGAYHD_KH", dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    {
                        dgr_KKThue["NGAYHD_KH", dgr_KKThue.Rows.Count - 1].Value = dgr_KKThue["NGAYHD_KH", dgr_KKThue.Rows.Count - 2].Value;
                    }


                    if (!dgr_KKThue["SERIE_VAT", dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    {
                        dgr_KKThue["SERIE_VAT", dgr_KKThue.Rows.Count - 1].Value = dgr_KKThue["SERIE_VAT", dgr_KKThue.Rows.Count - 2].Value;
                    }

                    if (!dgr_KKThue["DIA_CHI", dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    {
                        dgr_KKThue["DIA_CHI", dgr_KKThue.Rows.Count - 1].Value = dgr_KKThue["DIA_CHI", dgr_KKThue.Rows.Count - 2].Value;
                    }

                    // When the form gives no partner, the previous row's partner code and name are
                    // copied.
                    if (MA_DTPN.Equals("") && !dgr_KKThue["MA_DTPN", dgr_KKThue.Rows.Count - 2].Value.ToString().Equals(""))
                    {
                        dgr_KKThue["MA_DTPN", dgr_KKThue.Rows.Count - 1].Value = dgr_KKThue["MA_DTPN", dgr_KKThue.Rows.Count - 2].Value;
                        dgr_KKThue["TEN_DTPN", dgr_KKThue.Rows.Count - 1].Value = dgr_KKThue["TEN_DTPN", dgr_KKThue.Rows.Count - 2].Value;
                    }

                }
            }

        }

        //Xu ly giao dien  tinh thue

        private void btnKeKhaiThue_Click(object sender, EventArgs e)
        {
            if (btnKeKhaiThue.Visible)
            {
                // Button text decides direction: text containing ">>" opens the tax tab, otherwise
                // the main grid comes back.
                if (btnKeKhaiThue.Text.Contains(">>"))
                {
                    tabBottom.SelectedTab = tabKeKhaiThue;
                    btnKeKhaiThue.Text = "<< Bảng kê";
                    // The print button appears only when dgrLeft has rows and the form is not
                    // adding a new record.
                    if (dgrLeft.RowCount > 0 && action != ToolbarClick.Add)
                    {
                        btnInKeKhaiThue.Visible = true;
                    }
                    // An empty tax grid puts focus on btnAdd.
                    if (dgr_KKThue.Rows.Count == 0)
                    {
                        btnAdd.Focus();
                    }
                }
                else
                {
                    tabBottom.SelectedTab = tabGridMain;
                    btnKeKhaiThue.Text = "Kê khai thuế >>";
                    btnInKeKhaiThue.Visible = false;
                }
            }
        }
        //Xu ly sukien thay doi tab

        private void tabBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires when btnKeKhaiThue switches tabs, and it sets the same button text.
            if (tabBottom.SelectedTab == tabKeKhaiThue)
            {
                btnKeKhaiThue.Text = "<< Bảng kê";
                btnKeKhaiThue.Visible = true;

                // The first visit loads the grid with key1; later visits reload the DM_THUE
                // catalogue filtered by strWhere_Thue.
                if (dgr_KKThue.DataSource == null)
                {
                    loadGridThue(key1);
                }
                else
                {
                    cbbDM_THUE.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_THUE\",\"TEN_THUE\",* FROM \"DM_THUE\" where " + strWhere_Thue() + "  ORDER BY \"MA_THUE\"");
                    string strRule = strWhere_Thue();
                    // MA_LHHDV is visible when the rule contains "true" (with or without "false")
                    // and hidden when it contains only "false"; with neither, visibility stays as
                    // it was.
                    if (strRule.Contains("false") && strRule.Contains("true"))
                    {
                        dgr_KKThue.Columns["MA_LHHDV"].Visible = true;
                    }
                    else if (strRule.Contains("false"))
                    {
                        dgr_KKThue.Columns["MA_LHHDV"].Visible = false;
                    }
                    else if (strRule.Contains("true"))
                    {
                        dgr_KKThue.Columns["MA_LHHDV"].Visible = true;
                    }
                }
            }
            else
            {
                // Leaving the tax tab resets the button text only; the print button keeps its
                // current visibility.
                btnKeKhaiThue.Text = "Kê khai thuế >>";
            }
        }
    }
}
