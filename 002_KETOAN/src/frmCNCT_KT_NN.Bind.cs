/*
 * Loads one stored voucher into this form and controls which of its inputs can be edited, with
 * helpers for totals, duplicate checks, key generation, grid combo setup and opening lookup forms.
 * BindControl reads the voucher through GetCTKT and fills the header fields. It takes the SO_CTGS
 * number either from the voucher row or from SLGOC, and records which one it used in
 * _SoCTGS_SLGOC. ReadOnlyControl reads that flag to keep txtSoCTGS locked, so it reflects
 * whichever record was last bound or reset. The MA_CTU codes NB01 and NB02 get their own
 * visibility and enable rules for the account pickers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;
using WELTADOR;
using System.Data;
using WELTADOR.Util;
using DANHMUC;
using System.Media;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Returns the SO_CTGS and NGAY_CTGS columns for one CTKT_ID, read first from the SLGOC
        /// table. If the query finds nothing, it falls back to the cached SLGOC entries. The result
        /// has zero rows or the rows the query returned, and at most one row when it is built from
        /// the cache.
        /// </summary>
        DataTable GetSLGOC(object CTKT_ID)
        {
            const string ss =
                @"select ""SO_CTGS"", ""NGAY_CTGS"" FROM ""SLGOC"" WHERE ""CTKT_ID"" = '{0}'";
            // Doubling single quotes keeps a quote inside the id from ending the SQL literal, for
            // example O'1 becomes O''1.
            string sql = string.Format(ss, CTKT_ID.ToString().Replace("'", "''"));
            DataTable dr = m_getData.GetDataTableBySql(sql);
            if (dr.Rows.Count == 0)
            {
                // The cache is consulted only when the database returned no row. A null or empty
                // list leaves the table empty, so callers must check Rows.Count.
                List<Hashtable> list = m_getData.GetDataTableByCache("SLGOC", "CTKT_ID", CTKT_ID.ToString());
                if (list != null && list.Count > 0)
                {
                    // The new row takes its columns from the query's schema, so only SO_CTGS and
                    // NGAY_CTGS are copied from the hashtable. Any other keys in the cache entry
                    // are ignored.
                    DataRow drow = dr.NewRow();
                    // When several cache entries share the id, the last one in the list wins.
                    Hashtable htb = list[list.Count - 1];
                    DateTime dtDefault = new DateTime(1900, 1, 1);
                    foreach (DataColumn dc in dr.Columns)
                    {
                        string columnName = dc.ToString();
                        if (htb[columnName] != null)
                        {
                            object value = htb[dc.ToString()];
                            // Date columns are matched by the lowercase text "ngay_", so NGAY_CTGS
                            // qualifies. A parsed value equal to 1900-01-01 is treated as no date
                            // and leaves the cell DBNull.
                            if (columnName.ToLower().Contains("ngay_"))
                            {
                                DateTime dtValue = value.ToString().ToDateTime();
                                if (dtValue != dtDefault)
                                {
                                    drow[columnName] = dtValue;
                                }
                            }
                            else
                            {
                                drow[columnName] = value;
                            }
                        }
                    }
                    dr.Rows.Add(drow);
                }
            }
            return dr;
        }
        /// <summary>
        /// Shows the number and date from a row that has SO_CTGS and NGAY_CTGS columns, which can
        /// come from CTKT or from SLGOC.
        /// </summary>
        void BindSoCTGS(DataRow dr)
        {
            txtSoCTGS.Text = dr["SO_CTGS"].ToString();
            try
            {
                // An empty date and a date that fails to convert both end with a blank field,
                // because the catch clears the text instead of letting the error propagate.
                if (dr["NGAY_CTGS"].ToString().Length == 0)
                    txtNgayCTGS.Text = "";
                else
                    txtNgayCTGS.Date_DatabaseType = dr["NGAY_CTGS"].ToString().ToDateTime();
            }
            catch { txtNgayCTGS.Text = ""; }
        }
        // gán dữ liệu từ khóa(key) xuống controls
        void BindControl(object key)
        {
            // An empty key and a key with no CTKT row both clear the detail and header controls
            // and stop, so no stale voucher stays on screen.
            if (key.ToString().Length == 0)
            {
                ResetControl();
                ResetHeaderControl();
                return;
            }
            DataTable dt = GetCTKT(key);
            if (dt.Rows.Count == 0)
            {
                ResetControl();
                ResetHeaderControl();
                return;
            }
            DataRow dr = dt.Rows[0];
            // NB01 and NB02 always show the TKNB account pickers. Every other code shows them only
            // when SUDUNG_DINHKHOAN_DONGTHOI is set.
            cbbLoaiCTU.Text = dr["MA_CTU"].ToString();
            //Hiển thị các ô tài khoản đối ứng sau khi thoát khỏi màn hình nhập
            if (cbbLoaiCTU.Text == "NB01")
            {
                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else if (cbbLoaiCTU.Text == "NB02")
            {
                cbbTKNB_NO.Visible = true;
                cbbTKNB_CO.Visible = true;
                lblTKNB_NO.Visible = true;
                lblTKNB_CO.Visible = true;
            }
            else
            {
                cbbTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                cbbTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                lblTKNB_NO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
                lblTKNB_CO.Visible = SUDUNG_DINHKHOAN_DONGTHOI;
            }

            txtSoCTU.Text = dr["SO_CTU"].ToString();
            // Both dates go through ToDateTime on the string form of the cell, so the control
            // receives whatever that conversion yields for DBNull or odd text.
            txtNgayCTU.Date_DatabaseType = dr["NGAY_CTU"].ToString().ToDateTime();
            txtNgayHT.Date_DatabaseType = dr["NGAY_HT"].ToString().ToDateTime();
            DataTable dtSlgoc = GetSLGOC(key);
            // The SLGOC number is used only when the voucher's own SO_CTGS is empty and SLGOC's is
            // not. For example, an empty voucher value with SLGOC holding a number shows the SLGOC
            // number and sets the flag, while any voucher value wins and clears it.
            if (dtSlgoc.Rows.Count > 0)
            {
                //Nếu số CTGS của Kế toán bị trống thì lấy số CTGS của Kế toán tổng hợp
                if (dr["SO_CTGS"].ToString().Length == 0 && dtSlgoc.Rows[0]["SO_CTGS"].ToString().Length > 0)
                {
                    BindSoCTGS(dtSlgoc.Rows[0]);
                    _SoCTGS_SLGOC = true;
                }
                else
                {
                    BindSoCTGS(dr);
                    _SoCTGS_SLGOC = false;
                }
            }
            else
            {
                BindSoCTGS(dr);
                _SoCTGS_SLGOC = false;
            }
            txtNoiDung.Text = dr["DIEN_GIAI"].ToString();
            cbbDTPN.Text = dr["MA_DTPN"].ToString();
            txtTenDTPN.Text = dr["HO_TEN"].ToString();
            txtDiaChiDTPN.Text = dr["DIA_CHI"].ToString();
            // The detail grid must be bound before TinhTong, because the totals are read from
            // dgrChiTiet.
            dgrChiTiet_Bind(key);
            //tinh tổng
            TinhTong();
            // The tax grid is loaded only for an existing voucher. During Add or Copy it is left
            // as it was.
            if (action != ToolbarClick.Add && action != ToolbarClick.Copy)
            {
                binGridThueData(key);
            }
        }
        // hàm cho phép edit
        void ReadOnlyControl(bool b)
        {
            // Passing true locks the form for viewing and passing false opens it for editing. The
            // last block then narrows the account pickers to what the current MA_CTU allows.
            cbbLoaiCTU.Enabled = !b;
            txtSoCTU.ReadOnly = b;
            txtNgayCTU.ReadOnly = b;
            txtNgayHT.ReadOnly = b;
            // The voucher-book number stays read-only even in edit mode when it came from SLGOC,
            // as recorded by BindControl.
            txtSoCTGS.ReadOnly = b || _SoCTGS_SLGOC;
            txtNoiDung.ReadOnly = b;
            cbbNVU.Enabled = !b;
            cbbPhongBan.Enabled = !b;
            // The CHUONG and LOAIKHOAN pickers can be edited only when SUDUNG_CLK is set.
            // Otherwise they stay disabled whatever b is.
            if (SUDUNG_CLK)
            {
                cbbCHUONG.Enabled = !b;
                cbbLOAIKHOAN.Enabled = !b;
            }
            else
            {
                cbbCHUONG.Enabled = false;
                cbbLOAIKHOAN.Enabled = false;
            }
            txtDienGiai.ReadOnly = b;
            chkTTHoaDon.Enabled = !b;
            chkSLDM.Enabled = !b;
            txtSoHoaDon.ReadOnly = b;
            txtNgayHoaDon.ReadOnly = b;
            cbbDTPN.Enabled = !b;
            txtTenDTPN.ReadOnly = b;
            txtDiaChiDTPN.ReadOnly = b;
            cbbTKNO.Enabled = !b;
            cbbTKCO.Enabled = !b;
            ucTK_MaDM_Left.ReadOnlyControl(b);
            ucTK_MaDM_Right.ReadOnlyControl(b);
            cbbTKNB_NO.Enabled = !b;
            cbbTKNB_CO.Enabled = !b;

            //edit 25052013
            chkNgoaiTe.Enabled = !b;
            // The currency inputs depend on the check box's state at this moment. They are enabled
            // only when it is both checked and enabled, so they follow b and the current tick.
            cbbMaNTE.Enabled = chkNgoaiTe.Checked && chkNgoaiTe.Enabled;
            txtTyGiaHT.Enabled = chkNgoaiTe.Checked && chkNgoaiTe.Enabled;
            txtTyGiaTT.Enabled = chkNgoaiTe.Checked && chkNgoaiTe.Enabled;
            txtTienNTE.Enabled = chkNgoaiTe.Checked && chkNgoaiTe.Enabled;
            //edit 25052013

            txtTienVND.ReadOnly = b;
            txtSO_LUONG.ReadOnly = b;
            txtDON_GIA.ReadOnly = b;
            btnAdd.Enabled = !b;
            btnDelete.Enabled = !b;
            dgr_KKThue.ReadOnly = b;
            // chọn tab chi tiêt chứng từ
            tabBottom.SelectedTab = tabGridMain;
            btnKeKhaiThue.Enabled = !b;
            // A locked grid can be sorted by clicking headers, while an editable one cannot be
            // sorted, which keeps row order fixed during input.
            if (b)
            {
                foreach (DataGridViewColumn column in dgrChiTiet.Columns)
                    column.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            else
                foreach (DataGridViewColumn column in dgrChiTiet.Columns)
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
            // In edit mode NB01 and NB02 clear and disable one side's accounts. NB01 leaves only
            // TKNB_NO and the left account control editable, and NB02 leaves only TKNB_CO and the
            // right one. Calling this with false therefore also wipes those account texts.
            if (!b)
            {
                if (cbbLoaiCTU.Text == "NB01")
                {
                    cbbTKNO.Text = "";
                    cbbTKNO.Enabled = false;
                    cbbTKNB_NO.Enabled = true;
                    ucTK_MaDM_Left.ReadOnlyControl(false);
                    cbbTKCO.Text = "";
                    cbbTKNB_CO.Text = "";
                    cbbTKCO.Enabled = false;
                    cbbTKNB_CO.Enabled = false;
                    ucTK_MaDM_Right.ReadOnlyControl(true);
                }
                else if (cbbLoaiCTU.Text == "NB02")
                {
                    cbbTKNO.Text = "";
                    cbbTKNB_NO.Text = "";
                    cbbTKNO.Enabled = false;
                    cbbTKNB_NO.Enabled = false;
                    ucTK_MaDM_Left.ReadOnlyControl(true);
                    cbbTKCO.Text = "";
                    cbbTKCO.Enabled = false;
                    cbbTKNB_CO.Enabled = true;
                    ucTK_MaDM_Right.ReadOnlyControl(false);
                }
                else
                {
                    cbbTKNO.Enabled = true;
                    cbbTKNB_NO.Enabled = true;
                    ucTK_MaDM_Left.ReadOnlyControl(false);
                    cbbTKCO.Enabled = true;
                    cbbTKNB_CO.Enabled = true;
                    ucTK_MaDM_Right.ReadOnlyControl(false);
                    // For other codes the TKNB pair stays disabled unless
                    // SUDUNG_DINHKHOAN_DONGTHOI is set.
                    if (!SUDUNG_DINHKHOAN_DONGTHOI)
                    {
                        cbbTKNB_NO.Enabled = false;
                        cbbTKNB_CO.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the header fields and the _SoCTGS_SLGOC flag, so a later ReadOnlyControl(false)
        /// unlocks txtSoCTGS again.
        /// </summary>
        private void ResetHeaderControl()
        {
            cbbLoaiCTU.Text = "";
            txtSoCTU.Text = "";
            txtNgayCTU.Text = "";
            txtNgayHT.Text = "";
            txtSoCTGS.Text = "";
            txtNgayCTGS.Text = "";
            _SoCTGS_SLGOC = false;
            cbbDTPN.Text = "";
            txtTenDTPN.Text = "";
            txtDiaChiDTPN.Text = "";
        }
        void ResetControl()
        {
            // Rows are cleared from the grid's DataTable rather than by replacing the source, so
            // the column layout stays. The cast assumes the source is a DataTable whenever the
            // grid shows rows.
            if (dgrChiTiet.Rows.Count > 0)
            {
                (dgrChiTiet.DataSource as DataTable).Rows.Clear();
            }
            txtNoiDung.Text = "";
            cbbNVU.Text = "";
            cbbPhongBan.Text = "";
            cbbCHUONG.Text = "";
            cbbLOAIKHOAN.Text = "";
            txtDienGiai.Text = "";
            chkTTHoaDon.Checked = false;
            chkSLDM.Checked = false;
            txtSoHoaDon.Text = "";
            txtNgayHoaDon.Text = "";
            cbbTKNO.Text = "";
            cbbTKCO.Text = "";
            cbbTKNB_NO.Text = "";
            cbbTKNB_CO.Text = "";

            //edit 25052013
            cbbMaNTE.Text = "";
            txtTyGiaTT.TextBoxNumber.Text = "";
            // Amount fields reset to "0" rather than blank, and the tax button is hidden until a
            // new declaration makes it relevant.
            txtTienVND.Text = "0";
            txtSO_LUONG.Text = "0";
            txtDON_GIA.Text = "0";
            txtTienNTE.Text = "0";
            txtTongVND.TextBoxNumber.Text = "0";
            txtTongNTE.TextBoxNumber.Text = "0";
            chkNgoaiTe.Checked = false;
            btnKeKhaiThue.Visible = false;
            intSO_TTDK = 0;
            //edit 25052013
        }

        // thêm giá trị của 1 key
        private void AddValueToDataRow(DataRow dr, Hashtable htb, string key)
        {
            dr[key] = htb[key];
        }
        /// <summary>
        /// Sums one column over every grid row. A cell whose value is null or cannot convert counts
        /// as 0, because the NullReferenceException or conversion error is caught. For example,
        /// cells 10, null and 5 give 15.
        /// </summary>
        private decimal TinhTong(DataGridView dgr, string colName)
        {
            decimal ret = 0;
            decimal tongSL = 0;
            foreach (DataGridViewRow dgrRow in dgr.Rows)
            {
                try
                {
                    ret = CUtil.removeSepaNumber(dgrRow.Cells[colName].Value.ToString()).ToDecimal();
                }
                catch { ret = 0; }
                tongSL += ret;
            }
            return tongSL;
        }
        private decimal TinhTongCong()
        {
            decimal ret = 0;
            decimal tong_So_Tien = 0;
            decimal tong_Luong_NTE = 0;
            decimal tong_Thue_GTGT = 0;
            decimal tong_Thue_TNDN = 0;

            decimal tongCK = 0;
            ret = ret + tong_So_Tien + tong_Thue_GTGT + tong_Thue_TNDN + tong_Luong_NTE;
            ret -= tongCK;
            return ret;
        }
        private void TinhTong()
        {
            // The returned array follows the order of the column names passed, so index 0 holds
            // the SO_TIEN total and index 1 the LUONG_NTE total.
            decimal[] ret = UtilVTHH.TinhTong(this.dgrChiTiet, new string[] { "SO_TIEN", "LUONG_NTE" });
            txtTongVND.TextBoxNumber.Value = ret[0];
            txtTongNTE.TextBoxNumber.Value = ret[1];
        }

        // kiểm tra tài khoản trùng
        private bool TaiKhoanTrung(string loaiCTU, string maTK1, string maTK2)
        {
            // Uses PostgreSQL regular-expression matching (~). TK_LQUAN and MA_CTU must equal the
            // given values exactly. TK_TRUNG is treated as a comma-separated list that must
            // contain maTK2 as a whole item. For example, with maTK2 112, the values "112",
            // "112,331", "111,112,331" and "111,112" match, but "1121" does not.
            DataTable dt = m_getData.GetDataTableBySql(
                string.Format(
                @"SELECT COUNT('') > 0 FROM ""DM_CTUKT"" WHERE ""TK_LQUAN"" ~'^{0}$' AND ""TK_TRUNG"" ~'^{1}$|^{1},.+$|^.+,{1},.+$|^.+,{1}$' AND ""MA_CTU"" ~'^{2}$'",
                maTK1 == null ? maTK1 : maTK1.Replace("'", "''"),
                maTK2 == null ? maTK2 : maTK2.Replace("'", "''"),
                loaiCTU == null ? loaiCTU : loaiCTU.Replace("'", "''")
                )
                );
            try
            {
                // The single boolean cell arrives as text. Any failure, such as no row or text
                // that does not parse, is reported as no match.
                return System.Convert.ToBoolean(dt.Rows[0][0].ToString());
            }
            catch
            {
                return false;
            }
        }

        #region edit 25052013 ngoại tệ
        // set Textbox chỉ cho nhập số
        private void SetTextBoxNhapNgoaiTe()
        {
            // All four fields accept decimals with two digits after the point.
            txtTyGiaHT.TextBoxNumber._IsDecimal = true;
            txtTyGiaHT.TextBoxNumber._NumOfAfterDigitDecimal = ApterDecimal.TwoNumber;

            txtTyGiaTT.TextBoxNumber._IsDecimal = true;
            txtTyGiaTT.TextBoxNumber._NumOfAfterDigitDecimal = ApterDecimal.TwoNumber;

            txtTongVND.TextBoxNumber._IsDecimal = true;
            txtTongVND.TextBoxNumber._NumOfAfterDigitDecimal = ApterDecimal.TwoNumber;

            txtTongNTE.TextBoxNumber._IsDecimal = true;
            txtTongNTE.TextBoxNumber._NumOfAfterDigitDecimal = ApterDecimal.TwoNumber;
        }
        // khi thay đổi ngoại tệ hoặc tỷ giá thì tính lại tổng
        private void ThayDoiNgoaiTeVaTyGia(object sender)
        {
            TinhTong();
        }
        #endregion
        #region In phiếu xuất kho hoặc phiếu nhập kho

        void InPhieu(string strFileRPT)
        {
        }
        void InPhieu()
        {
            // Printing is skipped when the detail grid has no rows.
            if ((dgrChiTiet.DataSource as DataTable).Rows.Count == 0)
            {
                return;
            }
            string strLoaiCHUNG_TU = LoaiCTU;
            // VT1 and VT2 map to the receipt report, and VT3, VT4 and VT5 to the issue report. Any
            // other LoaiCTU prints nothing.
            switch (strLoaiCHUNG_TU)
            {
                case "VT1":
                case "VT2":

                    InPhieu("\\RPT\\VTHH\\PhieuNhapKho.rpt");
                    break;
                case "VT4":
                case "VT5":
                case "VT3":
                    InPhieu("\\RPT\\VTHH\\PhieuXuatKho.rpt");
                    break;
            }
        }
        #endregion

        //Lấy number thứ tự Insert tự tăng
        private int GetNextID(string tableName, string keyName)
        {
            // The stored procedure getprkey receives the key column as $1 and the table as $2. It
            // runs on a new CGetData built from frmParent.m_strCon rather than on m_getData.
            Hashtable htb = new System.Collections.Hashtable();
            htb.Add("$2", tableName);
            htb.Add("$1", keyName);
            CGetData m_CGetData = new CGetData(frmParent.m_strCon);
            return m_CGetData.GetDataAsIntBySP("getprkey", htb);
        }

        //Des: read only column grid
        private void ReadOnlyColumns(IFS2008_DataGridView sender, bool b, params string[] colName)
        {
            // Each name must exist in the grid. The column collection returns null for an unknown
            // name, and setting ReadOnly on it throws.
            foreach (string colname in colName)
            {
                sender.Columns[colname].ReadOnly = b;
            }
        }
        //Des: loại bỏ các ký tự lỗi khi chèn vào SQL (MSG: Chuỗi không được chấp nhận)
        private bool IsExits(string tableName, string columnName, object oldKey, object newKey, bool isUpdate)
        {
            // Returns true when any row of tableName already has newKey in columnName. Quotes and
            // backslashes are doubled before the values go into the SQL text.
            bool result = false;
            string strSql = "";
            if (oldKey != null)
            {
                oldKey = oldKey.ToString().Replace("'", "''").Replace("\\", "\\\\");
            }
            newKey = newKey.ToString().Replace("'", "''").Replace("\\", "\\\\");

            // In update mode the row still holding oldKey is excluded, so keeping the same key is
            // not a clash. Changing A to B reports true only if B already exists elsewhere, while
            // changing A to A reports false.
            if (isUpdate)
                strSql = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName
                    + "\" ='" + newKey + "' and  \"" + columnName + "\" <>'" + oldKey + "'";
            else
                strSql = "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "'";
            DataSet dsIsExits = m_getData.GetDataSetBySql(strSql);
            if ((dsIsExits.Tables.Count > 0) && (dsIsExits.Tables[0].Rows.Count > 0))
            {
                result = true;
            }
            return result;
        }
        private bool IsExitsSO_CTU(object maCTU, string soCTU)
        {
            soCTU = soCTU.Replace("'", "''");
            // The voucher type comes from the LoaiCTU property, not from the maCTU argument. Any
            // count text other than exactly "0" means the number is taken.
            string strSql = @"select COUNT(*) from ""CTKT"" WHERE ""MA_CTU"" = '" + LoaiCTU + "' AND \"SO_CTU\" = '" + soCTU + "'";
            if (m_getData.GetDataAsString(strSql) == "0")
                return false;
            return true;
        }
        private bool IsExitsSO_CTU(object maCTU, string soCTU, int namBC)
        {
            soCTU = soCTU.Replace("'", "''");
            // Same check, but limited to vouchers whose NGAY_CTU falls in year namBC.
            string strSql = @"select COUNT(*) from ""CTKT"" WHERE ""MA_CTU"" = '" + LoaiCTU + "' AND \"SO_CTU\" = '" + soCTU + "'AND DATE_PART('YEAR',\"NGAY_CTU\") = '" + namBC.ToString() + "'";
            if (m_getData.GetDataAsString(strSql) == "0")
                return false;
            return true;
        }
        //Des: Tạo mã key tự động so sánh với DB xem key đã sử dụng chưa
        private string CreateKEY()
        {
            // Random.Next yields a non-negative int below int.MaxValue. The loop draws again until
            // no CTU_NXHH row has that PR_KEY, which costs one query per attempt.
            Random rd = new Random();
            int key = rd.Next();
            bool kt = IsExits("CTU_NXHH", "PR_KEY", "", key.ToString(), false);
            while (kt == true)
            {
                key = rd.Next();
                kt = IsExits("CTU_NXHH", "PR_KEY", "", key.ToString(), false);
            }
            return key.ToString();
        }
        //Des: Grid add ComboboxList
        private void AddCboToDataGridView(IFS2008_DataGridView dataGrid, string colName, DataTable dt)
        {
            // Does nothing when no lookup data is supplied. colName must have at least five
            // characters, because Substring(0, 5) is evaluated for every name.
            if (dt == null) return;
            IFS2008_cbbListview cbo = new IFS2008_cbbListview();
            cbo.EnterTab = true;
            cbo.listviewColWidth1 = 90;
            cbo.listviewWidth = 300;
            cbo.dataTable = dt;
            string formName = "";
            string ctrlName = "";
            // For MA_ columns the form name is built from the text after the first underscore and
            // the control name from the full column name. For example, MA_KHO gives frmDM_KHO and
            // cbbGrid_MA_KHO.
            if (colName.Substring(0, 3) == "MA_")
            {
                formName = "frmDM_" + colName.Substring(colName.IndexOf('_') + 1);
                ctrlName = "cbbGrid_" + colName;
            }
            // TKNO_ and TKCO_ columns use the account lookup form with search and focus handlers
            // but no open-form delegate. They are attached here and the method returns early.
            if (colName.Substring(0, 5) == "TKNO_" || colName.Substring(0, 5) == "TKCO_")
            {
                formName = "frmDM_TK";
                ctrlName = "cbbGrid_DM_TK_" + colName;
                cbo.FormName = formName;
                cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                cbo.Name = ctrlName;
                cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
                cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
                dataGrid.addComboboxListview(dataGrid.Columns[colName].Index, cbo);
                return;
            }
            // MA_VTU keeps Enter from tabbing onward and opens frmDM_HANGHOA. MA_DVT gets its own
            // control name and is later skipped by the delegate wiring.
            if (colName == "MA_VTU")
            {
                cbo.EnterTab = false;
                formName = "frmDM_HANGHOA";
            }
            else if (colName == "MA_DVT")
            {
                formName = "frmDM_HANGHOA";
                ctrlName = "cbbGrid_DVT";
            }
            // DGIA_VON and MA_DVT get no delegates at all. MA_CHUONG, MA_LOAIKHOAN and MA_LHHDV
            // get search-only wiring with the _TimKiem focus handlers. Every other column also
            // gets an open-form delegate and the label focus handlers.
            if (colName != "DGIA_VON" && colName != "MA_DVT")
            {
                if (colName == "MA_CHUONG" || colName == "MA_LOAIKHOAN" || colName == "MA_LHHDV")
                {
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = ctrlName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
                }
                else
                {
                    cbo.FormName = formName;
                    cbo.openForm = new IFS2008_Controls.Delegates.openFormHandle(OpenFrmDM);
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = ctrlName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
                }
            }
            dataGrid.addComboboxListview(dataGrid.Columns[colName].Index, cbo);
        }
        //Des: Grid add ComboboxList
        private void AddCboToDataGridView(IFS2008_DataGridView dataGrid, string colName, ref IFS2008_cbbListview cbo, DataTable dt)
        {
            // Variant that fills a combo supplied by the caller, or creates one and hands it back
            // through ref. It has no TKNO_/TKCO_ branch, leaves MA_VTU tabbing on Enter, and
            // treats MA_LHHDV like an ordinary MA_ column. colName needs at least three
            // characters.
            if (dt == null) return;
            if (cbo == null)
                cbo = new IFS2008_cbbListview();
            cbo.EnterTab = true;
            cbo.listviewColWidth1 = 90;
            cbo.listviewWidth = 300;
            cbo.dataTable = dt;
            string formName = "";
            string ctrlName = "";
            if (colName.Substring(0, 3) == "MA_")
            {
                formName = "frmDM_" + colName.Substring(colName.IndexOf('_') + 1);
                ctrlName = "cbbGrid_" + colName;
            }
            if (colName == "MA_VTU")
            {
                formName = "frmDM_HANGHOA";
            }
            else if (colName == "MA_DVT")
            {
                formName = "frmDM_HANGHOA";
                ctrlName = "cbbGrid_DVT";
            }
            if (colName != "DGIA_VON" && colName != "MA_DVT")
            {
                if (colName == "MA_CHUONG" || colName == "MA_LOAIKHOAN")
                {
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = ctrlName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListView_TimKiem_LostFocus);
                }
                else
                {
                    cbo.FormName = formName;
                    cbo.openForm = new IFS2008_Controls.Delegates.openFormHandle(OpenFrmDM);
                    cbo.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
                    cbo.Name = ctrlName;
                    cbo.gotFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_GotFocus);
                    cbo.lostFocusDelegate += new IFS2008_Controls.Delegates.gotFocusHandler(cbbListViewLabel_LostFocus);
                }
            }
            dataGrid.addComboboxListview(dataGrid.Columns[colName].Index, cbo);
        }
        //Des: Chuyển giá trị string về decimal, nếu gặp null thì gán giá trị mặc định cho nó
        private void AddDecimalValueToHashtable(Hashtable htb, string key, object value, object defaultValue)
        {
            // Null and DBNull store defaultValue. Strings are converted through removeSepaNumber
            // and ToDecimal. Any other type, such as an int 7, is stored unchanged rather than as
            // a decimal. Hashtable.Add throws if the key is already present.
            if (value == null || value == DBNull.Value)
            {
                htb.Add(key, defaultValue);
            }
            else
            {
                switch (value.GetType().ToString())
                {
                    case "System.String":
                        htb.Add(key, CUtil.removeSepaNumber(value.ToString()).ToDecimal());
                        break;
                    default:
                        htb.Add(key, value);
                        break;
                }
            }
        }

        //Des: Update key vào bảng List_ID
        private bool UpdateLIST_ID(string tableName, string keyName, int lastID)
        {
            string tbName = "LIST_ID";
            // Sets LASTID on the LIST_ID row for this table and key column. It runs on the form's
            // connection and transaction fields, so it belongs inside the save transaction that
            // uses them.
            string where = "\"TABLES\" = '" + tableName + "' and \"FIELD_NAME\" = '" + keyName + "'";
            Hashtable htbLIST_ID = new Hashtable();
            htbLIST_ID.Add("LASTID", lastID);

            return m_updateData.Update(tbName, htbLIST_ID, where, connection, ref transaction);
        }
        //Des: Di chuyển control
        private void MoveControl(System.Windows.Forms.Control parent, int detalX, int detalY, int x, int y)
        {
            // Only direct children strictly below y move, and they move by detalY alone. For
            // example, with y 100 and detalY 20, a control at Y 120 moves to 140 while one at Y
            // 100 stays.
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                if (c.Location.Y > y)
                {
                    c.Location = new System.Drawing.Point(c.Location.X, c.Location.Y + detalY);
                }
            }
        }

        private DateTime GetDateTimeFromServer()
        {
            // now() is evaluated by the database server, so the time follows the server clock
            // rather than the client's.
            string strSql = @"select now()";
            return (m_getData.GetDataAsObject(strSql).ToString()).ToDateTime();
        }
        #region SỰ KIỆN
        private void txtMA_CheckOnkeyTabSender(object Sender, Keys keyData)
        {
            // The sender is remembered for any key. Only Tab triggers validation of the typed
            // SO_CTGS against the GetDM_CTGS list.
            m_txtMAcurrent = (IFS2008_TextBox)Sender;
            if (keyData == Keys.Tab)
            {
                DataRow[] dr = GetDM_CTGS().Select("SO_CTGS = '" + m_txtMAcurrent.Text.Replace("'", "''") + "'");
                if (dr.Length == 0)
                {
                    // An unknown number opens the search instead of filling the date. A known one
                    // copies NGAY_CTGS from the first matching row.
                    OpenFrmSearch(Sender);
                    return;
                }
                txtNgayCTGS.Text = dr[0]["NGAY_CTGS"].ToString();
            }
        }
        #endregion
        //Des: Add EventHandle cho Cbb
        private void SetEventForCbb()
        {
            // Both txtSoCTGS and cbbMaNTE open lookup forms through OpenFrmDM and search through
            // OpenFrmSearch. txtSoCTGS is tied to frmDM_CTGS.
            this.txtSoCTGS.FormName = "frmDM_CTGS";
            this.cbbMaNTE.openForm = new IFS2008_Controls.Delegates.openFormHandle(OpenFrmDM);
            this.txtSoCTGS.openForm = new IFS2008_TextBox.openFormHandle(OpenFrmDM);
            this.cbbMaNTE.kpFunc = new IFS2008_Controls.Delegates.keyPressFunc(OpenFrmSearch);
            this.txtSoCTGS.kpFunc = new IFS2008_TextBox.keyPressFunc(OpenFrmSearch);
        }
        //Des: Mở form khác
        private void OpenFrmDM(object sender, string strFormName)
        {
            try
            {
                string name = "";
                string code = "";
                // Matching uses exact runtime types, so a subclass of these controls leaves name
                // and code empty.
                if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
                {
                    IFS2008_cbbListview_Label cbo = (IFS2008_cbbListview_Label)sender;
                    name = cbo.FormName;
                    code = cbo.Text.Trim();
                }
                if (sender.GetType() == typeof(IFS2008_cbbListview))
                {
                    IFS2008_cbbListview cbo = (IFS2008_cbbListview)sender;
                    name = cbo.FormName;
                    code = cbo.Text.Trim();
                }
                else if (sender.GetType() == typeof(IFS2008_TextBox))
                {
                    IFS2008_TextBox txt = (IFS2008_TextBox)sender;
                    // A read-only text box never opens a lookup form. For the CTGS form,
                    // dtTableCTGS is set to null.
                    if (txt.ReadOnly)
                        return;
                    name = txt.FormName;
                    code = txt.Text.Trim();
                    if (txt.FormName == "frmDM_CTGS")
                    {
                        dtTableCTGS = null;
                    }
                }
                // The form name frmDM_NTE is replaced by frmDM_TTE before opening.
                if (name == "frmDM_NTE")
                {
                    name = "frmDM_TTE";
                }
                frmDANHMUC_Parent.OpenFormByName(name, this.ParentForm, sender);
                #region MyRegion
                // After the form opens, the typed code is passed to the jump delegate when one is
                // set. The static callbacks are then pointed at this form's setTextForCbb and
                // setDataForCbb, replacing whatever another form had installed.
                if (frmDANHMUC_Parent.DM_DelegateJump != null)
                    frmDANHMUC_Parent.DM_DelegateJump(sender, code);
                IFS2008_Controls.IFS2008_DataGridView.Setvalue = new IFS2008_Controls.IFS2008_DataGridView.DlgSetValue(setTextForCbb);
                frmDANHMUC_Parent.DM_Delegate = new frmDANHMUC_Parent.DM_DelegateHandel(setDataForCbb);
                #endregion
            }
            catch (Exception ex)
            {
                // Any error while opening the lookup form is handed to the shared exception
                // handler instead of propagating to the caller.
                WELTADOR.ExceptionHandler.Process(ex);
            }
        }
    }
}
