/*
 * Handles the add, delete and search actions of an accounting voucher form, together with the
 * events of its voucher list grid dgrLeft. Add actions build new rows in the DataTable behind
 * dgrChiTiet from the current control values. An add through a chosen NVU code creates a whole
 * group of rows sharing one intSO_TTDK number, and btnDelete_Click later removes such a group as a
 * unit. TinhTong recomputes totals after each change. dgrLeft_RowEnter loads the selected voucher
 * and sets edit and delete rights, and isbieucothue tells whether a print table holds a
 * tax-account line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WELTADOR;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
    {
        /// <summary>
        /// Reports whether dtprint holds a tax line for voucher type ma. The MUC value of that type
        /// in loaiphieuNN picks the side: "C" checks the debit account TK_NO, and any other value
        /// checks the credit account TK_CO. A row qualifies when that account begins with "333" but
        /// not with "3332". Example: TK_NO "33311" gives true, while "33321" and "33" do not. An
        /// unknown ma, or a missing side column, gives false.
        /// </summary>
        private bool isbieucothue(string ma, DataTable dtprint, DataTable loaiphieuNN)
        {
            bool isbieucothue = false;
            string muc = "";
            DataView view = loaiphieuNN.DefaultView;
            // The filter is set on the table's shared DefaultView and stays there after the call,
            // and ma is pasted into the filter text as is.
            view.RowFilter = "[MA_PHIEU]='" + ma + "'";
            if (view.Count > 0)
            {
                muc = view.ToTable().Rows[0]["MUC"].ToString();
                // The first qualifying row ends the loop.
                for (int i = 0; i < dtprint.Rows.Count; i++)
                {
                    if (muc == "C")
                    {
                        if (dtprint.Columns.Contains("TK_NO"))
                        {
                            // The length check guards Substring(0, 3), which throws on shorter
                            // strings; Contains on a three-character slice is true only when the
                            // slice equals "333".
                            if (dtprint.Rows[i]["TK_NO"].ToString().Length >= 3 && dtprint.Rows[i]["TK_NO"].ToString().Substring(0, 3).Contains("333") && !dtprint.Rows[i]["TK_NO"].ToString().StartsWith("3332"))
                            {
                                isbieucothue = true;
                                break;
                            }
                        }
                        else
                        {
                            // Without the side column no row can match, so the loop ends and false
                            // is returned.
                            break;
                        }
                    }
                    else
                    {
                        if (dtprint.Columns.Contains("TK_CO"))
                        {
                            if (dtprint.Rows[i]["TK_CO"].ToString().Length >= 3 && dtprint.Rows[i]["TK_CO"].ToString().Substring(0, 3).Contains("333") && !dtprint.Rows[i]["TK_CO"].ToString().StartsWith("3332"))
                            {
                                isbieucothue = true;
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }

            return isbieucothue;
        }
        #region --SỰ KIỆN TOOLBAR--

        #region --TÌM CHỨNG TỪ--

        private void toolbar_tbbtnSearch_Click(object sender, EventArgs e)
        {
            frmCNCT_KT_loc = this;
            // The filter form is opened under the containing form when there is one, otherwise
            // under ParentFormButtoan, which may itself be null.
            Form ParentFormNew = this.ParentForm != null ? this.ParentForm : (ParentFormButtoan != null ? ParentFormButtoan : null);
            frmCNCT_KT_Parent.OpenFormByName("frmLOC_CT", ParentFormNew);
        }
        #endregion

        #region --THÊM MỚI--

        /// <summary>
        /// Adds a detail row, or a group of rows when the chosen NVU code has related codes. The
        /// plain path writes SO_TTDK 0, while the group path numbers every row of the group with a
        /// new intSO_TTDK. On a tab other than tabGridMain, a matching tax-grid row is also added.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // When sender is non-null it must be a Button, since it is cast; a null sender
                // keeps the previous isGhiDongThoi value.
                isGhiDongThoi = (((Button)sender).Name == "btnGhiDongThoi") ? true : false;
            }
            if (tabBottom.SelectedTab == tabGridMain)
            {
                if (cbbNVU.Text.Trim().Length > 0)
                {
                    DataTable dtbFind = cbbNVU.dataTable;
                    DataView dtvFind = dtbFind.DefaultView;
                    // This lookup filter stays on the combo table's DefaultView, and cbbNVU.Text
                    // is pasted into the filter text as is.
                    dtvFind.RowFilter = "[MA_NVU]='" + cbbNVU.Text + "'";
                    dtbFind = dtvFind.ToTable();
                    string ma_cap_cha = "";
                    if (dtbFind.Rows.Count > 0)
                    {
                        ma_cap_cha = dtbFind.Rows[0]["PARENT"].ToString();
                    }
                    DataRow[] drFind;
                    // If the chosen code has a PARENT, the group is all codes under that same
                    // parent, taken from the combo's table; otherwise it is the chosen code's
                    // children from getData_Dm_Nvu(). Example: choosing "A1" whose PARENT is "A"
                    // adds one row for each code whose PARENT is "A", "A1" included.
                    if (ma_cap_cha.Length > 0)
                    {
                        drFind = cbbNVU.dataTable.Select("[PARENT] = '" + ma_cap_cha + "'");
                    }
                    else
                    {
                        drFind = getData_Dm_Nvu().Select("[PARENT] = '" + cbbNVU.Text + "'");
                    }
                    if (drFind.Length > 0)
                    {
                        // Each group takes the next intSO_TTDK value, which
                        // btnAddNVUDongThoi_Click writes into every row of the group as SO_TTDK.
                        intSO_TTDK += 1;
                        for (int i = 0; i < drFind.Length; i++)
                        {
                            btnAddNVUDongThoi_Click(sender, e, drFind[i]);
                        }

                        // The cursor moves to the first row of the new group: with 5 grid rows
                        // after adding a group of 3, that is row index 2.
                        dgrChiTiet.CurrentCell = dgrChiTiet.Rows[dgrChiTiet.Rows.Count - drFind.Length].Cells[0];
                        return;
                    }
                }
                // Plain path: a single row with SO_TTDK 0, filled from the current control values.
                DataTable dt = dgrChiTiet.DataSource as DataTable;
                DataRow dr = dt.NewRow();
                // On an empty grid the defaults are written into the controls first, so the new
                // row picks them up from there.
                if (dgrChiTiet.Rows.Count == 0)
                {
                    this.cbbCHUONG.Text = MA_CHUONG_DEFAULT;
                    this.cbbLOAIKHOAN.Text = MA_LOAIKHOAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbNVON.Text = MA_NVON_DEFAULT;
                    this.ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Right.cbbNVON.Text = MA_NVON_DEFAULT;

                    this.txtNgayHoaDon.Date_DatabaseType = DateTime.Now;
                }

                dr["MA_NVU"] = cbbNVU.Text;
                dr["CHUONG_NO"] = cbbCHUONG.Text;
                dr["CHUONG_CO"] = cbbCHUONG.Text;
                dr["LOAIKHOAN_NO"] = cbbLOAIKHOAN.Text;
                dr["LOAIKHOAN_CO"] = cbbLOAIKHOAN.Text;
                dr["PBAN_NO"] = cbbPhongBan.Text;
                dr["PBAN_CO"] = cbbPhongBan.Text;
                dr["TK_NO"] = cbbTKNO.Text;
                dr["TK_CO"] = cbbTKCO.Text;
                dr["MA_NTE"] = cbbMaNTE.Text;
                dr["TKNB_NO"] = cbbTKNB_NO.Text;
                dr["TKNB_CO"] = cbbTKNB_CO.Text;
                dr["SO_TTDK"] = 0;
                // Stored as the text "True" or "False".
                dr["GHIDONGTHOI"] = isGhiDongThoi.ToString() ?? "";

                dr["TYGIA_TTE"] = txtTyGiaTT.TextBoxNumber.Text;
                dr["DIEN_GIAI"] = txtDienGiai.Text;
                dr["SO_HDON"] = txtSoHoaDon.Text;
                if (chkTTHoaDon.Checked)
                {
                    dr["NGAY_HDON"] = txtNgayHoaDon.Date_DatabaseType;
                }
                else
                {
                    dr["NGAY_HDON"] = DBNull.Value;
                }
                // This overwrites the untrimmed DIEN_GIAI set above, so the stored text is
                // trimmed.
                dr["DIEN_GIAI"] = txtDienGiai.Text.Trim();
                // The left and right account panels fill the debit ("NO") and credit ("CO") side
                // fields of the new row.
                ucTK_MaDM_Left.BindDataRow_TK(dr, "NO");
                ucTK_MaDM_Right.BindDataRow_TK(dr, "CO");
                dt.Rows.Add(dr);

                // The amount is read from the row that is current right after the add, before the
                // cursor moves to the new last row. When isGhiDongThoi is true, that amount is
                // copied into the new row and the row is shaded Khaki.
                string value = dgrChiTiet.CurrentRow.Cells["SO_TIEN"].Value.ToString();
                dgrChiTiet.CurrentCell = dgrChiTiet.Rows[dgrChiTiet.Rows.Count - 1].Cells[0];
                if (isGhiDongThoi)
                {
                    dgrChiTiet.CurrentRow.DefaultCellStyle.BackColor = Color.Khaki;
                    this.txtTienVND.Text = value;
                    dgrChiTiet.CurrentRow.Cells["SO_TIEN"].Value = value;
                }
                else
                {
                    this.txtTienVND.Text = "";
                }
                this.txtTienNTE.Text = "";
                this.txtSO_LUONG.Text = "";
                this.txtDON_GIA.Text = "";
                // TinhTong runs after the row is added and the amount fields are cleared, so the
                // totals include the new row.
                TinhTong();
                cbbNVU.Focus();
            }
            else
            {
                // These are the same steps as above for any other tab, except that MA_NVU and
                // SO_TTDK are not written and a tax-grid row is added through addNewRowGridThue.
                DataTable dt = dgrChiTiet.DataSource as DataTable;
                DataRow dr = dt.NewRow();
                if (dgrChiTiet.Rows.Count == 0)
                {
                    this.cbbCHUONG.Text = MA_CHUONG_DEFAULT;
                    this.cbbLOAIKHOAN.Text = MA_LOAIKHOAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbNVON.Text = MA_NVON_DEFAULT;
                    this.ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Right.cbbNVON.Text = MA_NVON_DEFAULT;

                    this.txtNgayHoaDon.Date_DatabaseType = DateTime.Now;
                }
                dr["CHUONG_NO"] = cbbCHUONG.Text;
                dr["CHUONG_CO"] = cbbCHUONG.Text;
                dr["LOAIKHOAN_NO"] = cbbLOAIKHOAN.Text;
                dr["LOAIKHOAN_CO"] = cbbLOAIKHOAN.Text;
                dr["PBAN_NO"] = cbbPhongBan.Text;
                dr["PBAN_CO"] = cbbPhongBan.Text;
                dr["TK_NO"] = cbbTKNO.Text;
                dr["TK_CO"] = cbbTKCO.Text;
                dr["MA_NTE"] = cbbMaNTE.Text;
                dr["TKNB_NO"] = cbbTKNB_NO.Text;
                dr["TKNB_CO"] = cbbTKNB_CO.Text;

                dr["GHIDONGTHOI"] = isGhiDongThoi.ToString() ?? "";

                dr["TYGIA_TTE"] = txtTyGiaTT.TextBoxNumber.Text;
                dr["DIEN_GIAI"] = txtDienGiai.Text;
                dr["SO_HDON"] = txtSoHoaDon.Text;
                if (chkTTHoaDon.Checked)
                {
                    dr["NGAY_HDON"] = txtNgayHoaDon.Date_DatabaseType;
                }
                else
                {
                    dr["NGAY_HDON"] = DBNull.Value;
                }
                dr["DIEN_GIAI"] = txtDienGiai.Text.Trim();
                ucTK_MaDM_Left.BindDataRow_TK(dr, "NO");
                ucTK_MaDM_Right.BindDataRow_TK(dr, "CO");
                dt.Rows.Add(dr);

                string value = dgrChiTiet.CurrentRow.Cells["SO_TIEN"].Value.ToString();
                dgrChiTiet.CurrentCell = dgrChiTiet.Rows[dgrChiTiet.Rows.Count - 1].Cells[0];
                if (isGhiDongThoi)
                {
                    dgrChiTiet.CurrentRow.DefaultCellStyle.BackColor = Color.Khaki;
                    this.txtTienVND.Text = value;
                    dgrChiTiet.CurrentRow.Cells["SO_TIEN"].Value = value;
                }
                else
                {
                    this.txtTienVND.Text = "";
                }
                this.txtTienNTE.Text = "";
                this.txtSO_LUONG.Text = "";
                this.txtDON_GIA.Text = "";
                TinhTong();
                cbbNVU.Focus();
                addNewRowGridThue();

            }


        }

        /// <summary>
        /// Adds one grouped row for catalog row "row". The accounts and TKNB codes come from that
        /// row, MA_NVU from cbbNVU, the group number from intSO_TTDK, and the other fields from the
        /// form controls. It does not move the cursor; btnAdd_Click does that once the whole group
        /// is in.
        /// </summary>
        private void btnAddNVUDongThoi_Click(object sender, EventArgs e, DataRow row)
        {
            if (tabBottom.SelectedTab == tabGridMain)
            {
                DataTable dt = dgrChiTiet.DataSource as DataTable;
                // Before each add, every row with an empty MA_NVU or an SO_TTDK of 0 is removed.
                // This includes rows from the plain add path, since that path writes SO_TTDK 0,
                // while rows of earlier groups stay. The loop runs from the end so RemoveAt does
                // not shift rows not yet checked, and a row whose values fail to convert is
                // skipped by the empty catch.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (dt.Rows[i]["MA_NVU"].ToString().Length == 0 || ConvertIFS.ToInt32(dt.Rows[i]["SO_TTDK"].ToString()) == 0)
                        {
                            dt.Rows.RemoveAt(i);
                        }
                    }
                    catch
                    {
                    }
                }
                DataRow dr = dt.NewRow();
                if (dgrChiTiet.Rows.Count == 0)
                {
                    this.cbbCHUONG.Text = MA_CHUONG_DEFAULT;
                    this.cbbLOAIKHOAN.Text = MA_LOAIKHOAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbNVON.Text = MA_NVON_DEFAULT;
                    this.ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Right.cbbNVON.Text = MA_NVON_DEFAULT;

                    this.txtNgayHoaDon.Date_DatabaseType = DateTime.Now;
                }
                dr["MA_NVU"] = cbbNVU.Text;
                dr["CHUONG_NO"] = cbbCHUONG.Text;
                dr["CHUONG_CO"] = cbbCHUONG.Text;
                dr["LOAIKHOAN_NO"] = cbbLOAIKHOAN.Text;
                dr["LOAIKHOAN_CO"] = cbbLOAIKHOAN.Text;
                dr["PBAN_NO"] = cbbPhongBan.Text;
                dr["PBAN_CO"] = cbbPhongBan.Text;
                dr["TK_NO"] = row["TK_NO"].ToString();
                dr["TK_CO"] = row["TK_CO"].ToString();
                dr["MA_NTE"] = cbbMaNTE.Text;
                dr["TKNB_NO"] = row["TKNB_NO"];
                dr["TKNB_CO"] = row["TKNB_CO"];
                // All rows of one group share this number, because intSO_TTDK is raised once per
                // group before any row is added.
                dr["SO_TTDK"] = intSO_TTDK;
                dr["TYGIA_TTE"] = txtTyGiaTT.TextBoxNumber.Text;
                dr["DIEN_GIAI"] = txtDienGiai.Text;
                dr["SO_HDON"] = txtSoHoaDon.Text;
                if (chkTTHoaDon.Checked)
                {
                    dr["NGAY_HDON"] = txtNgayHoaDon.Date_DatabaseType;
                }
                else
                {
                    dr["NGAY_HDON"] = DBNull.Value;
                }
                dr["DIEN_GIAI"] = txtDienGiai.Text.Trim();
                ucTK_MaDM_Left.BindDataRow_TK(dr, "NO");
                ucTK_MaDM_Right.BindDataRow_TK(dr, "CO");
                dt.Rows.Add(dr);
                this.txtTienVND.Text = "";
                this.txtTienNTE.Text = "";
                this.txtSO_LUONG.Text = "";
                this.txtDON_GIA.Text = "";
                TinhTong();
                cbbNVU.Focus();
            }
            else if (tabBottom.SelectedTab == tabGridMain)
            {
                DataTable dt = dgrChiTiet.DataSource as DataTable;
                DataRow dr = dt.NewRow();
                if (dgrChiTiet.Rows.Count == 0)
                {
                    this.cbbCHUONG.Text = MA_CHUONG_DEFAULT;
                    this.cbbLOAIKHOAN.Text = MA_LOAIKHOAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Left.cbbNVON.Text = MA_NVON_DEFAULT;
                    this.ucTK_MaDM_Right.cbbDUAN.Text = MA_DUAN_DEFAULT;
                    this.ucTK_MaDM_Right.cbbNVON.Text = MA_NVON_DEFAULT;

                    this.txtNgayHoaDon.Date_DatabaseType = DateTime.Now;
                }
                dr["CHUONG_NO"] = cbbCHUONG.Text;
                dr["CHUONG_CO"] = cbbCHUONG.Text;
                dr["LOAIKHOAN_NO"] = cbbLOAIKHOAN.Text;
                dr["LOAIKHOAN_CO"] = cbbLOAIKHOAN.Text;
                dr["PBAN_NO"] = cbbPhongBan.Text;
                dr["PBAN_CO"] = cbbPhongBan.Text;
                dr["TK_NO"] = cbbTKNO.Text;
                dr["TK_CO"] = cbbTKCO.Text;
                dr["MA_NTE"] = cbbMaNTE.Text;
                dr["TKNB_NO"] = cbbTKNB_NO.Text;
                dr["TKNB_CO"] = cbbTKNB_CO.Text;

                dr["TYGIA_TTE"] = txtTyGiaTT.TextBoxNumber.Text;
                dr["DIEN_GIAI"] = txtDienGiai.Text;
                dr["SO_HDON"] = txtSoHoaDon.Text;
                if (chkTTHoaDon.Checked)
                {
                    dr["NGAY_HDON"] = txtNgayHoaDon.Date_DatabaseType;
                }
                else
                {
                    dr["NGAY_HDON"] = DBNull.Value;
                }
                dr["DIEN_GIAI"] = txtDienGiai.Text.Trim();
                ucTK_MaDM_Left.BindDataRow_TK(dr, "NO");
                ucTK_MaDM_Right.BindDataRow_TK(dr, "CO");
                dt.Rows.Add(dr);

                dgrChiTiet.CurrentCell = dgrChiTiet.Rows[dgrChiTiet.Rows.Count - 1].Cells[0];
                this.txtTienVND.Text = "";
                this.txtTienNTE.Text = "";
                this.txtSO_LUONG.Text = "";
                this.txtDON_GIA.Text = "";
                TinhTong();
                cbbNVU.Focus();
                addNewRowGridThue();
            }
        }

        #endregion

        #region --XÓA--

        /// <summary>
        /// Removes the current detail row, or its whole group when the row carries a non-zero
        /// SO_TTDK. It then places the cursor near the removed position and recomputes totals.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // On the tax tab only a tax-grid row is removed, and no confirmation is asked.
            if (tabBottom.SelectedTab == tabKeKhaiThue)
            {
                subRowGridThue();
                return;
            }
            // Nothing happens without a current row, and a grid with a single row is left as is.
            if (dgrChiTiet.CurrentRow == null || dgrChiTiet.Rows.Count == 1)
            {
                return;
            }
            DialogResult r = IFS2008_Controls.alert.showDialog("Bạn có chắc chắn muốn xóa không?", alertStyle.DialogQuestion);
            // Any answer other than No or Cancel goes ahead with the removal.
            if (r == DialogResult.No || r == DialogResult.Cancel)
            {
                return;
            }
            int currRow = 0, currCol = 0;
            if (ConvertIFS.ToInt32(dgrChiTiet.Rows[dgrChiTiet.CurrentRow.Index].Cells["SO_TTDK"].Value) != 0)
            {
                int index = ConvertIFS.ToInt32(dgrChiTiet.CurrentRow.Cells["SO_TTDK"].Value);
                ArrayList arrIndex = new ArrayList();

                // Scanning from the bottom puts the indices in descending order, so removing them
                // in list order never shifts an index still waiting to be removed. Example: group
                // rows 2, 3 and 4 are listed as 4, 3, 2.
                for (int i = dgrChiTiet.Rows.Count - 1; i >= 0; i--)
                {
                    if (!arrIndex.Contains(i))
                        if (ConvertIFS.ToInt32(dgrChiTiet.Rows[i].Cells["SO_TTDK"].Value) == index)
                            arrIndex.Add(i);
                }
                currRow = dgrChiTiet.CurrentCell.RowIndex;
                currCol = dgrChiTiet.CurrentCell.ColumnIndex;
                // _boolHandleRowEnter is true only while rows are being removed.
                _boolHandleRowEnter = true;
                for (int i = 0; i < arrIndex.Count; i++)
                    dgrChiTiet.Rows.RemoveAt(ConvertIFS.ToInt32(arrIndex[i]));
                _boolHandleRowEnter = false;
                // The cursor moves up by the number of rows removed when that index exists.
                // Example: current row 5 with three group rows removed gives row 2. If the current
                // row index is below that count, this code leaves the cursor to the grid.
                if (currRow >= arrIndex.Count)
                {
                    dgrChiTiet.CurrentCell = null;
                    dgrChiTiet.CurrentCell = dgrChiTiet.Rows[currRow - arrIndex.Count].Cells[currCol];
                }
                // When the grid ends up empty, intSO_TTDK returns to 0, so the next group is
                // numbered 1.
                if (dgrChiTiet != null)
                    if (dgrChiTiet.Rows.Count == 0)
                        intSO_TTDK = 0;
            }
            else
            {
                // Each case places the cursor after a removal: on the row that moves
                // into the gap, or on the row above when the last row is removed.
                if (dgrChiTiet.CurrentRow.Index == dgrChiTiet.Rows.Count - 2 && dgrChiTiet.Rows.Count > 2)
                {
                    // Example: with 5 rows and the cursor on row 3, row 3 is removed and the
                    // cursor stays at index 3, which now holds the former row 4.
                    currRow = dgrChiTiet.CurrentCell.RowIndex;
                    currCol = dgrChiTiet.CurrentCell.ColumnIndex;
                    _boolHandleRowEnter = true;
                    dgrChiTiet.Rows.RemoveAt(currRow);
                    _boolHandleRowEnter = false;
                    dgrChiTiet.CurrentCell = null;
                    dgrChiTiet.CurrentCell = dgrChiTiet.Rows[currRow].Cells[currCol];
                }
                else
                {
                    if (dgrChiTiet.CurrentRow.Index == dgrChiTiet.Rows.Count - 1 && dgrChiTiet.Rows.Count == 2)
                    {
                        // Example: with 2 rows and the cursor on row 1, the cursor lands on row 0.
                        currRow = dgrChiTiet.CurrentCell.RowIndex;
                        currCol = dgrChiTiet.CurrentCell.ColumnIndex;
                        _boolHandleRowEnter = true;
                        dgrChiTiet.Rows.RemoveAt(currRow);
                        _boolHandleRowEnter = false;
                        dgrChiTiet.CurrentCell = null;
                        dgrChiTiet.CurrentCell = dgrChiTiet.Rows[currRow - 1].Cells[currCol];
                    }
                    else
                    {
                        if (dgrChiTiet.CurrentRow.Index == dgrChiTiet.Rows.Count - 1 && dgrChiTiet.Rows.Count > 2)
                        {
                            // Example: with 6 rows and the cursor on row 5, the cursor lands on
                            // row 4.
                            currRow = dgrChiTiet.CurrentCell.RowIndex;
                            currCol = dgrChiTiet.CurrentCell.ColumnIndex;
                            _boolHandleRowEnter = true;
                            dgrChiTiet.Rows.RemoveAt(currRow);
                            _boolHandleRowEnter = false;
                            dgrChiTiet.CurrentCell = null;
                            dgrChiTiet.CurrentCell = dgrChiTiet.Rows[currRow - 1].Cells[currCol];
                        }
                        else
                        {
                            // Example: with 6 rows and the cursor on row 1, the cursor stays at
                            // index 1, which now holds the former row 2.
                            currRow = dgrChiTiet.CurrentCell.RowIndex;
                            currCol = dgrChiTiet.CurrentCell.ColumnIndex;
                            _boolHandleRowEnter = true;
                            dgrChiTiet.Rows.Remove(dgrChiTiet.CurrentRow);
                            _boolHandleRowEnter = false;
                            dgrChiTiet.CurrentCell = null;
                            dgrChiTiet.CurrentCell = dgrChiTiet.Rows[currRow].Cells[currCol];
                        }
                    }
                }
            }
            // Totals are recomputed after either kind of removal.
            TinhTong();
        }

        #endregion

        #endregion

        #region --SỰ KIỆN TRÊN DATA GRIDVIEW--

        /// <summary>
        /// Loads the voucher of the entered dgrLeft row into the form and decides whether the edit
        /// and delete toolbar buttons are enabled.
        /// </summary>
        private void dgrLeft_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            btnKeKhaiThue.Enabled = false;
            // PR_KEY must hold an integer text, since int.Parse throws otherwise. A positive key
            // cached under "CTKT" replaces it before BindControl loads the voucher.
            object PK = dgrLeft.Rows[e.RowIndex].Cells["PR_KEY"].Value;
            if (m_getData.GetKeyFromCache("CTKT", int.Parse(PK.ToString())) > 0)
            {
                PK = m_getData.GetKeyFromCache("CTKT", int.Parse(PK.ToString()));
            }
            BindControl(PK);

            //Check privilege
            string usr = dgrLeft.Rows[e.RowIndex].Cells["USER_NAME"].Value.ToString();
            // Shows the last voucher number for the voucher type chosen in cbbLoaiCTU.
            txtLAST_CTU.Text = getDataIFS.GetLastSoCTU(cbbLoaiCTU.Text).ToString();

            // Members of the Admin or DEV groups get edit and delete here, and phanquyen is not
            // called for them.
            if (frmParent.m_arrNhomquyen.Contains("Admin") || frmParent.m_arrNhomquyen.Contains("DEV"))
            {
                toolbar.tbbtnEdit.Enabled = toolbar.tbbtnDel.Enabled = true;
            }
            else
            {
                //Kiem tra usr
                if (usr == frmParent.m_strUser)
                {
                    // For the user who created the row: when SUDUNG_DUYET_CTU is on, edit and
                    // delete are allowed only while DA_DUYET is false. Other users get neither.
                    if (SUDUNG_DUYET_CTU)
                    {
                        bool DA_DUYET = ConvertIFS.ToBoolean(dgrLeft.Rows[e.RowIndex].Cells["DA_DUYET"].Value);
                        toolbar.tbbtnEdit.Enabled = !DA_DUYET;
                        toolbar.tbbtnDel.Enabled = !DA_DUYET;
                    }
                    else
                    {
                        toolbar.tbbtnEdit.Enabled = toolbar.tbbtnDel.Enabled = true;
                    }
                }
                else
                {
                    toolbar.tbbtnEdit.Enabled = toolbar.tbbtnDel.Enabled = false;
                }
                // phanquyen runs after the owner check, only for users outside Admin and DEV, and
                // receives the voucher type.
                phanquyen(cbbLoaiCTU.Text);
            }
            // The label counts every row in dgrLeft.
            this.lblSoCtu.Text = "Tổng số chứng từ: " + this.dgrLeft.Rows.Count.ToString();
        }

        /// <summary>
        /// Stamps a voucher list row with the total from txtTongVND and the current user name.
        /// </summary>
        private void dgrLeft_UpdateRow(DataRow dr)
        {
            dr["TONG_TIEN"] = txtTongVND.TextBoxNumber.Text;
            dr["USER_NAME"] = frmParent.m_strUser;
        }

        private void dgrLeft_UpdateRow(DataGridViewRow row)
        {
        }

        private void dgrLeft_AddRow(DataGridViewRow row)
        {
        }

        /// <summary>
        /// Rebinds the list with data from GetCTKT().
        /// </summary>
        private void dgrLeft_Bind()
        {
            dgrLeft_Bind(GetCTKT());
        }

        /// <summary>
        /// Binds dt to dgrLeft, passing a list that holds only "SO_TIEN". When rows exist but none
        /// is current, it selects the first row's SO_CTU cell, and then applies DgrChangeColor.
        /// </summary>
        private void dgrLeft_Bind(DataTable dt)
        {
            //Bind Data
            ArrayList arr = new ArrayList();
            arr.Add("SO_TIEN");
            dgrLeft.dataBinding(dt, arr);

            if (dgrLeft.Rows.Count > 0) if (dgrLeft.CurrentRow == null) dgrLeft.CurrentCell = dgrLeft.Rows[0].Cells["SO_CTU"];

            IFS2008_Util.CSupportMethod.DgrChangeColor(ref dgrLeft);
        }

        private void dgrLeft_Format()
        {
            //Format Data
            DataGridViewCellStyle styleNew = new DataGridViewCellStyle();
            styleNew.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Voucher dates show day and month only, for example 05/03 for 5 March.
            dgrLeft.Columns["NGAY_CTU"].DefaultCellStyle.Format = "dd/MM";

            // These columns stay in the bound data but are hidden in the grid.
            WELTADOR.UtilIFS.VisibleColumnsDataGridView(dgrLeft, false, new string[] { "MA_CTU", "SO_CTGS", "NGAY_CTGS", "NGAY_HT", "GHI_CHU", "DA_DUYET", "MA_DONVI", "NN_1N", "PR_KEY", "USER_NAME","GHIDONGTHOI" });
        }

        private void dgrLeft_Refresh()
        {
        }

        #endregion
    }
}
