/*
 * Event handlers and data loaders for a voucher-detail entry form. Edits in the text boxes and
 * combo boxes are copied into the current row of dgrChiTiet, and amount edits also go to every row
 * that shares the same non-zero SO_TTDK. txtTienVND_KeyDown stores the leading sign in
 * dau_txtTienVND_KeyDown, and txtTienVND_KeyUp compares against it. The flags
 * _handle_cbb_selectedIndexChange and txtTienVND.boolHandleLeave change how the handlers act while
 * they are set. The Load handler must run before any other handler, because it creates getDataIFS,
 * fills every lookup combo and sets the layout. The closing handler then offers to save unsaved
 * work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IFS2008_Controls; using IFS2008_DataAccess; using IFS2008_Util;
using WELTADOR;
using System.Collections;
using DANHMUC;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Compares the first character of the text now with the sign KeyDown stored. That sign is
        /// either "-" or empty, and the first character here is never empty. So the copy is skipped
        /// only when the text began with "-" both before and after the key: "150"→"1500" copies,
        /// "-150"→"-1500" does not.
        /// </summary>
        private void txtTienVND_KeyUp(object sender, KeyEventArgs e)
        {
            string tamp = txtTienVND.Text;
            if (tamp.Length > 0)
            {
                tamp = tamp.Substring(0, 1);
                if (!tamp.Equals(dau_txtTienVND_KeyDown))
                {
                    ConvertIFS.ToDecimal(txtTyGiaTT.TextBoxNumber.Value);
                    ConvertIFS.ToDecimal(txtTienVND.Value);
                    DataGridViewRow row = dgrChiTiet.CurrentRow;
                    
                    // With no current row there is nothing to write into, so the amount stays only
                    // in the text box.
                    if (row == null) return;
                    row.Cells["SO_TIEN"].Value = txtTienVND.Text;
                    // A zero SO_TTDK leaves only the current row updated. Otherwise every row with
                    // the same SO_TTDK, the current one included, gets the same amount text.
                    int soTTDK = ConvertIFS.ToInt32(row.Cells["SO_TTDK"].Value);
                    if (soTTDK != 0)
                    {
                        for (int i = 0; i < dgrChiTiet.Rows.Count; i++)
                        {
                            if (ConvertIFS.ToInt32(dgrChiTiet.Rows[i].Cells["SO_TTDK"].Value) == soTTDK)
                            {
                                dgrChiTiet.Rows[i].Cells["SO_TIEN"].Value = txtTienVND.Text;
                            }

                        }
                    }

                }
            }
        }
        /// <summary>
        /// Runs before the key changes the text and records whether the text starts with "-". Empty
        /// text counts as unsigned. KeyUp reads this value to decide whether to copy the amount.
        /// </summary>
        private void txtTienVND_KeyDown(object sender, KeyEventArgs e)
        {

            string a = txtTienVND.Text;
            if (a.Length > 0)
            {
                a = a.Substring(0, 1);
                if (a.Equals("-"))
                {
                    dau_txtTienVND_KeyDown = "-";
                }
                else
                {
                    dau_txtTienVND_KeyDown = "";
                }
            }
            else
            {
                dau_txtTienVND_KeyDown = "";
            }
        }
        void ucTK_MaDM_Left_cbb_GotFocus(object sender)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// One Leave handler shared by several input boxes. It picks the target column or columns
        /// of the current detail row from the sender's type and then its Name, and afterwards runs
        /// the zero-amount prompts.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {            
            // Any sender of this type is treated as txtTyGiaTT, and its text goes to TYGIA_TTE
            // when enabled. It returns before the TextBoxBase cast below is reached.
            if (sender.GetType() == typeof(IFS2008_TextBoxNumberUnderline))
            {
                if (!txtTyGiaTT.Enabled) return;
                if (dgrChiTiet.CurrentRow != null)
                    dgrChiTiet.CurrentRow.Cells["TYGIA_TTE"].Value = txtTyGiaTT.TextBoxNumber.Text;

                return;
            }

            // Read-only boxes never write back to the grid, and the prompts further down are
            // skipped for them too.
            if ((sender as TextBoxBase).ReadOnly)
                return;

            Control ctr = sender as TextBoxBase;
            DataGridViewRow row = dgrChiTiet.CurrentRow;

            if (row == null)
                return;

            if (ctr.Name == txtSoHoaDon.Name)
            {
                row.Cells["SO_HDON"].Value = txtSoHoaDon.Text;
            }
            else if (ctr.Name == txtNgayHoaDon.Name)
            {
                // The date is stored only when the box reports a valid value. An empty date
                // becomes DBNull, so the cell is cleared rather than left with the old date.
                if (txtNgayHoaDon.isValidate)
                {
                    if (txtNgayHoaDon.isTextNull)
                        row.Cells["NGAY_HDON"].Value = DBNull.Value;
                    else
                        row.Cells["NGAY_HDON"].Value = txtNgayHoaDon.Date_DatabaseType;
                }
            }
            else if (ctr.Name == txtDienGiai.Name)
            {
                // The description is stored trimmed, so leading or trailing spaces never reach
                // DIEN_GIAI.
                row.Cells["DIEN_GIAI"].Value = txtDienGiai.Text.Trim();
            }
            else if (ctr.Name == txtTienVND.Name || ctr.Name == txtTienNTE.Name)
            {
                // Leaving either amount box writes both the VND and the foreign-currency amount.
                // Both then fan out to every row sharing the current row's non-zero SO_TTDK, in
                // the same way as in KeyUp.
                row.Cells["SO_TIEN"].Value = txtTienVND.Text;
                row.Cells["LUONG_NTE"].Value = txtTienNTE.Text;
                int soTTDK = ConvertIFS.ToInt32(row.Cells["SO_TTDK"].Value);
                if (soTTDK != 0)
                {
                    for (int i = 0; i < dgrChiTiet.Rows.Count; i++)
                    {
                        if (ConvertIFS.ToInt32(dgrChiTiet.Rows[i].Cells["SO_TTDK"].Value) == soTTDK)
                        {
                            dgrChiTiet.Rows[i].Cells["SO_TIEN"].Value = txtTienVND.Text;
                            dgrChiTiet.Rows[i].Cells["LUONG_NTE"].Value = txtTienNTE.Text;
                        }

                    }
                }
            }
            else if (ctr.Name == txtSO_LUONG.Name || ctr.Name == txtDON_GIA.Name)
            {
                // Leaving either the quantity or the price box writes both SO_LUONG and DGIA_HANG.
                row.Cells["SO_LUONG"].Value = txtSO_LUONG.Text;
                row.Cells["DGIA_HANG"].Value = txtDON_GIA.Text;
            }
            // Only leaving txtTienVND with a zero value leads to the prompts. The tax-declaration
            // offer comes first, and only when btnKeKhaiThue is visible and the tax tab is not
            // already selected. If it is declined or not offered, the save confirmation follows,
            // unless _saveClick is set or the form is not active.
            if (ctr.Name == txtTienVND.Name && (ConvertIFS.ToDecimal(txtTienVND.Value) == 0))
            {
                if (btnKeKhaiThue.Visible && tabBottom.SelectedTab != tabKeKhaiThue && DialogResult.Yes == alert.showDialog("Bạn có muốn kê khai thuế?", alertStyle.YesNo))
                {
                    // boolHandleLeave stays true while the tab switch and the focus move to btnAdd
                    // run, and is lowered before returning.
                    txtTienVND.boolHandleLeave = true;
                    tabBottom.SelectedTab = tabKeKhaiThue;
                    btnAdd.Focus();
                    txtTienVND.boolHandleLeave = false;
                    return;
                }
                if (!_saveClick)
                {

                    if (!isActive) return;

                    if (DialogResult.Yes == alert.showDialog(MESSAGE_CONFIRM_SAVE, alertStyle.YesNo))
                    {
                        txtTienVND.boolHandleLeave = true;
                        // The toolbar save handler is called directly with null sender and
                        // arguments, again while boolHandleLeave is held true.
                        toolbar_tbbtnSave_Click(null, null);
                        txtTienVND.boolHandleLeave = false;
                        return;
                    }
                }

            }
            else
            {
                // Every leave except a zero amount on txtTienVND calls inVisible_BtnKKThue.
                inVisible_BtnKKThue();

            }
          
            // Paths that reach the end lower boolHandleLeave here. Paths that return early after
            // the prompts lower it themselves.
            txtTienVND.boolHandleLeave = false;
        }
        /// <summary>
        /// Writes the selected combo text into the current row. Disabled combos are ignored. While
        /// _handle_cbb_selectedIndexChange is true the handler does nothing, so combo changes made
        /// with the flag set leave the row untouched.
        /// </summary>
        private void cbb_selectedIndexChange(object sender, EventArgs e)
        {
            if (!(sender as Control).Enabled) return;

            if (_handle_cbb_selectedIndexChange) return;
            Control ctr = sender as Control;
            DataGridViewRow row = dgrChiTiet.CurrentRow;
            if (row == null)
                return;
            if (ctr.Name == cbbNVU.Name)
            {
                row.Cells["MA_NVU"].Value = cbbNVU.Text;
            }
            else if (ctr.Name == cbbCHUONG.Name)
            {
                // A single chapter value is written to both the debit (_NO) and credit (_CO)
                // columns. LOAIKHOAN and PBAN below do the same.
                row.Cells["CHUONG_NO"].Value = cbbCHUONG.Text;
                row.Cells["CHUONG_CO"].Value = cbbCHUONG.Text;

            }
            else if (ctr.Name == cbbLOAIKHOAN.Name)
            {
                row.Cells["LOAIKHOAN_NO"].Value = cbbLOAIKHOAN.Text;
                row.Cells["LOAIKHOAN_CO"].Value = cbbLOAIKHOAN.Text;
            }
            else if (ctr.Name == cbbPhongBan.Name)
            {
                row.Cells["PBAN_NO"].Value = cbbPhongBan.Text;
                row.Cells["PBAN_CO"].Value = cbbPhongBan.Text;
            }
            else if (ctr.Name == cbbTKNO.Name)
            {
                row.Cells["TK_NO"].Value = cbbTKNO.Text;
            }
            else if (ctr.Name == cbbTKCO.Name)
            {
                row.Cells["TK_CO"].Value = cbbTKCO.Text;
            }
            else if (ctr.Name == cbbMaNTE.Name)
            {
                row.Cells["MA_NTE"].Value = cbbMaNTE.Text;
            }

            else if (ctr.Name == cbbTKNB_NO.Name)
            {
                row.Cells["TKNB_NO"].Value = cbbTKNB_NO.Text;
            }
            else if (ctr.Name == cbbTKNB_CO.Name)
            {
                row.Cells["TKNB_CO"].Value = cbbTKNB_CO.Text;
            }
            // After any write the tax button visibility is recomputed. If the button is now hidden
            // while its tab is selected, the main grid tab is shown instead.
            inVisible_BtnKKThue();
            if (!btnKeKhaiThue.Visible && tabBottom.SelectedTab == tabKeKhaiThue)
            {
                tabBottom.SelectedTab = tabGridMain;
            }
            if (btnKeKhaiThue.Visible)
            {
                // Reloads DM_THUE using the strWhere_Thue filter. The filter text is then checked
                // for "true" or "false" to show or hide MA_LHHDV. If neither appears, the column's
                // visibility is left as it was.
                cbbDM_THUE.dataTable = m_getData.GetDataTableBySql("SELECT \"MA_THUE\",\"TEN_THUE\",* FROM \"DM_THUE\" where " + strWhere_Thue() + "  ORDER BY \"MA_THUE\"");
                string whereThue = strWhere_Thue();
                if (whereThue.Contains("true"))
                {
                    dgr_KKThue.Columns["MA_LHHDV"].Visible = true;
                }
                else if (whereThue.Contains("false"))
                {
                    dgr_KKThue.Columns["MA_LHHDV"].Visible = false;
                }
            }
        }
        /// <summary>
        /// Mirrors a left-side catalog combo to the right side. The key is "DM_" plus the combo
        /// name without its first three characters, so "cbbKMCP" gives "DM_KMCP". The key is found
        /// in ucTK_MaDM_Left._arrCbb but used to index ucTK_MaDM_Right._arrCbb, so both must hold
        /// the same keys.
        /// </summary>
        private void ucTK_MaDM_cbb_selectedIndexChange(object sender, EventArgs e)
        {
            IFS2008_Controls.IFS2008_cbbListview_Label ctr = sender as IFS2008_Controls.IFS2008_cbbListview_Label;
            foreach (string key in ucTK_MaDM_Left._arrCbb.Keys)
            {
                if ("DM_" + ctr.Name.Remove(0, 3) == key)
                {
                    ((Control)ucTK_MaDM_Right._arrCbb[key]).Text = ctr.Text;
                    break;
                }
            }
        }
        /// <summary>
        /// Shows a hint naming the F3 and F9 keys while the field has focus. The matching LostFocus
        /// handler clears it again.
        /// </summary>
        private void txtSoCTGS_GotFocus(object sender, EventArgs e)
        {
            lblHelp.Text = "F3 để mở Form tìm kiếm, click đúp chuột hoặc F9 để mở Form danh mục";
        }
        private void txtSoCTGS_LostFocus(object sender, EventArgs e)
        {
            lblHelp.Text = "";
        }
        /// <summary>
        /// The combo GotFocus and LostFocus handlers below follow the same pattern: show a hint on
        /// focus, clear lblHelp on leave.
        /// </summary>
        private void cbbListViewLabel_LostFocus(object sender)
        {
            lblHelp.Text = "";
        }
        private void cbbListViewLabel_GotFocus(object sender)
        {
            lblHelp.Text = "F3 để mở Form tìm kiếm, click đúp chuột hoặc F9 để mở Form danh mục";
        }
        private void cbbListView_TimKiem_LostFocus(object sender)
        {
            lblHelp.Text = "";
        }
        private void cbbListView_TimKiem_GotFocus(object sender)
        {
            // The search combos show MESSAGE_HELP_TIMKIEM instead of the catalog hint.
            lblHelp.Text = MESSAGE_HELP_TIMKIEM;
        }
        /// <summary>
        /// When TableBindToCTKT has rows, the form switches to Add mode and each source row is
        /// copied into a new row of the grid's bound table. Columns are matched by name, and target
        /// columns missing from the source keep their defaults. The grid is then rebound and the
        /// next voucher number is generated. Empty or null input does nothing.
        /// </summary>
        private void LoadFormByDKTD()
        {
            if (TableBindToCTKT != null && TableBindToCTKT.Rows.Count > 0)
            {
                ReadOnlyControl(false);
                // Add runs before the grid's DataSource is read, so the copied rows go into
                // whichever table is bound after Add.
                toolbar_click(ToolbarClick.Add);
                DataTable tableBind = dgrChiTiet.DataSource as DataTable;

                foreach (DataRow row in TableBindToCTKT.Rows)
                {
                    DataRow r = tableBind.NewRow();
                    foreach (DataColumn col in tableBind.Columns)
                    {
                        string colName = col.ColumnName;
                        if (TableBindToCTKT.Columns.Contains(colName))
                        {
                            r[colName] = row[colName];
                        }
                    }
                    tableBind.Rows.Add(r);

                }

                dgrChiTiet.dataBinding(tableBind);
                // The first voucher type is selected before cbbLoaiCTU.Text is read, so the next
                // number is built from the last number of that type.
                cbbLoaiCTU.SelectedIndex = 0;
                this.txtSoCTU.Text = CSupportMethod.GenerateNextString(getDataIFS.GetLastSoCTU(cbbLoaiCTU.Text).ToString());
            }
        }


        public Form ParentFormButtoan
        {
            get;
            set;
        }
        private void frmCNCT_KT_NN_Load(object sender, EventArgs e)
        {
            // getDataIFS is created first because almost every later step uses it. Each ucTK
            // control gets both data sources before its BindControl call.
            getDataIFS = new WELTADOR.Data.GetDataIFS(m_getData, m_updateData);
            ucTK_MaDM_Left.m_getData = m_getData;
            ucTK_MaDM_Left.getData = getDataIFS;
            ucTK_MaDM_Left.BindControl();

            ucTK_MaDM_Right.m_getData = m_getData;
            ucTK_MaDM_Right.getData = getDataIFS;
            ucTK_MaDM_Right.BindControl();

            
            cbbDTPN.dataTable = getDataIFS.GetDTPhapNhan();


            // The form opens in Default mode with its inputs read-only, until a toolbar action
            // changes that.
            action = ToolbarClick.Default;
            ReadOnlyControl(true);
            ((IFS2008_Controls.IFS2008_TextBox)txtUSERS__USER_NAME).Text = frmParent.m_strUser;



            // Each default code in m_htBienht is blanked when it does not exist in its catalog
            // table, so later defaulting cannot pick a missing code.
            if (!getDataIFS.IsExits("DM_NVON", "MA_NVON", IFS2008_Controls.frmParent.m_htBienht["DEFA_NGUONVON"].ToString()))
                IFS2008_Controls.frmParent.m_htBienht["DEFA_NGUONVON"] = "";

            if (!getDataIFS.IsExits("DM_CHUONG", "MA_CHUONG", IFS2008_Controls.frmParent.m_htBienht["DEFA_MACHUONG"].ToString()))
                IFS2008_Controls.frmParent.m_htBienht["DEFA_MACHUONG"] = "";

            if (!getDataIFS.IsExits("DM_LOAIKHOAN", "MA_LOAIKHOAN", IFS2008_Controls.frmParent.m_htBienht["DEFA_MALOAIKHOAN"].ToString()))
                IFS2008_Controls.frmParent.m_htBienht["DEFA_MALOAIKHOAN"] = "";
            SUDUNG_DUYET_CTU = WELTADOR.ConvertIFS.ToBoolean(getDataIFS.GetGIA_TRI_BIEN_HT("SUDUNG_DUYET_CTU"));
          

            // When DEFA_HINHTHUC_SOKT equals this exact text, pnlCTGS is shown. Otherwise it is
            // hidden and three panels shift right by h. For example, pnlCTGS.Right 600 and
            // pnlNgayHT.Right 400 give h = 200, so each panel moves 200 pixels.
            if (getDataIFS.GetGIA_TRI_BIEN_HT("DEFA_HINHTHUC_SOKT").ToString() == "Chứng từ ghi sổ")
            {
                pnlCTGS.Visible = true;
            }
            else
            {
                pnlCTGS.Visible = false;
                int h = pnlCTGS.Right - pnlNgayHT.Right;
                pnlSoPhieu.Location = new Point(pnlSoPhieu.Location.X + h, pnlSoPhieu.Location.Y);
                pnlNgayNhapXuat.Location = new Point(pnlNgayNhapXuat.Location.X + h, pnlNgayNhapXuat.Location.Y);
                pnlNgayHT.Location = new Point(pnlNgayHT.Location.X + h, pnlNgayHT.Location.Y);
            }
            // Both grids are bound with the key "-1" and then formatted, so their columns exist
            // before any voucher is loaded.
            dgrLeft_Bind(GetCTKT("-1"));
            dgrLeft_Format();

            dgrChiTiet_Bind("-1");
            dgrChiTiet_Format();


            cbbMaNTE.dataTable = getDataIFS.GetNgoaiTe();


            // Voucher types are limited to those with NN_1N '1' or '2', GHICHU 'KTCB' and ENABLED
            // 'TRUE', excluding 'CTKC'. They are ordered by MA_CTU.
            string sql = @"(""NN_1N"" = '1' or ""NN_1N"" = '2') and ""GHICHU"" = 'KTCB' AND ""ENABLED"" = 'TRUE' and ""MA_CTU"" != 'CTKC'";
            cbbLoaiCTU.dataTable = getDataIFS.GetDM_CTUKT(sql, @"""MA_CTU""");

            cbbNVU.dataTable = getDataIFS.GetDM_NVU();
            cbbCHUONG.dataTable = getDataIFS.GetDM_CHUONG();
            cbbPhongBan.dataTable = getDataIFS.GetDM_PBAN();
            cbbLOAIKHOAN.dataTable = getDataIFS.GetDM_LOAIKHOAN();
            cbbTKNO.dataTable = getDataIFS.GetDM_TK();
            // The credit-account combo gets a DataTable.Copy, so the two account combos do not
            // share one table instance.
            cbbTKCO.dataTable = cbbTKNO.dataTable.Copy();

            // Both internal-account combos list only MA_TK values starting with '0', and each runs
            // its own query.
            cbbTKNB_NO.dataTable = getDataIFS.GetDM_TK2(@"""MA_TK"" like '0%'");
            cbbTKNB_CO.dataTable = getDataIFS.GetDM_TK2(@"""MA_TK"" like '0%'");
            loadGridThue(key1);
            createEventGridThue();
            // The static frmCNCT_KT_loc is pointed at this instance.
            frmCNCT_KT_NN.frmCNCT_KT_loc = this;
            btnInKeKhaiThue.Visible = false;
            // The department combo and its label are shown unless SUDUNG_PHONGBAN exists, is not
            // null and reads "false" in any letter case.
            bool chonPhongBan = true;
            if (frmParent.m_htBienht.Contains("SUDUNG_PHONGBAN") && frmParent.m_htBienht["SUDUNG_PHONGBAN"] != null && "false".Equals(frmParent.m_htBienht["SUDUNG_PHONGBAN"].ToString().ToLower()))
                chonPhongBan = false;
            cbbPhongBan.Visible = chonPhongBan;
            lblPHONGBAN.Visible = chonPhongBan;
            // This replaces the department list loaded from GetDM_PBAN above with the GetDM_PHONG
            // result.
            DataTable tb = GetDM_PHONG();
            cbbPhongBan.dataTable = tb;
            SetChucDanh();
            // LoadFormByDKTD runs last, after every combo has its data, so the copied rows and the
            // voucher type can be resolved.
            if (DKTD)
                LoadFormByDKTD();
        }
        /// <summary>
        /// Reads the signer names and titles for m_strMaDV from DONVI in the system database.
        /// Single quotes are doubled and a null code is treated as empty. Each column of the first
        /// row is stored in _hstChucDanh under its column name, and copying stops at the first name
        /// already present.
        /// </summary>
        private void SetChucDanh()
        {
            string sql = "SELECT  \"TEN_GIAMDOC_TTDV\",\"TEN_THUKHO\",\"KETOAN_TRUONG\", \"THU_QUY\",\"TEN_NLB\" AS \"NGUOILAPPHIEU\",\"CHUCDANH_NLB\",\"CHUCDANH_KTT\",\"CHUCDANH_GD\"" +
                          " FROM \"DONVI\" " +
                          " where \"MA_DONVI\" = '" + (frmParent.m_strMaDV ?? "").Replace("'", "''") + "'";
            _hstChucDanh = new Hashtable();
            DataTable tb = new CGetData(frmParent.m_strConDBSYS).GetDataTableBySql(sql);
            for (int i = 0; i < tb.Columns.Count; i++)
            {
                if (_hstChucDanh.Contains(tb.Columns[i].ColumnName)) break;
                _hstChucDanh.Add(tb.Columns[i].ColumnName, tb.Rows[0][i].ToString());
            }
        }

        /// <summary>
        /// Returns every department code and name, without filter or ordering.
        /// </summary>
        private DataTable GetDM_PHONG()
        {

            string sql = "SELECT \"MA_PBAN\", \"TEN_PBAN\" FROM \"DM_PBAN\"";
            return m_getData.GetDataTableBySql(sql);

        }
        // <UC TK MA DM ON DTPN>
        private DataTable getDatatableDTPN_ByMA_TK(string strMA_TK)
        {
            //// Kiem tra du lieu cua ma tai khoan.
            if (!strMA_TK.Equals(""))
            {
                // Input is a comma-separated list of account codes. Each trimmed code becomes
                // PostgreSQL regex alternatives that match MATK_LQ lists holding the code as a
                // whole element: first, middle, last or alone. Codes of three or more characters
                // also match their first three characters. So "1121" also matches lists containing
                // "112", while "11" matches only itself.
                string[] arrMA_TK = strMA_TK.Split(',');
                string condition = "";
                foreach (string matk in arrMA_TK)
                {
                    string matk2 = matk.Trim();
                    matk2 = matk2.Length < 3 ?
                        string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", matk2)
                        : string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", matk2, matk2.Substring(0, 3));
                    condition += condition.Equals("") ? matk2 : '|' + matk2;
                }

                // Tim theo tai khoan.						
                string sql = "SELECT \"MA_DTPN\", \"MATK_LQ\", \"PARENT\" FROM \"DM_DTPN\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_DTPN\"";
                // "~" is PostgreSQL's regex match operator. Single quotes are doubled before the
                // pattern is placed inside the quoted literal.
                sql = string.Format(sql, condition.Replace("'", "''"));
                DataTable table = new DataTable();
                table = m_getData.GetDataTableBySql(sql);

                // Tim theo dia truc phan nganh ket thuc la: MA_DTPN=123&&SPLITS=true&&PARENT=''						
                string condition1 = "";
                string condition2 = "";
                // condition1 matches each linked MA_DTPN exactly. condition2 matches the children
                // of linked rows whose PARENT is empty, meaning a PARENT equal to that code
                // followed by digits. For example, rows "01" (no parent) and "0105" give
                // "^01$|^0105$" and "^01\d*$".
                foreach (DataRow row in table.Rows)
                {
                    condition1 += !condition1.Equals("") ?
                         string.Format("|^{0}$", row["MA_DTPN"].ToString())
                         : string.Format("^{0}$", row["MA_DTPN"].ToString());
                    if (row["PARENT"].ToString().Equals(""))
                        condition2 += !condition2.Equals("") ?
                        string.Format("|^{0}\\d*$", row["MA_DTPN"].ToString())
                        : string.Format("^{0}\\d*$", row["MA_DTPN"].ToString());
                }
                // Neu tim thay thi dung.
                if (!condition1.Equals(""))
                {
                    // The two conditions are OR-ed inside the parentheses, and only rows with
                    // SPLITS false are returned.
                    sql = "SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE ({0} {1}) AND \"SPLITS\"=false ORDER BY \"MA_DTPN\"";
                    condition1 = string.Format("\"MA_DTPN\" ~'{0}'", condition1.Replace("'", "''"));
                    if (!condition2.Equals(""))
                        condition2 = string.Format("OR \"PARENT\" ~'{0}'", condition2.Replace("'", "''"));

                    sql = string.Format(sql, condition1, condition2);
                    table = m_getData.GetDataTableBySql(sql);
                    if (table.Rows.Count <= 0)
                    {
                        return table;
                    }
                    else
                        return table;
                }
                // Neu ket qua tim theo cap is 0 thi tim dia tich tiep theo.
                else
                {
                    // When no row is linked to the code, this falls back to rows whose PARENT
                    // is not empty, as in the empty-input branch below.
                    string tam = "SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                    return m_getData.GetDataTableBySql(tam);
                }
            }
            // Neu du lieu tim tren ma tai khoan bang rong thi dung, rong doi voi cap kieu' check_box.			
            else
            {
                // With no account code given, every DM_DTPN row that has a non-empty PARENT is
                // returned.
                string tam = "SELECT \"MA_DTPN\", \"TEN_DTPN\" FROM \"DM_DTPN\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTPN\"";
                return m_getData.GetDataTableBySql(tam);

            }
        }
        /// <summary>
        /// Same lookup as for DM_DTPN, applied to DM_DTTH: it builds account regexes, finds linked
        /// codes and their digit-suffixed children, and keeps rows with SPLITS false. It differs
        /// only for empty input, which returns all rows with SPLITS false instead of those having a
        /// PARENT.
        /// </summary>
        private DataTable getDatatableDTTH_ByMA_TK(string strMA_TK)
        {
            //// Kiem tra du lieu cua ma tai khoan.
            if (!strMA_TK.Equals(""))
            {
                string[] arrMA_TK = strMA_TK.Split(',');
                string condition = "";
                foreach (string matk in arrMA_TK)
                {
                    string matk2 = matk.Trim();
                    matk2 = matk2.Length < 3 ?
                            string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", matk2)
                        : string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", matk2, matk2.Substring(0, 3));
                    condition += condition.Equals("") ? matk2 : '|' + matk2;
                }

                // Tim theo tai khoan.						
                string sql = "SELECT \"MA_DTTH\", \"MATK_LQ\", \"PARENT\" FROM \"DM_DTTH\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_DTTH\"";
                sql = string.Format(sql, condition.Replace("'", "''"));
                DataTable table = new DataTable();
                table = m_getData.GetDataTableBySql(sql);

                // Tim theo dia truc phan nganh ket thuc la: MA_DTTH=123&&SPLITS=true&&PARENT=''						
                string condition1 = "";
                string condition2 = "";
                foreach (DataRow row in table.Rows)
                {
                    condition1 += !condition1.Equals("") ?
                         string.Format("|^{0}$", row["MA_DTTH"].ToString())
                         : string.Format("^{0}$", row["MA_DTTH"].ToString());
                    if (row["PARENT"].ToString().Equals(""))
                        condition2 += !condition2.Equals("") ?
                        string.Format("|^{0}\\d*$", row["MA_DTTH"].ToString())
                        : string.Format("^{0}\\d*$", row["MA_DTTH"].ToString());
                }
                // Neu tim thay thi dung.
                if (!condition1.Equals(""))
                {
                    sql = "SELECT \"MA_DTTH\", \"TEN_DTTH\" FROM \"DM_DTTH\" WHERE ({0} {1}) AND \"SPLITS\"=false ORDER BY \"MA_DTTH\"";
                    condition1 = string.Format("\"MA_DTTH\" ~'{0}'", condition1.Replace("'", "''"));
                    if (!condition2.Equals(""))
                        condition2 = string.Format("OR \"PARENT\" ~'{0}'", condition2.Replace("'", "''"));

                    sql = string.Format(sql, condition1, condition2);
                    table = m_getData.GetDataTableBySql(sql);
                    if (table.Rows.Count <= 0)
                    {
                        return table;
                    }
                    else
                        return table;
                }
                // Neu ket qua tim theo cap is 0 thi tim dia tich tiep theo.
                else
                {
                    // Used when no DM_DTTH row lists any of the given accounts. It returns rows
                    // with a non-empty PARENT.
                    string tam = "SELECT \"MA_DTTH\", \"TEN_DTTH\" FROM \"DM_DTTH\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_DTTH\"";
                    return m_getData.GetDataTableBySql(tam);
                }
            }
            // Neu du lieu tim tren ma tai khoan bang rong thi dung, rong doi voi cap kieu' check_box.			
            else
            {
                string tam = "SELECT \"MA_DTTH\", \"TEN_DTTH\" FROM \"DM_DTTH\" WHERE \"SPLITS\" =false ORDER BY \"MA_DTTH\"";
                return m_getData.GetDataTableBySql(tam);

            }
        }
        // </UC TK MA DM ON DTPN>
        
        private DataTable getData_Dm_Nvu()
        {
            // Returns business types that either have SPLITS false or are named as the PARENT of
            // another row, which keeps parent rows listed. Each comes with its default debit and
            // credit account and dimension columns, ordered by MA_NVU.
            string sql = @"SELECT ""MA_NVU"", ""TEN_NVU"", ""DM_NVU"".""NAME"", ""TK_NO"", ""TK_CO"", ""TKNB_NO"", ""TKNB_CO"", ""DTPN_NO"", ""DTPN_CO"", ""KMCP_NO"", ""KMCP_CO"", ""DTTH_NO"", ""DTTH_CO"", ""NVON_NO"", ""NVON_CO"", ""KCHI_NO"", ""KCHI_CO"", ""HDKT_NO"", ""HDKT_CO"", ""NTN_NO"", ""NTN_CO"",
                         ""PARENT"" FROM ""DM_NVU"" 
                         where ""SPLITS""=false or ""MA_NVU"" in (select ""PARENT"" from ""DM_NVU"" where ""PARENT"" is not null) order by ""MA_NVU""";
            return m_getData.GetDataTableBySql(sql);

        }
        /// <summary>
        /// Same account-based lookup as for DM_DTPN, applied to DM_LQ2. Both the empty-input case
        /// and the no-match case return all rows with a non-empty PARENT.
        /// </summary>
        private DataTable getDatatableLQ2_ByMA_TK(string strMA_TK)
        {
            //// Kiem tra du lieu cua ma tai khoan.
            if (!strMA_TK.Equals(""))
            {
                string[] arrMA_TK = strMA_TK.Split(',');
                string condition = "";
                foreach (string matk in arrMA_TK)
                {
                    string matk2 = matk.Trim();
                    matk2 = matk2.Length < 3 ?
                            string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$", matk2)
                        : string.Format("^{0},.+$|^.+,{0},.+$|^.+,{0}$|^{0}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$|^{1}$", matk2, matk2.Substring(0, 3));
                    condition += condition.Equals("") ? matk2 : '|' + matk2;
                }

                // Tim theo tai khoan.						
                string sql = "SELECT \"MA_LQ2\", \"MATK_LQ\", \"PARENT\" FROM \"DM_LQ2\" WHERE \"MATK_LQ\" ~'{0}' ORDER BY \"MA_LQ2\"";
                sql = string.Format(sql, condition.Replace("'", "''"));
                DataTable table = new DataTable();
                table = m_getData.GetDataTableBySql(sql);

                // Tim theo dia truc phan nganh ket thuc la: MA_LQ2=123&&SPLITS=true&&PARENT=''						
                string condition1 = "";
                string condition2 = "";
                foreach (DataRow row in table.Rows)
                {
                    condition1 += !condition1.Equals("") ?
                         string.Format("|^{0}$", row["MA_LQ2"].ToString())
                         : string.Format("^{0}$", row["MA_LQ2"].ToString());
                    if (row["PARENT"].ToString().Equals(""))
                        condition2 += !condition2.Equals("") ?
                        string.Format("|^{0}\\d*$", row["MA_LQ2"].ToString())
                        : string.Format("^{0}\\d*$", row["MA_LQ2"].ToString());
                }
                // Neu tim thay thi dung.
                if (!condition1.Equals(""))
                {
                    sql = "SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE ({0} {1}) AND \"SPLITS\"=false ORDER BY \"MA_LQ2\"";
                    condition1 = string.Format("\"MA_LQ2\" ~'{0}'", condition1.Replace("'", "''"));
                    if (!condition2.Equals(""))
                        condition2 = string.Format("OR \"PARENT\" ~'{0}'", condition2.Replace("'", "''"));

                    sql = string.Format(sql, condition1, condition2);
                    table = m_getData.GetDataTableBySql(sql);
                    if (table.Rows.Count <= 0)
                    {
                        return table;
                    }
                    else
                    {
                        return table;
                    }
                }
                // Neu ket qua tim theo cap is 0 thi tim dia tich tiep theo.
                else
                {
                    string tam = "SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_LQ2\"";
                    return m_getData.GetDataTableBySql(tam);
                }
            }
            // Neu du lieu tim tren ma tai khoan bang rong thi dung, rong doi voi cap kieu' check_box.			
            else
            {
                string tam = "SELECT \"MA_LQ2\", \"TEN_LQ2\" FROM \"DM_LQ2\" WHERE \"PARENT\" ~'^.+$' ORDER BY \"MA_LQ2\"";
                return m_getData.GetDataTableBySql(tam);
            }
        }
        /// <summary>
        /// The close prompt offers Yes, No and Cancel. Yes closes only if the data is valid and
        /// saves. An invalid entry keeps the form open. A failed save also keeps it open, and
        /// restores Default mode, read-only inputs and the enabled dgrLeft and btnGoTo. No closes
        /// without saving, and Cancel or any other result keeps the form open.
        /// </summary>
        private void frmCNCT_HH2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The save prompt covers Edit, Add and Copy. Default and any other state close without
            // asking.
            if (action == ToolbarClick.Edit || action == ToolbarClick.Add || action == ToolbarClick.Copy)
            {
                DialogResult dlr = alert.showDialog(MESSAGE_CONFIRM_SAVE, alertStyle.YesNoCancel);
                if (dlr == DialogResult.Yes)
                {
                    if (IsValid())
                    {
                        if (!SaveData())
                        {
                            dgrLeft.Enabled = true;
                            btnGoTo.Enabled = true;
                            toolbar_click(ToolbarClick.Default);
                            ReadOnlyControl(true);
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (dlr == DialogResult.No)
                {
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

    }
}
