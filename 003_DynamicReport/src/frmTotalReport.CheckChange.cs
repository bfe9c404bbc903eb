/*
 * Reads settings from the report form's controls and checks whether the user has changed them.
 * AddDatatoHastable_FD_FLD packs one of five grouping rows into a Hashtable, and asginMUC_va_KHOAN
 * maps two column codes between their on-screen and stored forms. asginCTGS copies the selected
 * voucher's number and date into static fields on frmRpViewer, and getItemIncbb rewrites a title
 * choice using the arTitle list. checkChange validates the dgr grid and then reports whether
 * anything changed, combining the one-shot CheckChange flag with the isChangeValue() results of
 * controls on a fixed list of panels and tab pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;



namespace DynamicReport
{
    public partial class frmTotalReport : DynamicReport.frmDReport_Parent
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form. When it is true, checkChange
        /// shows none of its alert dialogs but still runs every validation and change check.
        /// </summary>
        public static bool isExportXML;

        /// <summary>
        /// Builds the settings for one grouping row, "NHOM1" to "NHOM5", from that row's controls.
        /// Any other NHOM returns an empty Hashtable. Each case adds the same eight keys, so
        /// callers can read any row in the same way. VI_TRI and FIELD_LEN hold the NumericUpDown
        /// Value as a decimal, not an int.
        /// </summary>
        private Hashtable AddDatatoHastable_FD_FLD(string NHOM)
        {
            Hashtable ht = new Hashtable();
            switch (NHOM)
            {
                case "NHOM1":
                    ht.Add("CHON", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM1_CHON.Checked));
                    // The combo shows the on-screen code, and the "input" direction turns it into
                    // the stored one. For example, "MA_TMUC" is stored as "MA_KMCP".
                    ht.Add("NAMEGROUP", asginMUC_va_KHOAN("input",cbb_FD_FLD__FIELD_ID_NHOM1.Text));
                    ht.Add("VI_TRI",   nud_FD_FLD__FIELD_ID_NHOM1_VITRI.Value);
                    ht.Add("FIELD_CAP", txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Text);
                    ht.Add("FIELD_LEN", nud_FD_FLD__FIELD_ID_NHOM1_DODAI.Value);
                    ht.Add("WIDTH",txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Value);
                    ht.Add("HIDDENCOL", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.Checked));
                    ht.Add("SHOW_GROUPVALUE", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.Checked));
                    break;
                case "NHOM2":
                    ht.Add("CHON", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM2_CHON.Checked));                 
                    ht.Add("NAMEGROUP", asginMUC_va_KHOAN("input", cbb_FD_FLD__FIELD_ID_NHOM2.Text));
                    ht.Add("VI_TRI", nud_FD_FLD__FIELD_ID_NHOM2_VITRI.Value);
                    ht.Add("FIELD_CAP", txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Text);
                    ht.Add("FIELD_LEN", nud_FD_FLD__FIELD_ID_NHOM2_DODAI.Value);
                    ht.Add("WIDTH", txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Value);
                    ht.Add("HIDDENCOL", ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.Checked);                  
                    ht.Add("SHOW_GROUPVALUE", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.Checked));
                    break;
                case "NHOM3":
                    ht.Add("CHON", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM3_CHON.Checked));
                 
                    ht.Add("NAMEGROUP", asginMUC_va_KHOAN("input", cbb_FD_FLD__FIELD_ID_NHOM3.Text));
                    ht.Add("VI_TRI", nud_FD_FLD__FIELD_ID_NHOM3_VITRI.Value);
                    ht.Add("FIELD_CAP", txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Text);
                    ht.Add("FIELD_LEN", nud_FD_FLD__FIELD_ID_NHOM3_DODAI.Value);
                    ht.Add("WIDTH", txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Value);
                    ht.Add("HIDDENCOL", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.Checked));
                    ht.Add("SHOW_GROUPVALUE", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.Checked));
                    break;
                case "NHOM4":
                    ht.Add("CHON", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM4_CHON.Checked));
                    ht.Add("NAMEGROUP", asginMUC_va_KHOAN("input", cbb_FD_FLD__FIELD_ID_NHOM4.Text));
                    ht.Add("VI_TRI", nud_FD_FLD__FIELD_ID_NHOM4_VITRI.Value);
                    ht.Add("FIELD_CAP", txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Text);
                    ht.Add("FIELD_LEN", nud_FD_FLD__FIELD_ID_NHOM4_DODAI.Value);
                    ht.Add("WIDTH", txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Value);
                    ht.Add("HIDDENCOL", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.Checked));
                    ht.Add("SHOW_GROUPVALUE", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.Checked));
                    break;
                case "NHOM5":
                     ht.Add("CHON", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM5_CHON.Checked));
                    
                    ht.Add("NAMEGROUP", asginMUC_va_KHOAN("input", cbb_FD_FLD__FIELD_ID_NHOM5.Text));
                    ht.Add("VI_TRI", nud_FD_FLD__FIELD_ID_NHOM5_VITRI.Value);
                    ht.Add("FIELD_CAP", txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Text);
                    ht.Add("FIELD_LEN", nud_FD_FLD__FIELD_ID_NHOM5_DODAI.Value);
                    ht.Add("WIDTH", txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Value);
                    ht.Add("HIDDENCOL", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.Checked));
                    ht.Add("SHOW_GROUPVALUE", Convert.ToBoolean(ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.Checked));
                    break;
            }
            return ht;
        }

        /// <summary>
        /// Maps between two pairs of column codes. With type "input", MA_LOAIKHOAN becomes MA_KHOAN
        /// and MA_TMUC becomes MA_KMCP. Any other type applies the reverse mapping. Values outside
        /// these pairs come back unchanged. value must not be null, because the method calls Equals
        /// on it.
        /// </summary>
        private string asginMUC_va_KHOAN(string type, string value)
        {
            string _value = value;
           
            if (type.Equals("input"))
            {
                if (_value.Equals("MA_LOAIKHOAN"))
                {
                    _value = "MA_KHOAN";
                }
                else if (_value.Equals("MA_TMUC"))
                {
                    _value = "MA_KMCP";
                }
                else
                {
                    // Unmapped codes pass through as they are, for example "MA_CHUONG" returns
                    // "MA_CHUONG".
                    return _value;
                }
            }
            else
            {
                if (_value.Equals("MA_KHOAN"))
                {
                    _value = "MA_LOAIKHOAN";
                }
                else if (_value.Equals("MA_KMCP"))
                {
                    _value = "MA_TMUC";
                }
                else
                {
                    return _value;
                }
            }
            return _value;
        }


        /// <summary>
        /// Finds the voucher whose SO_NGAY_CTGS text equals the trimmed combo text. It copies that
        /// row's SO_CTGS and NGAY_CTGS into the static frmRpViewer.soCTGS and frmRpViewer.ngayCTGS.
        /// If there is no table or no row matches, those static values keep whatever they held
        /// before.
        /// </summary>
        private void asginCTGS()
        {
            if (cbbDM_CTGS_TEN_CTGS.dataTable == null)
            {
                return;
            }
            foreach (DataRow dr in cbbDM_CTGS_TEN_CTGS.dataTable.Rows)
            {
                // The combo text is trimmed but the cell value is not, so the cell must match the
                // trimmed text exactly.
                if (dr["SO_NGAY_CTGS"].ToString().Equals(cbbDM_CTGS_TEN_CTGS.Text.Trim()))
                {
                    frmRpViewer.soCTGS = dr["SO_CTGS"].ToString();
                    frmRpViewer.ngayCTGS = Convert.ToDateTime(dr["NGAY_CTGS"]);
                    // Only the first matching row is used; any later duplicates are ignored.
                    return;
                }
            }
        }
        /// <summary>
        /// arTitle entries have the form "A+B". If the combo text equals A, the method returns the
        /// two parts swapped. For example, the entry "X+Y" with text "X" gives "Y+X". If no entry
        /// matches, the combo text is returned unchanged. The first matching entry wins.
        /// </summary>
        private String getItemIncbb(IFS2008_ComboBox cbbTitle)
        {
            for (int i = 0; i < arTitle.Count; i++)
            {
                if (cbbTitle.Text.Equals(arTitle[i].ToString().Split('+')[0]))
                {
                    return arTitle[i].ToString().Split('+')[1] + "+" + arTitle[i].ToString().Split('+')[0];
                }
            }

            return cbbTitle.Text;
        }

        /// <summary>
        /// Despite its name, this method changes Enabled, not Visible. For each of the five title
        /// rows, the title combo, label text box, show-name combo and button are enabled only while
        /// that row's checkbox is checked.
        /// </summary>
        private void invisibleCbbcbbDM_BAOCAO__TITLE()
        {
            cbbDM_BAOCAO__TITLE1.Enabled = ckDM_BAOCAO__TITLE1.Checked;
            cbbDM_BAOCAO__TITLE2.Enabled = ckDM_BAOCAO__TITLE2.Checked;
            cbbDM_BAOCAO__TITLE3.Enabled = ckDM_BAOCAO__TITLE3.Checked;
            cbbDM_BAOCAO__TITLE4.Enabled = ckDM_BAOCAO__TITLE4.Checked;
            cbbDM_BAOCAO__TITLE5.Enabled = ckDM_BAOCAO__TITLE5.Checked;
            txtDM_BAOCAO__LABEL_TITLE1.Enabled = cbbDM_BAOCAO__SHOWNAME_TITLE1.Enabled = btnDM_BAOCAO__TITLE1.Enabled = ckDM_BAOCAO__TITLE1.Checked;
            txtDM_BAOCAO__LABEL_TITLE2.Enabled = cbbDM_BAOCAO__SHOWNAME_TITLE2.Enabled = btnDM_BAOCAO__TITLE2.Enabled = ckDM_BAOCAO__TITLE2.Checked;
            txtDM_BAOCAO__LABEL_TITLE3.Enabled = cbbDM_BAOCAO__SHOWNAME_TITLE3.Enabled = btnDM_BAOCAO__TITLE3.Enabled = ckDM_BAOCAO__TITLE3.Checked;
            txtDM_BAOCAO__LABEL_TITLE4.Enabled = cbbDM_BAOCAO__SHOWNAME_TITLE4.Enabled = btnDM_BAOCAO__TITLE4.Enabled = ckDM_BAOCAO__TITLE4.Checked;
            txtDM_BAOCAO__LABEL_TITLE5.Enabled = cbbDM_BAOCAO__SHOWNAME_TITLE5.Enabled = btnDM_BAOCAO__TITLE5.Enabled = ckDM_BAOCAO__TITLE5.Checked;
        }
        
        /// <summary>
        /// Turns the alert behaviour of the start-date, end-date and print-date controls on or off
        /// together.
        /// </summary>
        private void isShowAlertDate(bool flag) {
            dtDM_BACAO__NGAY_DAU.isShowAlert = flag;
            dtDM_BACAO__NGAY_CUOI.isShowAlert = flag;
            dtDM_BAOCAO__NGAY_IN.isShowAlert = flag;
        }

        /// <summary>
        /// Validates the parameter grid and then returns whether any setting changed. Calling it
        /// has a side effect: it clears the CheckChange flag through isCheckChange.
        /// </summary>
        private bool checkChange()
        {
            // Commits any cell still being edited, so the checks below see the value the user just
            // typed.
            dgr.endEdit();
            bool isThoatReport = true;          
            for (int i = 0; i < dgr.Rows.Count; i++)
            {
                // A MA_VALUE longer than 200 characters stops the method at once with false, but
                // only while isShowAlert_whenClose is set. Otherwise long values are let through.
                if (dgr["MA_VALUE", i].Value != null && !dgr["MA_VALUE", i].Value.ToString().Equals("") && dgr["MA_VALUE", i].Value.ToString().Length > 200 && isShowAlert_whenClose)
                {
                    if (!isExportXML)
                    {
                        alert.showDialog(dgr["CHITIEU", i].Value + " không nhập quá 200 kí tự", alertStyle.Information);
                    }
                   
                    return false;
                }
                // BATBUOC "1" rows are checked by checkMA_BATBUOC_col in mode 1, and a null
                // MA_VALUE counts as a failure. The cell's Value is converted with ToString, so it
                // must not be null.
                if (dgr["BATBUOC", i].Value.ToString().Equals("1"))
                {
                    if (dgr["MA_VALUE", i].Value == null || !checkMA_BATBUOC_col(1, dgr["MA_VALUE", i].Value.ToString()))
                    {
                        // isThoatReport is still true only before the first failure, so at most
                        // one alert appears for all the mandatory rows together. After that,
                        // failures only set the flag.
                        if (isShowAlert_whenClose && isThoatReport && !isExportXML)
                        {                        
                            alert.showDialog("Bạn phải nhập ít nhất một mã giá trị", alertStyle.Information);
                        }
                        isThoatReport = false;
                        // Skips the BATBUOC "2" test for this row, which could not match anyway
                        // because the row is already known to be "1".
                        continue;
                    }
                }
                if (dgr["BATBUOC", i].Value.ToString().Equals("2"))
                {
                    // Same as above, but in mode 2 and with its own alert text. It also shares the
                    // one-alert limit through isThoatReport.
                    if (dgr["MA_VALUE", i].Value == null || !checkMA_BATBUOC_col(2, dgr["MA_VALUE", i].Value.ToString()))
                    {
                        if (isShowAlert_whenClose && isThoatReport && !isExportXML)
                        {                          
                            alert.showDialog("Bạn phải nhập một mã giá trị", alertStyle.Information);
                        }
                        isThoatReport = false;
                    }
                }
            }
            // Commits any cell still being edited in the second grid before the change scan runs.
            dgr_TK_TUDONG.endEdit();

            bool isChange = false;
            // isCheckChange consumes the flag. It returns true only once and resets the flag, so a
            // second call in a row returns false unless something sets CheckChange again.
            if (isCheckChange())
            {
                isChange = true;
            }
            // Only the direct children of these containers are inspected. A control nested one
            // level deeper, such as inside a panel within a tab page, is not checked unless its
            // own parent is in this list.
            List<Control> collectionGroupControl = new List<Control>();
            collectionGroupControl.Add(pn_MauSo);
            collectionGroupControl.Add(pn_CoQuanBH);
            collectionGroupControl.Add(ifS2008_GroupBox1);
            collectionGroupControl.Add(GroupBox_PagePrint);
            collectionGroupControl.Add(pn_TSCD);
            collectionGroupControl.Add(pn_CTGS);
            collectionGroupControl.Add(pn_KINHPHI_DUYET);
            collectionGroupControl.Add(panelDayToDay);
            collectionGroupControl.Add(pnGrid);
            collectionGroupControl.Add(pnLOCTHEO_DKPS);
            collectionGroupControl.Add(pn_NgayIn);
            collectionGroupControl.Add(pn_BangCanDoi);
            collectionGroupControl.Add(pn_tieuDe_ck);
            collectionGroupControl.Add(pn_NguoiAnKy);
            collectionGroupControl.Add(pn_AnHeader);
            collectionGroupControl.Add(pn_XacNhanKhoBac);
            collectionGroupControl.Add(pn_InDongChiTiet);
            collectionGroupControl.Add(pn_nhom1);
            collectionGroupControl.Add(pn_nhom2);
            collectionGroupControl.Add(pn_nhom3);
            collectionGroupControl.Add(pn_nhom4);
            collectionGroupControl.Add(pn_nhom5);
            collectionGroupControl.Add(tabPage1);
            collectionGroupControl.Add(tabPage2);
            collectionGroupControl.Add(tabPage3);
            collectionGroupControl.Add(tabPage4);
            // Every child is examined even after a change has been found, so each control's
            // isChangeValue() is called on every pass.
            for (int i = 0; i < collectionGroupControl.Count; i++)
            {
                for (int j = 0; j < collectionGroupControl[i].Controls.Count; j++)
                {
                    // The type test uses exact GetType equality, so a control of a subclass of
                    // these IFS2008 types does not match and is skipped.
                    if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_TextBox)))
                    {
                        if (((IFS2008_TextBox)collectionGroupControl[i].Controls[j]).isChangeValue())
                        {
                            isChange = true;
                        }
                    }
                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_TextBoxNumber)))
                   {    
                       if (((IFS2008_TextBoxNumber)collectionGroupControl[i].Controls[j]).isChangeValue())
                        {
                            isChange = true;
                        }
                   }

                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_ComboBox)))
                   {
                       if (((IFS2008_ComboBox)collectionGroupControl[i].Controls[j]).isChangeValue())
                       {
                           isChange = true;
                       }
                   }
                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_CheckBox)))
                   {
                       if (((IFS2008_CheckBox)collectionGroupControl[i].Controls[j]).isChangeValue())
                       {
                           isChange = true;
                       }
                   }
                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_RadioButton)))
                   {
                       if (((IFS2008_RadioButton)collectionGroupControl[i].Controls[j]).isChangeValue())
                       {
                           isChange = true;
                       }
                   }
                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_DateTextBox)))
                   {
                       if (((IFS2008_DateTextBox)collectionGroupControl[i].Controls[j]).isChangeValue())
                       {
                           isChange = true;
                       }
                   }
                   // A grid that is a direct child of one of the containers counts as changed when
                   // its own isChangeValue() says so.
                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_DataGridView)))
                   {
                       if (((IFS2008_DataGridView)collectionGroupControl[i].Controls[j]).isChangeValue())
                       {
                           isChange = true;
                       }
                   }
                   if (collectionGroupControl[i].Controls[j].GetType().Equals(typeof(IFS2008_NumericUpDown)))
                   {
                       if (((IFS2008_NumericUpDown)collectionGroupControl[i].Controls[j]).isChangeValue())
                       {
                           isChange = true;
                       }
                   }
                }
            }
            // Mandatory-row failures only set isThoatReport and show alerts. The result depends
            // only on the early false for long values, the CheckChange flag and the control scan.
            return isChange;
        }   
        
        /// <summary>
        /// Returns true once after CheckChange has been set, then clears it. The flag acts as a
        /// one-shot "changed" marker that any code in the class can raise.
        /// </summary>
        public bool isCheckChange()
        {
            if (CheckChange)
            {
                CheckChange = false;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
