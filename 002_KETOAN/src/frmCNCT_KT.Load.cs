/*
 * Runs the load-time setup of the voucher entry form and handles its lookup controls. The Load
 * handler reads settings and catalog tables through m_getData, lays out the date and
 * voucher-number fields, fills the grid and combos, and wires delegates to the catalog forms. The
 * lookup openers all follow one pattern: open a catalog form by name, jump it to the control's
 * current text if DM_DelegateJump is set, and register setTextForControl in the static Setvalue or
 * DM_SetValue slots. setTextForControl writes the chosen code back and sets booAlowCloseForm, so
 * the last form to register owns those shared slots.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Util;
using IFS2008_DataAccess;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
        #region Các sự kiện
        private void frmCNCT_KT_Load(object sender, EventArgs e)
        {
            // The exchange-rate box is made decimal with two digits after the separator before any
            // data is loaded into it.
            lblTyGiaHoachToan2.TextBoxNumber._IsDecimal = true;
            lblTyGiaHoachToan2.TextBoxNumber._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.TwoNumber;

            string _strSql;
            // Selects each CTKT key whose linked SLGOC row has a non-null or non-empty SO_CTGS
            // that differs from the CTKT value, or where CTKT's SO_CTGS is null, paired with the
            // SLGOC number.
            _strSql = "select ctkt.\"PR_KEY\", slgoc.\"SO_CTGS\" " +
                      "FROM \"CTKT\" ctkt, \"SLGOC\" slgoc " +
                      "where ctkt.\"PR_KEY\" = slgoc.\"CTKT_ID\" and " +
                      "((ctkt.\"SO_CTGS\" <> slgoc.\"SO_CTGS\") OR ctkt.\"SO_CTGS\" is null) and (slgoc.\"SO_CTGS\" is not null or slgoc.\"SO_CTGS\" <>'')";
            // The result stays in dtCheckAlowEditCTGS for the rest of the form's checks.
            dtCheckAlowEditCTGS = m_getData.GetDataTableBySql(_strSql);

            // With the names sorted, index 0 is DEFA_THUE_GTGT, index 1 DEFA_TKTHUE_GTGT_RA and
            // index 2 DEFA_TKTHUE_GTGT_VAO, provided each name exists once.
            System.Collections.ArrayList strTTDC = m_getData.GetColAsArrayList("select \"GIA_TRI\" from \"BIEN_HT\" " +
                                                              "where \"TEN_BIEN\" = 'DEFA_THUE_GTGT' or \"TEN_BIEN\" = 'DEFA_TKTHUE_GTGT_RA' or \"TEN_BIEN\" = 'DEFA_TKTHUE_GTGT_VAO' order by \"TEN_BIEN\" ");
            // Because && binds tighter than ||, the flag is set when the first value equals the
            // given text and the second account starts with 3331 or 3113, or whenever the third
            // account starts with either prefix, whatever the first value is.
            if (strTTDC[0].ToString().Equals("Áp dụng thuế giá trị gia tăng") && (strTTDC[1].ToString().StartsWith("3331") || strTTDC[1].ToString().StartsWith("3113"))
                || (strTTDC[2].ToString().StartsWith("3331") || strTTDC[2].ToString().StartsWith("3113")))
            {
                chophep_kekhaithue = true;
            }

            pnlAlowCbbVisible.Visible = false;
            // Double-clicking the last-voucher box runs the same handler as the voucher-number
            // menu item.
            txtLAST_CTU.MouseDoubleClick += new MouseEventHandler(miSoCtu_Click);
          
            #region "Sét sự kiện khi nhập Số CTGS (txtSOCTGS)"
            this.txtDM_CTGS.FormName = "frmDM_CTGS";
            this.txtDM_CTGS.kpFunc = new IFS2008_Controls.IFS2008_TextBox.keyPressFunc(this.OpenFormSearchCTGS);
            this.txtDM_CTGS.openForm = new IFS2008_Controls.IFS2008_TextBox.openFormHandle(this.Openfrm_DMCTGS);
            #endregion

            // The setup calls run in this order; the grid combos are created before the detail
            // grid is loaded, and normalState comes before the toolbar edit and copy buttons are
            // disabled.
            getDatasetDanhMuc();
            getDefaultValue();
            // The separator is the first character of the shared number-separator setting;
            // Convert.ToChar on a string throws unless it is exactly one character long.
            chSepaNumber = Convert.ToChar(IFS2008_Controls.frmParent.m_strSepaNumber);
            dgrDetail.TypeDecimal = IFS2008_Controls.frmParent.m_strDecimal;
            lblCurrentCell.Text = "";
            dgrDetail.AllowUserToDeleteRows = false;

            changeStateNgayHT();
            addLableIntoArrayList();
            addControlIntoArrayList();
            insertDataForCbbMaChungTu();
            createCbbOnDgr();
            loadDataToDgrDetail();
            loadDataToCbbNgoaiTe();
            normalState();
            tbMain.tbbtnEdit.Enabled = false;
            tbMain.tbbtnCopy.Enabled = false;

            // The left grid's table is built here. Columns.Add with only a name makes a string
            // column, so only NGAY holds DateTime values.
            dtDgrLeft = new DataTable();
            dtDgrLeft.Columns.Add("PR_KEY");
            dtDgrLeft.Columns.Add("SCT");
            dtDgrLeft.Columns.Add("NGAY", typeof(DateTime));
            dtDgrLeft.Columns.Add("TIEN");
            dtDgrLeft.Columns.Add("DIEN_GIAI");
            dtDgrLeft.Columns.Add("USER_NAME");
            editDgrLeft(dtDgrLeft);
            dgrleft.CurrentCellChanged += new EventHandler(dgrleft_CurrentCellChanged);
            txtUSERS__USER_NAME.Text = IFS2008_Controls.frmParent.m_strUser;
            // Every combo-with-label in lstcbblbl opens its catalog through openfrmDM_cbbTop.
            foreach (IFS2008_Controls.IFS2008_cbbListview_Label cbbLabel in lstcbblbl)
            {
                cbbLabel.openForm = new IFS2008_Controls.Delegates.openFormHandle(openfrmDM_cbbTop);
            }

            // The voucher date and posting date both start at the current date and time.
            txtNgay.Date_DatabaseType = DateTime.Now;
            txtNgayHT.Date_DatabaseType = DateTime.Now;
            lblTongTien.isNumber(true, chSepaNumber.ToString());
            invisibleControl1();

            // The running instance is kept in frmCNCT_KT_loc.
            frmCNCT_KT_loc = this;

            // NGAY_CTGS is formatted as DD/MM/YYYY text, so its first 10 characters hold the whole
            // date that CheckTxtSoCTGS and setNGAY_CTGS later cut out and parse.
            string strcv = "select \"SO_CTGS\",to_char(\"NGAY_CTGS\",'DD/MM/YYYY') AS \"NGAY_CTGS\",\"TEN_CTGS\" from \"DM_CTGS\"";
            this.txtDM_CTGS.SetTextDelegate = new IFS2008_Controls.IFS2008_TextBox.SetTextHandle(this.txtSOCTGS_SetText);
            this.txtDM_CTGS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSOCTGS_KeyDown);

            dtCTGS = m_getData.GetDataTableBySql(strcv);

            // startQuyen is raised only after all the lookups above are wired.
            startQuyen = true;
            
            //Đặt cho sự kiện nhảy form DM
            DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(setDataTableForControl);

            // Loads only the related-catalog rows configured for this form's name.
            dtForCTLQ = m_getData.GetDataTableBySql("select \"FORMNAME\",\"DM_LQUAN\",\"TEN_MA\" from \"DM_CTLQ\" where \"FORMNAME\"='frmCNCT_KT'");
            chbNGOAI_TE.Checked = false;
            // The ~ operator with ^ and $ anchors matches the name exactly.
            DataTable t = m_getData.GetDataTableBySql("SELECT \"GIA_TRI\" FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" ~'^SUDUNG_DUYET_CTU$'");
            if (t.Rows.Count > 0)
            {
                // Approval is on only when the value equals TRUE ignoring case. If no row exists,
                // the field keeps whatever value it had.
                m_booSUDUNG_DUYET_CTU = t.Rows[0][0].ToString().ToUpper().Equals("TRUE");
            }
            // Flipping Enabled twice leaves it as it was, but each change raises EnabledChanged,
            // so handlers see both transitions.
            cbbNgoaiTe.Enabled = !cbbNgoaiTe.Enabled;
            cbbNgoaiTe.Enabled = !cbbNgoaiTe.Enabled;

            dgrDetail.cbbEndEdit += new IFS2008_DataGridView.cbbEndEditHandle(dgrDetail_cbbEndEdit);


            // F9 opens the voucher-book catalog from txtDM_CTGS.
            this.txtDM_CTGS.keyNameOpenForm = "F9";


            //Chức danh
            SetChucDanh();
        }
        /// <summary>
        /// Chức danh
        /// </summary>
        private void SetChucDanh()
        {
            // Reads the unit's signer names and titles from DONVI through the system-database
            // connection. Single quotes in the unit code are doubled so the code stays one SQL
            // literal, and a null code becomes an empty one.
            string Sql = "SELECT  \"TEN_GIAMDOC_TTDV\",\"TEN_THUKHO\",\"KETOAN_TRUONG\", \"THU_QUY\",\"TEN_NLB\" AS \"NGUOILAPPHIEU\",\"CHUCDANH_NLB\",\"CHUCDANH_KTT\",\"CHUCDANH_GD\"  FROM \"DONVI\"  where \"MA_DONVI\" = '" + (IFS2008_Controls.frmParent.m_strMaDV ?? "").Replace("'", "''") + "'";
            // _hstChucDanh maps each column name, including the aliased NGUOILAPPHIEU, to the text
            // of that column in the first returned row.
            _hstChucDanh = new Hashtable();
            DataTable dtbChucDanh = new CGetData(frmParent.m_strConDBSYS).GetDataTableBySql(Sql);
            
            for (int i = 0; i < dtbChucDanh.Columns.Count; i++)
            {
                if (_hstChucDanh.Contains(dtbChucDanh.Columns[i].ColumnName))
                {
                    break;
                }
                _hstChucDanh.Add(dtbChucDanh.Columns[i].ColumnName, dtbChucDanh.Rows[0][i].ToString());
            }
        }
        #endregion
        /// <summary>
        /// Shows help for the current grid cell. An empty id clears the label. For column TK and id
        /// 111 the label reads "TK : 111", and with a name X it reads "TK : 111 (X)".
        /// </summary>
        private void dgrDetail_GetHelpEventArgs(string column, string id, string name)
        {
            if (id.Equals(""))
            {
                lblCurrentCell.Text = "";
                return;
            }
            if (!name.Equals(""))
            {
                lblCurrentCell.Text = String.Format("{0} : {1} ({2})", column, id, name);
            }
            else
            {
                lblCurrentCell.Text = String.Format("{0} : {1}", column, id);
            }
        }
        private void dgrDetail_cbbEndEdit(IFS2008_cbbListview sender, DataGridViewCellEventArgs e)
        {
            // Only reads the combo's column value and the cell's row and column into locals;
            // nothing else happens on end-edit.
            string strColumnName = sender.col2ListviewValue;
            int intRow = e.RowIndex;
            int intColumn = e.ColumnIndex;
        }

        #region Các hàm phụ trợ
        /// <summary>
        /// thay đổi trường ngày hạch toán
        /// </summary>
        private void changeStateNgayHT()
        {

            // booIsHasCTGS is true only when DEFA_HINHTHUC_SOKT holds exactly the voucher-book
            // bookkeeping form text.
            booIsHasCTGS = false;
            string sql = ""; 
            sql = "select \"TEN_BIEN\",\"GIA_TRI\" from \"BIEN_HT\" where \"TEN_BIEN\"='DEFA_HINHTHUC_SOKT' AND \"GIA_TRI\"='Chứng từ ghi sổ'";
            DataTable dt = m_getData.GetDataTableBySql(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                booIsHasCTGS = true;
            }
            else
            {
                booIsHasCTGS = false;
            }

            // alowDate stays true when the setting is missing or when its text is not True or
            // False in any casing; a failed parse only goes to the shared handler.
            bool alowDate = true;
            sql = "SELECT * FROM \"BIEN_HT\" WHERE \"TEN_BIEN\" = 'DEFAULT_USER_NGAYHT'";
            DataTable dtALowDate = m_getData.GetDataTableBySql(sql);

            if (dtALowDate.Rows.Count > 0)
            {
                try
                {
                    alowDate = Convert.ToBoolean(dtALowDate.Rows[0]["GIA_TRI"].ToString());
                }
                catch (Exception ex)
                {
                    WELTADOR.ExceptionHandler.Process(ex);
                }
            }

            // With the posting date hidden, each control moves into its right-hand neighbour's
            // slot, right-aligned: new X = neighbour X + neighbour width - own width. For example,
            // lblNgay at X 198 with width 71 and lblSoCTU with width 77 gives 192. lblNgay and
            // txtNgay must move last, because the SoCTU lines read their old positions.
            if (!alowDate)
            {
                txtNgayHT.Visible = false;
                lblNgayHT.Visible = false;
                lblSoCTU.Location = new Point(lblNgay.Location.X + (lblNgay.Width - lblSoCTU.Width), lblSoCTU.Location.Y);
                txtSoCTU.Location = new Point(txtNgay.Location.X + (txtNgay.Width - txtSoCTU.Width), txtSoCTU.Location.Y);
                lblNgay.Location = new Point(lblNgayHT.Location.X + (lblNgayHT.Width - lblNgay.Width), lblNgay.Location.Y);
                txtNgay.Location = new Point(txtNgayHT.Location.X + (txtNgayHT.Width - txtNgay.Width), txtNgay.Location.Y);
            }

            // When neither the voucher book nor the posting date is used, the fixed coordinates
            // here override the shifted ones above.
            if (!booIsHasCTGS && !alowDate)
            {
                lblSOCTGS.Visible = false;
                txtDM_CTGS.Visible = false;
                txtNgayCTGS.Visible = false;

                lblNgayHT.Visible = false;
                txtNgayHT.Visible = false;

                lblNgay.Location = new Point(311, 1);
                txtNgay.Location = new Point(311, 1);

                lblSoCTU.Location = new Point(234, 1);
                txtSoCTU.Location = new Point(234, 1);
            }

            // The posting date is shown but the voucher book is not: labels go at Y 1 and boxes at
            // Y 21, in columns at X 121, 198 and 269.
            if (!booIsHasCTGS && alowDate)
            {
                lblSOCTGS.Visible = false;
                txtDM_CTGS.Visible = false;
                txtNgayCTGS.Visible = false;

                lblSoCTU.Location = new Point(121, 1);
                txtSoCTU.Location = new Point(121, 21);

                lblNgay.Location = new Point(198, 1);
                txtNgay.Location = new Point(198, 21);

                lblNgayHT.Location = new Point(269, 1);
                txtNgayHT.Location = new Point(269, 21);
            }

        }


        #region "Xử lý sự kiện cho txtSOCTGS"
        private void txtSOCTGS_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter or Tab on a non-blank entry triggers validation.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (!txtDM_CTGS.Text.Trim().Equals(""))
                {
                    #region "Check giá trị nhập vào txtSOCTGS không giống như trong cơ sở dữ liệu"
                    if (!CheckTxtSoCTGS())
                    {
                        // keyPressActive is lowered while the search opens and raised again
                        // afterwards, whether the number was found or not.
                        txtDM_CTGS.keyPressActive = false;
                        this.OpenFormSearchCTGS(sender);
                    }
                    #endregion
                    this.txtDM_CTGS.keyPressActive = true;
                }
            }
        }
        /// <summary>
        /// Kiểm tra số CTGS nhập vào có trong danh mục
        /// </summary>
        /// <returns></returns>
        private bool CheckTxtSoCTGS()
        {
            // function starts true and becomes false on a match, so the method returns true only
            // when the entry was found in dtCTGS.
            bool function = true;
            try
            {
                for (int i = 0; i < dtCTGS.Rows.Count; i++)
                {
                    if (dtCTGS.Rows[i]["SO_CTGS"] != null)
                    {
                        // Matching ignores case and surrounding spaces. On a hit, the box is
                        // rewritten with the stored spelling and the voucher-book date is taken
                        // from the DD/MM/YYYY text and parsed with the current culture's rules.
                        if (dtCTGS.Rows[i]["SO_CTGS"].ToString().ToLower().Equals(txtDM_CTGS.Text.Trim().ToLower()))
                        {
                            this.txtDM_CTGS.Text = dtCTGS.Rows[i]["SO_CTGS"].ToString();
                            function = false;
                            string temp;
                            if (dtCTGS.Rows[i]["NGAY_CTGS"] != null)
                            {
                                temp = dtCTGS.Rows[i]["NGAY_CTGS"].ToString().Substring(0, 10);
                                txtNgayCTGS.Date_DatabaseType = Convert.ToDateTime(temp);
                            }
                            break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // An exception goes to the shared handler, and the method returns whatever match
                // state it had reached.
                WELTADOR.ExceptionHandler.Process(ex);
            }
            return !function;
        }

        private void OpenFormSearchCTGS(object sender)
        {
            try
            {
                // Captions and column widths are keyed by the dtCTGS column names that the
                // searcher shows.
                Hashtable allKeys = new Hashtable();
                allKeys.Add("SO_CTGS", "Số chứng từ");
                allKeys.Add("NGAY_CTGS", "Ngày");
                allKeys.Add("TEN_CTGS", "Tên chứng từ");

                Hashtable allFields = new Hashtable();
                allFields.Add("SO_CTGS", 50);
                allFields.Add("NGAY_CTGS", 50);
                allFields.Add("TEN_CTGS", 203);

                // The search runs over the cached dtCTGS rather than a fresh query, so catalog
                // rows added after Load are not listed.
                IFS2008_Controls.Searcher.search((System.Windows.Forms.Control)txtDM_CTGS, dtCTGS, "NGAY_CTGS", "SO_CTGS", allKeys, allFields, new OpenFormDMHandler(Openfrm_DMCTGS), false);                
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
            
        }
        private void Openfrm_DMCTGS(System.Windows.Forms.Control sender)
        {
            // The type test is exact, so a subclass of IFS2008_TextBox does not open the catalog.
            if (sender.GetType().Equals(typeof(IFS2008_Controls.IFS2008_TextBox)))
            {
                DANHMUC.frmDANHMUC_Parent.OpenFormByName(this.txtDM_CTGS.FormName, this.ParentForm, this.txtDM_CTGS);
            }
        }


        private void Openfrm_DMCTGS(object sender, string frmName)
        {
            DANHMUC.frmDANHMUC_Parent.OpenFormByName(frmName, this.ParentForm, this.txtDM_CTGS);
            if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
            {
                DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(this.txtDM_CTGS, this.txtDM_CTGS.Text.Trim());
            }

            // Both static setter slots point back to this form after the catalog opens, so a pick
            // made there is written through setTextForControl.
            IFS2008_Controls.IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);
            DANHMUC.frmDANHMUC_Parent.DM_SetValue = new DANHMUC.frmDANHMUC_Parent.DM_DlgSetValue(setTextForControl);
       }
        private void txtSOCTGS_SetText(object sender)
        {
            setNGAY_CTGS();
        }
        private void setNGAY_CTGS()
        {
            // A read-only or blank number clears the date. A non-blank number with no match leaves
            // the date unchanged.
            if (txtDM_CTGS.ReadOnly == false && !"".Equals(txtDM_CTGS.Text.Trim()))
            {
                if (this.dtCTGS != null)
                {
                    foreach (DataRow item in dtCTGS.Rows)
                    {
                        // Rows with a DBNull number are skipped, and only the first
                        // case-insensitive match sets the date.
                        if (item["SO_CTGS"] != DBNull.Value)
                        {
                            if (item["SO_CTGS"].ToString().ToLower().Equals(this.txtDM_CTGS.Text.Trim().ToLower()))
                            {
                                if (item["NGAY_CTGS"] != DBNull.Value)
                                {
                                    string temp = item["NGAY_CTGS"].ToString().Substring(0, 10);
                                    this.txtNgayCTGS.Date_DatabaseType = Convert.ToDateTime(temp);

                                }
                                break;
                            }
                        }
                       
                    }
                }

            }
            else
            {
                this.txtNgayCTGS.Text ="";
            }
        }
        #endregion
        private void tbMain_tbbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbbTK_f3Click(object obj)
        {
            try
            {
                DataTable dt;
                // Builds a modal account picker over the account list with fixed captions and
                // widths and no checkboxes. Picking, updating or adding are each routed to a
                // handler below.
                dt = getDatatableForCbbDM_TK__MA_TK();
                Hashtable allKeys = new Hashtable();
                allKeys.Add("MA_TK", "Mã tài khoản");
                allKeys.Add("TEN_TK", "Tên tài khoản");
                Hashtable allFields = new Hashtable();
                allFields.Add("MA_TK", 100);
                allFields.Add("TEN_TK", 250);
                IFS2008_Controls.frmSearch2 ss 
                    = new IFS2008_Controls.frmSearch2(dt, allKeys, allFields, "MA_TK", "TEN_TK") {m_blShowCheckbox=false};
                ss.SelectChangerEventArgs += new SelectChangerEventHandler(this.frm_SelectTK);
                ss.UpdateFormEventArgs += new UpdateFormEventHandler(this.frm_UpdateFormEventArgs);
                ss.AddEventArgs += new AddEventHandler(this.frm_AddEventArgs);
                ss.ShowDialog();
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }

        /// <summary>
        /// Adding from the picker opens the account catalog form.
        /// </summary>
        private void frm_AddEventArgs()
        {
            DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_TK", this.ParentForm);
        }
        /// <summary>
        /// The selected IDs are ignored; update just opens the account catalog form.
        /// </summary>
        private void frm_UpdateFormEventArgs(ArrayList SelectedIDs)
        {
            DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_TK", this.ParentForm);
        }
        private void frm_ListItemEventArgs()
        {
            DANHMUC.frmDANHMUC_Parent.OpenFormByName("frmDM_TK", this.ParentForm);
        }
        /// <summary>
        /// Only the first selected ID is used, and an empty selection changes nothing.
        /// </summary>
        private void frm_SelectTK(ArrayList SelectedIDs)
        {
            if (SelectedIDs.Count > 0)
            {
                cbbDM_TK__MA_TK.Text = SelectedIDs[0].ToString();
            }
        }
        #region "Function:openfrmDMTK(object sender, string strFormname)"
        private void openfrmDMTK(object sender, string strFormname)
        {
            try
            {
                // A catalog can be opened only after a valid document code is chosen; otherwise
                // the user is warned and sent back to that combo.
                if (!"".Equals(cbbDM_CTUKT__MA_CTU.Text) && cbbDM_CTUKT__MA_CTU.IsValidate)
                {
                    DANHMUC.frmDANHMUC_Parent.OpenFormByName(strFormname, this.ParentForm, sender);
                    // The catalog is jumped to the account combo's text, even when the sender is
                    // another control.
                    DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(cbbDM_TK__MA_TK, cbbDM_TK__MA_TK.Text.Trim());
                    // Đặt cho sự kiện nhảy form DM
                    DANHMUC.frmDANHMUC_Parent.DM_Delegate = new DANHMUC.frmDANHMUC_Parent.DM_DelegateHandel(setDataTableForControl);
                    IFS2008_Controls.IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);
                    // ControlSetFocus remembers which control opened the catalog.
                    ControlSetFocus = sender;
                }
                else
                {
                    IFS2008_Controls.alert.showDialog("Bạn phải chọn giá trị cho mã chứng từ trước", IFS2008_Controls.alertStyle.warning);
                    cbbDM_CTUKT__MA_CTU.Focus();
                }

            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion

        #region "Function:setTextForControl(object sender, string strMa)"
        private void setTextForControl(object sender, string strMa)
        {
            try
            {
                // Dispatch is on the exact runtime type, so a subclass of these controls falls
                // through and nothing is set.
                if (sender != null)
                {
                    if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview_Label))
                    {
                        IFS2008_Controls.IFS2008_cbbListview_Label cbbTemp = (IFS2008_Controls.IFS2008_cbbListview_Label)sender;
                        // checkValue1 decides whether the code is allowed. booAlowCloseForm tells
                        // the grid-side catalog logic whether the pick was accepted.
                        if (cbbTemp.checkValue1(strMa))
                        {
                            cbbTemp.Text = strMa;
                            cbbTemp.Focus();
                            IFS2008_Controls.IFS2008_DataGridView.booAlowCloseForm = true;
                        }
                        else
                        {
                            IFS2008_Controls.alert.showDialog("Bạn không được phép chọn giá trị này", IFS2008_Controls.alertStyle.warning);
                            IFS2008_Controls.IFS2008_DataGridView.booAlowCloseForm = false;
                        }
                    }
                    else if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_cbbListview))
                    {
                        IFS2008_Controls.IFS2008_cbbListview cbbTemp = (IFS2008_Controls.IFS2008_cbbListview)sender;
                        if (cbbTemp.checkValue(strMa))
                        {
                            cbbTemp.Text = strMa;

                            IFS2008_Controls.IFS2008_DataGridView.booAlowCloseForm = true;
                            // When the combo is not focused, a Shift+Tab is synthesized: Shift
                            // down, Tab down, Tab up, Shift up. The 0x0002 flag is the key-up
                            // event, and Shift must be held while Tab is pressed so focus moves
                            // backward.
                            if (!cbbTemp.Focused)
                            {
                                frmCNCT_KT_Parent.keybd_event((byte)Keys.LShiftKey, 0x45, 0, (UIntPtr)0);
                                frmCNCT_KT_Parent.keybd_event((byte)Keys.Tab, 0x45, 0, (UIntPtr)0);
                                frmCNCT_KT_Parent.keybd_event((byte)Keys.Tab, 0x45, (uint)0x0002, (UIntPtr)0);
                                frmCNCT_KT_Parent.keybd_event((byte)Keys.LShiftKey, 0x45, (uint)0x0002, (UIntPtr)0);
                            }
                        }
                        else
                        {
                            IFS2008_Controls.alert.showDialog("Bạn không được phép chọn giá trị này", IFS2008_Controls.alertStyle.warning);
                            IFS2008_Controls.IFS2008_DataGridView.booAlowCloseForm = false;
                        }
                    }
                    else if (sender.GetType() == typeof(IFS2008_Controls.IFS2008_TextBox))
                    {
                        // Whatever text box sent the value, the code is written into txtDM_CTGS
                        // and focus goes to the sender.
                        IFS2008_Controls.IFS2008_TextBox cbbTemp = (IFS2008_Controls.IFS2008_TextBox)sender;
                        txtDM_CTGS.Text = strMa;
                        cbbTemp.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion

        #region "Function:openfrmDM_cbbTop(object sender, string strFormname)"
        private void openfrmDM_cbbTop(object sender, string strFormname)
        {
            // frmOpening is recorded before the document-code check, so it is set even when the
            // catalog is not opened.
            DANHMUC.frmDANHMUC_Parent.frmOpening = strFormname;
            if (!"".Equals(cbbDM_CTUKT__MA_CTU.Text) && cbbDM_CTUKT__MA_CTU.IsValidate)
            {
                try
                {
                    // The sender must be the combo-with-label type; any other type throws
                    // InvalidCastException here, which goes to the shared handler.
                    IFS2008_Controls.IFS2008_cbbListview_Label ctr = (IFS2008_Controls.IFS2008_cbbListview_Label)sender;
                    // Catalogs named frmDM_KMCP, frmDM_CHUONG and frmDM_LOAIKHOAN are not opened
                    // from the top combos.
                    if (!ctr.FormName.Equals("frmDM_KMCP") && !ctr.FormName.Equals("frmDM_CHUONG") && !ctr.FormName.Equals("frmDM_LOAIKHOAN"))
                    {
                        DANHMUC.frmDANHMUC_Parent.OpenFormByName(ctr.FormName, this.ParentForm, sender);

                        if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
                        {
                            DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(ctr, ctr.Text.Trim());
                        }
                        IFS2008_Controls.IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);
                        // Đặt cho sự kiện nhảy form DM
                        DANHMUC.frmDANHMUC_Parent.DM_SetValue = new DANHMUC.frmDANHMUC_Parent.DM_DlgSetValue(setTextForControl);
                        ControlSetFocus = sender;
                    }
                }
                catch (Exception ex)
                {
                    WELTADOR.ExceptionHandler.Process(ex);
                }
            }
            else
            {
                IFS2008_Controls.alert.showDialog("Bạn phải chọn giá trị cho mã chứng từ trước", IFS2008_Controls.alertStyle.warning);
                cbbDM_CTUKT__MA_CTU.Focus();
            }
        }
        #endregion

        #region "Function:openfrmDM_cbbInGrid(object sender, string strFormname)"
        private void openfrmDM_cbbInGrid(object sender, string strFormname)
        {
            try
            {
                // Grid combos need no document-code check. Setvalue is registered before the
                // catalog opens, and the jump runs only when the combo has text.
                IFS2008_Controls.IFS2008_cbbListview ctr = (IFS2008_Controls.IFS2008_cbbListview)sender;
                // Đặt cho sự kiện nhảy form DM

                IFS2008_Controls.IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(setTextForControl);
                DANHMUC.frmDANHMUC_Parent.OpenFormByName(ctr.FormName, this.ParentForm, ctr);
                if (!ctr.Text.Trim().Equals(""))
                {
                    if (DANHMUC.frmDANHMUC_Parent.DM_DelegateJump != null)
                    {
                        DANHMUC.frmDANHMUC_Parent.DM_DelegateJump(ctr, ctr.Text.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion

        #region "Function autoChangeSizeAndLocation(int intPanel1, int intGroupbox)"
        /// <summary>
        /// Hàm để auto thay đổi độ rộng của panel
        /// </summary>
        /// <param name="intPanel1"></param>
        /// <param name="intGroupbox"></param>
        private void autoChangeSizeAndLocation(int intPanel1, int intGroupbox)
        {
            // Splits the group box width between the two panels. On a screen at most 800 pixels
            // wide, or with a group box narrower than 800, the left panel gets half; otherwise it
            // gets half plus a tenth. With integer division, 1000 gives 500 + 100 = 600 on the
            // left and 400 on the right, which starts at X 600.
            int intPanel1Temp = 0;
            if (Screen.PrimaryScreen.WorkingArea.Width <= 800 || intGroupbox < 800)
            {
                intPanel1Temp = intGroupbox / 2;
            }
            else
            {
                intPanel1Temp = intGroupbox / 2 + intGroupbox / 10;
            }

            pnlAlowCbbVisible.Size = new Size(intPanel1Temp, pnlAlowCbbVisible.Height);
            ifS2008_Panel4.Size = new Size(intGroupbox - intPanel1Temp, ifS2008_Panel4.Height);
            ifS2008_Panel4.Location = new Point(intPanel1Temp, ifS2008_Panel4.Location.Y);
        }
        #endregion

        #region "Fucction setHeadertext()"
        private void setHeadertext()
        {
            try
            {
                // Fixed headers are set first. Any missing column name throws and stops the
                // remaining headers through the shared handler.
                dgrDetail.Columns["NGHIEP_VU"].HeaderText = "Nghiệp vụ";
                dgrDetail.Columns["TK_DOI_UNG"].HeaderText = "TK đối ứng";
                dgrDetail.Columns["NGOAI_TE"].HeaderText = "Ngoại tệ";
                // The regex is unanchored, so it matches any DM_LQUAN containing DM_LQ followed by
                // a digit from 1 to 5.
                DataTable dt = m_getData.GetDataTableBySql("SELECT DISTINCT \"DM_LQUAN\", \"TEN_MA\" FROM \"DM_CTLQ\" WHERE \"DM_LQUAN\" ~'DM_LQ[12345]'");
                foreach (DataRow r in dt.Rows)
                {
                    // The grid column name is the catalog name without DM_: DM_LQ3 becomes LQ3,
                    // and that column's header is set to TEN_MA.
                    dgrDetail.Columns[r[0].ToString().Replace("DM_", "")].HeaderText = r[1].ToString();
                }
            }
            catch (Exception ex)
            {
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
        #endregion
        #endregion
    }
}
