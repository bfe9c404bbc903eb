/*
 * Handles lookups for the voucher-number box txtCTU_DT01__SO_CTGS and the list combo boxes on this
 * form, and reads two flags from the shared m_htBienht settings table. OpenFrmDM opens a full
 * catalogue form and sets setDataForCbb and setTextForCbb as static callbacks that the catalogue
 * form calls back into. OpenFrmSearch shows a modal frmSearch2 picker, and its choice comes back
 * through frm_SelectedIDs, with the sender kept in objTemp between those two calls. The CTGS paths
 * look up the chosen SO_CTGS in the catalogue table and copy its NGAY_CTGS into
 * dtbCTU_DT01__NGAY_CTGS.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using IFS2008_DataAccess;
using IFS2008_Util;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmCNCT_DUTOAN : KETOAN.frmCNCT_KT_Parent
    {

        /// <summary>
        /// Defaults to true, so the feature counts as on when the SUDUNG_CTMT setting is missing or
        /// null. It is off only when the stored value, lower-cased, is exactly "false", so "False"
        /// and "FALSE" also turn it off.
        /// </summary>
        private static bool checkSuDungCTMT()
        {
            bool bResult = true;
            if (IFS2008_Controls.frmParent.m_htBienht.Contains("SUDUNG_CTMT") &&
                IFS2008_Controls.frmParent.m_htBienht["SUDUNG_CTMT"] != null &&
                "false".Equals(IFS2008_Controls.frmParent.m_htBienht["SUDUNG_CTMT"].ToString().ToLower()))
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Works the same way as checkSuDungCTMT but reads the SUDUNG_PHONGBAN setting. A missing
        /// or null entry gives true, and only a case-insensitive "false" gives false.
        /// </summary>
        private static bool checkSuDungPBAN()
        {
            bool bResult = true;
            if (IFS2008_Controls.frmParent.m_htBienht.Contains("SUDUNG_PHONGBAN") &&
                IFS2008_Controls.frmParent.m_htBienht["SUDUNG_PHONGBAN"] != null &&
                "false".Equals(IFS2008_Controls.frmParent.m_htBienht["SUDUNG_PHONGBAN"].ToString().ToLower()))
            {
                bResult = false;
            }
            return bResult;
        }

        #region Biến cục bộ

        #endregion

        #region Hàm hủy dependent object

        #endregion
        
        #region Hàm dựng

        #endregion

        #region Hàm tạo
        #endregion

        #region Hàm xử lý sự kiện cho CommonFrom
  
        #endregion

        #region Hàm chức năng

        /// <summary>
        /// Any change to the group radio button hands off to showColByRbMucRbNhom. This handler
        /// adds nothing else.
        /// </summary>
        protected void rbNhom_CheckedChanged(object sender, System.EventArgs e)
        {
            showColByRbMucRbNhom();
        }

        #endregion

        #region Hàm xử lý sự kiện cho các control
        #region Gán giá trị ogái cho textbox


        #endregion

       

        #region Xử lý chung
        /// <summary>
        /// Sets up the voucher-number box so that its open-form hook runs OpenFrmDM with the CTGS
        /// catalogue name, and its key-press hook runs OpenFrmSearch.
        /// </summary>
        private void SetEventForCbb()
        {
            this.txtCTU_DT01__SO_CTGS.FormName = "frmDM_CTGS";
            this.txtCTU_DT01__SO_CTGS.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(OpenFrmDM);
            this.txtCTU_DT01__SO_CTGS.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(OpenFrmSearch);
        }

        #region Hàm gọi form danh mục


        /// <summary>
        /// Reads the catalogue form name and the current trimmed text from the sender, opens that
        /// catalogue form, and then sets the static callbacks it uses to send values back. A
        /// read-only text box returns before anything opens. Exceptions go to the shared exception
        /// handler.
        /// </summary>
        private void OpenFrmDM(object sender, string strFormName)
        {
            try
            {
                string strTableName = "";
                string strMATD = "";

                // The type checks use exact GetType equality, so subclasses of these controls
                // match none of the branches. For such a sender, the table name stays empty.
                if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
                {
                    IFS2008_Controls.IFS2008_cbbListview_Label m_cbb = (IFS2008_Controls.IFS2008_cbbListview_Label)sender;
                    strTableName = m_cbb.FormName;
                    strMATD = m_cbb.Text.Trim();
                }
                if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
                {
                    IFS2008_Controls.IFS2008_cbbListview m_cbb = (IFS2008_Controls.IFS2008_cbbListview)sender;
                    strTableName = m_cbb.FormName;
                    strMATD = m_cbb.Text.Trim();
                }
                else if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
                {
                    IFS2008_Controls.IFS2008_TextBox m_txt = (IFS2008_Controls.IFS2008_TextBox)sender;
                    if (m_txt.ReadOnly)
                        return;
                    strTableName = m_txt.FormName;
                    strMATD = m_txt.Text.Trim();

                    // The cached CTGS table is cleared before the catalogue opens. The catalogue
                    // can change vouchers, so this drops the stale cache.
                    if (m_txt.FormName == "frmDM_CTGS")
                    {
                        dtTableCTGS = null;
                    }
                }

                // The foreign-currency catalogue name is mapped onto the frmDM_TTE form before the
                // form is opened.
                if (strTableName == "frmDM_NTE") strTableName = "frmDM_TTE";

                DANHMUC.frmDANHMUC_Parent.OpenFormByName(strTableName, this.ParentForm, sender);

                // When a jump delegate is set, it gets the text the user had typed, so the
                // catalogue can go to that code.
                if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
                    DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(sender, strMATD);

                // Both hooks are static and shared, so whichever form called OpenFrmDM last gets
                // the callbacks.
                IFS2008_Controls.IFS2008_DataGridView.Setvalue = setTextForCbb;
                DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(setDataForCbb);
            }
            catch (System.Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Runs when the catalogue form returns data. It refreshes the control recorded in the
        /// static frmParent.objOpen. The sender must be a frmParent, or the cast throws and the
        /// error is shown in a dialog.
        /// </summary>
        private void setDataForCbb(object sender, DataTable dtTable)
        {
            try
            {
                frmParent objOpenMother = (frmParent)sender;
                if (frmParent.objOpen != null)
                {
                    if (frmParent.objOpen.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
                    {
                        IFS2008_Controls.IFS2008_cbbListview_Label objOpen = (IFS2008_Controls.IFS2008_cbbListview_Label)frmParent.objOpen;
                        System.Data.DataView dv;

                        string FormName = "";
                        dv = new DataView(dtTable);
                        FormName = objOpen.FormName;
                        // The sort column comes from the text after the first underscore of the
                        // form name. For example, "frmDM_CTGS" gives "MA_CTGS".
                        dv.Sort = "MA_" + objOpen.FormName.Substring(objOpen.FormName.IndexOf('_') + 1);
                        // cbbHMGN returns before BindDataIFS, so it is not rebound from here.
                        if (objOpen.Name == "cbbHMGN") return;

                        objOpen.BindDataIFS();
                    }
                    else if (frmParent.objOpen.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
                    {
                        IFS2008_Controls.IFS2008_cbbListview objOpen = (IFS2008_Controls.IFS2008_cbbListview)frmParent.objOpen;
                        System.Data.DataView dv = new DataView(dtTable);
                        string FormName = objOpen.FormName.Substring(objOpen.FormName.IndexOf('_') + 1);
                        // The goods catalogue keys on VTU columns. So "frmDM_HANGHOA" sorts by
                        // "MA_VTU", not by "MA_HANGHOA".
                        if (FormName == "HANGHOA") FormName = "VTU";
                        dv.Sort = "MA_" + FormName;
                        // cbbMaNTE keeps its existing list. Every other combo gets a sorted copy
                        // of the returned table.
                        if (objOpen.Name == "cbbMaNTE") return;
                        objOpen.dataTable = dv.ToTable().Copy();
                    }
                }
            }
            catch (Exception ex)
            {
                IFS2008_Controls.alert.showDialog(ex.ToString(), IFS2008_Controls.alertStyle.NormalStyle);
            }
        }

        /// <summary>
        /// Puts a code picked in the catalogue grid into the control that opened it. For combos,
        /// the code must first pass the combo's own check, or a "not allowed" alert is shown
        /// instead.
        /// </summary>
        private void setTextForCbb(object sender, string strMa)
        {
            if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
            {
                IFS2008_Controls.IFS2008_cbbListview_Label cbb = (IFS2008_Controls.IFS2008_cbbListview_Label)sender;
                if (cbb.checkValue1(strMa))
                {
                    cbb.Text = strMa;
                    cbb.Focus();
                }
                else
                {
                    alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.AlertStyle);
                    cbb.Focus();
                }
            }
            else if ((sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview)))
            {
                IFS2008_Controls.IFS2008_cbbListview cbb = (IFS2008_Controls.IFS2008_cbbListview)sender;
                if (cbb.checkValue(strMa))
                {
                    cbb.Text = strMa;
                    // Grid-hosted combos don't take focus. A Tab key press and release are sent
                    // instead (flag 2 is the Win32 key-up flag), so the grid moves to the next
                    // cell.
                    if (cbb.Name.Contains("cbbGrid"))
                    {
                        keybd_event((byte)Keys.Tab, 0, 0, UIntPtr.Zero);
                        keybd_event((byte)Keys.Tab, 0, 2, UIntPtr.Zero);
                    }
                    else
                        cbb.Focus();
                }
                else
                {
                    alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.AlertStyle);
                    cbb.Focus();
                }
            }
            else if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
            {
                IFS2008_Controls.IFS2008_TextBox txt = (IFS2008_Controls.IFS2008_TextBox)sender;
                txt.Text = strMa;
                if (txt.FormName == "frmDM_CTGS")
                {
                    DataRow[] foundRows;
                    // The lookup uses the voucher box's text, which was just set from strMa. A
                    // match copies that voucher's date into the date field.
                    foundRows = GetDM_CTGS().Select("SO_CTGS = '" + txtCTU_DT01__SO_CTGS.Text + "'");
                    if (foundRows.Length > 0)
                    {
                        dtbCTU_DT01__NGAY_CTGS.Text = foundRows[0]["NGAY_CTGS"].ToString();
                    }
                }
                
                txt.Focus();
            }
            // This is set after every sender type, including unmatched ones, so the grid form is
            // allowed to close.
            IFS2008_Controls.IFS2008_DataGridView.booAlowCloseForm = true;
        }
        #endregion

        /// <summary>
        /// Builds and shows a modal two-column picker for the sender. It records the sender in
        /// objTemp first, so frm_SelectedIDs knows which control to fill.
        /// </summary>
        private void OpenFrmSearch(object sender)
        {
            string strTableName = "";
            string strId = "";
            string strDesc = "";
            objTemp = sender;
            DataTable dtResult = new DataTable();
            if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
            {
                #region cbb

                IFS2008_Controls.IFS2008_cbbListview_Label c = (IFS2008_Controls.IFS2008_cbbListview_Label)sender;
                dtResult = c.dataTable.Copy();
                // Columns are removed from the end down to index 2, so only the first two columns
                // remain, which are the code and the name.
                if (dtResult.Columns.Count > 2)
                    for (int i = dtResult.Columns.Count - 1; i > 1; i--)
                        dtResult.Columns.RemoveAt(i);
                // The names come from the form name. For example, "frmDM_KHO" gives table
                // "DM_KHO", id column "MA_KHO" and description column "TEN_KHO".
                strTableName = c.FormName.Substring(3);
                strId = "MA" + strTableName.Substring(2);
                strDesc = "TEN" + strTableName.Substring(2);
                #endregion
            }
            if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
            {
                #region cbb

                IFS2008_Controls.IFS2008_cbbListview c = (IFS2008_Controls.IFS2008_cbbListview)sender;
                dtResult = c.dataTable.Copy();
                if (dtResult.Columns.Count > 2)
                    for (int i = dtResult.Columns.Count - 1; i > 1; i--)
                        dtResult.Columns.RemoveAt(i);
                strTableName = c.FormName.Substring(3);
                strId = "MA" + strTableName.Substring(2);
                strDesc = "TEN" + strTableName.Substring(2);
                #endregion
            }
            else if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
            {
                #region txt
                IFS2008_Controls.IFS2008_TextBox c = (IFS2008_Controls.IFS2008_TextBox)sender;
                if (c.ReadOnly) return;

                dtResult = GetDM_CTGS();
                strTableName = "DM_CTGS";
                // For the voucher box, the id column is "SO_CTGS" and the description column is
                // "NGAY_CTGS", so the picker lists voucher numbers with their dates.
                strId = "SO" + strTableName.Substring(2);
                strDesc = "NGAY" + strTableName.Substring(2);

                #endregion
            }

            // Catalogue aliases are applied before the header lookup, so the captions are looked
            // up under the real column names.
            if (strId == "MA_HANGHOA") strId = "MA_VTU";
            if (strId=="MA_LOAIKHOAN2") strId = "MA_LOAIKHOAN";

            System.Collections.Hashtable htHeader = new Hashtable();
            // A caption from the shared header table is used only when it is present and
            // non-empty. Otherwise the raw column name becomes the header.
            if (frmParent.m_htHeaderDgr_vi != null && frmParent.m_htHeaderDgr_vi.Contains(strId) 
                && frmParent.m_htHeaderDgr_vi[strId].ToString() != "")
                htHeader.Add(strId, frmParent.m_htHeaderDgr_vi[strId].ToString());
            else
                htHeader.Add(strId, strId);

            if (strDesc == "TEN_HANGHOA") strDesc = "TEN_VTU";
            if (strDesc == "TEN_LOAIKHOAN2") strDesc = "TEN_LOAIKHOAN";

            if (frmParent.m_htHeaderDgr_vi != null && frmParent.m_htHeaderDgr_vi.Contains(strDesc)
                && frmParent.m_htHeaderDgr_vi[strDesc] != null && frmParent.m_htHeaderDgr_vi[strDesc].ToString() != "")
                htHeader.Add(strDesc, frmParent.m_htHeaderDgr_vi[strDesc].ToString());
            else
                htHeader.Add(strDesc, strDesc);

            Hashtable htWidth = new Hashtable();
            htWidth.Add(strId, 100);
            htWidth.Add(strDesc, 250);

            IFS2008_Controls.frmSearch2 frm = new IFS2008_Controls.frmSearch2(dtResult, htHeader, htWidth, strId, strDesc);
            try
            {
                // The form was just created, so it has no handler attached yet. Removing one first
                // only stops the handler from being added twice.
                frm.SelectChangerEventArgs -= new SelectChangerEventHandler(frm_SelectedIDs);
            }
            catch (Exception ex) { }
            frm.SelectChangerEventArgs += new SelectChangerEventHandler(frm_SelectedIDs);
            // ShowDialog blocks until the picker closes. frm_SelectedIDs therefore runs before
            // this method returns.
            frm.ShowDialog();
        }

        /// <summary>
        /// Only the first selected id is used. An empty selection sends focus back to the voucher
        /// box.
        /// </summary>
        private void frm_SelectedIDs(System.Collections.ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count > 0)
            {
                if (objTemp.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
                {
                    ((IFS2008_Controls.IFS2008_cbbListview_Label)objTemp).Text = SelectedIDs[0].ToString();
                }
                if (objTemp.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
                {
                    IFS2008_Controls.IFS2008_cbbListview ctl = (IFS2008_Controls.IFS2008_cbbListview)objTemp;
                    ctl.Text = SelectedIDs[0].ToString();
                    // A hidden grid combo is made visible again. The method returns at once, so
                    // nothing else runs for it.
                    if (!ctl.Visible)
                    {
                        ctl.Visible = true;
                        return;
                    }
                }

                else if (objTemp.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
                {
                    ((IFS2008_Controls.IFS2008_TextBox)objTemp).Text = SelectedIDs[0].ToString();
                    DataRow[] foundRows;
                    // This lookup reads the cached dtTableCTGS field directly. A voucher number
                    // that is not found clears the voucher box, so only a number that exists can
                    // stay.
                    foundRows = dtTableCTGS.Select("SO_CTGS = '" + SelectedIDs[0].ToString() + "'");
                    if (foundRows.Length > 0)
                    {
                        dtbCTU_DT01__NGAY_CTGS.Text = foundRows[0]["NGAY_CTGS"].ToString();
                    }
                    else
                    {
                        txtCTU_DT01__SO_CTGS.Text = "";
                    }
                }
            }
            else
            {
                txtCTU_DT01__SO_CTGS.Focus();
                return;
            }
        }

        /// <summary>
        /// Records the box as m_txtMAcurrent for any key. Only Tab triggers the voucher lookup.
        /// </summary>
        private void txtMA_CheckOnkeyTabSender(object Sender, Keys keyData)
        {
            m_txtMAcurrent = (IFS2008_Controls.IFS2008_TextBox)Sender;

            if (keyData == Keys.Tab)
            {
                DataRow[] foundRows;
                // Single quotes are doubled, which is how DataTable.Select escapes a quote inside
                // a string literal. For example, "A'B" becomes 'A''B' in the filter.
                foundRows = GetDM_CTGS().Select("SO_CTGS = '" + m_txtMAcurrent.Text.Replace("'", "''") + "'");
                if (foundRows.Length == 0)
                {
                    // An unknown number opens the picker instead of accepting the typed text.
                    this.OpenFrmSearch(Sender);
                    return;
                }
                else
                {
                    dtbCTU_DT01__NGAY_CTGS.Text = foundRows[0]["NGAY_CTGS"].ToString();
                }
            }
        }

        #region Kiểm tra trùng dữ liệu và underfined
        private void txtCTU_DT01__SO_CTGS_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter or Tab, checks the typed voucher number against the catalogue. It fills the
            // date when the number is found and opens the picker when it is not.
            if (this.txtCTU_DT01__SO_CTGS.ReadOnly) return;
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                m_txtMAcurrent = (IFS2008_Controls.IFS2008_TextBox)sender;
                // An empty box is accepted as is, with no lookup and no picker.
                if (m_txtMAcurrent.Text.Length == 0)
                {
                    txtCTU_DT01__SO_CTGS.Text = "";
                    return;
                }

                // The key-press hook is switched off during the lookup and the possible modal
                // picker, and switched back on afterwards.
                txtCTU_DT01__SO_CTGS.keyPressActive = false;
                DataRow[] foundRows;
                // Here quotes are removed, not doubled. For example, "A'B" is searched as "AB".
                foundRows = GetDM_CTGS().Select("SO_CTGS = '" + m_txtMAcurrent.Text.Replace("'", "") + "'");
                if (foundRows.Length == 0)
                {
                    OpenFrmSearch(sender);
                }
                else
                {
                    dtbCTU_DT01__NGAY_CTGS.Text = foundRows[0]["NGAY_CTGS"].ToString();
                }
                txtCTU_DT01__SO_CTGS.keyPressActive = true;
            }

        }
        private void txtCTU_DT01__SO_CTGS_TextChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// A double-click opens the CTGS catalogue, the same as the box's open-form hook.
        /// </summary>
        private void txtCTU_DT01__SO_CTGS_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OpenFrmDM(sender, this.txtCTU_DT01__SO_CTGS.FormName);
        }

        #endregion
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on an explicit dispose, and never
            // during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
