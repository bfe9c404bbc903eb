/*
 * Validates and saves a report-definition form, where each tab page has its own save path.
 * tab1_Selecting records the chosen page in curentTabIndex, and SaveData uses that index to pick
 * which page's data to write. The Enter handlers of three pages create a user control and add it
 * to that page. SaveData and SaveDataKhaiBaoChiTieu later read it back as Controls[0], so a page
 * must have been entered before it can be saved. Helpers check comparison expressions, look up
 * duplicate keys, swap grid rows, build cell styles and copy FD_FLD rows to another MA_BIEU under
 * fresh UNIQUEID keys.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_DataAccess;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmDinhDangBieu : frmDReport_Parent
    {
        #region Validate dữ liệu

        #region KiemTraBieuThucSoSanh
        /// <summary>
        /// Accepts an empty expression, or one or two operator characters from =, &lt; and &gt;
        /// followed by a number that passes IsNumber. All spaces are removed first, so "&gt; = 10"
        /// becomes "&gt;=10", vt ends at 2, and "10" is checked. "&lt;&gt;5" passes the operator
        /// part, while "10" fails because its first character is not an operator.
        /// </summary>
        bool KiemTraBieuThucSoSanh(string bieuThuc)
        {
            string[] sosanh = { "=", "<", ">" };

            bieuThuc = bieuThuc.Trim();
            bieuThuc = bieuThuc.Replace(" ", "");

            if (bieuThuc.Length == 0) return true;

            int vt = 0;
            string s = bieuThuc.Substring(vt, 1);

            if (s != "=" && s != "<" && s != ">") return false; // ký tự không đúng
            vt++;
            // Guards against a single-character input such as "=", where reading index 1 would go
            // past the end; vt then stays 1 and the empty remainder goes to IsNumber.
            s = vt < bieuThuc.Length ? bieuThuc.Substring(vt, 1) : "";
            if (s == "=" || s == "<" || s == ">")
            {
                vt++;
            }
            // Counts dots over the whole expression: more than two '.' rejects it before the
            // numeric check.
            if (bieuThuc.Split('.').Length > 3) return false;

            s = bieuThuc.Substring(vt);
            return IsNumber(s);
        }

        #endregion
        #region KiemTraCongTruCot
        /// <summary>
        /// Accepts every input: it returns true without looking at s.
        /// </summary>
        bool KiemTraCongTruCot(string s)
        {
            return true;
        }
        #endregion

        #endregion

        #region IsExits
        /// <summary>
        /// Returns true when tableName already holds a row whose columnName equals newKey. On
        /// update, rows equal to oldKey are excluded, so the record being edited is not counted as
        /// its own duplicate. Both keys have single quotes doubled and backslashes doubled before
        /// being put into the string literals. newKey must not be null because ToString is called
        /// on it.
        /// </summary>
        bool IsExits(string tableName, string columnName, object oldKey, object newKey, bool isUpdate)
        {
            bool check = false;

            string query = "";
            if (oldKey != null)
                oldKey = oldKey.ToString().Replace("'", "''").Replace("\\", "\\\\");
            newKey = newKey.ToString().Replace("'", "''").Replace("\\", "\\\\");

            // With a null oldKey the concatenation yields an empty literal, giving <>'' in the
            // update query.
            if (isUpdate)
                query = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "' and  \"" + columnName + "\" <>'" + oldKey + "'";
            else
                query = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "'";
            DataSet ds = m_getData.GetDataSetBySql(query);
            // Only the first returned table is inspected; no tables or no rows both give false.
            if (ds.Tables.Count > 0)
                if (ds.Tables[0].Rows.Count > 0)
                {
                    check = true;
                }
            return check;
        }
        #endregion


        #region Các hàm trợ giúp
        /// <summary>
        /// Builds a grouped-integer format with chSepaNumber as the group separator, aligned
        /// bottom-right for numeric columns.
        /// </summary>
        System.Windows.Forms.DataGridViewCellStyle GetStyleNumberColumn()
        {
            return new System.Windows.Forms.DataGridViewCellStyle
            {
                Format = "###" + chSepaNumber + "###0",
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight
            };
        }
        System.Windows.Forms.DataGridViewCellStyle GetStyleReadOnlyColumn()
        {
            return new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                BackColor = System.Drawing.Color.LightGray
            };
        }
        System.Windows.Forms.DataGridViewCellStyle GetStyleNoneColumn()
        {
            return new System.Windows.Forms.DataGridViewCellStyle
            {
                BackColor = System.Drawing.Color.White,
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter
            };
        }
        /// <summary>
        /// Drops a leading "ff" alpha pair and prefixes "#": "ff336699" becomes "#336699".
        /// StartsWith is case-sensitive, so "FF336699" or any other value is returned unchanged.
        /// </summary>
        public string convertARGBtoRGB(string colorName)
        {
            if (colorName.StartsWith("ff"))
            {
                return "#" + colorName.Substring(2);
            }
            else
                return colorName;
        }
        #endregion

        #region MOVE ROW ON GRID
        /// <summary>
        /// huong 0 moves the current row down; any other value moves it up. Values are swapped with
        /// the nearest visible neighbour rather than moving the row objects themselves.
        /// </summary>
        void MoveRow(DataGridView dgr, int huong)
        {
            int index1;
            object strValue = null;

            DataGridViewRow r1 = dgr.CurrentRow;
            int index2 = 0;

            if (huong == 0) //down
            {
                // The bounds test uses Rows.Count, which includes hidden rows; the
                // visible-neighbour lookup below handles the remaining case.
                if (dgr.CurrentRow.Index == dgr.Rows.Count - 1) return;
                index2 = dgr.Rows.GetNextRow(r1.Index, DataGridViewElementStates.Visible);
            }
            else //up
            {
                if (dgr.CurrentRow.Index == 0)
                    return;
                index2 = dgr.Rows.GetPreviousRow(r1.Index, DataGridViewElementStates.Visible);
            }
            // GetNextRow and GetPreviousRow return -1 when no visible row lies in that direction.
            if (index2 == -1) return;
            string xxx = dgr.Rows[index2].Cells["FIELD_ID"].Value.ToString();
            // Outside the VTHH, CCDC and TSCD values of _PhanHe, a row cannot be swapped with a
            // neighbour whose FIELD_ID is three characters starting with "C".
            if (!(_PhanHe == "VTHH" || _PhanHe == "CCDC" || _PhanHe == "TSCD") && xxx.Length == 3 && xxx.Substring(0, 1) == "C") return;
            for (index1 = 0; index1 < dgr.Columns.Count; index1++)
            {
                strValue = r1.Cells[index1].Value;
                r1.Cells[index1].Value = dgr.Rows[index2].Cells[index1].Value;
                dgr.Rows[index2].Cells[index1].Value = strValue;
            }
            // The loop above also swapped FIELD_NUMB, so swapping it again puts each row's
            // original number back. The sequence number stays with the position while the other
            // fields move.
            strValue = r1.Cells["FIELD_NUMB"].Value;
            r1.Cells["FIELD_NUMB"].Value = dgr.Rows[index2].Cells["FIELD_NUMB"].Value;
            dgr.Rows[index2].Cells["FIELD_NUMB"].Value = strValue;
            (dgr as IFS2008_DataGridView).selectNextCell(dgr.CurrentCell.ColumnIndex, index2);
            SHOW_GROUPVALUE();
        }
        #endregion

        #region CÁC SỰ KIỆN
        /// <summary>
        /// Report types 1–3 get the type-2 control, while 4 and 5 get the type-3 control bound to
        /// the grid's DataTable. Other types add nothing, and SaveDataKhaiBaoChiTieu reads
        /// Controls[0] of this page.
        /// </summary>
        private void tabPage_KhaiBaoChiTieu_Enter(object sender, EventArgs e)
        {
            switch (reportType.ToString())
            {
                case "1":
                case "2":
                case "3":
                    ucKhaiBaoChiTieuType2 uc = new ucKhaiBaoChiTieuType2();
                    tabPage_KhaiBaoChiTieu.Controls.Add(uc);
                    uc.Dock = DockStyle.Fill;
                    break;

                case "4":
                case "5":
                    ucKhaiBaoChiTieuType3 uc1 = new ucKhaiBaoChiTieuType3();
                    uc1.dtFD_FLD = dgr.DataSource as DataTable;
                    tabPage_KhaiBaoChiTieu.Controls.Add(uc1);
                    uc1.Dock = DockStyle.Fill;
                    break;
            }
        }
        private void tabPageChenVanBan_Enter(object sender, EventArgs e)
        {
            // Moving the focus inside the page (the control's own grid takes it on its timer)
            // enters the page again here; a second control would take it back in turn.
            if (tabPageChenVanBan.Controls.Count > 0)
                return;
            ucChenVanBan uc = new ucChenVanBan();
            tabPageChenVanBan.Controls.Add(uc);
            uc.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// MA_BAOBIEU is set from keyValue before the control joins the page; saveData later reads
        /// this page's Controls[0].
        /// </summary>
        private void tabPageDinhDangNhom_Enter(object sender, EventArgs e)
        {
            ucDINHDANGNHOM uc = new ucDINHDANGNHOM();
            uc.MA_BAOBIEU = keyValue;
            uc.Dock = DockStyle.Fill;
            uc.Location = new System.Drawing.Point(3, 3);
            tabPageDinhDangNhom.Controls.Add(uc);

        }
        private void tab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a wait cursor from Selecting until SelectedIndexChanged resets it. It also stores
        /// the target page index that SaveData uses.
        /// </summary>
        private void tab1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            curentTabIndex = e.TabPageIndex;
        }
        #endregion
        #region FUNCTION SAVE DATA

        #region Kiểm tra hợp lệ
        /// <summary>
        /// Types 4 and 5 skip all checks. Otherwise each enabled group combo, in order 1 to 5, must
        /// have non-blank text and pass IsValidate. The first failure shows the message with the
        /// group number, records the combo in controlFocus, focuses it and returns false.
        /// </summary>
        private bool IsValidateDinhDangBieu()
        {
            if (reportType.ToString() == "4" || reportType.ToString() == "5")
            {
                return true;
            }
            string strMess = "Bạn hãy chọn Nhóm ";
            if (cboDoiTuongNhom1.Enabled)
            {
                if (cboDoiTuongNhom1.Text.Trim().Length == 0 || !cboDoiTuongNhom1.IsValidate)
                {
                    alert.showDialog(strMess + "1", alertStyle.info);
                    controlFocus = cboDoiTuongNhom1;
                    cboDoiTuongNhom1.Focus();
                    return false;
                }
            }
            if (cboDoiTuongNhom2.Enabled)
            {
                if (!cboDoiTuongNhom2.IsValidate || (cboDoiTuongNhom2.Text.Trim().Length == 0))
                {
                    alert.showDialog(strMess + "2", alertStyle.info);
                    controlFocus = cboDoiTuongNhom2;
                    cboDoiTuongNhom2.Focus();
                    return false;
                }
            }

            if (cboDoiTuongNhom3.Enabled)
            {
                if (!cboDoiTuongNhom3.IsValidate || (cboDoiTuongNhom3.Text.Trim().Length == 0))
                {
                    alert.showDialog(strMess + "3", alertStyle.info);
                    controlFocus = cboDoiTuongNhom3;
                    cboDoiTuongNhom3.Focus();
                    return false;
                }
            }
            if (cboDoiTuongNhom4.Enabled)
            {
                if (!cboDoiTuongNhom4.IsValidate || (cboDoiTuongNhom4.Text.Trim().Length == 0))
                {
                    alert.showDialog(strMess + "4", alertStyle.info);
                    controlFocus = cboDoiTuongNhom4;
                    cboDoiTuongNhom4.Focus();
                    return false;
                }
            }

            if (cboDoiTuongNhom5.Enabled)
            {
                if (!cboDoiTuongNhom5.IsValidate || (cboDoiTuongNhom5.Text.Trim().Length == 0))
                {
                    alert.showDialog(strMess + "5", alertStyle.info);
                    controlFocus = cboDoiTuongNhom5;
                    cboDoiTuongNhom5.Focus();
                    return false;
                }
            }
            // Type 3 also needs at least one enabled group. Any enabled one has already passed the
            // checks above, so finding one is enough.
            if (reportType.ToString() == "3")
            {
                if (cboDoiTuongNhom1.Enabled) return true;
                if (cboDoiTuongNhom2.Enabled) return true;
                if (cboDoiTuongNhom3.Enabled) return true;
                if (cboDoiTuongNhom4.Enabled) return true;
                if (cboDoiTuongNhom5.Enabled) return true;
                alert.showDialog("Bạn phải chọn ít nhất 1 nhóm.", alertStyle.info);
                return false;
            }

            return true;
        }
        #endregion
        #region Lưu dữ liệu
        /// <summary>
        /// Runs the FD_FLD and DM_BAOCAO updates in a fixed sequence, with UpdateCboSapXep last,
        /// after all the writes.
        /// </summary>
        void SaveDataDinhDangBieu()
        {
            FD_FLD_Update();//Cập nhật mới FD_FLD
            DM_BAOCAO_Update();
            FD_FLD_Update_TieuDe();
            FD_FLD_Update_KieuSo();
            FD_FLD_Update_TenBieu();
            FD_FLD_Update_ChiTiet();
            FD_FLD_Update_Nhom();
            UpdateCboSapXep();
        }
        #endregion
        #region Copy Data
        /// <summary>
        /// Reads every FD_FLD row of the source MA_BIEU, with null treated as an empty code. It
        /// changes MA_BIEU on each row only in memory, then inserts each row as a new record.
        /// </summary>
        private void CopyBieu(string strMaBieuSource, string strMaBieuDestination)
        {
            CGetData getProduceData = m_getData;
            string query = "select * from \"FD_FLD\" where \"MA_BIEU\" = '" + (strMaBieuSource ?? "").Replace("'", "''") + "'";
            DataTable dt = getProduceData.GetDataTableBySql(query);
            foreach (DataRow dr in dt.Rows)
            {
                dr["MA_BIEU"] = strMaBieuDestination;
                Insert_FLD(dr);
            }
        }


        private void Insert_FLD(DataRow dr)
        {
            m_updateData.Insert("FD_FLD", GetHtbInsertFLD(dr));
            GetHtbInsertFLD(dr);
        }
        /// <summary>
        /// Copies each column name and value of the row, then overwrites UNIQUEID with a key from
        /// the getprkey procedure. That procedure gets $2 as the table name and $1 as the key
        /// column, through a new CGetData on frmParent.m_strCon.
        /// </summary>
        private Hashtable GetHtbInsertFLD(DataRow dr)
        {
            Hashtable tableFields1 = new Hashtable();
            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                tableFields1.Add(dr.Table.Columns[i].ColumnName, dr[i]);
            }
            Hashtable ht = new Hashtable();
            ht.Add("$2", "FD_FLD");
            ht.Add("$1", "UNIQUEID");
            CGetData gd = new CGetData(IFS2008_Controls.frmParent.m_strCon);
            int idKey = gd.GetDataAsIntBySP("getprkey", ht);
            tableFields1["UNIQUEID"] = idKey;

            return tableFields1;
        }
       
        #endregion


        /// <summary>
        /// Casts the page's first control to the type that the Enter handler creates for the same
        /// reportType. Other report types save nothing.
        /// </summary>
        private void SaveDataKhaiBaoChiTieu()
        {
            switch (reportType.ToString())
            {
                case "1":
                case "2":
                case "3":

                     ucKhaiBaoChiTieuType2 uc = (ucKhaiBaoChiTieuType2)tab1.TabPages["tabPage_KhaiBaoChiTieu"].Controls[0];
                    uc.SaveData();
                     break;

                case "4":
                case "5":
                     ucKhaiBaoChiTieuType3 uc1 = (ucKhaiBaoChiTieuType3)tab1.TabPages["tabPage_KhaiBaoChiTieu"].Controls[0];
                     uc1.SaveData();
                    break;
            }
        }
        #region Save Thread
        void SaveDataKhaiBaoChiTieuThread()
        {
            // Invoke runs the save on the UI thread that owns the controls and blocks until it
            // finishes. Abort on _threadSaveData is therefore reached only after the save.
            MethodInvoker dSaveDataKhaiBaoChiTieu = new MethodInvoker(this.SaveDataKhaiBaoChiTieu);
            this.Invoke(dSaveDataKhaiBaoChiTieu);
            _threadSaveData.Abort();
        }
        void SaveDataDinhDangBieuThread()
        {
            MethodInvoker dSaveDataDinhDangBieu = new MethodInvoker(this.SaveDataDinhDangBieu);            
            this.Invoke(dSaveDataDinhDangBieu);
            _threadSaveData.Abort();
        }
        #endregion
        /// <summary>
        /// Returns false only when tabPage1 validation fails or the inserted-text control's
        /// SavaData returns false. The group-format and indicator pages, and any unmatched page
        /// name, return true.
        /// </summary>
        private bool SaveData()
        {
            switch (tab1.TabPages[curentTabIndex].Name)
            {
                case "tabPage1":
                        if (!IsValidateDinhDangBieu())
                        {
                            return false;
                        }
                        SaveDataDinhDangBieu();
                    break;

                case "tabPageChenVanBan":
                    ucChenVanBan ucVanBan = (ucChenVanBan)tab1.TabPages[curentTabIndex].Controls[0];
                    if (!ucVanBan.SavaData())
                    {
                        return false;
                    }
                    break;
                case "tabPageDinhDangNhom":
                    ucDINHDANGNHOM uCDinhDangNhom = (ucDINHDANGNHOM)this.tabPageDinhDangNhom.Controls[0];
                    uCDinhDangNhom.saveData();
                    break;
                case "tabPage_KhaiBaoChiTieu":
                        SaveDataKhaiBaoChiTieu();
                    break;
            }
            return true;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
