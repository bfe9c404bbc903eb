/*
 * Event handlers for a partial form class that edits rows shown in the grid dgrNhapSoDu through an
 * account combo, paired amount boxes and a currency checkbox. m_TypyToolbarClick holds the toolbar
 * mode, and any mode other than Default (or IMPORT on row entry) is treated as an unsaved edit.
 * Row changes, filter changes and form closing in that state ask the user to save and record the
 * answer in blMustSave. htbN_C maps each trimmed account code to a letter (K, L, N or C), and that
 * letter decides which amount boxes are enabled. Refresh reloads the grid with blThayDoiDaTaSource
 * cleared so that row-entry handling is skipped until the reload finishes, then selects the saved
 * UNIQUEID row again.
 */
namespace KETOAN{
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using IFS2008_Controls;


    public partial class frmsodu : KETOAN.frmCNCT_KT_Parent
		{
        /// <summary>
        /// Runs each time a grid row becomes current. It first syncs the number format, then
        /// resolves any pending edit, and only when no save is pending does it bind the row and
        /// recompute totals.
        /// </summary>
        private void dgrNhapSoDu_RowEnter(object sender,DataGridViewCellEventArgs e)
        {
            // strTP and strSP cache the decimal and separator settings last passed to the grid, so
            // TypeDecimal is set again only after frmParent's settings change.
            if ((strTP != frmParent.m_strDecimal) || (strSP != frmParent.m_strSepaNumber))
            {
                strTP = frmParent.m_strDecimal;
                strSP = frmParent.m_strSepaNumber;
                dgrNhapSoDu.TypeDecimal = frmParent.m_strDecimal;
            }   
            // Any toolbar mode except Default and IMPORT counts as an edit in progress. Leaving
            // the row prompts for a save before the new row is bound.
            if ((this.m_TypyToolbarClick != TypyToolbarClick.Default) && (this.m_TypyToolbarClick != TypyToolbarClick.IMPORT))
            {
                string text = "Bạn có muốn lưu lại không ?";
                // On Yes the flag is raised before the save handler is called with null arguments.
                // If blMustSave is still true afterwards, the binding block below is skipped.
                if (DialogResult.Yes == alert.showDialog(text, alertStyle.alertQuestionYesNo))
                {
                    this.blMustSave = true;
                    this.tbmain_tbbtnSave_Click(null, null);
                }
                else
                {
                    // On No the edit is dropped: the mode returns to Default and the toolbar is
                    // re-enabled, so the new row binds normally.
                    this.m_TypyToolbarClick = TypyToolbarClick.Default;
                    this.blMustSave = false;
                    this.EnabelToolBar();
                }
            }
            if (!this.blMustSave)
            {
                // blThayDoiDaTaSource is false while refresh is reloading the data. This keeps
                // rebinding events from pushing half-loaded rows into the text boxes.
                if (this.blThayDoiDaTaSource)
                {
                    this.m_iCurrentIndex = e.RowIndex;
                    this.BindingText(e.RowIndex);
                }
                // The last grid row is passed as the target index, as refresh does after
                // addRowTong. With only one row (Count 1) there is nothing to total, so the call
                // is skipped.
                if (this.dgrNhapSoDu.Rows.Count > 1
                    && this.blThayDoiDaTaSource)
                {
                    this.GetTotalValue(this.dgrNhapSoDu.Rows.Count - 1);
                }
                // The current row's UNIQUEID is kept so refresh can select the same record again
                // afterwards. Mono's grid tells RowEnter for the next row while a deleted row is
                // still being removed, when that row's cells read null.
                this.strUNIQUEID = Convert.ToString(this.dgrNhapSoDu.Rows[e.RowIndex].Cells["UNIQUEID"].Value);
            }
        }

        /// <summary>
        /// Applies only to accounts whose htbN_C letter is K or L. A nonzero amount on one side
        /// disables the boxes of the opposite side, and a zero amount enables them again. The
        /// txtDN/txtDNNT pair and the txtDC/txtDCNT pair are the two sides.
        /// </summary>
        private void txtDN_KeyUp(object sender,KeyEventArgs e)
        {
            IFS2008_TextBoxNumber boxs = (IFS2008_TextBoxNumber) sender;
            if (((this.cbTaiKhoan.IsValidate && (this.cbTaiKhoan.Text.Trim() != "")) && this.htbN_C.Contains(this.cbTaiKhoan.Text.Trim()))
                && (((this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "K") || (this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "L"))))
            {
                // Example: typing 500 into txtDN disables txtDC and txtDCNT. Clearing it back to 0
                // enables txtDC, and also txtDCNT if cbCoNTOrNot is checked.
                decimal num = Convert.ToDecimal(boxs.Value);
                if ((boxs.Name == "txtDN") || (boxs.Name == "txtDNNT"))
                {
                    // On zero the base box on the other side is always enabled. Its
                    // foreign-currency partner is enabled only while cbCoNTOrNot is checked;
                    // otherwise it stays as it was.
                    if(num == 0)
                    {
                        this.txtDC.Enabled = true;
                        if(this.cbCoNTOrNot.Checked)
                        {
                            this.txtDCNT.Enabled = true;
                            return;
                        }
                    }else
                    {
                        this.txtDC.Enabled = false;
                        this.txtDCNT.Enabled = false;
                        return;
                    }
                }
                else if((boxs.Name == "txtDC") || (boxs.Name == "txtDCNT"))
                {
                    if(num == 0)
                    {
                        this.txtDN.Enabled = true;
                        if(this.cbCoNTOrNot.Checked)
                        {
                            this.txtDNNT.Enabled = true;
                            return;
                        }
                    }else
                    {
                        // Unlike the DN branch, a nonzero DC-side amount does not return early.
                        // The outer return below ends the method either way.
                        this.txtDN.Enabled = this.txtDNNT.Enabled = false;
                    }
                }            
                return;   
            } 
        }

        /// <summary>
        /// Refreshes keyPressActive for the sender first, so the Return check uses the current
        /// state of the later boxes. A null event argument is passed because txt_EnabledChanged
        /// never reads it.
        /// </summary>
        private void txt_KeyDown(object sender,KeyEventArgs e)
        {
            txt_EnabledChanged(sender, null);
            IFS2008_TextBox box = (IFS2008_TextBox)sender;
            // In an edit mode, Return moves focus to the toolbar's save button only when
            // keyPressActive is false. This is the case when no later amount box is enabled and
            // visible.
            if (((this.m_TypyToolbarClick != TypyToolbarClick.Default) && !box.keyPressActive) 
                && (e.KeyCode == Keys.Return))
            {
                this.tbmain.Focus();
                this.tbmain.tbbtnSave.Select();
            }
        }

        /// <summary>
        /// Sets keyPressActive on the sender. The fixed order is txtDNNT, txtDCNT, txtDN, txtDC,
        /// txtLKPSNo, txtLKPSCo, txtLKPSNKD, txtLKPSCKD. The flag is true only if some box after
        /// the sender in that order is both enabled and visible.
        /// </summary>
        private void txt_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.m_TypyToolbarClick != TypyToolbarClick.Default)
            {
                IFS2008_TextBox box = (IFS2008_TextBox)sender;
                // Each branch checks only the boxes that follow the sender in the order. For
                // example, txtLKPSCo looks at txtLKPSNKD and txtLKPSCKD alone.
                if (((TextBox)sender).Name == "txtDNNT")
                {
                    if ((((this.txtDCNT.Enabled && this.txtDCNT.Visible) || ((this.txtDN.Enabled && this.txtDN.Visible) || ((this.txtDC.Enabled && this.txtDC.Visible) || ((this.txtLKPSNo.Enabled && this.txtLKPSNo.Visible) || ((this.txtLKPSCo.Enabled && this.txtLKPSCo.Visible) || ((this.txtLKPSNKD.Enabled && this.txtLKPSNKD.Visible) || (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible)))))))))
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }
                }
                else if (((TextBox)sender).Name == "txtDCNT")
                {
                    if ((((this.txtDN.Enabled && this.txtDN.Visible) || ((this.txtDC.Enabled && this.txtDC.Visible) || ((this.txtLKPSNo.Enabled && this.txtLKPSNo.Visible) || ((this.txtLKPSCo.Enabled && this.txtLKPSCo.Visible) || ((this.txtLKPSNKD.Enabled && this.txtLKPSNKD.Visible) || (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible))))))))
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }
                }
                else if (((TextBox)sender).Name == "txtDN")
                {
                    if (((this.txtDC.Enabled && this.txtDC.Visible) || ((this.txtLKPSNo.Enabled && this.txtLKPSNo.Visible) || ((this.txtLKPSCo.Enabled && this.txtLKPSCo.Visible) || ((this.txtLKPSNKD.Enabled && this.txtLKPSNKD.Visible) || (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible))))))
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }
                }
                else if (((TextBox)sender).Name == "txtDC")
                {
                    if (((this.txtLKPSNo.Enabled && this.txtLKPSNo.Visible) || ((this.txtLKPSCo.Enabled && this.txtLKPSCo.Visible) || ((this.txtLKPSNKD.Enabled && this.txtLKPSNKD.Visible) || (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible)))))
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }
                }
                else if (((TextBox)sender).Name == "txtLKPSNo")
                {
                    if (((this.txtLKPSCo.Enabled && this.txtLKPSCo.Visible) || ((this.txtLKPSNKD.Enabled && this.txtLKPSNKD.Visible) || (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible))))
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }
                }
                else if (((TextBox)sender).Name == "txtLKPSCo")
                {
                    if ((this.txtLKPSNKD.Enabled && this.txtLKPSNKD.Visible) || (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible))
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }
                }
                else if (((TextBox)sender).Name == "txtLKPSNKD")
                {
                    if (this.txtLKPSCKD.Enabled && this.txtLKPSCKD.Visible)
                    {
                        box.keyPressActive = true;
                    }
                    else
                    {
                        box.keyPressActive = false;
                    }

                }
                else if (((TextBox)sender).Name == "txtLKPSCKD")
                {
                    // txtLKPSCKD is last in the order, so it never has a later box and its flag is
                    // always false.
                    box.keyPressActive = false;
                }                              
            }
            else
            {
                // In Default mode the flag is not computed per box; every one of the eight boxes
                // gets true.
                this.txtLKPSNKD.keyPressActive = true;
                this.txtDNNT.keyPressActive = true;
                this.txtDN.keyPressActive = true;
                this.txtLKPSCKD.keyPressActive = true;
                this.txtDCNT.keyPressActive = true;
                this.txtDC.keyPressActive = true;
                this.txtLKPSNo.keyPressActive = true;
                this.txtLKPSCo.keyPressActive = true;
            }
        }

        private void cbNT_selectedIndexChange(object sender,EventArgs e)
        {
            
        }
        /// <summary>
        /// Responds to a new account selection. It resets the currency choice, reorders controls,
        /// and sets which inputs are enabled according to mode and account.
        /// </summary>
        private void cbTaiKhoan_selectedIndexChange(object sender, EventArgs e)
        {
            // Skips repeated notifications for the same nonempty account code. An empty code is
            // handled again every time because of the Equals("") test.
            if (this.oldMatk == this.cbTaiKhoan.Text && !this.oldMatk.Equals(""))
            {
                return;
            }
            this.oldMatk = this.cbTaiKhoan.Text;
            // blChangApterOpenDM suppresses this whole handler. The same flag is checked in
            // cbTKLoc_selectedIndexChange.
            if (!this.blChangApterOpenDM)
            {
                // A new account starts without foreign currency: the checkbox is unchecked and the
                // currency code text is cleared.
                if (this.cbCoNTOrNot.Checked)
                {
                    this.cbCoNTOrNot.Checked = false;
                    this.cbNT.Text = "";
                }
                
                if (TypyToolbarClick.Default == this.m_TypyToolbarClick)
                {
                    this.OrderAndShowControl();
                }
                else
                {
                    this.OrderAndShowControl();
                    if ((((this.m_TypyToolbarClick == TypyToolbarClick.Add) || (this.m_TypyToolbarClick == TypyToolbarClick.copy))
                        || (this.m_TypyToolbarClick == TypyToolbarClick.Update)))
                    {
                        this.EnabelCbbAndText();
                    }
                    // With no account chosen, every amount box and the currency checkbox are
                    // disabled. Otherwise the checkbox is enabled only when the account combo
                    // itself is enabled.
                    if (this.cbTaiKhoan.Text.Trim() == "")
                    {
                        this.cbCoNTOrNot.Enabled = this.txtLKPSNKD.Enabled 
						                         = this.txtLKPSNo.Enabled
                                                 = this.txtLKPSCo.Enabled
						                         = this.txtLKPSCKD.Enabled
                                                 = this.txtDN.Enabled    
                                                 = this.txtDNNT.Enabled
                                                 = this.txtDC.Enabled    
                                                 = this.txtDCNT.Enabled  = false;
                    }
                    else if(this.cbTaiKhoan.Enabled)
                    {
                        this.cbCoNTOrNot.Enabled = true;
                    }

                    // Only Add and Update (not copy) re-run the checkbox handler. This recomputes
                    // which currency boxes are enabled for the new account's htbN_C letter.
                    if (((this.m_TypyToolbarClick == TypyToolbarClick.Add) ||
                         (this.m_TypyToolbarClick == TypyToolbarClick.Update)))
                    {
                        this.cbCoNTOrNot_CheckedChanged(null, null);
                    }
                    // Only the false case is applied here; when booSuDungCTMT is true, the CTMT
                    // label and combo keep their current visibility.
                    if (!this.booSuDungCTMT)
                    {
                        this.lbCTMT.Visible = this.booSuDungCTMT;
                        this.cbCTMT.Visible = this.booSuDungCTMT;
                    }
                }
            }
        }

        /// <summary>
        /// Filter-combo handler. It resolves any unsaved edit first, then passes the filter text to
        /// setVisibleRow. Refresh also calls it directly when a filter other than empty or "Tất cả"
        /// is set.
        /// </summary>
        private void cbTKLoc_selectedIndexChange(object sender,EventArgs e)
        {
            // Input that fails the combo's own validation is ignored before any prompt.
            if (!((IFS2008_cbbListview_Label)sender).IsValidate)
                return;
            if (!this.blChangApterOpenDM)
            {
                if (this.m_TypyToolbarClick != TypyToolbarClick.Default)
                {
                    // The flag is raised before asking. Only the No answer clears it, and while it
                    // stays raised the filter is not applied.
                    this.blMustSave = true;
                    string text = "Bạn có muốn lưu lại không ?";
                    if (DialogResult.Yes == alert.showDialog(text, alertStyle.alertQuestionYesNo))
                    {
                        this.blMustSave = true;
                        this.tbmain_tbbtnSave_Click(null, null);
                    }
                    else
                    {
                        this.m_TypyToolbarClick = TypyToolbarClick.Default;
                        this.EnabelToolBar();
                        this.blMustSave = false;
                    }
                    if (this.blMustSave)
                    {
                        // KillHandle is set on the filter combo before returning, so setVisibleRow
                        // is not called in this pass.
                        this.cbTKLoc.KillHandle = true;
                        return;
                    }
                }
                // Errors from applying the filter go to WELTADOR.ExceptionHandler.Process instead
                // of propagating out of the event handler.
                try
                {
                    this.setVisibleRow(this.cbTKLoc.Text);
                }
                catch (Exception ex)
                {
                    WELTADOR.ExceptionHandler.Process(ex);
                }
            }
        }

        /// <summary>
        /// Sets which foreign-currency boxes (txtDNNT, txtDCNT), currency combo and rate box are
        /// enabled, according to the checkbox and the account's htbN_C letter. The Add/Update path
        /// in cbTaiKhoan_selectedIndexChange calls it directly with null arguments.
        /// </summary>
        private void cbCoNTOrNot_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbCoNTOrNot.Checked)
            {
                // When checked, the currency combo and rate box follow the checkbox's own Enabled
                // state, not simply true.
                this.cbNT.Enabled = this.cbCoNTOrNot.Enabled;
                this.txtTGia.Enabled = this.cbCoNTOrNot.Enabled;
                if ((this.cbTaiKhoan.IsValidate && (this.cbTaiKhoan.Text.Trim() != "")) && this.htbN_C.Contains(this.cbTaiKhoan.Text.Trim()))
                {
                    if (((this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "K") || (this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "L")))
                    {
                        // For K/L accounts each currency box follows its base box. Example: if
                        // txtDC is enabled and txtDN is not, only txtDCNT is enabled. If neither
                        // base box is enabled, both currency boxes keep their state.
                        if ((this.txtDN.Enabled
                            && this.txtDC.Enabled))
                        {
                            this.txtDNNT.Enabled = this.txtDCNT.Enabled = true;
                        }else if (this.txtDC.Enabled)
                        {
                            this.txtDCNT.Enabled = true;
                            this.txtDNNT.Enabled = false;
                        }
                        else if (this.txtDN.Enabled)
                        {
                            this.txtDNNT.Enabled = true;
                            this.txtDCNT.Enabled = false;
                        }
                        return;
                    }
                    // For N accounts only txtDNNT can take a value, and for C accounts only
                    // txtDCNT.
                    if (this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "N")
                    {
                        this.txtDNNT.Enabled = this.cbCoNTOrNot.Checked;
                        this.txtDCNT.Enabled = false;
                        return;
                    }
                    if (this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "C")
                    {
                        this.txtDCNT.Enabled = this.cbCoNTOrNot.Checked;
                        this.txtDNNT.Enabled = false;
                        return;
                    }
                }
            }
            else
            {
                // Unchecking clears and disables the currency combo, the rate box and both
                // currency amount boxes before the K/L check below.
                this.cbNT.Text = "";
                this.cbNT.Enabled = false;
                this.txtTGia.Enabled = false;
                this.txtDCNT.Enabled = this.txtDNNT.Enabled = false;
                this.txtTGia.Text = "";
                this.txtDCNT.Text = "";
                this.txtDNNT.Text = "";
                if(((this.cbTaiKhoan.IsValidate && (this.cbTaiKhoan.Text.Trim() != "")) 
                    && this.htbN_C.Contains(this.cbTaiKhoan.Text.Trim())))
                {
                    if (((this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "K") || 
                        (this.htbN_C[this.cbTaiKhoan.Text.Trim()].ToString() == "L")))
                    {
                        // Inside this branch Checked is false, so each assignment from it yields
                        // false. Example: txtDC holding 200 disables txtDN and txtDNNT, which
                        // keeps input on the DC side only.
                        if(Decimal.Parse(this.txtDC.Value.ToString()) > 0 || 
                            Decimal.Parse(this.txtDCNT.Value.ToString()) > 0)
                        {
                        this.txtDNNT.Enabled = this.cbCoNTOrNot.Checked;
                        this.txtDN.Enabled = false;
                        }
                        else if(Decimal.Parse(this.txtDN.Value.ToString()) > 0 || 
                            Decimal.Parse(this.txtDNNT.Value.ToString()) > 0)
                        {
                        this.txtDCNT.Enabled = false;
                        this.txtDC.Enabled = false;
                        }else
                        {
                        this.txtDNNT.Enabled = false;
                        this.txtDCNT.Enabled = this.cbCoNTOrNot.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each activation passes the last row's index, the one refresh totals, to VeFontDongTong.
        /// </summary>
        private void frmsodu2_Activated(object sender,EventArgs e)
        {
            this.VeFontDongTong(this.dgrNhapSoDu.Rows.Count - 1);
        }

        /// <summary>
        /// In an edit mode closing asks Yes/No/Cancel. Yes saves, Cancel keeps the form open, and
        /// No clears blMustSave so the form closes without saving.
        /// </summary>
        private void frmsodu2_FormClosing(object sender,FormClosingEventArgs e)
        {
            if (this.m_TypyToolbarClick != TypyToolbarClick.Default)
            {
                this.blMustSave = true;
                DialogResult result = alert.showDialog("Bạn có muốn lưu lại không ?", alertStyle.alertQuestionYesNoCancel);
                if (result == DialogResult.Yes)
                {
                    this.blMustSave = true;
                    this.tbmain_tbbtnSave_Click(null, null);
                }
                else if(result == DialogResult.Cancel)
                {                        
                    this.blMustSave = true;
                }else
                {
                    this.blMustSave = false;
                }
                // Closing is cancelled whenever blMustSave is still set. After Yes, this depends
                // on the state the save handler leaves behind.
                if(this.blMustSave)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Opens a two-column search dialog over the sender combo's data. The sender is kept in
        /// cbbTopTemp so the dialog callbacks know which combo to fill.
        /// </summary>
        private void cbbTopf3(object obj)
        {
            this.cbbTopTemp = (IFS2008_cbbListview_Label)obj;
            // Column names come from FormName: "frmDM_TK" becomes "DM_TK", then Substring(2) gives
            // "_TK", so the columns are "MA_TK" and "TEN_TK".
            string strFormNa =  this.cbbTopTemp.FormName.Substring(3);
            string strCol1 = "MA" + strFormNa.Substring(2);
            string strCol2 = "TEN" + strFormNa.Substring(2);
            // "frmDM_NTE" is the one remapped name: it becomes "DM_TTE" with columns "MA_NTE" and
            // "TEN_NTE".
            if (strFormNa == "DM_NTE")
            {
                strFormNa = "DM_TTE";
                strCol1 = "MA_NTE";
                strCol2 = "TEN_NTE";
            }
            Hashtable hashColumn = new Hashtable();
            // A header caption is taken from m_htHeaderDgr_vi when the map exists and has a
            // nonempty entry; otherwise the raw column name is used as the header.
            if ((IFS2008_Controls.frmParent.m_htHeaderDgr_vi != null) 
                && (IFS2008_Controls.frmParent.m_htHeaderDgr_vi.Contains(strCol1))
                && (IFS2008_Controls.frmParent.m_htHeaderDgr_vi[strCol1].ToString() != ""))
            {
                hashColumn.Add(strCol1, IFS2008_Controls.frmParent.m_htHeaderDgr_vi[strCol1].ToString());
            }
            else
            {
                hashColumn.Add(strCol1, strCol1);
            }
            if ((IFS2008_Controls.frmParent.m_htHeaderDgr_vi != null) 
                && IFS2008_Controls.frmParent.m_htHeaderDgr_vi.Contains(strCol2)
                && (IFS2008_Controls.frmParent.m_htHeaderDgr_vi[strCol2].ToString() != ""))
            {
                hashColumn.Add(strCol2, IFS2008_Controls.frmParent.m_htHeaderDgr_vi[strCol2].ToString());
            }
            else
            {
                hashColumn.Add(strCol2, strCol2);
            }

            // The combo's table is copied so that removing columns leaves the combo's own data
            // untouched. i always ends at 2, so each pass removes the third column until only the
            // first two remain.
            DataTable tbSource = this.cbbTopTemp.dataTable.Copy();
            if (tbSource.Columns.Count > 2)
            {
                int i = 2;
                while (tbSource.Columns.Count > 2)
                {
                    tbSource.Columns.RemoveAt(i);
                    i = 1;
                    i++;
                }
            }
            Hashtable htbCol = new Hashtable();
            // Fixed widths for the dialog: 100 for the code column and 250 for the name column.
            htbCol.Add(strCol1, 100);
            htbCol.Add(strCol2, 250);
            frmSearch2 fm = new frmSearch2(tbSource, hashColumn, htbCol, strCol1, strCol2);
            // The dialog's list event opens the combo's catalog form, and its selection event
            // writes the chosen ID back into the combo. ShowDialog blocks until the dialog closes.
            fm.ListItemEventArgs += frm_dmTop;
            fm.SelectChangerEventArgs += frm_SelectedIDs;
            fm.ShowDialog();
        }

        /// <summary>
        /// Only the first selected ID is used. An empty list leaves the combo text unchanged.
        /// </summary>
        private void frm_SelectedIDs(ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count > 0)
            {
                this.cbbTopTemp.Text = SelectedIDs[0].ToString();
            }
        }

        /// <summary>
        /// Writes a usage hint for the focused combo into lbHelp. Catalog forms in the listed set
        /// show only the search-key hint; all others also mention double-click and the catalog hot
        /// key.
        /// </summary>
        private void HienLabelGoiY(object sender)
        {
            this.lbHelp.Text = "";
            try
            {
                Type controlType1 = typeof(IFS2008_cbbListview_Label);
                Type controlType2 = typeof(IFS2008_cbbListview);
                // The type test is exact, so subclasses of either combo type match neither branch
                // and leave lbHelp empty.
                if (sender.GetType() == controlType1)
                {
                    IFS2008_cbbListview_Label lsListview = (IFS2008_cbbListview_Label)sender;
                    if (this.lbHelp.Text== "")
                    {
                        if (lsListview.FormName != null)
                        {
                            if (lsListview.FormName.Equals("frmDM_TK") || 
                                lsListview.FormName.Equals("frmDM_CHUONG") || 
                                lsListview.FormName.Equals("frmDM_PBAN") || 
                                lsListview.FormName.Equals("frmDM_LOAIKHOAN") ||
                                lsListview.FormName.Equals("frmDM_KMCP"))
                            {
                                this.lbHelp.Text = lsListview.keyName + " để mở Form tìm kiếm";
                                return;
                            }
                        }
                        this.lbHelp.Text= lsListview.keyName + " để mở Form tìm kiếm, click đúp chuột hoặc " + lsListview.keyHotLsv + " để mở Form danh mục ";
                    }                                       
                }
                else if(sender.GetType() == controlType2)
                {
                    IFS2008_cbbListview lsListview = (IFS2008_cbbListview)sender;
                    if (lsListview.FormName != null)
                    {
                        // The plain combo's set also contains frmDM_NVON, which the label combo's
                        // set lacks.
                        if (lsListview.FormName.Equals("frmDM_TK") ||
                            lsListview.FormName.Equals("frmDM_CHUONG") ||
                            lsListview.FormName.Equals("frmDM_PBAN") ||
                            lsListview.FormName.Equals("frmDM_LOAIKHOAN") ||
                            lsListview.FormName.Equals("frmDM_KMCP") ||
                            lsListview.FormName.Equals("frmDM_NVON"))
                        {
                            this.lbHelp.Text = lsListview.keyName + " để mở Form tìm kiếm";
                            return;
                        }
                    }
                    this.lbHelp.Text = lsListview.keyName + " để mở Form tìm kiếm, click đúp chuột hoặc " + lsListview.keyHotLsv + " để mở Form danh mục ";
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }

        }

        /// <summary>
        /// Turns a data cell value into text, with DBNull.Value giving an empty string.
        /// </summary>
        private string SetMaFoCombo(object obj)
        {
            if (obj != DBNull.Value)
            {
                return obj.ToString();
            }
            return "";
        }
        /// <summary>
        /// Rebuilds the form name from cbbTopTemp's FormName, so "frmDM_NTE" reopens "frmDM_NTE"
        /// rather than the DM_TTE name used for the search columns.
        /// </summary>
        private void frm_dmTop()
        {
            frmCNCT_KT_Parent.OpenFormByName("frm" + this.cbbTopTemp.FormName.Substring(3), base.ParentForm);
        }
        /// <summary>
        /// Reloads all data and returns to Default mode. The order matters: the current UNIQUEID is
        /// saved before the reload, and row-entry binding is switched off until the total row
        /// exists.
        /// </summary>
        private void tbmain_tbbtnRefresh_Click(object sender, EventArgs e)
        {
            this.blIsNhapLKTKD = this.CheckNamLuyKe();
            this.intTHANG_HT = -1;
            this.tbDMucAnhienTheoTK = null;
            // strUNIQUEID is overwritten by RowEnter during the reload, so it is copied here
            // first.
            this.idApterRefesh = this.strUNIQUEID;
            // Account letters are cleared here, so K/L/N/C decisions use only what the reload puts
            // back in htbN_C.
            this.htbN_C.Clear();
            this.createCbbOnDgr();
            this.GetThangHoachToan();
            this.m_TypyToolbarClick = TypyToolbarClick.Default;
            // While this flag is false, RowEnter fired by the reload skips BindingText and
            // GetTotalValue.
            this.blThayDoiDaTaSource = false;
            this.GetDataSDUDK();
            this.dgrNhapSoDu.sortDgr();
            // A saved filter other than empty or "Tất cả" is re-applied. Since the mode is already
            // Default, the handler does not prompt to save.
            if (this.cbTKLoc.Text.Trim() != "" && this.cbTKLoc.Text.Trim() != "Tất cả")
            {
                this.cbTKLoc_selectedIndexChange(this.cbTKLoc, null);
            }
            // The total row is added before the flag is restored, so GetTotalValue receives that
            // last row's index.
            this.addRowTong();
            this.blThayDoiDaTaSource = true;
            this.GetTotalValue(this.dgrNhapSoDu.Rows.Count - 1);
            this.EnabelToolBar();
            // Reselects the row whose UNIQUEID matches the one saved before the reload. Setting
            // CurrentCell fires RowEnter, and the loop stops at the first match.
            if (this.idApterRefesh != "")
            {
                foreach (DataGridViewRow rw in this.dgrNhapSoDu.Rows)
                {
                    if (rw.Cells["UNIQUEID"].Value.ToString() == this.idApterRefesh) 
                    {
                        this.dgrNhapSoDu.CurrentCell = rw.Cells[0];
                        break;
                    }
                }
            }
        }
    }
}
